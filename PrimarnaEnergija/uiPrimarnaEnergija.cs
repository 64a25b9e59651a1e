/*
 * Lazily created singleton for the primary-energy part of the application. Building it creates the
 * form, registers it as the only child form, builds the form group from that list, clears
 * Properties and sets the help text.
 */
using System;
using BasicLibrary;
using Basics;

namespace PrimarnaEnergija
{
    [GlavniProjektVisible(true)]
    [IdejniProjektVisible(false)]
    [StambeneNestambeneVisible(true)]
    [SlobodnostojeceVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    public class uiPrimarnaEnergija : Interface
    {
        static uiPrimarnaEnergija instance;

        FrmPrimarnaEnergija _frmPrimarnaEnergija;

        uiPrimarnaEnergija()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            // Clearing the instance makes the next Instance access build a fresh object, and with
            // it a new form.
            Instance = null;
            GC.Collect();
        }

        public static uiPrimarnaEnergija Instance
        {
            get
            {
                // The object is created on first access, and again on the first access after
                // DisposeSingleton.
                if (instance == null)
                {
                    instance = new uiPrimarnaEnergija();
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
            // Uses the setter, so this form is the one stored in the field and also the one added
            // to ChildForms.
            FrmPrimarnaEnergija = new FrmPrimarnaEnergija(this, 0, 1);
            ChildForms.Add(FrmPrimarnaEnergija);

            FormGroup = new FormGroupManager(ChildForms);

            Properties = null;

            Help = "Dio aplikacije za proračun isporučene i primarne energije!";
        }

        public FrmPrimarnaEnergija FrmPrimarnaEnergija
        {
            get
            {
                // A form that has been disposed is replaced by a new one built with the
                // one-argument constructor.
                if (_frmPrimarnaEnergija == null || _frmPrimarnaEnergija.IsDisposed)
                {
                    _frmPrimarnaEnergija = null;
                    _frmPrimarnaEnergija = new FrmPrimarnaEnergija(this);
                }
                return _frmPrimarnaEnergija;
            }
            set
            {
                _frmPrimarnaEnergija = value;
            }
        }
    }
}
