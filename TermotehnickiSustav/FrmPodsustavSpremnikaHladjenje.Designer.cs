namespace TermotehnickiSustav
{
    partial class FrmPodsustavSpremnikaHladjenje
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
            this.podsustavSpremnikaCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvPodsustaviSpremnika = new SharedUI.comDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strVstDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strKoeficijentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.podsustavSpremnikaCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviSpremnika)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(609, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(528, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(447, 515);
            // 
            // podsustavSpremnikaCollectionBindingSource
            // 
            this.podsustavSpremnikaCollectionBindingSource.DataSource = typeof(Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric_Collection);
            // 
            // lblPodaci
            // 
            this.lblPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(9, 7);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(130, 13);
            this.lblPodaci.TabIndex = 125;
            this.lblPodaci.Text = "Podsustavi spremnika";
            // 
            // dgvPodsustaviSpremnika
            // 
            this.dgvPodsustaviSpremnika.AllowUserToAddRows = false;
            this.dgvPodsustaviSpremnika.AllowUserToDeleteRows = false;
            this.dgvPodsustaviSpremnika.AllowUserToResizeRows = false;
            this.dgvPodsustaviSpremnika.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvPodsustaviSpremnika.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPodsustaviSpremnika.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPodsustaviSpremnika.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPodsustaviSpremnika.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvPodsustaviSpremnika.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPodsustaviSpremnika.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strTipDataGridViewTextBoxColumn,
            this.strVstDataGridViewTextBoxColumn,
            this.strKoeficijentDataGridViewTextBoxColumn,
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn,
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn,
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn});
            this.dgvPodsustaviSpremnika.EmptyMessage = "Za aktivnu zonu nema definiranih podsustava predaje";
            this.dgvPodsustaviSpremnika.EnableHeadersVisualStyles = false;
            this.dgvPodsustaviSpremnika.Location = new System.Drawing.Point(8, 27);
            this.dgvPodsustaviSpremnika.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPodsustaviSpremnika.MultiSelect = false;
            this.dgvPodsustaviSpremnika.Name = "dgvPodsustaviSpremnika";
            this.dgvPodsustaviSpremnika.ReadOnly = true;
            this.dgvPodsustaviSpremnika.RowHeadersVisible = false;
            this.dgvPodsustaviSpremnika.RowTemplate.Height = 18;
            this.dgvPodsustaviSpremnika.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPodsustaviSpremnika.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPodsustaviSpremnika.Size = new System.Drawing.Size(676, 485);
            this.dgvPodsustaviSpremnika.TabIndex = 126;
            this.dgvPodsustaviSpremnika.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPodsustaviSpremnika_CellClick);
            this.dgvPodsustaviSpremnika.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPodsustaviSpremnika_DataError);
            this.dgvPodsustaviSpremnika.SelectionChanged += new System.EventHandler(this.dgvPodsustaviSpremnika_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Mjesec";
            this.idDataGridViewTextBoxColumn.FillWeight = 75F;
            this.idDataGridViewTextBoxColumn.HeaderText = "Mjesec<sub> </sub>";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 75;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.ToolTipText = "Mjesec";
            this.idDataGridViewTextBoxColumn.Width = 75;
            // 
            // strTipDataGridViewTextBoxColumn
            // 
            this.strTipDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strTipDataGridViewTextBoxColumn.DataPropertyName = "strTip";
            this.strTipDataGridViewTextBoxColumn.FillWeight = 210F;
            this.strTipDataGridViewTextBoxColumn.HeaderText = "Tip spremnika<sub> </sub>";
            this.strTipDataGridViewTextBoxColumn.MinimumWidth = 210;
            this.strTipDataGridViewTextBoxColumn.Name = "strTipDataGridViewTextBoxColumn";
            this.strTipDataGridViewTextBoxColumn.ReadOnly = true;
            this.strTipDataGridViewTextBoxColumn.ToolTipText = "Tip spremnika";
            // 
            // strVstDataGridViewTextBoxColumn
            // 
            this.strVstDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strVstDataGridViewTextBoxColumn.DataPropertyName = "Theta_e_avg";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.strVstDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.strVstDataGridViewTextBoxColumn.FillWeight = 70F;
            this.strVstDataGridViewTextBoxColumn.HeaderText = "Θ<sub> e,avg</sub>";
            this.strVstDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.strVstDataGridViewTextBoxColumn.Name = "strVstDataGridViewTextBoxColumn";
            this.strVstDataGridViewTextBoxColumn.ReadOnly = true;
            this.strVstDataGridViewTextBoxColumn.ToolTipText = "Prosječna temperatura vanjskog zraka [°C]";
            // 
            // strKoeficijentDataGridViewTextBoxColumn
            // 
            this.strKoeficijentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strKoeficijentDataGridViewTextBoxColumn.DataPropertyName = "Theta_amb_avg";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.strKoeficijentDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.strKoeficijentDataGridViewTextBoxColumn.FillWeight = 70F;
            this.strKoeficijentDataGridViewTextBoxColumn.HeaderText = "Θ<sub> amb,avg</sub>";
            this.strKoeficijentDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.strKoeficijentDataGridViewTextBoxColumn.Name = "strKoeficijentDataGridViewTextBoxColumn";
            this.strKoeficijentDataGridViewTextBoxColumn.ReadOnly = true;
            this.strKoeficijentDataGridViewTextBoxColumn.ToolTipText = "Prosječna temperatura prostora (u kojem se spremnik nalazi) [°C]";
            // 
            // strQstlsUnutarSezoneDataGridViewTextBoxColumn
            // 
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.DataPropertyName = "Theta_st_avg";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.FillWeight = 70F;
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.HeaderText = "Θ<sub> st,avg</sub>";
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.Name = "strQstlsUnutarSezoneDataGridViewTextBoxColumn";
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.ReadOnly = true;
            this.strQstlsUnutarSezoneDataGridViewTextBoxColumn.ToolTipText = "Prosječna temperatura vode u spremniku [°C]";
            // 
            // strQstlsIzvanSezoneDataGridViewTextBoxColumn
            // 
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.DataPropertyName = "StrQ_st_ls_IzvanSezone";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.FillWeight = 70F;
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.HeaderText = "Q<sub> st,ls</sub>";
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.Name = "strQstlsIzvanSezoneDataGridViewTextBoxColumn";
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.ReadOnly = true;
            this.strQstlsIzvanSezoneDataGridViewTextBoxColumn.ToolTipText = "Gubici topline kroz ovojnicu spremnika [kWh]";
            // 
            // strQstrblUnutarSezoneDataGridViewTextBoxColumn
            // 
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.DataPropertyName = "StrQ_st_rbl_UnutarSezone";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.FillWeight = 70F;
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.HeaderText = "Q<sub> st,rbl</sub>";
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.Name = "strQstrblUnutarSezoneDataGridViewTextBoxColumn";
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.ReadOnly = true;
            this.strQstrblUnutarSezoneDataGridViewTextBoxColumn.ToolTipText = "Iskoristivi gubici topline kroz ovojnicu spremnika [kWh]";
            // 
            // FrmPodsustavSpremnikaHladjenje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 550);
            this.Controls.Add(this.dgvPodsustaviSpremnika);
            this.Controls.Add(this.lblPodaci);
            this.Name = "FrmPodsustavSpremnikaHladjenje";
            this.Text = "Podsustavi spremnika";
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            this.Controls.SetChildIndex(this.dgvPodsustaviSpremnika, 0);
            ((System.ComponentModel.ISupportInitialize)(this.podsustavSpremnikaCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodsustaviSpremnika)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource podsustavSpremnikaCollectionBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn strZonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label lblPodaci;
        private SharedUI.comDataGridView dgvPodsustaviSpremnika;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strVstDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strKoeficijentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQstlsUnutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQstlsIzvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQstrblUnutarSezoneDataGridViewTextBoxColumn;
    }
}
