/*
 * Holds a single, lazily created interface object with its form pages, menu item and help text.
 * The first Instance read runs LoadDataToInterface, which builds four numbered form pages. It
 * registers them in ChildForms in page order and hands that list to a new FormGroupManager. Each
 * form property returns its stored form, or a new one-argument instance if the stored one is null
 * or disposed. DisposeSingleton drops the instance, so the next Instance read rebuilds everything,
 * and PropertyGrid_ItemSelected opens a dialog for one property-grid editor tag.
 */
using System;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

namespace TermotehnickiSustav
{
    [StambeneNestambeneVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    [GlavniProjektVisible(true)]
    [IdejniProjektVisible(false)]
    [SlobodnostojeceVisible(false)]
    public class uiPTV : Interface
    {
        private static uiPTV instance;

        private FrmSustavPripremePTV _frmSustavPripremePTV;
        private FrmPodsustavRazvodaPTV _frmPodsustavRazvodaPTV;
        private FrmPodsustaviProizvodnje _frmPodsustaviProizvodnje;
        private FrmPodsustaviSpremnikaPTV _frmPodsustavSpremnikaPTV;
        private FrmDefiniranjeKonfiguracijePTV _frmDefiniranjeKonfiguracijePTV;

        private uiPTV()
            : base()
        {
            this.LoadDataToInterface();
        }

        /// <summary>
        /// Clearing the static field makes the next Instance read build a fresh object. GC.Collect
        /// then forces a collection, so the old forms can be reclaimed if nothing else refers to
        /// them.
        /// </summary>
        public override void DisposeSingleton()
        {
            Instance = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Created on the first read. The private setter is used only by DisposeSingleton.
        /// </summary>
        public static uiPTV Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiPTV();
                }
                return uiPTV.instance;
            }
            private set
            {
                uiPTV.instance = value;
            }
        }

        private void LoadDataToInterface()
        {
            // Each page gets its index (0 to 3) and this total of 4. The ChildForms.Add order
            // follows those indices, so the count, the indices and the list must change together.
            int numFormPages = 4;

            this.FrmSustavPripremePTV = new FrmSustavPripremePTV(this, 0, numFormPages);
            this.FrmPodsustavRazvodaPTV = new FrmPodsustavRazvodaPTV(this, 1, numFormPages);
            this.FrmPodsustavSpremnikaPTV = new FrmPodsustaviSpremnikaPTV(this, 2, numFormPages);
            this.FrmPodsustaviProizvodnje = new FrmPodsustaviProizvodnje(this, 3, numFormPages);

            ChildForms.Add(FrmSustavPripremePTV);
            ChildForms.Add(FrmPodsustavRazvodaPTV);
            ChildForms.Add(FrmPodsustavSpremnikaPTV);
            ChildForms.Add(FrmPodsustaviProizvodnje);

            // FormGroup is built only after all four pages are in ChildForms.
            FormGroup = new FormGroupManager(ChildForms);

            this.Properties = null;

            ucMenuItemSustavPripremePTV tempMenuItem = new ucMenuItemSustavPripremePTV();
            this.UserMenuItem = tempMenuItem.MenuItem;
            this.Help = @"Dio aplikacije za rad sa proračunom termotehničkih sustava";
        }

        public FrmSustavPripremePTV FrmSustavPripremePTV
        {
            get
            {
                // A form rebuilt here after disposal uses the one-argument constructor, so it gets
                // no page index or count and is not added to ChildForms.
                if (_frmSustavPripremePTV == null || _frmSustavPripremePTV.IsDisposed)
                {
                    _frmSustavPripremePTV = new FrmSustavPripremePTV(this);
                }
                return _frmSustavPripremePTV;
            }
            set
            {
                _frmSustavPripremePTV = value;
            }
        }

        public FrmPodsustavRazvodaPTV FrmPodsustavRazvodaPTV
        {
            get
            {
                if (_frmPodsustavRazvodaPTV == null || _frmPodsustavRazvodaPTV.IsDisposed)
                {
                    _frmPodsustavRazvodaPTV = new FrmPodsustavRazvodaPTV(this);
                }
                return _frmPodsustavRazvodaPTV;
            }
            set
            {
                _frmPodsustavRazvodaPTV = value;
            }
        }

        public FrmPodsustaviProizvodnje FrmPodsustaviProizvodnje
        {
            get
            {
                if (_frmPodsustaviProizvodnje == null || _frmPodsustaviProizvodnje.IsDisposed)
                {
                    _frmPodsustaviProizvodnje = new FrmPodsustaviProizvodnje(this);
                }
                return _frmPodsustaviProizvodnje;
            }
            set
            {
                _frmPodsustaviProizvodnje = value;
            }
        }

        public FrmPodsustaviSpremnikaPTV FrmPodsustavSpremnikaPTV
        {
            get
            {
                if (_frmPodsustavSpremnikaPTV == null || _frmPodsustavSpremnikaPTV.IsDisposed)
                {
                    _frmPodsustavSpremnikaPTV = new FrmPodsustaviSpremnikaPTV(this);
                }
                return _frmPodsustavSpremnikaPTV;
            }
            set
            {
                _frmPodsustavSpremnikaPTV = value;
            }
        }

        /// <summary>
        /// Not one of the numbered pages, so it is first built when this property is read.
        /// </summary>
        public FrmDefiniranjeKonfiguracijePTV FrmDefiniranjeKonfiguracijePTV
        {
            get
            {
                if (_frmDefiniranjeKonfiguracijePTV == null || _frmDefiniranjeKonfiguracijePTV.IsDisposed)
                {
                    _frmDefiniranjeKonfiguracijePTV = new FrmDefiniranjeKonfiguracijePTV(this);
                }
                return _frmDefiniranjeKonfiguracijePTV;
            }
            set
            {
                _frmDefiniranjeKonfiguracijePTV = value;
            }
        }

        /// <summary>
        /// Acts only while uiPTV is the active interface and the sender is a
        /// PropertyGridUITypeEditorArgs with a Tag.
        /// </summary>
        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.ActiveInterface is uiPTV && sender != null)
            {
                PropertyGridUITypeEditorArgs propGridUITypeEditorArgs = sender as PropertyGridUITypeEditorArgs;
                if (propGridUITypeEditorArgs != null && propGridUITypeEditorArgs.Tag != null)
                {

                    switch (propGridUITypeEditorArgs.Tag)
                    {
                        case "Unos karakteristika cjevovoda PTV":
                            // The selected distribution subsystem is assigned before PopulateData,
                            // so the dialog opens filled with that subsystem's data.
                            FrmPodsustavRazvodaPTV.UcDuljineCjevovoda.PodsustavRazvodaPTV = FrmPodsustavRazvodaPTV.SelectedPodsustavRazvodaPTV;
                            FrmPodsustavRazvodaPTV.UcDuljineCjevovoda.PopulateData();
                            this.ShowUcInFormDialog(FrmPodsustavRazvodaPTV.UcDuljineCjevovoda,
                                "Unos duljina i koef. toplinskih gubitaka cjevovoda", -1, -1);
                            break;
                    }
                }
            }
        }
    }
}
