/*
 * Builds the single module object for heat-gain calculations. On the first read of Instance it
 * creates five child forms, adds them to ChildForms in a fixed order, pairs them with five
 * category labels and hands the list to a FormGroupManager. Each form property replaces its stored
 * form when that form is null or disposed, so a read never returns a disposed form.
 * DisposeSingleton clears the shared instance, so the next Instance read builds a fresh set of
 * forms. Selecting a property grid item looks up an opening by the item's label and, if one is
 * found, refreshes it and requests expansion.
 */
#region

using BasicLibrary;
using Basics;
using Proracuni.Otvori;
using Proracuni.ToplinskiDobici;
using SharedUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace ToplinskiDobici
{
    [EnergetskiCertifikatVisibleAttribute(true)]
    [SlobodnostojeceVisibleAttribute(false)]
    [StambeneNestambeneVisibleAttribute(true)]
    [GlavniProjektVisibleAttribute(true)]
    [IdejniProjektVisibleAttribute(false)]
    public class uiToplinskiDobici : Interface
    {
        #region Singleton stuff

        /// <summary>
        /// Null until Instance is first read, and null again after DisposeSingleton.
        /// </summary>
        private static uiToplinskiDobici instance;
        private frmSolarniDobici _frmSolarniDobici;
        private frmOstaliDobici _frmOstaliDobici;
        private frmUkupniDobici _frmUkupniDobici;
        private frmDobiciPrekoStaklenika _frmDirektniDobici;
        private FrmUnutarnjiDobici _frmUnutarnjiDobici;

        /// <summary>
        /// Private, so objects come only through Instance; building one creates all five child
        /// forms at once.
        /// </summary>
        private uiToplinskiDobici()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            // With the field cleared, the next Instance read runs the constructor again;
            // GC.Collect then asks the runtime to reclaim the dropped forms.
            Instance = null;
            GC.Collect();
        }

        public static uiToplinskiDobici Instance
        {
            get
            {
                // Created on the first read; later reads return the same object until
                // DisposeSingleton clears it.
                if (instance == null)
                {
                    instance = new uiToplinskiDobici();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        #endregion Singleton stuff

        public void LoadDataToInterface()
        {
            // Each form gets its position, 0 to 4, and this total; the positions match the order
            // of ChildForms and CategoryAttributes below.
            int formCount = 5;

            // Assigning through the properties stores each form, and reading them back in
            // ChildForms.Add returns these same objects because none is disposed yet.
            FrmUkupniDobici = new frmUkupniDobici(this, 0, formCount);
            FrmUnutarnjiDobici = new FrmUnutarnjiDobici(this, 1, formCount);
            FrmSolarniDobici = new frmSolarniDobici(this, 2, formCount);
            FrmDirektniDobici = new frmDobiciPrekoStaklenika(this, 3, formCount);
            FrmOstaliDobici = new frmOstaliDobici(this, 4, formCount);

            // The order here lines up with the labels, e.g. FrmSolarniDobici is at index 2 and its
            // label is "Otvori".
            ChildForms.Add(FrmUkupniDobici);
            ChildForms.Add(FrmUnutarnjiDobici);
            ChildForms.Add(FrmSolarniDobici);
            ChildForms.Add(FrmDirektniDobici);
            ChildForms.Add(FrmOstaliDobici);

            CategoryAttributes = new List<string>();
            CategoryAttributes.Add("Osnovni podaci");
            CategoryAttributes.Add("Unutarnji podaci");
            CategoryAttributes.Add("Otvori");
            CategoryAttributes.Add("Dobici preko staklenika");
            CategoryAttributes.Add("Ostali dobici");

            // Built only after all five forms are in ChildForms.
            FormGroup = new FormGroupManager(ChildForms);
            Properties = null;

            ucToplinskiDobiciMenu menuItems = new ucToplinskiDobiciMenu();
            UserMenuItem = menuItems.MenuItem;

            Help = "Dio aplikacije za rad sa proračunom toplinskih dobitaka!";
        }

        public frmSolarniDobici FrmSolarniDobici
        {
            get
            {
                // A closed form is disposed, so it is replaced here. The replacement uses the
                // one-argument constructor, without the index and formCount passed in
                // LoadDataToInterface.
                if (_frmSolarniDobici == null || _frmSolarniDobici.IsDisposed)
                {
                    _frmSolarniDobici = null;
                    _frmSolarniDobici = new frmSolarniDobici(this);
                }
                return _frmSolarniDobici;
            }
            set { _frmSolarniDobici = value; }
        }

        public frmOstaliDobici FrmOstaliDobici
        {
            get
            {
                // This replacement, and those in the three properties below, also uses only the
                // owner argument.
                if (_frmOstaliDobici == null || _frmOstaliDobici.IsDisposed)
                {
                    _frmOstaliDobici = null;
                    _frmOstaliDobici = new frmOstaliDobici(this);
                }
                return _frmOstaliDobici;
            }
            set { _frmOstaliDobici = value; }
        }

        public frmUkupniDobici FrmUkupniDobici
        {
            get
            {
                if (_frmUkupniDobici == null || _frmUkupniDobici.IsDisposed)
                {
                    _frmUkupniDobici = null;
                    _frmUkupniDobici = new frmUkupniDobici(this);
                }
                return _frmUkupniDobici;
            }
            set { _frmUkupniDobici = value; }
        }

        public frmDobiciPrekoStaklenika FrmDirektniDobici
        {
            get
            {
                if (_frmDirektniDobici == null || _frmDirektniDobici.IsDisposed)
                {
                    _frmDirektniDobici = null;
                    _frmDirektniDobici = new frmDobiciPrekoStaklenika(this);
                }
                return _frmDirektniDobici;
            }
            set { _frmDirektniDobici = value; }
        }

        public FrmUnutarnjiDobici FrmUnutarnjiDobici
        {
            get
            {
                if (_frmUnutarnjiDobici == null || _frmUnutarnjiDobici.IsDisposed)
                {
                    _frmUnutarnjiDobici = null;
                    _frmUnutarnjiDobici = new FrmUnutarnjiDobici(this);
                }
                return _frmUnutarnjiDobici;
            }
            set { _frmUnutarnjiDobici = value; }
        }

        public override void PropertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            // Matches the label of the newly selected grid item against the NazivOtvora property;
            // when no opening matches, nothing happens.
            Otvor otvor = OtvorCollection.Instance.Find("NazivOtvora", e.NewSelection.Label);
            if (otvor != null)
            {
                // The read-only attributes are refreshed before the grid is asked to expand that
                // opening's entry.
                otvor.RefreshPropertiesReadOnlyAttribute();
                SharedEvents.OnExpandPropertyGridNeeded(otvor.NazivOtvora);
            }
        }
    }
}
