namespace GradjevniDijelovi
{
  partial class frmProracunDifuzije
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.lblPodaci = new System.Windows.Forms.Label();
      this.tabDifuzija = new System.Windows.Forms.TabControl();
      this.tabpPovrsinskaVlaznost = new System.Windows.Forms.TabPage();
      this.lblIzracunatiFRsi = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.dgvDifuzija = new SharedUI.comDataGridView();
      this.lblZadovoljava = new System.Windows.Forms.Label();
      this.lblDozvoljeniFRsi = new System.Windows.Forms.Label();
      this.lblDozvoljeniFRsiCaption = new System.Windows.Forms.Label();
      this.lblKriticniMjeseci = new System.Windows.Forms.Label();
      this.tabPUnutarnjaKondenzacija = new System.Windows.Forms.TabPage();
      this.splitContainerX = new System.Windows.Forms.SplitContainer();
      this.dgvIC = new SharedUI.comDataGridView();
      this.ComGrafTemperature = new GradjevniDijelovi.comGrafTemperature();
      this.ComGrafEI1 = new GradjevniDijelovi.comGrafEI();
      this.radioMjesec12 = new System.Windows.Forms.RadioButton();
      this.radioMjesec11 = new System.Windows.Forms.RadioButton();
      this.radioMjesec10 = new System.Windows.Forms.RadioButton();
      this.radioMjesec9 = new System.Windows.Forms.RadioButton();
      this.radioMjesec8 = new System.Windows.Forms.RadioButton();
      this.radioMjesec7 = new System.Windows.Forms.RadioButton();
      this.radioMjesec6 = new System.Windows.Forms.RadioButton();
      this.radioMjesec5 = new System.Windows.Forms.RadioButton();
      this.radioMjesec4 = new System.Windows.Forms.RadioButton();
      this.radioMjesec3 = new System.Windows.Forms.RadioButton();
      this.radioMjesec2 = new System.Windows.Forms.RadioButton();
      this.radioMjesec1 = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.tabpKolicinaVlage = new System.Windows.Forms.TabPage();
      this.splitContainerY = new System.Windows.Forms.SplitContainer();
      this.dgvVlaga = new SharedUI.comDataGridView();
      this.lblRazlozi = new System.Windows.Forms.Label();
      this.lblPopisRazloga = new System.Windows.Forms.Label();
      this.lblStatusVlaga = new System.Windows.Forms.Label();
      this.btnZatvori = new System.Windows.Forms.Button();
      this.PanelQI = new System.Windows.Forms.Panel();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.tabDifuzija.SuspendLayout();
      this.tabpPovrsinskaVlaznost.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDifuzija)).BeginInit();
      this.tabPUnutarnjaKondenzacija.SuspendLayout();
      this.splitContainerX.Panel1.SuspendLayout();
      this.splitContainerX.Panel2.SuspendLayout();
      this.splitContainerX.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvIC)).BeginInit();
      this.tabpKolicinaVlage.SuspendLayout();
      this.splitContainerY.Panel1.SuspendLayout();
      this.splitContainerY.Panel2.SuspendLayout();
      this.splitContainerY.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvVlaga)).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnFinish
      // 
      this.btnFinish.Location = new System.Drawing.Point(981, 859);
      this.btnFinish.Visible = false;
      // 
      // btnNext
      // 
      this.btnNext.Location = new System.Drawing.Point(900, 859);
      this.btnNext.Visible = false;
      // 
      // btnPrevious
      // 
      this.btnPrevious.Location = new System.Drawing.Point(819, 859);
      this.btnPrevious.Visible = false;
      // 
      // lblPodaci
      // 
      this.lblPodaci.AutoSize = true;
      this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblPodaci.Location = new System.Drawing.Point(12, 19);
      this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
      this.lblPodaci.Name = "lblPodaci";
      this.lblPodaci.Size = new System.Drawing.Size(106, 13);
      this.lblPodaci.TabIndex = 119;
      this.lblPodaci.Text = "Proračun difuzije:";
      // 
      // tabDifuzija
      // 
      this.tabDifuzija.Controls.Add(this.tabpPovrsinskaVlaznost);
      this.tabDifuzija.Controls.Add(this.tabPUnutarnjaKondenzacija);
      this.tabDifuzija.Controls.Add(this.tabpKolicinaVlage);
      this.tabDifuzija.Location = new System.Drawing.Point(3, 3);
      this.tabDifuzija.Name = "tabDifuzija";
      this.tabDifuzija.SelectedIndex = 0;
      this.tabDifuzija.Size = new System.Drawing.Size(580, 530);
      this.tabDifuzija.TabIndex = 136;
      this.tabDifuzija.SelectedIndexChanged += new System.EventHandler(this.tabDifuzija_SelectedIndexChanged);
      this.tabDifuzija.Click += new System.EventHandler(this.tabDifuzija_Click);
      // 
      // tabpPovrsinskaVlaznost
      // 
      this.tabpPovrsinskaVlaznost.BackColor = System.Drawing.SystemColors.Control;
      this.tabpPovrsinskaVlaznost.Controls.Add(this.lblIzracunatiFRsi);
      this.tabpPovrsinskaVlaznost.Controls.Add(this.label2);
      this.tabpPovrsinskaVlaznost.Controls.Add(this.dgvDifuzija);
      this.tabpPovrsinskaVlaznost.Controls.Add(this.lblZadovoljava);
      this.tabpPovrsinskaVlaznost.Controls.Add(this.lblDozvoljeniFRsi);
      this.tabpPovrsinskaVlaznost.Controls.Add(this.lblDozvoljeniFRsiCaption);
      this.tabpPovrsinskaVlaznost.Controls.Add(this.lblKriticniMjeseci);
      this.tabpPovrsinskaVlaznost.Location = new System.Drawing.Point(4, 22);
      this.tabpPovrsinskaVlaznost.Name = "tabpPovrsinskaVlaznost";
      this.tabpPovrsinskaVlaznost.Padding = new System.Windows.Forms.Padding(3);
      this.tabpPovrsinskaVlaznost.Size = new System.Drawing.Size(572, 504);
      this.tabpPovrsinskaVlaznost.TabIndex = 0;
      this.tabpPovrsinskaVlaznost.Text = "Površinska vlažnost";
      // 
      // lblIzracunatiFRsi
      // 
      this.lblIzracunatiFRsi.AutoSize = true;
      this.lblIzracunatiFRsi.Location = new System.Drawing.Point(251, 314);
      this.lblIzracunatiFRsi.Name = "lblIzracunatiFRsi";
      this.lblIzracunatiFRsi.Size = new System.Drawing.Size(77, 13);
      this.lblIzracunatiFRsi.TabIndex = 154;
      this.lblIzracunatiFRsi.Text = "Izračunati FRsi";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(160, 314);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(146, 13);
      this.label2.TabIndex = 153;
      this.label2.Text = "Izračunati f<sub>Rsi</sub> =";
      // 
      // dgvDifuzija
      // 
      this.dgvDifuzija.AllowUserToAddRows = false;
      this.dgvDifuzija.AllowUserToDeleteRows = false;
      this.dgvDifuzija.AllowUserToResizeRows = false;
      this.dgvDifuzija.AlternateColors = true;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      this.dgvDifuzija.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvDifuzija.BackgroundColor = System.Drawing.Color.LightGray;
      this.dgvDifuzija.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDifuzija.EmptyMessage = "Nema podataka!";
      this.dgvDifuzija.EnableHeadersVisualStyles = false;
      this.dgvDifuzija.Location = new System.Drawing.Point(12, 0);
      this.dgvDifuzija.Margin = new System.Windows.Forms.Padding(0);
      this.dgvDifuzija.MinimumSize = new System.Drawing.Size(400, 200);
      this.dgvDifuzija.MultiSelect = false;
      this.dgvDifuzija.Name = "dgvDifuzija";
      this.dgvDifuzija.ReadOnly = true;
      this.dgvDifuzija.RowHeadersVisible = false;
      this.dgvDifuzija.RowTemplate.Height = 18;
      this.dgvDifuzija.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.dgvDifuzija.Size = new System.Drawing.Size(545, 271);
      this.dgvDifuzija.TabIndex = 152;
      // 
      // lblZadovoljava
      // 
      this.lblZadovoljava.AutoSize = true;
      this.lblZadovoljava.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblZadovoljava.Location = new System.Drawing.Point(419, 292);
      this.lblZadovoljava.Name = "lblZadovoljava";
      this.lblZadovoljava.Size = new System.Drawing.Size(77, 13);
      this.lblZadovoljava.TabIndex = 151;
      this.lblZadovoljava.Text = "Zadovoljava";
      // 
      // lblDozvoljeniFRsi
      // 
      this.lblDozvoljeniFRsi.AutoSize = true;
      this.lblDozvoljeniFRsi.Location = new System.Drawing.Point(251, 292);
      this.lblDozvoljeniFRsi.Name = "lblDozvoljeniFRsi";
      this.lblDozvoljeniFRsi.Size = new System.Drawing.Size(80, 13);
      this.lblDozvoljeniFRsi.TabIndex = 150;
      this.lblDozvoljeniFRsi.Text = "Dozvoljeni FRsi";
      // 
      // lblDozvoljeniFRsiCaption
      // 
      this.lblDozvoljeniFRsiCaption.AutoSize = true;
      this.lblDozvoljeniFRsiCaption.Location = new System.Drawing.Point(160, 292);
      this.lblDozvoljeniFRsiCaption.Name = "lblDozvoljeniFRsiCaption";
      this.lblDozvoljeniFRsiCaption.Size = new System.Drawing.Size(149, 13);
      this.lblDozvoljeniFRsiCaption.TabIndex = 149;
      this.lblDozvoljeniFRsiCaption.Text = "Dozvoljeni f<sub>Rsi</sub> =";
      // 
      // lblKriticniMjeseci
      // 
      this.lblKriticniMjeseci.AutoSize = true;
      this.lblKriticniMjeseci.ForeColor = System.Drawing.Color.Red;
      this.lblKriticniMjeseci.Location = new System.Drawing.Point(9, 280);
      this.lblKriticniMjeseci.Name = "lblKriticniMjeseci";
      this.lblKriticniMjeseci.Size = new System.Drawing.Size(82, 13);
      this.lblKriticniMjeseci.TabIndex = 148;
      this.lblKriticniMjeseci.Text = "* kritični mjeseci";
      // 
      // tabPUnutarnjaKondenzacija
      // 
      this.tabPUnutarnjaKondenzacija.BackColor = System.Drawing.SystemColors.Control;
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.splitContainerX);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec12);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec11);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec10);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec9);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec8);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec7);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec6);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec5);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec4);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec3);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec2);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.radioMjesec1);
      this.tabPUnutarnjaKondenzacija.Controls.Add(this.label1);
      this.tabPUnutarnjaKondenzacija.Location = new System.Drawing.Point(4, 22);
      this.tabPUnutarnjaKondenzacija.Name = "tabPUnutarnjaKondenzacija";
      this.tabPUnutarnjaKondenzacija.Padding = new System.Windows.Forms.Padding(3);
      this.tabPUnutarnjaKondenzacija.Size = new System.Drawing.Size(582, 504);
      this.tabPUnutarnjaKondenzacija.TabIndex = 1;
      this.tabPUnutarnjaKondenzacija.Text = "Unutarnja kondenzacija";
      // 
      // splitContainerX
      // 
      this.splitContainerX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainerX.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainerX.Location = new System.Drawing.Point(11, 61);
      this.splitContainerX.Name = "splitContainerX";
      this.splitContainerX.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerX.Panel1
      // 
      this.splitContainerX.Panel1.Controls.Add(this.dgvIC);
      // 
      // splitContainerX.Panel2
      // 
      this.splitContainerX.Panel2.Controls.Add(this.ComGrafTemperature);
      this.splitContainerX.Panel2.Controls.Add(this.ComGrafEI1);
      this.splitContainerX.Size = new System.Drawing.Size(594, 435);
      this.splitContainerX.SplitterDistance = 261;
      this.splitContainerX.TabIndex = 170;
      // 
      // dgvIC
      // 
      this.dgvIC.AllowUserToAddRows = false;
      this.dgvIC.AllowUserToDeleteRows = false;
      this.dgvIC.AllowUserToResizeRows = false;
      this.dgvIC.AlternateColors = true;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      this.dgvIC.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
      this.dgvIC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.dgvIC.BackgroundColor = System.Drawing.Color.LightGray;
      this.dgvIC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvIC.EmptyMessage = "Nema podataka!";
      this.dgvIC.EnableHeadersVisualStyles = false;
      this.dgvIC.Location = new System.Drawing.Point(3, 2);
      this.dgvIC.Margin = new System.Windows.Forms.Padding(0);
      this.dgvIC.MultiSelect = false;
      this.dgvIC.Name = "dgvIC";
      this.dgvIC.ReadOnly = true;
      this.dgvIC.RowHeadersVisible = false;
      this.dgvIC.RowTemplate.Height = 18;
      this.dgvIC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.dgvIC.Size = new System.Drawing.Size(530, 259);
      this.dgvIC.TabIndex = 153;
      // 
      // ComGrafTemperature
      // 
      this.ComGrafTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ComGrafTemperature.Location = new System.Drawing.Point(3, 8);
      this.ComGrafTemperature.Name = "ComGrafTemperature";
      this.ComGrafTemperature.ProracunDifuzije = null;
      this.ComGrafTemperature.Size = new System.Drawing.Size(217, 159);
      this.ComGrafTemperature.TabIndex = 168;
      // 
      // ComGrafEI1
      // 
      this.ComGrafEI1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ComGrafEI1.Location = new System.Drawing.Point(236, 8);
      this.ComGrafEI1.Name = "ComGrafEI1";
      this.ComGrafEI1.ProracunDifuzije = null;
      this.ComGrafEI1.Size = new System.Drawing.Size(225, 159);
      this.ComGrafEI1.TabIndex = 169;
      // 
      // radioMjesec12
      // 
      this.radioMjesec12.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec12.AutoSize = true;
      this.radioMjesec12.Location = new System.Drawing.Point(276, 32);
      this.radioMjesec12.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec12.Name = "radioMjesec12";
      this.radioMjesec12.Size = new System.Drawing.Size(29, 23);
      this.radioMjesec12.TabIndex = 166;
      this.radioMjesec12.Text = "12";
      this.radioMjesec12.UseVisualStyleBackColor = true;
      this.radioMjesec12.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec11
      // 
      this.radioMjesec11.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec11.AutoSize = true;
      this.radioMjesec11.Location = new System.Drawing.Point(247, 32);
      this.radioMjesec11.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec11.Name = "radioMjesec11";
      this.radioMjesec11.Size = new System.Drawing.Size(29, 23);
      this.radioMjesec11.TabIndex = 165;
      this.radioMjesec11.Text = "11";
      this.radioMjesec11.UseVisualStyleBackColor = true;
      this.radioMjesec11.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec10
      // 
      this.radioMjesec10.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec10.AutoSize = true;
      this.radioMjesec10.Location = new System.Drawing.Point(218, 32);
      this.radioMjesec10.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec10.Name = "radioMjesec10";
      this.radioMjesec10.Size = new System.Drawing.Size(29, 23);
      this.radioMjesec10.TabIndex = 164;
      this.radioMjesec10.Text = "10";
      this.radioMjesec10.UseVisualStyleBackColor = true;
      this.radioMjesec10.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec9
      // 
      this.radioMjesec9.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec9.AutoSize = true;
      this.radioMjesec9.Location = new System.Drawing.Point(195, 32);
      this.radioMjesec9.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec9.Name = "radioMjesec9";
      this.radioMjesec9.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec9.TabIndex = 163;
      this.radioMjesec9.Text = "9";
      this.radioMjesec9.UseVisualStyleBackColor = true;
      this.radioMjesec9.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec8
      // 
      this.radioMjesec8.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec8.AutoSize = true;
      this.radioMjesec8.Location = new System.Drawing.Point(172, 32);
      this.radioMjesec8.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec8.Name = "radioMjesec8";
      this.radioMjesec8.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec8.TabIndex = 162;
      this.radioMjesec8.Text = "8";
      this.radioMjesec8.UseVisualStyleBackColor = true;
      this.radioMjesec8.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec7
      // 
      this.radioMjesec7.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec7.AutoSize = true;
      this.radioMjesec7.Location = new System.Drawing.Point(149, 32);
      this.radioMjesec7.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec7.Name = "radioMjesec7";
      this.radioMjesec7.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec7.TabIndex = 161;
      this.radioMjesec7.Text = "7";
      this.radioMjesec7.UseVisualStyleBackColor = true;
      this.radioMjesec7.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec6
      // 
      this.radioMjesec6.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec6.AutoSize = true;
      this.radioMjesec6.Location = new System.Drawing.Point(126, 32);
      this.radioMjesec6.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec6.Name = "radioMjesec6";
      this.radioMjesec6.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec6.TabIndex = 160;
      this.radioMjesec6.Text = "6";
      this.radioMjesec6.UseVisualStyleBackColor = true;
      this.radioMjesec6.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec5
      // 
      this.radioMjesec5.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec5.AutoSize = true;
      this.radioMjesec5.Location = new System.Drawing.Point(103, 32);
      this.radioMjesec5.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec5.Name = "radioMjesec5";
      this.radioMjesec5.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec5.TabIndex = 159;
      this.radioMjesec5.Text = "5";
      this.radioMjesec5.UseVisualStyleBackColor = true;
      this.radioMjesec5.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec4
      // 
      this.radioMjesec4.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec4.AutoSize = true;
      this.radioMjesec4.Location = new System.Drawing.Point(80, 32);
      this.radioMjesec4.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec4.Name = "radioMjesec4";
      this.radioMjesec4.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec4.TabIndex = 158;
      this.radioMjesec4.Text = "4";
      this.radioMjesec4.UseVisualStyleBackColor = true;
      this.radioMjesec4.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec3
      // 
      this.radioMjesec3.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec3.AutoSize = true;
      this.radioMjesec3.Location = new System.Drawing.Point(57, 32);
      this.radioMjesec3.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec3.Name = "radioMjesec3";
      this.radioMjesec3.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec3.TabIndex = 157;
      this.radioMjesec3.Text = "3";
      this.radioMjesec3.UseVisualStyleBackColor = true;
      this.radioMjesec3.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec2
      // 
      this.radioMjesec2.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec2.AutoSize = true;
      this.radioMjesec2.Location = new System.Drawing.Point(34, 32);
      this.radioMjesec2.Margin = new System.Windows.Forms.Padding(0);
      this.radioMjesec2.Name = "radioMjesec2";
      this.radioMjesec2.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec2.TabIndex = 156;
      this.radioMjesec2.Text = "2";
      this.radioMjesec2.UseVisualStyleBackColor = true;
      this.radioMjesec2.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // radioMjesec1
      // 
      this.radioMjesec1.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioMjesec1.AutoSize = true;
      this.radioMjesec1.Checked = true;
      this.radioMjesec1.Location = new System.Drawing.Point(11, 32);
      this.radioMjesec1.Name = "radioMjesec1";
      this.radioMjesec1.Size = new System.Drawing.Size(23, 23);
      this.radioMjesec1.TabIndex = 155;
      this.radioMjesec1.TabStop = true;
      this.radioMjesec1.Text = "1";
      this.radioMjesec1.UseVisualStyleBackColor = true;
      this.radioMjesec1.CheckedChanged += new System.EventHandler(this.radioMjesec_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(9, 13);
      this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(307, 13);
      this.label1.TabIndex = 154;
      this.label1.Text = "Odaberite mjesec za izračun unutarnje kondenzacije:";
      // 
      // tabpKolicinaVlage
      // 
      this.tabpKolicinaVlage.BackColor = System.Drawing.SystemColors.Control;
      this.tabpKolicinaVlage.Controls.Add(this.splitContainerY);
      this.tabpKolicinaVlage.Location = new System.Drawing.Point(4, 22);
      this.tabpKolicinaVlage.Name = "tabpKolicinaVlage";
      this.tabpKolicinaVlage.Size = new System.Drawing.Size(582, 504);
      this.tabpKolicinaVlage.TabIndex = 2;
      this.tabpKolicinaVlage.Text = "Proračun količine vlage";
      // 
      // splitContainerY
      // 
      this.splitContainerY.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitContainerY.Location = new System.Drawing.Point(0, 0);
      this.splitContainerY.Name = "splitContainerY";
      this.splitContainerY.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerY.Panel1
      // 
      this.splitContainerY.Panel1.Controls.Add(this.dgvVlaga);
      // 
      // splitContainerY.Panel2
      // 
      this.splitContainerY.Panel2.Controls.Add(this.lblRazlozi);
      this.splitContainerY.Panel2.Controls.Add(this.lblPopisRazloga);
      this.splitContainerY.Panel2.Controls.Add(this.lblStatusVlaga);
      this.splitContainerY.Size = new System.Drawing.Size(582, 453);
      this.splitContainerY.SplitterDistance = 325;
      this.splitContainerY.TabIndex = 157;
      // 
      // dgvVlaga
      // 
      this.dgvVlaga.AllowUserToAddRows = false;
      this.dgvVlaga.AllowUserToDeleteRows = false;
      this.dgvVlaga.AllowUserToResizeRows = false;
      this.dgvVlaga.AlternateColors = true;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      this.dgvVlaga.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
      this.dgvVlaga.BackgroundColor = System.Drawing.Color.LightGray;
      this.dgvVlaga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvVlaga.EmptyMessage = "Nema podataka za kondenzaciju i isparavanje!";
      this.dgvVlaga.EnableHeadersVisualStyles = false;
      this.dgvVlaga.Location = new System.Drawing.Point(0, 0);
      this.dgvVlaga.Margin = new System.Windows.Forms.Padding(0);
      this.dgvVlaga.MultiSelect = false;
      this.dgvVlaga.Name = "dgvVlaga";
      this.dgvVlaga.ReadOnly = true;
      this.dgvVlaga.RowHeadersVisible = false;
      this.dgvVlaga.RowTemplate.Height = 18;
      this.dgvVlaga.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.dgvVlaga.Size = new System.Drawing.Size(620, 294);
      this.dgvVlaga.TabIndex = 153;
      // 
      // lblRazlozi
      // 
      this.lblRazlozi.AutoSize = true;
      this.lblRazlozi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblRazlozi.Location = new System.Drawing.Point(68, 21);
      this.lblRazlozi.Name = "lblRazlozi";
      this.lblRazlozi.Size = new System.Drawing.Size(52, 13);
      this.lblRazlozi.TabIndex = 155;
      this.lblRazlozi.Text = "Razlozi:";
      // 
      // lblPopisRazloga
      // 
      this.lblPopisRazloga.AutoSize = true;
      this.lblPopisRazloga.Location = new System.Drawing.Point(68, 34);
      this.lblPopisRazloga.Name = "lblPopisRazloga";
      this.lblPopisRazloga.Size = new System.Drawing.Size(0, 13);
      this.lblPopisRazloga.TabIndex = 156;
      // 
      // lblStatusVlaga
      // 
      this.lblStatusVlaga.AutoSize = true;
      this.lblStatusVlaga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblStatusVlaga.Location = new System.Drawing.Point(468, 21);
      this.lblStatusVlaga.Name = "lblStatusVlaga";
      this.lblStatusVlaga.Size = new System.Drawing.Size(77, 13);
      this.lblStatusVlaga.TabIndex = 154;
      this.lblStatusVlaga.Text = "Zadovoljava";
      // 
      // btnZatvori
      // 
      this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZatvori.Location = new System.Drawing.Point(904, 579);
      this.btnZatvori.Name = "btnZatvori";
      this.btnZatvori.Size = new System.Drawing.Size(75, 23);
      this.btnZatvori.TabIndex = 137;
      this.btnZatvori.Text = "Zatvori";
      this.btnZatvori.UseVisualStyleBackColor = true;
      this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
      // 
      // PanelQI
      // 
      this.PanelQI.Location = new System.Drawing.Point(5, 23);
      this.PanelQI.Name = "PanelQI";
      this.PanelQI.Size = new System.Drawing.Size(350, 261);
      this.PanelQI.TabIndex = 138;
      // 
      // splitContainer
      // 
      this.splitContainer.IsSplitterFixed = true;
      this.splitContainer.Location = new System.Drawing.Point(15, 40);
      this.splitContainer.Name = "splitContainer";
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.Controls.Add(this.tabDifuzija);
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.PanelQI);
      this.splitContainer.Size = new System.Drawing.Size(968, 533);
      this.splitContainer.SplitterDistance = 597;
      this.splitContainer.TabIndex = 139;
      // 
      // frmProracunDifuzije
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(991, 609);
      this.Controls.Add(this.splitContainer);
      this.Controls.Add(this.btnZatvori);
      this.Controls.Add(this.lblPodaci);
      this.HelpKeyword = "Difuzija";
      this.HelpKeywordLink = "proracun-difuzije.html";
      this.Name = "frmProracunDifuzije";
      this.Text = "Proračun difuzije";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProracunDifuzije_FormClosing);
      this.Load += new System.EventHandler(this.frmProracunDifuzije_Load);
      this.VisibleChanged += new System.EventHandler(this.frmProracunDifuzije_VisibleChanged);
      this.Resize += new System.EventHandler(this.frmProracunDifuzije_Resize);
      this.Controls.SetChildIndex(this.lblPodaci, 0);
      this.Controls.SetChildIndex(this.btnPrevious, 0);
      this.Controls.SetChildIndex(this.btnNext, 0);
      this.Controls.SetChildIndex(this.btnFinish, 0);
      this.Controls.SetChildIndex(this.btnZatvori, 0);
      this.Controls.SetChildIndex(this.splitContainer, 0);
      this.tabDifuzija.ResumeLayout(false);
      this.tabpPovrsinskaVlaznost.ResumeLayout(false);
      this.tabpPovrsinskaVlaznost.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDifuzija)).EndInit();
      this.tabPUnutarnjaKondenzacija.ResumeLayout(false);
      this.tabPUnutarnjaKondenzacija.PerformLayout();
      this.splitContainerX.Panel1.ResumeLayout(false);
      this.splitContainerX.Panel2.ResumeLayout(false);
      this.splitContainerX.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvIC)).EndInit();
      this.tabpKolicinaVlage.ResumeLayout(false);
      this.splitContainerY.Panel1.ResumeLayout(false);
      this.splitContainerY.Panel2.ResumeLayout(false);
      this.splitContainerY.Panel2.PerformLayout();
      this.splitContainerY.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvVlaga)).EndInit();
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      this.splitContainer.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblPodaci;
    private System.Windows.Forms.TabControl tabDifuzija;
    private System.Windows.Forms.TabPage tabpPovrsinskaVlaznost;
    private System.Windows.Forms.TabPage tabPUnutarnjaKondenzacija;
    private System.Windows.Forms.TabPage tabpKolicinaVlage;
    private System.Windows.Forms.Label lblKriticniMjeseci;
    private System.Windows.Forms.Label lblDozvoljeniFRsi;
    private System.Windows.Forms.Label lblDozvoljeniFRsiCaption;
    private System.Windows.Forms.Label lblZadovoljava;
    private SharedUI.comDataGridView dgvDifuzija;
    private SharedUI.comDataGridView dgvIC;
    private System.Windows.Forms.Label lblIzracunatiFRsi;
    private System.Windows.Forms.Label label2;
    private SharedUI.comDataGridView dgvVlaga;
    private System.Windows.Forms.Label label1;
    private comGrafTemperature ComGrafTemperature;
    private comGrafEI ComGrafEI1;
    private System.Windows.Forms.Label lblStatusVlaga;
    private System.Windows.Forms.Label lblPopisRazloga;
    private System.Windows.Forms.Label lblRazlozi;
    private System.Windows.Forms.SplitContainer splitContainerX;
    private System.Windows.Forms.SplitContainer splitContainerY;
    private System.Windows.Forms.RadioButton radioMjesec12;
    private System.Windows.Forms.RadioButton radioMjesec11;
    private System.Windows.Forms.RadioButton radioMjesec10;
    private System.Windows.Forms.RadioButton radioMjesec9;
    private System.Windows.Forms.RadioButton radioMjesec8;
    private System.Windows.Forms.RadioButton radioMjesec7;
    private System.Windows.Forms.RadioButton radioMjesec6;
    private System.Windows.Forms.RadioButton radioMjesec5;
    private System.Windows.Forms.RadioButton radioMjesec4;
    private System.Windows.Forms.RadioButton radioMjesec3;
    private System.Windows.Forms.RadioButton radioMjesec2;
    private System.Windows.Forms.RadioButton radioMjesec1;
    private System.Windows.Forms.Button btnZatvori;
    public System.Windows.Forms.Panel PanelQI;
    private System.Windows.Forms.SplitContainer splitContainer;
  }
}
