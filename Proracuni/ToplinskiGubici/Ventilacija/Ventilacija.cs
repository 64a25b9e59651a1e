/*
 * Holds the ventilation heat-loss calculation for one zone. It is a row in V2_Ventilacije linked
 * to a Zona, and it combines the hourly results of its Infiltracija, Prozracivanje and
 * MehanickaVentilacija parts into 12×24 hourly grids, daily and monthly totals, and monthly
 * coefficients. The constructors load or insert the row, allocate the hourly grids and subscribe
 * to static change events. When this object's zone is the active one, any of those events runs
 * AzurirajProracun, which refreshes the three parts first and then recomputes the combined results
 * in a fixed order. The result arrays are created once and returned by reference, so readers see
 * each recalculation in place, and every recalculation ends with OnPropertyValueChanged and the
 * ProracunChanged event.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using DataBase;
using Basics;

using Proracuni.Zone;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class Ventilacija: Logika, IDatabaseObject, IUnsubscribe
    {
        #region ObjectName

        /// <summary>
        /// Hidden from every property view; the name is fixed text and is not read from the
        /// database.
        /// </summary>
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get { return "Ventilacijski sustav"; }
        }

        #endregion

		#region Kategorija 01. Osnovni podaci

        public const string catOsnovniPodaci = "01. Osnovni podaci";
        #region Id

        /// <summary>
        /// Database key, filled by GetLastInsertedId after an insert or by InitializeObject when
        /// loading; nothing outside the class can set it.
        /// </summary>
        private int _id;
        [DataBase(true)]
        [AutoIncrement(true)]
        [PrimaryKey(true, "V2_Ventilacije")]
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("#")]
        [Category("01. Osnovni podaci")]
        [Description("Identifikacijski broj.")]
        public int Id
        {
            get { return _id; }
            private set
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        #endregion
        #region Zona
        /// <summary>
        /// Display form of the zone. The setter takes the number before the first ':' as a 1-based
        /// position, so "3: ..." selects ZonaCollection.Instance[2]. A value without ':' makes
        /// IndexOf return -1 and Substring throw ArgumentOutOfRangeException, and a non-integer
        /// prefix makes Convert.ToInt32 throw.
        /// </summary>
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        [DefaultValue("")]
        [DisplayName("Zona")]
        [Category(catOsnovniPodaci)]
        [Description("Zona kojoj pripada ventilacija.")]
        public string strZona
        {
            get
            {
                if (Zona != null) return Zona.NazivZone;
                else return "";
            }
            set
            {
                int rb = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                Zona = ZonaCollection.Instance[rb];
            }
        }

		/// <summary>
		/// Stored foreign key that reads 0 when no zone is set. Writing it looks the zone up by Id
		/// and goes through the Zona setter, so a changed zone is also written back to the
		/// database.
		/// </summary>
		[DataBase(true)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [ForeignKey("Zone", typeof(Proracuni.Zone.Zona))]
        public int IdZone
        {
            get
            {
                if (Zona != null) return Zona.Id;
                else return 0;
            }
            set 
            {
                Zona = ZonaCollection.Instance.Find(value);
            }
        } 

        private Proracuni.Zone.Zona _zona;
		/// <summary>
		/// Each change of zone immediately writes IdZone to the database; assigning the zone it
		/// already has does nothing.
		/// </summary>
		[GlavniProjektVisible(false)]
		[EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public Proracuni.Zone.Zona Zona
        {
            get { return _zona; }
            set 
            {
                if (_zona != value)
                {
                    _zona = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        #endregion
        #region Infiltracija, Prozracivanje, MehanickaVentilacija

        /// <summary>
        /// Fetched from InfiltracijaCollection on first read and subscribed once, so its
        /// ProracunChanged events trigger this object's recalculation; later reads return the
        /// cached instance.
        /// </summary>
        private Infiltracija _infiltracija;
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public Infiltracija Infiltracija
        {
            get
            {
                if (_infiltracija == null)
                {
                    _infiltracija = InfiltracijaCollection.Instance.GetInfiltracija(this);
                    _infiltracija.ProracunChanged += new EventHandler(DefaultHandler_ProracunChange);
                }
                return _infiltracija;
            }
        }

        /// <summary>
        /// Fetched from ProzracivanjeCollection on first read and cached afterwards.
        /// </summary>
        private Prozracivanje _prozracivanje;
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public Prozracivanje Prozracivanje
        {
            get
            {
                if (_prozracivanje == null)
                {
                    _prozracivanje = ProzracivanjeCollection.Instance.GetProzracivanje(this);
                }
                return _prozracivanje;
            }
        }

        /// <summary>
        /// Also subscribes to the ProtokZraka sub-object, so a change of either the mechanical
        /// ventilation or its air flow recalculates this object.
        /// </summary>
        private MehanickaVentilacija _mehanickaVentilacija;
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public MehanickaVentilacija MehanickaVentilacija
        {
            get
            {
                if (_mehanickaVentilacija == null)
                {
                    _mehanickaVentilacija = MehanickaVentilacijaCollection.Instance.GetMehanickaVentilacija(this);
                    _mehanickaVentilacija.ProracunChanged += new EventHandler(DefaultHandler_ProracunChange);
                    _mehanickaVentilacija.ProtokZraka.ProracunChanged += new EventHandler(DefaultHandler_ProracunChange);
                }
                return _mehanickaVentilacija;
            }
        }

        #endregion
        #region H_Ve_H
        #region Koeficijenti ventilacijske izmjene topline [W/K]

        /// <summary>
        /// Monthly heating coefficients, index 0 to 11, filled by Azuriraj_H_Ve; the array is
        /// created once and returned by reference.
        /// </summary>
        private float[] _h_Ve_H = new float[12];

        [Browsable(false)]
        public float[] H_Ve_H
        {
            get
            {
                return _h_Ve_H;
            }
        }
        #endregion

        #region  H_Ve_H_os

        /// <summary>
        /// Sum of the infiltration, window and mechanical heating values, set by Azuriraj_H_Ve_os;
        /// the private setter leaves recalculation as the only writer.
        /// </summary>
        private float _h_Ve_H_os;

        [Browsable(false)]
        public float H_Ve_H_os
        {
            get { return _h_Ve_H_os; }
            private set
            {
                if (_h_Ve_H_os != value)
                {
                    _h_Ve_H_os = value;

                }
            }
        }


        /// <summary>
        /// Two-decimal text for the property grid, e.g. 12.345 shows as 12.35, with the decimal
        /// separator taken from the current culture.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        [DefaultValue("0,00")]
        [DisplayName("H Ve,H")]
        [Category("01. Osnovni podaci")]
        [Description("Koeficijent ventilacijske izmjene topline koji uzima u obzir samo broj izmjena zraka u prostoru (osjetna toplina) za period grijanja, H <sub>Ve,H</sub> [W/K].")]
        public string StrH_Ve_H_os
        {
            get
            {
                return string.Format("{0:0.00}", H_Ve_H_os);
            }
        }

        #endregion
        #endregion
        #region H_Ve_C

        #region Properties

        /// <summary>
        /// Cooling counterpart of H_Ve_H, filled in the same loop of Azuriraj_H_Ve.
        /// </summary>
        private float[] _h_Ve_C = new float[12];
        [Browsable(false)]
        public float[] H_Ve_C
        {
            get
            {
                return _h_Ve_C;
            }
        }

        #endregion
        #region GodišnjiPodaci

        /// <summary>
        /// Cooling sum, set alongside H_Ve_H_os in Azuriraj_H_Ve_os.
        /// </summary>
        private float _h_Ve_C_os;
        [Browsable(false)]
        public float H_Ve_C_os
        {
            get { return _h_Ve_C_os; }
            private set
            {
                if (_h_Ve_C_os != value)
                {
                    _h_Ve_C_os = value;

                }
            }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        [DefaultValue("0,00")]
        [DisplayName("H Ve,C")]
        [Category(catOsnovniPodaci)]
        [Description("Koeficijent ventilacijske izmjene topline koji uzima u obzir samo broj izmjena zraka u prostoru (osjetna toplina) za period grijanja, H <sub>Ve,C</sub> [W/K].")]
        public string StrH_Ve_C_os
        {
            get
            {
                return string.Format("{0:0.00}", H_Ve_C_os);
            }
        }
        #endregion
        #endregion
        
        #region Tv_mech
        #region Properties

        /// <summary>
        /// Per-month count of hours with nonzero mechanical heating flow, written in place by
        /// Azuriraj_Tv_mech.
        /// </summary>
        private float[] _tv_mech_H = new float[12];
        [Browsable(false)]
        public float[] Tv_mech_H
        {
            get
            {
                return _tv_mech_H;
            }
            private set
            {
                if (_tv_mech_H != value)
                {
                    _tv_mech_H = value;

                }
            }
        }
        /// <summary>
        /// Per-month value of the zone's ZonaTv_mech minus Tv_mech_H, see Azuriraj_Tv_mech.
        /// </summary>
        private float[] _tv_mech_C = new float[12];
        [Browsable(false)]
        public float[] Tv_mech_C
        {
            get
            {
                return _tv_mech_C;
            }
            private set
            {
                if (_tv_mech_C != value)
                {
                    _tv_mech_C = value;

                }
            }
        }

        #endregion

        #endregion

        #endregion

        #region Browsable
        /// <summary>
        /// Pass-through views of the parts' hourly grids; each read can trigger the lazy creation
        /// of the part it comes from.
        /// </summary>
        [Browsable(false)]
        public double[][] Q_Ve_inf_H_Satni
        {
            get { return Infiltracija.Q_Ve_inf_H_Satni; }
        }
        [Browsable(false)]
        public double[][] Q_Ve_inf_C_Satni
        {
            get { return Infiltracija.Q_Ve_inf_C_Satni; }
        }
        [Browsable(false)]
        public double[][] Q_Ve_win_H_Satni
        {
            get { return Prozracivanje.Q_Ve_win_H_Satni; }
        }
        [Browsable(false)]
        public double[][] Q_Ve_win_C_Satni
        {
            get { return Prozracivanje.Q_Ve_win_C_Satni; }
        }
        [Browsable(false)]
        public double[][] Q_H_Ve_mech_Satni
        {
            get { return MehanickaVentilacija.ShemaProracun.Q_H_Ve_mech_Satni; }
        }
        [Browsable(false)]
        public double[][] Q_C_Ve_mech_Satni
        {
            get { return MehanickaVentilacija.ShemaProracun.Q_C_Ve_mech_Satni; }
        }


        /// <summary>
        /// Combined hourly grids owned by this object. The field initializer creates the 12 month
        /// slots and InicijalizirajSatnePodatke adds the inner 24-hour arrays, so SetupFields must
        /// run before any read.
        /// </summary>
        private double[][] _q_Ve_H_Satni = new double[12][];
        [Browsable(false)]
        public double[][] Q_Ve_H_Satni
        {
            get { return _q_Ve_H_Satni; }
        }
        private double[][] _q_Ve_C_Satni = new double[12][];
        [Browsable(false)]
        public double[][] Q_Ve_C_Satni
        {
            get { return _q_Ve_C_Satni; }
        }

        [Browsable(false)]
        public float[][] H_H_Ve_mech_Satni
        {
            get { return MehanickaVentilacija.ShemaProracun.H_H_Ve_mech_Satni; }
        }
        [Browsable(false)]
        public float[][] H_C_Ve_mech_Satni
        {
            get { return MehanickaVentilacija.ShemaProracun.H_C_Ve_mech_Satni; }
        }
        /// <summary>
        /// Hourly sums of the heating coefficients, allocated the same way as Q_Ve_H_Satni.
        /// </summary>
        private float[][] _h_Ve_H_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_Ve_H_Satni
        {
            get { return _h_Ve_H_Satni; }
        }


        private float[][] _h_Ve_C_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_Ve_C_Satni
        {
            get { return _h_Ve_C_Satni; }
        }

        /// <summary>
        /// Daily and monthly totals, backed by the arrays under Variables and updated in place.
        /// </summary>
        [Browsable(false)]
        public double[] Q_Ve_H_day
        {
            get { return _q_Ve_H_day; }
        }
        [Browsable(false)]
        public double[] Q_Ve_C_day
        {
            get { return _q_Ve_C_day; }
        }

        [Browsable(false)]
        public double[] Q_Ve_H
        {
            get { return _q_Ve_H; }
        }

        [Browsable(false)]
        public double[] Q_Ve_C
        {
            get { return _q_Ve_C; }
        }

        #endregion      

        #region Variables

        /// <summary>
        /// One entry per month. The day totals sum the 24 hourly values, and the monthly totals
        /// multiply those by the month's day count.
        /// </summary>
        private double[] _q_Ve_H_day = new double[12];
        private double[] _q_Ve_C_day = new double[12];

        private double[] _q_Ve_H = new double[12];
        private double[] _q_Ve_C = new double[12];

        #endregion

        #region Constructor and Infrastructure Methods

        /// <summary>
        /// Creates a new row for the given zone. The field is set directly so the Zona setter's
        /// UPDATE does not run before the INSERT, and the generated key is read back right after
        /// the insert.
        /// </summary>
        public Ventilacija(Proracuni.Zone.Zona zona)
        {
            SetupFields();
            _zona = zona;
            String query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();

        }

        /// <summary>
        /// Loads one row by key. If no row matches, the object keeps its defaults (Id 0, no zone)
        /// but still subscribes to events.
        /// </summary>
        public Ventilacija(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = " + "'" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);

            }
            dr.Close();
            SubscribeEvents();
        }

        /// <summary>
        /// Fills the object from the current row of a reader the caller has already advanced with
        /// Read; the reader is neither advanced nor closed here.
        /// </summary>
        public Ventilacija(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();

        }

        /// <summary>
        /// Exceptions from InitializeObject reach the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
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
        /// Detaches this object from the static events and deletes the database row of
        /// objectToDispose.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            //Delete from database
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;

        }



        /// <summary>
        /// Runs first in every constructor, because the Id query needs the table name and any
        /// calculation needs the hourly arrays to exist.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "V2_Ventilacije";
            InicijalizirajSatnePodatke();

        }

        /// <summary>
        /// The events are static, so each instance stays referenced by them until UnsubscribeEvents
        /// runs; every notification reaches DefaultHandler_ProracunChange.
        /// </summary>
        private void SubscribeEvents()
        {
            Proracuni.Zone.Zona.VrijemeRadaChanged += new EventHandler(DefaultHandler_ProracunChange);
            ToplinskiDobici.ToplinskiDobitakCollection.ProracunChanged += new EventHandler(DefaultHandler_ProracunChange);
            TransmisijskiGubici.TransmisijskiGubitakCollection.ProracunChanged += new EventHandler(DefaultHandler_ProracunChange);
            Proracuni.Zone.ZonaCollection.ObujamGrijanogZrakaChanged += new EventHandler(DefaultHandler_ProracunChange);
            ToplinskiGubitak.TipProracunaVentilacijeChanged += new EventHandler(DefaultHandler_ProracunChange);
        }

        /// <summary>
        /// Removing a new delegate for the same method and target detaches the one added in
        /// SubscribeEvents.
        /// </summary>
        public void UnsubscribeEvents()
        {
            Proracuni.Zone.Zona.VrijemeRadaChanged -= new EventHandler(DefaultHandler_ProracunChange);
            ToplinskiDobici.ToplinskiDobitakCollection.ProracunChanged -= new EventHandler(DefaultHandler_ProracunChange);
            TransmisijskiGubici.TransmisijskiGubitakCollection.ProracunChanged -= new EventHandler(DefaultHandler_ProracunChange);
            Proracuni.Zone.ZonaCollection.ObujamGrijanogZrakaChanged -= new EventHandler(DefaultHandler_ProracunChange);
             ToplinskiGubitak.TipProracunaVentilacijeChanged -= new EventHandler(DefaultHandler_ProracunChange);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The parts are refreshed before the combined results because AzurirajProracunUkupno reads
        /// their hourly grids. Azuriraj_H_Ve_os comes after Azuriraj_H_Ve_mech_os because it sums
        /// that value.
        /// </summary>
        public void AzurirajProracun()
        {
            ToplinskiGubici.ToplinskiGubitakCollection.Instance.GetObjectByZone(Zona);
            MehanickaVentilacija.ProtokZraka.AzurirajProracun();
            MehanickaVentilacija.DovedeniZrak.AzurirajProracun();
            MehanickaVentilacija.OdvedeniZrak.AzurirajProracun();
            Infiltracija.AzurirajProracun();
            Prozracivanje.AzurirajProracun();
            MehanickaVentilacija.Azuriraj_H_Ve_mech_os(); 
            Azuriraj_H_Ve_os();
            MehanickaVentilacija.AzurirajProracun();
            AzurirajProracunUkupno();
            // Notifications go out only after all arrays hold the new values.
            OnPropertyValueChanged();
            OnProracunChanged();
        }

        /// <summary>
        /// Order matters: the daily totals need the hourly grids, the monthly totals need the daily
        /// ones, and Azuriraj_H_Ve needs the monthly totals.
        /// </summary>
        public void AzurirajProracunUkupno()
        {
            Azuriraj_Q_Ve_H_Satni();
            Azuriraj_Q_Ve_C_Satni();
            Azuriraj_H_Ve_H_Satni();
            Azuriraj_H_Ve_C_Satni();
            Azuriraj_Q_Ve_day();
            Azuriraj_Q_Ve();
            Azuriraj_H_Ve();
            Azuriraj_Tv_mech();
        }


        /// <summary>
        /// Allocates 24 hourly slots per month in the four grids this object owns; the grids read
        /// from the parts are not touched.
        /// </summary>
        private void InicijalizirajSatnePodatke()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_Ve_H_Satni[i] = new double[24];
                Q_Ve_C_Satni[i] = new double[24];
                H_Ve_H_Satni[i] = new float[24];
                H_Ve_C_Satni[i] = new float[24];
            }
        }

        #region Q_Ve_H_Satni

        /// <summary>
        /// The hourly total is the plain sum of the infiltration, window and mechanical values for
        /// the same month and hour.
        /// </summary>
        private double Izracunaj_Q_Ve_H_Satni(double q_Ve_inf_H, double q_Ve_win_H, double q_H_Ve_mech)
        {

            double q_Ve_H = 0;
            q_Ve_H = q_Ve_inf_H + q_Ve_win_H + q_H_Ve_mech;
            return (q_Ve_H);

        }
        /// <summary>
        /// Each hourly read goes through the part properties, so every part grid must have 12×24
        /// entries.
        /// </summary>
        private void Azuriraj_Q_Ve_H_Satni()
        {
            for (int mjRedni = 0; mjRedni < 12; mjRedni++)
                for (int sat = 0; sat < 24; sat++)

                    Q_Ve_H_Satni[mjRedni][sat] = Izracunaj_Q_Ve_H_Satni(Q_Ve_inf_H_Satni[mjRedni][sat], Q_Ve_win_H_Satni[mjRedni][sat], Q_H_Ve_mech_Satni[mjRedni][sat]);
        }
        #endregion
        #region Q_Ve_C_Satni

        private double Izracunaj_Q_Ve_C_Satni(double q_Ve_inf_C, double q_Ve_win_C, double q_C_Ve_mech)
        {

            double q_Ve_C = 0;
            q_Ve_C = q_Ve_inf_C + q_Ve_win_C + q_C_Ve_mech;
            return (q_Ve_C);

        }
        private void Azuriraj_Q_Ve_C_Satni()
        {
            for (int mjRedni = 0; mjRedni < 12; mjRedni++)
                for (int sat = 0; sat < 24; sat++)
                    Q_Ve_C_Satni[mjRedni][sat] = Izracunaj_Q_Ve_C_Satni(Q_Ve_inf_C_Satni[mjRedni][sat], Q_Ve_win_C_Satni[mjRedni][sat], Q_C_Ve_mech_Satni[mjRedni][sat]);
        }
        #endregion
        #region H_Ve_H_Satni

        /// <summary>
        /// The heating coefficient per hour is the sum of the three parts' coefficients.
        /// </summary>
        private float Izracunaj_H_Ve_H_Satni(float h_Ve_inf, float h_Ve_win, float h_H_Ve_mech, double q_Ve)
        {

            float h_Ve_H = 0;
            h_Ve_H = h_Ve_inf + h_Ve_win + h_H_Ve_mech;
            return (h_Ve_H);

        }

        private void Azuriraj_H_Ve_H_Satni()
        {
            for (int mjRedni = 0; mjRedni < 12; mjRedni++)
                for (int sat = 0; sat < 24; sat++)
                    H_Ve_H_Satni[mjRedni][sat] = Izracunaj_H_Ve_H_Satni(Infiltracija.H_Ve_inf_H_Satni[mjRedni][sat], Prozracivanje.H_Ve_win_H_Satni[mjRedni][sat], H_H_Ve_mech_Satni[mjRedni][sat], Q_Ve_H_Satni[mjRedni][sat]);
        }
        #endregion
        #region H_Ve_C_Satni

        /// <summary>
        /// Same sum for cooling, but a result rejected by NumberIsValid is stored as 0.
        /// </summary>
        private float Izracunaj_H_Ve_C_Satni(float h_Ve_inf, float h_Ve_win, float h_H_Ve_mech, double q_Ve)
        {

            float h_Ve_C = 0;
            h_Ve_C = h_Ve_inf + h_Ve_win + h_H_Ve_mech;
            if (!SharedGlobals.NumberIsValid(h_Ve_C)) h_Ve_C = 0f;
            return (h_Ve_C);

        }

        private void Azuriraj_H_Ve_C_Satni()
        {
            for (int mjRedni = 0; mjRedni < 12; mjRedni++)
                for (int sat = 0; sat < 24; sat++)
                    H_Ve_C_Satni[mjRedni][sat] = Izracunaj_H_Ve_C_Satni(Infiltracija.H_Ve_inf_C_Satni[mjRedni][sat], Prozracivanje.H_Ve_win_C_Satni[mjRedni][sat], H_C_Ve_mech_Satni[mjRedni][sat], Q_Ve_C_Satni[mjRedni][sat]);
        }
        #endregion
        #region H_Ve_os

        /// <summary>
        /// Shared by the heating and cooling sums; an invalid result becomes 0 instead of reaching
        /// the display.
        /// </summary>
        private float Izracunaj_H_Ve_os(float h_Ve_inf, float h_Ve_win, float h_Ve_mech)
        {
            float h_Ve_os = 0f;
            h_Ve_os = h_Ve_inf + h_Ve_win + h_Ve_mech;
            if (!SharedGlobals.NumberIsValid(h_Ve_os)) h_Ve_os = 0f;
            return h_Ve_os;

        }

        private void Azuriraj_H_Ve_os()
        {
            H_Ve_H_os = Izracunaj_H_Ve_os(Infiltracija.H_Ve_inf_H_os, Prozracivanje.H_Ve_win_H_os, MehanickaVentilacija.H_Ve_mech_H_os);
            H_Ve_C_os = Izracunaj_H_Ve_os(Infiltracija.H_Ve_inf_C_os, Prozracivanje.H_Ve_win_C_os, MehanickaVentilacija.H_Ve_mech_C_os);

        }
        #endregion
        #region Izracunaj Q_Ve_day
        /// <summary>
        /// Adds the 24 hourly values of one month, e.g. 24 hours of 1.5 each give 36.
        /// </summary>
        private double Izracunaj_Q_Ve_day(double[] q_Ve_H_satni)
        {
            double q_Ve_H_day = 0;
            for (int sat = 0; sat < 24; sat++)
            {
                q_Ve_H_day += q_Ve_H_satni[sat];
            }
            return (q_Ve_H_day);
        }

        private void Azuriraj_Q_Ve_day()
        {
            for (int redMj = 0; redMj < 12; redMj++)
            {
                Q_Ve_H_day[redMj] = Izracunaj_Q_Ve_day(Q_Ve_H_Satni[redMj]);
                Q_Ve_C_day[redMj] = Izracunaj_Q_Ve_day(Q_Ve_C_Satni[redMj]);
            }
        }
        #endregion
        #region Azuriraj_Q_Ve

        /// <summary>
        /// Scales each daily total by the month's day count, e.g. 36 per day in a 31-day month
        /// gives 1116.
        /// </summary>
        private void Azuriraj_Q_Ve()
        {
            Proracuni.KlimatskiPodaci.Mjesec mjesec;
            for (int rbrMj = 0; rbrMj < 12; rbrMj++)
            {
                mjesec = Proracuni.KlimatskiPodaci.MjesecCollection.Instance[rbrMj];
                Q_Ve_H[rbrMj] = Q_Ve_H_day[rbrMj] * mjesec.BrojDana;
                Q_Ve_C[rbrMj] = Q_Ve_C_day[rbrMj] * mjesec.BrojDana;
            }
        }
        #endregion
        #region  Azuriraj_H_Ve

        /// <summary>
        /// Returns |1000·q / ((theta_int − theta_e)·24·d)|. For example, q = 720, theta_int = 20,
        /// theta_e = 5 and d = 30 give 720000 / 10800 ≈ 66.67. Equal temperatures make the float
        /// division yield infinity or NaN, and any result NumberIsValid rejects becomes 0.
        /// </summary>
        private float Izracunaj_H_Ve(float q_Ve_H, float theta_int, float theta_e, int d)
        {
            float h_Ve_mech = 0f;
            h_Ve_mech = Math.Abs((1000 * q_Ve_H) / ((theta_int - theta_e) * 24 * d));
            if (!SharedGlobals.NumberIsValid(h_Ve_mech)) h_Ve_mech = 0f;
            return (h_Ve_mech);

        }

        /// <summary>
        /// The indoor temperatures come from the mechanical ventilation scheme and are the same for
        /// every month; the outdoor one is the project city's value for each month.
        /// </summary>
        private void Azuriraj_H_Ve()
        {
            Proracuni.KlimatskiPodaci.Mjesec mjesec;
            float theta_int_H = MehanickaVentilacija.ShemaProracun.Theta_int_H;
            float theta_int_C = MehanickaVentilacija.ShemaProracun.Theta_int_C;
            float theta_e;

            for (int rbrMj = 0; rbrMj < 12; rbrMj++)
            {
                mjesec = Proracuni.KlimatskiPodaci.MjesecCollection.Instance[rbrMj];
                theta_e = ProjectNew.logNewProject.Instance.Grad.MjesecnaVanjskaTemperatura[rbrMj];
                H_Ve_H[rbrMj] = Izracunaj_H_Ve((float) Q_Ve_H[rbrMj], theta_int_H, theta_e, mjesec.BrojDana);
                H_Ve_C[rbrMj] = Izracunaj_H_Ve((float) Q_Ve_C[rbrMj], theta_int_C, theta_e, mjesec.BrojDana);
            }
        }


        #endregion
        #region Azuriraj_Tv_mech
        /// <summary>
        /// Counts, per month, the hours whose mechanical heating flow is nonzero; e.g. 10 such
        /// hours give Tv_mech_H = 10. Tv_mech_C is ZonaTv_mech minus that count, so 24 − 10 = 14
        /// when ZonaTv_mech is 24. Both entries are reset first because the count accumulates.
        /// </summary>
        private void Azuriraj_Tv_mech()
        {
            float theta_int = Zona.ZonaTv_mech;
            for (int redMj = 0; redMj < 12; redMj++)
            {
                Tv_mech_H[redMj] = 0;
                Tv_mech_C[redMj] = 0;
                for (int sat = 0; sat < 24; sat++)
                    if (MehanickaVentilacija.ShemaProracun.Q_H_Ve_mech_Satni[redMj][sat]!= 0)
                        Tv_mech_H[redMj]+= 1;

                Tv_mech_C[redMj] = theta_int - Tv_mech_H[redMj];
            }
        }
        #endregion

        #endregion

        #region EventHandleri

        #region DefaultHandler

        /// <summary>
        /// Recalculates only for the zone selected as active; the other instances ignore the event
        /// and keep their last results.
        /// </summary>
        void DefaultHandler_ProracunChange(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) AzurirajProracun();
        }

        #endregion

        #endregion

        #region Event ProracunChanged
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Suppressed while the database is being initialized; sent with this as the sender and
        /// null arguments.
        /// </summary>
        private void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DatabaseInitialization)
                ProracunChanged(this, null);
        }
        #endregion

        #region GenericConverter
        /// <summary>
        /// Makes every value show as empty text, whatever the destination type, while the property
        /// stays expandable.
        /// </summary>
        internal class GenericConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                return "";
            }
        }
        #endregion



    }
}
