/*
 * Builds four read-only grids in code, one per tab, and fills them from the cooling generation
 * sub-systems that belong to the active thermotechnical system. RefreshData always rebuilds every
 * grid from nothing and stores the source object in each row's Tag. RefreshPropertyGrid then picks
 * the grid of the selected tab and hands the current row's Tag to Properties. Both run whenever
 * the form's visibility changes. On zone, system or calculation events they run only while this
 * form is the current one. Row selection and tab changes share one handler, which does nothing
 * while the application is loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Cooling generation of the active thermotechnical system: the monthly balance of each
    /// generation sub-system (cold delivered, losses, recoverable losses, energy in) and, on one tab
    /// per kind, its electric, absorption and gas chillers with their annual results. The row
    /// chosen goes to the property grid.
    /// </summary>
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustaviProizvodnjeHladenja : CommonFormElements
    {
        /// <summary>
        /// Tab order matters: RefreshPropertyGrid maps index 1, 2 and 3 to the electric, absorption
        /// and gas grids, which matches the order of the DodajKarticu calls in InitializeComponent.
        /// </summary>
        private TabControl tabCtrlGeneratori;
        private SharedUI.comDataGridView dgvPodsustaviProizvodnje;
        private SharedUI.comDataGridView dgvElektricni;
        private SharedUI.comDataGridView dgvApsorpcijski;
        private SharedUI.comDataGridView dgvPlinski;

        public TabControl TabCtrlGeneratori { get { return tabCtrlGeneratori; } }
        public DataGridView DGVPodsustaviProizvodnje { get { return dgvPodsustaviProizvodnje; } }

        public FrmPodsustaviProizvodnjeHladenja(uiSustavHladjenja ui)
        {
            formSetUp(ui);
        }

        /// <summary>
        /// formIndex and formCount are assigned before formSetUp, so they already hold these values
        /// when OnLoad runs.
        /// </summary>
        public FrmPodsustaviProizvodnjeHladenja(uiSustavHladjenja ui, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(ui);
        }

        /// <summary>
        /// Sets ui and ChildForm, builds the controls, then calls OnLoad directly with a null
        /// argument, so OnLoad runs only after the grids and tabs exist.
        /// </summary>
        private void formSetUp(uiSustavHladjenja ui)
        {
            this.ui = ui;
            this.ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        /// <summary>
        /// The three outside events are static, so UnSubscribeEvents has to remove exactly the same
        /// handlers; a handler left attached keeps the form reachable and keeps it reacting to
        /// those events.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.VisibleChanged += Form_Selected;
            SharedEvents.ActiveZonaChanged += Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed += Osvjezi;
            PodsustavProizvodnjeHladenjaCollection.ProracunChanged += Osvjezi;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            this.VisibleChanged -= Form_Selected;
            SharedEvents.ActiveZonaChanged -= Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= Osvjezi;
            PodsustavProizvodnjeHladenjaCollection.ProracunChanged -= Osvjezi;
        }

        /// <summary>
        /// The cooling generation sub-systems of the active thermotechnical system.
        /// </summary>
        public List<PodsustavProizvodnjeHladenja> DohvatiPodsustave()
        {
            // The as cast gives null when the active system is of another type, and the filter
            // then keeps only sub-systems whose SustavHladenja has a null TermotehnickiSustav.
            // Sub-systems without a SustavHladenja never appear.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            return PodsustavProizvodnjeHladenjaCollection.Instance.GetList<PodsustavProizvodnjeHladenja>().FindAll(p => p.SustavHladenja != null && p.SustavHladenja.TermotehnickiSustav == termotehnicki);
        }

        public void RefreshData()
        {
            // Every grid is emptied first, so each call replaces the rows instead of adding to
            // them.
            dgvPodsustaviProizvodnje.Rows.Clear();
            dgvElektricni.Rows.Clear();
            dgvApsorpcijski.Rows.Clear();
            dgvPlinski.Rows.Clear();
            foreach (PodsustavProizvodnjeHladenja p in DohvatiPodsustave())
            {
                // Index i reads both MjesecCollection and the four monthly arrays, so those arrays
                // need at least twelve entries. One sub-system gives thirteen rows: twelve month
                // rows, then its totals row.
                for (int i = 0; i < 12; i++)
                {
                    dgvPodsustaviProizvodnje.Rows.Add(MjesecCollection.Instance[i].Naziv, p.Naziv,
                        string.Format("{0:0.00}", p.Q_C_gen_out_m[i]), string.Format("{0:0.00}", p.Q_C_gen_ls_m[i]),
                        string.Format("{0:0.00}", p.Q_C_gen_rbl_m[i]), string.Format("{0:0.00}", p.Q_C_gen_in_m[i]));
                    // The sub-system goes into each month row's Tag, so selecting any of its
                    // months shows the same sub-system in the property grid.
                    dgvPodsustaviProizvodnje.Rows[dgvPodsustaviProizvodnje.Rows.Count - 1].Tag = p;
                }
                dgvPodsustaviProizvodnje.Rows.Add("UKUPNO", p.Naziv,
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_gen_out_m, true)),
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_gen_ls_m, true)),
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_gen_rbl_m, true)),
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_gen_in_m, true)));
                // The totals row is the row just added; it carries the same Tag and gets a bold
                // copy of the grid's font.
                DataGridViewRow ukupno = dgvPodsustaviProizvodnje.Rows[dgvPodsustaviProizvodnje.Rows.Count - 1];
                ukupno.Tag = p;
                ukupno.DefaultCellStyle.Font = new System.Drawing.Font(dgvPodsustaviProizvodnje.Font, System.Drawing.FontStyle.Bold);

                // The chillers of every listed sub-system go into the same three grids, so with
                // two sub-systems each tab lists the chillers of both, in sub-system order.
                DodajGeneratore(dgvElektricni, p.ElektricniGeneratori);
                DodajGeneratore(dgvApsorpcijski, p.ApsorpcijskiGeneratori);
                DodajGeneratore(dgvPlinski, p.PlinskiGeneratori);
            }
        }

        /// <summary>
        /// foreach casts each element to GeneratorHladenjaGeneric, so an element of another type
        /// throws InvalidCastException. Each generator gives one row of annual values, and the
        /// generator itself goes into the row's Tag. The column headed WC,aux shows W_C_aux_cond_m.
        /// </summary>
        private void DodajGeneratore(DataGridView dgv, IEnumerable generatori)
        {
            foreach (GeneratorHladenjaGeneric g in generatori)
            {
                dgv.Rows.Add(g.Id.ToString(), g.Naziv,
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(g.Q_C_gen_out_m, true)),
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(g.Q_C_gen_ls_m, true)),
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(g.Q_C_gen_rbl_m, true)),
                    string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(g.W_C_aux_cond_m, true)));
                dgv.Rows[dgv.Rows.Count - 1].Tag = g;
            }
        }

        /// <summary>
        /// Any index other than 1, 2 or 3, including -1 when no tab is selected, falls back to the
        /// sub-system grid; index 2, for example, reads the absorption grid. With no current row
        /// the result is null, which clears Properties. A tagged object first gets
        /// HandlePropertiesVisibility and only then becomes Properties.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            DataGridView dgv = dgvPodsustaviProizvodnje;
            if (tabCtrlGeneratori.SelectedIndex == 1) dgv = dgvElektricni;
            else if (tabCtrlGeneratori.SelectedIndex == 2) dgv = dgvApsorpcijski;
            else if (tabCtrlGeneratori.SelectedIndex == 3) dgv = dgvPlinski;
            object odabrano = dgv.CurrentRow != null ? dgv.CurrentRow.Tag : null;
            if (odabrano is PodsustavProizvodnjeHladenja)
                (odabrano as PodsustavProizvodnjeHladenja).HandlePropertiesVisibility();
            else if (odabrano is GeneratorHladenjaGeneric)
                (odabrano as GeneratorHladenjaGeneric).HandlePropertiesVisibility();
            this.Properties = odabrano;
        }

        private void Form_Selected(object sender, EventArgs e)
        {
            RefreshData();
            RefreshPropertyGrid();
        }

        /// <summary>
        /// Events that arrive while another form is current are ignored. Form_Selected rebuilds the
        /// grids when this form becomes visible again.
        /// </summary>
        private void Osvjezi(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }

        /// <summary>
        /// Shared by every grid's SelectionChanged and the tab control's SelectedIndexChanged.
        /// While FormState is Loading, the property grid is left untouched.
        /// </summary>
        private void Odabir_Changed(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
                RefreshPropertyGrid();
        }

        /// <summary>
        /// Each column uses the same text for its name and its header. The grid is read-only and
        /// selects one whole row at a time.
        /// </summary>
        private SharedUI.comDataGridView NapraviTablicu(string naziv, string[] stupci)
        {
            SharedUI.comDataGridView dgv = new SharedUI.comDataGridView();
            ((System.ComponentModel.ISupportInitialize)(dgv)).BeginInit();
            dgv.Name = naziv;
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string stupac in stupci)
                dgv.Columns.Add(stupac, stupac);
            dgv.SelectionChanged += new EventHandler(Odabir_Changed);
            ((System.ComponentModel.ISupportInitialize)(dgv)).EndInit();
            return dgv;
        }

        /// <summary>
        /// Pages are appended, so the order of calls fixes the tab indices that RefreshPropertyGrid
        /// depends on.
        /// </summary>
        private void DodajKarticu(string naziv, string tekst, Control sadrzaj)
        {
            TabPage kartica = new TabPage(tekst);
            kartica.Name = naziv;
            kartica.Controls.Add(sadrzaj);
            tabCtrlGeneratori.TabPages.Add(kartica);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] generatori = { "#", "Naziv", "QC,gen,out [kWh]", "QC,gen,ls [kWh]", "QC,gen,rbl [kWh]", "WC,aux [kWh]" };
            dgvPodsustaviProizvodnje = NapraviTablicu("dgvPodsustaviProizvodnje", new string[] { "Mjesec", "Podsustav", "QC,gen,out [kWh]", "QC,gen,ls [kWh]", "QC,gen,rbl [kWh]", "QC,gen,in [kWh]" });
            dgvElektricni = NapraviTablicu("dgvElektricni", generatori);
            dgvApsorpcijski = NapraviTablicu("dgvApsorpcijski", generatori);
            dgvPlinski = NapraviTablicu("dgvPlinski", generatori);
            tabCtrlGeneratori = new TabControl();
            tabCtrlGeneratori.Location = new System.Drawing.Point(12, 12);
            tabCtrlGeneratori.Size = new System.Drawing.Size(672, 490);
            tabCtrlGeneratori.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DodajKarticu("tabPodsustaviProizvodnje", "Podsustavi proizvodnje", dgvPodsustaviProizvodnje);
            DodajKarticu("tabElektricniGeneratori", "Električni rashladnici", dgvElektricni);
            DodajKarticu("tabApsorpcijskiGeneratori", "Apsorpcijski rashladnici", dgvApsorpcijski);
            DodajKarticu("tabPlinskiGeneratori", "Plinski rashladnici", dgvPlinski);
            tabCtrlGeneratori.SelectedIndexChanged += new EventHandler(Odabir_Changed);
            this.Controls.Add(tabCtrlGeneratori);
            this.Name = "FrmPodsustaviProizvodnjeHladenja";
            this.Text = "Podsustavi proizvodnje hlađenja";
            this.ResumeLayout(false);
        }
    }
}
