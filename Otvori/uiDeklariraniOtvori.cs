/*
 * Singleton UI module for openings (Otvori). The first access to Instance runs the private
 * constructor, which builds the main form, registers it in ChildForms, creates the FormGroup from
 * those forms, and sets the menu item and help text. The forms and the kutovi control are created
 * lazily by their properties, and the two forms are rebuilt if they have been disposed. When the
 * property grid reports one of three angle tags, the kutovi control opens in a dialog.
 * DisposeSingleton also disposes the OtvorProracunDifuzije singleton and clears the instance, so
 * the next Instance access builds everything again.
 */
using System;
using System.Windows.Forms;
using Proracuni.Otvori;
using Proracuni.Zone;
using Basics;

namespace Otvori
{
    [IdejniProjektVisible(true), EnergetskiCertifikatVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true), GlavniProjektVisible(true)]
    public class uiDeklariraniOtvori : BasicLibrary.Interface
    {
        /// <summary>
        /// Null until the first Instance access, and null again after DisposeSingleton.
        /// </summary>
        private static uiDeklariraniOtvori instance;

        private ucOtvorKutovi _ucOtvorKutovi = null;
        private frmOtvoriMain _frmOtvoriMain = null;
        private frmOdabirPredloska _frmOdabirPredloska = null;

        /// <summary>
        /// Construction is not lightweight: LoadDataToInterface creates forms and menu objects
        /// here.
        /// </summary>
        private uiDeklariraniOtvori() 
        {
            this.LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            OtvorProracunDifuzije.Instance.DisposeSingleton();
            // Clearing the instance makes the next Instance get construct a new module with new
            // forms.
            Instance = null;
            GC.Collect();
        }

        public static uiDeklariraniOtvori Instance 
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiDeklariraniOtvori();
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
            int startTabProracuna = 1;
            // Assigning through the setter means the getter returns this three-argument instance
            // rather than building one with the one-argument constructor.
            this.FrmOtvoriMain = new frmOtvoriMain(this, 0, startTabProracuna);
            // Gives the template-selection control a reference back to this module.
            this.FrmOtvoriMain.UcOdabirPredloska.uiDeklariraniOtvori = this;

            this.ChildForms.Add(this.FrmOtvoriMain);
            // The FormGroup is built from ChildForms only after the main form has been added, so
            // the group includes it.
            this.FormGroup = new Basics.FormGroupManager(this.ChildForms);
            this.Properties = null;
            ucOtvoriMenu uc = new ucOtvoriMenu();
            this.UserMenuItem = uc.MenuItem;
            this.Help = "Dio aplikacije za rad sa Otvorima!";
        }

        public ucOtvorKutovi UcOtvorKutovi
        {
            get
            {
                if (_ucOtvorKutovi == null)
                {
                    _ucOtvorKutovi = new ucOtvorKutovi();
                }
                return _ucOtvorKutovi;
            }
        }

        public frmOtvoriMain FrmOtvoriMain 
        {
            get 
            {
                // A form closed by the user is disposed, so the getter replaces it with a fresh
                // frmOtvoriMain(this) instead of returning the dead one.
                if (_frmOtvoriMain == null || _frmOtvoriMain.IsDisposed)
                {
                    this._frmOtvoriMain = null;
                    this._frmOtvoriMain = new frmOtvoriMain(this);
                }
                return _frmOtvoriMain;
            }
            set
            {
                _frmOtvoriMain = value;
            }
        }

        public frmOdabirPredloska FrmOdabirPredloska
        {
            get 
            {
                if (_frmOdabirPredloska == null || _frmOdabirPredloska.IsDisposed)
                {
                    this._frmOdabirPredloska = new frmOdabirPredloska(this);
                }
                return _frmOdabirPredloska;
            }
        }

        public float GetSumUwByZona(Zona z)
        {
            // Delegates to the OtvorCollection singleton for the sum for zone z.
            return Proracuni.Otvori.OtvorCollection.Instance.GetSumUwByZona(z);
        }

        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            // Only PropertyGridUITypeEditorArgs senders with a non-null Tag are handled;
            // everything else is ignored.
            if (sender != null)
            {
                BasicLibrary.PropertyGridUITypeEditorArgs eArgs = sender as BasicLibrary.PropertyGridUITypeEditorArgs;
                if (eArgs != null)
                {
                    if (eArgs.Tag != null)
                    {
                        // Tag is an object, so each case matches only when Tag is a string equal
                        // to that text; any other tag does nothing.
                        switch (eArgs.Tag)
                        {
                            case "Kut obzora":
                            case "Kut nadstrešnice":
                            case "Kut otklona b.z.":
                                ShowUcInFormDialog(this.UcOtvorKutovi, "Skice sjenila", -1, -1);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
    }

}
