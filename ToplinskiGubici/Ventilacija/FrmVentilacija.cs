/*
 * Shows one ventilation calculation's heat-transfer results for a chosen month as a 24-hour
 * characteristic day, in a form built on CommonFormElements. Both constructors run the same setup:
 * they store the owning uiToplinskiGubici and its ventilation menu item, set the heating and
 * cooling header colours, build the controls and run load handling at once. Each Popuni method
 * colours its grid headers and clears the rows. If SelectedVentilacija is set, it then adds the 25
 * rows of formatted text from the matching GetKarakteristicanDan method (24 hourly rows plus a
 * summary) and bolds the summary. All values come from SelectedVentilacija and from the project
 * city's hourly temperatures for the month index.
 */
using System.Drawing;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.ProjectNew;
using Proracuni.ToplinskiGubici;
using Proracuni.ToplinskiGubici.Ventilacija;
using SharedUI;

namespace ToplinskiGubici.Ventilacija
{
    [GlavniProjektVisible(true), EnergetskiCertifikatVisible(false)]
    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// The ventilation calculation whose results fill the grids; while it is null, the Popuni
        /// methods leave their grids without rows.
        /// </summary>
        private Proracuni.ToplinskiGubici.Ventilacija.Ventilacija _selectedVentilacija;
        /// <summary>
        /// Created lazily by the UcShemaVentilacije property, which is the only place its change
        /// event is hooked.
        /// </summary>
        private UcShemaVentilacije _ucShemaVentilacije;

        /// <summary>
        /// Header background colours: the heating half of each grid uses _bojaStupcaPeriodaGrijanja
        /// and the cooling half uses _bojaStupcaPeriodaHladenja.
        /// </summary>
        private Color _bojaStupcaPeriodaHladenja;
        private Color _bojaStupcaPeriodaGrijanja;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Controls and grid columns created by InitializeComponent. Rows are added as string
        /// arrays filled by position, so each grid's column order must match the element order of
        /// the arrays built by the GetKarakteristicanDan methods.
        /// </summary>
        private System.Windows.Forms.TabControl tabVentilacija;
        private System.Windows.Forms.TabPage tabpUkupno;
        private System.Windows.Forms.TabPage tabpInfiltracija;
        private System.Windows.Forms.TabPage tabpProzracivanje;
        private System.Windows.Forms.TabPage tabpMehanickaVentilacija;
        private SharedUI.comDataGridView dgvUkupniRezultati;
        private SharedUI.comDataGridView dgvInfiltracija;
        private SharedUI.comDataGridView dgvProzracivanja;
        private SharedUI.comDataGridView dgvMehanickaVentilacija;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.Panel pnlVentilacija;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbMjeseci;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn VIII;
        private System.Windows.Forms.DataGridViewTextBoxColumn IX;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn XI;
        private System.Windows.Forms.DataGridViewTextBoxColumn VII;
        private System.Windows.Forms.DataGridViewTextBoxColumn VI;
        private System.Windows.Forms.DataGridViewTextBoxColumn I;
        private System.Windows.Forms.DataGridViewTextBoxColumn II;
        private System.Windows.Forms.DataGridViewTextBoxColumn III;
        private System.Windows.Forms.DataGridViewTextBoxColumn IV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sat2;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Ve_in_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Ve_win_C1;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_C_Ve_mech;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_C_Ve;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_C2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_e1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_inf_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_win_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_Ve_mech;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_C1;
        private System.Windows.Forms.Button btnProvediProracun;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_inf_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_e;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_inf_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Ve_inf_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_inf_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_win_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Delta_n_win_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn SatC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_e_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_C1;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_win_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Delta_n_win_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Ve_win_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_C;

        /// <summary>
        /// Builds the form without setting formIndex and formCount, which keep whatever values
        /// CommonFormElements gives them.
        /// </summary>
        public FrmVentilacija(uiToplinskiGubici uiToplinskiGubici)
        {
            formSetUp(uiToplinskiGubici);
        }

        /// <summary>
        /// Same as the other constructor, but first records formIndex and formCount.
        /// </summary>
        public FrmVentilacija(uiToplinskiGubici uiToplinskiGubici, int formIndex, int formCount)
        {
            // Stored before formSetUp so that both values are already in place when
            // InitializeComponent and OnLoad run.
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiToplinskiGubici);
        }

        /// <summary>
        /// Shared setup for both constructors, in a fixed order: ui, ChildForm and MenuItem are
        /// assigned first, then the colours, and only then are the controls built and load handling
        /// run.
        /// </summary>
        private void formSetUp(uiToplinskiGubici uiToplinskiGubici)
        {
            ui = uiToplinskiGubici;
            ChildForm = this;
            // Takes the menu item from the owning UI's UcVentilacijaMenu, so that member must
            // already exist when the form is constructed.
            MenuItem = uiToplinskiGubici.UcVentilacijaMenu.MenuItem;

            // The colours are set before InitializeComponent and OnLoad, so any header colouring
            // done during loading already sees them.
            _bojaStupcaPeriodaHladenja = Color.LightSkyBlue;
            _bojaStupcaPeriodaGrijanja = Color.Coral;

            InitializeComponent();
            // Runs load handling straight away during construction with a null argument, instead
            // of waiting for the form to be shown; any OnLoad override in the chain must therefore
            // accept null EventArgs.
            OnLoad(null);
        }

        /// <summary>
        /// Hooks the form to zone changes, recalculation of the ventilation collection, changes of
        /// the ventilation calculation type and its own visibility changes. UnSubscribeEvents
        /// removes exactly the same four handlers.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            VentilacijaCollection.ProracunChanged += VentilacijaCollection_ProracunChanged;
            ToplinskiGubitak.TipProracunaVentilacijeChanged += ToplinskiGubitak_TipProracunaVentilacijeChanged;
            VisibleChanged += FrmVentilacija_FormSelected;
        }

        /// <summary>
        /// Must mirror SubscribeEvents handler for handler. A handler left attached keeps its
        /// publisher holding a reference to this form and lets the form react to events after it is
        /// no longer used.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            VentilacijaCollection.ProracunChanged -= VentilacijaCollection_ProracunChanged;
            ToplinskiGubitak.TipProracunaVentilacijeChanged -= ToplinskiGubitak_TipProracunaVentilacijeChanged;
            VisibleChanged -= FrmVentilacija_FormSelected;
        }

        /// <summary>
        /// Setting this property only stores the new value and refreshes no grid; callers must run
        /// the Popuni methods afterwards to show the new data.
        /// </summary>
        public Proracuni.ToplinskiGubici.Ventilacija.Ventilacija SelectedVentilacija
        {
            get => _selectedVentilacija;
            set
            {
                if (_selectedVentilacija != value)
                {
                    _selectedVentilacija = value;
                }
            }
        }

        /// <summary>
        /// Creates the schema control on first access and subscribes
        /// UcShemaVentilacije_ShemaVentilacijeChanged at that moment only. Later reads return the
        /// same instance, so the handler is never attached twice.
        /// </summary>
        public UcShemaVentilacije UcShemaVentilacije
        {
            get
            {
                if (_ucShemaVentilacije == null)
                {
                    _ucShemaVentilacije = new UcShemaVentilacije();
                    _ucShemaVentilacije.ShemaVentilacijeChanged += UcShemaVentilacije_ShemaVentilacijeChanged;
                }

                return _ucShemaVentilacije;
            }
        }

        /// <summary>
        /// Exposes the tab control so code outside the form can select or inspect its pages.
        /// </summary>
        public TabControl TabVentilacija => tabVentilacija;


        /// <summary>
        /// Changing either colour only stores it. Grid headers pick up the new value the next time
        /// OfarbajZaglavljeUkupno or OfarbajZaglavljeInfiltracija runs, which happens at the start
        /// of the matching Popuni method.
        /// </summary>
        public Color BojaStupcaPeriodaHladenja
        {
            get => _bojaStupcaPeriodaHladenja;
            set
            {
                if (_bojaStupcaPeriodaHladenja != value)
                {
                    _bojaStupcaPeriodaHladenja = value;
                }
            }
        }

        public Color BojaStupcaPeriodaGrijanja
        {
            get => _bojaStupcaPeriodaGrijanja;
            set
            {
                if (_bojaStupcaPeriodaGrijanja != value)
                {
                    _bojaStupcaPeriodaGrijanja = value;
                }
            }
        }

        #region UKUPNI REZULTATI

        /// <summary>
        /// Builds the 25 text rows of the totals grid for month index indexMjesec: rows 0 to 23
        /// hold one hour each and row 24 holds the summary. Each row has 22 cells. The first 11 are
        /// heating: hour, the Infiltracija, Prozracivanje, mechanical and total H values, internal
        /// temperature, outdoor temperature, then the four matching Q values. The last 11 repeat
        /// this for cooling. SelectedVentilacija must not be null, and indexMjesec must be valid
        /// for every monthly array, or the indexing throws.
        /// </summary>
        public string[][] GetKarakteristicanDanUkupno(int indexMjesec)
        {
            float tempE;
            // One array per hour plus one for the summary, all filled below before the jagged
            // array is returned.
            string[][] dan = new string[25][];

            for (int ciklus = 0; ciklus < 24; ciklus++)
            {
                // The outdoor temperature for this hour is read once and written into both the
                // heating and the cooling half of the row.
                tempE = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[ciklus];

                // Hour labels come from the loop counter, so ciklus 0 gives "0-1" and ciklus 23
                // gives "23-24". Numbers use the 0.00 format under the current culture: 3.14159
                // becomes "3.14" and 2 becomes "2.00", with the culture's decimal separator.
                dan[ciklus] = new[] {
                                            @ciklus.ToString() + "-" + (ciklus + 1).ToString(),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.H_Ve_inf_H_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Prozracivanje.H_Ve_win_H_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.H_H_Ve_mech_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.H_Ve_H_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_H),
                                            string.Format("{0:0.00}" , tempE),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_Ve_inf_H_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_Ve_win_H_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_H_Ve_mech_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_Ve_H_Satni[indexMjesec][ciklus]),
                                            @ciklus.ToString() + "-" + (ciklus + 1).ToString(),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.H_Ve_inf_C_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Prozracivanje.H_Ve_win_C_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.H_C_Ve_mech_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.H_Ve_C_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                                            string.Format("{0:0.00}" , tempE),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_Ve_inf_C_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_Ve_win_C_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_C_Ve_mech_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Q_Ve_C_Satni[indexMjesec][ciklus])
                };
            }

            // Summary row: the H columns and the outdoor temperature are shown as averages through
            // IzracunajProsjecnuVrijednost, and the Q columns as sums through
            // IzracunajUkupnuVrijednost. The internal temperatures are single values repeated
            // unchanged, and the hour cells are left empty.
            dan[24] = new[] {
                                   "",
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Infiltracija.H_Ve_inf_H_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.H_Ve_win_H_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.H_H_Ve_mech_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.H_Ve_H_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_H),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_Ve_inf_H_Satni[indexMjesec], true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_Ve_win_H_Satni[indexMjesec], true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_H_Ve_mech_Satni[indexMjesec], true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_Ve_H_Satni[indexMjesec], true)),
                                   "",
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Infiltracija.H_Ve_inf_C_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.H_Ve_win_C_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.H_C_Ve_mech_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.H_Ve_C_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SelectedVentilacija.MehanickaVentilacija.ShemaProracun.Theta_int_C),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_Ve_inf_C_Satni[indexMjesec], true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_Ve_win_C_Satni[indexMjesec], true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_C_Ve_mech_Satni[indexMjesec], true)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Q_Ve_C_Satni[indexMjesec], true))
                               };

            return dan;
        }

        /// <summary>
        /// Colours headers 0 to 10 for heating and 11 to 21 for cooling, matching the 11 plus 11
        /// cell layout from GetKarakteristicanDanUkupno; the grid must have at least 22 columns or
        /// the indexing throws.
        /// </summary>
        private void OfarbajZaglavljeUkupno()
        {
            for (int i = 0; i <= 10; i++)
            {
                dgvUkupniRezultati.Columns[i].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
            }

            for (int i = 11; i <= 21; i++)
            {
                dgvUkupniRezultati.Columns[i].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
            }
        }

        /// <summary>
        /// Refills the totals grid for one month. Headers are coloured and old rows removed even
        /// when SelectedVentilacija is null, so in that case the grid is left with coloured headers
        /// and no rows.
        /// </summary>
        private void PopuniUkupneRezultate(int indexMjesec)
        {
            OfarbajZaglavljeUkupno();

            dgvUkupniRezultati.Rows.Clear();

            if (SelectedVentilacija != null)
            {
                string[][] dan = GetKarakteristicanDanUkupno(indexMjesec);
                string[] red = null;

                // Adds all 25 rows in order; each array becomes one row with its cells filled by
                // position.
                for (var i = 0; i <= 24; i++)
                {

                    red = dan[i];
                    dgvUkupniRezultati.Rows.Add(red);
                }

                // Row 24 is the summary row; the index is valid only because the grid was cleared
                // and exactly 25 rows were then added.
                dgvUkupniRezultati.Rows[24].DefaultCellStyle.Font = new Font(dgvUkupniRezultati.Font, FontStyle.Bold);
                // Called after the rows are in place, so it works on the complete grid.
                ControlTextEnricher.Instance.EnrichControlText(dgvUkupniRezultati, false);
            }
        }

        #endregion

        #region INFILTRACIJA

        /// <summary>
        /// Follows the same pattern as GetKarakteristicanDanUkupno for the infiltration grid, with
        /// 12 cells per row. The first six are for heating: hour, outdoor temperature, internal
        /// temperature, N_inf, H_Ve_inf and Q_Ve_inf. The last six repeat this for cooling. Unlike
        /// in the totals grid, the internal temperatures here come from
        /// SelectedVentilacija.Infiltracija rather than from the mechanical ventilation scheme.
        /// </summary>
        public string[][] GetKarakteristicanDanInfiltracija(int indexMjesec)
        {
            float temp;
            string[][] dan = new string[25][];

            for (int ciklus = 0; ciklus < 24; ciklus++)
            {
                temp = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[ciklus];

                // The hour label concatenates the int ciklus + 1 directly, which gives the same
                // text as in the totals grid, for example "7-8" for ciklus 7.
                dan[ciklus] = new[] {
                                            @ciklus.ToString() + "-" + (ciklus + 1),
                                            string.Format("{0:0.00}" , temp),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.Theta_int_H),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.N_inf_H_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.H_Ve_inf_H_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.Q_Ve_inf_H_Satni[indexMjesec][ciklus]),
                                            @ciklus.ToString() + "-" + (ciklus + 1),
                                            string.Format("{0:0.00}" , temp),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.Theta_int_C),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.N_inf_C_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.H_Ve_inf_C_Satni[indexMjesec][ciklus]),
                                            string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.Q_Ve_inf_C_Satni[indexMjesec][ciklus])
                };
            }

            // Summary row: the outdoor temperature, N and H columns are averaged, the Q columns
            // are summed, the internal temperatures are repeated, and the hour cells are left
            // empty.
            dan[24] = new[] {
                                   "",
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                                   string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.Theta_int_H),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Infiltracija.N_inf_H_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Infiltracija.H_Ve_inf_H_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Infiltracija.Q_Ve_inf_H_Satni[indexMjesec], true)),
                                   "",
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)),
                                   string.Format("{0:0.00}" , SelectedVentilacija.Infiltracija.Theta_int_C),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Infiltracija.N_inf_C_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Infiltracija.H_Ve_inf_C_Satni[indexMjesec], false)),
                                   string.Format("{0:0.00}" , SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Infiltracija.Q_Ve_inf_C_Satni[indexMjesec], true))
                               };

            return dan;
        }

        /// <summary>
        /// Refills the infiltration grid in the same order as PopuniUkupneRezultate. It colours the
        /// headers and clears the rows, then, only when SelectedVentilacija is set, adds 25 rows
        /// and bolds the summary row at index 24.
        /// </summary>
        private void PopuniPodatkeInfiltracije(int indexMjesec)
        {
            OfarbajZaglavljeInfiltracija();

            dgvInfiltracija.Rows.Clear();

            if (SelectedVentilacija != null)
            {
                string[][] dan = GetKarakteristicanDanInfiltracija(indexMjesec);
                string[] red = null;

                for (var i = 0; i <= 24; i++)
                {

                    red = dan[i];
                    dgvInfiltracija.Rows.Add(red);
                }

                dgvInfiltracija.Rows[24].DefaultCellStyle.Font = new Font(dgvInfiltracija.Font, FontStyle.Bold);
                ControlTextEnricher.Instance.EnrichControlText(dgvInfiltracija, false);
            }
        }

        /// <summary>
        /// Columns 0 to 5 get the heating colour and columns 6 to 11 the cooling colour, matching
        /// the six plus six cells per row from GetKarakteristicanDanInfiltracija.
        /// </summary>
        private void OfarbajZaglavljeInfiltracija()
        {
            dgvInfiltracija.Columns[0].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
            dgvInfiltracija.Columns[1].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
            dgvInfiltracija.Columns[2].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
            dgvInfiltracija.Columns[3].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
            dgvInfiltracija.Columns[4].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
            dgvInfiltracija.Columns[5].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;

            dgvInfiltracija.Columns[6].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
            dgvInfiltracija.Columns[7].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
            dgvInfiltracija.Columns[8].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
            dgvInfiltracija.Columns[9].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
            dgvInfiltracija.Columns[10].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
            dgvInfiltracija.Columns[11].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
        }

        #endregion
    }
}
