/*
 * Shows the zones of the shared ZonaCollection singleton in a read-only grid and tracks one
 * selected zone. Grid selection and clicks set SelectedZona, whose setter raises the static
 * SelectedZonaChanged event; this form's handler then expands the property grid and refills the
 * floors view. Add and remove events from the collection rebuild the grid only while the form is
 * visible, and an add also opens a modal quick-entry dialog for the newest zone. Every handler
 * added in SubscribeEvents is removed in UnSubscribeEvents, because the collection singleton and
 * the static events hold references to the form until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Proracuni.Zone;
using Basics;
using Proracuni;
using static Basics.SharedDelegates;


namespace ProjectZone
{
    public partial class frmZone : BasicLibrary.CommonFormElements
    {
        /// <summary>
        /// Same object as the private field, exposed read-only; ObjectAdded goes through it to move
        /// to the last row.
        /// </summary>
        public BindingSource ZonaCollectionBindingSource => zonaCollectionBindingSource;

        /// <summary>
        /// Raised by the Finish button with the key "NewProject" and null as its second argument.
        /// </summary>
        public event IUserInterfaceChangedHandler IuserInterfaceChanged;

        #region Public constructors

        /// <summary>
        /// Goes straight to setup, so formIndex and formCount are not assigned here.
        /// </summary>
        public frmZone(object uiClass)
        {
            frmZoneSetUp(uiClass);
        }

        /// <summary>
        /// formIndex and formCount are set before setup so frmZoneSetUp can use them.
        /// </summary>
        public frmZone(object uiClass, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            frmZoneSetUp(uiClass);
        }

        /// <summary>
        /// InitializeComponent runs first so the grid and binding source exist before
        /// Set_BaseAndEvents wires anything; an argument that does not implement
        /// BasicLibrary.Interface reaches it as null through the as cast.
        /// </summary>
        private void frmZoneSetUp(object uiClass)
        {
            InitializeComponent();
            Set_BaseAndEvents(uiClass as BasicLibrary.Interface, this, null);
        }

        #endregion

        #region Subscribe/UnSubscribe events

        /// <summary>
        /// The base handlers are added first; each += here has a matching -= in UnSubscribeEvents,
        /// and adding one without the other leaves the form attached to static or singleton
        /// publishers.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            FormSelected += FrmZone_FormSelected;
            ZonaCollection.Instance.ObjectAdded += ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;
            // Because the event is static, this handler also runs when a different frmZone
            // instance raises it.
            SelectedZonaChanged += FrmZone_SelectedZonaChanged;
            Zona.EtazaCollectionChanged += Zona_EtazaCollectionChanged;

        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            FormSelected -= FrmZone_FormSelected;
            ZonaCollection.Instance.ObjectAdded -= ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
            SelectedZonaChanged -= FrmZone_SelectedZonaChanged;
            Zona.EtazaCollectionChanged -= Zona_EtazaCollectionChanged;

        }

        #endregion

        #region SelectedZona region

        /// <summary>
        /// Backing field, null until a zone is selected or after the grid reports no current item.
        /// </summary>
        private Zona _selectedZona;
        public Zona SelectedZona
        {
            get => _selectedZona;
            // Reference comparison, not equality, decides whether a change is announced, so
            // assigning the same zone object again raises nothing.
            set
            {
                if (!ReferenceEquals(_selectedZona, value))
                {
                    _selectedZona = value;
                    OnSelectedZonaChanged();
                }
            }
        }
        #endregion

        #region SetMaxWidth()

        private void SetMaxWidth()
        {

        }

        #endregion
        
        #region Events

        /// <summary>
        /// Replaces the design-time type placed on the binding source with the live singleton, so
        /// rows appear only once the form loads.
        /// </summary>
        private void frmZone_Load(object sender, EventArgs e)
        {
            zonaCollectionBindingSource.DataSource = ZonaCollection.Instance;
        }

        /// <summary>
        /// Throws NullReferenceException if nothing subscribed to IuserInterfaceChanged.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            IuserInterfaceChanged("NewProject", null);
        }

        /// <summary>
        /// The form takes its Properties from the shared new-project object before it is shown.
        /// </summary>
        private void FrmZone_FormSelected(object sender, EventArgs e)
        {
            Properties = SharedGlobals.Instance.ProNewProject;
            this.Show();
        }

        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // Collection events arrive even while the wizard step is hidden; only the visible form
            // reacts, so a hidden form neither moves the grid nor opens the dialog.
            if (Visible)
            {
                // Layout is suspended around the reset so the grid rebuilds its rows once instead
                // of redrawing per change.
                dgvZone.SuspendLayout();
                zonaCollectionBindingSource.ResetBindings(false);
                ZonaCollectionBindingSource.MoveLast();
                dgvZone.ResumeLayout();

                // The last item is taken as the new zone because the grid was just moved to the
                // last row; this assumes ObjectAdded always appends.
                SelectedZona = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];

                // A new host form and quick-entry control are built for each added zone, and the
                // control is handed this form; the window is centred at a fixed 710 by 540 pixels.
                Form f = new Form();
                ucBrziUnosZonaQi w = new ucBrziUnosZonaQi(this);
                f.Controls.Add(w);
                w.Dock = DockStyle.Fill;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.Text = "Unos podataka o zoni";
                f.Width = 710;
                f.Height = 540;
                // ShowDialog blocks, so the property panel refresh and the change notice below run
                // only after the quick-entry dialog closes, with the values entered there.
                f.ShowDialog();
               
                RefreshPropertyGridObject();
                // Raised directly because the setter above fires only when the reference changes,
                // and the dialog edits the same zone object.
                OnSelectedZonaChanged();
            }

        }

        /// <summary>
        /// Unlike an add, a removal neither moves the position nor sets SelectedZona directly; any
        /// change of the current row reaches SelectedZona through dgvZone_SelectionChanged.
        /// </summary>
        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (Visible)
            {
                dgvZone.SuspendLayout();
                zonaCollectionBindingSource.ResetBindings(false);
                dgvZone.ResumeLayout();
                RefreshPropertyGridObject();
            }
        }

        /// <summary>
        /// Runs on both show and hide, first passing this form to the shared visibility event and
        /// then redisplaying the selected zone's properties if there is one.
        /// </summary>
        private void frmZone_VisibleChanged(object sender, EventArgs e)
        {
            SharedEvents.OnNewprojectFormsVisibleChanged(this, null);
            if(!(SelectedZona is null))
            {
                SelectedZona.HandlePropertiesDisplay();
            }
        }

        /// <summary>
        /// The handler reads this instance's SelectedZona, even when another instance raised the
        /// static event.
        /// </summary>
        private void FrmZone_SelectedZonaChanged(object sender, EventArgs e)
        {
            ExpandPropertyGridObject(SelectedZona);
            if (!(SelectedZona is null))
            {
                SelectedZona.HandlePropertiesDisplay();
            }

            // The floors view is refilled only when it is the default user control; SelectedZona
            // may be null here.
            if(DefaultUserControl is UcEtaze)
            {
                ((UcEtaze)DefaultUserControl).PopulateData(SelectedZona);
            }

        }

        /// <summary>
        /// The as cast yields null when the binding source has no current item, for example with an
        /// empty collection, so the selection can become null here.
        /// </summary>
        private void dgvZone_SelectionChanged(object sender, EventArgs e)
        {
            // The identity check stops re-raising the change when the binding source reports the
            // same zone again, and selection is ignored while the form state is EditOnSelection.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.EditOnSelection &&
                !ReferenceEquals(SelectedZona, zonaCollectionBindingSource.Current as Zona))
                SelectedZona = zonaCollectionBindingSource.Current as Zona;
        }

        /// <summary>
        /// MultiSelect is off, so SelectedRows holds at most one row; the setter still ignores a
        /// click on the zone that is already selected.
        /// </summary>
        private void dgvZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.EditOnSelection &&
                dgvZone.SelectedRows.Count > 0)
                SelectedZona = dgvZone.SelectedRows[0].DataBoundItem as Zona;
        }

        

        /// <summary>
        /// Unlike the add and remove handlers, this one has no visibility check, so it also
        /// refreshes a hidden grid.
        /// </summary>
        private void Zona_EtazaCollectionChanged(object sender, EventArgs e)
        {
            // The data source is reassigned so the grid rereads values that depend on the zone's
            // floor collection.
            ZonaCollectionBindingSource.DataSource = ZonaCollection.Instance;
            dgvZone.Refresh();
        }

        #endregion

        #region OnSelectedZonaChanged

        /// <summary>
        /// Static event shared by all instances; subscribers must unsubscribe or they stay
        /// reachable from the class.
        /// </summary>
        public static event EventHandler SelectedZonaChanged;
        /// <summary>
        /// Per-instance count of raised selection notices, printed before it is incremented, so the
        /// first line shows 0.
        /// </summary>
        int brojac = 0;

        /// <summary>
        /// For example, assigning a different zone through SelectedZona calls this once, and every
        /// subscribed handler, including those of other frmZone instances, runs before it returns.
        /// </summary>
        private void OnSelectedZonaChanged()
        {
            // SelectedZonaChanged is static, so every frmZone instance and any other subscriber
            // hears it with a null sender and null args. It is suppressed while projects are being
            // switched.
            if(!(SelectedZonaChanged is null) && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SwitchProjects)
            {
                SelectedZonaChanged(null, null);
                Console.WriteLine("Brojac: " + brojac);
                brojac++;
            }
        }

        #endregion

        /// <summary>
        /// Showing or hiding the grid re-announces the current selection to other screens under the
        /// same switching guard as OnSelectedZonaChanged.
        /// </summary>
        private void dgvZone_VisibleChanged(object sender, EventArgs e)
        {
            if (!(SelectedZonaChanged is null) && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SwitchProjects)
            {
                SelectedZonaChanged(null, null);
            }
        }


        #region Dispose and InitializeComponent

        /// <summary>
        /// When disposing is true, the components container, which owns the binding source, is
        /// disposed before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the seven columns added here appear, each bound by
        /// its DataPropertyName; full-row selection without multi-select makes each selection a
        /// single zone.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblZone = new System.Windows.Forms.Label();
            this.dgvZone = new SharedUI.comDataGridView();
            this.nazivZoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strVrstaZoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTiDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strFiiDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strFieDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zonaCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zonaCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(665, 358);
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(584, 358);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(503, 358);
            // 
            // lblZone
            // 
            this.lblZone.AutoSize = true;
            this.lblZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZone.Location = new System.Drawing.Point(12, 14);
            this.lblZone.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(97, 13);
            this.lblZone.TabIndex = 3;
            this.lblZone.Text = "Zone u projektu";
            // 
            // dgvZone
            // 
            this.dgvZone.AllowUserToAddRows = false;
            this.dgvZone.AllowUserToDeleteRows = false;
            this.dgvZone.AllowUserToResizeColumns = false;
            this.dgvZone.AllowUserToResizeRows = false;
            this.dgvZone.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvZone.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvZone.AutoGenerateColumns = false;
            this.dgvZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZone.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvZone.ColumnHeadersHeight = 20;
            this.dgvZone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazivZoneDataGridViewTextBoxColumn,
            this.strVrstaZoneDataGridViewTextBoxColumn,
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn,
            this.strTiDataGridViewTextBoxColumn,
            this.strFiiDataGridViewTextBoxColumn,
            this.strTeDataGridViewTextBoxColumn,
            this.strFieDataGridViewTextBoxColumn});
            this.dgvZone.DataSource = this.zonaCollectionBindingSource;
            this.dgvZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZone.EmptyMessage = "Nije definirana niti jedna zona!";
            this.dgvZone.EnableHeadersVisualStyles = false;
            this.dgvZone.GridColor = System.Drawing.SystemColors.Control;
            this.dgvZone.Location = new System.Drawing.Point(0, 0);
            this.dgvZone.Margin = new System.Windows.Forms.Padding(0);
            this.dgvZone.MultiSelect = false;
            this.dgvZone.Name = "dgvZone";
            this.dgvZone.RowHeadersVisible = false;
            this.dgvZone.RowTemplate.ReadOnly = true;
            this.dgvZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZone.Size = new System.Drawing.Size(752, 393);
            this.dgvZone.TabIndex = 121;
            this.dgvZone.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZone_CellClick);
            this.dgvZone.SelectionChanged += new System.EventHandler(this.dgvZone_SelectionChanged);
            this.dgvZone.VisibleChanged += new System.EventHandler(this.dgvZone_VisibleChanged);
            // 
            // nazivZoneDataGridViewTextBoxColumn
            // 
            this.nazivZoneDataGridViewTextBoxColumn.DataPropertyName = "NazivZone";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nazivZoneDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.nazivZoneDataGridViewTextBoxColumn.FillWeight = 120F;
            this.nazivZoneDataGridViewTextBoxColumn.HeaderText = "Naziv zone";
            this.nazivZoneDataGridViewTextBoxColumn.MinimumWidth = 120;
            this.nazivZoneDataGridViewTextBoxColumn.Name = "nazivZoneDataGridViewTextBoxColumn";
            // 
            // strVrstaZoneDataGridViewTextBoxColumn
            // 
            this.strVrstaZoneDataGridViewTextBoxColumn.DataPropertyName = "strVrstaZone";
            this.strVrstaZoneDataGridViewTextBoxColumn.HeaderText = "Namjena zone";
            this.strVrstaZoneDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.strVrstaZoneDataGridViewTextBoxColumn.Name = "strVrstaZoneDataGridViewTextBoxColumn";
            // 
            // strObujamGrijanogProstoraDataGridViewTextBoxColumn
            // 
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn.DataPropertyName = "strObujamGrijanogProstora";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn.FillWeight = 60F;
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn.HeaderText = "Ve";
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strObujamGrijanogProstoraDataGridViewTextBoxColumn.Name = "strObujamGrijanogProstoraDataGridViewTextBoxColumn";
            // 
            // strTiDataGridViewTextBoxColumn
            // 
            this.strTiDataGridViewTextBoxColumn.DataPropertyName = "strTi";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strTiDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.strTiDataGridViewTextBoxColumn.FillWeight = 60F;
            this.strTiDataGridViewTextBoxColumn.HeaderText = "{theta}<sub>i</sub>";
            this.strTiDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strTiDataGridViewTextBoxColumn.Name = "strTiDataGridViewTextBoxColumn";
            // 
            // strFiiDataGridViewTextBoxColumn
            // 
            this.strFiiDataGridViewTextBoxColumn.DataPropertyName = "strFi_i";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strFiiDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strFiiDataGridViewTextBoxColumn.FillWeight = 60F;
            this.strFiiDataGridViewTextBoxColumn.HeaderText = "φi";
            this.strFiiDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strFiiDataGridViewTextBoxColumn.Name = "strFiiDataGridViewTextBoxColumn";
            // 
            // strTeDataGridViewTextBoxColumn
            // 
            this.strTeDataGridViewTextBoxColumn.DataPropertyName = "strTe";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strTeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.strTeDataGridViewTextBoxColumn.FillWeight = 60F;
            this.strTeDataGridViewTextBoxColumn.HeaderText = "{theta}<sub>e</sub>";
            this.strTeDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strTeDataGridViewTextBoxColumn.Name = "strTeDataGridViewTextBoxColumn";
            this.strTeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strFieDataGridViewTextBoxColumn
            // 
            this.strFieDataGridViewTextBoxColumn.DataPropertyName = "strFi_e";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strFieDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.strFieDataGridViewTextBoxColumn.FillWeight = 60F;
            this.strFieDataGridViewTextBoxColumn.HeaderText = "φe";
            this.strFieDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strFieDataGridViewTextBoxColumn.Name = "strFieDataGridViewTextBoxColumn";
            this.strFieDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // zonaCollectionBindingSource
            // 
            this.zonaCollectionBindingSource.DataSource = typeof(Proracuni.Zone.ZonaCollection);
            // 
            // frmZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 393);
            this.Controls.Add(this.dgvZone);
            this.Controls.Add(this.lblZone);
            this.HelpKeyword = "DefiniranjeZona";
            this.HelpKeywordLink = "definiranje-zona.html";
            this.Name = "frmZone";
            this.Text = "Definirane zone";
            this.Load += new System.EventHandler(this.frmZone_Load);
            this.VisibleChanged += new System.EventHandler(this.frmZone_VisibleChanged);
            this.Controls.SetChildIndex(this.lblZone, 0);
            this.Controls.SetChildIndex(this.dgvZone, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zonaCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose; the binding source is
        /// registered with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblZone;
        private System.Windows.Forms.BindingSource zonaCollectionBindingSource;
        private SharedUI.comDataGridView dgvZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivZoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strVrstaZoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strObujamGrijanogProstoraDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strFiiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strFieDataGridViewTextBoxColumn;
    }
}
