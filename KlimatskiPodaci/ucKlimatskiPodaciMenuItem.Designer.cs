namespace KlimatskiPodaci {
    partial class ucKlimatskiPodaciMenuItem {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.klimatskiPodaciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odaberiGradToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.osnovniPodaciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suncevoZracenjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.istokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sjeverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sjeveroistokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sjeverozapadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jugoistokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jugozapadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.klimatskiPodaciToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(150, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // klimatskiPodaciToolStripMenuItem
            // 
            this.klimatskiPodaciToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.odaberiGradToolStripMenuItem,
            this.osnovniPodaciToolStripMenuItem,
            this.suncevoZracenjeToolStripMenuItem});
            this.klimatskiPodaciToolStripMenuItem.Name = "klimatskiPodaciToolStripMenuItem";
            this.klimatskiPodaciToolStripMenuItem.Size = new System.Drawing.Size(106, 20);
            this.klimatskiPodaciToolStripMenuItem.Text = "Klimatski podaci";
            // 
            // odaberiGradToolStripMenuItem
            // 
            this.odaberiGradToolStripMenuItem.Name = "odaberiGradToolStripMenuItem";
            this.odaberiGradToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.odaberiGradToolStripMenuItem.Text = "Postavi aktivni grad";
            this.odaberiGradToolStripMenuItem.Click += new System.EventHandler(this.odaberiGradToolStripMenuItem_Click);
            // 
            // osnovniPodaciToolStripMenuItem
            // 
            this.osnovniPodaciToolStripMenuItem.Name = "osnovniPodaciToolStripMenuItem";
            this.osnovniPodaciToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.osnovniPodaciToolStripMenuItem.Text = "Osnovni podaci";
            this.osnovniPodaciToolStripMenuItem.Click += new System.EventHandler(this.osnovniPodaciToolStripMenuItem_Click);
            // 
            // suncevoZracenjeToolStripMenuItem
            // 
            this.suncevoZracenjeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jugToolStripMenuItem,
            this.jugoistokToolStripMenuItem,
            this.jugozapadToolStripMenuItem,
            this.toolStripSeparator2,
            this.istokToolStripMenuItem,
            this.zapadToolStripMenuItem,
            this.sjeveroistokToolStripMenuItem,
            this.sjeverozapadToolStripMenuItem,
            this.toolStripSeparator1,
            this.sjeverToolStripMenuItem});
            this.suncevoZracenjeToolStripMenuItem.Name = "suncevoZracenjeToolStripMenuItem";
            this.suncevoZracenjeToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.suncevoZracenjeToolStripMenuItem.Text = "Sunčevo zračenje";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // istokToolStripMenuItem
            // 
            this.istokToolStripMenuItem.Name = "istokToolStripMenuItem";
            this.istokToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.istokToolStripMenuItem.Text = "Istok";
            this.istokToolStripMenuItem.Click += new System.EventHandler(this.istokToolStripMenuItem_Click);
            // 
            // zapadToolStripMenuItem
            // 
            this.zapadToolStripMenuItem.Name = "zapadToolStripMenuItem";
            this.zapadToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.zapadToolStripMenuItem.Text = "Zapad";
            this.zapadToolStripMenuItem.Click += new System.EventHandler(this.zapadToolStripMenuItem_Click);
            // 
            // sjeverToolStripMenuItem
            // 
            this.sjeverToolStripMenuItem.Name = "sjeverToolStripMenuItem";
            this.sjeverToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.sjeverToolStripMenuItem.Text = "Sjever";
            this.sjeverToolStripMenuItem.Click += new System.EventHandler(this.sjeverToolStripMenuItem_Click);
            // 
            // jugToolStripMenuItem
            // 
            this.jugToolStripMenuItem.Name = "jugToolStripMenuItem";
            this.jugToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.jugToolStripMenuItem.Text = "Jug";
            this.jugToolStripMenuItem.Click += new System.EventHandler(this.jugToolStripMenuItem_Click);
            // 
            // sjeveroistokToolStripMenuItem
            // 
            this.sjeveroistokToolStripMenuItem.Name = "sjeveroistokToolStripMenuItem";
            this.sjeveroistokToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sjeveroistokToolStripMenuItem.Text = "Sjeveroistok";
            this.sjeveroistokToolStripMenuItem.Click += new System.EventHandler(this.sjeveroistokToolStripMenuItem_Click);
            // 
            // sjeverozapadToolStripMenuItem
            // 
            this.sjeverozapadToolStripMenuItem.Name = "sjeverozapadToolStripMenuItem";
            this.sjeverozapadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sjeverozapadToolStripMenuItem.Text = "Sjeverozapad";
            this.sjeverozapadToolStripMenuItem.Click += new System.EventHandler(this.sjeverozapadToolStripMenuItem_Click);
            // 
            // jugoistokToolStripMenuItem
            // 
            this.jugoistokToolStripMenuItem.Name = "jugoistokToolStripMenuItem";
            this.jugoistokToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.jugoistokToolStripMenuItem.Text = "Jugoistok";
            this.jugoistokToolStripMenuItem.Click += new System.EventHandler(this.jugoistokToolStripMenuItem_Click);
            // 
            // jugozapadToolStripMenuItem
            // 
            this.jugozapadToolStripMenuItem.Name = "jugozapadToolStripMenuItem";
            this.jugozapadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.jugozapadToolStripMenuItem.Text = "Jugozapad";
            this.jugozapadToolStripMenuItem.Click += new System.EventHandler(this.jugozapadToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // ucKlimatskiPodaciMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucKlimatskiPodaciMenuItem";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem klimatskiPodaciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odaberiGradToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem osnovniPodaciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem suncevoZracenjeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem istokToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zapadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sjeverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jugToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem sjeveroistokToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sjeverozapadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jugoistokToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jugozapadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
