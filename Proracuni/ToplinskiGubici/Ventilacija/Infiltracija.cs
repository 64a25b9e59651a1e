/*
 * Models the air flow from infiltration for one ventilation record and turns it into hourly
 * heat-transfer coefficients and hourly energy. The inputs are the airtightness category or a
 * manually entered n50, the wind exposure and shielding classes, and the mechanical ventilation
 * rates, which are reached through the ventilation, its zone and the mechanical-ventilation
 * collection. The stored inputs live in table V2_Infiltracije: their setters write their own
 * column at once and raise the private ProracunChange, which the class re-raises as the public
 * ProracunChanged. AzurirajProracun then fills 12×24 arrays in a fixed order: correction factors,
 * air change rates, coefficients, their day-weighted means, and hourly kWh from the city's outdoor
 * temperatures. String properties with combo converters let a property grid edit the inputs, and
 * the class ids travel as "Id:Name" text.
 */
#region Libraries

using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using System.Data.Common;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using Proracuni.KlimatskiPodaci;
using Proracuni;

#endregion

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    #region Infiltracija_Objekt

    /// <summary>
    /// Holds the infiltration inputs for one Ventilacija and the results of its last recalculation.
    /// The results sit in fields and arrays that carry no DataBase attribute, so only the inputs
    /// and the link to the ventilation map to columns.
    /// </summary>
    public class Infiltracija :
        Logika,
        IUnsubscribe,
        IDatabaseObject
    {
        #region Constructors

        /// <summary>
        /// Only this constructor can write a row and run CheckObjectValidity. The other two
        /// constructors only read from the database.
        /// </summary>
        public Infiltracija(Proracuni.ToplinskiGubici.Ventilacija.Ventilacija ventilacija) : base()
        {
            // This must run first, because it allocates the 12×24 hourly arrays and sets table
            // defaults that FillObject and the calculation rely on.
            SetupFields();

            // The field is assigned directly rather than through the Ventilacija property. The
            // property setter would issue an UPDATE for a row that may not exist yet, and the
            // insert below needs IdVentilacije to resolve to this ventilation.
            _ventilacija = ventilacija;

            // A row is inserted only when this ventilation has no infiltration yet. Otherwise
            // the Id is the one of the infiltration already stored for it.
            if (InfiltracijaCollection.Instance.ProvjeriPostojanjeInfiltracije(ventilacija) == false)
            {
                // The insert is built from this object after SetupFields and the ventilation
                // assignment, so the new row starts from the lookup defaults with manual n50 entry
                // off.
                string sql = ManageDB.CreateSQLInsert(this);
                ManageDB.ExecuteNonQuery(sql);

                // This must follow the insert so that the Id matches the row just written.
                _id = ManageDB.GetLastInsertedId();
            }
            else
                _id = InfiltracijaCollection.Instance.GetInfiltracija(ventilacija).Id;

            // Events are hooked up only after the Id is settled, so no handler runs while the row
            // is being created or looked up.
            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads one stored infiltration by its Id. This constructor does not run
        /// CheckObjectValidity. Validity is checked later, by AzurirajProracun or by the
        /// errors-list handler.
        /// </summary>
        public Infiltracija(int Id) : base()
        {
            SetupFields();

            // A missing row leaves the object with the defaults from SetupFields and no error.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'"))
                if (dr.Read())
                {
                    // The values come from the row's columns, replacing the defaults that
                    // SetupFields set just before.
                    FillObject(dr);
                }

            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// The reader must already be positioned on a row, because this constructor does not call
        /// Read. The reader is not disposed here, so the caller keeps ownership of it.
        /// </summary>
        public Infiltracija(DbDataReader dr) : base()
        {
            SetupFields();

            FillObject(dr);

            SubscribeEvents();

            InitializeErrorList();
        }

        #endregion

        #region Initalization

        /// <summary>
        /// This is the single path from a data row into the object. Both the Id constructor and the
        /// reader constructor rely on SetupFields having run before it.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace, so this
                // try/catch adds no handling of its own.
                throw;
            }
        }

        /// <summary>
        /// The event handlers are detached before the row is deleted. Setting the parameter to null
        /// does not clear the caller's reference.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            // The handlers removed always belong to this instance, even when the object passed in
            // is a different one.
            UnsubscribeEvents();
            // The DELETE is built from the passed object, so the row removed is the one of
            // objectToDispose and not necessarily this instance's row.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Defaults come from the lookup collections. A user entry of 0 means n50 is taken from the
        /// selected category.
        /// </summary>
        protected virtual void SetupFields()
        {
            // The same table name appears in the PrimaryKey attribute on Id and in the Id
            // constructor's SELECT. All of them must be changed together.
            this.CorrespondingTable = "V2_Infiltracije";

            // The class objects are given defaults here, so the Str getters and the calculation
            // have values before FillObject overwrites them from a row.
            _klasaIzlozenosti = KlasaIzlozenostiCollection.Instance.GetDefault();
            _klasaZaklonjenosti = KlasaZaklonjenostiCollection.Instance.GetDefault();
            _kategorijaZrakopropusnosti = KategorijaZrakopropusnostiCollection.Instance.GetDefault();
            // A value of 0 makes ChkKorisnickiUnosN50 read false, so the N50 getter uses the
            // category's n50.
            _korisnickiUnosN50 = 0;

            // While manual entry is off, the N50 getter never reads this value.
            this._n50 = 0;

            // Allocation happens here, before any constructor fills or calculates, because every
            // Azuriraj method writes into existing 24-element rows.
            InicijalizirajSatnePodatke();
        }

        /// <summary>
        /// Subscribes the events of the class.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            // The class listens to its own private events. A flag change refreshes the grid's
            // read-only states, and a calculation change is passed on as the public
            // ProracunChanged.
            this.KorisnickiUnosN50Changed += new EventHandler(Infiltracija_KorisnickiUnosN50Changed);
            this.ProracunChange += new EventHandler(Infiltracija_ProracunChange);
            this.ErrorsListChange += new EventHandler(Infiltracija_ErrorsListChange);
        }

        /// <summary>
        /// Unsubscribes the events of the class.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            // Removal works with new delegate instances because delegates compare equal when their
            // target and method match.
            this.KorisnickiUnosN50Changed -= new EventHandler(Infiltracija_KorisnickiUnosN50Changed);
            this.ProracunChange -= new EventHandler(Infiltracija_ProracunChange);
            this.ErrorsListChange -= new EventHandler(Infiltracija_ErrorsListChange);
        }

        #endregion

        #region "GUI"

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                // This is a fixed label for the object, independent of any stored value.
                return "Protok zraka infiltracijom";
            }
        }

        #endregion

        #region "Categories"

        /// <summary>
        /// The property attributes below repeat these texts as literals instead of using the
        /// constants, so a rename must change both places.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catKategorijaZrakopropusnosti = "02. Kategorija zrakopropusnosti";
        public const string catKlasaZaklonjenosti = "03. Klasa zaklonjenosti";
        public const string catProtokZraka = "04. Protok zraka uslijed infiltracije";
        public const string catPotrebnaToplina = "05. Potrebna toplina zbog infiltracije";

        #endregion

        #region Private_Variables

        /// <summary>
        /// The value comes either from the row just inserted or from the infiltration already
        /// stored for the ventilation.
        /// </summary>
        private int _id;

        /// <summary>
        /// Most calculation getters (V, Theta_int_H, Theta_int_C, MehanickaVentilacija and the
        /// hourly schedule) dereference this field without a null check.
        /// </summary>
        private Proracuni.ToplinskiGubici.Ventilacija.Ventilacija _ventilacija;

        private KlasaZaklonjenosti _klasaZaklonjenosti;

        private KlasaIzlozenosti _klasaIzlozenosti;

        private KategorijaZrakopropusnosti _kategorijaZrakopropusnosti;

        /// <summary>
        /// The stored value is an int flag. ChkKorisnickiUnosN50 treats any nonzero value as on.
        /// </summary>
        private int _korisnickiUnosN50;
        /// <summary>
        /// This is the manually entered n50. The N50 getter returns it only while manual entry is
        /// on.
        /// </summary>
        private float _n50;

        /// <summary>
        /// Indexed [month 0..11][hour 0..23]. The hourly arrays are allocated once in SetupFields
        /// and overwritten in place on each recalculation.
        /// </summary>
        private float[][] _n_inf_H_Satni = new float[12][];
        /// <summary>
        /// The cooling rates use the same [month][hour] shape as the heating rates above.
        /// </summary>
        private float[][] _n_inf_C_Satni = new float[12][];

        /// <summary>
        /// The correction factors are written only by the Azuriraj_f_v_mech methods and never
        /// persisted. Each value stays between -1 and 1 or is reset to 0.
        /// </summary>
        private float _f_v_mech_H;
        private float _f_v_mech_C;

        /// <summary>
        /// These hold the hourly heat-transfer coefficients in W/K, computed as 0.34·n·V for each
        /// cell.
        /// </summary>
        private float[][] _h_Ve_inf_H_Satni = new float[12][];
        private float[][] _h_Ve_inf_C_Satni = new float[12][];

        /// <summary>
        /// These are the day-weighted means of the hourly coefficient arrays, and they are what the
        /// Str..._os properties display.
        /// </summary>
        private float _h_Ve_inf_H_os;
        private float _h_Ve_inf_C_os;

        /// <summary>
        /// These hold the hourly energy in kWh. The values are computed as float and then widened
        /// to double.
        /// </summary>
        private double[][] _q_Ve_inf_H_Satni = new double[12][];
        private double[][] _q_Ve_inf_C_Satni = new double[12][];

        #endregion

        #region Public_Properties

        #region "Osnovni_parametri"

        /// <summary>
        /// The Id is read-only in the grid and marked auto-increment. Outside the class and its
        /// subclasses it can only be read, because the setter is protected.
        /// </summary>
        [PrimaryKey(true, "V2_Infiltracije")]
        [Description("Identifikacijski broj infiltracije.")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        [DataBase(true)]
        [DisplayName("#")]
        [AutoIncrement(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        /// <summary>
        /// This is hidden from the grid. Setting it persists the new link at once, through the
        /// IdVentilacije column.
        /// </summary>
        [Browsable(false)]
        public Proracuni.ToplinskiGubici.Ventilacija.Ventilacija Ventilacija
        {
            get { return _ventilacija; }
            set
            {
                if (_ventilacija != value)
                {
                    _ventilacija = value;

                    // Each setter writes its own column to the database right away, so assigning a
                    // property also persists it.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVentilacije"));
                }
            }
        }

        /// <summary>
        /// The foreign key to V2_Ventilacije, exposed as an int so it can map to a column. It
        /// returns 0 while no ventilation is linked.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [ForeignKey("V2_Ventilacije", typeof(Ventilacija))]
        public int IdVentilacije
        {
            get
            {
                if (this.Ventilacija != null)
                    return this.Ventilacija.Id;
                else
                    return 0;
            }
            set
            {
                // Find may return no match. IdVentilacije then reads back 0.
                this.Ventilacija = VentilacijaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// The city comes from the project singleton, so all instances share the same outdoor
        /// temperatures.
        /// </summary>
        [Browsable(false)]
        public Grad Grad
        {
            get { return Proracuni.ProjectNew.logNewProject.Instance.Grad; }
        }

        /// <summary>
        /// The MehanickaVentilacija lookup runs again on every access, including several times
        /// within one recalculation.
        /// </summary>
        [Browsable(false)]
        public MehanickaVentilacija MehanickaVentilacija
        {
            // Every mechanical-ventilation property below goes through this lookup. The lookup
            // must find an entry for this ventilation.
            get { return MehanickaVentilacijaCollection.Instance.GetMehanickaVentilacija(this.Ventilacija); }
        }

        /// <summary>
        /// The mechanical supply rate in heating mode, read through the supply-air object. It is
        /// one of the two inputs whose difference drives f_v_mech_H.
        /// </summary>
        [Browsable(false)]
        public float N_mech_sup_H 
        {
            get { return this.MehanickaVentilacija.DovedeniZrak.N_mech_sup_H; }
        }

        [Browsable(false)]
        public float N_mech_sup_C
        {
            get { return this.MehanickaVentilacija.DovedeniZrak.N_mech_sup_C; }
        }

        /// <summary>
        /// The mechanical exhaust rate in heating mode. When it exceeds the supply rate, the
        /// correction factor is positive and infiltration rises in running hours.
        /// </summary>
        [Browsable(false)]
        public float N_mech_exh_H
        {
            get { return this.MehanickaVentilacija.OdvedeniZrak.N_mech_exh_H; }
        }

        [Browsable(false)]
        public float N_mech_exh_C
        {
            get { return this.MehanickaVentilacija.OdvedeniZrak.N_mech_exh_C; }
        }

        /// <summary>
        /// This is the zone's heated-air volume. Each hourly coefficient is 0.34 times this volume
        /// times the hourly air change rate.
        /// </summary>
        [Browsable(false)]
        public float V
        {
            get { return this.Ventilacija.Zona.ObujamGrijanogZraka; }
        }

        [Browsable(false)]
        public float Tv_mech
        {
            get { return this.MehanickaVentilacija.ProtokZraka.Tv_mech; }
        }

        /// <summary>
        /// This value is used as the indoor temperature in Izracunaj_Q_Ve_inf_H_Satni, subtracted
        /// by the hourly outdoor temperature.
        /// </summary>
        [Browsable(false)]
        public float Theta_int_H
        {
            get { return this.Ventilacija.Zona.Ti;}
        }

        /// <summary>
        /// The cooling counterpart of Theta_int_H, taken from the zone's Ti_C and used in the
        /// cooling energy formula.
        /// </summary>
        [Browsable(false)]
        public float Theta_int_C
        {
            get { return this.Ventilacija.Zona.Ti_C; }
        }

        #endregion

        #region "Kategorija_zrakopropusnosti"

        /// <summary>
        /// The database stores this as an int, where 0 means off and any nonzero value means on.
        /// The setter writes only 0 or 1.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnosN50
        {
            // The flag is derived from KorisnickiUnosN50 on each read and has no field of its own.
            get
            {
                if (this.KorisnickiUnosN50 == 0)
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

                // The comparison is made against the raw stored int. For example, a stored 5 reads
                // as true, and setting true writes 1, which raises the change events and an
                // UPDATE.
                if (this.KorisnickiUnosN50 != temp)
                    this.KorisnickiUnosN50 = temp;
            }
        }

        /// <summary>
        /// This is the grid-facing form of the flag. cmbBool restricts the drop-down to the same
        /// two strings that the getter and setter use.
        /// </summary>
        [DisplayName("Korisnički unos n 50")]
        [Description("Definira da li se broj izmjena zraka pri nametnutoj razlici tlaka od 50 Pa, n <sub>50</sub> unosi ručno, ili se odabire iz tablice.")]
        [DefaultValue("Ne")]
        [Category("02. Kategorija zrakopropusnosti")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        public string StrChkKorisnickiUnosN50
        {
            get
            {
                // "Da" and "Ne" must match the strings in cmbBool and the test in the setter
                // below.
                if (this.ChkKorisnickiUnosN50 == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool temp;
                // Only the exact "Da" string turns the flag on. Any other text turns it off.
                if (value == "Da")
                    temp = true;
                else
                    temp = false;
                this.ChkKorisnickiUnosN50 = temp;
            }
        }

        /// <summary>
        /// This is the stored flag behind the Da/Ne property. It is the only input whose setter
        /// also raises KorisnickiUnosN50Changed.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnosN50
        {
            get
            {
                return this._korisnickiUnosN50;
            }
            set
            {
                if (this._korisnickiUnosN50 != value)
                {
                    this._korisnickiUnosN50 = value;

                    // The listeners run before the UPDATE. If a listener throws, the field is
                    // already changed but the column is not.
                    this.OnKorisnickiUnosN50Changed();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnosN50"));
                }
            }
        }

        /// <summary>
        /// A category change raises ProracunChange even while manual entry is on, when the N50
        /// getter ignores the category.
        /// </summary>
        [Browsable(false)]
        public KategorijaZrakopropusnosti KategorijaZrakopropusnosti
        {
            get { return this._kategorijaZrakopropusnosti; }
            set
            {
                if (this._kategorijaZrakopropusnosti != value)
                {
                    this._kategorijaZrakopropusnosti = value;

                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKategorijeZrakopropusnosti"));
                }
            }
        }

        /// <summary>
        /// This int form maps to the column. Its setter can leave the category null when Find has
        /// no match.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdKategorijeZrakopropusnosti
        {
            get
            {
                if (this.KategorijaZrakopropusnosti != null)
                    return this.KategorijaZrakopropusnosti.Id;
                else
                    return 0;
            }
            set
            {
                // Assigning through the property means a load from the database also raises
                // ProracunChange and writes the column back, if events are enabled at that time.
                this.KategorijaZrakopropusnosti = KategorijaZrakopropusnostiCollection.Instance.Find(value);
            }
        }

        [Category("02. Kategorija zrakopropusnosti")]
        [Description("Kategorija za određivanje zrakopropusnosti zgrade.")]
        [DefaultValue("I a - Testiranje zrakopropusnosti nakon završetka zgrade (bez GViK)")]
        [DisplayName("Kategorija zrakopropusnosti")]
        [TypeConverter(typeof(cmbKategorijeZrakopropusnosti))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrKategorijaZrakopropusnosti
        {
            get
            {
                // The getter shows only Naziv, while the setter expects the "Id:Name" text that
                // comes from the converter's list.
                if (this.KategorijaZrakopropusnosti != null)
                    return this.KategorijaZrakopropusnosti.Naziv;
                else
                    return "";
            }
            set
            {
                // Values from the combo have the form "Id:Name". The id is the part before the
                // first colon. Text without a colon makes IndexOf return -1, and Substring then
                // throws.
                int temp = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.KategorijaZrakopropusnosti = KategorijaZrakopropusnostiCollection.Instance.Find(temp);
            }
        }

        /// <summary>
        /// This is the value every formula uses. It reads the manual value or the category's value,
        /// depending on the flag.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float N50
        {
            // With manual entry off, the category's n50 is used and the stored _n50 is ignored.
            // The category must not be null.
            get 
            {
                // The choice goes through ChkKorisnickiUnosN50, so any nonzero stored flag selects
                // the manual value.
                if (this.ChkKorisnickiUnosN50 == true)
                    return this._n50;
                else
                    return this.KategorijaZrakopropusnosti.N50;
            }
            set 
            {
                // A NaN value passes this inequality but fails the check below, so it is ignored
                // as well.
                if (this._n50 != value)
                {
                    // Negative values are silently ignored, and the previous value stays.
                    if (value >= 0)
                    {
                        // The manual value is stored even while manual entry is off. It takes
                        // effect once the flag is switched on.
                        this._n50 = value;

                        this.OnProracunChange();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N50"));
                    }
                }
            }
        }

        /// <summary>
        /// The grid starts this property as read-only. HandlePropertiesVisibility makes it editable
        /// when manual entry is switched on.
        /// </summary>
        [Category("02. Kategorija zrakopropusnosti")]
        [Description(" Broj izmjena zraka pri nametnutoj razlici tlaka od 50 Pa, n <sub>50</sub> [h<sup>-1</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [DisplayName("n 50")]
        [Browsable(true)]
        public string StrN50
        {
            get
            {
                // In the "0.00" format the decimal point becomes the current culture's separator,
                // which gives the "0,00" form that DefaultValue shows under a comma culture.
                return String.Format("{0:0.00}", this.N50);
            }
            set
            {
                // float.TryParse by default allows thousands separators. Under a culture whose
                // decimal point is a period, "2,5" therefore parses as 25 rather than 2.5.
                float temp = 0;
                // The string is parsed with the current culture. Unparseable text leaves N50
                // unchanged.
                if(float.TryParse(value, out temp))
                {
                    // A parsed negative number still reaches the N50 setter, which ignores it.
                    this.N50 = temp;
                }
            }
        }

        #endregion

        #region "Klasa_zaklonjenosti"

        /// <summary>
        /// This is the wind-shielding class. Together with the exposure class it selects the wind
        /// factor pair.
        /// </summary>
        [Browsable(false)]
        public KlasaZaklonjenosti KlasaZaklonjenosti
        {
            get 
            {
                return this._klasaZaklonjenosti;
            }
            set
            {
                if (this._klasaZaklonjenosti != value)
                {
                    this._klasaZaklonjenosti = value;

                    this.OnProracunChange();
                    // The column name passed here must match the DataBase property
                    // IdKlaseZaklonjenosti below.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKlaseZaklonjenosti"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdKlaseZaklonjenosti
        {
            get
            {
                if (this.KlasaZaklonjenosti != null)
                    return this.KlasaZaklonjenosti.Id;
                else
                    return 0;
            }
            set
            {
                this.KlasaZaklonjenosti = KlasaZaklonjenostiCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// The setter follows the same "Id:Name" parsing rule as StrKategorijaZrakopropusnosti, and
        /// it throws the same way on text without a colon.
        /// </summary>
        [Category("03. Klasa zaklonjenosti")]
        [Description("Klasa zaklonjenosti zgrade od vjetra.")]
        [DefaultValue("Nezaklonjene")]
        [DisplayName("Klasa zaklonjenosti")]
        [TypeConverter(typeof(cmbKlaseZaklonjenosti))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrKlasaZaklonjenosti
        {
            get
            {
                if (this.KlasaZaklonjenosti != null)
                    return this.KlasaZaklonjenosti.Naziv;
                else
                    return "";
            }
            set
            {
                int temp = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.KlasaZaklonjenosti = KlasaZaklonjenostiCollection.Instance.Find(temp);
            }
        }

        /// <summary>
        /// This is the wind-exposure class, the second key of the wind factor lookup.
        /// </summary>
        [Browsable(false)]
        public KlasaIzlozenosti KlasaIzlozenosti
        {
            get
            {
                return this._klasaIzlozenosti;
            }
            set
            {
                if (this._klasaIzlozenosti != value)
                {
                    this._klasaIzlozenosti = value;

                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKlaseIzlozenosti"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdKlaseIzlozenosti
        {
            get
            {
                if (this.KlasaIzlozenosti != null)
                    return this.KlasaIzlozenosti.Id;
                else
                    return 0;
            }
            set
            {
                this.KlasaIzlozenosti = KlasaIzlozenostiCollection.Instance.Find(value);
            }
        }

        [Category("03. Klasa zaklonjenosti")]
        [Description("Klasa izloženosti zgrade vjetru.")]
        [DefaultValue("Izložena jedna fasada")]
        [DisplayName("Klasa izloženosti")]
        [TypeConverter(typeof(cmbKlaseIzlozenosti))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrKlasaIzlozenosti
        {
            get
            {
                if (this.KlasaIzlozenosti != null)
                    return this.KlasaIzlozenosti.Naziv;
                else
                    return "";
            }
            set
            {
                int temp = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.KlasaIzlozenosti = KlasaIzlozenostiCollection.Instance.Find(temp);
            }
        }

        /// <summary>
        /// The lookup runs again on every access. Each E_wind or F_wind read calls it twice, once
        /// for the null check and once for the value.
        /// </summary>
        [Browsable(false)]
        public FaktorZasticenostiOdVjetra FaktorZasticenostiOdVjetra
        {
            // The factor depends on the pair of exposure and shielding classes. When no matching
            // pair exists, E_wind and F_wind fall back to 0.
            get { return FaktorZasticenostiOdVjetraCollection.Instance.DohvatiFaktorZasticenostiOdVjetra(this.KlasaIzlozenosti, this.KlasaZaklonjenosti); }
        }

        /// <summary>
        /// Every n_inf formula multiplies by this value. With no matching pair it is 0, so every
        /// air change rate, coefficient and hourly energy comes out 0.
        /// </summary>
        [Browsable(false)]
        public float E_wind
        {
            get 
            {
                if (this.FaktorZasticenostiOdVjetra != null)
                    return this.FaktorZasticenostiOdVjetra.E_wind;
                else
                    return 0;
            }
        }

        [Browsable(true)]
        [Description("Faktor zaštićenosti od vjetra, e <sub>wind</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("03. Klasa zaklonjenosti")]
        [DisplayName("e wind")]
        public string StrE_wind
        {
            get { return String.Format("{0:0.00}", this.E_wind); }
        }

        /// <summary>
        /// This is used only inside the f_v_mech formulas, as the ratio f_wind / e_wind in front of
        /// the squared rate difference.
        /// </summary>
        [Browsable(false)]
        public float F_wind
        {
            get
            {
                if (this.FaktorZasticenostiOdVjetra != null)
                    return this.FaktorZasticenostiOdVjetra.F_wind;
                else
                    return 0;
            }
        }

        [Browsable(true)]
        [Description("Faktor zaštićenosti od vjetra, f <sub>wind</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("03. Klasa zaklonjenosti")]
        [DisplayName("f wind")]
        public string StrF_wind
        {
            get { return String.Format("{0:0.00}", this.F_wind); }
        }

        #endregion

        #region "Protok_zraka_infiltracijom"

        /// <summary>
        /// The rate is formatted on each read straight from the mechanical-ventilation lookup. It
        /// is not a cached copy.
        /// </summary>
        [ReadOnly(true)]
        [Description("Broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim grijanja (za satnu metodu), N<sub> mech,sup,H</sub> [h<sup>-1</sup>].")]
        [DefaultValue("0,00")]
        [DisplayName("N mech,sup,H")]
        [Category("04. Protok zraka uslijed infiltracije")]
        [Browsable(true)]
        public string StrN_mech_sup_H
        {
            get { return String.Format("{0:0.00}", this.N_mech_sup_H); }
        }

        [DisplayName("N mech,sup,C")]
        [Description("Broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim hlađenja (za satnu metodu), N<sub> mech,sup,C</sub> [h<sup>-1</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("04. Protok zraka uslijed infiltracije")]
        [Browsable(true)]
        public string StrN_mech_sup_C
        {
            get { return String.Format("{0:0.00}", this.N_mech_sup_C); }
        }

        [Category("04. Protok zraka uslijed infiltracije")]
        [Description("Broj izmjena zraka odvedenog mehaničkom ventilacijom za režim grijanja (za satnu metodu), N<sub> mech,exh,dan,H</sub> [h<sup>-1</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [DisplayName("N mech,exh,H")]
        [Browsable(true)]
        public string StrN_mech_exh_H
        {
            get { return String.Format("{0:0.00}", this.N_mech_exh_H); }
        }

        [Description("Broj izmjena zraka odvedenog mehaničkom ventilacijom za režim hlađenja (za satnu metodu), N<sub> mech,exh,dan,C</sub> [h<sup>-1</sup>].")]
        [DisplayName("N mech,exh,C")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("04. Protok zraka uslijed infiltracije")]
        [Browsable(true)]
        public string StrN_mech_exh_C
        {
            get { return String.Format("{0:0.00}", this.N_mech_exh_C); }
        }

        /// <summary>
        /// This holds the result of the last recalculation. The public setter neither persists the
        /// value nor raises events.
        /// </summary>
        [Browsable(false)]
        public float F_v_mech_H
        {
            get { return this._f_v_mech_H; }
            set
            {
                if (this._f_v_mech_H != value)
                {
                    this._f_v_mech_H = value;
                }
            }
        }

        [Browsable(false)]
        public float F_v_mech_C
        {
            get { return this._f_v_mech_C; }
            set
            {
                if (this._f_v_mech_C != value)
                {
                    this._f_v_mech_C = value;
                }
            }
        }

        [ReadOnly(true)]
        [Description("Faktor korekcije zbog mehaničke ventilacije za režim grijanja, f<sub> v,mech,H</sub> [-].")]
        [DefaultValue("0,00")]
        [DisplayName("f v,mech,H")]
        [Category("04. Protok zraka uslijed infiltracije")]
        [Browsable(true)]
        public string StrF_v_mech_H
        {
            // The value shows whatever the last AzurirajProracun produced and stays 0 until the
            // first run.
            get { return String.Format("{0:0.00}", this.F_v_mech_H); }
        }

        [Category("04. Protok zraka uslijed infiltracije")]
        [Description("Faktor korekcije zbog mehaničke ventilacije za režim hlađenja, f<sub> v,mech,C</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [DisplayName("f v,mech,C")]
        [Browsable(true)]
        public string StrF_v_mech_C
        {
            get { return String.Format("{0:0.00}", this.F_v_mech_C); }
        }

        /// <summary>
        /// The getter returns the live array, not a copy. Any caller holding it sees each
        /// recalculation overwrite its values.
        /// </summary>
        [Browsable(false)]
        public float[][] N_inf_H_Satni
        {
            get { return this._n_inf_H_Satni; }
        }

        [Browsable(false)]
        public float[][] N_inf_C_Satni
        {
            get { return this._n_inf_C_Satni; }
        }

        [DisplayName("θ int,H")]
        [Description("Vrijeme rada sustava ventilacije/klimatizacije u periodu grijanja θ<sub>int, H</sub> [h/dan].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("05. Potrebna toplina zbog infiltracije")]
        [Browsable(true)]
        public string StrTheta_int_H
        {
            get { return String.Format("{0:0.00}", this.Theta_int_H); }
        }

        [DefaultValue("0,00")]
        [DisplayName("θ int,C")]
        [Description("Vrijeme rada sustava ventilacije/klimatizacije u periodu hlađenja θ<sub>int, C</sub> [h/dan].")]
        [ReadOnly(true)]
        [Category("05. Potrebna toplina zbog infiltracije")]
        [Browsable(true)]
        public string StrTheta_int_C
        {
            get { return String.Format("{0:0.00}", this.Theta_int_C); }
        }

        [Browsable(false)]
        public float[][] H_Ve_inf_H_Satni
        {
            get { return this._h_Ve_inf_H_Satni; }
        }

        [Browsable(false)]
        public float[][] H_Ve_inf_C_Satni
        {
            get { return this._h_Ve_inf_C_Satni; }
        }

        /// <summary>
        /// These are hourly heating energies in kWh. A negative value means an hour that is warmer
        /// outside than the indoor temperature.
        /// </summary>
        [Browsable(false)]
        public double[][] Q_Ve_inf_H_Satni
        {
            get { return this._q_Ve_inf_H_Satni; }
        }

        [Browsable(false)]
        public double[][] Q_Ve_inf_C_Satni
        {
            get { return this._q_Ve_inf_C_Satni; }
        }

        /// <summary>
        /// The setter is private, so only Azuriraj_H_Ve_inf_os can change it.
        /// </summary>
        [Browsable(false)]
        public float H_Ve_inf_H_os
        {
            get
            {
                return this._h_Ve_inf_H_os;
            }
            private set
            {
                if (this._h_Ve_inf_H_os != value)
                {
                    this._h_Ve_inf_H_os = value;
                }
            }
        }

        [Browsable(false)]
        public float H_Ve_inf_C_os
        {
            get
            {
                return this._h_Ve_inf_C_os;
            }
            private set
            {
                if (this._h_Ve_inf_C_os != value)
                {
                    this._h_Ve_inf_C_os = value;
                }
            }
        }

        /// <summary>
        /// The value is displayed under the first category. Hidable marks it for the grid's own
        /// hiding logic.
        /// </summary>
        [DefaultValue("0,00")]
        [Description("Koeficijent ventilacijske izmjene topline uslijed infiltracije za period grijanja [W/K], H <sub>Ve,inf,H,os</sub> [W/K].")]
        [DisplayName("H Ve,inf,H,os")]
        [ReadOnly(true)]
        [Category("01. Osnovni podaci")]
        [Browsable(true), Hidable(true)]
        public string StrH_Ve_inf_H_os
        {
            get { return String.Format("{0:0.00}", this.H_Ve_inf_H_os); }
        }

        [Hidable(true)]
        [Description("Koeficijent ventilacijske izmjene topline uslijed infiltracije za period hlađenja [W/K], H <sub>Ve,inf,C,os</sub> [W/K].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("01. Osnovni podaci")]
        [Browsable(true)]
        [DisplayName("H Ve,inf,C,os")]
        public string StrH_Ve_inf_C_os
        {
            get { return String.Format("{0:0.00}", this.H_Ve_inf_C_os); }
        }

        #endregion

        #endregion

        #region Public_Methods

        /// <summary>
        /// Order matters. f_v_mech feeds n_inf, n_inf feeds the hourly H, hourly H feeds both the
        /// annual mean and the hourly energy. Reordering would use stale values from the previous
        /// run.
        /// </summary>
        public void AzurirajProracun()
        {
            // Each step reads E_wind, F_wind, N50 and the mechanical-ventilation lookup afresh, so
            // input changes made between calls are picked up on the next run.
            Azuriraj_f_v_mech_H();
            Azuriraj_f_v_mech_C();
            Azuriraj_n_inf_H();
            Azuriraj_n_inf_C();
            Azuriraj_H_Ve_inf_H();
            Azuriraj_H_Ve_inf_C();
            Azuriraj_H_Ve_inf_os();

            Azuriraj_Q_Ve_inf_Satni();

            // Nothing in this method raises ProracunChange directly, so a ProracunChanged listener
            // that calls it does not loop back through this class's events.
            CheckObjectValidity();
        }

        #endregion

        #region Private_Methods

        /// <summary>
        /// Each call creates fresh rows. Calling it again would detach any array rows that callers
        /// already hold.
        /// </summary>
        private void InicijalizirajSatnePodatke()
        {
            for (int i = 0; i < 12; i++)
            {
                this.N_inf_H_Satni[i] = new float[24];
                this.N_inf_C_Satni[i] = new float[24];
                this.H_Ve_inf_H_Satni[i] = new float[24];
                this.H_Ve_inf_C_Satni[i] = new float[24];
                this.Q_Ve_inf_H_Satni[i] = new double[24];
                this.Q_Ve_inf_C_Satni[i] = new double[24];
            }
        }

        #region "Azuriranje_proracuna"

        /// <summary>
        /// The presence flag is taken from the mechanical-ventilation record. When it is false, the
        /// factor is 0 whatever the rates are.
        /// </summary>
        private void Azuriraj_f_v_mech_H()
        {
            this.F_v_mech_H = Izracunaj_f_v_mech_H(this.N_mech_sup_H, this.N_mech_exh_H, this.F_wind, this.E_wind, this.N50, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        private void Azuriraj_f_v_mech_C()
        {
            this.F_v_mech_C = Izracunaj_f_v_mech_C(this.N_mech_sup_C, this.N_mech_exh_C, this.F_wind, this.E_wind, this.N50, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        /// <summary>
        /// Nothing inside the loop depends on m, so all 12 month rows come out identical and only
        /// the hour changes the result.
        /// </summary>
        private void Azuriraj_n_inf_H()
        {
            bool mehanickaVentilacijaPrisutna = this.MehanickaVentilacija.ChkPrisutnaBool;
            bool mehanickaVentilacijaRadi = false;

            for (int m = 0; m < 12; m++)
            {
                for (int h = 0; h < 24; h++)
                {
                    // The running schedule comes from the zone by hour of day only, so every month
                    // uses the same daily profile.
                    mehanickaVentilacijaRadi = this.Ventilacija.Zona.KoristiSeMehanickaVentilacija(h);
                    this.N_inf_H_Satni[m][h] = Izracunaj_N_inf_Satni(mehanickaVentilacijaPrisutna, mehanickaVentilacijaRadi, this.E_wind, this.N50, this.F_v_mech_H);
                }
            }
        }

        /// <summary>
        /// Cooling uses the same hourly running schedule as heating, with the cooling correction
        /// factor.
        /// </summary>
        private void Azuriraj_n_inf_C()
        {
            bool mehanickaVentilacijaPrisutna = this.MehanickaVentilacija.ChkPrisutnaBool;
            bool mehanickaVentilacijaRadi = false;

            for (int m = 0; m < 12; m++)
            {
                for (int h = 0; h < 24; h++)
                {
                    mehanickaVentilacijaRadi = this.Ventilacija.Zona.KoristiSeMehanickaVentilacija(h);
                    this.N_inf_C_Satni[m][h] = Izracunaj_N_inf_Satni(mehanickaVentilacijaPrisutna, mehanickaVentilacijaRadi, this.E_wind, this.N50, this.F_v_mech_C);
                }
            }
        }

        /// <summary>
        /// The cells map one to one onto N_inf_H_Satni, so that array must be current before this
        /// runs.
        /// </summary>
        private void Azuriraj_H_Ve_inf_H()
        {
            for (int m = 0; m < 12; m++)
            {
                for (int h = 0; h < 24; h++)
                {
                    this.H_Ve_inf_H_Satni[m][h] = Izracunaj_H_Ve_inf_H(this.N_inf_H_Satni[m][h], this.V);
                }
            }
        }

        private void Azuriraj_H_Ve_inf_C()
        {
            for (int m = 0; m < 12; m++)
            {
                for (int h = 0; h < 24; h++)
                {
                    this.H_Ve_inf_C_Satni[m][h] = Izracunaj_H_Ve_inf_C(this.N_inf_C_Satni[m][h], this.V);
                }
            }
        }

        /// <summary>
        /// Heating and cooling share a single averaging method.
        /// </summary>
        private void Azuriraj_H_Ve_inf_os()
        {
            this.H_Ve_inf_H_os = Izracunaj_H_Ve_inf_os(this.H_Ve_inf_H_Satni);
            this.H_Ve_inf_C_os = Izracunaj_H_Ve_inf_os(this.H_Ve_inf_C_Satni);
        }

        /// <summary>
        /// The same outdoor temperature for the hour feeds both modes. Heating and cooling energy
        /// are filled in one pass.
        /// </summary>
        private void Azuriraj_Q_Ve_inf_Satni()
        {
            float theta_e = 0;
            for (int m = 0; m < 12; m++)
            {
                for (int h = 0; h < 24; h++)
                {
                    // Outdoor temperatures come from the project's city. Each month must have at
                    // least 24 hourly values.
                    theta_e = this.Grad.TemperatureSatni[m].Temperature[h];
                    this.Q_Ve_inf_H_Satni[m][h] = Izracunaj_Q_Ve_inf_H_Satni(this.H_Ve_inf_H_Satni[m][h], this.Theta_int_H, theta_e);
                    this.Q_Ve_inf_C_Satni[m][h] = Izracunaj_Q_Ve_inf_C_Satni(this.H_Ve_inf_C_Satni[m][h], this.Theta_int_C, theta_e);
                }
            }
        }

        #endregion

        #region "Proracun"

        /// <summary>
        /// Correction factor for mechanical ventilation in heating mode. Without mechanical
        /// ventilation it is always 0.
        /// </summary>
        private float Izracunaj_f_v_mech_H(float n_mech_sup_H, float n_mech_exh_H, float f_wind, float e_wind, float n50, bool mehanickaVentilacijaPrisutna)
        {
            float result = 0;

            // When mechanical ventilation is absent, none of the branches runs and the result
            // stays 0.
            if (mehanickaVentilacijaPrisutna == true)
            {
                // Exact float equality is what sends balanced supply and exhaust to 0. Nearly
                // equal values take one of the formula branches and give a result close to 0.
                if (n_mech_sup_H == n_mech_exh_H)     // If_n_mech_sup_H_equals_n_mech_exh_H
                {
                    result = 0;
                }
                else if (n_mech_sup_H > n_mech_exh_H)     // If_n_mech_sup_H_greater_then_n_mech_exh_H
                {
                    // Supply exceeds exhaust here, so the result is negative and falls in (-1, 0).
                    // Example: f_wind 15, e_wind 0.07, sup 0.5, exh 0.3, n50 3 gives 1/(1 +
                    // 214.3*0.00444) - 1 ≈ -0.49.
                    result = 1 / (1 + f_wind / e_wind * (float)Math.Pow((n_mech_sup_H - n_mech_exh_H) / n50, 2)) - 1;
                }
                else if (n_mech_sup_H < n_mech_exh_H)     // If_n_mech_sup_H_less_then_n_mech_exh_H
                {
                    // Exhaust exceeds supply here, so the result is positive and falls in (0, 1).
                    // Squaring makes the sign of the difference irrelevant; only the branch sets
                    // the sign.
                    result = 1 - 1 / (1 + f_wind / e_wind * (float)Math.Pow((n_mech_sup_H - n_mech_exh_H) / n50, 2));
                }
            }

            // A zero e_wind or n50 makes the division give infinity or NaN. Those are replaced by
            // 0, which then counts as balanced ventilation.
            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        private float Izracunaj_f_v_mech_C(float n_mech_sup_C, float n_mech_exh_C, float f_wind, float e_wind, float n50, bool mehanickaVentilacijaPrisutna)
        {
            float result = 0;

            if (mehanickaVentilacijaPrisutna == true)
            {
                if (n_mech_sup_C == n_mech_exh_C)     // If_n_mech_sup_C_equals_n_mech_exh_C
                {
                    result = 0;
                }
                else if (n_mech_sup_C > n_mech_exh_C)     // If_n_mech_sup_C_greater_then_n_mech_exh_C
                {
                    // This mirrors the heating formula with the cooling-mode air changes. Keep
                    // both methods in step when either one changes.
                    result = 1 / (1 + f_wind / e_wind * (float)Math.Pow((n_mech_sup_C - n_mech_exh_C) / n50, 2)) - 1;
                }
                else if (n_mech_sup_C < n_mech_exh_C)     // If_n_mech_sup_C_less_then_n_mech_exh_C
                {
                    result = 1 - 1 / (1 + f_wind / e_wind * (float)Math.Pow((n_mech_sup_C - n_mech_exh_C) / n50, 2));
                }
            }

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Daily-average variant that weights the correction by running hours, tv_mech/24.
        /// AzurirajProracun calls the hourly variant instead.
        /// </summary>
        private float Izracunaj_n_inf_H(bool mehanickaVentilacijaPrisutna, float e_wind, float n50, float f_v_mech_H, float tv_mech)
        {
            // Example: with e_wind 0.07, n50 3, f -0.49 and tv_mech 12, the result is 0.21·(1 -
            // 0.245) ≈ 0.159 h⁻¹.
            float result = 0;

            if (mehanickaVentilacijaPrisutna == true)
            {
                result = e_wind * n50 * (1 + f_v_mech_H * (tv_mech / 24));
            }
            else
            {
                result = e_wind * n50;
            }

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Hourly infiltration air change rate. The mechanical correction applies only in hours
        /// when ventilation is both present and running. In all other hours the rate is the bare
        /// e_wind * n50. The same method serves cooling, with the cooling factor passed in as
        /// f_v_mech_H.
        /// </summary>
        private float Izracunaj_N_inf_Satni(bool mehanickaVentilacijaPrisutna, bool mehanickaVentilacijaRadi, float e_wind, float n50, float f_v_mech_H)
        {
            // Values from the hourly and running flags decide whether the factor applies. The
            // presence flag alone does not.
            float result = 0;

            if ((mehanickaVentilacijaPrisutna == true) && (mehanickaVentilacijaRadi == true))
            {
                // Example: e_wind 0.07, n50 3, f_v_mech -0.49 gives 0.21 * 0.51 ≈ 0.107 h⁻¹
                // instead of 0.21 h⁻¹.
                result = e_wind * n50 * (1 + f_v_mech_H);
            }
            else
            {
                result = e_wind * n50;
            }

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// This is the cooling counterpart of the daily-average variant. It has the same formula,
        /// with the cooling factor passed in.
        /// </summary>
        private float Izracunaj_n_inf_C(bool mehanickaVentilacijaPrisutna, float e_wind, float n50, float f_v_mech_C, float tv_mech)
        {
            float result = 0;

            if (mehanickaVentilacijaPrisutna == true)
            {
                result = e_wind * n50 * (1 + f_v_mech_C * (tv_mech / 24));
            }
            else
            {
                result = e_wind * n50;
            }

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// The method multiplies d by 24. For example, d = 2 gives 48.
        /// </summary>
        private float Izracunaj_t(float d)
        {
            float result = 0;

            result = 24 * d;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// NumberIsValid resets the result to 0 when n or V is not a valid float.
        /// </summary>
        private float Izracunaj_H_Ve_inf_H(float n_inf_H, float V)
        {
            float result = 0;

            // 0.34 Wh/(m³K) is the volumetric heat capacity of air. Example: n 0.21 h⁻¹ and V 500
            // m³ give 35.7 W/K.
            result = 0.34f * n_inf_H * V;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// This uses the same 0.34 factor as heating, with the cooling air change rate.
        /// </summary>
        private float Izracunaj_H_Ve_inf_C(float n_inf_C, float V)
        {
            float result = 0;

            result = 0.34f * n_inf_C * V;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Annual mean of the hourly coefficients, with each month weighted by its number of days.
        /// The divisor also grows once per hour, so the result is the day-weighted mean over all
        /// 12×24 values. Example: if every hour were 10 W/K, the result is 10 whatever the day
        /// counts are.
        /// </summary>
        private float Izracunaj_H_Ve_inf_os(float[][] h_Ve_inf_Satni)
        {
            // The sums are kept in float. For a 365-day year the divisor ends at 24·365 = 8760.
            float result = 0;
            float c = 0;

            for (int m = 0; m < 12; m++)
            {
                // MjesecCollection must hold 12 months at indexes 0 to 11. BrojDana is the weight
                // of each month.
                Mjesec mj = MjesecCollection.Instance[m];
                for (int h = 0; h < 24; h++)
                {
                    result += h_Ve_inf_Satni[m][h] * mj.BrojDana;
                    c += mj.BrojDana;
                }
            }
            // If every month had zero days, c would be 0 and this would be NaN, which the check
            // below turns into 0.
            result /= c;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// The method returns float, but it is stored in double arrays, so float precision is all
        /// the double holds.
        /// </summary>
        private float Izracunaj_Q_Ve_inf_H_Satni(float h_VE_inf_H, float theta_int_H, float theta_e)
        {
            // Only the temperature difference and the coefficient matter. The trailing "* 1" is
            // the one-hour step.
            float result = 0;

            // W/K times K gives W; dividing by 1000 and multiplying by one hour gives kWh for that
            // hour. Example: 35.7 W/K with 20 °C inside and 0 °C outside gives 0.714 kWh. In
            // cooling the value is negative when outside is warmer.
            result = h_VE_inf_H * (theta_int_H - theta_e) / 1000 * 1;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Example: 35.7 W/K with 26 °C inside and 30 °C outside gives -0.143 kWh.
        /// </summary>
        private float Izracunaj_Q_Ve_inf_C_Satni(float h_VE_inf_C, float theta_int_C, float theta_e)
        {
            float result = 0;

            result = h_VE_inf_C * (theta_int_C - theta_e) / 1000 * 1;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0;
            }

            return result;
        }

        #endregion

        #endregion

        #region "GUI"

        /// <summary>
        /// This is called on each change of the manual-entry flag. It can also be called directly
        /// to re-sync the grid after loading.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            // With manual entry on, n50 is editable and the category is locked, and the reverse
            // when it is off.
            this.EditAttribute<bool>("StrN50", "isReadOnly", !this.ChkKorisnickiUnosN50);
            this.EditAttribute<bool>("StrKategorijaZrakopropusnosti", "isReadOnly", this.ChkKorisnickiUnosN50);

            // This tells the grid to refresh after the attributes change.
            Logika.OnPropertyValueChanged();
        }

        #endregion

        #region "ErrorsWarnings"

        /// <summary>
        /// No errors or warnings of its own are added, so the list holds only what the base class
        /// sets up.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();

            #region Errors

            #endregion

            #region Warnings

            #endregion
        }

        /// <summary>
        /// The check adds nothing beyond the base class.
        /// </summary>
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
        }

        #endregion

        #region "Events"

        /// <summary>
        /// The handler runs only when the flag really changed and events were enabled.
        /// </summary>
        private void Infiltracija_KorisnickiUnosN50Changed(object sender, EventArgs e)
        {
            this.HandlePropertiesVisibility();
        }

        /// <summary>
        /// Internal changes are passed on as the public ProracunChanged. Listeners outside this
        /// class react to that event.
        /// </summary>
        private void Infiltracija_ProracunChange(object sender, EventArgs e)
        {
            // Inside this class, the private event is the only source of the public one.
            this.OnProracunChanged();
        }

        /// <summary>
        /// Validity is refreshed before listeners are told, so they read the updated error list.
        /// </summary>
        private void Infiltracija_ErrorsListChange(object sender, EventArgs e)
        {
            this.CheckObjectValidity();

            this.OnErrorsListChanged();
        }
        #endregion

        #region "Additional_classes"
        /// <summary>
        /// NonSerialized keeps the delegate list out of binary serialization, so subscribers are
        /// not serialized with the object.
        /// </summary>
        [NonSerialized]
        private EventHandler _proracunChange;
        /// <summary>
        /// The add and remove accessors use a compare-and-swap loop. Concurrent subscribe and
        /// unsubscribe calls then never lose a handler.
        /// </summary>
        private event EventHandler ProracunChange
        {
            // The loop retries when another thread changed the delegate between the read and the
            // swap.
            add
            {
                EventHandler preHandler = this._proracunChange;
                EventHandler assumedValue;
                do
                {
                    assumedValue = preHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(assumedValue, value);
                    preHandler = System.Threading.Interlocked.CompareExchange(ref this._proracunChange, newHandler, assumedValue);
                } while (preHandler != assumedValue);
            }
            remove
            {
                EventHandler preHandler = this._proracunChange;
                EventHandler assumedValue;
                do
                {
                    assumedValue = preHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(assumedValue, value);
                    preHandler = System.Threading.Interlocked.CompareExchange(ref this._proracunChange, newHandler, assumedValue);
                } while (preHandler != assumedValue);
            }
        }
        /// <summary>
        /// Events fire only while global events are on and the application is not in the no-events
        /// state. During loading or batch updates no recalculation is triggered.
        /// </summary>
        private void OnProracunChange()
        {
            // The handler receives null instead of EventArgs.Empty, so listeners must not read
            // members of e.
            if (_proracunChange != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoEvents)
            {
                this._proracunChange(this, null);
            }
        }

        [NonSerialized]
        private EventHandler _proracunChanged;
        /// <summary>
        /// This is the only event here that outside code can subscribe to. It fires after any input
        /// setter raises ProracunChange, if events are enabled.
        /// </summary>
        public event EventHandler ProracunChanged
        {
            add
            {
                EventHandler preHandler = this._proracunChanged;
                EventHandler assumedValue;
                do
                {
                    assumedValue = preHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(assumedValue, value);
                    preHandler = System.Threading.Interlocked.CompareExchange(ref this._proracunChanged, newHandler, assumedValue);
                } while (preHandler != assumedValue);
            }
            remove
            {
                EventHandler preHandler = this._proracunChanged;
                EventHandler assumedValue;
                do
                {
                    assumedValue = preHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(assumedValue, value);
                    preHandler = System.Threading.Interlocked.CompareExchange(ref this._proracunChanged, newHandler, assumedValue);
                } while (preHandler != assumedValue);
            }
        }
        /// <summary>
        /// The same global gate as OnProracunChange is checked again here.
        /// </summary>
        private void OnProracunChanged()
        {
            if (_proracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoEvents)
            {
                this._proracunChanged(this, null);
            }
        }
        [NonSerialized]
        private EventHandler _korisnickiUnosN50Changed;
        /// <summary>
        /// This is private and subscribed only by this class, to refresh the read-only states.
        /// </summary>
        private event EventHandler KorisnickiUnosN50Changed
        {
            add
            {
                EventHandler preHandler = this._korisnickiUnosN50Changed;
                EventHandler assumedValue;
                do
                {
                    assumedValue = preHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(assumedValue, value);
                    preHandler = System.Threading.Interlocked.CompareExchange(ref this._korisnickiUnosN50Changed, newHandler, assumedValue);
                } while (preHandler != assumedValue);
            }
            remove
            {
                EventHandler preHandler = this._korisnickiUnosN50Changed;
                EventHandler assumedValue;
                do
                {
                    assumedValue = preHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(assumedValue, value);
                    preHandler = System.Threading.Interlocked.CompareExchange(ref this._korisnickiUnosN50Changed, newHandler, assumedValue);
                } while (preHandler != assumedValue);
            }
        }
        /// <summary>
        /// When events are switched off, a flag change does not refresh the read-only states until
        /// HandlePropertiesVisibility is called directly.
        /// </summary>
        private void OnKorisnickiUnosN50Changed()
        {
            if (_korisnickiUnosN50Changed != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoEvents)
            {
                _korisnickiUnosN50Changed(this, null);
            }
        }

        /// <summary>
        /// A closed list of "Da" and "Ne" that matches the strings StrChkKorisnickiUnosN50 parses.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            #region Metode

            /// <summary>
            /// Returning true keeps the grid from accepting text outside the listed values.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] collection = { "Da", "Ne" };
                return new StandardValuesCollection(collection);

            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// This builds the drop-down for the airtightness category from the lookup collection.
        /// </summary>
        internal class cmbKategorijeZrakopropusnosti : StringConverter
        {
            #region Metode

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The entries are built from Naziv and Id. The setters parse the id back from the
                // text before the colon, so both sides must keep that format.
                string[] collection = KategorijaZrakopropusnostiCollection.Instance.GetIdentifiedColumn<KategorijaZrakopropusnosti>("Naziv", "Id");
                return new StandardValuesCollection(collection);

            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// The drop-down for the shielding class. Its entries come in the same "Id:Name" shape that
        /// StrKlasaZaklonjenosti parses.
        /// </summary>
        internal class cmbKlaseZaklonjenosti : StringConverter
        {
            #region Metode

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] collection = KlasaZaklonjenostiCollection.Instance.GetIdentifiedColumn<KlasaZaklonjenosti>("Naziv", "Id");
                return new StandardValuesCollection(collection);

            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// The drop-down for the exposure class. Its entries come in the same "Id:Name" shape that
        /// StrKlasaIzlozenosti parses.
        /// </summary>
        internal class cmbKlaseIzlozenosti : StringConverter
        {
            #region Metode

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] collection = KlasaIzlozenostiCollection.Instance.GetIdentifiedColumn<KlasaIzlozenosti>("Naziv", "Id");
                return new StandardValuesCollection(collection);

            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            #endregion
        }

        /// <summary>
        /// An expandable converter whose summary text is always empty, so only its expanded
        /// sub-properties show content.
        /// </summary>
        internal class GenericConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo
                culture, object value, Type destType)
            {
                // Always shows an empty string in the grid, whatever the value.
                return "";
            }
        }

        #endregion

    }
    #endregion
}
