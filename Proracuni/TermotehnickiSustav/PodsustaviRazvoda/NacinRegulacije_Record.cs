/*
 * Describes one regulation mode of the distribution system as an Id, a display name, two flags
 * telling whether regulation follows indoor or outdoor temperature, and a default marker.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    /// <summary>
    /// Način regulacije sustava razvoda
    /// </summary>
    public class NacinRegulacije_Record : Logika
    {
        private int _id;
        private string _naziv;
        private bool _default;
        private bool _premaUnutrasnjojTemperaturi;
        private bool _premaVanjskojTemperaturi;

        override public string ObjectName { get { return "Način regulacije sustava razvoda"; } }

        public int Id { get { return _id; } set { _id = value; } }
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        /// <summary>
        /// The two flags and Default are read-only after construction, while Id and Naziv can still
        /// be changed through their setters.
        /// </summary>
        public bool PremaUnutrasnjojTemperaturi { get { return _premaUnutrasnjojTemperaturi; } }
        public bool PremaVanjskojTemperaturi { get { return _premaVanjskojTemperaturi; } }
        public bool Default { get { return _default; } }

        public NacinRegulacije_Record(int id, string naziv, bool premaUnutrasnjojTemperaturi, bool premaVanjskojTemperaturi,
            bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _premaUnutrasnjojTemperaturi = premaUnutrasnjojTemperaturi;
            _premaVanjskojTemperaturi = premaVanjskojTemperaturi;
            // The parameter has the same name as the field, so this. is needed to assign the field
            // rather than the parameter. The parameter is false when the caller omits it.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
