/*
 * Builds the column layout of the dgvMehanickaVentilacija grid for two ventilation schemes, 9 and
 * 10, as two methods of the partial FrmVentilacija form. Each method appends a heating block
 * followed by a cooling block. Heating columns get BojaStupcaPeriodaGrijanja and cooling columns
 * get BojaStupcaPeriodaHladenja. Every column is made by DataGridViewHelper.CreateColumnHeader
 * from a header with sub/superscript tags, a number, a Croatian description and that colour.
 * Neither method clears the grid, so existing columns stay and these are added after them; the
 * indices in the comments below count from an empty grid. Scheme 9 yields 41 columns and scheme 10
 * yields 38, and a value placed by index lands in the column at that position.
 */
using BasicLibrary;
using Basics;
using SharedUI;
using System.Windows.Forms;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// Scheme 9 layout: 22 heating columns at indices 0–21, then 19 cooling columns at 22–40.
        /// Columns.Add appends, so the order of these calls alone fixes each column's index.
        /// Inserting, removing or reordering one call shifts every column after it, in both blocks.
        /// </summary>
        private void NapraviStupce_Shema9()
        {
            // Index 0 holds the hour of the heating row. Its description is empty, and its number,
            // 40, is used only on the two Sat columns of each scheme; the other columns get 60, 70
            // or 80.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaGrijanja));
            // Indices 1–6 are the heating prefix that scheme 10 repeats: the hourly heat need from
            // mechanical ventilation, supply air temperature, total supply flow (the only 80),
            // zone and outdoor temperatures, and enthalpy after the recuperator at index 6.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>rek,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz rekuperatora [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 7–10 form a chain, as the bracketed arguments in the headers show. They hold
            // the maximum humidity x max at the humidifier outlet, the vapour partial pressure p
            // d,max for that humidity, the saturation temperature for that pressure, and the
            // enthalpy h max at that humidity.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x<sub>max</sub> [kg/kg]", 60, "Maksimalna vlažnost zraka na izlazu ovlaživača [kg/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("p<sub>d,max</sub> (x<sub>max</sub>) [Pa]", 60, "Parcijalni tlak vodene pare za maksimalnu vlažnost [Pa]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>s,max</sub> (p<sub>d,max</sub>) [°C]", 60, "Temperatura zasićenja za parcijalni tlak kod maksimalne vlažnosti [°C]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>max</sub> (p<sub>d,max</sub>) [kJ/kg]", 60, "Entalpija zraka kod maksimalne vlažnosti [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 11–14 hold outlet then inlet enthalpy for heater 1, then the same pair for
            // heater 2; scheme 10 has only a single heater outlet column.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater1,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz grijača 1 [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater1,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u grijač 1 [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater2,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu iz grijača 2 [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater2,in</sub> [kJ/kg]", 60, "Entalpija zraka na ulazu u grijač 2 [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Index 15 is the target supply enthalpy h pom and index 16 the enthalpy difference Δh
            // opt needed to cover heat losses; scheme 10 places the same pair at 8 and 9.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 17–19 give the energy of heater 1, of heater 2 and Q heater, each with a kWh
            // header.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater1</sub> [kWh]", 60, "Toplinska energija grijača 1 predana prostoru [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater2</sub> [kWh]", 60, "Toplinska energija grijača 2 predana prostoru [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, "Toplinska energija za grijanje predana prostoru [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 20 and 21 close the heating block with the outdoor absolute humidity and
            // outdoor enthalpy from the hourly data; every block in both schemes ends with this
            // pair.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaGrijanja));
            // Index 22 starts the cooling block, where the colour switches to
            // BojaStupcaPeriodaHladenja. Header texts such as Sat, θ e, X e and h e repeat those
            // of the heating block, so only position or colour tells a heating column from a
            // cooling one.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaHladenja));
            // Indices 23–28 mirror heating indices 1–6, with C subscripts for the cooling period.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>rek,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz rekuperatora [kJ/kg].", this.BojaStupcaPeriodaHladenja));
            // Indices 29–34 hold cooler inlet enthalpy, Δh opt, the cooling-line slope m, target
            // supply enthalpy h pom,C, required supply enthalpy h need, and the outlet enthalpy of
            // heater or cooler h out.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u hladnjak [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, "Nagib pravca hlađenja [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>need</sub> [kJ/kg]", 60, "Potrebna entalpija ubacivanja [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz grijača ili hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            // Index 35, Q h/c, is the last cooling column whose position within the block matches
            // scheme 10; after it scheme 10 inserts two steam columns.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>h/c</sub> [kJ/kg]", 60, "Toplinska energija za grijanje ili hlađenje [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            // Indices 36–40 hold the control enthalpy h contr, the cooler outlet enthalpy and Q
            // cool, then X e and h e at 39 and 40. Index 40 is the last column of scheme 9.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>contr</sub> [kJ/kg]", 60, "Kontrolna entalpija [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>cool</sub> [kWh]", 60, "Toplinska energija za hlađenje predana prostoru [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaHladenja));
        }

        /// <summary>
        /// Scheme 10 layout: 16 heating columns at indices 0–15 and 22 cooling columns at 16–37, 38
        /// in all. Compared with scheme 9, the heating block has no second heater or humidity chain
        /// but has steam-humidifier columns, and the cooling block gains steam and outlet-humidity
        /// columns. As a result the cooling Sat column moves from index 22 to 16.
        /// </summary>
        private void NapraviStupce_Shema10()
        {
            // Indices 0–6 repeat scheme 9's heating prefix call for call.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>rek,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz rekuperatora [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Index 7, Δ h,steam, is the enthalpy difference across the humidifier; it follows the
            // recuperator outlet directly, where scheme 9 puts x max.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δ<sub>h,steam</sub> [kJ/kg]", 60, "Razlika entalpija na ovlaživaču [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 8 and 9 are h pom and Δh opt, the pair that scheme 9 places at 15 and 16.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 10 and 11 hold h mech,sup and the outlet enthalpy of the single heater.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>mech,sup</sub> [kg/kg]", 60, "Maksimalna vlažnost zraka na izlazu ovlaživača [kg/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu iz grijača [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 12 and 13 put Q heater and Q steam side by side, the heater and humidifier
            // energies of this scheme.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, "Toplinska energija za grijanje predana prostoru [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>steam</sub> [kWh]", 60, "Toplinska energija za grijanje predana prostoru [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
            // Indices 14 and 15 close the heating block with the outdoor humidity and enthalpy
            // pair.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaGrijanja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaGrijanja));
            // Index 16 starts the cooling block. Its positions 0–13 within the block, Sat through
            // Q h/c, follow the same sequence of quantities as scheme 9's cooling block. Their
            // absolute indices are 6 lower than in scheme 9: for example, Q h/c is at 29 here and
            // at 35 in scheme 9.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>rek,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz rekuperatora [kJ/kg].", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u hladnjak [°C]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, "Nagib pravca hlađenja [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>need</sub> [kJ/kg]", 60, "Potrebna entalpija ubacivanja [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz grijača ili hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>h/c</sub> [kJ/kg]", 60, "Toplinska energija za grijanje ili hlađenje [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            // Indices 30 and 31, Δh hsteam and Q steam, have no counterpart in scheme 9's cooling
            // block. They push h contr and h cool,out to positions 16 and 17 within the block
            // (absolute 32 and 33), instead of 14 and 15.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>hsteam</sub> [kJ/kg]", 60, "Razlika entalpija na ovlaživaču [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>steam</sub> [kWh]", 60, "Toplinska energija na parnom ovlaživaču [kWh]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>contr</sub> [kJ/kg]", 60, "Kontrolna entalpija [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            // Index 34, x cool,out, is also extra. It places Q cool three positions later within
            // the block than in scheme 9, at absolute 35.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x<sub>cool,out</sub> [kJ/kg]", 60, "Apsolutna vlažnost na izlazu iz hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>cool</sub> [kWh]", 60, "Toplinska energija za hlađenje predana prostoru [kJ/kg]", this.BojaStupcaPeriodaHladenja));
            // X e and h e sit at indices 36 and 37, and 37 is the last column, so a row for this
            // scheme spans 38 cells.
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaHladenja));
            this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaHladenja));

        }
    }
}
