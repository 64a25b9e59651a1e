namespace GradjevniDijelovi
{
    partial class comGrafTemperature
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
            this.pboxTemperature = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // pboxTemperature
            // 
            this.pboxTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxTemperature.Location = new System.Drawing.Point(0, 0);
            this.pboxTemperature.Name = "pboxTemperature";
            this.pboxTemperature.Size = new System.Drawing.Size(265, 233);
            this.pboxTemperature.TabIndex = 0;
            this.pboxTemperature.TabStop = false;
            // 
            // comGrafTemperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pboxTemperature);
            this.Name = "comGrafTemperature";
            this.Size = new System.Drawing.Size(265, 233);
            ((System.ComponentModel.ISupportInitialize)(this.pboxTemperature)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pboxTemperature;
    }
}
