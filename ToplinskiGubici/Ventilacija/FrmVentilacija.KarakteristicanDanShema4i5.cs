/*
 * Builds the text tables for one characteristic day of a chosen month for mechanical ventilation
 * calculation schemes 4 and 5. Each public method casts the selected ventilation's calculation
 * scheme to the matching type. It then reads that scheme's month-by-hour arrays, the supply-air
 * and recirculation flows and the city's hourly temperatures, and turns them into 24 hourly rows
 * followed by one summary row of totals and averages. Hourly cooling values pass through
 * OdrediKorigiraniPrikaz_Q_cool, which caps them by the zone's hourly cooling need taken from
 * PotrebnaEnergijaCollection. These methods only read results, so the scheme and energy-need
 * calculations for the month must already have filled those arrays.
 */
using BasicLibrary;
using Proracuni.PotrebnaEnergija;
using Proracuni.ProjectNew;
using Proracuni.ToplinskiGubici.Ventilacija;
using System.Windows.Forms;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// Returns 25 rows of formatted strings for month indexMjesec. Each row holds a heating
        /// block followed by a cooling block in one flat array. indexMjesec selects the outer entry
        /// of every hourly array used here, so it must be a valid month index for all of them.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema4(int indexMjesec)
        {
            // Reassigned each hour with that hour's temperature, so one value feeds the heating
            // and cooling columns of the same row.
            float Theta_m;
            // Rows 0 to 23 are the hours of the day and row 24 is the summary, which is why the
            // array is sized 25 and not 24.
            string[][] M1_Result = new string[25][];

            // The 'as' cast yields null when the selected scheme is not a ShemaProracun4. The
            // first member access in the loop would then throw NullReferenceException, so callers
            // must use this method only for scheme 4.
            ShemaProracun4 ShemaP = SelectedVentilacija.MehanickaVentilacija.ShemaProracun as ShemaProracun4;

            // Total supply-air flows for heating and cooling live on the mechanical ventilation
            // object and not on the scheme, so they are read from here.
            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak DovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            // pS and kS are the zone's first and last operating hours. In the summary row they are
            // passed only to the supply-temperature averages, while the other averages are called
            // without them.
            var pS = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            var kS = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            // Fixed at 24 iterations, so every hourly array used in the loop must have at least 24
            // entries for the month, or indexing throws.
            for (int i = 0; i < 24; i++)
            {
                // Hourly temperature for the month from the project city's data. It is shown in
                // both the heating and the cooling block.
                Theta_m = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

                // Column order here must match row 24 column for column, or the summary values
                // land under the wrong headings. The heating block has 17 cells starting with the
                // "i-(i+1)" label, e.g. "7-8" for i = 7. The cooling block has 16 cells starting
                // with the same label. Most values use two decimals. Absolute humidity X_e uses
                // seven, and all of them are formatted with the current culture's decimal
                // separator. Theta_int_H and Theta_int_C are single scheme values repeated on
                // every row. Theta_int_C is read through the base-typed ShemaProracun, which is
                // the same object as ShemaP.
                M1_Result[i] = new string[]
                {
                    $"{i}-{i+1}",
                    string.Format("{0:0.00}",ShemaP.Q_H_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Theta_mech_sup_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Theta_int_H),
                    string.Format("{0:0.00}",Theta_m),
                    string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_heater_in_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_pom_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Delta_h_opt_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_heater_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Q_heater_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_mech_sup_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.0000000}",ShemaP.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_e_Satni[indexMjesec][i]),

                    $"{i}-{i+1}",
                    string.Format("{0:0.00}",ShemaP.Q_C_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Theta_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                    string.Format("{0:0.00}",Theta_m),
                    string.Format("{0:0.00}",ShemaP.H_cool_in_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Delta_h_opt_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.M_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.X_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_pom_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_s_min_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_cool_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",OdrediKorigiraniPrikaz_Q_cool(ShemaP.Q_cool_Satni[indexMjesec][i], indexMjesec, i)),
                    string.Format("{0:0.0000000}",ShemaP.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_e_Satni[indexMjesec][i]),
                };
            }

            // Summary row: empty label cells keep it aligned with the hourly rows. Energy columns
            // (Q_H_Ve, Q_heater, Q_C_Ve, Q_cool) use IzracunajUkupnuVrijednost. All other hourly
            // columns use IzracunajProsjecnuVrijednost. Scalar scheme values such as Theta_int_H
            // are copied as they are.
            M1_Result[24] = new string[]
            {
                "",
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_H_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Theta_mech_sup_H_Satni[indexMjesec], pS, kS, true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec])),
                string.Format("{0:0.00}",ShemaP.Theta_int_H),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec],true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_heater_in_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_pom_H_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Delta_h_opt_H_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_heater_out_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_heater_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_mech_sup_H_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec])),
                string.Format("{0:0.0000000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.X_e_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_e_Satni[indexMjesec])),

                "",
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_C_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Theta_mech_sup_C_Satni[indexMjesec], pS, kS, true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec])),
                string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_cool_in_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Delta_h_opt_C_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.M_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.X_mech_sup_C_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_pom_C_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_s_min_C_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_cool_out_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_cool_Satni[indexMjesec], true)),
                string.Format("{0:0.0000000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.X_e_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_e_Satni[indexMjesec])),
            };
            // Rows are returned already formatted as text, so callers cannot recover the numbers
            // without parsing them back in the same culture.
            return M1_Result;
        }

        private float OdrediKorigiraniPrikaz_Q_heater(float q_heater, int mjesec, int sat)
        {
            Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = PotrebnaEnergijaCollection.Instance.GetObjectByZone(SelectedVentilacija.Zona);
            var Q_H_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;

            return q_heater;
        }

        /// <summary>
        /// Limits the displayed hourly cooling value to the zone's cooling need for that month and
        /// hour, returning the smaller of the two. For example, q_cool 5.20 with Q_C_nd 3.00 gives
        /// 3.00, and q_cool 2.00 with Q_C_nd 3.00 stays 2.00.
        /// </summary>
        private float OdrediKorigiraniPrikaz_Q_cool(float q_cool, int mjesec, int sat)
        {
            // Looked up on every call, which means once per hour per table. GetObjectByZone must
            // find an entry for the selected zone, or the next line has nothing to read.
            Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = PotrebnaEnergijaCollection.Instance.GetObjectByZone(SelectedVentilacija.Zona);
            // mjesec and sat index the same month-by-hour grid as the scheme arrays, so both grids
            // must share month indexing and have 24 hours per month.
            var Q_C_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;

            // Strict comparison: equal values pass through unchanged, and a negative Q_C_nd would
            // also replace a larger q_cool.
            if (Q_C_nd < q_cool)
            {
                q_cool = Q_C_nd;
            }

            return q_cool;
        }

        /// <summary>
        /// Same 25-row layout as scheme 4, with scheme 5's own columns. The heating block adds the
        /// maximum humidity and saturation values and splits the heater into two stages. The
        /// cooling block adds H_need, H_out, Q_h_c and H_contr in place of the scheme 4 cooling
        /// intermediates.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema5(int indexMjesec)
        {
            Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = PotrebnaEnergijaCollection.Instance.GetObjectByZone(SelectedVentilacija.Zona);

            float Q_H_nd_ref, Q_C_nd_ref;
            float Theta_m;
            string[][] M1_Result = new string[25][];

            // Null when the selected scheme is not a ShemaProracun5, and the loop would then
            // throw, so this method suits only scheme 5.
            ShemaProracun5 ShemaP = SelectedVentilacija.MehanickaVentilacija.ShemaProracun as ShemaProracun5;

            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak DovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            var pS = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            var kS = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            // Same 24-hour bound and per-hour indexing rules as the scheme 4 loop.
            for (int i = 0; i < 24; i++)
            {
                Q_H_nd_ref = potrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][i].Q_H_nd;
                Q_C_nd_ref = potrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][i].Q_C_nd;
                // Hourly temperature from the city data, used in both blocks of the row.
                Theta_m = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

                // The heating block has 21 cells: six shared opening columns, then X_max, P_d_max,
                // Theta_s_max and H_max, the inlet and outlet enthalpies of heaters 1 and 2, then
                // H_pom_H, Delta_h_opt_H, the two stage heat values, their combined Q_heater and
                // the outdoor X_e and H_e. H_pom_H and H_pom_C are single scheme values, not
                // hourly arrays, so they repeat unchanged on every row. X_max uses three decimals
                // and X_e seven. The cooling block has 17 cells, and only its Q_cool cell is
                // capped by the zone's cooling need.
                M1_Result[i] = new string[]
                {
                    $"{i}-{i+1}",
                    string.Format("{0:0.00}",ShemaP.Q_H_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Theta_mech_sup_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Theta_int_H),
                    string.Format("{0:0.00}",Theta_m),

                    string.Format("{0:0.000}",ShemaP.X_max_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.P_d_max_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Theta_s_max_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_max_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_heater1_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_heater1_in_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_heater2_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_heater2_in_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_pom_H),
                    string.Format("{0:0.00}",ShemaP.Delta_h_opt_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Q_heater1_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Q_heater2_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Q_heater_Satni[indexMjesec][i]),
                    string.Format("{0:0.0000000}",ShemaP.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_e_Satni[indexMjesec][i]),

                    $"{i}-{i+1}",
                    string.Format("{0:0.00}",ShemaP.Q_C_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Theta_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                    string.Format("{0:0.00}",Theta_m),
                    string.Format("{0:0.00}",ShemaP.H_cool_in_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Delta_h_opt_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.M_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_pom_C),
                    string.Format("{0:0.00}",ShemaP.H_need_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.Q_h_c_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_contr_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_cool_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",OdrediKorigiraniPrikaz_Q_cool(ShemaP.Q_cool_Satni[indexMjesec][i], indexMjesec, i)),
                    string.Format("{0:0.0000000}",ShemaP.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}",ShemaP.H_e_Satni[indexMjesec][i]),
                };
            }

            // Summary row in the same column order as the hourly rows. Totals are used for Q_H_Ve,
            // Q_heater1, Q_heater2, Q_heater, Q_C_Ve, Q_h_c and Q_cool, and averages for the other
            // hourly columns. The H_pom values are copied directly because they have no hourly
            // series. As in scheme 4, only the supply-temperature averages receive the
            // operating-hour bounds pS and kS.
            M1_Result[24] = new string[]
            {
                "",
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_H_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Theta_mech_sup_H_Satni[indexMjesec], pS, kS, true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec])),
                string.Format("{0:0.00}",ShemaP.Theta_int_H),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.X_max_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.P_d_max_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Theta_s_max_Satni[indexMjesec],true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_max_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_heater1_out_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_heater1_in_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_heater2_out_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_heater2_in_Satni[indexMjesec])),
                string.Format("{0:0.00}",ShemaP.H_pom_H),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Delta_h_opt_H_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_heater1_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_heater2_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_heater_Satni[indexMjesec], true)),
                string.Format("{0:0.0000000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.X_e_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_e_Satni[indexMjesec])),

                "",
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_C_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Theta_mech_sup_C_Satni[indexMjesec], pS, kS, true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec])),
                string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_cool_in_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.Delta_h_opt_C_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.M_Satni[indexMjesec])),
                string.Format("{0:0.00}",ShemaP.H_pom_C),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_need_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_out_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_h_c_Satni[indexMjesec], true)),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_contr_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_cool_out_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaP.Q_cool_Satni[indexMjesec], true)),
                string.Format("{0:0.0000000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.X_e_Satni[indexMjesec])),
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaP.H_e_Satni[indexMjesec])),
            };
            // The caller receives 25 rows of 38 strings each, heating columns first, then cooling.
            return M1_Result;
        }
    }
}
