/*
 * Builds the rows and columns of the solar-system results grid.
 * StvoriStupceRezultataSolarnihSustava adds 52 columns to dgvSolarniSustavi.
 * DohvatiUkupneRezultateSolarnihSustava turns one SolarniSustavMjesecno into 52 formatted strings,
 * and position i in that array belongs to the i-th column. For a month index from 0 to 11 it reads
 * that month's entry of each result series. For 12 or higher it builds a totals row through the
 * SharedGlobals helpers. A null system gives 52 empty strings. Because cells and columns match
 * only by position, both methods must be edited together whenever a quantity is added, removed or
 * reordered.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;

namespace TermotehnickiSustav {

    partial class FrmPodsustaviProizvodnje {

        /// <summary>
        /// Returns the cell texts for one grid row. Pass a mjesec of 0 to 11 for a single month, or
        /// 12 or higher for the "UKUPNO = " totals row. Each cell reads element mjesec of a
        /// Vrijednosti series on solarniSustav, or aggregates the whole series, and formats it with
        /// a fixed number of decimals. The caller gets a new array on each call, so it can hold on
        /// to the result.
        /// </summary>
        private string[] DohvatiUkupneRezultateSolarnihSustava(SolarniSustavMjesecno solarniSustav, int mjesec) {
            // The size must equal the number of columns added in
            // StvoriStupceRezultataSolarnihSustava (52). Both branches below fill indices 0
            // through 51 with no gaps, so no element is left null when solarniSustav is not null.
            string[] vrijednosti = new string[52];

            // With no solar system, the method still returns a full-length array of empty strings
            // rather than null. Callers can then add a blank row of the right width without
            // checking for a missing system.
            if (solarniSustav == null) {
                for (int i = 0; i < 52; i++) {
                    vrijednosti[i] = "";
                }
            } else {
                // Any value from 12 upward takes the totals branch. For example, mjesec = 11 shows
                // December-index data with month number 12, while mjesec = 12 shows the totals
                // with month number 13.
                if (mjesec < 12) {
                    // The "0" custom format prints the Id with no decimals. An integer Id is
                    // printed unchanged.
                    vrijednosti[0] = string.Format("{0:0}", solarniSustav.Id);
                    // The index is zero-based, and the visible month number adds one, so mjesec =
                    // 0 is shown as "1".
                    vrijednosti[1] = string.Format("{0:0}", mjesec + 1);
                    // Mjeseci is indexed with the same zero-based value, so it must hold at least
                    // 12 entries for the month branch to stay in range.
                    vrijednosti[2] = Mjeseci[mjesec].Naziv;
                    // string.Format uses the current culture, so the decimal separator follows the
                    // user's settings. For example, 3.14159 with "0.00" shows as "3.14" or "3,14".
                    // Every numeric cell in this method behaves the same way.
                    vrijednosti[3] = string.Format("{0:0.00}", solarniSustav.Theta_e_avg_m.Vrijednosti[mjesec]);
                    vrijednosti[4] = string.Format("{0:0.00}", solarniSustav.Mjesecni_I_m.Vrijednosti[mjesec]);
                    // This cell and the X and Y factors use three decimals, F_sol uses three and
                    // Eta_rvd uses four. This keeps small dimensionless or per-area values from
                    // rounding to 0.00, for example 0.0042 showing as "0.004" instead of "0.00".
                    vrijednosti[5] = string.Format("{0:0.000}", solarniSustav.E_sol_in_m.Vrijednosti[mjesec]);
                    vrijednosti[6] = string.Format("{0:0.00}", solarniSustav.Q_H_sol_us_m.Vrijednosti[mjesec]);
                    vrijednosti[7] = string.Format("{0:0.00}", solarniSustav.P_H.Vrijednosti[mjesec]);
                    vrijednosti[8] = string.Format("{0:0.00}", solarniSustav.A_H.Vrijednosti[mjesec]);
                    vrijednosti[9] = string.Format("{0:0.00}", solarniSustav.Theta_H_ref.Vrijednosti[mjesec]);
                    vrijednosti[10] = string.Format("{0:0.00}", solarniSustav.Delta_T_H.Vrijednosti[mjesec]);
                    // Indices 7 to 13 hold the heating (H) quantities and 15 to 21 hold the
                    // hot-water (W) quantities in the same order. This lets a maintainer compare
                    // the two blocks column by column.
                    vrijednosti[11] = string.Format("{0:0.000}", solarniSustav.X_H.Vrijednosti[mjesec]);
                    vrijednosti[12] = string.Format("{0:0.000}", solarniSustav.Y_H.Vrijednosti[mjesec]);
                    vrijednosti[13] = string.Format("{0:0.00}", solarniSustav.Q_H_sol_out_m.Vrijednosti[mjesec]);
                    vrijednosti[14] = string.Format("{0:0.00}", solarniSustav.Q_W_sol_us_m.Vrijednosti[mjesec]);
                    vrijednosti[15] = string.Format("{0:0.00}", solarniSustav.P_W.Vrijednosti[mjesec]);
                    vrijednosti[16] = string.Format("{0:0.00}", solarniSustav.A_W.Vrijednosti[mjesec]);
                    vrijednosti[17] = string.Format("{0:0.00}", solarniSustav.Theta_W_ref.Vrijednosti[mjesec]);
                    vrijednosti[18] = string.Format("{0:0.00}", solarniSustav.Delta_T_W.Vrijednosti[mjesec]);
                    vrijednosti[19] = string.Format("{0:0.000}", solarniSustav.X_W.Vrijednosti[mjesec]);
                    vrijednosti[20] = string.Format("{0:0.000}", solarniSustav.Y_W.Vrijednosti[mjesec]);
                    vrijednosti[21] = string.Format("{0:0.00}", solarniSustav.Q_W_sol_out_m.Vrijednosti[mjesec]);
                    // Index 22 is the surrounding-air temperature for the tank. It is placed right
                    // before the tank-loss columns, in the same order as the column headers.
                    vrijednosti[22] = string.Format("{0:0.00}", solarniSustav.Theta_a_avg.Vrijednosti[mjesec]);
                    vrijednosti[23] = string.Format("{0:0.00}", solarniSustav.Q_H_sol_st_ls_m.Vrijednosti[mjesec]);
                    vrijednosti[24] = string.Format("{0:0.00}", solarniSustav.Q_W_sol_st_ls_m.Vrijednosti[mjesec]);
                    vrijednosti[25] = string.Format("{0:0.00}", solarniSustav.Q_st_ls_m.Vrijednosti[mjesec]);
                    vrijednosti[26] = string.Format("{0:0.00}", solarniSustav.Q_H_bu_dis_ls_m.Vrijednosti[mjesec]);
                    vrijednosti[27] = string.Format("{0:0.00}", solarniSustav.Q_W_bu_dis_ls_m.Vrijednosti[mjesec]);
                    vrijednosti[28] = string.Format("{0:0.00}", solarniSustav.Q_sol_ls_m.Vrijednosti[mjesec]);
                    // t_aux_m is shown in hours, and the column header marks it [h], so this
                    // column uses the same two-decimal format as the kWh columns even though its
                    // unit differs.
                    vrijednosti[29] = string.Format("{0:0.00}", solarniSustav.t_aux_m.Vrijednosti[mjesec]);
                    vrijednosti[30] = string.Format("{0:0.00}", solarniSustav.W_col_aux_m.Vrijednosti[mjesec]);
                    vrijednosti[31] = string.Format("{0:0.00}", solarniSustav.Q_H_W_sol_us_m.Vrijednosti[mjesec]);
                    vrijednosti[32] = string.Format("{0:0.00}", solarniSustav.Q_H_W_sol_out_m.Vrijednosti[mjesec]);
                    // F_sol is formatted to three decimals. In the totals branch, this same cell
                    // goes through the averaging helper instead of the annual one.
                    vrijednosti[33] = string.Format("{0:0.000}", solarniSustav.F_sol_m.Vrijednosti[mjesec]);
                    vrijednosti[34] = string.Format("{0:0.00}", solarniSustav.t_bu_aux_m.Vrijednosti[mjesec]);
                    vrijednosti[35] = string.Format("{0:0.00}", solarniSustav.W_bu_aux_nom_m.Vrijednosti[mjesec]);
                    vrijednosti[36] = string.Format("{0:0.00}", solarniSustav.W_bu_aux_m.Vrijednosti[mjesec]);
                    vrijednosti[37] = string.Format("{0:0.00}", solarniSustav.W_sol_aux_m.Vrijednosti[mjesec]);
                    vrijednosti[38] = string.Format("{0:0.00}", solarniSustav.Q_sol_aux_rvd_m.Vrijednosti[mjesec]);
                    vrijednosti[39] = string.Format("{0:0.00}", solarniSustav.Q_sol_aux_rbl_m.Vrijednosti[mjesec]);
                    vrijednosti[40] = string.Format("{0:0.00}", solarniSustav.Q_sol_st_ls_rbl_m.Vrijednosti[mjesec]);
                    vrijednosti[41] = string.Format("{0:0.00}", solarniSustav.Q_H_bu_dis_ls_rbl_m.Vrijednosti[mjesec]);
                    vrijednosti[42] = string.Format("{0:0.00}", solarniSustav.Q_W_bu_dis_ls_rbl_m.Vrijednosti[mjesec]);
                    vrijednosti[43] = string.Format("{0:0.00}", solarniSustav.Q_bu_dis_ls_rbl_m.Vrijednosti[mjesec]);
                    vrijednosti[44] = string.Format("{0:0.00}", solarniSustav.Q_sol_ls_rbl_m.Vrijednosti[mjesec]);
                    // Eta_rvd_m is the only series shown with four decimals, because the "0.0000"
                    // format keeps more digits for this ratio.
                    vrijednosti[45] = string.Format("{0:0.0000}", solarniSustav.Eta_rvd_m.Vrijednosti[mjesec]);
                    vrijednosti[46] = string.Format("{0:0.00}", solarniSustav.Q_sol_rvd_rbl_m_grijano.Vrijednosti[mjesec]);
                    vrijednosti[47] = string.Format("{0:0.00}", solarniSustav.Q_sol_rvd_rbl_m_negrijano.Vrijednosti[mjesec]);
                    // Indices 46 and 47 are the two parts of the recovered-energy value, and index
                    // 48 is the combined series. All three are read directly from the result
                    // object, and nothing is added here.
                    vrijednosti[48] = string.Format("{0:0.00}", solarniSustav.Q_sol_rvd_rbl_m.Vrijednosti[mjesec]);
                    vrijednosti[49] = string.Format("{0:0.00}", solarniSustav.Q_gen_sol_m.Vrijednosti[mjesec]);
                    vrijednosti[50] = string.Format("{0:0.00}", solarniSustav.Q_bu_m.Vrijednosti[mjesec]);
                    vrijednosti[51] = string.Format("{0:0.00}", solarniSustav.Q_sol_renew_m.Vrijednosti[mjesec]);
                } else {
                    // The totals row keeps the system Id, so rows from several systems can still
                    // be told apart. The month number still prints as mjesec + 1.
                    vrijednosti[0] = string.Format("{0:0}", solarniSustav.Id);
                    vrijednosti[1] = string.Format("{0:0}", mjesec + 1);
                    // The month-name cell becomes a fixed label instead of a lookup, so Mjeseci is
                    // never indexed with a value of 12 or higher.
                    vrijednosti[2] = "UKUPNO = ";
                    // The totals cells call one of two helpers for each column.
                    // IzracunajProsjecnuVrijednost is used for temperatures, temperature
                    // differences, intensities, ratios, factors and areas.
                    // IzracunajGodisnjuVrijednost is used for the kWh energies and the hour
                    // counts. The format of each cell matches the same column in the month branch.
                    vrijednosti[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Theta_e_avg_m.Vrijednosti, true));
                    // The boolean argument is true only for the temperature-type series:
                    // Theta_e_avg, Theta_H_ref, Delta_T_H, Theta_W_ref, Delta_T_W and Theta_a_avg.
                    // It is false for every other averaged series. Keep that split when adding a
                    // column.
                    vrijednosti[4] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Mjesecni_I_m.Vrijednosti, false));
                    vrijednosti[5] = string.Format("{0:0.000}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.E_sol_in_m.Vrijednosti, false));
                    // This is the first cell that uses the annual helper. Each energy series from
                    // here on passes only its Vrijednosti array, with no flag.
                    vrijednosti[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_H_sol_us_m.Vrijednosti));
                    vrijednosti[7] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.P_H.Vrijednosti, false));
                    // Collector area and the H share are averaged, not taken through the annual
                    // helper, even though they sit between energy columns.
                    vrijednosti[8] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.A_H.Vrijednosti, false));
                    vrijednosti[9] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Theta_H_ref.Vrijednosti, true));
                    vrijednosti[10] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Delta_T_H.Vrijednosti, true));
                    vrijednosti[11] = string.Format("{0:0.000}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.X_H.Vrijednosti, false));
                    vrijednosti[12] = string.Format("{0:0.000}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Y_H.Vrijednosti, false));
                    vrijednosti[13] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_H_sol_out_m.Vrijednosti));
                    vrijednosti[14] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_W_sol_us_m.Vrijednosti));
                    vrijednosti[15] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.P_W.Vrijednosti, false));
                    vrijednosti[16] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.A_W.Vrijednosti, false));
                    vrijednosti[17] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Theta_W_ref.Vrijednosti, true));
                    vrijednosti[18] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Delta_T_W.Vrijednosti, true));
                    vrijednosti[19] = string.Format("{0:0.000}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.X_W.Vrijednosti, false));
                    vrijednosti[20] = string.Format("{0:0.000}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Y_W.Vrijednosti, false));
                    vrijednosti[21] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_W_sol_out_m.Vrijednosti));
                    vrijednosti[22] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Theta_a_avg.Vrijednosti, true));
                    vrijednosti[23] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_H_sol_st_ls_m.Vrijednosti));
                    vrijednosti[24] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_W_sol_st_ls_m.Vrijednosti));
                    vrijednosti[25] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_st_ls_m.Vrijednosti));
                    vrijednosti[26] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_H_bu_dis_ls_m.Vrijednosti));
                    vrijednosti[27] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_W_bu_dis_ls_m.Vrijednosti));
                    vrijednosti[28] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_ls_m.Vrijednosti));
                    // Pump running hours go through the annual helper like the energies. In the
                    // month branch they keep the same two-decimal format.
                    vrijednosti[29] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.t_aux_m.Vrijednosti));
                    vrijednosti[30] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.W_col_aux_m.Vrijednosti));
                    vrijednosti[31] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_H_W_sol_us_m.Vrijednosti));
                    vrijednosti[32] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_H_W_sol_out_m.Vrijednosti));
                    // F_sol is a share, so the totals row averages it with the flag set to false.
                    // It is not recomputed from the annual out and us totals in cells 31 and 32.
                    vrijednosti[33] = string.Format("{0:0.000}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.F_sol_m.Vrijednosti, false));
                    vrijednosti[34] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.t_bu_aux_m.Vrijednosti));
                    vrijednosti[35] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.W_bu_aux_nom_m.Vrijednosti));
                    vrijednosti[36] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.W_bu_aux_m.Vrijednosti));
                    vrijednosti[37] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.W_sol_aux_m.Vrijednosti));
                    vrijednosti[38] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_aux_rvd_m.Vrijednosti));
                    vrijednosti[39] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_aux_rbl_m.Vrijednosti));
                    vrijednosti[40] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_st_ls_rbl_m.Vrijednosti));
                    vrijednosti[41] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_H_bu_dis_ls_rbl_m.Vrijednosti));
                    vrijednosti[42] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_W_bu_dis_ls_rbl_m.Vrijednosti));
                    vrijednosti[43] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_bu_dis_ls_rbl_m.Vrijednosti));
                    vrijednosti[44] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_ls_rbl_m.Vrijednosti));
                    // Eta_rvd_m is averaged with the flag set to false and keeps four decimals,
                    // matching its month cell.
                    vrijednosti[45] = string.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(solarniSustav.Eta_rvd_m.Vrijednosti, false));
                    vrijednosti[46] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_rvd_rbl_m_grijano.Vrijednosti));
                    vrijednosti[47] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_rvd_rbl_m_negrijano.Vrijednosti));
                    // Each of the three recovered-energy totals is aggregated from its own series.
                    // Cell 48 is therefore not built from cells 46 and 47 in this method.
                    vrijednosti[48] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_rvd_rbl_m.Vrijednosti));
                    vrijednosti[49] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_gen_sol_m.Vrijednosti));
                    vrijednosti[50] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_bu_m.Vrijednosti));
                    // This is the last index, 51. A new quantity needs a new index in both
                    // branches, a larger array size and a column in the header method at the same
                    // position.
                    vrijednosti[51] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(solarniSustav.Q_sol_renew_m.Vrijednosti));
                }
            }
            
            // The same array is returned for all three cases: null system, month row and totals
            // row.
            return vrijednosti;
        }
        /// <summary>
        /// Adds the 52 result columns in the exact order that DohvatiUkupneRezultateSolarnihSustava
        /// fills its array. It does not clear the existing columns, so calling it again adds
        /// another set of 52 after the ones already there.
        /// </summary>
        private void StvoriStupceRezultataSolarnihSustava() {
            // The first argument is header text with <sub> markup, and the third argument is a
            // Croatian description of the quantity and its unit. The `_ =` discard drops the value
            // that Columns.Add returns.
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("#", 40, "Identifikator solarnog sustava."));
            // The first two columns hold the system Id and the month number. They pass 40 as the
            // second argument, and every later column passes 80.
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("M", 40, "Identifikator mjeseca."));
            // The header text and the description are the same here, and the column receives
            // either a month name or "UKUPNO = ".
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Mjesec", 80, "Mjesec"));
            // This is column index 3, which matches the average outdoor temperature cell. Its
            // header and description give the unit in brackets, and that unit should stay in step
            // with the format used for the cell.
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("θ<sub>e,avg</sub> [°C]", 80, "Prosječna temperatura vanjskog zraka po mjesecima [°C]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("I<sub>m</sub> [°W/m2]", 80, "Prosječni mjesečni intenzitet sunčeva zračenja [W/m2]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("E<sub>sol,in</sub> [kWh/m2]", 80, "Dozračena sunčeva energija na jedinicu površine [kWh/m2]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>H,sol,us</sub> [kWh]", 80, "Potrebna godišnja izlazna toplina iz podsustava namijenjena za grijanje prostora [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("P<sub>H</sub> [-]", 80, "Udio isporučene energije za grijanje u ukupnoj energiji [-]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("A<sub>H</sub> [m2]", 80, "Svijetla površina kolektora za potrebe grijanja prostora [m2]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("θ<sub>H,ref</sub> [°C]", 80, "Referentna temperatura za grijanje [°C]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("ΔT<sub>H</sub> [K]", 80, "Referentna razlika temperature za grijanje [K]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("X<sub>H</sub> [-]", 80, "Faktor X H za grijanje prostora [-]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Y<sub>H</sub> [-]", 80, "Faktor Y H za grijanje prostora [-]"));
            // Columns 7 to 13 describe the heating (H) quantities and columns 15 to 21 the
            // hot-water (W) quantities in the same order, which mirrors the cell indices.
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>H,sol,out</sub> [kWh]", 80, "Isporučena sunčeva energija u sustav - dio za grijanje prostora [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>W,sol,us</sub> [kWh]", 80, "Potrebna godišnja izlazna toplina iz podsustava namijenjena za pripremu PTV [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("P<sub>W</sub> [-]", 80, "Udio isporučene energije za pripremu PTV-a u ukupnoj energiji [-]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("A<sub>W</sub> [m2]", 80, "Svijetla površina kolektora za potrebe pripreme PTV-a [m2]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("θ<sub>W,ref</sub> [°C]", 80, "Referentna temperatura za PTV [°C]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("ΔT<sub>W</sub> [K]", 80, "Referentna razlika temperature za PTV [K]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("X<sub>W</sub> [-]", 80, "Faktor X W za pripremu PTV [-]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Y<sub>W</sub> [-]", 80, "Faktor Y W za pripremu PTV [-]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>W,sol,out</sub> [kWh]", 80, "Isporučena sunčeva energija u sustav - dio za pripremu PTV [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("θ<sub>a,avg</sub> [°C]", 80, "Prosječna temperatura zraka oko spremnika [°C]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>H,sol,st,ls</sub> [kWh]", 80, "Toplinski gubici sunčevog spremnika za grijanje [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>W,sol,st,ls</sub> [kWh]", 80, "Toplinski gubici sunčevog spremnika za pripremu PTV-a [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>st,ls</sub> [kWh]", 80, "Toplinski gubici spremnika [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>H,bu,dis,ls</sub> [kWh]", 80, "Toplinski gubici razvoda između solarnog sustava i dodatnog generatora topline za grijanje [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>W,bu,dis,ls</sub> [kWh]", 80, "Toplinski gubici razvoda između solarnog sustava i dodatnog generatora topline za PTV [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,ls</sub> [kWh]", 80, "Ukupni toplinski gubici solarnog sustava [kWh]."));
            // This is the only column in the middle block whose header unit is hours rather than
            // kWh. Its cell value still has two decimals.
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("t<sub>aux</sub> [h]", 80, "Mjesečno vrijeme rada pumpe [h]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("W<sub>col,aux</sub> [kWh]", 80, "Pomoćna energija za pogon pumpi kolektorskog kruga [kWh]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>HW,sol,us</sub> [kWh]", 80, "Ukupna potrebna godišnja izlazna toplina iz podsustava [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>HW,sol,out</sub> [kWh]", 80, "Ukupna isporučena sunčeva energija u sustav [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("f<sub>sol</sub> [-]", 80, "Udio isporučene sunčeve energije u toplinskom opterećenju [-]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("t<sub>bu,aux</sub> [h]", 80, "Mjesečno vrijeme rada pumpe primarne cirkulacije između spremnika i dodatnog generatora topline [h]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("W<sub>bu,aux,nom</sub> [kWh]", 80, "Pomoćna energija za pogon pumpi primarne cirkulacije između spremnika i dodatnog generatora topline [kWh]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("W<sub>bu,aux</sub> [kWh]", 80, "Smanjeni iznos mjesečne potrošnje energija za pogon pomoćnih uređaja dodatnog generatora uslijed rada sunčevog sustava [kWh]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("W<sub>sol,aux</sub> [kWh]", 80, "Potrebna pomoćna energija sunčanog sustava [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,aux,rvd</sub> [kWh]", 80, "Vraćena pomoćna energija sunčanog sustava [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,aux,rbl</sub> [kWh]", 80, "Iskoristiva pomoćna energija sunčanog sustava [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,st,ls,rbl</sub> [kWh]", 80, "Iskoristivi toplinski gubici sunčanog spremnika [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>H,bu,dis,ls,rbl</sub> [kWh]", 80, " Iskoristivi toplinski gubici razvoda grijanja između solarnog sustava i dodatnog generatora topline [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>W,bu,dis,ls,rbl</sub> [kWh]", 80, "Iskoristivi toplinski gubici razvoda PTV-a između solarnog sustava i dodatnog generatora topline [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>bu,dis,ls,rbl</sub> [kWh]", 80, "Iskoristivi toplinski gubici razvoda između solarnog sustava i dodatnog generatora topline [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,ls,rbl</sub> [kWh]", 80, "Iskoristivi toplinski gubici solarnog sustava [kWh]."));
            // This is the only column whose cell uses four decimals. Its header marks the value as
            // dimensionless.
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("η<sub>rvd,m</sub> [-]", 80, "Stupanj iskorištenja iskoristivih gubitaka [-]"));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,rvd/rbl,g</sub> [kWh]", 80, "Ukupno vraćena i iskorištena toplinska energija tijekom sezone grijanje [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,rvd/rbl,ng</sub> [kWh]", 80, "Ukupno vraćena i iskorištena toplinska energija izvan sezone grijanje [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,rvd/rbl</sub> [kWh]", 80, "Ukupno vraćena i iskorištena toplinska energija [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>gen,sol</sub> [kWh]", 80, "Toplinski gubici spremnika i primarne cirkulacije u sunčanom sustavu koje nadoknađuje dodatni generator (izvor) [kWh]."));
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>bu,m</sub> [kWh]", 80, "Toplinska energija koju je potrebno dovesti dodatnim generatorom topline [kWh]."));
            // This is the last column and matches cell index 51. The total count of Add calls must
            // stay equal to the length of the array returned by
            // DohvatiUkupneRezultateSolarnihSustava.
            _ = dgvSolarniSustavi.Columns.Add(CreateColumnHeader("Q<sub>sol,renew</sub> [kWh]", 80, "Obnovljiva energija prikupljena sunčanim sustavom [kWh]."));
        }
    }
}
