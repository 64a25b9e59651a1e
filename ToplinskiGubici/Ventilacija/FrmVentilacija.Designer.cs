using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BasicLibrary;
using SharedUI;

namespace ToplinskiGubici.Ventilacija
{
    public partial class FrmVentilacija : CommonFormElements
    {
        /// <summary>
        /// Designer layout: four result tabs, month picker and on-demand mechanical ventilation
        /// calculation button.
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
            this.tabVentilacija = new System.Windows.Forms.TabControl();
            this.tabpUkupno = new System.Windows.Forms.TabPage();
            this.dgvUkupniRezultati = new SharedUI.comDataGridView();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VIII = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VII = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.I = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.II = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.III = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sat2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Ve_in_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Ve_win_C1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_C_Ve_mech = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_C_Ve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_int_C2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_e1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_inf_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_win_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_Ve_mech = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_C1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabpInfiltracija = new System.Windows.Forms.TabPage();
            this.dgvInfiltracija = new SharedUI.comDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_inf_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_e = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_int_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_inf_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Ve_inf_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_inf_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabpProzracivanje = new System.Windows.Forms.TabPage();
            this.dgvProzracivanja = new SharedUI.comDataGridView();
            this.tabpMehanickaVentilacija = new System.Windows.Forms.TabPage();
            this.dgvMehanickaVentilacija = new SharedUI.comDataGridView();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlVentilacija = new System.Windows.Forms.Panel();
            this.btnProvediProracun = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMjeseci = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_win_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delta_n_win_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SatC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_e_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_int_C1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_win_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delta_n_win_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Ve_win_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabVentilacija.SuspendLayout();
            this.tabpUkupno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUkupniRezultati)).BeginInit();
            this.tabpInfiltracija.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfiltracija)).BeginInit();
            this.tabpProzracivanje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProzracivanja)).BeginInit();
            this.tabpMehanickaVentilacija.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMehanickaVentilacija)).BeginInit();
            this.pnlVentilacija.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabVentilacija
            // 
            this.tabVentilacija.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabVentilacija.Controls.Add(this.tabpUkupno);
            this.tabVentilacija.Controls.Add(this.tabpInfiltracija);
            this.tabVentilacija.Controls.Add(this.tabpProzracivanje);
            this.tabVentilacija.Controls.Add(this.tabpMehanickaVentilacija);
            this.tabVentilacija.Location = new System.Drawing.Point(6, 42);
            this.tabVentilacija.Name = "tabVentilacija";
            this.tabVentilacija.SelectedIndex = 0;
            this.tabVentilacija.Size = new System.Drawing.Size(626, 495);
            this.tabVentilacija.TabIndex = 137;
            this.tabVentilacija.SelectedIndexChanged += new System.EventHandler(this.tabVentilacija_SelectedIndexChanged);
            // 
            // tabpUkupno
            // 
            this.tabpUkupno.BackColor = System.Drawing.SystemColors.Control;
            this.tabpUkupno.Controls.Add(this.dgvUkupniRezultati);
            this.tabpUkupno.Location = new System.Drawing.Point(4, 22);
            this.tabpUkupno.Name = "tabpUkupno";
            this.tabpUkupno.Padding = new System.Windows.Forms.Padding(3);
            this.tabpUkupno.Size = new System.Drawing.Size(618, 469);
            this.tabpUkupno.TabIndex = 0;
            this.tabpUkupno.Text = "Rezultati proračuna";
            // 
            // dgvUkupniRezultati
            // 
            this.dgvUkupniRezultati.AllowUserToAddRows = false;
            this.dgvUkupniRezultati.AllowUserToDeleteRows = false;
            this.dgvUkupniRezultati.AllowUserToResizeColumns = false;
            this.dgvUkupniRezultati.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgvUkupniRezultati.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUkupniRezultati.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUkupniRezultati.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUkupniRezultati.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUkupniRezultati.ColumnHeadersHeight = 40;
            this.dgvUkupniRezultati.Columns.AddRange(this.Mjesec, this.VIII, this.IX, this.X, this.XI, this.VII, this.VI, this.I, this.II, this.III, this.IV, this.Sat2, this.H_Ve_in_C, this.H_Ve_win_C1, this.H_C_Ve_mech, this.H_C_Ve, this.Theta_int_C2, this.Theta_e1, this.Q_Ve_inf_H, this.Q_Ve_win_C, this.Q_C_Ve_mech, this.Q_Ve_C1);
            this.dgvUkupniRezultati.EmptyMessage = "Nema podataka!";
            this.dgvUkupniRezultati.EnableHeadersVisualStyles = false;
            this.dgvUkupniRezultati.Location = new System.Drawing.Point(5, 5);
            this.dgvUkupniRezultati.Margin = new System.Windows.Forms.Padding(0);
            this.dgvUkupniRezultati.MinimumSize = new System.Drawing.Size(0, 250);
            this.dgvUkupniRezultati.MultiSelect = false;
            this.dgvUkupniRezultati.Name = "dgvUkupniRezultati";
            this.dgvUkupniRezultati.ReadOnly = true;
            this.dgvUkupniRezultati.RowHeadersVisible = false;
            this.dgvUkupniRezultati.RowHeadersWidth = 50;
            this.dgvUkupniRezultati.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvUkupniRezultati.RowTemplate.Height = 18;
            this.dgvUkupniRezultati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvUkupniRezultati.Size = new System.Drawing.Size(608, 432);
            this.dgvUkupniRezultati.TabIndex = 126;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Mjesec.DefaultCellStyle = dataGridViewCellStyle3;
            this.Mjesec.FillWeight = 40F;
            this.Mjesec.HeaderText = "Sat";
            this.Mjesec.MinimumWidth = 40;
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // VIII
            // 
            this.VIII.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.VIII.DefaultCellStyle = dataGridViewCellStyle4;
            this.VIII.FillWeight = 60F;
            this.VIII.HeaderText = "H<sub>Ve,inf,H</sub> [W/K]";
            this.VIII.MinimumWidth = 60;
            this.VIII.Name = "VIII";
            this.VIII.ReadOnly = true;
            // 
            // IX
            // 
            this.IX.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IX.DefaultCellStyle = dataGridViewCellStyle5;
            this.IX.FillWeight = 60F;
            this.IX.HeaderText = "H<sub>Ve,win,H</sub> [W/K]";
            this.IX.MinimumWidth = 60;
            this.IX.Name = "IX";
            this.IX.ReadOnly = true;
            // 
            // X
            // 
            this.X.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.X.DefaultCellStyle = dataGridViewCellStyle6;
            this.X.FillWeight = 60F;
            this.X.HeaderText = "H<sub>H,Ve,mech</sub> [W/K]";
            this.X.MinimumWidth = 60;
            this.X.Name = "X";
            this.X.ReadOnly = true;
            // 
            // XI
            // 
            this.XI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.XI.DefaultCellStyle = dataGridViewCellStyle7;
            this.XI.FillWeight = 60F;
            this.XI.HeaderText = "H<sub>H,Ve</sub> [W/K]";
            this.XI.MinimumWidth = 60;
            this.XI.Name = "XI";
            this.XI.ReadOnly = true;
            // 
            // VII
            // 
            this.VII.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.VII.DefaultCellStyle = dataGridViewCellStyle8;
            this.VII.FillWeight = 60F;
            this.VII.HeaderText = "Theta<sub>int,H</sub> [°C]";
            this.VII.MinimumWidth = 60;
            this.VII.Name = "VII";
            this.VII.ReadOnly = true;
            // 
            // VI
            // 
            this.VI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.VI.DefaultCellStyle = dataGridViewCellStyle9;
            this.VI.FillWeight = 60F;
            this.VI.HeaderText = "Theta<sub>e</sub> [°C]";
            this.VI.MinimumWidth = 60;
            this.VI.Name = "VI";
            this.VI.ReadOnly = true;
            // 
            // I
            // 
            this.I.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.I.DefaultCellStyle = dataGridViewCellStyle10;
            this.I.FillWeight = 60F;
            this.I.HeaderText = "Q<sub>Ve,inf,H</sub> [kWh]";
            this.I.MinimumWidth = 60;
            this.I.Name = "I";
            this.I.ReadOnly = true;
            this.I.ToolTipText = "Mjesečne vrijednosti potrebne toplinske energije uslijed infiltracije vanjskog zr" +
                "aka za period grijanja [kWh].";
            // 
            // II
            // 
            this.II.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.II.DefaultCellStyle = dataGridViewCellStyle11;
            this.II.FillWeight = 60F;
            this.II.HeaderText = "Q<sub>Ve,win,H</sub> [kWh]";
            this.II.MinimumWidth = 60;
            this.II.Name = "II";
            this.II.ReadOnly = true;
            // 
            // III
            // 
            this.III.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.III.FillWeight = 60F;
            this.III.HeaderText = "Q<sub>H,Ve,mech</sub> [kWh]";
            this.III.MinimumWidth = 60;
            this.III.Name = "III";
            this.III.ReadOnly = true;
            // 
            // IV
            // 
            this.IV.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IV.DefaultCellStyle = dataGridViewCellStyle12;
            this.IV.FillWeight = 60F;
            this.IV.HeaderText = "Q<sub>Ve,H</sub> [kWh]";
            this.IV.MinimumWidth = 60;
            this.IV.Name = "IV";
            this.IV.ReadOnly = true;
            // 
            // Sat2
            // 
            this.Sat2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Sat2.DefaultCellStyle = dataGridViewCellStyle13;
            this.Sat2.FillWeight = 40F;
            this.Sat2.HeaderText = "Sat";
            this.Sat2.MinimumWidth = 40;
            this.Sat2.Name = "Sat2";
            this.Sat2.ReadOnly = true;
            // 
            // H_Ve_in_C
            // 
            this.H_Ve_in_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_Ve_in_C.DefaultCellStyle = dataGridViewCellStyle14;
            this.H_Ve_in_C.FillWeight = 60F;
            this.H_Ve_in_C.HeaderText = "H<sub>Ve,inf,C</sub> [W/K]";
            this.H_Ve_in_C.MinimumWidth = 60;
            this.H_Ve_in_C.Name = "H_Ve_in_C";
            this.H_Ve_in_C.ReadOnly = true;
            // 
            // H_Ve_win_C1
            // 
            this.H_Ve_win_C1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_Ve_win_C1.DefaultCellStyle = dataGridViewCellStyle15;
            this.H_Ve_win_C1.FillWeight = 60F;
            this.H_Ve_win_C1.HeaderText = "H<sub>Ve,win,C</sub> [W/K]";
            this.H_Ve_win_C1.MinimumWidth = 60;
            this.H_Ve_win_C1.Name = "H_Ve_win_C1";
            this.H_Ve_win_C1.ReadOnly = true;
            // 
            // H_C_Ve_mech
            // 
            this.H_C_Ve_mech.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_C_Ve_mech.DefaultCellStyle = dataGridViewCellStyle16;
            this.H_C_Ve_mech.FillWeight = 60F;
            this.H_C_Ve_mech.HeaderText = "H<sub>C,Ve,mech</sub> [W/K]";
            this.H_C_Ve_mech.MinimumWidth = 60;
            this.H_C_Ve_mech.Name = "H_C_Ve_mech";
            this.H_C_Ve_mech.ReadOnly = true;
            // 
            // H_C_Ve
            // 
            this.H_C_Ve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_C_Ve.DefaultCellStyle = dataGridViewCellStyle17;
            this.H_C_Ve.FillWeight = 60F;
            this.H_C_Ve.HeaderText = "H<sub>C,Ve</sub> [W/K]";
            this.H_C_Ve.MinimumWidth = 60;
            this.H_C_Ve.Name = "H_C_Ve";
            this.H_C_Ve.ReadOnly = true;
            // 
            // Theta_int_C2
            // 
            this.Theta_int_C2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_int_C2.DefaultCellStyle = dataGridViewCellStyle18;
            this.Theta_int_C2.FillWeight = 60F;
            this.Theta_int_C2.HeaderText = "Theta<sub>int,C</sub> [°C]";
            this.Theta_int_C2.MinimumWidth = 60;
            this.Theta_int_C2.Name = "Theta_int_C2";
            this.Theta_int_C2.ReadOnly = true;
            // 
            // Theta_e1
            // 
            this.Theta_e1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_e1.DefaultCellStyle = dataGridViewCellStyle19;
            this.Theta_e1.FillWeight = 60F;
            this.Theta_e1.HeaderText = "Theta<sub>e</sub> [°C]";
            this.Theta_e1.MinimumWidth = 60;
            this.Theta_e1.Name = "Theta_e1";
            this.Theta_e1.ReadOnly = true;
            // 
            // Q_Ve_inf_H
            // 
            this.Q_Ve_inf_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_inf_H.DefaultCellStyle = dataGridViewCellStyle20;
            this.Q_Ve_inf_H.FillWeight = 60F;
            this.Q_Ve_inf_H.HeaderText = "Q<sub>Ve,inf,C</sub> [kWh]";
            this.Q_Ve_inf_H.MinimumWidth = 60;
            this.Q_Ve_inf_H.Name = "Q_Ve_inf_H";
            this.Q_Ve_inf_H.ReadOnly = true;
            // 
            // Q_Ve_win_C
            // 
            this.Q_Ve_win_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_win_C.DefaultCellStyle = dataGridViewCellStyle21;
            this.Q_Ve_win_C.FillWeight = 60F;
            this.Q_Ve_win_C.HeaderText = "Q<sub>Ve,win,C</sub> [kWh]";
            this.Q_Ve_win_C.MinimumWidth = 60;
            this.Q_Ve_win_C.Name = "Q_Ve_win_C";
            this.Q_Ve_win_C.ReadOnly = true;
            // 
            // Q_C_Ve_mech
            // 
            this.Q_C_Ve_mech.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_Ve_mech.DefaultCellStyle = dataGridViewCellStyle22;
            this.Q_C_Ve_mech.FillWeight = 60F;
            this.Q_C_Ve_mech.HeaderText = "Q<sub>C,Ve,mech</sub> [kWh]";
            this.Q_C_Ve_mech.MinimumWidth = 60;
            this.Q_C_Ve_mech.Name = "Q_C_Ve_mech";
            this.Q_C_Ve_mech.ReadOnly = true;
            // 
            // Q_Ve_C1
            // 
            this.Q_Ve_C1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_C1.DefaultCellStyle = dataGridViewCellStyle23;
            this.Q_Ve_C1.FillWeight = 60F;
            this.Q_Ve_C1.HeaderText = "Q<sub>Ve,C</sub> [kWh]";
            this.Q_Ve_C1.MinimumWidth = 60;
            this.Q_Ve_C1.Name = "Q_Ve_C1";
            this.Q_Ve_C1.ReadOnly = true;
            // 
            // tabpInfiltracija
            // 
            this.tabpInfiltracija.AutoScroll = true;
            this.tabpInfiltracija.BackColor = System.Drawing.SystemColors.Control;
            this.tabpInfiltracija.Controls.Add(this.dgvInfiltracija);
            this.tabpInfiltracija.Location = new System.Drawing.Point(4, 22);
            this.tabpInfiltracija.Name = "tabpInfiltracija";
            this.tabpInfiltracija.Padding = new System.Windows.Forms.Padding(3);
            this.tabpInfiltracija.Size = new System.Drawing.Size(618, 469);
            this.tabpInfiltracija.TabIndex = 1;
            this.tabpInfiltracija.Text = "Infiltracija";
            // 
            // dgvInfiltracija
            // 
            this.dgvInfiltracija.AllowUserToAddRows = false;
            this.dgvInfiltracija.AllowUserToDeleteRows = false;
            this.dgvInfiltracija.AllowUserToResizeColumns = false;
            this.dgvInfiltracija.AllowUserToResizeRows = false;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            this.dgvInfiltracija.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvInfiltracija.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvInfiltracija.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInfiltracija.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvInfiltracija.ColumnHeadersHeight = 40;
            this.dgvInfiltracija.Columns.AddRange(this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn8, this.N_inf_H, this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn2, this.Sat, this.Theta_e, this.Theta_int_C, this.N_inf_C, this.H_Ve_inf_C, this.Q_Ve_inf_C);
            this.dgvInfiltracija.EmptyMessage = "Nema podataka!";
            this.dgvInfiltracija.EnableHeadersVisualStyles = false;
            this.dgvInfiltracija.Location = new System.Drawing.Point(5, 5);
            this.dgvInfiltracija.Margin = new System.Windows.Forms.Padding(0);
            this.dgvInfiltracija.MinimumSize = new System.Drawing.Size(0, 280);
            this.dgvInfiltracija.MultiSelect = false;
            this.dgvInfiltracija.Name = "dgvInfiltracija";
            this.dgvInfiltracija.ReadOnly = true;
            this.dgvInfiltracija.RowHeadersVisible = false;
            this.dgvInfiltracija.RowHeadersWidth = 50;
            this.dgvInfiltracija.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvInfiltracija.RowTemplate.Height = 18;
            this.dgvInfiltracija.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvInfiltracija.Size = new System.Drawing.Size(605, 436);
            this.dgvInfiltracija.TabIndex = 127;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn1.FillWeight = 20F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Sat";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 20;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn7.FillWeight = 40F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Theta<sub>e</sub> [°C]";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn8.FillWeight = 40F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Theta<sub>int,H</sub> [°C]";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // N_inf_H
            // 
            this.N_inf_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.N_inf_H.DefaultCellStyle = dataGridViewCellStyle29;
            this.N_inf_H.FillWeight = 50F;
            this.N_inf_H.HeaderText = "n<sub> inf,H</sub> [h<sup>-1</sup>]";
            this.N_inf_H.MinimumWidth = 50;
            this.N_inf_H.Name = "N_inf_H";
            this.N_inf_H.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn9.FillWeight = 40F;
            this.dataGridViewTextBoxColumn9.HeaderText = "H<sub>Ve,inf,H</sub> [W/K]";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewTextBoxColumn2.FillWeight = 40F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Q<sub>Ve,inf,H</sub> [kWh]";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // Sat
            // 
            this.Sat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Sat.DefaultCellStyle = dataGridViewCellStyle32;
            this.Sat.FillWeight = 20F;
            this.Sat.HeaderText = "Sat";
            this.Sat.MinimumWidth = 20;
            this.Sat.Name = "Sat";
            this.Sat.ReadOnly = true;
            // 
            // Theta_e
            // 
            this.Theta_e.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_e.DefaultCellStyle = dataGridViewCellStyle33;
            this.Theta_e.FillWeight = 40F;
            this.Theta_e.HeaderText = "Theta<sub>e</sub> [°C]";
            this.Theta_e.MinimumWidth = 40;
            this.Theta_e.Name = "Theta_e";
            this.Theta_e.ReadOnly = true;
            // 
            // Theta_int_C
            // 
            this.Theta_int_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_int_C.DefaultCellStyle = dataGridViewCellStyle34;
            this.Theta_int_C.FillWeight = 40F;
            this.Theta_int_C.HeaderText = "Theta<sub>int,C</sub> [°C]";
            this.Theta_int_C.MinimumWidth = 40;
            this.Theta_int_C.Name = "Theta_int_C";
            this.Theta_int_C.ReadOnly = true;
            // 
            // N_inf_C
            // 
            this.N_inf_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.N_inf_C.DefaultCellStyle = dataGridViewCellStyle35;
            this.N_inf_C.FillWeight = 50F;
            this.N_inf_C.HeaderText = "n<sub> inf,C</sub> [h<sup>-1</sup>]";
            this.N_inf_C.MinimumWidth = 50;
            this.N_inf_C.Name = "N_inf_C";
            this.N_inf_C.ReadOnly = true;
            // 
            // H_Ve_inf_C
            // 
            this.H_Ve_inf_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_Ve_inf_C.DefaultCellStyle = dataGridViewCellStyle36;
            this.H_Ve_inf_C.FillWeight = 40F;
            this.H_Ve_inf_C.HeaderText = "H<sub>Ve,inf,C</sub> [W/K]";
            this.H_Ve_inf_C.MinimumWidth = 40;
            this.H_Ve_inf_C.Name = "H_Ve_inf_C";
            this.H_Ve_inf_C.ReadOnly = true;
            // 
            // Q_Ve_inf_C
            // 
            this.Q_Ve_inf_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_inf_C.DefaultCellStyle = dataGridViewCellStyle37;
            this.Q_Ve_inf_C.FillWeight = 40F;
            this.Q_Ve_inf_C.HeaderText = "Q<sub>Ve,inf,C</sub> [kWh]";
            this.Q_Ve_inf_C.Name = "Q_Ve_inf_C";
            this.Q_Ve_inf_C.ReadOnly = true;
            // 
            // tabpProzracivanje
            // 
            this.tabpProzracivanje.BackColor = System.Drawing.SystemColors.Control;
            this.tabpProzracivanje.Controls.Add(this.dgvProzracivanja);
            this.tabpProzracivanje.Location = new System.Drawing.Point(4, 22);
            this.tabpProzracivanje.Name = "tabpProzracivanje";
            this.tabpProzracivanje.Padding = new System.Windows.Forms.Padding(3);
            this.tabpProzracivanje.Size = new System.Drawing.Size(618, 469);
            this.tabpProzracivanje.TabIndex = 3;
            this.tabpProzracivanje.Text = "Prozračivanje";
            // 
            // dgvProzracivanja
            // 
            this.dgvProzracivanja.AllowUserToAddRows = false;
            this.dgvProzracivanja.AllowUserToDeleteRows = false;
            this.dgvProzracivanja.AllowUserToResizeColumns = false;
            this.dgvProzracivanja.AllowUserToResizeRows = false;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Control;
            this.dgvProzracivanja.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle38;
            this.dgvProzracivanja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProzracivanja.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProzracivanja.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dgvProzracivanja.ColumnHeadersHeight = 40;
            this.dgvProzracivanja.Columns.AddRange(this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn11, this.N_win_H, this.Delta_n_win_H, this.dataGridViewTextBoxColumn13, this.dataGridViewTextBoxColumn14, this.SatC, this.Theta_e_C, this.Theta_int_C1, this.N_win_C, this.Delta_n_win_C, this.H_Ve_win_C, this.Q_Ve_C);
            this.dgvProzracivanja.EmptyMessage = "Nema podataka!";
            this.dgvProzracivanja.EnableHeadersVisualStyles = false;
            this.dgvProzracivanja.Location = new System.Drawing.Point(5, 5);
            this.dgvProzracivanja.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProzracivanja.MinimumSize = new System.Drawing.Size(0, 280);
            this.dgvProzracivanja.MultiSelect = false;
            this.dgvProzracivanja.Name = "dgvProzracivanja";
            this.dgvProzracivanja.ReadOnly = true;
            this.dgvProzracivanja.RowHeadersVisible = false;
            this.dgvProzracivanja.RowHeadersWidth = 50;
            this.dgvProzracivanja.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvProzracivanja.RowTemplate.Height = 18;
            this.dgvProzracivanja.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProzracivanja.Size = new System.Drawing.Size(605, 436);
            this.dgvProzracivanja.TabIndex = 128;
            // 
            // tabpMehanickaVentilacija
            // 
            this.tabpMehanickaVentilacija.BackColor = System.Drawing.SystemColors.Control;
            this.tabpMehanickaVentilacija.Controls.Add(this.dgvMehanickaVentilacija);
            this.tabpMehanickaVentilacija.Location = new System.Drawing.Point(4, 22);
            this.tabpMehanickaVentilacija.Name = "tabpMehanickaVentilacija";
            this.tabpMehanickaVentilacija.Size = new System.Drawing.Size(618, 469);
            this.tabpMehanickaVentilacija.TabIndex = 2;
            this.tabpMehanickaVentilacija.Text = "Mehanička ventilacija i protok zraka";
            // 
            // dgvMehanickaVentilacija
            // 
            this.dgvMehanickaVentilacija.AllowUserToAddRows = false;
            this.dgvMehanickaVentilacija.AllowUserToDeleteRows = false;
            this.dgvMehanickaVentilacija.AllowUserToResizeColumns = false;
            this.dgvMehanickaVentilacija.AllowUserToResizeRows = false;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Control;
            this.dgvMehanickaVentilacija.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle40;
            this.dgvMehanickaVentilacija.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMehanickaVentilacija.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMehanickaVentilacija.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dgvMehanickaVentilacija.ColumnHeadersHeight = 40;
            this.dgvMehanickaVentilacija.Columns.AddRange(this.dataGridViewTextBoxColumn15, this.dataGridViewTextBoxColumn16, this.dataGridViewTextBoxColumn17, this.dataGridViewTextBoxColumn18, this.dataGridViewTextBoxColumn19, this.dataGridViewTextBoxColumn20, this.dataGridViewTextBoxColumn21);
            this.dgvMehanickaVentilacija.EmptyMessage = "Proračun ovisi o iterativnom proračunu POTREBNE ENERGIJE, te se NE PROVODI autom" +
                "atski. Za izračun odaberite opciju \'Provedi proračun\'!";
            this.dgvMehanickaVentilacija.EnableHeadersVisualStyles = false;
            this.dgvMehanickaVentilacija.Location = new System.Drawing.Point(5, 5);
            this.dgvMehanickaVentilacija.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMehanickaVentilacija.MinimumSize = new System.Drawing.Size(0, 280);
            this.dgvMehanickaVentilacija.MultiSelect = false;
            this.dgvMehanickaVentilacija.Name = "dgvMehanickaVentilacija";
            this.dgvMehanickaVentilacija.ReadOnly = true;
            this.dgvMehanickaVentilacija.RowHeadersVisible = false;
            this.dgvMehanickaVentilacija.RowHeadersWidth = 50;
            this.dgvMehanickaVentilacija.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvMehanickaVentilacija.RowTemplate.Height = 18;
            this.dgvMehanickaVentilacija.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMehanickaVentilacija.Size = new System.Drawing.Size(605, 454);
            this.dgvMehanickaVentilacija.TabIndex = 129;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn15.FillWeight = 60F;
            this.dataGridViewTextBoxColumn15.HeaderText = "Mjesec<sub></sub>";
            this.dataGridViewTextBoxColumn15.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn16.FillWeight = 40F;
            this.dataGridViewTextBoxColumn16.HeaderText = "d<sub></sub> [dan]";
            this.dataGridViewTextBoxColumn16.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn17.FillWeight = 40F;
            this.dataGridViewTextBoxColumn17.HeaderText = "t [h]<sub></sub>";
            this.dataGridViewTextBoxColumn17.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn18.FillWeight = 40F;
            this.dataGridViewTextBoxColumn18.HeaderText = "Theta<sub>e</sub> [°C]";
            this.dataGridViewTextBoxColumn18.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn19.FillWeight = 40F;
            this.dataGridViewTextBoxColumn19.HeaderText = "Theta<sub>int,H</sub> [°C]";
            this.dataGridViewTextBoxColumn19.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn20.FillWeight = 40F;
            this.dataGridViewTextBoxColumn20.HeaderText = "H<sub>Ve,win</sub> [W/K]";
            this.dataGridViewTextBoxColumn20.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn21.FillWeight = 40F;
            this.dataGridViewTextBoxColumn21.HeaderText = "Q<sub>Ve,win,H</sub> [kWh]";
            this.dataGridViewTextBoxColumn21.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // pnlVentilacija
            // 
            this.pnlVentilacija.Controls.Add(this.btnProvediProracun);
            this.pnlVentilacija.Controls.Add(this.label2);
            this.pnlVentilacija.Controls.Add(this.cmbMjeseci);
            this.pnlVentilacija.Controls.Add(this.label4);
            this.pnlVentilacija.Controls.Add(this.label3);
            this.pnlVentilacija.Controls.Add(this.pictureBox2);
            this.pnlVentilacija.Controls.Add(this.pictureBox1);
            this.pnlVentilacija.Controls.Add(this.tabVentilacija);
            this.pnlVentilacija.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVentilacija.Location = new System.Drawing.Point(0, 0);
            this.pnlVentilacija.Margin = new System.Windows.Forms.Padding(2);
            this.pnlVentilacija.Name = "pnlVentilacija";
            this.pnlVentilacija.Size = new System.Drawing.Size(650, 550);
            this.pnlVentilacija.TabIndex = 141;
            // 
            // btnProvediProracun
            // 
            this.btnProvediProracun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProvediProracun.BackColor = System.Drawing.Color.Red;
            this.btnProvediProracun.Location = new System.Drawing.Point(346, 10);
            this.btnProvediProracun.Name = "btnProvediProracun";
            this.btnProvediProracun.Size = new System.Drawing.Size(145, 27);
            this.btnProvediProracun.TabIndex = 148;
            this.btnProvediProracun.Text = "ProvediProracun";
            this.btnProvediProracun.UseVisualStyleBackColor = false;
            this.btnProvediProracun.Click += new System.EventHandler(this.btnProvediProracun_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 147;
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
            this.cmbMjeseci.Location = new System.Drawing.Point(149, 10);
            this.cmbMjeseci.Margin = new System.Windows.Forms.Padding(2);
            this.cmbMjeseci.Name = "cmbMjeseci";
            this.cmbMjeseci.Size = new System.Drawing.Size(134, 21);
            this.cmbMjeseci.TabIndex = 146;
            this.cmbMjeseci.Text = "Siječanj";
            this.cmbMjeseci.SelectedIndexChanged += new System.EventHandler(this.cmbMjeseci_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(513, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 13);
            this.label4.TabIndex = 127;
            this.label4.Text = "Podaci perioda hlađenja";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(513, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 145;
            this.label3.Text = "Podaci perioda grijanja";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(497, 25);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 11);
            this.pictureBox2.TabIndex = 144;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Coral;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(497, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 11);
            this.pictureBox1.TabIndex = 143;
            this.pictureBox1.TabStop = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle42;
            this.dataGridViewTextBoxColumn3.FillWeight = 20F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Sat";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 20;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle43;
            this.dataGridViewTextBoxColumn5.FillWeight = 40F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Theta<sub>e</sub> [°C]";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle44;
            this.dataGridViewTextBoxColumn11.FillWeight = 40F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Theta<sub>int,H</sub> [°C]";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // N_win_H
            // 
            this.N_win_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.N_win_H.DefaultCellStyle = dataGridViewCellStyle45;
            this.N_win_H.FillWeight = 40F;
            this.N_win_H.HeaderText = "n <sub>win,H</sub> [-]";
            this.N_win_H.MinimumWidth = 40;
            this.N_win_H.Name = "N_win_H";
            this.N_win_H.ReadOnly = true;
            // 
            // Delta_n_win_H
            // 
            this.Delta_n_win_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Delta_n_win_H.DefaultCellStyle = dataGridViewCellStyle46;
            this.Delta_n_win_H.FillWeight = 40F;
            this.Delta_n_win_H.HeaderText = "Δn<sub>win,H</sub> [h-1]";
            this.Delta_n_win_H.MinimumWidth = 40;
            this.Delta_n_win_H.Name = "Delta_n_win_H";
            this.Delta_n_win_H.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle47;
            this.dataGridViewTextBoxColumn13.FillWeight = 40F;
            this.dataGridViewTextBoxColumn13.HeaderText = "H<sub>Ve,win,H</sub> [W/K]";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle48;
            this.dataGridViewTextBoxColumn14.FillWeight = 40F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Q<sub>Ve,win,H</sub> [kWh]";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // SatC
            // 
            this.SatC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SatC.FillWeight = 20F;
            this.SatC.HeaderText = "Sat";
            this.SatC.MinimumWidth = 20;
            this.SatC.Name = "SatC";
            this.SatC.ReadOnly = true;
            // 
            // Theta_e_C
            // 
            this.Theta_e_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Theta_e_C.FillWeight = 40F;
            this.Theta_e_C.HeaderText = "Theta<sub>e</sub> [°C]";
            this.Theta_e_C.MinimumWidth = 40;
            this.Theta_e_C.Name = "Theta_e_C";
            this.Theta_e_C.ReadOnly = true;
            // 
            // Theta_int_C1
            // 
            this.Theta_int_C1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_int_C1.DefaultCellStyle = dataGridViewCellStyle49;
            this.Theta_int_C1.FillWeight = 40F;
            this.Theta_int_C1.HeaderText = "Theta<sub>int,C</sub> [°C]";
            this.Theta_int_C1.MinimumWidth = 40;
            this.Theta_int_C1.Name = "Theta_int_C1";
            this.Theta_int_C1.ReadOnly = true;
            // 
            // N_win_C
            // 
            this.N_win_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.N_win_C.DefaultCellStyle = dataGridViewCellStyle50;
            this.N_win_C.FillWeight = 40F;
            this.N_win_C.HeaderText = "n <sub>win,C</sub> [-]";
            this.N_win_C.MinimumWidth = 40;
            this.N_win_C.Name = "N_win_C";
            this.N_win_C.ReadOnly = true;
            // 
            // Delta_n_win_C
            // 
            this.Delta_n_win_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Delta_n_win_C.DefaultCellStyle = dataGridViewCellStyle51;
            this.Delta_n_win_C.FillWeight = 40F;
            this.Delta_n_win_C.HeaderText = "Δn<sub>win,C</sub> [h-1]";
            this.Delta_n_win_C.MinimumWidth = 40;
            this.Delta_n_win_C.Name = "Delta_n_win_C";
            this.Delta_n_win_C.ReadOnly = true;
            // 
            // H_Ve_win_C
            // 
            this.H_Ve_win_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_Ve_win_C.DefaultCellStyle = dataGridViewCellStyle52;
            this.H_Ve_win_C.FillWeight = 40F;
            this.H_Ve_win_C.HeaderText = "H<sub>Ve,win,C</sub> [W/K]";
            this.H_Ve_win_C.MinimumWidth = 40;
            this.H_Ve_win_C.Name = "H_Ve_win_C";
            this.H_Ve_win_C.ReadOnly = true;
            // 
            // Q_Ve_C
            // 
            this.Q_Ve_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_C.DefaultCellStyle = dataGridViewCellStyle53;
            this.Q_Ve_C.FillWeight = 40F;
            this.Q_Ve_C.HeaderText = "Q<sub>Ve,win,C</sub> [kWh]";
            this.Q_Ve_C.MinimumWidth = 40;
            this.Q_Ve_C.Name = "Q_Ve_C";
            this.Q_Ve_C.ReadOnly = true;
            // 
            // FrmVentilacija
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 550);
            this.Controls.Add(this.pnlVentilacija);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmVentilacija";
            this.Text = "Ventilacijski gubici";
            this.FormSelected += new System.EventHandler(this.FrmVentilacija_FormSelected);
            this.Load += new System.EventHandler(this.FrmVentilacija_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmVentilacija_VisibleChanged);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.pnlVentilacija, 0);
            this.tabVentilacija.ResumeLayout(false);
            this.tabpUkupno.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUkupniRezultati)).EndInit();
            this.tabpInfiltracija.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfiltracija)).EndInit();
            this.tabpProzracivanje.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProzracivanja)).EndInit();
            this.tabpMehanickaVentilacija.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMehanickaVentilacija)).EndInit();
            this.pnlVentilacija.ResumeLayout(false);
            this.pnlVentilacija.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
