namespace ToplinskiGubici
{
    partial class frmOstaliToplinskiGubici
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
            this.dgvGubiciKrozGranice = new SharedUI.comDataGridView();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciKrozGranice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvGubiciKrozGranice
            // 
            this.dgvGubiciKrozGranice.AllowUserToAddRows = false;
            this.dgvGubiciKrozGranice.AllowUserToDeleteRows = false;
            this.dgvGubiciKrozGranice.AllowUserToResizeRows = false;
            this.dgvGubiciKrozGranice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGubiciKrozGranice.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvGubiciKrozGranice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGubiciKrozGranice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mjesec,
            this.Q,
            this.Mjesec1,
            this.Q1});
            this.dgvGubiciKrozGranice.EmptyMessage = "Nema podataka.";
            this.dgvGubiciKrozGranice.EnableHeadersVisualStyles = false;
            this.dgvGubiciKrozGranice.Location = new System.Drawing.Point(12, 9);
            this.dgvGubiciKrozGranice.Margin = new System.Windows.Forms.Padding(0);
            this.dgvGubiciKrozGranice.MultiSelect = false;
            this.dgvGubiciKrozGranice.Name = "dgvGubiciKrozGranice";
            this.dgvGubiciKrozGranice.ReadOnly = true;
            this.dgvGubiciKrozGranice.RowHeadersVisible = false;
            this.dgvGubiciKrozGranice.RowTemplate.Height = 18;
            this.dgvGubiciKrozGranice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGubiciKrozGranice.Size = new System.Drawing.Size(839, 621);
            this.dgvGubiciKrozGranice.TabIndex = 0;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // Q
            // 
            this.Q.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q.DefaultCellStyle = dataGridViewCellStyle1;
            this.Q.HeaderText = "Q<sub>l</sub> [MJ]";
            this.Q.Name = "Q";
            this.Q.ReadOnly = true;
            // 
            // Mjesec1
            // 
            this.Mjesec1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Mjesec1.HeaderText = "Mjesec";
            this.Mjesec1.Name = "Mjesec1";
            this.Mjesec1.ReadOnly = true;
            // 
            // Q1
            // 
            this.Q1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Q1.HeaderText = "Q<sub>l</sub> [MJ]";
            this.Q1.Name = "Q1";
            this.Q1.ReadOnly = true;
            // 
            // frmOstaliToplinskiGubici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 677);
            this.Controls.Add(this.dgvGubiciKrozGranice);
            this.HelpKeyword = "ToplinskiGubici";
            this.HelpKeywordLink = "toplinski-gubici.html";
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmOstaliToplinskiGubici";
            this.Text = "Ostali gubici topline";
            this.Load += new System.EventHandler(this.frmToplinskiGubiciTablica_Load);
            this.VisibleChanged += new System.EventHandler(this.frmToplinskiGubiciTablica_VisibleChanged);
            this.Controls.SetChildIndex(this.dgvGubiciKrozGranice, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciKrozGranice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SharedUI.comDataGridView dgvGubiciKrozGranice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q1;
    }
}
