/*
 * Shows the monthly climate data of the city selected in the list. PrikaziGrad writes a summary
 * line and refills the basic-data grid and three solar grids through KlimatskiPodaciTablice. A new
 * city comes from the shared dialog on uiKlimatoloskiPodaci; once it is confirmed, the list is
 * rebound and the city is handed to OdaberiGrad.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Gradovi;
using Proracuni.KlimatskiPodaci;

namespace KlimatskiPodaci
{
    /// <summary>
    /// The cities with their monthly climate data: pick a city in the list to see its data in the
    /// tabs, "Postavi aktivni grad" makes it the project's city, "Novi grad" adds a city.
    /// Tab indexes are fixed (ucKlimatskiPodaciMenuItem selects them by position): 0 basic data,
    /// 1 south, south-east and south-west, 2 east, west, north-east and north-west, 3 north.
    /// </summary>
    public class frmKlimatskiPodaci : frmKlimatskiPodaciGradovi
    {
        private ucKlimatskiPodaciMenuItem _ucKlimatskiPodaciMenuItem;

        private SplitContainer splitContainer;
        private DataGridView dgvGradovi;
        private DataGridViewTextBoxColumn nazivGradaColumn;
        private DataGridViewTextBoxColumn referentnaPostajaColumn;
        private DataGridViewTextBoxColumn klimatoloskaZonaColumn;
        private Panel pnlGradovi;
        private Button btnPostaviAktivanGrad;
        private Button btnNoviGrad;
        private Label lblOsnovniPodaci;
        private DataGridView dgvOsnovniPodaci;
        private DataGridView dgvJug;
        private DataGridView dgvIstokZapad;
        private DataGridView dgvSjever;

        public frmKlimatskiPodaci(object uiClass)
        {
            frmSetUp(uiClass);
        }

        private void frmSetUp(object uiClass)
        {
            InitializeComponent();
            // The form's own menu, shown in the main menu while the form is the current one.
            _ucKlimatskiPodaciMenuItem = new ucKlimatskiPodaciMenuItem();
            MenuItem = _ucKlimatskiPodaciMenuItem.MenuItem;
            // The as cast passes null when uiClass is not an Interface.
            Set_BaseAndEvents(uiClass as Interface, this, null);
            SubscribeEvents();
        }

        #region Methods

        protected override void PrikaziGrad()
        {
            // A null city clears the label and leaves every grid with headers but no rows.
            Grad grad = SelectedGrad;
            if (grad != null)
                lblOsnovniPodaci.Text = grad.NazivGrada +
                    ":  H = " + grad.strH + " m,  θe god. = " + grad.strGodTemp + " °C" +
                    ",  klimatološka zona: " + grad.strKlimatoloskaZona +
                    ",  referentna postaja: " + grad.strReferentnaPostaja +
                    ",  referentna klima: " + GradCollection.Instance.OdrediReferentnuZonu(grad);
            else
                lblOsnovniPodaci.Text = "";

            KlimatskiPodaciTablice.PopuniOsnovnePodatke(dgvOsnovniPodaci, grad);
            // Orientation codes are property prefixes. S and SE_SW give 15 columns, E_W and NE_NW
            // give 15, and N alone gives 8.
            KlimatskiPodaciTablice.PopuniSuncevoZracenje(dgvJug, grad, "S", "SE_SW");
            KlimatskiPodaciTablice.PopuniSuncevoZracenje(dgvIstokZapad, grad, "E_W", "NE_NW");
            KlimatskiPodaciTablice.PopuniSuncevoZracenje(dgvSjever, grad, "N");
        }

        #endregion

        #region Events

        private void btnNoviGrad_Click(object sender, EventArgs e)
        {
            frmNoviGrad noviGrad = uiKlimatoloskiPodaci.Instance.FrmNoviGrad;
            // Only a confirmed dialog that returns a city refreshes the list. ResetBindings(false)
            // reloads the rows before OdaberiGrad gets the new city, so the list already holds it.
            if (noviGrad.ShowDialog() == DialogResult.OK && noviGrad.NoviGrad != null)
            {
                gradCollectionBindingSource.ResetBindings(false);
                OdaberiGrad(noviGrad.NoviGrad);
            }
        }

        #endregion

        /// <summary>
        /// Each SetChildIndex(…, 0) brings a control to the front. The last ones, btnPrevious,
        /// btnNext and btnFinish, therefore stay above the split container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dgvGradovi = new System.Windows.Forms.DataGridView();
            this.gradCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nazivGradaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referentnaPostajaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.klimatoloskaZonaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlGradovi = new System.Windows.Forms.Panel();
            this.btnPostaviAktivanGrad = new System.Windows.Forms.Button();
            this.btnNoviGrad = new System.Windows.Forms.Button();
            this.lblAktivniGrad = new System.Windows.Forms.Label();
            this.lblOsnovniPodaci = new System.Windows.Forms.Label();
            this.tabKlimatskiPodaci = new System.Windows.Forms.TabControl();
            this.dgvOsnovniPodaci = KlimatskiPodaciTablice.NovaTablica("dgvOsnovniPodaci");
            this.dgvJug = KlimatskiPodaciTablice.NovaTablica("dgvJug");
            this.dgvIstokZapad = KlimatskiPodaciTablice.NovaTablica("dgvIstokZapad");
            this.dgvSjever = KlimatskiPodaciTablice.NovaTablica("dgvSjever");
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGradovi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradCollectionBindingSource)).BeginInit();
            this.pnlGradovi.SuspendLayout();
            this.tabKlimatskiPodaci.SuspendLayout();
            this.SuspendLayout();
            // 
            // nazivGradaColumn
            // 
            this.nazivGradaColumn.DataPropertyName = "NazivGrada";
            this.nazivGradaColumn.HeaderText = "Grad";
            this.nazivGradaColumn.Name = "nazivGradaColumn";
            // 
            // referentnaPostajaColumn
            // 
            this.referentnaPostajaColumn.DataPropertyName = "strReferentnaPostaja";
            this.referentnaPostajaColumn.HeaderText = "Referentna postaja";
            this.referentnaPostajaColumn.Name = "referentnaPostajaColumn";
            // 
            // klimatoloskaZonaColumn
            // 
            this.klimatoloskaZonaColumn.DataPropertyName = "strKlimatoloskaZona";
            this.klimatoloskaZonaColumn.HeaderText = "Zona";
            this.klimatoloskaZonaColumn.Name = "klimatoloskaZonaColumn";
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
            this.nazivGradaColumn,
            this.referentnaPostajaColumn,
            this.klimatoloskaZonaColumn});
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
            // btnNoviGrad
            // 
            this.btnNoviGrad.Location = new System.Drawing.Point(140, 4);
            this.btnNoviGrad.Name = "btnNoviGrad";
            this.btnNoviGrad.Size = new System.Drawing.Size(90, 23);
            this.btnNoviGrad.TabIndex = 2;
            this.btnNoviGrad.Text = "Novi grad";
            this.btnNoviGrad.Click += new System.EventHandler(this.btnNoviGrad_Click);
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
            this.pnlGradovi.Controls.Add(this.btnNoviGrad);
            this.pnlGradovi.Controls.Add(this.lblAktivniGrad);
            this.pnlGradovi.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGradovi.Height = 50;
            this.pnlGradovi.Name = "pnlGradovi";
            // 
            // lblOsnovniPodaci
            // 
            this.lblOsnovniPodaci.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOsnovniPodaci.Height = 30;
            this.lblOsnovniPodaci.Name = "lblOsnovniPodaci";
            this.lblOsnovniPodaci.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabKlimatskiPodaci
            // 
            this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tabOsnovniPodaci", "Osnovni podaci", this.dgvOsnovniPodaci));
            this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tabJug", "Jug, jugoistok, jugozapad", this.dgvJug));
            this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tabIstokZapad", "Istok, zapad, sjeveroistok, sjeverozapad", this.dgvIstokZapad));
            this.tabKlimatskiPodaci.Controls.Add(KlimatskiPodaciTablice.NovaStranica("tabSjever", "Sjever", this.dgvSjever));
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
            this.splitContainer.Panel2.Controls.Add(this.lblOsnovniPodaci);
            this.splitContainer.SplitterDistance = 260;
            this.splitContainer.TabIndex = 4;
            // 
            // frmKlimatskiPodaci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.splitContainer);
            this.Name = "frmKlimatskiPodaci";
            this.Text = "Klimatski podaci";
            this.Load += new System.EventHandler(this.frmKlimatskiPodaciGradovi_Load);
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
            this.tabKlimatskiPodaci.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
