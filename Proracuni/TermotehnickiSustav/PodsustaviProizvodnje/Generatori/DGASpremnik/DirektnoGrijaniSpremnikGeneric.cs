/*
 * Serves as the shared base for directly heated hot-water storage tanks, holding their persisted
 * settings, twelve-element monthly result arrays and recalculation events, while derived classes
 * supply AzurirajProracun, HandlePropertiesVisibility and IdVrstaEnergenta. Each persisted setter
 * compares against the current value and, on a change, writes only that column through
 * ManageDB.CreateSQLUpdate. Inputs that affect results also raise the private ProracunChange
 * event, whose handler re-raises the public ProracunChanged event. Constructors either insert a
 * new row and adopt the last inserted id, or fill the object from an existing row, and then
 * subscribe the internal handler and initialise the error list. Two helpers derive the location
 * coefficient k and the monthly ambient temperature around the tank, and string-typed grid
 * properties with combo converters translate Croatian labels back into ids and flags.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik
{
    using System;
    using Basics;
    using DataBase;
    using System.Data.Common;
    using System.ComponentModel;

    /// <summary>
    /// Direktno grijani akumulacijski spremnik
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public abstract class DirektnoGrijaniSpremnikGeneric : Logika, IDatabaseObject, IGenerator
    {
        private const double THETA_W_GEN_ST_AVG = 0;
        private const double DELTA_THETA_W_GEN_ST_AVG = 0;

        /// <summary>
        /// The numeric prefixes make an alphabetical category sort in a property grid follow the
        /// intended section order 01 to 05.
        /// </summary>
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        protected const string catPodacioSpremniku = "02. Podaci o spremniku";
        protected const string catPodaciOkolineSpremnika = "03. Podaci o okolini spremnika";
        protected const string catProracunToplinskihGubitaka = "04. Proračun toplinskih gubitaka";
        protected const string catProracunIskoristivihToplinskihGubitaka = "05. Proračun iskoristivih toplinskih gubitaka";

        #region Fields

        protected int _id;

        protected PodsustavProizvodnje _podsustavProizvodnje;
        /// <summary>
        /// Tank kind: Naziv treats 0 as electric and every other value as gas, while strTip maps
        /// only 0 and 1.
        /// </summary>
        protected int _tip;

        /// <summary>
        /// Stored as an int column: zero means the nominal daily loss is calculated, and any other
        /// value means it is entered by the user.
        /// </summary>
        protected int _korisnickiUnosNazivnihToplinskihGubitaka;

        protected SmjestajSpremnika_Record _smjestajSpremnika_Record;
        /// <summary>
        /// Location coefficient k: SetupFields resets it to 0, and only the Koeficijent setter
        /// changes it, with no database write.
        /// </summary>
        protected double _k;

        /// <summary>
        /// Each monthly array holds one value per month at indexes 0 to 11 and is allocated once
        /// here; SetupFields does not clear them.
        /// </summary>
        protected double[] _theta_amb_avg_m = new double[12];
        protected double[] _q_gnr_ls_m = new double[12];
        protected double _q_w_gnr_ls_ukupni;
        protected double[] _q_gnr_ls_env_rbl_m = new double[12];

        protected double _q_w_gnr_ls_env_rbl_ukupni;

        /// <summary>
        /// These private arrays are exposed only through getters that return the same array
        /// instance, so callers read and write the elements directly.
        /// </summary>
        private double[] _q_p_ls_m = new double[12];
        private double[] _q_W_p_ls_m = new double[12];
        private double[] _w_gnr_aux_m = new double[12];
        private double[] _w_W_p_aux_m = new double[12];
        private double[] _w_st_aux_pu_m = new double[12];
        private double[] _q_W_st_aux_pu_rvd_m = new double[12];
        private double[] _q_st_aux_pu_rvd_m = new double[12];
        private double[] _q_gnr_aux_rvd_m = new double[12];
        private double[] _q_W_st_aux_rbl_m = new double[12];
        private double[] _q_st_aux_pu_rbl_m = new double[12];
        private double[] _q_gnr_aux_rbl_m = new double[12];
        private double[] _q_W_p_ls_rbl_m = new double[12];
        private double[] _q_p_ls_rbl_m = new double[12];

        #endregion

        #region Abstract Properties

        /// <summary>
        /// Energy-carrier id left to each derived tank type and hidden from the property grid.
        /// </summary>
        [StambeneNestambeneVisible(false)]
        [System.ComponentModel.Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        public abstract int IdVrstaEnergenta
        {
            get;
            set;
        }

        #endregion

        #region Abstract Methods

        public abstract void AzurirajProracun();

        public abstract void HandlePropertiesVisibility();

        #endregion

        #region Overrides

        /// <summary>
        /// Fixed display name shared by the electric and gas variants; Naziv is what tells them
        /// apart.
        /// </summary>
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [System.ComponentModel.Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Direktno grijani akum. spremnik";
            }
        }

        #endregion

        #region Basic Info

        /// <summary>
        /// Primary key set by the insert constructors from ManageDB.GetLastInsertedId, or by
        /// FillObject when an existing row is read.
        /// </summary>
        [AutoIncrement(true)]
        [System.ComponentModel.DisplayName("#")]
        [PropertyOrder(1)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category(catOsnovniPodaci)]
        [System.ComponentModel.ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [System.ComponentModel.Description("Identifikacijski broj podsustava proizvodnje PTV.")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public string Naziv
        {
            get
            {
                if (this.TipPodsustavaProizvodnje == 0)
                {
                    return "Direktno grijani električni spremnik";
                }

                else
                {
                    return "Direktno grijani plinski spremnik";
                }
            }
        }
        #endregion

        #region PodsustavProizvodnje

        /// <summary>
        /// Read-only grid label for the owning subsystem; empty when none is attached.
        /// </summary>
        [PropertyOrder(2)]
        [System.ComponentModel.DisplayName("Podsustav proizvodnje PTV")]
        [System.ComponentModel.Description("Podsustav proizvodnje potrošne tople vode kojem pripada podsustav proizodnje PTV.")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category(catOsnovniPodaci)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        public string strPodsustavProizvodnje
        {
            get
            {
                if (this.PodsustavProizvodnje != null)
                    return this.PodsustavProizvodnje.Naziv;
                else
                    return "";
            }
        }

        /// <summary>
        /// Assigning a different subsystem writes the IdPodsustaviProizvodnje column at once;
        /// assigning the same instance again issues no update.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [SlobodnostojeceVisible(false)]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get
            {
                return _podsustavProizvodnje;
            }
            set
            {
                if (_podsustavProizvodnje != value)
                {
                    _podsustavProizvodnje = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviProizvodnje"));
                }
            }
        }

        /// <summary>
        /// Persisted foreign key that reads 0 with no subsystem; on load, the stored id is resolved
        /// through PodsustavProizvodnjeCollection.Instance.Find and routed through the
        /// PodsustavProizvodnje setter, so a changed subsystem also writes the column back.
        /// </summary>
        [DataBase(true)]
        [System.ComponentModel.Browsable(false)]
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
   
        #endregion

        #region DGAS

        /// <summary>
        /// A change writes only the TipPodsustavaProizvodnje column and does not raise
        /// ProracunChange.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBase(true)]
        public int TipPodsustavaProizvodnje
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
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TipPodsustavaProizvodnje"));
                }
            }
        }

        /// <summary>
        /// Grid label for TipPodsustavaProizvodnje: 0 gives Električni, 1 gives Plinski and any
        /// other value gives an empty string. It has no setter.
        /// </summary>
        [PropertyOrder(3)]
        [System.ComponentModel.DisplayName("Tip direktno grijanog spremnika")]
        [TypeConverter(typeof(cmbTipGrijanjaSpremnika))]
        [System.ComponentModel.Description("Pokazuje o kojoj vrsti direktno grijanog spremnika se radi.")]
        [System.ComponentModel.DefaultValue("Plinski")]
        [System.ComponentModel.Category(catOsnovniPodaci)]
        [System.ComponentModel.ReadOnly(false)]
        public string strTip
        {
            get
            {
                string result = "";

                switch (TipPodsustavaProizvodnje)
                {
                    case 0:
                        {
                            result = "Električni";

                            break;
                        }

                    case 1:
                        {
                            result = "Plinski";

                            break;
                        }
                }

                return result;
            }
        }
        #endregion

        #region q_W_gen_st

        /// <summary>
        /// Setter order on a change: HandlePropertiesVisibility updates which dependent properties
        /// are shown, OnProracunChange requests a recalculation, and the column is written last.
        /// </summary>
        [DataBase(true)]
        [System.ComponentModel.Browsable(false)]
        public int KorisnickiUnosNazivnihToplinskihGubitaka
        {
            get
            {
                return _korisnickiUnosNazivnihToplinskihGubitaka;
            }
            set
            {
                if (_korisnickiUnosNazivnihToplinskihGubitaka != value)
                {
                    _korisnickiUnosNazivnihToplinskihGubitaka = value;

                    HandlePropertiesVisibility();

                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnosNazivnihToplinskihGubitaka"));
                }
            }
        }

        /// <summary>
        /// Boolean view of the flag: any nonzero stored value reads true, writing true stores 1 and
        /// writing false stores 0, and the int setter is called only when the mapped value differs.
        /// For example, a stored 2 reads true, and setting true then compares 2 with 1 and rewrites
        /// the value as 1.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ChkKorisnickiUnosNazivnihToplinskihGubitaka
        {
            get
            {
                if (KorisnickiUnosNazivnihToplinskihGubitaka == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int korInp;
                if (value == true)
                    korInp = 1;
                else
                    korInp = 0;

                if (KorisnickiUnosNazivnihToplinskihGubitaka != korInp)
                {
                    KorisnickiUnosNazivnihToplinskihGubitaka = korInp;
                }
            }
        }

        /// <summary>
        /// Da/Ne text for the grid, offered by cmbBool. "Da" is the only string mapped to true, so
        /// any other text, including null, clears the flag.
        /// </summary>
        [PropertyOrder(201)]
        [System.ComponentModel.DisplayName("Korisnički unos q W,gen/st,ls")]
        [System.ComponentModel.Description("Definira da se li nazivni toplinski gubici spremnika u danu q<sub>W,gen/st,ls</sub> unose ručno ili se računaju preko drugih parametara.")]
        [TypeConverter(typeof(cmbBool))]
        [System.ComponentModel.DefaultValue("Ne")]
        [System.ComponentModel.Category(catPodacioSpremniku)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]
        public string StrChkKorisnickiUnos_q_w_gen_st_ls
        {
            get
            {
                if (ChkKorisnickiUnosNazivnihToplinskihGubitaka == true)
                    return "Da";              
                else
                    return "Ne";
            }
            set
            {
                bool str2bool;
                if (value == "Da")
                    str2bool = true;
                else
                    str2bool = false;

                ChkKorisnickiUnosNazivnihToplinskihGubitaka = str2bool;
            }
        }

        #endregion

        #region k

        /// <summary>
        /// Persisted id of the tank location record, 0 when none is set. On load, the id is
        /// resolved through SmjestajSpremnika_Collection.Instance.Find and assigned through the
        /// SmjestajSpremnika_Record setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBase(true)]
        public int IdSmjestajiSpremnika
        {
            get
            {
                if (this.SmjestajSpremnika_Record != null)
                    return this.SmjestajSpremnika_Record.Id;
                else
                    return 0;
            }
            set
            {
                this.SmjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Changing the location requests a recalculation before IdSmjestajiSpremnika is written;
        /// it does not update Koeficijent itself.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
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

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajiSpremnika"));
                }
            }
        }

        /// <summary>
        /// Shows the Naziv of the selected location, or an empty string when none is set.
        /// </summary>
        [PropertyOrder(221)]
        [System.ComponentModel.DisplayName("Smještaj spremnika")]
        [TypeConverter(typeof(cmbSmjestajSpremnika))]
        [System.ComponentModel.Description("Definira smještaj spremnika podsustava proizvodnje PTV.")]
        [System.ComponentModel.DefaultValue("U grijanoj zoni (k = 1.0)")]
        [System.ComponentModel.Category(catPodacioSpremniku)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]
        public string StrSmjestajSpremnika_Record
        {
            get
            {
                if (this.SmjestajSpremnika_Record != null)
                    return this.SmjestajSpremnika_Record.Naziv;
                else
                    return "";
            }
            set
            {
                // Reads the integer before the first colon as the record id. For example, "3 :
                // ..." gives the substring "3 ", which Convert.ToInt32 accepts despite the
                // trailing space, so id 3 is looked up. Text without a colon makes IndexOf return
                // -1, and Substring then throws ArgumentOutOfRangeException.
                int result = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.SmjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.Find(result);
            }
        }

        /// <summary>
        /// Setting a different k requests a recalculation; unlike the other inputs, k has no
        /// DataBase attribute and is never written to the database.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Koeficijent
        {
            get
            {
                return _k;
            }
            set
            {
                if (_k != value)
                {
                    _k = value;
                    OnProracunChange();
                }
            }
        }

        /// <summary>
        /// Read-only text of k with two decimals in the current culture, so 0.5 shows as 0,50 under
        /// a comma-decimal culture.
        /// </summary>
        [PropertyOrder(222)]
        [System.ComponentModel.DisplayName("k")]
        [System.ComponentModel.Description("Koeficijent utjecan smještajem spremnika")]
        [System.ComponentModel.DefaultValue("1,00")]
        [System.ComponentModel.Category(catPodacioSpremniku)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        public string StrKoeficijent
        {
            get
            {
                return string.Format("{0:0.00}", Koeficijent);
            }
        }
        #endregion

        #region Theta_amb_avg

        /// <summary>
        /// Monthly outdoor temperatures read through the owning subsystem's TermotehnickiSustav;
        /// with no subsystem attached, the getter throws NullReferenceException.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBase(false)]
        public float[] Theta_e_m
        {
            get
            {
                return this.PodsustavProizvodnje.TermotehnickiSustav.Theta_e_m;
            }
        }

        /// <summary>
        /// Not persisted; the setter replaces the array reference only when a different instance is
        /// assigned, and it raises no event.
        /// </summary>
        [DataBase(false)]
        [System.ComponentModel.Browsable(false)]
        public double[] Theta_amb_avg_m
        {
            get
            {
                return _theta_amb_avg_m;
            }
            set
            {
                if (_theta_amb_avg_m != value)
                {
                    _theta_amb_avg_m = value;
                }
            }
        }
        #endregion

        #region q_gnr_ls

        [System.ComponentModel.Browsable(false)]
        public double[] Q_p_ls_m
        {
            get
            {
                return _q_p_ls_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_W_p_ls_m
        {
            get
            {
                return _q_W_p_ls_m;               
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] W_W_p_aux_m
        {
            get
            {
                return _w_W_p_aux_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] W_st_aux_pu_m
        {
            get
            {
                return _w_st_aux_pu_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_W_st_aux_pu_rvd_m
        {
            get
            {
                return _q_W_st_aux_pu_rvd_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_st_aux_pu_rvd_m
        {
            get
            {
                return _q_st_aux_pu_rvd_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_gnr_aux_rvd_m
        {
            get
            {
                return _q_gnr_aux_rvd_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_W_st_aux_rbl_m
        {
            get
            {
                return _q_W_st_aux_rbl_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_st_aux_pu_rbl_m
        {
            get
            {
                return _q_st_aux_pu_rbl_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_gnr_aux_rbl_m
        {
            get
            {
                return _q_gnr_aux_rbl_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_W_p_ls_rbl_m
        {
            get
            {
                return _q_W_p_ls_rbl_m;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double[] Q_p_ls_rbl_m
        {
            get
            {
                return _q_p_ls_rbl_m;
            }
        }




        [System.ComponentModel.Browsable(false)]
        public double[] W_gnr_aux_m
        {
            get
            {
                return _w_gnr_aux_m;
            }
        }



        /// <summary>
        /// Monthly losses. Like the other result arrays, this one is not persisted, and assigning
        /// it raises no recalculation event.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBase(false)]
        public double[] Q_gnr_ls_m
        {
            get
            {
                return _q_gnr_ls_m;
            }
            set
            {
                if (_q_gnr_ls_m != value)
                {
                    _q_gnr_ls_m = value;
                }
            }
        }

        /// <summary>
        /// Annual total kept apart from the monthly array; nothing in this class sums Q_gnr_ls_m
        /// into it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBase(false)]
        public double Q_w_gnr_ls_ukupni
        {
            get
            {
                return _q_w_gnr_ls_ukupni;
            }
            set
            {
                if (_q_w_gnr_ls_ukupni != value)
                {
                    _q_w_gnr_ls_ukupni = value;
                }
            }
        }

        /// <summary>
        /// Two-decimal text of the annual total for the read-only results category.
        /// </summary>
        [PropertyOrder(403)]
        [System.ComponentModel.DisplayName("Q W,gnr,ls")]
        [System.ComponentModel.Description("Ukupni toplinski gubici tokom cijele godine Q<sub>W,gnr,ls</sub>[kWh]")]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Category(catProracunToplinskihGubitaka)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        public string StrQ_w_gnr_ls_ukupni
        {
            get
            {
                return string.Format("{0:0.00}", Q_w_gnr_ls_ukupni);
            }
        }
        #endregion

        #region q_gnr_ls_env_rbl,m

        /// <summary>
        /// Monthly values that pair with the annual total Q_w_gnr_ls_env_rbl_ukupno, which
        /// SetupFields resets to 0.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBase(false)]
        public double[] Q_gnr_ls_env_rbl_m
        {
            get
            {
                return _q_gnr_ls_env_rbl_m;
            }
            set
            {
                if (_q_gnr_ls_env_rbl_m != value)
                {
                    _q_gnr_ls_env_rbl_m = value;
                }
            }
        }

        /// <summary>
        /// Exposed as ..._ukupno while its field is named _ukupni; both refer to the same annual
        /// value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBase(false)]
        public double Q_w_gnr_ls_env_rbl_ukupno
        {
            get
            {
                return _q_w_gnr_ls_env_rbl_ukupni;
            }
            set
            {
                if (_q_w_gnr_ls_env_rbl_ukupni != value)
                {
                    _q_w_gnr_ls_env_rbl_ukupni = value;
                }
            }
        }

        [PropertyOrder(503)]
        [System.ComponentModel.DisplayName("Q W,gnr,ls,env,rbl")]
        [System.ComponentModel.Description("Ukupni iskoristivi toplinski gubici spremnika Q<sub>W,gnr,ls,env,rbl</sub> [kWh]")]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Category(catProracunIskoristivihToplinskihGubitaka)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        public string StrQ_w_gnr_ls_env_rbl_ukupno
        {
            get
            {
                return string.Format("{0:0.00}", Q_w_gnr_ls_env_rbl_ukupno);
            }
        }
        #endregion

        #region Constructors

        /// PTV generator constructor
        public DirektnoGrijaniSpremnikGeneric()
        {
            // New-record path: fields are reset, the row is inserted, and _id is read from
            // ManageDB.GetLastInsertedId right after the insert. CheckObjectValidity runs only on
            // the two insert paths.
            SetupFields();

            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }
        public DirektnoGrijaniSpremnikGeneric(int Id)
        {
            SetupFields();

            // Loads by primary key. If no row matches, the object keeps the SetupFields defaults,
            // its Id stays 0, and CheckObjectValidity is not run on this path.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " +
                                                   this.CorrespondingTable +
                                                   " WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            // The reader is closed here, so FillObject must have finished reading before this
            // line.
            dr.Close();

            SubscribeEvents();
            InitializeErrorList();
        }

        public DirektnoGrijaniSpremnikGeneric(DbDataReader dr)
        {
            // Fills from a reader that the caller has already positioned on a row; this
            // constructor neither advances nor closes it.
            SetupFields();
            FillObject(dr);

            SubscribeEvents();
            InitializeErrorList();
        }

        public DirektnoGrijaniSpremnikGeneric(PodsustavProizvodnje podsustavProizvodnje)
        {
            SetupFields();
            // Setting the field directly, instead of through the property, skips the setter's
            // single-column update, which would otherwise run before the row exists.
            this._podsustavProizvodnje = podsustavProizvodnje;

            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        #endregion

        /// Fills in the object properties one by one
        protected void FillObject(DbDataReader dr)
        {
            // SetupFields runs again here, so the reader constructors reset fields twice.
            // InitializeObject then copies the row into this object, and any exception it throws
            // reaches the constructor unchanged.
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

        /// Sets-up the fields and settings to the class
        ///  initial state
        protected virtual void SetupFields()
        {
            // Fields
            _k = 0;
            // Only k and the annual total are reset; the monthly arrays, the id and the other
            // fields keep their values. Derived classes can extend this through the virtual
            // override.
            _q_w_gnr_ls_env_rbl_ukupni = 0;
        }

        /// Disposes this object by removing the object values
        /// (Fields) from the database.
        public void Dispose(object objectToDispose)
        {
            // Deletes the database row of the given object, which need not be this instance.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;
        }

        public virtual void SubscribeEvents()
        {
            // Links the private ProracunChange event to its forwarding handler. OnProracunChange
            // fires only when ProracunChange has a subscriber, so without this line input changes
            // would never reach ProracunChanged listeners.
            this.ProracunChange += new EventHandler(PodsustavProizvodnjePTV_ProracunChange);
        }

        public virtual void UnsubscribeEvents()
        {
            // Removes the handler added by SubscribeEvents. Removing a new delegate instance works
            // because delegates for the same method and target compare equal.
            this.ProracunChange -= new EventHandler(PodsustavProizvodnjePTV_ProracunChange);
        }

        /// <summary>
        /// Provjerava i postavlja vrijednost faktora k za odabrani smještaj spremnika.
        /// </summary>
        /// <returns></returns>
        protected double ProvjeriKoeficijent()
        {
            // Requires a non-null SmjestajSpremnika_Record; otherwise the first check throws
            // NullReferenceException. The heated-room flag is tested first, so it wins if both
            // flags are set, and a location with neither flag gives k = 0.
            double k = 0;

            if (SmjestajSpremnika_Record.ChkSpremnikUGrijanojProstoriji == true)
                k = 1.0;
            else if (SmjestajSpremnika_Record.ChkSpremnikUNegrijanaProstoriji == true)
                k = 0.5;
            else
                k = 0.0;

            return k;
        }

        /// <summary>
        /// Izračunava srednju mjesečnu vrijednost temepratura prostorije u kojoj je smješten poduzetak električne PTV
        /// </summary>
        protected double Izracunaj_Theta_amb_avg(SmjestajSpremnika_Record smjestajSpremnika, double theta_e_avg)
        {
            double theta = 0;

            // Outside-the-building is tested before heated room, so it wins if both flags are set.
            // Otherwise the result is the midpoint between the outdoor temperature and 20: with
            // theta_e_avg = 4, the result is 4 + (20 - 4) / 2 = 12, and with -6 it is -6 + 26 / 2
            // = 7. A null record throws NullReferenceException.
            if (smjestajSpremnika.ChkSpremnikIzvanZgrade == true)
                theta = theta_e_avg;
			else if (smjestajSpremnika.ChkSpremnikUGrijanojProstoriji == true)
                theta = 20;
            else
                theta = theta_e_avg + ((20 - theta_e_avg) / 2);


            // Any result that SharedGlobals.NumberIsValid rejects is replaced by 0, so rejected
            // values reach the monthly results as 0.
            if (SharedGlobals.NumberIsValid(theta) == false)
            {
                theta = 0;
            }

            return theta;
        }

        #region Events

        /// <summary>
        /// Internal listener that turns an input change into the public ProracunChanged
        /// notification.
        /// </summary>
        private void PodsustavProizvodnjePTV_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private event EventHandler ProracunChange;

        protected void OnProracunChange()
        {
            // Raises nothing when there are no subscribers, when GlobalEventsFlag is off, or while
            // the application is in the Loading state, so setters called during loading do not
            // start recalculations.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChange(this, null);
            }
        }

        public event EventHandler ProracunChanged;

        public void OnProracunChanged()
        {
            // Applies the same gates as OnProracunChange, so a direct outside call is also
            // suppressed during loading or while events are disabled. The event passes null as its
            // EventArgs.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion



        #region Custom combo type converters for Properties

        /// <summary>
        /// Restricts the Da/Ne property to exactly these two texts in the grid drop-down; because
        /// the list is exclusive, free text is not offered.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            #region Overrides

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] bools = { "Da", "Ne" };

                return new TypeConverter.StandardValuesCollection(bools);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            #endregion
        }

        /// <summary>
        /// Lists location records from SmjestajSpremnika_Collection for the drop-down. The chosen
        /// text is parsed by the StrSmjestajSpremnika_Record setter, which needs an id before a
        /// colon.
        /// </summary>
        internal class cmbSmjestajSpremnika : StringConverter
        {
            #region Overrides

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Obtain the list
                string[] bools = SmjestajSpremnika_Collection.Instance.GetIdentifiedColumn<SmjestajSpremnika_Record>("Naziv", "Id");

                return new TypeConverter.StandardValuesCollection(bools);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            #endregion
        }

        /// <summary>
        /// Fixed two-item exclusive list for the tank-kind drop-down on strTip.
        /// </summary>
        internal class cmbTipGrijanjaSpremnika : StringConverter
        {
            #region Overrides

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Obtain the list
                string[] strings = { "1 : Električni", "2 : Plinski"};

                return new TypeConverter.StandardValuesCollection(strings);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            #endregion
        }
        #endregion
    }
}
