/*
 * Works out, for one zone, the monthly heat-loss coefficients and the monthly and yearly heat-loss
 * energy for heating and cooling, keeps its settings as a row of the ToplinskiGubici table, and
 * shows the results in a property grid. A constructor either inserts a new row or reads an
 * existing one, then subscribes the object to the ProracunChanged events of the ventilation,
 * transmission and heat-gain collections and to its own ProracunChange event. When any of these
 * fires and this object's zone is the active zone, AzurirajProracun runs: it reads the outside
 * temperatures, sums the transmission and ventilation coefficients into Ht and Ht_C, turns them
 * into monthly energies Qm and Q_C_ht, and adds those up into yearly and seasonal totals. Setters
 * of stored settings write only their own column back to the database. The heating season is
 * picked by comparing each month's outside temperature of the project's city with a threshold
 * chosen by UkljucivanjeGrijanja.
 */
using System;
using System.Collections.Generic;
using Basics;
using System.Data.Common;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using DataBase;
using System.Windows.Forms;
using Proracuni.Zone;
using Proracuni.ProjectNew;
using Proracuni.KlimatskiPodaci;
using Proracuni.GradjevniDijelovi;
using Proracuni.ToplinskiGubici.Ventilacija;
using MjesecneVrijednosti = Basics.MjesecneVrijednosti;
using Proracuni.TransmisijskiGubici;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.ToplinskiDobici;

namespace Proracuni.ToplinskiGubici
{
    /// <summary>
    /// Objekt čija svojstva sadrže rezultate proračuna toplinskih gubitaka.
    /// </summary>
    public class ToplinskiGubitak : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Konstruktori i rasclanjivaci  

        /// <summary>
        /// The numeric prefixes set the order of the categories, because the property grid sorts
        /// category names alphabetically.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catGubiciProvjetravanjem = "02. Gubici provjetravanjem";
        public const string catTransmisijskiGubici = "03. Transmisijski gubici";
        public const string catUkupniGubici = "04. Ukupni toplinski gubici";

        /// <summary>
        /// Primary key of the row in ToplinskiGubici; taken from the database after the insert, or
        /// filled in when an existing row is read.
        /// </summary>
        private int _id;
        private Zone.Zona _zona;
        private int _ukljucivanjeGrijanja;
        private int _tipGrijanja;
        private float _thetaInterna;
        private double _godisnjiGubitak;
        private double _sezonskiGubitak;
        /// <summary>
        /// Looked up by zone the first time TransmisijskiGubitak is read, then kept for later
        /// reads.
        /// </summary>
        private TransmisijskiGubitak _transmisijskiGubitak;
        private Ventilacija.Ventilacija _ventilacija;
        /// <summary>
        /// Wrappers that are built the first time their property is read and then reused.
        /// </summary>
        private MjesecneVrijednosti _mjesecni_h_Ve;
        private UkupniGubici _ukupniGubici;
        private MjesecneVrijednosti _mjesecni_ht_C;
        private double _godisnjiGubitakC;
        private MjesecneVrijednosti _mjesecni_ht;
        /// <summary>
        /// Twelve-element arrays indexed by month, 0 to 11. The Azuriraj methods overwrite them in
        /// place, so code that holds the array returned by Ht, Qm and the like sees the new values
        /// after each recalculation.
        /// </summary>
        private float[] _theta_e_m = new float[12];
        private float[] _qm = new float[12];
        private float[] _ht = new float[12];
        private float[] _ht_C = new float[12];
        private float[] _q_C_ht = new float[12];

        /// <summary>
        /// Konstruktor klase koji na temelju primljenog parametra stvara novi objekt toplinskog gubitka.
        /// </summary>
        /// <param name="zona">Zona kojoj pripada toplinski gubitak.</param>
        public ToplinskiGubitak(Zone.Zona zona)
        {
            // Sets defaults and takes the active zone, which the zona argument replaces on the
            // next line.
            SetupFields();
            _zona = zona;
            // The insert is built only after the defaults and the zone are set, so the new row
            // stores them.
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            // Must run right after the insert so that it returns this row's key and not the key of
            // some other insert.
            _id = ManageDB.GetLastInsertedId();
            // Subscribing comes last, once the object has its Id and zone and can take part in
            // recalculation.
            SubscribeEvents();

        }

        /// <summary>
        /// Konstruktor klase koji na temelju primljenog parametra stvara novi objekt toplinskog gubitka.
        /// </summary>
        /// <param name="Id">Identifikator pomocu kojeg se dohvacaju parametri za objekt toplinskog gubitka iz baze podataka.</param>
        public ToplinskiGubitak(int Id)
        {
            SetupFields();
            // If no row has this Id, Read returns false and the object keeps the defaults from
            // SetupFields, including the active zone.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ToplinskiGubici WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            // The reader is closed here because this constructor opened it itself.
            dr.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// Konstruktor klase koji na temelju primljenog parametra stvara novi objekt toplinskog gubitka.
        /// </summary>
        /// <param name="dr">Reprezentativni objekt baze podataka iz kojeg se cita zapis o objektu toplinskog gubitka.</param>
        public ToplinskiGubitak(DbDataReader dr)
        {
            // The reader must already be on the row to read; the caller opened it and is
            // responsible for moving and closing it.
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
        }

        /// <summary>
        /// Inicijalizira objekt toplinskog gubitka pomocu reprezentativnog objekta baze podataka.
        /// </summary>
        /// <param name="dr">Reprezentativni objekt baze podataka iz kojeg se dohvacaju parametri i inicijaliziraju u objektu.</param>
        private void FillObject(DbDataReader dr)
        {
            // Any exception from InitializeObject reaches the caller unchanged, with its original
            // stack trace.
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Dealocira objecti sa samog sebe i iz baze podataka.
        /// </summary>
        /// <param name="objectToDispose">Objekt kojeg je potrebno dealocirati.</param>
        public void Dispose(object objectToDispose)
        {
            // Unsubscribes first, so that after the row is deleted this object no longer
            // recalculates when a collection event fires.
            this.UnsubscribeEvents();
            // Deletes the row of the object that was passed in, which need not be this one.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #region Metode

        private void SetupFields()
        {
            // Tells ManageDB which table to target when it builds the insert, update and delete
            // statements for this object.
            CorrespondingTable = "ToplinskiGubici";
            _zona = SharedGlobals.Instance.ActiveZona as Zone.Zona;
            // Index 0 means heating switches on below 10 °C, and heating type 0 means continuous
            // heating, which makes the calculation use the zone's Ti rather than ThetaInterna.
            _ukljucivanjeGrijanja = 0;
            _tipGrijanja = 0;
            _thetaInterna = 20.0f;
            _godisnjiGubitak = 0.0;
            _sezonskiGubitak = 0.0;

        }

        private void SubscribeEvents()
        {
            // The three collection events are static and are reached through the type, so each one
            // keeps a reference to this object until UnsubscribeEvents removes the handler.
            VentilacijaCollection.ProracunChanged += new EventHandler(DefaultHandler_ProracunChanged);
            TransmisijskiGubitakCollection.ProracunChanged += new EventHandler(DefaultHandler_ProracunChanged);
            // Subscribing to its own private event makes the setters of UkljucivanjeGrijanja,
            // TipGrijanja and ThetaInterna start a recalculation through
            // DefaultHandler_ProracunChanged.
            ProracunChange += new EventHandler(DefaultHandler_ProracunChanged);
            ToplinskiDobitakCollection.ProracunChanged += new EventHandler(DefaultHandler_ProracunChanged);
        }

        public void UnsubscribeEvents()
        {
            // The removal works even though a new delegate is created here, because .NET delegates
            // count as equal when they have the same target and the same method.
            VentilacijaCollection.ProracunChanged -= new EventHandler(DefaultHandler_ProracunChanged);
            TransmisijskiGubitakCollection.ProracunChanged -= new EventHandler(DefaultHandler_ProracunChanged);
            ProracunChange -= new EventHandler(DefaultHandler_ProracunChanged);
            ToplinskiDobitakCollection.ProracunChanged -= new EventHandler(DefaultHandler_ProracunChanged);
        }

        #endregion

        #region Parametri

        /// <summary>
        /// Hidden from the grid and from every project view; it gives the name shown for this kind
        /// of object.
        /// </summary>
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName { get { return "Toplinski gubici"; } }
        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj.")]
        [DisplayName(@"#")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true, "ToplinskiGubici")]
        [AutoIncrement(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public int Id
        {
            get { return _id; }
            // The setter is private, so outside code cannot change the key; it raises a change
            // notice only when the value actually changes.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }


        [DefaultValue("")]
        [Description("Zona kojoj pripada toplinski gubitak.")]
        [DisplayName("Zona")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbZona))]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strZona
        {
            get
            {
                // Returns an empty string while no zone is set.
                if (Zona != null)
                {
                    return Zona.NazivZone;
                }
                return "";
            }

            set
            {
                // Expects the 1-based zone index before a colon, for example "2: Name" gives index
                // 1. Text without a colon gives IndexOf a result of -1, and Substring then throws
                // ArgumentOutOfRangeException.
                int ind = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                Zona = ZonaCollection.Instance[ind];
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [ForeignKey("Zone", typeof(Zone.Zona))]
        public int IdZone
        {
            get
            {
                // Stores 0 when there is no zone. The setter goes through the Zona property, which
                // also writes the IdZone column.
                if (Zona != null)
                {
                    return Zona.Id;
                }
                return 0;
            }

            set
            {
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        public Zone.Zona Zona
        {
            get { return _zona; }
            set
            {
                // Only a real change notifies listeners and updates the IdZone column, so setting
                // the same zone again causes no database write.
                if (_zona != value)
                {
                    _zona = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public int UkljucivanjeGrijanja
        {
            get { return _ukljucivanjeGrijanja; }
            set
            {
                // On a change, ProracunChange fires first, which can recalculate the totals and
                // seasonal months before UkljucivanjeGrijanjaChanged listeners run. The database
                // update comes last.
                if (_ukljucivanjeGrijanja != value)
                {
                    _ukljucivanjeGrijanja = value;
                    OnProracunChange();
                    OnUkljucivanjeGrijanjaChanged();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UkljucivanjeGrijanja"));
                }
            }
        }
        [Browsable(true)]
        [Description("Pokazuje kada dolazi do uključivanja grijanja.")]
        [DefaultValue("Temperatura manja od 10 °C")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbUkljucivanjeGrijanja))]
        [ReadOnly(false)]
        [DisplayName("Uključivanje grijanja")]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strUkljucivanjeGrijanja
        {
            get
            {
                string rez = "";
                // Indexes 0, 1 and 2 stand for switch-on thresholds of 10, 12 and 15 °C, the same
                // thresholds that OdrediPocetakSezoneGrijanja and OdrediKrajSezoneGrijanja use.
                // Any other index shows as an empty string.
                switch (UkljucivanjeGrijanja)
                {
                    case 0:
                        rez = "Temperatura manja od 10 °C";
                        break;
                    case 1:
                        rez = "Temperatura manja od 12 °C";
                        break;
                    case 2:
                        rez = "Temperatura manja od 15 °C";
                        break;
                    default:
                        break;
                }
                return rez;
            }

            set
            {
                // Parses the 1-based number before the colon of a combo item. For example, "2 :
                // Temperatura manja od 12 °C" gives the substring "2 ", and Convert.ToInt32
                // accepts the trailing space, so the stored index is 1.
                UkljucivanjeGrijanja = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
            }

        }

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public Ventilacija.Ventilacija Ventilacija
        {
            get
            {
                // Found by zone on first read and kept for later reads.
                if (_ventilacija == null)
                {
                    _ventilacija = VentilacijaCollection.Instance.GetObjectByZone(Zona);
                }
                return _ventilacija;
            }
        }

        [TypeConverter(typeof(GenericHgConverter))]
        [Description("Mjesečne vrijednosti koeficijenta ventilacijske izmjene topline [W/K].")]
        [DefaultValue("")]
        [Category(catGubiciProvjetravanjem)]
        [DisplayName("H Ve")]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [Hidable(true)]
        public MjesecneVrijednosti Mjesecni_H_Ve
        {
            get
            {
                if (_mjesecni_h_Ve == null)
                {
                    // Built once from the ventilation object's heating coefficients H_Ve_H, so
                    // this property needs Ventilacija to exist for the zone.
                    _mjesecni_h_Ve = new MjesecneVrijednosti(Ventilacija.H_Ve_H, 2);
                }
                return _mjesecni_h_Ve;
            }
        }


        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public TransmisijskiGubitak TransmisijskiGubitak
        {
            get
            {
                // Found by zone on first read and kept for later reads; all the str* transmission
                // properties below read through it.
                if (_transmisijskiGubitak == null)
                {
                    _transmisijskiGubitak = TransmisijskiGubitakCollection.Instance.GetObjectByZone(this.Zona);
                }
                return _transmisijskiGubitak;
            }
        }

        [DefaultValue("0,000")]
        [Description("Suma gubitaka kroz građevne dijelove koji graniče s vanjskim prostorom, uključujući toplinske gubitke kroz vanjske otvore, te gubitke kroz toplinske mostove [W/K].")]
        [DisplayName("Hd")]
        [ReadOnly(true)]
        [Category(catTransmisijskiGubici)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strHd
        {
            get
            {
                // A read-only pass-through of the text the transmission-loss object already
                // formats.
                return TransmisijskiGubitak.strHd;
            }
        }

        [EnergetskiCertifikatVisible(true)]
        [Description("Uprosječeni koeficijent transmisijske izmjene topline prema tlu, H <sub>g,avg</sub> [W/K].")]
        [DefaultValue("0,000")]
        [ReadOnly(true)]
        [Category(catTransmisijskiGubici)]
        [Browsable(true)]
        [DisplayName(@"Hg,avg")]
        [GlavniProjektVisible(true)]
        public string strHg
        {
            get
            {
                // A read-only pass-through of the transmission-loss object's averaged ground
                // coefficient text.
                return TransmisijskiGubitak.StrHg_avg;
            }
        }

        [Category(catTransmisijskiGubici)]
        [Description("Suma gubitaka preko negrijanih prostora [W/K], prema normi HRN EN 13789.")]
        [DefaultValue("0,000")]
        [ReadOnly(true)]
        [DisplayName(@"Hu")]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strHu
        {
            get
            {
                // A read-only pass-through of the coefficient through unheated spaces.
                return TransmisijskiGubitak.strHu;
            }
        }

        [DisplayName(@"Ha")]
        [Description("Suma izračunatih gubitaka kroz susjedne zgrade [W/K], prema normi HRN EN 13789.")]
        [DefaultValue("0,000")]
        [ReadOnly(true)]
        [Category(catTransmisijskiGubici)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strHa
        {
            get
            {
                // A read-only pass-through of the coefficient through adjacent buildings.
                return TransmisijskiGubitak.strHa;
            }
        }

        [DisplayName(@"H Tr,avg")]
        [Description("Koeficijent prijelaza topline transmisijom i ventilacijom [W/K], prema normi HRN EN 13789.")]
        [DefaultValue("0,000")]
        [ReadOnly(true)]
        [Category(catTransmisijskiGubici)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strHt
        {
            get
            {
                // Formats the average transmission coefficient with three decimals, using the
                // current culture's decimal separator.
                return string.Format("{0:0.000}", this.TransmisijskiGubitak.Htr_avg);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public int TipGrijanja
        {
            get { return _tipGrijanja; }
            set
            {
                if (_tipGrijanja != value)
                {
                    _tipGrijanja = value;
                    // Keeps the zone's heating type in step with this value, writing to the zone
                    // only when the two differ.
                    if (Zona.TipGrijanja != _tipGrijanja)
                    {
                        Zona.TipGrijanja = _tipGrijanja;
                    }
                    // Updates whether strThetaInterna can be edited before the change notices go
                    // out, so the grid shows the new editable state when it refreshes.
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();
                    // Starts a recalculation, because the heating type decides whether Zona.Ti or
                    // ThetaInterna is used as the interior temperature.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TipGrijanja"));
                }
            }
        }

        [DisplayName("Način grijanja")]
        [Description("Način grijanja prostora.")]
        [DefaultValue("Kontinuirani rad")]
        [Category(catUkupniGubici)]
        [TypeConverter(typeof(cmbNacinGrijanja))]
        [ReadOnly(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strTipGrijanja
        {
            get
            {
                string rez = "";
                // Index 0 is continuous heating and 1 is intermittent heating; any other index
                // shows as an empty string.
                switch (TipGrijanja)
                {
                    case 0:
                        rez = "Stalno grijanje";
                        break;
                    case 1:
                        rez = "Isprekidano grijanje";
                        break;
                    default:
                        break;
                }
                return rez;
            }
            set
            {
                // Parses the 1-based number before the colon. For example, "2 : S prekidom" gives
                // 1.
                TipGrijanja = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public float ThetaInterna
        {
            get { return _thetaInterna; }
            set
            {
                // Passes the value on to the zone's Theta_int_set_H before the change check, so
                // the zone is updated even when this object already holds the same value.
                if (Zona.Theta_int_set_H != value)
                {
                    Zona.Theta_int_set_H = value;
                }
                // The stored value only affects the results when TipGrijanja is not 0; with
                // continuous heating, the calculations use Zona.Ti instead.
                if (_thetaInterna != value)
                {
                    _thetaInterna = value;
                    OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ThetaInterna"));
                }
            }
        }

        [DefaultValue("20,00")]
        [Description("Usrednjena unutarnja projektna temperatura [°C].")]
        [DisplayName("Θint,set,H")]
        [Category(catUkupniGubici)]
        [ReadOnly(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strThetaInterna
        {
            // Shows two decimals using the current culture.
            get { return string.Format("{0:0.00}", _thetaInterna); }
            set
            {
                float v = 0;
                // Parses with the current culture. Text that does not parse is ignored and leaves
                // the value unchanged, for example "20,5" gives 20.5 only where the comma is the
                // decimal separator.
                if (float.TryParse(value, out v))
                {
                    ThetaInterna = v;
                }
            }
        }
        [Browsable(false)]
        public float[] Theta_e_m { get { return _theta_e_m; } }

        [Browsable(false)]
        public float[] Ht { get { return _ht; } }

        [DisplayName(@"Ht,H")]
        [Description("Ukupni koeficijent toplinskog gubitka po mjesecima za period grijanja[W/K].")]
        [DefaultValue("")]
        [Category(catUkupniGubici)]
        [TypeConverter(typeof(GenericHgConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [Hidable(true)]
        public MjesecneVrijednosti Mjesecni_Ht
        {
            get
            {
                if (_mjesecni_ht == null)
                {
                    // Built once around the Ht array, which is itself refilled in place on each
                    // recalculation.
                    _mjesecni_ht = new MjesecneVrijednosti(Ht, 2);
                }
                return _mjesecni_ht;
            }
        }

        [Browsable(false)]
        public float[] Ht_C { get { return _ht_C; } }

        [ReadOnly(false)]
        [Description("Ukupni koeficijent toplinskog gubitka po mjesecima za period hlađenja [W/K].")]
        [DefaultValue("")]
        [Category(catUkupniGubici)]
        [TypeConverter(typeof(GenericHgConverter))]
        [DisplayName(@"Ht,C")]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [Hidable(true)]
        public MjesecneVrijednosti Mjesecni_HtC
        {
            get
            {
                if (_mjesecni_ht_C == null)
                {
                    _mjesecni_ht_C = new MjesecneVrijednosti(Ht_C, 2);
                }
                return _mjesecni_ht_C;
            }
        }


        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public double SezonskiGubitak
        {
            // Holds the result of AzurirajProracun. The setter neither notifies nor writes to the
            // database; AzurirajProracun raises a single change notice once all totals are set.
            get { return _sezonskiGubitak; } set
            {
                if (_sezonskiGubitak != value)
                {
                    _sezonskiGubitak = value;
                }
            }
        }

        [Category(catUkupniGubici)]
        [Description("Sezonski gubici topline [kWh].")]
        [DefaultValue("0,00")]
        [DisplayName("Sezonski gubici")]
        [ReadOnly(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrSezonskiGubitak
        {
            get
            {
                // Two decimals in the current culture.
                return string.Format("{0:0.00}", SezonskiGubitak);
            }
        }

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public double GodisnjiGubitak
        {
            get { return _godisnjiGubitak; }
            set
            {
                // Like SezonskiGubitak, this is filled only by AzurirajProracun and not stored in
                // the database.
                if (_godisnjiGubitak != value)
                {
                    _godisnjiGubitak = value;
                }
            }
        }

        [Category(catUkupniGubici)]
        [Description("Godišnji gubici topline [kWh].")]
        [DefaultValue("0,00")]
        [DisplayName("Godišnji gubici")]
        [ReadOnly(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrGodisnjiGubitak
        {
            get
            {
                return string.Format("{0:0.00}", GodisnjiGubitak);
            }
        }

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public double GodisnjiGubitakC
        {
            get { return _godisnjiGubitakC; }
            set
            {
                // The yearly total of cooling-period losses. It is only recalculated when the
                // calculation manager reports that PotrebnoRacunatiProracun is true.
                if (_godisnjiGubitakC != value)
                {
                    _godisnjiGubitakC = value;
                }
            }
        }

        [Category(catUkupniGubici)]
        [Description("Godišnji gubici topline [kWh].")]
        [DefaultValue("0,00")]
        [DisplayName("Godišnji gubici")]
        [ReadOnly(true)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrGodisnjiGubitakC
        {
            get
            {
                // Two decimals in the current culture.
                return string.Format("{0:0.00}", GodisnjiGubitakC);
            }
        }

        [Description("Ukupni godišnji gubici topline [kWh].")]
        [DisplayName("Ukupni gubici")]
        [TypeConverter(typeof(UkupniGubiciConverter))]
        [Category(catUkupniGubici)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [ReadOnly(true)]
        public UkupniGubici UkupniGubici
        {
            get
            {
                if (_ukupniGubici == null)
                {
                    // Created once and given this object, so it can read the totals from here.
                    _ukupniGubici = new UkupniGubici(this);
                }
                return _ukupniGubici;
            }
        }

        [Browsable(false)]
        public float[] Qm
        {
            // Heating energy per month, as worked out by Izracunaj_Q_ht; each entry is 0 or
            // greater.
            get { return _qm; }
        }

        [Browsable(false)]
        public float[] Q_C_ht
        {
            // Cooling-coefficient energy per month, worked out in the same way from Ht_C and
            // Zona.Ti_C.
            get { return _q_C_ht; }
        }





        #endregion

        #region Izrada proracuna

        //Provodi ažuriranje svih polja s ovog objekta.
        public void AzurirajProracun()
        {
            // Both branches must refresh the arrays in this order: AzurirajQm reads Ht, and the
            // totals read Qm and Q_C_ht.
            if (ProracunManager.Instance.ProracunToplinskiGubici.PotrebnoRacunatiProracun)
            {
                AzurirajTheta_e_m();
                AzurirajHt();
                AzurirajQm();
                // Sums the twelve monthly values; a total that is negative or fails NumberIsValid
                // becomes 0.
                GodisnjiGubitak = IzracunajUkupneGubitke(Qm);
                GodisnjiGubitakC = IzracunajUkupneGubitke(Q_C_ht);
                // Adds up Qm only over the months of the heating season chosen from the current
                // UkljucivanjeGrijanja threshold.
                SezonskiGubitak = IzracunajUkupneGubitke(OdrediMjeseceSezoneGrijanja());
            }
            else
            {
                AzurirajTheta_e_m();
                AzurirajHt();
                AzurirajQm();
                // Gives the same sum as IzracunajUkupneGubitke(Qm). In this branch
                // GodisnjiGubitakC is not updated and keeps its last value.
                GodisnjiGubitak = IzracunajUkupneGubitke();
                SezonskiGubitak = IzracunajUkupneGubitke(OdrediMjeseceSezoneGrijanja());
            }

            // A single notice after all totals are set lets the grid refresh everything at once.
            OnPropertyValueChanged();
        }
        public void HandlePropertiesVisibility()
        {
            bool isReadOnly = false;
            // With continuous heating (0), the interior temperature comes from Zona.Ti, so the
            // field is made read-only; with intermittent heating, the user can edit it.
            if (TipGrijanja == 0)
            {
                isReadOnly = true;
            }
            else
            {
                isReadOnly = false;
            }
            // Asks EditAttribute to change the isReadOnly attribute of strThetaInterna on this
            // object.
            this.EditAttribute("strThetaInterna", "isReadOnly", isReadOnly);
        }



        #endregion

        #region Podatkovi
        public DataTable GetGubiciSuceljeTable()
        {
            DataTable results = new DataTable();
            DataColumn[] pColums = new DataColumn[]{new DataColumn("Mjesec"),  
                                                            new DataColumn("Q"),
                                                            new DataColumn("Mjesec1"),  
                                                            new DataColumn("Q1")
                                                            };
            results.Columns.AddRange(pColums);
            // Six rows hold twelve months in two column pairs: row i pairs index i-1 with index
            // i+5. For example, row 1 pairs indexes 0 and 6, and row 6 pairs indexes 5 and 11.
            for (int i = 1; i <= 6; i++)
            {
                Mjesec mj1 = MjesecCollection.Instance[i - 1];
                Mjesec mj2 = MjesecCollection.Instance[i + 5];
                DataRow pRow = results.NewRow();
                pRow[0] = mj1.Naziv;
                // The loss through the zone's boundaries for that month comes from
                // GranicaIzmedjuZonaCollection, looked up by month Id and zone.
                pRow[1] = GranicaIzmedjuZonaCollection.Instance.OdrediGubitkeKrozGranice(mj1.Id, Zona);
                pRow[2] = mj2.Naziv;
                pRow[3] = GranicaIzmedjuZonaCollection.Instance.OdrediGubitkeKrozGranice(mj2.Id, Zona);
                results.Rows.Add(pRow);
            }
            return results;
        }
        #endregion

        #region Privatni dio
        private float IzracunajUkupneGubitke(Mjesec mjesec)
        {
            float rez = 0;
            // Month Ids are 1-based and the Ht array is 0-based, so month Id 1 reads Ht[0]. Ht
            // must be refreshed before this is called.
            float ht = this.Ht[mjesec.Id - 1];
            // Uses the same choice of interior temperature as AzurirajQm: Zona.Ti for continuous
            // heating, otherwise ThetaInterna.
            float theta_int = (this.TipGrijanja == 0) ? this.Zona.Ti : ThetaInterna;
            float theta_ext = logNewProject.Instance.Grad.GetTempByMjesec(mjesec);
            // Coefficient times temperature difference times days. For example, Ht 100 W/K, 20 °C
            // inside, 0 °C outside and 31 days give 62000 before conversion.
            rez = ht * (theta_int - theta_ext) * mjesec.BrojDana;
            // This result is converted to MJ, while Qm is converted to kWh, so the values in
            // GetSezonskiGubici are in a different unit from Qm.
            rez = SharedGlobals.ConvertFromWdToMJ(rez);
            // A month warmer than the interior gives a negative product, and that, like any value
            // that fails NumberIsValid, is reported as 0.
            if (!SharedGlobals.NumberIsValid(rez) || rez < 0)
            {
                rez = 0;
            }
            return rez;
        }
        private float Izracunaj_Q_ht(float ht, float theta_int, float theta_e, int d)
        {
            float rez = 0;
            // For example, ht 150 W/K, 20 °C inside, 5 °C outside and d 30 give 150 × 15 × 30 =
            // 67500, which is then converted to kWh.
            rez = ht * (theta_int - theta_e) * d;
            rez = SharedGlobals.ConvertFromWdToKWh(rez);
            // Negative results, where the outside is warmer than the inside, and results that fail
            // NumberIsValid become 0, so every monthly entry is 0 or greater.
            if (!SharedGlobals.NumberIsValid(rez) || rez < 0)
            {
                rez = 0;
            }
            return rez;
        }
        private float IzracunajUkupneGubitke()
        {
            float rez = 0;
            // Sums all twelve entries of Qm, regardless of the heating season.
            for (int i = 0; i < 12; i++)
            {
                rez += this.Qm[i];
            }
            if (!SharedGlobals.NumberIsValid(rez) || rez < 0)
            {
                rez = 0;
            }
            return rez;
        }

        private float IzracunajUkupneGubitke(float[] q_ht)
        {
            float rez = 0;
            for (int i = 0; i < 12; i++)
            {
                // Expects an array of at least twelve entries, such as Qm or Q_C_ht.
                rez += q_ht[i];
            }
            if (!SharedGlobals.NumberIsValid(rez) || rez < 0)
            {
                rez = 0;
            }
            return rez;
        }
        private float IzracunajUkupneGubitke(List<Mjesec> mjeseciSezone)
        {
            float rez = 0;
            // A null list gives 0. There is no clamp here because the Qm entries being added are
            // already 0 or greater.
            if (mjeseciSezone != null)
            {
                foreach (Mjesec item in mjeseciSezone)
                {
                    // Converts each month's 1-based Id into its array index.
                    rez += this.Qm[item.Id - 1];
                }
            }

            return rez;
        }

        /// <summary>
        /// Racuna prosjecnu vanjsku temperaturu.
        /// </summary>
        private void AzurirajTheta_e_m()
        {
            for (int i = 0; i < Theta_e_m.Length; i++)
            {
                // Takes each month's temperature from the project's city. AzurirajQm reads
                // Grad.MjesecnaVanjskaTemperatura directly, so this array is used only for display
                // in GetMjesecniGubici.
                Theta_e_m[i] = logNewProject.Instance.Grad.GetTempByMjesec(MjesecCollection.Instance[i]);
            }
        }
        /// <summary>
        /// Racuna vrijednosti ukupnih gubitaka kroz svaki od mjeseci.
        /// </summary>
        private void AzurirajQm()
        {
            // The heating uses Zona.Ti for continuous heating and the user's ThetaInterna
            // otherwise; the cooling always uses the zone's Ti_C.
            float theta_int = (this.TipGrijanja == 0) ? this.Zona.Ti : ThetaInterna;
            float theta_int_C = this.Zona.Ti_C;
            for (int i = 0; i < 12; i++)
            {
                // Both arrays share the same outside temperature and day count for month i; only
                // the coefficient and the interior temperature differ.
                Qm[i] = Izracunaj_Q_ht(Ht[i], theta_int, logNewProject.Instance.Grad.MjesecnaVanjskaTemperatura[i], MjesecCollection.Instance[i].BrojDana);
                Q_C_ht[i] = Izracunaj_Q_ht(Ht_C[i], theta_int_C, logNewProject.Instance.Grad.MjesecnaVanjskaTemperatura[i], MjesecCollection.Instance[i].BrojDana);
            }
        }

        /// <summary>
        /// Racuna vrijednosti HT - u svakom mjesecu.
        /// </summary>
        private void AzurirajHt()
        {
            for (int i = 0; i < Ht.Length; i++)
            {
                // For each month, the heating coefficient is transmission plus ventilation. For
                // example, HtrmH 80 and H_Ve_H 20 give Ht 100 W/K.
                Ht[i] = TransmisijskiGubitak.HtrmH[i] + Ventilacija.H_Ve_H[i];
                Ht_C[i] = TransmisijskiGubitak.HtrmC[i] + Ventilacija.H_Ve_C[i];
            }
        }
        public DataTable GetMjesecniGubici()
        {
            // Returns a snapshot of the current arrays without recalculating, so it is only
            // current after AzurirajProracun. DataColumn(name) makes string columns, so the
            // numbers are stored as text.
            DataTable gubiciDataTable = new DataTable();
            DataColumn[] gubiciDataColums = new DataColumn[]{new DataColumn("Mjesec"),  
                                                            new DataColumn("Ht_H"),
                                                            new DataColumn("Ht_C"),
                                                            new DataColumn("Theta_int_H"),
                                                            new DataColumn("Theta_int_C"),
                                                            new DataColumn("Theta_int_e"),
                                                            new DataColumn("Q_Ht_H"),
                                                            new DataColumn("Q_Ht_C")};
            gubiciDataTable.Columns.AddRange(gubiciDataColums);
            // Shows the same interior temperatures that AzurirajQm used, chosen by the same rule.
            float theta_int = (this.TipGrijanja == 0) ? this.Zona.Ti : ThetaInterna;
            float theta_int_c = this.Zona.Ti_C;
            for (int i = 0; i < 12; i++)
            {
                Mjesec mj = MjesecCollection.Instance[i];
                DataRow gubiciDataRow = gubiciDataTable.NewRow();

                gubiciDataRow[0] = mj.Naziv;
                gubiciDataRow[1] = Ht[i];
                gubiciDataRow[2] = Ht_C[i];
                gubiciDataRow[3] = theta_int;
                gubiciDataRow[4] = theta_int_c;
                gubiciDataRow[5] = Theta_e_m[i];
                gubiciDataRow[6] = Qm[i];
                gubiciDataRow[7] = Q_C_ht[i];
                gubiciDataTable.Rows.Add(gubiciDataRow);
            }
            return gubiciDataTable;
        }
        public Mjesec OdrediPocetakSezoneGrijanja()
        {
            Mjesec rez = null;
            float granicnaTemperatura = 0;
            Grad grad = logNewProject.Instance.Grad;

            // Month 11 is the result when none of the months 7 to 12 falls below the threshold.
            rez = MjesecCollection.Instance.Find(11);

            // Maps the switch-on index to a threshold in °C; an unknown index falls back to 12.
            switch (this.UkljucivanjeGrijanja)
            {
                case 0:
                    granicnaTemperatura = 10;
                    break;
                case 1:
                    granicnaTemperatura = 12;
                    break;
                case 2:
                    granicnaTemperatura = 15;
                    break;
                default:
                    granicnaTemperatura = 12;
                    break;
            }

            // The months are checked from 12 down to 7, and each later match overwrites the
            // earlier one, so the result is the lowest-numbered month in 7 to 12 whose temperature
            // is below the threshold. For example, with a threshold of 12 and temperatures of 16,
            // 11, 6 and 2 for months 9 to 12, the start is month 10.
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(12)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(12);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(11)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(11);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(10)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(10);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(9)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(9);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(8)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(8);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(7)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(7);
            }


            return rez;
        }

        public Mjesec OdrediKrajSezoneGrijanja()
        {
            Mjesec rez = null;
            float granicnaTemperatura = 0;
            Grad grad = logNewProject.Instance.Grad;
            // Month 3 is the result when none of the months 1 to 6 falls below the threshold.
            rez = MjesecCollection.Instance.Find(3);

            switch (this.UkljucivanjeGrijanja)
            {
                case 0:
                    granicnaTemperatura = 10;
                    break;
                case 1:
                    granicnaTemperatura = 12;
                    break;
                case 2:
                    granicnaTemperatura = 15;
                    break;
                default:
                    granicnaTemperatura = 12;
                    break;
            }

            // The months are checked upward from 1 to 6, and each match overwrites the earlier
            // one, so the result is the highest-numbered month below the threshold. For example,
            // with a threshold of 12 and temperatures of 2, 4, 8, 12 and 17 for months 1 to 5, the
            // end is month 3, because 12 is not below 12.
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(1)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(1);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(2)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(2);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(3)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(3);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(4)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(4);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(5)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(5);
            }
            if (grad.GetTempByMjesec(MjesecCollection.Instance.Find(6)) < granicnaTemperatura)
            {
                rez = MjesecCollection.Instance.Find(6);
            }

            return rez;
        }
        public List<Mjesec> OdrediMjeseceSezoneGrijanja()
        {
            List<Mjesec> rez = new List<Mjesec>();
            Mjesec pocetakSezone = this.OdrediPocetakSezoneGrijanja();
            Mjesec krajSezone = this.OdrediKrajSezoneGrijanja();

            // With the Ids chosen above, the start lies in 7 to 12 and the end in 1 to 6, so the
            // wrap-around branch below is the one these two methods lead to.
            if (pocetakSezone.Id < krajSezone.Id)
            {
                int i0 = pocetakSezone.Id - 1;
                int i1 = krajSezone.Id - 1;
                for (int index = i0; index <= i1; index++)
                {

                    rez.Add(MjesecCollection.Instance[index]);
                }
            }
            else if (pocetakSezone.Id > krajSezone.Id)
            {
                int i0 = pocetakSezone.Id - 1;
                int i1 = krajSezone.Id - 1;

                // Wraps across the year end. For example, start 10 and end 3 add indexes 9, 10 and
                // 11, then 0, 1 and 2, giving six months in calendar order from the start.
                for (int index = i0; index < 12; index++)
                {
                    rez.Add(MjesecCollection.Instance[index]);
                }
                for (int index = 0; index <= i1; index++)
                {
                    rez.Add(MjesecCollection.Instance[index]);
                }
            }
            else if (pocetakSezone.Id == krajSezone.Id)
            {
                // Equal start and end give a season of one month.
                rez.Add(pocetakSezone);
            }

            return rez;
        }

        /// <summary>
        /// Mjesečni gubici tijekom sezone grijanja.
        /// </summary>
        public DataTable GetSezonskiGubici()
        {
            DataTable results = new DataTable();
            DataColumn[] pColums = new DataColumn[]{new DataColumn("Mjesec"),  
                                                            new DataColumn("Q")
                                                            };
            // Rows follow the season order, so a season that wraps lists the late-year months
            // first.
            List<Mjesec> mjeseci = this.OdrediMjeseceSezoneGrijanja();
            results.Columns.AddRange(pColums);
            foreach (Mjesec mj in mjeseci)
            {
                DataRow pRow = results.NewRow();
                pRow[0] = mj.Naziv;
                // Uses the per-month loss in MJ from IzracunajUkupneGubitke(Mjesec), not the kWh
                // value in Qm.
                pRow[1] = this.IzracunajUkupneGubitke(mj);
                results.Rows.Add(pRow);
            }
            return results;
        }

        public float GetProsjecnaTemperatura(Zone.Zona zona)
        {
            // Depends only on the zone passed in and the building-part collection, not on this
            // object's state.
            return GradjevniDioCollection.Instance.IzracunajProsjecnuTemperaturu(zona);
        }
        public float SumaHt()
        {
            float rez = 0f;
            // Adds up the twelve monthly heating coefficients. For example, a constant 100 W/K
            // gives 1200.
            for (int i = 0; i < Ht.Length; i++)
			{
                rez += Ht[i];
			}
            return rez;
        }
        #endregion

        #region Eventovi
        private void DefaultHandler_ProracunChanged(object sender, EventArgs e)
        {
            // Only the object whose zone is currently active recalculates. The others keep their
            // last results until an event fires while their own zone is active.
            if (SharedGlobals.Instance.ActiveZona == Zona)
            {
                this.AzurirajProracun();
                // Tells this object's own listeners that its results have changed, after the
                // recalculation has finished.
                this.OnProracunChanged();
            }
        }
        public event EventHandler UkljucivanjeGrijanjaChanged;
        private void OnUkljucivanjeGrijanjaChanged()
        {
            // Like every On* method here, it stays silent while the application state is Loading,
            // and it passes null as the event arguments.
            if (UkljucivanjeGrijanjaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                UkljucivanjeGrijanjaChanged(this, null);
            }
        }

        public event EventHandler TipGrijanjaChanged;
        private void OnTipGrijanjaChanged()
        {
            if (TipGrijanjaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                TipGrijanjaChanged(this, null);
            }
        }

        /// <summary>
        /// Private, so only this object's own handler subscribes to it. It links the setters to
        /// DefaultHandler_ProracunChanged.
        /// </summary>
        private event EventHandler ProracunChange;
        private void OnProracunChange()
        {
            if (ProracunChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChange(this, null);
            }
        }

        public event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// A static event, shared by every instance.
        /// </summary>
        public static event EventHandler TipProracunaVentilacijeChanged;
        private void OnTipProracunaVentilacijeChanged()
        {
            if (TipProracunaVentilacijeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                TipProracunaVentilacijeChanged(this, null);
            }
        }
        #endregion

        #region Klase

        /// <summary>
        /// This class is used for setting up collumn editors form mjesecneVrijednosti collection.
        /// </summary>
        internal class GenericHgConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                // Returns an empty string, so the grid row for a monthly collection shows no
                // summary text but can still be expanded.
                return "";
            }
        }

        /// <summary>
        /// This class is used for setting up the zoneCollumn editor.
        /// </summary>
        internal class cmbZona : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Exclusive standard values mean the user can only pick one of the listed zone
                // names, and the strZona setter parses the chosen one.
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The items come from ZonaCollection's indexed NazivZone column.
                String[] naziviZona = ZonaCollection.Instance.GetIndexedColumn("NazivZone");
                return new StandardValuesCollection(naziviZona);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// This class is used for setting up the ukljucivanjeGrijanja editor.
        /// </summary>
        internal class cmbUkljucivanjeGrijanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }


            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Each item begins with a 1-based number and a colon, matching how the
                // strUkljucivanjeGrijanja setter parses it. For example, "3 : ..." becomes index
                // 2, the 15 °C threshold.
                String[] naziviZona = new string[]{"1 : Temperatura manja od 10 °C", 
                                                            "2 : Temperatura manja od 12 °C", 
                                                            "3 : Temperatura manja od 15 °C"};
                return new StandardValuesCollection(naziviZona);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// This class is used for setting up the nacinGrijanja editor.
        /// </summary>
        internal class cmbNacinGrijanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }


            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The setter of strTipGrijanja turns "1 : ..." into TipGrijanja 0 and "2 : ..."
                // into 1.
                String[] naziviZona = new string[]{"1 : Kontinuirani rad", 
                                                            "2 : S prekidom"};
                return new StandardValuesCollection(naziviZona);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// This class is used for setting up the tipProracunaVentilacije editor.
        /// </summary>
        internal class CmbTipProracunaVentilacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }


            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Items follow the same "number : text" pattern as the other combo converters.
                String[] naziviZona = new string[]{"1 : Stari proračun", 
                                                            "2 : Novi proračun"};
                return new StandardValuesCollection(naziviZona);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// This class is used for setting up collumn editors form ukupniGubici collection.
        /// </summary>
        internal class UkupniGubiciConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                // Reads the grid's edited object from context.Instance and shows its yearly loss
                // text as the summary of the UkupniGubici row.
                return (context.Instance as ToplinskiGubitak).UkupniGubici.StrGodisnjiGubitak;
            }
        }
        #endregion
        #endregion
    }
}
