/*
 * Shows a city's hourly temperatures, relative humidity and solar irradiation, one grid a tab.
 * PrikaziGrad refills every grid for the selected city, with the oriented ones at the tilt picked
 * in cmbKutNagiba. It runs again whenever that tilt changes, and the city list is rebound each
 * time the form becomes visible.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.KlimatskiPodaci;

namespace KlimatskiPodaci
{
    /// <summary>
    /// The cities with their hourly climate data: temperatures, relative humidity and the solar
    /// irradiance on the horizontal plane and on each orientation at the chosen tilt.
    /// ucKlimatskiPodaciSatniMenuItem selects the pages by Name (tabTemp, tabRel, tab0, tabE, tabW,
    /// tabN, tabS, tabNE, tabNW, tabSE, tabSW).
    /// </summary>
    public class frmKlimatskiPodaciSatni : frmKlimatskiPodaciGradovi
    {
        /// <summary>
        /// Index-matched with NaziviOrijentacija and dgvOrijentacije. Each code names its grid
        /// (dgvE) and its tab (tabE), and it is the orientation passed to the irradiation lookup.
        /// </summary>
        private static readonly string[] Orijentacije = { "E", "W", "N", "S", "NE", "NW", "SE", "SW" };
        private static readonly string[] NaziviOrijentacija = { "Istok", "Zapad", "Sjever", "Jug", "Sjeveroistok", "Sjeverozapad", "Jugoistok", "Jugozapad" };

        private SplitContainer splitContainer;
        private DataGridView dgvGradovi;
        private DataGridViewTextBoxColumn nazivGradaColumn;
        private Panel pnlGradovi;
        private Button btnPostaviAktivanGrad;
        private Panel pnlKut;
        private Label lblKut;
        private ComboBox cmbKutNagiba;
        private DataGridView dgvTemperature;
        private DataGridView dgvRelativnaVlaznost;
        private DataGridView dgvHorizontalno;
        private DataGridView[] dgvOrijentacije;

        public frmKlimatskiPodaciSatni(object uiClass)
        {
            frmSetUp(uiClass);
        }

        private void frmSetUp(object uiClass)
        {
            InitializeComponent();
            // The form's own menu, shown in the main menu while the form is the current one.
            MenuItem = uiKlimatoloskiPodaci.Instance.UcKlimatskiPodaciMenuItem.MenuItem;
            Set_BaseAndEvents(uiClass as Interface, this, null);
            SubscribeEvents();
        }

        /// <summary>
        /// Tilt of the oriented planes; the horizontal page is always at 0°.
        /// </summary>
        public int KutNagiba
        {
            // With no item selected, SelectedIndex is -1, which Math.Max turns into index 0, that
            // is 0°. The default selection is the last index, 90°.
            get { return KlimatskiPodaciTablice.KutoviNagiba[Math.Max(cmbKutNagiba.SelectedIndex, 0)]; }
        }

        #region Methods

        protected override void PrikaziGrad()
        {
            Grad grad = SelectedGrad;
            // m runs from 0 to 11, and each lambda returns that month's hourly array.
            KlimatskiPodaciTablice.PopuniSatnePodatke(dgvTemperature, grad, (g, m) => g.TemperatureSatni[m].Temperature);
            KlimatskiPodaciTablice.PopuniSatnePodatke(dgvRelativnaVlaznost, grad, (g, m) => g.RelativneVlaznostiSatni[m].RelativneVlaznosti);
            // The horizontal grid ignores the chosen tilt.
            KlimatskiPodaciTablice.PopuniSatnoZracenje(dgvHorizontalno, grad, 0, "");
            for (int i = 0; i < Orijentacije.Length; i++)
                KlimatskiPodaciTablice.PopuniSatnoZracenje(dgvOrijentacije[i], grad, KutNagiba, Orijentacije[i]);
        }

        #endregion

        #region Events

        /// <summary>
        /// Refills all grids, including temperature and humidity, not only the tilted ones.
        /// </summary>
        private void cmbKutNagiba_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrikaziGrad();
        }

        private void frmKlimatskiPodaciSatni_VisibleChanged(object sender, EventArgs e)
        {
            // A city added on the monthly form since the list was bound is listed when shown again.
            if (Visible)
                gradCollectionBindingSource.ResetBindings(false);
        }

        #endregion

        /// <summary>
        /// The tilt list gets its default selection before SelectedIndexChanged is hooked, so
        /// setting it here does not call PrikaziGrad during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dgvGradovi = new System.Windows.Forms.DataGridView();
            this.gradCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nazivGradaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlGradovi = new System.Windows.Forms.Panel();
            this.btnPostaviAktivanGrad = new System.Windows.Forms.Button();
            this.lblAktivniGrad = new System.Windows.Forms.Label();
            this.pnlKut = new System.Windows.Forms.Panel();
            this.lblKut = new System.Windows.Forms.Label();
            this.cmbKutNagiba = new System.Windows.Forms.ComboBox();
            this.tabKlimatskiPodaci = new System.Windows.Forms.TabControl();
            this.dgvTemperature = KlimatskiPodaciTablice.NovaTablica("dgvTemperature");
            this.dgvRelativnaVlaznost = KlimatskiPodaciTablice.NovaTablica("dgvRelativnaVlaznost");
            this.dgvHorizontalno = KlimatskiPodaciTablice.NovaTablica("dgvHorizontalno");
            this.dgvOrijentacije = new DataGridView[Orijentacije.Length];
            for (int i = 0; i < Orijentacije.Length; i++)
                this.dgvOrijentacije[i] = KlimatskiPodaciTablice.NovaTablica("dgv" + Orijentacije[i]);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGradovi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradCollectionBindingSource)).BeginInit();
            this.pnlGradovi.SuspendLayout();
            this.pnlKut.SuspendLayout();
            this.tabKlimatskiPodaci.SuspendLayout();
            this.SuspendLayout();
            // 
            // nazivGradaColumn
            // 
            this.nazivGradaColumn.DataPropertyName = "NazivGrada";
            this.nazivGradaColumn.HeaderText = "Grad";
            this.nazivGradaColumn.Name = "nazivGradaColumn";
            // 
            // gradCollectionBindingSource
            // 
            this.gradCollectionBindingSource.DataSource = Proracuni.KlimatskiPodaci.GradCollection.Instance;
            // 
            // dgvGradovi
            // 
            this.dgvGradovi.AllowUserToAddRows = false;
            this.dgvGradovi.AllowUserToDeleteRows = false;
            this.dgvGradovi.AutoGenerateColumns = false;
            this.dgvGradovi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGradovi.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvGradovi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvGradovi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazivGradaColumn});
            this.dgvGradovi.DataSource = this.gradCollectionBindingSource;
            this.dgvGradovi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGradovi.MultiSelect = false;
            this.dgvGradovi.Name = "dgvGradovi";
            this.dgvGradovi.ReadOnly = true;
            this.dgvGradovi.RowHeadersVisible = false;
            this.dgvGradovi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGradovi.TabIndex = 0;
            this.dgvGradovi.SelectionChanged += new System.EventHandler(this.dgvGradovi_SelectionChanged);
            // 
            // btnPostaviAktivanGrad
            // 
            this.btnPostaviAktivanGrad.Location = new System.Drawing.Point(4, 4);
            this.btnPostaviAktivanGrad.Name = "btnPostaviAktivanGrad";
            this.btnPostaviAktivanGrad.Size = new System.Drawing.Size(130, 23);
            this.btnPostaviAktivanGrad.TabIndex = 1;
            this.btnPostaviAktivanGrad.Text = "Postavi aktivni grad";
            this.btnPostaviAktivanGrad.Click += new System.EventHandler(this.btnPostaviAktivanGrad_Click);
            // 
            // lblAktivniGrad
            // 
            this.lblAktivniGrad.AutoSize = true;
            this.lblAktivniGrad.Location = new System.Drawing.Point(4, 32);
            this.lblAktivniGrad.Name = "lblAktivniGrad";
            // 
            // pnlGradovi
            // 
            this.pnlGradovi.Controls.Add(this.btnPostaviAktivanGrad);
            this.pnlGradovi.Controls.Add(this.lblAktivniGrad);
            this.pnlGradovi.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGradovi.Height = 50;
            this.pnlGradovi.Name = "pnlGradovi";
            // 
            // lblKut
            // 
            this.lblKut.AutoSize = true;
            this.lblKut.Location = new System.Drawing.Point(4, 8);
            this.lblKut.Name = "lblKut";
            this.lblKut.Text = "Kut nagiba plohe β [°]:";
            // 
            // cmbKutNagiba
            // 
            this.cmbKutNagiba.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            foreach (int kut in KlimatskiPodaciTablice.KutoviNagiba)
                this.cmbKutNagiba.Items.Add(kut.ToString());
            this.cmbKutNagiba.SelectedIndex = KlimatskiPodaciTablice.KutoviNagiba.Length - 1;
            this.cmbKutNagiba.Location = new System.Drawing.Point(140, 4);
            this.cmbKutNagiba.Name = "cmbKutNagiba";
            this.cmbKutNagiba.Size = new System.Drawing.Size(60, 21);
            this.cmbKutNagiba.TabIndex = 2;
            this.cmbKutNagiba.SelectedIndexChanged += new System.EventHandler(this.cmbKutNagiba_SelectedIndexChanged);
            // 
            // pnlKut
            // 
            this.pnlKut.Controls.Add(this.lblKut);
            this.pnlKut.Controls.Add(this.cmbKutNagiba);
            this.pnlKut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKut.Height = 30;
            this.pnlKut.Name = "pnlKut";
            // 
            // tabKlimatskiPodaci
            // 
            this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tabTemp", "Temperature [°C]", this.dgvTemperature));
            this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tabRel", "Relativna vlažnost [%]", this.dgvRelativnaVlaznost));
            this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tab0", "Ravna ploha [MJ/m²]", this.dgvHorizontalno));
            for (int i = 0; i < Orijentacije.Length; i++)
                this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tab" + Orijentacije[i], NaziviOrijentacija[i] + " [MJ/m²]", this.dgvOrijentacije[i]));
            this.tabKlimatskiPodaci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabKlimatskiPodaci.Name = "tabKlimatskiPodaci";
            this.tabKlimatskiPodaci.SelectedIndex = 0;
            this.tabKlimatskiPodaci.TabIndex = 3;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.dgvGradovi);
            this.splitContainer.Panel1.Controls.Add(this.pnlGradovi);
            this.splitContainer.Panel2.Controls.Add(this.tabKlimatskiPodaci);
            this.splitContainer.Panel2.Controls.Add(this.pnlKut);
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.TabIndex = 4;
            // 
            // frmKlimatskiPodaciSatni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.splitContainer);
            this.Name = "frmKlimatskiPodaciSatni";
            this.Text = "Klimatski podaci (satni)";
            this.Load += new System.EventHandler(this.frmKlimatskiPodaciGradovi_Load);
            this.VisibleChanged += new System.EventHandler(this.frmKlimatskiPodaciSatni_VisibleChanged);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGradovi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradCollectionBindingSource)).EndInit();
            this.pnlGradovi.ResumeLayout(false);
            this.pnlGradovi.PerformLayout();
            this.pnlKut.ResumeLayout(false);
            this.pnlKut.PerformLayout();
            this.tabKlimatskiPodaci.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
