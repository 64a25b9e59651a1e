/*
 * A user control that carries one drop-down menu for editing rooms (Prostorija) and their openings
 * (ProstorijaOtvor), toggling a collection-wide flag and per-object flags, and closing the module.
 * It does not cache the selection: each time, it reads the selection from the room form reached
 * through uiZastitaOdSuncevogZracenja.Instance.FrmProstorija. Changes go either to the shared
 * ProstorijaCollection singleton or to the selected objects. Item availability and check marks are
 * recomputed in one place, HandleButtonsState. That method runs on collection add/remove events,
 * on selection-change events from frmProstorija, and after an opening is added or deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using ZastitaOdSuncevogZracenja;
using Proracuni.ZastitaOdSuncevogZracenja;

namespace ZastitaOdSuncevogZracenja
{
    /// <summary>
    /// Menu for the solar-protection module. The constructor hooks events on the shared room
    /// collection and on frmProstorija, so the owner must call DisposeUserControl when the menu is
    /// dropped. Dispose does not unhook them.
    /// </summary>
    public class UcZastitaOdSuncevogZracenjaMenu : UserControl
    {
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zastitaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajProstoriju;
        private System.Windows.Forms.ToolStripMenuItem rbtnObrisiProstoriju;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajOtvor;
        private System.Windows.Forms.ToolStripMenuItem rbtnObrisiOtvor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rbtnPrikaziKriticne;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem rbtnGradjevniDio;
        private System.Windows.Forms.ToolStripMenuItem rbtnOtvor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem rbtnZatvori;

        public UcZastitaOdSuncevogZracenjaMenu()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the handlers set properties on the menu
            // items, which must already exist if an event fires.
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            
            // These events live outside this control and keep a reference to it. Until they are
            // unhooked, the control stays reachable and its handlers keep running.
            ProstorijaCollection.Instance.KriticnaProstorijaChanged += new EventHandler(this.ProstorijaCollection_KriticnaProstorijaChanged);
            ProstorijaCollection.Instance.ObjectAdded += new EventHandler(this.ProstorijaCollection_ObjectAdded);
            ProstorijaCollection.Instance.ObjectRemoved += new EventHandler(this.ProstorijaCollection_ObjectRemoved);
            frmProstorija.SelectedProstorijaChanged +=new EventHandler(this.FrmProstorija_SelectedProstorijaChanged);
            frmProstorija.SelectedProstorijaOtvorChange +=new EventHandler(this.FrmProstorija_SelectedProstorijaOtvorChange);
        }

        private void UnSubscribeEvents()
        {
            // A new delegate removes the earlier one because delegates compare equal by target and
            // method.
            ProstorijaCollection.Instance.KriticnaProstorijaChanged -= new EventHandler(this.ProstorijaCollection_KriticnaProstorijaChanged);
            ProstorijaCollection.Instance.ObjectAdded -= new EventHandler(this.ProstorijaCollection_ObjectAdded);
            ProstorijaCollection.Instance.ObjectRemoved -= new EventHandler(this.ProstorijaCollection_ObjectRemoved);

            frmProstorija.SelectedProstorijaChanged -= new EventHandler(this.FrmProstorija_SelectedProstorijaChanged);
            frmProstorija.SelectedProstorijaOtvorChange -= new EventHandler(this.FrmProstorija_SelectedProstorijaOtvorChange);
        }

        /// <summary>
        /// Only detaches the external handlers. The control itself is still alive and must be
        /// disposed separately through Dispose.
        /// </summary>
        public void DisposeUserControl()
        {
            UnSubscribeEvents();
        }

        /// <summary>
        /// The setter replaces only the field. A new item is not placed in menuStrip1 and has none
        /// of the drop-down items or Click hooks unless the caller adds them.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem MenuItem
        {
            get { return zastitaMenuItem; }
            set { zastitaMenuItem = value; }
        }

        /// <summary>
        /// Read live on every access, so callers always see the form's current room; null when no
        /// room is selected.
        /// </summary>
        public Prostorija SelectedProstorija
        {
            get { return uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorija; }
        }

        /// <summary>
        /// Read live like SelectedProstorija; null when no opening is selected.
        /// </summary>
        public ProstorijaOtvor SelectedProstorijaOtvor
        {
            get { return uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorijaOtvor; }
        }

        /// <summary>
        /// The menu items do not set CheckOnClick, so the click flips the check mark here. With no
        /// room selected, the mark changes but nothing stores it. The next HandleButtonsState
        /// resets it.
        /// </summary>
        private void CheckRbtnGradjevniDio()
        {
            // The click toggles the mark: a checked item becomes unchecked and vice versa.
            if (rbtnGradjevniDio.Checked) { rbtnGradjevniDio.Checked = false; }
            else { rbtnGradjevniDio.Checked = true; }

            if (uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorija != null)
                uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorija.ChkZastavica = rbtnGradjevniDio.Checked;
        }

        /// <summary>
        /// Rules: a room can be deleted only while no opening is selected, and opening actions need
        /// a room. Both check marks are re-read from ChkZastavica of the current selection, so they
        /// follow every selection change.
        /// </summary>
        private void HandleButtonsState()
        {
            // Example: a room is selected and no opening is. Delete room, add opening, show
            // critical and the building-part item are enabled. Delete opening and the opening item
            // are disabled, and the opening item is unchecked.
            rbtnObrisiProstoriju.Enabled = (SelectedProstorija != null && SelectedProstorijaOtvor==null);
            rbtnDodajOtvor.Enabled = (SelectedProstorija != null);
            rbtnObrisiOtvor.Enabled = (SelectedProstorija != null && SelectedProstorijaOtvor != null);
            rbtnPrikaziKriticne.Enabled = (SelectedProstorija !=null);
            rbtnOtvor.Enabled = (SelectedProstorijaOtvor != null);
            rbtnGradjevniDio.Enabled = (SelectedProstorija != null);
            // The && short-circuits, so ChkZastavica is read only when an object exists; with no
            // selection, both marks are cleared.
            rbtnOtvor.Checked = (SelectedProstorijaOtvor != null && SelectedProstorijaOtvor.ChkZastavica);
            rbtnGradjevniDio.Checked = (SelectedProstorija != null && SelectedProstorija.ChkZastavica);

        }

        /// <summary>
        /// Returns the same value as the SelectedProstorija property.
        /// </summary>
        private Prostorija GetSelectedProstorija()
        {
            return uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorija;
        }

        /// <summary>
        /// No HandleButtonsState call here. Item states change only if AddProstorija leads to the
        /// collection's ObjectAdded event or the form's selection event.
        /// </summary>
        private void btnDodajProstoriju_Click(object sender, EventArgs e)
        {
            uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.AddProstorija();
        }

        private void rbtnObrisiProstoriju_Click(object sender, EventArgs e)
        {
            // Takes the row from the binding source's Current, not from SelectedProstorija.
            Prostorija prostorija = uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.ProstorijaCollectionBindingSource.Current as Prostorija;

            if (prostorija != null)
            {
                // Property-grid refresh is suspended across both removals and resumed only after
                // them.
                SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);

                // Removes the current row from the binding source first, then removes the same
                // object from the shared collection.
                uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.ProstorijaCollectionBindingSource.RemoveAt(uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.ProstorijaCollectionBindingSource.IndexOf(uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.ProstorijaCollectionBindingSource.Current));
                // Both removals use the same object taken from Current. The binding-source row and
                // the collection entry therefore refer to one room.
                Proracuni.ZastitaOdSuncevogZracenja.ProstorijaCollection.Instance.Remove(prostorija);


                // No explicit state refresh here. The items are updated only if the removal raises
                // ObjectRemoved or changes the form's selection.
                SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
            }
        }

        private void rbtnDodajOtvor_Click(object sender, EventArgs e)
        {
            Prostorija selectedProstorija = GetSelectedProstorija();

            if (selectedProstorija != null)
            {
                selectedProstorija.AddProstorijaOtvor();

                // Moves to the last row so that an opening appended at the end becomes the current
                // one.
                uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.ProstorijaOtvorCollectionBindingSource.MoveLast();
            }
            // Runs even when no room is selected, so the item states always match the selection.
            HandleButtonsState();
        }

        private void rbtnObrisiOtvor_Click(object sender, EventArgs e)
        {
            // Both values are read before any change, so the removal below uses the selection as
            // it was at the click.
            Prostorija prostorija = uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorija;
            ProstorijaOtvor prostorijaOtvor = uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorijaOtvor;

            // Deletion needs both a room and an opening, because the opening is removed through
            // its owning room.
            if (prostorijaOtvor != null && prostorija != null)
            {
                SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
                // Property-grid refresh is suspended only around this single removal.
                prostorija.RemoveOtvor(prostorijaOtvor);
                SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);

            }

            // Recomputes the items after the deletion. For example, Delete room becomes enabled
            // again once no opening is selected.
            HandleButtonsState();
        }

        private void rbtnOtvor_Click(object sender, EventArgs e)
        {
            // With no opening selected, the click leaves the check mark unchanged.
            if (uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorijaOtvor != null)
            {
                // Same manual toggle as the building-part item, since the item does not check
                // itself on click.
                if (rbtnOtvor.Checked) { rbtnOtvor.Checked = false; }
                else { rbtnOtvor.Checked = true; }
                // Writes the new mark into the selected opening. HandleButtonsState later reads
                // this value back into the check mark on every selection change.
                uiZastitaOdSuncevogZracenja.Instance.FrmProstorija.SelectedProstorijaOtvor.ChkZastavica = rbtnOtvor.Checked;
            }
        }

        private void rbtnGradjevniDio_Click(object sender, EventArgs e)
        {
            // Delegates to CheckRbtnGradjevniDio, which toggles the mark and stores it on the
            // selected room.
            CheckRbtnGradjevniDio();
        }

        /// <summary>
        /// Opening selection changed: enable/disable and check marks are recomputed from the new
        /// opening.
        /// </summary>
        private void FrmProstorija_SelectedProstorijaOtvorChange(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        private void ProstorijaCollection_KriticnaProstorijaChanged(object sender, EventArgs e)
        {
            // The check mark follows the collection flag, including changes made outside this
            // menu.
            rbtnPrikaziKriticne.Checked = ProstorijaCollection.Instance.KriticnaProstorija;
        }

        /// <summary>
        /// Example: with the flag false, a click sets it to true. If the setter raises
        /// KriticnaProstorijaChanged, the handler above then checks the item.
        /// </summary>
        private void rbtnPrikaziKriticne_Click(object sender, EventArgs e)
        {
            // Only the flag is flipped here. The check mark is set by the
            // KriticnaProstorijaChanged handler.
            ProstorijaCollection.Instance.KriticnaProstorija = !ProstorijaCollection.Instance.KriticnaProstorija;
        }

        private void rbtnZatvori_Click(object sender, EventArgs e)
        {
            // Listeners are told the module is closing before the default interface is opened.
            SharedEvents.OnInterfaceClosing(uiZastitaOdSuncevogZracenja.Instance, null);
            Interface.OpenDefaultInterface();
        }

        /// <summary>
        /// A room was added to the shared collection: item states are recomputed from the form's
        /// current selection.
        /// </summary>
        private void ProstorijaCollection_ObjectAdded(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        /// <summary>
        /// A room was removed: recomputed so that items needing a room become disabled if the
        /// selection is now empty.
        /// </summary>
        private void ProstorijaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        /// <summary>
        /// Room selection changed: both check marks are reloaded from the new room and its selected
        /// opening.
        /// </summary>
        private void FrmProstorija_SelectedProstorijaChanged(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        /// <summary>
        /// Standard disposal; the collection and frmProstorija handlers are left attached here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu strip as the only child control. The AddRange order fixes the item order
        /// under the top-level item, with three separators grouping: room/opening editing, the
        /// critical-rooms toggle, the two flag toggles, and closing. Each item's Click handler is
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.zastitaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajProstoriju = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnObrisiProstoriju = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajOtvor = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnObrisiOtvor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rbtnPrikaziKriticne = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.rbtnGradjevniDio = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnOtvor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.rbtnZatvori = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zastitaMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(181, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // zastitaMenuItem
            // 
            this.zastitaMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbtnDodajProstoriju,
            this.rbtnObrisiProstoriju,
            this.rbtnDodajOtvor,
            this.rbtnObrisiOtvor,
            this.toolStripSeparator1,
            this.rbtnPrikaziKriticne,
            this.toolStripSeparator2,
            this.rbtnGradjevniDio,
            this.rbtnOtvor,
            this.toolStripSeparator3,
            this.rbtnZatvori});
            this.zastitaMenuItem.Name = "zastitaMenuItem";
            this.zastitaMenuItem.Size = new System.Drawing.Size(163, 20);
            this.zastitaMenuItem.Text = "Zaštita od sunčeva zračenja";
            // 
            // rbtnDodajProstoriju
            // 
            this.rbtnDodajProstoriju.Name = "rbtnDodajProstoriju";
            this.rbtnDodajProstoriju.Size = new System.Drawing.Size(236, 22);
            this.rbtnDodajProstoriju.Text = "Dodaj prostoriju";
            this.rbtnDodajProstoriju.Click += new System.EventHandler(this.btnDodajProstoriju_Click);
            // 
            // rbtnObrisiProstoriju
            // 
            this.rbtnObrisiProstoriju.Name = "rbtnObrisiProstoriju";
            this.rbtnObrisiProstoriju.Size = new System.Drawing.Size(236, 22);
            this.rbtnObrisiProstoriju.Text = "Obriši prostoriju";
            this.rbtnObrisiProstoriju.Click += new System.EventHandler(this.rbtnObrisiProstoriju_Click);
            // 
            // rbtnDodajOtvor
            // 
            this.rbtnDodajOtvor.Name = "rbtnDodajOtvor";
            this.rbtnDodajOtvor.Size = new System.Drawing.Size(236, 22);
            this.rbtnDodajOtvor.Text = "Dodaj otvor";
            this.rbtnDodajOtvor.Click += new System.EventHandler(this.rbtnDodajOtvor_Click);
            // 
            // rbtnObrisiOtvor
            // 
            this.rbtnObrisiOtvor.Name = "rbtnObrisiOtvor";
            this.rbtnObrisiOtvor.Size = new System.Drawing.Size(236, 22);
            this.rbtnObrisiOtvor.Text = "Obriši otvor";
            this.rbtnObrisiOtvor.Click += new System.EventHandler(this.rbtnObrisiOtvor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(233, 6);
            // 
            // rbtnPrikaziKriticne
            // 
            this.rbtnPrikaziKriticne.Name = "rbtnPrikaziKriticne";
            this.rbtnPrikaziKriticne.Size = new System.Drawing.Size(236, 22);
            this.rbtnPrikaziKriticne.Text = "Prikaži kritične prostorije";
            this.rbtnPrikaziKriticne.Click += new System.EventHandler(this.rbtnPrikaziKriticne_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(233, 6);
            // 
            // rbtnGradjevniDio
            // 
            this.rbtnGradjevniDio.Name = "rbtnGradjevniDio";
            this.rbtnGradjevniDio.Size = new System.Drawing.Size(236, 22);
            this.rbtnGradjevniDio.Text = "Odaberi postojeći građevni dio";
            this.rbtnGradjevniDio.Click += new System.EventHandler(this.rbtnGradjevniDio_Click);
            // 
            // rbtnOtvor
            // 
            this.rbtnOtvor.Name = "rbtnOtvor";
            this.rbtnOtvor.Size = new System.Drawing.Size(236, 22);
            this.rbtnOtvor.Text = "Odaberi postojeći otvor";
            this.rbtnOtvor.Click += new System.EventHandler(this.rbtnOtvor_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(233, 6);
            // 
            // rbtnZatvori
            // 
            this.rbtnZatvori.Name = "rbtnZatvori";
            this.rbtnZatvori.Size = new System.Drawing.Size(236, 22);
            this.rbtnZatvori.Text = "Zatvori";
            this.rbtnZatvori.Click += new System.EventHandler(this.rbtnZatvori_Click);
            // 
            // UcZastitaOdSuncevogZracenjaMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Name = "UcZastitaOdSuncevogZracenjaMenu";
            this.Size = new System.Drawing.Size(181, 150);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
