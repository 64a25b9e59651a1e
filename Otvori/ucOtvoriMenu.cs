/*
 * Shows a one-item menu strip whose drop-down adds, copies, deletes and edits openings and closes
 * the module. Every handler reaches the working form through
 * uiDeklariraniOtvori.Instance.FrmOtvoriMain and changes either OtvorCollection.Instance or that
 * form's binding source and SelectedOtvor. The drop-down's enabled states are worked out again
 * each time it opens, so they always match the current selection. Adding an opening, whether new
 * or from a template, always ends by moving the binding source to its last item and selecting it.
 */
namespace Otvori
{
    using System;
    using System.Windows.Forms;

    using Proracuni.Otvori;
    using Basics;
    using BasicLibrary;

    /// <summary>
    /// Menu of the openings module; uiDeklariraniOtvori takes its MenuItem as its UserMenuItem.
    /// </summary>
    public class ucOtvoriMenu : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem otvoriMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajDeklarirani;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajProracun;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajIzPredloska;
        private System.Windows.Forms.ToolStripMenuItem rbtnKopiraj;
        private System.Windows.Forms.ToolStripMenuItem rbtnObrisi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rbtnBrziUnos;
        private System.Windows.Forms.ToolStripMenuItem rbtnVrstaOkvira;
        private System.Windows.Forms.ToolStripMenuItem rbtnSpremiPredlozak;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem rbtnZatvori;

        public ucOtvoriMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The top-level item that uiDeklariraniOtvori takes as its UserMenuItem.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return this.otvoriMenuItem; }
            set { this.otvoriMenuItem = value; }
        }

        private frmOtvoriMain FrmOtvoriMain
        {
            // Looked up again on every access, so each handler works on whatever form the
            // singleton holds at click time.
            get { return uiDeklariraniOtvori.Instance.FrmOtvoriMain; }
        }

        /// <summary>
        /// Items that work on the selected opening are enabled only while one is selected; the
        /// frame choice only for a calculated opening.
        /// </summary>
        private void otvoriMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            Otvor otvor = FrmOtvoriMain.SelectedOtvor;
            rbtnKopiraj.Enabled = otvor != null;
            rbtnObrisi.Enabled = otvor != null;
            rbtnSpremiPredlozak.Enabled = otvor != null;
            // The is test is false for null, so the frame choice is also disabled when nothing is
            // selected.
            rbtnVrstaOkvira.Enabled = otvor is ProracunOtvor;
        }

        private void rbtnDodajDeklarirani_Click(object sender, EventArgs e)
        {
            // Both add items build an empty opening of their own kind and pass it to the shared
            // DodajOtvor path.
            DodajOtvor(new DeklariraniOtvor());
        }

        private void rbtnDodajProracun_Click(object sender, EventArgs e)
        {
            DodajOtvor(new ProracunOtvor());
        }

        /// <summary>
        /// Property-change handling is switched off while the new opening is added, then the grid
        /// moves to it and it becomes the selected opening.
        /// </summary>
        private void DodajOtvor(Otvor otvor)
        {
            // There is no try/finally here, so if Add throws, the flag stays false.
            Logika.OnPropertyValueChangedEnabled = false;
            OtvorCollection.Instance.Add(otvor);
            Logika.OnPropertyValueChangedEnabled = true;

            // MoveLast only lands on the new opening because Add appends it at the end of the
            // bound list.
            FrmOtvoriMain.OtvoriCollectionBindingSource.MoveLast();
            FrmOtvoriMain.SelectedOtvor = otvor;
        }

        /// <summary>
        /// The templates are shown as a dialog; the template selected when it closes becomes a new
        /// opening of the active zone.
        /// </summary>
        private void rbtnDodajIzPredloska_Click(object sender, EventArgs e)
        {
            frmOdabirPredloska frm = uiDeklariraniOtvori.Instance.FrmOdabirPredloska;
            uiDeklariraniOtvori.Instance.ShowFormDialog(frm);

            // This is null when the dialog closes without a choice, and then nothing is added.
            if (frm.SelectedPredlozakOtvor != null)
            {
                // OdaberiPredlozakOtvora adds the opening. The new item is then taken as the
                // binding source's last Current, and the cast yields null if that item is not an
                // Otvor.
                frm.SelectedPredlozakOtvor.OdaberiPredlozakOtvora();
                FrmOtvoriMain.OtvoriCollectionBindingSource.MoveLast();
                FrmOtvoriMain.SelectedOtvor = FrmOtvoriMain.OtvoriCollectionBindingSource.Current as Otvor;
            }
        }

        private void rbtnKopiraj_Click(object sender, EventArgs e)
        {
            Otvor otvor = FrmOtvoriMain.SelectedOtvor;
            if (otvor != null)
            {
                // Unlike DodajOtvor, SelectedOtvor is not set here, so only the grid position
                // moves to the copy.
                otvor.KopirajOtvor();
                FrmOtvoriMain.OtvoriCollectionBindingSource.MoveLast();
            }
        }

        /// <summary>
        /// Removes the binding source's current opening; nothing is removed when there is none.
        /// </summary>
        private void rbtnObrisi_Click(object sender, EventArgs e)
        {
            // Refresh is suspended before the check, and it is resumed on both paths, including
            // when nothing is removed.
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);

            Otvor otvor = FrmOtvoriMain.OtvoriCollectionBindingSource.Current as Otvor;
            if (otvor != null)
            {
                // The selection is cleared before Remove, so the form never keeps the removed
                // opening as its selection.
                FrmOtvoriMain.SelectedOtvor = null;
                OtvorCollection.Instance.Remove(otvor);
            }

            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
        }

        private void rbtnBrziUnos_Click(object sender, EventArgs e)
        {
            uiDeklariraniOtvori.Instance.ShowUcInFormDialog(FrmOtvoriMain.UcOtvorQI, "Unos otvora", -1, -1);
        }

        private void rbtnVrstaOkvira_Click(object sender, EventArgs e)
        {
            ProracunOtvor otvor = FrmOtvoriMain.SelectedOtvor as ProracunOtvor;
            if (otvor != null)
            {
                // The control is given the opening before the dialog is shown, so it opens on that
                // opening.
                FrmOtvoriMain.UcOdabirVrsteOkvira.SelectedOtvor = otvor;
                uiDeklariraniOtvori.Instance.ShowUcInFormDialog(FrmOtvoriMain.UcOdabirVrsteOkvira, "Odabir vrste okvira", -1, -1);
            }
        }

        private void rbtnSpremiPredlozak_Click(object sender, EventArgs e)
        {
            Otvor otvor = FrmOtvoriMain.SelectedOtvor;
            if (otvor != null)
                otvor.SpremiKaoPredlozak();
        }

        private void rbtnZatvori_Click(object sender, EventArgs e)
        {
            // Listeners are told the module is closing before the default interface is opened.
            SharedEvents.OnInterfaceClosing(uiDeklariraniOtvori.Instance, null);
            Interface.OpenDefaultInterface();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.otvoriMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajDeklarirani = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajProracun = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajIzPredloska = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnKopiraj = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnObrisi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rbtnBrziUnos = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnVrstaOkvira = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnSpremiPredlozak = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.rbtnZatvori = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otvoriMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(181, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // otvoriMenuItem
            // 
            this.otvoriMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbtnDodajDeklarirani,
            this.rbtnDodajProracun,
            this.rbtnDodajIzPredloska,
            this.rbtnKopiraj,
            this.rbtnObrisi,
            this.toolStripSeparator1,
            this.rbtnBrziUnos,
            this.rbtnVrstaOkvira,
            this.rbtnSpremiPredlozak,
            this.toolStripSeparator2,
            this.rbtnZatvori});
            this.otvoriMenuItem.Name = "otvoriMenuItem";
            this.otvoriMenuItem.Size = new System.Drawing.Size(52, 20);
            this.otvoriMenuItem.Text = "Otvori";
            this.otvoriMenuItem.DropDownOpening += new System.EventHandler(this.otvoriMenuItem_DropDownOpening);
            // 
            // rbtnDodajDeklarirani
            // 
            this.rbtnDodajDeklarirani.Name = "rbtnDodajDeklarirani";
            this.rbtnDodajDeklarirani.Text = "Dodaj deklarirani otvor";
            this.rbtnDodajDeklarirani.Click += new System.EventHandler(this.rbtnDodajDeklarirani_Click);
            // 
            // rbtnDodajProracun
            // 
            this.rbtnDodajProracun.Name = "rbtnDodajProracun";
            this.rbtnDodajProracun.Text = "Dodaj otvor s proračunom";
            this.rbtnDodajProracun.Click += new System.EventHandler(this.rbtnDodajProracun_Click);
            // 
            // rbtnDodajIzPredloska
            // 
            this.rbtnDodajIzPredloska.Name = "rbtnDodajIzPredloska";
            this.rbtnDodajIzPredloska.Text = "Dodaj otvor iz predloška...";
            this.rbtnDodajIzPredloska.Click += new System.EventHandler(this.rbtnDodajIzPredloska_Click);
            // 
            // rbtnKopiraj
            // 
            this.rbtnKopiraj.Name = "rbtnKopiraj";
            this.rbtnKopiraj.Text = "Kopiraj otvor";
            this.rbtnKopiraj.Click += new System.EventHandler(this.rbtnKopiraj_Click);
            // 
            // rbtnObrisi
            // 
            this.rbtnObrisi.Name = "rbtnObrisi";
            this.rbtnObrisi.Text = "Obriši otvor";
            this.rbtnObrisi.Click += new System.EventHandler(this.rbtnObrisi_Click);
            // 
            // rbtnBrziUnos
            // 
            this.rbtnBrziUnos.Name = "rbtnBrziUnos";
            this.rbtnBrziUnos.Text = "Brzi unos otvora...";
            this.rbtnBrziUnos.Click += new System.EventHandler(this.rbtnBrziUnos_Click);
            // 
            // rbtnVrstaOkvira
            // 
            this.rbtnVrstaOkvira.Name = "rbtnVrstaOkvira";
            this.rbtnVrstaOkvira.Text = "Odabir vrste okvira...";
            this.rbtnVrstaOkvira.Click += new System.EventHandler(this.rbtnVrstaOkvira_Click);
            // 
            // rbtnSpremiPredlozak
            // 
            this.rbtnSpremiPredlozak.Name = "rbtnSpremiPredlozak";
            this.rbtnSpremiPredlozak.Text = "Spremi otvor kao predložak";
            this.rbtnSpremiPredlozak.Click += new System.EventHandler(this.rbtnSpremiPredlozak_Click);
            // 
            // rbtnZatvori
            // 
            this.rbtnZatvori.Name = "rbtnZatvori";
            this.rbtnZatvori.Text = "Zatvori";
            this.rbtnZatvori.Click += new System.EventHandler(this.rbtnZatvori_Click);
            // 
            // ucOtvoriMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Name = "ucOtvoriMenu";
            this.Size = new System.Drawing.Size(181, 150);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
