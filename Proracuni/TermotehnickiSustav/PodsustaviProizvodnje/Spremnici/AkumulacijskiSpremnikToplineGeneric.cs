/*
 * Models a heat storage tank attached to a heating, hot-water or cooling system, keeps each change
 * in its database row, and works out monthly exterior and ambient temperatures. The parameterless
 * constructor inserts a new row, takes the generated id and registers the object in the shared
 * collection. The other constructors load an existing row or only attach an owning system. Changes
 * to volume or placement raise the private ProracunChange event; its handler runs
 * AzurirajProracun, then HandlePropertiesVisibility, then raises the public ProracunChanged. Both
 * events are held back while global events are off, the application is WAITING, or an iterative
 * calculation is running.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici
{
    [TypeConverter(typeof(PropertySorter))]
    public abstract class AkumulacijskiSpremnikToplineGeneric : Logika, IDatabaseObject
    {
        /// <summary>
        /// Values kept in TipPodsustavaSpremnika; strTip turns each into its label, and any other
        /// value gives an empty string.
        /// </summary>
        public const int TIP_SPREMNIKA_GRIJANJE     = 0;
        public const int TIP_SPREMNIKA_PTV          = 1;
        public const int TIP_SPREMNIKA_HLADENJE     = 2;

        /// <summary>
        /// The numeric prefixes give the intended category order when a property grid sorts
        /// categories alphabetically.
        /// </summary>
        protected const string catOsnovniPodaci     = "01. Osnovni podaci";
        protected const string catUlazniPodaci      = "02. Ulazni podaci";
        protected const string catIzlazniPodaci     = "03. Izlazni podaci";

        /// <summary>
        /// Hidden from every view by its attributes; always returns the same fixed display name.
        /// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Podsustav spremnika topline";
            }
        }

        #region Fields

        /// <summary>
        /// Primary key. It is set from GetLastInsertedId after an insert, or by InitializeObject
        /// when a row is loaded.
        /// </summary>
        protected int _id;

        /// <summary>
        /// Owning systems. Each system-specific constructor sets one of these and nulls the other
        /// two, writing the fields directly so that no UPDATE is issued.
        /// </summary>
        protected SustavGrijanja            _sustavGrijanja;
        protected SustavPripremePTV         _sustavPripremePTV;
        protected SustavHladenja            _sustavHladenja;

        /// <summary>
        /// Persisted tank type. The setter acts only when the value differs, and it calls
        /// OnPropertyValueChanged rather than OnProracunChange, so a type change does not
        /// recalculate temperatures here.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int TipPodsustavaSpremnika
        {
            get
            {
                return _tip;
            }

            set
            {
                if (_tip != value)
                {
                    _tip = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "TipPodsustavaSpremnika"));
                }
            }
        }

        /// <summary>
        /// Defaults to 0, which is TIP_SPREMNIKA_GRIJANJE.
        /// </summary>
        protected int _tip;
        
        /// <summary>
        /// Tank volume in litres according to the StrV_st description; SetupFields resets it to 0.
        /// </summary>
        protected double _V_st;

        /// <summary>
        /// Placement record; stays null until it is loaded or set. Azuriraj_Theta_amb_avg_m and
        /// K_st dereference it.
        /// </summary>
        protected SmjestajSpremnika_Record _smjestajSpremnika_Record;

        #endregion

        #region Delegates

        /// <summary>
        /// Twelve monthly values; index i matches MjesecCollection.Instance[i].
        /// </summary>
        protected double[] _theta_e_avg_m = new double[12];
        protected double[] _theta_amb_avg_m = new double[12];
        protected double[] _q_st_ls_m = new double[12];
        protected double[] _q_st_rbl_m = new double[12];

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a brand-new tank. SetupFields runs first so the INSERT carries the defaults, and
        /// the id is read right after the insert so that later UPDATEs target the new row. Only
        /// this constructor inserts, validates and adds to
        /// AkumulacijskiSpremnikToplineGeneric_Collection.
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric()
        {
            SetupFields();

            string CommandString = DataBase.ManageDB.CreateSQLInsert(this);

            DataBase.ManageDB.ExecuteNonQuery(CommandString);

            _id = DataBase.ManageDB.GetLastInsertedId();

            SubscribeEvents();

            InitializeErrorList();

            CheckObjectValidity();

            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(this);
        }

        /// <summary>
        /// Loads the row with the given Id. If no row matches, the fields keep their SetupFields
        /// defaults. The reader is closed here, and the object is neither validated nor added to
        /// the collection.
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric(int Id)
        {
            SetupFields();

            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = " + "'" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();

            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Fills from the reader's current row. The caller positions the reader and closes it
        /// afterwards.
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric(DbDataReader dr)
        {
            SetupFields();

            FillObject(dr);

            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Attaches an owning system only. No row is inserted and no events are subscribed, so
        /// volume or placement changes on such an instance do not trigger the recalculation
        /// handler.
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric(SustavGrijanja sustavGrijanja)
        {
            SetupFields();

            _sustavGrijanja = sustavGrijanja;
            _sustavPripremePTV = null;
            _sustavHladenja = null;
        }

        public AkumulacijskiSpremnikToplineGeneric(SustavPripremePTV sustavPripremePTV)
        {
            SetupFields();

            _sustavGrijanja = null;
            _sustavPripremePTV = sustavPripremePTV;
            _sustavHladenja = null;
        }

        public AkumulacijskiSpremnikToplineGeneric(SustavHladenja sustavHladenja)
        {
            SetupFields();

            _sustavGrijanja = null;
            _sustavPripremePTV = null;
            _sustavHladenja = sustavHladenja;
        }

        /// <summary>
        /// Resets fields through SetupFields again, then copies the current reader row into this
        /// object's properties; any exception is rethrown unchanged.
        /// </summary>
        protected void FillObject(DbDataReader dr)
        {
            SetupFields();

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
        /// Subclasses override this to set their own defaults; it runs in every constructor and
        /// again inside FillObject.
        /// </summary>
        protected virtual void SetupFields()
        {
            _V_st = 0.00;
        }

        #endregion

        #region Methods

        public abstract void HandlePropertiesVisibility();

        /// <summary>
        /// Deletes the database row of whichever object is passed, which need not be this instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Connects the private ProracunChange event to the recalculation handler. Removal in
        /// UnsubscribeEvents works with a new delegate instance because delegates compare equal by
        /// target and method.
        /// </summary>
        public virtual void SubscribeEvents()
        {
            this.ProracunChange += new EventHandler(PodsustavSpremnika_ProracunChange);
        }

        public virtual void UnsubscribeEvents()
        {
            this.ProracunChange -= new EventHandler(PodsustavSpremnika_ProracunChange);
        }

        #region Proracun

        /// <summary>
        /// The exterior temperatures must come first, because the ambient temperatures are derived
        /// from them in the unheated-zone and default cases.
        /// </summary>
        public virtual void AzurirajProracun()
        {
            Azuriraj_Theta_e_avg_m();
            Azuriraj_Theta_amb_avg_m();
        }

        /// <summary>
        /// Writes into the existing array in place, taking each month's temperature from the active
        /// city.
        /// </summary>
        private void Azuriraj_Theta_e_avg_m()
        {
            Grad Grad = SharedGlobals.Instance.ActiveGrad as Grad;
            for (int i = 0; i <= 11; i++)
            {
                Mjesec Mj = MjesecCollection.Instance[i];
                Theta_e_avg_m[i] = Grad.GetTempByMjesec(Mj);
            }
        }

        /// <summary>
        /// The heated-zone flag is checked first. A heated zone gives 20 in every month. An
        /// unheated zone gives the midpoint between the exterior value and 20, for example -2 + (20
        /// - -2) / 2 = 9. Otherwise the exterior array is cloned, so the two arrays stay separate
        /// objects. Fails if no placement record is set.
        /// </summary>
        private void Azuriraj_Theta_amb_avg_m()
        {
            if (this.SmjestajSpremnika_Record.ChkSpremnikUGrijanojZoni == true)
            {
                for (int i = 0; i <= 11; i++)
                {
                    Theta_amb_avg_m[i] = 20;
                }
            }
            else if (this.SmjestajSpremnika_Record.ChkSpremnikUNegrijanojZoni == true)
            {
                for (int i = 0; i <= 11; i++)
                {
                    Theta_amb_avg_m[i] = Theta_e_avg_m[i] + (20 - Theta_e_avg_m[i]) / 2;
                }
            }
            else
            {
                Theta_amb_avg_m = (double[])Theta_e_avg_m.Clone();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Forwards to Logika's notification unless an iterative calculation is running.
        /// </summary>
        protected void OnPropertyValueChanged()
        {
            if (TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                Logika.OnPropertyValueChanged();
            }
        }

        /// <summary>
        /// The order matters: values are recomputed before visibility is adjusted and before
        /// listeners learn of the change.
        /// </summary>
        private void PodsustavSpremnika_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
            HandlePropertiesVisibility();
            OnProracunChanged();
        }

        #region ProracunChange

        /// <summary>
        /// Raised by the V_st and SmjestajSpremnika_Record setters; the checks in OnProracunChange
        /// mean changes made in the guarded states do not recompute.
        /// </summary>
        private event EventHandler ProracunChange;
        protected void OnProracunChange()
        {
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag == true
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.WAITING
                && TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                ProracunChange(this, null);
            }
        }

        #endregion
        #region ProracunChanged

        /// <summary>
        /// Public notification raised once the handler has finished, under the same guards as
        /// ProracunChange.
        /// </summary>
        public event EventHandler ProracunChanged;

        public void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag == true
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.WAITING
                && TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Persisted foreign key; 0 means no heating system. The setter looks the id up and assigns
        /// through SustavGrijanja, which writes an UPDATE only if the reference changes.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdSustaviGrijanja
        {
            get
            {
                if (this.SustavGrijanja != null)
                {
                    return this.SustavGrijanja.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Writes the IdSustaviGrijanja column on change and does not raise ProracunChange.
        /// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        public SustavGrijanja SustavGrijanja
        {
            get
            {
                return _sustavGrijanja;
            }
            set
            {
                if (_sustavGrijanja != value)
                {
                    _sustavGrijanja = value;
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSustaviGrijanja"));
                }
            }
        }

        /// <summary>
        /// Same pattern as IdSustaviGrijanja, for the hot-water system; returns 0 when none is
        /// attached.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdSustaviPripremePTV
        {
            get
            {
                if (this.SustavPripremePTV != null)
                {
                    return this.SustavPripremePTV.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.SustavPripremePTV = SustavPripremePTVCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Writes the IdSustaviPripremePTV column on change and does not raise ProracunChange.
        /// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        public SustavPripremePTV SustavPripremePTV
        {
            get
            {
                return _sustavPripremePTV;
            }
            set
            {
                if (_sustavPripremePTV != value)
                {
                    _sustavPripremePTV = value;
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSustaviPripremePTV"));
                }
            }
        }

        /// <summary>
        /// Same pattern for the cooling system; returns 0 when none is attached.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdSustaviHladenja
        {
            get
            {
                if (this.SustavHladenja != null)
                {
                    return this.SustavHladenja.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.SustavHladenja = SustavHladenjaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Writes the IdSustaviHladenja column on change and does not raise ProracunChange.
        /// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        public SustavHladenja SustavHladenja
        {
            get
            {
                return _sustavHladenja;
            }
            set
            {
                if (_sustavHladenja != value)
                {
                    _sustavHladenja = value;
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSustaviHladenja"));
                }
            }
        }

        #region  Osnovni podaci

        /// <summary>
        /// The setter only stores the value and writes nothing to the database; loading uses it to
        /// restore the key.
        /// </summary>
        [DisplayName("#")]
        [Description("Identifikacijski broj podsustava")]
        [DefaultValue("")]
        [PropertyOrder(100)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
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

        /// <summary>
        /// Returns the system's Naziv, or an empty string when none is attached; the two properties
        /// that follow work the same way.
        /// </summary>
        [DisplayName("Sustav grijanja")]
        [Description("Sustav grijanja kojem pripada spremnik.")]
        [DefaultValue("")]
        [PropertyOrder(101)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Hidable(true)]
        [Browsable(false)]
        public string StrSustavGrijanja
        {
            get
            {
                if (this.SustavGrijanja != null)
                {
                    return this.SustavGrijanja.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        [DisplayName("Sustav pripreme PTV")]
        [Description("Sustav pripreme PTV-a kojem pripada spremnik.")]
        [DefaultValue("")]
        [PropertyOrder(102)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Hidable(true)]
        [Browsable(false)]
        public string StrSustavPripremePTV
        {
            get
            {
                if (this.SustavPripremePTV != null)
                {
                    return this.SustavPripremePTV.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        [DisplayName("Sustav hlađenja")]
        [Description("Sustav hlađenja kojem pripada spremnik.")]
        [DefaultValue("")]
        [PropertyOrder(103)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Hidable(true)]
        [Browsable(false)]
        public string StrSustavHladenja
        {
            get
            {
                if (this.SustavHladenja != null)
                {
                    return this.SustavHladenja.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Maps the stored type to a label. There is no setter, so choosing a value from
        /// cmbTipSpremnika does not change TipPodsustavaSpremnika.
        /// </summary>
        [DisplayName("Tip spremnika energije")]
        [Description("Pokazuje o kojoj vrsti spremnika energije se radi.")]
        [DefaultValue("Akumulacijski spremnik vode za grijanje")]
        [PropertyOrder(104)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbTipSpremnika))]
        public string strTip
        {
            get
            {
                string Tip = "";
                switch (this.TipPodsustavaSpremnika)
                {
                    case TIP_SPREMNIKA_GRIJANJE:
                        Tip = "Akumulacijski spremnik vode za grijanje";
                        break;
                    case TIP_SPREMNIKA_PTV:
                        Tip = "Akumulacijski spremnik potrošne tople vode (PTV)";
                        break;
                    case TIP_SPREMNIKA_HLADENJE:
                        Tip = "Akumulacijski spremnik rashladnog učina";
                        break;
                }

                return Tip;
            }
        }

        #endregion

        #region  Ulazni podaci

        /// <summary>
        /// Shows V_st with two decimals. Text that cannot be parsed with the current culture, and
        /// negative numbers, are ignored without error. For example "150" sets V_st to 150, while
        /// "-3" leaves it unchanged.
        /// </summary>
        [Description("Unos vrijednosti volumena spremnika V<sub>st</sub> [l].")]
        [DefaultValue("0,00")]
        [PropertyOrder(201)]
        [Category(catUlazniPodaci)]
        [ReadOnly(false)]
        [DisplayName("V st")]
        [Browsable(true)]
        public string StrV_st
        {
            get
            {
                return string.Format("{0:0.00}", V_st);
            }

            set
            {
                double doubleValue = 0.0;
                if (double.TryParse(value, out doubleValue))
                {
                    if (doubleValue < 0)
                    {
                        return;
                    }
                    this.V_st = doubleValue;
                }
            }
        }

        /// <summary>
        /// OnProracunChange runs before the UPDATE, so the recalculation already sees the new
        /// volume.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double V_st
        {
            get
            {
                return _V_st;
            }

            set
            {
                if (_V_st != value)
                {
                    _V_st = value;
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "V_st"));
                }
            }
        }

        /// <summary>
        /// Persisted placement key; 0 when no placement is set. The setter looks the record up and
        /// assigns it through SmjestajSpremnika_Record.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdSmjestajiSpremnika
        {
            get
            {
                if (this.SmjestajSpremnika_Record != null)
                {
                    return this.SmjestajSpremnika_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.SmjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.Find(value);
            }
        }
        /// <summary>
        /// Changing placement recalculates through OnProracunChange, which refreshes
        /// Theta_amb_avg_m, and then writes IdSmjestajiSpremnika.
        /// </summary>
        [Browsable(false)]
        public SmjestajSpremnika_Record SmjestajSpremnika_Record
        {
            get
            {
                return _smjestajSpremnika_Record;
            }
            set
            {
                if (_smjestajSpremnika_Record != value)
                {
                    _smjestajSpremnika_Record = value;
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSmjestajiSpremnika"));

                }
            }
        }

        /// <summary>
        /// The getter returns only Naziv. The setter expects text that starts with an integer id
        /// followed by a colon, such as "2:…", which gives id 2. Text without a colon makes
        /// Substring throw, because IndexOf returns -1.
        /// </summary>
        [DisplayName("Smještaj spremnika")]
        [Description("Definira smještaj akumulacijskog spremnika.")]
        [DefaultValue("U grijanoj zoni (k = 1)")]
        [PropertyOrder(202)]
        [Category(catUlazniPodaci)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbSmjestajSpremnika))]
        [Browsable(true)]
        public string StrSmjestajSpremnika_Record
        {
            get
            {
                if (this.SmjestajSpremnika_Record != null)
                {
                    return this.SmjestajSpremnika_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {

                int Id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.Find(Id);
             }
        }

        /// <summary>
        /// Shows K_st with two decimals; read-only.
        /// </summary>
        [DisplayName("k st")]
        [Description("Koeficijent utjecan smještajem spremnika")]
        [DefaultValue("1,00")]
        [PropertyOrder(203)]
        [Category(catUlazniPodaci)]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrKoeficijent
        {
            get
            {
                return string.Format("{0:0.00}", K_st);
            }
        }

        /// <summary>
        /// Read from the placement record, so it throws if no placement is set.
        /// </summary>
        [Browsable(false)]
        public double K_st
        {
            get
            {
                return this.SmjestajSpremnika_Record.Koeficijent;
            }
        }

        #endregion
        
        #region Proracunski parametri

        /// <summary>
        /// Arrays are handed out by reference, so callers can change their contents directly.
        /// </summary>
        [Browsable(false)]
        public double[] Theta_e_avg_m
        {
            get
            {
                return _theta_e_avg_m;
            }
            set
            {
                _theta_e_avg_m = value;
            }
        }

        [Browsable(false)]
        public double[] Theta_amb_avg_m
        {
            get
            {
                return _theta_amb_avg_m;
            }
            set
            {
                _theta_amb_avg_m = value;
            }
        }

        [Browsable(false)]
        [DataBase(false)]
        public double[] Q_st_ls_m
        {
            get
            {
                return _q_st_ls_m;
            }
            set
            {
                _q_st_ls_m = value;
            }
        }

        [Browsable(false)]
        [DataBase(false)]
        public double[] Q_st_rbl_m
        {
            get
            {
                return _q_st_rbl_m;
            }
            set
            {
                _q_st_rbl_m = value;
            }
        }


        #endregion


        #endregion
        #region Subclasses

        #region cmb

        /// <summary>
        /// Supplies an exclusive drop-down of the placement records, each built from Naziv and Id,
        /// for StrSmjestajSpremnika_Record to parse.
        /// </summary>
        internal class cmbSmjestajSpremnika : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] array = SmjestajSpremnika_Collection.Instance.GetIdentifiedColumn<SmjestajSpremnika_Record>("Naziv", "Id");
                TypeConverter.StandardValuesCollection svc = new TypeConverter.StandardValuesCollection(array);
                return svc;
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Supplies a fixed, exclusive list of the three tank type labels, each numbered 1 to 3.
        /// </summary>
        internal class cmbTipSpremnika : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] array = new string[] { "1 : Akumulacijski spremnik vode za grijanje", 
                                                "2 : Akumulacijski spremnik potrošne tople vode (PTV)", 
                                                "3 : Akumulacijski spremnik rashladnog učina"};
                TypeConverter.StandardValuesCollection svc = new TypeConverter.StandardValuesCollection(array);
                return svc;
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #endregion
    }
}
