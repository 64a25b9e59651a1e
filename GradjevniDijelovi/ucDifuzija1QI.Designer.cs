namespace GradjevniDijelovi
{
    partial class ucDifuzija1QI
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
            this.lblNacin = new System.Windows.Forms.Label();
            this.radioNacin4 = new System.Windows.Forms.RadioButton();
            this.radioNacin3 = new System.Windows.Forms.RadioButton();
            this.radioNacin2 = new System.Windows.Forms.RadioButton();
            this.radioNacin1 = new System.Windows.Forms.RadioButton();
            this.chkLightweight = new System.Windows.Forms.CheckBox();
            this.cmbTipPovrsinskeVlaznosti = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtG = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtN = new System.Windows.Forms.TextBox();
            this.lblUputa = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNacin
            // 
            this.lblNacin.AutoSize = true;
            this.lblNacin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNacin.Location = new System.Drawing.Point(3, 10);
            this.lblNacin.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblNacin.Name = "lblNacin";
            this.lblNacin.Size = new System.Drawing.Size(281, 26);
            this.lblNacin.TabIndex = 142;
            this.lblNacin.Text = "Odaberite način proračuna površinske vlažnosti \r\n(izbjegavanje pojave plijesni)";
            // 
            // radioNacin4
            // 
            this.radioNacin4.AutoSize = true;
            this.radioNacin4.Location = new System.Drawing.Point(5, 128);
            this.radioNacin4.Margin = new System.Windows.Forms.Padding(0);
            this.radioNacin4.Name = "radioNacin4";
            this.radioNacin4.Size = new System.Drawing.Size(268, 17);
            this.radioNacin4.TabIndex = 146;
            this.radioNacin4.TabStop = true;
            this.radioNacin4.Text = "Poznat dovod vlage i konstantan broj izmjena zraka";
            this.radioNacin4.UseVisualStyleBackColor = true;
            this.radioNacin4.CheckedChanged += new System.EventHandler(this.radioNacin_CheckedChanged);
            // 
            // radioNacin3
            // 
            this.radioNacin3.AutoSize = true;
            this.radioNacin3.Location = new System.Drawing.Point(5, 111);
            this.radioNacin3.Margin = new System.Windows.Forms.Padding(0);
            this.radioNacin3.Name = "radioNacin3";
            this.radioNacin3.Size = new System.Drawing.Size(262, 17);
            this.radioNacin3.TabIndex = 145;
            this.radioNacin3.TabStop = true;
            this.radioNacin3.Text = "Poznat dovod vlage i promjenjiv broj izmjena zraka";
            this.radioNacin3.UseVisualStyleBackColor = true;
            this.radioNacin3.CheckedChanged += new System.EventHandler(this.radioNacin_CheckedChanged);
            // 
            // radioNacin2
            // 
            this.radioNacin2.AutoSize = true;
            this.radioNacin2.Location = new System.Drawing.Point(5, 94);
            this.radioNacin2.Margin = new System.Windows.Forms.Padding(0);
            this.radioNacin2.Name = "radioNacin2";
            this.radioNacin2.Size = new System.Drawing.Size(335, 17);
            this.radioNacin2.TabIndex = 144;
            this.radioNacin2.TabStop = true;
            this.radioNacin2.Text = "Stalna relativna vlažnost u prostoriji - pretežno klimatizirana zgrada";
            this.radioNacin2.UseVisualStyleBackColor = true;
            this.radioNacin2.CheckedChanged += new System.EventHandler(this.radioNacin_CheckedChanged);
            // 
            // radioNacin1
            // 
            this.radioNacin1.AutoSize = true;
            this.radioNacin1.Location = new System.Drawing.Point(6, 50);
            this.radioNacin1.Margin = new System.Windows.Forms.Padding(0);
            this.radioNacin1.Name = "radioNacin1";
            this.radioNacin1.Size = new System.Drawing.Size(310, 17);
            this.radioNacin1.TabIndex = 143;
            this.radioNacin1.TabStop = true;
            this.radioNacin1.Text = "Primjena razreda vlažnosti u prostoriji - neklimatizirana zgrada";
            this.radioNacin1.UseVisualStyleBackColor = true;
            this.radioNacin1.CheckedChanged += new System.EventHandler(this.radioNacin_CheckedChanged);
            // 
            // chkLightweight
            // 
            this.chkLightweight.AutoSize = true;
            this.chkLightweight.Location = new System.Drawing.Point(5, 154);
            this.chkLightweight.Name = "chkLightweight";
            this.chkLightweight.Size = new System.Drawing.Size(279, 17);
            this.chkLightweight.TabIndex = 147;
            this.chkLightweight.Text = "Ocjena opasnosti od kondenzacije na okvirima otvora\r\n";
            this.chkLightweight.UseVisualStyleBackColor = true;
            this.chkLightweight.CheckedChanged += new System.EventHandler(this.chkLightweight_CheckedChanged);
            // 
            // cmbTipPovrsinskeVlaznosti
            // 
            this.cmbTipPovrsinskeVlaznosti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipPovrsinskeVlaznosti.FormattingEnabled = true;
            this.cmbTipPovrsinskeVlaznosti.Location = new System.Drawing.Point(25, 70);
            this.cmbTipPovrsinskeVlaznosti.Name = "cmbTipPovrsinskeVlaznosti";
            this.cmbTipPovrsinskeVlaznosti.Size = new System.Drawing.Size(291, 21);
            this.cmbTipPovrsinskeVlaznosti.TabIndex = 148;
            this.cmbTipPovrsinskeVlaznosti.SelectedIndexChanged += new System.EventHandler(this.cmbTipPovrsinskeVlaznosti_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(211, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 152;
            this.label2.Text = "G:";
            // 
            // txtG
            // 
            this.txtG.Location = new System.Drawing.Point(233, 177);
            this.txtG.Name = "txtG";
            this.txtG.Size = new System.Drawing.Size(83, 20);
            this.txtG.TabIndex = 151;
            this.txtG.Tag = "G";
            this.txtG.Text = "0,00";
            this.txtG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtG.Leave += new System.EventHandler(this.EnterData);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 150;
            this.label1.Text = "n:";
            // 
            // txtN
            // 
            this.txtN.Location = new System.Drawing.Point(122, 177);
            this.txtN.Name = "txtN";
            this.txtN.Size = new System.Drawing.Size(83, 20);
            this.txtN.TabIndex = 149;
            this.txtN.Tag = "N";
            this.txtN.Text = "0,00";
            this.txtN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtN.Leave += new System.EventHandler(this.EnterData);
            // 
            // lblUputa
            // 
            this.lblUputa.AutoSize = true;
            this.lblUputa.Location = new System.Drawing.Point(119, 230);
            this.lblUputa.Name = "lblUputa";
            this.lblUputa.Size = new System.Drawing.Size(197, 13);
            this.lblUputa.TabIndex = 153;
            this.lblUputa.Text = "Obujam grijanog dijela zgrade (zone) je 0";
            // 
            // ucDifuzija1QI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUputa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtG);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtN);
            this.Controls.Add(this.cmbTipPovrsinskeVlaznosti);
            this.Controls.Add(this.chkLightweight);
            this.Controls.Add(this.radioNacin4);
            this.Controls.Add(this.radioNacin3);
            this.Controls.Add(this.radioNacin2);
            this.Controls.Add(this.radioNacin1);
            this.Controls.Add(this.lblNacin);
            this.Name = "ucDifuzija1QI";
            this.Size = new System.Drawing.Size(340, 256);
            this.Load += new System.EventHandler(this.ucDifuzija1QI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNacin;
        private System.Windows.Forms.RadioButton radioNacin4;
        private System.Windows.Forms.RadioButton radioNacin3;
        private System.Windows.Forms.RadioButton radioNacin2;
        private System.Windows.Forms.RadioButton radioNacin1;
        private System.Windows.Forms.CheckBox chkLightweight;
        private System.Windows.Forms.ComboBox cmbTipPovrsinskeVlaznosti;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtG;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtN;
        private System.Windows.Forms.Label lblUputa;
    }
}
