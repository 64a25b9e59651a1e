namespace PropertyGridManager.Kontrole
{
    partial class UcGridAbstractKontrola
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // UcGridAbstractKontrola
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MinimumSize = new System.Drawing.Size(300, 20);
            this.Name = "UcGridAbstractKontrola";
            this.Size = new System.Drawing.Size(300, 20);
            this.Load += new System.EventHandler(this.ucApstractKontrola_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
