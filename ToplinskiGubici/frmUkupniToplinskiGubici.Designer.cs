namespace ToplinskiGubici
{
    partial class frmUkupniToplinskiGubici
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvMjesecniGubici = new SharedUI.comDataGridView();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_t_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_int_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_int_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_e_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_ht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_ht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjesecniGubici)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMjesecniGubici
            // 
            this.dgvMjesecniGubici.AllowUserToAddRows = false;
            this.dgvMjesecniGubici.AllowUserToDeleteRows = false;
            this.dgvMjesecniGubici.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvMjesecniGubici.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMjesecniGubici.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMjesecniGubici.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvMjesecniGubici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMjesecniGubici.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mjesec,
            this.H_t_H,
            this.H,
            this.Theta_int_m,
            this.Theta_int_C,
            this.Theta_e_m,
            this.Q_ht,
            this.Q_C_ht});
            this.dgvMjesecniGubici.EmptyMessage = "Nema podataka.";
            this.dgvMjesecniGubici.EnableHeadersVisualStyles = false;
            this.dgvMjesecniGubici.Location = new System.Drawing.Point(12, 9);
            this.dgvMjesecniGubici.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMjesecniGubici.MultiSelect = false;
            this.dgvMjesecniGubici.Name = "dgvMjesecniGubici";
            this.dgvMjesecniGubici.ReadOnly = true;
            this.dgvMjesecniGubici.RowHeadersVisible = false;
            this.dgvMjesecniGubici.RowTemplate.Height = 18;
            this.dgvMjesecniGubici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMjesecniGubici.Size = new System.Drawing.Size(839, 621);
            this.dgvMjesecniGubici.TabIndex = 0;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Mjesec.FillWeight = 60F;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.MinimumWidth = 60;
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // H_t_H
            // 
            this.H_t_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_t_H.DefaultCellStyle = dataGridViewCellStyle2;
            this.H_t_H.FillWeight = 60F;
            this.H_t_H.HeaderText = "H<sub>t,H</sub> [W/K]";
            this.H_t_H.MinimumWidth = 60;
            this.H_t_H.Name = "H_t_H";
            this.H_t_H.ReadOnly = true;
            // 
            // H
            // 
            this.H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H.DefaultCellStyle = dataGridViewCellStyle3;
            this.H.FillWeight = 60F;
            this.H.HeaderText = "H<sub>t,C</sub> [W/K]";
            this.H.MinimumWidth = 60;
            this.H.Name = "H";
            this.H.ReadOnly = true;
            // 
            // Theta_int_m
            // 
            this.Theta_int_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_int_m.DefaultCellStyle = dataGridViewCellStyle4;
            this.Theta_int_m.FillWeight = 40F;
            this.Theta_int_m.HeaderText = "θ int,H [°C]";
            this.Theta_int_m.MinimumWidth = 40;
            this.Theta_int_m.Name = "Theta_int_m";
            this.Theta_int_m.ReadOnly = true;
            // 
            // Theta_int_C
            // 
            this.Theta_int_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_int_C.DefaultCellStyle = dataGridViewCellStyle5;
            this.Theta_int_C.FillWeight = 40F;
            this.Theta_int_C.HeaderText = "θ int,C [°C]";
            this.Theta_int_C.MinimumWidth = 40;
            this.Theta_int_C.Name = "Theta_int_C";
            this.Theta_int_C.ReadOnly = true;
            // 
            // Theta_e_m
            // 
            this.Theta_e_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_e_m.DefaultCellStyle = dataGridViewCellStyle6;
            this.Theta_e_m.FillWeight = 40F;
            this.Theta_e_m.HeaderText = "θ e,m [°C]";
            this.Theta_e_m.MinimumWidth = 40;
            this.Theta_e_m.Name = "Theta_e_m";
            this.Theta_e_m.ReadOnly = true;
            // 
            // Q_ht
            // 
            this.Q_ht.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_ht.DefaultCellStyle = dataGridViewCellStyle7;
            this.Q_ht.FillWeight = 60F;
            this.Q_ht.HeaderText = "Q <sub>ht,H</sub> [kWh]";
            this.Q_ht.MinimumWidth = 60;
            this.Q_ht.Name = "Q_ht";
            this.Q_ht.ReadOnly = true;
            // 
            // Q_C_ht
            // 
            this.Q_C_ht.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_ht.DefaultCellStyle = dataGridViewCellStyle8;
            this.Q_C_ht.FillWeight = 60F;
            this.Q_C_ht.HeaderText = "Q<sub>ht,C</sub> [kWh]";
            this.Q_C_ht.MinimumWidth = 60;
            this.Q_C_ht.Name = "Q_C_ht";
            this.Q_C_ht.ReadOnly = true;
            // 
            // frmUkupniToplinskiGubici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 677);
            this.Controls.Add(this.dgvMjesecniGubici);
            this.HelpKeyword = "ToplinskiGubici";
            this.HelpKeywordLink = "toplinski-gubici.html";
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmUkupniToplinskiGubici";
            this.Text = "Ukupni toplinski gubici";
            this.Load += new System.EventHandler(this.frmUkupniToplinskiGubici_Load);
            this.VisibleChanged += new System.EventHandler(this.frmUkupniToplinskiGubici_VisibleChanged);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvMjesecniGubici, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjesecniGubici)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SharedUI.comDataGridView dgvMjesecniGubici;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_t_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_e_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_ht;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_ht;
    }
}
