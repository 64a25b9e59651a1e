using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    /// <summary>
    /// Učinkovitost zračnih sustava grijanja
    /// </summary>
    public class UcinkovitostZracnogGrijanja_Record : Logika
    {
        #region Variables

        /// <summary>
        /// Id
        /// </summary>
        private int _id;
        /// <summary>
        /// Naziv sustava zračnog grijanja
        /// </summary>
        private string _naziv;
        /// <summary>
        /// Učinkovitost sustava zračnog grijanja - Emitiranje
        /// </summary>
        private float _eta_em;
        /// <summary>
        /// True ako je grijanje optočnog zraka
        /// </summary>
        private bool _grijanjeOptocnogZraka;
        /// <summary>
        /// True ako je grijanje ubacivanog zraka
        /// </summary>
        private bool _grijanjeUbacivanogZraka;
        /// <summary>
        /// Standardne vrijednosti
        /// </summary>
        private bool _default;


        #endregion Variables
        #region Constructors that load classes

        /// <summary>
        /// Osnovni konstruktor 
        /// </summary>
        public UcinkovitostZracnogGrijanja_Record(int id, string naziv, float eta_em, bool grijanjeUbacivanogZraka, bool grijanjeOptocnogZraka, bool _default = false)
            : base()
        {
            // The two air-heating flags come in the order supply air (ubacivanog) then
            // recirculated air (optočnog), which is the reverse of the field declaration order.
            // Both are bools, so swapping them at a call site compiles unnoticed.
            this._id = id;
            this._naziv = naziv;
            // eta_em is stored without a range check and, as in the other records, is a single
            // float factor.
            this._eta_em = eta_em;
            this._grijanjeUbacivanogZraka = grijanjeUbacivanogZraka;
            // The two flags are independent, so a record may be marked for both air-heating modes
            // or for neither.
            this._grijanjeOptocnogZraka = grijanjeOptocnogZraka;
            this._default = _default;
        }


        #endregion Constructors that load classes
        #region Properties
        /// <summary>
        /// This is a fixed label shared by all air-heating records.
        /// </summary>
        public override string ObjectName
        {
            get { return "Učinkovitost sustava zračnog grijanja"; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            // In this record every property, including Id and Naziv, is read-only. The whole
            // record is fixed after construction, unlike the other records, whose Id and Naziv
            // have setters.
            get { return _id; }
        }
        /// <summary>
        /// Naziv softverske kategorije
        /// </summary>
        public string Naziv
        {
            get { return _naziv; }
        }
        /// <summary>
        /// Korisnost učinkovitosti zračnog grijanja - Emitiranje
        /// </summary>
        public float Eta_em
        {
            get { return _eta_em; }
        }
        /// <summary>
        /// Standardna vrijednost
        /// </summary>
        public bool Default
        {
            get { return _default; }
        }
        /// <summary>
        /// True je učinkovitost zračnog grijanja ubacivanog zraka 
        /// </summary>
        public bool GrijanjeUbacivanogZraka
        {
            get { return _grijanjeUbacivanogZraka; }
        }
        /// <summary>
        /// True ako je učinkovitost grijanja optočnog zraka
        /// </summary>
        public bool GrijanjeOptocnogZraka
        {
            get { return _grijanjeOptocnogZraka; }
        }
        #endregion Properties
        #region object methods

        /// <summary>
        /// Brisanje objekta
        /// </summary>
        /// <param name="objectToDispose"> Objekt koji se briše</param>
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
        #endregion object methods
    }
}
