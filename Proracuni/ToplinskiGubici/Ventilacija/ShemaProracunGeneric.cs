using Basics;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Klasa koja sadrži nova pravila za proračun energetskih performansi po HRN EN 16798-9:2017
    /// </summary>
    public class ShemaProracunGeneric : Logika
    {
        #region Constants

        /// <summary>
        /// gustoća zraka [kg/m<sup>3</sup>], točno (HR NA 12831-1.2012)
        /// </summary>
        private const float _ro_a = 1.2F; //[kg/m3]

        /// <summary>
        /// Specifični toplinski kapacitet zraka [kJ/kgK], točno (HR NA 12831-1.2012, str. 20, napomena 1)
        /// </summary>
        private const float _c_pa = 1.01F; //[kJ/kgK]

        #endregion Constants

        /// <summary>
        /// C#: Hei_Ve_opa_m
        /// F#: ObjectTypes.catEnergyNeedMechanicalVentilation()
        /// </summary>
        public const string catPotrebnaToplina = "Potrebna toplina zbog mehaničke ventilacije";

        #region Private fields

        /// <summary>
        /// C#: Hei_Ve_opa_modul
        /// F#: missing
        /// </summary>
        private MehanickaVentilacija _mehanickaVentilacija;

        #region Satni podaci

        /// <summary>
        /// C#: toplina_TUV_modul
        /// F#: missing
        /// </summary>
        private float _h_int_H;

        /// <summary>
        /// C#: toplina_TUV_modul
        /// F#: missing
        /// </summary>
        private float _h_int_C;

        /// <summary>
        /// Temperatura zraka vanjskog okoliša u mjesecu m promatranoj zgradi, kada je proračun satni, [°C].<p/>
        /// C#: teta_e_12 <p/>
        /// F#: missing
        /// </summary>
        private float[][] _theta_e_Satni = new float[12][];

        /// <summary>
        /// - phd - vodena para u prostoriji
        /// </summary>
        private float[][] _p_d_Satni = new float[12][];

        /// <summary>
        /// - Udio vlage zraka (x) prema zraku u prostoriji
        /// </summary>
        private float[][] _x_e_Satni = new float[12][];

        /// <summary>
        /// - Entalpija toplog zraka
        /// </summary>
        private float[][] _h_e_Satni = new float[12][];

        /// <summary>
        /// - Q_tr,H za svaki sat
        /// </summary>
        private double[][] _q_tr_H_Satni = new double[12][];

        // Izlazni podaci:

        /// <summary>
        /// - Q_tr,C za svaki sat
        /// </summary>
        private double[][] _q_tr_C_Satni = new double[12][];

        /// <summary>
        /// - Q_H,gn za svaki sat
        /// </summary>
        private double[][] _q_H_gn_Satni = new double[12][];

        /// <summary>
        /// - Q_C,gn za svaki sat
        /// </summary>
        private double[][] _q_C_gn_Satni = new double[12][];

        /// <summary>
        /// - Q_H,Ve za svaki sat
        /// </summary>
        private double[][] _q_H_Ve_mech_Satni = new double[12][];

        /// <summary>
        /// - Q_C,Ve za svaki sat
        /// </summary>
        private double[][] _q_C_Ve_mech_Satni = new double[12][];

        /// <summary>
        /// - θ H,Ve,mech,sup za svaki sat
        /// </summary>
        private float[][] _theta_mech_sup_H_Satni = new float[12][];

        /// <summary>
        /// - θ C,Ve,mech,sup za svaki sat
        /// </summary>
        private float[][] _theta_mech_sup_C_Satni = new float[12][];

        /// <summary>
        /// - h H,Ve,mech za svaki sat
        /// </summary>
        private float[][] _h_H_Ve_mech_Satni = new float[12][];

        /// <summary>
        /// - h C,Ve,mech za svaki sat
        /// </summary>
        private float[][] _h_C_Ve_mech_Satni = new float[12][];

        /// <summary>
        /// - h H,Ve,mech,sup za svaki sat
        /// </summary>
        private float[][] _h_mech_sup_H_Satni = new float[12][];

        /// <summary>
        /// - h C,Ve,mech,sup za svaki sat
        /// </summary>
        private float[][] _h_mech_sup_C_Satni = new float[12][];

        /// <summary>
        /// - h C,Ve,pom za svaki sat
        /// </summary>
        private float[][] _h_pom_C_Satni = new float[12][];

        /// <summary>
        /// - h H,Ve,pom za svaki sat
        /// </summary>
        private float[][] _h_pom_H_Satni = new float[12][];

        /// <summary>
        /// Vektor komponenti toplinske snage koju za pojedini sat u promatranom mjesecu isporučuje/preuzima komponenta za dogrijavanje/predhlađivanje zraka za mehaničku ventilaciju [kWh/m2].<p/>
        /// C#: Q_mrec_za_mjesece_satno <p/>
        /// F#: missing
        /// </summary>
        private float[][] _q_heater_Satni = new float[12][];

        /// <summary>
        /// Vektor komponenti toplinske snage koju za pojedini sat u promatranom mjesecu isporučuje/preuzima komponenta za dogrijavanje/predhlađivanje zraka za mehaničku ventilaciju [kWh/m2].<p/>
        /// C#: Q_mrec_za_mjesece_satno <p/>
        /// F#: missing
        /// </summary>
        private float[][] _q_cool_Satni = new float[12][];

        /// <summary>
        /// Vektor komponenti toplinske snage koju za pojedini sat u promatranom mjesecu isporučuje/preuzima komponenta za dogrijavanje/predhlađivanje zraka za mehaničku ventilaciju [kWh/m2].<p/>
        /// C#: Q_mrec_za_mjesece_satno <p/>
        /// F#: missing
        /// </summary>
        private float[][] _q_steam_Satni = new float[12][];

        /// <summary>
        /// - Koristi se za definiranje uređaja za rekuperaciju topline
        /// </summary>
        private bool[][] _koristiShemuGrijanja = new bool[12][];

        /// <summary>
        /// - Δh_opt,rec,H za svaki sat
        /// </summary>
        private double[][] _delta_h_opt_rec_H = new double[12][];

        /// <summary>
        /// - Δh_opt,rec,C za svaki sat
        /// </summary>
        private double[][] _delta_h_opt_rec_C = new double[12][];

        /// <summary>
        /// Vektor elemenata koji sadrži specifičnu entalpiju [KJ/kg] zraka koji ulazi u zonu za pojedini sat.<p/>
        /// C#: h_rec_out_za_mjesece_satno <p/>
        /// F#: missing
        /// </summary>
        private double[][] _h_rec_out_H = new double[12][];

        /// <summary>
        /// Vektor elemenata koji sadrži specifičnu entalpiju [KJ/kg] zraka koji ulazi u zonu za pojedini sat.<p/>
        /// C#: h_rec_out_za_mjesece_satno <p/>
        /// F#: missing
        /// </summary>
        private double[][] _h_rec_out_C = new double[12][];

        #endregion Satni podaci

        #endregion Private fields

        #region Constructors

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mehanickaVentilacija"></param>
        public ShemaProracunGeneric(MehanickaVentilacija mehanickaVentilacija) :
            base()
        {
            // Arrays are allocated before the ventilation object is stored and before events are
            // hooked. Any override of SetupFields or InicijalizirajSatnePodatke therefore runs
            // while _mehanickaVentilacija is still null.
            SetupFields();
            _mehanickaVentilacija = mehanickaVentilacija;

            // This adds a handler to the static ShemaVentilacijeChanged event, so the event holds
            // a reference to this instance. UnsubscribeEvents must be called when the instance is
            // discarded, or the handler keeps firing for it.
            SubscribeEvents();
        }

        #endregion Constructors

        #region Field setup

        /// <summary>
        /// Subscribe for events
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            MehanickaVentilacija.ShemaVentilacijeChanged +=
                new EventHandler(ShemaProracunGeneric_ShemaVentilacijeChanged);
        }

        /// <summary>
        /// Unsubscribe from events
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            // A new delegate over the same instance method compares equal, so this removes the
            // handler added in SubscribeEvents.
            MehanickaVentilacija.ShemaVentilacijeChanged -=
                new EventHandler(ShemaProracunGeneric_ShemaVentilacijeChanged);
        }

        /// <summary>
        /// Dodjela početnih vrijednosti svih potrebnih polja
        /// </summary>
        protected virtual void SetupFields()
        {
            // Every per-hour array must exist before any AzurirajProracun overload indexes into
            // it.
            InicijalizirajSatnePodatke();
        }

        #endregion Field setup

        #region Properties

        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get { return "Proračun potrebne energije za mehaničku ventilaciju"; }
        }

        [Browsable(true)]
        [Description("Shema sustava ventilacije.")]
        [DisplayName("Shema sustava ventilacije")]
        [DefaultValue("Shema 1")]
        [Category(catPotrebnaToplina)]
        [ReadOnly(false)]
        public string StrShemaVentilacije
        {
            get
            {
                // This returns an empty string when no scheme is chosen, so the property grid
                // shows a blank instead of throwing.
                if (MehanickaVentilacija.ShemaVentilacije != null)
                    return MehanickaVentilacija.ShemaVentilacije.Naziv;
                else
                    return "";
            }
        }

        [Browsable(false)]
        public MehanickaVentilacija MehanickaVentilacija
        {
            get { return _mehanickaVentilacija; }
        }

        [Browsable(false)]
        public Infiltracija Infiltracija
        {
            // This is looked up on every read through the collection singleton, so it reflects the
            // current state of that collection.
            get { return InfiltracijaCollection.Instance.GetInfiltracija(MehanickaVentilacija.Ventilacija); }
        }

        [Browsable(false)]
        public Prozracivanje Prozracivanje
        {
            get { return ProzracivanjeCollection.Instance.GetProzracivanje(MehanickaVentilacija.Ventilacija); }
        }

        [Browsable(false)]
        public Proracuni.KlimatskiPodaci.Grad Grad
        {
            // The climate data comes from the single active project, not from the zone. All hourly
            // outdoor temperature and humidity reads go through here.
            get { return Proracuni.ProjectNew.logNewProject.Instance.Grad; }
        }

        [Browsable(false)]
        public ToplinskiDobici.ToplinskiDobitak ToplinskiDobitak
        {
            get { return ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(MehanickaVentilacija.Ventilacija.Zona); }
        }

        [Browsable(false)]
        public Proracuni.PotrebnaEnergija.PotrebnaEnergija PotrebnaEnergija
        {
            get { return Proracuni.PotrebnaEnergija.PotrebnaEnergijaCollection.Instance.GetObjectByZone(MehanickaVentilacija.Ventilacija.Zona); }
        }

        [Browsable(false)]
        public Zone.VrijemeRada VrijemeRada
        {
            get { return MehanickaVentilacija.Ventilacija.Zona.VrijemeRada; }
        }

        [Browsable(false)]
        public Zone.Zona Zona
        {
            get { return MehanickaVentilacija.Ventilacija.Zona; }
        }

        /// <summary>
        /// relativna vlažnost zraka prostorije zgrade,uzeta tabelarno u ovisnosti o unutarnjoj temperaturi zgrade,
        /// ali maksimalna vrijednost je 65%,jer preko nje prema normativima ne smije visoka za održavanje udobnosti,pa u proračunu se unosi samo θw ili RH, φw
        /// </summary>
        [Browsable(false)]
        public float Theta_w
        {
            get { return MehanickaVentilacija.Theta_w; }
        }

        /// <summary>
        /// Apsolutna vlažnost ubacivanog zraka u periodu grijanja
        /// </summary>
        [Browsable(false)]
        public float X_mech_sup_H
        {
            get { return MehanickaVentilacija.X_mech_sup_H; }
        }

        /// <summary>
        /// temperatura rekuperiranog zraka [°C]
        /// </summary>
        [Browsable(false)]
        public float Theta_rv
        {
            get { return MehanickaVentilacija.Theta_rv; }
        }

        [Browsable(false)]
        public float V_mech_sup_C
        {
            get { return MehanickaVentilacija.DovedeniZrak.V_mech_sup_C; }
        }

        [Browsable(false)]
        public float V_mech_sup_H
        {
            get { return MehanickaVentilacija.DovedeniZrak.V_mech_sup_H; }
        }

        /// <summary>
        /// C#: h_theta_a:5.3<p/>
        /// F# ro_air:3.42
        /// </summary>
        [Browsable(false)]
        public float C_pa
        {
            get { return _c_pa; }
        }


        [DisplayName("C pa")]
        [Category(catPotrebnaToplina)]
        [Browsable(true)]
        [Description("Specifični toplinski kapacitet zraka, C <sub>pa</sub> = 1,01 [kJ/kgK].")]
        [DefaultValue("1,01")]
        [ReadOnly(true)]
        public string StrC_pa
        {
            get { return string.Format("{0:0.00}", C_pa); }
        }

        /// <summary>
        /// C#: h_ro_a:5.3<p/>
        /// F# ro_air:3.42<p/>
        /// gustoća zraka [kg/m<sup>3</sup>], točno (HR NA 12831-1.2012)
        /// </summary>
        [Browsable(false)]
        public float Ro_a
        {
            get { return _ro_a; }
        }

        [DisplayName("ρ a")]
        [Description("Gustoća zraka, ρ<sub>a</sub> = 1,2 [kg/m<sup>3</sup>].")]
        [Browsable(true)]
        [DefaultValue("1,20")]
        [ReadOnly(true)]
        [Category(catPotrebnaToplina)]
        public string StrRo_a
        {
            get { return string.Format("{0:0.00}", Ro_a); }
        }

        /// <summary>
        /// Unutarnja temperatura zraka u periodu grijanja [°C].<p/>
        /// C#: θ<sub>int,H</sub> <p/>
        /// F#: M_hcm.theta_RV
        /// </summary>
        [Browsable(false)]
        public float Theta_int_H
        {
            // Heating set-point comes from the zone's Ti. Izracunaj_H_int_H and the heating
            // ventilation loss use it.
            get { return MehanickaVentilacija.Ventilacija.Zona.Ti; }
        }

        /// <summary>
        /// Unutarnja temperatura zraka u periodu hlađenja [°C].<p/>
        /// C#: θ<sub>int,C</sub> <p/>
        /// F#: M_hcm.theta_RC
        /// </summary>
        [Browsable(false)]
        public float Theta_int_C
        {
            // Cooling set-point comes from the zone's Ti_C. It is separate from Ti, so the two
            // modes can use different indoor temperatures.
            get { return MehanickaVentilacija.Ventilacija.Zona.Ti_C; }
        }

        /// <summary>
        /// //Apsolutna vlažnost ubacivanog zraka u periodu hlađenja
        /// </summary>
        [Browsable(false)]
        public float X_mech_sup_C
        {
            get { return MehanickaVentilacija.X_mech_sup_C; }
        }

        [DefaultValue("0,011")]
        [DisplayName("χ mech,sup,C")]
        [Description("Apsolutna vlažnost ubacivanog zraka u periodu hlađenja, χ<sub>mech,sup,C</sub> [kg/kg].")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Category(catPotrebnaToplina)]
        public string StrX_mech_sup_C
        {
            get { return string.Format("{0:0.0000}", X_mech_sup_C); }
        }

        [Browsable(false)]
        protected float T_h
        {
            // This is the time step in hours. Hourly energies divided by it give mean power over
            // the hour.
            get { return 1; }
        }

        #region Satni podaci

        [Browsable(false)]
        public float[][] P_d_Satni
        {
            get { return _p_d_Satni; }
        }

        [Browsable(false)]
        public float[][] X_e_Satni
        {
            get { return _x_e_Satni; }
        }

        [Browsable(false)]
        public float[][] H_e_Satni
        {
            get { return _h_e_Satni; }
        }

        [Browsable(false)]
        public float H_int_H
        {
            get { return _h_int_H; }
            set
            {
              // The comparison only skips an identical write. There is no change notification, so
              // both branches end in the same state.
              if (_h_int_H != value)
                _h_int_H = value;
            }
        }

        [Browsable(false)]
        public float H_int_C
        {
            get { return _h_int_C; }
            set
            {
                if (_h_int_C != value)
                    _h_int_C = value;
            }
        }

        [Browsable(false)]
        public double[][] Q_H_Ve_mech_Satni
        {
            get { return _q_H_Ve_mech_Satni; }
        }

        [Browsable(false)]
        public double[][] Q_C_Ve_mech_Satni
        {
            get { return _q_C_Ve_mech_Satni; }
        }

        [Browsable(false)]
        public float[][] Theta_mech_sup_H_Satni
        {
            get { return _theta_mech_sup_H_Satni; }
        }

        [Browsable(false)]
        public float[][] Theta_mech_sup_C_Satni
        {
            get { return _theta_mech_sup_C_Satni; }
        }

        [Browsable(false)]
        public float[][] H_H_Ve_mech_Satni
        {
            get { return _h_H_Ve_mech_Satni; }
        }

        [Browsable(false)]
        public float[][] H_C_Ve_mech_Satni
        {
            get { return _h_C_Ve_mech_Satni; }
        }

        [Browsable(false)]
        public virtual float[][] H_mech_sup_H_Satni
        {
            get { return _h_mech_sup_H_Satni; }
        }

        [Browsable(false)]
        public virtual float[][] H_mech_sup_C_Satni
        {
            get { return _h_mech_sup_C_Satni; }
        }

        [Browsable(false)]
        public virtual float[][] H_pom_H_Satni
        {
            get { return _h_pom_H_Satni; }
        }

        [Browsable(false)]
        public virtual float[][] H_pom_C_Satni
        {
            get { return _h_pom_C_Satni; }
        }

        [Browsable(false)]
        public virtual float[][] Q_heater_Satni
        {
            get { return _q_heater_Satni; }
        }

        [Browsable(false)]
        public virtual float[][] Q_cool_Satni
        {
            get { return _q_cool_Satni; }
        }

        [Browsable(false)]
        public virtual float[][] Q_steam_Satni
        {
            get { return _q_steam_Satni; }
        }

        [Browsable(false)]
        public virtual double[][] Delta_h_opt_rec_H
        {
            get { return _delta_h_opt_rec_H; }
        }

        [Browsable(false)]
        public virtual double[][] Delta_h_opt_rec_C
        {
            get { return _delta_h_opt_rec_C; }
        }

        [Browsable(false)]
        public virtual double[][] H_rec_out_H
        {
            get { return _h_rec_out_H; }
        }

        [Browsable(false)]
        public virtual double[][] H_rec_out_C
        {
            get { return _h_rec_out_C; }
        }

        [Browsable(false)]
        public bool[][] KoristiShemuGrijanja
        {
            get { return _koristiShemuGrijanja; }
        }

        #endregion Satni podaci

        #endregion Properties

        #region Initialization

        /// <summary>
        /// This gives a 12 x 24 grid for each series: month index 0..11, hour index 0..23. Both
        /// AzurirajProracun overloads index with these ranges and throw outside them.
        /// </summary>
        protected virtual void InicijalizirajSatnePodatke()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                P_d_Satni[mj] = new float[24];
                X_e_Satni[mj] = new float[24];
                H_e_Satni[mj] = new float[24];
                Q_H_Ve_mech_Satni[mj] = new double[24];
                Q_C_Ve_mech_Satni[mj] = new double[24];
                Theta_mech_sup_H_Satni[mj] = new float[24];
                Theta_mech_sup_C_Satni[mj] = new float[24];
                H_H_Ve_mech_Satni[mj] = new float[24];
                H_C_Ve_mech_Satni[mj] = new float[24];
                H_mech_sup_H_Satni[mj] = new float[24];
                H_mech_sup_C_Satni[mj] = new float[24];
                H_pom_H_Satni[mj] = new float[24];
                H_pom_C_Satni[mj] = new float[24];
                Q_heater_Satni[mj] = new float[24];
                Q_cool_Satni[mj] = new float[24];
                Q_steam_Satni[mj] = new float[24];
                Delta_h_opt_rec_H[mj] = new double[24];
                Delta_h_opt_rec_C[mj] = new double[24];
                H_rec_out_H[mj] = new double[24];
                H_rec_out_C[mj] = new double[24];
                KoristiShemuGrijanja[mj] = new bool[24];
            }
        }

        #endregion Initialization

        #region Public methods

        /// <summary>
        /// This is the full-year pass. Vapour pressure must come before humidity ratio, and
        /// humidity ratio before outdoor enthalpy, because each reads the array the previous step
        /// filled.
        /// </summary>
        public virtual void AzurirajProracun()
        {
            Azuriraj_P_d_Satni();
            Azuriraj_X_e_Satni();
            Azuriraj_H_e_Satni();

            // The indoor enthalpies depend only on set-points and supply humidity, not on the
            // hour. Here both are computed, unlike the per-hour overload, which zeroes the
            // inactive mode.
            Azuriraj_H_int_H();
            Azuriraj_H_int_C();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mjesec"></param>
        /// <param name="sat"></param>
        /// <param name="q_H_nd"></param>
        /// <param name="q_C_nd"></param>
        /// <param name="koristiShemuZaGrijanje">True, ako se koristi shema za period grijanja.</param>
        public virtual void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool koristiShemuZaGrijanje)
        {
            // This reads the city's hourly relative humidity in percent and the outdoor
            // temperature for this month and hour.
            float r_h = Grad.RelativneVlaznostiSatni[mjesec].RelativneVlaznosti[sat];
            float theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];

            // This records which mode was active in this hour, so later steps and subclasses can
            // tell heating hours from cooling hours.
            KoristiShemuGrijanja[mjesec][sat] = koristiShemuZaGrijanje;

            // Same order as the full pass: p_d, then x_e from p_d, then h_e from x_e.
            P_d_Satni[mjesec][sat] = Izracunaj_P_d_Satni(r_h, theta_e);
            X_e_Satni[mjesec][sat] = Izracunaj_X_e_Satni(P_d_Satni[mjesec][sat]);
            H_e_Satni[mjesec][sat] = Izracunaj_H_e_Satni(theta_e, X_e_Satni[mjesec][sat]);

            // Only the active mode's indoor enthalpy is kept. The other is set to 0, so a reader
            // of H_int_H or H_int_C after this call sees the value for this hour only.
            if (koristiShemuZaGrijanje)
            {
                H_int_H = Izracunaj_H_int_H(Theta_int_H, X_mech_sup_H);
                H_int_C = 0;
            }
            else
            {
                H_int_H = 0;
                H_int_C = Izracunaj_H_int_C(Theta_int_C, X_mech_sup_C);
            }
        }

        public virtual void HandleBrowsableAttributeProperties()
        {
        }

        #endregion Public methods

        #region Public Methods

        /// <summary>
        /// Sve komponente u jedinici W/m3
        /// </summary>
        /// <returns></returns>
        public double[] Izracunaj_Q_heater_m()
        {
            // Index is the month 0..11.
            double[] Q_heater_m = new double[12];

            for (int mj = 0; mj < 12; mj++)
            {
                // Sums the 24 hourly values of the month; the second argument is passed through as
                // given.
                Q_heater_m[mj] = SharedGlobals.IzracunajUkupnuVrijednost(Q_heater_Satni[mj], true);
                // A net negative month (the component removed more than it added) is reported as
                // zero heating energy. Cooling below is not clamped, so its sign is kept.
                Q_heater_m[mj] = Math.Max(Q_heater_m[mj], 0);
            }

            return Q_heater_m;
        }

        public double[] Izracunaj_Q_cool_m()
        {
            double[] Q_cool_m = new double[12];

            for (int mj = 0; mj < 12; mj++)
            {
                Q_cool_m[mj] = SharedGlobals.IzracunajUkupnuVrijednost(Q_cool_Satni[mj], true);
            }

            return Q_cool_m;
        }

        #endregion Public Methods

        #region Algoritam

        #region H_int

        /// <summary>
        /// C#: h_Hloss_Ve_int_H
        /// F#: M_HInt
        /// </summary>
        /// <param name="theta_int_H"></param>
        /// <param name="x_mech_sup_H"></param>
        /// <returns></returns>
        public float Izracunaj_H_int_H(float theta_int_H, float x_mech_sup_H)
        {
            float h_int_H = 0;

            // This is moist-air enthalpy in kJ/kg dry air: dry-air heat plus water vapour with
            // 2501 kJ/kg latent heat and 1.86 kJ/kgK vapour heat capacity. Example: 20 °C and x =
            // 0.008 gives 1.01·20 + 0.008·(2501 + 37.2) ≈ 40.5 kJ/kg.
            h_int_H = _c_pa * theta_int_H + x_mech_sup_H * (2501 + 1.86f * theta_int_H);
            // NaN or infinite results fall back to 0, so bad input yields zero enthalpy, not an
            // exception.
            if (!SharedGlobals.NumberIsValid(h_int_H)) h_int_H = 0;

            return h_int_H;
        }

        /// <summary>
        /// C#: h_Hloss_Ve_int_C
        /// F#: M_CInt
        /// </summary>
        /// <param name="theta_int_C"></param>
        /// <param name="x_mech_sup_C"></param>
        /// <returns></returns>
        public float Izracunaj_H_int_C(float theta_int_C, float x_mech_sup_C)
        {
            float h_int_C = 0;

            // This uses the same moist-air enthalpy formula as heating, with the cooling set-point
            // and cooling supply humidity.
            h_int_C = _c_pa * theta_int_C + x_mech_sup_C * (2501 + 1.86f * theta_int_C);
            if (!SharedGlobals.NumberIsValid(h_int_C)) h_int_C = 0;

            return h_int_C;
        }

        private void Azuriraj_H_int_H()
        {
            float theta_int_H = MehanickaVentilacija.Ventilacija.Zona.Ti;

            H_int_H = Izracunaj_H_int_H(theta_int_H, X_mech_sup_H);
        }

        private void Azuriraj_H_int_C()
        {
            float theta_int_C = MehanickaVentilacija.Ventilacija.Zona.Ti_C;

            H_int_C = Izracunaj_H_int_C(theta_int_C, X_mech_sup_C);
        }

        #endregion H_int

        #region P_d

        /// <summary>
        /// C#: P_d
        /// F#: ?
        /// </summary>
        /// <param name="R_H"></param>
        /// <param name="theta_e"></param>
        /// <returns></returns>
        private float Izracunaj_P_d_Satni(float R_H, float theta_e)
        {
            float p_d = 0;

            // This is saturation vapour pressure in Pa from an exponential fit in outdoor
            // temperature, scaled by relative humidity given in percent. Example: 20 °C gives
            // e^(23.621 − 4065/256.25) ≈ e^7.758 ≈ 2343 Pa; at 50 % RH, p_d ≈ 1171 Pa.
            p_d = (R_H / 100) * ((float)Math.Pow(Math.E, (23.621f - (4065 / (theta_e + 236.2506)))));
            // Near −236 °C the exponent's denominator goes to zero. An invalid result becomes 0,
            // which then gives x_e = 0.
            if (!SharedGlobals.NumberIsValid(p_d)) p_d = 0;

            return p_d;
        }

        private void Azuriraj_P_d_Satni()
        {
            float r_h = 0;
            float theta_e = 0;

            for (int mj = 0; mj < 12; mj++)
            {
                for (int h = 0; h < 24; h++)
                {
                    r_h = Grad.RelativneVlaznostiSatni[mj].RelativneVlaznosti[h];
                    theta_e = Grad.TemperatureSatni[mj].Temperature[h];

                    P_d_Satni[mj][h] = Izracunaj_P_d_Satni(r_h, theta_e);
                }
            }
        }

        #endregion P_d

        #region X_e

        /// <summary>
        /// C#: h_x_Ve_mech
        /// F#: ?
        /// </summary>
        /// <param name="p_d"></param>
        /// <returns></returns>
        private float Izracunaj_X_e_Satni(float p_d)
        {
            float x_e = 0;

            // This is the humidity ratio in kg water per kg dry air, with 0.622 as the water/air
            // molar mass ratio and a total pressure of 100000 Pa. Example: p_d = 1171 Pa gives
            // 0.622·1171/98829 ≈ 0.00737.
            x_e = 0.622f * (p_d / (100000 - p_d));
            if (!SharedGlobals.NumberIsValid(x_e)) x_e = 0;

            return x_e;
        }

        private void Azuriraj_X_e_Satni()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                for (int h = 0; h < 24; h++)
                {
                    X_e_Satni[mj][h] = Izracunaj_X_e_Satni(P_d_Satni[mj][h]);
                }
            }
        }

        #endregion X_e

        #region h_e

        /// <summary>
        /// C#: h_h_Ve_mech_sup_pom
        /// F#: M_Vemech
        /// </summary>
        /// <param name="theta_e"></param>
        /// <param name="x_e"></param>
        /// <returns></returns>
        private float Izracunaj_H_e_Satni(float theta_e, float x_e)
        {
            float h_e = 0;

            // Outdoor moist-air enthalpy in kJ/kg. Example: 20 °C and x_e = 0.00737 gives 20.2 +
            // 0.00737·2538.2 ≈ 38.9 kJ/kg.
            h_e = _c_pa * theta_e + x_e * (2501 + 1.86f * theta_e);
            if (!SharedGlobals.NumberIsValid(h_e)) h_e = 0;

            return h_e;
        }

        private void Azuriraj_H_e_Satni()
        {
            float theta_e = 0;

            for (int mj = 0; mj < 12; mj++)
            {
                for (int h = 0; h < 24; h++)
                {
                    // x_e must already be filled for this hour, so Azuriraj_X_e_Satni has to run
                    // first.
                    theta_e = Grad.TemperatureSatni[mj].Temperature[h];

                    H_e_Satni[mj][h] = Izracunaj_H_e_Satni(theta_e, X_e_Satni[mj][h]);
                }
            }
        }

        #endregion h_e

        #region H_Ve_mech

        /// <summary>
        /// C#: h_HVe_mech,8
        /// F#: M_IVemech
        /// </summary>
        /// <param name="q_H_Ve_mech"></param>
        /// <param name="theta_int_H"></param>
        /// <param name="theta_e"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_H_H_Ve_mech_Satni(double q_H_Ve_mech, float theta_int_H, float theta_e, float t)
        {
            float H_H_Ve_mech = 0;

            // Hours with no heating ventilation energy keep a coefficient of 0 rather than being
            // divided.
            if (q_H_Ve_mech > 0)
                H_H_Ve_mech = (float)(1000 * q_H_Ve_mech) / ((theta_int_H - theta_e) * t);

            return H_H_Ve_mech;
        }

        /// <summary>
        /// C#: h_HVe_mech,7
        /// F#: M_ICVemech
        /// </summary>
        /// <param name="q_C_Ve_mech"></param>
        /// <param name="theta_int_C"></param>
        /// <param name="theta_e"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_H_C_Ve_mech_Satni(double q_C_Ve_mech, float theta_int_C, float theta_e, float t)
        {
            float H_C_Ve_mech = 0;

            // There is no sign or zero guard here. In cooling hours θint,C − θe is usually
            // negative, and the sign of the result follows from the energy and that difference
            // together.
            H_C_Ve_mech = (float)(1000 * q_C_Ve_mech) / ((theta_int_C - theta_e) * t);

            return H_C_Ve_mech;
        }

        protected void Azuriraj_H_Ve_mech_Satni()
        {
            float theta_e = 0;

            for (int mj = 0; mj < 12; mj++)
            {
                for (int h = 0; h < 24; h++)
                {
                    theta_e = Grad.TemperatureSatni[mj].Temperature[h];

                    H_H_Ve_mech_Satni[mj][h] = Izracunaj_H_H_Ve_mech_Satni(Q_H_Ve_mech_Satni[mj][h], Theta_int_H, theta_e, T_h);
                    H_C_Ve_mech_Satni[mj][h] = Izracunaj_H_C_Ve_mech_Satni(Q_C_Ve_mech_Satni[mj][h], Theta_int_C, theta_e, T_h);
                }
            }
        }

        /// <summary>
        /// Only the active mode gets a coefficient; the inactive mode is set to 0 for this hour.
        /// </summary>
        protected void Azuriraj_H_Ve_mech_Satni(int indexMjeseca, int indexSata, bool shemaGrijanja)
        {
            float theta_e = Grad.TemperatureSatni[indexMjeseca].Temperature[indexSata];

            if (shemaGrijanja)
            {
                H_H_Ve_mech_Satni[indexMjeseca][indexSata] = Izracunaj_H_H_Ve_mech_Satni(Q_H_Ve_mech_Satni[indexMjeseca][indexSata], Theta_int_H, theta_e, T_h);
                H_C_Ve_mech_Satni[indexMjeseca][indexSata] = 0;
            }
            else
            {
                H_H_Ve_mech_Satni[indexMjeseca][indexSata] = 0;
                H_C_Ve_mech_Satni[indexMjeseca][indexSata] = Izracunaj_H_C_Ve_mech_Satni(Q_C_Ve_mech_Satni[indexMjeseca][indexSata], Theta_int_C, theta_e, T_h);
            }
        }

        #endregion H_Ve_mech

        #region Delta H_opt_rec

        /// <summary>
        /// Δh<sub>opt,rec,H</sub><p/>
        /// Δh<sub>opt,rec,C</sub><p/>
        /// 
        /// C#: Delta_h_opt_rec_mjesecno<p/>
        /// F#: optEnthalpyDifferenceTable
        /// </summary>
        /// <param name="v_mech_sup"></param>
        /// <param name="delta_h_opt"></param>
        /// <param name="v_mech_rec"></param>
        /// <returns></returns>
        protected double Izracunaj_Delta_h_opt_rec_H(double v_mech_sup, double delta_h_opt, double v_mech_rec)
        {
            double delta_h_opt_rec = 0;

            // This is the part of the optimal enthalpy difference carried by supply air, in
            // proportion to supply over supply plus recirculated flow. Example: 800 and 200 m³/h
            // with Δh 5 kJ/kg gives 4 kJ/kg. When both flows are 0, the NaN becomes 0.
            delta_h_opt_rec = v_mech_sup * delta_h_opt / (v_mech_sup + v_mech_rec);
            if (!SharedGlobals.NumberIsValid(delta_h_opt_rec)) delta_h_opt_rec = 0;

            return delta_h_opt_rec;
        }

        /// <summary>
        /// Δh<sub>opt,rec,H</sub><p/>
        /// Δh<sub>opt,rec,C</sub><p/>
        /// 
        /// C#: Delta_h_opt_rec_mjesecno<p/>
        /// F#: optEnthalpyDifferenceTable
        /// </summary>
        /// <param name="v_mech_sup"></param>
        /// <param name="delta_h_opt"></param>
        /// <param name="v_mech_rec"></param>
        /// <returns></returns>
        protected double Izracunaj_Delta_h_opt_rec_C(double v_mech_sup, double delta_h_opt, double v_mech_rec)
        {
            double delta_h_opt_rec = 0;

            delta_h_opt_rec = v_mech_sup * delta_h_opt / (v_mech_sup + v_mech_rec);
            if (!SharedGlobals.NumberIsValid(delta_h_opt_rec)) delta_h_opt_rec = 0;

            return delta_h_opt_rec;
        }

        #endregion Delta H_opt_rec

        #region H_rec_out

        /// <summary>
        /// C#: h_rec_out_mjesecno<p/>
        /// F#: recoveryExhaustAirEnthalpyTable
        /// </summary>
        /// <param name="h_pom"></param>
        /// <param name="delta_h_opt_rec"></param>
        /// <returns></returns>
        protected double Izracunaj_H_rec_out_H(double h_pom, double delta_h_opt_rec)
        {
            double h_rec_out = 0;

            // In heating, the recovery device raises the enthalpy of the air leaving it by Δh.
            h_rec_out = h_pom + delta_h_opt_rec;
            if (!SharedGlobals.NumberIsValid(h_rec_out)) h_rec_out = 0;

            return h_rec_out;
        }

        /// <summary>
        /// C#: h_rec_out_mjesecno<p/>
        /// F#: recoveryExhaustAirEnthalpyTable
        /// </summary>
        /// <param name="h_pom"></param>
        /// <param name="delta_h_opt_rec"></param>
        /// <returns></returns>
        protected double Izracunaj_H_rec_out_C(double h_pom, double delta_h_opt_rec)
        {
            double h_rec_out = 0;

            // In cooling, the recovery device lowers the enthalpy by Δh, hence the subtraction.
            h_rec_out = h_pom - delta_h_opt_rec;
            if (!SharedGlobals.NumberIsValid(h_rec_out)) h_rec_out = 0;

            return h_rec_out;
        }

        #endregion H_rec_out

        #region Theta_mech_sup

        protected float Izracunaj_Korigirani_Theta_mech_sup_H(double h_rec_out, double x_mech_sup)
        {
            float theta_mech_sup = 0;

            // This inverts the moist-air enthalpy formula to get a temperature at a given
            // humidity: θ = (h − 2501x)/(1.01 + 1.86x). Example: h = 40.5 and x = 0.008 gives
            // (40.5 − 20.0)/1.0249 ≈ 20 °C.
            theta_mech_sup = (float)(h_rec_out - 2501 * x_mech_sup) / ((float)(1.01 + 1.86 * x_mech_sup));
            if (!SharedGlobals.NumberIsValid(theta_mech_sup)) theta_mech_sup = 0;

            return theta_mech_sup;
        }

        protected float Izracunaj_Korigirani_Theta_mech_sup_C(double h_rec_out, double x_mech_sup)
        {
            float theta_mech_sup = 0;

            theta_mech_sup = (float)(h_rec_out - 2501 * x_mech_sup) / ((float)(1.01 + 1.86 * x_mech_sup));
            if (!SharedGlobals.NumberIsValid(theta_mech_sup)) theta_mech_sup = 0;

            return theta_mech_sup;
        }

        /// <summary>
        /// The base class applies no correction; schemes with a recovery device override this.
        /// </summary>
        public virtual void Korigiraj_Theta_mech_sup()
        {
        }

        public virtual void Korigiraj_Theta_mech_sup(int indexMjeseca, int indexSata, bool shemaGrijanja)
        {
        }

        #endregion Theta_mech_sup

        #endregion Algoritam

        #region Event Handlers

        private void ShemaProracunGeneric_ShemaVentilacijeChanged(object sender, EventArgs e)
        {
            // A scheme change can alter which properties apply, so visibility is re-evaluated.
            HandleBrowsableAttributeProperties();
        }

        #endregion Event Handlers

        #region CustomTypeDescriptors

        internal class GenericConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destType)
            {
                // This always displays an empty string for the expandable object, so only its
                // child properties show in the grid.
                return "";
            }
        }

        #endregion CustomTypeDescriptors
    }
}
