/*
 * Keeps a single, lazily created instance of a module interface. On construction it registers a
 * room form as its child form, builds a form group manager over its child forms, clears Properties
 * and takes its menu item from a new menu control. The room form property rebuilds the form
 * whenever it is missing or disposed. DisposeSingleton clears the instance so the next Instance
 * access constructs a fresh one.
 */
using Basics;
using BasicLibrary;
using System;
using System.Windows.Forms;

namespace ZastitaOdSuncevogZracenja
{
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true),
        StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
    public class uiZastitaOdSuncevogZracenja : Interface
    {
        private static uiZastitaOdSuncevogZracenja instance;
        private frmProstorija _frmProstorija;
        private uiZastitaOdSuncevogZracenja()
            : base()
        {
            LoadDataToInterface();
        }
        public override void DisposeSingleton()
        {
            Instance = null;
            GC.Collect();
        }
        public static uiZastitaOdSuncevogZracenja Instance
        {
            get
            {
                // Only the first access, or the first after DisposeSingleton, runs the constructor
                // and with it LoadDataToInterface.
                if (instance == null)
                {
                    instance = new uiZastitaOdSuncevogZracenja();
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
            // This assignment goes through the property setter, so the getter keeps returning this
            // form until it is disposed.
            FrmProstorija = new frmProstorija(this, 0, formCount);
            ChildForms.Add(FrmProstorija);
            FormGroup = new FormGroupManager(ChildForms);

            Properties = null;

            UcZastitaOdSuncevogZracenjaMenu menu = new UcZastitaOdSuncevogZracenjaMenu();
            UserMenuItem = menu.MenuItem;
            #region Help
            Help = "Dio aplikacije za rad sa građevnim dijelovima!";
            #endregion
        }
        public frmProstorija FrmProstorija
        {
            get
            {
                // A disposed form is replaced by one built with the single-argument constructor.
                if (_frmProstorija == null || _frmProstorija.IsDisposed)
                {
                    _frmProstorija = null;
                    _frmProstorija = new frmProstorija(this);
                }
                return _frmProstorija;
            }
            set
            {
                _frmProstorija = value;
            }
        }
    }
}
