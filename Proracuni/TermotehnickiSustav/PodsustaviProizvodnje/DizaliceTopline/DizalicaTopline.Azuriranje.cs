/*
 * Recomputes a heat pump's derived results: energies and losses summed over its temperature
 * classes, contamination correction factors, water flows, and capacities read or linearly
 * interpolated from its characteristic curves. Each Azuriraj method writes one property from the
 * value returned by a matching Izracunaj or Dohvati method, and many of these replace a result
 * that SharedGlobals.NumberIsValid rejects with 0. Several totals add two seasonal properties
 * instead of walking the classes, so the seasonal updates must run first. The rest manages the
 * class list and field editability, and raises change events only outside initialisation and
 * outside an iterative calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Basics;
using Proracuni;
using Proracuni.TermotehnickiSustav;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public partial class DizalicaTopline : Logika, IDatabaseObject
    {
        #region Azuriranje_snage_toplinske_pumpe_za_grijanje

        /// <summary>
        /// Unlike the gen_ls totals further down, this total is summed straight from the classes,
        /// so it does not depend on the two seasonal updates having run first.
        /// </summary>
        private void Azuriraj_Q_H_hp_ukupno()
        {
            Q_H_hp_ukupno = IzracunajQ_H_hp_ukupno(RazrediTemperaturnihPodataka);
        }

        private void Azuriraj_Q_H_hp_UnutarSezone()
        {
            Q_H_hp_UnutarSezone = IzracunajQ_H_hp_UnutarSezone(RazrediTemperaturnihPodataka);
        }

        private void Azuriraj_Q_H_hp_IzvanSezone()
        {
            Q_H_hp_IzvanSezone = IzracunajQ_H_hp_IzvanSezone(RazrediTemperaturnihPodataka);

        }


        /// <summary>
        /// Adds each class's in-season and out-of-season heating energy. For two classes with 10 +
        /// 2 and 5 + 1 the result is 18. An empty collection gives 0.
        /// </summary>
        private double IzracunajQ_H_hp_ukupno(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka)
        {
            double Q_H_hp_Ukupno = 0;
            foreach (RazredTemperaturnihPodataka razred in razrediTemperaturnihPodataka)
            {
                Q_H_hp_Ukupno = Q_H_hp_Ukupno + (razred.Q_H_hp_UnutarSezone + razred.Q_H_hp_IzvanSezone);
            }
            // A sum that SharedGlobals.NumberIsValid rejects is stored as 0, so one bad class
            // value zeroes the whole total instead of passing it on.
            if (!SharedGlobals.NumberIsValid(Q_H_hp_Ukupno)) Q_H_hp_Ukupno = 0;
            return Q_H_hp_Ukupno;
        }

        /// <summary>
        /// Same walk as the total, but adds only the in-season part of each class.
        /// </summary>
        private double IzracunajQ_H_hp_UnutarSezone(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka)
        {
            double Q_H_hp_Ukupno = 0;
            foreach (RazredTemperaturnihPodataka razred in razrediTemperaturnihPodataka)
            {
                Q_H_hp_Ukupno = Q_H_hp_Ukupno + razred.Q_H_hp_UnutarSezone;
            }
            if (!SharedGlobals.NumberIsValid(Q_H_hp_Ukupno)) Q_H_hp_Ukupno = 0;
            return Q_H_hp_Ukupno;
        }

        /// <summary>
        /// Same walk as the total, but adds only the out-of-season part of each class.
        /// </summary>
        private double IzracunajQ_H_hp_IzvanSezone(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka)
        {
            double Q_H_hp_Ukupno = 0;
            foreach (RazredTemperaturnihPodataka razred in razrediTemperaturnihPodataka)
            {
                Q_H_hp_Ukupno = Q_H_hp_Ukupno + razred.Q_H_hp_IzvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(Q_H_hp_Ukupno)) Q_H_hp_Ukupno = 0;
            return Q_H_hp_Ukupno;
        }
        #endregion

        #region Azuriranje_snage_toplinske_pumpe_za_priprevu_potrošne_(sanitarne)_tople_vode
        /// <summary>
        /// Domestic hot water counterpart of the heating totals. Like those, it is computed from
        /// the classes and not from the seasonal properties.
        /// </summary>
        private void Azuriraj_Q_W_hp_ukupno()
        {
            Q_W_hp_ukupno = IzracunajQ_W_hp_ukupno(RazrediTemperaturnihPodataka);
        }

        private void Azuriraj_Q_W_hp_UnutarSezone()
        {
            Q_W_hp_UnutarSezone = IzracunajQ_W_hp_UnutarSezone(RazrediTemperaturnihPodataka);
        }

        private void Azuriraj_Q_W_hp_IzvanSezone()
        {
            Q_W_hp_IzvanSezone = IzracunajQ_W_hp_IzvanSezone(RazrediTemperaturnihPodataka);

        }

        /// <summary>
        /// Adds each class's in-season and out-of-season hot water energy. An empty collection
        /// gives 0, and a sum rejected by NumberIsValid is also stored as 0.
        /// </summary>
        private double IzracunajQ_W_hp_ukupno(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka)
        {
            double value = 0;
            foreach (RazredTemperaturnihPodataka razred in razrediTemperaturnihPodataka)
            {
                value = value + (razred.Q_W_hp_UnutarSezone + razred.Q_W_hp_IzvanSezone);
            }
            if (!SharedGlobals.NumberIsValid(value)) value = 0;
            return value;
        }

        /// <summary>
        /// In-season hot water energy summed over the classes.
        /// </summary>
        private double IzracunajQ_W_hp_UnutarSezone(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka)
        {
            double value = 0;
            foreach (RazredTemperaturnihPodataka razred in razrediTemperaturnihPodataka)
            {
                value = value + razred.Q_W_hp_UnutarSezone;
            }
            if (!SharedGlobals.NumberIsValid(value)) value = 0;
            return value;
        }

        /// <summary>
        /// Out-of-season hot water energy summed over the classes.
        /// </summary>
        private double IzracunajQ_W_hp_IzvanSezone(RazredTemperaturnihPodatakaCollection razrediTemperaturnihPodataka)
        {
            double value = 0;
            foreach (RazredTemperaturnihPodataka razred in razrediTemperaturnihPodataka)
            {
                value = value + razred.Q_W_hp_IzvanSezone;
            }
            if (!SharedGlobals.NumberIsValid(value)) value = 0;
            return value;
        }
        #endregion

        #region Azuriranje_faktor_korekcije_zbog_stupnja_oneciscenosti_strane_vode
        /// <summary>
        /// Refreshes U_W_st from the current V_W_st. Call it again whenever V_W_st changes.
        /// </summary>
        private void AzurirajU_W_st()
        {
            U_W_st = IzracunajU_W_st(V_W_st);
        }

        /// <summary>
        /// The factor grows with the square root of the input. For an input of 4 it gives 0.16 * 2
        /// = 0.32. Math.Sqrt returns NaN for a negative input, and the value is then set to 0 if
        /// NumberIsValid rejects it.
        /// </summary>
        private double IzracunajU_W_st(double v_W_st)
        {
            double value = 0.16 * Math.Sqrt(v_W_st);
            if (!SharedGlobals.NumberIsValid(value)) value = 0;
            return value;
        }
        #endregion

        #region Azuriranje_faktor_korekcije_zbog_stupnja_oneciscenosti_vanjske_strane
        private void AzurirajU_H_st()
        {
            U_H_st = IzracunajU_H_st(V_H_st);
        }

        /// <summary>
        /// Same formula as the water-side factor, applied to V_H_st. For example, an input of 9
        /// gives 0.48.
        /// </summary>
        private double IzracunajU_H_st(double v_H_st)
        {
            double value = 0.16 * Math.Sqrt(v_H_st);
            if (!SharedGlobals.NumberIsValid(value)) value = 0;
            return value;
        }
        #endregion

        #region Azuriranje_prosjecna_temperatura_vode_tijekom_dijagnostickog_testa
        private void AzurirajTheta_W_avg()
        {
            Theta_W_avg = IzracunajTheta_W_avg(Theta_hp_opr);
        }

        /// <summary>
        /// Returns the operating temperature unchanged, except that a value rejected by
        /// NumberIsValid becomes 0.
        /// </summary>
        private double IzracunajTheta_W_avg(double theta_hp_opr)
        {
            double theta_w_avg = theta_hp_opr;
            if (!SharedGlobals.NumberIsValid(theta_w_avg)) theta_w_avg = 0;
            return theta_w_avg;
        }

        #endregion

        #region Azuriranje_temperature_spremnika_hladnog_izvora

        #region Faktor_koji_definira_razliku_izmedju_izlazne_temperature_hladnog_izvora_i_pune_razine_ili_srednje_temperature_spremnika
        /// <summary>
        /// Despite its name, this method writes Delta_theta_sk, using DohvatiDeltaThetaSk.
        /// </summary>
        private void AzurirajDeltaThetaSc()
        {
            Delta_theta_sk = DohvatiDeltaThetaSk(IdVrstaDizaliceTopline);
        }

        /// <summary>
        /// Each of the three listed heat pump types gives 4. Any other type id falls through the
        /// switch and returns 0.
        /// </summary>
        private double DohvatiDeltaThetaSk(int IdVrstaDizaliceTopline)
        {
            double Delta_theta_sk = 0;

            switch (IdVrstaDizaliceTopline)
            {

                case 0: //Zrak-voda
                    Delta_theta_sk = 4;
                    break;
                case 1: //Zrak-insert
                    Delta_theta_sk = 4;
                    break;
                case 2: //Voda-voda
                    Delta_theta_sk = 4;
                    break;

            }
            return Delta_theta_sk;
        }
        #endregion

        #region Faktor_koji_sadrži_podatak_o_donjoj_preporučenoj_graničnoj_temperaturi_spremnika_hladnog_izvora
        /// <summary>
        /// Despite its name, this method writes Delta_theta_sc, using DohvatiDeltaThetaSc.
        /// </summary>
        private void AzurirajDeltaThetaSk()
        {
            Delta_theta_sc = DohvatiDeltaThetaSc(IdVrstaDizaliceTopline);
        }

        /// <summary>
        /// Type 0 takes the PREPORUCNI_T_GR constant, and types 1 and 2 give 4. Any other id
        /// returns 0.
        /// </summary>
        private double DohvatiDeltaThetaSc(int IdVrstaDizaliceTopline)
        {
            double Delta_theta_sk = 0;

            switch (IdVrstaDizaliceTopline)
            {

                case 0: //Zrak-voda
                    Delta_theta_sk = PREPORUCNI_T_GR;
                    break;
                case 1: //Zrak-insert
                    Delta_theta_sk = 4;
                    break;
                case 2: //Voda-voda
                    Delta_theta_sk = 4;
                    break;

            }
            return Delta_theta_sk;
        }
        #endregion

        #endregion

        #region Azuriranje_vanjski_protok
        /// <summary>
        /// Reads the standard-point capacity for the current type and standard operating point,
        /// then turns it into M_standard. StandardnaRadnaTocka must already be set, for example by
        /// PostaviStandardnuRadnuTočku.
        /// </summary>
        private void AzurirajM_standard()
        {
            double phi_H_hp_stand = dohvatiPhi_H_hp_stand(IdVrstaDizaliceTopline, StandardnaRadnaTocka);
            // The specific heat value of water is fixed here and repeated in AzurirajM_w_opr. A
            // change must be made in both places.
            double c_w = 4.187; // specificni toplinski kapacitet vode

            M_standard = IzracunajM_standard(phi_H_hp_stand, c_w);
        }

        /// <summary>
        /// Divides the capacity by 5 * c_w. With c_w = 4.187, a capacity of 20.935 gives 20.935 /
        /// 20.935 = 1. A result rejected by NumberIsValid is stored as 0.
        /// </summary>
        private double IzracunajM_standard(double phi_H_hp_stand, double c_w)
        {
            double m_standard = phi_H_hp_stand / (5 * c_w);
            if (!SharedGlobals.NumberIsValid(m_standard)) m_standard = 0;
            return m_standard;
        }

        /// <summary>
        /// The type picks the Theta_sc key of the characteristic curve (7, 0 or 10). The user-entry
        /// flag picks which temperature list supplies theta_sk. An unknown type leaves both at 0
        /// and still performs the lookup.
        /// </summary>
        private double dohvatiPhi_H_hp_stand(int idVrstaDizaliceTopline, StandardnaRadnaTockaRecord standardnaRadnaTocka)
        {
            double theta_sk = 0;
            double phi_H_hp_stand = 0;
            double deltaTheta_sk = 0;

            switch (idVrstaDizaliceTopline)
            {

                case 0: //Zrak-voda
                    deltaTheta_sk = 7;
                    // User-entered points are read at index 0, but calculated points at index 1,
                    // so the calculated list must hold at least two entries.
                    theta_sk = ChkKorisnickiUnos_Ucinak_COP ? standardnaRadnaTocka.Theta_sk_unos_list[0] : standardnaRadnaTocka.Theta_sk_racunanje_list[1];
                    break;
                case 1: //Zrak-insert
                    deltaTheta_sk = 0;
                    theta_sk = ChkKorisnickiUnos_Ucinak_COP ? standardnaRadnaTocka.Theta_sk_unos_list[0] : standardnaRadnaTocka.Theta_sk_racunanje_list[1];
                    break;
                case 2: //Voda-voda
                    deltaTheta_sk = 10;
                    theta_sk = ChkKorisnickiUnos_Ucinak_COP ? standardnaRadnaTocka.Theta_sk_unos_list[0] : standardnaRadnaTocka.Theta_sk_racunanje_list[1];
                    break;

            }

            // Two chained lookups: first the characteristic whose Theta_sc equals the key, then
            // the row whose defining value equals theta_sk. Both must match exactly, because
            // nothing here interpolates between rows.
            phi_H_hp_stand = Karakteristike.FindByTheta_sc(deltaTheta_sk).UcinciDizalice_mjenjajuci.FindByDefinirajucaVrijednost(theta_sk).Iznos;

            return phi_H_hp_stand;
        }
        #endregion

        #region Azuriranje_razlika_temperature_sustava_e

        /// <summary>
        /// Design temperature difference, taken as supply minus return.
        /// </summary>
        private void AzurirajDelta_Theta_e_des()
        {
            Delta_theta_e_des = IzracunajDelta_theta_e_des(Theta_s_des, Theta_r_des);
        }

        /// <summary>
        /// For example, a supply of 55 and a return of 45 give 10. A return above the supply gives
        /// a negative difference, and that value is kept.
        /// </summary>
        private double IzracunajDelta_theta_e_des(double theta_s_des, double theta_r_des)
        {
            double Delta_theta_e_des = theta_s_des - theta_r_des;
            if (!SharedGlobals.NumberIsValid(Delta_theta_e_des)) Delta_theta_e_des = 0;
            return Delta_theta_e_des;
        }
        #endregion

        #region Azuriranje_m_w_opr
        /// <summary>
        /// Needs Phi_H_hp_sngl_theta_sk_out and Delta_theta_e_des to be current, so
        /// AzurirajPhi_H_hp_sngl_theta_sk_out and AzurirajDelta_Theta_e_des must run first.
        /// </summary>
        private void AzurirajM_w_opr()
        {
            double c_w = 4.187;

            M_w_opr = IzracunajM_w_opr(Phi_H_hp_sngl_theta_sk_out, Delta_theta_e_des, c_w);
        }


        /// <summary>
        /// Flow equals capacity / (temperature difference * c_w). For example, 41.87 / (10 * 4.187)
        /// = 1. A zero difference makes the division infinite or NaN, and the result is then stored
        /// as 0 if NumberIsValid rejects it.
        /// </summary>
        private double IzracunajM_w_opr(double phi_H_hp_sngl_theta_sk_out, double delta_theta_e_des, double c_w)
        {
            double m_w_opr = phi_H_hp_sngl_theta_sk_out / (delta_theta_e_des * c_w);
            if (!SharedGlobals.NumberIsValid(m_w_opr)) m_w_opr = 0;
            return m_w_opr;
        }
        #endregion

        #region Azuriranje_phi_H_hp_sngl_theta_sk_out
        /// <summary>
        /// Finds the capacity at the design supply temperature. The method reads the capacity at
        /// the first and last entries of the theta_sk list, then interpolates linearly between
        /// those two points at Theta_s_des.
        /// </summary>
        private void AzurirajPhi_H_hp_sngl_theta_sk_out()
        {
            List<double> Theta_sk_list = StandardnaRadnaTocka.GetTheta_sk_list(ChkKorisnickiUnos_Ucinak_COP);
            // Both end capacities are stored in properties that the interpolation below reads, so
            // these two calls must come before it.
            AzurirajPhi_H_hp_sngl_theta_sk_prva();
            AzurirajPhi_H_hp_sngl_theta_sk_zadnja(Theta_sk_list);
            // Interpoliraj takes the y and x of the last point before those of the first. For
            // example, if 35 maps to 10 and 55 maps to 8, then Theta_s_des = 45 gives 9. Values
            // outside the list range are extrapolated, not clamped. An empty list makes Last()
            // throw.
            Phi_H_hp_sngl_theta_sk_out = Interpoliraj(Phi_H_hp_sngl_theta_sk_zadnja, Phi_H_hp_sngl_theta_sk_prva, Theta_sk_list.Last(),
                                                    Theta_sk_list.First(), Theta_s_des);

        }

       

        private void AzurirajPhi_H_hp_sngl_theta_sk_prva()
        {
            Phi_H_hp_sngl_theta_sk_prva = IzracunajPhi_H_hp_sngl_theta_sk(0);
        }

        private void AzurirajPhi_H_hp_sngl_theta_sk_zadnja(List<double> Theta_sk_list)
        {
            // Uses the last index of the list, so the characteristic rows must have at least as
            // many entries as the theta_sk list.
            Phi_H_hp_sngl_theta_sk_zadnja = IzracunajPhi_H_hp_sngl_theta_sk(Theta_sk_list.Count - 1);

        }

        
        /// <summary>
        /// Returns the capacity in row redniBrojTheta_sk, adjusted for Theta_e_des_koristeni. The
        /// collection supplies two Theta_sc bounds around that temperature, and the method
        /// interpolates the row's capacity between the two matching characteristics.
        /// </summary>
        private double IzracunajPhi_H_hp_sngl_theta_sk(int redniBrojTheta_sk)
        {
            double iznos;
            double[] granice=RazrediTemperaturnihPodataka.GetGraniceInterpolacijeKarakteristike(Karakteristike,Theta_e_des_koristeni);
            
            KarakteristikaDT karakteristika1 = Karakteristike.FindByTheta_sc(granice[0]);
            KarakteristikaDT karakteristika2 = Karakteristike.FindByTheta_sc(granice[1]);
            
            // If both bounds resolve to the same characteristic, interpolating would divide by
            // zero, so that characteristic's value is taken directly.
            if (karakteristika1.Theta_sc != karakteristika2.Theta_sc)
            {
                RetkovniPodatak y2 = karakteristika1.UcinciDizalice_mjenjajuci[redniBrojTheta_sk];
                RetkovniPodatak y1 = karakteristika2.UcinciDizalice_mjenjajuci[redniBrojTheta_sk];
                // The two points are (karakteristika1.Theta_sc, its capacity) and
                // (karakteristika2.Theta_sc, its capacity). For example, points at -7 and 2 with
                // capacities 8 and 10, read at -2.5, give 8 + 2/9 * 4.5 = 9.
                iznos = Interpoliraj(y1.Iznos, y2.Iznos, karakteristika2.Theta_sc, karakteristika1.Theta_sc, Theta_e_des_koristeni);
            }
            else
            {
                iznos = karakteristika1.UcinciDizalice_mjenjajuci[redniBrojTheta_sk].Iznos;
            }

            return iznos;
        }
        #endregion

        /// <summary>
        /// Adds the two stored seasonal losses, so Azuriraj_Q_H_gen_ls_ukupno_UnutarSezone and
        /// Azuriraj_Q_H_gen_ls_ukupno_IzvanSezone must run before this method, or the total is
        /// stale.
        /// </summary>
        private void Azuriraj_Q_H_gen_ls_ukupno()
        {
            Q_H_gen_ls_ukupno = Q_H_gen_ls_ukupno_UnutarSezone + Q_H_gen_ls_ukupno_IzvanSezone;
        }

        private void Azuriraj_Q_H_gen_ls_ukupno_UnutarSezone()
        {
            Q_H_gen_ls_ukupno_UnutarSezone = Izracunaj_Q_H_gen_ls_ukupno_zaSezonu(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_H_gen_ls_ukupno_IzvanSezone()
        {
            Q_H_gen_ls_ukupno_IzvanSezone = Izracunaj_Q_H_gen_ls_ukupno_zaSezonu(RazrediTemperaturnihPodataka, false);

        }

       

        /// <summary>
        /// The flag picks which per-class loss is added: true adds the in-season loss and false the
        /// out-of-season loss. An empty collection gives 0.
        /// </summary>
        private double Izracunaj_Q_H_gen_ls_ukupno_zaSezonu(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone)
        {
            double q_H_gen_ukupno = 0;
            foreach (RazredTemperaturnihPodataka razred in razredi)
            {
                if (isUnutarSezone)
                {
                    q_H_gen_ukupno = q_H_gen_ukupno + razred.Q_H_gen_ls_UnutarSezone;
                }
                else
                {
                    q_H_gen_ukupno = q_H_gen_ukupno + razred.Q_H_gen_ls_IzvanSezone;
                }
            }
            if (!SharedGlobals.NumberIsValid(q_H_gen_ukupno)) q_H_gen_ukupno = 0;
            return q_H_gen_ukupno;
        }

        /// <summary>
        /// Sums the two stored seasonal hot water losses, so both seasonal updates must run first.
        /// </summary>
        private void Azuriraj_Q_W_gen_ls_ukupno()
        {
            Q_W_gen_ls_ukupno = Q_W_gen_ls_ukupno_UnutarSezone + Q_W_gen_ls_ukupno_IzvanSezone;
        }

        private void Azuriraj_Q_W_gen_ls_ukupno_unutarSezone()
        {
            Q_W_gen_ls_ukupno_UnutarSezone = Izracunaj_Q_W_gen_ls_ukupno(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_W_gen_ls_ukupno_izvanSezone()
        {
            Q_W_gen_ls_ukupno_IzvanSezone = Izracunaj_Q_W_gen_ls_ukupno(RazrediTemperaturnihPodataka, false);

        }


        /// <summary>
        /// Flag true adds each class's in-season hot water loss, and false adds the out-of-season
        /// loss. A sum rejected by NumberIsValid becomes 0.
        /// </summary>
        private double Izracunaj_Q_W_gen_ls_ukupno(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone)
        {
            double q_W_gen_ukupno = 0;
            foreach (RazredTemperaturnihPodataka razred in RazrediTemperaturnihPodataka)
            {
                if (isUnutarSezone)
                {
                    q_W_gen_ukupno = q_W_gen_ukupno + razred.Q_W_gen_ls_UnutarSezone;
                }
                else
                {
                    q_W_gen_ukupno = q_W_gen_ukupno + razred.Q_W_gen_ls_IzvanSezone;
                }
            }

            if (!SharedGlobals.NumberIsValid(q_W_gen_ukupno)) q_W_gen_ukupno = 0;
            return q_W_gen_ukupno;
        }

        /// <summary>
        /// Sums the two stored combined seasonal losses, so both seasonal updates must run first.
        /// </summary>
        private void Azuriraj_Q_HW_gen_ls_ukupno()
        {
            Q_HW_gen_ls_ukupno = Q_HW_gen_ls_ukupno_UnutarSezone + Q_HW_gen_ls_ukupno_IzvanSezone;
        }

        private void Azuriraj_Q_HW_gen_ls_ukupno_UnutarSezone()
        {
            Q_HW_gen_ls_ukupno_UnutarSezone = Izracunaj_Q_HW_gen_ls_ukupno(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_HW_gen_ls_ukupno_IzvanSezone()
        {
            Q_HW_gen_ls_ukupno_IzvanSezone = Izracunaj_Q_HW_gen_ls_ukupno(RazrediTemperaturnihPodataka, false);

        }


        /// <summary>
        /// Same pattern for the combined heating and hot water loss per class.
        /// </summary>
        private double Izracunaj_Q_HW_gen_ls_ukupno(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone)
        {
            double q_HW_gen_ukupno = 0;
            foreach (RazredTemperaturnihPodataka razred in razredi)
            {
                if (isUnutarSezone)
                {
                    q_HW_gen_ukupno = q_HW_gen_ukupno + razred.Q_HW_gen_ls_UnutarSezone;
                }
                else
                {
                    q_HW_gen_ukupno = q_HW_gen_ukupno + razred.Q_HW_gen_ls_IzvanSezone;
                }
            }
            if (!SharedGlobals.NumberIsValid(q_HW_gen_ukupno)) q_HW_gen_ukupno = 0;
            return q_HW_gen_ukupno;
        }

        /// <summary>
        /// The rbl group follows the same order: first both seasonal sums, then
        /// Azuriraj_Q_H_gen_ls_rbl_ukupno adds them.
        /// </summary>
        private void Azuriraj_Q_H_gen_ls_rbl_ukupno_UnutarSezone()
        {
            Q_H_gen_ls_rbl_ukupno_UnutarSezone = Izracunaj_Q_H_gen_ls_rbl_ukupno(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_H_gen_ls_rbl_ukupno_IzvanSezone()
        {
            Q_H_gen_ls_rbl_ukupno_IzvanSezone = Izracunaj_Q_H_gen_ls_rbl_ukupno(RazrediTemperaturnihPodataka, false);

        }

        /// <summary>
        /// Flag true adds each class's in-season rbl loss, and false the out-of-season one. An
        /// empty collection gives 0.
        /// </summary>
        private double Izracunaj_Q_H_gen_ls_rbl_ukupno(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone)
        {
            double q_H_gen_ukupno = 0;

            foreach (RazredTemperaturnihPodataka razred in razredi)
            {
                if (isUnutarSezone)
                {
                    q_H_gen_ukupno = q_H_gen_ukupno + razred.Q_H_gen_ls_rbl_UnutarSezone;
                }
                else
                {
                    q_H_gen_ukupno = q_H_gen_ukupno + razred.Q_H_gen_ls_rbl_IzvanSezone;
                }
            }
            if (!SharedGlobals.NumberIsValid(q_H_gen_ukupno)) q_H_gen_ukupno = 0;
            return q_H_gen_ukupno;
        }

        /// <summary>
        /// Reads the stored seasonal rbl sums, so both updates above must already have run.
        /// </summary>
        private void Azuriraj_Q_H_gen_ls_rbl_ukupno()
        {
            Q_H_gen_ls_rbl_ukupno = Q_H_gen_ls_rbl_ukupno_UnutarSezone + Q_H_gen_ls_rbl_ukupno_IzvanSezone;
        }

        /// <summary>
        /// Resets both totals and then fills the heating and hot water sums in a single pass over
        /// the classes. Unlike the other sums, these results are not checked with NumberIsValid.
        /// </summary>
        private void Azuriraj_Q_p_ls_rbl_ukupno()
        {
            Q_H_p_ls_rbl = 0;
            Q_W_p_ls_rbl = 0;
            foreach (RazredTemperaturnihPodataka razred in RazrediTemperaturnihPodataka)
            {
                Q_H_p_ls_rbl = Q_H_p_ls_rbl + razred.Q_H_p_ls_rbl;
                Q_W_p_ls_rbl = Q_W_p_ls_rbl + razred.Q_W_p_ls_rbl;
            }
        }

        /// <summary>
        /// Same single-pass pattern as Azuriraj_Q_p_ls_rbl_ukupno, for the st losses. These results
        /// are also not checked with NumberIsValid.
        /// </summary>
        private void Azuriraj_Q_st_ls_rbl_ukupno()
        {
            Q_H_st_ls_rbl = 0;
            Q_W_st_ls_rbl = 0;
            foreach (RazredTemperaturnihPodataka razred in RazrediTemperaturnihPodataka)
            {
                Q_H_st_ls_rbl = Q_H_st_ls_rbl + razred.Q_H_st_ls_rbl;
                Q_W_st_ls_rbl = Q_W_st_ls_rbl + razred.Q_W_st_ls_rbl;
            }
        }

        private void Azuriraj_Q_W_gen_ls_rbl_ukupno_UnutarSezone()
        {
            Q_W_gen_ls_rbl_ukupno_UnutarSezone = Izracunaj_Q_W_gen_ls_rbl_ukupno(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_W_gen_ls_rbl_ukupno_IzvanSezone()
        {
            Q_W_gen_ls_rbl_ukupno_IzvanSezone = Izracunaj_Q_W_gen_ls_rbl_ukupno(RazrediTemperaturnihPodataka, false);

        }


        /// <summary>
        /// Flag true adds each class's in-season hot water rbl loss, and false the out-of-season
        /// one.
        /// </summary>
        private double Izracunaj_Q_W_gen_ls_rbl_ukupno(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone)
        {
            double q_W_gen_ukupno = 0;

            foreach (RazredTemperaturnihPodataka razred in razredi)
            {
                if (isUnutarSezone)
                {
                    q_W_gen_ukupno = q_W_gen_ukupno + razred.Q_W_gen_ls_rbl_UnutarSezone;
                }
                else
                {
                    q_W_gen_ukupno = q_W_gen_ukupno + razred.Q_W_gen_ls_rbl_IzvanSezone;
                }
            }

            if (!SharedGlobals.NumberIsValid(q_W_gen_ukupno)) q_W_gen_ukupno = 0;
            return q_W_gen_ukupno;
        }

        /// <summary>
        /// Reads the stored seasonal hot water rbl sums, so both updates must already have run.
        /// </summary>
        private void Azuriraj_Q_W_gen_ls_rbl_ukupno()
        {
            Q_W_gen_ls_rbl_ukupno = Q_W_gen_ls_rbl_ukupno_UnutarSezone + Q_W_gen_ls_rbl_ukupno_IzvanSezone;
        }

        private void Azuriraj_Q_HW_gen_ls_rbl_ukupno_UnutarSezone()
        {
            Q_HW_gen_ls_rbl_ukupno_UnutarSezone = Izracunaj_Q_HW_gen_ls_rbl_ukupno(RazrediTemperaturnihPodataka, true);
        }

        private void Azuriraj_Q_HW_gen_ls_rbl_ukupno_IzvanSezone()
        {
            Q_HW_gen_ls_rbl_ukupno_IzvanSezone = Izracunaj_Q_HW_gen_ls_rbl_ukupno(RazrediTemperaturnihPodataka, false);

        }

        /// <summary>
        /// Flag true adds each class's in-season combined rbl loss, and false the out-of-season
        /// one.
        /// </summary>
        private double Izracunaj_Q_HW_gen_ls_rbl_ukupno(RazredTemperaturnihPodatakaCollection razredi, bool isUnutarSezone)
        {
            double q_HW_gen_ukupno = 0;

            foreach (RazredTemperaturnihPodataka razred in razredi)
            {
                if (isUnutarSezone)
                {
                    q_HW_gen_ukupno = q_HW_gen_ukupno + razred.Q_HW_gen_ls_rbl_UnutarSezone;
                }
                else
                {
                    q_HW_gen_ukupno = q_HW_gen_ukupno + razred.Q_HW_gen_ls_rbl_IzvanSezone;
                }
            }
            if (!SharedGlobals.NumberIsValid(q_HW_gen_ukupno)) q_HW_gen_ukupno = 0;
            return q_HW_gen_ukupno;
        }

        /// <summary>
        /// Reads the stored seasonal combined rbl sums, so both updates must already have run.
        /// </summary>
        private void Azuriraj_Q_HW_gen_ls_rbl_ukupno()
        {
            Q_HW_gen_ls_rbl_ukupno = Q_HW_gen_ls_rbl_ukupno_UnutarSezone + Q_HW_gen_ls_rbl_ukupno_IzvanSezone;
        }

        #region Interpolacija
        /// <summary>
        /// Straight-line value at x through (x1, y1) and (x2, y2). Note the order: y2, y1, x2, x1,
        /// x. For example, (0, 10) and (10, 20) at x = 5 give 15. Equal x1 and x2 divide by zero,
        /// and the result becomes 0 if NumberIsValid rejects it.
        /// </summary>
        internal double Interpoliraj(double y2, double y1, double x2, double x1, double x)
        {
            double rezultat = (y2 - y1) / (x2 - x1) * (x - x1) + y1;
            if (!SharedGlobals.NumberIsValid(rezultat)) rezultat = 0;
            return rezultat;

        }
        #endregion Interpolacija

        public void AddRazred()
        {
            // The new class receives this heat pump as its constructor argument.
            RazredTemperaturnihPodataka razred = new RazredTemperaturnihPodataka(this);

            // Unlike RemoveRazred, adding a class does not raise ProracunChange here.
            RazrediTemperaturnihPodataka.Add(razred);

        }

        /// <summary>
        /// Removes the class from the list before disposing it, then asks for a recalculation
        /// through ProracunChange.
        /// </summary>
        public void RemoveRazred(RazredTemperaturnihPodataka razred)
        {
            RazrediTemperaturnihPodataka.Remove(razred);
            razred.Dispose(razred);
            OnProracunChange();
        }

        /// <summary>
        /// Empties a collection by removing items from the last index down, so each removal leaves
        /// the indices still to be visited unchanged. An empty collection gives -1 as the start
        /// index, and the loop does not run.
        /// </summary>
        private void ObrisiSveIzKolekcije(Collection kolekcija)
        {
            int kolekcijaSize = kolekcija.Count - 1;
            for (int i = kolekcijaSize; i >= 0; i--)
            {
                kolekcija.Remove(kolekcija[i]);
            }
        }


        private void PostaviStandardnuRadnuTočku()
        {
            // Replaces the operating point with the default that the shared
            // StandardnaRadnaTockaCollection instance holds for the current type. Call it again
            // after IdVrstaDizaliceTopline changes.
            StandardnaRadnaTocka = StandardnaRadnaTockaCollection.Instance.GetDefaultByVrsta(IdVrstaDizaliceTopline);
        }

        /// <summary>
        /// For the two cities named here, class data cannot be entered by the user, while any other
        /// city allows it. The name comparison is case-sensitive, so a name that differs only in
        /// case counts as another city.
        /// </summary>
        private void PostaviUredivostRazreda(GradoviValoriziranihMeteoPodatakaRecord grad)
        {
            if (string.Compare(grad.Naziv, "Zagreb") == 0)
            {
                ChkKorisnickiUnos_Binova = false;
                return;
            }
            if (string.Compare(grad.Naziv, "Split") == 0)
            {
                ChkKorisnickiUnos_Binova = false;
                return;
            }
            ChkKorisnickiUnos_Binova = true;
        }

        /// <summary>
        /// The capacity string is read-only while capacity and COP are entered by the user. The
        /// class count string is read-only whenever user class entry is off. Call this method after
        /// either flag changes so the editor reflects it.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            EditAttribute("StrUcinakURadnojTocki", "isReadOnly", ChkKorisnickiUnos_Ucinak_COP);
            EditAttribute("StrBrojRazreda", "isReadOnly", !ChkKorisnickiUnos_Binova);
        }

        #region EventHandlers - run when event is triggered

        #region ProracunChange
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of serialized data. Each event
        /// below uses the same guard before it is raised.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ProracunChange;
        /// <summary>
        /// Raised by RemoveRazred. The guard suppresses the event when there is no subscriber, when
        /// global events are off, during application initialisation, and while the iterative
        /// calculation runs.
        /// </summary>
        private void OnProracunChange()
        {
            // If editing is not finished, don't raise event
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.ProracunChange(this, null);
            }
        }
        #endregion ProracunChange

        #region RezimRadaDTChange


        /// <summary>
        /// Raised by OnRezimRadaDTChange under the same four conditions as the other events.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler RezimRadaDTChange;

        private void OnRezimRadaDTChange()
        {
            // If editing is not finished, don't raise event
            if (RezimRadaDTChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.RezimRadaDTChange(this, null);
            }
        }
        #endregion RezimRadaDTChange

        #region ProracunChanged

        [field: NonSerialized]
        public event EventHandler ProracunChanged;
        /// <summary>
        /// Subscribers are notified only when at least one is attached and the shared flags allow
        /// it.
        /// </summary>
        private void OnProracunChanged()
        {
            // If editing is not finished, don't raise event
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.ProracunChanged(this, null);
            }
        }
        #endregion ProracunChanged

        #region KarakteristikeChanged

        [field: NonSerialized]
        public event EventHandler KarakteristikeChanged;
        /// <summary>
        /// Uses the same guard as the other events, so it is silent during an iterative
        /// calculation.
        /// </summary>
        private void OnKarakteristikeChanged()
        {
            // If editing is not finished, don't raise event
            if (KarakteristikeChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.KarakteristikeChanged(this, null);
            }
        }
        #endregion KarakteristikeChanged

        #region KarakteristikeUpdated

        [field: NonSerialized]
        public event EventHandler KarakteristikeUpdated;
        /// <summary>
        /// Uses the same guard as the other events.
        /// </summary>
        private void OnKarakteristikeUpdated()
        {
            // If editing is not finished, don't raise event
            if (KarakteristikeUpdated != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.KarakteristikeUpdated(this, null);
            }
        }
        #endregion KarakteristikeUpdated

        #region StandardnaTockaChange

        [field: NonSerialized]
        public event EventHandler StandardnaTockaChange;
        /// <summary>
        /// Uses the same guard as the other events.
        /// </summary>
        private void OnStandardnaTockaChange()
        {
            // If editing is not finished, don't raise event
            if (StandardnaTockaChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.StandardnaTockaChange(this, null);
            }
        }
        #endregion StandardnaTockaChange

        #region BrojRazredaChange

        [field: NonSerialized]
        public event EventHandler BrojRazredaChange;
        /// <summary>
        /// Uses the same guard as the other events.
        /// </summary>
        private void OnBrojRazredaChange()
        {
            // If editing is not finished, don't raise event
            if (BrojRazredaChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.BrojRazredaChange(this, null);
            }
        }
        #endregion BrojRazredaChange

        #region P_gen_aux_Change
        [field: NonSerialized]
        public event EventHandler P_gen_aux_Change;

        /// <summary>
        /// Uses the same guard as the other events.
        /// </summary>
        private void OnP_gen_aux_Change()
        {
            // If editing is not finished, don't raise event
            if (P_gen_aux_Change != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.P_gen_aux_Change(this, null);
            }
        }
        #endregion P_gen_aux_Change

        #endregion EventHandlers
    }



}
