/*
 * Holds the settings, intermediate values and results of a heat pump's production calculation, and
 * keeps its scalar settings in step with one database row. Each constructor calls SetupFields
 * first to take defaults from shared lookup collections. It then either inserts a new row and
 * adopts its generated Id, or fills the object from a row found by Id or from a reader the caller
 * supplies. Next it hooks change events and builds the error list. Setters of stored properties
 * act only on a real change: they raise the matching change events, which drive recalculation,
 * property visibility and refresh, and write just that column with an UPDATE. Dispose unhooks the
 * events, empties the collections while their events are switched off, and deletes the row.
 */
using System;
using System.ComponentModel;
using Basics;
using DataBase;
using System.Drawing.Design;
using System.Windows.Forms;
using Proracuni.KlimatskiPodaci;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline


{
    public partial class DizalicaTopline : Logika, IDatabaseObject
    {
        /// <summary>
        /// SetupFields starts _ucinakURadnojTocki from this value, so a new unit has zero output at
        /// the operating point until a value is entered.
        /// </summary>
        public const double DEFAULT_TEMP_UCINAK = 0;
        public const double DEFAULT_TEMP_COP = 0;
        public const double OZNAKA_NEPOZNATOG_PODATKA = 0;
        /// <summary>
        /// SetupFields copies these recommended values into the matching fields. The operating
        /// temperature value is also passed to IzracunajTheta_W_avg, so the default average
        /// temperature agrees with the default operating temperature.
        /// </summary>
        public const int PREPORUCNI_BROJ_RAZREDA = 4;
        public const double PREPORUCNI_THETA_HP_OPR = 55;
        public const double PREPORUCNI_T_GR = 15;
        public const double PREPORUCNI_THETA_W_OUT = 60;
        public const double PREPORUCNI_THETA_W_IN = 13.5;
        public const double  PREPORUCNI_THETA_BAL= 3;
        public const double PREPORUCENI_T_CO = 3;
        public const double STUPANJ_DJELOVANJA_ELEKTRICNOG_GRIJACA = 0.95;

        //konstante za kategorije u properties
        protected const string catOsnovniPodaci = "01. Osnovni podaci";
        /// <summary>
        /// The two-digit prefixes make the property grid, which orders categories alphabetically,
        /// show them in numeric order from 01 to 10.
        /// </summary>
        protected const string catPostavkeDizalice = "02. Postavke dizalice";
        protected const string catTempRazredi = "03. Temperaturni razredi";
        protected const string catSpremniciTopleVode = "04. Spremnici tople vode";
        protected const string catToplGub = "05. Toplinski gubici";
        protected const string catEnrgPomGen = "06. Energije pomoćnog izvora";
        protected const string catProizvedenaEnergija = "07. Proizvedena energija";
        protected const string catPomocnaEnergija = "08. Pomoćna energija";
        protected const string catElektricnaEnergija = "09. Električna energija";
        protected const string catObnovljivaEnergija = "10. Obnovljiva energija";


        /// <summary>
        /// Primary key of the row. A new unit takes it from GetLastInsertedId right after its
        /// INSERT; a loaded unit gets it from the reader. It stays 0 when loading by Id finds no
        /// row.
        /// </summary>
        private int _id;
        /// <summary>
        /// Owning subsystem. Its Id is what IdPodsustavProizvodnje reports and stores; with no
        /// owner that property reads 0.
        /// </summary>
        private PodsustavProizvodnje _podsustavProizvodnje;

        private GradoviValoriziranihMeteoPodatakaRecord _grad;
        /// <summary>
        /// Starts as the globally active city in SetupFields. IdGradoviValorMeteoPod and StrGrad
        /// read it, so it must be set before either is used.
        /// </summary>
        private Grad _referentniGrad;

        //Kolekcije
        private KarakteristikeDTCollection _karakteristikeDT;
        private StupovniPodatakCollection _delta_theta_opr;
        private StupovniPodatakCollection _delta_theta_standard;
        private StupovniPodatakCollection _COP_delta_Theta;
        private RazredTemperaturnihPodatakaCollection _razrediTemperaturnihPodataka;

        //ostale varijable
        private VrstaDizalicaToplineRecord _vrstaDizaliceToplineRecord;
        /// <summary>
        /// Chosen in SetupFields by the Id of the default heat pump type, so it must be looked up
        /// after _vrstaDizaliceToplineRecord is set.
        /// </summary>
        private StandardnaRadnaTockaRecord _standardnaRadnaTocka;


        private int _korisnickiUnos_binova;
        private bool _chkIznosKarakteristikaChanged;
        private bool _chkOblikKarakteristikaChanged;
        private int _brojRazreda;
        /// <summary>
        /// 0 means the output and COP are not entered by hand, and any other value means they are.
        /// ChkKorisnickiUnos_Ucinak_COP reads it that way and writes back only 0 or 1.
        /// </summary>
        private int _korisnickiUnos_Ucinak_COP;
        /// <summary>
        /// ChkDodatniElektricniGrijac reads 0 as false and any other value as true, and writes back
        /// only 0 or 1. SetupFields starts it at 1.
        /// </summary>
        private int _dodatniElektricniGrijac; //1 - da 2 -ne
        private double _ucinakURadnojTocki;
        private RezimRadaDTRecord _rezimRadaDTRecord;
        private double _P_gen_aux_HW;
        private double _P_gen_aux_H;
        private double _P_gen_aux_W;
        private double _P_gen_aux_stand_by;
        private SmjestajPomocnihUredajaRecord _smjestajPomocnihUredajaRecord;
        private ValoriziraniMeteoPodaciRecord _valoriziraniMeteoPodaci_T_gr;

        private double _phi_H_hp_sngl_theta_sk_prva;
        private double _phi_H_hp_sngl_theta_sk_zadnja;
        private double _phi_H_hp_sngl_theta_sk_out
           ;
        private double _delta_theta_e_des;
        private double _delta_theta_sc;
        private double _delta_theta_sk
           ;

        private double _m_w_opr; //kg/h
        private double _m_standard; // za standardnu radnu točku za proracun masenog protoka segmenta polazne strane
        private double _t_co;
        private double _t_tot;
        private double _theta_hp_opr;
        private double _theta_W_avg;
        private double _theta_bal;
        private double _theta_e_des_koristeni; // za d) u Q_HW_hp_out
        private double _theta_e_des; // karakteristična temperatura [^oC]

        //spremnici tople vode za grijanje
        private double _V_H_st; //volumen spremnika tople vode za grijanje
        private double _V_W_st;
        private double _U_H_st;
        private double _U_W_st;
        private SmjestajSpremnikaDGRecord _smjestajSpremnikaDG_Grijanje_Record;
        private SmjestajSpremnikaDGRecord _smjestajSpremnikaDG_PTV_Record;
        private int _IzolacijaPrimCirk_grijanje;
        private int _IzolacijaPrimCirk_PTV;

        private double _L_H_p = 0; //for U = 0 W/mK.
        private double _L_W_p = 0;

        /// <summary>
        /// SetupFields sets these two from PREPORUCNI_THETA_W_OUT and PREPORUCNI_THETA_W_IN.
        /// </summary>
        private double _theta_w_out; //korisnički unos!! za standardne karakt.
        private double _theta_w_in;

        //toplinski gubici spremnika
        private double _Q_H_gen_out_unutarSezone;
        /// <summary>
        /// Together with the field above, these four split the required output into in-season and
        /// out-of-season parts. Their properties store new values without raising events or writing
        /// to the database. strQ_H_gen_out and strQ_W_gen_out display the sum of each pair.
        /// </summary>
        private double _Q_H_gen_out_izvanSezone;
        private double _Q_W_gen_out_unutarSezone;
        private double _Q_W_gen_out_izvanSezone;
               
        //gubici cirkulacijskih razvoda
        private double _Q_W_pl_ls;
        private double _Q_W_pl_ls_unutarSezone;
        private double _Q_W_pl_ls_izvanSezone;
        private double _Q_H_pl_ls;
        private double _Q_H_pl_ls_izvanSezone;
        private double _Q_H_pl_ls_unutarSezone;
        private double _Q_H_st_ls;
        private double _Q_W_st_ls;
        
        //spremnici tople vode
        private double _Q_H_st_ls_unutarSezone;
        private double _Q_H_st_ls_izvanSezone;
        private double _Q_W_st_ls_unutarSezone;
        private double _Q_W_st_ls_izvanSezone;

        //energije pomocnog izvora energije
        private double _Q_H_gen_ls_ukupno_unutarSezone;
        private double _Q_H_gen_ls_ukupno_izvanSezone;
        private double _Q_W_gen_ls_ukupno_unutarSezone;
        private double _Q_W_gen_ls_ukupno_izvanSezone;
        private double _Q_HW_gen_ls_ukupno_UnutarSezone;
        private double _Q_HW_gen_ls_ukupno_IzvanSezone;
        private double _Q_H_gen_ls_rbl_ukupno_unutarSezone;
        private double _Q_H_gen_ls_rbl_ukupno_izvanSezone;
        private double _Q_W_gen_ls_rbl_ukupno_unutarSezone;
        private double _Q_W_gen_ls_rbl_ukupno_izvanSezone;
        private double _Q_HW_gen_ls_rbl_ukupno_unutarSezone;
        private double _Q_HW_gen_ls_rbl_ukupno_izvanSezone;
        private double _Q_HW_bu_unutarSezone;
        private double _Q_HW_bu_izvanSezone;

        //proizvedena energija
        private double _Q_W_hp_ukupno;
        private double _Q_W_hp_UnutarSezone;
        private double _Q_W_hp_IzvanSezone;
        private double _Q_H_hp_ukupno;
        private double _Q_H_hp_UnutarSezone;
        private double _Q_H_hp_IzvanSezone;
        private double _Q_HW_hp;
        private double _Q_HW_hp_UnutarSezone;
        private double _Q_HW_hp_IzvanSezone;

        //pomoćna energija
        private double _W_HW_gen_aux;
        private double _Q_HW_gen_aux_rvd;

        //električna energija
        private double _E_H_hp_in_unutarSezone;
        private double _E_H_hp_in_izvanSezone;
        private double _E_W_hp_in_UnutarSezone;
        private double _E_W_hp_in_IzvanSezone;
        private double _E_HW_hp_in_unutarSezone;
        private double _E_HW_hp_in_izvanSezone;
        private double _SPF_HW_hp_unutarSezone;
        private double _SPF_HW_hp_izvanSezone;

        //obnovljiva energija
        private double _Q_HW_renew_in_unutarSezone;
        private double _Q_HW_renew_in_izvanSezone;


        //_Q_H_gen_ls_ukupno 7a
        private double _Q_H_gen_ls_ukupno ;
        //_Q_W_gen_ls_ukupno 8b
        private double _Q_W_gen_ls_ukupno ;
        //_Q_HW_gen_ls_ukupno 9c
        private double _Q_HW_gen_ls_ukupno ;
        //_Q_H_p_ls_rbl 12a
        private double _Q_H_p_ls_rbl ;
        //_Q_W_p_ls_rbl 13b
        private double _Q_W_p_ls_rbl;
        //_Q_H_st_ls_rbl 14a
        private double _Q_H_st_ls_rbl ;
        //_Q_W_st_ls_rbl 15b
        private double _Q_W_st_ls_rbl ;
        //_Q_H_gen_ls_rbl_ukupno 16a
        private double _Q_H_gen_ls_rbl_ukupno ;
        //_Q_W_gen_ls_rbl_ukupno 17b
        private double _Q_W_gen_ls_rbl_ukupno ;
        //_Q_HW_gen_ls_rbl_ukupno 18c
        private double _Q_HW_gen_ls_rbl_ukupno ;
        //Q_HW_bu 20c
        private double _Q_HW_bu ;

        //_E_H_hp_in 39a
        private double _E_H_hp_in ;
        //_E_W_hp_in 39b
        private double _E_W_hp_in ;
        //_E_HW_hp_in 39c
        private double _E_HW_hp_in ;
        //_SPF_HW_hp 38c
        private double _SPF_HW_hp ;
        //_Q_HW_renew_in 42c
        private double _Q_HW_renew_in ;
        //_Q_H_bu_unutarSezone 59a
        private double _Q_H_bu_unutarSezone ;
        //_Q_H_bu_izvanSezone 59c
        private double _Q_H_bu_izvanSezone ;
        //_Q_W_bu 59b
        private double _Q_W_bu ;
        //_Q_W_bu_unutarSezone 60a
        private double _Q_W_bu_unutarSezone ;
        //_Q_W_bu_izvanSezone 60b
        private double _Q_W_bu_izvanSezone ;
        //_Q_H_bu 60c
        private double _Q_H_bu ;
        //_E_HW_bu 61c
        private double _E_HW_bu ;
        //_E_H_bu 61a
        private double _E_H_bu ;
        //_E_W_bu 61b
        private double _E_W_bu ;
        //Q_HW_gen_aux_ls_rbl 43c
        private double _Q_HW_gen_aux_ls_rbl ;
        //W_HW_gen_aux_unutarSezone 56c
        private double _W_HW_gen_aux_unutarSezone ;
        //W_HW_gen_aux_izvanSezone 57c
        private double _W_HW_gen_aux_izvanSezone ;
        //Q_HW_gen_aux_rvd_unutarSezone 56b
        private double _Q_HW_gen_aux_rvd_unutarSezone ;
        //Q_HW_gen_aux_rvd_izvanSezone 57b
        private double _Q_HW_gen_aux_rvd_izvanSezone ;
        //energetnik pomoćnih uređaja
        private int _idEnergentPomocnihUredaja;


        #region Konstruktori

        /// <summary>
        /// Creates a new unit for the given subsystem. SetupFields runs first so the row built by
        /// CreateSQLInsert already carries the defaults. The owner goes into the field directly,
        /// not through the PodsustavProizvodnje setter, because that setter would issue an UPDATE
        /// for a row that does not exist yet.
        /// </summary>
        public DizalicaTopline(PodsustavProizvodnje podsustavProizvodnje)
        {
            SetupFields();
            _podsustavProizvodnje = podsustavProizvodnje;

            //ispunit slog u bazi
            string strInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strInsert);
            // The Id is read immediately after the INSERT so it belongs to the row just added.
            // Every later CreateSQLUpdate and the DELETE in Dispose target the row by this object.
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();

            // Only this constructor validates the object; the two loading constructors skip this
            // call. The error list is built first.
            CheckObjectValidity();
        }
        /// <summary>
        /// Loads the row with the given Id. If no row matches, Read returns false and the object
        /// keeps the SetupFields defaults with _id left at 0. The reader is closed here before
        /// events are hooked.
        /// </summary>
        public DizalicaTopline(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }
        /// <summary>
        /// Expects a reader already positioned on a row. It neither calls Read nor closes the
        /// reader, so the caller owns advancing and disposing it.
        /// </summary>
        public DizalicaTopline(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }
        /// <summary>
        /// Hands the current row to InitializeObject. The bare throw passes any exception to the
        /// caller with its original stack trace.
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

        #region Metode

        /// <summary>
        /// Virtual, so a derived class can replace the defaults. It runs before any database access
        /// because the constructors build their queries from CorrespondingTable. The records are
        /// assigned to fields, not through their properties, so no change events or UPDATEs fire
        /// during setup.
        /// </summary>
        protected virtual void SetupFields()
        {
            CorrespondingTable = "V3_DizaliceTopline";
           _referentniGrad = SharedGlobals.Instance.ActiveGrad as Grad;
            _vrstaDizaliceToplineRecord = VrstaDizalicaToplineCollection.Instance.GetDefault();
            // Depends on the type chosen on the previous line, so these two lines must stay in
            // this order.
            _standardnaRadnaTocka = StandardnaRadnaTockaCollection.Instance.GetDefaultByVrsta(_vrstaDizaliceToplineRecord.Id);
            _smjestajPomocnihUredajaRecord = SmjestajPomocnihUredajaCollection.Instance.GetDefault();
            _smjestajSpremnikaDG_Grijanje_Record = SmjestajSpremnikaDGCollection.Instance.GetDefault(); 
            _smjestajSpremnikaDG_PTV_Record= SmjestajSpremnikaDGCollection.Instance.GetDefault();
            _rezimRadaDTRecord = RezimRadaDTCollection.Instance.GetDefault();
            _idEnergentPomocnihUredaja = 11;  //default - električna energija

            _IzolacijaPrimCirk_grijanje = 1; //bitno je samo da se upiše neka vrijednost pošto se koristi u proračunu - kasnije se ručno izračunava u PodsustavProizvodnje
            _IzolacijaPrimCirk_PTV = 1; //bitno je samo da se upiše neka vrijednost pošto se koristi u proračunu - kasnije se ručno izračunava u PodsustavProizvodnje

            _korisnickiUnos_Ucinak_COP = 0;
            _dodatniElektricniGrijac = 1; //zadana vrijednost - da
            _korisnickiUnos_binova = 0;
            _chkIznosKarakteristikaChanged = false;
            _t_co = PREPORUCENI_T_CO;
            _ucinakURadnojTocki = DEFAULT_TEMP_UCINAK;
            _m_w_opr = 0;
            _m_standard = 0;
            _U_H_st = 0;
            _U_W_st = 0;
            _L_W_p = 0;
            _L_H_p = 0;
            _P_gen_aux_HW =0;
            _P_gen_aux_H = 0;
            _P_gen_aux_W = 0;
            _P_gen_aux_stand_by = 0;
            _theta_hp_opr = PREPORUCNI_THETA_HP_OPR;
            // Derived from the same recommended operating temperature as _theta_hp_opr one line
            // earlier. If that default changes, this average follows it.
            _theta_W_avg = IzracunajTheta_W_avg(PREPORUCNI_THETA_HP_OPR);
            _brojRazreda = PREPORUCNI_BROJ_RAZREDA;
            _theta_w_out = PREPORUCNI_THETA_W_OUT;
            _theta_w_in = PREPORUCNI_THETA_W_IN; 
            _theta_bal = PREPORUCNI_THETA_BAL;
            _theta_e_des = 0;
        }

        /// <summary>
        /// Define your EventHandler for the EventChangeState that acts
        /// when the object change.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            // Each subscription here has a matching removal in UnsubscribeEvents, which Dispose
            // calls. Adding a handler here needs a matching removal there, or the object stays
            // hooked after disposal.
            ProracunChange+=new  EventHandler(DizalicaTopline_ProracunChange);
            VrstaDT_Change += new EventHandler(DizalicaTopline_VrstaDT_Change);
            SharedEvents.ActiveGradChanged += new SharedDelegates.ActiveGradChangedHandler(Events_ActiveGradChanged);
        }
        public virtual  void UnsubscribeEvents()
        {
            // Removing with a freshly created delegate works because delegates with the same
            // target and method compare equal.
            ProracunChange -= new EventHandler(DizalicaTopline_ProracunChange);
            VrstaDT_Change -= new EventHandler(DizalicaTopline_VrstaDT_Change);
            SharedEvents.ActiveGradChanged -= new SharedDelegates.ActiveGradChangedHandler(Events_ActiveGradChanged);
        }
        /// <summary>
        /// Odbacuje sve.
        /// </summary>
        /// <param name="objectToDispose">Objekt koji pozvao Dispose</param>
        public void Dispose(object objectToDispose)
        {
            // Events are unhooked before anything is torn down. Each collection is then emptied
            // between IskljuciSveDogadjaje and UkljuciSveDogadjaje before its reference is
            // dropped.
            UnsubscribeEvents(); 

            if (COP_delta_theta != null)
            {
                COP_delta_theta.IskljuciSveDogadjaje();
                COP_delta_theta.Clear();
                COP_delta_theta.UkljuciSveDogadjaje();
                COP_delta_theta = null;
            }
            if (Delta_theta_opr != null)
            {
                Delta_theta_opr.IskljuciSveDogadjaje();
                Delta_theta_opr.Clear();
                Delta_theta_opr.UkljuciSveDogadjaje();
                Delta_theta_opr = null;
            }
            if (Delta_theta_standard != null)
            {
                Delta_theta_standard.IskljuciSveDogadjaje();
                Delta_theta_standard.Clear();
                Delta_theta_standard.UkljuciSveDogadjaje();
                Delta_theta_standard = null;
            }
            // Karakteristike and RazrediTemperaturnihPodataka are emptied through
            // ObrisiSveIzKolekcije, whereas the three StupovniPodatak collections above use Clear.
            if (Karakteristike != null)
            {
                Karakteristike.IskljuciSveDogadjaje();
                ObrisiSveIzKolekcije(Karakteristike);
                Karakteristike.UkljuciSveDogadjaje();
                Karakteristike = null;
            }
            if (RazrediTemperaturnihPodataka != null)
            {
                RazrediTemperaturnihPodataka.IskljuciSveDogadjaje();
                ObrisiSveIzKolekcije(RazrediTemperaturnihPodataka);
                RazrediTemperaturnihPodataka.UkljuciSveDogadjaje();
                RazrediTemperaturnihPodataka = null;
            }

            // The DELETE is built from objectToDispose, not from this. Callers must pass this
            // object for its own row to be removed.
            string delSQL = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(delSQL);

            objectToDispose = null;
        }
        //kontrolna varijabla koja pokazuje da se poziva procedura postavljanja nove vrste dizalice topline.
        //Ovo služi da bi se rekalkuliralo samo jednom.
        [Browsable(false)]
        public bool ChkTrajePostavljanjeVrste { get; set; }
        #endregion

       
       #region Properties

       //object
       #region Basic properties
       [Browsable(false)]
       public override string ObjectName
       {
           get { return "Dizalica Topline."; }
       }
       /// <summary>
       /// Identifikacioni broj objekta
       /// </summary>
       [Browsable(false)]
       [DisplayName("#")]
       [Description("Identifikacijski broj dizalice topline.")]
       [DefaultValue("")]
       [Category(catOsnovniPodaci)]
       [ReadOnly(true)]
       [DataBase(true)]
       [PrimaryKey(true)]
       [AutoIncrement(true)]
       [PropertyOrder(100)]
       public virtual int Id
       {
           get { return _id; }
           set { _id = value; }
       }
       [ReadOnly(true)]
       [DisplayName("#")]
       [Description("Identifikacijski broj podsustava proizvodnje kojem pripada dizalica topline.")]
       [DefaultValue("")]
       [Category(catOsnovniPodaci)]
       [DataBase(true)]
       [Browsable(true)]
       public int IdPodsustavProizvodnje 
        {
            // Returns 0 when there is no owner, so a unit without a subsystem stores 0 in this
            // column.
            get
            {
                if (PodsustavProizvodnje != null) return PodsustavProizvodnje.Id;
                else return 0;
            }
            set
            {
                // An unchanged Id does nothing. A different Id is looked up with Find and assigned
                // through PodsustavProizvodnje, whose setter writes the new owner to the database.
                if (IdPodsustavProizvodnje != value)
                    PodsustavProizvodnje 
                        = PodsustavProizvodnjeCollection.Instance.Find(value);
            }
        } 
       [Browsable(false)]
       public PodsustavProizvodnje PodsustavProizvodnje
       {
           get { return _podsustavProizvodnje; }
           set
           {
               // Reference comparison: the UPDATE runs only for a different subsystem object. It
               // rewrites only the IdPodsustavProizvodnje column, which is read back through the
               // getter above.
               if (_podsustavProizvodnje != value)
               {
                   _podsustavProizvodnje = value;
                   string strUpdateQ = ManageDB.CreateSQLUpdate(this, "IdPodsustavProizvodnje");
                   ManageDB.ExecuteNonQuery(strUpdateQ);
               }
           }
       }
       [Browsable(false)]
       public int IdVrstaEnergenta
       {
           // Read-only view of the auxiliary equipment's energy carrier Id, which SetupFields
           // sets.
           get { return _idEnergentPomocnihUredaja; }
       }
        #endregion

       #region 1a
       [Browsable(false)]
       public double Q_H_gen_out_UnutarSezone
       {
           get { return _Q_H_gen_out_unutarSezone; }
           set
           {
               // Computed results are stored without raising change events or writing to the
               // database, unlike the settings further down.
               if (_Q_H_gen_out_unutarSezone != value)
               {
                   _Q_H_gen_out_unutarSezone = value;

               }
           }
       }
       [DefaultValue("0,00")]
       [DisplayName("Q H,gen,out (unutar sezone)")]
       [Description("Energija za grijanje prostora koju je potrebno predati na izlazu podsustava proizvodnje Q<sub>H,gen,out (unutar sezone)</sub> unutar sezone grijanja [kWh].")]
       [ReadOnly(true)]
      [Browsable(false)]
      [Category(catOsnovniPodaci)]
       public string strQ_H_gen_out_UnutarSezone
       {
           get
           {
               // string.Format uses the current culture, so the separator follows it. For example,
               // 1234.5 shows as 1234,50 under a comma culture, matching the "0,00" default.
               return string.Format("{0:0.00}", Q_H_gen_out_UnutarSezone);
           }

       }
       #endregion
       #region 1-ukupno

       [DisplayName("Q H,gen,out")]
       [DefaultValue("0,00")]
       [Description("Energija za grijanje prostora koju je potrebno predati na izlazu podsustava proizvodnje Q<sub>H,gen,out</sub> [kWh].")]
       [ReadOnly(true)]
       [Browsable(true)]
       [Category(catOsnovniPodaci)]
       public string strQ_H_gen_out
       {
           get
           {
               // Shows the in-season and out-of-season parts added together. For example, 1200 and
               // 300 display as 1500,00 under a comma culture.
               return string.Format("{0:0.00}", Q_H_gen_out_UnutarSezone + Q_H_gen_out_IzvanSezone);
           }

       }
       #endregion
       #region 1b

       //izvan sezone grijanja
       [Browsable(false)]
       public double Q_H_gen_out_IzvanSezone
       {
           get { return _Q_H_gen_out_izvanSezone; }
           set
           {
               if (_Q_H_gen_out_izvanSezone != value)
               {
                   _Q_H_gen_out_izvanSezone = value;

               }
           }
       }
       [ReadOnly(true)]
       [DefaultValue("0,00")]
       [Description("Energija za grijanje prostora koju je potrebno predati na izlazu podsustava proizvodnje Q<sub>H,gen,out (izvan sezone)</sub> izvan sezone grijanja [kWh].")]
       [DisplayName("Q H,gen,out (izvan sezone)")]
       [Browsable(false)]
       [Category(catOsnovniPodaci)]
       public string strQ_H_gen_out_IzvanSezone
       {
           get
           {
               return string.Format("{0:0.00}", Q_H_gen_out_IzvanSezone);
           }

       }
       #region 2a

       [Browsable(false)]
       public double Q_W_gen_out_UnutarSezone
       {
           get
           {
               return _Q_W_gen_out_unutarSezone;
           }
           set
           {
               if (_Q_W_gen_out_unutarSezone != value)
               {
                   _Q_W_gen_out_unutarSezone = value;

               }
           }
       }
       [DisplayName("Q W,gen,out (unutar sezone)")]
       [DefaultValue("0,00")]
       [Description("Energija za PTV koju je potrebno predati na izlazu podsustava proizvodnje Q<sub>W,gen,out (unutar sezone)</sub> izvan sezone grijanja [kWh].")]
       [ReadOnly(true)]
       [Browsable(false)]
       [Category(catOsnovniPodaci)]
       public string strQ_W_gen_out_UnutarSezone
       {
           get
           {
               return string.Format("{0:0.00}", Q_W_gen_out_UnutarSezone);
           }

       }
       #endregion
       #region 2 ukupno

       [DefaultValue("0,00")]
       [DisplayName("Q W,gen,out")]
       [Description("Energija za PTV koju je potrebno predati na izlazu podsustava proizvodnje Q<sub>W,gen,out</sub> [kWh].")]
       [ReadOnly(true)]
       [Browsable(true)]
       [Category(catOsnovniPodaci)]
       public string strQ_W_gen_out
       {
           get
           {
               // Same sum for domestic hot water. For example, 800 in season and 400 outside
               // display as 1200,00.
               return string.Format("{0:0.00}", Q_W_gen_out_UnutarSezone+Q_W_gen_out_IzvanSezone);
           }

       }
       #endregion
       #region 2b
       [Browsable(false)]
       public double Q_W_gen_out_IzvanSezone
       {
           get
           {
               return _Q_W_gen_out_izvanSezone;
           }
           set
           {
               if (_Q_W_gen_out_izvanSezone != value)
               {
                   _Q_W_gen_out_izvanSezone = value;

               }
           }
       }
       [DefaultValue("0,00")]
       [DisplayName("Q W,gen,out (izvan sezone)")]
       [Description("Energija za PTV koju je potrebno predati na izlazu podsustava proizvodnje Q<sub>W,gen,out (izvan sezone)</sub> izvan sezone grijanja [kWh].")]
       [ReadOnly(true)]
       [Browsable(false)]
       [Category(catOsnovniPodaci)]
       public string strQ_W_gen_out_IzvanSezone
       {
           get
           {
               return string.Format("{0:0.00}", Q_W_gen_out_IzvanSezone);
           }

       }
        #endregion
       #endregion




        [Browsable(false)]
        public Grad ReferentniGrad
        {
            get { return _referentniGrad; }
            set
            {
                // Raises OnGradChanged only for a different city object. Unlike the record setters
                // below, it issues no UPDATE.
                if (_referentniGrad != value)
                {
                    _referentniGrad = value;

                    OnGradChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(false)]
         public int IdGradoviValorMeteoPod
        {
            get
            {
                // Maps the reference city to one of two valorised meteorological data sets by the
                // station each set names in V3_GradoviValoriziranihMeteoPodataka: the station of
                // set 2 uses set 2, and every other city, that of set 1 included, uses set 1.
                if (ReferentniGrad.IdGradovi == GradoviValoriziranihMeteoPodatakaCollection.Instance.Find(2).IdGradovi)
                {
                    return 2;
                }
                else if (ReferentniGrad.IdGradovi == GradoviValoriziranihMeteoPodatakaCollection.Instance.Find(1).IdGradovi)
                {
                    return 1;
                }
                else return 1;
            }

        }

        [Category(catOsnovniPodaci)]
        [DisplayName("Referentni grad")]
        [Description("Grad za koji se uzimaju valorizirani meteorološki podaci.")]
        [DefaultValue("Zagreb")]
        [TypeConverter(typeof(cmbGradValorPod))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrGrad
		{
			get {return ReferentniGrad.NazivGrada;}
		}
        

        [Browsable(false)]
        public RezimRadaDTRecord RezimRadaDTRecord
        {
            get { return _rezimRadaDTRecord; }
            set
            {
                // The mode change event is raised before the UPDATE, so handlers already see the
                // new mode while the row still holds the old one.
                if (_rezimRadaDTRecord != value)
                {
                    _rezimRadaDTRecord = value;
                    OnRezimRadaDTChange();
                    string strUpdateQ = ManageDB.CreateSQLUpdate(this, "IdRezimRadaDTRecord");
                    ManageDB.ExecuteNonQuery(strUpdateQ);
                }
            }
        }
        [DisplayName("Režim rada dizalice topline")]
        [DefaultValue("Paralelni režim rada")]
        [Description("Režim rada dizalice topline u kojem radi ova dizalica topline.")]
        [TypeConverter(typeof(cmbRezimRadaDT))]
        [ReadOnly(false)]
        [Category(catPostavkeDizalice)]

        public string strRezimRadaDTRecord
		{
            get 
            {
                // Returns an empty string when no mode is set, so the grid shows a blank instead
                // of failing.
                if (RezimRadaDTRecord != null)
                {
                    return RezimRadaDTRecord.Naziv;
                }
                else
                { return "";}
            
            }
            set
            {
                // Expects text of the form "id:name". The digits before the first colon select the
                // record, so "2:Paralelni režim rada" picks Id 2. The text must contain a colon
                // preceded by an integer for Convert.ToInt32 to succeed.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                RezimRadaDTRecord = RezimRadaDTCollection.Instance.Find(id);
            }
		}
        [Browsable(false)]
        [DataBase(true)]
        public int IdRezimRadaDTRecord
        {
            get 
            {
                // Stores 0 when no mode is set.
                if (RezimRadaDTRecord != null)
                {
                    return RezimRadaDTRecord.Id;
                }
                else return 0;
            
            }
            set
            {
                // Goes through the RezimRadaDTRecord setter, so a changed Id raises
                // OnRezimRadaDTChange and writes the column.
                RezimRadaDTRecord = RezimRadaDTCollection.Instance.Find(value);
            }
        }
 
        #region _DH_H_tot dodan prebacivanjem u valorizirani meteo podatak
        [Browsable(false)]
        public double DH_H_tot
        {
            get
            {
                // Takes the value from the valorised meteorological record held for T_gr; nothing
                // is stored here.
                return ValoriziraniMeteoPodaci_T_gr.DH_H_k;
            }
        }
        #endregion
        #region VrstaDizaliceToplineRecord

        [Browsable(false)]
        public VrstaDizalicaToplineRecord VrstaDizaliceTopline
        {
            get { return _vrstaDizaliceToplineRecord; }
            set
            {
                if (_vrstaDizaliceToplineRecord != value)
                {
                    // OnVrstaDT_Change is raised before the UPDATE. The standard test point chosen
                    // in SetupFields is not reselected in this setter.
                    _vrstaDizaliceToplineRecord = value;
                    OnVrstaDT_Change();
                    string strUpdateQ = ManageDB.CreateSQLUpdate(this, "IdVrstaDizaliceTopline");
                    ManageDB.ExecuteNonQuery(strUpdateQ);
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdVrstaDizaliceTopline
        {
            get
            {
                // There is no null check here. It relies on SetupFields always assigning a default
                // type before this getter can be read.
                return VrstaDizaliceTopline.Id;
            }
            set
            {
                VrstaDizaliceTopline = VrstaDizalicaToplineCollection.Instance.Find(value);
            }
        }

        [Description("Vrsta dizalice topline, npr. zrak-voda, tlo-voda, voda-voda [-].")]
        [DisplayName("Vrsta dizalice topline")]
        [DefaultValue("zrak-voda")]
        [Category(catPostavkeDizalice)]
        [TypeConverter(typeof(cmbVrstaDizaliceTopline))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrVrstaDizaliceTopline
		{
			get {return VrstaDizaliceTopline.Naziv;}
            set
            {
                // Uses the same "id:name" parsing as strRezimRadaDTRecord. For example,
                // "3:tlo-voda" selects Id 3.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaDizaliceTopline = VrstaDizalicaToplineCollection.Instance.Find(id);
            }
		}


        #endregion

        #region Ucinak i COP dizalice topline

        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_Ucinak_COP
        {
            get { return _korisnickiUnos_Ucinak_COP; }
            set
            {
                if (_korisnickiUnos_Ucinak_COP != value)
                {
                    // Order after a change: raise the COP/output change event, update which
                    // properties are visible, notify the grid, then write the column.
                    _korisnickiUnos_Ucinak_COP = value;
                    OnKorisnickiUnos_COP_ucinak_change();
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();
                    string strUpdateQ = ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_Ucinak_COP");
                    ManageDB.ExecuteNonQuery(strUpdateQ);
                }
            }
        }
        [Browsable(false)]
        public bool ChkKorisnickiUnos_Ucinak_COP
        {
            get 
            {
                // 0 reads as false; any other stored value reads as true.
                if (KorisnickiUnos_Ucinak_COP == 0) { return false; }
                else return true; 
            }
            set 
            {
                int vrijednost;
                if (!value) { vrijednost = 0; }
                else { vrijednost = 1;};
                KorisnickiUnos_Ucinak_COP = vrijednost ; 
            }
        }

        [Category(catPostavkeDizalice)]
        [Browsable(true)]
        [Description("Definira da li se COP i temperaturni učinak unose ručno ili se određuju samo u jednoj standardnoj ispitnoj točki.")]
        [DefaultValue("Ne")]
        [DisplayName("Ručni unos učinka i COP-a")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        public string StrKorisnickiUnos_Ucinak_COP
        {
            get
            {

                if (ChkKorisnickiUnos_Ucinak_COP) { return "Da"; }
                else return "Ne";
            }
            set 
            {
                bool vrijednost;
                // Only the exact text "Da" turns hand entry on. Any other text, "da" included,
                // turns it off.
                if (value == "Da") { vrijednost = true; }
                else vrijednost = false;
                ChkKorisnickiUnos_Ucinak_COP = vrijednost;
            }
        }
        #region definiranaRadnaTocka

        [Browsable(false)]
        [DataBase(true)]
        public double UcinakURadnojTocki
        {

            get { return _ucinakURadnojTocki; }
            set
            {
                if (_ucinakURadnojTocki != value)
                {
                    // Raises OnUcinakURadnojTockiChange before writing the new output to the
                    // database. Assigning the current value does neither.
                    _ucinakURadnojTocki = value;
                    OnUcinakURadnojTockiChange();
                    string strUpdateQ = ManageDB.CreateSQLUpdate(this, "UcinakURadnojTocki");
                    ManageDB.ExecuteNonQuery(strUpdateQ);
                }
            }
        }

        [Category(catPostavkeDizalice)]
        [DisplayName("Učinak u radnoj točki")]
        [Description("Učinak u definiranoj radnoj točki na temelju koje se izračunava COP i relativni učinak dizalice unutar ovog bina [kW].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]

        public string StrUcinakURadnojTocki
        {
            get { return string.Format("{0:0.00}", UcinakURadnojTocki); }
            set
            {
                double tmp = 0;
                // Parses with the current culture, so "12,5" gives 12.5 under a comma culture.
                // Text that does not parse leaves the value unchanged instead of resetting it.
                if (Double.TryParse(value, out tmp)) 
                {
                    UcinakURadnojTocki = tmp;
                }
            }
        }
        #endregion
        #endregion

        #region DodatniElektricniGrijac

        [DataBase(true)]
        [Browsable(false)]
        public int DodatniElektricniGrijac
        {
            get { return _dodatniElektricniGrijac; }
            set
            {
                if (_dodatniElektricniGrijac != value)
                {
                    // Unlike the COP/output flag, this one triggers recalculation directly through
                    // OnProracunChange. It updates visibility and the grid first and writes the
                    // column last.
                    _dodatniElektricniGrijac = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    string strUpdateQ = ManageDB.CreateSQLUpdate(this, "DodatniElektricniGrijac");
                    ManageDB.ExecuteNonQuery(strUpdateQ);
                }
            }
        }
        [Browsable(false)]
        public bool ChkDodatniElektricniGrijac
        {
            get
            {
                // Any nonzero stored value, not just 1, counts as having the extra electric
                // heater.
                if (DodatniElektricniGrijac == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                } 
            }

            set 
            {
                int vrijednost;
                // Maps false to 0 and true to 1. The value goes through DodatniElektricniGrijac,
                // so a real change triggers recalculation and an UPDATE.
                if (!value) { vrijednost = 0; }
                else { vrijednost = 1; };
                DodatniElektricniGrijac = vrijednost;
            }
        }
    #endregion
        #endregion 

    }
}
