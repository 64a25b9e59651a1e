/*
 * Models a cold generator whose settings are edited through property-grid strings and stored in
 * the V3_PlinskiGeneratoriHladenja table one column at a time. Each constructor first runs
 * SetupFields to set the table name and the default lookup records. It then either inserts a new
 * row or loads an existing one, and calls SetupNakonBaze to recalculate before attaching event
 * handlers. Editable values come in layers: a grid string is parsed into a lookup record or
 * number, whose Id or int form is marked by DataBaseAttribute, and every changing setter writes
 * its column at once. AzurirajProracun runs AzurirajPostavuOpcija to make dependent choices agree
 * with GViKIliSobni and VrstaRashladnika and to take F_cond_av from a PLV lookup. It then fills
 * the 12-entry Q_C_gen_del_gas_m and W_C_aux_cond_m arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije;
using DataBase;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Proracuni.TermotehnickiSustav.GViK;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    public class PlinskiGeneratorHladenja : GeneratorHladenjaGeneric
    {
        #region Class constructors

        /// <summary>
        /// Creates a new generator with no parent subsystem. The order matters: SetupFields must
        /// set CorrespondingTable and the default records before CreateSQLInsert builds the row.
        /// The inserted Id is then read back and used in the default name.
        /// </summary>
        public PlinskiGeneratorHladenja()
        {
            SetupFields(); // stvaranje pomocnih polja - dependency properties

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();

            // For example, if the insert produced Id 17, the name becomes "Plinski generator 17".
            Naziv = "Plinski generator " + _id;

            // SetupNakonBaze runs before SubscribeEvents, so this class's handlers are attached
            // only after the first calculation has already run.
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Same sequence as the parameterless constructor, except that the parent subsystem is
        /// stored first, before any of the setup that might read it.
        /// </summary>
        public PlinskiGeneratorHladenja(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
        {
            _podsustavProizvodnjeHladenja = podsustavProizvodnjeHladenja;

            SetupFields(); // stvaranje pomocnih polja - dependency properties

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();

            Naziv = "Plinski generator " + _id;

            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Builds the object from a reader row that is already positioned. No row is inserted, and
        /// unlike the creating constructors, CheckObjectValidity is not called.
        /// </summary>
        public PlinskiGeneratorHladenja(DbDataReader dr)
        {
            SetupFields(); // stvaranje pomocnih polja - dependency properties
            FillObject(dr);
            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Loads the row with the given Id. If no row matches, Read returns false and the object
        /// keeps the defaults from SetupFields, with no insert performed.
        /// </summary>
        public PlinskiGeneratorHladenja(int id)
        {
            SetupFields(); // stvaranje pomocnih polja - dependency properties

            // Retrieve data from database
            DbDataReader dataReader = ManageDB
                .GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + id + "'");

            // Fill object in the case of valid dataReader
            if (dataReader.Read())
                FillObject(dataReader);
            // The reader is closed only after FillObject has consumed the row, and before
            // SetupNakonBaze issues any further database calls.
            dataReader.Close();

            SetupNakonBaze();
            SubscribeEvents();
            InitializeErrorList();
        }

        #endregion

        #region Polja

        /// <summary>
        /// True only while AzurirajPostavuOpcija runs. The RegulacijaTemperatureIVlage,
        /// PovratTopline and DovodRashladneVode setters check it so that their corrections do not
        /// raise ProracunChange mid-batch. The GViKIliSobni and VrstaRashladnika setters do not
        /// check it.
        /// </summary>
        private bool _postavljanjeOpcija;

        #endregion


        #region Osnovne Funkcionalnosi

        /// <summary>
        /// Sets the table name and the starting lookup records before anything touches the database
        /// or the calculation.
        /// </summary>
        protected virtual void SetupFields() // obavezna metoda, poziva je odmah prvi konstruktor
        {
            CorrespondingTable = "V3_PlinskiGeneratoriHladenja";

            _vrstaKondenzatora = VrstaKondenzatora_Collection.Instance.GetDefault();
            _opcijePrigusivacaKondenzatora = OpcijePrigusivacaKondenzatora_Collection.Instance.GetDefault();
            // This must follow the line that sets _vrstaKondenzatora, because the default circuit
            // type is chosen for that condenser type.
            _vrstaKrugaKondenzatora = VrstaKrugaKondenzatora_Collection.Instance.GetDefault(_vrstaKondenzatora);

            _vrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(1);
            _regulacijaTempIVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetDefault();
            _povratTopline = PovratTopline_Collection.Instance.GetDefault();
        }


        /// <summary>
        /// Refreshes the read-only flags in the grid and then runs the full calculation, so an
        /// object is consistent as soon as it is built or loaded.
        /// </summary>
        protected virtual void SetupNakonBaze() // obavezna metoda, poziva je na dnu prvog i drugog konstruktora nakon baze
        {
            HandlePropertiesVisibility();

            AzurirajProracun();
        }

        /// <summary>
        /// Delegates column-to-property mapping to Logika.InitializeObject. Any exception it raises
        /// propagates unchanged to the constructor.
        /// </summary>
        protected void FillObject(DbDataReader dr) // obavezna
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
        /// Routes ProracunChange to OnProracunChanged and PostavaOpcijaChanged to
        /// AzurirajPostavuOpcija.
        /// </summary>
        private void SubscribeEvents()
        {
            ProracunChange += PlinskiGeneratorHladenja_ProracunChange;
            PostavaOpcijaChanged += PlinskiGeneratorHladenja_PostavaOpcijaChanged;
        }

        private void UnsubscribeEvents()
        {
            ProracunChange -= PlinskiGeneratorHladenja_ProracunChange;
            PostavaOpcijaChanged -= PlinskiGeneratorHladenja_PostavaOpcijaChanged;
        }

        /// <summary>
        /// Detaches this instance's handlers and deletes the database row of objectToDispose, which
        /// is the passed object rather than necessarily this one.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        #region Svojstva

        #region EER

        /// <summary>
        /// Persisted flag: zero means EER is taken from the fixed _EER_gas, and any non-zero value
        /// means the stored _EER is used.
        /// </summary>
        private int _korisnickiUnos_EER;
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int KorisnickiUnos_EER
        {
            get { return _korisnickiUnos_EER; }
            set
            {
                // When the flag changes, visibility is refreshed first so that strEER becomes
                // editable or read-only immediately. The recalculation is then signalled and the
                // column is saved.
                if (_korisnickiUnos_EER != value)
                {
                    _korisnickiUnos_EER = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_EER"));
                }
            }
        }

        /// <summary>
        /// Any non-zero stored value reads as true, but the setter only ever writes 0 or 1. For
        /// example, a stored 2 reads as true, and setting true then rewrites it to 1 because 2
        /// differs from 1.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnos_EER
        {
            get
            {
                if (KorisnickiUnos_EER == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int _value;
                if (value == false)
                    _value = 0;
                else
                    _value = 1;

                if (KorisnickiUnos_EER != _value)
                    KorisnickiUnos_EER = _value;
            }
        }

        [HidableAttribute(true)]
        [DisplayName("Korisnički unos EER")]
        [Description("Definira da li se faktor energetske učinkovitosti rashladnog uređaja unosi ručno.")]
        [DefaultValue("Ne")]
        [Category("03. Faktor energetske učinkovitosti EER")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrChkKorisnickiUnos_EER
        {
            // Only the exact string "Da" means true. "da", "DA", null or any other text all set
            // the flag to false.
            get
            {
                if (ChkKorisnickiUnos_EER == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool b;
                if (value == "Da")
                    b = true;
                else
                    b = false;

                ChkKorisnickiUnos_EER = b;
            }
        }

        /// <summary>
        /// Fixed EER returned whenever user entry is off.
        /// </summary>
        private const double _EER_gas = 1.05;

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public override double EER
        {
            // The getter switches sources, but the setter always writes _EER. A value entered
            // while the flag is off is saved, yet it only takes effect once the flag is turned on.
            // Comparing _EER instead of EER means that setting 1.05 with the flag off still counts
            // as a change if _EER differs.
            get
            {
                if (ChkKorisnickiUnos_EER == true)
                    return _EER;
                else
                    return _EER_gas;

            }
            set
            {
                if (_EER != value)
                {
                    _EER = value;
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "EER"));
                }
            }
        }

        [Description("Faktor energetske učinkovitosti plinskog rashladnog uređaja [kW/kW].")]
        [DisplayName("EER gas")]
        [DefaultValue("0,00")]
        [PropertyOrder(102)]
        [Browsable(true)]
        [ReadOnly(false)]
        [Category("03. Faktor energetske učinkovitosti EER")]
        public string strEER
        {
            // Shows the effective EER with two decimals. With the flag off this reads 1.05
            // whatever _EER holds.
            get { return String.Format("{0:0.00}", EER); }
            set
            {
                // An unparsable entry leaves noviEER at 0, so EER becomes 0. The parse uses the
                // current culture.
                float noviEER;
                // The float result is widened to double when assigned to EER. For example, 1.1
                // becomes 1.100000023841858, so a later equal-looking entry can still differ from
                // the stored double.
                float.TryParse(value, out noviEER);
                EER = noviEER;
            }
        }

        #endregion

        #region PLV_AV

        /// <summary>
        /// Persisted flag for PLV_AV. It works the same way as KorisnickiUnos_EER: zero selects
        /// _PLV_AV_gas and non-zero selects the stored _PLV_AV.
        /// </summary>
        private int _korisnickiUnos_PLV_AV;
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int KorisnickiUnos_PLV_AV
        {
            get { return _korisnickiUnos_PLV_AV; }
            set
            {
                if (_korisnickiUnos_PLV_AV != value)
                {
                    _korisnickiUnos_PLV_AV = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_PLV_AV"));
                }
            }
        }

        /// <summary>
        /// As with the EER flag, any non-zero stored value reads true and the setter writes only 0
        /// or 1.
        /// </summary>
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
                int _value;
                if (value == false)
                    _value = 0;
                else
                    _value = 1;

                if (KorisnickiUnos_PLV_AV != _value)
                    KorisnickiUnos_PLV_AV = _value;
            }
        }

        [Description("Definira da li se prosječni faktor djelomičnog opterećenja unosi ručno.")]
        [DisplayName("Korisnički unos PLV AV")]
        [DefaultValue("Ne")]
        [Category("04. Faktor djelomičnog opterećenja")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        [HidableAttribute(true)]
        public string StrKorisnickiUnos_PLV_AV
        {
            // Only the exact string "Da" turns user entry on. Any other text turns it off.
            get
            {
                if (ChkKorisnickiUnos_PLV_AV == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                Boolean korisnickiUnos;
                if (value == "Da")
                    korisnickiUnos = true;
                else
                    korisnickiUnos = false;

                ChkKorisnickiUnos_PLV_AV = korisnickiUnos;
            }
        }

        /// <summary>
        /// Fixed PLV_AV returned whenever user entry is off.
        /// </summary>
        private const double _PLV_AV_gas = 0.95;

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public override double PLV_AV
        {
            // Like EER, reads from _PLV_AV or the constant depending on the flag, while the setter
            // always stores into _PLV_AV.
            get
            {
                if (ChkKorisnickiUnos_PLV_AV == true)
                    return _PLV_AV;
                else
                    return _PLV_AV_gas;

            }
            set
            {
                if (_PLV_AV != value)
                {
                    _PLV_AV = value;
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PLV_AV"));
                }
            }
        }

        /// <summary>
        /// Starts read-only by attribute. HandlePropertiesVisibility then sets its read-only state
        /// from ChkKorisnickiUnos_PLV_AV each time it runs.
        /// </summary>
        [Description("Prosječni faktor djelomičnog opterećenja [-]")]
        [DefaultValue("0,00")]
        [PropertyOrder(102)]
        [DisplayName("PLV AV,gas")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Category("04. Faktor djelomičnog opterećenja")]
        public string strPLV_AV
        {
            get { return String.Format("{0:0.00}", PLV_AV); }
            set
            {
                // An unparsable entry leaves the float at 0, so PLV_AV becomes 0, and the parse
                // uses the current culture. A zero PLV_AV makes the divisor in
                // Izracunaj_Q_C_gen_del_gas zero.
                float noviPLV_AV;
                float.TryParse(value, out noviPLV_AV);
                PLV_AV = noviPLV_AV;
            }
        }

        #endregion

        #region Q_C_gen_del_gas_m

        /// <summary>
        /// One value per entry of Q_C_gen_out_m, recalculated in place by Azuriraj_Q_C_gen_del_gas.
        /// </summary>
        private double[] _q_C_gen_del_gas_m = new double[12];

        [Browsable(false)]
        public double[] Q_C_gen_del_gas_m
        {
            // Returns the live array itself, so callers see each recalculation and can also write
            // into it.
            get { return _q_C_gen_del_gas_m; }
        }

        #endregion

        #region GViKIliSobni

        /// <summary>
        /// Kept as a record. An unset field is reported as the collection default instead of null.
        /// </summary>
        GViKIliSobni _GViKIliSobni;

        [Browsable(false)]
        public GViKIliSobni GViKIliSobni
        {
            get
            {
                // With a null field the getter returns GetDefault, so Id-based checks elsewhere
                // still get a record.
                if (_GViKIliSobni == null)
                    return GViKIliSobni_Collection.Instance.GetDefault();
                else
                    return _GViKIliSobni;
            }
            set
            {
                // Assigning a record that Find could not resolve, that is null, stores null, and
                // the getter then falls back to the default again.
                if (_GViKIliSobni != value)
                {
                    _GViKIliSobni = value;
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGViKIliSobni"));
                }
            }
        }

        /// <summary>
        /// Supplies the fixed drop-down list for strGViKIliSobni. Exclusive values mean the grid
        /// accepts only listed entries.
        /// </summary>
        internal class cmbGVikIliSobni : StringConverter
        {
            #region Implementacija StringConverter virtual funkcija

            // obavezna funckija
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            // obavezna funckija
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<GViKIliSobni> lstGViKIliSobni = GViKIliSobni_Collection.Instance.GetList<GViKIliSobni>();
                // Builds the display strings from the Naziv column with the Id column. The
                // strGViKIliSobni setter reads the Id back from the text before the first colon.
                string[] nazivi = GViKIliSobni_Collection.Instance.GetIdentifiedColumn<GViKIliSobni>("Naziv", lstGViKIliSobni, "Id");
                return new TypeConverter.StandardValuesCollection(nazivi);
            }

            // obavezna funckija
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            #endregion
        }

        [TypeConverter(typeof(cmbGVikIliSobni))]
        [DisplayName("Vrsta sustava")]
        [DefaultValue("GViK")]
        [Description("Generator služi za proizvodnju u GViK ili sobnom sustavu.")]
        [PropertyOrder(104)]
        [ReadOnly(false)]
        [Category("02. Ulazni podaci")]
        public string strGViKIliSobni
        {
            get
            {
                // The getter shows only Naziv, while the setter expects the drop-down form with
                // the Id prefix.
                if (GViKIliSobni != null)
                {
                    return GViKIliSobni.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Expects text such as "2:Name", which selects Id 2. Text without a colon makes
                // IndexOf return -1, so Substring throws, and a non-numeric prefix makes
                // Convert.ToInt32 throw.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GViKIliSobni = GViKIliSobni_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Persisted form of GViKIliSobni. Setting it resolves the Id through Find, so the record
        /// setter saves the IdGViKIliSobni column again.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdGViKIliSobni
        {
            get
            {
                if (GViKIliSobni != null)
                {
                    return GViKIliSobni.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                GViKIliSobni = GViKIliSobni_Collection.Instance.Find(value);
            }
        }

        #endregion GViKIliSobni

        #region Vrsta rashladnika

        /// <summary>
        /// Seeded by SetupFields with Find(1). A null field also reads back as Find(1).
        /// </summary>
        VrstaRashladnika _vrstaRashladnika;

        [Browsable(false)]
        public VrstaRashladnika VrstaRashladnika
        {
            get
            {
                if (_vrstaRashladnika == null)
                    return VrstaRashladnika_Collection.Instance.Find(1);
                else
                    return _vrstaRashladnika;
            }
            set
            {
                if (_vrstaRashladnika != value)
                {
                    _vrstaRashladnika = value;
                    OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstaRashladnika"));
                }
            }
        }

        /// <summary>
        /// The list is always requested with both fixed arguments set to 1, so it does not follow
        /// the instance's current GViKIliSobni.
        /// </summary>
        internal class cmbVrstaRahladnika : StringConverter
        {
            #region Implementacija StringConverter virtual funkcija

            // obavezna funckija
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            // obavezna funckija
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                int nacinHladenjaID = 1;
                int gViKIliSobniId = 1;
                List<VrstaRashladnika> lstVrstaRahladnika = VrstaRashladnika_Collection.Instance.GetListByNacinHladenja(nacinHladenjaID, gViKIliSobniId, true);
                string[] nazivi = VrstaRashladnika_Collection.Instance.GetIdentifiedColumn<VrstaRashladnika>("Naziv", lstVrstaRahladnika, "Id");
                return new TypeConverter.StandardValuesCollection(nazivi);
            }

            // obavezna funckija
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            #endregion
        }

        [Description("Vrste regulacije djelomičnog opterećenja kompresorskih rashladnih jedinica.")]
        [DisplayName("Vrsta regulacije")]
        [DefaultValue("")]
        [TypeConverter(typeof(cmbVrstaRahladnika))]
        [ReadOnly(false)]
        [Category("04.1. Kondenzator")]
        public string strVrstaRashladnika
        {
            get
            {
                if (VrstaRashladnika != null)
                {
                    return VrstaRashladnika.Naziv;
                }
                else
                {
                    return "";
                }

            }
            set
            {
                // Same "Id:" prefix parsing as the other drop-down setters. Text without a colon
                // throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Persisted form of VrstaRashladnika. A Find result of null is stored, and then reads as
        /// Find(1) through the getter.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdVrstaRashladnika
        {
            get
            {
                if (VrstaRashladnika != null)
                {
                    return VrstaRashladnika.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                VrstaRashladnika = VrstaRashladnika_Collection.Instance.Find(value);
            }
        }

        #endregion Vrsta rashladnika

        #region Regulacija i temperatura

        /// <summary>
        /// Has no null fallback, unlike the other lookup fields. It starts as the default from
        /// SetupFields and is adjusted by AzurirajPostavuOpcija.
        /// </summary>
        RegulacijaTemperatureIVlage _regulacijaTempIVlage;

        [Browsable(false)]
        public RegulacijaTemperatureIVlage RegulacijaTemperatureIVlage
        {
            get
            {
                return _regulacijaTempIVlage;
            }
            set
            {
                if (_regulacijaTempIVlage != value)
                {
                    _regulacijaTempIVlage = value;
                    // Skipped while AzurirajPostavuOpcija applies its own corrections. Those
                    // corrections are followed by the rest of AzurirajProracun instead.
                    if (!_postavljanjeOpcija) OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdRegulacijaTemperatureIVlage"));
                }
            }
        }

        /// <summary>
        /// The offered regulations depend on the instance's GViKIliSobni, using the same Id rule
        /// that AzurirajPostavuOpcija enforces.
        /// </summary>
        internal class cmbRegulacijaTemperatureVlage : StringConverter
        {
            #region Implementacija StringConverter virtual funkcija

            // obavezna funckija
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            // obavezna funckija
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<RegulacijaTemperatureIVlage> lstRegTemVlage;
                GViKIliSobni gViKIliSobni = (context.Instance as PlinskiGeneratorHladenja).GViKIliSobni;
                // With GViKIliSobni Id 2 only the Id 0 entry is listed. Otherwise every entry
                // except Id 0 is listed, matching the forced values in AzurirajPostavuOpcija.
                if (gViKIliSobni.Id == 2)
                {
                    lstRegTemVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetList<RegulacijaTemperatureIVlage>().FindAll(p => p.Id == 0);
                }
                else
                {
                    lstRegTemVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetList<RegulacijaTemperatureIVlage>().FindAll(p => p.Id != 0);
                }
                string[] nazivi = RegulacijaTemperatureIVlage_Collection.Instance.GetIdentifiedColumn<RegulacijaTemperatureIVlage>("Naziv", lstRegTemVlage, "Id");
                return new TypeConverter.StandardValuesCollection(nazivi);
            }

            // obavezna funckija
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            #endregion
        }

        [DefaultValue("Regulacija temperature i djelomično vlage")]
        [DisplayName("Regulacija temperature i vlage")]
        [HidableAttribute(true)]
        [Description("Način regulacije temperature i vlage unutar generatora.")]
        [TypeConverter(typeof(cmbRegulacijaTemperatureVlage))]
        [ReadOnly(false)]
        [Category("04.1. Kondenzator")]
        [Browsable(true)]
        public string strRegulacijaTemperatureIVlage
        {
            get
            {
                if (RegulacijaTemperatureIVlage != null)
                {
                    return RegulacijaTemperatureIVlage.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Expects the "Id:" prefix from the drop-down. Text without a colon throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Persisted form. Its value also selects which PovratTopline entries cmbPovratTopline
        /// offers.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdRegulacijaTemperatureIVlage
        {
            get
            {
                if (RegulacijaTemperatureIVlage != null)
                {
                    return RegulacijaTemperatureIVlage.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(value);
            }
        }

        #endregion Regulacija i temperatura

        #region Povrat topline

        /// <summary>
        /// Seeded by SetupFields with the collection default. A null field reads back as the
        /// default.
        /// </summary>
        PovratTopline _povratTopline;

        [Browsable(false)]
        public PovratTopline PovratTopline
        {
            get
            {
                if (_povratTopline == null)
                    return PovratTopline_Collection.Instance.GetDefault();
                else
                    return _povratTopline;
            }
            set
            {
                if (_povratTopline != value)
                {
                    _povratTopline = value;
                    // Skipped during AzurirajPostavuOpcija, as with the regulation setter.
                    if (!_postavljanjeOpcija) OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPovratTopline"));
                }
            }
        }

        /// <summary>
        /// The offered heat-recovery options depend on the currently selected regulation. Changing
        /// the regulation can therefore leave a PovratTopline that the new list does not contain.
        /// </summary>
        internal class cmbPovratTopline : StringConverter
        {
            #region Implementacija StringConverter virtual funkcija

            // obavezna funckija
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            // obavezna funckija
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // promijenjeno u listu u odnosu na na ovisnost o regulaciji i t1/t2
                int regulacijaId = (context.Instance as PlinskiGeneratorHladenja).IdRegulacijaTemperatureIVlage;
                // Uses IdRegulacijaTemperatureIVlage, which reads 0 when no regulation is set.
                List<PovratTopline> lstPovTopl = PovratTopline_Collection.Instance.GetListByRegulacija(regulacijaId);
                string[] nazivi = PovratTopline_Collection.Instance.GetIdentifiedColumn<PovratTopline>("Naziv", lstPovTopl, "Id");
                return new TypeConverter.StandardValuesCollection(nazivi);
            }

            // obavezna funckija
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            #endregion
        }

        [TypeConverter(typeof(cmbPovratTopline))]
        [DisplayName("Povrat topline")]
        [DefaultValue("Bez povrata topline")]
        [Description("Način povrata topline.")]
        [Browsable(true)]
        [ReadOnly(false)]
        [HidableAttribute(true)]
        [Category("04.1. Kondenzator")]
        public string strPovratTopline
        {
            get
            {
                if (PovratTopline != null)
                {
                    return PovratTopline.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Expects the "Id:" prefix from the drop-down. Text without a colon throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PovratTopline = PovratTopline_Collection.Instance.Find(id);
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdPovratTopline
        {
            get
            {
                if (PovratTopline != null)
                {
                    return PovratTopline.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                PovratTopline = PovratTopline_Collection.Instance.Find(value);
            }
        }

        #endregion Povrat topline

        #region Dovod rashladne vode u kondenzator

        /// <summary>
        /// Not seeded by SetupFields. Until set, the getter returns the collection default.
        /// </summary>
        DovodRashladneVode _dovodRashladneVode;

        [Browsable(false)]
        public DovodRashladneVode DovodRashladneVode
        {
            get
            {
                if (_dovodRashladneVode == null)
                    return DovodRashladneVode_Collection.Instance.GetDefault();
                else
                    return _dovodRashladneVode;
            }
            set
            {
                if (_dovodRashladneVode != value)
                {
                    _dovodRashladneVode = value;
                    // Skipped during AzurirajPostavuOpcija, as with the other corrected lookups.
                    if (!_postavljanjeOpcija) OnProracunChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdDovodRashladneVode"));
                }
            }
        }

        /// <summary>
        /// Limits the water-supply choices to what the current VrstaRashladnika allows through its
        /// two flags.
        /// </summary>
        internal class cmbDovodRashladneVode : StringConverter
        {
            #region Implementacija StringConverter virtual funkcija

            // obavezna funckija
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            // obavezna funckija
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                VrstaRashladnika vrstaRashl = (context.Instance as PlinskiGeneratorHladenja).VrstaRashladnika;

                List<DovodRashladneVode> lstDovVode = new List<DovodRashladneVode>();

                // tu se razmatra kada su rashladnici korisnici konstantnog i promjenjivog dovoda
                if (vrstaRashl.CheckKonstantanDovod && vrstaRashl.CheckPromjenjivDovod)
                {
                    lstDovVode = DovodRashladneVode_Collection.Instance.GetList<DovodRashladneVode>();
                }
                else if (!vrstaRashl.CheckPromjenjivDovod)
                {
                    lstDovVode.Add(DovodRashladneVode_Collection.Instance.GetKonstantan());
                }
                else if (!vrstaRashl.CheckKonstantanDovod)
                {
                    lstDovVode.Add(DovodRashladneVode_Collection.Instance.GetPromjeniv());
                }

                string[] nazivi = DovodRashladneVode_Collection.Instance.GetIdentifiedColumn<DovodRashladneVode>("Naziv", lstDovVode, "Id");
                return new TypeConverter.StandardValuesCollection(nazivi);
            }

            // obavezna funckija
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            #endregion
        }

        [ReadOnly(false)]
        [DisplayName("Dovod rashladne vode")]
        [DefaultValue("Konstantan")]
        [Description("Dovod rashladne vode (konstantan / promjeniv).")]
        [TypeConverter(typeof(cmbDovodRashladneVode))]
        [Category("04.1. Kondenzator")]
        [Browsable(true)]
        [HidableAttribute(true)]
        public string strDovodRashladneVode
        {
            get
            {
                if (DovodRashladneVode != null)
                {
                    return DovodRashladneVode.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Expects the "Id:" prefix from the drop-down. Text without a colon throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdDovodRashladneVode
        {
            get
            {
                if (DovodRashladneVode != null)
                {
                    return DovodRashladneVode.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(value);
            }
        }

        #endregion Dovod rashladne vode u kondenzator

        #region Vrsta kondenzatora

        /// <summary>
        /// Grid front for the inherited VrstaKondenzatora. The getter shows the record's
        /// VrstaKondenzatora text, and the setter resolves the "Id:" prefix through Find.
        /// </summary>
        [DefaultValue("Rashladni toranj")]
        [DisplayName("Vrsta kondenzatora")]
        [Browsable(true)]
        [Description("Vrsta kondenzatora.")]
        [TypeConverter(typeof(cmbVrstaKondenzatora))]
        [ReadOnly(false)]
        [Category("04.1. Kondenzator")]
        [HidableAttribute(true)]
        public string strVrstaKondenzatora2
        {
            get
            {
                if (VrstaKondenzatora != null)
                {
                    return VrstaKondenzatora.VrstaKondenzatora;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaKondenzatora = VrstaKondenzatora_Collection.Instance.Find(id);
            }
        }

        #endregion Vrsta kondenzatora


        #endregion Svojstva

        #region Proracun

        /// <summary>
        /// Private event whose only subscriber is the handler that reruns AzurirajPostavuOpcija.
        /// </summary>
        private event EventHandler PostavaOpcijaChanged;

        private void OnPostavaOpcijaChanged()
        {
            if (PostavaOpcijaChanged != null)
                PostavaOpcijaChanged(this, null);
        }

        /// <summary>
        /// Runs the base rules first, then overrides four read-only states. Regulation and heat
        /// recovery are locked when their Id is 0, which AzurirajPostavuOpcija forces for
        /// GViKIliSobni Id 2. EER and PLV inputs are locked unless user entry is on.
        /// </summary>
        public override void HandlePropertiesVisibility()
        {
            base.HandlePropertiesVisibility();
            base.EditAttribute<bool>("strRegulacijaTemperatureIVlage", "isReadOnly", RegulacijaTemperatureIVlage.Id == 0 ? true : false);
            base.EditAttribute<bool>("strPovratTopline", "isReadOnly", PovratTopline.Id == 0 ? true : false);
            base.EditAttribute<bool>("strEER", "isReadOnly", !ChkKorisnickiUnos_EER);
            base.EditAttribute<bool>("strPLV_AV", "isReadOnly", !ChkKorisnickiUnos_PLV_AV);
        }

        /// <summary>
        /// Order matters. The option corrections set F_cond_av and settle EER-dependent choices
        /// first. Fi_cond must be computed before W_C_aux_cond, because each of its 12 entries uses
        /// Fi_cond and F_cond_av.
        /// </summary>
        public override void AzurirajProracun()
        {
            AzurirajPostavuOpcija();

            Azuriraj_Q_C_gen_del_gas();
            Azuriraj_Fi_cond();
            Azuriraj_W_C_aux_cond();

            Logika.OnPropertyValueChanged();
        }

        /// <summary>
        /// When the condenser calculation is switched off, Fi_cond is zeroed. That zero then also
        /// appears in W_C_aux_cond_m, which is zeroed under the same flag.
        /// </summary>
        private void Azuriraj_Fi_cond()
        {
            if (ChkIskljucenProracunKondenzatora == false)
            {
                Fi_cond = Izracunaj_Fi_cond(Fi_C_gen, EER);
            }
            else
            {
                Fi_cond = 0.0;
            }
        }

        /// <summary>
        /// Fills all 12 entries. Only T_cond_op varies per entry, while Fi_cond, Q_cond_el and
        /// F_cond_av are the same for each.
        /// </summary>
        private void Azuriraj_W_C_aux_cond()
        {
            for (int i = 0; i < 12; i++)
            {
                if (ChkIskljucenProracunKondenzatora == false)
                {
                    W_C_aux_cond_m[i] = Izracunaj_W_C_aux_cond(
                        Fi_cond, PotrebnaElekEnergKondenzatora.Q_cond_el, F_cond_av, T_cond_op[i]);
                }
                else
                {
                    W_C_aux_cond_m[i] = 0.0;
                }
            }
        }

        /// <summary>
        /// Divides each of the 12 Q_C_gen_out_m entries by the effective EER times PLV_AV, whose
        /// values depend on the two user-entry flags.
        /// </summary>
        private void Azuriraj_Q_C_gen_del_gas()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_C_gen_del_gas_m[i] = Izracunaj_Q_C_gen_del_gas(Q_C_gen_out_m[i], EER, PLV_AV);
            }
        }

        private double Izracunaj_Q_C_gen_del_gas(double q_C_gen_out, double eER, double pLV_AV)
        {
            double q_C_gen_del_gas = 0;
            // With both flags off the divisor is 1.05 × 0.95 = 0.9975, so an output of 10.5 gives
            // about 10.526. A zero EER or PLV_AV gives an infinite or NaN quotient, which goes to
            // the validity check.
            q_C_gen_del_gas = (q_C_gen_out / (eER * pLV_AV));
            // Any result that SharedGlobals.NumberIsValid rejects is stored as 0 instead.
            if (!SharedGlobals.NumberIsValid(q_C_gen_del_gas))
                q_C_gen_del_gas = 0;
            return q_C_gen_del_gas;
        }
        #endregion Proracun

        #region Funkcije



        void PlinskiGeneratorHladenja_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        void PlinskiGeneratorHladenja_PostavaOpcijaChanged(object sender, EventArgs e)
        {
            AzurirajPostavuOpcija();
        }

        /// <summary>
        /// Reconciles dependent choices and then derives F_cond_av. Regulation and heat recovery
        /// are forced to their Id 0 entries for GViKIliSobni Id 2, and moved off Id 0 to the
        /// defaults for Id 1. Water supply is corrected according to VrstaRashladnika. The flag
        /// suppresses ProracunChange from those setters while this runs.
        /// </summary>
        private void AzurirajPostavuOpcija()
        {
            _postavljanjeOpcija = true;
            if (GViKIliSobni.Id == 2)
            {
                if (RegulacijaTemperatureIVlage.Id != 0)
                {
                    RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.Find(0);
                }
            }
            else if (GViKIliSobni.Id == 1)
            {
                if (RegulacijaTemperatureIVlage.Id == 0)
                {
                    RegulacijaTemperatureIVlage = RegulacijaTemperatureIVlage_Collection.Instance.GetDefault();
                }
            }

            // Regulation is settled before heat recovery, so the heat-recovery check already sees
            // the corrected regulation.
            if (GViKIliSobni.Id == 2)
            {
                if (PovratTopline.Id != 0)
                {
                    PovratTopline = PovratTopline_Collection.Instance.Find(0);
                }
            }
            else if (GViKIliSobni.Id == 1)
            {
                if (PovratTopline.Id == 0)
                {
                    PovratTopline = PovratTopline_Collection.Instance.GetDefault();
                }
            }

            // moguće je postaviti za pojedini VrstaRashladnika koji su to tipovi i je li moguće 
            // mijenjati korisnicki dovod ili treba zadani ostati (ovdje je to konstantnost a ne dovod)
            if (VrstaRashladnika.Id == VrstaRashladnika_Collection.Instance.Find(1).Id
                || VrstaRashladnika.Id == VrstaRashladnika_Collection.Instance.Find(4).Id)
            {
                if (DovodRashladneVode.Id == 2)
                {
                    DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(1);
                }
            }
            else if (VrstaRashladnika.Id == VrstaRashladnika_Collection.Instance.Find(6).Id)
            {
                if (DovodRashladneVode.Id == 1)
                {
                    DovodRashladneVode = DovodRashladneVode_Collection.Instance.Find(2);
                }
            }

            // The cooling method is always looked up as Find(1) here, so the lookup below follows
            // the branch that OdrediHladeniRashladnikPLV marks as vodom hlađen.
            NacinHladenja nacinHladenja = NacinHladenja_Collection.Instance.Find(1);
            HladeniRashladnikPLV hladeniRashladnikPLV = OdrediHladeniRashladnikPLV(nacinHladenja, GViKIliSobni, VrstaRashladnika, RegulacijaTemperatureIVlage, PovratTopline, DovodRashladneVode, VrstaKondenzatora);

            // F_cond_av comes straight from the fR_TK value of the matched PLV record.
            F_cond_av = hladeniRashladnikPLV.fR_TK;
            Logika.OnPropertyValueChanged();

            // Visibility is refreshed after the corrections so that read-only states match the
            // forced Id 0 values, and only then is the flag cleared.
            HandlePropertiesVisibility();
            _postavljanjeOpcija = false;
        }

        /// <summary>
        /// Selects the PLV record from one of three collections by cooling method and GViKIliSobni.
        /// For Id 1 the key also includes regulation and heat recovery. For Id 2 only Oznaka,
        /// supply and condenser type are used. If no branch matches, null is returned.
        /// </summary>
        private HladeniRashladnikPLV OdrediHladeniRashladnikPLV(NacinHladenja nacinHladenja,
             GViKIliSobni gViKIliSobni, VrstaRashladnika vrstaRashladnika, RegulacijaTemperatureIVlage regulacijaTemperature,
             PovratTopline povratTopline, DovodRashladneVode dovodRashladneVode, VrstaKondenzatora_Record vrstaKondenzatora)
        {
            HladeniRashladnikPLV hladeniRashladnikPLV = null;
            if (nacinHladenja.Id == 1) // vodom hlađen
            {
                if (gViKIliSobni.Id == 1) // GViK
                {
                    hladeniRashladnikPLV = VodomHladeniRashladnikGViKPLV_Collection.
                       Instance.Find(vrstaRashladnika.Oznaka, regulacijaTemperature.Id,
                       povratTopline.Id, dovodRashladneVode.Id, vrstaKondenzatora.Id);
                }
                else if (gViKIliSobni.Id == 2) // Sobno hlađenje
                {
                    hladeniRashladnikPLV = VodomHladeniRashladnikSobniPLV_Collection.
                       Instance.Find(vrstaRashladnika.Oznaka, dovodRashladneVode.Id, vrstaKondenzatora.Id);
                }
            }
            else if (nacinHladenja.Id == 2)
            {
                hladeniRashladnikPLV = ZrakomHladeniRashladnikPLV_Collection.
                    Instance.Find(vrstaRashladnika.Oznaka, gViKIliSobni.Id,
                    regulacijaTemperature.Id, povratTopline.Id);
            }
            return hladeniRashladnikPLV;
        }

        #endregion Funkcije
    }
}
