/*
 * Shows the cooling distribution subsystems of the active thermotechnical system in a read-only
 * grid, with twelve monthly rows and one bold total row per subsystem, and passes the selected
 * subsystem to the inherited Properties member. RefreshData rebuilds the grid from
 * PodsustavRazvodaHladenjaCollection and tags every row with its subsystem. RefreshPropertyGrid
 * then reads the current row's Tag back into SelectedPodsustavRazvoda. VisibleChanged and the
 * global events (active zone, active system, collection add and remove, recalculation) all call
 * RefreshData and then RefreshPropertyGrid, and the global handlers act only while this form is
 * CurrentForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja;
using SharedUI;

namespace TermotehnickiSustav
{
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(false)]
    public partial class FrmPodsustavRazvodaHladjenje : CommonFormElements
    {
        // members 
        private PodsustavRazvodaHladenja _selectedPodsustavRazvoda;
        /// <summary>
        /// Backing fields for the user controls below. Each stays null until its property is first
        /// read, then is kept for the life of the form.
        /// </summary>
        private UcDuljineCjevovoda _ucDuljineCjevovoda;
        private UcAproksimacijaDuljinaCjevovoda _ucKarakteristikeCjevovoda;
        private UcKalkulatorKoefToplGubiciCijevi _ucDuljinskiKoeficijenti;

        // constructors
        public FrmPodsustavRazvodaHladjenje(uiSustavHladjenja uiSustavHladjenja)
        {
            formSetUp(uiSustavHladjenja);
        }

        /// <summary>
        /// formIndex and formCount are assigned before formSetUp, so they already hold these values
        /// while InitializeComponent and OnLoad run. The one-argument constructor leaves them
        /// untouched.
        /// </summary>
        public FrmPodsustavRazvodaHladjenje(uiSustavHladjenja uiSustavHladjenja, Int32 formIndex, Int32 formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiSustavHladjenja);
        }

        private void formSetUp(uiSustavHladjenja uiSustavHladjenja)
        {
            // ui and ChildForm are set before the controls are built. OnLoad(null) runs after
            // InitializeComponent, so the grid already exists when it is reached.
            ui = uiSustavHladjenja;
            ChildForm = this;

            InitializeComponent();

            // call on load method
            OnLoad(null);
        }

        // events handling     
        protected override void SubscribeEvents()
        {
            // call method from base
            base.SubscribeEvents();

            // Handle form events            
            VisibleChanged += FrmPodsustavRazvodaHladjenje_FormSelected;
            // These events belong to static or singleton objects, which keep a reference to this
            // form until UnSubscribeEvents removes the handler. Any subscription added here needs
            // its matching removal there.
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            PodsustavRazvodaHladenjaCollection.                Instance.ObjectAdded += HladenjePodsustavRazvodaCollection_ObjectAdded;
            PodsustavRazvodaHladenjaCollection.                Instance.ObjectRemoved += HladenjePodsustavRazvodaCollection_ObjectRemoved;
            PodsustavRazvodaHladenjaCollection.ProracunChanged += PodsustavRazvodaCollection_ProracunChanged;
            SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;
        }

        protected override void UnSubscribeEvents()
        {
            // call method from base
            base.UnSubscribeEvents();

            // Handle form events              
            VisibleChanged -= FrmPodsustavRazvodaHladjenje_FormSelected;
            // Mirrors SubscribeEvents one for one. A handler left attached would keep running on
            // global events after this form stops listening.
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            PodsustavRazvodaHladenjaCollection.                Instance.ObjectAdded -= HladenjePodsustavRazvodaCollection_ObjectAdded;
            PodsustavRazvodaHladenjaCollection.                Instance.ObjectRemoved -= HladenjePodsustavRazvodaCollection_ObjectRemoved;
            PodsustavRazvodaHladenjaCollection.ProracunChanged -= PodsustavRazvodaCollection_ProracunChanged;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= ActiveTermotehnickiSustav_Changed;
        }

        // properties        
        public PodsustavRazvodaHladenja SelectedPodsustavRazvoda
        {
            get { return _selectedPodsustavRazvoda; }
            set
            {
                // After a new value is stored, RefreshPropertyGrid re-reads the grid's current row
                // and assigns its Tag back through this setter. When that Tag equals the stored
                // value, this check ends the nested call; without the check the setter and
                // RefreshPropertyGrid would call each other repeatedly.
                if (_selectedPodsustavRazvoda != value)
                {
                    _selectedPodsustavRazvoda = value;
                    RefreshPropertyGrid();
                }
            }
        }
        public UcDuljineCjevovoda UcDuljineCjevovoda
        {
            get
            {
                // Created on first access and reused afterwards. This form never disposes it.
                if (_ucDuljineCjevovoda == null)
                {
                    _ucDuljineCjevovoda = new UcDuljineCjevovoda();
                }
                return _ucDuljineCjevovoda;
            }
        }
        public UcAproksimacijaDuljinaCjevovoda UcKarakteristikeCjevovoda
        {
            get
            {
                if (_ucKarakteristikeCjevovoda == null)
                {
                    _ucKarakteristikeCjevovoda = new UcAproksimacijaDuljinaCjevovoda();
                }
                return _ucKarakteristikeCjevovoda;
            }
        }

        public UcKalkulatorKoefToplGubiciCijevi UcDuljinskiKoeficijenti 
        {
            get 
            { 
                if (_ucDuljinskiKoeficijenti == null)
                {
                    _ucDuljinskiKoeficijenti = new UcKalkulatorKoefToplGubiciCijevi();
                }
                return _ucDuljinskiKoeficijenti;
            }
        }

        /// <summary>
        /// Exposes the grid under the base DataGridView type, so callers can read it without
        /// depending on SharedUI.comDataGridView.
        /// </summary>
        public DataGridView DGVPodsustaviRazvoda
        {
            get { return dgvPodsustaviRazvoda; }
        }

        //methods
        public void RefreshData()
        {
            // clear dgv
            dgvPodsustaviRazvoda.Rows.Clear();

            // get current thermotehnical system            
            var termotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;

            // get subsystems
            var podsustaviRazvoda = PodsustavRazvodaHladenjaCollection.Instance.GetList<PodsustavRazvodaHladenja>().
                FindAll(podsustavRazvoda => podsustavRazvoda.SustavHladenja != null && podsustavRazvoda.SustavHladenja.TermotehnickiSustav == termotehnickiSustav);
           
            // fill rows            
            var values = new String[14];

            // Each subsystem adds 12 monthly rows plus one total row. For example, two matching
            // subsystems give 2 × 13 = 26 rows. Every monthly array read below must hold at least
            // 12 entries, or the indexer throws.
            foreach (var podsustavRazvoda in podsustaviRazvoda)
            {
                for (var i = 0; i < 12; i++)
                {
                    // Id and Naziv repeat on every monthly row. The month name comes from
                    // MjesecCollection by the same index i, from 0 to 11, that is used for the
                    // value arrays.
                    values[0] = podsustavRazvoda.Id.ToString();
                    values[1] = MjesecCollection.Instance[i].Naziv;
                    values[2] = podsustavRazvoda.Naziv;
                    values[3] = string.Format("{0:0.00}", podsustavRazvoda.Q_C_dis_out_m [i]);
                    // T_uk_C is shown with no decimals, Beta_C_dis_m and E_C_dis_m with four, and
                    // all other columns with two.
                    values[4] = string.Format("{0:0}"   , podsustavRazvoda.T_uk_C       [i]);
                    values[5] = string.Format("{0:0.0000}", podsustavRazvoda.Beta_C_dis_m[i]);
                    values[6] = string.Format("{0:0.00}", podsustavRazvoda.Q_C_gen_out_m[i]);
                    values[7] = string.Format("{0:0.00}", podsustavRazvoda.Q_C_dis_ls_m [i]);
                    values[8] = string.Format("{0:0.00}", podsustavRazvoda.Q_C_dis_rbl_m[i]);
                    values[9] = string.Format("{0:0.0000}", podsustavRazvoda.E_C_dis_m[i]);
                    values[10] = string.Format("{0:0.00}", podsustavRazvoda.W_C_dis_aux_m[i]);
                    values[11] = string.Format("{0:0.00}", podsustavRazvoda.Q_C_dis_aux_rvd_m[i]);
                    values[12] = string.Format("{0:0.00}", podsustavRazvoda.Q_C_dis_aux_rbl_m[i]);
                    values[13] = string.Format("{0:0.00}", podsustavRazvoda.Q_C_dis_in_m[i]);
                    
                    // Rows.Add takes the cell values from the array at the time of the call, so
                    // the single values array can be overwritten for the next row. The row just
                    // added is the last one, which is why Count - 1 locates it for the Tag.
                    dgvPodsustaviRazvoda.Rows.Add(values);
                    dgvPodsustaviRazvoda.Rows[dgvPodsustaviRazvoda.Rows.Count - 1].Tag = podsustavRazvoda;
                }

                // total row
                values[0] = "";
                // The total row leaves Id and Naziv blank and puts the label in the month column.
                values[1] = "UKUPNO";
                values[2] = "";
                // Energy-type columns are totalled with IzracunajUkupnuVrijednost(…, true).
                // Beta_C_dis_m and E_C_dis_m use IzracunajProsjecnuVrijednost(…, false) instead,
                // so their total-row cells hold the value that call returns rather than a sum.
                values[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.Q_C_dis_out_m, true));
                values[4] = string.Format("{0:0}"   , SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.T_uk_C,        true));
                values[5] = string.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(podsustavRazvoda.Beta_C_dis_m, false));
                values[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.Q_C_gen_out_m, true));
                values[7] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.Q_C_dis_ls_m, true));
                values[8] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.Q_C_dis_rbl_m, true));
                values[9] = string.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(podsustavRazvoda.E_C_dis_m, false));
                values[10] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.W_C_dis_aux_m, true));
                values[11] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.Q_C_dis_aux_rvd_m, true));
                values[12] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.Q_C_dis_aux_rbl_m, true));
                values[13] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(podsustavRazvoda.Q_C_dis_in_m, true));

                dgvPodsustaviRazvoda.Rows.Add(values);
                // The total row carries the same subsystem Tag, so selecting it shows the same
                // object as any of its monthly rows. Its bold Font is built from the grid's
                // current font.
                dgvPodsustaviRazvoda.Rows[dgvPodsustaviRazvoda.Rows.Count - 1].Tag = podsustavRazvoda;
                dgvPodsustaviRazvoda.Rows[dgvPodsustaviRazvoda.Rows.Count - 1].DefaultCellStyle.Font = new Font(dgvPodsustaviRazvoda.Font, FontStyle.Bold);
            }
            
        }

        private void RefreshPropertyGrid()
        {
            // get selected row
            PodsustavRazvodaHladenja selectedPodsustavRazvoda = null;
            // CurrentRow is null when the grid is empty, for example when no subsystem matches the
            // active system. In that case both SelectedPodsustavRazvoda and Properties become
            // null.
            if (dgvPodsustaviRazvoda.CurrentRow != null)
            {
                selectedPodsustavRazvoda = dgvPodsustaviRazvoda.CurrentRow.Tag as PodsustavRazvodaHladenja;
            }

            SelectedPodsustavRazvoda = selectedPodsustavRazvoda;
            if (SelectedPodsustavRazvoda != null)
            {
                // HandlePropertiesVisibility runs before the object is handed to Properties, so
                // the property display receives it already adjusted.
                SelectedPodsustavRazvoda.HandlePropertiesVisibility();
            }

            Properties = SelectedPodsustavRazvoda;
        }

        private void FrmPodsustavRazvodaHladjenje_FormSelected(object sender, EventArgs e)
        {
            // VisibleChanged fires when the form is shown and also when it is hidden, and this
            // handler has no CurrentForm check. The grid is therefore rebuilt in both cases.
            RefreshData();
            RefreshPropertyGrid();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Refreshing is skipped while another form is current; this form rebuilds through its
            // VisibleChanged handler when its visibility changes.
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }

        private void HladenjePodsustavRazvodaCollection_ObjectAdded(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                // The guard avoids indexing row -1 when no subsystem matches. The last row is the
                // total row of the last subsystem in the list, and its Tag decides what
                // RefreshPropertyGrid shows.
                if (dgvPodsustaviRazvoda.Rows.Count > 0)
                {
                    if (dgvPodsustaviRazvoda.CurrentCell != null)
                    {
                        // Moves the current cell to the last row but keeps the same column index.
                        // The row must be current, not just selected, because RefreshPropertyGrid
                        // reads CurrentRow.
                        dgvPodsustaviRazvoda.CurrentCell = dgvPodsustaviRazvoda.Rows[dgvPodsustaviRazvoda.Rows.Count - 1].Cells[dgvPodsustaviRazvoda.CurrentCell.ColumnIndex];
                    }
                    dgvPodsustaviRazvoda.Rows[dgvPodsustaviRazvoda.Rows.Count - 1].Selected = true;
                }
                RefreshPropertyGrid();
            }
        }

        private void HladenjePodsustavRazvodaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                if (dgvPodsustaviRazvoda.Rows.Count > 0)
                {
                    // Only the selection is moved here; the current cell stays where RefreshData
                    // left it. RefreshPropertyGrid follows CurrentRow, not this selection.
                    dgvPodsustaviRazvoda.Rows[dgvPodsustaviRazvoda.Rows.Count - 1].Selected = true;
                }
                RefreshPropertyGrid();
            }
        }

        private void PodsustavRazvodaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }

        private void dgvPodsustaviRazvoda_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Selection changes during the LOADING state are ignored. The comparison first avoids
            // assigning an unchanged subsystem, since each real assignment rebuilds the property
            // display.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.LOADING)
            {
                if (dgvPodsustaviRazvoda.SelectedRows.Count > 0)
                {
                    if (SelectedPodsustavRazvoda != dgvPodsustaviRazvoda.SelectedRows[0].Tag as PodsustavRazvodaHladenja)
                    {
                        SelectedPodsustavRazvoda = dgvPodsustaviRazvoda.SelectedRows[0].Tag as PodsustavRazvodaHladenja;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rule as the cell click handler. The grid uses FullRowSelect with
        /// MultiSelect off, so SelectedRows[0] is the only selected row.
        /// </summary>
        private void dgvPodsustaviRazvoda_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.LOADING)
            {
                if (dgvPodsustaviRazvoda.SelectedRows.Count > 0)
                {
                    if (SelectedPodsustavRazvoda != dgvPodsustaviRazvoda.SelectedRows[0].Tag as PodsustavRazvodaHladenja)
                    {
                        SelectedPodsustavRazvoda = dgvPodsustaviRazvoda.SelectedRows[0].Tag as PodsustavRazvodaHladenja;
                    }
                }
            }
        }

        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }

        private void dgvPodsustaviRazvoda_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
    }
}
