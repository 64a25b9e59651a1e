#region

using BasicLibrary;
using Basics;
using Proracuni.Otvori;
using Proracuni.ToplinskiDobici;
using SharedUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ToplinskiDobici
{
    public class ucToplinskiDobiciQI : UserControl
    {
        private ToplinskiDobitak _dobitak;
        private bool _chkRefresh;

        private System.ComponentModel.IContainer components;
        private GroupBox groupKoristenjeZaslona;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private CheckBox chkLipanj;
        private CheckBox chkSvibanj;
        private CheckBox chkTravanj;
        private CheckBox chkOzujak;
        private CheckBox chkVeljaca;
        private CheckBox chkSijecanj;
        private Panel panel2;
        private CheckBox chkProsinac;
        private CheckBox chkStudeni;
        private CheckBox chkListopad;
        private CheckBox chkRujan;
        private CheckBox chkKolovoz;
        private CheckBox chkSrpanj;
        private BindingSource mjeseciBindingSource;
        private comDataGridView dgvMjeseci;
        private DataGridViewTextBoxColumn strMjesecDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strQszDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strQssDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strQsneDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strQspgdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strQsoDataGridViewTextBoxColumn;

        public ucToplinskiDobiciQI(ToplinskiDobitak dobitak)
        {
            InitializeComponent();
            _dobitak = dobitak;
            OznaciCheckboxeve();
        }

        public BindingSource MjeseciBindingSource => mjeseciBindingSource;

        public ToplinskiDobitak Dobitak
        {
            get => _dobitak;
            set
            {
                _dobitak = value;

                if (_dobitak != null)
                {
                    OznaciCheckboxeve();
                    MjeseciBindingSource.DataSource = Dobitak.Mjeseci;
                }
            }
        }

        public bool ChkRefresh { get => _chkRefresh; set => _chkRefresh = value; }

        private void PonistiCheckboxeve()
        {
            ChkRefresh = false;
            chkSijecanj.Checked = false;
            chkVeljaca.Checked = false;
            chkOzujak.Checked = false;
            chkTravanj.Checked = false;
            chkSvibanj.Checked = false;
            chkLipanj.Checked = false;
            chkSrpanj.Checked = false;
            chkKolovoz.Checked = false;
            chkRujan.Checked = false;
            chkListopad.Checked = false;
            chkStudeni.Checked = false;
            chkProsinac.Checked = false;
            ChkRefresh = true;
        }

        private void OznaciCheckboxeve()
        {
        }

        #region Events

        public event EventHandler MjeseciChanged;

        public void OnMjeseciChanged(UcMjeseciEventArgs e)
        {
            if ((MjeseciChanged != null) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Regenerate))
            {
                MjeseciChanged(this, e);
            }
        }

        public event EventHandler ZaslonChanged;

        public void OnZaslonChanged(UcZaslonEventArgs e)
        {
            if ((ZaslonChanged != null) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Regenerate))
            {
                ZaslonChanged(this, e);
            }
        }

        #endregion Events

        private void dgvMjeseci_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                UcMjeseciEventArgs args = new UcMjeseciEventArgs();
                args.column = dgvMjeseci.Columns[e.ColumnIndex].Name;
                float newValue = 0;
                float.TryParse(Convert.ToString(dgvMjeseci[e.ColumnIndex, e.RowIndex].Value), out newValue);
                args.newValue = newValue;
                args.mjesec = MjeseciBindingSource.Current as DobitakMjesecniKoeficijenti;
                this.OnMjeseciChanged(args);
            }
        }

        private void chkMjeseci_CheckedChanged(object sender, EventArgs e)
        {
            string strMjeseci = string.Empty;
            if (ChkRefresh)
            {
                if (chkSijecanj.Checked) strMjeseci += "1;";
                if (chkVeljaca.Checked) strMjeseci += "2;";
                if (chkOzujak.Checked) strMjeseci += "3;";
                if (chkTravanj.Checked) strMjeseci += "4;";
                if (chkSvibanj.Checked) strMjeseci += "5;";
                if (chkLipanj.Checked) strMjeseci += "6;";
                if (chkSrpanj.Checked) strMjeseci += "7;";
                if (chkKolovoz.Checked) strMjeseci += "8;";
                if (chkRujan.Checked) strMjeseci += "9;";
                if (chkListopad.Checked) strMjeseci += "10;";
                if (chkStudeni.Checked) strMjeseci += "11;";
                if (chkProsinac.Checked) strMjeseci += "12;";

                UcZaslonEventArgs arg = new UcZaslonEventArgs();
                arg.utjecajZaluzina = strMjeseci;
                this.OnZaslonChanged(arg);
            }
        }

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.groupKoristenjeZaslona = new GroupBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.chkLipanj = new CheckBox();
            this.chkSvibanj = new CheckBox();
            this.chkTravanj = new CheckBox();
            this.chkOzujak = new CheckBox();
            this.chkVeljaca = new CheckBox();
            this.chkSijecanj = new CheckBox();
            this.panel2 = new Panel();
            this.chkProsinac = new CheckBox();
            this.chkStudeni = new CheckBox();
            this.chkListopad = new CheckBox();
            this.chkRujan = new CheckBox();
            this.chkKolovoz = new CheckBox();
            this.chkSrpanj = new CheckBox();
            this.dgvMjeseci = new comDataGridView();
            this.strMjesecDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.strQszDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.strQssDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.strQsneDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.strQspgdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.strQsoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.mjeseciBindingSource = new BindingSource(this.components);
            this.groupKoristenjeZaslona.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjeseci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mjeseciBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupKoristenjeZaslona
            // 
            this.groupKoristenjeZaslona.Controls.Add(this.flowLayoutPanel1);
            this.groupKoristenjeZaslona.Location = new Point(10, 3);
            this.groupKoristenjeZaslona.Name = "groupKoristenjeZaslona";
            this.groupKoristenjeZaslona.Size = new Size(202, 128);
            this.groupKoristenjeZaslona.TabIndex = 0;
            this.groupKoristenjeZaslona.TabStop = false;
            this.groupKoristenjeZaslona.Text = "Korštenje zaslona";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Location = new Point(8, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(185, 104);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkLipanj);
            this.panel1.Controls.Add(this.chkSvibanj);
            this.panel1.Controls.Add(this.chkTravanj);
            this.panel1.Controls.Add(this.chkOzujak);
            this.panel1.Controls.Add(this.chkVeljaca);
            this.panel1.Controls.Add(this.chkSijecanj);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(82, 96);
            this.panel1.TabIndex = 12;
            // 
            // chkLipanj
            // 
            this.chkLipanj.AutoSize = true;
            this.chkLipanj.Location = new Point(3, 78);
            this.chkLipanj.Name = "chkLipanj";
            this.chkLipanj.Size = new Size(54, 17);
            this.chkLipanj.TabIndex = 5;
            this.chkLipanj.Tag = "6";
            this.chkLipanj.Text = "Lipanj";
            this.chkLipanj.UseVisualStyleBackColor = true;
            this.chkLipanj.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkSvibanj
            // 
            this.chkSvibanj.AutoSize = true;
            this.chkSvibanj.Location = new Point(3, 63);
            this.chkSvibanj.Name = "chkSvibanj";
            this.chkSvibanj.Size = new Size(61, 17);
            this.chkSvibanj.TabIndex = 4;
            this.chkSvibanj.Tag = "5";
            this.chkSvibanj.Text = "Svibanj";
            this.chkSvibanj.UseVisualStyleBackColor = true;
            this.chkSvibanj.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkTravanj
            // 
            this.chkTravanj.AutoSize = true;
            this.chkTravanj.Location = new Point(3, 48);
            this.chkTravanj.Name = "chkTravanj";
            this.chkTravanj.Size = new Size(62, 17);
            this.chkTravanj.TabIndex = 3;
            this.chkTravanj.Tag = "4";
            this.chkTravanj.Text = "Travanj";
            this.chkTravanj.UseVisualStyleBackColor = true;
            this.chkTravanj.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkOzujak
            // 
            this.chkOzujak.AutoSize = true;
            this.chkOzujak.Location = new Point(3, 33);
            this.chkOzujak.Name = "chkOzujak";
            this.chkOzujak.Size = new Size(59, 17);
            this.chkOzujak.TabIndex = 2;
            this.chkOzujak.Tag = "3";
            this.chkOzujak.Text = "Ožujak";
            this.chkOzujak.UseVisualStyleBackColor = true;
            this.chkOzujak.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkVeljaca
            // 
            this.chkVeljaca.AutoSize = true;
            this.chkVeljaca.Location = new Point(3, 18);
            this.chkVeljaca.Name = "chkVeljaca";
            this.chkVeljaca.Size = new Size(61, 17);
            this.chkVeljaca.TabIndex = 1;
            this.chkVeljaca.Tag = "2";
            this.chkVeljaca.Text = "Veljača";
            this.chkVeljaca.UseVisualStyleBackColor = true;
            this.chkVeljaca.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkSijecanj
            // 
            this.chkSijecanj.AutoSize = true;
            this.chkSijecanj.Location = new Point(3, 3);
            this.chkSijecanj.Name = "chkSijecanj";
            this.chkSijecanj.Size = new Size(63, 17);
            this.chkSijecanj.TabIndex = 0;
            this.chkSijecanj.Tag = "1";
            this.chkSijecanj.Text = "Siječanj";
            this.chkSijecanj.UseVisualStyleBackColor = true;
            this.chkSijecanj.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkProsinac);
            this.panel2.Controls.Add(this.chkStudeni);
            this.panel2.Controls.Add(this.chkListopad);
            this.panel2.Controls.Add(this.chkRujan);
            this.panel2.Controls.Add(this.chkKolovoz);
            this.panel2.Controls.Add(this.chkSrpanj);
            this.panel2.Location = new Point(91, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(82, 96);
            this.panel2.TabIndex = 13;
            // 
            // chkProsinac
            // 
            this.chkProsinac.AutoSize = true;
            this.chkProsinac.Location = new Point(3, 78);
            this.chkProsinac.Name = "chkProsinac";
            this.chkProsinac.Size = new Size(67, 17);
            this.chkProsinac.TabIndex = 11;
            this.chkProsinac.Tag = "12";
            this.chkProsinac.Text = "Prosinac";
            this.chkProsinac.UseVisualStyleBackColor = true;
            this.chkProsinac.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkStudeni
            // 
            this.chkStudeni.AutoSize = true;
            this.chkStudeni.Location = new Point(3, 63);
            this.chkStudeni.Name = "chkStudeni";
            this.chkStudeni.Size = new Size(62, 17);
            this.chkStudeni.TabIndex = 10;
            this.chkStudeni.Tag = "11";
            this.chkStudeni.Text = "Studeni";
            this.chkStudeni.UseVisualStyleBackColor = true;
            this.chkStudeni.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkListopad
            // 
            this.chkListopad.AutoSize = true;
            this.chkListopad.Location = new Point(3, 48);
            this.chkListopad.Name = "chkListopad";
            this.chkListopad.Size = new Size(66, 17);
            this.chkListopad.TabIndex = 9;
            this.chkListopad.Tag = "10";
            this.chkListopad.Text = "Listopad";
            this.chkListopad.UseVisualStyleBackColor = true;
            this.chkListopad.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkRujan
            // 
            this.chkRujan.AutoSize = true;
            this.chkRujan.Location = new Point(3, 33);
            this.chkRujan.Name = "chkRujan";
            this.chkRujan.Size = new Size(54, 17);
            this.chkRujan.TabIndex = 8;
            this.chkRujan.Tag = "9";
            this.chkRujan.Text = "Rujan";
            this.chkRujan.UseVisualStyleBackColor = true;
            this.chkRujan.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkKolovoz
            // 
            this.chkKolovoz.AutoSize = true;
            this.chkKolovoz.Location = new Point(3, 18);
            this.chkKolovoz.Name = "chkKolovoz";
            this.chkKolovoz.Size = new Size(64, 17);
            this.chkKolovoz.TabIndex = 7;
            this.chkKolovoz.Tag = "8";
            this.chkKolovoz.Text = "Kolovoz";
            this.chkKolovoz.UseVisualStyleBackColor = true;
            this.chkKolovoz.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // chkSrpanj
            // 
            this.chkSrpanj.AutoSize = true;
            this.chkSrpanj.Location = new Point(3, 3);
            this.chkSrpanj.Name = "chkSrpanj";
            this.chkSrpanj.Size = new Size(56, 17);
            this.chkSrpanj.TabIndex = 6;
            this.chkSrpanj.Tag = "7";
            this.chkSrpanj.Text = "Srpanj";
            this.chkSrpanj.UseVisualStyleBackColor = true;
            this.chkSrpanj.CheckedChanged += new EventHandler(this.chkMjeseci_CheckedChanged);
            // 
            // dgvMjeseci
            // 
            this.dgvMjeseci.AllowUserToAddRows = false;
            this.dgvMjeseci.AllowUserToDeleteRows = false;
            this.dgvMjeseci.AllowUserToResizeRows = false;
            this.dgvMjeseci.AutoGenerateColumns = false;
            this.dgvMjeseci.BackgroundColor = Color.LightGray;
            this.dgvMjeseci.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMjeseci.Columns.AddRange(new DataGridViewColumn[] {
            this.strMjesecDataGridViewTextBoxColumn,
            this.strQszDataGridViewTextBoxColumn,
            this.strQssDataGridViewTextBoxColumn,
            this.strQsneDataGridViewTextBoxColumn,
            this.strQspgdDataGridViewTextBoxColumn,
            this.strQsoDataGridViewTextBoxColumn});
            this.dgvMjeseci.DataSource = this.mjeseciBindingSource;
            this.dgvMjeseci.EmptyMessage = "Nema podataka!";
            this.dgvMjeseci.EnableHeadersVisualStyles = false;
            this.dgvMjeseci.Location = new Point(10, 138);
            this.dgvMjeseci.Margin = new Padding(0);
            this.dgvMjeseci.MultiSelect = false;
            this.dgvMjeseci.Name = "dgvMjeseci";
            this.dgvMjeseci.RowHeadersVisible = false;
            this.dgvMjeseci.RowTemplate.Height = 18;
            this.dgvMjeseci.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMjeseci.Size = new Size(202, 255);
            this.dgvMjeseci.TabIndex = 1;
            this.dgvMjeseci.CellValueChanged += new DataGridViewCellEventHandler(this.dgvMjeseci_CellValueChanged);
            // 
            // strMjesecDataGridViewTextBoxColumn
            // 
            this.strMjesecDataGridViewTextBoxColumn.DataPropertyName = "strMjesec";
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            this.strMjesecDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.strMjesecDataGridViewTextBoxColumn.HeaderText = "Mj.";
            this.strMjesecDataGridViewTextBoxColumn.Name = "strMjesecDataGridViewTextBoxColumn";
            this.strMjesecDataGridViewTextBoxColumn.ReadOnly = true;
            this.strMjesecDataGridViewTextBoxColumn.Width = 30;
            // 
            // strQszDataGridViewTextBoxColumn
            // 
            this.strQszDataGridViewTextBoxColumn.DataPropertyName = "strQsz";
            this.strQszDataGridViewTextBoxColumn.HeaderText = "Qsz";
            this.strQszDataGridViewTextBoxColumn.Name = "strQszDataGridViewTextBoxColumn";
            this.strQszDataGridViewTextBoxColumn.Width = 30;
            // 
            // strQssDataGridViewTextBoxColumn
            // 
            this.strQssDataGridViewTextBoxColumn.DataPropertyName = "strQss";
            this.strQssDataGridViewTextBoxColumn.HeaderText = "Qss";
            this.strQssDataGridViewTextBoxColumn.Name = "strQssDataGridViewTextBoxColumn";
            this.strQssDataGridViewTextBoxColumn.Width = 30;
            // 
            // strQsneDataGridViewTextBoxColumn
            // 
            this.strQsneDataGridViewTextBoxColumn.DataPropertyName = "strQsne";
            this.strQsneDataGridViewTextBoxColumn.HeaderText = "Qsne";
            this.strQsneDataGridViewTextBoxColumn.Name = "strQsneDataGridViewTextBoxColumn";
            this.strQsneDataGridViewTextBoxColumn.Width = 33;
            // 
            // strQspgdDataGridViewTextBoxColumn
            // 
            this.strQspgdDataGridViewTextBoxColumn.DataPropertyName = "strQspgd";
            this.strQspgdDataGridViewTextBoxColumn.HeaderText = "Qspgd";
            this.strQspgdDataGridViewTextBoxColumn.Name = "strQspgdDataGridViewTextBoxColumn";
            this.strQspgdDataGridViewTextBoxColumn.Width = 33;
            // 
            // strQsoDataGridViewTextBoxColumn
            // 
            this.strQsoDataGridViewTextBoxColumn.DataPropertyName = "strQso";
            this.strQsoDataGridViewTextBoxColumn.HeaderText = "Qso";
            this.strQsoDataGridViewTextBoxColumn.Name = "strQsoDataGridViewTextBoxColumn";
            this.strQsoDataGridViewTextBoxColumn.Width = 30;
            // 
            // mjeseciBindingSource
            // 
            this.mjeseciBindingSource.DataSource = typeof(DobitakMjesecniKoeficijentiCollection);
            // 
            // ucToplinskiDobiciQI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvMjeseci);
            this.Controls.Add(this.groupKoristenjeZaslona);
            this.Name = "ucToplinskiDobiciQI";
            this.Size = new Size(246, 412);
            this.groupKoristenjeZaslona.ResumeLayout(false);
            this.groupKoristenjeZaslona.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjeseci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mjeseciBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public class UcMjeseciEventArgs : EventArgs
    {
        public DobitakMjesecniKoeficijenti mjesec;
        public string column;
        public float newValue;
    }

    public class UcZaslonEventArgs : EventArgs
    {
        public string utjecajZaluzina;
    }
}
