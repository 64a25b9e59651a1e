using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Storage subsystems of the active thermotechnical system's heating system: one row a month per
    /// tank with its ambient and storage temperatures and its losses, and a total row; the tank of
    /// the chosen row goes to the property grid.
    /// </summary>
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustaviSpremnikaGrijanje : CommonFormElements
    {
        private AkumulacijskiSpremnikToplineGeneric _selectedSpremnik;
        private Label lblPodaci;
        private SharedUI.comDataGridView dgvPodsustaviSpremnika;

        public AkumulacijskiSpremnikToplineGeneric SelectedSpremnik
        {
            get { return _selectedSpremnik; }
            set { _selectedSpremnik = value; }
        }

        public DataGridView DGVPodsustavSpremnika { get { return dgvPodsustaviSpremnika; } }

        public FrmPodsustaviSpremnikaGrijanje(uiSustavGrijanja ui)
        {
            formSetUp(ui);
        }

        public FrmPodsustaviSpremnikaGrijanje(uiSustavGrijanja ui, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(ui);
        }

        private void formSetUp(uiSustavGrijanja ui)
        {
            this.ui = ui;
            this.ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        private void InitializeComponent()
        {
            this.lblPodaci = new Label();
            this.dgvPodsustaviSpremnika = new SharedUI.comDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviSpremnika)).BeginInit();
            this.SuspendLayout();
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPodaci.Location = new System.Drawing.Point(9, 7);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Text = "Podsustavi spremnika";
            this.dgvPodsustaviSpremnika.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPodsustaviSpremnika.Location = new System.Drawing.Point(12, 30);
            this.dgvPodsustaviSpremnika.Size = new System.Drawing.Size(672, 470);
            this.dgvPodsustaviSpremnika.Name = "dgvPodsustaviSpremnika";
            this.dgvPodsustaviSpremnika.AllowUserToAddRows = false;
            this.dgvPodsustaviSpremnika.AllowUserToDeleteRows = false;
            this.dgvPodsustaviSpremnika.ReadOnly = true;
            this.dgvPodsustaviSpremnika.RowHeadersVisible = false;
            this.dgvPodsustaviSpremnika.MultiSelect = false;
            this.dgvPodsustaviSpremnika.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[] naslovi = { "Mjesec", "Spremnik", "θe,avg [°C]", "θamb,avg [°C]", "θst,avg [°C]", "Qst,ls [kWh]", "Qst,rbl [kWh]" };
            foreach (string naslov in naslovi)
                this.dgvPodsustaviSpremnika.Columns.Add(naslov, naslov);
            this.dgvPodsustaviSpremnika.SelectionChanged += new EventHandler(this.dgvPodsustaviSpremnika_SelectionChanged);
            this.dgvPodsustaviSpremnika.DataError += new DataGridViewDataErrorEventHandler(this.dgvPodsustaviSpremnika_DataError);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvPodsustaviSpremnika);
            this.Name = "FrmPodsustaviSpremnikaGrijanje";
            this.Text = "Podsustavi spremnika grijanja";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviSpremnika)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.VisibleChanged += Form_Selected;
            SharedEvents.ActiveZonaChanged += Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed += Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectAdded += Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectRemoved += Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged += Osvjezi;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            this.VisibleChanged -= Form_Selected;
            SharedEvents.ActiveZonaChanged -= Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectAdded -= Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectRemoved -= Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged -= Osvjezi;
        }

        /// <summary>
        /// The tanks of heating system that belong to the active thermotechnical system.
        /// </summary>
        public List<AkumulacijskiSpremnikToplineGeneric> DohvatiSpremnike()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            return AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().FindAll(spremnik => spremnik.SustavGrijanja != null && spremnik.SustavGrijanja.TermotehnickiSustav == termotehnicki);
        }

        public void RefreshData()
        {
            this.dgvPodsustaviSpremnika.Rows.Clear();
            string[] cells = new string[7];
            foreach (AkumulacijskiSpremnikToplineGeneric spremnik in DohvatiSpremnike())
            {
                double theta_st = spremnik is AkumulacijskiSpremnikToplinePTV ? (spremnik as AkumulacijskiSpremnikToplinePTV).Theta_W_st_avg : 0;
                for (int i = 0; i < 12; i++)
                {
                    cells[0] = MjesecCollection.Instance[i].Naziv;
                    cells[1] = spremnik.strTip;
                    cells[2] = string.Format("{0:0.00}", spremnik.Theta_e_avg_m[i]);
                    cells[3] = string.Format("{0:0.00}", spremnik.Theta_amb_avg_m[i]);
                    cells[4] = string.Format("{0:0.00}", theta_st);
                    cells[5] = string.Format("{0:0.00}", spremnik.Q_st_ls_m[i]);
                    cells[6] = string.Format("{0:0.00}", spremnik.Q_st_rbl_m[i]);
                    this.dgvPodsustaviSpremnika.Rows.Add(cells);
                    this.dgvPodsustaviSpremnika.Rows[this.dgvPodsustaviSpremnika.Rows.Count - 1].Tag = spremnik;
                }
                cells[0] = "UKUPNO";
                cells[1] = "";
                cells[2] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(spremnik.Theta_e_avg_m, false));
                cells[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(spremnik.Theta_amb_avg_m, false));
                cells[4] = string.Format("{0:0.00}", theta_st);
                cells[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(spremnik.Q_st_ls_m, true));
                cells[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(spremnik.Q_st_rbl_m, true));
                this.dgvPodsustaviSpremnika.Rows.Add(cells);
                DataGridViewRow ukupno = this.dgvPodsustaviSpremnika.Rows[this.dgvPodsustaviSpremnika.Rows.Count - 1];
                ukupno.Tag = spremnik;
                ukupno.DefaultCellStyle.Font = new System.Drawing.Font(this.dgvPodsustaviSpremnika.Font, System.Drawing.FontStyle.Bold);
            }
        }

        private void RefreshPropertyGrid()
        {
            AkumulacijskiSpremnikToplineGeneric spremnik = null;
            if (dgvPodsustaviSpremnika.CurrentRow != null)
                spremnik = dgvPodsustaviSpremnika.CurrentRow.Tag as AkumulacijskiSpremnikToplineGeneric;
            this.SelectedSpremnik = spremnik;
            if (SelectedSpremnik != null) SelectedSpremnik.HandlePropertiesVisibility();
            this.Properties = SelectedSpremnik;
        }

        private void Form_Selected(object sender, EventArgs e)
        {
            RefreshData();
            RefreshPropertyGrid();
        }

        private void Osvjezi(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }

        private void dgvPodsustaviSpremnika_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
                RefreshPropertyGrid();
        }

        private void dgvPodsustaviSpremnika_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
