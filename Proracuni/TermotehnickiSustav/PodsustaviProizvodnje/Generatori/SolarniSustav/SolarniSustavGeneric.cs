/*
 * Models one solar thermal system inside a heat-production subsystem. It keeps the user inputs
 * shown in a property grid in step with a row of the V3_SolarniSustavi table, and it supplies the
 * formula steps that derived classes chain in AzurirajProracun. Construction runs SetupFields for
 * defaults, then inserts or loads the row, then SetupNakonBaze, SubscribeEvents and
 * InitializeErrorList. Most persisted setters store the field only on change, refresh visibility
 * where a flag is involved, raise ProracunChange, notify the grid and issue a one-column UPDATE.
 * Both ProracunChange and the boiler's power-change event end in the public ProracunChanged event.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    /// <summary>
    /// Abstract base for solar systems. Derived classes implement AzurirajProracun and combine the
    /// protected Azuriraj_* and Izracunaj_* steps. Those steps either store an intermediate result
    /// in a property or return it for the caller to pass on. Each Id-backed reference (type,
    /// storage mode, heater mode, purpose, placement, insulation) is looked up from its singleton
    /// collection and persisted through its Id column.
    /// </summary>
    public abstract class SolarniSustavGeneric : Logika, IDatabaseObject
    {
        #region Category names

        /// <summary>
        /// Category texts group the grid rows. The numeric prefixes set their order when the grid
        /// sorts categories alphabetically.
        /// </summary>
        protected const string catOsnovniPodaci = "01. Osnovni podaci";

        protected const string catUlazniPodaci = "02. Ulazni podaci";

        protected const string catToplinskoOpterecenjeSuncanogSpremnika = "03. Proračun toplinskog opterećenja sunčanog spremnika";

        /// <summary>
        /// Shares the "03." prefix with catToplinskoOpterecenjeSuncanogSpremnika, and
        /// catPomocnaEnergija shares "04." with catToplinskiGubici, so within each pair the rest of
        /// the text decides the order.
        /// </summary>
        protected const string catIsporucenaEnergija = "03. Proračun isporučene energije u sustav";

        protected const string catPomocnaEnergija = "04. Proračun pomoćne energije";

        protected const string catToplinskiGubici = "04. Proračun toplinskih gubitaka";

        protected const string catIzlazniPodaci = "05. Izlazni podaci";

        protected const string catSezonskiPodaci = "06. Sezonski podaci";

        #endregion Category names

        #region Protected fields

        /// <summary>
        /// The owning production subsystem. IdPodsustaviProizvodnje is derived from it, P_gen_nom
        /// reads its boilers, SubscribeEvents hooks its Kotlovi event, and the Eta_H_gn and L_H_m
        /// updates read its heating or hot-water system.
        /// </summary>
        protected PodsustavProizvodnje _podsustavProizvodnje;

        protected int _id;

        protected string _naziv;

        protected double _a_efek_povrsina_kolektora;

        /// <summary>
        /// The int flags named _korisnickiUnos_* are stored in the database as numbers. 0 means the
        /// value is defaulted or taken from the collector type, and any nonzero value means the
        /// user enters it. The Chk* properties expose them as bools and the Str* properties as
        /// "Da"/"Ne".
        /// </summary>
        protected int _korisnickiUnos_a1_a2;

        protected TipSolarnihKolektora _tipSolarnihKolektora;

        /// <summary>
        /// Holds the user's a1 value. The Korisnicki_a1 getter returns it only while the a1/a2 flag
        /// is set; otherwise it returns the collector type's a1.
        /// </summary>
        protected double _korisnicki_a1;

        protected double _korisnicki_a2;

        protected int _korisnickiUnos_IAM;

        /// <summary>
        /// Holds the user's IAM value. It is read only while the IAM flag is set; otherwise the
        /// collector type's IAM_faktor is used.
        /// </summary>
        protected double _korisnicki_IAM;

        protected double _ucinkovitost_kolektora_n0;

        protected NacinPohraneTopline _nacinPohraneTopline;

        protected double _v_nom;

        protected double _v_bu;

        protected int _postojiDodatniGrijac;

        protected NacinRadaDodatnogGrijaca _nacinRadaDodatnogGrijaca;

        protected NamjenaSolarnogSustava _namjenaSolarnogSustava;

        protected double _theta_H_setpoint;

        protected int _korisnickiUnos_theta_w;

        protected double _theta_w;

        protected int _korisnickiUnos_theta_cw;

        protected double _theta_cw;

        /// <summary>
        /// Constant 10, returned by Delta_p for the pump-power formula. It is also the value
        /// SetupFields and Postavi_theta_cw_default assign to _theta_cw.
        /// </summary>
        protected const double _delta_p = 10;

        /// <summary>
        /// Monthly irradiation record chosen by region: record 1 when the active city has
        /// ChkKontinentalnaHrvatska set, record 2 otherwise. E_sol_in_a reads its annual total, so
        /// this field must be set before that property is read.
        /// </summary>
        protected MjesecnoZracenjeOzracenostPlohe _I_m_E_sol_in_m;

        protected double _I_m_ukupno;

        protected double _e_sol_in_a;

        protected int _korisnickiUnos_p_aux_nom;

        protected double _p_aux_nom;

        protected int _korisnickiUnos_p_bu_aux_nom;

        /// <summary>
        /// Flow value kept only in memory. The V_protok setter neither persists nor raises events,
        /// and SetupFields starts it at 0.
        /// </summary>
        protected double _V_protok;

        protected double _p_bu_aux_nom;

        protected SmjestajSolarnogSustava _smjestajSolarnogSustava;

        protected IzolacijaCjevovoda _izolacijaCjevovoda;

        /// <summary>
        /// Monthly values copied by Azuriraj_Mjesecni_L_H_m. The field stays null until that method
        /// finds source data.
        /// </summary>
        protected MjesecneVrijednosti _mjesecni_l_H_m;

        /// <summary>
        /// The fields from here to _u_loop hold calculated results. Their public properties have no
        /// DataBase attribute and their setters only assign, so they are recomputed on each
        /// calculation rather than loaded from the row.
        /// </summary>
        protected double _eta_H_gn;

        protected double _f_aux;

        protected double _v_sol;

        protected double _f_st;

        protected double _u_loop_p;

        protected double _ni_loop;

        protected double _u_loop;

        protected int _korisnickiUnos_U_st;

        protected double _u_st;

        protected double _theta_setpoint;

        protected double _eta_rvd;

        #endregion Protected fields

        #region Constructors

        /// <summary>
        /// Leaves every field at its language default. It skips SetupFields, the database,
        /// visibility setup and event subscription, so the collection references stay null.
        /// </summary>
        public SolarniSustavGeneric()
        {
        }

        /// <summary>
        /// Creates a new row for a system under the given production subsystem. The subsystem is
        /// stored in the field directly, so no UPDATE runs before the INSERT.
        /// </summary>
        public SolarniSustavGeneric(PodsustavProizvodnje podsustavProizvodnje, NamjenaSolarnogSustava namjena)
        {
            _podsustavProizvodnje = podsustavProizvodnje;
            // Defaults must be in place first, because CreateSQLInsert builds the INSERT from the
            // current property values.
            SetupFields();

            // A null purpose keeps the collection default chosen in SetupFields. A non-null one
            // overrides it before the INSERT, so the row is created with it.
            if (namjena != null)
                _namjenaSolarnogSustava = namjena;

            // CreateSQLInsert builds the INSERT from this object, ExecuteNonQuery runs it, and
            // GetLastInsertedId then reads the new key. Keep the two calls adjacent, because every
            // later UPDATE targets the row by _id.
            string sqlInsertSolarniKolektor = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlInsertSolarniKolektor);
            _id = DataBase.ManageDB.GetLastInsertedId();
            // Goes through the Naziv setter, which issues an UPDATE. For example, id 7 gives the
            // name "Solarni sustav 7".
            this.Naziv = "Solarni sustav " + _id;
            // Runs after the row exists and every value is final, because
            // HandlePropertiesVisibility reads the flags, PostojiDodatniGrijac and
            // NamjenaSolarnogSustava.Id.
            SetupNakonBaze();
            // Needs _podsustavProizvodnje to be non-null and to expose Kotlovi, because
            // SubscribeEvents attaches to its boiler event.
            SubscribeEvents();
            InitializeErrorList();

            // Only this creating constructor calls CheckObjectValidity; the two loading
            // constructors stop after InitializeErrorList.
            CheckObjectValidity();
        }

        /// <summary>
        /// Builds the object from a reader that the caller has already positioned on a row. The
        /// reader is not advanced or closed here.
        /// </summary>
        public SolarniSustavGeneric(DbDataReader dr)
        {
            SetupFields();
            // The row is handed to InitializeObject through FillObject after the defaults, so
            // columns present in the row replace the SetupFields values.
            FillObject(dr);
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Loads one row by primary key and manages its own reader.
        /// </summary>
        public SolarniSustavGeneric(int id)
        {
            SetupFields();

            // The id is concatenated into the SQL text, and only the first row returned is read.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + id + "'");
            // When no row matches, FillObject is skipped, the fields keep their SetupFields
            // defaults and _id stays 0.
            if (dr.Read())
                FillObject(dr);
            // The reader is closed before the visibility, event and error-list setup runs.
            dr.Close();
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
        }

        #endregion Constructors

        #region Public & Protected methods

        /// <summary>
        /// Implemented by derived classes to recompute all results using the protected steps below.
        /// </summary>
        public abstract void AzurirajProracun();

        /// <summary>
        /// Assigns fields directly rather than through the setters, so setting defaults writes
        /// nothing to the database and raises no events. Derived classes can override it to add
        /// their own defaults. Every collection-backed default comes from that collection's
        /// GetDefault.
        /// </summary>
        protected virtual void SetupFields()
        {
            this.CorrespondingTable = "V3_SolarniSustavi";
            _a_efek_povrsina_kolektora = 0;
            _ucinkovitost_kolektora_n0 = 0.8;
            _izolacijaCjevovoda = IzolacijaCjevovoda_Collection.Instance.GetDefault();
            _tipSolarnihKolektora = TipSolarnihKolektora_Collection.Instance.GetDefault();
            _namjenaSolarnogSustava = NamjenaSolarnogSustava_Collection.Instance.GetDefault();

            _korisnickiUnos_a1_a2 = 0;
            _korisnickiUnos_IAM = 0;
            _korisnickiUnos_U_st = 0;

            _korisnicki_a1 = 0;
            _korisnicki_a2 = 0;
            _korisnicki_IAM = 0;

            _korisnickiUnos_p_aux_nom = 0;
            // The area was set to 0 just above, so P_aux_nom starts at 25 + 2 * 0 = 25. This is
            // the same formula that Postavi_P_aux_nom_default applies later with the real area.
            _p_aux_nom = 25 + 2 * _a_efek_povrsina_kolektora;
            _V_protok = 0;
            _korisnickiUnos_p_bu_aux_nom = 0;
            _p_bu_aux_nom = 0;

            _korisnickiUnos_theta_w = 0;
            _theta_w = 40;

            _korisnickiUnos_theta_cw = 0;
            // With _delta_p = 10, the cold-water temperature defaults to 10, matching the
            // description of strTheta_cw.
            _theta_cw = _delta_p;

            _ucinkovitost_kolektora_n0 = 0.8;

            _nacinPohraneTopline = NacinPohraneTopline_Collection.Instance.GetDefault();
            _nacinRadaDodatnogGrijaca = NacinRadaDodatnogGrijaca_Collection.Instance.GetDefault();
            _smjestajSolarnogSustava = SmjestajSolarnogSustava_Collection.Instance.GetDefault();

            // Casts the global active city to Grad. An active city must therefore exist before any
            // constructor that calls SetupFields runs.
            Grad grad = (Grad)SharedGlobals.Instance.ActiveGrad;
            if (grad.ChkKontinentalnaHrvatska)
            {
                _I_m_E_sol_in_m = MjesecnoZracenjeOzracenostPlohe_Collection.Instance.Find(1);
            }
            else
            {
                _I_m_E_sol_in_m = MjesecnoZracenjeOzracenostPlohe_Collection.Instance.Find(2);
            }

            _korisnicki_a1 = 0;
            _korisnicki_a2 = 0;
            _korisnicki_IAM = 0;

            _u_st = 0;
        }

        /// <summary>
        /// Virtual hook run after values are loaded or inserted. The base version only applies the
        /// visibility and read-only rules.
        /// </summary>
        protected virtual void SetupNakonBaze()
        {
            HandlePropertiesVisibility();
        }

        /// <summary>
        /// Passes the reader to InitializeObject with this object as target. The catch rethrows
        /// with throw;, so the original exception and stack trace reach the caller unchanged.
        /// </summary>
        protected void FillObject(DbDataReader dr)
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

        /// <summary>
        /// Routes the private ProracunChange event, raised by setters, into ProracunChanged. It
        /// also makes a change to the boiler's rated power raise ProracunChanged, because that
        /// value feeds P_gen_nom.
        /// </summary>
        private void SubscribeEvents()
        {
            ProracunChange += new EventHandler(SolarniSustav_ProracunChange);
            this.PodsustavProizvodnje.Kotlovi.NazivnaSnagaKotlaChanged += new EventHandler(NazivnaSnagaKotla_ProracunChanged);
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares the target
        /// and the method, so it matches the handler added in SubscribeEvents.
        /// </summary>
        private void UnsubscribeEvents()
        {
            ProracunChange -= new EventHandler(SolarniSustav_ProracunChange);
            this.PodsustavProizvodnje.Kotlovi.NazivnaSnagaKotlaChanged -= new EventHandler(NazivnaSnagaKotla_ProracunChanged);
        }

        /// <summary>
        /// Detaches both handlers and then deletes the row that CreateSQLDelete builds for the
        /// object passed in. The handlers must go first so that the boiler no longer holds a
        /// reference to this system.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion Public method

        #region Public properties

        /// <summary>
        /// Fixed display name used for this object type, independent of Naziv.
        /// </summary>
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Solarni sustav";
            }
        }

        /// <summary>
        /// Primary key filled by GetLastInsertedId or from the loaded row. Its setter only assigns
        /// and never writes to the database.
        /// </summary>
        [ReadOnly(true)]
        [DisplayName("#")]
        [PropertyOrder(100)]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj solarnog sustava")]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [PropertyOrder(101)]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        public string Naziv
        {
            // A null name is normalised to "" and stored, so the getter never returns null.
            get
            {
                if (_naziv == null)
                    _naziv = "";
                return _naziv;
            }
            set
            {
                // Writes only when the text differs. It notifies the grid but does not raise
                // ProracunChange, because the name does not affect results.
                if (_naziv != value)
                {
                    this._naziv = value;
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Not persisted as an object. Its setter writes the IdPodsustaviProizvodnje column on
        /// every assignment, even an unchanged one, and raises no events.
        /// </summary>
        [Browsable(false)]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get
            {
                return _podsustavProizvodnje;
            }
            set
            {
                _podsustavProizvodnje = value;
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviProizvodnje"));
            }
        }

        /// <summary>
        /// Persisted form of the owner link. The getter returns 0 when there is no owner. The
        /// setter resolves the id with PodsustavProizvodnjeCollection.Find and assigns it through
        /// PodsustavProizvodnje, so it also issues an UPDATE.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdPodsustaviProizvodnje
        {
            get
            {
                if (this.PodsustavProizvodnje != null)
                    return this.PodsustavProizvodnje.Id;
                else
                    return 0;
            }
            set
            {
                this.PodsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Effective collector area, an input to f_st, U_loop_p, U_loop and the default pump power.
        /// The setter does not recompute P_aux_nom; that happens through Azuriraj_P_aux_nom or when
        /// the p_aux_nom flag changes.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double A_EfektivnaPovrsinaKolektora
        {
            get
            {
                return _a_efek_povrsina_kolektora;
            }
            set
            {
                // On a real change this runs the usual setter sequence: store the value, raise
                // ProracunChange so results are recalculated, refresh the grid, then UPDATE only
                // this column.
                if (_a_efek_povrsina_kolektora != value)
                {
                    _a_efek_povrsina_kolektora = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "A_EfektivnaPovrsinaKolektora"));
                }
            }
        }

        [PropertyOrder(102)]
        [DefaultValue("0,00")]
        [DisplayName("A")]
        [Description("Efektivna površina kolektora (bez okvira) [m2].")]
        [Category(catUlazniPodaci)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strA_EfektivnaPovrsinaKolektora
        {
            get
            {
                // Shown with two decimals; the decimal separator follows the current culture.
                return String.Format("{0:0.00}", A_EfektivnaPovrsinaKolektora);
            }
            set
            {
                // Parses with the current culture. If parsing fails, num is 0, so text such as
                // "abc" sets the area to 0. The value passes through float, so it is held to
                // single precision before being stored as a double.
                float num;
                Single.TryParse(value, out num);
                A_EfektivnaPovrsinaKolektora = num;
            }
        }

        /// <summary>
        /// Stored flag for manual a1, a2 and η0. Changing it re-applies visibility first, so the
        /// grid immediately makes those rows editable or read-only.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_a1_a2
        {
            get
            {
                return _korisnickiUnos_a1_a2;
            }
            set
            {
                if (_korisnickiUnos_a1_a2 != value)
                {
                    this._korisnickiUnos_a1_a2 = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_a1_a2"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_a1_a2_eta
        {
            get
            {
                if (KorisnickiUnos_a1_a2 == 0)
                    return false;
                else
                    return true;
            }
            // Maps true to 1 and false to 0. The flag is written first because Postavi_n0_default
            // reads it: switching manual entry off resets η0 to 0.8, while switching it on keeps
            // the current η0.
            set
            {
                int num;
                if (!value)
                    num = 0;
                else
                    num = 1;

                if (this.KorisnickiUnos_a1_a2 != num)
                {
                    this.KorisnickiUnos_a1_a2 = num;
                    Postavi_n0_default();
                }
            }
        }

        [DefaultValue("Ne")]
        [PropertyOrder(304)]
        [Description("Definira da li korisnik ručno unosi a1, a2 i η0 koeficijente.")]
        [DisplayName("Korisnički unos a1, a2 i η0")]
        [Category(catUlazniPodaci)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrChkKorisnickiUnos_a1_a2_eta
        {
            get
            {
                if (ChkKorisnickiUnos_a1_a2_eta)
                    return "Da";
                else
                    return "Ne";
            }
            // Only the exact, case-sensitive text "Da" turns the flag on; any other text,
            // including "da", turns it off.
            set
            {
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                this.ChkKorisnickiUnos_a1_a2_eta = chk;
            }
        }

        /// <summary>
        /// Collector type that supplies a1 and IAM when they are not entered by hand. It is
        /// persisted through the IdTipSolarnihKolektora column.
        /// </summary>
        [Browsable(false)]
        public TipSolarnihKolektora TipSolarnihKolektora
        {
            get
            {
                return _tipSolarnihKolektora;
            }
            set
            {
                if (_tipSolarnihKolektora != value)
                {
                    _tipSolarnihKolektora = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipSolarnihKolektora"));
                }
            }
        }

        [Category(catUlazniPodaci)]
        [Description("Tip solarnih kolektora (o njemu ovisi koeficijent a1 i faktor IAM) [W/m2 K].")]
        [Browsable(true)]
        [PropertyOrder(103)]
        [TypeConverter(typeof(cmbTipSolarnihKolektora))]
        [ReadOnly(false)]
        [Hidable(true)]
        [DisplayName("Tip solarnih kolektora")]
        [DefaultValue("Neostakljeni apsorber")]
        public string strTipSolarnihKolektora
        {
            get
            {
                if (this.TipSolarnihKolektora != null)
                    return this.TipSolarnihKolektora.Naziv;
                else
                    return "";
            }
            // Expects the dropdown text to start with the numeric Id followed by a colon; for
            // example, "3:..." selects Id 3. Text without a colon makes IndexOf return -1, and
            // Substring then throws ArgumentOutOfRangeException.
            set
            {
                int num = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.TipSolarnihKolektora = TipSolarnihKolektora_Collection.Instance.Find(num);
            }
        }

        /// <summary>
        /// The getter returns 0 when no type is set. The setter resolves the id through the
        /// collection and assigns it through TipSolarnihKolektora, so a change raises events and
        /// issues an UPDATE.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdTipSolarnihKolektora
        {
            get
            {
                if (this.TipSolarnihKolektora != null)
                    return this.TipSolarnihKolektora.Id;
                else
                    return 0;
            }
            set
            {
                this.TipSolarnihKolektora = TipSolarnihKolektora_Collection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double Korisnicki_a1
        {
            // Returns the stored user value only while manual entry is on; otherwise it returns
            // the current collector type's a1, which needs a non-null type. The setter compares
            // against the stored field, not against what the getter returns.
            get
            {
                if (ChkKorisnickiUnos_a1_a2_eta)
                    return _korisnicki_a1;
                else
                    return _tipSolarnihKolektora.a1;
            }
            set
            {
                if (this._korisnicki_a1 != value)
                {
                    this._korisnicki_a1 = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Korisnicki_a1"));
                }
            }
        }

        [Category(catUlazniPodaci)]
        [DefaultValue("0,80")]
        [PropertyOrder(105)]
        [Description("Koeficijent toplinskih gubitaka kolektora prvog reda. Koristi se za izračun koeficijenta toplinskih gubitaka kolektorskog kruga.")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Koeficijent a1")]
        public string strKoef_a1
        {
            get
            {
                return String.Format("{0:0.0000}", Korisnicki_a1);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                Korisnicki_a1 = num;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double Korisnicki_a2
        {
            // When manual entry is off this returns 0 rather than a type value, so only a
            // user-entered a2 adds the a2 * 40 term to U_loop.
            get
            {
                if (ChkKorisnickiUnos_a1_a2_eta)
                    return _korisnicki_a2;
                else
                    return 0;
            }
            set
            {
                if (this._korisnicki_a2 != value)
                {
                    this._korisnicki_a2 = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Korisnicki_a2"));
                }
            }
        }

        [DefaultValue("0,0")]
        [DisplayName("Koeficijent a2")]
        [PropertyOrder(105)]
        [Description("Koeficijent toplinskih gubitaka kolektora prvog reda. Koristi se za izračun koeficijenta toplinskih gubitaka kolektorskog kruga.")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(catUlazniPodaci)]
        public string strKoef_a2
        {
            get
            {
                return String.Format("{0:0.0000}", Korisnicki_a2);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                Korisnicki_a2 = num;
            }
        }

        /// <summary>
        /// Collector efficiency η0 used in the Y_H and Y_W terms. It is reset to 0.8 by
        /// Postavi_n0_default whenever manual a1/a2/η0 entry is switched off.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double UcinkovitostKolektora_n0
        {
            get
            {
                return _ucinkovitost_kolektora_n0;
            }
            set
            {
                if (_ucinkovitost_kolektora_n0 != value)
                {
                    this._ucinkovitost_kolektora_n0 = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UcinkovitostKolektora_n0"));
                }
            }
        }

        [PropertyOrder(105)]
        [DisplayName("η 0")]
        [Category(catUlazniPodaci)]
        [DefaultValue("0,80")]
        [Description("Učinkovitost solarnog kolektora kada je temperatura u kolektoru jednaka temeperaturi okoline [-].")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strUcinkovitostKolektora_n0
        {
            get
            {
                return String.Format("{0:0.0000}", UcinkovitostKolektora_n0);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                UcinkovitostKolektora_n0 = num;
            }
        }

        /// <summary>
        /// Stored flag for manual IAM. As with the a1/a2 flag, visibility is refreshed before
        /// events are raised.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_IAM
        {
            get
            {
                return _korisnickiUnos_IAM;
            }
            set
            {
                if (_korisnickiUnos_IAM != value)
                {
                    _korisnickiUnos_IAM = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_IAM"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_IAM
        {
            get
            {
                if (KorisnickiUnos_IAM == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int num;
                if (!value)
                    num = 0;
                else
                    num = 1;

                if (this.KorisnickiUnos_IAM != num)
                    this.KorisnickiUnos_IAM = num;
            }
        }

        [Browsable(true)]
        [Description("Definira da li korisnik ručno unosi IAM faktora, inače se uzima iz tipa kolektora.")]
        [DefaultValue("Ne")]
        [Category(catUlazniPodaci)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [DisplayName("Korisnički unos IAM")]
        [PropertyOrder(304)]
        public string StrChkKorisnickiUnos_IAM
        {
            get
            {
                if (ChkKorisnickiUnos_IAM)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                this.ChkKorisnickiUnos_IAM = chk;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double Korisnicki_IAM
        {
            // Returns the user value while manual IAM is on; otherwise it returns the collector
            // type's IAM_faktor, which needs a non-null type.
            get
            {
                if (ChkKorisnickiUnos_IAM)
                    return _korisnicki_IAM;
                else
                    return _tipSolarnihKolektora.IAM_faktor;
            }
            set
            {
                if (this._korisnicki_IAM != value)
                {
                    this._korisnicki_IAM = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Korisnicki_IAM"));
                }
            }
        }

        [DefaultValue("0,80")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [DisplayName("IAM")]
        [PropertyOrder(105)]
        [Description("Faktor promjene kuta upadnog zračenja. [-]")]
        public string strFaktor_IAM
        {
            get
            {
                return String.Format("{0:0.00}", Korisnicki_IAM);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                Korisnicki_IAM = num;
            }
        }

        /// <summary>
        /// Storage mode whose Faktor_a through Faktor_f are the coefficients of the Q_sol_out
        /// polynomials.
        /// </summary>
        [Browsable(false)]
        public NacinPohraneTopline NacinPohraneTopline
        {
            get
            {
                return _nacinPohraneTopline;
            }
            set
            {
                if (_nacinPohraneTopline != value)
                {
                    this._nacinPohraneTopline = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNacinPohraneTopline"));
                }
            }
        }

        [PropertyOrder(106)]
        [DisplayName("Nacin pohrane topline")]
        [DefaultValue("Kolektorski krug spojen na spremnik")]
        [TypeConverter(typeof(cmbNacinPohraneTopline))]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Description("Način pohrane topline [-].")]
        public string strNacinPohraneTopline
        {
            get
            {
                if (this.NacinPohraneTopline != null)
                    return this.NacinPohraneTopline.Naziv;
                else
                    return "";
            }
            set
            {
                int num = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.NacinPohraneTopline = NacinPohraneTopline_Collection.Instance.Find(num);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdNacinPohraneTopline
        {
            get
            {
                if (this.NacinPohraneTopline != null)
                    return this.NacinPohraneTopline.Id;
                else
                    return 0;
            }
            set
            {
                this.NacinPohraneTopline = NacinPohraneTopline_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Nominal tank volume. It divides V_bu in f_aux and is scaled by (1 - f_aux) to give
        /// V_sol.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double V_nom
        {
            get
            {
                return _v_nom;
            }
            set
            {
                if (_v_nom != value)
                {
                    this._v_nom = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V_nom"));
                }
            }
        }

        [Description("Nazivni volumen spremnika na koji je spojen sustav sunčevih kolektora  [l].")]
        [PropertyOrder(200)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(catUlazniPodaci)]
        [DefaultValue("0,00")]
        [DisplayName("V nom")]
        public string strV_nom
        {
            get
            {
                return String.Format("{0:0.00}", V_nom);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                V_nom = num;
            }
        }

        /// <summary>
        /// Part of the tank heated by the extra heater; it is the numerator of f_aux.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double V_bu
        {
            get
            {
                return _v_bu;
            }
            set
            {
                if (_v_bu != value)
                {
                    this._v_bu = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V_bu"));
                }
            }
        }

        /// <summary>
        /// Starts hidden; HandlePropertiesVisibility shows it only when PostojiDodatniGrijac is 1.
        /// </summary>
        [Category(catUlazniPodaci)]
        [PropertyOrder(301)]
        [Hidable(true)]
        [DisplayName("V bu")]
        [DefaultValue("0,00")]
        [Description("Volumen dijela spremnika između vrha spremnika i donjeg dijela dodatnog izvora topline (el. grijača ili izmjenjivača) - dio volumena spremnika koji je grijan dodatnim generatorom topline [l].")]
        [ReadOnly(false)]
        [Browsable(false)]
        public string strV_bu
        {
            get
            {
                return String.Format("{0:0.00}", V_bu);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                V_bu = num;
            }
        }

        /// <summary>
        /// Unlike the other setters, this one has no change check and raises no events. Every
        /// assignment writes the column, and visibility is not refreshed here.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int PostojiDodatniGrijac
        {
            get
            {
                return _postojiDodatniGrijac;
            }
            set
            {
                _postojiDodatniGrijac = value;
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PostojiDodatniGrijac"));
            }
        }

        [DefaultValue("Da")]
        [ReadOnly(true)]
        [DisplayName("Postoji dodatni grijač")]
        [Description("Dodatni grijač se odnosi na kotao. Ukoliko kotao nije definiran, solarni sustav podrazumijeva da nema dodatnog grijača.")]
        [Category(catOsnovniPodaci)]
        [PropertyOrder(105)]
        [Browsable(true)]
        public string StrPostojiDodatniGrijac
        {
            // Read-only display. Only the exact value 1 shows "Da"; 0 and any other number show
            // "Ne".
            get
            {
                if (this.PostojiDodatniGrijac == 1)
                    return "Da";
                else
                    return "Ne";
            }
        }

        /// <summary>
        /// Heater operating mode. Its RegulacijskiKoeficijentX is the x factor in f_aux.
        /// </summary>
        [Browsable(false)]
        public NacinRadaDodatnogGrijaca NacinRadaDodatnogGrijaca
        {
            get
            {
                return _nacinRadaDodatnogGrijaca;
            }
            set
            {
                if (_nacinRadaDodatnogGrijaca != value)
                {
                    this._nacinRadaDodatnogGrijaca = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNacinRadaDodatnogGrijaca"));
                }
            }
        }

        [DefaultValue("Dodatni grijač je stalno uključen")]
        [PropertyOrder(105)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [DisplayName("Nacin rada dodatnog grijaca")]
        [TypeConverter(typeof(cmbNacinRadaDodatnogGrijaca))]
        [Description("Način rada dodatnog grijača (generatora topline) - regulacijski koeficijent  [-].")]
        [Browsable(true)]
        [Hidable(true)]
        public string strNacinRadaDodatnogGrijaca
        {
            get
            {
                if (this.NacinRadaDodatnogGrijaca != null)
                    return this.NacinRadaDodatnogGrijaca.Naziv;
                else
                    return "";
            }
            set
            {
                int num = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.NacinRadaDodatnogGrijaca = NacinRadaDodatnogGrijaca_Collection.Instance.Find(num);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdNacinRadaDodatnogGrijaca
        {
            get
            {
                if (this.NacinRadaDodatnogGrijaca != null)
                    return this.NacinRadaDodatnogGrijaca.Id;
                else
                    return 0;
            }
            set
            {
                this.NacinRadaDodatnogGrijaca = NacinRadaDodatnogGrijaca_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Purpose of the system. Its Id decides whether Eta_H_gn and L_H_m come from the heating
        /// system or the hot-water system, and whether the heating flow temperature row is shown.
        /// The setter therefore also refreshes visibility.
        /// </summary>
        [Browsable(false)]
        public NamjenaSolarnogSustava NamjenaSolarnogSustava
        {
            get
            {
                return _namjenaSolarnogSustava;
            }
            set
            {
                if (_namjenaSolarnogSustava != value)
                {
                    this._namjenaSolarnogSustava = value;
                    OnProracunChange();
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNamjenaSolarnogSustava"));
                }
            }
        }

        /// <summary>
        /// Marked read-only, so the grid cannot change the purpose; it is set by the creating
        /// constructor or through the Id property.
        /// </summary>
        [TypeConverter(typeof(cmbNamjenaSolarnogSustava))]
        [Category(catOsnovniPodaci)]
        [DisplayName("Namjena solarnog sustava")]
        [DefaultValue("Samo za pripremu PTV")]
        [Description("Namjena solarnog sustava [-].")]
        [ReadOnly(true)]
        [PropertyOrder(106)]
        public string strNamjenaSolarnogSustava
        {
            get
            {
                if (this.NamjenaSolarnogSustava != null)
                    return this.NamjenaSolarnogSustava.Naziv;
                else
                    return "";
            }
            set
            {
                int num = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.NamjenaSolarnogSustava = NamjenaSolarnogSustava_Collection.Instance.Find(num);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdNamjenaSolarnogSustava
        {
            get
            {
                if (this.NamjenaSolarnogSustava != null)
                    return this.NamjenaSolarnogSustava.Id;
                else
                    return 0;
            }
            set
            {
                this.NamjenaSolarnogSustava = NamjenaSolarnogSustava_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Heating flow temperature. It is shown only when the purpose Id is not 1.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Theta_H_setpoint
        {
            get
            {
                return _theta_H_setpoint;
            }
            set
            {
                if (_theta_H_setpoint != value)
                {
                    _theta_H_setpoint = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_H_setpoint"));
                }
            }
        }

        [ReadOnly(false)]
        [Hidable(true)]
        [PropertyOrder(310)]
        [Category(catUlazniPodaci)]
        [DefaultValue("0,00")]
        [Description("Temperatura polaza grijanja [°C].")]
        [DisplayName("Θ H,setpoint")]
        [Browsable(false)]
        public string strTheta_H_setpoint
        {
            get
            {
                return String.Format("{0:0.00}", Theta_H_setpoint);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                Theta_H_setpoint = num;
            }
        }

        /// <summary>
        /// Turning manual entry off resets Theta_w to 40 through Postavi_theta_w_default; turning
        /// it on keeps the current value. This setter raises no ProracunChange itself: the Theta_w
        /// setter does so, and only if the reset actually changes the value.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_theta_w
        {
            get
            {
                return _korisnickiUnos_theta_w;
            }
            set
            {
                if (_korisnickiUnos_theta_w != value)
                {
                    this._korisnickiUnos_theta_w = value;
                    Postavi_theta_w_default();
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_theta_w"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_theta_w
        {
            get
            {
                if (KorisnickiUnos_theta_w == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int num;
                if (!value)
                    num = 0;
                else
                    num = 1;

                if (this.KorisnickiUnos_theta_w != num)
                    this.KorisnickiUnos_theta_w = num;
            }
        }

        [DefaultValue("Ne")]
        [ReadOnly(false)]
        [Description("Definira da li se tražena temperatura PTV-a unosi ručno. Ako se ne unosi ručno, za vrijednost se uzima 40 C. [-]")]
        [PropertyOrder(302)]
        [Category(catUlazniPodaci)]
        [TypeConverter(typeof(cmbBool))]
        [DisplayName("Korisnički unos Θ w")]
        [Browsable(true)]
        public string StrChkKorisnickiUnos_theta_w
        {
            get
            {
                if (ChkKorisnickiUnos_theta_w)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                this.ChkKorisnickiUnos_theta_w = chk;
            }
        }

        /// <summary>
        /// Hot-water temperature, an input of Izracunaj_theta_ref_PTV.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double Theta_w
        {
            get
            {
                return _theta_w;
            }
            set
            {
                if (_theta_w != value)
                {
                    _theta_w = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_w"));
                }
            }
        }

        [DisplayName("Θ w")]
        [Description("Tražena temperatura PTV [°C].")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [PropertyOrder(303)]
        [DefaultValue("40,00")]
        public string strTheta_w
        {
            get
            {
                return String.Format("{0:0.00}", Theta_w);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                Theta_w = num;
            }
        }

        /// <summary>
        /// Same pattern as the Θw flag. Switching it off resets Theta_cw to _delta_p (10) through
        /// Postavi_theta_cw_default, and any event comes from the Theta_cw setter.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_theta_cw
        {
            get
            {
                return _korisnickiUnos_theta_cw;
            }
            set
            {
                if (_korisnickiUnos_theta_cw != value)
                {
                    this._korisnickiUnos_theta_cw = value;
                    Postavi_theta_cw_default();
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_theta_cw"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_theta_cw
        {
            get
            {
                if (KorisnickiUnos_theta_cw == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int num;
                if (!value)
                    num = 0;
                else
                    num = 1;

                if (this.KorisnickiUnos_theta_cw != num)
                    this.KorisnickiUnos_theta_cw = num;
            }
        }

        [TypeConverter(typeof(cmbBool))]
        [PropertyOrder(304)]
        [Description("Definira da li se temperatura hladne sanitarne vode unosi ručno. Ako se ne unosi ručno, za vrijednost se uzima 10 °C. [-]")]
        [DefaultValue("Ne")]
        [Category(catUlazniPodaci)]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Korisnički unos Θ cw")]
        public string StrChkKorisnickiUnos_theta_cw
        {
            get
            {
                if (ChkKorisnickiUnos_theta_cw)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                this.ChkKorisnickiUnos_theta_cw = chk;
            }
        }

        /// <summary>
        /// Cold-water temperature, an input of Izracunaj_theta_ref_PTV.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double Theta_cw
        {
            get
            {
                return _theta_cw;
            }
            set
            {
                if (_theta_cw != value)
                {
                    this._theta_cw = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_cw"));
                }
            }
        }

        [DefaultValue("10,00")]
        [Category(catUlazniPodaci)]
        [PropertyOrder(305)]
        [Browsable(true)]
        [ReadOnly(false)]
        [Description("Temperatura hladne sanitarne vode [°C].")]
        [DisplayName("Θ cw")]
        public string strTheta_cw
        {
            get
            {
                return String.Format("{0:0.00}", Theta_cw);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                Theta_cw = num;
            }
        }

        /// <summary>
        /// Visibility is refreshed before the default is applied. Switching manual entry off
        /// recomputes P_aux_nom from the current area; for example, A = 10 gives 25 + 2 * 10 = 45.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_p_aux_nom
        {
            get
            {
                return _korisnickiUnos_p_aux_nom;
            }
            set
            {
                if (_korisnickiUnos_p_aux_nom != value)
                {
                    this._korisnickiUnos_p_aux_nom = value;
                    HandlePropertiesVisibility();
                    Postavi_P_aux_nom_default();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_p_aux_nom"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_p_aux_nom
        {
            get
            {
                if (KorisnickiUnos_p_aux_nom == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int num;
                if (!value)
                    num = 0;
                else
                    num = 1;

                if (this.KorisnickiUnos_p_aux_nom != num)
                    this.KorisnickiUnos_p_aux_nom = num;
            }
        }

        [Description("Definira da li se nazivna snaga kolektorskog kruga unosi ručno. Ako se ne unosi ručno, za vrijednost se uzima P = 25 + 2 * A [-].")]
        [Browsable(true)]
        [DefaultValue("Ne")]
        [PropertyOrder(400)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [DisplayName("Korisnički unos P aux, nom")]
        public string StrChkKorisnickiUnos_p_aux_nom
        {
            get
            {
                if (ChkKorisnickiUnos_p_aux_nom)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                this.ChkKorisnickiUnos_p_aux_nom = chk;
            }
        }

        /// <summary>
        /// Rated power of the collector-loop pump. It is multiplied by t_aux in
        /// Izracunaj_W_col_aux.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double P_aux_nom
        {
            get
            {
                return _p_aux_nom;
            }
            set
            {
                if (_p_aux_nom != value)
                {
                    this._p_aux_nom = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_aux_nom"));
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("P aux nom")]
        [DefaultValue("25,00")]
        [Description("Nazivna snaga pupme kolekcijskog kruga [W].")]
        [Category(catUlazniPodaci)]
        [PropertyOrder(401)]
        public string strP_aux_nom
        {
            get
            {
                return String.Format("{0:0.00}", P_aux_nom);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                P_aux_nom = num;
            }
        }

        /// <summary>
        /// Unlike the other flag setters, this one does not reset the value. It only switches
        /// strP_bu_aux_nom between editable and read-only and shows or hides the Δp, flow and
        /// boiler-power rows that the formula uses.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_P_bu_aux_nom
        {
            get
            {
                return _korisnickiUnos_p_bu_aux_nom;
            }
            set
            {
                if (_korisnickiUnos_p_bu_aux_nom != value)
                {
                    this._korisnickiUnos_p_bu_aux_nom = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_bu_aux_nom"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_P_bu_aux_nom
        {
            get
            {
                if (KorisnickiUnos_P_bu_aux_nom == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int num;
                if (!value)
                    num = 0;
                else
                    num = 1;

                if (this.KorisnickiUnos_P_bu_aux_nom != num)
                    this.KorisnickiUnos_P_bu_aux_nom = num;
            }
        }

        [PropertyOrder(401)]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [DisplayName("Korisnički unos P bu,aux,nom")]
        [Browsable(true)]
        [DefaultValue("Ne")]
        [Description("Definira da li korisnik ručno unosi nazivna snaga pumpe, inače se računa putem formule.")]
        [TypeConverter(typeof(cmbBool))]
        public string StrChkKorisnickiUnos_P_bu_aux_nom
        {
            get
            {
                if (ChkKorisnickiUnos_P_bu_aux_nom)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                this.ChkKorisnickiUnos_P_bu_aux_nom = chk;
            }
        }

        /// <summary>
        /// Taken from the first boiler only, using its Fi_Pn; 0 when the subsystem has no boilers.
        /// It is the input of Izracunaj_V_protok.
        /// </summary>
        [Browsable(false)]
        public double P_gen_nom
        {
            get
            {
                if (this.PodsustavProizvodnje.BrojKotlova != 0)
                    return this.PodsustavProizvodnje.Kotlovi[0].Fi_Pn;
                else
                    return 0;
            }
        }

        [ReadOnly(true)]
        [Description("Nazivna snaga dodatnog generatora topline (kotla) [kW]. Podatak se automatski preuzima iz definiranog kotla.")]
        [Browsable(false)]
        [DisplayName("P gen,nom")]
        [PropertyOrder(402)]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Category(catUlazniPodaci)]
        public string strP_gen_nom
        {
            get
            {
                return String.Format("{0:0.00}", P_gen_nom);
            }
        }

        /// <summary>
        /// Exposes the constant _delta_p (10) for the pump-power formula; it has no setter and is
        /// not persisted.
        /// </summary>
        [Browsable(false)]
        public double Delta_p
        {
            get
            {
                return (_delta_p);
            }
        }

        [Browsable(false)]
        [PropertyOrder(402)]
        [Description("Pad tlaka u primarnom krugu [kPa].")]
        [ReadOnly(true)]
        [Category(catUlazniPodaci)]
        [DefaultValue("10,00")]
        [Hidable(true)]
        [DisplayName("Δ p")]
        public string strDelta_p
        {
            get
            {
                return String.Format("{0:0.00}", Delta_p);
            }
        }

        /// <summary>
        /// The setter just assigns on change. It issues no UPDATE and raises no events, so derived
        /// calculations must set the value before it is displayed.
        /// </summary>
        [Browsable(false)]
        public double V_protok
        {
            get
            {
                return _V_protok;
            }
            set
            {
                if (_V_protok != value)
                {
                    _V_protok = value;
                }
            }
        }

        [PropertyOrder(402)]
        [DisplayName("V protok")]
        [DefaultValue("10,00")]
        [Hidable(true)]
        [Description("Protok u primarnom krugu [m3/h].")]
        [Category(catUlazniPodaci)]
        [Browsable(false)]
        [ReadOnly(true)]
        public string strV_protok
        {
            get
            {
                return String.Format("{0:0.00}", V_protok);
            }
        }

        /// <summary>
        /// Rated power of the pump between the tank and the extra heater. It is either entered by
        /// hand or computed with Izracunaj_P_bu_aux_nom.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double P_bu_aux_nom
        {
            get
            {
                return _p_bu_aux_nom;
            }
            set
            {
                if (_p_bu_aux_nom != value)
                {
                    this._p_bu_aux_nom = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_bu_aux_nom"));
                }
            }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        [Hidable(true)]
        [Category(catUlazniPodaci)]
        [PropertyOrder(402)]
        [DefaultValue("0,00")]
        [Description("Nazivna snaga pumpe primarne cirkulacije između spremnika i dodatnog generatora topline [W].")]
        [DisplayName("P bu,aux,nom")]
        public string strP_bu_aux_nom
        {
            get
            {
                return String.Format("{0:0.00}", P_bu_aux_nom);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                P_bu_aux_nom = num;
            }
        }

        /// <summary>
        /// Placement of the system components, persisted through IdSmjestajSolarnogSustava.
        /// </summary>
        [Browsable(false)]
        public SmjestajSolarnogSustava SmjestajSolarnogSustava
        {
            get
            {
                return _smjestajSolarnogSustava;
            }
            set
            {
                if (_smjestajSolarnogSustava != value)
                {
                    this._smjestajSolarnogSustava = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajSolarnogSustava"));
                }
            }
        }

        [PropertyOrder(110)]
        [DefaultValue("Grijani prostor")]
        [Description("Smještaj komponenata sunčanog sustava (spremnika, crpki, primarnih cjevovoda) [-].")]
        [TypeConverter(typeof(cmbSmjestajSolarnogSustava))]
        [Category(catOsnovniPodaci)]
        [DisplayName("Smještaj solarnog sustava")]
        [ReadOnly(false)]
        public string strSmjestajSolarnogSustava
        {
            get
            {
                if (this.SmjestajSolarnogSustava != null)
                    return this.SmjestajSolarnogSustava.Naziv;
                else
                    return "";
            }
            set
            {
                int num = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.SmjestajSolarnogSustava = SmjestajSolarnogSustava_Collection.Instance.Find(num);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdSmjestajSolarnogSustava
        {
            get
            {
                if (this.SmjestajSolarnogSustava != null)
                    return this.SmjestajSolarnogSustava.Id;
                else
                    return 0;
            }
            set
            {
                this.SmjestajSolarnogSustava = SmjestajSolarnogSustava_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Pipe insulation between the solar system and the extra heater, persisted through
        /// IdIzolacijaCjevovoda.
        /// </summary>
        [Browsable(false)]
        public IzolacijaCjevovoda IzolacijaCjevovoda
        {
            get
            {
                return _izolacijaCjevovoda;
            }
            set
            {
                if (_izolacijaCjevovoda != value)
                {
                    this._izolacijaCjevovoda = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdIzolacijaCjevovoda"));
                }
            }
        }

        [TypeConverter(typeof(cmbIzolacijaCjevovoda))]
        [DisplayName("Izolacija cjevovoda")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("Cjevovodi izolirani")]
        [PropertyOrder(111)]
        [ReadOnly(false)]
        [Description("Izolacija cjevovoda između solarnog sustava i dodatnog generatora topline [-].")]
        public string strIzolacijaCjevovoda
        {
            get
            {
                if (this.IzolacijaCjevovoda != null)
                    return this.IzolacijaCjevovoda.Naziv;
                else
                    return "";
            }
            set
            {
                int num = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.IzolacijaCjevovoda = IzolacijaCjevovoda_Collection.Instance.Find(num);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdIzolacijaCjevovoda
        {
            get
            {
                if (this.IzolacijaCjevovoda != null)
                    return this.IzolacijaCjevovoda.Id;
                else
                    return 0;
            }
            set
            {
                this.IzolacijaCjevovoda = IzolacijaCjevovoda_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Reads the annual value from the irradiation record selected for the active city's
        /// region.
        /// </summary>
        [Browsable(false)]
        public double E_sol_in_a
        {
            get
            {
                return _I_m_E_sol_in_m.E_sol_in_a;
            }
        }

        [PropertyOrder(310)]
        [ReadOnly(true)]
        [DefaultValue("")]
        [Browsable(false)]
        [Category(catIsporucenaEnergija)]
        [DisplayName("E sol,in,a")]
        [Description("Dozračena sunčeva energija na jediničnu površinu godišnje [kWh/m2].")]
        public string strE_sol_in_a
        {
            get
            {
                return String.Format("{0:0.00}", E_sol_in_a);
            }
        }

        /// <summary>
        /// Monthly heating-season day counts. GenericHgConverter makes the collapsed grid row show
        /// empty text while the row can still be expanded.
        /// </summary>
        [Category(catIsporucenaEnergija)]
        [DisplayName("L H m")]
        [TypeConverter(typeof(GenericHgConverter))]
        [ReadOnly(true)]
        [Browsable(false)]
        [Description("Broj dana u sezoni grijanja po mjesecima [dan].")]
        [DefaultValue("")]
        public MjesecneVrijednosti L_H_m
        {
            get
            {
                return _mjesecni_l_H_m;
            }
            set
            {
                _mjesecni_l_H_m = value;
            }
        }

        /// <summary>
        /// Calculated average gain-utilisation factor. It is set by Azuriraj_Eta_H_gn and feeds
        /// Eta_rvd.
        /// </summary>
        [Browsable(false)]
        public double Eta_H_gn
        {
            get
            {
                return _eta_H_gn;
            }
            set
            {
                _eta_H_gn = value;
            }
        }

        /// <summary>
        /// Virtual so that derived classes can change how the value is displayed.
        /// </summary>
        [Description("Prosječni faktor iskorištenja toplinskih dobitaka u sezoni grijanja [-].")]
        [DisplayName("η H,gn")]
        [Category(catToplinskiGubici)]
        [ReadOnly(true)]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [PropertyOrder(500)]
        public virtual string strEta_H_gn  
        {
            get
            {
                return String.Format("{0:0.00}", Eta_H_gn);
            }
        }

        [Browsable(false)]
        public double F_aux
        {
            get
            {
                return _f_aux;
            }
            set
            {
                _f_aux = value;
            }
        }

        [Category(catIsporucenaEnergija)]
        [ReadOnly(true)]
        [Description("Efektivni udio [-].")]
        [DefaultValue("0,00")]
        [DisplayName("f aux")]
        [PropertyOrder(311)]
        [Browsable(true)]
        public string strF_aux
        {
            get
            {
                return String.Format("{0:0.00}", F_aux);
            }
        }

        [Browsable(false)]
        public double V_sol
        {
            get
            {
                return _v_sol;
            }
            set
            {
                _v_sol = value;
            }
        }

        [Description("Volumen dijela spremnika koji nije grijan dodatnim grijačem (onaj dio spremnika koji je grijan sunčevom energijom) [l].")]
        [ReadOnly(true)]
        [Category(catIsporucenaEnergija)]
        [DisplayName("V sol")]
        [Browsable(true)]
        [DefaultValue("0,00")]
        public string strV_sol
        {
            get
            {
                return String.Format("{0:0.00}", V_sol);
            }
        }

        [Browsable(false)]
        public double F_st
        {
            get
            {
                return _f_st;
            }
            set
            {
                _f_st = value;
            }
        }

        [DisplayName("f st")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Description("Korekcijski faktor zapremine spremnika [-].")]
        [Category(catIsporucenaEnergija)]
        [Browsable(true)]
        public string strF_st
        {
            get
            {
                return String.Format("{0:0.00}", F_st);
            }
        }

        [Browsable(false)]
        public double U_loop_p
        {
            get
            {
                return _u_loop_p;
            }
            set
            {
                _u_loop_p = value;
            }
        }

        [DefaultValue("0,00")]
        [Description("Ukupni koeficijent toplinskih gubitaka cjevovoda kolektorskog kruga [-].")]
        [Category(catIsporucenaEnergija)]
        [DisplayName("U loop,p")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string strU_loop_p
        {
            get
            {
                return String.Format("{0:0.00}", U_loop_p);
            }
        }

        [Browsable(false)]
        public double Ni_loop
        {
            get
            {
                return _ni_loop;
            }
            set
            {
                _ni_loop = value;
            }
        }

        [Browsable(true)]
        [DisplayName("η loop")]
        [Category(catIsporucenaEnergija)]
        [DefaultValue("0,00")]
        [Description("Faktor učinkovitosti kolektorskog kruga: usvaja se vrijednost [-].")]
        [ReadOnly(true)]
        public string strNi_loop
        {
            get
            {
                return String.Format("{0:0.00}", Ni_loop);
            }
        }

        [Browsable(false)]
        public double U_loop
        {
            get
            {
                return _u_loop;
            }
            set
            {
                _u_loop = value;
            }
        }

        [Browsable(true)]
        [DisplayName("U loop")]
        [DefaultValue("0,00")]
        [Description("Koeficijent toplinskih gubitaka kolektorskog kruga [W/m2K].")]
        [Category(catIsporucenaEnergija)]
        [ReadOnly(true)]
        public string strU_loop
        {
            get
            {
                return String.Format("{0:0.00}", U_loop);
            }
        }

        /// <summary>
        /// Stored flag for manual U_st. When it is off, Azuriraj_U_st overwrites U_st from V_sol.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_U_st
        {
            get
            {
                return _korisnickiUnos_U_st;
            }
            set
            {
                if (_korisnickiUnos_U_st != value)
                {
                    this._korisnickiUnos_U_st = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_U_st"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_U_st
        {
            get
            {
                if (KorisnickiUnos_U_st == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int num;
                if (!value)
                    num = 0;
                else
                    num = 1;

                if (this.KorisnickiUnos_U_st != num)
                    this.KorisnickiUnos_U_st = num;
            }
        }

        [DisplayName("Korisnički unos U st")]
        [TypeConverter(typeof(cmbBool))]
        [Description("Definira unosi li korisnik ručno ukupni koeficijent toplinskih gubitaka.")]
        [DefaultValue("Ne")]
        [Category(catToplinskiGubici)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrChkKorisnickiUnos_U_st
        {
            get
            {
                if (ChkKorisnickiUnos_U_st)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                this.ChkKorisnickiUnos_U_st = chk;
            }
        }

        /// <summary>
        /// Persisted storage loss coefficient. It is written by the user, or by Azuriraj_U_st when
        /// manual entry is off; either way the setter raises events and issues an UPDATE.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double U_st
        {
            get
            {
                return _u_st;
            }
            set
            {
                if (_u_st != value)
                {
                    _u_st = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "U_st"));
                }
            }
        }

        [DisplayName("U st")]
        [Description("Ukupni koeficijent toplinskih gubitaka [-].")]
        [Category(catToplinskiGubici)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strU_st
        {
            get
            {
                return String.Format("{0:0.00}", U_st);
            }
            set
            {
                float num;
                Single.TryParse(value, out num);
                U_st = num;
            }
        }

        /// <summary>
        /// Fixed tank reference temperature of 60, with no backing field and no persistence.
        /// </summary>
        [Browsable(false)]
        public double Theta_W_setpoint
        {
            get
            {
                return (60);
            }
        }

        [Browsable(true)]
        [Description("Referentna temperatura vode u spremniku [°C].")]
        [DisplayName("Θ W,setpoint")]
        [DefaultValue("0,00")]
        [Category(catToplinskiGubici)]
        [ReadOnly(true)]
        public string strTheta_setpoint
        {
            get
            {
                return String.Format("{0:0.00}", Theta_W_setpoint);
            }
        }

        /// <summary>
        /// Calculated as 0.8 * Eta_H_gn by Azuriraj_Eta_rvd. It is used in Q_gen_sol_nrvd and
        /// Q_sol_renew.
        /// </summary>
        [Browsable(false)]
        public double Eta_rvd
        {
            get
            {
                return _eta_rvd;
            }
            set
            {
                _eta_rvd = value;
            }
        }

        [Category(catToplinskiGubici)]
        [ReadOnly(true)]
        [Description("Stupanj iskorištenja iskoristivih gubitaka [-].")]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [DisplayName("η rvd")]
        public virtual string strEta_rvd
        {
            get
            {
                return String.Format("{0:0.00}", Eta_rvd);
            }
        }

        #endregion Public properties

        #region Public actions

        /// <summary>
        /// Re-applies every read-only and browsable rule from the current flags, purpose and heater
        /// state, then notifies the grid. It is called from the flag setters, from the purpose
        /// setter and from SetupNakonBaze.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            EditAttribute<bool>("strKoef_a1", "isReadOnly", !ChkKorisnickiUnos_a1_a2_eta);
            EditAttribute<bool>("strKoef_a2", "isReadOnly", !ChkKorisnickiUnos_a1_a2_eta);
            EditAttribute<bool>("strFaktor_IAM", "isReadOnly", !ChkKorisnickiUnos_IAM);
            EditAttribute<bool>("strU_st", "isReadOnly", !ChkKorisnickiUnos_U_st);

            // The collector type supplies only a1 and IAM, so its row is hidden only when both
            // a1/a2 and IAM are entered by hand.
            bool tipKolektora = true;
            if (this.ChkKorisnickiUnos_a1_a2_eta && this.ChkKorisnickiUnos_IAM) tipKolektora = false;
            MakePropertyBrowsable(this, "strTipSolarnihKolektora", tipKolektora);

            EditAttribute<bool>("strUcinkovitostKolektora_n0", "isReadOnly", !ChkKorisnickiUnos_a1_a2_eta);
            EditAttribute<bool>("strTheta_w", "isReadOnly", !ChkKorisnickiUnos_theta_w);
            EditAttribute<bool>("strTheta_cw", "isReadOnly", !ChkKorisnickiUnos_theta_cw);
            EditAttribute<bool>("strP_aux_nom", "isReadOnly", !ChkKorisnickiUnos_p_aux_nom);

            // The heating flow temperature row is hidden when the purpose Id is 1 and shown for
            // any other purpose.
            bool potrebnaTemperaturaPolaza = false;
            if (this.NamjenaSolarnogSustava.Id == 1) potrebnaTemperaturaPolaza = true; 
            MakePropertyBrowsable(this, "strTheta_H_setpoint", !potrebnaTemperaturaPolaza);

            // Every heater-related row appears only when PostojiDodatniGrijac is exactly 1.
            bool postojiGrijac = false;
            if (this.PostojiDodatniGrijac == 1) postojiGrijac = true;
            MakePropertyBrowsable(this, "strP_bu_aux_nom", postojiGrijac);
            MakePropertyBrowsable(this, "strV_bu", postojiGrijac);
            MakePropertyBrowsable(this, "StrChkKorisnickiUnos_P_bu_aux_nom", postojiGrijac);
            MakePropertyBrowsable(this, "strNacinRadaDodatnogGrijaca", postojiGrijac);
            // Δp, flow and boiler power are the inputs of the computed P_bu_aux_nom, so they are
            // shown only while that power is not entered by hand.
            MakePropertyBrowsable(this, "strDelta_p", postojiGrijac && (!ChkKorisnickiUnos_P_bu_aux_nom));
            MakePropertyBrowsable(this, "strV_protok", postojiGrijac && (!ChkKorisnickiUnos_P_bu_aux_nom));
            MakePropertyBrowsable(this, "strP_gen_nom", postojiGrijac && (!ChkKorisnickiUnos_P_bu_aux_nom));
            
            EditAttribute<bool>("strP_bu_aux_nom", "isReadOnly", !ChkKorisnickiUnos_P_bu_aux_nom);
            
            // Notifies the grid so it redraws with the new attributes.
            OnPropertyValueChanged();
        }

        #endregion Public actions

        #region Protected actions

        /// <summary>
        /// Updates the shared inputs in order: Eta_H_gn first, because Azuriraj_Eta_rvd reads it,
        /// then the irradiation record for the current city.
        /// </summary>
        protected virtual void AzurirajUlaznePodatke()
        {
            Azuriraj_Eta_H_gn();
            Azuriraj_Eta_rvd();
            Azuriraj_Mjesecni_I_m_E_sol_in();
        }

        #region 03. Procjena isporučene energije u sustav

        /// <summary>
        /// Re-selects the irradiation record with the same rule as SetupFields, so a change of
        /// active city takes effect on the next update.
        /// </summary>
        protected void Azuriraj_Mjesecni_I_m_E_sol_in()
        {
            Grad grad = (Grad)SharedGlobals.Instance.ActiveGrad;
            if (grad.ChkKontinentalnaHrvatska)
            {
                _I_m_E_sol_in_m = MjesecnoZracenjeOzracenostPlohe_Collection.Instance.Find(1);
            }
            else
            {
                _I_m_E_sol_in_m = MjesecnoZracenjeOzracenostPlohe_Collection.Instance.Find(2);
            }
        }

        /// <summary>
        /// Heating share of the total solar-usable demand; for example, q_H = 300 and q_W = 100
        /// give 0.75. When both are 0 the division yields NaN, which becomes 0 if NumberIsValid
        /// rejects it.
        /// </summary>
        protected double Izracunaj_P_H(double q_H_sol_us, double q_W_sol_us)
        {
            double izracunP_H = (q_H_sol_us) / (q_W_sol_us + q_H_sol_us);
            if (!SharedGlobals.NumberIsValid(izracunP_H)) izracunP_H = 0;
            return izracunP_H;
        }

        /// <summary>
        /// Hot-water share, the complement of Izracunaj_P_H; the same example gives 100 / 400 =
        /// 0.25.
        /// </summary>
        protected double Izracunaj_P_W(double q_H_sol_us, double q_W_sol_us)
        {
            double izracunP_W = (q_W_sol_us) / (q_W_sol_us + q_H_sol_us);
            if (!SharedGlobals.NumberIsValid(izracunP_W)) izracunP_W = 0;
            return izracunP_W;
        }

        /// <summary>
        /// Splits the collector area by the heating share; for example, A = 10 and p_H = 0.75 give
        /// A_H = 7.5.
        /// </summary>
        protected double Izracunaj_A_H(double a, double p_H)
        {
            double izracunA_H = (a) * (p_H);
            if (!SharedGlobals.NumberIsValid(izracunA_H)) izracunA_H = 0;
            return izracunA_H;
        }

        /// <summary>
        /// Hot-water part of the area; with the same numbers, 10 * 0.25 = 2.5.
        /// </summary>
        protected double Izracunaj_A_W(double a, double p_W)
        {
            double izracunA_W = (a) * (p_W);
            if (!SharedGlobals.NumberIsValid(izracunA_W)) izracunA_W = 0;
            return izracunA_W;
        }

        /// <summary>
        /// Must run before Azuriraj_v_sol, which reads F_aux. Needs a non-null heater mode for its
        /// x coefficient.
        /// </summary>
        protected void Azuriraj_f_aux()
        {
            this.F_aux = Izracunaj_f_aux(this.NacinRadaDodatnogGrijaca.RegulacijskiKoeficijentX, V_bu, V_nom);
        }

        /// <summary>
        /// Fraction of the tank kept hot by the heater; for example, x = 1, V_bu = 100 and V_nom =
        /// 300 give 0.333. V_nom = 0 divides by zero, and the result is replaced by 0 if
        /// NumberIsValid rejects it.
        /// </summary>
        protected double Izracunaj_f_aux(double x, double v_bu, double v_nom)
        {
            double izF_aux = x * v_bu / v_nom;
            if (!SharedGlobals.NumberIsValid(izF_aux)) izF_aux = 0;
            return izF_aux;
        }

        /// <summary>
        /// Must run after Azuriraj_f_aux and before Azuriraj_f_st and Azuriraj_U_st, which both
        /// read V_sol.
        /// </summary>
        protected void Azuriraj_v_sol()
        {
            this.V_sol = Izracunaj_V_sol(this.V_nom, this.F_aux);
        }

        /// <summary>
        /// Solar-heated volume; with V_nom = 300 and f_aux = 1/3 it is 200 l.
        /// </summary>
        protected double Izracunaj_V_sol(double v_nom, double f_aux)
        {
            double izV_sol = v_nom * (1 - f_aux);
            if (!SharedGlobals.NumberIsValid(izV_sol)) izV_sol = 0;
            return izV_sol;
        }

        /// <summary>
        /// Uses the current area and V_sol, so Azuriraj_v_sol has to run first.
        /// </summary>
        protected void Azuriraj_f_st()
        {
            this.F_st = Izracunaj_f_st(this.A_EfektivnaPovrsinaKolektora, this.V_sol);
        }

        /// <summary>
        /// Fourth root of 75 * A / V_sol; for example, A = 10 and V_sol = 200 give 3.75^0.25 ≈
        /// 1.392. V_sol = 0 gives an infinite value, which is replaced by 0 if NumberIsValid
        /// rejects it.
        /// </summary>
        protected double Izracunaj_f_st(double a, double v_sol)
        {
            double izF_st = Math.Pow(75 * a / v_sol, 0.25);
            if (!SharedGlobals.NumberIsValid(izF_st)) izF_st = 0;
            return izF_st;
        }

        /// <summary>
        /// Must run before Azuriraj_u_loop, which divides U_loop_p by the area.
        /// </summary>
        protected void Azuriraj_u_loop_p()
        {
            this.U_loop_p = Izracunaj_U_loop_p(this.A_EfektivnaPovrsinaKolektora);
        }

        /// <summary>
        /// Pipe loss grows linearly with area; A = 10 gives 5 + 0.5 * 10 = 10.
        /// </summary>
        protected double Izracunaj_U_loop_p(double a)
        {
            double izU_loop_p = 5 + 0.5 * a;
            if (!SharedGlobals.NumberIsValid(izU_loop_p)) izU_loop_p = 0;
            return izU_loop_p;
        }

        /// <summary>
        /// The loop efficiency is fixed at 0.9 rather than calculated.
        /// </summary>
        protected void Azuriraj_ni_loop()
        {
            this.Ni_loop = 0.9;
        }

        /// <summary>
        /// Reads Korisnicki_a1 and Korisnicki_a2, so a1 comes from the collector type and a2 is 0
        /// unless manual entry is on.
        /// </summary>
        protected void Azuriraj_u_loop()
        {
            this.U_loop = Izracunaj_U_loop(this.Korisnicki_a1, this.Korisnicki_a2, this.U_loop_p, this.A_EfektivnaPovrsinaKolektora);
        }

        /// <summary>
        /// Loop loss coefficient; for example, a1 = 3.5, a2 = 0.01, U_loop_p = 10 and A = 10 give
        /// 3.5 + 0.4 + 1.0 = 4.9. A = 0 makes the last term infinite, and the sum is replaced by 0
        /// if NumberIsValid rejects it.
        /// </summary>
        protected double Izracunaj_U_loop(double a1, double a2, double u_loop_p, double a)
        {
            double izU_loop = a1 + a2 * 40 + u_loop_p / a;
            if (!SharedGlobals.NumberIsValid(izU_loop)) izU_loop = 0;
            return izU_loop;
        }

        /// <summary>
        /// Linear reference temperature for hot water; θw = 40, θcw = 10 and θe = 5 give 11.6 +
        /// 47.2 + 38.6 - 6.6 = 90.8.
        /// </summary>
        protected double Izracunaj_theta_ref_PTV(double theta_w, double theta_cw, double theta_e_avg)
        {
            double izracunato_theta_ref_PTV = (11.6 + 1.18 * theta_w + 3.86 * theta_cw - 1.32 * theta_e_avg);
            if (!SharedGlobals.NumberIsValid(izracunato_theta_ref_PTV)) izracunato_theta_ref_PTV = 0;
            return izracunato_theta_ref_PTV;
        }

        /// <summary>
        /// The heating reference temperature is the fixed value 100.
        /// </summary>
        protected double Postavi_theta_H_ref()
        {
            return 100;
        }

        /// <summary>
        /// Difference between the reference temperature and the mean outdoor temperature; for
        /// example, 100 - 5 = 95.
        /// </summary>
        protected double Izracunaj_delta_T(double theta_ref, double theta_e_avg)
        {
            double izracunatDeltaT = theta_ref - theta_e_avg;
            if (!SharedGlobals.NumberIsValid(izracunatDeltaT)) izracunatDeltaT = 0;
            return izracunatDeltaT;
        }

        /// <summary>
        /// Loss-side dimensionless term for heating. A zero demand short-circuits to 0 instead of
        /// dividing. The result is narrowed to float, so it carries single precision. Example: 7.5
        /// * 4.9 * 0.9 * 95 * 1.392 * 744 / (3000 * 1000) ≈ 1.085.
        /// </summary>
        protected double Izracunaj_X_H(double a_H, double u_loop, double ni_loop, double delta_T, double f_st, double brojSati, double q_H_sol_us)
        {
            double izX_H;
            if (q_H_sol_us == 0)
                izX_H = 0;
            else
                izX_H = (float)((a_H * u_loop * ni_loop * delta_T * f_st * brojSati) / (q_H_sol_us * 1000));
            
            if (!SharedGlobals.NumberIsValid(izX_H)) izX_H = 0;
            return izX_H;
        }

        /// <summary>
        /// Hot-water counterpart of Izracunaj_X_H, with the same zero-demand guard and float
        /// narrowing, applied to the hot-water area and demand.
        /// </summary>
        protected double Izracunaj_X_W(double a_W, double u_loop, double ni_loop, double delta_T, double f_st, double brojSati, double q_W_sol_us)
        {
            double izX_W;
            if (q_W_sol_us == 0)
                izX_W = 0;
            else
                izX_W = (float)((a_W * u_loop * ni_loop * delta_T * f_st * brojSati) / (q_W_sol_us * 1000)); 

            if (!SharedGlobals.NumberIsValid(izX_W)) izX_W = 0;
            return izX_W;
        }

        /// <summary>
        /// Gain-side dimensionless term for heating, kept in double. Example: 7.5 * 0.9 * 0.8 * 0.9
        /// * 100 * 744 / (3000 * 1000) ≈ 0.121. A zero demand returns 0.
        /// </summary>
        protected double Izracunaj_Y_H(double a_H, double AIM_faktor, double eta_0, double ni_loop, double i_m, double brojSati, double q_H_sol_us)
        {
            double izY_H;
            if (q_H_sol_us == 0)
                izY_H = 0;
            else 
                izY_H = (a_H * AIM_faktor * eta_0 * ni_loop * i_m * brojSati) / (q_H_sol_us * 1000);
            
            if (!SharedGlobals.NumberIsValid(izY_H)) izY_H = 0;
            return izY_H;
        }

        /// <summary>
        /// Hot-water counterpart of Izracunaj_Y_H with the same zero-demand guard.
        /// </summary>
        protected double Izracunaj_Y_W(double a_W, double AIM_faktor, double eta_0, double ni_loop, double i_m, double brojSati, double q_W_sol_us)
        {
            double izY_W;
            if (q_W_sol_us == 0)
                izY_W = 0;
            else
                izY_W = (a_W * AIM_faktor * eta_0 * ni_loop * i_m * brojSati) / (q_W_sol_us * 1000);
            
            if (!SharedGlobals.NumberIsValid(izY_W)) izY_W = 0;
            return izY_W;
        }

        /// <summary>
        /// Scales the demand by a cubic polynomial in Y and X whose coefficients come from the
        /// storage mode. Each power is narrowed to float before being multiplied by its
        /// coefficient.
        /// </summary>
        protected double Izracunaj_Q_H_sol_out_iskoristivo(double q_H_sol_us, NacinPohraneTopline nacinPohraneTopline, double x_H, double y_H)
        {
            double izQ_H_sol_out = q_H_sol_us * (nacinPohraneTopline.Faktor_a * y_H + nacinPohraneTopline.Faktor_b * x_H +
                nacinPohraneTopline.Faktor_c * (float)Math.Pow(y_H, 2) +
                nacinPohraneTopline.Faktor_d * (float)Math.Pow(x_H, 2) +
                nacinPohraneTopline.Faktor_e * (float)Math.Pow(y_H, 3) +
                nacinPohraneTopline.Faktor_f * (float)Math.Pow(x_H, 3));

            // A negative polynomial result is clamped to 0, so the delivered solar heat is never
            // negative.
            if (izQ_H_sol_out < 0) izQ_H_sol_out = 0;
            if (!SharedGlobals.NumberIsValid(izQ_H_sol_out)) izQ_H_sol_out = 0;
            return izQ_H_sol_out;
        }

        /// <summary>
        /// Hot-water version of the same polynomial and clamp, using X_W and Y_W.
        /// </summary>
        protected double Izracunaj_Q_W_sol_out_iskoristivo(double q_W_sol_us, NacinPohraneTopline nacinPohraneTopline, double x_W, double y_W)
        {
            double izQ_W_sol_out = q_W_sol_us * (nacinPohraneTopline.Faktor_a * y_W + nacinPohraneTopline.Faktor_b * x_W +
                nacinPohraneTopline.Faktor_c * (float)Math.Pow(y_W, 2) +
                nacinPohraneTopline.Faktor_d * (float)Math.Pow(x_W, 2) +
                nacinPohraneTopline.Faktor_e * (float)Math.Pow(y_W, 3) +
                nacinPohraneTopline.Faktor_f * (float)Math.Pow(x_W, 3));

            if (izQ_W_sol_out < 0) izQ_W_sol_out = 0;
            if (!SharedGlobals.NumberIsValid(izQ_W_sol_out)) izQ_W_sol_out = 0;
            return izQ_W_sol_out;
        }

        /// <summary>
        /// Uses the same polynomial, clamp and inputs as Izracunaj_Q_W_sol_out_iskoristivo, so both
        /// return equal values for equal arguments.
        /// </summary>
        protected double Izracunaj_Q_W_sol_out_max(double q_W_sol_us, NacinPohraneTopline nacinPohraneTopline, double x_W, double y_W)
        {
            double izQ_W_sol_out = q_W_sol_us * (nacinPohraneTopline.Faktor_a * y_W + nacinPohraneTopline.Faktor_b * x_W +
                nacinPohraneTopline.Faktor_c * (float)Math.Pow(y_W, 2) +
                nacinPohraneTopline.Faktor_d * (float)Math.Pow(x_W, 2) +
                nacinPohraneTopline.Faktor_e * (float)Math.Pow(y_W, 3) +
                nacinPohraneTopline.Faktor_f * (float)Math.Pow(x_W, 3));

            if (izQ_W_sol_out < 0) izQ_W_sol_out = 0;
            if (!SharedGlobals.NumberIsValid(izQ_W_sol_out)) izQ_W_sol_out = 0;
            return izQ_W_sol_out;
        }

        /// <summary>
        /// Total solar-usable demand, for example 300 + 100 = 400.
        /// </summary>
        protected double Izracunaj_Q_H_W_sol_us(double q_H_sol_us, double q_W_sol_us)
        {
            double izQ_H_W_sol_us = q_H_sol_us + q_W_sol_us;
            if (!SharedGlobals.NumberIsValid(q_W_sol_us)) izQ_H_W_sol_us = 0;
            return izQ_H_W_sol_us;
        }

        /// <summary>
        /// Total delivered solar heat for heating and hot water together.
        /// </summary>
        protected double Izracunaj_Q_H_W_sol_out(double q_H_sol_out, double q_W_sol_out)
        {
            double izQ_H_sol_out = q_H_sol_out + q_W_sol_out;
            if (!SharedGlobals.NumberIsValid(q_W_sol_out)) izQ_H_sol_out = 0;
            return izQ_H_sol_out;
        }

        /// <summary>
        /// Solar fraction of the combined demand; for example, delivered 150 + 50 against demand
        /// 300 + 100 gives 0.5. Zero demand gives NaN, which becomes 0 if NumberIsValid rejects it.
        /// </summary>
        protected double Izracunaj_f_sol(double q_H_sol_out, double q_W_sol_out, double q_H_sol_us, double q_W_sol_us)
        {
            double izF_sol = (q_H_sol_out + q_W_sol_out) / (q_H_sol_us + q_W_sol_us);
            if (!SharedGlobals.NumberIsValid(izF_sol)) izF_sol = 0;
            return izF_sol;
        }

        /// <summary>
        /// Applies the default pump-power formula unless the user enters it, so call it after the
        /// area is final.
        /// </summary>
        protected void Azuriraj_P_aux_nom()
        {
            Postavi_P_aux_nom_default();
        }

        /// <summary>
        /// Operating hours of the collector pump, scaled from 2000 by the period's share of annual
        /// irradiation; for example, 120 / 1200 gives 200 h.
        /// </summary>
        protected double Izracunaj_t_aux(double e_sol_in, double e_sol_in_a)
        {
            double izt_aux = 2000 * (e_sol_in / e_sol_in_a);
            if (!SharedGlobals.NumberIsValid(izt_aux)) izt_aux = 0;
            return izt_aux;
        }

        /// <summary>
        /// Pump energy as power times hours divided by 1000; for example, 45 W * 200 h / 1000 = 9.
        /// </summary>
        protected double Izracunaj_W_col_aux(double p_aux_nom, double t_aux)
        {
            double izW_col_aux = (p_aux_nom * t_aux) / 1000;
            if (!SharedGlobals.NumberIsValid(izW_col_aux)) izW_col_aux = 0;
            return izW_col_aux;
        }

        /// <summary>
        /// Same scaling as Izracunaj_t_aux, but from 1000; 120 / 1200 gives 100 h.
        /// </summary>
        protected double Izracunaj_t_bu_aux(double e_sol_in, double e_sol_in_a)
        {
            double izt_bu_aux = 1000 * (e_sol_in / e_sol_in_a);
            if (!SharedGlobals.NumberIsValid(izt_bu_aux)) izt_bu_aux = 0;
            return izt_bu_aux;
        }

        /// <summary>
        /// Nominal energy of the heater-side pump, for example 30 W * 100 h / 1000 = 3.
        /// </summary>
        protected double Izracunaj_W_bu_aux_nom(double p_bu_aux_nom, double t_bu_aux)
        {
            double izW_bu_aux_nom = (p_bu_aux_nom * t_bu_aux) / 1000;
            if (!SharedGlobals.NumberIsValid(izW_bu_aux_nom)) izW_bu_aux_nom = 0;
            return izW_bu_aux_nom;
        }

        /// <summary>
        /// Scales the nominal energy by the share not covered by solar; for example, 3 * (1 - 0.5)
        /// = 1.5.
        /// </summary>
        protected double Izracunaj_W_bu_aux(double w_bu_aux_nom, double f_sol)
        {
            double izW_bu_aux = w_bu_aux_nom * (1 - f_sol);
            // A solar fraction above 1 would make the result negative, so it is clamped to 0.
            izW_bu_aux = Math.Max(izW_bu_aux, 0);
            if (!SharedGlobals.NumberIsValid(izW_bu_aux)) izW_bu_aux = 0;
            return izW_bu_aux;
        }

        /// <summary>
        /// Total auxiliary energy of the solar system, the input of the rvd and rbl splits below.
        /// </summary>
        protected double Izracunaj_W_sol_aux(double w_col_aux, double w_bu_aux)
        {
            double izW_sol_aux = w_col_aux + w_bu_aux;
            if (!SharedGlobals.NumberIsValid(izW_sol_aux)) izW_sol_aux = 0;
            return izW_sol_aux;
        }

        /// <summary>
        /// Takes 75 % of the auxiliary energy; for example, 12 becomes 9.
        /// </summary>
        protected double Izracunaj_Q_sol_aux_rvd(double w_sol_aux)
        {
            double izracunatQ_sol_aux_rvd = 0.75 * w_sol_aux;
            if (!SharedGlobals.NumberIsValid(izracunatQ_sol_aux_rvd)) izracunatQ_sol_aux_rvd = 0;
            return izracunatQ_sol_aux_rvd;
        }

        /// <summary>
        /// Takes the remaining 25 %, weighted by K; with K = 1 and 12 it gives 3, and K = 0 gives
        /// 0.
        /// </summary>
        protected double Izracunaj_Q_sol_aux_rbl(double K, double w_sol_aux)
        {
            double izracunatQ_sol_aux_rbl = K * 0.25 * w_sol_aux;
            if (!SharedGlobals.NumberIsValid(izracunatQ_sol_aux_rbl)) izracunatQ_sol_aux_rbl = 0;
            return izracunatQ_sol_aux_rbl;
        }

        #endregion 03. Procjena isporučene energije u sustav

        #region 04. Proračun toplinskih gubitaka

        /// <summary>
        /// When manual U_st is off, writes 0.16 * sqrt(V_sol) through the U_st setter, which raises
        /// events and persists. For example, V_sol = 200 gives about 2.263. With manual entry on,
        /// the user value is left untouched.
        /// </summary>
        protected void Azuriraj_U_st()
        {
            if (!ChkKorisnickiUnos_U_st)
            {
                U_st = 0.16 * Math.Pow(V_sol, 0.5);
            }
        }

        /// <summary>
        /// Same formula as Azuriraj_U_st, but it only returns the value and stores nothing.
        /// </summary>
        protected double Izracunaj_U_st(double v_sol)
        {
            double izracunatoU_st = 0.16 * Math.Pow(v_sol, 0.5);
            if (!SharedGlobals.NumberIsValid(izracunatoU_st)) izracunatoU_st = 0;
            return izracunatoU_st;
        }

        protected void Azuriraj_Theta_setpoint()
        {
        }

        /// <summary>
        /// Ambient temperature around the tank, chosen by exact K: 1 gives 20, 0.5 gives the
        /// midpoint between θe and 20 (θe = 4 gives 12), and 0 gives θe. Any other K leaves the
        /// result at 0.
        /// </summary>
        protected double Izracunaj_Theta_a_avg(double theta_e_avg, double K)
        {
            double izracunato = 0;

            if (K == 1)
                izracunato = 20;
            else
                if (K == 0.5)
                    izracunato = theta_e_avg + (20 - theta_e_avg) / 2;
                else
                    if (K == 0)
                        izracunato = theta_e_avg;

            if (!SharedGlobals.NumberIsValid(izracunato)) izracunato = 0;
            return izracunato;
        }

        /// <summary>
        /// Storage loss for one use: U_st times the temperature difference, times the
        /// delivered-to-demand ratio, times hours, divided by 1000. Example: 2.263 * (60 - 12) *
        /// 0.5 * 744 / 1000 ≈ 40.4. A zero demand gives NaN or infinity, which becomes 0 if
        /// NumberIsValid rejects it.
        /// </summary>
        protected double Izracunaj_Q_sol_st_ls_H_ili_W(double u_st, double theta_setpoint, double theta_a_avg, double q_sol_out, double q_sol_us, double brojSati)
        {
            double izracunatoQ_sol_st_ls = 0;
            izracunatoQ_sol_st_ls = (u_st) * (theta_setpoint - theta_a_avg) * (q_sol_out / q_sol_us) * brojSati / 1000;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_st_ls)) izracunatoQ_sol_st_ls = 0;
            return izracunatoQ_sol_st_ls;
        }
     
        /// <summary>
        /// Same as the single-use version, but with the combined ratio (out_H + out_W) / (us_H +
        /// us_W), for systems that store heat for both uses together.
        /// </summary>
        protected double Izracunaj_Q_sol_st_ls_HW(double u_st, double theta_setpoint, double theta_a_avg, double q_H_sol_out, double q_H_sol_us, double q_W_sol_out, double q_W_sol_us, double brojSati)
        {
            double izracunatoQ_sol_st_ls = 0;
            izracunatoQ_sol_st_ls = (u_st) * (theta_setpoint - theta_a_avg) * ((q_H_sol_out + q_W_sol_out)/(q_H_sol_us + q_W_sol_us)) * brojSati / 1000;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_st_ls)) izracunatoQ_sol_st_ls = 0;
            return izracunatoQ_sol_st_ls;
        }

        /// <summary>
        /// Distribution loss as the insulation factor times the delivered heat; for example, 0.1 *
        /// 150 = 15.
        /// </summary>
        protected double Izracunaj_Q_bu_dis_ls(double izol, double q_sol_out_m)
        {
            double izracunato_Q_bu_dis_ls = 0;
            izracunato_Q_bu_dis_ls = izol * q_sol_out_m;
            if (!SharedGlobals.NumberIsValid(izracunato_Q_bu_dis_ls)) izracunato_Q_bu_dis_ls = 0;
            return izracunato_Q_bu_dis_ls;
        }

        /// <summary>
        /// Sum of the storage and distribution losses for both uses.
        /// </summary>
        protected double Izracunaj_Q_sol_ls(double q_H_sol_st_ls, double q_W_sol_st_ls, double q_H_bu_dis_ls, double q_W_bu_dis_ls)
        {
            double izracunatoQ_sol_ls = 0;
            izracunatoQ_sol_ls = q_H_sol_st_ls + q_W_sol_st_ls + q_H_bu_dis_ls + q_W_bu_dis_ls;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_ls)) izracunatoQ_sol_ls = 0;
            return izracunatoQ_sol_ls;
        }

        /// <summary>
        /// Recoverable share of the storage losses, weighted by K, for example 1 * (40 + 10) = 50.
        /// </summary>
        protected double Izracunaj_Q_sol_st_ls_rbl(double K, double q_H_sol_st_ls, double q_W_sol_st_ls)
        {
            double izracunatoQ_sol_st_ls_rbl = 0;
            izracunatoQ_sol_st_ls_rbl = K * (q_H_sol_st_ls + q_W_sol_st_ls);
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_st_ls_rbl)) izracunatoQ_sol_st_ls_rbl = 0;
            return izracunatoQ_sol_st_ls_rbl;
        }

        /// <summary>
        /// Recoverable share of a distribution loss, weighted by K.
        /// </summary>
        protected double Izracunaj_Q_bu_dis_ls_rbl(double K, double q_bu_dis_ls)
        {
            double izracunatoQ_bu_dis_ls_rbl = 0;
            izracunatoQ_bu_dis_ls_rbl = K * q_bu_dis_ls;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_bu_dis_ls_rbl)) izracunatoQ_bu_dis_ls_rbl = 0;
            return izracunatoQ_bu_dis_ls_rbl;
        }

        /// <summary>
        /// Sum of all recoverable losses, including the auxiliary-energy part from
        /// Izracunaj_Q_sol_aux_rbl.
        /// </summary>
        protected double Izracunaj_Q_sol_ls_rbl(double q_sol_st_ls_rbl, double q_H_bu_dis_ls_rbl, double q_W_bu_dis_ls_rbl, double q_sol_aux_rbl)
        {
            double izracunatoQ_sol_ls_rbl = 0;
            izracunatoQ_sol_ls_rbl = q_sol_st_ls_rbl + q_H_bu_dis_ls_rbl + q_W_bu_dis_ls_rbl + q_sol_aux_rbl;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_ls_rbl)) izracunatoQ_sol_ls_rbl = 0;
            return izracunatoQ_sol_ls_rbl;
        }

        /// <summary>
        /// Reads Eta_H_gn, so Azuriraj_Eta_H_gn must run first, as AzurirajUlaznePodatke does.
        /// </summary>
        protected void Azuriraj_Eta_rvd()
        {
            this.Eta_rvd = Izracunaj_Eta_rvd(Eta_H_gn);
        }

        /// <summary>
        /// Takes 80 % of the gain-utilisation factor; for example, 0.75 gives 0.6.
        /// </summary>
        protected double Izracunaj_Eta_rvd(double eta_H_gn)
        {
            double izracunatoEta_rvd = 0;
            izracunatoEta_rvd = 0.8 * eta_H_gn;
            if (!SharedGlobals.NumberIsValid(izracunatoEta_rvd)) izracunatoEta_rvd = 0;
            return izracunatoEta_rvd;
        }

        protected double Izracunaj_Q_sol_rvd_rbl_sg_m()
        {
            double izracunatoQ_sol_rvd_rbl_sg_m = 0;
            izracunatoQ_sol_rvd_rbl_sg_m = 0;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_rvd_rbl_sg_m)) izracunatoQ_sol_rvd_rbl_sg_m = 0;
            return izracunatoQ_sol_rvd_rbl_sg_m;
        }

        protected double Izracunaj_Q_sol_rvd_rbl_isg_m()
        {
            double izracunatoQ_sol_rvd_rbl_isg_m = 0;
            izracunatoQ_sol_rvd_rbl_isg_m = 0;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_rvd_rbl_isg_m)) izracunatoQ_sol_rvd_rbl_isg_m = 0;
            return izracunatoQ_sol_rvd_rbl_isg_m;
        }

        /// <summary>
        /// Non-recovered losses: (1 - K + 1 - η_rvd) times the sum of the solar-uncovered part of
        /// the storage losses and the distribution losses. With K = 1, η_rvd = 0.6, f_sol = 0.5, 50
        /// and 15, this gives 0.4 * (25 + 15) = 16.
        /// </summary>
        protected double Izracunaj_Q_gen_sol_nrvd(double K, double eta_rvd, double f_sol, double q_sol_st_ls_rbl, double q_bu_dis_ls_rbl)
        {
            double izracunatoQ_gen_sol_nrvd = 0;
            izracunatoQ_gen_sol_nrvd = (1 - K + (1 - eta_rvd)) * ((1 - f_sol) * q_sol_st_ls_rbl + q_bu_dis_ls_rbl);
            if (!SharedGlobals.NumberIsValid(izracunatoQ_gen_sol_nrvd)) izracunatoQ_gen_sol_nrvd = 0;
            return izracunatoQ_gen_sol_nrvd;
        }

        /// <summary>
        /// Heat left for the backup: demand minus solar delivery, plus q_gen_sol, minus the
        /// recovered part. For example, 400 - 200 + 16 - 5 = 211. The result is not clamped and can
        /// be negative.
        /// </summary>
        protected double Izracunaj_Q_bu(double q_H_sol_us, double q_W_sol_us, double q_H_sol_out, double q_W_sol_out, double q_gen_sol, double q_gen_sol_rvd_rbl)
        {
            double izracunatoQ_bu = 0;
            izracunatoQ_bu = q_H_sol_us + q_W_sol_us - (q_H_sol_out + q_W_sol_out) + q_gen_sol - q_gen_sol_rvd_rbl;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_bu)) izracunatoQ_bu = 0;
            return izracunatoQ_bu;
        }

        /// <summary>
        /// Heating-season part: the demand-minus-solar gap is scaled by l_H / brojDana, a float
        /// division because l_H is a float. A month with 15 of 30 heating days takes half the gap.
        /// brojDana = 0 gives infinity, which becomes 0 if NumberIsValid rejects it.
        /// </summary>
        protected double Izracunaj_Q_HW_bu_sg(double q_H_sol_us, double q_W_sol_us, double q_H_sol_out, double q_W_sol_out, double q_gen_sol, double q_gen_sol_rvd_rbl_sg, float l_H, int brojDana)
        {
            double izracunatoQ_HW_bu_sg = 0;
            izracunatoQ_HW_bu_sg = (q_H_sol_us + q_W_sol_us - (q_H_sol_out + q_W_sol_out)) * (l_H / brojDana) + q_gen_sol - q_gen_sol_rvd_rbl_sg;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_HW_bu_sg)) izracunatoQ_HW_bu_sg = 0;
            return izracunatoQ_HW_bu_sg;
        }

        /// <summary>
        /// Monthly backup heat with the same terms as Izracunaj_Q_bu.
        /// </summary>
        protected double Izracunaj_Q_HW_bu_m(double q_H_sol_us, double q_W_sol_us, double q_H_sol_out, double q_W_sol_out, double q_gen_sol, double q_gen_sol_rvd_rbl_sg)
        {
            double izracunatoQ_HW_bu_m = 0;
            izracunatoQ_HW_bu_m = q_H_sol_us + q_W_sol_us - (q_H_sol_out + q_W_sol_out) + q_gen_sol - q_gen_sol_rvd_rbl_sg;
            // Unlike Izracunaj_Q_bu and the _sg and _isg variants, a negative monthly result is
            // clamped to 0.
            if (izracunatoQ_HW_bu_m < 0) izracunatoQ_HW_bu_m = 0;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_HW_bu_m)) izracunatoQ_HW_bu_m = 0;
            return izracunatoQ_HW_bu_m;
        }

        /// <summary>
        /// Outside-season part: it takes the complementary share 1 - l_H / brojDana of the gap, so
        /// for equal inputs the gap parts of _sg and _isg add up to the whole gap.
        /// </summary>
        protected double Izracunaj_Q_HW_bu_isg(double q_H_sol_us, double q_W_sol_us, double q_H_sol_out, double q_W_sol_out, double q_gen_sol_nrvd, double q_gen_sol_rvd_rbl_isg, float l_H, int brojDana)
        {
            double izracunatoQ_HW_bu_isg = 0;
            izracunatoQ_HW_bu_isg = (q_H_sol_us + q_W_sol_us - (q_H_sol_out + q_W_sol_out)) * (1- (l_H / brojDana)) + q_gen_sol_nrvd - q_gen_sol_rvd_rbl_isg;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_HW_bu_isg)) izracunatoQ_HW_bu_isg = 0;
            return izracunatoQ_HW_bu_isg;
        }

        /// <summary>
        /// Renewable solar contribution: delivered heat plus the recovered share of the storage
        /// losses; for example, 200 + 0.6 * 50 = 230.
        /// </summary>
        protected double Izracunaj_Q_sol_renew(double q_H_sol_out, double q_W_sol_out, double eta_rvd, double q_sol_st_ls_rbl)
        {
            double izracunatoQ_sol_renew = 0;
            izracunatoQ_sol_renew = q_H_sol_out + q_W_sol_out + eta_rvd * q_sol_st_ls_rbl;
            if (!SharedGlobals.NumberIsValid(izracunatoQ_sol_renew)) izracunatoQ_sol_renew = 0;
            return izracunatoQ_sol_renew;
        }

        #endregion 04. Proračun toplinskih gubitaka

        #region Postavljanje default vrijednosti

        /// <summary>
        /// Resets η0 to 0.8 only while manual a1/a2/η0 entry is off; it goes through the setter, so
        /// a change is persisted.
        /// </summary>
        protected void Postavi_n0_default()
        {
            if (this.KorisnickiUnos_a1_a2 == 0)
            {
                this.UcinkovitostKolektora_n0 = 0.8;
            }
        }

        /// <summary>
        /// Recomputes the pump power from the current area only when it is not entered by hand; A =
        /// 10 gives 45 W.
        /// </summary>
        protected void Postavi_P_aux_nom_default()
        {
            if (this.KorisnickiUnos_p_aux_nom == 0)
            {
                this.P_aux_nom = 25 + 2 * this.A_EfektivnaPovrsinaKolektora;
            }
        }

        /// <summary>
        /// Resets Θw to 40 only when manual entry is off.
        /// </summary>
        protected void Postavi_theta_w_default()
        {
            if (this.KorisnickiUnos_theta_w == 0)
            {
                this.Theta_w = 40;
            }
        }

        /// <summary>
        /// Resets Θcw to _delta_p, which is 10, only when manual entry is off.
        /// </summary>
        protected void Postavi_theta_cw_default()
        {
            if (this.KorisnickiUnos_theta_cw == 0)
            {
                this.Theta_cw = _delta_p;
            }
        }

        #endregion Postavljanje default vrijednosti

        /// <summary>
        /// Reads the average factor from the hourly calculation of the heating system's parent, or
        /// of the hot-water system's parent when the purpose Id is 1. If PotrebnaEnergija is null,
        /// Eta_H_gn keeps its previous value.
        /// </summary>
        protected void Azuriraj_Eta_H_gn()
        {
            if (this.NamjenaSolarnogSustava.Id != 1)
            {
                if (this.PodsustavProizvodnje.SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija != null)
                {
                    Eta_H_gn = this.PodsustavProizvodnje.SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Eta_H_gn_avg;
                }
            }
            else
            {
                if (this.PodsustavProizvodnje.SustavPripremePTV.TermotehnickiSustav.PotrebnaEnergija != null)
                {
                    Eta_H_gn = this.PodsustavProizvodnje.SustavPripremePTV.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Eta_H_gn_avg;
                }
            }
        }

        /// <summary>
        /// Copies the monthly heating-day values with the same purpose rule as Azuriraj_Eta_H_gn.
        /// This method expects PotrebnaEnergija to exist, checks only L_H_m for null, and leaves
        /// the previous L_H_m when the source is null.
        /// </summary>
        protected void Azuriraj_Mjesecni_L_H_m()
        {
            if (this.NamjenaSolarnogSustava.Id != 1)
            {
                if (this.PodsustavProizvodnje.SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m != null)
                {
                    L_H_m = new MjesecneVrijednosti(this.PodsustavProizvodnje.SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m, 2);
                }
            }
            else
            {
                if (this.PodsustavProizvodnje.SustavPripremePTV.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m != null)
                {
                    L_H_m = new MjesecneVrijednosti(this.PodsustavProizvodnje.SustavPripremePTV.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m, 2);
                }
            }
        }

        /// <summary>
        /// Flow from the boiler's rated power divided by 23; for example, 46 gives 2. Callers
        /// normally pass P_gen_nom.
        /// </summary>
        protected double Izracunaj_V_protok(double P_gen_nom)
        {
            double izracunatoV_protok = 0;
            izracunatoV_protok = P_gen_nom / 23;
            if (!SharedGlobals.NumberIsValid(izracunatoV_protok)) izracunatoV_protok = 0;
            return izracunatoV_protok;
        }

        /// <summary>
        /// Computed pump power: 0.2778 * Δp * flow; with Δp = 10 and flow = 2 it gives 5.556. Used
        /// when P_bu_aux_nom is not entered by hand.
        /// </summary>
        protected double Izracunaj_P_bu_aux_nom(double delta_p, double v_protok)
        {
            double izracunatoP_bu_aux_nom = 0;
            izracunatoP_bu_aux_nom = 0.2778 * delta_p * v_protok;
            if (!SharedGlobals.NumberIsValid(izracunatoP_bu_aux_nom)) izracunatoP_bu_aux_nom = 0;
            return izracunatoP_bu_aux_nom;
        }

        #region Comboboxes

        /// <summary>
        /// Dropdown for the Da/Ne flag strings. Returning true from GetStandardValuesExclusive
        /// limits the grid to these two values.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var values = new string[] {
                "Da", "Ne"};

                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Fills the collector-type dropdown with entries built by GetIdentifiedColumn from the
        /// Naziv and Id columns. The strTipSolarnihKolektora setter parses the Id back out of the
        /// text before the colon.
        /// </summary>
        internal class cmbTipSolarnihKolektora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = TipSolarnihKolektora_Collection.Instance.GetList<TipSolarnihKolektora>();
                string[] values = TipSolarnihKolektora_Collection.Instance.GetIdentifiedColumn<TipSolarnihKolektora>("Naziv", list, "Id");

                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Same pattern for storage modes; strNacinPohraneTopline parses the chosen entry.
        /// </summary>
        internal class cmbNacinPohraneTopline : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = NacinPohraneTopline_Collection.Instance.GetList<NacinPohraneTopline>();
                string[] values = NacinPohraneTopline_Collection.Instance.GetIdentifiedColumn<NacinPohraneTopline>("Naziv", list, "Id");

                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Same pattern for heater operating modes, parsed by strNacinRadaDodatnogGrijaca.
        /// </summary>
        internal class cmbNacinRadaDodatnogGrijaca : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = NacinRadaDodatnogGrijaca_Collection.Instance.GetList<NacinRadaDodatnogGrijaca>();
                string[] values = NacinRadaDodatnogGrijaca_Collection.Instance.GetIdentifiedColumn<NacinRadaDodatnogGrijaca>("Naziv", list, "Id");

                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Same pattern for purposes, although strNamjenaSolarnogSustava is marked read-only in the
        /// grid.
        /// </summary>
        internal class cmbNamjenaSolarnogSustava : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = NamjenaSolarnogSustava_Collection.Instance.GetList<NamjenaSolarnogSustava>();
                string[] values = NamjenaSolarnogSustava_Collection.Instance.GetIdentifiedColumn<NamjenaSolarnogSustava>("Naziv", list, "Id");

                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Same pattern for component placement, parsed by strSmjestajSolarnogSustava.
        /// </summary>
        internal class cmbSmjestajSolarnogSustava : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = SmjestajSolarnogSustava_Collection.Instance.GetList<SmjestajSolarnogSustava>();
                string[] values = SmjestajSolarnogSustava_Collection.Instance.GetIdentifiedColumn<SmjestajSolarnogSustava>("Naziv", list, "Id");

                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Same pattern for pipe insulation, parsed by strIzolacijaCjevovoda.
        /// </summary>
        internal class cmbIzolacijaCjevovoda : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = IzolacijaCjevovoda_Collection.Instance.GetList<IzolacijaCjevovoda>();
                string[] values = IzolacijaCjevovoda_Collection.Instance.GetIdentifiedColumn<IzolacijaCjevovoda>("Naziv", list, "Id");

                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Makes the collapsed row of an expandable value show empty text, whatever the value or
        /// target type, while still allowing it to be expanded.
        /// </summary>
        internal class GenericHgConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                return "";
            }
        }

        #endregion Comboboxes

        #region Events

        /// <summary>
        /// Internal signal raised by setters; only SolarniSustav_ProracunChange subscribes to it,
        /// forwarding it to ProracunChanged.
        /// </summary>
        private event EventHandler ProracunChange;

        /// <summary>
        /// The handler is copied to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected void OnProracunChange()
        {
            EventHandler proracunChange = ProracunChange;

            // Fires only while SharedGlobals.GlobalEventsFlag is set and the application is not in
            // the PrebacivanjePodataka state, so bulk changes made in that state trigger no
            // recalculation.
            if (proracunChange != null && SharedGlobals.Instance.GlobalEventsFlag
                 && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.PrebacivanjePodataka)
                proracunChange(this, null);
        }

        /// <summary>
        /// Public notification that an input affecting the results changed; event arguments are
        /// passed as null.
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Public so other code can request the notification directly. It applies the same
        /// copy-then-check pattern and the same global gating as OnProracunChange.
        /// </summary>
        public void OnProracunChanged()
        {
            EventHandler proracunChanged = ProracunChanged;

            if (proracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.PrebacivanjePodataka)
                proracunChanged(this, null);
        }

        /// <summary>
        /// Forwards the private event to the public one, so both gates are checked again.
        /// </summary>
        private void SolarniSustav_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        /// <summary>
        /// A change to the boiler's rated power follows the same path, because P_gen_nom and the
        /// values derived from it depend on it.
        /// </summary>
        private void NazivnaSnagaKotla_ProracunChanged(object sender, EventArgs e)
        {
            SolarniSustav_ProracunChange(sender, e);
        }

        #endregion Events

        /// <summary>
        /// Packs the city's twelve monthly values Mj1 to Mj12 into an array, so index 0 holds Mj1
        /// and index 11 holds Mj12.
        /// </summary>
        protected float[] TemperatureKaoPolje(Grad grad)
        {
            return new float[] { grad.Mj1, grad.Mj2, grad.Mj3, grad.Mj4, grad.Mj5, grad.Mj6, grad.Mj7, grad.Mj8, grad.Mj9, grad.Mj10, grad.Mj11, grad.Mj12 };
        }

        #endregion Protected methods
    }
}
