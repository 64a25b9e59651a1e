namespace PrijenosToplinePrekoTla
{
    partial class ucVrstaToplinskogMosta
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
            this.lblToplinskiMost = new System.Windows.Forms.Label();
            this.flowLayoutImages = new System.Windows.Forms.FlowLayoutPanel();
            this.picVrstaToplinskogMosta = new System.Windows.Forms.PictureBox();
            this.button_zatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picVrstaToplinskogMosta)).BeginInit();
            this.SuspendLayout();
            // 
            // lblToplinskiMost
            // 
            this.lblToplinskiMost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblToplinskiMost.Location = new System.Drawing.Point(4, 2);
            this.lblToplinskiMost.Name = "lblToplinskiMost";
            this.lblToplinskiMost.Size = new System.Drawing.Size(182, 28);
            this.lblToplinskiMost.TabIndex = 6;
            this.lblToplinskiMost.Text = "Vrsta toplinskog mosta";
            this.lblToplinskiMost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutImages
            // 
            this.flowLayoutImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutImages.AutoScroll = true;
            this.flowLayoutImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutImages.Location = new System.Drawing.Point(6, 225);
            this.flowLayoutImages.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
            this.flowLayoutImages.Name = "flowLayoutImages";
            this.flowLayoutImages.Size = new System.Drawing.Size(470, 240);
            this.flowLayoutImages.TabIndex = 5;
            // 
            // picVrstaToplinskogMosta
            // 
            this.picVrstaToplinskogMosta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picVrstaToplinskogMosta.Location = new System.Drawing.Point(6, 32);
            this.picVrstaToplinskogMosta.Margin = new System.Windows.Forms.Padding(5);
            this.picVrstaToplinskogMosta.Name = "picVrstaToplinskogMosta";
            this.picVrstaToplinskogMosta.Size = new System.Drawing.Size(185, 185);
            this.picVrstaToplinskogMosta.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picVrstaToplinskogMosta.TabIndex = 4;
            this.picVrstaToplinskogMosta.TabStop = false;
            // 
            // button_zatvori
            // 
            this.button_zatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_zatvori.Location = new System.Drawing.Point(197, 469);
            this.button_zatvori.MaximumSize = new System.Drawing.Size(75, 23);
            this.button_zatvori.MinimumSize = new System.Drawing.Size(75, 23);
            this.button_zatvori.Name = "button_zatvori";
            this.button_zatvori.Size = new System.Drawing.Size(75, 23);
            this.button_zatvori.TabIndex = 7;
            this.button_zatvori.Text = "Zatvori";
            this.button_zatvori.UseVisualStyleBackColor = true;
            this.button_zatvori.Click += new System.EventHandler(this.button_zatvori_Click);
            // 
            // ucVrstaToplinskogMosta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_zatvori);
            this.Controls.Add(this.lblToplinskiMost);
            this.Controls.Add(this.flowLayoutImages);
            this.Controls.Add(this.picVrstaToplinskogMosta);
            this.Name = "ucVrstaToplinskogMosta";
            this.Size = new System.Drawing.Size(490, 495);
            this.VisibleChanged += new System.EventHandler(this.ucVrstaToplinskogMosta_VisibleChanged);
            this.Resize += new System.EventHandler(this.ucVrstaToplinskogMosta_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picVrstaToplinskogMosta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblToplinskiMost;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutImages;
        private System.Windows.Forms.PictureBox picVrstaToplinskogMosta;
        private System.Windows.Forms.Button button_zatvori;
    }
}
