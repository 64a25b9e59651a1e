namespace GradjevniDijelovi
{
    partial class frmProracunU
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProracunU));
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
            this.dgvProracunU = new SharedUI.comDataGridView();
            this.colNazivMaterijala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLambda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDebljina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOtpor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.lblZadovoljava = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUMax = new System.Windows.Forms.Label();
            this.lblPrikazPoMjesecima = new System.Windows.Forms.Label();
            this.dgvProracunMjeseci = new System.Windows.Forms.DataGridView();
            this.Mj1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mj12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnZatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProracunU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProracunMjeseci)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(398, 535);
            this.btnFinish.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(317, 535);
            this.btnNext.Visible = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(236, 535);
            this.btnPrevious.Visible = false;
            // 
            // dgvProracunU
            // 
            this.dgvProracunU.AllowUserToAddRows = false;
            this.dgvProracunU.AllowUserToDeleteRows = false;
            this.dgvProracunU.AllowUserToResizeRows = false;
            this.dgvProracunU.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvProracunU.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProracunU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProracunU.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProracunU.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProracunU.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProracunU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProracunU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNazivMaterijala,
            this.colLambda,
            this.colDebljina,
            this.colOtpor});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProracunU.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProracunU.EmptyMessage = "Nema podataka!";
            this.dgvProracunU.EnableHeadersVisualStyles = false;
            this.dgvProracunU.Location = new System.Drawing.Point(23, 109);
            this.dgvProracunU.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProracunU.MinimumSize = new System.Drawing.Size(350, 200);
            this.dgvProracunU.MultiSelect = false;
            this.dgvProracunU.Name = "dgvProracunU";
            this.dgvProracunU.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProracunU.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProracunU.RowHeadersVisible = false;
            this.dgvProracunU.RowTemplate.Height = 18;
            this.dgvProracunU.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProracunU.Size = new System.Drawing.Size(634, 200);
            this.dgvProracunU.TabIndex = 116;
            // 
            // colNazivMaterijala
            // 
            this.colNazivMaterijala.HeaderText = "Naziv materijala";
            this.colNazivMaterijala.MinimumWidth = 200;
            this.colNazivMaterijala.Name = "colNazivMaterijala";
            this.colNazivMaterijala.ReadOnly = true;
            // 
            // colLambda
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLambda.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLambda.HeaderText = "λ [W/mK]";
            this.colLambda.MinimumWidth = 80;
            this.colLambda.Name = "colLambda";
            this.colLambda.ReadOnly = true;
            // 
            // colDebljina
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDebljina.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDebljina.HeaderText = "d [cm]";
            this.colDebljina.MinimumWidth = 80;
            this.colDebljina.Name = "colDebljina";
            this.colDebljina.ReadOnly = true;
            // 
            // colOtpor
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOtpor.DefaultCellStyle = dataGridViewCellStyle7;
            this.colOtpor.HeaderText = "R [m2K/W]";
            this.colOtpor.MinimumWidth = 80;
            this.colOtpor.Name = "colOtpor";
            this.colOtpor.ReadOnly = true;
            // 
            // lblPodaci
            // 
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(25, 13);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(173, 13);
            this.lblPodaci.TabIndex = 119;
            this.lblPodaci.Text = "Proračun prolaska topline - U";
            // 
            // lblZadovoljava
            // 
            this.lblZadovoljava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZadovoljava.AutoSize = true;
            this.lblZadovoljava.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZadovoljava.Location = new System.Drawing.Point(580, 86);
            this.lblZadovoljava.Name = "lblZadovoljava";
            this.lblZadovoljava.Size = new System.Drawing.Size(77, 13);
            this.lblZadovoljava.TabIndex = 133;
            this.lblZadovoljava.Text = "Zadovoljava";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(25, 31);
            this.label1.MinimumSize = new System.Drawing.Size(350, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(632, 39);
            this.label1.TabIndex = 131;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblUMax
            // 
            this.lblUMax.AutoSize = true;
            this.lblUMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUMax.Location = new System.Drawing.Point(25, 86);
            this.lblUMax.Name = "lblUMax";
            this.lblUMax.Size = new System.Drawing.Size(39, 13);
            this.lblUMax.TabIndex = 132;
            this.lblUMax.Text = "UMax";
            // 
            // lblPrikazPoMjesecima
            // 
            this.lblPrikazPoMjesecima.AutoSize = true;
            this.lblPrikazPoMjesecima.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPrikazPoMjesecima.Location = new System.Drawing.Point(20, 10);
            this.lblPrikazPoMjesecima.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPrikazPoMjesecima.Name = "lblPrikazPoMjesecima";
            this.lblPrikazPoMjesecima.Size = new System.Drawing.Size(175, 13);
            this.lblPrikazPoMjesecima.TabIndex = 132;
            this.lblPrikazPoMjesecima.Text = "Prikaz rezultata po mjesecima";
            this.lblPrikazPoMjesecima.Visible = false;
            // 
            // dgvProracunMjeseci
            // 
            this.dgvProracunMjeseci.AllowUserToAddRows = false;
            this.dgvProracunMjeseci.AllowUserToDeleteRows = false;
            this.dgvProracunMjeseci.AllowUserToResizeColumns = false;
            this.dgvProracunMjeseci.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgvProracunMjeseci.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvProracunMjeseci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProracunMjeseci.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProracunMjeseci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvProracunMjeseci.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProracunMjeseci.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvProracunMjeseci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProracunMjeseci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mj1,
            this.Mj2,
            this.Mj3,
            this.Mj4,
            this.Mj5,
            this.Mj6,
            this.Mj7,
            this.Mj8,
            this.Mj9,
            this.Mj10,
            this.Mj11,
            this.Mj12});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProracunMjeseci.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvProracunMjeseci.EnableHeadersVisualStyles = false;
            this.dgvProracunMjeseci.Location = new System.Drawing.Point(23, 31);
            this.dgvProracunMjeseci.MinimumSize = new System.Drawing.Size(350, 0);
            this.dgvProracunMjeseci.MultiSelect = false;
            this.dgvProracunMjeseci.Name = "dgvProracunMjeseci";
            this.dgvProracunMjeseci.ReadOnly = true;
            this.dgvProracunMjeseci.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProracunMjeseci.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvProracunMjeseci.RowHeadersWidth = 53;
            this.dgvProracunMjeseci.RowTemplate.Height = 18;
            this.dgvProracunMjeseci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProracunMjeseci.ShowEditingIcon = false;
            this.dgvProracunMjeseci.Size = new System.Drawing.Size(634, 144);
            this.dgvProracunMjeseci.TabIndex = 130;
            this.dgvProracunMjeseci.Visible = false;
            // 
            // Mj1
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj1.DefaultCellStyle = dataGridViewCellStyle12;
            this.Mj1.HeaderText = "I";
            this.Mj1.MinimumWidth = 34;
            this.Mj1.Name = "Mj1";
            this.Mj1.ReadOnly = true;
            // 
            // Mj2
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj2.DefaultCellStyle = dataGridViewCellStyle13;
            this.Mj2.HeaderText = "II";
            this.Mj2.MinimumWidth = 34;
            this.Mj2.Name = "Mj2";
            this.Mj2.ReadOnly = true;
            // 
            // Mj3
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj3.DefaultCellStyle = dataGridViewCellStyle14;
            this.Mj3.HeaderText = "III";
            this.Mj3.MinimumWidth = 34;
            this.Mj3.Name = "Mj3";
            this.Mj3.ReadOnly = true;
            // 
            // Mj4
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj4.DefaultCellStyle = dataGridViewCellStyle15;
            this.Mj4.HeaderText = "IV";
            this.Mj4.MinimumWidth = 34;
            this.Mj4.Name = "Mj4";
            this.Mj4.ReadOnly = true;
            // 
            // Mj5
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj5.DefaultCellStyle = dataGridViewCellStyle16;
            this.Mj5.HeaderText = "V";
            this.Mj5.MinimumWidth = 34;
            this.Mj5.Name = "Mj5";
            this.Mj5.ReadOnly = true;
            // 
            // Mj6
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj6.DefaultCellStyle = dataGridViewCellStyle17;
            this.Mj6.HeaderText = "VI";
            this.Mj6.MinimumWidth = 34;
            this.Mj6.Name = "Mj6";
            this.Mj6.ReadOnly = true;
            // 
            // Mj7
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj7.DefaultCellStyle = dataGridViewCellStyle18;
            this.Mj7.HeaderText = "VII";
            this.Mj7.MinimumWidth = 34;
            this.Mj7.Name = "Mj7";
            this.Mj7.ReadOnly = true;
            // 
            // Mj8
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj8.DefaultCellStyle = dataGridViewCellStyle19;
            this.Mj8.HeaderText = "VIII";
            this.Mj8.MinimumWidth = 34;
            this.Mj8.Name = "Mj8";
            this.Mj8.ReadOnly = true;
            // 
            // Mj9
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj9.DefaultCellStyle = dataGridViewCellStyle20;
            this.Mj9.HeaderText = "IX";
            this.Mj9.MinimumWidth = 34;
            this.Mj9.Name = "Mj9";
            this.Mj9.ReadOnly = true;
            // 
            // Mj10
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj10.DefaultCellStyle = dataGridViewCellStyle21;
            this.Mj10.HeaderText = "X";
            this.Mj10.MinimumWidth = 34;
            this.Mj10.Name = "Mj10";
            this.Mj10.ReadOnly = true;
            // 
            // Mj11
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj11.DefaultCellStyle = dataGridViewCellStyle22;
            this.Mj11.HeaderText = "XI";
            this.Mj11.MinimumWidth = 34;
            this.Mj11.Name = "Mj11";
            this.Mj11.ReadOnly = true;
            // 
            // Mj12
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mj12.DefaultCellStyle = dataGridViewCellStyle23;
            this.Mj12.HeaderText = "XII";
            this.Mj12.MinimumWidth = 34;
            this.Mj12.Name = "Mj12";
            this.Mj12.ReadOnly = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.lblPodaci);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblZadovoljava);
            this.splitContainer1.Panel1.Controls.Add(this.lblUMax);
            this.splitContainer1.Panel1.Controls.Add(this.dgvProracunU);
            this.splitContainer1.Panel1MinSize = 315;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.lblPrikazPoMjesecima);
            this.splitContainer1.Panel2.Controls.Add(this.dgvProracunMjeseci);
            this.splitContainer1.Size = new System.Drawing.Size(682, 570);
            this.splitContainer1.SplitterDistance = 315;
            this.splitContainer1.TabIndex = 131;
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZatvori.Location = new System.Drawing.Point(595, 536);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(75, 23);
            this.btnZatvori.TabIndex = 132;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // frmProracunU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 570);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.splitContainer1);
            this.HelpKeyword = "ProracunU";
            this.HelpKeywordLink = "proracun-u.html";
            this.MinimumSize = new System.Drawing.Size(650, 570);
            this.Name = "frmProracunU";
            this.Text = "Proračun prolaska topline";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProracunU_FormClosing);
            this.Load += new System.EventHandler(this.frmProracunU_Load);
            this.VisibleChanged += new System.EventHandler(this.frmProracunU_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmProracunU_Resize);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.btnZatvori, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProracunU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProracunMjeseci)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private SharedUI.comDataGridView dgvProracunU;
        private System.Windows.Forms.Label lblPodaci;
        private System.Windows.Forms.DataGridView dgvProracunMjeseci;
        private System.Windows.Forms.Label lblZadovoljava;
        private System.Windows.Forms.Label lblUMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPrikazPoMjesecima;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mj12;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazivMaterijala;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLambda;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDebljina;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOtpor;
        private System.Windows.Forms.Button btnZatvori;
    }
}
