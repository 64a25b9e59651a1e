/*
 * Lets the user work with the sub-layers of one heterogeneous layer. A grid bound through
 * heterogeniSlojCollectionBindingSource to the layer's HeterogeniSlojevi collection lists them,
 * with an unbound status-icon column filled from each sub-layer's error list, and the selected row
 * goes to Properties. Collection events rebind or repaint the grid. The form never switches to
 * another layer: a change of the layer, of the list form's layer selection, of the active zone or
 * of the current form makes it call uiGradjevniDijelovi.Instance.OnNewFormClosed(this). The
 * nullable IsSubscribed flag guards the subscriptions made on Load and on each showing, while the
 * layer's collection handlers live from setup until the layer changes or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Basics;
using Proracuni.GradjevniDijelovi;
using BasicLibrary;
using SharedUI;

namespace GradjevniDijelovi {
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(false)]
    public class frmHeterogeniSlojevi : CommonFormElements {
        #region Constructors
        /// <summary>
        /// Edits the given layer and hides the common navigation buttons.
        /// </summary>
        public frmHeterogeniSlojevi(object uiClass, Sloj selectedSloj) {

            frmSetUp(uiClass, selectedSloj);
            HideCommonButtons();
        }
        /// <summary>
        /// No layer is given, so the Load handler falls back to the list form's selected layer.
        /// </summary>
        public frmHeterogeniSlojevi(object uiClass) {
            frmSetUp(uiClass, null);
            HideCommonButtons();
        }

        /// <summary>
        /// This constructor keeps the common navigation buttons visible; the others hide them.
        /// </summary>
        public frmHeterogeniSlojevi(object uiClass, int formIndex, int formCount, Sloj selectedSloj) {
            // Stored before frmSetUp, so they are already set while setup and Load run.
            this.formIndex = formIndex;
            this.formCount = formCount;
            frmSetUp(uiClass, selectedSloj);
        }

        /// <summary>
        /// Shared by all constructors. InitializeComponent must run first, because it wires the
        /// Load handler that OnLoad(null) below invokes synchronously.
        /// </summary>
        void frmSetUp(object uiClass, Sloj selectedSloj) {
            InitializeComponent();
            // Set after InitializeComponent, which clears ImageLocation to an empty string. The
            // path is Path_HeteroSlike followed by \Hetero.jpg.
            picBox.ImageLocation = Settings.Instance.Path_HeteroSlike + @"\" + "Hetero" + ".jpg";

            // Assigned to the field, so SelectedSlojChanged is not raised; the collection handlers
            // that the SelectedSloj setter would attach are attached here directly.
            _selectedSloj = selectedSloj;
            // The same five handlers the SelectedSloj setter attaches; Dispose detaches them.
            if (_selectedSloj != null) {
                _selectedSloj.HeterogeniSlojevi.ObjectAdded += new System.EventHandler(HeterogeniSlojevi_ObjectAdded);
                _selectedSloj.HeterogeniSlojevi.ObjectRemoved += new EventHandler(HeterogeniSlojevi_ObjectRemoved);
                _selectedSloj.HeterogeniSlojevi.ProracunChanged += new System.EventHandler(HeterogeniSlojevi_ProracunChanged);
                _selectedSloj.HeterogeniSlojevi.ErrorsListChanged += new System.EventHandler(HeterogeniSlojevi_ErrorsListChanged);
                _selectedSloj.ErrorsListChanged += new System.EventHandler(SelectedSloj_ErrorsListChanged);
            }
            // uiClass is cast with as, so an object that is not an Interface reaches the base as
            // null.
            Set_BaseAndEvents(uiClass as Interface, this, null);
            // Raising Load from the constructor runs frmHeterogeniSlojevi_Load, which falls back
            // to the list form's selected layer when none was passed and then binds the grid.
            OnLoad(null);
            // Runs after the Load handler has bound the grid.
            SetMaxWidth();
        }
        #endregion

        #region Events Functionality

        #region Helping Events
        protected override void SubscribeEvents() {
            // Read once so both tests use the same value.
            bool? tmpIsSubscribed = IsSubscribed;
            // IsSubscribed is a nullable flag. Subscription happens only when it is exactly false;
            // null skips both subscribing and unsubscribing.
            if (!tmpIsSubscribed == true && tmpIsSubscribed != null) {
                // Base events are attached only inside this guard, so base and own subscriptions
                // always change together.
                base.SubscribeEvents();
                CurrentFormChanged += new System.EventHandler(frmHeterogeniSlojevi_CurrentFormChanged);

                // This attaches to the collection of the layer selected at this moment.
                // UnSubscribeEvents detaches through the current _selectedSloj, so the layer must
                // be the same one when it runs.
                _selectedSloj.HeterogeniSlojevi.VisualChange += new System.EventHandler(HeterogeniSlojevi_VisualChange);
                // A static event: every subscribed instance hears a sub-layer change raised by any
                // instance.
                SelectedPodslojChange += new System.EventHandler(frmHeterogeniSlojevi_SelectedPodslojChange);
                // Both layer-change events close this form. This is how it follows the list form's
                // selection instead of rebinding to a new layer.
                SelectedSlojChanged += new System.EventHandler(frmHeterogeniSlojevi_SelectedSlojChanged);
                frmPopisGradjevnihDijelova.SelectedSlojChange += new System.EventHandler(frmPopisGradjevnihDijelova_SelectedSlojChange);
                SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
                // Later calls then skip, such as the one in VisibleChanged right after Load.
                IsSubscribed = true;
            }
        }

        protected override void UnSubscribeEvents() {
            bool? tmpIsSubscribed = IsSubscribed;
            // Runs only when the flag is true, so a repeated call does not detach twice.
            if (tmpIsSubscribed == true && tmpIsSubscribed != null) {
                base.UnSubscribeEvents();

                CurrentFormChanged -= new System.EventHandler(frmHeterogeniSlojevi_CurrentFormChanged);

                _selectedSloj.HeterogeniSlojevi.VisualChange -= new System.EventHandler(HeterogeniSlojevi_VisualChange);
                SelectedPodslojChange -= new System.EventHandler(frmHeterogeniSlojevi_SelectedPodslojChange);
                SelectedSlojChanged -= new System.EventHandler(frmHeterogeniSlojevi_SelectedSlojChanged);
                frmPopisGradjevnihDijelova.SelectedSlojChange -= new System.EventHandler(frmPopisGradjevnihDijelova_SelectedSlojChange);
                SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
                // Cleared so that the next showing subscribes again through VisibleChanged.
                IsSubscribed = false;
            }
        }

        Sloj _selectedSloj;
        public Sloj SelectedSloj {
            get { return _selectedSloj; }

            // A real change moves the collection and error handlers from the old layer to the new
            // one. Null is allowed on either side.
            set {
                // Compared with !=, so assigning the current layer again moves no handlers.
                if (_selectedSloj != value) {
                    if (_selectedSloj != null) {
                        _selectedSloj.HeterogeniSlojevi.ObjectAdded -= new System.EventHandler(HeterogeniSlojevi_ObjectAdded);
                        _selectedSloj.HeterogeniSlojevi.ObjectRemoved -= new EventHandler(HeterogeniSlojevi_ObjectRemoved);
                        _selectedSloj.HeterogeniSlojevi.ProracunChanged -= new System.EventHandler(HeterogeniSlojevi_ProracunChanged);
                        _selectedSloj.HeterogeniSlojevi.ErrorsListChanged -= new System.EventHandler(HeterogeniSlojevi_ErrorsListChanged);
                        _selectedSloj.ErrorsListChanged -= new System.EventHandler(SelectedSloj_ErrorsListChanged);
                    }

                    _selectedSloj = value;

                    if (_selectedSloj != null) {
                        _selectedSloj.HeterogeniSlojevi.ObjectAdded += new System.EventHandler(HeterogeniSlojevi_ObjectAdded);
                        _selectedSloj.HeterogeniSlojevi.ObjectRemoved += new EventHandler(HeterogeniSlojevi_ObjectRemoved);
                        _selectedSloj.HeterogeniSlojevi.ProracunChanged += new System.EventHandler(HeterogeniSlojevi_ProracunChanged);
                        _selectedSloj.HeterogeniSlojevi.ErrorsListChanged += new System.EventHandler(HeterogeniSlojevi_ErrorsListChanged);
                        _selectedSloj.ErrorsListChanged += new System.EventHandler(SelectedSloj_ErrorsListChanged);
                    }
                }

                // Raised even when the value is unchanged. While this form is subscribed, setting
                // SelectedSloj closes it through frmHeterogeniSlojevi_SelectedSlojChanged.
                OnSelectedSlojChanged();
            }
        }

        HeterogeniSloj _selectedPodsloj;
        /// <summary>
        /// Set only from inside the form, from the grid's selection or a showing.
        /// </summary>
        public HeterogeniSloj SelectedPodsloj {
            get { return _selectedPodsloj; }

            // Only raises SelectedPodslojChange on an actual change, so reselecting the same row
            // does nothing.
            private set {
                if (_selectedPodsloj != value) {
                    if (_selectedPodsloj != null) {
                        _selectedPodsloj.ErrorsListChanged -= new System.EventHandler(SelectedPodsloj_ErrorsListChanged);
                    }

                    _selectedPodsloj = value;

                    if (_selectedPodsloj != null) {
                        _selectedPodsloj.ErrorsListChanged += new System.EventHandler(SelectedPodsloj_ErrorsListChanged);
                    }

                    // Raised after the new sub-layer's ErrorsListChanged handler is attached.
                    OnSelectedPodSlojChange();
                }
            }
        }

        /// <summary>
        /// Puts a pixel count in each column's Tag: 60, 300, 120, 120 and 40, 640 in all. The
        /// designer widths are 60, 220, 60, 60 and 40.
        /// </summary>
        private void SetMaxWidth() {
            // Indexes follow the order of Columns.AddRange: id, material, thickness, share, status
            // icon.
            dgvHeterogeniSlojevi.Columns[0].Tag = 60;
            dgvHeterogeniSlojevi.Columns[1].Tag = 300;
            dgvHeterogeniSlojevi.Columns[2].Tag = 120;
            dgvHeterogeniSlojevi.Columns[3].Tag = 120;
            dgvHeterogeniSlojevi.Columns[4].Tag = 40;
        }

        void PaintDgvHeterogeniSlojeviCells() {
            // Visits every cell of every row, though only the status column is written.
            foreach(DataGridViewRow row in dgvHeterogeniSlojevi.Rows) {
                foreach(DataGridViewCell cell in row.Cells) {
                    // Matched by the column Name set in InitializeComponent.
                    if (cell.OwningColumn.Name == "Zadovoljava") {
                        // The status column is unbound, so its image is written here from the
                        // row's error list. It must be repainted after every rebind or
                        // recalculation.
                        cell.Value = (row.DataBoundItem as HeterogeniSloj).ErrorList.HighestErrorImage;
                    }
                }
            }
        }

        #endregion

        private void frmHeterogeniSlojevi_Load(object sender, EventArgs e) {
            // Each load builds a new menu item titled "Heterogeni slojevi" and makes it this
            // form's MenuItem.
            ucMenuItemKosiHeterogeni mi = new ucMenuItemKosiHeterogeni();
            mi.MenuItem.Text = "Heterogeni slojevi";
            MenuItem = mi.MenuItem;

            if (SelectedSloj == null) {
                // Runs before SubscribeEvents, so this setter call raises SelectedSlojChanged
                // without reaching this form's own close handler.
                SelectedSloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;
            }
            // Subscribing attaches to SelectedSloj's collection, so it must come after the
            // fallback above.
            SubscribeEvents();

            // After this point SelectedSloj must be non-null, both here and in SubscribeEvents.
            heterogeniSlojCollectionBindingSource.DataSource = SelectedSloj.HeterogeniSlojevi;
        }

        private void frmHeterogeniSlojevi_VisibleChanged(object sender, EventArgs e) {
            // VisibleChanged also fires on hiding; only showing does any work.
            if (this.Visible) {
                // Right after Load the flag is already true and this call skips. After
                // UnSubscribeEvents has cleared the flag, it attaches again.
                SubscribeEvents();

                heterogeniSlojCollectionBindingSource.DataSource = SelectedSloj.HeterogeniSlojevi;
                // Current is null when the layer has no sub-layers, leaving SelectedPodsloj null.
                // The handlers below check for that.
                SelectedPodsloj = heterogeniSlojCollectionBindingSource.Current as HeterogeniSloj;
                // Rebinding leaves the unbound status cells empty, so they are painted again.
                PaintDgvHeterogeniSlojeviCells();

            }
        }

        private void HeterogeniSlojevi_VisualChange(object sender, EventArgs e) {
            // Passing false refreshes values without re-reading the item schema. The image cells
            // are then repainted by hand.
            heterogeniSlojCollectionBindingSource.ResetBindings(false);
            PaintDgvHeterogeniSlojeviCells();
        }

        private void frmHeterogeniSlojevi_FormSelected(object sender, EventArgs e) {
            // Selecting the form puts the current sub-layer, or null, into Properties.
            Properties = SelectedPodsloj;
        }

        private void frmHeterogeniSlojevi_SelectedPodslojChange(object sender, EventArgs e) {
            // The null check covers an empty list or a cleared selection. Properties then receives
            // null.
            if (SelectedPodsloj != null) SelectedPodsloj.RefreshPropertiesState();
            Properties = SelectedPodsloj;
            // Repaints the grid after the Properties switch.
            dgvHeterogeniSlojevi.Refresh();
        }

        private void frmHeterogeniSlojevi_Resize(object sender, EventArgs e) {
            // Only the form in front resizes the grid, so a hidden instance does not change column
            // widths.
            if (CurrentForm is frmHeterogeniSlojevi) {
                ResizeComponents.ResizeDataGridView(dgvHeterogeniSlojevi);
            }
        }

        private void dgvHeterogeniSlojevi_SelectionChanged(object sender, EventArgs e) {
            // Reads the BindingSource's Current rather than the grid's selected row. The setter
            // ignores a repeat of the same sub-layer.
            SelectedPodsloj = heterogeniSlojCollectionBindingSource.Current as HeterogeniSloj;
        }
        /// <summary>
        /// Ignored while hidden; VisibleChanged rebinds when the form is shown again.
        /// </summary>
        private void HeterogeniSlojevi_ObjectAdded(object sender, EventArgs e) {
            if (this.Visible) {
                // Layout is suspended around the rebind, reset and move, so the grid does not lay
                // out between the steps.
                dgvHeterogeniSlojevi.SuspendLayout();
                heterogeniSlojCollectionBindingSource.DataSource = SelectedSloj.HeterogeniSlojevi;
                // For Mono: the grid gets the new row only on a reset, before MoveLast moves to it.
                heterogeniSlojCollectionBindingSource.ResetBindings(false);
                // Moves the selection to the last row, which fires SelectionChanged and updates
                // SelectedPodsloj.
                heterogeniSlojCollectionBindingSource.MoveLast();
                dgvHeterogeniSlojevi.ResumeLayout();
            }
        }

        /// <summary>
        /// Unlike ObjectAdded, this calls neither ResetBindings nor MoveLast.
        /// </summary>
        private void HeterogeniSlojevi_ObjectRemoved(object sender, EventArgs e) {
            if (this.Visible) {
                dgvHeterogeniSlojevi.SuspendLayout();
                heterogeniSlojCollectionBindingSource.DataSource = SelectedSloj.HeterogeniSlojevi;
                dgvHeterogeniSlojevi.ResumeLayout();
            }
        }

        /// <summary>
        /// Reached whenever any instance's SelectedSloj setter runs, this one included.
        /// </summary>
        private void frmHeterogeniSlojevi_SelectedSlojChanged(object sender, EventArgs e) {
            uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
        }

        /// <summary>
        /// Like the neighbouring close handlers, this ignores sender and args and only passes this
        /// form to OnNewFormClosed.
        /// </summary>
        private void frmPopisGradjevnihDijelova_SelectedSlojChange(object sender, EventArgs e) {
            uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
        }

        private void SelectedPodsloj_ErrorsListChanged(object sender, EventArgs e) {
        }

        void Events_ActiveZonaChanged(object sender, EventArgs e) {
            uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
        }

        private void HeterogeniSlojevi_ProracunChanged(object sender, EventArgs e) {
            // Status images are rewritten first, then Refresh repaints the grid.
            PaintDgvHeterogeniSlojeviCells();
            dgvHeterogeniSlojevi.Refresh();
        }

        private void HeterogeniSlojevi_ErrorsListChanged(object sender, EventArgs e) {
            PaintDgvHeterogeniSlojeviCells();
            dgvHeterogeniSlojevi.Refresh();
        }

        private void SelectedSloj_ErrorsListChanged(object sender, EventArgs e) {
        }


        private void frmHeterogeniSlojevi_FormClosing(object sender, FormClosingEventArgs e) {
            // Detaches only the flag-guarded events. The collection and error handlers on the
            // layer stay until the layer changes or Dispose.
            UnSubscribeEvents();
        }

        void frmHeterogeniSlojevi_CurrentFormChanged(object sender, System.EventArgs e) {
            // When another form becomes current, handlers are detached first and then this form is
            // closed. Otherwise the static events would keep reaching it.
            if (!(CommonFormElements.CurrentForm is frmHeterogeniSlojevi)) {
                UnSubscribeEvents();
                uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
            }
        }


        /// <summary>
        /// Static, so one subscription list serves every instance. Handlers receive a null sender
        /// and must not rely on it.
        /// </summary>
        static event EventHandler SelectedPodslojChange;
        void OnSelectedPodSlojChange() {
            // Nothing is raised while the application state is Zatvaranje, which avoids handler
            // work during application close.
            if (SelectedPodslojChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Zatvaranje) {
                SelectedPodslojChange(null,null);
            }
        }
        /// <summary>
        /// Raised by OnSelectedPodslojChanged with a null sender, and not while the state is
        /// Zatvaranje.
        /// </summary>
        public static event EventHandler SelectedPodslojChanged;
        void OnSelectedPodslojChanged() {
            if (SelectedPodslojChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Zatvaranje) {
                SelectedPodslojChanged(null, null);
            }
        }

        /// <summary>
        /// Raised from the SelectedSloj setter on every assignment. The handlers of every
        /// subscribed frmHeterogeniSlojevi instance receive it, each with a null sender.
        /// </summary>
        public static event EventHandler SelectedSlojChanged;
        void OnSelectedSlojChanged() {
            if (SelectedSlojChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Zatvaranje) {
                SelectedSlojChanged(null,null);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the BindingSource created with it, so disposing components disposes that too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPodaci;
        private System.Windows.Forms.PictureBox picBox;
        private SharedUI.comDataGridView dgvHeterogeniSlojevi;
        public System.Windows.Forms.BindingSource heterogeniSlojCollectionBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strMaterijalHeteroDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDebljinaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUdioDataGridViewTextBoxColumn;
        /// <summary>
        /// Unbound image column; PaintDgvHeterogeniSlojeviCells fills it by Name.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Zadovoljava;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Detaches the five handlers that frmSetUp and the SelectedSloj setter attach, so the
            // layer keeps no reference to a disposed form through them.
            if (disposing && _selectedSloj != null) {
                _selectedSloj.HeterogeniSlojevi.ObjectAdded -= new System.EventHandler(HeterogeniSlojevi_ObjectAdded);
                _selectedSloj.HeterogeniSlojevi.ObjectRemoved -= new EventHandler(HeterogeniSlojevi_ObjectRemoved);
                _selectedSloj.HeterogeniSlojevi.ProracunChanged -= new System.EventHandler(HeterogeniSlojevi_ProracunChanged);
                _selectedSloj.HeterogeniSlojevi.ErrorsListChanged -= new System.EventHandler(HeterogeniSlojevi_ErrorsListChanged);
                _selectedSloj.ErrorsListChanged -= new System.EventHandler(SelectedSloj_ErrorsListChanged);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the base class's navigation buttons, the title label, the picture and a grid
        /// with AutoGenerateColumns off. The grid gets four read-only columns bound to Id,
        /// strMaterijalHetero, strDebljina and strUdio, plus the image column, and the form's
        /// events are wired. The BindingSource is typed to HeterogeniSlojCollection here and gets a
        /// real list in the Load handler. Each SetChildIndex(…, 0) moves a control to the front, so
        /// lblPodaci, the last one, ends up frontmost.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle debljinaCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle udioCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.dgvHeterogeniSlojevi = new SharedUI.comDataGridView();
            this.heterogeniSlojCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strMaterijalHeteroDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDebljinaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUdioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeterogeniSlojevi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heterogeniSlojCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(697, 437);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(616, 437);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(535, 437);
            // 
            // lblPodaci
            // 
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(12, 19);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(173, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Definiranje heterogenog sloja";
            // 
            // picBox
            // 
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox.ErrorImage = null;
            this.picBox.ImageLocation = "";
            this.picBox.InitialImage = null;
            this.picBox.Location = new System.Drawing.Point(15, 40);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(196, 200);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox.TabIndex = 121;
            this.picBox.TabStop = false;
            // 
            // dgvHeterogeniSlojevi
            // 
            this.dgvHeterogeniSlojevi.AllowUserToAddRows = false;
            this.dgvHeterogeniSlojevi.AllowUserToDeleteRows = false;
            this.dgvHeterogeniSlojevi.AllowUserToResizeRows = false;
            this.dgvHeterogeniSlojevi.AutoGenerateColumns = false;
            this.dgvHeterogeniSlojevi.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvHeterogeniSlojevi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHeterogeniSlojevi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strMaterijalHeteroDataGridViewTextBoxColumn,
            this.strDebljinaDataGridViewTextBoxColumn,
            this.strUdioDataGridViewTextBoxColumn,
            this.Zadovoljava});
            this.dgvHeterogeniSlojevi.DataSource = this.heterogeniSlojCollectionBindingSource;
            this.dgvHeterogeniSlojevi.EmptyMessage = "Heterogeni sloj nema dodanih podslojeva!";
            this.dgvHeterogeniSlojevi.EnableHeadersVisualStyles = false;
            this.dgvHeterogeniSlojevi.Location = new System.Drawing.Point(233, 40);
            this.dgvHeterogeniSlojevi.Margin = new System.Windows.Forms.Padding(0);
            this.dgvHeterogeniSlojevi.MultiSelect = false;
            this.dgvHeterogeniSlojevi.Name = "dgvHeterogeniSlojevi";
            this.dgvHeterogeniSlojevi.ReadOnly = true;
            this.dgvHeterogeniSlojevi.RowHeadersVisible = false;
            this.dgvHeterogeniSlojevi.RowTemplate.Height = 18;
            this.dgvHeterogeniSlojevi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHeterogeniSlojevi.Size = new System.Drawing.Size(517, 258);
            this.dgvHeterogeniSlojevi.TabIndex = 122;
            this.dgvHeterogeniSlojevi.SelectionChanged += new System.EventHandler(this.dgvHeterogeniSlojevi_SelectionChanged);
            // 
            // heterogeniSlojCollectionBindingSource
            // 
            this.heterogeniSlojCollectionBindingSource.DataSource = typeof(Proracuni.GradjevniDijelovi.HeterogeniSlojCollection);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 40;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.idDataGridViewTextBoxColumn.Width = 60;
            // 
            // strMaterijalHeteroDataGridViewTextBoxColumn
            // 
            this.strMaterijalHeteroDataGridViewTextBoxColumn.DataPropertyName = "strMaterijalHetero";
            this.strMaterijalHeteroDataGridViewTextBoxColumn.HeaderText = "Materijal";
            this.strMaterijalHeteroDataGridViewTextBoxColumn.MinimumWidth = 150;
            this.strMaterijalHeteroDataGridViewTextBoxColumn.Name = "strMaterijalHeteroDataGridViewTextBoxColumn";
            this.strMaterijalHeteroDataGridViewTextBoxColumn.ReadOnly = true;
            this.strMaterijalHeteroDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.strMaterijalHeteroDataGridViewTextBoxColumn.Width = 220;
            // 
            // strDebljinaDataGridViewTextBoxColumn
            // 
            this.strDebljinaDataGridViewTextBoxColumn.DataPropertyName = "strDebljina";
            debljinaCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strDebljinaDataGridViewTextBoxColumn.DefaultCellStyle = debljinaCellStyle;
            this.strDebljinaDataGridViewTextBoxColumn.HeaderText = "Debljina";
            this.strDebljinaDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strDebljinaDataGridViewTextBoxColumn.Name = "strDebljinaDataGridViewTextBoxColumn";
            this.strDebljinaDataGridViewTextBoxColumn.ReadOnly = true;
            this.strDebljinaDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.strDebljinaDataGridViewTextBoxColumn.Width = 60;
            // 
            // strUdioDataGridViewTextBoxColumn
            // 
            this.strUdioDataGridViewTextBoxColumn.DataPropertyName = "strUdio";
            udioCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUdioDataGridViewTextBoxColumn.DefaultCellStyle = udioCellStyle;
            this.strUdioDataGridViewTextBoxColumn.HeaderText = "Udio";
            this.strUdioDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strUdioDataGridViewTextBoxColumn.Name = "strUdioDataGridViewTextBoxColumn";
            this.strUdioDataGridViewTextBoxColumn.ReadOnly = true;
            this.strUdioDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.strUdioDataGridViewTextBoxColumn.Width = 60;
            // 
            // Zadovoljava
            // 
            this.Zadovoljava.HeaderText = "";
            this.Zadovoljava.MinimumWidth = 20;
            this.Zadovoljava.Name = "Zadovoljava";
            this.Zadovoljava.ReadOnly = true;
            this.Zadovoljava.Width = 40;
            // 
            // frmHeterogeniSlojevi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 472);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.dgvHeterogeniSlojevi);
            this.HelpKeyword = "DefiniranjeSlojeva";
            this.HelpKeywordLink = "definiranje-slojeva.html";
            this.Name = "frmHeterogeniSlojevi";
            this.Text = "Heterogeni slojevi";
            this.FormSelected += new System.EventHandler(this.frmHeterogeniSlojevi_FormSelected);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHeterogeniSlojevi_FormClosing);
            this.Load += new System.EventHandler(this.frmHeterogeniSlojevi_Load);
            this.VisibleChanged += new System.EventHandler(this.frmHeterogeniSlojevi_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmHeterogeniSlojevi_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.dgvHeterogeniSlojevi, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.picBox, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeterogeniSlojevi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heterogeniSlojCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
