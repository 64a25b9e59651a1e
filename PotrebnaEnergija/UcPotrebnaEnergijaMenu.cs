/*
 * Provides a single drop-down menu whose items show the shared FrmPotrebnaEnergija of the
 * uiPotrebnaEnergija singleton on a chosen tab, refresh its hourly calculation, or switch back to
 * the default interface. The constructor subscribes to the static SharedEvents.InterfaceChanged,
 * so DisposeUserControl must be called to unsubscribe before the control is dropped. Otherwise the
 * event keeps the control alive and its handler keeps running. While uiPotrebnaEnergija is the
 * active interface, the close item is enabled only when the form is visible.
 */
using Basics;
using Proracuni;
using Proracuni.PotrebnaEnergija;
using Proracuni.Zone;
using System;
using System.Windows.Forms;
using BasicLibrary;
using PotrebnaEnergija.Properties;

namespace PotrebnaEnergija
{
    public partial class UcPotrebnaEnergijaMenu : UserControl
    {
        #region Constructor

        public UcPotrebnaEnergijaMenu()
        {
            InitializeComponent();
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            SharedEvents.InterfaceChanged += Events_InterfaceChanged;
        }

        private void UnsubscribeEvents()
        {
            SharedEvents.InterfaceChanged -= Events_InterfaceChanged;
        }

        public void DisposeUserControl()
        {
            UnsubscribeEvents();
        }

        #endregion Constructor

        #region Properties

        public ToolStripMenuItem MenuItem
        {
            get { return potrebnaEnergijaToolStripMenuItem; }
            set { potrebnaEnergijaToolStripMenuItem = value; }
        }

        private Proracuni.PotrebnaEnergija.PotrebnaEnergija SelectedPotrebnaEnergija
        {
            get
            {
                return PotrebnaEnergijaCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);
            }
        }

        #endregion Properties

        #region Methods

        #region Private methods

        private void HandleButtonsState()
        {
            // Reading FrmPotrebnaEnergija recreates the form if it was disposed, so after a close
            // this reads a fresh, not yet shown form and disables the item.
            rbtnZatvori.Enabled = uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.Visible;
        }

        #endregion Private methods

        #region Event handlers

        private void rbtnPotrebnaEnergija_Click(object sender, EventArgs e)
        {
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
        }

        private void energijaZaPTVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tab index is set before OnNewFormShowed so the form opens on that tab; the
            // handlers map items to tabs as satni 0, ukupniRezultati 1, PTV 2, faktori 3.
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.TabPotrebnaEnergija.SelectedIndex = 2;
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
        }

        private void satniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.TabPotrebnaEnergija.SelectedIndex = 0;
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
        }

        private void ukupniRezultatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.TabPotrebnaEnergija.SelectedIndex = 1;
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
        }

        private void faktoriIskorištenjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.TabPotrebnaEnergija.SelectedIndex = 3;
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
        }

        private void rbtnZatvori_Click(object sender, EventArgs e)
        {
            // Switches to the default interface instead of closing the form itself.
            Interface.OpenDefaultInterface();
        }

        #region Events from SharedEvents

        private void Events_InterfaceChanged(object sender, EventArgs e)
        {
            // Reacts only while this module's interface is active, so switching among other
            // interfaces never touches or recreates the form through the property.
            if (SharedGlobals.Instance.ActiveUserInterface is uiPotrebnaEnergija)
            {
                HandleButtonsState();
            }
        }

        #endregion Events from SharedEvents

        #endregion Event handlers

        #endregion Methods

        private void osvjeziSatniProracunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recalculates on the form, reused or recreated by the property getter, without
            // switching tabs or showing it.
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.AzurirajSatniProracun();
        }
    }
}
