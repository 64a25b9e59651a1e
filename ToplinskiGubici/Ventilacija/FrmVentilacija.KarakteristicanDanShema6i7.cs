/*
 * Builds, for one month, the text rows of a characteristic-day table for a mechanical ventilation
 * calculated by scheme 6 or scheme 7. Each method reads the hourly arrays of the selected
 * ventilation's scheme calculation object and its supplied-air object, plus the project's hourly
 * outdoor temperatures, and formats every value as a string. The result is a jagged array of 25
 * rows: rows 0 to 23 hold one hour each, and row 24 holds sums or averages of the same columns,
 * computed by SharedGlobals helpers. Each row has a heating block followed by a cooling block, and
 * each block starts with its own hour label. Every call reads the current SelectedVentilacija
 * again and returns a new array.
 */
using System;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using ToplinskiGubici.Ventilacija;

namespace ToplinskiGubici.Ventilacija
{
    //This class displays information for the selected ventilation.
    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// Returns the scheme 6 table for month index indexMjesec. That index must be valid for
        /// every hourly array read below and for the city's TemperatureSatni. Each row has 36
        /// cells: 15 heating cells, from the label to H_e, then 21 cooling cells, from the label to
        /// H_e. The selected ventilation's ShemaProracun must be a ShemaProracun6.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema6(int indexMjesec)
        {
            // The array has 25 rows. Indices 0 to 23 are filled by the hourly loop and index 24 by
            // the summary row, so any hour written at index 24 would be overwritten by the
            // summary.
            string[][] sati1 = new string[25][];
            // The as cast yields null instead of throwing when the scheme is another type. A
            // mismatched scheme therefore only shows up later, as a NullReferenceException at the
            // first property read inside the loop.
            Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun6 selectedVentilacijaShema = SelectedVentilacija.MehanickaVentilacija.ShemaProracun as Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun6;
            // The hourly supply volume flows for heating and cooling come from this supplied-air
            // object, not from the scheme object.
            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak dovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;
            // The zone system's start and end operating hours are used only in the summary row.
            // They are passed to the averaging overload for the two supply temperature columns.
            int pocetniSatRada = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int krajSatRada = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();
            // Each iteration formats one hour. Numeric cells use the "0.00" format, which rounds
            // to two decimals with the current culture's separator. X_e uses "0.0000000" and keeps
            // seven decimals, so a value of 0.0081234 would lose all significance at two decimals.
            for (int i = 0; i < 24; i++)
            {
                // The outdoor temperature is read once and written into both the heating and the
                // cooling block. The month's Temperature array needs at least 24 entries.
                float temperatureSatni_out = Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];
                // Cell 0 is the hour label "i-(i+1)", for example "5-6" when i is 5, and cell 15
                // repeats it to open the cooling block. Theta_int_H and H_pom_H are scalars, so
                // the same value appears in every row. Delta_h_steam and Q_steam appear in both
                // blocks. The hourly Q_cool cell goes through OdrediKorigiraniPrikaz_Q_cool with
                // the month and hour, so the shown value can differ from the stored one.
                // Theta_int_C here is read through the base ShemaProracun reference.
                sati1[i] = new string[36] { (i).ToString() + "-" + (i + 1).ToString(), String.Format("{0:0.00}", selectedVentilacijaShema.Q_H_Ve_mech_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Theta_mech_sup_H_Satni[indexMjesec][i]), String.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Theta_int_H),
                    String.Format("{0:0.00}", temperatureSatni_out),String.Format("{0:0.00}", selectedVentilacijaShema.Delta_h_steam_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_pom_H),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Delta_h_opt_H_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_mech_sup_H_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.H_heater_out_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Q_heater_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Q_steam_Satni[indexMjesec][i]),
                    String.Format("{0:0.0000000}", selectedVentilacijaShema.X_e_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_e_Satni[indexMjesec][i]),
                    (i).ToString() + "-" + (i + 1).ToString(), String.Format("{0:0.00}", selectedVentilacijaShema.Q_C_Ve_mech_Satni[indexMjesec][i]), String.Format("{0:0.00}", selectedVentilacijaShema.Theta_mech_sup_C_Satni[indexMjesec][i]), String.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]), String.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                    String.Format("{0:0.00}", temperatureSatni_out),
                    String.Format("{0:0.00}", selectedVentilacijaShema.H_cool_in_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Delta_h_opt_C_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.M_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_pom_C),
                    String.Format("{0:0.00}", selectedVentilacijaShema.H_need_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_out_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Delta_h_steam_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Q_steam_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Q_h_c_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_contr_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_cool_out_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.X_cool_out_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", OdrediKorigiraniPrikaz_Q_cool(selectedVentilacijaShema.Q_cool_Satni[indexMjesec][i],indexMjesec,i)),String.Format("{0:0.0000000}", selectedVentilacijaShema.X_e_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_e_Satni[indexMjesec][i])  };
            }
            // In the summary row, the label positions 0 and 15 are empty strings. Q columns are
            // summed with IzracunajUkupnuVrijednost, and the other arrays are averaged with
            // IzracunajProsjecnuVrijednost. The supply temperatures use the overload that also
            // receives the operating hours, while outdoor temperature and the remaining columns
            // use the array-only form. Scalars such as Theta_int_H are repeated unchanged. The
            // Q_cool total sums the raw Q_cool_Satni values, not the corrected hourly values shown
            // above it.
            sati1[24] = new string[36] { "", String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_H_Ve_mech_Satni[indexMjesec],true)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Theta_mech_sup_H_Satni[indexMjesec],pocetniSatRada,krajSatRada,true)), String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec],false)),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Theta_int_H),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature,true)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Delta_h_steam_Satni[indexMjesec],false)),String.Format("{0:0.00}", selectedVentilacijaShema.H_pom_H),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Delta_h_opt_H_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_mech_sup_H_Satni[indexMjesec],false)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_heater_out_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_heater_Satni[indexMjesec],true)),String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_steam_Satni[indexMjesec],true)),
                    String.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.X_e_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_e_Satni[indexMjesec],false)),"",
                    String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_C_Ve_mech_Satni[indexMjesec],true)), String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Theta_mech_sup_C_Satni[indexMjesec],pocetniSatRada,krajSatRada,true)), String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec],false)), String.Format("{0:0.00}", selectedVentilacijaShema.Theta_int_C),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature,true)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_cool_in_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Delta_h_opt_C_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.M_Satni[indexMjesec],false)),String.Format("{0:0.00}", selectedVentilacijaShema.H_pom_C),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_need_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_out_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Delta_h_steam_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_steam_Satni[indexMjesec],true)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_h_c_Satni[indexMjesec],true)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_contr_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_cool_out_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.X_cool_out_Satni[indexMjesec],false)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_cool_Satni[indexMjesec],true)),String.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.X_e_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_e_Satni[indexMjesec],false)) };
            // Cell position is the only link between a value and its column. Inserting or moving a
            // cell in either the hourly rows or the summary row shifts every later column, so both
            // constructions must change together.
            return sati1;
        }
        /// <summary>
        /// Returns the scheme 7 table for month index indexMjesec, with the same 25-row structure
        /// and indexing rules as scheme 6. Each row has 32 cells: 14 heating cells, then 18 cooling
        /// cells. There are no steam columns. H_pom is read from hourly arrays instead of scalars,
        /// and recovery outlet enthalpies (H_rek_out) and H_s_min are added.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema7(int indexMjesec)
        {
            // As for scheme 6, rows 0 to 23 are the hours and row 24 is the summary.
            string[][] sati1 = new string[25][];
            // The selected scheme must be a ShemaProracun7. Otherwise the as cast gives null and
            // the loop fails at its first property read.
            Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun7 selectedVentilacijaShema = SelectedVentilacija.MehanickaVentilacija.ShemaProracun as Proracuni.ToplinskiGubici.Ventilacija.ShemaProracun7;
            Proracuni.ToplinskiGubici.Ventilacija.DovedeniZrak dovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;
            // As for scheme 6, these two operating hours are used only by the supply temperature
            // averages in the summary row.
            int pocetniSatRada = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int krajSatRada = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();
            // The loop runs over the 24 hours of the characteristic day and formats them exactly
            // as in scheme 6, including seven decimals for X_e.
            for (int i = 0; i < 24; i++)
            {
                // The outdoor temperature is shared by the heating and cooling blocks of this row.
                float temperatureSatni_out = Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];
                // The cooling block starts at cell 14 here, not 15, because the heating block is
                // one cell shorter. For i = 0, cells 0 and 14 both read "0-1". H_pom_H and H_pom_C
                // are indexed by month and hour. Q_cool is again passed through
                // OdrediKorigiraniPrikaz_Q_cool. Theta_int_C is read through the base
                // ShemaProracun reference.
                sati1[i] = new string[32] { (i).ToString() + "-" + (i + 1).ToString(), String.Format("{0:0.00}", selectedVentilacijaShema.Q_H_Ve_mech_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Theta_mech_sup_H_Satni[indexMjesec][i]), String.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Theta_int_H),
                    String.Format("{0:0.00}", temperatureSatni_out),
                    String.Format("{0:0.00}", selectedVentilacijaShema.H_rek_out_H_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_heater_in_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.H_pom_H_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Delta_h_opt_H_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_heater_out_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Q_heater_Satni[indexMjesec][i]),
                    String.Format("{0:0.0000000}", selectedVentilacijaShema.X_e_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_e_Satni[indexMjesec][i]),
                    (i).ToString() + "-" + (i + 1).ToString(), String.Format("{0:0.00}", selectedVentilacijaShema.Q_C_Ve_mech_Satni[indexMjesec][i]), String.Format("{0:0.00}", selectedVentilacijaShema.Theta_mech_sup_C_Satni[indexMjesec][i]), String.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i]), String.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                    String.Format("{0:0.00}", temperatureSatni_out),
                    String.Format("{0:0.00}", selectedVentilacijaShema.H_rek_out_C_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_cool_in_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.Delta_h_opt_C_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.X_mech_sup_C_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", selectedVentilacijaShema.H_pom_C_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_s_min_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_cool_out_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.M_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_mech_sup_C_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", OdrediKorigiraniPrikaz_Q_cool(selectedVentilacijaShema.Q_cool_Satni[indexMjesec][i],indexMjesec,i)),String.Format("{0:0.0000000}", selectedVentilacijaShema.X_e_Satni[indexMjesec][i]),String.Format("{0:0.00}", selectedVentilacijaShema.H_e_Satni[indexMjesec][i])  };
            }
            // In the summary row, the empty labels sit at cells 0 and 14. Q_H_Ve_mech, Q_heater,
            // Q_C_Ve_mech and Q_cool are totals, and every other array is an average. The supply
            // temperature averages take the operating hours. Theta_int_H and Theta_int_C are
            // repeated as scalars, read here from the cast scheme object. The Q_cool total sums
            // the uncorrected hourly values.
            sati1[24] = new string[32] { "", String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_H_Ve_mech_Satni[indexMjesec],true)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Theta_mech_sup_H_Satni[indexMjesec],pocetniSatRada,krajSatRada,true)), String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec],false)),
                    String.Format("{0:0.00}", selectedVentilacijaShema.Theta_int_H),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature,true)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_rek_out_H_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_heater_in_Satni[indexMjesec],false)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_pom_H_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Delta_h_opt_H_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_heater_out_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_heater_Satni[indexMjesec],true)),
                    String.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.X_e_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_e_Satni[indexMjesec],false)),
                    "",
                    String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_C_Ve_mech_Satni[indexMjesec],true)), String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Theta_mech_sup_C_Satni[indexMjesec],pocetniSatRada,krajSatRada,true)), String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec],false)), String.Format("{0:0.00}", selectedVentilacijaShema.Theta_int_C),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature,true)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_rek_out_C_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_cool_in_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.Delta_h_opt_C_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.X_mech_sup_C_Satni[indexMjesec],false)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_pom_C_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_s_min_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_cool_out_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.M_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_mech_sup_C_Satni[indexMjesec],false)),
                    String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(selectedVentilacijaShema.Q_cool_Satni[indexMjesec],true)),String.Format("{0:0.0000000}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.X_e_Satni[indexMjesec],false)),String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(selectedVentilacijaShema.H_e_Satni[indexMjesec],false)) };
            // The caller gets a new array, with the same column-position coupling between the
            // hourly rows and the summary row as in scheme 6.
            return sati1;
        }
    }
}
