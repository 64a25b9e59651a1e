/*
 * Stores one selectable value row made of an identifier, a name, a numeric amount and a flag
 * marking the default row. The amount and the flag are fixed at construction, while Id and Naziv
 * have setters and can be changed later.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class Delta_pRV_Record : Logika
    {
        #region Atributi
        private int _id;
        private string _naziv;
        private double _delta_pRV;
        private bool _default;
        #endregion
        #region Properties
        public override string ObjectName
        {
			get
			{
                return "Pad tlaka na armaturi";
			}
        }
        public int Id { get { return _id; } set { _id = value; } } 
        public string Naziv { get { return _naziv; } set { _naziv = value; } } 
        public double Delta_pRV { get { return _delta_pRV; } } 
        public bool Default { get { return _default; } } 
		#endregion
        #region Konstruktori
        /// <summary>
        /// Iznos is copied into Delta_pRV unchanged, so zero or negative amounts are kept as
        /// passed; Default falls back to false.
        /// </summary>
        public Delta_pRV_Record(int Id, string Naziv, double Iznos, bool Default=false)
        {
            _id = Id;
            _naziv = Naziv;
            _delta_pRV = Iznos;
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
