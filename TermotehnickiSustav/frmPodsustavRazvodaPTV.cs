/*
 * Shows, for each PodsustavRazvodaPTV whose SustavPripremePTV belongs to the active
 * TermotehnickiSustav, a block of twelve month rows plus a yearly total row in a read-only grid.
 * The row the user selects sets SelectedPodsustavRazvodaPTV, which refreshes the inherited
 * property grid. Shared events (collection change, recalculation, active zone, active thermal
 * system) lead to ReloadData, a full rebuild that reselects the first subsystem. Property edits
 * lead to RefreshData, which rewrites cell values in place. Every shared-event handler does
 * nothing unless CommonFormElementsAbstract.CurrentForm is this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using BasicLibrary;
using SharedUI;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Wizard-style page built on CommonFormElements; its cell layout in PopuniRazvodPTV and
    /// RefreshData is tied by index to the seventeen designer columns.
    /// </summary>
    public class FrmPodsustavRazvodaPTV : CommonFormElements
    {
        #region Private members
        /// <summary>
        /// Backing field for SelectedPodsustavRazvodaPTV; it is written only through the setter,
        /// which keeps property visibility and the Properties grid in step with it.
        /// </summary>
        private PodsustavRazvodaPTV _selectedPodsustavRazvodaPTV;
        /// <summary>
        /// Stays null until UcDuljineCjevovoda is first read; after that it holds the one instance
        /// the getter returns.
        /// </summary>
        private UcDuljineCjevovodaPTV _ucDuljineCjevovoda;
        #endregion // Private members
        #region Public properties

        /// <summary>
        /// Exposes the results grid outside the form.
        /// </summary>
        public DataGridView DGVPodsustaviRazvoda { get { return dgvPodsustaviRazvodaPTV; } }

        /// <summary>
        /// The setter always reassigns Properties, even when the value is unchanged, so the
        /// property grid is refreshed. HandlePropertiesVisibility runs first, so the grid shows the
        /// selected subsystem's current set of visible properties.
        /// </summary>
        public PodsustavRazvodaPTV SelectedPodsustavRazvodaPTV
        {
            get { return _selectedPodsustavRazvodaPTV; }
            set
            {
                if (_selectedPodsustavRazvodaPTV != value)
                {
                    _selectedPodsustavRazvodaPTV = value;
                }
                // This reads back the value just stored. When a row's Tag is not a
                // PodsustavRazvodaPTV, the value is null, visibility handling is skipped and
                // Properties is cleared to null.
                if (SelectedPodsustavRazvodaPTV != null)
                {
                    SelectedPodsustavRazvodaPTV.HandlePropertiesVisibility();
                }
                Properties = _selectedPodsustavRazvodaPTV;
            }
        }

        /// <summary>
        /// The control is created on first access and the same instance is reused afterwards.
        /// </summary>
        public UcDuljineCjevovodaPTV UcDuljineCjevovoda
        {
            get
            {
                if (_ucDuljineCjevovoda == null)
                {
                    _ucDuljineCjevovoda = new UcDuljineCjevovodaPTV();
                }
                return _ucDuljineCjevovoda;
            }
        }

        #endregion // Public properties
        #region Constructor

        /// <summary>
        /// Leaves formIndex and formCount at whatever the base class holds.
        /// </summary>
        public FrmPodsustavRazvodaPTV(uiPTV uiPTV)
        {
            formSetUp(uiPTV);
        }

        /// <summary>
        /// formIndex and formCount are set before formSetUp, so they are already in place when
        /// OnLoad runs inside it.
        /// </summary>
        public FrmPodsustavRazvodaPTV(uiPTV uiPTV, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiPTV);
        }

        /// <summary>
        /// ui and ChildForm are set before InitializeComponent, and OnLoad is then called directly.
        /// Both constructors go through here, so setup happens once per instance.
        /// </summary>
        private void formSetUp(uiPTV uiPTV)
        {
            ui = uiPTV;
            ChildForm = this;
            InitializeComponent();
            // OnLoad is called with null EventArgs, so any Load handler or override receives a
            // null e here.
            OnLoad(null);
        }

        #endregion // Constructor
        /// <summary>
        /// Each subscription here has a matching removal in UnSubscribeEvents. Removing with a new
        /// delegate works because delegates compare equal when they have the same target and
        /// method.
        /// </summary>
        protected override void SubscribeEvents()
        {
            // The base subscriptions are made first; UnSubscribeEvents also removes the base ones
            // first.
            base.SubscribeEvents();

            // VisibleChanged fires both when the form is shown and when it is hidden, so the grid
            // is rebuilt in both cases.
            VisibleChanged += new EventHandler(FrmPodsustavRazvodaPTV_FormSelected);
            PodsustavRazvodaPTVCollection.Instance.CollectionChanged += new EventHandler(PodsustavRazvodaPTVCollection_CollectionChanged);
            // ProracunChanged is read from the type rather than from Instance, so it is a static
            // event. Like the SharedEvents and Logika events below, it keeps this form reachable
            // until UnSubscribeEvents removes the handler.
            PodsustavRazvodaPTVCollection.ProracunChanged += new EventHandler(PodsustavRazvodaPTVCollection_ProracunChanged);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            Logika.PropertyValueChanged += new SharedDelegates.PropertyValueChangedHandler(Logika_PropertyValueChanged);
            SharedEvents.ActiveTermotehnickiSustav_Changed += new EventHandler(ActiveTermotehnickiSustav_Changed);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            VisibleChanged -= new EventHandler(FrmPodsustavRazvodaPTV_FormSelected);
            PodsustavRazvodaPTVCollection.Instance.CollectionChanged -= new EventHandler(PodsustavRazvodaPTVCollection_CollectionChanged);
            PodsustavRazvodaPTVCollection.ProracunChanged -= new EventHandler(PodsustavRazvodaPTVCollection_ProracunChanged);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            Logika.PropertyValueChanged -= new SharedDelegates.PropertyValueChangedHandler(Logika_PropertyValueChanged);
            SharedEvents.ActiveTermotehnickiSustav_Changed -= new EventHandler(ActiveTermotehnickiSustav_Changed);
        }

        /// <summary>
        /// Rebuilds the grid from the collection. A rebuild reselects the first subsystem, so any
        /// earlier selection is not kept.
        /// </summary>
        public void ReloadData()
        {
            // Only subsystems whose preparation system belongs to the active thermal system are
            // listed. Subsystems with no preparation system are left out.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav act_tehnSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            // If ActiveTermotehnickiSustav is not a
            // Proracuni.TermotehnickiSustav.TermotehnickiSustav, act_tehnSustav is null. Then only
            // subsystems whose SustavPripremePTV has a null TermotehnickiSustav pass the filter.
            List<PodsustavRazvodaPTV> listaRazvodaPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().FindAll(
                    (PodsustavRazvodaPTV podsustavRazvodaPTV) => podsustavRazvodaPTV.SustavPripremePTV != null &&
                    podsustavRazvodaPTV.SustavPripremePTV.TermotehnickiSustav == act_tehnSustav);
            // An empty filtered list still clears the grid, because PopuniRazvodPTV clears the
            // rows before it checks the count.
            PopuniRazvodPTV(listaRazvodaPTV);

            // With an empty list the selection is not changed, so the label keeps the name of the
            // previously selected subsystem.
            if (SelectedPodsustavRazvodaPTV != null)
            {
                PostaviNaziv(SelectedPodsustavRazvodaPTV.Naziv);
            }
        }

        /// <summary>
        /// Builds thirteen rows per subsystem: one per month, then a bold yearly total. Cells are
        /// added in the same order as the designer columns, so the two lists must change together.
        /// For example, two subsystems give 26 rows, and the second block's total is row 25.
        /// </summary>
        private void PopuniRazvodPTV(List<PodsustavRazvodaPTV> listaRazvodaPTV)
        {
            // Layout is suspended while rows are cleared and added, and resumed once at the end.
            dgvPodsustaviRazvodaPTV.SuspendLayout();
            dgvPodsustaviRazvodaPTV.Rows.Clear();
            // For a null or empty list the grid is left with no rows at all.
            if (listaRazvodaPTV != null && listaRazvodaPTV.Count > 0)
            {
                DataGridViewRow row = null;
                // RefreshData finds the month from the row position (i % 13), while this loop
                // indexes by mj.Id - 1. The two agree only when this list holds exactly twelve
                // months ordered by Id from 1 to 12.
                List<Mjesec> mjeseci = MjesecCollection.Instance.GetListaMjeseca();
                int mjIndeks = 0;
                // Selecting the first subsystem before the rows are added means the property grid
                // shows a subsystem even before the user clicks. An empty list leaves the previous
                // selection in place.
                SelectedPodsustavRazvodaPTV = listaRazvodaPTV[0];
                foreach (PodsustavRazvodaPTV podsustav in listaRazvodaPTV)
                {
                    foreach (Mjesec mj in mjeseci)
                    {
                        // Month Ids start at 1 and the monthly arrays start at 0, so month 1 reads
                        // index 0 and month 12 reads index 11.
                        mjIndeks = mj.Id - 1;
                        row = new DataGridViewRow();
                        // Cell 0 holds the month name, and cells 1 to 16 follow the designer
                        // column order. RefreshData writes Cells[1] to Cells[16] in this same
                        // order, so a new column must be added at the same position in all three
                        // places.
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = mj.Naziv });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_ls_nc_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.T_uk_W_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_ls_col_GrijaniProstor_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_ls_col_NegrijaniProstor_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_ls_col_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_ls_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_rbl_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.V_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.P_hydr_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.F_eff_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.E_pmp_eff_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.W_W_dis_aux_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_aux_rvd_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_aux_rbl_m[mjIndeks] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = podsustav.Q_W_dis_in_m[mjIndeks] });
                        // The Tag links every row, including the total row, back to its subsystem.
                        // The selection handlers read it to set SelectedPodsustavRazvodaPTV.
                        row.Tag = podsustav;
                        dgvPodsustaviRazvodaPTV.Rows.Add(row);
                    }
                    row = new DataGridViewRow();
                    // The total row's first cell holds a text label instead of a month name, while
                    // its Tag still points to the subsystem, so selecting it selects that
                    // subsystem.
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = "UKUPNO =" });
                    // Each yearly cell comes from SharedGlobals.IzracunajGodisnjuVrijednost with
                    // the same true argument as in RefreshData's total row, so a rebuild and a
                    // refresh give the same totals.
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_nc_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.T_uk_W_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_col_GrijaniProstor_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_col_NegrijaniProstor_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_col_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_rbl_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.V_m, true) });
                    // Hydraulic power, efficiency factor and pump expenditure factor get no yearly
                    // total, so these three cells stay empty. RefreshData blanks the same three
                    // columns.
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = "" });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = "" });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = "" });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.W_W_dis_aux_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_aux_rvd_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_aux_rbl_m, true) });
                    row.Cells.Add(new DataGridViewTextBoxCell { Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_in_m, true) });
                    // The bold font marks the yearly total row, so it stands apart from the month
                    // rows.
                    row.DefaultCellStyle.Font = new Font(dgvPodsustaviRazvodaPTV.Font, FontStyle.Bold);
                    row.Tag = podsustav;
                    dgvPodsustaviRazvodaPTV.Rows.Add(row);
                }
            }
            // Layout resumes even when no rows were added, which matches the SuspendLayout at the
            // start.
            dgvPodsustaviRazvodaPTV.ResumeLayout();
        }

        /// <summary>
        /// Rewrites cell values in place instead of rebuilding rows, so the grid's rows and
        /// selection stay as they are. The row counter picks the month: i % 13 gives the month
        /// index within each subsystem's thirteen-row block, and index 12 is that block's total
        /// row. A full rebuild goes through ReloadData.
        /// </summary>
        private void RefreshData()
        {
            // i counts every row in the grid from zero. It assumes the rows are exactly the
            // thirteen-row blocks built by PopuniRazvodPTV. For example, row 14 gives 14 % 13 = 1,
            // the second month of the second subsystem, and row 25 gives 12, that subsystem's
            // total row.
            int i = 0;
            foreach (DataGridViewRow row in dgvPodsustaviRazvodaPTV.Rows)
            {
                // Every row built by PopuniRazvodPTV carries a Tag, so podsustav is used without a
                // null check. Rows from any other source would not meet this rule.
                PodsustavRazvodaPTV podsustav = row.Tag as PodsustavRazvodaPTV;
                int mjIndeks = i % 13;

                // Indexes 0 to 11 are month rows and read the monthly arrays at the same index.
                if (mjIndeks < 12)
                {
                    row.Cells[1].Value = podsustav.Q_W_m[mjIndeks];
                    row.Cells[2].Value = podsustav.Q_W_dis_ls_nc_m[mjIndeks];
                    row.Cells[3].Value = podsustav.T_uk_W_m[mjIndeks];
                    row.Cells[4].Value = podsustav.Q_W_dis_ls_col_GrijaniProstor_m[mjIndeks];
                    row.Cells[5].Value = podsustav.Q_W_dis_ls_col_NegrijaniProstor_m[mjIndeks];
                    row.Cells[6].Value = podsustav.Q_W_dis_ls_col_m[mjIndeks];
                    row.Cells[7].Value = podsustav.Q_W_dis_ls_m[mjIndeks];
                    row.Cells[8].Value = podsustav.Q_W_dis_rbl_m[mjIndeks];
                    row.Cells[9].Value = podsustav.V_m[mjIndeks];
                    row.Cells[10].Value = podsustav.P_hydr_m[mjIndeks];
                    row.Cells[11].Value = podsustav.F_eff_m[mjIndeks];
                    row.Cells[12].Value = podsustav.E_pmp_eff_m[mjIndeks];
                    row.Cells[13].Value = podsustav.W_W_dis_aux_m[mjIndeks];
                    row.Cells[14].Value = podsustav.Q_W_dis_aux_rvd_m[mjIndeks];
                    row.Cells[15].Value = podsustav.Q_W_dis_aux_rbl_m[mjIndeks];
                    row.Cells[16].Value = podsustav.Q_W_dis_in_m[mjIndeks];
                }
                else if (mjIndeks == 12)
                {
                    row.Cells[1].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_m, true);
                    row.Cells[2].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_nc_m, true);
                    row.Cells[3].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.T_uk_W_m, true);
                    row.Cells[4].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_col_GrijaniProstor_m, true);
                    row.Cells[5].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_col_NegrijaniProstor_m, true);
                    row.Cells[6].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_col_m, true);
                    row.Cells[7].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_ls_m, true);
                    row.Cells[8].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_rbl_m, true);
                    row.Cells[9].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.V_m, true);
                    // These three cells stay blank on the total row, matching the empty cells
                    // written by PopuniRazvodPTV.
                    row.Cells[10].Value = "";
                    row.Cells[11].Value = "";
                    row.Cells[12].Value = "";
                    row.Cells[13].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.W_W_dis_aux_m, true);
                    row.Cells[14].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_aux_rvd_m, true);
                    row.Cells[15].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_aux_rbl_m, true);
                    row.Cells[16].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustav.Q_W_dis_in_m, true);
                }
                i++;
            }
            // The label is rewritten because the selected subsystem's name may be the property
            // that was just edited.
            if (SelectedPodsustavRazvodaPTV != null)
            {
                PostaviNaziv(SelectedPodsustavRazvodaPTV.Naziv);
            }
        }

        /// <summary>
        /// Sets the header label above the grid to the selected subsystem's name.
        /// </summary>
        private void PostaviNaziv(string razvodNaziv)
        {
            // The name is written as given, and a null name leaves the label empty.
            lblRazvod.Text = razvodNaziv;
        }

        #region EventHandleri
        /// <summary>
        /// Svaki put kada se promijeni vidljivost forme, ucitavam podatke u tablicu podsustava razvoda PTV
        /// </summary>
        private void FrmPodsustavRazvodaPTV_FormSelected(object sender, EventArgs e)
        {
            // This runs on every visibility change, so showing the form discards any earlier row
            // selection and selects the first subsystem again.
            ReloadData();
        }

        /// <summary>
        /// Kada se selektira samo jedan redak u datagridview-u i pritisne sadrzaj celije, poziva se ovaj event handler.
        /// Podaci selektiranog retka preuzimaju se u grid s propertyjima Properties
        /// </summary>
        private void dgvPodsustaviRazvodaPTV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // While the form state is Locked, clicks and selection changes do not change the
            // selected subsystem.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Locked)
            {
                // The grid has MultiSelect off, so at most one row can be selected and index 0 is
                // that row.
                if (dgvPodsustaviRazvodaPTV.SelectedRows.Count > 0)
                {
                    // CellContentClick is wired here, so this runs only when a cell's content is
                    // clicked. SelectionChanged covers other ways of selecting a row.
                    SelectedPodsustavRazvodaPTV = dgvPodsustaviRazvodaPTV.SelectedRows[0].Tag as PodsustavRazvodaPTV;
                }
            }
        }

        /// <summary>
        /// Kada se u glavnom gridu selektira cijeli redak prikazuju se podaci o selektiranom retku u grid-u properties
        /// </summary>
        private void dgvPodsustaviRazvodaPTV_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Locked)
            {
                if (dgvPodsustaviRazvodaPTV.SelectedRows.Count > 0)
                {
                    // The same Tag lookup as the click handler, so keyboard and mouse selection
                    // set the same subsystem.
                    SelectedPodsustavRazvodaPTV = dgvPodsustaviRazvodaPTV.SelectedRows[0].Tag as PodsustavRazvodaPTV;
                }
            }
        }
        /// <summary>
        /// Shared-event handlers skip work while another form is current. This form is rebuilt
        /// anyway through VisibleChanged when it is shown again.
        /// </summary>
        private void PodsustavRazvodaPTVCollection_CollectionChanged(object sender, EventArgs e)
        {
            //Zove se kada se doda novi ili obriše podsustav razvoda
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }
        private void PodsustavRazvodaPTVCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }
        /// <summary>
        /// The zone change is handled with a full rebuild, even though the filter in ReloadData
        /// reads only the active thermal system.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }
        /// <summary>
        /// Properties shown for the selected subsystem depend on the active thermal system, so
        /// their visibility is applied again after the reload.
        /// </summary>
        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
                // When the new list is empty, ReloadData keeps the old selection and does not call
                // the setter. This call still reapplies visibility to that selection.
                if (SelectedPodsustavRazvodaPTV != null)
                {
                    SelectedPodsustavRazvodaPTV.HandlePropertiesVisibility();
                }
            }
        }
        /// <summary>
        /// A property edit changes values but not which subsystems exist, so a value refresh is
        /// enough and avoids resetting the selection.
        /// </summary>
        private void Logika_PropertyValueChanged()
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                // RefreshData keeps the current row selection and rewrites only the values and the
                // label.
                RefreshData();
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from raising its default
        /// error dialog.
        /// </summary>
        private void dgvPodsustaviRazvoda_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #endregion // EventHandleri

        #region Designer code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose also disposes the form's child controls, including the grid and the
            // label.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The order passed to Columns.AddRange sets the cell indexes 0 to 16 that PopuniRazvodPTV
        /// and RefreshData rely on. The grid is read-only, selects whole rows, allows one selected
        /// row at a time and does not sort, so row order always stays as built. Numeric columns use
        /// the N2 format, so values show two decimals, while the empty strings on total rows and
        /// the month names in column 0 are shown as they are.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblRazvod = new System.Windows.Forms.Label();
            this.dgvPodsustaviRazvodaPTV = new SharedUI.comDataGridView();
            this.mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_dis_ls_nc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.e_pmp_eff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviRazvodaPTV)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(869, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(788, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(707, 515);
            // 
            // lblRazvod
            // 
            this.lblRazvod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblRazvod.AutoSize = true;
            this.lblRazvod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRazvod.Location = new System.Drawing.Point(3, 2);
            this.lblRazvod.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblRazvod.Name = "lblRazvod";
            this.lblRazvod.Size = new System.Drawing.Size(146, 13);
            this.lblRazvod.TabIndex = 120;
            this.lblRazvod.Text = "Podsustavi razvoda PTV";
            // 
            // dgvPodsustaviRazvodaPTV
            // 
            this.dgvPodsustaviRazvodaPTV.AllowUserToAddRows = false;
            this.dgvPodsustaviRazvodaPTV.AllowUserToDeleteRows = false;
            this.dgvPodsustaviRazvodaPTV.AllowUserToResizeRows = false;
            this.dgvPodsustaviRazvodaPTV.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvPodsustaviRazvodaPTV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPodsustaviRazvodaPTV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPodsustaviRazvodaPTV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPodsustaviRazvodaPTV.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvPodsustaviRazvodaPTV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPodsustaviRazvodaPTV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mjesec,
            this.dataGridViewTextBoxColumn3,
            this.Q_W_dis_ls_nc,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.e_pmp_eff,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn25});
            this.dgvPodsustaviRazvodaPTV.EmptyMessage = "Za aktivnu zonu nema definiranih podsustava razvoda";
            this.dgvPodsustaviRazvodaPTV.EnableHeadersVisualStyles = false;
            this.dgvPodsustaviRazvodaPTV.Location = new System.Drawing.Point(4, 19);
            this.dgvPodsustaviRazvodaPTV.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPodsustaviRazvodaPTV.MultiSelect = false;
            this.dgvPodsustaviRazvodaPTV.Name = "dgvPodsustaviRazvodaPTV";
            this.dgvPodsustaviRazvodaPTV.ReadOnly = true;
            this.dgvPodsustaviRazvodaPTV.RowHeadersVisible = false;
            this.dgvPodsustaviRazvodaPTV.RowTemplate.Height = 18;
            this.dgvPodsustaviRazvodaPTV.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPodsustaviRazvodaPTV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPodsustaviRazvodaPTV.Size = new System.Drawing.Size(942, 338);
            this.dgvPodsustaviRazvodaPTV.TabIndex = 126;
            this.dgvPodsustaviRazvodaPTV.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPodsustaviRazvodaPTV_CellClick);
            this.dgvPodsustaviRazvodaPTV.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPodsustaviRazvoda_DataError);
            this.dgvPodsustaviRazvodaPTV.SelectionChanged += new System.EventHandler(this.dgvPodsustaviRazvodaPTV_SelectionChanged);
            // 
            // mjesec
            // 
            this.mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.mjesec.DataPropertyName = "Mjesec";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mjesec.DefaultCellStyle = dataGridViewCellStyle2;
            this.mjesec.FillWeight = 75F;
            this.mjesec.HeaderText = "Mjesec<sub> </sub>";
            this.mjesec.MinimumWidth = 75;
            this.mjesec.Name = "mjesec";
            this.mjesec.ReadOnly = true;
            this.mjesec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mjesec.ToolTipText = "Mjesec";
            this.mjesec.Width = 75;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Q_dis_out";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.FillWeight = 70F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Q<sub> W,dis,out</sub>";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.ToolTipText = "Toplinska energija na izlazu iz podsustava razvoda [kWh]";
            // 
            // Q_W_dis_ls_nc
            // 
            this.Q_W_dis_ls_nc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.Q_W_dis_ls_nc.DefaultCellStyle = dataGridViewCellStyle4;
            this.Q_W_dis_ls_nc.FillWeight = 70F;
            this.Q_W_dis_ls_nc.HeaderText = "Q<sub> W, dis,ls,nc</sub>";
            this.Q_W_dis_ls_nc.MinimumWidth = 70;
            this.Q_W_dis_ls_nc.Name = "Q_W_dis_ls_nc";
            this.Q_W_dis_ls_nc.ReadOnly = true;
            this.Q_W_dis_ls_nc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Q_W_dis_ls_nc.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a izvan cirkulacijske petlje [kWh]";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn5.FillWeight = 70F;
            this.dataGridViewTextBoxColumn5.HeaderText = "t <sub> uk</sub>";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.ToolTipText = "Broj sati rada u promatranom mjesecu [h]";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.FillWeight = 80F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Q<sub> W,dis,ls,col,g</sub>";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a unutar cirkulacijske petlje za grijani p" +
    "rostor [kWh]";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn13.FillWeight = 80F;
            this.dataGridViewTextBoxColumn13.HeaderText = "Q<sub> W,dis,ls,col,ng</sub>";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a unutar cirkulacijske petlje za negrijani" +
    " prostor [kWh]";
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn14.FillWeight = 70F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Q<sub> W,dis,ls,col</sub>";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a unutar cirkulacijske petlje [kWh]";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn17.DataPropertyName = "StrQ_dis_ls";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn17.FillWeight = 70F;
            this.dataGridViewTextBoxColumn17.HeaderText = "Q<sub> W,dis,ls</sub>";
            this.dataGridViewTextBoxColumn17.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn17.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a [kWh]";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn18.DataPropertyName = "StrQ_dis_ls_rbl";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn18.FillWeight = 70F;
            this.dataGridViewTextBoxColumn18.HeaderText = "Q<sub> W,dis,ls,rbl</sub>";
            this.dataGridViewTextBoxColumn18.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn18.ToolTipText = "Iskoristivi toplinski gubici podsustav razvoda koji se vraćaju u grijani prostor " +
    "[kWh]";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn19.FillWeight = 70F;
            this.dataGridViewTextBoxColumn19.HeaderText = "V<sub> </sub>";
            this.dataGridViewTextBoxColumn19.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn19.ToolTipText = "Volumni protok u cirkulacijskoj petlji [m3/h]";
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn23.FillWeight = 70F;
            this.dataGridViewTextBoxColumn23.HeaderText = "p<sub> hydr</sub>";
            this.dataGridViewTextBoxColumn23.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn23.ToolTipText = "Projektna hidraulička snaga [W]";
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.dataGridViewTextBoxColumn24.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn24.FillWeight = 70F;
            this.dataGridViewTextBoxColumn24.HeaderText = "f<sub> eff</sub>";
            this.dataGridViewTextBoxColumn24.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn24.ToolTipText = "Faktor učinkovitosti  [-]";
            // 
            // e_pmp_eff
            // 
            this.e_pmp_eff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.e_pmp_eff.DefaultCellStyle = dataGridViewCellStyle14;
            this.e_pmp_eff.FillWeight = 70F;
            this.e_pmp_eff.HeaderText = "e<sub> pmp,eff</sub>";
            this.e_pmp_eff.MinimumWidth = 70;
            this.e_pmp_eff.Name = "e_pmp_eff";
            this.e_pmp_eff.ReadOnly = true;
            this.e_pmp_eff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.e_pmp_eff.ToolTipText = "Faktor energetskog utroška [-]";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn20.DataPropertyName = "StrW_dis_aux";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn20.FillWeight = 70F;
            this.dataGridViewTextBoxColumn20.HeaderText = "W<sub> W,dis,aux</sub>";
            this.dataGridViewTextBoxColumn20.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn20.ToolTipText = "Pomoćna energija podsustava razvoda [kWh]";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn21.DataPropertyName = "StrQ_dis_aux_rvd";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn21.FillWeight = 75F;
            this.dataGridViewTextBoxColumn21.HeaderText = "Q<sub> W,dis,aux,rvd</sub>";
            this.dataGridViewTextBoxColumn21.MinimumWidth = 75;
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn21.ToolTipText = "Vraćena pomoćna energija [kWh]";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn22.DataPropertyName = "StrQ_dis_aux_rbl";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewTextBoxColumn22.FillWeight = 70F;
            this.dataGridViewTextBoxColumn22.HeaderText = "Q<sub> W,dis,aux,rbl</sub>";
            this.dataGridViewTextBoxColumn22.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn22.ToolTipText = "Iskoristiva pomoćna energija [kWh]";
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn25.DataPropertyName = "StrQ_dis_in";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.dataGridViewTextBoxColumn25.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn25.FillWeight = 70F;
            this.dataGridViewTextBoxColumn25.HeaderText = "Q<sub> W,dis,in</sub>";
            this.dataGridViewTextBoxColumn25.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn25.ToolTipText = "Energija na ulazu u podsustav razvoda [kWh]";
            // 
            // FrmPodsustavRazvodaPTV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 550);
            this.Controls.Add(this.dgvPodsustaviRazvodaPTV);
            this.Controls.Add(this.lblRazvod);
            this.Name = "FrmPodsustavRazvodaPTV";
            this.Text = "Podsustavi razvoda PTV";
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.lblRazvod, 0);
            this.Controls.SetChildIndex(this.dgvPodsustaviRazvodaPTV, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviRazvodaPTV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblRazvod;
        /// <summary>
        /// comDataGridView shows its EmptyMessage text, set in InitializeComponent, when it has no
        /// rows.
        /// </summary>
        private SharedUI.comDataGridView dgvPodsustaviRazvodaPTV;
        /// <summary>
        /// Cell index 0: the month name, or the total label on a yearly row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn mjesec;
        /// <summary>
        /// Cell index 1, the first value column. The fields below follow the column order only by
        /// their designer names, not their numbers, so the AddRange list is the reference for
        /// indexes.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_dis_ls_nc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        /// <summary>
        /// Together with the next two columns, this holds cell indexes 10 to 12, the three cells
        /// left blank on every yearly total row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn e_pmp_eff;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        /// <summary>
        /// Cell index 16, the last column, filled from Q_W_dis_in_m.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        #endregion // Designer code


    }
}
