using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using Basics;

/* * BITNO: ukoliko je potrebno izbrisati neki parametar / svojstvo sa sučelja, potrebno je svakako koristiti 'Browsable(false)' atribut umjesto brisanja parametra, kako bi se izbjegle eventualne greške kasnije 
 */


namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// Each instance is one row of its table, keyed by Id. Selections are held as lookup objects
    /// but stored through the Id-suffixed int properties marked DataBase(true). Those ints read 0
    /// when nothing is selected, and their setters resolve the stored Id through the matching
    /// collection's Find. That assignment runs the full typed setter, with its cascades and its own
    /// UPDATE.
    /// </summary>
    public class LENI : Logika, IDatabaseObject
    {
        /// <summary>
        /// Grid category used only by Id, whose row is not browsable.
        /// </summary>
        public const string catOsnovniPodaci = "1. Osnovni podaci";
        /// <summary>
        /// Grid category shared by every grid row except Id. strP_nKorisnicki refers to it through
        /// the class name.
        /// </summary>
        public const string catUlazniPodaci = "2. Ulazni podaci";
        /// <summary>
        /// Fallback P_pc returned while the user does not enter one. The quick method also uses
        /// this constant directly, whatever P_pc holds.
        /// </summary>
        private const double tableP_pc = 5;
        /// <summary>
        /// Fallback returned by P_em while KorisnickiUnos_P_em is not 1.
        /// </summary>
        private const double tableP_em = 1;
        /// <summary>
        /// Set from the database after the insert in the parameterless constructor, or by
        /// FillObject when loading. It is the key that every UPDATE and the DELETE target.
        /// </summary>
        private int _id;
        private Opremljenost _opremljenost;
        private Odredivanje_F_A_Faktora _odredivanje_F_A_faktora;
        private TipZgrade _tipZgrade;
        private TipProstorije _tipProstorije;
        private CTE _CTE;
        private KontrolaRadaRasvjete _kontrolaRadaRasvjete;
        private DetekcijaPrisutnostiOdsutnosti _detekcijaPrisutnostiOdsutnosti;
        private NacinRadaRegulacije _nacinRadaRegulacije;
        /// <summary>
        /// User-entered P_n, read only while KorisnickiUnos_P_n is 1. It is a total in watts, while
        /// the table value it replaces is per square metre. The two LENI formulas convert between
        /// the two using Povrsina.
        /// </summary>
        private double _P_n;
        /// <summary>
        /// This field, _F_O and _F_D hold the computed factors. The Azuriraj methods fill them, and
        /// the getters return them only while the matching Izracun switch is 1; otherwise the
        /// getters read the table.
        /// </summary>
        private double _F_C;
        private double _F_O;
        private F_D_S_Faktor _F_D_S;
        private double _F_D;
        private double _t_D;
        private double _t_N;
        /// <summary>
        /// Hours in a year, 365 × 24. Nothing in this class changes it, and T_y only reads it.
        /// </summary>
        private double _t_y = 8760;
        private double _P_pc;
        private double _P_em;
        private double _t_e;
        /// <summary>
        /// The KorisnickiUnos, Izracun and SlozenaMetoda fields are 0/1 switches kept as ints so
        /// they can be stored in the row. Each has a Bool wrapper that treats only 1 as true.
        /// </summary>
        private int _korisnickiUnos_P_n;
        private int _korisnickiUnos_t_D;
        private int _korisnickiUnos_t_N;
        private int _izracun_F_C;
        private int _izracun_F_O;
        private int _Izracun_F_D;
        private int _slozenaMetoda;
        private int _korisnickiUnos_P_pc;
        private int _korisnickiUnos_P_em;
        private int _korisnickiUnos_t_e;
        /// <summary>
        /// Last computed LENI result, written by Azuriraj_LENI through Vrijednost.
        /// </summary>
        private double _vrijednost;
        /// <summary>
        /// Maintenance factor, used only when F_C is computed. The MF setter keeps it at 1 or
        /// below, and SetupFields starts it at 1.
        /// </summary>
        private double _MF;
        /// <summary>
        /// Zone area used by both LENI formulas to convert P_n between total watts and watts per
        /// square metre.
        /// </summary>
        private double _povrsina;

        /// <summary>
        /// While this is false, LENI_ProracunChange ignores the event. The TipZgrade and
        /// Izracun_F_O setters clear it around their cascading assignments and set it back to true
        /// afterwards.
        /// </summary>
        private bool allowProracunChange = true;
        /// <summary>
        /// True only while FillObject runs. The Izracun_F_D setter checks it so that a loaded value
        /// does not reset the stored control type and mode.
        /// </summary>
        private bool isFilling = false;

        /// <summary>
        /// Offers every equipment level. Like the other list converters, it builds the entries with
        /// GetIdentifiedColumn over Naziv and Id. The matching str setter reads the Id from the
        /// text before the colon of the chosen entry.
        /// </summary>
        internal class cmbOpremljenost : StringConverter
        {
            /// <summary>
            /// Returning true makes the list exclusive, so the grid offers only these entries
            /// instead of free text.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The whole collection, with no filter.
                List<Opremljenost> items = Opremljenost_Collection.Instance.GetList<Opremljenost>();
                string[] standardValues = Opremljenost_Collection.Instance.GetIdentifiedColumn<Opremljenost>("Naziv", items, "Id");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            /// <summary>
            /// Returning true tells the grid that a standard value list exists, so it shows a
            /// drop-down.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Builds the building type list from the object being edited, taken from context.Instance.
        /// The list changes when Izracun_F_O or Odredivanje_F_A_faktora change.
        /// </summary>
        internal class cmbTipZgrade : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The building type list depends on the F_O mode. The computed mode uses the
                // detailed list, filtered by whether F_A is determined per room (Id 2).
                LENI leni = context.Instance as LENI;
                List<TipZgrade> items;
                if (leni.Izracun_F_O_Bool)
                {
                    bool prostorije = false;
                    // prostorije is true only when F_A is determined per room; the ternary passes
                    // the comparison through unchanged.
                    prostorije = (leni.Odredivanje_F_A_faktora.Id == (int)Odredivanje_F_A_Faktora_Collection.Enums.PojedinacneProstorije  ? true : false);
                    items = TipZgrade_Collection.Instance.GetListSlozena(prostorije);
                }
                else
                {
                    items = TipZgrade_Collection.Instance.GetListBrzaMetoda();
                }

                string[] standardValues = TipZgrade_Collection.Instance.GetIdentifiedColumn<TipZgrade>("Naziv", items, "Id");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Room type list for the object being edited, limited to the room types of its current
        /// building type.
        /// </summary>
        internal class cmbTipProstorije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                LENI leni = context.Instance as LENI;
                // Only room types belonging to the current building type are offered.
                List<TipProstorije> items = TipProstorije_Collection.Instance.GetListByTipZgrade(leni.TipZgrade.Id);
                string[] standardValues = TipProstorije_Collection.Instance.GetIdentifiedColumn<TipProstorije>("Naziv", items, "Id");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Unlike the filtered converters, this takes GetIndexedColumn over Naziv from the whole
        /// CTE collection. strCTE's setter accepts both a bare Id and Id:Name text.
        /// </summary>
        internal class cmbCTE : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] standardValues = CTE_Collection.Instance.GetIndexedColumn("Naziv");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Lists only the control types that the collection returns for the current presence
        /// detection Id. These fit the defaults that the detection setter applies.
        /// </summary>
        internal class cmbKontrolaRadaRasvjete : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                LENI leni = context.Instance as LENI;
                // Reads the edited object's current detection, so changing the detection changes
                // what this list offers the next time it opens.
                List<KontrolaRadaRasvjete> items = KontrolaRadaRasvjete_Collection.Instance.GetList(leni.DetekcijaPrisutnostiOdsutnosti.Id);

                string[] standardValues = KontrolaRadaRasvjete_Collection.Instance.GetIdentifiedColumn<KontrolaRadaRasvjete>("Naziv", items, "Id");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Lists the modes for the current detection and control pair. The detection and control
        /// setters pick element [0] of this same list when they reset the mode.
        /// </summary>
        internal class cmbNacinRadaRegulacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                LENI leni = context.Instance as LENI;
                // Filters by both the detection Id and the control Id of the edited object.
                List<NacinRadaRegulacije> items = NacinRadaRegulacije_Collection.Instance.GetList(leni.DetekcijaPrisutnostiOdsutnosti.Id, leni.KontrolaRadaRasvjete.Id);
                string[] standardValues = NacinRadaRegulacije_Collection.Instance.GetIdentifiedColumn<NacinRadaRegulacije>("Naziv", items, "Id");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Offers every way of determining F_A, taken from the indexed Naziv column.
        /// </summary>
        internal class cmbOdredivanje_F_A : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] standardValues = Odredivanje_F_A_Faktora_Collection.Instance.GetIndexedColumn("Naziv");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Offers every daylight option. The chosen option supplies F_D_S and the daylight class
        /// that F_D_C is selected by.
        /// </summary>
        internal class cmbF_D_S : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<F_D_S_Faktor> items = F_D_S_Faktor_Collection.Instance.GetList<F_D_S_Faktor>();
                string[] standardValues = F_D_S_Faktor_Collection.Instance.GetIdentifiedColumn<F_D_S_Faktor>("Naziv", items, "Id");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Offers every presence detection option, with no filter.
        /// </summary>
        internal class cmbDetekcijaPrisutnostiOdsutnosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<DetekcijaPrisutnostiOdsutnosti> items = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.GetList<DetekcijaPrisutnostiOdsutnosti>();
                string[] standardValues = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.GetIdentifiedColumn<DetekcijaPrisutnostiOdsutnosti>("Naziv", items, "Id");
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }

        /// <summary>
        /// Fixed Da/Ne list used by every switch row. The str switch setters compare exactly with
        /// "Da", so any other text, including "Ne", turns the switch off.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] standardValues = new string[] { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        }


        /// <summary>
        /// Creates a new calculation. The defaults come first, then a new row, then the event
        /// wiring and the validation.
        /// </summary>
        public LENI()
        {
            // SetupFields sets CorrespondingTable and all default selections, and these must exist
            // before the insert is built from this object.
            SetupFields();

            // The row is inserted with the defaults first, so that the per-property UPDATE
            // statements issued later have a row to target.
            string sqlString = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlString);
            // The new key is written to the field rather than through Id, so no change event
            // fires. No handler is attached at this point anyway.
            _id = DataBase.ManageDB.GetLastInsertedId();

            // Until this line ProracunChange has no handler, so the switch setters called by
            // SetupFields raise nothing and no recalculation runs during setup.
            SubscribeEvents();
            InitializeErrorList();
            // Only new objects are validated here. Objects loaded from the database skip this
            // step, and they also skip the insert.
            CheckObjectValidity();
        }

        /// <summary>
        /// FillObject assigns the stored Id properties, and those setters each issue an UPDATE for
        /// the row being read.
        /// </summary>
        public LENI(DbDataReader dr)
        {
            // Defaults come first, so any column that FillObject does not set keeps a valid
            // selection, and CorrespondingTable is already known.
            SetupFields();
            FillObject(dr);

            // The handler is subscribed after filling, so the setters that FillObject runs do not
            // trigger a recalculation through it.
            SubscribeEvents();
            InitializeErrorList();
        }

        public LENI(int id)
        {
            SetupFields();

            // The table name comes from SetupFields, so SetupFields has to run before this query
            // is built.
            string sqlString = "SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + id + "'";
            DbDataReader dr = DataBase.ManageDB.GetDataReader(sqlString);
            // If no row matches the id, the object keeps the defaults from SetupFields.
            if (dr.Read())
            {
                FillObject(dr);
            }
            // Only the first matching row is read before the reader is closed.
            dr.Close();

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Loads column values through InitializeObject while isFilling is true. The finally block
        /// clears the flag whether loading succeeds or throws, and the catch rethrows the exception
        /// unchanged.
        /// </summary>
        protected void FillObject(DbDataReader dr)
        {
            try
            {
                isFilling = true;
                InitializeObject(this, dr);
            }
            catch (Exception) { throw; }
            finally { isFilling = false; }
        }

        /// <summary>
        /// The object listens to its own ProracunChange event. This handler is what turns an input
        /// change into a recalculation.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProracunChange += LENI_ProracunChange;
        }

        /// <summary>
        /// Removes that handler, so later property changes no longer recalculate. Dispose is its
        /// only caller here.
        /// </summary>
        private void UnsubscribeEvents()
        {
            this.ProracunChange -= LENI_ProracunChange;
        }

        /// <summary>
        /// Deletes the database row. The null assignment affects only the parameter, not the
        /// caller's reference.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Unsubscribing first stops any recalculation from this object while its row is
            // removed.
            UnsubscribeEvents();

            // The DELETE is built from the argument, not from this object.
            string sqlString = DataBase.ManageDB.CreateSQLDelete(objectToDispose);
            DataBase.ManageDB.ExecuteNonQuery(sqlString);

            objectToDispose = null;
        }

        [Browsable(false)]
        public override string ObjectName { get { return "LENI"; } }

        /// <summary>
        /// Setting Id raises ProracunChange but issues no UPDATE, so the key column is not
        /// rewritten. While a constructor is still running, no handler is attached to that event.
        /// </summary>
        [PropertyOrder(100)]
        [AutoIncrement(true)]
        [DisplayName("#")]
        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj LENI-a.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBase(true)]
        [Browsable(false)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnProracunChange();
            }
        }

        /// <summary>
        /// Equipment level, which is one half of the key into the predefined table, together with
        /// the building type. This setter has no equality check, so assigning the same value still
        /// refreshes the grid, recalculates and issues an UPDATE.
        /// </summary>
        [Browsable(false)]
        public Opremljenost Opremljenost
        {
            get { return _opremljenost; }
            set
            {
                _opremljenost = value;
                HandlePropertiesVisibilityAndReadOnly();
                OnProracunChange();
                OnPropertyValueChanged();
                // The column passed is the Id property, because the lookup object is stored as its
                // Id.
                DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdOpremljenost"));
            }
        }

        /// <summary>
        /// Browsable(false) is only the starting state. HandlePropertiesVisibilityAndReadOnly makes
        /// this row visible at runtime.
        /// </summary>
        [TypeConverter(typeof(cmbOpremljenost))]
        [DisplayName("Opremljenost prostorije")]
        [DefaultValue("*")]
        [Description("Razredi  standarda opremljenosti za sustave rasvjete")]
        [Category(catUlazniPodaci)]
        [ReadOnly(false)]
        [Browsable(false)]
        [Hidable(true)]
        public string strOpremljenost
        {
            // With no selection, the default's name is shown, but nothing is assigned.
            get
            {
                if (Opremljenost != null)
                    return Opremljenost.Naziv;
                else
                    return Opremljenost_Collection.Instance.GetDefault().Naziv;
            }
            set
            {
                // Grid values are expected as "Id:Name". Text without a colon makes Substring
                // throw an exception.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                Opremljenost = Opremljenost_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Column value for Opremljenost, reading 0 with no selection. The setter goes through
        /// Opremljenost, so loading this value also issues an UPDATE.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdOpremljenost
        {
            get
            {
                if (Opremljenost != null)
                    return Opremljenost.Id;
                return 0;
            }
            set
            {
                Opremljenost = Opremljenost_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Chooses whether F_A comes from the building type or from the room type (see F_A).
        /// </summary>
        [Browsable(false)]
        public Odredivanje_F_A_Faktora Odredivanje_F_A_faktora
        {
            get { return _odredivanje_F_A_faktora; }
            set
            {
                // Reassigning the current object returns at once, with no side effects.
                if (_odredivanje_F_A_faktora != value)
                {
                    _odredivanje_F_A_faktora = value;

                    // With F_A taken for the whole building (Id 1), building type 9 is reset to
                    // the default. Otherwise the current room type is checked against the building
                    // type, because F_A is then read from TipProstorije.
                    if (_odredivanje_F_A_faktora.Id == (int)Odredivanje_F_A_Faktora_Collection.Enums.CijelaZgrada && TipZgrade.Id == 9)
                    {
                        TipZgrade = TipZgrade_Collection.Instance.GetDefault();
                    }
                    else
                    {
                        if (TipProstorije_Collection.Instance.CheckIfNotValid(TipZgrade.Id, TipProstorije.Id))
                        {
                            TipProstorije = TipProstorije_Collection.Instance.GetDefault(TipZgrade.Id);
                        }
                    }

                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    // Persisted last, after any TipZgrade or TipProstorije change made above has
                    // issued its own update.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdOdredivanje_F_A_faktora"));
                }
            }
        }

        /// <summary>
        /// Visible from the start and not toggled at runtime. The Id before the colon selects the
        /// option.
        /// </summary>
        [Hidable(true)]
        [Browsable(true)]
        [DisplayName("Određivanje F A")]
        [Description("Način određivanja F A faktora")]
        [ShortName("Određivanje F<sub>A</sub>")]
        [ShortDescription("Način određivanja F<sub>A</sub> faktora")]
        [DefaultValue("Kalkulacija za cijelu zgradu")]
        [TypeConverter(typeof(cmbOdredivanje_F_A))]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        public string strOdredivanje_F_A_faktora
        {
            get
            {
                if (Odredivanje_F_A_faktora != null)
                    return Odredivanje_F_A_faktora.Naziv;
                else
                    return Odredivanje_F_A_Faktora_Collection.Instance.GetDefault().Naziv;
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                Odredivanje_F_A_faktora = Odredivanje_F_A_Faktora_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdOdredivanje_F_A_faktora
        {
            get
            {
                if (Odredivanje_F_A_faktora != null)
                    return Odredivanje_F_A_faktora.Id;
                return 0;
            }
            set
            {
                Odredivanje_F_A_faktora = Odredivanje_F_A_Faktora_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Building type, which is the other key into the predefined table. It also selects the
        /// building type list that the grid offers, and it drives the forced switches in
        /// HandleTipZgradeOstalo.
        /// </summary>
        [Browsable(false)]
        public TipZgrade TipZgrade
        {
            get { return _tipZgrade; }
            set
            {
                // Reassigning the current building type returns at once, with no side effects.
                if (_tipZgrade != value)
                {
                    _tipZgrade = value;

                    // Setting TipProstorije here would normally trigger a recalculation of its
                    // own. It is held back until both values agree, and then a single
                    // OnProracunChange follows below.
                    allowProracunChange = false;
                    // Room types are checked only in the computed F_O mode, because only that mode
                    // uses TipProstorije for F_A. A room type that does not belong to the new
                    // building type is replaced with that building type's default.
                    if (Izracun_F_O_Bool && TipProstorije_Collection.Instance.CheckIfNotValid(TipZgrade.Id, TipProstorije.Id))
                    {
                        TipProstorije = TipProstorije_Collection.Instance.GetDefault(TipZgrade.Id);
                    }
                    allowProracunChange = true;

                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    // Any TipProstorije update from the cascade above has already run before this
                    // one.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdTipZgrade"));
                }
            }
        }

        [Description("Odabir tipa zgrade")]
        [TypeConverter(typeof(cmbTipZgrade))]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [Hidable(true)]
        [DefaultValue("Ured")]
        [DisplayName("Tip zgrade")]
        [Browsable(false)]
        public string strTipZgrade
        {
            get
            {
                if (TipZgrade != null)
                    return TipZgrade.Naziv;
                else
                    return TipZgrade_Collection.Instance.GetDefault().Naziv;
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TipZgrade = TipZgrade_Collection.Instance.Find(id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdTipZgrade
        {
            get
            {
                if (TipZgrade != null)
                    return TipZgrade.Id;
                return 0;
            }
            set
            {
                TipZgrade = TipZgrade_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Room type. F_A reads it only when F_A is determined per room.
        /// </summary>
        [Browsable(false)]
        public TipProstorije TipProstorije
        {
            get { return _tipProstorije; }
            set
            {
                if (_tipProstorije != value)
                {
                    _tipProstorije = value;
                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdTipProstorije"));
                }
            }
        }

        [Description("Odabir tipa prostorije")]
        [TypeConverter(typeof(cmbTipProstorije))]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [Hidable(true)]
        [DisplayName("Tip prostorije")]
        [Browsable(false)]
        public string strTipProstorije
        {
            // A missing room type displays the default for the current building type.
            get
            {
                if (TipProstorije != null)
                    return TipProstorije.Naziv;
                else
                    return TipProstorije_Collection.Instance.GetDefault(TipZgrade.Id).Naziv;
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TipProstorije = TipProstorije_Collection.Instance.Find(id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdTipProstorije
        {
            get
            {
                if (TipProstorije != null)
                    return TipProstorije.Id;
                return 0;
            }
            set
            {
                TipProstorije = TipProstorije_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Selects the detailed or the quick LENI formula in Azuriraj_LENI. It also toggles the
        /// detailed-only rows and enables the control type and mode resets in the detection and
        /// control setters.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int SlozenaMetoda
        {
            get { return _slozenaMetoda; }
            set
            {
                if (_slozenaMetoda != value)
                {
                    _slozenaMetoda = value;
                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "SlozenaMetoda"));
                }
            }
        }

        /// <summary>
        /// Bool view of the switch, where only 1 is true. The setter writes only on a real change,
        /// so reassigning the same value does nothing; the other Bool wrappers behave the same way.
        /// </summary>
        [Browsable(false)]
        public bool SlozenaMetodaBool
        {
            get
            {
                if (SlozenaMetoda == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                // Assigning through SlozenaMetoda persists the switch and refreshes visibility.
                if (SlozenaMetoda != val) SlozenaMetoda = val;
            }
        }

        [Browsable(false)]
        [DisplayName("Složena metoda")]
        [Description("Korištenje složene metode za LENI")]
        [Category(catUlazniPodaci)]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        public string strSlozenaMetoda
        {
            get { if (SlozenaMetodaBool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (SlozenaMetodaBool != val) SlozenaMetodaBool = val;
            }
        }

        /// <summary>
        /// Presence detection. Together with control type and mode it keys F_OC, and with detection
        /// off HandleSlozenaMetoda forces and locks the control type.
        /// </summary>
        [Browsable(false)]
        public DetekcijaPrisutnostiOdsutnosti DetekcijaPrisutnostiOdsutnosti
        {
            get { return _detekcijaPrisutnostiOdsutnosti; }
            set
            {
                if (_detekcijaPrisutnostiOdsutnosti != value)
                {
                    _detekcijaPrisutnostiOdsutnosti = value;

                    // In the detailed method, the available control types and control modes depend
                    // on presence detection. Both are reset to the first valid entry for the new
                    // detection, so that an invalid combination is not left behind. The ordering
                    // matters: KontrolaRadaRasvjete is set first, because the mode list is
                    // filtered by its Id.
                    if (SlozenaMetodaBool)
                    {
                        KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.GetDefault(DetekcijaPrisutnostiOdsutnosti.Id);
                        // This takes element [0], so it relies on the detection and control pair
                        // having at least one mode in NacinRadaRegulacije_Collection.
                        NacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.GetList(DetekcijaPrisutnostiOdsutnosti.Id, KontrolaRadaRasvjete.Id)[0];
                    }

                    // Runs after the cascade, so visibility reflects the reset control type and
                    // mode.
                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdDetekcijaPrisutnostiOdsutnosti"));
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("Detekcija prisutnosti")]
        [Hidable(true)]
        [Description("Odabir sustava sa ili bez detekcije prisutnosti/odsutnosti")]
        [TypeConverter(typeof(cmbDetekcijaPrisutnostiOdsutnosti))]
        [DefaultValue("Sustavi bez detekcije prisutnosti/odsutnosti")]
        [Category(catUlazniPodaci)]
        [Browsable(true)]
        public string strDetekcijaPrisutnostiOdsutnosti
        {
            get
            {
                if (DetekcijaPrisutnostiOdsutnosti != null)
                    return DetekcijaPrisutnostiOdsutnosti.Naziv;
                else
                    return DetekcijaPrisutnostiOdsutnosti_Collection.Instance.GetDefault().Naziv;
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                DetekcijaPrisutnostiOdsutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.Find(id);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdDetekcijaPrisutnostiOdsutnosti
        {
            get
            {
                if (DetekcijaPrisutnostiOdsutnosti != null)
                    return DetekcijaPrisutnostiOdsutnosti.Id;
                return 0;
            }
            set
            {
                DetekcijaPrisutnostiOdsutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Control type. It supplies the F_D_C values and chooses between the automatic and the
        /// manual table columns for F_O and F_D.
        /// </summary>
        [Browsable(false)]
        public KontrolaRadaRasvjete KontrolaRadaRasvjete
        {
            get { return _kontrolaRadaRasvjete; }
            set
            {
                if (_kontrolaRadaRasvjete != value)
                {
                    _kontrolaRadaRasvjete = value;

                    // ovisno o vrsti kontrole regulacije rasvjete

                    if (SlozenaMetodaBool)
                    {
                        // When the control type changes, the mode is reset to the first one that
                        // fits the current detection and this new control type.
                        NacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.GetList(DetekcijaPrisutnostiOdsutnosti.Id, KontrolaRadaRasvjete.Id)[0];
                    }

                    // Runs after the mode reset, so the grid and the recalculation see a
                    // consistent pair.
                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdKontrolaRadaRasvjete"));
                }
            }
        }

        [TypeConverter(typeof(cmbKontrolaRadaRasvjete))]
        [DisplayName("Kontrola rada rasvjete")]
        [Description("Odabir vrste kontrole rada rasvjete")]
        [DefaultValue("Manual")]
        [Category(catUlazniPodaci)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string strKontrolaRadaRasvjete
        {
            get
            {
                if (KontrolaRadaRasvjete != null)
                    return KontrolaRadaRasvjete.Naziv;
                else
                    return KontrolaRadaRasvjete_Collection.Instance.GetDefault().Naziv;
            }
            set
            {
                // This also accepts a plain numeric Id without the "Id:" prefix.
                if (value.IndexOf(":") == -1)
                {
                    int id2 = Int32.Parse(value);
                    KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find(id2);
                }
                else
                {
                    int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find(id);
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdKontrolaRadaRasvjete
        {
            get
            {
                if (KontrolaRadaRasvjete != null)
                    return KontrolaRadaRasvjete.Id;
                return 0;
            }
            set
            {
                KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Control mode. In the calculation it is used only as the third key of the F_OC lookup.
        /// </summary>
        [Browsable(false)]
        public NacinRadaRegulacije NacinRadaRegulacije
        {
            get { return _nacinRadaRegulacije; }
            set
            {
                if (_nacinRadaRegulacije != value)
                {
                    _nacinRadaRegulacije = value;
                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdNacinRadaRegulacije"));
                }
            }
        }

        [DefaultValue("(uključi/isključi)")]
        [DisplayName("Način rada regulacije")]
        [Hidable(true)]
        [Description("Odabir način rada regulacije kontrole rasvjete")]
        [TypeConverter(typeof(cmbNacinRadaRegulacije))]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [Browsable(true)]
        public string strNacinRadaRegulacije
        {
            get
            {
                if (NacinRadaRegulacije != null)
                    return NacinRadaRegulacije.Naziv;
                else
                    return NacinRadaRegulacije_Collection.Instance.GetDefault().Naziv;
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                NacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdNacinRadaRegulacije
        {
            get
            {
                if (NacinRadaRegulacije != null)
                    return NacinRadaRegulacije.Id;
                return 0;
            }
            set
            {
                NacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Raw switch for user-entered P_n. This setter has no equality check, and the Bool wrapper
        /// is what skips unchanged values. HandleTipZgradeOstalo therefore assigns through the
        /// wrapper.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_P_n
        {
            get { return _korisnickiUnos_P_n; }
            set { _korisnickiUnos_P_n = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_n")); }
        }

        [Browsable(false)]
        public bool KorisnickiUnos_P_n_Bool
        {
            get
            {
                if (KorisnickiUnos_P_n == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (KorisnickiUnos_P_n != val) KorisnickiUnos_P_n = val;
            }
        }

        [DisplayName("Korisnički unos P n")]
        [ShortDescription("Odabir korisničkog unosa P<sub>n</sub>")]
        [ShortName("Korisnički unos P<sub>n</sub>")]
        [Description("Odabir korisničkog unosa P n")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        [Category(catUlazniPodaci)]
        public string strKorisnickiUnos_P_n
        {
            get { if (KorisnickiUnos_P_n_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (KorisnickiUnos_P_n_Bool != val) KorisnickiUnos_P_n_Bool = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double P_n
        {
            // When P_n is not entered by the user, it is read as the per-area table value for the
            // building type and equipment level. The LENI methods then scale it differently
            // depending on this switch.
            get { if (KorisnickiUnos_P_n_Bool) { return _P_n; } else { return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).P_N; } }
            // Stores the user value even while the table value is in use. The getter ignores it
            // until the switch is on.
            set { _P_n = value; OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "P_n")); }
        }

        [DefaultValue("0,00")]
        [DisplayName("P n [W/m<sup>2</sup>]")]
        [Description("Specifična nazivna snaga rasvjete [W/m<sup>2</sup>]")]
        [Category(catUlazniPodaci)]
        [Browsable(true)]
        [Hidable(true)]
        [ReadOnly(true)]
        public string strP_n
        {
            // Read-only display of whichever P_n is active. It is shown only while the table value
            // is used.
            get { return String.Format("{0:0.00}", P_n); }
        }

        /// <summary>
        /// Editable total P_n in watts, made visible only while the user enters P_n. Otherwise
        /// strP_n shows the same getter, which then returns the per-area table value.
        /// </summary>
        [DisplayName("P<sub>n</sub> [W]")]
        [Browsable(false)]
        [Description("ukupna instalirana snaga rasvjete u zoni [W]")]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        [Category(LENI.catUlazniPodaci)]
        [Hidable(true)]
        public string strP_nKorisnicki
        {
            get { return String.Format("{0:0.00}", P_n); }
            set
            {
                double number;
                // Text that cannot be parsed is ignored, so the previous value stays.
                if (Double.TryParse(value, out number)) P_n = number;
            }
        }

        /// <summary>
        /// When this is 1, F_C is computed from MF. The switch also shows strMF and hides strCTE.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Izracun_F_C
        {
            get { return _izracun_F_C; }
            set { _izracun_F_C = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Izracun_F_C")); }
        }

        [Browsable(false)]
        public bool Izracun_F_C_Bool
        {
            get
            {
                if (Izracun_F_C == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (Izracun_F_C != val) Izracun_F_C = val;
            }
        }

        [Description("Odabir računa li se faktor F C ili se vrijednost uzima iz tablice")]
        [Hidable(true)]
        [DisplayName("Izračun F C")]
        [ShortName("Izračun F<sub>C</sub>")]
        [ShortDescription("Odabir računa li se faktor F<sub>C</sub> ili se vrijednost uzima iz tablice")]
        [Category(catUlazniPodaci)]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strIzracun_F_C
        {
            get { if (Izracun_F_C_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (Izracun_F_C_Bool != val) Izracun_F_C_Bool = val;
            }
        }

        /// <summary>
        /// CTE matters only for the table F_C, where it picks the column. HandleBrzaMetoda may
        /// force it for one pair of building type and equipment level.
        /// </summary>
        [Browsable(false)]
        public CTE CTE
        {
            get { return _CTE; }
            set { if (_CTE != value) { _CTE = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdCTE")); } }
        }

        [Hidable(true)]
        [DisplayName("CTE")]
        [Description("Sustav kontrole konstantne rasvjetljenosti")]
        [DefaultValue("Bez CTE")]
        [Category(catUlazniPodaci)]
        [TypeConverter(typeof(cmbCTE))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strCTE
        {
            // Unlike the other selection rows, an empty selection shows an empty string rather
            // than a default name.
            get
            {
                if (CTE != null)
                    return CTE.Naziv;
                else
                    return "";
            }
            set
            {
                // This accepts either a plain Id or "Id:Name". Text that is not numeric makes
                // Int32.Parse throw an exception.
                if (value.IndexOf(":") == -1)
                {
                    int id2 = Int32.Parse(value);
                    CTE = CTE_Collection.Instance.Find(id2);
                }
                else
                {
                    int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    CTE = CTE_Collection.Instance.Find(id);
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdCTE
        {
            get
            {
                if (CTE != null)
                    return CTE.Id;
                return 0;
            }
            set
            {
                CTE = CTE_Collection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double MF
        {
            get { return _MF; }
            set
            {
                // Values above 1 are ignored silently, but the change and recalculation events
                // and the update still run.
                if (_MF != value) if (value <= 1) _MF = value;
                OnProracunChange();
                OnPropertyValueChanged();
                DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "MF"));
            }
        }

        [ReadOnly(false)]
        [DisplayName("MF")]
        [Description("Faktor održavanja")]
        [Category(catUlazniPodaci)]
        [DefaultValue("1,00")]
        [Browsable(false)]
        [Hidable(true)]
        public string strMF
        {
            // Shown only while F_C is computed, because MF feeds only that computation.
            get { return String.Format("{0:0.00}", MF); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) MF = number;
            }
        }

        [Browsable(false)]
        public double F_C
        {
            get
            {
                // If F_C is computed, the stored value is used. Otherwise it comes from the table
                // row for the building type and equipment level, choosing the without-CTE column
                // when CTE Id is 1 and the with-CTE column for any other Id.
                if (Izracun_F_C_Bool) { return _F_C; }
                else
                {
                    // ovisno o vrsti sustava CTE
                    if (CTE.Id == (int)CTE_Collection.CTE_Enum.BezCTE)
                    {
                        // Both columns come from the same row, keyed by building type and
                        // equipment level.
                        return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).F_C_BezCTE;
                    }
                    else
                    {
                        return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).F_C_SaCTE;
                    }
                }
            }
            // Only the computed value is stored. It is not persisted and it does not trigger a
            // recalculation, because recalculation is what assigns it.
            set { _F_C = value; OnPropertyValueChanged(); }
        }

        /// <summary>
        /// Read-only display. Its setter changes only the stored computed value, which the next
        /// recalculation overwrites while F_C is computed.
        /// </summary>
        [DefaultValue("0,00")]
        [DisplayName("F C")]
        [ReadOnly(true)]
        [Description("Faktor konstantnosti osvijetljenosti")]
        [Category(catUlazniPodaci)]
        [ShortName("F<sub>C</sub>")]
        [Browsable(true)]
        [Hidable(true)]
        public string strF_C
        {
            get { return String.Format("{0:0.00}", F_C); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) F_C = number;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Izracun_F_O
        {
            get { return _izracun_F_O; }
            set
            {
                if (_izracun_F_O != value)
                {
                    _izracun_F_O = value;

                    // Switching to computed F_O changes the building type list to the detailed
                    // list (see cmbTipZgrade), which apparently does not contain building type 6,
                    // so that type is reset to the default. Switching back does the same for type
                    // 9, which is only offered in computed mode.
                    if (_izracun_F_O == 1)
                    {
                        allowProracunChange = false;
                        // Both TipZgrade and TipProstorije raise their own change and update
                        // events; recalculation is blocked until the new combination is
                        // consistent.
                        if (TipZgrade.Id == 6)
                        {
                            TipZgrade = TipZgrade_Collection.Instance.GetDefault();
                        } else
                        {
                            if (TipProstorije_Collection.Instance.CheckIfNotValid(TipZgrade.Id,TipProstorije.Id))
                            {
                                TipProstorije = TipProstorije_Collection.Instance.GetDefault(TipZgrade.Id);
                            }
                        }
                        allowProracunChange = true;
                    }
                    else if (TipZgrade.Id == 9)
                    {
                        // This branch does not block recalculation, so the TipZgrade setter
                        // recalculates on its own before this setter raises its own change.
                        TipZgrade = TipZgrade_Collection.Instance.GetDefault();
                    }

                    // Runs after any building or room type reset, so the rows and the forced
                    // switches match the new F_O mode.
                    HandlePropertiesVisibilityAndReadOnly();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Izracun_F_O"));
                }
            }
        }

        [Browsable(false)]
        public bool Izracun_F_O_Bool
        {
            get
            {
                if (Izracun_F_O == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (Izracun_F_O != val) Izracun_F_O = val;
            }
        }

        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [DisplayName("Izračun F O")]
        [ShortName("Izračun F<sub>O</sub>")]
        [Description("Odabir računa li se faktor F O ili se vrijednost uzima iz tablice")]
        [ShortDescription("Odabir računa li se faktor F<sub>O</sub> ili se vrijednost uzima iz tablice")]
        [Category(catUlazniPodaci)]
        [DefaultValue("Ne")]
        [Hidable(true)]
        [Browsable(true)]
        public string strIzracun_F_O
        {
            get { if (Izracun_F_O_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (Izracun_F_O_Bool != val) Izracun_F_O_Bool = val;
            }
        }

        /// <summary>
        /// Shown together with strF_A only while F_O is computed, because these two are the inputs
        /// of the F_O formula.
        /// </summary>
        [Description("Faktor ovisnosti kontrole upravljanja rasvjete o okupiranosti prostora")]
        [DisplayName("F OC")]
        [ShortName("F<sub>OC</sub>")]
        [ReadOnly(true)]
        [Category(catUlazniPodaci)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [Hidable(true)]
        public string strF_OC
        {
            get { return String.Format("{0:0.00}", F_OC); }
        }

        [ReadOnly(true)]
        [DisplayName("F A")]
        [ShortName("F<sub>A</sub>")]
        [Description("Faktor odsutnosti")]
        [Category(catUlazniPodaci)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [Hidable(true)]
        public string strF_A
        {
            get { return String.Format("{0:0.00}", F_A); }
        }

        [Browsable(false)]
        public double F_O
        {
            get
            {
                // Control type Id 2 reads the automatic column of the table, and every other
                // control type reads the manual column.
                if (Izracun_F_O_Bool) { return _F_O; }
                else
                {
                    // ovisno o vrsti sustava AUTO ili MANUAL
                    if (KontrolaRadaRasvjete.Id == (int)KontrolaRadaRasvjete_Collection.Enums.Auto)
                    {
                        return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).F_O_Auto;
                    }
                    else
                    {
                        return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).F_O_Manual;
                    }
                }
            }
            // Stores the computed value only, with no UPDATE and no recalculation, because
            // AzurirajProracun is the caller.
            set { _F_O = value; OnPropertyValueChanged(); }
        }

        [DefaultValue("0,00")]
        [DisplayName("F O")]
        [ReadOnly(true)]
        [Description("Faktor okupiranosti prostora")]
        [Category(catUlazniPodaci)]
        [ShortName("F<sub>O</sub>")]
        [Browsable(true)]
        [Hidable(true)]
        public string strF_O
        {
            get { return String.Format("{0:0.00}", F_O); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) F_O = number;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Izracun_F_D
        {
            get { return _Izracun_F_D; }
            // When F_D becomes computed, the control type and mode are reset to defaults that fit
            // the current detection, because F_D_C is read from KontrolaRadaRasvjete.
            set { if (_Izracun_F_D != value) { _Izracun_F_D = value; if (_Izracun_F_D == 1 && !isFilling) { KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.GetDefault(DetekcijaPrisutnostiOdsutnosti.Id); NacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.GetList(DetekcijaPrisutnostiOdsutnosti.Id, KontrolaRadaRasvjete.Id)[0]; } HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Izracun_F_D")); } }
        }

        [Browsable(false)]
        public bool Izracun_F_D_Bool
        {
            get
            {
                if (Izracun_F_D == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (Izracun_F_D != val) Izracun_F_D = val;
            }
        }

        [ShortName("Izračun F<sub>D</sub>")]
        [Browsable(true)]
        [Hidable(true)]
        [ReadOnly(false)]
        [DisplayName("Izračun F D")]
        [Description("Odabir računa li se faktor F D ili se vrijednost uzima iz tablice")]
        [ShortDescription("Odabir računa li se faktor F<sub>D</sub> ili se vrijednost uzima iz tablice")]
        [Category(catUlazniPodaci)]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        public string strIzracun_F_D
        {
            get { if (Izracun_F_D_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (Izracun_F_D_Bool != val) Izracun_F_D_Bool = val;
            }
        }

        /// <summary>
        /// Shown only while F_D is computed, as one of the three inputs of that formula.
        /// </summary>
        [Browsable(true)]
        [Description("Faktora iskorištenja dnevne svjetlosti ")]
        [DisplayName("F D,C")]
        [ShortName("F<sub>D,C</sub>")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category(catUlazniPodaci)]
        [Hidable(true)]
        public string strF_D_C
        {
            get { return String.Format("{0:0.00}", F_D_C); }
        }

        /// <summary>
        /// Daylight option chosen from the list. There is no equality check, so reassigning it
        /// still recalculates and issues an UPDATE.
        /// </summary>
        [Browsable(false)]
        public F_D_S_Faktor F_D_S_Faktor
        {
            get { return _F_D_S; }
            set
            {
                _F_D_S = value;
                HandlePropertiesVisibilityAndReadOnly();
                OnProracunChange();
                OnPropertyValueChanged();
                DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdF_D_S_Faktor"));
            }
        }

        [DisplayName("F D,S")]
        [TypeConverter(typeof(cmbF_D_S))]
        [Hidable(true)]
        [Description("Faktor količine dnevne svjetlosti F D,S")]
        [ShortName("F<sub>D,S</sub>")]
        [ShortDescription("Faktor količine dnevne svjetlosti F<sub>D,S</sub>")]
        [DefaultValue("300 lx")]
        [ReadOnly(false)]
        [Category(catUlazniPodaci)]
        [Browsable(false)]
        public string strF_D_S_Faktor
        {
            get
            {
                if (F_D_S_Faktor != null)
                    return F_D_S_Faktor.Naziv;
                else
                    return F_D_S_Faktor_Collection.Instance.GetDefault().Naziv;
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                F_D_S_Faktor = F_D_S_Faktor_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdF_D_S_Faktor
        {
            get
            {
                if (F_D_S_Faktor != null) return F_D_S_Faktor.Id;
                return 0;
            }
            set
            {
                F_D_S_Faktor = F_D_S_Faktor_Collection.Instance.Find(value);
            }
        }

        [Category(catUlazniPodaci)]
        [DisplayName("F D,S")]
        [ShortName("F<sub>D,S</sub>")]
        [Description("Faktor količine dnevne svjetlosti ")]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [ReadOnly(true)]
        public string strF_D_S
        {
            // Shows the numeric F_D_S of the selected option, which is the value Azuriraj_F_D
            // passes in.
            get { return String.Format("{0:0.00}", F_D_S_Faktor.F_D_S); }
        }

        /// <summary>
        /// The bound is strict: a T_D of exactly 1700 gives 1, and 1701 gives 0.7. T_D can be
        /// user-entered or taken from the table.
        /// </summary>
        [Browsable(false)]
        public double KorekcijskiFaktor_F_D
        {
            get
            {
                // The daylight correction is 0.7 once daytime hours exceed 1700, and 1 otherwise.
                if (T_D > 1700)
                {
                    return 0.7;
                }
                return 1;
            }
        }

        /// <summary>
        /// The table F_D follows the same automatic or manual column choice as F_O.
        /// </summary>
        [Browsable(false)]
        public double F_D
        {
            get
            {
                if (Izracun_F_D_Bool) { return _F_D; }
                else
                {
                    // ovisno o vrsti sustava AUTO ili MANUAL
                    if (KontrolaRadaRasvjete.Id == (int)KontrolaRadaRasvjete_Collection.Enums.Auto)
                    {
                        return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).F_D_Auto;
                    }
                    else
                    {
                        return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).F_D_Manual;
                    }
                }
            }
            // Like F_O, this stores only the computed value, without an UPDATE or a recalculation.
            set { _F_D = value; OnPropertyValueChanged(); }
        }

        [DefaultValue("0,00")]
        [Category(catUlazniPodaci)]
        [DisplayName("F D")]
        [ShortName("F<sub>D</sub>")]
        [Description("Faktor ovisnosti o dnevnoj svjetlosti ")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string strF_D
        {
            get { return String.Format("{0:0.00}", F_D); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) F_D = number;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_t_D
        {
            get { return _korisnickiUnos_t_D; }
            set { _korisnickiUnos_t_D = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_t_D")); }
        }

        [Browsable(false)]
        public bool KorisnickiUnos_t_D_Bool
        {
            get
            {
                if (KorisnickiUnos_t_D == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (KorisnickiUnos_t_D != val) KorisnickiUnos_t_D = val;
            }
        }

        [ShortDescription("Odabir korisničkog unosa t<sub>D</sub>")]
        [Description("Odabir korisničkog unosa t D")]
        [DisplayName("Korisnički unos t D")]
        [ShortName("Korisnički unos t<sub>D</sub>")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        [Category(catUlazniPodaci)]
        public string strKorisnickiUnos_t_D
        {
            get { if (KorisnickiUnos_t_D_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (KorisnickiUnos_t_D_Bool != val) KorisnickiUnos_t_D_Bool = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double T_D
        {
            // Returns the user value when the switch is on; otherwise the table t_D for the
            // building type and equipment level.
            get { if (KorisnickiUnos_t_D_Bool) { return _t_D; } else { return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).t_D; } }
            set { _t_D = value; OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "T_D")); }
        }

        [DisplayName("t D")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [Category(catUlazniPodaci)]
        [ShortName("t<sub>D</sub>")]
        [Description("Radno vrijeme rasvjete za razdoblje dana (h)")]
        [ReadOnly(true)]
        [Hidable(true)]
        public string strT_D
        {
            // Editable only while t_D is user-entered. HandlePropertiesVisibilityAndReadOnly flips
            // its read-only flag.
            get { return String.Format("{0:0.00}", T_D); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) T_D = number;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_t_N
        {
            get { return _korisnickiUnos_t_N; }
            set { _korisnickiUnos_t_N = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_t_N")); }
        }

        [Browsable(false)]
        public bool KorisnickiUnos_t_N_Bool
        {
            get
            {
                if (KorisnickiUnos_t_N == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (KorisnickiUnos_t_N != val) KorisnickiUnos_t_N = val;
            }
        }

        [Category(catUlazniPodaci)]
        [TypeConverter(typeof(cmbBool))]
        [DisplayName("Korisnički unos t N")]
        [ShortName("Korisnički unos t<sub>N</sub>")]
        [Description("Odabir korisničkog unosa t N")]
        [ShortDescription("Odabir korisničkog unosa t<sub>N</sub>")]
        [DefaultValue("Ne")]
        public string strKorisnickiUnos_t_N
        {
            get { if (KorisnickiUnos_t_N_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (KorisnickiUnos_t_N_Bool != val) KorisnickiUnos_t_N_Bool = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double T_N
        {
            // Same scheme as T_D: the user value or the table t_N for the current building type
            // and equipment level.
            get { if (KorisnickiUnos_t_N_Bool) { return _t_N; } else { return Predefiniran_LENI_Collection.Instance.Find(TipZgrade.Id, Opremljenost.Id).t_N; } }
            set { _t_N = value; OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "T_N")); }
        }

        [Category(catUlazniPodaci)]
        [DefaultValue("0,00")]
        [Description("Radno vrijeme rasvjete za razdoblje noći (h) ")]
        [ReadOnly(true)]
        [DisplayName("t N")]
        [ShortName("t<sub>N</sub>")]
        [Browsable(true)]
        [Hidable(true)]
        public string strT_N
        {
            get { return String.Format("{0:0.00}", T_N); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) T_N = number;
            }
        }

        /// <summary>
        /// Exposes the fixed 8760 hours to Azuriraj_LENI; there is no setter.
        /// </summary>
        [Browsable(false)]
        public double T_y
        {
            get { return _t_y; }
        }

        /// <summary>
        /// Only the detailed method reads P_pc, so this switch row is shown only in that method.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_P_pc
        {
            get { return _korisnickiUnos_P_pc; }
            set { _korisnickiUnos_P_pc = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_pc")); }
        }

        [Browsable(false)]
        public bool KorisnickiUnos_P_pc_Bool
        {
            get
            {
                if (KorisnickiUnos_P_pc == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (KorisnickiUnos_P_pc != val) KorisnickiUnos_P_pc = val;
            }
        }

        [ShortName("Korisnički unos P<sub>pc</sub>")]
        [Description("Odabir korisničkog unosa P pc")]
        [Hidable(true)]
        [DisplayName("Korisnički unos P pc")]
        [Category(catUlazniPodaci)]
        [Browsable(false)]
        [ShortDescription("Odabir korisničkog unosa P<sub>pc</sub>")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        public string strKorisnickiUnos_P_pc
        {
            get { if (KorisnickiUnos_P_pc_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (KorisnickiUnos_P_pc_Bool != val) KorisnickiUnos_P_pc_Bool = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double P_pc
        {
            // Without user input, the class constants are used: 5 for P_pc and 1 for P_em.
            get { if (KorisnickiUnos_P_pc_Bool) { return _P_pc; } else { return tableP_pc; } }
            // Stores the user value even while the constant is in use.
            set { _P_pc = value; OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "P_pc")); }
        }

        [Browsable(false)]
        [Hidable(true)]
        [Description("Ukupno instalirano parazitno opterećenje sustava kontrole rasvjete (W)")]
        [DefaultValue("0,00")]
        [DisplayName("P pc")]
        [ShortName("P<sub>pc</sub>")]
        [ReadOnly(true)]
        [Category(catUlazniPodaci)]
        public string strP_pc
        {
            get { return String.Format("{0:0.00}", P_pc); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) P_pc = number;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_P_em
        {
            get { return _korisnickiUnos_P_em; }
            set { _korisnickiUnos_P_em = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_em")); }
        }

        [Browsable(false)]
        public bool KorisnickiUnos_P_em_Bool
        {
            get
            {
                if (KorisnickiUnos_P_em == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (KorisnickiUnos_P_em != val) KorisnickiUnos_P_em = val;
            }
        }

        [DefaultValue("Ne")]
        [ShortName("Korisnički unos P<sub>em</sub>")]
        [Description("Odabir korisničkog unosa P em")]
        [Category(catUlazniPodaci)]
        [ShortDescription("Odabir korisničkog unosa P<sub>em</sub>")]
        [Hidable(true)]
        [TypeConverter(typeof(cmbBool))]
        [Browsable(false)]
        [DisplayName("Korisnički unos P em")]
        public string strKorisnickiUnos_P_em
        {
            get { if (KorisnickiUnos_P_em_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (KorisnickiUnos_P_em_Bool != val) KorisnickiUnos_P_em_Bool = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double P_em
        {
            // Returns the user value when the switch is on; otherwise the constant tableP_em.
            get { if (KorisnickiUnos_P_em_Bool) { return _P_em; } else { return tableP_em; } }
            set { _P_em = value; OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "P_em")); }
        }

        [Category(catUlazniPodaci)]
        [DisplayName("P em")]
        [ShortName("P<sub>em</sub>")]
        [ReadOnly(true)]
        [Browsable(false)]
        [Description("Ukupno instalirano napajanje baterija sigurnosne rasvjete (W)")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        public string strP_em
        {
            get { return String.Format("{0:0.00}", P_em); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) P_em = number;
            }
        }

        /// <summary>
        /// t_e is user input from SetupFields onward, but the switch itself is neither persisted
        /// nor shown.
        /// </summary>
        [Browsable(false)]
        public int KorisnickiUnos_t_e
        {
            get { return _korisnickiUnos_t_e; }
            set { _korisnickiUnos_t_e = value; HandlePropertiesVisibilityAndReadOnly(); OnProracunChange(); OnPropertyValueChanged(); }
        }

        [Browsable(false)]
        public bool KorisnickiUnos_t_e_Bool
        {
            get
            {
                if (KorisnickiUnos_t_e == 1) return true;
                else return false;
            }
            set
            {
                int val;
                if (value == false) val = 0;
                else val = 1;
                if (KorisnickiUnos_t_e != val) KorisnickiUnos_t_e = val;
            }
        }

        [TypeConverter(typeof(cmbBool))]
        [Category(catUlazniPodaci)]
        [Hidable(true)]
        [DefaultValue("Da")]
        [Browsable(false)]
        [DisplayName("Korisnički unos t e")]
        [ShortDescription("Odabir korisničkog unosa t<sub>e</sub>")]
        [ReadOnly(true)]
        [ShortName("Korisnički unos t<sub>e</sub>")]
        [Description("Odabir korisničkog unosa t e")]
        public string strKorisnickiUnos_t_e
        {
            get { if (KorisnickiUnos_t_e_Bool) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool val;
                if (value == "Da") val = true; else val = false;
                if (KorisnickiUnos_t_e_Bool != val) KorisnickiUnos_t_e_Bool = val;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public double T_e
        {
            // There is no table fallback here: the getter returns the stored value, which starts
            // at 0 on a new object. The P_em term of the detailed method is therefore 0 until t_e
            // is entered.
            get { return _t_e; }
            set { _t_e = value; OnProracunChange(); OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "T_e")); }
        }

        [DisplayName("t e")]
        [Category(catUlazniPodaci)]
        [DefaultValue("0,00")]
        [Browsable(false)]
        [Description("Vrijeme potrebno za punjenje baterija sigurnosne rasvjete (h)")]
        [ShortName("t<sub>e</sub>")]
        [Hidable(true)]
        [ReadOnly(true)]
        public string strT_e
        {
            get { return String.Format("{0:0.00}", T_e); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) T_e = number;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public double Vrijednost
        {
            get { return _vrijednost; }
            // Persisted, but without raising ProracunChange, so that setting the result does not
            // start a new calculation.
            set { _vrijednost = value; OnPropertyValueChanged(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Vrijednost")); }
        }

        [Category(catUlazniPodaci)]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [ShortDescription("Energijski numerički indikator rasvjete (kWh/m<sup>2</sup>a)")]
        [ReadOnly(true)]
        [Description("Energijski numerički indikator rasvjete (kWh/m2a)")]
        [DisplayName("LENI")]
        public string strLENI
        {
            // Visible in the quick method, where the result is per square metre.
            get { return String.Format("{0:0.00}", Vrijednost); }
            set
            {
                double number;
                if (Double.TryParse(value, out number)) Vrijednost = number;
            }
        }

        [ReadOnly(true)]
        [DisplayName("W<sub>t</sub>")]
        [Description("Ukupna energija potrebna za rasvjetu [kWh]")]
        [DefaultValue("0,00")]
        [Browsable(false)]
        [Hidable(true)]
        [ShortDescription("Ukupna energija potrebna za rasvjetu [kWh]")]
        [Category(catUlazniPodaci)]
        public string strW
        {
            // Shows the same value as strLENI. Only one of the two is visible, depending on the
            // method.
            get { return String.Format("{0:0.00}", Vrijednost); }
        }

        /// <summary>
        /// Zone area in m2, used to convert between the per-area and total P_n. It is not persisted
        /// and it is set to 0 in SetupFields.
        /// </summary>
        [Browsable(false)]
        public double Povrsina
        {
            get { return _povrsina; }
            // Setting the area raises no event, so the result changes only when another input
            // triggers a recalculation.
            set { _povrsina = value; }
        }


        [Browsable(false)]
        public double F_D_C
        {
            get
            {
                 // F_D_C is chosen by the daylight class of the selected F_D_S option. Any class
                 // that is neither weak nor medium falls back to the strong value.
                 if (F_D_S_Faktor.KolicinaDnevneSvjetlosti == KolicinaDnevneSvjetlostiEnum.Slaba)
                {
                    // The selected control type holds one F_D_C value for each daylight class.
                    return KontrolaRadaRasvjete.F_D_C_n_slaba;
                }
                else if (F_D_S_Faktor.KolicinaDnevneSvjetlosti == KolicinaDnevneSvjetlostiEnum.Srednja)
                {
                    return KontrolaRadaRasvjete.F_D_C_n_srednja;
                }
                return KontrolaRadaRasvjete.F_D_C_n_jaka;
            }
        }

        [Browsable(false)]
        public double F_OC
        {
            get
            {
                // If there is no factor for this combination of detection, control type and mode,
                // the collection default is used, so F_OC always has a value.
                if (F_OC_Faktor_Collection.Instance.Find(DetekcijaPrisutnostiOdsutnosti.Id, KontrolaRadaRasvjete.Id, NacinRadaRegulacije.Id) != null)
                {
                    // The lookup is repeated with the same keys to read the value.
                    return F_OC_Faktor_Collection.Instance.Find(DetekcijaPrisutnostiOdsutnosti.Id, KontrolaRadaRasvjete.Id, NacinRadaRegulacije.Id).F_OC;
                }
                return F_OC_Faktor_Collection.Instance.GetDefault().F_OC;
            }
        }

        [Browsable(false)]
        public double F_A
        {
            get
            {
                // Id 1 means F_A for the whole building. Any other Id takes F_A from the room
                // type.
                if (Odredivanje_F_A_faktora.Id == (int)Odredivanje_F_A_Faktora_Collection.Enums.CijelaZgrada)
                {
                    // The building type's own F_A is used even if a room type is selected.
                    return TipZgrade.F_A;
                }
                else
                {
                    return TipProstorije.F_A;
                }
            }
        }

        /// <summary>
        /// Defaults are assigned to the backing fields directly, so no setter runs before Id
        /// exists. The room type default depends on the building type, so the building type has to
        /// be set first. The KorisnickiUnos switches do go through their setters, but on a new
        /// object they run before the insert, against the default Id.
        /// </summary>
        protected virtual void SetupFields()
        {
            // The table name is read by the id constructor's query and by every later row
            // statement.
            CorrespondingTable = "V3_LENI";

            // Only the room type default depends on an earlier field, namely the building type.
            _odredivanje_F_A_faktora = Odredivanje_F_A_Faktora_Collection.Instance.GetDefault();
            _opremljenost = Opremljenost_Collection.Instance.GetDefault();
            _tipZgrade = TipZgrade_Collection.Instance.GetDefault();
            _tipProstorije = TipProstorije_Collection.Instance.GetDefault(TipZgrade.Id);
            _CTE = CTE_Collection.Instance.GetDefault();
            // Control type and mode come from the plain collection defaults, not from the
            // detection-filtered lists that the setters use.
            _kontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.GetDefault();
            _nacinRadaRegulacije = NacinRadaRegulacije_Collection.Instance.GetDefault();
            _detekcijaPrisutnostiOdsutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.GetDefault();
            _F_D_S = F_D_S_Faktor_Collection.Instance.GetDefault();
            // With MF 1, a computed F_C starts at (1 + 1) / 2 = 1.
            _MF = 1;
            // t_e is the only switch that starts on, so strT_e is editable whenever it is shown.
            KorisnickiUnos_t_e_Bool = true;
            KorisnickiUnos_P_n_Bool = false;
            KorisnickiUnos_t_D_Bool = false;
            KorisnickiUnos_t_N_Bool = false;
            KorisnickiUnos_P_pc_Bool = false;
            KorisnickiUnos_P_em_Bool = false;
            _povrsina = 0;
        }


        /// <summary>
        /// The computed factors have to be refreshed before Azuriraj_LENI, because the LENI
        /// formulas read F_D, F_O and F_C through their getters. Any factor that is not computed
        /// comes from the predefined table instead.
        /// </summary>
        public void AzurirajProracun()
        {
            // The three factors do not depend on one another, so their order does not matter. What
            // matters is that all of them run before Azuriraj_LENI.
            if (Izracun_F_D_Bool) Azuriraj_F_D();
            if (Izracun_F_O_Bool) Azuriraj_F_O();
            if (Izracun_F_C_Bool) Azuriraj_F_C();

            // Writing Vrijednost persists it but does not raise ProracunChange, so recalculation
            // does not loop back on itself.
            Azuriraj_LENI();
        }

        private void Azuriraj_F_D()
        {
            // Inputs are the option's F_D_S, the F_D_C for the control type and daylight class,
            // and the t_D correction.
            F_D = Izracunaj_F_D(F_D_S_Faktor.F_D_S, F_D_C, KorekcijskiFaktor_F_D);
        }

        /// <summary>
        /// The daylight factor drops as more daylight can be used. Example: F_D_S 0.6, correction 1
        /// and F_D_C 0.5 give 1 - 0.3 = 0.7. If t_D is above 1700 the correction is 0.7, which
        /// gives 1 - 0.21 = 0.79.
        /// </summary>
        private double Izracunaj_F_D(double f_D_S, double f_D_C, double KorekcijskiFaktor_F_D)
        {
            double result = 0.0;
            //đ ovdje napravim kalkulacije
            result = 1 - f_D_S * KorekcijskiFaktor_F_D * f_D_C;
            // dodatna provjera
            if (!SharedGlobals.NumberIsValid(result)) result = 0;
            return result;
        }

        private void Azuriraj_F_O()
        {
            // F_OC comes from the detection, control and mode lookup, and F_A from the building or
            // room type.
            F_O = Izracunaj_F_O(F_OC, F_A);
        }

        /// <summary>
        /// The smallest of three candidate expressions is taken. Worked example: f_OC 0.9, f_A 0.1
        /// gives option1 = 1 - 0.1 * 0.1 / 0.2 = 0.95, option2 = 1.0, option3 = -2 * -0.9 = 1.8, so
        /// the result is 0.95. For f_A 0 the result is min(1, f_OC + 0.2, 10 * f_OC - 7).
        /// </summary>
        private double Izracunaj_F_O(double f_OC, double f_A)
        {
            double result = 0.0;
            double option1 = 0.0;
            double option2 = 0.0;
            double option3 = 0.0;
            //đ ovdje napravim kalkulacije
            option1 = 1 - (1 - f_OC) * f_A / 0.2;
            // Example with f_OC 1 and f_A 0.5: option1 = 1, option2 = 0.7, option3 = (7 - 10) ×
            // (0.5 - 1) = 1.5, so F_O is 0.7.
            option2 = f_OC + 0.2 - f_A;
            // At f_A 1 this candidate is 0, so full absence gives an F_O of 0 or less. For
            // example, f_OC 0.9 gives option1 0.5, option2 0.1 and option3 0, so the result is 0.
            option3 = (7 - 10 * f_OC) * (f_A - 1);
            result = Math.Min(option1, Math.Min(option2, option3));
            // dodatna provjera
            if (!SharedGlobals.NumberIsValid(result)) result = 0;
            return result;
        }

        private void Azuriraj_F_C()
        {
            // MF is always 1 or below here, so F_C lands between the MF value and 1 when MF is
            // positive.
            F_C = Izracunaj_F_C(MF);
        }

        /// <summary>
        /// Example: MF 0.8 gives (1 + 0.8) / 2 = 0.9. MF cannot exceed 1 (see the MF setter), so
        /// the result is at most 1.
        /// </summary>
        private double Izracunaj_F_C(double mF)
        {
            double result = 0.0;
            //đ ovdje napravim kalkulacije
            result = (1 + mF) / 2;
   // dodatna provjera
   if (!SharedGlobals.NumberIsValid(result)) result = 0;
            return result;
        }

        /// <summary>
        /// Every input is read through its getter, so each one is the user, computed or table value
        /// that its switch selects.
        /// </summary>
        private void Azuriraj_LENI()
        {
            if (SlozenaMetodaBool)
            {
                Vrijednost = Izracunaj_LENI_SlozenaMetoda(P_n, F_C, T_D, F_O, F_D, T_N, P_pc, T_y, P_em, T_e);
            }
            else
            {
                // The quick method takes no P_pc, P_em or t_e arguments.
                Vrijednost = Izracunaj_LENI_BrzaMetoda(P_n, F_C, T_D, F_O, F_D, T_N, T_y);
            }
        }

        /// <summary>
        /// Detailed method result in kWh per year for the whole zone. When P_n comes from the table
        /// it is a per-area value, so it is multiplied by Povrsina first; a user-entered P_n is
        /// already total watts. Worked example: table P_n 10 W/m2, Povrsina 50 m2 gives 500 W; with
        /// F_C 1, t_D 2000 h, F_O 1, F_D 0.8 and t_N 500 h the lighting part is 500 * (2000 * 0.8 +
        /// 500) / 1000 = 1050 kWh.
        /// </summary>
        private double Izracunaj_LENI_SlozenaMetoda(double p_n, double f_C, double t_D, double f_O, double f_D, double t_N, double p_pc, double t_y, double p_em, double t_e)
        {
            double result = 0.0;
            double option1 = 0.0;
            double option2 = 0.0;
            if (!KorisnickiUnos_P_n_Bool) p_n *= Povrsina;
            // Dividing by 1000 turns watt-hours into kWh. F_O applies to both day and night hours,
            // while F_D applies only to day hours.
            option1 = p_n * f_C * (t_D * f_O * f_D + t_N * f_O) / 1000;
            // Hours of the year when the lights are off, which is when the control gear's
            // parasitic load P_pc applies. With the default t_y of 8760 and t_D + t_N = 2500 this
            // gives 6260 h.
            option2 = t_y - (t_D + t_N);
            //đ ovdje napravim kalkulacije
            result = option1 + (p_pc * option2 + p_em * t_e) / 1000;
   // dodatna provjera
   if (!SharedGlobals.NumberIsValid(result)) result = 0;
            // Continuing the summary example with the default P_pc 5, 6260 off hours and t_e 0:
            // 1050 + (5 × 6260 + 0) / 1000 = 1081.3 kWh.
            return result;
        }

        /// <summary>
        /// Quick method result per square metre. This is the mirror image of the detailed method:
        /// here a user-entered total P_n is divided by Povrsina to make it per-area, and a table
        /// value is used as is. If Povrsina is 0 the division gives infinity or NaN, and the
        /// NumberIsValid check then turns the result into 0.
        /// </summary>
        private double Izracunaj_LENI_BrzaMetoda(double p_n, double f_C, double t_D, double f_O, double f_D, double t_N, double t_y)
        {
            double result = 0.0;
            double option1 = 0.0;
            double option2 = 0.0;
            // Example: a user total of 500 W over 50 m2 becomes 10 W/m2.
            if (KorisnickiUnos_P_n_Bool) p_n /= Povrsina;
            // Same day and night formula as the detailed method. For example, 10 W/m2, F_C 1, t_D
            // 2000, F_O 1, F_D 0.8 and t_N 500 give 10 × 2100 / 1000 = 21.
            option1 = p_n * f_C * (t_D * f_O * f_D + t_N * f_O) / 1000;
            option2 = t_y - (t_D + t_N);
            //đ ovdje napravim kalkulacije
            result = option1 + 1 + tableP_pc / t_y * option2;
   // dodatna provjera
   if (!SharedGlobals.NumberIsValid(result)) result = 0;
            // The result adds a constant 1 and the fixed tableP_pc spread over the off hours, not
            // the P_pc property. With 6260 off hours, 5 / 8760 × 6260 ≈ 3.57, so the example gives
            // 21 + 1 + 3.57 = 25.57.
            return result;
        }


        /// <summary>
        /// Recomputes which grid rows are shown and which are read-only from the current switches.
        /// Every setter that changes a switch calls this before raising the change event. Some of
        /// the handlers called from here also assign properties, which calls back into this method.
        /// </summary>
        public void HandlePropertiesVisibilityAndReadOnly()
        {
            // Runs first, so the switches it forces for building type 9 are already set when the
            // rows below read them.
            HandleTipZgradeOstalo();
            // Exactly one of the two P_n rows is visible: the editable total or the read-only
            // table value.
            MakePropertyBrowsable(this, "strP_nKorisnicki", KorisnickiUnos_P_n_Bool);
            MakePropertyBrowsable(this, "strP_n", !KorisnickiUnos_P_n_Bool);
            // Detailed-method inputs and their switches appear only while SlozenaMetoda is 1.
            MakePropertyBrowsable(this, "strT_e", SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strP_pc", SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strP_em", SlozenaMetodaBool);
            // The inputs of a computed factor appear only while that factor is computed.
            MakePropertyBrowsable(this, "strMF", Izracun_F_C_Bool);
            MakePropertyBrowsable(this, "strF_A", Izracun_F_O_Bool);
            MakePropertyBrowsable(this, "strF_OC", Izracun_F_O_Bool);
            MakePropertyBrowsable(this, "strF_D_S_Faktor", Izracun_F_D_Bool);
            MakePropertyBrowsable(this, "strF_D_S", Izracun_F_D_Bool);
            MakePropertyBrowsable(this, "strF_D_C", Izracun_F_D_Bool);
            MakePropertyBrowsable(this, "strKorisnickiUnos_P_pc", SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strKorisnickiUnos_P_em", SlozenaMetodaBool);
            // The result is shown as strW in the detailed method and as strLENI in the quick
            // method.
            MakePropertyBrowsable(this, "strW", SlozenaMetodaBool);
            MakePropertyBrowsable(this, "strLENI", !SlozenaMetodaBool);
            // CTE affects only the table F_C, so it is hidden while F_C is computed.
            MakePropertyBrowsable(this, "strCTE", !Izracun_F_C_Bool);

            // A value row can be edited only while its KorisnickiUnos switch is on. Otherwise it
            // shows the table or constant value.
            EditAttribute<bool>("strP_n", "isReadOnly", !KorisnickiUnos_P_n_Bool);
            EditAttribute<bool>("strT_D", "isReadOnly", !KorisnickiUnos_t_D_Bool);
            EditAttribute<bool>("strT_N", "isReadOnly", !KorisnickiUnos_t_N_Bool);
            EditAttribute<bool>("strT_e", "isReadOnly", !KorisnickiUnos_t_e_Bool);
            EditAttribute<bool>("strP_pc", "isReadOnly", !KorisnickiUnos_P_pc_Bool);
            EditAttribute<bool>("strP_em", "isReadOnly", !KorisnickiUnos_P_em_Bool);

            // Every branch here yields true, so Opremljenost and TipZgrade always stay browsable.
            bool visibleAll = true;
            if (!KorisnickiUnos_P_n_Bool || !KorisnickiUnos_t_D_Bool || !KorisnickiUnos_t_N_Bool || (!KorisnickiUnos_P_pc_Bool && SlozenaMetodaBool) || (!KorisnickiUnos_P_em_Bool && SlozenaMetodaBool) || (SlozenaMetodaBool))
            {
                visibleAll = true;
            }
            MakePropertyBrowsable(this, "strOpremljenost", visibleAll);
            MakePropertyBrowsable(this, "strTipZgrade", visibleAll);

            // Both handlers run whichever method is selected, and each may assign selections,
            // which calls back into this method. Both set the read-only flag of
            // strKontrolaRadaRasvjete, and the value from HandleBrzaMetoda, which is called last,
            // is the one that remains.
            HandleSlozenaMetoda();
            HandleBrzaMetoda();

            // Signals the change after every flag and forced selection has been applied.
            OnPropertyValueChanged();
        }

        /// <summary>
        /// For building type 5 with equipment level 2, CTE is fixed to Id 2 unless F_C is computed.
        /// For building types 5 and 7, the control type is fixed to Id 1 unless F_D is computed. In
        /// those cases the field is made read-only so the fixed value cannot be changed.
        /// </summary>
        private void HandleBrzaMetoda()
        {
            // The condition binds before the ?: operator. readonlyCTE is therefore
            // !Izracun_F_C_Bool for building type 5 with that equipment level, and false for every
            // other pair.
            bool readonlyCTE = TipZgrade.Id == 5 && Opremljenost.Id == (int)Opremljenost_Collection.Opremljenost_Enum.Dobro ? !Izracun_F_C_Bool : false;
            // Likewise, building types 5 and 7 lock the control type unless F_D is computed.
            bool readonlyKontrolaRadaRasvjete = TipZgrade.Id == 5 || TipZgrade.Id == 7 ? !Izracun_F_D_Bool : false;

            // The CTE setter acts only when the found object differs from the current one, and in
            // that case it calls HandlePropertiesVisibilityAndReadOnly again.
            if (readonlyCTE) CTE = CTE_Collection.Instance.Find((int)CTE_Collection.CTE_Enum.SaCTE);
            if (readonlyKontrolaRadaRasvjete) KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find((int)KontrolaRadaRasvjete_Collection.Enums.Manual);

            EditAttribute<bool>("strCTE", "isReadOnly", readonlyCTE);
            EditAttribute<bool>("strKontrolaRadaRasvjete", "isReadOnly", readonlyKontrolaRadaRasvjete);
        }

        /// <summary>
        /// Without presence detection (Id 1), only control type 1 is allowed, so it is forced and
        /// locked. The room type is shown only when F_A is determined per room.
        /// </summary>
        private void HandleSlozenaMetoda()
        {
            bool readonlyKontrolaRadaRasvjete = false;
            // This runs in both methods. The assignment goes through the KontrolaRadaRasvjete
            // setter, which in the detailed method also resets the mode.
            if (DetekcijaPrisutnostiOdsutnosti.Id == (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.BezDetekcije)
            {
                KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find((int)KontrolaRadaRasvjete_Collection.Enums.Manual);
                readonlyKontrolaRadaRasvjete = true;
            }
            EditAttribute<bool>("strKontrolaRadaRasvjete", "isReadOnly", readonlyKontrolaRadaRasvjete);
            // The room type row is visible only in per-room F_A mode, the only mode in which F_A
            // reads TipProstorije.
            bool visibleTipProstorije = Odredivanje_F_A_faktora.Id == (int)Odredivanje_F_A_Faktora_Collection.Enums.PojedinacneProstorije; 
            MakePropertyBrowsable(this, "strTipProstorije", visibleTipProstorije);

        }

        /// <summary>
        /// Building type 9 needs user-entered P_n, t_D and t_N, and computed F_C and F_D, because
        /// the table has no row for it. Those switches are forced on and locked. The re-assignments
        /// in the else branch are no-ops, because the Bool setters skip values that have not
        /// changed; the branch only unlocks the switches.
        /// </summary>
        private void HandleTipZgradeOstalo()
        {
            // Each forced switch setter that changes a value calls
            // HandlePropertiesVisibilityAndReadOnly again. Because every field is set before that
            // nested call, later passes find it unchanged and skip it.
            if (TipZgrade.Id == 9)
            {
                KorisnickiUnos_P_n_Bool = true;
                KorisnickiUnos_t_D_Bool = true;
                KorisnickiUnos_t_N_Bool = true;
                //Napomena: trenutno se nemoze odabrati nikakva F opcija ukoliko je ostalo
                Izracun_F_C_Bool = true;
                Izracun_F_D_Bool = true;
                EditAttribute<bool>("strKorisnickiUnos_P_n", "isReadOnly", true);
                EditAttribute<bool>("strKorisnickiUnos_t_D", "isReadOnly", true);
                EditAttribute<bool>("strKorisnickiUnos_t_N", "isReadOnly", true);
                EditAttribute<bool>("strIzracun_F_C", "isReadOnly", true);
                EditAttribute<bool>("strIzracun_F_D", "isReadOnly", true);
            }
            else
            {
                KorisnickiUnos_P_n_Bool = KorisnickiUnos_P_n_Bool;
                KorisnickiUnos_t_D_Bool = KorisnickiUnos_t_D_Bool;
                KorisnickiUnos_t_N_Bool = KorisnickiUnos_t_N_Bool;
                Izracun_F_C_Bool = Izracun_F_C_Bool;
                Izracun_F_D_Bool = Izracun_F_D_Bool;
                EditAttribute<bool>("strKorisnickiUnos_P_n", "isReadOnly", false);
                EditAttribute<bool>("strKorisnickiUnos_t_D", "isReadOnly", false);
                EditAttribute<bool>("strKorisnickiUnos_t_N", "isReadOnly", false);
                EditAttribute<bool>("strIzracun_F_C", "isReadOnly", false);
                EditAttribute<bool>("strIzracun_F_D", "isReadOnly", false);
            }
            
        }

        #region Events Subscription

        /// <summary>
        /// allowProracunChange stays false while one selection cascades into setting another (tip
        /// zgrade into tip prostorije). This stops a recalculation from running in the middle of
        /// that change, while the related values are still out of step with each other.
        /// </summary>
        private void LENI_ProracunChange(System.Object sender, EventArgs e)
        {
            if (allowProracunChange)
            {
                // The recalculation runs first, then ProracunChanged, so listeners of
                // ProracunChanged see the new Vrijednost.
                AzurirajProracun();
                OnProracunChanged();
            }
        }
        #endregion Events Subscription

        #region ProracunChange
        /// <summary>
        /// Raised by the input setters. This object handles it itself in LENI_ProracunChange.
        /// </summary>
        public event EventHandler ProracunChange;
        /// <summary>
        /// ProracunChange is suppressed when the global events flag is off or the application is
        /// skipping calculations, for example during bulk loading. In that case the property
        /// setters only store and persist their values.
        /// </summary>
        private void OnProracunChange()
        {
            // ovdje vršimo automatsko ažuriranje

            // uvjet za event firing: event postoji/nije nothing, te nismo u START fazi aplikacije

            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SkippingCalculations)
            {
                // Handlers receive null as the event arguments.
                ProracunChange(this, null);
            }
        }
        #endregion ProracunChange

        #region ProracunChanged
        /// <summary>
        /// Raised after a completed recalculation, under the same global conditions as
        /// ProracunChange.
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Called only from LENI_ProracunChange, after AzurirajProracun has stored the new result.
        /// </summary>
        private void OnProracunChanged()
        {
            // uvjet za event firing: event postoji/nije nothing, te nismo u START fazi aplikacije

            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SkippingCalculations)
            {
                ProracunChanged(this, null);
            }
        }
        #endregion ProracunChanged
    }
}
