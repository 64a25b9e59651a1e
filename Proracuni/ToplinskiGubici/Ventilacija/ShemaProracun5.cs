/*
 * Computes, for mechanical ventilation scheme 5, hour-by-hour air enthalpies, humidities,
 * pressures and temperatures and the heating and cooling energy that follow from them, over 12
 * months of 24 hours. Each quantity has a pure Izracunaj_ method that returns one value, with any
 * result that SharedGlobals.NumberIsValid rejects replaced by 0. Most of them also have an
 * Azuriraj_ method that fills a whole 12×24 table, or a shared scalar, from that method. The
 * parameterless AzurirajProracun runs these fills in dependency order. The per-hour overload
 * computes either the heating chain or the cooling chain for one cell and zeroes or resets the
 * other chain's cells.
 */
using System;
using System.Linq;
using Basics;
using System.Windows.Forms;
using System.ComponentModel;
using Proracuni.PotrebnaEnergija;
using Proracuni.ToplinskiGubici;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Every table here is indexed [month 0–11][hour 0–23]. Each per-hour result reads both tables
    /// declared here and inherited ones such as X_e_Satni, H_e_Satni and Q_H_Ve_mech_Satni. A table
    /// must be filled before any step that reads it, so the order of calls in both AzurirajProracun
    /// overloads carries meaning.
    /// </summary>
    public class ShemaProracun5 : ShemaProracunGeneric
    {
        #region Fields

        /// <summary>
        /// Reference enthalpy for heating, computed from Theta_int_H and X_mech_sup_H. It is shared
        /// by every hour, and H_heater2_out adds each hour's optional heating enthalpy to it.
        /// </summary>
        private float _h_pom_H;
        /// <summary>
        /// Saturation pressure at Theta_rv. It is a single value because it depends only on
        /// Theta_rv, not on the hour.
        /// </summary>
        private float _p_s_theta_rv;
        /// <summary>
        /// Humidity derived from P_s_Theta_rv, so it is constant across hours until Theta_rv
        /// changes and it is recomputed.
        /// </summary>
        private float _x_s_min;
        /// <summary>
        /// Enthalpy at Theta_rv and X_s_min. It is the fixed end point that every hourly M slope
        /// and the H_contr threshold are measured against.
        /// </summary>
        private float _h_s_min;
        /// <summary>
        /// Reference enthalpy for cooling, from Theta_int_C and X_mech_sup_C. H_need subtracts the
        /// hour's optional cooling enthalpy from it.
        /// </summary>
        private float _h_pom_C;
        /// <summary>
        /// Slope 4.187·Theta_w, used in H_out and H_cool_out as the enthalpy change per unit of
        /// humidity difference. It is held as one value for all hours.
        /// </summary>
        private float _n;

        #endregion

        #region Satne komponente
        #region Potrebna toplina zbog mehaničke ventilacije
        #region Shema5, grijanje
        /// <summary>
        /// The outer arrays have 12 entries, but their 24-hour rows stay null until
        /// InicijalizirajSatnePodatke allocates them. Any earlier indexing into a row throws.
        /// </summary>
        private float[][] _x_max_Satni = new float[12][];
        private float[][] _p_d_max_Satni = new float[12][];
        private float[][] _theta_s_max_Satni = new float[12][];
        private float[][] _h_max_Satni = new float[12][];
        private float[][] _h_heater1_out_Satni = new float[12][];
        private float[][] _h_heater1_in_Satni = new float[12][];
        private float[][] _h_heater2_in_Satni = new float[12][];
        private float[][] _delta_h_opt_H_Satni = new float[12][];
        private float[][] _h_heater2_out_Satni = new float[12][];

        /// <summary>
        /// Heater energies are zero for hours in which the zone's mechanical ventilation is
        /// reported as not running.
        /// </summary>
        private float[][] _q_heater1_Satni = new float[12][];
        private float[][] _q_heater2_Satni = new float[12][];
        /// <summary>
        /// In the full-year pass this table is written by the cooling branch logic and then
        /// overwritten by Azuriraj_Q_heater_Satni. In the per-hour pass it is written by only one
        /// of the two branches.
        /// </summary>
        private float[][] _q_heater_Satni = new float[12][]; 
        #endregion
        #region Shema5, hlađenje
        /// <summary>
        /// Entering enthalpy for the cooling path. It uses the same enthalpy form as H_heater1_in,
        /// with the hour's outdoor temperature and X_e.
        /// </summary>
        private float[][] _h_cool_in_Satni = new float[12][];
        private float[][] _delta_h_opt_C_Satni = new float[12][];
        /// <summary>
        /// Slope (h_e − h_s_min)/(x_e − x_s_min) of the line joining the hour's outdoor state to
        /// the (X_s_min, H_s_min) point.
        /// </summary>
        private float[][] _m_Satni = new float[12][];
        /// <summary>
        /// Target enthalpy for cooling: H_pom_C minus the hour's Delta_h_opt_C.
        /// </summary>
        private float[][] _h_need_Satni = new float[12][];
        private float[][] _h_out_Satni = new float[12][];
        private float[][] _q_h_c_Satni = new float[12][];
        private float[][] _q_cool_Satni = new float[12][];
        /// <summary>
        /// Enthalpy on the M line at humidity X_mech_sup_C. It is only written for hours where X_e
        /// exceeds X_mech_sup_C, so other hours keep whatever the cell held before.
        /// </summary>
        private float[][] _h_contr_Satni = new float[12][];
        /// <summary>
        /// Final enthalpy after the cooling step. It is chosen from the line intersection, from
        /// H_contr, or from the ShemaBezRegulacijeVlaznosti result, depending on the branch.
        /// </summary>
        private float[][] _h_cool_out_Satni = new float[12][];

        /// <summary>
        /// Only written when H_contr falls below H_s_min. In every other cooling-path hour of the
        /// full-year pass it keeps its previous value.
        /// </summary>
        private float[][] _x_mech_sup_C_Satni = new float[12][];
        
        #endregion
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Only passes the ventilation object to the base class. The hourly rows used here are
        /// allocated by InicijalizirajSatnePodatke, not by this constructor.
        /// </summary>
        public ShemaProracun5(MehanickaVentilacija mehanickaVentilacija)
            : base(mehanickaVentilacija)
        {

        }
        #endregion

        #region Overrides

        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            // A fixed caption. All the visibility attributes are false, so it is not shown in any
            // of the marked views or in a property grid.
            get { return "Proračun potrebne energije za mehaničku ventilaciju - shema 5"; }
        }

        #endregion

        #region Properties

        #region Satne veličine
        #region Potrebna toplina zbog mehaničke ventilacije
        #region Shema5, grijanje corr 2017-01-17
        [Browsable(false)]
        public float[][] X_max_Satni
        {
            get { return _x_max_Satni; }
        }
        [Browsable(false)]
        public float[][] P_d_max_Satni
        {
            get { return _p_d_max_Satni; }
        }
        [Browsable(false)]
        public float[][] Theta_s_max_Satni
        {
            get { return _theta_s_max_Satni; }
        }
        [Browsable(false)]
        public float[][] H_max_Satni
        {
            get { return _h_max_Satni; }
        }
        [Browsable(false)]
        public float[][] H_heater1_in_Satni
        {
            get { return _h_heater1_in_Satni; }
        }
        [Browsable(false)]
        public float[][] H_heater1_out_Satni
        {
            get { return _h_heater1_out_Satni; }
        }
        [Browsable(false)]
        public float[][] H_heater2_in_Satni
        {
            get { return _h_heater2_in_Satni; }
        }
        [Browsable(false)]
        public float H_pom_H
        {
            get { return _h_pom_H; }
            // Assignment happens only when the value differs and raises nothing. Callers that show
            // this value must reread it after a recalculation.
            set
            {
                if (_h_pom_H != value)
                {
                    _h_pom_H = value;
                    // nema event-a jer refresh ovog polja nije potreban
                }

            }
        }
        [Browsable(false)]
        public float[][] Delta_h_opt_H_Satni
        {
            get { return _delta_h_opt_H_Satni; }
        }
        [Browsable(false)]
        public float[][] H_heater2_out_Satni
        {
            get { return _h_heater2_out_Satni; }
        }
        [Browsable(false)]
        public float[][] Q_heater1_Satni
        {
            get { return _q_heater1_Satni; }
        }
        [Browsable(false)]
        public float[][] Q_heater2_Satni
        {
            get { return _q_heater2_Satni; }
        }
        [Browsable(false)]
        public override float[][] Q_heater_Satni
        {
            get
            {
                return _q_heater_Satni;
            }
        }
        #endregion
        #region Shema5, hlađenje
        [Browsable(false)]
        public float[][] H_cool_in_Satni
        {
            get { return _h_cool_in_Satni; }
        }
        [Browsable(false)]
        public float P_s_Theta_rv
        {
            get { return _p_s_theta_rv; }
            set
            {
                // Same compare-then-assign pattern as the other scalar setters. It is written by
                // Azuriraj_P_s_theta_rv and by the per-hour cooling branch.
                if (_p_s_theta_rv != value)
                {
                    _p_s_theta_rv = value;
                    // nema event-a jer ne mora bit.
                }
            }
        }
        [Browsable(false)]
        public float X_s_min
        {
            get { return _x_s_min; }
            set
            {
                if (_x_s_min != value)
                {
                    _x_s_min = value;
                    // nema event-a jer ne mora bit.
                }
            }
        }
        [Browsable(false)]
        public float[][] Delta_h_opt_C_Satni
        {
            get { return _delta_h_opt_C_Satni; }
        }

        [Browsable(false)]
        public float H_s_min
        {
            get { return _h_s_min; }
            set
            {
                if (_h_s_min != value)
                {
                    _h_s_min = value;
                    // nema event-a jer ne mora bit.
                }
            }
        }

        [Browsable(false)]
        public float[][] M_Satni
        {
            get { return _m_Satni; }
        }
        [Browsable(false)]
        public float H_pom_C
        {
            get { return _h_pom_C; }
            set
            {
                if (_h_pom_C != value)
                {
                    _h_pom_C = value;
                    // nema event-a jer refresh ovog polja nije potreban
                }

            }
        }
        [Browsable(false)]
        public float[][] H_need_Satni
        {
            get { return _h_need_Satni; }
        }
        [Browsable(false)]
        public float N
        {
            get { return _n; }
            set
            {
                if (_n != value)
                {
                    _n = value;
                    // nema event-a jer refresh ovog polja nije potreban
                }
            }
        }
        [Browsable(false)]
        public float[][] H_out_Satni
        {
            get { return _h_out_Satni; }
        }

        [Browsable(false)]
        public float[][] Q_h_c_Satni
        {
            get { return _q_h_c_Satni; }
        }

        [Browsable(false)]
        public override float[][] Q_cool_Satni
        {
            get { return _q_cool_Satni; }
        }

        [Browsable(false)]
        public float[][] H_contr_Satni
        {
            get { return _h_contr_Satni; }
        }

        [Browsable(false)]
        public float[][] H_cool_out_Satni
        {
            get { return _h_cool_out_Satni; }
        }

        #region Shema 5, ostale veličine
        [DisplayName("p s(θ rv)")]
        [Description("Tlak zasićenja za temperaturu rashladne vode  p <sub>s</sub> (θ <sub>rv</sub>) [Pa].")]
        [DefaultValue("")]
        [Category("Potrebna toplina zbog mehaničke ventilacije")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrP_s_Theta_rv_C
        {
            // Formats with three decimals in the current culture. For example, 1228.5 Pa shows as
            // "1228.500".
            get { return string.Format("{0:0.000}", P_s_Theta_rv); }
        }
        [DisplayName("h s,min")]
        [Description("Minimalna entalpija zraka (za temperaturu rashladne vode) h <sub>s,min</sub> [kJ/kg].")]
        [DefaultValue("")]
        [Category("Potrebna toplina zbog mehaničke ventilacije")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrH_s_min
        {
            // Three-decimal display of the shared H_s_min scalar, which holds the value from its
            // most recent computation.
            get { return string.Format("{0:0.000}", H_s_min); }
        }
        [DisplayName("x s,min")]
        [Description("Minimalna vlažnost za temperaturu rashladne vode x <sub>s,min</sub> [kg/kg].")]
        [DefaultValue("")]
        [Category("Potrebna toplina zbog mehaničke ventilacije")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrX_s_min
        {
            // With three decimals, a humidity of 0.0077363 displays as "0.008". The underlying
            // float keeps full precision for calculations.
            get { return string.Format("{0:0.000}", X_s_min); }
        }
        #endregion
        /// <summary>
        /// Ono što je u shemi5 X_mech_sup_C.
        /// </summary>
        [Browsable(false)]
        public float[][] X_mech_sup_C_Satni
        {
            get { return _x_mech_sup_C_Satni; }
        }

        #endregion
        #endregion
        #endregion
        #endregion

        #region Functions

        /// <summary>
        /// Full-year recalculation. The order matters: each step reads tables filled by earlier
        /// steps. Heating runs first (X_max → P_d_max → Theta_s_max → H_max → heater enthalpies →
        /// each heater's Q). Then the cooling constants (P_s → X_s_min → H_s_min) must exist
        /// before M_Satni, and N must exist before the Shema5 branch logic. Unlike the per-hour
        /// overload, this fills heating and cooling tables for every hour, without a mode switch.
        /// </summary>
        public override void AzurirajProracun()
        {
            // Runs first so that the inherited tables read below, such as X_e_Satni, H_e_Satni and
            // Theta_w-related values, are current before the scheme 5 chain uses them.
            base.AzurirajProracun();

            // The heating chain starts here. X_max feeds P_d_max, which feeds Theta_s_max, which
            // together with X_max gives H_max. H_max is needed by H_heater1_out.
            Azuriraj_X_max_Satni();
            Azuriraj_P_d_max_Satni();
            Azuriraj_Theta_s_max_Satni();
            Azuriraj_H_max_Satni();
            Azuriraj_H_heater1_in_Satni();
            Azuriraj_H_heater1_out_Satni();
            Azuriraj_H_heater2_in_Satni();
            Azuriraj_H_pom_H();
            Azuriraj_Delta_h_opt_H_Satni();
            Azuriraj_H_heater2_out_Satni();
            Azuriraj_Q_heater1_Satni();
            Azuriraj_Q_heater2_Satni();
            Azuriraj_Theta_mech_sup_H_Satni();
            // The cooling chain begins. H_cool_in only needs the outdoor state, so its position
            // could move, but P_s → X_s_min → H_s_min must precede M_Satni.
            Azuriraj_H_cool_in_Satni();
            // P_s_Theta_rv must be set before Azuriraj_X_s_min reads it. Otherwise X_s_min is
            // derived from the previous run's pressure.
            Azuriraj_P_s_theta_rv();
            Azuriraj_X_s_min();
            Azuriraj_Delta_h_opt_C_Satni();
            Azuriraj_H_s_min();
            // M_Satni reads H_s_min and X_s_min, so those two scalar updates must come first.
            Azuriraj_M_Satni();
            Azuriraj_H_pom_C();
            Azuriraj_H_need_Satni();
            Azuriraj_Theta_mech_sup_C_Satni();
            // N is read inside AzurirajProracun_Shema5_Satni, so it must be refreshed before that
            // call.
            Azuriraj_N();
            // Reads H_need, M, N, H_s_min, X_s_min and H_cool_in, all filled by the lines above.
            AzurirajProracun_Shema5_Satni();
            // Q_heater_Satni and Q_H_Ve_mech_Satni are the heating path's, filled after
            // AzurirajProracun_Shema5_Satni, whose cooling branches write them too, so that the
            // heating results of this pass are not replaced by cooling-branch values.
            Azuriraj_Q_heater_Satni();
            Azuriraj_Q_H_Ve_mech_Satni();
            Azuriraj_H_Ve_mech_Satni();

        }

        /// <summary>
        /// Single-hour recalculation. shemaGrijanja chooses whether the heating chain or the
        /// cooling chain is computed. The cells of the other chain are set to 0, or to the interior
        /// temperature for the supply-temperature tables.
        /// </summary>
        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            // The hour's outdoor temperature is read directly from the city data. X_e and H_e come
            // from inherited tables that the base call has just updated.
            float theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
            float k_v = this.MehanickaVentilacija.K_v;
            float k_v_c = this.MehanickaVentilacija.K_v_C;
            // One flag per hour of the day. Every Q computed below is forced to 0 when it is
            // false, while the enthalpy tables are still computed.
            bool radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);

            // In heating mode the cooling tables for this cell are cleared, so a cell left from an
            // earlier cooling run cannot leak into totals.
            if (shemaGrijanja)
            {
                X_max_Satni[mjesec][sat] = Izracunaj_X_max_Satni(X_e_Satni[mjesec][sat], X_mech_sup_H);
                P_d_max_Satni[mjesec][sat] = Izracunaj_P_d_max_Satni(X_max_Satni[mjesec][sat]);
                Theta_s_max_Satni[mjesec][sat] = Izracunaj_Theta_s_max_Satni(P_d_max_Satni[mjesec][sat]);
                H_max_Satni[mjesec][sat] = Izracunaj_H_max_Satni(Theta_s_max_Satni[mjesec][sat], X_max_Satni[mjesec][sat]);
                H_heater1_in_Satni[mjesec][sat] = Izracunaj_H_heater1_in_Satni(theta_e, X_e_Satni[mjesec][sat]);
                H_heater1_out_Satni[mjesec][sat] = Izracunaj_H_heater1_out_Satni(H_e_Satni[mjesec][sat], H_max_Satni[mjesec][sat], Theta_w, X_max_Satni[mjesec][sat], X_e_Satni[mjesec][sat]);
                H_heater2_in_Satni[mjesec][sat] = Izracunaj_H_heater2_in_Satni(H_heater1_out_Satni[mjesec][sat], Theta_w, X_e_Satni[mjesec][sat], X_mech_sup_H);
                // H_pom_H is a shared scalar that is recomputed on each heating call, before
                // H_heater2_out reads it.
                H_pom_H = Izracunaj_H_pom_H(Theta_int_H, X_mech_sup_H);
                Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);
                H_heater2_out_Satni[mjesec][sat] = Izracunaj_H_heater2_out_Satni(H_pom_H, Delta_h_opt_H_Satni[mjesec][sat]);
                // The supplied air enthalpy for heating is the second heater's outlet.
                H_mech_sup_H_Satni[mjesec][sat] = H_heater2_out_Satni[mjesec][sat];
                Q_heater1_Satni[mjesec][sat] = Izracunaj_Q_heater1_Satni(Ro_a, V_mech_sup_H, H_heater1_out_Satni[mjesec][sat], H_heater1_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                Q_heater2_Satni[mjesec][sat] = Izracunaj_Q_heater2_Satni(Ro_a, V_mech_sup_H, H_heater2_out_Satni[mjesec][sat], H_heater2_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                // The sum of both heater energies, floored at 0. For example, heater1 2.0 and
                // heater2 −3.0 give −1.0, which becomes 0.
                Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Q_heater1_Satni[mjesec][sat], Q_heater2_Satni[mjesec][sat], radiMehanickaVentilacija);
                // Net heating demand: both heater enthalpy rises minus Delta_h_opt_H, scaled by
                // air mass and time. Unlike Q_heater, it is not floored at 0.
                Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater1_out_Satni[mjesec][sat], H_heater1_in_Satni[mjesec][sat], H_heater2_out_Satni[mjesec][sat], H_heater2_in_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_heater2_out_Satni[mjesec][sat], X_mech_sup_H);
                // Cooling values are reset for this cell. Theta_mech_sup_C is set to Theta_int_C
                // rather than 0.
                H_cool_in_Satni[mjesec][sat] = 0; Delta_h_opt_C_Satni[mjesec][sat] = 0; M_Satni[mjesec][sat] = 0;
                H_need_Satni[mjesec][sat] = 0; Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C; H_out_Satni[mjesec][sat] = 0;
                H_mech_sup_C_Satni[mjesec][sat] = 0;
                Q_h_c_Satni[mjesec][sat] = 0; Q_cool_Satni[mjesec][sat] = 0;
                Q_C_Ve_mech_Satni[mjesec][sat] = 0;
                H_contr_Satni[mjesec][sat] = 0; H_cool_out_Satni[mjesec][sat] = 0;
                X_mech_sup_C_Satni[mjesec][sat] = 0;
            }
            else
            {

                // In cooling mode every heating table cell is cleared. Q_heater and Q_H_Ve_mech
                // may be written again below by the cooling branches.
                X_max_Satni[mjesec][sat] = 0; P_d_max_Satni[mjesec][sat] = 0; Theta_s_max_Satni[mjesec][sat] = 0; H_max_Satni[mjesec][sat] = 0;
                H_heater1_in_Satni[mjesec][sat] = 0; H_heater1_out_Satni[mjesec][sat] = 0;
                H_heater2_in_Satni[mjesec][sat] = 0; Delta_h_opt_H_Satni[mjesec][sat] = 0; H_heater2_out_Satni[mjesec][sat] = 0;
                H_mech_sup_H_Satni[mjesec][sat] = 0; Q_heater1_Satni[mjesec][sat] = 0; Q_heater2_Satni[mjesec][sat] = 0; Q_heater_Satni[mjesec][sat] = 0;
                // The heating supply temperature is reset to the interior heating temperature, not
                // 0, matching how the heating branch resets Theta_mech_sup_C.
                Q_H_Ve_mech_Satni[mjesec][sat] = 0; Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;
                H_cool_in_Satni[mjesec][sat] = Izracunaj_H_cool_in_Satni(theta_e, X_e_Satni[mjesec][sat]);
                // The shared scalars P_s_Theta_rv, X_s_min, H_s_min, H_pom_C and N are recomputed
                // on every cooling call, in the order their formulas need.
                P_s_Theta_rv = Izracunaj_P_s_theta_rv(Theta_rv);
                X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);
                Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_c, T_h);
                H_s_min = Izracunaj_H_s_min(Theta_rv, X_s_min);
                M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_e_Satni[mjesec][sat], H_s_min, X_e_Satni[mjesec][sat], X_s_min);
                H_pom_C = Izracunaj_H_pom_C(Theta_int_C, X_mech_sup_C);
                H_need_Satni[mjesec][sat] = Izracunaj_H_need_Satni(H_pom_C, Delta_h_opt_C_Satni[mjesec][sat]);
                Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_need_Satni[mjesec][sat], X_mech_sup_C);
                // N must be set before either branch below, because both H_out and H_cool_out use
                // it.
                N = Izracunaj_N(Theta_w);
                // Same three-way split as AzurirajProracun_Shema5_Satni, applied to one cell.
                // Compare the two when changing either.
                if (X_e_Satni[mjesec][sat] <= X_mech_sup_C)
                {
                    H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(H_need_Satni[mjesec][sat], N, X_mech_sup_C, X_e_Satni[mjesec][sat]);
                    H_mech_sup_C_Satni[mjesec][sat] = H_out_Satni[mjesec][sat];
                    Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], T_h);
                    // The sign of Q_h_c is split between heating and cooling. A positive Q_h_c
                    // goes to Q_heater, and a negative one is reported by Q_cool with its sign
                    // flipped.
                    Q_heater_Satni[mjesec][sat] = radiMehanickaVentilacija ? Math.Max(0, Q_h_c_Satni[mjesec][sat]) : 0; ;
                    Q_H_Ve_mech_Satni[mjesec][sat] = Q_heater_Satni[mjesec][sat];
                    // The two-argument overload returns max(0, −Q_h_c). For example, Q_h_c = −2.5
                    // gives Q_cool 2.5 and Q_heater 0.
                    Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                    Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
                else
                {
                    // H_contr is the enthalpy on the M line at the target humidity X_mech_sup_C.
                    H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(H_e_Satni[mjesec][sat], M_Satni[mjesec][sat], X_e_Satni[mjesec][sat], X_mech_sup_C);
                    // If H_contr lies above H_need, the outlet comes from the line intersection in
                    // Izracunaj_H_cool_out_Satni. Otherwise the outlet is H_contr, and a heater
                    // makes up H_need − H_contr.
                    if (H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat])
                    {
                        H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_need_Satni[mjesec][sat], N, M_Satni[mjesec][sat], H_s_min, X_s_min, X_mech_sup_C);
                        H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                    }
                    else
                    {
                        // The reheat case: the cooling outlet is fixed at H_contr, and Q_heater is
                        // computed from the gap to H_need, floored at 0.
                        H_cool_out_Satni[mjesec][sat] = H_contr_Satni[mjesec][sat];
                        H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                        Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_C, H_need_Satni[mjesec][sat], H_contr_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        Q_H_Ve_mech_Satni[mjesec][sat] = Q_heater_Satni[mjesec][sat];
                    }
                    // Cooling energy uses the drop from H_cool_in to the outlet chosen above,
                    // floored at 0.
                    Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    // When H_contr is below H_s_min, the outlet and both cooling energies computed
                    // just above are overwritten with the ShemaBezRegulacijeVlaznosti results.
                    // Q_heater from the reheat step is left as it is.
                    if (H_contr_Satni[mjesec][sat] < H_s_min)
                    {
                        // The humidity is produced by ShemaBezRegulacijeVlaznosti and then fed to
                        // its H_cool_out, so this order must stay.
                        X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min, Delta_h_opt_C_Satni[mjesec][sat]);
                        H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat], X_s_min, H_s_min);
                        H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                        Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                        Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    }
                }
            }
            // Runs after both branches, so it sees the final cell values, including any overwrite
            // from the ShemaBezRegulacijeVlaznosti branch.
            Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);
        }

        /// <summary>
        /// Divides the humidity gap by 0.95, so X_max lies beyond x_mech_sup in the direction of
        /// the gap. For example, x_e 0.002 and x_mech_sup 0.008 give 0.002 + 0.006/0.95 ≈ 0.008316.
        /// </summary>
        private float Izracunaj_X_max_Satni(float x_e, float x_mech_sup)
        {
            float X_max_Satni = 0;
            X_max_Satni = x_e + (x_mech_sup - x_e) / 0.95f;
            if (!SharedGlobals.NumberIsValid(X_max_Satni)) { X_max_Satni = 0; }
            return X_max_Satni;
        }
        /// <summary>
        /// Fills all 288 cells with the same X_mech_sup_H and the hour's X_e. It must run before
        /// P_d_max and H_max, which read this table.
        /// </summary>
        private void Azuriraj_X_max_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    X_max_Satni[i][j] = Izracunaj_X_max_Satni(X_e_Satni[i][j], X_mech_sup_H);
                }
            }
        }
        private float Izracunaj_P_d_max_Satni(float x_max)
        {
            float P_d_max_Satni = 0;
            // The inverse of Izracunaj_X_s_min's form x = 0.622·p/(100000 − p). For example, x_max
            // 0.008316 gives 100000·0.008316/0.630316 ≈ 1319.3. x_max = −0.622 divides by zero.
            P_d_max_Satni = 100000f * x_max / (0.622f + x_max);
            if (!SharedGlobals.NumberIsValid(P_d_max_Satni)) { P_d_max_Satni = 0; }
            return P_d_max_Satni;
        }
        private void Azuriraj_P_d_max_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    P_d_max_Satni[i][j] = Izracunaj_P_d_max_Satni(X_max_Satni[i][j]);
                }
            }
        }
        private float Izracunaj_Theta_s_max_Satni(float p_d_max)
        {
            float Theta_s_max_Satni = 0;
            // Solves the exponential in Izracunaj_P_s_theta_rv for temperature. For example, p
            // 1319.3 gives ln ≈ 7.185, 4065/(23.621 − 7.185) ≈ 247.32, and 247.32 − 236.25 ≈
            // 11.07.
            Theta_s_max_Satni = 4065f / (23.621f - (float)Math.Log(p_d_max)) - 236.2506f;
            if (!SharedGlobals.NumberIsValid(Theta_s_max_Satni)) { Theta_s_max_Satni = 0; }
            // The result goes through SetNumberInInterval with bounds 0.01 and 80. For p_d_max 0,
            // Math.Log returns −∞ and the raw formula yields about −236.25, which then reaches
            // that call.
            return SharedGlobals.SetNumberInInterval(Theta_s_max_Satni, 0.01f, 80f);
        }
        private void Azuriraj_Theta_s_max_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    Theta_s_max_Satni[i][j] = Izracunaj_Theta_s_max_Satni(P_d_max_Satni[i][j]);
                }
            }
        }
        private float Izracunaj_H_max_Satni(float theta_s_max, float x_max)
        {
            float H_max_Satni = 0;
            // Enthalpy in the form C_pa·θ + x·(2501 + 1.86·θ). The same form is used for
            // H_heater1_in, H_pom_H, H_cool_in, H_s_min and H_pom_C, so a change to one should be
            // mirrored in the others.
            H_max_Satni = C_pa * theta_s_max + x_max * (2501f + 1.86f * theta_s_max);
            if (!SharedGlobals.NumberIsValid(H_max_Satni)) { H_max_Satni = 0; }
            return H_max_Satni;
        }
        private void Azuriraj_H_max_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    H_max_Satni[i][j] = Izracunaj_H_max_Satni(Theta_s_max_Satni[i][j], X_max_Satni[i][j]);
                }
            }
        }

        private float Izracunaj_H_heater1_in_Satni(float theta_e, float x_e)
        {
            float H_heater1_in_Satni = 0;
            H_heater1_in_Satni = C_pa * theta_e + x_e * (2501f + 1.86f * theta_e);
            if (!SharedGlobals.NumberIsValid(H_heater1_in_Satni)) { H_heater1_in_Satni = 0; }
            return H_heater1_in_Satni;
        }
        /// <summary>
        /// Temperature comes from Grad per month and hour, and X_e from the inherited table, so
        /// both must cover 12×24.
        /// </summary>
        private void Azuriraj_H_heater1_in_Satni()
        {
            float theta_e = 0f;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    theta_e = Grad.TemperatureSatni[i].Temperature[j];
                    H_heater1_in_Satni[i][j] = Izracunaj_H_heater1_in_Satni(theta_e, X_e_Satni[i][j]);
                }
            }
        }
        private float Izracunaj_H_heater1_out_Satni(float h_e, float h_max, float theta_w, float x_max, float x_e)
        {
            float H_heater1_out_Satni = 0;
            // Takes the larger of h_e and h_max − 4.187·Theta_w·(x_max − x_e), so heater 1 never
            // lowers the enthalpy below the outdoor value. This keeps Q_heater1 at or above 0
            // whenever H_heater1_in is not above H_e.
            H_heater1_out_Satni = Math.Max(h_e, h_max - 4.187f * theta_w * (x_max - x_e));
            if (!SharedGlobals.NumberIsValid(H_heater1_out_Satni)) { H_heater1_out_Satni = 0; }
            return H_heater1_out_Satni;
        }
        private void Azuriraj_H_heater1_out_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    H_heater1_out_Satni[i][j] = Izracunaj_H_heater1_out_Satni(H_e_Satni[i][j], H_max_Satni[i][j], Theta_w, X_max_Satni[i][j], X_e_Satni[i][j]);
                }
            }
        }
        private float Izracunaj_H_heater2_in_Satni(float h_heater1_out, float theta_w, float x_e, float x_mech_sup)
        {
            float H_heater2_in_Satni = 0;
            // Adds 4.187·Theta_w·(x_mech_sup − x_e) to the first heater's outlet. For Theta_w 10
            // and a gap of 0.006, that adds about 0.251.
            H_heater2_in_Satni = h_heater1_out - 4.187f * theta_w * (x_e - x_mech_sup);
            if (!SharedGlobals.NumberIsValid(H_heater2_in_Satni)) { H_heater2_in_Satni = 0; }
            return H_heater2_in_Satni;
        }
        private void Azuriraj_H_heater2_in_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    H_heater2_in_Satni[i][j] = Izracunaj_H_heater2_in_Satni(H_heater1_out_Satni[i][j], Theta_w, X_e_Satni[i][j], X_mech_sup_H);
                }
            }
        }
        /// <summary>
        /// Only one value is produced, because Theta_int_H and X_mech_sup_H do not vary by hour.
        /// </summary>
        private float Izracunaj_H_pom_H(float theta_int_H, float x_mech_sup_H)
        {
            float H_pom_H = 0;
            H_pom_H = C_pa * theta_int_H + x_mech_sup_H * (2501f + 1.86f * theta_int_H);
            if (!SharedGlobals.NumberIsValid(H_pom_H)) { H_pom_H = 0; }
            return H_pom_H;
        }
        private void Azuriraj_H_pom_H()
        {
            H_pom_H = Izracunaj_H_pom_H(Theta_int_H, X_mech_sup_H);
        }
        private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float Delta_h_opt_H_Satni = 0;
            // The hourly demand is turned into an enthalpy difference per unit air mass flow. For
            // example, q 500, ro 1.2, V 1000, k_v 1 and t 3600 give 1·500/1200 ≈ 0.4167. ro·V = 0
            // produces an infinity or NaN that NumberIsValid then checks.
            Delta_h_opt_H_Satni = (3600f / t) * (q_H_nd / (ro_a * v_mech_sup)) * k_v;
            if (!SharedGlobals.NumberIsValid(Delta_h_opt_H_Satni)) { Delta_h_opt_H_Satni = 0; }
            return Delta_h_opt_H_Satni;
        }
        /// <summary>
        /// Reads Q_H_nd from the hourly energy calculation. The initial 1f is overwritten before
        /// first use.
        /// </summary>
        private void Azuriraj_Delta_h_opt_H_Satni()
        {
            float q_H_nd = 1f;
            Proracuni.PotrebnaEnergija.PotrebnaEnergija p_e = this.PotrebnaEnergija;
            float K_v = this.MehanickaVentilacija.K_v;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    q_H_nd = p_e.SatniProracun.ProracunskiSati[i][j].Q_H_nd;
                    Delta_h_opt_H_Satni[i][j] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, K_v, T_h);
                }
            }
        }
        private float Izracunaj_H_heater2_out_Satni(float h_pom, float delta_h_opt)
        {
            float H_heater2_out_Satni = 0;
            // The heating supply target: the shared H_pom_H plus this hour's optional heating
            // enthalpy.
            H_heater2_out_Satni = h_pom + delta_h_opt;
            if (!SharedGlobals.NumberIsValid(H_heater2_out_Satni)) { H_heater2_out_Satni = 0; }
            return H_heater2_out_Satni;
        }
        private void Azuriraj_H_heater2_out_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    H_heater2_out_Satni[i][j] = Izracunaj_H_heater2_out_Satni(H_pom_H, Delta_h_opt_H_Satni[i][j]);
                    // The supplied heating enthalpy mirrors heater 2's outlet. Both tables must be
                    // allocated by InicijalizirajSatnePodatke before this runs.
                    H_mech_sup_H_Satni[i][j] = H_heater2_out_Satni[i][j];
                }
            }
        }
        private float Izracunaj_Q_heater1_Satni(float ro_a, float v_mech_sup, float h_heater1_out, float h_heater1_in, float t, bool radiMehanickaVentilacija)
        {
            float Q_heater1_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                // Energy is ro·V·Δh·t/3600. For example, 1.2·1000·5·1/3600 ≈ 1.667. It is not
                // floored, so a negative Δh yields a negative heater 1 value.
                Q_heater1_Satni = (ro_a * v_mech_sup * (h_heater1_out - h_heater1_in) * t) / 3600f;
            }

            if (!SharedGlobals.NumberIsValid(Q_heater1_Satni)) { Q_heater1_Satni = 0; }
            return Q_heater1_Satni;
        }
        private void Azuriraj_Q_heater1_Satni()
        {
            bool radiMehanickaVentilacija;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // The flag depends only on the hour j, so every month uses the same daily
                    // running pattern.
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(j);
                    Q_heater1_Satni[i][j] = Izracunaj_Q_heater1_Satni(Ro_a, V_mech_sup_H, H_heater1_out_Satni[i][j], H_heater1_in_Satni[i][j], T_h, radiMehanickaVentilacija);
                }
            }
        }
        private float Izracunaj_Q_heater2_Satni(float ro_a, float v_mech_sup, float h_heater2_out, float h_heater2_in, float t, bool radiMehanickaVentilacija)
        {
            float Q_heater2_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                Q_heater2_Satni = (ro_a * v_mech_sup * (h_heater2_out - h_heater2_in) * t) / 3600f;
            }
            if (!SharedGlobals.NumberIsValid(Q_heater2_Satni)) { Q_heater2_Satni = 0; }
            return Q_heater2_Satni;
        }
        private void Azuriraj_Q_heater2_Satni()
        {
            bool radiMehanickaVentilacija;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(j);
                    Q_heater2_Satni[i][j] = Izracunaj_Q_heater2_Satni(Ro_a, V_mech_sup_H, H_heater2_out_Satni[i][j], H_heater2_in_Satni[i][j], T_h, radiMehanickaVentilacija);
                }
            }
        }
        private float Izracunaj_Q_heater_Satni(float q_heater1, float q_heater2, bool radiMehanickaVentilacija)
        {
            float Q_heater_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                Q_heater_Satni = q_heater1 + q_heater2;
                // The floor applies to the sum, not to each heater, so a negative heater 2 value
                // can cancel part of heater 1.
                Q_heater_Satni = Math.Max(Q_heater_Satni, 0);
            }
            if (!SharedGlobals.NumberIsValid(Q_heater_Satni)) { Q_heater_Satni = 0; }
            return Q_heater_Satni;
         }
        private void Azuriraj_Q_heater_Satni()
        {
            bool radiMehanickaVentilacija;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(j);
                    Q_heater_Satni[i][j] = Izracunaj_Q_heater_Satni(Q_heater1_Satni[i][j], Q_heater2_Satni[i][j], radiMehanickaVentilacija);
                }
            }
        }
        private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater1_out, float h_heater1_in, float h_heater2_out, float h_heater2_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float Q_H_Ve_mech_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                // delta_h_opt is subtracted inside the bracket. With Δh1 = 3, Δh2 = 2 and
                // delta_h_opt = 4, the bracket is 1 and the result is ro·V·1·t/3600.
                Q_H_Ve_mech_Satni = (ro_a * v_mech_sup * (h_heater1_out - h_heater1_in + h_heater2_out - h_heater2_in
                    - delta_h_opt) * t) / 3600f;
            }

            if (!SharedGlobals.NumberIsValid(Q_H_Ve_mech_Satni)) { Q_H_Ve_mech_Satni = 0; }
            return Q_H_Ve_mech_Satni;
        }
        private void Azuriraj_Q_H_Ve_mech_Satni()
        {
            bool radiMehanickaVentilacija;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    radiMehanickaVentilacija = MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(j);
                    Q_H_Ve_mech_Satni[i][j] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater1_out_Satni[i][j], H_heater1_in_Satni[i][j], H_heater2_out_Satni[i][j], H_heater2_in_Satni[i][j],Delta_h_opt_H_Satni[i][j], T_h, radiMehanickaVentilacija);
                }
            }
        }
        private float Izracunaj_Theta_mech_sup_H_Satni(float h_heater2_out, float x_mech_sup)
        {
            float Theta_mech_sup_H_Satni = 0;
            // Inverts the enthalpy form for temperature at a known humidity, θ = (h −
            // 2501·x)/(C_pa + 1.86·x). It is the inverse of Izracunaj_H_pom_H at the same x.
            Theta_mech_sup_H_Satni = (h_heater2_out - 2501f * x_mech_sup) / (C_pa + 1.86f * x_mech_sup);
            if (!SharedGlobals.NumberIsValid(Theta_mech_sup_H_Satni)) { Theta_mech_sup_H_Satni = 0; }
            return Theta_mech_sup_H_Satni;
        }
        private void Azuriraj_Theta_mech_sup_H_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    Theta_mech_sup_H_Satni[i][j] = Izracunaj_Theta_mech_sup_H_Satni(H_heater2_out_Satni[i][j], X_mech_sup_H);
                }
            }
        }

        /// <summary>
        /// Calls the base first, then gives every row of this class's tables, and of the inherited
        /// H_mech_sup_H_Satni and H_mech_sup_C_Satni, a new 24-element zeroed array. Any previous
        /// values are discarded.
        /// </summary>
        protected override void InicijalizirajSatnePodatke()
        {
            base.InicijalizirajSatnePodatke();
            for (int i = 0; i < 12; i++)
            {
                X_max_Satni[i] = new float[24];
                P_d_max_Satni[i] = new float[24];
                Theta_s_max_Satni[i] = new float[24];
                H_max_Satni[i] = new float[24];

                H_heater1_out_Satni[i] = new float[24];
                H_heater1_in_Satni[i] = new float[24];
                H_heater2_in_Satni[i] = new float[24];
                Delta_h_opt_H_Satni[i] = new float[24];
                H_heater2_out_Satni[i] = new float[24];
                H_mech_sup_H_Satni[i] = new float[24];

                Q_heater1_Satni[i] = new float[24];
                Q_heater2_Satni[i] = new float[24];
                Q_heater_Satni[i] = new float[24];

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
        /// Applies the cooling branch logic to every cell after the constant and table fills in
        /// AzurirajProracun. It reads H_need, M, N, H_s_min and X_s_min as already computed.
        /// </summary>
        private void AzurirajProracun_Shema5_Satni()
        {
            bool radiMehanickaVentilacija;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // The flag is taken through MehanickaVentilacija.Ventilacija.Zona for hour j.
                    // As elsewhere, it depends only on the hour of the day.
                    radiMehanickaVentilacija = this.MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(j);
                    // Hours whose outdoor humidity does not exceed X_mech_sup_C take the
                    // humidify-only path. All others go through H_contr.
                    if (X_e_Satni[i][j] <= X_mech_sup_C)
                    {
                        H_out_Satni[i][j] = Izracunaj_H_out_Satni(H_need_Satni[i][j], N, X_mech_sup_C, X_e_Satni[i][j]);
                        H_mech_sup_C_Satni[i][j] = H_out_Satni[i][j];
                        Q_h_c_Satni[i][j] = Izracunaj_Q_h_c_Satni(Ro_a, V_mech_sup_C, H_out_Satni[i][j], H_e_Satni[i][j], T_h);
                        // Writes Q_heater and Q_H_Ve_mech here. In the full-year pass both are
                        // replaced afterwards by the heating fills, so these values only survive
                        // in the per-hour overload.
                        Q_heater_Satni[i][j] = radiMehanickaVentilacija ? Math.Max(0, Q_h_c_Satni[i][j]) : 0; ;
                        Q_H_Ve_mech_Satni[i][j] = Q_heater_Satni[i][j];
                        // Q_cool is the negative part of Q_h_c, so at most one of Q_heater and
                        // Q_cool is non-zero for this hour.
                        Q_cool_Satni[i][j] = Izracunaj_Q_cool_Satni(Q_h_c_Satni[i][j], radiMehanickaVentilacija);
                        Q_C_Ve_mech_Satni[i][j] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_out_Satni[i][j], H_e_Satni[i][j], Delta_h_opt_C_Satni[i][j], T_h, radiMehanickaVentilacija);
                    }
                    else
                    {
                        // H_contr is taken on the M line at the target humidity, so it depends on
                        // M having been filled by Azuriraj_M_Satni.
                        H_contr_Satni[i][j] = Izracunaj_H_contr_Satni(H_e_Satni[i][j], M_Satni[i][j], X_e_Satni[i][j], X_mech_sup_C);
                        // The choice between using the line intersection and using H_contr with
                        // reheating is made per cell.
                        if (H_contr_Satni[i][j] > H_need_Satni[i][j])
                        {
                            H_cool_out_Satni[i][j] = Izracunaj_H_cool_out_Satni(H_need_Satni[i][j], N, M_Satni[i][j], H_s_min, X_s_min, X_mech_sup_C);
                            H_mech_sup_C_Satni[i][j] = H_cool_out_Satni[i][j];
                        }
                        else
                        {
                            H_cool_out_Satni[i][j] = H_contr_Satni[i][j];
                            H_mech_sup_C_Satni[i][j] = H_cool_out_Satni[i][j];
                            // The reheat energy is ro·V_mech_sup_C·(H_need − H_contr)·t/3600,
                            // floored at 0.
                            Q_heater_Satni[i][j] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_C, H_need_Satni[i][j], H_contr_Satni[i][j], T_h, radiMehanickaVentilacija);
                            Q_H_Ve_mech_Satni[i][j] = Q_heater_Satni[i][j];
                        }

                        // Cooling energy and Q_C_Ve_mech use whichever H_cool_out the branch above
                        // chose. The block below may still replace them.
                        Q_cool_Satni[i][j] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[i][j], H_cool_out_Satni[i][j], T_h, radiMehanickaVentilacija);
                        Q_C_Ve_mech_Satni[i][j] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[i][j], H_e_Satni[i][j], Delta_h_opt_C_Satni[i][j], T_h, radiMehanickaVentilacija);
                        // This test uses H_contr, not H_cool_out, so it can fire on either side of
                        // the previous if.
                        if (H_contr_Satni[i][j] < H_s_min)
                        {
                            X_mech_sup_C_Satni[i][j] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[i][j], X_s_min, H_s_min, Delta_h_opt_C_Satni[i][j]);
                            H_cool_out_Satni[i][j] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(M_Satni[i][j], X_mech_sup_C_Satni[i][j], X_s_min, H_s_min);
                            H_mech_sup_C_Satni[i][j] = H_cool_out_Satni[i][j];
                            Q_cool_Satni[i][j] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[i][j], H_cool_out_Satni[i][j], T_h, radiMehanickaVentilacija);
                            Q_C_Ve_mech_Satni[i][j] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[i][j], H_cool_in_Satni[i][j], Delta_h_opt_C_Satni[i][j], T_h, radiMehanickaVentilacija);
                        }
                    }
                }
            }
        }

        private float Izracunaj_H_cool_in_Satni(float theta_e, float x_e)
        {
            float H_cool_in_Satni = 0;
            H_cool_in_Satni = C_pa * theta_e + x_e * (2501f + 1.86f * theta_e);
            if (!SharedGlobals.NumberIsValid(H_cool_in_Satni)) { H_cool_in_Satni = 0; }
            return H_cool_in_Satni;
        }
        private void Azuriraj_H_cool_in_Satni()
        {
            float theta_e = 0f;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    theta_e = Grad.TemperatureSatni[i].Temperature[j];
                    H_cool_in_Satni[i][j] = Izracunaj_H_cool_in_Satni(theta_e, X_e_Satni[i][j]);
                }
            }
        }
        /// <summary>
        /// Computes e^(23.621 − 4065/(θ + 236.2506)) through Math.Pow with Euler's number. For θ_rv
        /// 10 this is e^7.1135 ≈ 1228.5 Pa.
        /// </summary>
        private float Izracunaj_P_s_theta_rv(float theta_rv)
        {
            float P_s_theta_rv = 0;
            // θ_rv = −236.2506 divides by zero, and NumberIsValid then sees the result.
            P_s_theta_rv = (float)Math.Pow(2.718281828459045, (double)(23.621f - (4065f / (theta_rv + 236.2506f))));
            if (!SharedGlobals.NumberIsValid(P_s_theta_rv)) { P_s_theta_rv = 0; }
            return P_s_theta_rv;
        }
        private void Azuriraj_P_s_theta_rv()
        {
            P_s_Theta_rv = Izracunaj_P_s_theta_rv(Theta_rv);
        }
        private float Izracunaj_X_s_min(float p_s_Theta_rv)
        {
            float X_s_min = 0;
            // Continuing the example, 0.622·1228.5/(100000 − 1228.5) ≈ 0.007736. A pressure of
            // 100000 divides by zero.
            X_s_min = 0.622f * p_s_Theta_rv / (100000f - p_s_Theta_rv);
            if (!SharedGlobals.NumberIsValid(X_s_min)) { X_s_min = 0; }
            return X_s_min;
        }
        private void Azuriraj_X_s_min()
        {
            X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);
        }
        /// <summary>
        /// Same form as Izracunaj_Delta_h_opt_H_Satni, applied to cooling demand with K_v_C and
        /// V_mech_sup_C.
        /// </summary>
        private float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float Delta_h_opt_C_Satni = 0;
            Delta_h_opt_C_Satni = (3600f / t) * (q_C_nd / (ro_a * v_mech_sup)) * k_v;
            if (!SharedGlobals.NumberIsValid(Delta_h_opt_C_Satni)) { Delta_h_opt_C_Satni = 0; }
            return Delta_h_opt_C_Satni;
        }
        private void Azuriraj_Delta_h_opt_C_Satni()
        {
            float q_C_nd = 1f;
            Proracuni.PotrebnaEnergija.PotrebnaEnergija p_e = this.PotrebnaEnergija;
            float K_v_C = this.MehanickaVentilacija.K_v_C;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    q_C_nd = p_e.SatniProracun.ProracunskiSati[i][j].Q_C_nd;
                    Delta_h_opt_C_Satni[i][j] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, K_v_C, T_h);
                }
            }
        }
        /// <summary>
        /// The enthalpy at the Theta_rv state. It must run after X_s_min is updated, or it pairs a
        /// new temperature with an old humidity.
        /// </summary>
        private float Izracunaj_H_s_min(float theta_rv, float x_s_min)
        {
            float H_s_min = 0;
            H_s_min = C_pa * theta_rv + x_s_min * (2501f + 1.86f * theta_rv);
            if (!SharedGlobals.NumberIsValid(H_s_min)) { H_s_min = 0; }
            return H_s_min;
        }
        private void Azuriraj_H_s_min()
        {
            H_s_min = Izracunaj_H_s_min(Theta_rv, X_s_min);
        }

        private float Izracunaj_M_Satni(float h_e, float h_s_min, float x_e, float x_s_min)
        {
            float M_Satni = 0;
            // When x_e equals x_s_min the division is by zero, and the result depends on
            // NumberIsValid, which may set it to 0.
            M_Satni = (h_e - h_s_min) / (x_e - x_s_min);
            if (!SharedGlobals.NumberIsValid(M_Satni)) { M_Satni = 0; }
            return M_Satni;
        }
        private void Azuriraj_M_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    M_Satni[i][j] = Izracunaj_M_Satni(H_e_Satni[i][j], H_s_min, X_e_Satni[i][j], X_s_min);
                }
            }
        }
        /// <summary>
        /// Recomputed on each cooling call. It only changes when Theta_int_C or X_mech_sup_C
        /// change.
        /// </summary>
        private float Izracunaj_H_pom_C(float theta_int_C, float x_mech_sup_C)
        {
            float H_pom_C = 0;
            H_pom_C = C_pa * theta_int_C + x_mech_sup_C * (2501f + 1.86f * theta_int_C);
            if (!SharedGlobals.NumberIsValid(H_pom_C)) { H_pom_C = 0; }
            return H_pom_C;
        }
        private void Azuriraj_H_pom_C()
        {
            H_pom_C = Izracunaj_H_pom_C(Theta_int_C, X_mech_sup_C);
        }
        /// <summary>
        /// Subtracts optional cooling enthalpy. Higher cooling demand lowers the target enthalpy.
        /// </summary>
        private float Izracunaj_H_need_Satni(float h_pom, float delta_h_opt_C)
        {
            float H_need_Satni = 0;
            H_need_Satni = h_pom - delta_h_opt_C;
            if (!SharedGlobals.NumberIsValid(H_need_Satni)) { H_need_Satni = 0; }
            return H_need_Satni;
        }
        private void Azuriraj_H_need_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    H_need_Satni[i][j] = Izracunaj_H_need_Satni(H_pom_C, Delta_h_opt_C_Satni[i][j]);
                }
            }
        }
        /// <summary>
        /// The same inversion as the heating supply temperature, applied to H_need at X_mech_sup_C.
        /// </summary>
        private float Izracunaj_Theta_mech_sup_C_Satni(float h_need, float x_mech_sup_C)
        {
            float Theta_mech_sup_C_Satni = 0;
            Theta_mech_sup_C_Satni = (h_need - 2501f * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);
            if (!SharedGlobals.NumberIsValid(Theta_mech_sup_C_Satni)) { Theta_mech_sup_C_Satni = 0; }
            return Theta_mech_sup_C_Satni;
        }
        private void Azuriraj_Theta_mech_sup_C_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    Theta_mech_sup_C_Satni[i][j] = Izracunaj_Theta_mech_sup_C_Satni(H_need_Satni[i][j], X_mech_sup_C);
                }
            }
        }
        /// <summary>
        /// With Theta_w 10, N is 41.87. This slope is shared by H_out and H_cool_out.
        /// </summary>
        private float Izracunaj_N(float theta_w)
        {
            float N = 0;
            N = 4.187f * theta_w;
            if (!SharedGlobals.NumberIsValid(N)) { N = 0; }
            return N;
        }
        private void Azuriraj_N()
        {
            N = Izracunaj_N(Theta_w);
        }
        private float Izracunaj_H_out_Satni(float h_need, float n, float x_mech_sup_C, float x_e)
        {
            float H_out_Satni = 0;
            // Moves along the slope-N line from H_need at X_mech_sup_C back to the outdoor
            // humidity. For H_need 40, N 41.87, X_mech_sup_C 0.008 and x_e 0.005, the result is 40
            // − 0.1256 ≈ 39.874.
            H_out_Satni = h_need - n * (x_mech_sup_C - x_e);
            if (!SharedGlobals.NumberIsValid(H_out_Satni)) { H_out_Satni = 0; }
            return H_out_Satni;
        }
        /// <summary>
        /// Not gated by the running flag and not floored. Its sign is split into heating and
        /// cooling by the callers.
        /// </summary>
        private float Izracunaj_Q_h_c_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_e, float t)
        {
            float Q_h_c_Satni = 0;
            Q_h_c_Satni = (ro_a * v_mech_sup_C * (h_out - h_e) * t) / 3600f;
            if (!SharedGlobals.NumberIsValid(Q_h_c_Satni)) { Q_h_c_Satni = 0; }
            return Q_h_c_Satni;
        }
        /// <summary>
        /// Used only in the humidify-only path, where Q_h_c is already computed from H_out and H_e.
        /// </summary>
        private float Izracunaj_Q_cool_Satni(float q_h_c, bool radiMehanickaVentilacija)
        {
            float Q_cool_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                Q_cool_Satni = Math.Max(0, -1f * q_h_c);
            }
            if (!SharedGlobals.NumberIsValid(Q_cool_Satni)) { Q_cool_Satni = 0; }
            return Q_cool_Satni;
        }
        /// <summary>
        /// Overload used when the air passes through the cooler. It is zero when ventilation is off
        /// and floored at 0 otherwise.
        /// </summary>
        private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija)
        {
            float Q_cool_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                Q_cool_Satni = (ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t) / 3600f;
                Q_cool_Satni = Math.Max(0, Q_cool_Satni);
            }
            if (!SharedGlobals.NumberIsValid(Q_cool_Satni)) { Q_cool_Satni = 0; }
            return Q_cool_Satni;
        }
        /// <summary>
        /// Adds delta_h_opt inside the bracket, the reverse sign of the heating counterpart. The
        /// result is not floored.
        /// </summary>
        private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_e, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float Q_C_Ve_mech_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                Q_C_Ve_mech_Satni = (ro_a * v_mech_sup_C * (h_out - h_e + delta_h_opt) * t) / 3600f;
            }

            if (!SharedGlobals.NumberIsValid(Q_C_Ve_mech_Satni)) { Q_C_Ve_mech_Satni = 0; }
            return Q_C_Ve_mech_Satni;
        }
        private float Izracunaj_H_contr_Satni(float h_e, float m, float x_e, float x_mech_sup_C)
        {
            float H_contr_Satni = 0;
            // Since M is the slope through (x_e, h_e), this gives the enthalpy on that line at
            // x_mech_sup_C.
            H_contr_Satni = h_e - m * (x_e - x_mech_sup_C);
            if (!SharedGlobals.NumberIsValid(H_contr_Satni)) { H_contr_Satni = 0; }
            return H_contr_Satni;
        }
        private float Izracunaj_H_cool_out_Satni(float h_need, float n, float m, float h_s_min, float x_s_min, float x_mech_sup_C)
        {
            float H_cool_out_Satni = 0;
            // This is where the slope-m line through (x_s_min, h_s_min) meets the slope-n line
            // through (x_mech_sup_C, h_need). Solving h = h_s_min + m(x − x_s_min) together with h
            // = h_need − n(x_mech_sup_C − x) gives this. m equal to n, or m = 0, leads to division
            // by zero.
            H_cool_out_Satni = (h_need - (n / m) * h_s_min + n * (x_s_min - x_mech_sup_C)) / (1 - (n / m));
            if (!SharedGlobals.NumberIsValid(H_cool_out_Satni)) { H_cool_out_Satni = 0; }
            return H_cool_out_Satni;
        }
        /// <summary>
        /// The reheat overload. It takes the gap h_need − h_contr rather than two heater outlets,
        /// and it is floored at 0.
        /// </summary>
        private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_need, float h_contr, float t, bool radiMehanickaVentilacija)
        {
            float Q_heater_Satni = 0;
            if (radiMehanickaVentilacija)
            {
                Q_heater_Satni = (ro_a * v_mech_sup * (h_need - h_contr) * t) / 3600f;
                Q_heater_Satni = Math.Max(Q_heater_Satni, 0);
            }
            if (!SharedGlobals.NumberIsValid(Q_heater_Satni)) { Q_heater_Satni = 0; }
            return Q_heater_Satni;
        }
        // ovo je override jer postoji samo satni proracun
        public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
        {
            // Base correction runs first. The values below then override the supply temperatures
            // only for hours with recirculation flow above zero.
            base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);

            // Recirculation flows are read per hour. Delta_h_opt and H_pom are read from this
            // object, so the per-hour AzurirajProracun for the same cell and mode must have run
            // before this.
            double V_mech_rec_H = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
            double V_mech_rec_C = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];
            double V_mech_sup_H_ = V_mech_sup_H;
            double V_mech_sup_C_ = V_mech_sup_C;
            double Delta_h_opt_H_ = Delta_h_opt_H_Satni[mjesec][sat];
            double Delta_h_opt_C_ = Delta_h_opt_C_Satni[mjesec][sat];
            double H_pom_H_ = H_pom_H;
            double H_pom_C_ = H_pom_C;

            // Each mode writes its own recirculation results and resets the other mode's: 0 for
            // the enthalpies and the interior temperature for the other supply temperature.
            if (shemaGrijanja)
            {
                // With no heating recirculation flow, nothing here changes the cell, and the
                // values computed by AzurirajProracun remain.
                if (V_mech_rec_H > 0)
                {
                    Delta_h_opt_rec_H[mjesec][sat] = Izracunaj_Delta_h_opt_rec_H(V_mech_sup_H_, Delta_h_opt_H_, V_mech_rec_H);
                    H_rec_out_H[mjesec][sat] = Izracunaj_H_rec_out_H(H_pom_H_, Delta_h_opt_rec_H[mjesec][sat]);
                    Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_H(H_rec_out_H[mjesec][sat], X_mech_sup_H);
                    Delta_h_opt_rec_C[mjesec][sat] = 0;
                    H_rec_out_C[mjesec][sat] = 0;
                    Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                }
            }
            else
            {
                // The cooling counterpart: recirculation values are computed only when
                // V_mech_rec_C is above zero.
                if (V_mech_rec_C > 0)
                {
                    Delta_h_opt_rec_H[mjesec][sat] = 0;
                    H_rec_out_H[mjesec][sat] = 0;
                    Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;
                    Delta_h_opt_rec_C[mjesec][sat] = Izracunaj_Delta_h_opt_rec_C(V_mech_sup_C_, Delta_h_opt_C_, V_mech_rec_C);
                    H_rec_out_C[mjesec][sat] = Izracunaj_H_rec_out_C(H_pom_C_, Delta_h_opt_rec_C[mjesec][sat]);
                    Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_C(H_rec_out_C[mjesec][sat], X_mech_sup_C);
                }
            }

        }
        #endregion
    }
}
