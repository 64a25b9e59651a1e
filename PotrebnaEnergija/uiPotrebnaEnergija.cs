/*
 * Holds a lazily created singleton Interface that, when constructed, builds one
 * FrmPotrebnaEnergija, a FormGroupManager over ChildForms and the menu item taken from
 * UcPotrebnaEnergijaMenu. DisposeSingleton disposes that menu item and clears the instance, so the
 * next access to Instance rebuilds all of them.
 */
using Basics;
using Proracuni;
using Proracuni.PotrebnaEnergija;
using System;
using System.Windows.Forms;
using BasicLibrary;
using PotrebnaEnergija.Properties;

namespace PotrebnaEnergija
{
    [StambeneNestambeneVisible(true)]
    [IdejniProjektVisible(false)]
    [GlavniProjektVisible(true)]
    [SlobodnostojeceVisible(false)]
    [EnergetskiCertifikatVisible(true)]
    public class uiPotrebnaEnergija : Interface
    {
        #region Attributes

        private static uiPotrebnaEnergija _instance;
        private FrmPotrebnaEnergija _frmPotrebnaEnergija;

        #endregion Attributes

        #region Constructors

        private uiPotrebnaEnergija()
        {
            LoadDataToInterface();
        }

        #endregion Constructors

        #region Properties

        #region Singleton

        public static uiPotrebnaEnergija Instance
        {
            get
            {
                // Created on first access, and again on the first access after DisposeSingleton
                // has set the instance to null.
                if (_instance == null)
                {
                    _instance = new uiPotrebnaEnergija();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        #endregion Singleton

        public FrmPotrebnaEnergija FrmPotrebnaEnergija
        {
            get
            {
                // A closed and disposed form is replaced on the next read, so callers always
                // receive an undisposed form; the replacement uses the one-argument constructor.
                if (_frmPotrebnaEnergija == null || _frmPotrebnaEnergija.IsDisposed)
                {
                    _frmPotrebnaEnergija = new FrmPotrebnaEnergija(this);
                }
                return _frmPotrebnaEnergija;
            }
            set
            {
                _frmPotrebnaEnergija = value;
            }
        }

        #endregion Properties

        public override void DisposeSingleton()
        {
            //Free resources
            if (UserMenuItem != null)
            {
                UserMenuItem.Dispose();
            }

            //Free singleton
            Instance = null;

            //Call the garbage collector
            GC.Collect();
        }

        #region Methods

        private void LoadDataToInterface()
        {
            int formCount = 1;
            // Assigned through the property so the getter's null check sees this form, and
            // ChildForms receives the same instance.
            FrmPotrebnaEnergija = new FrmPotrebnaEnergija(this, 0, formCount);
            ChildForms.Add(FrmPotrebnaEnergija);

            // ChildForms must already hold the form, because the group manager is built from that
            // list.
            FormGroup = new FormGroupManager(ChildForms);
            Properties = null;
            UcPotrebnaEnergijaMenu menuPotrebnaEnergija = new UcPotrebnaEnergijaMenu();
            // Only the top drop-down item is kept; its click handlers still run in the menu
            // control, which stays subscribed to SharedEvents.InterfaceChanged.
            UserMenuItem = menuPotrebnaEnergija.MenuItem;
            Help = "Dio aplikacije za rad sa potrebnom energijom!";
        }

        #endregion Methods
    }
}
