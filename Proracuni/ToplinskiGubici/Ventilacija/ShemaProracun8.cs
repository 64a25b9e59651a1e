/*
 * Works out, for each month and hour of a design year, the air state and coil energies of a
 * mechanical ventilation scheme with heat recovery, a heater and a cooler that can dehumidify. The
 * parameterless AzurirajProracun runs a full 12 by 24 pass as a chain of Azuriraj steps, and each
 * step fills one [month][hour] array from arrays filled before it. The overload taking month and
 * hour recomputes a single hour for the active mode and writes zeros or setpoints into the other
 * mode. Korigiraj_Theta_mech_sup then adjusts supply temperature when recirculated air is present.
 * On the cooling side, X_s_min comes from the saturation pressure at Theta_rv, and each hour takes
 * one of two paths depending on whether outdoor humidity exceeds it. Every Izracunaj helper is a
 * pure formula that returns 0 when SharedGlobals.NumberIsValid rejects the result.
 */
using System;
using System.Linq;
using Proracuni.PotrebnaEnergija;
using System.ComponentModel;
using Proracuni;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Adds the heater and cooler chain on top of ShemaProracunGeneric. ShemaProracun7 derives from
    /// this class and replaces only the yearly cooling enthalpy difference step.
    /// </summary>
    public class ShemaProracun8 : ShemaProracunGeneric
    {
        #region Fields

        /// <summary>
        /// Holds a single scalar for the whole year, because it depends only on Theta_rv. Both
        /// Azuriraj_P_s_theta_rv and each hourly cooling recomputation write it.
        /// </summary>
        private float _p_s_theta_rv;
        /// <summary>
        /// Holds the humidity threshold that chooses between the two cooling paths. It must be set
        /// before any cooling step reads it.
        /// </summary>
        private float _x_s_min;

        /// <summary>
        /// Only the 12 outer slots exist after construction. Each inner row stays null until
        /// InicijalizirajSatnePodatke allocates it, so indexing [month][hour] earlier throws.
        /// </summary>
        private float[][] _h_rek_out_H_Satni = new float[12][];
        private float[][] _h_heater_in_Satni = new float[12][];
        private float[][] _delta_h_opt_H_Satni = new float[12][];
        private float[][] _x_mech_sup_H_Satni = new float[12][];
        private float[][] _h_heater_out_Satni = new float[12][];
        private float[][] _q_heater_Satni = new float[12][];

        /// <summary>
        /// These are the cooling arrays, with the same 12 by 24 layout and allocation rule as the
        /// heating arrays above.
        /// </summary>
        private float[][] _h_rek_out_C_Satni = new float[12][];
        private float[][] _h_cool_in_Satni = new float[12][];
        private float[][] _delta_h_opt_C_Satni = new float[12][];
        private float[][] _x_mech_sup_C_Satni = new float[12][];
        private float[][] _h_s_min_Satni = new float[12][];
        private float[][] _h_cool_out_Satni = new float[12][];
        private float[][] _q_cool_Satni = new float[12][];
        /// <summary>
        /// Holds the slope produced by Izracunaj_M_Satni. It is written only in the dehumidifying
        /// case, and the hourly heating branch sets it to zero.
        /// </summary>
        private float[][] _m_Satni = new float[12][];

        #endregion

        #region Constructors

        public ShemaProracun8(MehanickaVentilacija mehanickaVentilacija) : base(mehanickaVentilacija) { }

        #endregion

        #region Properties

        #region Visibility

        /// <summary>
        /// These attributes hide the property from the property grid and from each listed project
        /// view.
        /// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        public override String ObjectName
        {
            get
            {
                return "Proračun potrebne energije za mehaničku ventilaciju - shema 8";
            }
        }

        #endregion

        #region Entalpija pred grijačem H

        /// <summary>
        /// The getter hands out the stored array itself, so a caller writing into it changes the
        /// results this class reads in later steps.
        /// </summary>
        [Browsable(false)]
        public float[][] H_rek_out_H_Satni
        {
            get { return _h_rek_out_H_Satni; }
        }

        #endregion

        #region Entalpija izlaznog zraka iz rekuperatora H

        [Browsable(false)]
        public float[][] H_heater_in_Satni
        {
            get { return _h_heater_in_Satni; }
        }

        #endregion

        #region Razlika entalpija retke pri grijanju

        [Browsable(false)]
        public float[][] Delta_h_opt_H_Satni
        {
            get { return _delta_h_opt_H_Satni; }
        }

        #endregion

        #region Apsolutna vlažnost vanjskog zraka, ujedno i izlaznog iz zone H

        [Browsable(false)]
        public float[][] X_mech_sup_H_Satni
        {
            get { return _x_mech_sup_H_Satni; }
        }

        #endregion

        #region Entalpija ulaznog zraka u zonu H

        [Browsable(false)]
        public float[][] H_heater_out_Satni
        {
            get { return _h_heater_out_Satni; }
        }

        #endregion

        #region Toplina na grijaču - H

        /// <summary>
        /// This overrides the base property, so every access through the base type resolves to this
        /// class's heater array.
        /// </summary>
        [Browsable(false)]
        public override float[][] Q_heater_Satni
        {
            get { return _q_heater_Satni; }
        }

        #endregion

        #region Entalpija pred rekuperatorom C

        [Browsable(false)]
        public float[][] H_rek_out_C_Satni
        {
            get { return _h_rek_out_C_Satni; }
        }

        #endregion

        #region Entalpija izlaznog zraka iz rekuperatora u zonu hlađenja - C

        [Browsable(false)]
        public float[][] H_cool_in_Satni
        {
            get { return _h_cool_in_Satni; }
        }

        #endregion

        #region Parcijalni tlak struje vodene pare

        [Browsable(false)]
        public float P_s_Theta_rv
        {
            get { return _p_s_theta_rv; }
            // The setter assigns only when the value differs and has no other effect.
            set { if (_p_s_theta_rv != value)
                {
                    _p_s_theta_rv = value;
                }
            }
        }

        #endregion

        #region Minimalno vlažnosno stanje odabrano za klimatizaciju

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

        #region Razlika entalpija svježeg zraka pri hlađenju

        [Browsable(false)]
        public float[][] Delta_h_opt_C_Satni
        {
            get { return _delta_h_opt_C_Satni; }
        }

        #endregion

        #region Apsolutna vlažnost vanjskog zraka, ujedno i izlaznog iz zone C

        [Browsable(false)]
        public float[][] X_mech_sup_C_Satni
        {
            get { return _x_mech_sup_C_Satni; }
        }

        #endregion

        #region Minimalna entalpija, tj. izlazna entalpija zraka iz hlađenja

        [Browsable(false)]
        public float[][] H_s_min_Satni
        {
            get { return _h_s_min_Satni; }
        }

        #endregion

        #region Entalpija ulaznog zraka u zonu C

        [Browsable(false)]
        public float[][] H_cool_out_Satni
        {
            get { return _h_cool_out_Satni; }
        }

        #endregion

        #region Toplina na rashladnom uređaju - C

        /// <summary>
        /// This overrides the base property in the same way as Q_heater_Satni, pointing it at this
        /// class's cooler array.
        /// </summary>
        [Browsable(false)]
        public override float[][] Q_cool_Satni
        {
            get { return _q_cool_Satni; }
        }

        #endregion

        #region Volumni protok svježeg zraka ovisno o aps. vlagosti

        /// <summary>
        /// Holds the slope of the dehumidification line, in kJ/kg per kg/kg, one value per month
        /// and hour.
        /// </summary>
        [Browsable(false)]
        public float[][] M_Satni
        {
            get { return _m_Satni; }
        }

        #endregion

        #endregion

        #region Methods

        #region Compute

        /// <summary>
        /// This is the full-year pass. Heating arrays are filled first and cooling arrays second.
        /// Each step reads only arrays written by steps above it, so moving a call upward leaves it
        /// reading zeros or stale values.
        /// </summary>
        public override void AzurirajProracun()
        {
            // The base pass runs first. This class reads H_e_Satni and X_e_Satni but never writes
            // them.
            base.AzurirajProracun();

            // In the heating chain, the recovery outlet becomes the heater inlet, and the outdoor
            // humidity at the indoor setpoint gives H_pom_H. Adding the need term to H_pom_H gives
            // the heater outlet, and the heater energy, the ventilation energy and the supply
            // temperature all follow from that outlet.
            this.Azuriraj_H_rek_out_H_Satni();
            this.Azuriraj_H_heater_in_Satni();
            // H_pom_H is needed by Azuriraj_H_heater_out_Satni, and H_heater_out is in turn read
            // by the heater and supply temperature steps, so the order matters.
            this.Azuriraj_H_pom_H_Satni();
            this.Azuriraj_Delta_h_opt_H_Satni();
            this.Azuriraj_H_heater_out_Satni();
            // Both energy steps read H_heater_out and H_heater_in, so they must follow
            // Azuriraj_H_heater_out_Satni.
            this.Azuriraj_Q_heater_Satni();
            this.Azuriraj_Q_Ve_mech_Satni();
            this.Azuriraj_Theta_mech_sup_Satni();

            // In the cooling chain, the recovery outlet becomes the cooler inlet, and the humidity
            // threshold and need term are prepared before the per-hour humidity split.
            this.Azuriraj_H_rek_out_C_Satni();
            this.Azuriraj_H_cool_in_Satni();
            // P_s_Theta_rv feeds X_s_min, so this call has to come before Azuriraj_X_s_min.
            this.Azuriraj_P_s_theta_rv();
            this.Azuriraj_X_s_min();
            // The call is virtual, so ShemaProracun7 substitutes its own loop here, one that
            // passes a k_v_C of 0.
            this.Azuriraj_Delta_h_opt_C_Satni();

            // Must run after Azuriraj_X_s_min, Azuriraj_H_cool_in_Satni and
            // Azuriraj_Delta_h_opt_C_Satni, because it reads all three.
            this.AzurirajProracun_Shema8();

            // This is the last step, so it runs after the heating and cooling arrays for the whole
            // year have been written.
            this.Azuriraj_H_Ve_mech_Satni();
        }

        /// <summary>
        /// Recomputes one hour for either heating or cooling. Every array of the mode that is not
        /// running is zeroed, and its supply temperature is set to the matching indoor setpoint, so
        /// that no values from the previous pass remain.
        /// </summary>
        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            // The base hour update runs before this class reads any of the hourly inputs.
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            // Reads the outdoor temperature for this month and hour, which feeds the recovery
            // outlet formula of whichever mode is active.
            float theta_e = this.Grad.TemperatureSatni[mjesec].Temperature[sat];
            float k_v = this.MehanickaVentilacija.K_v;
            float k_v_C = this.MehanickaVentilacija.K_v_C;

            // Ventilation use is looked up by hour only, so the same hour gives the same answer in
            // every month.
            bool radiMehanickaVentilacija = this.MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(sat);

            // The mode flag decides which chain runs. Only one mode's arrays get computed values
            // for this hour.
            if (shemaGrijanja)
            {
                // The heating steps are the same as in the yearly chain, applied to this hour in
                // the same order. H_pom_H has to be set before the heater outlet is computed from
                // it.
                this.H_rek_out_H_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_H_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, C_pa, Theta_int_H, theta_e);
                this.H_heater_in_Satni[mjesec][sat] = this.H_rek_out_H_Satni[mjesec][sat];
                this.H_pom_H_Satni[mjesec][sat] = this.Izracunaj_H_pom_H(Theta_int_H, this.X_e_Satni[mjesec][sat]);
                this.Delta_h_opt_H_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);
                this.X_mech_sup_H_Satni[mjesec][sat] = this.X_e_Satni[mjesec][sat];
                this.H_heater_out_Satni[mjesec][sat] = this.Izracunaj_H_heater_out_Satni(this.H_pom_H_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat]);
                this.H_mech_sup_H_Satni[mjesec][sat] = this.H_heater_out_Satni[mjesec][sat];
                // Both energy terms use the heater outlet and inlet just written above. If
                // ventilation is off this hour, both are 0.
                this.Q_heater_Satni[mjesec][sat] = this.Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, this.H_heater_out_Satni[mjesec][sat], this.H_heater_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, this.H_heater_out_Satni[mjesec][sat], this.H_heater_in_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                this.Theta_mech_sup_H_Satni[mjesec][sat] = this.Izracunaj_Theta_mech_sup_Satni(this.H_heater_out_Satni[mjesec][sat], this.X_e_Satni[mjesec][sat]);

                // Because the mode is heating, each cooling array is written with 0 for this hour.
                this.H_rek_out_C_Satni[mjesec][sat] = 0.0f;
                this.H_cool_in_Satni[mjesec][sat] = 0.0f;
                this.Delta_h_opt_C_Satni[mjesec][sat] = 0.0f;
                this.X_mech_sup_C_Satni[mjesec][sat] = 0.0f;
                this.H_pom_C_Satni[mjesec][sat] = 0.0f;
                this.H_s_min_Satni[mjesec][sat] = 0.0f;
                this.H_cool_out_Satni[mjesec][sat] = 0.0f;
                this.M_Satni[mjesec][sat] = 0.0f;
                this.H_mech_sup_C_Satni[mjesec][sat] = 0.0f;
                this.Q_cool_Satni[mjesec][sat] = 0.0f;
                this.Q_C_Ve_mech_Satni[mjesec][sat] = 0.0;
                // Because the cooling supply temperature is set to the cooling setpoint, its
                // temperature array never holds 0 for a heating hour.
                this.Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
            }
            else
            {
                this.H_rek_out_H_Satni[mjesec][sat] = 0.0f;
                this.H_heater_in_Satni[mjesec][sat] = 0.0f;
                this.H_pom_H_Satni[mjesec][sat] = 0.0f;
                this.Delta_h_opt_H_Satni[mjesec][sat] = 0.0f;
                this.X_mech_sup_H_Satni[mjesec][sat] = 0.0f;
                this.H_heater_out_Satni[mjesec][sat] = 0.0f;
                this.H_mech_sup_H_Satni[mjesec][sat] = 0.0f;
                this.Q_heater_Satni[mjesec][sat] = 0.0f;
                this.Q_H_Ve_mech_Satni[mjesec][sat] = 0.0;
                // The mirror of the cooling reset: the heating supply temperature falls back to
                // the heating setpoint.
                this.Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

                // The cooling inlet follows the recovery outlet for this hour, and the recovery
                // here can only lower enthalpy.
                this.H_rek_out_C_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_C_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, C_pa, Theta_int_C, theta_e);
                this.H_cool_in_Satni[mjesec][sat] = this.H_rek_out_C_Satni[mjesec][sat];
                // P_s_Theta_rv and X_s_min are fields that do not depend on the hour, yet they are
                // recomputed here on every cooling hour.
                this.P_s_Theta_rv = this.Izracunaj_P_s_theta_rv(this.Theta_rv);
                this.X_s_min = this.Izracunaj_X_s_min(this.P_s_Theta_rv);
                // This uses the K_v_C value read at the top of the method.
                this.Delta_h_opt_C_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);


                // This is the same humidity split as in AzurirajProracun_Shema8, evaluated for a
                // single hour. Both branches must be kept identical.
                if (X_s_min >= this.X_e_Satni[mjesec][sat])
                {
                    this.X_mech_sup_C_Satni[mjesec][sat] = this.X_e_Satni[mjesec][sat];
                    this.H_pom_C_Satni[mjesec][sat] = this.Izracunaj_H_pom_C_Satni(Theta_int_C, this.X_mech_sup_C_Satni[mjesec][sat]);
                    this.H_s_min_Satni[mjesec][sat] = this.Izracunaj_H_s_min_Satni(this.Theta_rv, this.X_mech_sup_C_Satni[mjesec][sat]);
                    this.H_cool_out_Satni[mjesec][sat] = this.Izracunaj_H_cool_out_Satni(this.H_pom_C_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat]);
                    this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];
                }
                else
                {
                    // This is the dehumidifying path. The minimum enthalpy is taken at X_s_min,
                    // the slope comes from the inlet and that point, and then the supply humidity
                    // and enthalpy are solved on that line.
                    this.H_s_min_Satni[mjesec][sat] = this.Izracunaj_H_s_min_Satni(this.Theta_rv, this.X_s_min);
                    this.M_Satni[mjesec][sat] = this.Izracunaj_M_Satni(this.H_cool_in_Satni[mjesec][sat], this.H_s_min_Satni[mjesec][sat], this.X_e_Satni[mjesec][sat], this.X_s_min);
                    this.X_mech_sup_C_Satni[mjesec][sat] = this.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, this.M_Satni[mjesec][sat], this.X_s_min, this.H_s_min_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat]);
                    this.H_pom_C_Satni[mjesec][sat] = this.Izracunaj_H_pom_C_Satni(Theta_int_C, this.X_mech_sup_C_Satni[mjesec][sat]);
                    this.H_mech_sup_C_Satni[mjesec][sat] = this.Izracunaj_H_mech_sup_C_Satni(this.M_Satni[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat], this.X_s_min, this.H_s_min_Satni[mjesec][sat]);
                    this.H_cool_out_Satni[mjesec][sat] = this.H_mech_sup_C_Satni[mjesec][sat];
                }

                // The cooler energy and the ventilation energy both read H_cool_out, so they must
                // follow the humidity split.
                this.Q_cool_Satni[mjesec][sat] = this.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                this.Q_C_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                this.Theta_mech_sup_C_Satni[mjesec][sat] = this.Izracunaj_Theta_mech_sup_C_Satni(this.H_cool_out_Satni[mjesec][sat],this.X_mech_sup_C_Satni[mjesec][sat]);
            }

            // This runs for both modes, after every array of the active mode is written for this
            // hour.
            this.Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);
        }

        /// <summary>
        /// When recirculated air is present, the supply enthalpy difference is recalculated over
        /// the recirculated flow. The supply temperature is then recomputed from it. With zero
        /// recirculation the values from AzurirajProracun are kept.
        /// </summary>
        public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
        {
            // The base correction runs first. The local variables below are widened to double for
            // the recirculation helpers.
            base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);

            // These are the recirculated air flows for this hour, for heating and for cooling.
            double V_mech_rec_H = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
            double V_mech_rec_C = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];

            double V_mech_sup_H = this.V_mech_sup_H;
            double V_mech_sup_C = this.V_mech_sup_C;

            double Delta_h_opt_H = this.Delta_h_opt_H_Satni[mjesec][sat];
            double Delta_h_opt_C = this.Delta_h_opt_C_Satni[mjesec][sat];
            double H_pom_H = this.H_pom_H_Satni[mjesec][sat];
            double H_pom_C = this.H_pom_C_Satni[mjesec][sat];

            if (shemaGrijanja == true)
            {
                // A corrected temperature is written only when recirculation flow is positive.
                // With zero flow, every array here is left as AzurirajProracun set it.
                if (V_mech_rec_H > 0.0)
                {
                    // The recirculation enthalpy difference is added to H_pom_H, and the result is
                    // inverted to a temperature using the supply humidity of the heating chain.
                    this.Delta_h_opt_rec_H[mjesec][sat] = this.Izracunaj_Delta_h_opt_rec_H(V_mech_sup_H, Delta_h_opt_H, V_mech_rec_H);
                    this.H_rec_out_H[mjesec][sat] = this.Izracunaj_H_rec_out_H(H_pom_H, this.Delta_h_opt_rec_H[mjesec][sat]);
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = this.Izracunaj_Korigirani_Theta_mech_sup_H(this.H_rec_out_H[mjesec][sat], this.X_mech_sup_H_Satni[mjesec][sat]);
                    // The cooling recirculation values are cleared so that this heating hour holds
                    // no cooling correction.
                    this.Delta_h_opt_rec_C[mjesec][sat] = 0.0;
                    this.H_rec_out_C[mjesec][sat] = 0.0;
                    this.Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                }
            }
            else
            {
                // This mirrors the heating branch: cooling recirculation values are computed, and
                // the heating values are reset to 0 and to the heating setpoint.
                if (V_mech_rec_C > 0.0)
                {
                    this.Delta_h_opt_rec_H[mjesec][sat] = 0.0;
                    this.H_rec_out_H[mjesec][sat] = 0.0;
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;
                    this.Delta_h_opt_rec_C[mjesec][sat] = this.Izracunaj_Delta_h_opt_rec_C(V_mech_sup_C, Delta_h_opt_C, V_mech_rec_C);
                    this.H_rec_out_C[mjesec][sat] = this.Izracunaj_H_rec_out_C(H_pom_C, this.Delta_h_opt_rec_C[mjesec][sat]);
                    this.Theta_mech_sup_C_Satni[mjesec][sat] = this.Izracunaj_Korigirani_Theta_mech_sup_C(this.H_rec_out_C[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat]);
                }
            }
        }

        /// <summary>
        /// Allocates 12 months by 24 hours for every hourly array. It must run before any Azuriraj
        /// method indexes them.
        /// </summary>
        protected override void InicijalizirajSatnePodatke()
        {
            // The base allocation runs first. This loop also allocates the shared arrays
            // H_mech_sup_H_Satni, H_pom_C_Satni and H_mech_sup_C_Satni.
            base.InicijalizirajSatnePodatke();

            // Each month receives fresh rows of 24 zeros. Calling this again discards all earlier
            // results.
            for (int i = 0; i < 12; i++)
            {
                this.H_rek_out_H_Satni[i] = new float[24];
                this.H_heater_in_Satni[i] = new float[24];
                this.Delta_h_opt_H_Satni[i] = new float[24];
                this.X_mech_sup_H_Satni[i] = new float[24];
                this.H_heater_out_Satni[i] = new float[24];
                this.H_mech_sup_H_Satni[i] = new float[24];
                this.Q_heater_Satni[i] = new float[24];

                this.H_rek_out_C_Satni[i] = new float[24];
                this.H_cool_in_Satni[i] = new float[24];
                this.Delta_h_opt_C_Satni[i] = new float[24];
                this.X_mech_sup_C_Satni[i] = new float[24];
                this.H_pom_C_Satni[i] = new float[24];
                this.H_s_min_Satni[i] = new float[24];
                this.H_cool_out_Satni[i] = new float[24];
                this.Q_cool_Satni[i] = new float[24];
                this.M_Satni[i] = new float[24];
                this.H_mech_sup_C_Satni[i] = new float[24];
            }
        }

        /// <summary>
        /// For every month and hour, this fills supply humidity, enthalpies, cooler energy,
        /// ventilation energy and supply temperature on the cooling side. It relies on X_s_min,
        /// H_cool_in_Satni and Delta_h_opt_C_Satni being ready.
        /// </summary>
        private void AzurirajProracun_Shema8()
        {
            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Ventilation use is taken per hour, and when it is off, only the two energy
                    // terms are forced to 0.
                    radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

                    // Case split on humidity. If outdoor air is already at or below the chosen
                    // minimum humidity, its moisture is kept and only sensible cooling is applied.
                    // Otherwise the air is dehumidified toward x_s_min along a line.
                    if (this.X_s_min >= this.X_e_Satni[mjesec][sat])
                    {
                        // In the non-dehumidifying path, supply humidity equals outdoor humidity
                        // and supply enthalpy is H_pom_C minus the need term. M_Satni is not
                        // written here.
                        this.X_mech_sup_C_Satni[mjesec][sat] = this.X_e_Satni[mjesec][sat];
                        this.H_pom_C_Satni[mjesec][sat] = this.Izracunaj_H_pom_C_Satni(Theta_int_C, this.X_mech_sup_C_Satni[mjesec][sat]);
                        this.H_s_min_Satni[mjesec][sat] = this.Izracunaj_H_s_min_Satni(this.Theta_rv, this.X_mech_sup_C_Satni[mjesec][sat]);
                        this.H_cool_out_Satni[mjesec][sat] = this.Izracunaj_H_cool_out_Satni(this.H_pom_C_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat]);
                        this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];
                    }
                    else
                    {
                        // This is the dehumidifying path. H_s_min is taken at Theta_rv and
                        // X_s_min, and it anchors the straight line whose slope M_Satni gives.
                        this.H_s_min_Satni[mjesec][sat] = this.Izracunaj_H_s_min_Satni(this.Theta_rv, this.X_s_min);
                        this.M_Satni[mjesec][sat] = this.Izracunaj_M_Satni(this.H_cool_in_Satni[mjesec][sat], this.H_s_min_Satni[mjesec][sat], this.X_e_Satni[mjesec][sat], this.X_s_min);
                        // The supply humidity is where that line meets H_pom_C minus the need
                        // term, and the supply enthalpy is then read off the same line.
                        this.X_mech_sup_C_Satni[mjesec][sat] = this.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, this.M_Satni[mjesec][sat], this.X_s_min, this.H_s_min_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat]);
                        this.H_pom_C_Satni[mjesec][sat] = this.Izracunaj_H_pom_C_Satni(Theta_int_C, this.X_mech_sup_C_Satni[mjesec][sat]);
                        this.H_mech_sup_C_Satni[mjesec][sat] = this.Izracunaj_H_mech_sup_C_Satni(this.M_Satni[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat], this.X_s_min, this.H_s_min_Satni[mjesec][sat]);
                        this.H_cool_out_Satni[mjesec][sat] = this.H_mech_sup_C_Satni[mjesec][sat];
                    }

                    // Both energy terms use the supply enthalpy from whichever humidity path ran.
                    this.Q_cool_Satni[mjesec][sat] = this.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    this.Q_C_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    this.Theta_mech_sup_C_Satni[mjesec][sat] = this.Izracunaj_Theta_mech_sup_C_Satni(this.H_cool_out_Satni[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat]);

                }
            }
        }

        #region Članovi za proračun H

        #region Entalpija pred grijačem H

        /// <summary>
        /// For heating, this returns the recovery outlet enthalpy, never below h_e. It is valid
        /// only when theta_e is below theta_int_H, and otherwise h_e is returned unchanged.
        /// </summary>
        private float Izracunaj_H_rek_out_H_Satni(float h_e, float eta_hru, float c_pa, float theta_int_H, float theta_e)
        {
            float h_rek_out_H_Satni = 0.0f;

            // Max keeps the recovery from ever lowering enthalpy in heating. Example: with
            // theta_int_H = 20, theta_e = 25, eta = 0.7 and c_pa = 1.01, the gain is -3.5, so h_e
            // is returned.
            h_rek_out_H_Satni = Math.Max(h_e, h_e + eta_hru * c_pa * (theta_int_H - theta_e));

            // A non-finite result, for example from an input that was already NaN, becomes 0.
            if (SharedGlobals.NumberIsValid(h_rek_out_H_Satni) == false)
            {
                h_rek_out_H_Satni = 0.0f;
            }

            return h_rek_out_H_Satni;
        }

        /// <summary>
        /// This fills the heating recovery outlet for every hour from outdoor enthalpy, recovery
        /// efficiency and outdoor temperature.
        /// </summary>
        private void Azuriraj_H_rek_out_H_Satni()
        {
            float theta_e = 0.0f;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // The outdoor temperature is read per month and hour from the city climate
                    // data.
                    theta_e = this.Grad.TemperatureSatni[mjesec].Temperature[sat];

                    this.H_rek_out_H_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_H_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, C_pa, Theta_int_H, theta_e);
                }
            }
        }

        #endregion

        #region Entalpija ulaznog zraka u grijač H

        /// <summary>
        /// The heater inlet is the recovery outlet itself, because no other step changes the air in
        /// between.
        /// </summary>
        private void Azuriraj_H_heater_in_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_heater_in_Satni[mjesec][sat] = this.H_rek_out_H_Satni[mjesec][sat];
                }
            }
        }

        #endregion

        #region Parnost vanj. zraka [pomoćna] - H

        /// <summary>
        /// The outdoor moisture content is kept at the indoor heating setpoint. The heater outlet
        /// is built on this enthalpy.
        /// </summary>
        private float Izracunaj_H_pom_H(float theta_int_H, float x_e)
        {
            float h_pom_H = 0.0f;

            // Moist air enthalpy in kJ/kg at the indoor setpoint, using outdoor humidity. Example:
            // 20 °C and x = 0.005 give 20.2 + 0.005*2538.2, which is about 32.9.
            h_pom_H = C_pa * theta_int_H + x_e * (2501.0f + 1.86f * theta_int_H);

            if (SharedGlobals.NumberIsValid(h_pom_H) == false)
            {
                h_pom_H = 0.0f;
            }

            return h_pom_H;
        }

        /// <summary>
        /// H_pom_H_Satni is read by Azuriraj_H_heater_out_Satni, so this loop must run before it.
        /// </summary>
        private void Azuriraj_H_pom_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_pom_H_Satni[mjesec][sat] = this.Izracunaj_H_pom_H(Theta_int_H, this.X_e_Satni[mjesec][sat]);
                }
            }
        }

        #endregion

        #region Razlika entalpija vanj. i retke pri grijanju

        /// <summary>
        /// Example: q_H_nd = 0.6, ro_a = 1.2, v_mech_sup = 0.5, k_v = 1 and t = 3600 give 1 *
        /// 0.6/0.6 * 1 = 1.0. A need of 0 gives 0.
        /// </summary>
        private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float delta_h_opt_H = 0.0f;

            // Converts the hourly need into an enthalpy difference per kg of supply air. The
            // factor 3600/t turns it into a rate over t seconds. A zero flow or zero t makes the
            // result non-finite, which becomes 0.
            delta_h_opt_H = (3600.0f / t) * (q_H_nd / (ro_a * v_mech_sup)) * k_v;

            if (SharedGlobals.NumberIsValid(delta_h_opt_H) == false)
            {
                delta_h_opt_H = 0.0f;
            }

            return delta_h_opt_H;
        }

        /// <summary>
        /// The hourly heating need comes from the energy balance of PotrebnaEnergija, and the
        /// factor k_v is applied uniformly to every hour.
        /// </summary>
        private void Azuriraj_Delta_h_opt_H_Satni()
        {
            float q_H_nd;

            PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = PotrebnaEnergija;
            float k_v = this.MehanickaVentilacija.K_v;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    q_H_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;

                    this.Delta_h_opt_H_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);
                }
            }
        }

        #endregion

        #region Entalpija ulaznog zraka u zonu H

        /// <summary>
        /// The heating need term raises the enthalpy. Example: 32.9 + 1.0 gives 33.9.
        /// </summary>
        private float Izracunaj_H_heater_out_Satni(float h_pom, float delta_h_opt)
        {
            float h = 0.0f;

            h = h_pom + delta_h_opt;

            if (SharedGlobals.NumberIsValid(h) == false)
            {
                h = 0.0f;
            }

            return h;
        }

        /// <summary>
        /// The same value is copied into H_mech_sup_H_Satni, because the air leaving the heater is
        /// what is supplied to the zone.
        /// </summary>
        private void Azuriraj_H_heater_out_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_heater_out_Satni[mjesec][sat] = this.Izracunaj_H_heater_out_Satni(this.H_pom_H_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat]);
                    this.H_mech_sup_H_Satni[mjesec][sat] = this.H_heater_out_Satni[mjesec][sat];
                }
            }
        }

        #endregion

        #region Toplina na grijaču - H

        /// <summary>
        /// Heater energy over t, clamped to at least 0 so that recovery above the target is not
        /// counted as negative heating. It is 0 in hours when the ventilation is not used.
        /// </summary>
        private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_heater_in, float t, bool radiMehanickaVentilacija)
        {
            // Example: ro_a = 1.2, v = 0.5, out = 35, in = 30 and t = 3600 give 1.2*0.5*5*1 = 3.0.
            // An outlet below the inlet gives 0.
            float q = 0.0f;

            if (radiMehanickaVentilacija)
            {
                q = ro_a * v_mech_sup * (h_heater_out - h_heater_in) * t / 3600.0f;
                q = Math.Max(q, 0.0f);
            }

            if (SharedGlobals.NumberIsValid(q) == false)
            {
                q = 0.0f;
            }

            return q;
        }

        /// <summary>
        /// This must follow Azuriraj_H_heater_out_Satni and Azuriraj_H_heater_in_Satni, whose
        /// arrays it reads.
        /// </summary>
        private void Azuriraj_Q_heater_Satni()
        {
            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);
                    this.Q_heater_Satni[mjesec][sat] = this.Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, this.H_heater_out_Satni[mjesec][sat], this.H_heater_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
            }
        }

        #endregion

        #region Toplina na rekuperatoru i grijaču - H

        /// <summary>
        /// This is the energy left after the share assigned to the need (delta_h_opt) is removed.
        /// It is not clamped, so it can be negative.
        /// </summary>
        private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_heater_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            // Example: with the same 35 and 30 and delta_h_opt = 1, 1.2*0.5*4 = 2.4. A delta of 6
            // gives -0.6.
            float q = 0.0f;

            if (radiMehanickaVentilacija)
            {
                q = ro_a * v_mech_sup * (h_heater_out - h_heater_in - delta_h_opt) * t / 3600.0f;
            }

            if (SharedGlobals.NumberIsValid(q) == false)
            {
                q = 0.0f;
            }

            return q;
        }

        /// <summary>
        /// This writes only Q_H_Ve_mech_Satni. The cooling counterpart is filled inside
        /// AzurirajProracun_Shema8.
        /// </summary>
        private void Azuriraj_Q_Ve_mech_Satni()
        {
            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);
                    this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, this.H_heater_out_Satni[mjesec][sat], this.H_heater_in_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                }
            }
        }

        #endregion

        #region Temperatura svježeg zraka dovedenog u prostoriju - H

        /// <summary>
        /// Heating assumes the supplied humidity equals the outdoor humidity, so x_e is used here.
        /// </summary>
        private float Izracunaj_Theta_mech_sup_Satni(float h_heater_out, float x_e)
        {
            float theta_mech_sup_H = 0.0f;

            // Inverts the moist air enthalpy relation to get temperature. Example: h = 32.9 and x
            // = 0.005 give 20.2/1.0193, which is about 19.8 °C.
            theta_mech_sup_H = (h_heater_out - 2501.0f * x_e) / (C_pa + 1.86f * x_e);

            if (SharedGlobals.NumberIsValid(theta_mech_sup_H) == false)
            {
                theta_mech_sup_H = 0.0f;
            }

            return theta_mech_sup_H;
        }

        /// <summary>
        /// This reads H_heater_out_Satni, so it must come after Azuriraj_H_heater_out_Satni.
        /// </summary>
        private void Azuriraj_Theta_mech_sup_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = this.Izracunaj_Theta_mech_sup_Satni(this.H_heater_out_Satni[mjesec][sat], this.X_e_Satni[mjesec][sat]);
                }
            }

        }

        #endregion

        #endregion

        #region Članovi za proračun C

        #region Entalpija pred rekuperatorom C

        /// <summary>
        /// For cooling, this returns the recovery outlet enthalpy. If theta_e is below theta_int_C,
        /// the added term is positive and the Min returns h_e.
        /// </summary>
        private float Izracunaj_H_rek_out_C_Satni(float h_e, float eta_hru, float c_pa, float theta_int_C, float theta_e)
        {
            float h_rek_out_C_Satni = 0.0f;

            // This is the cooling mirror of the heating step. Min ensures recovery never raises
            // enthalpy. Example: with theta_int_C = 26, theta_e = 32, eta = 0.7 and c_pa = 1.01,
            // the result is h_e - 4.24.
            h_rek_out_C_Satni = h_e + eta_hru * c_pa * (theta_int_C - theta_e);

            // Clamping after the sum means warm indoor air is never recovered into cooler outdoor
            // air.
            h_rek_out_C_Satni = Math.Min(h_e, h_rek_out_C_Satni);

            if (SharedGlobals.NumberIsValid(h_rek_out_C_Satni) == false)
            {
                h_rek_out_C_Satni = 0.0f;
            }

            return h_rek_out_C_Satni;
        }

        /// <summary>
        /// This is the cooling counterpart of Azuriraj_H_rek_out_H_Satni, using Theta_int_C.
        /// </summary>
        private void Azuriraj_H_rek_out_C_Satni()
        {
            float theta_e = 0.0f;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    theta_e = this.Grad.TemperatureSatni[mjesec].Temperature[sat];
                    this.H_rek_out_C_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_C_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, C_pa, Theta_int_C, theta_e);
                }
            }
        }

        #endregion

        #region Entalpija izlaznog zraka iz rekuperatora u zonu hlađenja - C

        /// <summary>
        /// As in heating, the cooler inlet is the recovery outlet unchanged.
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

        #endregion

        #region Parcijalni tlak struje vodene pare

        /// <summary>
        /// Example: theta_rv = 14 gives 4065/250.25 ≈ 16.244 and e^(23.621 - 16.244) = e^7.377 ≈
        /// 1599 Pa.
        /// </summary>
        private float Izracunaj_P_s_theta_rv(float theta_rv)
        {
            float p_s_theta_rv = 0.0f;

            // Saturation pressure in Pa at theta_rv, taken from an exponential fit. X_s_min
            // depends on it.
            p_s_theta_rv = (float)Math.Pow(Math.E, (23.621f - 4065.0f / (theta_rv + 236.2506f)));

            if (SharedGlobals.NumberIsValid(p_s_theta_rv) == false)
            {
                p_s_theta_rv = 0.0f;
            }

            return p_s_theta_rv;
        }


        /// <summary>
        /// This must run before Azuriraj_X_s_min, which reads the stored pressure.
        /// </summary>
        private void Azuriraj_P_s_theta_rv()
        {
            this.P_s_Theta_rv = Izracunaj_P_s_theta_rv(Theta_rv);
        }

        #endregion

        #region Minimalno vlazno stanje odabrano za klimatizaciju

        /// <summary>
        /// Example: 1599 Pa gives 0.622*1599/(100000 - 1599) ≈ 0.0101 kg/kg.
        /// </summary>
        private float Izracunaj_X_s_min(float p_s_Theta_rv)
        {
            float x_s_min = 0.0f;

            // Humidity ratio at saturation for a total pressure of 100000 Pa, using 0.622 as the
            // ratio of molar masses of water and air. If the pressure reached 100000 Pa, the value
            // would be non-finite and become 0.
            x_s_min = 0.622f * p_s_Theta_rv / (100000.0f - p_s_Theta_rv);

            if (SharedGlobals.NumberIsValid(x_s_min) == false)
            {
                x_s_min = 0.0f;
            }

            return x_s_min;
        }


        /// <summary>
        /// This stores the threshold that AzurirajProracun_Shema8 compares against every hourly
        /// X_e.
        /// </summary>
        private void Azuriraj_X_s_min()
        {
            this.X_s_min = Izracunaj_X_s_min(this.P_s_Theta_rv);
        }


        #endregion

        #region Razlika entalpija vanj. i retke pri hlađenju

        /// <summary>
        /// The method is protected so that a derived scheme can call it with its own coefficient,
        /// as ShemaProracun7 does with k_v_C = 0. A k_v of 0 yields 0 for every hour.
        /// </summary>
        protected float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float delta_h_opt_C = 0.0f;

            delta_h_opt_C = (3600.0f / t) * (q_C_nd / (ro_a * v_mech_sup)) * k_v;

            if (SharedGlobals.NumberIsValid(delta_h_opt_C) == false)
            {
                delta_h_opt_C = 0.0f;
            }

            return delta_h_opt_C;
        }

        /// <summary>
        /// This fills the cooling need term for each month and hour. Overrides must fill the same
        /// array before AzurirajProracun_Shema8 runs.
        /// </summary>
        protected virtual void Azuriraj_Delta_h_opt_C_Satni()
        {
            float q_C_nd;

            PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = PotrebnaEnergija;
            float k_v_C = this.MehanickaVentilacija.K_v_C;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    q_C_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;

                    this.Delta_h_opt_C_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);
                }
            }
        }

        #endregion
        
        #region VARIJABLA X_mech_sup_C - SHEMA 8

        #region Parnost vanj. zraka [pomoćna] - C

        /// <summary>
        /// This evaluates the enthalpy at the indoor cooling setpoint with the humidity of the
        /// chosen supply.
        /// </summary>
        private float Izracunaj_H_pom_C_Satni(float theta_int_C, float x_mech_sup_C)
        {
            float h_pom_C = 0.0f;

            h_pom_C = C_pa * theta_int_C + x_mech_sup_C * (2501.0f + 1.86f * theta_int_C);

            if (SharedGlobals.NumberIsValid(h_pom_C) == false)
            {
                h_pom_C = 0.0f;
            }
            
            return h_pom_C;
        }

        #endregion

        #region Parnost (nužno hlađenje) - C

        /// <summary>
        /// This is the same enthalpy relation as H_pom, but at theta_rv. The caller passes either
        /// x_e or X_s_min, depending on the humidity case.
        /// </summary>
        private float Izracunaj_H_s_min_Satni(float theta_rv, float x_mech_sup_C)
        {
            // Example: taking C_pa as 1.01, theta_rv = 14 and x = 0.010 give 14.14 + 0.010*2527.04
            // ≈ 39.41.
            float h_s_min = 0.0f;

            h_s_min = C_pa * theta_rv + x_mech_sup_C * (2501.0f + 1.86f * theta_rv);

            if (SharedGlobals.NumberIsValid(h_s_min) == false)
            {
                h_s_min = 0.0f;
            }

            return h_s_min;
        }


        #endregion

        #region Entalpija ulaznog zraka u zonu C

        /// <summary>
        /// Example: with h_pom = 50 and delta_h_opt = 4, the supply enthalpy is 46.
        /// </summary>
        private float Izracunaj_H_cool_out_Satni(float h_pom, float delta_h_opt)
        {
            float h = 0.0f;

            // In cooling the need lowers supply enthalpy, so the difference is subtracted here,
            // whereas in heating it is added.
            h = h_pom - delta_h_opt;

            if (SharedGlobals.NumberIsValid(h) == false)
            {
                h = 0.0f;
            }

            return h;
        }
        
        #endregion

        #region Toplina na rashladnom uređaju - C

        /// <summary>
        /// Cooler energy is computed as inlet minus outlet and clamped to at least 0. It is 0 in
        /// hours when the ventilation is not used.
        /// </summary>
        private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija)
        {
            // Example: ro_a = 1.2, v = 0.5, in = 60, out = 44.05 and t = 3600 give 0.6*15.95 ≈
            // 9.57. An outlet above the inlet gives 0.
            float q = 0.0f;

            if (radiMehanickaVentilacija)
            {
                q = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t/3600.0f;
                q = Math.Max(0.0f, q);
            }

            if (SharedGlobals.NumberIsValid(q) == false)
            {
                q = 0.0f;
            }

            return q;
        }

     
        #endregion

        #region Toplina na rekuperatoru i rash. uređaju - C

        /// <summary>
        /// Example: out = 40, in = 50 and delta_h_opt = 4 give 1.2*0.5*(-6) = -3.6 when ventilation
        /// runs.
        /// </summary>
        private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_cool_out, float h_cool_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float q = 0.0f;

            if (radiMehanickaVentilacija)
            {
                // The signs mirror the heating form. The share for the need is added back and the
                // result is not clamped.
                q = ro_a * v_mech_sup_C * (h_cool_out - h_cool_in + delta_h_opt) * t/3600.0f;
            }

            if (SharedGlobals.NumberIsValid(q) == false)
            {
                q = 0.0f;
            }

            return q;
        }
        #endregion

        #region Temperatura svježeg zraka dovedenog u prostoriju - C

        /// <summary>
        /// The enthalpy relation is inverted here with the supply humidity of the cooling path.
        /// Example: h = 44.05 and x = 0.0109 give 16.79/1.0303 ≈ 16.3 °C.
        /// </summary>
        private float Izracunaj_Theta_mech_sup_C_Satni(float h_cool_out, float x_mech_sup_C)
        {
            float theta_mech_sup_C = 0.0f;

            theta_mech_sup_C = (h_cool_out - 2501.0f * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);

            if (SharedGlobals.NumberIsValid(theta_mech_sup_C) == false)
            {
                theta_mech_sup_C = 0.0f;
            }

            return theta_mech_sup_C;
        }
#endregion
        #endregion

        #endregion

        #region Dodatni članovi za Shemu 8

        #region Volumni protok svježeg zraka ovisno o aps. vlagosti

        /// <summary>
        /// Dividing the drop from the recovery outlet enthalpy down to h_s_min by the drop from x_e
        /// to x_s_min gives a line slope in kJ/kg per kg/kg. This is only called when x_e is above
        /// x_s_min, so the divisor is positive. If they were ever equal the result is non-finite
        /// and becomes 0.
        /// </summary>
        private float Izracunaj_M_Satni(float h_cool_in, float h_s_min, float x_e, float x_s_min)
        {
            // Example: h_cool_in = 60, h_s_min = 39.41, x_e = 0.014 and x_s_min = 0.010 give
            // 20.59/0.004 ≈ 5148.
            float m = 0.0f;

            m = (h_cool_in - h_s_min) / (x_e - x_s_min);

            if (SharedGlobals.NumberIsValid(m) == false)
            {
                m = 0.0f;
            }

            return m;
        }

        #endregion

        #region Apsolutna vlažnost vanjskog zraka, ujedno i izlaznog iz zone C

        /// <summary>
        /// This solves for the supply humidity at which the line from (x_s_min, h_s_min) with slope
        /// m meets the enthalpy h_pom_C(x) minus delta_h_opt. In other words, it solves m*(x -
        /// x_s_min) + h_s_min = 1.01*theta_int_C + x*(2501 + 1.86*theta_int_C) - delta_h_opt for x.
        /// A denominator of zero, where m equals the latent term, becomes 0 through the validity
        /// check.
        /// </summary>
        private float Izracunaj_X_mech_sup_C_Satni(float theta_int_C, float m, float x_s_min, float h_s_min, float delta_h_opt)
        {
            // Example: taking C_pa as 1.01, with theta_int_C = 26, m = 5150, x_s_min = 0.010,
            // h_s_min = 39.41 and delta = 10, the result is (26.26 + 51.5 - 39.41 - 10)/(5150 -
            // 2549.36) ≈ 0.0109.
            float omega = 0.0f;
            
            omega = (C_pa*theta_int_C + m * x_s_min - h_s_min - delta_h_opt) / (m - (2501.0f+1.86f*theta_int_C));

            if (SharedGlobals.NumberIsValid(omega) == false)
            {
                omega = 0.0f;
            }

            return omega;

        }

        #endregion

        #region Entalpija ulaznog zraka u zonu C - Shema 8

        /// <summary>
        /// The enthalpy is read off the same straight line that Izracunaj_M_Satni defined, at the
        /// humidity found by Izracunaj_X_mech_sup_C_Satni. The three methods therefore have to stay
        /// consistent with each other.
        /// </summary>
        private float Izracunaj_H_mech_sup_C_Satni(float m, float x_mech_sup_C, float x_s_min, float h_s_min)
        {
            // Example: m = 5150, x = 0.0109, x_s_min = 0.010 and h_s_min = 39.41 give 5150*0.0009
            // + 39.41 ≈ 44.05, which matches H_pom_C at 0.0109 minus 10.
            float h = 0.0f;

            h = m * (x_mech_sup_C - x_s_min) + h_s_min;

            if (SharedGlobals.NumberIsValid(h) == false)
            {
                h = 0.0f;
            }

            return h;

        }

        #endregion
        #endregion

        #endregion

        #endregion
    }
}
