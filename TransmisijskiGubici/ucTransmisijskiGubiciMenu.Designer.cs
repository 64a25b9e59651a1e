namespace TransmisijskiGubici
{
    partial class ucTransmisijskiGubiciMenu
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.TransmisijskiGubiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrisiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gubiciHdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gubiciHgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gubiciHuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gubiciHaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukupniGubiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TransmisijskiGubiciToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(275, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // TransmisijskiGubiciToolStripMenuItem
            // 
            this.TransmisijskiGubiciToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ukupniGubiciToolStripMenuItem,
            this.gubiciHdToolStripMenuItem,
            this.gubiciHgToolStripMenuItem,
            this.gubiciHuToolStripMenuItem,
            this.gubiciHaToolStripMenuItem,
            this.toolStripSeparator2,
            this.dodajToolStripMenuItem,
            this.obrisiToolStripMenuItem,
            this.toolStripSeparator1,
            this.zatvoriToolStripMenuItem});
            this.TransmisijskiGubiciToolStripMenuItem.Name = "TransmisijskiGubiciToolStripMenuItem";
            this.TransmisijskiGubiciToolStripMenuItem.Size = new System.Drawing.Size(122, 20);
            this.TransmisijskiGubiciToolStripMenuItem.Text = "Transmisijski gubici";
            this.TransmisijskiGubiciToolStripMenuItem.DropDownOpening += new System.EventHandler(this.transmisijskiGubiciToolStripMenuItem_DropDownOpening);
            // 
            // dodajToolStripMenuItem
            // 
            this.dodajToolStripMenuItem.Name = "dodajToolStripMenuItem";
            this.dodajToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.dodajToolStripMenuItem.Text = "Dodaj";
            this.dodajToolStripMenuItem.Click += new System.EventHandler(this.dodajToolStripMenuItem_Click);
            // 
            // obrisiToolStripMenuItem
            // 
            this.obrisiToolStripMenuItem.Name = "obrisiToolStripMenuItem";
            this.obrisiToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.obrisiToolStripMenuItem.Text = "Obriši";
            this.obrisiToolStripMenuItem.Click += new System.EventHandler(this.obrisiToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.zatvoriToolStripMenuItem.Text = "Zatvori";
            this.zatvoriToolStripMenuItem.Click += new System.EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // gubiciHdToolStripMenuItem
            // 
            this.gubiciHdToolStripMenuItem.Name = "gubiciHdToolStripMenuItem";
            this.gubiciHdToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.gubiciHdToolStripMenuItem.Text = "Gubici Hd";
            this.gubiciHdToolStripMenuItem.Click += new System.EventHandler(this.gubiciHdToolStripMenuItem_Click);
            // 
            // gubiciHgToolStripMenuItem
            // 
            this.gubiciHgToolStripMenuItem.Name = "gubiciHgToolStripMenuItem";
            this.gubiciHgToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.gubiciHgToolStripMenuItem.Text = "Gubici Hg";
            this.gubiciHgToolStripMenuItem.Click += new System.EventHandler(this.gubiciHgToolStripMenuItem_Click);
            // 
            // gubiciHuToolStripMenuItem
            // 
            this.gubiciHuToolStripMenuItem.Name = "gubiciHuToolStripMenuItem";
            this.gubiciHuToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.gubiciHuToolStripMenuItem.Text = "Gubici Hu";
            this.gubiciHuToolStripMenuItem.Click += new System.EventHandler(this.gubiciHuToolStripMenuItem_Click);
            // 
            // gubiciHaToolStripMenuItem
            // 
            this.gubiciHaToolStripMenuItem.Name = "gubiciHaToolStripMenuItem";
            this.gubiciHaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.gubiciHaToolStripMenuItem.Text = "Gubici Ha";
            this.gubiciHaToolStripMenuItem.Click += new System.EventHandler(this.gubiciHaToolStripMenuItem_Click);
            // 
            // ukupniGubiciToolStripMenuItem
            // 
            this.ukupniGubiciToolStripMenuItem.Name = "ukupniGubiciToolStripMenuItem";
            this.ukupniGubiciToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ukupniGubiciToolStripMenuItem.Text = "Ukupni gubici";
            this.ukupniGubiciToolStripMenuItem.Click += new System.EventHandler(this.ukupniGubiciToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // ucTransmisijskiGubiciMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucTransmisijskiGubiciMenu";
            this.Size = new System.Drawing.Size(275, 31);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem TransmisijskiGubiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem zatvoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrisiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gubiciHdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukupniGubiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gubiciHgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gubiciHuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gubiciHaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

    }
}
