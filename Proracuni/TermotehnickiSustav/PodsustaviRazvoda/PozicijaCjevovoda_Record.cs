/*
 * Stores one selectable row with an identifier, a name, three boolean flags L_v, L_s and L_a, and
 * a default marker. Only Id and Naziv have setters; the flags and the default marker are fixed
 * once the constructor runs.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class PozicijaCjevovoda_Record : Logika
    {
        #region Atributi
        private int _id;
        private string _naziv;
        private bool _l_v;
        private bool _l_s;
        private bool _l_a;
        private bool _default;
        #endregion
        #region Properties
        public override string ObjectName
        {
			get
			{
                return "Pozicija cjevovoda u podsustavu razvoda";
			}
        }
        public int Id { get { return _id; } set { _id = value; } } 
        public string Naziv { get { return _naziv; } set { _naziv = value; } } 
        /// <summary>
        /// Each flag is a separate field, so any combination of the three, including all or none,
        /// can be true.
        /// </summary>
        public bool L_v { get { return _l_v; } } 
        public bool L_s { get { return _l_s; } } 
        public bool L_a { get { return _l_a; } } 
        public bool Default { get { return _default; } } 
		#endregion
        #region Konstruktori
        /// <summary>
        /// Lv, Ls and La map in order to L_v, L_s and L_a; Default is false unless passed.
        /// </summary>
        public PozicijaCjevovoda_Record(int Id, string Naziv, bool Lv, bool Ls, bool La, bool Default=false)
        {
            _id = Id;
            _naziv = Naziv;
            _l_v = Lv;
            _l_s = Ls;
            _l_a = La;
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
