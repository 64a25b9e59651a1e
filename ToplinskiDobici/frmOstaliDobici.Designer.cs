using System.Windows.Forms;
namespace ToplinskiDobici
{
    partial class frmOstaliDobici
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOstaliDobici));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvMjeseci = new SharedUI.comDataGridView();
            this.strMjesecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQszDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQssDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQsneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQspgdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQsoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQgx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mjeseciBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOpis = new System.Windows.Forms.Label();
            this.dgvSume = new SharedUI.comDataGridView();
            this.Ukupno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSNE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSPGD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjeseci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mjeseciBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSume)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMjeseci
            // 
            this.dgvMjeseci.AllowUserToAddRows = false;
            this.dgvMjeseci.AllowUserToDeleteRows = false;
            this.dgvMjeseci.AllowUserToResizeRows = false;
            this.dgvMjeseci.AutoGenerateColumns = false;
            this.dgvMjeseci.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvMjeseci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMjeseci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.strMjesecDataGridViewTextBoxColumn,
            this.strQszDataGridViewTextBoxColumn,
            this.strQssDataGridViewTextBoxColumn,
            this.strQsneDataGridViewTextBoxColumn,
            this.strQspgdDataGridViewTextBoxColumn,
            this.strQsoDataGridViewTextBoxColumn,
            this.strQgx,
            this.strSum});
            this.dgvMjeseci.DataSource = this.mjeseciBindingSource;
            this.dgvMjeseci.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMjeseci.EmptyMessage = "Nema podataka!";
            this.dgvMjeseci.EnableHeadersVisualStyles = false;
            this.dgvMjeseci.Location = new System.Drawing.Point(9, 9);
            this.dgvMjeseci.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMjeseci.MultiSelect = false;
            this.dgvMjeseci.Name = "dgvMjeseci";
            this.dgvMjeseci.RowHeadersVisible = false;
            this.dgvMjeseci.RowTemplate.Height = 18;
            this.dgvMjeseci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMjeseci.Size = new System.Drawing.Size(629, 270);
            this.dgvMjeseci.TabIndex = 116;
            this.dgvMjeseci.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMjeseci_CellValueChanged);
            // 
            // strMjesecDataGridViewTextBoxColumn
            // 
            this.strMjesecDataGridViewTextBoxColumn.DataPropertyName = "strMjesec";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.strMjesecDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.strMjesecDataGridViewTextBoxColumn.HeaderText = "Mj.";
            this.strMjesecDataGridViewTextBoxColumn.Name = "strMjesecDataGridViewTextBoxColumn";
            this.strMjesecDataGridViewTextBoxColumn.ReadOnly = true;
            this.strMjesecDataGridViewTextBoxColumn.Width = 40;
            // 
            // strQszDataGridViewTextBoxColumn
            // 
            this.strQszDataGridViewTextBoxColumn.DataPropertyName = "strQsz";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = "0";
            this.strQszDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.strQszDataGridViewTextBoxColumn.HeaderText = "Qsz [MJ]";
            this.strQszDataGridViewTextBoxColumn.Name = "strQszDataGridViewTextBoxColumn";
            this.strQszDataGridViewTextBoxColumn.ToolTipText = "Dobici topline kroz provjetravane solarne zidove [MJ].";
            this.strQszDataGridViewTextBoxColumn.Width = 80;
            // 
            // strQssDataGridViewTextBoxColumn
            // 
            this.strQssDataGridViewTextBoxColumn.DataPropertyName = "strQss";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0";
            this.strQssDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.strQssDataGridViewTextBoxColumn.HeaderText = "Qss [MJ]";
            this.strQssDataGridViewTextBoxColumn.Name = "strQssDataGridViewTextBoxColumn";
            this.strQssDataGridViewTextBoxColumn.ToolTipText = "Dobici topline kroz staklenike [MJ].";
            this.strQssDataGridViewTextBoxColumn.Width = 80;
            // 
            // strQsneDataGridViewTextBoxColumn
            // 
            this.strQsneDataGridViewTextBoxColumn.DataPropertyName = "strQsne";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.strQsneDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.strQsneDataGridViewTextBoxColumn.HeaderText = "Qsne [MJ]";
            this.strQsneDataGridViewTextBoxColumn.Name = "strQsneDataGridViewTextBoxColumn";
            this.strQsneDataGridViewTextBoxColumn.ToolTipText = "Dobici topline kroz neprovidne elemente [MJ].";
            this.strQsneDataGridViewTextBoxColumn.Width = 80;
            // 
            // strQspgdDataGridViewTextBoxColumn
            // 
            this.strQspgdDataGridViewTextBoxColumn.DataPropertyName = "strQspgd";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.strQspgdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strQspgdDataGridViewTextBoxColumn.HeaderText = "Qspgd [MJ]";
            this.strQspgdDataGridViewTextBoxColumn.Name = "strQspgdDataGridViewTextBoxColumn";
            this.strQspgdDataGridViewTextBoxColumn.ToolTipText = "Dobici topline kroz provjetravane građevne dijelove [MJ].";
            this.strQspgdDataGridViewTextBoxColumn.Width = 80;
            // 
            // strQsoDataGridViewTextBoxColumn
            // 
            this.strQsoDataGridViewTextBoxColumn.DataPropertyName = "strQso";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strQsoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.strQsoDataGridViewTextBoxColumn.HeaderText = "Qso [MJ]";
            this.strQsoDataGridViewTextBoxColumn.Name = "strQsoDataGridViewTextBoxColumn";
            this.strQsoDataGridViewTextBoxColumn.ToolTipText = "Dobici topline kroz provjetravane građevne dijelove [MJ].";
            this.strQsoDataGridViewTextBoxColumn.Width = 80;
            // 
            // strQgx
            // 
            this.strQgx.DataPropertyName = "strQgx";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strQgx.DefaultCellStyle = dataGridViewCellStyle7;
            this.strQgx.HeaderText = "Qgx [MJ]";
            this.strQgx.Name = "strQgx";
            this.strQgx.ReadOnly = true;
            this.strQgx.ToolTipText = "Dobici topline kroz granice sa susjednim zonama [MJ].";
            this.strQgx.Width = 80;
            // 
            // strSum
            // 
            this.strSum.DataPropertyName = "strSum";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strSum.DefaultCellStyle = dataGridViewCellStyle8;
            this.strSum.HeaderText = "Sum";
            this.strSum.Name = "strSum";
            this.strSum.ReadOnly = true;
            this.strSum.Width = 90;
            // 
            // mjeseciBindingSource
            // 
            this.mjeseciBindingSource.DataSource = typeof(Proracuni.ToplinskiDobici.DobitakMjesecniKoeficijentiCollection);
            this.mjeseciBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.mjeseciBindingSource_AddingNew);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblOpis);
            this.panel1.Location = new System.Drawing.Point(9, 335);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 64);
            this.panel1.TabIndex = 117;
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Location = new System.Drawing.Point(3, 0);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(623, 64);
            this.lblOpis.TabIndex = 0;
            this.lblOpis.Text = resources.GetString("lblOpis.Text");
            // 
            // dgvSume
            // 
            this.dgvSume.AllowUserToAddRows = false;
            this.dgvSume.AllowUserToDeleteRows = false;
            this.dgvSume.AllowUserToResizeRows = false;
            this.dgvSume.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvSume.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSume.ColumnHeadersVisible = false;
            this.dgvSume.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ukupno,
            this.QSZ,
            this.Qss,
            this.QSNE,
            this.QSPGD,
            this.QSO,
            this.QGX,
            this.SUM});
            this.dgvSume.EmptyMessage = "Nema podataka!";
            this.dgvSume.Enabled = false;
            this.dgvSume.EnableHeadersVisualStyles = false;
            this.dgvSume.Location = new System.Drawing.Point(9, 279);
            this.dgvSume.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSume.MultiSelect = false;
            this.dgvSume.Name = "dgvSume";
            this.dgvSume.RowHeadersVisible = false;
            this.dgvSume.RowTemplate.Height = 30;
            this.dgvSume.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSume.Size = new System.Drawing.Size(629, 49);
            this.dgvSume.TabIndex = 118;
            // 
            // Ukupno
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Ukupno.DefaultCellStyle = dataGridViewCellStyle9;
            this.Ukupno.HeaderText = "Ukupno";
            this.Ukupno.Name = "Ukupno";
            this.Ukupno.ReadOnly = true;
            this.Ukupno.Width = 40;
            // 
            // QSZ
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.QSZ.DefaultCellStyle = dataGridViewCellStyle10;
            this.QSZ.HeaderText = "Qsz";
            this.QSZ.Name = "QSZ";
            this.QSZ.ReadOnly = true;
            this.QSZ.Width = 80;
            // 
            // Qss
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Qss.DefaultCellStyle = dataGridViewCellStyle11;
            this.Qss.HeaderText = "Qss";
            this.Qss.Name = "Qss";
            this.Qss.ReadOnly = true;
            this.Qss.Width = 80;
            // 
            // QSNE
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.QSNE.DefaultCellStyle = dataGridViewCellStyle12;
            this.QSNE.HeaderText = "Qsne";
            this.QSNE.Name = "QSNE";
            this.QSNE.ReadOnly = true;
            this.QSNE.Width = 80;
            // 
            // QSPGD
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.QSPGD.DefaultCellStyle = dataGridViewCellStyle13;
            this.QSPGD.HeaderText = "Qspgd";
            this.QSPGD.Name = "QSPGD";
            this.QSPGD.ReadOnly = true;
            this.QSPGD.Width = 80;
            // 
            // QSO
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.QSO.DefaultCellStyle = dataGridViewCellStyle14;
            this.QSO.HeaderText = "Qso";
            this.QSO.Name = "QSO";
            this.QSO.ReadOnly = true;
            this.QSO.Width = 80;
            // 
            // QGX
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.QGX.DefaultCellStyle = dataGridViewCellStyle15;
            this.QGX.HeaderText = "Qgx";
            this.QGX.Name = "QGX";
            this.QGX.ReadOnly = true;
            this.QGX.Width = 80;
            // 
            // SUM
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.SUM.DefaultCellStyle = dataGridViewCellStyle16;
            this.SUM.HeaderText = "Sum";
            this.SUM.Name = "SUM";
            this.SUM.ReadOnly = true;
            this.SUM.Width = 90;
            // 
            // frmOstaliDobici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(650, 550);
            this.Controls.Add(this.dgvSume);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvMjeseci);
            this.HelpKeyword = "ToplinskiDobici";
            this.HelpKeywordLink = "toplinski-dobici.html";
            this.Name = "frmOstaliDobici";
            this.Text = "Ostali toplinski dobici";
            this.FormSelected += new System.EventHandler(this.frmOstaliDobici_FormSelected);
            this.Load += new System.EventHandler(this.frmOstaliDobici_Load);
            this.VisibleChanged += new System.EventHandler(this.frmOstaliDobici_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmOstaliDobici_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvMjeseci, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.dgvSume, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjeseci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mjeseciBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSume)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.BindingSource mjeseciBindingSource;
        private SharedUI.comDataGridView dgvMjeseci;
        private System.Windows.Forms.DataGridViewTextBoxColumn strMjesecDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQszDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQssDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQsneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQspgdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQsoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQgx;
        private System.Windows.Forms.DataGridViewTextBoxColumn strSum;
        private Panel panel1;
        private Label lblOpis;
        private SharedUI.comDataGridView dgvSume;
        private DataGridViewTextBoxColumn Ukupno;
        private DataGridViewTextBoxColumn QSZ;
        private DataGridViewTextBoxColumn Qss;
        private DataGridViewTextBoxColumn QSNE;
        private DataGridViewTextBoxColumn QSPGD;
        private DataGridViewTextBoxColumn QSO;
        private DataGridViewTextBoxColumn QGX;
        private DataGridViewTextBoxColumn SUM;
    }
}
