namespace TermotehnickiSustav
{
    partial class FrmSustavGrijanja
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnProvjeriTokEnergija = new System.Windows.Forms.Button();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvSustaviGrijanja = new SharedUI.comDataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvIteracije = new SharedUI.comDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazivDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDngDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQHndDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sustavGrijanjaCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iteracijaProracunaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_em_out_Sobni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_em_in_Sobni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_em_out_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_em_in_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_out_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_in_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_dis_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_dis_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_gen_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_gen_out_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_gen_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_HW_gen_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_HW_gen_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_aux_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_aux_rvd_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls_rbl_Sobni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_aux_ls_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls_rbl_GVIK_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_aux_ls_rbl_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls_rbl_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_ls_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_HW_aux = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eta_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_ls_rvd_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_ls_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_ls_rvd_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustaviGrijanja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIteracije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sustavGrijanjaCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iteracijaProracunaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(1150, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(1069, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(988, 515);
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
            this.splitContainer1.Panel1.Controls.Add(this.btnProvjeriTokEnergija);
            this.splitContainer1.Panel1.Controls.Add(this.lblPodaci);
            this.splitContainer1.Panel1.Controls.Add(this.dgvSustaviGrijanja);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.dgvIteracije);
            this.splitContainer1.Size = new System.Drawing.Size(1237, 550);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 127;
            // 
            // btnProvjeriTokEnergija
            // 
            this.btnProvjeriTokEnergija.Location = new System.Drawing.Point(444, 2);
            this.btnProvjeriTokEnergija.Name = "btnProvjeriTokEnergija";
            this.btnProvjeriTokEnergija.Size = new System.Drawing.Size(194, 23);
            this.btnProvjeriTokEnergija.TabIndex = 125;
            this.btnProvjeriTokEnergija.Text = "Provjeri tok kroz podsustave";
            this.btnProvjeriTokEnergija.UseVisualStyleBackColor = true;
            this.btnProvjeriTokEnergija.Visible = false;
            this.btnProvjeriTokEnergija.Click += new System.EventHandler(this.btnProvjeriTokEnergija_Click);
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
            this.lblPodaci.Size = new System.Drawing.Size(94, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Sustavi grijanja";
            // 
            // dgvSustaviGrijanja
            // 
            this.dgvSustaviGrijanja.AllowUserToAddRows = false;
            this.dgvSustaviGrijanja.AllowUserToDeleteRows = false;
            this.dgvSustaviGrijanja.AllowUserToResizeRows = false;
            this.dgvSustaviGrijanja.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvSustaviGrijanja.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSustaviGrijanja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSustaviGrijanja.AutoGenerateColumns = false;
            this.dgvSustaviGrijanja.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSustaviGrijanja.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvSustaviGrijanja.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSustaviGrijanja.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nazivDataGridViewTextBoxColumn,
            this.strDgDataGridViewTextBoxColumn,
            this.strDngDataGridViewTextBoxColumn,
            this.strQHndDataGridViewTextBoxColumn});
            this.dgvSustaviGrijanja.DataSource = this.sustavGrijanjaCollectionBindingSource;
            this.dgvSustaviGrijanja.EmptyMessage = "Za aktivnu zonu nema definiranih sustava grijanja";
            this.dgvSustaviGrijanja.EnableHeadersVisualStyles = false;
            this.dgvSustaviGrijanja.Location = new System.Drawing.Point(9, 28);
            this.dgvSustaviGrijanja.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSustaviGrijanja.MultiSelect = false;
            this.dgvSustaviGrijanja.Name = "dgvSustaviGrijanja";
            this.dgvSustaviGrijanja.ReadOnly = true;
            this.dgvSustaviGrijanja.RowHeadersVisible = false;
            this.dgvSustaviGrijanja.RowTemplate.Height = 18;
            this.dgvSustaviGrijanja.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSustaviGrijanja.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSustaviGrijanja.Size = new System.Drawing.Size(1219, 143);
            this.dgvSustaviGrijanja.TabIndex = 124;
            this.dgvSustaviGrijanja.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSustaviGrijanja_CellClick);
            this.dgvSustaviGrijanja.SelectionChanged += new System.EventHandler(this.dgvSustaviGrijanja_SelectionChanged);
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
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 126;
            this.label1.Text = "Iteracije proračuna";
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
            this.Id,
            this.Mjesec,
            this.Q_H_em_out_Sobni,
            this.Q_H_em_in_Sobni,
            this.Q_H_dis_out,
            this.Q_H_dis_in,
            this.Q_H_em_out_GVIK,
            this.Q_H_em_in_GVIK,
            this.Q_H_dis_out_GVIK,
            this.Q_H_dis_in_GVIK,
            this.Q_W_dis_out,
            this.Q_W_dis_in,
            this.Q_H_gen_out,
            this.Q_H_gen_out_GVIK,
            this.Q_W_gen_out,
            this.Q_HW_gen_out,
            this.Q_HW_gen_in,
            this.Q_H_ls,
            this.Q_H_ls_GVIK,
            this.Q_H_aux_rvd,
            this.Q_H_aux_rvd_GVIK,
            this.Q_H_ls_rbl_Sobni,
            this.Q_H_aux_ls_rbl,
            this.Q_H_ls_rbl,
            this.Q_H_ls_rbl_GVIK_1,
            this.Q_H_aux_ls_rbl_GVIK,
            this.Q_H_ls_rbl_GVIK,
            this.Q_W_ls_rbl,
            this.W_HW_aux,
            this.Eta_rvd,
            this.Q_H_ls_rvd,
            this.Q_H_ls_rvd_GVIK,
            this.Q_W_ls_rvd,
            this.Q_W_ls_rvd_GVIK});
            this.dgvIteracije.EmptyMessage = "Za aktivnu zonu nema definiranih sustava grijanja";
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
            this.dgvIteracije.Size = new System.Drawing.Size(1219, 324);
            this.dgvIteracije.TabIndex = 125;
            this.dgvIteracije.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvIteracije_DataError);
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
            // strQHndDataGridViewTextBoxColumn
            // 
            this.strQHndDataGridViewTextBoxColumn.DataPropertyName = "StrQ_H_nd";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strQHndDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strQHndDataGridViewTextBoxColumn.FillWeight = 80F;
            this.strQHndDataGridViewTextBoxColumn.HeaderText = "Q H,nd";
            this.strQHndDataGridViewTextBoxColumn.Name = "strQHndDataGridViewTextBoxColumn";
            this.strQHndDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sustavGrijanjaCollectionBindingSource
            // 
            this.sustavGrijanjaCollectionBindingSource.DataSource = typeof(Proracuni.TermotehnickiSustav.SustavGrijanjaCollection);
            // 
            // iteracijaProracunaBindingSource
            // 
            this.iteracijaProracunaBindingSource.DataSource = typeof(Proracuni.TermotehnickiSustav.IteracijaProracuna);
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Id.FillWeight = 30F;
            this.Id.HeaderText = "#";
            this.Id.MinimumWidth = 30;
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Width = 30;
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
            // Q_H_em_out_Sobni
            // 
            this.Q_H_em_out_Sobni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_H_em_out_Sobni.DataPropertyName = "Q_H_em_out_Sobni";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.Q_H_em_out_Sobni.DefaultCellStyle = dataGridViewCellStyle6;
            this.Q_H_em_out_Sobni.FillWeight = 70F;
            this.Q_H_em_out_Sobni.HeaderText = "Q H,em,out (Sobni)";
            this.Q_H_em_out_Sobni.MinimumWidth = 70;
            this.Q_H_em_out_Sobni.Name = "Q_H_em_out_Sobni";
            this.Q_H_em_out_Sobni.ReadOnly = true;
            // 
            // Q_H_em_in_Sobni
            // 
            this.Q_H_em_in_Sobni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_H_em_in_Sobni.DataPropertyName = "Q_H_em_in_Sobni";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Q_H_em_in_Sobni.DefaultCellStyle = dataGridViewCellStyle7;
            this.Q_H_em_in_Sobni.FillWeight = 70F;
            this.Q_H_em_in_Sobni.HeaderText = "Q H,em,in (Sobni)";
            this.Q_H_em_in_Sobni.MinimumWidth = 70;
            this.Q_H_em_in_Sobni.Name = "Q_H_em_in_Sobni";
            this.Q_H_em_in_Sobni.ReadOnly = true;
            // 
            // Q_H_dis_out
            // 
            this.Q_H_dis_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_out.DefaultCellStyle = dataGridViewCellStyle8;
            this.Q_H_dis_out.FillWeight = 70F;
            this.Q_H_dis_out.HeaderText = "Q H,dis,out (Sobni)";
            this.Q_H_dis_out.MinimumWidth = 70;
            this.Q_H_dis_out.Name = "Q_H_dis_out";
            this.Q_H_dis_out.ReadOnly = true;
            // 
            // Q_H_dis_in
            // 
            this.Q_H_dis_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_in.DefaultCellStyle = dataGridViewCellStyle9;
            this.Q_H_dis_in.FillWeight = 70F;
            this.Q_H_dis_in.HeaderText = "Q H,dis,in (Sobni)";
            this.Q_H_dis_in.MinimumWidth = 70;
            this.Q_H_dis_in.Name = "Q_H_dis_in";
            this.Q_H_dis_in.ReadOnly = true;
            // 
            // Q_H_em_out_GVIK
            // 
            this.Q_H_em_out_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_H_em_out_GVIK.DataPropertyName = "Q_H_em_out_GVIK";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.Q_H_em_out_GVIK.DefaultCellStyle = dataGridViewCellStyle10;
            this.Q_H_em_out_GVIK.FillWeight = 70F;
            this.Q_H_em_out_GVIK.HeaderText = "Q H,em,out (GVIK)";
            this.Q_H_em_out_GVIK.MinimumWidth = 70;
            this.Q_H_em_out_GVIK.Name = "Q_H_em_out_GVIK";
            this.Q_H_em_out_GVIK.ReadOnly = true;
            // 
            // Q_H_em_in_GVIK
            // 
            this.Q_H_em_in_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_H_em_in_GVIK.DataPropertyName = "Q_H_em_in_GVIK";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.Q_H_em_in_GVIK.DefaultCellStyle = dataGridViewCellStyle11;
            this.Q_H_em_in_GVIK.FillWeight = 70F;
            this.Q_H_em_in_GVIK.HeaderText = "Q H,em,in (GVIK)";
            this.Q_H_em_in_GVIK.MinimumWidth = 70;
            this.Q_H_em_in_GVIK.Name = "Q_H_em_in_GVIK";
            this.Q_H_em_in_GVIK.ReadOnly = true;
            // 
            // Q_H_dis_out_GVIK
            // 
            this.Q_H_dis_out_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_out_GVIK.DefaultCellStyle = dataGridViewCellStyle12;
            this.Q_H_dis_out_GVIK.FillWeight = 70F;
            this.Q_H_dis_out_GVIK.HeaderText = "Q H,dis,out (GVIK)";
            this.Q_H_dis_out_GVIK.MinimumWidth = 70;
            this.Q_H_dis_out_GVIK.Name = "Q_H_dis_out_GVIK";
            this.Q_H_dis_out_GVIK.ReadOnly = true;
            // 
            // Q_H_dis_in_GVIK
            // 
            this.Q_H_dis_in_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_in_GVIK.DefaultCellStyle = dataGridViewCellStyle13;
            this.Q_H_dis_in_GVIK.FillWeight = 70F;
            this.Q_H_dis_in_GVIK.HeaderText = "Q H,dis,in (GVIK)";
            this.Q_H_dis_in_GVIK.MinimumWidth = 70;
            this.Q_H_dis_in_GVIK.Name = "Q_H_dis_in_GVIK";
            this.Q_H_dis_in_GVIK.ReadOnly = true;
            // 
            // Q_W_dis_out
            // 
            this.Q_W_dis_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_W_dis_out.DataPropertyName = "Q_W_dis_out";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.Q_W_dis_out.DefaultCellStyle = dataGridViewCellStyle14;
            this.Q_W_dis_out.FillWeight = 70F;
            this.Q_W_dis_out.HeaderText = "Q W,dis,out";
            this.Q_W_dis_out.MinimumWidth = 70;
            this.Q_W_dis_out.Name = "Q_W_dis_out";
            this.Q_W_dis_out.ReadOnly = true;
            // 
            // Q_W_dis_in
            // 
            this.Q_W_dis_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_W_dis_in.DataPropertyName = "Q_W_dis_in";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.Q_W_dis_in.DefaultCellStyle = dataGridViewCellStyle15;
            this.Q_W_dis_in.FillWeight = 70F;
            this.Q_W_dis_in.HeaderText = "Q W,dis,in";
            this.Q_W_dis_in.MinimumWidth = 70;
            this.Q_W_dis_in.Name = "Q_W_dis_in";
            this.Q_W_dis_in.ReadOnly = true;
            // 
            // Q_H_gen_out
            // 
            this.Q_H_gen_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_gen_out.DefaultCellStyle = dataGridViewCellStyle16;
            this.Q_H_gen_out.FillWeight = 70F;
            this.Q_H_gen_out.HeaderText = "Q H,gen,out (Sobni)";
            this.Q_H_gen_out.MinimumWidth = 70;
            this.Q_H_gen_out.Name = "Q_H_gen_out";
            this.Q_H_gen_out.ReadOnly = true;
            // 
            // Q_H_gen_out_GVIK
            // 
            this.Q_H_gen_out_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_gen_out_GVIK.DefaultCellStyle = dataGridViewCellStyle17;
            this.Q_H_gen_out_GVIK.FillWeight = 70F;
            this.Q_H_gen_out_GVIK.HeaderText = "Q H,gen,out (GVIK)";
            this.Q_H_gen_out_GVIK.MinimumWidth = 70;
            this.Q_H_gen_out_GVIK.Name = "Q_H_gen_out_GVIK";
            this.Q_H_gen_out_GVIK.ReadOnly = true;
            // 
            // Q_W_gen_out
            // 
            this.Q_W_gen_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_W_gen_out.DefaultCellStyle = dataGridViewCellStyle18;
            this.Q_W_gen_out.FillWeight = 70F;
            this.Q_W_gen_out.HeaderText = "Q W,gen,out";
            this.Q_W_gen_out.MinimumWidth = 70;
            this.Q_W_gen_out.Name = "Q_W_gen_out";
            this.Q_W_gen_out.ReadOnly = true;
            // 
            // Q_HW_gen_out
            // 
            this.Q_HW_gen_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_HW_gen_out.DefaultCellStyle = dataGridViewCellStyle19;
            this.Q_HW_gen_out.FillWeight = 70F;
            this.Q_HW_gen_out.HeaderText = "Q HW,gen,out";
            this.Q_HW_gen_out.MinimumWidth = 70;
            this.Q_HW_gen_out.Name = "Q_HW_gen_out";
            this.Q_HW_gen_out.ReadOnly = true;
            // 
            // Q_HW_gen_in
            // 
            this.Q_HW_gen_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_HW_gen_in.DefaultCellStyle = dataGridViewCellStyle20;
            this.Q_HW_gen_in.FillWeight = 70F;
            this.Q_HW_gen_in.HeaderText = "Q HW,gen,in";
            this.Q_HW_gen_in.MinimumWidth = 70;
            this.Q_HW_gen_in.Name = "Q_HW_gen_in";
            this.Q_HW_gen_in.ReadOnly = true;
            // 
            // Q_H_ls
            // 
            this.Q_H_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_H_ls.DataPropertyName = "Q_H_ls";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            this.Q_H_ls.DefaultCellStyle = dataGridViewCellStyle21;
            this.Q_H_ls.FillWeight = 70F;
            this.Q_H_ls.HeaderText = "Q H,ls (Sobni)";
            this.Q_H_ls.MinimumWidth = 70;
            this.Q_H_ls.Name = "Q_H_ls";
            this.Q_H_ls.ReadOnly = true;
            // 
            // Q_H_ls_GVIK
            // 
            this.Q_H_ls_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.Q_H_ls_GVIK.DefaultCellStyle = dataGridViewCellStyle22;
            this.Q_H_ls_GVIK.FillWeight = 70F;
            this.Q_H_ls_GVIK.HeaderText = "Q H,ls (GVIK)";
            this.Q_H_ls_GVIK.MinimumWidth = 70;
            this.Q_H_ls_GVIK.Name = "Q_H_ls_GVIK";
            this.Q_H_ls_GVIK.ReadOnly = true;
            // 
            // Q_H_aux_rvd
            // 
            this.Q_H_aux_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_H_aux_rvd.DataPropertyName = "Q_H_aux_rvd";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N2";
            this.Q_H_aux_rvd.DefaultCellStyle = dataGridViewCellStyle23;
            this.Q_H_aux_rvd.FillWeight = 70F;
            this.Q_H_aux_rvd.HeaderText = "Q H,aux,rvd (Sobni)";
            this.Q_H_aux_rvd.MinimumWidth = 70;
            this.Q_H_aux_rvd.Name = "Q_H_aux_rvd";
            this.Q_H_aux_rvd.ReadOnly = true;
            // 
            // Q_H_aux_rvd_GVIK
            // 
            this.Q_H_aux_rvd_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N2";
            this.Q_H_aux_rvd_GVIK.DefaultCellStyle = dataGridViewCellStyle24;
            this.Q_H_aux_rvd_GVIK.FillWeight = 70F;
            this.Q_H_aux_rvd_GVIK.HeaderText = "Q H,aux,rvd (GVIK)";
            this.Q_H_aux_rvd_GVIK.MinimumWidth = 70;
            this.Q_H_aux_rvd_GVIK.Name = "Q_H_aux_rvd_GVIK";
            this.Q_H_aux_rvd_GVIK.ReadOnly = true;
            // 
            // Q_H_ls_rbl_Sobni
            // 
            this.Q_H_ls_rbl_Sobni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_ls_rbl_Sobni.DefaultCellStyle = dataGridViewCellStyle25;
            this.Q_H_ls_rbl_Sobni.FillWeight = 70F;
            this.Q_H_ls_rbl_Sobni.HeaderText = "Q H,ls,rbl (Sobni)";
            this.Q_H_ls_rbl_Sobni.MinimumWidth = 70;
            this.Q_H_ls_rbl_Sobni.Name = "Q_H_ls_rbl_Sobni";
            this.Q_H_ls_rbl_Sobni.ReadOnly = true;
            // 
            // Q_H_aux_ls_rbl
            // 
            this.Q_H_aux_ls_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_aux_ls_rbl.DefaultCellStyle = dataGridViewCellStyle26;
            this.Q_H_aux_ls_rbl.FillWeight = 70F;
            this.Q_H_aux_ls_rbl.HeaderText = "Q H,aux,ls,rbl (Sobni)";
            this.Q_H_aux_ls_rbl.MinimumWidth = 70;
            this.Q_H_aux_ls_rbl.Name = "Q_H_aux_ls_rbl";
            this.Q_H_aux_ls_rbl.ReadOnly = true;
            // 
            // Q_H_ls_rbl
            // 
            this.Q_H_ls_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_ls_rbl.DefaultCellStyle = dataGridViewCellStyle27;
            this.Q_H_ls_rbl.FillWeight = 70F;
            this.Q_H_ls_rbl.HeaderText = "Q H,ls,rbl,tot (Sobni)";
            this.Q_H_ls_rbl.MinimumWidth = 70;
            this.Q_H_ls_rbl.Name = "Q_H_ls_rbl";
            this.Q_H_ls_rbl.ReadOnly = true;
            // 
            // Q_H_ls_rbl_GVIK_1
            // 
            this.Q_H_ls_rbl_GVIK_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_ls_rbl_GVIK_1.DefaultCellStyle = dataGridViewCellStyle28;
            this.Q_H_ls_rbl_GVIK_1.FillWeight = 70F;
            this.Q_H_ls_rbl_GVIK_1.HeaderText = "Q H,ls,rbl (GVIK)";
            this.Q_H_ls_rbl_GVIK_1.MinimumWidth = 70;
            this.Q_H_ls_rbl_GVIK_1.Name = "Q_H_ls_rbl_GVIK_1";
            this.Q_H_ls_rbl_GVIK_1.ReadOnly = true;
            // 
            // Q_H_aux_ls_rbl_GVIK
            // 
            this.Q_H_aux_ls_rbl_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_aux_ls_rbl_GVIK.DefaultCellStyle = dataGridViewCellStyle29;
            this.Q_H_aux_ls_rbl_GVIK.FillWeight = 70F;
            this.Q_H_aux_ls_rbl_GVIK.HeaderText = "Q H,aux,ls,rbl (GVIK)";
            this.Q_H_aux_ls_rbl_GVIK.MinimumWidth = 70;
            this.Q_H_aux_ls_rbl_GVIK.Name = "Q_H_aux_ls_rbl_GVIK";
            this.Q_H_aux_ls_rbl_GVIK.ReadOnly = true;
            // 
            // Q_H_ls_rbl_GVIK
            // 
            this.Q_H_ls_rbl_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_ls_rbl_GVIK.DefaultCellStyle = dataGridViewCellStyle30;
            this.Q_H_ls_rbl_GVIK.FillWeight = 70F;
            this.Q_H_ls_rbl_GVIK.HeaderText = "Q H,ls,rbl,tot (GVIK)";
            this.Q_H_ls_rbl_GVIK.MinimumWidth = 70;
            this.Q_H_ls_rbl_GVIK.Name = "Q_H_ls_rbl_GVIK";
            this.Q_H_ls_rbl_GVIK.ReadOnly = true;
            // 
            // Q_W_ls_rbl
            // 
            this.Q_W_ls_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_W_ls_rbl.DataPropertyName = "Q_W_ls_rbl";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N2";
            this.Q_W_ls_rbl.DefaultCellStyle = dataGridViewCellStyle31;
            this.Q_W_ls_rbl.FillWeight = 70F;
            this.Q_W_ls_rbl.HeaderText = "Q W,ls,rbl";
            this.Q_W_ls_rbl.MinimumWidth = 70;
            this.Q_W_ls_rbl.Name = "Q_W_ls_rbl";
            this.Q_W_ls_rbl.ReadOnly = true;
            // 
            // W_HW_aux
            // 
            this.W_HW_aux.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N2";
            this.W_HW_aux.DefaultCellStyle = dataGridViewCellStyle32;
            this.W_HW_aux.FillWeight = 70F;
            this.W_HW_aux.HeaderText = "W Ve,aux";
            this.W_HW_aux.MinimumWidth = 70;
            this.W_HW_aux.Name = "W_HW_aux";
            this.W_HW_aux.ReadOnly = true;
            // 
            // Eta_rvd
            // 
            this.Eta_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Eta_rvd.DefaultCellStyle = dataGridViewCellStyle33;
            this.Eta_rvd.FillWeight = 70F;
            this.Eta_rvd.HeaderText = "η rvd";
            this.Eta_rvd.MinimumWidth = 70;
            this.Eta_rvd.Name = "Eta_rvd";
            this.Eta_rvd.ReadOnly = true;
            // 
            // Q_H_ls_rvd
            // 
            this.Q_H_ls_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_ls_rvd.DefaultCellStyle = dataGridViewCellStyle34;
            this.Q_H_ls_rvd.FillWeight = 70F;
            this.Q_H_ls_rvd.HeaderText = "Q H,ls,rvd (Sobni)";
            this.Q_H_ls_rvd.MinimumWidth = 70;
            this.Q_H_ls_rvd.Name = "Q_H_ls_rvd";
            this.Q_H_ls_rvd.ReadOnly = true;
            // 
            // Q_H_ls_rvd_GVIK
            // 
            this.Q_H_ls_rvd_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_ls_rvd_GVIK.DefaultCellStyle = dataGridViewCellStyle35;
            this.Q_H_ls_rvd_GVIK.FillWeight = 70F;
            this.Q_H_ls_rvd_GVIK.HeaderText = "Q H,ls,rvd (GVIK)";
            this.Q_H_ls_rvd_GVIK.MinimumWidth = 70;
            this.Q_H_ls_rvd_GVIK.Name = "Q_H_ls_rvd_GVIK";
            this.Q_H_ls_rvd_GVIK.ReadOnly = true;
            // 
            // Q_W_ls_rvd
            // 
            this.Q_W_ls_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Q_W_ls_rvd.DataPropertyName = "Q_W_ls_rvd";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N2";
            this.Q_W_ls_rvd.DefaultCellStyle = dataGridViewCellStyle36;
            this.Q_W_ls_rvd.FillWeight = 70F;
            this.Q_W_ls_rvd.HeaderText = "Q W,ls,rvd (Sobni)";
            this.Q_W_ls_rvd.MinimumWidth = 70;
            this.Q_W_ls_rvd.Name = "Q_W_ls_rvd";
            this.Q_W_ls_rvd.ReadOnly = true;
            // 
            // Q_W_ls_rvd_GVIK
            // 
            this.Q_W_ls_rvd_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Format = "N2";
            this.Q_W_ls_rvd_GVIK.DefaultCellStyle = dataGridViewCellStyle37;
            this.Q_W_ls_rvd_GVIK.FillWeight = 70F;
            this.Q_W_ls_rvd_GVIK.HeaderText = "Q W,ls,rvd (GVIK)";
            this.Q_W_ls_rvd_GVIK.MinimumWidth = 70;
            this.Q_W_ls_rvd_GVIK.Name = "Q_W_ls_rvd_GVIK";
            this.Q_W_ls_rvd_GVIK.ReadOnly = true;
            // 
            // FrmSustavGrijanja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1237, 550);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "FrmSustavGrijanja";
            this.Text = "Sustav grijanja";
            this.VisibleChanged += new System.EventHandler(this.FrmSustavGrijanja_VisibleChanged);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustaviGrijanja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIteracije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sustavGrijanjaCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iteracijaProracunaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblPodaci;
        private SharedUI.comDataGridView dgvSustaviGrijanja;
        private System.Windows.Forms.BindingSource sustavGrijanjaCollectionBindingSource;
        private SharedUI.comDataGridView dgvIteracije;
        private System.Windows.Forms.DataGridViewTextBoxColumn brojIteracijeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qHgeninUnutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qHgeninIzvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qHlsrblUnutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qHlsrblIzvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWlsrblUnutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWlsrblIzvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qHauxlsrblUnutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qHauxlsrblIzvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWauxlsrblUnutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qWauxlsrblIzvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource iteracijaProracunaBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strKonfiguracijaSustavaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDngDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHndDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnProvjeriTokEnergija;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_em_out_Sobni;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_em_in_Sobni;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_dis_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_dis_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_em_out_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_em_in_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_dis_out_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_dis_in_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_dis_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_dis_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_gen_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_gen_out_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_gen_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_HW_gen_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_HW_gen_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_aux_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_aux_rvd_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls_rbl_Sobni;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_aux_ls_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls_rbl_GVIK_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_aux_ls_rbl_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls_rbl_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_ls_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_HW_aux;
        private System.Windows.Forms.DataGridViewTextBoxColumn Eta_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_ls_rvd_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_ls_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_ls_rvd_GVIK;
    }
}
