/*
 * Shows the thermal bridges (ToplinskiMost) of the active zone in a grid, bound through a
 * BindingSource to the list returned by ToplinskiMostCollection.Instance.GetListByZone, and lets a
 * quick-input control edit the selected one. The zone's KorekcijaToplinskihMostova.ChkProracun
 * chooses one of two modes: with calculation, the grid and sum label are live; without it, the
 * grid is unbound and four radio buttons pick a correction object for the zone. Load, visibility,
 * zone, collection and correction events all rebind the list, pick the mode, refresh the sum label
 * and repaint the status icons. Selection flows through SelectedToplinskiMost, whose setter raises
 * a static event that pushes the item to the shared property grid and the quick-input control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BasicLibrary;
using Basics;
using SharedUI;
using Proracuni.ToplinskiMostovi;
using Proracuni.Zone;
using PropertyGridManager;


namespace ToplinskiMostovi
{
    public partial class frmToplinskiMostovi : CommonFormElements
    {
        #region Private variables...

        /// <summary>
        /// Created lazily by the UcToplinskiMostSlika getter, which also wires its change events
        /// exactly once.
        /// </summary>
        private ucToplinskiMostQI _ucToplinskiMostQI;
        //Class member for holding current selection in the grid.
        private ToplinskiMost _selectedToplinskiMost;
        
        // Zbog proracuna. Bez ovoga jednostavno se izguubi property grid koji je public.
        private bool wasInterfaceBezProracuna;

        //za Util. Linije
        private ToplinskiMost oldSelectedToplinskiMost;

        #endregion

        /// <summary>
        /// Leaves formIndex and formCount at whatever the base class holds; the other constructor
        /// sets them first.
        /// </summary>
        public frmToplinskiMostovi(uiToplinskiMostovi uiToplinskiMostovi) //Preko ovog poziva se prvo puta stvara ova forma!!
        {
            //Set up user interface basic object.
            //base.ui property must be first initialized.
            //Text changes and brush changes are implemented in property ui.Set (state machine architecture)
            formSetUp(uiToplinskiMostovi);
        }
        /// <summary>
        /// formIndex and formCount are assigned before formSetUp so they are already in place when
        /// the load logic runs inside it.
        /// </summary>
        public frmToplinskiMostovi(uiToplinskiMostovi uiToplinskiMostovi, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiToplinskiMostovi);
        }

        /// <summary>
        /// The order matters: base.ui must be set before InitializeComponent and the load, and
        /// InitializeComponent must run before OnLoad so that the controls and the Load handler it
        /// attaches exist when the load is raised here, during construction.
        /// </summary>
        private void formSetUp(uiToplinskiMostovi uiToplinskiMostovi)
        {
            //Set up user interface basic object.
            //base.ui property must be first initialized.
            //Text changes and brush changes are implemented in property ui.Set (state machine architecture)
            base.ui = uiToplinskiMostovi;

            //Internaly used in form efects like bluring
            base.ChildForm = this;

            //Initialize form components
            InitializeComponent();

            //Populate form components with data
            OnLoad(null);

            // Reset after the load, so a construction-time load in no-calculation mode is not
            // counted; only later switches into that mode make LoadInterfaceSaProracunom refresh
            // the property grid.
            wasInterfaceBezProracuna = false;

        }

        #region Subscribe/Unsubscribe to events...

        /// <summary>
        /// Besides the base subscriptions, hooks the collection singleton, the shared zone events
        /// and this form's static selection event. SelectedToplinskiMostChange is static, so every
        /// subscribed form's handler runs whenever any instance raises it.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SelectedToplinskiMostChange += new EventHandler(frmToplinskiMostovi_SelectedToplinskiMostChanged);

            ToplinskiMostCollection.Instance.ProracunChanged += new EventHandler(Instance_ProracunChanged);
            ToplinskiMostCollection.Instance.ObjectAdded += new EventHandler(ToplinskiMostCollection_ObjectAdded);
            ToplinskiMostCollection.Instance.ObjectRemoved += new EventHandler(ToplinskiMostCollection_ObjectRemoved);
            FormSelected += new EventHandler(frmToplinskiMostovi_FormSelected);
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged += ZonaCollection_KorekcijaToplinskihMostovaChanged;
        }

        /// <summary>
        /// Removing with a new EventHandler works because delegates compare equal by target and
        /// method, so each line undoes its counterpart in SubscribeEvents.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SelectedToplinskiMostChange -= new EventHandler(frmToplinskiMostovi_SelectedToplinskiMostChanged);

            ToplinskiMostCollection.Instance.ProracunChanged -= new EventHandler(Instance_ProracunChanged);
            ToplinskiMostCollection.Instance.ObjectAdded -= new EventHandler(ToplinskiMostCollection_ObjectAdded);
            ToplinskiMostCollection.Instance.ObjectRemoved -= new EventHandler(ToplinskiMostCollection_ObjectRemoved);
            FormSelected -= new EventHandler(frmToplinskiMostovi_FormSelected);
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged -= ZonaCollection_KorekcijaToplinskihMostovaChanged;
        }
        #endregion

        /// <summary>
        /// Exposes the grid's binding source so its DataSource and Current can be read or replaced
        /// from outside the form.
        /// </summary>
        public BindingSource ToplinskiMostCollectionBindingSource
        {
            get { return toplinskiMostCollectionBindingSource; }
        }

        /// <summary>
        /// The four change events write the control's values into SelectedToplinskiMost; each
        /// handler does nothing when no item is selected.
        /// </summary>
        public ucToplinskiMostQI UcToplinskiMostSlika //zbog focusa na ukljanjanje tipke 
        {
            get
            {
                if (_ucToplinskiMostQI == null)
                {
                    _ucToplinskiMostQI = new ucToplinskiMostQI();
                    _ucToplinskiMostQI.ToplinskiMostSlikaChanged += new EventHandler(UcToplinskiMostSlika_ToplinskiMostSlikaChanged);
                    _ucToplinskiMostQI.DuljinaChanged += new EventHandler(UcToplinskiMostQI_DuljinaChanged);
                    _ucToplinskiMostQI.PsChanged += new EventHandler(UcToplinskiMostQI_PsChanged);
                    _ucToplinskiMostQI.TipVezeChanged += new EventHandler(UcToplinskiMostQI_TipVezeChanged);
                }
                return _ucToplinskiMostQI;
            }
        }


        /// <summary>
        /// Tracks the grid's current item and keeps per-item event subscriptions on it alone.
        /// </summary>
        public ToplinskiMost SelectedToplinskiMost
        {
            get { return _selectedToplinskiMost; }
            private set
            {
                if (value != null)
                {
                    // Only non-null values are recorded, so oldSelectedToplinskiMost keeps the
                    // last real selection after the selection is cleared.
                    this.oldSelectedToplinskiMost = value;
                }
                
                // Handlers move from the old item to the new one only when the reference changes,
                // so an item is never subscribed twice and a deselected item stops repainting this
                // grid.
                if (_selectedToplinskiMost != value)
                {
                    if (_selectedToplinskiMost != null)
                    {
                        _selectedToplinskiMost.ToplinskiMostZonaChanged -= SelectedToplinskiMost_ToplinskiMostZonaChanged;
                        _selectedToplinskiMost.ErrorsListChanged -= SelectedToplinskiMost_ErrorsListChanged;
                    }
                    _selectedToplinskiMost = value;
                    if (_selectedToplinskiMost != null)
                    {
                        _selectedToplinskiMost.ToplinskiMostZonaChanged += SelectedToplinskiMost_ToplinskiMostZonaChanged;
                        _selectedToplinskiMost.ErrorsListChanged += SelectedToplinskiMost_ErrorsListChanged;
                    }
                }

                // Raised even when the value is unchanged, so reassigning the same item still
                // refreshes the property grid and the quick-input control.
                OnSelectedToplinskiMostChange();
            }
        }

        private void SetMaxWidth()
        {
        }

        /// <summary>
        /// The Zadovoljava column has no DataPropertyName, so its icons are filled by hand from
        /// each bound item's error list; rebinding regenerates the rows, which is why every rebind
        /// is followed by a call here.
        /// </summary>
        private void PaintDgvCells()
        {
            foreach (DataGridViewRow row in dgvToplinskiMostovi.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.OwningColumn.Name == "Zadovoljava")
                    {
                        // Relies on every row being bound to a ToplinskiMost.
                        cell.Value = (row.DataBoundItem as ToplinskiMost).ErrorList.HighestErrorImage; 
                    }
                }
            }
        }

        /// <summary>
        /// With no selection the control is left showing whatever item it last received.
        /// </summary>
        public void RefreshQuickInput()
        {
            if (SelectedToplinskiMost != null)
            {
                UcToplinskiMostSlika.SelectedToplinskiMost = SelectedToplinskiMost;
            }
        }

        /// <summary>
        /// Switches to calculation mode: enables the grid, rebinds it to the active zone, selects
        /// the current item (the first row after a rebind, or null when the zone has none) and sets
        /// the zone's correction to the calculated one.
        /// </summary>
        public void LoadInterfaceSaProracunom()  
        {
            EnableProracunControls(true);
            this.ToplinskiMostCollectionBindingSource.DataSource = ToplinskiMostCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
            
            // The selection is set before OnErrorsListChange so that the setter has already
            // subscribed ErrorsListChanged, and the raised event repaints the icons.
            this.SelectedToplinskiMost = this.ToplinskiMostCollectionBindingSource.Current as ToplinskiMost;
            if (this.SelectedToplinskiMost != null)
            {
                SelectedToplinskiMost.OnErrorsListChange();
            }
            if (wasInterfaceBezProracuna)
            {
                // Only needed after the form has been in no-calculation mode since construction,
                // where Properties may have been cleared.
                UcPropertyGrid.Instance.RefreshPropertyGrid();
            }
            (SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova =   KorekcijaToplinskihMostovaCollection.Instance.GetKorekcijaProracun();
        }

        /// <summary>
        /// The two modes are exclusive: grid and sum label are enabled exactly when the radio
        /// buttons are disabled and the explanatory text is hidden.
        /// </summary>
        private void EnableProracunControls(bool enable)
        {
            this.dgvToplinskiMostovi.Enabled = enable;
            this.label1.Enabled = enable;
            this.lblToplinskiMostoviRezultat.Enabled = enable;
            this.rbtnKataloski.Enabled = !enable;
            this.rbtnNiskoenergetskaZgrada.Enabled = !enable;
            this.rbtnNisuKatalogizirani.Enabled = !enable;
            this.rbtnPasivnaZgrada.Enabled = !enable;
            lblKataloskiTekst.Visible = !enable;
        }

        /// <summary>
        /// Switches to no-calculation mode and mirrors the zone's correction flags in the radio
        /// buttons; the first true flag in the order ChkUNormi, ChkNijeUNormi, ChkNiskoenergetska,
        /// ChkPasivna wins, and if none is true the buttons keep their state.
        /// </summary>
        public void LoadInterfaceBezProracuna()  
        {
            wasInterfaceBezProracuna = true;
            EnableProracunControls(false);
            if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkUNormi)
            {
                // Checked is written only when it differs, so CheckedChanged fires only for real
                // changes; checking a button makes its handler assign the matching correction
                // object to the zone.
                if (rbtnKataloski.Checked == false)
                    rbtnKataloski.Checked = true;
                if (rbtnNisuKatalogizirani.Checked == true)
                    rbtnNisuKatalogizirani.Checked = false;
                if (rbtnNiskoenergetskaZgrada.Checked == true)
                    rbtnNiskoenergetskaZgrada.Checked = false;
                if (rbtnPasivnaZgrada.Checked == true)
                    rbtnPasivnaZgrada.Checked = false;
            }
            else if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkNijeUNormi)
            {
                if (rbtnNisuKatalogizirani.Checked == false)
                    rbtnNisuKatalogizirani.Checked = true;
                if (rbtnKataloski.Checked == true)
                    rbtnKataloski.Checked = false;
                if (rbtnNiskoenergetskaZgrada.Checked == true)
                    rbtnNiskoenergetskaZgrada.Checked = false;
                if (rbtnPasivnaZgrada.Checked == true)
                    rbtnPasivnaZgrada.Checked = false;
            } 
            else if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkNiskoenergetska)
            {
                if (rbtnNisuKatalogizirani.Checked == true)
                    rbtnNisuKatalogizirani.Checked = false;
                if (rbtnKataloski.Checked == true)
                    rbtnKataloski.Checked = false;
                if (rbtnNiskoenergetskaZgrada.Checked == false)
                    rbtnNiskoenergetskaZgrada.Checked = true;
                if (rbtnPasivnaZgrada.Checked == true)
                    rbtnPasivnaZgrada.Checked = false;
            }
            else if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkPasivna)
            {
                if (rbtnNisuKatalogizirani.Checked == true)
                    rbtnNisuKatalogizirani.Checked = false;
                if (rbtnKataloski.Checked == true)
                    rbtnKataloski.Checked = false;
                if (rbtnNiskoenergetskaZgrada.Checked == true)
                    rbtnNiskoenergetskaZgrada.Checked = false;
                if (rbtnPasivnaZgrada.Checked == false)
                    rbtnPasivnaZgrada.Checked = true;
            }
            // The description comes from the zone's current correction, read after the buttons may
            // have replaced it.
            this.lblKataloskiTekst.Text = (SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.Opis;
            // The grid is emptied and the selection cleared, which raises the selection event and
            // clears the property grid.
            this.ToplinskiMostCollectionBindingSource.DataSource = null;
            this.SelectedToplinskiMost = null;
        }

        private void RefreshSumaProracun()
        {
            // Shows the collection's sum for the active zone, formatted by ToString, followed by
            // the unit " [W/K]".
            this.lblToplinskiMostoviRezultat.Text = ToplinskiMostCollection.Instance.GetSumaToplinskiMostovi(SharedGlobals.Instance.ActiveZona as Zona).ToString() + " [W/K]";

        }

        private void HandleFormState()
        {
            // Single place that maps ChkProracun to one of the two modes.
            if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkProracun)
            {
                LoadInterfaceSaProracunom();
            }
            else
            {
                LoadInterfaceBezProracuna();
            }
        }

        #region Event handlers...

        /// <summary>
        /// Keeps the sum label in step with recalculations inside the collection.
        /// </summary>
        private void Instance_ProracunChanged(object sender, EventArgs e)
        {
            RefreshSumaProracun();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // A hidden form ignores zone changes; frmToplinskiMostovi_VisibleChanged rebuilds
            // everything when it is shown again.
            if (Visible)
            {
                this.ToplinskiMostCollectionBindingSource.DataSource = ToplinskiMostCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
                if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkProracun)
                {
                    LoadInterfaceSaProracunom();
                }
                else
                {
                    // Properties is cleared before the no-calculation load so the property grid
                    // stops showing an item from the previous zone.
                    this.Properties = null;
                    LoadInterfaceBezProracuna();
                }

                this.PaintDgvCells();
            }
        }
        /// <summary>
        /// A changed correction can switch the mode, so the mode is re-evaluated before the sum is
        /// redrawn.
        /// </summary>
        private void ZonaCollection_KorekcijaToplinskihMostovaChanged(object sender, EventArgs e) 
        {
            HandleFormState();           
            this.RefreshSumaProracun();
        }

        /// <summary>
        /// frmToplinskiMostovi_FormSelected_1 also handles FormSelected, wired from
        /// InitializeComponent; this one only refreshes the quick-input control.
        /// </summary>
        private void frmToplinskiMostovi_FormSelected(object sender, EventArgs e)
        {
            this.RefreshQuickInput();
        }


        /// <summary>
        /// Rebinds to a freshly fetched list, which resets the current row to the first one, then
        /// refreshes the sum and icons; layout is suspended around the rebind.
        /// </summary>
        private void ToplinskiMostCollection_ObjectRemoved(object sender, EventArgs e)
        {
            dgvToplinskiMostovi.SuspendLayout();
            List<ToplinskiMost> tmList = ToplinskiMostCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
            ToplinskiMostCollectionBindingSource.DataSource = tmList;
            RefreshSumaProracun();
            PaintDgvCells();
            dgvToplinskiMostovi.ResumeLayout();
        }

        /// <summary>
        /// After rebinding, MoveLast makes the last item in the zone's list current and the
        /// quick-input control takes focus, ready for editing.
        /// </summary>
        private void ToplinskiMostCollection_ObjectAdded(object sender, EventArgs e)
        {
            dgvToplinskiMostovi.SuspendLayout();
            List<ToplinskiMost> tmList = ToplinskiMostCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
            ToplinskiMostCollectionBindingSource.DataSource = tmList;
            ToplinskiMostCollectionBindingSource.MoveLast();
            RefreshSumaProracun();
            UcToplinskiMostSlika.InitializeFocus();
            PaintDgvCells();
            dgvToplinskiMostovi.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the grid, selection, mode, sum and icons each time the form becomes visible,
        /// catching up on anything skipped while hidden.
        /// </summary>
        private void frmToplinskiMostovi_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                this.ToplinskiMostCollectionBindingSource.DataSource = ToplinskiMostCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
                if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkProracun)
                {
                    this.SelectedToplinskiMost = this.ToplinskiMostCollectionBindingSource.Current as ToplinskiMost;
                }
                else
                {
                    this.SelectedToplinskiMost = null;
                }

                // HandleFormState rebinds and reselects again in calculation mode, or unbinds in
                // the other mode.
                HandleFormState();
                RefreshSumaProracun();
                this.PaintDgvCells();
            }
        }


        // Events to Event Handlers
        private void UcToplinskiMostQI_PsChanged(object sender, EventArgs e)
        {
            // Assumes e is UcToplinskiMostSlikaEventArgs; Refresh redraws the derived columns,
            // such as ps × l, from the edited item.
            if (SelectedToplinskiMost != null)
            {
                SelectedToplinskiMost.EnumPs = (e as UcToplinskiMostSlikaEventArgs).enumPs;
                dgvToplinskiMostovi.Refresh();
                RefreshSumaProracun();
            }
        }

        private void UcToplinskiMostQI_TipVezeChanged(object sender, EventArgs e)
        {
            if (SelectedToplinskiMost != null)
            {
                SelectedToplinskiMost.TipVeze = (e as UcToplinskiMostSlikaEventArgs).TipVeze;
                dgvToplinskiMostovi.Refresh();
                RefreshSumaProracun();
            }
        }

        /// <summary>
        /// Unlike the other quick-input handlers, the sum label is not refreshed here.
        /// </summary>
        private void UcToplinskiMostQI_DuljinaChanged(object sender, EventArgs e)
        {
            if (SelectedToplinskiMost != null)
            {
                SelectedToplinskiMost.l = (e as UcToplinskiMostSlikaEventArgs).Duljina;
                dgvToplinskiMostovi.Refresh();
            }
        }
        //Used to refresh UcToplinskiMostQI when dropdown menu name is pressed from within popup menu.
        private void SelectedToplinskiMost_ToplinskiMostZonaChanged(object sender, EventArgs e)
        {
            // Rebinding to the active zone's list drops an item that was moved to another zone
            // from the grid.
            this.toplinskiMostCollectionBindingSource.DataSource = ToplinskiMostCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
        }

        /// <summary>
        /// A change in the selected item's errors can change its status icon.
        /// </summary>
        private void SelectedToplinskiMost_ErrorsListChanged(object sender, EventArgs e)
        {
            PaintDgvCells();
        }

        /// <summary>
        /// Runs from the OnLoad call in formSetUp; clears the selection before choosing the mode so
        /// the property grid starts empty.
        /// </summary>
        private void frmToplinskiMostovi_Load(object sender, EventArgs e)
        {
            base.SetCommonElements_Buttons();
            this.toplinskiMostCollectionBindingSource.DataSource = ToplinskiMostCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
            this.SelectedToplinskiMost = null;
            // ovaj poziv mi je zbog primjersta (objekt forma je stvara prvi put pa klikne novi pa ne updejta jer nije generiran event)
            RefreshSumaProracun();

            if ((SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova.ChkProracun)
            {
                LoadInterfaceSaProracunom();
            }
            else
            {
                LoadInterfaceBezProracuna();
            }

        }

        /// <summary>
        /// The grid and sum are refreshed even when nothing is selected.
        /// </summary>
        private void UcToplinskiMostSlika_ToplinskiMostSlikaChanged(object sender, EventArgs e)
        {
            if (SelectedToplinskiMost != null)
            {
                SelectedToplinskiMost.ToplinskiMostSlika = (e as UcToplinskiMostSlikaEventArgs).ToplinskiMostSlika;
            }
            dgvToplinskiMostovi.Refresh();
            RefreshSumaProracun();
        }

        /// <summary>
        /// Hands this form to the ui object, which handles the close.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            ui.OnNewFormClosed(this);
        }

        /// <summary>
        /// Compares first because the setter always raises the selection event, which would
        /// otherwise fire on every grid selection notification.
        /// </summary>
        private void dgvToplinskiMostovi_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectedToplinskiMost != this.ToplinskiMostCollectionBindingSource.Current as ToplinskiMost)
            {
                SelectedToplinskiMost = this.ToplinskiMostCollectionBindingSource.Current as ToplinskiMost;
            }
        }

        /// <summary>
        /// Ignores the sender and uses this form's own selection, although the static event can be
        /// raised by any instance.
        /// </summary>
        private void frmToplinskiMostovi_SelectedToplinskiMostChanged(object sender, EventArgs e)
        {
            base.Properties = SelectedToplinskiMost;
            base.ui.OnPropertiesChanged();
            RefreshQuickInput();
            RefreshSumaProracun();
        }
        
        /// <summary>
        /// Double-clicking a row moves focus to the quick-input control for editing that row.
        /// </summary>
        private void dgvToplinskiMostovi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            UcToplinskiMostSlika.InitializeFocus();
        }
       
        #region Vrste zgrada...

        /// <summary>
        /// Each radio handler assigns its correction object only when its button becomes checked,
        /// but calls ProvjeriRadioButtone on both checking and unchecking.
        /// </summary>
        private void rbtnNisuKatalogizirani_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNisuKatalogizirani.Checked)
            {
                (SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance.GetKorekcijaNijeUNormi();
                
            }
            ProvjeriRadioButtone(sender);
        }

        /// <summary>
        /// Passes the sender with each of the four buttons, one at a time, to the shared
        /// ProvjeriRadioButton.
        /// </summary>
        private void ProvjeriRadioButtone(object sender)
        {
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnKataloski);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnNisuKatalogizirani);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnNiskoenergetskaZgrada);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPasivnaZgrada);
        }

        private void rbtnKataloski_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnKataloski.Checked)
            {
                (SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance.GetKorekcijaUNormi();
            }
            ProvjeriRadioButtone(sender);
        }

        private void rbtnNiskoenergetskaZgrada_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNiskoenergetskaZgrada.Checked)
            {
                (SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance.GetKorekcijaNiskoenergetskaZgrada();
            }
            ProvjeriRadioButtone(sender);
        }

        private void rbtnPasivnaZgrada_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnPasivnaZgrada.Checked)
            {
                (SharedGlobals.Instance.ActiveZona as Zona).KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance.GetKorekcijaPasivnaZgrada();
            }
            ProvjeriRadioButtone(sender);
        }



        #endregion

        #region Events and event raisers...

        /// <summary>
        /// SelectedToplinskiMostChange event...
        /// </summary>
        public static event EventHandler SelectedToplinskiMostChange;

        /// <summary>
        /// Raise SelectedToplinskiMostChange event...
        /// </summary>
        private void OnSelectedToplinskiMostChange()
        {
            // Nothing is raised while the application state is Loading; handlers get null
            // EventArgs, so they must not read e.
            if (SelectedToplinskiMostChange != null)
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                {
                    SelectedToplinskiMostChange(this, null);
                }
            }
        }

        #endregion

        #endregion

        private void frmToplinskiMostovi_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// When the list has items, reselects the current one, which raises the selection event
        /// even if it is unchanged; with an empty list the previous selection is kept.
        /// </summary>
        private void frmToplinskiMostovi_FormSelected_1(object sender, EventArgs e)
        {
            if (ToplinskiMostCollectionBindingSource.Count > 0)
            {
                this.SelectedToplinskiMost = ToplinskiMostCollectionBindingSource.Current as ToplinskiMost;
            }

        }
    }
}
