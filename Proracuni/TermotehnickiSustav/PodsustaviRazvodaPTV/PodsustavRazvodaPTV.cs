using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    /// <summary>
    /// Opisuje podsustav razvoda potrošne tople vode
    /// </summary>
    public class PodsustavRazvodaPTV : Logika, IUnsubscribe, IDatabaseObject, IPodsustavRazvoda
    {
        #region categories

        /// <summary>
        /// 01. Osnovni podaci
        /// </summary>
        private const string catOsnovniPodaci = " 01. Osnovni podaci o podsustavu razvoda PTV-a";
        /// <summary>
        /// 02. Duljine cjevovoda
        /// </summary>
        private const string catDuljineCjevovoda = "02. Duljine cjevovoda";
        /// <summary>
        /// 02.1. Duljine cjevovoda izvan cirkulacijske petlje
        /// </summary>
        private const string catDuljineCjevovodaIzvanPetlje = "02.1. Duljine cjevovoda izvan cirkulacijske petlje";
        /// <summary>
        /// 02.2. Duljine cjevovoda unutar cirkulacijske petlje
        /// </summary>
        private const string catDuljineCjevovodaUnutarPetlje = "02.2. Duljine cjevovoda unutar cirkulacijske petlje";
        /// <summary>
        /// 03. Gubici podsustava razvoda PTV
        /// </summary>
        private const string catGubiciPodsustavaRazvoda = "03. Gubici podsustava razvoda PTV";
        /// <summary>
        /// 03.1. Gubici cjevovoda izvan cirkulacijske petlje
        /// </summary>
        private const string catGubiciCjevovodaIzvanPetlje = "03.1. Gubici cjevovoda izvan cirkulacijske petlje";
        /// <summary>
        /// 03.2. Gubici cjevovoda unutar cirkulacijske petlje
        /// </summary>
        private const string catGubiciCjevovodaUnutarPetlje = "03.2. Gubici cjevovoda unutar cirkulacijske petlje";
        /// <summary>
        /// 04. Iskoristivi toplinski gubici
        /// </summary>
        private const string catIskoristiviToplinskiGubici = "04. Iskoristivi toplinski gubici";
        /// <summary>
        /// 05. Proračun pomoćne energije podsustava razvoda
        /// </summary>
        private const string catPomocnaEnergija = "05. Proračun pomoćne energije podsustava razvoda";
        /// <summary>
        /// 05.1. Volumni protok u cirkulacijskoj petlji
        /// </summary>
        private const string catVolumniProtok = "05.1. Volumni protok u cirkulacijskoj petlji";
        /// <summary>
        /// 05.2. Najveća duljina cjevovoda u cirkulacijskoj petlji
        /// </summary>
        private const string catNajvecaDuljinaCjevovoda = "05.2. Najveća duljina cjevovoda u cirkulacijskoj petlji";
        /// <summary>
        /// 05.3. Pad tlaka u cirkulacijskoj petlji
        /// </summary>
        private const string catPadTlaka = "05.3. Pad tlaka u cirkulacijskoj petlji";
        /// <summary>
        /// 05.4. Projektna hidraulička snaga
        /// </summary>
        private const string catHidraulickaSnaga = "05.4. Projektna hidraulička snaga";
        /// <summary>
        /// 05.5. Faktor učinkovitosti
        /// </summary>
        private const string catFaktorUcinkovitosti = "05.5. Faktor učinkovitosti";
        /// <summary>
        /// 05.6. Proračun faktora energetskog utroška
        /// </summary>
        private const string FaktorEnergetskogUtroska = "05.6. Faktor energetskog utroška";
        /// <summary>
        /// 06. Proračun vraćene pomoćne energije podsustava razvoda PTV-a
        /// </summary>
        private const string catVracenaEnergija = "06. Proračun vraćene pomoćne energije podsustava razvoda PTV-a";
        /// <summary>
        /// 07. Proračun iskoristive pomoćne energije podsustava razvoda PTV-a
        /// </summary>
        private const string catIskoristivaEnergija = "07. Proračun iskoristive pomoćne energije podsustava razvoda PTV-a";
        /// <summary>
        /// 08. Toplinska energija na ulazu u podsustav razvoda PTV-a
        /// </summary>
        private const string catToplinskaEnergija = "08. Toplinska energija na ulazu u podsustav razvoda PTV-a";

        #endregion

        #region Fields

        /// <summary>
        /// Identifikacijski broj podsustava razvoda PTV-a.
        /// </summary>
        private int _id;
        /// <summary>
        /// Naziv podsustava razvoda PTV-a
        /// </summary>
        private string _naziv;
        /// <summary>
        /// Instanca klase SustavGrijanja koja je u relaciji sa podsustavom razvoda.
        /// </summary>
        private SustavGrijanja _sustavGrijanja;
        /// <summary>
        /// Instanca klase SustavPripremePTV koja je u relaciji sa podsustavom razvoda.
        /// </summary>
        private SustavPripremePTV _sustavPripremePTV;
        /// <summary>
        /// Instanca kolekcije DionicaCjevovodaPTVCollection čiji elementi su u relaciji sa podsustavom razvoda.
        /// </summary>
        protected DionicaCjevovodaPTVCollection _dioniceCjevovoda;
        /// <summary>
        /// Duljina razvodnog cjevovoda izvan cirkulacijske petlje u grijanom prostoru, L_W,dis,hs [m].
        /// </summary>
        private double _l_W_dis_hs;
        /// <summary>
        /// Duljina razvodnog cjevovoda izvan cirkulacijske petlje u negrijanom prostoru, L_W,dis,nhs [m].
        /// </summary>
        private double _l_W_dis_nhs;
        /// <summary>
        /// Ukupna duljina cjevovoda PTV-a (cirkulacijska petlja + razvodni cjevovod izvan cirkulacijske petlje), L_W,dis,ukupno [m].
        /// </summary>
        private double _l_W_dis_ukupno;
        /// <summary>
        /// Broj katova, N_lev [-].
        /// </summary>
        private int _n_lev;
        /// <summary>
        /// Najveća razvijena duljina zgrade ili zone, L_L [m].
        /// </summary>
        private double _l_l;
        /// <summary>
        /// Najveća razvijena širina zgrade ili zone, L_W [m].
        /// </summary>
        private double _l_w;
        /// <summary>
        /// Visina katova, H_lev [m].
        /// </summary>
        private double _h_lev;
        /// <summary>
        /// Definira da li se koristi fizikalna ili pojednostavljena metoda proracuna
        /// </summary>
        private int _fizikalnaMetoda;
        /// <summary>
        /// Duljina cirkulacijske petlje koja prolazi kroz grijani prostor, L_W,dis,col,hs [m].
        /// </summary>
        private double _l_W_dis_col_hs;
        /// <summary>
        /// Duljina cirkulacijske petlje koja prolazi kroz negrijani prostor, L_W,dis,col,nhs [m].
        /// </summary>
        private double _l_W_dis_col_nhs;
        /// <summary>
        /// Duljina cirkulacijske petlje, L_W,dis,col [m].
        /// </summary>
        private double _l_W_dis_col;
        /// <summary>
        /// Najveća duljina cjevovoda u cirkulacijskoj petlji, L_W,dis,col,max [m].
        /// </summary>
        private double _l_W_dis_col_max;
        /// <summary>
        /// Udio duljine cirkulacijske petlje koja prolazi kroz grijani prostor, r_W,dis,col,hs [-].
        /// </summary>
        private double _r_W_dis_col_hs;
        /// <summary>
        /// Instanca klase RadCirkulacijskePetlje_Record koja opisuje način rada cirkulacijske petlje.
        /// </summary>
        private RadCirkulacijskePetlje_Record _radCirkulacijskePetlje_Record;
        /// <summary>
        /// Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti, b [-].
        /// b = 1 za nove zgrade; b = 2 za postojeće zgrade.
        /// </summary>
        private double _b;
        /// <summary>
        /// Instanca klase FaktorRegulacijePumpe_Record koja opisuje regulaciju pumpe.
        /// </summary>
        private FaktorRegulacijePumpe_Record _faktorRegulacijePumpe_Record;
        /// <summary>
        /// Instanca klase SmjestajCirkulacijskeCrpke_Record koja opisuje dio postrojenja PTV u kojem je 
        /// smještena cirkulacijska pumpa.
        /// </summary>
        private SmjestajCirkulacijskeCrpke_Record _smjestajCirkulacijskeCrpke_Record;
        /// <summary>
        /// Dnevna potrošnja topline za pripremu PTV, Q_W,day [kWh/dan].
        /// </summary>
        private double _q_W_day;
        /// <summary>
        /// Faktor gubitka toplinske energije za program korištenja PTV-a No.2, α_W,dis,2 [-].
        /// </summary>
        private double _alfa_W_dis_2;
        /// <summary>
        /// Faktor gubitka toplinske energije za stvarnu dnevnu potrošnju topline za pripremu PTV-a, α_W,dis [-].
        /// </summary>
        private double _alfa_W_dis;
        /// <summary>
        /// Definira da li se dnevni period rada cirkulacijske pumpe unosi od strane korisnika.
        /// </summary>
        private int _korisnickiUnos_T_w;
        /// <summary>
        /// Dnevni period rada cirkulacijske pumpe izračunat u programu, t_W [h/dan].
        /// </summary>
        private double _t_w_Izracun;
        /// <summary>
        /// Dnevni period rada cirkulacijske pumpe, t_W [h/dan].
        /// </summary>
        private double _t_w;
        /// <summary>
        /// Instanca klase IzoliranostCirkulacijskePetlje_Record koja definira da li je cirkulacijska petlja izolirana.
        /// </summary>
        private IzoliranostCirkulacijskePetlje_Record _izoliranostCirkulacijskePetlje_Record;
        /// <summary>
        /// Pad tlaka na armaturi cirkulacijske petlje, ΔP_W,fittings [kPa].
        /// </summary>
        private double _delta_p_W_fittings;
        /// <summary>
        /// Instanca klase PadTlakaGeneratora_Record koja definira pad tlaka generatora.
        /// </summary>
        private PadTlakaGeneratora_Record _padTlakaGeneratora_Record;
        /// <summary>
        /// Pad tlaka u cirkulacijskoj petlji, Δp [kPa].
        /// </summary>
        private double _delta_p;
        /// <summary>
        /// Definira da li je električna snaga pumpe za cirkulaciju PTV poznata.
        /// </summary>
        private int _korisnickiUnos_P_pmp;
        /// <summary>
        /// Nazivna električna snaga pumpe za cirkulaciju PTV, P_pmp [W].
        /// </summary>
        private double _p_pmp;
        /// <summary>
        /// Toplinski gubici razvodnog cjevovoda PTV izvan cirkulacijske petlje (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_ls_nc_m = new double[12];
        /// <summary>
        /// Ukupan broj radnih sati cirkulacijske petlje (u mjesecima).
        /// </summary>
        private double[] _t_uk_W_m = new double[12];
        /// <summary>
        /// Toplinski gubici cirkulacijske petlje (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_ls_col_m = new double[12];
        /// <summary>
        /// Toplinski gubici dijela cirkulacijske petlje u grijanom prostoru (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_ls_col_grijani_m = new double[12];
        /// <summary>
        /// Toplinski gubici dijela cirkulacijske petlje u negrijanom prostoru (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_ls_col_negrijani_m = new double[12];
        /// <summary>
        /// Ukupni toplinski gubici podsustava razvoda PTV (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_ls_m = new double[12];
        /// <summary>
        /// Iskoristivi toplinski gubici cjevovoda izvan cirkulacijske petlje (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_rbl_nc_m = new double[12];
        /// <summary>
        /// Iskoristivi toplinski gubici cirkulacijske petlje (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_rbl_col_m = new double[12];
        /// <summary>
        /// Ukupni iskoristivi toplinski gubici (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_rbl_m = new double[12];
        /// <summary>
        /// Volumni protok u cirkulacijskoj petlji (u mjesecima).
        /// </summary>
        private double[] _v_m = new double[12];
        /// <summary>
        /// Projektna hidraulička snaga (u mjesecima).
        /// </summary>
        private double[] _p_hydr_m = new double[12];
        /// <summary>
        /// Faktor energetske učinkovitosti (u mjesecima).
        /// </summary>
        private double[] _f_eff_m = new double[12];
        /// <summary>
        /// Učinkovitost pumpe (u mjesecima).
        /// </summary>
        private double[] _e_pmp_eff_m = new double[12];
        /// <summary>
        /// Pomoćna energija podsustava razvoda (u mjesecima).
        /// </summary>
        private double[] _w_W_dis_aux_m = new double[12];
        /// <summary>
        /// Vraćena pomoćna energija (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_aux_rvd_m = new double[12];
        /// <summary>
        /// Iskoristiva pomoćna energija (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_aux_rbl_m = new double[12];
        /// <summary>
        /// Toplinska energija na ulazu u podsustav razvoda (u mjesecima).
        /// </summary>
        private double[] _q_W_dis_in_m = new double[12];

        #endregion

        #region Properties

        /// <summary>
        /// Naziv objekta koji nastaje iz klase objekta.
        /// </summary>
        [Browsable(false), EnergetskiCertifikatVisibleAttribute(false), GlavniProjektVisibleAttribute(false), IdejniProjektVisibleAttribute(false),
        StambeneNestambeneVisibleAttribute(false), SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Podsustav razvoda PTV-a";
            }
        }
        
        /// <summary>
        /// Identifikacijski broj podsustava razvoda PTV-a.
        /// </summary>
        [Description("Identifikacijski broj podsustava razvoda PTV-a."),
        DefaultValue(""),
        Category(catOsnovniPodaci),
        ReadOnly(true),
        DisplayName("#"),
        DataBase(true),
        PrimaryKey(true),
        AutoIncrement(true)]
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
        /// Prikazuje pripada li podsustav razvoda nekom sustavu grijanja.
        /// </summary>
        [DisplayName("Sustav grijanja"),
        Description("Sustav grijanja kojem pripada razvod PTV."),
        DefaultValue(""),
        Category(catOsnovniPodaci), ReadOnly(true), Browsable(true), Hidable(true)]
        public string StrSustavGrijanja
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Naziv;
                }
                return "";
            }
        }

        /// <summary>
        /// Instanca klase SustavGrijanja koja je u relaciji sa podsustavom razvoda.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisibleAttribute(false)]
        public SustavGrijanja SustavGrijanja
        {
            get
            {
                return _sustavGrijanja;
            }
            set
            {
                // The DB is written only on an actual change, so re-assigning the same system does
                // nothing.
                if (_sustavGrijanja != value)
                {
                    _sustavGrijanja = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustaviGrijanja"));
                }
            }
        }

        /// <summary>
        /// Identifikacijski broj sustava grijanja koji je u relaciji sa podsustavom razvoda PTV-a.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdSustaviGrijanja
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The Id is resolved through the collection. An unknown Id (for example 0) is
                // passed to Find unchanged.
                SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Prikazuje pripada li podsustav razvoda nekom sustavu pripreme PTV.
        /// </summary>
        [Category(catOsnovniPodaci),
        Description("Sustav pripreme potrošne tople vode kojemu pripada razvod PTV."),
        DefaultValue(""),
        DisplayName("Sustav pripreme PTV"),
        ReadOnly(true), Browsable(true), Hidable(true)]
        public string StrSustavPripremePTV
        {
            get
            {
                if(SustavPripremePTV!=null)
                {
                    return SustavPripremePTV.Naziv;
                }
                return "";
            }
        }

        /// <summary>
        /// Instanca klase SustavPripremePTV koja je u relaciji sa podsustavom razvoda.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisibleAttribute(false)]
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
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustaviPripremePTV"));
                }
            }
        }

        /// <summary>
        /// Identifikacijski broj sustava pripreme PTV koji je u relaciji sa podsustavom razvoda PTV-a.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdSustaviPripremePTV
        {
            get
            {
                if (SustavPripremePTV != null)
                {
                    return SustavPripremePTV.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                SustavPripremePTV = SustavPripremePTVCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Naziv podsustava razvoda PTV-a.
        /// </summary>
        [ReadOnly(false),
        Description("Naziv podsustava razvoda PTV."),
        DefaultValue(""),
        Category(catOsnovniPodaci), DisplayName("Naziv"), DataBase(true), Browsable(true)]
        public string Naziv
        {
            get
            {
                // An empty stored name shows the default name. The field itself stays empty, so
                // the DB keeps "".
                if (_naziv == "") return "Podsustav razvoda PTV";
                return _naziv;
            }
            set
            {
                // Both the recalculation notice and the grid refresh run before the DB write.
                if (_naziv != value)
                {
                    _naziv = value;
                    OnProracunChanged();
                    this.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Dohvaća potrošnju potrošne tople vode na razini godine, mjeseca i dana mjeseca.
        /// </summary>
        [Browsable(false)]
        public PotrebnaEnergijaPTV PotrebnaEnergijaPTV
        {
            get
            {
                // The heating system is preferred here, while Q_W_m prefers the preparation
                // system. One of the two owners must be set.
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.TermotehnickiSustav.PotrebnaEnergijaPTV;
                }
                else
                {
                    return SustavPripremePTV.TermotehnickiSustav.PotrebnaEnergijaPTV;
                }
            }
        }

        /// <summary>
        /// Dohvaća potrošnju topline za pripremu potrošne tople vode, Q_W [kWh/mj].
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_m
        {
            get
            {
                // The preparation system is checked first. If neither owner is set, the
                // heating-system branch is reached with a null reference.
                if (SustavPripremePTV != null)
                {
                    return SustavPripremePTV.TermotehnickiSustav.Q_W_m_udio;
                }
                else
                {
                    return SustavGrijanja.TermotehnickiSustav.Q_W_m_udio;
                }
            }
        }

        /// <summary>
        /// Korisna površina zgrade, A_k [m²].
        /// </summary>
        [Browsable(false)]
        public double Ak
        {
            get
            {
                // If neither owner is set, the area is 0.
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.TermotehnickiSustav.Zona.PlostinaKorisnePovrsine;
                }
                else if (SustavPripremePTV != null)
                {
                    return SustavPripremePTV.TermotehnickiSustav.Zona.PlostinaKorisnePovrsine;
                }
                return 0;
            }
        }

        /// <summary>
        /// Korisna površina zgrade, A_k [m²].
        /// </summary>
        [Description("Korisna površina zgrade, A <sub>k</sub> [m<sup>2</sup>]."), 
        DisplayName("Ak"),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catOsnovniPodaci), Browsable(true)]
        public string StrAk
        {
            get
            {
                return String.Format("{0:0.00}",Ak);
            }
        }

        /// <summary>
        /// Dohvaća broj dana korištenja zone u tjednu, D_use,tj.
        /// </summary>
        [Browsable(false)]
        public double D_use_tj
        {
            get
            {
                // If neither owner is set, the value is 0, which makes Q_W,day, t_uk and V fall
                // back to 0.
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.TermotehnickiSustav.Zona.ZonaD_use_tj;
                }
                else if (SustavPripremePTV != null)
                {
                    return SustavPripremePTV.TermotehnickiSustav.Zona.ZonaD_use_tj;
                }
                return 0;
            }
        }

        /// <summary>
        /// Definira koristi li se detaljni ili pojednostavljeni proracun podsustava razvoda PTV.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int FizikalnaMetoda
        {
            get
            {
                return _fizikalnaMetoda;
            }
            set
            {
                if (_fizikalnaMetoda != value)
                {
                    _fizikalnaMetoda = value;
                    // Grid visibility is updated first, so the fields that depend on the method
                    // are shown before the new results arrive.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "FizikalnaMetoda"));
                }
            }
        }

        /// <summary>
        /// Definira koristi li se detaljni ili pojednostavljeni proracun podsustava razvoda PTV.
        /// </summary>
        [Browsable(false)]
        public bool FizikalnaMetodaBool
        {
            get
            {
                if (FizikalnaMetoda == 0)
                {
                    return false;
                }
                else
                    return true;
            }
            set
            {
                int value2;
                if (value == false)
                {
                    value2 = 0;
                }
                else value2 = 1;
                // This avoids a redundant assignment, although FizikalnaMetoda also checks for
                // change.
                if (FizikalnaMetoda != value2)
                {
                    FizikalnaMetoda = value2;
                }
            }
        }

        /// <summary>
        /// Definira da li se koristi fizikalna ili pojednostavljena metoda proračuna.
        /// </summary>
        [DisplayName("Fizikalna metoda"),
        Description("Definira koristi li se fizikalna ili pojednostavljena metoda."),
        DefaultValue("Ne"),
        Category(catOsnovniPodaci),
        TypeConverter(typeof(cmbBool)), ReadOnly(false), Browsable(true)]
        public string StrFizikalnaMetoda
        {
            get
            {
                if (FizikalnaMetodaBool == true)
                {
                    return "Da";
                }
                else
                    return "Ne";
            }
            set
            {
                bool value2;
                // Any text other than "Da" turns the method off.
                if (value == "Da")
                {
                    value2 = true;
                }
                else value2 = false;
                FizikalnaMetodaBool = value2;
            }
        }

        /// <summary>
        /// Dohvaća kolekciju instanci dionica cjevovoda koje su u relaciji sa podsustavom razvoda PTV-a.
        /// </summary>
        [Browsable(false)]
        public DionicaCjevovodaPTVCollection DioniceCjevovoda
        {
            get
            {
                // The collection is created lazily, so loaded objects get it on first access.
                if (_dioniceCjevovoda == null)
                {
                    _dioniceCjevovoda = new DionicaCjevovodaPTVCollection(this);
                }
                return _dioniceCjevovoda;
            }
            protected set
            {
                _dioniceCjevovoda = value;
            }
        }

        /// <summary>
        /// Ukupna duljina cjevovoda PTV-a (cirkulacijska petlja + razvodni cjevovod izvan cirkulacijske petlje), 
        /// L_W,dis,ukupno [m].
        /// </summary>
        [Browsable(false)]
        public double L_W_dis_ukupno
        {
            get
            {
                return _l_W_dis_ukupno;
            }
            set
            {
                if (_l_W_dis_ukupno != value)
                {
                    _l_W_dis_ukupno = value;
                }
            }
        }

        /// <summary>
        /// Ukupna duljina cjevovoda PTV-a (cirkulacijska petlja + razvodni cjevovod izvan cirkulacijske petlje), L_W,dis,ukupno [m].
        /// </summary>
        [Description("Ukupna duljina cjevovoda PTV-a, L <sub>W,dis,ukupno</sub> [m]."),
        DefaultValue("0,00"),
        ReadOnly(true),
        Category(catDuljineCjevovoda), DisplayName("L W,dis,ukupno"), Browsable(true)]
        public string StrL_W_dis_ukupno
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_ukupno);
            }
        }

        /// <summary>
        /// Unos vrijednosti duljina i topl. koef. gubitka dionica cjevovoda.
        /// </summary>
        [Description("Unos vrijednosti duljina i topl. koef. gubitka dionica cjevovoda."),
        DisplayName("Unos karakteristika cjevovoda"),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catDuljineCjevovoda), Browsable(true), Tag("Unos karakteristika cjevovoda PTV")]
        public string StrUnosStvarnihVrijednosti
        {
            get
            {
                return "Unesite vrijednosti...";
            }
        }

        /// <summary>
        /// Prikazuje duljinu razvodnog cjevovoda PTV izvan cirkulacijske petlje u grijanom prostoru, L_W,dis,hs [m].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double L_W_dis_hs
        {
            get
            {
                return _l_W_dis_hs;
            }
            set
            {
                // Negative lengths are ignored. Each accepted change recalculates and writes the
                // column to the DB.
                if ((_l_W_dis_hs != value) && (value >= 0))
                {
                    _l_W_dis_hs = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_W_dis_hs"));
                }
            }
        }

        /// <summary>
        /// Prikazuje duljinu razvodnog cjevovoda PTV izvan cirkulacijske petlje u grijanom prostoru, L_W,dis,hs [m].
        /// </summary>
        [DisplayName("L W,dis,hs"),
        Description("Duljina razvodnog cjevovoda izvan cirkulacijske petlje u grijanom prostoru, L <sub>W,dis,hs</sub> [m]."),
        DefaultValue("0,00"),
        ReadOnly(true),
        Category(catDuljineCjevovodaIzvanPetlje), Browsable(true)]
        public string StrL_W_dis_hs
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_hs);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    L_W_dis_hs = value2;
                }
            }
        }

        /// <summary>
        /// Prikazuje duljinu razvodnog cjevovoda PTV izvan cirkulacijske petlje u negrijanom prostoru, L_W,dis,nhs [m].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double L_W_dis_nhs
        {
            get
            {
                return _l_W_dis_nhs;
            }
            set
            {
                if ((_l_W_dis_nhs != value) && (value >= 0))
                {
                    _l_W_dis_nhs = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_W_dis_nhs"));
                }
            }
        }

        /// <summary>
        /// Prikazuje duljinu razvodnog cjevovoda PTV izvan cirkulacijske petlje u negrijanom prostoru, L_W,dis,nhs [m].
        /// </summary>
        [DefaultValue("0,00"),
        Description("Duljina razvodnog cjevovoda izvan cirkulacijske petlje u negrijanom prostoru, L <sub>W,dis,nhs</sub> [m]."),
        DisplayName("L W,dis,nhs"),
        ReadOnly(true),
        Category(catDuljineCjevovodaIzvanPetlje), Browsable(true)]
        public string StrL_W_dis_nhs
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_nhs);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    L_W_dis_nhs = value2;
                }
            }
        }

        /// <summary>
        /// Prikazuje duljinu razvodnog cjevovoda PTV izvan cirkulacijske petlje, L_W,dis,nc [m].
        /// </summary>
        [Browsable(false)]
        public double L_W_dis_nc
        {
            get
            {
                return L_W_dis_hs + L_W_dis_nhs;
            }
        }

        /// <summary>
        /// Prikazuje duljinu razvodnog cjevovoda PTV izvan cirkulacijske petlje, L_W,dis,nc [m].
        /// </summary>
        [Browsable(true), Description("Duljina razvodnog cjevovoda izvan cirkulacijske petlje, L <sub>W,dis,nc</sub> [m]."),
        DisplayName("L W,dis,nc"),
        DefaultValue("0,00"),
        ReadOnly(true),
        Category(catDuljineCjevovodaIzvanPetlje)]
        public string StrL_W_dis_nc
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_nc);
            }
        }

        /// <summary>
        /// Duljina cirkulacijske petlje koja prolazi kroz grijani prostor, L_W,dis,col,hs [m].
        /// </summary>
        [Browsable(false)]
        public double L_W_dis_col_hs
        {
            get
            {
                return _l_W_dis_col_hs;
            }
            set
            {
                _l_W_dis_col_hs = value;
            }
        }

        /// <summary>
        /// Prikazuje duljinu cirkulacijske petlje koja prolazi kroz grijani prostor, L_W,dis,col,hs [m].
        /// </summary>
        [Description("Duljina cirkulacijske petlje koja prolazi kroz grijani prostor, L <sub>W,dis,col</sub> [m]."),
        DefaultValue("0,00"),
        Category(catDuljineCjevovodaUnutarPetlje), DisplayName("L W,dis,col (grijani prostor)"), Browsable(true), ReadOnly(false)]
        public string StrL_W_dis_col_hs
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_col_hs);
            }
        }

        /// <summary>
        /// Duljina cirkulacijske petlje koja prolazi kroz negrijani prostor, L_W,dis,col,nhs [m].
        /// </summary>
        [Browsable(false)]
        public double L_W_dis_col_nhs
        {
            get
            {
                return _l_W_dis_col_nhs;
            }
            set
            {
                _l_W_dis_col_nhs = value;
            }
        }

        /// <summary>
        /// Prikazuje duljinu cirkulacijske petlje koja prolazi kroz negrijani prostor, L_W,dis,col,nhs [m].
        /// </summary>
        [Description("Duljina cirkulacijske petlje koja prolazi kroz negrijani prostor, L <sub>W,dis,col</sub> [m]."), 
        DisplayName("L W,dis,col (negrijani prostor)"),
        DefaultValue("0,00"),
        Category(catDuljineCjevovodaUnutarPetlje), Browsable(true), ReadOnly(false)]
        public string StrL_W_dis_col_nhs
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_col_nhs);
            }
        }

        /// <summary>
        /// Udio duljine cirkulacijske petlje koja prolazi kroz grijani prostor, r_W,dis,col,hs [-].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double R_W_dis_col_hs
        {
            get
            {
                return _r_W_dis_col_hs;
            }
            set
            {
                // Values outside 0–1 are ignored without an error.
                if ((_r_W_dis_col_hs != value) && (SharedGlobals.ValidateNumberRange(value, 0.00, 1.00)))
                {
                    _r_W_dis_col_hs = value;
                    this.OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "R_W_dis_col_hs"));
                }
            }
        }

        /// <summary>
        /// Prikazuje udio duljine cirkulacijske petlje koja prolazi kroz grijani prostor, r_W,dis,col,hs [-].
        /// </summary>
        [Description("Udio duljine cirkulacijske petlje koja prolazi kroz grijani prostor, r <sub>W,dis,col,hs</sub> [-]."),
        DefaultValue("0,00"),
        Category(catDuljineCjevovodaUnutarPetlje), Browsable(true), DisplayName("r W,dis,col,hs"), ReadOnly(true)]
        public string StrR_W_dis_col_hs
        {
            get
            {
                return String.Format("{0:0.00}", R_W_dis_col_hs);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    R_W_dis_col_hs = value2;
                }
            }
        }

        /// <summary>
        /// Duljina cirkulacijske petlje, L_W,dis,col [m].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double L_W_dis_col
        {
            get
            {
                return _l_W_dis_col;
            }
            set
            {
                if ((_l_W_dis_col != value) && (value >= 0))
                {
                    _l_W_dis_col = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_W_dis_col"));
                }
            }
        }

        /// <summary>
        /// Prikazuje duljinu cirkulacijske petlje, L_W.dis.col [m].
        /// </summary>
        [Description("Duljina cirkulacijske petlje, L <sub>W,dis,col</sub> [m]."),
        DisplayName("L W,dis,col"),
        ReadOnly(true),
        DefaultValue("0,00"),
        Category(catDuljineCjevovodaUnutarPetlje), Browsable(true)]
        public string StrL_W_dis_col
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_col);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    L_W_dis_col = value2;
                }
            }
        }

        /// <summary>
        /// Prosječna orijentirna temperatura u razvodu PTV-a, theta_W,dis,avg [°C].
        /// </summary>
        [Browsable(false)]
        public double Theta_W_dis_avg
        {
            get
            {
                // The average temperature is fixed at 60 °C.
                return 60.0;
            }
        }

        /// <summary>
        /// Ukupni toplinski gubici podsustava razvoda PTV (cirkulacijska petlja + cjevovod izvan petlje), Q_W,dis,ls (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_ls_m
        {
            get
            {
                return _q_W_dis_ls_m;
            }
            set
            {
                if (_q_W_dis_ls_m != value)
                {
                    _q_W_dis_ls_m = value;
                }
            }
        }

        /// <summary>
        /// Dnevna potrošnja topline za pripremu PTV, Q_W,day [kWh/dan].
        /// </summary>
        [Browsable(false)]
        public double Q_W_day
        {
            get
            {
                return _q_W_day;
            }
            set
            {
                if (_q_W_day != value)
                {
                    _q_W_day = value;
                }
            }
        }

        /// <summary>
        /// Dnevna potrošnja topline za pripremu PTV, Q_W,day [kWh/dan].
        /// </summary>
        [Description("Dnevna potrošnja topline za pripremu PTV, Q <sub>W,day</sub> [kWh/dan]."),
        DisplayName("Q W,day"),
        ReadOnly(false),
        Browsable(true),
        DefaultValue("0,00"),
        Category(catGubiciCjevovodaIzvanPetlje)]
        public string StrQ_W_day
        {
            get
            {
                return String.Format("{0:0.00}", Q_W_day);
            }
        }

        /// <summary>
        /// Faktor gubitka toplinske energije za program korištenja PTV-a No.2, α_W,dis,2 [-].
        /// </summary>
        [Browsable(false)]
        public double Alfa_W_dis_2
        {
            get
            {
                return _alfa_W_dis_2;
            }
            set
            {
                if (_alfa_W_dis_2 != value)
                {
                    _alfa_W_dis_2 = value;
                }
            }
        }

        /// <summary>
        /// Faktor gubitka toplinske energije za program korištenja PTV-a No.2, α_W,dis,2 [-].
        /// </summary>
        [Description("Faktor gubitka toplinske energije za program korištenja PTV-a No.2, α <sub>W,dis,2</sub> [-]."),
        DisplayName("α W,dis,2"),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catGubiciCjevovodaIzvanPetlje), Browsable(true)]
        public string StrAlfa_W_dis_2
        {
            get
            {
                return String.Format("{0:0.00}", Alfa_W_dis_2);
            }
        }

        /// <summary>
        /// Dnevna potrošnja topline za program korištenja PTV-a No.1, Q_W,1 [kWh/dan].
        /// </summary>
        [Browsable(false)]
        public double Q_W_1
        {
            get
            {
                // The reference daily consumption points for No.1, No.2 and No.3 are used only as
                // interpolation nodes in Izracunaj_Alfa_W_dis.
                return 2.1;
            }
        }

        /// <summary>
        /// Dnevna potrošnja topline za program korištenja PTV-a No.2, Q_W,2 [kWh/dan].
        /// </summary>
        [Browsable(false)]
        public double Q_W_2
        {
            get
            {
                return 5.845;
            }
        }

        /// <summary>
        /// Dnevna potrošnja topline za program korištenja PTV-a No.3, Q_W,3 [kWh/dan].
        /// </summary>
        [Browsable(false)]
        public double Q_W_3
        {
            get
            {
                return 11.655;
            }
        }

        /// <summary>
        /// Faktor gubitka toplinske energije za stvarnu dnevnu potrošnju topline za pripremu PTV-a, α_W,dis [-].
        /// </summary>
        [Browsable(false)]
        public double Alfa_W_dis
        {
            get
            {
                return _alfa_W_dis;
            }
            set
            {
                if (_alfa_W_dis != value)
                {
                    _alfa_W_dis = value;
                }
            }
        }

        /// <summary>
        /// Prikazuje faktor gubitka toplinske energije za stvarnu dnevnu potrošnju topline za pripremu PTV-a, α_W,dis [-].
        /// </summary>
        [Description("Faktor gubitka toplinske energije za stvarnu dnevnu potrošnju topline za pripremu PTV-a, α <sub>W,dis</sub> [-]."),
        DisplayName("α W,dis"),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catGubiciCjevovodaIzvanPetlje), Browsable(true)]
        public string StrAlfa_W_dis
        {
            get
            {
                return String.Format("{0:0.00}", Alfa_W_dis);
            }
        }

        /// <summary>
        /// Toplinski gubici razvodnog cjevovoda PTV izvan cirkulacijske petlje, Q_W,dis,ls,nc (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_ls_nc_m
        {
            get
            {
                return _q_W_dis_ls_nc_m;
            }
            set
            {
                if (_q_W_dis_ls_nc_m != value)
                {
                    _q_W_dis_ls_nc_m = value;
                }
            }
        }

        /// <summary>
        /// Izolacija cirkulacijske petlje u Praviliku o TSPTV.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdIzoliranostiCirkulacijskePetlje
        {
            get
            {
                if (IzoliranostCirkulacijskePetlje_Record != null)
                {
                    return IzoliranostCirkulacijskePetlje_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                IzoliranostCirkulacijskePetlje_Record = IzoliranostCirkulacijskePetlje_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Instanca klase IzoliranostCirkulacijskePetlje_Record koja definira da li je cirkulacijska petlja izolirana.
        /// </summary>
        [Browsable(false)]
        public IzoliranostCirkulacijskePetlje_Record IzoliranostCirkulacijskePetlje_Record
        {
            get
            {
                return _izoliranostCirkulacijskePetlje_Record;
            }
            set
            {
                if (_izoliranostCirkulacijskePetlje_Record != value)
                {
                    _izoliranostCirkulacijskePetlje_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdIzoliranostiCirkulacijskePetlje"));
                }
            }
        }

        /// <summary>
        /// Definira da li se radi o izoliranoj ili neizoliranoj cirkulacijskoj petlji.
        /// </summary>
        [TypeConverter(typeof(cmbIzoliranostCirkulacijskePetlje)),
        DisplayName("Izoliranost cirkulacijske petlje"),
        Description("Definira da li je cirkulacijska petlja izolirana ili ne."),
        DefaultValue("Cirkulacijska petlja je toplinski izolirana"),
        Category(catGubiciCjevovodaUnutarPetlje),
        ReadOnly(false), Browsable(true), Hidable(true)]
        public string StrIzoliranostCirkulacijskePetlje_Record
        {
            get
            {
                if (IzoliranostCirkulacijskePetlje_Record != null)
                {
                    return IzoliranostCirkulacijskePetlje_Record.Naziv;
                }
                return "";
            }
            set
            {
                // The value must start with a numeric Id followed by a colon; the text after the
                // colon is not used. Without a colon, IndexOf returns −1 and Substring throws.
                int id = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                IzoliranostCirkulacijskePetlje_Record = IzoliranostCirkulacijskePetlje_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Definira da li se dnevni period rada cirkulacijske pumpe unosi od strane korisnika.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int KorisnickiUnos_T_w
        {
            get
            {
                return _korisnickiUnos_T_w;
            }
            set
            {
                if (_korisnickiUnos_T_w != value)
                {
                    _korisnickiUnos_T_w = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_T_w"));
                }
            }
        }

        /// <summary>
        /// Definira da li se dnevni period rada cirkulacijske pumpe unosi od strane korisnika.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnos_T_w
        {
            get
            {
                if (KorisnickiUnos_T_w == 0)
                {
                    return false;
                }
                else
                    return true;
            }
            set
            {
                int value2;
                if (value == false)
                {
                    value2 = 0;
                }
                else value2 = 1;
                if (KorisnickiUnos_T_w != value2)
                {
                    KorisnickiUnos_T_w = value2;
                }
            }
        }

        /// <summary>
        /// Definira da li se dnevni period rada cirkulacijske pumpe unosi od strane korisnika.
        /// </summary>
        [Category(catGubiciCjevovodaUnutarPetlje),
        DisplayName("Korisnički unos t w"),
        Description("Definira da li se dnevni period rada cirkulacijske pumpe unosi od strane korisnika."),
        DefaultValue("Ne"),
        TypeConverter(typeof(cmbBool)), ReadOnly(false), Browsable(true)]
        public string StrChkKorisnickiUnos_T_w
        {
            get
            {
                if (ChkKorisnickiUnos_T_w == true)
                {
                    return "Da";
                }
                else
                    return "Ne";
            }
            set
            {
                bool value2;
                if (value == "Da")
                {
                    value2 = true;
                }
                else value2 = false;
                ChkKorisnickiUnos_T_w = value2;
            }
        }

        /// <summary>
        /// Način rada cirkulacijske petlje u Pravilniku o TSPTV.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdRadCirkulacijskePetlje
        {
            get
            {
                if (RadCirkulacijskePetlje_Record != null)
                {
                    return RadCirkulacijskePetlje_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                RadCirkulacijskePetlje_Record = RadCirkulacijskePetlje_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Instanca klase RadCirkulacijskePetlje_Record koja opisuje način rada cirkulacijske petlje.
        /// </summary>
        [Browsable(false)]
        public RadCirkulacijskePetlje_Record RadCirkulacijskePetlje_Record
        {
            get
            {
                return _radCirkulacijskePetlje_Record;
            }
            set
            {
                if (_radCirkulacijskePetlje_Record != value)
                {
                    _radCirkulacijskePetlje_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdRadCirkulacijskePetlje"));
                }
            }
        }

        /// <summary>
        /// Pokazuje da li se radi o neprekinutom ili prekinutom radu cirkulacijske pumpe.
        /// </summary>
        [DisplayName("Rad cirkulacijske petlje"),
        Description("Pokazuje da li se radi o kontinuiranom ili reguliranom radu cirkulacijske petlje."),
        DefaultValue("Kontinuirani rad"),
        Category(catGubiciCjevovodaUnutarPetlje), ReadOnly(false),
        TypeConverter(typeof(cmbRadCirkulacijskePetlje)),
        Browsable(true)]
        public string StrRadCirkulacijskePetlje_Record
        {
            get
            {
                if (RadCirkulacijskePetlje_Record != null)
                {
                    return RadCirkulacijskePetlje_Record.Naziv;
                }
                return "";
            }
            set
            {
                // The same "Id:" format is required as for the insulation combo.
                int id = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                RadCirkulacijskePetlje_Record = RadCirkulacijskePetlje_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Dnevni period rada cirkulacijske pumpe izračunat u programu, t_W [h/dan].
        /// </summary>
        [Browsable(false)]
        public double T_w_Izracun
        {
            get
            {
                return _t_w_Izracun;
            }
            set
            {
                if (_t_w_Izracun != value)
                {
                    _t_w_Izracun = value;
                }
            }
        }

        /// <summary>
        /// Dnevni period rada cirkulacijske pumpe, t_W [h/dan].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double T_w
        {
            get
            {
                // If the user has not entered t_W, the computed value is returned and the stored
                // _t_w is ignored, though it is kept.
                if (ChkKorisnickiUnos_T_w == false)
                {
                    return T_w_Izracun;
                }
                else
                    return _t_w;
            }
            set
            {
                // Negative hours are ignored silently. A change is saved to the DB immediately.
                if ((_t_w != value) && ((value >= 0)))
                {
                    _t_w = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "T_w"));
                }
            }
        }

        /// <summary>
        /// Prikazuje dnevni period rada cirkulacijske pumpe, t_W [h/dan].
        /// </summary>
        [DisplayName("t w"),
        Description("Dnevni period rada cirkulacijske pumpe, t <sub>W</sub> [h/dan]."),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catGubiciCjevovodaUnutarPetlje), Browsable(true)]
        public string StrT_w
        {
            get
            {
                return String.Format("{0:0.00}", T_w);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    T_w = value2;
                }
            }
        }

        /// <summary>
        /// Ukupan broj radnih sati cirkulacijske petlje u mjesecu, t_W [h].
        /// </summary>
        [Browsable(false)]
        public double[] T_uk_W_m
        {
            get
            {
                return _t_uk_W_m;
            }
            set
            {
                if (_t_uk_W_m != value)
                {
                    _t_uk_W_m = value;
                }
            }
        }

        /// <summary>
        /// Toplinski gubici cirkulacijske petlje, Q_W,dis,ls,col (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_ls_col_m
        {
            get
            {
                return _q_W_dis_ls_col_m;
            }
            set
            {
                if (_q_W_dis_ls_col_m != value)
                {
                    _q_W_dis_ls_col_m = value;
                }
            }
        }

        /// <summary>
        /// Projektno toplinsko opterećenje razvodnog cjevovoda PTV u dijelu cirkulacijske petlje koja prolazi kroz grijani prostor, Q_W,dis,ls,col
        /// [W] (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_ls_col_GrijaniProstor_m
        {
            get
            {
                return _q_W_dis_ls_col_grijani_m;
            }
            set
            {
                // The array is replaced without a change check. The split step writes into the
                // existing arrays.
                _q_W_dis_ls_col_grijani_m = value;
            }
        }

        /// <summary>
        /// Projektno toplinsko opterećenje razvodnog cjevovoda PTV u dijelu cirkulacijske petlje koja prolazi kroz negrijani prostor, Q_W,dis,ls,col
        /// [W] (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_ls_col_NegrijaniProstor_m
        {
            get
            {
                return _q_W_dis_ls_col_negrijani_m;
            }
            set
            {
                _q_W_dis_ls_col_negrijani_m = value;
            }
        }
        
        /// <summary>
        ///  Projektno toplinsko opterećenje razvodnog cjevovoda PTV, Q_W,dis,rbl [W] (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_rbl_m
        {
            get
            {
                return _q_W_dis_rbl_m;
            }
            set
            {
                if (_q_W_dis_rbl_m != value)
                {
                    _q_W_dis_rbl_m = value;
                }
            }
        }

        /// <summary>
        /// Projektno toplinsko opterećenje razvodnog cjevovoda PTV izvan cirkulacijske petlje, uključujući sve povratne cijevi koje su smještene u 
        /// razriedu topl. izoliranosti 1., Q_W,dis,rbl,nc [W].
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_rbl_nc_m
        {
            get
            {
                return _q_W_dis_rbl_nc_m;
            }
            set
            {
                if (_q_W_dis_rbl_nc_m != value)
                {
                    _q_W_dis_rbl_nc_m = value;
                }
            }
        }

        /// <summary>
        /// Projektno toplinsko opterećenje razvodnog cjevovoda PTV cirkulacijske petlje koje prolazi kroz grijani prostor, Q_W,dis,rbl,col [W].
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_rbl_col_m
        {
            get
            {
                return _q_W_dis_rbl_col_m;
            }
            set
            {
                if (_q_W_dis_rbl_col_m != value)
                {
                    _q_W_dis_rbl_col_m = value;
                }
            }
        }

        /// <summary>
        /// Pomoćna energija podsustava razvoda PTV-a (cirkulacijska pumpa), W_W,dis,aux (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] W_W_dis_aux_m
        {
            get
            {
                return _w_W_dis_aux_m;
            }
            set
            {
                if (_w_W_dis_aux_m != value)
                {
                    _w_W_dis_aux_m = value;
                }
            }
        }

        /// <summary>
        /// Prikazuje zadanu najvecu razliku temperatura kroz generator, Δθ_W,gen [K].
        /// </summary>
        [Browsable(false)]
        public double Delta_Theta_W_gen
        {
            get
            {
                // Δθ_W,gen is fixed at 5 K. It appears only in the denominator of V.
                return 5.0;
            }
        }

        /// <summary>
        /// Prati najveću razliku temperatura kroz generator, Δθ_W,gen [K].
        /// </summary>
        [ReadOnly(true),
        Description("Najveća razlika temperatura kroz generator, Δθ <sub>W,gen</sub> [K]."), 
        DefaultValue("5"),
        DisplayName("Δθ W,gen"),
        Category(catVolumniProtok), Browsable(true)]
        public string StrDelta_Theta_W_gen
        {
            get
            {
                return String.Format("{0:0.00}", Delta_Theta_W_gen);
            }
        }

        /// <summary>
        /// Volumni protok u cirkulacijskoj petlji, V (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] V_m
        {
            get
            {
                return _v_m;
            }
            set
            {
                if (_v_m != value)
                {
                    _v_m = value;
                }
            }
        }

        /// <summary>
        /// Najveća razvijena duljina zgrade ili zone, L_L [m].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double L_L
        {
            get
            {
                return _l_l;
            }
            set
            {
                if (_l_l != value)
                {
                    _l_l = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_L"));
                }
            }
        }

        /// <summary>
        /// Prikazuje najveću razvijenu duljinu zgrade ili zone, L_L [m].
        /// </summary>
        [DisplayName("L L"), 
        Description("Najveća razvijena duljina zgrade ili zone, L <sub>L</sub> [m]."),
        DefaultValue("0,00"), 
        ReadOnly(false),
        Category(catNajvecaDuljinaCjevovoda), Browsable(true)]
        public string StrL_L
        {
            get
            {
                return String.Format("{0:0.00}", L_L);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    L_L = value2;
                }
            }
        }

        /// <summary>
        /// Najveća razvijena širina zgrade ili zone, L_W [m].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double L_W
        {
            get
            {
                return _l_w;
            }
            set
            {
                if (_l_w != value)
                {
                    _l_w = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_W"));
                }
            }
        }

        /// <summary>
        /// Najveća razvijena širina zgrade ili zone, L_W [m].
        /// </summary>
        [Category(catNajvecaDuljinaCjevovoda),
        Description("Najveća razvijena širina zgrade ili zone, L <sub>W</sub> [m]."),
        DefaultValue("0,00"),
        ReadOnly(false),
        DisplayName("L W"), Browsable(true)]
        public string StrL_W
        {
            get
            {
                return String.Format("{0:0.00}", L_W);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    L_W = value2;
                }
            }
        }

        /// <summary>
        /// Visina katova, H_lev [m].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double H_Lev
        {
            get
            {
                return _h_lev;
            }
            set
            {
                if (_h_lev != value)
                {
                    _h_lev = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "H_Lev"));
                }
            }
        }

        /// <summary>
        /// Prikazuje visinu katova, H_lev [m].
        /// </summary>
        [DisplayName("H lev"),
        Description("Visina katova, H <sub>lev</sub> [m]."),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catNajvecaDuljinaCjevovoda), Browsable(true)]
        public string StrH_Lev
        {
            get
            {
                return String.Format("{0:0.00}", H_Lev);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    H_Lev = value2;
                }
            }
        }

        /// <summary>
        /// Broj katova, N_lev [-].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int N_Lev
        {
            get
            {
                return _n_lev;
            }
            set
            {
                if (_n_lev != value)
                {
                    _n_lev = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_Lev"));
                }
            }
        }

        /// <summary>
        /// Prikazuje broj katova, N_lev [-].
        /// </summary>
        [ReadOnly(false),
        DisplayName("N lev"),
        Description("Broj katova, N <sub>lev</sub> [-]."),
        DefaultValue("0,00"),
        Category(catNajvecaDuljinaCjevovoda), Browsable(true)]
        public string StrN_Lev
        {
            get
            {
                return String.Format("{0:0.00}", N_Lev);
            }
            set
            {
                int value2 = 0;
                // Only whole numbers are accepted. Text like "3,5" fails to parse and is ignored,
                // even though the getter shows two decimals.
                if (int.TryParse(value, out value2))
                {
                    N_Lev = value2;
                }
            }
        }

        /// <summary>
        /// Najveća duljina cjevovoda u cirkulacijskoj petlji, L_W,dis,col,max [m].
        /// </summary>
        [Browsable(false)]
        public double L_W_dis_col_max
        {
            get
            {
                return _l_W_dis_col_max;
            }
            set
            {
                if (_l_W_dis_col_max != value)
                {
                    _l_W_dis_col_max = value;
                }
            }
        }

        /// <summary>
        /// Prikazuje najveću duljinu cjevovoda u cirkulacijskoj petlji, L_W,dis,col,max [m].
        /// </summary>
        [Browsable(true),
        Description("Najveća duljina cjevovoda u cirkulacijskoj petlji, L <sub>W,dis,col,max</sub> [m]."),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catNajvecaDuljinaCjevovoda), DisplayName("L W,dis,col,max")]
        public string StrL_W_dis_col_max
        {
            get
            {
                return String.Format("{0:0.00}", L_W_dis_col_max);
            }
        }

        /// <summary>
        /// Pad tlaka na armaturi cirkulacijske petlje, ΔP_W,fittings [kPa].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double Delta_P_W_fittings
        {
            get
            {
                return _delta_p_W_fittings;
            }
            set
            {
                if (_delta_p_W_fittings != value)
                {
                    _delta_p_W_fittings = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Delta_P_W_fittings"));
                }
            }
        }

        /// <summary>
        /// Prikazuje pad tlaka na armaturi cirkulacijske petlje, ΔP_W,fittings [kPa].
        /// </summary>
        [Description("Pad tlaka na armaturi cirkulacijske petlje, ΔP <sub>W,fittings</sub> [kPa]."),
        DisplayName("Δp W,fittings"),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catPadTlaka), Browsable(true)]
        public string StrDelta_P_W_fittings
        {
            get
            {                
                return String.Format("{0:0.00}", Delta_P_W_fittings);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    Delta_P_W_fittings = value2;
                }
            }
        }

        /// <summary>
        /// Identifikacijski broj instance klase PadTlakaGeneratora_Record koja definira pad tlaka generatora.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdPadTlakaGeneratora_Record
        {
            get
            {
                if (PadTlakaGeneratora_Record != null)
                {
                    return PadTlakaGeneratora_Record.Id;
                }
                return 0;
            }
            set
            {
                PadTlakaGeneratora_Record = PadTlakaGeneratora_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Instanca klase PadTlakaGeneratora_Record koja definira pad tlaka generatora.
        /// </summary>
        [Browsable(false)]
        public PadTlakaGeneratora_Record PadTlakaGeneratora_Record
        {
            get
            {
                return _padTlakaGeneratora_Record;
            }
            set
            {
                if (_padTlakaGeneratora_Record != value)
                {
                    _padTlakaGeneratora_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPadTlakaGeneratora_Record"));
                }
            }
        }

        /// <summary>
        /// Definira kategoriju pada tlaka generatora topline.
        /// </summary>
        [DisplayName("Pad tlaka generatora"),
        Description("Definira kategoriju pada tlaka generatora topline."),
        DefaultValue("Sustav sa spremnikom PTV-a"),
        Category(catPadTlaka),
        TypeConverter(typeof(cmbPadTlakaGeneratora)), ReadOnly(false),
        Browsable(true)]
        public string StrPadTlakaGeneratora_Record
        {
            get
            {
                if (PadTlakaGeneratora_Record != null)
                {
                    return PadTlakaGeneratora_Record.Naziv;
                }
                return "";
            }
            set
            {
                // The same "Id:" format is required. Find receives only the numeric part.
                int id = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PadTlakaGeneratora_Record = PadTlakaGeneratora_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Pad tlaka generatora topline, Δp_W,gen [kPa].
        /// </summary>
        [Description("Pad tlaka generatora topline, Δp <sub>W,gen</sub> [kPa]."),
        DisplayName("Δp W,gen"),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catPadTlaka), Browsable(true)]
        public string StrDelta_P_W_gen
        {
            get
            {
                // This dereferences the record without a null check, so a record must be set.
                // SetupFields assigns the default.
                return String.Format("{0:0.00}", PadTlakaGeneratora_Record.Delta_P_W_gen);
            }
        }

        /// <summary>
        /// Pad tlaka u cirkulacijskoj petlji, Δp [kPa].
        /// </summary>
        [Browsable(false)]
        public double Delta_p
        {
            get
            {
                return _delta_p;
            }
            set
            {
                if (_delta_p != value)
                {
                    _delta_p = value;
                }
            }
        }

        /// <summary>
        /// Pad tlaka u cirkulacijskoj petlji, Δp [kPa].
        /// </summary>
        [Description("Pad tlaka u cirkulacijskoj petlji, Δp [kPa]."),
        DisplayName("Δp"),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(catPadTlaka), Browsable(true)]
        public string StrDelta_p
        {
            get
            {
                return String.Format("{0:0.00}", Delta_p);
            }
        }

        /// <summary>
        /// Projektna hidraulička snaga, P_hydr [W].
        /// </summary>
        [Browsable(false)]
        public double[] P_hydr_m
        {
            get
            {
                return _p_hydr_m;
            }
            set
            {
                if (_p_hydr_m != value)
                {
                    _p_hydr_m = value;
                }
            }
        }

        /// <summary>
        /// Definira da li je električna snaga pumpe za cirkulaciju PTV poznata.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int KorisnickiUnos_P_pmp
        {
            get
            {
                return _korisnickiUnos_P_pmp;
            }
            set
            {
                if (_korisnickiUnos_P_pmp != value)
                {
                    _korisnickiUnos_P_pmp = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_pmp"));
                }
            }
        }

        /// <summary>
        /// Definira da li je električna snaga pumpe za cirkulaciju PTV poznata.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnos_P_pmp
        {
            get
            {
                if (KorisnickiUnos_P_pmp == 0)
                {
                    return false;
                }
                else
                    return true;
            }
            set
            {
                int value2;
                if (value == false)
                {
                    value2 = 0;
                }
                else value2 = 1;
                if (KorisnickiUnos_P_pmp != value2)
                {
                    KorisnickiUnos_P_pmp = value2;
                }
            }
        }

        /// <summary>
        /// Definira da li je električna snaga pumpe za cirkulaciju PTV poznata.
        /// </summary>
        [Description(" Definira da li je električna snaga pumpe za cirkulaciju PTV poznata."),
        DefaultValue("Ne"),
        DisplayName("Poznat P pmp"),
        TypeConverter(typeof(cmbBool)), Category(catFaktorUcinkovitosti), ReadOnly(false), Browsable(true)]
        public string StrChkKorisnickiUnos_P_pmp
        {
            get
            {
                if (ChkKorisnickiUnos_P_pmp == true)
                {
                    return "Da";
                }
                else
                    return "Ne";
            }
            set
            {
                bool value2;
                if (value == "Da")
                {
                    value2 = true;
                }
                else value2 = false;
                ChkKorisnickiUnos_P_pmp = value2;
            }
        }

        /// <summary>
        /// Nazivna električna snaga pumpe za cirkulaciju PTV, P_pmp [W].
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double P_pmp
        {
            get
            {
                return _p_pmp;
            }
            set
            {
                if ((_p_pmp != value) && (value >= 0))
                {
                    _p_pmp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_pmp"));
                }
            }
        }

        /// <summary>
        /// Prikazuje nazivnu električnu snagu pumpe za cirkulaciju PTV, P_pmp [W].
        /// </summary>
        [DisplayName("P pmp"), 
        ReadOnly(false),
        Description("Nazivna električna snaga pumpe za cirkulaciju PTV, P <sub>pmp</sub> [W]."),
        DefaultValue("0,00"),
        Category(catFaktorUcinkovitosti), Browsable(true),
        Hidable(true)]
        public string StrP_pmp
        {
            get
            {
                return String.Format("{0:0.00}", P_pmp);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    P_pmp = value2;
                }
            }
        }
        
        /// <summary>
        /// Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti, b [-].
        /// 
        /// b = 1 za nove zgrade; b = 2 za postojeće zgrade.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double B
        {
            get
            {
                return _b;
            }
            set
            {
                if (_b != value)
                {
                    _b = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "B"));
                }
            }
        }

        /// <summary>
        /// Prikazuje koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti, b [-].
        /// 
        /// b = 1 za nove zgrade; b = 2 za postojeće zgrade.
        /// </summary>
        [DisplayName("b"),
        TypeConverter(typeof(cmbVrstaZgrade)),
        Description("Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti [-]. b = 1 za nove zgrade; b = 2 za postojeće zgrade."),
        Category(catFaktorUcinkovitosti),
        ReadOnly(false), DefaultValue("1"),
        Browsable(true), Hidable(true)]
        public string StrB
        {
            get
            {
                // b is shown without decimals so that it matches the "1"/"2" items of
                // cmbVrstaZgrade.
                return String.Format("{0:0}", B);
            }
            set
            {
                double value2 = 0;
                if (double.TryParse(value, out value2))
                {
                    B = value2;
                }
            }
        }

        /// <summary>
        /// Faktor energetske učinkovitosti, F_eff [-].
        /// </summary>
        [Browsable(false)]
        public double[] F_eff_m
        {
            get
            {
                return _f_eff_m;
            }
            set
            {
                if (_f_eff_m != value)
                {
                    _f_eff_m = value;
                }
            }
        }

        /// <summary>
        /// Faktor regulacije pumpe u Pravilniku o TSPTV.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdFaktoriRegulacijePumpe
        {
            get
            {
                if (FaktorRegulacijePumpe_Record != null)
                {
                    return FaktorRegulacijePumpe_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                FaktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Instanca klase FaktorRegulacijePumpe_Record koja opisuje regulaciju pumpe.
        /// </summary>
        [Browsable(false)]
        public FaktorRegulacijePumpe_Record FaktorRegulacijePumpe_Record
        {
            get { return _faktorRegulacijePumpe_Record; }
            set
            {
                if (_faktorRegulacijePumpe_Record != value)
                {
                    _faktorRegulacijePumpe_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFaktoriRegulacijePumpe"));
                }
            }
        }

        /// <summary>
        /// Definira faktor regulacije pumpe.
        /// </summary>
        [DisplayName("Regulacija pumpe"),
        Description("Definira faktor regulacije pumpe."),
        DefaultValue("Pumpa nije regulirana (konstantna brzina vrtnje)"),
        Category(FaktorEnergetskogUtroska),
        TypeConverter(typeof(cmbFaktorRegulacijePumpe)), ReadOnly(false),
        Browsable(true)]
        public string StrPFaktorRegulacijePumpe_Record
        {
            get
            {
                if (FaktorRegulacijePumpe_Record != null)
                {
                    return FaktorRegulacijePumpe_Record.Naziv;
                }
                return "";
            }
            set
            {
                // The same "Id:" format is required as for the other record combos.
                int id = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                FaktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Faktor regulacije pumpe, C_pmp [-].
        /// </summary>
        [Browsable(true), DisplayName("C pmp"),
        Description("Faktor regulacije pumpe, C <sub>pmp</sub> [-]."),
        DefaultValue("0,00"),
        ReadOnly(false),
        Category(FaktorEnergetskogUtroska)]
        public string StrC_pmp
        {
            get
            {
                // C_pmp is read from the record without a null check, so a record must be set.
                return String.Format("{0:0.00}", FaktorRegulacijePumpe_Record.C_pmp);
            }
        }

        /// <summary>
        /// Koeficijent utjecaja hidrauličke snage pumpe, β_D [-].
        /// </summary>
        [Browsable(false)]
        public int Beta_D
        {
            get
            {
                // β_D is fixed at 1, which makes its exponent in E_pmp,eff irrelevant.
                return 1;
            }
        }

        /// <summary>
        /// Učinkovitost pumpe, E_pmp,eff [Wh/m³ (u mjesecima)].
        /// </summary>
        [Browsable(false)]
        public double[] E_pmp_eff_m
        {
            get
            {
                return _e_pmp_eff_m;
            }
            set
            {
                if (_e_pmp_eff_m != value)
                {
                    _e_pmp_eff_m = value;
                }
            }
        }

        /// <summary>
        /// Dio toplinskih gubitaka koji se vraćaju u obliku pomoćne energije zbog pripreme PTV-a, Q_W,dis,aux,rvd [W].
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_aux_rvd_m
        {
            get
            {
                return _q_W_dis_aux_rvd_m;
            }
            set
            {
                if (_q_W_dis_aux_rvd_m != value)
                {
                    _q_W_dis_aux_rvd_m = value;
                }
            }
        }

        /// <summary>
        /// Identifikacijski broj instance klase SmjestajCirkulacijskeCrpke_Record koja opisuje dio postrojenja PTV u kojem je 
        /// smještena cirkulacijska pumpa.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdSmjestajCirkulacijskeCrpke
        {
            get
            {
                if (SmjestajCirkulacijskeCrpke_Record != null)
                {
                    return SmjestajCirkulacijskeCrpke_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                SmjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Instanca klase SmjestajCirkulacijskeCrpke_Record koja opisuje dio postrojenja PTV u kojem je 
        /// smještena cirkulacijska pumpa.
        /// </summary>
        [Browsable(false)]
        public SmjestajCirkulacijskeCrpke_Record SmjestajCirkulacijskeCrpke_Record
        {
            get
            {
                // The default is loaded lazily, so StrK and Azuriraj_Q_W_dis_aux_rbl_m always have
                // a record even if the field was cleared.
                if (_smjestajCirkulacijskeCrpke_Record == null)
                {
                    _smjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.GetDefault();
                }
                return _smjestajCirkulacijskeCrpke_Record;
            }
            set
            {
                if (_smjestajCirkulacijskeCrpke_Record != value)
                {
                    _smjestajCirkulacijskeCrpke_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajCirkulacijskeCrpke"));
                }
            }
        }

        /// <summary>
        /// Definira udio iskoristivih gubitaka u ukupnim s obzirom na smještaj cirkulacijske crpke.
        /// </summary>
        [Browsable(true),
        DisplayName("Smještaj cirkulacijske crpke"),
        Description("Definira udio iskoristivih gubitaka u ukupnim s obzirom na smještaj cirkulacijske crpke."),
        DefaultValue("Pumpa smještena u grijanoj zoni zgrade (k = 1 [-])"),
        Category(catIskoristivaEnergija),
        TypeConverter(typeof(cmbSmjestajCirkulacijskeCrpke)), ReadOnly(false)]
        public string StrSmjestajCirkulacijskeCrpke_Record
        {
            get
            {
                if (SmjestajCirkulacijskeCrpke_Record != null)
                {
                    return SmjestajCirkulacijskeCrpke_Record.Naziv;
                }
                return "";
            }
            set
            {
                // The same "Id:" format is required as for the other record combos.
                int id = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Prikazuje udio iskoristivih gubitaka u ukupnim, k [-].
        /// </summary>
        [DisplayName("k"),
        Category(catIskoristivaEnergija),
        Description("Udio iskoristivih gubitaka u ukupnim, k [-]."),
        DefaultValue("0,00"),
        ReadOnly(false), Browsable(true)]
        public string StrK
        {
            get
            {
                // K comes from the lazily defaulted record, so the record here is never null.
                return String.Format("{0:0.00}", SmjestajCirkulacijskeCrpke_Record.K);
            }
        }

        /// <summary>
        /// Dio pomoćne energije koji se koristi za grijanje prostora, Q_W,dis,aux,rbl [W].
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_aux_rbl_m
        {
            get
            {
                return _q_W_dis_aux_rbl_m;
            }
            set
            {
                if (_q_W_dis_aux_rbl_m != value)
                {
                    _q_W_dis_aux_rbl_m = value;
                }
            }
        }

        /// <summary>
        /// Toplinska energija na ulazu u podsustav razvoda PTV-a, Q_W,dis,in (u mjesecima).
        /// </summary>
        [Browsable(false)]
        public double[] Q_W_dis_in_m
        {
            get
            {
                return _q_W_dis_in_m;
            }
            set
            {
                if (_q_W_dis_in_m != value)
                {
                    _q_W_dis_in_m = value;
                }
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Stvara novi podsustav razvoda PTV-a koji pripada sustavu grijanja i sprema ga u bazu.
        /// </summary>
        /// <param name="sustavGrijanja">Sustav grijanja kojem podsustav pripada</param>
        public PodsustavRazvodaPTV(SustavGrijanja sustavGrijanja)
        {
            SetupFields();
            _sustavGrijanja = sustavGrijanja;
            _sustavPripremePTV = null;
            // The row is inserted before _id is read, because GetLastInsertedId takes the Id from
            // this insert. The pipe-section collection is created only after that, once the Id
            // exists.
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
            _dioniceCjevovoda = new DionicaCjevovodaPTVCollection(this);
            // Events are subscribed only after the insert, so the default values set in
            // SetupFields do not trigger recalculation.
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Stvara novi podsustav razvoda PTV-a koji pripada sustavu pripreme PTV i sprema ga u bazu.
        /// </summary>
        /// <param name="sustavPripremePTV">Sustav pripreme PTV kojem podsustav pripada</param>
        public PodsustavRazvodaPTV(SustavPripremePTV sustavPripremePTV)
        {
            SetupFields();
            _sustavGrijanja = null;
            _sustavPripremePTV = sustavPripremePTV;
            // This is the same order as the heating-system constructor. Only one of the two owner
            // references is set.
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
            _dioniceCjevovoda = new DionicaCjevovodaPTVCollection(this);
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Učitava podsustav razvoda PTV-a iz baze prema identifikacijskom broju.
        /// </summary>
        /// <param name="Id">Identifikacijski broj podsustava</param>
        public PodsustavRazvodaPTV(int Id)
        {
            SetupFields();
            // The object is filled only when a row with that Id exists. Otherwise it keeps the
            // SetupFields defaults.
            using (DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'"))
            {
                if (reader.Read())
                {
                    FillObject(reader);
                }
            }
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Učitava podsustav razvoda PTV-a iz zadanog retka baze.
        /// </summary>
        /// <param name="dr">Redak baze</param>
        public PodsustavRazvodaPTV(DbDataReader dr)
        {
            // The reader must already be positioned on a row, because FillObject reads the current
            // row.
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Postavlja početne vrijednosti polja.
        /// </summary>
        private void SetupFields()
        {
            // The default records are looked up here so that the calculation and the Str getters
            // have a record to read before any user choice.
            CorrespondingTable = "V3_PodsustaviRazvodaPTV";
            _naziv = "";
            _l_W_dis_hs = 0;
            _l_W_dis_nhs = 0;
            _l_W_dis_col = 0;
            _r_W_dis_col_hs = 0;
            _radCirkulacijskePetlje_Record = RadCirkulacijskePetlje_Collection.Instance.GetDefault();
            _delta_p_W_fittings = 0;
            _padTlakaGeneratora_Record = PadTlakaGeneratora_Collection.Instance.GetDefault();
            _p_pmp = 0;
            // b starts at 1, which is the first of the two values offered by cmbVrstaZgrade.
            _b = 1;
            _faktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.GetDefault();
            _smjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.GetDefault();
            _izoliranostCirkulacijskePetlje_Record = IzoliranostCirkulacijskePetlje_Collection.Instance.GetDefault();
        }

        /// <summary>
        /// Puni objekt podacima iz retka baze.
        /// </summary>
        /// <param name="dr">Redak baze</param>
        private void FillObject(DbDataReader dr)
        {
            // Defaults are reset first, so columns that the row does not set keep defined values
            // instead of values from a previous state.
            SetupFields();
            Logika.InitializeObject(this, dr);
        }

        /// <summary>
        /// Briše sve dionice cjevovoda i objekt iz baze.
        /// </summary>
        /// <param name="objectToDispose">Objekt koji se briše</param>
        public void Dispose(object objectToDispose)
        {
            DioniceCjevovoda.IskljuciSveDogadjaje();
            // Sections are removed from the last index down so that indices still to be visited
            // stay valid. Events are off so that each removal does not start a recalculation.
            for (int i = _dioniceCjevovoda.Count - 1; i >= 0; i--)
            {
                _dioniceCjevovoda.Remove(_dioniceCjevovoda[i]);
            }
            _dioniceCjevovoda.UkljuciSveDogadjaje();
            // The field is cleared after the DB delete is issued. The lazy DioniceCjevovoda getter
            // would create an empty collection if the object is read later.
            _dioniceCjevovoda = null;
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Pretplaćuje objekt na vlastite događaje.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            ProracunChange += PodsustavRazvodaPTV_ProracunChange;
        }

        /// <summary>
        /// Odjavljuje objekt s vlastitih događaja.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            ProracunChange -= PodsustavRazvodaPTV_ProracunChange;
        }

        /// <summary>
        /// Provodi cijeli proračun podsustava razvoda PTV-a.
        /// </summary>
        public void AzurirajProracun()
        {
            // The order of the steps is fixed. Each step reads results written by the ones before
            // it in the same pass, so moving a step makes it use values from the previous
            // recalculation.
            Azuriraj_L_W_dis_hs();
            Azuriraj_L_W_dis_nhs();
            // 365 is the number of days in the year. Q_W,day must be ready before α_W,dis, which
            // interpolates on it.
            Q_W_day = Izracunaj_Q_W_day(Q_W_m, 365, D_use_tj);
            Alfa_W_dis_2 = Izracunaj_Alfa_W_dis_2(L_W_dis_hs, L_W_dis_nhs);
            Alfa_W_dis = Izracunaj_Alfa_W_dis(Q_W_day, Q_W_1, Q_W_2, Q_W_3, Alfa_W_dis_2);
            // The monthly outside-loop losses need the final α_W,dis from the line above.
            Azuriraj_Q_W_dis_ls_nc_m();
            Azuriraj_L_W_dis_col();
            Azuriraj_L_W_dis_ukupno();
            // T_w_Izracun is set before Azuriraj_T_uk_W because T_w returns it whenever the user
            // has not entered t_W.
            T_w_Izracun = Izracunaj_T_w(RadCirkulacijskePetlje_Record, L_L, L_W, H_Lev, N_Lev);
            Azuriraj_T_uk_W();
            // The physical method sums the per-section losses. The simplified one uses the
            // insulation factor and the monthly hours computed just above.
            if (FizikalnaMetodaBool)
            {
                Azuriraj_Q_W_dis_ls_col();
                Azuriraj_Q_W_dis_ls_col_ukupno();
            }
            else
            {
                Azuriraj_Q_W_dis_ls_col_Pojednostavljena_metoda();
            }
            // Total losses can only be summed once the loop losses have been chosen by one of the
            // two methods.
            Q_W_dis_ls_m = SharedGlobals.ZbrojiMjesecneVrijednosti(Q_W_dis_ls_col_m, Q_W_dis_ls_nc_m);
            // The heated share must be refreshed before the loop losses are split, and the split
            // must happen before the recoverable losses use the heated part.
            Azuriraj_R_W_dis_col_hs();
            Azuriraj_Q_W_dis_ls_col_Grijani_Negrijani();
            Azuriraj_Q_W_dis_rbl_m();
            // V uses the final loop losses. It must come before P_hydr, which multiplies it by Δp.
            Azuriraj_V();
            L_W_dis_col_max = Izracunaj_L_W_dis_col_max(L_L, N_Lev, H_Lev);
            // Δp depends on L_W,dis,col,max from the line above.
            Delta_p = Izracunaj_Delta_p(L_W_dis_col_max, Delta_P_W_fittings, PadTlakaGeneratora_Record.Delta_P_W_gen);
            Azuriraj_P_hydr_m();
            // F_eff, then E_pmp,eff, then W_W,dis,aux, and finally the returned and recoverable
            // shares of it must run in this order, because each uses the one before.
            Azuriraj_F_eff_m();
            Azuriraj_E_pmp_eff_m();
            Azuriraj_W_W_dis_aux_m();
            Azuriraj_Q_W_dis_aux_rvd_m();
            Azuriraj_Q_W_dis_aux_rbl_m();
            // Input heat uses the returned auxiliary energy, so it runs after
            // Azuriraj_Q_W_dis_aux_rvd_m.
            Azuriraj_Q_W_dis_in_m();
            this.OnPropertyValueChanged();
        }

        /// <summary>
        /// Zbraja duljine dionica izvan cirkulacijske petlje u grijanom prostoru.
        /// </summary>
        private void Azuriraj_L_W_dis_hs()
        {
            double zbroj = 0;
            foreach (DionicaCjevovodaPTV dionica in DioniceCjevovoda)
            {
                // Sections whose loop record has Id 2 are counted as outside the circulation loop.
                // L1 goes to the heated-space length.
                if (dionica.CirkulacijskaPetlja_Record.Id == 2)
                {
                    zbroj += dionica.L1;
                }
            }
            L_W_dis_hs = zbroj;
        }

        /// <summary>
        /// Zbraja duljine dionica izvan cirkulacijske petlje u negrijanom prostoru.
        /// </summary>
        private void Azuriraj_L_W_dis_nhs()
        {
            double zbroj = 0;
            foreach (DionicaCjevovodaPTV dionica in DioniceCjevovoda)
            {
                if (dionica.CirkulacijskaPetlja_Record.Id == 2)
                {
                    // For the same sections, L2 and L3 together make up the unheated-space length.
                    zbroj += dionica.L2 + dionica.L3;
                }
            }
            L_W_dis_nhs = zbroj;
        }

        /// <summary>
        /// Računa prosječnu dnevnu potrošnju topline za pripremu PTV, Q_W,day [kWh/dan].
        /// </summary>
        private double Izracunaj_Q_W_day(double[] q_W, double d, double d_use_tj)
        {
            double rezultat = 0;
            double godisnje = 0;
            // This always reads 12 entries, so q_W must have at least 12 months.
            for (int i = 0; i < 12; i++)
            {
                godisnje += q_W[i];
            }
            // The annual sum is divided by the number of days of use in a year. For example, 5
            // days a week gives 5/7·365 ≈ 260.7 days, so 1000 kWh/god gives ≈ 3.84 kWh/dan. If
            // D_use_tj is 0, the division does not produce a finite number and the result falls
            // back to 0.
            rezultat = godisnje / (d_use_tj / 7 * d);
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Računa faktor gubitka toplinske energije za program korištenja PTV-a No.2, α_W,dis,2 [-].
        /// </summary>
        private double Izracunaj_Alfa_W_dis_2(double l_W_dis_hs, double l_W_dis_nhs)
        {
            double rezultat = 0;
            // The linear formula is based on 6 m of heated-space pipe. Fewer than 6 m lowers α
            // below 0.1. For example, hs = 20 m and nhs = 5 m give 0.1 + 0.07 + 0.04 = 0.21. The
            // value is not clamped here; Izracunaj_Alfa_W_dis clamps only the derived α_W,dis.
            rezultat = 0.1 + 0.005 * (l_W_dis_hs - 6) + 0.008 * l_W_dis_nhs;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Računa faktor gubitka toplinske energije za stvarnu dnevnu potrošnju topline, α_W,dis [-].
        /// </summary>
        private double Izracunaj_Alfa_W_dis(double q_W_day, double q_W_1, double q_W_2, double q_W_3, double alfa_W_dis_2)
        {
            double rezultat = 0;
            if (q_W_day < q_W_2)
            {
                // Below the No.2 reference consumption, α is lowered linearly toward the No.1
                // point by at most 0.01. For example, Q_W,day = 4 with α_W,dis,2 = 0.21 gives 0.21
                // − 0.01·(1.845/3.745) ≈ 0.2051.
                rezultat = alfa_W_dis_2 - 0.01 * ((q_W_2 - q_W_day) / (q_W_2 - q_W_1));
            }
            else
            {
                // At or above the No.2 reference, α is lowered by 0.05 per span between No.2 and
                // No.3. Consumption beyond No.3 keeps lowering it, and the lower bound below stops
                // it at 0.
                rezultat = alfa_W_dis_2 - 0.05 * ((q_W_day - q_W_2) / (q_W_3 - q_W_2));
            }
            // The result is clamped to the range 0 to 0.15. The example above, 0.2051, therefore
            // becomes 0.15.
            if (rezultat > 0.15)
            {
                rezultat = 0.15;
            }
            rezultat = Math.Max(0, rezultat);
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Računa toplinske gubitke cjevovoda izvan cirkulacijske petlje.
        /// </summary>
        private double Izracunaj_Q_W_dis_ls_nc(double alfa_W_dis, double q_W)
        {
            double rezultat = 0;
            rezultat = alfa_W_dis * q_W;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečne toplinske gubitke cjevovoda izvan cirkulacijske petlje.
        /// </summary>
        private void Azuriraj_Q_W_dis_ls_nc_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_W_dis_ls_nc_m[i] = Izracunaj_Q_W_dis_ls_nc(Alfa_W_dis, Q_W_m[i]);
            }
        }

        /// <summary>
        /// Zbraja duljine dionica cirkulacijske petlje u grijanom i negrijanom prostoru.
        /// </summary>
        private void Azuriraj_L_W_dis_col()
        {
            double grijani = 0;
            double negrijani = 0;
            foreach (DionicaCjevovodaPTV dionica in DioniceCjevovoda)
            {
                // Sections whose loop record has Id 1 form the circulation loop. L1 is heated
                // space, L2 and L3 are unheated space.
                if (dionica.CirkulacijskaPetlja_Record.Id == 1)
                {
                    grijani += dionica.L1;
                    negrijani += dionica.L2 + dionica.L3;
                }
            }
            L_W_dis_col_hs = grijani;
            L_W_dis_col_nhs = negrijani;
            L_W_dis_col = grijani + negrijani;
        }

        /// <summary>
        /// Ažurira ukupnu duljinu cjevovoda PTV-a.
        /// </summary>
        private void Azuriraj_L_W_dis_ukupno()
        {
            // This must follow Azuriraj_L_W_dis_col and the two outside-loop sums, because it adds
            // their results.
            L_W_dis_ukupno = L_W_dis_nc + L_W_dis_col;
        }

        /// <summary>
        /// Računa dnevni period rada cirkulacijske pumpe, t_W [h/dan].
        /// </summary>
        private double Izracunaj_T_w(RadCirkulacijskePetlje_Record radCirkulacijskePetlje, double l_l, double l_w, double h_lev, double n_lev)
        {
            double rezultat = 0;
            if (radCirkulacijskePetlje.ChkKontinuiran)
            {
                rezultat = 24;
            }
            else
            {
                // With the pump not running continuously, the daily run time is 10 h plus a term
                // that grows with the heated volume L_L·L_W·H_lev·N_lev. For example, 20·10·3·4
                // gives 0.32·2400 = 768, then 50/768 ≈ 0.0651, 1/(0.07 + 0.0651) ≈ 7.40, so t_W ≈
                // 17.40 h/dan. If any dimension is 0, 50/0 becomes +∞ in double arithmetic, 1/∞
                // becomes 0, and the result is exactly 10 h rather than an invalid number.
                rezultat = 10 + 1 / (0.07 + 50 / (0.32 * l_l * l_w * h_lev * n_lev));
            }
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Računa ukupan broj radnih sati cirkulacijske petlje u mjesecu.
        /// </summary>
        private double Izracunaj_T_uk_W(double t_W, double d_use_tj, double d)
        {
            double rezultat = 0;
            // The daily hours are scaled to the share of days in use. For example, 24 h, 7/7 and
            // 31 days give 744 h.
            rezultat = t_W * (d_use_tj / 7) * d;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečne radne sate cirkulacijske petlje.
        /// </summary>
        private void Azuriraj_T_uk_W()
        {
            for (int i = 0; i < 12; i++)
            {
                // MjesecCollection is indexed 0–11 in the same month order as the monthly arrays.
                Mjesec mjesec = MjesecCollection.Instance[i];
                T_uk_W_m[i] = Izracunaj_T_uk_W(T_w, D_use_tj, mjesec.BrojDana);
            }
        }

        /// <summary>
        /// Ažurira gubitke svake dionice cirkulacijske petlje (fizikalna metoda).
        /// </summary>
        private void Azuriraj_Q_W_dis_ls_col()
        {
            foreach (DionicaCjevovodaPTV dionica in DioniceCjevovoda)
            {
                // Only loop sections are recalculated, so their monthly losses are ready for
                // Azuriraj_Q_W_dis_ls_col_ukupno.
                if (dionica.CirkulacijskaPetlja_Record.Id == 1)
                {
                    dionica.Azuriraj_Q_H_dis_ls_col();
                }
            }
        }

        /// <summary>
        /// Zbraja mjesečne gubitke dionica cirkulacijske petlje (fizikalna metoda).
        /// </summary>
        private void Azuriraj_Q_W_dis_ls_col_ukupno()
        {
            // A new array is built and assigned at the end. With no loop sections, all 12 months
            // are 0.
            double[] zbroj = new double[12];
            foreach (DionicaCjevovodaPTV dionica in DioniceCjevovoda)
            {
                if (dionica.CirkulacijskaPetlja_Record.Id == 1)
                {
                    zbroj = SharedGlobals.ZbrojiMjesecneVrijednosti(zbroj, dionica.Q_W_dis_ls_col_m);
                }
            }
            Q_W_dis_ls_col_m = zbroj;
        }

        /// <summary>
        /// Ažurira mjesečne gubitke cirkulacijske petlje pojednostavljenom metodom.
        /// </summary>
        private void Azuriraj_Q_W_dis_ls_col_Pojednostavljena_metoda()
        {
            for (int i = 0; i < 12; i++)
            {
                // The insulation record's K is the per-metre factor used here.
                Q_W_dis_ls_col_m[i] = Izracunaj_Q_W_dis_ls_col(IzoliranostCirkulacijskePetlje_Record.K, L_W_dis_col, T_uk_W_m[i]);
            }
        }

        /// <summary>
        /// Računa gubitke cirkulacijske petlje pojednostavljenom metodom.
        /// </summary>
        private double Izracunaj_Q_W_dis_ls_col(double k, double l_W, double t_uk_W)
        {
            double rezultat = 0;
            // The simplified loop loss is k·L·hours divided by 1000. For example, k = 0.2, L = 50
            // m and 744 h give 7.44.
            rezultat = k * l_W * t_uk_W / 1000;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira udio duljine cirkulacijske petlje u grijanom prostoru.
        /// </summary>
        private void Azuriraj_R_W_dis_col_hs()
        {
            double rezultat = 0;
            // This is the heated share of the loop length. If both lengths are 0, 0/0 is not a
            // number and the share becomes 0, so the whole loop loss is booked to unheated space.
            rezultat = L_W_dis_col_hs / (L_W_dis_col_hs + L_W_dis_col_nhs);
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            R_W_dis_col_hs = rezultat;
        }

        /// <summary>
        /// Dijeli gubitke cirkulacijske petlje na grijani i negrijani prostor.
        /// </summary>
        private void Azuriraj_Q_W_dis_ls_col_Grijani_Negrijani()
        {
            for (int i = 0; i < 12; i++)
            {
                // The two parts always add up to the total loop loss, because the shares are R and
                // 1 − R.
                Q_W_dis_ls_col_GrijaniProstor_m[i] = Q_W_dis_ls_col_m[i] * R_W_dis_col_hs;
                Q_W_dis_ls_col_NegrijaniProstor_m[i] = Q_W_dis_ls_col_m[i] * (1 - R_W_dis_col_hs);
            }
        }

        /// <summary>
        /// Računa ukupne iskoristive toplinske gubitke.
        /// </summary>
        private double Izracunaj_Q_W_dis_rbl(double q_W_dis_ls_nc, double l_W_dis_hs, double l_W_dis_nhs, double q_W_dis_ls_col)
        {
            double rezultat = 0;
            // Only the heated-space share of the outside-loop losses is recoverable; the loop part
            // is added in full. If both lengths are 0, the result is not a number and becomes 0.
            rezultat = q_W_dis_ls_nc * (l_W_dis_hs / (l_W_dis_hs + l_W_dis_nhs)) + q_W_dis_ls_col;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Računa iskoristive toplinske gubitke cjevovoda izvan cirkulacijske petlje.
        /// </summary>
        private double Izracunaj_Q_W_dis_rbl_nc(double q_W_dis_ls_nc, double l_W_dis_hs, double l_W_dis_nhs)
        {
            double rezultat = 0;
            // This is the outside-loop loss scaled by the heated-length share. For example, 10 kWh
            // with 15 m heated and 5 m unheated gives 7.5. With no outside-loop pipe, the result
            // is 0.
            rezultat = q_W_dis_ls_nc * (l_W_dis_hs / (l_W_dis_hs + l_W_dis_nhs));
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečne iskoristive toplinske gubitke.
        /// </summary>
        private void Azuriraj_Q_W_dis_rbl_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_W_dis_rbl_nc_m[i] = Izracunaj_Q_W_dis_rbl_nc(Q_W_dis_ls_nc_m[i], L_W_dis_hs, L_W_dis_nhs);
                // Only the loop part in heated space counts as recoverable. This relies on
                // Azuriraj_Q_W_dis_ls_col_Grijani_Negrijani having run first in the same pass.
                Q_W_dis_rbl_col_m[i] = Q_W_dis_ls_col_GrijaniProstor_m[i];
                Q_W_dis_rbl_m[i] = Q_W_dis_rbl_nc_m[i] + Q_W_dis_rbl_col_m[i];
            }
        }

        /// <summary>
        /// Računa volumni protok u cirkulacijskoj petlji.
        /// </summary>
        private double Izracunaj_V(double q_W_dis_ls_col, double delta_Theta_W_gen, double t_W, double d, double d_use_tj)
        {
            double rezultat = 0;
            // The monthly loop loss is spread over the pump's monthly run hours and a 1.15·Δθ
            // factor. For example, Q = 7.44, Δθ = 5, t_W = 24 with 7 days of use and 31 days give
            // 7.44/(1.15·5·744) ≈ 0.00174. If there are zero run hours, the result is 0.
            rezultat = q_W_dis_ls_col / (1.15 * delta_Theta_W_gen * t_W * (d_use_tj / 7 * d));
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečni volumni protok u cirkulacijskoj petlji.
        /// </summary>
        private void Azuriraj_V()
        {
            for (int i = 0; i < 12; i++)
            {
                Mjesec mjesec = MjesecCollection.Instance[i];
                V_m[i] = Izracunaj_V(Q_W_dis_ls_col_m[i], Delta_Theta_W_gen, T_w, mjesec.BrojDana, D_use_tj);
            }
        }

        /// <summary>
        /// Računa najveću duljinu cjevovoda u cirkulacijskoj petlji, L_W,dis,col,max [m].
        /// </summary>
        private double Izracunaj_L_W_dis_col_max(double l_l, double n_lev, double h_lev)
        {
            double rezultat = 0;
            // This is twice the building length plus 2.5 m plus the riser height. For example, L_L
            // = 20, N_lev = 4 and H_lev = 3 give 2·(20 + 2.5 + 12) = 69 m.
            rezultat = 2 * (l_l + 2.5 + n_lev * h_lev);
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Računa pad tlaka u cirkulacijskoj petlji, Δp [kPa].
        /// </summary>
        private double Izracunaj_Delta_p(double l_W_dis_col_max, double delta_p_W_fittings, double delta_p_W_gen)
        {
            double rezultat = 0;
            // Pipe friction is taken as 0.1 kPa per metre of the longest loop path. Fittings and
            // the generator are added to it. For example, 69 m gives 6.9 kPa plus both drops.
            rezultat = 0.1 * l_W_dis_col_max + delta_p_W_fittings + delta_p_W_gen;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Računa projektnu hidrauličku snagu, P_hydr [W].
        /// </summary>
        private double Izracunaj_P_hydr(double delta_p, double v)
        {
            double rezultat = 0;
            // The constant 0.2778 scales the product Δp·V into P_hydr [W]. If V is 0, the
            // hydraulic power is 0.
            rezultat = 0.2778 * delta_p * v;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečnu projektnu hidrauličku snagu.
        /// </summary>
        private void Azuriraj_P_hydr_m()
        {
            for (int i = 0; i < 12; i++)
            {
                P_hydr_m[i] = Izracunaj_P_hydr(Delta_p, V_m[i]);
            }
        }

        /// <summary>
        /// Računa faktor energetske učinkovitosti, F_eff [-].
        /// </summary>
        private double Izracunaj_F_eff(bool poznatP_pmp, double p_pmp, double p_hydr, double b)
        {
            double rezultat = 0;
            if (poznatP_pmp)
            {
                // When the pump power is known, F_eff is the ratio of nominal electric power to
                // hydraulic power. If P_hydr is 0, the ratio is not finite and F_eff falls back to
                // 0.
                rezultat = p_pmp / p_hydr;
            }
            else
            {
                // When the pump power is not known, the estimate depends on b (1 or 2) and on
                // P_hydr in kW. With P_hydr = 0 it becomes 1.5·b/0.04, which is 37.5 for b = 1 and
                // 75 for b = 2.
                rezultat = 1.5 * b / (0.015 * Math.Pow(p_hydr / 1000, 0.74) + 0.04);
            }
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečni faktor energetske učinkovitosti.
        /// </summary>
        private void Azuriraj_F_eff_m()
        {
            for (int i = 0; i < 12; i++)
            {
                F_eff_m[i] = Izracunaj_F_eff(ChkKorisnickiUnos_P_pmp, P_pmp, P_hydr_m[i], B);
            }
        }

        /// <summary>
        /// Računa učinkovitost pumpe, E_pmp,eff.
        /// </summary>
        private double Izracunaj_E_pmp_eff(double f_eff, double c_pmp, int beta_D)
        {
            double rezultat = 0;
            // Beta_D is always 1, so Math.Pow(1, −0.94) is 1 and E_pmp,eff equals F_eff·C_pmp.
            rezultat = f_eff * c_pmp * Math.Pow(beta_D, -0.94);
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečnu učinkovitost pumpe.
        /// </summary>
        private void Azuriraj_E_pmp_eff_m()
        {
            for (int i = 0; i < 12; i++)
            {
                E_pmp_eff_m[i] = Izracunaj_E_pmp_eff(F_eff_m[i], FaktorRegulacijePumpe_Record.C_pmp, Beta_D);
            }
        }

        /// <summary>
        /// Računa pomoćnu energiju podsustava razvoda, W_W,dis,aux.
        /// </summary>
        private double Izracunaj_W_W_dis_aux(double p_hydr, double t_w, double d, double d_use_tj, double e_pmp_eff)
        {
            double rezultat = 0;
            // P_hydr is converted from W to kW and multiplied by the monthly run hours and
            // E_pmp,eff. For example, 2 W, 24 h, 31 days used every day and E = 40 give
            // 0.002·744·40 ≈ 59.5.
            rezultat = p_hydr / 1000 * t_w * (d_use_tj / 7 * d) * e_pmp_eff;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečnu pomoćnu energiju podsustava razvoda.
        /// </summary>
        private void Azuriraj_W_W_dis_aux_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Mjesec mjesec = MjesecCollection.Instance[i];
                W_W_dis_aux_m[i] = Izracunaj_W_W_dis_aux(P_hydr_m[i], T_w, mjesec.BrojDana, D_use_tj, E_pmp_eff_m[i]);
            }
        }

        /// <summary>
        /// Računa vraćenu pomoćnu energiju, Q_W,dis,aux,rvd.
        /// </summary>
        private double Izracunaj_Q_W_dis_aux_rvd(double w_W_dis_aux)
        {
            double rezultat = 0;
            // 75 % of the pump's auxiliary energy is counted as heat returned to the water. It is
            // subtracted from the input heat in Izracunaj_Q_W_dis_in.
            rezultat = 0.75 * w_W_dis_aux;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečnu vraćenu pomoćnu energiju.
        /// </summary>
        private void Azuriraj_Q_W_dis_aux_rvd_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_W_dis_aux_rvd_m[i] = Izracunaj_Q_W_dis_aux_rvd(W_W_dis_aux_m[i]);
            }
        }

        /// <summary>
        /// Računa iskoristivu pomoćnu energiju, Q_W,dis,aux,rbl.
        /// </summary>
        private double Izracunaj_Q_W_dis_aux_rbl(double k, double w_W_dis_aux)
        {
            double rezultat = 0;
            // The remaining 25 % is counted as heat given to the space, scaled by the
            // pump-location factor k. Together with the 75 % returned share, this never exceeds
            // W_W,dis,aux while k ≤ 1.
            rezultat = k * 0.25 * w_W_dis_aux;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečnu iskoristivu pomoćnu energiju.
        /// </summary>
        private void Azuriraj_Q_W_dis_aux_rbl_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_W_dis_aux_rbl_m[i] = Izracunaj_Q_W_dis_aux_rbl(SmjestajCirkulacijskeCrpke_Record.K, W_W_dis_aux_m[i]);
            }
        }

        /// <summary>
        /// Računa toplinsku energiju na ulazu u podsustav razvoda, Q_W,dis,in.
        /// </summary>
        private double Izracunaj_Q_W_dis_in(double q_W, double q_W_dis_aux_rvd, double q_W_dis_ls)
        {
            double rezultat = 0;
            // Input heat equals demand minus the returned pump heat plus all distribution losses.
            // For example, 100 − 0.75 + 12 = 111.25.
            rezultat = q_W - q_W_dis_aux_rvd + q_W_dis_ls;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Ažurira mjesečnu toplinsku energiju na ulazu u podsustav razvoda.
        /// </summary>
        private void Azuriraj_Q_W_dis_in_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_W_dis_in_m[i] = Izracunaj_Q_W_dis_in(Q_W_m[i], Q_W_dis_aux_rvd_m[i], Q_W_dis_ls_m[i]);
            }
        }

        /// <summary>
        /// Računa duljinu cirkulacijske petlje iz dimenzija zgrade, L_W,dis,col [m].
        /// </summary>
        private double Izracunaj_L_W_dis_col(double l_l, double l_w, double n_lev, double h_lev)
        {
            double rezultat = 0;
            // This estimates loop length from the building dimensions. For example, L_L = 20, L_W
            // = 10, N_lev = 4 and H_lev = 3 give 40 + 2.5 + 180 = 222.5 m.
            rezultat = 2 * l_l + 0.0125 * l_l * l_w + 0.075 * l_l * l_w * n_lev * h_lev;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }

        /// <summary>
        /// Prilagođava vidljivost i mogućnost uređivanja svojstava.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            // Grid attributes are changed only while the application is running and not during the
            // iterative calculation.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Running && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                // Insulation only affects the simplified loop loss, so it is shown only when the
                // physical method is off.
                MakePropertyBrowsable(this, "StrIzoliranostCirkulacijskePetlje_Record", !FizikalnaMetodaBool);
                // Either the known pump power or the b coefficient is shown, matching the branch
                // used in Izracunaj_F_eff.
                MakePropertyBrowsable(this, "StrP_pmp", ChkKorisnickiUnos_P_pmp);
                MakePropertyBrowsable(this, "StrB", !ChkKorisnickiUnos_P_pmp);
                MakePropertyBrowsable(this, "StrSustavGrijanja", SustavGrijanja != null);
                MakePropertyBrowsable(this, "StrSustavPripremePTV", SustavPripremePTV != null);
                // When the user enters t_W, the run-time field becomes editable and the loop
                // operating mode becomes read-only, since T_w then ignores the mode.
                base.EditAttribute<bool>("StrT_w", "isReadOnly", !ChkKorisnickiUnos_T_w);
                base.EditAttribute<bool>("StrRadCirkulacijskePetlje_Record", "isReadOnly", ChkKorisnickiUnos_T_w);
            }
        }

        /// <summary>
        /// Obavještava o promjeni vrijednosti svojstva ako nije pokrenut iterativni proračun.
        /// </summary>
        private new void OnPropertyValueChanged()
        {
            // This hides the base notification and suppresses it while the iterative calculation
            // runs, so the grid is not refreshed on every iteration.
            if (!TermotehnickiSustav.PokrenutIterativniProracun)
            {
                Logika.OnPropertyValueChanged();
            }
        }

        private void PodsustavRazvodaPTV_ProracunChange(object sender, EventArgs e)
        {
            // ProracunChanged is raised before the grid refresh, so listeners can recalculate
            // first.
            OnProracunChanged();
            this.OnPropertyValueChanged();
        }

        #endregion

        #region Events

        /// <summary>
        /// Događaj koji se javlja pri promjeni ulaznih podataka proračuna.
        /// </summary>
        private event EventHandler ProracunChange;

        /// <summary>
        /// Pokreće događaj ProracunChange.
        /// </summary>
        public void OnProracunChange()
        {
            // The event is not raised while loading, while global events are off or during the
            // iterative calculation. This keeps DB loading and iterations from cascading into
            // recalculation.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChange(this, null);
            }
        }

        /// <summary>
        /// Događaj koji se javlja nakon promjene proračuna.
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Pokreće događaj ProracunChanged.
        /// </summary>
        private void OnProracunChanged()
        {
            // The same gates as OnProracunChange apply here.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion

        #region cmb's

        /// <summary>
        /// Prikazuje popis svih instanci klase VrstaSustavaPTV_Record
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbVrstaSustavaPTV : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase VrstaSustavaPTV_Record
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = VrstaSustavaPTV_Collection.Instance.GetIdentifiedColumn<VrstaSustavaPTV_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase IzoliranostCirkulacijskePetlje_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbIzoliranostCirkulacijskePetlje : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase IzoliranostCirkulacijskePetlje_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = IzoliranostCirkulacijskePetlje_Collection.Instance.GetIdentifiedColumn<IzoliranostCirkulacijskePetlje_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase RadCirkulacijskePetlje_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbRadCirkulacijskePetlje : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase RadCirkulacijskePetlje_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = RadCirkulacijskePetlje_Collection.Instance.GetIdentifiedColumn<RadCirkulacijskePetlje_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase PadTlakaGeneratora_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbPadTlakaGeneratora : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase PadTlakaGeneratora_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = PadTlakaGeneratora_Collection.Instance.GetIdentifiedColumn<PadTlakaGeneratora_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis mogućih vrijednosti koeficijenta b
        /// </summary>
        /// <remarks>
        /// Lista prikazuje vrijednosti: 
        /// 1
        /// 2
        /// </remarks>
        internal class cmbVrstaZgrade : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis mogućih vrijednosti koeficijenta b
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis mogućih vrijednosti</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                string[] oznake = new string[2] { "1", "2" };
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase FaktorRegulacijePumpe_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbFaktorRegulacijePumpe : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase FaktorRegulacijePumpe_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = FaktorRegulacijePumpe_Collection.Instance.GetIdentifiedColumn<FaktorRegulacijePumpe_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase SmjestajCirkulacijskeCrpke_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbSmjestajCirkulacijskeCrpke : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase SmjestajCirkulacijskeCrpke_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = SmjestajCirkulacijskeCrpke_Collection.Instance.GetIdentifiedColumn<SmjestajCirkulacijskeCrpke_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase NacinZadavanjaDuljineCjevovoda_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbNacinZadavanjaDuljineCjevovoda : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase NacinZadavanjaDuljineCjevovoda_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = NacinZadavanjaDuljineCjevovoda_Collection.Instance.GetIdentifiedColumn<NacinZadavanjaDuljineCjevovoda_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase SmjestajCjevovoda_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbSmjestajCjevovoda : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase SmjestajCjevovoda_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = SmjestajCjevovoda_Collection.Instance.GetIdentifiedColumn<SmjestajCjevovoda_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis svih instanci klase VrstaDecentraliziranogRazvoda_Collection
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Naziv
        /// </remarks>
        internal class cmbVrstaDecentraliziranogRazvoda : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis svih instanci klase VrstaDecentraliziranogRazvoda_Collection
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis svih instanci</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                var oznake = VrstaDecentraliziranogRazvoda_Collection.Instance.GetIdentifiedColumn<VrstaDecentraliziranogRazvoda_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Prikazuje popis moguceih vrijednosti za promjenljivu tipa bool
        /// </summary>
        /// <remarks>
        /// Lista prikazuje svojstva klase: 
        /// Da
        /// Ne
        /// </remarks>
        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// Definira da li je popis ekskluzivan
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li je popis ekskluzivan</returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Dohvaća popis mogućih vrijednosti za promjenljivu tipa bool
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća popis moguceih vrijednosti za promjenljivu tipa bool</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                //Prikazuje popis svih podtipova 
                string[] oznake = new string[2] { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(oznake);
            }

            /// <summary>
            /// Definira prikazuju li se samo odredene vrijednosti
            /// </summary>
            /// <param name="context"></param>
            /// <returns>Vraća da li se prikazuju samo odredene vrijednosti</returns>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion
    }
}
