/*
 * Static formulas, computed in float, for the cooling case without humidity regulation. Each
 * method replaces a result that Basics.SharedGlobals.NumberIsValid rejects with 0, so an invalid
 * result such as one from a zero denominator is returned as 0. The two energy methods also return
 * 0 outright when radiMehanickaVentilacija is false.
 */
using System;
using System.Windows.Forms;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class ShemaBezRegulacijeVlaznosti
    {
        //X_mech_sup_C_Satni = (1.01 * theta_int_C + m * x_s_min - h_s_min - delta_h_opt) / (m - (2501 + 1.86 * theta_int_C))
        public static float Izracunaj_X_mech_sup_C_Satni(float theta_int_C, float m, float x_s_min, float h_s_min, float delta_h_opt)
        {
            float result = 0;
            // The denominator is m minus (2501 + 1.86 · theta_int_C); for example, theta_int_C =
            // 20 gives 2538.2, so m equal to that value divides by zero and the result falls back
            // to 0 if it is rejected.
            result = (1.01f * theta_int_C + m * x_s_min - h_s_min - delta_h_opt) / (m - (2501 + 1.86f * theta_int_C));
            if (!Basics.SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        //H_cool_out = m * (x_mech_sup - x_s_min) + h_s_min
        public static float Izracunaj_H_cool_out(float m, float x_mech_sup, float x_s_min, float h_s_min)
        {
            float result = 0;
            result = m * (x_mech_sup - x_s_min) + h_s_min;
            if (!Basics.SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        //Q_cool_Satni = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t / 3600
        public static float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija)
        {
            float result = 0;
            if (radiMehanickaVentilacija)
            {
                result = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t / 3600;
                // Negative values are clamped to 0. Example: ro_a = 1.2, v_mech_sup_C = 1000,
                // h_cool_in = 50, h_cool_out = 40 and t = 1 give 1.2 · 1000 · 10 · 1 / 3600 ≈
                // 3.33.
                result = Math.Max(0, result);
            }
            if (!Basics.SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        //Q_C_Ve_mech_Satni = ro_a * v_mech_sup_C * (h_cool_out - h_cool_in + delta_h_opt) * t / 3600
        public static float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_cool_out, float h_cool_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float result = 0;
            if (radiMehanickaVentilacija)
            {
                // Unlike Q_cool_Satni, this result is not clamped, so it can be negative.
                result = ro_a * v_mech_sup_C * (h_cool_out - h_cool_in + delta_h_opt) * t / 3600;
            }
            if (!Basics.SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }
    }
}
