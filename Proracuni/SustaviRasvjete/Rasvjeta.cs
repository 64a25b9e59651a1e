namespace Proracuni.SustaviRasvjete
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.ComponentModel;
    using System.Diagnostics;
    using Proracuni.Zone;
    using Proracuni.RezultatProracuna;
    using Basics;
    using DataBase;

    /// <summary>
    /// Klasa Rasvjeta
    /// Objekt rasvjete koji ima proračun
    /// </summary>
    public class Rasvjeta : Logika, IDatabaseObject
    {
        #region Categories
        protected const string catOsnovniPodaci = "01. Osnovni podaci";
        protected const string catProracun = "02. Proračun";
        protected const string catRezultati = "03. Rezultati";
        #endregion Categories

        #region Initialisation and destruction

        /// <summary>
        /// Konstruktor bez parametara. Stvara novi zapis u bazi.
        /// </summary>
        public Rasvjeta()
        {
            // The table name and a fresh LENI must exist before CreateSQLInsert runs, because the
            // insert is built from this object's database properties, which include IdLENI.
            SetupFields();

            string command = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(command);
            // The Id comes from the row just inserted, and the default name "Rasvjeta <Id>" is
            // written back through Naziv's setter. Naziv issues its own UPDATE, so the insert must
            // happen first.
            this._id = ManageDB.GetLastInsertedId();
            this.Naziv = "Rasvjeta " + _id;

            // Visibility and the first recalculation run before events are subscribed. The setup
            // writes into LENI, and doing it in this order means those writes do not fire this
            // object's handlers.
            SetupNakonBaze();
            SubscribeEvents();

            InitializeErrorList();
            // Only newly created objects are validated here. The data-reader and id constructors
            // build the error list without calling CheckObjectValidity.
            CheckObjectValidity();
        }

        /// <summary>
        /// Konstruktor prima objekt zone kojoj rasvjeta pripada i stvara novi zapis u bazi.
        /// </summary>
        /// <param name="zona">Zona kojoj rasvjeta pripada</param>
        public Rasvjeta(Zona zona)
        {
            // The zone is stored directly in the field rather than through the Zona property. The
            // setter would issue an UPDATE for a row that does not exist yet; here IdZona goes
            // into the INSERT that follows instead.
            this._zona = zona;
            SetupFields();

            string command = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(command);
            this._id = ManageDB.GetLastInsertedId();
            this.Naziv = "Rasvjeta " + _id;

            SetupNakonBaze();
            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Inicijalizacija pomoću datareadera
        /// </summary>
        public Rasvjeta(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SetupNakonBaze();
            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Inicijalizacija pomoću identifikacijskog broja
        /// </summary>
        public Rasvjeta(int id)
        {
            SetupFields();
            // If no row has this id, FillObject is skipped and the object keeps the fresh LENI and
            // default values from SetupFields. SetupNakonBaze then runs on those defaults.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }

            // The reader is closed before SetupNakonBaze, which may run further database commands
            // through setters.
            dr.Close();
            SetupNakonBaze();
            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Priprema objekta
        /// </summary>
        protected virtual void SetupFields()
        {
            CorrespondingTable = "V3_Rasvjete";
            // Every instance starts with a new LENI. When loading from the database, the IdLENI
            // setter later replaces it with the stored LENI, so this one serves as a placeholder
            // until then.
            this.LENI = new LENI();
            // At this point A still holds its initial 0, so the area is copied again in the IdLENI
            // setter and in AzurirajProracun once A is known.
            this.LENI.Povrsina = this.A;
        }

        /// <summary>
        /// Nakon ispunjavanja varijabli objekta podacima iz baze
        /// </summary>
        protected virtual void SetupNakonBaze()
        {
            HandlePropertiesVisibility();
            AzurirajProracun();
        }

        /// <summary> 
        /// Punjenje objekta podacima iz baze
        /// </summary>
        /// <param name="dr"></param>
        protected void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception ex)
            {
                // The message is printed only for debugging, and the exception is then rethrown
                // unchanged, so a failed load still aborts the constructor.
                Debug.Print(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Subscribiranje potrebnih događaja u jednu metodu
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProracunChange += Rasvjeta_ProracunChange;
            this.LENI.ProracunChanged += LENI_ProracunChanged;
        }

        private void UnsubscribeEvents()
        {
            this.ProracunChange -= Rasvjeta_ProracunChange;
            this.LENI.ProracunChanged -= LENI_ProracunChanged;
        }


        /// <summary>
        /// Destruktor objekta čiji se parametar predaje kao this.
        /// </summary>
        /// <param name="objectToDispose">this objekt</param>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;

        }
        #endregion

        #region Getters and Setters

        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Rasvjeta";
            }
        }

        [PrimaryKey(true), DataBase(true), AutoIncrement(true)]
        [DefaultValue(""), ReadOnly(true)]
        [DisplayName("#"), Category(catOsnovniPodaci), PropertyOrder(100)]
        [Description("Identifikacijski broj rasvjete.")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _id;

        [DataBase(true)]
        [Category(catOsnovniPodaci)]
        public string Naziv
        {
            get
            {
                if (_naziv == null)
                {
                    _naziv = "";
                }
                return _naziv;
            }
            set
            {
                // Setting the same name again issues no UPDATE and raises no change notification.
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }
        private string _naziv;

        #region Virtualno svojstvo Zona
        [Browsable(false)]
        public Zona Zona
        {
            get { return _zona; }
            // Every assignment writes IdZona to the database, including assignments made while
            // loading through the IdZona setter.
            set
            {
                _zona = value;
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZona"));
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdZona
        {
            // Zero stands for "no zone" both when saving and when reading.
            get
            {
                if (Zona != null)
                {
                    return Zona.Id;
                }
                else
                {
                    return 0;
                }
            }
            // The zone is looked up in the in-memory collection by id. This property is assigned
            // when the row is read, so loading also passes through the Zona setter and its UPDATE.
            set { this.Zona = ZonaCollection.Instance.Find(value); }
        }

        private Zona _zona;
        #endregion

        #region Načini određivanja A
        /// <summary>
        /// Površina za koji se provodi proračun [m^2]
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double A
        {
            get { return _A; }
            set
            {
                // Only a real change triggers recalculation and saving. On a change, the
                // recalculation event fires before the value is persisted.
                if (_A != value)
                {
                    _A = value;
                    OnProracunChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "A"));
                }
            }
        }
        private double _A = 0.0d;



        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci), PropertyOrder(102)]
        [DisplayName("A"), Browsable(true), ReadOnly(false)]
        [ShortDescription("Površina prostorije ili djela zone za koji se računa rasvjeta. [m<sup>2</sup>]")]
        [Description("Površina prostorije ili djela zone za koji se računa rasvjeta. [m2]")]
        public string strA
        {
            get
            {
                // The display uses the current culture's decimal separator. The "0,00" default
                // assumes a comma separator.
                return string.Format("{0:0.00}", this.A);
            }
            // Input that does not parse becomes 0, because TryParse leaves its out value at zero.
            // Parsing uses the current culture and goes through float, so precision is limited to
            // single precision before the value is widened to double.
            set
            {
                float tryParsed;
                float.TryParse(value, out tryParsed);
                this.A = tryParsed;
            }
        }
        #endregion Načini određivanja A

        #region Složena metoda
        /// <summary>
        /// Korištenje složene metode
        /// </summary>
        [DefaultValue("Ne"), Category(catOsnovniPodaci)]
        [DisplayName("Složena metoda"), PropertyOrder(103)]
        [Description("Korištenje složene metode za LENI")]
        [TypeConverter(typeof(cmbBool))]
        public string strSlozenaMetoda
        {
            get
            {
                if (this.LENI.SlozenaMetodaBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool slozenaMetodaBool;
                // Any value other than exactly "Da" counts as false. This is how all the Da/Ne
                // string properties behave.
                if (value == "Da")
                {
                    slozenaMetodaBool = true;
                }
                else
                {
                    slozenaMetodaBool = false;
                }

                // LENI is written only when the value actually changes, which avoids an
                // unnecessary recalculation.
                if (this.LENI.SlozenaMetodaBool != slozenaMetodaBool)
                {
                    this.LENI.SlozenaMetodaBool = slozenaMetodaBool;
                }
            }
        }
        #endregion Složena metoda

        #region LENI

        [Browsable(false)]
        public LENI LENI
        {
            get { return _LENI; }
            set
            {
                // Every assignment persists IdLENI, including the assignment made during loading.
                _LENI = value;
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdLENI"));
            }
        }
        private LENI _LENI;

        [DataBase(true), Browsable(false)]
        public int IdLENI
        {
            get
            {
                if (this.LENI != null)
                {
                    return this.LENI.Id;
                }
                else
                {
                    return 0;
                }
            }
            // When the stored id is loaded, the stored LENI replaces the placeholder and receives
            // the current area. Because database columns are filled in order, A may not have been
            // read yet at this point, so AzurirajProracun copies the area again.
            set
            {
                this.LENI = LENI_Collection.Instance.Find(value);
                this.LENI.Povrsina = this.A;
            }
        }

        [Browsable(false)]
        public string strLENI_Vrijednost
        {
            get
            {
                if (this.LENI != null)
                {
                    return string.Format("{0:0.00}", this.LENI.Vrijednost);
                }
                else
                {
                    return "0,00";
                }
            }
        }
        #endregion LENI

        #region Opremljenost
        [DefaultValue("*"), Category(catProracun), Browsable(false)]
        [TypeConverter(typeof(cmbOpremljenost))]
        [DisplayName("Opremljenost prostorije"), Description("Razredi  standarda opremljenosti za sustave rasvjete"), Hidable(true), ReadOnly(false)]
        public string strOpremljenost
        {
            get
            {
                if (this.LENI.Opremljenost != null)
                {
                    return this.LENI.Opremljenost.Naziv;
                }
                else
                {
                    Opremljenost defOpremljenost = Opremljenost_Collection.Instance.GetDefault();
                    return defOpremljenost.Naziv;
                }
            }
            set
            {
                // Grid values have the form "<id>:<name>", matching GetIdentifiedColumn in the
                // converters. The id before the first colon selects the record. A value without a
                // colon makes Substring throw.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.LENI.Opremljenost = Opremljenost_Collection.Instance.Find(id);
            }
        }
        #endregion

        #region Odredivanje_F_A_faktora
        [DefaultValue("Kalkulacija za cijelu zgradu"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(false)]
        [TypeConverter(typeof(cmbOdredivanje_F_A))]
        [DisplayName("Određivanje F A"), Description("Način određivanja F A faktora")]
        [ShortName("Određivanje F<sub>A</sub>")]
        [ShortDescription("Način određivanja F<sub>A</sub> faktora")]
        public string strOdredivanje_F_A_faktora
        {
            get
            {
                if (this.LENI.Odredivanje_F_A_faktora != null)
                {
                    return this.LENI.Odredivanje_F_A_faktora.Naziv;
                }
                else
                {
                    Odredivanje_F_A_Faktora defFActor = Odredivanje_F_A_Faktora_Collection.Instance.GetDefault();
                    return defFActor.Naziv;
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.LENI.Odredivanje_F_A_faktora = Odredivanje_F_A_Faktora_Collection.Instance.Find(id);
            }
        }
        #endregion Odredivanje_F_A_faktora

        #region TipZgrade
        [DefaultValue("Ured"), Category(catProracun), ReadOnly(false), Hidable(true), Browsable(false)]
        [DisplayName("Tip zgrade"), Description("Odabir tipa zgrade"), TypeConverter(typeof(cmbTipZgrade))]
        public string strTipZgrade
        {
            get
            {
                if (this.LENI.TipZgrade != null)
                {
                    return this.LENI.TipZgrade.Naziv;
                }
                else
                {
                    TipZgrade defTipZgrade = TipZgrade_Collection.Instance.GetDefault();
                    return defTipZgrade.Naziv;
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.LENI.TipZgrade = TipZgrade_Collection.Instance.Find(id);
            }
        }
        #endregion TipZgrade

        #region TipProstorije
        [Category(catProracun), Hidable(true), Browsable(false)]
        [DisplayName("Tip prostorije"), Description("Odabir tipa prostorije"), ReadOnly(false)]
        [TypeConverter(typeof(cmbTipProstorije))]
        public string strTipProstorije
        {
            get
            {
                if (this.LENI.TipProstorije != null)
                {
                    return this.LENI.TipProstorije.Naziv;
                }
                else
                {
                    // This default depends on the building type, so it requires LENI.TipZgrade to
                    // be set.
                    TipProstorije defTipProstorije = TipProstorije_Collection.Instance.GetDefault(this.LENI.TipZgrade.Id);
                    return defTipProstorije.Naziv;
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.LENI.TipProstorije = TipProstorije_Collection.Instance.Find(id);
            }
        }
        #endregion TipProstorije

        #region Vrsta detekcije prisutnosti
        [DefaultValue("Sustavi bez detekcije prisutnosti/odsutnosti"), Category(catProracun), Hidable(true), Browsable(true)]
        [DisplayName("Detekcija prisutnosti"), Description("Odabir sustava sa ili bez detekcije prisutnosti/odsutnosti"), ReadOnly(false)]
        [TypeConverter(typeof(cmbDetekcijaPrisutnostiOdsutnosti))]
        public string strDetekcijaPrisutnostiOdsutnosti
        {
            get
            {
                if (this.LENI.DetekcijaPrisutnostiOdsutnosti != null)
                {
                    return this.LENI.DetekcijaPrisutnostiOdsutnosti.Naziv;
                }
                else
                {
                    DetekcijaPrisutnostiOdsutnosti defDetekcijaPrisutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.GetDefault();
                    return defDetekcijaPrisutnosti.Naziv;
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.LENI.DetekcijaPrisutnostiOdsutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.Find(id);
            }
        }
        #endregion Vrsta detekcije prisutnosti

        #region Vrsta kontrole rasvjete
        [DefaultValue("Manual"), Category(catProracun), Hidable(true), Browsable(true)]
        [DisplayName("Kontrola rada rasvjete"), Description("Odabir vrste kontrole rada rasvjete"), ReadOnly(false)]
        [TypeConverter(typeof(cmbKontrolaRadaRasvjete))]
        public string strKontrolaRadaRasvjete
        {
            get
            {
                if (this.LENI.KontrolaRadaRasvjete != null)
                {
                    return this.LENI.KontrolaRadaRasvjete.Naziv;
                }
                else
                {
                    KontrolaRadaRasvjete defKontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.GetDefault();
                    return defKontrolaRadaRasvjete.Naziv;
                }
            }
            set
            {
                // Accepts either a bare id or "<id>:<name>". A bare number with no colon is parsed
                // as the id directly.
                if (value.IndexOf(":") == -1)
                {
                    int id = Int32.Parse(value);
                    this.LENI.KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find(id);
                }
                else
                {
                    int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    this.LENI.KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find(id);
                }
            }
        }
        #endregion Vrsta kontrole rasvjete

        #region NacinRadaRegulacije
        [DefaultValue("(uključi/isključi)"), Category(catProracun), Hidable(true), Browsable(true)]
        [DisplayName("Način rada regulacije"), Description("Odabir način rada regulacije kontrole rasvjete"), ReadOnly(false)]
        [TypeConverter(typeof(cmbNacinRadaRegulacije))]
        public string strNacinRadaRegulacije
        {
            get
            {
                if (this.LENI.NacinRadaRegulacije != null)
                {
                    return this.LENI.NacinRadaRegulacije.Naziv;
                }
                else
                {
                    NacinRadaRegulacije defNacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.GetDefault();
                    return defNacinRadaRegulacije.Naziv;
                }
            }
            set
            {

                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.LENI.NacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.Find(id);

            }
        }
        #endregion NacinRadaRegulacije

        #region Odabir korisničkog unosa Pn
        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Korisnički unos P n")]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Korisnički unos P<sub>n</sub>")]
        [ShortDescription("Odabir korisničkog unosa P<sub>n</sub>")]
        [Description("Odabir korisničkog unosa P n")]
        public string strKorisnickiUnos_P_n
        {
            get
            {
                if (this.LENI.KorisnickiUnos_P_n_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool korisnickiUnosBool;
                if (value == "Da")
                {
                    korisnickiUnosBool = true;
                }
                else
                {
                    korisnickiUnosBool = false;
                }

                if (this.LENI.KorisnickiUnos_P_n_Bool != korisnickiUnosBool)
                {
                    this.LENI.KorisnickiUnos_P_n_Bool = korisnickiUnosBool;
                }

            }
        }
        #endregion Odabir korisničkog unosa Pn

        #region P_n
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("P n [W/m<sup>2</sup>]"), Description("Specifična nazivna snaga rasvjete [W/m<sup>2</sup>]")]
        public string strP_n
        {
            // Read-only P n and the user-entered P n both display LENI.P_n. Which of the two rows
            // is shown is decided in HandlePropertiesVisibility.
            get { return string.Format("{0:0.00}", this.LENI.P_n); }
        }
        #endregion P_n

        #region strP_nKorisnicki
        [DefaultValue("0,00"), Category(catProracun), Browsable(false), Hidable(true), ReadOnly(false)]
        [DisplayName("P<sub>n</sub> [W]"), Description("ukupna instalirana snaga rasvjete u zoni [W]")]
        public string strP_nKorisnicki
        {
            get { return string.Format("{0:0.00}", this.LENI.P_n); }
            set
            {
                // Input that does not parse is ignored and the previous value stays in place,
                // unlike strA, which falls back to 0.
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.P_n = tryParse;
                }
            }
        }
        #endregion strP_nKorisnicki

        #region Odabir izracuna F_C

        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Izračun F C"), Browsable(true), Hidable(true), ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Izračun F<sub>C</sub>")]
        [ShortDescription("Odabir računa li se faktor F<sub>C</sub> ili se vrijednost uzima iz tablice")]
        [Description("Odabir računa li se faktor F C ili se vrijednost uzima iz tablice")]
        public string strIzracun_F_C
        {
            get
            {
                if (this.LENI.Izracun_F_C_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool izracun_F_C_Bool;
                if (value == "Da")
                {
                    izracun_F_C_Bool = true;
                }
                else
                {
                    izracun_F_C_Bool = false;
                }

                if (this.LENI.Izracun_F_C_Bool != izracun_F_C_Bool)
                {
                    this.LENI.Izracun_F_C_Bool = izracun_F_C_Bool;
                }
            }
        }
        #endregion Odabir izracuna F_C

        #region CTE
        [DefaultValue("Bez CTE"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(false)]
        [DisplayName("CTE"), Description("Sustav kontrole konstantne rasvjetljenosti")]
        [TypeConverter(typeof(cmbCTE))]
        public string strCTE
        {
            get
            {
                if (this.LENI.CTE != null)
                {
                    return this.LENI.CTE.Naziv;
                }
                else
                {
                    // An empty string is shown when no CTE is selected; there is no default from
                    // the collection here.
                    return "";
                }
            }
            set
            {
                if (value.IndexOf(":") == -1)
                {
                    int id = Int32.Parse(value);
                    this.LENI.CTE = CTE_Collection.Instance.Find(id);
                }
                else
                {
                    int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    this.LENI.CTE = CTE_Collection.Instance.Find(id);
                }
            }
        }

        #endregion CTE

        #region strMF
        [DefaultValue("1,00"), Category(catProracun), Browsable(false), Hidable(true), ReadOnly(false)]
        [DisplayName("MF"), Description("Faktor održavanja")]
        public string strMF
        {
            get
            {
                return string.Format("{0:0.00}", this.LENI.MF);
            }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.MF = tryParse;
                }
            }
        }
        #endregion strMF

        #region Faktor konstantnosti osvijetljenosti
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("F C"), Description("Faktor konstantnosti osvijetljenosti")]
        [ShortName("F<sub>C</sub>")]
        public string strF_C
        {
            get { return string.Format("{0:0.00}", this.LENI.F_C); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.F_C = tryParse;
                }
            }
        }
        #endregion Faktor konstantnosti osvijetljenosti

        #region Odabir izracuna F_O

        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Izračun F O"), Browsable(true), Hidable(true), ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Izračun F<sub>O</sub>")]
        [ShortDescription("Odabir računa li se faktor F<sub>O</sub> ili se vrijednost uzima iz tablice")]
        [Description("Odabir računa li se faktor F O ili se vrijednost uzima iz tablice")]
        public string strIzracun_F_O
        {
            get
            {
                if (this.LENI.Izracun_F_O_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool izracun_F_O_Bool;
                if (value == "Da")
                {
                    izracun_F_O_Bool = true;
                }
                else
                {
                    izracun_F_O_Bool = false;
                }

                if (this.LENI.Izracun_F_O_Bool != izracun_F_O_Bool)
                {
                    this.LENI.Izracun_F_O_Bool = izracun_F_O_Bool;
                }
            }
        }
        #endregion Odabir izracuna F_O

        #region F_OC
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("F OC"), Description("Faktor ovisnosti kontrole upravljanja rasvjete o okupiranosti prostora")]
        [ShortName("F<sub>OC</sub>")]
        public string strF_OC
        {
            get { return string.Format("{0:0.00}", this.LENI.F_OC); }
        }
        #endregion F_OC

        #region F_A
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("F A"), Description("Faktor odsutnosti")]
        [ShortName("F<sub>A</sub>")]
        public string strF_A
        {
            get { return string.Format("{0:0.00}", this.LENI.F_A); }
        }
        #endregion F_A

        #region F_O
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("F O"), Description("Faktor okupiranosti prostora")]
        [ShortName("F<sub>O</sub>")]
        public string strF_O
        {
            get { return string.Format("{0:0.00}", this.LENI.F_O); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.F_O = tryParse;
                }
            }
        }
        #endregion F_O

        #region Odabir izracuna F_D

        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Izračun F D"), Browsable(true), Hidable(true), ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Izračun F<sub>D</sub>")]
        [ShortDescription("Odabir računa li se faktor F<sub>D</sub> ili se vrijednost uzima iz tablice")]
        [Description("Odabir računa li se faktor F D ili se vrijednost uzima iz tablice")]
        public string strIzracun_F_D
        {
            get
            {
                if (this.LENI.Izracun_F_D_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool izracun_F_D_Bool;
                if (value == "Da")
                {
                    izracun_F_D_Bool = true;
                }
                else
                {
                    izracun_F_D_Bool = false;
                }

                if (this.LENI.Izracun_F_D_Bool != izracun_F_D_Bool)
                {
                    this.LENI.Izracun_F_D_Bool = izracun_F_D_Bool;
                }
            }
        }
        #endregion Odabir izracuna F_D

        #region Faktor količine dnevne svjetlosti F_D_S
        [DefaultValue("300 lx"), Category(catProracun), Browsable(false), Hidable(true), ReadOnly(false)]
        [DisplayName("F D,S")]
        [ShortName("F<sub>D,S</sub>")]
        [Description("Faktor količine dnevne svjetlosti F D,S")]
        [ShortDescription("Faktor količine dnevne svjetlosti F<sub>D,S</sub>")]
        [TypeConverter(typeof(cmbF_D_S))]
        public string strF_D_S_Faktor
        {
            get
            {
                if (this.LENI.F_D_S_Faktor != null)
                {
                    return this.LENI.F_D_S_Faktor.Naziv;
                }
                else
                {
                    F_D_S_Faktor defFActor = F_D_S_Faktor_Collection.Instance.GetDefault();
                    return defFActor.Naziv;
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.LENI.F_D_S_Faktor = F_D_S_Faktor_Collection.Instance.Find(id);
            }
        }
        #endregion Faktor količine dnevne svjetlosti F_D_S

        #region Faktor količine dnevne svjetlosti F_D_S
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("F D,S"), Description("Faktor količine dnevne svjetlosti ")]
        [ShortName("F<sub>D,S</sub>")]
        public string strF_D_S
        {
            // This reads the factor record directly and requires LENI.F_D_S_Faktor to be set.
            get { return string.Format("{0:0.00}", this.LENI.F_D_S_Faktor.F_D_S); }
        }
        #endregion Faktor količine dnevne svjetlosti F_D_S

        #region F_D_C
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("F D,C"), Description("Faktora iskorištenja dnevne svjetlosti ")]
        [ShortName("F<sub>D,C</sub>")]
        public string strF_D_C
        {
            get { return string.Format("{0:0.00}", this.LENI.F_D_C); }
        }
        #endregion F_D_C

        #region F_D
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("F D"), Description("Faktor ovisnosti o dnevnoj svjetlosti ")]
        [ShortName("F<sub>D</sub>")]
        public string strF_D
        {
            get { return string.Format("{0:0.00}", this.LENI.F_D); }
            set
            {
                if (Double.TryParse(value, out double tryParse))
                {
                    this.LENI.F_D = tryParse;
                }
            }
        }
        #endregion F_D

        #region Odabir korisničkog unosa t_D
        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Korisnički unos t D")]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Korisnički unos t<sub>D</sub>")]
        [ShortDescription("Odabir korisničkog unosa t<sub>D</sub>")]
        [Description("Odabir korisničkog unosa t D")]
        public string strKorisnickiUnos_t_D
        {
            get
            {
                if (this.LENI.KorisnickiUnos_t_D_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool korisnickiUnosBool;
                if (value == "Da")
                {
                    korisnickiUnosBool = true;
                }
                else
                {
                    korisnickiUnosBool = false;
                }

                if (this.LENI.KorisnickiUnos_t_D_Bool != korisnickiUnosBool)
                {
                    this.LENI.KorisnickiUnos_t_D_Bool = korisnickiUnosBool;
                }

            }
        }

        #endregion Odabir korisničkog unosa t_D

        #region t_D
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("t D"), Description("Radno vrijeme rasvjete za razdoblje dana (h)")]
        [ShortName("t<sub>D</sub>")]
        public string strT_D
        {
            get { return string.Format("{0:0.00}", this.LENI.T_D); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.T_D = tryParse;
                }
            }
        }
        #endregion t_D

        #region Odabir korisničkog unosa t_N
        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Korisnički unos t N")]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Korisnički unos t<sub>N</sub>")]
        [ShortDescription("Odabir korisničkog unosa t<sub>N</sub>")]
        [Description("Odabir korisničkog unosa t N")]
        public string strKorisnickiUnos_t_N
        {
            get
            {
                if (this.LENI.KorisnickiUnos_t_N_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool korisnickiUnosBool;
                if (value == "Da")
                {
                    korisnickiUnosBool = true;
                }
                else
                {
                    korisnickiUnosBool = false;
                }

                if (this.LENI.KorisnickiUnos_t_N_Bool != korisnickiUnosBool)
                {
                    this.LENI.KorisnickiUnos_t_N_Bool = korisnickiUnosBool;
                }

            }
        }
        #endregion Odabir korisničkog unosa t_N

        #region t_N
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("t N"), Description("Radno vrijeme rasvjete za razdoblje noći (h) ")]
        [ShortName("t<sub>N</sub>")]
        public string strT_N
        {
            get { return string.Format("{0:0.00}", this.LENI.T_N); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.T_N = tryParse;
                }
            }
        }
        #endregion t_N

        #region Odabir korisničkog unosa Ppc
        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Korisnički unos P pc")]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Korisnički unos P<sub>pc</sub>")]
        [ShortDescription("Odabir korisničkog unosa P<sub>pc</sub>")]
        [Hidable(true), Browsable(false)]
        [Description("Odabir korisničkog unosa P pc")]
        public string strKorisnickiUnos_P_pc
        {
            get
            {
                if (this.LENI.KorisnickiUnos_P_pc_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool korisnickiUnosBool;
                if (value == "Da")
                {
                    korisnickiUnosBool = true;
                }
                else
                {
                    korisnickiUnosBool = false;
                }

                if (this.LENI.KorisnickiUnos_P_pc_Bool != korisnickiUnosBool)
                {
                    this.LENI.KorisnickiUnos_P_pc_Bool = korisnickiUnosBool;
                }

            }
        }
        #endregion

        #region P_pc
        [DefaultValue("0,00"), Category(catProracun), Browsable(false), Hidable(true), ReadOnly(true)]
        [DisplayName("P pc"), Description("Ukupno instalirano parazitno opterećenje sustava kontrole rasvjete (W)")]
        [ShortName("P<sub>pc</sub>")]
        public string strP_pc
        {
            get { return string.Format("{0:0.00}", this.LENI.P_pc); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.P_pc = tryParse;
                }
            }
        }
        #endregion P_pc

        #region Odabir korisničkog unosa Pem
        [DefaultValue("Ne"), Category(catProracun)]
        [DisplayName("Korisnički unos P em")]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Korisnički unos P<sub>em</sub>")]
        [ShortDescription("Odabir korisničkog unosa P<sub>em</sub>")]
        [Hidable(true), Browsable(false)]
        [Description("Odabir korisničkog unosa P em")]
        public string strKorisnickiUnos_P_em
        {
            get
            {
                if (this.LENI.KorisnickiUnos_P_em_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool korisnickiUnosBool;
                if (value == "Da")
                {
                    korisnickiUnosBool = true;
                }
                else
                {
                    korisnickiUnosBool = false;
                }

                if (this.LENI.KorisnickiUnos_P_em_Bool != korisnickiUnosBool)
                {
                    this.LENI.KorisnickiUnos_P_em_Bool = korisnickiUnosBool;
                }

            }
        }

        #endregion Odabir korisničkog unosa Pem

        #region P_em
        [DefaultValue("0,00"), Category(catProracun), Browsable(false), Hidable(true), ReadOnly(true)]
        [DisplayName("P em"), Description("Ukupno instalirano napajanje baterija sigurnosne rasvjete (W)")]
        [ShortName("P<sub>em</sub>")]
        public string strP_em
        {
            get { return string.Format("{0:0.00}", this.LENI.P_em); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.P_em = tryParse;
                }
            }
        }
        #endregion P_em

        #region Odabir korisničkog unosa te
        [DefaultValue("Da"), Category(catProracun)]
        [DisplayName("Korisnički unos t e")]
        [TypeConverter(typeof(cmbBool))]
        [ShortName("Korisnički unos t<sub>e</sub>")]
        [ShortDescription("Odabir korisničkog unosa t<sub>e</sub>")]
        [ReadOnly(true), Browsable(false), Hidable(true)]
        [Description("Odabir korisničkog unosa t e")]
        public string strKorisnickiUnos_t_e
        {
            get
            {
                if (this.LENI.KorisnickiUnos_t_e_Bool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool korisnickiUnosBool;
                if (value == "Da")
                {
                    korisnickiUnosBool = true;
                }
                else
                {
                    korisnickiUnosBool = false;
                }

                if (this.LENI.KorisnickiUnos_t_e_Bool != korisnickiUnosBool)
                {
                    this.LENI.KorisnickiUnos_t_e_Bool = korisnickiUnosBool;
                }

            }
        }

        #endregion Odabir korisničkog unosa t_e

        #region t_e
        [DefaultValue("0,00"), Category(catProracun), Browsable(false), Hidable(true), ReadOnly(true)]
        [DisplayName("t e"), Description("Vrijeme potrebno za punjenje baterija sigurnosne rasvjete (h)")]
        [ShortName("t<sub>e</sub>")]
        public string strT_e
        {
            get { return string.Format("{0:0.00}", this.LENI.T_e); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.T_e = tryParse;
                }
            }
        }
        #endregion t_e

        #region LENI
        [DefaultValue("0,00"), Category(catProracun), Browsable(true), Hidable(true), ReadOnly(true)]
        [DisplayName("LENI"), Description("Energijski numerički indikator rasvjete (kWh/m2a)")]
        [ShortDescription("Energijski numerički indikator rasvjete (kWh/m<sup>2</sup>a)")]
        public string strLENI
        {
            get { return string.Format("{0:0.00}", this.LENI.Vrijednost); }
            set
            {
                if (double.TryParse(value, out double tryParse))
                {
                    this.LENI.Vrijednost = tryParse;
                }
            }
        }
        #endregion LENI

        #region WT
        [DefaultValue("0,00"), Category(catProracun), Browsable(false), Hidable(true), ReadOnly(true)]
        [DisplayName("W<sub>t</sub>"), Description("Ukupna energija potrebna za rasvjetu [kWh]"), ShortDescription("Ukupna energija potrebna za rasvjetu [kWh]")]
        public string strW
        {
            // This returns the LENI value, the same number strLENI shows. Only one of the two is
            // visible, depending on the detailed method.
            get { return string.Format("{0:0.00}", this.LENI.Vrijednost); }
        }
        #endregion WT

        #region Električna energija potrebna za rasvjetu
        /// <summary>
        /// Električna energija potrebna za rasvjetu [kWh]
        /// </summary>
        [Browsable(false)]
        public double E_L
        {
            get { return _E_L; }
            set
            {
                if (_E_L != value)
                {
                    _E_L = value;

                    OnPropertyValueChanged();
                }
            }
        }
        private double _E_L = 0.0d;

        [DefaultValue("0,00"), Category(catRezultati), PropertyOrder(105)]
        [DisplayName("E L"), Browsable(true), ReadOnly(true)]
        [Description("Električna energija potrebna za rasvjetu [kWh].")]
        public string strE_L
        {
            get
            {
                return string.Format("{0:0.00}", this.E_L);
            }
        }
        #endregion Električna energija potrebna za rasvjetu

        #region Faktor primarne energije
        /// <summary>
        /// f p - Faktor primarne energije [-]
        /// </summary>
        [Browsable(false)]
        public double F_p
        {
            get { return _F_p; }
        }
        /// <summary>
        /// f p is read once per instance, when the field is initialised, from the energy source
        /// flagged IsElektricna = 1. A later change to that factor in the collection does not reach
        /// an existing Rasvjeta.
        /// </summary>
        private double _F_p = PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1).Faktor;

        [DefaultValue("0,00"), Category(catRezultati), PropertyOrder(106)]
        [DisplayName("f p"), Browsable(true), ReadOnly(true)]
        [Description("Faktor primarne energije [-].")]
        public string strF_p
        {
            get
            {
                return string.Format("{0:0.0000}", F_p);
            }
        }
        #endregion Faktor primarne energije

        #region Primarna energija potrebna za rasvjetu
        /// <summary>
        /// E_prim,L - Primarna energija potrebna za rasvjetu uz konverzijski faktor primarne energije f p = 3 [kWh]
        /// </summary>
        [Browsable(false)]
        public double E_prim_L
        {
            get { return _E_prim_L; }
            set
            {
                if (_E_prim_L != value)
                {
                    _E_prim_L = value;

                    OnPropertyValueChanged();
                }
            }
        }
        private double _E_prim_L = 0.0d;

        [DefaultValue("0,00"), Category(catRezultati), PropertyOrder(107)]
        [DisplayName("E prim,L"), Browsable(true), ReadOnly(true)]
        [Description("Primarna energija potrebna za rasvjetu uz konverzijski faktor primarne energije f p = 3 [kWh].")]
        public string strE_prim_L
        {
            get
            {
                return string.Format("{0:0.00}", E_prim_L);
            }
        }
        #endregion Primarna energija potrebna za rasvjetu
        #endregion Getters and Setters

        private void HandlePropertiesVisibility()
        {
            // This runs first because for building type 9 it forces the user-input and calculation
            // flags to true. Every visibility and read-only decision below reads those flags, so
            // they must be settled before the rest of the method.
            HandleTipZgradeOstalo();

            MakePropertyBrowsable(this, "strP_nKorisnicki", this.LENI.KorisnickiUnos_P_n_Bool);
            MakePropertyBrowsable(this, "strP_n", !this.LENI.KorisnickiUnos_P_n_Bool);
            MakePropertyBrowsable(this, "strT_e", this.LENI.SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strP_pc", this.LENI.SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strP_em", this.LENI.SlozenaMetodaBool);

            MakePropertyBrowsable(this, "strMF", this.LENI.Izracun_F_C_Bool);
            MakePropertyBrowsable(this, "strF_A", this.LENI.Izracun_F_O_Bool);
            MakePropertyBrowsable(this, "strF_OC", this.LENI.Izracun_F_O_Bool);
            MakePropertyBrowsable(this, "strF_D_S_Faktor", this.LENI.Izracun_F_D_Bool);
            MakePropertyBrowsable(this, "strF_D_S", this.LENI.Izracun_F_D_Bool);
            MakePropertyBrowsable(this, "strF_D_C", this.LENI.Izracun_F_D_Bool);

            MakePropertyBrowsable(this, "strKorisnickiUnos_P_pc", this.LENI.SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strKorisnickiUnos_P_em", this.LENI.SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strW", this.LENI.SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strLENI", !this.LENI.SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strCTE", !this.LENI.Izracun_F_C_Bool);

            EditAttribute<bool>("strP_n", "isReadOnly", !this.LENI.KorisnickiUnos_P_n_Bool);
            EditAttribute<bool>("strT_D", "isReadOnly", !this.LENI.KorisnickiUnos_t_D_Bool);
            EditAttribute<bool>("strT_N", "isReadOnly", !this.LENI.KorisnickiUnos_t_N_Bool);
            EditAttribute<bool>("strT_e", "isReadOnly", !this.LENI.KorisnickiUnos_t_e_Bool);
            EditAttribute<bool>("strP_pc", "isReadOnly", !this.LENI.KorisnickiUnos_P_pc_Bool);
            EditAttribute<bool>("strP_em", "isReadOnly", !this.LENI.KorisnickiUnos_P_em_Bool);

            // The flag starts as true and is only ever set to true again, so the equipment class
            // and building type rows are always shown.
            bool visibleOpremljenostTipZgrade = true;
            if (!this.LENI.KorisnickiUnos_P_n_Bool ||
                !this.LENI.KorisnickiUnos_t_D_Bool ||
                !this.LENI.KorisnickiUnos_t_N_Bool ||
                (this.LENI.KorisnickiUnos_P_pc_Bool == false && this.LENI.SlozenaMetodaBool == true) ||
                (this.LENI.KorisnickiUnos_P_em_Bool == false && this.LENI.SlozenaMetodaBool == true) || this.LENI.SlozenaMetodaBool == true)
            {
                visibleOpremljenostTipZgrade = true;
            }

            MakePropertyBrowsable(this, "strOpremljenost", visibleOpremljenostTipZgrade);
            MakePropertyBrowsable(this, "strTipZgrade", visibleOpremljenostTipZgrade);

            // Order matters here. HandleSlozenaMetoda sets the control field read-only only for
            // presence detection 1, then HandleBrzaMetoda writes the same attribute again. The
            // second call therefore overrides the first, so swapping the two calls changes which
            // rule wins.
            HandleSlozenaMetoda();
            HandleBrzaMetoda();

            OnPropertyValueChanged();
        }

        private void HandleBrzaMetoda()
        {
            // The quick-method lock applies only when building type 5 is paired with equipment
            // class 2, and only while F C is not calculated; in that case CTE is forced to entry 2
            // and the CTE field becomes read-only. Otherwise the field stays editable and CTE is
            // left as it is.
            bool readonlyCTE = (this.LENI.TipZgrade.Id == 5 && this.LENI.Opremljenost.Id == (int)Opremljenost_Collection.Opremljenost_Enum.Dobro) ? !this.LENI.Izracun_F_C_Bool : false; //brza metoda
            // For building types 5 and 7 the lighting control is forced to entry 1 and locked
            // while F D is not calculated. The same flag is later reapplied by HandleSlozenaMetoda
            // through "strKontrolaRadaRasvjete", and whichever call runs last decides the
            // read-only state.
            bool readonlyKontrolaRadaRasvjete = (this.LENI.TipZgrade.Id == 5 || this.LENI.TipZgrade.Id == 7) ? !this.LENI.Izracun_F_D_Bool : false;

            if (readonlyCTE)
            {
                this.LENI.CTE = CTE_Collection.Instance.Find((int)CTE_Collection.CTE_Enum.SaCTE);
            }
            if (readonlyKontrolaRadaRasvjete)
            {
                this.LENI.KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find((int)KontrolaRadaRasvjete_Collection.Enums.Manual);
            }

            EditAttribute<bool>("strCTE", "isReadOnly", readonlyCTE);
            EditAttribute<bool>("strKontrolaRadaRasvjete", "isReadOnly", readonlyKontrolaRadaRasvjete);
        }

        private void HandleSlozenaMetoda()
        {
            bool readonlyKontrolaRadaRasvjete = false;
            // With presence detection 1 the lighting control is fixed to entry 1 and cannot be
            // edited. Every other detection type leaves the current control value in place.
            if (this.LENI.DetekcijaPrisutnostiOdsutnosti.Id == (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.BezDetekcije)
            {
                this.LENI.KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find((int)KontrolaRadaRasvjete_Collection.Enums.Manual);
                readonlyKontrolaRadaRasvjete = true;
            }
            EditAttribute<bool>("strKontrolaRadaRasvjete", "isReadOnly", readonlyKontrolaRadaRasvjete);

            // The room type is shown only when F A is determined by method 2. The room-type list
            // (cmbTipProstorije) and its default both depend on the selected building type.
            bool visibleTipProstorije = this.LENI.Odredivanje_F_A_faktora.Id == (int)Odredivanje_F_A_Faktora_Collection.Enums.PojedinacneProstorije;
            MakePropertyBrowsable(this, "strTipProstorije", visibleTipProstorije);
        }

        private void HandleTipZgradeOstalo()
        {
            // Building type 9 always uses user-entered P n, t D and t N and calculated F C and F
            // D, and the user cannot switch those selectors off. Any other type leaves the flags
            // at their stored values and makes the selectors editable again.
            if (this.LENI.TipZgrade.Id == 9)
            {
                this.LENI.KorisnickiUnos_P_n_Bool = true;
                this.LENI.KorisnickiUnos_t_D_Bool = true;
                this.LENI.KorisnickiUnos_t_N_Bool = true;
                this.LENI.Izracun_F_C_Bool = true;
                this.LENI.Izracun_F_D_Bool = true;

                EditAttribute<bool>("strKorisnickiUnos_P_n", "isReadOnly", true);
                EditAttribute<bool>("strKorisnickiUnos_t_D", "isReadOnly", true);
                EditAttribute<bool>("strKorisnickiUnos_t_N", "isReadOnly", true);
                EditAttribute<bool>("strIzracun_F_C", "isReadOnly", true);
                EditAttribute<bool>("strIzracun_F_C", "isReadOnly", true);
            }
            else
            {
                // These are self-assignments; each flag is written back with the value it already
                // has. Whether that triggers anything depends on the LENI setters.
                this.LENI.KorisnickiUnos_P_n_Bool = this.LENI.KorisnickiUnos_P_n_Bool;
                this.LENI.KorisnickiUnos_t_D_Bool = this.LENI.KorisnickiUnos_t_D_Bool;
                this.LENI.KorisnickiUnos_t_N_Bool = this.LENI.KorisnickiUnos_t_N_Bool;
                this.LENI.Izracun_F_C_Bool = this.LENI.Izracun_F_C_Bool;
                this.LENI.Izracun_F_D_Bool = this.LENI.Izracun_F_D_Bool;

                EditAttribute<bool>("strKorisnickiUnos_P_n", "isReadOnly", false);
                EditAttribute<bool>("strKorisnickiUnos_t_D", "isReadOnly", false);
                EditAttribute<bool>("strKorisnickiUnos_t_N", "isReadOnly", false);
                EditAttribute<bool>("strIzracun_F_C", "isReadOnly", false);
                EditAttribute<bool>("strIzracun_F_C", "isReadOnly", false);
            }
        }


        #region Ažuriranje proračuna
        /// <summary>
        /// Metoda koja ažurira potrebne vrijednosti proračuna
        /// </summary>
        public void AzurirajProracun()
        {
            // LENI may be null here, but Azuriraj_E_L dereferences this.LENI unconditionally. The
            // null test therefore protects only the area update and LENI's own recalculation.
            if (this.LENI != null)
            {
                // The area is pushed into LENI before every recalculation. A can change on its own
                // and LENI would otherwise compute with a stale area.
                this.LENI.Povrsina = this.A;
                this.LENI.AzurirajProracun();
            }
            Azuriraj_E_L();
            Azuriraj_E_prim_L();

        }

        private void Azuriraj_E_L()
        {
            this.E_L = Izracunaj_E_L(this.LENI.Vrijednost, this.A);
        }

        /// <summary>
        /// In the detailed method the LENI value is used as the energy directly; otherwise it is
        /// treated as a per-area indicator and multiplied by the area. For example, 25 kWh/m2a over
        /// 40 m2 gives 1000 kWh. A result that SharedGlobals.NumberIsValid rejects becomes 0.
        /// </summary>
        private double Izracunaj_E_L(double rezultat, double a)
        {
            double ret = 0.0d;
            if (this.LENI.SlozenaMetodaBool)
            {
                ret = rezultat;
            }
            else
            {
                ret = rezultat * a;
            }

            if (!SharedGlobals.NumberIsValid(ret))
            { ret = 0.0d; }

            return ret;
        }

        private void Azuriraj_E_prim_L()
        {
            this.E_prim_L = Izracunaj_E_prim_L(this.E_L, this.F_p);
        }

        /// <summary>
        /// Izračunava primarnu energiju potrebnu za rasvjetu [kWh]
        /// </summary>
        /// <param name="e_L">Električna energija potrebna za rasvjetu [kWh]</param>
        /// <param name="fp">Faktor primarne energije [-]</param>
        /// <returns>Primarna energija potrebna za rasvjetu [kWh]</returns>
        private double Izracunaj_E_prim_L(double e_L, double fp)
        {
            double ret = 0.0d;
            ret = e_L * fp;

            if (!SharedGlobals.NumberIsValid(ret))
            { ret = 0.0d; }

            return ret;
        }
        #endregion Ažuriranje proračuna

        #region Custom event
        /// <summary>
        /// Custom event objekta klase Rasvjeta koji se dešava pri promjeni nekog promjenjivog parametra
        /// </summary>
        protected event EventHandler ProracunChange;

        /// <summary>
        /// Provjerava da li je ProracunChange diglo neki event.
        /// </summary>
        protected void OnProracunChange()
        {
            // The delegate is copied into a local first, so an unsubscribe between the null test
            // and the call cannot leave a null reference being invoked.
            EventHandler eh = ProracunChange;

            // Handlers are skipped while global events are disabled or the application is being
            // destroyed. Bulk loading and shutdown therefore do not start recalculation cascades.
            if (null != eh && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Destroying)
            {
                eh(this, null);
            }
        }

        /// <summary>
        /// Custom event objekta klase Rasvjeta koji se dešava nakon ažuriranja proračuna
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Provjerava da li je ProracunChanged diglo neki event.
        /// </summary>
        public void OnProracunChanged()
        {
            EventHandler eh = ProracunChanged;

            if (null != eh && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Destroying)
            {
                eh(this, null);
            }
        }


        /// <summary>
        /// This handles a change to this object's own inputs; at present only A raises
        /// ProracunChange. Visibility is not re-evaluated because A does not affect any visibility
        /// flag.
        /// </summary>
        private void Rasvjeta_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();

            this.OnProracunChanged();
        }

        /// <summary>
        /// A change inside LENI first recalculates E L and E prim L and then re-evaluates
        /// visibility, because the flags LENI changed decide which grid rows are shown. Only after
        /// that are listeners told through ProracunChanged.
        /// </summary>
        private void LENI_ProracunChanged(object sender, EventArgs e)
        {
            AzurirajProracun();
            HandlePropertiesVisibility();

            OnProracunChanged();
        }
        #endregion Custom event

        #region converters

        /// <summary>
        /// Konverter za bool
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = new string[] { "Da", "Ne" };
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za opremljenost
        /// </summary>
        internal class cmbOpremljenost : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<Opremljenost> listOpremljenost = Opremljenost_Collection.Instance.GetList<Opremljenost>();
                string[] values = Opremljenost_Collection.Instance.GetIdentifiedColumn("Naziv", listOpremljenost, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za tip zgrade
        /// </summary>
        internal class cmbTipZgrade : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The cast assumes the grid is editing a Rasvjeta. With F O calculated, the choice
                // of F A method 2 selects which building-type list is offered; otherwise the
                // quick-method list is used.
                LENI l = (context.Instance as Rasvjeta).LENI; //tip casti context u objekt klase rasvjeta koju onda pretvaram u svojstvo . tu cu iz svojstva L dohvatiti F za određivanje

                List<TipZgrade> listTipZgrade;
                if (l.Izracun_F_O_Bool)
                {
                    bool prostorije = (l.Odredivanje_F_A_faktora.Id == (int)Odredivanje_F_A_Faktora_Collection.Enums.PojedinacneProstorije) ? true : false;
                    listTipZgrade = TipZgrade_Collection.Instance.GetListSlozena(prostorije);//bool razdvaja tipove zgrade kod dodatnog odredivanja tipa prostorije za proracun faktora F_A
                }
                else
                {
                    listTipZgrade = TipZgrade_Collection.Instance.GetListBrzaMetoda();
                }

                string[] values = TipZgrade_Collection.Instance.GetIdentifiedColumn("Naziv", listTipZgrade, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za tip prostorije
        /// </summary>
        internal class cmbTipProstorije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                LENI l = (context.Instance as Rasvjeta).LENI;

                List<TipProstorije> listTipProstorije = TipProstorije_Collection.Instance.GetListByTipZgrade(l.TipZgrade.Id);
                string[] values = TipProstorije_Collection.Instance.GetIdentifiedColumn("Naziv", listTipProstorije, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za CTE
        /// </summary>
        internal class cmbCTE : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // These values come from GetIndexedColumn rather than GetIdentifiedColumn, which
                // is why the CTE setter also accepts input without a colon.
                string[] values = CTE_Collection.Instance.GetIndexedColumn("Naziv");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za vrstu kontrole rasvjete
        /// </summary>
        internal class cmbKontrolaRadaRasvjete : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                LENI l = (context.Instance as Rasvjeta).LENI;

                // The control options depend on the selected presence detection, and the
                // regulation options depend on both detection and control. Changing detection can
                // therefore leave a control value that is not in the new list.
                List<KontrolaRadaRasvjete> listKontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.GetList(l.DetekcijaPrisutnostiOdsutnosti.Id);
                string[] values = KontrolaRadaRasvjete_Collection.Instance.GetIdentifiedColumn("Naziv", listKontrolaRadaRasvjete, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za način rada regulacije
        /// </summary>
        internal class cmbNacinRadaRegulacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                LENI l = (context.Instance as Rasvjeta).LENI;

                List<NacinRadaRegulacije> listNacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.GetList(l.DetekcijaPrisutnostiOdsutnosti.Id, l.KontrolaRadaRasvjete.Id);
                string[] values = NacinRadaRegulacije_Collection.Instance.GetIdentifiedColumn("Naziv", listNacinRadaRegulacije, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za određivanje faktora A
        /// </summary>
        internal class cmbOdredivanje_F_A : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = Odredivanje_F_A_Faktora_Collection.Instance.GetIndexedColumn("Naziv");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za faktor količine dnevne svjetlosti
        /// </summary>
        internal class cmbF_D_S : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<F_D_S_Faktor> listFActor = F_D_S_Faktor_Collection.Instance.GetList<F_D_S_Faktor>();
                string[] values = F_D_S_Faktor_Collection.Instance.GetIdentifiedColumn("Naziv", listFActor, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Konverter za detektor prisutnosti
        /// </summary>
        internal class cmbDetekcijaPrisutnostiOdsutnosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<DetekcijaPrisutnostiOdsutnosti> listDetekcijaPrisutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.GetList<DetekcijaPrisutnostiOdsutnosti>();
                string[] values = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.GetIdentifiedColumn("Naziv", listDetekcijaPrisutnosti, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion converters

    }
}
