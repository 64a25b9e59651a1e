/*
 * Defines the grid column layouts on dgvMehanickaVentilacija for mechanical ventilation schemes 3
 * and 4, which share one layout, and for scheme 5. Each method appends headers through
 * DataGridViewHelper.CreateColumnHeader in two blocks: heating in BojaStupcaPeriodaGrijanja and
 * cooling in BojaStupcaPeriodaHladenja. Each block opens with an hour column of width 40.
 * Descriptions are passed inline as the third argument. Nothing is cleared here, so the caller
 * must empty the grid before building a new layout, and any code that fills cells by position must
 * follow these exact orders.
 */
using Basics;
using BasicLibrary;
using SharedUI;
using System.Windows.Forms;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : BasicLibrary.CommonFormElements
    {
        /// <summary>
        /// Appends 33 columns: 17 heating and 16 cooling. Schemes 3 and 4 share this layout, so
        /// changing a column affects both. The heating block adds interior and outdoor
        /// temperatures, their difference, a single heater's enthalpies and energy, and the
        /// recirculation columns h_M,H, h_mech,sup,H and V_mech,rec,H. The cooling block includes
        /// supply humidity x_mech,sup,C and minimum enthalpy h_s,min. Both blocks end with outdoor
        /// humidity X_e and enthalpy h_e; X_e is width 60 in heating and 70 in cooling.
        /// </summary>
        private void NapraviStupce_Shema3_Shema4()
        {
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Δθ<sub></sub> [°C]", 60, "Razlika ubacivanog zraka i unutarnje temperature zone u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater,in</sub> [kJ/kg]", 60, "Entalpija zraka na ulazu u grijač [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,H</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu iz grijača [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, "Toplinska energija za grijanje predana prostoru [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>M,H</sub> [kJ/kg]", 60, "Pomoćna entalpija u periodu grijanja [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>mech,sup,H</sub> [kJ/kg]", 60, "Entalpija ubacivanog zraka u periodu grijanja [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,rec,H</sub> [m<sup>3</sup>/h]", 60, "Volumni protok recirkulacijskog zraka u periodu grijanja [m3/h]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 60, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", BojaStupcaPeriodaGrijanja));


            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u hladnjak [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, "Nagib pravca hlađenja [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("x<sub>mech,sup,C</sub> [kg/kg]", 60, "Vlažnost ubacivanog zraka [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>s,min</sub> [kJ/kg]", 60, "Minimalna entalpija zraka (za temperaturu rashladne vode) [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu hladnjaka [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>cool</sub> [kWh]", 60, "Toplinska energija za hlađenje predana prostoru [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", BojaStupcaPeriodaHladenja));
        }
        /// <summary>
        /// Appends 39 columns: 21 heating and 18 cooling. The heating block carries the humidifier
        /// limit chain (x_max, p_d,max, θ_s,max, h_max), two heaters each with outlet and inlet
        /// enthalpies, the target and loss enthalpies, per-heater energies and their total. The
        /// cooling block adds h_need, h_out, Q_h/c and control enthalpy h_contr before the cooler
        /// outlet and its energy. Both blocks end with X_e at width 70 and h_e at width 60, and
        /// flow columns keep width 80.
        /// </summary>
        private void NapraviStupce_Shema5()
        {
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("x<sub>max</sub> [kJ/kg]", 60, "Maksimalna vlažnost zraka na izlazu ovlaživača [kg/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("p<sub>d,max</sub>(x<sub>max</sub>) [kJ/kg]", 60, "Parcijalni tlak vodene pare za maksimalnu vlažnost [Pa]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>s,max</sub>(p<sub>d,max</sub>) [kJ/kg]", 60, "Temperatura zasićenja za parcijalni tlak kod maksimalne vlažnosti [°C]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>max</sub> [kJ/kg]", 60, "Entalpija zraka kod maksimalne vlažnosti [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater1,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz grijača 1 [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater1,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u grijač 1 [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater2,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu iz grijača 2 [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater2,in</sub> [kJ/kg]", 60, "Entalpija zraka na ulazu u grijač 2 [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater1</sub> [kWh]", 60, "Toplinska energija grijača 1 predana prostoru [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater2</sub> [kWh]", 60, "Toplinska energija grijača 2 predana prostoru [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, "Toplinska energija za grijanje predana prostoru [kJ/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", BojaStupcaPeriodaGrijanja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", BojaStupcaPeriodaGrijanja));



            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u hladnjak [°C]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, "Nagib pravca hlađenja [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>need</sub> [kJ/kg]", 60, "Potrebna entalpija ubacivanja [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz grijača ili hladnjaka [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>h/c</sub> [kJ/kg]", 60, "Toplinska energija za grijanje ili hlađenje [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>contr</sub> [kJ/kg]", 60, "Kontrolna entalpija [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu hladnjaka [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>cool</sub> [kWh]", 60, "Toplinska energija za hlađenje predana prostoru [kJ/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", BojaStupcaPeriodaHladenja));
            ((this.dgvMehanickaVentilacija)).Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", BojaStupcaPeriodaHladenja));
        }
    }
}
