/*
 * Describes one way of supplying linear heat transfer coefficients: an Id, a display name, flags
 * for actual versus approximated values, and a default marker.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class NacinZadavanjaDuljinskihKoeficijenata_Record : Logika
    {
        private int _id;
        private string _naziv;
        private bool _default;
        private bool _stvarneVrijednosti;
        private bool _aproksimacija;

        override public string ObjectName { get { return "Način zadavanja duljinskih koeficijenata prolaska topline"; } }

        public int Id { get { return _id; } set { _id = value; } }
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        /// <summary>
        /// The flags and Default can only be set through the constructor, while Id and Naziv stay
        /// writable.
        /// </summary>
        public bool StvarneVrijednosti { get { return _stvarneVrijednosti; } }
        public bool Aproksimacija { get { return _aproksimacija; } }
        public bool Default { get { return _default; } }

        public NacinZadavanjaDuljinskihKoeficijenata_Record(int id, string naziv, bool stvarneVrijednosti, bool aproksimacija,
            bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _stvarneVrijednosti = stvarneVrijednosti;
            _aproksimacija = aproksimacija;
            // this. is required because the parameter has the same name as the field. The
            // parameter is false when the caller omits it.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
