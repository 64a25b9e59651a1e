/*
 * Shows the cooling systems that belong to the active thermotechnical system in the upper grid
 * and, for the chosen one, every calculation iteration as twelve monthly rows plus a bold total
 * row in the lower grid. RefreshData is the central path: it rebinds the upper list, settles the
 * selection, sets which lower columns are visible, rebuilds the lower rows and passes the
 * selection to Properties. Grid clicks and selection changes only change SelectedSustavHladenja.
 * Shared events about zones, the collection, calculation results and the active system all run
 * RefreshData, and all but the form's own visibility and selection events do so only while this
 * form is CurrentForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav;
using SharedUI;

namespace TermotehnickiSustav
{
    public partial class FrmSustavHladjenja : CommonFormElements
    {
        /// <summary>
        /// Backing field for SelectedSustavHladenja; null means no cooling system is chosen, and
        /// the lower grid then stays empty.
        /// </summary>
        private SustavHladenja _selectedSustavHladenja;

        /// <summary>
        /// The setter assigns Properties on every call, even when the value is unchanged, so
        /// assigning the same system again still pushes it to Properties.
        /// </summary>
        public SustavHladenja SelectedSustavHladenja
        {
            get { return _selectedSustavHladenja; }
            set
            {
                if (_selectedSustavHladenja != value)
                {
                    _selectedSustavHladenja = value;
                }
                Properties = _selectedSustavHladenja;
            }
        }

        public FrmSustavHladjenja(uiSustavHladjenja uiSustavHladjenja)
        {
            formSetUp(uiSustavHladjenja);
        }

        /// <summary>
        /// formIndex and formCount are set before formSetUp, so they are already in place when
        /// InitializeComponent and OnLoad run.
        /// </summary>
        public FrmSustavHladjenja(uiSustavHladjenja uiSustavHladjenja, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiSustavHladjenja);
        }

        /// <summary>
        /// ui and ChildForm are set before InitializeComponent, and OnLoad is then called directly
        /// with a null argument, so the load logic runs as soon as the constructor finishes.
        /// </summary>
        private void formSetUp(uiSustavHladjenja uiSustavHladjenja)
        {
            ui = uiSustavHladjenja;
            ChildForm = this;

            InitializeComponent();

            OnLoad(null);
        }

        /// <summary>
        /// Every subscription here has a matching removal in UnSubscribeEvents; a handler added to
        /// one list must also go into the other, or it stays attached to static and shared events
        /// after the form stops listening.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // Becoming visible and being selected go to the same handler, so either one refreshes
            // the data without the CurrentForm check the other handlers use.
            VisibleChanged += FrmSustavHladenja_FormSelected;
            FormSelected += FrmSustavHladenja_FormSelected;

            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;

            SustavHladenjaCollection.Instance.ObjectAdded += SustavHladenjaCollection_CollectionChanged;
            SustavHladenjaCollection.Instance.ObjectRemoved += SustavHladenjaCollection_CollectionChanged;

            SustavHladenjaCollection.ProracunChanged += SustavHladenjaCollection_ProracunChanged;

            SharedEvents.GlobalKeyPressed += Events_GlobalKeyPressed;

            SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;

            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            VisibleChanged -= FrmSustavHladenja_FormSelected;
            FormSelected -= FrmSustavHladenja_FormSelected;

            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;

            SustavHladenjaCollection.Instance.ObjectAdded -= SustavHladenjaCollection_CollectionChanged;
            SustavHladenjaCollection.Instance.ObjectRemoved -= SustavHladenjaCollection_CollectionChanged;

            SustavHladenjaCollection.ProracunChanged -= SustavHladenjaCollection_ProracunChanged;

            SharedEvents.GlobalKeyPressed -= Events_GlobalKeyPressed;

            SharedEvents.ActiveTermotehnickiSustav_Changed -= ActiveTermotehnickiSustav_Changed;

            Logika.PropertyValueChanged -= Logika_PropertyValueChanged;
        }

        /// <summary>
        /// Rebuilds the whole form from the active thermotechnical system, so it is safe to call at
        /// any time and is the common target of nearly every event handler.
        /// </summary>
        private void RefreshData()
        {
            // The as cast gives null if the active system is of another type; GetListBy then
            // receives that null.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            List<SustavHladenja> sustavi = SustavHladenjaCollection.Instance.GetListBy(termotehnickiSustav);

            // Replacing DataSource rebinds the upper grid, which can raise SelectionChanged; that
            // handler may set SelectedSustavHladenja before the checks below run.
            sustavHladenjaCollectionBindingSource.DataSource = sustavi;

            // An empty list, or a selection missing from the new list, clears the selection so the
            // next step takes the binding source's current item instead of keeping a system from
            // another thermal system.
            if (sustavi.Count == 0 || !sustavi.Contains(SelectedSustavHladenja))
            {
                SelectedSustavHladenja = null;
            }

            // A selection that survives is kept as it is.
            if (SelectedSustavHladenja == null)
            {
                SelectedSustavHladenja = sustavHladenjaCollectionBindingSource.Current as SustavHladenja;
            }

            // Column visibility is set before the rows are rebuilt, and only from a non-null
            // selection.
            HandleColumnsVisibility();

            if (SelectedSustavHladenja != null)
            {
                PrikaziIterativniProracun();
            }
            else
            {
                PrikaziIterativniProracun();
            }
            // Properties is assigned again at the end, after the lower grid has been rebuilt.
            Properties = SelectedSustavHladenja;
        }

        /// <summary>
        /// The lower grid has no data source; its rows are built here by hand from string arrays
        /// whose 26 positions match the 26 designer columns in order, so adding, removing or
        /// reordering a column means changing both places.
        /// </summary>
        private void PrikaziIterativniProracun()
        {
            dgvIteracije.SuspendLayout();
            // Rows are always cleared first, so with no selection or no iterations the grid is
            // left empty.
            dgvIteracije.Rows.Clear();
            if (SelectedSustavHladenja != null && SelectedSustavHladenja.IteracijeProracunaHladenja.Count > 0)
            {
                // One array is filled and passed to Rows.Add for every row, so each cell position
                // is overwritten before every Add.
                String[] row = new String[26];

                foreach (IteracijaProracunaHladenja ip in SelectedSustavHladenja.IteracijeProracunaHladenja)
                {
                    // i runs over twelve months; it indexes both MjesecCollection.Instance and
                    // every monthly array of the iteration, so each of those arrays needs at least
                    // twelve entries.
                    for (int i = 0; i < 12; i++)
                    {
                        // The iteration number is repeated on each monthly row, so an iteration
                        // with BrojIteracije 3 gives twelve rows that all start with "3".
                        row[0] = ip.BrojIteracije.ToString();
                        row[1] = MjesecCollection.Instance[i].Naziv;
                        row[2] = string.Format("{0:0.00}", ip.Q_C_em_out_Sobni[i]);
                        row[3] = string.Format("{0:0.00}", ip.Q_C_em_in_Sobni[i]);
                        row[4] = string.Format("{0:0.00}", ip.Q_C_dis_out_Sobni[i]);
                        row[5] = string.Format("{0:0.00}", ip.Q_C_dis_in_Sobni[i]);
                        row[6] = string.Format("{0:0.00}", ip.Q_C_em_out_GVIK[i]);
                        row[7] = string.Format("{0:0.00}", ip.Q_C_em_in_GVIK[i]);
                        row[8] = string.Format("{0:0.00}", ip.Q_C_dis_out_GVIK[i]);
                        row[9] = string.Format("{0:0.00}", ip.Q_C_dis_in_GVIK[i]);
                        row[10] = string.Format("{0:0.00}", ip.Q_C_gen_out_Sobni[i]);
                        row[11] = string.Format("{0:0.00}", ip.Q_C_gen_out_GVIK[i]);
                        row[12] = string.Format("{0:0.00}", ip.Q_C_gen_in[i]);
                        row[13] = string.Format("{0:0.00}", ip.Q_C_ls_Sobni[i]);
                        row[14] = string.Format("{0:0.00}", ip.Q_C_ls_GVIK[i]);
                        row[15] = string.Format("{0:0.00}", ip.Q_W_ls_rbl[i]);
                        row[16] = string.Format("{0:0.00}", ip.Q_C_aux_rvd_Sobni[i]);
                        row[17] = string.Format("{0:0.00}", ip.Q_C_aux_rvd_GVIK[i]);
                        row[18] = string.Format("{0:0.00}", ip.Q_C_ls_rbl_Sobni[i]);
                        row[19] = string.Format("{0:0.00}", ip.Q_C_ls_rbl_GVIK[i]);
                        row[20] = string.Format("{0:0.00}", ip.W_Ve_aux[i]);
                        // Eta_rvd is the only column with four decimals; the others use two, for
                        // example 0.85 shows as "0.8500" and 12.3 as "12.30".
                        row[21] = string.Format("{0:0.0000}", ip.Eta_rvd[i]);
                        row[22] = string.Format("{0:0.00}", ip.Q_C_ls_rvd_Sobni[i]);
                        row[23] = string.Format("{0:0.00}", ip.Q_C_ls_rvd_GVIK[i]);
                        row[24] = string.Format("{0:0.00}", ip.Q_W_ls_rvd_Sobni[i]);
                        row[25] = string.Format("{0:0.00}", ip.Q_W_ls_rvd_GVIK[i]);
                        dgvIteracije.Rows.Add(row);
                    }

                    // Each index 0 * 26 + k is simply k, so the total row fills the same column
                    // positions as the monthly rows.
                    row[0 * 26 + 0] = "";
                    // The total row has an empty iteration cell and a label in the month column.
                    row[0 * 26 + 1] = "UKUPNO";
                    // Most columns are summed with IzracunajUkupnuVrijednost(…, true).
                    row[0 * 26 + 2] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_em_out_Sobni, true));
                    row[0 * 26 + 3] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_em_in_Sobni, true));
                    row[0 * 26 + 4] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_dis_out_Sobni, true));
                    row[0 * 26 + 5] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_dis_in_Sobni, true));
                    row[0 * 26 + 6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_em_out_GVIK, true));
                    row[0 * 26 + 7] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_em_in_GVIK, true));
                    row[0 * 26 + 8] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_dis_out_GVIK, true));
                    row[0 * 26 + 9] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_dis_in_GVIK, true));
                    row[0 * 26 + 10] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_gen_out_Sobni, true));
                    row[0 * 26 + 11] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_gen_out_GVIK, true));
                    row[0 * 26 + 12] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_gen_in, true));
                    row[0 * 26 + 13] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_ls_Sobni, true));
                    row[0 * 26 + 14] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_ls_GVIK, true));
                    row[0 * 26 + 15] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_W_ls_rbl, true));
                    row[0 * 26 + 16] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_aux_rvd_Sobni, true));
                    row[0 * 26 + 17] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_aux_rvd_GVIK, true));
                    row[0 * 26 + 18] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_ls_rbl_Sobni, true));
                    row[0 * 26 + 19] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_ls_rbl_GVIK, true));
                    row[0 * 26 + 20] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.W_Ve_aux, true));
                    // Eta_rvd is the one column averaged with IzracunajProsjecnuVrijednost and
                    // false rather than summed.
                    row[0 * 26 + 21] = string.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(ip.Eta_rvd, false));
                    row[0 * 26 + 22] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_ls_rvd_Sobni, true));
                    row[0 * 26 + 23] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_C_ls_rvd_GVIK, true));
                    row[0 * 26 + 24] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_W_ls_rvd_Sobni, true));
                    row[0 * 26 + 25] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(ip.Q_W_ls_rvd_GVIK, true));
                    dgvIteracije.Rows.Add(row);
                    // The row just added is the total row, so the last row index picks it out for
                    // the bold font; this must come right after its Rows.Add.
                    dgvIteracije.Rows[dgvIteracije.Rows.Count - 1].DefaultCellStyle.Font = new Font(dgvIteracije.Font, FontStyle.Bold);
                }
            }
            dgvIteracije.ResumeLayout();
        }

        /// <summary>
        /// Columns are matched by the text "GVIK" or "Sobni" in their header, so renaming a header
        /// in the designer changes whether this rule reaches it; columns with neither, such as the
        /// month or W Ve,aux, keep their visibility.
        /// </summary>
        private void HandleColumnsVisibility()
        {
            if (SelectedSustavHladenja != null)
            {
                foreach (DataGridViewColumn column in dgvIteracije.Columns)
                {
                    if (column.HeaderText.Contains("GVIK"))
                    {
                        column.Visible = SelectedSustavHladenja.PostojiGVIKSustav;
                    }

                    // This check runs after the GVIK one, so a header holding both words would end
                    // up following PostojiSobniSustav.
                    if (column.HeaderText.Contains("Sobni"))
                    {
                        column.Visible = SelectedSustavHladenja.PostojiSobniSustav;
                    }
                }
            }
        }

        /// <summary>
        /// Runs RefreshData without checking CurrentForm, since the form itself has just been shown
        /// or selected.
        /// </summary>
        private void FrmSustavHladenja_FormSelected(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Ignored while FormState is UPDATING; otherwise the first selected row's bound item
        /// becomes the selection, which can be null if it is not a SustavHladenja.
        /// </summary>
        private void dgvSustaviHladenja_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.UPDATING && dgvSustaviHladenja.SelectedRows.Count > 0)
            {
                SelectedSustavHladenja = dgvSustaviHladenja.SelectedRows[0].DataBoundItem as SustavHladenja;
            }
        }

        /// <summary>
        /// Takes the binding source's current item only when it differs from the selection, so a
        /// rebind that leaves the same item current does not assign the selection again; skipped
        /// while FormState is UPDATING.
        /// </summary>
        private void dgvSustaviHladenja_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.UPDATING && SelectedSustavHladenja != sustavHladenjaCollectionBindingSource.Current as SustavHladenja)
            {
                SelectedSustavHladenja = sustavHladenjaCollectionBindingSource.Current as SustavHladenja;
            }
        }

        /// <summary>
        /// Bound to both ObjectAdded and ObjectRemoved; either one rebuilds the list while this
        /// form is CurrentForm.
        /// </summary>
        private void SustavHladenjaCollection_CollectionChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
            }
        }

        private void SustavHladenjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// F9 asks the selected cooling system to recalculate; this handler does not redraw the
        /// grids itself, and does nothing with no selection or when another form is current.
        /// </summary>
        private void Events_GlobalKeyPressed(object o, KeyEventArgs e)
        {
            if (CurrentForm == this)
            {
                if (e.KeyCode == Keys.F9)
                {
                    if (SelectedSustavHladenja != null)
                    {
                        SelectedSustavHladenja.AzurirajProracun();
                    }
                }
            }
        }

        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Repaints both grids without rebuilding rows or checking CurrentForm, so changed values
        /// of the bound systems show in the upper grid, while the lower grid's hand-built strings
        /// stay as they were.
        /// </summary>
        private void Logika_PropertyValueChanged()
        {
            dgvSustaviHladenja.Refresh();
            dgvIteracije.Refresh();
        }

        /// <summary>
        /// Any data error in the lower grid rebuilds the whole form through RefreshData.
        /// </summary>
        private void dgvIteracije_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            RefreshData();
        }
    } //~CLASS
} //~NAMESPACE
