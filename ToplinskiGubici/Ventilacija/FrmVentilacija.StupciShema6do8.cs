/*
 * Builds the column layout of the mechanical ventilation grid dgvMehanickaVentilacija for schema 6
 * and for schemas 7 and 8, one method per layout. Each method adds a heating block of columns in
 * BojaStupcaPeriodaGrijanja and then a cooling block in BojaStupcaPeriodaHladenja, all created
 * through DataGridViewHelper.CreateColumnHeader. Each call passes four arguments: the header text
 * with sub and sup markup, a width in pixels, a Croatian description with units, and the block
 * colour. Columns.Add appends, so a column's index depends only on how many columns are already in
 * the grid and on the order of the calls here.
 */
#region Using directives
using Basics;
using BasicLibrary;
using SharedUI;
using System.Windows.Forms;
#endregion Using directives

namespace ToplinskiGubici.Ventilacija
{
  public partial class FrmVentilacija : CommonFormElements
  {
    #region methods

    /// <summary>
    /// Appends 36 columns: 15 for the heating period and then 21 for the cooling period. This
    /// layout includes the steam humidifier quantities. Nothing is cleared first, so calling it on
    /// a grid that already has columns leaves the old columns in front and shifts every new index
    /// by their count.
    /// </summary>
    private void NapraviStupce_Shema6()
    {
      // Each block opens with an hour column, 40 pixels wide, with an empty description. Here it
      // is column 0 when the grid starts empty.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaGrijanja));
      // In the heating block, the hourly energy demand, supply temperature, supply airflow and the
      // two temperatures come first. The airflow column is widened to 80 pixels because its header
      // text is longer.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaGrijanja));
      // The heating columns follow the air through the humidifier and heater as enthalpies: the
      // steam enthalpy rise, the target room enthalpy, the required enthalpy difference, the
      // humidifier outlet and the heater outlet. The two energies, Q heater and Q steam, come
      // after them.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>steam</sub> [kJ/kg]", 60, "Razlika entalpija na ovlaživaču [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>mech,sup</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu iz ovlaživača [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu iz grijača [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, "Toplinska energija grijača predana prostoru [kWh]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>steam</sub> [kWh]", 60, "Toplinska energija na parnom ovlaživaču [kWh]", this.BojaStupcaPeriodaGrijanja));
      // The outdoor absolute humidity and outdoor enthalpy close each heating block as hourly
      // input data. The humidity column is 70 pixels wide.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaGrijanja));

      // The cooling block starts right after the 15 heating columns, so its hour column has index
      // 15 on an empty grid. Only the colour argument marks which period a column belongs to,
      // because the first six headers repeat the heating ones with C in place of H.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaHladenja));
      // The cooling block follows the air through the cooler. The columns run from the inlet
      // enthalpy and required difference to the slope m of the cooling line, the target enthalpy
      // and h need. The m column is 70 pixels wide.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u hladnjak [°C]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      // The header gives the slope m the unit kJ/kg. The column is 70 pixels wide like the
      // humidity columns.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, "Nagib pravca hlađenja [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>need</sub> [kJ/kg]", 60, "Potrebna entalpija ubacivanja [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz grijača ili hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      // In this schema the cooling block also has steam humidifier columns, Δh steam and Q steam.
      // These are followed by the combined heating or cooling energy, a control enthalpy, and the
      // cooler outlet state.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>steam</sub> [kJ/kg]", 60, "Razlika entalpija na ovlaživaču [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>steam</sub> [kWh]", 60, "Toplinska energija na parnom ovlaživaču [kWh]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>h/c</sub> [kJ/kg]", 60, "Toplinska energija za grijanje ili hlađenje [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>contr</sub> [kJ/kg]", 60, "Kontrolna entalpija [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x<sub>cool,out</sub> [kJ/kg]", 60, "Apsolutna vlažnost na izlazu iz hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>cool</sub> [kWh]", 60, "Toplinska energija za hlađenje predana prostoru [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      // The cooling block ends with the same two hourly outdoor columns as the heating block. On
      // an empty grid these are columns 34 and 35, the last two of the 36.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaHladenja));
    }

    /// <summary>
    /// Appends 32 columns: 14 for heating and then 18 for cooling, with the same colours and
    /// argument pattern as NapraviStupce_Shema6. This layout has no steam humidifier columns.
    /// Instead it has recuperator outlet enthalpy columns and, for cooling, a supply humidity and a
    /// minimum air enthalpy tied to the chilled water temperature. Like the other method, it
    /// appends without clearing the grid.
    /// </summary>
    private void NapraviStupce_Shema7_Shema8()
    {
      // The first six heating columns match the first six of NapraviStupce_Shema6 in text, width
      // and order. From the seventh column on, the two layouts differ, so a column index means
      // something different in each.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaGrijanja));
      // In place of the humidifier chain, the air here goes from the recuperator outlet to the
      // heater inlet. Then come the target enthalpy, the required difference, the heater outlet
      // and Q heater, giving one column fewer than the schema 6 heating block.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>rek,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz rekuperatora [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater,in</sub> [kJ/kg]", 60, "Entalpija zraka na ulazu u grijač [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>heater,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu iz grijača [kJ/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>heater</sub> [kWh]", 60, "Toplinska energija grijača predana prostoru [kWh]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaGrijanja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaGrijanja));

      // On an empty grid the cooling hour column has index 14 here, not 15 as in schema 6.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", this.BojaStupcaPeriodaHladenja));
      // The cooling columns run in this order: recuperator outlet, cooler inlet, required
      // difference, supply humidity, target enthalpy, minimum enthalpy, cooler outlet and slope.
      // The supply enthalpy and Q cool come after them.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>rek,out</sub> [kJ/kg]", 60, "Entalpija na izlazu iz rekuperatora [kJ/kg].", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,in</sub> [kJ/kg]", 60, "Entalpija na ulazu u hladnjak [°C]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>opt</sub> [kJ/kg]", 60, "Potrebna razlika entalpija uslijed toplinskih gubitaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      // The supply humidity x mech,sup,C sits between the required difference and the target room
      // enthalpy. In schema 6 this position holds the slope m.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("x<sub>mech,sup,C</sub> [kg/kg]", 60, "Vlažnost ubacivanog zraka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom,C</sub> [kJ/kg]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      // h s,min is the lowest air enthalpy reachable at the chilled water temperature. It comes
      // just before the cooler outlet column.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>s,min</sub> [kJ/kg]", 60, "Minimalna entalpija zraka (za temperaturu rashladne vode) [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>cool,out</sub> [kJ/kg]", 60, "Entalpija zraka na izlazu hladnjaka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("m [kJ/kg]", 70, "Nagib pravca hlađenja [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>mech,sup</sub> [kg/kg]", 60, "Vlažnost ubacivanog zraka [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q<sub>cool</sub> [kWh]", 60, "Toplinska energija za hlađenje predana prostoru [kJ/kg]", this.BojaStupcaPeriodaHladenja));
      // The two outdoor columns again close the block. On an empty grid they are columns 30 and
      // 31, the last two of the 32.
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", this.BojaStupcaPeriodaHladenja));
      this.dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", this.BojaStupcaPeriodaHladenja));
    }
    #endregion methods
  }
}
