/*
 * Models an electrically driven cooling generator that is stored as one database row and edited in
 * a property grid. Each input is an entry from a lookup collection, seen three ways: an object
 * property whose setter saves one column, raises events and refreshes row visibility; a string
 * parsed from "Id:Name" dropdown text; and an int Id column filled when a row loads. The object
 * handles its own private events so that one choice can reset the choices that depend on it.
 * AzurirajProracun aligns the selections, then fills monthly electricity and condenser figures
 * from EER and PLV_AV. Nested StringConverter classes build the dropdowns, some narrowed by the
 * current selections.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using Proracuni.TermotehnickiSustav.GViK;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    /// <summary>
    /// Members used here but not declared in this class, such as _id, _EER, _PLV_AV, Fi_cond,
    /// Fi_C_gen, F_cond_av, T_cond_op, W_C_aux_cond_m, Q_C_gen_out_m and the VrstaKondenzatora
    /// selection, are inherited through GeneratorHladenjaGeneric. Changes to how they are stored or
    /// computed have to be made in that base type rather than here.
    /// </summary>
    public class ElektricniGeneratorHladenja : GeneratorHladenjaGeneric
    {
        /// <summary>
        /// Each selection field holds the entry currently chosen from one lookup collection.
        /// SetupFields gives every one of them a starting entry before the row is inserted or
        /// loaded, and for most of them the object property, the str display property and the Id
        /// column all read or write this one field.
        /// </summary>
        private NacinHladenja _nacinHladenja;
        private KompresorIliSobni _kompresorIlisobni;
        private VrstaRashladnika _vrstaRashladnika;
        private RadnaTvar _radnaTvar;
        private TemperaturaRashladneVodeNaKondenzatoru _tempRashladneVodeNaKondenzatoru;
        private EkspanzijaRadneTvari _ekspanzijaRadneTvari;
        private TemperaturaRashladneVode _tempRashladneVode;
        private SrednjaTemperaturaIsparavanja _srednjaTempIsparavanja;
        /// <summary>
        /// Not set through any property: only SetupFields and the FaktorEERChange handler assign
        /// it, and the three read-only compressor EER rows display its values. The handler looks it
        /// up by working-fluid name, cooling-medium Id, condenser-water temperature text (empty for
        /// air cooling), chilled-water temperature and mean evaporating temperature.
        /// </summary>
        private KompresorFaktorEER _kompresorFaktorEER;
        private SobniFaktorEER _sobniFaktorEER;
        private GViKIliSobni _GViKIliSobni;
        private RegulacijaTemperatureIVlage _regulacijaTempIVlage;
        private PovratTopline _povratTopline;
        private DovodRashladneVode _dovodRashladneVode;

        /// <summary>
        /// Manual-entry flags kept as int because they are database columns, exposed through
        /// KorisnickiUnos_EER and KorisnickiUnos_PLV_AV. A value of 0 means the figure comes from
        /// the lookup tables; the Chk properties only ever write 0 or 1, and the "Da"/"Ne" string
        /// properties sit on top of those.
        /// </summary>
        private int _korisnickiUnos_EER;
        private int _korisnickiUnos_PLV_AV;

        /// <summary>
        /// Sized 12 to match the month loops in Azuriraj_E_C_gen_del_el, which index 0 to 11
        /// without checking the length. It is allocated with the object, so it already exists when
        /// the first calculation runs inside the constructor, before any row data is read.
        /// </summary>
        private double[] _e_C_gen_del_el = new double[12];

        #region Konstruktori
        /// <summary>
        /// Creating an object inserts a row first, because the generated name needs the new
        /// database Id; only then are visibility and the calculation run.
        /// </summary>
        public ElektricniGeneratorHladenja()
        {
            this.SetupFields();

            // The insert is built from the values SetupFields has just assigned, so the new row
            // starts out with the default selections and zero manual-entry flags.
            string sqlStr = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlStr);

            // _id is assigned before Naziv and SetupNakonBaze, so the generated name carries the
            // new row's number; for example, an inserted row with Id 7 gets the name "Električni
            // generator 7".
            this._id = ManageDB.GetLastInsertedId();

            this.Naziv = "Električni generator " + this._id.ToString();

            // Handlers are attached only after this first calculation, so the NacinHladenja and
            // VrstaRashladnika setters that AzurirajOdabire may call here do not yet run this
            // class's own handlers, such as the water-supply adjustment after a chiller-type
            // change.
            this.SetupNakonBaze();

            this.SubscribeEvents();
            InitializeErrorList();
            this.CheckObjectValidity();
        }
        /// <summary>
        /// Same as the parameterless constructor, but the owning subsystem is assigned before the
        /// insert so that the insert can include it.
        /// </summary>
        public ElektricniGeneratorHladenja(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
        {
            this._podsustavProizvodnjeHladenja = podsustavProizvodnjeHladenja;

            this.SetupFields();

            string sqlStr = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlStr);

            this._id = ManageDB.GetLastInsertedId();

            this.Naziv = "Električni generator " + this._id.ToString();

            this.SetupNakonBaze();

            this.SubscribeEvents();
            InitializeErrorList();
            this.CheckObjectValidity();
        }
        /// <summary>
        /// Loads an existing row. SetupFields runs first so defaults exist for any column the
        /// reader does not fill; validity is not checked here.
        /// </summary>
        public ElektricniGeneratorHladenja(DbDataReader dr)
        {
            this.SetupFields();

            // Loading assigns the Id properties one by one while none of this class's handlers are
            // attached yet, so chained resets such as the GViK and chiller-type handlers do not
            // overwrite values that are read later from the same row.
            FillObject(dr);
            this.SetupNakonBaze();
            this.SubscribeEvents();
            InitializeErrorList();
        }
        /// <summary>
        /// When no row has this id, the object keeps the SetupFields defaults and _id is not set
        /// from the database.
        /// </summary>
        public ElektricniGeneratorHladenja(int id)
        {
            this.SetupFields();

            // The id is an int, so only a number can be concatenated into this query.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + id + "'");
            // Read is called once, so at most one row is used even if several rows share the Id.
            if (dr.Read()) FillObject(dr);
            dr.Close();

            this.SetupNakonBaze();
            this.SubscribeEvents();
            InitializeErrorList();
        }
        #endregion

        /// <summary>
        /// Gives every selection a non-null starting value, because the getters and
        /// HandlePropertiesVisibility dereference these without null checks. VrstaKondenzatora must
        /// be set before the condenser-circuit default, which depends on it.
        /// </summary>
        protected virtual void SetupFields()
        {
            // Set first because CreateSQLInsert in the creating constructors and the SELECT in the
            // id constructor are both built against this table name.
            this.CorrespondingTable = "V3_ElektricniGeneratoriHladenja";
            this._GViKIliSobni = GViKIliSobni_Collection.Instance.GetDefault();
            this._kompresorIlisobni = KompresorIliSobni_Collection.Instance.GetDefault();
            this._nacinHladenja = NacinHladenja_Collection.Instance.GetDefault();
            // The chiller type starts as the entry with Id 1 rather than the collection default.
            this._vrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(1);
            this._radnaTvar = RadnaTvar_Collection.Instance.GetDefault();
            this._tempRashladneVodeNaKondenzatoru = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.GetDefault();
            this._ekspanzijaRadneTvari = EkspanzijaRadneTvari_Collection.Instance.GetDefault();
            this._tempRashladneVode = TemperaturaRashladneVode_Collection.Instance.GetDefault();
            this._srednjaTempIsparavanja = SrednjaTemperaturaIsparavanja_Collection.Instance.GetDefault();
            this._kompresorFaktorEER = KompresorFaktorEER_Collection.Instance.GetDefault();
            this._sobniFaktorEER = SobniFaktorEER_Collection.Instance.GetDefault();
            this._regulacijaTempIVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetDefault();
            this._povratTopline = PovratTopline_Collection.Instance.GetDefault();
            this._vrstaKondenzatora = VrstaKondenzatora_Collection.Instance.GetDefault();
            this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetDefault();
            this._opcijePrigusivacaKondenzatora = OpcijePrigusivacaKondenzatora_Collection.Instance.GetDefault();
            this._vrstaKrugaKondenzatora = Proracuni.TermotehnickiSustav.GViK.VrstaKrugaKondenzatora_Collection.Instance.GetDefault(_vrstaKondenzatora);
        }
        /// <summary>
        /// Runs after the object's values are known (inserted or loaded) so that visibility and
        /// results match the stored selections.
        /// </summary>
        protected virtual void SetupNakonBaze()
        {
            // If AzurirajProracun then changes NacinHladenja through AzurirajOdabire, that setter
            // refreshes visibility again, so the grid still ends up matching the corrected
            // selection.
            HandlePropertiesVisibility();
            this.AzurirajProracun();
        }

        /// <summary>
        /// Exceptions from InitializeObject are rethrown unchanged.
        /// </summary>
        protected void FillObject(DbDataReader dr)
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

        #region Događaji
        /// <summary>
        /// Each handler reacts to an event raised by this object's own setters. Calling this twice
        /// would attach each handler twice, because += does not skip duplicates; every constructor
        /// calls it exactly once, after the first calculation.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProracunChange += ElektricniGeneratorHladenja_ProracunChange;
            this.VrstaRashladnikaChanged += ElektricniGeneratorHladenja_VrstaRashladnikaChanged;
            this.FaktorEERChange += ElektricniGeneratorHladenja_FaktorEERChange;
            this.GViKIliSobniChange += ElektricniGeneratorHladenja_GViKIliSobniChange;
        }
        /// <summary>
        /// Detaches the four handlers that SubscribeEvents attached; Dispose calls it before
        /// deleting the row, so no handler runs on an object whose row is gone.
        /// </summary>
        private void UnsubscribeEvents()
        {
            this.ProracunChange -= ElektricniGeneratorHladenja_ProracunChange;
            this.VrstaRashladnikaChanged -= ElektricniGeneratorHladenja_VrstaRashladnikaChanged;
            this.FaktorEERChange -= ElektricniGeneratorHladenja_FaktorEERChange;
            this.GViKIliSobniChange -= ElektricniGeneratorHladenja_GViKIliSobniChange;
        }
        /// <summary>
        /// Removes the handlers and deletes the row of the object passed in; clearing the parameter
        /// has no effect on the caller's reference.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        #region Properties

        #region Ulazni podaci

        // KompresorIliSobni
        #region KompresorIliSobni

        [Browsable(false)]
        public KompresorIliSobni KompresorIliSobni
        {
            get
            {
                return this._kompresorIlisobni;
            }
            set
            {
                // Assigning the entry that is already selected does nothing: no event, no
                // visibility refresh and no database write follow. The same guard sits at the
                // start of every selection setter in this class.
                if (this._kompresorIlisobni != value)
                {
                    // The database update comes after the visibility refresh, so the grid reflects
                    // the new choice even if the write fails.
                    this._kompresorIlisobni = value;
                    // The new value is already in the field when ProracunChange, the grid refresh
                    // and KompresorIliSobniChange are raised, in that order, so every listener
                    // reads the updated selection.
                    this.OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    OnKompresorIliSobniChange();

                    HandlePropertiesVisibility();
                    // The column name passed here is the same as the name of the Id property
                    // marked [DataBase(true)]; every setter in this class follows that pattern, so
                    // renaming an Id property also means changing its string here.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKompresorIliSobni"));
                }
            }
        }
        [ReadOnly(false)]
        [DisplayName("Kompresor ili sobni")]
        [Description("Generator rashladnog učina ima kompresor ili je sobni sustav.")]
        [Category("02. Ulazni podaci")]
        [DefaultValue("Kompresor")]
        [TypeConverter(typeof(cmbKompresorIliSobni))]
        [PropertyOrder(102)]
        public string strKompresorIliSobni
        {
            get
            {
                // Returns an empty string rather than null when nothing is selected, so the grid
                // always has text to show; every selection display getter in this class does the
                // same.
                if (KompresorIliSobni != null)
                    return KompresorIliSobni.Naziv;
                else
                    return "";
            }
            set
            {
                int _id;
                // Grid entries have the form "Id:Name" built by GetIdentifiedColumn; the text
                // before the first colon is the Id. A value without a colon makes IndexOf return
                // -1, and Substring then throws.
                _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // The parsed Id goes through Find and then the object setter, so a grid pick has
                // exactly the same effects as assigning the object directly, including events,
                // visibility refresh and the database write.
                KompresorIliSobni = KompresorIliSobni_Collection.Instance.Find(_id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdKompresorIliSobni
        {
            get
            {
                // Returns 0 when no entry is selected; the other Id getters below follow the same
                // rule.
                if (KompresorIliSobni != null)
                    return KompresorIliSobni.Id;
                else
                    return 0;
            }
            set
            {
                // Find is also the path taken when loading from the database, so each loaded Id
                // goes through the full setter, including its events and updates.
                KompresorIliSobni = KompresorIliSobni_Collection.Instance.Find(value);
            }
        }

        #endregion

        // NacinHladenja
        #region NacinHladenja

        [Browsable(false)]
        public NacinHladenja NacinHladenja
        {
            get
            {
                return this._nacinHladenja;
            }
            set
            {
                // Visibility is refreshed because the condenser-water temperature,
                // turbo-compressor, water-supply and condenser rows are shown only when
                // NacinHladenja has Id 1.
                if (this._nacinHladenja != value)
                {
                    this._nacinHladenja = value;
                    this.OnProracunChange();
                    Logika.OnPropertyValueChanged();

                    // Unlike the EER inputs, this setter raises ProracunChange rather than
                    // FaktorEERChange, although the cooling-medium Id is also one of the
                    // compressor EER lookup keys.
                    HandlePropertiesVisibility();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNacinHladenja"));
                }
            }
        }
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [DisplayName("Način hlađenja")]
        [Description("Način vođenja generatora rashladnog učina.")]
        [Category("02. Ulazni podaci")]
        [DefaultValue("Voda")]
        [TypeConverter(typeof(cmbNacinHladenja))]
        [PropertyOrder(103)]
        public string strNacinHladenja
        {
            get
            {
                if (NacinHladenja != null)
                    return NacinHladenja.Naziv;
                else
                    return "";
            }
            set
            {
                int _id;
                _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                NacinHladenja = NacinHladenja_Collection.Instance.Find(_id);
            }
        }
        
        [DataBase(true)]
        [Browsable(false)]
        public int IdNacinHladenja
        {
            get
            {
                if (NacinHladenja != null)
                    return NacinHladenja.Id;
                else
                    return 0;
            }
            set
            {
                NacinHladenja = NacinHladenja_Collection.Instance.Find(value);
            }
        }

        #endregion

        // GViKIliSobni
        #region GViKIliSobni

        [Browsable(false)]
        public GViKIliSobni GViKIliSobni
        {
            get
            {
                return this._GViKIliSobni;
            }
            set
            {
                if (this._GViKIliSobni != value)
                {
                    this._GViKIliSobni = value;
                    // The GViKIliSobni handler runs before ProracunChange so that control, heat
                    // recovery and chiller type are reset before the recalculation.
                    OnGViKIliSobniChange();
                    this.OnProracunChange();
                    Logika.OnPropertyValueChanged();

                    // The refresh comes after the handler and ProracunChange, so the control and
                    // heat-recovery rows are shown or hidden according to the new system type,
                    // with their reset values already in place.
                    HandlePropertiesVisibility();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGViKIliSobni"));
                }
            }
        }
        [ReadOnly(false)]
        [DisplayName("Vrsta sustava")]
        [Category("02. Ulazni podaci")]
        [Description("Generator služi za proizvodnju u GViK ili sobnom sustavu.")]
        [DefaultValue("GViK")]
        [TypeConverter(typeof(cmbGVikIliSobni))]
        [PropertyOrder(104)]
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
                int _id;
                _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GViKIliSobni = GViKIliSobni_Collection.Instance.Find(_id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdGViKIliSobni
        {
            get
            {
                if (GViKIliSobni != null)
                    return GViKIliSobni.Id;
                else
                    return 0;
            }
            set
            {
                GViKIliSobni = GViKIliSobni_Collection.Instance.Find(value);
            }
        }

        #endregion

        #endregion

        #region Faktor energetske učinkovitosti EER

            // NacinHladenja (properties je u ulaznim veličinama)
        
            // RadnaTvar
            #region RadnaTvar

            [Browsable(false)]
            public RadnaTvar RadnaTvar
            {
                get
                {
                    return this._radnaTvar;
                }
                set
                {
                    // No visibility refresh here, because no row's visibility depends on the
                    // working fluid; its Naziv only serves as a key of the compressor EER lookup.
                    if (this._radnaTvar != value)
                    {
                        this._radnaTvar = value;
                        // EER-factor inputs raise FaktorEERChange instead of ProracunChange; that
                        // handler re-selects the compressor EER row.
                        this.OnFaktorEERChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdRadnaTvar"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Radna tvar")]
            [Description("Radna tvar generatora rashladnog učina.")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("R134a")]
            [TypeConverter(typeof(cmbRadnaTvar))]
            public string strRadnaTvar
            {
                get
                {
                    if (RadnaTvar != null)
                        return RadnaTvar.Naziv;
                    else
                        return "";
                }
                set
                {
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    RadnaTvar = RadnaTvar_Collection.Instance.Find(_id);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int IdRadnaTvar
            {
                get
                {
                    if (RadnaTvar != null)
                        return RadnaTvar.Id;
                    else
                        return 0;
                }
                set
                {
                    RadnaTvar = RadnaTvar_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region TemperaturaRashladneVodeNaKondenzatoru

            [Browsable(false)]
            public TemperaturaRashladneVodeNaKondenzatoru TemperaturaRashladneVodeNaKondenzatoru
            {
                get
                {
                    return this._tempRashladneVodeNaKondenzatoru;
                }
                set
                {
                    // Only the compressor EER lookup uses this value, and only for water-cooled
                    // units; for air cooling the FaktorEERChange handler passes an empty key
                    // instead, so changing this has no effect on the looked-up row there.
                    if (this._tempRashladneVodeNaKondenzatoru != value)
                    {
                        this._tempRashladneVodeNaKondenzatoru = value;
                        this.OnFaktorEERChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTemperaturaRashladneVodeNaKondenzatoru"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Temperatura rashladne vode na kondenzatoru")]
            [Description("Temperatura rashladne vode na kondenzatoru (polaz/povrat), [°C]")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("27/33")]
            [TypeConverter(typeof(cmbTemperaturaRashladneVodeNaKondenzatoru))]
            public string strTemperaturaRashladneVodeNaKondenzatoru 
            {
                get
                {
                    if (TemperaturaRashladneVodeNaKondenzatoru != null)
                        return TemperaturaRashladneVodeNaKondenzatoru.Naziv;
                    else
                        return "";
                }
                set
                {
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    TemperaturaRashladneVodeNaKondenzatoru = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.Find(_id);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int IdTemperaturaRashladneVodeNaKondenzatoru
            {
                get
                {
                    if (TemperaturaRashladneVodeNaKondenzatoru != null)
                        return TemperaturaRashladneVodeNaKondenzatoru.Id;
                    else
                        return 0;
                }
                set
                {
                    TemperaturaRashladneVodeNaKondenzatoru = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region EkspanzijaRadneTvari

            [Browsable(false)]
            public EkspanzijaRadneTvari EkspanzijaRadneTvari
            {
                get
                {
                    return this._ekspanzijaRadneTvari;
                }
                set
                {
                    // Visibility is refreshed because expansion Id 1 shows the chilled-water
                    // temperature and Id 2 shows the mean evaporating temperature. The
                    // FaktorEERChange raised just before this also copies one temperature onto the
                    // other by matching Id.
                    if (this._ekspanzijaRadneTvari != value)
                    {
                        this._ekspanzijaRadneTvari = value;
                        this.OnFaktorEERChange();
                        Logika.OnPropertyValueChanged();

                        HandlePropertiesVisibility();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdEkspanzijaRadneTvari"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Ekspaznija radne tvari")]
            [Description("Ekspanzija radne tvari (indirektna / direktna).")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("Indirektna")]
            [TypeConverter(typeof(cmbEkspanzijaRadneTvari))]
            public string strEkspanzijaRadneTvari
            {
                get
                {
                    if (EkspanzijaRadneTvari != null)
                        return EkspanzijaRadneTvari.Naziv;
                    else
                        return "";
                }
                set
                {
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    EkspanzijaRadneTvari = EkspanzijaRadneTvari_Collection.Instance.Find(_id);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int IdEkspanzijaRadneTvari
            {
                get
                {
                    if (EkspanzijaRadneTvari != null)
                        return EkspanzijaRadneTvari.Id;
                    else
                        return 0;
                }
                set
                {
                    EkspanzijaRadneTvari = EkspanzijaRadneTvari_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region TemperaturaRashladneVode

            [Browsable(false)]
            public TemperaturaRashladneVode TemperaturaRashladneVode
            {
                get
                {
                    return this._tempRashladneVode;
                }
                set
                {
                    if (this._tempRashladneVode != value)
                    {
                        this._tempRashladneVode = value;
                        // The handler pairs this value with the mean evaporating temperature that
                        // has the same Id. When it assigns that one, its setter raises
                        // FaktorEERChange again, and the nested call finds both values already
                        // equal, so the chain stops after one extra round.
                        this.OnFaktorEERChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTemperaturaRashladneVode"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Temperatura rashladne vode")]
            [Description("Temperatura rashladne vode (polaz  iz rashladnika), [°C]")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("6")]
            [TypeConverter(typeof(cmbTemperaturaRashladneVode))]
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
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    TemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.Find(_id);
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
                set
                {
                    TemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region SrednjaTemperaturaIsparavanja

            [Browsable(false)]
            public SrednjaTemperaturaIsparavanja SrednjaTemperaturaIsparavanja
            {
                get
                {
                    return this._srednjaTempIsparavanja;
                }
                set
                {
                    if (this._srednjaTempIsparavanja != value)
                    {
                        // While expansion Id is 1 the FaktorEERChange handler resets this value
                        // from TemperaturaRashladneVode by Id, so a value set here only stays as
                        // set when expansion Id is 2; in that case it instead drives the
                        // chilled-water temperature.
                        this._srednjaTempIsparavanja = value;
                        this.OnFaktorEERChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSrednjaTemperaturaIsparavanja"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Srednja temperatura isparavanja")]
            [Description("Srednja temperatura isparavanja, [°C]")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("0")]
            [TypeConverter(typeof(cmbSrednjaTemperaturaIsparavanja))]
            public string strSrednjaTemperaturaIsparavanja
            {
                get
                {
                    if (SrednjaTemperaturaIsparavanja != null)
                        return SrednjaTemperaturaIsparavanja.Naziv;
                    else
                        return "";
                }
                set
                {
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    SrednjaTemperaturaIsparavanja = SrednjaTemperaturaIsparavanja_Collection.Instance.Find(_id);
                }
            }

            [Browsable(false)]
            [DataBase(true)]
            public int IdSrednjaTemperaturaIsparavanja
            {
                get
                {
                    if (SrednjaTemperaturaIsparavanja != null)
                        return SrednjaTemperaturaIsparavanja.Id;
                    else
                        return 0;
                }
                set
                {
                    SrednjaTemperaturaIsparavanja = SrednjaTemperaturaIsparavanja_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region KompresorFaktorEER

            [ReadOnly(true)]
            [Browsable(true)]
            [Hidable(true)]
            [DisplayName("Stapni i spiralni kompresori")]
            [Description("Normalna vrijednost faktora hlađenja EER za stapne i spiralne kompresore (10-1500 kW).")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("0,00")]
            [PropertyOrder(102)]
            public string strStapniISpiralni
            {
                get
                {
                    // A table EER of 0 means no value for that compressor type and is shown as
                    // "-".
                    if (this._kompresorFaktorEER.StapniISpiralniKompresori_EER != 0)
                        return string.Format("{0:0.00}", this._kompresorFaktorEER.StapniISpiralniKompresori_EER);
                    else
                        return "-";
                }
            }
            [ReadOnly(true)]
            [Browsable(true)]
            [Hidable(true)]
            [DisplayName("Vijčani kompresori")]
            [Description("Normalna vrijednost faktora hlađenja EER za vijčane kompresore (200-2000 kW).")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("0,00")]
            [PropertyOrder(102)]
            public string strVijcani
            {
                get
                {
                    if (this._kompresorFaktorEER.VijcaniKompresori_EER != 0)
                        return string.Format("{0:0.00}", this._kompresorFaktorEER.VijcaniKompresori_EER);
                    else
                        return "-";
                }
            }
            [ReadOnly(true)]
            [Browsable(true)]
            [DisplayName("Turbokompresori")]
            [Description("Normalna vrijednost faktora hlađenja EER za turbokompresore (500-8000 kW).")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("0,00")]
            [PropertyOrder(102)]
            public string strTubrokompresori
            {
                get
                {
                    if (this._kompresorFaktorEER.TurboKompresori_EER != 0)
                        return string.Format("{0:0.00}", this._kompresorFaktorEER.TurboKompresori_EER);
                    else
                        return "-";
                }
            }

            #endregion

            #region KorisnickiUnos_EER

            [DataBase(true)]
            [Browsable(false)]
            public int KorisnickiUnos_EER
            {
                get
                {
                    return _korisnickiUnos_EER;
                }
                set
                {
                    // Visibility is refreshed first, so the grid swaps between the room-system
                    // table row and an editable EER before the recalculation is signalled.
                    // HandlePropertiesVisibility ends with the grid refresh itself, so this setter
                    // makes no separate Logika.OnPropertyValueChanged call.
                    if (_korisnickiUnos_EER != value)
                    {
                        this._korisnickiUnos_EER = value;
                        HandlePropertiesVisibility();
                        this.OnProracunChange();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_EER"));
                    }
                }
            }
            [Browsable(false)]
            public bool ChkKorisnickiUnos_EER
            {
                get
                {
                    // Any non-zero stored value counts as manual entry; the setter only writes 0
                    // or 1.
                    if (KorisnickiUnos_EER == 0) return false;
                    else return true;
                }
                set
                {
                    int val;
                    if (!value) val = 0;
                    else val = 1;

                    if (KorisnickiUnos_EER != val)
                    {
                        KorisnickiUnos_EER = val;
                    }

                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Korisnički unos EER")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [Description("Definira da li se faktor energetske učinkovitosti rashladnog uređaja unosi ručno.")]
            [DefaultValue("Ne")]
            [TypeConverter(typeof(cmbBool))]
            public string StrChkKorisnickiUnos_EER
            {
                get
                {
                    if (this.ChkKorisnickiUnos_EER) return "Da";
                    else return "Ne";
                }
                set
                {
                    bool val;
                    // Only the exact text "Da" turns manual entry on; any other text turns it off.
                    if (value == "Da") val = true;
                    else val = false;
                    this.ChkKorisnickiUnos_EER = val;
                }
            }

            #endregion

            #region SobniFaktorEER

            [Browsable(false)]
            public SobniFaktorEER SobniFaktorEER
            {
                get
                {
                    return this._sobniFaktorEER;
                }
                set
                {
                    // This entry feeds EER directly only for room units without manual entry, so
                    // its setter raises ProracunChange rather than FaktorEERChange and needs no
                    // visibility refresh.
                    if (this._sobniFaktorEER != value)
                    {
                        this._sobniFaktorEER = value;
                        this.OnProracunChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSobniFaktorEER"));
                    }
                }
            }

            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Vrsta sustava")]
            [Description("Vrsta zrakom hlađenog sobnog rashladnog sustava.")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("Kompaktni rashladni sustavi (prozorski ili zidni sustav)")]
            [TypeConverter(typeof(cmbSobniFaktorEER))]
            public string strSobniFaktorEER
            {
                get
                {
                    if (SobniFaktorEER != null)
                        return SobniFaktorEER.VrstaSustava;
                    else
                        return "";
                }
                set
                {
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    SobniFaktorEER = SobniFaktorEER_Collection.Instance.Find(_id);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int IdSobniFaktorEER
            {
                get
                {
                    if (SobniFaktorEER != null)
                        return SobniFaktorEER.Id;
                    else
                        return 0;
                }
                set
                {
                    SobniFaktorEER = SobniFaktorEER_Collection.Instance.Find(value);
                }
            }

            #endregion

        #region EER

            [DataBase(true)]
            [Browsable(false)]
            public override double EER
            {
                // For a room unit without manual entry, EER comes from the chosen room-system
                // table row and the stored _EER is ignored; in every other case the stored value
                // is returned. KompresorIliSobni and SobniFaktorEER must not be null here.
                get
                {
                    if (!ChkKorisnickiUnos_EER && KompresorIliSobni.Id == 2)
                    { 
                        return this.SobniFaktorEER.EER;
                    }
                    else
                        return this._EER;

                }
                set
                {
                    // The stored _EER is written even when the getter returns the room-system
                    // value instead. It keeps that value and becomes what EER returns again once
                    // manual entry is turned on or a compressor unit is chosen.
                    if (this._EER != value)
                    {
                        this._EER = value;
                        this.OnProracunChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "EER"));
                    }
                }
            }

            [Browsable(true)]
            [ReadOnly(false)]
            [DisplayName("EER")]
            [Description("Faktor energetske učinkovitosti rashladnog uređaja [kW/kW].")]
            [Category("03. Faktor energetske učinkovitosti EER")]
            [DefaultValue("0,00")]
            [PropertyOrder(102)]
            public string strEER
            {
                // Both the "{0:0.00}" formatting here and float.TryParse in the setter use the
                // current culture, so the decimal separator a user types must be the one that
                // culture uses, as the "0,00" default implies.
                get { return string.Format("{0:0.00}", this.EER); }
                // An unparseable entry leaves val at 0 after TryParse, so typing invalid text sets
                // EER to 0.
                set
                {
                    float val;
                    float.TryParse(value,out val);
                    this.EER = val;
                }
            }
            #endregion
        #endregion

        #region Faktor djelomičnog opterećenja

            #region VrstaRashladnika

            [Browsable(false)]
            public VrstaRashladnika VrstaRashladnika
            {
                get
                {
                    return this._vrstaRashladnika;
                }
                set
                {
                    if (this._vrstaRashladnika != value)
                    {
                        this._vrstaRashladnika = value;
                        // The chiller-type handler adjusts the water supply before the
                        // recalculation runs.
                        OnVrstaRashladnikaChanged();
                        this.OnProracunChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstaRashladnika"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Vrsta regulacije")]
            [Description("Vrste regulacije djelomičnog opterećenja kompresorskih rashladnih jedinica (prema ''index-value'' metodi).")]
            [Category("04. Faktor djelomičnog opterećenja")]
            [DefaultValue("")]
            [TypeConverter(typeof(cmbVrstaRahladnika))]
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
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    VrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(_id);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int IdVrstaRashladnika
            {
                get
                {
                    if (VrstaRashladnika != null)
                        return VrstaRashladnika.Id;
                    else
                        return 0;
                }
                set
                {
                    VrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region RegulacijaTemperatureIVlage

            [Browsable(false)]
            public RegulacijaTemperatureIVlage RegulacijaTemperatureIVlage
            {
                get
                {
                    return this._regulacijaTempIVlage;
                }
                set
                {
                    if (this._regulacijaTempIVlage != value)
                    {
                        this._regulacijaTempIVlage = value;
                        // Any change of control resets heat recovery to the default, because
                        // cmbPovratTopline only offers the recovery options that belong to the
                        // selected control.
                        PovratTopline = PovratTopline_Collection.Instance.GetDefault();
                        // The PovratTopline setter has already raised ProracunChange and saved its
                        // own column if the heat-recovery entry changed, so this is a second
                        // notification, now with both new values in place.
                        this.OnProracunChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdRegulacijaTemperatureIVlage"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Regulacija temperature i vlage")]
            [Description("Način regulacije temperature i vlage unutar generatora.")]
            [Category("04. Faktor djelomičnog opterećenja")]
            [DefaultValue("Regulacija temperature i djelomično vlage")]
            [TypeConverter(typeof(cmbRegulacijaTemperatureVlage))]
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
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(_id);
                }
            }

            /// <summary>
            /// Can return 0 for a real entry, because the GViK handler selects the "no control"
            /// entry with Id 0 for room systems.
            /// </summary>
            [DataBase(true)]
            [Browsable(false)]
            public int IdRegulacijaTemperatureIVlage
            {
                get
                {
                    if (RegulacijaTemperatureIVlage != null)
                        return RegulacijaTemperatureIVlage.Id;
                    else
                        return 0;
                }
                set
                {
                    RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region PovratTopline

            [Browsable(false)]
            public PovratTopline PovratTopline
            {
                get
                {
                    return this._povratTopline;
                }
                set
                {
                    // Raises only ProracunChange. When reached through the control setter, this
                    // runs before that setter's own notification and database write.
                    if (this._povratTopline != value)
                    {
                        this._povratTopline = value;
                        this.OnProracunChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPovratTopline"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Povrat topline")]
            [Description("Način povrata topline.")]
            [Category("04. Faktor djelomičnog opterećenja")]
            [DefaultValue("Bez povrata topline")]
            [TypeConverter(typeof(cmbPovratTopline))]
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
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    PovratTopline = PovratTopline_Collection.Instance.Find(_id);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int IdPovratTopline
            {
                get
                {
                    if (PovratTopline != null)
                        return PovratTopline.Id;
                    else
                        return 0;
                }
                set
                {
                    PovratTopline = PovratTopline_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region DovodRashladneVode

            [Browsable(false)]
            public DovodRashladneVode DovodRashladneVode
            {
                get
                {
                    return this._dovodRashladneVode;
                }
                set
                {
                    // Grid picks come through this setter and are saved; the dropdown offers only
                    // the supply kinds that the current chiller type allows, so a pick here cannot
                    // contradict the type.
                    if (this._dovodRashladneVode != value)
                    {
                        this._dovodRashladneVode = value;
                        this.OnProracunChange();
                        Logika.OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdDovodRashladneVode"));
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Dovod rashladne vode")]
            [Description("Dovod rashladne vode (konstantan / promjeniv).")]
            [Category("04. Faktor djelomičnog opterećenja")]
            [DefaultValue("Konstantan")]
            [TypeConverter(typeof(cmbDovodRashladneVode))]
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
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(_id);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int IdDovodRashladneVode
            {
                get
                {
                    if (DovodRashladneVode != null)
                        return DovodRashladneVode.Id;
                    else
                        return 0;
                }
                set
                {
                    DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(value);
                }
            }

            #endregion

            #region VrstaKondenzatora

            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Vrsta kondenzatora")]
            [Description("Vrsta kondenzatora.")]
            [Category("04. Faktor djelomičnog opterećenja")]
            [DefaultValue("Rashladni toranj")]
            [TypeConverter(typeof(cmbVrstaKondenzatora))]
            public string strVrstaKondenzatora
            {
                get
                {
                    if (VrstaKondenzatora != null)
                        return VrstaKondenzatora.VrstaKondenzatora;
                    else
                        return "";
                }
                set
                {
                    // Assigns the inherited VrstaKondenzatora property; these entries show their
                    // VrstaKondenzatora text instead of a Naziv, and their Id is one of the
                    // water-cooled PLV lookup keys.
                    int _id;
                    _id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    VrstaKondenzatora = VrstaKondenzatora_Collection.Instance.Find(_id);
                }
            }

            #endregion
            #region KorisnickiUnos_PLV_AV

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
                    // Works like KorisnickiUnos_EER: visibility comes first, since the
                    // chiller-type row and the read-only state of strPLV_AV depend on this flag,
                    // then the recalculation is signalled and the flag column is saved.
                    if (_korisnickiUnos_PLV_AV != value)
                    {
                        this._korisnickiUnos_PLV_AV = value;

                        HandlePropertiesVisibility();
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
                    if (KorisnickiUnos_PLV_AV == 0) return false;
                    else return true;
                }
                set
                {
                    int val;
                    if (!value) val = 0;
                    else val = 1;

                    if (KorisnickiUnos_PLV_AV != val)
                    {
                        KorisnickiUnos_PLV_AV = val;
                    }
                }
            }
            [Browsable(true)]
            [Hidable(true)]
            [ReadOnly(false)]
            [DisplayName("Korisnički unos PLV AV")]
            [Category("04. Faktor djelomičnog opterećenja")]
            [Description("Definira da li se prosječni faktor djelomičnog opterećenja unosi ručno.")]
            [DefaultValue("Ne")]
            [TypeConverter(typeof(cmbBool))]
            public string StrKorisnickiUnos_PLV_AV
            {
                get
                {
                    if (this.ChkKorisnickiUnos_PLV_AV) return "Da";
                    else return "Ne";
                }
                set
                {
                    bool val;
                    if (value == "Da") val = true;
                    else val = false;
                    this.ChkKorisnickiUnos_PLV_AV = val;
                }
            }

            #endregion
            #region PLV_AV

            [DataBase(true)]
            [Browsable(false)]            
            public override double PLV_AV
            {
                // Without manual entry the value is looked up in a table on every read, so the
                // stored _PLV_AV only counts once the manual-entry flag is set.
                get
                {
                    if (!ChkKorisnickiUnos_PLV_AV)
                        return Odredi_PLV_AV();
                    else
                        return this._PLV_AV;
                }
                set
                {
                    // _PLV_AV keeps its last value while manual entry is off, because only the
                    // getter switches its source; turning the flag back on makes that stored value
                    // the result again.
                    if (this._PLV_AV != value)
                    {
                        this._PLV_AV = value;
                        OnProracunChange();
                        Logika.OnPropertyValueChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PLV_AV"));
                    }
                }
            }

            [ReadOnly(false)]
            [Browsable(true)]
            [DisplayName("PLV AV")]
            [Description("Prosječni faktor djelomičnog opterećenja [-]")]
            [Category("04. Faktor djelomičnog opterećenja")]
            [DefaultValue("0,00")]
            [PropertyOrder(102)]
            public string strPLV_AV
            {
                // With manual entry off, each read of this row runs the PLV table lookup again,
                // because the PLV_AV getter keeps no cached result.
                get { return string.Format("{0:0.00}", this.PLV_AV); }
                set
                {
                    // As with strEER, text that does not parse sets PLV_AV to 0.
                    float val;
                    float.TryParse(value, out val);
                    this.PLV_AV = val;
                }
            }
            #endregion
        #endregion

        #region Rezultati ukupnih godišnjih toplinskih gubitaka i projektnog toplinskog kapaciteta

            /// <summary>
            /// Monthly values (12) filled by Azuriraj_E_C_gen_del_el; the array is returned by
            /// reference, so callers see later recalculations.
            /// </summary>
            [Browsable(false)]
            public double[] E_C_gen_del_el_m
            {
                get { return this._e_C_gen_del_el; }
            } 

            #endregion

        #endregion

        #region Metode

        /// <summary>
        /// Switches grid rows on and off depending on the current selections. KompresorIliSobni,
        /// NacinHladenja, EkspanzijaRadneTvari and GViKIliSobni are dereferenced without null
        /// checks, so all of them must be set before this runs, which SetupFields guarantees.
        /// </summary>
        public override void HandlePropertiesVisibility()
        {
            // Base rules run first, so any row that this class also configures ends with the state
            // decided here.
            base.HandlePropertiesVisibility();

            // A room unit cannot choose its cooling medium; AzurirajOdabire fixes it to Id 2.
            EditAttribute<bool>("strNacinHladenja", "isReadOnly", (KompresorIliSobni.Id != 1));

            // EER
            Logika.MakePropertyBrowsable(this, "strRadnaTvar", (KompresorIliSobni.Id == 1));
            // The condenser-water temperature matters only for water-cooled compressor units,
            // which matches the FaktorEERChange lookup that passes an empty condenser key for air
            // cooling.
            Logika.MakePropertyBrowsable(this, "strTemperaturaRashladneVodeNaKondenzatoru", (KompresorIliSobni.Id == 1) && (NacinHladenja.Id == 1));
            Logika.MakePropertyBrowsable(this, "strEkspanzijaRadneTvari", (KompresorIliSobni.Id == 1));
            // For a compressor unit exactly one of these two rows is visible when the expansion Id
            // is 1 or 2; for example, expansion Id 2 hides the chilled-water temperature and shows
            // the mean evaporating temperature.
            Logika.MakePropertyBrowsable(this, "strTemperaturaRashladneVode", (KompresorIliSobni.Id == 1) && (EkspanzijaRadneTvari.Id == 1));
            Logika.MakePropertyBrowsable(this, "strSrednjaTemperaturaIsparavanja", (KompresorIliSobni.Id == 1) && (EkspanzijaRadneTvari.Id == 2));
            // SobniEER
            Logika.MakePropertyBrowsable(this, "strSobniFaktorEER", (KompresorIliSobni.Id == 2) && (!this.ChkKorisnickiUnos_EER));            
            // Manual EER entry can only be switched on for a room unit; for compressor units the
            // EER row is editable anyway, as the read-only rule for strEER below shows.
            Logika.MakePropertyBrowsable(this, "StrChkKorisnickiUnos_EER", (KompresorIliSobni.Id == 2));
            // PLV AV
            Logika.MakePropertyBrowsable(this, "strVrstaRashladnika", (!this.ChkKorisnickiUnos_PLV_AV));

            Logika.MakePropertyBrowsable(this, "strStapniISpiralni", KompresorIliSobni.Id == 1);
            Logika.MakePropertyBrowsable(this, "strVijcani", KompresorIliSobni.Id == 1);
            // The turbo-compressor row additionally requires water cooling (NacinHladenja Id 1),
            // while the other two compressor rows only need a compressor unit.
            Logika.MakePropertyBrowsable(this, "strTubrokompresori", KompresorIliSobni.Id == 1 && NacinHladenja.Id == 1);            
            // EER can be edited for compressor units and for room units with manual entry; for a
            // room unit without it, the value comes from the room-system table.
            EditAttribute<bool>("strEER", "isReadOnly", (KompresorIliSobni.Id != 1 && !this.ChkKorisnickiUnos_EER));

            // PLV AV is editable only while the manual-entry flag is set; otherwise it shows the
            // table value.
            EditAttribute<bool>("strPLV_AV", "isReadOnly", (!this.ChkKorisnickiUnos_PLV_AV));
            
            // Control and heat recovery apply only to GViK systems; for room systems the GViK
            // handler sets both to their Id 0 entries, and the room-unit water-cooled PLV table
            // does not use them.
            Logika.MakePropertyBrowsable(this, "strRegulacijaTemperatureIVlage", (GViKIliSobni.Id == 1));
            Logika.MakePropertyBrowsable(this, "strPovratTopline", (GViKIliSobni.Id == 1));
            // Water supply and condenser type apply only to water cooling, matching the
            // water-cooled branch of OdrediHladeniRashladnikPLV, the only one that passes them as
            // keys.
            Logika.MakePropertyBrowsable(this, "strDovodRashladneVode", (NacinHladenja.Id == 1));
            Logika.MakePropertyBrowsable(this, "strVrstaKondenzatora", (NacinHladenja.Id == 1));
            
            // Raised once at the end so the property grid redraws with the new visibility.
            Logika.OnPropertyValueChanged();
        }
        /// <summary>
        /// The order matters: AzurirajOdabire first makes NacinHladenja and VrstaRashladnika
        /// consistent, Azuriraj_PLV_AV and the energy step read those selections, and
        /// Azuriraj_Fi_cond must finish before Azuriraj_W_C_aux_cond because each month's condenser
        /// figure uses the new Fi_cond.
        /// </summary>
        public override void AzurirajProracun()
        {
            // A room unit (KompresorIliSobni.Id 2) is forced to NacinHladenja 2, and
            // VrstaRashladnika is replaced with the default for the current combination whenever
            // its own KompresorIliSobni or NacinHladjenja no longer matches, so the table lookups
            // below never use a mismatched type.
            this.AzurirajOdabire();
            // Besides its role in the lookup order, this step sets F_cond_av, which
            // Azuriraj_W_C_aux_cond reads two steps later for every month.
            this.Azuriraj_PLV_AV();
            this.Azuriraj_E_C_gen_del_el();
            this.Azuriraj_Fi_cond();
            this.Azuriraj_W_C_aux_cond();
            // One grid refresh after all arrays are filled, so the displayed results change
            // together.
            Logika.OnPropertyValueChanged();
        }

        /// <summary>
        /// When the condenser calculation is switched off, Fi_cond is set to 0 so the auxiliary
        /// condenser energy below also becomes 0.
        /// </summary>
        private void Azuriraj_Fi_cond()
        {
            if (!this.ChkIskljucenProracunKondenzatora)
            {
                // Izracunaj_Fi_cond is inherited; it receives the value of the EER getter, which
                // for a room unit without manual entry is the room-system table value rather than
                // the stored _EER.
                this.Fi_cond = Izracunaj_Fi_cond(this.Fi_C_gen, this.EER);
            }
            else
            {
                this.Fi_cond = 0;
            }
        }

        /// <summary>
        /// Fills all 12 months; uses the Fi_cond set in the previous step together with each
        /// month's T_cond_op value.
        /// </summary>
        private void Azuriraj_W_C_aux_cond()
        {
            for (int i = 0; i < 12; i++)
            {
                // The switch is tested inside the loop, but nothing changes it between months, so
                // all twelve values are either computed or all zero.
                if (!this.ChkIskljucenProracunKondenzatora)
                {
                    // F_cond_av was set by Azuriraj_PLV_AV earlier in AzurirajProracun, and
                    // Fi_cond by the step just before; only T_cond_op[i] varies from month to
                    // month.
                    this.W_C_aux_cond_m[i] = this.Izracunaj_W_C_aux_cond(this.Fi_cond, this.PotrebnaElekEnergKondenzatora.Q_cond_el, this.F_cond_av, this.T_cond_op[i]);
                }
                else
                {
                    this.W_C_aux_cond_m[i] = 0;
                }
            }
        }

        /// <summary>
        /// Recomputes the 12 monthly values in place in the array exposed by E_C_gen_del_el_m.
        /// </summary>
        private void Azuriraj_E_C_gen_del_el()
        {
            for (int i = 0; i < 12; i++)
            {
                // EER and PLV_AV are read through their getters on every iteration, so with manual
                // PLV entry off the PLV table lookup runs twelve times per recalculation.
                // Q_C_gen_out_m[i] supplies that month's output.
                this.E_C_gen_del_el_m[i] = this.Izracunaj_E_C_gen_del_el(this.Q_C_gen_out_m[i], this.EER, this.PLV_AV);
            }
        }

        /// <summary>
        /// Depends only on its three arguments; the caller passes one month at a time and stores
        /// the result in that month's slot.
        /// </summary>
        private double Izracunaj_E_C_gen_del_el(double q_C_gen_out, double eER, double pLV_AV)
        {
            double value = 0;
            // Monthly electricity use is cooling output divided by EER times the part-load factor,
            // e.g. 12000 / (3.0 * 0.8) = 5000.
            value = q_C_gen_out / (eER * pLV_AV);
            // A zero EER or zero PLV_AV makes the division return infinity or NaN, so any value
            // that SharedGlobals.NumberIsValid rejects is stored as zero instead.
            if (!SharedGlobals.NumberIsValid(value)) { value = 0; };
            return value;
        }

        #region DogodjajiObjedkata

        #region VrstaRashladnikaChanged
        /// <summary>
        /// The events are private; the object subscribes to them itself so that changes to a
        /// property also update the selections that depend on it.
        /// </summary>
        private event EventHandler VrstaRashladnikaChanged;

        /// <summary>
        /// Copying the delegate to a local before the null check means the call cannot fail if the
        /// last handler is removed between the check and the call. EventArgs are passed as null,
        /// and none of this class's handlers read them.
        /// </summary>
        private void OnVrstaRashladnikaChanged()
        {
            var handler = VrstaRashladnikaChanged;

            if (handler != null)
                handler(this, null);
        }
        #endregion

        #region FaktorEERChange
        /// <summary>
        /// Raised by the five EER-input setters (working fluid, condenser-water temperature,
        /// expansion, chilled-water temperature and mean evaporating temperature) instead of
        /// ProracunChange; its handler aligns the two temperatures and re-selects
        /// _kompresorFaktorEER.
        /// </summary>
        private event EventHandler FaktorEERChange;

        private void OnFaktorEERChange()
        {
            var handler = FaktorEERChange;

            if (handler != null)
                handler(this, null);
        }
        #endregion

        #region KompresorIliSobniChange
        /// <summary>
        /// Raised from the KompresorIliSobni setter, after ProracunChange and the grid refresh.
        /// </summary>
        private event EventHandler KompresorIliSobniChange;

        private void OnKompresorIliSobniChange()
        {
            var handler = KompresorIliSobniChange;

            if (handler != null)
                handler(this, null);
        }
        #endregion

        #region GViKIliSobniChange
        /// <summary>
        /// Raised only from the GViKIliSobni setter.
        /// </summary>
        private event EventHandler GViKIliSobniChange;

        private void OnGViKIliSobniChange()
        {
            var handler = GViKIliSobniChange;

            if (handler != null)
                handler(this, null);
        }
        #endregion
        
        /// <summary>
        /// Uključuje promjenu u proračunu hlađenja kod ovog objekta.
        /// </summary>
        private void ElektricniGeneratorHladenja_ProracunChange(object sender, EventArgs e)
        {
            // ProracunChange is the event raised by the inherited OnProracunChange; this handler
            // forwards it to the inherited OnProracunChanged, so every setter that calls
            // OnProracunChange reaches that method while the handlers are attached.
            OnProracunChanged();
        }

        /// <summary>
        /// Keeps the water supply within what the new chiller type allows: if both kinds are
        /// allowed, the default is used; otherwise the only allowed kind is used. The backing field
        /// is set directly, so no ProracunChange event and no database update happen for this
        /// change.
        /// </summary>
        private void ElektricniGeneratorHladenja_VrstaRashladnikaChanged(object sender, EventArgs e)
        {
            // When the chiller type allows neither kind of supply, the previous value is left in
            // place.
            if (VrstaRashladnika.CheckKonstantanDovod && VrstaRashladnika.CheckPromjenjivDovod)
                this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetDefault();
            else if (!VrstaRashladnika.CheckPromjenjivDovod)
                this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetKonstantan();
            else if (!VrstaRashladnika.CheckKonstantanDovod)
                this._dovodRashladneVode = DovodRashladneVode_Collection.Instance.GetPromjeniv();
        }
        /// <summary>
        /// Ova metoda se aktivira ukoliko se promjeni neki od faktora EER.
        /// </summary>
        private void ElektricniGeneratorHladenja_FaktorEERChange(object sender, EventArgs e)
        {
            //temperatura rashladne vode i srednja temeratura isparavanja
            if (this.EkspanzijaRadneTvari.Id == 1)
                this.SrednjaTemperaturaIsparavanja = SrednjaTemperaturaIsparavanja_Collection.Instance.Find(this.TemperaturaRashladneVode.Id);
            else if (this.EkspanzijaRadneTvari.Id == 2)
                this.TemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.Find(this.SrednjaTemperaturaIsparavanja.Id);

            // An air-cooled unit (NacinHladenja 2) has no condenser water, so the lookup passes an
            // empty condenser-temperature key instead of the selected one.
            if (this.IdNacinHladenja == 2)
                this._kompresorFaktorEER = KompresorFaktorEER_Collection.Instance.Find(this.RadnaTvar.Naziv, this.NacinHladenja.Id, "", this.TemperaturaRashladneVode.Temperatura, this.SrednjaTemperaturaIsparavanja.Temperatura);
            else
                this._kompresorFaktorEER = KompresorFaktorEER_Collection.Instance.Find(this.RadnaTvar.Naziv, this.NacinHladenja.Id, this.TemperaturaRashladneVodeNaKondenzatoru.Naziv, this.TemperaturaRashladneVode.Temperatura, this.SrednjaTemperaturaIsparavanja.Temperatura);
        }

        /// <summary>
        /// Example: switching to a room unit (KompresorIliSobni Id 2) while a water-cooled type is
        /// selected sets NacinHladenja to 2. The type's NacinHladjenja is then 1, which no longer
        /// matches, so the type is replaced with GetDefault(2, 2, gvik). Only these two fields of
        /// the type are compared; the system type is handled by the GViKIliSobni handler instead.
        /// </summary>
        private void AzurirajOdabire()
        {
            // These setters raise ProracunChange and write to the database, so running this
            // recalculation also persists the corrected selections.
            if(this.KompresorIliSobni.Id == 2)
                this.NacinHladenja = NacinHladenja_Collection.Instance.Find(2);

            bool gvik = this.GViKIliSobni.Id == 1;
            // Both the NacinHladenja and VrstaRashladnika setters save and raise ProracunChange,
            // so a recalculation that corrects a selection also sends those notifications and
            // writes before its own results are computed.
            if (this.VrstaRashladnika.IdKompresorIliSobni != this.KompresorIliSobni.Id || this.VrstaRashladnika.NacinHladjenja != this.IdNacinHladenja)
                this.VrstaRashladnika = VrstaRashladnika_Collection.Instance.GetDefault(this.IdKompresorIliSobni, this.IdNacinHladenja, gvik);
        }

        /// <summary>
        /// Despite its name this step only sets F_cond_av from the fR_VK column of the matched
        /// table row; PLV_AV itself is read through Odredi_PLV_AV. When no row matches, F_cond_av
        /// becomes 0.
        /// </summary>
        private void Azuriraj_PLV_AV()
        {
            // Runs the same lookup as Odredi_PLV_AV, so F_cond_av and the table PLV_AV always come
            // from the same row. It runs even when PLV_AV is entered by hand, so the chiller type
            // and the other keys still matter for F_cond_av in that case.
            HladeniRashladnikPLV hladRashl = this.OdrediHladeniRashladnikPLV(this.NacinHladenja, this.GViKIliSobni, this.VrstaRashladnika, this.RegulacijaTemperatureIVlage, this.PovratTopline, this.DovodRashladneVode, this.VrstaKondenzatora);
            if (hladRashl != null)
                this.F_cond_av = hladRashl.fR_VK;
            else
                this.F_cond_av = 0;
        }

        /// <summary>
        /// Used by the PLV_AV getter when the value is not entered by hand; returns 0 when no table
        /// row matches the current selections, which in turn makes the monthly energy fall back to
        /// 0.
        /// </summary>
        private double Odredi_PLV_AV()
        {
            double pLV_AV = 0;
            HladeniRashladnikPLV hladRashl = this.OdrediHladeniRashladnikPLV(this.NacinHladenja, this.GViKIliSobni, this.VrstaRashladnika, this.RegulacijaTemperatureIVlage, this.PovratTopline, this.DovodRashladneVode, this.VrstaKondenzatora);
            if (hladRashl != null)
                pLV_AV = hladRashl.PLV_AV;
            return pLV_AV;
        }

        /// <summary>
        /// Selects the lookup table from the cooling medium and the system type: water-cooled GViK
        /// uses all five keys, water-cooled room units use only the chiller type, water supply and
        /// condenser, and air-cooled units key on the chiller type, system type, control and heat
        /// recovery. Any other NacinHladenja or GViKIliSobni Id gives null.
        /// </summary>
        private HladeniRashladnikPLV OdrediHladeniRashladnikPLV(NacinHladenja nacinHladenja, GViKIliSobni gViKIliSobni, VrstaRashladnika vrstaRashladnika,
            RegulacijaTemperatureIVlage regulacijaTemperature, PovratTopline povratTopline, DovodRashladneVode dovodRashladneVode, VrstaKondenzatora_Record vrstaKondenzatora)
        {
            // Stays null for any combination not covered by a branch below, which both callers
            // turn into a value of 0.
            HladeniRashladnikPLV hladRashl = null;
            // In all three tables the chiller type is matched by its Oznaka rather than its Id,
            // and every argument used by the chosen branch is dereferenced, so none of those may
            // be null.
            if (nacinHladenja.Id == 1)
            {
                // Water-cooled room units do not key on control or heat recovery, and the
                // air-cooled table takes the system-type Id as a key instead of having a separate
                // table for each system type.
                if (gViKIliSobni.Id == 1)
                    hladRashl = VodomHladeniRashladnikGViKPLV_Collection.Instance.Find(vrstaRashladnika.Oznaka, regulacijaTemperature.Id, povratTopline.Id, dovodRashladneVode.Id, vrstaKondenzatora.Id);
                else if (gViKIliSobni.Id == 2)
                    hladRashl = VodomHladeniRashladnikSobniPLV_Collection.Instance.Find(vrstaRashladnika.Oznaka, dovodRashladneVode.Id, vrstaKondenzatora.Id);
            }
            else if (nacinHladenja.Id == 2)
                hladRashl = ZrakomHladeniRashladnikPLV_Collection.Instance.Find(vrstaRashladnika.Oznaka, gViKIliSobni.Id, regulacijaTemperature.Id, povratTopline.Id);

            return hladRashl;
        }

        /// <summary>
        /// Room systems (Id 2) reset humidity control and heat recovery to the Id 0 entries; GViK
        /// systems restore the defaults. The fields are written directly, so these two values are
        /// not saved to the database here; the chiller type is then reset through its property,
        /// which does save and recalculate.
        /// </summary>
        private void ElektricniGeneratorHladenja_GViKIliSobniChange(object sender, EventArgs e)
        {
            if (this.GViKIliSobni.Id == 2) // sobni rashladni uređaj
            {
                // regulacija temperature i vlage
                int iD = 0; //bez regulacije
                // Id 0 is the "no control" entry.
                this._regulacijaTempIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(iD);
                // povrat topline
                iD = 0; //bez povrata topline
                // Id 0 is the "no heat recovery" entry.
                this._povratTopline = PovratTopline_Collection.Instance.Find(iD);
            }
            else
            {
                // Going back to GViK restores the collection defaults rather than any earlier
                // choice, and, like the room branch, writes the fields directly without saving
                // them.
                this._regulacijaTempIVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetDefault();
                this._povratTopline = PovratTopline_Collection.Instance.GetDefault();
            }

            bool gvik = this.GViKIliSobni.Id == 1;
            // Unlike AzurirajOdabire, this replaces the chiller type on every system-type change,
            // even when the current type would still fit. Its setter then runs the water-supply
            // handler, raises ProracunChange and saves the new type.
            this.VrstaRashladnika = VrstaRashladnika_Collection.Instance.GetDefault(this.IdKompresorIliSobni, this.IdNacinHladenja, gvik);
        }
        #endregion

        #endregion



        #region Filteri

        /// <summary>
        /// Dropdown source for strNacinHladenja. GetStandardValuesExclusive returning true
        /// restricts the grid to the listed "Id:Name" strings, which is what lets the str setters
        /// in this class parse an Id from every value they accept.
        /// </summary>
        internal class cmbNacinHladenja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Offers every cooling medium without filtering; for room units the row is
                // read-only, so in practice the list is used only for compressor units.
                List<NacinHladenja> listNacinHladenja = NacinHladenja_Collection.Instance.GetList<NacinHladenja>();
                string[] list = NacinHladenja_Collection.Instance.GetIdentifiedColumn<NacinHladenja>("Naziv", listNacinHladenja, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists every compressor/room option unfiltered; a pick runs the KompresorIliSobni setter,
        /// which changes which EER rows are shown.
        /// </summary>
        internal class cmbKompresorIliSobni : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<KompresorIliSobni> listKompresorIliSobni = KompresorIliSobni_Collection.Instance.GetList<KompresorIliSobni>();
                String[] list = KompresorIliSobni_Collection.Instance.GetIdentifiedColumn<KompresorIliSobni>("Naziv", listKompresorIliSobni, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Like cmbPovratTopline and cmbDovodRashladneVode, this converter reads the edited object
        /// through context.Instance, so it only works for rows of an ElektricniGeneratorHladenja.
        /// </summary>
        internal class cmbVrstaRahladnika : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The list is narrowed to chiller types that match the edited object's
                // compressor/room setting, cooling medium and system type.
                int idKompresorIliSobni = ((ElektricniGeneratorHladenja)context.Instance).IdKompresorIliSobni;
                int idNacinHladenja = ((ElektricniGeneratorHladenja)context.Instance).IdNacinHladenja;
                bool gvikSustav = ((((ElektricniGeneratorHladenja)context.Instance).IdGViKIliSobni == 1) ? true : false);
                // These are the same three values that AzurirajOdabire and the GViK handler pass
                // to GetDefault when they replace the chiller type.
                List<VrstaRashladnika> vrsteRashladnika = VrstaRashladnika_Collection.Instance.GetListByNacinHladenja(idKompresorIliSobni, idNacinHladenja, gvikSustav);
                string[] collection = VrstaRashladnika_Collection.Instance.GetIdentifiedColumn<VrstaRashladnika>("Naziv", vrsteRashladnika, "Id");
                return new StandardValuesCollection(collection);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Offers every working fluid; the chosen entry's Naziv is what the compressor EER lookup
        /// matches on.
        /// </summary>
        internal class cmbRadnaTvar : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<RadnaTvar> listRadnaTvar = RadnaTvar_Collection.Instance.GetList<RadnaTvar>();
                string[] list = RadnaTvar_Collection.Instance.GetIdentifiedColumn<RadnaTvar>("Naziv", listRadnaTvar, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists all condenser-water temperature entries; the selected entry's Naziv text is itself
        /// one of the keys of the compressor EER lookup.
        /// </summary>
        internal class cmbTemperaturaRashladneVodeNaKondenzatoru : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<TemperaturaRashladneVodeNaKondenzatoru> listTemperaturaRashladneVodeNaKondenzatoru = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.GetList<TemperaturaRashladneVodeNaKondenzatoru>();
                string[] list = TemperaturaRashladneVodeNaKondenzatoru_Collection.Instance.GetIdentifiedColumn<TemperaturaRashladneVodeNaKondenzatoru>("Naziv", listTemperaturaRashladneVodeNaKondenzatoru, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Offers all expansion kinds; the Id chosen decides which of the two temperature rows is
        /// shown and which of the two temperatures drives the other.
        /// </summary>
        internal class cmbEkspanzijaRadneTvari : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<EkspanzijaRadneTvari> listEkspanzijaRadneTvari = EkspanzijaRadneTvari_Collection.Instance.GetList<EkspanzijaRadneTvari>();
                string[] list = EkspanzijaRadneTvari_Collection.Instance.GetIdentifiedColumn<EkspanzijaRadneTvari>("Naziv", listEkspanzijaRadneTvari, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// A full, unfiltered list; its entries are paired by Id with the mean evaporating
        /// temperatures, because the FaktorEERChange handler looks up the other collection with the
        /// same Id.
        /// </summary>
        internal class cmbTemperaturaRashladneVode : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<TemperaturaRashladneVode> listTemperaturaRashladneVode = TemperaturaRashladneVode_Collection.Instance.GetList<TemperaturaRashladneVode>();
                string[] list = TemperaturaRashladneVode_Collection.Instance.GetIdentifiedColumn<TemperaturaRashladneVode>("Naziv", listTemperaturaRashladneVode, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// The counterpart list of the pairing described for cmbTemperaturaRashladneVode; a pick
        /// here only stays in effect while expansion Id is 2.
        /// </summary>
        internal class cmbSrednjaTemperaturaIsparavanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<SrednjaTemperaturaIsparavanja> listSrednjaTemperaturaIsparavanja = SrednjaTemperaturaIsparavanja_Collection.Instance.GetList<SrednjaTemperaturaIsparavanja>();
                string[] list = SrednjaTemperaturaIsparavanja_Collection.Instance.GetIdentifiedColumn<SrednjaTemperaturaIsparavanja>("Naziv", listSrednjaTemperaturaIsparavanja, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists both system types; a pick runs the GViK handler, which resets control, heat
        /// recovery and the chiller type before the recalculation is signalled.
        /// </summary>
        internal class cmbGVikIliSobni : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<GViKIliSobni> listGViKIliSobni = GViKIliSobni_Collection.Instance.GetList<GViKIliSobni>();
                string[] list = GViKIliSobni_Collection.Instance.GetIdentifiedColumn<GViKIliSobni>("Naziv", listGViKIliSobni, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbRegulacijaTemperatureVlage : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Uses GetListToShow rather than GetList, so the offered entries can differ from
                // the full collection, while the GViK handler can still assign the Id 0 entry
                // directly through Find.
                List<RegulacijaTemperatureIVlage> listRegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetListToShow();
                string[] list = RegulacijaTemperatureIVlage_Collection.Instance.GetIdentifiedColumn<RegulacijaTemperatureIVlage>("Naziv", listRegulacijaTemperatureIVlage, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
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
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Only heat-recovery options that belong to the current control are offered.
                int idRegulacijaTemperature = ((ElektricniGeneratorHladenja)context.Instance).IdRegulacijaTemperatureIVlage;
                // If the control is changed afterwards, its setter resets heat recovery to the
                // default, so an earlier pick from this list does not survive a control change.
                List<PovratTopline> listPovratTopline = PovratTopline_Collection.Instance.GetListByRegulacija(idRegulacijaTemperature);
                string[] list = PovratTopline_Collection.Instance.GetIdentifiedColumn<PovratTopline>("Naziv", listPovratTopline, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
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
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Reads the object's current chiller type each time the list opens, so the offered
                // supplies follow later chiller-type changes.
                VrstaRashladnika vrstaRashladnika = ((ElektricniGeneratorHladenja)context.Instance).VrstaRashladnika;

                List<DovodRashladneVode> listDovodRashladneVode = new List<DovodRashladneVode>();
                // Mirrors the rule in the VrstaRashladnika handler: both supply kinds are offered
                // only when the chiller type allows both; otherwise only the allowed one. If it
                // allows neither, the list is empty.
                if (vrstaRashladnika.CheckKonstantanDovod && vrstaRashladnika.CheckPromjenjivDovod)
                    listDovodRashladneVode = DovodRashladneVode_Collection.Instance.GetList<DovodRashladneVode>();
                else if (!vrstaRashladnika.CheckPromjenjivDovod)
                    listDovodRashladneVode.Add(DovodRashladneVode_Collection.Instance.GetKonstantan());
                else if (!vrstaRashladnika.CheckKonstantanDovod)
                    listDovodRashladneVode.Add(DovodRashladneVode_Collection.Instance.GetPromjeniv());

                string[] list = DovodRashladneVode_Collection.Instance.GetIdentifiedColumn<DovodRashladneVode>("Naziv", listDovodRashladneVode, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbSobniFaktorEER : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {

                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Lists every room-system entry with no filtering by the edited object.
                List<SobniFaktorEER> listSobniEER = SobniFaktorEER_Collection.Instance.GetList<SobniFaktorEER>();
                // Room-system entries are keyed by VrstaSustava rather than Naziv, matching the
                // strSobniFaktorEER getter.
                string[] list = SobniFaktorEER_Collection.Instance.GetIdentifiedColumn<SobniFaktorEER>("VrstaSustava", listSobniEER, "Id");
                return new StandardValuesCollection(list);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion

    }
}
