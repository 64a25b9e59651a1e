/*
 * A singleton interface object for the heat-loss part of the application: the first read of
 * Instance runs the private constructor, which builds four child forms numbered 0 to 3 out of 4,
 * adds them to ChildForms in that order, wraps them in a FormGroupManager and takes the menu item
 * from a new ucToplinskiGubitciMenu. The form properties recreate a form whenever its field is
 * null or the form is disposed. DisposeSingleton clears the stored instance, so the next read of
 * Instance builds everything again. PropertyGrid_ItemSelected opens the ventilation scheme dialog
 * when a property grid editor sends the matching tag.
 */
using BasicLibrary;
using System;
using System.Windows.Forms;
using Basics;
using ToplinskiGubici.Ventilacija;

namespace ToplinskiGubici
{
    //UI atributi za ovaj assembly
    //=============================
    [IdejniProjektVisible(false)]
    [EnergetskiCertifikatVisible(true)]
    [GlavniProjektVisible(true)]

    [SlobodnostojeceVisibleAttribute(false)]
    [StambeneNestambeneVisibleAttribute(true)]

    //=============================
    public class uiToplinskiGubici : BasicLibrary.Interface
    {
        private static uiToplinskiGubici instance;

        #region Sub forms
        private ucVentilacijaMenu _ucVentilacijaMenu;
        private frmOstaliToplinskiGubici _frmOstaliToplinskiGubici;
        private frmUkupniToplinskiGubici _frmUkupniToplinskiGubici;
        private frmToplinskiTransmisijskiGubici _frmToplinskiTransmisijskiGubici;
        private FrmVentilacija _frmVentilacija;
        #endregion

        #region Construction and destruction
        private uiToplinskiGubici()
        {
            LoadDataToInterface();
        }
        public override void DisposeSingleton()
        {
            // Clearing the instance first means any later read of Instance goes through the lazy
            // getter and builds a new object with new forms and a new menu.
            Instance = null;
            if (UcVentilacijaMenu != null) { UcVentilacijaMenu.DisposeUserControl(); }

            GC.Collect();
        }
        #endregion

        #region Methods 
        public static uiToplinskiGubici Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiToplinskiGubici();
                }
                return instance;
            }
            private set { instance = value; }
        }

        private void LoadDataToInterface()
        {
            // Each form gets its own index and this total, so the transmission form, for example,
            // is index 2 of 4.
            int _numOfForms = 4;

            // Assigning through the property setters stores these instances in the backing fields,
            // so the getters read at the Add calls below return the same objects.
            FrmUkupniToplinskiGubici = new frmUkupniToplinskiGubici(this, 0, _numOfForms);
            FrmVentilacija = new FrmVentilacija(this, 1, _numOfForms);
            FrmToplinskiTransmisijskiGubici = new frmToplinskiTransmisijskiGubici(this, 2, _numOfForms);
            FrmOstaliToplinskiGubici = new frmOstaliToplinskiGubici(this, 3 , _numOfForms);

            // The Add order matches the indexes 0 to 3 passed to the constructors above.
            ChildForms.Add(FrmUkupniToplinskiGubici);
            ChildForms.Add(FrmVentilacija);
            ChildForms.Add(FrmToplinskiTransmisijskiGubici);
            ChildForms.Add(FrmOstaliToplinskiGubici);

            // The group manager is created only after all four forms are in ChildForms.
            FormGroup = new FormGroupManager(ChildForms);
            Properties = null;

            // Only the menu item is kept, not the control. The control's constructor hooks shared
            // events that keep its buttons in step with the active zone, the heating setting and
            // the project type.
            ucToplinskiGubitciMenu _ucMenu = new ucToplinskiGubitciMenu();
            UserMenuItem = _ucMenu.MenuItem;

            Help = "Dio aplikacije za rad sa proračunom toplinskih gubitaka!";
        }
        #endregion

        #region Properties
        public ucVentilacijaMenu UcVentilacijaMenu
        {
            get
            {
                if (_ucVentilacijaMenu == null)
                {
                    _ucVentilacijaMenu = new ucVentilacijaMenu();
                }
                return _ucVentilacijaMenu;
            }
        }
        public frmOstaliToplinskiGubici FrmOstaliToplinskiGubici
        {
            get
            {
                // A form rebuilt here uses the one-argument constructor, so it does not get the
                // index and count passed in LoadDataToInterface.
                if ((_frmOstaliToplinskiGubici == null) || (_frmOstaliToplinskiGubici.IsDisposed))
                {
                    _frmOstaliToplinskiGubici = new frmOstaliToplinskiGubici(this);
                }
                return _frmOstaliToplinskiGubici;
            }
            set { _frmOstaliToplinskiGubici = value; }
        }
        public frmUkupniToplinskiGubici FrmUkupniToplinskiGubici
        {
            get
            {
                if ((_frmUkupniToplinskiGubici == null) || (_frmUkupniToplinskiGubici.IsDisposed))
                {
                    _frmUkupniToplinskiGubici = new frmUkupniToplinskiGubici(this);
                }
                return _frmUkupniToplinskiGubici;
            }
            set { _frmUkupniToplinskiGubici = value; }
        }
        public frmToplinskiTransmisijskiGubici FrmToplinskiTransmisijskiGubici
        {
            get
            {
                if ((_frmToplinskiTransmisijskiGubici == null) || _frmToplinskiTransmisijskiGubici.IsDisposed)
                {
                    _frmToplinskiTransmisijskiGubici = new frmToplinskiTransmisijskiGubici(this);
                }
                return _frmToplinskiTransmisijskiGubici;
            }
            set { _frmToplinskiTransmisijskiGubici = value; }
        }
        public FrmVentilacija FrmVentilacija
        {
            get
            {
                if ((_frmVentilacija == null) || (_frmVentilacija.IsDisposed))
                {
                    _frmVentilacija = new FrmVentilacija(this);
                }
                return _frmVentilacija;
            }
            set { _frmVentilacija = value; }
        }
        #endregion

        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            // A null sender, a sender that is not PropertyGridUITypeEditorArgs, or a null Tag ends
            // the method without doing anything.
            if (sender == null) { return; }
            PropertyGridUITypeEditorArgs _args = (sender as PropertyGridUITypeEditorArgs);
            if (_args == null) { return; }
            if (_args.Tag ==null) { return; }

            // Only the ventilation scheme tag is handled; every other tag falls through to default
            // and is ignored.
            switch (_args.Tag)
            {
                case "Shema sustava ventilacije":
                    // This reads the property rather than the field, so a disposed ventilation
                    // form is rebuilt here.
                    ShowUcInFormDialog(FrmVentilacija.UcShemaVentilacije, "Sheme sustava ventilacije", -1, -1);
                    break;
                default:
                    break;
            }
        }

        
    }
}
