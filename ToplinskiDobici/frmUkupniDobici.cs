/*
 * Shows, for the active zone, one row per monthly heat-gain value with a blue gradient bar scaled
 * to the largest month, then a bold yearly total row. FillDataGrid rebuilds the grid whenever the
 * form loads, becomes visible, is selected, the active zone changes, or the gain calculation or a
 * zone's gain changes. Before each refill the handlers expand the "06." property-grid category,
 * refresh the gain object's read-only attributes and bind it to Properties. SelectedDobitak is
 * looked up again from the collection on every access using the global active zone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.Zone;
using SharedUI;
using Proracuni.ToplinskiDobici;

namespace ToplinskiDobici
{
    public class frmUkupniDobici : CommonFormElements
    {

        #region Constructors
        /// <summary>
        /// Only builds the controls; Set_BaseAndEvents and OnLoad are not called on this path.
        /// </summary>
        public frmUkupniDobici(uiToplinskiDobici uiToplinskiDobici)
        {
            InitializeComponent();
        }

        public frmUkupniDobici(uiToplinskiDobici uiToplinskiDobici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            this.formSetUp(uiToplinskiDobici);
        }
        #endregion //Constructors

        #region Methods

        /// <summary>
        /// InitializeComponent runs first so the Load handler is attached before OnLoad raises
        /// Load, which fills the grid during construction; the handler ignores the null arguments.
        /// </summary>
        private void formSetUp(uiToplinskiDobici uiToplinskiDobici)
        {
            this.InitializeComponent();

            base.Set_BaseAndEvents(uiToplinskiDobici, this, null);

            this.OnLoad(null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SharedEvents.ActiveZonaChanged += this.Events_ActiveZonaChanged;
            FormSelected += this.FrmUkupniDobici_FormSelected;
            ToplinskiDobitakCollection.ProracunChanged += this.ToplinskiDobitakCollection_ProracunChanged;
            // Both the calculation change and a zone's gain change go to the same handler, so
            // either one refills the grid.
            ZonaCollection.Instance.ToplinskiDobitakChanged += this.ToplinskiDobitakCollection_ProracunChanged;
        }

        /// <summary>
        /// Each removal mirrors a subscription above, so the same handlers are detached.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SharedEvents.ActiveZonaChanged -= this.Events_ActiveZonaChanged;
            FormSelected -= this.FrmUkupniDobici_FormSelected;
            ToplinskiDobitakCollection.ProracunChanged -= this.ToplinskiDobitakCollection_ProracunChanged;
            ZonaCollection.Instance.ToplinskiDobitakChanged -= this.ToplinskiDobitakCollection_ProracunChanged;
        }

        public ToplinskiDobitak SelectedDobitak
        {
            // Not cached: FillDataGrid reads this several times, and each read repeats the
            // collection lookup.
            get { return ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona); }
        }
        #endregion //Methods

        #region Events

        private void FillDataGrid()
        {
            // Clearing first keeps repeated refills from appending a second copy of the months.
            dgvUkupniDobici.Rows.Clear();

            if (SelectedDobitak != null)
            {
                DataTable dt = SelectedDobitak.GetMjesecniDobici();

                int red = 1;
                // Because Max starts at 0, if no month is above zero it stays 0 and no bars are
                // drawn.
                Double Max = 0;
                foreach (DataRow r in dt.Rows)
                {
                    // Only the month name and value are set here; the image cell is filled in the
                    // second pass, once the rows exist and their cell sizes are known.
                    string[] arr = new string[4];
                    arr[0] = r[0].ToString();
                    // Two decimals, e.g. 1234.5 becomes "1234.50".
                    arr[1] = String.Format("{0:0.00}", Convert.ToDouble(r[1]));
                    if (Convert.ToDouble(r[1]) > Max)
                    {
                        Max = Convert.ToDouble(r[1]);
                    }
                    dgvUkupniDobici.Rows.Add(arr);
                    red++;
                }


                DataGridViewRow dgvr;
                DataGridViewImageCell dgvic;

                Bitmap bmp;
                Graphics graph;
                double p;
                RectangleF r2;
                System.Drawing.Drawing2D.LinearGradientBrush b;

                // Rows were added in dt.Rows order into a cleared grid, so brind is both the table
                // index and the grid row index.
                int brind = 0;
                foreach (DataRow r in dt.Rows)
                {
                    dgvr = dgvUkupniDobici.Rows[brind];          
                    // Cells[2] and Cells["graf"] are the same image column, so the bitmap matches
                    // that cell's size.
                    bmp = new Bitmap(dgvr.Cells[2].Size.Width, dgvr.Cells["graf"].Size.Height);
                    graph = Graphics.FromImage(bmp);
                    // Example: Max 200 and a value of 50 give p = 0.25, so in a 400-pixel cell the
                    // bar is 100 pixels wide.
                    p = Max > 0 ? Convert.ToDouble(r[1]) / Max : 0;
                    r2 = new RectangleF(0, 0, (float)p * bmp.Width, bmp.Height);
                    // Zero-width bars are skipped because the gradient brush needs a rectangle
                    // with nonzero width.
                    if (p != 0)
                    {
                        b = new System.Drawing.Drawing2D.LinearGradientBrush(r2, Color.Blue, Color.LightBlue, 45, true);
                        graph.FillRectangle(b, r2);
                    }

                    dgvic = dgvr.Cells[2] as DataGridViewImageCell;
                    dgvic.Value = bmp;
                    // The part of the cell not covered by the bar shows white.
                    dgvic.Style.BackColor = Color.White;
                    brind++;
                }

                string[] arr2 = new string[2];
                arr2[0] = "Godišnji dobici";
                arr2[1] = SelectedDobitak.StrGodisnjiDobitak;
                dgvUkupniDobici.Rows.Add(arr2);
                // A blank 5×5 bitmap fills the total row's image cell in place of the column's
                // default placeholder image.
                dgvUkupniDobici.Rows[dgvUkupniDobici.Rows.Count - 1].Cells[2].Value = new Bitmap(5, 5);                
                dgvUkupniDobici.Rows[dgvUkupniDobici.Rows.Count - 1].Cells[0].Style.Font = new Font("Arial", 9F, FontStyle.Bold);

                this.dgvUkupniDobici.ClearSelection();
            }
        }


        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Only the form currently shown reacts, so hidden pages don't rebuild their grids on
            // every zone switch.
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                if (SelectedDobitak != null)
                    SelectedDobitak.RefreshPropertiesReadOnlyAttribute();
                this.Properties = SelectedDobitak;
                this.FillDataGrid();
            }
        }

        void ToplinskiDobitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            this.FillDataGrid();
        }

        private void frmUkupniDobici_Load(object sender, EventArgs e)
        {
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("06. Ukupni toplinski dobici", null);

            if (SelectedDobitak != null)
                SelectedDobitak.RefreshPropertiesReadOnlyAttribute();
            this.Properties = SelectedDobitak;
            this.FillDataGrid();
        }

        /// <summary>
        /// Selection is cleared and the shared event raised on both show and hide; the refill
        /// happens only when shown.
        /// </summary>
        private void frmUkupniDobici_VisibleChanged(object sender, EventArgs e)
        {
            dgvUkupniDobici.ClearSelection();
            if (this.Visible == true)
            {
                BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("06. Ukupni toplinski dobici", null);
                if (SelectedDobitak != null)
                    SelectedDobitak.RefreshPropertiesReadOnlyAttribute();
                this.Properties = SelectedDobitak;
                this.FillDataGrid();
            }
            SharedEvents.OnToplinskiDobiciFormsVisibleChanged(this, null);
        }

        void FrmUkupniDobici_FormSelected(object sender, EventArgs e)
        {
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("06. Ukupni toplinski dobici", null);
            if (SelectedDobitak != null)
                SelectedDobitak.RefreshPropertiesReadOnlyAttribute();
            this.Properties = SelectedDobitak;
            this.FillDataGrid();
        }
        #endregion //Events

        #region Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid is read-only with no user-added rows; the SetChildIndex calls leave the
        /// navigation buttons in front of the docked grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvUkupniDobici = new SharedUI.comDataGridView();
            this.colMjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDobitak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.graf = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUkupniDobici)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvUkupniDobici
            // 
            this.dgvUkupniDobici.AllowUserToAddRows = false;
            this.dgvUkupniDobici.AllowUserToDeleteRows = false;
            this.dgvUkupniDobici.AllowUserToResizeRows = false;
            this.dgvUkupniDobici.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvUkupniDobici.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUkupniDobici.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvUkupniDobici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUkupniDobici.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMjesec,
            this.colDobitak,
            this.graf});
            this.dgvUkupniDobici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUkupniDobici.EmptyMessage = "Nema podataka!";
            this.dgvUkupniDobici.EnableHeadersVisualStyles = false;
            this.dgvUkupniDobici.Location = new System.Drawing.Point(0, 0);
            this.dgvUkupniDobici.Margin = new System.Windows.Forms.Padding(0);
            this.dgvUkupniDobici.MultiSelect = false;
            this.dgvUkupniDobici.Name = "dgvUkupniDobici";
            this.dgvUkupniDobici.ReadOnly = true;
            this.dgvUkupniDobici.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvUkupniDobici.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUkupniDobici.RowTemplate.Height = 18;
            this.dgvUkupniDobici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvUkupniDobici.Size = new System.Drawing.Size(650, 550);
            this.dgvUkupniDobici.TabIndex = 116;
            // 
            // colMjesec
            // 
            this.colMjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMjesec.FillWeight = 75F;
            this.colMjesec.HeaderText = "Mjesec";
            this.colMjesec.MinimumWidth = 75;
            this.colMjesec.Name = "colMjesec";
            this.colMjesec.ReadOnly = true;
            // 
            // colDobitak
            // 
            this.colDobitak.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDobitak.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDobitak.HeaderText = "Q<sub>gn</sub> [kWh]";
            this.colDobitak.MinimumWidth = 100;
            this.colDobitak.Name = "colDobitak";
            this.colDobitak.ReadOnly = true;
            // 
            // graf
            // 
            this.graf.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.graf.FillWeight = 400F;
            this.graf.HeaderText = "Grafički prikaz";
            this.graf.MinimumWidth = 400;
            this.graf.Name = "graf";
            this.graf.ReadOnly = true;
            this.graf.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.graf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // frmUkupniDobici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(650, 550);
            this.Controls.Add(this.dgvUkupniDobici);
            this.HelpKeyword = "ToplinskiDobici";
            this.HelpKeywordLink = "toplinski-dobici.html";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmUkupniDobici";
            this.Text = "Ukupni toplinski dobici";
            this.Load += new System.EventHandler(this.frmUkupniDobici_Load);
            this.VisibleChanged += new System.EventHandler(this.frmUkupniDobici_VisibleChanged);
            this.Controls.SetChildIndex(this.dgvUkupniDobici, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUkupniDobici)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion //Designer generated code

        #region Fields
        private System.ComponentModel.IContainer components;

        #endregion //Fields

        private SharedUI.comDataGridView dgvUkupniDobici;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDobitak;
        private DataGridViewImageColumn graf;
    }
}
