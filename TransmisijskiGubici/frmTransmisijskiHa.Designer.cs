namespace TransmisijskiGubici
{
	partial class frmTransmisijskiHa
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			System.Windows.Forms.DataGridViewCellStyle strAStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			System.Windows.Forms.DataGridViewCellStyle strUStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			System.Windows.Forms.DataGridViewCellStyle strHiaStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			System.Windows.Forms.DataGridViewCellStyle strTaStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			System.Windows.Forms.DataGridViewCellStyle strBStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			System.Windows.Forms.DataGridViewCellStyle strHaStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			this.lblPodaci = new System.Windows.Forms.Label ();
			this.dgvGubiciSusjedni = new SharedUI.comDataGridView ();
			this.gubitakSusjedniCollectionBindingSource = new System.Windows.Forms.BindingSource (this.components);
			this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.strGradjevniDioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.strA = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.strU = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.strHia = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.strTaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.strB = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.strHa = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.Zadovoljava = new System.Windows.Forms.DataGridViewImageColumn ();
			((System.ComponentModel.ISupportInitialize)(this.dgvGubiciSusjedni)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.gubitakSusjedniCollectionBindingSource)).BeginInit ();
			this.SuspendLayout ();
			// 
			// btnFinish
			// 
			this.btnFinish.Location = new System.Drawing.Point (804, 515);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point (723, 515);
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point (642, 515);
			// 
			// lblPodaci
			// 
			this.lblPodaci.AutoSize = true;
			this.lblPodaci.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPodaci.Location = new System.Drawing.Point (13, 19);
			this.lblPodaci.Margin = new System.Windows.Forms.Padding (3, 10, 3, 5);
			this.lblPodaci.Name = "lblPodaci";
			this.lblPodaci.Size = new System.Drawing.Size (167, 13);
			this.lblPodaci.TabIndex = 120;
			this.lblPodaci.Text = "Gubici kroz susjedne zgrade";
			// 
			// dgvGubiciSusjedni
			// 
			this.dgvGubiciSusjedni.AllowUserToAddRows = false;
			this.dgvGubiciSusjedni.AllowUserToDeleteRows = false;
			this.dgvGubiciSusjedni.AllowUserToResizeRows = false;
			this.dgvGubiciSusjedni.AlternateColors = true;
			alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.dgvGubiciSusjedni.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
			this.dgvGubiciSusjedni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvGubiciSusjedni.AutoGenerateColumns = false;
			this.dgvGubiciSusjedni.BackgroundColor = System.Drawing.Color.LightGray;
			this.dgvGubiciSusjedni.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvGubiciSusjedni.Columns.AddRange (new System.Windows.Forms.DataGridViewColumn[] {
			this.idDataGridViewTextBoxColumn,
			this.strGradjevniDioDataGridViewTextBoxColumn,
			this.strA,
			this.strU,
			this.strHia,
			this.strTaDataGridViewTextBoxColumn,
			this.strB,
			this.strHa,
			this.Zadovoljava});
			this.dgvGubiciSusjedni.DataSource = this.gubitakSusjedniCollectionBindingSource;
			this.dgvGubiciSusjedni.EmptyMessage = "Za aktivnu zonu nema definiranih gubitaka preko susjednih zgrada.";
			this.dgvGubiciSusjedni.EnableHeadersVisualStyles = false;
			this.dgvGubiciSusjedni.Location = new System.Drawing.Point (9, 37);
			this.dgvGubiciSusjedni.Margin = new System.Windows.Forms.Padding (0);
			this.dgvGubiciSusjedni.MultiSelect = false;
			this.dgvGubiciSusjedni.Name = "dgvGubiciSusjedni";
			this.dgvGubiciSusjedni.RowHeadersVisible = false;
			this.dgvGubiciSusjedni.RowTemplate.Height = 18;
			this.dgvGubiciSusjedni.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvGubiciSusjedni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvGubiciSusjedni.Size = new System.Drawing.Size (863, 400);
			this.dgvGubiciSusjedni.TabIndex = 124;
			this.dgvGubiciSusjedni.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.dgvGubiciSusjedni_CellClick);
			this.dgvGubiciSusjedni.SelectionChanged += new System.EventHandler (this.dgvGubiciSusjedni_SelectionChanged);
			// 
			// gubitakSusjedniCollectionBindingSource
			// 
			this.gubitakSusjedniCollectionBindingSource.DataSource = typeof (Proracuni.TransmisijskiGubici.GubitakSusjedniCollection);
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
			// strGradjevniDioDataGridViewTextBoxColumn
			// 
			this.strGradjevniDioDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.strGradjevniDioDataGridViewTextBoxColumn.DataPropertyName = "strGradjevniDio";
			this.strGradjevniDioDataGridViewTextBoxColumn.FillWeight = 150F;
			this.strGradjevniDioDataGridViewTextBoxColumn.HeaderText = "Građevni dio";
			this.strGradjevniDioDataGridViewTextBoxColumn.MinimumWidth = 100;
			this.strGradjevniDioDataGridViewTextBoxColumn.Name = "strGradjevniDioDataGridViewTextBoxColumn";
			this.strGradjevniDioDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// strA
			// 
			this.strA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.strA.DataPropertyName = "strA";
			strAStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.strA.DefaultCellStyle = strAStyle;
			this.strA.HeaderText = "A";
			this.strA.MinimumWidth = 60;
			this.strA.Name = "strA";
			this.strA.ReadOnly = true;
			// 
			// strU
			// 
			this.strU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.strU.DataPropertyName = "strU";
			strUStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.strU.DefaultCellStyle = strUStyle;
			this.strU.HeaderText = "U";
			this.strU.MinimumWidth = 60;
			this.strU.Name = "strU";
			this.strU.ReadOnly = true;
			// 
			// strHia
			// 
			this.strHia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.strHia.DataPropertyName = "strHia";
			strHiaStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.strHia.DefaultCellStyle = strHiaStyle;
			this.strHia.HeaderText = "Hia";
			this.strHia.MinimumWidth = 60;
			this.strHia.Name = "strHia";
			this.strHia.ReadOnly = true;
			// 
			// strTaDataGridViewTextBoxColumn
			// 
			this.strTaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.strTaDataGridViewTextBoxColumn.DataPropertyName = "strTa";
			strTaStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.strTaDataGridViewTextBoxColumn.DefaultCellStyle = strTaStyle;
			this.strTaDataGridViewTextBoxColumn.HeaderText = "Θa";
			this.strTaDataGridViewTextBoxColumn.MinimumWidth = 60;
			this.strTaDataGridViewTextBoxColumn.Name = "strTaDataGridViewTextBoxColumn";
			this.strTaDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// strB
			// 
			this.strB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.strB.DataPropertyName = "strB";
			strBStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.strB.DefaultCellStyle = strBStyle;
			this.strB.HeaderText = "b";
			this.strB.MinimumWidth = 60;
			this.strB.Name = "strB";
			this.strB.ReadOnly = true;
			// 
			// strHa
			// 
			this.strHa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.strHa.DataPropertyName = "strHa";
			strHaStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.strHa.DefaultCellStyle = strHaStyle;
			this.strHa.HeaderText = "Ha";
			this.strHa.MinimumWidth = 60;
			this.strHa.Name = "strHa";
			this.strHa.ReadOnly = true;
			// 
			// Zadovoljava
			// 
			this.Zadovoljava.HeaderText = "";
			this.Zadovoljava.MinimumWidth = 20;
			this.Zadovoljava.Name = "Zadovoljava";
			this.Zadovoljava.ReadOnly = true;
			this.Zadovoljava.Width = 40;
			// 
			// frmTransmisijskiHa
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size (891, 550);
			this.Controls.Add (this.lblPodaci);
			this.Controls.Add (this.dgvGubiciSusjedni);
			this.HelpKeyword = "SusjedneZgrade";
			this.HelpKeywordLink = "gubici-kroz-susjedne-zgrade.html";
			this.Name = "frmTransmisijskiHa";
			this.Text = "Gubici HA";
			this.Load += new System.EventHandler (this.frmTransmisijskiHa_Load);
			this.VisibleChanged += new System.EventHandler (this.frmTransmisijskiHa_VisibleChanged);
			this.Resize += new System.EventHandler (this.frmTransmisijskiHa_Resize);
			this.Controls.SetChildIndex (this.btnPrevious, 0);
			this.Controls.SetChildIndex (this.btnNext, 0);
			this.Controls.SetChildIndex (this.btnFinish, 0);
			this.Controls.SetChildIndex (this.dgvGubiciSusjedni, 0);
			this.Controls.SetChildIndex (this.lblPodaci, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgvGubiciSusjedni)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.gubitakSusjedniCollectionBindingSource)).EndInit ();
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		#endregion

		private System.Windows.Forms.Label lblPodaci;
		private SharedUI.comDataGridView dgvGubiciSusjedni;
		private System.Windows.Forms.BindingSource gubitakSusjedniCollectionBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn strGradjevniDioDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn strA;
		private System.Windows.Forms.DataGridViewTextBoxColumn strU;
		private System.Windows.Forms.DataGridViewTextBoxColumn strHia;
		private System.Windows.Forms.DataGridViewTextBoxColumn strTaDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn strB;
		private System.Windows.Forms.DataGridViewTextBoxColumn strHa;
		private System.Windows.Forms.DataGridViewImageColumn Zadovoljava;
	}
}
