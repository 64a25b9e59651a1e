/*
 * Shows, in a read-only grid, the NegrijaniGubitak records that belong to the TransmisijskiGubitak
 * of the active zone, and pushes the selected record into the shared Properties view. Records come
 * from NegrijaniGubitakCollection.Instance via GetListByTransmisijskiGubitak into the binding
 * source that feeds the grid. The list is reloaded on Load, and also on becoming visible, on a
 * zone change and on collection add or remove, each of these only while Visible. Picking a grid
 * row sets SelectedNegrijaniGubitak, whose setter moves record handlers and raises a static event
 * that this form acts on only when it is the current form. After each reload PaintDgvCells fills
 * the status image column from every row's ErrorList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni;
using Proracuni.Zone;
using Proracuni.TransmisijskiGubici;
using SharedUI;

namespace TransmisijskiGubici
{
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(false)]
    public class frmTransmisijskiHu : BasicLibrary.CommonFormElements
    {
        /// <summary>
        /// Backing field for SelectedNegrijaniGubitak; assign through the property so the
        /// ProracunChanged and ErrorsListChanged handlers move with the selection.
        /// </summary>
        private NegrijaniGubitak _selectedNegrijaniGubitak = null;
        /// <summary>
        /// Gates the grid SelectionChanged and CellClick handlers; it starts true.
        /// </summary>
        private bool _negrijaniGubiciRefresh = true;

        private System.ComponentModel.IContainer components = null;
        private BindingSource negrijaniGubitakCollectionBindingSource;
        private Label lblPodaci;
        private comDataGridView dgvNegrijaniGubici;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strHu;
        private DataGridViewTextBoxColumn strLiu;
        private DataGridViewTextBoxColumn strHue;
        private DataGridViewTextBoxColumn strVDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StrNue;
        private DataGridViewTextBoxColumn strB;
        private DataGridViewImageColumn Zadovoljava;

        /// <summary>
        /// Leaves formIndex and formCount at the base class values.
        /// </summary>
        public frmTransmisijskiHu(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            formSetUp(uiTransmisijskiGubici);
        }

        /// <summary>
        /// formIndex and formCount are set before formSetUp, so they are already in place when Load
        /// runs.
        /// </summary>
        public frmTransmisijskiHu(uiTransmisijskiGubici uiTransmisijskiGubici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiTransmisijskiGubici);
        }

        /// <summary>
        /// ui and ChildForm are assigned before InitializeComponent; OnLoad(null) raises Load
        /// directly, so the binding source is filled before the form is shown.
        /// </summary>
        private void formSetUp(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            this.ui = uiTransmisijskiGubici;
            this.ChildForm = this;

            InitializeComponent();
            this.OnLoad(null);
            // Must follow InitializeComponent, because SetMaxWidth looks the grid columns up by
            // name.
            SetMaxWidth();
        }

        //Eventi forme
        protected override void SubscribeEvents()
        {
            // Several of these sources are static or singletons that outlive the form, so every +=
            // here has a matching -= in UnSubscribeEvents.
            base.SubscribeEvents();
            frmTransmisijskiHu.SelectedNegrijaniGubitakChanged += frmTransmisijskiHu_SelectedNegrijaniGubitakChanged;
            this.FormSelected += FrmTransmisijskiHu_FormSelected;
            // VisibleChanged also runs frmTransmisijskiHu_VisibleChanged, wired in
            // InitializeComponent, so showing the form runs both handlers.
            VisibleChanged += FrmTransmisijskiHu_FormSelected;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            SharedEvents.UcGrijaniNegrijaniQI_Show += SharedEvents_UcGrijaniNegrijaniQI_Show;
            SharedEvents.UcNegrijaniVanjskiQI_Show += SharedEvents_UcNegrijaniVanjskiQI_Show;
            NegrijaniGubitakCollection.Instance.ObjectAdded += NegrijaniGubitakCollection_ObjectAdded;
            NegrijaniGubitakCollection.Instance.ObjectRemoved += NegrijaniGubitakCollection_ObjectRemoved;
        }

        protected override void UnSubscribeEvents()
        {
            // Mirrors SubscribeEvents one for one; add or remove handlers in both places.
            base.UnSubscribeEvents();
            frmTransmisijskiHu.SelectedNegrijaniGubitakChanged -= frmTransmisijskiHu_SelectedNegrijaniGubitakChanged;
            this.FormSelected -= FrmTransmisijskiHu_FormSelected;
            VisibleChanged -= FrmTransmisijskiHu_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            SharedEvents.UcGrijaniNegrijaniQI_Show -= SharedEvents_UcGrijaniNegrijaniQI_Show;
            SharedEvents.UcNegrijaniVanjskiQI_Show -= SharedEvents_UcNegrijaniVanjskiQI_Show;
            NegrijaniGubitakCollection.Instance.ObjectAdded -= NegrijaniGubitakCollection_ObjectAdded;
            NegrijaniGubitakCollection.Instance.ObjectRemoved -= NegrijaniGubitakCollection_ObjectRemoved;
        }


        //Properties
        public NegrijaniGubitak SelectedNegrijaniGubitak
        {
            get { return _selectedNegrijaniGubitak; }
            set
            {
                // Only the selected record has the ProracunChanged and ErrorsListChanged handlers,
                // so changes to other records do not refresh or repaint the grid.
                if (this._selectedNegrijaniGubitak != value)
                {
                    if (this._selectedNegrijaniGubitak != null)
                    {
                        this._selectedNegrijaniGubitak.ProracunChanged -= this.SelectedNegrijaniGubitak_ProracunChanged;
                        this._selectedNegrijaniGubitak.ErrorsListChanged -= SelectedNegrijaniGubitak_ErrorsListChanged;
                    }

                    _selectedNegrijaniGubitak = value;

                    if (this._selectedNegrijaniGubitak != null)
                    {
                        this._selectedNegrijaniGubitak.ProracunChanged += this.SelectedNegrijaniGubitak_ProracunChanged;
                        this._selectedNegrijaniGubitak.ErrorsListChanged += SelectedNegrijaniGubitak_ErrorsListChanged;
                    }
                }
                // Raised even when the value is unchanged, so reassigning the same record pushes
                // it to Properties again.
                OnSelectedNegrijaniGubitakChanged();
            }
        }


        public BindingSource NegrijaniGubiciCollectionBindingSource
        {
            get { return negrijaniGubitakCollectionBindingSource; }
        }

        private void frmTransmisijskiHu_Resize(object sender, EventArgs e)
        {
            // Resizes the grid only while this form is the current form.
            if (CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHu)
            {
                this.dgvNegrijaniGubici.Width = ResizeComponents.ResizeDataGridView(this.dgvNegrijaniGubici, null, null, null);
            }
        }

        //Helper
        public TransmisijskiGubitak SelectedTransmisijskiGubitak
        {
            // Looked up again on every access, so a change of SharedGlobals.Instance.ActiveZona is
            // seen without caching.
            get { return TransmisijskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona); }
        }
        private void NegrijaniGubitakCollection_ObjectAdded(object sender, EventArgs e)
        {
            // Ignored while hidden; frmTransmisijskiHu_VisibleChanged reloads the list when the
            // form is shown again.
            if (Visible == true)
            {
                this.dgvNegrijaniGubici.SuspendLayout();
                // The grid is detached while the binding source's list is replaced, then
                // reattached, so it rebuilds its rows from the new list.
                this.dgvNegrijaniGubici.DataSource = null;
                this.NegrijaniGubiciCollectionBindingSource.DataSource = Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(this.SelectedTransmisijskiGubitak);
                // Makes the last item of the new list current before the grid is reattached.
                this.NegrijaniGubiciCollectionBindingSource.MoveLast();
                this.dgvNegrijaniGubici.DataSource = this.NegrijaniGubiciCollectionBindingSource;
                PaintDgvCells();
                this.dgvNegrijaniGubici.ResumeLayout();
            }
        }

        private void NegrijaniGubitakCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                this.dgvNegrijaniGubici.SuspendLayout();
                this.dgvNegrijaniGubici.DataSource = null;
                this.NegrijaniGubiciCollectionBindingSource.DataSource = Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(this.SelectedTransmisijskiGubitak);
                this.dgvNegrijaniGubici.DataSource = this.NegrijaniGubiciCollectionBindingSource;
                PaintDgvCells();
                this.dgvNegrijaniGubici.ResumeLayout();
                // When the list becomes empty the selection is cleared, so the handlers and
                // Properties do not stay on a removed record.
                if (this.NegrijaniGubiciCollectionBindingSource.Count == 0)
                {
                    this.SelectedNegrijaniGubitak = null;
                }
            }
        }
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                this.NegrijaniGubiciCollectionBindingSource.DataSource = Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(this.SelectedTransmisijskiGubitak);
                // With no records for the new zone, the current form shows the zone's
                // TransmisijskiGubitak in Properties instead.
                if (this.NegrijaniGubiciCollectionBindingSource.Count <= 0 && CommonFormElementsAbstract.CurrentForm == this)
                {
                    this.Properties = this.SelectedTransmisijskiGubitak;
                }
                PaintDgvCells();
            }
        }
        private void SharedEvents_UcGrijaniNegrijaniQI_Show(object sender, EventArgs e)
        {
            // Runs whenever the shared event fires, visible or not, and passes the current
            // selection as it stands.
            ucGrijaniNegrijaniQI uc = new ucGrijaniNegrijaniQI(this.SelectedNegrijaniGubitak);
            uiTransmisijskiGubici.Instance.ShowUcInFormDialog(uc, "Granice između grijanog i negrijanog prostora", -1, -1);
        }

        private void SharedEvents_UcNegrijaniVanjskiQI_Show(object sender, EventArgs e)
        {
            ucNegrijaniVanjskiQI uc = new ucNegrijaniVanjskiQI(this.SelectedNegrijaniGubitak);
            uiTransmisijskiGubici.Instance.ShowUcInFormDialog(uc, "Granice između negrijanog i vanjskog prostora", -1, -1);
        }

        /// <summary>
        /// Repaints rows so recalculated values of the selected record appear.
        /// </summary>
        private void SelectedNegrijaniGubitak_ProracunChanged(object sender, EventArgs e)
        {
            this.dgvNegrijaniGubici.Refresh();
        }

        public static event EventHandler SelectedFrmTransmisijskiHuChange;
        public void OnSelectedFrmTransmisijskiHuChange()
        {
            // Suppressed while ApplicationState is Loading; raised with null sender and arguments.
            if (SelectedFrmTransmisijskiHuChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                SelectedFrmTransmisijskiHuChange(null, null);
            }
        }

        public static event EventHandler SelectedNegrijaniGubitakChanged;
        public void OnSelectedNegrijaniGubitakChanged()
        {
            // The event is static, so every live instance's handler receives it; each handler
            // checks CurrentForm == this before acting.
            if (SelectedNegrijaniGubitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                SelectedNegrijaniGubitakChanged(this, null);
            }
        }



        private void frmTransmisijskiHu_Load(object sender, EventArgs e)
        {
            this.NegrijaniGubiciCollectionBindingSource.DataSource = Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(this.SelectedTransmisijskiGubitak);
        }

        private void dgvNegrijaniGubici_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while FormState is Loading, when the grid raises selection events during
            // binding.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                if (this._negrijaniGubiciRefresh)
                {
                    // The comparison keeps an unchanged selection from raising
                    // SelectedNegrijaniGubitakChanged again.
                    if (this.SelectedNegrijaniGubitak != this.NegrijaniGubiciCollectionBindingSource.Current as NegrijaniGubitak)
                    {
                        this.SelectedNegrijaniGubitak = this.NegrijaniGubiciCollectionBindingSource.Current as NegrijaniGubitak;
                    }
                }
            }
        }

        private void dgvNegrijaniGubici_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                // MultiSelect is off and SelectionMode is FullRowSelect, so SelectedRows holds at
                // most one row; clicking the already selected row reassigns it and re-raises the
                // event.
                if (this._negrijaniGubiciRefresh && this.dgvNegrijaniGubici.SelectedRows.Count > 0)
                {
                    this.SelectedNegrijaniGubitak = this.dgvNegrijaniGubici.SelectedRows[0].DataBoundItem as NegrijaniGubitak;
                }
            }
        }


        private void frmTransmisijskiHu_SelectedNegrijaniGubitakChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                if (this.SelectedNegrijaniGubitak != null)
                {
                    // After the record is shown, RefreshPropertyAttributes runs on it and
                    // ui.OnPropertiesChanged is raised.
                    this.Properties = this.SelectedNegrijaniGubitak;
                    this.SelectedNegrijaniGubitak.RefreshPropertyAttributes();
                    this.ui.OnPropertiesChanged();
                }
                else
                {
                    this.Properties = null;
                }

                HandleComponentsDisplay();
            }
        }

        private void frmTransmisijskiHu_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                // The category name must match the Properties category text exactly.
                BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("04. Gubici - HU", null);

                this.NegrijaniGubiciCollectionBindingSource.DataSource = Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(this.SelectedTransmisijskiGubitak);
                PaintDgvCells();
            }
            // Raised on both show and hide.
            SharedEvents.OnTransmisijskiGubiciFormsVisibleChanged(this, null);
        }

        private void FrmTransmisijskiHu_FormSelected(object sender, EventArgs e)
        {
            OnSelectedFrmTransmisijskiHuChange();

            // Re-syncs only when a record was already selected: first to the binding source's
            // Current, then to the whole collection's first element, which is not filtered by
            // zone.
            if (SelectedNegrijaniGubitak != null)
            {
                this.SelectedNegrijaniGubitak = NegrijaniGubiciCollectionBindingSource.Current as NegrijaniGubitak;
                if (SelectedNegrijaniGubitak == null && NegrijaniGubitakCollection.Instance[0] != null)
                {
                    this.SelectedNegrijaniGubitak = NegrijaniGubitakCollection.Instance[0];
                }
            }

            // Also runs when nothing is selected, which clears the Properties view.
            this.Properties = SelectedNegrijaniGubitak;
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("04. Gubici - HU", null);
        }

        private void SelectedNegrijaniGubitak_ErrorsListChanged(object sender, EventArgs e)
        {
            // A change in the selected record's errors can change its status image.
            PaintDgvCells();
        }


        #region Metode

        private void SetMaxWidth()
        {
            // Each Tag holds a width for its column; a name that does not match a column Name in
            // InitializeComponent makes the lookup return null and the assignment throw.
            dgvNegrijaniGubici.Columns["idDataGridViewTextBoxColumn"].Tag = 40;
            dgvNegrijaniGubici.Columns["strHu"].Tag = 120;
            dgvNegrijaniGubici.Columns["strLiu"].Tag = 120;
            dgvNegrijaniGubici.Columns["strHue"].Tag = 120;
            dgvNegrijaniGubici.Columns["strVDataGridViewTextBoxColumn"].Tag = 120;
            dgvNegrijaniGubici.Columns["StrNue"].Tag = 120;
            dgvNegrijaniGubici.Columns["strB"].Tag = 120;
            dgvNegrijaniGubici.Columns["Zadovoljava"].Tag = 40;
        }

        public void AddNegrijaniGubitak()
        {
            // Built for the active zone's TransmisijskiGubitak and shown in Properties before the
            // binding source moves to its last item.
            NegrijaniGubitak negrijaniGubitak = new NegrijaniGubitak(this.SelectedTransmisijskiGubitak);
            this.Properties = negrijaniGubitak;
            (uiTransmisijskiGubici.Instance).OnPropertiesChanged();
            this.NegrijaniGubiciCollectionBindingSource.MoveLast();
            dgvNegrijaniGubici.Refresh();
        }

        public void HandleComponentsDisplay()
        {
        }

        private void PaintDgvCells()
        {
            // The Zadovoljava column has no DataPropertyName, so its images are not bound and must
            // be set again after every reload or error change; each row's DataBoundItem is read as
            // a NegrijaniGubitak.
            foreach (DataGridViewRow row in this.dgvNegrijaniGubici.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.OwningColumn.Name == "Zadovoljava")
                    {
                        cell.Value = (row.DataBoundItem as NegrijaniGubitak).ErrorList.HighestErrorImage;
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns the binding source created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the declared columns appear; the design-time
        /// DataSource type is replaced at run time, and the column Names are the keys that
        /// SetMaxWidth and PaintDgvCells use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.lblPodaci = new Label();
            this.dgvNegrijaniGubici = new comDataGridView();
            this.negrijaniGubitakCollectionBindingSource = new BindingSource(this.components);
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.strHu = new DataGridViewTextBoxColumn();
            this.strLiu = new DataGridViewTextBoxColumn();
            this.strHue = new DataGridViewTextBoxColumn();
            this.strVDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.StrNue = new DataGridViewTextBoxColumn();
            this.strB = new DataGridViewTextBoxColumn();
            this.Zadovoljava = new DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNegrijaniGubici)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.negrijaniGubitakCollectionBindingSource)).BeginInit();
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
            this.lblPodaci.Text = "Gubici kroz negrijane prostorije";
            // 
            // dgvNegrijaniGubici
            // 
            this.dgvNegrijaniGubici.AllowUserToAddRows = false;
            this.dgvNegrijaniGubici.AllowUserToDeleteRows = false;
            this.dgvNegrijaniGubici.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvNegrijaniGubici.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNegrijaniGubici.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvNegrijaniGubici.AutoGenerateColumns = false;
            this.dgvNegrijaniGubici.BackgroundColor = Color.LightGray;
            this.dgvNegrijaniGubici.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNegrijaniGubici.Columns.AddRange(new DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strHu,
            this.strLiu,
            this.strHue,
            this.strVDataGridViewTextBoxColumn,
            this.StrNue,
            this.strB,
            this.Zadovoljava});
            this.dgvNegrijaniGubici.DataSource = this.negrijaniGubitakCollectionBindingSource;
            this.dgvNegrijaniGubici.EmptyMessage = "Nema podataka!";
            this.dgvNegrijaniGubici.EnableHeadersVisualStyles = false;
            this.dgvNegrijaniGubici.Location = new Point(15, 37);
            this.dgvNegrijaniGubici.Margin = new Padding(0);
            this.dgvNegrijaniGubici.MultiSelect = false;
            this.dgvNegrijaniGubici.Name = "dgvNegrijaniGubici";
            this.dgvNegrijaniGubici.ReadOnly = true;
            this.dgvNegrijaniGubici.RowHeadersVisible = false;
            this.dgvNegrijaniGubici.RowTemplate.Height = 18;
            this.dgvNegrijaniGubici.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvNegrijaniGubici.Size = new Size(837, 474);
            this.dgvNegrijaniGubici.TabIndex = 116;
            this.dgvNegrijaniGubici.CellClick += new DataGridViewCellEventHandler(this.dgvNegrijaniGubici_CellClick);
            this.dgvNegrijaniGubici.SelectionChanged += new EventHandler(this.dgvNegrijaniGubici_SelectionChanged);
            // 
            // negrijaniGubitakCollectionBindingSource
            // 
            this.negrijaniGubitakCollectionBindingSource.DataSource = typeof(Proracuni.TransmisijskiGubici.NegrijaniGubitakCollection);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 40;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Width = 40;
            // 
            // strHu
            // 
            this.strHu.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.strHu.DataPropertyName = "strHu";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.strHu.DefaultCellStyle = dataGridViewCellStyle2;
            this.strHu.FillWeight = 60F;
            this.strHu.HeaderText = "Hu";
            this.strHu.MinimumWidth = 60;
            this.strHu.Name = "strHu";
            this.strHu.ReadOnly = true;
            // 
            // strLiu
            // 
            this.strLiu.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.strLiu.DataPropertyName = "strLiu";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.strLiu.DefaultCellStyle = dataGridViewCellStyle3;
            this.strLiu.FillWeight = 60F;
            this.strLiu.HeaderText = "Hiu";
            this.strLiu.MinimumWidth = 60;
            this.strLiu.Name = "strLiu";
            this.strLiu.ReadOnly = true;
            // 
            // strHue
            // 
            this.strHue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.strHue.DataPropertyName = "strHue";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.strHue.DefaultCellStyle = dataGridViewCellStyle4;
            this.strHue.FillWeight = 60F;
            this.strHue.HeaderText = "Hue";
            this.strHue.MinimumWidth = 60;
            this.strHue.Name = "strHue";
            this.strHue.ReadOnly = true;
            // 
            // strVDataGridViewTextBoxColumn
            // 
            this.strVDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.strVDataGridViewTextBoxColumn.DataPropertyName = "strV";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.strVDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strVDataGridViewTextBoxColumn.FillWeight = 60F;
            this.strVDataGridViewTextBoxColumn.HeaderText = "Vu";
            this.strVDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strVDataGridViewTextBoxColumn.Name = "strVDataGridViewTextBoxColumn";
            this.strVDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // StrNue
            // 
            this.StrNue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.StrNue.DataPropertyName = "StrNue";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.StrNue.DefaultCellStyle = dataGridViewCellStyle6;
            this.StrNue.FillWeight = 60F;
            this.StrNue.HeaderText = "nue";
            this.StrNue.MinimumWidth = 60;
            this.StrNue.Name = "StrNue";
            this.StrNue.ReadOnly = true;
            // 
            // strB
            // 
            this.strB.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.strB.DataPropertyName = "strB";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.strB.DefaultCellStyle = dataGridViewCellStyle7;
            this.strB.FillWeight = 60F;
            this.strB.HeaderText = "b";
            this.strB.MinimumWidth = 60;
            this.strB.Name = "strB";
            this.strB.ReadOnly = true;
            // 
            // Zadovoljava
            // 
            this.Zadovoljava.HeaderText = "";
            this.Zadovoljava.MinimumWidth = 20;
            this.Zadovoljava.Name = "Zadovoljava";
            this.Zadovoljava.ReadOnly = true;
            this.Zadovoljava.Width = 40;
            // 
            // frmTransmisijskiHu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(869, 550);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvNegrijaniGubici);
            this.HelpKeyword = "NegrijaneProstorije";
            this.HelpKeywordLink = "gubici-kroz-negrijane-prostorije.html";
            this.Name = "frmTransmisijskiHu";
            this.Text = "Gubici HU";
            this.Load += new EventHandler(this.frmTransmisijskiHu_Load);
            this.VisibleChanged += new EventHandler(this.frmTransmisijskiHu_VisibleChanged);
            this.Resize += new EventHandler(this.frmTransmisijskiHu_Resize);
            this.Controls.SetChildIndex(this.dgvNegrijaniGubici, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNegrijaniGubici)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.negrijaniGubitakCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
