/*
 * Stores one selectable value row made of an identifier, a name, a numeric amount and a flag
 * marking whether this row is the default. The amount and the flag are set only through the
 * constructor, while Id and Naziv stay writable afterwards.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class Delta_pC_em_Record : Logika
    {
        #region Atributi
        private int _id;
        private string _naziv;
        private double _delta_pC_em;
        private bool _default;
        #endregion
        #region Properties
        public override string ObjectName
        {
			get
			{
                return "Pad tlaka u sustavu predaje";
			}
        }
        public int Id { get { return _id; } set { _id = value; } } 
        public string Naziv { get { return _naziv; } set { _naziv = value; } } 
        public double Delta_pC_em { get { return _delta_pC_em; } } 
        public bool Default { get { return _default; } } 
		#endregion
        #region Konstruktori
        /// <summary>
        /// Iznos is stored as Delta_pC_em; when Default is omitted the row is not marked as the
        /// default.
        /// </summary>
        public Delta_pC_em_Record(int Id, string Naziv, double Iznos, bool Default=false)
        {
            _id = Id;
            _naziv = Naziv;
            _delta_pC_em = Iznos;
            this._default = Default;
        }
		#endregion
        #region Dispose
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
        #endregion
    }
}
