/*
 * Shows the transmission-loss results for the active zone. The selected TransmisijskiGubitak is
 * bound to the property grid, and dgvSatniPodaci shows a 24-hour table for the month picked in
 * cmbMjeseci. Form selection, becoming visible, a change of active zone and a recalculation each
 * run the same refresh: update property visibility, assign Properties, then refill the grid. The
 * hourly table is built only when the project's ChkCertifikat flag is off; otherwise the grid is
 * hidden.
 */
using Basics;
using BasicLibrary;
using Proracuni;
using Proracuni.ProjectNew;
using Proracuni.TransmisijskiGubici;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Windows.Forms;

namespace TransmisijskiGubici
{
    [EnergetskiCertifikatVisible(true)]
    [GlavniProjektVisible(true)]
    public partial class frmTransmisijskiGubici : CommonFormElements
    {        
        public frmTransmisijskiGubici(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            formSetUp(uiTransmisijskiGubici);
        }

        /// <summary>
        /// Stores the page position before formSetUp runs, so the values are in place when OnLoad
        /// is called.
        /// </summary>
        public frmTransmisijskiGubici(uiTransmisijskiGubici uiTransmisijskiGubici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiTransmisijskiGubici);
        }

        /// <summary>
        /// Assigns ui and ChildForm before InitializeComponent and the direct OnLoad(null) call.
        /// </summary>
        private void formSetUp(uiTransmisijskiGubici uiTransmisijskiGubici)
        {
            ui = uiTransmisijskiGubici;
            ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        /// <summary>
        /// Handlers attach to the object SelectedTransmisijskiGubitak returns at this moment, so
        /// unsubscribing detaches from whatever zone is active at that later time.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            FormSelected += FrmTransmisijskiGubici_FormSelected;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            SelectedTransmisijskiGubitak.ErrorsListChanged += SelectedTransmisijskiGubitak_ErrorsListChanged;
            SelectedTransmisijskiGubitak.ProracunChanged += SelectedTransmisijskiGubitak_ProracunChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            FormSelected -= FrmTransmisijskiGubici_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            SelectedTransmisijskiGubitak.ErrorsListChanged -= SelectedTransmisijskiGubitak_ErrorsListChanged;
            SelectedTransmisijskiGubitak.ProracunChanged -= SelectedTransmisijskiGubitak_ProracunChanged;
        }

        /// <summary>
        /// Looked up again on every access from the active zone. The "as" cast passes null when
        /// ActiveZona is not a Zona.
        /// </summary>
        public TransmisijskiGubitak SelectedTransmisijskiGubitak
        {
            get
            {
                return TransmisijskiGubitakCollection.Instance.GetObjectByZone(
                            SharedGlobals.Instance.ActiveZona as Zona);
            }
        }

        private bool PrikaziIzracune
        {
            get
            {
                return !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            }
        }

        /// <summary>
        /// indexMjesec is the combo index, so 0 is Siječanj and 11 is Prosinac. The grid is cleared
        /// first so the rows of a previous month or zone never remain.
        /// </summary>
        private void FillDgvMjesecniPodaci(int indexMjesec)
        {
            if (PrikaziIzracune)
            {
                dgvSatniPodaci.Rows.Clear();
                if (SelectedTransmisijskiGubitak != null)
                {
                    var karDanPodaci = GetKarakteristicanDanPodaci(indexMjesec);
                    string[] vs = null;
                    dgvSatniPodaci.Rows.Clear();
                    for (int i = 0; i < 24; i++)
                    {
                        vs = karDanPodaci[i];
                        dgvSatniPodaci.Rows.Add(vs);
                        // Row headers show the hour, 0 to 23.
                        dgvSatniPodaci.Rows[i].HeaderCell.Value = i.ToString();
                    }
                }
            }
            // Set on every call, so the grid is hidden whenever the hourly results are not shown.
            dgvSatniPodaci.Visible = PrikaziIzracune;
        }

        /// <summary>
        /// Callers must ensure a TransmisijskiGubitak is selected. Each of the 24 rows holds eight
        /// strings in the grid's column order. The three coefficient strings repeat on every hour,
        /// while outdoor temperature and hourly energies vary.
        /// </summary>
        public string[][] GetKarakteristicanDanPodaci(int indexMjesec)
        {
            string[][] karDanPodaci = new string[24][];
            float te, ti;
            // For this heating type the zone's Ti is used as the heating temperature; otherwise
            // the heating set-point is used.
            if (SelectedTransmisijskiGubitak.Zona.TipGrijanja == Zona.TipGrijanjaEnum.KontinuiranoGrijanjeNegrijaniProstori)
            {
                ti = SelectedTransmisijskiGubitak.Zona.Ti;
            }
            else 
            {
                ti = SelectedTransmisijskiGubitak.Zona.Theta_int_set_H;
            }
            float ti_C = SelectedTransmisijskiGubitak.Zona.Ti_C;
            for (int i = 0; i < 24; i++)
            {
                // Hourly outdoor temperature comes from the project city's table, indexed by month
                // and then hour.
                te = logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];
                // Values are formatted with two decimals, so 21.456 becomes 21.46.
                karDanPodaci[i] = new string[] { SelectedTransmisijskiGubitak.StrH_tr_w, SelectedTransmisijskiGubitak.StrH_tr_op, SelectedTransmisijskiGubitak.StrH_tr, String.Format("{0:0.00}", te), String.Format("{0:0.00}", ti), String.Format("{0:0.00}", ti_C), String.Format("{0:0.00}", SelectedTransmisijskiGubitak.Q_tr_H_Satni[indexMjesec][i]), String.Format("{0:0.00}", SelectedTransmisijskiGubitak.Q_tr_C_Satni[indexMjesec][i]) };
            }
            return karDanPodaci;
        }

        private void FrmTransmisijskiGubici_FormSelected(object sender, EventArgs e)
        {
            // Visibility is refreshed before Properties is assigned, so the property grid receives
            // the updated visibility.
            SelectedTransmisijskiGubitak?.RefreshPropertiesVisibility();
            Properties = SelectedTransmisijskiGubitak;
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("01. Osnovni podaci", null);
            FillDgvMjesecniPodaci(cmbMjeseci.SelectedIndex);
        }

        private void FrmTransmisijskiGubici_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SelectedTransmisijskiGubitak?.RefreshPropertiesVisibility();
                Properties = SelectedTransmisijskiGubitak;
                BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("01. Osnovni podaci", null);
                FillDgvMjesecniPodaci(cmbMjeseci.SelectedIndex);
            }
            // Raised on every visibility change, whether the form is shown or hidden.
            SharedEvents.OnTransmisijskiGubiciFormsVisibleChanged(this, null);
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Only the visible, current form rebuilds, so hidden pages ignore zone switches.
            if (Visible && CommonFormElementsAbstract.CurrentForm == this)
            {
                SelectedTransmisijskiGubitak?.RefreshPropertiesVisibility();
                Properties = SelectedTransmisijskiGubitak;
                FillDgvMjesecniPodaci(cmbMjeseci.SelectedIndex);
            }
        }

        private void SelectedTransmisijskiGubitak_ErrorsListChanged(object sender, EventArgs e)
        {
            var ui = CommonFormElementsAbstract.CurrentForm;
        }

        private void SelectedTransmisijskiGubitak_ProracunChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                SelectedTransmisijskiGubitak.RefreshPropertiesVisibility();
                Properties = SelectedTransmisijskiGubitak;
                FillDgvMjesecniPodaci(cmbMjeseci.SelectedIndex);
            }
        }

        private void frmTransmisijskiGubici_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the month rebuilds the hourly table for the new index.
        /// </summary>
        private void cmbMjeseci_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDgvMjesecniPodaci(cmbMjeseci.SelectedIndex);
        }
    }
}
