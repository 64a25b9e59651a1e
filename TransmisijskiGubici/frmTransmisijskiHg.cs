/*
 * Shows the active zone's ground heat-loss entries in one grid and twelve monthly rows in the
 * other, each row holding the heat flow and the ground transfer coefficient. It also hands the
 * zone's transmission-loss object to the property grid through Properties. Both grids are reloaded
 * when the form loads, each time it becomes visible, and when the active zone changes while it is
 * visible. SelectedTransmisijskiGubitak is looked up again on every read, so each refresh follows
 * the current active zone.
 */
using System;
using System.Windows.Forms;
using Basics;
using SharedUI;
using Proracuni.Zone;
using BasicLibrary;
using Proracuni;
using Proracuni.TransmisijskiGubici;
using Proracuni.PrijenosToplinePrekoTla;

namespace TransmisijskiGubici {
    [EnergetskiCertifikatVisibleAttribute(false), GlavniProjektVisibleAttribute(true)]
    public partial class frmTransmisijskiHg : CommonFormElements 
    {
        #region Construction

        public frmTransmisijskiHg(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            formSetUp(uiTransmisijskiGubici);
        }

        public frmTransmisijskiHg(uiTransmisijskiGubici uiTransmisijskiGubici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiTransmisijskiGubici); 
        }

        /// <summary>
        /// The order matters: InitializeComponent creates the grids and attaches the Load handler,
        /// so the OnLoad call after it can fill them, and SetMaxWidth needs the five grid columns
        /// to exist.
        /// </summary>
        private void formSetUp(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            ui = uiTransmisijskiGubici;
            ChildForm = this;

            InitializeComponent();
            this.OnLoad(null);
            SetMaxWidth();
        }

        protected override void SubscribeEvents() 
        {
            base.SubscribeEvents();
            FormSelected += new EventHandler(FrmTransmisijskiHg_FormSelected);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            FormSelected -= new EventHandler(FrmTransmisijskiHg_FormSelected);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
        }

        /// <summary>
        /// Null when the collection has no entry for the active zone; the monthly grid then stays
        /// empty.
        /// </summary>
        public TransmisijskiGubitak SelectedTransmisijskiGubitak
        {
            get { return TransmisijskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores a width value in the Tag of each of the five columns, in display order: #, type,
        /// floor, U, Hg.
        /// </summary>
        private void SetMaxWidth() {
            dgvGubiciTlo.Columns[0].Tag = 40;
            dgvGubiciTlo.Columns[1].Tag = 300;
            dgvGubiciTlo.Columns[2].Tag = 400;
            dgvGubiciTlo.Columns[3].Tag = 120;
            dgvGubiciTlo.Columns[4].Tag = 120;
        }

        public override void RefreshFormData() {
            base.RefreshFormData();
        }

        private void FillDgvMjesecniPodaci() {
            dgvMjesecniPodaci.Rows.Clear();

            if (SelectedTransmisijskiGubitak != null) {
                string[][] mjesecniPodaci = GetMjesecniPodaci();
                string[] rowValues = null;
                
                dgvMjesecniPodaci.Rows.Clear();

                for (int i = 0; i < 12; i++) {
                    rowValues = mjesecniPodaci[i];

                    if (rowValues != null) {
                        dgvMjesecniPodaci.Rows.Add(rowValues);
                        dgvMjesecniPodaci.Rows[i].HeaderCell.Value = SharedGlobals.GetRomanNumeral(i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a non-null SelectedTransmisijskiGubitak, and Fi_m_g and HgmH must each have at
        /// least 12 entries. Each value is formatted with two decimals in the current culture, so
        /// 1234.5 becomes "1234.50".
        /// </summary>
        public string[][] GetMjesecniPodaci()
        {
            string[][] _mjesecniPodaci = new string[12][];

            for (int i = 0; i < 12; i++)
            {
                _mjesecniPodaci[i] = new string[]
                {
                    string.Format("{0:0.00}", SelectedTransmisijskiGubitak.Fi_m_g[i]),
                    string.Format("{0:0.00}", SelectedTransmisijskiGubitak.HgmH[i])
                };
            }

            return _mjesecniPodaci;
        }

        #endregion

        #region Events

        /// <summary>
        /// Columns are resized only while this form is the current one, but the splitter is reset
        /// to 200 on every resize.
        /// </summary>
        private void frmTransmisijskiHg_Resize(object sender, EventArgs e)
        {
            if ((SharedUI.CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHg))
            {
                ResizeComponents.ResizeDataGridView(dgvGubiciTlo);
            }
            splitContainer1.SplitterDistance = 200;
        }

        private void frmTransmisijskiHg_Load(object sender, EventArgs e)
        {
            dgvGubiciTlo.DataSource = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);

            FillDgvMjesecniPodaci();
        }

        private void frmTransmisijskiHg_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                dgvGubiciTlo.DataSource = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);

                FillDgvMjesecniPodaci();
                splitContainer1.SplitterDistance = 200;
                Properties = SelectedTransmisijskiGubitak;
            }

            // The category request and the shared notification are raised both when the form is
            // shown and when it is hidden.
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("03. Gubici - HG", null);

            SharedEvents.OnTransmisijskiGubiciFormsVisibleChanged(this, null);
        }

        private void FrmTransmisijskiHg_FormSelected(object sender, EventArgs e)
        {
            Properties = SelectedTransmisijskiGubitak;
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("03. Gubici - HG", null);
        }

        /// <summary>
        /// Hidden forms ignore the change; the Load and VisibleChanged handlers reload the data
        /// when the form is shown again.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                //if current form is selected, refresh properties
                if (CurrentForm == this)
                    Properties = SelectedTransmisijskiGubitak;

                dgvGubiciTlo.DataSource = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);

                FillDgvMjesecniPodaci();
            }
        }

        #endregion
    }
}
