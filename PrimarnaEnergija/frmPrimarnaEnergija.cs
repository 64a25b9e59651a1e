/*
 * Shows the primary energy of the active zone in two read-only grids, one row per element and one
 * per energy carrier, each ending in a bold total row. Construction runs formSetUp, which creates
 * the calculation object, builds the controls and does a first refresh. Every refresh goes through
 * AzurirajPrimarnuEnergiju, which recomputes the PrimarnaEnergijaObjekta, rebuilds both grids from
 * its two lists, then assigns the object to Properties. Refreshes come from form selection, from
 * the form becoming visible as the current form, from an active zone change and from property
 * value changes while visible; the handlers are attached in SubscribeEvents and detached in
 * UnSubscribeEvents.
 */
using System;
using System.Windows.Forms;
using Proracuni.TermotehnickiSustav;
using PropertyGridManager;
using Basics;
using BasicLibrary;
using SharedUI;

namespace PrimarnaEnergija
{
    public partial class FrmPrimarnaEnergija : CommonFormElements
    {
        /// <summary>
        /// Source of both grids; created in formSetUp and replaceable through PrimarnaPrikaz, so an
        /// object set by a caller is the one the next refresh recomputes and shows.
        /// </summary>
        PrimarnaEnergijaObjekta _primarnaPrikaz;

        public FrmPrimarnaEnergija(uiPrimarnaEnergija uiPrimarnaEnergija)
        {
            formSetUp(uiPrimarnaEnergija);
        }

        public FrmPrimarnaEnergija(uiPrimarnaEnergija uiPrimarnaEnergija, int formIndex, int formCount)
        {
            // Stored before formSetUp so both values are already set when the first load and
            // refresh run.
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiPrimarnaEnergija);
        }

        /// <summary>
        /// Order matters: ui and _primarnaPrikaz must be set before the first refresh, because
        /// FrmPrimarnaEnergija_FormSelected calls ui.OnPropertiesChanged and
        /// AzurirajPrimarnuEnergiju reads PrimarnaPrikaz; either one still null there would throw
        /// NullReferenceException.
        /// </summary>
        void formSetUp(uiPrimarnaEnergija uiPrimarnaEnergija)
        {
            ui = uiPrimarnaEnergija;
            ChildForm = this;
            _primarnaPrikaz = new PrimarnaEnergijaObjekta();
            InitializeComponent();
            OnLoad(null);
            // Run once by hand so the grids are filled before the form is first shown; the handler
            // never reads its null arguments.
            FrmPrimarnaEnergija_FormSelected(null, null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.VisibleChanged += FrmPrimarnaEnergija_VisibleChanged;
            FormSelected += FrmPrimarnaEnergija_FormSelected;
            // RefreshData ignores changes while the form is hidden; the VisibleChanged handler
            // recomputes when the form is shown again as the current form.
            Logika.PropertyValueChanged += RefreshData;
            SharedEvents.ActiveZonaChanged += SharedEvents_ActiveZonaChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            this.VisibleChanged -= FrmPrimarnaEnergija_VisibleChanged;
            FormSelected -= FrmPrimarnaEnergija_FormSelected;
            Logika.PropertyValueChanged -= RefreshData;
            SharedEvents.ActiveZonaChanged -= SharedEvents_ActiveZonaChanged;
        }

        public PrimarnaEnergijaObjekta PrimarnaPrikaz
        {
            get => _primarnaPrikaz;
            set => _primarnaPrikaz = value;
        }

        void SetMaxWidth()
        {
            {
                dgvElementi.Columns[0].Tag = 200;
                dgvElementi.Columns[1].Tag = 200;
                dgvElementi.Columns[2].Tag = 200;
                dgvElementi.Columns[3].Tag = 200;
                dgvElementi.Columns[4].Tag = 200;
                dgvElementi.Columns[5].Tag = 200;
                dgvElementi.Columns[6].Tag = 200;
            }
        }

        /// <summary>
        /// Clears and rebuilds both grids. Sums are taken from the numeric fields while data cells
        /// show the preformatted str strings, so a total can differ in its last digit from the sum
        /// of the shown values.
        /// </summary>
        void PopuniDataGridView()
        {
            dgvElementi.Rows.Clear();
            double Pomocna, Isporucena, Primarna,Q_gen_in,CO2;
            Pomocna = Isporucena = Primarna = Q_gen_in = CO2 = 0;


            foreach (PrimarnaPoElementima pElement in PrimarnaPrikaz.PrimarnaPoElementimaZonaList)
            {
                Pomocna += pElement.Pomocna;
                Isporucena += pElement.Isporucena;
                Primarna += pElement.Primarna;
                Q_gen_in += pElement.Q_gen_in;

                DataGridViewRow row = new DataGridViewRow();
                // Each data row keeps its source object in Tag; the total row below is tagged with
                // the string "Suma" instead.
                row.Tag = pElement;
                // Cells must be added in the designer column order (Naziv, Energent,
                // Termotehnicki, Q_gen_in, W_aux, E_del, Eprim), so Pomocna lands under W_aux and
                // Isporucena under E_del.
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pElement.Naziv });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pElement.Energent.Naziv });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pElement.NazivSustava });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pElement.strQ_gen_in });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pElement.strPomocna });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pElement.strIsporucena });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pElement.strPrimarna });
                dgvElementi.Rows.Add(row);
            }

            // One bold style object shared by both total rows.
            var style = new DataGridViewCellStyle
            {
                Font = new System.Drawing.Font(dgvElementi.Font, System.Drawing.FontStyle.Bold)
            };

            var Suma = new DataGridViewRow();
            Suma.Tag = "Suma";
            Suma.Cells.Add(new DataGridViewTextBoxCell { Value = "UKUPNO" });
            Suma.Cells.Add(new DataGridViewTextBoxCell { Value = "" });
            Suma.Cells.Add(new DataGridViewTextBoxCell { Value = "" });
            // Totals use two decimals in the current culture; elements with Q_gen_in 120.5 and
            // 30.254 show 150.75 (or 150,75).
            Suma.Cells.Add(new DataGridViewTextBoxCell { Value = $"{Q_gen_in:0.00}" });
            Suma.Cells.Add(new DataGridViewTextBoxCell { Value = $"{Pomocna:0.00}" });
            Suma.Cells.Add(new DataGridViewTextBoxCell { Value = $"{Isporucena:0.00}" });
            Suma.Cells.Add(new DataGridViewTextBoxCell { Value = $"{Primarna:0.00}" });
            Suma.DefaultCellStyle = style;
            dgvElementi.Rows.Add(Suma);
            ControlTextEnricher.Instance.EnrichControlText(dgvElementi, true);

            #region punjenje dgvEnergenti

            // These still hold the element sums and must be reset; Pomocna and Q_gen_in are not
            // used below.
            Isporucena = Primarna = CO2 = 0;
            dgvEnergenti.Rows.Clear();

            foreach (PrimarnaPoEnergentima pEnergent in PrimarnaPrikaz.PrimarnaPoEnergentimaZonaList)
            {
                Isporucena += pEnergent.Isporucena;
                Primarna += pEnergent.Primarna;
                CO2 += pEnergent.CO2;

                DataGridViewRow row = new DataGridViewRow();
                row.Tag = pEnergent;
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pEnergent.Naziv });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pEnergent.strIsporucena });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pEnergent.strFaktor });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pEnergent.strPrimarna });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pEnergent.strFaktorCO2 });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = pEnergent.strCO2 });
                dgvEnergenti.Rows.Add(row);
            }

            var newRow = new DataGridViewRow();
            newRow.Tag = "Suma";
            newRow.Cells.Add(new DataGridViewTextBoxCell { Value = "UKUPNO" });
            newRow.Cells.Add(new DataGridViewTextBoxCell { Value = $"{Isporucena:0.00}" });
            // The per-carrier factors are not summed, so the total row shows a dash in both factor
            // columns.
            newRow.Cells.Add(new DataGridViewTextBoxCell { Value = "-" });
            newRow.Cells.Add(new DataGridViewTextBoxCell { Value = $"{Primarna:0.00}" });
            newRow.Cells.Add(new DataGridViewTextBoxCell { Value = "-" });
            newRow.Cells.Add(new DataGridViewTextBoxCell { Value = $"{CO2:0.00}" });

            newRow.DefaultCellStyle = style;

            dgvEnergenti.Rows.Add(newRow);
            ControlTextEnricher.Instance.EnrichControlText(dgvEnergenti, true);
            #endregion
        }

        void RefreshData()
        {
            if (this.Visible)
            {
                AzurirajPrimarnuEnergiju();
            }
        }

        public void AzurirajPrimarnuEnergiju()
        {
            // Recalculation comes first, because PopuniDataGridView only reads the lists the
            // calculation fills.
            PrimarnaPrikaz.AzurirajProracun();
            PopuniDataGridView();
            this.Properties = PrimarnaPrikaz;
        }

        private void FrmPrimarnaEnergija_FormSelected(object sender, EventArgs e)
        {
            AzurirajPrimarnuEnergiju();
            this.ui.OnPropertiesChanged();
        }

        private void FrmPrimarnaEnergija_VisibleChanged(object sender, EventArgs e)
        {
            // Skips the work when the form is hidden or is not the current form.
            if (Visible == true && CommonFormElementsAbstract.CurrentForm == this)
            {
                AzurirajPrimarnuEnergiju();
            }
        }

        private void SharedEvents_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {   // refresh PropertyGrid
                // Refreshes the property grid before recomputing, and only for the current form.
                PropertyGridManager.UcPropertyGrid.Instance.RefreshPropertyGrid();
                AzurirajPrimarnuEnergiju();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the window and its children together
                // off-screen, which reduces flicker while the grids are rebuilt.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }
    }
}
