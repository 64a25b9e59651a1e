/*
 * Builds the hourly "characteristic day" tables for ventilation schemes 12 and 13, and keeps the
 * ventilation form in step with the active zone, the selected tab and the selected month. Zone,
 * form-selection and calculation-type events go through RefreshPanels, which first re-resolves
 * SelectedVentilacija from the active zone and then calls RefreshData. Tab, month and
 * recalculation events call RefreshData directly. RefreshData repaints the recalculation button,
 * fills the data for the tab at the selected month, and assigns Properties. SelectedVentilacija is
 * the shared state, so it must be resolved before any refresh or table method runs.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni;
using Proracuni.Zone;
using Proracuni.ProjectNew;
using Proracuni.ToplinskiGubici;
using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.PotrebnaEnergija;
using SharedUI;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : CommonFormElements
    {
        #region Public Functions

        /// <summary>
        /// The mechanical ventilation's ShemaProracun must be a ShemaProracun12, because the as
        /// cast yields null for any other type and the first member read would then throw
        /// NullReferenceException. indexMjesec picks the month array in every hourly series, and
        /// each month array is read at hours 0–23.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema12(int indexMjesec)
        {
            // There are 25 rows: rows 0–23 hold one hour each and row 24 is the summary. Each row
            // has 31 cells: 13 heating cells, starting with an hour label, followed by 18 cooling
            // cells that start with the same label, so both halves line up by hour.
            string[][] karakteristicnaMjesec = new string[25][];
            ShemaProracun12 shemaProracun12 = SelectedVentilacija.MehanickaVentilacija.ShemaProracun as ShemaProracun12;
            DovedeniZrak dovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            // The system's start and end operating hours are used only to average the
            // supply-temperature columns in the summary row. Every other averaged column uses the
            // overload that takes no hour bounds.
            int pocetniSatRada = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsniSatRada = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            for (int i = 0; i < 24; i++)
            {
                float theta_e = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

                // Each value uses the "0.00" format, rounded to two decimals in the current
                // culture, so 3.456 shows as "3.46" or "3,46" depending on the decimal separator.
                // H_pom_H and H_pom_C are scalars and repeat unchanged in every hour row.
                karakteristicnaMjesec[i] = new string[]
                {
                    $"{i}-{i+1}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Q_H_Ve_mech_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Theta_mech_sup_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_reg_out_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.X_reg_out_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Delta_h_steam_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_pom_H)}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Delta_h_opt_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_mech_sup_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_heater_out_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Q_heater_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Q_steam_Satni[indexMjesec][i])}",
                    $"{i}-{i+1}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Q_C_Ve_mech_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Theta_mech_sup_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_reg_out_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.X_reg_out_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_cool_in_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Delta_h_opt_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.M_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_pom_C)}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_need_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_out_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Delta_h_steam_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.Q_h_c_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", OdrediKorigiraniPrikaz_Q_cool(shemaProracun12.Q_cool_Satni[indexMjesec][i], indexMjesec, i))}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_contr_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.H_cool_out_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun12.X_cool_out_Satni[indexMjesec][i])}",
                };
            }

            // The summary row keeps the cell order of the hour rows, with blank cells where the
            // hour labels sit. Load columns (Q_H_Ve_mech, Q_heater, Q_steam, Q_C_Ve_mech, Q_h_c,
            // Q_cool) are totals from IzracunajUkupnuVrijednost. State columns are averages, and
            // the H_pom scalars are copied as they are.
            karakteristicnaMjesec[24] = new string[]
            {
                "",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun12.Q_H_Ve_mech_Satni[indexMjesec], true))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.Theta_mech_sup_H_Satni[indexMjesec], pocetniSatRada, zavrsniSatRada, true))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_reg_out_H_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.X_reg_out_H_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.Delta_h_steam_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", shemaProracun12.H_pom_H)}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.Delta_h_opt_H_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_mech_sup_H_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_heater_out_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun12.Q_heater_Satni[indexMjesec], true))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun12.Q_steam_Satni[indexMjesec], true))}",
                "",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun12.Q_C_Ve_mech_Satni[indexMjesec], true))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.Theta_mech_sup_C_Satni[indexMjesec], pocetniSatRada, zavrsniSatRada, true))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_reg_out_C_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.X_reg_out_C_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_cool_in_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.Delta_h_opt_C_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.M_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", shemaProracun12.H_pom_C)}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_need_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_out_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.Delta_h_steam_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun12.Q_h_c_Satni[indexMjesec], true))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun12.Q_cool_Satni[indexMjesec], true))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_contr_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.H_cool_out_Satni[indexMjesec]))}",
                $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun12.X_cool_out_Satni[indexMjesec]))}",
            };

            return karakteristicnaMjesec;
        }

        /// <summary>
        /// Same 25-row layout as scheme 12, but with 20 cells per row (10 heating, 10 cooling),
        /// mixing ShemaProracun13 values with the recirculated-air series from
        /// ProtokRecirkulacijskogZraka. The scheme must be a ShemaProracun13, because the as cast
        /// gives null for any other type.
        /// </summary>
        public string[][] GetKarakteristicanDan_Shema13(int indexMjesec)
        {
            string[][] karakteristicnaMjesec = new string[25][];
            ShemaProracun13 shemaProracun13 = SelectedVentilacija.MehanickaVentilacija.ShemaProracun as ShemaProracun13;
            DovedeniZrak dovedeniZrak = SelectedVentilacija.MehanickaVentilacija.DovedeniZrak;

            int pocetniSatRada = SelectedVentilacija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsniSatRada = SelectedVentilacija.Zona.DohvatiZavrsniSatRadaSustava();

            for (int i = 0; i < 24; i++)
            {
                // The city's hourly temperature for this month and hour fills the temperature
                // column placed next to Theta_int_H and Theta_int_C in both halves of the row.
                float theta_e = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

                karakteristicnaMjesec[i] = new string[]
                {
                    $"{i}-{i+1}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Q_H_Ve_mech_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Theta_mech_sup_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Theta_int_H)}",
                    $"{string.Format("{0:0.00}", theta_e)}",
                    $"{string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun13.H_mech_sup_H_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec][i])}",
                    $"{i}-{i+1}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Q_C_Ve_mech_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Theta_mech_sup_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Theta_int_C)}",
                    $"{string.Format("{0:0.00}", theta_e)}",
                    $"{string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_int_C_Theta_mech_sup_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", shemaProracun13.H_mech_sup_C_Satni[indexMjesec][i])}",
                    $"{string.Format("{0:0.00}", SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[indexMjesec][i])}",
                };
            }

            // The temperature column's summary is the average of that month's 24 hourly
            // temperatures. Theta_int_H and Theta_int_C are scalars, so they are copied rather
            // than averaged.
            karakteristicnaMjesec[24] = new string[]
            {
                    "",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun13.Q_H_Ve_mech_Satni[indexMjesec], true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun13.Theta_mech_sup_H_Satni[indexMjesec], pocetniSatRada, zavrsniSatRada, true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_H_Satni[indexMjesec]))}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Theta_int_H)}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_mech_sup_H_Theta_int_H_Satni[indexMjesec], true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_H_Satni[indexMjesec]))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun13.H_mech_sup_H_Satni[indexMjesec]))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[indexMjesec]))}",
                    "",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(shemaProracun13.Q_C_Ve_mech_Satni[indexMjesec], true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun13.Theta_mech_sup_C_Satni[indexMjesec], pocetniSatRada, zavrsniSatRada, true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(dovedeniZrak.V_mech_sup_tot_C_Satni[indexMjesec]))}",
                    $"{string.Format("{0:0.00}", shemaProracun13.Theta_int_C)}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.Theta_int_C_Theta_mech_sup_C_Satni[indexMjesec], true))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.H_M_C_Satni[indexMjesec]))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(shemaProracun13.H_mech_sup_C_Satni[indexMjesec]))}",
                    $"{string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[indexMjesec]))}",
            };

            return karakteristicnaMjesec;
        }

        #endregion Public Functions

        #region Event Handlers
        /// <summary>
        /// The button is painted first so its visibility always matches the current tab, even when
        /// the tab index matches none of the branches below. Each branch fills data for
        /// cmbMjeseci.SelectedIndex and then assigns the object edited on that tab to Properties.
        /// </summary>
        private void RefreshData()
        {
            PaintRefreshButton();
            if (tabVentilacija.SelectedIndex == 0)
            {
                PopuniUkupneRezultate(cmbMjeseci.SelectedIndex);

                Properties = SelectedVentilacija;
            }
            else if (tabVentilacija.SelectedIndex == 1)
            {
                PopuniPodatkeInfiltracije(cmbMjeseci.SelectedIndex);

                Properties = SelectedVentilacija.Infiltracija;
            }
            else if (tabVentilacija.SelectedIndex == 2)
            {
                PopuniPodatkeProzracivanja(cmbMjeseci.SelectedIndex);

                Properties = SelectedVentilacija.Prozracivanje;
            }
            else if (tabVentilacija.SelectedIndex == 3)
            {
                // Read-only handling runs before the data is filled and before the object is
                // assigned to Properties. Each of those steps therefore sees the mechanical
                // ventilation in its updated state.
                SelectedVentilacija.MehanickaVentilacija.HandleReadOnlyProperties();
                PopuniPodatkeMehanickeVentilacije(SelectedVentilacija.MehanickaVentilacija.ShemaVentilacije, cmbMjeseci.SelectedIndex);

                Properties = SelectedVentilacija.MehanickaVentilacija;

                // Giving the scheme control the same MehanickaVentilacija instance means the
                // control's scheme-changed event writes back into the object this form shows.
                UcShemaVentilacije.SelectedMehanickaVentilacija = SelectedVentilacija.MehanickaVentilacija;

            }
        }
        /// <summary>
        /// This is looked up again on every read, through the PotrebnaEnergija entry for the
        /// selected zone, so it reflects the current hourly-calculation state without caching.
        /// </summary>
        public bool SatniProracunAzuriran =>
            PotrebnaEnergijaCollection.Instance.GetObjectByZone(SelectedVentilacija.Zona).SatniProracunAzuriran;

        /// <summary>
        /// Ova funkcija boja REfresh btn. u sivo ili u crveno ovisno o tome je li satni pronračun ažuriran
        /// </summary>
        public void PaintRefreshButton()
        {
            // The recalculation button belongs only to the mechanical ventilation tab (index 3),
            // so it is hidden on every other tab.
            if (tabVentilacija.SelectedIndex != 3)
            {
                btnProvediProracun.Visible = false;
                return;
            }

            btnProvediProracun.Visible = true;
            // The button is grey (SystemColors.Control) when the zone's hourly calculation is up
            // to date, and red when it needs rerunning.
            if (SatniProracunAzuriran == true)
                btnProvediProracun.BackColor = System.Drawing.SystemColors.Control;
            else
                btnProvediProracun.BackColor = System.Drawing.Color.Red;
        }
        private void RefreshPanels()
        {
            ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);

            // SelectedVentilacija is re-resolved from the active zone before RefreshData, because
            // RefreshData and the table methods all read through it. The as cast gives null when
            // ActiveZona is not a Zona.
            SelectedVentilacija = VentilacijaCollection
                .Instance
                .GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);

            RefreshData();
        }
        /// <summary>
        /// On load, only SelectedVentilacija is resolved and nothing is filled. Filling happens
        /// through RefreshPanels, for example when FrmVentilacija_FormSelected runs.
        /// </summary>
        private void FrmVentilacija_Load(object sender, EventArgs e)
        {
            SelectedVentilacija = VentilacijaCollection
                        .Instance
                        .GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);
        }
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // The CurrentForm check skips the refresh while another form is current. This form
            // re-resolves and refills through RefreshPanels when FrmVentilacija_FormSelected runs.
            if (CurrentForm == this)
                RefreshPanels();
        }
        private void VentilacijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            // A calculation change keeps the same zone, so refilling the data is enough and
            // SelectedVentilacija is not looked up again.
            if (CurrentForm == this)
                RefreshData();
        }
        private void FrmVentilacija_FormSelected(object sender, EventArgs e)
        {
            RefreshPanels();
        }
        private void tabVentilacija_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshData();
        }
        private void UcShemaVentilacije_ShemaVentilacijeChanged(object sender, EventArgs e)
        {
            // e must be a UcShemaVentilacijeEventArgs, because the as cast followed by a member
            // read throws for any other argument type. The new scheme is only stored here and no
            // refresh runs.
            ShemaVentilacije shemaVentilacije = (e as UcShemaVentilacijeEventArgs).ShemaVentilacije;

            SelectedVentilacija.MehanickaVentilacija.ShemaVentilacije = shemaVentilacije;
        }

        private void ToplinskiGubitak_TipProracunaVentilacijeChanged(object sender, EventArgs e)
        {
            // Changing the calculation type goes through RefreshPanels, which re-resolves
            // SelectedVentilacija from the active zone before refilling.
            if (CurrentForm == this)
                RefreshPanels();
        }

        private void FrmVentilacija_VisibleChanged(object sender, EventArgs e)
        {
            // Every visibility change is forwarded to the shared event, with this form as sender
            // and null event arguments.
            SharedEvents.OnToplinskiGubiciFormsVisibleChange(this, null);
        }

        private void cmbMjeseci_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new month index flows into RefreshData, which passes it to whichever tab is
            // showing.
            RefreshData();
        }
        #endregion Event Handlers

        #region Butons Event Handler

        private void btnProvediProracun_Click(object sender, EventArgs e)
        {
            AzurirajSatniProracun();
        }
        #endregion Butons Event Handler

        /// <summary>
        /// Reruns the hourly calculation for the selected zone and then refreshes. The refresh
        /// repaints the button from SatniProracunAzuriran, so its colour reflects the state after
        /// the rerun.
        /// </summary>
        public void AzurirajSatniProracun()
        {
            PotrebnaEnergijaCollection.Instance.GetObjectByZone(SelectedVentilacija.Zona).SatniProracun.AzurirajProracun();

            RefreshData();
        }
        /// <summary>
        /// components is disposed only on an explicit dispose call (disposing true) and only when
        /// it exists. The base class then disposes its own resources on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
