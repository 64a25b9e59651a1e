namespace TermotehnickiSustav {
    /// <summary>
    ///Controls and Components 
    ///</summary>
    public partial class FrmPodsustavRazvodaHladjenje {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisoutDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strWHdisauxDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisauxrvdDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisauxrblDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisinDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisinDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdislsDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdislsrblDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strWdisauxDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisauxrvdDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisauxrblDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.Label lblPodaci;
        
        private SharedUI.comDataGridView dgvPodsustaviRazvoda;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Naziv;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_out;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn T_uk_C;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Beta_C_dis;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_gen_out;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_ls;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_ls_rbl;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn E_C_dis;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn W_C_dis_aux;

        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_aux_rvd;

        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_aux_rbl;

        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_in;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvPodsustaviRazvoda = new SharedUI.comDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_uk_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beta_C_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_gen_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_ls_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_C_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_C_dis_aux = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_aux_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_aux_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviRazvoda)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(843, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(762, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(681, 515);
            // 
            // lblPodaci
            // 
            this.lblPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(6, 10);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(118, 13);
            this.lblPodaci.TabIndex = 125;
            this.lblPodaci.Text = "Podsustavi razvoda";
            // 
            // dgvPodsustaviRazvoda
            // 
            this.dgvPodsustaviRazvoda.AllowUserToAddRows = false;
            this.dgvPodsustaviRazvoda.AllowUserToDeleteRows = false;
            this.dgvPodsustaviRazvoda.AllowUserToResizeRows = false;
            this.dgvPodsustaviRazvoda.AlternateColors = true;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvPodsustaviRazvoda.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvPodsustaviRazvoda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPodsustaviRazvoda.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPodsustaviRazvoda.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvPodsustaviRazvoda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPodsustaviRazvoda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Mjesec,
            this.Naziv,
            this.Q_C_dis_out,
            this.T_uk_C,
            this.Beta_C_dis,
            this.Q_C_gen_out,
            this.Q_C_dis_ls,
            this.Q_C_dis_ls_rbl,
            this.E_C_dis,
            this.W_C_dis_aux,
            this.Q_C_dis_aux_rvd,
            this.Q_C_dis_aux_rbl,
            this.Q_C_dis_in});
            this.dgvPodsustaviRazvoda.EmptyMessage = "Za aktivnu zonu nema definiranih podsustava razvoda";
            this.dgvPodsustaviRazvoda.EnableHeadersVisualStyles = false;
            this.dgvPodsustaviRazvoda.Location = new System.Drawing.Point(9, 28);
            this.dgvPodsustaviRazvoda.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPodsustaviRazvoda.MultiSelect = false;
            this.dgvPodsustaviRazvoda.Name = "dgvPodsustaviRazvoda";
            this.dgvPodsustaviRazvoda.ReadOnly = true;
            this.dgvPodsustaviRazvoda.RowHeadersVisible = false;
            this.dgvPodsustaviRazvoda.RowTemplate.Height = 18;
            this.dgvPodsustaviRazvoda.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPodsustaviRazvoda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPodsustaviRazvoda.Size = new System.Drawing.Size(912, 485);
            this.dgvPodsustaviRazvoda.TabIndex = 126;
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Id.HeaderText = "#";
            this.Id.MinimumWidth = 40;
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Width = 40;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Mjesec.DefaultCellStyle = dataGridViewCellStyle1;
            this.Mjesec.FillWeight = 60F;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.MinimumWidth = 60;
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // Naziv
            // 
            this.Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Naziv.FillWeight = 120F;
            this.Naziv.HeaderText = "Naziv";
            this.Naziv.MinimumWidth = 120;
            this.Naziv.Name = "Naziv";
            this.Naziv.ReadOnly = true;
            // 
            // Q_C_dis_out
            // 
            this.Q_C_dis_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_out.DefaultCellStyle = dataGridViewCellStyle2;
            this.Q_C_dis_out.FillWeight = 60F;
            this.Q_C_dis_out.HeaderText = "Q<sub>C,dis,out</sub>";
            this.Q_C_dis_out.MinimumWidth = 80;
            this.Q_C_dis_out.Name = "Q_C_dis_out";
            this.Q_C_dis_out.ReadOnly = true;
            // 
            // T_uk_C
            // 
            this.T_uk_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_uk_C.DefaultCellStyle = dataGridViewCellStyle3;
            this.T_uk_C.FillWeight = 60F;
            this.T_uk_C.HeaderText = "t<sub>uk,C</sub>";
            this.T_uk_C.MinimumWidth = 60;
            this.T_uk_C.Name = "T_uk_C";
            this.T_uk_C.ReadOnly = true;
            // 
            // Beta_C_dis
            // 
            this.Beta_C_dis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Beta_C_dis.DefaultCellStyle = dataGridViewCellStyle4;
            this.Beta_C_dis.FillWeight = 60F;
            this.Beta_C_dis.HeaderText = "β<sub>C,dis</sub>";
            this.Beta_C_dis.MinimumWidth = 60;
            this.Beta_C_dis.Name = "Beta_C_dis";
            this.Beta_C_dis.ReadOnly = true;
            // 
            // Q_C_gen_out
            // 
            this.Q_C_gen_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_gen_out.DefaultCellStyle = dataGridViewCellStyle5;
            this.Q_C_gen_out.FillWeight = 60F;
            this.Q_C_gen_out.HeaderText = "Q<sub>C,gen,out</sub>";
            this.Q_C_gen_out.MinimumWidth = 80;
            this.Q_C_gen_out.Name = "Q_C_gen_out";
            this.Q_C_gen_out.ReadOnly = true;
            // 
            // Q_C_dis_ls
            // 
            this.Q_C_dis_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_ls.DefaultCellStyle = dataGridViewCellStyle6;
            this.Q_C_dis_ls.FillWeight = 60F;
            this.Q_C_dis_ls.HeaderText = "Q<sub>C,dis,ls</sub>";
            this.Q_C_dis_ls.MinimumWidth = 80;
            this.Q_C_dis_ls.Name = "Q_C_dis_ls";
            this.Q_C_dis_ls.ReadOnly = true;
            // 
            // Q_C_dis_ls_rbl
            // 
            this.Q_C_dis_ls_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_ls_rbl.DefaultCellStyle = dataGridViewCellStyle7;
            this.Q_C_dis_ls_rbl.FillWeight = 60F;
            this.Q_C_dis_ls_rbl.HeaderText = "Q<sub>C,dis,ls,rbl</sub>";
            this.Q_C_dis_ls_rbl.MinimumWidth = 80;
            this.Q_C_dis_ls_rbl.Name = "Q_C_dis_ls_rbl";
            this.Q_C_dis_ls_rbl.ReadOnly = true;
            // 
            // E_C_dis
            // 
            this.E_C_dis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.E_C_dis.DefaultCellStyle = dataGridViewCellStyle8;
            this.E_C_dis.FillWeight = 60F;
            this.E_C_dis.HeaderText = "e<sub>C,dis</sub>";
            this.E_C_dis.MinimumWidth = 80;
            this.E_C_dis.Name = "E_C_dis";
            this.E_C_dis.ReadOnly = true;
            // 
            // W_C_dis_aux
            // 
            this.W_C_dis_aux.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_C_dis_aux.DefaultCellStyle = dataGridViewCellStyle9;
            this.W_C_dis_aux.FillWeight = 60F;
            this.W_C_dis_aux.HeaderText = "W<sub>C,dis,aux</sub>";
            this.W_C_dis_aux.MinimumWidth = 80;
            this.W_C_dis_aux.Name = "W_C_dis_aux";
            this.W_C_dis_aux.ReadOnly = true;
            // 
            // Q_C_dis_aux_rvd
            // 
            this.Q_C_dis_aux_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_aux_rvd.DefaultCellStyle = dataGridViewCellStyle10;
            this.Q_C_dis_aux_rvd.FillWeight = 60F;
            this.Q_C_dis_aux_rvd.HeaderText = "Q<sub>C,dis,aux,rvd</sub>";
            this.Q_C_dis_aux_rvd.MinimumWidth = 80;
            this.Q_C_dis_aux_rvd.Name = "Q_C_dis_aux_rvd";
            this.Q_C_dis_aux_rvd.ReadOnly = true;
            // 
            // Q_C_dis_aux_rbl
            // 
            this.Q_C_dis_aux_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_aux_rbl.DefaultCellStyle = dataGridViewCellStyle12;
            this.Q_C_dis_aux_rbl.FillWeight = 60F;
            this.Q_C_dis_aux_rbl.HeaderText = "Q<sub>C,dis,aux,rbl</sub>";
            this.Q_C_dis_aux_rbl.MinimumWidth = 80;
            this.Q_C_dis_aux_rbl.Name = "Q_C_dis_aux_rbl";
            this.Q_C_dis_aux_rbl.ReadOnly = true;
            // 
            // Q_C_dis_in
            // 
            this.Q_C_dis_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_in.DefaultCellStyle = dataGridViewCellStyle13;
            this.Q_C_dis_in.FillWeight = 60F;
            this.Q_C_dis_in.HeaderText = "Q<sub>C,dis,in</sub>";
            this.Q_C_dis_in.MinimumWidth = 80;
            this.Q_C_dis_in.Name = "Q_C_dis_in";
            this.Q_C_dis_in.ReadOnly = true;
            // 
            // FrmPodsustavRazvodaHladjenje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 550);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvPodsustaviRazvoda);
            this.Name = "FrmPodsustavRazvodaHladjenje";
            this.Text = "Podsustavi razvoda";
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvPodsustaviRazvoda, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviRazvoda)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
