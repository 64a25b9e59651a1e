using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Emission subsystems of the active thermotechnical system's cooling system: one row a month per
    /// subsystem with the energy it emits and takes in, its losses and auxiliary energy, and a
    /// total row; the subsystem of the chosen row goes to the property grid.
    /// </summary>
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustavPredajeHladjenje : CommonFormElements
    {
        private PodsustavPredajeHladenja _selectedPodsustav;
        private Label lblPodaci;
        private SharedUI.comDataGridView dgvPodsustaviPredaje;

        public PodsustavPredajeHladenja SelectedPodsustav
        {
            get { return _selectedPodsustav; }
            set { _selectedPodsustav = value; }
        }

        public DataGridView DGVPodsustaviPredaje { get { return dgvPodsustaviPredaje; } }

        public FrmPodsustavPredajeHladjenje(uiSustavHladjenja ui)
        {
            formSetUp(ui);
        }

        public FrmPodsustavPredajeHladjenje(uiSustavHladjenja ui, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(ui);
        }

        private void formSetUp(uiSustavHladjenja ui)
        {
            this.ui = ui;
            this.ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        private void InitializeComponent()
        {
            this.lblPodaci = new Label();
            this.dgvPodsustaviPredaje = new SharedUI.comDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviPredaje)).BeginInit();
            this.SuspendLayout();
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPodaci.Location = new System.Drawing.Point(9, 7);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Text = "Podsustavi predaje";
            this.dgvPodsustaviPredaje.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPodsustaviPredaje.Location = new System.Drawing.Point(12, 30);
            this.dgvPodsustaviPredaje.Size = new System.Drawing.Size(672, 470);
            this.dgvPodsustaviPredaje.Name = "dgvPodsustaviPredaje";
            this.dgvPodsustaviPredaje.AllowUserToAddRows = false;
            this.dgvPodsustaviPredaje.AllowUserToDeleteRows = false;
            this.dgvPodsustaviPredaje.ReadOnly = true;
            this.dgvPodsustaviPredaje.RowHeadersVisible = false;
            this.dgvPodsustaviPredaje.MultiSelect = false;
            this.dgvPodsustaviPredaje.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[] naslovi = { "Mjesec", "Podsustav", "QC,em,out [kWh]", "QC,em,ls [kWh]", "QC,em,ls,rbl [kWh]", "QC,em,in [kWh]", "WC,em,aux [kWh]" };
            foreach (string naslov in naslovi)
                this.dgvPodsustaviPredaje.Columns.Add(naslov, naslov);
            this.dgvPodsustaviPredaje.SelectionChanged += new EventHandler(this.dgvPodsustaviPredaje_SelectionChanged);
            this.dgvPodsustaviPredaje.DataError += new DataGridViewDataErrorEventHandler(this.dgvPodsustaviPredaje_DataError);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvPodsustaviPredaje);
            this.Name = "FrmPodsustavPredajeHladjenje";
            this.Text = "Podsustavi predaje hlađenja";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviPredaje)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.VisibleChanged += Form_Selected;
            SharedEvents.ActiveZonaChanged += Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed += Osvjezi;
            PodsustavPredajeHladenjaCollection.Instance.ObjectAdded += Osvjezi;
            PodsustavPredajeHladenjaCollection.Instance.ObjectRemoved += Osvjezi;
            PodsustavPredajeHladenjaCollection.ProracunChanged += Osvjezi;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            this.VisibleChanged -= Form_Selected;
            SharedEvents.ActiveZonaChanged -= Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= Osvjezi;
            PodsustavPredajeHladenjaCollection.Instance.ObjectAdded -= Osvjezi;
            PodsustavPredajeHladenjaCollection.Instance.ObjectRemoved -= Osvjezi;
            PodsustavPredajeHladenjaCollection.ProracunChanged -= Osvjezi;
        }

        /// <summary>
        /// The emission subsystems whose system belongs to the active thermotechnical system.
        /// </summary>
        public List<PodsustavPredajeHladenja> DohvatiPodsustave()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            return PodsustavPredajeHladenjaCollection.Instance.GetList<PodsustavPredajeHladenja>().FindAll(p => p.SustavHladenja != null && p.SustavHladenja.TermotehnickiSustav == termotehnicki);
        }

        public void RefreshData()
        {
            this.dgvPodsustaviPredaje.Rows.Clear();
            string[] cells = new string[7];
            foreach (PodsustavPredajeHladenja p in DohvatiPodsustave())
            {
                for (int i = 0; i < 12; i++)
                {
                    cells[0] = MjesecCollection.Instance[i].Naziv;
                    cells[1] = p.Naziv;
                    cells[2] = string.Format("{0:0.00}", p.Q_C_em_out_m[i]);
                    cells[3] = string.Format("{0:0.00}", p.Q_C_em_ls_m[i]);
                    cells[4] = string.Format("{0:0.00}", p.Q_C_em_ls_rbl_m[i]);
                    cells[5] = string.Format("{0:0.00}", p.Q_C_em_in_m[i]);
                    cells[6] = string.Format("{0:0.00}", p.W_C_em_aux_fan_m[i]);
                    this.dgvPodsustaviPredaje.Rows.Add(cells);
                    this.dgvPodsustaviPredaje.Rows[this.dgvPodsustaviPredaje.Rows.Count - 1].Tag = p;
                }
                cells[0] = "UKUPNO";
                cells[1] = p.Naziv;
                cells[2] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_out_m, true));
                cells[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_ls_m, true));
                cells[4] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_ls_rbl_m, true));
                cells[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_in_m, true));
                cells[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.W_C_em_aux_fan_m, true));
                this.dgvPodsustaviPredaje.Rows.Add(cells);
                DataGridViewRow ukupno = this.dgvPodsustaviPredaje.Rows[this.dgvPodsustaviPredaje.Rows.Count - 1];
                ukupno.Tag = p;
                ukupno.DefaultCellStyle.Font = new System.Drawing.Font(this.dgvPodsustaviPredaje.Font, System.Drawing.FontStyle.Bold);
            }
        }

        private void RefreshPropertyGrid()
        {
            PodsustavPredajeHladenja p = null;
            if (dgvPodsustaviPredaje.CurrentRow != null)
                p = dgvPodsustaviPredaje.CurrentRow.Tag as PodsustavPredajeHladenja;
            this.SelectedPodsustav = p;
            if (SelectedPodsustav != null) SelectedPodsustav.HandlePropertiesVisibility();
            this.Properties = SelectedPodsustav;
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

        private void dgvPodsustaviPredaje_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
                RefreshPropertyGrid();
        }

        private void dgvPodsustaviPredaje_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
