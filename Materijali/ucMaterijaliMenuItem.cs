/*
 * Supplies the Materijali menu, whose Zatvori item closes the materials form held by
 * uiGradjevniDijelovi. A modal form is closed directly; a modeless one is handed to
 * OnNewFormClosed instead of being closed here.
 */
using System;
using System.Windows.Forms;
using GradjevniDijelovi;

namespace Materijali
{
    /// <summary>
    /// The "Materijali" menu that the materials form puts into the main menu while it is current.
    /// </summary>
    public class ucMaterijaliMenuItem : UserControl
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem materijaliToolStripMenuItem;
        private ToolStripMenuItem zatvoriToolStripMenuItem;

        public ucMaterijaliMenuItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives out the top-level Materijali item; setting it replaces only this field, not the
        /// item already on menuStrip.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return materijaliToolStripMenuItem; }
            set { materijaliToolStripMenuItem = value; }
        }

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmMaterijali frm = uiGradjevniDijelovi.Instance.FrmMaterijali;
            if (frm.Modal)
            {
                frm.Close();
            }
            else
            {
                uiGradjevniDijelovi.Instance.OnNewFormClosed(frm);
            }
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.materijaliToolStripMenuItem = new ToolStripMenuItem();
            this.zatvoriToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.materijaliToolStripMenuItem });
            this.menuStrip.Name = "menuStrip";
            this.materijaliToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.zatvoriToolStripMenuItem });
            this.materijaliToolStripMenuItem.Name = "materijaliToolStripMenuItem";
            this.materijaliToolStripMenuItem.Text = "Materijali";
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.Text = "Zatvori";
            this.zatvoriToolStripMenuItem.Click += new EventHandler(this.zatvoriToolStripMenuItem_Click);
            this.Controls.Add(this.menuStrip);
            this.Name = "ucMaterijaliMenuItem";
            this.menuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
