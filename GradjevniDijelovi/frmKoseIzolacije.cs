/*
 * Shows the sloped insulation entries of one layer in a grid and keeps the grid, the selected
 * entry, the shared property panel and a slope-type control in step. The layer is given to a
 * constructor or, on load, taken from the building-element list form; events from the layer's
 * collection then rebind or repaint the grid. Binding-source position and grid selection both feed
 * SelectedPodsloj, whose setter raises a static event that pushes the entry to Properties and the
 * slope-type control. A change of layer, or the current form moving elsewhere, makes the form ask
 * the UI class to close it.
 */
using System;
using BasicLibrary;
using Basics;
using Proracuni.GradjevniDijelovi;
using SharedUI;

namespace GradjevniDijelovi
{
    [GlavniProjektVisible(true),
    EnergetskiCertifikatVisible(false)]
    public partial class frmKoseIzolacije : CommonFormElements
    {
        /// <summary>
        /// Layer whose KoseIzolacije collection backs the grid; its handlers are attached in
        /// frmSetUp and the setter, and detached in the setter and Dispose.
        /// </summary>
        private Sloj _selectedSloj;
        private ucTipKosine _ucTipKosine;
        private KosaIzolacija _selectedPodsloj;
        /// <summary>
        /// Static, so raising it runs the handler of every subscribed instance, each acting on its
        /// own SelectedPodsloj.
        /// </summary>
        private static event EventHandler SelectedPodslojChange;
        public static event EventHandler SelectedPodslojChanged;
        public static event EventHandler SelectedSlojChanged;

        /// <summary>
        /// Standalone use: the wizard buttons are hidden.
        /// </summary>
        public frmKoseIzolacije(object uiClass, Sloj selectedSloj)
        {
            frmSetUp(uiClass, selectedSloj);
            HideCommonButtons();
        }

        public frmKoseIzolacije(object uiClass)
        {
            frmSetUp(uiClass, null);
            HideCommonButtons();
        }

        /// <summary>
        /// Wizard-step use: formIndex and formCount are stored before setup and the navigation
        /// buttons stay as configured.
        /// </summary>
        public frmKoseIzolacije(object uiClass, int formIndex, int formCount, Sloj selectedSloj)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            frmSetUp(uiClass, selectedSloj);
        }

        /// <summary>
        /// Wires the given layer's events directly to the field, bypassing the SelectedSloj setter,
        /// so no SelectedSlojChanged is raised during construction.
        /// </summary>
        private void frmSetUp(object uiClass, Sloj selectedSloj)
        {
            InitializeComponent();
            _selectedSloj = selectedSloj;
            if (_selectedSloj != null)
            {
                _selectedSloj.KoseIzolacije.ObjectAdded += KoseIzolacije_ObjectAdded;
                _selectedSloj.KoseIzolacije.ObjectRemoved += KoseIzolacije_ObjectRemoved;
                _selectedSloj.KoseIzolacije.ErrorsListChanged += KoseIzolacije_ErrorsListChanged;
                _selectedSloj.ErrorsListChanged += SelectedSloj_ErrorsListChanged;
            }
            this.Set_BaseAndEvents(uiClass as Interface, this, null);
            // Calls OnLoad directly, so frmKoseIzolacije_Load runs inside the constructor, before
            // the form is shown.
            this.OnLoad(null);
            // Must follow InitializeComponent, since it indexes the grid's columns.
            SetMaxWidth();
        }

        /// <summary>
        /// IsSubscribed makes repeated calls from Load and VisibleChanged harmless instead of
        /// adding handlers twice.
        /// </summary>
        protected override void SubscribeEvents()
        {
            if (!IsSubscribed == true)
            {
                base.SubscribeEvents();
                CurrentFormChanged += frmKoseIzolacije_CurrentFormChanged;
                FormSelected += FrmKoseIzolacije_FormSelected;
                SelectedPodslojChange += FrmKoseIzolacije_SelectedPodslojChange;
                SelectedSlojChanged += frmKoseIzolacije_SelectedSlojChanged;
                // A static event of another form holds a delegate to this instance until it is
                // removed in UnSubscribeEvents.
                frmPopisGradjevnihDijelova.SelectedSlojChange += frmPopisGradjevnihDijelova_SelectedSlojChange;
                IsSubscribed = true;
            }
        }

        protected override void UnSubscribeEvents()
        {
            if (IsSubscribed == true)
            {
                base.UnSubscribeEvents();
                CurrentFormChanged -= frmKoseIzolacije_CurrentFormChanged;
                FormSelected -= FrmKoseIzolacije_FormSelected;
                SelectedPodslojChange -= FrmKoseIzolacije_SelectedPodslojChange;
                SelectedSlojChanged -= frmKoseIzolacije_SelectedSlojChanged;
                frmPopisGradjevnihDijelova.SelectedSlojChange -= frmPopisGradjevnihDijelova_SelectedSlojChange;
                IsSubscribed = false;
            }
        }

        /// <summary>
        /// Assigning the same layer does nothing; otherwise handlers move from the old layer to the
        /// new one, and SelectedSlojChanged is raised, which, once subscribed, makes this form
        /// request its own closing. Null is accepted and leaves no handlers attached.
        /// </summary>
        public Sloj SelectedSloj
        {
            get
            {
                return _selectedSloj;
            }
            set
            {
                if (_selectedSloj != value)
                {
                    if (_selectedSloj != null)
                    {
                        _selectedSloj.KoseIzolacije.ObjectAdded -= KoseIzolacije_ObjectAdded;
                        _selectedSloj.KoseIzolacije.ObjectRemoved -= KoseIzolacije_ObjectRemoved;
                        _selectedSloj.KoseIzolacije.ErrorsListChanged -= KoseIzolacije_ErrorsListChanged;
                        _selectedSloj.ErrorsListChanged -= SelectedSloj_ErrorsListChanged;
                    }
                    _selectedSloj = value;
                    if (_selectedSloj != null)
                    {
                        _selectedSloj.KoseIzolacije.ObjectAdded += KoseIzolacije_ObjectAdded;
                        _selectedSloj.KoseIzolacije.ObjectRemoved += KoseIzolacije_ObjectRemoved;
                        _selectedSloj.KoseIzolacije.ErrorsListChanged += KoseIzolacije_ErrorsListChanged;
                        _selectedSloj.ErrorsListChanged += SelectedSloj_ErrorsListChanged;
                    }

                    OnSelectedSlojChanged();
                }
            }
        }

        /// <summary>
        /// Raises SelectedPodslojChange only on an actual change, so repeated selection events for
        /// the same row do not refresh the property panel again.
        /// </summary>
        public KosaIzolacija SelectedPodsloj
        {
            get
            {
                return _selectedPodsloj;
            }
            private set
            {
                if (_selectedPodsloj != value)
                {
                    _selectedPodsloj = value;
                    OnSelectedPodslojChange();
                }
            }
        }

        /// <summary>
        /// Created on first access, and its TipKosineChanged handler is attached exactly once.
        /// </summary>
        public ucTipKosine UcTipKosine
        {
            get
            {
                if (_ucTipKosine == null)
                {
                    _ucTipKosine = new ucTipKosine();
                    _ucTipKosine.TipKosineChanged += UcTipKosine_TipKosineChanged;
                }
                return _ucTipKosine;
            }
        }

        /// <summary>
        /// Tag holds a width per column, in the order the columns are added: 0 is Id, 1 and 2 the
        /// type and material text, 3 to 6 the numeric columns, 7 the image column.
        /// </summary>
        private void SetMaxWidth()
        {
            dgvKoseIzolacije.Columns[0].Tag = 40;
            dgvKoseIzolacije.Columns[1].Tag = 350;
            dgvKoseIzolacije.Columns[2].Tag = 360;
            dgvKoseIzolacije.Columns[3].Tag = 60;
            dgvKoseIzolacije.Columns[4].Tag = 60;
            dgvKoseIzolacije.Columns[5].Tag = 60;
            dgvKoseIzolacije.Columns[6].Tag = 60;
            dgvKoseIzolacije.Columns[7].Tag = 60;
        }

        /// <summary>
        /// The image column has no DataPropertyName, so its cells are filled here from each row's
        /// ErrorList after every rebind or error change.
        /// </summary>
        private void PaintDgvKoseIzolacijeCells()
        {
            foreach (System.Windows.Forms.DataGridViewRow viewRow in dgvKoseIzolacije.Rows)
            {
                foreach (System.Windows.Forms.DataGridViewCell cell in viewRow.Cells)
                {
                    if (cell.OwningColumn.Name == "Zadovoljava")
                    {
                        cell.Value = ((viewRow.DataBoundItem as KosaIzolacija).ErrorList.HighestErrorImage);
                    }
                }
            }
        }

        /// <summary>
        /// Installs the menu item, then takes the layer from the list form when no entry is
        /// selected yet.
        /// </summary>
        private void frmKoseIzolacije_Load(object sender, EventArgs e)
        {
            ucMenuItemKosiHeterogeni ucMenuItemKosiHeterogeni = new ucMenuItemKosiHeterogeni();
            ucMenuItemKosiHeterogeni.MenuItem.Text = "Kosa izolacija";
            MenuItem = ucMenuItemKosiHeterogeni.MenuItem;

            if (SelectedPodsloj == null)
            {
                SelectedSloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;
            }
            // Subscribing after the layer assignment means that assignment does not trigger this
            // form's own close-on-layer-change handler, unless an earlier call already subscribed.
            SubscribeEvents();

            SelectedPodsloj = null;
            // SelectedSloj must be non-null at this point.
            kosaIzolacijaCollectionBindingSource.DataSource = SelectedSloj.KoseIzolacije;
        }

        /// <summary>
        /// Handlers may have been dropped by frmKoseIzolacije_CurrentFormChanged, so they are
        /// restored before rebinding. The current row then becomes the selected entry, and the
        /// image column is repainted because ResetBindings recreates the rows.
        /// </summary>
        private void frmKoseIzolacije_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SubscribeEvents();
                kosaIzolacijaCollectionBindingSource.DataSource = SelectedSloj.KoseIzolacije;
                kosaIzolacijaCollectionBindingSource.ResetBindings(true);
                SelectedPodsloj = kosaIzolacijaCollectionBindingSource.Current as KosaIzolacija;
                UcTipKosine.SelectedKosaIzolacija = SelectedPodsloj;
                PaintDgvKoseIzolacijeCells();
                dgvKoseIzolacije.Refresh();
            }
        }

        private void kosaIzolacijaCollectionBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // For Mono: a reset raises this before the position leaves -1; MoveLast raises it again.
            if (kosaIzolacijaCollectionBindingSource.Position >= 0)
            SelectedPodsloj = kosaIzolacijaCollectionBindingSource.Current as KosaIzolacija;
        }

        /// <summary>
        /// Whenever the form is selected, the property panel shows the current entry again.
        /// </summary>
        private void FrmKoseIzolacije_FormSelected(object sender, EventArgs e)
        {
            Properties = SelectedPodsloj;
        }

        /// <summary>
        /// HandlePropertiesVisibility runs before the entry is handed to Properties, so the panel
        /// builds from the entry's updated visibility settings; a null entry clears the panel and
        /// the slope-type control.
        /// </summary>
        private void FrmKoseIzolacije_SelectedPodslojChange(object sender, EventArgs e)
        {
            if (SelectedPodsloj != null)
            {
                SelectedPodsloj.HandlePropertiesVisibility();
            }

            Properties = SelectedPodsloj;
            UcTipKosine.SelectedKosaIzolacija = SelectedPodsloj;
        }

        /// <summary>
        /// Copies the slope type chosen in the control onto the selected entry and refreshes the
        /// grid so the Tip kosine column shows it; with no selection the choice is ignored.
        /// </summary>
        private void UcTipKosine_TipKosineChanged(object sender, EventArgs e)
        {
            if (SelectedPodsloj != null)
            {
                SelectedPodsloj.TipKosine = (e as UcTipKosineEventArgs).TipKosine;
                dgvKoseIzolacije.Refresh();
            }
        }

        /// <summary>
        /// Resizing is skipped unless this form is the current one.
        /// </summary>
        private void frmKoseIzolacije_Resize(object sender, EventArgs e)
        {
            if (SharedUI.CommonFormElementsAbstract.CurrentForm is frmKoseIzolacije)
            {
                Basics.ResizeComponents.ResizeDataGridView(dgvKoseIzolacije, null, null, null);
            }
        }

        /// <summary>
        /// Both this and PositionChanged may report the same row; the SelectedPodsloj setter
        /// ignores the repeat.
        /// </summary>
        private void dgvKoseIzolacije_SelectionChanged(object sender, EventArgs e)
        {
            SelectedPodsloj = kosaIzolacijaCollectionBindingSource.Current as KosaIzolacija;
        }

        /// <summary>
        /// Only while visible; a hidden form rebinds in VisibleChanged instead. MoveLast selects
        /// the newly added entry, which, assuming it is last in the collection, is then passed to
        /// SelectedPodsloj through PositionChanged.
        /// </summary>
        private void KoseIzolacije_ObjectAdded(object sender, EventArgs e)
        {
            if (Visible)
            {
                dgvKoseIzolacije.SuspendLayout();
                kosaIzolacijaCollectionBindingSource.DataSource = SelectedSloj.KoseIzolacije;
                kosaIzolacijaCollectionBindingSource.ResetBindings(true);
                kosaIzolacijaCollectionBindingSource.MoveLast();
                dgvKoseIzolacije.ResumeLayout();
            }
        }

        /// <summary>
        /// After removal the binding source picks the new position itself; PositionChanged then
        /// updates SelectedPodsloj.
        /// </summary>
        private void KoseIzolacije_ObjectRemoved(object sender, EventArgs e)
        {
            if (Visible)
            {
                dgvKoseIzolacije.SuspendLayout();
                kosaIzolacijaCollectionBindingSource.DataSource = SelectedSloj.KoseIzolacije;
                kosaIzolacijaCollectionBindingSource.ResetBindings(true);
                dgvKoseIzolacije.ResumeLayout();
            }
        }

        /// <summary>
        /// Error changes only affect the image column, so a repaint and refresh are enough, without
        /// rebinding.
        /// </summary>
        private void KoseIzolacije_ErrorsListChanged(object sender, EventArgs e)
        {
            PaintDgvKoseIzolacijeCells();
            dgvKoseIzolacije.Refresh();
        }

        private void SelectedSloj_ErrorsListChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With no layer selected in the list form this form requests closing first; the setter is
        /// still given the null layer so the old layer's handlers are detached.
        /// </summary>
        private void frmPopisGradjevnihDijelova_SelectedSlojChange(object sender, EventArgs e)
        {
            if (uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj == null)
            {
                uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
            }

            SelectedSloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;
        }

        /// <summary>
        /// Raised by the SelectedSloj setter of any instance, so any layer change after
        /// subscription closes this form.
        /// </summary>
        private void frmKoseIzolacije_SelectedSlojChanged(object sender, EventArgs e)
        {
            uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
        }

        private void frmKoseIzolacije_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            UnSubscribeEvents();
        }

        /// <summary>
        /// Leaving this form drops its handlers and asks the UI class to close it.
        /// </summary>
        private void frmKoseIzolacije_CurrentFormChanged(object sender, EventArgs e)
        {
            if (!(CurrentForm is frmKoseIzolacije))
            {
                UnSubscribeEvents();
                uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
            }
        }

        /// <summary>
        /// Sender is this form; nothing is raised while the application is closing, so no panel
        /// updates run during shutdown.
        /// </summary>
        private void OnSelectedPodslojChange()
        {
            if (SelectedPodslojChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                SelectedPodslojChange(this, null);
            }
        }

        private void OnSelectedPodslojChanged()
        {
            if (SelectedPodslojChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                SelectedPodslojChanged(null, null);
            }
        }

        /// <summary>
        /// Raised with null sender and arguments, and suppressed while the application is closing.
        /// </summary>
        private void OnSelectedSlojChanged()
        {
            if (SelectedSlojChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                SelectedSlojChanged(null, null);
            }
        }
    }
}
