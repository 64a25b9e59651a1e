/*
 * Stores one selectable row holding a numeric factor, two applicability flags, UravnotezeniSustavi
 * and NeuravnotezeniSustavi, an identifier, a name and a default marker. The flags, the factor and
 * the default marker are set only by the constructor, whereas Id and Naziv keep public setters.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_Abgl_Record : Logika
    {
        #region Atributi
        private int _id;
        private string _naziv;
        private bool _uravnotezeniSustavi;
        private bool _neuravnotezeniSustavi;
        private double _f_Abgl;
        private bool _default;
        #endregion
        #region Properties
        public override string ObjectName
        {
			get
			{
                return "Korekcijski faktor hidrauličke ravnoteže";
			}
        }
        public int Id { get { return _id; } set { _id = value; } } 
        public string Naziv { get { return _naziv; } set { _naziv = value; } } 
        /// <summary>
        /// The two applicability flags are independent fields with no check between them, so a row
        /// may report true for both or for neither.
        /// </summary>
        public bool UravnotezeniSustavi { get { return _uravnotezeniSustavi; } } 
        public bool NeuravnotezeniSustavi { get { return _neuravnotezeniSustavi; } } 
        public double F_Abgl { get { return _f_Abgl; } } 
        public bool Default { get { return _default; } } 
		#endregion
        #region Konstruktori
        /// <summary>
        /// Iznos is stored as F_Abgl; Default is false unless given.
        /// </summary>
        public F_Abgl_Record(int Id, string Naziv, bool UravnotezeniSustavi, bool NeuravnotezeniSustavi, double Iznos, bool Default=false)
        {
            _id = Id;
            _naziv = Naziv;
            _uravnotezeniSustavi = UravnotezeniSustavi;
            _neuravnotezeniSustavi = NeuravnotezeniSustavi;
            _f_Abgl = Iznos;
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
