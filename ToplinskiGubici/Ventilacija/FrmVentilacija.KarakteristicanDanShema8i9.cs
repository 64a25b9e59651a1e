/*
 * Turns the stored hourly results of two mechanical-ventilation calculation schemes into text
 * tables for one characteristic day of a chosen month. Each method casts the selected
 * ventilation's calculation object to its own scheme type and reads the per-month, per-hour arrays
 * at the given month index. It then formats 24 hourly rows plus a closing summary row. Every row
 * holds a heating half followed by a cooling half, each opened by a label column, so the column
 * count is fixed per scheme: 32 for scheme 8 and 41 for scheme 9. The summary row sums the load
 * columns, averages the other hourly columns and copies single values as they are. The calculation
 * must already have filled its arrays for that month, since every cell is read directly by index.
 */
namespace ToplinskiGubici.Ventilacija
{
    using Basics;
    using BasicLibrary;
    using Proracuni.ProjectNew;
    using Proracuni.ToplinskiGubici.Ventilacija;
    using System.Windows.Forms;

    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// Builds the scheme 8 table for the month at indexMjesec, which must be a valid index into
        /// every per-month array read below, and each of those arrays must hold at least 24 hourly
        /// values. Returns 25 rows of 32 strings: hours 0 to 23, then the summary.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema8(int indexMjesec)
        {
            // 0x19 is 25 rows: indexes 0 to 23 for the hours and index 24 for the summary row
            // filled after the loop.
            string[][] strArray = new string[0x19][];
            // The as cast yields null when the selected scheme is not ShemaProracun8, and the
            // first member read in the loop would then throw a NullReferenceException, so the
            // caller has to choose this method to match the scheme in use.
            ShemaProracun8 proracun = this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun as ShemaProracun8;
            // Provides the V_mech_sup_tot hourly arrays, the only per-hour columns taken neither
            // from the scheme object nor from the project temperature table.
            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak dovedeniZrak = this.SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;
            // Start and end hours are read once and used only to bound the averages of the two
            // Theta_mech_sup columns in the summary row; every other summary call receives no hour
            // bounds.
            int pocetniSat = this.SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int krajSat = this.SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();
            // 0x18 is 24, one iteration per hour of the characteristic day.
            for (int i = 0; i < 0x18; i++)
            {
                // Taken from the project-wide hourly temperature table for this month and written
                // into both the heating and the cooling half of the row.
                float theta_e = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];
                // Column order must match the summary row below: 14 heating columns from the hour
                // label to H_e_Satni, then 18 cooling columns. In the label i + "-" + (i + 1) the
                // parentheses keep the addition numeric, so i = 0 gives "0-1" and i = 23 gives
                // "23-24" rather than "23-231". Most values use two decimals, X_e_Satni uses
                // seven, and string.Format applies the current culture's decimal separator.
                // Theta_int_C is read through the base reference, which is the same object as
                // proracun. The hourly cooling load is shown through OdrediKorigiraniPrikaz_Q_cool
                // with the month and hour.
                strArray[i] = new string[] { 
                    i + "-" + (i + 1), string.Format("{0:0.00}", proracun.Q_H_Ve_mech_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Theta_mech_sup_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Theta_int_H), string.Format("{0:0.00}", theta_e), string.Format("{0:0.00}", proracun.H_rek_out_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_heater_in_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_pom_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Delta_h_opt_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_heater_out_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Q_heater_Satni[indexMjesec][i]), string.Format("{0:0.0000000}", proracun.X_e_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_e_Satni[indexMjesec][i]), 
                    i + "-" + (i + 1), string.Format("{0:0.00}", proracun.Q_C_Ve_mech_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Theta_mech_sup_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C), string.Format("{0:0.00}", theta_e), string.Format("{0:0.00}", proracun.H_rek_out_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_cool_in_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Delta_h_opt_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.X_mech_sup_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_pom_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_s_min_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_cool_out_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.M_Satni[indexMjesec][i]), 
                    string.Format("{0:0.00}", proracun.H_mech_sup_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", this.OdrediKorigiraniPrikaz_Q_cool(proracun.Q_cool_Satni[indexMjesec][i], indexMjesec, i)), string.Format("{0:0.0000000}", proracun.X_e_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_e_Satni[indexMjesec][i])
                 };
            }
            // Keeps the same 32 positions, with empty strings under both hour labels. The load
            // columns Q_H_Ve_mech, Q_heater, Q_C_Ve_mech and Q_cool are totalled with
            // IzracunajUkupnuVrijednost. The Theta_mech_sup columns are averaged between
            // pocetniSat and krajSat, other hourly columns are averaged without bounds, and
            // Theta_int_H and Theta_int_C are copied unchanged. The Q_cool total is taken from the
            // raw Q_cool_Satni values rather than from the figures OdrediKorigiraniPrikaz_Q_cool
            // produced for the hourly rows.
            strArray[0x18] = new string[] { "", string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_H_Ve_mech_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Theta_mech_sup_H_Satni[indexMjesec], pocetniSat, krajSat, true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec], false)), string.Format("{0:0.00}", proracun.Theta_int_H), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_rek_out_H_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_heater_in_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_pom_H_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Delta_h_opt_H_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_heater_out_Satni[indexMjesec], false)), 
                string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_heater_Satni[indexMjesec], true)), string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.X_e_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_e_Satni[indexMjesec], false)), "", string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_C_Ve_mech_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Theta_mech_sup_C_Satni[indexMjesec], pocetniSat, krajSat, true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", proracun.Theta_int_C), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_rek_out_C_Satni[indexMjesec], false)), 
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_cool_in_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Delta_h_opt_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.X_mech_sup_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_pom_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_s_min_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_cool_out_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.M_Satni[indexMjesec], false)), 
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_mech_sup_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_cool_Satni[indexMjesec], true)), string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.X_e_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_e_Satni[indexMjesec], false))
             };
            // Row 24 is filled after the loop, so every row of the returned array is non-null.
            return strArray;
        }

        /// <summary>
        /// Builds the scheme 9 table in the same way as the scheme 8 one, but with 41 columns per
        /// row: 22 for heating and 19 for cooling, plus the same 25-row layout of 24 hours and a
        /// summary.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema9(int indexMjesec)
        {
            string[][] strArray = new string[0x19][];
            // Same cast rule as for scheme 8: any scheme other than ShemaProracun9 leaves proracun
            // null, and the loop throws on its first read.
            ShemaProracun9 proracun = this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun as ShemaProracun9;
            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak dovedeniZrak = this.SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;
            int pocetniSat = this.SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int krajSat = this.SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();
            // 0x18 is 24 hourly rows; index 24 is reserved for the summary.
            for (int i = 0; i < 0x18; i++)
            {
                float theta_e = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];
                // Scheme 9 adds the X_max, P_d_max, Theta_s_max and H_max columns and splits
                // heating across two heaters, whose Q_heater1 and Q_heater2 appear before the
                // combined Q_heater. H_pom_H and H_pom_C are single values without a month or hour
                // index, so every hourly row repeats them. X_max uses three decimals and X_e
                // seven, and the hour label follows the same "0-1" to "23-24" pattern.
                strArray[i] = new string[] { 
                    i + "-" + (i + 1), string.Format("{0:0.00}", proracun.Q_H_Ve_mech_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Theta_mech_sup_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Theta_int_H), string.Format("{0:0.00}", theta_e), string.Format("{0:0.00}", proracun.H_rek_out_H_Satni[indexMjesec][i]), string.Format("{0:0.000}", proracun.X_max_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.P_d_max_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Theta_s_max_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_max_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_heater1_out_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_heater1_in_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_heater2_out_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_heater2_in_Satni[indexMjesec][i]), 
                    string.Format("{0:0.00}", proracun.H_pom_H), string.Format("{0:0.00}", proracun.Delta_h_opt_H_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Q_heater1_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Q_heater2_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Q_heater_Satni[indexMjesec][i]), string.Format("{0:0.0000000}", proracun.X_e_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_e_Satni[indexMjesec][i]), i + "-" + (i + 1), string.Format("{0:0.00}", proracun.Q_C_Ve_mech_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Theta_mech_sup_C_Satni[indexMjesec][i]), 
                    string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C), string.Format("{0:0.00}", theta_e), string.Format("{0:0.00}", proracun.H_rek_out_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_cool_in_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Delta_h_opt_C_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.M_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_pom_C), string.Format("{0:0.00}", proracun.H_need_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_out_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.Q_h_c_Satni[indexMjesec][i]), 
                    string.Format("{0:0.00}", proracun.H_contr_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_cool_out_Satni[indexMjesec][i]), string.Format("{0:0.00}", this.OdrediKorigiraniPrikaz_Q_cool(proracun.Q_cool_Satni[indexMjesec][i], indexMjesec, i)), string.Format("{0:0.0000000}", proracun.X_e_Satni[indexMjesec][i]), string.Format("{0:0.00}", proracun.H_e_Satni[indexMjesec][i])
                 };
            }
            // Keeps the same 41 positions, with empty strings under the two hour labels. Totals
            // cover Q_H_Ve_mech, Q_heater1, Q_heater2, Q_heater, Q_C_Ve_mech, Q_h_c and Q_cool.
            // Only the two Theta_mech_sup averages are bounded by the operating hours. Theta_s_max
            // is averaged with true as its last argument, like the temperature columns. H_pom_H,
            // H_pom_C, Theta_int_H and Theta_int_C are copied as they stand. As in scheme 8, the
            // Q_cool total comes from the raw hourly values.
            strArray[0x18] = new string[] { 
                "", string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_H_Ve_mech_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Theta_mech_sup_H_Satni[indexMjesec], pocetniSat, krajSat, true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec], false)), string.Format("{0:0.00}", proracun.Theta_int_H), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_rek_out_H_Satni[indexMjesec], false)), string.Format("{0:0.000}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.X_max_Satni[indexMjesec], false)), 
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.P_d_max_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Theta_s_max_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_max_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_heater1_out_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_heater1_in_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_heater2_out_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_heater2_in_Satni[indexMjesec], false)), 
                string.Format("{0:0.00}", proracun.H_pom_H), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Delta_h_opt_H_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_heater1_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_heater2_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_heater_Satni[indexMjesec], true)), string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.X_e_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_e_Satni[indexMjesec], false)), "", string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_C_Ve_mech_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Theta_mech_sup_C_Satni[indexMjesec], pocetniSat, krajSat, true)), 
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", proracun.Theta_int_C), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_rek_out_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_cool_in_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.Delta_h_opt_C_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.M_Satni[indexMjesec], false)), string.Format("{0:0.00}", proracun.H_pom_C), 
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_need_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_out_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_h_c_Satni[indexMjesec], true)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_contr_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_cool_out_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(proracun.Q_cool_Satni[indexMjesec], true)), string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.X_e_Satni[indexMjesec], false)), string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(proracun.H_e_Satni[indexMjesec], false))
             };
            // Every one of the 25 rows is assigned before returning, so callers can index rows 0
            // to 24 without null checks.
            return strArray;
        }
    }
}
