/*
 * Registers the thermotechnical-system part of the application as a lazily created singleton
 * Interface with a single tab form. Its constructor builds that form and a FormGroupManager.
 * ActiveTermotehnickiSustav reads and writes the shared active system held in SharedGlobals.
 */
using System;
using System.Windows.Forms;
using BasicLibrary;
using Proracuni.TermotehnickiSustav;
using Basics;

namespace TermotehnickiSustav
{
    
    [GlavniProjektVisible]
    [SlobodnostojeceVisible(false)]
    [StambeneNestambeneVisible]
    [EnergetskiCertifikatVisible]
    [IdejniProjektVisible(false)]
    public class uiTermotehnickiSustav : Interface
    {
        #region singleton properties
        private static uiTermotehnickiSustav instance;

        #endregion

        /// <summary>
        /// Private, so the only instance comes through Instance. The form setup runs once per
        /// instance.
        /// </summary>
        private uiTermotehnickiSustav()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            // After this, the next read of Instance builds a new object and runs
            // LoadDataToInterface again.
            Instance = null;
            System.GC.Collect();
        }

        #region singleton properties

        public static uiTermotehnickiSustav Instance
        {
            get
            {
                if (instance == null) instance = new uiTermotehnickiSustav();
                return instance;
            }
            private set { instance = value; }
        }
        #endregion
        #region Private Task methods

        private void LoadDataToInterface()
        {
            // One tab, so the form gets index 0 with a total of 1.
            Int32 countTab = 1;
            
            FrmTermotehnickiSustav = new FrmTermotehnickiSustav(this, 0, countTab);

            ChildForms.Add(FrmTermotehnickiSustav);
            FormGroup = new FormGroupManager(ChildForms);
            Properties = null;
            Help =
                "Dio aplikacije za rad sa proračunom termotehničkih sustava";
        }
        #endregion

        #region public form propertys

        /// <summary>
        /// Stored in SharedGlobals rather than here. The getter returns null when the shared value
        /// is not a Proracuni.TermotehnickiSustav.TermotehnickiSustav.
        /// </summary>
        public Proracuni.TermotehnickiSustav.TermotehnickiSustav ActiveTermotehnickiSustav
        {
            get { return SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav; }
            set { SharedGlobals.Instance.ActiveTermotehnickiSustav = value; }
        }
        private FrmTermotehnickiSustav _frmTermotehnickiSustav;
        public FrmTermotehnickiSustav FrmTermotehnickiSustav
        {
            get
            {
                // A missing or disposed form is replaced using the one-argument constructor,
                // without the tab index and count.
                if (_frmTermotehnickiSustav == null || _frmTermotehnickiSustav.IsDisposed)
                {
                    _frmTermotehnickiSustav = new FrmTermotehnickiSustav(this);
                }

                return _frmTermotehnickiSustav;
            }
            set { _frmTermotehnickiSustav = value; }
        }

        #endregion
    }
}
