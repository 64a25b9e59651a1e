namespace ToplinskiMostovi
{
    partial class frmToplinskiMostovi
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvToplinskiMostovi = new SharedUI.comDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipVeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strToplinskiMostSlika = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strEnumPs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblToplinskiMostoviRezultat = new System.Windows.Forms.Label();
            this.lblKataloskiTekst = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnKataloski = new System.Windows.Forms.RadioButton();
            this.rbtnNisuKatalogizirani = new System.Windows.Forms.RadioButton();
            this.rbtnPasivnaZgrada = new System.Windows.Forms.RadioButton();
            this.rbtnNiskoenergetskaZgrada = new System.Windows.Forms.RadioButton();
            this.strlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strSumaToplinskiMostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toplinskiMostCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvToplinskiMostovi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toplinskiMostCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(672, 403);
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(591, 403);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(510, 403);
            // 
            // dgvToplinskiMostovi
            // 
            this.dgvToplinskiMostovi.AllowUserToAddRows = false;
            this.dgvToplinskiMostovi.AllowUserToDeleteRows = false;
            this.dgvToplinskiMostovi.AllowUserToResizeRows = false;
            this.dgvToplinskiMostovi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvToplinskiMostovi.AutoGenerateColumns = false;
            this.dgvToplinskiMostovi.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvToplinskiMostovi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvToplinskiMostovi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.strTipVeze,
            this.strToplinskiMostSlika,
            this.strEnumPs,
            this.strlDataGridViewTextBoxColumn,
            this.strSumaToplinskiMostDataGridViewTextBoxColumn,
            this.Zadovoljava});
            this.dgvToplinskiMostovi.DataSource = this.toplinskiMostCollectionBindingSource;
            this.dgvToplinskiMostovi.EmptyMessage = "Nema podataka!";
            this.dgvToplinskiMostovi.EnableHeadersVisualStyles = false;
            this.dgvToplinskiMostovi.Location = new System.Drawing.Point(5, 9);
            this.dgvToplinskiMostovi.Margin = new System.Windows.Forms.Padding(0);
            this.dgvToplinskiMostovi.MinimumSize = new System.Drawing.Size(550, 150);
            this.dgvToplinskiMostovi.MultiSelect = false;
            this.dgvToplinskiMostovi.Name = "dgvToplinskiMostovi";
            this.dgvToplinskiMostovi.ReadOnly = true;
            this.dgvToplinskiMostovi.RowHeadersVisible = false;
            this.dgvToplinskiMostovi.RowTemplate.Height = 18;
            this.dgvToplinskiMostovi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToplinskiMostovi.Size = new System.Drawing.Size(745, 268);
            this.dgvToplinskiMostovi.TabIndex = 119;
            this.dgvToplinskiMostovi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvToplinskiMostovi_CellDoubleClick);
            this.dgvToplinskiMostovi.SelectionChanged += new System.EventHandler(this.dgvToplinskiMostovi_SelectionChanged);
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Id.DataPropertyName = "Id";
            this.Id.FillWeight = 40F;
            this.Id.HeaderText = "#";
            this.Id.MinimumWidth = 40;
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // strTipVeze
            // 
            this.strTipVeze.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strTipVeze.DataPropertyName = "strTipVeze";
            this.strTipVeze.FillWeight = 200F;
            this.strTipVeze.HeaderText = "Tip veze";
            this.strTipVeze.MinimumWidth = 100;
            this.strTipVeze.Name = "strTipVeze";
            this.strTipVeze.ReadOnly = true;
            // 
            // strToplinskiMostSlika
            // 
            this.strToplinskiMostSlika.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strToplinskiMostSlika.DataPropertyName = "strToplinskiMostSlika";
            this.strToplinskiMostSlika.HeaderText = "Toplinski most";
            this.strToplinskiMostSlika.MinimumWidth = 60;
            this.strToplinskiMostSlika.Name = "strToplinskiMostSlika";
            this.strToplinskiMostSlika.ReadOnly = true;
            // 
            // strEnumPs
            // 
            this.strEnumPs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strEnumPs.DataPropertyName = "strEnumPs";
            this.strEnumPs.FillWeight = 50F;
            this.strEnumPs.HeaderText = "{ps}";
            this.strEnumPs.MinimumWidth = 50;
            this.strEnumPs.Name = "strEnumPs";
            this.strEnumPs.ReadOnly = true;
            // 
            // Zadovoljava
            // 
            this.Zadovoljava.FillWeight = 40F;
            this.Zadovoljava.HeaderText = "";
            this.Zadovoljava.MinimumWidth = 40;
            this.Zadovoljava.Name = "Zadovoljava";
            this.Zadovoljava.ReadOnly = true;
            this.Zadovoljava.Width = 40;
            // 
            // lblToplinskiMostoviRezultat
            // 
            this.lblToplinskiMostoviRezultat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblToplinskiMostoviRezultat.AutoSize = true;
            this.lblToplinskiMostoviRezultat.Location = new System.Drawing.Point(78, 286);
            this.lblToplinskiMostoviRezultat.Name = "lblToplinskiMostoviRezultat";
            this.lblToplinskiMostoviRezultat.Size = new System.Drawing.Size(31, 13);
            this.lblToplinskiMostoviRezultat.TabIndex = 120;
            this.lblToplinskiMostoviRezultat.Text = "******";
            // 
            // lblKataloskiTekst
            // 
            this.lblKataloskiTekst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKataloskiTekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKataloskiTekst.Location = new System.Drawing.Point(4, 373);
            this.lblKataloskiTekst.MinimumSize = new System.Drawing.Size(550, 50);
            this.lblKataloskiTekst.Name = "lblKataloskiTekst";
            this.lblKataloskiTekst.Size = new System.Drawing.Size(746, 56);
            this.lblKataloskiTekst.TabIndex = 123;
            this.lblKataloskiTekst.Text = "Ovo je neki tekst           ";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(6, 286);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 124;
            this.label1.Text = "{suma}{ps}<sub>k</sub>I<sub>k</sub> =";
            // 
            // rbtnKataloski
            // 
            this.rbtnKataloski.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbtnKataloski.AutoSize = true;
            this.rbtnKataloski.Location = new System.Drawing.Point(5, 349);
            this.rbtnKataloski.Name = "rbtnKataloski";
            this.rbtnKataloski.Size = new System.Drawing.Size(267, 17);
            this.rbtnKataloski.TabIndex = 125;
            this.rbtnKataloski.TabStop = true;
            this.rbtnKataloski.Text = "Svi toplinski mostovi katalogizirani u hrvatskoj normi";
            this.rbtnKataloski.UseVisualStyleBackColor = true;
            this.rbtnKataloski.CheckedChanged += new System.EventHandler(this.rbtnKataloski_CheckedChanged);
            // 
            // rbtnNisuKatalogizirani
            // 
            this.rbtnNisuKatalogizirani.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbtnNisuKatalogizirani.AutoSize = true;
            this.rbtnNisuKatalogizirani.Location = new System.Drawing.Point(5, 326);
            this.rbtnNisuKatalogizirani.Name = "rbtnNisuKatalogizirani";
            this.rbtnNisuKatalogizirani.Size = new System.Drawing.Size(275, 17);
            this.rbtnNisuKatalogizirani.TabIndex = 127;
            this.rbtnNisuKatalogizirani.TabStop = true;
            this.rbtnNisuKatalogizirani.Text = "Toplinski mostovi nisu katalogizirani u hrvatskoj normi";
            this.rbtnNisuKatalogizirani.UseVisualStyleBackColor = true;
            this.rbtnNisuKatalogizirani.CheckedChanged += new System.EventHandler(this.rbtnNisuKatalogizirani_CheckedChanged);
            // 
            // rbtnPasivnaZgrada
            // 
            this.rbtnPasivnaZgrada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbtnPasivnaZgrada.AutoSize = true;
            this.rbtnPasivnaZgrada.Location = new System.Drawing.Point(310, 349);
            this.rbtnPasivnaZgrada.Name = "rbtnPasivnaZgrada";
            this.rbtnPasivnaZgrada.Size = new System.Drawing.Size(188, 17);
            this.rbtnPasivnaZgrada.TabIndex = 129;
            this.rbtnPasivnaZgrada.TabStop = true;
            this.rbtnPasivnaZgrada.Text = "Toplinski mostovi u pasivnoj zgradi";
            this.rbtnPasivnaZgrada.UseVisualStyleBackColor = true;
            this.rbtnPasivnaZgrada.CheckedChanged += new System.EventHandler(this.rbtnPasivnaZgrada_CheckedChanged);
            // 
            // rbtnNiskoenergetskaZgrada
            // 
            this.rbtnNiskoenergetskaZgrada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbtnNiskoenergetskaZgrada.AutoSize = true;
            this.rbtnNiskoenergetskaZgrada.Location = new System.Drawing.Point(310, 326);
            this.rbtnNiskoenergetskaZgrada.Name = "rbtnNiskoenergetskaZgrada";
            this.rbtnNiskoenergetskaZgrada.Size = new System.Drawing.Size(229, 17);
            this.rbtnNiskoenergetskaZgrada.TabIndex = 128;
            this.rbtnNiskoenergetskaZgrada.TabStop = true;
            this.rbtnNiskoenergetskaZgrada.Text = "Toplinski mostovi u niskoenergetskoj zgradi";
            this.rbtnNiskoenergetskaZgrada.UseVisualStyleBackColor = true;
            this.rbtnNiskoenergetskaZgrada.CheckedChanged += new System.EventHandler(this.rbtnNiskoenergetskaZgrada_CheckedChanged);
            // 
            // strlDataGridViewTextBoxColumn
            // 
            this.strlDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strlDataGridViewTextBoxColumn.DataPropertyName = "strl";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strlDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.strlDataGridViewTextBoxColumn.FillWeight = 50F;
            this.strlDataGridViewTextBoxColumn.HeaderText = "l";
            this.strlDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.strlDataGridViewTextBoxColumn.Name = "strlDataGridViewTextBoxColumn";
            this.strlDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strSumaToplinskiMostDataGridViewTextBoxColumn
            // 
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.DataPropertyName = "strSumaToplinskiMost";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.FillWeight = 70F;
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.HeaderText = "{ps} × l";
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.Name = "strSumaToplinskiMostDataGridViewTextBoxColumn";
            this.strSumaToplinskiMostDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // toplinskiMostCollectionBindingSource
            // 
            this.toplinskiMostCollectionBindingSource.DataSource = typeof(Proracuni.ToplinskiMostovi.ToplinskiMostCollection);
            // 
            // frmToplinskiMostovi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(759, 438);
            this.Controls.Add(this.lblToplinskiMostoviRezultat);
            this.Controls.Add(this.rbtnPasivnaZgrada);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnNiskoenergetskaZgrada);
            this.Controls.Add(this.rbtnNisuKatalogizirani);
            this.Controls.Add(this.rbtnKataloski);
            this.Controls.Add(this.dgvToplinskiMostovi);
            this.Controls.Add(this.lblKataloskiTekst);
            this.HelpKeyword = "ToplinskiMostovi";
            this.HelpKeywordLink = "toplinski-mostovi.html";
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "frmToplinskiMostovi";
            this.Text = "Toplinski mostovi";
            this.FormSelected += new System.EventHandler(this.frmToplinskiMostovi_FormSelected_1);
            this.Load += new System.EventHandler(this.frmToplinskiMostovi_Load);
            this.VisibleChanged += new System.EventHandler(this.frmToplinskiMostovi_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmToplinskiMostovi_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.lblKataloskiTekst, 0);
            this.Controls.SetChildIndex(this.dgvToplinskiMostovi, 0);
            this.Controls.SetChildIndex(this.rbtnKataloski, 0);
            this.Controls.SetChildIndex(this.rbtnNisuKatalogizirani, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.rbtnNiskoenergetskaZgrada, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.rbtnPasivnaZgrada, 0);
            this.Controls.SetChildIndex(this.lblToplinskiMostoviRezultat, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvToplinskiMostovi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toplinskiMostCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SharedUI.comDataGridView dgvToplinskiMostovi;
        private System.Windows.Forms.BindingSource toplinskiMostCollectionBindingSource;
        private System.Windows.Forms.Label lblToplinskiMostoviRezultat;
        private System.Windows.Forms.Label lblKataloskiTekst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtnKataloski;
        private System.Windows.Forms.RadioButton rbtnNisuKatalogizirani;
        private System.Windows.Forms.RadioButton rbtnPasivnaZgrada;
        private System.Windows.Forms.RadioButton rbtnNiskoenergetskaZgrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipVeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn strToplinskiMostSlika;
        private System.Windows.Forms.DataGridViewTextBoxColumn strEnumPs;
        private System.Windows.Forms.DataGridViewTextBoxColumn strlDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strSumaToplinskiMostDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn Zadovoljava;
    }
}
