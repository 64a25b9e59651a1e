/*
 * Holds one zone's heat gains: internal gains, solar gains by the hourly method, gains through a
 * greenhouse, other gains entered per month, and the monthly and yearly totals built from them.
 * Each instance maps to a row of the ToplinskiDobici table, and most setters write their own
 * column through ManageDB as soon as the value changes. SubscribeEvents wires the object to zone,
 * opening, building part, boundary, project and greenhouse log events, so that a change to the
 * active zone leads to AzurirajProracun. AzurirajProracun fills Fi_int, the monthly internal
 * gains, the hourly, monthly and yearly solar values, and finally the monthly and yearly totals,
 * in that order. The string properties are the property grid's view of the numeric ones, and their
 * read-only and visibility flags are switched by the Refresh methods according to the chosen
 * calculation method.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Basics;
using System.ComponentModel;
using DataBase;
using Proracuni.Zone;
using System.Globalization;

using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using DataBase.Catalogs;
using System.Data;
using Proracuni.KlimatskiPodaci;
using DataBase.Shared;
using Proracuni.Otvori;
using Proracuni.GradjevniDijelovi;
using Proracuni.GraniceIzmedjuZona;
using System.Drawing.Design;
using Proracuni.ToplinskiDobici.ProracunStaklenika;
using Proracuni.TransmisijskiGubici;
using Proracuni.ProjectNew;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// Class ToplinskiDobitak implements properties and methods for heat gains.
    /// </summary>
    public class ToplinskiDobitak: Logika, IDatabaseObject, IUnsubscribe
    {
        #region Fields

        /// <summary>
        /// Monthly total gains, one slot per month. Azuriraj_Q_H_gn_Mjesecni fills slot Id - 1 of
        /// each month, and the yearly total, the season sum and GetMjesecniDobici all read them
        /// back.
        /// </summary>
        double[] _dobitakMjesecni = new double[12];
        /// <summary>
        /// Primary key of the row. The creating constructors take it from the last inserted id, and
        /// the loading constructors take it from the reader.
        /// </summary>
        private int _id;
        /// <summary>
        /// Owning zone. It stays null after the parameterless constructor until IdZone or Zona is
        /// set. Some getters guard against null, but strPlostinaKorisnePovrsine and the Fi_int
        /// formulas read it directly.
        /// </summary>
        private Zona _zona;
        /// <summary>
        /// Thirteen slots. The monthly loops write one slot for each entry of the month collection,
        /// and Azuriraj_Q_int reads slot 12 into Q_int.
        /// </summary>
        private float[] _qIntMjesecni = new float[13];
        /// <summary>
        /// Backing value of Q_int. It is not a database column, so it is rebuilt by Azuriraj_Q_int
        /// rather than loaded.
        /// </summary>
        private double _q_int;


        /// <summary>
        /// User input method used in Ostali algorithm.
        /// </summary>
        private int _interniTipProracuna;

        /// <summary>
        /// Data holder for Ostali algorithm.
        /// </summary>
        DobitakMjesecniKoeficijentiCollection _mjeseci;

        /// <summary>
        /// Catalog entry chosen for the metabolic gain by building purpose. Annex G codes 6 and 9
        /// read its KoefM.
        /// </summary>
        UnutarnjiDobitakKategorija _unutarnjiDobiciKategorija_m;
        /// <summary>
        /// Catalog entry chosen for appliance gains. Annex G codes 7, 8 and 9 read its KoefU.
        /// </summary>
        UnutarnjiDobitakKategorija _unutarnjiDobiciKategorija_u;
        /// <summary>
        /// Catalog entry for useful area per user. Annex G codes 5 and 8 read its Koeficijent.
        /// </summary>
        UnutarnjiDobitakPovrsine _unutarnjiDobiciPovrsina;


        /// <summary>
        /// Share of living room and kitchen in percent. It is kept at 100 minus _ostaliProstori by
        /// the two setters.
        /// </summary>
        private float _interniKorisnost = 40;
        /// <summary>
        /// Share of the other rooms in percent. It is never stored on its own and always follows
        /// from the living share.
        /// </summary>
        private float _ostaliProstori = 60;


        /// <summary>
        /// 1 calculates metabolic gains by intensity of use and 2 by building purpose. It picks
        /// code 5 or 6, or 8 or 9, in OdrediTipProracuna.
        /// </summary>
        private int _tipMetabolicki;
        /// <summary>
        /// Stored as an int, where 0 means off. The Bool wrapper writes only 0 or 1.
        /// </summary>
        private int _chkProracunMetabolicki;
        /// <summary>
        /// Appliance gains check, with the same 0 or 1 convention as the metabolic check.
        /// </summary>
        private int _chkProracunUredjaji;
        /// <summary>
        /// 1 means combined Annex G gains and 2 means separate metabolic and appliance gains.
        /// </summary>
        private int _tipAnnex;
        /// <summary>
        /// 1 means residential and 2 means other buildings. It is used only with combined Annex G
        /// gains, to choose code 3 or 4.
        /// </summary>
        private int _tipObjekta;


        /// <summary>
        /// Greenhouse calculation log. The LogProracunStaklenici property creates it on first use,
        /// and the constructors reach it through DodajMjesece and SubscribeEvents.
        /// </summary>
        ProracunStaklenika.LogProracunStaklenici _logProracunStaklenici;
        /// <summary>
        /// Yearly total gain. Izracunaj_Q_H_gn_Godisnji fills it at the end of AzurirajProracun.
        /// </summary>
        double _godisnjiDobitak;
        /// <summary>
        /// Display wrapper for the totals, created on first read of UkupniDobici.
        /// </summary>
        UkupniDobici _ukupniDobici;

        /// <summary>
        /// Display wrapper for the other monthly gains. DobiciOstali parses its Ukupno text.
        /// </summary>
        OstaliMjesecniDobici _ostaliMjesecniDobici;
        /// <summary>
        /// The following three fields are lazily created wrappers that hand the zone's openings,
        /// building parts and greenhouse gains to the property grid.
        /// </summary>
        SolarniOtvori _solarniOtvori;
        SolarniGradjevniDijelovi _solarniGradjevniDijelovi;

        /// <summary>
        /// 1 means manual greenhouse gains and 2 means calculated gains. Only mode 2 lets
        /// greenhouse log changes trigger a recalculation.
        /// </summary>
        int _nacinIzracunaStaklenika;
        MjesecniDobiciStaklenika _mjesecniDobiciStaklenika;

        /// <summary>
        /// Heat flow entered by the user. Azuriraj_Fi_int copies it into Fi_int when the internal
        /// method is 2.
        /// </summary>
        float _korisnickaVrijednostQi = 0;

        /// <summary>
        /// Kolicina topline premostene u prostoriju (za satni proracun)
        /// </summary>
        double _fi_int;

        /// <summary>
        /// Display wrapper for the monthly internal gains, created on first read.
        /// </summary>
        UnutarnjiMjesecniDobici _unutarnjiMjesecniDobici;


        #region SatneVarijable
        /// <summary>
        /// The four single arrays hold one value per month, and the four jagged arrays hold 24
        /// hourly values for each month. The jagged rows stay null until InicijalizirajSatnePodatke
        /// allocates them, so SetupFields must run before any hourly calculation.
        /// </summary>
        double[] _q_sol_Satni_Mjesecni = new double[12];
        double[] _fi_sol_Satni_Mjesecni = new double[12];
        double[] _q_sol_k_Satni_Mjesecni = new double[12];
        double[] _q_sol_u_l_Satni_Mjesecni = new double[12];
        double[][] _q_sol_k_Satni = new double[12][];
        double[][] _q_sol_u_l_Satni = new double[12][];
        double[][] _q_sol_Satni = new double[12][];
        double[][] _fi_sol_Satni = new double[12][];

        /// <summary>
        /// Display wrappers around the monthly solar arrays. Each is created on first read from the
        /// array that exists at that moment.
        /// </summary>
        MjesecneVrijednostiGeneric<double> _mjesecni_Q_sol_Satni;
        MjesecneVrijednostiGeneric<double> _mjesecni_Q_sol_k_Satni;
        MjesecneVrijednostiGeneric<double> _mjesecni_Q_sol_u_l_Satni;
        MjesecneVrijednostiGeneric<double> _mjesecni_Fi_sol_Satni;

        /// <summary>
        /// Yearly solar total. Unlike the other yearly solar values, it is stored by
        /// AzurirajProracun rather than computed when it is displayed.
        /// </summary>
        private double _q_sol_Satni_Godisnji;
        #endregion



        #endregion



        #region Constructors


        /// <summary>
        /// Constructor used when parent Zona exists.
        /// </summary>
        public ToplinskiDobitak(Zona zona)
        {
            // SetupFields runs before the insert so that CreateSQLInsert writes the defaults. The
            // new id is read right after the insert. The zone is set before InitializeErrorList,
            // because the TD-01 message uses the zone name.
            SetupFields();

            // The field is set directly rather than through the Zona setter, so no shared event is
            // raised and no UPDATE is issued before the row has been inserted.
            _zona = zona;

            // The INSERT is built from this object's current values, which at this point are the
            // defaults from SetupFields.
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            // The id must be read immediately after the insert, before any other statement runs,
            // so that it belongs to this row.
            _id = ManageDB.GetLastInsertedId();

            // DodajMjesece reads LogProracunStaklenici, which creates the greenhouse log for this
            // object if it does not exist yet.
            DodajMjesece();

            // Subscribing comes after the insert, so any recalculation caused by these events
            // already has an id and a zone.
            SubscribeEvents();

            InitializeErrorList();
            // Sets the TD-01 state from the greenhouse log right away, so a new object does not
            // wait for the first error change.
            CheckObjectValidity();
        }

        /// <summary>
        /// Usually used on a project load method with new project, creates new object.
        /// </summary>
        public ToplinskiDobitak()
        {
            // Same insert sequence as the zone constructor, but the zone stays null, so the row is
            // inserted with IdZone 0 and the TD-01 message carries an empty zone name.
            SetupFields();
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            _id = ManageDB.GetLastInsertedId();

            // This constructor alone adds the new object to the shared collection; the others
            // leave that to the caller.
            ToplinskiDobitakCollection.Instance.Add(this);


            // The month coefficients are not built here. The Mjeseci property builds them on first
            // access because the collection is still null.
            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads data from DB by given id.
        /// </summary>
        public ToplinskiDobitak(int Id)
        {
            // Defaults first, so a missing row still leaves a usable object.
            SetupFields();
            // When no row is found, the object keeps the defaults set by SetupFields.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ToplinskiDobici WHERE Id = '" + Id + "'");
            // Only the first row is read. Id is the primary key, so at most one row is expected.
            if (dr.Read())
                FillObject(dr);
            dr.Close();


            // The error list is initialised, but CheckObjectValidity is not called here, so TD-01
            // stays in its initial state until the next error change.
            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Constructor as a result of LINQ query
        /// </summary>
        public ToplinskiDobitak(System.Data.Common.DbDataReader dr)
        {
            // Subscribes without initialising the error list. CheckObjectValidity, when later
            // triggered by ErrorsListChange, looks up TD-01 in that list.
            FillObject(dr);


            SubscribeEvents();
        }

        /// <summary>
        /// Initializes global object fields from DB.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
        {
            // Every field gets its default before the reader's values are applied.
            SetupFields();
            try
            {
                // InitializeObject is the base helper that copies the reader's columns onto this
                // object.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unsubscribes first, then deletes the dependent month coefficient rows, and only then
        /// deletes this object's own row.
        /// </summary>
        public void Dispose(System.Object objectToDispose)
        {

            // Detaching first means events raised while the rows are deleted no longer reach this
            // object. Reading LogProracunStaklenici here creates a log if none exists yet.
            this.UnsubscribeEvents();
            this.LogProracunStaklenici.UnSubscribeEvents();

            // clear collections
            this.Mjeseci.Clear();

            // clear DB data
            ManageDB.ExecuteNonQuery("DELETE FROM DobiciMjesecniKoeficijenti WHERE IdToplinskiDobici = '" + Id + "'");

            // create DB delete query
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

            // clear custom object in the end
            objectToDispose = null;

            // force collector
            System.GC.Collect();

        }

        #endregion



        #region Events

        /// <summary>
        /// Most handlers request a recalculation only for the active zone. The static events, such
        /// as PlostinaKorisnePovrsinaChanged, VrstaZoneChanged and SolarniDobiciChanged, keep a
        /// reference to this object until UnsubscribeEvents removes it.
        /// </summary>
        private void SubscribeEvents()
        {
            // The object's own private recalculation request is routed to
            // DobitakSveOstalo_ProracunChange, which recalculates the active zone and then raises
            // ProracunChanged.
            ProracunChange += new EventHandler(DobitakSveOstalo_ProracunChange);
            Proracuni.Zone.ZonaCollection.Instance.ToplinskiDobitakChanged += new EventHandler(ZonaCollection_ToplinskiDobitakChanged);
            Proracuni.Zone.ZonaCollection.PlostinaKorisnePovrsinaChanged += new EventHandler(ZonaCollection_PlostinaKorisnePovrsinaChanged);
            Proracuni.Zone.ZonaCollection.VrstaZoneChanged += new EventHandler(ZonaCollection_VrstaZoneChanged);
            Proracuni.Otvori.OtvorCollection.Instance.ToplinskiDobitakChange += new EventHandler(OtvorCollection_ToplinskiDobitakChanged);
            // Boundary and opening collection changes go straight to the recalculation handler.
            // They bypass OnProracunChange and its project-loading check, and only the active-zone
            // test applies.
            Proracuni.GraniceIzmedjuZona.GranicaIzmedjuZonaCollection.Instance.ToplinskiDobitakChanged += new EventHandler(DobitakSveOstalo_ProracunChange);
            Proracuni.Otvori.OtvorCollection.Instance.CollectionChanged += new EventHandler(DobitakSveOstalo_ProracunChange);
            // Reading LogProracunStaklenici here creates the log if needed. Its ProracunChanged
            // event has an effect only in calculated greenhouse mode.
            LogProracunStaklenici.ProracunChanged += new EventHandler(LogProracunStaklenici_ProracunChanged);
            // The object listens to its own error event, so every error list change re-evaluates
            // TD-01.
            this.ErrorsListChange += new EventHandler(ToplinskiDobitak_ErrorsListChange);
            // A change of building type recalculates without the active-zone test.
            // AzurirajProracun still checks the manager flag.
            Proracuni.ProjectNew.logNewProject.VrstaObjektaChanged += logNewProject_VrstaObjektaChanged;
            // Changes to building parts and to unheated-space losses all go to one handler that
            // requests a recalculation for the active zone.
            Proracuni.GradjevniDijelovi.GradjevniDio.SolarniDobiciChanged += GradjevniDio_SolarniDobiciChanged;
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.VrstaGradjevnogDijelaChanged += GradjevniDio_SolarniDobiciChanged;
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.PovrsinaChanged += GradjevniDio_SolarniDobiciChanged;
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.ProracunUChanged += GradjevniDio_SolarniDobiciChanged;
            Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection.ProracunChanged += GradjevniDio_SolarniDobiciChanged;
        }



        /// <summary>
        /// Must mirror SubscribeEvents one to one. A new delegate to the same method and target
        /// removes the earlier one.
        /// </summary>
        public void UnsubscribeEvents()
        {
            ProracunChange -= new EventHandler(DobitakSveOstalo_ProracunChange);
            Proracuni.Zone.ZonaCollection.Instance.ToplinskiDobitakChanged -= new EventHandler(ZonaCollection_ToplinskiDobitakChanged);
            Proracuni.Zone.ZonaCollection.PlostinaKorisnePovrsinaChanged -= new EventHandler(ZonaCollection_PlostinaKorisnePovrsinaChanged);
            Proracuni.Zone.ZonaCollection.VrstaZoneChanged -= new EventHandler(ZonaCollection_VrstaZoneChanged);
            Proracuni.Otvori.OtvorCollection.Instance.ToplinskiDobitakChange -= new EventHandler(OtvorCollection_ToplinskiDobitakChanged);
            Proracuni.GraniceIzmedjuZona.GranicaIzmedjuZonaCollection.Instance.ToplinskiDobitakChanged -= new EventHandler(DobitakSveOstalo_ProracunChange);
            Proracuni.Otvori.OtvorCollection.Instance.CollectionChanged -= new EventHandler(DobitakSveOstalo_ProracunChange);
            // Reading LogProracunStaklenici here can create a fresh log if the field is empty, and
            // removing from that new log has no effect.
            LogProracunStaklenici.ProracunChanged -= new EventHandler(LogProracunStaklenici_ProracunChanged);
            this.ErrorsListChange -= new EventHandler(ToplinskiDobitak_ErrorsListChange);
            Proracuni.ProjectNew.logNewProject.VrstaObjektaChanged -= logNewProject_VrstaObjektaChanged;
            Proracuni.GradjevniDijelovi.GradjevniDio.SolarniDobiciChanged -= GradjevniDio_SolarniDobiciChanged;
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.VrstaGradjevnogDijelaChanged -= GradjevniDio_SolarniDobiciChanged;
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.PovrsinaChanged -= GradjevniDio_SolarniDobiciChanged;
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.ProracunUChanged -= GradjevniDio_SolarniDobiciChanged;
            Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection.ProracunChanged -= GradjevniDio_SolarniDobiciChanged;
        }
        #endregion



        #region Tip naziva

        /// <summary>
        /// Hidden from the grid and from every project-type view. It is only a display name for the
        /// object.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Toplinski dobici";
            }
        }

        #endregion



        #region Properties

        /// <summary>
        /// The numeric prefixes make the grid show the categories in the order 01 to 07.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catUnutarnjiDobici = "02. Unutarnji dobici";
        public const string catSolarniDobici = "03. Solarni dobici";
        public const string catStakleniciDobici = "04. Dobici preko staklenika";
        public const string catOstaliDobici = "05. Ostali dobici";
        public const string catUkupniDobici = "06. Ukupni toplinski dobici";
        public const string catKoef = "07. Koeficijenti ostalih dobitaka po mjesecima";



        #region Osnovni podaci

        /// <summary>
        /// Gets ID
        /// </summary>
        [Category(catOsnovniPodaci)]
        [PropertyOrder(100)]
        [Description("Identifikacijski broj dobitka")]
        [DisplayName("Id")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true, "ToplinskiDobici")]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            protected set
            {
                // Writing the same id again raises no change notification.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Zona objekta kojoj objekt pripada.
        /// </summary>
        [Browsable(false)]
        public Zona Zona
        {
            get
            {
                return _zona;
            }
            set
            {
                // Reference comparison, so assigning the same zone object again does nothing.
                if (_zona != value)
                {
                    _zona = value;
                    // The shared openings event is raised before the zone id is written to the
                    // database.
                    SharedEvents.OnOtvorCollectionChanged(true);
                    // The shared openings event fires first, then the property change
                    // notification, and only then the UPDATE of IdZone.
                    OnPropertyValueChanged();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        /// <summary>
        /// ID Zone
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [ForeignKey("Zone",typeof(Zona))]
        public int IdZone
        {
            get
            {
                // Zero stands for no zone. It is the value written by the parameterless
                // constructor's insert.
                if (Zona != null)
                    return Zona.Id;
                else
                    return 0;
            }

            // Goes through the Zona setter, so loading an id also raises the shared openings event
            // and writes IdZone back.
            set
            {                
                // Looks the zone up by id in the loaded zone collection, as done when a project
                // loads.
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Zona kojoj pripada.
        /// </summary>
        [PropertyOrder(102)]
        [DisplayName("Zona")]
        [Description("Zona kojoj pripada otvor.")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("")]
        [ReadOnly(true)]
        public string strZona
        {
            get
            {
                // An empty name rather than null, so the error message and the grid can use it
                // without a check.
                if (Zona != null)
                    return Zona.NazivZone;
                else
                    return "";
            }
        }

        /// <summary>
        /// Parametri potrebni za energetsku certifikaciju zone.
        /// </summary>
        [PropertyOrder(105)]
        [DisplayName("Postavke zone")]
        [Browsable(true)]
        [TypeConverter(typeof(inMjeseci))]
        [Description("Vrijednosti potrebne za proračun toplinskih dobitaka.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        public PostavkeZone PostavkeZone
        {
            get
            {
                // Null when there is no zone. The inMjeseci converter then still shows an empty
                // summary.
                if (Zona != null)
                    return Zona.PostavkeZone;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gives the expandable row an empty summary text, so only the nested zone settings are
        /// shown.
        /// </summary>
        class inMjeseci : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                return "";
            }
        }


        #endregion



        #region Unutarnji dobici

        /// <summary>
        /// Internal calculation method type.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int InterniTipProracuna
        {
            get
            {
                return this._interniTipProracuna;
            }
            set
            {
                // From here the order is: notify, refresh the editable flags, request
                // recalculation, raise the method-changed event, and persist the new value last.
                if (this._interniTipProracuna != value)
                {
                    this._interniTipProracuna = value;
                    OnPropertyValueChanged();
                    this.RefreshPropertiesReadOnlyAttribute();
                    this.OnProracunChange();
                    this.OnInterniTipProracunaChanged();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "InterniTipProracuna"));
                }
            }
        }

        /// <summary>
        /// Internal calculation method type.
        /// </summary>
        [ReadOnly(false)]
        [PropertyOrder(201)]
        [Description("Vrsta proračuna unutarnjih toplinskih dobitaka.")]
        [Category(catUnutarnjiDobici)]
        [DisplayName("Vrsta proračuna")]
        [TypeConverter(typeof(cmbVrstaProracuna))]
        [DefaultValue("Proračun unutarnjih dobitaka prema tehničkom propisu")]
        [Browsable(true)]
        [Hidable(true)]
        public string StrInterniTipProracuna
        {
            get
            {
                // Codes 1 to 3 map to the three cmbVrstaProracuna texts. Any other stored value
                // shows an empty string.
                if (InterniTipProracuna == 1)
                    return ("Proračun unutarnjih dobitaka prema tehničkom propisu");
                else if (InterniTipProracuna == 2)
                    return ("Unos vrijednosti unutarnjih dobitaka");
                else if (InterniTipProracuna == 3)
                    return ("Proračun unutarnjih dobitaka prema Annexu G norme 13790");
                else
                    return "";
            }

            set
            {
                // Matching is done by prefix or substring of the combo texts. Text that matches
                // none of them leaves the method unchanged.
                if(value.StartsWith("Proračun unutarnjih dobitaka prema tehničkom"))
                {
                    InterniTipProracuna = 1;
                }
                else if(value.StartsWith("Unos"))
                {
                    InterniTipProracuna = 2;
                }
                else if(value.Contains("Annexu"))
                {
                    InterniTipProracuna = 3;
                }
            }
        }

        /// <summary>
        /// User input value for Ostali unutarnji dobici.
        /// </summary>
        [DisplayName("φ int (korisnički unos)")]
        [PropertyOrder(202)]
        [Description("Korisnički unesena vrijednost toplinskog toka iz unutarnjeg izvora topline, φ<sub>int</sub> [W].")]
        [Category(catUnutarnjiDobici)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [Hidable(true)]
        public string StrKorisnickaVrijednostQi
        {
            get
            {
                // N2 formats with two decimals in the current culture. For example, 1234.5 becomes
                // 1,234.50 or 1.234,50 depending on the culture.
                return KorisnickaVrijednostQi.ToString("N2");
            }

            set
            {
                // TryParse leaves 0 in val when the text is not a number. For example, typing
                // "abc" sets the user value to 0 and persists it.
                float val = 0;
                float.TryParse(value, out val);
                KorisnickaVrijednostQi = val;
            }
        }


        [DisplayName("Podvrsta proračuna")]
        [PropertyOrder(203)]
        [Description("Definira metaboličke dobitke i dobitke od uređaja.")]
        [Category(catUnutarnjiDobici)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbTipAnnex))]
        [DefaultValue("Metabolički dobici i dobici od uređaja")]
        [Browsable(true)]
        [Hidable(true)]
        public string strTipAnnex
        {
            get
            {
                // The stored code 1 or 2 is mapped to one of the two cmbTipAnnex texts.
                if (this.TipAnnex == 1)
                    return ("Metabolički dobici i dobici od uređaja");
                else if (this.TipAnnex == 2)
                    return ("Odvojeni proračun metaboličkih dobitaka i dobitaka od uređaja");
                else
                    return "";
            }

            set
            {
                // Any text other than the exact first option selects 2, the separate calculation.
                if (value.Equals("Metabolički dobici i dobici od uređaja"))
                    this.TipAnnex = 1;
                else
                    this.TipAnnex = 2;
            }
        }

        [ReadOnly(false)]
        [PropertyOrder(204)]
        [Description("Definira vrstu objekta u proračunu metaboličkih dobitaka i dobitaka od uređaja.")]
        [Category(catUnutarnjiDobici)]
        [DisplayName("Objekt")]
        [TypeConverter(typeof(cmbTipObjekti))]
        [DefaultValue("Stambene zgrade")]
        [Browsable(true)]
        [Hidable(true)]
        public string strTipObjekta
        {
            get
            {
                // The codes map to the two cmbTipObjekti texts, and any other value gives an empty
                // string.
                if (this.TipObjekta == 1)
                    return ("Stambene zgrade");
                else if (this.TipObjekta == 2)
                    return ("Ostali objekti");
                else
                    return "";
            }

            set
            {
                // Any text other than "Stambene zgrade" selects 2, other buildings.
                if (value.Equals("Stambene zgrade"))
                    this.TipObjekta = 1;
                else
                    this.TipObjekta = 2;
            }
        }

        [DisplayName("Dnevna soba i kuhinja")]
        [PropertyOrder(205)]
        [Description("Udio dnevne sobi i kuhinje ukupne korisne površine zone [%]")]
        [Category(catUnutarnjiDobici)]
        [ReadOnly(false)]
        [DefaultValue("40,00")]
        [Browsable(true)]
        [Hidable(true)]
        public string strInterniKoristnost
        {
            get
            {
                // Two decimals without grouping. For example, 40 is shown as 40.00 with the
                // current decimal separator.
                return string.Format("{0:0.00}", this.InterniKorisnost);
            }

            set
            {

                // An unparsable text sets the living share to 0, which in turn sets the other
                // rooms to 100.
                float result = 0;
                float.TryParse(value, out result);
                this.InterniKorisnost = result;
            }
        }

        [ReadOnly(false)]
        [DisplayName("Ostale prostorije")]
        [PropertyOrder(206)]
        [Description("Udio ostalih prostrija u ukupnoj korisnoj površini zone [%]")]
        [Category(catUnutarnjiDobici)]
        [DefaultValue("60,00")]
        [Browsable(true)]
        [Hidable(true)]
        public string strOstaleProstorije
        {
            get
            {
                return string.Format("{0:0.00}", this.OstaleProstorije);
            }

            set
            {

                // The parse result goes through OstaleProstorije, whose setter updates and
                // persists the living share. The extra notification below is needed because
                // OstaleProstorije raises none of its own.
                float result = 0;
                float.TryParse(value, out result);
                this.OstaleProstorije = result;
                OnPropertyValueChanged();

            }
        }

        [TypeConverter(typeof(cmbBool))]
        [PropertyOrder(207)]
        [Description("Definira da li se koristi proračun metaboličkih dobitaka.")]
        [DefaultValue("Ne")]
        [Category(catUnutarnjiDobici)]
        [DisplayName("Proračun metaboličkih dobitaka")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string strChkProracunMetabolicki
        {
            get
            {
                // The 0 or 1 check is shown as one of the cmbBool texts.
                if (this.ChkProracunMetabolickiBool)
                    return ("Da");
                else
                    return ("Ne");
            }

            set
            {
                bool val;
                // Only the exact text "Da" turns the option on; everything else turns it off.
                if (value == "Da")
                    val = true;
                else
                    val = false;
                this.ChkProracunMetabolickiBool = val;
            }
        }

        [DisplayName("Vrsta metaboličkog proračuna")]
        [PropertyOrder(208)]
        [Description("Definira da li se proračun računa prema intenzitetu korištenja ili prema namjeni objekta.")]
        [Category(catUnutarnjiDobici)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbTipMetabolicki))]
        [DefaultValue("Proračun prema intenzitetu korištenja")]
        [Browsable(true)]
        [Hidable(true)]
        public string strTipMetabolicki
        {
            get
            {
                // Codes 1 and 2 map to the two cmbTipMetabolicki texts.
                if (this.TipMetabolicki == 1)
                    return ("Proračun prema intenzitetu korištenja");
                else if (this.TipMetabolicki == 2)
                    return ("Proračun ovisno o namjeni objekta");
                else
                    return "";
            }

            set
            {
                // Any text that does not start with the intensity-of-use prefix selects 2, by
                // purpose of the building.
                if (value.StartsWith("Proračun prema intenzitetu"))
                    this.TipMetabolicki = 1;
                else
                    this.TipMetabolicki = 2;
            }
        }

        [DisplayName("Ploština po korisniku")]
        [PropertyOrder(209)]
        [Description("Ploština korisne površine po korisniku [m<sup>2</sup>/kor].")]
        [Category(catUnutarnjiDobici)]
        [DefaultValue("0,00")]
        [TypeConverter(typeof(cmbPovrsine))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrAk
        {
            get
            {
                // Shows the area value of the chosen catalog entry, not its id. An empty text
                // means no entry is chosen.
                if (this.UnutarnjiDobitakPovrsina != null)
                    return UnutarnjiDobitakPovrsina.PlostinaKorisnePovrsine.ToString();
                else return "";
            }

            // Accepts either a plain id or a combo entry "n : text", where n is the 1-based
            // position in the catalog. Position n is read as row n-1, and that row's Id is then
            // looked up in the collection.
            set
            {
                int id;
                // Without a colon, the whole text must be an integer id, because int.Parse throws
                // otherwise.
                if (value.IndexOf(":") == -1)
                    id = int.Parse(value);
                else
                    id = Convert.ToInt32(UnutarnjiDobiciPovrsine.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                // Goes through UnutarnjiDobitakPovrsina, which persists the id and requests a
                // recalculation.
                UnutarnjiDobitakPovrsina = UnutarnjiDobitakPovrsineCollection.Instance.Find(id);
            }
        }


        [DefaultValue("Samostojeći objekti")]
        [PropertyOrder(210)]
        [Description("Vrsta objekta prema namjeni za metabolički dobitak.")]
        [Category(catUnutarnjiDobici)]
        [DisplayName("Vrsta objekta (metabolički)")]
        [TypeConverter(typeof(cmbMetabolicki))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string strUnutarnjiDobitakKategorija_m
        {
            get
            {
                // Shows the category name, while the setter accepts an id or the indexed combo
                // text.
                if (this.UnutarnjiDobitakKategorija_m != null)
                    return UnutarnjiDobitakKategorija_m.Naziv;
                else return "";
            }

            // Same "n : text" convention as StrAk. cmbMetabolicki writes i+1 before the colon so
            // this setter can map the entry back.
            set
            {
                int id;
                if (value.IndexOf(":") == -1)
                    id = int.Parse(value);
                else
                    id = Convert.ToInt32(UnutarnjiDobiciKategorija.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                // The metabolic category setter persists the id, requests a recalculation and
                // refreshes visibility.
                UnutarnjiDobitakKategorija_m = UnutarnjiDobitakKategorijaCollection.Instance.Find(id);
            }
        }

        [DisplayName("Proračun dobitaka od uređaja")]
        [PropertyOrder(211)]
        [Description("Definira da li se koristi proračun dobitaka od uređaja.")]
        [DefaultValue("Ne")]
        [Category(catUnutarnjiDobici)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string strChkProracunUredjaji
        {
            get
            {
                // Same Da/Ne mapping as the metabolic check.
                if (this.ChkProracunUredjajiBool)
                    return ("Da");
                else
                    return ("Ne");
            }

            set
            {
                bool val;
                // Only the exact text "Da" turns the appliance calculation on.
                if (value == "Da")
                    val = true;
                else
                    val = false;
                this.ChkProracunUredjajiBool = val;
            }
        }

        [Description("Vrsta objekta prema namjeni za dobitak od uređaja.")]
        [DisplayName("Vrsta objekta (uređaji)")]
        [PropertyOrder(212)]
        [Category(catUnutarnjiDobici)]
        [DefaultValue("Objekti za smještaj")]
        [TypeConverter(typeof(cmbUredjaji))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string strUnutarnjiDobitakKategorija_u
        {
            get
            {
                if (this.UnutarnjiDobitakKategorija_u != null)
                    return UnutarnjiDobitakKategorija_u.Naziv;
                else return "";
            }

            // Same "n : text" convention. The position counts all catalog rows, not only those
            // listed as appliance categories.
            set
            {
                int id;
                if (value.IndexOf(":") == -1)
                    id = int.Parse(value);
                else
                    id = Convert.ToInt32(UnutarnjiDobiciKategorija.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                // The appliance category setter persists the id, requests a recalculation and
                // refreshes visibility.
                UnutarnjiDobitakKategorija_u = UnutarnjiDobitakKategorijaCollection.Instance.Find(id);
            }
        }

        [Description("Ploština korisne površine zone [m<sup>2</sup>].")]
        [PropertyOrder(213)]
        [Category(catUnutarnjiDobici)]
        [DefaultValue("0,00")]
        [DisplayName("Ak")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string strPlostinaKorisnePovrsine
        {
            get
            {
                // There is no null check, so this getter requires a zone, unlike strZona and
                // PostavkeZone.
                return Zona.strPlostinaKorisnePovrsine;
            }
        }

        /// <summary>
        /// Specific internal heat gain (depends on type of building stambena/nestambena)
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public float QSpec
        {
            // Gives 5 W/m² for residential zones and 6 W/m² for every other zone type. It gives 0
            // while the zone or its type is not set, so Fi_int is then 0.
            get
            {
                float result = 0;
                if (Zona!=null && Zona.VrstaZone != null)
                {
                    if (Zona.VrstaZone.ChkStambena)
                    {
                        result = 5;
                    }
                    else if (Zona.VrstaZone.ChkNestambena)
                    {
                        result = 6;
                    }
                    else
                    {
                        result = 6;
                    }
                }
                return result;
            }
        }

        [Category(catUnutarnjiDobici)]
        [PropertyOrder(214)]
        [Description("Specifični unutarnji dobitak [W] po [m<sup>2</sup>] korisne površine (ovisno o vrsti zone 5 ili 6 [W/m<sup>2</sup>]).")]
        [DisplayName("q spec")]
        [DefaultValue("5,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrQSpec
        {
            get
            {
                // For a residential zone this shows 5.00, and for other zones 6.00.
                return string.Format("{0:0.00}", QSpec);
            }
        }

        /// <summary>
        /// Toplinski tok iz unutarnjih izvora topline, φ<sub>int</sub> [W].  
        /// </summary>
        [PropertyOrder(214)]
        [DisplayName("φ int")]
        [Description("Toplinski tok iz unutarnjih izvora topline, φ <sub>int</sub> [W].")]
        [Category(catUnutarnjiDobici)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrFi_int
        {
            get
            {
                // Shows the flow in W as last computed by Azuriraj_Fi_int, not a fresh
                // calculation.
                return string.Format("{0:0.00}", Fi_int);
            }
        }



        /// <summary>
        /// Toplinski dobitak od unutarnjih izvora topline, φ<sub>int</sub> [W].  
        /// </summary>
        [Browsable(false)]
        public float[] QIntMjesecni
        {
            get { return _qIntMjesecni; }
            set
            {
                // Reference comparison only. Assigning an array replaces it, while writing into
                // its slots raises no notification.
                if (_qIntMjesecni != value)
                {
                    _qIntMjesecni = value;
                }
            }

        }

        [Hidable(true)]
        [DisplayName("Unutarnji dobici")]
        [PropertyOrder(215)]
        [Description("Unutarnji toplinski dobici po mjesecima [kWh].")]
        [TypeConverter(typeof(UnutarnjiDobiciConverter))]
        [Category(catUnutarnjiDobici)]
        [Browsable(true)]
        public UnutarnjiMjesecniDobici UnutarnjiMjesecniDobici
        {
            get
            {
                // Created once and kept for the object's lifetime.
                if (_unutarnjiMjesecniDobici == null)
                    _unutarnjiMjesecniDobici = new UnutarnjiMjesecniDobici(this);
                return _unutarnjiMjesecniDobici;
            }
        }

        /// <summary>
        /// Toplinski dobitak od unutarnjih izvora topline, φ<sub>int</sub> [W].
        /// </summary>
        [Category(catUnutarnjiDobici)]
        [DisplayName("Unutarnji dobici")]
        [PropertyOrder(299)]
        [Description("Vrijednost unutarnjih toplinskih dobitaka [kWh].")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Browsable(false)]
        public string StrUnutarnjiDobici
        {
            get
            {
                // Shows the Q_int held after the last Azuriraj_Q_int run.
                return Q_int.ToString("N2");
            }

            set
            {
                // The parsed float is widened to double. An unparsable text sets Q_int to 0 until
                // the next recalculation overwrites it.
                float val = 0;
                float.TryParse(value, out val);
                Q_int = val;
            }
        }


        #endregion



        #region Global properties

        [Browsable(false)]
        public UnutarnjiDobitakKategorija UnutarnjiDobitakKategorija_m
        {
            get
            {
                return _unutarnjiDobiciKategorija_m;
            }
            set
            {
                // Reference comparison against the catalog object, so choosing the same entry
                // again writes nothing.
                if (this._unutarnjiDobiciKategorija_m != value)
                {
                    this._unutarnjiDobiciKategorija_m = value;
                    OnPropertyValueChanged();
                    
                    // Recalculation is requested before visibility is refreshed, and the database
                    // write comes last.
                    this.OnProracunChange();
                    this.RefreshPropertiesVisibility();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdUnutarnjiDobiciKategorija_m"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdUnutarnjiDobiciKategorija_m
        {
            get
            {
                // An unset category is stored as 0.
                if (UnutarnjiDobitakKategorija_m != null)
                    return UnutarnjiDobitakKategorija_m.Id;
                else
                    return 0;
            }

            set
            {
                // Used when loading. It goes through the object setter, so it also persists the
                // value and requests a recalculation.
                UnutarnjiDobitakKategorija_m = UnutarnjiDobitakKategorijaCollection.Instance.Find(value);
            }
        }


        [Browsable(false)]
        public UnutarnjiDobitakKategorija UnutarnjiDobitakKategorija_u
        {
            get
            {
                return _unutarnjiDobiciKategorija_u;
            }
            set
            {
                // Same order as the metabolic category: notify, recalculate, refresh visibility,
                // persist.
                if (this._unutarnjiDobiciKategorija_u != value)
                {
                    this._unutarnjiDobiciKategorija_u = value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();
                    this.RefreshPropertiesVisibility();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdUnutarnjiDobiciKategorija_u"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdUnutarnjiDobiciKategorija_u
        {
            get
            {
                if (UnutarnjiDobitakKategorija_u != null)
                    return UnutarnjiDobitakKategorija_u.Id;
                else
                    return 0;
            }

            set
            {
                // Resolves the id through the shared category collection, which must already be
                // loaded.
                UnutarnjiDobitakKategorija_u = UnutarnjiDobitakKategorijaCollection.Instance.Find(value);
            }
        }


        [Browsable(false)]
        public UnutarnjiDobitakPovrsine UnutarnjiDobitakPovrsina
        {
            get
            {
                return _unutarnjiDobiciPovrsina;
            }
            set
            {
                // Changing the area entry persists its id and requests a recalculation, but does
                // not refresh visibility.
                if (this._unutarnjiDobiciPovrsina != value)
                {
                    this._unutarnjiDobiciPovrsina = value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdUnutarnjiDobiciPovrsina"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdUnutarnjiDobiciPovrsina
        {
            get
            {
                if (UnutarnjiDobitakPovrsina != null)
                    return UnutarnjiDobitakPovrsina.Id;
                else
                    return 0;
            }

            set
            {
                // Resolves the stored id through the area collection when a row is loaded.
                UnutarnjiDobitakPovrsina = UnutarnjiDobitakPovrsineCollection.Instance.Find(value);
            }
        }


        [Browsable(false)]
        [DataBase(true)]
        public int ChkProracunMetabolicki
        {
            get
            {
                return this._chkProracunMetabolicki;
            }
            set
            {
                if (this._chkProracunMetabolicki != value)
                {
                    // Flags are refreshed before the recalculation request, so the grid is updated
                    // before results change.
                    this._chkProracunMetabolicki = value;
                    OnPropertyValueChanged();
                    this.RefreshPropertiesReadOnlyAttribute();
                    this.OnProracunChange();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ChkProracunMetabolicki"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkProracunMetabolickiBool
        {
            // Any nonzero stored value counts as on.
            get
            {
                // For example, a stored value of 2 also reads as on.
                if (ChkProracunMetabolicki == 0)
                    return false;
                return true;
            }
            // Writes only 0 or 1, and only when the value differs, so no redundant DB update or
            // recalculation is triggered.
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (ChkProracunMetabolicki != val)
                    ChkProracunMetabolicki = val;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ChkProracunUredjaji
        {
            get
            {
                return this._chkProracunUredjaji;
            }
            set
            {
                // Here the recalculation request comes before the read-only refresh, the reverse
                // of the metabolic check.
                if (this._chkProracunUredjaji != value)
                {
                    this._chkProracunUredjaji = value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();
                    this.RefreshPropertiesReadOnlyAttribute();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ChkProracunUredjaji"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkProracunUredjajiBool
        {
            get
            {
                // Any nonzero stored value counts as on.
                if (ChkProracunUredjaji == 0)
                    return false;
                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                // Writes 0 or 1, and only when the value differs.
                if (ChkProracunUredjaji != val)
                    ChkProracunUredjaji = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float InterniKorisnost
        {
            get
            {
                return this._interniKorisnost;
            }
            // Keeps the two shares summing to 100. For example, setting 30 here makes the other
            // rooms 70. Only this share is persisted.
            set
            {
                if (this._interniKorisnost != value)
                {
                    this._interniKorisnost = value;
                    // The other share is written to its field directly, so the OstaleProstorije
                    // setter is not re-entered.
                    this._ostaliProstori = 100 - value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "InterniKorisnost"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(false)]
        public float OstaleProstorije
        {
            get
            {
                return this._ostaliProstori;
            }
            // Mirror of InterniKorisnost. This share is DataBase(false): it is stored, and after a
            // reload rebuilt, through the living-room share, whose setter also recalculates.
            set
            {
                if (this._ostaliProstori != value)
                {
                    // Setting 70 stores 70 here and then sets InterniKorisnost to 30. That setter
                    // writes 100 - 30 = 70 back into this field, so both shares stay consistent.
                    this._ostaliProstori = value;
                    this.InterniKorisnost = 100 - value;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int TipMetabolicki
        {
            get
            {
                return this._tipMetabolicki;
            }
            set
            {
                if (this._tipMetabolicki != value)
                {
                    // The area-per-user and category flags are refreshed directly, without the
                    // RefreshSeekable state check that RefreshPropertiesReadOnlyAttribute applies.
                    this._tipMetabolicki = value;
                    OnPropertyValueChanged();
                    this.PovrsinaUredjajiReadOnlyAttributeChanges();
                    this.RefreshPropertiesVisibility();
                    this.OnProracunChange();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TipMetabolicki"));
                }
            }
        }


        /// <summary>
        /// Toplinski tok iz unutarnjih izvora topline u prostor φ<sub>int</sub>.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public double Fi_int
        {
            get
            {
                return this._fi_int;
            }
            set
            {
                // Only AzurirajProracun's first step writes this value. It is never persisted.
                if (this._fi_int != value)
                {
                    this._fi_int = value;
                    OnPropertyValueChanged();
                }
            }
        }


        [Browsable(false)]
        [DataBase(true)]
        public float KorisnickaVrijednostQi
        {
            get
            {
                return this._korisnickaVrijednostQi;
            }
            set
            {
                if (this._korisnickaVrijednostQi != value)
                {
                    // Only a recalculation request is raised. Fi_int itself changes when
                    // Azuriraj_Fi_int copies this value for method 2.
                    this._korisnickaVrijednostQi = value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickaVrijednostQi"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int TipAnnex
        {
            get
            {
                return this._tipAnnex;
            }
            set
            {
                if (this._tipAnnex != value)
                {
                    // The variant code drives both the calculation code and the editable flags, so
                    // both are refreshed.
                    this._tipAnnex = value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();
                    this.RefreshPropertiesReadOnlyAttribute();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TipAnnex"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int TipObjekta
        {
            get
            {
                return this._tipObjekta;
            }
            set
            {
                if (this._tipObjekta != value)
                {
                    // The building type affects only codes 3 and 4, and no flags depend on it, so
                    // only a recalculation is requested.
                    this._tipObjekta = value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();

                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TipObjekta"));
                }
            }
        }


        /// <summary>
        /// Toplinski dobitak od unutarnjih izvora topline, φ<sub>int</sub> [W].
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]
        public double Q_int
        {
            get { return _q_int; }
            set
            {
                // Set by Azuriraj_Q_int, or directly by the two string setters.
                if (_q_int != value)
                {
                    _q_int = value;
                    OnPropertyValueChanged();
                }
            }
        }
        #endregion



        #region Solarni dobici

        /// <summary>
        /// Fixed external surface resistance used for openings. The table values in the solar
        /// section are constants, not user inputs.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        private float R_se
        {
            get
            {
                // 0.04 is used only for openings in Izracunaj_Fi_r_k. Building parts use the Rse
                // from their own U calculation.
                return 0.04f;
            }
        }


        /// <summary>
        /// Reduction factor applied to solar gains that reach an adjacent unheated space.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        private float B_tr_l
        {
            get
            {
                // 0.5 enters as the factor (1 - 0.5) for elements facing an unheated space.
                return 0.5f;
            }
        }


        [PropertyOrder(302)]
        [DisplayName("b tr,l")]
        [Description("Faktor smanjenja za susjedni negrijani prostor s unutarnjim toplinskim izvorom l, b <sub>tr,l</sub> [-].")]
        [Category(catSolarniDobici)]
        [ReadOnly(true)]
        [DefaultValue("10,00")]
        [Browsable(true)]
        public string StrB_tr_l
        {
            get
            {
                // Shows 0.50 in the current culture's format.
                return B_tr_l.ToString("N2");
            }
        }


        [DataBase(false)]
        [Browsable(false)]
        private float F_W
        {
            get
            {
                // 0.9 is the first factor of g_gl for every opening. For example, g perpendicular
                // 0.6 gives 0.54 before shading.
                return 0.9f;
            }
        }


        [Category(catSolarniDobici)]
        [PropertyOrder(303)]
        [Description("Faktor smanjenja zbog neokomitog upada sunčeva zračenja, F <sub>W</sub> [-].")]
        [DisplayName("F W")]
        [ReadOnly(true)]
        [DefaultValue("0,9")]
        [Browsable(true)]
        public string StrF_W
        {
            get
            {
                return F_W.ToString("N2");
            }
        }


        [DataBase(false)]
        [Browsable(false)]
        private float Delta_Theta_er
        {
            get
            {
                // 10 is the temperature difference used in every sky-radiation term.
                return 10;
            }
        }


        [Browsable(true)]
        [PropertyOrder(304)]
        [Description("Prosječna temperaturna razlika vanjske temperature zraka i temperature neba, Δϑ <sub>er</sub> [°C].")]
        [Category(catSolarniDobici)]
        [ReadOnly(true)]
        [DefaultValue("10,00")]
        [DisplayName("Δϑ er")]
        public string StrDelta_Theta_er
        {
            get
            {
                return Delta_Theta_er.ToString("N2");
            }
        }


        [Browsable(false)]
        [DataBase(false)]
        public double Q_sol_Satni_Godisnji
        {
            get
            {
                return _q_sol_Satni_Godisnji;
            }
            set
            {
                // Written once per AzurirajProracun run. The Q sol wrapper reads it as its total.
                if (this._q_sol_Satni_Godisnji != value)
                {
                    this._q_sol_Satni_Godisnji = value;
                    OnPropertyValueChanged();
                }
            }
        }


        [Browsable(false)]
        public double[][] Q_sol_k_Satni
        {
            // Indexed as [month][hour]. Rows are allocated by InicijalizirajSatnePodatke and
            // overwritten in place by Azuriraj_Q_sol_k_u_l_Satni.
            get
            {
                return _q_sol_k_Satni;
            }
            set
            {
                if (this._q_sol_k_Satni != value)
                {
                    this._q_sol_k_Satni = value;
                }
            }


        }

        [Browsable(false)]
        public double[][] Q_sol_u_l_Satni
        {
            // Same [month][hour] layout. It holds the part of the gains that passes into adjacent
            // unheated spaces.
            get
            {
                return _q_sol_u_l_Satni;
            }
            set
            {
                if (this._q_sol_u_l_Satni != value)
                {
                    this._q_sol_u_l_Satni = value;
                }
            }


        }

        [Browsable(false)]
        public double[][] Q_sol_Satni
        {
            // Sum of the two directional arrays for each month and hour, filled by
            // Azuriraj_Q_sol_Satni.
            get
            {
                return _q_sol_Satni;
            }
            set
            {
                if (this._q_sol_Satni != value)
                {
                    this._q_sol_Satni = value;
                }
            }


        }

        [Browsable(false)]
        public double[][] Fi_sol_Satni
        {
            // Read-only reference. Its rows are filled in place with the mean power of each hour.
            get
            {
                return _fi_sol_Satni;
            }
        }

        [Browsable(false)]
        public double[] Q_sol_Satni_Mjesecni
        {
            get
            {
                // One value per month, equal to the daily sum of the hours times the month's day
                // count.
                return _q_sol_Satni_Mjesecni;
            }
            set
            {
                if (this._q_sol_Satni_Mjesecni != value)
                {
                    this._q_sol_Satni_Mjesecni = value;
                }
            }


        }

        [Browsable(false)]
        public double[] Q_sol_u_l_Satni_Mjesecni
        {
            get
            {
                // Monthly unheated-direction values, with the same day scaling.
                return _q_sol_u_l_Satni_Mjesecni;
            }
            set
            {
                if (this._q_sol_u_l_Satni_Mjesecni != value)
                {
                    this._q_sol_u_l_Satni_Mjesecni = value;
                }
            }


        }

        [Browsable(false)]
        public double[] Q_sol_k_Satni_Mjesecni
        {
            get
            {
                // Monthly heated-direction values. StrUkupniSolarniDobici adds these 12 values.
                return _q_sol_k_Satni_Mjesecni;
            }
            set
            {
                if (this._q_sol_k_Satni_Mjesecni != value)
                {
                    this._q_sol_k_Satni_Mjesecni = value;
                }
            }


        }


        [Browsable(false)]
        public double[] Fi_sol_Satni_Mjesecni
        {
            get
            {
                // Monthly sums of the hourly power values, scaled by day count like the energy
                // arrays.
                return _fi_sol_Satni_Mjesecni;
            }
            set
            {
                if (this._fi_sol_Satni_Mjesecni != value)
                {
                    this._fi_sol_Satni_Mjesecni = value;
                }
            }


        }


        [DefaultValue("")]
        [PropertyOrder(305)]
        [Description("Solarni toplinski dobici po mjesecima - satna metoda, Q sol [kWh].")]
        [DisplayName("Q sol")]
        [Category(catSolarniDobici)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisibleAttribute(true)]
        [GlavniProjektVisibleAttribute(true)]
        public MjesecneVrijednostiGeneric<double> Mjesecni_Q_sol_Satni
        {
            get
            {
                // The yearly total is refreshed on every read, so the grid shows the latest sum.
                if (_mjesecni_Q_sol_Satni == null)
                    _mjesecni_Q_sol_Satni = new MjesecneVrijednostiGeneric<double>(Q_sol_Satni_Mjesecni, 2);
                // Unlike the other three wrappers, the total here is the stored yearly value and
                // is not summed on read.
                _mjesecni_Q_sol_Satni.Ukupno = Q_sol_Satni_Godisnji;
                return _mjesecni_Q_sol_Satni;
            }
        }

        [PropertyOrder(306)]
        [DisplayName("Q sol,k")]
        [Description("Mjesečne vrijednosti srednje dozračene energije sunčevog zračenja kroz građevne dijelove i otvore - satna metoda. Q sol,k [kWh].")]
        [DefaultValue("")]
        [Category(catSolarniDobici)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisibleAttribute(true)]
        [GlavniProjektVisibleAttribute(true)]
        public MjesecneVrijednostiGeneric<double> Mjesecni_Q_sol_k_Satni
        {
            get
            {
                // The wrapper is built from the array referenced at the first read. The monthly
                // values themselves are not recalculated on read.
                if (_mjesecni_Q_sol_k_Satni == null)
                    _mjesecni_Q_sol_k_Satni = new MjesecneVrijednostiGeneric<double>(Q_sol_k_Satni_Mjesecni, 2);

                // The yearly total is recomputed from the monthly array on every read.
                _mjesecni_Q_sol_k_Satni.Ukupno = this.Izracunaj_Q_sol_k_Satni_Godisnji();
                return _mjesecni_Q_sol_k_Satni;
            }
        }

        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [PropertyOrder(307)]
        [Description("Mjesečne vrijednosti srednje dozračene energije sunčevog zračenja kroz građevne dijelove i otvore u susjedni negrijani prostor - satna metoda. Q sol,u,l [kWh].")]
        [DefaultValue("")]
        [Category(catSolarniDobici)]
        [DisplayName("Q sol,u,l")]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisibleAttribute(true)]
        [GlavniProjektVisibleAttribute(true)]
        public MjesecneVrijednostiGeneric<double> Mjesecni_Q_sol_u_l_Satni
        {
            get
            {
                // Built lazily around the monthly unheated-direction array.
                if (_mjesecni_Q_sol_u_l_Satni == null)
                    _mjesecni_Q_sol_u_l_Satni = new MjesecneVrijednostiGeneric<double>(Q_sol_u_l_Satni_Mjesecni, 2);

                // The yearly unheated-direction total exists only as this on-read sum and is never
                // stored.
                _mjesecni_Q_sol_u_l_Satni.Ukupno = this.Izracunaj_Q_sol_u_l_Satni_Godisnji();
                return _mjesecni_Q_sol_u_l_Satni;
            }
        }

        [DisplayName("Φ sol")]
        [PropertyOrder(308)]
        [Description("Snaga mjesečnih solarnih toplinskih dobitaka - satna metoda, Φ sol [W].")]
        [DefaultValue("")]
        [Category(catSolarniDobici)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisibleAttribute(true)]
        [GlavniProjektVisibleAttribute(true)]
        public MjesecneVrijednostiGeneric<double> Mjesecni_Fi_sol_Satni
        {
            get
            {
                if (_mjesecni_Fi_sol_Satni == null)
                    _mjesecni_Fi_sol_Satni = new MjesecneVrijednostiGeneric<double>(Fi_sol_Satni_Mjesecni, 2);

                // The yearly power figure is the sum of the twelve monthly values, computed on
                // read.
                _mjesecni_Fi_sol_Satni.Ukupno = this.Izracunaj_Fi_sol_Satni_Godisnji();
                return _mjesecni_Fi_sol_Satni;
            }
        }

        #endregion



        #region Ostali dobici

        [DisplayName("Građevni dijelovi")]
        [PropertyOrder(302)]
        [Description("Definirajte građevne dijelove koji ulaze u solarne dobitke.")]
        [TypeConverter(typeof(SolarniOtvoriConverter))]
        [Category(catSolarniDobici)]
        [Browsable(true)]
        public SolarniGradjevniDijelovi SolarniGradjevniDijelovi
        {
            // The empty-summary converter hides any text on the collapsed row, and only the
            // expanded list of parts is shown.
            get
            {
                if (_solarniGradjevniDijelovi == null)
                    _solarniGradjevniDijelovi = new SolarniGradjevniDijelovi(this);

                return _solarniGradjevniDijelovi;
            }
        }

        [Browsable(true)]
        [PropertyOrder(303)]
        [Description("Definirajte otvore koji ulaze u solarne dobitke.")]
        [TypeConverter(typeof(SolarniOtvoriConverter))]
        [Category(catSolarniDobici)]
        [DisplayName("Otvori")]
        public SolarniOtvori SolarniOtvori
        {
            get
            {
                // Created once. The wrapper rereads the zone's openings on every access.
                if (_solarniOtvori == null)
                    _solarniOtvori = new SolarniOtvori(this);

                return _solarniOtvori;
            }
        }


        [Browsable(false)]
        [DataBase(true)]
        public int NacinIzracunaStaklenika
        {
            get
            {
                return this._nacinIzracunaStaklenika;
            }
            set
            {
                // Order: notify, raise the mode-changed event, request recalculation, persist.
                if (_nacinIzracunaStaklenika != value)
                {
                    this._nacinIzracunaStaklenika = value;
                    OnPropertyValueChanged();
                    this.OnNacinIzracunaStaklenikaChanged();
                    this.OnProracunChange();
                    // DB
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NacinIzracunaStaklenika"));
                }
            }
        }

        [DisplayName("Način izračuna")]
        [PropertyOrder(401)]
        [Description("Definira da li se dobici preko staklenika unose ručno ili se računaju proračunom.")]
        [DefaultValue("Ručni unos dobitaka preko staklenika")]
        [Category(catStakleniciDobici)]
        [TypeConverter(typeof(CmbNacinIzracunaStaklenika))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrNacinIzracunaStaklenika
        {
            get
            {
                // 1 and 2 match the prefixes offered by CmbNacinIzracunaStaklenika.
                if (NacinIzracunaStaklenika == 1)
                    return ("Ručni unos dobitaka preko staklenika");
                else if (NacinIzracunaStaklenika == 2)
                    return ("Računanje dobitaka preko staklenika");
                else
                    return "";
            }

            set
            {
                // Expects the "n : text" form produced by CmbNacinIzracunaStaklenika. Substring
                // with a length of -1 throws when there is no colon. 1 means manual entry and 2
                // means the gains are calculated.
                int result = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // For "2 : Računanje dobitaka preko staklenika", the prefix "2 " converts to 2 and
                // selects calculated gains.
                this.NacinIzracunaStaklenika = result;
            }
        }


        [DisplayName("Dobici preko staklenika")]
        [PropertyOrder(402)]
        [Description("Dobici preko staklenika po mjesecima. Izračunata vrijednost je uključena u ostale toplinske dobitke.")]
        [DefaultValue("")]
        [Category(catStakleniciDobici)]
        [TypeConverter(typeof(StakleniciMjesecniDobiciConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public MjesecniDobiciStaklenika MjesecniDobiciStaklenika
        {
            get
            {
                // Created once and kept for the object's lifetime.
                if (_mjesecniDobiciStaklenika == null)
                    _mjesecniDobiciStaklenika = new MjesecniDobiciStaklenika(this);

                return _mjesecniDobiciStaklenika;
            }
        }



        [Browsable(false)]
        [DataBase(false)]
        public float DobiciOstali
        {
            get
            {
                // The total arrives as text from the monthly gains object and is parsed with the
                // current culture.
                return float.Parse(OstaliMjesecniDobici.Ukupno);
            }
        }

        [PropertyOrder(501)]
        [DisplayName("Ostali dobici")]
        [Description("Vrijednost ostalih toplinskih dobitaka uključujući i izračunate dobitke kroz staklenike.")]
        [Category(catOstaliDobici)]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Browsable(false)]
        public string strDobiciOstali
        {
            get
            {
                // Formats the MJ value with two decimals. The kWh view is StrUkupniOstaliDobici.
                return DobiciOstali.ToString("N2");
            }
        }

        [DisplayName("Ostali dobici")]
        [PropertyOrder(502)]
        [Description("Ostali toplinski dobici po mjesecima. Vrijednost uključuje izračunate dobitke kroz staklenike.")]
        [TypeConverter(typeof(OstaliMjesecniDobiciConverter))]
        [Category(catOstaliDobici)]
        [Browsable(true)]
        public OstaliMjesecniDobici OstaliMjesecniDobici
        {
            get
            {
                // Created on first read. DobiciOstali and the totals read its Ukupno text.
                if (_ostaliMjesecniDobici == null)
                    _ostaliMjesecniDobici = new OstaliMjesecniDobici(this);
                return _ostaliMjesecniDobici;
            }
        }

        #endregion



        #region Ukupni dobici

        [DefaultValue("0,00")]
        [PropertyOrder(601)]
        [Description("Ukupna vrijednost unutarnjih toplinskih dobitaka u [kWh].")]
        [Category(catUkupniDobici)]
        [ReadOnly(true)]
        [DisplayName("Ukupni unutarnji dobici")]
        public string StrUkupniUnutarnjiDobici
        {
            get
            {
                // Same value as StrUnutarnjiDobici, shown in the totals category.
                return Q_int.ToString("N2");
            }

            set
            {
                // Writing here sets Q_int directly, and the next AzurirajProracun overwrites it.
                float val = 0;
                float.TryParse(value, out val);
                Q_int = val;
            }
        }

        [DisplayName("Ukupni solarni dobici")]
        [PropertyOrder(602)]
        [Description("Ukupni solarni toplinski dobici [kWh].")]
        [Category(catUkupniDobici)]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        public string StrUkupniSolarniDobici
        {
            get
            {
                double value = 0;
                // Only the heated-space part Q_sol,k is summed. The unheated-space part is not
                // included.
                for (int i = 0; i < 12; i++)
                {
                    value += this.Q_sol_k_Satni_Mjesecni[i];
                }
                // Formatted with two decimals in the current culture.
                return value.ToString("N2");
            }
        }

        [PropertyOrder(603)]
        [DisplayName("Ukupni ostali dobici")]
        [Description("Ukupni ostali toplinski dobici [kWh] uključujući i dobitke kroz staklenike.")]
        [Category(catUkupniDobici)]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        public string StrUkupniOstaliDobici
        {
            get
            {
                // Other gains are held in MJ, so they are shown here in kWh.
                return SharedGlobals.ConvertFrom_MJ_To_kWh(DobiciOstali).ToString("N2");
            }
        }


        [Browsable(false)]
        public double Q_H_gn_Godisnji
        {
            get
            {
                return this._godisnjiDobitak;
            }
            set
            {
                // Set only at the end of AzurirajProracun, from the sum of the monthly totals.
                if (this._godisnjiDobitak != value)
                {
                    this._godisnjiDobitak = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName("Godišnji dobici")]
        [PropertyOrder(605)]
        [Description("Ukupni godišnji dobici topline [MJ].")]
        [DefaultValue("0,00")]
        [Category(catUkupniDobici)]
        [ReadOnly(true)]
        [Browsable(false)]
        public string StrGodisnjiDobitak
        {
            get
            {
                // Two decimals without grouping.
                return string.Format("{0:0.00}", this.Q_H_gn_Godisnji);
            }
        }


        [Description("Ukupni godišnji dobici topline [kWh].")]
        [PropertyOrder(606)]
        [DisplayName("Ukupni dobici")]
        [TypeConverter(typeof(UkupniDobiciConverter))]
        [Category(catUkupniDobici)]
        [Browsable(true)]
        public UkupniDobici UkupniDobici
        {
            get
            {
                // Created once. Its converter shows the wrapper's yearly text as the row summary.
                if (_ukupniDobici == null)
                    _ukupniDobici = new UkupniDobici(this);
                return _ukupniDobici;
            }
        }


        [Browsable(false)]
        public double[] DobitakMjesecni
        {
            get
            {
                return this._dobitakMjesecni;
            }
            set
            {
                // Reference comparison. Slot updates made by Azuriraj_Q_H_gn_Mjesecni raise no
                // notification.
                if (this._dobitakMjesecni != value)
                    this._dobitakMjesecni = value;
            }
        }


        [Browsable(false)]
        public ProracunStaklenika.LogProracunStaklenici LogProracunStaklenici
        {
            get
            {
                // Created lazily, with its error changes forwarded to this object's error list.
                if (_logProracunStaklenici == null)
                {
                    _logProracunStaklenici = new ProracunStaklenika.LogProracunStaklenici(this);
                    this._logProracunStaklenici.ErrorsListChanged += new EventHandler(_logProracunStaklenici_ErrorsListChanged);
                }

                return _logProracunStaklenici;
            }
            set
            {
                // Stores the given log as it is. The error forwarding is attached only when the
                // getter creates the log.
                _logProracunStaklenici = value;
            }
        }


        [Browsable(false)]
        public DobitakMjesecniKoeficijentiCollection Mjeseci
        {
            get
            {
                // An empty collection is rebuilt on access, so one left empty by DodajMjesece is
                // refilled here. Every rebuild attaches a new change handler.
                if (_mjeseci == null || _mjeseci.Count == 0)
                {
                    // Unlike DodajMjesece, which uses the parameterless constructor, this rebuild
                    // passes this object to the collection.
                    _mjeseci = new DobitakMjesecniKoeficijentiCollection(this);
                    this._mjeseci.KoeficijentChanged += new EventHandler(_mjeseci_KoeficijentChanged);
                }
                return _mjeseci;
            }

            private set
            {
                // Private, so only this class replaces the collection.
                _mjeseci = value;
            }
        }




        #endregion



        #endregion



        #region Error checking

        /// <summary>
        /// Initilizes error messages and links them with Errors property.
        /// </summary>
        protected override void InitializeErrorList()
        {
            // The base list is initialised first, so TD-01 is added to it.
            base.InitializeErrorList();

            // TD-01 is marked as a critical error. It is switched on when the greenhouse log has
            // errors.
            this.ErrorList.AddError("TD-01",
                                    "Toplinski dobici preko staklenika nisu ispravno definirani!",
                                    "Toplinski dobici - " + this.strZona,
                                    this,
                                    CustomErrorType.Error,
                                    this.strZona, false);
        }

        /// <summary>
        /// Checks validity of current object and links it with Errors property.
        /// </summary>
        public override void CheckObjectValidity()
        {
            // The base checks run first, and TD-01 is then set from the greenhouse log. Reading
            // the log here creates it if needed.
            base.CheckObjectValidity();

            // toplinski dobitci preko staklenika
            if (LogProracunStaklenici.ErrorList.HasErrors)
                this.ErrorList.GetError("TD-01").Active = true;
            else
                this.ErrorList.GetError("TD-01").Active = false;

        }

        #endregion



        #region Utililty methods

        /// <summary>
        /// Default state for a new or loading object. It uses catalog entries 0 and 2 of the
        /// category collection and entry 0 of the area collection, so those catalogs must already
        /// hold at least that many rows.
        /// </summary>
        private void SetupFields()
        {
            // Set first, before any constructor builds SQL for this object.
            CorrespondingTable = "ToplinskiDobici";

            // Defaults: both Annex G checks off, no internal gain, living and other shares of 40
            // and 60, and every code at 1. That means the technical rule, combined Annex gains,
            // intensity of use and residential buildings.
            _chkProracunMetabolicki = 0;
            _chkProracunUredjaji = 0;
            _q_int = 0;
            _interniKorisnost = 40;
            _korisnickaVrijednostQi = 0;
            _ostaliProstori = 60;
            _tipAnnex = 1;
            _tipMetabolicki = 1;
            _tipObjekta = 1;
            // Entries are taken by position, not by id, so the catalog order decides the defaults.
            _unutarnjiDobiciKategorija_m = UnutarnjiDobitakKategorijaCollection.Instance[0];
            _unutarnjiDobiciKategorija_u = UnutarnjiDobitakKategorijaCollection.Instance[2];
            _unutarnjiDobiciPovrsina = UnutarnjiDobitakPovrsineCollection.Instance[0];

            // Method 1, the technical rule, means Fi_int is q spec times the useful area.
            _interniTipProracuna = 1;


            // Manual greenhouse entry by default, so greenhouse log changes do not trigger
            // recalculation.
            _nacinIzracunaStaklenika = 1;


            // Runs last, so the loading constructors also start with cleared hourly arrays.
            InicijalizirajSatnePodatke();
        }


        /// <summary>
        /// Allocates one 24-hour row per month for each hourly array and clears the yearly total.
        /// </summary>
        private void InicijalizirajSatnePodatke()
        {
            // New monthly arrays replace the old ones through the setters. The display wrappers
            // keep whatever arrays they were built from.
            this.Q_sol_Satni_Mjesecni = new double[12];
            this.Fi_sol_Satni_Mjesecni = new double[12];
            this.Q_sol_k_Satni_Mjesecni = new double[12];
            this.Q_sol_u_l_Satni_Mjesecni = new double[12];

            // The outer jagged arrays exist from field initialisation with 12 null rows. This loop
            // gives each row 24 hours.
            for (int i = 0; i < 12; i++)
            {
                this.Q_sol_k_Satni[i] = new double[24];
                this.Q_sol_u_l_Satni[i] = new double[24];
                this.Q_sol_Satni[i] = new double[24];
                this.Fi_sol_Satni[i] = new double[24];
            }

            // Cleared through the field, so no change notification is raised during setup.
            this._q_sol_Satni_Godisnji = 0;
        }

        #region Methods

        /// <summary>
        /// Builds the month coefficients from rows 1 to 12 of the greenhouse results, so row 0 is
        /// never read. A Qss that cannot be parsed becomes 0. When there is no result table the
        /// collection stays empty.
        /// </summary>
        private void DodajMjesece()
        {
            // Reading LogProracunStaklenici creates the greenhouse log for this object if needed.
            DataTable dtMjesec = LogProracunStaklenici.RezultatiProracuna;
            this._mjeseci = new DobitakMjesecniKoeficijentiCollection();
            // The handler is attached before any month is added.
            this._mjeseci.KoeficijentChanged += new EventHandler(_mjeseci_KoeficijentChanged);

            if (dtMjesec != null)
                for (int i = 1; i <= 12; i++)
                {
                    float result = 0;
                    // Requires at least 13 rows in the result table, because row 12 is read. For
                    // example, a cell "abc" gives Qss 0 for that month.
                    float.TryParse(dtMjesec.Rows[i]["Qss"].ToString(), out result);
                    // Month numbers are passed 1-based, matching the row index.
                    this._mjeseci.Add(new DobitakMjesecniKoeficijenti(this, i, result));
                }
        }

        private void RefreshQss()
        {
            DataTable dtMjesec = LogProracunStaklenici.RezultatiProracuna;
        }


        /// <summary>
        /// Maps the user's choices to a single calculation code. Method 1 maps to 1 and method 2
        /// maps to 2. Annex G with combined gains gives 3 for residential and 4 for other
        /// buildings. Separate gains give 5 or 6 for metabolic only, 7 for appliances only, and 8
        /// or 9 for both; 5 and 8 mean the intensity-of-use variant. Every other case returns 0,
        /// for example separate gains with both checks off. Azuriraj_Q_int treats 0 like the
        /// technical-rule method.
        /// </summary>
        private int OdrediTipProracuna()
        {
            if (this.InterniTipProracuna == 1)
            {
                return 1;
            }
            else if (this.InterniTipProracuna == 2)
            {
                return 2;
            }
            else if (this.InterniTipProracuna == 3)
            {
                // With the combined variant, a building type other than 1 or 2 matches no branch,
                // because the later branches need TipAnnex 2. The result is 0.
                if (this.TipAnnex == 1 && this.TipObjekta == 1)
                {
                    return 3;
                }
                else if (this.TipAnnex == 1 && this.TipObjekta == 2)
                {
                    return 4;
                }
                else if (this.TipAnnex == 2 && this.ChkProracunMetabolickiBool == false && this.ChkProracunUredjajiBool == true)
                {
                    return 7;
                }
                else if (this.TipAnnex == 2 && this.ChkProracunUredjajiBool == true && this.ChkProracunMetabolickiBool == true)
                {
                    if (this.TipMetabolicki == 1)
                    {
                        return 8;
                    }
                    else
                    {
                        return 9;
                    }
                }
                else if (this.TipAnnex == 2 && this.ChkProracunUredjajiBool == false && this.ChkProracunMetabolickiBool == true)
                {
                    if (this.TipMetabolicki == 1)
                    {
                        return 5;
                    }
                    else
                    {
                        return 6;
                    }
                }
            }
            // Methods other than 1 to 3 also end here with 0.
            return 0;


        }



        #region Solarni dobitci

        #region Pomocne metode
        /// <summary>
        /// Mirror orientations share one column: E with W, SE with SW, and NE with NW. An
        /// orientation not listed leaves the property name empty. A value that fails to parse gives
        /// 0.
        /// </summary>
        public float OdrediSuncevoZracenje(int kut, string orijentacija, GradGlobalnoSuncevoZracenje suncevo)
        {
            // For example, kut 45 with "SE" builds the property name "SE_SW_45".
            string prop = string.Empty;
            switch (orijentacija)
            {
                case "N": prop = "N_" + kut; break;
                case "S": prop = "S_" + kut; break;
                case "E": prop = "E_W_" + kut; break;
                case "W": prop = "E_W_" + kut; break;
                case "SE": prop = "SE_SW_" + kut; break;
                case "SW": prop = "SE_SW_" + kut; break;
                case "NE": prop = "NE_NW_" + kut; break;
                case "NW": prop = "NE_NW_" + kut; break;

            }

            float result = 0;
            // The property value is read by name through reflection, turned into text and parsed.
            float.TryParse(GetPropertyValue(suncevo, prop).ToString(), out result);
            return result;
        }
        #endregion



        #region Unutarnji dobitci

        #region Pomocne metode

        /// <summary>
        /// Converts a constant flow in W into monthly energy in kWh using the month's hours. For
        /// example, 600 W over 744 h gives 446.4 kWh.
        /// </summary>
        private float OdrediQint_TehnickiPropis(Mjesec mjesec)
        {
            float result = 0;
            float brojSati = mjesec.BrojSati;
            // The double Fi_int is narrowed to float before the hours are multiplied in.
            result = (float)Fi_int * brojSati / 1000.0f;

            return result;
        }

        #endregion

        #region Izracuni
        /// <summary>
        /// Calculates heat flow of internal heat sources. Fi_int <see cref="Fi_int"/>
        /// </summary>
        private double Izracunaj_Fi_int()
        {
            // Technical-rule heat flow is q spec times the useful floor area. For example, a
            // residential zone of 120 m² gives 5 * 120 = 600 W. A non-finite product is reset to
            // 0.
            double result = 0;
            // q spec is 0 while the zone type is unknown, so the flow is then 0.
            double qSpec = this.QSpec;
            // The zone is dereferenced without a null check, so method 1 requires a zone.
            double plostina = this.Zona.PlostinaKorisnePovrsine;
            result = qSpec * plostina;

            // For example, a NaN area gives NaN, which is replaced by 0.
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        /// <summary>
        /// Selects the source of Fi_int from the method. Method 2 copies the user-entered value.
        /// Method 3 evaluates the Annex G code. Method 1 and any unknown value use q spec times
        /// area.
        /// </summary>
        private void Azuriraj_Fi_int()
        {
            // Method 3 with code 0, for example separate gains with both checks off, gives Fi_int
            // 0 from the Annex G formula.
            switch (InterniTipProracuna)
            {
                case 1:
                    Fi_int = Izracunaj_Fi_int();
                    break;
                case 2:
                    Fi_int = KorisnickaVrijednostQi;
                    break;
                case 3:
                    // The Annex code is recomputed here, and Azuriraj_Q_int recomputes it again
                    // afterwards.
                    Fi_int = Izracunaj_Fi_int_AnnexG(OdrediTipProracuna());
                    break;
                default:
                    Fi_int = Izracunaj_Fi_int();
                    break;
            }

        }

        #endregion

        #region Svi mjeseci prema pojedinim metodama

        /// <summary>
        /// Same W to kWh conversion as the technical-rule method. Fi_int already holds the user's
        /// value at this point, because Azuriraj_Fi_int has run first.
        /// </summary>
        private float OdrediQint_KorisnickiUnos(Mjesec mjesec)
        {
            float result = 0;
            // For example, a user value of 300 W in a 720 h month gives 216 kWh.
            result = (float)(Fi_int) * mjesec.BrojSati / 1000.0f;
            return result;
        }



        /// <summary>
        /// Calculates heat flow φ <see cref="Fi_int"/> for Annex G month month.
        /// </summary>
        private float OdrediQint_AnnexG(int tip, Mjesec mjesec)
        {
            // Same W to kWh conversion. Fi_int already holds the Annex G flow for the chosen code.
            float result = 0;

            // For example, 540 W from code 3 over 744 h gives 401.76 kWh.
            result = (float)(Fi_int) * mjesec.BrojSati / 1000.0f;

            return result;
        }

        /// <summary>
        /// Heat flow in W for the Annex G codes 3 to 9. For code 3, a 40 % living share on 100 m²
        /// gives 0.4*9*100 + 0.6*3*100 = 540 W. Code 4 uses 7.4 and 3.1 instead, giving 296 + 186 =
        /// 482 W. Codes 5 to 9 take their per-m² coefficients from the selected catalog entries.
        /// Codes 8 and 9 add the metabolic part and the appliance part. Any other code leaves the
        /// result at 0, and a non-finite result is also reset to 0.
        /// </summary>
        private double Izracunaj_Fi_int_AnnexG(int tip)
        {
            // Every term scales with the zone's useful area, so a zone with 0 m² gives 0 for all
            // codes.
            double result = 0;
            switch (tip)
            {
                case 3:
                    // InterniKorisnost / 100 is a float division, so 40 becomes 0.4 and the other
                    // share 0.6.
                    result = this.InterniKorisnost / 100 * 9 * this.Zona.PlostinaKorisnePovrsine + (1 - this.InterniKorisnost / 100) * 3 * this.Zona.PlostinaKorisnePovrsine;
                    break;
                case 4:
                    // For 100 m² and a 40 % living share, 0.4 * 7.4 * 100 = 296 and 0.6 * 3.1 *
                    // 100 = 186.
                    result = this.InterniKorisnost / 100 * 7.4f * this.Zona.PlostinaKorisnePovrsine + (1 - this.InterniKorisnost / 100) * 3.1f * this.Zona.PlostinaKorisnePovrsine;
                    break;
                case 5:
                    // For example, an area coefficient of 2 on 100 m² gives 200. The chosen area
                    // entry must not be null.
                    result = this.UnutarnjiDobitakPovrsina.Koeficijent * this.Zona.PlostinaKorisnePovrsine;
                    break;
                case 6:
                    // Uses the metabolic coefficient of the category chosen by building purpose.
                    result = this.UnutarnjiDobitakKategorija_m.KoefM * this.Zona.PlostinaKorisnePovrsine;
                    break;
                case 7:
                    result = this.UnutarnjiDobitakKategorija_u.KoefU * this.Zona.PlostinaKorisnePovrsine;
                    break;
                case 8:
                    // Adds the area-based metabolic part and the appliance part. For example, 2
                    // and 3 on 100 m² give 200 + 300 = 500.
                    result = this.UnutarnjiDobitakPovrsina.Koeficijent * this.Zona.PlostinaKorisnePovrsine + this.UnutarnjiDobitakKategorija_u.KoefU * this.Zona.PlostinaKorisnePovrsine;
                    break;
                case 9:
                    // Adds the purpose-based metabolic part and the appliance part, both scaled by
                    // the area.
                    result = this.UnutarnjiDobitakKategorija_m.KoefM * this.Zona.PlostinaKorisnePovrsine + this.UnutarnjiDobitakKategorija_u.KoefU * this.Zona.PlostinaKorisnePovrsine;
                    break;
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        #endregion

        #region Supervrsta proracuna

        private void AzurirajQint_TehnickiPropis()
        {
            // The loop runs once per month collection entry. The array has 13 slots, so at most 13
            // entries fit.
            for (int i = 0; i < MjesecCollection.Instance.Count; i++)
            {
                QIntMjesecni[i] = OdrediQint_TehnickiPropis(MjesecCollection.Instance[i]);
            }
        }

        private void AzurirajQint_KorisnickiUnos()
        {
            // Same conversion as the technical rule, applied to the user's value already copied
            // into Fi_int.
            for (int i = 0; i < MjesecCollection.Instance.Count; i++)
            {
                QIntMjesecni[i] = OdrediQint_KorisnickiUnos(MjesecCollection.Instance[i]);
            }

        }

        private void AzurirajQint_AnnexG(int tip)
        {

            // The code is passed on, but every month multiplies the same Fi_int.
            for (int i = 0; i < MjesecCollection.Instance.Count; i++)
            {
                QIntMjesecni[i] = OdrediQint_AnnexG(tip, MjesecCollection.Instance[i]);
            }
        }

        private void Azuriraj_Q_int()
        {
            // Recomputed from the current settings, so it always matches the code that
            // Azuriraj_Fi_int used.
            int tip = OdrediTipProracuna();
            switch (tip)
            {
                // Code 0 uses the plain conversion, which multiplies whatever Fi_int holds,
                // including 0 from the Annex G formula.
                case 0:
                    this.AzurirajQint_TehnickiPropis();
                    break;
                case 1:
                    this.AzurirajQint_TehnickiPropis();
                    break;
                case 2:
                    this.AzurirajQint_KorisnickiUnos();
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    this.AzurirajQint_AnnexG(tip);
                    break;
            }

            // Slot 12 holds a value only when the month collection has a thirteenth entry to fill
            // it; otherwise it keeps its earlier content.
            this.Q_int = QIntMjesecni[12];
        }

        #endregion

        #endregion



        #region Dobitci preko staklenika
        /// <summary>
        /// Fills Qgx for each month from the gains through zone boundaries. A positive boundary
        /// result is stored as 0, and a negative one is stored as its magnitude. For example, -120
        /// becomes 120 and 50 becomes 0. Months are passed 1-based (i + 1), while Mjeseci is
        /// indexed 0-based.
        /// </summary>
        public void Azuriraj_Q_gx()
        {
            float result;
            for (int i = 0; i < 12; i++)
            {
                // The boundary result for month i + 1 in this zone. Only negative values become
                // gains.
                result = GranicaIzmedjuZonaCollection.Instance.OdrediDobitkeKrozGranice(i + 1, this.Zona);
                if (result > 0)
                    result = 0;
                else
                    result = Math.Abs(result);

                // Reading Mjeseci can rebuild the collection if it is empty, so this writes into
                // the current one.
                this.Mjeseci[i].Qgx = result;
            }
        }
        #endregion



        #region Godisnji proracun toplinskih gubitaka

        public double OdrediGodisnjiQi()
        {
            // The yearly internal gain is taken as the current Q_int, without recalculation.
            double result = 0;
            result = this.Q_int;
            return result;
        }

        /// <summary>
        /// Runs the whole recalculation, and only when the calculation manager reports it is
        /// needed. The order of steps matters. Fi_int must come before the monthly Q_int, because
        /// those monthly values multiply Fi_int. The hourly heated and unheated solar arrays must
        /// be filled before Q_sol_Satni, which adds them. The hourly values must exist before the
        /// monthly sums, and the monthly sums before the yearly ones. The monthly total gain comes
        /// last, because it reads both Q_sol_Satni_Mjesecni and QIntMjesecni.
        /// </summary>
        public void AzurirajProracun()
        {
            // When the manager flag is off, nothing is updated and every stored value stays as it
            // was.
            if (ProracunManager.Instance.ProracunToplinskiDobici.PotrebnoRacunatiProracun)
            {


                Azuriraj_Fi_int();
                Azuriraj_Q_int();
                // Qgx is refreshed in the month coefficients here. The monthly totals later read
                // only Qsne, Qso, Qspgd, Qss and Qsz.
                Azuriraj_Q_gx();


                Azuriraj_Q_sol_k_u_l_Satni();
                Azuriraj_Q_sol_Satni();
                Azuriraj_Q_sol_Satni_Mjesecni();
                Azuriraj_Q_sol_k_Satni_Mjesecni();
                Azuriraj_Q_sol_u_l_Satni_Mjesecni();
                Azuriraj_Fi_sol_Satni_Mjesecni();

                // Only this yearly solar value is stored. The heated, unheated and power totals
                // are summed when their wrappers are read.
                Q_sol_Satni_Godisnji = Izracunaj_Q_sol_Satni_Godisnji();


                Azuriraj_Q_H_gn_Mjesecni();
                // Uses the DobitakMjesecni slots filled on the previous line.
                Q_H_gn_Godisnji = Izracunaj_Q_H_gn_Godisnji();
            }
        }


        public void HandlePropertiesVisibility()
        {
            // The property is shown only for projects that are not certificates and that allow the
            // older solar method.
            MakePropertyBrowsable(this, "StrTipProracunaSolarnihDobitaka", !logNewProject.Instance.VrstaProjekta.ChkCertifikat && logNewProject.Instance.MogucStariProracunSolarnihDobitaka == 1);
        }


        /// <summary>
        /// Total gain for one month is solar plus internal plus the other gains. The coefficients
        /// Qsne, Qso, Qspgd, Qss and Qsz are held in MJ and converted to kWh before they are added.
        /// The solar and internal parts are used as they are. Mjesec.Id is 1-based, so it is
        /// reduced by one to index the 12-element arrays.
        /// </summary>
        private double Izracunaj_Q_H_gn_Mjesecni(Mjesec mjesec)
        {
            double result = 0;

            double solarni = 0;
            double unutarnji = 0;
            double svi_ostali = 0;
            // Looked up by month Id, which is 1-based, like the slots read below.
            DobitakMjesecniKoeficijenti coef = Mjeseci.GetKeoficijentiByMjesec(mjesec.Id);
            solarni = this.Q_sol_Satni_Mjesecni[mjesec.Id - 1];
            unutarnji = this.QIntMjesecni[mjesec.Id - 1];


            // For example, 200 + 100 + 0 + 60 + 0 = 360 MJ becomes 100 kWh. With 300 kWh solar and
            // 446.4 kWh internal, the month totals 846.4 kWh.
            svi_ostali = coef.Qsne + coef.Qso + coef.Qspgd + coef.Qss + coef.Qsz;
            svi_ostali = SharedGlobals.ConvertFrom_MJ_To_kWh(svi_ostali);

            result = (solarni) + (unutarnji) + (svi_ostali);
            return result;
        }


        private void Azuriraj_Q_H_gn_Mjesecni()
        {
            for (int iterator = 0; iterator < 12; iterator++)
            {
                // The month is taken by collection position 0 to 11, but its slot is chosen from
                // its Id inside the calculation.
                DobitakMjesecni[iterator] = Izracunaj_Q_H_gn_Mjesecni(MjesecCollection.Instance[iterator]);
            }
        }


        /// <summary>
        /// Yearly gain is the sum of the 12 monthly totals filled by Azuriraj_Q_H_gn_Mjesecni.
        /// </summary>
        private double Izracunaj_Q_H_gn_Godisnji()
        {
            double result = 0;

            for (int id = 1; id <= 12; id++)
                result += DobitakMjesecni[id - 1];

            return result;
        }

        /// <summary>
        /// Adds only the months passed in. Their Id values must be between 1 and 12.
        /// </summary>
        private double IzracunajUkupneDobitke(List<Mjesec> mjeseciSezone)
        {
            // A month listed twice is counted twice, and an empty list gives 0.
            double result = 0;
            foreach (Mjesec mjesec in mjeseciSezone)
            {
                result += DobitakMjesecni[mjesec.Id - 1];
            }
            return result;
        }


        /// <summary>
        /// Returns one row per month, holding the month name and its total gain.
        /// </summary>
        public DataTable GetMjesecniDobici()
        {
            // Columns created with a name only are of type string, so each gain is stored as text.
            DataTable dt = new DataTable();
            DataColumn[] columns = new DataColumn[2];
            columns[0] = new DataColumn("Mjesec");
            columns[1] = new DataColumn("ToplinskiDobici");

            dt.Columns.AddRange(columns);

            for (int i = 1; i <= 12; i++)
            {
                // Position i - 1 in the month collection gives the name, and the matching total
                // slot gives the value.
                Mjesec mj = MjesecCollection.Instance[i - 1];
                double dob = DobitakMjesecni[i - 1];

                DataRow row = dt.NewRow();
                row[0] = mj.Naziv;
                row[1] = dob;
                dt.Rows.Add(row);
            }
            return dt;
        }


        #endregion
        #endregion


        #region Property visibilty and readonly attributes

        /// <summary>
        /// val[k] is true when the matching property should be editable. Indices 0 to 10 follow the
        /// EditAttribute calls below. Methods other than 1 to 3 leave every property read-only.
        /// </summary>
        private void PostavkeProracunaReadOnlyAttributeChanges()
        {
            // Twelve slots are allocated, of which 0 to 10 are used. A method other than 1 to 3
            // leaves them all false, so everything becomes read-only.
            bool[] val = new bool[12];

            switch (this._interniTipProracuna)
            {
                case 1:
                    val[0] = false;
                    val[1] = false;
                    val[2] = false;
                    val[3] = false;
                    val[4] = false;
                    val[5] = false;
                    val[6] = false;
                    val[7] = false;
                    val[8] = false;
                    val[9] = false;
                    val[10] = false;
                    break;
                case 2:
                    // Method 2 opens only the user-entered flow.
                    val[0] = true;
                    val[1] = false;
                    val[2] = false;
                    val[3] = false;
                    val[4] = false;
                    val[5] = false;
                    val[6] = false;
                    val[7] = false;
                    val[8] = false;
                    val[9] = false;
                    val[10] = false;
                    break;
                case 3:
                    val[0] = false;
                    // Method 3 opens only the Annex variant here. The narrower methods called
                    // afterwards open the rest.
                    val[1] = true;
                    val[2] = false;
                    val[3] = false;
                    val[4] = false;
                    val[5] = false;
                    val[6] = false;
                    val[7] = false;
                    val[8] = false;
                    val[9] = false;
                    val[10] = false;
                    break;
            }

            // Each flag is inverted, because EditAttribute sets isReadOnly while val holds
            // editability.
            EditAttribute<Boolean>("StrKorisnickaVrijednostQi", "isReadOnly", !val[0]);
            EditAttribute<Boolean>("strTipAnnex", "isReadOnly", !val[1]);
            EditAttribute<Boolean>("strTipObjekta", "isReadOnly", !val[2]);
            EditAttribute<Boolean>("strInterniKoristnost", "isReadOnly", !val[3]);
            EditAttribute<Boolean>("strOstaleProstorije", "isReadOnly", !val[4]);
            EditAttribute<Boolean>("strChkProracunMetabolicki", "isReadOnly", !val[5]);
            EditAttribute<Boolean>("strTipMetabolicki", "isReadOnly", !val[6]);
            EditAttribute<Boolean>("StrAk", "isReadOnly", !val[7]);
            EditAttribute<Boolean>("strUnutarnjiDobitakKategorija_m", "isReadOnly", !val[8]);
            EditAttribute<Boolean>("strChkProracunUredjaji", "isReadOnly", !val[9]);
            EditAttribute<Boolean>("strUnutarnjiDobitakKategorija_u", "isReadOnly", !val[10]);
        }

        /// <summary>
        /// Annex G combined gains make building type and shares editable. Separate gains make the
        /// two calculation checks editable. Every other state makes all five read-only.
        /// </summary>
        private void ChkInternaOstaleObjektiReadOnlyAttributeChanges()
        {
            // All false by default, so the five properties are locked whenever the method is not
            // Annex G.
            bool[] val = new bool[5];

            if (this._tipAnnex == 1 && this._interniTipProracuna == 3)
            {
                val[0] = true;
                val[1] = true;
                val[2] = true;
                val[3] = false;
                val[4] = false;
            }
            else if (this._tipAnnex == 2 && this._interniTipProracuna == 3)
            {
                val[0] = false;
                val[1] = false;
                val[2] = false;
                val[3] = true;
                val[4] = true;
            }

            // Overrides the flags that the general method rules just set for these five
            // properties.
            EditAttribute<Boolean>("strTipObjekta", "isReadOnly", !val[0]);
            EditAttribute<Boolean>("strInterniKoristnost", "isReadOnly", !val[1]);
            EditAttribute<Boolean>("strOstaleProstorije", "isReadOnly", !val[2]);
            EditAttribute<Boolean>("strChkProracunMetabolicki", "isReadOnly", !val[3]);
            EditAttribute<Boolean>("strChkProracunUredjaji", "isReadOnly", !val[4]);
        }

        /// <summary>
        /// The metabolic variant is editable only for separate Annex G gains with metabolic gains
        /// switched on.
        /// </summary>
        private void TipMetabolickiUredjajiReadOnlyAttributeChanges()
        {
            // Only the first slot is used for the attribute below.
            bool[] val = new bool[2];

            // Editable only for separate Annex gains with the metabolic check on. Every other
            // state locks it.
            if (this._tipAnnex == 2 && this._interniTipProracuna == 3 && this.ChkProracunMetabolickiBool == true)
            {
                val[0] = true;
                val[1] = false;
            }
            else if (this._tipAnnex == 2 && this._interniTipProracuna == 3 && this.ChkProracunMetabolickiBool == false)
            {
                val[0] = false;
                val[1] = true;
            }

            EditAttribute<Boolean>("strTipMetabolicki", "isReadOnly", !val[0]);
        }

        /// <summary>
        /// Exactly one of area-per-user or the metabolic category is editable, chosen by the
        /// metabolic variant 1 or 2.
        /// </summary>
        private void PovrsinaUredjajiReadOnlyAttributeChanges()
        {
            bool[] val = new bool[2];
            // With the metabolic check off, or outside separate Annex gains, both properties are
            // locked.
            if (this._tipAnnex == 2 && this._interniTipProracuna == 3 && this.ChkProracunMetabolickiBool == true && this._tipMetabolicki == 1)
            {
                val[0] = true;
                val[1] = false;
            }
            else if (this._tipAnnex == 2 && this._interniTipProracuna == 3 && this.ChkProracunMetabolickiBool == true && this._tipMetabolicki == 2)
            {
                val[0] = false;
                val[1] = true;
            }

            // The two flags are complementary, so exactly one of the two inputs is editable, or
            // neither.
            EditAttribute<Boolean>("StrAk", "isReadOnly", !val[0]);
            EditAttribute<Boolean>("strUnutarnjiDobitakKategorija_m", "isReadOnly", !val[1]);
        }

        /// <summary>
        /// The appliance category is editable only when separate Annex G gains have appliances
        /// switched on.
        /// </summary>
        private void UredjajiReadOnlyAttributeChanges()
        {
            bool val = false;
            // The appliance category opens only when the appliance check is on within separate
            // Annex gains.
            if (this._tipAnnex == 2 && this._interniTipProracuna == 3 && this.ChkProracunUredjajiBool == true)
            {
                val = true;
            }

            EditAttribute<Boolean>("strUnutarnjiDobitakKategorija_u", "isReadOnly", !val);
        }

        /// <summary>
        /// Attribute changes are applied only in the RefreshSeekable application state. The order
        /// matters: the general method rules run first, and the narrower Annex G rules afterwards
        /// override the same properties.
        /// </summary>
        public void RefreshPropertiesReadOnlyAttribute()
        {
            // In any other application state, nothing is changed and no notification is raised.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.RefreshSeekable)
            {
                this.PostavkeProracunaReadOnlyAttributeChanges();
                this.ChkInternaOstaleObjektiReadOnlyAttributeChanges();
                this.TipMetabolickiUredjajiReadOnlyAttributeChanges();
                this.PovrsinaUredjajiReadOnlyAttributeChanges();
                this.UredjajiReadOnlyAttributeChanges();
                // Visibility is refreshed here too. It is also refreshed by the setters that call
                // it directly, in any state.
                this.RefreshPropertiesVisibility();
                // The greenhouse and other-gains wrappers apply their own read-only rules after
                // this object's rules.
                this.MjesecniDobiciStaklenika.HandleReadOnlyAttribute();
                this.OstaliMjesecniDobici.HandleReadOnlyAttributes();
                OnPropertyValueChanged();
            }
        }

        /// <summary>
        /// Visibility follows the same method, Annex variant and check rules as the read-only
        /// settings. StrQSpec is shown only for the technical rule.
        /// </summary>
        private void RefreshPropertiesVisibility()
        {
            // The method choice is always visible, and everything else depends on it.
            MakePropertyBrowsable(this, "StrInterniTipProracuna", true);
            // The zone area is shown for the technical rule and for combined Annex gains, the two
            // cases where it enters the formula directly.
            MakePropertyBrowsable(this, "strPlostinaKorisnePovrsine", ((InterniTipProracuna == 1) || (InterniTipProracuna == 3 && TipAnnex == 1)));
            MakePropertyBrowsable(this, "StrKorisnickaVrijednostQi", (InterniTipProracuna == 2));
            // The computed flow is shown for methods 1 and 3. For method 2 the user value is shown
            // instead.
            MakePropertyBrowsable(this, "StrFi_int", InterniTipProracuna == 1 || InterniTipProracuna == 3);
            MakePropertyBrowsable(this, "strTipAnnex", (InterniTipProracuna == 3));

            MakePropertyBrowsable(this, "strTipObjekta", InterniTipProracuna == 3 && TipAnnex == 1);
            MakePropertyBrowsable(this, "strInterniKoristnost", InterniTipProracuna == 3 && TipAnnex == 1);
            MakePropertyBrowsable(this, "strOstaleProstorije", InterniTipProracuna == 3 && TipAnnex == 1);
            MakePropertyBrowsable(this, "strChkProracunMetabolicki", InterniTipProracuna == 3 && TipAnnex == 2);
            MakePropertyBrowsable(this, "strTipMetabolicki", InterniTipProracuna == 3 && TipAnnex == 2 && ChkProracunMetabolickiBool == true);
            // Area per user is shown only for separate Annex gains with metabolic gains on and the
            // intensity-of-use variant, the same condition as its editable flag.
            MakePropertyBrowsable(this, "StrAk", InterniTipProracuna == 3 && TipAnnex == 2 && ChkProracunMetabolickiBool == true && TipMetabolicki == 1);
            MakePropertyBrowsable(this, "StrQSpec", InterniTipProracuna == 1);

            MakePropertyBrowsable(this, "UnutarnjiMjesecniDobici", true);

            // The purpose-based category is shown for the other metabolic variant, so only one of
            // the two is ever visible.
            MakePropertyBrowsable(this, "strUnutarnjiDobitakKategorija_m", InterniTipProracuna == 3 && TipAnnex == 2 && ChkProracunMetabolickiBool == true && TipMetabolicki == 2);
            MakePropertyBrowsable(this, "strChkProracunUredjaji", InterniTipProracuna == 3 && TipAnnex == 2);
            MakePropertyBrowsable(this, "strUnutarnjiDobitakKategorija_u", InterniTipProracuna == 3 && TipAnnex == 2 && ChkProracunUredjajiBool == true);



            // A single notification after all flags are set lets the grid redraw once.
            OnPropertyValueChanged();
        }

        #endregion


        #region Solarni dobici

        #region Pomocne metode

        /// <summary>
        /// Shading reduction factor for one opening and month. In summer months the device's Fc
        /// always applies. In winter months it applies only when the irradiance, converted with
        /// ConvertFrom_MJ_To_Wh, exceeds 300. In all other months the factor is 1, meaning no
        /// reduction.
        /// </summary>
        private float Izracunaj_F_c_satni(Otvor otvor, Mjesec mjesec, double s_s_k)
        {
            float result = 0;
            // A month flagged neither summer nor winter falls to the else branch and gets factor
            // 1.
            if (mjesec.ChkLjetni || (mjesec.ChkZimski && SharedGlobals.ConvertFrom_MJ_To_Wh(s_s_k) > 300))
            {
                // The factor comes from the opening's shading device type.
                result = otvor.VrstaNaprave.Fc;
            }
            else
            {
                result = 1;
            }

            // A non-finite Fc from the device gives 0, which blocks that opening's gain
            // completely.
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }



        #endregion



        #region Vanjska površina građevnih dijelova

        /// <summary>
        /// Effective solar area of an opaque element on one orientation, alpha * Rse * U * A. For
        /// example, 0.6 * 0.04 * 0.3 * 10 m² gives 0.072 m². A non-finite result becomes 0.
        /// </summary>
        private float Izracunaj_A_sol_k_satni(GradjevniDio gradjevniDio, Orijentacija orijentacija)
        {
            float result = 0;

            // Absorption comes from the element's solar absorption entry, and Rse and U from its U
            // calculation.
            float alfa_s_c = gradjevniDio.KoeficijentSolarneApsorpcije.Alfa_S_c;
            float Rse = gradjevniDio.LogProracunU.Rse;
            float U = gradjevniDio.LogProracunU.U;
            // Only the area facing the given orientation is used.
            float A = gradjevniDio.GetPovrsinaByOrijentacija(orijentacija);

            result = alfa_s_c * Rse * U * A;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        /// <summary>
        /// Same formula as the per-orientation overload, but it uses the element's whole area Agd.
        /// It is used for flat roofs and for pitched roofs that are not split by orientation.
        /// </summary>
        private float Izracunaj_A_sol_k_satni(GradjevniDio gradjevniDio)
        {
            float result = 0;
            float alfa_s_c = gradjevniDio.KoeficijentSolarneApsorpcije.Alfa_S_c;
            float Rse = gradjevniDio.LogProracunU.Rse;
            float U = gradjevniDio.LogProracunU.U;
            // Agd is the element's whole area, for elements that use one irradiance lookup.
            float A = gradjevniDio.Agd;

            result = alfa_s_c * Rse * U * A;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }
        #endregion



        #region Otvori

        /// <summary>
        /// Effective solar collecting area of an opening. g_gl is F_W * g_perpendicular * F_c, and
        /// the area is g_gl * (1 - F_F) * A_w. For example, with 0.9 * 0.6 * 1 = 0.54, F_F = 0.3
        /// and A_w = 2 m², the area is 0.54 * 0.7 * 2 = 0.756 m². The frame-shading factor f_0_s is
        /// fixed at 1.
        /// </summary>
        public double Izracunaj_A_sol_k_satni(Otvor otvor, Mjesec mjesec, double s_s_k)
        {
            double result = 0;

            float f_c = Izracunaj_F_c_satni(otvor, mjesec, s_s_k);
            float g_okomito = otvor.GOkomito;
            // With F_W 0.9, g perpendicular 0.6 and shading 0.5, g_gl is 0.27.
            float g_gl = Izracunaj_G_gl_sh(this.F_W, g_okomito, f_c);
            // F_F is the frame fraction that the opening reports, and 1 - F_F is the glazed share.
            float f_f = otvor.Izracunaj_F_F();
            float f_0_s = 1;
            float A_w = f_0_s * otvor.PlostinaW;
            result = g_gl * (1 - f_f) * A_w;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        #endregion



        #region Izračunske formule

        /// <summary>
        /// Hourly solar gain of an opaque element. Oriented elements add one term for each
        /// orientation that has area. Flat roofs, and pitched roofs without per-orientation areas,
        /// use one irradiance lookup with an empty orientation. The radiation loss F_r * Phi_r is
        /// divided by 1000, while the irradiance term is divided by 3.6. Elements marked as left
        /// out of solar gains return 0.
        /// </summary>
        private double Izracunaj_Q_sol_k_satni(GradjevniDio gradjevniDio, int indexMjeseca, int indexSata)
        {
            double result = 0;
            double q_sol_k_satni = 0;
            double fi_r_k = 0;
            GradSatniGlobalnoSuncevoZracenje iterator;
            Grad tGrad = logNewProject.Instance.Grad;
            // suncevoZracenje and Asol are overwritten for each orientation. Only q_sol_k_satni
            // accumulates.
            float suncevoZracenje = 0;
            float Asol = 0;


            if (!gradjevniDio.ChkIzostavljenIzSolarnihBool)
            {
                // && binds tighter than ||. The condition therefore reads as either an oriented
                // element that is not a pitched roof, or a pitched roof split by orientation.
                if (gradjevniDio.VrstaGradjevnogDijela.ChkImaOrijentacije && !gradjevniDio.VrstaGradjevnogDijela.ChkKosiKrov || gradjevniDio.VrstaGradjevnogDijela.ChkKosiKrov && KosiKrovPoOrijentaciji(gradjevniDio))
                {
                    // Every orientation is visited, and only those with a positive area for this
                    // element add a term.
                    foreach (Orijentacija orijentacija in OrijentacijaCollection.Instance)
                    {
                        if (gradjevniDio.GetPovrsinaByOrijentacija(orijentacija) > 0)
                        {
                            // Convert.ToInt32 rounds the tilt to the nearest integer, with halves
                            // going to the even neighbour. For example, 44.5 becomes 44 and 45.5
                            // becomes 46.
                            iterator = tGrad.SuncevoZracenjeSatni.Find(tGrad.Id, MjesecCollection.Instance[indexMjeseca].Id, Convert.ToInt32(gradjevniDio.KutNagiba), orijentacija.NazivEngShort);
                            // The hour's irradiance is read in Wh/m².
                            suncevoZracenje = iterator.Dohvati_S_s_k(indexSata, Jedinica.Wh_m2);

                            Asol = Izracunaj_A_sol_k_satni(gradjevniDio, orijentacija);
                            // Adds shading factor times irradiance times effective area for this
                            // orientation.
                            q_sol_k_satni += (gradjevniDio.F_sh_ob * suncevoZracenje * Asol);
                        }
                    }
                }
                else if (gradjevniDio.VrstaGradjevnogDijela.ChkRavniKrov || gradjevniDio.VrstaGradjevnogDijela.ChkKosiKrov && !KosiKrovPoOrijentaciji(gradjevniDio))
                {
                    // A flat roof, or a pitched roof without orientation areas, uses the tilt of
                    // the element type rather than the element's own tilt.
                    iterator = tGrad.SuncevoZracenjeSatni.Find(tGrad.Id, MjesecCollection.Instance[indexMjeseca].Id, Convert.ToInt32(gradjevniDio.VrstaGradjevnogDijela.KutNagiba), "");
                    suncevoZracenje = iterator.Dohvati_S_s_k(indexSata, Jedinica.Wh_m2);

                    Asol = Izracunaj_A_sol_k_satni(gradjevniDio);
                    // Assigned rather than added, because this branch makes a single lookup.
                    q_sol_k_satni = (gradjevniDio.F_sh_ob * suncevoZracenje * Asol);
                }

                // The radiation term is computed for every included element. An element that
                // matches neither branch above ends with only this term, which makes its result
                // negative.
                float F_r_k = Izracunaj_F_r_k(gradjevniDio);
                double Fi_r_k = Izracunaj_Fi_r_k(gradjevniDio);

                fi_r_k = F_r_k * Fi_r_k * 1;

                // For example, 36 from irradiance and a radiation term of 0.5 * 5.4 = 2.7 give 36
                // / 3.6 - 2.7 / 1000 = 9.9973.
                result = ((q_sol_k_satni) / 3.6) - ((fi_r_k) / 1000.0);
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;


            return result;
        }


        /// <summary>
        /// Hourly solar gain of an opening. It adds one term per orientation, multiplied by the
        /// number of openings on that orientation. Openings with CheckedOznacenBool set return 0.
        /// </summary>
        private double Izracunaj_Q_sol_k_satni(Otvor otvor, int indexMjeseca, int indexSata)
        {
            double result = 0;
            double q_sol_k_satni = 0;

            GradSatniGlobalnoSuncevoZracenje iterator;
            Grad tGrad = logNewProject.Instance.Grad;

            // The month object is needed because the shading factor depends on its summer and
            // winter flags.
            Mjesec mjesec = MjesecCollection.Instance[indexMjeseca];

            float suncevoZracenje = 0;
            float F_sh_ob = 0;
            double A_sol_k = 0;


            if (!otvor.CheckedOznacenBool)
            {
                foreach (Orijentacija orijentacija in OrijentacijaCollection.Instance)
                {
                    if (otvor.GetBrojOtvoraByOrijentacija(orijentacija) > 0)
                    {
                        // Openings use their own tilt, rounded to an integer as for building
                        // parts.
                        iterator = tGrad.SuncevoZracenjeSatni.Find(tGrad.Id, MjesecCollection.Instance[indexMjeseca].Id, Convert.ToInt32(otvor.KutNagiba), orijentacija.NazivEngShort);
                        suncevoZracenje = iterator.Dohvati_S_s_k(indexSata, Jedinica.Wh_m2);

                        // The obstruction shading factor is computed per orientation by the
                        // opening.
                        F_sh_ob = otvor.Izracunaj_F_sh_ob(orijentacija);
                        // The effective area is recomputed for each orientation, because the
                        // shading factor depends on that hour's irradiance.
                        A_sol_k = Izracunaj_A_sol_k_satni(otvor, mjesec, suncevoZracenje);

                        // Multiplied by the number of openings on the orientation. For example,
                        // two identical windows double the term.
                        q_sol_k_satni += (F_sh_ob * suncevoZracenje * A_sol_k * otvor.GetBrojOtvoraByOrijentacija(orijentacija));
                    }
                }

                float F_r_k = Izracunaj_F_r_k(otvor);
                double Fi_r_k = Izracunaj_Fi_r_k(otvor);

                // Openings contribute only the irradiance term, divided by 3.6, with no radiation
                // term subtracted.
                result = ((q_sol_k_satni) / 3.6) - 0;
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }



        #endregion



        #region Sumarni proracuni

        /// <summary>
        /// Adds hourly gains for one direction. For the heated direction, it includes elements that
        /// do not face an unheated space, at full value. For the unheated direction, it includes
        /// only elements facing an unheated space, reduced by (1 - b_tr,l) = 0.5. Elements marked
        /// as excluded are skipped in both directions.
        /// </summary>
        private double Izracunaj_Q_sol_k_u_l_Satni(int indexMjeseca, int indexSata, SmjerDozraceneEnergije smjer)
        {
            double result = 0;

            bool negrijaniSmjer;
            bool negrijaniChecked;

            // True for the heated direction and false for the unheated one.
            bool fUgrijaniProstor = smjer == SmjerDozraceneEnergije.UGrijaniProstor ? true : false;


            // The zone's opening list is rebuilt on every call. AzurirajProracun calls this 12 *
            // 24 * 2 = 576 times.
            foreach (Otvor soloOtvor in this.SolarniOtvori.Otvori)
            {
                negrijaniSmjer = NegrijaniGubitakCollection.Instance.IsNegrijaniVanjski(soloOtvor);
                negrijaniChecked = soloOtvor.CheckedOznacenBool;
                // For the heated direction, only openings not facing an unheated space pass. For
                // the unheated direction, only those that do face one pass.
                if (!negrijaniChecked && negrijaniSmjer != fUgrijaniProstor)
                {
                    // Facing an unheated space gives half the opening's gain, because (1 - 0.5) =
                    // 0.5. For example, 8 becomes 4.
                    if (!negrijaniSmjer)
                        result += Izracunaj_Q_sol_k_satni(soloOtvor, indexMjeseca, indexSata);
                    else
                        result += Izracunaj_Q_sol_k_satni(soloOtvor, indexMjeseca, indexSata) * (1 - this.B_tr_l);
                }
            }


            foreach (GradjevniDio gradjevniDio in this.SolarniGradjevniDijelovi.GradjevniDijelovi)
            {
                // Building parts follow the same split as openings, keyed on whether the part
                // faces an unheated space.
                negrijaniSmjer = NegrijaniGubitakCollection.Instance.IsNegrijaniVanjski(gradjevniDio);
                negrijaniChecked = gradjevniDio.ChkIzostavljenIzSolarnihBool;
                if (!negrijaniChecked && negrijaniSmjer != fUgrijaniProstor)
                {
                    // Parts not facing an unheated space count in full. The others count at half.
                    if (!negrijaniSmjer)
                        result += Izracunaj_Q_sol_k_satni(gradjevniDio, indexMjeseca, indexSata);
                    else

                        result += Izracunaj_Q_sol_k_satni(gradjevniDio, indexMjeseca, indexSata) * (1 - this.B_tr_l);
                }
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        /// <summary>
        /// Fills 12 months by 24 hours for both directions. Q_sol_Satni is built from these arrays
        /// afterwards.
        /// </summary>
        private void Azuriraj_Q_sol_k_u_l_Satni()
        {
            for (int mjeseci = 0; mjeseci < 12; mjeseci++)
            {
                for (int sati = 0; sati < 24; sati++)
                {
                    // Both directions are computed for each hour, and each call walks the whole
                    // opening and part lists.
                    this.Q_sol_k_Satni[mjeseci][sati] = Izracunaj_Q_sol_k_u_l_Satni(mjeseci, sati, SmjerDozraceneEnergije.UGrijaniProstor);
                    this.Q_sol_u_l_Satni[mjeseci][sati] = Izracunaj_Q_sol_k_u_l_Satni(mjeseci, sati, SmjerDozraceneEnergije.USusjedniNegrijaniProstor);
                }
            }
        }

        #endregion



        #region Ukupni solarni dobitak

        private double Izracunaj_Q_sol_satni(double q_sol_k, double q_sol_u_l)
        {
            double result = 0;
            // Heated and unheated parts are added with equal weight here. The 0.5 reduction has
            // already been applied.
            result = q_sol_k + q_sol_u_l;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        /// <summary>
        /// The 24 hourly values describe one typical day, so their sum is multiplied by the month's
        /// day count. For example, 10 kWh per day over 31 days gives 310 kWh.
        /// </summary>
        private double Izracunaj_Q_sol_satni_mjesecni(int indexMjeseca)
        {
            double result = 0;

            for (int i = 0; i < 24; i++)
            {
                // Adds the 24 hours of the typical day for this month.
                result += Q_sol_Satni[indexMjeseca][i];
            }

            result *= MjesecCollection.Instance[indexMjeseca].BrojDana;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        private double Izracunaj_Q_sol_k_Satni_Mjesecni(int indexMjeseca)
        {
            double result = 0;

            for (int i = 0; i < 24; i++)
            {
                // For example, hourly values that sum to 5 in a 30-day month give 150.
                result += Q_sol_k_Satni[indexMjeseca][i];
            }

            result *= MjesecCollection.Instance[indexMjeseca].BrojDana;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        /// <summary>
        /// Yearly value is the sum of the 12 monthly values. A non-finite total is reset to 0.
        /// </summary>
        private double Izracunaj_Q_sol_k_Satni_Godisnji()
        {
            double result = 0;

            for (int i = 0; i < 12; i++)
            {
                result += Q_sol_k_Satni_Mjesecni[i];
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        private double Izracunaj_Q_sol_u_l_Satni_Mjesecni(int indexMjeseca)
        {
            double result = 0;

            for (int i = 0; i < 24; i++)
            {
                // Sums the hourly unheated-direction gains of the typical day.
                result += Q_sol_u_l_Satni[indexMjeseca][i];
            }

            // Scaled by the month's day count, like the heated direction.
            result *= MjesecCollection.Instance[indexMjeseca].BrojDana;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        private double Izracunaj_Q_sol_u_l_Satni_Godisnji()
        {
            double result = 0;

            for (int i = 0; i < 12; i++)
            {
                result += Q_sol_u_l_Satni_Mjesecni[i];
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        private double Izracunaj_Fi_sol_Satni_Mjesecni(int indexMjeseca)
        {
            double result = 0;

            for (int i = 0; i < 24; i++)
            {
                // Adds the 24 hourly power values. The day-count scaling below is applied to them
                // as to the energy values.
                result += Fi_sol_Satni[indexMjeseca][i];
            }

            result *= MjesecCollection.Instance[indexMjeseca].BrojDana;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        private double Izracunaj_Fi_sol_Satni_Godisnji()
        {
            double result = 0;

            for (int i = 0; i < 12; i++)
            {
                result += Fi_sol_Satni_Mjesecni[i];
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        /// <summary>
        /// Yearly solar total is the sum of the 12 monthly totals, with no validity reset.
        /// </summary>
        private double Izracunaj_Q_sol_Satni_Godisnji()
        {
            double result = 0;

            for (int i = 0; i < 12; i++)
            {
                // Adds the monthly totals written by Azuriraj_Q_sol_Satni_Mjesecni in the same
                // run.
                result += Q_sol_Satni_Mjesecni[i];
            }

            return result;
        }


        private void Azuriraj_Q_sol_Satni_Mjesecni()
        {
            for (int mjeseci = 0; mjeseci < 12; mjeseci++)
            {
                // Requires Q_sol_Satni to be filled for this run, so it follows
                // Azuriraj_Q_sol_Satni.
                this.Q_sol_Satni_Mjesecni[mjeseci] = Izracunaj_Q_sol_satni_mjesecni(mjeseci);
            }

        }


        private void Azuriraj_Q_sol_k_Satni_Mjesecni()
        {
            for (int mjeseci = 0; mjeseci < 12; mjeseci++)
            {
                // Reads only the heated-direction hours from Azuriraj_Q_sol_k_u_l_Satni.
                this.Q_sol_k_Satni_Mjesecni[mjeseci] = Izracunaj_Q_sol_k_Satni_Mjesecni(mjeseci);
            }

        }


        private void Azuriraj_Q_sol_u_l_Satni_Mjesecni()
        {
            for (int mjeseci = 0; mjeseci < 12; mjeseci++)
            {
                // Reads only the unheated-direction hours.
                this.Q_sol_u_l_Satni_Mjesecni[mjeseci] = Izracunaj_Q_sol_u_l_Satni_Mjesecni(mjeseci);
            }

        }

        private void Azuriraj_Fi_sol_Satni_Mjesecni()
        {
            for (int mjeseci = 0; mjeseci < 12; mjeseci++)
            {
                // Reads the hourly power values set by Azuriraj_Q_sol_Satni.
                this.Fi_sol_Satni_Mjesecni[mjeseci] = Izracunaj_Fi_sol_Satni_Mjesecni(mjeseci);
            }

        }


        private void Azuriraj_Q_sol_Satni()
        {
            for (int mjeseci = 0; mjeseci < 12; mjeseci++)
            {
                for (int sati = 0; sati < 24; sati++)
                {
                    // Heated and unheated hourly energy are added for each hour.
                    this.Q_sol_Satni[mjeseci][sati] = Izracunaj_Q_sol_satni(Q_sol_k_Satni[mjeseci][sati], Q_sol_u_l_Satni[mjeseci][sati]);
                    // Hourly energy in kWh is turned into mean power in W over a 1 h interval.
                    this.Fi_sol_Satni[mjeseci][sati] = SharedGlobals.ConvertFrom_kWh_To_W(Q_sol_Satni[mjeseci][sati], 1d);
                }
            }
        }


        #endregion



        #region Proracun dozracene energije

        #region Faktori

        private float Izracunaj_G_gl(float f_w, float g_okomito)
        {
            float result = 0;

            // For example, 0.9 * 0.6 gives 0.54.
            result = f_w * g_okomito;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }


        private float Izracunaj_G_gl_sh(float f_w, float g_okomito, float f_c)
        {
            float result = 0;

            // Same product with the shading factor. For example, 0.9 * 0.6 * 0.5 gives 0.27.
            result = f_w * g_okomito * f_c;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }



        /// <summary>
        /// Calculates faktor zasjenjenosti, F<sub>sh,gl</sub> <see cref="Proracuni.ToplinskiDobici.ToplinskiDobitak.Izracunaj_F_sh_gl"/> 
        /// </summary>
        /// <param name="g_gl">Vrijednost G<sub>gl</sub> <see cref="Proracuni.ToplinskiDobici.ToplinskiDobitak.Izracunaj_G_gl"/></param>
        /// <param name="g_gl_sh">Vrijednost G<sub>gl,sh</sub> <see cref="Proracuni.ToplinskiDobici.ToplinskiDobitak.Izracunaj_G_gl_sh"/></param>
        private float Izracunaj_F_sh_gl(Orijentacija orijentacija, Mjesec mjesec, Grad grad, float g_gl, float g_gl_sh)
        {
            float result = 0;

            GradCollection.Instance.OdrediGradReferentneZone(grad);

            // The reference climate zone selects which flag column of the factor table must be
            // set.
            ReferentnaKlimatskaZona referentnaZona = GradCollection.Instance.OdrediReferentnuKlimatskuZonu(grad);

            // Find returns null when no row matches month, orientation and zone. The next line
            // therefore requires a matching row, including a zone of Primorska or Kontinentalna.
            GradoviFkoeficijent tFaktoriGradova = GradoviFkoeficijentCollection.Instance.Find(referentnaZona, mjesec, orijentacija);
            float F_with = tFaktoriGradova.F_with;


            // Weighted shading factor ((1 - F_with) * g_gl + F_with * g_gl_sh) / g_gl. For
            // example, with F_with = 0.4, g_gl = 0.54 and g_gl_sh = 0.27, the factor is (0.324 +
            // 0.108) / 0.54 = 0.8. A g_gl of 0 gives a non-finite value, which is reset to 0.
            result = ((1 - F_with) * g_gl + F_with * g_gl_sh) / g_gl;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        #endregion



        #region Ostali faktori

        /// <summary>
        /// External radiative coefficient h_r = 5 * emissivity. For example, an emissivity of 0.9
        /// gives 4.5.
        /// </summary>
        private float Izracunaj_H_r(float epsilon)
        {
            float result = 0;

            // Linear in emissivity. For example, 0.9 gives 4.5 and 0 gives 0.
            result = 5.0f * epsilon;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        /// <summary>
        /// View factor to the sky. A pitched roof gives 1 - tilt/180; for example, 45° gives 0.75.
        /// A flat roof gives 1, and every other element gives 0.5.
        /// </summary>
        private float Izracunaj_F_r_k(GradjevniDio gradjevniDio)
        {
            float result = 0;

            // Pitched roofs are tested before flat roofs, so a type flagged as both is treated as
            // pitched.
            if (gradjevniDio.VrstaGradjevnogDijela.ChkKosiKrov)
            {
                result = 1 - gradjevniDio.KutNagiba / 180;
            }
            else if (gradjevniDio.VrstaGradjevnogDijela.ChkRavniKrov)
            {
                result = 1;
            }
            else
            {
                result = 0.5f;
            }

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;

        }


        private float Izracunaj_F_r_k(Otvor otvor)
        {
            float result = 0;

            // The same tilt formula is used for every opening, whatever its type.
            result = 1 - otvor.KutNagiba / 180;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;

        }



        /// <summary>
        /// Thermal radiation to the sky, Rse * U * A * h_r * Δθ_er. For example, 0.04 * 0.3 * 10 *
        /// 4.5 * 10 = 5.4. The caller divides this by 1000.
        /// </summary>
        private double Izracunaj_Fi_r_k(GradjevniDio gradjevniDio)
        {
            double result = 0;
            // The element's external emissivity gives h_r before it is multiplied in.
            float H_r = Izracunaj_H_r(gradjevniDio.EpsilonVanjski);

            // Uses the whole area Agd, so the radiation term does not depend on orientation.
            result = gradjevniDio.LogProracunU.Rse * gradjevniDio.LogProracunU.U * gradjevniDio.Agd * H_r * Delta_Theta_er;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;

        }



        /// <summary>
        /// Same radiation formula for an opening, using the fixed R_se of 0.04 and the opening's
        /// total area.
        /// </summary>
        private double Izracunaj_Fi_r_k(Otvor otvor)
        {
            double result = 0;
            float H_r = Izracunaj_H_r(otvor.Epsilon);

            // Uses the fixed 0.04, the window U value and the total opening area.
            result = R_se * otvor.Uw * otvor.UkupnaPlostinaW * H_r * Delta_Theta_er;

            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;

        }


        /// <summary>
        /// True only for a pitched roof whose area is split by orientation. It returns false when
        /// the element is not a pitched roof, or when all orientation areas are 0 but the total Agd
        /// is positive. A pitched roof with no area at all returns true and then adds nothing in
        /// the orientation loop.
        /// </summary>
        private bool KosiKrovPoOrijentaciji(GradjevniDio g)
        {
            bool result = true;
            // Adds the eight orientation areas of the element.
            float sum = g.AgdI + g.AgdZ + g.AgdS + g.AgdJ + g.AgdSI + g.AgdSZ + g.AgdJI + g.AgdJZ;
            // For example, a pitched roof with all orientation areas 0 and Agd 40 returns false
            // and falls to the single-lookup branch.
            if (!g.VrstaGradjevnogDijela.ChkKosiKrov || (sum == 0 && g.Agd > 0))
                result = false;

            return result;
        }

        #endregion

        #endregion

        #endregion

        #endregion



        #endregion



        #region Global events



        /// <summary>
        /// Reacts only when greenhouse gains are calculated (mode 2). In manual mode the greenhouse
        /// log does not affect the totals.
        /// </summary>
        private void LogProracunStaklenici_ProracunChanged(object sender, EventArgs e)
        {
            // Mode 1, manual entry, ignores greenhouse log changes.
            if (this.NacinIzracunaStaklenika == 2)
            {
                // Recalculates directly, without the active-zone test that the other handlers
                // apply.
                this.AzurirajProracun();
                this.OnProracunChanged();
            }
        }

        /// <summary>
        /// The coefficient changes of the active zone trigger a recalculation request.
        /// </summary>
        private void _mjeseci_KoeficijentChanged(object sender, EventArgs e)
        {
            // Only the active zone reacts. Other zones pick up the change on a later
            // recalculation.
            if (this.Zona == SharedGlobals.Instance.ActiveZona)
                this.OnProracunChange();
        }

        private void PostavkeZone_ToplinskiDobitakChanged(object sender, EventArgs e)
        {
            if (this.Zona == SharedGlobals.Instance.ActiveZona)
                this.OnProracunChange();
        }

        /// <summary>
        /// Public, so other objects can follow switches between manual and calculated greenhouse
        /// gains.
        /// </summary>
        public event EventHandler NacinIzracunaStaklenikaChanged;
        private void OnNacinIzracunaStaklenikaChanged()
        {
            if (this.NacinIzracunaStaklenikaChanged != null)
            {
                // Suppressed while a project loads, like the other notifications.
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
                    this.NacinIzracunaStaklenikaChanged(this, null);
            }
        }



        /// <summary>
        /// Private. Only SubscribeEvents adds a handler, which links every OnProracunChange to
        /// DobitakSveOstalo_ProracunChange.
        /// </summary>
        private event EventHandler ProracunChange;
        /// <summary>
        /// Recalculation requests are suppressed while a project is loading.
        /// </summary>
        private void OnProracunChange()
        {
            if (this.ProracunChange != null)
            {
                // Events are raised with null arguments.
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
                    this.ProracunChange(this, null);
            }

        }


        /// <summary>
        /// Raised after a recalculation, so listeners can read the updated results.
        /// </summary>
        public event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            if (this.ProracunChanged != null)
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
                    this.ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// Only the zone currently active recalculates. The others wait until they become active.
        /// </summary>
        private void DobitakSveOstalo_ProracunChange(object sender, EventArgs e)
        {
            // An inactive zone ignores the request, and its stored results stay as they were.
            if (this.Zona == SharedGlobals.Instance.ActiveZona)
            {
                this.AzurirajProracun();
                this.OnProracunChanged();
            }
        }

        /// <summary>
        /// Recalculates whichever zone is active, and AzurirajProracun still checks the manager
        /// flag.
        /// </summary>
        private void logNewProject_VrstaObjektaChanged(object sender, EventArgs e)
        {
            // Every object recalculates here, whatever zone is active.
            this.AzurirajProracun();


            this.OnProracunChanged();
        }

        private void ZonaCollection_ToplinskiDobitakChanged(object sender, EventArgs e)
        {
            // Zone gain changes request recalculation only for the active zone.
            if (this.Zona == SharedGlobals.Instance.ActiveZona)
                this.OnProracunChange();
        }

        private void ZonaCollection_PlostinaKorisnePovrsinaChanged(object sender, EventArgs e)
        {
            // A change of useful area affects q spec times area and every Annex formula.
            if (Zona == SharedGlobals.Instance.ActiveZona)
                OnProracunChange();
        }

        private void ZonaCollection_VrstaZoneChanged(object sender, EventArgs e)
        {
            // A change of zone type changes q spec between 5 and 6.
            if (Zona == SharedGlobals.Instance.ActiveZona)
                OnProracunChange();
        }

        private void OtvorCollection_ToplinskiDobitakChanged(object sender, EventArgs e)
        {
            // Opening changes go through OnProracunChange, so they are suppressed while a project
            // is loading.
            if (Zona == SharedGlobals.Instance.ActiveZona)
                OnProracunChange();
        }

        private void _logProracunStaklenici_ErrorsListChanged(object sender, EventArgs e)
        {
            // The log's change is passed to the base notification. This object listens on
            // ErrorsListChange and re-evaluates TD-01 there.
            OnErrorsListChange();
        }

        private void ToplinskiDobitak_ErrorsListChange(object sender, EventArgs e)
        {
            // TD-01 is refreshed before the change is passed on, so listeners see the updated
            // state.
            this.CheckObjectValidity();
            this.OnErrorsListChanged();
        }


        private void GradjevniDio_SolarniDobiciChanged(object sender, EventArgs e)
        {
            // Shared by five part and loss events, and each one triggers at most one request.
            if (Zona == SharedGlobals.Instance.ActiveZona)
                OnProracunChange();
        }


        public event EventHandler InterniTipProracunaChanged;
        private void OnInterniTipProracunaChanged()
        {
            if (this.InterniTipProracunaChanged != null)
            {
                // Suppressed while a project loads, so loading stored values does not notify
                // listeners.
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
                    this.InterniTipProracunaChanged(this, null);
            }

        }

        #endregion



        #region Type converters

        /// <summary>
        /// Shows the yearly text of the totals wrapper as the collapsed row's summary.
        /// </summary>
        class UkupniDobiciConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                // Shows the yearly total as the summary text of the expandable row.
                ToplinskiDobitak instance = context.Instance as ToplinskiDobitak;
                // context.Instance is the ToplinskiDobitak whose property is being drawn.
                return instance.UkupniDobici.StrGodisnjiDobitak;
            }
        }

        class UtjecajZaslonaConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                return "";
            }
        }

        class UnutarnjiDobiciConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                ToplinskiDobitak instance = context.Instance as ToplinskiDobitak;
                // The collapsed row shows the internal gains total as supplied by the wrapper.
                return instance.UnutarnjiMjesecniDobici.Ukupno;
            }
        }

        class StakleniciMjesecniDobiciConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// The greenhouse total is stored in MJ and shown in kWh.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                ToplinskiDobitak instance = (context.Instance as ToplinskiDobitak);
                // Parsed with the current culture, then converted from MJ to kWh. For example, 360
                // becomes 100.00.
                double result = double.Parse(instance.MjesecniDobiciStaklenika.Ukupno);
                return string.Format("{0:0.00}", SharedGlobals.ConvertFrom_MJ_To_kWh(result));
            }
        }

        class OstaliMjesecniDobiciConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// The total of other gains is stored in MJ and shown in kWh.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                ToplinskiDobitak instance = (context.Instance as ToplinskiDobitak);
                // Same conversion as the greenhouse row. For example, 36 MJ shows as 10.00.
                double result = double.Parse(instance.OstaliMjesecniDobici.Ukupno);
                return string.Format("{0:0.00}", SharedGlobals.ConvertFrom_MJ_To_kWh(result));
            }
        }


        /// <summary>
        /// Gives an empty summary. It is used for both the openings row and the building parts row.
        /// </summary>
        class SolarniOtvoriConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                return "";
            }
        }

        /// <summary>
        /// Marking the values exclusive makes the grid offer only Da and Ne, with no free text.
        /// </summary>
        class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] booleans = { "Da", "Ne" };

                return new StandardValuesCollection(booleans);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        class cmbTipMetabolicki : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The first text starts with the prefix that the strTipMetabolicki setter checks.
                // Any other choice selects 2.
                string[] booleans = { "Proračun prema intenzitetu korištenja", "Proračun ovisno o namjeni objekta" };

                return new StandardValuesCollection(booleans);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        class cmbTipAnnex : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The first text matches the strTipAnnex setter exactly. Any other text selects
                // the separate calculation.
                string[] booleans = { "Metabolički dobici i dobici od uređaja", "Odvojeni proračun metaboličkih dobitaka i dobitaka od uređaja" };

                return new StandardValuesCollection(booleans);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        class CmbNacinIzracunaStaklenika : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The "n : " prefixes are what the StrNacinIzracunaStaklenika setter parses.
                string[] booleans = {"1 : Ručni unos dobitaka preko staklenika",
                                         "2 : Računanje dobitaka preko staklenika"};

                return new StandardValuesCollection(booleans);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        class cmbTipObjekti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The first text must match the strTipObjekta setter exactly to select 1.
                string[] booleans = { "Stambene zgrade", "Ostali objekti" };

                return new StandardValuesCollection(booleans);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        class cmbMetabolicki : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Lists only categories flagged as metabolic. The prefix is the 1-based position
                // in the whole collection, which is what the setters expect.
                int index = UnutarnjiDobitakKategorijaCollection.Instance.Count;
                List<string> myList = new List<string>();

                // For example, if only positions 1 and 3 are metabolic, the list shows "2 : ..."
                // and "4 : ...".
                for (int i = 0; i < index; i++)
                {
                    if (UnutarnjiDobitakKategorijaCollection.Instance[i].Metabolicki == 1)
                    {
                        myList.Add((i + 1).ToString() + " : " + UnutarnjiDobitakKategorijaCollection.Instance[i].Naziv);
                    }
                }

                return new StandardValuesCollection(myList);


            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        class cmbUredjaji : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Lists only categories flagged for appliances, using the same 1-based position
                // prefix.
                int index = UnutarnjiDobitakKategorijaCollection.Instance.Count;
                List<string> myList = new List<string>();

                // Positions not flagged for appliances are skipped, but the numbering still counts
                // them.
                for (int i = 0; i < index; i++)
                {
                    if (UnutarnjiDobitakKategorijaCollection.Instance[i].Uredjaji == 1)
                    {
                        myList.Add((i + 1).ToString() + " : " + UnutarnjiDobitakKategorijaCollection.Instance[i].Naziv);
                    }
                }

                return new StandardValuesCollection(myList);


            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        class cmbPovrsine : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {

                // Uses the indexed column of the area catalog, which gives entries in the "n :
                // text" form that the StrAk setter parses.
                return new StandardValuesCollection(UnutarnjiDobitakPovrsineCollection.Instance.GetIndexedColumn("PlostinaKorisnePovrsine"));

            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        class cmbVrstaProracuna : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The three texts match the setter tests in order: a prefix for the technical
                // rule, the "Unos" prefix, and a substring containing "Annexu".
                string[] booleans = { "Proračun unutarnjih dobitaka prema tehničkom propisu", "Unos vrijednosti unutarnjih dobitaka", "Proračun unutarnjih dobitaka prema Annexu G norme 13790" };

                return new StandardValuesCollection(booleans);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }
        #endregion
    }
}
