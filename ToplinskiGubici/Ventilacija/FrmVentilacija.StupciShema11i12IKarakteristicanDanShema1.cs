/*
 * Builds the grid column layouts for mechanical ventilation schemes 11 and 12, and produces the
 * table of hourly values for scheme 1 for a chosen month. The two NapraviStupce methods only
 * append column headers to dgvMehanickaVentilacija. Each layout has two colour-coded blocks,
 * heating then cooling, and each block opens with its own hour column.
 * GetKarakteristicanDan_Shema1 reads hourly arrays from the selected ventilation's ShemaProracun1,
 * DovedeniZrak and ProtokRecirkulacijskogZraka objects and from the city's hourly temperatures. It
 * formats them as two-decimal strings and adds a closing row built by SharedGlobals helpers. The
 * column builders and the row builder share no state beyond the selected ventilation and the grid.
 */
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.ToplinskiGubici.Ventilacija;
using SharedUI;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// Appends 35 columns: 19 heating columns in BojaStupcaPeriodaGrijanja, then 16 cooling
        /// columns in BojaStupcaPeriodaHladenja. Columns.Add always appends, so calling this on a
        /// grid that already has columns doubles the layout. The caller must clear the grid before
        /// switching schemes. Any code that fills cells by position depends on this exact order, so
        /// inserting or moving a column here shifts every later cell.
        /// </summary>
        private void NapraviStupce_Shema11()
        {
            // Each msg local holds the full description with units for one column. The locals are
            // passed as the third argument of CreateColumnHeader in the same numeric order. msg1
            // to msg18 serve the heating block and msg19 to msg33 serve the cooling block.
            string msg1 = "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]";
            string msg2 = "Temperatura ubacivanog zraka u režimu grijanja [°C]";
            string msg3 = "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].";
            string msg4 = "Entalpija zraka na izlazu iz regeneratora [kJ/kg].";
            string msg5 = "Vlažnost zraka na izlazu iz regeneratora [kg/kg].";
            // msg6 to msg9 describe the humidifier limit chain: maximum humidity, its vapour
            // partial pressure, the saturation temperature at that pressure, and the enthalpy at
            // that humidity.
            string msg6 = "Maksimalna vlažnost zraka na izlazu iz ovlaživača [kg/kg].";
            string msg7 = "Parcijalni tlak vodene pare za maksimalnu vlažnost [Pa].";
            string msg8 = "Temperatura zasićenja za parcijalni tlak kod maksimalne vlažnosti [°C].";
            string msg9 = "Entalpija zraka kod maksimalne vlažnosti [kJ/kg].";
            // msg10 to msg12 and msg15 to msg17 cover two heaters, each with its own enthalpies
            // and energy; msg18 is their combined heating energy.
            string msg10 = "Entalpija na izlazu iz grijača 1 [kJ/kg].";
            string msg11 = "Entalpija na ulazu u grijač 1 [kJ/kg].";
            string msg12 = "Entalpija na ulazu u grijač 2 [kJ/kg].";
            string msg13 = "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]";
            string msg14 = "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]";
            string msg15 = "Entalpija na izlazu iz grijača 2 [kJ/kg].";
            string msg16 = "Toplinska energija grijača 1 predana prostoru [kWh].";
            string msg17 = "Toplinska energija grijača 2 predana prostoru [kWh].";
            string msg18 = "Toplinska energija za grijanje predana prostoru [kJ/kg]";
            // The cooling descriptions start here. msg21 to msg23 repeat the texts of msg3 to msg5
            // because the cooling block shows the same supply and regenerator quantities for the
            // cooling regime.
            string msg19 = "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]";
            string msg20 = "Temperatura ubacivanog zraka u režimu hlađenja [°C]";
            string msg21 = "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].";
            string msg22 = "Entalpija zraka na izlazu iz regeneratora [kJ/kg].";
            string msg23 = "Vlažnost zraka na izlazu iz regeneratora [kg/kg].";
            string msg24 = "Entalpija zraka na ulazu u hladnjak [kJ/kg].";
            string msg25 = "Potrebna razlika entalpija uslijed toplinskog opterećenja (transmisija infiltracija, sunce, ljudi, uređaji, rasvjeta) [kJ/kg].";
            string msg26 = "Nagib pravca hlađenja [kJ/kg].";
            string msg27 = "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]";
            string msg28 = "Potrebna entalpija ubacivanja [kJ/kg].";
            string msg29 = "Entalpija na izlazu iz grijača ili hladnjaka [kJ/kg]";
            string msg30 = "Toplinska energija za grijanje ili hlađenje [kWh].";
            string msg31 = "Toplinska energija za hlađenje predana prostoru [kWh].";
            string msg32 = "Kontrolna entalpija [kJ/kg]";
            string msg33 = "Entalpija zraka na izlazu hladnjaka [kJ/kg]";

            // The heating block starts with an hour column of width 40. Most value columns use
            // width 60, and the volume-flow columns use 80.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaGrijanja));
            // The header text carries subscript and superscript tags together with the unit, while
            // the longer description goes in the third argument.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, msg1, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, msg2, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, msg3, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>reg,out,H</sub> [kJ/kg]", 60, msg4, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x <sub>reg,out,H</sub> [kg/kg]", 60, msg5, this.BojaStupcaPeriodaGrijanja));
            // From this column through h_max, the columns follow the order of the humidifier limit
            // chain in msg6 to msg9.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>max</sub> [kg/kg]", 60, msg6, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("p <sub>d,max</sub> [Pa]", 60, msg7, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>s,max</sub> [°C]", 60, msg8, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>max</sub> [kJ/kg]", 60, msg9, this.BojaStupcaPeriodaGrijanja));
            // The heater columns come in outlet, inlet, inlet, outlet order for heaters 1 and 2,
            // matching msg10, msg11, msg12 and msg15. Target-enthalpy and loss-difference columns
            // sit between heater 2's inlet and outlet.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>heater1,out</sub> [kJ/kg]", 60, msg10, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>heater1,in</sub> [kJ/kg]", 60, msg11, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>heater2,in</sub> [kJ/kg]", 60, msg12, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>pom,H</sub> [kJ/kg]", 60, msg13, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt,H</sub> [kJ/kg]", 60, msg14, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>heater2,out</sub> [kJ/kg]", 60, msg15, this.BojaStupcaPeriodaGrijanja));
            // Energy columns for heater 1 and heater 2, followed by their total in the last
            // heating column.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>heater1</sub> [kJ/kg]", 60, msg16, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>heater2</sub> [kJ/kg]", 60, msg17, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, msg18, this.BojaStupcaPeriodaGrijanja));
            // The colour switches here, marking the first cooling column. Because the cooling
            // block opens with its own hour column, every row shows the hour twice.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, msg19, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, msg20, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, msg21, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>reg,out,C</sub> [kJ/kg]", 60, msg22, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x <sub>reg,out,C</sub> [kg/kg]", 60, msg23, this.BojaStupcaPeriodaHladenja));
            // The cooling path runs from the cooler inlet enthalpy through the load difference,
            // the slope m (width 70) and the target enthalpy, to the required supply enthalpy.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>cool,in</sub> [kJ/kg]", 60, msg24, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh <sub>opt</sub> [kJ/kg]", 60, msg25, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, msg26, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, msg27, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>need</sub> [kJ/kg]", 60, msg28, this.BojaStupcaPeriodaHladenja));
            // h_out, Q_h/c and h_contr handle the case where the outlet device may either heat or
            // cool, as msg29 and msg30 describe.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>out</sub> [kJ/kg]", 60, msg29, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>h/c</sub>[kWh]", 60, msg30, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>cool</sub> [kWh]", 60, msg31, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>contr</sub> [kJ/kg]", 60, msg32, this.BojaStupcaPeriodaHladenja));
            // The last column is the cooler outlet enthalpy. The cooling block ends here, giving
            // 16 columns.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, msg33, this.BojaStupcaPeriodaHladenja));
        }

        /// <summary>
        /// Appends 31 columns: 13 heating and 18 cooling. Compared with scheme 11, the heating
        /// block drops the humidifier limit chain and the two-heater columns, and instead adds a
        /// steam humidifier enthalpy difference, a single heater and a steam energy column. The
        /// cooling block gains a humidifier difference column and a final cooler-outlet humidity
        /// column. The same append-only rule applies: clear the grid first, and keep any positional
        /// row filling in step with this order.
        /// </summary>
        private void NapraviStupce_Shema12()
        {
            string msg1 = "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]";
            string msg2 = "Temperatura ubacivanog zraka u režimu grijanja [°C]";
            string msg3 = "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].";
            string msg4 = "Entalpija zraka na izlazu iz regeneratora [kJ/kg].";
            string msg5 = "Vlažnost zraka na izlazu iz regeneratora [kg/kg].";
            // msg6 and msg12 concern the steam humidifier in heating mode; msg24 is the matching
            // humidifier enthalpy difference on the cooling side.
            string msg6 = "Razlika entalpija na ovlaživaču (satni podaci) [kJ/kg].";
            string msg7 = "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]";
            string msg8 = "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]";
            string msg9 = "Entalpija zraka na izlazu iz ovlaživača [kJ/kg]";
            string msg10 = "Entalpija zraka na izlazu iz grijača [kJ/kg]";
            string msg11 = "Toplinska energija za grijanje predana prostoru [kJ/kg]";
            string msg12 = "Toplinska energija na parnom ovlaživaču [kWh]";
            // Cooling descriptions begin at msg13. msg15 to msg17 repeat msg3 to msg5 for the
            // cooling regime.
            string msg13 = "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]";
            string msg14 = "Temperatura ubacivanog zraka u režimu hlađenja [°C]";
            string msg15 = "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].";
            string msg16 = "Entalpija zraka na izlazu iz regeneratora [kJ/kg].";
            string msg17 = "Vlažnost zraka na izlazu iz regeneratora [kg/kg].";
            string msg18 = "Entalpija zraka na ulazu u hladnjak [kJ/kg].";
            string msg19 = "Potrebna razlika entalpija uslijed toplinskog opterećenja (transmisija infiltracija, sunce, ljudi, uređaji, rasvjeta) [kJ/kg].";
            string msg20 = "Nagib pravca hlađenja [kJ/kg].";
            string msg21 = "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]";
            string msg22 = "Potrebna entalpija ubacivanja [kJ/kg].";
            string msg23 = "Entalpija na izlazu iz grijača ili hladnjaka [kJ/kg]";
            string msg24 = "Razlika entalpija na ovlaživaču [kJ/kg]";
            string msg25 = "Toplinska energija za grijanje ili hlađenje [kWh].";
            string msg26 = "Toplinska energija za hlađenje predana prostoru [kWh].";
            string msg27 = "Kontrolna entalpija [kJ/kg]";
            string msg28 = "Entalpija zraka na izlazu hladnjaka [kJ/kg]";
            string msg29 = "Apsolutna vlažnost na izlazu iz hladnjaka [kJ/kg]";

            // The heating block opens with the width-40 hour column; the flow column below gets
            // width 80.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, msg1, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, msg2, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, msg3, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>reg,out,H</sub> [kJ/kg]", 60, msg4, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x <sub>reg,out,H</sub> [kg/kg]", 60, msg5, this.BojaStupcaPeriodaGrijanja));
            // The steam humidifier difference sits between the regenerator outputs and the target
            // enthalpy. This places the humidifier step before the heater columns.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>steam</sub> [kJ/kg]", 60, msg6, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>pom,H</sub> [kJ/kg]", 60, msg7, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt,H</sub> [kJ/kg]", 60, msg8, this.BojaStupcaPeriodaGrijanja));
            // The humidifier outlet enthalpy comes before the heater outlet. The order follows the
            // air path described in msg9 and msg10.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>mech,sup</sub> [kJ/kg]", 60, msg9, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater,out</sub> [kJ/kg]", 60, msg10, this.BojaStupcaPeriodaGrijanja));
            // The heater energy column and the steam energy column close the heating block, giving
            // 13 columns.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, msg11, this.BojaStupcaPeriodaGrijanja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>steam</sub> [kWh]", 60, msg12, this.BojaStupcaPeriodaGrijanja));
            // The colour changes to BojaStupcaPeriodaHladenja here, and the cooling block opens
            // with its own hour column.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, msg13, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, msg14, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, msg15, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>reg,out,C</sub> [kJ/kg]", 60, msg16, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x <sub>reg,out,C</sub> [kg/kg]", 60, msg17, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>cool,in</sub> [kJ/kg]", 60, msg18, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh <sub>opt</sub> [kJ/kg]", 60, msg19, this.BojaStupcaPeriodaHladenja));
            // The slope column m again uses width 70, as in scheme 11.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, msg20, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, msg21, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>need</sub> [kJ/kg]", 60, msg22, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>out</sub> [kJ/kg]", 60, msg23, this.BojaStupcaPeriodaHladenja));
            // This column is the extra one compared with scheme 11's cooling block. It sits
            // between h_out and Q_h/c, so every later cooling column is one position further
            // right.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>hsteam</sub> [kJ/kg]", 60, msg24, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>h/c</sub>[kWh]", 60, msg25, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>cool</sub> [kWh]", 60, msg26, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>contr</sub> [kJ/kg]", 60, msg27, this.BojaStupcaPeriodaHladenja));
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, msg28, this.BojaStupcaPeriodaHladenja));
            // The final column is the cooler-outlet absolute humidity, the 31st column overall.
            dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x<sub>cool,out</sub> [kJ/kg]", 60, msg29, this.BojaStupcaPeriodaHladenja));
        }


        /// <summary>
        /// Returns 25 string rows for month index indexMjesec: rows 0 to 23 hold one hour each, and
        /// row 24 holds the summary. Each row has 20 cells: 10 heating cells then 10 cooling cells,
        /// and each half starts with an hour label. indexMjesec must be a valid first index for
        /// every hourly jagged array read here, and each month's inner array needs at least 24
        /// entries. Nothing is cached, so every call rereads the current calculation state.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema1(int indexMjesec)
        {
            // theta holds the city's temperature for the current hour. It is read once per hour
            // and written into both the heating half and the cooling half of the row.
            float theta;
            // The outer array has 24 hourly slots plus slot 24 for the summary. Each inner array
            // is created when its row is built.
            string[][] podaci = new string[25][];
            // The as-cast yields null when the selected scheme is not a ShemaProracun1, and the
            // first member access in the loop would then throw NullReferenceException. Call this
            // only while scheme 1 is the active calculation.
            ShemaProracun1 shemaProracun = SelectedVentilacija.MehanickaVentilacija.ShemaProracun as ShemaProracun1;
            // DovedeniZrak supplies the total supply-air volume flows for both the heating and
            // cooling regimes.
            DovedeniZrak dovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            // The operating-hour bounds are used only in the summary row, for the two
            // supply-temperature cells. Every other summary cell takes the whole month array.
            int pocetniSatRada = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsniSatRada = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            // The loop always runs 24 times regardless of operating hours. Hours outside operation
            // still get rows showing whatever the arrays contain.
            for (int i = 0; i < 24; i++)
            {
                // The temperatures come through the logNewProject.Instance singleton, so the
                // project's Grad and its TemperatureSatni must be loaded before calling.
                theta = Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

                // The hour label is built as i + "-" + (i + 1), so i = 0 gives "0-1" and i = 23
                // gives "23-24". string.Format without a provider uses the current culture, so
                // 3.456 prints as "3.46", or "3,46" under a Croatian culture. Theta_int_H and
                // Theta_int_C are single values repeated in every row.
                podaci[i] = new string[] {
                i + "-" + (i + 1),
                string.Format("{0:0.00}", shemaProracun.Q_H_Ve_mech_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", shemaProracun.Theta_mech_sup_H_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", shemaProracun.Theta_int_H),
                string.Format("{0:0.00}", theta),
                string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", shemaProracun.H_mech_sup_H_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec][i]),
                i + "-" + (i + 1),
                string.Format("{0:0.00}", shemaProracun.Q_C_Ve_mech_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", shemaProracun.Theta_mech_sup_C_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", shemaProracun.Theta_int_C),
                string.Format("{0:0.00}", theta),
                string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_int_C_Theta_mech_sup_C_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_C_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", shemaProracun.H_mech_sup_C_Satni[indexMjesec][i]),
                string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[indexMjesec][i])
            };
            }


            // k = 24 is the summary slot, the only index the loop leaves unfilled.
            int k = 24;

            // The summary row mirrors the hourly row cell by cell, with empty strings in place of
            // the hour labels. The Q cells use IzracunajUkupnuVrijednost. The supply-temperature
            // cells use the IzracunajProsjecnuVrijednost overload that also takes the
            // operating-hour bounds. Other cells use the shorter overloads on the whole month
            // array. Theta_int values are written unchanged. Adding or moving a cell here needs
            // the matching change in the hourly row, or the columns misalign.
            podaci[k] = new string[] {
           "",
           string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun.Q_H_Ve_mech_Satni[indexMjesec], true)),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun.Theta_mech_sup_H_Satni[indexMjesec], pocetniSatRada, zavrsniSatRada, true)),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec]) ),
           string.Format("{0:0.00}", shemaProracun.Theta_int_H),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
            string.Format("{0:0.00}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec], true)),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec])),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun.H_mech_sup_H_Satni[indexMjesec])),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec]) ),
           "",
           string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun.Q_C_Ve_mech_Satni[indexMjesec], true)),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun.Theta_mech_sup_C_Satni[indexMjesec], pocetniSatRada, zavrsniSatRada, true)),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec])),
           string.Format("{0:0.00}", shemaProracun.Theta_int_C),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_int_C_Theta_mech_sup_C_Satni[indexMjesec], true)),
           string.Format("{0:0.00}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_C_Satni[indexMjesec])),
           string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun.H_mech_sup_C_Satni[indexMjesec])),
           string.Format("{0:0.00}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[indexMjesec]))
           };

            // The returned array is newly allocated on every call, so the caller may keep or
            // change it freely.
            return podaci;
        }
    }
}
