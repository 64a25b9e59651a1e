/*
 * Holds the single instance of the transmission-loss interface, which owns FrmTransmisijskiGubici
 * and the Hd, Hg, Hu and Ha forms, groups them and supplies the menu item built by
 * ucTransmisijskiGubiciMenu. The first read of Instance runs the private constructor, which builds
 * the forms and the menu, then subscribes to SharedEvents.FormEditorClick. DisposeSingleton
 * removes that subscription and clears the instance, so the next read builds everything afresh.
 * The form properties recreate a form on read when it is missing or disposed, and FormEditorClick
 * events choose which of the five is shown through OnNewFormShowed.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.TransmisijskiGubici;

namespace TransmisijskiGubici
{
    /// <summary>
    /// InputFormInterface - ima ga svaki paket koji sadrži grafičke elemente
    /// sadrži meni koji izgleda isto kao i u Main formi (tako da programer ne mora učiti novi interface)
    /// </summary>
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    [SlobodnostojeceVisible(true)]
    [StambeneNestambeneVisible(true)]
    [IdejniProjektVisible(false)]
    public class uiTransmisijskiGubici : Interface
    {
        #region singleton

        //https://msdn.microsoft.com/en-us/library/ff650316.aspx

        private static uiTransmisijskiGubici instance = null;

        private uiTransmisijskiGubici()
        {
            // Loading comes before subscribing, so the handler is attached only once the forms
            // exist.
            LoadDataToInterface();

            // Removing before adding keeps at most one subscription of this instance's handler.
            SharedEvents.FormEditorClick -= Events_FormEditorClick;
            SharedEvents.FormEditorClick += Events_FormEditorClick;
        }

        public override void DisposeSingleton()
        {
            // Detaching first stops SharedEvents from holding a reference to this instance and
            // calling it after it is cleared.
            SharedEvents.FormEditorClick -= Events_FormEditorClick;
            // A null instance makes the next Instance read construct a new object, reload the
            // forms and subscribe again.
            Instance = null;
            GC.Collect();
        }

        public static uiTransmisijskiGubici Instance
        {
            get
            {
                // Creation is lazy: nothing is built until the first read.
                if (instance == null)
                {
                    instance = new uiTransmisijskiGubici();
                }
                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        private void LoadDataToInterface()
        {
            //broj prozora
            int brojProzora = 5;

            // Each form gets this interface, its position 0 to 4 and the count of five; the
            // positions match the order in which the forms are added to ChildForms below.
            FrmTransmisijskiGubici = new frmTransmisijskiGubici(this, 0, brojProzora);
            FrmTransmisijskiHd = new frmTransmisijskiHd(this, 1, brojProzora);
            FrmTransmisijskiHg = new frmTransmisijskiHg(this, 2, brojProzora);
            FrmTransmisijskiHu = new frmTransmisijskiHu(this, 3, brojProzora);
            FrmTransmisijskiHa = new frmTransmisijskiHa(this, 4, brojProzora);

            ChildForms.Add(FrmTransmisijskiGubici);
            ChildForms.Add(FrmTransmisijskiHd);
            ChildForms.Add(FrmTransmisijskiHg);
            ChildForms.Add(FrmTransmisijskiHu);
            ChildForms.Add(FrmTransmisijskiHa);

            // FormGroupManager is built only after all five forms are in ChildForms.
            FormGroup = new FormGroupManager(ChildForms);

            Properties = null;

            // Only the top-level item of the new menu control is kept, as UserMenuItem; its
            // drop-down handlers keep working through that item.
            ucTransmisijskiGubiciMenu usrMenu = new ucTransmisijskiGubiciMenu();
            UserMenuItem = usrMenu.MenuItem;

            Help = "Proračun transmisijskih gubitaka!";
        }

        #region Forms

        public frmTransmisijskiGubici FrmTransmisijskiGubici
        {
            get
            {
                // A missing or disposed form is replaced on the next read by one built with the
                // constructor that takes only this interface, so callers such as the menu never
                // receive a disposed form.
                if (_frmTransmisijskiGubici == null || _frmTransmisijskiGubici.IsDisposed)
                {
                    _frmTransmisijskiGubici = new frmTransmisijskiGubici(this);
                }
                return _frmTransmisijskiGubici;
            }
            set { _frmTransmisijskiGubici = value; }
        }

        public frmTransmisijskiHu FrmTransmisijskiHu
        {
            get
            {
                if (_frmTransmisijskiHu == null || _frmTransmisijskiHu.IsDisposed)
                {
                    _frmTransmisijskiHu = new frmTransmisijskiHu(this);
                }
                return _frmTransmisijskiHu;
            }
            set { _frmTransmisijskiHu = value; }
        }

        public frmTransmisijskiHd FrmTransmisijskiHd
        {
            get
            {
                if (_frmTransmisijskiHd == null || _frmTransmisijskiHd.IsDisposed)
                {
                    _frmTransmisijskiHd = new frmTransmisijskiHd(this);
                }
                return _frmTransmisijskiHd;
            }
            set { _frmTransmisijskiHd = value; }
        }

        public frmTransmisijskiHg FrmTransmisijskiHg
        {
            get
            {
                if (_frmTransmisijskiHg == null || _frmTransmisijskiHg.IsDisposed)
                {
                    _frmTransmisijskiHg = new frmTransmisijskiHg(this);
                }
                return _frmTransmisijskiHg;
            }
            set { _frmTransmisijskiHg = value; }
        }

        public frmTransmisijskiHa FrmTransmisijskiHa
        {
            get
            {
                if (_frmTransmisijskiHa == null || _frmTransmisijskiHa.IsDisposed)
                {
                    _frmTransmisijskiHa = new frmTransmisijskiHa(this);
                }
                return _frmTransmisijskiHa;
            }
            set { _frmTransmisijskiHa = value; }
        }


        #region Generated code

        private frmTransmisijskiGubici _frmTransmisijskiGubici;
        private frmTransmisijskiHu _frmTransmisijskiHu;
        private frmTransmisijskiHd _frmTransmisijskiHd;
        private frmTransmisijskiHg _frmTransmisijskiHg;
        private frmTransmisijskiHa _frmTransmisijskiHa;
        #endregion

        #endregion

        #region Events

        private void Events_FormEditorClick(object sender, EventArgs e)
        {
            // The cases map each FormeZaPrikaz value of this package to its form; any other value
            // passes through the switch with no effect.
            FormEditorEventArgs args = e as FormEditorEventArgs;
            switch (args.forma)
            {
                case FormeZaPrikaz.TranmisijskiGubici_FrmTransmisijskiHd:
                    OnNewFormShowed(FrmTransmisijskiHd);
                    break;
                case FormeZaPrikaz.TranmisijskiGubici_FrmTransmisijskiHa:
                    OnNewFormShowed(FrmTransmisijskiHa);
                    break;
                case FormeZaPrikaz.TranmisijskiGubici_FrmTransmisijskiHg:
                    OnNewFormShowed(FrmTransmisijskiHg);
                    break;
                case FormeZaPrikaz.TranmisijskiGubici_FrmTransmisijskiHu:
                    OnNewFormShowed(FrmTransmisijskiHu);
                    break;
                case FormeZaPrikaz.TranmisijskiGubici_FrmTransmisijskiGubici:
                    OnNewFormShowed(FrmTransmisijskiGubici);
                    break;
            }
        }

        #endregion

    }
}
