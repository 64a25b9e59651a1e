/*
 * Computes, for each month and hour, the air enthalpy states and the heater, cooler and reheat
 * energies of a mechanical ventilation unit, in heating and in cooling. Heating passes the
 * recuperator, heater 1, an enthalpy step set by humidity difference, and heater 2 up to H_pom_H
 * plus the load share. Cooling passes the recuperator and then, by outside humidity, either a
 * signed heat/cool step or cooling along a dehumidifying line with reheat. Results sit in [12][24]
 * jagged arrays, some from the base class, which InicijalizirajSatnePodatke must allocate first.
 * AzurirajProracun() fills the year in dependency order; the hourly overload computes one hour and
 * neutralises the idle path.
 */
using System;
using System.Linq;
using Basics;
using System.ComponentModel;


namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Inputs read here without a declaration (H_e_Satni, X_e_Satni, X_mech_sup_H, X_mech_sup_C,
    /// C_pa, Ro_a, T_h, Theta_w, Theta_rv, V_mech_sup_H, V_mech_sup_C, Theta_int_H, Theta_int_C)
    /// and several result arrays come from the base classes. The overridden Q_heater_Satni and
    /// Q_cool_Satni hand this class's own arrays to any code that works through the base type.
    /// </summary>
    public class ShemaProracun9 : ShemaProracunGeneric
    {
        /// <summary>
        /// Unit settings such as Eta_hru, K_v and K_v_C are read from this MehanickaVentilacija
        /// through the base property each time a calculation runs, not copied here.
        /// </summary>
        public ShemaProracun9(MehanickaVentilacija mehanickaVentilacija): base(mehanickaVentilacija)
        {

        }

        private float _h_heater2_out;
        private float _p_s_theta_rv_C;
        private float _n_C;
        /// <summary>
        /// Scalars such as this one depend only on setpoints and supply humidity, not on the hour,
        /// so one value serves every hour; each hourly call of the matching path recomputes it, and
        /// the last computation wins.
        /// </summary>
        private float _h_pom_H;
        private float[] _h_rek_out_H = new float[12];
        private float _p_s_theta_rv;
        private float[] _x_max = new float[12];
        private float _x_s_min;
        private float[] _p_d_max = new float[12];
        private float[] _theta_s_max = new float[12];
        private float[] _h_max = new float[12];
        private float[] _h_heater1_out = new float[12];
        private float[] _h_heater2_in = new float[12];
        private float[] _q_heater1 = new float[12];
        private float[] _q_heater2 = new float[12];
        private float[] _h_rek_out_C = new float[12];
        private float[] _h_cool_in = new float[12];
        private float[] _delta_h_opt_C = new float[12];
        private float _h_s_min;
        private float[] _h_cool_out = new float[12];
        private float _h_pom_C;
        private float[] _q_cool = new float[12];
        float[] _m_C = new float[12];
        float[] _h_need_C = new float[12];
        float _n;
        float[] _h_out = new float[12];
        float[] _q_h_c = new float[12];
        float[] _h_contr = new float[12];
        
                               
        /// <summary>
        /// Per-hour results indexed [month 0–11][hour 0–23]. Only the outer arrays exist after
        /// construction; InicijalizirajSatnePodatke allocates the 24-element rows, so indexing an
        /// hour before that call throws NullReferenceException.
        /// </summary>
        private float[][] _h_rek_out_H_Satni = new float[12][];        
        private float[][] _x_max_Satni = new float[12][];
        private float[][] _p_d_max_Satni = new float[12][];
        private float[][] _theta_s_max_Satni = new float[12][];
        private float[][] _h_max_Satni = new float[12][];
        private float[][] _h_heater1_in_Satni = new float[12][];
        private float[][] _h_heater1_out_Satni = new float[12][];
        private float[][] _h_heater2_in_Satni = new float[12][];
        private float[][] _delta_h_opt_H_Satni = new float[12][];
        private float[][] _h_heater2_out_Satni = new float[12][];        
        private float[][] _q_heater1_Satni = new float[12][];
        private float[][] _q_heater2_Satni = new float[12][];
        private float[][] _q_heater_Satni = new float[12][];        
        private float[][] _h_rek_out_C_Satni = new float[12][];
        private float[][] _h_cool_in_Satni = new float[12][];
        private float[][] _delta_h_opt_C_Satni = new float[12][];
        private float[][] _m_Satni = new float[12][];
        private float[][] _h_need_Satni = new float[12][];
        private float[][] _h_out_Satni = new float[12][];
        private float[][] _q_h_c_Satni = new float[12][];
        private float[][] _q_cool_Satni = new float[12][];
        private float[][] _h_contr_Satni = new float[12][];
        private float[][] _h_cool_out_Satni = new float[12][];
        private float[][] _x_mech_sup_C_Satni = new float[12][];


        #region Properties

        /// <summary>
        /// Hidden from property grids and from every view flag; only supplies the fixed caption of
        /// this scheme.
        /// </summary>
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]        
        [System.ComponentModel.Browsable(false)]
        public override string ObjectName
        {
            get { return "Proračun potrebne energije za mehaničku ventilaciju - shema 9"; }            
        }

        /// <summary>
        /// Enthalpy leaving the recuperator in heating. H_heater1_in_Satni returns this same array
        /// object, so the two names always read and write the same values.
        /// </summary>
        [Browsable(false)]
        public float[][] H_rek_out_H_Satni
        {
            get { return _h_rek_out_H_Satni; }
        }
        /// <summary>
        /// Humidity ratio X_e + (X_mech_sup_H − X_e) / 0.95 per hour; it drives the saturation
        /// pressure, temperature and enthalpy limit that caps heater 1.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] X_max_Satni
        {
            get { return _x_max_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] P_d_max_Satni
        {
            get { return _p_d_max_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] Theta_s_max_Satni
        {
            get { return _theta_s_max_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] H_max_Satni
        {
            get { return _h_max_Satni; }
        }
        /// <summary>
        /// Returns the recuperator-outlet array itself rather than a separate one, so heater 1's
        /// inlet equals the recuperator outlet by construction; writing H_heater1_in_Satni[m][h]
        /// also changes H_rek_out_H_Satni[m][h].
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] H_heater1_in_Satni
        {
            get { return H_rek_out_H_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] H_heater1_out_Satni
        {
            get { return _h_heater1_out_Satni; }        
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] H_heater2_in_Satni
        {
            get { return _h_heater2_in_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] H_heater2_out_Satni
        {
            get { return _h_heater2_out_Satni; }
        }
        /// <summary>
        /// Enthalpy at Theta_int_H and X_mech_sup_H. Heater 2 adds Delta_h_opt_H to it, and
        /// Korigiraj_Theta_mech_sup starts from it, so it must be computed before that method runs.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float H_pom_H
        {
            get
            {
                return _h_pom_H;
            }
            set
            {
                if (_h_pom_H != value)
                {
                    _h_pom_H = value;

                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] Delta_h_opt_H_Satni
        {
            get { return _delta_h_opt_H_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] Q_heater1_Satni
        {
            get { return _q_heater1_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] Q_heater2_Satni
        {
            get { return _q_heater2_Satni; }
        }
        /// <summary>
        /// In the heating path this holds max(0, Q_heater1 + Q_heater2); the cooling-path code
        /// writes the positive part of Q_h_c or the reheat energy into the same array.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override float[][] Q_heater_Satni
        {
            get { return _q_heater_Satni; }
        }

        [System.ComponentModel.Browsable(false)]
        public float[][] H_rek_out_C_Satni
        {
            get { return _h_rek_out_C_Satni; }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] H_cool_in_Satni
        {
            get { return _h_cool_in_Satni; }
        }
        /// <summary>
        /// Pressure obtained from Theta_rv by the exponential relation that
        /// Izracunaj_Theta_s_max_Satni inverts; a single value used for all hours.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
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
        /// <summary>
        /// Humidity ratio at that pressure, x = 0.622·p / (100000 − p); the humidity end of the
        /// dehumidifying line together with H_s_min.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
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
        [System.ComponentModel.Browsable(false)]
        public float[][] Delta_h_opt_C_Satni
        {
            get { return _delta_h_opt_C_Satni; }
        }
        /// <summary>
        /// Enthalpy at Theta_rv and X_s_min; with X_s_min it fixes the point through which the
        /// slope M_Satni is drawn.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float H_s_min
        {
            get
            {
                return _h_s_min;
            }
            set
            {
                if (_h_s_min != value)
                {
                    _h_s_min = value;

                }
            }
        }       
        /// <summary>
        /// Slope (H_rek_out_C − H_s_min) / (X_e − X_s_min) per hour: the enthalpy change per unit
        /// humidity on the line from the recuperator outlet state to (X_s_min, H_s_min).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] M_Satni
        {
            get
            {
                return _m_Satni;
            }
        }       
        /// <summary>
        /// Enthalpy at Theta_int_C and X_mech_sup_C; H_need_Satni subtracts the cooling load share
        /// from it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float H_pom_C
        {
            get
            {
                return _h_pom_C;
            }
            set
            {
                if (_h_pom_C != value)
                {
                    _h_pom_C = value;
                }
            }
        }
        /// <summary>
        /// Supply enthalpy the cooling path aims for in each hour: H_pom_C − Delta_h_opt_C_Satni.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] H_need_Satni
        {
            get
            {
                return _h_need_Satni;
            }
        }       
        /// <summary>
        /// The product 4.187 · Theta_w; the enthalpy change per unit humidity used by H_out and
        /// H_cool_out.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float N
        {
            get
            {
                return _n;
            }
            set
            {
                if (_n != value)
                {
                    _n = value;
                }
            }
        }

        /// <summary>
        /// Supply enthalpy when outside air is no wetter than X_mech_sup_C: H_need shifted by
        /// N·(X_e − X_mech_sup_C).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] H_out_Satni
        {
            get
            {
                return _h_out_Satni;
            }
        }
        /// <summary>
        /// Signed energy to move air from the recuperator outlet to H_out; a positive value counts
        /// as heating, a negative one as cooling.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] Q_h_c_Satni
        {
            get
            {
                return _q_h_c_Satni;
            }
        }
        /// <summary>
        /// Overrides the base property so base-typed code reads this array; it holds a non-negative
        /// cooler energy in each cooling sub-branch and 0 in heating hours.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override float[][] Q_cool_Satni
        {
            get
            {
                return _q_cool_Satni;
            }
        }
        /// <summary>
        /// Value of the dehumidifying line at X_mech_sup_C; compared with H_need to choose between
        /// cooling further and reheating.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] H_contr_Satni
        {
            get
            {
                return _h_contr_Satni;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public float[][] H_cool_out_Satni
        {
            get
            {
                return _h_cool_out_Satni;
            }
        }
        /// <summary>
        /// Supply humidity written only when H_contr falls below H_s_min, by
        /// ShemaBezRegulacijeVlaznosti.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float[][] X_mech_sup_C_Satni
        {
            get { return _x_mech_sup_C_Satni; }
        }

        #endregion //Properties

        /// <summary>
        /// Full-year pass. Each step reads only arrays or scalars filled by steps above it, so
        /// moving a call earlier makes it read zeros from allocation or values from the previous
        /// pass.
        /// </summary>
        public override void AzurirajProracun()
        {            
            // The base pass runs before any step below reads base-class arrays such as H_e_Satni
            // and X_e_Satni.
            base.AzurirajProracun();
            this.Azuriraj_H_rek_out_Satni();
            // Heating chain: X_max → P_d_max → Theta_s_max → H_max → heater-1 outlet → heater-2
            // inlet; each call needs the one before it for the same hour.
            this.Azuriraj_X_max_Satni();
            this.Azuriraj_P_d_max_Satni();
            this.Azuriraj_Theta_s_max_Satni();
            this.Azuriraj_H_max_Satni();
            this.Azuriraj_H_heater1_in_Satni();
            this.Azuriraj_H_heater1_out_Satni();
            this.Azuriraj_H_heater2_in_Satni();
            // The scalar H_pom_H must be set before heater 2's outlet, which adds Delta_h_opt_H to
            // it.
            this.Azuriraj_H_pom_H();
            this.Azuriraj_Delta_h_opt_H_Satni();
            this.Azuriraj_H_heater2_out_Satni();

            // Heater energies need both inlet and outlet enthalpies, so they come after the whole
            // enthalpy chain.
            this.Azuriraj_Q_heater1_Satni();
            this.Azuriraj_Q_heater2_Satni();
            this.Azuriraj_Theta_mech_sup_H_Satni();
            // Cooling chain: P_s_theta_rv → X_s_min → H_s_min → M_Satni, and H_pom_C → H_need; N
            // comes last because only AzurirajProracun_Shema9 uses it.
            this.Azuriraj_H_rek_out_C_Satni();
            this.Azuriraj_H_cool_in_Satni();
            this.Azuriraj_P_s_theta_rv();
            this.Azuriraj_X_s_min();
            this.Azuriraj_Delta_h_opt_C_Satni();
            this.Azuriraj_H_s_min();
            this.Azuriraj_M_Satni();
            this.Azuriraj_H_pom_C();
            this.Azuriraj_H_need_Satni();
            this.Azuriraj_Theta_mech_sup_C_Satni();
            this.Azuriraj_N();
            // Uses H_need, M_Satni, H_s_min, X_s_min, N and the recuperator outlets filled above
            // to fill the cooling-path arrays for all hours.
            this.AzurirajProracun_Shema9();
            // Q_heater_Satni and Q_H_Ve_mech_Satni are the heating path's, filled after
            // AzurirajProracun_Shema9, whose cooling paths write them too, so that the heating
            // results of this pass are not replaced by cooling-path values.
            this.Azuriraj_Q_heater_Satni();
            this.Azuriraj_Q_H_Ve_mech_Satni();
            this.Azuriraj_H_Ve_mech_Satni();            
        }

        /// <summary>
        /// Computes one hour for the path chosen by shemaGrijanja and writes neutral values into
        /// the other path's arrays: zeros, and the interior setpoint for that path's supply
        /// temperature. Unlike the annual pass, the loads q_H_nd and q_C_nd arrive as arguments, so
        /// this overload doesn't read PotrebnaEnergija.
        /// </summary>
        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            // The outside temperature for this month and hour, used only by the two recuperator
            // formulas.
            float theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];

            float k_v_heating = this.MehanickaVentilacija.K_v;
            float k_v_cooling = this.MehanickaVentilacija.K_v_C;

            // The running flag depends on the hour alone, so every month gets the same operating
            // schedule; when it is false, every energy below becomes 0 while the enthalpies are
            // still computed.
            bool radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

            if (shemaGrijanja)
            {
                // Heating chain for this hour, in the same order as the annual pass: each line
                // uses the value written by the line above.
                this.H_rek_out_H_Satni[mjesec][sat] = Izracunaj_H_rek_out_H_Satni(this.H_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, C_pa, Theta_int_H, theta_e);
                this.X_max_Satni[mjesec][sat] = Izracunaj_X_max_Satni(this.X_e_Satni[mjesec][sat], this.X_mech_sup_H);
                this.P_d_max_Satni[mjesec][sat] = Izracunaj_P_d_max_Satni(this.X_max_Satni[mjesec][sat]);
                this.Theta_s_max_Satni[mjesec][sat] = Izracunaj_Theta_s_max_Satni(this.P_d_max_Satni[mjesec][sat]);
                this.H_max_Satni[mjesec][sat] = Izracunaj_H_max_Satni(this.Theta_s_max_Satni[mjesec][sat], this.X_max_Satni[mjesec][sat]);
                // Through the alias this writes the recuperator value back into its own array, so
                // it changes nothing.
                this.H_heater1_in_Satni[mjesec][sat] = this.H_rek_out_H_Satni[mjesec][sat];
                this.H_heater1_out_Satni[mjesec][sat] = Izracunaj_H_heater1_out_Satni(this.H_rek_out_H_Satni[mjesec][sat], this.H_max_Satni[mjesec][sat], Theta_w, this.X_max_Satni[mjesec][sat], this.X_e_Satni[mjesec][sat]);
                this.H_heater2_in_Satni[mjesec][sat] = Izracunaj_H_heater2_in_Satni(this.H_heater1_out_Satni[mjesec][sat], Theta_w, this.X_e_Satni[mjesec][sat], X_mech_sup_H);
                // Refreshed on each heating hour; a later Korigiraj_Theta_mech_sup call relies on
                // this value.
                this.H_pom_H = Izracunaj_H_pom_H(this.Theta_int_H, this.X_mech_sup_H);
                this.Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, this.Ro_a, this.V_mech_sup_H, k_v_heating, T_h);
                this.H_heater2_out_Satni[mjesec][sat] = Izracunaj_H_heater2_out_Satni(this.H_pom_H, this.Delta_h_opt_H_Satni[mjesec][sat]);
                this.H_mech_sup_H_Satni[mjesec][sat] = this.H_heater2_out_Satni[mjesec][sat];
                this.Q_heater1_Satni[mjesec][sat] = Izracunaj_Q_heater1_Satni(Ro_a, V_mech_sup_H, H_heater1_out_Satni[mjesec][sat], H_heater1_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                this.Q_heater2_Satni[mjesec][sat] = Izracunaj_Q_heater2_Satni(Ro_a, V_mech_sup_H, H_heater2_out_Satni[mjesec][sat], H_heater2_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                //Q_heater_Satni
                this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Q_heater1_Satni[mjesec][sat], this.Q_heater2_Satni[mjesec][sat], radiMehanickaVentilacija);
                // Because Delta_h_opt_H contains 3600 / T_h and this product multiplies by T_h /
                // 3600, the subtracted term reduces to q_H_nd · k_v_heating. When running, the
                // result is Q_heater1 + Q_heater2 − q_H_nd·K_v, without the clamp that Q_heater
                // has.
                this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater1_out_Satni[mjesec][sat], H_heater1_in_Satni[mjesec][sat], this.H_heater2_out_Satni[mjesec][sat], this.H_heater2_in_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);                
                // Turns heater 2's outlet enthalpy back into a supply temperature at X_mech_sup_H.
                this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(this.H_heater2_out_Satni[mjesec][sat], this.X_mech_sup_H);

                //shema9 za vlazi.
                H_rek_out_C_Satni[mjesec][sat] = 0;
                H_cool_in_Satni[mjesec][sat] = 0;                
                Delta_h_opt_C_Satni[mjesec][sat] = 0;
                M_Satni[mjesec][sat] = 0;
                H_need_Satni[mjesec][sat] = 0;
                // The idle cooling supply temperature is set to Theta_int_C rather than 0.
                Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                H_out_Satni[mjesec][sat] = 0;
                H_mech_sup_C_Satni[mjesec][sat] = 0;
                Q_h_c_Satni[mjesec][sat] = 0;
                Q_cool_Satni[mjesec][sat] = 0;
                Q_C_Ve_mech_Satni[mjesec][sat] = 0;
                H_contr_Satni[mjesec][sat] = 0;
                H_cool_out_Satni[mjesec][sat] = 0;
                X_mech_sup_C_Satni[mjesec][sat] = 0;
            }
            else
            {
                // Heating arrays zeroed for a cooling hour; H_heater1_in_Satni at 412 is the same
                // array as this one.
                this.H_rek_out_H_Satni[mjesec][sat] = 0;                
                this.X_max_Satni[mjesec][sat] = 0;
                this.P_d_max_Satni[mjesec][sat] = 0;
                this.Theta_s_max_Satni[mjesec][sat] = 0;
                this.H_max_Satni[mjesec][sat] = 0;
                this.H_heater1_in_Satni[mjesec][sat] = 0;
                this.H_heater1_out_Satni[mjesec][sat] = 0;
                this.H_heater2_in_Satni[mjesec][sat] = 0;
                this.Delta_h_opt_H_Satni[mjesec][sat] = 0;
                this.H_heater2_out_Satni[mjesec][sat] = 0;
                this.H_mech_sup_H_Satni[mjesec][sat] = 0;
                this.Q_heater1_Satni[mjesec][sat] = 0;
                this.Q_heater2_Satni[mjesec][sat] = 0;
                // Zeroed here first; the sub-branch where H_contr exceeds H_need doesn't write
                // Q_heater or Q_H_Ve_mech, so they stay 0 there.
                this.Q_heater_Satni[mjesec][sat] = 0;
                this.Q_H_Ve_mech_Satni[mjesec][sat] = 0;
                // The idle heating supply temperature is set to Theta_int_H rather than 0.
                this.Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;
                                   
                this.H_rek_out_C_Satni[mjesec][sat] = Izracunaj_H_rek_out_C_Satni(this.H_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, C_pa, Theta_int_C, theta_e);
                this.H_cool_in_Satni[mjesec][sat] = this.H_rek_out_C_Satni[mjesec][sat];                
                this.P_s_Theta_rv = Izracunaj_P_s_theta_rv(this.Theta_rv);
                this.X_s_min = Izracunaj_X_s_min(this.P_s_Theta_rv);
                this.Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, this.Ro_a, this.V_mech_sup_C, k_v_cooling, T_h);
                this.H_s_min = Izracunaj_H_s_min(this.Theta_rv, this.X_s_min);
                this.M_Satni[mjesec][sat] = Izracunaj_M_Satni(this.H_rek_out_C_Satni[mjesec][sat], this.H_s_min, X_e_Satni[mjesec][sat], X_s_min);
                this.H_pom_C = Izracunaj_H_pom_C(this.Theta_int_C, this.X_mech_sup_C);
                this.H_need_Satni[mjesec][sat] = Izracunaj_H_need_Satni(this.H_pom_C, this.Delta_h_opt_C_Satni[mjesec][sat]);
                // Set from H_need before the humidity branch, so the supply temperature doesn't
                // depend on which sub-branch runs below.
                this.Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(this.H_need_Satni[mjesec][sat], this.X_mech_sup_C);
                this.N = Izracunaj_N(this.Theta_w);

                // Outside humidity at or below the supply target needs no dehumidification, so the
                // air is only shifted to H_out; wetter air goes along the dehumidifying line. In
                // each case, arrays the chosen branch doesn't write keep their earlier value for
                // this hour.
                if (this.X_e_Satni[mjesec][sat] <= this.X_mech_sup_C)
                {
                    this.H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(this.H_need_Satni[mjesec][sat], this.N, this.X_mech_sup_C, X_e_Satni[mjesec][sat]);
                    this.H_mech_sup_C_Satni[mjesec][sat] = this.H_out_Satni[mjesec][sat];
                    // Sign carries the mode: for ro_a 1.2, V 1000, H_out − H_rek_out −5 and T_h 1,
                    // Q_h_c = 1.2·1000·(−5)·1/3600 ≈ −1.667, so Q_heater gets 0 and Q_cool gets
                    // 1.667.
                    this.Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_rek_out_C_Satni[mjesec][sat], T_h);
                    this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                    this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Q_heater_Satni[mjesec][sat];
                    this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                    // Equals Q_h_c + q_C_nd·K_v_C when running, because the Delta_h_opt_C term
                    // reduces to the load share in the same way as on the heating side.
                    this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_rek_out_C_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
                else
                {
                    // Value of the line through the recuperator outlet with slope M at the supply
                    // humidity. Example: H_rek_out 60, M 8132.7, X_e 0.012, X_mech_sup_C 0.009
                    // give 60 − 8132.7·0.003 ≈ 35.60.
                    this.H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(this.H_rek_out_C_Satni[mjesec][sat], this.M_Satni[mjesec][sat], this.X_e_Satni[mjesec][sat], this.X_mech_sup_C);

                    // If the line still lies above the needed enthalpy at the target humidity, the
                    // cooler has to go further; otherwise it stops at H_contr and a reheater lifts
                    // the air to H_need.
                    if (this.H_contr_Satni[mjesec][sat] > this.H_need_Satni[mjesec][sat])
                    {
                        // Solves for the point where the dehumidifying line meets the
                        // needed-enthalpy condition; see Izracunaj_H_cool_out_Satni.
                        this.H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(this.H_need_Satni[mjesec][sat], this.N, this.M_Satni[mjesec][sat], this.H_s_min, this.X_s_min, this.X_mech_sup_C);
                        this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];
                        
                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        // The arguments are (outlet, inlet), the reverse of Q_cool, so the result
                        // is q_C_nd·K_v_C minus the unclamped cooler energy.
                        this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        
                    }
                    else
                    {
                        this.H_cool_out_Satni[mjesec][sat] = this.H_contr_Satni[mjesec][sat];
                        this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];
                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        // Reheat from H_contr up to H_need; in this branch H_contr ≤ H_need, so
                        // the clamp is reached only by the validity check.
                        this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Ro_a, this.V_mech_sup_C, this.H_need_Satni[mjesec][sat], this.H_contr_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Q_heater_Satni[mjesec][sat];
                    }

                    // Below H_s_min the line point is replaced by ShemaBezRegulacijeVlaznosti's
                    // results, which overwrite supply humidity, cooler outlet, Q_cool and
                    // Q_C_Ve_mech; Q_heater and Q_H_Ve_mech keep what the branch above wrote.
                    if (this.H_contr_Satni[mjesec][sat] < this.H_s_min)
                    {
                        // Static helpers on ShemaBezRegulacijeVlaznosti take the same slope and
                        // minimum state, so both schemes share this part of the calculation.
                        this.X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, this.M_Satni[mjesec][sat], this.X_s_min, this.H_s_min, this.Delta_h_opt_C_Satni[mjesec][sat]);
                        this.H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(this.M_Satni[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat], this.X_s_min, this.H_s_min);
                        this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                        this.Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(this.Ro_a, V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        this.Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    }
                }
            }


            Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);

        }

        /// <summary>
        /// For the active path with recirculation flow above zero, recomputes the load share using
        /// that flow, adds it to H_pom_H or H_pom_C, turns the sum into a supply temperature, and
        /// resets the idle path. With zero flow only the base correction applies. H_pom_* and this
        /// hour's Delta_h_opt_* must already be set by an AzurirajProracun call.
        /// </summary>
        public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
        {
            base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);
            
            // Recirculation flows for this hour are read from ProtokRecirkulacijskogZraka, so that
            // object has to be filled before this method runs.
            double v_mech_rec_H = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
            double v_mech_rec_C = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];

            double v_mech_sup_H = this.V_mech_sup_H;
            double v_mech_sup_C = this.V_mech_sup_C;

            // Read from this class's arrays, so this hour's AzurirajProracun has to run first or
            // the correction starts from 0.
            double delta_h_opt_H = this.Delta_h_opt_H_Satni[mjesec][sat];
            double delta_h_opt_C = this.Delta_h_opt_C_Satni[mjesec][sat];

            double h_ukup_H = H_pom_H;
            double h_ukup_C = H_pom_C;

            if (shemaGrijanja)
            {
                if (v_mech_rec_H > 0)
                {                    
                    // The corrected heating temperature starts from H_pom_H, not from heater 2's
                    // outlet, and overwrites the value set by the hourly calculation.
                    Delta_h_opt_rec_H[mjesec][sat] = Izracunaj_Delta_h_opt_rec_H(V_mech_sup_H, delta_h_opt_H, v_mech_rec_H);
                    H_rec_out_H[mjesec][sat] = Izracunaj_H_rec_out_H(H_pom_H, Delta_h_opt_rec_H[mjesec][sat]);

                    Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_H(H_rec_out_H[mjesec][sat], this.X_mech_sup_H);

                    // Recirculation bookkeeping for cooling is cleared and its supply temperature
                    // set to Theta_int_C, as in a heating hour of the main calculation.
                    Delta_h_opt_rec_C[mjesec][sat] = 0;
                    H_rec_out_C[mjesec][sat] = 0;
                    Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                }
            }
            else
            {
                if (v_mech_rec_C > 0)
                {
                    Delta_h_opt_rec_H[mjesec][sat] = 0;
                    H_rec_out_H[mjesec][sat] = 0;
                    Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

                    // Mirror of the heating branch: H_pom_C plus the recirculation share gives the
                    // corrected cooling supply temperature at X_mech_sup_C.
                    Delta_h_opt_rec_C[mjesec][sat] = Izracunaj_Delta_h_opt_rec_C(V_mech_sup_C, delta_h_opt_C, v_mech_rec_C);
                    H_rec_out_C[mjesec][sat] = Izracunaj_H_rec_out_C(this.H_pom_C, Delta_h_opt_rec_C[mjesec][sat]);

                    Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_C(H_rec_out_C[mjesec][sat], this.X_mech_sup_C);
                }
            }
        }


        #region Interni proracun

        /// <summary>
        /// Allocates a zeroed 24-hour row per month for every per-hour array this class writes,
        /// including the base-class arrays H_mech_sup_H_Satni and H_mech_sup_C_Satni and the
        /// overridden Q_heater_Satni and Q_cool_Satni. Calling it again discards all results.
        /// </summary>
        protected override void InicijalizirajSatnePodatke()
        {
            base.InicijalizirajSatnePodatke();
            
            for (int i = 0; i < 12; i++)
            {
                H_rek_out_H_Satni[i] = new float[24];

                X_max_Satni[i] = new float[24];
                P_d_max_Satni[i] = new float[24];
                Theta_s_max_Satni[i] = new float[24];
                H_max_Satni[i] = new float[24];
                H_heater1_in_Satni[i] = new float[24];
                H_heater1_out_Satni[i] = new float[24];
                H_heater2_in_Satni[i] = new float[24];
                Delta_h_opt_H_Satni[i] = new float[24];
                H_heater2_out_Satni[i] = new float[24];
                H_mech_sup_H_Satni[i] = new float[24];
                Q_heater1_Satni[i] = new float[24];
                Q_heater2_Satni[i] = new float[24];
                Q_heater_Satni[i] = new float[24];
                H_rek_out_C_Satni[i] = new float[24];
                H_cool_in_Satni[i] = new float[24];
                Delta_h_opt_C_Satni[i] = new float[24];
                M_Satni[i] = new float[24];
                H_need_Satni[i] = new float[24];
                H_out_Satni[i] = new float[24];
                H_mech_sup_C_Satni[i] = new float[24];
                Q_h_c_Satni[i] = new float[24];
                Q_cool_Satni[i] = new float[24];
                H_contr_Satni[i] = new float[24];
                H_cool_out_Satni[i] = new float[24];
                X_mech_sup_C_Satni[i] = new float[24];
            }
        }

        /// <summary>
        /// Annual counterpart of the wet and dry cooling sub-branches in the hourly overload, line
        /// for line; a change to one has to be made in the other. It writes Q_heater and
        /// Q_H_Ve_mech too, which AzurirajProracun then overwrites with heating-path values.
        /// </summary>
        private void AzurirajProracun_Shema9()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Same hour-only running flag as in the hourly calculation.
                    bool radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

                    // Outside air no wetter than the supply target takes the signed heat/cool
                    // step; wetter air takes the dehumidifying line.
                    if (this.X_e_Satni[mjesec][sat] <= this.X_mech_sup_C)
                    {
                        this.H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(this.H_need_Satni[mjesec][sat], this.N, this.X_mech_sup_C, X_e_Satni[mjesec][sat]);
                        this.H_mech_sup_C_Satni[mjesec][sat] = this.H_out_Satni[mjesec][sat];
                        this.Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_rek_out_C_Satni[mjesec][sat], T_h);
                        this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                        this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Q_heater_Satni[mjesec][sat];
                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                        this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_rek_out_C_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    }
                    else
                    {
                        this.H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(this.H_rek_out_C_Satni[mjesec][sat], this.M_Satni[mjesec][sat], this.X_e_Satni[mjesec][sat], this.X_mech_sup_C);

                        // Cooling beyond H_contr when the line point exceeds H_need; otherwise
                        // stop at H_contr and reheat.
                        if (this.H_contr_Satni[mjesec][sat] > this.H_need_Satni[mjesec][sat])
                        {
                            this.H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(this.H_need_Satni[mjesec][sat], this.N, this.M_Satni[mjesec][sat], this.H_s_min, this.X_s_min, this.X_mech_sup_C);
                            this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];
                            this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                            this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                        }
                        else
                        {
                            this.H_cool_out_Satni[mjesec][sat] = this.H_contr_Satni[mjesec][sat];
                            this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];
                            this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                            this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                            // Reheat energy ro_a·V·(H_need − H_contr)·T_h/3600, clamped at 0.
                            this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Ro_a, this.V_mech_sup_C, this.H_need_Satni[mjesec][sat], this.H_contr_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                            this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Q_heater_Satni[mjesec][sat];
                        }

                        // Below H_s_min the line point is replaced with the results of
                        // ShemaBezRegulacijeVlaznosti; Q_heater from the branch above stays.
                        if (this.H_contr_Satni[mjesec][sat] < this.H_s_min)
                        {
                            this.X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, this.M_Satni[mjesec][sat], this.X_s_min, this.H_s_min, this.Delta_h_opt_C_Satni[mjesec][sat]);
                            this.H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(this.M_Satni[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat], this.X_s_min, this.H_s_min);
                            this.H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                            this.Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(this.Ro_a, V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                            this.Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Heating recovery raises outside enthalpy by Eta_hru·c_pa·(Theta_int_H − θe) and never
        /// lowers it. Example: h_e 5, Eta_hru 0.75, c_pa 1.005, Theta_int_H 20, θe −5 give 5 +
        /// 0.75·1.005·25 ≈ 23.84; with θe 25 the increase is negative and Math.Max returns 5.
        /// </summary>
        private float Izracunaj_H_rek_out_H_Satni(float h_e, float eta_hru, float c_pa, float theta_int_H, float theta_e)
        {
            float h_rek_out_H_Satni = 0;
            h_rek_out_H_Satni = Math.Max(h_e, h_e + eta_hru * c_pa * (theta_int_H - theta_e));

            // A result SharedGlobals.NumberIsValid rejects becomes 0; every Izracunaj method below
            // ends with this same check.
            if (!SharedGlobals.NumberIsValid(h_rek_out_H_Satni))
            {
                h_rek_out_H_Satni = 0;
            }

            return h_rek_out_H_Satni;
        }
        private void Azuriraj_H_rek_out_Satni()
        {
            float theta_e = 0;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];                    

                    this.H_rek_out_H_Satni[mjesec][sat] = Izracunaj_H_rek_out_H_Satni(this.H_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, C_pa, Theta_int_H, theta_e);
                }
            }
        }

        /// <summary>
        /// Example: X_e 0.002 and X_mech_sup_H 0.007 give 0.002 + 0.005/0.95 ≈ 0.007263, slightly
        /// above the supply humidity when X_mech_sup_H exceeds X_e.
        /// </summary>
        private float Izracunaj_X_max_Satni(float x_e, float x_mech_sup)
        {
            float X_max_Satni = 0;
            X_max_Satni = x_e + (x_mech_sup - x_e) / 0.95f;

            if (!SharedGlobals.NumberIsValid(X_max_Satni))
            {
                X_max_Satni = 0;
            }

            return X_max_Satni;
        }
        private void Azuriraj_X_max_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    
                    this.X_max_Satni[mjesec][sat] = Izracunaj_X_max_Satni(this.X_e_Satni[mjesec][sat], X_mech_sup_H);
                }
            }
        }

        private float Izracunaj_P_d_max_Satni(float x_max)
        {
            float P_d_max_Satni = 0;

            // Vapour partial pressure at a total pressure of 100000 from humidity ratio, p =
            // 100000·x / (0.622 + x); X_s_min uses the inverse. Example: x 0.007263 gives about
            // 1154 Pa.
            P_d_max_Satni = 100000 * x_max / (0.622f + x_max);

            if (!SharedGlobals.NumberIsValid(P_d_max_Satni))
            {
                P_d_max_Satni = 0;
            }

            return P_d_max_Satni;
        }
        private void Azuriraj_P_d_max_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.P_d_max_Satni[mjesec][sat] = Izracunaj_P_d_max_Satni(this.X_max_Satni[mjesec][sat]);
                }
            }
        }

        private float Izracunaj_Theta_s_max_Satni(float p_d_max)
        {
            float Theta_s_max_Satni = 0;

            // Exact inverse of Izracunaj_P_s_theta_rv: ln p = 23.621 − 4065/(θ + 236.2506) solved
            // for θ. Example: 1154 Pa gives ln ≈ 7.051 and θ ≈ 4065/16.570 − 236.25 ≈ 9.08. A
            // pressure of 0 gives Math.Log = −∞, so the quotient is 0 and the raw value −236.2506.
            Theta_s_max_Satni = (4065 / (23.621f - (float)Math.Log(p_d_max)) - 236.2506f);
            if (!SharedGlobals.NumberIsValid(Theta_s_max_Satni))
            {
                Theta_s_max_Satni = 0;
            }

            // Before return the value goes through SharedGlobals.SetNumberInInterval with bounds
            // 0.01 and 80.
            return SharedGlobals.SetNumberInInterval(Theta_s_max_Satni, 0.01f, 80);
        }
        private void Azuriraj_Theta_s_max_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Theta_s_max_Satni[mjesec][sat] = Izracunaj_Theta_s_max_Satni(this.P_d_max_Satni[mjesec][sat]);
                }
            }
        }

        private float Izracunaj_H_max_Satni(float theta_s_max, float x_max)
        {
            float H_max_Satni = 0;

            // Moist-air enthalpy h = C_pa·θ + x·(2501 + 1.86·θ); H_pom_H, H_pom_C and H_s_min use
            // the same relation, and the two Theta_mech_sup functions invert it for θ.
            H_max_Satni = C_pa * theta_s_max + x_max * (2501 + 1.86f * theta_s_max);
            
            if (!SharedGlobals.NumberIsValid(H_max_Satni))
            {
                H_max_Satni = 0;
            }

            return H_max_Satni;
        }
        private void Azuriraj_H_max_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_max_Satni[mjesec][sat] = Izracunaj_H_max_Satni(this.Theta_s_max_Satni[mjesec][sat], this.X_max_Satni[mjesec][sat]);
                }
            }
        }

        /// <summary>
        /// Kept for call order in AzurirajProracun; through the alias each element is copied onto
        /// itself.
        /// </summary>
        private void Azuriraj_H_heater1_in_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_heater1_in_Satni[mjesec][sat] = this.H_rek_out_H_Satni[mjesec][sat];
                }
            }
        }

      
        /// <summary>
        /// Heater 1 heats up to H_max less 4.187·Theta_w·(X_max − X_e), but not below the
        /// recuperator outlet; since that outlet is heater 1's inlet, h_out − h_in ≥ 0 unless the
        /// validity check zeroes the result.
        /// </summary>
        private float Izracunaj_H_heater1_out_Satni(float h_rek_out, float h_max, float theta_w, float x_max, float x_e)
        {
            float H_heater1_out_Satni = 0;

            
            H_heater1_out_Satni = Math.Max(h_rek_out, h_max - 4.187f * theta_w * (x_max - x_e));

            if (!SharedGlobals.NumberIsValid(H_heater1_out_Satni))
            {
                H_heater1_out_Satni = 0;
            }

            return H_heater1_out_Satni;
        }
        private void Azuriraj_H_heater1_out_Satni()
        {
            

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {                    
                    this.H_heater1_out_Satni[mjesec][sat] = Izracunaj_H_heater1_out_Satni(this.H_rek_out_H_Satni[mjesec][sat], this.H_max_Satni[mjesec][sat], Theta_w, this.X_max_Satni[mjesec][sat], X_e_Satni[mjesec][sat]);
                }
            }
        }

        private float Izracunaj_H_heater2_in_Satni(float h_heater1_out, float theta_w, float x_e, float x_mech_sup)
        {
            float H_heater2_in_Satni = 0;

            // Shifts heater 1's outlet by 4.187·Theta_w·(X_e − X_mech_sup_H), the same factor N
            // uses, to get heater 2's inlet.
            H_heater2_in_Satni = h_heater1_out - 4.187f * theta_w * (x_e - x_mech_sup);

            if (!SharedGlobals.NumberIsValid(H_heater2_in_Satni))
            {
                H_heater2_in_Satni = 0;
            }

            return H_heater2_in_Satni;
        }
        private void Azuriraj_H_heater2_in_Satni()
        {            
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_heater2_in_Satni[mjesec][sat] = Izracunaj_H_heater2_in_Satni(this.H_heater1_out_Satni[mjesec][sat], Theta_w, X_e_Satni[mjesec][sat], X_mech_sup_H);
                }
            }
        }

        /// <summary>
        /// Example with C_pa 1.005, Theta_int_H 20 and X_mech_sup_H 0.007: 20.1 + 0.007·2538.2 ≈
        /// 37.87; Izracunaj_Theta_mech_sup_H_Satni turns 37.87 back into 20.0.
        /// </summary>
        private float Izracunaj_H_pom_H(float theta_int_H, float x_mech_sup_H)
        {
            float H_pom_H = 0;
            H_pom_H = C_pa * theta_int_H + x_mech_sup_H *(2501 + 1.86f * theta_int_H);

            if (!SharedGlobals.NumberIsValid(H_pom_H))
            {
                H_pom_H = 0;
            }

            return H_pom_H;
        }
        private void Azuriraj_H_pom_H()
        {
            this.H_pom_H = Izracunaj_H_pom_H(this.Theta_int_H, this.X_mech_sup_H);
        }

        /// <summary>
        /// Enthalpy rise per kilogram that covers the hour's load: (3600 / t)·q / (ro_a·v)·k_v.
        /// Example: q 1.2, ro_a 1.2, v 500, k_v 1, t 1 give 3600·0.002 = 7.2. A zero ro_a·v divides
        /// by zero, and the validity check decides the result.
        /// </summary>
        private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float Delta_h_opt_H_Satni = 0;

            Delta_h_opt_H_Satni = ((3600 / t) * (q_H_nd / (ro_a * v_mech_sup)) * k_v);

            if (!SharedGlobals.NumberIsValid(Delta_h_opt_H_Satni))
            {
                Delta_h_opt_H_Satni = 0;
            }

            return Delta_h_opt_H_Satni;
        }
        /// <summary>
        /// The annual pass takes loads from the hourly demand calculation; PotrebnaEnergija and its
        /// ProracunskiSati must be filled for all 12×24 hours before this runs.
        /// </summary>
        private void Azuriraj_Delta_h_opt_H_Satni()
        {
            float q_H_nd = 0;
            Proracuni.PotrebnaEnergija.PotrebnaEnergija proracunPotrebneEnergije = this.PotrebnaEnergija;
            

            float k_v_heating = this.MehanickaVentilacija.K_v;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    q_H_nd = proracunPotrebneEnergije.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;


                    this.Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, this.Ro_a, this.V_mech_sup_H, k_v_heating, T_h);


                }
            }
        }

        private float Izracunaj_H_heater2_out_Satni(float h_pom, float delta_h_opt)
        {
            float H_heater2_out_Satni = 0;
            
            H_heater2_out_Satni = h_pom + delta_h_opt;
            
            if (!SharedGlobals.NumberIsValid(H_heater2_out_Satni))
            {
                H_heater2_out_Satni = 0;
            }

            return H_heater2_out_Satni;
        }
        /// <summary>
        /// Heater 2 ends at H_pom_H + Delta_h_opt_H, and that outlet is also written as the heating
        /// supply enthalpy H_mech_sup_H_Satni.
        /// </summary>
        private void Azuriraj_H_heater2_out_Satni()
        {            
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {                    
                    this.H_heater2_out_Satni[mjesec][sat] = Izracunaj_H_heater2_out_Satni(this.H_pom_H, this.Delta_h_opt_H_Satni[mjesec][sat]);
                    this.H_mech_sup_H_Satni[mjesec][sat] = this.H_heater2_out_Satni[mjesec][sat];
                }
            }
        }


        /// <summary>
        /// Energy per hour step: ro_a·v·Δh·t/3600, for example 1.2·1000·5·1/3600 ≈ 1.667; 0 when
        /// the unit isn't running. Q_heater2, Q_h_c and Q_cool use the same form.
        /// </summary>
        private float Izracunaj_Q_heater1_Satni(float ro_a, float v_mech_sup, float h_heater1_out, float h_heater1_in, float t, bool radiMehanickaVentilacija)
        {
            float Q_heater1_Satni = 0;

            if(radiMehanickaVentilacija)
            {
                Q_heater1_Satni = ro_a * v_mech_sup * (h_heater1_out - h_heater1_in) * t / 3600f;              
            }
            
            if (!SharedGlobals.NumberIsValid(Q_heater1_Satni))
            {
                Q_heater1_Satni = 0;
            }

            return Q_heater1_Satni;
        }
        private void Azuriraj_Q_heater1_Satni()
        {
            

            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

                    this.Q_heater1_Satni[mjesec][sat] = Izracunaj_Q_heater1_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater1_out_Satni[mjesec][sat], this.H_heater1_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);                    
                }
            }
        }


        /// <summary>
        /// Can be negative when H_pom_H + Delta_h_opt_H lies below heater 2's inlet; only the sum
        /// in Izracunaj_Q_heater_Satni is clamped.
        /// </summary>
        private float Izracunaj_Q_heater2_Satni(float ro_a, float v_mech_sup, float h_heater2_out, float h_heater2_in, float t, bool radiMehanickaVentilacija)
        {
            float Q_heater2_Satni = 0;
            
            if (radiMehanickaVentilacija)
            {
                Q_heater2_Satni = ro_a * v_mech_sup * (h_heater2_out - h_heater2_in) * t / 3600f;

                if (!SharedGlobals.NumberIsValid(Q_heater2_Satni))
                {
                    Q_heater2_Satni = 0;
                }
            }

            return Q_heater2_Satni;
        }
        private void Azuriraj_Q_heater2_Satni()
        {            

            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

                    this.Q_heater2_Satni[mjesec][sat] = Izracunaj_Q_heater2_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater2_out_Satni[mjesec][sat], this.H_heater2_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);                    

                }
            }
        }

        /// <summary>
        /// Total heater energy: Q_heater1 + Q_heater2, clamped at 0, or 0 when the unit isn't
        /// running. One of three overloads; the other two serve the cooling path.
        /// </summary>
        private float Izracunaj_Q_heater_Satni(float q_heater1, float q_heater2, bool radiMehanickaVentilacija)
        {
            float q_heater_ukupni_Satni = 0;
            
            if (radiMehanickaVentilacija)
            {
                q_heater_ukupni_Satni = q_heater1 + q_heater2;
                q_heater_ukupni_Satni = Math.Max(q_heater_ukupni_Satni, 0);
            }
            
            if (!SharedGlobals.NumberIsValid(q_heater_ukupni_Satni))
            {
                q_heater_ukupni_Satni = 0;
            }

            return q_heater_ukupni_Satni;
        }
        private void Azuriraj_Q_heater_Satni()
        {
            

            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

                    this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Q_heater1_Satni[mjesec][sat], this.Q_heater2_Satni[mjesec][sat], radiMehanickaVentilacija);
                }
            }
        }

        /// <summary>
        /// Ventilation heating energy net of the load share; with the 3600/T_h factors cancelling
        /// this is Q_heater1 + Q_heater2 − q_H_nd·K_v and may be negative.
        /// </summary>
        private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater1_out, float h_heater1_in, float h_heater2_out, float h_heater2_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float Q_H_Ve_mech_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                Q_H_Ve_mech_Satni = ro_a * v_mech_sup * (h_heater1_out - h_heater1_in + h_heater2_out - h_heater2_in - delta_h_opt) * t / 3600f;

                if (!SharedGlobals.NumberIsValid(Q_H_Ve_mech_Satni))
                {
                    Q_H_Ve_mech_Satni = 0;
                }
            }
            else
            {
                Q_H_Ve_mech_Satni = 0;
            }

            return Q_H_Ve_mech_Satni;
        }
        private void Azuriraj_Q_H_Ve_mech_Satni()
        {            

            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

                    this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater1_out_Satni[mjesec][sat], this.H_heater1_in_Satni[mjesec][sat], this.H_heater2_out_Satni[mjesec][sat], this.H_heater2_in_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                }
            }
        }

        private float Izracunaj_Theta_mech_sup_H_Satni(float h_heater2_out, float x_mech_sup)
        {
            float theta_mech_sup_H_Satni = 0;

            // Inverts h = C_pa·θ + x·(2501 + 1.86·θ) for θ at the supply humidity.
            theta_mech_sup_H_Satni = (h_heater2_out - 2501*x_mech_sup) / (C_pa + 1.86f*x_mech_sup);

            if (!SharedGlobals.NumberIsValid(theta_mech_sup_H_Satni))
            {
                theta_mech_sup_H_Satni = 0;
            }

            return theta_mech_sup_H_Satni;
        }
        private void Azuriraj_Theta_mech_sup_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(this.H_heater2_out_Satni[mjesec][sat], X_mech_sup_H);
                }
            }
        }

        #region Shema 9 za vlazi
        /// <summary>
        /// Cooling recovery lowers outside enthalpy by Eta_hru·c_pa·(θe − Theta_int_C) and never
        /// raises it. Example: h_e 60, Eta_hru 0.75, c_pa 1.005, Theta_int_C 26, θe 32 give 60 −
        /// 4.52 ≈ 55.48; with θe 20 the sum exceeds h_e and Math.Min keeps 60.
        /// </summary>
        private float Izracunaj_H_rek_out_C_Satni(float h_e, float eta_hru, float c_pa, float theta_int_C, float theta_e)
        {
            float H_rek_out_C_Satni = 0;

            H_rek_out_C_Satni = h_e + eta_hru * c_pa * (theta_int_C - theta_e);
            H_rek_out_C_Satni = Math.Min(h_e, H_rek_out_C_Satni);

            if (!SharedGlobals.NumberIsValid(H_rek_out_C_Satni))
            {
                H_rek_out_C_Satni = 0;
            }

            return H_rek_out_C_Satni;
        }       
        private void Azuriraj_H_rek_out_C_Satni()
        {
            float theta_e = 0;


            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];                    
                    this.H_rek_out_C_Satni[mjesec][sat] = Izracunaj_H_rek_out_C_Satni(this.H_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, C_pa, Theta_int_C, theta_e);
                }
            }
        }

        /// <summary>
        /// The cooler inlet is the recuperator outlet in every hour; Q_cool uses this copy.
        /// </summary>
        private void Azuriraj_H_cool_in_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_cool_in_Satni[mjesec][sat] = this.H_rek_out_C_Satni[mjesec][sat];
                }
            }
        }

        private float Izracunaj_P_s_theta_rv(float theta_rv_C)
        {
            float p_s_theta_rv = 0;

            // Saturation-type exponential p = e^(23.621 − 4065/(θ + 236.2506)). Example: θ 12
            // gives 4065/248.25 ≈ 16.375, exponent 7.246, p ≈ 1403.
            p_s_theta_rv = 23.621f - (4065 / (theta_rv_C + 236.2506f));
            p_s_theta_rv = (float)Math.Pow(Math.E, p_s_theta_rv);

            if (!SharedGlobals.NumberIsValid(p_s_theta_rv))
            {
                p_s_theta_rv = 0;
            }

            return p_s_theta_rv;
        }
        private void Azuriraj_P_s_theta_rv()
        {
            this.P_s_Theta_rv = Izracunaj_P_s_theta_rv(this.Theta_rv);
        }

        private float Izracunaj_X_s_min(float p_s_Theta_rv)
        {
            float x_s_min = 0;

            // Example: p 1403 gives 0.622·1403/98597 ≈ 0.008851. A p of 100000 divides by zero,
            // which the validity check handles.
            x_s_min = 0.622f * p_s_Theta_rv / (100000 - p_s_Theta_rv);

            if (!SharedGlobals.NumberIsValid(x_s_min))
            {
                x_s_min = 0;
            }

            return x_s_min;
        }
        private void Azuriraj_X_s_min()
        {
            X_s_min = Izracunaj_X_s_min(this.P_s_Theta_rv);
        }

        private float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float Delta_h_opt_C_Satni = 0;

            Delta_h_opt_C_Satni = (3600 / t) * (q_C_nd / (ro_a * v_mech_sup)) * k_v;

            if (!SharedGlobals.NumberIsValid(Delta_h_opt_C_Satni))
            {
                Delta_h_opt_C_Satni = 0;
            }

            return Delta_h_opt_C_Satni;
        }
        /// <summary>
        /// Same load source as the heating side, but it reads Q_C_nd and uses K_v_C and
        /// V_mech_sup_C.
        /// </summary>
        private void Azuriraj_Delta_h_opt_C_Satni()
        {
            float q_C_nd = 0;
            Proracuni.PotrebnaEnergija.PotrebnaEnergija proracunPotrebneEnergije = this.PotrebnaEnergija;
            

            float k_v_cooling = this.MehanickaVentilacija.K_v_C;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    q_C_nd = proracunPotrebneEnergije.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;


                    this.Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, this.Ro_a, this.V_mech_sup_C, k_v_cooling, T_h);


                }
            }
        }

        private float Izracunaj_H_s_min(float theta_rv, float x)
        {
            float h_s_min = 0;

            // Example with C_pa 1.005, Theta_rv 12 and x 0.008851: 12.06 + 0.008851·2523.32 ≈
            // 34.39.
            h_s_min = C_pa * theta_rv + x * (2501 + 1.86f * theta_rv);

            if (!SharedGlobals.NumberIsValid(h_s_min))
            {
                h_s_min = 0;
            }

            return h_s_min;
        }
        private void Azuriraj_H_s_min()
        {
            this.H_s_min = Izracunaj_H_s_min(this.Theta_rv, this.X_s_min);
        }

        /// <summary>
        /// Slope of the line through the recuperator-outlet state (X_e, h_rek_out) and the minimum
        /// state (X_s_min, H_s_min). Example: (60 − 34.39)/(0.012 − 0.008851) ≈ 8132.7. X_e equal
        /// to X_s_min divides by zero, and the validity check decides the result.
        /// </summary>
        private float Izracunaj_M_Satni(float h_rek_out, float h_s_min, float x_e, float x_s_min)
        {
            float m_C = 0;

            m_C = (h_rek_out - h_s_min) / (x_e - x_s_min);

            if (!SharedGlobals.NumberIsValid(m_C))
            {
                m_C = 0;
            }

            return m_C;
        }
        private void Azuriraj_M_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.M_Satni[mjesec][sat] = Izracunaj_M_Satni(this.H_rek_out_C_Satni[mjesec][sat], this.H_s_min, this.X_e_Satni[mjesec][sat], this.X_s_min);
                }
            }
        }

        private float Izracunaj_H_pom_C(float theta_int_C, float x_mech_sup_C)
        {
            float h_pom_C = 0;
            h_pom_C = C_pa * theta_int_C + x_mech_sup_C * (2501 + 1.86f * theta_int_C);

            if (!SharedGlobals.NumberIsValid(h_pom_C))
            {
                h_pom_C = 0;
            }

            return h_pom_C;
        }        
        private void Azuriraj_H_pom_C()
        {
            this.H_pom_C = Izracunaj_H_pom_C(this.Theta_int_C, this.X_mech_sup_C);
        }

        /// <summary>
        /// Needed supply enthalpy for cooling: the setpoint enthalpy minus the load share.
        /// </summary>
        private float Izracunaj_H_need_Satni(float h_pom, float delta_h_opt_C)
        {
            float h_need_C = 0;

            h_need_C = h_pom - delta_h_opt_C;

            if (!SharedGlobals.NumberIsValid(h_need_C))
            {
                h_need_C = 0;
            }

            return h_need_C;
        }
        private void Azuriraj_H_need_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_need_Satni[mjesec][sat] = Izracunaj_H_need_Satni(this.H_pom_C, this.Delta_h_opt_C_Satni[mjesec][sat]);
                }
            }
        }

        /// <summary>
        /// Same inversion as the heating version, applied to H_need at X_mech_sup_C.
        /// </summary>
        private float Izracunaj_Theta_mech_sup_C_Satni(float h_need, float x_mech_sup_C)
        {
            float theta_mech_sup_C_Satni = 0;

            theta_mech_sup_C_Satni = (h_need - 2501 * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);

            if (!SharedGlobals.NumberIsValid(theta_mech_sup_C_Satni))
            {
                theta_mech_sup_C_Satni = 0;
            }

            return theta_mech_sup_C_Satni;
        }
        private void Azuriraj_Theta_mech_sup_C_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(this.H_need_Satni[mjesec][sat], X_mech_sup_C);
                }
            }
        }

        /// <summary>
        /// Example: Theta_w 10 gives N = 41.87.
        /// </summary>
        private float Izracunaj_N(float theta_w)
        {
            float n_C = 0;

            n_C = 4.187f * theta_w;

            if (!SharedGlobals.NumberIsValid(n_C))
            {
                n_C = 0;
            }

            return n_C;
        }
        private void Azuriraj_N()
        {
            this.N = Izracunaj_N(this.Theta_w);
        }

        /// <summary>
        /// Equals H_need + N·(X_e − X_mech_sup_C): the needed-enthalpy condition h = H_need + N·(x
        /// − X_mech_sup_C) evaluated at the outside humidity.
        /// </summary>
        private float Izracunaj_H_out_Satni(float h_need, float n, float x_mech_sup_C, float x_e)
        {
            float h_out_C = 0;

            h_out_C = h_need - n * (x_mech_sup_C - x_e);

            if (!SharedGlobals.NumberIsValid(h_out_C))
            {
                h_out_C = 0;
            }

            return h_out_C;
        }

        /// <summary>
        /// Signed and unclamped, and not gated by the running flag; the two-argument Q_heater and
        /// Q_cool overloads split it and apply that gate.
        /// </summary>
        private float Izracunaj_Q_h_c_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_rek_out, float t)
        {
            float Q_h_c_Satni = 0;

            Q_h_c_Satni = ro_a * v_mech_sup_C * (h_out - h_rek_out) * t / 3600;

            if (!SharedGlobals.NumberIsValid(Q_h_c_Satni))
            {
                Q_h_c_Satni = 0;
            }

            return Q_h_c_Satni;
        }

        /// <summary>
        /// Positive part of Q_h_c; a value of −2.5 gives 0 here and 2.5 in
        /// Izracunaj_Q_cool_Satni(float, bool).
        /// </summary>
        private float Izracunaj_Q_heater_Satni(float q_h_c, bool radiMehanickaVentilacija)
        {
            float q_heater_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                q_heater_Satni = Math.Max(0, q_h_c);
            }

            if (!SharedGlobals.NumberIsValid(q_heater_Satni))
            {
                q_heater_Satni = 0;
            }

            return q_heater_Satni;
        }
        /// <summary>
        /// Reheat from H_contr to H_need, clamped at 0 and 0 when the unit isn't running.
        /// </summary>
        private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_need, float h_contr, float t, bool radiMehanickaVentilacija)
        {
            float Q_heater_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                Q_heater_Satni = ro_a * v_mech_sup * (h_need - h_contr) * t / 3600;
                Q_heater_Satni = Math.Max(Q_heater_Satni, 0);

                if (!SharedGlobals.NumberIsValid(Q_heater_Satni))
                {
                    Q_heater_Satni = 0;
                }
            }

            return Q_heater_Satni;
        }

        /// <summary>
        /// Positive part of −Q_h_c, so at most one of Q_heater and Q_cool is non-zero for an hour.
        /// </summary>
        private float Izracunaj_Q_cool_Satni(float q_h_c, bool radiMehanickaVentilacija)
        {
            float q_cool_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                q_cool_Satni = Math.Max(0, -1 * q_h_c);
            }

            if (!SharedGlobals.NumberIsValid(q_cool_Satni))
            {
                q_cool_Satni = 0;
            }

            return q_cool_Satni;
        }
        
        /// <summary>
        /// Cooling energy including the load share; with the 3600/T_h factors cancelling the
        /// Delta_h_opt_C term adds q_C_nd·K_v_C. Callers in the dehumidifying branches pass
        /// (outlet, inlet) in that order.
        /// </summary>
        private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_rek_out, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float Q_C_Ve_mech_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                Q_C_Ve_mech_Satni = ro_a * v_mech_sup_C * (h_out - h_rek_out + delta_h_opt) * t / 3600;

                if (!SharedGlobals.NumberIsValid(Q_C_Ve_mech_Satni))
                {
                    Q_C_Ve_mech_Satni = 0;
                }
            }

            return Q_C_Ve_mech_Satni;
        }
        
        private float Izracunaj_H_contr_Satni(float h_rek_out, float m, float x_e, float x_mech_sup_C)
        {
            float H_contr_Satni = 0;

            // Point on the line with slope m through (x_e, h_rek_out), taken at X_mech_sup_C.
            // Since m is built from (X_s_min, H_s_min), an X_mech_sup_C equal to X_s_min yields
            // exactly H_s_min.
            H_contr_Satni = h_rek_out - m * (x_e - x_mech_sup_C);

            if (!SharedGlobals.NumberIsValid(H_contr_Satni))
            {
                H_contr_Satni = 0;
            }

            return H_contr_Satni;
        }

        private float Izracunaj_H_cool_out_Satni(float h_need, float n, float m, float h_s_min, float x_s_min, float x_mech_sup_C)
        {
            float H_cool_out_Satni = 0;

            // Solves the two linear conditions h = H_s_min + m·(x − X_s_min) and h = h_need + n·(x
            // − X_mech_sup_C) for h, which gives this quotient with denominator 1 − n/m. With n
            // equal to m the denominator is 0, and a zero m divides by zero; both go through the
            // validity check.
            H_cool_out_Satni = (h_need - (n / m * h_s_min) + n * (x_s_min - x_mech_sup_C)) / (1 - (n / m));

            if (!SharedGlobals.NumberIsValid(H_cool_out_Satni))
            {
                H_cool_out_Satni = 0;
            }

            return H_cool_out_Satni;
        }
        /// <summary>
        /// Cooler energy from inlet minus outlet, clamped at 0, and 0 when the unit isn't running.
        /// </summary>
        private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija)
        {
            float q_cool_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                q_cool_Satni = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t / 3600;
                q_cool_Satni = Math.Max(0, q_cool_Satni);

                if (!SharedGlobals.NumberIsValid(q_cool_Satni))
                {
                    q_cool_Satni = 0;
                }
            }

            return q_cool_Satni;
        }
        #endregion  // Shema 9 za vlazi.

        #endregion //Interni proracun
    }
}
