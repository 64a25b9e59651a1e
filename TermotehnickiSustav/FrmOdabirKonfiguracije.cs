/*
 * Shows a grid of system configurations, either the heating list or the hot-water list, and keeps
 * one selected configuration in step between the grid, a lazily created user control and the
 * shared property view. Building the form calls OnLoad directly, and the Load handler then
 * subscribes the handlers. Each visibility change rebinds the grid, and grid clicks, grid
 * selection changes and the user control all go through the SelectedKonfiguracijaSustava setter.
 * That setter raises a static event whose handler updates the property view. The Odaberi button
 * adds either a heating system or a hot-water system with its two subsystems to their singleton
 * collections and closes the form.
 */
using Basics;
using BasicLibrary;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using SharedUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Inherits the wizard buttons btnPrevious, btnNext and btnFinish from CommonFormElements;
    /// InitializeComponent only repositions them.
    /// </summary>
    public class FrmOdabirKonfiguracije : CommonFormElements
    {
        #region Variables
        /// <summary>
        /// Stays null until the grid or the user control sets it, and the setter cannot be given
        /// null without throwing.
        /// </summary>
        private KonfiguracijaSustava _selectedKonfiguracijaSustava;
        /// <summary>
        /// True selects the heating list and the heating branch of btnOdaberi_Click; false selects
        /// hot water.
        /// </summary>
        private bool _sustavGrijanja;
        private UcVrstaKonfiguracijskogSustava _ucVrstaKonfiguracijskogSustava;
        /// <summary>
        /// The list most recently bound by PopulateDgv; the user-control handler uses IndexOf on it
        /// to find the matching grid row.
        /// </summary>
        private List<KonfiguracijaSustava> _listaKonfiguracijskogSustava;
        /// <summary>
        /// While false, assigning SelectedKonfiguracijaSustava updates the field and visibility but
        /// raises no change event; it starts as true.
        /// </summary>
        private bool _flgEventControl = true;
        #endregion

        #region Constructors 
        /// <summary>
        /// Used for a standalone window: the common wizard buttons are hidden and sustavGrijanja
        /// selects the heating list or the hot-water list.
        /// </summary>
        public FrmOdabirKonfiguracije(object uiClass, bool sustavGrijanja = true)
        {
            // Set before setup, so the list kind is already in place when OnLoad subscribes the
            // handlers and when the grid is first populated.
            _sustavGrijanja = sustavGrijanja;
            frmSetUp(uiClass);
            HideCommonButtons();
        }
        /// <summary>
        /// Wizard-page variant: the position is stored and the common buttons stay visible; the
        /// list kind keeps its default of false, which means hot water.
        /// </summary>
        public FrmOdabirKonfiguracije(object uiClass, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            frmSetUp(uiClass);
        }
        private void frmSetUp(object uiClass)
        {
            InitializeComponent();
            MenuItem = null;
            Set_BaseAndEvents(uiClass as BasicLibrary.Interface, this, null);
            // Clears any row the grid selected during initialization, so no configuration counts
            // as chosen before the user acts.
            dgvKonfiguracijeSustava.ClearSelection();
            // Called directly because the form is built here rather than shown first; this runs
            // the base load logic and raises Load, which subscribes the handlers.
            OnLoad(null);
        }


        #endregion

        #region Override Methodfs
        protected override void SubscribeEvents()
        {
            // IsSubscribed is nullable; while it has no value neither subscribing nor
            // unsubscribing does anything, and the checks keep handlers from being attached twice.
            if (IsSubscribed.HasValue && !IsSubscribed.Value)
            {
                base.SubscribeEvents();
                CurrentFormChanged += frmOdabirKonfiguracije_CurrentFormChanged;
                SelectedKonfiguracijaSustavaChange += frmOdabirKonfiguracije_SelectedKonfiguracijaSustavaChange;
                // VisibleChanged fires on both showing and hiding, so the grid is rebound on every
                // visibility change.
                this.VisibleChanged += FrmOdabirKonfiguracije_FormSelected;
                IsSubscribed = true;
            }
        }
        protected override void UnSubscribeEvents()
        {
            if (IsSubscribed.HasValue && IsSubscribed.Value)
            {
                // The base handlers are detached first, then this form's own handlers, so all of
                // them go away together.
                base.UnSubscribeEvents();
                CurrentFormChanged -= frmOdabirKonfiguracije_CurrentFormChanged;
                SelectedKonfiguracijaSustavaChange -= frmOdabirKonfiguracije_SelectedKonfiguracijaSustavaChange;
                this.VisibleChanged -= FrmOdabirKonfiguracije_FormSelected;
                IsSubscribed = false;
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended style, so the window and its children are
                // painted double-buffered to reduce flicker while the grid refreshes.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }


        #endregion

        #region Properties
        /// <summary>
        /// The setter only swaps the reference and raises no notification; callers must rebind the
        /// grid themselves, as PopulateDgv does.
        /// </summary>
        public List<KonfiguracijaSustava> ListaKonfiguracijskogSustava
        {
            get
            {
                return _listaKonfiguracijskogSustava;
            }
            set
            {
                if (_listaKonfiguracijskogSustava != value)
                {
                    _listaKonfiguracijskogSustava = value;
                }
            }
        }
        /// <summary>
        /// Private setter, assigned only by the two grid handlers and the user-control handler.
        /// </summary>
        public KonfiguracijaSustava SelectedKonfiguracijaSustava
        {
            get
            {
                return _selectedKonfiguracijaSustava;
            }
            private set
            {
                // This is a reference comparison, so an equal but distinct configuration object
                // still replaces the stored one.
                if (_selectedKonfiguracijaSustava != value)
                {
                    _selectedKonfiguracijaSustava = value;
                }
                // Runs on every assignment, even when the value is unchanged, so visibility is
                // refreshed each time; a null value throws here before any event is raised.
                SelectedKonfiguracijaSustava.HandlePropertiesVisibility();
                if (_flgEventControl)
                {
                    OnSelectedKonfiguracijaChange();
                }
            }
        }
        /// <summary>
        /// A change takes effect at the next PopulateDgv and the next btnOdaberi_Click.
        /// </summary>
        public bool SustavGrijanja
        {
            get
            {
                return _sustavGrijanja;
            }
            set
            {
                if (_sustavGrijanja != value)
                {
                    _sustavGrijanja = value;
                }
            }
        }
        public UcVrstaKonfiguracijskogSustava UcVrstaKonfiguracijskogSustava
        {
            get
            {
                if (_ucVrstaKonfiguracijskogSustava == null)
                {
                    // Created on first access with the current SustavGrijanja value, so later
                    // changes to that property do not reach an existing control.
                    _ucVrstaKonfiguracijskogSustava = new UcVrstaKonfiguracijskogSustava(SustavGrijanja);
                    // Subscribed only here, and creation happens once, so the handler is attached
                    // at most once.
                    _ucVrstaKonfiguracijskogSustava.VrstaKonfiguracijskogSustavaChanged += UcVrstaKonfiguracijskogSustava_VrstaKonfiguracijskogSustavaChanged;
                }
                return _ucVrstaKonfiguracijskogSustava;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the list reference on every call, so indices used with the grid rows always
        /// refer to the latest list.
        /// </summary>
        private void PopulateDgv()
        {
            if (_sustavGrijanja)
            {
                ListaKonfiguracijskogSustava = KonfiguracijaSustavaCollection.Instance.GetKonfiguracijeSustavaGrijanja();
                // Replacing DataSource makes the grid rebind, which can raise SelectionChanged and
                // so reassign the selection from the binding source's current item.
                konfiguracijaSustavaCollectionBindingSource.DataSource = ListaKonfiguracijskogSustava;
                return;
            }
            ListaKonfiguracijskogSustava = KonfiguracijaSustavaCollection.Instance.GetKonfiguracijaSustavaPTV();
            konfiguracijaSustavaCollectionBindingSource.DataSource = ListaKonfiguracijskogSustava;
        }
        /// <summary>
        /// Pushes the current selection to the user control, creating it on first use, and to the
        /// property view; with no selection it does nothing.
        /// </summary>
        private void HandleComponentsDisplay()
        {
            if (SelectedKonfiguracijaSustava != null)
            {
                UcVrstaKonfiguracijskogSustava.SelectedKonfiguracijaSustava = SelectedKonfiguracijaSustava;

                Properties = SelectedKonfiguracijaSustava;
            }
        }
        #endregion

        #region Events hendlers
        private void UcVrstaKonfiguracijskogSustava_VrstaKonfiguracijskogSustavaChanged(object sender, EventArgs e)
        {
            // Set true first so this assignment raises the change event exactly once.
            _flgEventControl = true;
            SelectedKonfiguracijaSustava = (e as UcVrstaKonfiguracijskogSustavaEventArgs).KonfiguracijaSustava;
            _flgEventControl = false;
            // The flag is cleared while the grid row is selected so the SelectionChanged handler's
            // reassignment does not raise the static change event a second time; it is set true
            // again at the end so later selections notify normally.
            dgvKonfiguracijeSustava.Rows[ListaKonfiguracijskogSustava.IndexOf(SelectedKonfiguracijaSustava)].Selected = true;
            // Scrolls so the newly selected row is the first visible row. MultiSelect is off, so
            // SelectedRows[0] is that row.
            dgvKonfiguracijeSustava.FirstDisplayedScrollingRowIndex = dgvKonfiguracijeSustava.SelectedRows[0].Index;
            // Reassigned after the grid selection moved, because SelectionChanged may have
            // replaced the selection with the binding source's current item; this restores the
            // item chosen in the user control without raising the event.
            SelectedKonfiguracijaSustava = (e as UcVrstaKonfiguracijskogSustavaEventArgs).KonfiguracijaSustava;
            _flgEventControl = true;
        }
        /// <summary>
        /// Bound to VisibleChanged, not to any selection event, despite its name.
        /// </summary>
        private void FrmOdabirKonfiguracije_FormSelected(object sender, EventArgs e)
        {
            // The components are updated before the grid is rebound, using the selection kept from
            // earlier, and visibility is refreshed again after rebinding.
            HandleComponentsDisplay();
            PopulateDgv();
            if (SelectedKonfiguracijaSustava != null)
            {
                SelectedKonfiguracijaSustava.HandlePropertiesVisibility();
            }
        }
        /// <summary>
        /// The event is static, so every subscribed instance runs this with its own
        /// SelectedKonfiguracijaSustava, whichever instance raised it.
        /// </summary>
        private void frmOdabirKonfiguracije_SelectedKonfiguracijaSustavaChange(object sender, EventArgs e)
        {
            if (SelectedKonfiguracijaSustava != null)
            {
                Properties = SelectedKonfiguracijaSustava;
                ui.OnPropertiesChanged();
            }
            else
            {
                // With no selection the grid is unbound and the property view cleared, so the list
                // is not shown without a matching selection.
                konfiguracijaSustavaCollectionBindingSource.DataSource = null;
                Properties = null;
            }
            // For a non-null selection this assigns Properties a second time and also updates the
            // user control; for null it does nothing.
            HandleComponentsDisplay();
        }
        private void dgvKonfiguracijeSustava_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks do not change the selection while the shared form state is EditMode.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.EditMode && dgvKonfiguracijeSustava.SelectedRows.Count > 0)
            {
                // Reads the clicked row's bound item directly, whereas SelectionChanged uses the
                // binding source's current item.
                SelectedKonfiguracijaSustava = dgvKonfiguracijeSustava.SelectedRows[0].DataBoundItem as KonfiguracijaSustava;
            }
        }
        private void dgvKonfiguracijeSustava_SelectionChanged(object sender, EventArgs e)
        {
            // Compares against the binding source's current item so that rebinding or restoring
            // the same row does not reassign the selection.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.EditMode && dgvKonfiguracijeSustava.SelectedRows.Count > 0 && SelectedKonfiguracijaSustava != konfiguracijaSustavaCollectionBindingSource.Current as KonfiguracijaSustava)
            {
                SelectedKonfiguracijaSustava = konfiguracijaSustavaCollectionBindingSource.Current as KonfiguracijaSustava;
            }
        }
        private void btnOdaberi_Click(object sender, EventArgs e)
        {
            // The active system held in shared globals becomes the parent of the new heating or
            // hot-water system.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            if (SustavGrijanja)
            {
                // Heating adds only the system itself; the chosen configuration is not passed to
                // either add call.
                SustavGrijanjaCollection.Instance.AddSustavGrijanja(termotehnickiSustav);
                // Closing raises FormClosing, which detaches all handlers.
                Close();
                return;
            }
            // For hot water the new system is followed by one distribution subsystem and one
            // production subsystem; the distribution subsystem is created first because the
            // production subsystem's constructor takes it.
            SustavPripremePTV sustavPripremePTV = SustavPripremePTVCollection.Instance.AddSustavPripremePTV(termotehnickiSustav);
            PodsustavRazvodaPTV podsustavRazvodaPTV = new PodsustavRazvodaPTV(sustavPripremePTV);
            // Each subsystem is registered in its own singleton collection right after it is
            // constructed.
            PodsustavRazvodaPTVCollection.Instance.Add(podsustavRazvodaPTV);
            PodsustavProizvodnje podsustavProizvodnje = new PodsustavProizvodnje(sustavPripremePTV, podsustavRazvodaPTV);
            PodsustavProizvodnjeCollection.Instance.Add(podsustavProizvodnje);
            Close();
        }
        private void BtnZatvori_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void FrmOdabirKonfiguracije_Load(object sender, EventArgs e)
        {
            SubscribeEvents();
            // Forces the form to be a top-level window whichever constructor built it.
            this.TopLevel = true;
        }
        private void FrmOdabirKonfiguracije_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the handlers, including the static event, so a closed form no longer reacts
            // to other instances' selections.
            UnSubscribeEvents();
        }
        private void frmOdabirKonfiguracije_CurrentFormChanged(object sender, EventArgs e)
        {
            // Handlers are detached as soon as another form becomes current, so this form stops
            // reacting to the shared static selection event.
            if (!(CurrentForm is FrmOdabirKonfiguracije))
            {
                UnSubscribeEvents();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Because the event is static, a subscribed form stays referenced by it until
        /// UnSubscribeEvents runs.
        /// </summary>
        public static event EventHandler SelectedKonfiguracijaSustavaChange;

        public void OnSelectedKonfiguracijaChange()
        {
            // The event is static and is raised with null sender and args, so every subscribed
            // instance reacts; it is suppressed while the application state is Anihilation.
            if (SelectedKonfiguracijaSustavaChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Anihilation)
            {
                SelectedKonfiguracijaSustavaChange(null, null);
            }

        }

        #endregion

        #region Designer
        private IContainer components;
        private Label label1;
        private comDataGridView dgvKonfiguracijeSustava;
        private BindingSource konfiguracijaSustavaCollectionBindingSource;
        private SplitContainer splitContainer1;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn oznakaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nazivDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Opis;
        private DataGridViewTextBoxColumn strChkSustavGrijanjaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strChkSustavPTVDataGridViewTextBoxColumn;
        private Button BtnZatvori;
        private Button btnOdaberi;

        /// <summary>
        /// The components container owns the binding source, so disposing it releases the binding
        /// source too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid has fixed read-only columns bound by property name and single
        /// full-row selection, and it is bound through the binding source. That source starts with
        /// only the collection type as a schema; PopulateDgv later replaces it with a real list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.dgvKonfiguracijeSustava = new comDataGridView();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.oznakaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nazivDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Opis = new DataGridViewTextBoxColumn();
            this.strChkSustavGrijanjaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.strChkSustavPTVDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.konfiguracijaSustavaCollectionBindingSource = new BindingSource(this.components);
            this.splitContainer1 = new SplitContainer();
            this.btnOdaberi = new Button();
            this.BtnZatvori = new Button();
            ((ISupportInitialize)(this.dgvKonfiguracijeSustava)).BeginInit();
            ((ISupportInitialize)(this.konfiguracijaSustavaCollectionBindingSource)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new Point(563, 456);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(482, 456);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new Point(401, 456);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(4, 10);
            this.label1.Margin = new Padding(3, 10, 3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(169, 13);
            this.label1.TabIndex = 129;
            this.label1.Text = "Odabir konfiguracije sustava";
            // 
            // dgvKonfiguracijeSustava
            // 
            this.dgvKonfiguracijeSustava.AllowUserToAddRows = false;
            this.dgvKonfiguracijeSustava.AllowUserToDeleteRows = false;
            this.dgvKonfiguracijeSustava.AllowUserToResizeRows = false;
            this.dgvKonfiguracijeSustava.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            this.dgvKonfiguracijeSustava.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKonfiguracijeSustava.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvKonfiguracijeSustava.AutoGenerateColumns = false;
            this.dgvKonfiguracijeSustava.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKonfiguracijeSustava.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvKonfiguracijeSustava.BackgroundColor = Color.LightGray;
            this.dgvKonfiguracijeSustava.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKonfiguracijeSustava.Columns.AddRange(new DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.oznakaDataGridViewTextBoxColumn,
            this.nazivDataGridViewTextBoxColumn,
            this.Opis,
            this.strChkSustavGrijanjaDataGridViewTextBoxColumn,
            this.strChkSustavPTVDataGridViewTextBoxColumn});
            this.dgvKonfiguracijeSustava.DataSource = this.konfiguracijaSustavaCollectionBindingSource;
            this.dgvKonfiguracijeSustava.EmptyMessage = "Nema definiranih konfiguracija sustava";
            this.dgvKonfiguracijeSustava.EnableHeadersVisualStyles = false;
            this.dgvKonfiguracijeSustava.Location = new Point(7, 32);
            this.dgvKonfiguracijeSustava.Margin = new Padding(0);
            this.dgvKonfiguracijeSustava.MultiSelect = false;
            this.dgvKonfiguracijeSustava.Name = "dgvKonfiguracijeSustava";
            this.dgvKonfiguracijeSustava.RowHeadersVisible = false;
            this.dgvKonfiguracijeSustava.RowTemplate.Height = 18;
            this.dgvKonfiguracijeSustava.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvKonfiguracijeSustava.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvKonfiguracijeSustava.Size = new Size(632, 386);
            this.dgvKonfiguracijeSustava.TabIndex = 130;
            this.dgvKonfiguracijeSustava.CellClick += new DataGridViewCellEventHandler(this.dgvKonfiguracijeSustava_CellClick);
            this.dgvKonfiguracijeSustava.SelectionChanged += new EventHandler(this.dgvKonfiguracijeSustava_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.FillWeight = 40F;
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // oznakaDataGridViewTextBoxColumn
            // 
            this.oznakaDataGridViewTextBoxColumn.DataPropertyName = "Oznaka";
            this.oznakaDataGridViewTextBoxColumn.FillWeight = 80F;
            this.oznakaDataGridViewTextBoxColumn.HeaderText = "Oznaka";
            this.oznakaDataGridViewTextBoxColumn.Name = "oznakaDataGridViewTextBoxColumn";
            this.oznakaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nazivDataGridViewTextBoxColumn
            // 
            this.nazivDataGridViewTextBoxColumn.DataPropertyName = "Naziv";
            this.nazivDataGridViewTextBoxColumn.FillWeight = 140F;
            this.nazivDataGridViewTextBoxColumn.HeaderText = "Naziv";
            this.nazivDataGridViewTextBoxColumn.Name = "nazivDataGridViewTextBoxColumn";
            this.nazivDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Opis
            // 
            this.Opis.DataPropertyName = "Opis";
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.Opis.DefaultCellStyle = dataGridViewCellStyle2;
            this.Opis.FillWeight = 200F;
            this.Opis.HeaderText = "Opis";
            this.Opis.Name = "Opis";
            this.Opis.ReadOnly = true;
            // 
            // strChkSustavGrijanjaDataGridViewTextBoxColumn
            // 
            this.strChkSustavGrijanjaDataGridViewTextBoxColumn.DataPropertyName = "StrChkSustavGrijanja";
            this.strChkSustavGrijanjaDataGridViewTextBoxColumn.FillWeight = 50F;
            this.strChkSustavGrijanjaDataGridViewTextBoxColumn.HeaderText = "Grijanje";
            this.strChkSustavGrijanjaDataGridViewTextBoxColumn.Name = "strChkSustavGrijanjaDataGridViewTextBoxColumn";
            this.strChkSustavGrijanjaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strChkSustavPTVDataGridViewTextBoxColumn
            // 
            this.strChkSustavPTVDataGridViewTextBoxColumn.DataPropertyName = "StrChkSustavPTV";
            this.strChkSustavPTVDataGridViewTextBoxColumn.FillWeight = 50F;
            this.strChkSustavPTVDataGridViewTextBoxColumn.HeaderText = "PTV";
            this.strChkSustavPTVDataGridViewTextBoxColumn.Name = "strChkSustavPTVDataGridViewTextBoxColumn";
            this.strChkSustavPTVDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // konfiguracijaSustavaCollectionBindingSource
            // 
            this.konfiguracijaSustavaCollectionBindingSource.DataSource = typeof(KonfiguracijaSustavaCollection);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.dgvKonfiguracijeSustava);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.BtnZatvori);
            this.splitContainer1.Panel2.Controls.Add(this.btnOdaberi);
            this.splitContainer1.Size = new Size(650, 491);
            this.splitContainer1.SplitterDistance = 429;
            this.splitContainer1.TabIndex = 131;
            // 
            // btnOdaberi
            // 
            this.btnOdaberi.Location = new Point(444, 24);
            this.btnOdaberi.Name = "btnOdaberi";
            this.btnOdaberi.Size = new Size(85, 23);
            this.btnOdaberi.TabIndex = 0;
            this.btnOdaberi.Text = "Odaberi";
            this.btnOdaberi.UseVisualStyleBackColor = true;
            this.btnOdaberi.Click += new EventHandler(this.btnOdaberi_Click);
            // 
            // BtnZatvori
            // 
            this.BtnZatvori.Location = new Point(553, 24);
            this.BtnZatvori.Name = "BtnZatvori";
            this.BtnZatvori.Size = new Size(85, 23);
            this.BtnZatvori.TabIndex = 1;
            this.BtnZatvori.Text = "Zatvori";
            this.BtnZatvori.UseVisualStyleBackColor = true;
            this.BtnZatvori.Click += new EventHandler(this.BtnZatvori_Click);
            // 
            // FrmOdabirKonfiguracije
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 491);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmOdabirKonfiguracije";
            this.Text = "Odabir konfiguracije sustava";
            this.FormClosing += new FormClosingEventHandler(this.FrmOdabirKonfiguracije_FormClosing);
            this.Load += new EventHandler(this.FrmOdabirKonfiguracije_Load);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((ISupportInitialize)(this.dgvKonfiguracijeSustava)).EndInit();
            ((ISupportInitialize)(this.konfiguracijaSustavaCollectionBindingSource)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
