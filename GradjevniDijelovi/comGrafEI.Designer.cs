namespace GradjevniDijelovi
{
    partial class comGrafEI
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

        private void InitializeComponent()
        {
            this.pboxEI = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pboxEI)).BeginInit();
            this.SuspendLayout();
            // 
            // pboxEI
            // 
            this.pboxEI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxEI.Location = new System.Drawing.Point(0, 0);
            this.pboxEI.Name = "pboxEI";
            this.pboxEI.Size = new System.Drawing.Size(241, 181);
            this.pboxEI.TabIndex = 0;
            this.pboxEI.TabStop = false;
            // 
            // comGrafEI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pboxEI);
            this.Name = "comGrafEI";
            this.Size = new System.Drawing.Size(241, 181);
            ((System.ComponentModel.ISupportInitialize)(this.pboxEI)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox pboxEI;
    }
}
