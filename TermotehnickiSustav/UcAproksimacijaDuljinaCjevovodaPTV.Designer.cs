using BasicLibrary;
using PropertyGridManager.Kontrole;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using SharedUI;
using System;
using System.Windows.Forms;

namespace TermotehnickiSustav
{
    public class UcAproksimacijaDuljinaCjevovodaPTV : UserControl
    {
        private PodsustavRazvodaPTV _podsustavRazvodaPTV;

        private System.ComponentModel.IContainer components;
        private Button btnIzracunaj;
        private Label lblDioniceCjevovoda;
        private Label lblSpojniCjevovodi;
        private ImprovedLabel lblL_L;
        private ImprovedLabel lblL_W;
        private ImprovedLabel lblh_lev;
        private ImprovedLabel lblN_lev;
        private ImprovedLabel lblL_V_ukupno;
        private ImprovedLabel lblL_S_ukupno;
        private ImprovedLabel lblL_SL_ukupno;
        private comTextBox txtL_L;
        private comTextBox txtL_W;
        private comTextBox txth_lev;
        private comTextBox txtN_lev;
        private comTextBox txtL_V_ukupno;
        private comTextBox txtL_SL_ukupno;
        private comTextBox txtL_S_ukupno;
        private CustomGridComboBox cmbDioniceCjevovoda;
        private CustomGridComboBox cmbSpojniCjevovodi;
        private bool chkCikulacijskaPetlja = false;
        private bool chkZajednickiZid = false;

        public UcAproksimacijaDuljinaCjevovodaPTV()
        {
            InitializeComponent();
            SubscribeEvents();
        }

        public void SubscribeEvents()
        {
            this.VisibleChanged += UcAproksimacijaDuljinaCjevovodaPTV_VisibleChanged;
        }

        public void UnSubscribeEvents()
        {
            this.VisibleChanged -= UcAproksimacijaDuljinaCjevovodaPTV_VisibleChanged;
        }

        public PodsustavRazvodaPTV PodsustavRazvodaPTV
        {
            get { return _podsustavRazvodaPTV; }
            set
            {
                if (_podsustavRazvodaPTV != value)
                {
                    _podsustavRazvodaPTV = value;
                    SetupControl();                    
                    RefreshData();
                }
            }
        }

        public void SetupControl()
        {
            cmbDioniceCjevovoda.Items.Clear();
            cmbSpojniCjevovodi.Items.Clear();

            foreach (CirkulacijskaPetlja_Record record in CirkulacijskaPetlja_Collection.Instance)
            {
                cmbDioniceCjevovoda.Items.Add(new ComboboxItem(record.Naziv, record));
            }

            cmbDioniceCjevovoda.SelectedItem = cmbDioniceCjevovoda.Items[0];
            foreach (SmjestajCjevovoda_Record record in SmjestajCjevovoda_Collection.Instance)
            {
                cmbSpojniCjevovodi.Items.Add(new ComboboxItem(record.Naziv, record));
            }

            cmbSpojniCjevovodi.SelectedItem = cmbSpojniCjevovodi.Items[0];
        }

        public void RefreshData()
        {
            if (PodsustavRazvodaPTV != null)
            {
                txtL_L.Text = PodsustavRazvodaPTV.StrL_L;
                txtL_W.Text = PodsustavRazvodaPTV.StrL_W;
                txth_lev.Text = PodsustavRazvodaPTV.StrH_Lev;
                txtN_lev.Text = PodsustavRazvodaPTV.StrN_Lev;

                Azuriraj_L_V_i_L_V();
                Azuriraj_L_SL();
            }
        }

        private void Azuriraj_L_V_i_L_V()
        {
            double l = PodsustavRazvodaPTV.L_L;
            double w = PodsustavRazvodaPTV.L_W;
            double lev = PodsustavRazvodaPTV.N_Lev;
            double h_lev = PodsustavRazvodaPTV.H_Lev;
            double L_V_ukupno = 0;
            double L_S_ukupno = 0;

            if (chkCikulacijskaPetlja)
            {
                L_V_ukupno = 2 * l + 0.0125 * l * w;
                L_S_ukupno = 0.075 * l * w * lev * h_lev;
            }
            else
            {
                L_V_ukupno = l + 0.0625 * l * w;
                L_S_ukupno = 0.038 * l * w * lev * h_lev;
            }

            txtL_V_ukupno.Text = L_V_ukupno.ToString();
            txtL_S_ukupno.Text = L_S_ukupno.ToString();
        }

        public void Azuriraj_L_SL()
        {
            double l = PodsustavRazvodaPTV.L_L;
            double w =    PodsustavRazvodaPTV.L_W;
            double lev = PodsustavRazvodaPTV.N_Lev;
            double L_SL_ukupno = 0;

            if (chkZajednickiZid)
            {
                L_SL_ukupno = 0.05 * l * w * lev;
            }
            else
            {
                L_SL_ukupno = 0.075 * l * w * lev;
            }

            txtL_SL_ukupno.Text = L_SL_ukupno.ToString();
        }

        private void UcAproksimacijaDuljinaCjevovodaPTV_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                RefreshData();
            }
        }

        private void cmbSpojniCjevovodi_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbSpojniCjevovodi.SelectedItem is ComboboxItem &&
                (cmbSpojniCjevovodi.SelectedItem as ComboboxItem).Value is SmjestajCjevovoda_Record)
            {
                SmjestajCjevovoda_Record temp = (cmbSpojniCjevovodi.SelectedItem as ComboboxItem).Value as SmjestajCjevovoda_Record;
                
                if (temp.ChkZajednickiZid)
                {
                    chkZajednickiZid = true;
                }
                else
                {
                    chkZajednickiZid = false;
                }
            }

        }

        private void cmbDioniceCjevovoda_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbDioniceCjevovoda.SelectedItem is ComboboxItem &&
                (cmbDioniceCjevovoda.SelectedItem as ComboboxItem).Value is CirkulacijskaPetlja_Record)
            {
                CirkulacijskaPetlja_Record temp = (cmbDioniceCjevovoda.SelectedItem as ComboboxItem).Value as CirkulacijskaPetlja_Record;

                if (temp.Id == 1)
                {
                    chkCikulacijskaPetlja = true;
                }
                else
                {
                    chkCikulacijskaPetlja = false;
                }
            }
        }

        private void txtL_L_Leave(object sender, EventArgs e)
        {
            if (PodsustavRazvodaPTV != null)
            {
                PodsustavRazvodaPTV.StrL_L = (sender as System.Windows.Forms.TextBox).Text;

                if (PodsustavRazvodaPTV.StrL_L != (sender as System.Windows.Forms.TextBox).Text)
                {
                    (sender as System.Windows.Forms.TextBox).Text = PodsustavRazvodaPTV.StrL_L;
                }
            }
        }

        private void txtL_W_Leave(object sender, EventArgs e)
        {
            if (PodsustavRazvodaPTV != null)
            {
                PodsustavRazvodaPTV.StrL_W = (sender as System.Windows.Forms.TextBox).Text;

                if (PodsustavRazvodaPTV.StrL_W != (sender as System.Windows.Forms.TextBox).Text)
                {
                    (sender as System.Windows.Forms.TextBox).Text = PodsustavRazvodaPTV.StrL_W;
                }
            }
        }

        private void txth_lev_Leave(object sender, EventArgs e)
        {
            if (PodsustavRazvodaPTV != null)
            {
                PodsustavRazvodaPTV.StrH_Lev = (sender as System.Windows.Forms.TextBox).Text;

                if (PodsustavRazvodaPTV.StrH_Lev != (sender as System.Windows.Forms.TextBox).Text)
                {
                    (sender as System.Windows.Forms.TextBox).Text = PodsustavRazvodaPTV.StrH_Lev;
                }
            }
        }

        private void txtN_lev_Leave(object sender, EventArgs e)
        {
            if (PodsustavRazvodaPTV != null)
            {
                PodsustavRazvodaPTV.StrN_Lev = (sender as System.Windows.Forms.TextBox).Text;

                if (PodsustavRazvodaPTV.StrN_Lev != (sender as System.Windows.Forms.TextBox).Text)
                {
                    (sender as System.Windows.Forms.TextBox).Text = PodsustavRazvodaPTV.StrN_Lev;
                }
            }
        }

        private void btnIzracunaj_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnIzracunaj = new System.Windows.Forms.Button();
            this.lblDioniceCjevovoda = new System.Windows.Forms.Label();
            this.lblSpojniCjevovodi = new System.Windows.Forms.Label();
            this.cmbSpojniCjevovodi = new CustomGridComboBox();
            this.cmbDioniceCjevovoda = new CustomGridComboBox();
            this.txtL_SL_ukupno = new comTextBox();
            this.txtL_S_ukupno = new comTextBox();
            this.txtL_V_ukupno = new comTextBox();
            this.txtN_lev = new comTextBox();
            this.txth_lev = new comTextBox();
            this.txtL_W = new comTextBox();
            this.txtL_L = new comTextBox();
            this.lblL_SL_ukupno = new ImprovedLabel();
            this.lblL_S_ukupno = new ImprovedLabel();
            this.lblL_V_ukupno = new ImprovedLabel();
            this.lblN_lev = new ImprovedLabel();
            this.lblh_lev = new ImprovedLabel();
            this.lblL_W = new ImprovedLabel();
            this.lblL_L = new ImprovedLabel();
            this.labelKalkulator = new System.Windows.Forms.Label();
            this.lblNapomena = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnIzracunaj
            // 
            this.btnIzracunaj.Location = new System.Drawing.Point(129, 311);
            this.btnIzracunaj.Name = "btnIzracunaj";
            this.btnIzracunaj.Size = new System.Drawing.Size(126, 23);
            this.btnIzracunaj.TabIndex = 10;
            this.btnIzracunaj.Text = "Izračunaj";
            this.btnIzracunaj.UseVisualStyleBackColor = true;
            this.btnIzracunaj.Click += new System.EventHandler(this.btnIzracunaj_Click);
            // 
            // lblDioniceCjevovoda
            // 
            this.lblDioniceCjevovoda.AutoSize = true;
            this.lblDioniceCjevovoda.Location = new System.Drawing.Point(3, 160);
            this.lblDioniceCjevovoda.Name = "lblDioniceCjevovoda";
            this.lblDioniceCjevovoda.Size = new System.Drawing.Size(96, 13);
            this.lblDioniceCjevovoda.TabIndex = 12;
            this.lblDioniceCjevovoda.Text = "Dionice cjevovoda";
            // 
            // lblSpojniCjevovodi
            // 
            this.lblSpojniCjevovodi.AutoSize = true;
            this.lblSpojniCjevovodi.Location = new System.Drawing.Point(3, 249);
            this.lblSpojniCjevovodi.Name = "lblSpojniCjevovodi";
            this.lblSpojniCjevovodi.Size = new System.Drawing.Size(85, 13);
            this.lblSpojniCjevovodi.TabIndex = 15;
            this.lblSpojniCjevovodi.Text = "Spojni cjevovodi";
            // 
            // cmbSpojniCjevovodi
            // 
            this.cmbSpojniCjevovodi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSpojniCjevovodi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSpojniCjevovodi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpojniCjevovodi.FormattingEnabled = true;
            this.cmbSpojniCjevovodi.Location = new System.Drawing.Point(129, 246);
            this.cmbSpojniCjevovodi.Name = "cmbSpojniCjevovodi";
            this.cmbSpojniCjevovodi.Size = new System.Drawing.Size(126, 21);
            this.cmbSpojniCjevovodi.TabIndex = 47;
            this.cmbSpojniCjevovodi.SelectedIndexChanged += new System.EventHandler(this.cmbSpojniCjevovodi_SelectedIndexChanged);
            // 
            // cmbDioniceCjevovoda
            // 
            this.cmbDioniceCjevovoda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDioniceCjevovoda.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDioniceCjevovoda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDioniceCjevovoda.FormattingEnabled = true;
            this.cmbDioniceCjevovoda.Location = new System.Drawing.Point(129, 157);
            this.cmbDioniceCjevovoda.Name = "cmbDioniceCjevovoda";
            this.cmbDioniceCjevovoda.Size = new System.Drawing.Size(126, 21);
            this.cmbDioniceCjevovoda.TabIndex = 46;
            this.cmbDioniceCjevovoda.SelectedIndexChanged += new System.EventHandler(this.cmbDioniceCjevovoda_SelectedIndexChanged);
            // 
            // txtL_SL_ukupno
            // 
            this.txtL_SL_ukupno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtL_SL_ukupno.Enabled = false;
            this.txtL_SL_ukupno.Location = new System.Drawing.Point(129, 271);
            this.txtL_SL_ukupno.Name = "txtL_SL_ukupno";
            this.txtL_SL_ukupno.ReadOnly = true;
            this.txtL_SL_ukupno.Size = new System.Drawing.Size(126, 20);
            this.txtL_SL_ukupno.TabIndex = 44;
            // 
            // txtL_S_ukupno
            // 
            this.txtL_S_ukupno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtL_S_ukupno.Enabled = false;
            this.txtL_S_ukupno.Location = new System.Drawing.Point(129, 206);
            this.txtL_S_ukupno.Name = "txtL_S_ukupno";
            this.txtL_S_ukupno.ReadOnly = true;
            this.txtL_S_ukupno.Size = new System.Drawing.Size(126, 20);
            this.txtL_S_ukupno.TabIndex = 42;
            // 
            // txtL_V_ukupno
            // 
            this.txtL_V_ukupno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtL_V_ukupno.Enabled = false;
            this.txtL_V_ukupno.Location = new System.Drawing.Point(129, 182);
            this.txtL_V_ukupno.Name = "txtL_V_ukupno";
            this.txtL_V_ukupno.ReadOnly = true;
            this.txtL_V_ukupno.Size = new System.Drawing.Size(126, 20);
            this.txtL_V_ukupno.TabIndex = 40;
            // 
            // txtN_lev
            // 
            this.txtN_lev.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtN_lev.Location = new System.Drawing.Point(129, 118);
            this.txtN_lev.Name = "txtN_lev";
            this.txtN_lev.Size = new System.Drawing.Size(126, 20);
            this.txtN_lev.TabIndex = 39;
            this.txtN_lev.Leave += new System.EventHandler(this.txtN_lev_Leave);
            // 
            // txth_lev
            // 
            this.txth_lev.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txth_lev.Location = new System.Drawing.Point(129, 94);
            this.txth_lev.Name = "txth_lev";
            this.txth_lev.Size = new System.Drawing.Size(126, 20);
            this.txth_lev.TabIndex = 38;
            this.txth_lev.Leave += new System.EventHandler(this.txth_lev_Leave);
            // 
            // txtL_W
            // 
            this.txtL_W.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtL_W.Location = new System.Drawing.Point(129, 70);
            this.txtL_W.Name = "txtL_W";
            this.txtL_W.Size = new System.Drawing.Size(126, 20);
            this.txtL_W.TabIndex = 37;
            this.txtL_W.Leave += new System.EventHandler(this.txtL_W_Leave);
            // 
            // txtL_L
            // 
            this.txtL_L.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtL_L.Location = new System.Drawing.Point(129, 46);
            this.txtL_L.Name = "txtL_L";
            this.txtL_L.Size = new System.Drawing.Size(126, 20);
            this.txtL_L.TabIndex = 36;
            this.txtL_L.Leave += new System.EventHandler(this.txtL_L_Leave);
            // 
            // lblL_SL_ukupno
            // 
            this.lblL_SL_ukupno.Location = new System.Drawing.Point(6, 272);
            this.lblL_SL_ukupno.Name = "lblL_SL_ukupno";
            this.lblL_SL_ukupno.Size = new System.Drawing.Size(117, 20);
            this.lblL_SL_ukupno.TabIndex = 27;
            this.lblL_SL_ukupno.Text = "L<sub>SL</sub> ukupno [m]";
            // 
            // lblL_S_ukupno
            // 
            this.lblL_S_ukupno.Location = new System.Drawing.Point(6, 206);
            this.lblL_S_ukupno.Name = "lblL_S_ukupno";
            this.lblL_S_ukupno.Size = new System.Drawing.Size(119, 20);
            this.lblL_S_ukupno.TabIndex = 25;
            this.lblL_S_ukupno.Text = "L<sub>S</sub> ukupno [m]";
            // 
            // lblL_V_ukupno
            // 
            this.lblL_V_ukupno.Location = new System.Drawing.Point(6, 184);
            this.lblL_V_ukupno.Name = "lblL_V_ukupno";
            this.lblL_V_ukupno.Size = new System.Drawing.Size(119, 20);
            this.lblL_V_ukupno.TabIndex = 23;
            this.lblL_V_ukupno.Text = "L<sub>V</sub> ukupno [m]";
            // 
            // lblN_lev
            // 
            this.lblN_lev.Location = new System.Drawing.Point(6, 121);
            this.lblN_lev.Name = "lblN_lev";
            this.lblN_lev.Size = new System.Drawing.Size(117, 20);
            this.lblN_lev.TabIndex = 22;
            this.lblN_lev.Text = "N<sub>lev</sub> broj etaža";
            // 
            // lblh_lev
            // 
            this.lblh_lev.Location = new System.Drawing.Point(6, 96);
            this.lblh_lev.Name = "lblh_lev";
            this.lblh_lev.Size = new System.Drawing.Size(117, 20);
            this.lblh_lev.TabIndex = 21;
            this.lblh_lev.Text = "h<sub> lev</sub> visina kata [m]";
            // 
            // lblL_W
            // 
            this.lblL_W.Location = new System.Drawing.Point(6, 72);
            this.lblL_W.Name = "lblL_W";
            this.lblL_W.Size = new System.Drawing.Size(119, 20);
            this.lblL_W.TabIndex = 20;
            this.lblL_W.Text = "L<sub>W</sub> najveća širina [m]";
            // 
            // lblL_L
            // 
            this.lblL_L.Location = new System.Drawing.Point(6, 47);
            this.lblL_L.Name = "lblL_L";
            this.lblL_L.Size = new System.Drawing.Size(117, 20);
            this.lblL_L.TabIndex = 19;
            this.lblL_L.Text = "L<sub>L</sub> najveća duljina [m]";
            // 
            // labelKalkulator
            // 
            this.labelKalkulator.AutoSize = true;
            this.labelKalkulator.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelKalkulator.Location = new System.Drawing.Point(6, 11);
            this.labelKalkulator.Name = "labelKalkulator";
            this.labelKalkulator.Size = new System.Drawing.Size(209, 18);
            this.labelKalkulator.TabIndex = 48;
            this.labelKalkulator.Text = "Kalkulator duljina cjevovoda";
            // 
            // lblNapomena
            // 
            this.lblNapomena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNapomena.ForeColor = System.Drawing.Color.Red;
            this.lblNapomena.Location = new System.Drawing.Point(6, 472);
            this.lblNapomena.Name = "lblNapomena";
            this.lblNapomena.Size = new System.Drawing.Size(250, 31);
            this.lblNapomena.TabIndex = 49;
            this.lblNapomena.Text = "Izračunate vrijednosti potrebno je ručno unijeti u tablicu.";
            // 
            // UcAproksimacijaDuljinaCjevovodaPTV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblNapomena);
            this.Controls.Add(this.labelKalkulator);
            this.Controls.Add(this.cmbSpojniCjevovodi);
            this.Controls.Add(this.cmbDioniceCjevovoda);
            this.Controls.Add(this.txtL_SL_ukupno);
            this.Controls.Add(this.txtL_S_ukupno);
            this.Controls.Add(this.txtL_V_ukupno);
            this.Controls.Add(this.txtN_lev);
            this.Controls.Add(this.txth_lev);
            this.Controls.Add(this.txtL_W);
            this.Controls.Add(this.txtL_L);
            this.Controls.Add(this.lblL_SL_ukupno);
            this.Controls.Add(this.lblL_S_ukupno);
            this.Controls.Add(this.lblL_V_ukupno);
            this.Controls.Add(this.lblN_lev);
            this.Controls.Add(this.lblh_lev);
            this.Controls.Add(this.lblL_W);
            this.Controls.Add(this.lblL_L);
            this.Controls.Add(this.lblSpojniCjevovodi);
            this.Controls.Add(this.lblDioniceCjevovoda);
            this.Controls.Add(this.btnIzracunaj);
            this.Name = "UcAproksimacijaDuljinaCjevovodaPTV";
            this.Size = new System.Drawing.Size(268, 503);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelKalkulator;
        private System.Windows.Forms.Label lblNapomena;
    }
}
