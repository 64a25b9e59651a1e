namespace GradjevniDijelovi
{
    partial class ucGradjevniDijeloviMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.građevniDjeloviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajDioItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajDioIzPredloškaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiDioItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slojeviItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materijaliItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koseIzolacijeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.heterogeniSlojeviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.proračunUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proračuniItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proračunUItem = new System.Windows.Forms.ToolStripMenuItem();
            this.difuzijaItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dinamičkeKarakteristikeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.građevniDjeloviToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(275, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // građevniDjeloviToolStripMenuItem
            // 
            this.građevniDjeloviToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajDioItem,
            this.dodajDioIzPredloškaToolStripMenuItem,
            this.obrišiDioItem,
            this.toolStripSeparator3,
            this.slojeviItem,
            this.toolStripSeparator2,
            this.proračunUToolStripMenuItem,
            this.proračuniItem,
            this.toolStripSeparator1,
            this.zatvoriToolStripMenuItem});
            this.građevniDjeloviToolStripMenuItem.Name = "građevniDjeloviToolStripMenuItem";
            this.građevniDjeloviToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.građevniDjeloviToolStripMenuItem.Text = "Građevni dijelovi";
            this.građevniDjeloviToolStripMenuItem.DropDownOpening += new System.EventHandler(this.građevniDjeloviToolStripMenuItem_DropDownOpening);
            // 
            // dodajDioItem
            // 
            this.dodajDioItem.Name = "dodajDioItem";
            this.dodajDioItem.Size = new System.Drawing.Size(169, 22);
            this.dodajDioItem.Text = "Dodaj građ. dio";
            this.dodajDioItem.Click += new System.EventHandler(this.dodajDioItem_Click);
            // 
            // dodajDioIzPredloškaToolStripMenuItem
            // 
            this.dodajDioIzPredloškaToolStripMenuItem.Name = "dodajDioIzPredloškaToolStripMenuItem";
            this.dodajDioIzPredloškaToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.dodajDioIzPredloškaToolStripMenuItem.Text = "Dodaj iz predloška";
            this.dodajDioIzPredloškaToolStripMenuItem.Click += new System.EventHandler(this.dodajDioIzPredloškaToolStripMenuItem_Click);
            // 
            // obrišiDioItem
            // 
            this.obrišiDioItem.Name = "obrišiDioItem";
            this.obrišiDioItem.Size = new System.Drawing.Size(169, 22);
            this.obrišiDioItem.Text = "Obriši građ. dio";
            this.obrišiDioItem.Click += new System.EventHandler(this.obrišiDioItem_Click);
            // 
            // slojeviItem
            // 
            this.slojeviItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajItem,
            this.obrišiItem,
            this.materijaliItem,
            this.koseIzolacijeToolStripMenuItem,
            this.heterogeniSlojeviToolStripMenuItem});
            this.slojeviItem.Name = "slojeviItem";
            this.slojeviItem.Size = new System.Drawing.Size(169, 22);
            this.slojeviItem.Text = "Slojevi građ. dijela";
            this.slojeviItem.DropDownOpening += new System.EventHandler(this.slojeviItem_DropDownOpening);
            // 
            // dodajItem
            // 
            this.dodajItem.Name = "dodajItem";
            this.dodajItem.Size = new System.Drawing.Size(166, 22);
            this.dodajItem.Text = "Dodaj sloj";
            this.dodajItem.Click += new System.EventHandler(this.dodajItem_Click);
            // 
            // obrišiItem
            // 
            this.obrišiItem.Enabled = false;
            this.obrišiItem.Name = "obrišiItem";
            this.obrišiItem.Size = new System.Drawing.Size(166, 22);
            this.obrišiItem.Text = "Obriši sloj";
            this.obrišiItem.Click += new System.EventHandler(this.obrišiItem_Click);
            // 
            // materijaliItem
            // 
            this.materijaliItem.Name = "materijaliItem";
            this.materijaliItem.Size = new System.Drawing.Size(166, 22);
            this.materijaliItem.Text = "Odaberi materijal";
            this.materijaliItem.Click += new System.EventHandler(this.materijaliItem_Click);
            // 
            // koseIzolacijeToolStripMenuItem
            // 
            this.koseIzolacijeToolStripMenuItem.Name = "koseIzolacijeToolStripMenuItem";
            this.koseIzolacijeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.koseIzolacijeToolStripMenuItem.Text = "Izolacija u nagibu";
            this.koseIzolacijeToolStripMenuItem.Click += new System.EventHandler(this.koseIzolacijeToolStripMenuItem_Click);
            // 
            // heterogeniSlojeviToolStripMenuItem
            // 
            this.heterogeniSlojeviToolStripMenuItem.Name = "heterogeniSlojeviToolStripMenuItem";
            this.heterogeniSlojeviToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.heterogeniSlojeviToolStripMenuItem.Text = "Heterogeni sloj";
            this.heterogeniSlojeviToolStripMenuItem.Click += new System.EventHandler(this.heterogeniSlojeviToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // proračunUToolStripMenuItem
            // 
            this.proračunUToolStripMenuItem.Name = "proračunUToolStripMenuItem";
            this.proračunUToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.proračunUToolStripMenuItem.Text = "Proračun U";
            this.proračunUToolStripMenuItem.Click += new System.EventHandler(this.proračunUToolStripMenuItem_Click);
            // 
            // proračuniItem
            // 
            this.proračuniItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.proračunUItem,
            this.difuzijaItem,
            this.dinamičkeKarakteristikeItem});
            this.proračuniItem.Name = "proračuniItem";
            this.proračuniItem.Size = new System.Drawing.Size(169, 22);
            this.proračuniItem.Text = "Proračuni";
            this.proračuniItem.Visible = false;
            // 
            // proračunUItem
            // 
            this.proračunUItem.Name = "proračunUItem";
            this.proračunUItem.Size = new System.Drawing.Size(202, 22);
            this.proračunUItem.Text = "Proračun U";
            this.proračunUItem.Click += new System.EventHandler(this.proračunUItem_Click);
            // 
            // difuzijaItem
            // 
            this.difuzijaItem.Name = "difuzijaItem";
            this.difuzijaItem.Size = new System.Drawing.Size(202, 22);
            this.difuzijaItem.Text = "Difuzija";
            this.difuzijaItem.Click += new System.EventHandler(this.difuzijaItem_Click);
            // 
            // dinamičkeKarakteristikeItem
            // 
            this.dinamičkeKarakteristikeItem.Name = "dinamičkeKarakteristikeItem";
            this.dinamičkeKarakteristikeItem.Size = new System.Drawing.Size(202, 22);
            this.dinamičkeKarakteristikeItem.Text = "Dinamičke karakteristike";
            this.dinamičkeKarakteristikeItem.Click += new System.EventHandler(this.dinamičkeKarakteristikeItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.zatvoriToolStripMenuItem.Text = "Zatvori";
            this.zatvoriToolStripMenuItem.Click += new System.EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(166, 6);
            // 
            // ucGradjevniDijeloviMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucGradjevniDijeloviMenu";
            this.Size = new System.Drawing.Size(275, 31);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem građevniDjeloviToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajDioItem;
        private System.Windows.Forms.ToolStripMenuItem dodajDioIzPredloškaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiDioItem;
        private System.Windows.Forms.ToolStripMenuItem slojeviItem;
        private System.Windows.Forms.ToolStripMenuItem dodajItem;
        private System.Windows.Forms.ToolStripMenuItem materijaliItem;
        private System.Windows.Forms.ToolStripMenuItem proračuniItem;
        private System.Windows.Forms.ToolStripMenuItem proračunUItem;
        private System.Windows.Forms.ToolStripMenuItem difuzijaItem;
        private System.Windows.Forms.ToolStripMenuItem dinamičkeKarakteristikeItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiItem;
        private System.Windows.Forms.ToolStripMenuItem koseIzolacijeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem heterogeniSlojeviToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem zatvoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem proračunUToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
