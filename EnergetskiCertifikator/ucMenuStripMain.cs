/*
 * Builds the start-up menu bar and routes its clicks to ProjectManager, frmMain and the shared
 * property-grid event. Opening a project asks ProjectManager first; only on success does it swap
 * this bar for the project bar through frmMain and replace the active interface with the
 * new-project interface. The three informational entries raise a request to expand a property-grid
 * category named by its text. A settings flag read once in the constructor hides optional entries.
 * The Datoteka menu re-reads the shared application state each time it drops down to decide
 * whether its project entries are usable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;
using static Basics.SharedGlobals;

namespace EnergetskiCertifikator
{
    /// <summary>
    /// Top menu bar shown while no project is loaded; it is hidden and replaced by
    /// ucMenuStripProject once a project opens.
    /// </summary>
    public class ucMenuStripMain : UserControl
    {
        public ucMenuStripMain()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the menu item fields are null until then. The
            // separators are hidden too, so the hidden groups leave no empty divider lines, and
            // hiding pomoćToolStripMenuItem1 removes the whole Pomoć menu with its four entries.
            if(SettingsEC.Instance.HideAdditionalImplementation)
            {
                // Materijali is a top-level menu beside Datoteka, so hiding it removes it from the
                // bar itself rather than from a drop-down.
                materijaliToolStripMenuItem.Visible = false;
                postavkeAplikacijeToolStripMenuItem.Visible = false;
                osvježiIzgledToolStripMenuItem.Visible = false;
                odaberiOsnovniIzgledToolStripMenuItem.Visible = false;

                izdvojiBrziUnosToolStripMenuItem.Visible = false;
                prikažiSvojstvaToolStripMenuItem.Visible = false;
                prikažiKomentarToolStripMenuItem.Visible = false;

                // With all three separators and the six entries between them hidden, O programu is
                // left with only Podaci o programu, Izrada programa and Sistemski zahtjevi, and no
                // trailing divider.
                toolStripSeparator5.Visible = false;
                toolStripSeparator6.Visible = false;
                toolStripSeparator7.Visible = false;

                pomoćToolStripMenuItem1.Visible = false;
            }
        }

        private void otvoriProjektToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menus and interface are swapped only when opening succeeds; on false the main menu
            // and current interface stay as they are.
            if (ProjectManager.Instance.OpenExistingProject())
            {
                //project loaded - sakrij trenutni meni za otvaranje projekta....
                frmMain.Instance.ucMenuStripMain.Hide();
                // Both calls go through frmMain's fields rather than this, so the swap acts on
                // whichever menu instances frmMain holds.
                frmMain.Instance.ucMenuStripProject.Show();

                //project loaded - uđi u korisničko sučelje za projekt....
                frmMain.Instance.CloseUserInterface(Basics.SharedGlobals.Instance.ActiveInterface);
                // ActiveInterface is read and closed before SetUserInterface runs, so the close
                // targets the interface that was showing before the project opened.
                frmMain.Instance.SetUserInterface(ProjectNew.uiNewProject.Instance);
            }
        }

        /// <summary>
        /// Unlike opening, this handler does not switch menus or the interface itself.
        /// </summary>
        private void noviProjektToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //kreiraj novi projekt - u tom trenutku nema project listu...
            ProjectManager.Instance.CreateNewProject(Basics.VrsetProjekta.EnergetskiCertifikat);
        }

        private void izadiIzProgramaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes frmMain's shared instance rather than this user control, which only hosts the
            // menu.
            frmMain.Instance.Close();
        }

        private void podaciOProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The category is looked up by its text, numeric prefix included, so renaming that
            // category means changing this string.
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("1. Računalni program", null);
        }

        private void sistemskiZahtjeviToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In the menu the entries run Podaci, Izrada, Sistemski, matching categories 1, 2 and
            // 3, although the handlers here are in a different order; all three pass null as the
            // second argument.
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("3. Sistemski zahtjevi", null);
        }

        private void izradaProgramaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("2. Razvojni tim", null);
        }

        /// <summary>
        /// This runs each time the Datoteka menu opens, so the enabled state follows
        /// ApplicationState without listening for state changes. Every state other than
        /// ProjectLoaded enables both items.
        /// </summary>
        private void datotekaToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            //ako je neki projekt otvoren, disable ove dve stavke....
            if (Instance.ApplicationState != AppState.ProjectLoaded)
            {
                noviProjektToolStripMenuItem.Enabled = true;
                otvoriProjektToolStripMenuItem.Enabled = true;
            }
            else
            {
                // Example: with ApplicationState equal to ProjectLoaded, opening Datoteka greys
                // out Novi projekt and Otvori projekt, and only Izađi iz programa stays usable.
                noviProjektToolStripMenuItem.Enabled = false;
                otvoriProjektToolStripMenuItem.Enabled = false;
            }
        }

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check keeps Dispose
            // from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not components is null; with disposing true, the base Control
            // disposal also disposes the hosted menuStrip as a child control.
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// menuStrip is the only control added to this UserControl, and both are sized 617 by 24,
        /// so the bar fills the control.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem oProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podaciOProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sistemskiZahtjeviToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izradaProgramaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem postavkeAplikacijeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem osvježiIzgledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odaberiOsnovniIzgledToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem izdvojiBrziUnosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prikažiSvojstvaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prikažiKomentarToolStripMenuItem;
        /// <summary>
        /// Top-level Pomoć menu on the bar; hiding it in the constructor removes its four child
        /// entries along with it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pomoćToolStripMenuItem1;
        /// <summary>
        /// First child entry inside pomoćToolStripMenuItem1, labelled Pomoć like its parent menu,
        /// which is why the names differ only by the trailing 1.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pomoćToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uputeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontaktToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materijaliToolStripMenuItem;
        /// <summary>
        /// First item on the bar and the only one here with a DropDownOpening handler, so its
        /// entries' enabled state is recomputed each time it opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem datotekaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noviProjektToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otvoriProjektToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem izadiIzProgramaToolStripMenuItem;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.datotekaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noviProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otvoriProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.izadiIzProgramaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materijaliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podaciOProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sistemskiZahtjeviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izradaProgramaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.postavkeAplikacijeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.osvježiIzgledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odaberiOsnovniIzgledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.izdvojiBrziUnosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prikažiSvojstvaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prikažiKomentarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomoćToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pomoćToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uputeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datotekaToolStripMenuItem,
            this.materijaliToolStripMenuItem,
            this.oProgramuToolStripMenuItem,
            this.pomoćToolStripMenuItem1});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(617, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            // 
            // datotekaToolStripMenuItem
            // 
            this.datotekaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noviProjektToolStripMenuItem,
            this.otvoriProjektToolStripMenuItem,
            this.toolStripSeparator3,
            this.izadiIzProgramaToolStripMenuItem});
            this.datotekaToolStripMenuItem.Name = "datotekaToolStripMenuItem";
            this.datotekaToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.datotekaToolStripMenuItem.Text = "Datoteka";
            this.datotekaToolStripMenuItem.DropDownOpening += new System.EventHandler(this.datotekaToolStripMenuItem_DropDownOpening);
            // 
            // noviProjektToolStripMenuItem
            // 
            this.noviProjektToolStripMenuItem.Name = "noviProjektToolStripMenuItem";
            this.noviProjektToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.noviProjektToolStripMenuItem.Text = "Novi projekt";
            this.noviProjektToolStripMenuItem.Click += new System.EventHandler(this.noviProjektToolStripMenuItem_Click);
            // 
            // otvoriProjektToolStripMenuItem
            // 
            this.otvoriProjektToolStripMenuItem.Name = "otvoriProjektToolStripMenuItem";
            this.otvoriProjektToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.otvoriProjektToolStripMenuItem.Text = "Otvori projekt";
            this.otvoriProjektToolStripMenuItem.Click += new System.EventHandler(this.otvoriProjektToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(161, 6);
            // 
            // izadiIzProgramaToolStripMenuItem
            // 
            this.izadiIzProgramaToolStripMenuItem.Name = "izadiIzProgramaToolStripMenuItem";
            this.izadiIzProgramaToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.izadiIzProgramaToolStripMenuItem.Text = "Izađi iz programa";
            this.izadiIzProgramaToolStripMenuItem.Click += new System.EventHandler(this.izadiIzProgramaToolStripMenuItem_Click);
            // 
            // materijaliToolStripMenuItem
            // 
            this.materijaliToolStripMenuItem.Name = "materijaliToolStripMenuItem";
            this.materijaliToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.materijaliToolStripMenuItem.Text = "Materijali";
            // 
            // oProgramuToolStripMenuItem
            // 
            this.oProgramuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.podaciOProgramuToolStripMenuItem,
            this.izradaProgramaToolStripMenuItem,
            this.sistemskiZahtjeviToolStripMenuItem,
            this.toolStripSeparator5,
            this.postavkeAplikacijeToolStripMenuItem,
            this.toolStripSeparator6,
            this.osvježiIzgledToolStripMenuItem,
            this.odaberiOsnovniIzgledToolStripMenuItem,
            this.toolStripSeparator7,
            this.izdvojiBrziUnosToolStripMenuItem,
            this.prikažiSvojstvaToolStripMenuItem,
            this.prikažiKomentarToolStripMenuItem});
            this.oProgramuToolStripMenuItem.Name = "oProgramuToolStripMenuItem";
            this.oProgramuToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.oProgramuToolStripMenuItem.Text = "O programu";
            // 
            // podaciOProgramuToolStripMenuItem
            // 
            this.podaciOProgramuToolStripMenuItem.Name = "podaciOProgramuToolStripMenuItem";
            this.podaciOProgramuToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.podaciOProgramuToolStripMenuItem.Text = "Podaci o programu";
            this.podaciOProgramuToolStripMenuItem.Click += new System.EventHandler(this.podaciOProgramuToolStripMenuItem_Click);
            // 
            // sistemskiZahtjeviToolStripMenuItem
            // 
            this.sistemskiZahtjeviToolStripMenuItem.Name = "sistemskiZahtjeviToolStripMenuItem";
            this.sistemskiZahtjeviToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.sistemskiZahtjeviToolStripMenuItem.Text = "Sistemski zahtjevi";
            this.sistemskiZahtjeviToolStripMenuItem.Click += new System.EventHandler(this.sistemskiZahtjeviToolStripMenuItem_Click);
            // 
            // izradaProgramaToolStripMenuItem
            // 
            this.izradaProgramaToolStripMenuItem.Name = "izradaProgramaToolStripMenuItem";
            this.izradaProgramaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.izradaProgramaToolStripMenuItem.Text = "Izrada programa";
            this.izradaProgramaToolStripMenuItem.Click += new System.EventHandler(this.izradaProgramaToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(192, 6);
            // 
            // postavkeAplikacijeToolStripMenuItem
            // 
            this.postavkeAplikacijeToolStripMenuItem.Name = "postavkeAplikacijeToolStripMenuItem";
            this.postavkeAplikacijeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.postavkeAplikacijeToolStripMenuItem.Text = "Postavke aplikacije";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(192, 6);
            // 
            // osvježiIzgledToolStripMenuItem
            // 
            this.osvježiIzgledToolStripMenuItem.Name = "osvježiIzgledToolStripMenuItem";
            this.osvježiIzgledToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.osvježiIzgledToolStripMenuItem.Text = "Osvježi izgled";
            // 
            // odaberiOsnovniIzgledToolStripMenuItem
            // 
            this.odaberiOsnovniIzgledToolStripMenuItem.Name = "odaberiOsnovniIzgledToolStripMenuItem";
            this.odaberiOsnovniIzgledToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.odaberiOsnovniIzgledToolStripMenuItem.Text = "Odaberi osnovni izgled";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(192, 6);
            // 
            // izdvojiBrziUnosToolStripMenuItem
            // 
            this.izdvojiBrziUnosToolStripMenuItem.Name = "izdvojiBrziUnosToolStripMenuItem";
            this.izdvojiBrziUnosToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.izdvojiBrziUnosToolStripMenuItem.Text = "Izdvoji brzi unos";
            // 
            // prikažiSvojstvaToolStripMenuItem
            // 
            this.prikažiSvojstvaToolStripMenuItem.Name = "prikažiSvojstvaToolStripMenuItem";
            this.prikažiSvojstvaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.prikažiSvojstvaToolStripMenuItem.Text = "Prikaži svojstva";
            // 
            // prikažiKomentarToolStripMenuItem
            // 
            this.prikažiKomentarToolStripMenuItem.Name = "prikažiKomentarToolStripMenuItem";
            this.prikažiKomentarToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.prikažiKomentarToolStripMenuItem.Text = "Prikaži komentar";
            // 
            // pomoćToolStripMenuItem1
            // 
            this.pomoćToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pomoćToolStripMenuItem,
            this.uputeToolStripMenuItem,
            this.kontaktToolStripMenuItem,
            this.webToolStripMenuItem});
            this.pomoćToolStripMenuItem1.Name = "pomoćToolStripMenuItem1";
            this.pomoćToolStripMenuItem1.Size = new System.Drawing.Size(57, 20);
            this.pomoćToolStripMenuItem1.Text = "Pomoć";
            // 
            // pomoćToolStripMenuItem
            // 
            this.pomoćToolStripMenuItem.Name = "pomoćToolStripMenuItem";
            this.pomoćToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.pomoćToolStripMenuItem.Text = "Pomoć";
            // 
            // uputeToolStripMenuItem
            // 
            this.uputeToolStripMenuItem.Name = "uputeToolStripMenuItem";
            this.uputeToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.uputeToolStripMenuItem.Text = "Upute";
            // 
            // kontaktToolStripMenuItem
            // 
            this.kontaktToolStripMenuItem.Name = "kontaktToolStripMenuItem";
            this.kontaktToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.kontaktToolStripMenuItem.Text = "Kontakt";
            // 
            // webToolStripMenuItem
            // 
            this.webToolStripMenuItem.Name = "webToolStripMenuItem";
            this.webToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.webToolStripMenuItem.Text = "Web";
            // 
            // ucMenuStripMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucMenuStripMain";
            this.Size = new System.Drawing.Size(617, 24);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
