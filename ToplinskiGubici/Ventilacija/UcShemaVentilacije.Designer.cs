namespace ToplinskiGubici.Ventilacija
{
    partial class UcShemaVentilacije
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
            this.picShemaVentilacije = new System.Windows.Forms.PictureBox();
            this.flowLayoutImages = new System.Windows.Forms.FlowLayoutPanel();
            this.lblShemaOpis = new System.Windows.Forms.Label();
            this.lblShemaNaslov = new System.Windows.Forms.Label();
            this.button_spremi = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picShemaVentilacije)).BeginInit();
            this.SuspendLayout();
            // 
            // picShemaVentilacije
            // 
            this.picShemaVentilacije.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picShemaVentilacije.Location = new System.Drawing.Point(5, 68);
            this.picShemaVentilacije.Margin = new System.Windows.Forms.Padding(5);
            this.picShemaVentilacije.MinimumSize = new System.Drawing.Size(50, 50);
            this.picShemaVentilacije.Name = "picShemaVentilacije";
            this.picShemaVentilacije.Size = new System.Drawing.Size(300, 61);
            this.picShemaVentilacije.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picShemaVentilacije.TabIndex = 1;
            this.picShemaVentilacije.TabStop = false;
            // 
            // flowLayoutImages
            // 
            this.flowLayoutImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutImages.AutoScroll = true;
            this.flowLayoutImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutImages.Location = new System.Drawing.Point(5, 156);
            this.flowLayoutImages.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
            this.flowLayoutImages.Name = "flowLayoutImages";
            this.flowLayoutImages.Size = new System.Drawing.Size(325, 369);
            this.flowLayoutImages.TabIndex = 2;
            // 
            // lblShemaOpis
            // 
            this.lblShemaOpis.Location = new System.Drawing.Point(3, 33);
            this.lblShemaOpis.Name = "lblShemaOpis";
            this.lblShemaOpis.Size = new System.Drawing.Size(300, 30);
            this.lblShemaOpis.TabIndex = 3;
            // 
            // lblShemaNaslov
            // 
            this.lblShemaNaslov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblShemaNaslov.Location = new System.Drawing.Point(3, 10);
            this.lblShemaNaslov.Name = "lblShemaNaslov";
            this.lblShemaNaslov.Size = new System.Drawing.Size(300, 23);
            this.lblShemaNaslov.TabIndex = 4;
            // 
            // button_spremi
            // 
            this.button_spremi.Location = new System.Drawing.Point(135, 529);
            this.button_spremi.Name = "button_spremi";
            this.button_spremi.Size = new System.Drawing.Size(75, 23);
            this.button_spremi.TabIndex = 0;
            this.button_spremi.Text = "Spremi";
            this.button_spremi.UseVisualStyleBackColor = true;
            this.button_spremi.Click += new System.EventHandler(this.button_spremi_Click);
            // 
            // UcShemaVentilacije
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_spremi);
            this.Controls.Add(this.lblShemaNaslov);
            this.Controls.Add(this.lblShemaOpis);
            this.Controls.Add(this.flowLayoutImages);
            this.Controls.Add(this.picShemaVentilacije);
            this.Name = "UcShemaVentilacije";
            this.Size = new System.Drawing.Size(343, 555);
            this.MouseEnter += new System.EventHandler(this.UcShemaVentilacije_MouseEnter);
            this.Resize += new System.EventHandler(this.UcShemaVentilacije_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picShemaVentilacije)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picShemaVentilacije;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutImages;
        private System.Windows.Forms.Label lblShemaOpis;
        private System.Windows.Forms.Label lblShemaNaslov;
        private System.Windows.Forms.Button button_spremi;
    }
}
