namespace PotrebnaEnergija
{
    partial class UcPotrebnaEnergijaMenu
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
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            potrebnaEnergijaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            osvjeziSatniProracunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            satniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ukupniRezultatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            faktoriIskorištenjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            energijaZaPTVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            rbtnZatvori = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { potrebnaEnergijaToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(150, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // potrebnaEnergijaToolStripMenuItem
            // 
            potrebnaEnergijaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { osvjeziSatniProracunToolStripMenuItem, toolStripSeparator2, satniToolStripMenuItem, ukupniRezultatiToolStripMenuItem, energijaZaPTVToolStripMenuItem, faktoriIskorištenjaToolStripMenuItem, toolStripSeparator1, rbtnZatvori });
            potrebnaEnergijaToolStripMenuItem.Name = "potrebnaEnergijaToolStripMenuItem";
            potrebnaEnergijaToolStripMenuItem.Size = new System.Drawing.Size(112, 20);
            potrebnaEnergijaToolStripMenuItem.Text = "Potrebna energija";
            // 
            // osvjeziSatniProracunToolStripMenuItem
            // 
            osvjeziSatniProracunToolStripMenuItem.Name = "osvjeziSatniProracunToolStripMenuItem";
            osvjeziSatniProracunToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            osvjeziSatniProracunToolStripMenuItem.Text = "Osvježi satni proračun";
            osvjeziSatniProracunToolStripMenuItem.Click += osvjeziSatniProracunToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(227, 6);
            // 
            // satniToolStripMenuItem
            // 
            satniToolStripMenuItem.Name = "satniToolStripMenuItem";
            satniToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            satniToolStripMenuItem.Text = "Grijanje i hlađenje (satno)";
            satniToolStripMenuItem.Click += satniToolStripMenuItem_Click;
            // 
            // ukupniRezultatiToolStripMenuItem
            // 
            ukupniRezultatiToolStripMenuItem.Name = "ukupniRezultatiToolStripMenuItem";
            ukupniRezultatiToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            ukupniRezultatiToolStripMenuItem.Text = "Grijanje i hlađenje (mjesečno)";
            ukupniRezultatiToolStripMenuItem.Click += ukupniRezultatiToolStripMenuItem_Click;
            // 
            // faktoriIskorištenjaToolStripMenuItem
            // 
            faktoriIskorištenjaToolStripMenuItem.Name = "faktoriIskorištenjaToolStripMenuItem";
            faktoriIskorištenjaToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            faktoriIskorištenjaToolStripMenuItem.Text = "Faktori iskorištenja";
            faktoriIskorištenjaToolStripMenuItem.Click += faktoriIskorištenjaToolStripMenuItem_Click;
            // 
            // energijaZaPTVToolStripMenuItem
            // 
            energijaZaPTVToolStripMenuItem.Name = "energijaZaPTVToolStripMenuItem";
            energijaZaPTVToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            energijaZaPTVToolStripMenuItem.Text = "PTV";
            energijaZaPTVToolStripMenuItem.Click += energijaZaPTVToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
            // 
            // rbtnZatvori
            // 
            rbtnZatvori.Name = "rbtnZatvori";
            rbtnZatvori.Size = new System.Drawing.Size(230, 22);
            rbtnZatvori.Text = "Zatvori";
            rbtnZatvori.Click += rbtnZatvori_Click;
            // 
            // UcPotrebnaEnergijaMenu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(menuStrip1);
            Name = "UcPotrebnaEnergijaMenu";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem potrebnaEnergijaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rbtnZatvori;
        private System.Windows.Forms.ToolStripMenuItem energijaZaPTVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem satniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukupniRezultatiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faktoriIskorištenjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem osvjeziSatniProracunToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
