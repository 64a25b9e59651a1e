/*
 * Models one boiler of a heat generation subsystem as a row of V3_Kotlovi and computes its monthly
 * performance. Each property setter writes its changed column straight to the row and raises
 * ProracunChanged, PrioritetChanged or NazivnaSnagaChanged, which Kotao_Collection passes on. The
 * subsystem fills the monthly heat arrays through the array getters. Azuriraj_T_ci then sets the
 * monthly operating hours, and AzurirajProracun turns the load into losses and auxiliary energy
 * and copies in the results of the primary circulations. The nested string converters supply the
 * property grid dropdowns, and the Str* properties map the chosen text back to ids.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using Basics;
    using DataBase;

    /// <summary>
    /// A boiler of a generation subsystem (V3_Kotlovi). Its monthly heat output for heating and hot
    /// water is handed in by the subsystem; AzurirajProracun works out its load, losses and
    /// auxiliary energy by the boiler efficiency method of HRN EN 15316-4-1, from the C1..C6
    /// coefficients of the chosen boiler kind.
    /// </summary>
    public class Kotao : Logika, IDatabaseObject, IGenerator
    {
        /// <summary>
        /// Category names that group the browsable properties in the property grid.
        /// </summary>
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catRezultati = "02. Rezultati proračuna";

        // Test temperatures and auxiliary power of HRN EN 15316-4-1 (tables B.4, defaults): fan
        // assisted boiler, P_aux = H * Pn^n [W].
        private const double H_AUX_PN = 45, H_AUX_PINT = 15, N_AUX = 0.48, P_AUX_P0 = 15;
        /// <summary>
        /// Share of the monthly auxiliary energy booked as recovered (Q_gnr_aux_rvd) wherever the
        /// boiler stands. The remaining share becomes recoverable only inside heated space, at the
        /// end of the monthly loop.
        /// </summary>
        private const double K_GNR_AUX_RVD = 0.75;
        /// <summary>
        /// Days per month, with February always 28, used to turn a month into hours, e.g. 31 * 24 =
        /// 744 h.
        /// </summary>
        private static readonly int[] DaniUMjesecu = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        private int _id;
        private string _naziv = "";
        private PodsustavProizvodnje _podsustavProizvodnje;
        private SvrhaKotla_Record _svrhaKotla_Record;
        private int _idOdabraniKotlovi;
        /// <summary>
        /// Defaults for a newly created boiler: this fuel and 24 kW, kept until the user changes
        /// them.
        /// </summary>
        private int _idVrstaEnergenta = (int)Energenti.PlinPrirodniNiz_1;
        private double _fi_Pn = 24;
        private int _prioritetKotla = 1;
        private int _kategorijaKotlova;
        private int _postojiPrimarnaCirkulacijaGrijanje;
        private int _postojiPrimarnaCirkulacijaPTV;
        /// <summary>
        /// 1 means the boiler stands in heated space, which makes its envelope and auxiliary losses
        /// partly recoverable.
        /// </summary>
        private int _kotaoUGrijanomProstoru = 1;

        /// <summary>
        /// Every monthly array is indexed 0..11 for January..December and is allocated only once.
        /// The getters return these same arrays, so a caller that writes into them changes this
        /// boiler's state directly.
        /// </summary>
        private double[] _t_ci_m = new double[12];
        private double[] _q_H_gnr_out_m = new double[12];
        private double[] _q_W_gnr_out_m = new double[12];
        /// <summary>
        /// Always rebuilt by AzurirajProracun as heating plus hot water output, so writing into it
        /// directly has no lasting effect.
        /// </summary>
        private double[] _q_HW_gnr_out_m = new double[12];
        private double[] _beta_gnr_m = new double[12];
        private double[] _q_gnr_ls_m = new double[12];
        private double[] _q_gnr_ls_env_rbl_m = new double[12];
        private double[] _w_gnr_aux_m = new double[12];
        private double[] _q_gnr_aux_rbl_m = new double[12];
        private double[] _q_gnr_aux_rvd_m = new double[12];
        private double[] _q_p_ls_m = new double[12];
        private double[] _q_p_ls_rbl_m = new double[12];
        private double[] _q_st_aux_pu_rbl_m = new double[12];
        private double[] _q_st_aux_pu_rvd_m = new double[12];
        private double[] _w_st_aux_pu_m = new double[12];
        private double[] _q_W_p_ls_m = new double[12];
        private double[] _q_W_p_ls_rbl_m = new double[12];
        private double[] _q_W_st_aux_rbl_m = new double[12];
        private double[] _q_W_st_aux_pu_rvd_m = new double[12];
        private double[] _w_W_p_aux_m = new double[12];

        #region Constructors

        /// <summary>
        /// Builds a boiler from the current row of an open reader without inserting anything. The
        /// owning subsystem instance is assigned afterwards by Kotao_Collection.
        /// </summary>
        public Kotao(DbDataReader dr)
        {
            SetupFields();
            // The table name from SetupFields is already in place when the row's values are read.
            InitializeObject(this, dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Creates a new boiler and its database row straight away. With a null purpose, the
        /// default purpose record is used.
        /// </summary>
        public Kotao(PodsustavProizvodnje podsustavProizvodnje, SvrhaKotla_Record svrhaKotla, global::TermotehnickiSustav.PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova kategorijaKotlova)
        {
            SetupFields();
            // Fields are assigned directly rather than through the setters, so no UPDATE or event
            // fires before the row exists.
            _podsustavProizvodnje = podsustavProizvodnje;
            _svrhaKotla_Record = svrhaKotla ?? SvrhaKotla_Collection.Instance.GetDefault();
            _kategorijaKotlova = (int)kategorijaKotlova;
            VrsteOdaberivihKotlova_Record vrsta = VrsteOdaberivihKotlova_Collection.Instance.GetDefault();
            if (vrsta != null)
                _idOdabraniKotlovi = vrsta.Id;
            // The insert must come before the name is set, because the name is built from the id
            // that the insert produces.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();
            // The Naziv setter issues an UPDATE, so a name such as "Kotao 7" is stored in the new
            // row.
            Naziv = "Kotao " + _id;
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        private void SetupFields()
        {
            CorrespondingTable = "V3_Kotlovi";
        }

        /// <summary>
        /// Deletes the row of the object passed in, not necessarily this one;
        /// Kotao_Collection.Remove passes the boiler itself.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
        }

        public void SubscribeEvents()
        {
        }

        public void UnsubscribeEvents()
        {
        }

        #endregion

        #region Basic data

        public override string ObjectName { get { return "Kotao"; } }

        [DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        [DisplayName("#"), Category(catOsnovniPodaci), ReadOnly(true), Browsable(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataBase(true)]
        [DisplayName("Naziv"), Description("Naziv kotla."), Category(catOsnovniPodaci), Browsable(true)]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                // Setting the same name again causes no UPDATE and no notification.
                if (_naziv != value)
                {
                    _naziv = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get { return _podsustavProizvodnje; }
            set { _podsustavProizvodnje = value; }
        }

        [DataBase(true), Browsable(false)]
        public int IdPodsustaviProizvodnje
        {
            get { return _podsustavProizvodnje != null ? _podsustavProizvodnje.Id : 0; }
            // Resolves the subsystem by id from the global collection when a row is loaded.
            // Kotao_Collection then replaces it with the instance that did the loading.
            set { _podsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.Find(value); }
        }

        [Browsable(false)]
        public SvrhaKotla_Record SvrhaKotla_Record
        {
            get { return _svrhaKotla_Record; }
            set
            {
                if (_svrhaKotla_Record != value)
                {
                    _svrhaKotla_Record = value;
                    // The record is stored by its id, hence the IdSvrhaKotla column.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSvrhaKotla"));
                    OnProracunChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdSvrhaKotla
        {
            get { return _svrhaKotla_Record != null ? _svrhaKotla_Record.Id : 0; }
            // Used while loading: it does no database write and raises no event.
            set { _svrhaKotla_Record = SvrhaKotla_Collection.Instance.Find(value); }
        }

        [DisplayName("Svrha kotla"), Category(catOsnovniPodaci), ReadOnly(true), Browsable(true)]
        public string StrSvrhaKotla
        {
            get { return _svrhaKotla_Record != null ? _svrhaKotla_Record.Naziv : ""; }
        }

        [DataBase(true), Browsable(false)]
        public int IdOdabraniKotlovi
        {
            get { return _idOdabraniKotlovi; }
            set
            {
                if (_idOdabraniKotlovi != value)
                {
                    _idOdabraniKotlovi = value;
                    // _id stays 0 until the creating constructor has inserted the row. Until then,
                    // a changed value is kept in memory only, with no UPDATE and no event.
                    if (_id > 0)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdOdabraniKotlovi"));
                        OnProracunChanged();
                    }
                }
            }
        }

        [DisplayName("Vrsta kotla"), Description("Vrsta kotla prema kojoj se uzimaju koeficijenti učinkovitosti C1..C6."), Category(catOsnovniPodaci), Browsable(true)]
        [TypeConverter(typeof(cmbVrstaKotla))]
        public string StrOdabraniKotao
        {
            get
            {
                VrsteOdaberivihKotlova_Record r = VrsteOdaberivihKotlova_Collection.Instance.Find(_idOdabraniKotlovi);
                return r != null ? r.Naziv : "";
            }
            set
            {
                // Matches by display name. The first record with that name wins, and an unknown
                // name leaves the kind unchanged. OnPropertyValueChanged fires even when the
                // matched id equals the current one.
                foreach (VrsteOdaberivihKotlova_Record r in VrsteOdaberivihKotlova_Collection.Instance)
                {
                    if (r.Naziv == value)
                    {
                        IdOdabraniKotlovi = r.Id;
                        OnPropertyValueChanged();
                        break;
                    }
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdVrstaEnergenta
        {
            get { return _idVrstaEnergenta; }
            set
            {
                if (_idVrstaEnergenta != value)
                {
                    _idVrstaEnergenta = value;
                    if (_id > 0)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstaEnergenta"));
                        OnProracunChanged();
                    }
                }
            }
        }

        [Browsable(false)]
        public VrstaEnergenata_Record VrstaEnergenta_Record
        {
            // Looked up on every access, so it follows IdVrstaEnergenta at once and is null for an
            // id with no record.
            get { return VrstaEnergenata_Collection.Instance.Find(_idVrstaEnergenta); }
        }

        [DisplayName("Energent"), Description("Energent kojim se kotao loži."), Category(catOsnovniPodaci), Browsable(true)]
        [TypeConverter(typeof(cmbEnergent))]
        public string StrVrstaEnergenta
        {
            get { return VrstaEnergenta_Record != null ? VrstaEnergenta_Record.Naziv : ""; }
            set
            {
                foreach (VrstaEnergenata_Record r in VrstaEnergenata_Collection.Instance)
                {
                    if (r.Naziv == value)
                    {
                        IdVrstaEnergenta = r.Id;
                        OnPropertyValueChanged();
                        break;
                    }
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Φ_Pn [kW]"), Description("Nazivna snaga kotla [kW]."), Category(catOsnovniPodaci), Browsable(true)]
        public double Fi_Pn
        {
            get { return _fi_Pn; }
            set
            {
                // A zero, negative or unchanged power is ignored without notice. This keeps Pn
                // positive for the logarithms and divisions in AzurirajProracun.
                if (_fi_Pn != value && value > 0)
                {
                    _fi_Pn = value;
                    if (_id > 0)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_Pn"));
                        // A power change raises NazivnaSnagaChanged rather than ProracunChanged.
                        OnNazivnaSnagaChanged();
                        OnPropertyValueChanged();
                    }
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Prioritet"), Description("Redoslijed uključivanja kotla kad kotlovi rade prema prioritetu (1 je prvi)."), Category(catOsnovniPodaci), Browsable(true)]
        public int PrioritetKotla
        {
            get { return _prioritetKotla; }
            set
            {
                // Priority 1 is switched on first. Values below 1 are ignored.
                if (_prioritetKotla != value && value > 0)
                {
                    _prioritetKotla = value;
                    if (_id > 0)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PrioritetKotla"));
                        OnPrioritetChanged();
                        OnPropertyValueChanged();
                    }
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public int KategorijaKotlova
        {
            get { return _kategorijaKotlova; }
            // A plain set with no database write: the stored value comes only from the insert or a
            // loaded row.
            set { _kategorijaKotlova = value; }
        }

        [DataBase(true), Browsable(false)]
        public int KotaoUGrijanomProstoru
        {
            get { return _kotaoUGrijanomProstoru; }
            set
            {
                if (_kotaoUGrijanomProstoru != value)
                {
                    _kotaoUGrijanomProstoru = value;
                    if (_id > 0)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KotaoUGrijanomProstoru"));
                        OnProracunChanged();
                    }
                }
            }
        }

        [DisplayName("Kotao u grijanom prostoru"), Category(catOsnovniPodaci), Browsable(true)]
        [TypeConverter(typeof(cmbDaNe))]
        public string StrKotaoUGrijanomProstoru
        {
            get { return _kotaoUGrijanomProstoru == 1 ? "Da" : "Ne"; }
            // Any text other than "Da" maps to 0, meaning outside heated space.
            set { KotaoUGrijanomProstoru = value == "Da" ? 1 : 0; OnPropertyValueChanged(); }
        }

        [DataBase(true), Browsable(false)]
        public int PostojiPrimarnaCirkulacijaGrijanje
        {
            get { return _postojiPrimarnaCirkulacijaGrijanje; }
            set
            {
                if (_postojiPrimarnaCirkulacijaGrijanje != value)
                {
                    _postojiPrimarnaCirkulacijaGrijanje = value;
                    if (_id > 0)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PostojiPrimarnaCirkulacijaGrijanje"));
                        OnProracunChanged();
                    }
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public int PostojiPrimarnaCirkulacijaPTV
        {
            get { return _postojiPrimarnaCirkulacijaPTV; }
            set
            {
                if (_postojiPrimarnaCirkulacijaPTV != value)
                {
                    _postojiPrimarnaCirkulacijaPTV = value;
                    if (_id > 0)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PostojiPrimarnaCirkulacijaPTV"));
                        OnProracunChanged();
                    }
                }
            }
        }

        [Browsable(false)]
        public bool ChkPostojiPrimarnaCirkulacijaGrijanje
        {
            get { return PostojiPrimarnaCirkulacijaGrijanje == 1; }
            // The bool wrappers go through the int setters, so the UPDATE and ProracunChanged
            // still happen.
            set { PostojiPrimarnaCirkulacijaGrijanje = value ? 1 : 0; }
        }

        [Browsable(false)]
        public bool ChkPostojiPrimarnaCirkulacijaPTV
        {
            get { return PostojiPrimarnaCirkulacijaPTV == 1; }
            set { PostojiPrimarnaCirkulacijaPTV = value ? 1 : 0; }
        }

        [DisplayName("Primarna cirkulacija grijanja"), Category(catOsnovniPodaci), Browsable(true)]
        [TypeConverter(typeof(cmbDaNe))]
        public string StrChkPostojiPrimarnaCirkulacijaGrijanje
        {
            get { return ChkPostojiPrimarnaCirkulacijaGrijanje ? "Da" : "Ne"; }
            set { ChkPostojiPrimarnaCirkulacijaGrijanje = value == "Da"; OnPropertyValueChanged(); }
        }

        [DisplayName("Primarna cirkulacija PTV"), Category(catOsnovniPodaci), Browsable(true)]
        [TypeConverter(typeof(cmbDaNe))]
        public string StrChkPostojiPrimarnaCirkulacijaPTV
        {
            get { return ChkPostojiPrimarnaCirkulacijaPTV ? "Da" : "Ne"; }
            set { ChkPostojiPrimarnaCirkulacijaPTV = value == "Da"; OnPropertyValueChanged(); }
        }

        [Browsable(false)]
        public PrimarnaCirkulacijaGrijanje PrimarnaCirkulacijaGrijanje
        {
            // Looked up on every access by circulation type and this boiler. The as cast gives
            // null if the returned object is not of the expected type.
            get { return PrimarnaCirkulacijaGenericCollection.Instance.GetPrimarnaCirkulacija(PrimarnaCirkulacijaGenericCollection.VODA_ZA_GRIJANJE, this) as PrimarnaCirkulacijaGrijanje; }
        }

        [Browsable(false)]
        public PrimarnaCirkulacijaPTV PrimarnaCirkulacijaPTV
        {
            get { return PrimarnaCirkulacijaGenericCollection.Instance.GetPrimarnaCirkulacija(PrimarnaCirkulacijaGenericCollection.PTV, this) as PrimarnaCirkulacijaPTV; }
        }

        #endregion

        #region Results

        [Browsable(false)] public double[] T_ci_m { get { return _t_ci_m; } }
        [Browsable(false)] public double[] Q_H_gnr_out_m { get { return _q_H_gnr_out_m; } }
        [Browsable(false)] public double[] Q_W_gnr_out_m { get { return _q_W_gnr_out_m; } }
        [Browsable(false)] public double[] Q_HW_gnr_out_m { get { return _q_HW_gnr_out_m; } }
        [Browsable(false)] public double[] Beta_gnr_m { get { return _beta_gnr_m; } }
        [Browsable(false)] public double[] Q_gnr_ls_m { get { return _q_gnr_ls_m; } }
        [Browsable(false)] public double[] Q_gnr_ls_env_rbl_m { get { return _q_gnr_ls_env_rbl_m; } }
        [Browsable(false)] public double[] W_gnr_aux_m { get { return _w_gnr_aux_m; } }
        [Browsable(false)] public double[] Q_gnr_aux_rbl_m { get { return _q_gnr_aux_rbl_m; } }
        [Browsable(false)] public double[] Q_gnr_aux_rvd_m { get { return _q_gnr_aux_rvd_m; } }
        [Browsable(false)] public double[] Q_p_ls_m { get { return _q_p_ls_m; } }
        [Browsable(false)] public double[] Q_p_ls_rbl_m { get { return _q_p_ls_rbl_m; } }
        [Browsable(false)] public double[] Q_st_aux_pu_rbl_m { get { return _q_st_aux_pu_rbl_m; } }
        [Browsable(false)] public double[] Q_st_aux_pu_rvd_m { get { return _q_st_aux_pu_rvd_m; } }
        [Browsable(false)] public double[] W_st_aux_pu_m { get { return _w_st_aux_pu_m; } }
        [Browsable(false)] public double[] Q_W_p_ls_m { get { return _q_W_p_ls_m; } }
        [Browsable(false)] public double[] Q_W_p_ls_rbl_m { get { return _q_W_p_ls_rbl_m; } }
        [Browsable(false)] public double[] Q_W_st_aux_rbl_m { get { return _q_W_st_aux_rbl_m; } }
        [Browsable(false)] public double[] Q_W_st_aux_pu_rvd_m { get { return _q_W_st_aux_pu_rvd_m; } }
        [Browsable(false)] public double[] W_W_p_aux_m { get { return _w_W_p_aux_m; } }

        [DisplayName("Q_gnr,ls [kWh]"), Description("Godišnji toplinski gubici kotla [kWh]."), Category(catRezultati), ReadOnly(true), Browsable(true)]
        public string StrQ_gnr_ls
        {
            // The annual value of the monthly losses, formatted with two decimals under the
            // current culture.
            get { return string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(_q_gnr_ls_m)); }
        }

        [DisplayName("W_gnr,aux [kWh]"), Description("Godišnja pomoćna energija kotla [kWh]."), Category(catRezultati), ReadOnly(true), Browsable(true)]
        public string StrW_gnr_aux
        {
            get { return string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(_w_gnr_aux_m)); }
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Operating hours of the boiler in each month: the whole month where the subsystem must
        /// deliver heat for heating or hot water, else none.
        /// </summary>
        public void Azuriraj_T_ci()
        {
            for (int i = 0; i < 12; i++)
            {
                double potreba = 0;
                if (_podsustavProizvodnje != null)
                {
                    // Without a purpose record, both heating and hot water demand count.
                    if (_svrhaKotla_Record == null || _svrhaKotla_Record.ChkGrijanje || _svrhaKotla_Record.ChkKombinacijaGrijanjePTV)
                        potreba += _podsustavProizvodnje.Q_H_gnr_out_m[i];
                    if (_svrhaKotla_Record == null || _svrhaKotla_Record.ChkPripremaPTV || _svrhaKotla_Record.ChkKombinacijaGrijanjePTV)
                        potreba += _podsustavProizvodnje.Q_W_gnr_out_m[i];
                }
                // A month counts as all or nothing, e.g. February with any demand gives 28 * 24 =
                // 672 h. Only this method writes _t_ci_m, so it must run before AzurirajProracun.
                _t_ci_m[i] = potreba > 0 ? DaniUMjesecu[i] * 24 : 0;
            }
        }

        /// <summary>
        /// Load, losses and auxiliary energy of each month from the heat set in Q_H_gnr_out_m and
        /// Q_W_gnr_out_m.
        /// </summary>
        public void AzurirajProracun()
        {
            double pn = _fi_Pn;
            // An electric boiler skips the coefficient lookup and is calculated with no losses and
            // no auxiliary power.
            bool elektricni = _idVrstaEnergenta == (int)Energenti.ElektricnaEnergija;

            // The defaults describe an ideal boiler: efficiency 1 gives zero loss, and there is no
            // standby loss or envelope factor. They stay in effect when a record is missing.
            double eta_Pn = 1, eta_Pint = 1, fi_P0 = 0, f_env = 0;
            VrsteOdaberivihKotlova_Record vrsta = VrsteOdaberivihKotlova_Collection.Instance.Find(_idOdabraniKotlovi);
            if (vrsta != null && !elektricni)
            {
                KoefUcinkovitostiKotlaC1234_Record c1234 = null;
                // Takes the first coefficient row whose boiler id and boiler type both match the
                // chosen kind.
                foreach (KoefUcinkovitostiKotlaC1234_Record r in KoefUcinkovitostiKotlaC1234_Collection.Instance)
                    if (r.Kotao == vrsta.Id && r.VrsteKotlova == vrsta.VrsteKotlova) { c1234 = r; break; }
                KoefUcinkovitostiKotlaC56_Record c56 = null;
                foreach (KoefUcinkovitostiKotlaC56_Record r in KoefUcinkovitostiKotlaC56_Collection.Instance)
                    if (r.Kotao == vrsta.Id && r.VrsteKotlova == vrsta.VrsteKotlova) { c56 = r; break; }
                FaktorTopGubFGnrEnv_Record env = FaktorTopGubFGnrEnv_Collection.Instance.Find(vrsta.VrsteKotlova, vrsta.Id);

                if (c1234 != null && pn > 0)
                {
                    // Efficiencies are percentages that rise with log10 of Pn. With C1 = 84, C2 =
                    // 2 and Pn = 24: (84 + 2 * 1.380) / 100 = 0.868.
                    eta_Pn = (c1234.KoeficijentC1 + c1234.KoeficijentC2 * Math.Log10(pn)) / 100.0;
                    eta_Pint = (c1234.KoeficijentC3 + c1234.KoeficijentC4 * Math.Log10(pn)) / 100.0;
                }
                if (c56 != null && pn > 0)
                    fi_P0 = pn * c56.KoeficijentC5 * Math.Pow(pn, c56.KoeficijentC6) / 100.0;
                if (env != null)
                    f_env = env.FaktorToplinskihGubitaka;
            }

            // Losses at full load, at the intermediate load of 30 % and with no load [kW].
            double fi_Pint = 0.3 * pn;
            // Loss power is P * (1 - η) / η. With Pn = 24 and η = 0.868: 24 * 0.132 / 0.868 ≈ 3.66
            // kW. A non-positive efficiency gives 0 instead of a division fault.
            double fi_ls_Pn = eta_Pn > 0 ? pn * (1 - eta_Pn) / eta_Pn : 0;
            double fi_ls_Pint = eta_Pint > 0 ? fi_Pint * (1 - eta_Pint) / eta_Pint : 0;
            // Auxiliary power in W for Pn = 24: 24^0.48 ≈ 4.60, so about 207 W at full load and 69
            // W at the intermediate load.
            double p_aux_Pn = H_AUX_PN * Math.Pow(pn, N_AUX);
            double p_aux_Pint = H_AUX_PINT * Math.Pow(pn, N_AUX);
            if (elektricni)
            {
                p_aux_Pn = 0;
                p_aux_Pint = 0;
            }
            // b is 0 inside heated space and 1 outside. Multiplying by (1 - b) keeps the
            // recoverable parts only for a boiler inside.
            double b = _kotaoUGrijanomProstoru == 1 ? 0 : 1;

            for (int i = 0; i < 12; i++)
            {
                _q_HW_gnr_out_m[i] = _q_H_gnr_out_m[i] + _q_W_gnr_out_m[i];
                double t = _t_ci_m[i];
                // Average load power in kW is the month's kWh over its hours. It is 0 when there
                // are no hours.
                double fi_px = t > 0 ? _q_HW_gnr_out_m[i] / t : 0;
                // Load ratio capped at 1, e.g. 3000 kWh / 744 h = 4.03 kW, and 4.03 / 24 ≈ 0.168.
                _beta_gnr_m[i] = pn > 0 ? Math.Min(1, fi_px / pn) : 0;

                double fi_ls, p_aux;
                // A month with no output has no loss and no auxiliary energy; the standby loss is
                // not charged either.
                if (fi_px <= 0)
                {
                    fi_ls = 0;
                    p_aux = 0;
                }
                else if (fi_px <= fi_Pint)
                {
                    // Linear from the no-load point to the 30 % point. With 4.03 kW against Pint =
                    // 7.2 kW, x ≈ 0.56, so p_aux ≈ 15 + 0.56 * (69 - 15) ≈ 45 W.
                    double x = fi_Pint > 0 ? fi_px / fi_Pint : 0;
                    fi_ls = fi_P0 + x * (fi_ls_Pint - fi_P0);
                    p_aux = P_AUX_P0 + x * (p_aux_Pint - P_AUX_P0);
                }
                else
                {
                    // Linear from the 30 % point to full load. x is clamped at 1, so an average
                    // above Pn keeps the full-load loss and auxiliary power. For 15.6 kW: x =
                    // (15.6 - 7.2) / 16.8 = 0.5.
                    double x = pn > fi_Pint ? Math.Min(1, (fi_px - fi_Pint) / (pn - fi_Pint)) : 1;
                    fi_ls = fi_ls_Pint + x * (fi_ls_Pn - fi_ls_Pint);
                    p_aux = p_aux_Pint + x * (p_aux_Pn - p_aux_Pint);
                }
                // Needed because the low-load branch starts from P_AUX_P0, which the electric case
                // does not zero.
                if (elektricni)
                    p_aux = 0;

                // Loss power in kW times hours gives kWh.
                _q_gnr_ls_m[i] = fi_ls * t;
                // Based on standby loss over all the month's hours, not on the load. It is zero
                // outside heated space or without an envelope factor.
                _q_gnr_ls_env_rbl_m[i] = (1 - b) * f_env * fi_P0 * t;
                // Auxiliary power is in W, so the result is divided by 1000 to get kWh, e.g. 45 W
                // * 744 h ≈ 33.6 kWh.
                _w_gnr_aux_m[i] = p_aux * t / 1000.0;
                _q_gnr_aux_rvd_m[i] = K_GNR_AUX_RVD * _w_gnr_aux_m[i];
                // 75 % of the auxiliary energy is booked as recovered. The other 25 % is
                // recoverable only inside heated space.
                _q_gnr_aux_rbl_m[i] = (1 - K_GNR_AUX_RVD) * (1 - b) * _w_gnr_aux_m[i];
            }

            // Runs at the end, so every recalculation of the boiler also refreshes the primary
            // circulation results it copies.
            AzurirajPrimarneCirkulacije();
        }

        private void AzurirajPrimarneCirkulacije()
        {
            // A circulation counts only while its flag is set. With the flag off, its arrays here
            // are zeroed even if a circulation object exists.
            PrimarnaCirkulacijaGrijanje pcH = ChkPostojiPrimarnaCirkulacijaGrijanje ? PrimarnaCirkulacijaGrijanje : null;
            PrimarnaCirkulacijaPTV pcW = ChkPostojiPrimarnaCirkulacijaPTV ? PrimarnaCirkulacijaPTV : null;
            if (pcH != null) pcH.AzurirajProracun();
            if (pcW != null) pcW.AzurirajProracun();
            for (int i = 0; i < 12; i++)
            {
                // Values are copied into this boiler's own arrays, so later changes inside a
                // circulation show up only after the next AzurirajProracun.
                _q_p_ls_m[i] = pcH != null ? pcH.Q_p_ls_m[i] : 0;
                _q_p_ls_rbl_m[i] = pcH != null ? pcH.Q_p_ls_rbl_m[i] : 0;
                _q_st_aux_pu_rbl_m[i] = pcH != null ? pcH.Q_st_aux_pu_rbl_m[i] : 0;
                _q_st_aux_pu_rvd_m[i] = pcH != null ? pcH.Q_st_aux_pu_rvd_m[i] : 0;
                _w_st_aux_pu_m[i] = pcH != null ? pcH.W_W_pu_aux_m[i] : 0;
                _q_W_p_ls_m[i] = pcW != null ? pcW.Q_p_ls_m[i] : 0;
                _q_W_p_ls_rbl_m[i] = pcW != null ? pcW.Q_p_ls_rbl_m[i] : 0;
                _q_W_st_aux_rbl_m[i] = pcW != null ? pcW.Q_st_aux_pu_rbl_m[i] : 0;
                _q_W_st_aux_pu_rvd_m[i] = pcW != null ? pcW.Q_st_aux_pu_rvd_m[i] : 0;
                _w_W_p_aux_m[i] = pcW != null ? pcW.W_W_pu_aux_m[i] : 0;
            }
        }

        public void HandlePropertiesVisibility()
        {
            VrsteOdaberivihKotlova_Record vrsta = VrsteOdaberivihKotlova_Collection.Instance.Find(_idOdabraniKotlovi);
            // The heated-space choice is hidden for electric boilers, which have no losses to
            // recover.
            MakePropertyBrowsable(this, "StrKotaoUGrijanomProstoru", _idVrstaEnergenta != (int)Energenti.ElektricnaEnergija);
            // The boiler kind is shown when the current kind resolves or when any kind exists at
            // all.
            MakePropertyBrowsable(this, "StrOdabraniKotao", vrsta != null || VrsteOdaberivihKotlova_Collection.Instance.Count > 0);
        }

        #endregion

        #region Events

        public event EventHandler ProracunChanged;
        public event EventHandler PrioritetChanged;
        public event EventHandler NazivnaSnagaChanged;

        public void OnProracunChanged()
        {
            // Notifications are suppressed while the application is loading or while the global
            // events flag is off.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProracunChanged(this, null);
        }

        private void OnPrioritetChanged()
        {
            if (PrioritetChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                PrioritetChanged(this, null);
        }

        private void OnNazivnaSnagaChanged()
        {
            if (NazivnaSnagaChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                NazivnaSnagaChanged(this, null);
        }

        #endregion

        #region Converters

        /// <summary>
        /// An exclusive standard-values list makes the grid offer a fixed dropdown. Its strings are
        /// exactly what the Str* setters compare against.
        /// </summary>
        internal class cmbDaNe : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(new string[] { "Da", "Ne" });
            }
        }

        internal class cmbEnergent : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = new System.Collections.Generic.List<string>();
                // The list is rebuilt from the global collection each time the dropdown asks for
                // it, so it follows added or renamed records.
                foreach (VrstaEnergenata_Record r in VrstaEnergenata_Collection.Instance)
                    list.Add(r.Naziv);
                return new StandardValuesCollection(list.ToArray());
            }
        }

        internal class cmbVrstaKotla : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = new System.Collections.Generic.List<string>();
                foreach (VrsteOdaberivihKotlova_Record r in VrsteOdaberivihKotlova_Collection.Instance)
                    list.Add(r.Naziv);
                return new StandardValuesCollection(list.ToArray());
            }
        }

        #endregion
    }
}
