/*
 * Holds the values for one calculation hour, identified by month and hour, and computes that
 * hour's heating and cooling need. AzurirajProracun runs a chain of private helpers, Fi_m_tot,
 * then Theta_m_t, Theta_m, Theta_s and Theta_air, with each step feeding the next, first with no
 * heating or cooling power. If Theta_air falls outside the setpoint band, or h_ve is not positive,
 * it reruns the chain with a trial power of 10 times a_f, interpolates the power that reaches the
 * target, limits it and reruns the chain once more. The final power becomes Q_H_nd or Q_C_nd in
 * kWh, and OcistiVrijednosti zeroes the computed values.
 */
using System;
using Basics;
using Proracuni.PotrebnaEnergija;

namespace Proracuni.PotrebnaEnergija
{
    public class ProracunskiSat
    {
        #region Properties

        public int Mjesec { get; set; }
        public int Sat { get; set; }
        public float Fi_m_tot { get; set; }
        public float Theta_m_ac_t_1 { get; set; }
        public float Theta_m_t { get; set; }
        public float Theta_m { get; set; }
        public float Theta_sup { get; set; }
        public float Theta_s { get; set; }
        public float Theta_air { get; set; }
        public float Fi_HC_nd { get; set; }
        public float Theta_air_ac { get; set; }
        public float Theta_m_ac_t { get; set; }
        public float Q_H_nd { get; set; }
        public float Q_C_nd { get; set; }

        #endregion

        #region Constructor

        public ProracunskiSat(int mjesec, int sat)
        {
            Mjesec = mjesec;
            Sat = sat;
        }

        #endregion

        #region Public & Private Methods

        /// <summary>
        /// Every helper returns 0 in place of a result that SharedGlobals.NumberIsValid rejects, so
        /// later steps always receive a number.
        /// </summary>
        private float Izracunaj_Fi_m_tot(float fi_m, float h_tr_em, float theta_e, float h_tr_1, float h_tr_2, float h_tr_3, float fi_st, float h_tr_w, float fi_ia, float fi_HC_nd, float h_ve, float theta_sup)
        {
            float fi_m_tot = 0;

            fi_m_tot = fi_m + h_tr_em * theta_e + h_tr_3 * (fi_st + h_tr_w * theta_e + h_tr_1 * ((fi_ia + fi_HC_nd) / h_ve + theta_sup)) / h_tr_2;

            if (!SharedGlobals.NumberIsValid(fi_m_tot))
                fi_m_tot = 0;

            return fi_m_tot;
        }

        /// <summary>
        /// Steps from the previous hour's value: with c_m/3600 = 10, h_tr_3 + h_tr_em = 4,
        /// theta_m_ac_t_1 = 20 and fi_m_tot = 60, the result is (20*8 + 60)/12 ≈ 18.33.
        /// </summary>
        private float Izracunaj_Theta_m_t(float theta_m_ac_t_1, float c_m, float h_tr_3, float h_tr_em, float fi_m_tot)
        {
            float theta_m_t = 0;

            theta_m_t = (theta_m_ac_t_1 * (c_m / 3600 - 0.5f * (h_tr_3 + h_tr_em)) + fi_m_tot) / (c_m / 3600 + 0.5f * (h_tr_3 + h_tr_em));

            if (!SharedGlobals.NumberIsValid(theta_m_t))
                theta_m_t = 0;

            return theta_m_t;
        }

        /// <summary>
        /// Average of the new and previous values, e.g. 18 and 20 give 19.
        /// </summary>
        private float Izracunaj_Theta_m(float theta_m_t, float theta_m_ac_t_1)
        {
            float theta_m = 0;

            theta_m = (theta_m_t + theta_m_ac_t_1) / 2;

            if (!SharedGlobals.NumberIsValid(theta_m))
                theta_m = 0;

            return theta_m;
        }

        private float Izracunaj_Theta_s(float h_tr_ms, float theta_m, float fi_st, float h_tr_w, float theta_e, float h_tr_1, float theta_sup, float fi_ia, float fi_HC_nd, float h_ve)
        {
            float theta_s = 0;

            theta_s = (h_tr_ms * theta_m + fi_st + h_tr_w * theta_e + h_tr_1 * (theta_sup + (fi_ia + fi_HC_nd) / h_ve)) / (h_tr_ms + h_tr_w + h_tr_1);

            if (!SharedGlobals.NumberIsValid(theta_s))
                theta_s = 0;

            return theta_s;
        }

        private float Izracunaj_Theta_air(float h_tr_is, float theta_s, float h_ve, float theta_sup, float fi_ia, float fi_HC_nd)
        {
            float theta_air = 0;

            theta_air = (h_tr_is * theta_s + h_ve * theta_sup + fi_ia + fi_HC_nd) / (h_tr_is + h_ve);

            if (!SharedGlobals.NumberIsValid(theta_air))
                theta_air = 0;

            return theta_air;
        }

        /// <summary>
        /// Returns false only when theta_air_0 lies within the band, bounds included; with
        /// setpoints 20 and 26, a value of 20 or 26 means no need, while 19.9 means need.
        /// </summary>
        private bool PostojiPotrebaZaGrijanjemHladjenjem(float theta_int_H_set, float theta_int_C_set, float theta_air_0)
        {
            bool postojiPotreba = false;

            if (theta_air_0 >= theta_int_H_set && theta_air_0 <= theta_int_C_set)
                postojiPotreba = false;
            else
                postojiPotreba = true;

            return postojiPotreba;
        }

        /// <summary>
        /// Linear interpolation between the zero-power result theta_air_0 and the trial result
        /// theta_air_10: fi_HC_nd_10 = 1000, theta_air_0 = 18, theta_air_10 = 22 and theta_air_set
        /// = 20 give 1000 * 2 / 4 = 500.
        /// </summary>
        private float Izracunaj_Fi_HC_nd_un(float fi_HC_nd_10, float theta_air_set, float theta_air_0, float theta_air_10)
        {
            float fi_HC_nd_un = 0;

            fi_HC_nd_un = fi_HC_nd_10 * (theta_air_set - theta_air_0) / (theta_air_10 - theta_air_0);

            if (!SharedGlobals.NumberIsValid(fi_HC_nd_un))
                fi_HC_nd_un = 0;

            return fi_HC_nd_un;
        }

        /// <summary>
        /// Treats the power as held for one hour and converts it to kWh, so 1500 gives 1.5.
        /// </summary>
        private float Izracunaj_Q_HC_nd(float fi_HC_nd)
        {
            float q_HC_nd = 0;

            q_HC_nd = fi_HC_nd / 1000 * 1; //Potrebna energija [kWh] kroz sat t

            if (!SharedGlobals.NumberIsValid(q_HC_nd))
                q_HC_nd = 0;

            return q_HC_nd;
        }

        #endregion

        public void AzurirajProracun(float fi_m, float h_tr_em, float theta_e, float h_tr_1, float h_tr_2, float h_tr_3, float fi_st, float h_tr_w, float fi_ia, float h_ve, float theta_sup, float c_m, float h_tr_ms, float h_tr_is, float theta_int_H_set, float theta_int_C_set, float a_f, float p_h_max, float p_c_max, float theta_m_ac_t_1, int pocetniSat, int zavrsniSat, bool koristiShemuGrijanja, bool ogranici_Fi_HC_nd, bool forsirajShemuHladjenja)
        {
            //=========================================================================================
            //PRVI KORAK - PRETPOSTAVKA DA NE POSTOJI POTREBA ZA HLADJENJEM/GRIJANJEM
            //=========================================================================================

            #region Recalculate

            bool postojiPotrebaZaHladjenjem = false;
            float fi_HC_nd_inicijal = 0;

            Theta_sup = theta_sup;
            // First pass with no heating or cooling power; its Theta_air decides whether any is
            // needed.
            Fi_m_tot = Izracunaj_Fi_m_tot(fi_m, h_tr_em, theta_e, h_tr_1, h_tr_2, h_tr_3, fi_st, h_tr_w, fi_ia, fi_HC_nd_inicijal, h_ve, theta_sup);
            Theta_m_ac_t_1 = theta_m_ac_t_1;
            Theta_m_t = Izracunaj_Theta_m_t(Theta_m_ac_t_1, c_m, h_tr_3, h_tr_em, Fi_m_tot);
            Theta_m = Izracunaj_Theta_m(Theta_m_t, Theta_m_ac_t_1);
            Theta_s = Izracunaj_Theta_s(h_tr_ms, Theta_m, fi_st, h_tr_w, theta_e, h_tr_1, theta_sup, fi_ia, fi_HC_nd_inicijal, h_ve);
            Theta_air = Izracunaj_Theta_air(h_tr_is, Theta_s, h_ve, theta_sup, fi_ia, fi_HC_nd_inicijal);
            postojiPotrebaZaHladjenjem = PostojiPotrebaZaGrijanjemHladjenjem(theta_int_H_set, theta_int_C_set, Theta_air);

            #endregion

            // The zero-power result is kept only when Theta_air is within the band and h_ve is
            // positive; otherwise the second step runs, even inside the band.
            if (!postojiPotrebaZaHladjenjem && h_ve > 0)
            {
                #region Ne postoji potreba za grijanjem/hladjenjem

                Fi_HC_nd = fi_HC_nd_inicijal;
                Theta_air_ac = Theta_air;
                Theta_m_ac_t = Theta_m_t;

                #endregion
            }
            else
            {
                #region // Postoji potreba za grijanjem/hladjenjem
                //=========================================================================================
                //DRUGI KORAK - PRETPOSTAVKA DA POSTOJI POTREBA ZA HLADJENJEM/GRIJANJEM
                //=========================================================================================

                float fi_HC_nd_un_10 = 0;
                float theta_air_set = 0;
                // The zero-power air value is saved before the trial pass overwrites Theta_air.
                float theta_air_0 = Theta_air;
                float theta_air_10 = 0;

                // Sign of the trial power: positive below the heating setpoint, negative above the
                // cooling setpoint, and positive with a negative h_ve while below the cooling
                // setpoint; if none of these matches, it stays 0.
                if (theta_int_H_set > theta_air_0)
                    fi_HC_nd_un_10 = 10 * a_f;
                else if (theta_int_C_set < theta_air_0)
                    fi_HC_nd_un_10 = -10 * a_f;
                else if (theta_air_0 < theta_int_C_set && h_ve < 0)
                    fi_HC_nd_un_10 = 10 * a_f;

                // The target is the heating setpoint for positive trial power with positive h_ve,
                // otherwise the cooling setpoint; it remains 0 when the trial power is 0, or when
                // it is positive with h_ve equal to 0.
                if (fi_HC_nd_un_10 > 0 && h_ve > 0)
                    theta_air_set = theta_int_H_set;
                else if (fi_HC_nd_un_10 > 0 && h_ve < 0 || fi_HC_nd_un_10 < 0)
                    theta_air_set = theta_int_C_set;

                Fi_m_tot = Izracunaj_Fi_m_tot(fi_m, h_tr_em, theta_e, h_tr_1, h_tr_2, h_tr_3, fi_st, h_tr_w, fi_ia, fi_HC_nd_un_10, h_ve, theta_sup);
                Theta_m_ac_t_1 = theta_m_ac_t_1;
                Theta_m_t = Izracunaj_Theta_m_t(Theta_m_ac_t_1, c_m, h_tr_3, h_tr_em, Fi_m_tot);
                Theta_m = Izracunaj_Theta_m(Theta_m_t, Theta_m_ac_t_1);
                Theta_s = Izracunaj_Theta_s(h_tr_ms, Theta_m, fi_st, h_tr_w, theta_e, h_tr_1, theta_sup, fi_ia, fi_HC_nd_un_10, h_ve);
                Theta_air = Izracunaj_Theta_air(h_tr_is, Theta_s, h_ve, theta_sup, fi_ia, fi_HC_nd_un_10);
                // The second pass, with the trial power, gives theta_air_10, the other end of the
                // interpolation.
                theta_air_10 = Theta_air;

                float fi_nd_un = 0;
                // Kalkulacija fi                
                fi_nd_un = Izracunaj_Fi_HC_nd_un(fi_HC_nd_un_10, theta_air_set, theta_air_0, theta_air_10);

                // Limits the interpolated power to the range from -p_c_max to p_h_max; e.g. with
                // p_h_max 400, an interpolated 500 becomes 400.
                if (-1 * p_c_max < fi_nd_un && fi_nd_un < p_h_max)
                    Fi_HC_nd = fi_nd_un;
                else if (fi_nd_un > p_h_max)
                    Fi_HC_nd = p_h_max;
                else if (-1 * p_c_max > fi_nd_un)
                    Fi_HC_nd = -1 * p_c_max;

                // Optionally forbids the opposite mode: the heating scheme keeps only non-negative
                // power, otherwise only non-positive power is kept, e.g. -300 becomes 0 under
                // heating.
                if (ogranici_Fi_HC_nd)
                    Fi_HC_nd = koristiShemuGrijanja ? Math.Max(Fi_HC_nd, 0f) : Math.Min(Fi_HC_nd, 0f);


                // The third pass, with the final power, fixes the reported temperatures, including
                // Theta_air_ac and Theta_m_ac_t.
                Fi_m_tot = Izracunaj_Fi_m_tot(fi_m, h_tr_em, theta_e, h_tr_1, h_tr_2, h_tr_3, fi_st, h_tr_w, fi_ia, Fi_HC_nd, h_ve, theta_sup);
                Theta_m_ac_t_1 = theta_m_ac_t_1;
                Theta_m_t = Izracunaj_Theta_m_t(Theta_m_ac_t_1, c_m, h_tr_3, h_tr_em, Fi_m_tot);
                Theta_m = Izracunaj_Theta_m(Theta_m_t, Theta_m_ac_t_1);
                Theta_s = Izracunaj_Theta_s(h_tr_ms, Theta_m, fi_st, h_tr_w, theta_e, h_tr_1, theta_sup, fi_ia, Fi_HC_nd, h_ve);
                Theta_air = Izracunaj_Theta_air(h_tr_is, Theta_s, h_ve, theta_sup, fi_ia, Fi_HC_nd);
                Theta_air_ac = Theta_air;
                Theta_m_ac_t = Theta_m_t;

                #endregion
            }

            // Positive power is heating need, unless forsirajShemuHladjenja drops it; zero or
            // negative power is cooling need, stored as a positive kWh value, e.g. -2000 gives a
            // Q_C_nd of 2.
            if (Fi_HC_nd > 0)
            {
                if (!forsirajShemuHladjenja)
                    Q_H_nd = Izracunaj_Q_HC_nd(Fi_HC_nd);
                else
                    Q_H_nd = 0;

                Q_C_nd = 0;
            }
            else
            {
                Q_H_nd = 0;
                Q_C_nd = Math.Abs(Izracunaj_Q_HC_nd(Fi_HC_nd));
            }
        }

        /// <summary>
        /// Resets all computed values but keeps Mjesec and Sat.
        /// </summary>
        public void OcistiVrijednosti()
        {
            Fi_m_tot = 0;
            Theta_m_ac_t_1 = 0;
            Theta_m_t = 0;
            Theta_m = 0;
            Theta_sup = 0;
            Theta_s = 0;
            Theta_air = 0;
            Fi_HC_nd = 0;
            Theta_air_ac = 0;
            Theta_m_ac_t = 0;
            Q_H_nd = 0;
            Q_C_nd = 0;
        }
    }
}
