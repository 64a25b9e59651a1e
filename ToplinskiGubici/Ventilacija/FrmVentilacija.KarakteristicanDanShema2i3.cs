/*
 * Turns one month's hourly ventilation results into text tables for a characteristic day. One
 * method serves the ShemaProracun2 scheme and the other serves ShemaProracun3. Both read the
 * selected ventilation's scheme, supply-air and recirculation objects, plus the city's hourly
 * outdoor temperatures from the logNewProject.Instance singleton, and format every value as a
 * string. The result is a jagged array of 25 rows: 24 hourly rows and then one summary row, each
 * holding a heating block followed by a cooling block. The methods only format arrays already
 * filled on those objects, and the caller must choose the method that matches the scheme type held
 * in ShemaProracun.
 */
using Basics;
using BasicLibrary;
using System.Windows.Forms;
using Proracuni.ProjectNew;
using Proracuni.ToplinskiGubici;
using Proracuni.ToplinskiGubici.Ventilacija;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : BasicLibrary.CommonFormElements
    {        
        #region Methods

        /// <summary>
        /// Builds the scheme 2 table with rows 30 cells wide: columns 0–14 are heating and columns
        /// 15–29 are cooling. indexMjesec selects the month in every [month][hour] array and in
        /// TemperatureSatni, so it must be a valid index for all of them.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema2(int indexMjesec)
        {
            // Holds the current hour's outdoor temperature, read once per hour and written into
            // both the heating and the cooling half of the same row.
            float vanjskaTemperatura;
            // Holds 24 hourly rows plus one summary row at index 24; the loop fills rows 0–23 and
            // the code after it fills row 24, so no row is left null on return.
            string[][] resultDataGrid = new string[24 + 1][];

            // The `as` cast yields null when the held scheme is not a ShemaProracun2, and then the
            // first member read inside the loop throws NullReferenceException, so calling this
            // method only for scheme 2 is a precondition.
            Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun2 shemaProracun2 = this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun as Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun2;
            // This supply-air object gives the total supply flow per hour, with one array for
            // heating (V_mech_sup_tot_H_Satni) and one for cooling (V_mech_sup_tot_C_Satni).
            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak dovedeniZrak = this.SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            // The zone's start and end operating hours are fetched once before the loop and are
            // used only in the summary row, to average the two supply temperature columns; the
            // other averages call the overload that takes no hours.
            int pocetniSatRadaSustava = this.SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsniSatRadaSustava = this.SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            // Hour i becomes row i, labelled "i-(i+1)": i = 0 gives "0-1" and i = 23 gives
            // "23-24", and the same label is repeated at the start of the cooling block.
            for (int i = 0; i < 24; i++)
            {
                // Each hourly array, including TemperatureSatni[indexMjesec].Temperature, needs at
                // least 24 entries or the indexing throws IndexOutOfRangeException.
                vanjskaTemperatura = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

                // The declared size 30 must equal the number of initializer entries, so adding or
                // removing a column means changing the size in both row builders and keeping the
                // order the grid expects. Most values are printed with two decimals, but X_e uses
                // seven, so 0.0045 shows as "0.0045000" instead of "0.00". string.Format uses the
                // current culture, so the decimal separator follows the thread's culture.
                // H_e_Satni fills several columns in each half, and the scalar interior
                // temperatures repeat unchanged on every row.
                resultDataGrid[i] = new string[30]
                {
                    i + "-" + (i + 1),
                    string.Format("{0:0.00}", shemaProracun2.Q_H_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.Theta_mech_sup_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.Theta_int_H),
                    string.Format("{0:0.00}", vanjskaTemperatura),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_pom_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.Delta_h_hru_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_mech_sup_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.0000000}", shemaProracun2.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_e_Satni[indexMjesec][i]),

                    i + "-" + (i + 1),
                    string.Format("{0:0.00}", shemaProracun2.Q_C_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.Theta_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                    string.Format("{0:0.00}", vanjskaTemperatura),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_int_C_Theta_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_pom_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.Delta_h_hru_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.0000000}", shemaProracun2.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun2.H_e_Satni[indexMjesec][i])
                };
            }

            // In the summary row, the label cells are left empty. The Q_H_Ve_mech and Q_C_Ve_mech
            // columns are totals from IzracunajUkupnuVrijednost, and the interior temperatures are
            // copied as single values. Every other column is an average from
            // IzracunajProsjecnuVrijednost. The boolean argument differs by column: it is true for
            // the Q totals, the supply temperatures, the outdoor temperature and the recirculation
            // temperature columns, and false for the rest. That flag has to move together with its
            // column.
            resultDataGrid[24] = new string[30]
            {
                "",
                string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun2.Q_H_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.Theta_mech_sup_H_Satni[indexMjesec], pocetniSatRadaSustava, zavrsniSatRadaSustava, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", shemaProracun2.Theta_int_H),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_e_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_pom_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.Delta_h_hru_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_mech_sup_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec], false)),
                string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.X_e_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_e_Satni[indexMjesec], false)),

                "",
                string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun2.Q_C_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.Theta_mech_sup_C_Satni[indexMjesec], pocetniSatRadaSustava, zavrsniSatRadaSustava, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", shemaProracun2.Theta_int_C),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_int_C_Theta_mech_sup_C_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_e_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_pom_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.Delta_h_hru_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_mech_sup_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[indexMjesec], false)),
                string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.X_e_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun2.H_e_Satni[indexMjesec], false))
            };

            // Returns the table with rows 0–23 holding hourly values and row 24 holding totals and
            // averages; binding it to a grid is left to the caller.
            return resultDataGrid;
        }

        /// <summary>
        /// Builds the scheme 3 table in the same 25-row layout, but 33 cells wide. The heating
        /// block has 17 columns: it adds H_heater_in, Delta_h_opt_H, H_heater_out and Q_heater, and
        /// shows H_heater_in where scheme 2 shows H_e. The cooling block has 16 columns and
        /// replaces scheme 2's recirculation temperature, H_M_C and V_mech_rec_C columns with the
        /// cooler arrays (H_cool_in, Delta_h_opt_C, M, X_mech_sup_C, H_s_min_C, H_cool_out,
        /// Q_cool).
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema3(int indexMjesec)
        {
            // Holds the current hour's outdoor temperature, read once per hour and shared by the
            // heating and cooling halves of the row.
            float vanjskaTemperatura;
            // Holds 24 hourly rows plus the summary row at index 24, all assigned before return.
            string[][] resultDataGrid = new string[24 + 1][];

            // If ShemaProracun is not a ShemaProracun3, the cast gives null and the first read in
            // the loop throws NullReferenceException, so this method must only be called for
            // scheme 3.
            Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun3 shemaProracun3 = this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun as Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun3;
            // Uses the same supply-air object as scheme 2, giving the total supply flow per hour
            // for heating and for cooling.
            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak dovedeniZrak = this.SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            // The operating hours are used only for the two supply temperature averages in row 24;
            // every other column ignores them.
            int pocetniSatRadaSustava = this.SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsniSatRadaSustava = this.SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            // Each pass fills one hourly row labelled "i-(i+1)", giving "0-1" through "23-24", and
            // every [indexMjesec] array must hold at least 24 hours.
            for (int i = 0; i < 24; i++)
            {
                // The outdoor temperature for hour i appears in column 5 and again in column 22.
                vanjskaTemperatura = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

                // The declared size 33 must match the 17 heating and 16 cooling entries that
                // follow, so the size and the summary row must change together with any column
                // edit. Q_cool is the only value passed through OdrediKorigiraniPrikaz_Q_cool,
                // which receives the month and hour so it can decide per cell what to show; every
                // other cell prints the stored hourly value, with two decimals except X_e, which
                // uses seven.
                resultDataGrid[i] = new string[33]
                {
                    i + "-" + (i + 1),
                    string.Format("{0:0.00}", shemaProracun3.Q_H_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.Theta_mech_sup_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.Theta_int_H),
                    string.Format("{0:0.00}", vanjskaTemperatura),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_heater_in_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_pom_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.Delta_h_opt_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_heater_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.Q_heater_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_mech_sup_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec][i]),
                    string.Format("{0:0.0000000}", shemaProracun3.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_e_Satni[indexMjesec][i]),

                    i + "-" + (i + 1),
                    string.Format("{0:0.00}", shemaProracun3.Q_C_Ve_mech_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.Theta_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                    string.Format("{0:0.00}", vanjskaTemperatura),
                    string.Format("{0:0.00}", shemaProracun3.H_cool_in_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.Delta_h_opt_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.M_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.X_mech_sup_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_pom_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_s_min_C_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_cool_out_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", this.OdrediKorigiraniPrikaz_Q_cool(shemaProracun3.Q_cool_Satni[indexMjesec][i], indexMjesec, i)),
                    string.Format("{0:0.0000000}", shemaProracun3.X_e_Satni[indexMjesec][i]),
                    string.Format("{0:0.00}", shemaProracun3.H_e_Satni[indexMjesec][i])
                };
            }

            // The summary row totals four columns with IzracunajUkupnuVrijednost: Q_H_Ve_mech,
            // Q_heater, Q_C_Ve_mech and Q_cool. The Q_cool total is taken from the stored hourly
            // array, not from the strings OdrediKorigiraniPrikaz_Q_cool produced for the rows
            // above. The supply temperatures are averaged over the operating hours, the interior
            // temperatures are copied as single values, and the remaining columns are averaged.
            // Each call keeps the boolean flag of its column.
            resultDataGrid[24] = new string[33]
            {
                "",
                string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun3.Q_H_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.Theta_mech_sup_H_Satni[indexMjesec], pocetniSatRadaSustava, zavrsniSatRadaSustava, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", shemaProracun3.Theta_int_H),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_heater_in_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_pom_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.Delta_h_opt_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_heater_out_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun3.Q_heater_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_mech_sup_H_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(this.SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec], false)),
                string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.X_e_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_e_Satni[indexMjesec], false)),

                "",
                string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun3.Q_C_Ve_mech_Satni[indexMjesec], true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.Theta_mech_sup_C_Satni[indexMjesec], pocetniSatRadaSustava, zavrsniSatRadaSustava, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", this.SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_cool_in_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.Delta_h_opt_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.M_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.X_mech_sup_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_pom_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_s_min_C_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_cool_out_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun3.Q_cool_Satni[indexMjesec], true)),
                string.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.X_e_Satni[indexMjesec], false)),
                string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun3.H_e_Satni[indexMjesec], false))
            };

            // Returns the 25-row table, with rows 0–23 hourly and row 24 summary, laid out in the
            // same column order as the hourly rows.
            return resultDataGrid;
        }

        #endregion Methods
    }
}
