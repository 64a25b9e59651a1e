namespace TermotehnickiSustav
{
    partial class FrmSustavHladjenja
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivDataGridViewTextBoxColumn;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn strKonfiguracijaSustavaDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource iteracijaProracunaBindingSource;
        private System.Windows.Forms.BindingSource sustavHladenjaCollectionBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPodaci;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private SharedUI.comDataGridView dgvSustaviHladenja;
        private SharedUI.comDataGridView dgvIteracije;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_out_Sobni;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_in_Sobni;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_out_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_in_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_out_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_in_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_gen_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_gen_out_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_gen_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_ls_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_ls_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_aux_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_aux_rvd_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_ls_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_ls_rbl_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_Ve_aux;
        private System.Windows.Forms.DataGridViewTextBoxColumn Eta_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_ls_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_ls_rvd_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_ls_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_ls_rvd_GVIK;

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvSustaviHladenja = new SharedUI.comDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazivDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sustavHladenjaCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgvIteracije = new SharedUI.comDataGridView();
            this.iteracijaProracunaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_out_Sobni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_in_Sobni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_out_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_in_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_out_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_in_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_gen_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_gen_out_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_gen_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_ls_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_ls_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_aux_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_aux_rvd_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_ls_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_ls_rbl_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Ve_aux = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eta_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_ls_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_ls_rvd_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_ls_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_ls_rvd_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustaviHladenja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sustavHladenjaCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIteracije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iteracijaProracunaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(706, 515);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(4);
            this.btnFinish.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(625, 515);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnNext.Visible = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(544, 515);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrevious.Visible = false;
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
            this.lblPodaci.Size = new System.Drawing.Size(99, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Sustav hlađenja";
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
            this.splitContainer1.Panel1.Controls.Add(this.dgvSustaviHladenja);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.dgvIteracije);
            this.splitContainer1.Size = new System.Drawing.Size(793, 550);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 127;
            // 
            // dgvSustaviHladenja
            // 
            this.dgvSustaviHladenja.AllowUserToAddRows = false;
            this.dgvSustaviHladenja.AllowUserToDeleteRows = false;
            this.dgvSustaviHladenja.AllowUserToResizeRows = false;
            this.dgvSustaviHladenja.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvSustaviHladenja.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSustaviHladenja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSustaviHladenja.AutoGenerateColumns = false;
            this.dgvSustaviHladenja.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSustaviHladenja.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvSustaviHladenja.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSustaviHladenja.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nazivDataGridViewTextBoxColumn});
            this.dgvSustaviHladenja.DataSource = this.sustavHladenjaCollectionBindingSource;
            this.dgvSustaviHladenja.EmptyMessage = "Za aktivnu zonu nema definiranih sustava hlađenja";
            this.dgvSustaviHladenja.EnableHeadersVisualStyles = false;
            this.dgvSustaviHladenja.Location = new System.Drawing.Point(9, 28);
            this.dgvSustaviHladenja.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSustaviHladenja.MultiSelect = false;
            this.dgvSustaviHladenja.Name = "dgvSustaviHladenja";
            this.dgvSustaviHladenja.ReadOnly = true;
            this.dgvSustaviHladenja.RowHeadersVisible = false;
            this.dgvSustaviHladenja.RowTemplate.Height = 18;
            this.dgvSustaviHladenja.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSustaviHladenja.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSustaviHladenja.Size = new System.Drawing.Size(775, 143);
            this.dgvSustaviHladenja.TabIndex = 124;
            this.dgvSustaviHladenja.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSustaviHladenja_CellClick);
            this.dgvSustaviHladenja.SelectionChanged += new System.EventHandler(this.dgvSustaviHladenja_SelectionChanged);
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
            // sustavHladenjaCollectionBindingSource
            // 
            this.sustavHladenjaCollectionBindingSource.DataSource = typeof(Proracuni.TermotehnickiSustav.SustavHladenjaCollection);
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
            this.dataGridViewTextBoxColumn1,
            this.Mjesec,
            this.Q_C_em_out_Sobni,
            this.Q_C_em_in_Sobni,
            this.Q_C_dis_out,
            this.Q_C_dis_in,
            this.Q_C_em_out_GVIK,
            this.Q_C_em_in_GVIK,
            this.Q_C_dis_out_GVIK,
            this.Q_C_dis_in_GVIK,
            this.Q_C_gen_out,
            this.Q_C_gen_out_GVIK,
            this.Q_C_gen_in,
            this.Q_C_ls,
            this.Q_C_ls_GVIK,
            this.Q_W_ls_rbl,
            this.Q_C_aux_rvd,
            this.Q_C_aux_rvd_GVIK,
            this.Q_C_ls_rbl,
            this.Q_C_ls_rbl_GVIK,
            this.W_Ve_aux,
            this.Eta_rvd,
            this.Q_C_ls_rvd,
            this.Q_C_ls_rvd_GVIK,
            this.Q_W_ls_rvd,
            this.Q_W_ls_rvd_GVIK});
            this.dgvIteracije.EmptyMessage = "Za aktivnu zonu nema definiranih sustava hlađenja";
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
            this.dgvIteracije.Size = new System.Drawing.Size(775, 324);
            this.dgvIteracije.TabIndex = 125;
            this.dgvIteracije.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvIteracije_DataError);
            // 
            // iteracijaProracunaBindingSource
            // 
            this.iteracijaProracunaBindingSource.DataSource = typeof(Proracuni.TermotehnickiSustav.IteracijaProracunaHladenja);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 30F;
            this.dataGridViewTextBoxColumn1.HeaderText = "#";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 30;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 30;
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
            // Q_C_em_out_Sobni
            // 
            this.Q_C_em_out_Sobni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.Q_C_em_out_Sobni.DefaultCellStyle = dataGridViewCellStyle3;
            this.Q_C_em_out_Sobni.FillWeight = 70F;
            this.Q_C_em_out_Sobni.HeaderText = "Q C,em,out (Sobni)";
            this.Q_C_em_out_Sobni.MinimumWidth = 70;
            this.Q_C_em_out_Sobni.Name = "Q_C_em_out_Sobni";
            this.Q_C_em_out_Sobni.ReadOnly = true;
            // 
            // Q_C_em_in_Sobni
            // 
            this.Q_C_em_in_Sobni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.Q_C_em_in_Sobni.DefaultCellStyle = dataGridViewCellStyle4;
            this.Q_C_em_in_Sobni.FillWeight = 70F;
            this.Q_C_em_in_Sobni.HeaderText = "Q C,em,in (Sobni)";
            this.Q_C_em_in_Sobni.MinimumWidth = 70;
            this.Q_C_em_in_Sobni.Name = "Q_C_em_in_Sobni";
            this.Q_C_em_in_Sobni.ReadOnly = true;
            // 
            // Q_C_dis_out
            // 
            this.Q_C_dis_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.Q_C_dis_out.DefaultCellStyle = dataGridViewCellStyle5;
            this.Q_C_dis_out.FillWeight = 70F;
            this.Q_C_dis_out.HeaderText = "Q C,dis,out (Sobni)";
            this.Q_C_dis_out.MinimumWidth = 70;
            this.Q_C_dis_out.Name = "Q_C_dis_out";
            this.Q_C_dis_out.ReadOnly = true;
            // 
            // Q_C_dis_in
            // 
            this.Q_C_dis_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.Q_C_dis_in.DefaultCellStyle = dataGridViewCellStyle6;
            this.Q_C_dis_in.FillWeight = 70F;
            this.Q_C_dis_in.HeaderText = "Q C,dis,in (Sobni)";
            this.Q_C_dis_in.MinimumWidth = 70;
            this.Q_C_dis_in.Name = "Q_C_dis_in";
            this.Q_C_dis_in.ReadOnly = true;
            // 
            // Q_C_em_out_GVIK
            // 
            this.Q_C_em_out_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Q_C_em_out_GVIK.DefaultCellStyle = dataGridViewCellStyle7;
            this.Q_C_em_out_GVIK.FillWeight = 70F;
            this.Q_C_em_out_GVIK.HeaderText = "Q C,em,out (GVIK)";
            this.Q_C_em_out_GVIK.MinimumWidth = 70;
            this.Q_C_em_out_GVIK.Name = "Q_C_em_out_GVIK";
            this.Q_C_em_out_GVIK.ReadOnly = true;
            // 
            // Q_C_em_in_GVIK
            // 
            this.Q_C_em_in_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.Q_C_em_in_GVIK.DefaultCellStyle = dataGridViewCellStyle8;
            this.Q_C_em_in_GVIK.FillWeight = 70F;
            this.Q_C_em_in_GVIK.HeaderText = "Q C,em,in (GVIK)";
            this.Q_C_em_in_GVIK.MinimumWidth = 70;
            this.Q_C_em_in_GVIK.Name = "Q_C_em_in_GVIK";
            this.Q_C_em_in_GVIK.ReadOnly = true;
            // 
            // Q_C_dis_out_GVIK
            // 
            this.Q_C_dis_out_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.Q_C_dis_out_GVIK.DefaultCellStyle = dataGridViewCellStyle9;
            this.Q_C_dis_out_GVIK.FillWeight = 70F;
            this.Q_C_dis_out_GVIK.HeaderText = "Q C,dis,out (GVIK)";
            this.Q_C_dis_out_GVIK.MinimumWidth = 70;
            this.Q_C_dis_out_GVIK.Name = "Q_C_dis_out_GVIK";
            this.Q_C_dis_out_GVIK.ReadOnly = true;
            // 
            // Q_C_dis_in_GVIK
            // 
            this.Q_C_dis_in_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.Q_C_dis_in_GVIK.DefaultCellStyle = dataGridViewCellStyle10;
            this.Q_C_dis_in_GVIK.FillWeight = 70F;
            this.Q_C_dis_in_GVIK.HeaderText = "Q C,dis,in (GVIK)";
            this.Q_C_dis_in_GVIK.MinimumWidth = 70;
            this.Q_C_dis_in_GVIK.Name = "Q_C_dis_in_GVIK";
            this.Q_C_dis_in_GVIK.ReadOnly = true;
            // 
            // Q_C_gen_out
            // 
            this.Q_C_gen_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.Q_C_gen_out.DefaultCellStyle = dataGridViewCellStyle11;
            this.Q_C_gen_out.FillWeight = 70F;
            this.Q_C_gen_out.HeaderText = "Q C,gen,out (Sobni)";
            this.Q_C_gen_out.MinimumWidth = 70;
            this.Q_C_gen_out.Name = "Q_C_gen_out";
            this.Q_C_gen_out.ReadOnly = true;
            // 
            // Q_C_gen_out_GVIK
            // 
            this.Q_C_gen_out_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.Q_C_gen_out_GVIK.DefaultCellStyle = dataGridViewCellStyle12;
            this.Q_C_gen_out_GVIK.FillWeight = 70F;
            this.Q_C_gen_out_GVIK.HeaderText = "Q C,gen,out (GVIK)";
            this.Q_C_gen_out_GVIK.MinimumWidth = 70;
            this.Q_C_gen_out_GVIK.Name = "Q_C_gen_out_GVIK";
            this.Q_C_gen_out_GVIK.ReadOnly = true;
            // 
            // Q_C_gen_in
            // 
            this.Q_C_gen_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.Q_C_gen_in.DefaultCellStyle = dataGridViewCellStyle13;
            this.Q_C_gen_in.FillWeight = 70F;
            this.Q_C_gen_in.HeaderText = "Q C,gen,in";
            this.Q_C_gen_in.MinimumWidth = 70;
            this.Q_C_gen_in.Name = "Q_C_gen_in";
            this.Q_C_gen_in.ReadOnly = true;
            // 
            // Q_C_ls
            // 
            this.Q_C_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.Q_C_ls.DefaultCellStyle = dataGridViewCellStyle14;
            this.Q_C_ls.FillWeight = 70F;
            this.Q_C_ls.HeaderText = "Q C,ls (Sobni)";
            this.Q_C_ls.MinimumWidth = 70;
            this.Q_C_ls.Name = "Q_C_ls";
            this.Q_C_ls.ReadOnly = true;
            // 
            // Q_C_ls_GVIK
            // 
            this.Q_C_ls_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_ls_GVIK.DefaultCellStyle = dataGridViewCellStyle15;
            this.Q_C_ls_GVIK.FillWeight = 70F;
            this.Q_C_ls_GVIK.HeaderText = "Q C,ls (GVIK)";
            this.Q_C_ls_GVIK.MinimumWidth = 70;
            this.Q_C_ls_GVIK.Name = "Q_C_ls_GVIK";
            this.Q_C_ls_GVIK.ReadOnly = true;
            // 
            // Q_W_ls_rbl
            // 
            this.Q_W_ls_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.Q_W_ls_rbl.DefaultCellStyle = dataGridViewCellStyle16;
            this.Q_W_ls_rbl.FillWeight = 70F;
            this.Q_W_ls_rbl.HeaderText = "Q W,ls,rbl";
            this.Q_W_ls_rbl.MinimumWidth = 70;
            this.Q_W_ls_rbl.Name = "Q_W_ls_rbl";
            this.Q_W_ls_rbl.ReadOnly = true;
            // 
            // Q_C_aux_rvd
            // 
            this.Q_C_aux_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.Q_C_aux_rvd.DefaultCellStyle = dataGridViewCellStyle17;
            this.Q_C_aux_rvd.FillWeight = 70F;
            this.Q_C_aux_rvd.HeaderText = "Q C,aux,rvd (Sobni)";
            this.Q_C_aux_rvd.MinimumWidth = 70;
            this.Q_C_aux_rvd.Name = "Q_C_aux_rvd";
            this.Q_C_aux_rvd.ReadOnly = true;
            // 
            // Q_C_aux_rvd_GVIK
            // 
            this.Q_C_aux_rvd_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.Q_C_aux_rvd_GVIK.DefaultCellStyle = dataGridViewCellStyle18;
            this.Q_C_aux_rvd_GVIK.FillWeight = 70F;
            this.Q_C_aux_rvd_GVIK.HeaderText = "Q C,aux,rvd (GVIK)";
            this.Q_C_aux_rvd_GVIK.MinimumWidth = 70;
            this.Q_C_aux_rvd_GVIK.Name = "Q_C_aux_rvd_GVIK";
            this.Q_C_aux_rvd_GVIK.ReadOnly = true;
            // 
            // Q_C_ls_rbl
            // 
            this.Q_C_ls_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N2";
            this.Q_C_ls_rbl.DefaultCellStyle = dataGridViewCellStyle19;
            this.Q_C_ls_rbl.FillWeight = 70F;
            this.Q_C_ls_rbl.HeaderText = "Q C,ls,rbl (Sobni)";
            this.Q_C_ls_rbl.MinimumWidth = 70;
            this.Q_C_ls_rbl.Name = "Q_C_ls_rbl";
            this.Q_C_ls_rbl.ReadOnly = true;
            // 
            // Q_C_ls_rbl_GVIK
            // 
            this.Q_C_ls_rbl_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            this.Q_C_ls_rbl_GVIK.DefaultCellStyle = dataGridViewCellStyle20;
            this.Q_C_ls_rbl_GVIK.FillWeight = 70F;
            this.Q_C_ls_rbl_GVIK.HeaderText = "Q C,ls,rbl (GVIK)";
            this.Q_C_ls_rbl_GVIK.MinimumWidth = 70;
            this.Q_C_ls_rbl_GVIK.Name = "Q_C_ls_rbl_GVIK";
            this.Q_C_ls_rbl_GVIK.ReadOnly = true;
            // 
            // W_Ve_aux
            // 
            this.W_Ve_aux.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_Ve_aux.DefaultCellStyle = dataGridViewCellStyle21;
            this.W_Ve_aux.FillWeight = 70F;
            this.W_Ve_aux.HeaderText = "W Ve,aux";
            this.W_Ve_aux.MinimumWidth = 70;
            this.W_Ve_aux.Name = "W_Ve_aux";
            this.W_Ve_aux.ReadOnly = true;
            // 
            // Eta_rvd
            // 
            this.Eta_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.NullValue = null;
            this.Eta_rvd.DefaultCellStyle = dataGridViewCellStyle22;
            this.Eta_rvd.FillWeight = 70F;
            this.Eta_rvd.HeaderText = "η rvd";
            this.Eta_rvd.MinimumWidth = 70;
            this.Eta_rvd.Name = "Eta_rvd";
            this.Eta_rvd.ReadOnly = true;
            // 
            // Q_C_ls_rvd
            // 
            this.Q_C_ls_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N2";
            this.Q_C_ls_rvd.DefaultCellStyle = dataGridViewCellStyle23;
            this.Q_C_ls_rvd.FillWeight = 70F;
            this.Q_C_ls_rvd.HeaderText = "Q C,ls,rvd (Sobni)";
            this.Q_C_ls_rvd.MinimumWidth = 70;
            this.Q_C_ls_rvd.Name = "Q_C_ls_rvd";
            this.Q_C_ls_rvd.ReadOnly = true;
            // 
            // Q_C_ls_rvd_GVIK
            // 
            this.Q_C_ls_rvd_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N2";
            this.Q_C_ls_rvd_GVIK.DefaultCellStyle = dataGridViewCellStyle24;
            this.Q_C_ls_rvd_GVIK.FillWeight = 70F;
            this.Q_C_ls_rvd_GVIK.HeaderText = "Q C,ls,rvd (GVIK)";
            this.Q_C_ls_rvd_GVIK.MinimumWidth = 70;
            this.Q_C_ls_rvd_GVIK.Name = "Q_C_ls_rvd_GVIK";
            this.Q_C_ls_rvd_GVIK.ReadOnly = true;
            // 
            // Q_W_ls_rvd
            // 
            this.Q_W_ls_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N2";
            this.Q_W_ls_rvd.DefaultCellStyle = dataGridViewCellStyle25;
            this.Q_W_ls_rvd.FillWeight = 70F;
            this.Q_W_ls_rvd.HeaderText = "Q W,ls,rvd (Sobni)";
            this.Q_W_ls_rvd.MinimumWidth = 70;
            this.Q_W_ls_rvd.Name = "Q_W_ls_rvd";
            this.Q_W_ls_rvd.ReadOnly = true;
            // 
            // Q_W_ls_rvd_GVIK
            // 
            this.Q_W_ls_rvd_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N2";
            this.Q_W_ls_rvd_GVIK.DefaultCellStyle = dataGridViewCellStyle26;
            this.Q_W_ls_rvd_GVIK.FillWeight = 70F;
            this.Q_W_ls_rvd_GVIK.HeaderText = "Q W,ls,rvd (GVIK)";
            this.Q_W_ls_rvd_GVIK.MinimumWidth = 70;
            this.Q_W_ls_rvd_GVIK.Name = "Q_W_ls_rvd_GVIK";
            this.Q_W_ls_rvd_GVIK.ReadOnly = true;
            // 
            // FrmSustavHladjenja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 550);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSustavHladjenja";
            this.Text = "Sustav hlađenja";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustaviHladenja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sustavHladenjaCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIteracije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iteracijaProracunaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
