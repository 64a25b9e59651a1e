/*
 * Shows the heat-transfer calculation for the building part selected in the list form: a layer
 * table with resistances, an optional per-month table, and labels comparing U with the maximum U.
 * The SelectedGradjevniDio setter moves the ProracunChange subscription to the newly selected part
 * and raises SelectedGradjevniDioChanged. Both that event and ProracunChange only set a dirty
 * flag; the grids and labels are rebuilt when the form next becomes visible. Each rebuild runs
 * FillProracunByMjeseci before FillProracunDataGridView and FillLabels, because the monthly fill
 * leaves the calculation object's state behind and the other two read it.
 */
using System;
using System.Windows.Forms;
using BasicLibrary;
using Proracuni.GradjevniDijelovi;
using SharedUI;
using Proracuni.KlimatskiPodaci;
using Basics;
using Proracuni.ProjectNew;

namespace GradjevniDijelovi
{
    [EnergetskiCertifikatVisibleAttribute(true), GlavniProjektVisibleAttribute(true)]
    public partial class frmProracunU : CommonFormElements
    {                           

        /// <summary>
        /// Raised by OnSelectedGradjevniDioChanged on every assignment to SelectedGradjevniDio,
        /// even when the same part is assigned again; this form also listens to it to mark itself
        /// dirty.
        /// </summary>
        public event EventHandler SelectedGradjevniDioChanged;
        private GradjevniDio _selectedGradjevniDio = null;
        /// <summary>
        /// Dirty flag, set by a selection change or by a recalculation of the selected part. It is
        /// cleared only in frmProracunU_VisibleChanged after a refresh.
        /// </summary>
        private bool _gradjevniDioChanged = false;

        public frmProracunU(uiGradjevniDijelovi uiGradjevniDijelovi)
        {   
            frmSetUp(uiGradjevniDijelovi);
        }

        /// <summary>
        /// formIndex and formCount are stored before frmSetUp so they are already set when the base
        /// setup and the Load handler run.
        /// </summary>
        public frmProracunU(object uiClass, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            frmSetUp(uiClass);
        }

        /// <summary>
        /// InitializeComponent must run first because every fill method writes to the grids and
        /// labels. The initial selection is assigned before SubscribeEvents, so the change event it
        /// raises has no handler yet and the dirty flag stays false; the grids are instead filled
        /// directly here.
        /// </summary>
        private void frmSetUp(object uiClass)
        {

            InitializeComponent();

            HasStatus = true;

            HandleSelectedGradjevniDio();

            Set_BaseAndEvents(uiClass as Interface, this, SelectedGradjevniDio);

            FillProracunByMjeseci();
            FillProracunDataGridView();
            FillLabels();
            this.OnLoad(null);
            // For Mono: follows the list's selection from here on, not from Load, which runs at each showing.
            SubscribeEvents();
            SetMaxWidth();

        }


        /// <summary>
        /// Listens both to this form's own selection event and to the list form's selection event,
        /// so a change made in either place marks the form for refresh.
        /// </summary>
        protected override void SubscribeEvents()
        {
            this.SelectedGradjevniDioChanged += new EventHandler(frmProracunU_SelectedGradjevniDioChanged);
            frmPopisGradjevnihDijelova.SelectedGradjevniDioChange += new EventHandler(FrmPopisGradjevnihDijelova_SelectedGradjevniDioChange);
        }

        /// <summary>
        /// Reads the current selection from the singleton list form rather than from the sender.
        /// </summary>
        private void FrmPopisGradjevnihDijelova_SelectedGradjevniDioChange(object sender, EventArgs e)
        {
            SelectedGradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
        }


        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when their
        /// target and method match.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            this.SelectedGradjevniDioChanged -= new EventHandler(frmProracunU_SelectedGradjevniDioChanged);
            frmPopisGradjevnihDijelova.SelectedGradjevniDioChange -= new EventHandler(FrmPopisGradjevnihDijelova_SelectedGradjevniDioChange);
        }


        public GradjevniDio SelectedGradjevniDio
        {
            get { return _selectedGradjevniDio; }

            // The handler is detached from the previous part before it is attached to the new one,
            // so only the current part can mark this form dirty. Reassigning the same part
            // detaches and reattaches it, which leaves a single subscription. Null is accepted and
            // leaves no part subscribed.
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


        /// <summary>
        /// Stores a width value in each column's Tag. The loop assumes the monthly grid has exactly
        /// 12 columns, Mj1 to Mj12, as created in InitializeComponent.
        /// </summary>
        private void SetMaxWidth()
        {

            dgvProracunU.Columns[0].Tag = 400;
            dgvProracunU.Columns[1].Tag = 150;
            dgvProracunU.Columns[2].Tag = 150;
            dgvProracunU.Columns[3].Tag = 150;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                dgvProracunMjeseci.Columns[mjesec].Tag = 100;

            }

        }

        /// <summary>
        /// Rebuilds the layer grid from scratch, with labels in the third column and values in the
        /// fourth. Example for the non-certificate layout: two layers, no Rtu rows, not a roof and
        /// DeltaU 0 give 2 layer rows, blank, blank, Rsi, Rse and RT, which is 7 rows.
        /// </summary>
        private void FillProracunDataGridView()
        {
            dgvProracunU.Rows.Clear();

            if (SelectedGradjevniDio != null)
            {
                if (logNewProject.Instance.VrstaProjekta.ChkCertifikat == false)
                {
                    foreach (Sloj sloj in SelectedGradjevniDio.Slojevi)
                    {

                        string[] row = new string[4]
                        { sloj.Materijal.NazivMaterijala , sloj.Materijal.strLambda, sloj.strDebljina, sloj.strR };

                        dgvProracunU.Rows.Add(row);
                    }

                    string[] blankRow = new string[4]
                { "", "", "" , ""};

                    dgvProracunU.Rows.Add(blankRow);


                    // The Rtu, Rtv and Av rows appear only when this flag is set, which is also
                    // the only case in which the layer lookup for Av is called.
                    if (SelectedGradjevniDio.LogProracunU.PostojiSlaboventilirajuciZrak == true)
                    {
                        string[] Rtu = new string[4]
                         { "" , "" , "Rtu = " , SelectedGradjevniDio.LogProracunU.strRtu };

                        dgvProracunU.Rows.Add(Rtu);


                        string[] Rtv = new string[4]
                         { "" , "" , "Rtv = " , SelectedGradjevniDio.LogProracunU.strRtv };

                        dgvProracunU.Rows.Add(Rtv);

                        string[] Av = new string[4]
                         { "" , "" , "Av = " , SelectedGradjevniDio.LogProracunU.DohvatiSlojSlaboVentilirajucegZraka().strZrakAv };

                        dgvProracunU.Rows.Add(Av);
                    }

                    dgvProracunU.Rows.Add(blankRow);

                    string[] Rsi = new string[4] { "", "", "Rsi = ", SelectedGradjevniDio.LogProracunU.strRsi };
                    dgvProracunU.Rows.Add(Rsi);

                    string[] Rse = new string[4];

                    // Only the label changes here; both branches show the same strRse value.
                    if (SelectedGradjevniDio.ChkIstakaBool)
                    {
                        Rse = new string[4] { "", "", "Rsp = ", SelectedGradjevniDio.LogProracunU.strRse };
                    }
                    else
                    {
                        Rse = new string[4] { "", "", "Rse = ", SelectedGradjevniDio.LogProracunU.strRse };
                    }

                    dgvProracunU.Rows.Add(Rse);

                    if (SelectedGradjevniDio.VrstaGradjevnogDijela.KrovoviBool)
                    {
                        string[] Ru = new string[4] { "", "", "Ru = ", SelectedGradjevniDio.LogProracunU.strRu };

                        dgvProracunU.Rows.Add(Ru);
                    }


                    string[] R = new string[4] { "", "", "RT = ", SelectedGradjevniDio.LogProracunU.strR };
                    dgvProracunU.Rows.Add(R);


                    // The ΔU row is added only for a positive DeltaU; zero or negative values add
                    // no row.
                    if (SelectedGradjevniDio.LogProracunU.DeltaU > 0)
                    {
                        string[] deltaU = new string[4] { "", "", "ΔU = ", SelectedGradjevniDio.LogProracunU.StrDeltaU };
                        dgvProracunU.Rows.Add(deltaU);
                    }
                }
                else
                {
                    // The certificate layout collapses all layers into one row showing their total
                    // resistance to four decimals, e.g. 3.14159 gives "3.1416", with the decimal
                    // separator taken from the current culture.
                    string[] Svi_Slojevi = new string[4] { "Svi slojevi građevnog dijela", "-", "-", string.Format("{0:0.0000}", SelectedGradjevniDio.LogProracunU.GetOtporSvihSlojeva()) };
                    dgvProracunU.Rows.Add(Svi_Slojevi);

                    string[] blankRow = new string[4] { "", "", "", "" };
                    dgvProracunU.Rows.Add(blankRow);


                    string[] Rsi = new string[4] { "", "", "Rsi = ", SelectedGradjevniDio.LogProracunU.strRsi };
                    dgvProracunU.Rows.Add(Rsi);

                    string[] Rse = new string[4] { "", "", "Rse = ", SelectedGradjevniDio.LogProracunU.strRse };
                    dgvProracunU.Rows.Add(Rse);


                    string[] R = new string[4] { "", "", "RT = ", SelectedGradjevniDio.LogProracunU.strR };
                    dgvProracunU.Rows.Add(R);
                }
            }
        }


        /// <summary>
        /// Rows are cleared first, so the row indexes 0 to 5 used for the header cells below are
        /// fixed positions.
        /// </summary>
        private void FillProracunByMjeseci()
        {
            dgvProracunMjeseci.Rows.Clear();
            if (SelectedGradjevniDio != null)
            {

                string[] Roticanje = new string[12];
                string[] RomSunce = new string[12];
                string[] Rsi = new string[12];
                string[] Rse = new string[12];
                string[] formula = new string[12] { "", "", "", "", "", "", "", "", "", "", "", "" };

                if (SelectedGradjevniDio.ChkEpsilonBool)
                {
                    // The calculation object holds only the result of its most recent call, so
                    // each month's strings must be read right after that month's
                    // IzracunOtporaGradjevnogDijela call, for months 1 to 12.
                    for (int i = 1; i < 13; i++)
                    {
                        SelectedGradjevniDio.LogProracunU.IzracunOtporaGradjevnogDijela(MjesecCollection.Instance.Find(i));
                        Roticanje[i - 1] = SelectedGradjevniDio.LogProracunU.strR;
                        RomSunce[i - 1] = SelectedGradjevniDio.LogProracunU.strProracunU3; //U
                        Rsi[i - 1] = SelectedGradjevniDio.LogProracunU.strRsi;
                        Rse[i - 1] = SelectedGradjevniDio.LogProracunU.strRse;
                    }
                    dgvProracunMjeseci.Rows.Add(Roticanje);
                    dgvProracunMjeseci.Rows[0].HeaderCell.Value = "RT";

                    dgvProracunMjeseci.Rows.Add(RomSunce);
                    dgvProracunMjeseci.Rows[1].HeaderCell.Value = "U";

                    dgvProracunMjeseci.Rows.Add(Rsi);
                    dgvProracunMjeseci.Rows[2].HeaderCell.Value = "Rsi";

                    dgvProracunMjeseci.Rows.Add(Rse);
                    dgvProracunMjeseci.Rows[3].HeaderCell.Value = "Rse";

                    dgvProracunMjeseci.Rows.Add(formula);
                    dgvProracunMjeseci.Rows[4].HeaderCell.Value = "";

                    // These two calls leave the calculation object in the state produced by
                    // Find(13) rather than by month 12. The summary row and the fill methods that
                    // run afterwards read that state.
                    SelectedGradjevniDio.LogProracunU.IzracunOtporaGradjevnogDijela(MjesecCollection.Instance.Find(13));
                    SelectedGradjevniDio.LogProracunU.AzurirajU();
                    // The summary places "RT = " and its value in the fifth and sixth columns, V
                    // and VI, and "U = " and its value in the ninth and tenth, IX and X.
                    string[] Omjesecima = new string[12] { "", "", "", "", "RT = ", SelectedGradjevniDio.LogProracunU.strR, "", "", "U = ", SelectedGradjevniDio.LogProracunU.strProracunU3, "", "" };
                    dgvProracunMjeseci.Rows.Add(Omjesecima);
                    dgvProracunMjeseci.Rows[5].HeaderCell.Value = "";

                    this.dgvProracunMjeseci.Visible = true;
                    this.lblPrikazPoMjesecima.Visible = true;

                }
                else
                {
                    // Without the flag, a single blank row is added and both the monthly grid and
                    // its caption are hidden.
                    dgvProracunMjeseci.Rows.Add(formula);
                    dgvProracunMjeseci.Rows[0].HeaderCell.Value = "";
                    this.dgvProracunMjeseci.Visible = false;
                    this.lblPrikazPoMjesecima.Visible = false;
                }

                dgvProracunMjeseci.ClearSelection();
                
            }
        }


        /// <summary>
        /// ChkZadovoljava selects both the label's text and colour and the comparison sign, "&lt;="
        /// or "&gt;", in the U line.
        /// </summary>
        private void FillLabels()
        {
            if (SelectedGradjevniDio != null)
            {

                string ProracunU3 = SelectedGradjevniDio.LogProracunU.strProracunU3;
                string MaxU = SelectedGradjevniDio.LogProracunU.strMaxU;

                if (SelectedGradjevniDio.LogProracunU.ChkZadovoljava == true)
                {

                    lblZadovoljava.Text = "Zadovoljava";
                    lblZadovoljava.ForeColor = System.Drawing.Color.DarkGreen;


                    lblUMax.Text = "U = " + ProracunU3 + " [W/m2K]" + " <= U max = " + MaxU + " [W/m2K]";
                }
                else
                {
                    lblZadovoljava.Text = "Ne zadovoljava";
                    lblZadovoljava.ForeColor = System.Drawing.Color.DarkRed;

                    lblUMax.Text = "U = " + ProracunU3 + " [W/m2K]" + " > U max = " + MaxU + " [W/m2K]";
                }

            }
            else
            {
                // With no selection, fixed placeholder values are shown and the label's colour is
                // left as it was.
                string ProracunU3 = "0,000";
                string MaxU = "0,00";

                lblZadovoljava.Text = "-";

                lblUMax.Text = "U = " + ProracunU3 + " [W/m2K]" + " > U max = " + MaxU + " [W/m2K]";
            }

        }


        /// <summary>
        /// The list's selection is used only while the list form is visible and has a part
        /// selected; otherwise the selection is cleared to null.
        /// </summary>
        private void HandleSelectedGradjevniDio()
        {
            if (uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.Visible &&
                   uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio != null)
            {

                SelectedGradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;

            }
            else
            {
                SelectedGradjevniDio = null;
            }
        }


        private void frmProracunU_Load(object sender, EventArgs e)
        {
            // Runs from the explicit OnLoad call in frmSetUp and again when the form is shown;
            // TopLevel is forced on each time.
            base.SubscribeEvents();
            this.TopLevel = true;
        }


        private void frmProracunU_FormClosing(object sender, FormClosingEventArgs e)
        {
            base.UnSubscribeEvents();
        }


        private void frmProracunU_SelectedGradjevniDioChanged(object sender, EventArgs e)
        {
            _gradjevniDioChanged = true;
        }


        /// <summary>
        /// Refreshes only when the form is being shown and something changed since the last
        /// refresh, so changes made while it is hidden cost nothing until it reappears.
        /// </summary>
        private void frmProracunU_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true && _gradjevniDioChanged == true)
            {
                FillProracunByMjeseci();
                FillProracunDataGridView();
                FillLabels();

                _gradjevniDioChanged = false;
            }
        }


        private void SelectedGradjevniDio_ProracunChange(object sender, EventArgs e)
        {
            _gradjevniDioChanged = true;
        }


        private void frmProracunU_Resize(object sender, EventArgs e)
        {
            // Only resizes while this form type is the current form. The width returned for the
            // layer grid also sizes the description label and right-aligns the verdict label with
            // the grid's right edge, e.g. Left 23, width 600 and label width 77 give Left 546.
            if (CommonFormElementsAbstract.CurrentForm is frmProracunU)
            {
                int width = ResizeComponents.ResizeDataGridView(this.dgvProracunU);
                this.label1.Width = width;
                this.lblZadovoljava.Left = this.dgvProracunU.Left + width - this.lblZadovoljava.Width;


                int widthMjeseci = ResizeComponents.ResizeDataGridView(this.dgvProracunMjeseci);
            }

        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void OnSelectedGradjevniDioChanged()
        {
            // Not raised while the application is initializing; EventArgs is passed as null.
            if (SelectedGradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
            {
                SelectedGradjevniDioChanged(this, null);
            }

        }
    }
}
