/*
 * Defines the contract for a user interface module: its own menu item, a property-grid selection
 * hook, and hooks to subscribe to and unsubscribe from UI events. An abstract base supplies empty
 * default hooks plus helpers for showing modal dialogs. Both dialog helpers keep the dialog in
 * ModalnaForma. ShowUcInFormDialog closes whatever form that property held, builds a fresh Form
 * around the given user control and shows it modally.
 */
using System;
using System.Windows.Forms;
using Basics;

namespace BasicLibrary
{
    public interface IUserInterface : IUserInterfaceBasic
    {
        ToolStripMenuItem UserMenuItem { get; set; }
        void PropertyGrid_ItemSelected(object sender, EventArgs e);
        void SubscribeUiEvents();
        void UnSubscribeUiEvents();
    }

    public abstract class Interface : InterfaceBasic, IUserInterface
    {
        public Interface()
        {
        }

        #region Implementation of IUserInterface

        #region Public properties

        public UserControl UserControlMenuItem { get; set; }
        public ToolStripMenuItem UserMenuItem { get; set; }
        public MenuStrip UserMenuStrip { get; set; }
        public Form ModalnaForma { get; set; }

        #endregion

        #region Public methods

        public void ShowFormDialog(Form form)
        {
            ModalnaForma = form;
            ModalnaForma.StartPosition = FormStartPosition.CenterScreen;
            ModalnaForma.TopLevel = true;
            ModalnaForma.FormBorderStyle = FormBorderStyle.Sizable;
            // Pins the minimum size to the form's current size, so the user can enlarge it through
            // the sizable border but cannot shrink it.
            ModalnaForma.MinimumSize = ModalnaForma.Size;
            ModalnaForma.ControlBox = true;

            // An already visible form is left as it is; ShowDialog throws on a visible form, so it
            // is only called on hidden ones.
            if (!ModalnaForma.Visible)
            {
                // Mono lists a form in Application.OpenForms from its first Load (these forms call
                // OnLoad in their constructors, or were loaded in a tab), and its ShowDialog disables
                // every listed form, the dialog too, which then ignores Close(); it is enabled as it loads.
                Form dialog = ModalnaForma;
                EventHandler enable = (sender, e) => dialog.Enabled = true;
                dialog.Load += enable;
                dialog.ShowDialog();
                // ShowDialog returns once the dialog closes; unsubscribing then keeps repeated
                // calls on the same form from stacking enable handlers.
                dialog.Load -= enable;
            }
        }

        public void ShowUcInFormDialog(UserControl userControl, String tekstForme = "", int width = -1, int height = -1)
        {
            // Hides and closes any previous dialog before ModalnaForma is replaced, so only one
            // dialog is tracked.
            if (ModalnaForma != null)
            {
                ModalnaForma.Visible = false;
                ModalnaForma.Close();
            }
            createModalForm();

            ModalnaForma.Controls.Add(userControl);
            ModalnaForma.Text = tekstForme;

            // Both sizes must be given. If either is left at -1, the form fits the control plus a
            // 10-pixel width margin and a 40-pixel height margin; for example, a 300x200 control
            // gives a 310x240 form.
            if (width != -1 && height != -1)
            {
                ModalnaForma.Width = width;
                ModalnaForma.Height = height;
            }
            else
            {
                ModalnaForma.Width = userControl.Width + 10;
                ModalnaForma.Height = userControl.Height + 40;
            }
            ModalnaForma.MinimumSize = ModalnaForma.Size;
            ModalnaForma.Dock = DockStyle.Fill;
            ModalnaForma.StartPosition = FormStartPosition.CenterScreen;
            // With no close box, the dialog can only be closed by code, for instance from the
            // hosted control.
            ModalnaForma.ControlBox = false;

            if (!ModalnaForma.Visible)
            {
                ModalnaForma.ShowDialog();
            }
        }

        private void createModalForm()
        {
            ModalnaForma = null;
            ModalnaForma = new Form();
            // The FormClosing handler detaches the hosted user controls, so they leave the closing
            // form and can be added to another one.
            ModalnaForma.FormClosing += ModalnaForma_FormClosing;
        }

        private void ModalnaForma_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (UserControl item in ModalnaForma.Controls)
            {
                item.Parent = null;
            }
        }

        public virtual void PropertyGrid_SelectedGridItemChanged(object sender)
        {
        }
        public virtual void SubscribeUiEvents() { }
        public virtual void UnSubscribeUiEvents() { }

        #endregion

        #endregion
        #region Static methods

        /// <summary>
        /// Raises the shared interface-opening event with no sender and no args.
        /// </summary>
        public static void OpenDefaultInterface()
        {
            SharedEvents.OnInterfaceOpening(null, null);
        }

        #endregion

        public virtual void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {

        }
    }
}
