/*
 * Stores one selectable value row made of an identifier, a name, a numeric amount and a
 * default-row flag. Once constructed, only Id and Naziv can change, because the amount and the
 * flag have getters only.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class Delta_pC_gen_Record : Logika
    {
        #region Atributi
        private int _id;
        private string _naziv;
        private double _delta_pC_gen;
        private bool _default;
        #endregion
        #region Properties
        /// <summary>
        /// Every instance reports the same fixed label, regardless of its Id or amount.
        /// </summary>
        public override string ObjectName
        {
			get
			{
                return "Pad tlaka generatora rashladnog učina";
			}
        }
        public int Id { get { return _id; } set { _id = value; } } 
        public string Naziv { get { return _naziv; } set { _naziv = value; } } 
        public double Delta_pC_gen { get { return _delta_pC_gen; } } 
        public bool Default { get { return _default; } } 
		#endregion
        #region Konstruktori
        /// <summary>
        /// Iznos becomes Delta_pC_gen exactly as given, with no range check.
        /// </summary>
        public Delta_pC_gen_Record(int Id, string Naziv, double Iznos, bool Default=false)
        {
            _id = Id;
            _naziv = Naziv;
            _delta_pC_gen = Iznos;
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
