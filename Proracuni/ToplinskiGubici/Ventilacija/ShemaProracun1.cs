/*
 * Computes the hourly energy carried by mechanical-ventilation supply air and the supply-air
 * temperature for ventilation scheme 1, on top of the humidity and enthalpy tables the base class
 * fills. The full recalculation fills every slot of the 12×24 month-by-hour arrays for both
 * heating and cooling. The per-hour overload fills one slot and zeroes the mode that is not
 * active. In both paths the supply temperature is simply the outdoor temperature. The ventilation
 * heat-transfer coefficients are derived last, from the energies already stored, so they must run
 * after the energy arrays are filled.
 */
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Klasa koja sadrži nova pravila za proračun energetskih performansi po HRN EN 16798-9:2017
    /// </summary>
    public class ShemaProracun1 : ShemaProracunGeneric
    {
        /// <summary>
        /// The base constructor allocates the 24-hour rows for each month and subscribes to scheme
        /// changes, so the arrays are usable as soon as this object exists.
        /// </summary>
        public ShemaProracun1(MehanickaVentilacija mehanickaVentilacija) :
            base(mehanickaVentilacija)
        {

        }

        #region Properties

        [Basics.GlavniProjektVisibleAttribute(false)]
        [Basics.StambeneNestambeneVisibleAttribute(false)]
        [Basics.SlobodnostojeceVisibleAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.IdejniProjektVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Proračun potrebne energije za mehaničku ventilaciju - shema 1"; }
        }

        #endregion Properties

        #region Public Methods

        public override void AzurirajProracun()
        {
            // The base pass fills the vapour-pressure, moisture and enthalpy tables and the indoor
            // enthalpies before the scheme-specific values are computed.
            base.AzurirajProracun();
            Azuriraj_Q_Ve_mech_Satni();
            Azuriraj_Theta_mech_sup_Satni();

            // Reads the Q arrays filled above, so it has to come after Azuriraj_Q_Ve_mech_Satni.
            Azuriraj_H_Ve_mech_Satni();
        }

        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            // Indices are zero-based: months 0–11 and hours 0–23 of the city's hourly climate
            // tables.
            float theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
            bool radiMehanickaVentilacija = MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(sat);

            // Only one mode is computed per hour. The inactive mode gets zero energy, and its
            // supply temperature is set to that mode's indoor temperature.
            if (shemaGrijanja)
            {
                Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, C_pa, V_mech_sup_H, Theta_int_H, theta_e, radiMehanickaVentilacija);
                Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(theta_e);

                Q_C_Ve_mech_Satni[mjesec][sat] = 0;
                Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
            }
            else
            {
                Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, C_pa, V_mech_sup_C, Theta_int_C, theta_e, radiMehanickaVentilacija);
                Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(theta_e);

                Q_H_Ve_mech_Satni[mjesec][sat] = 0;
                Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;
            }

            // Coefficients for this slot are derived from the energy values just stored above.
            Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);
        }

        #endregion Public Methods

        #region Algoritam

        #region Q_ve

        /// <summary>
        /// C#: hVe_16
        /// F#: M_ESup
        /// </summary>
        /// <param name="ro_a"></param>
        /// <param name="c_pa"></param>
        /// <param name="v_mech_sup"></param>
        /// <param name="theta_int_H"></param>
        /// <param name="theta_e"></param>
        /// <param name="radiMehanickaVentilacija"></param>
        /// <returns></returns>
        private double Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float c_pa, float v_mech_sup, float theta_int_H, float theta_e, bool radiMehanickaVentilacija)
        {
            // Example: 1.2 × 1.01 × 360 m³/h × (20 − 0) / 3600 = 2.424 per hour. The result stays
            // 0 while the zone schedule has ventilation off, and it is negative when outdoor air
            // is warmer than indoor.
            double q_H_ve_mech_sat_h = 0;

            //Jednačina (B.34)
            if (radiMehanickaVentilacija)
                q_H_ve_mech_sat_h = ro_a * c_pa * v_mech_sup * (theta_int_H - theta_e) * 1 / 3600;
            // Any result that SharedGlobals.NumberIsValid rejects is replaced by 0, so invalid
            // values never reach the hourly tables.
            if (!SharedGlobals.NumberIsValid(q_H_ve_mech_sat_h)) q_H_ve_mech_sat_h = 0;

            return q_H_ve_mech_sat_h;
        }

        /// <summary>
        /// C#: hVe_17
        /// F#: M_CRec
        /// </summary>
        /// <param name="ro_a"></param>
        /// <param name="c_pa"></param>
        /// <param name="v_mech_sup"></param>
        /// <param name="theta_int_C"></param>
        /// <param name="theta_e"></param>
        /// <param name="radiMehanickaVentilacija"></param>
        /// <returns></returns>
        private double Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float c_pa, float v_mech_sup, float theta_int_C, float theta_e, bool radiMehanickaVentilacija)
        {
            // Same formula as heating but with the cooling setpoint and cooling airflow. It is
            // negative whenever outdoor air is warmer than the cooling setpoint.
            double q_C_ve_mech_sat_h = 0;

            if (radiMehanickaVentilacija)
                q_C_ve_mech_sat_h = ro_a * c_pa * v_mech_sup * (theta_int_C - theta_e) * 1 / 3600;
            if (!SharedGlobals.NumberIsValid(q_C_ve_mech_sat_h)) q_C_ve_mech_sat_h = 0;

            return q_C_ve_mech_sat_h;
        }

        private void Azuriraj_Q_Ve_mech_Satni()
        {
            float theta_e = 0;

            bool radiMehanickaVentilacija = false;
            // Every month uses the same hour-of-day ventilation schedule; only the outdoor
            // temperature changes per month.
            for (int mj = 0; mj < 12; mj++)
            {
                for (int h = 0; h < 24; h++)
                {
                    theta_e = Grad.TemperatureSatni[mj].Temperature[h];
                    // Whether ventilation runs depends only on the hour, not on the month.
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(h);

                    Q_H_Ve_mech_Satni[mj][h] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, C_pa, V_mech_sup_H, Theta_int_H, theta_e, radiMehanickaVentilacija);
                    Q_C_Ve_mech_Satni[mj][h] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, C_pa, V_mech_sup_C, Theta_int_C, theta_e, radiMehanickaVentilacija);
                }
            }
        }

        #endregion Q_ve

        #region Theta_mech_sup

        /// <summary>
        /// C#: teta_mch_su_za_mjesece_satno
        /// F#: missing
        /// </summary>
        /// <param name="theta_e"></param>
        /// <returns></returns>
        private float Izracunaj_Theta_mech_sup_H_Satni(float theta_e)
        {
            float theta_mech_sup = 0;

            // In this scheme air is supplied at outdoor temperature, with no recovery or
            // conditioning step raising or lowering it.
            theta_mech_sup = theta_e;
            if (!SharedGlobals.NumberIsValid(theta_mech_sup)) theta_mech_sup = 0;

            return theta_mech_sup;
        }

        /// <summary>
        /// C#: teta_mch_su_za_mjesece_satno
        /// F#: missing
        /// </summary>
        /// <param name="theta_e"></param>
        /// <returns></returns>
        private float Izracunaj_Theta_mech_sup_C_Satni(float theta_e)
        {
            // Identical to the heating variant; the outdoor temperature is passed through and an
            // invalid value becomes 0.
            float theta_mech_sup = 0;

            theta_mech_sup = theta_e;
            if (!SharedGlobals.NumberIsValid(theta_mech_sup)) theta_mech_sup = 0;

            return theta_mech_sup;
        }

        private void Azuriraj_Theta_mech_sup_Satni()
        {
            float theta_e = 0;

            // Fills both heating and cooling supply temperatures for all 288 month-hour slots,
            // regardless of which mode applies in that hour.
            for (int mj = 0; mj < 12; mj++)
            {
                for (int h = 0; h < 24; h++)
                {
                    theta_e = Grad.TemperatureSatni[mj].Temperature[h];

                    Theta_mech_sup_H_Satni[mj][h] = Izracunaj_Theta_mech_sup_H_Satni(theta_e);
                    Theta_mech_sup_C_Satni[mj][h] = Izracunaj_Theta_mech_sup_C_Satni(theta_e);
                }
            }
        }

        #endregion Theta_mech_sup

        #endregion Algoritam
    }
}
