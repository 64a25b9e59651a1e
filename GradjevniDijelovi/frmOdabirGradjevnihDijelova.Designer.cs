namespace GradjevniDijelovi
{
    partial class frmOdabirGradjevnihDijelova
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
            this.dgvPredlozakGradjevniDijelovi = new SharedUI.comDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazivDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.predlozakGradjevniDijeloviCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvVrstaPredlozaka = new SharedUI.comDataGridView();
            this.colVrstaPredlozaka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOdaberi = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.btnObrisi = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPredlozakGradjevniDijelovi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.predlozakGradjevniDijeloviCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVrstaPredlozaka)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(180, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(99, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(18, 515);
            // 
            // dgvPredlozakGradjevniDijelovi
            // 
            this.dgvPredlozakGradjevniDijelovi.AllowUserToAddRows = false;
            this.dgvPredlozakGradjevniDijelovi.AllowUserToDeleteRows = false;
            this.dgvPredlozakGradjevniDijelovi.AllowUserToResizeRows = false;
            this.dgvPredlozakGradjevniDijelovi.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvPredlozakGradjevniDijelovi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPredlozakGradjevniDijelovi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvPredlozakGradjevniDijelovi.AutoGenerateColumns = false;
            this.dgvPredlozakGradjevniDijelovi.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvPredlozakGradjevniDijelovi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPredlozakGradjevniDijelovi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nazivDataGridViewTextBoxColumn,
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn,
            this.strTi,
            this.strAgdDataGridViewTextBoxColumn});
            this.dgvPredlozakGradjevniDijelovi.DataSource = this.predlozakGradjevniDijeloviCollectionBindingSource;
            this.dgvPredlozakGradjevniDijelovi.EmptyMessage = "Za aktivnu zonu nema dodanih predložaka građevnih dijelova";
            this.dgvPredlozakGradjevniDijelovi.EnableHeadersVisualStyles = false;
            this.dgvPredlozakGradjevniDijelovi.Location = new System.Drawing.Point(18, 147);
            this.dgvPredlozakGradjevniDijelovi.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPredlozakGradjevniDijelovi.MultiSelect = false;
            this.dgvPredlozakGradjevniDijelovi.Name = "dgvPredlozakGradjevniDijelovi";
            this.dgvPredlozakGradjevniDijelovi.RowHeadersVisible = false;
            this.dgvPredlozakGradjevniDijelovi.RowTemplate.Height = 18;
            this.dgvPredlozakGradjevniDijelovi.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPredlozakGradjevniDijelovi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPredlozakGradjevniDijelovi.Size = new System.Drawing.Size(677, 359);
            this.dgvPredlozakGradjevniDijelovi.TabIndex = 126;
            this.dgvPredlozakGradjevniDijelovi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPredlozakGradjevniDijelovi_CellClick);
            this.dgvPredlozakGradjevniDijelovi.SelectionChanged += new System.EventHandler(this.dgvPredlozakGradjevniDijelovi_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.idDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.idDataGridViewTextBoxColumn.ToolTipText = "Identifikacijski broj predloška građevnog dijela.";
            this.idDataGridViewTextBoxColumn.Width = 30;
            // 
            // nazivDataGridViewTextBoxColumn
            // 
            this.nazivDataGridViewTextBoxColumn.DataPropertyName = "Naziv";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.nazivDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.nazivDataGridViewTextBoxColumn.HeaderText = "Naziv";
            this.nazivDataGridViewTextBoxColumn.Name = "nazivDataGridViewTextBoxColumn";
            this.nazivDataGridViewTextBoxColumn.ReadOnly = true;
            this.nazivDataGridViewTextBoxColumn.ToolTipText = "Naziv predloška građevnog dijela.";
            this.nazivDataGridViewTextBoxColumn.Width = 350;
            // 
            // strVrstaGradjevnogDijelaDataGridViewTextBoxColumn
            // 
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.DataPropertyName = "strVrstaGradjevnogDijela";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.HeaderText = "Vrsta";
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.Name = "strVrstaGradjevnogDijelaDataGridViewTextBoxColumn";
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.ReadOnly = true;
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.ToolTipText = "Vrsta građevnog dijela.";
            // 
            // strTi
            // 
            this.strTi.DataPropertyName = "strTi";
            this.strTi.HeaderText = "Ti";
            this.strTi.Name = "strTi";
            this.strTi.ReadOnly = true;
            this.strTi.ToolTipText = "Temperatura građevnog dijela.";
            this.strTi.Width = 85;
            // 
            // strAgdDataGridViewTextBoxColumn
            // 
            this.strAgdDataGridViewTextBoxColumn.DataPropertyName = "strAgd";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.strAgdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strAgdDataGridViewTextBoxColumn.HeaderText = "Agd";
            this.strAgdDataGridViewTextBoxColumn.Name = "strAgdDataGridViewTextBoxColumn";
            this.strAgdDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdDataGridViewTextBoxColumn.ToolTipText = "Ukupna površina građevnog dijela.";
            this.strAgdDataGridViewTextBoxColumn.Width = 85;
            // 
            // predlozakGradjevniDijeloviCollectionBindingSource
            // 
            this.predlozakGradjevniDijeloviCollectionBindingSource.DataSource = typeof(Proracuni.GradjevniDijelovi.PredlozakGradjevniDioCollection);
            // 
            // lblPodaci
            // 
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(15, 129);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(168, 13);
            this.lblPodaci.TabIndex = 125;
            this.lblPodaci.Text = "Predlošci građevnih dijelova";
            // 
            // dgvVrstaPredlozaka
            // 
            this.dgvVrstaPredlozaka.AllowUserToAddRows = false;
            this.dgvVrstaPredlozaka.AllowUserToDeleteRows = false;
            this.dgvVrstaPredlozaka.AllowUserToResizeRows = false;
            this.dgvVrstaPredlozaka.AlternateColors = true;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvVrstaPredlozaka.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvVrstaPredlozaka.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvVrstaPredlozaka.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVrstaPredlozaka.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVrstaPredlozaka});
            this.dgvVrstaPredlozaka.EmptyMessage = "Za aktivnu zonu nema dodanih predložaka građevnih dijelova";
            this.dgvVrstaPredlozaka.EnableHeadersVisualStyles = false;
            this.dgvVrstaPredlozaka.Location = new System.Drawing.Point(18, 37);
            this.dgvVrstaPredlozaka.Margin = new System.Windows.Forms.Padding(0);
            this.dgvVrstaPredlozaka.MultiSelect = false;
            this.dgvVrstaPredlozaka.Name = "dgvVrstaPredlozaka";
            this.dgvVrstaPredlozaka.RowHeadersVisible = false;
            this.dgvVrstaPredlozaka.RowTemplate.Height = 18;
            this.dgvVrstaPredlozaka.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVrstaPredlozaka.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVrstaPredlozaka.Size = new System.Drawing.Size(677, 82);
            this.dgvVrstaPredlozaka.TabIndex = 127;
            this.dgvVrstaPredlozaka.SelectionChanged += new System.EventHandler(this.dgvVrstaPredlozaka_SelectionChanged);
            // 
            // colVrstaPredlozaka
            // 
            this.colVrstaPredlozaka.HeaderText = "Vrsta predložaka";
            this.colVrstaPredlozaka.Name = "colVrstaPredlozaka";
            this.colVrstaPredlozaka.Width = 650;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(15, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "Vrste predložaka";
            // 
            // btnOdaberi
            // 
            this.btnOdaberi.Location = new System.Drawing.Point(392, 515);
            this.btnOdaberi.Name = "btnOdaberi";
            this.btnOdaberi.Size = new System.Drawing.Size(97, 23);
            this.btnOdaberi.TabIndex = 129;
            this.btnOdaberi.Text = "Odaberi";
            this.btnOdaberi.UseVisualStyleBackColor = true;
            this.btnOdaberi.Click += new System.EventHandler(this.btnOdaberi_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(598, 515);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(97, 23);
            this.btnZatvori.TabIndex = 130;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // btnObrisi
            // 
            this.btnObrisi.Location = new System.Drawing.Point(495, 515);
            this.btnObrisi.Name = "btnObrisi";
            this.btnObrisi.Size = new System.Drawing.Size(97, 23);
            this.btnObrisi.TabIndex = 131;
            this.btnObrisi.Text = "Obriši";
            this.btnObrisi.UseVisualStyleBackColor = true;
            this.btnObrisi.Click += new System.EventHandler(this.btnObrisi_Click);
            // 
            // frmOdabirGradjevnihDijelova
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 550);
            this.Controls.Add(this.btnObrisi);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.btnOdaberi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvVrstaPredlozaka);
            this.Controls.Add(this.dgvPredlozakGradjevniDijelovi);
            this.Controls.Add(this.lblPodaci);
            this.HelpKeyword = "PredlosciGradjevnihDijelova";
            this.HelpKeywordLink = "definiranje-gradjevnih-dijelova.html";
            this.Name = "frmOdabirGradjevnihDijelova";
            this.Text = "Odabir predloška građevnog dijela";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOdabirGradjevnihDijelova_FormClosing);
            this.Load += new System.EventHandler(this.frmOdabirGradjevnihDijelova_Load);
            this.VisibleChanged += new System.EventHandler(this.frmOdabirGradjevnihDijelova_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmOdabirGradjevnihDijelova_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.lblPodaci, 0);
            this.Controls.SetChildIndex(this.dgvPredlozakGradjevniDijelovi, 0);
            this.Controls.SetChildIndex(this.dgvVrstaPredlozaka, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnOdaberi, 0);
            this.Controls.SetChildIndex(this.btnZatvori, 0);
            this.Controls.SetChildIndex(this.btnObrisi, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPredlozakGradjevniDijelovi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.predlozakGradjevniDijeloviCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVrstaPredlozaka)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SharedUI.comDataGridView dgvPredlozakGradjevniDijelovi;
        private System.Windows.Forms.Label lblPodaci;
        private System.Windows.Forms.BindingSource predlozakGradjevniDijeloviCollectionBindingSource;
        private SharedUI.comDataGridView dgvVrstaPredlozaka;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOdaberi;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.Button btnObrisi;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strVrstaGradjevnogDijelaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTi;
        private System.Windows.Forms.DataGridViewTextBoxColumn strAgdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVrstaPredlozaka;
    }
}
