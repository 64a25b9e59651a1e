/*
 * Models one absorption cooling generator as a database row edited in a property grid, and derives
 * its monthly heat input and auxiliary condenser electricity. Every constructor sets default
 * selections, then inserts a new row or loads one. It then runs the ζ and part-load lookups
 * directly and only afterwards subscribes its private events. From then on, the typed setters
 * write their own column and raise events: one reads ζ from a temperature table, one picks a PLV
 * record that supplies PLV_AV and F_cond_av, and one resets regulation, heat recovery and chiller
 * type for GViK or room use. AzurirajProracun fills the monthly arrays, and the nested converters
 * build the "id:name" drop-down lists that the string properties parse back into ids.
 */
using Basics;
using DataBase;
using Proracuni.RezultatProracuna;
using Proracuni.TermotehnickiSustav.GViK;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    /// <summary>
    /// Q_C_gen_out_m, Fi_C_gen, Fi_cond, F_cond_av, the condenser fields and the ProracunChange
    /// event are inherited, not declared here; this class adds the absorption-specific inputs and
    /// the heat-input calculation.
    /// </summary>
    public class ApsorpcijskiGeneratorHladenja : GeneratorHladenjaGeneric
    {
        /// <summary>
        /// NacinHladenja and KompresorIliSobni have no stored id property in this class, so these
        /// two keep the records set in SetupFields for the object's whole life.
        /// </summary>
        private NacinHladenja _nacinHladenja;
        private KompresorIliSobni _kompresorIlisobni;
        private VrstaRashladnika _vrstaRashladnika;

        private PrimarnaEnergijaEnergent _energent;

        /// <summary>
        /// Holds 0 for table-driven ζ and 1 for manual ζ. ChkKorisnickiUnos_Zeta and
        /// StrChkKorisnickiUnos_Zeta are bool and "Da"/"Ne" views of this int.
        /// </summary>
        private int _korisnickiUnos_zeta;
        /// <summary>
        /// The current ζ, either from the temperature table or typed by the user.
        /// Izracunaj_Q_C_gen_out_therm divides delivered cooling by ζ·PLV_AV.
        /// </summary>
        private double _topliskiFaktorHladenja_Zeta;
        /// <summary>
        /// These three selections are the keys of the ζ table. For some heating-medium ids, the ζ
        /// handler overwrites the cooling-water and chilled-water choices.
        /// </summary>
        private TemperaturaOgrjevnogMedija _tempOgrjevnogMedija;
        private TemperaturaRashladneVodeNaKondenzatoru _tempVodeZaHladenje;
        private TemperaturaRashladneVode _tempRashladneVode;

        /// <summary>
        /// Together with chiller type and condenser type, these selections are the keys of the PLV
        /// lookup in the part-load handler.
        /// </summary>
        private GViKIliSobni _GViKIliSobni;
        private RegulacijaTemperatureIVlage _regulacijaTempIVlage;
        private PovratTopline _povratTopline;
        private DovodRashladneVode _dovodRashladneVode;

        /// <summary>
        /// Holds the PLV record last chosen by the part-load handler from the GViK or the room
        /// table. When it is null, F_cond_av and table-mode PLV_AV both become 0.
        /// </summary>
        HladeniRashladnikPLV _hladeniRashladnikPLV;

        /// <summary>
        /// Uses the same 0/1 convention as the ζ flag. When it is 1, PLV_AV returns _PLV_AV instead
        /// of the value from the PLV record.
        /// </summary>
        private int _korisnickiUnos_PLV_AV;

        /// <summary>
        /// Creates a new row first, because the default name depends on the id the database
        /// assigns. The default fields must be set before CreateSQLInsert so that the insert writes
        /// them.
        /// </summary>
        public ApsorpcijskiGeneratorHladenja()
        {
            SetupFields();
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            // The id the database assigned to the insert becomes this object's id, and the default
            // name below uses it.
            _id = ManageDB.GetLastInsertedId();
            // Example: a row that receives id 17 is named "Apsorpcijski generator 17".
            Naziv = "Apsorpcijski generator " + _id;
            // No handlers are subscribed yet, so setters called inside the lookups do not start
            // nested lookups. Their own database updates still run.
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
            // Runs last, after SetupNakonBaze has produced the first results for the new row.
            CheckObjectValidity();
        }

        /// <summary>
        /// Same as the parameterless constructor, but attaches the owning subsystem before the
        /// insert so the insert can include it.
        /// </summary>
        public ApsorpcijskiGeneratorHladenja(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
        {
            this._podsustavProizvodnjeHladenja = podsustavProizvodnjeHladenja;
            SetupFields();
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            _id = ManageDB.GetLastInsertedId();
            Naziv = "Apsorpcijski generator " + _id;
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads an existing row, so no insert and no validity check take place. SetupFields runs
        /// first so that any column FillObject does not set keeps its default.
        /// </summary>
        public ApsorpcijskiGeneratorHladenja(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// If no row matches the id, the object keeps the defaults from SetupFields and nothing is
        /// inserted.
        /// </summary>
        public ApsorpcijskiGeneratorHladenja(int id)
        {
            SetupFields();
            // The select uses CorrespondingTable, which SetupFields set just before.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            // The reader is closed whether or not a row was found.
            dr.Close();
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Defaults are taken by fixed id 1 for cooling mode, compressor/room and chiller type. The
        /// condenser circuit default depends on the condenser type, so that type must be assigned
        /// first.
        /// </summary>
        protected virtual void SetupFields()
        {
            // The same table name serves the insert, the select by id and the delete built from
            // this object.
            this.CorrespondingTable = "V3_ApsorpcijskiGeneratoriHladenja";

            // These are plain field assignments, so no setter runs. Nothing is written to the
            // database and no event is raised during defaulting.
            this._GViKIliSobni = GViKIliSobni_Collection.Instance.GetDefault();
            this._kompresorIlisobni = KompresorIliSobni_Collection.Instance.Find(1);
            this._nacinHladenja = NacinHladenja_Collection.Instance.Find(1);
            this._vrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(1);

            // The default energy carrier comes from the collection's own rule for absorption
            // units, not from a fixed id.
            this._energent = PrimarnaEnergijaEnergentCollection.Instance.GetDefaultEnergentForARU();

            this._tempOgrjevnogMedija = TemperaturaOgrjevnogMedija_Collection.Instance.GetDefault();
            this._tempVodeZaHladenje = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.GetDefault();
            this._tempRashladneVode = TemperaturaRashladneVode_Collection.Instance.GetDefault();

            this._regulacijaTempIVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetDefault();
            this._povratTopline = PovratTopline_Collection.Instance.GetDefault();
            // _vrstaKondenzatora, _opcijePrigusivacaKondenzatora and _vrstaKrugaKondenzatora are
            // declared outside this class. They get their defaults here with the others.
            this._vrstaKondenzatora = VrstaKondenzatora_Collection.Instance.GetDefault();

            // This starts from the GViK table's default record. SetupNakonBaze replaces it from
            // the actual selections when the GViK/room id is 1 or 2.
            this._hladeniRashladnikPLV = VodomHladeniRashladnikGViKPLV_Collection.Instance.GetDefault();
            this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetDefault();
            this._opcijePrigusivacaKondenzatora = OpcijePrigusivacaKondenzatora_Collection.Instance.GetDefault();

            // Must stay after _vrstaKondenzatora is set, because the default circuit is chosen for
            // that condenser type.
            this._vrstaKrugaKondenzatora = VrstaKrugaKondenzatora_Collection.Instance.GetDefault(_vrstaKondenzatora);
        }

        /// <summary>
        /// The PLV lookup runs before the ζ lookup, and both run before the visibility and
        /// calculation refresh. AzurirajProracun reads PLV_AV and ζ, so it has to come last. These
        /// handlers are called directly because events are not subscribed yet at this point.
        /// </summary>
        protected virtual void SetupNakonBaze()
        {
            // The handler ignores its sender and arguments, which is why null is passed.
            ApsorpcijskiGeneratorHladenja_FaktorOpcterecenjaChange(null, null);
            // This call may force the cooling-water and chilled-water temperatures through their
            // setters, which write their columns. It then assigns ζ, which writes its column as
            // well.
            ApsorpcijskiGeneratorHladenja_ToplinskiFaktorHladenjaChange(null, null);
            HandlePropertiesVisibility();
            AzurirajProracun();
        }

        protected void FillObject(DbDataReader dr)
        {
            try
            {
                // Property setters run during loading, so each one may issue its own update and
                // fire change events. Events are only subscribed after FillObject, so only the
                // direct effects of each setter apply.
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Load errors leave the constructor unchanged, and the remaining setup steps do
                // not run.
                throw;
            }
        }

        private void SubscribeEvents()
        {
            // Each handler added here has a matching removal in UnsubscribeEvents. Every
            // constructor calls this exactly once.
            ProracunChange += new EventHandler(ApsorpcijskiGeneratorHladenja_ProracunChange);
            VrstaRashladnikaChanged += new EventHandler(ApsorpcijskiGeneratorHladenja_VrstaRashladnikaChanged);
            FaktorOpcterecenjaChange += new EventHandler(ApsorpcijskiGeneratorHladenja_FaktorOpcterecenjaChange);
            GViKIliSobniChange += new EventHandler(ApsorpcijskiGeneratorHladenja_GViKIliSobniChange);
            ToplinskiFaktorHladenjaChange += new EventHandler(ApsorpcijskiGeneratorHladenja_ToplinskiFaktorHladenjaChange);
        }

        private void UnsubscribeEvents()
        {
            // Removing with a newly created delegate works because delegates for the same method
            // on the same instance compare equal.
            ProracunChange -= new EventHandler(ApsorpcijskiGeneratorHladenja_ProracunChange);
            VrstaRashladnikaChanged -= new EventHandler(ApsorpcijskiGeneratorHladenja_VrstaRashladnikaChanged);
            FaktorOpcterecenjaChange -= new EventHandler(ApsorpcijskiGeneratorHladenja_FaktorOpcterecenjaChange);
            GViKIliSobniChange -= new EventHandler(ApsorpcijskiGeneratorHladenja_GViKIliSobniChange);
            ToplinskiFaktorHladenjaChange -= new EventHandler(ApsorpcijskiGeneratorHladenja_ToplinskiFaktorHladenjaChange);
        }

        /// <summary>
        /// Only the row for objectToDispose is deleted, while this instance's handlers are removed.
        /// Setting the parameter to null affects only the local copy.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #region konstruktor properties

        // vrsta regulacije
        [Browsable(false)]
        public NacinHladenja NacinHladenja
        {
            // Read-only here, so the field keeps the record set in SetupFields.
            get { return _nacinHladenja; }
        }

        //primarna energija energet

        [Browsable(false)]
        public PrimarnaEnergijaEnergent Energent
        {
            get { return _energent; }
            set
            {
                // Assigning the same record again does nothing, so no recalculation, grid refresh
                // or database write happens.
                if (_energent != value)
                {
                    this._energent = value;
                    // A change of energy carrier needs only a recalculation. It does not affect ζ
                    // or the PLV record.
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    // The column name passed to CreateSQLUpdate is the name of the DataBase(true)
                    // property that exposes this selection's id.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPrimarnaEnergijaEnergent"));
                }
            }
        }

        [DefaultValue("")]
        [TypeConverter(typeof(cmbEnergent))]
        [DisplayName("Energent")]
        [Description("Energent apsorpcijskog generatora hlađenja.")]
        [Category("02. Ulazni podaci")]
        [ReadOnly(false)]
        public string strEnergent
        {
            get
            {
                // A missing selection shows as an empty cell instead of throwing.
                if (Energent != null)
                    return Energent.Naziv;
                else
                    return "";
            }
            set
            {
                // The grid value is expected in the "id:name" form from GetIdentifiedColumn. A
                // value without ':' makes IndexOf return -1, and Substring then throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // The id parsed from the grid text is turned back into a record through the
                // collection. The typed setter then handles the change.
                Energent = PrimarnaEnergijaEnergentCollection.Instance.Find(id);
            }
        }

        /// <summary>
        /// This is the stored form of Energent, and 0 stands for no selection. A loaded id goes
        /// through the full Energent setter.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdPrimarnaEnergijaEnergent
        {
            get
            {
                if (Energent != null)
                    return Energent.Id;
                else
                    return 0;
            }
            set { Energent = PrimarnaEnergijaEnergentCollection.Instance.Find(value); }
        }


        //Vrsta rashladnika
        [Browsable(false)]
        public VrstaRashladnika VrstaRashladnika
        {
            get { return _vrstaRashladnika; }
            set
            {
                if (_vrstaRashladnika != value)
                {
                    this._vrstaRashladnika = value;
                    // The changed-event resets the water supply to fit the new chiller type before
                    // the PLV lookup, which uses DovodRashladneVode.
                    OnVrstaRashladnikaChanged();
                    // The PLV lookup uses the chiller's Oznaka, so it must follow the assignment
                    // above and the supply reset.
                    OnFaktorOpcterecenjaChange();
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstaRashladnika"));
                }
            }
        }

        [DisplayName("Vrsta regulacije")]
        [ReadOnly(false)]
        [DefaultValue("")]
        [Description("Vrste regulacije djelomičnog opterećenja kompresorskih rashladnih jedinica (prema ''index-value'' metodi).")]
        [TypeConverter(typeof(cmbVrstaRahladnika))]
        [Category("04. Faktor djelomičnog opterećenja")]
        public string strVrstaRashladnika
        {
            get
            {
                if (VrstaRashladnika != null)
                    return VrstaRashladnika.Naziv;
                else
                    return "";
            }
            set
            {
                // Example: for "3:Name", IndexOf gives 1, Substring(0, 1) gives "3", and record 3
                // is looked up. Every string selection property below parses its value the same
                // way.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdVrstaRashladnika
        {
            get
            {
                if (VrstaRashladnika != null)
                    return VrstaRashladnika.Id;
                else
                    return 0;
            }
            set { VrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(value); }
        }


        // korisnički unos zeta

        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_Zeta
        {
            get
            {
                return _korisnickiUnos_zeta;
            }
            set
            {
                // The handler fires only on a real change, so setting the same flag twice does not
                // reset a manually entered ζ.
                if (_korisnickiUnos_zeta != value)
                {
                    this._korisnickiUnos_zeta = value;
                    // Switching to manual entry resets ζ to 0 through the handler, and switching
                    // back recomputes it from the temperature table.
                    OnToplinskiFaktorHladenjaChange();
                    // Visibility runs again after the handler, so the temperature fields and the ζ
                    // read-only state follow the new flag.
                    HandlePropertiesVisibility();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_Zeta"));
                }
            }
        }

        /// <summary>
        /// Stored as an int, where 0 means no and any other value means yes. A true value is always
        /// written as 1.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnos_Zeta
        {
            get
            {
                if (KorisnickiUnos_Zeta == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int temp;
                if (value == false)
                    temp = 0;
                else
                    temp = 1;

                // Example: a stored 5 with value true gives temp 1. Because 5 differs from 1, the
                // value 1 is written and the ζ handler runs.
                if (KorisnickiUnos_Zeta != temp)
                {
                    KorisnickiUnos_Zeta = temp;
                }
            }
        }

        [Browsable(true)]
        [PropertyOrder(302)]
        [DefaultValue("Ne")]
        [DisplayName("Korisnički unos toplinskog faktora hlađenja")]
        [Description("Definira da li se traženi toplinski  unosi ručno. Ako se ne unosi ručno, odabire se nekoliko opcija.")]
        [TypeConverter(typeof(cmbBool))]
        [Category("04. Toplinski faktor hlađenja")]
        [ReadOnly(false)]
        public string StrChkKorisnickiUnos_Zeta
        {
            get
            {
                if (ChkKorisnickiUnos_Zeta == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool temp;
                // Only the exact text "Da" means yes. Any other text, including "da", means no.
                if (value == "Da")
                    temp = true;
                else
                    temp = false;
                ChkKorisnickiUnos_Zeta = temp;
            }
        }


        // temp ogrjevnog medija
        [Browsable(false)]
        public TemperaturaOgrjevnogMedija TemperaturaOgrjevnogMedija
        {
            get { return _tempOgrjevnogMedija; }
            set
            {
                // Changing a temperature never calls OnProracunChange directly. A recalculation
                // follows only when the new ζ differs from the old one, through the ζ setter.
                if (_tempOgrjevnogMedija != value)
                {
                    this._tempOgrjevnogMedija = value;
                    OnToplinskiFaktorHladenjaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTemperaturaOgrjevnogMedija"));
                }
            }
        }

        [Description("Temperatura ogrjevnog medija (polaz/povrat), [°C]")]
        [Browsable(true)]
        [Hidable(true)]
        [TypeConverter(typeof(cmbTemperaturaOgrjevnogMedija))]
        [DisplayName("Temperatura ogrjevnog medija")]
        [DefaultValue("27/33")]
        [Category("04. Toplinski faktor hlađenja")]
        [ReadOnly(false)]
        public string strTemperaturaOgrjevnogMedija
        {
            get
            {
                if (TemperaturaOgrjevnogMedija != null)
                    return TemperaturaOgrjevnogMedija.Naziv;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TemperaturaOgrjevnogMedija = TemperaturaOgrjevnogMedija_Collection.Instance.Find(id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdTemperaturaOgrjevnogMedija
        {
            get
            {
                if (TemperaturaOgrjevnogMedija != null)
                    return TemperaturaOgrjevnogMedija.Id;
                else
                    return 0;
            }
            // Loading assigns the id through the typed property, so the write runs. The ζ event
            // raised there has no handler yet.
            set { TemperaturaOgrjevnogMedija = TemperaturaOgrjevnogMedija_Collection.Instance.Find(value); }
        }

        //temp vode za hladenje
        [Browsable(false)]
        public TemperaturaRashladneVodeNaKondenzatoru TemperaturaVodeZaHladenje
        {
            get { return _tempVodeZaHladenje; }
            set
            {
                if (_tempVodeZaHladenje != value)
                {
                    this._tempVodeZaHladenje = value;
                    OnToplinskiFaktorHladenjaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTemperaturaVodeZaHladenje"));
                }
            }
        }

        [DisplayName("Temperatura vode za hlađenje")]
        [Category("04. Toplinski faktor hlađenja")]
        [ReadOnly(false)]
        [DefaultValue("27/33")]
        [Hidable(true)]
        [TypeConverter(typeof(cmbTemperaturaRashladneVodeNaKondenzatoru))]
        [Description("Temperatura vode za hlađenje (polaz/povrat), [°C]")]
        [Browsable(true)]
        public string strTemperaturaVodeZaHladenje
        {
            get
            {
                if (TemperaturaVodeZaHladenje != null)
                    return TemperaturaVodeZaHladenje.Naziv;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TemperaturaVodeZaHladenje = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.Find(id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdTemperaturaVodeZaHladenje
        {
            get
            {
                if (TemperaturaVodeZaHladenje != null)
                    return TemperaturaVodeZaHladenje.Id;
                else
                    return 0;
            }
            set { TemperaturaVodeZaHladenje = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.Find(value); }
        }

        // temp rashladne vode
        [Browsable(false)]
        public TemperaturaRashladneVode TemperaturaRashladneVode
        {
            get { return _tempRashladneVode; }
            set
            {
                if (_tempRashladneVode != value)
                {
                    this._tempRashladneVode = value;
                    OnToplinskiFaktorHladenjaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTemperaturaRashladneVode"));
                }
            }
        }

        [ReadOnly(false)]
        [Hidable(true)]
        [DisplayName("Temperatura rashladne vode")]
        [DefaultValue("6")]
        [Description("Temperatura rashladne vode (polaz  iz rashladnika), [°C]")]
        [TypeConverter(typeof(cmbTemperaturaRashladneVode))]
        [Category("04. Toplinski faktor hlađenja")]
        [Browsable(true)]
        public string strTemperaturaRashladneVode
        {
            get
            {
                if (TemperaturaRashladneVode != null)
                    return TemperaturaRashladneVode.Naziv;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.Find(id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdTemperaturaRashladneVode
        {
            get
            {
                if (TemperaturaRashladneVode != null)
                    return TemperaturaRashladneVode.Id;
                else
                    return 0;
            }
            set { TemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.Find(value); }
        }

        //Toplinski faktor hladenja tzv zeta
        [Browsable(false)]
        [DataBase(true)]
        public double ToplinskiFaktorHladenja_Zeta
        {
            get
            {
                return _topliskiFaktorHladenja_Zeta;
            }
            set
            {
                // The comparison is exact, so a lookup that returns the same ζ causes no
                // recalculation and no write.
                if (_topliskiFaktorHladenja_Zeta != value)
                {
                    this._topliskiFaktorHladenja_Zeta = value;
                    OnProracunChange();
                    // The value is written in both ζ modes, so the stored column follows every
                    // table lookup too.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ToplinskiFaktorHladenja_Zeta"));
                }
            }
        }

        [DefaultValue("0,00")]
        [Description("Toplinski faktor hlađenja za jedno-stupanjske H2O/LiBr apsorpcijske rashladne uređaje.")]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrder(102)]
        [DisplayName("Toplinski faktor hlađenja ζ")]
        [Category("04. Toplinski faktor hlađenja")]
        public string strToplinskiFaktorHladenja_Zeta
        {
            // Example: ζ = 0.7 displays as "0.70", or as "0,70" under a culture with a decimal
            // comma. A manually entered 1 still shows "1.00".
            get
            {
                // When ζ was not entered by the user and equals 1, it is shown as "-" instead of a
                // number.
                if (ToplinskiFaktorHladenja_Zeta == 1 && ChkKorisnickiUnos_Zeta == false)
                    return "-";
                else
                    return string.Format("{0:0.00}", ToplinskiFaktorHladenja_Zeta);
            }
            set
            {
                // The value passes through float before it widens to double. For example, "0,7" is
                // stored as the double nearest the float 0.7, about 0.69999999.
                float parsedvalue;
                // The parse result is ignored, so text that cannot be parsed stores 0. Parsing
                // follows the current culture, which matters for the "0,00" format.
                float.TryParse(value, out parsedvalue);
                // This setter does not call HandlePropertiesVisibility and does not fire
                // ToplinskiFaktorHladenjaChange. It only triggers a recalculation and an update.
                ToplinskiFaktorHladenja_Zeta = parsedvalue;
                // The grid refresh happens here because the ζ setter does not issue one.
                Logika.OnPropertyValueChanged();
            }
        }

        //GViK ili sobni
        [Browsable(false)]
        public GViKIliSobni GViKIliSobni
        {
            get { return _GViKIliSobni; }
            set
            {
                if (_GViKIliSobni != value)
                {
                    this._GViKIliSobni = value;
                    // The GViK/room handler replaces regulation, heat recovery and chiller type
                    // before the PLV lookup and recalculation, so those later steps see a
                    // consistent set.
                    OnGViKIliSobniChange();
                    // This runs even when the handler left the chiller type unchanged, so the PLV
                    // record always matches the new GViK/room choice.
                    OnFaktorOpcterecenjaChange();
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    HandlePropertiesVisibility();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGViKIliSobni"));
                }
            }
        }

        [TypeConverter(typeof(cmbGVikIliSobni))]
        [Category("01. Osnovni podaci")]
        [ReadOnly(false)]
        [DisplayName("Vrsta sustava")]
        [DefaultValue("GViK")]
        [Description("Generator služi za proizvodnju u GViK ili sobnom sustavu.")]
        public string strGViKIliSobni
        {
            get
            {
                if (GViKIliSobni != null)
                    return GViKIliSobni.Naziv;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GViKIliSobni = GViKIliSobni_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdGViKIliSobni
        {
            get
            {
                if (GViKIliSobni != null)
                    return GViKIliSobni.Id;
                else
                    return 0;
            }
            // A loaded id goes through the full GViKIliSobni setter. With no handlers subscribed,
            // only the field, the grid refresh, visibility and the write take effect.
            set { GViKIliSobni = GViKIliSobni_Collection.Instance.Find(value); }
        }

        //regulacija temp i vlage
        [Browsable(false)]
        public RegulacijaTemperatureIVlage RegulacijaTemperatureIVlage
        {
            get { return _regulacijaTempIVlage; }
            set
            {
                if (_regulacijaTempIVlage != value)
                {
                    this._regulacijaTempIVlage = value;
                    // Changing the regulation resets heat recovery to its default, because the
                    // allowed heat-recovery options depend on the regulation (see
                    // cmbPovratTopline).
                    this.PovratTopline = PovratTopline_Collection.Instance.GetDefault();
                    // If heat recovery was not already the default, its setter has just run a
                    // lookup and recalculation with the new regulation, and these repeat them. If
                    // it was the default, these calls are the only ones.
                    OnFaktorOpcterecenjaChange();
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdRegulacijaTemperatureIVlage"));
                }
            }
        }

        [Hidable(true)]
        [ReadOnly(false)]
        [DefaultValue("Regulacija temperature i djelomično vlage")]
        [Description("Način regulacije temperature i vlage unutar generatora.")]
        [TypeConverter(typeof(cmbRegulacijaTemperatureVlage))]
        [DisplayName("Regulacija temperature i vlage")]
        [Category("04. Faktor djelomičnog opterećenja")]
        [Browsable(true)]
        public string strRegulacijaTemperatureIVlage
        {
            get
            {
                if (RegulacijaTemperatureIVlage != null)
                    return RegulacijaTemperatureIVlage.Naziv;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdRegulacijaTemperatureIVlage
        {
            get
            {
                if (RegulacijaTemperatureIVlage != null)
                    return RegulacijaTemperatureIVlage.Id;
                else
                    return 0;
            }
            set { RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(value); }
        }

        //povrat topline
        [Browsable(false)]
        public PovratTopline PovratTopline
        {
            get
            {
                return _povratTopline;
            }
            set
            {
                if (_povratTopline != value)
                {
                    this._povratTopline = value;
                    OnFaktorOpcterecenjaChange();
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPovratTopline"));
                }
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("04. Faktor djelomičnog opterećenja")]
        [Hidable(true)]
        [Description("Način povrata topline.")]
        [DefaultValue("Bez povrata topline")]
        [TypeConverter(typeof(cmbPovratTopline))]
        [DisplayName("Povrat topline")]
        public string strPovratTopline
        {
            get
            {
                if (PovratTopline != null)
                    return PovratTopline.Naziv;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PovratTopline = PovratTopline_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdPovratTopline
        {
            get
            {
                if (PovratTopline != null)
                    return PovratTopline.Id;
                else
                    return 0;
            }
            set { PovratTopline = PovratTopline_Collection.Instance.Find(value); }
        }

        //dovod rashladne vode
        [Browsable(false)]
        public DovodRashladneVode DovodRashladneVode
        {
            get
            {
                return _dovodRashladneVode;
            }
            set
            {
                // The chiller-type handler writes _dovodRashladneVode directly. This setter
                // instead fires the lookup and persists IdDovodRashladneVode.
                if (_dovodRashladneVode != value)
                {
                    this._dovodRashladneVode = value;
                    OnFaktorOpcterecenjaChange();
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdDovodRashladneVode"));
                }
            }
        }

        [Browsable(true)]
        [DisplayName("Dovod rashladne vode")]
        [DefaultValue("Konstantan")]
        [Description("Dovod rashladne vode (konstantan / promjeniv).")]
        [ReadOnly(false)]
        [Category("04. Faktor djelomičnog opterećenja")]
        [TypeConverter(typeof(cmbDovodRashladneVode))]
        [Hidable(true)]
        public string strDovodRashladneVode
        {
            get
            {
                if (DovodRashladneVode != null)
                    return DovodRashladneVode.Naziv;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdDovodRashladneVode
        {
            get
            {
                if (DovodRashladneVode != null)
                    return DovodRashladneVode.Id;
                else
                    return 0;
            }
            set { DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(value); }
        }

        [Description("Vrsta kondenzatora.")]
        [ReadOnly(false)]
        [DefaultValue("Rashladni toranj")]
        [DisplayName("Vrsta kondenzatora")]
        [TypeConverter(typeof(cmbVrstaKondenzatora))]
        [Browsable(true)]
        [Category("04. Faktor djelomičnog opterećenja")]
        [Hidable(true)]
        public string strVrstaKondenzatora
        {
            get
            {
                // Shows the VrstaKondenzatora column rather than Naziv, which is the same column
                // cmbVrstaKondenzatora lists.
                if (VrstaKondenzatora != null)
                    return VrstaKondenzatora.VrstaKondenzatora;
                else
                    return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // The parsed id selects the condenser type through the VrstaKondenzatora property.
                // The next PLV lookup reads VrstaKondenzatora.Id.
                VrstaKondenzatora = VrstaKondenzatora_Collection.Instance.Find(id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_PLV_AV
        {
            get
            {
                return _korisnickiUnos_PLV_AV;
            }
            set
            {
                if (_korisnickiUnos_PLV_AV != value)
                {
                    this._korisnickiUnos_PLV_AV = value;
                    // No separate grid refresh is needed, because HandlePropertiesVisibility ends
                    // with Logika.OnPropertyValueChanged.
                    HandlePropertiesVisibility();
                    // No PLV lookup is needed here, because the PLV_AV getter switches between the
                    // record and _PLV_AV on its own.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_PLV_AV"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_PLV_AV
        {
            get
            {
                if (KorisnickiUnos_PLV_AV == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int temp;
                if (value == false)
                    temp = 0;
                else
                    temp = 1;

                if (KorisnickiUnos_PLV_AV != temp)
                {
                    KorisnickiUnos_PLV_AV = temp;
                }
            }
        }

        [Category("04. Faktor djelomičnog opterećenja")]
        [DisplayName("Korisnički unos PLV AV")]
        [Description("Definira da li se prosječni faktor djelomičnog opterećenja unosi ručno.")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrKorisnickiUnos_PLV_AV
        {
            get
            {
                if (ChkKorisnickiUnos_PLV_AV == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool temp;
                // Uses the same text rule as the ζ flag: only "Da" means yes.
                if (value == "Da")
                    temp = true;
                else
                    temp = false;
                ChkKorisnickiUnos_PLV_AV = temp;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public override double PLV_AV
        {
            get
            {
                // When PLV_AV is not entered by the user, it always comes from the current PLV
                // table record, and _PLV_AV is ignored. A missing record gives 0.
                if (ChkKorisnickiUnos_PLV_AV == false)
                    return Odredi_PLV_AV();
                else
                    return _PLV_AV;
            }
            set
            {
                // The setter compares against _PLV_AV, not the getter. While PLV_AV is
                // table-driven, a loaded or assigned value still lands in _PLV_AV and takes effect
                // once manual entry is switched on.
                if (_PLV_AV != value)
                {
                    this._PLV_AV = value;
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PLV_AV"));
                }
            }
        }

        /// <summary>
        /// ReadOnly(true) is only the declared state. HandlePropertiesVisibility makes the field
        /// editable whenever manual PLV entry is on.
        /// </summary>
        [PropertyOrder(102)]
        [DisplayName("PLV AV")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Description("Prosječni faktor djelomičnog opterećenja [-]")]
        [Browsable(true)]
        [Category("04. Faktor djelomičnog opterećenja")]
        public string strPLV_AV
        {
            // Shows the record value in table mode and _PLV_AV in manual mode, with two decimals.
            get { return string.Format("{0:0.00}", PLV_AV); }
            set
            {
                float parsedvalue;
                float.TryParse(value, out parsedvalue);
                // Stores 0 when the text does not parse. The value is only used while user entry
                // of PLV_AV is on.
                PLV_AV = parsedvalue;
            }
        }

        /// <summary>
        /// Holds one value per month, indexed 0 to 11.
        /// </summary>
        private double[] _q_C_gen_out_therm_m = new double[12];
        /// <summary>
        /// The getter returns the array itself, so callers see each recalculation in place.
        /// Azuriraj_Q_C_gen_out_therm overwrites all 12 entries.
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_gen_out_therm_m { get { return _q_C_gen_out_therm_m; } }

        #endregion

        #region metode objekta

        /// <summary>
        /// The three temperature inputs are hidden when ζ is entered by hand. Some combinations
        /// lock fields whose value the ζ handler forces, so the user cannot pick a pair the handler
        /// would overwrite.
        /// </summary>
        public override void HandlePropertiesVisibility()
        {
            // The base rules run first, so the settings below override them for these properties.
            base.HandlePropertiesVisibility();
            Logika.MakePropertyBrowsable(this, "strTemperaturaOgrjevnogMedija", !ChkKorisnickiUnos_Zeta);
            Logika.MakePropertyBrowsable(this, "strTemperaturaVodeZaHladenje", !ChkKorisnickiUnos_Zeta);
            Logika.MakePropertyBrowsable(this, "strTemperaturaRashladneVode", !ChkKorisnickiUnos_Zeta);

            // Both fields are made writable first, so a lock from an earlier combination is lifted
            // once that combination no longer applies.
            EditAttribute<bool>("strTemperaturaVodeZaHladenje", "isReadOnly", false);
            EditAttribute<bool>("strTemperaturaRashladneVode", "isReadOnly", false);

            // With heating medium id 1 or 2, the cooling-water temperature is fixed by the ζ
            // handler, so it is made read-only here.
            if (TemperaturaOgrjevnogMedija.Id == 1 || TemperaturaOgrjevnogMedija.Id == 2)
            {
                EditAttribute<bool>("strTemperaturaVodeZaHladenje", "isReadOnly", true);
            }

            // These are the same medium/cooling-water combinations for which the ζ handler forces
            // chilled-water id 2.
            if (TemperaturaOgrjevnogMedija.Id == 1 && TemperaturaVodeZaHladenje.Id == 1)
            {
                EditAttribute<bool>("strTemperaturaRashladneVode", "isReadOnly", true);
            }
            else if (TemperaturaOgrjevnogMedija.Id == 3 && TemperaturaVodeZaHladenje.Id == 2)
            {
                EditAttribute<bool>("strTemperaturaRashladneVode", "isReadOnly", true);
            }

            // ζ is editable only in manual mode. In table mode the handler sets it.
            EditAttribute<bool>("strToplinskiFaktorHladenja_Zeta", "isReadOnly", !ChkKorisnickiUnos_Zeta);
            EditAttribute<bool>("strPLV_AV", "isReadOnly", !ChkKorisnickiUnos_PLV_AV);
            Logika.OnPropertyValueChanged();
        }

        public override void AzurirajProracun()
        {
            // Order matters here. The monthly heat input comes first, Fi_cond is then derived from
            // Fi_C_gen and ζ, and the auxiliary electricity for each month reads that fresh
            // Fi_cond together with F_cond_av.
            Azuriraj_Q_C_gen_out_therm();
            Azuriraj_Fi_cond();
            Azuriraj_W_C_aux_cond();
            // One grid refresh is issued after all three monthly results are updated.
            Logika.OnPropertyValueChanged();
        }

        /// <summary>
        /// When the condenser calculation is switched off, Fi_cond is forced to 0 so that stale
        /// values do not reach W_C_aux_cond.
        /// </summary>
        private void Azuriraj_Fi_cond()
        {
            if (!ChkIskljucenProracunKondenzatora)
                this.Fi_cond = Izracunaj_Fi_cond(Fi_C_gen, ToplinskiFaktorHladenja_Zeta);
            else
                this.Fi_cond = 0;
        }

        /// <summary>
        /// Each month uses its own T_cond_op entry, but Fi_cond, Q_cond_el and F_cond_av are the
        /// same for every month.
        /// </summary>
        private void Azuriraj_W_C_aux_cond()
        {
            // T_cond_op and W_C_aux_cond_m are indexed by month from 0 to 11, like
            // Q_C_gen_out_therm_m.
            for (int i = 0; i < 12; i++)
            {
                if (!ChkIskljucenProracunKondenzatora)
                    W_C_aux_cond_m[i] = Izracunaj_W_C_aux_cond(Fi_cond, PotrebnaElekEnergKondenzatora.Q_cond_el, F_cond_av, T_cond_op[i]);
                else
                    W_C_aux_cond_m[i] = 0;
            }
        }

        /// <summary>
        /// Fills all 12 monthly slots of Q_C_gen_out_therm_m from Q_C_gen_out_m, the current ζ and
        /// PLV_AV. PLV_AV is read on every pass, so a table-driven value follows the latest lookup.
        /// </summary>
        private void Azuriraj_Q_C_gen_out_therm()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_C_gen_out_therm_m[i] = Izracunaj_Q_C_gen_out_therm(Q_C_gen_out_m[i], ToplinskiFaktorHladenja_Zeta, PLV_AV);
            }
        }

        private double Izracunaj_Q_C_gen_out_therm(double q_C_gen_out, double zeta, double pLV_AV)
        {
            double temp = 0;
            // Heat input is the delivered cooling divided by ζ·PLV_AV. Example: 1200 kWh of
            // cooling with ζ = 0.60 and PLV_AV = 0.80 gives 1200 / 0.48 = 2500 kWh. A zero ζ or
            // PLV_AV yields infinity or NaN, which the next check turns into 0.
            temp = q_C_gen_out / (zeta * pLV_AV);
            // A zero factor or an absent PLV record must leave the month at 0 rather than carry
            // infinity or NaN into later sums.
            if (!SharedGlobals.NumberIsValid(temp))
                temp = 0;
            return temp;
        }

        #endregion

        #region eventovi
        #region vlastiti eventovi

        /// <summary>
        /// These private events are raised with null EventArgs, and only this instance subscribes
        /// to them, in SubscribeEvents.
        /// </summary>
        private event EventHandler VrstaRashladnikaChanged;

        private void OnVrstaRashladnikaChanged()
        {
            // With no handlers subscribed, as during construction and FillObject, raising an event
            // does nothing. So setters run while loading skip every lookup.
            if (VrstaRashladnikaChanged != null)
                VrstaRashladnikaChanged(this, null);
        }

        /// <summary>
        /// Raised by the setters of chiller type, GViK/room, regulation, heat recovery and water
        /// supply, which are the inputs of the PLV lookup.
        /// </summary>
        private event EventHandler FaktorOpcterecenjaChange;

        private void OnFaktorOpcterecenjaChange()
        {
            if (FaktorOpcterecenjaChange != null)
                FaktorOpcterecenjaChange(this, null);
        }

        /// <summary>
        /// Raised only by the GViKIliSobni setter, before its PLV lookup.
        /// </summary>
        private event EventHandler GViKIliSobniChange;

        private void OnGViKIliSobniChange()
        {
            if (GViKIliSobniChange != null)
                GViKIliSobniChange(this, null);
        }

        /// <summary>
        /// Raised by the three temperature setters and by the ζ-entry flag.
        /// </summary>
        private event EventHandler ToplinskiFaktorHladenjaChange;

        private void OnToplinskiFaktorHladenjaChange()
        {
            if (ToplinskiFaktorHladenjaChange != null)
                ToplinskiFaktorHladenjaChange(this, null);
        }
        #endregion

        #region handleri
        private void ApsorpcijskiGeneratorHladenja_ProracunChange(object sender, EventArgs e)
        {
            // Turns each ProracunChange into a call to OnProracunChanged.
            OnProracunChanged();
        }

        /// <summary>
        /// The supply follows the chiller's flags. If both supplies are allowed, it takes the
        /// default; if variable is not allowed, it becomes constant; if only constant is not
        /// allowed, it becomes variable. If neither is allowed, the second branch applies and the
        /// supply becomes constant.
        /// </summary>
        private void ApsorpcijskiGeneratorHladenja_VrstaRashladnikaChanged(object sender, EventArgs e)
        {
            // The supply is written straight into the field, so no update or events fire from
            // here. The PLV lookup that follows in the VrstaRashladnika setter picks the new
            // supply up.
            if (VrstaRashladnika.CheckKonstantanDovod == true && VrstaRashladnika.CheckPromjenjivDovod == true)
                this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetDefault();
            else if (VrstaRashladnika.CheckPromjenjivDovod == false)
                this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetKonstantan();
            else if (VrstaRashladnika.CheckKonstantanDovod == false)
                this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetPromjeniv();
        }

        /// <summary>
        /// Example: for the room system (id 2), regulation and heat recovery are not keys, so only
        /// Oznaka, the supply id and the condenser id decide the record.
        /// </summary>
        private void ApsorpcijskiGeneratorHladenja_FaktorOpcterecenjaChange(object sender, EventArgs e)
        {
            // Ids 1 and 2 choose the GViK or room table. For any other id, the previous record is
            // kept.
            if (GViKIliSobni.Id == 1)
                _hladeniRashladnikPLV = VodomHladeniRashladnikGViKPLV_Collection.Instance.Find(VrstaRashladnika.Oznaka, RegulacijaTemperatureIVlage.Id, PovratTopline.Id, DovodRashladneVode.Id, VrstaKondenzatora.Id);
            else if (GViKIliSobni.Id == 2)
                _hladeniRashladnikPLV = VodomHladeniRashladnikSobniPLV_Collection.Instance.Find(VrstaRashladnika.Oznaka, DovodRashladneVode.Id, VrstaKondenzatora.Id);

            // With no record, F_cond_av becomes 0 and table-mode PLV_AV becomes 0. Every month's
            // heat input then becomes 0 through the validity check in Izracunaj_Q_C_gen_out_therm.
            if (_hladeniRashladnikPLV != null)
                this.F_cond_av = _hladeniRashladnikPLV.fR_VK;
            else
                this.F_cond_av = 0;
        }

        /// <summary>
        /// Returns the PLV_AV of the held record, or 0 when no record is held.
        /// </summary>
        private double Odredi_PLV_AV()
        {
            double temp = 0;
            if (_hladeniRashladnikPLV != null)
                temp = _hladeniRashladnikPLV.PLV_AV;
            return temp;
        }

        /// <summary>
        /// For the room system, regulation and heat recovery are set to the records with id 0. They
        /// are assigned to fields, so no update is written. Setting VrstaRashladnika afterwards
        /// fires the PLV lookup and persists that field.
        /// </summary>
        private void ApsorpcijskiGeneratorHladenja_GViKIliSobniChange(object sender, EventArgs e)
        {
            int id;
            if (GViKIliSobni.Id == 2)
            {
                id = 0;
                // Record id 0 is used for both. The room PLV lookup does not take either of them
                // as a key.
                this._regulacijaTempIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(id);
                id = 0;
                this._povratTopline = PovratTopline_Collection.Instance.Find(id);
            }
            else
            {
                // For any id other than 2, both go back to their defaults, and the previous
                // choices are dropped.
                this._regulacijaTempIVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetDefault();
                this._povratTopline = PovratTopline_Collection.Instance.GetDefault();
            }

            // GViK is true only for id 1. Any other id, including the room system's 2, asks for a
            // non-GViK chiller type.
            bool GViK = false;
            if (GViKIliSobni.Id == 1)
                GViK = true;

            // If the lookup returns the record already selected, the chiller-type setter does
            // nothing and the supply is not reset. The GViKIliSobni setter still runs its own PLV
            // lookup.
            int rashladnik = 1; //apsorpcijski rashladni uređaj

            // The value 1 selects absorption chillers in the chiller-type lookup.
            this.VrstaRashladnika = VrstaRashladnika_Collection.Instance.GetDefault(rashladnik, NacinHladenja.Id, GViK);
        }

        private void ApsorpcijskiGeneratorHladenja_ToplinskiFaktorHladenjaChange(object sender, EventArgs e)
        {
            // Manual entry starts from 0 so the user supplies ζ.
            if (KorisnickiUnos_Zeta == 1)
            {
                // A ζ of 0 makes every month's heat input divide by zero. The validity check
                // stores 0 until the user types a ζ.
                this.ToplinskiFaktorHladenja_Zeta = 0;
                Logika.OnPropertyValueChanged();
            }
            else
            {
                // For heating medium id 1 or 2, cooling water is forced to id 1. Its setter raises
                // this event again, and the nested pass then sees the forced value and no further
                // change, so the recursion ends.
                if (TemperaturaOgrjevnogMedija.Id == 1 || TemperaturaOgrjevnogMedija.Id == 2)
                {
                    this.TemperaturaVodeZaHladenje = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.Find(1);
                }

                if (TemperaturaOgrjevnogMedija.Id == 1 && TemperaturaVodeZaHladenje.Id == 1)
                {
                    // Example: medium id 1 with cooling water id 1 sets chilled water to the
                    // record with id 2. Its setter raises this event again, and that nested pass
                    // reaches the table lookup before the outer pass does.
                    this.TemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.Find(2);
                }
                else if (TemperaturaOgrjevnogMedija.Id == 3 && TemperaturaVodeZaHladenje.Id == 2)
                {
                    this.TemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.Find(2);
                }

                // Looked up by the names of the medium and cooling water and by the chilled-water
                // temperature. No null check follows, so a combination missing from the table
                // throws.
                ToplinskiFaktorHladjenja topliFaktor = ToplinskiFaktorHladjenja_Collection.Instance.Find(TemperaturaOgrjevnogMedija.Naziv,
                                                                                                         TemperaturaVodeZaHladenje.Naziv,
                                                                                                         TemperaturaRashladneVode.Temperatura);
                // After a nested pass, the outer pass repeats this lookup with the same inputs, so
                // ζ ends with the same value.
                this.ToplinskiFaktorHladenja_Zeta = topliFaktor.FaktorHladjenja;
            }
            // Runs on both branches so that read-only and visibility states follow the new ζ mode
            // and the forced temperatures.
            HandlePropertiesVisibility();
        }
        #endregion
        #endregion

        #region converteri

        /// <summary>
        /// The fixed "Da"/"Ne" list has no "id:" prefix, which is why the flag setters compare the
        /// text instead of parsing an id.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// Returning true limits the grid to the listed values.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] collection = { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(collection);
            }

            /// <summary>
            /// Returning true makes the grid offer a drop-down.
            /// </summary>
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists every cooling-mode record as "id:name" text, built from the Naziv and Id columns.
        /// </summary>
        internal class cmbNacinHladenja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<NacinHladenja> list = NacinHladenja_Collection.Instance.GetList<NacinHladenja>();
                string[] collection = NacinHladenja_Collection.Instance.GetIdentifiedColumn<NacinHladenja>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists every compressor/room record in the same "id:name" form.
        /// </summary>
        internal class cmbKompresorIliSobni : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<KompresorIliSobni> list = KompresorIliSobni_Collection.Instance.GetList<KompresorIliSobni>();
                string[] collection = KompresorIliSobni_Collection.Instance.GetIdentifiedColumn<KompresorIliSobni>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbVrstaRahladnika : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                int rashladnik = 1;
                int hladenje = 1;
                // The list of chiller types depends on the GViK or room choice of the edited
                // instance. The fixed 1/1 values select absorption chillers and the cooling mode.
                bool GViK = ((ApsorpcijskiGeneratorHladenja)context.Instance).IdGViKIliSobni == 1;

                // The fixed cooling mode 1 matches the GViKIliSobni handler, which passes
                // NacinHladenja.Id. That value comes from Find(1) in SetupFields, and no setter
                // here changes it.
                List<VrstaRashladnika> list = VrstaRashladnika_Collection.Instance.GetListByNacinHladenja(rashladnik, hladenje, GViK);
                string[] collection = VrstaRashladnika_Collection.Instance.GetIdentifiedColumn<VrstaRashladnika>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Offers only the energy carriers the collection returns for absorption chillers, in the
        /// "id:name" form strEnergent parses.
        /// </summary>
        internal class cmbEnergent : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<PrimarnaEnergijaEnergent> list = PrimarnaEnergijaEnergentCollection.Instance.GetListForApsorpcijskiRashladniUredaj();
                string[] collection = PrimarnaEnergijaEnergentCollection.Instance.GetIdentifiedColumn<PrimarnaEnergijaEnergent>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists all condenser cooling-water temperature records. For heating-medium ids 1 and 2,
        /// the field is read-only because the ζ handler fixes it.
        /// </summary>
        internal class cmbTemperaturaRashladneVodeNaKondenzatoru : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<TemperaturaRashladneVodeNaKondenzatoru> list = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.GetList<TemperaturaRashladneVodeNaKondenzatoru>();
                string[] collection = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.GetIdentifiedColumn<TemperaturaRashladneVodeNaKondenzatoru>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists all chilled-water temperature records. Combinations that the ζ handler overrides
        /// are made read-only instead of being filtered out.
        /// </summary>
        internal class cmbTemperaturaRashladneVode : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<TemperaturaRashladneVode> list = TemperaturaRashladneVode_Collection.Instance.GetList<TemperaturaRashladneVode>();
                string[] collection = TemperaturaRashladneVode_Collection.Instance.GetIdentifiedColumn<TemperaturaRashladneVode>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists all GViK/room records. Only ids 1 and 2 lead to a PLV lookup.
        /// </summary>
        internal class cmbGVikIliSobni : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<GViKIliSobni> list = GViKIliSobni_Collection.Instance.GetList<GViKIliSobni>();
                string[] collection = GViKIliSobni_Collection.Instance.GetIdentifiedColumn<GViKIliSobni>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Uses GetListToShow rather than GetList, so the offered regulations can be a subset of
        /// the collection.
        /// </summary>
        internal class cmbRegulacijaTemperatureVlage : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<RegulacijaTemperatureIVlage> list = RegulacijaTemperatureIVlage_Collection.Instance.GetListToShow();
                string[] collection = RegulacijaTemperatureIVlage_Collection.Instance.GetIdentifiedColumn<RegulacijaTemperatureIVlage>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbPovratTopline : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The heat-recovery options are filtered by the instance's current regulation id.
                int id = ((ApsorpcijskiGeneratorHladenja)context.Instance).IdRegulacijaTemperatureIVlage;
                List<PovratTopline> list = PovratTopline_Collection.Instance.GetListByRegulacija(id);
                string[] collection = PovratTopline_Collection.Instance.GetIdentifiedColumn<PovratTopline>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbDovodRashladneVode : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Offers both supply types only when the chiller type allows both. Otherwise it
                // offers only the one that is allowed, matching the handler that resets the
                // supply.
                VrstaRashladnika vrstaRashladnika = ((ApsorpcijskiGeneratorHladenja)context.Instance).VrstaRashladnika;

                // Example: a chiller that does not allow variable supply gives a one-entry list
                // holding the constant record. If both flags are false, the constant record is
                // offered, as in the handler.
                List<DovodRashladneVode> list = new List<DovodRashladneVode>();
                if (vrstaRashladnika.CheckKonstantanDovod == true && vrstaRashladnika.CheckPromjenjivDovod == true)
                {
                    list = DovodRashladneVode_Collection.Instance.GetList<DovodRashladneVode>();
                }
                else if (vrstaRashladnika.CheckPromjenjivDovod == false)
                {
                    list.Add(DovodRashladneVode_Collection.Instance.GetKonstantan());
                }
                else if (vrstaRashladnika.CheckKonstantanDovod == false)
                {
                    list.Add(DovodRashladneVode_Collection.Instance.GetPromjeniv());
                }
                string[] collection = DovodRashladneVode_Collection.Instance.GetIdentifiedColumn<DovodRashladneVode>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Uses the VrstaKondenzatora column as the text, matching the strVrstaKondenzatora getter.
        /// </summary>
        internal class cmbVrstaKondenzatora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<VrstaKondenzatora_Record> list = VrstaKondenzatora_Collection.Instance.GetList<VrstaKondenzatora_Record>();
                string[] collection = VrstaKondenzatora_Collection.Instance.GetIdentifiedColumn<VrstaKondenzatora_Record>("VrstaKondenzatora", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists all heating-medium temperature records. Choosing id 1 or 2 also fixes the
        /// cooling-water temperature through the ζ handler.
        /// </summary>
        internal class cmbTemperaturaOgrjevnogMedija : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<TemperaturaOgrjevnogMedija> list = TemperaturaOgrjevnogMedija_Collection.Instance.GetList<TemperaturaOgrjevnogMedija>();
                string[] collection = TemperaturaOgrjevnogMedija_Collection.Instance.GetIdentifiedColumn<TemperaturaOgrjevnogMedija>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(collection);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

    }
}
