/*
 * Models one room in a solar-radiation protection check. It holds a zone, an orientation, an
 * optional exterior wall, the wall area and a collection of openings, and from these it derives
 * the areas, the glazing share and g_tot·f, then compares that result with an allowed limit. Each
 * setter for a stored property writes its own column at once through ManageDB. Changes spread
 * through events: a new wall area or opening data raises IzracunatiGtotFChanged, whose handler
 * runs AzurirajProracun, and error-list changes re-run CheckObjectValidity. Every On… raiser stays
 * silent while the application state is Loading, so filling an object from the database triggers
 * no recalculation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using Basics;
using DataBase;
using DataBase.Shared;
using Proracuni.KlimatskiPodaci;
using Proracuni.GradjevniDijelovi;
using Proracuni.Zone;
using Proracuni.Otvori;

namespace Proracuni.ZastitaOdSuncevogZracenja
{
    /// <summary>
    /// Besides persistence, the class also drives the property grid: string "str" properties are
    /// what the grid shows and edits, and each forwards to a typed property hidden with
    /// Browsable(false).
    /// </summary>
    public class Prostorija : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// These match the literal Category texts on the properties below; the numeric prefix makes
        /// the grid's alphabetical category sort put them in this order.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catPlostinaProstorije = "02. Ploština";
        public const string catRezultatProracuna = "03. Rezultat proračuna";

        #region Private fields
        /// <summary>
        /// Shared by all rooms: SetupFields copies its Zastavica into each new room, so a new room
        /// starts in the same input mode as the last one created.
        /// </summary>
        private static Prostorija _zadnjaDodanaProstorija;
        private int _id;
        private string _nazivProstorije;
        private float _povrsinaGradjevniDio;
        private float _povrsinaOtvora;
        private float _povrsinaOstakljenja;
        private float _udioOstakljenja;
        private float _dopusteniGtotF;
        private float _izracunatiGtotF;
        /// <summary>
        /// 0 means the wall area is entered by hand with no wall selected; any other value means an
        /// existing wall is chosen (see ChkZastavica).
        /// </summary>
        private int _zastavica;
        private bool _zadovoljava;
        private GradjevniDio _gradjevniDio;
        private Zona _zona;
        private Orijentacija _orijentacija;
        private ProstorijaOtvorCollection _prostorijaOtvoriCol;
        /// <summary>
        /// A = Agd + Aw, refreshed by AzurirajProracun and used as the denominator of the glazing
        /// share.
        /// </summary>
        private float _povrsinaOtvoraIKonstrukcije;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a brand-new room. Defaults come first so the INSERT has values, and the
        /// auto-increment id is read back right after the insert.
        /// </summary>
        public Prostorija()
        {
            SetupFields();

            string sqlCommand = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlCommand);
            _id = ManageDB.GetLastInsertedId();
            // Only this constructor updates the static last-added room; rooms loaded from the
            // database do not.
            ZadnjaDodanaProstorija = this;

            SubscribeEvents();
            
            // The error list must exist before CheckObjectValidity, which looks up each error by
            // its code.
            InitializeErrorList();
            CheckObjectValidity();

            // Only newly created rooms are added to the global collection here; the loading
            // constructors leave that to their caller.
            ProstorijaCollection.Instance.Add(this);
        }
        /// <summary>
        /// Loads one room by id. If no row matches, the object keeps the SetupFields defaults.
        /// Unlike the parameterless constructor, it neither checks validity nor registers the room
        /// anywhere.
        /// </summary>
        public Prostorija(int Id)
        {
            SetupFields();

            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM Prostorije WHERE Id = '" + Id + "'");
            if (reader.Read()) FillObject(reader);
            reader.Close();

            SubscribeEvents();

            InitializeErrorList();

        }
        /// <summary>
        /// Fills the room from a reader that the caller has already positioned on a row; the caller
        /// owns the reader and closes it.
        /// </summary>
        public Prostorija(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);

            SubscribeEvents();

            InitializeErrorList();
        }
        #endregion

        #region Methods
        #region Database
        /// <summary>
        /// The base InitializeObject maps columns onto the DataBase(true) properties; the bare
        /// throw rethrows with the original stack trace.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Event handlers are detached first, so this room stops reacting to the shared
        /// collections. Then the in-memory openings are cleared, their rows are deleted by room id,
        /// and only after that is the room row itself deleted.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            this.ProstorijaOtvoriCol.Clear();

            string sqlOtvori = "DELETE FROM ProstorijeOtvori WHERE IdProstorije = '" + this.Id + "'";
            ManageDB.ExecuteNonQuery(sqlOtvori);

            string queryDeleteProstorija = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(queryDeleteProstorija);

            objectToDispose = null; //brišemo objekt...
        }
        /// <summary>
        /// Writes fields directly rather than through properties, so no events fire and no UPDATE
        /// runs. With no active zone it takes the first zone, so ZonaCollection must then have at
        /// least one entry; the same applies to OrijentacijaCollection.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "Prostorije";

            _nazivProstorije = "";

            if (SharedGlobals.Instance.ActiveZona == null)
            {
                _zona = ZonaCollection.Instance[0];
            }
            else
                _zona = SharedGlobals.Instance.ActiveZona as Zona;
            
            if (ZadnjaDodanaProstorija != null)
            {
                // For the very first room this is skipped, so _zastavica stays 0.
                _zastavica = ZadnjaDodanaProstorija.Zastavica;
            }

            _orijentacija = OrijentacijaCollection.Instance[0];

            _povrsinaGradjevniDio = 0;
            _povrsinaOstakljenja = 0;
            _povrsinaOtvora = 0;
            _udioOstakljenja = 0;
            _dopusteniGtotF = 0;
            _izracunatiGtotF = 0;
        }
        /// <summary>
        /// The two collection subscriptions are on global singletons: any area change on any
        /// building element, or any sun-protection change on any opening, recalculates every
        /// subscribed room.
        /// </summary>
        private void SubscribeEvents()
        {
            IzracunatiGtotFChanged += new EventHandler(Prostorija_IzracunatiGtotFChanged);
            OrijentacijaChanged += new EventHandler(Prostorija_OrijentacijaChanged);
            // PovrsinaChanged and ZastitaOdSuncaChange both lead straight to AzurirajProracun.
            GradjevniDioCollection.Instance.PovrsinaChanged += new EventHandler(Instance_PovrsinaChanged);
            OtvorCollection.Instance.ZastitaOdSuncaChange += new EventHandler(Instance_ZastitaOdSuncaChange);
            GradjevniDioChanged += new EventHandler(Prostorija_GradjevniDioChanged);
            ErrorsListChange += new EventHandler(Prostorija_ErrorsListChange);
            ProstorijaOtvorAdded += new EventHandler(this.Prostorija_ProstorijaOtvorCollectionChanged);
            ProstorijaOtvorRemoved += new EventHandler(this.Prostorija_ProstorijaOtvorCollectionChanged);
            // Lets the room drop its wall when that wall is deleted elsewhere.
            GradjevniDioCollection.Instance.ObjectRemoved += new EventHandler(GradjevniDioCollection_ObjectRemoved);

        }
        /// <summary>
        /// Must mirror SubscribeEvents exactly. A new EventHandler with the same target and method
        /// compares equal to the one added, so -= removes it; a singleton subscription left in
        /// place would keep calling this room.
        /// </summary>
        public void UnsubscribeEvents()
        {
            IzracunatiGtotFChanged -= new EventHandler(Prostorija_IzracunatiGtotFChanged);
            OrijentacijaChanged -= new EventHandler(Prostorija_OrijentacijaChanged);
            GradjevniDioCollection.Instance.PovrsinaChanged -= new EventHandler(Instance_PovrsinaChanged);
            OtvorCollection.Instance.ZastitaOdSuncaChange -= new EventHandler(Instance_ZastitaOdSuncaChange);
            GradjevniDioChanged -= new EventHandler(Prostorija_GradjevniDioChanged);
            ErrorsListChange -= new EventHandler(Prostorija_ErrorsListChange);
            ProstorijaOtvorAdded -= new EventHandler(this.Prostorija_ProstorijaOtvorCollectionChanged);
            ProstorijaOtvorRemoved -= new EventHandler(this.Prostorija_ProstorijaOtvorCollectionChanged);
            GradjevniDioCollection.Instance.ObjectRemoved -= new EventHandler(GradjevniDioCollection_ObjectRemoved);
        }
        #endregion

        #region Properties
        
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        public override string ObjectName { get { return "Prostorija"; } }
        /// <summary>
        /// The getter and setter are static, so the value is shared by all instances.
        /// </summary>
        public static Prostorija ZadnjaDodanaProstorija { get { return _zadnjaDodanaProstorija; } set { if (_zadnjaDodanaProstorija != value) _zadnjaDodanaProstorija = value; } }

        [Category("01. Osnovni podaci")]
        [DataBase(true)]
        [PrimaryKey(true, "Prostorije")]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        [DisplayName("#"), Description("Identifikacijski broj prostorije.")]
        public int Id
        {
            get { return _id; }
            // Private; the parameterless constructor writes _id directly, so no change
            // notification fires for the initial id.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        #region Zona
        [Category("01. Osnovni podaci")]
        [TypeConverter(typeof(cmbZona))]
        [ReadOnly(true)]
        [DisplayName("Zona"), Description("Zona kojoj pripada građevni dio"), DefaultValue("")]
        public string strZona
        {
            get { if (Zona != null) return Zona.NazivZone; else return ""; }
            // Takes the text before the first colon as a 1-based index: "2:…" selects
            // ZonaCollection.Instance[1]. Text without a colon makes IndexOf return -1, and
            // Substring then throws ArgumentOutOfRangeException.
            set
            {
                int zona = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                Zona = ZonaCollection.Instance[zona];
            }
        }

        [Browsable(false)]
        public Zona Zona
        {
            get { return _zona; }
            // Saves IdZone immediately but raises neither ObjectChanged nor an error-list update.
            set { if (_zona != value) { _zona = value; OnPropertyValueChanged(); ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone")); } }
        }
        [Browsable(false)]
        [DataBase(true)]
        [ForeignKey("Zone", typeof(Zona))]
        public int IdZone
        {
            get { if (Zona != null) return Zona.Id; else return 0; }
            // Loading goes through here, so the stored zone id is resolved into the Zona object.
            set { Zona = ZonaCollection.Instance.Find(value); }
        }
        #endregion

        #region Prostorija Naziv
        [Category("01. Osnovni podaci")]
        [DataBase(true)]
        [DisplayName("Naziv prostorije"), Description("Naziv prostorije.")]
        [DefaultValue("")]
        [ReadOnly(false)]
        public string NazivProstorije
        {
            get { if (_nazivProstorije != null) return _nazivProstorije; else return ""; }
            set
            {
                // The hint text "Unesite naziv prostorije..." is ignored, so the input hint is
                // never saved as a name. OnErrorsListChange re-runs the validity check, which
                // clears or sets PRO-01.
                if (_nazivProstorije != value && value != "Unesite naziv prostorije...")
                {
                    _nazivProstorije = value;
                    OnPropertyValueChanged();
                    OnObjectChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivProstorije"));
                }
            }
        }
        #endregion

        #region Orijentacija
        [Category("01. Osnovni podaci")]
        [TypeConverter(typeof(cmbOrijentacija))]
        [ReadOnly(false)]
        [DisplayName("Orijentacija"), Description("Orijentacija prostorije"), DefaultValue("Istok")]
        public string StrOrijentacija
        {
            get { if (Orijentacija != null) return Orijentacija.Naziv; else return ""; }
            set
            {
                int orijentacija = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                Orijentacija = OrijentacijaCollection.Instance[orijentacija];
            }
        }
        /// <summary>
        /// Not stored itself; the orientation is persisted and loaded through IdOrijentacije.
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]
        public Orijentacija Orijentacija
        {
            get { return _orijentacija; }
            set
            {
                if (_orijentacija != value)
                {
                    _orijentacija = value;
                    OnPropertyValueChanged();
                    // The OrijentacijaChanged handler re-reads the wall area for the new
                    // orientation. That goes through the PovrsinaGradjevniDio setter, which raises
                    // IzracunatiGtotFChanged, and this ends in a full AzurirajProracun.
                    OnOrijentacijaChanged();
                    OnObjectChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdOrijentacije"));
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdOrijentacije
        {
            get { if (Orijentacija != null) return Orijentacija.Id; else return 0; }
            set
            {
                // ObjectChanged fires on every assignment, even when Find returns the orientation
                // already set, because it runs before the equality check in the Orijentacija
                // setter.
                OnObjectChanged();
                Orijentacija = OrijentacijaCollection.Instance.Find(value);
            }
        }
        #endregion

        #region Građevni dio
        [Category("02. Ploština")]
        [TypeConverter(typeof(cmbGradjevniDio))]
        [ReadOnly(false)]
        [DisplayName("Građevni dio"), Description("Građevni dio koji pripada prostoriji."), DefaultValue("")]
        public string strGradjevniDio
        {
            // Shown when no wall is stored and also when the flag is off, because the GradjevniDio
            // getter then returns null.
            get { if (GradjevniDio != null) return GradjevniDio.Naziv; else return "Nije odabran građevni dio..."; }
            set
            {
                // Same 1-based "index:" parsing as strZona, here into GradjevniDioCollection.
                int gradjevniDio = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                GradjevniDio = GradjevniDioCollection.Instance[gradjevniDio];
            }
        }
        [Browsable(false)]
        public GradjevniDio GradjevniDio
        {
            // While the flag is 0 the stored wall is hidden but kept, so turning the flag back on
            // brings back the earlier choice. IdGradjevniDio and the PRO-03 check both see null in
            // the meantime.
            get { if (!ChkZastavica) { return null; } else return _gradjevniDio; }
            set
            {
                if (_gradjevniDio != value)
                {
                    _gradjevniDio = value;
                    OnPropertyValueChanged();
                    OnObjectChanged();
                    // The GradjevniDioChanged handler sets PovrsinaGradjevniDio from the new wall
                    // for the current orientation, and that change then triggers the
                    // recalculation.
                    OnGradjevniDioChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGradjevniDio"));
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdGradjevniDio
        {
            get { if (GradjevniDio != null) return GradjevniDio.Id; else return 0; }
            set { GradjevniDio = GradjevniDioCollection.Instance.Find(value); }
        }

        /// <summary>
        /// Agd, the wall area without openings. It is stored, and it is the one input whose change
        /// directly triggers the recalculation chain.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float PovrsinaGradjevniDio
        {
            get { return _povrsinaGradjevniDio; }
            set
            {
                if (_povrsinaGradjevniDio != value)
                {
                    _povrsinaGradjevniDio = value;
                    OnPropertyValueChanged();
                    OnObjectChanged();
                    // This event's own handler runs AzurirajProracun, so every change of Agd
                    // refreshes all derived values.
                    OnIzracunatiGtotFChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PovrsinaGradjevniDio"));
                }
            }
        }
        [Category("02. Ploština")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [DisplayName("Postojeći građevni dio"), Description("Odabire način unosa ploštine građevnog dijela."), DefaultValue("0,00")]
        public string strZastavica
        {
            // Any nonzero Zastavica shows as "Da".
            get { if (!ChkZastavica) { return "Ne"; } else { return "Da"; } }
            set
            {
                bool zast = false;
                // Only the exact text "Da" counts as true; any other text clears the flag.
                if (value == "Da") zast = true; else zast = false;
                if (ChkZastavica != zast)
                {
                    ChkZastavica = zast;
                    // Raised only after the Zastavica setter has already recalculated and saved.
                    OnStrZastavicaChanged();
                }
            }
        }
        [Category("02. Ploština")]
        [ReadOnly(false)]
        [DisplayName("Agd"), Description("Ukupna površina građevnog dijela [m2] (bez ploštine otvora)."), DefaultValue("0,00")]
        public string strPovrsinaGradjevniDio
        {
            get { return String.Format("{0:0.00}", PovrsinaGradjevniDio); }
            set
            {
                float povrGradDijela = 0;
                // TryParse uses the current culture and sets 0 on failure, so text that cannot be
                // parsed stores an area of 0, which raises PRO-02.
                float.TryParse(value, out povrGradDijela);
                PovrsinaGradjevniDio = povrGradDijela;
            }
        }
        #endregion

        [Category("02. Ploština")]
        [ReadOnly(true)]
        [DisplayName("Aw"), Description("Ukupna površina svih otvora na prostoriji [m2]."), DefaultValue("0,00")]
        public string strPovrsinaOtvora { get { return String.Format("{0:0.00}", PovrsinaOtvora); } set { PovrsinaOtvora = float.Parse(value); } }
        [Browsable(false)]
        [DataBase(false)]
        public float PovrsinaOtvora
        {
            get { return _povrsinaOtvora; }
            // Aw is derived and not stored. Its setter raises only PropertyValueChanged, so
            // assigning it inside AzurirajProracun does not start another recalculation.
            set { if (_povrsinaOtvora != value) { _povrsinaOtvora = value; OnPropertyValueChanged(); } }
        }
        [Category("02. Ploština")]
        [ReadOnly(true)]
        [DisplayName("Ag"), Description("Ukupna površina ostakljenja [m2]."), DefaultValue("0,00")]
        public string strPovrsinaOstakljenja { get { return String.Format("{0:0.00}", PovrsinaOstakljenja); } set { PovrsinaOstakljenja = float.Parse(value); } }
        [Browsable(false)]
        [DataBase(false)]
        public float PovrsinaOstakljenja
        {
            get { return _povrsinaOstakljenja; }
            // Ag follows the same pattern: derived and not stored, and its setter only notifies
            // the grid.
            set { if (_povrsinaOstakljenja != value) { _povrsinaOstakljenja = value; OnPropertyValueChanged(); } }
        }
        [Category("02. Ploština")]
        [ReadOnly(true)]
        [DisplayName("f"), Description("Udio ostakljenja."), DefaultValue("0,00")]
        public string strUdioOstakljenja { get { return String.Format("{0:0.00}", UdioOstakljenja); } set { UdioOstakljenja = float.Parse(value); } }
        [Browsable(false)]
        [DataBase(false)]
        public float UdioOstakljenja
        {
            get { return _udioOstakljenja; }
            // f follows the same pattern: derived and not stored, and its setter only notifies the
            // grid.
            set { if (_udioOstakljenja != value) { _udioOstakljenja = value; OnPropertyValueChanged(); } }
        }

        [Category("02. Ploština")]
        [ReadOnly(true)]
        [DisplayName("A"), Description("Ukupna ploština svih otvora u prostoriji i ploština građevnog dijela [m2]."), DefaultValue("0,00")]
        public string strPovrsinaOtvoraIKonstrukcije { get { return String.Format("{0:0.00}", PovrsinaOtvoraIKonstrukcije); } set { PovrsinaOtvoraIKonstrukcije = float.Parse(value); } }
        [Browsable(false)]
        [DataBase(false)]
        public float PovrsinaOtvoraIKonstrukcije
        {
            get { return _povrsinaOtvoraIKonstrukcije; }
            set { if (_povrsinaOtvoraIKonstrukcije != value) { _povrsinaOtvoraIKonstrukcije = value; OnPropertyValueChanged(); } }
        }

        [Category("03. Rezultat proračuna")]
        [ReadOnly(true)]
        [DisplayName("GtotF"), Description("Izračunati g<sub>tot</sub>f."), DefaultValue("0,00")]
        public string strIzracunatiGtotF { get { return String.Format("{0:0.00}", IzracunatiGtotF); } set { IzracunatiGtotF = float.Parse(value); } }
        [Browsable(false)]
        [DataBase(false)]
        public float IzracunatiGtotF
        {
            get { return _izracunatiGtotF; }
            // A change here raises only PropertyValueChanged. It is not the IzracunatiGtotFChanged
            // event, which signals that the inputs changed.
            set { if (_izracunatiGtotF != value) { _izracunatiGtotF = value; OnPropertyValueChanged(); } }
        }

        [Category("03. Rezultat proračuna")]
        [ReadOnly(true)]
        [DisplayName("GtotF (max)"), Description("Dopušteni g<sub>tot</sub>f."), DefaultValue("0,00")]
        public string strDopusteniGtotF { get { return String.Format("{0:0.00}", DopusteniGtotF); } }
        [Browsable(false)]
        public float DopusteniGtotF { get { return _dopusteniGtotF; } set { _dopusteniGtotF = value; } }

        [Category("03. Rezultat proračuna")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(true)]
        [DisplayName("Zadovoljava"), Description("Pokazuje da li proračun zadovoljava."), DefaultValue("Da")]
        public string strZadovoljava { get { if (Zadovoljava) return "Da"; else return "Ne"; } }
        [Browsable(false)]
        [DataBase(false)]
        public bool Zadovoljava
        {
            get { return _zadovoljava; }
            // The ErrorsListChange handler re-runs CheckObjectValidity, which turns the PRO-06
            // warning on or off from this value.
            set { if (_zadovoljava != value) { _zadovoljava = value; OnErrorsListChange(); } }
        }
                        
        #region Zastavica - Ostakljenje
        [DataBase(true)]
        [Browsable(false)]
        public int Zastavica
        {
            get { return _zastavica; }
            set
            {
                if (_zastavica != value)
                {
                    _zastavica = value;
                    // The wall selector is locked or unlocked first. The recalculation runs next,
                    // so PovrsinaGradjevniDio and the errors are current before the change is
                    // saved.
                    PropertiesDisable();
                    OnIzracunatiGtotFChanged();
                    OnObjectChanged();
                    OnPropertyValueChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Zastavica"));
                }
            }
        }
        [Browsable(false)]
        public bool ChkZastavica
        {
            // Any nonzero value reads as true.
            get
            {
                if (Zastavica == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                // The setter only ever stores 0 or 1.
                int zast;
                if (value == false)
                    zast = 0;
                else
                    zast = 1;

                if (Zastavica != zast)
                    Zastavica = zast;
            }
        }
        #endregion
        [Browsable(false)]
        public ProstorijaOtvorCollection ProstorijaOtvoriCol
        {
            // Created on first access, and the collection's two events are hooked only here.
            // Values assigned through the private setter would not get these handlers.
            get
            {
                if (_prostorijaOtvoriCol == null)
                {
                    _prostorijaOtvoriCol = new ProstorijaOtvorCollection(this);
                    // An opening's input change becomes this room's IzracunatiGtotFChanged, which
                    // ends in AzurirajProracun.
                    _prostorijaOtvoriCol.IzracunatiGtotFChanged += new EventHandler(ProstorijaOtvoriCol_IzracunatiGtotFChanged);
                    _prostorijaOtvoriCol.ErrorsListChanged += new EventHandler(ProstorijaOtvoriCol_ErrorsListChanged);
                }
                return _prostorijaOtvoriCol;
            }
            private set { _prostorijaOtvoriCol = value; }
        }
        #endregion

        #region Events
        void Instance_ZastitaOdSuncaChange(object sender, EventArgs e)
        {
            AzurirajProracun();
        }
        /// <summary>
        /// The allowed limit depends on the active city's Mj7, so a city change also calls for a
        /// full recalculation.
        /// </summary>
        void Instance_ActiveGradChanged(object sender, EventArgs e)
        {
            AzurirajProracun();
        }
        void Instance_PovrsinaChanged(object sender, EventArgs e)
        {
            AzurirajProracun();
        }

        #region ProstorijaOtvori
        void ProstorijaOtvoriCol_IzracunatiGtotFChanged(object sender, EventArgs e)
        {
            OnIzracunatiGtotFChanged();
        }

        void ProstorijaOtvoriCol_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorsListChange();
        }
        #endregion

        private void Prostorija_IzracunatiGtotFChanged(object sender, EventArgs e)
        {
            AzurirajProracun();
        }
        private void Prostorija_OrijentacijaChanged(object sender, EventArgs e)
        {
            // Only a room with a selected wall, and with the flag on, gets its area from that
            // wall; a hand-entered area is left alone.
            if (GradjevniDio != null)
                PovrsinaGradjevniDio = GradjevniDio.GetPovrsinaByOrijentacija(Orijentacija);
        }
        private void Prostorija_GradjevniDioChanged(object sender, EventArgs e)
        {
            if (GradjevniDio != null)
                PovrsinaGradjevniDio = GradjevniDio.GetPovrsinaByOrijentacija(Orijentacija);
        }
        private void Prostorija_ErrorsListChange(object sender, EventArgs e)
        {
            // The flags are brought up to date first, and only then is ErrorsListChanged raised to
            // outside listeners, so they read current errors.
            CheckObjectValidity();
            OnErrorsListChanged();
        }
        private void Prostorija_ProstorijaOtvorCollectionChanged(object sender, EventArgs e)
        {
            // Adding or removing an opening changes PRO-04 and PRO-05, so the error check runs
            // again.
            OnErrorsListChange();
        }
        private void GradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // The removed object is in CollectionEventArgs.o; it is compared with this room's wall
            // below.
            CollectionEventArgs eventArgs = e as CollectionEventArgs;
            HandleGradjevniDioRemoval(eventArgs.o as GradjevniDio);
        }
        #endregion

        #region Public methods
        public float GetPovrsinaOtvoraIGradjevniDio()
        {//Površina otvora i građevnog dijela(A)
            // A = Agd + Aw, e.g. 8 m² of wall plus 2 m² of openings gives 10 m².
            return PovrsinaGradjevniDio + PovrsinaOtvora;
        }
        public void AddProstorijaOtvor()
        {
            // The opening is created with this room as its owner before it is added to the
            // collection.
            ProstorijaOtvor o = new ProstorijaOtvor(this);
            ProstorijaOtvoriCol.Add(o);
            OnProstorijaOtvorAdded();
        }
        public void RemoveOtvor(ProstorijaOtvor prostorijaOtvor)
        {
            ProstorijaOtvoriCol.Remove(prostorijaOtvor);
            // The opening is taken out of the collection first and then disposes its own data. The
            // recalculation runs next, and the error check comes last.
            prostorijaOtvor.Dispose(prostorijaOtvor);
            OnIzracunatiGtotFChanged();
            OnProstorijaOtvorRemoved();
        }
        public void PropertiesDisable()
        {
            // The wall selector is read-only while the flag is off.
            EditAttribute("strGradjevniDio", "isReadOnly", !ChkZastavica); //da nemožemo mjenjati građevni dio ukoliko je zast = 0
        }
        public float GetIzracunatiGtotF()
        {
            float value = 0;
            foreach (ProstorijaOtvor o in ProstorijaOtvoriCol)
            {
                // Each opening adds 0.9·g⊥·Fc·(Ag/A)·n, where A = Agd + Aw. For example, g⊥ 0.6,
                // Fc 0.5, Ag 2, n 1 and A = 8 + 2 gives 0.9·0.6·0.5·0.2·1 = 0.054. When A is 0 the
                // division yields infinity or NaN.
                value += (0.9f * o.G_Okomito) * o.Fc * (o.Ag / (PovrsinaGradjevniDio + PovrsinaOtvora)) * o.n;
            }
            // When NumberIsValid rejects the sum, the result becomes 0 instead of being stored.
            if (!SharedGlobals.NumberIsValid(value))
                value = 0;

            return value;
        }
        public float GetUdioOstakljenja()
        {
            float f = 0;
            // f = Ag / A, e.g. 2 / 10 = 0.2. It divides by the PovrsinaOtvoraIKonstrukcije field,
            // so that field has to be refreshed first, as AzurirajProracun does.
            if (PovrsinaOstakljenja + PovrsinaGradjevniDio > 0)
                f = PovrsinaOstakljenja / PovrsinaOtvoraIKonstrukcije;
            
            if (!SharedGlobals.NumberIsValid(f))
                f = 0;

            return f;
        }
        public float GetPovrsinaOstakljenja()
        {
            float povrsinaOstakljenja = 0;
            foreach (ProstorijaOtvor o in ProstorijaOtvoriCol)
            {
                // Each opening's glazing area is weighted by its n.
                povrsinaOstakljenja += o.Ag * o.n;
            }
            if (!SharedGlobals.NumberIsValid(povrsinaOstakljenja))
                povrsinaOstakljenja = 0;

            return povrsinaOstakljenja;
        }
        public float GetPovrsinaOtvora()
        {
            float povrsinaOtvora = 0;
            foreach (ProstorijaOtvor o in ProstorijaOtvoriCol)
            {
                // Each opening's full area Aw is weighted by its n, so Aw ≥ Ag whenever each
                // opening's Aw covers its Ag.
                povrsinaOtvora += o.Aw * o.n;
            }
            if (!SharedGlobals.NumberIsValid(povrsinaOtvora))
                povrsinaOtvora = 0;
            
            return povrsinaOtvora;
        }
        public Boolean GetZadovoljava()
        {
            // Both values are rounded to two decimals and the allowed value must be strictly
            // greater. With an allowed 0.25 and a computed 0.2501, both round to 0.25, so the room
            // does not pass.
            if (Math.Round(DopusteniGtotF, 2) > Math.Round(IzracunatiGtotF, 2))
                return true;
            else
                return false;
        }
        public float GetDopusteniGtotF()
        {
            if (Orijentacija != null)
            {
                // The active city must be a Grad here; the limit depends only on its Mj7 and on
                // the orientation id.
                if ((SharedGlobals.Instance.ActiveGrad as Grad).Mj7 >= 21)
                {
                    // Orientation id 3 gets the higher limit: 0.45 instead of 0.20 here, and 0.50
                    // instead of 0.25 in the other branch.
                    if (Orijentacija.Id == 3)
                        return 0.45f;
                    else
                        return 0.20f;
                }
                else
                {
                    if (Orijentacija.Id == 3)
                        return 0.50f;
                    else
                        return 0.25f;
                }
            }
            // Without an orientation the limit is 0, and then GetZadovoljava can never return
            // true.
            return 0;
        }
        #endregion

        /// <summary>
        /// The order is required. Aw comes before A, A comes before f, g_tot·f uses the fresh Agd +
        /// Aw, and Zadovoljava compares the two values just computed. Reordering these lines would
        /// mix stale and new values.
        /// </summary>
        public void AzurirajProracun()
        {
            PovrsinaOtvora = GetPovrsinaOtvora();
            PovrsinaOstakljenja = GetPovrsinaOstakljenja();
            PovrsinaOtvoraIKonstrukcije = GetPovrsinaOtvoraIGradjevniDio();
            UdioOstakljenja = GetUdioOstakljenja();
            IzracunatiGtotF = GetIzracunatiGtotF();
            DopusteniGtotF = GetDopusteniGtotF();
            Zadovoljava = GetZadovoljava();
        }
        /// <summary>
        /// Refreshes only the limit, leaving the areas and Zadovoljava as they are.
        /// </summary>
        private void AzurirajDopusteniGtotF()
        {
            DopusteniGtotF = GetDopusteniGtotF();
        }

        #region CheckInputData
        /// <summary>
        /// Registers six codes: PRO-06 is a warning and the rest are errors. Zona must not be null
        /// here, because its name is read for each entry.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
            ErrorList.AddError("PRO-01", "Naziv prostorije nije definiran!", NazivProstorije, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("PRO-02", "Ploština građevnog dijela nije definirana!", NazivProstorije, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("PRO-03", "Vanjski zid prostorije nije definiran!", NazivProstorije, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("PRO-04", "Prostorija nema definiran ni jedan otvor!", NazivProstorije, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("PRO-05", "Jedan ili više otvora prostorije nisu ispravno definirani!", NazivProstorije, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("PRO-06", "Produkt stupnja propuštanja ekupne energije i udjela ploštine prozora ne zadovoljava!", NazivProstorije, this, CustomErrorType.Warning, Zona.NazivZone);
        }
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            // Each flag is recomputed from the current state, so an error can clear itself as well
            // as appear.
            ErrorList.GetError("PRO-01").Active = (NazivProstorije == "") ? true : false;
            ErrorList.GetError("PRO-02").Active = (PovrsinaGradjevniDio == 0) ? true : false;
            // PRO-03 applies only in the existing-wall mode; a hand-entered area never needs a
            // wall.
            ErrorList.GetError("PRO-03").Active = (ChkZastavica && GradjevniDio == null) ? true : false;
            ErrorList.GetError("PRO-04").Active = (ProstorijaOtvoriCol.Count == 0) ? true : false;
            ErrorList.GetError("PRO-05").Active = (ProstorijaOtvoriCol.ProvjeriIspravnostOtvora() == false) ? true : false;
            // It relies on Zadovoljava, which only AzurirajProracun sets, so a stale result gives
            // a stale PRO-06.
            ErrorList.GetError("PRO-06").Active = !Zadovoljava;
            // The room name and zone name are rewritten on every entry, so a rename or a zone
            // change shows in every message.
            foreach (CustomError err in ErrorList.Lista)
            {
                err.ErrorSource = this.NazivProstorije;
                err.NazivZone = Zona.NazivZone;
            }
        }
        /// <summary>
        /// These nested converters fill the grid's drop-down lists. Returning true from
        /// GetStandardValuesExclusive limits input to the listed strings, which the setters then
        /// parse by their index prefix.
        /// </summary>
        internal class cmbZona : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] zona = ZonaCollection.Instance.GetIndexedColumn("NazivZone");
                return new TypeConverter.StandardValuesCollection(zona);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = new string[] { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(vrijednosti);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }
        internal class cmbGradjevniDio : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The list holds the exterior walls of the active zone, not of this room's own
                // zone.
                string[] vanjskiZidovi = (GradjevniDioCollection.Instance.GetListVanjskiZidoviByZone(SharedGlobals.Instance.ActiveZona as Zona, true));
                return new TypeConverter.StandardValuesCollection(vanjskiZidovi);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }
        internal class cmbOrijentacija : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] orijentacije = OrijentacijaCollection.Instance.GetIndexedColumn("Naziv");
                return new TypeConverter.StandardValuesCollection(orijentacije);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }
        #endregion

        private void HandleGradjevniDioRemoval(GradjevniDio gradjevniDio)
        {
            // The field is compared, not the getter, so the wall is recognised even while the flag
            // hides it.
            if (_gradjevniDio == gradjevniDio)
                this.GradjevniDio = null;
        }

        #region Events
        public event EventHandler IzracunatiGtotFChanged;

        /// <summary>
        /// Every raiser below checks for Loading, so properties set while reading from the database
        /// start no recalculation chain.
        /// </summary>
        private void OnIzracunatiGtotFChanged()
        {
            if (IzracunatiGtotFChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                IzracunatiGtotFChanged(this, null);
        }

        public event EventHandler OrijentacijaChanged;
        private void OnOrijentacijaChanged()
        {
            if (OrijentacijaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                OrijentacijaChanged(this, null);
        }

        public event EventHandler StrZastavicaChanged;
        private void OnStrZastavicaChanged()
        {
            if (StrZastavicaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                StrZastavicaChanged(this, null);
        }

        /// <summary>
        /// ObjectChanged
        /// </summary>
        public event EventHandler ObjectChanged;
        /// <summary>
        /// ObjectChanged
        /// </summary>
        private void OnObjectChanged()
        {
            if (ObjectChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ObjectChanged(this, null);
        }


        /// <summary>
        /// Private, so only this instance subscribes to it, through SubscribeEvents.
        /// </summary>
        private event EventHandler GradjevniDioChanged;
        private void OnGradjevniDioChanged()
        {
            if (GradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                GradjevniDioChanged(this, null);
        }

        private event EventHandler ProstorijaOtvorAdded;
        private void OnProstorijaOtvorAdded()
        {
            // Opening added and removed events also need GlobalEventsFlag, so the global flag can
            // mute these two without affecting the other events.
            if (ProstorijaOtvorAdded != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProstorijaOtvorAdded(this, null);
        }

        private event EventHandler ProstorijaOtvorRemoved;
        private void OnProstorijaOtvorRemoved()
        {
            if (ProstorijaOtvorRemoved != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProstorijaOtvorRemoved(this, null);
        }
        #endregion

    }
}
