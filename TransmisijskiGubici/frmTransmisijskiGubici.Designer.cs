namespace TransmisijskiGubici
{
    partial class frmTransmisijskiGubici
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblEnergetskiCertifikat = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMjeseci = new System.Windows.Forms.ComboBox();
            this.dgvSatniPodaci = new System.Windows.Forms.DataGridView();
            this.HtrC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HgmH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HtrH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_e = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_int_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_int_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hgm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qtr_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSatniPodaci)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(809, 634);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(701, 634);
            this.btnNext.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(593, 634);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // lblEnergetskiCertifikat
            // 
            this.lblEnergetskiCertifikat.AutoSize = true;
            this.lblEnergetskiCertifikat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblEnergetskiCertifikat.Location = new System.Drawing.Point(22, 21);
            this.lblEnergetskiCertifikat.Margin = new System.Windows.Forms.Padding(4, 12, 4, 6);
            this.lblEnergetskiCertifikat.Name = "lblEnergetskiCertifikat";
            this.lblEnergetskiCertifikat.Size = new System.Drawing.Size(150, 17);
            this.lblEnergetskiCertifikat.TabIndex = 137;
            this.lblEnergetskiCertifikat.Text = "Transmisijski gubici";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 17);
            this.label2.TabIndex = 143;
            this.label2.Text = "Karakterističan dan mjeseca:";
            // 
            // cmbMjeseci
            // 
            this.cmbMjeseci.FormattingEnabled = true;
            this.cmbMjeseci.Items.AddRange(new object[] {
            "Siječanj",
            "Veljača",
            "Ožujak",
            "Travanj",
            "Svibanj",
            "Lipanj",
            "Srpanj",
            "Kolovoz",
            "Rujan",
            "Listopad",
            "Studeni",
            "Prosinac"});
            this.cmbMjeseci.Location = new System.Drawing.Point(218, 51);
            this.cmbMjeseci.Name = "cmbMjeseci";
            this.cmbMjeseci.Size = new System.Drawing.Size(177, 24);
            this.cmbMjeseci.TabIndex = 142;
            this.cmbMjeseci.Text = "Siječanj";
            this.cmbMjeseci.SelectedIndexChanged += new System.EventHandler(this.cmbMjeseci_SelectedIndexChanged);
            // 
            // dgvSatniPodaci
            // 
            this.dgvSatniPodaci.AllowUserToAddRows = false;
            this.dgvSatniPodaci.AllowUserToDeleteRows = false;
            this.dgvSatniPodaci.AllowUserToResizeColumns = false;
            this.dgvSatniPodaci.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgvSatniPodaci.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSatniPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSatniPodaci.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSatniPodaci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSatniPodaci.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSatniPodaci.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSatniPodaci.ColumnHeadersHeight = 25;
            this.dgvSatniPodaci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSatniPodaci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HtrC,
            this.HgmH,
            this.HtrH,
            this.Theta_e,
            this.Theta_int_H,
            this.Theta_int_C,
            this.Hgm,
            this.Qtr_C});
            this.dgvSatniPodaci.EnableHeadersVisualStyles = false;
            this.dgvSatniPodaci.Location = new System.Drawing.Point(25, 85);
            this.dgvSatniPodaci.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgvSatniPodaci.MultiSelect = false;
            this.dgvSatniPodaci.Name = "dgvSatniPodaci";
            this.dgvSatniPodaci.ReadOnly = true;
            this.dgvSatniPodaci.RowHeadersWidth = 50;
            this.dgvSatniPodaci.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvSatniPodaci.RowTemplate.Height = 18;
            this.dgvSatniPodaci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSatniPodaci.Size = new System.Drawing.Size(884, 540);
            this.dgvSatniPodaci.TabIndex = 141;
            // 
            // HtrC
            // 
            this.HtrC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HtrC.FillWeight = 60F;
            this.HtrC.HeaderText = "H<sub>Tr,w</sub> [W/K]";
            this.HtrC.MinimumWidth = 60;
            this.HtrC.Name = "HtrC";
            this.HtrC.ReadOnly = true;
            this.HtrC.ToolTipText = "Koeficijent transmisijske izmjene topline prozirnih površina ovojnice [W/K].";
            // 
            // HgmH
            // 
            this.HgmH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.HgmH.DefaultCellStyle = dataGridViewCellStyle5;
            this.HgmH.FillWeight = 60F;
            this.HgmH.HeaderText = "H<sub>Tr,op</sub> [W/K]";
            this.HgmH.MinimumWidth = 60;
            this.HgmH.Name = "HgmH";
            this.HgmH.ReadOnly = true;
            this.HgmH.ToolTipText = "Koeficijent transmisijske izmjene topline neprozirnih površina ovojnice [W/K]";
            // 
            // HtrH
            // 
            this.HtrH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.HtrH.DefaultCellStyle = dataGridViewCellStyle6;
            this.HtrH.FillWeight = 60F;
            this.HtrH.HeaderText = "H<sub>Tr</sub> [W/K]";
            this.HtrH.MinimumWidth = 60;
            this.HtrH.Name = "HtrH";
            this.HtrH.ReadOnly = true;
            this.HtrH.ToolTipText = "Koeficijent transmisijske izmjene topline proračunske zone za proračun grijanja [W" +
    "/K].";
            // 
            // Theta_e
            // 
            this.Theta_e.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Theta_e.DefaultCellStyle = dataGridViewCellStyle7;
            this.Theta_e.FillWeight = 40F;
            this.Theta_e.HeaderText = "θ<sub>e</sub> [°C]";
            this.Theta_e.MinimumWidth = 40;
            this.Theta_e.Name = "Theta_e";
            this.Theta_e.ReadOnly = true;
            this.Theta_e.ToolTipText = "Srednja vanjska temperatura za proračunski period [°C].";
            // 
            // Theta_int_H
            // 
            this.Theta_int_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Theta_int_H.DefaultCellStyle = dataGridViewCellStyle8;
            this.Theta_int_H.FillWeight = 40F;
            this.Theta_int_H.HeaderText = "θ<sub>int,H</sub> [°C]";
            this.Theta_int_H.MinimumWidth = 40;
            this.Theta_int_H.Name = "Theta_int_H";
            this.Theta_int_H.ReadOnly = true;
            this.Theta_int_H.ToolTipText = "Unutarnja temperatura grijane zone [°C]";
            // 
            // Theta_int_C
            // 
            this.Theta_int_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Theta_int_C.DefaultCellStyle = dataGridViewCellStyle9;
            this.Theta_int_C.FillWeight = 40F;
            this.Theta_int_C.HeaderText = "θ<sub>int,C</sub> [°C]";
            this.Theta_int_C.MinimumWidth = 40;
            this.Theta_int_C.Name = "Theta_int_C";
            this.Theta_int_C.ReadOnly = true;
            this.Theta_int_C.ToolTipText = "Unutarnja temperatura zone tijekom sezone hlađenja [°C].";
            // 
            // Hgm
            // 
            this.Hgm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Hgm.DefaultCellStyle = dataGridViewCellStyle10;
            this.Hgm.FillWeight = 70F;
            this.Hgm.HeaderText = "Q<sub>Tr,H</sub> [kWh]";
            this.Hgm.MinimumWidth = 70;
            this.Hgm.Name = "Hgm";
            this.Hgm.ReadOnly = true;
            this.Hgm.ToolTipText = "Izmjenjena toplinska energija transmisijom (sezona grijanja) [kWh].";
            // 
            // Qtr_C
            // 
            this.Qtr_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Qtr_C.DefaultCellStyle = dataGridViewCellStyle11;
            this.Qtr_C.FillWeight = 70F;
            this.Qtr_C.HeaderText = "Q<sub>Tr,C</sub> [kWh]";
            this.Qtr_C.MinimumWidth = 70;
            this.Qtr_C.Name = "Qtr_C";
            this.Qtr_C.ReadOnly = true;
            this.Qtr_C.ToolTipText = "Izmjenjena toplinska energija transmisijom (sezona hlađenja) [kWh].";
            // 
            // frmTransmisijskiGubici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 677);
            this.Controls.Add(this.lblEnergetskiCertifikat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbMjeseci);
            this.Controls.Add(this.dgvSatniPodaci);
            this.HelpKeyword = "TransmisijskiGubici";
            this.HelpKeywordLink = "transmisijski-gubici.html";
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "frmTransmisijskiGubici";
            this.Text = "Ukupni transmisijski gubici";
            this.VisibleChanged += new System.EventHandler(this.FrmTransmisijskiGubici_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmTransmisijskiGubici_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvSatniPodaci, 0);
            this.Controls.SetChildIndex(this.cmbMjeseci, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblEnergetskiCertifikat, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSatniPodaci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblEnergetskiCertifikat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbMjeseci;
        private System.Windows.Forms.DataGridView dgvSatniPodaci;
        private System.Windows.Forms.DataGridViewTextBoxColumn HtrC;
        private System.Windows.Forms.DataGridViewTextBoxColumn HgmH;
        private System.Windows.Forms.DataGridViewTextBoxColumn HtrH;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_e;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hgm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qtr_C;
    }
}
