/*
 * Builds a drop-down menu whose root item the host reads through MenuItem. Each time the drop-down
 * opens, the Add, Delete and Close entries are enabled or disabled from which form is current and
 * whether that form has a selected bridge. Opening the list and deleting both go through the
 * shared frmToplinskiMostovi instance held by uiToplinskiMostovi.Instance.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using SharedUI;
using Proracuni.ToplinskiMostovi;

namespace ToplinskiMostovi
{
    /// <summary>
    /// The part's menu: open the thermal bridges form, add and delete a bridge of the active
    /// zone, close.
    /// </summary>
    public class ucToplinskiMostoviMenu : UserControl
    {
        private ToolStripMenuItem toplinskiMostoviToolStripMenuItem;
        private ToolStripMenuItem popisToolStripMenuItem;
        private ToolStripMenuItem dodajToolStripMenuItem;
        private ToolStripMenuItem obrisiToolStripMenuItem;
        private ToolStripMenuItem zatvoriToolStripMenuItem;

        public ucToplinskiMostoviMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting this replaces only the field; the drop-down items and the DropDownOpening
        /// handler remain on the item created in InitializeComponent.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return toplinskiMostoviToolStripMenuItem; }
            set { toplinskiMostoviToolStripMenuItem = value; }
        }

        private void HandleButtonsState()
        {
            // The check is on the current form, not on visibility, so the entries are disabled
            // whenever another form is current.
            bool formaOtvorena = CommonFormElementsAbstract.CurrentForm is frmToplinskiMostovi;
            dodajToolStripMenuItem.Enabled = formaOtvorena;
            // Because of the &&, SelectedToplinskiMost is read only while the bridges form is
            // current; Delete also needs a selected bridge.
            obrisiToolStripMenuItem.Enabled = formaOtvorena && uiToplinskiMostovi.Instance.frmToplinskiMostovi.SelectedToplinskiMost != null;
            zatvoriToolStripMenuItem.Enabled = formaOtvorena;
        }

        private void toplinskiMostoviToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        private void popisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the main window a form-change request with the shared form instance instead of
            // creating a new form.
            BasicLibrary.Events.OnFrmMain_FormChangeRequested(uiToplinskiMostovi.Instance.frmToplinskiMostovi, null);
        }

        private void dodajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The constructor stores the bridge for the active zone and adds it to the collection.
            new ToplinskiMost();
        }

        private void obrisiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToplinskiMost toplinskiMost = uiToplinskiMostovi.Instance.frmToplinskiMostovi.SelectedToplinskiMost;
            // The null check covers a click that arrives with no bridge selected; nothing is
            // removed then.
            if (toplinskiMost != null)
                ToplinskiMostCollection.Instance.Remove(toplinskiMost);
        }

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Interface.OpenDefaultInterface();
        }

        private void InitializeComponent()
        {
            this.toplinskiMostoviToolStripMenuItem = new ToolStripMenuItem();
            this.popisToolStripMenuItem = new ToolStripMenuItem();
            this.dodajToolStripMenuItem = new ToolStripMenuItem();
            this.obrisiToolStripMenuItem = new ToolStripMenuItem();
            this.zatvoriToolStripMenuItem = new ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // toplinskiMostoviToolStripMenuItem
            // 
            this.toplinskiMostoviToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.popisToolStripMenuItem,
            new ToolStripSeparator(),
            this.dodajToolStripMenuItem,
            this.obrisiToolStripMenuItem,
            new ToolStripSeparator(),
            this.zatvoriToolStripMenuItem});
            this.toplinskiMostoviToolStripMenuItem.Name = "toplinskiMostoviToolStripMenuItem";
            this.toplinskiMostoviToolStripMenuItem.Text = "Toplinski mostovi";
            this.toplinskiMostoviToolStripMenuItem.DropDownOpening += new EventHandler(this.toplinskiMostoviToolStripMenuItem_DropDownOpening);
            // 
            // popisToolStripMenuItem
            // 
            this.popisToolStripMenuItem.Name = "popisToolStripMenuItem";
            this.popisToolStripMenuItem.Text = "Toplinski mostovi";
            this.popisToolStripMenuItem.Click += new EventHandler(this.popisToolStripMenuItem_Click);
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
            // ucToplinskiMostoviMenu
            // 
            this.Name = "ucToplinskiMostoviMenu";
            this.ResumeLayout(false);
        }
    }
}
