using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    /// <summary>
    /// Smještaj ogrjevnog tijela
    /// </summary>
    public class SmjestajOgrjevnogTijela_Record : Logika
    {
        #region Variables

        /// <summary>
        /// Id
        /// </summary>
        private int _id;
        /// <summary>
        /// Naziv smještaja ogrjevnog tijela
        /// </summary>
        private string _naziv;
        /// <summary>
        ///Korisnost
        /// </summary>
        private float _eta_str2;
        /// <summary>
        ///Korisnost
        /// </summary>
        private float _eta_emb;
        /// <summary>
        /// Standardne vrijednosti
        /// </summary>
        private bool _default;


        #endregion Variables
        #region Constructors that load classes

        /// <summary>
        /// Osnovni konstruktor 
        /// </summary>
        public SmjestajOgrjevnogTijela_Record(int id, string naziv, float eta_str2, float eta_emb, bool _default = false)
            : base()
        {
            // The record holds two separate factors, eta_str2 and eta_emb, and the constructor
            // takes them in that order. Both are floats, so swapping the arguments still compiles
            // and gives silently wrong results.
            this._id = id;
            this._naziv = naziv;
            this._eta_str2 = eta_str2;
            this._eta_emb = eta_emb;
            this._default = _default;
        }


        #endregion Constructors that load classes
        #region Properties
        /// <summary>
        /// This is a fixed label shared by all placement records; it does not come from Naziv.
        /// </summary>
        public override string ObjectName
        {
            get { return "Smještaj ogrjevnog tijela"; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Naziv softverske kategorije
        /// </summary>
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        /// <summary>
        /// Korisnost
        /// </summary>
        public float Eta_str2
        {
            get { return _eta_str2; }
            set
            {
                // The equality guard only skips assigning an identical value. The new value is
                // taken without any range check.
                if (_eta_str2 != value)
                {
                    _eta_str2 = value;
                }
            }
        }
        /// <summary>
        /// Korisnost sustava predaje
        /// </summary>
        public float Eta_emb
        {
            get { return _eta_emb; }
            set
            {
                if (_eta_emb != value)
                {
                    // Unlike the height-based records, both factors here have setters, so they can
                    // be changed after construction.
                    _eta_emb = value;
                }
            }
        }
        /// <summary>
        /// Standardna vrijednost
        /// </summary>
        public bool Default
        {
            // The default flag has no setter and comes only from the constructor's optional
            // argument, which is false when omitted.
            get { return _default; }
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
