/*
 * Shows the thermotechnical systems of the active zone as rows in a read-only grid, and keeps the
 * grid selection in step with the globally active system held in SharedGlobals. PopuniDataGridView
 * rebuilds the rows from the collection, and RefreshData rewrites their cell values in place.
 * Handlers for form selection, zone changes, collection adds and removes, cell clicks and
 * active-system changes call these two. Each grid row carries its system object in Tag, which
 * every handler reads back. Subscriptions made in SubscribeEvents are undone in UnSubscribeEvents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Basics;
using Proracuni;
using SharedUI;
using BasicLibrary;

namespace TermotehnickiSustav
{
    public class FrmTermotehnickiSustav : CommonFormElements
    {
        /// <summary>
        /// Set only by a grid click, and cleared to null when the click finds no selected row;
        /// unlike ActiveTermotehnickiSustav it is not shared outside this form.
        /// </summary>
        private Proracuni.TermotehnickiSustav.TermotehnickiSustav _selectedTermotehnickiSustav;
        private System.ComponentModel.IContainer components;
        private Label lblPodaci;
        private comDataGridView dgvTermotehnickiSustav;
        private DataGridViewTextBoxColumn Naziv;
        private DataGridViewTextBoxColumn d_grijanje;
        private DataGridViewTextBoxColumn d_izv_grijanja;
        private DataGridViewTextBoxColumn Q_H_nd_exp;
        private DataGridViewTextBoxColumn Q_C_nd_exp;
        private DataGridViewTextBoxColumn Q_W_exp;

        public FrmTermotehnickiSustav(uiTermotehnickiSustav uiTermotehnickiSustav)
        {
            formSetUp(uiTermotehnickiSustav);
        }

        /// <summary>
        /// Sets the wizard position before formSetUp, so both values are in place by the time
        /// OnLoad runs.
        /// </summary>
        public FrmTermotehnickiSustav(uiTermotehnickiSustav uiTermotehnickiSustav, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiTermotehnickiSustav);
        }

        /// <summary>
        /// ui and ChildForm are assigned before the controls are built, and OnLoad is called with
        /// null event arguments only after InitializeComponent has created the grid.
        /// </summary>
        private void formSetUp(uiTermotehnickiSustav uiTermotehnickiSustav)
        {
            this.ui = uiTermotehnickiSustav;
            ChildForm = this;

            this.InitializeComponent();
            OnLoad(null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.FormSelected += new EventHandler(FrmTermotehnickiSustav_FormSelected);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance.ObjectAdded += new EventHandler(TermotehnickiSustavCollection_ObjectAdded);
            // Removal is routed to the same handler as addition, so deleting a system also
            // rebuilds the grid and makes the last remaining row active.
            Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance.ObjectRemoved += new EventHandler(TermotehnickiSustavCollection_ObjectAdded);
            SharedEvents.ActiveTermotehnickiSustav_Changed += new EventHandler(ActiveTermotehnickiSustav_Changed);
            Logika.PropertyValueChanged += new SharedDelegates.PropertyValueChangedHandler(RefreshData);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            // Removing a freshly created delegate still detaches the handler, because C# delegate
            // equality compares target and method rather than instance.
            this.FormSelected -= new EventHandler(FrmTermotehnickiSustav_FormSelected);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance.ObjectAdded -= new EventHandler(TermotehnickiSustavCollection_ObjectAdded);
            Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance.ObjectRemoved -= new EventHandler(TermotehnickiSustavCollection_ObjectAdded);
            SharedEvents.ActiveTermotehnickiSustav_Changed -= new EventHandler(ActiveTermotehnickiSustav_Changed);
            Logika.PropertyValueChanged -= new SharedDelegates.PropertyValueChangedHandler(RefreshData);
        }

        public Proracuni.TermotehnickiSustav.TermotehnickiSustav SelectedTermotehnickiSustav
        {
            get { return _selectedTermotehnickiSustav; }
            set { _selectedTermotehnickiSustav = value; }
        }

        public Proracuni.TermotehnickiSustav.TermotehnickiSustav ActiveTermotehnickiSustav
        {
            // The cast uses as, so an active object of another type reads as null.
            get { return SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav; }
            set
            {
                SharedGlobals.Instance.ActiveTermotehnickiSustav = value;
            }
        }

        #region DataGridView

        private void SetMaxWidth()
        {
            // Only the first four of the six columns get the value 200 in Tag.
            dgvTermotehnickiSustav.Columns[0].Tag = 200;
            dgvTermotehnickiSustav.Columns[1].Tag = 200;
            dgvTermotehnickiSustav.Columns[2].Tag = 200;
            dgvTermotehnickiSustav.Columns[3].Tag = 200;
        }

        /// <summary>
        /// Cells are added in column order (name, two day counts, three energy values), and
        /// RefreshData writes them back by the same indices 0 to 5. Changing one order without the
        /// other would put values under the wrong headers.
        /// </summary>
        private void PopuniDataGridView()
        {
            dgvTermotehnickiSustav.SuspendLayout();
            dgvTermotehnickiSustav.Rows.Clear();

            // Only systems belonging to the active zone are listed, so a zone change needs a full
            // rebuild rather than a refresh.
            List<Proracuni.TermotehnickiSustav.TermotehnickiSustav> termotehnickiSustavi = Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance.GetObjectListByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
            DataGridViewRow row;
            foreach (Proracuni.TermotehnickiSustav.TermotehnickiSustav ts in termotehnickiSustavi)
            {
                row = new DataGridViewRow();
                // Tag holds the object itself, and RefreshData, the click handler and the
                // active-change handler all read it back from here.
                row.Tag = ts;
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = ts.Naziv });
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = ts.StrDg });
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = ts.StrDng });
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = ts.StrQ_H_nd_udio });
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = ts.StrQ_C_nd_udio });
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = ts.StrQ_W_udio });

                dgvTermotehnickiSustav.Rows.Add(row);
                // Objects are matched by reference. If the active system is not in this zone, no
                // row is selected and Properties is left as it was.
                if (ts == ActiveTermotehnickiSustav)
                {
                    row.Selected = true;
                    Properties = ActiveTermotehnickiSustav;
                }
            }

            ControlTextEnricher.Instance.EnrichControlText(dgvTermotehnickiSustav, true);
            dgvTermotehnickiSustav.ResumeLayout();
        }

        /// <summary>
        /// Updates the existing rows in place rather than rebuilding them, so selection and scroll
        /// position survive a property edit. It does nothing while the form is hidden or another
        /// form is current.
        /// </summary>
        private void RefreshData()
        {
            if (Visible && CommonFormElementsAbstract.CurrentForm == this)
            {
                // The row count is read once, so the loop assumes rows are not added or removed
                // during the refresh.
                int rows = dgvTermotehnickiSustav.Rows.Count;
                dgvTermotehnickiSustav.SuspendLayout();
                for (int i = 0; i < rows; i++)
                {
                    DataGridViewRow row = dgvTermotehnickiSustav.Rows[i];
                    Proracuni.TermotehnickiSustav.TermotehnickiSustav ts = row.Tag as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
                    row.Cells[0].Value = ts.Naziv;
                    row.Cells[1].Value = ts.StrDg;
                    row.Cells[2].Value = ts.StrDng;
                    row.Cells[3].Value = ts.StrQ_H_nd_udio;
                    row.Cells[4].Value = ts.StrQ_C_nd_udio;
                    row.Cells[5].Value = ts.StrQ_W_udio;
                }
                dgvTermotehnickiSustav.ResumeLayout();
            }
        }
        #endregion DataGridView

        #region EVENTS

        private void FrmTermotehnickiSustav_FormSelected(object sender, EventArgs e)
        {
            this.PopuniDataGridView();
            Properties = ActiveTermotehnickiSustav;
            ui.OnPropertiesChanged();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Other forms also listen to this event, so only the current form rebuilds and pushes
            // its properties.
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                this.PopuniDataGridView();
                Properties = ActiveTermotehnickiSustav;
                ui.OnPropertiesChanged();
            }
        }

        private void TermotehnickiSustavCollection_ObjectAdded(object sender, EventArgs e)
        {
            PopuniDataGridView();
            // The last row becomes the active system. For example, with three rows left, row index
            // 2 is selected. With no rows, the active system stays as it was and Properties is set
            // to it.
            if (dgvTermotehnickiSustav.Rows.Count > 0)
            {
                dgvTermotehnickiSustav.Rows[dgvTermotehnickiSustav.Rows.Count - 1].Selected = true;
                SharedGlobals.Instance.ActiveTermotehnickiSustav = dgvTermotehnickiSustav.Rows[dgvTermotehnickiSustav.Rows.Count - 1].Tag;
            }
            Properties = ActiveTermotehnickiSustav;
        }

        private void dgvTermotehnickiSustav_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvTermotehnickiSustav.Rows.Count > 0 && dgvTermotehnickiSustav.SelectedRows.Count > 0)
            {
                // For Mono: it raises CellClick before it selects the clicked row, so a clicked row
                // is taken by its index (a header click takes the selected row).
                SelectedTermotehnickiSustav = (e.RowIndex >= 0 ? dgvTermotehnickiSustav.Rows[e.RowIndex] : dgvTermotehnickiSustav.SelectedRows[0]).Tag as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            }
            else
            {
                // Clearing the selection empties Properties but leaves the global active system
                // unchanged, since only a non-null choice is written back below.
                SelectedTermotehnickiSustav = null;
            }
            Properties = SelectedTermotehnickiSustav;

            if (SelectedTermotehnickiSustav != null)
            {
                ActiveTermotehnickiSustav = SelectedTermotehnickiSustav;
            }
        }

        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                foreach (DataGridViewRow row in dgvTermotehnickiSustav.Rows)
                {
                    // Tag is typed object, so this is a reference comparison against the active
                    // system.
                    if (row.Tag == ActiveTermotehnickiSustav)
                    {
                        row.Selected = true;
                        break;
                    }
                }
                Properties = ActiveTermotehnickiSustav;
            }
        }

        #endregion EVENTS

        #region Form
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // double-buffered, which cuts flicker while the grid is rebuilt.
                cp.ExStyle |= 0x02000000; // .WS_EX_COMPOSITED 

                return cp;
            }
        }
        #endregion Form

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvTermotehnickiSustav = new SharedUI.comDataGridView();
            this.Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d_grijanje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d_izv_grijanja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_nd_exp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_nd_exp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_exp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPodaci = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTermotehnickiSustav)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(563, 355);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(482, 355);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(401, 355);
            // 
            // dgvTermotehnickiSustav
            // 
            this.dgvTermotehnickiSustav.AllowUserToAddRows = false;
            this.dgvTermotehnickiSustav.AllowUserToDeleteRows = false;
            this.dgvTermotehnickiSustav.AllowUserToResizeRows = false;
            this.dgvTermotehnickiSustav.AlternateColors = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvTermotehnickiSustav.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTermotehnickiSustav.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTermotehnickiSustav.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvTermotehnickiSustav.ColumnHeadersHeight = 22;
            this.dgvTermotehnickiSustav.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTermotehnickiSustav.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Naziv,
            this.d_grijanje,
            this.d_izv_grijanja,
            this.Q_H_nd_exp,
            this.Q_C_nd_exp,
            this.Q_W_exp});
            this.dgvTermotehnickiSustav.EmptyMessage = "Termotehnički sustavi nisu kreirani u aktivnoj zoni.";
            this.dgvTermotehnickiSustav.EnableHeadersVisualStyles = false;
            this.dgvTermotehnickiSustav.Location = new System.Drawing.Point(4, 27);
            this.dgvTermotehnickiSustav.Margin = new System.Windows.Forms.Padding(0);
            this.dgvTermotehnickiSustav.MultiSelect = false;
            this.dgvTermotehnickiSustav.Name = "dgvTermotehnickiSustav";
            this.dgvTermotehnickiSustav.ReadOnly = true;
            this.dgvTermotehnickiSustav.RowHeadersVisible = false;
            this.dgvTermotehnickiSustav.RowTemplate.Height = 18;
            this.dgvTermotehnickiSustav.RowTemplate.ReadOnly = true;
            this.dgvTermotehnickiSustav.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTermotehnickiSustav.Size = new System.Drawing.Size(637, 351);
            this.dgvTermotehnickiSustav.TabIndex = 138;
            this.dgvTermotehnickiSustav.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTermotehnickiSustav_CellClick);
            // 
            // Naziv
            // 
            this.Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Naziv.FillWeight = 200F;
            this.Naziv.HeaderText = "Naziv";
            this.Naziv.Name = "Naziv";
            this.Naziv.ReadOnly = true;
            // 
            // d_grijanje
            // 
            this.d_grijanje.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d_grijanje.HeaderText = "d<sub>grijanje</sub>  [dan]";
            this.d_grijanje.Name = "d_grijanje";
            this.d_grijanje.ReadOnly = true;
            // 
            // d_izv_grijanja
            // 
            this.d_izv_grijanja.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d_izv_grijanja.HeaderText = "d<sub>izv.grijanja</sub>  [dan]";
            this.d_izv_grijanja.Name = "d_izv_grijanja";
            this.d_izv_grijanja.ReadOnly = true;
            // 
            // Q_H_nd_exp
            // 
            this.Q_H_nd_exp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_H_nd_exp.HeaderText = "Q<sub>H,nd,exp</sub>  [kWh]";
            this.Q_H_nd_exp.Name = "Q_H_nd_exp";
            this.Q_H_nd_exp.ReadOnly = true;
            // 
            // Q_C_nd_exp
            // 
            this.Q_C_nd_exp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_C_nd_exp.HeaderText = "Q<sub>C,nd,exp</sub>  [kWh]";
            this.Q_C_nd_exp.Name = "Q_C_nd_exp";
            this.Q_C_nd_exp.ReadOnly = true;
            // 
            // Q_W_exp
            // 
            this.Q_W_exp.HeaderText = "Q<sub>W,exp</sub>  [kWh]";
            this.Q_W_exp.Name = "Q_W_exp";
            this.Q_W_exp.ReadOnly = true;
            // 
            // lblPodaci
            // 
            this.lblPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(1, 9);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(128, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Termotehnički sustav";
            // 
            // FrmTermotehnickiSustav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 390);
            this.Controls.Add(this.dgvTermotehnickiSustav);
            this.Controls.Add(this.lblPodaci);
            this.Name = "FrmTermotehnickiSustav";
            this.Text = "Termotehnički sustav";
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            this.Controls.SetChildIndex(this.dgvTermotehnickiSustav, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTermotehnickiSustav)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
