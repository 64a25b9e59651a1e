/*
 * Stores one selectable row of the F_Adap factor with an identifier, a name, a numeric value and a
 * default-row flag. F_Adap and Default are read-only after construction, while Id and Naziv can be
 * reassigned.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_Adap_Record : Logika
    {
        #region Atributi
        private int _id;
        private string _naziv;
        private double _f_Adap;
        private bool _default;
        #endregion
        #region Properties
        /// <summary>
        /// Returns one constant label shared by all instances.
        /// </summary>
        public override string ObjectName
        {
			get
			{
                return "Faktor Adap";
			}
        }
        public int Id { get { return _id; } set { _id = value; } } 
        public string Naziv { get { return _naziv; } set { _naziv = value; } } 
        public double F_Adap { get { return _f_Adap; } } 
        public bool Default { get { return _default; } } 
		#endregion
        #region Konstruktori
        /// <summary>
        /// Iznos is saved as F_Adap without validation; omitting Default leaves the row
        /// non-default.
        /// </summary>
        public F_Adap_Record(int Id, string Naziv, double Iznos, bool Default=false)
        {
            _id = Id;
            _naziv = Naziv;
            _f_Adap = Iznos;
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
