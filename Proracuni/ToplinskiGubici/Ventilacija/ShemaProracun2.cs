/*
 * Computes, for each of 12 months and 24 hours, moist-air enthalpies, heat-recovery gains, supply
 * temperatures and ventilation energy for mechanical ventilation with heat recovery. It fills the
 * heating (H) and cooling (C) hourly arrays held by ShemaProracunGeneric plus its own two
 * recovery-gain arrays. InicijalizirajSatnePodatke must allocate the 24-hour rows before any
 * update writes them. AzurirajProracun() recomputes every slot in a chain where each step reads
 * arrays written by the earlier ones. The overload taking month and hour computes a single slot
 * for heating or cooling only and zeroes the other side.
 */
using System;
using System.ComponentModel;

using Basics;
using Proracuni;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class ShemaProracun2 : ShemaProracunGeneric
    {
        #region Vlastita svojstva

        #region Atributi

        /// <summary>
        /// Heating recovery gain per month (index 0–11) and hour; the 12 rows stay null until
        /// InicijalizirajSatnePodatke gives each a 24-element array.
        /// </summary>
        private float[][] _delta_h_hru_H_Satni = new float[12][];
        /// <summary>
        /// Cooling recovery gain; values are always 0 or negative because
        /// Izracunaj_Delta_h_hru_C_Satni caps them at 0.
        /// </summary>
        private float[][] _delta_h_hru_C_Satni = new float[12][];

        #endregion

        #region Metode

        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [StambeneNestambeneVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName { get { return "Proračun potrebne energije za mehaničku ventilaciju - shema 2"; } }

        /// <summary>
        /// Read from the ventilation object on each access, so a changed efficiency takes effect at
        /// the next update.
        /// </summary>
        [Browsable(false)]
        public float Eta_hru { get { return this.MehanickaVentilacija.Eta_hru; } }

        [Browsable(false)]
        public float[][] Delta_h_hru_H_Satni { get { return _delta_h_hru_H_Satni; } }

        [Browsable(false)]
        public float[][] Delta_h_hru_C_Satni { get { return _delta_h_hru_C_Satni; } }

        #endregion

        #endregion

        #region Konstruktori

        public ShemaProracun2(MehanickaVentilacija mehanickaVentilacija) : base(mehanickaVentilacija) { }

        #endregion

        #region Metode

        /// <summary>
        /// Without these rows the update loops below would index into null arrays.
        /// </summary>
        protected override void InicijalizirajSatnePodatke()
        {
            base.InicijalizirajSatnePodatke();

            for (int i = 0; i < 12; i++)
            {
                this.Delta_h_hru_H_Satni[i] = new float[24];
                this.Delta_h_hru_C_Satni[i] = new float[24];
            }
        }

        /// <summary>
        /// The order is required: Q and H_mech_sup read H_pom and Delta_h_hru, and the supply
        /// temperature reads H_mech_sup, so moving a step earlier would use stale values.
        /// </summary>
        public override void AzurirajProracun()
        {
            base.AzurirajProracun();

            Azuriraj_H_pom_Satni();
            Azuriraj_Delta_h_hru_Satni();
            Azuriraj_Q_Ve_mech_Satni();
            Azuriraj_H_mech_sup_Satni();
            Azuriraj_Theta_mech_sup_H_Satni();
            Azuriraj_H_Ve_mech_Satni();
        }

        /// <summary>
        /// Only the side chosen by shemaGrijanja is calculated; q_H_nd and q_C_nd are only passed
        /// on to the base update.
        /// </summary>
        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            // Outdoor temperature for this slot, used only by the recovery-gain formula.
            float theta_e = this.Grad.TemperatureSatni[mjesec].Temperature[sat];
            // Whether the fan runs depends on the hour alone, not the month.
            bool radiMehanickaVentilacija = this.MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(sat);

            if (shemaGrijanja == true)
            {
                // Each later line in this branch reads values written just above it, so the lines
                // cannot be reordered.
                H_pom_H_Satni[mjesec][sat] = Izracunaj_H_pom_H_Satni(Theta_int_H, X_e_Satni[mjesec][sat]);
                Delta_h_hru_H_Satni[mjesec][sat] = Izracunaj_Delta_h_hru_H_Satni(Eta_hru, C_pa, Theta_int_H, theta_e);
                Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_pom_H_Satni[mjesec][sat], H_e_Satni[mjesec][sat], Delta_h_hru_H_Satni[mjesec][sat], radiMehanickaVentilacija);
                H_mech_sup_H_Satni[mjesec][sat] = Izracunaj_H_mech_sup_H_Satni(H_e_Satni[mjesec][sat], Delta_h_hru_H_Satni[mjesec][sat]);
                Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_mech_sup_H_Satni[mjesec][sat], X_e_Satni[mjesec][sat]);
                H_pom_C_Satni[mjesec][sat] = 0;
                Delta_h_hru_C_Satni[mjesec][sat] = 0;
                Q_C_Ve_mech_Satni[mjesec][sat] = 0;
                // The idle side's supply temperature is set to its indoor setpoint rather than 0.
                Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                H_mech_sup_C_Satni[mjesec][sat] = 0;
            }
            else
            {
                H_pom_H_Satni[mjesec][sat] = 0;
                Delta_h_hru_H_Satni[mjesec][sat] = 0;
                Q_H_Ve_mech_Satni[mjesec][sat] = 0;
                H_mech_sup_H_Satni[mjesec][sat] = 0;
                Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;
                H_pom_C_Satni[mjesec][sat] = Izracunaj_H_pom_C_Satni(Theta_int_C, X_e_Satni[mjesec][sat]);
                Delta_h_hru_C_Satni[mjesec][sat] = Izracunaj_Delta_h_hru_C_Satni(Eta_hru, C_pa, Theta_int_C, theta_e);
                Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_pom_C_Satni[mjesec][sat], H_e_Satni[mjesec][sat], Delta_h_hru_C_Satni[mjesec][sat], radiMehanickaVentilacija);
                H_mech_sup_C_Satni[mjesec][sat] = Izracunaj_H_mech_sup_C_Satni(H_e_Satni[mjesec][sat], Delta_h_hru_C_Satni[mjesec][sat]);
                Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_mech_sup_C_Satni[mjesec][sat], X_e_Satni[mjesec][sat]);
            }

            // Called after either branch, once every array slot for this hour is set.
            Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);
        }

        /// <summary>
        /// Moist-air enthalpy per kg of dry air at the heating setpoint: C_pa·θ + x·(2501 +
        /// 1.86·θ); with C_pa 1.005, θ 20 and x 0.005 this gives 20.1 + 12.691 = 32.791.
        /// </summary>
        private float Izracunaj_H_pom_H_Satni(float theta_int_H, float x_e)
        {
            float h_pom_H_satni = 0;

            h_pom_H_satni = C_pa * theta_int_H + x_e * (2501 + 1.86f * theta_int_H);
            if (SharedGlobals.NumberIsValid(h_pom_H_satni) == false) { h_pom_H_satni = 0; }

            return h_pom_H_satni;
        }

        /// <summary>
        /// Same enthalpy formula evaluated at the cooling setpoint.
        /// </summary>
        private float Izracunaj_H_pom_C_Satni(float theta_int_C, float x_e)
        {
            float h_pom_C_satni = 0;

            h_pom_C_satni = C_pa * theta_int_C + x_e * (2501 + 1.86f * theta_int_C);
            if (SharedGlobals.NumberIsValid(h_pom_C_satni) == false) { h_pom_C_satni = 0; }

            return h_pom_C_satni;
        }

        /// <summary>
        /// Setpoints are fixed, so across the 288 slots only the outdoor humidity X_e_Satni changes
        /// the result.
        /// </summary>
        private void Azuriraj_H_pom_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    H_pom_H_Satni[i][j] = Izracunaj_H_pom_H_Satni(Theta_int_H, X_e_Satni[i][j]);
                    H_pom_C_Satni[i][j] = Izracunaj_H_pom_C_Satni(Theta_int_C, X_e_Satni[i][j]);
                }
            }
        }

        /// <summary>
        /// Supply enthalpy is the outdoor enthalpy raised by the recovered gain.
        /// </summary>
        private float Izracunaj_H_mech_sup_H_Satni(float h_e, float delta_h_hru_H)
        {
            float h_mech_sup_H_satni = 0;

            h_mech_sup_H_satni = h_e + delta_h_hru_H;

            if (SharedGlobals.NumberIsValid(h_mech_sup_H_satni) == false) { h_mech_sup_H_satni = 0; }

            return h_mech_sup_H_satni;
        }

        /// <summary>
        /// The cooling gain is never positive, so the supply enthalpy here is at most the outdoor
        /// enthalpy.
        /// </summary>
        private float Izracunaj_H_mech_sup_C_Satni(float h_e, float delta_h_hru_C)
        {
            float h_mech_sup_C_satni = 0;

            h_mech_sup_C_satni = h_e + delta_h_hru_C;

            if (SharedGlobals.NumberIsValid(h_mech_sup_C_satni) == false) { h_mech_sup_C_satni = 0; }

            return h_mech_sup_C_satni;
        }

        private void Azuriraj_H_mech_sup_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    H_mech_sup_H_Satni[i][j] = Izracunaj_H_mech_sup_H_Satni(H_e_Satni[i][j], Delta_h_hru_H_Satni[i][j]);
                    H_mech_sup_C_Satni[i][j] = Izracunaj_H_mech_sup_C_Satni(H_e_Satni[i][j], Delta_h_hru_C_Satni[i][j]);
                }
            }
        }

        /// <summary>
        /// Clamped at 0 so that outdoor air warmer than the setpoint yields no heating recovery;
        /// with η 0.8, C_pa 1.005, 20 °C inside and 0 °C outside the gain is 16.08, but at 25 °C
        /// outside the product is negative and 0 is returned.
        /// </summary>
        private float Izracunaj_Delta_h_hru_H_Satni(float eta_hru, float c_pa, float theta_int_H, float theta_e)
        {
            float delta_h_hru_H_satni = 0;

            delta_h_hru_H_satni = Math.Max(0, eta_hru * c_pa * (theta_int_H - theta_e));

            if (SharedGlobals.NumberIsValid(delta_h_hru_H_satni) == false) { delta_h_hru_H_satni = 0; }

            return delta_h_hru_H_satni;
        }

        /// <summary>
        /// Mirror of the heating case, clamped from above: with η 0.8, C_pa 1.005, 26 °C inside and
        /// 32 °C outside the result is −4.824, while 20 °C outside gives a positive product and so
        /// 0.
        /// </summary>
        private float Izracunaj_Delta_h_hru_C_Satni(float eta_hru, float c_pa, float theta_int_C, float theta_e)
        {
            float delta_h_hru_C_satni = 0;

            delta_h_hru_C_satni = Math.Min(0, eta_hru * c_pa * (theta_int_C - theta_e));

            if (SharedGlobals.NumberIsValid(delta_h_hru_C_satni) == false) { delta_h_hru_C_satni = 0; }

            return delta_h_hru_C_satni;
        }

        /// <summary>
        /// Uses the same setpoint for every slot, so the outdoor temperature alone varies the
        /// result.
        /// </summary>
        private void Azuriraj_Delta_h_hru_Satni()
        {
            float theta_e = 0;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    theta_e = Grad.TemperatureSatni[i].Temperature[j];
                    Delta_h_hru_H_Satni[i][j] = Izracunaj_Delta_h_hru_H_Satni(Eta_hru, C_pa, Theta_int_H, theta_e);
                    Delta_h_hru_C_Satni[i][j] = Izracunaj_Delta_h_hru_C_Satni(Eta_hru, C_pa, Theta_int_C, theta_e);
                }
            }
        }

        /// <summary>
        /// The result is 0 in hours when the fan is off; otherwise air mass flow times the enthalpy
        /// gap left after recovery, divided by 3600 to turn an hourly flow into a per-second one: ρ
        /// 1.2, V 360, h_pom 32.791, h_e 5 and Δh 16.08 give 0.12 · 11.711 ≈ 1.405.
        /// </summary>
        private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup_H, float h_pom_H, float h_e, float delta_h_hru_H, bool radiMehanickaVentilacija)
        {
            float q_H_ve_mech_satni = 0;
            if (radiMehanickaVentilacija == true)
            {
                q_H_ve_mech_satni = ro_a * v_mech_sup_H * (h_pom_H - h_e - delta_h_hru_H) * 1 / 3600f;
            }

            if (SharedGlobals.NumberIsValid(q_H_ve_mech_satni) == false) { q_H_ve_mech_satni = 0; }

            return q_H_ve_mech_satni;
        }

        private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_pom_C, float h_e, float delta_h_hru_C, bool radiMehanickaVentilacija)
        {
            float q_C_ve_mech_satni = 0;

            if (radiMehanickaVentilacija == true)
            {
                q_C_ve_mech_satni = ro_a * v_mech_sup_C * (h_pom_C - h_e - delta_h_hru_C) * 1 / 3600f;
            }

            if (SharedGlobals.NumberIsValid(q_C_ve_mech_satni) == false) { q_C_ve_mech_satni = 0; }

            return q_C_ve_mech_satni;
        }

        private void Azuriraj_Q_Ve_mech_Satni()
        {
            var vrijemeRadaVentilacije = this.MehanickaVentilacija.Ventilacija.Zona.VrijemeRada;
            bool radiMehanickaVentilacija;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // KoristiSeMehanickaVentilacija gets only the hour j, so all twelve months
                    // share the same daily on/off pattern.
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(j); 

                    Q_H_Ve_mech_Satni[i][j] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_pom_H_Satni[i][j], H_e_Satni[i][j], Delta_h_hru_H_Satni[i][j], radiMehanickaVentilacija);
                    Q_C_Ve_mech_Satni[i][j] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_pom_C_Satni[i][j], H_e_Satni[i][j], Delta_h_hru_C_Satni[i][j], radiMehanickaVentilacija);
                }
            }
        }

        /// <summary>
        /// Inverts the enthalpy formula to get the temperature: h 32.791 and x 0.005 give (32.791 −
        /// 12.505) / 1.0143 ≈ 20.0.
        /// </summary>
        private float Izracunaj_Theta_mech_sup_H_Satni(float h_mech_sup_H, float x_e)
        {
            float theta_mech_sup_H_satni = 0;

            theta_mech_sup_H_satni = (h_mech_sup_H - 2501 * x_e) / (C_pa + 1.86f * x_e);

            if (SharedGlobals.NumberIsValid(theta_mech_sup_H_satni) == false) { theta_mech_sup_H_satni = 0; }

            return theta_mech_sup_H_satni;
        }

        private float Izracunaj_Theta_mech_sup_C_Satni(float h_mech_sup_C, float x_e)
        {
            float theta_mech_sup_C_satni = 0;

            theta_mech_sup_C_satni = (h_mech_sup_C - 2501 * x_e) / (C_pa + 1.86f * x_e);

            if (SharedGlobals.NumberIsValid(theta_mech_sup_C_satni) == false) { theta_mech_sup_C_satni = 0; }

            return theta_mech_sup_C_satni;
        }

        /// <summary>
        /// Must run after Azuriraj_H_mech_sup_Satni, whose results it converts to temperatures for
        /// both sides.
        /// </summary>
        private void Azuriraj_Theta_mech_sup_H_Satni()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    Theta_mech_sup_H_Satni[i][j] = Izracunaj_Theta_mech_sup_H_Satni(H_mech_sup_H_Satni[i][j], X_e_Satni[i][j]);
                    Theta_mech_sup_C_Satni[i][j] = Izracunaj_Theta_mech_sup_C_Satni(H_mech_sup_C_Satni[i][j], X_e_Satni[i][j]);
                }
            }
        }

        #endregion
    }
}
