namespace ToplinskiGubici
{
    partial class frmToplinskiTransmisijskiGubici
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
            this.dgvTransmisijskiGubici = new SharedUI.comDataGridView();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_tr_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_tr_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmisijskiGubici)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTransmisijskiGubici
            // 
            this.dgvTransmisijskiGubici.AllowUserToAddRows = false;
            this.dgvTransmisijskiGubici.AllowUserToDeleteRows = false;
            this.dgvTransmisijskiGubici.AllowUserToResizeRows = false;
            this.dgvTransmisijskiGubici.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTransmisijskiGubici.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvTransmisijskiGubici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmisijskiGubici.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mjesec,
            this.H_tr_H,
            this.H_tr_C});
            this.dgvTransmisijskiGubici.EmptyMessage = "Nema podataka.";
            this.dgvTransmisijskiGubici.EnableHeadersVisualStyles = false;
            this.dgvTransmisijskiGubici.Location = new System.Drawing.Point(12, 9);
            this.dgvTransmisijskiGubici.Margin = new System.Windows.Forms.Padding(0);
            this.dgvTransmisijskiGubici.MultiSelect = false;
            this.dgvTransmisijskiGubici.Name = "dgvTransmisijskiGubici";
            this.dgvTransmisijskiGubici.ReadOnly = true;
            this.dgvTransmisijskiGubici.RowHeadersVisible = false;
            this.dgvTransmisijskiGubici.RowTemplate.Height = 18;
            this.dgvTransmisijskiGubici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransmisijskiGubici.Size = new System.Drawing.Size(839, 621);
            this.dgvTransmisijskiGubici.TabIndex = 0;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // H_tr_H
            // 
            this.H_tr_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_tr_H.DefaultCellStyle = dataGridViewCellStyle1;
            this.H_tr_H.HeaderText = "H<sub>Tr,H</sub> [W/K]";
            this.H_tr_H.Name = "H_tr_H";
            this.H_tr_H.ReadOnly = true;
            // 
            // H_tr_C
            // 
            this.H_tr_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.H_tr_C.DefaultCellStyle = dataGridViewCellStyle2;
            this.H_tr_C.HeaderText = "H<sub>Tr,C</sub> [W/K]";
            this.H_tr_C.Name = "H_tr_C";
            this.H_tr_C.ReadOnly = true;
            // 
            // frmToplinskiTransmisijskiGubici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 677);
            this.Controls.Add(this.dgvTransmisijskiGubici);
            this.HelpKeyword = "ToplinskiGubici";
            this.HelpKeywordLink = "toplinski-gubici.html";
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmToplinskiTransmisijskiGubici";
            this.Text = "Transmisijski gubici";
            this.Load += new System.EventHandler(this.frmToplinskiGubiciTablica_Load);
            this.VisibleChanged += new System.EventHandler(this.frmToplinskiGubiciTablica_VisibleChanged);
            this.Controls.SetChildIndex(this.dgvTransmisijskiGubici, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmisijskiGubici)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SharedUI.comDataGridView dgvTransmisijskiGubici;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_tr_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_tr_C;
    }
}
