namespace GradjevniDijelovi
{
    partial class frmKoseIzolacije
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _selectedSloj != null)
            {
                _selectedSloj.KoseIzolacije.ObjectAdded -= KoseIzolacije_ObjectAdded;
                _selectedSloj.KoseIzolacije.ObjectRemoved -= KoseIzolacije_ObjectRemoved;
                _selectedSloj.KoseIzolacije.ErrorsListChanged -= KoseIzolacije_ErrorsListChanged;
                _selectedSloj.ErrorsListChanged -= SelectedSloj_ErrorsListChanged;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvKoseIzolacije = new SharedUI.comDataGridView();
            this.kosaIzolacijaCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipKosineDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strMaterijalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDebljina1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDebljina2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDebljinaDdpDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strPovrsinaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKoseIzolacije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kosaIzolacijaCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(760, 692);
            this.btnFinish.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(679, 692);
            this.btnNext.Visible = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(598, 692);
            this.btnPrevious.Visible = false;
            // 
            // lblPodaci
            // 
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(12, 19);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(222, 13);
            this.lblPodaci.TabIndex = 123;
            this.lblPodaci.Text = "Definiranje tipova i parametara kosina";
            // 
            // dgvKoseIzolacije
            // 
            this.dgvKoseIzolacije.AllowUserToAddRows = false;
            this.dgvKoseIzolacije.AllowUserToDeleteRows = false;
            this.dgvKoseIzolacije.AllowUserToResizeRows = false;
            this.dgvKoseIzolacije.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvKoseIzolacije.AutoGenerateColumns = false;
            this.dgvKoseIzolacije.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvKoseIzolacije.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKoseIzolacije.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strTipKosineDataGridViewTextBoxColumn,
            this.strMaterijalDataGridViewTextBoxColumn,
            this.strDebljina1,
            this.strDebljina2,
            this.strDebljinaDdpDataGridViewTextBoxColumn,
            this.strPovrsinaDataGridViewTextBoxColumn,
            this.Zadovoljava});
            this.dgvKoseIzolacije.DataSource = this.kosaIzolacijaCollectionBindingSource;
            this.dgvKoseIzolacije.EmptyMessage = "Odabrani sloj nema izolacija u nagibu!";
            this.dgvKoseIzolacije.EnableHeadersVisualStyles = false;
            this.dgvKoseIzolacije.Location = new System.Drawing.Point(9, 37);
            this.dgvKoseIzolacije.Margin = new System.Windows.Forms.Padding(0);
            this.dgvKoseIzolacije.MultiSelect = false;
            this.dgvKoseIzolacije.Name = "dgvKoseIzolacije";
            this.dgvKoseIzolacije.RowHeadersVisible = false;
            this.dgvKoseIzolacije.RowTemplate.Height = 18;
            this.dgvKoseIzolacije.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKoseIzolacije.Size = new System.Drawing.Size(662, 366);
            this.dgvKoseIzolacije.TabIndex = 122;
            this.dgvKoseIzolacije.SelectionChanged += new System.EventHandler(this.dgvKoseIzolacije_SelectionChanged);
            // 
            // kosaIzolacijaCollectionBindingSource
            // 
            this.kosaIzolacijaCollectionBindingSource.DataSource = typeof(Proracuni.GradjevniDijelovi.KosaIzolacijaCollection);
            this.kosaIzolacijaCollectionBindingSource.PositionChanged += new System.EventHandler(this.kosaIzolacijaCollectionBindingSource_PositionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 40;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Width = 40;
            // 
            // strTipKosineDataGridViewTextBoxColumn
            // 
            this.strTipKosineDataGridViewTextBoxColumn.DataPropertyName = "strTipKosine";
            this.strTipKosineDataGridViewTextBoxColumn.HeaderText = "Tip kosine";
            this.strTipKosineDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.strTipKosineDataGridViewTextBoxColumn.Name = "strTipKosineDataGridViewTextBoxColumn";
            this.strTipKosineDataGridViewTextBoxColumn.ReadOnly = true;
            this.strTipKosineDataGridViewTextBoxColumn.Width = 200;
            // 
            // strMaterijalDataGridViewTextBoxColumn
            // 
            this.strMaterijalDataGridViewTextBoxColumn.DataPropertyName = "strMaterijal";
            this.strMaterijalDataGridViewTextBoxColumn.HeaderText = "Materijal";
            this.strMaterijalDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.strMaterijalDataGridViewTextBoxColumn.Name = "strMaterijalDataGridViewTextBoxColumn";
            this.strMaterijalDataGridViewTextBoxColumn.ReadOnly = true;
            this.strMaterijalDataGridViewTextBoxColumn.Width = 200;
            // 
            // strDebljina1
            // 
            this.strDebljina1.DataPropertyName = "strDebljina1";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strDebljina1.DefaultCellStyle = dataGridViewCellStyle1;
            this.strDebljina1.HeaderText = "d1";
            this.strDebljina1.Name = "strDebljina1";
            this.strDebljina1.ReadOnly = true;
            this.strDebljina1.Width = 40;
            // 
            // strDebljina2
            // 
            this.strDebljina2.DataPropertyName = "strDebljina2";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strDebljina2.DefaultCellStyle = dataGridViewCellStyle2;
            this.strDebljina2.HeaderText = "d2";
            this.strDebljina2.Name = "strDebljina2";
            this.strDebljina2.ReadOnly = true;
            this.strDebljina2.Width = 40;
            // 
            // strDebljinaDdpDataGridViewTextBoxColumn
            // 
            this.strDebljinaDdpDataGridViewTextBoxColumn.DataPropertyName = "strDebljinaDdp";
            this.strDebljinaDdpDataGridViewTextBoxColumn.HeaderText = "DDP";
            this.strDebljinaDdpDataGridViewTextBoxColumn.MinimumWidth = 40;
            this.strDebljinaDdpDataGridViewTextBoxColumn.Name = "strDebljinaDdpDataGridViewTextBoxColumn";
            this.strDebljinaDdpDataGridViewTextBoxColumn.ReadOnly = true;
            this.strDebljinaDdpDataGridViewTextBoxColumn.Width = 40;
            // 
            // strPovrsinaDataGridViewTextBoxColumn
            // 
            this.strPovrsinaDataGridViewTextBoxColumn.DataPropertyName = "strPovrsina";
            this.strPovrsinaDataGridViewTextBoxColumn.HeaderText = "A";
            this.strPovrsinaDataGridViewTextBoxColumn.MinimumWidth = 40;
            this.strPovrsinaDataGridViewTextBoxColumn.Name = "strPovrsinaDataGridViewTextBoxColumn";
            this.strPovrsinaDataGridViewTextBoxColumn.ReadOnly = true;
            this.strPovrsinaDataGridViewTextBoxColumn.Width = 40;
            // 
            // Zadovoljava
            // 
            this.Zadovoljava.HeaderText = "";
            this.Zadovoljava.MinimumWidth = 20;
            this.Zadovoljava.Name = "Zadovoljava";
            this.Zadovoljava.ReadOnly = true;
            this.Zadovoljava.Width = 40;
            // 
            // frmKoseIzolacije
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(712, 521);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.dgvKoseIzolacije);
            this.HelpKeyword = "DefiniranjeSlojeva";
            this.HelpKeywordLink = "definiranje-slojeva.html";
            this.Name = "frmKoseIzolacije";
            this.Text = "Izolacije u nagibu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKoseIzolacije_FormClosing);
            this.Load += new System.EventHandler(this.frmKoseIzolacije_Load);
            this.VisibleChanged += new System.EventHandler(this.frmKoseIzolacije_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmKoseIzolacije_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvKoseIzolacije, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKoseIzolacije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kosaIzolacijaCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SharedUI.comDataGridView dgvKoseIzolacije;
        private System.Windows.Forms.Label lblPodaci;
        public System.Windows.Forms.BindingSource kosaIzolacijaCollectionBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipKosineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strMaterijalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDebljina1;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDebljina2;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDebljinaDdpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strPovrsinaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn Zadovoljava;
    }
}
