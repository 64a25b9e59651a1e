/*
 * Base for screens listing, month by month, the subsystems of one kind in the active
 * thermotechnical system. Derived screens supply the subsystems through Podsustavi and the row
 * cells through PopuniMjesec and PopuniUkupno. RefreshData writes thirteen rows per subsystem, all
 * tagged with that subsystem, and RefreshPropertyGrid maps the current row's Tag to Selected and
 * the property grid. Refreshes come from visibility changes, from active zone or system changes
 * (only while this is CurrentForm), and from row selection (except while the form is loading).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

using Proracuni.KlimatskiPodaci;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Shared by the screens that list the active thermotechnical system's subsystems of one kind:
    /// one row a month per subsystem and a total row; the subsystem of the chosen row goes to the
    /// property grid. The screen hands in its titles, its subsystems and their cells.
    /// </summary>
    public abstract class FrmMjesecniPregledPodsustava<T> : CommonFormElements where T : class
    {
        /// <summary>
        /// Subsystem of the current row; null when no row is current.
        /// </summary>
        private T _selected;
        private Label lblPodaci;
        private SharedUI.comDataGridView dgvPodsustavi;

        protected T Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// Gives derived screens access to the grid itself.
        /// </summary>
        protected DataGridView DGV { get { return dgvPodsustavi; } }

        protected FrmMjesecniPregledPodsustava(InterfaceBasic ui, int formIndex, int formCount, string naslov, string imeTablice, string[] stupci, string ime, string tekst)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            this.ui = ui;
            this.ChildForm = this;
            InitializeComponent(naslov, imeTablice, stupci, ime, tekst);
            // OnLoad is run here with null event args instead of waiting for the form to be shown.
            OnLoad(null);
        }

        private void InitializeComponent(string naslov, string imeTablice, string[] stupci, string ime, string tekst)
        {
            this.lblPodaci = new Label();
            this.dgvPodsustavi = new SharedUI.comDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustavi)).BeginInit();
            this.SuspendLayout();
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPodaci.Location = new System.Drawing.Point(9, 7);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Text = naslov;
            this.dgvPodsustavi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPodsustavi.Location = new System.Drawing.Point(12, 30);
            this.dgvPodsustavi.Size = new System.Drawing.Size(672, 470);
            this.dgvPodsustavi.Name = imeTablice;
            this.dgvPodsustavi.AllowUserToAddRows = false;
            this.dgvPodsustavi.AllowUserToDeleteRows = false;
            this.dgvPodsustavi.ReadOnly = true;
            this.dgvPodsustavi.RowHeadersVisible = false;
            this.dgvPodsustavi.MultiSelect = false;
            this.dgvPodsustavi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string naslovStupca in stupci)
                this.dgvPodsustavi.Columns.Add(naslovStupca, naslovStupca);
            this.dgvPodsustavi.SelectionChanged += new EventHandler(this.dgvPodsustavi_SelectionChanged);
            this.dgvPodsustavi.DataError += new DataGridViewDataErrorEventHandler(this.dgvPodsustavi_DataError);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvPodsustavi);
            this.Name = ime;
            this.Text = tekst;
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustavi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The screen's own collection adds its ObjectAdded, ObjectRemoved and ProracunChanged
        /// after these.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.VisibleChanged += Form_Selected;
            // Both events go to Osvjezi, which refreshes only while this screen is CurrentForm.
            SharedEvents.ActiveZonaChanged += Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed += Osvjezi;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            this.VisibleChanged -= Form_Selected;
            SharedEvents.ActiveZonaChanged -= Osvjezi;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= Osvjezi;
        }

        /// <summary>
        /// The subsystems listed: those of the active thermotechnical system.
        /// </summary>
        protected abstract List<T> Podsustavi();

        /// <summary>
        /// Fills cells 1 to 6 of the subsystem's row for month i.
        /// </summary>
        protected abstract void PopuniMjesec(T podsustav, int i, string[] cells);

        /// <summary>
        /// Fills cells 1 to 6 of the subsystem's total row.
        /// </summary>
        protected abstract void PopuniUkupno(T podsustav, string[] cells);

        /// <summary>
        /// Readies the subsystem's properties before it goes to the property grid.
        /// </summary>
        protected abstract void HandlePropertiesVisibility(T podsustav);

        public void RefreshData()
        {
            this.dgvPodsustavi.Rows.Clear();
            // A single 7-cell array is reused for every row; Rows.Add copies the values into the
            // new row, but a cell a derived method leaves unset keeps the previous row's value.
            string[] cells = new string[7];
            foreach (T podsustav in Podsustavi())
            {
                // Indexes 0 to 11 of MjesecCollection give twelve month rows; with 2 subsystems
                // the grid holds 2 × (12 + 1) = 26 rows.
                for (int i = 0; i < 12; i++)
                {
                    cells[0] = MjesecCollection.Instance[i].Naziv;
                    PopuniMjesec(podsustav, i, cells);
                    this.dgvPodsustavi.Rows.Add(cells);
                    this.dgvPodsustavi.Rows[this.dgvPodsustavi.Rows.Count - 1].Tag = podsustav;
                }
                cells[0] = "UKUPNO";
                PopuniUkupno(podsustav, cells);
                this.dgvPodsustavi.Rows.Add(cells);
                // The total row also carries the subsystem in Tag, and it alone is drawn in bold.
                DataGridViewRow ukupno = this.dgvPodsustavi.Rows[this.dgvPodsustavi.Rows.Count - 1];
                ukupno.Tag = podsustav;
                ukupno.DefaultCellStyle.Font = new System.Drawing.Font(this.dgvPodsustavi.Font, System.Drawing.FontStyle.Bold);
            }
        }

        private void RefreshPropertyGrid()
        {
            T podsustav = null;
            if (dgvPodsustavi.CurrentRow != null)
                podsustav = dgvPodsustavi.CurrentRow.Tag as T;
            this.Selected = podsustav;
            if (Selected != null) HandlePropertiesVisibility(Selected);
            // Properties gets null when no row is current, clearing what was shown.
            this.Properties = Selected;
        }

        private void Form_Selected(object sender, EventArgs e)
        {
            RefreshData();
            RefreshPropertyGrid();
        }

        protected void Osvjezi(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }

        private void dgvPodsustavi_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored while FormState is Loading.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
                RefreshPropertyGrid();
        }

        /// <summary>
        /// Handling DataError with an empty body keeps the grid from showing its default error
        /// dialog.
        /// </summary>
        private void dgvPodsustavi_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
