/*
 * Keeps one lazily built instance of the zone-borders interface. Building it creates its form,
 * adds that form as the only child form, builds the form group from that list, and attaches the
 * menu and help text. DisposeSingleton drops the instance, so the next read of Instance builds
 * everything again. The FrmGraniceIzmedjuZona property rebuilds the form whenever it is missing or
 * disposed.
 */
using System;
using Basics;
using BasicLibrary;

namespace GraniceIzmedjuZona
{
    /// <summary>
    /// The part's interface: the form of the borders between zones and its menu.
    /// </summary>
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    [SlobodnostojeceVisible(true)]
    [StambeneNestambeneVisible(true)]
    [IdejniProjektVisible(false)]
    public class uiGraniceIzmedjuZona : Interface
    {
        private static uiGraniceIzmedjuZona instance = null;
        private FrmGraniceIzmedjuZona _frmGraniceIzmedjuZona;

        private uiGraniceIzmedjuZona()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            Instance = null;
            GC.Collect();
        }

        public static uiGraniceIzmedjuZona Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiGraniceIzmedjuZona();
                }
                return instance;
            }
            private set { instance = value; }
        }

        private void LoadDataToInterface()
        {
            // The form is assigned through the property setter, so the getter returns this form
            // for as long as it is not disposed. It has to be in ChildForms before the group
            // manager is built from that list.
            FrmGraniceIzmedjuZona = new FrmGraniceIzmedjuZona(this, 0, 1);
            ChildForms.Add(FrmGraniceIzmedjuZona);

            FormGroup = new FormGroupManager(ChildForms);

            Properties = null;

            ucGraniceIzmedjuZonaMenu usrMenu = new ucGraniceIzmedjuZonaMenu();
            UserMenuItem = usrMenu.MenuItem;

            Help = "Granice između zona!";
        }

        public FrmGraniceIzmedjuZona FrmGraniceIzmedjuZona
        {
            get
            {
                if (_frmGraniceIzmedjuZona == null || _frmGraniceIzmedjuZona.IsDisposed)
                {
                    _frmGraniceIzmedjuZona = new FrmGraniceIzmedjuZona(this);
                }
                return _frmGraniceIzmedjuZona;
            }
            set { _frmGraniceIzmedjuZona = value; }
        }
    }
}
