/*
 * Shows heating and cooling demand results for the active zone on four tabs: an hourly table for
 * one month's characteristic day, a monthly table with a total row, a PTV label/value list and a
 * monthly utilization-factor table. Tab switches, zone changes, calculation and error-list events,
 * and form selection all lead to RefreshData. RefreshData repaints the refresh button, fills only
 * the grid of the selected tab, and hands the matching object to Properties. The hourly
 * calculation runs only when the button is clicked. Until SatniProracunAzuriran is true, the
 * hourly, monthly and factor grids are cleared and left empty. The selected objects are looked up
 * again from the active zone on every access.
 */
#pragma warning disable CA1416

using Basics;
using BasicLibrary;
using Proracuni;
using Proracuni.PotrebnaEnergija;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PotrebnaEnergija
{
    public partial class FrmPotrebnaEnergija : CommonFormElements
    {
        /// <summary>
        /// Passes the object straight to frmSetUp, so formIndex and formCount keep whatever values
        /// they already have.
        /// </summary>
        public FrmPotrebnaEnergija(uiPotrebnaEnergija uiPotrebnaEnergija)
        {
            frmSetUp(uiPotrebnaEnergija);
        }

        /// <summary>
        /// Both counters are assigned before frmSetUp, so they are already set when
        /// Set_BaseAndEvents and the base load step run.
        /// </summary>
        public FrmPotrebnaEnergija(object uiClass, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            frmSetUp(uiClass);
        }

        private void frmSetUp(object uiClass)
        {
            // Must run first: every control and grid column used below is created here.
            InitializeComponent();
            // The 'as' cast gives null for an object that does not implement
            // BasicLibrary.Interface, and that null is passed on to the base.
            this.Set_BaseAndEvents(uiClass as BasicLibrary.Interface, this, null);
            // Runs the base load step now, during construction, rather than when the form is first
            // shown.
            base.OnLoad(null);
        }

        /// <summary>
        /// The events accessed through a type name are static, but ErrorsListChanged is reached
        /// through SelectedPotrebnaEnergija. That handler therefore attaches to the object for the
        /// zone that is active at this moment.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            base.FormSelected += FrmPotrebnaEnergija_FormSelected;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            PotrebnaEnergijaCollection.ProracunChanged += PotrebnaEnergijaCollection_ProracunChanged;
            SelectedPotrebnaEnergija.ErrorsListChanged += SelectedPotrebnaEnergija_ErrorsListChanged;
            PotrebnaEnergijaPTV_Collection.ProracunChanged += PotrebnaEnergijaPTV_Collection_ProracunChanged;
        }

        /// <summary>
        /// Mirrors SubscribeEvents handler for handler. The ErrorsListChanged removal targets the
        /// object for the zone active now, so it detaches the handler only if the same zone is
        /// active as at subscribe time.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            base.FormSelected -= FrmPotrebnaEnergija_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            PotrebnaEnergijaCollection.ProracunChanged -= PotrebnaEnergijaCollection_ProracunChanged;
            SelectedPotrebnaEnergija.ErrorsListChanged -= SelectedPotrebnaEnergija_ErrorsListChanged;
            PotrebnaEnergijaPTV_Collection.ProracunChanged -= PotrebnaEnergijaPTV_Collection_ProracunChanged;
        }

        /// <summary>
        /// Not cached: every read repeats the lookup by the active zone. A method that reads it
        /// many times sees whichever zone is active at each read.
        /// </summary>
        public Proracuni.PotrebnaEnergija.PotrebnaEnergija SelectedPotrebnaEnergija
        {
            // ActiveZona is cast with 'as', so an active object that is not a Zona reaches
            // GetObjectByZone as null.
            get { return PotrebnaEnergijaCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona); }
        }

        public PotrebnaEnergijaPTV SelectedPotrebnaEnergijaPTV
        {
            get { return PotrebnaEnergijaPTV_Collection.Instance.GetObjectByZone(Basics.SharedGlobals.Instance.ActiveZona as Zona); }
        }

        /// <summary>
        /// RefreshData and cmbMjeseci_SelectedIndexChanged read SelectedIndex through this property
        /// to decide which grid to fill.
        /// </summary>
        public TabControl TabPotrebnaEnergija { get { return tabPotrebnaEnergija; } }

        /// <summary>
        /// Rebuilds the PTV grid from scratch as label/value pairs. The residential and
        /// nonresidential blocks are separate ifs: if both flags are set, both blocks are appended
        /// one after the other, and if neither is set the grid stays empty.
        /// </summary>
        private void OsvjeziEnergijuZaPTV()
        {
            dgvEnergijaPTV.Rows.Clear();

            // Blank separator row placed between the input rows and the three Q_W result rows.
            string[] emptyRow = new string[] { "", "" };

            // The residential block shows floor area and the per-area value Q_W_A_a, 12 rows in
            // all.
            if (SelectedPotrebnaEnergijaPTV.Zona.VrstaZone.ChkStambena)
            {
                dgvEnergijaPTV.Rows.Add(new string[] { "#", SelectedPotrebnaEnergijaPTV.Id.ToString() });
                dgvEnergijaPTV.Rows.Add(new string[] { "Zona", SelectedPotrebnaEnergijaPTV.strZona });
                dgvEnergijaPTV.Rows.Add(new string[] { "Vrsta zgrade", SelectedPotrebnaEnergijaPTV.VrstaZone });
                dgvEnergijaPTV.Rows.Add(new string[] { "A <sub>k</sub> [m<sup>2</sup>]", SelectedPotrebnaEnergijaPTV.strAk });
                dgvEnergijaPTV.Rows.Add(new string[] { "d <sub>grijanje</sub> [dan]", SelectedPotrebnaEnergijaPTV.strDg });
                dgvEnergijaPTV.Rows.Add(new string[] { "d <sub>izv.grijanja</sub> [dan]", SelectedPotrebnaEnergijaPTV.strDng });
                dgvEnergijaPTV.Rows.Add(new string[] { "Tip zgrade", SelectedPotrebnaEnergijaPTV.StrTipZgrade_Record });
                dgvEnergijaPTV.Rows.Add(new string[] { "Q <sub>W,A,a</sub> [kWh/m<sup>2</sup>a]", SelectedPotrebnaEnergijaPTV.strQ_W_A_a });
                dgvEnergijaPTV.Rows.Add(emptyRow);
                dgvEnergijaPTV.Rows.Add(new string[] { "Q <sub>W,g</sub> [kWh]", SelectedPotrebnaEnergijaPTV.strQ_W_g });
                dgvEnergijaPTV.Rows.Add(new string[] { "Q <sub>W,ng</sub> [kWh]", SelectedPotrebnaEnergijaPTV.strQ_W_ng });
                dgvEnergijaPTV.Rows.Add(new string[] { "Q <sub>W</sub> [kWh]", SelectedPotrebnaEnergijaPTV.strQ_W });
            }
            // The nonresidential block shows the two temperatures and the daily volume instead of
            // the area, 13 rows in all.
            if (SelectedPotrebnaEnergijaPTV.Zona.VrstaZone.ChkNestambena)
            {
                dgvEnergijaPTV.Rows.Add(new string[] { "#", SelectedPotrebnaEnergijaPTV.Id.ToString() });
                dgvEnergijaPTV.Rows.Add(new string[] { "Zona", SelectedPotrebnaEnergijaPTV.strZona });
                dgvEnergijaPTV.Rows.Add(new string[] { "Vrsta zgrade", SelectedPotrebnaEnergijaPTV.VrstaZone });
                dgvEnergijaPTV.Rows.Add(new string[] { "d <sub>grijanje</sub> [dan]", SelectedPotrebnaEnergijaPTV.strDg });
                dgvEnergijaPTV.Rows.Add(new string[] { "d <sub>izv.grijanja</sub> [dan]", SelectedPotrebnaEnergijaPTV.strDng });
                dgvEnergijaPTV.Rows.Add(new string[] { "Θ <sub>W,del</sub> [°C]", SelectedPotrebnaEnergijaPTV.strTheta_W_del });
                dgvEnergijaPTV.Rows.Add(new string[] { "Θ <sub>W,0</sub> [°C]", SelectedPotrebnaEnergijaPTV.strTheta_W_0 });
                dgvEnergijaPTV.Rows.Add(new string[] { "Tip zgrade", SelectedPotrebnaEnergijaPTV.strZagrijavanjeVodeTip });
                dgvEnergijaPTV.Rows.Add(new string[] { "V <sub>W,f,day</sub> [°C]", SelectedPotrebnaEnergijaPTV.strV_W_f_day });
                dgvEnergijaPTV.Rows.Add(emptyRow);
                dgvEnergijaPTV.Rows.Add(new string[] { "Q <sub>W,g</sub> [kWh]", SelectedPotrebnaEnergijaPTV.strQ_W_g });
                dgvEnergijaPTV.Rows.Add(new string[] { "Q <sub>W,ng</sub> [kWh]", SelectedPotrebnaEnergijaPTV.strQ_W_ng });
                dgvEnergijaPTV.Rows.Add(new string[] { "Q <sub>W</sub> [kWh]", SelectedPotrebnaEnergijaPTV.strQ_W });
            }
            // Without this, the first added row would show as selected after the refill.
            dgvEnergijaPTV.ClearSelection();
            // The labels carry <sub>/<sup> tags and are passed here with the flag true, unlike the
            // other three grids.
            ControlTextEnricher.Instance.EnrichControlText(dgvEnergijaPTV, true);
        }

        /// <summary>
        /// Only the button click reaches this. It recalculates the selected zone's hourly method,
        /// then redraws the current tab and the button color.
        /// </summary>
        public void AzurirajSatniProracun()
        {
            SelectedPotrebnaEnergija.SatniProracun.AzurirajProracun();
            RefreshData();
        }

        /// <summary>
        /// Red means the hourly results are stale, and the grids that depend on them stay empty
        /// until the button is clicked.
        /// </summary>
        public void PaintRefreshButton()
        {
            if (SelectedPotrebnaEnergija.SatniProracunAzuriran)
                btnOsvjeziSatniProracun.BackColor = SystemColors.Control;
            else
                btnOsvjeziSatniProracun.BackColor = Color.Red;
        }

        /// <summary>
        /// The indexes follow the order in which the tabs were added: 0 hourly, 1 monthly, 2 PTV, 3
        /// factors. Any other index, such as -1, only repaints the button. Tabs that are not shown
        /// are filled when SelectedIndexChanged fires on switching to them.
        /// </summary>
        private void RefreshData()
        {
            PaintRefreshButton();
            if (TabPotrebnaEnergija.SelectedIndex == 0)
            {
                // Passes the combo's index, which is -1 when no month is selected. In that case
                // OsvjeziSatnePodatke leaves the grid empty.
                OsvjeziSatnePodatke(cmbMjeseci.SelectedIndex);
                // Called before the object is assigned to Properties. The same order is kept on
                // tabs 1 and 3.
                SelectedPotrebnaEnergija.HandleReadOnlyProperties();
                Properties = SelectedPotrebnaEnergija;
            }
            else if (TabPotrebnaEnergija.SelectedIndex == 1)
            {
                OsvjeziUkupneRezultate();
                SelectedPotrebnaEnergija.HandleReadOnlyProperties();
                Properties = SelectedPotrebnaEnergija;
            }
            else if (TabPotrebnaEnergija.SelectedIndex == 2)
            {
                // The PTV tab uses the separate PTV object and a visibility step instead of
                // HandleReadOnlyProperties, and it sets Properties before filling the grid.
                SelectedPotrebnaEnergijaPTV.HandlePropertiesVisibility();
                Properties = SelectedPotrebnaEnergijaPTV;
                OsvjeziEnergijuZaPTV();
            }
            else if (TabPotrebnaEnergija.SelectedIndex == 3)
            {
                OsvjeziFaktoreIskoristenja();
                SelectedPotrebnaEnergija.HandleReadOnlyProperties();
                Properties = SelectedPotrebnaEnergija;
            }
        }

        /// <summary>
        /// Returns 25 rows of 23 cells each, in the order of dgvSatniProracun's columns: 24 hourly
        /// rows followed by a daily summary row. Adding or moving a grid column requires the same
        /// change here.
        /// </summary>
        private string[][] DohvatiSatnePodatke(int indexMjesec)
        {
            string[][] Data = new string[25][];

            // Gains and losses are fetched for the zone of the selected object, so all three
            // sources describe the same zone.
            Proracuni.ToplinskiDobici.ToplinskiDobitak toplinskiDobitak = Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(SelectedPotrebnaEnergija.Zona);
            Proracuni.ToplinskiGubici.ToplinskiGubitak toplinskiGubitak = Proracuni.ToplinskiGubici.ToplinskiGubitakCollection.Instance.GetObjectByZone(SelectedPotrebnaEnergija.Zona);

            // Hour labels run from "0-1" up to "23-24"; for example, sat = 5 gives "5-6".
            for (int sat = 0; sat < 24; sat++)
            {
                // Arrays are indexed month first, then hour. Fi_int and Fi_ia are single values
                // and repeat on every row, and Fi_m_g varies only by month. Every number is
                // formatted with two decimals.
                Data[sat] = new string[]
                {
                    sat.ToString() + "-" + (sat + 1).ToString(),
                    string.Format("{0:0.00}",toplinskiGubitak.Ventilacija.H_Ve_H_Satni[indexMjesec][sat]),
                    string.Format("{0:0.00}",toplinskiGubitak.Ventilacija.H_Ve_C_Satni[indexMjesec][sat]),
                    string.Format("{0:0.00}",toplinskiDobitak.Fi_int),
                    string.Format("{0:0.00}",toplinskiDobitak.Fi_sol_Satni[indexMjesec][sat]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.H_tr_1[indexMjesec][sat]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.H_tr_2[indexMjesec][sat]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.H_tr_3[indexMjesec][sat]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Fi_ia),
                    string.Format("{0:0.00}",toplinskiGubitak.TransmisijskiGubitak.Fi_m_g[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Fi_m[indexMjesec][sat]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Fi_st[indexMjesec][sat]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Fi_m_tot),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Theta_m_t),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Theta_m_ac_t_1),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Theta_m),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Theta_s),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Theta_air),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Fi_HC_nd),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Theta_air_ac),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Theta_m_ac_t),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Q_H_nd),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.ProracunskiSati[indexMjesec][sat].Q_C_nd),
                };
            }
            // Zadnji Red
            Data[24] = new string[]
            {
                    "",
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",""),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Theta_m_t_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Theta_m_ac_t_1_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Theta_m_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Theta_s_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Theta_air_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Fi_HC_nd_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Theta_air_ac_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Theta_m_ac_t_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Q_H_nd_day[indexMjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Q_C_nd_day[indexMjesec])
            };

            // In the summary row, the label and the 12 cells before the ϑ m,t column are blank,
            // because formatting "" yields "". The last 10 cells hold the month's daily values.
            return Data;
        }

        /// <summary>
        /// The grid is cleared first, so it remains empty whenever the calculation is stale or no
        /// month is chosen.
        /// </summary>
        private void OsvjeziSatnePodatke(int indexMjesec)
        {
            dgvSatniProracun.Rows.Clear();

            // Rows are added only when the hourly calculation is current and indexMjesec is 0 or
            // more.
            if (SelectedPotrebnaEnergija.SatniProracunAzuriran && indexMjesec >= 0)
                if (SelectedPotrebnaEnergija != null)
                {
                    string[][] DohvaceniPodatci = new string[25][];
                    DohvaceniPodatci = DohvatiSatnePodatke(indexMjesec);

                    string[] rowData = null;
                    // The bound is inclusive, so the loop adds 24 hourly rows plus the summary row
                    // at index 24, which is then set in bold.
                    for (int sat = 0; sat <= 24; sat++)
                    {
                        rowData = DohvaceniPodatci[sat];
                        dgvSatniProracun.Rows.Add(rowData);
                    }
                    // Iscrtavanje zadnjeg red u boldu
                    dgvSatniProracun.Rows[24].DefaultCellStyle.Font = new Font(dgvSatniProracun.Font, FontStyle.Bold);

                    ControlTextEnricher.Instance.EnrichControlText(dgvSatniProracun, false);
                }
        }

        /// <summary>
        /// Builds 13 rows of 32 cells in dgvUkupniRezultati's column order: one row per month from
        /// MjesecCollection index 0 to 11, then the total row at index 12.
        /// </summary>
        private string[][] DohvatiUkupneRezultate()
        {
            string[][] Data = new string[13][];

            Proracuni.KlimatskiPodaci.Mjesec mjesec;

            Proracuni.PotrebnaEnergija.JednostavnaSatnaMetoda satniProracun = SelectedPotrebnaEnergija.SatniProracun;
            Proracuni.ToplinskiDobici.ToplinskiDobitak toplinskiDobitak = Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(SelectedPotrebnaEnergija.Zona);

            for (int Indexmjesec = 0; Indexmjesec < 12; Indexmjesec++)
            {
                // The month name and its day count come from the collection at the same index used
                // for the calculation arrays.
                mjesec = Proracuni.KlimatskiPodaci.MjesecCollection.Instance[Indexmjesec];
                // Q_int and Q_sol are shown twice, in the heating group and in the cooling group,
                // because both groups have their own columns. D_use_tj is printed without decimals
                // and repeats on every month. The Gama day values use four decimals.
                Data[Indexmjesec] = new string[]
                {
                    mjesec.Naziv,
                    string.Format("{0:0.00}",satniProracun.Q_H_nd_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_C_nd_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_heater_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_heater_m_C[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_cool_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_steam_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_steam_m_C[Indexmjesec]),
                    string.Format("{0:0}",SelectedPotrebnaEnergija.Zona.ZonaD_use_tj),
                    string.Format("{0:0.00}",mjesec.BrojDana),
                    string.Format("{0:0.00}",satniProracun.Q_H_nd_day[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_Tr_H_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_Ve_H_m[Indexmjesec]),
                    string.Format("{0:0.00}",toplinskiDobitak.QIntMjesecni[Indexmjesec]),
                    string.Format("{0:0.00}",toplinskiDobitak.Q_sol_Satni_Mjesecni[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Gama_H_1[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Gama_H_2[Indexmjesec]),
                    string.Format("{0:0.0000}",SelectedPotrebnaEnergija.SatniProracun.Gama_H_day[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Gama_H_lim[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.F_H_m[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.L_H_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_C_nd_day[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_Tr_C_m[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_Ve_C_m[Indexmjesec]),
                    string.Format("{0:0.00}",toplinskiDobitak.QIntMjesecni[Indexmjesec]),
                    string.Format("{0:0.00}",toplinskiDobitak.Q_sol_Satni_Mjesecni[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Gama_C_1_recipr[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Gama_C_2_recipr[Indexmjesec]),
                    string.Format("{0:0.0000}",SelectedPotrebnaEnergija.SatniProracun.Gama_C_day_recipr[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.Gama_C_lim_recipr[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.F_C_m[Indexmjesec]),
                    string.Format("{0:0.00}",SelectedPotrebnaEnergija.SatniProracun.L_C_m[Indexmjesec])
                };
            }
            //Zadnji red sa UKUPNO
            Data[12] = new string[]
            {
                "UKUPNO =",
                string.Format("{0:0.00}",satniProracun.Q_H_nd_a),
                string.Format("{0:0.00}",satniProracun.Q_C_nd_a),
                string.Format("{0:0.00}",SharedGlobals.IzracunajUkupnuVrijednost(satniProracun.Q_heater_m, true)),
                string.Format("{0:0.00}",SharedGlobals.IzracunajUkupnuVrijednost(satniProracun.Q_heater_m_C, true)),
                string.Format("{0:0.00}",SharedGlobals.IzracunajUkupnuVrijednost(satniProracun.Q_cool_m, true)),
                string.Format("{0:0.00}",SharedGlobals.IzracunajUkupnuVrijednost(satniProracun.Q_steam_m, true)),
                string.Format("{0:0.00}",SharedGlobals.IzracunajUkupnuVrijednost(satniProracun.Q_steam_m_C, true)),
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };



            // The total row uses the annual Q_H_nd_a and Q_C_nd_a directly and sums the five
            // monthly heater, cool and steam arrays with IzracunajUkupnuVrijednost. The other 24
            // cells stay blank.
            return Data;
        }

        /// <summary>
        /// Fills 13 rows when the calculation is current and bolds the total row. Unlike the hourly
        /// grid, the enricher runs even when the grid is left empty.
        /// </summary>
        private void OsvjeziUkupneRezultate()
        {
            dgvUkupniRezultati.Rows.Clear();

            if (SelectedPotrebnaEnergija.SatniProracunAzuriran)
            {
                if (SelectedPotrebnaEnergija != null)
                {
                    string[][] DohvaceniPodatci = new string[13][];
                    DohvaceniPodatci = DohvatiUkupneRezultate();

                    // The bound of 13 includes the total row at index 12, which the next statement
                    // then sets in bold.
                    for (int mjesec = 0; mjesec < 13; mjesec++)
                    {
                        dgvUkupniRezultati.Rows.Add(DohvaceniPodatci[mjesec]);
                    }

                    // Iscrtavanje zadnjeg red u boldu
                    dgvUkupniRezultati.Rows[12].DefaultCellStyle.Font = new Font(dgvUkupniRezultati.Font, FontStyle.Bold);

                }
            }
            ControlTextEnricher.Instance.EnrichControlText(dgvUkupniRezultati, false);
        }

        /// <summary>
        /// Returns 12 monthly rows of 13 cells and no total row. A_H, A_C and Q_int_day are single
        /// values repeated on every month. This grid shows Gama_H_day and Gama_C_day, whereas the
        /// monthly grid shows Gama_C_day_recipr.
        /// </summary>
        private string[][] DohvatiFaktoreIskoristenja()
        {
            string[][] Data = new string[12][];

            Proracuni.KlimatskiPodaci.Mjesec mjesec;
            Proracuni.PotrebnaEnergija.JednostavnaSatnaMetoda satniProracun = SelectedPotrebnaEnergija.SatniProracun;

            for (int Indexmjesec = 0; Indexmjesec < 12; Indexmjesec++)
            {
                mjesec = Proracuni.KlimatskiPodaci.MjesecCollection.Instance[Indexmjesec];
                Data[Indexmjesec] = new string[]
                {
                    mjesec.Naziv,
                    string.Format("{0:0.0000}", satniProracun.Eta_H_gn_day[Indexmjesec]),
                    string.Format("{0:0.0000}", satniProracun.Eta_C_ls_day[Indexmjesec]),
                    string.Format("{0:0.0000}", satniProracun.PotrebnaEnergija.A_H),
                    string.Format("{0:0.0000}", satniProracun.PotrebnaEnergija.A_C),
                    string.Format("{0:0.0000}", satniProracun.Gama_H_day[Indexmjesec]),
                    string.Format("{0:0.0000}", satniProracun.Gama_C_day[Indexmjesec]),
                    string.Format("{0:0.00}", satniProracun.Q_Tr_day_H[Indexmjesec]),
                    string.Format("{0:0.00}", satniProracun.Q_Tr_day_C[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_Ve_H_day[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_Ve_C_day[Indexmjesec]),
                    string.Format("{0:0.00}",satniProracun.Q_int_day),
                    string.Format("{0:0.00}",satniProracun.Q_sol_day[Indexmjesec])
                };
            }
            return Data;
        }

        /// <summary>
        /// Same guard as the other calculation grids, but with no bold row, because this table has
        /// no total.
        /// </summary>
        private void OsvjeziFaktoreIskoristenja()
        {
            dgvFaktoriIskoristenja.Rows.Clear();

            if (SelectedPotrebnaEnergija.SatniProracunAzuriran)
                if (SelectedPotrebnaEnergija != null)
                {
                    string[][] DohvaceniPodatci = new string[12][];
                    DohvaceniPodatci = DohvatiFaktoreIskoristenja();

                    for (int mjesec = 0; mjesec < 12; mjesec++)
                    {
                        dgvFaktoriIskoristenja.Rows.Add(DohvaceniPodatci[mjesec]);
                    }
                }
            ControlTextEnricher.Instance.EnrichControlText(dgvFaktoriIskoristenja, false);
        }

        /// <summary>
        /// Each time the form is selected, the current tab is fully refreshed, which also picks up
        /// changes made while another form was current.
        /// </summary>
        private void FrmPotrebnaEnergija_FormSelected(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void FrmPotrebnaEnergija_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A zone change is applied only while this form is visible and current. Otherwise the next
        /// FormSelected refresh picks it up.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (this.Visible && CurrentForm == this)
            {
                RefreshData();
            }
        }

        private void FrmPotrebnaEnergija_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks only Visible, unlike the PTV and error-list handlers, which check CurrentForm.
        /// </summary>
        private void PotrebnaEnergijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Redraws only when this is the current form. The redraw also covers the PTV tab, if that
        /// tab is the one selected.
        /// </summary>
        private void PotrebnaEnergijaPTV_Collection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Redraws only when this is the current form.
        /// </summary>
        private void SelectedPotrebnaEnergija_ErrorsListChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Switching tabs fills the newly selected tab, since RefreshData skips the grids that are
        /// not shown.
        /// </summary>
        private void tabPotrebnaEnergija_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void btnOsvjeziSatniProracun_Click(object sender, EventArgs e)
        {
            AzurirajSatniProracun();
        }

        /// <summary>
        /// Changing the month affects only the hourly grid, and only while tab 0 is shown. The
        /// button color and Properties are left unchanged.
        /// </summary>
        private void cmbMjeseci_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabPotrebnaEnergija.SelectedIndex == 0)
            {
                OsvjeziSatnePodatke(cmbMjeseci.SelectedIndex);
            }
        }

    }
}
#pragma warning restore CA1416
