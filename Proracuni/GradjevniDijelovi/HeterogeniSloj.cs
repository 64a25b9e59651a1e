/*
 * Models one sub-layer of a heterogeneous building-element layer, stored as a row in the
 * HeterogeniSlojevi table, and computes its share of that layer's heat transfer and surface mass.
 * Each setter of a stored property writes its column to the database as soon as the value changes.
 * The string properties are what a property grid shows, with nested StringConverter classes
 * supplying the drop-down lists. Setters raise private events that the object handles itself: a
 * thickness, share or material change recalculates surface mass and then raises ProracunChange,
 * which is passed on as the public ProracunChanged. Events fire only while
 * SharedGlobals.GlobalEventsFlag is set and the application is not in the UcitavanjeProjekta
 * state.
 */
using System;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.GradjevniDijelovi;
using System.ComponentModel;
using Proracuni.Materijali;
using System.Collections.Generic;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object in place to show its own
    /// browsable properties.
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class HeterogeniSloj : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Members

        /// <summary>
        /// The numeric prefixes set the order of the categories, because a property grid sorts
        /// categories by name.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catProtokZraka = "02. Protok zraka";

        /// <summary>
        /// Backing fields: constructors write them directly, so those writes trigger no events and
        /// no database UPDATE.
        /// </summary>
        int _id;
        float _debljina;
        float _udio;
        /// <summary>
        /// 1 marks the sub-layer as air and 0 as solid material; ZrakBool and strZrak are views of
        /// this value.
        /// </summary>
        int _zrak;
        /// <summary>
        /// Opening-size class 1, 2 or 3, as mapped by strZrakV; SetupFields starts it at 1.
        /// </summary>
        int _zrakV;
        GrupaMaterijalaHetero _grupaMaterijalaHetero;
        MaterijalHetero _materijalHetero;
        Sloj _sloj;
        /// <summary>
        /// Cached result of IzracunPlosneMase, refreshed only through AzurirajPlosnuMasu.
        /// </summary>
        float _plosnaMasa;

        #endregion

        #region Properties

        /// <summary>
        /// Every visibility attribute is false, so this fixed display name never appears in any
        /// view.
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Heterogeni sloj"; }
        }

        /// <summary>
        /// Auto-incremented primary key. The private setter means it comes only from the first
        /// constructor (the last inserted id) or from loading a row.
        /// </summary>
        [DataBase(true)]
        [PrimaryKey(true)]
        [ReadOnly(true)]
        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [AutoIncrement(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj podsloja")]
        public int Id
        {
            get { return _id; }
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// The parent layer is not stored itself; only its id in the IdSlojevi column is written,
        /// read back through IdSlojevi.
        /// </summary>
        [Browsable(false)]
        public Sloj Sloj
        {
            get { return _sloj; }
            set
            {
                if (_sloj != value)
                {
                    _sloj = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSlojevi"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdSlojevi
        {
            // 0 stands for "no parent layer".
            get
            {
                if (Sloj != null)
                    return Sloj.Id;
                else return 0;
            }
            // Resolves the id to a Sloj and goes through the Sloj setter, so assigning an id also
            // causes the UPDATE.
            set { Sloj = SlojCollection.GetSlojById(value); }
        }

        [Browsable(false)]
        public GrupaMaterijalaHetero GrupaMaterijalaHetero
        {
            get { return _grupaMaterijalaHetero; }
            set
            {
                if (_grupaMaterijalaHetero != value)
                {
                    _grupaMaterijalaHetero = value;
                    OnPropertyValueChanged();
                    OnGrupaMaterijalaHeteroChanged();
                    // The group setter persists only the group id. The handler triggered by
                    // OnGrupaMaterijalaHeteroChanged then replaces the material, which persists
                    // separately.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGrupeMaterijalaHetero"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdGrupeMaterijalaHetero
        {
            get
            {
                if (GrupaMaterijalaHetero != null)
                    return GrupaMaterijalaHetero.Id;
                else
                    return 0;
            }
            set
            {
                // Resolves the id through the shared group collection and goes through the object
                // setter.
                GrupaMaterijalaHetero = GrupaMaterijalaHeteroCollection.Instance.Find(value);
            }
        }

        [TypeConverterAttribute(typeof(cmbGrupaMaterijalaHetero))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Grupa materijala")]
        [Description("Grupa materijala za podsloj heterogenog sloja.")]
        [DefaultValue("Rogovi (grede, drvene letve)")]
        [Hidable(true)]
        public string StrGrupaMaterijalaHetero
        {
            get
            {
                if (GrupaMaterijalaHetero != null)
                    return GrupaMaterijalaHetero.Naziv;
                else
                    return "";
            }
            // The getter returns only the group name, but the setter expects a list entry whose
            // text before the first ':' is the id, e.g. "12:..." gives id 12. Such entries come
            // from cmbGrupaMaterijalaHetero.
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GrupaMaterijalaHetero = GrupaMaterijalaHeteroCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public MaterijalHetero MaterijalHetero
        {
            // The material setter raises MaterijalChanged, which recalculates surface mass and the
            // calculation chain.
            get { return _materijalHetero; }
            set
            {
                if (_materijalHetero != value)
                {
                    _materijalHetero = value;
                    OnPropertyValueChanged();
                    OnMaterijalChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdMaterijaliHetero"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdMaterijaliHetero
        {
            get
            {
                if (MaterijalHetero != null)
                    return MaterijalHetero.Id;
                else
                    return 0;
            }
            set
            {
                MaterijalHetero = MaterijalHeteroCollection.Instance.Find(value);
            }
        }

        [TypeConverterAttribute(typeof(cmbMaterijalHetero))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Materijal")]
        [Description("Materijal od kojeg se sastoji podsloj heterogenog sloja.")]
        [DefaultValue("Drvo")]
        public string strMaterijalHetero
        {
            get
            {
                if (MaterijalHetero != null)
                    return MaterijalHetero.NazivMaterijala;
                else
                    return "";
            }
            // Same "id:..." parsing as StrGrupaMaterijalaHetero; the choices come from
            // cmbMaterijalHetero, limited to the current group.
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                MaterijalHetero = MaterijalHeteroCollection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Thickness in centimetres; the calculations divide it by 100 to get metres.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float Debljina
        {
            get { return _debljina; }
            set
            {
                // An equal value or one rejected by IsValidDebljina is ignored silently, with no
                // event and no database write.
                if (_debljina != value && IsValidDebljina(value))
                {
                    _debljina = value;
                    OnPropertyValueChanged();
                    if (!ZrakBool)           // ne mijenja se proračun
                        OnDebljinaChanged();
                    // Raised even for an air sub-layer, so the HS-01 check still runs when
                    // recalculation is skipped.
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Debljina"));
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Debljina")]
        [Description("Debljina podsloja [cm].")]
        [DefaultValue("0,00")]
        public string strDebljina
        {
            // Shown with two decimals. Parsing uses the current culture, and text that does not
            // parse leaves the value unchanged.
            get { return String.Format("{0:0.00}", _debljina); }
            set
            {
                float buffer = 0;
                if (float.TryParse(value, out buffer))
                {
                    Debljina = buffer;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Udio
        {
            get { return _udio; }
            set
            {
                // Share is a percentage from 0 to 100; values outside that range are ignored
                // without feedback.
                if (_udio != value && value >= 0 && value <= 100)
                {
                    _udio = value;
                    OnPropertyValueChanged();
                    OnUdioChange();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Udio"));
                }
            }
        }

        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Udio")]
        [Description("Postotak udjela površine ovog podsloja u ukupnoj površini heterogenog sloja.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strUdio
        {
            get { return String.Format("{0:0.00}", _udio); }
            set
            {
                float buffer = 0;
                if (float.TryParse(value, out buffer))
                {
                    Udio = buffer;
                }
            }
        }

        /// <summary>
        /// Reads the material's conductivity directly, so unlike strLambda it has no fallback when
        /// no material is set.
        /// </summary>
        [Browsable(false)]
        public float Lambda
        {
            get { return MaterijalHetero.Lambda; }
        }

        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [DisplayName("λ")]
        [Description("Koeficijent prolaska topline [W/mK].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string strLambda
        {
            get 
            {
                // " - " is shown when no material is assigned.
                if (MaterijalHetero != null)
                    return MaterijalHetero.strLambda;
                else return " - ";
            }
        }

        /// <summary>
        /// Not stored in the database; it is derived again from thickness, share and material
        /// density.
        /// </summary>
        [Browsable(false)]
        public float PlosnaMasa
        {
            get { return _plosnaMasa; }
            // Private, so outside code refreshes the value only through AzurirajPlosnuMasu, and
            // PlosnaMasaChanged fires only on a real change.
            private set
            {
                if (_plosnaMasa != value)
                {
                    _plosnaMasa = value;
                    OnPropertyValueChanged();
                    OnPlosnaMasaChanged();
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Plošna masa")]
        [Description("Plošna masa u [Kg/m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        public string StrPlosnaMasa
        {
            get { return String.Format("{0:0.00}", PlosnaMasa); }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Zrak
        {
            get { return _zrak; }
            // Switching air on or off raises no calculation event by itself; only the database
            // column and the property-changed notification are updated.
            set
            {
                if (_zrak != value)
                {
                    _zrak = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Zrak"));
                }
            }
        }

        [Browsable(false)]
        public bool ZrakBool
        {
            get
            {
                // Any value other than 1 counts as not air.
                if (Zrak == 1) return true;
                else return false;
            }
            set
            {
                int buffer;
                if (value == false) buffer = 0;
                else buffer = 1;
                // Compares against the int form so that setting the same flag again skips the
                // setter entirely.
                if (Zrak != buffer) Zrak = buffer;
            }
        }
        
        [TypeConverterAttribute(typeof(cmbBool))]
        [Browsable(true)]
        [ReadOnly(true)]
        [Category(catProtokZraka)]
        [DisplayName("Zrak")]
        [Description("Pokazuje da li je podsloj heterogenog sloja zapravo zrak.")]
        [DefaultValue("Ne")]
        [Hidable(true)]
        public string strZrak
        {
            get
            {
                if (ZrakBool) return "Da";
                else return "Ne";
            }
            set
            {
                bool buffer;
                // Any string other than "Da" is treated as "Ne".
                if (value == "Da") buffer = true;
                else buffer = false;
                if (ZrakBool != buffer) ZrakBool = buffer;
            }
        }
        
        [Browsable(false)]
        [DataBase(true)]
        public int ZrakV
        {
            get { return _zrakV; }
            // Unlike Zrak, a change here raises ProracunChange directly, because the air
            // resistance lookup depends on this class.
            set
            {
                if (_zrakV != value)
                {
                    _zrakV = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ZrakV"));
                }
            }
        }

        [TypeConverterAttribute(typeof(cmbVelicinaOtvora))]
        [Browsable(true)]
        [ReadOnly(true)]
        [Category(catProtokZraka)]
        [DisplayName("Veličina otvora")]
        [Description("Pokazuje razred veličine protoka zraka [mm<sup>2</sup>/m] ili [mm<sup>2</sup>/m<sup>2</sup>].")]
        [DefaultValue("< 500")]
        [Hidable(true)]
        public string strZrakV
        {
            get
            {
                // Values outside 1–3 show as an empty string.
                if (ZrakV == 1) return "< 500";
                else if (ZrakV == 2) return "500 - 1000";
                else if (ZrakV == 3) return "> 1500";
                return "";
            }
            set
            {
                int buffer;
                // Any string other than the first two labels maps to class 3, which
                // IzracunOtporZraka and IzracunOtporLinijaZrak treat specially.
                if (value == "< 500") buffer = 1;
                else if (value == "500 - 1000") buffer = 2;
                else buffer = 3;
                if (ZrakV != buffer) ZrakV = buffer;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new sub-layer row. The parent is assigned to the field, not the property, so
        /// no UPDATE runs before the INSERT exists. The id is read back right after the insert.
        /// Events are subscribed last, so nothing fires during setup. The parent must be non-null
        /// with a zone, because the error list reads Sloj.GradjevniDio.Zona.
        /// </summary>
        public HeterogeniSloj(Sloj sloj)
        {
            SetupFields();
            _sloj = sloj;
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        public HeterogeniSloj(int Id)
        {
            SetupFields();
            // If no row matches, the defaults from SetupFields stay in place. Unlike the new-row
            // constructor, validity is not checked here.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM HeterogeniSlojevi WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// The caller supplies a reader already positioned on a row and remains responsible for it;
        /// this constructor does not close it.
        /// </summary>
        public HeterogeniSloj(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Fills properties from the current reader row through the base InitializeObject; any
        /// exception is passed on unchanged.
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

        /// <summary>
        /// Sets the table name and the defaults used before any row is read. Taking index 0 of both
        /// material collections requires each to hold at least one entry.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "HeterogeniSlojevi";
            _debljina = 0;
            _udio = 0;
            _zrak = 0;
            _zrakV = 1;
            _grupaMaterijalaHetero = GrupaMaterijalaHeteroCollection.Instance[0];
            _materijalHetero = MaterijalHeteroCollection.Instance[0];
            _sloj = null;
        }

        /// <summary>
        /// Detaches this object's handlers and then deletes the database row of the object passed
        /// in. That object is not necessarily this instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

        #region Events

        /// <summary>
        /// These subscriptions form the internal chain: property events → surface-mass
        /// recalculation and ProracunChange → public ProracunChanged. Each handler should be added
        /// only once, or it would run once per subscription.
        /// </summary>
        void SubscribeEvents()
        {
            DebljinaChanged += new EventHandler(HeterogeniSloj_DebljinaChanged);
            UdioChange += new EventHandler(HeterogeniSloj_UdioChange);
            MaterijalChanged += new EventHandler(HeterogeniSloj_MaterijalChanged);
            GrupaMaterijalaHeteroChanged += new EventHandler(HeterogeniSloj_GrupaMaterijalaHeteroChanged);
            ErrorsListChange += new EventHandler(HeterogeniSloj_ErrorsListChange);
            PlosnaMasaChange += new EventHandler(HeterogeniSloj_PlosnaMasaChange);
            ProracunChange += new EventHandler(HeterogeniSloj_ProracunChange);
        }

        /// <summary>
        /// Removal with new delegate instances works because delegates compare equal when their
        /// target and method match.
        /// </summary>
        public void UnsubscribeEvents()
        {
            DebljinaChanged -= new EventHandler(HeterogeniSloj_DebljinaChanged);
            UdioChange -= new EventHandler(HeterogeniSloj_UdioChange);
            MaterijalChanged -= new EventHandler(HeterogeniSloj_MaterijalChanged);
            GrupaMaterijalaHeteroChanged -= new EventHandler(HeterogeniSloj_GrupaMaterijalaHeteroChanged);
            ErrorsListChange -= new EventHandler(HeterogeniSloj_ErrorsListChange);
            PlosnaMasaChange -= new EventHandler(HeterogeniSloj_PlosnaMasaChange);
            ProracunChange -= new EventHandler(HeterogeniSloj_ProracunChange);
        }

        // KRITIČAN DOGAĐAJ ZA SVE PRORAČUNE
        event EventHandler ProracunChange;
        /// <summary>
        /// Private relay: its only handler raises the public ProracunChanged, so every path into a
        /// recalculation goes through this one point.
        /// </summary>
        void OnProracunChange()
        {
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    ProracunChange(this, null);
        }

        public event EventHandler ProracunChanged;
        /// <summary>
        /// Public notification for outside listeners that this sub-layer's calculation inputs
        /// changed.
        /// </summary>
        void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    ProracunChanged(this, null);
        }

        public event EventHandler DebljinaChanged;
        /// <summary>
        /// Raised by Debljina only when the sub-layer is not air.
        /// </summary>
        void OnDebljinaChanged()
        {
            if (DebljinaChanged != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    DebljinaChanged(this, null);
        }

        public event EventHandler UdioChange;
        void OnUdioChange()
        {
            if (UdioChange != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    UdioChange(this, null);
        }

        public event EventHandler MaterijalChanged;
        void OnMaterijalChanged()
        {
            if (MaterijalChanged != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    MaterijalChanged(this, null);
        }

        event EventHandler GrupaMaterijalaHeteroChanged;
        void OnGrupaMaterijalaHeteroChanged()
        {
            if (GrupaMaterijalaHeteroChanged != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    GrupaMaterijalaHeteroChanged(this, null);
        }

        event EventHandler PlosnaMasaChange;
        /// <summary>
        /// Raised with a null sender, so handlers must not rely on the sender argument.
        /// </summary>
        void OnPlosnaMasaChange()
        {
            if (PlosnaMasaChange != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    PlosnaMasaChange(null, null);
        }

        public event EventHandler PlosnaMasaChanged;
        /// <summary>
        /// Public event, also raised with a null sender.
        /// </summary>
        void OnPlosnaMasaChanged()
        {
            if (PlosnaMasaChanged != null && SharedGlobals.Instance.GlobalEventsFlag)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.UcitavanjeProjekta)
                    PlosnaMasaChanged(null, null);
        }

        #endregion

        /// <summary>
        /// For an air sub-layer the opening-size class becomes editable, while material, thickness
        /// and share become read-only; for a solid sub-layer it is the reverse. Reads the field
        /// directly, so no getters run.
        /// </summary>
        public void ZrakReadOnlyAttributeChanges()
        {
            bool isHetero;
            if (_zrak == 0)
                isHetero = false;
            else isHetero = true;

            EditAttribute("strZrakV", "isReadOnly", !isHetero);
            EditAttribute("strMaterijalHetero", "isReadOnly", isHetero);
            EditAttribute("strDebljina", "isReadOnly", isHetero);
            EditAttribute("strUdio", "isReadOnly", isHetero);
        }

        /// <summary>
        /// Only the first two sub-layers of the parent are compared: the first may not be thinner
        /// than the second. For example, if the first is 12 cm, setting the second to 15 is
        /// rejected and 10 is accepted. Other sub-layers, and layers with fewer than two
        /// sub-layers, are never restricted. The check is skipped in the ProjectIsLoading state.
        /// </summary>
        private bool IsValidDebljina(float value)
        {
            bool valid = true;

            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectIsLoading &&
                Sloj.HeterogeniSlojevi.Count > 1)
            {
                HeterogeniSloj hetero1 = Sloj.HeterogeniSlojevi[0];
                HeterogeniSloj hetero2 = Sloj.HeterogeniSlojevi[1];

                if (this == hetero1)
                {
                    if (value < hetero2.Debljina) valid = false;
                }
                else if (this == hetero2)
                {
                    if (value > hetero1.Debljina) valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Applies the air-dependent read-only states, then shows the group selector only for solid
        /// sub-layers and the two air properties only for air sub-layers.
        /// </summary>
        public void RefreshPropertiesState()
        {
            ZrakReadOnlyAttributeChanges();
            MakePropertyBrowsable(this, "StrGrupaMaterijalaHetero", !ZrakBool);
            MakePropertyBrowsable(this, "strZrak", ZrakBool);
            MakePropertyBrowsable(this, "strZrakV", ZrakBool);
        }

        #region Error Section
        /// <summary>
        /// Registers errors HS-01 (missing thickness) and HS-02 (missing share) with the material
        /// name as source and the zone name. Material and parent layer must therefore already be
        /// set.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();

            ErrorList.AddError("HS-01", "Podsloj heterogenog sloja nema definiranu debljinu!", MaterijalHetero.NazivMaterijala, this, CustomErrorType.Error, Sloj.GradjevniDio.Zona.NazivZone, false);
            ErrorList.AddError("HS-02", "Podsloj heterogenog sloja nema definiran udio površine!", MaterijalHetero.NazivMaterijala, this, CustomErrorType.Error, Sloj.GradjevniDio.Zona.NazivZone, false);
        }

        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();

            // An error is active exactly when its value is zero or negative.
            ErrorList.GetError("HS-01").Active = Debljina > 0 ? false : true;
            ErrorList.GetError("HS-02").Active = Udio > 0 ? false : true;

            // Updates source and zone on every error in the list, including those added by the
            // base class, so renamed materials or zones show up.
            foreach (CustomError ce in ErrorList.Lista)
            {
                ce.ErrorSource = MaterijalHetero.NazivMaterijala;
                ce.NazivZone = Sloj.GradjevniDio.Zona.NazivZone;
            }
            OnErrorsListChanged();
        }
        #endregion

        #region Proracuni

        /// <summary>
        /// Conductance contribution of this sub-layer: share fraction times λ. For example, 15 %
        /// with λ 0.13 gives 0.15 × 0.13 = 0.0195.
        /// </summary>
        public float IzracunLDvocrt()
        {
            float LDvocrt = 0;
            float udioPrema = Udio / 100;
            float lambdaPrema = Lambda;
            LDvocrt = udioPrema * lambdaPrema;

            return LDvocrt;
        }

        /// <summary>
        /// Thickness in metres divided by the passed-in conductance plus this sub-layer's own
        /// share·λ. For example, 10 cm, 85 %, λ 0.04 and ldvocrt 0.0195 give 0.1 / (0.0195 + 0.034)
        /// ≈ 1.869.
        /// </summary>
        public float IzracunRDvocrt(float ldvocrt)
        {
            float RDvocrt = 0;
            float debljinaPrema = Debljina / 100;
            float udioPrema = Udio / 100;
            float lambdaPrema = Lambda;
            RDvocrt = debljinaPrema / (ldvocrt + udioPrema * lambdaPrema);

            return RDvocrt;
        }

        /// <summary>
        /// Treats this sub-layer as air: it converts thickness from cm to m and then to mm for the
        /// air-resistance lookup. It adds share·d/ru as an equivalent conductance; the term is
        /// skipped when ru is 0. Example: 5 cm → 50 mm; ru 0.18 and 85 % give 0.85 × 0.05 / 0.18 ≈
        /// 0.236; with ldvocrt 0.0195 the result is 0.05 / 0.2556 ≈ 0.196.
        /// </summary>
        public float IzracunKorekcijaZraka(float ldvocrt)
        {
            float RDvocrtNovi = 0;
            float LDvocrtNovi = 0;
            float DebljinaPrema = Debljina / 100;
            float udioPrema = Udio / 100;
            float debljinaUmm = DebljinaPrema * 1000;
            float ruHetero = ProracunRuHetero(debljinaUmm);
            if (ruHetero != 0)
            {
                LDvocrtNovi = ldvocrt + udioPrema * (DebljinaPrema / ruHetero);
            }
            else LDvocrtNovi = ldvocrt;
            RDvocrtNovi = DebljinaPrema / LDvocrtNovi;

            return RDvocrtNovi;
        }

        /// <summary>
        /// Heat-flow path through this sub-layer: its own d/λ plus the resistance of the rest of
        /// the path, turned into an area-weighted conductance. For example, 10 cm and λ 0.13 give
        /// 0.769; plus 0.5 gives 1.269; with 15 % the result is 0.15 / 1.269 ≈ 0.118.
        /// </summary>
        public float IzracunOtporLinijaRegular(float ukupniOtpor)
        {
            float otpor = 0;
            float linearniOtpor = 0;
            float debljinaPrema = Debljina / 100;
            float lambdaPrema = Lambda;
            float udioPrema = Udio / 100;
            linearniOtpor = debljinaPrema / lambdaPrema;
            linearniOtpor = linearniOtpor + ukupniOtpor;
            otpor = udioPrema / linearniOtpor;

            return otpor;
        }

        /// <summary>
        /// Same as IzracunOtporLinijaRegular, with a correction for an air sub-layer on the path;
        /// when slojZraka is null there is no correction.
        /// </summary>
        public float IzracunOtporLinijaZrak(float ukupniOtpor, HeterogeniSloj slojZraka)
        {
            float otpor = 0;
            float linearniOtpor = 0;
            float debljinaPrema = Debljina / 100;
            float lambdaPrema = Lambda;
            float udioPrema = Udio / 100;
            linearniOtpor = debljinaPrema / lambdaPrema;
            linearniOtpor = linearniOtpor + ukupniOtpor;
            if (slojZraka != null)
            {
                // Centimetres × 10 gives millimetres, the unit the air-resistance lookup uses.
                float debljinaUmm = slojZraka.Debljina * 10;
                // For class 3 the resistance of the layers after this layer is subtracted. For
                // other classes the air resistance is added, looked up with this object's own
                // ZrakV and element type.
                if (slojZraka.ZrakV == 3)
                {
                    float korekcijaOtpora = IzracunOtporaPoslijeVentiliranogSloja();
                    linearniOtpor = linearniOtpor - korekcijaOtpora;
                }
                else linearniOtpor = linearniOtpor + ProracunRuHetero(debljinaUmm);
            }
            otpor = udioPrema / linearniOtpor;
            return otpor;
        }

        /// <summary>
        /// Sums d/λ (cm converted to m) over the layers that follow this sub-layer's parent,
        /// skipping layers with λ 0. For example, 1.2 cm at 0.25 and 2 cm at 0.04 give 0.048 + 0.5
        /// = 0.548.
        /// </summary>
        private float IzracunOtporaPoslijeVentiliranogSloja()
        {
            float otporPoslijeZraka = 0;
            List<Sloj> slojeviPoslijeZraka = new List<Sloj>();
            slojeviPoslijeZraka = DohvatiSlojevePoslijeZraka(Sloj);

            if (slojeviPoslijeZraka.Count > 0)
            {
                float debljina = 0;
                float lambda = 0;
                foreach (Sloj buffer in slojeviPoslijeZraka)
                {
                    if (buffer.Lambda != 0)
                    {
                        debljina = buffer.Debljina / 100;
                        lambda = buffer.Lambda;
                        otporPoslijeZraka = otporPoslijeZraka + (debljina / lambda);
                    }
                }
            }
            return otporPoslijeZraka;
        }

        /// <summary>
        /// "After" means a strictly higher RedniBroj within the parent building element; a null
        /// layer gives an empty list.
        /// </summary>
        private List<Sloj> DohvatiSlojevePoslijeZraka(Sloj ventilirajuciZrak)
        {
            List<Sloj> slojeviPoslijeZraka = new List<Sloj>();
            if (ventilirajuciZrak != null)
            {
                foreach (Sloj buffer in Sloj.GradjevniDio.Slojevi)
                {
                    if (buffer.RedniBroj > ventilirajuciZrak.RedniBroj)
                        slojeviPoslijeZraka.Add(buffer);
                }
            }
            return slojeviPoslijeZraka;
        }

        /// <summary>
        /// Class 3 gives 0. Otherwise a tabulated value is used when one exists for exactly this
        /// thickness, and an interpolated one when it does not.
        /// </summary>
        private float IzracunOtporZraka(float debljina, int smjerPrikaza)
        {
            float RX = 0;
            if (ZrakV != 3)
            {
                if (Sloj.PostojiDefiniranOtporZraka(debljina))
                    RX = Sloj.DohvatiDefiniranOtporZraka(debljina, smjerPrikaza);
                else
                    RX = Sloj.InterpolacijaOtporaZraka(debljina, smjerPrikaza);
            }

            return RX;
        }

        private float ProracunRuHetero(float debljina)
        {
            float ru = 0;
            float RX = 0;
            // Ceilings are checked first, so if both flags are set the ceiling direction code 3 is
            // used; walls use 1. An element that is neither leaves RX at 0.
            bool stropovi = Sloj.GradjevniDio.VrstaGradjevnogDijela.StropoviBool;
            bool zidovi = Sloj.GradjevniDio.VrstaGradjevnogDijela.ZidoviBool;
            if (stropovi)
            {
                RX = IzracunOtporZraka(debljina, 3);
            }
            else if (zidovi)
            {
                RX = IzracunOtporZraka(debljina, 1);
            }
            // A zero table value falls back to the element's Rse, but only when IzracunRSA is off;
            // otherwise ru stays 0, and IzracunKorekcijaZraka then drops the air term.
            if (RX != 0)
            {
                ru = RX;
            }
            else if (!Sloj.GradjevniDio.LogProracunU.IzracunRSA)
            {
                ru = Sloj.GradjevniDio.LogProracunU.DohvatiRse();
            }
            return ru;
        }
        
        /// <summary>
        /// Thickness in m × density × share fraction. For example, 10 cm, ρ 500 and 15 % give 0.1 ×
        /// 500 × 0.15 = 7.5 kg/m². Without a material the result is 0.
        /// </summary>
        public float IzracunPlosneMase()
        {
            float plosnaMasa = 0;
            if (MaterijalHetero != null)
            {
                float udioPrema = Udio / 100; //iz postotaka
                float debljinaPrema = Debljina / 100; //iz cm
                float ro = MaterijalHetero.Ro;
                plosnaMasa = debljinaPrema * ro * udioPrema;
            }
            return plosnaMasa;
        }

        /// <summary>
        /// Goes through the private setter so that PlosnaMasaChanged fires only when the value
        /// actually changes.
        /// </summary>
        public void AzurirajPlosnuMasu()
        {
            PlosnaMasa = IzracunPlosneMase();
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Surface mass is recalculated before ProracunChange, so listeners of ProracunChanged
        /// already see the new mass. The Udio and material handlers below use the same order.
        /// </summary>
        void HeterogeniSloj_DebljinaChanged(object sender, EventArgs e)
        {
            OnPlosnaMasaChange();
            OnProracunChange();
        }

        void HeterogeniSloj_UdioChange(object sender, EventArgs e)
        {
            OnPlosnaMasaChange();
            OnProracunChange();
        }

        void HeterogeniSloj_MaterijalChanged(object sender, EventArgs e)
        {
            OnPlosnaMasaChange();
            OnProracunChange();
        }

        void HeterogeniSloj_GrupaMaterijalaHeteroChanged(object sender, EventArgs e)
        {
            // Switching group resets the material to the group's first entry; this requires the
            // group to have at least one material. The material setter then raises its own
            // recalculation.
            MaterijalHetero = MaterijalHeteroCollection.Instance.GetListByGrupa(GrupaMaterijalaHetero)[0];
        }

        void HeterogeniSloj_ErrorsListChange(object sender, EventArgs e)
        {
            // Any thickness or share change re-evaluates HS-01 and HS-02 and republishes the error
            // list.
            CheckObjectValidity();
        }

        void HeterogeniSloj_PlosnaMasaChange(object sender, EventArgs e)
        {
            AzurirajPlosnuMasu();
        }

        void HeterogeniSloj_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        #endregion

        #region Type Converters

        /// <summary>
        /// Lists only materials of the sub-layer's current group. Entries carry the id so the
        /// strMaterijalHetero setter can parse it, and the exclusive flag limits input to the list.
        /// </summary>
        internal class cmbMaterijalHetero : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<MaterijalHetero> materijali =
                    MaterijalHeteroCollection.Instance.GetListByGrupa((context.Instance as HeterogeniSloj).GrupaMaterijalaHetero);
                
                string[] buffer = MaterijalHeteroCollection.Instance.GetIdentifiedColumn<MaterijalHetero>("NazivMaterijala", materijali, "Id");
                return new TypeConverter.StandardValuesCollection(buffer);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists every material group with its id, for the StrGrupaMaterijalaHetero setter to
        /// parse.
        /// </summary>
        internal class cmbGrupaMaterijalaHetero : StringConverter
        {
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = GrupaMaterijalaHeteroCollection.Instance.GetIdentifiedColumn<GrupaMaterijalaHetero>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// The only values strZrak recognises; anything else counts as "Ne".
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = new string[]{"Da", "Ne"};
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Labels in the same order as classes 1–3 in strZrakV, which maps them by exact text.
        /// </summary>
        internal class cmbVelicinaOtvora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = new string[] { "< 500", "500 - 1000", "> 1500" };
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion
    }
}
