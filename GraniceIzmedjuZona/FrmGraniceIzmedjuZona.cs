/*
 * A master-detail view. The upper grid lists the borders from GranicaIzmedjuZonaCollection, and
 * the lower grid lists the interface entries of the selected border. Both are bound through
 * BindingSources whose DataSource is swapped, not edited. The upper list is refilled on Load,
 * whenever the form becomes visible and whenever the collection changes. Clicking a row sets the
 * selected border or interface; a new border also refills the lower grid. The chosen object is
 * handed to the shared Properties, and ui is told about it only while this form is the current
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.GraniceIzmedjuZona;
using SharedUI;

namespace GraniceIzmedjuZona
{
    /// <summary>
    /// The borders between zones (upper grid) and the building parts or openings of the selected
    /// border (lower grid); the selected one is edited in the property grid.
    /// </summary>
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    public class FrmGraniceIzmedjuZona : CommonFormElements
    {
        /// <summary>
        /// The interface held in _selectedGranicaSucelja always belongs to this border. It is reset
        /// to null whenever the border changes.
        /// </summary>
        private GranicaIzmedjuZona _selectedGranicaIzmedjuZona;
        private GranicaGeneric _selectedGranicaSucelja;

        private System.ComponentModel.IContainer components = null;
        private Label lblGranice;
        private Label lblSucelja;
        private comDataGridView dgvGranice;
        private comDataGridView dgvSucelja;
        private BindingSource graniceIzmedjuZonaCollectionBindingSource;
        private BindingSource graniceGenericCollectionBindingSource;

        public FrmGraniceIzmedjuZona(uiGraniceIzmedjuZona uiGraniceIzmedjuZona)
        {
            formSetUp(uiGraniceIzmedjuZona);
        }

        public FrmGraniceIzmedjuZona(uiGraniceIzmedjuZona uiGraniceIzmedjuZona, int formIndex, int formCount)
        {
            // Stored before formSetUp, so they are already set when InitializeComponent and OnLoad
            // run.
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiGraniceIzmedjuZona);
        }

        private void formSetUp(uiGraniceIzmedjuZona uiGraniceIzmedjuZona)
        {
            ui = uiGraniceIzmedjuZona;
            ChildForm = this;
            InitializeComponent();
            // Calling OnLoad directly raises Load, so FillGranice fills the upper grid at
            // construction, before the form is ever shown.
            OnLoad(null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            FormSelected += FrmGraniceIzmedjuZona_FormSelected;
            // The collection is a long-lived singleton. Without the matching unsubscribe, it would
            // keep this form alive and keep calling into it.
            GranicaIzmedjuZonaCollection.Instance.CollectionChanged += GranicaIzmedjuZonaCollection_CollectionChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            FormSelected -= FrmGraniceIzmedjuZona_FormSelected;
            GranicaIzmedjuZonaCollection.Instance.CollectionChanged -= GranicaIzmedjuZonaCollection_CollectionChanged;
        }

        public BindingSource GraniceIzmedjuZonaCollectionBindingSource
        {
            get { return graniceIzmedjuZonaCollectionBindingSource; }
        }

        public BindingSource GraniceGenericCollectionBindingSource
        {
            get { return graniceGenericCollectionBindingSource; }
        }

        /// <summary>
        /// Selecting a border shows its interface entries below and the border in the property grid.
        /// </summary>
        public GranicaIzmedjuZona SelectedGranicaIzmedjuZona
        {
            get { return _selectedGranicaIzmedjuZona; }
            set
            {
                _selectedGranicaIzmedjuZona = value;
                // Cleared before the lower grid is refilled, so no interface of the previous
                // border stays selected or shown.
                _selectedGranicaSucelja = null;
                FillSucelja();
                ShowProperties(_selectedGranicaIzmedjuZona);
            }
        }

        public GranicaGeneric SelectedGranicaSucelja
        {
            get { return _selectedGranicaSucelja; }
            set
            {
                _selectedGranicaSucelja = value;
                // Setting null falls back to showing the border itself.
                ShowProperties(_selectedGranicaSucelja != null ? _selectedGranicaSucelja : _selectedGranicaIzmedjuZona);
            }
        }

        private void ShowProperties(object o)
        {
            Properties = o;
            // Properties is always updated. ui is notified only when this form is in front, so a
            // background form does not replace what is being edited.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ui.OnPropertiesChanged();
        }

        private void FillGranice()
        {
            graniceIzmedjuZonaCollectionBindingSource.DataSource = GranicaIzmedjuZonaCollection.Instance.GetList();
        }

        private void FillSucelja()
        {
            if (_selectedGranicaIzmedjuZona != null)
                graniceGenericCollectionBindingSource.DataSource = _selectedGranicaIzmedjuZona.GraniceSucelja.GetList<GranicaGeneric>();
            else
                graniceGenericCollectionBindingSource.DataSource = typeof(GranicaGeneric);
        }

        private void FrmGraniceIzmedjuZona_Load(object sender, EventArgs e)
        {
            FillGranice();
        }

        private void FrmGraniceIzmedjuZona_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                FillGranice();
                // Selection follows the binding's current row after the refill. An empty list
                // gives null, which empties the lower grid and the property view.
                SelectedGranicaIzmedjuZona = graniceIzmedjuZonaCollectionBindingSource.Current as GranicaIzmedjuZona;
            }
        }

        private void FrmGraniceIzmedjuZona_FormSelected(object sender, EventArgs e)
        {
            // Unlike ShowProperties, this only restores Properties and does not call
            // ui.OnPropertiesChanged.
            Properties = _selectedGranicaSucelja != null ? _selectedGranicaSucelja : _selectedGranicaIzmedjuZona;
        }

        private void GranicaIzmedjuZonaCollection_CollectionChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                FillGranice();
                // Makes the last entry the current row. SelectedGranicaIzmedjuZona is not changed
                // here, so the lower grid and the property view keep the earlier border until a
                // row is clicked.
                graniceIzmedjuZonaCollectionBindingSource.MoveLast();
            }
        }

        private void dgvGranice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // MultiSelect is off and selection is full-row, so at most one row is selected.
            if (dgvGranice.SelectedRows.Count > 0)
                SelectedGranicaIzmedjuZona = dgvGranice.SelectedRows[0].DataBoundItem as GranicaIzmedjuZona;
        }

        private void dgvSucelja_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSucelja.SelectedRows.Count > 0)
                SelectedGranicaSucelja = dgvSucelja.SelectedRows[0].DataBoundItem as GranicaGeneric;
        }

        private void graniceGenericCollectionBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Repaints the lower grid whenever its bound list reports a change, such as an edited
            // entry's values.
            dgvSucelja.Refresh();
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
        /// Each column binds to the named property, takes that name as its Name, and is read-only.
        /// Width doubles as minimum width.
        /// </summary>
        private static DataGridViewTextBoxColumn Column(string dataPropertyName, string headerText, int width)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = dataPropertyName;
            c.HeaderText = headerText;
            c.Name = dataPropertyName;
            c.MinimumWidth = width;
            c.Width = width;
            c.ReadOnly = true;
            return c;
        }

        /// <summary>
        /// Applied to both grids. Only one whole row can be selected, and users can neither add nor
        /// delete rows.
        /// </summary>
        private static void SetUpGrid(comDataGridView dgv)
        {
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.BackgroundColor = Color.LightGray;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.EmptyMessage = "Nema podataka!";
            dgv.EnableHeadersVisualStyles = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height = 18;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Anchored left and right, so both grids widen with the form but keep their height.
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblGranice = new Label();
            this.lblSucelja = new Label();
            this.dgvGranice = new comDataGridView();
            this.dgvSucelja = new comDataGridView();
            this.graniceIzmedjuZonaCollectionBindingSource = new BindingSource(this.components);
            this.graniceGenericCollectionBindingSource = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGranice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSucelja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graniceIzmedjuZonaCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graniceGenericCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGranice
            // 
            this.lblGranice.AutoSize = true;
            this.lblGranice.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblGranice.Location = new Point(12, 19);
            this.lblGranice.Name = "lblGranice";
            this.lblGranice.Text = "Granice između zona";
            // 
            // dgvGranice
            // 
            SetUpGrid(this.dgvGranice);
            this.dgvGranice.Columns.AddRange(new DataGridViewColumn[] {
            Column("Id", "#", 40),
            Column("strZona1", "Zona 1", 200),
            Column("strZona2", "Zona 2", 200),
            Column("strTipSucelja", "Tip sučelja", 150),
            Column("strV", "V", 80)});
            this.dgvGranice.DataSource = this.graniceIzmedjuZonaCollectionBindingSource;
            this.dgvGranice.Location = new Point(15, 37);
            this.dgvGranice.Name = "dgvGranice";
            this.dgvGranice.Size = new Size(837, 220);
            this.dgvGranice.TabIndex = 1;
            this.dgvGranice.CellClick += new DataGridViewCellEventHandler(this.dgvGranice_CellClick);
            // 
            // graniceIzmedjuZonaCollectionBindingSource
            // 
            this.graniceIzmedjuZonaCollectionBindingSource.DataSource = typeof(GranicaIzmedjuZona);
            // 
            // lblSucelja
            // 
            this.lblSucelja.AutoSize = true;
            this.lblSucelja.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblSucelja.Location = new Point(12, 272);
            this.lblSucelja.Name = "lblSucelja";
            this.lblSucelja.Text = "Sučelja granice";
            // 
            // dgvSucelja
            // 
            SetUpGrid(this.dgvSucelja);
            this.dgvSucelja.Columns.AddRange(new DataGridViewColumn[] {
            Column("Id", "#", 40),
            Column("strA", "A", 100),
            Column("strU", "U", 100),
            Column("StrChkOplosje", "Dio oplošja", 100)});
            this.dgvSucelja.DataSource = this.graniceGenericCollectionBindingSource;
            this.dgvSucelja.Location = new Point(15, 290);
            this.dgvSucelja.Name = "dgvSucelja";
            this.dgvSucelja.Size = new Size(837, 220);
            this.dgvSucelja.TabIndex = 2;
            this.dgvSucelja.CellClick += new DataGridViewCellEventHandler(this.dgvSucelja_CellClick);
            // 
            // graniceGenericCollectionBindingSource
            // 
            this.graniceGenericCollectionBindingSource.DataSource = typeof(GranicaGeneric);
            this.graniceGenericCollectionBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.graniceGenericCollectionBindingSource_ListChanged);
            // 
            // FrmGraniceIzmedjuZona
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(869, 550);
            this.Controls.Add(this.lblGranice);
            this.Controls.Add(this.dgvGranice);
            this.Controls.Add(this.lblSucelja);
            this.Controls.Add(this.dgvSucelja);
            this.Name = "FrmGraniceIzmedjuZona";
            this.Text = "Granice između zona";
            this.Load += new EventHandler(this.FrmGraniceIzmedjuZona_Load);
            this.VisibleChanged += new EventHandler(this.FrmGraniceIzmedjuZona_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGranice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSucelja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graniceIzmedjuZonaCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graniceGenericCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
