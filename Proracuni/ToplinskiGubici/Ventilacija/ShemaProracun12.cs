using System;
using System.ComponentModel;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>Shema 12 se koristi za bezregulacijsku vlažnost zraka na potisnoj strani. 
    /// Za tu svrhu se trebaju definirati veličine X_s_min, X_mech_sup_H i X_mech_sup_C</summary>  
    public class ShemaProracun12: ShemaProracunGeneric
    {
        /// <summary>
        /// All hourly arrays are allocated by InicijalizirajSatnePodatke, not here.
        /// </summary>
        public ShemaProracun12(MehanickaVentilacija mehanickaVentilacija) : base(mehanickaVentilacija) { }

    #region Properties

        #region H_reg_out_H_Satni
        private float[][] _h_reg_out_H_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_reg_out_H_Satni
        {
            get { return _h_reg_out_H_Satni; }
        }
        #endregion
        #region X_reg_out_H_Satni
        private float[][] _x_reg_out_H_Satni = new float[12][];
        [Browsable(false)]
        public float[][] X_reg_out_H_Satni
        {
            get { return _x_reg_out_H_Satni; }
        }
        #endregion
        #region Delta_h_steam_Satni
        private float[][] _delta_h_steam_Satni = new float[12][];
        [Browsable(false)]
        public float[][] Delta_h_steam_Satni
        {
            get { return _delta_h_steam_Satni; }
        }
        #endregion
        #region H_pom_H
        /// <summary>
        /// Single value shared by all hours, recomputed from Theta_int_H and X_mech_sup_H.
        /// </summary>
        private float _h_pom_H;
        [Browsable(false)]
        public float H_pom_H
        {
            get { return _h_pom_H; }
            set
            {
                if (_h_pom_H != value)
                {
                    _h_pom_H = value;
                }
            }
        }
        #endregion
        #region Delta_h_opt_H_Satni
        private float[][] _delta_h_opt_H_Satni = new float[12][];
        [Browsable(false)]
        public float[][] Delta_h_opt_H_Satni
        {
            get { return _delta_h_opt_H_Satni; }
        }
        #endregion
        #region H_heater_out_Satni
        private float[][] _h_heater_out_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_heater_out_Satni
        {
            get { return _h_heater_out_Satni; }
        }
        #endregion
        #region Q_heater_Satni
        private float[][] _q_heater_Satni = new float[12][];
        [Browsable(false)]
        public override float[][] Q_heater_Satni
        {
            get { return _q_heater_Satni; }
        }
        #endregion
        #region Q_steam_Satni
        private float[][] _q_steam_Satni = new float[12][];
        [Browsable(false)]
        public override float[][] Q_steam_Satni
        {
            get { return _q_steam_Satni; }
        }
        #endregion
        #region H_reg_out_C_Satni
        private float[][] _h_reg_out_C_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_reg_out_C_Satni
        {
            get { return _h_reg_out_C_Satni; }
        }
        #endregion
        #region X_reg_out_C_Satni
        private float[][] _x_reg_out_C_Satni = new float[12][];
        [Browsable(false)]
        public float[][] X_reg_out_C_Satni
        {
            get { return _x_reg_out_C_Satni; }
        }
        #endregion
        #region H_cool_in_Satni
        /// <summary>
        /// H_cool_in shares the same arrays as H_reg_out_C, so the cooling coil inlet is always the
        /// recuperator outlet, and writing one changes the other.
        /// </summary>
        [Browsable(false)]
        public float[][] H_cool_in_Satni
        {
            get 
            {
                return this.H_reg_out_C_Satni; 
            }
        }
        #endregion
        #region P_s_Theta_rv
        private float _p_s_theta_rv;
        [Browsable(false)]
        public float P_s_Theta_rv
        {
            get { return _p_s_theta_rv; }
            set
            {
                if (_p_s_theta_rv != value)
                {
                    _p_s_theta_rv = value;
                }
            }
        }
        #endregion
        #region X_s_min
        private float _x_s_min;
        [Browsable(false)]
        public float X_s_min
        {
            get { return _x_s_min; }
            set
            {
                if (_x_s_min != value)
                {
                    _x_s_min = value;
                }
            }
        }
        #endregion
        #region Delta_h_opt_C_Satni
        private float[][] _delta_h_opt_C_Satni = new float[12][];
        [Browsable(false)]
        public float[][] Delta_h_opt_C_Satni
        {
            get { return _delta_h_opt_C_Satni; }
        }
        #endregion
        #region H_s_min
        private float _h_s_min;
        [Browsable(false)]
        public float H_s_min
        {
            get { return _h_s_min; }
            set
            {
                if (_h_s_min != value)
                {
                    _h_s_min = value;
                }
            }
        }
        #endregion
        #region M_Satni
        private float[][] _m_Satni = new float[12][];
        [Browsable(false)]
        public float[][] M_Satni
        {
            get { return _m_Satni; }
        }
        #endregion
        #region H_pom_C
        /// <summary>
        /// Single value shared by all hours, recomputed from Theta_int_C and X_mech_sup_C.
        /// </summary>
        private float _h_pom_C;
        [Browsable(false)]
        public float H_pom_C
        {
            get { return _h_pom_C; }
            set
            {
                if (_h_pom_C != value)
                {
                    _h_pom_C = value;
                }
            }
        }
        #endregion
        #region H_need_Satni
        private float[][] _h_need_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_need_Satni
        {
            get { return _h_need_Satni; }
        }
        #endregion
        #region N
        /// <summary>
        /// Holds the last Izracunaj_N result. It is reassigned before each use in the cooling
        /// branches.
        /// </summary>
        private float _n;
        [Browsable(false)]
        public float N
        {
            get { return _n; }
            set
            {
                if (_n != value)
                {
                    _n = value;
                }
            }
        }
        #endregion
        #region H_out_Satni
        private float[][] _h_out_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_out_Satni
        {
            get { return _h_out_Satni; }
        }
        #endregion
        #region Q_h_c_Satni

        private float[][] _q_h_c_Satni = new float[12][];
        [Browsable(false)]
        public float[][] Q_h_c_Satni
        {
            get { return _q_h_c_Satni; }
        }
        #endregion
        #region Q_cool_Satni
        private float[][] _q_cool_Satni = new float[12][];
        [Browsable(false)]
        public override float[][] Q_cool_Satni
        {
            get { return _q_cool_Satni; }
        }
        #endregion
        #region H_contr_Satni
        private float[][] _h_contr_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_contr_Satni
        {
            get { return _h_contr_Satni; }
        }
        #endregion
        #region H_cool_out_Satni
        private float[][] _h_cool_out_Satni = new float[12][];
        [Browsable(false)]
        public float[][] H_cool_out_Satni
        {
            get { return _h_cool_out_Satni; }
        }
        #endregion
        #region X_cool_out_Satni
        private float[][] _x_cool_out_Satni = new float[12][];
        [Browsable(false)]
        public float[][] X_cool_out_Satni
        {
            get { return _x_cool_out_Satni; }
        }
        #endregion
        #region X_mech_sup_C_Satni
        private float[][] _x_mech_sup_C_Satni = new float[12][];
        [Browsable(false)]
        public float[][] X_mech_sup_C_Satni
        {
            get { return _x_mech_sup_C_Satni; }
        }
        #endregion

    #endregion

    #region Virtual Methods

        /// <summary>
        /// Allocates a 12 by 24 array per month for each hourly series. It must run before any
        /// update method, which index these arrays without checks.
        /// </summary>
        protected override void InicijalizirajSatnePodatke()
        {
            base.InicijalizirajSatnePodatke();

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                _h_reg_out_H_Satni[mjesec] = new float[24];
                _x_reg_out_H_Satni[mjesec] = new float[24];
                _delta_h_opt_H_Satni[mjesec] = new float[24];
                _h_heater_out_Satni[mjesec] = new float[24];
                _q_heater_Satni[mjesec] = new float[24];
                _q_steam_Satni[mjesec] = new float[24];
                _h_reg_out_C_Satni[mjesec] = new float[24];
                _x_reg_out_C_Satni[mjesec] = new float[24];
                _delta_h_opt_C_Satni[mjesec] = new float[24];
                _m_Satni[mjesec] = new float[24];
                _h_need_Satni[mjesec] = new float[24];
                _h_out_Satni[mjesec] = new float[24];
                _delta_h_steam_Satni[mjesec] = new float[24];
                _q_steam_Satni[mjesec] = new float[24];
                _q_h_c_Satni[mjesec] = new float[24];
                _q_cool_Satni[mjesec] = new float[24];
                _h_contr_Satni[mjesec] = new float[24];
                _h_cool_out_Satni[mjesec] = new float[24];
                _x_cool_out_Satni[mjesec] = new float[24];
                _x_mech_sup_C_Satni[mjesec] = new float[24];
            }
        }
        /// <summary>Ova metoda ažurira rezultate proračuna mehaničke ventilacije. U zavisnosti o tome koja je
        /// shema proračuna mehaničke ventilacije definirana, svaka podklasa ove klase na odgovarajući način
        /// mora nadodefinirati ovu metodu.</summary>
        public override void AzurirajProracun()
        {
            base.AzurirajProracun();

            //1. Izračunati sve potrebne rezultate za sve slučajeve proračuna mehaničke ventilacije
           
                Azuriraj_H_reg_out_H_Satni();
                Azuriraj_X_reg_out_H_Satni();
                Azuriraj_H_pom_H();
                Azuriraj_Delta_h_opt_H_Satni();
                Azuriraj_H_mech_sup_H_Satni();
                Azuriraj_Theta_mech_sup_H_Satni();
                Azuriraj_H_reg_out_C_Satni();
                Azuriraj_X_reg_out_C_Satni();
                Azuriraj_P_s_theta_rv();
                Azuriraj_X_s_min();
                Azuriraj_Delta_h_opt_C_Satni();
                Azuriraj_H_s_min();
                Azuriraj_M_Satni();
                Azuriraj_H_pom_C();
                Azuriraj_H_need_Satni();
                Azuriraj_Theta_mech_sup_C_Satni();

                // This pass needs every hourly array filled by the steps above it: X_reg_out_C,
                // H_need, M, H_s_min and X_s_min. It also writes Delta_h_steam_Satni,
                // Q_steam_Satni, Q_heater_Satni and Q_H_Ve_mech_Satni for every hour, so the
                // heating path fills them after it, and those entries keep the heating values.
                AzurirajProracun_Shema12();
                Azuriraj_Delta_hsteam_Satni();
                Azuriraj_H_heater_out_Satni();
                Azuriraj_Q_heater_Satni();
                Azuriraj_Q_steam_Satni();
                Azuriraj_Q_H_Ve_mech_Satni();
        }
        /// <summary>
        /// Hourly update for one hour. Heating fills the heating arrays and resets every cooling
        /// entry for that hour; cooling does the reverse. Both supply temperatures are always left
        /// meaningful: the inactive one is set to its interior setpoint.
        /// </summary>
        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            // Read once per hour; every energy term below is 0 when the ventilation is off.
            bool radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);

            if (shemaGrijanja)
            {
                //Grijanje

                this.H_reg_out_H_Satni[mjesec][sat] = Izracunaj_H_reg_out_H_Satni(H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, H_int_H);
                this.X_reg_out_H_Satni[mjesec][sat] = Izracunaj_X_reg_out_H_Satni(X_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, X_mech_sup_H);

                this.Delta_h_steam_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_Satni(X_mech_sup_H, X_reg_out_H_Satni[mjesec][sat]);

                // H_pom_H is a single scalar overwritten on each call, not an hourly value.
                // Korigiraj_Theta_mech_sup reads whatever the last call left.
                this.H_pom_H = Izracunaj_H_pom_H(Theta_int_H, X_mech_sup_H);
                this.Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, this.MehanickaVentilacija.K_v, T_h);
                this.H_mech_sup_H_Satni[mjesec][sat] = Izracunaj_H_mech_sup_H_Satni(H_pom_H, Delta_h_opt_H_Satni[mjesec][sat]);

                this.H_heater_out_Satni[mjesec][sat] = Izracunaj_H_heater_out_Satni(H_mech_sup_H_Satni[mjesec][sat], Delta_h_steam_Satni[mjesec][sat]);

                this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], this.H_e_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                this.Q_steam_Satni[mjesec][sat] = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_H, Delta_h_steam_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);

                this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_reg_out_H_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_mech_sup_H_Satni[mjesec][sat], X_mech_sup_H);

                this.H_reg_out_C_Satni[mjesec][sat] = 0f;
                this.X_reg_out_C_Satni[mjesec][sat] = 0f;
                this.Delta_h_opt_C_Satni[mjesec][sat] = 0f;
                this.M_Satni[mjesec][sat] = 0f;
                this.H_need_Satni[mjesec][sat] = 0f;
                this.Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                this.H_out_Satni[mjesec][sat] = 0f;
                this.H_mech_sup_C_Satni[mjesec][sat] = 0f;
                this.Q_h_c_Satni[mjesec][sat] = 0f;
                this.Q_cool_Satni[mjesec][sat] = 0f;
                this.Q_C_Ve_mech_Satni[mjesec][sat] = 0;
                this.H_cool_out_Satni[mjesec][sat] = 0f;
                this.X_cool_out_Satni[mjesec][sat] = 0f;
                this.H_contr_Satni[mjesec][sat] = 0f;
                this.X_mech_sup_C_Satni[mjesec][sat] = 0f;
            }
            else
            {
                //Hlađenje

                this.H_reg_out_H_Satni[mjesec][sat] = 0f;
                this.X_reg_out_H_Satni[mjesec][sat] = 0f;

                this.Delta_h_steam_Satni[mjesec][sat] = 0f;
                this.Delta_h_opt_H_Satni[mjesec][sat] = 0f;
                this.H_mech_sup_H_Satni[mjesec][sat] = 0f;
                this.H_heater_out_Satni[mjesec][sat] = 0f;
                this.Q_heater_Satni[mjesec][sat] = 0f;
                this.Q_steam_Satni[mjesec][sat] = 0f;
                this.Q_H_Ve_mech_Satni[mjesec][sat] = 0;
                this.Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

                this.H_reg_out_C_Satni[mjesec][sat] = Izracunaj_H_reg_out_C_Satni(H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, H_int_C);
                this.X_reg_out_C_Satni[mjesec][sat] = Izracunaj_X_reg_out_C_Satni(X_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, X_mech_sup_C);

                // These scalars depend only on Theta_rv but are recomputed every hour, so they are
                // always current before M and H_cool_out use them.
                this.P_s_Theta_rv = Izracunaj_P_s_theta_rv(Theta_rv);
                this.X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);

                this.Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, this.MehanickaVentilacija.K_v_C, T_h);

                this.H_s_min = Izracunaj_H_s_min(Theta_rv, X_s_min);

                this.M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_reg_out_C_Satni[mjesec][sat], H_s_min, X_reg_out_C_Satni[mjesec][sat], X_s_min);

                this.H_pom_C = Izracunaj_H_pom_C(Theta_int_C, X_mech_sup_C);
                this.H_need_Satni[mjesec][sat] = Izracunaj_H_need_Satni(H_pom_C, Delta_h_opt_C_Satni[mjesec][sat]);


                // Computed before the regime split. The branches below change the supply enthalpy
                // but not this temperature.
                this.Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_need_Satni[mjesec][sat], X_mech_sup_C);

                //Određivanje slučaja
                //Provjeravamo da li vrijedi X_reg_out_C <= X_mech_sup_C
                if (this.X_reg_out_C_Satni[mjesec][sat] <= X_mech_sup_C)
                {
                    this.N = Izracunaj_N();
                    this.H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(H_need_Satni[mjesec][sat], N, X_mech_sup_C, X_reg_out_C_Satni[mjesec][sat]);
                    this.H_mech_sup_C_Satni[mjesec][sat] = H_out_Satni[mjesec][sat];

                    this.Delta_h_steam_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_Satni(X_mech_sup_C, X_reg_out_C_Satni[mjesec][sat]);
                    this.Q_steam_Satni[mjesec][sat] = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_C, Delta_h_steam_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);

                    this.Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_reg_out_C_Satni[mjesec][sat], T_h);
                    this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

                    this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Q_steam_Satni[mjesec][sat], Q_heater_Satni[mjesec][sat], radiMehanickaVentilacija);

                    this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                    this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_reg_out_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
                else
                {
                    this.H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(H_reg_out_C_Satni[mjesec][sat], M_Satni[mjesec][sat], X_reg_out_C_Satni[mjesec][sat], X_mech_sup_C);

                    // H_contr above H_need means moving along the slope-m line down to the design
                    // humidity still leaves the air too warm. The coil end state then comes from
                    // the combined formula with N. Otherwise the coil stops at H_contr and a
                    // reheater lifts the air to H_need.
                    if (this.H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat])
                    {
                        this.N = Izracunaj_N();
                        this.H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_need_Satni[mjesec][sat], N, M_Satni[mjesec][sat], H_s_min, X_s_min, X_mech_sup_C);
                        this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                        this.X_cool_out_Satni[mjesec][sat] = Izracunaj_X_cool_out_Satni(X_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_need_Satni[mjesec][sat], N);

                        this.Delta_h_steam_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_Satni(X_mech_sup_C, X_cool_out_Satni[mjesec][sat]);
                        this.Q_steam_Satni[mjesec][sat] = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_C, Delta_h_steam_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);

                        // In this sub-branch the only heating-side energy is the steam; the heater
                        // is not used.
                        this.Q_H_Ve_mech_Satni[mjesec][sat] = radiMehanickaVentilacija ? Q_steam_Satni[mjesec][sat] : 0;

                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);                        
                    }
                    else
                    {
                        // The coil ends exactly at the control state. The remaining rise from
                        // H_contr up to H_need is charged to the heater below.
                        this.H_cool_out_Satni[mjesec][sat] = this.H_contr_Satni[mjesec][sat];
                        this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                        
                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                        this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_C, H_need_Satni[mjesec][sat], H_contr_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        this.Q_H_Ve_mech_Satni[mjesec][sat] = Q_heater_Satni[mjesec][sat];
                    }

                    // This check runs after either sub-branch above and, when true, replaces
                    // H_cool_out, H_mech_sup_C, Q_cool and Q_C_Ve_mech with the
                    // no-humidity-control results. Q_heater and Q_H_Ve_mech from the branch above
                    // are left as they were.
                    if (H_contr_Satni[mjesec][sat] < H_s_min)
                    {
                        //Slučaj 6.
                        this.X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min, Delta_h_opt_C_Satni[mjesec][sat]);
                        this.H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat], X_s_min, H_s_min);
                        this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                        this.Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        this.Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    }
                }
            }

            // Must run after both branches, since it reads the supply enthalpies set above.
            this.Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);

        }

        private void AzurirajProracun_Shema12() 
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    bool radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);
                    {
                        //Provjeravamo da li vrijedi X_reg_out_C <= X_mech_sup_C
                        if (this.X_reg_out_C_Satni[mjesec][sat] <= X_mech_sup_C)
                        {
                            this.N = Izracunaj_N();
                            this.H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(H_need_Satni[mjesec][sat], N, X_mech_sup_C, X_reg_out_C_Satni[mjesec][sat]);
                            this.H_mech_sup_C_Satni[mjesec][sat] = H_out_Satni[mjesec][sat];

                            this.Delta_h_steam_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_Satni(X_mech_sup_C, X_reg_out_C_Satni[mjesec][sat]);
                            this.Q_steam_Satni[mjesec][sat] = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_C, Delta_h_steam_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);

                            this.Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_reg_out_C_Satni[mjesec][sat], T_h);
                            this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

                            this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Q_steam_Satni[mjesec][sat], Q_heater_Satni[mjesec][sat], radiMehanickaVentilacija);

                            this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                            this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_reg_out_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        }
                        else
                        {
                            this.H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(H_reg_out_C_Satni[mjesec][sat], M_Satni[mjesec][sat], X_reg_out_C_Satni[mjesec][sat], X_mech_sup_C);

                            if (this.H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat])
                            {
                                this.N = Izracunaj_N();
                                this.H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_need_Satni[mjesec][sat], N, M_Satni[mjesec][sat], H_s_min, X_s_min, X_mech_sup_C);
                                this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                                this.X_cool_out_Satni[mjesec][sat] = Izracunaj_X_cool_out_Satni(X_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_need_Satni[mjesec][sat], N);

                                this.Delta_h_steam_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_Satni(X_mech_sup_C, X_cool_out_Satni[mjesec][sat]);
                                this.Q_steam_Satni[mjesec][sat] = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_C, Delta_h_steam_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);

                                this.Q_H_Ve_mech_Satni[mjesec][sat] = radiMehanickaVentilacija ? Q_steam_Satni[mjesec][sat] : 0;

                                this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                                this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                            }
                            else
                            {
                                this.H_cool_out_Satni[mjesec][sat] = this.H_contr_Satni[mjesec][sat];
                                this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                                this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                                this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                                this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_C, H_need_Satni[mjesec][sat], H_contr_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                                this.Q_H_Ve_mech_Satni[mjesec][sat] = Q_heater_Satni[mjesec][sat];
                            }

                            if (H_contr_Satni[mjesec][sat] < H_s_min)
                            {
                                //Slučaj 6.
                                this.X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min, Delta_h_opt_C_Satni[mjesec][sat]);
                                this.H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat], X_s_min, H_s_min);
                                this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                                this.Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                                this.Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Recirculation correction. It only acts when the recirculated flow for the active mode is
        /// positive; otherwise the values from the hourly update stay unchanged. It reads the H_pom
        /// scalars and Delta_h_opt from the last update, so it must run after AzurirajProracun for
        /// the same hour.
        /// </summary>
        public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
        {
            base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);

            double V_mech_rec_H = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
            double V_mech_rec_C = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];

            double V_mech_sup_H = this.V_mech_sup_H;
            double V_mech_sup_C = this.V_mech_sup_C;

            double Delta_h_opt_H = this.Delta_h_opt_H_Satni[mjesec][sat];
            double Delta_h_opt_C = this.Delta_h_opt_C_Satni[mjesec][sat];

            double H_pom_H = this.H_pom_H;
            double H_pom_C = this.H_pom_C;


            if (shemaGrijanja)
            {
                if (V_mech_rec_H > 0)
                {
                    this.Delta_h_opt_rec_H[mjesec][sat] = this.Izracunaj_Delta_h_opt_rec_H(V_mech_sup_H, Delta_h_opt_H, V_mech_rec_H);
                    this.H_rec_out_H[mjesec][sat] = Izracunaj_H_rec_out_H(H_pom_H, Delta_h_opt_rec_H[mjesec][sat]);
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_H(H_rec_out_H[mjesec][sat], X_mech_sup_H);

                    //Grijaće se ne koristi u isto vrijeme kao i hlađenje
                    this.Delta_h_opt_rec_C[mjesec][sat] = 0;
                    this.H_rec_out_C[mjesec][sat] = 0;
                    this.Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                }
            }
            else
            {
                if (V_mech_rec_C > 0)
                {
                    // Mirror of the heating case: the heating results are cleared before the
                    // cooling correction is applied.
                    this.Delta_h_opt_rec_H[mjesec][sat] = 0;
                    this.H_rec_out_H[mjesec][sat] = 0;
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

                    this.Delta_h_opt_rec_C[mjesec][sat] = this.Izracunaj_Delta_h_opt_rec_C(V_mech_sup_C, Delta_h_opt_C, V_mech_rec_C);
                    this.H_rec_out_C[mjesec][sat] = Izracunaj_H_rec_out_C(H_pom_C, Delta_h_opt_rec_C[mjesec][sat]);
                    this.Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_C(H_rec_out_C[mjesec][sat], X_mech_sup_C);
                }
            }
        }

    #endregion

    #region Private Functions

        /// <summary>Ova metoda izračunava količinu vodene pare koju treba dodavati na potisnoj strani
        /// kako bi se postigla projektna vlažnost zraka.
        /// <para>Parametri</para>
        /// <para>x_mech_sup: projektirana vlažnost zraka iza stupa -kg/kg</para>
        /// <para>x_reg_out: izračunata vlažnost zraka iza stupa -kg/kg</para>
        /// <para>Funkcijski rezultat</para>
        /// Funkcijski rezultat su sadržaj topline pirane pare koju treba dodati količina vode u zrak.</summary>
        private float Izracunaj_Delta_h_steam_Satni(float x_mech_sup, float x_reg_out)
        {
            float rezultat = 0f;

            // Steam is only ever added, never removed. When the air leaving the recuperator is
            // already at or above the design humidity, the result is 0. The factor is the same
            // 2676 that Izracunaj_N returns, so the enthalpy bookkeeping of steam matches in both
            // branches. Example: 2676 * (0.008 - 0.006) = 5.352 kJ/kg.
            rezultat = 2676f * (x_mech_sup - x_reg_out);
            rezultat = Math.Max(0f, rezultat);

            // When the shared validity check rejects the value, 0 is returned, so an invalid input
            // yields 0 rather than propagating.
            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Metoda ažurira varijablu u koju se spremaju izračunate vrijednosti <see cref="Izracunaj_Delta_h_steam_Satni(float, float)">Sadržaja topline pare</see>. Podaci se uzimaju iz 
        /// <see cref="X_mech_sup_H">Projektne vlažnosti zraka iza stupa</see> i <see cref="X_reg_out_H_Satni">Sadržaja vlage u zraku iza stupa</see>.</summary>
        private void Azuriraj_Delta_hsteam_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Delta_h_steam_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_Satni(this.X_mech_sup_H, this.X_reg_out_H_Satni[mjesec][sat]);
                }
        }

        #region H_reg_out_H_Satni i X_reg_out_H_Satni

        /// <summary>Ova metoda izračunava entalpiju zraka iza stupa za slučaj grijanja, za ulazne 
        /// podatke: faktor izmjene topline, entalpiju vanjskog zraka, entalpiju unutrašnjeg zraka 
        /// (zadane vrijednosti ulaze u rekuperator).
        /// <para>Parametri</para>
        /// <para>h_e: entalpija vanjskog zraka - kJ/kg; ulazni</para>
        /// <para>eta_hru: površinski faktor rekuperacije - bezdimenzijski; ulazni</para>
        /// <para>h_int: entalpija unutrašnjeg zraka - kJ/kg; ulazni</para>
        /// </summary>
        private float Izracunaj_H_reg_out_H_Satni(float h_e, float eta_hru, float h_int)
        {
            float rezultat = 0f;

            // Recuperator outlet as a linear blend between outdoor and indoor enthalpy; eta_hru 0
            // passes outdoor air unchanged and 1 gives indoor air. Example: 10 + 0.7 * (40 - 10) =
            // 31 kJ/kg.
            rezultat = h_e + eta_hru * (h_int - h_e);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira vrijednosti entalpija zraka u slučaju grijanja iza 
        /// stupa, kojima se određuje energija potrebna za zadovoljavanje potreba grijanja prostora.</summary>
        private void Azuriraj_H_reg_out_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_reg_out_H_Satni[mjesec][sat] = Izracunaj_H_reg_out_H_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, H_int_H);
                }
        }
        /// <summary>Ova metoda izračunava sadržaj vlage u zraku iza stupa za slučaj grijanja, za ulazne 
        /// podatke: faktor izmjene topline, sadržaj vlage u vanjskom zraku, projektnu vlažnost zraka 
        /// (zadane vrijednosti ulaze u rekuperator).
        /// <para>Parametri</para>
        /// <para>x_e: sadržaj vlage u vanjskom zraku - kg/kg; ulazni</para>
        /// <para>eta_hru: površinski faktor rekuperacije - bezdimenzijski; ulazni</para>
        /// <para>x_mech_sup: projektna vlažnost zraka iza stupa - kg/kg; ulazni</para>
        /// </summary>
        private float Izracunaj_X_reg_out_H_Satni(float x_e, float eta_hru, float x_mech_sup)
        {
            float rezultat = 0f;

            // Same blend applied to moisture, using the design supply humidity as the indoor-side
            // value.
            rezultat = x_e + eta_hru * (x_mech_sup - x_e);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira vrijednosti sadržaja vlage u zraku u slučaju grijanja iza 
        /// stupa.</summary>
        private void Azuriraj_X_reg_out_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.X_reg_out_H_Satni[mjesec][sat] = Izracunaj_X_reg_out_H_Satni(this.X_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, X_mech_sup_H);
                }
        }
        #endregion
        #region H_pom i X_mech_sup

        /// <summary>Ova metoda izračunava entalpiju zraka prije stupa na potisku za slučaj grijanja.
        /// <para>Parametri</para>
        /// <para>th_int_H: projektirana unutarša temperatura zraka - °C</para>
        /// <para>x_mech_sup: projektna vlažnost zraka iza stupa - kg/kg</para></summary>
        private float Izracunaj_H_pom_H(float theta_int_H, float x_mech_sup_H)
        {
            float rezultat = 0f;

            // Moist-air enthalpy in kJ/kg from temperature and humidity ratio, with dry air 1.01,
            // vapour 1.86 and latent heat 2501. Example: 20 °C and 0.008 gives 20.2 + 0.008 *
            // 2538.2 ≈ 40.51 kJ/kg.
            rezultat = C_pa * theta_int_H + x_mech_sup_H * (2501f + 1.86f * theta_int_H);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda određuje vrijednosti entalpije zraka prije stupa na potisnoj strani
        /// za slučaj grijanja.</summary>
        private void Azuriraj_H_pom_H()
        {
            this.H_pom_H = Izracunaj_H_pom_H(Theta_int_H, X_mech_sup_H);
        }
        #endregion
        #region Delta_h_opt_H_Satni

        /// <summary>Ova metoda izračunava optimalni porast entalpije u slučaju grijanja iz satne
        /// toplinske snage za potrebe grijanja i protoka zraka.
        /// <para>Parametri</para>
        /// <para>q_H_nd: Satna toplinska snaga za potrebe grijanja - W; ulazni</para>
        /// <para>ro_a: gustoća zraka - kg/m^3</para>
        /// <para>V_mech_sup_H: volumetrijski protok zraka - m^3/h; ulazni</para>
        /// <para>k_v: korigirani faktor sustava mehaničke ventilacije - bezdimenzijski; ulazni</para>
        /// </summary>
        private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float rezultat = 0f;
 
            // T_h appears both in 3600 / t and as an input in hours. A zero t, ro_a or v_mech_sup
            // gives infinity, which the check turns into 0. Example: t = 1, q = 1000, ro_a = 1.2,
            // v = 1000, k_v = 1 gives 3600 * 1000 / 1200 = 3000.
            rezultat = (3600f / t) * (q_H_nd / (ro_a * v_mech_sup)) * k_v;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda određuje vrijednosti optimalnog porasta entalpije zraka prije stupa na potisnoj strani
        /// za slučaj grijanja.</summary>
        private void Azuriraj_Delta_h_opt_H_Satni()
        {
            float q_H_nd = 0f;

            Proracuni.PotrebnaEnergija.PotrebnaEnergija PE = this.PotrebnaEnergija;
            float k_v = this.MehanickaVentilacija.K_v;

            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    // The heating load is read per hour from the energy-demand hourly results,
                    // which must be computed before this update.
                    q_H_nd = PE.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;
                    this.Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);
                }
        }
        /// <summary>Ova metoda izračunava entalpiju zraka iza stupa za slučaj grijanja. Zada se 
        /// <see cref="Azuriraj_H_pom_H">H_pom</see> i <see cref="Azuriraj_Delta_h_opt_H_Satni">Delta_h_opt</see>.</summary>
        private float Izracunaj_H_mech_sup_H_Satni(float h_pom, float delta_h_opt)
        {
            float rezultat = 0f;

            rezultat = h_pom + delta_h_opt;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira entalpiju zraka iza stupa
        /// na potisnoj strani za slučaj grijanja.</summary>
        private void Azuriraj_H_mech_sup_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_mech_sup_H_Satni[mjesec][sat] = Izracunaj_H_mech_sup_H_Satni(H_pom_H, Delta_h_opt_H_Satni[mjesec][sat]);
                }
        }
        /// <summary>Ova metoda izračunava entalpiju zraka nakon grijača za slučaj grijanja. Zada se 
        /// <see cref="Azuriraj_H_mech_sup_H_Satni"> H_mech_sup</see> i <see cref="Azuriraj_Delta_hsteam_Satni">Delta_h_steam</see>.</summary>
        private float Izracunaj_H_heater_out_Satni(float h_mech_sup, float delta_h_steam)
        {
            float rezultat = 0;

            // Steam is added after the heater, so the heater only has to reach the supply enthalpy
            // minus the steam enthalpy. Changing the order of these two stages would change this
            // subtraction.
            rezultat = h_mech_sup - delta_h_steam;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira entalpiju zraka nakon grijača za slučaj grijanja.</summary>
        private void Azuriraj_H_heater_out_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                     this.H_heater_out_Satni[mjesec][sat] = Izracunaj_H_heater_out_Satni(H_mech_sup_H_Satni[mjesec][sat], Delta_h_steam_Satni[mjesec][sat]);
                }
        }

        /// <summary>Ova metoda izračunava energiju koja ide u grijač za slučaj grijanja. </summary>
        private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_reg_out, float t, bool radiMehanickaVentilacija)
        {
            float rezultat = 0f;

            if (radiMehanickaVentilacija)
            {
                // Clamped at 0: a heater never removes heat. Hours without ventilation give 0.
                rezultat = ro_a * v_mech_sup * (h_heater_out - h_reg_out) * t / 3600f;
                rezultat = Math.Max(rezultat, 0f);
            }
            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira energiju zraka u grijaču stupa . Vrijednosti za 
        /// sate kada mehanička ventilacija nije u pogonu su 0.</summary>
        private void Azuriraj_Q_heater_Satni()
        {
            bool radiMehanickaVentilacija;
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);
                    // The heater energy for this pass is taken relative to outdoor enthalpy
                    // H_e_Satni.
                    this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
        }
        
        /// <summary>Ova metoda izračunava koliko topline odlazi na isparavanje vode u
        /// stupu.</summary>
        private float Izracunaj_Q_steam_Satni(float ro_a, float v_mech_sup, float delta_h_steam, float t, float f_steam)
        {
            float rezultat = 0f;

            // F_steam scales the steam enthalpy to energy; it is applied after the 3600 division.
            // Unlike the heater, this value is not forced to 0 in hours without ventilation.
            rezultat = ro_a * v_mech_sup * delta_h_steam * t / 3600f * f_steam;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira energiju potrebnu za isparavanje vode u
        /// stupu za slučaj grijanja.</summary>
        private void Azuriraj_Q_steam_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Q_steam_Satni[mjesec][sat] = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_H, Delta_h_steam_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);
                }
        }
        /// <summary>Ova metoda izračunava energiju koja odlazi na zagrijavanje zraka u
        /// stupu na potisu za slučaj grijanja.</summary>
        private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_reg_out, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float rezultat = 0f;

            if (radiMehanickaVentilacija)
            {
                // Not clamped, so the value can be negative when the air leaves the heater below
                // the recovered enthalpy plus the optimal rise. Energy for hours without
                // ventilation is 0.
                rezultat = ro_a * v_mech_sup * (h_heater_out - h_reg_out - delta_h_opt) * t / 3600f;
            }
                
            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira energiju u satima kada radi mehanička ventilacija u slučaju grijanja.</summary>
        private void Azuriraj_Q_H_Ve_mech_Satni()
        {
            bool radiMehanickaVentilacija;
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);
                    this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_reg_out_H_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
        }

        /// <summary>Ova metoda izračunava temperaturu zraka iza stupa. Potrebno je reći 
        /// da se ona koristi samo za slučaj grijanja jer su obje vrijednosti izračunate 
        /// 1 stupa iza izmjenjivača topline (nakon regenerativnog rekuperatora).
        /// <para>Parametri</para>
        /// <para>h_mech_sup: entalpija zraka iza stupa</para>
        /// <para>x_mech_sup: sadržaj vlage zraka iza stupa</para></summary>
        private float Izracunaj_Theta_mech_sup_H_Satni(float h_mech_sup, float x_mech_sup)
        {
            float rezultat = 0f;

            // Inverse of the enthalpy formula in Izracunaj_H_pom_H, so the constants must match
            // there. Example: (40.51 - 2501 * 0.008) / (1.01 + 0.01488) ≈ 20.5 / 1.0249 ≈ 20.0 °C.
            rezultat = (h_mech_sup - 2501f * x_mech_sup) / (C_pa + 1.86f * x_mech_sup);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda izračunava temperature zraka iza stupa u slučaju grijanja.</summary>
        private void Azuriraj_Theta_mech_sup_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_mech_sup_H_Satni[mjesec][sat], X_mech_sup_H);
                }
        }
        #endregion
        #region H_reg_out_C_Satni i X_reg_out_C_Satni

        /// <summary>Ova metoda izračunava entalpiju zraka iza stupa za slučaj hlađenja, za ulazne 
        /// podatke: faktor izmjene topline, entalpiju vanjskog zraka, entalpiju unutrašnjeg zraka 
        /// (zadane vrijednosti ulaze u rekuperator).
        /// <para>Parametri</para>
        /// <para>h_e: entalpija vanjskog zraka - kJ/kg; ulazni</para>
        /// <para>eta_hru: površinski faktor rekuperacije - bezdimenzijski; ulazni</para>
        /// <para>h_int_C: entalpija unutrašnjeg zraka  u slučaju hlađenja - kJ/kg; ulazni</para>
        /// </summary>
        private float Izracunaj_H_reg_out_C_Satni(float h_e, float eta_hru, float h_int_C)
        {
            float rezultat = 0f;

            rezultat = h_e + eta_hru * (h_int_C - h_e);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira vrijednosti entalpija zraka u slučaju hlađenja iza 
        /// stupa.</summary>
        private void Azuriraj_H_reg_out_C_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    H_reg_out_C_Satni[mjesec][sat] = Izracunaj_H_reg_out_C_Satni(H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, H_int_C);
                }
        }
        /// <summary>Ova metoda izračunava vlažnost zraka iza stupa u slučaju hlađenja za ulazne 
        /// podatke: faktor izmjene topline, vlažnost vanjskog zraka, projektna vlažnost unutrašnjeg zraka 
        /// (zadane vrijednosti ulaze u rekuperator).
        /// <para>Parametri</para>
        /// <para>x_e: sadržaj vlage u vanjskom zraku - kg/kg; ulazni</para>
        /// <para>eta_hru: površinski faktor rekuperacije - bezdimenzijski; ulazni</para>
        /// <para>x_mech_sup_C: projektna vlažnost zraka iza stupa pri hlađenju - kg/kg; ulazni</para>
        /// </summary>
        private float Izracunaj_X_reg_out_C_Satni(float x_e, float eta_hru, float x_mech_sup_C)
        {
            float rezultat = 0f;

            rezultat = x_e + eta_hru * (x_mech_sup_C - x_e);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira vrijednosti vlažnosti zraka u slučaju hlađenja iza 
        /// stupa.</summary>
        private void Azuriraj_X_reg_out_C_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    X_reg_out_C_Satni[mjesec][sat] = Izracunaj_X_reg_out_C_Satni(X_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, X_mech_sup_C);
                }
        }
        #endregion
        #region P_s_Theta_rv i X_s_min
        /// <summary>Ova metoda izračunava tlak zasićene pare na temperaturi točke rose 
        /// korištenjem empirijske formule za izračunavanje tlaka zasićene pare.</summary>
        private float Izracunaj_P_s_theta_rv(float theta_rv_C)
        {
            float rezultat = 0f;

            // Empirical saturation pressure, used by Izracunaj_X_s_min as pascals. At theta_rv_C =
            // -236.2506 the divisor is 0 and the result is set to 0 by the check below. Example:
            // for 10 °C the exponent is 23.621 - 4065 / 246.2506 ≈ 7.113, giving about 1228.
            rezultat = (float)Math.Pow(Math.E, 23.621f - (4065f / (theta_rv_C + 236.2506f)));

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda određuje vrijednosti tlaka zasićene pare pri
        /// temperaturi točke rose u slučaju hlađenja.</summary>
        private void Azuriraj_P_s_theta_rv()
        {
            this.P_s_Theta_rv = Izracunaj_P_s_theta_rv(Theta_rv);
        }
        /// <summary>Ova metoda izračunava vlažnost zasićenog zraka za slučaj hlađenja.
        /// <para>Parametri</para>
        /// <para>p_s_Theta_rv: tlak zasićene pare provjere rosišta - Pa</para></summary>
        private float Izracunaj_X_s_min(float p_s_Theta_rv)
        {
            float rezultat = 0f;

            // Humidity ratio of saturated air at a total pressure of 100000 Pa. If p_s reaches
            // 100000 the divisor is 0 and the result becomes 0; above that the value is negative.
            // Example: 0.622 * 1228 / 98772 ≈ 0.00773 kg/kg.
            rezultat = (0.622f * p_s_Theta_rv) / (100000f - p_s_Theta_rv);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira vlažnost zasićenog zraka za slučaj hlađenja.</summary>
        private void Azuriraj_X_s_min()
        {
            this.X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);
        }
        #endregion
        #region Delta_h_opt_C_Satni

        /// <summary>Ova metoda izračunava optimalan porast entalpije u slučaju hlađenja iz satne
        /// toplinske snage za potrebe hlađenja i protoka zraka.
        /// <para>Parametri</para>
        /// <para>q_C_nd: Satna toplinska snaga za potrebe hlađenja - W; ulazni</para>
        /// <para>ro_a: gustoća zraka - kg/m^3</para>
        /// <para>V_mech_sup_C: volumetrijski protok zraka pri hlađenju - m^3/h; ulazni</para>
        /// <para>k_v: korigirani faktor sustava mehaničke ventilacije pri hlađenju - bezdimenzijski; ulazni</para></summary>
        private float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float rezultat = 0f;
 
            // Same form as the heating version but with the cooling load and K_v_C. Zero divisors
            // give 0 through the check below.
            rezultat = (3600f / t) * (q_C_nd / (ro_a * v_mech_sup)) * k_v;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda određuje vrijednosti optimalnog porasta entalpije zraka prije stupa na potisnoj strani
        /// za slučaj hlađenja.</summary>
        private void Azuriraj_Delta_h_opt_C_Satni()
        {
            float q_C_nd = 0f;

            Proracuni.PotrebnaEnergija.PotrebnaEnergija PE = this.PotrebnaEnergija;
            float k_v_C = this.MehanickaVentilacija.K_v_C;

            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    // The cooling load comes from the same hourly results as the heating load,
                    // using K_v_C instead of K_v.
                    q_C_nd = PE.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;
                    this.Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);
                }
        }
        #endregion
        #region H_s_min i M
        /// <summary>Ova metoda izračunava minimalnu potrebnu entalpiju zraka na potisnoj strani izlazeći
        /// iz promatranog stupa za slučaj hlađenja.
        /// <para>Parametri</para>
        /// <para>theta_rv: temperatura točke rose - °C; ulazni</para>
        /// <para>x_s_min: Vlažnost zasićenog zraka za slučaj hlađenja.</para></summary>
        private float Izracunaj_H_s_min(float theta_rv, float x_s_min)
        {
            float rezultat = 0f;

            // Moist-air enthalpy at the dew point, the lowest state the coil can reach on the
            // saturation line. Example: 1.01 * 10 + 0.00773 * (2501 + 18.6) ≈ 10.1 + 19.48 = 29.58
            // kJ/kg.
            rezultat = C_pa * theta_rv + x_s_min * (2501f + 1.86f * theta_rv);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira vrijednost minimalne potrebne entalpiju zraka na potisnoj strani izlazeći
        /// iz promatranog stupa za slučaj hlađenja.</summary>
        private void Azuriraj_H_s_min()
        {
            this.H_s_min = Izracunaj_H_s_min(Theta_rv, X_s_min);
        }
        /// <summary>Ova metoda izračunava kut pravca stanja zraka na potisku
        /// od stanja COOL IN prema stanju COOL OUT.
        /// <para>Parametri</para>
        /// <para>h_reg_out_C: entalpija zraka iza stupa u slučaju hlađenja</para>
        /// <para>h_s_min: minimalna potrebna entalpija zraka na potisnoj strani izlazeći iz promatranog stupa</para>
        /// <para>x_reg_out_C: vlažnost zraka iza stupa u slučaju hlađenja</para>
        /// <para>x_s_min: Vlažnost zasićenog zraka za slučaj hlađenja.</para></summary>
        private float Izracunaj_M_Satni(float h_reg_out_C, float h_s_min, float x_reg_out_C, float x_s_min)
        {
            float rezultat = 0f;

            // Slope of the air-state line in the h-x plane, from the recuperator outlet to the
            // saturation point at the dew point. When X_reg_out_C equals X_s_min the division
            // yields infinity or NaN, and the check below turns it into 0. Every later use of M
            // must then tolerate m = 0. Example: (45 - 29.58) / (0.012 - 0.00773) = 15.42 /
            // 0.00427 ≈ 3611.
            rezultat = (h_reg_out_C - h_s_min) / (x_reg_out_C - x_s_min);

            // A zero slope from this fallback flows into H_contr and H_cool_out. Callers get a
            // finite number rather than an error.
            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }        
        /// <summary>Ova metoda ažurira vrijednosti kuta pravca stanja zraka na potisku
        /// od stanja COOL IN prema stanju COOL OUT.</summary>
        private void Azuriraj_M_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_reg_out_C_Satni[mjesec][sat], H_s_min, X_reg_out_C_Satni[mjesec][sat], X_s_min);
                }
        }
        #endregion
        #region H_pom_C i H_need
        /// <summary>Ova metoda izračunava entalpiju zraka prije stupa na potisnoj strani za slučaj hlađenja.
        /// <para>Parametri</para>
        /// <para>th_int_C: projektirana unutarnja temperatura zraka - °C</para>
        /// <para>x_mech_sup_C: projektna vlažnost zraka iza stupa u slučaju hlađenja - kg/kg</para></summary> 
        private float Izracunaj_H_pom_C(float theta_int_C, float x_mech_sup_C)
        {
            float rezultat = 0f;

            rezultat = C_pa * theta_int_C + x_mech_sup_C * (2501f + 1.86f * theta_int_C);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda određuje vrijednosti entalpije zraka prije stupa na potisnoj strani
        /// za slučaj hlađenja.</summary>
        private void Azuriraj_H_pom_C()
        {
            this.H_pom_C = Izracunaj_H_pom_C(Theta_int_C, X_mech_sup_C);
        }
        /// <summary>Ova metoda izračunava entalpiju zraka iza stupa očekivanu za slučaj hlađenja.
        /// <para>Parametri</para>
        /// <para>h_pom: entalpija zraka prije stupa za slučaj hlađenja</para>
        /// <para>delta_h_opt_c: optimalan porast entalpije pri hlađenju</para></summary>
        private float Izracunaj_H_need_Satni(float h_pom, float delta_h_opt_C)
        {
            float rezultat = 0f;

            // For cooling the optimal enthalpy change is subtracted from the room-side enthalpy;
            // heating adds it in Izracunaj_H_mech_sup_H_Satni.
            rezultat = h_pom - delta_h_opt_C;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda ažurira entalpiju zraka iza stupa očekivanu za slučaj hlađenja.</summary>
        private void Azuriraj_H_need_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_need_Satni[mjesec][sat] = Izracunaj_H_need_Satni(H_pom_C, Delta_h_opt_C_Satni[mjesec][sat]);
                }
        }
        #endregion
        #region Theta_mech_sup
        
        /// <summary>Ova metoda izračunava temperaturu zraka iza stupa. Potrebno je reći 
        /// da se ona koristi samo za slučaj hlađenja jer su obje vrijednosti izračunate 
        /// 1 stupa iza izmjenjivača topline (nakon regenerativnog rekuperatora).
        /// <para>Parametri</para>
        /// <para>h_need_C: entalpija zraka iza stupa očekivana pri hlađenju.</para>
        /// <para>x_mech_sup_C: projektna vlažnost zraka iza stupa u slučaju hlađenja</para></summary>
        private float Izracunaj_Theta_mech_sup_C_Satni(float h_need_C, float x_mech_sup_C)
        {
            float rezultat = 0f;

            // Same inverse enthalpy formula as for heating, applied to H_need. The constants must
            // match Izracunaj_H_pom_C.
            rezultat = (h_need_C - 2501f * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda izračunava temperaturu zraka iza stupa u slučaju hlađenja.</summary>
        private void Azuriraj_Theta_mech_sup_C_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_need_Satni[mjesec][sat], X_mech_sup_C);
                }
        }
        #endregion
        #region Sve za slučaj kada je X_reg_out <= X_mech_sup

        /// <summary>
        /// Constant enthalpy-per-moisture factor for steam humidification.
        /// </summary>
        private float Izracunaj_N()
        {
            // Enthalpy added per kg of moisture by steam humidification. It must stay equal to the
            // factor used in Izracunaj_Delta_h_steam_Satni, or H_out and X_cool_out will not agree
            // with Delta_h_steam.
            return 2676f;
        }
        #region H_out
        private float Izracunaj_H_out_Satni(float h_need_C, float n, float x_mech_sup_C, float x_reg_out_C)
        {
            float rezultat = 0f;

            // The recovered air is drier than the design value, so steam will add N * (x_mech_sup
            // - x_reg_out) of enthalpy after the coil. The coil or heater only has to reach H_need
            // minus that amount. Example: 35 - 2676 * (0.010 - 0.008) = 35 - 5.352 = 29.648 kJ/kg.
            rezultat = h_need_C - (n * (x_mech_sup_C - x_reg_out_C));

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        #endregion
        #region Q_heater
        private float Izracunaj_Q_h_c_Satni(float ro_a, float v_mech_sup_C, float h_out_C, float h_reg_out_C, float t)
        {
            float rezultat = 0f;

            // The sign carries the meaning. A positive value means the air must be heated and a
            // negative value means it must be cooled. The two overloads that take q_h_c split it
            // into Q_heater and Q_cool, so do not clamp it here.
            rezultat = ro_a * v_mech_sup_C * (h_out_C - h_reg_out_C) * t / 3600f;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>
        /// Overload taking a signed combined heating/cooling energy, as opposed to the
        /// enthalpy-based overload used for heating and reheating.
        /// </summary>
        private float Izracunaj_Q_heater_Satni(float q_h_c, bool radiMehanickaVentilacija)
        {
            float rezultat = 0f;

            if (radiMehanickaVentilacija)
            {
                // Only the heating part of q_h_c is kept, and it is 0 in hours when the
                // ventilation is not running.
                rezultat = Math.Max(0f, q_h_c);
            }


            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        #endregion
        #region Q_H_Ve_mech
        /// <summary>Ova metoda izračunava energiju koja ide u grijač za slučaj hlađenja . </summary>
        private float Izracunaj_Q_H_Ve_mech_Satni(float q_steam, float q_heater, bool radiMehanickaVentilacija)
        {
            // Sum of steam and heater energy; 0 in hours without ventilation.
            float rezultat = 0f;

            if (radiMehanickaVentilacija)
            {
                rezultat = q_steam + q_heater;
            }

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        #endregion
        #region Q_cool
        /// <summary>
        /// Overload taking the signed combined energy; the six-argument overload works from coil
        /// inlet and outlet enthalpies.
        /// </summary>
        private float Izracunaj_Q_cool_Satni(float q_h_c, bool radiMehanickaVentilacija)
        {
            float rezultat = 0f;
            
            if (radiMehanickaVentilacija)
            {
                // Only the cooling part of q_h_c, as a positive number. Q_heater_Satni takes the
                // heating part, so for any hour at most one of the two is non-zero.
                rezultat = Math.Max(0, -1f*q_h_c);
            }

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        /// <summary>Ova metoda izračunava energiju koja se odvodi u hladnjaku iz razlike entalpije
        /// zraka na ulazu i izlazu hladnjaka.</summary>
        private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija)
        {
            float rezultat = 0f;

            if (radiMehanickaVentilacija)
            {
                // Clamped at 0 and 0 for hours without ventilation, so the coil never reports heat
                // added.
                rezultat = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t / 3600f;
                rezultat = Math.Max(0f, rezultat);
            }

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        #endregion
        #region Q_C_Ve_mech
        private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_reg_out, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float rezultat = 0f;

            if (radiMehanickaVentilacija)
            {
                // Cooling counterpart of Izracunaj_Q_H_Ve_mech_Satni. Here delta_h_opt is added
                // because H_need was formed as H_pom minus Delta_h_opt. The result is not clamped
                // and can be negative.
                rezultat = ro_a * v_mech_sup_C * (h_out - h_reg_out + delta_h_opt) * t / 3600f;
            }

            if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
            return rezultat;
        }
        #endregion
            #region Slučaj 2.
            /// <summary>Ova metoda izračunava kontrolnu entalpiju zraka iza stupa za slučaj hlađenja
            /// kada je vlažnost zraka iza stupa veća od projektne vlažnosti.
            /// <para>Parametri</para>
            /// <para>h_reg_out: entalpija zraka iza stupa u slučaju hlađenja - kJ/kg</para>
            /// <para>m: kut pravca stanja zraka na potisku od stanja COOL IN prema stanju COOL OUT</para>
            /// <para>x_reg_out: vlažnost zraka iza stupa u slučaju hlađenja - kg/kg</para>
            /// <para>x_mech_sup: projektna vlažnost zraka iza stupa u slučaju hlađenja - kg/kg</para></summary>
            private float Izracunaj_H_contr_Satni(float h_reg_out, float m, float x_reg_out, float x_mech_sup)
            {
                float rezultat = 0f;

                // Enthalpy reached by moving along the slope-m line from the recuperator outlet
                // down to the design humidity. Example: 45 - 3611 * (0.012 - 0.010) ≈ 45 - 7.22 =
                // 37.78 kJ/kg.
                rezultat = h_reg_out - m * (x_reg_out - x_mech_sup);

                if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
                return rezultat;
            }
            
            #endregion
            #region Slučaj 3.
            /// <summary>Ova metoda izračunava očekivanu entalpiju zraka berući u obzir vlažnost zasićenog zraka
            /// pri hlađenju, minimalnu potrebnu entalpiju zraka u slučaju hlađenja, projektnu vlažnost zraka u slučaju hlađenja
            /// i kut pravca promjene entalpije pri hlađenju.
            /// <para>Parametri</para>
            /// <para>h_need: entalpija zraka iza stupa očekivana u slučaju hlađenja</para>
            /// <para>n: Korak kuta pravca stanja zraka na potisku od stanja Mech_sup prema stanju H_cool_out 
            /// ili prema stanju X_cool_out</para>
            /// <para>m: Korak kuta pravca stanja zraka na potisku od stanja COOL IN prema stanju COOL OUT</para>
            /// <para>h_s_min: minimalna potrebna entalpija zraka u stroju hlađenja</para>
            /// <para>x_s_min: Vlažnost zasićenog zraka za slučaj hlađenja.</para>
            /// <para>x_mech_sup_c: projektna vlažnost zraka iza stupa u slučaju hlađenja</para></summary>
            private float Izracunaj_H_cool_out_Satni(float h_need, float n, float m, float h_s_min, float x_s_min, float x_mech_sup_C)
            {
                float rezultat = 0f;

                // Closed-form end state of the cooling coil when the supply enthalpy must drop
                // below the control enthalpy. It combines the line of slope m through the
                // saturation point (H_s_min, X_s_min) with the steam-addition line of slope n. If
                // m is 0, n / m is infinite and the result is rejected and set to 0. If m equals
                // n, the divisor 1 - n / m is 0 and the result is also set to 0. Callers therefore
                // get 0, not an exception, for these degenerate inputs.
                rezultat = (h_need - n / m * h_s_min + n * (x_s_min - x_mech_sup_C)) / (1f - (n / m));

                if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
                return rezultat;
            }
            /// <summary>Ova metoda izračunava vlažnost zraka iza promatranog stupa na potisnoj strani
            /// za slučaj hlađenja, a koristi se u slučaju kada se zrak hladi ispod temperature rosišta.
            /// <para>Parametri</para>
            /// <para>x_mech_sup_C: projektirana vlažnost zraka na potisnoj strani pri hlađenju</para>
            /// <para>h_cool_out: očekivani sadržaj entalpija zraka iza stupa za slučaj hlađenja</para>
            /// <para>h_need: entalpija zraka iza stupa očekivana u slučaju hlađenja</para>
            /// <para>n: Korak kuta pravca stanja zraka na potisku od stanja Mech_sup prema stanju H_cool_out 
            /// ili prema stanju X_cool_out</para></summary>
            private float Izracunaj_X_cool_out_Satni(float x_mech_sup_C, float h_cool_out, float h_need, float n)
            {
                float rezultat = 0f;

                // Inverse of the steam step: the moisture the air must have at the coil outlet so
                // that adding steam up to x_mech_sup_C brings it to h_need. Example: 0.009 + (25 -
                // 29) / 2676 = 0.009 - 0.0014948 ≈ 0.0075 kg/kg.
                rezultat = x_mech_sup_C + ((h_cool_out - h_need) / n);

                if (!Basics.SharedGlobals.NumberIsValid(rezultat)) rezultat = 0f;
                return rezultat;
            }

            #endregion
        #endregion
        
    #endregion
    }
}
