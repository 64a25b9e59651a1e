/*
 * Keeps one calculation result's primary-energy record: the chosen source and energy carrier for
 * heating and for cooling. The record is stored as a row in the PrimarneEnergije table through
 * ManageDB, and derived values are shown in a property grid. Each selection setter writes its own
 * column at once with an SQL update, and raises change events unless the application state is
 * IsSwitching. Heating and cooling primary energy are the carrier's factor times the need read
 * from RezultatProracuna (Qh, Qc). The overall total comes instead from a PrimarnaEnergijaObjekta
 * that is recalculated for the active zone on every read. Nested StringConverter classes fill the
 * grid's dropdowns with strings that the Str setters parse back into id lookups.
 */
using Proracuni.TermotehnickiSustav;
using DataBase;
using System;
using System.Collections.Generic;
using Basics;
using System.ComponentModel;
using Proracuni.Zone;

namespace Proracuni.RezultatProracuna
{
    /// <summary>
    /// Database-backed view model: the constructors create or load the row, the property setters
    /// keep the row in step, and Dispose deletes it.
    /// </summary>
    public class PrimarnaEnergija : Logika, IDatabaseObject,IUnsubscribe
    {
        /// <summary>
        /// Property-grid category captions. The numeric prefixes fix the order, because the grid
        /// sorts categories alphabetically. Several attributes below repeat these texts as
        /// literals, so a caption edited here but not there would split one category into two.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catEnergijaGrijanje = "02. Godišnja primarna energija za grijanje";
        public const string catEnergijaHladjenje = "03. Godišnja primarna energija za hlađenje";
        public const string catUkupna = "04. Ukupna primarna energija";


#region Fields
        /// <summary>
        /// Primary key of the row. The insert constructor assigns it directly from
        /// GetLastInsertedId, so that assignment raises no change notification.
        /// </summary>
        private int _id;
        private RezultatProracuna _rezultatProracuna;
        /// <summary>
        /// Cached per-zone calculation object, rebuilt by the PrimarnaEnergijaObjekta getter
        /// whenever the active zone changes.
        /// </summary>
        private Proracuni.TermotehnickiSustav.PrimarnaEnergijaObjekta _primarnaEnergijaObjekta;
        private PrimarnaEnergijaIzvor _primarnaEnergijaIzvorGrijanje;
        private PrimarnaEnergijaIzvor _primarnaEnergijaIzvorHladjenje;
        private PrimarnaEnergijaEnergent _primarnaEnergijaEnergentGrijanje;
        private PrimarnaEnergijaEnergent _primarnaEnergijaEnergentHladjenje;
#endregion
#region Constructor and Destructor
        /// <summary>
        /// Creates a new record: defaults first, then an INSERT built from the current state, then
        /// the new auto-increment id is read back. Events are subscribed last, so nothing fires
        /// while the object is being set up.
        /// </summary>
        public PrimarnaEnergija(RezultatProracuna rezultatProracuna)
        {
            SetupFields();
            _rezultatProracuna = rezultatProracuna;
            // The insert is built after SetupFields and the owner assignment, so the row starts
            // with the default source and carrier ids and the owner's id.
            string query = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(query);
            _id = DataBase.ManageDB.GetLastInsertedId();
            SubscribeEvents();
        }
        /// <summary>
        /// Loads an existing record from a reader. Handlers are attached only after FillObject, so
        /// the heating-source handler cannot replace the loaded carrier while the columns are being
        /// read.
        /// </summary>
        public PrimarnaEnergija(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
            SubscribeEvents();
        }
        void FillObject(System.Data.Common.DbDataReader dr)
        {
            // Defaults are set before InitializeObject, so any value it assigns overwrites them.
            SetupFields();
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
        /// Removes this object's handlers, then deletes the row described by the argument. The
        /// DELETE is built from objectToDispose, not from this, so callers pass the instance whose
        /// row should go.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            string sql = DataBase.ManageDB.CreateSQLDelete(objectToDispose);
            DataBase.ManageDB.ExecuteNonQuery(sql);
            objectToDispose = null;
            GC.Collect();
        }
        #region Events
        /// <summary>
        /// Wires the object's own events to itself. A heating-source change triggers picking a
        /// matching carrier, and the private ProracunChange is relayed as the public
        /// ProracunChanged.
        /// </summary>
        void SubscribeEvents()
        {
            IzvorGrijanjaChanged += new EventHandler(PrimarnaEnergijaIzvorGrijanje_ProracunChanged);
            ProracunChange += new EventHandler(PrimarnaEnergija_ProracunChange);
        }
        /// <summary>
        /// Removal works with fresh delegate instances, because delegates compare equal when they
        /// have the same target and method.
        /// </summary>
        public void UnsubscribeEvents()
        {
            IzvorGrijanjaChanged -= new EventHandler(PrimarnaEnergijaIzvorGrijanje_ProracunChanged);
            ProracunChange -= new EventHandler(PrimarnaEnergija_ProracunChange);
        }
        #endregion
#endregion
#region Data(Database) members

#region ObjectName
        /// <summary>
        /// Fixed display name, hidden from the grid and from every project-type view.
        /// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Primarna energija";
            }
        }
#endregion
#region Id
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true,"PrimarneEnergije")]
        [AutoIncrement(true)]
        [Category("01. Osnovni podaci")]
        [DisplayName("#")]
        [Description("Identifikacijski broj primarne energije.")]
        public int Id
        {
            get
            {
                return _id;
            }
            // Raises a notification only on a real change. Assigning the same id again does
            // nothing.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
#endregion 
#region IdRezultatiProracuna
        [Browsable(false)]
        public RezultatProracuna RezultatProracuna
        {
            get
            {
                return _rezultatProracuna;
            }
            // Compares by reference, and on a change notifies and immediately persists the
            // IdRezultatiProracuna column.
            set
            {
                if (_rezultatProracuna != value)
                {
                    _rezultatProracuna = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdRezultatiProracuna"));
                }
            }
        }
        /// <summary>
        /// Foreign-key column. The getter yields 0 when there is no owner. The setter resolves the
        /// id through the collection singleton and goes through the RezultatProracuna setter, so
        /// loading a value also issues the update.
        /// </summary>
        [DataBase(true)]
        [ForeignKey("RezultatiProracuna",typeof(RezultatProracuna))]
        [Browsable(false)]
        public int IdRezultatiProracuna
        {
            get
            {
                if (RezultatProracuna != null) { return RezultatProracuna.Id; }
                else { return 0; }
            }
            set
            {
                RezultatProracuna = RezultatProracunaCollection.Instance.Find(value);
            }
        }

#endregion
#region KoristenaEnergijaGrijanje
        [Category(catEnergijaGrijanje)]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Potrebna toplina")]
        [Description("Potrebna toplina za grijanje [kWh/a].")]
        [DefaultValue("0,00")]
        public string StrPotrebnaToplinaZaGrijanje
        {
            get
            {
                // Two decimals in the current culture, e.g. 1234.567 becomes 1234.57 written with
                // the culture's decimal separator. The "0,00" defaults assume a comma.
                return string.Format("{0:0.00}", PotrebnaToplinaZaGrijanje);
            }
        }
        [Browsable(false)]
        public double PotrebnaToplinaZaGrijanje
        {
            // Read straight from the owning result on each access; a null RezultatProracuna throws
            // NullReferenceException here.
            get
            {
                return RezultatProracuna.Qh;
            }

        }
        #endregion
#region PrimarnaEnergijaIzvorGrijanje
        [Browsable(false)]
        public PrimarnaEnergijaIzvor PrimarnaEnergijaIzvorGrijanje
        {
            get
            {
                return _primarnaEnergijaIzvorGrijanje;
            }
           // The order matters. OnIzvorGrijanjaChanged runs first, and its subscribed handler
           // replaces the heating carrier with the first one valid for the new source, writing
           // that carrier's column. Only after that are the calculation-change and property
           // notifications raised and the source column written.
           set
            {
                if (_primarnaEnergijaIzvorGrijanje != value)
                {
                    _primarnaEnergijaIzvorGrijanje = value;
                    OnIzvorGrijanjaChanged();
                    OnProracunChange();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdPrimarnaEnergijaIzvori1"));
                }
            }
        }
        /// <summary>
        /// Database column for the heating source; 0 means none is selected.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdPrimarnaEnergijaIzvori1
        {
            get
            {
                if (PrimarnaEnergijaIzvorGrijanje != null) { return PrimarnaEnergijaIzvorGrijanje.Id; }
                else { return 0; }
            }
            set
            {
                PrimarnaEnergijaIzvorGrijanje = PrimarnaEnergijaIzvorCollection.Instance.Find(value);
            }
        }
        [Category("02. Godišnja primarna energija za grijanje")]
        [Description("Izvor primarne energije za grijanje.")]
        [Browsable(true)]
        [TypeConverter(typeof(cmbPrimarnaEnergijaIzvorGrijanje))]
        [DefaultValue("Gorivo")]
        [DisplayName("Izvor energije za grijanje")]
        [ReadOnly(false)]
        public string StrPrimarnaEnergijaIzvorGrijanje
        {
            // Shows only the name, while the setter expects the dropdown form whose text before
            // the first colon is the id.
            get
            {
                if (PrimarnaEnergijaIzvorGrijanje != null)
                {
                    return PrimarnaEnergijaIzvorGrijanje.Naziv;
                }
                else
                {
                    return "";
                }

            }
            // Precondition: the value must contain a colon preceded by an integer id. Otherwise
            // IndexOf returns -1 and Substring throws, or Convert.ToInt32 throws on a non-number.
            set
            {
                int n = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PrimarnaEnergijaIzvorGrijanje = PrimarnaEnergijaIzvorCollection.Instance.Find(n);
            }

        }
#endregion
#region PrimarnaEnergijaEnergentGrijanje
        [Browsable(false)]
        public PrimarnaEnergijaEnergent PrimarnaEnergijaEnergentGrijanje
        {
            get
            {
                return _primarnaEnergijaEnergentGrijanje;
            }
            // Persists the IdPrimarnaEnergijaEnergenti1 column after notifying. During IsSwitching
            // the events are suppressed, but the update still runs.
            set
            {
                if (_primarnaEnergijaEnergentGrijanje != value)
                {
                    _primarnaEnergijaEnergentGrijanje = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    OnVrstaGorivaGrijanjaChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdPrimarnaEnergijaEnergenti1"));
                }
            }
        }
        /// <summary>
        /// Database column for the heating carrier; 0 when none is selected.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdPrimarnaEnergijaEnergenti1
        {
            get
            {
                if (PrimarnaEnergijaEnergentGrijanje != null) { return PrimarnaEnergijaEnergentGrijanje.Id; }
                else return 0;
            }
            set
            {
                PrimarnaEnergijaEnergentGrijanje = PrimarnaEnergijaEnergentCollection.Instance.Find(value);
            }
        }
        [ReadOnly(false)]
        [Browsable(true)]
        [TypeConverter(typeof(cmbPrimarnaEnergijaEnergentGrijanje))]
        [DisplayName("Gorivo za grijanje")]
        [Description("Energent primarne energije za grijanje.")]
        [Category("02. Godišnja primarna energija za grijanje")]
        [DefaultValue("Lako loživo ulje")]
        public string StrPrimarnaEnergijaEnergentGrijanje
        {
            get
            {
                if (PrimarnaEnergijaEnergentGrijanje != null)
                {
                    return PrimarnaEnergijaEnergentGrijanje.Naziv;
                }
                else
                {
                    return "";
                }

            }
            // Same "id:" parsing and preconditions as the heating-source string setter.
            set
            {
                int n = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PrimarnaEnergijaEnergentGrijanje = PrimarnaEnergijaEnergentCollection.Instance.Find(n);
            }

        }
        [Category("02. Godišnja primarna energija za grijanje")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Faktor primarne energije")]
        [Description("Faktor primarne energije za grijanje.")]
        [DefaultValue("0,00")]
        public string StrFaktorEnergijeZaGrijanje
        {
            get
            {
                // Shows 0.00 when no carrier is chosen.
                if (PrimarnaEnergijaEnergentGrijanje != null) { return string.Format("{0:0.00}", PrimarnaEnergijaEnergentGrijanje.Faktor); }
                else { return string.Format("{0:0.00}", 0); }
            }
        }
        /// <summary>
        /// Not stored. It is recomputed from the carrier factor and Qh on every read, e.g. factor
        /// 1.1 and Qh 10000 give 11000 kWh/a. With no carrier the result is 0.
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]
        public double PrimarnaEnergijaZaGrijanje
        {
            get
            {
                if (PrimarnaEnergijaEnergentGrijanje != null)
                {
                    return PrimarnaEnergijaEnergentGrijanje.Faktor * PotrebnaToplinaZaGrijanje;
                }
                else
                {
                    return 0;
                }
            }
        }
        [Category(catEnergijaGrijanje)]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Energija za grijanje")]
        [Description("Primarna energija za grijanje [kWh/a].")]
        [DefaultValue("0,00")]
        public string StrPrimarnaEnergijaZaGrijanje
        {
            get
            {
                return string.Format("{0:0.00}", PrimarnaEnergijaZaGrijanje);
            }
        }
        #endregion
#region PotrebnaEnergijaZaHladjenje
       
        [Category("03. Godišnja primarna energija za hlađenje")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Potrebna energija")]
        [Description("Potrebna energija za hlađenje [kWh/a].")]
        [DefaultValue("0,00")]
        public string StrPotrebnaEnergijaZaHladjenje
        {
            get
            {
                return string.Format("{0:0.00}", PotrebnaEnergijaZaHladjenje);
            }
        }
        [Browsable(false)]
        public double PotrebnaEnergijaZaHladjenje
        {
            get
            {
                // Cooling need taken from the owning result's Qc; it needs a non-null
                // RezultatProracuna.
                return RezultatProracuna.Qc;
            }

        }
#endregion
#region PrimarnaEnergijaIzvorHladjenje
        [Browsable(false)]
        public PrimarnaEnergijaIzvor PrimarnaEnergijaIzvorHladjenje
        {
            get
            {
                return _primarnaEnergijaIzvorHladjenje;
            }
            // Unlike the heating source, this class attaches no handler to IzvorHladjenjaChanged.
            // The cooling carrier is therefore kept when the cooling source changes, unless an
            // outside subscriber reacts.
            set
            {
                if (_primarnaEnergijaIzvorHladjenje != value)
                {
                    _primarnaEnergijaIzvorHladjenje = value;
                    OnProracunChange();
                    OnIzvorHladjenjaChanged();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdPrimarnaEnergijaIzvori2"));
                }

            }
        }
        /// <summary>
        /// Database column for the cooling source; 0 means none.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdPrimarnaEnergijaIzvori2
        {
            get
            {
                if (PrimarnaEnergijaIzvorHladjenje != null) { return PrimarnaEnergijaIzvorHladjenje.Id; }
                else { return 0; }
            }
            set
            {
                PrimarnaEnergijaIzvorHladjenje = PrimarnaEnergijaIzvorCollection.Instance.Find(value);
            }
        }
        [ReadOnly(false)]
        [Browsable(true)]
        [TypeConverter(typeof(cmbPrimarnaEnergijaIzvorHladjenje))]
        [DisplayName("Izvor energije za hlađenje")]
        [Description("Izvor primarne energije za hlađenje.")]
        [Category("03. Godišnja primarna energija za hlađenje")]
        [DefaultValue("Električna energija")]
        public string strPrimarnaEnergijaIzvorHladjenje
        {
            get
            {
                if (PrimarnaEnergijaIzvorHladjenje != null)
                {
                    return PrimarnaEnergijaIzvorHladjenje.Naziv;
                }
                else
                {
                    return "";
                }

            }
            set
            {
                // The value must start with an integer id followed by a colon, as supplied by the
                // cooling-source dropdown.
                int n = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PrimarnaEnergijaIzvorHladjenje = PrimarnaEnergijaIzvorCollection.Instance.Find(n);
            }

        }
        #endregion
#region PrimarnaEnergijaEnergentHladjenje
        [Browsable(false)]
        public PrimarnaEnergijaEnergent PrimarnaEnergijaEnergentHladjenje
        {
            get
            {
                return _primarnaEnergijaEnergentHladjenje;
            }
            // Notifies, raises the carrier and calculation events, then writes
            // IdPrimarnaEnergijaEnergenti2 immediately.
            set
            {
                if (_primarnaEnergijaEnergentHladjenje != value)
                {
                    _primarnaEnergijaEnergentHladjenje = value;
                    OnPropertyValueChanged();
                    OnVrstaGorivaHladjenjaChanged();
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdPrimarnaEnergijaEnergenti2"));
                }
            }
        }
        /// <summary>
        /// Database column for the cooling carrier; 0 when none is selected.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdPrimarnaEnergijaEnergenti2
        {
            get
            {
                if (PrimarnaEnergijaEnergentHladjenje != null) { return PrimarnaEnergijaEnergentHladjenje.Id; }
                else return 0;
            }
            set
            {
                PrimarnaEnergijaEnergentHladjenje = PrimarnaEnergijaEnergentCollection.Instance.Find(value);
            }
        }
        [ReadOnly(false)]
        [Browsable(true)]
        [TypeConverter(typeof(cmbPrimarnaEnergijaEnergentHladjenje))]
        [DisplayName("Gorivo za hlađenje")]
        [Description("Energent primarne energije za hlađenje.")]
        [Category("03. Godišnja primarna energija za hlađenje")]
        [DefaultValue("Iz akumulacijskih sustava")]
        public string strPrimarnaEnergijaEnergent2
        {
            get
            {
                if (PrimarnaEnergijaEnergentHladjenje != null)
                {
                    return PrimarnaEnergijaEnergentHladjenje.Naziv;
                }
                else
                {
                    return "";
                }

            }
            set
            {
                // Parses the leading id before the colon and looks up the carrier; the same
                // preconditions as the other string setters apply.
                int n = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PrimarnaEnergijaEnergentHladjenje = PrimarnaEnergijaEnergentCollection.Instance.Find(n);
            }

        }
        [Category("03. Godišnja primarna energija za hlađenje")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Faktor primarne energije")]
        [Description("Faktor primarne energije za hlađenje.")]
        [DefaultValue("0,00")]
        public string StrFaktorEnergijeZaHladjenje
        {
            get
            {
                if (PrimarnaEnergijaEnergentHladjenje != null) { return string.Format("{0:0.00}", PrimarnaEnergijaEnergentHladjenje.Faktor); }
                else { return string.Format("{0:0.00}", 0); }                
            }
        }
        /// <summary>
        /// Factor times Qc, e.g. factor 2.0 and Qc 3000 give 6000 kWh/a; 0 when no cooling carrier
        /// is set.
        /// </summary>
        [Browsable(false)]        
        public double PrimarnaEnergijaZaHladjenje
        {
            get
            {
                if (PrimarnaEnergijaEnergentHladjenje != null)
                {
                    return PrimarnaEnergijaEnergentHladjenje.Faktor * PotrebnaEnergijaZaHladjenje;
                }
                else
                {
                    return 0;
                }
            }
        }
        [Category("03. Godišnja primarna energija za hlađenje")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Energija za hlađenje")]
        [Description("Primarna energija za hlađenje [kWh/a].")]
        [DefaultValue("0,00")]
        public string StrPrimarnaEnergijaZaHladjenje
        {
            get
            {
                return string.Format("{0:0.00}", PrimarnaEnergijaZaHladjenje);
            }
        }
        #endregion

        /// <summary>
        /// Reuses the cached object only while it belongs to the current active zone. If ActiveZona
        /// is not a Zona, the cast yields null and a new object is built on every read.
        /// AzurirajProracun runs on each access, so every read recalculates.
        /// </summary>
        public Proracuni.TermotehnickiSustav.PrimarnaEnergijaObjekta PrimarnaEnergijaObjekta
        {
            get
            {                
                if (_primarnaEnergijaObjekta == null || _primarnaEnergijaObjekta.AktivnaZona == null || _primarnaEnergijaObjekta.AktivnaZona != SharedGlobals.Instance.ActiveZona as Zona)
                {
                    _primarnaEnergijaObjekta = new Proracuni.TermotehnickiSustav.PrimarnaEnergijaObjekta();
                    _primarnaEnergijaObjekta.AktivnaZona = SharedGlobals.Instance.ActiveZona as Zona;
                }
                _primarnaEnergijaObjekta.AzurirajProracun();
                return _primarnaEnergijaObjekta;
            }
        }

        [DataBase(false)]
        [Browsable(false)]
        public double UkupnaPrimarnaEnergija
        {
            get
            {
                // The total is taken from the zone calculation, not from adding the heating and
                // cooling values above, and each read triggers that recalculation.
                return PrimarnaEnergijaObjekta.Zona_E_prim;                
            }
        }
#region UkupnaPrimarnaEnergija_godisnja
        [Browsable(true)]
        [Category("04. Ukupna primarna energija")]
        [ReadOnly(true)]
        [Description("Ukupna primarna energija za grijanje i hlađenje [kWh/a].")]
        [DefaultValue("0,00")]
        [DisplayName("Ukupna primarna energija (kWh/a)")]
        public string StrUkupnaPrimarnaEnergija_godisnja
        {
            get
            {
                return string.Format("{0:0.00}", UkupnaPrimarnaEnergija);
            }
        }
#endregion
#region UkupnaPrimarnaEnergija_m2a
        [Category("04. Ukupna primarna energija")]
        [ReadOnly(true)]
        [Browsable(false)]
        [DefaultValue("0,00")]
        [Description("Ukupna primarna energija za grijanje i hlađenje [kWh/m<sup>2</sup>a].")]
        [DisplayName("E prim")]
        public double UkupnaPrimarnaEnergija_m2a
        {
            get
            {
                // Total divided by the owner's Ak, e.g. 15000 / 120 = 125 kWh/m²a. This is
                // floating-point division, so an Ak of 0 gives Infinity, or NaN when the total is
                // also 0, rather than an exception.
                return UkupnaPrimarnaEnergija / RezultatProracuna.Ak;               
            }
        }
        [Category("04. Ukupna primarna energija")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [DisplayName("E prim")]
        [Description("Ukupna primarna energija za grijanje i hlađenje [kWh/m<sup>2</sup>a].")]
        public string StrUkupnaPrimarnaEnergija_m2a
        {
            get
            {
                return string.Format("{0:0.00}", UkupnaPrimarnaEnergija_m2a);
            }
        }
#endregion
#region UkupnaPrimarnaEnergija_m2a_max
        [Browsable(true)]
        [DisplayName("E prim (max)")]
        [Description("Najveća dopuštena primarna energija za grijanje i hlađenje [kWh/m<sup>2</sup>a].")]
        [DefaultValue("0,00")]
        [Category("04. Ukupna primarna energija")]
        [ReadOnly(true)]
        public string StrUkupnaPrimarnaEnergijaMax_m2a
        {
            get
            {
                // Passes the owner's already formatted limit through unchanged.
                return RezultatProracuna.StrE_prim_max;
            }
        }
#endregion

        #endregion
#region Setup Fields From DB
        /// <summary>
        /// Sets the target table and default selections by fixed ids. It assigns the fields
        /// directly, so no events fire and no UPDATE statements are issued.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "PrimarneEnergije";
            _primarnaEnergijaIzvorGrijanje = PrimarnaEnergijaIzvorCollection.Instance.Find(1);
            _primarnaEnergijaEnergentGrijanje = PrimarnaEnergijaEnergentCollection.Instance.Find(1);
            _primarnaEnergijaIzvorHladjenje = PrimarnaEnergijaIzvorCollection.Instance.Find(4);
            _primarnaEnergijaEnergentHladjenje = PrimarnaEnergijaEnergentCollection.Instance.Find(11);
        }
#endregion
#region Krovni proracun

        public void RefreshProracun()
        {
           
        }
#endregion
#region Events

        //Promjena PrimarnaEnergijaIzvorGrijanje
        public event EventHandler IzvorGrijanjaChanged;
        void OnIzvorGrijanjaChanged()
        {
            // Every raiser follows this pattern: fire only when someone is subscribed and the
            // application is not switching, with this as the sender and null EventArgs.
            if (IzvorGrijanjaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.IsSwitching){ IzvorGrijanjaChanged(this, null); }
        }
        //Promjena PrimarnaEnergijaEnergentGrijanje
        public event EventHandler VrstaGorivaGrijanjaChanged;
        void OnVrstaGorivaGrijanjaChanged()
        {
            if (VrstaGorivaGrijanjaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.IsSwitching) { VrstaGorivaGrijanjaChanged(this, null); }
        }
        //Promjena PrimarnaEnergijaIzvorHladjenje
        public event EventHandler IzvorHladjenjaChanged;
        void OnIzvorHladjenjaChanged()
        {
            if(IzvorHladjenjaChanged!= null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.IsSwitching){ IzvorHladjenjaChanged(this, null);}
        }
        public event EventHandler VrstaGorivaHladjenjaChanged;
        void OnVrstaGorivaHladjenjaChanged()
        {
            if (VrstaGorivaHladjenjaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.IsSwitching) { VrstaGorivaHladjenjaChanged(this, null); }
        }
        //Promjena u proracunu
        private event EventHandler ProracunChange;
        void OnProracunChange()
        {
            if (ProracunChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.IsSwitching) 
            {
                ProracunChange(this, null);
            }
        }
        //Poziva se nakon obavljenog proracuna
        public event EventHandler ProracunChanged;
        /// <summary>
        /// Reached only through the ProracunChange relay, so the IsSwitching check is applied twice
        /// on that path.
        /// </summary>
        void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.IsSwitching) { ProracunChanged(this, null); }
        }
#endregion
#region Private Methods
        /// <summary>
        /// Picks the first carrier listed for the new heating source. Assigning through the string
        /// setter parses the id before the colon and persists the choice, e.g. a first item "7:..."
        /// selects carrier 7. An empty list clears the carrier to null.
        /// </summary>
        private void PrimarnaEnergijaIzvorGrijanje_ProracunChanged(object sender, EventArgs e)
        {             
            string[] items = PrimarnaEnergijaEnergentCollection.Instance.GetListForIzvor(PrimarnaEnergijaIzvorGrijanje);
            string strVal = "";
            if (items.Length > 0)
            {
                int idEnergenta = Convert.ToInt32(items[0].Substring(0, items[0].IndexOf(":")));
                strVal = items[0];
            }
            if (strVal.Length > 0) { StrPrimarnaEnergijaEnergentGrijanje = strVal; }
            else { PrimarnaEnergijaEnergentGrijanje = null; }
        }
        private void PrimarnaEnergija_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();            
        }
#endregion
#region Data Binding Support Classes

        /// <summary>
        /// Dropdown of heating sources. Exclusive values limit the grid to the list, and the
        /// returned strings are what StrPrimarnaEnergijaIzvorGrijanje receives, so they must begin
        /// with the id and a colon.
        /// </summary>
        internal class cmbPrimarnaEnergijaIzvorGrijanje : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<PrimarnaEnergijaIzvor> items = PrimarnaEnergijaIzvorCollection.Instance.GetListForGrijanje();
                string[] columnValues = PrimarnaEnergijaIzvorCollection.Instance.GetIdentifiedColumn<PrimarnaEnergijaIzvor>("Naziv", items,"Id");
                return new TypeConverter.StandardValuesCollection(columnValues);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Same as the heating converter but listing cooling sources, for
        /// strPrimarnaEnergijaIzvorHladjenje.
        /// </summary>
        internal class cmbPrimarnaEnergijaIzvorHladjenje : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<PrimarnaEnergijaIzvor> items = PrimarnaEnergijaIzvorCollection.Instance.GetListForHladjenje();
                string[] columnValues = PrimarnaEnergijaIzvorCollection.Instance.GetIdentifiedColumn<PrimarnaEnergijaIzvor>("Naziv", items,"Id");
                return new TypeConverter.StandardValuesCollection(columnValues);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }//cmbPrimarnaEnergijaIzvorHladjenje

        /// <summary>
        /// The list depends on the edited instance's current heating source. With no source it
        /// returns an empty array, so the dropdown has no entries.
        /// </summary>
        internal class cmbPrimarnaEnergijaEnergentGrijanje : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
               
                string[] columnValues = new string[0];
                if ((context.Instance as PrimarnaEnergija).PrimarnaEnergijaIzvorGrijanje != null)
                {
                    //Generirana je primarnaEnergijaIzvorGrijanje lista
                    List<PrimarnaEnergijaEnergent> items = PrimarnaEnergijaEnergentCollection.Instance.GetListByIzvor((context.Instance as PrimarnaEnergija).PrimarnaEnergijaIzvorGrijanje);
                    columnValues = PrimarnaEnergijaEnergentCollection.Instance.GetIdentifiedColumn<PrimarnaEnergijaEnergent>("Naziv", items, "Id");
                }

                return new TypeConverter.StandardValuesCollection(columnValues);
            }
            
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }//cmbPrimarnaEnergijaEnergentGrijanje
        /// <summary>
        /// Lists carriers valid for the instance's cooling source, or none when no cooling source
        /// is set.
        /// </summary>
        internal class cmbPrimarnaEnergijaEnergentHladjenje : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                
                string[] columnValues = new string[0];
                if ((context.Instance as PrimarnaEnergija).PrimarnaEnergijaIzvorHladjenje != null)
                {
                    //Generirana je primarnaEnergijaIzvorHladjenje lista
                    List<PrimarnaEnergijaEnergent> items = PrimarnaEnergijaEnergentCollection.Instance.GetListByIzvor((context.Instance as PrimarnaEnergija).PrimarnaEnergijaIzvorHladjenje);
                    columnValues = PrimarnaEnergijaEnergentCollection.Instance.GetIdentifiedColumn<PrimarnaEnergijaEnergent>("Naziv", items, "Id");
                }

                return new TypeConverter.StandardValuesCollection(columnValues);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }//cmbPrimarnaEnergijaEnergentHladjenje
        #endregion
    }
}
