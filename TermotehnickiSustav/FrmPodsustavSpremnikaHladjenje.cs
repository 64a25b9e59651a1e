/*
 * Shows every heat storage tank whose cooling system belongs to the active termotehnicki system as
 * twelve monthly rows plus a bold total row in a read-only grid. The tank of the current row is
 * passed to the property grid through Properties. RefreshData rebuilds all rows by hand and tags
 * each row with its tank, and RefreshPropertyGrid reads that tag back. Both run, in that order,
 * whenever the form's visibility changes and, while this form is the current one, when the active
 * zone or active system changes or the tank collection or its calculation changes.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;
using PropertyGridManager;

using Proracuni;

using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;


namespace TermotehnickiSustav
{
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustavSpremnikaHladjenje : CommonFormElements
    {
        /// <summary>
        /// Tank currently passed to the property grid. RefreshPropertyGrid and the cell-click
        /// handler set it, and it is null when the grid has no current row.
        /// </summary>
        private Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric _selectedPodsustav;
        public Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric SelectedPodsustav
        {
            get { return _selectedPodsustav; }
            set 
            {
                if (_selectedPodsustav != value)
                {
                    _selectedPodsustav = value;
                }
            }
        }

        /// <summary>
        /// RefreshData fills the grid's rows directly rather than through this binding source.
        /// </summary>
        public BindingSource PodsustavSpremnikaCollectionBindingSource
        {
            get { return podsustavSpremnikaCollectionBindingSource; }
        }

        public DataGridView DGVPodsustavSpremnika { get { return dgvPodsustaviSpremnika; } }
        /// <summary>
        /// Leaves formIndex and formCount untouched. The overload below sets them before setup.
        /// </summary>
        public FrmPodsustavSpremnikaHladjenje(uiSustavHladjenja uiSustavHladjenja)
        {
            formSetUp(uiSustavHladjenja);
        }
        public FrmPodsustavSpremnikaHladjenje(uiSustavHladjenja uiSustavHladjenja, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiSustavHladjenja);
        }
        /// <summary>
        /// ui and ChildForm are assigned before InitializeComponent, and OnLoad is called directly
        /// with null arguments only after the controls exist, so the base loading logic finds the
        /// grid already created.
        /// </summary>
        private void formSetUp(uiSustavHladjenja uiSustavHladjenja)
        {
            this.ui = uiSustavHladjenja;
            this.ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        /// <summary>
        /// The static events and the collection singleton keep a reference to this form for as long
        /// as these handlers stay attached. Each line here therefore has a matching removal in
        /// UnSubscribeEvents.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            this.VisibleChanged += FrmPodsustavSpremnikaHladjenje_FormSelected;

            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectAdded += AkumulacijskiSpremnikToplineGeneric_Collection_ObjectAdded;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectRemoved += AkumulacijskiSpremnikToplineGeneric_Collection_ObjectRemoved;
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged += AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;
            SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;
        }
        /// <summary>
        /// Must remove exactly the handlers added in SubscribeEvents, or the form keeps receiving
        /// refreshes after it is unsubscribed.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            this.VisibleChanged -= FrmPodsustavSpremnikaHladjenje_FormSelected;

            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectAdded -= AkumulacijskiSpremnikToplineGeneric_Collection_ObjectAdded;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectRemoved -= AkumulacijskiSpremnikToplineGeneric_Collection_ObjectRemoved;
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged -= AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= ActiveTermotehnickiSustav_Changed;
        }

        /// <summary>
        /// Tanks are kept only when SustavHladenja is set and its TermotehnickiSustav equals the
        /// active system cast to TermotehnickiSustav. If that cast gives null, only tanks whose
        /// cooling system has no TermotehnickiSustav match. Each kept tank adds 13 rows, so two
        /// tanks give 26 rows.
        /// </summary>
        private void RefreshData()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            List<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric> pdsSpremnika = AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric>().FindAll(spremnik => spremnik.SustavHladenja != null && spremnik.SustavHladenja.TermotehnickiSustav == termotehnicki);

            this.dgvPodsustaviSpremnika.Rows.Clear();

            // One array is reused for every row. Rows.Add copies its values into the new row's
            // cells, so overwriting the array on the next pass leaves earlier rows unchanged.
            string[] cells = new string[7];

            // theta_st_avg is declared outside the tank loop, so a tank that is neither a cooling nor a DHW
            // tank shows the value left over from the previous tank, or 0 if it is the first.
            double theta_st_avg = 0; int i;
            foreach (Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric spremnik in pdsSpremnika)
            {
                // Month index 0 to 11 addresses both MjesecCollection and every monthly array, so
                // each *_m array needs at least twelve entries.
                for (i = 0; i < 12; i++)
                {
                    if (spremnik is Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineHladenja)
                    {
                        theta_st_avg = (spremnik as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineHladenja).Theta_st_avg;
                    }
                    else if (spremnik is Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplinePTV)
                    {
                        theta_st_avg = (spremnik as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplinePTV).Theta_W_st_avg;
                    }

                    cells[0] = MjesecCollection.Instance[i].Naziv;
                    cells[1] = spremnik.strTip;
                    // The "0.00" format rounds to two decimals, for example 21.456 becomes
                    // "21.46".
                    cells[2] = string.Format("{0:0.00}", spremnik.Theta_e_avg_m[i]);
                    cells[3] = string.Format("{0:0.00}", spremnik.Theta_amb_avg_m[i]);
                    cells[4] = string.Format("{0:0.00}", theta_st_avg);
                    cells[5] = string.Format("{0:0.00}", spremnik.Q_st_ls_m[i]);
                    cells[6] = string.Format("{0:0.00}", spremnik.Q_st_rbl_m[i]);

                    this.dgvPodsustaviSpremnika.Rows.Add(cells);
                    // The Tag links the row to its tank. RefreshPropertyGrid and the cell-click
                    // handler read it back.
                    this.dgvPodsustaviSpremnika.Rows[this.dgvPodsustaviSpremnika.Rows.Count - 1].Tag = spremnik;
                }

                // The total row averages the two temperature arrays and sums the two loss arrays
                // through the SharedGlobals helpers. It repeats the single storage temperature,
                // because that value is not per month.
                cells[0] = "UKUPNO";
                cells[1] = "";
                cells[2] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(spremnik.Theta_e_avg_m, false));
                cells[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(spremnik.Theta_amb_avg_m, false));
                cells[4] = string.Format("{0:0.00}", theta_st_avg);
                cells[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(spremnik.Q_st_ls_m, true));
                cells[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(spremnik.Q_st_rbl_m, true));

                this.dgvPodsustaviSpremnika.Rows.Add(cells);
                // The total row is also tagged, so selecting it shows the same tank as its monthly
                // rows.
                this.dgvPodsustaviSpremnika.Rows[this.dgvPodsustaviSpremnika.Rows.Count - 1].Tag = spremnik;
                this.dgvPodsustaviSpremnika.Rows[this.dgvPodsustaviSpremnika.Rows.Count - 1].DefaultCellStyle.Font = new System.Drawing.Font(this.dgvPodsustaviSpremnika.Font, System.Drawing.FontStyle.Bold);
            }
        }

        /// <summary>
        /// Calls HandlePropertiesVisibility before assigning Properties, so the property grid
        /// receives the tank with its visibility already adjusted. Properties becomes null when no
        /// row is current.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric spremnik = null;
            if (dgvPodsustaviSpremnika.CurrentRow != null)
            {
                spremnik = dgvPodsustaviSpremnika.CurrentRow.Tag as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric;
            }
            this.SelectedPodsustav = spremnik;
            if (SelectedPodsustav != null) SelectedPodsustav.HandlePropertiesVisibility();
            this.Properties = SelectedPodsustav;
        }

        /// <summary>
        /// VisibleChanged fires both when the form is shown and when it is hidden, so the grid is
        /// rebuilt in both cases.
        /// </summary>
        private void FrmPodsustavSpremnikaHladjenje_FormSelected(object sender, EventArgs e)
        {
            RefreshData();
            RefreshPropertyGrid();
        }

        private void dgvPodsustaviSpremnika_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedPodsustav is not changed while the form is loading; outside loading it
            // follows the tank of the grid's current row.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                RefreshPropertyGrid();
            }
        }

        /// <summary>
        /// Only updates SelectedPodsustav. The property grid itself is refreshed by the
        /// SelectionChanged handler.
        /// </summary>
        private void dgvPodsustaviSpremnika_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                if (dgvPodsustaviSpremnika.SelectedRows.Count > 0)
                {
                    // The rows are added by hand, so the tank is read from the row's Tag.
                    SelectedPodsustav = dgvPodsustaviSpremnika.SelectedRows[0].Tag as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric;
                }
            }
        }

        /// <summary>
        /// Refreshes only while this form is the current one. Otherwise the next visibility change
        /// rebuilds the grid when the form is shown.
        /// </summary>
        private void AkumulacijskiSpremnikToplineGeneric_Collection_ObjectAdded(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                this.PodsustavSpremnikaCollectionBindingSource.MoveLast();
                RefreshPropertyGrid();
            }
        }

        private void AkumulacijskiSpremnikToplineGeneric_Collection_ObjectRemoved(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }

        /// <summary>
        /// Same guard as the other handlers: a recalculation changes the monthly values, so the
        /// rows are rebuilt and the selection is read again.
        /// </summary>
        private void AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }
        /// <summary>
        /// A zone change can change which tanks and values apply, so both the rows and the property
        /// grid are refreshed.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }
        /// <summary>
        /// The tank filter in RefreshData compares against the active system, so a change of that
        /// system alters which tanks are listed.
        /// </summary>
        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
                RefreshPropertyGrid();
            }
        }


        /// <summary>
        /// Because a handler is attached, the grid does not show its default error dialog when a
        /// cell value fails to format or parse.
        /// </summary>
        private void dgvPodsustaviSpremnika_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
