/*
 * Provides a menu whose Dodaj, Obriši and Zatvori items act on whichever of two forms is current:
 * frmHeterogeniSlojevi or frmKoseIzolacije. The form is found by a type test on
 * CommonFormElementsAbstract.CurrentForm. Adding and deleting go through the selected layer's own
 * methods. Closing hands the current form to uiGradjevniDijelovi.OnNewFormClosed. The enabled
 * state of the items is recalculated when the drop-down opens and after each add or delete.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Basics;

using Proracuni.GradjevniDijelovi;
using SharedUI;

namespace GradjevniDijelovi
{
    public partial class ucMenuItemKosiHeterogeni : UserControl
    {
        #region constructors
        public ucMenuItemKosiHeterogeni()
        {
            InitializeComponent();
        }
        #endregion

        #region props
        /// <summary>
        /// The setter replaces only this field; the menu strip keeps the item that
        /// InitializeComponent added to it.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return kosiHeterogeniToolStripMenuItem; }
            set { kosiHeterogeniToolStripMenuItem = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// For heterogeneous layers, Dodaj needs a selected layer with fewer than 2 heterogeneous
        /// sublayers, so 1 enables it and 2 disables it. Obriši needs a selected sublayer whose
        /// ZrakBool is false. For inclined insulations, Dodaj is always enabled and Obriši needs a
        /// selected sublayer. With any other form, the items keep their last state, and Obriši
        /// starts out disabled.
        /// </summary>
        private void HandleButtonsState()
        {
            if (CommonFormElementsAbstract.CurrentForm is frmHeterogeniSlojevi)
            {
                // The forms are read from uiGradjevniDijelovi.Instance rather than from
                // CurrentForm, which assumes the instance held there is the form now shown.
                frmHeterogeniSlojevi frmHetSlojevi = uiGradjevniDijelovi.Instance.FrmHeterogeniSlojevi;
                HeterogeniSloj hetSloj = frmHetSlojevi.SelectedPodsloj;
                Sloj sloj = frmHetSlojevi.SelectedSloj;

                dodajToolStripMenuItem.Enabled = sloj != null && sloj.HeterogeniSlojevi.Count < 2;
                obrišiToolStripMenuItem.Enabled = hetSloj != null && !hetSloj.ZrakBool;
                zatvoriToolStripMenuItem.Enabled = true;
            }
            else if(CommonFormElementsAbstract.CurrentForm is frmKoseIzolacije)
            {
                frmKoseIzolacije frmKoseIzolacije = uiGradjevniDijelovi.Instance.FrmKoseIzolacije;
                KosaIzolacija kosaIz = frmKoseIzolacije.SelectedPodsloj;
                Sloj sloj = frmKoseIzolacije.SelectedSloj;

                dodajToolStripMenuItem.Enabled = true;
                obrišiToolStripMenuItem.Enabled = kosaIz != null;
                zatvoriToolStripMenuItem.Enabled = true;
            }
        }
        #endregion

        #region eventhandlers
        /// <summary>
        /// After adding, the states are recalculated at once. For example, a second heterogeneous
        /// sublayer disables Dodaj without waiting for the menu to reopen.
        /// </summary>
        private void dodajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm is frmKoseIzolacije)
            {
               (CommonFormElementsAbstract.CurrentForm as frmKoseIzolacije).SelectedSloj.AddKosaIzolacija();
            }
            if (CommonFormElementsAbstract.CurrentForm is frmHeterogeniSlojevi)
            {

                (CommonFormElementsAbstract.CurrentForm as frmHeterogeniSlojevi).SelectedSloj.AddHeterogeniSloj();
            }

            HandleButtonsState();
        }
        /// <summary>
        /// Deletes the form's selected sublayer from its selected layer, then recalculates the
        /// states, because the selection may have changed.
        /// </summary>
        private void obrišiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm is frmKoseIzolacije)
            {
                if ((CommonFormElementsAbstract.CurrentForm as frmKoseIzolacije).SelectedSloj != null &&
                    (CommonFormElementsAbstract.CurrentForm as frmKoseIzolacije).SelectedSloj != null)
                {
                    (CommonFormElementsAbstract.CurrentForm as frmKoseIzolacije).SelectedSloj.RemoveKosaIzolacija((CommonFormElementsAbstract.CurrentForm as frmKoseIzolacije).SelectedPodsloj);
                }
            }
            if (CommonFormElementsAbstract.CurrentForm is frmHeterogeniSlojevi)
            {
                if ((CommonFormElementsAbstract.CurrentForm as frmHeterogeniSlojevi).SelectedSloj != null &&
                    (CommonFormElementsAbstract.CurrentForm as frmHeterogeniSlojevi).SelectedSloj != null)
                {
                    (CommonFormElementsAbstract.CurrentForm as frmHeterogeniSlojevi).SelectedSloj.RemoveHeterogeniSloj((CommonFormElementsAbstract.CurrentForm as frmHeterogeniSlojevi).SelectedPodsloj);
                }
            }

            HandleButtonsState();
        }
        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With any other current form, Zatvori does nothing.
            if (CommonFormElementsAbstract.CurrentForm is frmHeterogeniSlojevi ||
                CommonFormElementsAbstract.CurrentForm is frmKoseIzolacije)
            {
                uiGradjevniDijelovi.Instance.OnNewFormClosed(CommonFormElementsAbstract.CurrentForm);
            }

        }

        private void kosiHeterogeniToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Changes to the selection in the form are not reported to this menu, so the states
            // are recalculated each time the menu opens.
            HandleButtonsState();
        }
        #endregion
    }
}
