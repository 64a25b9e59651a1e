/*
 * A lazily created singleton interface for the welcome screen. Its constructor registers
 * frmWelcome as its only child form, builds a FormGroupManager over the child forms and shows
 * OAplikacijiTimu.Instance as its Properties. DisposeSingleton only drops the static reference, so
 * the next Instance access builds a new interface together with a new form.
 */
using System;
using BasicLibrary;
using Basics;

namespace EnergetskiCertifikator
{
    /// <summary>
    /// Sučelje dobrodošlice: prikazuje se dok projekt nije otvoren (frmWelcome), a u PropertyGridu
    /// su podaci o programu (OAplikacijiTimu).
    /// </summary>
    public class uiWelcome : Interface
    {
        #region Singleton
        private static uiWelcome instance;
        public static uiWelcome Instance
        {
            get
            {
                if (instance == null)
                    instance = new uiWelcome();

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        private uiWelcome()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            Instance = null;
        }
        #endregion

        #region Forms

        private frmWelcome _frmWelcome;
        public frmWelcome FrmWelcome
        {
            get
            {
                if (_frmWelcome == null)
                {
                    _frmWelcome = new frmWelcome();
                    // Gives the form a reference to this interface in its ui field.
                    _frmWelcome.ui = this;
                }
                return _frmWelcome;
            }
        }

        #endregion

        #region Data
        private void LoadDataToInterface()
        {
            // Reading FrmWelcome here creates the form during the first construction.
            ChildForms.Add(FrmWelcome);

            FormGroup = new FormGroupManager(ChildForms);
            Properties = OAplikacijiTimu.Instance;
        }
        #endregion
    }
}
