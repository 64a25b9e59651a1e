using System;
using System.ComponentModel;
using Proracuni.PotrebnaEnergija;
using System.Linq;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Shema 4 obuhvaća mehaničku ventilaciju s recirkulacijom.
    /// </summary>
    public class ShemaProracun4 : ShemaProracunGeneric
    {
        #region Atributi

        /// <summary>
        /// Tlak zasićenja za temperatutu rashladne vode, p s(θ rv) [Pa].
        /// </summary>
        private float _p_s_Theta_rv;

        /// <summary>
        /// Minimalna vlažnost za (temperaturu rashladne vode), X s,min [kg/kg].
        /// </summary>
        private float _x_s_min;

        /// <summary>
        /// Specifična entalpija vanjskog zraka prije ovlaživanja u budućoj komori, h heater,in [kJ/kg].
        /// </summary>
        private float[][] _h_heater_in_Satni = new float[12][];

        /// <summary>
        /// Optimum razlike entalpije vanjskog zraka prije i iza ovlaživača kod okolišne temperature, Δh opt,H [kJ/kg].
        /// </summary>
        private float[][] _delta_h_opt_H_Satni = new float[12][];

        /// <summary>
        /// Vlažnost zraka na ulazu u ventilacijski sustav/u grijač, X mech,sup,H [kg/kg].
        /// </summary>
        private float[][] _x_mech_sup_H_Satni = new float[12][];


        /// <summary>
        /// Specifična entalpija zraka iza ovlaživača, h heater,out<sub>',H</sub> [kJ/kg].
        /// </summary>
        private float[][] _h_heater_out_Satni = new float[12][];

        private float[][] _q_heater_Satni = new float[12][];

        /// <summary>
        /// Specifična entalpija na ulazu u rashladnu komoru ventilacijskog sustava h cool,in [kJ/kg].
        /// </summary>
        private float[][] _h_cool_in_Satni = new float[12][];

        /// <summary>
        /// Optimum razlike entalpije vanjskog zraka prije i iza rashladne komore kod okolišne temperature, Δh opt,C [kJ/kg].
        /// </summary>
        private float[][] _delta_h_opt_C_Satni = new float[12][];

        /// <summary>
        /// Vlažnost zraka na ulazu u hladnjak (rashladnu komoru), X mech,sup,C [kg/kg].
        /// </summary>
        private float[][] _x_mech_sup_C_Satni = new float[12][];

        /// <summary>
        /// Specifična entalpija suhog zraka s X s,min [kJ/kg].
        /// </summary>
        private float[][] _h_s_min_C_Satni = new float[12][];

        /// <summary>
        /// Specifična entalpija zraka iza hladnjaka (rashladne komore) h cool,out [kJ/kg].
        /// </summary>
        private float[][] _h_cool_out_Satni = new float[12][];

        private float[][] _q_cool_Satni = new float[12][];

        /// <summary>
        /// Satna vrijednost faktora korekcije ljetnog režima rada [-].
        /// </summary>
        private float[][] _m_Satni = new float[12][];

        #endregion

        #region Konstruktori

        /// <summary>
        /// Builds the psychrometric chain for both modes; hourly arrays are sized by
        /// InicijalizirajSatnePodatke, which the base presumably invokes before any per-hour
        /// update.
        /// </summary>
        public ShemaProracun4(MehanickaVentilacija mehanickaVentilacija)
            : base(mehanickaVentilacija)
        {
        }

        #endregion

        #region Atributi - properties

        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Proračun potrebne energije za mehaničku ventilaciju - shema 4"; }
        }

        /// <summary>
        /// Specifična entalpija vanjskog zraka prije ovlaživanja u budućoj komori, h heater,in [kJ/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] H_heater_in_Satni
        {
            get { return _h_heater_in_Satni; }
        }

        /// <summary>
        /// Specifična entalpija zraka iza ovlaživača, h heater,out<sub>',H</sub> [kJ/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] H_heater_out_Satni
        {
            get { return _h_heater_out_Satni; }
        }

        /// <summary>
        /// Optimum razlike entalpije vanjskog zraka prije i iza ovlaživača kod okolišne temperature, Δh opt,H [kJ/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] Delta_h_opt_H_Satni
        {
            get { return _delta_h_opt_H_Satni; }
        }

        /// <summary>
        /// Vlažnost zraka na ulazu u ventilacijski sustav/u grijač, X mech,sup,H [kg/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] X_mech_sup_H_Satni
        {
            get { return _x_mech_sup_H_Satni; }
        }

        #region Q

        [Browsable(false)]
        public override float[][] Q_heater_Satni
        {
            get { return _q_heater_Satni; }
        }

        #endregion

        /// <summary>
        /// Satna specifična entalpija na ulazu u rashladnu komoru ventilacijskog sustava h cool,in [kJ/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] H_cool_in_Satni
        {
            get { return _h_cool_in_Satni; }
        }

        /// <summary>
        /// Tlak zasićenja za temperatutu rashladne vode, p s(θ rv) [Pa].
        /// </summary>
        [Browsable(false)]
        public float P_s_Theta_rv
        {
            get { return _p_s_Theta_rv; }
            set
            {
                if (_p_s_Theta_rv != value)
                {
                    _p_s_Theta_rv = value;
                }
            }
        }

        /// <summary>
        /// Tlak zasićenja za temperatutu rashladne vode, p s(θ rv) [Pa].
        /// </summary>
        [Category("Potrebna toplina zbog mehaničke ventilacije")]
        [DisplayName("p s(θ rv)")]
        [Description("Tlak zasićenja za temperatutu rashladne vode, p <sub>s</sub>(θ <sub>rv</sub>) [Pa].")]
        [DefaultValue("")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrP_s_Theta_rv
        {
            get
            {
                return string.Format("{0:0.00}", P_s_Theta_rv);
            }
        }

        /// <summary>
        /// Minimalna vlažnost za (temperaturu rashladne vode), X s,min [kg/kg].
        /// </summary>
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

        /// <summary>
        /// Minimalna vlažnost za (temperaturu rashladne vode), X s,min [kg/kg].
        /// </summary>
        [Category("Potrebna toplina zbog mehaničke ventilacije")]
        [DisplayName("X s,min")]
        [Description("Minimalna vlažnost za (temperaturu rashladne vode), X <sub>s,min</sub> [kg/kg].")]
        [DefaultValue("")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrX_s_min
        {
            get
            {
                return string.Format("{0:0.00}", X_s_min);
            }
        }

        /// <summary>
        /// Optimum razlike entalpije vanjskog zraka prije i iza hladnjaka kod okolišne temperature, Δh opt,C [kJ/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] Delta_h_opt_C_Satni
        {
            get { return _delta_h_opt_C_Satni; }
        }

        /// <summary>
        /// Vlažnost zraka na ulazu u hladnjak (rashladnu komoru), X mech,sup,C [kg/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] X_mech_sup_C_Satni
        {
            get { return _x_mech_sup_C_Satni; }
        }

        /// <summary>
        /// Specifična entalpija suhog zraka s X s,min [kJ/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] H_s_min_C_Satni
        {
            get { return _h_s_min_C_Satni; }
        }

        /// <summary>
        /// Specifična entalpija zraka iza hladnjaka (rashladne komore) h cool,out [kJ/kg].
        /// </summary>
        [Browsable(false)]
        public float[][] H_cool_out_Satni
        {
            get { return _h_cool_out_Satni; }
        }

        #region Q

        [Browsable(false)]
        public override float[][] Q_cool_Satni
        {
            get { return _q_cool_Satni; }
        }

        #endregion

        /// <summary>
        /// Satna vrijednost faktora korekcije ljetnog režima rada [-].
        /// </summary>
        [Browsable(false)]
        public float[][] M_Satni
        {
            get { return _m_Satni; }
        }

        #endregion

        #region Metode

        /// <summary>
        /// Batch update over all 12 months x 24 hours; the order matters because each step reads
        /// arrays filled by the one before it.
        /// </summary>
        public override void AzurirajProracun()
        {
            base.AzurirajProracun();

            #region Zimski režim rada

            /// <summary>
            /// Korigirana specifična entalpija vanjskog zraka prije ovlaživanja u zimskom režimu rada, h heater,in [kJ/kg].
            /// </summary>
            Azuriraj_H_heater_in_Satni();

            /// <summary>
            /// Specifična entalpija zraka u zimskom režimu rada ispred ovlaživača [kJ/kg].
            /// </summary>
            Azuriraj_H_pom_Satni();

            /// <summary>
            /// Optimum razlike entalpije vanjskog zraka prije i iza ovlaživača kod okolišne temperature, Δh opt,H [kJ/kg].
            /// </summary>
            Azuriraj_Delta_h_opt_H_Satni();

            /// <summary>
            /// Vlažnost zraka na ulazu u ventilacijski sustav/u grijač, X mech,sup,H [kg/kg]
            /// </summary>
            Azuriraj_X_mech_sup_H_Satni();

            /// <summary>
            /// Specifična entalpija zraka iza ovlaživača, h heater,out<sub>',H</sub> [kJ/kg].
            /// </summary>
            Azuriraj_H_heater_out_Satni();

            /// <summary>
            /// Potrebna toplina za predgrijavanje zraka za mehaničku ventilaciju, Q Ve mech [kWh]
            /// </summary>
            Azuriraj_Q_heater_Satni();

            /// <summary>
            /// specifična potrebna toplina za predgrijavanje zraka za mehaničku ventilaciju [kWh/m3]
            /// </summary>
            Azuriraj_Q_Ve_mech_Satni();

            /// <summary>
            /// Temperatura zraka koji ulazi u ventilacijski sustav/izlazi iz ovlaživača θ mech,sup<sub>',H</sub> [°C].
            /// </summary>
            Azuriraj_Theta_mech_sup_H_Satni();

            #endregion

            #region Ljetni režim rada

            /// <summary>
            /// Specifična entalpija iza prijenosa topline pročišćavanja zraka.
            /// </summary>
            Azuriraj_H_cool_in_Satni(); // ovo azuriranje bez uslova, te ovaj link nije dole u azuriranju ljetnog rezima rada

            /// <summary>
            /// Tlak zasićenja za temperatutu rashladne vode, p s(θ rv) [Pa].
            /// </summary>
            Azuriraj_p_s();

            /// <summary>
            /// Minimalna vlažnost za (temperaturu rashladne vode), X s,min [kg/kg].
            /// </summary>
            Azuriraj_X_s_min();

            /// <summary>
            /// Optimum razlike entalpije vanjskog zraka prije i iza rashladne komore kod okolišne temperature, Δh opt,C [kJ/kg].
            /// </summary>
            Azuriraj_Delta_h_opt_C_Satni();

            #region Ljetni režim rada

            /// <summary>
            /// Proračun za shemu 4, ljetni režim rada.
            /// </summary>
            AzurirajProracun_Shema4_Satni();

            #endregion

            #endregion

            /// <summary>
            /// Specifična potrebna toplina za mehaničku ventilaciju H Ve mech [kWh/m3]
            /// </summary>
            Azuriraj_H_Ve_mech_Satni();
        }

        /// <summary>
        /// Single-hour update: only the branch selected by shemaGrijanja is computed, and every
        /// value of the other mode is zeroed so that no result from an earlier pass survives.
        /// </summary>
        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            float t_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
            float k_v = MehanickaVentilacija.K_v;
            float k_v_C = MehanickaVentilacija.K_v_C;

            bool radiMehanickaVentilacija = MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(sat);

            // Both branches end in Azuriraj_H_Ve_mech_Satni, so this method must leave both sets
            // of arrays consistent for the given hour.
            if (shemaGrijanja)
            {
                #region Zimski režim rada

                H_heater_in_Satni[mjesec][sat] = Izracunaj_H_heater_in_Satni(t_e, X_e_Satni[mjesec][sat]);

                H_pom_H_Satni[mjesec][sat] = Izracunaj_H_pom_Satni(Theta_int_H, X_e_Satni[mjesec][sat]);

                // The heating step uses k_v, while the cooling step further down uses k_v_C.
                Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);

                // With no humidity change in the heating path, the supply humidity equals the
                // outdoor humidity.
                X_mech_sup_H_Satni[mjesec][sat] = X_e_Satni[mjesec][sat];

                H_heater_out_Satni[mjesec][sat] = Izracunaj_H_heater_out_Satni(H_pom_H_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat]);

                H_mech_sup_H_Satni[mjesec][sat] = H_heater_out_Satni[mjesec][sat];

                // Q_heater is clamped to zero or above and is zero in hours when the zone does not
                // use mechanical ventilation.
                Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_heater_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_heater_in_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_heater_out_Satni[mjesec][sat], X_e_Satni[mjesec][sat]);

                H_cool_in_Satni[mjesec][sat] = 0;
                Delta_h_opt_C_Satni[mjesec][sat] = 0;
                X_mech_sup_C_Satni[mjesec][sat] = 0;
                H_pom_C_Satni[mjesec][sat] = 0;
                H_s_min_C_Satni[mjesec][sat] = 0;
                H_cool_out_Satni[mjesec][sat] = 0;
                H_mech_sup_C_Satni[mjesec][sat] = 0;
                M_Satni[mjesec][sat] = 0;
                Q_cool_Satni[mjesec][sat] = 0;
                Q_C_Ve_mech_Satni[mjesec][sat] = 0;
                // With cooling inactive, the cooling supply temperature is set to the summer
                // design indoor temperature rather than 0, so later mixing or correction sees a
                // neutral value.
                Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;

                #endregion
            }
            else
            {
                #region Ljetni režim rada

                H_heater_in_Satni[mjesec][sat] = 0;
                H_pom_H_Satni[mjesec][sat] = 0;
                Delta_h_opt_H_Satni[mjesec][sat] = 0;
                X_mech_sup_H_Satni[mjesec][sat] = 0;
                H_heater_out_Satni[mjesec][sat] = 0;
                H_mech_sup_H_Satni[mjesec][sat] = 0;
                Q_heater_Satni[mjesec][sat] = 0;
                Q_H_Ve_mech_Satni[mjesec][sat] = 0;
                // Likewise in summer the heating supply temperature is set to the winter design
                // indoor temperature.
                Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

                H_cool_in_Satni[mjesec][sat] = Izracunaj_H_cool_in_Satni(t_e, X_e_Satni[mjesec][sat]);

                // Saturation pressure and X_s_min depend only on Theta_rv; they are recalculated
                // every hour and overwrite the shared scalar fields.
                P_s_Theta_rv = Izracunaj_p_s_theta_rv(Theta_rv);

                X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);

                Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);

                // If the outdoor air is no wetter than saturation at the cooling-water
                // temperature, no dehumidification is needed and the air keeps its humidity;
                // otherwise the supply state is sought along the line of slope M through the
                // saturation point.
                if (X_s_min >= X_e_Satni[mjesec][sat])
                {
                    X_mech_sup_C_Satni[mjesec][sat] = X_e_Satni[mjesec][sat];

                    H_pom_C_Satni[mjesec][sat] = Izracunaj_H_pom_C_Satni(Theta_int_C, X_mech_sup_C_Satni[mjesec][sat]);

                    H_s_min_C_Satni[mjesec][sat] = Izracunaj_H_s_min_C_Satni(Theta_rv, X_mech_sup_C_Satni[mjesec][sat]);

                    H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_pom_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat]);

                    H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                }
                else
                {
                    // The three-argument overload gives the same formula but with X_s_min, i.e.
                    // the enthalpy at the saturation point of the cooling water.
                    H_s_min_C_Satni[mjesec][sat] = Izracunaj_H_s_min_C_Satni(Theta_rv, X_s_min, true);

                    M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_e_Satni[mjesec][sat], H_s_min_C_Satni[mjesec][sat], X_e_Satni[mjesec][sat], X_s_min);

                    X_mech_sup_C_Satni[mjesec][sat] = Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat]);

                    H_pom_C_Satni[mjesec][sat] = Izracunaj_H_pom_C_Satni(Theta_int_C, X_mech_sup_C_Satni[mjesec][sat]);

                    // The supply enthalpy on the dehumidification line is computed here and stored
                    // as h cool,out, so the cooling-energy term below uses it.
                    H_cool_out_Satni[mjesec][sat] = Izracunaj_H_mech_sup_C_Satni(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat], X_s_min, H_s_min_C_Satni[mjesec][sat]);

                    H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                }

                // The sign of the difference is opposite to heating: energy is in - out, clamped
                // to zero or above.
                Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_cool_out_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat]);

                #endregion
            }

            Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);
        }

        /// <summary>
        /// Each month gets 24 hourly slots; index [month 0-11][hour 0-23] throughout.
        /// </summary>
        protected override void InicijalizirajSatnePodatke()
        {
            base.InicijalizirajSatnePodatke();

            for (int i = 0; i < 12; i++)
            {
                H_heater_in_Satni[i] = new float[24];
                H_mech_sup_H_Satni[i] = new float[24];
                H_heater_out_Satni[i] = new float[24];
                Delta_h_opt_H_Satni[i] = new float[24];
                X_mech_sup_H_Satni[i] = new float[24];
                Q_heater_Satni[i] = new float[24];
                H_cool_in_Satni[i] = new float[24];
                Delta_h_opt_C_Satni[i] = new float[24];
                X_mech_sup_C_Satni[i] = new float[24];
                H_s_min_C_Satni[i] = new float[24];
                H_cool_out_Satni[i] = new float[24];
                H_mech_sup_C_Satni[i] = new float[24];
                Q_cool_Satni[i] = new float[24];
                M_Satni[i] = new float[24];
            }
        }

        /// <summary>
        /// Summer batch pass; it relies on H_cool_in, X_s_min and Delta_h_opt_C having been filled
        /// earlier in AzurirajProracun. Unlike the single-hour path it does not zero the winter
        /// values.
        /// </summary>
        private void AzurirajProracun_Shema4_Satni()
        {
            // satni proracun, za ljetni da li će se koristiti mehanička ventilacija (provjeravati po satu)
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Usage is checked per hour of day only, so the same hour has the same value
                    // in every month.
                    bool validan = MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(sat);

                    if (X_s_min >= X_e_Satni[mjesec][sat])
                    {
                        X_mech_sup_C_Satni[mjesec][sat] = X_e_Satni[mjesec][sat];

                        H_pom_C_Satni[mjesec][sat] = Izracunaj_H_pom_C_Satni(Theta_int_C, X_mech_sup_C_Satni[mjesec][sat]);

                        H_s_min_C_Satni[mjesec][sat] = Izracunaj_H_s_min_C_Satni(Theta_rv, X_mech_sup_C_Satni[mjesec][sat]);

                        H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_pom_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat]);

                        H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                    }
                    else
                    {
                        H_s_min_C_Satni[mjesec][sat] = Izracunaj_H_s_min_C_Satni(Theta_rv, X_s_min, true);

                        M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_e_Satni[mjesec][sat], H_s_min_C_Satni[mjesec][sat], X_e_Satni[mjesec][sat], X_s_min);

                        X_mech_sup_C_Satni[mjesec][sat] = Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat]);

                        H_pom_C_Satni[mjesec][sat] = Izracunaj_H_pom_C_Satni(Theta_int_C, X_mech_sup_C_Satni[mjesec][sat]);

                        H_cool_out_Satni[mjesec][sat] = Izracunaj_H_mech_sup_C_Satni(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat], X_s_min, H_s_min_C_Satni[mjesec][sat]);

                        H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                    }

                    Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, validan);

                    Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, validan);

                    Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_cool_out_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat]);
                }
            }
        }

        /// <summary>
        /// Applies the recirculation correction only when the recirculated flow of the active mode
        /// is positive; otherwise the supply temperature from the base update stays.
        /// </summary>
        public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
        {
            base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);

            double V_mech_rec_H = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
            double V_mech_rec_C = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];

            double V_mech_sup_H = this.V_mech_sup_H;
            double V_mech_sup_C = this.V_mech_sup_C;

            double Delta_h_opt_H = Delta_h_opt_H_Satni[mjesec][sat];
            double Delta_h_opt_C = Delta_h_opt_C_Satni[mjesec][sat];

            double H_pom_H = H_pom_H_Satni[mjesec][sat];
            double H_pom_C = H_pom_C_Satni[mjesec][sat];

            // When the correction applies, the other mode's recirculation values are reset to 0
            // and its supply temperature to its design indoor temperature.
            if (shemaGrijanja)
            {
                if (V_mech_rec_H > 0.0)
                {
                    #region Optimum razlike entalpije kod recirkuliranja zraka [kJ/kg]

                    Delta_h_opt_rec_H[mjesec][sat] = Izracunaj_Delta_h_opt_rec_H(V_mech_sup_H, Delta_h_opt_H, V_mech_rec_H);

                    #endregion

                    #region Specifična entalpija zraka na ulazu u ventilacijski sustav [kJ/kg]

                    H_rec_out_H[mjesec][sat] = Izracunaj_H_rec_out_H(H_pom_H, Delta_h_opt_rec_H[mjesec][sat]);

                    #endregion

                    #region Temperatura zraka koji ulazi u ventilacijski sustav [°C]

                    // Humidity does not change under recirculation, so the supply humidity of the
                    // same mode is used.
                    Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_H(H_rec_out_H[mjesec][sat], X_mech_sup_H_Satni[mjesec][sat]);

                    #endregion

                    #region Ljetni režim

                    Delta_h_opt_rec_C[mjesec][sat] = 0.0;
                    H_rec_out_C[mjesec][sat] = 0.0;
                    Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;

                    #endregion
                }
            }
            else
            {
                if (V_mech_rec_C > 0.0 )
                {
                    #region Zimski režim

                    Delta_h_opt_rec_H[mjesec][sat] = 0.0;
                    H_rec_out_H[mjesec][sat] = 0.0;
                    Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

                    #endregion

                    #region Ljetni režim rada

                    #region Optimum razlike entalpije kod recirkuliranja zraka [kJ/kg]

                    Delta_h_opt_rec_C[mjesec][sat] = Izracunaj_Delta_h_opt_rec_C(V_mech_sup_C, Delta_h_opt_C, V_mech_rec_C);

                    #endregion

                    #region Specifična entalpija zraka na ulazu u ventilacijski sustav [kJ/kg]

                    H_rec_out_C[mjesec][sat] = Izracunaj_H_rec_out_C(H_pom_C, Delta_h_opt_rec_C[mjesec][sat]);

                    #endregion

                    #region Temperatura zraka koji ulazi u ventilacijski sustav [°C]

                    Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_C(H_rec_out_C[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat]);

                    #endregion

                    #endregion
                }
            }
        }

        #region Zimski režim rada

        /// <summary>
        /// Specifična entalpija vanjskog zraka prije ovlaživanja u zimskom režimu rada, h heater,in [kJ/kg].
        /// </summary>
        /// <param name="theta_e">temparatura vanjskog zraka [°C]</param>
        /// <param name="x_e">vlažnost vanjskog zraka [kg/kg]</param>
        private float Izracunaj_H_heater_in_Satni(float theta_e, float x_e)
        {
            float h_heater_in = 0.0f;

            // Moist-air enthalpy: 1.01 for dry air, 2501 latent heat and 1.86 for vapour. Example:
            // θ=-5 °C, x=0.002 gives -5.05+0.002*(2501-9.3)=-0.07 kJ/kg.
            h_heater_in = C_pa * theta_e + x_e * (2501 + 1.86f * theta_e);

            // NaN or infinite results become 0 instead of propagating; the same fallback is used
            // in every formula below.
            if (!SharedGlobals.NumberIsValid(h_heater_in)) { h_heater_in = 0.0f; }

            return h_heater_in;
        }

        private void Azuriraj_H_heater_in_Satni()
        {
            #region Zimski režim rada

            float theta_e = 0.0f;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    #region Specifična entalpija vanjskog zraka prije ovlaživanja u zimskom režimu rada, h heater,in [kJ/kg]

                    theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
                    H_heater_in_Satni[mjesec][sat] = Izracunaj_H_heater_in_Satni(theta_e, X_e_Satni[mjesec][sat]);

                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// Specifična entalpija zraka u zimskom režimu rada ispred ovlaživača [kJ/kg].
        /// </summary>
        /// <param name="theta_int_H">projektna unutarnja temparatura za zimski režim rada [°C]</param>
        /// <param name="x_e">vlažnost vanjskog zraka [kg/kg]</param>
        private float Izracunaj_H_pom_Satni(float theta_int_H, float x_e)
        {
            float h_pom_H = 0.0f;

            // Same enthalpy formula, but at the winter design indoor temperature and outdoor
            // humidity: the reference state the heater output is added to.
            h_pom_H = C_pa * theta_int_H + x_e * (2501 + 1.86f * theta_int_H);

            if (!SharedGlobals.NumberIsValid(h_pom_H)) { h_pom_H = 0.0f; }

            return h_pom_H;
        }

        private void Azuriraj_H_pom_Satni()
        {
            #region Zimski režim rada

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    #region Specifična entalpija zraka u zimskom režimu rada ispred ovlaživača [kJ/kg]

                    H_pom_H_Satni[mjesec][sat] = Izracunaj_H_pom_Satni(Theta_int_H, X_e_Satni[mjesec][sat]);

                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// Optimum razlike entalpije vanjskog zraka prije i iza ovlaživača kod okolišne temperature, X opt,H [kJ/kg].
        /// </summary>
        /// <param name="ro_a">gustoća vlažnog zraka (Izračunava se pomoću formule (3.4.) [kg/m3]</param>
        /// <param name="v_mech_sup">količina proračunskog svježeg zraka dodavanog u prostoriju mehanički direkt u zonu simulacije (m3/h)</param>
        /// <param name="k_v">faktor povrata topline za zimski režim rada [-]</param>
        /// <param name="t">proračunski sat [h]</param>
        private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float delta_h_opt_H = 0.0f;

            // Converts hourly demand to a specific enthalpy difference over supply mass flow; with
            // V_mech_sup = 0 the division gives infinity, and the guard returns 0.
            delta_h_opt_H = (3600 / t) * ((q_H_nd) / (ro_a * v_mech_sup)) * k_v;

            if (!SharedGlobals.NumberIsValid(delta_h_opt_H)) { delta_h_opt_H = 0.0f; }

            return delta_h_opt_H;
        }

        private void Azuriraj_Delta_h_opt_H_Satni()
        {
            #region Zimski režim rada

            float q_H_nd = 0.0f;
            var ProracunskiSati = PotrebnaEnergija;
            float k_v = MehanickaVentilacija.K_v;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    #region Optimum razlike entalpije vanjskog zraka prije i iza ovlaživača kod okolišne temperature, X opt,H [kJ/kg]

                    q_H_nd = ProracunskiSati.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;

                    Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);

                    #endregion
                }
            }

            #endregion
        }

        private void Azuriraj_X_mech_sup_H_Satni()
        {
            #region Zimski režim rada

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    X_mech_sup_H_Satni[mjesec][sat] = X_e_Satni[mjesec][sat];
                }
            }

            #endregion
        }

        /// <summary>
        /// Specifična entalpija zraka iza ovlaživača, h heater,out<sub>',H</sub> [kJ/kg].
        /// </summary>
        /// <param name="h_pom">pomoćna entalpija zraka zimskom režimu rada [kJ/kg]</param>
        /// <param name="delta_h_opt">optimum razlike entalpije vanjskog zraka prije i iza ovlaživača kod okolišne temperature [kJ/kg]</param>
        private float Izracunaj_H_heater_out_Satni(float h_pom, float delta_h_opt)
        {
            float h_heater_out = 0.0f;

            // Example: h_pom=30, Δh_opt=5 gives 35 kJ/kg.
            h_heater_out = h_pom + delta_h_opt;

            if (!SharedGlobals.NumberIsValid(h_heater_out)) { h_heater_out = 0.0f; }

            return h_heater_out;
        }

        private void Azuriraj_H_heater_out_Satni()
        {
            #region Zimski režim rada

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    H_heater_out_Satni[mjesec][sat] = Izracunaj_H_heater_out_Satni(H_pom_H_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat]);
                    H_mech_sup_H_Satni[mjesec][sat] = H_heater_out_Satni[mjesec][sat];
                }
            }

            #endregion
        }

        private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_heater_in, float t, bool radiMehanickaVentilacija)
        {
            float q_heater = 0.0f;

            if (radiMehanickaVentilacija)
            {
                q_heater = ro_a * v_mech_sup * (h_heater_out - h_heater_in) * t / 3600;
                // Negative values (the outdoor air already warmer than the heater outlet) are
                // clamped to zero.
                q_heater = Math.Max(0.0f, q_heater);
            }

            if (!SharedGlobals.NumberIsValid(q_heater)) { q_heater = 0.0f; }

            return q_heater;
        }

        private void Azuriraj_Q_heater_Satni()
        {
            #region Zimski režim rada

             bool radiMehanickaVentilacija = false;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(sat);
                    Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_heater_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
            }

            #endregion
        }

        private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_heater_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float q_H_ve = 0.0f;

            // Δh_opt is subtracted here and the result is not clamped, so it may be negative.
            if (radiMehanickaVentilacija) q_H_ve = ro_a * v_mech_sup * (h_heater_out - h_heater_in - delta_h_opt) * t / 3600;

            if (!SharedGlobals.NumberIsValid(q_H_ve)) { q_H_ve = 0.0f; }

            return q_H_ve;
        }

        private void Azuriraj_Q_Ve_mech_Satni()
        {
            #region Zimski režim rada

            // vrijemeRada is read but not used further.
            var vrijemeRada = MehanickaVentilacija.Ventilacija.Zona.VrijemeRada;

            bool radiMehanickaVentilacija = false;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);
                    Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_heater_in_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
            }

            #endregion
        }

        private float Izracunaj_Theta_mech_sup_H_Satni(float h_heater_out, float x_e)
        {
            float theta_mech_sup_H = 0.0f;

            // Inverse of the enthalpy formula for temperature: θ=(h-2501x)/(1.01+1.86x). Example:
            // h=35, x=0.002 gives (35-5.002)/1.01372≈29.6 °C.
            theta_mech_sup_H = (h_heater_out - 2501 * x_e) / (C_pa + 1.86f * x_e);

            if (!SharedGlobals.NumberIsValid(theta_mech_sup_H)) { theta_mech_sup_H = 0.0f; }

            return theta_mech_sup_H;
        }

        private void Azuriraj_Theta_mech_sup_H_Satni()
        {
            #region Zimski režim rada

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    #region Temperatura zraka koji ulazi u ventilacijski sustav/izlazi iz ovlaživača θ mech,sup<sub>',H</sub> [°C]

                    Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_heater_out_Satni[mjesec][sat], X_e_Satni[mjesec][sat]);

                    #endregion
                }
            }

            #endregion
        }

        #endregion

        #region Ljetni režim rada

        /// <summary>
        /// Specifična entalpija na ulazu u rashladnu komoru ventilacijskog sustava h cool,in [kJ/kg].
        /// </summary>
        /// <param name="theta_e">temparatura vanjskog zraka [°C]</param>
        /// <param name="x_e">vlažnost vanjskog zraka [kg/kg]</param>
        private float Izracunaj_H_cool_in_Satni(float theta_e, float x_e)
        {
            float h_cool_in = 0.0f;

            h_cool_in = C_pa * theta_e + x_e * (2501 + 1.86f * theta_e);

            if (!SharedGlobals.NumberIsValid(h_cool_in)) { h_cool_in = 0.0f; }

            return h_cool_in;
        }

        private void Azuriraj_H_cool_in_Satni()
        {
            #region Ljetni režim rada

            float theta_e = 0.0f;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    #region Specifična entalpija na ulazu u rashladnu komoru ventilacijskog sustava, h cool,in [kJ/kg]

                    theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
                    H_cool_in_Satni[mjesec][sat] = Izracunaj_H_cool_in_Satni(theta_e, X_e_Satni[mjesec][sat]);

                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// Tlak zasićenja za temperatutu rashladne vode, p s(θ rv) [Pa].
        /// </summary>
        /// <param name="theta_rv">temperatura rashladne vode [°C]</param>
        private float Izracunaj_p_s_theta_rv(float theta_rv)
        {
            float p_s_theta_rv = 0.0f;

            // Magnus-type exponential: ln p = 23.621 - 4065/(θ+236.25). Example: at θ=236.25 below
            // zero the denominator is zero and the guard returns 0.
            p_s_theta_rv = 23.621f - (4065 / (theta_rv + 236.2506f));
            p_s_theta_rv = (float)Math.Pow(Math.E, p_s_theta_rv);

            if (!SharedGlobals.NumberIsValid(p_s_theta_rv)) { p_s_theta_rv = 0.0f; }

            return p_s_theta_rv;
        }

        /// <summary>
        /// Tlak zasićenja za temperatutu rashladne vode, p s(θ rv) [Pa].
        /// </summary>
        private void Azuriraj_p_s()
        {
            P_s_Theta_rv = Izracunaj_p_s_theta_rv(Theta_rv);
        }

        private float Izracunaj_X_s_min(float p_s_Theta_rv)
        {
            float x_s_min = 0.0f;

            // Humidity ratio at saturation against a total pressure of 100000 Pa; 0.622 is the
            // ratio of molar masses of water and air.
            x_s_min = 0.622f * p_s_Theta_rv / (100000 - p_s_Theta_rv);

            if (!SharedGlobals.NumberIsValid(x_s_min)) { x_s_min = 0.0f; }

            return x_s_min;
        }

        /// <summary>
        /// Minimalna vlažnost za (temperaturu rashladne vode), X s,min [kg/kg].
        /// </summary>
        private void Azuriraj_X_s_min()
        {
            X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);
        }

        protected float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float delta_h_opt_C = 0.0f;

            delta_h_opt_C = 3600 / t * (q_C_nd / (ro_a * v_mech_sup)) * k_v;

            if (!SharedGlobals.NumberIsValid(delta_h_opt_C)) { delta_h_opt_C = 0.0f; }

            return delta_h_opt_C;
        }

        /// <summary>
        /// Optimum razlike entalpije vanjskog zraka prije i iza rashladne komore kod okolišne temperature, Δh opt,C [kJ/kg].
        /// </summary>
        protected virtual void Azuriraj_Delta_h_opt_C_Satni()
        {
            #region Ljetni režim rada

            float q_C_nd = 0.0f;
            var ProracunskiSati = PotrebnaEnergija;
            float k_v_C = MehanickaVentilacija.K_v_C;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    #region Optimum razlike entalpije vanjskog zraka prije i iza rashladne komore kod okolišne temperature, Δh opt,C [kJ/kg]

                    q_C_nd = ProracunskiSati.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;

                    Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);

                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// Specifična entalpija zraka u ljetnom režimu rada [kJ/kg].
        /// </summary>
        /// <param name="theta_int_C">projektna unutarnja temparatura za ljetni režim rada [°C]</param>
        /// <param name="x_mech_sup_C">vlažnost zraka na ulazu u hladnjak (rashladnu komoru) [kg/kg]</param>
        private float Izracunaj_H_pom_C_Satni(float theta_int_C, float x_mech_sup_C)
        {
            float h_pom_C = 0.0f;

            h_pom_C = C_pa * theta_int_C + x_mech_sup_C * (2501 + 1.86f * theta_int_C);

            if (!SharedGlobals.NumberIsValid(h_pom_C)) { h_pom_C = 0.0f; }

            return h_pom_C;
        }

        /// <summary>
        /// Specifična entalpija suhog zraka s X s,min [kJ/kg].
        /// </summary>
        /// <param name="theta">temperatura [°C]</param>
        /// <param name="x_mech_sup_C">vlažnost zraka na ulazu u hladnjak (rashladnu komoru) [kg/kg]</param>
        private float Izracunaj_H_s_min_C_Satni(float theta, float x_mech_sup_C)
        {
            float h_s_min_C = 0.0f;

            h_s_min_C = C_pa * theta + x_mech_sup_C * (2501 + 1.86f * theta);

            if (!SharedGlobals.NumberIsValid(h_s_min_C)) { h_s_min_C = 0.0f; }

            return h_s_min_C;
        }

        /// <summary>
        /// Specifična entalpija suhog zraka s X s,min [kJ/kg].
        /// </summary>
        /// <param name="theta">temperatura [°C]</param>
        /// <param name="x_s_min">minimalna vlažnost za temperaturu rashladne vode [kg/kg]</param>
        /// <param name="drugiSlucaj">proračun se radi za drugi slučaj</param>
        private float Izracunaj_H_s_min_C_Satni(float theta, float x_s_min, bool drugiSlucaj)
        {
            float h_s_min_C = 0.0f;

            h_s_min_C = C_pa * theta + x_s_min * (2501 + 1.86f * theta);

            if (!SharedGlobals.NumberIsValid(h_s_min_C)) { h_s_min_C = 0.0f; }

            return h_s_min_C;
        }

        /// <summary>
        /// Specifična entalpija zraka iza hladnjaka (rashladne komore) h cool,out [kJ/kg].
        /// </summary>
        /// <param name="h_pom_C">pomoćna entalpija ljetnog režima rada [kJ/kg]</param>
        /// <param name="delta_h_opt">optimum razlike entalpije vanjskog zraka prije i iza hladnjaka kod okolišne temperature [kJ/kg]</param>
        private float Izracunaj_H_cool_out_Satni(float h_pom_C, float delta_h_opt)
        {
            float h_cool_out = 0.0f;

            // In cooling the optimum difference is subtracted from the reference enthalpy.
            h_cool_out = h_pom_C - delta_h_opt;

            if (!SharedGlobals.NumberIsValid(h_cool_out)) { h_cool_out = 0.0f; }

            return h_cool_out;
        }

        private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija)
        {
            float q_cool = 0.0f;

            if (radiMehanickaVentilacija)
            {
                q_cool = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t / 3600;
                q_cool = Math.Max(0.0f, q_cool);
            }

            if (!SharedGlobals.NumberIsValid(q_cool)) { q_cool = 0.0f; }

            return q_cool;
        }

        private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float _v_mech_sup_C, float h_cool_out, float h_cool_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float q_C_Ve = 0.0f;

            // The sign is reversed relative to Q_cool and Δh_opt is added; not clamped.
            if (radiMehanickaVentilacija) q_C_Ve = ro_a * _v_mech_sup_C * (h_cool_out - h_cool_in + delta_h_opt) * t / 3600;

            if (!SharedGlobals.NumberIsValid(q_C_Ve)) { q_C_Ve = 0.0f; }

            return q_C_Ve;
        }

        private float Izracunaj_Theta_mech_sup_C_Satni(float h_cool_out, float x_mech_sup_C)
        {
            float theta_mech_sup_C = 0.0f;

            theta_mech_sup_C = (h_cool_out - 2501 * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);

            if (!SharedGlobals.NumberIsValid(theta_mech_sup_C)) { theta_mech_sup_C = 0.0f; }

            return theta_mech_sup_C;
        }

        private float Izracunaj_M_Satni(float h_e, float h_s_min, float x_e, float x_s_min)
        {
            float m = 0.0f;

            // Slope of the line from the saturation point to the outdoor state; with x_e equal to
            // x_s_min the division fails and m becomes 0, though this branch runs only when x_e >
            // x_s_min.
            m = (h_e - h_s_min) / (x_e - x_s_min);

            if (!SharedGlobals.NumberIsValid(m)) { m = 0.0f; }

            return m;
        }

        private float Izracunaj_X_mech_sup_C_Satni(float theta_int_C, float m, float x_s_min, float h_s_min_C, float delta_h_opt_C)
        {
            float x_mech_sup_C = 0.0f;

            // Intersection of the dehumidification line with the enthalpy at Theta_int_C shifted
            // down by Δh_opt; the denominator is zero when m equals 2501+1.86·Theta_int_C.
            x_mech_sup_C = (C_pa * theta_int_C + m * x_s_min - h_s_min_C - delta_h_opt_C) / (m - (2501 + 1.86f * theta_int_C));

            if (!SharedGlobals.NumberIsValid(x_mech_sup_C)) { x_mech_sup_C = 0.0f; }

            return x_mech_sup_C;
        }

        private float Izracunaj_H_mech_sup_C_Satni(float m, float x_mech_sup_C, float x_s_min, float h_s_min_C)
        {
            float h_mech_sup_C = 0.0f;

            // Point on the line h = h_s_min + m(x - x_s_min).
            h_mech_sup_C = m * (x_mech_sup_C - x_s_min) + h_s_min_C;

            if (!SharedGlobals.NumberIsValid(h_mech_sup_C)) { h_mech_sup_C = 0.0f; }

            return h_mech_sup_C;
        }

        #endregion

        #endregion
    }
}
