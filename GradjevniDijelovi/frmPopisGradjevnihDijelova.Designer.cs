namespace GradjevniDijelovi
{
  partial class frmPopisGradjevnihDijelova
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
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
      this.lblPodaci = new System.Windows.Forms.Label();
      this.dgvSlojevi = new SharedUI.comDataGridView();
      this.strRedniBrojDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strMaterijalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strDebljinaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SlojZadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
      this.slojeviCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.lblSlojevi = new System.Windows.Forms.Label();
      this.dgvGradjevniDijelovi = new SharedUI.comDataGridView();
      this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.nazivDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strAgdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.proracunUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ProracunMaxU = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.IzracunatiFRsi = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.DozvoljeniFRsi = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Zadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
      this.gradjevniDijeloviCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      ((System.ComponentModel.ISupportInitialize)(this.dgvSlojevi)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.slojeviCollectionBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvGradjevniDijelovi)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gradjevniDijeloviCollectionBindingSource)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnFinish
      // 
      this.btnFinish.Location = new System.Drawing.Point(523, 615);
      // 
      // btnNext
      // 
      this.btnNext.Location = new System.Drawing.Point(442, 615);
      // 
      // btnPrevious
      // 
      this.btnPrevious.Location = new System.Drawing.Point(361, 615);
      // 
      // lblPodaci
      // 
      this.lblPodaci.AutoSize = true;
      this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblPodaci.Location = new System.Drawing.Point(12, 10);
      this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
      this.lblPodaci.Name = "lblPodaci";
      this.lblPodaci.Size = new System.Drawing.Size(103, 13);
      this.lblPodaci.TabIndex = 120;
      this.lblPodaci.Text = "Građevni dijelovi";
      // 
      // dgvSlojevi
      // 
      this.dgvSlojevi.AllowUserToAddRows = false;
      this.dgvSlojevi.AllowUserToDeleteRows = false;
      this.dgvSlojevi.AllowUserToResizeRows = false;
      this.dgvSlojevi.AlternateColors = true;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      this.dgvSlojevi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvSlojevi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.dgvSlojevi.AutoGenerateColumns = false;
      this.dgvSlojevi.BackgroundColor = System.Drawing.Color.LightGray;
      this.dgvSlojevi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvSlojevi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.strRedniBrojDataGridViewTextBoxColumn,
            this.strMaterijalDataGridViewTextBoxColumn,
            this.strDebljinaDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.SlojZadovoljava});
      this.dgvSlojevi.DataSource = this.slojeviCollectionBindingSource;
      this.dgvSlojevi.EmptyMessage = "Odabrani građevni dio nema dodanih slojeva!";
      this.dgvSlojevi.EnableHeadersVisualStyles = false;
      this.dgvSlojevi.Location = new System.Drawing.Point(9, 37);
      this.dgvSlojevi.Margin = new System.Windows.Forms.Padding(0);
      this.dgvSlojevi.MultiSelect = false;
      this.dgvSlojevi.Name = "dgvSlojevi";
      this.dgvSlojevi.RowHeadersVisible = false;
      this.dgvSlojevi.RowTemplate.Height = 18;
      this.dgvSlojevi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvSlojevi.Size = new System.Drawing.Size(693, 201);
      this.dgvSlojevi.TabIndex = 118;
      this.dgvSlojevi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlojevi_CellClick);
      this.dgvSlojevi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlojevi_CellDoubleClick);
      this.dgvSlojevi.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSlojevi_CellMouseDoubleClick);
      this.dgvSlojevi.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSlojevi_DataError);
      this.dgvSlojevi.SelectionChanged += new System.EventHandler(this.dgvSlojevi_SelectionChanged);
      // 
      // strRedniBrojDataGridViewTextBoxColumn
      // 
      this.strRedniBrojDataGridViewTextBoxColumn.DataPropertyName = "strRedniBroj";
      this.strRedniBrojDataGridViewTextBoxColumn.FillWeight = 29.19708F;
      this.strRedniBrojDataGridViewTextBoxColumn.HeaderText = "Rbr.";
      this.strRedniBrojDataGridViewTextBoxColumn.MinimumWidth = 30;
      this.strRedniBrojDataGridViewTextBoxColumn.Name = "strRedniBrojDataGridViewTextBoxColumn";
      this.strRedniBrojDataGridViewTextBoxColumn.Width = 30;
      // 
      // strMaterijalDataGridViewTextBoxColumn
      // 
      this.strMaterijalDataGridViewTextBoxColumn.DataPropertyName = "strMaterijal";
      this.strMaterijalDataGridViewTextBoxColumn.FillWeight = 186.1564F;
      this.strMaterijalDataGridViewTextBoxColumn.HeaderText = "Materijal";
      this.strMaterijalDataGridViewTextBoxColumn.MinimumWidth = 200;
      this.strMaterijalDataGridViewTextBoxColumn.Name = "strMaterijalDataGridViewTextBoxColumn";
      this.strMaterijalDataGridViewTextBoxColumn.ReadOnly = true;
      this.strMaterijalDataGridViewTextBoxColumn.Width = 360;
      // 
      // strDebljinaDataGridViewTextBoxColumn1
      // 
      this.strDebljinaDataGridViewTextBoxColumn1.DataPropertyName = "strDebljina";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strDebljinaDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
      this.strDebljinaDataGridViewTextBoxColumn1.FillWeight = 84.16444F;
      this.strDebljinaDataGridViewTextBoxColumn1.HeaderText = "Debljina";
      this.strDebljinaDataGridViewTextBoxColumn1.MinimumWidth = 60;
      this.strDebljinaDataGridViewTextBoxColumn1.Name = "strDebljinaDataGridViewTextBoxColumn1";
      this.strDebljinaDataGridViewTextBoxColumn1.ReadOnly = true;
      this.strDebljinaDataGridViewTextBoxColumn1.Width = 130;
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.DataPropertyName = "strR";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
      this.dataGridViewTextBoxColumn1.FillWeight = 100.482F;
      this.dataGridViewTextBoxColumn1.HeaderText = "R";
      this.dataGridViewTextBoxColumn1.MinimumWidth = 60;
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      this.dataGridViewTextBoxColumn1.Width = 130;
      // 
      // SlojZadovoljava
      // 
      this.SlojZadovoljava.HeaderText = "";
      this.SlojZadovoljava.MinimumWidth = 20;
      this.SlojZadovoljava.Name = "SlojZadovoljava";
      this.SlojZadovoljava.ReadOnly = true;
      this.SlojZadovoljava.Width = 40;
      // 
      // slojeviCollectionBindingSource
      // 
      this.slojeviCollectionBindingSource.DataSource = typeof(Proracuni.GradjevniDijelovi.SlojCollection);
      // 
      // lblSlojevi
      // 
      this.lblSlojevi.AutoSize = true;
      this.lblSlojevi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblSlojevi.Location = new System.Drawing.Point(12, 19);
      this.lblSlojevi.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
      this.lblSlojevi.Name = "lblSlojevi";
      this.lblSlojevi.Size = new System.Drawing.Size(45, 13);
      this.lblSlojevi.TabIndex = 121;
      this.lblSlojevi.Text = "Slojevi";
      // 
      // dgvGradjevniDijelovi
      // 
      this.dgvGradjevniDijelovi.AllowUserToAddRows = false;
      this.dgvGradjevniDijelovi.AllowUserToDeleteRows = false;
      this.dgvGradjevniDijelovi.AllowUserToResizeRows = false;
      this.dgvGradjevniDijelovi.AlternateColors = true;
      dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      this.dgvGradjevniDijelovi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
      this.dgvGradjevniDijelovi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.dgvGradjevniDijelovi.AutoGenerateColumns = false;
      this.dgvGradjevniDijelovi.BackgroundColor = System.Drawing.Color.LightGray;
      this.dgvGradjevniDijelovi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvGradjevniDijelovi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nazivDataGridViewTextBoxColumn,
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn,
            this.strAgdDataGridViewTextBoxColumn,
            this.proracunUDataGridViewTextBoxColumn,
            this.ProracunMaxU,
            this.IzracunatiFRsi,
            this.DozvoljeniFRsi,
            this.Zadovoljava});
      this.dgvGradjevniDijelovi.DataSource = this.gradjevniDijeloviCollectionBindingSource;
      this.dgvGradjevniDijelovi.EmptyMessage = "Za aktivnu zonu nema dodanih građevnih dijelova";
      this.dgvGradjevniDijelovi.EnableHeadersVisualStyles = false;
      this.dgvGradjevniDijelovi.Location = new System.Drawing.Point(9, 28);
      this.dgvGradjevniDijelovi.Margin = new System.Windows.Forms.Padding(0);
      this.dgvGradjevniDijelovi.MultiSelect = false;
      this.dgvGradjevniDijelovi.Name = "dgvGradjevniDijelovi";
      this.dgvGradjevniDijelovi.RowHeadersVisible = false;
      this.dgvGradjevniDijelovi.RowTemplate.Height = 18;
      this.dgvGradjevniDijelovi.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvGradjevniDijelovi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvGradjevniDijelovi.Size = new System.Drawing.Size(693, 255);
      this.dgvGradjevniDijelovi.TabIndex = 124;
      this.dgvGradjevniDijelovi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGradjevniDijelovi_CellClick);
      this.dgvGradjevniDijelovi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGradjevniDijelovi_CellDoubleClick);
      this.dgvGradjevniDijelovi.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvGradjevniDijelovi_DataError);
      this.dgvGradjevniDijelovi.SelectionChanged += new System.EventHandler(this.dgvGradjevniDijelovi_SelectionChanged);
      // 
      // idDataGridViewTextBoxColumn
      // 
      this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.idDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
      this.idDataGridViewTextBoxColumn.HeaderText = "#";
      this.idDataGridViewTextBoxColumn.MinimumWidth = 30;
      this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
      this.idDataGridViewTextBoxColumn.ReadOnly = true;
      this.idDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.idDataGridViewTextBoxColumn.ToolTipText = "Identifikacijski broj građevnog dijela.";
      this.idDataGridViewTextBoxColumn.Width = 30;
      // 
      // nazivDataGridViewTextBoxColumn
      // 
      this.nazivDataGridViewTextBoxColumn.DataPropertyName = "Naziv";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.nazivDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
      this.nazivDataGridViewTextBoxColumn.HeaderText = "Naziv";
      this.nazivDataGridViewTextBoxColumn.MinimumWidth = 120;
      this.nazivDataGridViewTextBoxColumn.Name = "nazivDataGridViewTextBoxColumn";
      this.nazivDataGridViewTextBoxColumn.ReadOnly = true;
      this.nazivDataGridViewTextBoxColumn.ToolTipText = "Naziv građevnog dijela.";
      this.nazivDataGridViewTextBoxColumn.Width = 150;
      // 
      // strVrstaGradjevnogDijelaDataGridViewTextBoxColumn
      // 
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.DataPropertyName = "strVrstaGradjevnogDijela";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.HeaderText = "Vrsta";
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.MinimumWidth = 150;
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.Name = "strVrstaGradjevnogDijelaDataGridViewTextBoxColumn";
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.ReadOnly = true;
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.ToolTipText = "Vrsta građevnog dijela.";
      this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.Width = 170;
      // 
      // strAgdDataGridViewTextBoxColumn
      // 
      this.strAgdDataGridViewTextBoxColumn.DataPropertyName = "strAgd";
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strAgdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
      this.strAgdDataGridViewTextBoxColumn.HeaderText = "Agd";
      this.strAgdDataGridViewTextBoxColumn.MinimumWidth = 50;
      this.strAgdDataGridViewTextBoxColumn.Name = "strAgdDataGridViewTextBoxColumn";
      this.strAgdDataGridViewTextBoxColumn.ReadOnly = true;
      this.strAgdDataGridViewTextBoxColumn.ToolTipText = "Ukupna površina građevnog dijela.";
      this.strAgdDataGridViewTextBoxColumn.Width = 60;
      // 
      // proracunUDataGridViewTextBoxColumn
      // 
      this.proracunUDataGridViewTextBoxColumn.DataPropertyName = "ProracunU";
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.proracunUDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
      this.proracunUDataGridViewTextBoxColumn.HeaderText = "U";
      this.proracunUDataGridViewTextBoxColumn.MinimumWidth = 50;
      this.proracunUDataGridViewTextBoxColumn.Name = "proracunUDataGridViewTextBoxColumn";
      this.proracunUDataGridViewTextBoxColumn.ReadOnly = true;
      this.proracunUDataGridViewTextBoxColumn.ToolTipText = "Koeficijent prolaska topline - U.";
      this.proracunUDataGridViewTextBoxColumn.Width = 60;
      // 
      // ProracunMaxU
      // 
      this.ProracunMaxU.DataPropertyName = "ProracunMaxU";
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.ProracunMaxU.DefaultCellStyle = dataGridViewCellStyle10;
      this.ProracunMaxU.HeaderText = "U(max)";
      this.ProracunMaxU.MinimumWidth = 50;
      this.ProracunMaxU.Name = "ProracunMaxU";
      this.ProracunMaxU.ReadOnly = true;
      this.ProracunMaxU.Width = 60;
      // 
      // IzracunatiFRsi
      // 
      this.IzracunatiFRsi.DataPropertyName = "IzracunatiFRsi";
      dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle11.NullValue = "-";
      this.IzracunatiFRsi.DefaultCellStyle = dataGridViewCellStyle11;
      this.IzracunatiFRsi.HeaderText = "fRsi";
      this.IzracunatiFRsi.MinimumWidth = 50;
      this.IzracunatiFRsi.Name = "IzracunatiFRsi";
      this.IzracunatiFRsi.ReadOnly = true;
      this.IzracunatiFRsi.Width = 60;
      // 
      // DozvoljeniFRsi
      // 
      this.DozvoljeniFRsi.DataPropertyName = "DozvoljeniFRsi";
      dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle12.NullValue = "-";
      this.DozvoljeniFRsi.DefaultCellStyle = dataGridViewCellStyle12;
      this.DozvoljeniFRsi.HeaderText = "fRsi(max)";
      this.DozvoljeniFRsi.MinimumWidth = 50;
      this.DozvoljeniFRsi.Name = "DozvoljeniFRsi";
      this.DozvoljeniFRsi.ReadOnly = true;
      this.DozvoljeniFRsi.Width = 60;
      // 
      // Zadovoljava
      // 
      this.Zadovoljava.HeaderText = "";
      this.Zadovoljava.MinimumWidth = 20;
      this.Zadovoljava.Name = "Zadovoljava";
      this.Zadovoljava.ReadOnly = true;
      this.Zadovoljava.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Zadovoljava.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.Zadovoljava.Width = 40;
      // 
      // gradjevniDijeloviCollectionBindingSource
      // 
      this.gradjevniDijeloviCollectionBindingSource.DataSource = typeof(Proracuni.GradjevniDijelovi.GradjevniDioCollection);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.AutoScroll = true;
      this.splitContainer1.Panel1.Controls.Add(this.lblPodaci);
      this.splitContainer1.Panel1.Controls.Add(this.dgvGradjevniDijelovi);
      this.splitContainer1.Panel1MinSize = 60;
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.AutoScroll = true;
      this.splitContainer1.Panel2.Controls.Add(this.dgvSlojevi);
      this.splitContainer1.Panel2.Controls.Add(this.lblSlojevi);
      this.splitContainer1.Panel2MinSize = 60;
      this.splitContainer1.Size = new System.Drawing.Size(713, 525);
      this.splitContainer1.SplitterDistance = 283;
      this.splitContainer1.TabIndex = 126;
      // 
      // frmPopisGradjevnihDijelova
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(713, 525);
      this.Controls.Add(this.splitContainer1);
      this.HelpKeyword = "DefiniranjeGradjevnihDijelova";
      this.HelpKeywordLink = "definiranje-gradjevnih-dijelova.html";
      this.Name = "frmPopisGradjevnihDijelova";
      this.Text = "Popis građevnih dijelova";
      this.Load += new System.EventHandler(this.frmPopisGradjevnihDijelova_Load);
      this.VisibleChanged += new System.EventHandler(this.frmPopisGradjevnihDijelova_VisibleChanged);
      this.Resize += new System.EventHandler(this.frmPopisGradjevnihDijelova_Resize);
      this.Controls.SetChildIndex(this.splitContainer1, 0);
      this.Controls.SetChildIndex(this.btnFinish, 0);
      this.Controls.SetChildIndex(this.btnPrevious, 0);
      this.Controls.SetChildIndex(this.btnNext, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dgvSlojevi)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.slojeviCollectionBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvGradjevniDijelovi)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gradjevniDijeloviCollectionBindingSource)).EndInit();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.BindingSource gradjevniDijeloviCollectionBindingSource;
    private System.Windows.Forms.BindingSource slojeviCollectionBindingSource;
    private System.Windows.Forms.Label lblPodaci;
    private System.Windows.Forms.Label lblSlojevi;
    private SharedUI.comDataGridView dgvGradjevniDijelovi;
    private SharedUI.comDataGridView dgvSlojevi;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.DataGridViewTextBoxColumn strRedniBrojDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strMaterijalDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strDebljinaDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewImageColumn SlojZadovoljava;
    private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn nazivDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strVrstaGradjevnogDijelaDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strAgdDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn proracunUDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn ProracunMaxU;
    private System.Windows.Forms.DataGridViewTextBoxColumn IzracunatiFRsi;
    private System.Windows.Forms.DataGridViewTextBoxColumn DozvoljeniFRsi;
    private System.Windows.Forms.DataGridViewImageColumn Zadovoljava;
  }
}
