using BasicLibrary;
using Basics;
using Proracuni.ToplinskiGubici;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Windows.Forms;

namespace ToplinskiGubici
{
    [EnergetskiCertifikatVisible(false)]
    [GlavniProjektVisible(true)]
    public partial class frmOstaliToplinskiGubici : CommonFormElements
    {
        public frmOstaliToplinskiGubici(uiToplinskiGubici uiToplinskiGubici)
        {
            formSetUp(uiToplinskiGubici);
        }

        public frmOstaliToplinskiGubici(uiToplinskiGubici uiToplinskiGubici, int formIndex, int formCount)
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
            FormSelected += FrmOstaliToplinskiGubici_FormSelected;
            ToplinskiGubitakCollection.ProracunChanged += ToplinskiGubitakCollection_ProracunChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            FormSelected -= FrmOstaliToplinskiGubici_FormSelected;
            ToplinskiGubitakCollection.ProracunChanged -= ToplinskiGubitakCollection_ProracunChanged;
        }

        public ToplinskiGubitak SelectedToplinskiGubitak => ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);

        /// <summary>
        /// Gubici kroz granice prema susjednim zonama po mjesecima [MJ], dva mjeseca u retku.
        /// </summary>
        private void OsvjeziGubitkeKrozGranice()
        {
            dgvGubiciKrozGranice.Rows.Clear();
            if (SelectedToplinskiGubitak != null)
            {
                System.Data.DataTable dtbl = SelectedToplinskiGubitak.GetGubiciSuceljeTable();
                foreach (System.Data.DataRow item in dtbl.Rows)
                {
                    dgvGubiciKrozGranice.Rows.Add(new string[] {
                        item[0].ToString(),
                        string.Format("{0:0.00}", Convert.ToDouble(item[1])),
                        item[2].ToString(),
                        string.Format("{0:0.00}", Convert.ToDouble(item[3])) });
                }
                dgvGubiciKrozGranice.ClearSelection();
            }
        }

        private void PrikaziGubitak()
        {
            if (SelectedToplinskiGubitak == null) { return; }
            SelectedToplinskiGubitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiGubitak;
            OsvjeziGubitkeKrozGranice();
        }

        private void frmOstaliToplinskiGubici_Load(object sender, EventArgs e)
        {
            PrikaziGubitak();
        }

        private void frmOstaliToplinskiGubici_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                PrikaziGubitak();
            }
            SharedEvents.OnToplinskiGubiciFormsVisibleChange(this, null);
        }

        private void FrmOstaliToplinskiGubici_FormSelected(object sender, EventArgs e)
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
            OsvjeziGubitkeKrozGranice();
        }
    }
}
