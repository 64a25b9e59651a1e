/*
 * Reuses the whole scheme-4 hourly calculation and changes only the yearly fill of
 * Delta_h_opt_C_Satni. The base AzurirajProracun calls this override after X_s_min is set and
 * before the summer loop reads these values to get cooler outlet enthalpy and cooling energy.
 */
using Proracuni.PotrebnaEnergija;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Shema 3 obuhvaća ljetnu ventilaciju s recirkulacijom.
    /// </summary>
    public class ShemaProracun3 : ShemaProracun4
    {
        #region Konstruktori

        public ShemaProracun3(MehanickaVentilacija mehanickaVentilacija)
            : base(mehanickaVentilacija)
        {
        }

        #endregion

        #region Metode

        /// <summary>
        /// Optimum razlike entalpije vanjskog zraka prije i iza rashladne komore kod okolišne temperature, Δh opt,C [kJ/kg].
        /// </summary>
        protected override void Azuriraj_Delta_h_opt_C_Satni()
        {
            #region Ljetni režim rada

            float q_C_nd = 0.0f;
            var ProracunskiSati = PotrebnaEnergija;
            // Held at zero, so every hour's result is zero. For example, 3600 / T_h * (q_C_nd /
            // (Ro_a * V_mech_sup_C)) * 0 = 0, and a NaN from a zero denominator is also reset to
            // 0. The summer loop then uses h cool,out = h pom,C.
            float k_v_C = 0.0f;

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

        #endregion
    }
}
