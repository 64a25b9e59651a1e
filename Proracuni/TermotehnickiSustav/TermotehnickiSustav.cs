/*
 * Stores one thermo-technical system of a building zone as a database row and works out how much
 * of that zone's heating, cooling and hot-water energy demand the system is expected to cover. A
 * constructor either inserts a new row and takes the generated id, or loads an existing row by id
 * or from an open reader. Each constructor then subscribes the object to its own ProracunChange
 * event. Setting any of the three fractions saves it to the database and raises ProracunChange,
 * whose handler recomputes the monthly heating and cooling shares and then raises ProracunChanged.
 * Annual and monthly demands are not stored here: they are read on each access from the zone's
 * PotrebnaEnergija, PotrebnaEnergijaPTV and Ventilacija objects, looked up by Zona, and the string
 * properties format them to two decimals for a property grid.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections.Generic;
using Basics;
using System.ComponentModel;
using DataBase;
using Proracuni.Zone;
using Proracuni.PotrebnaEnergija;
using Proracuni.KlimatskiPodaci;
using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.PotrebnaEnergija.PTV;
using MjesecneVrijednosti = Basics.MjesecneVrijednosti;

namespace Proracuni.TermotehnickiSustav
{
    /// <summary>
    /// Each instance is tied to one row of V3_TermotehnickiSustavi through Id, and to one zone
    /// through IdZone.
    /// </summary>
    public class TermotehnickiSustav : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// Category names that group the string properties in the property grid: basic data first,
        /// then the energy shares.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";        
        public const string catUdijeliEnergije = "02. Udijeli energije";

        /// <summary>
        /// Static flag shared by every instance; while it is true, OnProracunChange and
        /// OnProracunChanged raise nothing, so fraction changes made during an iterative
        /// calculation do not trigger recomputation or notifications.
        /// </summary>
        public static bool pokrenutIterativniProracun;

        public static bool PokrenutIterativniProracun
        {
            get { return pokrenutIterativniProracun; }
            set { pokrenutIterativniProracun = value; }
        }

        #region "Private vars"
        private int _id;        
        private Zona _zona;        
        private string _defaultName = "Termotehnički sustav";        
        private string _naziv;        
        private double _udioEnergijeGrijanjaZaZonu;        
        private double _udioEnergijeHladenjaZaZonu;        
        private double _udioEnergijePTVZaZonu;        
        /// <summary>
        /// Monthly heating and cooling shares, allocated with 12 entries by SetupFields and
        /// overwritten in place on each recomputation, so the same array instances are handed out
        /// every time.
        /// </summary>
        private float[] _udioQ_H_nd_m;        
        private float[] _udioQ_C_nd_m;        
        /// <summary>
        /// Monthly hot-water shares; unlike the two arrays above, only the Q_W_m_udio getter fills
        /// this one, and the ProracunChange handler does not.
        /// </summary>
        private double[] _udioQ_W_m = new double[12];
        /// <summary>
        /// ProracunChange is raised after a fraction changes; ProracunChanged is raised after the
        /// monthly shares have been recomputed in response.
        /// </summary>
        public event EventHandler ProracunChange;
        public event EventHandler ProracunChanged;
        #endregion

        #region "Constructor"

        /// <summary>
        /// New system: SetupFields runs first, so the table name, name and default fractions are
        /// set before CreateSQLInsert reads this object, and the id comes from the row just
        /// inserted.
        /// </summary>
        public TermotehnickiSustav(Zona zona) 
        {
            SetupFields();
            // Assigned to the field rather than the Zona property, so the setter's UPDATE is not
            // issued before the row exists.
            _zona = zona;
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();
        }

        /// <summary>
        /// Loads by id; if no row matches, the object keeps the SetupFields defaults and Id stays
        /// 0, but it is still subscribed to its event.
        /// </summary>
        public TermotehnickiSustav(int Id) 
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
            SubscribeEvents();
        }
       
        /// <summary>
        /// The reader must already be positioned on a row, since no Read is called here; the caller
        /// keeps ownership of the reader and closes it.
        /// </summary>
        public TermotehnickiSustav(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
        }

        #endregion

        #region "Properties"
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Termotehnički sustav"; } }

        [AutoIncrement(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true, "V3_TermotehnickiSustavi")]
        [Browsable(true)]        
        public int Id
        {
            get { return _id; }
            // Only a different value is stored, and only then is a property change raised.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [Description("Zona kojoj pripada toplinski gubitak.")]
        [DisplayName("Zona")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        [DefaultValue("")]
        public string strZona
        {
            get
            {
                // With no zone assigned, the grid shows an empty string.
                if (Zona != null)
                    return Zona.NazivZone;
                return "";
            }
            set
            {
                // Expects text that starts with a number and a colon, and uses that number minus
                // one as a zero-based index into ZonaCollection; for example "3: Prizemlje"
                // selects index 2. Text without a colon makes Substring fail. The assignment goes
                // through the Zona setter, so the new zone is also saved.
                int idx = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                Zona = ZonaCollection.Instance[idx];
            }
        }

        [Browsable(false)]
        [ForeignKey("Zone", typeof(Zona))]
        [DataBase(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public int IdZone
        {
            get
            {
                // 0 stands for no zone; the setter resolves an Id through ZonaCollection.Find.
                if (Zona != null)
                    return Zona.Id;
                return 0;
            }
            set
            {
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public Zona Zona
        {
            get
            {
                return _zona;
            }
            set
            {
                if (_zona != value)
                {
                    _zona = value;
                    OnPropertyValueChanged();
                    // The UPDATE of the IdZone column reads the IdZone getter, which takes its
                    // value from the zone that was just assigned.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        [Browsable(false)]
        public PotrebnaEnergija.PotrebnaEnergija PotrebnaEnergija
        {
            get
            {
                // Looked up on every access by the current zone rather than cached, so it follows
                // zone changes; the same holds for Ventilacija and PotrebnaEnergijaPTV below.
                return PotrebnaEnergijaCollection.Instance.GetObjectByZone(Zona);
            }
        }

        [Browsable(false)]
        public Ventilacija Ventilacija
        {
            get
            {
                return VentilacijaCollection.Instance.GetObjectByZone(Zona);
            }
        }

        [Browsable(false)]
        public PotrebnaEnergijaPTV PotrebnaEnergijaPTV
        {
            get
            {
                return PotrebnaEnergijaPTV_Collection.Instance.GetObjectByZone(Zona);
            }
        }

        [Browsable(false)]
        public float[] Theta_e_m
        {
            get
            {
                // Requires a zone to be assigned, because it reads straight through Zona.
                return Zona.Theta_e_m;
            }
        }

        [DataBase(true)]
        [Description("Naziv termotehničkog sustava.")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [DisplayName("Naziv")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string Naziv
        {
            // An empty stored name shows as the default name. The setter ignores both an unchanged
            // value and the default name text, and saves only a real rename.
            get { if (_naziv != "") return _naziv; return _defaultName; }
            set
            {
                if (_naziv != value)
                {
                    if (_defaultName != value)
                    {
                        _naziv = value;
                        OnPropertyValueChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                    }
                }
            }
        }

        [Browsable(false)]
        public double Dg 
        {
            get
            {
                // Days inside the heating season, as computed by the zone's hourly calculation
                // (SatniProracun); Dng below is the count outside the season.
                return PotrebnaEnergija.SatniProracun.D_UnutarSezone;
            } 
        }

        [DisplayName("d g")]
        [Description("Broj dana unutar sezone grijanja, d<sub>grijanje</sub> [dan].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrDg
        {
            get
            {
                // Formats with two decimals using the current culture's decimal separator; the
                // other Str properties do the same.
                return string.Format("{0:0.00}", Dg);
            }
        }

        [Browsable(false)]
        public double Dng
        {
            get
            {
                return PotrebnaEnergija.SatniProracun.D_IzvanSezone;
            }
        }

        [Browsable(true)]
        [DisplayName("d ng")]
        [Description("Broj dana izvan sezone grijanja, d<sub>izv.grijanja</sub> [dan].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        public string StrDng
        {
            get
            {
                return string.Format("{0:0.00}", Dng);
            }
        }

        [DisplayName("t d")]
        [Description("Dnevni broj sati rada sustava t<sub>d</sub>.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrT_d
        {
            get
            {
                // Daily operating hours and weekly operating days come directly from the zone, not
                // from this system.
                return string.Format("{0:0.00}", Zona.ZonaT_d);
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("d use,tj")]
        [Description("Broj dana rada sustava u tjednu d<sub>use,tj</sub>.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrD_use_tj
        {
            get
            {
                return string.Format("{0:0.00}", Zona.ZonaD_use_tj);
            }
        }

        [Browsable(false)]
        public double Q_H_nd 
        {
            get
            {
                // Annual heating demand of the whole zone; the share this system covers is
                // Q_H_nd_udio.
                return PotrebnaEnergija.SatniProracun.Q_H_nd_a;
            }
        }

        [ReadOnly(false)]
        [DisplayName("Q H,nd")]
        [Description("Ukupna potrebna toplinska energija za grijanje zone pri kontinuiranom/nekontinuiranom radu u periodu grijanja, Q <sub>H,nd</sub> [kWh].")]
        [DefaultValue("0,00")]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrQ_H_nd 
        {
            get
            {
                return string.Format("{0:0.00}", Q_H_nd);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double UdioEnergijeGrijanjaZaZonu
        {
            get { return _udioEnergijeGrijanjaZaZonu; }
            set
            {
                if (_udioEnergijeGrijanjaZaZonu != value)
                {
                    // The field is set before OnProracunChange because the handler recomputes the
                    // monthly shares from this field. Only after that is the new value written to
                    // the database.
                    _udioEnergijeGrijanjaZaZonu = value;                    
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UdioEnergijeGrijanjaZaZonu"));
                }
            }
        }

        [Description("Udio energije za grijanje koja se očekuje od ovog termotehničkog sustava [-]. Vrijednost između 0 i 1.")]
        [DisplayName("Q H,nd koef")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrUdioEnergijeGrijanjaZaZonu
        {
            get
            {
                return string.Format("{0:0.00}", UdioEnergijeGrijanjaZaZonu);
            }
            set
            {
                // Text that does not parse, or a value outside 0 to 1 such as 1.5, is silently
                // ignored and the old fraction is kept.
                double val = 0.0;
                if (double.TryParse(value, out val))
                {
                    if ((val >= 0.0) && (val <= 1.0)) UdioEnergijeGrijanjaZaZonu = val;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_nd_udio
        {
            get
            {
                // For example, 12000 kWh annual demand with a fraction of 0.25 gives 3000 kWh
                // expected from this system.
                return Q_H_nd * UdioEnergijeGrijanjaZaZonu;
            }
        }

        [ReadOnly(false)]
        [DisplayName("Q H,nd,exp")]
        [Description("Udio energije za grijanje zone pri kontinuiranom/nekontinuiranom radu u periodu grijanja Q<sub>H,nd,exp</sub> koja se očekuje od termotehničkog sustava [kWh].")]
        [DefaultValue("0,00")]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrQ_H_nd_udio
        {
            get
            {
                return string.Format("{0:0.00}", Q_H_nd_udio);
           }
        }

        [Browsable(false)]
        public float[] Q_H_nd_m_udio
        {
            get
            {
                // Recomputed on every read, so the value reflects the current fraction even when
                // the events were suppressed. Callers get the shared internal array, which later
                // reads overwrite.
                AzurirajQ_H_nd_m_udio();
                return _udioQ_H_nd_m;
            }
        }

        [Description("Udio energije po mjesecima za grijanje zone koji se očekuje od termotehničkog sustava [kWh].")]
        [DisplayName("Q H,nd,m,exp")]
        [DefaultValue("")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [TypeConverter(typeof(GenericMjesecniConverter))]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [Hidable(true)]
        public MjesecneVrijednosti Mjesecni_Q_H_nd_m_udio
        {
            get
            {
                // Wraps a freshly recomputed monthly array so that GenericMjesecniConverter can
                // show it as an expandable row.
                return new MjesecneVrijednosti(Q_H_nd_m_udio, 2);
            }
        }

        [Browsable(false)]
        public double Q_W
        {
            get
            {
                // Annual hot-water demand of the zone, taken from the zone's PotrebnaEnergijaPTV
                // object.
                return PotrebnaEnergijaPTV.Q_W;
            }
        }

        [DisplayName("Q W")]
        [Description("Potrebna godišnja toplinska energija za pripremu PTV, Q <sub>W</sub> [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrQ_W
        {
            get
            {
                return string.Format("{0:0.00}", Q_W);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double UdioEnergijePTVZaZonu
        {
            get { return _udioEnergijePTVZaZonu; }
            set
            {
                if (_udioEnergijePTVZaZonu != value)
                {
                    // Same order as the heating fraction: store the value, raise ProracunChange,
                    // raise the property change, then save the column.
                    _udioEnergijePTVZaZonu = value;                    
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UdioEnergijePTVZaZonu"));
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("Q W koef")]
        [Description("Udio energije za PTV koja se očekuje od ovog termotehničkog sustava [-].")]
        [DefaultValue("0,00")]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrUdioEnergijePTVZaZonu
        {
            get
            {
                return string.Format("{0:0.00}", UdioEnergijePTVZaZonu);
            }
            set
            {
                double val = 0.0;
                if (double.TryParse(value, out val))
                {
                    if ((val >= 0.0) && (val <= 1.0)) UdioEnergijePTVZaZonu = val;
                }
            }
        }

        [Browsable(false)]
        public double Q_W_udio
        {
            get
            {
                // Annual hot-water share, for example 4000 kWh × 0.5 = 2000 kWh.
                return Q_W * UdioEnergijePTVZaZonu;
            }
        }

        [Browsable(false)]
        public double[] Q_W_m_udio
        {
            get
            {
                // The hot-water monthly shares exist only through this getter, which refills the
                // array on each read.
                Azuriraj_Q_W_m_udio();
                return _udioQ_W_m;
            }
        }

        [DisplayName("Q W,nd,exp")]
        [Description("Udio potrebne godišnje toplinske energije za pripremu PTV Q<sub>W,nd,exp</sub> koja se očekuje od termotehničkog sustava [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrQ_W_udio
        {
            get
            {
                return string.Format("{0:0.00}", Q_W_udio);
            }
        }

        [Browsable(false)]
        public double Q_W_g_udio
        {
            get
            {
                // In-season hot-water demand scaled by the same PTV fraction; Q_W_ng_udio below
                // does the same for the part outside the season.
                return PotrebnaEnergijaPTV.Q_W_g * UdioEnergijePTVZaZonu;
            }
        }

        [DisplayName("Q W,nd,g,exp")]
        [Description("Udio potrebne godišnje toplinske energije za pripremu PTV u sezoni grijanja koja se očekuje od termotehničkog sustava. Q<sub>W,nd,g,exp</sub> [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrQ_W_g_udio
        {
            get
            {
                return string.Format("{0:0.00}", Q_W_g_udio);
            }
        }

        [Browsable(false)]
        public double Q_W_ng_udio
        {
            get
            {
                return PotrebnaEnergijaPTV.Q_W_ng * UdioEnergijePTVZaZonu;
            }
        }

        [DisplayName("Q W,nd,ng,exp")]
        [Description("Udio potrebne godišnje toplinske energije za pripremu PTV izvan sezone grijanja koja se očekuje od termotehničkog sustava. Q<sub>W,nd,ng,exp</sub> [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrQ_W_ng_udio
        {
            get
            {
                return string.Format("{0:0.00}", Q_W_ng_udio);
            }
        }

        [Browsable(false)]
        public double Q_C_nd
        {
            get
            {
                // Annual cooling demand of the zone, taken from the hourly calculation.
                return PotrebnaEnergija.SatniProracun.Q_C_nd_a;
            }
        }

        [Category(catUdijeliEnergije)]
        [Description("Potrebna godišnja toplinska energija za hlađenje, Q<sub>C,nd</sub> [kWh].")]
        [DisplayName("Q C,nd")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrQ_C_nd
        {
            get
            {
                return string.Format("{0:0.00}", Q_C_nd);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double UdioEnergijeHladenjaZaZonu
        {
            get { return _udioEnergijeHladenjaZaZonu; }
            set
            {
                if (_udioEnergijeHladenjaZaZonu != value)
                {
                    // The field is stored before OnProracunChange so that the recomputed monthly
                    // cooling shares use the new fraction.
                    _udioEnergijeHladenjaZaZonu = value;                    
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UdioEnergijeHladenjaZaZonu"));
                }
            }
        }

        [DisplayName("Q C,nd koef")]
        [Description("Udio energije za hlađenje koja se očekuje od ovog termotehničkog sustava [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrUdioEnergijeHladenjaZaZonu
        {
            get
            {
                return string.Format("{0:0.00}", UdioEnergijeHladenjaZaZonu);
            }
            set
            {
                double val = 0.0;
                if (double.TryParse(value, out val))
                {
                    if ((val >= 0.0) && (val <= 1.0)) UdioEnergijeHladenjaZaZonu = val;
                }
            }
        }

        [Browsable(false)]
        public double Q_C_nd_udio
        {
            get
            {
                // Annual cooling share, for example 5000 kWh × 0.4 = 2000 kWh.
                return Q_C_nd * UdioEnergijeHladenjaZaZonu;
            }
        }

        [Category(catUdijeliEnergije)]
        [Description("Udio ukupne potrebne toplinske energije za hlađenje Q<sub>C,nd,exp</sub>[-].")]
        [DisplayName("Q C,nd,exp")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrQ_C_nd_udio
        {
            get
            {
                return string.Format("{0:0.00}", Q_C_nd_udio);
            }
        }

        [Browsable(false)]
        public float[] Q_C_nd_m_udio
        {
            get
            {
                // Recomputed on every read, like the heating array, and returned as the shared
                // internal instance.
                AzurirajQ_C_nd_m_udio();
                return _udioQ_C_nd_m;
            }
        }

        [Description("Udio energije po mjesecima za hlađenje zone koji se očekuje od termotehničkog sustava [kWh].")]
        [DisplayName("Q C,nd,m,exp")]
        [DefaultValue("")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [TypeConverter(typeof(GenericMjesecniConverter))]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [Hidable(true)]
        public MjesecneVrijednosti Mjesecni_Q_C_nd_m_udio
        {
            get
            {
                return new MjesecneVrijednosti(Q_C_nd_m_udio, 2);
            }
        }

        [Browsable(false)]
        public float K_v
        {
            get
            {
                // The mechanical ventilation coefficients for heating and cooling are shown as
                // they are; none of the fractions scale them.
                return Ventilacija.MehanickaVentilacija.K_v;
            }
        }

        [Description("Udio toplinskog opterećenja koje pokriva mehanička ventilacija za režim grijanja [-].")]
        [DisplayName("k v,H")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrK_v
        {
            get
            {
                return string.Format("{0:0.00}", K_v);
            }
        }

        [Browsable(false)]
        public float K_v_C
        {
            get
            {
                return Ventilacija.MehanickaVentilacija.K_v_C;
            }
        }

        [DisplayName("k v,C")]
        [Description("Udio toplinskog opterećenja koje pokriva mehanička ventilacija za režim hlađenja [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catUdijeliEnergije)]
        [Browsable(true)]
        public string StrK_v_C
        {
            get
            {
                return string.Format("{0:0.00}", K_v_C);
            }
        }
        #endregion

        #region "Private functions"       
        private void FillObject(DbDataReader dr)
        {
            try 
            { 
                // InitializeObject fills this object from the current row of the reader; any
                // exception passes on to the caller unchanged.
                InitializeObject(this, dr); 
            }
            catch (Exception) 
            { 
                throw; 
            }
        }
        #endregion

        #region "Public functions"
        /// <summary>
        /// Removes this object's own event handler, then deletes the database row of the object
        /// passed in.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            string sql = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(sql);
            objectToDispose = null;
        }        
        #endregion

        #region "Priate Functions"
        private void SetupFields()
        {
            // Every fraction starts at 1.0, meaning a new system is expected to cover the zone's
            // whole heating, cooling and hot-water demand until a user changes it.
            CorrespondingTable = "V3_TermotehnickiSustavi";
            _naziv = "Termotehnički sustav";
            _udioEnergijeGrijanjaZaZonu = 1.0;
            _udioEnergijeHladenjaZaZonu = 1.0;
            _udioEnergijePTVZaZonu = 1.0;
            _udioQ_H_nd_m = new float[12];
            _udioQ_C_nd_m = new float[12];
        }

        private void SubscribeEvents()
        {
            // Self-subscription makes a fraction change recompute the monthly shares. A second
            // call would add the handler again, so the constructors call it only once each.
            this.ProracunChange += new EventHandler(TermotehničkiSustav_ProračunChange);
        }

        public void UnsubscribeEvents()
        {
            // Removing with a new delegate works because delegates compare equal when they have
            // the same target and method.
            this.ProracunChange -= new EventHandler(TermotehničkiSustav_ProračunChange);
        }

        
        private void OnProracunChange()
        {
            if (ProracunChange != null)
            {
                // Fires only when the global event switch is on, the application is not loading a
                // form and no iterative calculation is running; otherwise the cached monthly
                // arrays are refreshed only when their getters are read.
                if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormLoad && (TermotehnickiSustav.PokrenutIterativniProracun==false))
                {
                    ProracunChange(this, null);
                }
            }
        }

        private void OnProracunChanged()
        {
            if (ProracunChanged != null)
            {
                // Uses the same three conditions as ProracunChange, so the two events are
                // suppressed together.
                if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormLoad && (TermotehnickiSustav.PokrenutIterativniProracun==false))
                {
                    ProracunChanged(this, null);
                }
            }
        }

        private void TermotehničkiSustav_ProračunChange(object sender, EventArgs e)
        {
            // Recomputes before raising ProracunChanged, so listeners of that event read updated
            // monthly arrays.
            AzurirajProracun();
            OnProracunChanged();
        }

        private void AzurirajProracun()
        {
            // Refreshes heating and cooling only; the hot-water monthly array is left to its
            // getter.
            AzurirajQ_H_nd_m_udio();
            AzurirajQ_C_nd_m_udio();
        }

        private void AzurirajQ_H_nd_m_udio()
        {
            for (int i = 0; i < 12; i++)
            {
                // Each month is scaled by the fraction cast to float; for example, 800 kWh in
                // January with 0.5 stores 400.
                this._udioQ_H_nd_m[i] = this.PotrebnaEnergija.SatniProracun.Q_H_nd_m[i] * (float)this.UdioEnergijeGrijanjaZaZonu;
            }
        }

        private void AzurirajQ_C_nd_m_udio()
        {
            for (int i = 0; i < 12; i++)
            {
                this._udioQ_C_nd_m[i] = this.PotrebnaEnergija.SatniProracun.Q_C_nd_m[i] * (float)this.UdioEnergijeHladenjaZaZonu;
            }
        }

        private void Azuriraj_Q_W_m_udio()
        {
            for (int i = 0; i < 12; i++)
            {
                // The hot-water monthly array stays in double and needs no cast.
                this._udioQ_W_m[i] = this.PotrebnaEnergijaPTV.Q_W_m[i] * this.UdioEnergijePTVZaZonu;
            }
        }

        /// <summary>
        /// metoda koja primarno služi za iznalaženje godišnjih Qh,nd; Qh,nd,adj; Qc,nd; i Qc,nd,adj Vrijednost za klimatske podatke vntg je obračunata kao omjer djelova mjeseca unutar sezone grijanja
        /// iznos za vntg,ng je obračunata kao omjer djelova mjeseca izvan sezone grijanja
        /// </summary>
        public static double IzracunajSezonskuVrijednost(double[] mjesecneVrijednosti, float[] l_m, bool unutarSezone)
        {
            // Month i is weighted by the part of it inside the season, l_m[i] / BrojDana, or the
            // part outside it, (BrojDana − l_m[i]) / BrojDana. For a 31-day month with l_m = 10
            // and a monthly value of 310, the month adds 100 inside the season and 210 outside.
            double iznosSezonskeVrijednosti = 0;
            double udioMjeseca = 0;
            // Both input arrays and this month list are indexed 0 to 11 together, so each must
            // have at least 12 entries.
            List<Mjesec> listaMjeseci = Proracuni.KlimatskiPodaci.MjesecCollection.Instance.GetListaMjeseca();

            for (int i = 0; i < 12; i++)
            {
                if (unutarSezone == true) udioMjeseca = l_m[i] / listaMjeseci[i].BrojDana;
                else udioMjeseca = (listaMjeseci[i].BrojDana - l_m[i]) / listaMjeseci[i].BrojDana;
                iznosSezonskeVrijednosti += mjesecneVrijednosti[i] * udioMjeseca;
            }

            return iznosSezonskeVrijednosti;
        }
        #endregion

        /// <summary>
        /// Returns the same fixed label for every value it converts, while the
        /// ExpandableObjectConverter base lets the grid expand the row into the individual monthly
        /// values.
        /// </summary>
        internal class GenericMjesecniConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, 
               System.Globalization.CultureInfo culture, object value, 
               Type destType)
            {
                return "Mjesečne vrijednosti";
            }
        }
    }
}
