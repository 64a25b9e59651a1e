namespace SustavRasvjete
{
    partial class FrmSustavRasvjete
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
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvSustavRasvjete = new SharedUI.comDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strLENI_Vrijednost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_t = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strE_L = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strE_prim_L = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustavRasvjete)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(747, 515);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(4);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(666, 515);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(585, 515);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(4);
            // 
            // lblPodaci
            // 
            this.lblPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(11, 9);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(95, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Sustav rasvjete";
            // 
            // dgvSustavRasvjete
            // 
            this.dgvSustavRasvjete.AllowUserToAddRows = false;
            this.dgvSustavRasvjete.AllowUserToDeleteRows = false;
            this.dgvSustavRasvjete.AllowUserToResizeRows = false;
            this.dgvSustavRasvjete.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvSustavRasvjete.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSustavRasvjete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSustavRasvjete.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSustavRasvjete.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvSustavRasvjete.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSustavRasvjete.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Naziv,
            this.strA,
            this.strLENI_Vrijednost,
            this.W_t,
            this.strE_L,
            this.strE_prim_L});
            this.dgvSustavRasvjete.EmptyMessage = "Za aktivnu zonu nema definiranog sustava rasvjete";
            this.dgvSustavRasvjete.EnableHeadersVisualStyles = false;
            this.dgvSustavRasvjete.Location = new System.Drawing.Point(9, 27);
            this.dgvSustavRasvjete.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSustavRasvjete.MultiSelect = false;
            this.dgvSustavRasvjete.Name = "dgvSustavRasvjete";
            this.dgvSustavRasvjete.ReadOnly = true;
            this.dgvSustavRasvjete.RowHeadersVisible = false;
            this.dgvSustavRasvjete.RowTemplate.Height = 18;
            this.dgvSustavRasvjete.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSustavRasvjete.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSustavRasvjete.Size = new System.Drawing.Size(755, 307);
            this.dgvSustavRasvjete.TabIndex = 124;
            this.dgvSustavRasvjete.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSustavRasvjete_CellClick);
            this.dgvSustavRasvjete.SelectionChanged += new System.EventHandler(this.dgvSustavRasvjete_SelectionChanged);
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Id.FillWeight = 40F;
            this.Id.HeaderText = "#";
            this.Id.MinimumWidth = 30;
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // Naziv
            // 
            this.Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Naziv.FillWeight = 200F;
            this.Naziv.HeaderText = "Naziv";
            this.Naziv.MinimumWidth = 80;
            this.Naziv.Name = "Naziv";
            this.Naziv.ReadOnly = true;
            // 
            // strA
            // 
            this.strA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strA.DataPropertyName = "strA";
            this.strA.FillWeight = 120F;
            this.strA.HeaderText = "Površina [m<sup>2</sup>]";
            this.strA.MinimumWidth = 80;
            this.strA.Name = "strA";
            this.strA.ReadOnly = true;
            // 
            // strLENI_Vrijednost
            // 
            this.strLENI_Vrijednost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strLENI_Vrijednost.DataPropertyName = "strLENI_vrijednost";
            this.strLENI_Vrijednost.FillWeight = 120F;
            this.strLENI_Vrijednost.HeaderText = "LENI [kWh/m<sup>2</sup>]";
            this.strLENI_Vrijednost.MinimumWidth = 80;
            this.strLENI_Vrijednost.Name = "strLENI_Vrijednost";
            this.strLENI_Vrijednost.ReadOnly = true;
            this.strLENI_Vrijednost.ToolTipText = "Energijski numerički indikator rasvjete";
            // 
            // W_t
            // 
            this.W_t.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.W_t.FillWeight = 120F;
            this.W_t.HeaderText = "W<sub>t</sub> [kWh]";
            this.W_t.MinimumWidth = 80;
            this.W_t.Name = "W_t";
            this.W_t.ReadOnly = true;
            this.W_t.ToolTipText = "Ukupna energija potrebna za rasvjetu [kWh]";
            // 
            // strE_L
            // 
            this.strE_L.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strE_L.DataPropertyName = "strE_L";
            this.strE_L.FillWeight = 120F;
            this.strE_L.HeaderText = "E<sub>L</sub> [kWh]";
            this.strE_L.MinimumWidth = 80;
            this.strE_L.Name = "strE_L";
            this.strE_L.ReadOnly = true;
            // 
            // strE_prim_L
            // 
            this.strE_prim_L.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strE_prim_L.DataPropertyName = "strE_prim_L";
            this.strE_prim_L.FillWeight = 120F;
            this.strE_prim_L.HeaderText = "E<sub>prim,L</sub> [kWh]";
            this.strE_prim_L.MinimumWidth = 80;
            this.strE_prim_L.Name = "strE_prim_L";
            this.strE_prim_L.ReadOnly = true;
            // 
            // FrmSustavRasvjete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 550);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvSustavRasvjete);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSustavRasvjete";
            this.Text = "Sustav rasvjete";
            this.Controls.SetChildIndex(this.dgvSustavRasvjete, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSustavRasvjete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblPodaci;
        private SharedUI.comDataGridView dgvSustavRasvjete;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Naziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn strA;
        private System.Windows.Forms.DataGridViewTextBoxColumn strLENI_Vrijednost;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_t;
        private System.Windows.Forms.DataGridViewTextBoxColumn strE_L;
        private System.Windows.Forms.DataGridViewTextBoxColumn strE_prim_L;
    }
}
