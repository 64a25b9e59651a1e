using System.ComponentModel;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    /// <summary>
    /// Učinkovitost sustava grijanja
    /// </summary>
    public class SustavGrijanja_Record : Logika
    {
        #region Variables

        /// <summary>
        /// Id
        /// </summary>
        private int _id;
        /// <summary>
        /// Naziv sustava grijanja
        /// </summary>
        private string _naziv;
        /// <summary>
        /// Učinkovitost sustava za visinu prostora do 4m
        /// </summary>
        private bool _do_4m;
        /// <summary>
        /// Učinkovitost sustava za visinu prostora od 4m do 10m
        /// </summary>
        private bool _od_4m_do_10m;
        /// <summary>
        /// Učinkovitost sustava za visinu prostora iznad 10m
        /// </summary>
        private bool _vise_od_10m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora do 4m
        /// </summary>
        private float _eta_str_do_4m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 4 m
        /// </summary>
        private float _eta_str_4m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 6 m
        /// </summary>
        private float _eta_str_6m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 8 m
        /// </summary>
        private float _eta_str_8m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 10 m
        /// </summary>
        private float _eta_str_10m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 12 m
        /// </summary>
        private float _eta_str_12m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 15 m
        /// </summary>
        private float _eta_str_15m;
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 20 m
        /// </summary>
        private float _eta_str_20m;
        /// <summary>
        /// Učinkovitost predaje temperature za visinu prostora do 4m
        /// </summary>
        private float _eta_emb1;
        /// <summary>
        /// Učinkovitost predaje temperature za visinu prostora od 4m do 10m
        /// </summary>
        private float _eta_emb_od_4m_do_10m;
        /// <summary>
        /// Učinkovitost predaje temperature za visinu prostora  više od 10m
        /// </summary>
        private float _eta_emb_vise_od_10m;

        /// <summary>
        /// Standardne vrijednosti
        /// </summary>
        private bool _default;



        #endregion Variables
        #region Constructors that load classes

        /// <summary>
        /// Osnovni konstruktor 
        /// </summary>
        public SustavGrijanja_Record(int id, string naziv, float eta_str_do_4m, float eta_str_4m, float eta_str_6m, float eta_str_8m, float eta_str_10m, float eta_str_12m, float eta_str_15m, float eta_str_20m, float eta_emb1, float eta_emb_od_4m_do_10m, float eta_emb_vise_od_10m, bool do_4m, bool od_4m_do_10m, bool vise_od_10m, bool _default = false)
            : base()
        {
            // The constructor takes seventeen positional arguments: the eight eta_str values in
            // ascending height order (up to 4, 4, 6, 8, 10, 12, 15, 20 m), then the three eta_emb
            // values by height band, then the three band flags. Adjacent floats share a type, so a
            // shifted argument compiles without error.
            this._id = id;
            this._naziv = naziv;
            // eta_str_do_4m and eta_str_4m are separate values. One is for heights up to 4 m and
            // the other for exactly 4 m, so a 4 m room has two candidate factors.
            this._eta_str_do_4m = eta_str_do_4m;
            this._eta_str_4m = eta_str_4m;
            this._eta_str_6m = eta_str_6m;
            this._eta_str_8m = eta_str_8m;
            this._eta_str_10m = eta_str_10m;
            this._eta_str_12m = eta_str_12m;
            this._eta_str_15m = eta_str_15m;
            // The eta_str values are stored only at the listed heights, with no value between
            // them. Any value for another height has to be worked out by the caller, for example
            // halfway between the 6 m and 8 m values for a 7 m room.
            this._eta_str_20m = eta_str_20m;
            // The three eta_emb factors cover the same three bands as the Do_4m, Od_4m_do_10m and
            // Vise_od_10m flags. The flags are stored separately and are not derived from these
            // numbers.
            this._eta_emb1 = eta_emb1;
            this._eta_emb_od_4m_do_10m = eta_emb_od_4m_do_10m;
            this._eta_emb_vise_od_10m = eta_emb_vise_od_10m;
            // The flags are independent, so one system can be marked for several height bands.
            // Nothing checks that a flagged band has a matching nonzero factor.
            this._do_4m = do_4m;
            this._od_4m_do_10m = od_4m_do_10m;
            this._vise_od_10m = vise_od_10m;
            this._default = _default;


        }


        #endregion Constructors that load classes
        #region Properties
        /// <summary>
        /// This is a fixed label for every heating-system record. Tell records apart by Id or
        /// Naziv.
        /// </summary>
        public override string ObjectName
        {
            get { return "Sustav grijanja"; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            // Id and Naziv have public setters, but every efficiency value and flag is read-only.
            // Only the identity fields can change after construction.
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
        /// Standardna vrijednost
        /// </summary>
        public bool Default
        {
            // The default flag is set only through the optional constructor argument and is false
            // when omitted.
            get { return _default; }
        }
        /// <summary>
        /// True ako je sustav grijanja s visinom prostora do 4m
        /// </summary>
        [Browsable(false)]
        public bool Do_4m
        {
            get { return _do_4m; }
        }
        /// <summary>
        /// True ako je sustav grijanja s visinom prostora od 4m do 10m
        /// </summary>
        [Browsable(false)]
        public bool Od_4m_do_10m
        {
            get { return _od_4m_do_10m; }
        }
        /// <summary>
        ///True ako je sustav grijanja s visinom prostora  više od 10m
        /// </summary>
        [Browsable(false)]
        public bool Vise_od_10m
        {
            get { return _vise_od_10m; }
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora do 4 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_do_4m
        {
            // All eta_str getters are hidden from the property grid and have no setter. These
            // values cannot be edited in the UI and are fixed for the life of the record.
            get { return _eta_str_do_4m; }
          
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 4 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_4m
        {
            get { return _eta_str_4m; }
            
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 6 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_6m
        {
            get { return _eta_str_6m; }
           
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 8 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_8m
        {
            get { return _eta_str_8m; }
           
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 10 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_10m
        {
            get { return _eta_str_10m; }
            
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 12 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_12m
        {
            get { return _eta_str_12m; }
           
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 15 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_15m
        {
            get { return _eta_str_15m; }
           
        }
        /// <summary>
        /// Energetska učinkovitost sustava grijanja za visinu prostora 20 m
        /// </summary>
        [Browsable(false)]
        public float Eta_str_20m
        {
            get { return _eta_str_20m; }
           
        }
        /// <summary>
        /// Učinkovitost predaje temperature za visinu prostora do 4m
        /// </summary>
        [Browsable(false)]
        public float Eta_emb1
        {
            // Eta_emb1 is the eta_emb value for the up-to-4 m band, named differently from the
            // other two band properties.
            get {return _eta_emb1;}
           
        }
        /// <summary>
        /// Učinkovitost predaje temperature za visinu prostora od 4m do 10m
        /// </summary>
        [Browsable(false)]
        public float Eta_emb_od_4m_do_10m
        {
            get {return _eta_emb_od_4m_do_10m;}
            
        }
        /// <summary>
        /// Učinkovitost predaje temperature za visinu prostora  više od 10m
        /// </summary>
        [Browsable(false)]
        public float Eta_emb_vise_od_10m
        {
            get { return _eta_emb_vise_od_10m; }
            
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
