/*
 * Shows the active zone's TransmisijskiGubitak as a read-only table and as the property grid's
 * object. GetHdPodaci turns that object's building parts and openings into formatted string rows.
 * FillDgvGubiciHd reloads the grid from those rows on load, on becoming visible, on an active-zone
 * change and after a recalculation. The object is looked up again from the active zone on every
 * use, so the form keeps no zone state of its own. The three handlers added in SubscribeEvents
 * must be removed in UnSubscribeEvents, one for one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.Zone;
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;
using Proracuni.TransmisijskiGubici;
using SharedUI;

namespace TransmisijskiGubici
{
    /// <summary>
    /// Hd of the active zone: its building parts and openings to the outside with their A, U and
    /// loss, and the zone's coefficients in the property grid.
    /// </summary>
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    public class frmTransmisijskiHd : BasicLibrary.CommonFormElements
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblPodaci;
        private comDataGridView dgvGubiciHd;
        private DataGridViewTextBoxColumn colNaziv;
        private DataGridViewTextBoxColumn colA;
        private DataGridViewTextBoxColumn colU;
        private DataGridViewTextBoxColumn colHd;

        public frmTransmisijskiHd(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            formSetUp(uiTransmisijskiGubici);
        }

        public frmTransmisijskiHd(uiTransmisijskiGubici uiTransmisijskiGubici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiTransmisijskiGubici);
        }

        private void formSetUp(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            this.ui = uiTransmisijskiGubici;
            this.ChildForm = this;
            InitializeComponent();
            this.OnLoad(null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            FormSelected += FrmTransmisijskiHd_FormSelected;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            TransmisijskiGubitakCollection.ProracunChanged += TransmisijskiGubitakCollection_ProracunChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            FormSelected -= FrmTransmisijskiHd_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            TransmisijskiGubitakCollection.ProracunChanged -= TransmisijskiGubitakCollection_ProracunChanged;
        }

        /// <summary>
        /// Looked up from the active zone on every read; null when the zone has none.
        /// </summary>
        public TransmisijskiGubitak SelectedTransmisijskiGubitak
        {
            // The as cast gives null when the active zone is not a Zona, and GetObjectByZone is
            // then called with null.
            get { return TransmisijskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona); }
        }

        /// <summary>
        /// One row a building part (A, U, A·U) and a row an opening (n·Aw, Uw, Uw·Aw·n), then the
        /// thermal bridges and the total Hd.
        /// </summary>
        public string[][] GetHdPodaci()
        {
            // The object is read once into tg so that all rows come from a single lookup instead
            // of one lookup per row.
            TransmisijskiGubitak tg = SelectedTransmisijskiGubitak;
            System.Collections.Generic.List<string[]> rows = new System.Collections.Generic.List<string[]>();
            // With no object, an empty array is returned, so FillDgvGubiciHd leaves the grid
            // cleared.
            if (tg == null)
                return rows.ToArray();
            foreach (GradjevniDio gd in tg.GetGradjevniDijeloviHd())
            {
                // A is shown with two decimals and U and Hd with three. For example, Agd 12.5 and
                // U 0.3 give 12.50 and 0.300, while the Hd cell is whatever GetHdGradjevniDio
                // returns for that part.
                rows.Add(new string[] { gd.Naziv, string.Format("{0:0.00}", gd.Agd), string.Format("{0:0.000}", gd.LogProracunU.U), string.Format("{0:0.000}", tg.GetHdGradjevniDio(gd)) });
            }
            foreach (Otvor o in tg.GetOtvoriHd())
            {
                // A is the single opening's area times the count: PlostinaW 1.2 with ZbrojOtvora 3
                // shows 3.60.
                rows.Add(new string[] { o.NazivOtvora, string.Format("{0:0.00}", o.PlostinaW * o.ZbrojOtvora), string.Format("{0:0.000}", o.Uw), string.Format("{0:0.000}", o.IzracunTransmisijskiGubitak()) });
            }
            // The last two rows carry only a label and a string the object has already formatted,
            // leaving the A and U cells blank.
            rows.Add(new string[] { "Toplinski mostovi", "", "", tg.StrHdToplinskiMostovi });
            rows.Add(new string[] { "Hd", "", "", tg.strHd });
            return rows.ToArray();
        }

        private void FillDgvGubiciHd()
        {
            dgvGubiciHd.Rows.Clear();
            foreach (string[] row in GetHdPodaci())
                dgvGubiciHd.Rows.Add(row);
        }

        private void ShowProperties()
        {
            // Visibility is refreshed before the object is handed to the grid, so the grid shows
            // the current property set; with no object, Properties is assigned null.
            if (SelectedTransmisijskiGubitak != null)
                SelectedTransmisijskiGubitak.RefreshPropertiesVisibility();
            Properties = SelectedTransmisijskiGubitak;
            // The expand request is raised even when there is no object.
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested(TransmisijskiGubitak.catHd, null);
        }

        private void frmTransmisijskiHd_Load(object sender, EventArgs e)
        {
            FillDgvGubiciHd();
        }

        private void frmTransmisijskiHd_VisibleChanged(object sender, EventArgs e)
        {
            // The grid and properties are refilled only when the form is shown, but the shared
            // notification below is raised on both show and hide.
            if (Visible)
            {
                FillDgvGubiciHd();
                ShowProperties();
            }
            SharedEvents.OnTransmisijskiGubiciFormsVisibleChanged(this, null);
        }

        private void FrmTransmisijskiHd_FormSelected(object sender, EventArgs e)
        {
            ShowProperties();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Properties are replaced only while this form is current, leaving another form's
                // property grid untouched; the table is refilled either way while visible.
                if (CurrentForm == this)
                    ShowProperties();
                FillDgvGubiciHd();
            }
        }

        private void TransmisijskiGubitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            // A hidden form skips the reload; its VisibleChanged handler refills the grid when it
            // is shown again.
            if (Visible)
                FillDgvGubiciHd();
        }

        private void frmTransmisijskiHd_Resize(object sender, EventArgs e)
        {
            // Resizes the grid only while a frmTransmisijskiHd is the current form.
            if (CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHd)
            {
                ResizeComponents.ResizeDataGridView(dgvGubiciHd);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnPrevious, btnNext and btnFinish come from the base form; only their positions are set
        /// here, and the SetChildIndex calls at the end fix the stacking order of all five
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.lblPodaci = new Label();
            this.dgvGubiciHd = new comDataGridView();
            this.colNaziv = new DataGridViewTextBoxColumn();
            this.colA = new DataGridViewTextBoxColumn();
            this.colU = new DataGridViewTextBoxColumn();
            this.colHd = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciHd)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new Point(827, 705);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(746, 705);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new Point(665, 705);
            // 
            // lblPodaci
            // 
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new Point(12, 19);
            this.lblPodaci.Margin = new Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new Size(183, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Gubici prema vanjskom prostoru";
            // 
            // dgvGubiciHd
            // 
            this.dgvGubiciHd.AllowUserToAddRows = false;
            this.dgvGubiciHd.AllowUserToDeleteRows = false;
            this.dgvGubiciHd.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            this.dgvGubiciHd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGubiciHd.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvGubiciHd.BackgroundColor = Color.LightGray;
            this.dgvGubiciHd.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGubiciHd.Columns.AddRange(new DataGridViewColumn[] {
            this.colNaziv,
            this.colA,
            this.colU,
            this.colHd});
            this.dgvGubiciHd.EmptyMessage = "Nema podataka!";
            this.dgvGubiciHd.EnableHeadersVisualStyles = false;
            this.dgvGubiciHd.Location = new Point(15, 37);
            this.dgvGubiciHd.Margin = new Padding(0);
            this.dgvGubiciHd.MultiSelect = false;
            this.dgvGubiciHd.Name = "dgvGubiciHd";
            this.dgvGubiciHd.ReadOnly = true;
            this.dgvGubiciHd.RowHeadersVisible = false;
            this.dgvGubiciHd.RowTemplate.Height = 18;
            this.dgvGubiciHd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGubiciHd.Size = new Size(837, 474);
            this.dgvGubiciHd.TabIndex = 116;
            // 
            // colNaziv
            // 
            this.colNaziv.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colNaziv.HeaderText = "Građevni dio / otvor";
            this.colNaziv.MinimumWidth = 200;
            this.colNaziv.Name = "colNaziv";
            this.colNaziv.ReadOnly = true;
            this.colNaziv.Tag = 300;
            // 
            // colA
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colA.DefaultCellStyle = dataGridViewCellStyle2;
            this.colA.HeaderText = "A [m²]";
            this.colA.MinimumWidth = 80;
            this.colA.Name = "colA";
            this.colA.ReadOnly = true;
            this.colA.Tag = 120;
            // 
            // colU
            // 
            this.colU.DefaultCellStyle = dataGridViewCellStyle2;
            this.colU.HeaderText = "U [W/m²K]";
            this.colU.MinimumWidth = 80;
            this.colU.Name = "colU";
            this.colU.ReadOnly = true;
            this.colU.Tag = 120;
            // 
            // colHd
            // 
            this.colHd.DefaultCellStyle = dataGridViewCellStyle2;
            this.colHd.HeaderText = "Hd [W/K]";
            this.colHd.MinimumWidth = 80;
            this.colHd.Name = "colHd";
            this.colHd.ReadOnly = true;
            this.colHd.Tag = 120;
            // 
            // frmTransmisijskiHd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(869, 550);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvGubiciHd);
            this.Name = "frmTransmisijskiHd";
            this.Text = "Gubici HD";
            this.Load += new EventHandler(this.frmTransmisijskiHd_Load);
            this.VisibleChanged += new EventHandler(this.frmTransmisijskiHd_VisibleChanged);
            this.Resize += new EventHandler(this.frmTransmisijskiHd_Resize);
            this.Controls.SetChildIndex(this.dgvGubiciHd, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciHd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
