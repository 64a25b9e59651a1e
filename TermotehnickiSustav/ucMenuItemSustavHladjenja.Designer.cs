namespace TermotehnickiSustav
{
    partial class ucMenuItemSustavHladjenja
    {
        /// <summary>
        /// Variable nodes the required designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cleaning the used resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer metoda podrška - ne izmjenjivati sadržaj
        /// ove metode s uređivačem kôda
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.sustavHladenjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sustavPripremePTVToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviPredajeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviRazvodaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviSpremnikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviProizvodnjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustavGVIKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.hladenjeWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PTVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grijanjeIPTVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.čarobnjakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSpremnici = new System.Windows.Forms.ToolStripSeparator();
            this.dodajPodsustavSpremnikaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSpremnikGrijanjeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSpremnikHladenjaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrisiSpremnikMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajRazvodHladenjaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrisiRazvodHladenjaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.generatoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajKotaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiKotaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSolarniSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiSolarniSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajDizalicuToplineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiDizalicuToplineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sustavHladenjaToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(150, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // sustavHladenjaToolStripMenuItem
            // 
            this.sustavHladenjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sustavPripremePTVToolStripMenuItem1,
            this.podsustaviPredajeToolStripMenuItem,
            this.podsustaviRazvodaToolStripMenuItem,
            this.podsustaviSpremnikaToolStripMenuItem,
            this.podsustaviProizvodnjeToolStripMenuItem,
            this.podsustavGVIKToolStripMenuItem,
            this.toolStripSeparator1,
            this.hladenjeWizardToolStripMenuItem,
            this.dodajSustavToolStripMenuItem,
            this.obrišiSustavToolStripMenuItem,
            this.toolStripSeparatorSpremnici,
            this.dodajPodsustavSpremnikaMenuItem,
            this.obrisiSpremnikMenuItem,
            this.dodajRazvodHladenjaMenuItem,
            this.obrisiRazvodHladenjaMenuItem,
            this.toolStripSeparator2,
            this.generatoriToolStripMenuItem,
            this.toolStripSeparator3,
            this.zatvoriToolStripMenuItem});
            this.sustavHladenjaToolStripMenuItem.Name = "sustavHladenjaToolStripMenuItem";
            this.sustavHladenjaToolStripMenuItem.Size = new System.Drawing.Size(101, 20);
            this.sustavHladenjaToolStripMenuItem.Text = "Sustav hlađenja";
            this.sustavHladenjaToolStripMenuItem.DropDownOpening += new System.EventHandler(this.sustavHladenjaToolStripMenuItem_DropDownOpening);
            // 
            // sustavPripremePTVToolStripMenuItem1
            // 
            this.sustavPripremePTVToolStripMenuItem1.Name = "sustavPripremePTVToolStripMenuItem1";
            this.sustavPripremePTVToolStripMenuItem1.Size = new System.Drawing.Size(279, 22);
            this.sustavPripremePTVToolStripMenuItem1.Text = "Rezultati proračuna";
            this.sustavPripremePTVToolStripMenuItem1.Click += new System.EventHandler(this.sustavHladenjaToolStripMenuItem1_Click);
            // 
            // podsustaviPredajeToolStripMenuItem
            // 
            this.podsustaviPredajeToolStripMenuItem.Name = "podsustaviPredajeToolStripMenuItem";
            this.podsustaviPredajeToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviPredajeToolStripMenuItem.Text = "Podsustav predaje";
            this.podsustaviPredajeToolStripMenuItem.Visible = false;
            // 
            // podsustaviRazvodaToolStripMenuItem
            // 
            this.podsustaviRazvodaToolStripMenuItem.Name = "podsustaviRazvodaToolStripMenuItem";
            this.podsustaviRazvodaToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviRazvodaToolStripMenuItem.Text = "Podsustav razvoda";
            this.podsustaviRazvodaToolStripMenuItem.Click += new System.EventHandler(this.podsustaviRazvodaToolStripMenuItem_Click);
            // 
            // podsustaviSpremnikaToolStripMenuItem
            // 
            this.podsustaviSpremnikaToolStripMenuItem.Name = "podsustaviSpremnikaToolStripMenuItem";
            this.podsustaviSpremnikaToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviSpremnikaToolStripMenuItem.Text = "Podsustav spremnika";
            this.podsustaviSpremnikaToolStripMenuItem.Visible = false;
            this.podsustaviSpremnikaToolStripMenuItem.Click += new System.EventHandler(this.podsustaviSpremnikaToolStripMenuItem_Click);
            // 
            // podsustaviProizvodnjeToolStripMenuItem
            // 
            this.podsustaviProizvodnjeToolStripMenuItem.Name = "podsustaviProizvodnjeToolStripMenuItem";
            this.podsustaviProizvodnjeToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviProizvodnjeToolStripMenuItem.Text = "Podsustav proizvodnje";
            this.podsustaviProizvodnjeToolStripMenuItem.Click += new System.EventHandler(this.podsustaviProizvodnjeToolStripMenuItem_Click);
            // 
            // podsustavGVIKToolStripMenuItem
            // 
            this.podsustavGVIKToolStripMenuItem.Name = "podsustavGVIKToolStripMenuItem";
            this.podsustavGVIKToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustavGVIKToolStripMenuItem.Text = "Podsustav GVIK";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(276, 6);
            // 
            // hladenjeWizardToolStripMenuItem
            // 
            this.hladenjeWizardToolStripMenuItem.Name = "hladenjeWizardToolStripMenuItem";
            this.hladenjeWizardToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.hladenjeWizardToolStripMenuItem.Text = "Dodaj podsustave pomoću Čarobnjaka";
            this.hladenjeWizardToolStripMenuItem.Click += new System.EventHandler(this.dodajSustavWizardToolStripMenuItem_Click);
            // 
            // dodajSustavToolStripMenuItem
            // 
            this.dodajSustavToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PTVToolStripMenuItem,
            this.grijanjeIPTVToolStripMenuItem,
            this.čarobnjakToolStripMenuItem});
            this.dodajSustavToolStripMenuItem.Name = "dodajSustavToolStripMenuItem";
            this.dodajSustavToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.dodajSustavToolStripMenuItem.Text = "Dodaj sustav";
            this.dodajSustavToolStripMenuItem.Visible = false;
            // 
            // PTVToolStripMenuItem
            // 
            this.PTVToolStripMenuItem.Name = "PTVToolStripMenuItem";
            this.PTVToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.PTVToolStripMenuItem.Text = "PTV";
            this.PTVToolStripMenuItem.Click += new System.EventHandler(this.HladenjeToolStripMenuItem_Click);
            // 
            // grijanjeIPTVToolStripMenuItem
            // 
            this.grijanjeIPTVToolStripMenuItem.Name = "grijanjeIPTVToolStripMenuItem";
            this.grijanjeIPTVToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.grijanjeIPTVToolStripMenuItem.Text = "Grijanje i PTV";
            this.grijanjeIPTVToolStripMenuItem.Click += new System.EventHandler(this.grijanjeIPTVToolStripMenuItem_Click);
            // 
            // čarobnjakToolStripMenuItem
            // 
            this.čarobnjakToolStripMenuItem.Name = "čarobnjakToolStripMenuItem";
            this.čarobnjakToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.čarobnjakToolStripMenuItem.Text = "Čarobnjak";
            this.čarobnjakToolStripMenuItem.Click += new System.EventHandler(this.dodajSustavWizardToolStripMenuItem_Click);
            // 
            // obrišiSustavToolStripMenuItem
            // 
            this.obrišiSustavToolStripMenuItem.Name = "obrišiSustavToolStripMenuItem";
            this.obrišiSustavToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.obrišiSustavToolStripMenuItem.Text = "Obriši sustav";
            this.obrišiSustavToolStripMenuItem.Visible = false;
            this.obrišiSustavToolStripMenuItem.Click += new System.EventHandler(this.obrišiSustavToolStripMenuItem_Click);
            // 
            // toolStripSeparatorSpremnici
            // 
            this.toolStripSeparatorSpremnici.Name = "toolStripSeparatorSpremnici";
            this.toolStripSeparatorSpremnici.Size = new System.Drawing.Size(276, 6);
            this.toolStripSeparatorSpremnici.Visible = false;
            // 
            // dodajPodsustavSpremnikaMenuItem
            // 
            this.dodajPodsustavSpremnikaMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajSpremnikGrijanjeMenuItem,
            this.dodajSpremnikHladenjaMenuItem});
            this.dodajPodsustavSpremnikaMenuItem.Name = "dodajPodsustavSpremnikaMenuItem";
            this.dodajPodsustavSpremnikaMenuItem.Size = new System.Drawing.Size(279, 22);
            this.dodajPodsustavSpremnikaMenuItem.Text = "Dodaj podsustav spremnika";
            this.dodajPodsustavSpremnikaMenuItem.Visible = false;
            // 
            // dodajSpremnikGrijanjeMenuItem
            // 
            this.dodajSpremnikGrijanjeMenuItem.Name = "dodajSpremnikGrijanjeMenuItem";
            this.dodajSpremnikGrijanjeMenuItem.Size = new System.Drawing.Size(114, 22);
            this.dodajSpremnikGrijanjeMenuItem.Text = "Grijanje";
            this.dodajSpremnikGrijanjeMenuItem.Click += new System.EventHandler(this.dodajSpremnikPripremePTVMenuItem_Click);
            // 
            // dodajSpremnikHladenjaMenuItem
            // 
            this.dodajSpremnikHladenjaMenuItem.Name = "dodajSpremnikHladenjaMenuItem";
            this.dodajSpremnikHladenjaMenuItem.Size = new System.Drawing.Size(114, 22);
            this.dodajSpremnikHladenjaMenuItem.Text = "PTV";
            this.dodajSpremnikHladenjaMenuItem.Click += new System.EventHandler(this.dodajSpremnikPTVMenuItem_Click);
            // 
            // obrisiSpremnikMenuItem
            // 
            this.obrisiSpremnikMenuItem.Name = "obrisiSpremnikMenuItem";
            this.obrisiSpremnikMenuItem.Size = new System.Drawing.Size(279, 22);
            this.obrisiSpremnikMenuItem.Text = "Obriši podsustav spremnika";
            this.obrisiSpremnikMenuItem.Visible = false;
            this.obrisiSpremnikMenuItem.Click += new System.EventHandler(this.obrisiSpremnikMenuItem_Click);
            // 
            // dodajRazvodHladenjaMenuItem
            // 
            this.dodajRazvodHladenjaMenuItem.Name = "dodajRazvodHladenjaMenuItem";
            this.dodajRazvodHladenjaMenuItem.Size = new System.Drawing.Size(279, 22);
            this.dodajRazvodHladenjaMenuItem.Text = "Dodaj podsustav razvoda PTV";
            this.dodajRazvodHladenjaMenuItem.Visible = false;
            this.dodajRazvodHladenjaMenuItem.Click += new System.EventHandler(this.dodajRazvodPTVMenuItem_Click);
            // 
            // obrisiRazvodHladenjaMenuItem
            // 
            this.obrisiRazvodHladenjaMenuItem.Name = "obrisiRazvodHladenjaMenuItem";
            this.obrisiRazvodHladenjaMenuItem.Size = new System.Drawing.Size(279, 22);
            this.obrisiRazvodHladenjaMenuItem.Text = "Obrisi podsustav razvoda PTV";
            this.obrisiRazvodHladenjaMenuItem.Visible = false;
            this.obrisiRazvodHladenjaMenuItem.Click += new System.EventHandler(this.obrisiRazvodPTVMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(276, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // generatoriToolStripMenuItem
            // 
            this.generatoriToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajKotaoToolStripMenuItem,
            this.obrišiKotaoToolStripMenuItem,
            this.dodajSolarniSustavToolStripMenuItem,
            this.obrišiSolarniSustavToolStripMenuItem,
            this.dodajDizalicuToplineToolStripMenuItem,
            this.obrišiDizalicuToplineToolStripMenuItem});
            this.generatoriToolStripMenuItem.Name = "generatoriToolStripMenuItem";
            this.generatoriToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.generatoriToolStripMenuItem.Text = "Generatori";
            this.generatoriToolStripMenuItem.Visible = false;
            // 
            // dodajKotaoToolStripMenuItem
            // 
            this.dodajKotaoToolStripMenuItem.Name = "dodajKotaoToolStripMenuItem";
            this.dodajKotaoToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.dodajKotaoToolStripMenuItem.Text = "Dodaj kotao";
            this.dodajKotaoToolStripMenuItem.Click += new System.EventHandler(this.dodajKotaoToolStripMenuItem_Click);
            // 
            // obrišiKotaoToolStripMenuItem
            // 
            this.obrišiKotaoToolStripMenuItem.Name = "obrišiKotaoToolStripMenuItem";
            this.obrišiKotaoToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.obrišiKotaoToolStripMenuItem.Text = "Obriši kotao";
            this.obrišiKotaoToolStripMenuItem.Click += new System.EventHandler(this.obrisiKotaoToolStripMenuItem_Click);
            // 
            // dodajSolarniSustavToolStripMenuItem
            // 
            this.dodajSolarniSustavToolStripMenuItem.Name = "dodajSolarniSustavToolStripMenuItem";
            this.dodajSolarniSustavToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.dodajSolarniSustavToolStripMenuItem.Text = "Dodaj solarni sustav";
            this.dodajSolarniSustavToolStripMenuItem.Click += new System.EventHandler(this.dodajSolarniSustavToolStripMenuItem_Click);
            // 
            // obrišiSolarniSustavToolStripMenuItem
            // 
            this.obrišiSolarniSustavToolStripMenuItem.Name = "obrišiSolarniSustavToolStripMenuItem";
            this.obrišiSolarniSustavToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.obrišiSolarniSustavToolStripMenuItem.Text = "Obriši solarni sustav";
            this.obrišiSolarniSustavToolStripMenuItem.Click += new System.EventHandler(this.obrisiSolarniSustavToolStripMenuItem_Click);
            // 
            // dodajDizalicuToplineToolStripMenuItem
            // 
            this.dodajDizalicuToplineToolStripMenuItem.Name = "dodajDizalicuToplineToolStripMenuItem";
            this.dodajDizalicuToplineToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.dodajDizalicuToplineToolStripMenuItem.Text = "Dodaj dizalicu topline";
            this.dodajDizalicuToplineToolStripMenuItem.Click += new System.EventHandler(this.dodajDizalicuToplineToolStripMenuItem_Click);
            // 
            // obrišiDizalicuToplineToolStripMenuItem
            // 
            this.obrišiDizalicuToplineToolStripMenuItem.Name = "obrišiDizalicuToplineToolStripMenuItem";
            this.obrišiDizalicuToplineToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.obrišiDizalicuToplineToolStripMenuItem.Text = "Obriši dizalicu topline";
            this.obrišiDizalicuToplineToolStripMenuItem.Click += new System.EventHandler(this.obrisiDizalicuToplineToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(276, 6);
            // 
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.zatvoriToolStripMenuItem.Text = "Zatvori";
            this.zatvoriToolStripMenuItem.Click += new System.EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // ucMenuItemSustavHladjenja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucMenuItemSustavHladjenja";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem sustavHladenjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podsustaviPredajeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podsustaviRazvodaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podsustaviProizvodnjeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podsustaviSpremnikaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem dodajSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem zatvoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sustavPripremePTVToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem PTVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grijanjeIPTVToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSpremnici;
        private System.Windows.Forms.ToolStripMenuItem dodajPodsustavSpremnikaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajSpremnikGrijanjeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajSpremnikHladenjaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrisiSpremnikMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generatoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajKotaoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiKotaoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajSolarniSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiSolarniSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajDizalicuToplineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiDizalicuToplineToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem dodajRazvodHladenjaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrisiRazvodHladenjaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem čarobnjakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hladenjeWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podsustavGVIKToolStripMenuItem;





    }
}
