/*
 * Module entry for the ground heat-transfer calculation, kept as a lazily created singleton.
 * Constructing it creates the main form, adds that form to ChildForms and a form group, and sets
 * the user menu item and help text. Property-grid selections are routed by their tag to one of
 * three editing controls, each shown in a dialog. Two of those controls come from the main form;
 * the edge-insulation control is created and cached here.
 */
using Basics;
using BasicLibrary;
using Proracuni.PrijenosToplinePrekoTla;
using System;
using System.Windows.Forms;
using Proracuni;
namespace PrijenosToplinePrekoTla
{
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(false)]
    [IdejniProjektVisible(false)]
    [StambeneNestambeneVisible(true)]
    [SlobodnostojeceVisible(true)]
    public class uiPrijenosToplinePrekoTla:Interface
    {
        /// <summary>
        /// Variable to hold singleton instance
        /// </summary>
        private static uiPrijenosToplinePrekoTla instance;
        private ucRubnaIzolacija _ucRubnaIzolacija;
        private frmPrijenosToplinePrekoTla _frmPrijenosToplinePrekoTla;

        /// <summary>
        /// Private constructor
        /// </summary>
        private uiPrijenosToplinePrekoTla()
        {
            LoadDataToInterface();
        }

        /// <summary>
        /// Clears the singleton and forces a garbage collection. The next read of Instance builds a
        /// fresh object and runs LoadDataToInterface again.
        /// </summary>
        public override void DisposeSingleton()
        {
            Instance = null;
            GC.Collect();
        }

        /// <summary>
        /// Gets the instance of singleton class
        /// </summary>
        public static uiPrijenosToplinePrekoTla Instance
        {
            get
            {
                // Created on first read, which also runs LoadDataToInterface through the
                // constructor.
                if (instance == null)
                {
                    instance = new uiPrijenosToplinePrekoTla();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        void LoadDataToInterface()
        {
            
            // The form is built with this module, 0 and a count of 1, and assigned through the
            // property setter. The getter read that follows returns that same form, because it is
            // neither null nor disposed.
            int formCount = 1;
            
            this.FrmPrijenosToplinePrekoTla = new frmPrijenosToplinePrekoTla(this, 0, formCount);
            //Forms.
            ChildForms.Add(FrmPrijenosToplinePrekoTla);

            //Grupisanje forma...
            //FormGroup.
            FormGroup = new Basics.FormGroupManager(ChildForms);

            //Properties.
            Properties = null;

            //Meni korisnika.
            //UserMenuItem.
            
            ucPrijenosToplineTloMenuItem ucPTIT = new ucPrijenosToplineTloMenuItem();
            // Only the menu item of the new ucPrijenosToplineTloMenuItem is kept.
            UserMenuItem = ucPTIT.MenuItem;

            //Help.
            Help = "Proračun prijenosa topline preko tla!";
        }

        public ucRubnaIzolacija UcRubnaIzolacija
        {
            get
            {
                // Created on first use and reused for later edge-insulation dialogs.
                if (this._ucRubnaIzolacija == null)
                    this._ucRubnaIzolacija = new ucRubnaIzolacija();

                return this._ucRubnaIzolacija;
            }
        }

        public frmPrijenosToplinePrekoTla FrmPrijenosToplinePrekoTla
        {
            get
            {
                // A null or disposed form is replaced, so callers never receive a disposed form;
                // the replacement uses the single-argument constructor.
                if (_frmPrijenosToplinePrekoTla == null||_frmPrijenosToplinePrekoTla.IsDisposed)
                {
                    _frmPrijenosToplinePrekoTla = new frmPrijenosToplinePrekoTla(this);
                    
                }
 
                return _frmPrijenosToplinePrekoTla;
            }
            set { _frmPrijenosToplinePrekoTla = value; }
        }

        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {

            if (sender != null)
            {
                // The selection details arrive as the sender, not in e. Any other sender type, or
                // a null Tag, is ignored.
                PropertyGridUITypeEditorArgs propertyGridUITypeEditorArgs = sender as PropertyGridUITypeEditorArgs;
                if (propertyGridUITypeEditorArgs != null && propertyGridUITypeEditorArgs.Tag != null)
                {
                    // The bridge-type label and the Ѱ label both open the same picker; tags not
                    // listed do nothing.
                    switch (propertyGridUITypeEditorArgs.Tag)
                    {
                        case "Tip gubitka":
                            this.ShowUcInFormDialog(FrmPrijenosToplinePrekoTla.UcTipGubitka, "Tip gubitka");
                            break;
                        case "Vrsta toplinskog mosta":
                        case "Ѱ":
                            this.ShowUcInFormDialog(FrmPrijenosToplinePrekoTla.UcVrstaToplinskogMosta, "Vrsta toplinskog mosta");
                            break;
                        case "Rubna izolacija":
                            this.ShowUcInFormDialog(this.UcRubnaIzolacija, "Rubna izolacija");
                            break;
                        
                    }
                }
            }

        }
    }
}
