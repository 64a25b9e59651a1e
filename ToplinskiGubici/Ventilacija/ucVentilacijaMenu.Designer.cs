namespace ToplinskiGubici.Ventilacija
{
    partial class ucVentilacijaMenu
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
            this.ventilacijaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnVentilacija = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnInfiltracija = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnProzracivanje = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnMehanickaVentilacija = new System.Windows.Forms.ToolStripMenuItem();
            this.provediProracunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ventilacijaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(150, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ventilacijaToolStripMenuItem
            // 
            this.ventilacijaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbtnVentilacija,
            this.rbtnInfiltracija,
            this.rbtnProzracivanje,
            this.rbtnMehanickaVentilacija});
            this.ventilacijaToolStripMenuItem.Name = "ventilacijaToolStripMenuItem";
            this.ventilacijaToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.ventilacijaToolStripMenuItem.Text = "Ventilacija";
            // 
            // rbtnVentilacija
            // 
            this.rbtnVentilacija.Name = "rbtnVentilacija";
            this.rbtnVentilacija.Size = new System.Drawing.Size(188, 22);
            this.rbtnVentilacija.Text = "Rezultat proračuna";
            this.rbtnVentilacija.Click += new System.EventHandler(this.rbtnVentilacija_Click);
            // 
            // rbtnInfiltracija
            // 
            this.rbtnInfiltracija.Name = "rbtnInfiltracija";
            this.rbtnInfiltracija.Size = new System.Drawing.Size(188, 22);
            this.rbtnInfiltracija.Text = "Infiltracija";
            this.rbtnInfiltracija.Click += new System.EventHandler(this.rbtnInfiltracija_Click);
            // 
            // rbtnProzracivanje
            // 
            this.rbtnProzracivanje.Name = "rbtnProzracivanje";
            this.rbtnProzracivanje.Size = new System.Drawing.Size(188, 22);
            this.rbtnProzracivanje.Text = "Prozračivanje";
            this.rbtnProzracivanje.Click += new System.EventHandler(this.rbtnProzracivanje_Click);
            // 
            // rbtnMehanickaVentilacija
            // 
            this.rbtnMehanickaVentilacija.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.provediProracunToolStripMenuItem});
            this.rbtnMehanickaVentilacija.Name = "rbtnMehanickaVentilacija";
            this.rbtnMehanickaVentilacija.Size = new System.Drawing.Size(188, 22);
            this.rbtnMehanickaVentilacija.Text = "Mehanička ventilacija";
            this.rbtnMehanickaVentilacija.Click += new System.EventHandler(this.rbtnMehanickaVentilacija_Click);
            // 
            // provediProracunToolStripMenuItem
            // 
            this.provediProracunToolStripMenuItem.Name = "provediProracunToolStripMenuItem";
            this.provediProracunToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.provediProracunToolStripMenuItem.Text = "Provedi proračun";
            this.provediProracunToolStripMenuItem.Click += new System.EventHandler(this.provediProracunToolStripMenuItem_Click);
            // 
            // ucVentilacijaMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Name = "ucVentilacijaMenu";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ventilacijaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rbtnInfiltracija;
        private System.Windows.Forms.ToolStripMenuItem rbtnProzracivanje;
        private System.Windows.Forms.ToolStripMenuItem rbtnMehanickaVentilacija;
        private System.Windows.Forms.ToolStripMenuItem rbtnVentilacija;
        private System.Windows.Forms.ToolStripMenuItem provediProracunToolStripMenuItem;
    }
}
