namespace ToplinskiDobici {
    partial class FrmUnutarnjiDobici {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvUnutarnjiDobici = new SharedUI.comDataGridView();
            this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnutarnjiDobici)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(797, 908);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(716, 908);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(635, 908);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // dgvUnutarnjiDobici
            // 
            this.dgvUnutarnjiDobici.AllowUserToAddRows = false;
            this.dgvUnutarnjiDobici.AllowUserToDeleteRows = false;
            this.dgvUnutarnjiDobici.AllowUserToResizeRows = false;
            this.dgvUnutarnjiDobici.AlternateColors = true;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvUnutarnjiDobici.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.dgvUnutarnjiDobici.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvUnutarnjiDobici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnutarnjiDobici.ColumnHeadersVisible = false;
            this.dgvUnutarnjiDobici.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Label,
            this.Data,
            this.Col});
            this.dgvUnutarnjiDobici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnutarnjiDobici.EmptyMessage = "Nema podataka!";
            this.dgvUnutarnjiDobici.EnableHeadersVisualStyles = false;
            this.dgvUnutarnjiDobici.Location = new System.Drawing.Point(0, 0);
            this.dgvUnutarnjiDobici.Margin = new System.Windows.Forms.Padding(0);
            this.dgvUnutarnjiDobici.MultiSelect = false;
            this.dgvUnutarnjiDobici.Name = "dgvUnutarnjiDobici";
            this.dgvUnutarnjiDobici.ReadOnly = true;
            this.dgvUnutarnjiDobici.RowHeadersVisible = false;
            this.dgvUnutarnjiDobici.RowTemplate.Height = 18;
            this.dgvUnutarnjiDobici.RowTemplate.ReadOnly = true;
            this.dgvUnutarnjiDobici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnutarnjiDobici.Size = new System.Drawing.Size(746, 634);
            this.dgvUnutarnjiDobici.TabIndex = 135;
            // 
            // Label
            // 
            this.Label.HeaderText = "Label";
            this.Label.Name = "Label";
            this.Label.ReadOnly = true;
            this.Label.Width = 200;
            // 
            // Data
            // 
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            // 
            // Col
            // 
            this.Col.HeaderText = "Col";
            this.Col.Name = "Col";
            this.Col.ReadOnly = true;
            // 
            // FrmUnutarnjiDobici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 634);
            this.Controls.Add(this.dgvUnutarnjiDobici);
            this.HelpKeyword = "ToplinskiDobici";
            this.HelpKeywordLink = "toplinski-dobici.html";
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmUnutarnjiDobici";
            this.Text = "Unutarnji dobici";
            this.Load += new System.EventHandler(this.FrmUnutarnjiDobici_Load);
            this.Resize += new System.EventHandler(this.FrmUnutarnjiDobici_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvUnutarnjiDobici, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnutarnjiDobici)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SharedUI.comDataGridView dgvUnutarnjiDobici;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col;
    }
}
