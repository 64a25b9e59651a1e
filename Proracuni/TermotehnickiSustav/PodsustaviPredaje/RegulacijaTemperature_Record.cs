using System.ComponentModel;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    /// <summary>
    /// Učinkovitost regulacije temperature
    /// </summary>
    public class RegulacijaTemperature_Record : Logika
    {
          #region Constants
        #region ObjectLevels
        /// <summary>
        /// Konstanta za naziv kategorije
        /// </summary>
        public const string catKlasa = "Osnovni podaci o regulaciji temperature";

        #endregion ObjectLevels        
        #endregion Constants
        #region Variables

        /// <summary>
        ///  Id kategorije
        /// </summary>
        private int _id;
        /// <summary>
        ///  Naziv softverske kategorije
        /// </summary>
        private string _naziv;
        /// <summary>
        /// Udio regulacije temperature
        /// </summary>
        private float _eta_ctr;
        /// <summary>
        /// Standardne vrijednosti
        /// </summary>
        private bool _default;
        /// <summary>
        /// Regulacija temperature koja se primjenjuje kada je slobodnostojeći objekt s visinom prostora do 4 m
        /// </summary>
        private bool _do_4m_slobodnostojeca;
        /// <summary>
        /// Regulacija temperature koja se primjenjuje kada je ugrađen objekt s visinom prostora do 4 m
        /// </summary>
        private bool _do_4m_ugradbena;
        /// <summary>
        /// Regulacija temperature koja se primjenjuje kada je objekt s visinom prostora od 4 m do 10 m
        /// </summary>
        private bool _od_4m_do_10m;
        /// <summary>
        /// Regulacija temperature koja se primjenjuje kada je objekt s visinom prostora preko 10 m
        /// </summary>
        private bool _vise_od_10m;

        #endregion Variables
        #region Constructors that load classes

        /// <summary>
        /// Osnovni konstruktor 
        /// </summary>
        public RegulacijaTemperature_Record(int id, string naziv, float eta_ctr, bool do_4m_slobodnostojeca, bool do_4m_ugradbena, bool od_4m_do_10m, bool vise_od_10m, bool _default = false)
            : base()
        {
            // The four height flags are independent booleans, so one record can apply to several
            // height and placement cases at once, or to none; nothing here checks that at least
            // one is set.
            this._id = id;
            this._naziv = naziv;
            // The factor is stored exactly as passed. No range check is made here, so a value
            // outside 0 to 1 reaches the calculation unchanged.
            this._eta_ctr = eta_ctr;
            this._do_4m_slobodnostojeca = do_4m_slobodnostojeca;
            this._do_4m_ugradbena = do_4m_ugradbena;
            this._od_4m_do_10m = od_4m_do_10m;
            this._vise_od_10m = vise_od_10m;
            // The default flag is fixed when the record is built and has no setter, so a record
            // cannot be marked or unmarked as the standard choice afterwards.
            this._default = _default;
        }


        #endregion Constructors that load classes
        #region Properties

        /// <summary>
        /// Id
        /// </summary>
        [ReadOnly(true)]
        [DefaultValue("")]
        [Category(catKlasa)]
        [DisplayName("#")]
        [Description("Identifikacijski broj.")]
        public int Id
        {
            // The id has a public setter, so it can change after construction. Code that keys
            // lookups on Id should not assume it stays constant.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Naziv softverske kategorije
        /// </summary>
        [DefaultValue("")]
        [Description("Naziv kategorije.")]
        [DisplayName("Naziv")]
        [Category(catKlasa)]
        public string Naziv
        {
            // The name is only a label for display and has a public setter; nothing here ties it
            // to the id or makes it unique.
            get { return _naziv; }
            set { _naziv = value; }
        }
        /// <summary>
        /// Standardna vrijednost
        /// </summary>
        [Browsable(false)]
        public bool Default
        {
            get { return _default; }
        }
        /// <summary>
        /// Udio regulacije
        /// </summary>
        [Browsable(false)]
        public float Eta_ctr
        {
            // This property exposes the _eta_ctr field. It is read-only and hidden from the property grid.
            get { return _eta_ctr; }
        }
        /// <summary>
        /// True ako se regulacija primjenjuje na slobodnostojećim objektima s visinom prostora do 4 m
        /// </summary>
        [Browsable(false)]
        public bool Do_4m_slobodnostojeca
        {
            // The height flags are read-only and hidden from the property grid. A record's height
            // applicability is therefore set only through the constructor.
            get { return _do_4m_slobodnostojeca; }
        }
        /// <summary>
        /// True ako se regulacija primjenjuje na ugrađenim objektima s visinom prostora do 4 m
        /// </summary>
        [Browsable(false)]
        public bool Do_4m_ugradbena
        {
            get { return _do_4m_ugradbena; }
        }
        /// <summary>
        /// True ako se regulacija primjenjuje na objektima s visinom prostora od 4 m do 10 m
        /// </summary>
        [Browsable(false)]
        public bool Od_4m_do_10m
        {
            get { return _od_4m_do_10m; }
        }
        /// <summary>
        /// True ako se regulacija primjenjuje na objektima s visinom prostora preko 10 m
        /// </summary>
        [Browsable(false)]
        public bool Vise_od_10m
        {
            get { return _vise_od_10m; }
        }
        #endregion Properties
        #region object methods
        /// <summary>
        /// Naziv objekta
        /// </summary>
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [StambeneNestambeneVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            // Every record of this type returns the same fixed name, so ObjectName cannot tell one
            // record from another; use Naziv or Id for that.
            get { return "Visina prostora"; }
        }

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
