/*
 * Builds the text tables behind the characteristic-day view of mechanical ventilation for two
 * calculation schemes, for one month chosen by indexMjesec. Each method reads three sources: the
 * hourly arrays of the selected scheme object, the supplied-air hourly volumes, and the project
 * city's hourly outside temperatures. It turns them into 24 hourly rows plus one summary row.
 * Every row is split into a heating block and a cooling block, each starting with an hour label.
 * Summary cells come from the SharedGlobals total or average helpers, and only the
 * supply-temperature averages are limited to the zone's system operating hours.
 */
using BasicLibrary;
using System.Windows.Forms;

using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.ProjectNew;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// Returns a jagged array of 25 rows, each with 38 cells, for scheme 10. Cells 0 to 15 form
        /// the heating block and cells 16 to 37 form the cooling block. The method only reads and
        /// formats values, so the scheme must already have filled its hourly arrays for
        /// indexMjesec. If indexMjesec is outside the range of those arrays, or outside the range
        /// of the city temperature list, indexing throws.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema10(int indexMjesec)
        {
            // Overwritten on every pass of the hour loop. One read fills both the heating
            // outside-temperature cell (5) and the cooling one (21).
            float Theta_e_h;
            // Rows 0 to 23 hold hours 0 to 23, and row 24 holds the summary. Each row is a
            // separate string array built below.
            string[][] Items = new string[25][];

            // The same scheme object is kept under its base type, because some cells (Q_cool_Satni
            // and the last X_e/H_e columns) are read through the base reference.
            ShemaProracunGeneric ShemaProracunGeneric = SelectedVentilacija.MehanickaVentilacija.ShemaProracun;
            // The as cast yields null when the selected scheme is not a ShemaProracun10, and the
            // first member access then throws NullReferenceException. Callers must therefore use
            // this method only for scheme 10.
            ShemaProracun10 ShemaProracun10 = ShemaProracunGeneric as ShemaProracun10;

            // Gives the hourly supplied-air volumes for heating (cell 3) and cooling (cell 19),
            // indexed by month and then hour like the scheme arrays.
            DovedeniZrak DovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            // The start and end operating hours are used only when averaging the supply
            // temperatures in summary cells 2 and 18. Every other average runs over the whole
            // array.
            int pocetni = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsni = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            // Exactly 24 iterations, matching the hourly arrays, so sat is always a valid hour
            // index from 0 to 23.
            for (int sat = 0; sat < 24; sat++)
            {
                // The project singleton supplies the city's hourly temperature for month
                // indexMjesec and hour sat.
                Theta_e_h = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[sat];

                // For sat = 7 the label cells 0 and 16 read "7-8", and for sat = 23 they read
                // "23-24". Numbers are formatted with the current culture, so 21.456 becomes
                // "21.46" here or "21,46" in a comma-decimal culture. The X_e cells use seven
                // decimals. Scalar values such as Theta_int_H and H_pom_H repeat unchanged in
                // every row. Cell 35 passes the raw hourly cooling value, together with the month
                // and hour, through OdrediKorigiraniPrikaz_Q_cool before formatting.
                Items[sat] = new string[]
                {
                    sat + "-" + (sat+1) ,//0
                    string.Format("{0:0.00}",ShemaProracun10.Q_H_Ve_mech_Satni[indexMjesec][sat])   , //1
                    string.Format("{0:0.00}",ShemaProracun10.Theta_mech_sup_H_Satni[indexMjesec][sat])   , //2
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][sat])   , //3
                    string.Format("{0:0.00}",ShemaProracun10.Theta_int_H)   , //4
                    string.Format("{0:0.00}",Theta_e_h)   , //5
                    string.Format("{0:0.00}",ShemaProracun10.H_rek_out_H_Satni[indexMjesec][sat])   , //6
                    string.Format("{0:0.00}",ShemaProracun10.Delta_h_Steam_H_Satni[indexMjesec][sat])   , //7
                    string.Format("{0:0.00}",ShemaProracun10.H_pom_H)   , //8
                    string.Format("{0:0.00}",ShemaProracun10.Delta_h_opt_H_Satni[indexMjesec][sat])   , //9
                    string.Format("{0:0.00}",ShemaProracun10.H_mech_sup_H_Satni[indexMjesec][sat])   , //10
                    string.Format("{0:0.00}",ShemaProracun10.H_heater_out_Satni[indexMjesec][sat])   , //11
                    string.Format("{0:0.00}",ShemaProracun10.Q_heater_Satni[indexMjesec][sat])   , //12
                    string.Format("{0:0.00}",ShemaProracun10.Q_steam_H_Satni[indexMjesec][sat])   , //13
                    string.Format("{0:0.0000000}",ShemaProracun10.X_e_Satni[indexMjesec][sat])   , //14
                    string.Format("{0:0.00}",ShemaProracun10.H_e_Satni[indexMjesec][sat])   , //15
                    sat + "-" + (sat+1) ,//16
                    string.Format("{0:0.00}",ShemaProracun10.Q_C_Ve_mech_Satni[indexMjesec][sat])   , //17
                    string.Format("{0:0.00}",ShemaProracun10.Theta_mech_sup_C_Satni[indexMjesec][sat])   , //18
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][sat])   , //19
                    string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C)   , //20
                    string.Format("{0:0.00}",Theta_e_h)   , //21
                    string.Format("{0:0.00}",ShemaProracun10.H_rek_out_C_Satni[indexMjesec][sat])   , //22
                    string.Format("{0:0.00}",ShemaProracun10.H_cool_in_Satni[indexMjesec][sat])   , //23
                    string.Format("{0:0.00}",ShemaProracun10.Delta_h_opt_C_Satni[indexMjesec][sat])   , //24
                    string.Format("{0:0.00}",ShemaProracun10.M_Satni[indexMjesec][sat])   , //25
                    string.Format("{0:0.00}",ShemaProracun10.H_pom_C)   , //26
                    string.Format("{0:0.00}",ShemaProracun10.H_need_Satni[indexMjesec][sat])   , //27
                    string.Format("{0:0.00}",ShemaProracun10.H_out_Satni[indexMjesec][sat])   , //28
                    string.Format("{0:0.00}",ShemaProracun10.Q_h_c_Satni[indexMjesec][sat])   , //29
                    string.Format("{0:0.00}",ShemaProracun10.Delta_h_Steam_C_Satni[indexMjesec][sat])   , //30
                    string.Format("{0:0.00}",ShemaProracun10.Q_steam_C_Satni[indexMjesec][sat])   , //31
                    string.Format("{0:0.00}",ShemaProracun10.H_contr_Satni[indexMjesec][sat])   , //32
                    string.Format("{0:0.00}",ShemaProracun10.H_cool_out_Satni[indexMjesec][sat])   , //33
                    string.Format("{0:0.00}",ShemaProracun10.X_cool_out_Satni[indexMjesec][sat]), //34
                    string.Format("{0:0.00}",OdrediKorigiraniPrikaz_Q_cool(ShemaProracunGeneric.Q_cool_Satni[indexMjesec][sat],indexMjesec,sat)), //35
                    string.Format("{0:0.0000000}",ShemaProracunGeneric.X_e_Satni[indexMjesec][sat])   , //36
                    string.Format("{0:0.00}",ShemaProracunGeneric.H_e_Satni[indexMjesec][sat])   //37
                };
            }

            // The summary row keeps the same 38 cell positions, so cell k lines up with cell k of
            // every hourly row. The label cells 0 and 16 are empty. Q columns 1, 12, 13, 17, 29,
            // 31 and 35 are totalled with IzracunajUkupnuVrijednost. Temperature, enthalpy, mass
            // and X columns are averaged with IzracunajProsjecnuVrijednost, and the scalars 4, 8,
            // 20 and 26 are copied as they are. Cell 35 totals the raw Q_cool_Satni values
            // directly and does not pass them through OdrediKorigiraniPrikaz_Q_cool. The outside
            // temperature in cells 5 and 21 is the average of the full hourly temperature array
            // for the month.
            Items[24] = new string[]
            {
                "",//0
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun10.Q_H_Ve_mech_Satni[indexMjesec],true)), //1
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.Theta_mech_sup_H_Satni[indexMjesec],pocetni,zavrsni,true)) ,  //2
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec],false)), //3
                 string.Format("{0:0.00}",ShemaProracun10.Theta_int_H), //4
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature,true)), //5
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_rek_out_H_Satni[indexMjesec],false)), //6
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.Delta_h_Steam_H_Satni[indexMjesec],false)), //7
                 string.Format("{0:0.00}",ShemaProracun10.H_pom_H), //8
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.Delta_h_opt_H_Satni[indexMjesec],false)), //9
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_mech_sup_H_Satni[indexMjesec],false)), //10
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_heater_out_Satni[indexMjesec],false)), //11
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun10.Q_heater_Satni[indexMjesec],true)), //12
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun10.Q_steam_H_Satni[indexMjesec],true)), //13
                 string.Format("{0:0.0000000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracunGeneric.X_e_Satni[indexMjesec],false)), //14
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracunGeneric.H_e_Satni[indexMjesec],false)), //15
                "",//16
                string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun10.Q_C_Ve_mech_Satni[indexMjesec],true)), //17
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.Theta_mech_sup_C_Satni[indexMjesec],pocetni,zavrsni,true)) ,  //18
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec],false)), //19
                 string.Format("{0:0.00}",SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C), //20
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature,true)), //21
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_rek_out_C_Satni[indexMjesec],false)), //22
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_cool_in_Satni[indexMjesec],false)), //23
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.Delta_h_opt_C_Satni[indexMjesec],false)), //24
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.M_Satni[indexMjesec],false)), //25
                 string.Format("{0:0.00}",ShemaProracun10.H_pom_C), //26
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_need_Satni[indexMjesec],false)), //27
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_out_Satni[indexMjesec],false)), //28
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun10.Q_h_c_Satni[indexMjesec],true)), //29
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.Delta_h_Steam_C_Satni[indexMjesec],false)), //30
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun10.Q_steam_C_Satni[indexMjesec],true)), //31
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_contr_Satni[indexMjesec],false)), //32
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.H_cool_out_Satni[indexMjesec],false)), //33
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun10.X_cool_out_Satni[indexMjesec],false)), //34
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracunGeneric.Q_cool_Satni[indexMjesec],true)), //35
                 string.Format("{0:0.0000000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracunGeneric.X_e_Satni[indexMjesec],false)), //36
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracunGeneric.H_e_Satni[indexMjesec],false))   //37
            };


            // A new array is built on every call and nothing is cached, so repeated calls reflect
            // the current scheme state and the caller may keep or change the result.
            return Items;
        }

        /// <summary>
        /// Builds the scheme 11 table with the same 25-row structure as the scheme 10 method, but
        /// each row has 35 cells. Cells 0 to 18 form the heating block and cells 19 to 34 form the
        /// cooling block. The scheme must already hold filled hourly arrays for indexMjesec, and an
        /// out-of-range month index throws when the arrays are read.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema11(int indexMjesec)
        {
            float Theta_e_h;
            // Row 24 is reserved for the summary, and rows 0 to 23 are filled by the hour loop.
            string[][] Items = new string[25][];

            // The base reference is used for Q_heater_Satni and Q_cool_Satni, and the derived
            // reference for every member specific to scheme 11.
            ShemaProracunGeneric ShemaProracunGeneric = SelectedVentilacija.MehanickaVentilacija.ShemaProracun;
            // The cast yields null if the selected scheme is not a ShemaProracun11, and the method
            // then throws on its first derived-member read. Callers must match the method to the
            // scheme type.
            ShemaProracun11 ShemaProracun11 = ShemaProracunGeneric as ShemaProracun11;

            // Supplies the hourly heating and cooling air volumes for cells 3 and 22.
            DovedeniZrak DovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            // The operating-hour bounds limit only the averages of the supply temperatures in
            // summary cells 2 and 21.
            int pocetni = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsni = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            // Fixed at 24 hours to match the hourly arrays indexed by sat.
            for (int sat = 0; sat < 24; sat++)
            {
                Theta_e_h = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[sat];

                // The heating block lists the regenerator outlet state, the max-state values, and
                // both heater stages. The per-stage loads sit in cells 16 and 17, and cell 18
                // holds the base Q_heater_Satni. X_max uses three decimals and the other numbers
                // use two, in the current culture. Labels in cells 0 and 19 read, for example,
                // "0-1" at sat = 0. Cell 32 passes the hourly cooling value through
                // OdrediKorigiraniPrikaz_Q_cool, using the month and hour.
                Items[sat] = new string[]
                {
                    sat + "-" + (sat+1) ,//0 
                    string.Format("{0:0.00}",ShemaProracun11.Q_H_Ve_mech_Satni[indexMjesec][sat])   , //1
                    string.Format("{0:0.00}",ShemaProracun11.Theta_mech_sup_H_Satni[indexMjesec][sat])   , //2
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][sat])   , //3
                    string.Format("{0:0.00}",ShemaProracun11.H_reg_out_H_Satni[indexMjesec][sat])   , //4
                    string.Format("{0:0.00}",ShemaProracun11.X_reg_out_H_Satni[indexMjesec][sat])   , //5
                    string.Format("{0:0.000}",ShemaProracun11.X_max_Satni[indexMjesec][sat])   , //6
                    string.Format("{0:0.00}",ShemaProracun11.P_d_max_Satni[indexMjesec][sat])   , //7
                    string.Format("{0:0.00}",ShemaProracun11.Theta_s_max_Satni[indexMjesec][sat])   , //8
                    string.Format("{0:0.00}",ShemaProracun11.H_max_Satni[indexMjesec][sat])   , //9
                    string.Format("{0:0.00}",ShemaProracun11.H_heater1_out_Satni[indexMjesec][sat])   , //10
                    string.Format("{0:0.00}",ShemaProracun11.H_heater1_in_Satni[indexMjesec][sat])   , //11
                    string.Format("{0:0.00}",ShemaProracun11.H_heater2_in_Satni[indexMjesec][sat])   , //12
                    string.Format("{0:0.00}",ShemaProracun11.H_pom_H)   , //13
                    string.Format("{0:0.00}",ShemaProracun11.Delta_h_opt_H_Satni[indexMjesec][sat])   , //14
                    string.Format("{0:0.00}",ShemaProracun11.H_heater2_out_Satni[indexMjesec][sat])   , //15
                    string.Format("{0:0.00}",ShemaProracun11.Q_heater1_Satni[indexMjesec][sat])   , //16
                    string.Format("{0:0.00}",ShemaProracun11.Q_heater2_Satni[indexMjesec][sat])   , //17
                    string.Format("{0:0.00}",ShemaProracunGeneric.Q_heater_Satni[indexMjesec][sat])   , //18

                    sat + "-" + (sat+1) ,//19
                    string.Format("{0:0.00}",ShemaProracun11.Q_C_Ve_mech_Satni[indexMjesec][sat])   , //20
                    string.Format("{0:0.00}",ShemaProracun11.Theta_mech_sup_C_Satni[indexMjesec][sat])   , //21
                    string.Format("{0:0.00}",DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][sat])   , //22

                    string.Format("{0:0.00}",ShemaProracun11.H_reg_out_C_Satni[indexMjesec][sat])   , //23
                    string.Format("{0:0.00}",ShemaProracun11.X_reg_out_C_Satni[indexMjesec][sat])   , //24
                    string.Format("{0:0.00}",ShemaProracun11.H_cool_in_Satni[indexMjesec][sat])   , //25
                    string.Format("{0:0.00}",ShemaProracun11.Delta_h_opt_C_Satni[indexMjesec][sat])   , //26
                    string.Format("{0:0.00}",ShemaProracun11.M_Satni[indexMjesec][sat])   , //27
                    string.Format("{0:0.00}",ShemaProracun11.H_pom_C)   , //28
                    string.Format("{0:0.00}",ShemaProracun11.H_need_Satni[indexMjesec][sat])   , //29
                    string.Format("{0:0.00}",ShemaProracun11.H_out_Satni[indexMjesec][sat])   , //30
                    string.Format("{0:0.00}",ShemaProracun11.Q_h_c_Satni[indexMjesec][sat]), //31
                    string.Format("{0:0.00}",OdrediKorigiraniPrikaz_Q_cool(ShemaProracunGeneric.Q_cool_Satni[indexMjesec][sat],indexMjesec,sat)), //32
                    string.Format("{0:0.00}",ShemaProracun11.H_contr_Satni[indexMjesec][sat])   , //33
                    string.Format("{0:0.00}",ShemaProracun11.H_cool_out_Satni[indexMjesec][sat])  //34
                };
            }

            // The summary keeps all 35 positions, with empty labels in cells 0 and 19. The load
            // columns 1, 16, 17, 18, 20, 31 and 32 are totals, the scalars H_pom_H (13) and
            // H_pom_C (28) are copied, and the rest are averages. Theta_s_max in cell 8 is
            // averaged over the whole day with flag true and no hour bounds. Only cells 2 and 21
            // use pocetni and zavrsni. Cell 32 totals the raw Q_cool_Satni values rather than the
            // hourly display values.
            Items[24] = new string[]
            {
                "",//0
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun11.Q_H_Ve_mech_Satni[indexMjesec],true)), //1
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.Theta_mech_sup_H_Satni[indexMjesec],pocetni,zavrsni,true)) ,  //2
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec],false)), //3
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_reg_out_H_Satni[indexMjesec],false)), //4
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.X_reg_out_H_Satni[indexMjesec],false)), //5
                 string.Format("{0:0.000}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.X_max_Satni[indexMjesec],false)), //6
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.P_d_max_Satni[indexMjesec],false)), //7
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.Theta_s_max_Satni[indexMjesec],true)), //8
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_max_Satni[indexMjesec],false)), //9
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_heater1_out_Satni[indexMjesec],false)), //10
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_heater1_in_Satni[indexMjesec],false)), //11
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_heater2_in_Satni[indexMjesec],false)), //12
                 string.Format("{0:0.00}",ShemaProracun11.H_pom_H), //13
                  string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.Delta_h_opt_H_Satni[indexMjesec],false)), //14
                  string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_heater2_out_Satni[indexMjesec],false)), //15
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun11.Q_heater1_Satni[indexMjesec],true)), //16
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun11.Q_heater2_Satni[indexMjesec],true)), //17
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracunGeneric.Q_heater_Satni[indexMjesec],true)), //18
                

                "", //19
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun11.Q_C_Ve_mech_Satni[indexMjesec],true)), //20
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.Theta_mech_sup_C_Satni[indexMjesec],pocetni,zavrsni,true)) ,  //21
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(DovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec],false)), //22

                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_reg_out_C_Satni[indexMjesec],false)), //23
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.X_reg_out_C_Satni[indexMjesec],false)), //24
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_cool_in_Satni[indexMjesec],false)), //25
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.Delta_h_opt_C_Satni[indexMjesec],false)), //26
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.M_Satni[indexMjesec],false)), //27
                 string.Format("{0:0.00}",ShemaProracun11.H_pom_C), //28
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_need_Satni[indexMjesec],false)), //29
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_out_Satni[indexMjesec],false)), //30
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracun11.Q_h_c_Satni[indexMjesec],true)), //31
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajUkupnuVrijednost(ShemaProracunGeneric.Q_cool_Satni[indexMjesec],true)), //32
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_contr_Satni[indexMjesec],false)), //33
                 string.Format("{0:0.00}",Basics.SharedGlobals.IzracunajProsjecnuVrijednost(ShemaProracun11.H_cool_out_Satni[indexMjesec],false))   //34

            };


            // Returns a new array on every call, so the caller owns it and no state is kept
            // between calls.
            return Items;
        }
    }
}
