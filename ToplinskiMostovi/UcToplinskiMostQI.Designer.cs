#region "References"
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace ToplinskiMostovi
{
    #region "Class ucToplinskiMostQI : UserControl"
    public partial class ucToplinskiMostQI : UserControl
    {
        private IContainer components;
        private PictureBox picToplinskiMostSlika;
        private FlowLayoutPanel flowLayoutImagesT;
        private SharedUI.comTextBox txtDuljina;
        private RadioButton rbtnPsie;
        private RadioButton rbtnPsioi;
        private RadioButton rbtnPsii;
        private Label lblDuljina;
        private ComboBox cmbTipVeze;
        private BindingSource tipVezeBindingSource;
        private BindingSource tipVezeCollectionBindingSource;

        #region "Methods"
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            picToplinskiMostSlika = new PictureBox();
            flowLayoutImagesT = new System.Windows.Forms.FlowLayoutPanel();
            txtDuljina = new SharedUI.comTextBox();
            rbtnPsie = new System.Windows.Forms.RadioButton();
            rbtnPsioi = new System.Windows.Forms.RadioButton();
            rbtnPsii = new System.Windows.Forms.RadioButton();
            lblDuljina = new System.Windows.Forms.Label();
            cmbTipVeze = new System.Windows.Forms.ComboBox();
            tipVezeCollectionBindingSource = new System.Windows.Forms.BindingSource(components);
            tipVezeBindingSource = new System.Windows.Forms.BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(picToplinskiMostSlika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tipVezeCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tipVezeBindingSource)).BeginInit();
            SuspendLayout();
            // 
            // picToplinskiMostSlika
            // 
            picToplinskiMostSlika.Location = new System.Drawing.Point(3, 56);
            picToplinskiMostSlika.MinimumSize = new System.Drawing.Size(50, 50);
            picToplinskiMostSlika.Name = "picToplinskiMostSlika";
            picToplinskiMostSlika.Size = new System.Drawing.Size(205, 200);
            picToplinskiMostSlika.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picToplinskiMostSlika.TabIndex = 10;
            picToplinskiMostSlika.TabStop = false;
            // 
            // flowLayoutImagesT
            // 
            flowLayoutImagesT.AutoScroll = true;
            flowLayoutImagesT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            flowLayoutImagesT.Location = new System.Drawing.Point(214, 54);
            flowLayoutImagesT.Name = "flowLayoutImagesT";
            flowLayoutImagesT.Size = new System.Drawing.Size(123, 202);
            flowLayoutImagesT.TabIndex = 7;
            flowLayoutImagesT.MouseEnter += new System.EventHandler(flowLayoutImagesT_MouseEnter);
            // 
            // txtDuljina
            // 
            txtDuljina.Location = new System.Drawing.Point(58, 29);
            txtDuljina.Name = "txtDuljina";
            txtDuljina.Size = new System.Drawing.Size(88, 20);
            txtDuljina.TabIndex = 2;
            txtDuljina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDuljina.Leave += new System.EventHandler(txtDuljina_Leave);
            // 
            // rbtnPsie
            // 
            rbtnPsie.AutoSize = true;
            rbtnPsie.Checked = true;
            rbtnPsie.Location = new System.Drawing.Point(166, 29);
            rbtnPsie.Name = "rbtnPsie";
            rbtnPsie.Size = new System.Drawing.Size(40, 17);
            rbtnPsie.TabIndex = 3;
            rbtnPsie.TabStop = true;
            rbtnPsie.Text = "Ѱe";
            rbtnPsie.UseVisualStyleBackColor = true;
            rbtnPsie.Click += new System.EventHandler(rbtnPsie_Click);
            // 
            // rbtnPsioi
            // 
            rbtnPsioi.AutoSize = true;
            rbtnPsioi.Location = new System.Drawing.Point(221, 29);
            rbtnPsioi.Name = "rbtnPsioi";
            rbtnPsioi.Size = new System.Drawing.Size(42, 17);
            rbtnPsioi.TabIndex = 4;
            rbtnPsioi.Text = "Ѱoi";
            rbtnPsioi.UseVisualStyleBackColor = true;
            rbtnPsioi.Click += new System.EventHandler(rbtnPsioi_Click);
            // 
            // rbtnPsii
            // 
            rbtnPsii.AutoSize = true;
            rbtnPsii.Location = new System.Drawing.Point(282, 29);
            rbtnPsii.Name = "rbtnPsii";
            rbtnPsii.Size = new System.Drawing.Size(36, 17);
            rbtnPsii.TabIndex = 5;
            rbtnPsii.Text = "Ѱi";
            rbtnPsii.UseVisualStyleBackColor = true;
            rbtnPsii.Click += new System.EventHandler(rbtnPsii_Click);
            // 
            // lblDuljina
            // 
            lblDuljina.AutoSize = true;
            lblDuljina.Location = new System.Drawing.Point(13, 32);
            lblDuljina.Name = "lblDuljina";
            lblDuljina.Size = new System.Drawing.Size(39, 13);
            lblDuljina.TabIndex = 1;
            lblDuljina.Text = "Duljina";
            // 
            // cmbTipVeze
            // 
            cmbTipVeze.FormattingEnabled = true;
            cmbTipVeze.Location = new System.Drawing.Point(16, 3);
            cmbTipVeze.Name = "cmbTipVeze";
            cmbTipVeze.Size = new System.Drawing.Size(306, 21);
            cmbTipVeze.TabIndex = 0;
            cmbTipVeze.SelectedIndexChanged += new System.EventHandler(cmbTipVeze_SelectedIndexChanged);
            // 
            // ucToplinskiMostQI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cmbTipVeze);
            Controls.Add(lblDuljina);
            Controls.Add(rbtnPsii);
            Controls.Add(rbtnPsioi);
            Controls.Add(rbtnPsie);
            Controls.Add(txtDuljina);
            Controls.Add(flowLayoutImagesT);
            Controls.Add(picToplinskiMostSlika);
            MinimumSize = new System.Drawing.Size(0, 80);
            Name = "ucToplinskiMostQI";
            Size = new System.Drawing.Size(340, 263);
            Resize += new System.EventHandler(ucToplinskiMostQI_Resize);
            ((System.ComponentModel.ISupportInitialize)(picToplinskiMostSlika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tipVezeCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tipVezeBindingSource)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
    #endregion
}
