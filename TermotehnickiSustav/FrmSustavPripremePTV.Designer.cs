namespace TermotehnickiSustav
{
    partial class FrmSustavPripremePTV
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvSustaviPripremePTV = new SharedUI.comDataGridView();
            this.dgvIteracije = new SharedUI.comDataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazivDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strKonfiguracijaSustavaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDngDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQdisoutDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sustavPripremePTVCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iteracijaProracunaPTVBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BrojIteracije = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_dis_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_dis_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_gen_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_gen_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_ls_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustaviPripremePTV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIteracije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sustavPripremePTVCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iteracijaProracunaPTVBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.lblPodaci);
            this.splitContainer1.Panel1.Controls.Add(this.dgvSustaviPripremePTV);
            this.splitContainer1.Panel1MinSize = 180;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.dgvIteracije);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(650, 550);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 128;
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
            this.lblPodaci.Size = new System.Drawing.Size(218, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Sustavi pripreme potrošne tople vode";
            // 
            // dgvSustaviPripremePTV
            // 
            this.dgvSustaviPripremePTV.AllowUserToAddRows = false;
            this.dgvSustaviPripremePTV.AllowUserToDeleteRows = false;
            this.dgvSustaviPripremePTV.AllowUserToResizeRows = false;
            this.dgvSustaviPripremePTV.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvSustaviPripremePTV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSustaviPripremePTV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSustaviPripremePTV.AutoGenerateColumns = false;
            this.dgvSustaviPripremePTV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSustaviPripremePTV.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvSustaviPripremePTV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSustaviPripremePTV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nazivDataGridViewTextBoxColumn,
            this.strKonfiguracijaSustavaDataGridViewTextBoxColumn,
            this.strDgDataGridViewTextBoxColumn,
            this.strDngDataGridViewTextBoxColumn,
            this.strQdisoutDataGridViewTextBoxColumn});
            this.dgvSustaviPripremePTV.DataSource = this.sustavPripremePTVCollectionBindingSource;
            this.dgvSustaviPripremePTV.EmptyMessage = "Za aktivnu zonu nema definiranih sustava pripreme PTV";
            this.dgvSustaviPripremePTV.EnableHeadersVisualStyles = false;
            this.dgvSustaviPripremePTV.Location = new System.Drawing.Point(9, 28);
            this.dgvSustaviPripremePTV.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSustaviPripremePTV.MultiSelect = false;
            this.dgvSustaviPripremePTV.Name = "dgvSustaviPripremePTV";
            this.dgvSustaviPripremePTV.ReadOnly = true;
            this.dgvSustaviPripremePTV.RowHeadersVisible = false;
            this.dgvSustaviPripremePTV.RowTemplate.Height = 18;
            this.dgvSustaviPripremePTV.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSustaviPripremePTV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSustaviPripremePTV.Size = new System.Drawing.Size(632, 143);
            this.dgvSustaviPripremePTV.TabIndex = 124;
            this.dgvSustaviPripremePTV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSustaviPripremePTV_CellClick);
            this.dgvSustaviPripremePTV.SelectionChanged += new System.EventHandler(this.dgvSustaviPripremePTV_SelectionChanged);
            // 
            // dgvIteracije
            // 
            this.dgvIteracije.AllowUserToAddRows = false;
            this.dgvIteracije.AllowUserToDeleteRows = false;
            this.dgvIteracije.AllowUserToResizeRows = false;
            this.dgvIteracije.AlternateColors = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvIteracije.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIteracije.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvIteracije.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIteracije.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvIteracije.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIteracije.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BrojIteracije,
            this.Mjesec,
            this.Q_W,
            this.Q_W_dis_out,
            this.Q_W_dis_in,
            this.Q_W_gen_out,
            this.Q_W_gen_in,
            this.Q_W_ls_rbl});
            this.dgvIteracije.EmptyMessage = "Za aktivnu zonu nema definiranih sustava pripreme PTV";
            this.dgvIteracije.EnableHeadersVisualStyles = false;
            this.dgvIteracije.Location = new System.Drawing.Point(9, 30);
            this.dgvIteracije.Margin = new System.Windows.Forms.Padding(0);
            this.dgvIteracije.MultiSelect = false;
            this.dgvIteracije.Name = "dgvIteracije";
            this.dgvIteracije.ReadOnly = true;
            this.dgvIteracije.RowHeadersVisible = false;
            this.dgvIteracije.RowTemplate.Height = 18;
            this.dgvIteracije.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIteracije.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIteracije.Size = new System.Drawing.Size(632, 324);
            this.dgvIteracije.TabIndex = 128;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 127;
            this.label1.Text = "Rezultati proračuna";
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.FillWeight = 40F;
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nazivDataGridViewTextBoxColumn
            // 
            this.nazivDataGridViewTextBoxColumn.DataPropertyName = "Naziv";
            this.nazivDataGridViewTextBoxColumn.FillWeight = 140F;
            this.nazivDataGridViewTextBoxColumn.HeaderText = "Naziv";
            this.nazivDataGridViewTextBoxColumn.Name = "nazivDataGridViewTextBoxColumn";
            this.nazivDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strKonfiguracijaSustavaDataGridViewTextBoxColumn
            // 
            this.strKonfiguracijaSustavaDataGridViewTextBoxColumn.DataPropertyName = "StrKonfiguracijaSustava";
            this.strKonfiguracijaSustavaDataGridViewTextBoxColumn.FillWeight = 140F;
            this.strKonfiguracijaSustavaDataGridViewTextBoxColumn.HeaderText = "Konfiguracija sustava";
            this.strKonfiguracijaSustavaDataGridViewTextBoxColumn.Name = "strKonfiguracijaSustavaDataGridViewTextBoxColumn";
            this.strKonfiguracijaSustavaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strDgDataGridViewTextBoxColumn
            // 
            this.strDgDataGridViewTextBoxColumn.DataPropertyName = "StrDg";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strDgDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.strDgDataGridViewTextBoxColumn.FillWeight = 80F;
            this.strDgDataGridViewTextBoxColumn.HeaderText = "d g";
            this.strDgDataGridViewTextBoxColumn.Name = "strDgDataGridViewTextBoxColumn";
            this.strDgDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strDngDataGridViewTextBoxColumn
            // 
            this.strDngDataGridViewTextBoxColumn.DataPropertyName = "StrDng";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strDngDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.strDngDataGridViewTextBoxColumn.FillWeight = 80F;
            this.strDngDataGridViewTextBoxColumn.HeaderText = "d ng";
            this.strDngDataGridViewTextBoxColumn.Name = "strDngDataGridViewTextBoxColumn";
            this.strDngDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strQdisoutDataGridViewTextBoxColumn
            // 
            this.strQdisoutDataGridViewTextBoxColumn.DataPropertyName = "StrQ_dis_out";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strQdisoutDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strQdisoutDataGridViewTextBoxColumn.FillWeight = 80F;
            this.strQdisoutDataGridViewTextBoxColumn.HeaderText = "Q W";
            this.strQdisoutDataGridViewTextBoxColumn.Name = "strQdisoutDataGridViewTextBoxColumn";
            this.strQdisoutDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sustavPripremePTVCollectionBindingSource
            // 
            this.sustavPripremePTVCollectionBindingSource.DataSource = typeof(Proracuni.TermotehnickiSustav.SustavPripremePTVCollection);
            // 
            // iteracijaProracunaPTVBindingSource
            // 
            this.iteracijaProracunaPTVBindingSource.DataSource = typeof(Proracuni.TermotehnickiSustav.IteracijaProracunaPTV);
            // 
            // BrojIteracije
            // 
            this.BrojIteracije.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BrojIteracije.HeaderText = "#";
            this.BrojIteracije.MinimumWidth = 30;
            this.BrojIteracije.Name = "BrojIteracije";
            this.BrojIteracije.ReadOnly = true;
            this.BrojIteracije.Width = 30;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Mjesec.FillWeight = 80F;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.MinimumWidth = 80;
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            this.Mjesec.Width = 80;
            // 
            // Q_W
            // 
            this.Q_W.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.Q_W.DefaultCellStyle = dataGridViewCellStyle6;
            this.Q_W.FillWeight = 80F;
            this.Q_W.HeaderText = "Q W [kWh]";
            this.Q_W.MinimumWidth = 80;
            this.Q_W.Name = "Q_W";
            this.Q_W.ReadOnly = true;
            // 
            // Q_W_dis_out
            // 
            this.Q_W_dis_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Q_W_dis_out.DefaultCellStyle = dataGridViewCellStyle7;
            this.Q_W_dis_out.FillWeight = 80F;
            this.Q_W_dis_out.HeaderText = "Q W,dis,out [kWh]";
            this.Q_W_dis_out.MinimumWidth = 80;
            this.Q_W_dis_out.Name = "Q_W_dis_out";
            this.Q_W_dis_out.ReadOnly = true;
            // 
            // Q_W_dis_in
            // 
            this.Q_W_dis_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.Q_W_dis_in.DefaultCellStyle = dataGridViewCellStyle8;
            this.Q_W_dis_in.FillWeight = 80F;
            this.Q_W_dis_in.HeaderText = "Q  W,dis,in [kWh]";
            this.Q_W_dis_in.MinimumWidth = 80;
            this.Q_W_dis_in.Name = "Q_W_dis_in";
            this.Q_W_dis_in.ReadOnly = true;
            // 
            // Q_W_gen_out
            // 
            this.Q_W_gen_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.Q_W_gen_out.DefaultCellStyle = dataGridViewCellStyle9;
            this.Q_W_gen_out.FillWeight = 80F;
            this.Q_W_gen_out.HeaderText = "Q W,gen,out [kWh]";
            this.Q_W_gen_out.MinimumWidth = 80;
            this.Q_W_gen_out.Name = "Q_W_gen_out";
            this.Q_W_gen_out.ReadOnly = true;
            // 
            // Q_W_gen_in
            // 
            this.Q_W_gen_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.Q_W_gen_in.DefaultCellStyle = dataGridViewCellStyle10;
            this.Q_W_gen_in.FillWeight = 80F;
            this.Q_W_gen_in.HeaderText = "Q W,gen,in [kWh]";
            this.Q_W_gen_in.MinimumWidth = 80;
            this.Q_W_gen_in.Name = "Q_W_gen_in";
            this.Q_W_gen_in.ReadOnly = true;
            // 
            // Q_W_ls_rbl
            // 
            this.Q_W_ls_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.Q_W_ls_rbl.DefaultCellStyle = dataGridViewCellStyle11;
            this.Q_W_ls_rbl.FillWeight = 80F;
            this.Q_W_ls_rbl.HeaderText = "Q W,ls,rbl [kWh]";
            this.Q_W_ls_rbl.MinimumWidth = 80;
            this.Q_W_ls_rbl.Name = "Q_W_ls_rbl";
            this.Q_W_ls_rbl.ReadOnly = true;
            // 
            // FrmSustavPripremePTV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 550);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmSustavPripremePTV";
            this.Text = "Sustavi pripreme PTV";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustaviPripremePTV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIteracije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sustavPripremePTVCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iteracijaProracunaPTVBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblPodaci;
        private SharedUI.comDataGridView dgvSustaviPripremePTV;
        private System.Windows.Forms.BindingSource sustavPripremePTVCollectionBindingSource;
        private System.Windows.Forms.Label label1;
        private SharedUI.comDataGridView dgvIteracije;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strKonfiguracijaSustavaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDngDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisoutDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource iteracijaProracunaPTVBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWdisoutgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWdisoutngDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWdisoutDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWdisingDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWdisinngDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWdisinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWgenoutgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWgenoutngDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWgenoutDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWgeningDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWgeninngDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWgeninDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWlsrblgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWlsrblngDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWlsrblDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BrojIteracije;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_dis_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_dis_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_gen_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_gen_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_ls_rbl;
    }
}
