using BasicLibrary;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.ToplinskiGubici;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Windows.Forms;

namespace ToplinskiGubici
{
    [EnergetskiCertifikatVisible(false)]
    [GlavniProjektVisible(true)]
    public partial class frmToplinskiTransmisijskiGubici : CommonFormElements
    {
        public frmToplinskiTransmisijskiGubici(uiToplinskiGubici uiToplinskiGubici)
        {
            formSetUp(uiToplinskiGubici);
        }

        public frmToplinskiTransmisijskiGubici(uiToplinskiGubici uiToplinskiGubici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiToplinskiGubici);
        }

        private void formSetUp(uiToplinskiGubici uiToplinskiGubici)
        {
            ui = uiToplinskiGubici;
            ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            FormSelected += FrmToplinskiTransmisijskiGubici_FormSelected;
            ToplinskiGubitakCollection.ProracunChanged += ToplinskiGubitakCollection_ProracunChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            FormSelected -= FrmToplinskiTransmisijskiGubici_FormSelected;
            ToplinskiGubitakCollection.ProracunChanged -= ToplinskiGubitakCollection_ProracunChanged;
        }

        public ToplinskiGubitak SelectedToplinskiGubitak => ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);

        /// <summary>
        /// Mjesečni koeficijenti transmisijske izmjene topline zone za grijanje i hlađenje [W/K].
        /// </summary>
        private void OsvjeziTransmisijskeGubitke()
        {
            dgvTransmisijskiGubici.Rows.Clear();
            if (SelectedToplinskiGubitak != null && SelectedToplinskiGubitak.TransmisijskiGubitak != null)
            {
                for (int i = 0; i < 12; i++)
                {
                    dgvTransmisijskiGubici.Rows.Add(new string[] {
                        MjesecCollection.Instance[i].Naziv,
                        string.Format("{0:0.00}", SelectedToplinskiGubitak.TransmisijskiGubitak.HtrmH[i]),
                        string.Format("{0:0.00}", SelectedToplinskiGubitak.TransmisijskiGubitak.HtrmC[i]) });
                }
                dgvTransmisijskiGubici.ClearSelection();
            }
        }

        private void PrikaziGubitak()
        {
            if (SelectedToplinskiGubitak == null) { return; }
            SelectedToplinskiGubitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiGubitak;
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested(ToplinskiGubitak.catTransmisijskiGubici, null);
            OsvjeziTransmisijskeGubitke();
        }

        private void frmToplinskiTransmisijskiGubici_Load(object sender, EventArgs e)
        {
            PrikaziGubitak();
        }

        private void frmToplinskiTransmisijskiGubici_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                PrikaziGubitak();
            }
            SharedEvents.OnToplinskiGubiciFormsVisibleChange(this, null);
        }

        private void FrmToplinskiTransmisijskiGubici_FormSelected(object sender, EventArgs e)
        {
            PrikaziGubitak();
            ui.OnPropertiesChanged();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                PrikaziGubitak();
            }
        }

        private void ToplinskiGubitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            OsvjeziTransmisijskeGubitke();
        }
    }
}
