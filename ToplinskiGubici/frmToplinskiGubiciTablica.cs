using BasicLibrary;
using Basics;
using Proracuni.ToplinskiGubici;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Windows.Forms;

namespace ToplinskiGubici
{
    /// <summary>
    /// Shared by the heat loss screens that show one table of the active zone's heat loss: the loss
    /// goes to the property grid and the screen fills its table (Osvjezi) again when the zone, the
    /// screen or the calculation changes.
    /// </summary>
    public abstract class frmToplinskiGubiciTablica : CommonFormElements
    {
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            FormSelected += FrmToplinskiGubiciTablica_FormSelected;
            ToplinskiGubitakCollection.ProracunChanged += ToplinskiGubitakCollection_ProracunChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            FormSelected -= FrmToplinskiGubiciTablica_FormSelected;
            ToplinskiGubitakCollection.ProracunChanged -= ToplinskiGubitakCollection_ProracunChanged;
        }

        public ToplinskiGubitak SelectedToplinskiGubitak => ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);

        /// <summary>
        /// Fills the screen's table from SelectedToplinskiGubitak.
        /// </summary>
        protected abstract void Osvjezi();

        /// <summary>
        /// Runs after the loss goes to the property grid, before the table is filled.
        /// </summary>
        protected virtual void PrikazanUPropertyGridu()
        {
        }

        private void PrikaziGubitak()
        {
            if (SelectedToplinskiGubitak == null) { return; }
            SelectedToplinskiGubitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiGubitak;
            PrikazanUPropertyGridu();
            Osvjezi();
        }

        protected void frmToplinskiGubiciTablica_Load(object sender, EventArgs e)
        {
            PrikaziGubitak();
        }

        protected void frmToplinskiGubiciTablica_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                PrikaziGubitak();
            }
            SharedEvents.OnToplinskiGubiciFormsVisibleChange(this, null);
        }

        private void FrmToplinskiGubiciTablica_FormSelected(object sender, EventArgs e)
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
            Osvjezi();
        }
    }
}
