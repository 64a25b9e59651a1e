/*
 * Shows, for the building part selected in the list form, one row per layer with material,
 * thickness and surface mass, then a blank row and the total m', plus U, Umax and a coloured
 * verdict. The form follows the list form's static SelectedGradjevniDioChange event and the part's
 * ProracunChange, but both only set a dirty flag; FillData runs again when the form is next shown.
 * The constructor keeps a fixed order: build controls, take the current selection, register with
 * the base, fill once, raise Load, then subscribe.
 */
using System;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.GradjevniDijelovi;
using SharedUI;

namespace GradjevniDijelovi
{
    /// <summary>
    /// The dynamic characteristics of the building part selected in the list: each layer's surface
    /// mass, their sum, and U against Umax with the verdict of LogProracunDinK.
    /// </summary>
    [EnergetskiCertifikatVisibleAttribute(false), GlavniProjektVisibleAttribute(true)]
    public class frmDinamickeKarakteristike : CommonFormElements
    {
        public event EventHandler SelectedGradjevniDioChanged;
        private GradjevniDio _selectedGradjevniDio = null;
        /// <summary>
        /// Dirty flag. It is set by a selection or calculation change and cleared in VisibleChanged
        /// once FillData has run.
        /// </summary>
        private bool _gradjevniDioChanged = false;

        private DataGridView dgvDinK;
        private Label lblGradjevniDio;
        private Label lblZadovoljava;
        private Label lblUMax;
        private Button btnZatvori;

        public frmDinamickeKarakteristike(uiGradjevniDijelovi uiGradjevniDijelovi)
        {
            InitializeComponent();
            HasStatus = true;
            // Taken before Set_BaseAndEvents, which receives the selected part.
            HandleSelectedGradjevniDio();
            Set_BaseAndEvents(uiGradjevniDijelovi, this, SelectedGradjevniDio);
            FillData();
            // Runs the Load handler synchronously, which subscribes the base events and sets
            // TopLevel.
            this.OnLoad(null);
            // For Mono: follows the list's selection from here on, not from Load, which runs at each showing.
            SubscribeEvents();
        }

        protected override void SubscribeEvents()
        {
            this.SelectedGradjevniDioChanged += new EventHandler(frmDinamickeKarakteristike_SelectedGradjevniDioChanged);
            frmPopisGradjevnihDijelova.SelectedGradjevniDioChange += new EventHandler(FrmPopisGradjevnihDijelova_SelectedGradjevniDioChange);
        }

        protected override void UnSubscribeEvents()
        {
            this.SelectedGradjevniDioChanged -= new EventHandler(frmDinamickeKarakteristike_SelectedGradjevniDioChanged);
            frmPopisGradjevnihDijelova.SelectedGradjevniDioChange -= new EventHandler(FrmPopisGradjevnihDijelova_SelectedGradjevniDioChange);
        }

        public GradjevniDio SelectedGradjevniDio
        {
            get { return _selectedGradjevniDio; }
            // Moves the ProracunChange handler from the old part to the new one. The change event
            // is raised even when the value is the same or null.
            set
            {
                if (_selectedGradjevniDio != null)
                {
                    _selectedGradjevniDio.ProracunChange -= new EventHandler(SelectedGradjevniDio_ProracunChange);
                }
                _selectedGradjevniDio = value;
                if (_selectedGradjevniDio != null)
                {
                    _selectedGradjevniDio.ProracunChange += new EventHandler(SelectedGradjevniDio_ProracunChange);
                }
                OnSelectedGradjevniDioChanged();
            }
        }

        private void HandleSelectedGradjevniDio()
        {
            SelectedGradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
        }

        /// <summary>
        /// One row a layer with its surface mass, then the total; the labels carry U, Umax and the
        /// verdict, all read from the part's LogProracunDinK.
        /// </summary>
        private void FillData()
        {
            dgvDinK.Rows.Clear();
            // With no part selected, the grid stays empty and the labels show "-".
            if (SelectedGradjevniDio == null)
            {
                lblGradjevniDio.Text = "-";
                lblZadovoljava.Text = "-";
                lblUMax.Text = "";
                return;
            }

            LogProracunDinK dinK = SelectedGradjevniDio.LogProracunDinK;
            lblGradjevniDio.Text = SelectedGradjevniDio.Naziv;
            foreach (Sloj sloj in SelectedGradjevniDio.Slojevi)
            {
                dgvDinK.Rows.Add(new string[] { sloj.strMaterijal, sloj.strDebljina, sloj.StrPlosnaMasa });
            }
            // A blank separator row before the total.
            dgvDinK.Rows.Add(new string[] { "", "", "" });
            dgvDinK.Rows.Add(new string[] { "", "m' = ", dinK.StrPlosnaMasa });

            lblZadovoljava.Text = dinK.Zadovoljava;
            // Green when ChkZadovoljavaDinK is true, dark red otherwise.
            lblZadovoljava.ForeColor = dinK.ChkZadovoljavaDinK ? System.Drawing.Color.DarkGreen : System.Drawing.Color.DarkRed;
            // For example, with strU "0.30" and strUmax "0.45" the label reads "U = 0.30 [W/m2K],
            // U max = 0.45 [W/m2K]".
            lblUMax.Text = "U = " + dinK.strU + " [W/m2K], U max = " + dinK.strUmax + " [W/m2K]";
            dgvDinK.ClearSelection();
        }

        private void FrmPopisGradjevnihDijelova_SelectedGradjevniDioChange(object sender, EventArgs e)
        {
            SelectedGradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
        }

        private void frmDinamickeKarakteristike_SelectedGradjevniDioChanged(object sender, EventArgs e)
        {
            // The setter raises this form's own event, which lands here and marks the data stale.
            _gradjevniDioChanged = true;
        }

        private void SelectedGradjevniDio_ProracunChange(object sender, EventArgs e)
        {
            _gradjevniDioChanged = true;
        }

        private void frmDinamickeKarakteristike_Load(object sender, EventArgs e)
        {
            base.SubscribeEvents();
            this.TopLevel = true;
        }

        private void frmDinamickeKarakteristike_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches only the base events. The handlers added by this class's SubscribeEvents
            // stay attached.
            base.UnSubscribeEvents();
        }

        private void frmDinamickeKarakteristike_VisibleChanged(object sender, EventArgs e)
        {
            // A change that arrives while the form is already visible waits until the form is
            // shown again.
            if (this.Visible && _gradjevniDioChanged)
            {
                FillData();
                _gradjevniDioChanged = false;
            }
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void OnSelectedGradjevniDioChanged()
        {
            // Not raised while the application is Initializing, so selections made during startup
            // do not mark the form stale.
            if (SelectedGradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
            {
                SelectedGradjevniDioChanged(this, null);
            }
        }

        /// <summary>
        /// Builds the controls in code: a read-only grid with three columns 300, 110 and 130 pixels
        /// wide, the U and verdict labels below it, and a close button. It also wires Load,
        /// FormClosing and VisibleChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGradjevniDio = new Label();
            this.dgvDinK = new DataGridView();
            this.lblUMax = new Label();
            this.lblZadovoljava = new Label();
            this.btnZatvori = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDinK)).BeginInit();
            this.SuspendLayout();
            this.lblGradjevniDio.Location = new System.Drawing.Point(12, 9);
            this.lblGradjevniDio.Name = "lblGradjevniDio";
            this.lblGradjevniDio.Size = new System.Drawing.Size(560, 18);
            this.dgvDinK.AllowUserToAddRows = false;
            this.dgvDinK.AllowUserToDeleteRows = false;
            this.dgvDinK.ReadOnly = true;
            this.dgvDinK.RowHeadersVisible = false;
            this.dgvDinK.Location = new System.Drawing.Point(12, 30);
            this.dgvDinK.Name = "dgvDinK";
            this.dgvDinK.Size = new System.Drawing.Size(560, 240);
            this.dgvDinK.Columns.Add("Materijal", "Materijal");
            this.dgvDinK.Columns.Add("Debljina", "d [cm]");
            this.dgvDinK.Columns.Add("PlosnaMasa", "m' [kg/m2]");
            this.dgvDinK.Columns[0].Width = 300;
            this.dgvDinK.Columns[1].Width = 110;
            this.dgvDinK.Columns[2].Width = 130;
            this.lblUMax.Location = new System.Drawing.Point(12, 280);
            this.lblUMax.Name = "lblUMax";
            this.lblUMax.Size = new System.Drawing.Size(420, 18);
            this.lblZadovoljava.Location = new System.Drawing.Point(440, 280);
            this.lblZadovoljava.Name = "lblZadovoljava";
            this.lblZadovoljava.Size = new System.Drawing.Size(132, 18);
            this.lblZadovoljava.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZatvori.Location = new System.Drawing.Point(497, 306);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(75, 23);
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new EventHandler(this.btnZatvori_Click);
            this.ClientSize = new System.Drawing.Size(584, 340);
            this.Controls.Add(this.lblGradjevniDio);
            this.Controls.Add(this.dgvDinK);
            this.Controls.Add(this.lblUMax);
            this.Controls.Add(this.lblZadovoljava);
            this.Controls.Add(this.btnZatvori);
            this.Name = "frmDinamickeKarakteristike";
            this.Text = "Dinamičke karakteristike";
            this.Load += new EventHandler(this.frmDinamickeKarakteristike_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmDinamickeKarakteristike_FormClosing);
            this.VisibleChanged += new EventHandler(this.frmDinamickeKarakteristike_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDinK)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
