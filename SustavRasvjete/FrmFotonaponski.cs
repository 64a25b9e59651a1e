/*
 * Shows a read-only grid of the FotonaponskiSustav objects that FotonaponskiSustav_Collection
 * returns for the active zone, and hands the selected one to the inherited Properties member.
 * ReloadData rebuilds every row and selects the first object, while RefreshData only rewrites cell
 * values from the object stored in each row's Tag. Showing, hiding or selecting the form always
 * reloads. Zone changes and collection add/remove reload only while this form is CurrentForm;
 * collection recalculations refresh under the same condition, and Logika changes refresh at any
 * time. SubscribeEvents and UnSubscribeEvents must stay mirror images of each other.
 */
using BasicLibrary;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SustavRasvjete
{
    public class FrmFotonaponski : CommonFormElements
    {
        /// <summary>
        /// Backing field for SelectedFotonaponski, assigned by ReloadData and by the grid selection
        /// handler.
        /// </summary>
        private FotonaponskiSustav _selectedFotonaponski;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The setter only stores the value, so every caller that changes it also assigns
        /// Properties itself to update the displayed values.
        /// </summary>
        public FotonaponskiSustav SelectedFotonaponski
        {
            get { return _selectedFotonaponski; }
            set
            {
                if (_selectedFotonaponski != value)
                {
                    _selectedFotonaponski = value;
                }
            }
        }

        #region Constructors - destructor

        /// <summary>
        /// INICJALIZACIJA KONKRETNOG OBJEKTA (FORME) ZA SVAKU KARTICU, PRVO SASTAVLJANJE FORMULARA
        /// </summary>
        public FrmFotonaponski(uiRasvjeta uiRasvjeta)
        {
            this.formSetUp(uiRasvjeta);
        }

        /// <summary>
        /// INICJALIZACIJA KONKRETNOG OBJEKTA (FORME) ZA SVAKU KARTICU, PRVO SASTAVLJANJE FORMULARA
        /// </summary>
        public FrmFotonaponski(uiRasvjeta uiRasvjeta, int formIndex, int formCount)
        {
            // Stored before formSetUp runs, so they are already set when InitializeComponent and
            // OnLoad execute.
            this.formIndex = formIndex;
            this.formCount = formCount;

            this.formSetUp(uiRasvjeta);
        }

        /// <summary>
        /// bazni dio koji se poziva u konstruktorima, da unutar njega nije morao ponavljati jedno te isto
        /// </summary>
        private void formSetUp(uiRasvjeta uiRasvjeta)
        {
            // ui and ChildForm are assigned before InitializeComponent and OnLoad, which therefore
            // run with both already in place.
            this.ui = uiRasvjeta;
            ChildForm = this;

            InitializeComponent();
            // OnLoad is called directly during construction with null arguments rather than
            // waiting for the Load event.
            this.OnLoad(null);
        }

        #endregion

        #region Subsribe - UnSubscribe events

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // VisibleChanged fires both when the form is shown and when it is hidden, so either
            // change triggers a full reload.
            this.VisibleChanged += FrmFotonaponski_FormSelected;
            this.FormSelected += FrmFotonaponski_FormSelected;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;

            FotonaponskiSustav_Collection.Instance.ObjectAdded += FotonaponskiSustav_CollectionChanged;
            FotonaponskiSustav_Collection.Instance.ObjectRemoved += FotonaponskiSustav_CollectionChanged;
            FotonaponskiSustav_Collection.Instance.ProracunChanged += FotonaponskiSustav_Collection_ProracunChanged;
            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            // The collection, SharedEvents and Logika are shared objects, so any handler not
            // removed here would keep calling into this form after it is gone.
            this.VisibleChanged -= FrmFotonaponski_FormSelected;
            this.FormSelected -= FrmFotonaponski_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;

            FotonaponskiSustav_Collection.Instance.ObjectAdded -= FotonaponskiSustav_CollectionChanged;
            FotonaponskiSustav_Collection.Instance.ObjectRemoved -= FotonaponskiSustav_CollectionChanged;
            FotonaponskiSustav_Collection.Instance.ProracunChanged -= FotonaponskiSustav_Collection_ProracunChanged;
            Logika.PropertyValueChanged -= Logika_PropertyValueChanged;
        }

        #endregion        

        private void ReloadData()
        {
            // Old rows are discarded first, so the grid holds only systems of the zone that is
            // active now.
            dgvFotonaponski.Rows.Clear();

            Zona activeZone = SharedGlobals.Instance.ActiveZona as Zona;
            var fotonaponskiSustavi = FotonaponskiSustav_Collection.Instance.GetListBy(activeZone);

            DataGridViewRow dgvRow;
            foreach (var fs in fotonaponskiSustavi)
            {
                // Tag keeps the object itself, which is how RefreshData and the selection handler
                // find it again.
                dgvRow = new DataGridViewRow { Tag = fs };
                // Five cells match the five grid columns. Values are set by index in the order Id,
                // Naziv, strA, strE_sol, strE_el_pv_out.
                for (int i = 0; i < 5; i++)
                {
                    dgvRow.Cells.Add(new DataGridViewTextBoxCell());
                }

                dgvRow.Cells[0].Value = fs.Id;
                dgvRow.Cells[1].Value = fs.Naziv;
                dgvRow.Cells[2].Value = fs.strA;
                dgvRow.Cells[3].Value = fs.strE_sol;
                dgvRow.Cells[4].Value = fs.strE_el_pv_out;
                
                dgvFotonaponski.Rows.Add(dgvRow);
            }

            // Selection resets on every reload. With no systems it becomes null, and with three
            // systems it becomes the one at index 0, whatever was selected before.
            if (fotonaponskiSustavi.Count == 0)
            {
                this.SelectedFotonaponski = null;
            }


            if (fotonaponskiSustavi.Count > 0)
            {
                this.SelectedFotonaponski = fotonaponskiSustavi[0];
            }

            // Properties also receives null when the zone has no systems.
            this.Properties = this.SelectedFotonaponski;
        }

        private void RefreshData()
        {
            // No rows are added or removed here, so a changed set of objects needs ReloadData
            // instead.
            foreach (DataGridViewRow dgvRow in dgvFotonaponski.Rows)
            {
                var fs = dgvRow.Tag as FotonaponskiSustav;                

                dgvRow.Cells[0].Value = fs.Id;
                dgvRow.Cells[1].Value = fs.Naziv;
                dgvRow.Cells[2].Value = fs.strA;
                dgvRow.Cells[3].Value = fs.strE_sol;
                dgvRow.Cells[4].Value = fs.strE_el_pv_out;
            }
        }

        #region Events

        private void FrmFotonaponski_FormSelected(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Forms that are not current skip the rebuild and reload later, when FormSelected or
            // VisibleChanged fires.
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void FotonaponskiSustav_CollectionChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void FotonaponskiSustav_Collection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one has no CurrentForm check.
        /// </summary>
        private void Logika_PropertyValueChanged()
        {
            RefreshData();
        }

        private void dgvFotonaponski_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ReloadData();
        }

        private void dgvFotonaponski_SelectionChanged(object sender, EventArgs e)
        {
            // Returns while the form is in Browse state, when there is no selected row, and when
            // the selected row already holds the current object. The last check avoids assigning
            // Properties again.
            if (SharedGlobals.Instance.FormState == SharedGlobals.FormStates.Browse) return;
            if (dgvFotonaponski.Rows.Count == 0 || dgvFotonaponski.SelectedRows.Count == (0)) return;
            if (dgvFotonaponski.SelectedRows[0].Tag as FotonaponskiSustav == this.SelectedFotonaponski) return;            

            this.SelectedFotonaponski = dgvFotonaponski.SelectedRows[0].Tag as FotonaponskiSustav;
            this.Properties = SelectedFotonaponski;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer created container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvFotonaponski = new SharedUI.comDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strE_sol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strE_el_pv_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFotonaponski)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(779, 634);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(5);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(671, 634);
            this.btnNext.Margin = new System.Windows.Forms.Padding(5);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(563, 634);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(5);
            // 
            // lblPodaci
            // 
            this.lblPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(8, 23);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(4, 12, 4, 6);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(161, 17);
            this.lblPodaci.TabIndex = 125;
            this.lblPodaci.Text = "Fotonaponski sustavi";
            // 
            // dgvFotonaponski
            // 
            this.dgvFotonaponski.AllowUserToAddRows = false;
            this.dgvFotonaponski.AllowUserToDeleteRows = false;
            this.dgvFotonaponski.AllowUserToResizeRows = false;
            this.dgvFotonaponski.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvFotonaponski.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFotonaponski.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFotonaponski.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFotonaponski.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvFotonaponski.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFotonaponski.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Naziv,
            this.strA,
            this.strE_sol,
            this.strE_el_pv_out});
            this.dgvFotonaponski.EmptyMessage = "Za aktivnu zonu nema definiranog fotonaponskog sustava";
            this.dgvFotonaponski.EnableHeadersVisualStyles = false;
            this.dgvFotonaponski.Location = new System.Drawing.Point(12, 47);
            this.dgvFotonaponski.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFotonaponski.MultiSelect = false;
            this.dgvFotonaponski.Name = "dgvFotonaponski";
            this.dgvFotonaponski.ReadOnly = true;
            this.dgvFotonaponski.RowHeadersVisible = false;
            this.dgvFotonaponski.RowTemplate.Height = 18;
            this.dgvFotonaponski.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFotonaponski.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFotonaponski.Size = new System.Drawing.Size(867, 458);
            this.dgvFotonaponski.TabIndex = 126;
            this.dgvFotonaponski.SelectionChanged += new System.EventHandler(this.dgvFotonaponski_SelectionChanged);
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Id.FillWeight = 40F;
            this.Id.HeaderText = "#";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // Naziv
            // 
            this.Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Naziv.FillWeight = 150F;
            this.Naziv.HeaderText = "Naziv";
            this.Naziv.Name = "Naziv";
            this.Naziv.ReadOnly = true;
            // 
            // strA
            // 
            this.strA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strA.DataPropertyName = "strA";
            this.strA.HeaderText = "A [m<sup>2</sup>]";
            this.strA.Name = "strA";
            this.strA.ReadOnly = true;
            // 
            // strE_sol
            // 
            this.strE_sol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strE_sol.DataPropertyName = "strE_sol";
            this.strE_sol.HeaderText = "E<sub>sol</sub> [kWh/m<sup>2</sup>]";
            this.strE_sol.Name = "strE_sol";
            this.strE_sol.ReadOnly = true;
            // 
            // strE_el_pv_out
            // 
            this.strE_el_pv_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strE_el_pv_out.DataPropertyName = "strLENI_Vrijednost";
            this.strE_el_pv_out.HeaderText = "E<sub>el,pv,out</sub> = E<sub>del</sub> [kWh/a]";
            this.strE_el_pv_out.Name = "strE_el_pv_out";
            this.strE_el_pv_out.ReadOnly = true;
            // 
            // FrmFotonaponski
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 677);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvFotonaponski);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmFotonaponski";
            this.Text = "Fotonaponski sustavi";
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvFotonaponski, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFotonaponski)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label lblPodaci;
        /// <summary>
        /// comDataGridView shows EmptyMessage when there are no rows. Its column order must match
        /// the cell indexes used in ReloadData and RefreshData.
        /// </summary>
        private comDataGridView dgvFotonaponski;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Naziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn strA;
        private System.Windows.Forms.DataGridViewTextBoxColumn strE_sol;
        private System.Windows.Forms.DataGridViewTextBoxColumn strE_el_pv_out;

        #endregion
    }
}
