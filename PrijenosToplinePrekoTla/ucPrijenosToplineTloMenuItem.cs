/*
 * A menu control whose top-level item is handed out through MenuItem for a host to place in its
 * menu. The sub-items are re-enabled each time the drop-down opens, based on whether the ground
 * heat transfer form is the current form and whether it has a selected loss. "Gubici preko tla"
 * asks the main form, through an event, to show the form singleton. Add and delete act only on the
 * collection singleton, and Zatvori returns to the default interface.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using SharedUI;
using Proracuni.PrijenosToplinePrekoTla;

namespace PrijenosToplinePrekoTla
{
    /// <summary>
    /// The part's menu: open the ground heat transfer form, add and delete a ground loss of the
    /// active zone, close.
    /// </summary>
    public class ucPrijenosToplineTloMenuItem : UserControl
    {
        private ToolStripMenuItem prijenosToplineToolStripMenuItem;
        private ToolStripMenuItem gubiciTloToolStripMenuItem;
        private ToolStripMenuItem dodajToolStripMenuItem;
        private ToolStripMenuItem obrisiToolStripMenuItem;
        private ToolStripMenuItem zatvoriToolStripMenuItem;

        public ucPrijenosToplineTloMenuItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A replacement item set here carries none of the sub-items or the DropDownOpening handler
        /// wired in InitializeComponent.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return prijenosToplineToolStripMenuItem; }
            set { prijenosToplineToolStripMenuItem = value; }
        }

        /// <summary>
        /// Enabled state is only recomputed when the drop-down opens. For example, with the form
        /// open and no loss selected, Dodaj and Zatvori are enabled and Obriši is not.
        /// </summary>
        private void HandleButtonsState()
        {
            bool formaOtvorena = CommonFormElementsAbstract.CurrentForm is frmPrijenosToplinePrekoTla;
            dodajToolStripMenuItem.Enabled = formaOtvorena;
            // The && short-circuits, so the selected loss is read only while that form is current.
            obrisiToolStripMenuItem.Enabled = formaOtvorena && uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla.SelectedGubitakTlo != null;
            zatvoriToolStripMenuItem.Enabled = formaOtvorena;
        }

        private void prijenosToplineToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        private void gubiciTloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The singleton form instance is passed as the sender, with null event arguments.
            BasicLibrary.Events.OnFrmMain_FormChangeRequested(uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla, null);
        }

        private void dodajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new loss is a slab on ground of the active zone; the constructor stores it and adds
            // it to the collection.
            GubitakTloGenericCollection.Instance.Add();
        }

        private void obrisiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selection is read again at click time, since it may have changed after the
            // drop-down opened.
            GubitakTloGeneric gubitak = uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla.SelectedGubitakTlo;
            // Removing from the collection also deletes the stored loss.
            if (gubitak != null)
                GubitakTloGenericCollection.Instance.Remove(gubitak);
        }

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the shown interface changes; the collection is left as it is.
            Interface.OpenDefaultInterface();
        }

        private void InitializeComponent()
        {
            this.prijenosToplineToolStripMenuItem = new ToolStripMenuItem();
            this.gubiciTloToolStripMenuItem = new ToolStripMenuItem();
            this.dodajToolStripMenuItem = new ToolStripMenuItem();
            this.obrisiToolStripMenuItem = new ToolStripMenuItem();
            this.zatvoriToolStripMenuItem = new ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // prijenosToplineToolStripMenuItem
            // 
            this.prijenosToplineToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.gubiciTloToolStripMenuItem,
            new ToolStripSeparator(),
            this.dodajToolStripMenuItem,
            this.obrisiToolStripMenuItem,
            new ToolStripSeparator(),
            this.zatvoriToolStripMenuItem});
            this.prijenosToplineToolStripMenuItem.Name = "prijenosToplineToolStripMenuItem";
            this.prijenosToplineToolStripMenuItem.Text = "Prijenos topline preko tla";
            this.prijenosToplineToolStripMenuItem.DropDownOpening += new EventHandler(this.prijenosToplineToolStripMenuItem_DropDownOpening);
            // 
            // gubiciTloToolStripMenuItem
            // 
            this.gubiciTloToolStripMenuItem.Name = "gubiciTloToolStripMenuItem";
            this.gubiciTloToolStripMenuItem.Text = "Gubici preko tla";
            this.gubiciTloToolStripMenuItem.Click += new EventHandler(this.gubiciTloToolStripMenuItem_Click);
            // 
            // dodajToolStripMenuItem
            // 
            this.dodajToolStripMenuItem.Name = "dodajToolStripMenuItem";
            this.dodajToolStripMenuItem.Text = "Dodaj";
            this.dodajToolStripMenuItem.Click += new EventHandler(this.dodajToolStripMenuItem_Click);
            // 
            // obrisiToolStripMenuItem
            // 
            this.obrisiToolStripMenuItem.Name = "obrisiToolStripMenuItem";
            this.obrisiToolStripMenuItem.Text = "Obriši";
            this.obrisiToolStripMenuItem.Click += new EventHandler(this.obrisiToolStripMenuItem_Click);
            // 
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.Text = "Zatvori";
            this.zatvoriToolStripMenuItem.Click += new EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // ucPrijenosToplineTloMenuItem
            // 
            this.Name = "ucPrijenosToplineTloMenuItem";
            this.ResumeLayout(false);
        }
    }
}
