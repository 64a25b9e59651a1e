namespace Otvori
	{
	partial class ucOdabirPredloska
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
			{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtUf = new SharedUI.comTextBox();
			this.txtUg = new SharedUI.comTextBox();
			this.txtUw = new SharedUI.comTextBox();
			this.lvPopisOkvira = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.lvPopisOstakljenja = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btnInsertUgUw = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.lvMaterijalOkvira = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbRazdoblje = new System.Windows.Forms.ComboBox();
			this.btnOdustani = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 143);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Odaberite tip okvira:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 336);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(135, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Odaberite vrstu ostakljenja:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 465);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(21, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Uf:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(206, 465);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Ug:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(404, 465);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(26, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "Uw:";
			// 
			// txtUf
			// 
			this.txtUf.Enabled = false;
			this.txtUf.Location = new System.Drawing.Point(36, 462);
			this.txtUf.Name = "txtUf";
			this.txtUf.ReadOnly = true;
			this.txtUf.Size = new System.Drawing.Size(70, 20);
			this.txtUf.TabIndex = 7;
			// 
			// txtUg
			// 
			this.txtUg.Enabled = false;
			this.txtUg.Location = new System.Drawing.Point(236, 462);
			this.txtUg.Name = "txtUg";
			this.txtUg.ReadOnly = true;
			this.txtUg.Size = new System.Drawing.Size(70, 20);
			this.txtUg.TabIndex = 8;
			// 
			// txtUw
			// 
			this.txtUw.Enabled = false;
			this.txtUw.Location = new System.Drawing.Point(436, 462);
			this.txtUw.Name = "txtUw";
			this.txtUw.ReadOnly = true;
			this.txtUw.Size = new System.Drawing.Size(70, 20);
			this.txtUw.TabIndex = 9;
			// 
			// lvPopisOkvira
			// 
			this.lvPopisOkvira.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvPopisOkvira.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader5,
				this.columnHeader6});
			this.lvPopisOkvira.FullRowSelect = true;
			this.lvPopisOkvira.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvPopisOkvira.HideSelection = false;
			this.lvPopisOkvira.Location = new System.Drawing.Point(6, 160);
			this.lvPopisOkvira.Margin = new System.Windows.Forms.Padding(0);
			this.lvPopisOkvira.MaximumSize = new System.Drawing.Size(500, 165);
			this.lvPopisOkvira.MinimumSize = new System.Drawing.Size(4, 4);
			this.lvPopisOkvira.MultiSelect = false;
			this.lvPopisOkvira.Name = "lvPopisOkvira";
			this.lvPopisOkvira.ShowItemToolTips = true;
			this.lvPopisOkvira.Size = new System.Drawing.Size(500, 130);
			this.lvPopisOkvira.TabIndex = 1;
			this.lvPopisOkvira.Tag = "Odaberite tip okvira";
			this.lvPopisOkvira.UseCompatibleStateImageBehavior = false;
			this.lvPopisOkvira.View = System.Windows.Forms.View.Details;
			this.lvPopisOkvira.Click += new System.EventHandler(this.lvPopisOkvira_Click);
			this.lvPopisOkvira.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvPopisOkvira_KeyPress);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "#";
			this.columnHeader5.Width = 25;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Vrsta";
			this.columnHeader6.Width = 230;
			// 
			// lvPopisOstakljenja
			// 
			this.lvPopisOstakljenja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvPopisOstakljenja.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.lvPopisOstakljenja.FullRowSelect = true;
			this.lvPopisOstakljenja.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvPopisOstakljenja.HideSelection = false;
			this.lvPopisOstakljenja.Location = new System.Drawing.Point(6, 353);
			this.lvPopisOstakljenja.Margin = new System.Windows.Forms.Padding(0);
			this.lvPopisOstakljenja.MaximumSize = new System.Drawing.Size(500, 175);
			this.lvPopisOstakljenja.MinimumSize = new System.Drawing.Size(4, 4);
			this.lvPopisOstakljenja.MultiSelect = false;
			this.lvPopisOstakljenja.Name = "lvPopisOstakljenja";
			this.lvPopisOstakljenja.ShowItemToolTips = true;
			this.lvPopisOstakljenja.Size = new System.Drawing.Size(500, 80);
			this.lvPopisOstakljenja.TabIndex = 2;
			this.lvPopisOstakljenja.Tag = "Odaberite vrstu ostakljenja";
			this.lvPopisOstakljenja.UseCompatibleStateImageBehavior = false;
			this.lvPopisOstakljenja.View = System.Windows.Forms.View.Details;
			this.lvPopisOstakljenja.Click += new System.EventHandler(this.lvPopisOstakljenja_Click);
			this.lvPopisOstakljenja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvPopisOstakljenja_KeyPress);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "#";
			this.columnHeader1.Width = 25;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Vrsta";
			this.columnHeader2.Width = 230;
			// 
			// btnInsertUgUw
			// 
			this.btnInsertUgUw.Location = new System.Drawing.Point(8, 493);
			this.btnInsertUgUw.Name = "btnInsertUgUw";
			this.btnInsertUgUw.Size = new System.Drawing.Size(144, 28);
			this.btnInsertUgUw.TabIndex = 3;
			this.btnInsertUgUw.Text = "Primijeni predložak";
			this.btnInsertUgUw.UseVisualStyleBackColor = true;
			this.btnInsertUgUw.Click += new System.EventHandler(this.btnInsertUgUw_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 441);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(155, 13);
			this.label6.TabIndex = 25;
			this.label6.Text = "Vrijednosti na temelju predloška";
			// 
			// lvMaterijalOkvira
			// 
			this.lvMaterijalOkvira.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvMaterijalOkvira.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader3,
				this.columnHeader4});
			this.lvMaterijalOkvira.FullRowSelect = true;
			this.lvMaterijalOkvira.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvMaterijalOkvira.HideSelection = false;
			this.lvMaterijalOkvira.Location = new System.Drawing.Point(6, 22);
			this.lvMaterijalOkvira.Margin = new System.Windows.Forms.Padding(0);
			this.lvMaterijalOkvira.MaximumSize = new System.Drawing.Size(500, 165);
			this.lvMaterijalOkvira.MinimumSize = new System.Drawing.Size(4, 4);
			this.lvMaterijalOkvira.MultiSelect = false;
			this.lvMaterijalOkvira.Name = "lvMaterijalOkvira";
			this.lvMaterijalOkvira.ShowItemToolTips = true;
			this.lvMaterijalOkvira.Size = new System.Drawing.Size(500, 114);
			this.lvMaterijalOkvira.TabIndex = 26;
			this.lvMaterijalOkvira.Tag = "Odaberite tip okvira";
			this.lvMaterijalOkvira.UseCompatibleStateImageBehavior = false;
			this.lvMaterijalOkvira.View = System.Windows.Forms.View.Details;
			this.lvMaterijalOkvira.Click += new System.EventHandler(this.lvMaterijalOkvira_Click);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "#";
			this.columnHeader3.Width = 25;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Vrsta";
			this.columnHeader4.Width = 230;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(3, 5);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(161, 13);
			this.label7.TabIndex = 27;
			this.label7.Text = "Odaberite vrstu materijala okvira:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 308);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(136, 13);
			this.label8.TabIndex = 29;
			this.label8.Text = "Razdoblje vrste ostakljenja:";
			// 
			// cmbRazdoblje
			// 
			this.cmbRazdoblje.FormattingEnabled = true;
			this.cmbRazdoblje.Location = new System.Drawing.Point(145, 305);
			this.cmbRazdoblje.Name = "cmbRazdoblje";
			this.cmbRazdoblje.Size = new System.Drawing.Size(116, 21);
			this.cmbRazdoblje.TabIndex = 30;
			this.cmbRazdoblje.SelectionChangeCommitted += new System.EventHandler(this.cmbRazdoblje_selectedValueChanged);
			// 
			// btnOdustani
			// 
			this.btnOdustani.Location = new System.Drawing.Point(362, 493);
			this.btnOdustani.Name = "btnOdustani";
			this.btnOdustani.Size = new System.Drawing.Size(144, 28);
			this.btnOdustani.TabIndex = 31;
			this.btnOdustani.Text = "Odustani";
			this.btnOdustani.UseVisualStyleBackColor = true;
			this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
			// 
			// ucOdabirPredloska
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(0, 240);
			this.Controls.Add(this.btnOdustani);
			this.Controls.Add(this.cmbRazdoblje);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lvMaterijalOkvira);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnInsertUgUw);
			this.Controls.Add(this.lvPopisOstakljenja);
			this.Controls.Add(this.lvPopisOkvira);
			this.Controls.Add(this.txtUw);
			this.Controls.Add(this.txtUg);
			this.Controls.Add(this.txtUf);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ucOdabirPredloska";
			this.Size = new System.Drawing.Size(531, 532);
			this.ResumeLayout(false);
			this.PerformLayout();

			}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private SharedUI.comTextBox txtUf;
		private SharedUI.comTextBox txtUg;
		private SharedUI.comTextBox txtUw;
		private System.Windows.Forms.ListView lvPopisOkvira;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ListView lvPopisOstakljenja;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnInsertUgUw;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListView lvMaterijalOkvira;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbRazdoblje;
		private System.Windows.Forms.Button btnOdustani;
		}
	}
