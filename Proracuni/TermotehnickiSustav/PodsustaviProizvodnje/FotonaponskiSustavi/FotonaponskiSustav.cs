/*
 * Models one photovoltaic system in a zone: it keeps the module inputs, works out annual
 * irradiation, peak power, electricity output and primary energy, and stores each edited input
 * straight to the V3_FotonaponskiSustavi table. Every constructor first sets defaults through
 * SetupFields, then loads or inserts the row, hooks the private ProracunChange event to a handler
 * and runs one full recalculation. After that, a setter of a calculation input writes its column
 * through ManageDB and raises ProracunChange. The handler reruns AzurirajProracun, which chains
 * E_sol and P_pk into E_el_pv_out and then E_prim. The string-typed str* properties are the
 * PropertyGrid face of the typed values, formatted for display and parsed back on edit.
 */
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;
using Proracuni.Zone;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Design;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    /// <summary>
    /// Inherits Logika for the attribute editing, visibility and error-list helpers it calls, and
    /// implements IDatabaseObject so ManageDB can build INSERT, UPDATE and DELETE statements for it
    /// from the [DataBase] properties.
    /// </summary>
    public class FotonaponskiSustav : Logika, IDatabaseObject
    {
        //##########################################################################################
        // fotonaponski sustav je specifican po tome jer on dobavlja energiju zgradi, nema koristi -> moze se definirati isporuceni omjer kroz Ulaz/Izlaz ES (stupac IzlazEnergijskogSustava)
        //##########################################################################################

        #region Globals
        // categories
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catUlazniPodaci = "02. Ulazni podaci";
        private const string catProracun = "04. Proračun";
        #endregion

        // vrijednosti iz baze
        protected int _id;
        /// <summary>
        /// Naziv's getter turns a null value into "", so readers of the property never get null.
        /// </summary>
        protected string _naziv;
        /// <summary>
        /// The zone is held as an object, but only its Id is saved, through the IdZona property.
        /// </summary>
        protected Zona _zona;

        // moje varijable
        private float _A;
        // parametri PV modula
        private float _P_pk; //[kW]
        /// <summary>
        /// Starts at 0 but SetupFields overwrites it with the default module type's K_pk; choosing
        /// a module type through strVrstaPVModula resets it again.
        /// </summary>
        private float _K_pk = 0; //[kW/m2]
        /// <summary>
        /// Stored as an int column; 0 means P_pk is derived from K_pk * A, and any other value
        /// means the user enters P_pk by hand.
        /// </summary>
        private int _korisnickiUnos_P_pk;

        private VrstaPVModula _vrstaPVModula;
        private NacinUgradnjePVModula _nacinUgradnjePVModula;
        /// <summary>
        /// I_ref has no setter and nothing in this class assigns it, so the division in
        /// Izracunaj_E_el_pv_out divides by 1.
        /// </summary>
        private float _I_ref = 1;
        // parametri sunčevog zračenja
        private bool _checkKontinentalnaHrvatska;
        /// <summary>
        /// Picked from the active city in PostaviSuncevoGodisnjeOzracje and not saved; it also owns
        /// the FaktorFTilt collection that the tilt lookups search.
        /// </summary>
        private GodisnjeSuncevoOzracenje _godisnjeSuncevoOzracenje;
        /// <summary>
        /// One row of tilt data, matching a tilt angle and an orientation, whose F_tilt scales
        /// horizontal irradiation into E_sol.
        /// </summary>
        private FaktorFTilt _faktor_f_tilt;
        // moji faktori
        private float _f_p_oie; 
        // veličine energija
        private float _E_sol;
        /// <summary>
        /// Also read and written as E_del, so the energy delivered to the building is the same
        /// number as the PV output.
        /// </summary>
        private float _E_el_pv_out;
        /// <summary>
        /// Product of E_del and f_p_oie; since f_p_oie starts at 0 and is not loaded from the
        /// database, E_prim stays 0 unless something sets f_p_oie.
        /// </summary>
        private float _E_prim;

        #region Constructors
        /// <summary>
        /// Builds the object from a row that is already open. No ProracunChange handler exists yet
        /// while FillObject copies the row in, so the one recalculation comes from SetupNakonBaze
        /// at the end.
        /// </summary>
        public FotonaponskiSustav(DbDataReader dr)
        {
            // Defaults come first so that columns missing from the row, and the unsaved
            // irradiation and f_p_oie values, still have usable values.
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
            SetupNakonBaze();
        }
        /// <summary>
        /// Creates a new system for a zone by inserting a row first, because the zone and name
        /// updates below need the database Id to address that row.
        /// </summary>
        public FotonaponskiSustav(Zona zona)
        {
            SetupFields();
            // unese se u bazu pa tek onda shval sustave
            string strInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strInsert);
            // The Id must be set before Naziv and Zona are assigned, since their setters issue
            // UPDATE statements keyed by it.
            this._id = ManageDB.GetLastInsertedId();
            // For example, an inserted Id of 7 gives the name "Fotonaponski sustav 7".
            this.Naziv = "Fotonaponski sustav " + this._id;
            this.Zona = zona;
            SubscribeEvents();
            SetupNakonBaze();
            InitializeErrorList();
            // Only this constructor runs CheckObjectValidity, once the new object is fully set up.
            CheckObjectValidity();
        }
        /// <summary>
        /// Loads one system by Id. If no row matches, the object keeps the SetupFields defaults
        /// with _id left at 0 and is still recalculated.
        /// </summary>
        public FotonaponskiSustav(int id)
        {
            SetupFields(); // prvo se inicijaliziraju svi sustavi kao nova instanca
            // Reads every column of the matching row through a reader that is closed right after
            // it is used.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + id + "'"); // pa se objekt dohvaca iz baze
            if (dr.Read())
            {
                this.FillObject(dr);
            }
            dr.Close();
            SubscribeEvents();
            SetupNakonBaze();
            InitializeErrorList();
        }
        #endregion

        /// <summary>
        /// Deletes the database row of the object passed in through ManageDB's generated DELETE
        /// statement; the instance it is called on is not changed.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string strDel = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(strDel);
            objectToDispose = null;
        }

        #region Setup
        /// <summary>
        /// Sets fields directly rather than through properties, so no UPDATE is issued and no
        /// ProracunChange is raised while defaults are set.
        /// </summary>
        private void SetupFields()
        {
            this.CorrespondingTable = "V3_FotonaponskiSustavi";
            this._naziv = "Fotonaponski sustav";
            // sunčevo ozračenje
            this.PostaviSuncevoGodisnjeOzracje();
            // nadi o default faktor f tilt
            this._faktor_f_tilt = this._godisnjeSuncevoOzracenje.FaktorFTilt_Collection.GetDefault();
            // PV modul parametri
            this._vrstaPVModula = VrstaPVModula_Collection.Instance.GetDefault();
            // The default K_pk comes from the default module type, so a new system has a K_pk
            // matching its module type before any user edit.
            this._K_pk = this._vrstaPVModula.K_pk;
            // With these defaults in place, AzurirajProracun can read NacinUgradnjePVModula.f_perf
            // and FaktorFTilt.F_tilt without a row having been loaded.
            this._nacinUgradnjePVModula = NacinUgradnjePVModula_Collection.Instance.GetDefault();
        }
        /// <summary>
        /// Fills the mapped properties from the reader through Logika's InitializeObject; any
        /// exception is rethrown to the constructor's caller.
        /// </summary>
        protected void FillObject(DbDataReader dr)
        {
            try
            {
                // Assigning IdFaktorFTilt here resolves against the irradiation collection set up
                // in SetupFields, which is why SetupFields must run before this.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Links this object's own ProracunChange event to the recalculation handler; it has to run
        /// once per instance, or input edits will not recalculate.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProracunChange += new EventHandler(this.FotonaponskiSustav_ProracunChange);
        }
        private void UnsubscribeEvents()
        {
            this.ProracunChange -= new System.EventHandler(this.FotonaponskiSustav_ProracunChange);
        }
        /// <summary>
        /// Recalculates the derived energies, then shows or hides the P_pk/K_pk inputs to match the
        /// stored manual-entry flag.
        /// </summary>
        private void SetupNakonBaze()
        {
            AzurirajProracun();
            HandlePropertiesVisibility();
        }
        #endregion

        [Browsable(false)]
        public override string ObjectName => "Fotonaponski sustav";
        #region Properties

        // OSNOVNI PODACI
        [AutoIncrement(true)]
        [DisplayName("#")]
        [Category(FotonaponskiSustav.catOsnovniPodaci)]
        [Description("Identifikacijski broj fotonaponskog sustava")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [PropertyOrder(100)]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        [DataBase(true)]
        [Category(FotonaponskiSustav.catOsnovniPodaci)]
        public string Naziv
        {
            get
            {
                // Null and "" both come back as "", and a null field is replaced by "" in passing.
                if (this._naziv == null || this._naziv.Equals(""))
                {
                    this._naziv = "";
                }
                return this._naziv;
            }
            set
            {
                // Only a real change raises PropertyValueChanged and writes the Naziv column, so
                // setting the same name again costs no database call.
                if (this._naziv != value)
                {
                    this._naziv = value;
                    OnPropertyValueChanged();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "Naziv");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [Browsable(false)]
        public Zona Zona
        {
            get
            {
                return this._zona;
            }
            set
            {
                // Unlike the other setters, this one has no change check, so each assignment
                // writes IdZona even when the zone is the same.
                this._zona = value;
                string sqlInsert = ManageDB.CreateSQLUpdate(this, "IdZona");
                ManageDB.ExecuteNonQuery(sqlInsert);
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdZona
        {
            get
            {
                if (this.Zona != null)
                {
                    return this.Zona.Id;
                }
                return 0;
            }
            set
            {
                // An Id that ZonaCollection cannot find gives whatever Find returns for a miss,
                // which IdZona then reports as 0 when that is null.
                this.Zona = ZonaCollection.Instance.Find(value);
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float A
        {
            get
            {
                return _A;
            }
            set
            {
                // A change to A only affects P_pk while manual entry is off, because
                // AzurirajProracun skips Azuriraj_P_pk otherwise.
                if (_A != value)
                {
                    _A = value;
                    OnProracunChange();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "A");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [ReadOnly(false)]
        [Description("Ukupna efektivna površina PV modula (bez okvira) (m2).")]
        [DisplayName("A")]
        [DefaultValue("0,00")]
        [PropertyOrder(200)]
        [Category(catUlazniPodaci)]
        [Browsable(true)]
        public string strA
        {
            get { return string.Format("{0:0.00}", this.A); }
            set
            {
                float tempVal;
                // float.TryParse leaves tempVal at 0 when the text does not parse, so invalid
                // input sets A to 0. It parses with the current culture, matching the comma in the
                // "0,00" default.
                float.TryParse(value, out tempVal); // ako nije dobar unos u textbox -> sam postavi default vrijednost
                this.A = tempVal;
            }
        }
        [Browsable(false)]
        public VrstaPVModula VrstaPVModula
        {
            get
            {
                return _vrstaPVModula;
            }
            set
            {
                // Comparison is by reference, so only a different object triggers the
                // recalculation and the IdVrstaPVModula update.
                if (_vrstaPVModula != value)
                {
                    _vrstaPVModula = value;
                    OnProracunChange();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "IdVrstaPVModula");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [ReadOnly(false)]
        [Description("Vrsta PV modula.")]
        [PropertyOrder(201)]
        [DefaultValue("Mono-kristalicni Silicij")]
        [Category(catUlazniPodaci)]
        [DisplayName("Vrsta PV modula")]
        [TypeConverter(typeof(cmbVrstaPVModula))]
        [Browsable(true)]
        [Hidable(true)]
        public string strVrstaPVModula
        {
            get
            {
                if (this.VrstaPVModula != null)
                {
                    return this.VrstaPVModula.Naziv;
                }
                return "";
            }
            set
            {
                // The dropdown text is expected to start with the numeric Id followed by a colon,
                // e.g. "3:..." gives Id 3; text with no colon makes Substring throw an
                // ArgumentOutOfRangeException.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))); // izvuci id
                this.VrstaPVModula = VrstaPVModula_Collection.Instance.Find(id);
                // Picking a module type overwrites K_pk with that type's value, discarding any
                // K_pk the user typed in for the previous type.
                this.K_pk = VrstaPVModula.K_pk;
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdVrstaPVModula
        {
            get
            {
                if (this.VrstaPVModula != null)
                {
                    return this.VrstaPVModula.Id;
                }
                return 0;
            }
            set
            {
                this.VrstaPVModula = VrstaPVModula_Collection.Instance.Find(value);
            }
        }
        [Browsable(false)]
        public NacinUgradnjePVModula NacinUgradnjePVModula
        {
            get
            {
                return _nacinUgradnjePVModula;
            }
            set
            {
                if (_nacinUgradnjePVModula != value)
                {
                    _nacinUgradnjePVModula = value;
                    OnProracunChange();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "IdNacinUgradnjePVModula");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [ReadOnly(false)]
        [Description("Nacin ugradnje PV modula.")]
        [PropertyOrder(202)]
        [Browsable(true)]
        [Hidable(true)]
        [DisplayName("Nacin ugradnje PV modula")]
        [DefaultValue("Neventilirani moduli")]
        [Category(catUlazniPodaci)]
        [TypeConverter(typeof(cmdNacinUgradnjePVModula))]
        public string strNacinUgradnjePVModula
        {
            get
            {
                if (this.NacinUgradnjePVModula != null)
                {
                    return this.NacinUgradnjePVModula.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))); // izvuci id
                this.NacinUgradnjePVModula = NacinUgradnjePVModula_Collection.Instance.Find(id);
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdNacinUgradnjePVModula
        {
            get
            {
                if (this.NacinUgradnjePVModula != null)
                {
                    return this.NacinUgradnjePVModula.Id;
                }
                return 0;
            }
            set
            {
                this.NacinUgradnjePVModula = NacinUgradnjePVModula_Collection.Instance.Find(value);
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_P_pk
        {
            get
            {
                return _korisnickiUnos_P_pk;
            }
            set
            {
                // The flag change first toggles which inputs are editable or visible, then
                // recalculates, so with the flag back at 0 P_pk is immediately rederived from K_pk
                // * A.
                if (_korisnickiUnos_P_pk != value)
                {
                    _korisnickiUnos_P_pk = value;

                    HandlePropertiesVisibility();
                    OnProracunChange();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_pk");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [Browsable(false)]
        public bool CheckKorisnickiUnos_P_pk
        {

            get
            {
                // Any nonzero stored value reads as true; for example, a column holding 2 counts
                // as manual entry.
                if (this.KorisnickiUnos_P_pk == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int tempKorisnickiP_PK;
                // Writes only the normalised values 0 or 1 back through KorisnickiUnos_P_pk.
                if (value == false)
                    tempKorisnickiP_PK = 0;
                else
                    tempKorisnickiP_PK = 1;
                if (this.KorisnickiUnos_P_pk != tempKorisnickiP_PK)
                {
                    this.KorisnickiUnos_P_pk = tempKorisnickiP_PK;
                }
            }
        }
        [DisplayName("Korisnički unos P pk")]
        [TypeConverter(typeof(cmbKorisnickiUnos))]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrder(203)]
        [Category("02. Ulazni podaci")]
        [DefaultValue("Ne")]
        [Description("Ukoliko su poznati podaci o vršnoj snazi PV modula, mogu se ručno unijeti, inače se računaju "
            + "temeljem koeficijenta vršne snage (ovisan o vrsti PV modula) i ukupne efektivne površine.")]
        public string strCheckKorisnickiUnos_P_pk
        {
            get
            {
                if (this.CheckKorisnickiUnos_P_pk == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool checkValue;
                // Only the exact text "Da" turns manual entry on; any other string, including a
                // different case, turns it off.
                if (value == "Da")
                    checkValue = true;
                else
                    checkValue = false;
                this.CheckKorisnickiUnos_P_pk = checkValue;
            }
        }
        /// <summary>
        /// This upper bound and the lower bound below are only shown as a guide; nothing checks
        /// K_pk against them.
        /// </summary>
        [DisplayName("K pk gornja granica")]
        [Description("Informativna vrijednost gornje granice koeficijenta vršne snage K pk za odabranu vrstu PV modula [-].")]
        [Category(catUlazniPodaci)]
        [PropertyOrder(204)]
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        public string strGornjaGranica_K_pk
        {
            get
            {
                if (this.VrstaPVModula != null)
                {
                    return string.Format("{0:0.000}", this.VrstaPVModula.GornjaPredlozena);
                }
                return "";
            }
        }
        [DisplayName("K pk donja granica")]
        [Description("Informativna vrijednost donje granice koeficijenta vršne snage K pk za odabranu vrstu PV modula [-].")]
        [Category(catUlazniPodaci)]
        [PropertyOrder(205)]
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        public string strDonjaGranica_K_pk
        {
            get
            {
                if (this.VrstaPVModula != null)
                {
                    return String.Format("{0:0.000}", this.VrstaPVModula.DonjaPredlozena);
                }
                return "";
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float K_pk
        {
            get
            {
                return _K_pk;
            }
            set
            {
                // When manual entry is on, K_pk is still saved and shown here but does not reach
                // P_pk until manual entry is turned off.
                if (_K_pk != value)
                {
                    _K_pk = value;
                    OnProracunChange();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "K_pk");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [Description("Koeficijent vršne snage K pk za odabranu vrstu PV modula [kW/m2].")]
        [Category("02. Ulazni podaci")]
        [Browsable(true)]
        [PropertyOrder(206)]
        [ReadOnly(false)]
        [DisplayName("K pk")]
        [Hidable(true)]
        public string strK_pk
        {
            get
            {
                // Shows "" whenever no module type is set, even though K_pk itself still has a
                // value.
                if (this.VrstaPVModula != null)
                {
                    return String.Format("{0:0.000}", this.K_pk);
                }
                return "";
            }
            set
            {
                float tempVal;
                // As with strA, text that does not parse sets K_pk to 0, which then makes the
                // derived P_pk 0.
                float.TryParse(value, out tempVal);
                this.K_pk = tempVal;
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float P_pk
        {
            get
            {
                return _P_pk;
            }
            set
            {
                // While manual entry is off, any value set here is overwritten by K_pk * A on the
                // next AzurirajProracun; HandlePropertiesVisibility makes strP_pk read-only in
                // that state.
                if (_P_pk != value)
                {
                    _P_pk = value;
                    OnProracunChange();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "P_pk");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [Category("02. Ulazni podaci")]
        [Description("Vršna snaga, predstavlja el. snagu PV sustava pri referentnom sunčevom zračenju [kW].")]
        [DisplayName("P pk")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [PropertyOrder(207)]
        [Browsable(true)]
        public string strP_pk
        {
            get { return string.Format("{0:0.00}", this.P_pk); }
            set
            {
                float tempVal;
                float.TryParse(value, out tempVal); // ako nije dobar unos u textbox -> sam postavi default vrijednost
                this.P_pk = tempVal;
            }
        }
        [Browsable(false)]
        public float f_p_oie
        {
            get
            {
                return _f_p_oie;
            }
            set
            {
                // f_p_oie has no [DataBase] attribute, so a change recalculates E_prim but is
                // never written to the database.
                if (_f_p_oie != value)
                {
                    _f_p_oie = value;
                    OnProracunChange();
                }
            }
        }
        [DisplayName("f p,oie")]
        [Category("02. Ulazni podaci")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("faktor primarne energije za obnovljiva goriva (izvore), fp,oie=0 (prema pravilniku koji se odnosi na energetsko certificiranje zgrada) [-].")]
        [PropertyOrder(208)]
        public string strF_p_oie
        {
            get { return string.Format("{0:0.00}", this.f_p_oie); }
            set
            {
                float tempVal;
                float.TryParse(value, out tempVal); // ako nije dobar unos u textbox -> sam postavi default vrijednost
                this.f_p_oie = tempVal;
            }
        }
        /// <summary>
        /// No event is raised and nothing is saved here; E_sol only reflects a new irradiation
        /// object at the next AzurirajProracun.
        /// </summary>
        [Browsable(false)]
        public GodisnjeSuncevoOzracenje GodisnjeSuncevoOzracenje
        {
            get
            {
                return _godisnjeSuncevoOzracenje;
            }
            set
            {
                _godisnjeSuncevoOzracenje = value;
            }
        }
        [ReadOnly(true)]
        [Category(catUlazniPodaci)]
        [Browsable(true)]
        [Description("Godišnje vrijednosti sunčevog ozračenja horizontalne plohe za kontinentalnu i primorsku Hrvatsku "
            + "(prema podacima iz pravilnika koji se odnosi na energetsko certificiranje zgrada) [kWh/m2a].")]
        [PropertyOrder(209)]
        [DisplayName("E sol,hor")]
        public string strE_sol_hor
        {
            // Horizontal annual irradiation of the region picked from the active city, e.g. the
            // continental or the coastal set.
            get { return string.Format("{0:0.00}", this.GodisnjeSuncevoOzracenje.E_sol_hor); }
        }
        [Browsable(false)]
        public FaktorFTilt FaktorFTilt
        {
            get
            {
                return _faktor_f_tilt;
            }
            set
            {
                // A new tilt row recalculates E_sol and the chain that follows, and stores its Id
                // in IdFaktorFTilt.
                if (_faktor_f_tilt != value)
                {
                    _faktor_f_tilt = value;
                    OnProracunChange();
                    string sqlInsert = ManageDB.CreateSQLUpdate(this, "IdFaktorFTilt");
                    ManageDB.ExecuteNonQuery(sqlInsert);
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdFaktorFTilt
        {
            get
            {
                if (this.FaktorFTilt != null)
                {
                    return this.FaktorFTilt.Id;
                }
                return 0;
            }
            set
            {
                // The Id is looked up only inside the current irradiation object's collection, so
                // a tilt row from the other region's set is not found.
                this.FaktorFTilt = this.GodisnjeSuncevoOzracenje.FaktorFTilt_Collection.Find(value);
            }
        }
        [Category(catUlazniPodaci)]
        [DefaultValue("0")]
        [ReadOnly(false)]
        [Description("Kut nagiba PV modula [°].")]
        [TypeConverter(typeof(cmbKutNagiba))]
        [DisplayName("Kut nagiba")]
        [PropertyOrder(210)]
        public string strKutNagiba
        {
            get
            {
                if (this.FaktorFTilt != null)
                {
                    return this.FaktorFTilt.KutNagiba.ToString();
                }
                return "";
            }
            set
            {
                // The new angle is combined with the current orientation, so changing the angle
                // keeps the chosen orientation; for example, angle "30" with orientation "Jug"
                // selects the row for that pair.
                this.FaktorFTilt = this.GodisnjeSuncevoOzracenje.FaktorFTilt_Collection.FindByKutOrijentacija(value, this.strOrijentacija);
            }
        }
        [PropertyOrder(211)]
        [DisplayName("Orijentacija")]
        [Description("Orijentacija PV modula (strana svijeta) [-].")]
        [Category("02. Ulazni podaci")]
        [TypeConverter(typeof(cmbOrijentacija))]
        [ReadOnly(false)]
        public string strOrijentacija
        {
            get
            {
                if (this.FaktorFTilt != null)
                {
                    return this.FaktorFTilt.Orijentacija;
                }
                return "";
            }
            set
            {
                // The mirror of strKutNagiba: the new orientation is combined with the current
                // tilt angle to pick the row.
                this.FaktorFTilt = this.GodisnjeSuncevoOzracenje.FaktorFTilt_Collection.FindByKutOrijentacija(this.strKutNagiba, value);
            }
        }
        [PropertyOrder(212)]
        [Category("02. Ulazni podaci")]
        [Description("Faktor nagiba f tilt u ovisnosti o nagibu i orijentaciji PV modula [-].")]
        [ReadOnly(true)]
        [DisplayName("f tilt")]
        public string strF_tilt
        {
            get { return string.Format("{0:0.00}", this.FaktorFTilt.F_tilt); }
        }
        /// <summary>
        /// Read-only accessor; since the field stays at 1, E_el_pv_out is E_sol * P_pk * f_perf.
        /// </summary>
        [Browsable(false)]
        public float I_ref
        {
            get { return _I_ref; }
        }
        [ReadOnly(true)]
        [PropertyOrder(213)]
        [Category("02. Ulazni podaci")]
        [TypeConverter(typeof(cmbKutNagiba))]
        [Description("Kut nagiba PV modula (kW/m2).")]
        [DisplayName("I ref")]
        [DefaultValue("1")]
        public string strI_ref
        {
            get { return string.Format("{0:0.00}", this.I_ref); }
        }
        /// <summary>
        /// Result field set only by Azuriraj_E_sol; the setter raises no event and saves nothing,
        /// so writing it does not start a new recalculation.
        /// </summary>
        [Browsable(false)]
        public float E_sol
        {
            get
            {
                return _E_sol;
            }
            set
            {
                _E_sol = value;
            }
        }
        [Browsable(true)]
        [DisplayName("E sol")]
        [DefaultValue("0,00")]
        [Category("04. Proračun")]
        [Description("Godisnje sunčevo ozračenje PV sustava na plohu PV modula [kWh/m2a].")]
        [ReadOnly(true)]
        [PropertyOrder(214)]
        public string strE_sol
        {
            get
            {
                return string.Format("{0:0.00}", this.E_sol);
            }
        }
        [Browsable(false)]
        public float E_el_pv_out
        {
            get
            {
                return _E_el_pv_out;
            }
            set
            {
                _E_el_pv_out = value;
            }
        }
        [Browsable(true)]
        [Category("04. Proračun")]
        [Description("Električna energija proizvodena u fotonaponskom sustavu (PV) [kWh/a].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [DisplayName("E el,pv,out")]
        [PropertyOrder(300)]
        public string strE_el_pv_out
        {
            get { return string.Format("{0:0.00}", this.E_el_pv_out); }
        }
        /// <summary>
        /// Reads and writes the same field as E_el_pv_out, so setting either changes both;
        /// Azuriraj_E_prim uses this name as its input.
        /// </summary>
        [Browsable(false)]
        public float E_del
        {
            get
            {
                return _E_el_pv_out;
            }
            set
            {
                _E_el_pv_out = value;
            }
        }
        [DisplayName("E del,PV")]
        [Browsable(false)]
        [Category("04. Proračun")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [PropertyOrder(301)]
        [Description("Isporučena energija zgradi PV sustavom [kWh/a].")]
        public string strE_del
        {
            get { return string.Format("{0:0.00}", this.E_del); }
        }
        [Browsable(false)]
        public float E_prim
        {
            get
            {
                return _E_prim;
            }
            set
            {
                // Unlike E_sol and E_el_pv_out, a change here raises ProracunChange. That
                // re-enters AzurirajProracun, which stops once recomputing leaves E_prim and P_pk
                // unchanged, because both setters fire only on a change.
                if (_E_prim != value)
                {
                    _E_prim = value;
                    OnProracunChange();
                }
            }
        }
        [Browsable(false)]
        [DisplayName("E prim")]
        [DefaultValue("0,00")]
        [Description("Primarna energija PV sustava [kWh/a]")]
        [ReadOnly(true)]
        [PropertyOrder(302)]
        [Category("04. Proračun")]
        public string strE_prim
        {
            get { return string.Format("{0:0.00}", this.E_prim); }
        }
        #endregion


        #region Operations
        /// <summary>
        /// With manual entry off, strP_pk is read-only and the K_pk value and its two bounds are
        /// shown; with manual entry on, strP_pk becomes editable and those three are hidden.
        /// </summary>
        private void HandlePropertiesVisibility()
        {
            EditAttribute<bool>("strP_pk", "isReadOnly", !this.CheckKorisnickiUnos_P_pk);
            MakePropertyBrowsable(this, "strK_pk", !this.CheckKorisnickiUnos_P_pk);
            MakePropertyBrowsable(this, "strGornjaGranica_K_pk", !this.CheckKorisnickiUnos_P_pk);
            MakePropertyBrowsable(this, "strDonjaGranica_K_pk", !this.CheckKorisnickiUnos_P_pk);
        }

        // osnovni parametri setup
        private void PostaviSuncevoGodisnjeOzracje()
        {
            // The active city decides the region. When its ChkKontinentalnaHrvatska flag is true,
            // the continental irradiation set is used; otherwise the coastal one is used.
            Grad gradActive = (Grad)SharedGlobals.Instance.ActiveGrad;
            this._checkKontinentalnaHrvatska = gradActive.ChkKontinentalnaHrvatska;
            if (this._checkKontinentalnaHrvatska == true)
            {
                this._godisnjeSuncevoOzracenje = GodisnjeSuncevoOzracenje_Collection.Instance.getKontinentalna();
            }
            else
            {
                this._godisnjeSuncevoOzracenje = GodisnjeSuncevoOzracenje_Collection.Instance.getPrimorska();
            }
        }

        /// <summary>
        /// Public entry for a full recalculation, called from SetupNakonBaze and from the
        /// ProracunChange handler.
        /// </summary>
        public void AzurirajProracun()
        {
            // The order is fixed: E_sol and P_pk feed E_el_pv_out, which feeds E_prim through
            // E_del. Swapping steps would compute from the previous values.
            Azuriraj_E_sol();
            // P_pk is recalculated from K_pk * A only when the user did not enter it by hand.
            if (!this.CheckKorisnickiUnos_P_pk)
                Azuriraj_P_pk();
            // Worked example: E_sol 1320 kWh/m2a, P_pk 3 kW and f_perf 0.75 give 1320 * 3 * 0.75 /
            // 1 = 2970 kWh/a.
            Azuriraj_E_el_pv_out();
            Azuriraj_E_prim();
            // ProracunChanged tells outside listeners the results are current;
            // PropertyValueChanged lets the shown values refresh.
            OnProracunChanged();
            OnPropertyValueChanged();
        }
        private void Azuriraj_E_sol()
        {
            // Both inputs come from objects set up in SetupFields, so this step reads them
            // directly.
            this.E_sol = this.Izracunaj_E_sol(this.GodisnjeSuncevoOzracenje.E_sol_hor, this.FaktorFTilt.F_tilt);
        }
        private float Izracunaj_E_sol(float e_sol_hor, float f_tilt)
        {
            // For example, E_sol_hor 1200 with f_tilt 1.1 gives an E_sol of 1320; a product that
            // SharedGlobals.NumberIsValid rejects becomes 0.
            float e_sol = e_sol_hor * f_tilt;
            if (!SharedGlobals.NumberIsValid(e_sol))
            {
                e_sol = 0;
            }
            return e_sol;
        }
        private void Azuriraj_P_pk()
        {
            this.P_pk = this.Izracunaj_P_pk(K_pk, A);
        }
        private float Izracunaj_P_pk(float k_pk, float a)
        {
            // For example, K_pk 0.15 kW/m2 over A 20 m2 gives P_pk 3 kW; an invalid product
            // becomes 0 rather than being stored.
            float p_pk = k_pk * a;
            if (!SharedGlobals.NumberIsValid(p_pk))
            {
                p_pk = 0;
            }
            return p_pk;
        }
        private void Azuriraj_E_el_pv_out()
        {
            this.E_el_pv_out = this.Izracunaj_E_el_pv_out(E_sol, P_pk, NacinUgradnjePVModula.f_perf, I_ref);
        }
        private float Izracunaj_E_el_pv_out(float e_sol, float p_pk, float f_pref, float i_ref)
        {
            // I_ref is 1, so the quotient equals the product; a result that NumberIsValid rejects
            // becomes 0, so no invalid value reaches E_prim.
            float e_el_pv_out = e_sol * p_pk * f_pref / i_ref;
            if (!SharedGlobals.NumberIsValid(e_el_pv_out))
            {
                e_el_pv_out = 0;
            }
            return e_el_pv_out;
        }
        private void Azuriraj_E_prim()
        {
            this.E_prim = this.Izracunaj_E_prim(E_del, f_p_oie);
        }
        private float Izracunaj_E_prim(float e_del, float f_p_oie)
        {
            // With the default f_p_oie of 0, E_prim is 0 for any E_del; for example, E_del 2970
            // with f_p_oie 0.5 would give 1485.
            float e_prim = e_del * f_p_oie;
            if (!SharedGlobals.NumberIsValid(e_prim))
            {
                e_prim = 0;
            }
            return e_prim;
        }
        #endregion

        #region Events
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of any serialization of this
        /// object.
        /// </summary>
        [field: NonSerialized]
        private event System.EventHandler ProracunChange;

        /// <summary>
        /// The event fires only when a handler is attached, global events are enabled and the
        /// application is not Busy. Edits made while Busy are therefore saved but not recalculated
        /// until a later change or an explicit AzurirajProracun.
        /// </summary>
        protected void OnProracunChange() //event unutar kojeg se poziva druga logika
        {
            if (this.ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
            {
                ProracunChange(this, null);
            }
        }
        /// <summary>
        /// Public event through which other objects learn that this system's results were
        /// recalculated; it has the same guard as ProracunChange.
        /// </summary>
        [field: NonSerialized]
        public event System.EventHandler ProracunChanged;
        public void OnProracunChanged()
        {
            if (this.ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
            {
                ProracunChanged(this, null);
            }
        }
        /// <summary>
        /// Runs a full recalculation in response to an input change and then raises
        /// ProracunChanged, so listeners hear of it both from AzurirajProracun and from this
        /// handler.
        /// </summary>
        private void FotonaponskiSustav_ProracunChange(object sender, EventArgs e)
        {
            this.AzurirajProracun();
            this.OnProracunChanged();
        }
        #endregion

        #region Dropdowns
        /// <summary>
        /// PropertyGrid dropdown for the manual-entry flag; its two values match exactly what
        /// strCheckKorisnickiUnos_P_pk compares against.
        /// </summary>
        internal class cmbKorisnickiUnos : StringConverter
        {
            /// <summary>
            /// Returning true makes the list exclusive, so the grid offers only these entries
            /// rather than free text.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // 1. lista
                string[] drpdwn = { "Da", "Ne" };
                return new StandardValuesCollection(drpdwn);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Fills the module-type dropdown from the collection, via GetIdentifiedColumn with the
        /// Naziv and Id columns, whose entries strVrstaPVModula splits at the first colon to get
        /// the Id.
        /// </summary>
        internal class cmbVrstaPVModula : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // 1. lista
                List<VrstaPVModula> vrstePVModula = VrstaPVModula_Collection.Instance.GetList<VrstaPVModula>();
                // 2. vrati u obliku comboboxa
                //kreiranje liste koja ukljucuje id
                string[] drpdwn = VrstaPVModula_Collection.Instance.GetIdentifiedColumn<VrstaPVModula>("Naziv", vrstePVModula, "Id");
                return new StandardValuesCollection(drpdwn);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Same pattern as the module-type dropdown, for NacinUgradnjePVModula;
        /// strNacinUgradnjePVModula takes the Id before the colon.
        /// </summary>
        internal class cmdNacinUgradnjePVModula : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // 1. lista
                List<NacinUgradnjePVModula> nacineUgradnjePVModula = NacinUgradnjePVModula_Collection.Instance.GetList<NacinUgradnjePVModula>();
                // 2. vrati u obliku comboboxa
                //kreiranje liste koja ukljucuje id
                string[] drpdwn = NacinUgradnjePVModula_Collection.Instance.GetIdentifiedColumn<NacinUgradnjePVModula>("Naziv", nacineUgradnjePVModula, "Id");
                return new StandardValuesCollection(drpdwn);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Fixed orientation list; a chosen value is passed as text to FindByKutOrijentacija
        /// together with the current tilt angle.
        /// </summary>
        internal class cmbOrijentacija : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // 1. lista
                string[] drpdwn = { "Zapad", "Jugozapad", "Jug", "Jugoistok", "Istok" };
                // The values are compared as plain strings, so they must be spelled exactly as the
                // orientations held by the tilt rows.
                return new StandardValuesCollection(drpdwn);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Fixed tilt angles in degrees, also given as strings to FindByKutOrijentacija.
        /// </summary>
        internal class cmbKutNagiba : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // 1. lista
                string[] drpdwn = { "0", "30", "45", "60", "90" };
                // These strings are matched with the text that strKutNagiba builds from
                // KutNagiba.ToString(), so "0" to "90" must match that formatting.
                return new StandardValuesCollection(drpdwn);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
    }
}
