#region Using directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace ProjectNew
{
    public class ucProjectNewMenuItem : UserControl
    {
        public ucProjectNewMenuItem()
        {
            // required by designer
            InitializeComponent();
        }

        #region Properties
        public ToolStripMenuItem MenuItem
        {
            get { return noviProjektToolStripMenuItem; }
            set { noviProjektToolStripMenuItem = value; }
        }
        #endregion

        #region Designer Generated Code

        //Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // required by designer
        private IContainer components;
        // menuStrip
        private MenuStrip menuStrip;

        // menu items
        private ToolStripMenuItem noviProjektToolStripMenuItem;
        private ToolStripMenuItem ovoToolStripMenuItem;
        private ToolStripMenuItem onoToolStripMenuItem;

        //NOTE: the following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.noviProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ovoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noviProjektToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(150, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // noviProjektToolStripMenuItem
            // 
            this.noviProjektToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ovoToolStripMenuItem,
            this.onoToolStripMenuItem});
            this.noviProjektToolStripMenuItem.Name = "noviProjektToolStripMenuItem";
            this.noviProjektToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.noviProjektToolStripMenuItem.Text = "Novi projekt";
            // 
            // ovoToolStripMenuItem
            // 
            this.ovoToolStripMenuItem.Name = "ovoToolStripMenuItem";
            this.ovoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ovoToolStripMenuItem.Text = "Stavka 1";
            // 
            // onoToolStripMenuItem
            // 
            this.onoToolStripMenuItem.Name = "onoToolStripMenuItem";
            this.onoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.onoToolStripMenuItem.Text = "Stavka 2";
            // 
            // ucProjectNewMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucProjectNewMenuItem";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
