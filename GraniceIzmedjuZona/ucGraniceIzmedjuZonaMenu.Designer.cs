namespace GraniceIzmedjuZona
{
    partial class ucGraniceIzmedjuZonaMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.graniceIzmeđuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajGranicu = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajGranicuGradjevniDio = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnDodajGranicuOtvor = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnObrisiGranicu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rbtnDodajObjekt = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnObrisiObjekt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.rbtnZatvori = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graniceIzmeđuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(143, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // graniceIzmeđuToolStripMenuItem
            // 
            this.graniceIzmeđuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbtnDodajGranicu,
            this.rbtnObrisiGranicu,
            this.toolStripSeparator1,
            this.rbtnDodajObjekt,
            this.rbtnObrisiObjekt,
            this.toolStripSeparator2,
            this.rbtnZatvori});
            this.graniceIzmeđuToolStripMenuItem.Name = "graniceIzmeđuToolStripMenuItem";
            this.graniceIzmeđuToolStripMenuItem.Size = new System.Drawing.Size(129, 20);
            this.graniceIzmeđuToolStripMenuItem.Text = "Granice između zona";
            this.graniceIzmeđuToolStripMenuItem.DropDownOpening += new System.EventHandler(this.graniceIzmeđuToolStripMenuItem_DropDownOpening);
            // 
            // rbtnDodajGranicu
            // 
            this.rbtnDodajGranicu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbtnDodajGranicuGradjevniDio,
            this.rbtnDodajGranicuOtvor});
            this.rbtnDodajGranicu.Name = "rbtnDodajGranicu";
            this.rbtnDodajGranicu.Size = new System.Drawing.Size(194, 22);
            this.rbtnDodajGranicu.Text = "Dodaj granicu";
            // 
            // rbtnDodajGranicuGradjevniDio
            // 
            this.rbtnDodajGranicuGradjevniDio.Name = "rbtnDodajGranicuGradjevniDio";
            this.rbtnDodajGranicuGradjevniDio.Size = new System.Drawing.Size(255, 22);
            this.rbtnDodajGranicuGradjevniDio.Text = "Dodaj granicu za građevne djelove";
            this.rbtnDodajGranicuGradjevniDio.Click += new System.EventHandler(this.rbtnDodajGranicuGradjevniDio_Click);
            // 
            // rbtnDodajGranicuOtvor
            // 
            this.rbtnDodajGranicuOtvor.Name = "rbtnDodajGranicuOtvor";
            this.rbtnDodajGranicuOtvor.Size = new System.Drawing.Size(255, 22);
            this.rbtnDodajGranicuOtvor.Text = "Dodaj granicu za otvore";
            this.rbtnDodajGranicuOtvor.Click += new System.EventHandler(this.rbtnDodajGranicuOtvor_Click);
            // 
            // rbtnObrisiGranicu
            // 
            this.rbtnObrisiGranicu.Name = "rbtnObrisiGranicu";
            this.rbtnObrisiGranicu.Size = new System.Drawing.Size(194, 22);
            this.rbtnObrisiGranicu.Text = "Obriši granicu";
            this.rbtnObrisiGranicu.Click += new System.EventHandler(this.rbtnObrisiGranicu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // rbtnDodajObjekt
            // 
            this.rbtnDodajObjekt.Name = "rbtnDodajObjekt";
            this.rbtnDodajObjekt.Size = new System.Drawing.Size(194, 22);
            this.rbtnDodajObjekt.Text = "Dodaj objekt u granicu";
            this.rbtnDodajObjekt.Click += new System.EventHandler(this.rbtnDodajGranicuSucelja_Click);
            // 
            // rbtnObrisiObjekt
            // 
            this.rbtnObrisiObjekt.Name = "rbtnObrisiObjekt";
            this.rbtnObrisiObjekt.Size = new System.Drawing.Size(194, 22);
            this.rbtnObrisiObjekt.Text = "Obriši objekt";
            this.rbtnObrisiObjekt.Click += new System.EventHandler(this.rbtnObrisiGranicuSucelja_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
            // 
            // rbtnZatvori
            // 
            this.rbtnZatvori.Name = "rbtnZatvori";
            this.rbtnZatvori.Size = new System.Drawing.Size(194, 22);
            this.rbtnZatvori.Text = "Zatvori";
            this.rbtnZatvori.Click += new System.EventHandler(this.rbtnZatvori_Click);
            // 
            // ucGraniceIzmedjuZonaMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Name = "ucGraniceIzmedjuZonaMenu";
            this.Size = new System.Drawing.Size(143, 150);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem graniceIzmeđuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajGranicu;
        private System.Windows.Forms.ToolStripMenuItem rbtnObrisiGranicu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajObjekt;
        private System.Windows.Forms.ToolStripMenuItem rbtnObrisiObjekt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem rbtnZatvori;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajGranicuGradjevniDio;
        private System.Windows.Forms.ToolStripMenuItem rbtnDodajGranicuOtvor;




    }
}
