/*
 * Lazily creates and holds one instance of a module interface. On construction, it builds one
 * child form, adds it to the child form list, wraps that list in a form group manager, clears the
 * properties and attaches a menu item and help text. The form property replaces its form whenever
 * the stored one is null or disposed.
 */
using System;
using System.Windows.Forms;
using BasicLibrary;
using Basics;

namespace ToplinskiMostovi
{
    [GlavniProjektVisible(true)]
    [IdejniProjektVisible(false)]
    [StambeneNestambeneVisible(true)]
    [SlobodnostojeceVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    public class uiToplinskiMostovi : BasicLibrary.Interface
    {
        static uiToplinskiMostovi instance;

        frmToplinskiMostovi _frmToplinskiMostovi;

        uiToplinskiMostovi()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            // Clearing the instance makes the next Instance read build a new object, which runs
            // LoadDataToInterface again.
            Instance = null;
            GC.Collect();
        }

        public static uiToplinskiMostovi Instance 
        { 
            get 
            {
                if (instance == null)
                {
                    instance = new uiToplinskiMostovi();
                }
                return instance;
            }
            private set 
            {
                instance = value;
            }
        }

        private void LoadDataToInterface()
        {
            int formCount = 1;
            // Assigned through the property setter, so later reads of the property return this
            // form until it is disposed.
            frmToplinskiMostovi = new frmToplinskiMostovi(this, 0, formCount);
            ChildForms.Add(frmToplinskiMostovi);

            FormGroup = new Basics.FormGroupManager(ChildForms);

            Properties = null;

            ucToplinskiMostoviMenu menu = new ucToplinskiMostoviMenu();
            UserMenuItem = menu.MenuItem;

            Help = "Dio aplikacije za rad sa građevnim dijelovima!";
        }

        public frmToplinskiMostovi frmToplinskiMostovi
        {
            get
            {
                // A disposed form is replaced using the constructor that takes only the owner.
                if (_frmToplinskiMostovi == null || _frmToplinskiMostovi.IsDisposed)
                {
                    _frmToplinskiMostovi = null;
                    _frmToplinskiMostovi = new frmToplinskiMostovi(this);
                }
                return _frmToplinskiMostovi;
            }
            set
            {
                _frmToplinskiMostovi = value;
            }
        }
    }

    public enum enumVrstaToplinskiMost { Proracun, BezKataloskih, Kataloski };    
}
