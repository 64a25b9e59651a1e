/*
 * Lets the user browse material groups, view one group's materials in a read-only grid and assign
 * a material, with a typed thickness, to a layer. Choosing a group rebinds the grid to that
 * group's materials. Moving the grid's current row shows the material in Properties and, when it
 * has a maker description, in ucProizvodjac. Setting SelectedSloj pushes the layer's existing
 * material and thickness back into these controls, and the Odaberi button writes the pick into the
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.GradjevniDijelovi;
using Proracuni.Materijali;
using GradjevniDijelovi;

namespace Materijali
{
    /// <summary>
    /// The materials catalogue: a group list, the group's materials and the layer thickness. A
    /// pick with "Odaberi" gives the selected layer its material and thickness.
    /// </summary>
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    public class FrmMaterijali : CommonFormElements
    {
        /// <summary>
        /// Backing field for SelectedSloj; while it is null, Odaberi is disabled and the thickness
        /// box is blank.
        /// </summary>
        private Sloj _selectedSloj;

        private ListBox lstGrupe;
        private DataGridView dgvMaterijali;
        private Label lblGrupe;
        private Label lblMaterijali;
        private Label lblDebljina;
        private TextBox txtDebljina;
        private Button btnOdaberi;
        private Label lblPoruka;
        private ucProizvodjac ucProizvodjac;

        public FrmMaterijali(object uiClass, ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            MenuItem = menuItem;
            Set_BaseAndEvents(uiClass as Interface, this, null);
            HideCommonButtons();
            // The groups are copied into a new list, so later changes to the collection are not
            // seen by the list box; binding normally selects the first group, whose handler fills
            // the grid.
            lstGrupe.DataSource = new List<GrupaMaterijala>(GrupaMaterijalaCollection.Instance.Cast<GrupaMaterijala>());
            this.OnLoad(null);
        }

        /// <summary>
        /// The layer the form works on; setting it shows the layer's material and thickness.
        /// </summary>
        public Sloj SelectedSloj
        {
            get { return _selectedSloj; }
            set
            {
                _selectedSloj = value;
                PopulateData();
            }
        }

        public Materijal SelectedMaterijal
        {
            get
            {
                if (dgvMaterijali.CurrentRow == null)
                {
                    return null;
                }
                // The as cast gives null when the row is not bound to a Materijal, so callers need
                // only one null check.
                return dgvMaterijali.CurrentRow.DataBoundItem as Materijal;
            }
        }

        private void PopulateData()
        {
            lblPoruka.Text = "";
            btnOdaberi.Enabled = _selectedSloj != null;
            if (_selectedSloj == null)
            {
                txtDebljina.Text = "";
                return;
            }

            txtDebljina.Text = _selectedSloj.strDebljina;
            if (_selectedSloj.Materijal != null)
            {
                // Selecting the group first rebinds the grid through
                // lstGrupe_SelectedIndexChanged; SelectMaterijal must run after it, because it
                // searches the rows of the newly bound grid.
                lstGrupe.SelectedItem = _selectedSloj.Materijal.GrupaMaterijala;
                SelectMaterijal(_selectedSloj.Materijal);
            }
        }

        private void SelectMaterijal(Materijal materijal)
        {
            foreach (DataGridViewRow row in dgvMaterijali.Rows)
            {
                // DataBoundItem is typed object, so == compares references: only the very instance
                // stored on the layer matches, and when none does the current row is left as it
                // was.
                if (row.DataBoundItem == materijal)
                {
                    // Moving the current cell raises SelectionChanged, which shows the material in
                    // Properties.
                    dgvMaterijali.CurrentCell = row.Cells[0];
                    break;
                }
            }
        }

        private void lstGrupe_SelectedIndexChanged(object sender, EventArgs e)
        {
            GrupaMaterijala grupa = lstGrupe.SelectedItem as GrupaMaterijala;
            // A null group (nothing selected) empties the grid instead of leaving the previous
            // group's materials in it.
            dgvMaterijali.DataSource = grupa == null ? null : MaterijalCollection.Instance.GetMaterijalByGrupaMaterijala(grupa);
        }

        private void dgvMaterijali_SelectionChanged(object sender, EventArgs e)
        {
            Materijal materijal = SelectedMaterijal;
            if (materijal != null)
            {
                Properties = materijal;
                if (materijal.Proizvodjac != null && !string.IsNullOrEmpty(materijal.Proizvodjac.PutanjaOpisa))
                {
                    // Only an IOException from showing the maker's description is swallowed, so an
                    // unreadable description file does not stop the selection; by then the
                    // material is already in Properties.
                    try
                    {
                        ucProizvodjac.SelectedMaterijal = materijal;
                    }
                    catch (System.IO.IOException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The thickness goes through the layer's own text setter, which keeps the old value when
        /// the text is not a number; the form says so instead of closing.
        /// </summary>
        private void btnOdaberi_Click(object sender, EventArgs e)
        {
            Materijal materijal = SelectedMaterijal;
            if (_selectedSloj == null || materijal == null)
            {
                lblPoruka.Text = "Odaberite materijal iz popisa.";
                return;
            }

            float debljina;
            // The parsed value is only a check and uses the current culture's number format; the
            // layer is given the raw text, so a box reading abc leaves the layer untouched and
            // shows the hint.
            if (!float.TryParse(txtDebljina.Text, out debljina))
            {
                lblPoruka.Text = "Unesite debljinu sloja [cm].";
                return;
            }

            // Both checks pass before anything is written, so the layer never gets a new material
            // together with its old thickness.
            _selectedSloj.Materijal = materijal;
            _selectedSloj.strDebljina = txtDebljina.Text;
            SharedGlobals.Instance.IdLastSelectedMaterial = materijal.Id;
            lblPoruka.Text = "";

            // A modeless form stays open after the pick.
            if (this.Modal)
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.lblGrupe = new Label();
            this.lstGrupe = new ListBox();
            this.lblMaterijali = new Label();
            this.dgvMaterijali = new DataGridView();
            this.lblDebljina = new Label();
            this.txtDebljina = new TextBox();
            this.btnOdaberi = new Button();
            this.lblPoruka = new Label();
            this.ucProizvodjac = new ucProizvodjac();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterijali)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGrupe
            // 
            this.lblGrupe.Location = new System.Drawing.Point(12, 9);
            this.lblGrupe.Size = new System.Drawing.Size(200, 18);
            this.lblGrupe.Text = "Grupe materijala";
            // 
            // lstGrupe
            // 
            this.lstGrupe.Location = new System.Drawing.Point(12, 30);
            this.lstGrupe.Name = "lstGrupe";
            this.lstGrupe.Size = new System.Drawing.Size(200, 290);
            this.lstGrupe.SelectedIndexChanged += new EventHandler(this.lstGrupe_SelectedIndexChanged);
            // 
            // lblMaterijali
            // 
            this.lblMaterijali.Location = new System.Drawing.Point(224, 9);
            this.lblMaterijali.Size = new System.Drawing.Size(300, 18);
            this.lblMaterijali.Text = "Materijali";
            // 
            // dgvMaterijali
            // 
            this.dgvMaterijali.AllowUserToAddRows = false;
            this.dgvMaterijali.AllowUserToDeleteRows = false;
            this.dgvMaterijali.AutoGenerateColumns = false;
            this.dgvMaterijali.MultiSelect = false;
            this.dgvMaterijali.ReadOnly = true;
            this.dgvMaterijali.RowHeadersVisible = false;
            this.dgvMaterijali.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterijali.Location = new System.Drawing.Point(224, 30);
            this.dgvMaterijali.Name = "dgvMaterijali";
            this.dgvMaterijali.Size = new System.Drawing.Size(560, 290);
            this.dgvMaterijali.Columns.Add(NewColumn("NazivMaterijala", "Materijal", 240));
            this.dgvMaterijali.Columns.Add(NewColumn("strRo", "ρ [kg/m³]", 80));
            this.dgvMaterijali.Columns.Add(NewColumn("strLambda", "λ [W/mK]", 80));
            this.dgvMaterijali.Columns.Add(NewColumn("strMi", "μ [-]", 70));
            this.dgvMaterijali.Columns.Add(NewColumn("strC", "c [J/kgK]", 80));
            this.dgvMaterijali.SelectionChanged += new EventHandler(this.dgvMaterijali_SelectionChanged);
            // 
            // lblDebljina
            // 
            this.lblDebljina.Location = new System.Drawing.Point(12, 333);
            this.lblDebljina.Size = new System.Drawing.Size(120, 18);
            this.lblDebljina.Text = "Debljina sloja [cm]";
            // 
            // txtDebljina
            // 
            this.txtDebljina.Location = new System.Drawing.Point(136, 330);
            this.txtDebljina.Name = "txtDebljina";
            this.txtDebljina.Size = new System.Drawing.Size(76, 20);
            // 
            // btnOdaberi
            // 
            this.btnOdaberi.Location = new System.Drawing.Point(224, 328);
            this.btnOdaberi.Name = "btnOdaberi";
            this.btnOdaberi.Size = new System.Drawing.Size(100, 24);
            this.btnOdaberi.Text = "Odaberi";
            this.btnOdaberi.Click += new EventHandler(this.btnOdaberi_Click);
            // 
            // lblPoruka
            // 
            this.lblPoruka.ForeColor = System.Drawing.Color.Red;
            this.lblPoruka.Location = new System.Drawing.Point(336, 333);
            this.lblPoruka.Name = "lblPoruka";
            this.lblPoruka.Size = new System.Drawing.Size(448, 18);
            // 
            // ucProizvodjac
            // 
            this.ucProizvodjac.Location = new System.Drawing.Point(12, 362);
            this.ucProizvodjac.Size = new System.Drawing.Size(772, 120);
            // 
            // FrmMaterijali
            // 
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Controls.Add(this.lblGrupe);
            this.Controls.Add(this.lstGrupe);
            this.Controls.Add(this.lblMaterijali);
            this.Controls.Add(this.dgvMaterijali);
            this.Controls.Add(this.lblDebljina);
            this.Controls.Add(this.txtDebljina);
            this.Controls.Add(this.btnOdaberi);
            this.Controls.Add(this.lblPoruka);
            this.Controls.Add(this.ucProizvodjac);
            this.Name = "FrmMaterijali";
            this.Text = "Materijali";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterijali)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static DataGridViewTextBoxColumn NewColumn(string property, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            // AutoGenerateColumns is off, so these bound columns are the only ones the grid shows;
            // each reads the Materijal property named here.
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Name = property;
            column.Width = width;
            return column;
        }
    }
}
