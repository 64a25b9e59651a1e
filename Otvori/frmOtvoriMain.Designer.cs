namespace Otvori
{
    partial class frmOtvoriMain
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvOtvori = new SharedUI.comDataGridView();
            this.nazivOtvoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUg1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUg2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUw1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUw2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDeltaRKoef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strZbrojOtvora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUwDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
            this.otvoriCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtvori)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otvoriCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(956, 643);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(875, 643);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(794, 643);
            // 
            // dgvOtvori
            // 
            this.dgvOtvori.AllowUserToAddRows = false;
            this.dgvOtvori.AllowUserToDeleteRows = false;
            this.dgvOtvori.AllowUserToResizeRows = false;
            this.dgvOtvori.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvOtvori.AutoGenerateColumns = false;
            this.dgvOtvori.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvOtvori.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOtvori.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazivOtvoraDataGridViewTextBoxColumn,
            this.strUg1,
            this.strUg2,
            this.strUg,
            this.strUf,
            this.strUw1,
            this.strUw2,
            this.strDeltaRKoef,
            this.strZbrojOtvora,
            this.strUwDataGridViewTextBoxColumn,
            this.Zadovoljava});
            this.dgvOtvori.DataSource = this.otvoriCollectionBindingSource;
            this.dgvOtvori.EmptyMessage = "Nema podataka!";
            this.dgvOtvori.EnableHeadersVisualStyles = false;
            this.dgvOtvori.Location = new System.Drawing.Point(9, 9);
            this.dgvOtvori.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOtvori.MultiSelect = false;
            this.dgvOtvori.Name = "dgvOtvori";
            this.dgvOtvori.ReadOnly = true;
            this.dgvOtvori.RowHeadersVisible = false;
            this.dgvOtvori.RowTemplate.Height = 18;
            this.dgvOtvori.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOtvori.Size = new System.Drawing.Size(648, 258);
            this.dgvOtvori.TabIndex = 116;
            this.dgvOtvori.Tag = "Ovdje radite sa otvorima...";
            this.dgvOtvori.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOtvori_CellClick);
            this.dgvOtvori.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOtvori_CellDoubleClick);
            this.dgvOtvori.SelectionChanged += new System.EventHandler(this.dgvOtvori_SelectionChanged);
            // 
            // nazivOtvoraDataGridViewTextBoxColumn
            // 
            this.nazivOtvoraDataGridViewTextBoxColumn.DataPropertyName = "NazivOtvora";
            this.nazivOtvoraDataGridViewTextBoxColumn.HeaderText = "Naziv otvora";
            this.nazivOtvoraDataGridViewTextBoxColumn.Name = "nazivOtvoraDataGridViewTextBoxColumn";
            this.nazivOtvoraDataGridViewTextBoxColumn.ReadOnly = true;
            this.nazivOtvoraDataGridViewTextBoxColumn.Width = 130;
            // 
            // strUg1
            // 
            this.strUg1.DataPropertyName = "strUg1";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUg1.DefaultCellStyle = dataGridViewCellStyle1;
            this.strUg1.HeaderText = "Ug1";
            this.strUg1.Name = "strUg1";
            this.strUg1.ReadOnly = true;
            this.strUg1.Width = 50;
            // 
            // strUg2
            // 
            this.strUg2.DataPropertyName = "strUg2";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUg2.DefaultCellStyle = dataGridViewCellStyle2;
            this.strUg2.HeaderText = "Ug2";
            this.strUg2.Name = "strUg2";
            this.strUg2.ReadOnly = true;
            this.strUg2.Width = 50;
            // 
            // strUg
            // 
            this.strUg.DataPropertyName = "strUg";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUg.DefaultCellStyle = dataGridViewCellStyle3;
            this.strUg.HeaderText = "Ug";
            this.strUg.Name = "strUg";
            this.strUg.ReadOnly = true;
            this.strUg.Width = 50;
            // 
            // strUf
            // 
            this.strUf.DataPropertyName = "strUf";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUf.DefaultCellStyle = dataGridViewCellStyle4;
            this.strUf.HeaderText = "Uf";
            this.strUf.Name = "strUf";
            this.strUf.ReadOnly = true;
            this.strUf.Width = 50;
            // 
            // strUw1
            // 
            this.strUw1.DataPropertyName = "strUw1";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUw1.DefaultCellStyle = dataGridViewCellStyle5;
            this.strUw1.HeaderText = "Uw1";
            this.strUw1.Name = "strUw1";
            this.strUw1.ReadOnly = true;
            this.strUw1.Width = 50;
            // 
            // strUw2
            // 
            this.strUw2.DataPropertyName = "strUw2";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUw2.DefaultCellStyle = dataGridViewCellStyle6;
            this.strUw2.HeaderText = "Uw2";
            this.strUw2.Name = "strUw2";
            this.strUw2.ReadOnly = true;
            this.strUw2.Width = 50;
            // 
            // strDeltaRKoef
            // 
            this.strDeltaRKoef.DataPropertyName = "strDeltaRKoef";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strDeltaRKoef.DefaultCellStyle = dataGridViewCellStyle7;
            this.strDeltaRKoef.HeaderText = "ΔR";
            this.strDeltaRKoef.Name = "strDeltaRKoef";
            this.strDeltaRKoef.ReadOnly = true;
            this.strDeltaRKoef.Width = 50;
            // 
            // strZbrojOtvora
            // 
            this.strZbrojOtvora.DataPropertyName = "strZbrojOtvora";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strZbrojOtvora.DefaultCellStyle = dataGridViewCellStyle8;
            this.strZbrojOtvora.HeaderText = "n";
            this.strZbrojOtvora.Name = "strZbrojOtvora";
            this.strZbrojOtvora.ReadOnly = true;
            this.strZbrojOtvora.Width = 50;
            // 
            // strUwDataGridViewTextBoxColumn
            // 
            this.strUwDataGridViewTextBoxColumn.DataPropertyName = "strUw";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.strUwDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.strUwDataGridViewTextBoxColumn.HeaderText = "Uw [W/m² K]";
            this.strUwDataGridViewTextBoxColumn.Name = "strUwDataGridViewTextBoxColumn";
            this.strUwDataGridViewTextBoxColumn.ReadOnly = true;
            this.strUwDataGridViewTextBoxColumn.Width = 75;
            // 
            // Zadovoljava
            // 
            this.Zadovoljava.HeaderText = " ";
            this.Zadovoljava.MinimumWidth = 20;
            this.Zadovoljava.Name = "Zadovoljava";
            this.Zadovoljava.ReadOnly = true;
            this.Zadovoljava.Width = 40;
            // 
            // otvoriCollectionBindingSource
            // 
            this.otvoriCollectionBindingSource.DataSource = typeof(Proracuni.Otvori.OtvorCollection);
            // 
            // frmOtvoriMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(677, 390);
            this.Controls.Add(this.dgvOtvori);
            this.HelpKeyword = "DefiniranjeOtvora";
            this.HelpKeywordLink = "definiranje-otvora.html";
            this.Name = "frmOtvoriMain";
            this.Tag = "";
            this.Text = "Otvori";
            this.Load += new System.EventHandler(this.frmOtvoriMain_Load);
            this.VisibleChanged += new System.EventHandler(this.frmOtvoriMain_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmOtvoriMain_Resize);
            this.Controls.SetChildIndex(this.dgvOtvori, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtvori)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otvoriCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public static event System.EventHandler SelectedOtvorChange;
        public void OnSelectedOtvorChange()
        {
            if (SelectedOtvorChange != null)
            {
                if (Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Constructor)
                    SelectedOtvorChange(null, null); 
            }
        }  

        private System.Windows.Forms.BindingSource otvoriCollectionBindingSource;
        private SharedUI.comDataGridView dgvOtvori;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivOtvoraDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUg1;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUg2;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUg;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUf;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUw1;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUw2;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDeltaRKoef;
        private System.Windows.Forms.DataGridViewTextBoxColumn strZbrojOtvora;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUwDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn Zadovoljava;

    }
}
