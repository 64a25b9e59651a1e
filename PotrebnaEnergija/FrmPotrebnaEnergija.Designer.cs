#pragma warning disable CA1416

namespace PotrebnaEnergija
{
    partial class FrmPotrebnaEnergija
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.tabPotrebnaEnergija = new System.Windows.Forms.TabControl();
            this.tabSatniPodaci = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMjeseci = new System.Windows.Forms.ComboBox();
            this.dgvSatniProracun = new SharedUI.comDataGridView();
            this.Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Ve_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Ve_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_sol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_tr_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_tr_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_tr_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_ia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_m_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_st = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_m_tot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_m_t = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_m_ac_t_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_s = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_air = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_HC_nd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_air_ac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_m_ac_t = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_nd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_nd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabUkupniRezultati = new System.Windows.Forms.TabPage();
            this.dgvUkupniRezultati = new SharedUI.comDataGridView();
            this.tabPTV = new System.Windows.Forms.TabPage();
            this.dgvEnergijaPTV = new SharedUI.comDataGridView();
            this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabFaktoriIskoristenja = new System.Windows.Forms.TabPage();
            this.dgvFaktoriIskoristenja = new SharedUI.comDataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Tr_C_day = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOsvjeziSatniProracun = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_N_nd_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_nd_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_heater = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_heater_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_cool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_steam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_steam_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Tr_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_int_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_H_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_H_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_H_Korigirano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_H_lim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_H_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_H_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Tr_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_int_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_C_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_C_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_C_korigirano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_C_lim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_C_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_C_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPotrebnaEnergija.SuspendLayout();
            this.tabSatniPodaci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSatniProracun)).BeginInit();
            this.tabUkupniRezultati.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUkupniRezultati)).BeginInit();
            this.tabPTV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnergijaPTV)).BeginInit();
            this.tabFaktoriIskoristenja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFaktoriIskoristenja)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(765, 515);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(4);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(684, 515);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(603, 515);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(4);
            // 
            // lblPodaci
            // 
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(4, 10);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(284, 13);
            this.lblPodaci.TabIndex = 119;
            this.lblPodaci.Text = "Potrebna toplinska energija za grijanje i hlađenje";
            // 
            // tabPotrebnaEnergija
            // 
            this.tabPotrebnaEnergija.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPotrebnaEnergija.Controls.Add(this.tabSatniPodaci);
            this.tabPotrebnaEnergija.Controls.Add(this.tabUkupniRezultati);
            this.tabPotrebnaEnergija.Controls.Add(this.tabPTV);
            this.tabPotrebnaEnergija.Controls.Add(this.tabFaktoriIskoristenja);
            this.tabPotrebnaEnergija.Location = new System.Drawing.Point(15, 35);
            this.tabPotrebnaEnergija.Name = "tabPotrebnaEnergija";
            this.tabPotrebnaEnergija.SelectedIndex = 0;
            this.tabPotrebnaEnergija.Size = new System.Drawing.Size(825, 503);
            this.tabPotrebnaEnergija.TabIndex = 136;
            this.tabPotrebnaEnergija.SelectedIndexChanged += new System.EventHandler(this.tabPotrebnaEnergija_SelectedIndexChanged);
            // 
            // tabSatniPodaci
            // 
            this.tabSatniPodaci.Controls.Add(this.label2);
            this.tabSatniPodaci.Controls.Add(this.cmbMjeseci);
            this.tabSatniPodaci.Controls.Add(this.dgvSatniProracun);
            this.tabSatniPodaci.Location = new System.Drawing.Point(4, 22);
            this.tabSatniPodaci.Name = "tabSatniPodaci";
            this.tabSatniPodaci.Size = new System.Drawing.Size(817, 477);
            this.tabSatniPodaci.TabIndex = 4;
            this.tabSatniPodaci.Text = "Grijanje i hlađenje (satno)";
            this.tabSatniPodaci.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 149;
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
            this.cmbMjeseci.Location = new System.Drawing.Point(149, 7);
            this.cmbMjeseci.Margin = new System.Windows.Forms.Padding(2);
            this.cmbMjeseci.Name = "cmbMjeseci";
            this.cmbMjeseci.Size = new System.Drawing.Size(134, 21);
            this.cmbMjeseci.TabIndex = 154;
            this.cmbMjeseci.Text = "Siječanj";
            this.cmbMjeseci.SelectedIndexChanged += new System.EventHandler(this.cmbMjeseci_SelectedIndexChanged);
            // 
            // dgvSatniProracun
            // 
            this.dgvSatniProracun.AllowUserToAddRows = false;
            this.dgvSatniProracun.AllowUserToDeleteRows = false;
            this.dgvSatniProracun.AllowUserToResizeRows = false;
            this.dgvSatniProracun.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvSatniProracun.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSatniProracun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSatniProracun.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvSatniProracun.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSatniProracun.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sat,
            this.H_Ve_H,
            this.H_Ve_C,
            this.Fi_int,
            this.Fi_sol,
            this.H_tr_1,
            this.H_tr_2,
            this.H_tr_3,
            this.Fi_ia,
            this.Fi_m_g,
            this.Fi_m,
            this.Fi_st,
            this.Fi_m_tot,
            this.Theta_m_t,
            this.Theta_m_ac_t_1,
            this.Theta_m,
            this.Theta_s,
            this.Theta_air,
            this.Fi_HC_nd,
            this.Theta_air_ac,
            this.Theta_m_ac_t,
            this.Q_H_nd,
            this.Q_C_nd});
            this.dgvSatniProracun.EmptyMessage = "Iterativni proračun po satnoj metodi se NE PROVODI automatski. Za izračun je potrebno odabrati opciju \'Osvježi satni proračun\'!";
            this.dgvSatniProracun.EnableHeadersVisualStyles = false;
            this.dgvSatniProracun.Location = new System.Drawing.Point(3, 37);
            this.dgvSatniProracun.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSatniProracun.MultiSelect = false;
            this.dgvSatniProracun.Name = "dgvSatniProracun";
            this.dgvSatniProracun.ReadOnly = true;
            this.dgvSatniProracun.RowHeadersVisible = false;
            this.dgvSatniProracun.RowTemplate.Height = 18;
            this.dgvSatniProracun.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSatniProracun.Size = new System.Drawing.Size(811, 436);
            this.dgvSatniProracun.TabIndex = 153;
            // 
            // Sat
            // 
            this.Sat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Sat.DefaultCellStyle = dataGridViewCellStyle2;
            this.Sat.FillWeight = 40F;
            this.Sat.HeaderText = "Sat";
            this.Sat.MinimumWidth = 40;
            this.Sat.Name = "Sat";
            this.Sat.ReadOnly = true;
            // 
            // H_Ve_H
            // 
            this.H_Ve_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_Ve_H.DefaultCellStyle = dataGridViewCellStyle3;
            this.H_Ve_H.FillWeight = 60F;
            this.H_Ve_H.HeaderText = "H Ve,H [W/K]";
            this.H_Ve_H.MinimumWidth = 60;
            this.H_Ve_H.Name = "H_Ve_H";
            this.H_Ve_H.ReadOnly = true;
            // 
            // H_Ve_C
            // 
            this.H_Ve_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_Ve_C.DefaultCellStyle = dataGridViewCellStyle4;
            this.H_Ve_C.FillWeight = 60F;
            this.H_Ve_C.HeaderText = "H Ve,C [W/K]";
            this.H_Ve_C.MinimumWidth = 60;
            this.H_Ve_C.Name = "H_Ve_C";
            this.H_Ve_C.ReadOnly = true;
            // 
            // Fi_int
            // 
            this.Fi_int.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_int.DefaultCellStyle = dataGridViewCellStyle5;
            this.Fi_int.FillWeight = 60F;
            this.Fi_int.HeaderText = "ϕ int [W]";
            this.Fi_int.MinimumWidth = 60;
            this.Fi_int.Name = "Fi_int";
            this.Fi_int.ReadOnly = true;
            // 
            // Fi_sol
            // 
            this.Fi_sol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_sol.DefaultCellStyle = dataGridViewCellStyle6;
            this.Fi_sol.FillWeight = 60F;
            this.Fi_sol.HeaderText = "ϕ sol [W]";
            this.Fi_sol.MinimumWidth = 60;
            this.Fi_sol.Name = "Fi_sol";
            this.Fi_sol.ReadOnly = true;
            // 
            // H_tr_1
            // 
            this.H_tr_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_tr_1.DefaultCellStyle = dataGridViewCellStyle7;
            this.H_tr_1.FillWeight = 60F;
            this.H_tr_1.HeaderText = "H tr,1 [W/K]";
            this.H_tr_1.MinimumWidth = 60;
            this.H_tr_1.Name = "H_tr_1";
            this.H_tr_1.ReadOnly = true;
            // 
            // H_tr_2
            // 
            this.H_tr_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_tr_2.DefaultCellStyle = dataGridViewCellStyle8;
            this.H_tr_2.FillWeight = 60F;
            this.H_tr_2.HeaderText = "H tr,2 [W/K]";
            this.H_tr_2.MinimumWidth = 60;
            this.H_tr_2.Name = "H_tr_2";
            this.H_tr_2.ReadOnly = true;
            // 
            // H_tr_3
            // 
            this.H_tr_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_tr_3.DefaultCellStyle = dataGridViewCellStyle9;
            this.H_tr_3.FillWeight = 60F;
            this.H_tr_3.HeaderText = "H tr,3 [W/K]";
            this.H_tr_3.MinimumWidth = 60;
            this.H_tr_3.Name = "H_tr_3";
            this.H_tr_3.ReadOnly = true;
            // 
            // Fi_ia
            // 
            this.Fi_ia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_ia.DefaultCellStyle = dataGridViewCellStyle10;
            this.Fi_ia.FillWeight = 60F;
            this.Fi_ia.HeaderText = "ϕ ia [W]";
            this.Fi_ia.MinimumWidth = 60;
            this.Fi_ia.Name = "Fi_ia";
            this.Fi_ia.ReadOnly = true;
            // 
            // Fi_m_g
            // 
            this.Fi_m_g.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_m_g.DefaultCellStyle = dataGridViewCellStyle11;
            this.Fi_m_g.FillWeight = 60F;
            this.Fi_m_g.HeaderText = "ϕ m,g [W]";
            this.Fi_m_g.MinimumWidth = 60;
            this.Fi_m_g.Name = "Fi_m_g";
            this.Fi_m_g.ReadOnly = true;
            // 
            // Fi_m
            // 
            this.Fi_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_m.DefaultCellStyle = dataGridViewCellStyle12;
            this.Fi_m.FillWeight = 60F;
            this.Fi_m.HeaderText = "ϕ m [W]";
            this.Fi_m.MinimumWidth = 60;
            this.Fi_m.Name = "Fi_m";
            this.Fi_m.ReadOnly = true;
            // 
            // Fi_st
            // 
            this.Fi_st.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_st.DefaultCellStyle = dataGridViewCellStyle13;
            this.Fi_st.FillWeight = 60F;
            this.Fi_st.HeaderText = "ϕ st [W]";
            this.Fi_st.MinimumWidth = 60;
            this.Fi_st.Name = "Fi_st";
            this.Fi_st.ReadOnly = true;
            // 
            // Fi_m_tot
            // 
            this.Fi_m_tot.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_m_tot.DefaultCellStyle = dataGridViewCellStyle14;
            this.Fi_m_tot.FillWeight = 60F;
            this.Fi_m_tot.HeaderText = "ϕ m,tot [W]";
            this.Fi_m_tot.MinimumWidth = 60;
            this.Fi_m_tot.Name = "Fi_m_tot";
            this.Fi_m_tot.ReadOnly = true;
            // 
            // Theta_m_t
            // 
            this.Theta_m_t.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_m_t.DefaultCellStyle = dataGridViewCellStyle15;
            this.Theta_m_t.FillWeight = 60F;
            this.Theta_m_t.HeaderText = "ϑ m,t [°C]";
            this.Theta_m_t.MinimumWidth = 60;
            this.Theta_m_t.Name = "Theta_m_t";
            this.Theta_m_t.ReadOnly = true;
            // 
            // Theta_m_ac_t_1
            // 
            this.Theta_m_ac_t_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_m_ac_t_1.DefaultCellStyle = dataGridViewCellStyle16;
            this.Theta_m_ac_t_1.FillWeight = 60F;
            this.Theta_m_ac_t_1.HeaderText = "ϑ m,ac,t-1 [°C]";
            this.Theta_m_ac_t_1.MinimumWidth = 60;
            this.Theta_m_ac_t_1.Name = "Theta_m_ac_t_1";
            this.Theta_m_ac_t_1.ReadOnly = true;
            // 
            // Theta_m
            // 
            this.Theta_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_m.DefaultCellStyle = dataGridViewCellStyle17;
            this.Theta_m.FillWeight = 60F;
            this.Theta_m.HeaderText = "ϑ m [°C]";
            this.Theta_m.MinimumWidth = 60;
            this.Theta_m.Name = "Theta_m";
            this.Theta_m.ReadOnly = true;
            // 
            // Theta_s
            // 
            this.Theta_s.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_s.DefaultCellStyle = dataGridViewCellStyle18;
            this.Theta_s.FillWeight = 60F;
            this.Theta_s.HeaderText = "ϑ s [°C]";
            this.Theta_s.MinimumWidth = 60;
            this.Theta_s.Name = "Theta_s";
            this.Theta_s.ReadOnly = true;
            // 
            // Theta_air
            // 
            this.Theta_air.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_air.DefaultCellStyle = dataGridViewCellStyle19;
            this.Theta_air.FillWeight = 60F;
            this.Theta_air.HeaderText = "ϑ air [°C]";
            this.Theta_air.MinimumWidth = 60;
            this.Theta_air.Name = "Theta_air";
            this.Theta_air.ReadOnly = true;
            // 
            // Fi_HC_nd
            // 
            this.Fi_HC_nd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_HC_nd.DefaultCellStyle = dataGridViewCellStyle20;
            this.Fi_HC_nd.HeaderText = "ϕ HC,nd [W]";
            this.Fi_HC_nd.MinimumWidth = 100;
            this.Fi_HC_nd.Name = "Fi_HC_nd";
            this.Fi_HC_nd.ReadOnly = true;
            // 
            // Theta_air_ac
            // 
            this.Theta_air_ac.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_air_ac.DefaultCellStyle = dataGridViewCellStyle21;
            this.Theta_air_ac.FillWeight = 60F;
            this.Theta_air_ac.HeaderText = "ϑ air,ac [W]";
            this.Theta_air_ac.MinimumWidth = 60;
            this.Theta_air_ac.Name = "Theta_air_ac";
            this.Theta_air_ac.ReadOnly = true;
            // 
            // Theta_m_ac_t
            // 
            this.Theta_m_ac_t.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_m_ac_t.DefaultCellStyle = dataGridViewCellStyle22;
            this.Theta_m_ac_t.FillWeight = 60F;
            this.Theta_m_ac_t.HeaderText = "ϑ m,ac,t [W]";
            this.Theta_m_ac_t.MinimumWidth = 60;
            this.Theta_m_ac_t.Name = "Theta_m_ac_t";
            this.Theta_m_ac_t.ReadOnly = true;
            // 
            // Q_H_nd
            // 
            this.Q_H_nd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_nd.DefaultCellStyle = dataGridViewCellStyle23;
            this.Q_H_nd.FillWeight = 60F;
            this.Q_H_nd.HeaderText = "Q H,nd [kWh]";
            this.Q_H_nd.MinimumWidth = 60;
            this.Q_H_nd.Name = "Q_H_nd";
            this.Q_H_nd.ReadOnly = true;
            // 
            // Q_C_nd
            // 
            this.Q_C_nd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_nd.DefaultCellStyle = dataGridViewCellStyle24;
            this.Q_C_nd.FillWeight = 60F;
            this.Q_C_nd.HeaderText = "Q C,nd [kWh]";
            this.Q_C_nd.MinimumWidth = 60;
            this.Q_C_nd.Name = "Q_C_nd";
            this.Q_C_nd.ReadOnly = true;
            // 
            // tabUkupniRezultati
            // 
            this.tabUkupniRezultati.Controls.Add(this.dgvUkupniRezultati);
            this.tabUkupniRezultati.Location = new System.Drawing.Point(4, 22);
            this.tabUkupniRezultati.Name = "tabUkupniRezultati";
            this.tabUkupniRezultati.Size = new System.Drawing.Size(817, 477);
            this.tabUkupniRezultati.TabIndex = 5;
            this.tabUkupniRezultati.Text = "Grijanje i hlađenje (mjesečno)";
            this.tabUkupniRezultati.UseVisualStyleBackColor = true;
            // 
            // dgvUkupniRezultati
            // 
            this.dgvUkupniRezultati.AllowUserToAddRows = false;
            this.dgvUkupniRezultati.AllowUserToDeleteRows = false;
            this.dgvUkupniRezultati.AllowUserToResizeRows = false;
            this.dgvUkupniRezultati.AlternateColors = true;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvUkupniRezultati.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvUkupniRezultati.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUkupniRezultati.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvUkupniRezultati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUkupniRezultati.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Q_N_nd_m,
            this.Q_C_nd_m,
            this.Q_heater,
            this.Q_heater_C,
            this.Q_cool,
            this.Q_steam,
            this.Q_steam_C,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn3,
            this.Q_Tr_H,
            this.Q_Ve_H,
            this.Q_int_H,
            this.Q_sol_H,
            this.Gama_H_1,
            this.Gama_H_2,
            this.Gama_H_Korigirano,
            this.Gama_H_lim,
            this.f_H_m,
            this.L_H_m,
            this.dataGridViewTextBoxColumn4,
            this.Q_Tr_C,
            this.Q_Ve_C,
            this.Q_int_C,
            this.Q_sol_C,
            this.Gama_C_1,
            this.Gama_C_2,
            this.Gama_C_korigirano,
            this.Gama_C_lim,
            this.f_C_m,
            this.L_C_m});
            this.dgvUkupniRezultati.EmptyMessage = "Iterativni proračun po satnoj metodi se NE PROVODI automatski. Za izračun je potrebno odabrati opciju \'Osvježi satni proračun\'!";
            this.dgvUkupniRezultati.EnableHeadersVisualStyles = false;
            this.dgvUkupniRezultati.Location = new System.Drawing.Point(3, 4);
            this.dgvUkupniRezultati.Margin = new System.Windows.Forms.Padding(0);
            this.dgvUkupniRezultati.MultiSelect = false;
            this.dgvUkupniRezultati.Name = "dgvUkupniRezultati";
            this.dgvUkupniRezultati.ReadOnly = true;
            this.dgvUkupniRezultati.RowHeadersVisible = false;
            this.dgvUkupniRezultati.RowTemplate.Height = 18;
            this.dgvUkupniRezultati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUkupniRezultati.Size = new System.Drawing.Size(811, 469);
            this.dgvUkupniRezultati.TabIndex = 154;
            // 
            // tabPTV
            // 
            this.tabPTV.Controls.Add(this.dgvEnergijaPTV);
            this.tabPTV.Location = new System.Drawing.Point(4, 22);
            this.tabPTV.Name = "tabPTV";
            this.tabPTV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPTV.Size = new System.Drawing.Size(817, 477);
            this.tabPTV.TabIndex = 3;
            this.tabPTV.Text = "Energija za PTV";
            this.tabPTV.UseVisualStyleBackColor = true;
            // 
            // dgvEnergijaPTV
            // 
            this.dgvEnergijaPTV.AllowUserToAddRows = false;
            this.dgvEnergijaPTV.AllowUserToDeleteRows = false;
            this.dgvEnergijaPTV.AllowUserToResizeRows = false;
            this.dgvEnergijaPTV.AlternateColors = true;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvEnergijaPTV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvEnergijaPTV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEnergijaPTV.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvEnergijaPTV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEnergijaPTV.ColumnHeadersVisible = false;
            this.dgvEnergijaPTV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Label,
            this.Data});
            this.dgvEnergijaPTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEnergijaPTV.EmptyMessage = "Nema podataka!";
            this.dgvEnergijaPTV.EnableHeadersVisualStyles = false;
            this.dgvEnergijaPTV.Location = new System.Drawing.Point(3, 3);
            this.dgvEnergijaPTV.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEnergijaPTV.MultiSelect = false;
            this.dgvEnergijaPTV.Name = "dgvEnergijaPTV";
            this.dgvEnergijaPTV.ReadOnly = true;
            this.dgvEnergijaPTV.RowHeadersVisible = false;
            this.dgvEnergijaPTV.RowTemplate.Height = 18;
            this.dgvEnergijaPTV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEnergijaPTV.Size = new System.Drawing.Size(811, 471);
            this.dgvEnergijaPTV.TabIndex = 154;
            // 
            // Label
            // 
            this.Label.HeaderText = "Label";
            this.Label.Name = "Label";
            this.Label.ReadOnly = true;
            // 
            // Data
            // 
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            // 
            // tabFaktoriIskoristenja
            // 
            this.tabFaktoriIskoristenja.Controls.Add(this.dgvFaktoriIskoristenja);
            this.tabFaktoriIskoristenja.Location = new System.Drawing.Point(4, 22);
            this.tabFaktoriIskoristenja.Margin = new System.Windows.Forms.Padding(2);
            this.tabFaktoriIskoristenja.Name = "tabFaktoriIskoristenja";
            this.tabFaktoriIskoristenja.Size = new System.Drawing.Size(817, 477);
            this.tabFaktoriIskoristenja.TabIndex = 6;
            this.tabFaktoriIskoristenja.Text = "Faktori iskorištenja";
            this.tabFaktoriIskoristenja.UseVisualStyleBackColor = true;
            // 
            // dgvFaktoriIskoristenja
            // 
            this.dgvFaktoriIskoristenja.AllowUserToAddRows = false;
            this.dgvFaktoriIskoristenja.AllowUserToDeleteRows = false;
            this.dgvFaktoriIskoristenja.AllowUserToResizeRows = false;
            this.dgvFaktoriIskoristenja.AlternateColors = true;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvFaktoriIskoristenja.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvFaktoriIskoristenja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFaktoriIskoristenja.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvFaktoriIskoristenja.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFaktoriIskoristenja.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.a_H,
            this.a_C,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.Q_Tr_C_day,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18});
            this.dgvFaktoriIskoristenja.EmptyMessage = "Iterativni proračun po satnoj metodi se NE PROVODI automatski. Za izračun je potrebno odabrati opciju \'Osvježi satni proračun\'!";
            this.dgvFaktoriIskoristenja.EnableHeadersVisualStyles = false;
            this.dgvFaktoriIskoristenja.Location = new System.Drawing.Point(3, 4);
            this.dgvFaktoriIskoristenja.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFaktoriIskoristenja.MultiSelect = false;
            this.dgvFaktoriIskoristenja.Name = "dgvFaktoriIskoristenja";
            this.dgvFaktoriIskoristenja.ReadOnly = true;
            this.dgvFaktoriIskoristenja.RowHeadersVisible = false;
            this.dgvFaktoriIskoristenja.RowTemplate.Height = 18;
            this.dgvFaktoriIskoristenja.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFaktoriIskoristenja.Size = new System.Drawing.Size(811, 469);
            this.dgvFaktoriIskoristenja.TabIndex = 155;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn9.FillWeight = 60F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Mjesec";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn10.FillWeight = 60F;
            this.dataGridViewTextBoxColumn10.HeaderText = "η H,gn [-]";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn11.FillWeight = 60F;
            this.dataGridViewTextBoxColumn11.HeaderText = "η C,ls [-]";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // a_H
            // 
            this.a_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.a_H.DefaultCellStyle = dataGridViewCellStyle31;
            this.a_H.FillWeight = 60F;
            this.a_H.HeaderText = "a H [-]";
            this.a_H.MinimumWidth = 60;
            this.a_H.Name = "a_H";
            this.a_H.ReadOnly = true;
            // 
            // a_C
            // 
            this.a_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.a_C.DefaultCellStyle = dataGridViewCellStyle32;
            this.a_C.FillWeight = 60F;
            this.a_C.HeaderText = "a C [-]";
            this.a_C.MinimumWidth = 60;
            this.a_C.Name = "a_C";
            this.a_C.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewTextBoxColumn12.FillWeight = 60F;
            this.dataGridViewTextBoxColumn12.HeaderText = "γ H,day [-]";
            this.dataGridViewTextBoxColumn12.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewTextBoxColumn13.FillWeight = 60F;
            this.dataGridViewTextBoxColumn13.HeaderText = "γ C,day [-]";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewTextBoxColumn14.FillWeight = 60F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Q Tr,H,day [kWh]";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // Q_Tr_C_day
            // 
            this.Q_Tr_C_day.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Tr_C_day.DefaultCellStyle = dataGridViewCellStyle36;
            this.Q_Tr_C_day.FillWeight = 60F;
            this.Q_Tr_C_day.HeaderText = "Q Tr,C,day [kWh]";
            this.Q_Tr_C_day.MinimumWidth = 60;
            this.Q_Tr_C_day.Name = "Q_Tr_C_day";
            this.Q_Tr_C_day.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewTextBoxColumn15.FillWeight = 60F;
            this.dataGridViewTextBoxColumn15.HeaderText = "Q Ve,H,day [kWh]";
            this.dataGridViewTextBoxColumn15.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewTextBoxColumn16.FillWeight = 60F;
            this.dataGridViewTextBoxColumn16.HeaderText = "Q Ve,C,day [kWh]";
            this.dataGridViewTextBoxColumn16.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewTextBoxColumn17.FillWeight = 60F;
            this.dataGridViewTextBoxColumn17.HeaderText = "Q int,day [kWh]";
            this.dataGridViewTextBoxColumn17.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle40;
            this.dataGridViewTextBoxColumn18.FillWeight = 60F;
            this.dataGridViewTextBoxColumn18.HeaderText = "Q sol,day [kWh]";
            this.dataGridViewTextBoxColumn18.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // btnOsvjeziSatniProracun
            // 
            this.btnOsvjeziSatniProracun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOsvjeziSatniProracun.BackColor = System.Drawing.Color.Red;
            this.btnOsvjeziSatniProracun.Location = new System.Drawing.Point(691, 6);
            this.btnOsvjeziSatniProracun.Name = "btnOsvjeziSatniProracun";
            this.btnOsvjeziSatniProracun.Size = new System.Drawing.Size(145, 27);
            this.btnOsvjeziSatniProracun.TabIndex = 137;
            this.btnOsvjeziSatniProracun.Text = "Osvježi satni proračun";
            this.btnOsvjeziSatniProracun.UseVisualStyleBackColor = false;
            this.btnOsvjeziSatniProracun.Click += new System.EventHandler(this.btnOsvjeziSatniProracun_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle41;
            this.dataGridViewTextBoxColumn1.FillWeight = 80F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Mjesec";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // Q_N_nd_m
            // 
            this.Q_N_nd_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_N_nd_m.DefaultCellStyle = dataGridViewCellStyle42;
            this.Q_N_nd_m.FillWeight = 90F;
            this.Q_N_nd_m.HeaderText = "Q H,nd,m [kWh]";
            this.Q_N_nd_m.MinimumWidth = 90;
            this.Q_N_nd_m.Name = "Q_N_nd_m";
            this.Q_N_nd_m.ReadOnly = true;
            // 
            // Q_C_nd_m
            // 
            this.Q_C_nd_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_nd_m.DefaultCellStyle = dataGridViewCellStyle43;
            this.Q_C_nd_m.FillWeight = 90F;
            this.Q_C_nd_m.HeaderText = "Q C,nd,m [kWh]";
            this.Q_C_nd_m.MinimumWidth = 90;
            this.Q_C_nd_m.Name = "Q_C_nd_m";
            this.Q_C_nd_m.ReadOnly = true;
            // 
            // Q_heater
            // 
            this.Q_heater.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_heater.DefaultCellStyle = dataGridViewCellStyle44;
            this.Q_heater.FillWeight = 90F;
            this.Q_heater.HeaderText = "Q heater [kWh]";
            this.Q_heater.MinimumWidth = 90;
            this.Q_heater.Name = "Q_heater";
            this.Q_heater.ReadOnly = true;
            // 
            // Q_heater_C
            // 
            this.Q_heater_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_heater_C.DefaultCellStyle = dataGridViewCellStyle45;
            this.Q_heater_C.FillWeight = 90F;
            this.Q_heater_C.HeaderText = "Q heater, C [kWh]";
            this.Q_heater_C.MinimumWidth = 90;
            this.Q_heater_C.Name = "Q_heater_C";
            this.Q_heater_C.ReadOnly = true;
            // 
            // Q_cool
            // 
            this.Q_cool.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_cool.DefaultCellStyle = dataGridViewCellStyle46;
            this.Q_cool.FillWeight = 90F;
            this.Q_cool.HeaderText = "Q cool [kWh]";
            this.Q_cool.MinimumWidth = 90;
            this.Q_cool.Name = "Q_cool";
            this.Q_cool.ReadOnly = true;
            // 
            // Q_steam
            // 
            this.Q_steam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_steam.DefaultCellStyle = dataGridViewCellStyle47;
            this.Q_steam.FillWeight = 90F;
            this.Q_steam.HeaderText = "Q steam [kWh]";
            this.Q_steam.MinimumWidth = 90;
            this.Q_steam.Name = "Q_steam";
            this.Q_steam.ReadOnly = true;
            // 
            // Q_steam_C
            // 
            this.Q_steam_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_steam_C.DefaultCellStyle = dataGridViewCellStyle48;
            this.Q_steam_C.FillWeight = 90F;
            this.Q_steam_C.HeaderText = "Q steam,C [kWh]";
            this.Q_steam_C.MinimumWidth = 90;
            this.Q_steam_C.Name = "Q_steam_C";
            this.Q_steam_C.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewTextBoxColumn6.FillWeight = 70F;
            this.dataGridViewTextBoxColumn6.HeaderText = "d use,tj [dan]";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridViewTextBoxColumn8.FillWeight = 70F;
            this.dataGridViewTextBoxColumn8.HeaderText = "d [dan]";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle51;
            this.dataGridViewTextBoxColumn3.FillWeight = 70F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Q H,nd,day [kWh]";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // Q_Tr_H
            // 
            this.Q_Tr_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Tr_H.DefaultCellStyle = dataGridViewCellStyle52;
            this.Q_Tr_H.FillWeight = 70F;
            this.Q_Tr_H.HeaderText = "Q Tr,H [kWh]";
            this.Q_Tr_H.MinimumWidth = 70;
            this.Q_Tr_H.Name = "Q_Tr_H";
            this.Q_Tr_H.ReadOnly = true;
            // 
            // Q_Ve_H
            // 
            this.Q_Ve_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_H.DefaultCellStyle = dataGridViewCellStyle53;
            this.Q_Ve_H.FillWeight = 70F;
            this.Q_Ve_H.HeaderText = "Q Ve,H [kWh]";
            this.Q_Ve_H.MinimumWidth = 70;
            this.Q_Ve_H.Name = "Q_Ve_H";
            this.Q_Ve_H.ReadOnly = true;
            // 
            // Q_int_H
            // 
            this.Q_int_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_int_H.DefaultCellStyle = dataGridViewCellStyle54;
            this.Q_int_H.FillWeight = 70F;
            this.Q_int_H.HeaderText = "Q int [kWh]";
            this.Q_int_H.MinimumWidth = 70;
            this.Q_int_H.Name = "Q_int_H";
            this.Q_int_H.ReadOnly = true;
            // 
            // Q_sol_H
            // 
            this.Q_sol_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol_H.DefaultCellStyle = dataGridViewCellStyle55;
            this.Q_sol_H.FillWeight = 70F;
            this.Q_sol_H.HeaderText = "Q sol [kWh]";
            this.Q_sol_H.MinimumWidth = 70;
            this.Q_sol_H.Name = "Q_sol_H";
            this.Q_sol_H.ReadOnly = true;
            // 
            // Gama_H_1
            // 
            this.Gama_H_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_H_1.DefaultCellStyle = dataGridViewCellStyle56;
            this.Gama_H_1.FillWeight = 70F;
            this.Gama_H_1.HeaderText = "y H,1 [-]";
            this.Gama_H_1.MinimumWidth = 70;
            this.Gama_H_1.Name = "Gama_H_1";
            this.Gama_H_1.ReadOnly = true;
            // 
            // Gama_H_2
            // 
            this.Gama_H_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_H_2.DefaultCellStyle = dataGridViewCellStyle57;
            this.Gama_H_2.FillWeight = 70F;
            this.Gama_H_2.HeaderText = "y H,2 [-]";
            this.Gama_H_2.MinimumWidth = 70;
            this.Gama_H_2.Name = "Gama_H_2";
            this.Gama_H_2.ReadOnly = true;
            // 
            // Gama_H_Korigirano
            // 
            this.Gama_H_Korigirano.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_H_Korigirano.DefaultCellStyle = dataGridViewCellStyle58;
            this.Gama_H_Korigirano.FillWeight = 70F;
            this.Gama_H_Korigirano.HeaderText = "y H [-]";
            this.Gama_H_Korigirano.MinimumWidth = 70;
            this.Gama_H_Korigirano.Name = "Gama_H_Korigirano";
            this.Gama_H_Korigirano.ReadOnly = true;
            // 
            // Gama_H_lim
            // 
            this.Gama_H_lim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_H_lim.DefaultCellStyle = dataGridViewCellStyle59;
            this.Gama_H_lim.FillWeight = 70F;
            this.Gama_H_lim.HeaderText = "y H,lim";
            this.Gama_H_lim.MinimumWidth = 70;
            this.Gama_H_lim.Name = "Gama_H_lim";
            this.Gama_H_lim.ReadOnly = true;
            // 
            // f_H_m
            // 
            this.f_H_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.f_H_m.DefaultCellStyle = dataGridViewCellStyle60;
            this.f_H_m.FillWeight = 70F;
            this.f_H_m.HeaderText = "f H,m [-]";
            this.f_H_m.MinimumWidth = 70;
            this.f_H_m.Name = "f_H_m";
            this.f_H_m.ReadOnly = true;
            // 
            // L_H_m
            // 
            this.L_H_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.L_H_m.DefaultCellStyle = dataGridViewCellStyle61;
            this.L_H_m.FillWeight = 70F;
            this.L_H_m.HeaderText = "L H,m [dan]";
            this.L_H_m.MinimumWidth = 70;
            this.L_H_m.Name = "L_H_m";
            this.L_H_m.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle62;
            this.dataGridViewTextBoxColumn4.FillWeight = 70F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Q C,nd,day [kWh]";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // Q_Tr_C
            // 
            this.Q_Tr_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Tr_C.DefaultCellStyle = dataGridViewCellStyle63;
            this.Q_Tr_C.FillWeight = 70F;
            this.Q_Tr_C.HeaderText = "Q Tr,C [kWh]";
            this.Q_Tr_C.MinimumWidth = 70;
            this.Q_Tr_C.Name = "Q_Tr_C";
            this.Q_Tr_C.ReadOnly = true;
            // 
            // Q_Ve_C
            // 
            this.Q_Ve_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_C.DefaultCellStyle = dataGridViewCellStyle64;
            this.Q_Ve_C.FillWeight = 70F;
            this.Q_Ve_C.HeaderText = "Q Ve,C [kWh]";
            this.Q_Ve_C.MinimumWidth = 70;
            this.Q_Ve_C.Name = "Q_Ve_C";
            this.Q_Ve_C.ReadOnly = true;
            // 
            // Q_int_C
            // 
            this.Q_int_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_int_C.DefaultCellStyle = dataGridViewCellStyle65;
            this.Q_int_C.FillWeight = 70F;
            this.Q_int_C.HeaderText = "Q int [kWh]";
            this.Q_int_C.MinimumWidth = 70;
            this.Q_int_C.Name = "Q_int_C";
            this.Q_int_C.ReadOnly = true;
            // 
            // Q_sol_C
            // 
            this.Q_sol_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol_C.DefaultCellStyle = dataGridViewCellStyle66;
            this.Q_sol_C.FillWeight = 70F;
            this.Q_sol_C.HeaderText = "Q sol [kWh]";
            this.Q_sol_C.MinimumWidth = 70;
            this.Q_sol_C.Name = "Q_sol_C";
            this.Q_sol_C.ReadOnly = true;
            // 
            // Gama_C_1
            // 
            this.Gama_C_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_C_1.DefaultCellStyle = dataGridViewCellStyle67;
            this.Gama_C_1.FillWeight = 70F;
            this.Gama_C_1.HeaderText = "(1/yC)1 [-]";
            this.Gama_C_1.MinimumWidth = 70;
            this.Gama_C_1.Name = "Gama_C_1";
            this.Gama_C_1.ReadOnly = true;
            // 
            // Gama_C_2
            // 
            this.Gama_C_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_C_2.DefaultCellStyle = dataGridViewCellStyle68;
            this.Gama_C_2.FillWeight = 70F;
            this.Gama_C_2.HeaderText = "(1/yC)2 [-]";
            this.Gama_C_2.MinimumWidth = 70;
            this.Gama_C_2.Name = "Gama_C_2";
            this.Gama_C_2.ReadOnly = true;
            // 
            // Gama_C_korigirano
            // 
            this.Gama_C_korigirano.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_C_korigirano.DefaultCellStyle = dataGridViewCellStyle69;
            this.Gama_C_korigirano.FillWeight = 70F;
            this.Gama_C_korigirano.HeaderText = "(1/yC) [-]";
            this.Gama_C_korigirano.MinimumWidth = 70;
            this.Gama_C_korigirano.Name = "Gama_C_korigirano";
            this.Gama_C_korigirano.ReadOnly = true;
            // 
            // Gama_C_lim
            // 
            this.Gama_C_lim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle70.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_C_lim.DefaultCellStyle = dataGridViewCellStyle70;
            this.Gama_C_lim.FillWeight = 70F;
            this.Gama_C_lim.HeaderText = "y C,lim";
            this.Gama_C_lim.MinimumWidth = 70;
            this.Gama_C_lim.Name = "Gama_C_lim";
            this.Gama_C_lim.ReadOnly = true;
            // 
            // f_C_m
            // 
            this.f_C_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle71.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.f_C_m.DefaultCellStyle = dataGridViewCellStyle71;
            this.f_C_m.FillWeight = 70F;
            this.f_C_m.HeaderText = "f C,m [-]";
            this.f_C_m.MinimumWidth = 70;
            this.f_C_m.Name = "f_C_m";
            this.f_C_m.ReadOnly = true;
            // 
            // L_C_m
            // 
            this.L_C_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle72.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.L_C_m.DefaultCellStyle = dataGridViewCellStyle72;
            this.L_C_m.FillWeight = 70F;
            this.L_C_m.HeaderText = "L C,m [dan]";
            this.L_C_m.MinimumWidth = 70;
            this.L_C_m.Name = "L_C_m";
            this.L_C_m.ReadOnly = true;
            // 
            // FrmPotrebnaEnergija
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 550);
            this.Controls.Add(this.btnOsvjeziSatniProracun);
            this.Controls.Add(this.tabPotrebnaEnergija);
            this.Controls.Add(this.lblPodaci);
            this.HelpKeyword = "PotrebnaEnergija";
            this.HelpKeywordLink = "potrebna-energija.html";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPotrebnaEnergija";
            this.Text = "Potrebna energija";
            this.Load += new System.EventHandler(this.FrmPotrebnaEnergija_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmPotrebnaEnergija_VisibleChanged);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            this.Controls.SetChildIndex(this.tabPotrebnaEnergija, 0);
            this.Controls.SetChildIndex(this.btnOsvjeziSatniProracun, 0);
            this.tabPotrebnaEnergija.ResumeLayout(false);
            this.tabSatniPodaci.ResumeLayout(false);
            this.tabSatniPodaci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSatniProracun)).EndInit();
            this.tabUkupniRezultati.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUkupniRezultati)).EndInit();
            this.tabPTV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnergijaPTV)).EndInit();
            this.tabFaktoriIskoristenja.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFaktoriIskoristenja)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPodaci;
        private System.Windows.Forms.TabControl tabPotrebnaEnergija;
        private System.Windows.Forms.TabPage tabPTV;
        private SharedUI.comDataGridView dgvEnergijaPTV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.Button btnOsvjeziSatniProracun;
        private System.Windows.Forms.TabPage tabSatniPodaci;
        private SharedUI.comDataGridView dgvSatniProracun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabUkupniRezultati;
        private SharedUI.comDataGridView dgvUkupniRezultati;
        private System.Windows.Forms.TabPage tabFaktoriIskoristenja;
        private SharedUI.comDataGridView dgvFaktoriIskoristenja;
        private System.Windows.Forms.ComboBox cmbMjeseci;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn a_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn a_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Tr_C_day;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Ve_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Ve_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_int;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_sol;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_tr_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_tr_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_tr_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_ia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_m_g;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_st;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_m_tot;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_m_t;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_m_ac_t_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_s;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_air;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_HC_nd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_air_ac;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_m_ac_t;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_nd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_nd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_N_nd_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_nd_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_heater;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_heater_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_cool;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_steam;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_steam_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Tr_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_int_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_sol_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_H_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_H_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_H_Korigirano;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_H_lim;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_H_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn L_H_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Tr_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_int_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_sol_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_C_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_C_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_C_korigirano;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gama_C_lim;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_C_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn L_C_m;
    }
}
#pragma warning restore CA1416
