/*
 * Keeps the mechanical-ventilation settings of one Ventilacija in the V2_MehanickeVentilacije
 * table and drives the calculation objects that derive airflows and ventilation heat. Most stored
 * setters follow one pattern: an unchanged or rejected value is ignored, the private
 * ProracunChange event is raised and relayed to the public ProracunChanged, and a single-column
 * UPDATE is run. String Str... wrappers feed a property grid, and HandleReadOnlyProperties
 * recomputes their read-only and visible flags from the chosen scheme and the user-entry switches.
 * AzurirajProracun refreshes the derived values in a fixed order, and CheckObjectValidity switches
 * the MEHV warning codes on and off.
 */
using System;
using System.Linq;
using Basics;
using System.Data.Common;
using DataBase;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Proracuni.Zone;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Persistent, grid-bound ventilation object: each DataBaseAttribute property maps to a column,
    /// the Str... properties are what the grid edits, and the lazily built ProtokZraka,
    /// DovedeniZrak, OdvedeniZrak, ProtokRecirkulacijskogZraka and ShemaProracun objects receive
    /// this instance as their parent.
    /// </summary>
    public class MehanickaVentilacija : Logika, IUnsubscribe, IDatabaseObject
    {
        #region Categories

        /// <summary>
        /// The numeric prefixes make the grid list these groups in numeric order when it sorts
        /// categories by name, so changing a prefix moves the group.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catKlasaRazvodnihKanala = "02. Klasa razvodnih kanala";
        public const string catKlasaAHUJedinice = "03. Klasa AHU jedinice";
        public const string catToplinskoOpterecenje = "04. Udio toplinskog opterećenja";
        public const string catFaktorPovrata = "05. Faktor povrata topline";
        public const string catProracuni = "10. Proračuni";

        #endregion

        #region Fields

        /// <summary>
        /// Primary key of the row. SetupFields does not touch it, so it stays 0 when the Id
        /// constructor finds no row.
        /// </summary>
        private int _id;
        private Ventilacija _ventilacija;
        /// <summary>
        /// 0 means mechanical ventilation is absent and any other value means present;
        /// ChkPrisutnaBool only ever writes 0 or 1.
        /// </summary>
        private int _chkPrisutna;
        private ShemaVentilacije _shemaVentilacije;
        private SmjestajJediniceZaObraduZraka _smjestajJediniceZaObraduZraka;
        private KlasaRazvodnihKanala _klasaRazvodnihKanala;
        /// <summary>
        /// Total duct area; A_i is derived on each read from this and _a_indoorduct.
        /// </summary>
        private float _a_duct;
        private float _a_i;
        private float _a_indoorduct;
        private KlasaJediniceAHU _klasaJediniceAHU;
        /// <summary>
        /// Exhaust flows for heating and cooling; their setters drop negative input, so these stay
        /// at 0 or above.
        /// </summary>
        private float _v_mech_exh_H;
        private float _v_mech_exh_C;

        private TipIzmjenjivaca _tipIzmjenjivaca;
        private VrstaGeneratoraVlage _vrstaGeneratoraVlage;



        #region Proracuni

        /// <summary>
        /// Calculation helpers created on first read of their properties, each bound to this
        /// object; a freshly loaded instance builds new ones, and _shemaProracun is replaced
        /// whenever the scheme changes.
        /// </summary>
        private ProtokZraka _protokZraka;
        private DovedeniZrak _dovedeniZrak;
        private OdvedeniZrak _odvedeniZrak;
        private KontrolaVlaznosti _kontrolaVlaznosti;
        /// <summary>
        /// Defaults come from SetupFields (12 and 12.5) and are overwritten from the row when the
        /// object is loaded.
        /// </summary>
        private float _theta_rv;
        private float _theta_w;
        private ShemaProracunGeneric _shemaProracun;
        private ProtokRecirkulacijskogZraka _protokRecirkulacijskogZraka;
        
        #endregion

        #region Udio toplinskog opterecenja

        /// <summary>
        /// Heating share of load: the user-entry flag decides whether K_v returns the typed _k_v or
        /// _k_v_izracun, which Azuriraj_K_v derives from _fi_H_em over _fi_H_em_tot.
        /// </summary>
        private int _korisnickiUnos_K_v;
        private float _k_v;
        private float _k_v_izracun;
        private float _fi_H_em;
        private float _fi_H_em_tot;

        /// <summary>
        /// Cooling counterpart of the heating share fields, with its own user-entry flag and its
        /// own Φ pair.
        /// </summary>
        private int _korisnickiUnos_K_v_C;
        private float _k_v_C;
        private float _k_v_C_izracun;
        private float _fi_C_em;
        private float _fi_C_em_tot;
        #endregion
        
        #region Faktor povrata osjetne topline

        /// <summary>
        /// When the flag is 0, Eta_hru reads the selected exchanger type and ignores _eta_hru.
        /// </summary>
        private int _korisnickiUnos_Eta_hru;
        private float _eta_hru;

        #endregion
        
        #region Protok zraka mehanickim ventilacijem

        /// <summary>
        /// Values recomputed by AzurirajProracun or Azuriraj_H_Ve_mech_os; their setters neither
        /// persist nor raise events, so they are not carried across a reload.
        /// </summary>
        private float _p_s_Theta_int_C;
        private float _x_mech_sup_C;
        private float _h_Ve_mech_H_os;
        private float _h_Ve_mech_C_os;

        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Creates the object for a Ventilacija, inserting a row or reusing the Id of the one
        /// already held for it.
        /// </summary>
        public MehanickaVentilacija(Ventilacija ventilacija)
        {
            // SetupFields runs first so the INSERT built from this object carries the table name
            // and the default lookups and numbers.
            SetupFields();
            // Assigned to the field rather than the property, so no UPDATE runs before the row
            // exists, while IdVentilacije already yields the owner's Id when the INSERT is built.
            _ventilacija = ventilacija;

            // The row is inserted only when the collection does not already hold mechanical
            // ventilation for this Ventilacija; otherwise the Id is the one already stored for it.
            if (!MehanickaVentilacijaCollection.Instance.ProvjeriPostojanjeMehaničkeVentilacije(ventilacija))
            {
                String sql = ManageDB.CreateSQLInsert(this);
                ManageDB.ExecuteNonQuery(sql);
                // GetLastInsertedId is read straight after the INSERT so the new row's key is
                // captured before any other statement runs.
                _id = ManageDB.GetLastInsertedId();
            }
            else
                _id = MehanickaVentilacijaCollection.Instance.GetMehanickaVentilacija(ventilacija).Id;

            // In the branch that finds an existing object only its Id is copied; every other field
            // here still holds the SetupFields defaults, not the stored values. Events are hooked
            // only once the Id is known.
            SubscribeEvents();
            InitializeErrorList();
            // Only this constructor runs the validity check at once; CheckObjectValidity reads
            // Ventilacija.Zona, which is guaranteed to be set here.
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads the object from its row by primary key.
        /// </summary>
        public MehanickaVentilacija(int Id)
        {
            SetupFields();
            // If Read finds no row the object keeps its SetupFields defaults, Id 0 and no
            // Ventilacija.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read()) { FillObject(dr); }
            // Closed here because this constructor opened the reader itself.
            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// The caller must already have positioned the reader on a row; this constructor neither
        /// advances nor closes it, so the reader stays the caller's to manage.
        /// </summary>
        public MehanickaVentilacija(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Copies the current reader row onto this object through Logika.InitializeObject; any
        /// exception reaches the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Detaches every handler, including the one on the static Zona.CmChanged event, before
        /// deleting the row built by CreateSQLDelete for objectToDispose.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Gives every field its starting value and the table name before anything reads or
        /// persists them; lookup fields take each collection's GetDefault entry. Being virtual, an
        /// override in a subclass runs from these constructors as well.
        /// </summary>
        protected virtual void SetupFields()
        {
            // Needed before any SQL is built: the Id constructor and every CreateSQL call use this
            // table name.
            CorrespondingTable = "V2_MehanickeVentilacije";
            
            _chkPrisutna = 0;
            _shemaVentilacije = ShemaVentilacijeCollection.Instance.GetDefault();
            _smjestajJediniceZaObraduZraka = SmjestajJediniceZaObraduZrakaCollection.Instance.GetDefault();
            _klasaRazvodnihKanala = KlasaRazvodnihKanalaCollection.Instance.GetDefault();
            _klasaJediniceAHU = KlasaJediniceAHUCollection.Instance.GetDefault();
            _a_duct = 0;
            _a_indoorduct = 0;
            _v_mech_exh_H = 0;
            _v_mech_exh_C = 0;
            // These match the DefaultValue texts of StrTheta_rv and StrTheta_w numerically (12 and
            // 12.5).
            _theta_rv = 12;
            _theta_w = 12.5f;
            _kontrolaVlaznosti = KontrolaVlaznostiCollection.Instance.GetDefault();
            _tipIzmjenjivaca = TipIzmjenjivacaCollection.Instance.GetDefault();
            _vrstaGeneratoraVlage = VrstaGeneratoraVlageCollection.Instance.GetDefault();

            #region Udio toplinskog opterecenja

            _korisnickiUnos_K_v = 0;
            _korisnickiUnos_K_v_C = 0;
            _k_v = 0;
            _k_v_C = 0;
            _fi_H_em = 0;
            _fi_C_em = 0;
            _fi_H_em_tot = 0;
            _fi_C_em_tot = 0;

            #endregion

            #region Faktor povrata osjetne topline
            
            _korisnickiUnos_Eta_hru = 0;
            _eta_hru = 0;

            #endregion
        }

        /// <summary>
        /// ProracunChange is handled by this object itself, which re-raises it as the public
        /// ProracunChanged. CmChanged is accessed on the Zona type, so that static event keeps this
        /// object reachable until UnsubscribeEvents removes the handler.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            ProracunChange += new EventHandler(MehanickaVentilacija_ProracunChange);
            ShemaVentilacijeChanged += MehanickaVentilacija_ShemaVentilacijeChanged;
            Zone.Zona.CmChanged += new EventHandler(Zona_CmChanged);
            ErrorsListChange += MehanickaVentilacija_ErrorsListChange;
        }

        /// <summary>
        /// Must mirror SubscribeEvents. Removing with a new delegate works because delegate
        /// equality compares target and method. The four helpers are reached through their
        /// properties, so any helper never read before is created here first and then unsubscribed.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            ProracunChange -= new EventHandler(MehanickaVentilacija_ProracunChange);
            ShemaVentilacijeChanged -= MehanickaVentilacija_ShemaVentilacijeChanged;
            Zone.Zona.CmChanged -= new EventHandler(Zona_CmChanged);
            ErrorsListChange -= MehanickaVentilacija_ErrorsListChange;
            this.ProtokZraka.UnsubscribeEvents();
            this.DovedeniZrak.UnsubscribeEvents();
            this.OdvedeniZrak.UnsubscribeEvents();
            this.ProtokRecirkulacijskogZraka.UnsubscribeEvents();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Fixed display name shared by every instance; hidden from the grid and from the views the
        /// visibility attributes name.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Protok zraka mehaničkom ventilacijom"; }
        }

        /// <summary>
        /// Id in the database
        /// </summary>
        [DisplayName("#")]
        [Description(@"Identifikacijski broj mehaničke ventilacije.")]
        [Category(catOsnovniPodaci)]
        [ReadOnlyAttribute(true)]
        [DataBaseAttribute(true)]
        [PrimaryKey(true, "V2_MehanickeVentilacije")]
        [AutoIncrement(true)]
        public int Id
        {
            // The protected setter writes only a changed value and never persists it, since the
            // key comes from the INSERT or the loaded row.
            get { return _id; }
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        #region Ventilacija

        /// <summary>
        /// Object pointer to Ventilacija
        /// </summary>
        [Browsable(false)]
        public Ventilacija Ventilacija
        {
            // Change is decided by reference comparison; the new owner's Id is saved through the
            // IdVentilacije column and no ProracunChange is raised.
            get { return _ventilacija; }
            set
            {
                if (_ventilacija != value)
                {
                    _ventilacija = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVentilacije"));
                }
            }
        }

        /// <summary>
        /// Saves Id of Ventilacija to database
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        [ForeignKey("V2_Ventilacije", typeof(Ventilacija))]
        public int IdVentilacije
        {
            // 0 when there is no owner. The setter resolves the Id with VentilacijaCollection.Find
            // and goes through the Ventilacija setter, so a different object also triggers the
            // UPDATE.
            get { return Ventilacija != null ? Ventilacija.Id : 0; }
            set
            {
                Ventilacija = VentilacijaCollection.Instance.Find(value);
            }
        }

        #endregion

        #region ChkPrisutna

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int ChkPrisutna
        {
            // Order on change: grid flags are recomputed first because nearly every input's
            // editability depends on this switch, then ProracunChange is raised, then the
            // ChkPrisutna column is written.
            get { return _chkPrisutna; }
            set
            {
                if (_chkPrisutna != value)
                {
                    _chkPrisutna = value;
                    HandleReadOnlyProperties();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ChkPrisutna"));
                }
            }
        }

        /// <summary>
        /// Property that calculates ChkPrisutnaBool based on ChkPrisutna.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ChkPrisutna.
        /// </summary>
        [Browsable(false)]
        public bool ChkPrisutnaBool
        {
            // Any non-zero ChkPrisutna reads as present. The setter maps true to 1 and false to 0
            // and writes only on a difference, so setting true on a stored 2 rewrites it as 1.
            get
            {
                if (ChkPrisutna == 0) { return false; }
                else { return true; }
            }
            set
            {
                int intValue;
                if (value == false) { intValue = 0; }
                else { intValue = 1; }
                if (this.ChkPrisutna != intValue) { ChkPrisutna = intValue; }
            }
        }

        #endregion

        #region SmjestajBrige

        [Browsable(false)]
        public SmjestajJediniceZaObraduZraka SmjestajJediniceZaObraduZraka
        {
            // Changing the placement raises ProracunChange and saves its Id, but does not refresh
            // the grid flags; MEHV_05 in CheckObjectValidity depends on it.
            get { return _smjestajJediniceZaObraduZraka; }
            set
            {
                if (_smjestajJediniceZaObraduZraka != value)
                {
                    _smjestajJediniceZaObraduZraka = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajiJediniceZaObraduZraka"));
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdSmjestajiJediniceZaObraduZraka
        {
            // 0 when no placement is chosen. The column string passed to CreateSQLUpdate by the
            // object property above is this property's name, so a rename must change both.
            get
            {
                return SmjestajJediniceZaObraduZraka != null ?
                    SmjestajJediniceZaObraduZraka.Id : 0;
            }
            set 
            { 
               SmjestajJediniceZaObraduZraka = SmjestajJediniceZaObraduZrakaCollection.Instance.Find(value);
            }
        }
        #endregion

        #region V_mech_exh_H
        /// <summary>
        /// Calculated projected volumetric flow of exhausted air during mechanical ventilation HEATING period, in [m3/h]
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float V_mech_exh_H
        {
            // Negative values are ignored without error, e.g. setting -5 keeps the previous flow;
            // an equal value is ignored too, so no event or UPDATE follows.
            get { return _v_mech_exh_H; }
            set
            {
                if (_v_mech_exh_H != value && value >= 0)
                {
                    _v_mech_exh_H = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V_mech_exh_H"));
                }
            }
        }

        /// <summary>
        /// Calculated projected volumetric flow of exhausted air during mechanical ventilation COOLING period, in [m3/h]
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float V_mech_exh_C
        {
            // Same rules as the heating flow: negative or unchanged input is dropped.
            get { return _v_mech_exh_C; }
            set
            {
                if (_v_mech_exh_C != value && value >= 0)
                {
                    _v_mech_exh_C = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V_mech_exh_C"));
                }
            }
        }

        #endregion

        #region StrChkPrisutnaBool

        /// <summary>
        /// Property that calculates StrChkPrisutnaBool based on ChkPrisutnaBool.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ChkPrisutnaBool.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [Description("Definira da li je mehanička ventilacija prisutna.")]
        [DefaultValue("Ne")]
        [DisplayName("Meh. ventilacija prisutna?")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrChkPrisutnaBool
        {
            // Only the exact text "Da" means present; "da", "DA" or any other text switches
            // mechanical ventilation off, matching the two entries of cmbBool.
            get
            {
                if (ChkPrisutnaBool) { return "Da"; }
                else { return "Ne"; }
            }
            set
            {
                bool Value;
                if (value == "Da") { Value = true; }
                else { Value = false; }
                ChkPrisutnaBool = Value;
            }
        }
        #endregion

        #region StrN_req_H_unos

        /// <summary>
        /// Property that calculates StrN_req_H_unos based on ProtokZraka.N_req_H_unos.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ProtokZraka.N_req_H_unos.
        /// </summary>
        [DisplayName("n req,H")]
        [Description("Minimalno potreban broj izmjena vanjskog zraka, za režim grijanja [h-1].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true), Hidable(true)]
        public string StrN_req_H_unos
        {
            // Passes through to ProtokZraka, creating it on first use. float.TryParse uses the
            // current culture, so "1,50" gives 1.5 only under a comma-decimal culture; text that
            // fails to parse is ignored and the old value stays.
            get { return string.Format("{0:0.00}", this.ProtokZraka.N_req_H_unos); }
            set 
            { 
                float val = 0;
                if (float.TryParse(value, out val))
                    this.ProtokZraka.N_req_H_unos = val;
            }
        }
        #endregion

        #region StrN_req_C_unos

        /// <summary>
        /// Property that calculates StrN_req_C_unos based on ProtokZraka.N_req_C_unos.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ProtokZraka.N_req_C_unos.
        /// </summary>
        [DefaultValue("0,00")]
        [Description("Minimalno potreban broj izmjena vanjskog zraka, za režim hlađenja [h-1].")]
        [DisplayName("n req,C")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true), Hidable(true)]
        public string StrN_req_C_unos
        {
            // Cooling counterpart of StrN_req_H_unos, with the same parsing and the same
            // pass-through to ProtokZraka.
            get { return string.Format("{0:0.00}", this.ProtokZraka.N_req_C_unos); }
            set 
            { 
                float val = 0;
                if (float.TryParse(value, out val))
                    this.ProtokZraka.N_req_C_unos = val;
            }
        }
        #endregion

        #region ShemaVentilacije

        [Browsable(false)]
        public ShemaVentilacije ShemaVentilacije
        {
            // Raises ShemaVentilacijeChanged first, whose handler here swaps ShemaProracun for the
            // new scheme's calculator, then recomputes grid flags for the new scheme Id, then
            // saves IdShemeVentilacije. Because the swap rides on that event, it does not happen
            // while the global flags suppress events, and the previous calculator stays.
            get { return _shemaVentilacije; }
            set
            {
                if (_shemaVentilacije != value)
                {
                    _shemaVentilacije = value;
                    OnShemaVentilacijeChanged();
                    HandleReadOnlyProperties();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdShemeVentilacije"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdShemeVentilacije
        {
            // 0 when no scheme is set; the setter resolves the Id through the collection and runs
            // the full ShemaVentilacije setter, including the calculator swap.
            get 
            {
                return ShemaVentilacije != null ?
                    ShemaVentilacije.Id : 0;
            }
            set 
            { 
               ShemaVentilacije = ShemaVentilacijeCollection.Instance.Find(value);
            }
        }
        #endregion

        #region StrShemaVentilacije

        /// <summary>
        /// Property that calculates StrShemaVentilacije based on ShemaVentilacije.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ShemaVentilacije.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [Description("Shema sustava ventilacije.")]
        [DefaultValue("Shema 1")]
        [DisplayName("Shema sustava ventilacije")]
        [TypeConverter(typeof(cmbShemaVentilacije))]
        [ReadOnly(false)]
        [Browsable(true), Tag("Shema sustava ventilacije")]
        public string StrShemaVentilacije
        {
            // The getter shows the scheme's Naziv, while the setter expects text that begins with
            // the Id.
            get
            {
                return ShemaVentilacije != null ?
                    ShemaVentilacije.Naziv : "";
            }
            set
            {
                // Reads the integer before the first ':', e.g. "3: ..." gives 3. Text without ':'
                // makes IndexOf return -1 and Substring throw; a non-numeric prefix makes
                // Convert.ToInt32 throw; whatever Find returns for the Id goes straight to the
                // setter.
                int newID = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                ShemaVentilacije = ShemaVentilacijeCollection.Instance.Find(newID);
            }
        }
        #endregion

        /// <summary>
        /// Calculated temperature of cooling water, in [°C]
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]  
        public float Theta_rv
        {
            // Any float is accepted, negatives included; only an equal value is ignored.
            get { return _theta_rv; }
            set
            {
                if (_theta_rv != value)
                {
                    _theta_rv = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_rv"));
                }
            }
        }

        #region StrTheta_rv

        /// <summary>
        /// Property that calculates StrTheta_rv based on Theta_rv.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the Theta_rv.
        /// </summary>
        [DefaultValue("12,00")]
        [Description("Temperatura rashladne vode, θ <sub>rv</sub> [°C].")]
        [DisplayName("θ rv")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true), Hidable(true)]
        public string StrTheta_rv
        {
            // Formatted with two decimals in the current culture, e.g. 12 shows as "12.00" or
            // "12,00". Text that fails to parse leaves Theta_rv unchanged.
            get { return String.Format("{0:0.00}", Theta_rv); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    Theta_rv = val;
                }
            }
        }
        #endregion

        /// <summary>
        /// Calculated temperature of water for humidification, in [°C]
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Theta_w
        {
            // Like Theta_rv, any different value is accepted and saved, and ProracunChange is
            // raised.
            get { return _theta_w; }
            set
            {
                if (_theta_w != value)
                {
                    _theta_w = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_w"));
                }
            }
        }

        #region StrTheta_w

        /// <summary>
        /// Property that calculates StrTheta_w based on Theta_w.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the Theta_w.
        /// </summary>
        [DefaultValue("12,50")]
        [Description("Temperatura vode za ovlaživanje, θ <sub>W</sub> [°C].")]
        [DisplayName("θ w")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true), Hidable(true)]
        public string StrTheta_w
        {
            // The ReadOnly(true) attribute is the starting state; HandleReadOnlyProperties later
            // sets isReadOnly from the presence switch.
            get { return String.Format("{0:0.00}", Theta_w); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    Theta_w = val;
                }
            }
        }
        #endregion

        #region StrSmjestajJediniceZaObraduZraka

        /// <summary>
        /// Property that calculates StrSmjestajJediniceZaObraduZraka based on SmjestajJediniceZaObraduZraka.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the SmjestajJediniceZaObraduZraka.
        /// </summary>
        [DisplayName("Smještaj jedinice za obradu zraka")]
        [Description("Vrsta smještaja jedinice za obradu zraka.")]
        [DefaultValue("Izvan zone")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbSmjestajJediniceZaObraduZraka))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrSmjestajJediniceZaObraduZraka
        {
            // Shows the placement's Naziv; the setter below expects the Id before the first ':'.
            get
            {
                return SmjestajJediniceZaObraduZraka != null ?
                    SmjestajJediniceZaObraduZraka.Naziv : "";
            }
            set
            {
                // Same "Id:" parsing and the same exceptions as StrShemaVentilacije.
                int newID = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajJediniceZaObraduZraka = SmjestajJediniceZaObraduZrakaCollection.Instance.Find(newID);
            }
        }
        #endregion

        #region KontrolaVlaznosti

        [Browsable(false)]
        public KontrolaVlaznosti KontrolaVlaznosti
        {
            // Changing the humidity control only raises ProracunChange and saves the Id;
            // X_mech_sup_C is recomputed later by AzurirajProracun, not here.
            get { return _kontrolaVlaznosti; }
            set
            {
                if (_kontrolaVlaznosti != value)
                {
                    _kontrolaVlaznosti = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKontroleVlaznosti"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdKontroleVlaznosti
        {
            // 0 when nothing is chosen; the setter goes through KontrolaVlaznosti, so a different
            // Find result raises ProracunChange and saves.
            get
            {
                return KontrolaVlaznosti != null ?
                    KontrolaVlaznosti.Id : 0;
            }
            set
            {
                KontrolaVlaznosti = KontrolaVlaznostiCollection.Instance.Find(value);
            }
        }
        #endregion

        #region StrKontrolaVlaznosti
        /// <summary>
        /// Property that calculates StrKontrolaVlaznosti based on KontrolaVlaznosti.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the KontrolaVlaznosti.
        /// </summary>
        [Browsable(true)]
        [Description("Kontrola vlažnosti..")]
        [DefaultValue("Sustavi sa kontrolom vlažnosti unutar tolerancija")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbKontrolaVlaznosti))]
        [ReadOnly(false)]
        [DisplayName("Kontrola vlažnosti.")]
        public string StrKontrolaVlaznosti
        {
            // Shows the selected entry's Naziv, or empty text when none is chosen.
            get
            {
                return KontrolaVlaznosti != null ?
                    KontrolaVlaznosti.Naziv : "";
            }
            set
            {
                // Same "Id:" parsing as the other lookup setters.
                int newID = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                KontrolaVlaznosti = KontrolaVlaznostiCollection.Instance.Find(newID);
            }
        }
        #endregion
        /// <summary>
        /// Gets maksimum moisture content of supply air during heating period, in [kg/kg (kg H2O per kg of dry air)]
        /// </summary>
        [Browsable(false)]
        public float X_mech_sup_H
        {
            // Taken live from the selected humidity control, 0 when none is chosen; it is not
            // stored on this object.
            get { return KontrolaVlaznosti != null ? KontrolaVlaznosti.X_mech_sup_H : 0.0f; }
        }
        /// <summary>
        /// Property that calculates StrX_mech_sup_H based on X_mech_sup_H.
        /// This property is intended for data bindings.
        /// </summary>
        [DisplayName("χ mech,sup,H")]
        [Description("Apsolutna vlažnost ubacivanog zraka u periodu grijanja, χ<sub>mech,sup,H</sub> [kg/kg].")]
        [DefaultValue("0,006")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrX_mech_sup_H
        {
            // Four decimals, e.g. 0.006 shows as 0.0060.
            get { return String.Format("{0:0.0000}", X_mech_sup_H); }
        }
        /// <summary>
        /// Calculated saturation pressure, for temperature of cooling water, in [Pa]
        /// </summary>
        [Browsable(false)]
        public float P_s_Theta_int_C
        {
            // Set by Azuriraj_P_s_Theta_int_C during AzurirajProracun; the setter neither persists
            // nor raises events, so after a reload it reads 0 until the next recomputation.
            get { return _p_s_Theta_int_C; }
            set
            {
                if (_p_s_Theta_int_C != value)
                {
                    _p_s_Theta_int_C = value;
                }
            }
        }

        #region StrP_s_Theta_int_C

        /// <summary>
        /// Property that calculates StrP_s_Theta_int_C based on P_s_Theta_int_C.
        /// This property is intended for data bindings.
        /// </summary>
        [DisplayName("p s(θ int,C)")]
        [Description("Tlak zasićenja za temperatutu rashladne vode, p <sub>s</sub>(θ <sub>rv</sub>) [kJ/kg].")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrP_s_Theta_int_C
        {
            // Having no setter, the grid cannot write it despite the ReadOnly(false) attribute.
            get { return String.Format("{0:0.00}", P_s_Theta_int_C); }
        }
        #endregion

        /// <summary>
        /// Gets maksimum moisture content of supply air during cooling period, in [kg/kg (kg H2O per kg of dry air)]
        /// </summary>
        [Browsable(false)]
        public float X_mech_sup_C
        {
            // Private setter; only Azuriraj_X_mech_sup_C assigns it in this class, and it is not
            // persisted.
            get { return _x_mech_sup_C; }
            private set
            {
                if (_x_mech_sup_C != value)
                {
                    _x_mech_sup_C = value;
                }
            }
        }

        #region StrX_mech_sup_C
        /// <summary>
        /// Property that calculates StrX_mech_sup_C based on X_mech_sup_C.
        /// This property is intended for data bindings.
        /// </summary>
        [Description("Apsolutna vlažnost ubacivanog zraka u periodu hlađenja, χ<sub>mech,sup,C</sub> [kg/kg].")]
        [DisplayName("χ mech,sup,C")]
        [DefaultValue("0,006")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(false)]
        public string StrX_mech_sup_C
        {
            // Four decimals; hidden from the grid by Browsable(false).
            get { return String.Format("{0:0.0000}", X_mech_sup_C); }
        }
        #endregion

        #region VrstaGeneratoraVlage

        [Browsable(false)]
        public VrstaGeneratoraVlage VrstaGeneratoraVlage
        {
            // Changing the humidifier type raises ProracunChange and saves IdVrsteGeneratoraVlage;
            // F_steam follows it at once since it is read live.
            get { return _vrstaGeneratoraVlage; }
            set
            {
                if (_vrstaGeneratoraVlage != value)
                {
                    _vrstaGeneratoraVlage = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteGeneratoraVlage"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdVrsteGeneratoraVlage
        {
            get
            {
                return VrstaGeneratoraVlage != null ?
                    VrstaGeneratoraVlage.Id : 0;
            }
            set 
            { 
                // Goes through the VrstaGeneratoraVlage setter, so a different Find result is
                // saved.
                VrstaGeneratoraVlage = VrstaGeneratoraVlageCollection.Instance.Find(value);
            }
        }
        #endregion

        #region StrVrstaGeneratoraVlage

        /// <summary>
        /// Property that calculates StrVrstaGeneratoraVlage based on VrstaGeneratoraVlage.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the VrstaGeneratoraVlage.
        /// </summary>
        [TypeConverter(typeof(cmbVrstaGeneratoraVlage))]
        [Description("Vrsta generatora vlage.")]
        [DefaultValue("Električni")]
        [Category(catOsnovniPodaci)]
        [DisplayName("Vrsta generatora vlage")]
        [ReadOnly(false)]
        [Browsable(true), Hidable(true)]
        public string StrVrstaGeneratoraVlage
        {
            // Shows the type's Naziv, or empty text when none is set.
            get
            {
                return VrstaGeneratoraVlage != null ?
                    VrstaGeneratoraVlage.Naziv : "";
            }
            set
            {
                // Same "Id:" parsing as the other lookup setters.
                int newID = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaGeneratoraVlage = VrstaGeneratoraVlageCollection.Instance.Find(newID);
            }
        }
        #endregion
        /// <summary>
        /// Gets effectiveness of steam humidifier, in [-]
        /// </summary>
        [Browsable(false)]
        public float F_steam
        {
            // 0 when no humidifier type is chosen, otherwise that type's F_steam.
            get { return VrstaGeneratoraVlage != null ?
                    VrstaGeneratoraVlage.F_steam : 0.0f; }
        }
        /// <summary>
        /// Property that calculates StrF_steam based on F_steam.
        /// This property is intended for data bindings.
        /// </summary>
        [ReadOnly(true)]
        [Description("Faktor učinkovitosti parnog ovlaživača, f <sub>steam</sub> [-].")]
        [DefaultValue("0,00")]
        [DisplayName("f steam")]
        [Category(catOsnovniPodaci)]
        [Browsable(true), Hidable(true)]
        public string StrF_steam
        {
            // Two decimals of the live F_steam value.
            get { return String.Format("{0:0.00}", F_steam); }
        }
        [Browsable(false)]
        public float H_Ve_mech_H_os
        {
            // Filled by Azuriraj_H_Ve_mech_os from the heating supply flow; not persisted.
            get { return _h_Ve_mech_H_os; }
            private set
            {
                if (_h_Ve_mech_H_os != value)
                {
                    _h_Ve_mech_H_os = value;
                }
            }
        }

        #region StrH_Ve_mech_H_os

        /// <summary>
        /// Property that calculates StrH_Ve_mech_H_os based on H_Ve_mech_H_os.
        /// This property is intended for data bindings.
        /// </summary>
        [DisplayName("H Ve,mech,H")]
        [Description("Koeficijent ventilacijske izmjene topline koji uzima u obzir samo broj izmjena zraka u prostoru (osjetna toplina) za period grijanja, H <sub>Ve,mech,H</sub> [W/K].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true), Hidable(true)]
        public string StrH_Ve_mech_H_os
        {
            get { return String.Format("{0:0.00}", H_Ve_mech_H_os); }
        }
        #endregion

        [Browsable(false)]
        public float H_Ve_mech_C_os
        {
            // Filled by Azuriraj_H_Ve_mech_os from the cooling supply flow; not persisted.
            get { return _h_Ve_mech_C_os; }
            private set
            {
                if (_h_Ve_mech_C_os != value)
                {
                    _h_Ve_mech_C_os = value;
                }
            }
        }

        #region StrH_Ve_mech_C_os

        /// <summary>
        /// Property that calculates StrH_Ve_mech_C_os based on H_Ve_mech_C_os.
        /// This property is intended for data bindings.
        /// </summary>
        [Description("Koeficijent ventilacijske izmjene topline koji uzima u obzir samo broj izmjena zraka u prostoru (osjetna toplina) za period hlađenja, H <sub>Ve,mech,C</sub> [W/K].")]
        [DisplayName("H Ve,mech,C")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true), Hidable(true)]
        public string StrH_Ve_mech_C_os
        {
            get { return String.Format("{0:0.00}", H_Ve_mech_C_os); }
        }
        #endregion

        #region KlasaRazvodnihKanala

        [Browsable(false)]
        public KlasaRazvodnihKanala KlasaRazvodnihKanala
        {
            // Changing the duct class raises ProracunChange and saves its Id; C_ductleak follows
            // at once since it is read live.
            get { return _klasaRazvodnihKanala; }
            set
            {
                if (_klasaRazvodnihKanala != value)
                {
                    _klasaRazvodnihKanala = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKlaseRazvodnihKanala"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdKlaseRazvodnihKanala
        {
            get
            {
                return KlasaRazvodnihKanala != null ?
                    KlasaRazvodnihKanala.Id : 0;
            }
            set 
            { 
                // Goes through the KlasaRazvodnihKanala setter, so a changed class is saved.
                KlasaRazvodnihKanala = KlasaRazvodnihKanalaCollection.Instance.Find(value);
            }
        }
        #endregion

        #region StrKlasaRazvodnihKanala

        /// <summary>
        /// Property that calculates StrKlasaRazvodnihKanala based on KlasaRazvodnihKanala.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the KlasaRazvodnihKanala.
        /// </summary>
        [Description("Klasa razvodnih kanala.")]
        [DefaultValue("Nepoznata klasa")]
        [Category(catKlasaRazvodnihKanala)]
        [TypeConverter(typeof(cmbKlasaRazvodnihKanala))]
        [ReadOnly(false)]
        [DisplayName("Klasa razvodnih kanala")]
        [Browsable(true)]
        public string StrKlasaRazvodnihKanala
        {
            // Shows the class's Naziv; the setter below parses the Id before the first ':'.
            get
            {
                return KlasaRazvodnihKanala != null ?
                    KlasaRazvodnihKanala.Naziv : "";
            }
            set
            {
                int newID = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                KlasaRazvodnihKanala = KlasaRazvodnihKanalaCollection.Instance.Find(newID);
            }
        }
        #endregion

        #region C_ductleak

        /// <summary>
        /// Gets default leakage factor for ducts, in [-]
        /// </summary>
        [Browsable(false)]
        public float C_ductleak
        {
            // Reads the duct class directly, so it needs a non-null KlasaRazvodnihKanala; the Id
            // and Str lookup properties fall back to 0 or empty text, but this one does not.
            get { return this.KlasaRazvodnihKanala.C_ductleak; }
        }
        /// <summary>
        /// Property that calculates StrC_ductleak based on C_ductleak.
        /// This property is intended for data bindings.
        /// </summary>
        [ReadOnly(true)]
        [Description("Faktor propuštanja razvodnih kanala, C <sub>ductleak</sub>  [-].")]
        [DefaultValue("0,00")]
        [DisplayName("C ductleak")]
        [Category(catKlasaRazvodnihKanala)]
        [Browsable(true)]
        public string StrC_ductleak
        {
            // Two decimals; throws under the same condition as C_ductleak.
            get { return String.Format("{0:0.00}", C_ductleak); }
        }
        #endregion

        /// <summary>
        /// Gets surface area od ducts, in [m2]
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float A_duct
        {
            // Negative areas are ignored; the value feeds A_i and StrA_i.
            get { return _a_duct; }
            set
            {
                if ((_a_duct != value) && (value >= 0))
                {
                    _a_duct = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "A_duct"));
                }
            }
        }
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float A_indoorduct
        {
            // Negative areas are ignored. MEHV_05 fires while this is 0 and the unit sits outside
            // the zone.
            get { return _a_indoorduct; }
            set
            {
                if (_a_indoorduct != value && value >= 0)
                {
                    _a_indoorduct = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "A_indoorduct"));
                }
            }
        }
        [Browsable(false)]
        public float A_i
        {
            // Worked: A_duct 40 and A_indoorduct 15 give 25; with A_indoorduct 50 the difference
            // -10 is clamped to 0.
            get { return Math.Max(0, A_duct - A_indoorduct); }
        }
        #region StrA_duct

        /// <summary>
        /// Property that calculates StrA_duct based on A_duct.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the A_duct.
        /// </summary>
        [DisplayName("A duct")]
        [Description("Površina kanala, A<sub>duct</sub> [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catKlasaRazvodnihKanala)]
        [Browsable(true)]
        public string StrA_duct
        {
            // Unparsable text leaves A_duct as it was.
            get { return String.Format("{0:0.00}", A_duct); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    A_duct = val;
                }
            }
        }
        #endregion

        #region StrA_indoorduct

        /// <summary>
        /// Property that calculates StrA_indoorduct based on A_indoorduct.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the A_indoorduct.
        /// </summary>
        [DisplayName("A indoorduct")]
        [Description("Površina kanala smještenih unutar zone, A<sub>indoorduct</sub> [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catKlasaRazvodnihKanala)]
        [Browsable(true)]
        public string StrA_indoorduct
        {
            // Unparsable text leaves A_indoorduct as it was.
            get { return String.Format("{0:0.00}", A_indoorduct); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    A_indoorduct = val;
                }
            }
        }
        #endregion

        #region StrA_i

        /// <summary>
        /// Property that calculates StrA_i based on A_i.
        /// This property is intended for data bindings.
        /// </summary>
        [DisplayName("A i")]
        [Description("Površina kanala  smještenog izvan kondicioniranog prostora, A<sub>i</sub> [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catKlasaRazvodnihKanala)]
        [Browsable(true)]
        public string StrA_i
        {
            // No setter, so the grid cannot edit it regardless of ReadOnly(false); it always
            // reflects the two areas.
            get { return String.Format("{0:0.00}", A_i); }
        }
        #endregion

        #region KlasaProtokaRazvodnihKanala

        [Browsable(false)]
        public KlasaJediniceAHU KlasaJediniceAHU
        {
            // Changing the AHU class raises ProracunChange and saves its Id; C_AHUleak follows at
            // once.
            get { return _klasaJediniceAHU; }
            set
            {
                if (_klasaJediniceAHU != value)
                {
                    _klasaJediniceAHU = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKlaseJediniceAHU"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdKlaseJediniceAHU
        {
            get
            {
                return KlasaJediniceAHU != null ?
                    KlasaJediniceAHU.Id : 0;
            }
            set 
            { 
                // Goes through the KlasaJediniceAHU setter, so a changed class is saved.
                KlasaJediniceAHU = KlasaJediniceAHUCollection.Instance.Find(value);
            }
        }
        #endregion

        #region StrKlasaProtokaRazvodnihKanala

        /// <summary>
        /// Property that calculates StrKlasaJediniceAHU based on KlasaJediniceAHU.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the KlasaJediniceAHU.
        /// </summary>
        [Description("Klasa jedinice AHU")]
        [DisplayName("Klasa jedinice AHU")]
        [DefaultValue("Nepoznata klasa")]
        [Category(catKlasaAHUJedinice)]
        [TypeConverter(typeof(cmbKlasaJediniceAHU))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrKlasaJediniceAHU
        {
            // Shows the class's Naziv; the setter below parses the Id before the first ':'.
            get
            {
                return KlasaJediniceAHU != null ?
                    KlasaJediniceAHU.Naziv : "";
            }
            set
            {
                int newID = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                KlasaJediniceAHU = KlasaJediniceAHUCollection.Instance.Find(newID);
            }
        }
        #endregion

        #region C_AHUleak

        /// <summary>
        /// Gets default leakage factor for ACH units, in [-]
        /// </summary>
        [Browsable(false)]
        public float C_AHUleak
        {
            // Reads the AHU class directly, so KlasaJediniceAHU must be non-null.
            get { return this.KlasaJediniceAHU.C_AHUleak; }
        }
        /// <summary>
        /// Property that calculates StrC_AHUleak based on C_AHUleak.
        /// This property is intended for data bindings.
        /// </summary>
        [ReadOnly(true)]
        [Description("Faktor propuštanja jedinice za obradu zraka, C <sub>AHUleak</sub> [-].")]
        [DefaultValue("0,00")]
        [DisplayName("C AHUleak")]
        [Category(catKlasaAHUJedinice)]
        [Browsable(true)]
        public string StrC_AHUleak
        {
            // Two decimals of C_AHUleak.
            get { return String.Format("{0:0.00}", C_AHUleak); }
        }
        #endregion

        #region KorisnickiUnos_K_v

        /// <summary>
        /// Gets and sets whether K_v for heating is entered by the user
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int KorisnickiUnos_K_v
        {
            // Switching user entry recomputes the grid flags first, because K_v and the Φ inputs
            // swap editability, then raises ProracunChange and saves the flag.
            get { return _korisnickiUnos_K_v; }
            set
            {
                if (_korisnickiUnos_K_v != value)
                {
                    _korisnickiUnos_K_v = value;
                    HandleReadOnlyProperties();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_K_v"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_K_v
        {
            // Any non-zero value reads as user entry; the setter writes only 0 or 1.
            get
            {
                if (KorisnickiUnos_K_v == 0) { return false; }
                else { return true; }
            }
            set
            {
                int intValue;
                if (value == false) { intValue = 0; }
                else { intValue = 1; }
                if (this.KorisnickiUnos_K_v != intValue) { KorisnickiUnos_K_v = intValue; }
            }
        }
        #endregion

        #region StrChkKorisnickiUnos_K_v
        /// <summary>
        /// Property that calculates StrChkKorisnickiUnos_K_v based on ChkKorisnickiUnos_K_v.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ChkKorisnickiUnos_K_v.
        /// </summary>
        [Description("Definira da li se udio toplinskog opterećenja k <sub>v,H</sub> za režim grijanja unosi ručno, ili se izračunava.")]
        [DisplayName("Korisnički unos kv,H")]
        [DefaultValue("Da")]
        [Category(catToplinskoOpterecenje)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrChkKorisnickiUnos_K_v
        {
            // Only "Da" turns user entry on; any other text turns it off.
            get
            {
                if (ChkKorisnickiUnos_K_v) { return "Da"; }
                else { return "Ne"; }
            }
            set
            {
                bool Value;
                if (value == "Da") { Value = true; }
                else { Value = false; }
                ChkKorisnickiUnos_K_v = Value;
            }
        }
        #endregion

        #region K_v

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float K_v
        {
            // Checked in order: with mechanical ventilation absent it is 0 whatever is stored;
            // with user entry off it is K_v_izracun; otherwise the typed _k_v.
            get 
            {
                if (!ChkPrisutnaBool) return 0;
                if (!ChkKorisnickiUnos_K_v) return K_v_izracun;
                else return _k_v; 
            }
            set
            {
                // Input that SharedGlobals.ValidateNumberRange rejects for bounds 0 and 1 is
                // dropped silently. A value written while user entry is off is stored, but the
                // getter keeps returning the computed share until the switch is turned on.
                if ((_k_v != value) && SharedGlobals.ValidateNumberRange(value, 0f, 1f))
                {
                    _k_v = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "K_v"));
                }
            }
        }
        #endregion

        #region StrK_v

        /// <summary>
        /// Property that calculates StrK_v based on K_v.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the K_v.
        /// </summary>
        [DefaultValue("0,00")]
        [Description("Udio (>= 0 i <= 1) toplinskog opterećenja koje pokriva mehanička ventilacija za režim grijanja, k <sub>v</sub> [-].")]
        [DisplayName("kv,H")]
        [ReadOnly(true)]
        [Category(catToplinskoOpterecenje)]
        [Browsable(true)]
        public string StrK_v
        {
            // Formats the effective share from the getter, so it can show 0 or the computed value
            // rather than what was typed.
            get { return String.Format("{0:0.00}", K_v); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    K_v = val;
                }
            }
        }
        #endregion
        [Browsable(false)]
        public float K_v_izracun
        {
            // Filled by Azuriraj_K_v; a value ValidateNumberRange rejects leaves the previous one.
            // Not persisted.
            get { return _k_v_izracun; }
            set
            {
                if ((_k_v_izracun != value) && SharedGlobals.ValidateNumberRange(value, 0f, 1f))
                {
                    _k_v_izracun = value;
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Fi_H_em
        {
            // Negative input is ignored; zero is allowed and makes Izracunaj_K_v yield 0 for
            // heating.
            get { return _fi_H_em; }
            set
            {
                if ((_fi_H_em != value) && (value >= 0))
                {
                    _fi_H_em = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_H_em"));
                }
            }
        }

        #region StrFi_H_em

        /// <summary>
        /// Property that calculates StrFi_H_em based on Fi_H_em.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the Fi_H_em.
        /// </summary>
        [Browsable(true)]
        [DisplayName("Φ H,em")]
        [Description("Nazivna snaga ogrjevnih izmjenjivača (ili odgovarajućeg generatora) GViK sustava za režim grijanja, Φ <sub>H,em</sub> [kW].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category(catToplinskoOpterecenje)]
        public string StrFi_H_em
        {
            // Editable only while K_v is computed, per HandleReadOnlyProperties.
            get { return String.Format("{0:0.00}", Fi_H_em); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    Fi_H_em = val;
                }
            }
        }
        #endregion

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Fi_H_em_tot
        {
            // A zero total divides by zero in Izracunaj_K_v, which then relies on
            // SharedGlobals.NumberIsValid to reset the share to 0. Negative input is ignored.
            get { return _fi_H_em_tot; }
            set
            {
                if ((_fi_H_em_tot != value) && (value >= 0))
                {
                    _fi_H_em_tot = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_H_em_tot"));
                }
            }
        }

        #region StrFi_H_em_tot

        /// <summary>
        /// Property that calculates StrFi_H_em_tot based on Fi_H_em_tot.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the Fi_H_em_tot.
        /// </summary>
        [DefaultValue("0,00")]
        [DisplayName("Φ H,em,tot")]
        [Description("Ukupna nazivna snaga svih sustava grijanja u promatranoj zoni za režim grijanja, Φ <sub>H,em,tot</sub> [kW].")]
        [Category(catToplinskoOpterecenje)]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrFi_H_em_tot
        {
            // Unparsable text leaves Fi_H_em_tot unchanged.
            get { return String.Format("{0:0.00}", Fi_H_em_tot); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    Fi_H_em_tot = val;
                }
            }
        }
        #endregion

        #region KorisnickiUnos_K_v_C

        /// <summary>
        /// Gets and sets whether K_v_C for cooling is entered by the user
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int KorisnickiUnos_K_v_C
        {
            // Same order as the heating flag: grid flags, then ProracunChange, then the UPDATE.
            get { return _korisnickiUnos_K_v_C; }
            set
            {
                if (_korisnickiUnos_K_v_C != value)
                {
                    _korisnickiUnos_K_v_C = value;
                    HandleReadOnlyProperties();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_K_v_C"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_K_v_C
        {
            // Any non-zero value reads as user entry for the cooling share.
            get
            {
                if (KorisnickiUnos_K_v_C == 0) { return false; }
                else { return true; }
            }
            set
            {
                int intValue;
                if (value == false) { intValue = 0; }
                else { intValue = 1; }
                if (this.KorisnickiUnos_K_v_C != intValue) { KorisnickiUnos_K_v_C = intValue; }
            }
        }
        #endregion

        #region StrChkKorisnickiUnos_K_v_C
        /// <summary>
        /// Property that calculates StrChkKorisnickiUnos_K_v_C based on ChkKorisnickiUnos_K_v_C.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ChkKorisnickiUnos_K_v_C.
        /// </summary>
        [DefaultValue("Da")]
        [DisplayName("Korisnički unos kv,C")]
        [Description("Definira da li se udio toplinskog opterećenja k <sub>v,C</sub> za režim hlađenja unosi ručno, ili se izračunava.")]
        [Category(catToplinskoOpterecenje)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrChkKorisnickiUnos_K_v_C
        {
            // Only "Da" turns cooling user entry on. The switch is editable only for schemes 8 to
            // 13.
            get
            {
                if (ChkKorisnickiUnos_K_v_C) { return "Da"; }
                else { return "Ne"; }
            }
            set
            {
                bool Value;
                if (value == "Da") { Value = true; }
                else { Value = false; }
                ChkKorisnickiUnos_K_v_C = Value;
            }
        }
        #endregion
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float K_v_C
        {
            // Same three-step choice as K_v: 0 when absent, K_v_C_izracun when computed, else the
            // typed _k_v_C.
            get 
            {
                if (!ChkPrisutnaBool) return 0;
                if (!ChkKorisnickiUnos_K_v_C) return K_v_C_izracun;
                else return _k_v_C; 
            }
            set
            {
                // Input outside what ValidateNumberRange accepts for 0 and 1 is dropped without
                // notice.
                if ((_k_v_C != value) && SharedGlobals.ValidateNumberRange(value, 0f, 1f))
                {
                    _k_v_C = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "K_v_C"));
                }
            }
        }

        #region StrK_v_C

        /// <summary>
        /// Property that calculates StrK_v_C based on K_v_C.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the K_v_C.
        /// </summary>
        [ReadOnly(true)]
        [DisplayName("kv,C")]
        [Description("Udio (>= 0 i <= 1) toplinskog opterećenja koje pokriva mehanička ventilacija za režim hlađenja, k <sub>v,C</sub> [-].")]
        [DefaultValue("0,00")]
        [Category(catToplinskoOpterecenje)]
        [Browsable(true)]
        public string StrK_v_C
        {
            // Formats the effective cooling share, not necessarily the stored one.
            get { return String.Format("{0:0.00}", K_v_C); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    K_v_C = val;
                }
            }
        }
        #endregion
        [Browsable(false)]
        public float K_v_C_izracun
        {
            // Filled by Azuriraj_K_v from the cooling Φ pair; not persisted.
            get { return _k_v_C_izracun; }
            set
            {
                if ((_k_v_C_izracun != value) && SharedGlobals.ValidateNumberRange(value, 0f, 1f))
                {
                    _k_v_C_izracun = value;
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Fi_C_em
        {
            // Negative input is ignored; zero makes the computed cooling share 0.
            get { return _fi_C_em; }
            set
            {
                if ((_fi_C_em != value) && (value >= 0))
                {
                    _fi_C_em = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_C_em"));
                }
            }
        }

        #region StrFi_C_em

        /// <summary>
        /// Property that calculates StrFi_C_em based on Fi_C_em.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the Fi_C_em.
        /// </summary>
        [DefaultValue("0,00")]
        [DisplayName("Φ C,em")]
        [Description("Nazivna snaga ogrjevnih izmjenjivača (ili odgovarajućeg generatora) GViK sustava za režim hlađenja, Φ <sub>C,em</sub> [kW].")]
        [Category(catToplinskoOpterecenje)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrFi_C_em
        {
            // Editable only while K_v_C is computed.
            get { return String.Format("{0:0.00}", Fi_C_em); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    Fi_C_em = val;
                }
            }
        }
        #endregion

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Fi_C_em_tot
        {
            // A zero total leads to a division by zero in Izracunaj_K_v, reset to 0 when
            // NumberIsValid rejects it.
            get { return _fi_C_em_tot; }
            set
            {
                if ((_fi_C_em_tot != value) && (value >= 0))
                {
                    _fi_C_em_tot = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_C_em_tot"));
                }
            }
        }

        #region StrFi_C_em_tot

        /// <summary>
        /// Property that calculates StrFi_C_em_tot based on Fi_C_em_tot.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the Fi_C_em_tot.
        /// </summary>
        [DisplayName("Φ C,em,tot")]
        [Description("Ukupna nazivna snaga svih sustava grijanja u promatranoj zoni za režim hlađenja, Φ <sub>C,em,tot</sub> [kW].")]
        [DefaultValue("0,00")]
        [Category(catToplinskoOpterecenje)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrFi_C_em_tot
        {
            // Unparsable text leaves Fi_C_em_tot unchanged.
            get { return String.Format("{0:0.00}", Fi_C_em_tot); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    Fi_C_em_tot = val;
                }
            }
        }
        #endregion

        #region KorisnickiUnos_Eta_hru

        /// <summary>
        /// Gets and sets whether Eta_hru is entered by the user
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int KorisnickiUnos_Eta_hru
        {
            // Switching recomputes grid flags first, since the exchanger type and Eta_hru swap
            // editability, then raises ProracunChange and saves.
            get { return _korisnickiUnos_Eta_hru; }
            set
            {
                if (_korisnickiUnos_Eta_hru != value)
                {
                    _korisnickiUnos_Eta_hru = value;
                    HandleReadOnlyProperties();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_Eta_hru"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Eta_hru
        {
            // Any non-zero value reads as user entry for Eta_hru.
            get
            {
                if (KorisnickiUnos_Eta_hru == 0) { return false; }
                else { return true; }
            }
            set
            {
                int intValue;
                if (value == false) { intValue = 0; }
                else { intValue = 1; }
                if (this.KorisnickiUnos_Eta_hru != intValue) { KorisnickiUnos_Eta_hru = intValue; }
            }
        }
        #endregion

        #region StrKorisnickiUnos_Eta_hru
        /// <summary>
        /// Property that calculates StrKorisnickiUnos_Eta_hru based on ChkKorisnickiUnos_Eta_hru.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the ChkKorisnickiUnos_Eta_hru.
        /// </summary>
        [Description("Definira da li se faktor povrata osjetne topline η <sub>hru</sub> unosi ručno, ili se odabire iz tablice.")]
        [DisplayName("Korisnički unos η hru")]
        [DefaultValue("Ne")]
        [Category(catFaktorPovrata)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true), Hidable(true)]
        public string StrKorisnickiUnos_Eta_hru
        {
            // Only "Da" selects typed entry; any other text falls back to the exchanger type's
            // value.
            get
            {
                if (ChkKorisnickiUnos_Eta_hru) { return "Da"; }
                else { return "Ne"; }
            }
            set
            {
                bool Value;
                if (value == "Da") { Value = true; }
                else { Value = false; }
                ChkKorisnickiUnos_Eta_hru = Value;
            }
        }
        #endregion

        #region TipIzmjenjivaca

        [Browsable(false)]
        public TipIzmjenjivaca TipIzmjenjivaca
        {
            // While Eta_hru is not user-entered, it follows this type, so changing the type
            // changes the effective Eta_hru.
            get { return _tipIzmjenjivaca; }
            set
            {
                if (_tipIzmjenjivaca != value)
                {
                    _tipIzmjenjivaca = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviIzmjenjivaca"));
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdTipoviIzmjenjivaca
        {
            get
            {
                return TipIzmjenjivaca != null ?
                    TipIzmjenjivaca.Id : 0;
            }
            set
            {
                // Goes through the TipIzmjenjivaca setter, which saves IdTipoviIzmjenjivaca.
                TipIzmjenjivaca = TipIzmjenjivacaCollection.Instance.Find(value);
            }
        }
        #endregion

        #region StrTipIzmjenjivaca

        /// <summary>
        /// Property that calculates StrTipIzmjenjivaca based on TipIzmjenjivaca.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the TipIzmjenjivaca.
        /// </summary>
        [Browsable(true)]
        [DisplayName("Tip izmjenjivača")]
        [Description("Tip izmjenjivača.")]
        [DefaultValue("Pločasti izmjenjivač")]
        [Category(catFaktorPovrata)]
        [TypeConverter(typeof(cmbTipIzmjenjivaca))]
        [ReadOnly(false)]
        [Hidable(true)]
        public string StrTipIzmjenjivaca
        {
            // Shows the type's Naziv, or empty text when none is set.
            get
            {
                return TipIzmjenjivaca != null ?
                    TipIzmjenjivaca.Naziv : "";
            }
            set
            {
                // Same "Id:" parsing as the other lookup setters.
                int newID = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TipIzmjenjivaca = TipIzmjenjivacaCollection.Instance.Find(newID);
            }
        }
        #endregion

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Eta_hru
        {
            // With user entry off it reads the selected exchanger type, which must then be
            // non-null; with it on, the stored _eta_hru.
            get
            {
                if (!ChkKorisnickiUnos_Eta_hru) return this.TipIzmjenjivaca.Eta_hru;
                return _eta_hru; 
            }
            set
            {
                // Only negative values are refused; unlike K_v there is no upper bound here.
                if ((_eta_hru != value) && (value >= 0))
                {
                    _eta_hru = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Eta_hru"));
                }
            }
        }

        #region StrEta_hru

        /// <summary>
        /// Property that calculates StrEta_hru based on Eta_hru.
        /// This property is intended for data bindings.
        /// If this property is changed, it also changes the Eta_hru.
        /// </summary>
        [Browsable(true), Hidable(true)]
        [DisplayName("η hru")]
        [Description("Faktor povrata osjetne topline, η <sub>hru</sub> [-].")]
        [DefaultValue("0,00")]
        [Category(catFaktorPovrata)]
        [ReadOnly(true)]
        public string StrEta_hru
        {
            // Formats the effective value, so it shows the table value while user entry is off.
            get { return String.Format("{0:0.00}", Eta_hru); }
            set
            {
                float val = 0;
                if (float.TryParse(value, out val))
                {
                    Eta_hru = val;
                }
            }
        }
        #endregion

        #region ShemaProracun

        /// <summary>
        /// Proračun minimalno potrebnog broja izmjena vanjskog zraka
        /// </summary>
        [DisplayName("Protok zraka")]
        [Description("Proračun minimalno potrebnog broja izmjena vanjskog zraka.")]
        [Category(catProracuni)]
        [ReadOnly(false)]
        [TypeConverter(typeof(GenericConverter))]
        [Browsable(true)]
        public ProtokZraka ProtokZraka
        {
            // Created on first read with this object as parent, so the N_req wrappers,
            // UnsubscribeEvents and CheckObjectValidity all create it when needed.
            get
            {
                if (_protokZraka == null)
                    _protokZraka = new ProtokZraka(this);
                
                return _protokZraka;
            }
            private set
            {
                if (_protokZraka != value)
                    _protokZraka = value;
            }
        }
        #endregion

        #region DovedeniZrak

        /// <summary>
        /// Proračun dovedenog zraka
        /// </summary>
        [Category(catProracuni)]
        [DisplayName("Dovedeni zrak")]
        [Description("Proračun dovedenog zraka.")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(GenericConverter))]
        public DovedeniZrak DovedeniZrak
        {
            // Created on first read; AzurirajProracun calls its hourly supply-flow updates.
            get
            {
                if (_dovedeniZrak == null)
                    _dovedeniZrak = new DovedeniZrak(this);
                return _dovedeniZrak;
            }
            private set
            {
                if (_dovedeniZrak != value)
                {
                    _dovedeniZrak = value;
                }
            }
        }
        #endregion

        #region OdvedeniZrak

        /// <summary>
        /// Proračun odvedenog zraka
        /// </summary>
        [Browsable(true)]
        [DisplayName("Odvedeni zrak")]
        [Description("Proračun odvedenog zraka.")]
        [Category(catProracuni)]
        [ReadOnly(false)]
        [TypeConverter(typeof(GenericConverter))]
        public OdvedeniZrak OdvedeniZrak
        {
            // Created on first read with this object as parent.
            get
            {
                if (_odvedeniZrak == null)
                    _odvedeniZrak = new OdvedeniZrak(this);
                return _odvedeniZrak;
            }
            private set
            {
                if (_odvedeniZrak != value)
                {
                    _odvedeniZrak = value;
                }
            }
        }
        #endregion

        #region ProtokRecirkulacijskogZraka
        /// <summary>
        /// Proračun volumnog protoka recirkulacijskog zraka
        /// </summary>
        [Description("Proračun volumnog protoka recirkulacijskog zraka.")]
        [DisplayName("Protok recirkulacijskog zraka")]
        [Category(catProracuni)]
        [ReadOnly(false)]
        [TypeConverter(typeof(GenericConverter))]
        [Browsable(true)]
        public ProtokRecirkulacijskogZraka ProtokRecirkulacijskogZraka
        {
            // Created on first read; AzurirajProracun updates it after the scheme calculation.
            get
            {
                if (_protokRecirkulacijskogZraka == null)
                    _protokRecirkulacijskogZraka = new ProtokRecirkulacijskogZraka(this);
                return _protokRecirkulacijskogZraka;
            }
            private set
            {
                if (_protokRecirkulacijskogZraka != value)
                    _protokRecirkulacijskogZraka = value;
            }
        }
        #endregion

        #region ShemaVentilacije

        /// <summary>
        /// Proračun potrebne topline zbog mehaničke ventilacije
        /// </summary>
        [Browsable(true)]
        [Description("Proračun potrebne topline zbog mehaničke ventilacije.")]
        [Category(catProracuni)]
        [ReadOnly(false)]
        [TypeConverter(typeof(GenericConverter))]
        [DisplayName("Proračun potrebne topline")]
        public ShemaProracunGeneric ShemaProracun
        {
            // Built on first read from the current scheme; later scheme changes replace it through
            // the ShemaVentilacijeChanged handler. The private setter raises ProracunChange when
            // the calculator is swapped.
            get
            {
                if (_shemaProracun == null)
                    _shemaProracun = GetShemaProracun(this.ShemaVentilacije);
                
                return _shemaProracun;
            }
            private set
            {
                if (_shemaProracun != value)
                {
                    _shemaProracun = value;
                    OnProracunChange();
                }
            }
        }
        #endregion
        #endregion

        #region Public methods

        #region Azuriraj to povuci info iz bază ili iz drugih Namespacova
        /// <summary>
        /// Order matters: the shares come first, then the saturation pressure that
        /// Azuriraj_X_mech_sup_C reads, then the scheme calculation, recirculation and hourly
        /// supply flows. It ends by re-running the validity checks, the grid flags and the error
        /// list refresh.
        /// </summary>
        public void AzurirajProracun()
        {
            Azuriraj_K_v();
            Azuriraj_P_s_Theta_int_C();
            Azuriraj_X_mech_sup_C();
            ShemaProracun.AzurirajProracun();
            ProtokRecirkulacijskogZraka.AzurirajProracun();
            DovedeniZrak.Azuriraj_V_mech_sup_tot_H_Satni();
            DovedeniZrak.Azuriraj_V_mech_sup_tot_C_Satni();
            CheckObjectValidity();
            HandleReadOnlyProperties();
            ErrorList.RefreshListProperties();
        }

        /// <summary>
        /// Same sequence for one hour, with mjesec and sat indexing the hourly arrays.
        /// Korigiraj_Theta_mech_sup runs after the recirculation step and the supply flows come
        /// last. Validity, grid flags and the error list are left untouched here.
        /// </summary>
        public void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool koristiShemuZaGrijanje)
        {
            Azuriraj_K_v();
            Azuriraj_P_s_Theta_int_C();
            Azuriraj_X_mech_sup_C();
            ShemaProracun.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, koristiShemuZaGrijanje);
            ProtokRecirkulacijskogZraka.AzurirajProracun(mjesec, sat, koristiShemuZaGrijanje);
            ShemaProracun.Korigiraj_Theta_mech_sup(mjesec, sat, koristiShemuZaGrijanje);
            DovedeniZrak.Azuriraj_V_mech_sup_tot_H_Satni(mjesec, sat);
            DovedeniZrak.Azuriraj_V_mech_sup_tot_C_Satni(mjesec, sat);
        }

        /// <summary>
        /// Tells the hourly loop whether the heating or cooling demand still applies for this hour,
        /// by comparing the scheme's hourly H_out against a reference value.
        /// </summary>
        public bool Ogranici_Fi_HC_nd(int mjesec, int sat, bool koristiShemuZaGrijanje)
        {
            // Starts true; only schemes 5, 6 and 9 to 12 can turn it false, and any other scheme
            // returns true.
            bool grijanjeIliHladjenje = true;
            if (ShemaProracun is ShemaProracun5)
            {
                ShemaProracun5 s = ShemaProracun as ShemaProracun5;
                // Schemes 5 and 6 compare H_out with H_e for that hour, e.g. H_out 30 against H_e
                // 28 gives false.
                if (s.H_out_Satni[mjesec][sat] > s.H_e_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
            }
            else if (ShemaProracun is ShemaProracun6)
            {
                ShemaProracun6 s = ShemaProracun as ShemaProracun6;
                if (s.H_out_Satni[mjesec][sat] > s.H_e_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
            }
            else if (ShemaProracun is ShemaProracun9)
            {
                ShemaProracun9 s = ShemaProracun as ShemaProracun9;
                // Schemes 9 and 10 compare against H_rek_out_H when koristiShemuZaGrijanje is
                // true, otherwise against H_rek_out_C.
                if (koristiShemuZaGrijanje)
                {
                    if (s.H_out_Satni[mjesec][sat] > s.H_rek_out_H_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
                }
                else if (s.H_out_Satni[mjesec][sat] > s.H_rek_out_C_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
            }
            else if (ShemaProracun is ShemaProracun10)
            {
                ShemaProracun10 s = ShemaProracun as ShemaProracun10;
                if (koristiShemuZaGrijanje)
                {
                    if (s.H_out_Satni[mjesec][sat] > s.H_rek_out_H_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
                }
                else if (s.H_out_Satni[mjesec][sat] > s.H_rek_out_C_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
            }
            else if (ShemaProracun is ShemaProracun11)
            {
                ShemaProracun11 s = ShemaProracun as ShemaProracun11;
                if (koristiShemuZaGrijanje)
                {
                    // Schemes 11 and 12 do the same with H_reg_out_H and H_reg_out_C.
                    if (s.H_out_Satni[mjesec][sat] > s.H_reg_out_H_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
                }
                else if (s.H_out_Satni[mjesec][sat] > s.H_reg_out_C_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
            }
            else if (ShemaProracun is ShemaProracun12)
            {
                ShemaProracun12 s = ShemaProracun as ShemaProracun12;
                if (koristiShemuZaGrijanje)
                {
                    if (s.H_out_Satni[mjesec][sat] > s.H_reg_out_H_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
                }
                else if (s.H_out_Satni[mjesec][sat] > s.H_reg_out_C_Satni[mjesec][sat]) grijanjeIliHladjenje = false;
            }
            return grijanjeIliHladjenje;
        }

        #endregion

        #endregion

        #region Unverifyed methods

        /// <summary>
        /// Maps scheme Ids 1 to 13 to ShemaProracun1 through ShemaProracun13, each bound to this
        /// object; any other Id, e.g. 0 or 14, falls back to ShemaProracun1.
        /// </summary>
        private ShemaProracunGeneric GetShemaProracun(ShemaVentilacije shemaVentilacije)
        {
            ShemaProracunGeneric _shema = null;
            switch (this.ShemaVentilacije.Id)
            {
                case 1:
                    _shema = new ShemaProracun1(this);
                    break;
                case 2:
                    _shema = new ShemaProracun2(this);
                    break;
                case 3:
                    _shema = new ShemaProracun3(this);
                    break;
                case 4:
                    _shema = new ShemaProracun4(this);
                    break;
                case 5:
                    _shema = new ShemaProracun5(this);
                    break;
                case 6:
                    _shema = new ShemaProracun6(this);
                    break;
                case 7:
                    _shema = new ShemaProracun7(this);
                    break;
                case 8:
                    _shema = new ShemaProracun8(this);
                    break;
                case 9:
                    _shema = new ShemaProracun9(this);
                    break;
                case 10:
                    _shema = new ShemaProracun10(this);
                    break;
                case 11:
                    _shema = new ShemaProracun11(this);
                    break;
                case 12:
                    _shema = new ShemaProracun12(this);
                    break;
                case 13:
                    _shema = new ShemaProracun13(this);
                    break;
                default:
                    _shema = new ShemaProracun1(this);
                    break;
            }
            return _shema;
        }

        /// <summary>
        /// Share = fi_em / fi_em_tot, e.g. 3 over 12 gives 0.25. A quotient
        /// SharedGlobals.NumberIsValid rejects becomes 0, and the result then passes through
        /// SharedGlobals.SetNumberInInterval with bounds 0 and 1 before it is returned.
        /// </summary>
        private float Izracunaj_K_v(float fi_em, float fi_em_tot)
        {
            float K_x = 0;
            K_x = fi_em / fi_em_tot;
            if (!SharedGlobals.NumberIsValid(K_x)) { K_x = 0; }
            K_x = SharedGlobals.SetNumberInInterval(K_x, 0f, 1f);
            return K_x;
        }
        /// <summary>
        /// Computes both shares; the setters of K_v_izracun and K_v_C_izracun decide whether each
        /// value is kept.
        /// </summary>
        private void Azuriraj_K_v()
        {
            K_v_izracun = Izracunaj_K_v(Fi_H_em, Fi_H_em_tot);
            K_v_C_izracun = Izracunaj_K_v(Fi_C_em, Fi_C_em_tot);
        }

        /// <summary>
        /// Calculated saturation pressure, for temperature of cooling water
        /// </summary>
        private float Izracunaj_p_s_Theta_int_C(float theta_int_C)
        {
            float p_s = 0;
            // Worked: theta 20 gives exponent 4065/256.2506 ≈ 15.863, so p_s = e^(23.621 − 15.863)
            // = e^7.758 ≈ 2339; theta 26 gives e^8.121 ≈ 3363.
            float exponent = 4065 / (theta_int_C + 236.2506f);
            p_s = (float)(Math.Pow(Math.E, 23.621 - exponent));
            // A result NumberIsValid rejects becomes 0, which Izracunaj_X_mech_sup_C then turns
            // into 0 as well.
            if (!SharedGlobals.NumberIsValid(p_s)) { p_s = 0; }
            return p_s;
        }
        private void Azuriraj_P_s_Theta_int_C()
        {
            // Uses the zone's Ti_C reached through Ventilacija.Zona, so an owner with a zone is
            // required.
            float theta_int_C = this.Ventilacija.Zona.Ti_C;
            P_s_Theta_int_C = Izracunaj_p_s_Theta_int_C(theta_int_C);
        }

        /// <summary>
        /// Calculated maksimum moisture content of supply air during cooling period, in [kg/kg (kg H2O per kg of dry air)]
        /// </summary>
        private float Izracunaj_X_mech_sup_C(float p_s, KontrolaVlaznosti kontrolaVlaznosti)
        {
            float X_mech_sup_C = 0;
            // Only humidity-control Ids 1 and 2 compute a value; any other Id returns 0.
            if (kontrolaVlaznosti.Id == 1)
            {
                // Above 1737 the result is the fixed 0.011; otherwise 0.5911/(100000/p_s − 0.95),
                // e.g. p_s 1500 gives 0.5911/65.717 ≈ 0.0090.
                if (p_s > 1737)
                    X_mech_sup_C = 0.011f;
                else if (p_s <= 1737)
                    X_mech_sup_C = 0.5911f / ((100000f / p_s) - 0.95f);
            }
            else if (kontrolaVlaznosti.Id == 2)
            {
                // Id 2 uses the threshold 1269 and the fixed 0.008, so the 2339 computed for 20
                // degrees gives 0.008.
                if (p_s > 1269)
                    X_mech_sup_C = 0.008f;
                else if (p_s <= 1269)
                    X_mech_sup_C = 0.5911f / ((100000f / p_s) - 0.95f);
            }
            // With p_s 0, 100000/0 is positive infinity in float, so the formula branch already
            // yields 0 before this check.
            if (!SharedGlobals.NumberIsValid(X_mech_sup_C)) { X_mech_sup_C = 0; }
            return X_mech_sup_C;
        }
        protected void Azuriraj_X_mech_sup_C()
        {
            // Must run after Azuriraj_P_s_Theta_int_C, since it reads the stored P_s_Theta_int_C
            // rather than recomputing it.
            X_mech_sup_C = Izracunaj_X_mech_sup_C(P_s_Theta_int_C, KontrolaVlaznosti);
        }

        private float Izracunaj_H_Ve_mech_os(float ro_a, float c_pa, float v_mech_sup)
        {
            float h_Ve_mech = 0;
            // Worked: 1.2 × 1.005 × 500 / 3600 × 1000 ≈ 167.5.
            h_Ve_mech = ro_a * c_pa * v_mech_sup / 3600 * 1000;
            if (!SharedGlobals.NumberIsValid(h_Ve_mech)) { h_Ve_mech = 0; }
            return h_Ve_mech;
        }

        /// <summary>
        /// Reads Ro_a and C_pa from the current scheme calculator and V_mech_sup_H/C from
        /// DovedeniZrak, so those should be up to date before it runs.
        /// </summary>
        public void Azuriraj_H_Ve_mech_os()
        {
            H_Ve_mech_H_os = Izracunaj_H_Ve_mech_os(ShemaProracun.Ro_a, ShemaProracun.C_pa, DovedeniZrak.V_mech_sup_H);
            H_Ve_mech_C_os = Izracunaj_H_Ve_mech_os(ShemaProracun.Ro_a, ShemaProracun.C_pa, DovedeniZrak.V_mech_sup_C);
        }

        #endregion

        #region Handle read only

        /// <summary>
        /// Recomputes grid editability and visibility from the presence switch, the user-entry
        /// switches and the scheme Id; needs a non-null ShemaVentilacije.
        /// </summary>
        public void HandleReadOnlyProperties()
        {
            // +++++++++++++++ Osnovni podaci
            EditAttribute<bool>("StrChkPrisutnaBool", "isReadOnly", false);
            // Every input except the presence switch locks while mechanical ventilation is absent.
            EditAttribute<bool>("StrShemaVentilacije", "isReadOnly", !ChkPrisutnaBool);
            EditAttribute<bool>("StrTheta_rv", "isReadOnly", !ChkPrisutnaBool);
            EditAttribute<bool>("StrTheta_w", "isReadOnly", !ChkPrisutnaBool);
            EditAttribute<bool>("StrSmjestajJediniceZaObraduZraka", "isReadOnly", !ChkPrisutnaBool);
            EditAttribute<bool>("StrKontrolaVlaznosti", "isReadOnly", !ChkPrisutnaBool);
            EditAttribute<bool>("StrVrstaGeneratoraVlage", "isReadOnly", !ChkPrisutnaBool);

            // +++++++++++++++ Klasa razvodnih kanala
            EditAttribute<bool>("StrKlasaRazvodnihKanala", "isReadOnly", !ChkPrisutnaBool);
            // Duct areas follow the same presence rule; A_i has no setter, so it is never
            // editable.
            EditAttribute<bool>("StrA_duct", "isReadOnly", !ChkPrisutnaBool);
            EditAttribute<bool>("StrA_indoorduct", "isReadOnly", !ChkPrisutnaBool);

            // +++++++++++++++ Klasa jedinice AHU
            EditAttribute<bool>("StrKlasaJediniceAHU", "isReadOnly", !ChkPrisutnaBool);

            // +++++++++++++++ Udio toplinskog opterecenja
            bool kUdTopOpt_C = ShemaVentilacije.Id == 8 || ShemaVentilacije.Id == 9 || ShemaVentilacije.Id == 10 ||
                                ShemaVentilacije.Id == 11 || ShemaVentilacije.Id == 12 || ShemaVentilacije.Id == 13;

            // The cooling-share switch is editable only for schemes 8 to 13, as computed in
            // kUdTopOpt_C.
            EditAttribute<bool>("StrChkKorisnickiUnos_K_v", "isReadOnly", !ChkPrisutnaBool);
            EditAttribute<bool>("StrChkKorisnickiUnos_K_v_C", "isReadOnly", !ChkPrisutnaBool || !kUdTopOpt_C);
            // K_v and the Φ pair swap editability: with user entry on, the share is editable and Φ
            // H,em and Φ H,em,tot are locked, and with it off the reverse; the cooling set follows
            // its own switch.
            EditAttribute<bool>("StrK_v", "isReadOnly", !ChkPrisutnaBool || !ChkKorisnickiUnos_K_v);
            EditAttribute<bool>("StrK_v_C", "isReadOnly", !ChkPrisutnaBool || !ChkKorisnickiUnos_K_v_C);
            EditAttribute<bool>("StrFi_H_em", "isReadOnly", !ChkPrisutnaBool || ChkKorisnickiUnos_K_v);
            EditAttribute<bool>("StrFi_C_em", "isReadOnly", !ChkPrisutnaBool || ChkKorisnickiUnos_K_v_C);
            EditAttribute<bool>("StrFi_H_em_tot", "isReadOnly", !ChkPrisutnaBool || ChkKorisnickiUnos_K_v);
            EditAttribute<bool>("StrFi_C_em_tot", "isReadOnly", !ChkPrisutnaBool || ChkKorisnickiUnos_K_v_C);

            // +++++++++++++++ Faktor povrata osjetne topline
            EditAttribute<bool>("StrKorisnickiUnos_Eta_hru", "isReadOnly", !ChkPrisutnaBool);
            // The exchanger type is editable only while Eta_hru comes from it, and Eta_hru only
            // under user entry.
            EditAttribute<bool>("StrTipIzmjenjivaca", "isReadOnly", !ChkPrisutnaBool || ChkKorisnickiUnos_Eta_hru);
            EditAttribute<bool>("StrEta_hru", "isReadOnly", !ChkPrisutnaBool || !ChkKorisnickiUnos_Eta_hru);

            // +++++++++++++++ Protok zraka mehanickim ventilacijem
            // Hide and show logic
            int sVent = ShemaVentilacije.Id;

            // Visibility by scheme: θ rv for 4, 5, 6 and 8 to 13; θ w for 5 and 9; humidifier type
            // and f steam for 6, 10 and 12.
            MakePropertyBrowsable(this, "StrTheta_rv", (sVent == 4 || sVent == 5 || sVent == 6 || sVent == 8 || sVent == 9 || sVent == 10 || sVent == 11 || sVent == 12 || sVent == 13));
            MakePropertyBrowsable(this, "StrTheta_w", (sVent == 5 || sVent == 9));
            MakePropertyBrowsable(this, "StrVrstaGeneratoraVlage", (sVent == 6 || sVent == 10 || sVent == 12));
            MakePropertyBrowsable(this, "StrF_steam", (sVent == 6 || sVent == 10 || sVent == 12));

            // ++++ Faktor povrata osjetne topline
            MakePropertyBrowsable(this, "StrKorisnickiUnos_Eta_hru", (sVent == 2 || sVent == 7 || sVent == 8 || sVent == 9 || sVent == 10 || sVent == 11 || sVent == 12 || sVent == 13));
            // The heat-recovery group is shown only for schemes 2 and 7 to 13.
            MakePropertyBrowsable(this, "StrTipIzmjenjivaca", (sVent == 2 || sVent == 7 || sVent == 8 || sVent == 9 || sVent == 10 || sVent == 11 || sVent == 12 || sVent == 13));
            MakePropertyBrowsable(this, "StrEta_hru", (sVent == 2 || sVent == 7 || sVent == 8 || sVent == 9 || sVent == 10 || sVent == 11 || sVent == 12 || sVent == 13));

            // +++++++++++++++ Proracun potrebne topline
            MakePropertyBrowsable(this, "StrN_req_H_unos", !ChkPrisutnaBool);
            // The N_req inputs are browsable only while mechanical ventilation is absent.
            MakePropertyBrowsable(this, "StrN_req_C_unos", !ChkPrisutnaBool);

            // ProtokZraka then updates its own flags, and OnPropertyValueChanged is raised last,
            // after all attributes are set.
            ProtokZraka.HandleReadOnlyProperties();
            OnPropertyValueChanged();
        }

        #endregion

        #region ErrorList methods

        protected override void InitializeErrorList()
        {
            // The base list is initialised first so the MEHV codes are added to it.
            base.InitializeErrorList();
            // All codes are registered inactive. CheckObjectValidity switches them on and off.
            // One loaded by an Id with no row has no Ventilacija, so its errors name no zone.
            ErrorList.AddError("MEHV_01", "U proračunu min. protoka zraka nije definirana projektna vrijednost razlike temperatura (Δθ des,H)!",
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            // Each code carries the zone name at registration; CheckObjectValidity refreshes the
            // name later.
            ErrorList.AddError("MEHV_02", "U proračunu min. protoka zraka nije definirano najveće toplinsko opterećenje (Φ max,H)!",
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            ErrorList.AddError("MEHV_03", "U proračunu min. protoka zraka nije definiran nazivni projektni volumni protok vanjskog zraka (V mech,des,H)!",
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            ErrorList.AddError("MEHV_04", "Mehaničkoj ventilaciji nije definiran faktor povrata topline (η hru)!", 
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            ErrorList.AddError("MEHV_05", "Mehaničkoj ventilaciji nije definirana površina kanala smještenih unutar zone (A indoorduct)!", 
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            ErrorList.AddError("MEHV_06", "Mehaničkoj ventilaciji nije definiran udio toplinskog opterećenja (Kv)!", 
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            ErrorList.AddError("MEHV_07", "Mehaničkoj ventilaciji nije definirana nazivna snaga ogrjevnih izmjenjivača GViK sustava, (Φ H,em)!", 
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            ErrorList.AddError("MEHV_08", "Mehaničkoj ventilaciji nije definirana ukupna nazivna snaga svih sustava grijanja u promatranoj zoni (Φ H,em,tot)!", 
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
            ErrorList.AddError("MEHV_09", "Površina kanala smještenih unutar zone A indoorduct je veća od površine kanala A duct", 
                "Mehanička ventilacija", this, CustomErrorType.Warning, this.Ventilacija?.Zona.NazivZone, false);
        }

        public override void  CheckObjectValidity()
        {
            base.CheckObjectValidity();
            // MEHV_01 and MEHV_02 apply while the design flow is computed and Delta_theta_des_H or
            // Fi_max_H is 0; MEHV_03 applies when the flow is typed and is 0.
            ErrorList.GetError("MEHV_01").Active = (!ProtokZraka.ChkKorisnickiUnos_V_mech_des_HBool && ProtokZraka.Delta_theta_des_H == 0);
            ErrorList.GetError("MEHV_02").Active = (!ProtokZraka.ChkKorisnickiUnos_V_mech_des_HBool && ProtokZraka.Fi_max_H == 0);
            ErrorList.GetError("MEHV_03").Active = (ProtokZraka.ChkKorisnickiUnos_V_mech_des_HBool && ProtokZraka.V_mech_des_H == 0);
            // Fires only for a typed Eta_hru of 0; a table value of 0 does not trigger it.
            ErrorList.GetError("MEHV_04").Active = (ChkKorisnickiUnos_Eta_hru && Eta_hru == 0);
            // Fires when the unit sits outside the zone and no indoor duct area is given.
            ErrorList.GetError("MEHV_05").Active = (SmjestajJediniceZaObraduZraka.ChkIzvanZoneBool && A_indoorduct == 0);
            // MEHV_06 to MEHV_08 check heating and cooling separately and fire when either side
            // lacks its input: a typed share of 0, or a computed share whose Φ or Φ total is 0.
            ErrorList.GetError("MEHV_06").Active = ((ChkKorisnickiUnos_K_v && K_v == 0) || (ChkKorisnickiUnos_K_v_C && K_v_C == 0));
            ErrorList.GetError("MEHV_07").Active = ((!ChkKorisnickiUnos_K_v && Fi_H_em == 0) || (!ChkKorisnickiUnos_K_v_C && Fi_C_em == 0));
            ErrorList.GetError("MEHV_08").Active = ((!ChkKorisnickiUnos_K_v && Fi_H_em_tot == 0) || (!ChkKorisnickiUnos_K_v_C && Fi_C_em_tot == 0));
            // Every error in ErrorList.Lista is stamped with this source and the current zone
            // name, so a renamed zone shows up here; this loop needs Ventilacija to be set.
            foreach (CustomError error in ErrorList.Lista)
            {
                error.ErrorSource = "Mehanička ventilacija";
                error.NazivZone = this.Ventilacija.Zona.NazivZone;
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Replaces the calculator with one for the newly chosen scheme; the private ShemaProracun
        /// setter then raises ProracunChange.
        /// </summary>
        void MehanickaVentilacija_ShemaVentilacijeChanged(object sender, EventArgs e)
        {
            ShemaProracun = GetShemaProracun(this.ShemaVentilacije);
        }

        /// <summary>
        /// Relays the private ProracunChange to public ProracunChanged subscribers; both raisers
        /// check the same global flags.
        /// </summary>
        void MehanickaVentilacija_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        /// <summary>
        /// Reacts to the static CmChanged only when the application's active zone is this object's
        /// zone; instances in other zones ignore it.
        /// </summary>
        void Zona_CmChanged(object sender, EventArgs e)
        {
            if ((SharedGlobals.Instance.ActiveZona as Zone.Zona) == this.Ventilacija.Zona)
            {
                OnProracunChange();
            }
        }

        /// <summary>
        /// Re-evaluates the warning codes before telling listeners the error list changed.
        /// </summary>
        void MehanickaVentilacija_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        #endregion

        #region Events

        #region OnProracunChange

        /// <summary>
        /// Private event whose only subscriber here is this object's own handler.
        /// </summary>
        event EventHandler ProracunChange;

        private void OnProracunChange()
        {
            // Raised only when there are handlers, GlobalEventsFlag is true and ApplicationState
            // is not NoEvents; otherwise the change is silent.
            if (ProracunChange != null
                && SharedGlobals.Instance.GlobalEventsFlag == true
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoEvents)
            {
                ProracunChange(this, null);
            }
        }
        #endregion

        event EventHandler proracunChanged;
        /// <summary>
        /// Explicit add and remove over the backing delegate let outside code subscribe while only
        /// this class can raise it.
        /// </summary>
        public event EventHandler ProracunChanged
        {
            add { proracunChanged += value; }
            remove { proracunChanged -= value; }
        }

        private void OnProracunChanged()
        {
            // Uses the same three conditions as OnProracunChange.
            if (proracunChanged != null
                && SharedGlobals.Instance.GlobalEventsFlag == true
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoEvents)
            {
                proracunChanged(this, null);
            }
        }

        event EventHandler shemaVentilacijeChanged;
        /// <summary>
        /// Also subscribed by this object in SubscribeEvents, to swap the scheme calculator.
        /// </summary>
        public event EventHandler ShemaVentilacijeChanged
        {
            add { shemaVentilacijeChanged += value; }
            remove { shemaVentilacijeChanged -= value; }
        }

        private void OnShemaVentilacijeChanged()
        {
            // Gated like the other events, so with events off a scheme change does not rebuild
            // ShemaProracun.
            if (shemaVentilacijeChanged != null
                && SharedGlobals.Instance.GlobalEventsFlag == true
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoEvents)
            {
                shemaVentilacijeChanged(this, null);
            }
        }

        #endregion

        #region Custom converters

        /// <summary>
        /// A custom TypeConverter class for cmb bool
        /// </summary>
        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Exclusive, so the grid offers a drop-down and refuses free text.
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // These are the only two texts the Str... switch properties recognise, and only
                // "Da" maps to true.
                String[] list = new String[] { "Da", "Ne" };
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A custom TypeConverter class for cmbShemaVentilacije
        /// </summary>
        internal class cmbShemaVentilacije : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Entries come from the collection's GetIdentifiedColumn over Naziv and Id;
                // StrShemaVentilacije's setter reads the Id back from the text before the first
                // ':'.
                String[] list = ShemaVentilacijeCollection.Instance.GetIdentifiedColumn<ShemaVentilacije>("Naziv", "Id");
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A custom TypeConverter class for cmbSmjestajJediniceZaObraduZraka
        /// </summary>
        internal class cmbSmjestajJediniceZaObraduZraka : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Same list building as cmbShemaVentilacije; StrSmjestajJediniceZaObraduZraka
                // parses the Id back out.
                String[] list = SmjestajJediniceZaObraduZrakaCollection.Instance.GetIdentifiedColumn<SmjestajJediniceZaObraduZraka>("Naziv", "Id");
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A custom TypeConverter class for cmbKlasaRazvodnihKanala
        /// </summary>
        internal class cmbKlasaRazvodnihKanala : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Same list building; StrKlasaRazvodnihKanala parses the chosen entry's Id.
                String[] list = KlasaRazvodnihKanalaCollection.Instance.GetIdentifiedColumn<KlasaRazvodnihKanala>("Naziv", "Id");
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A custom TypeConverter class for cmbKlasaJediniceAHU
        /// </summary>
        internal class cmbKlasaJediniceAHU : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Same list building; StrKlasaJediniceAHU parses the chosen entry's Id.
                String[] list = KlasaJediniceAHUCollection.Instance.GetIdentifiedColumn<KlasaJediniceAHU>("Naziv", "Id");
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A custom TypeConverter class for cmbKontrolaVlaznosti
        /// </summary>
        internal class cmbKontrolaVlaznosti : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Same list building; StrKontrolaVlaznosti parses the chosen entry's Id.
                String[] list = KontrolaVlaznostiCollection.Instance.GetIdentifiedColumn<KontrolaVlaznosti>("Naziv", "Id");
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A custom TypeConverter class for cmbTipIzmjenjivaca
        /// </summary>
        internal class cmbTipIzmjenjivaca : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Same list building; StrTipIzmjenjivaca parses the chosen entry's Id.
                String[] list = TipIzmjenjivacaCollection.Instance.GetIdentifiedColumn<TipIzmjenjivaca>("Naziv", "Id");
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A custom TypeConverter class for cmbVrstaGeneratoraVlage
        /// </summary>
        internal class cmbVrstaGeneratoraVlage : StringConverter
        {
            /// <summary>
            /// Overrides the GetStandardValuesExclusive method of TypeConverter to specify drop-down list
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides the GetStandardValues method of TypeConverter to supply collection of standard values.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Same list building; StrVrstaGeneratoraVlage parses the chosen entry's Id.
                String[] list = VrstaGeneratoraVlageCollection.Instance.GetIdentifiedColumn<VrstaGeneratoraVlage>("Naziv", "Id");
                return new StandardValuesCollection(list);
            }

            /// <summary>
            /// Overrides the GetStandardValuesSupported method of TypeConverter to indicate the the ComboBox
            /// contains a list of standard values from which to choose.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Class that converts goes to ExpandableObjectConverter, without UITypeEditor modal
        /// </summary>
        internal class GenericConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// Returns empty text for any destination type, so the calculation objects show a blank
            /// value cell while ExpandableObjectConverter still lets the grid expand their
            /// properties.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destType)
            {
                return "";
            }
        }
        #endregion
    }
}
