/*
 * Lists twelve monthly rows of the selected heat-loss object's transmission coefficients for
 * heating and cooling. When the form is shown in the property grid, it asks for the transmission
 * category to be expanded. Setup runs InitializeComponent before OnLoad, so the Load handler wired
 * there finds the grid already built.
 */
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
    public partial class frmToplinskiTransmisijskiGubici : frmToplinskiGubiciTablica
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

        /// <summary>
        /// Mjesečni koeficijenti transmisijske izmjene topline zone za grijanje i hlađenje [W/K].
        /// </summary>
        protected override void Osvjezi()
        {
            dgvTransmisijskiGubici.Rows.Clear();
            // Both the selected object and its TransmisijskiGubitak are checked; if either is
            // null, the grid stays empty after the clear above.
            if (SelectedToplinskiGubitak != null && SelectedToplinskiGubitak.TransmisijskiGubitak != null)
            {
                // The loop runs exactly 12 times, so MjesecCollection.Instance, HtrmH and HtrmC
                // must each hold at least twelve entries, with index 0 as the first row.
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

        protected override void PrikazanUPropertyGridu()
        {
            // Raises the shared request for the property grid to expand the ToplinskiGubitak
            // transmission category, passing no sender or arguments.
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested(ToplinskiGubitak.catTransmisijskiGubici, null);
        }
    }
}
