/*
 * Shows the heating systems of the active thermotechnical system in the upper grid and, for the
 * selected one, fills the lower grid by hand: twelve monthly rows per calculation iteration,
 * followed by a bold totals row. Form selection, visibility and a set of application events all
 * lead to ReloadData, mostly only while this form is CurrentForm. ReloadData rebinds the list,
 * keeps or replaces the selection, sets column visibility, redraws the iterations and hands the
 * selection to Properties. Selection changes in the upper grid redraw without a full reload, and
 * F9 asks the selected system to recalculate.
 */
using System;
using Basics;
using BasicLibrary;
using Proracuni.KlimatskiPodaci;
using SharedUI;
using System.Windows.Forms;
using Proracuni;
using Proracuni.TermotehnickiSustav;

namespace TermotehnickiSustav
{
    public partial class FrmSustavGrijanja : BasicLibrary.CommonFormElements
    {
        #region Properties
        /// <summary>
        /// Backing field for the selection that the iteration grid, column visibility and
        /// Properties are all built from; null when the active thermotechnical system has no
        /// heating systems.
        /// </summary>
        private SustavGrijanja _selectedSustavGrijanja;
        public SustavGrijanja SelectedSustavGrijanja
        {
            get { return _selectedSustavGrijanja; }
            set
            {
                if (_selectedSustavGrijanja != value)
                {
                    _selectedSustavGrijanja = value;
                }

                // Properties is assigned on every set, even when the value is unchanged, so
                // assigning the current system again pushes it out once more.
                Properties = _selectedSustavGrijanja;
            }
        }
        #endregion Properties

        #region Constructors
        public FrmSustavGrijanja(uiSustavGrijanja uiSustavGrijanja)
        {
            formSetUp(uiSustavGrijanja);
        }

        /// <summary>
        /// The index and count are stored before formSetUp, so they are already set when
        /// InitializeComponent and OnLoad run.
        /// </summary>
        public FrmSustavGrijanja(uiSustavGrijanja uiSustavGrijanja, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiSustavGrijanja);
        }

        /// <summary>
        /// ui and ChildForm are set before InitializeComponent, so they exist before any
        /// designer-wired handler can fire.
        /// </summary>
        private void formSetUp(uiSustavGrijanja uiSustavGrijanja)
        {
            ui = uiSustavGrijanja;

            ChildForm = this;

            InitializeComponent();
            // OnLoad is called here with a null argument, so load logic runs during construction
            // rather than when the form is first shown.
            OnLoad(null);
        }
        #endregion Constructors

        #region Events
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The designer also wires FrmSustavGrijanja_VisibleChanged to VisibleChanged, so one
            // visibility change runs both handlers and can call ReloadData twice.
            this.VisibleChanged += FrmSustavGrijanja_FormSelected;
            this.FormSelected += FrmSustavGrijanja_FormSelected;
            // These events are reached through type names or the collection singleton and outlive
            // the form, so each += here needs its matching -= in UnSubscribeEvents, or the
            // handlers keep a disposed form reacting.
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            SustavGrijanjaCollection.Instance.ObjectAdded += SustavGrijanjaCollection_CollectionChanged;
            SustavGrijanjaCollection.Instance.ObjectRemoved += SustavGrijanjaCollection_CollectionChanged;
            SustavGrijanjaCollection.ProracunChanged += SustavGrijanjaCollection_ProracunChanged;
            SharedEvents.GlobalKeyPressed += Events_GlobalKeyPressed;
            SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;
            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        /// <summary>
        /// Mirrors SubscribeEvents one for one; a handler added there without being removed here
        /// keeps firing after this call.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            this.VisibleChanged -= FrmSustavGrijanja_FormSelected;
            this.FormSelected -= FrmSustavGrijanja_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            SustavGrijanjaCollection.Instance.ObjectAdded -= SustavGrijanjaCollection_CollectionChanged;
            SustavGrijanjaCollection.Instance.ObjectRemoved -= SustavGrijanjaCollection_CollectionChanged;
            SustavGrijanjaCollection.ProracunChanged -= SustavGrijanjaCollection_ProracunChanged;
            SharedEvents.GlobalKeyPressed -= Events_GlobalKeyPressed;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= ActiveTermotehnickiSustav_Changed;
            Logika.PropertyValueChanged -= Logika_PropertyValueChanged;
        }

        private void ReloadData()
        {
            var aktivniTs = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            var lstSustaviGrijanja = SustavGrijanjaCollection.Instance.GetListBy(aktivniTs);
            // Swapping the DataSource rebinds the upper grid to the fresh list; the selection
            // checks below run against this new binding.
            sustavGrijanjaCollectionBindingSource.DataSource = lstSustaviGrijanja;

            // With no systems for the active thermal system, or when the selected system is not in
            // the new list, the selection is dropped. With an empty list the Current fallback
            // below is then also empty, so the grids show nothing.
            if (lstSustaviGrijanja.Count == 0 || sustavGrijanjaCollectionBindingSource.IndexOf(SelectedSustavGrijanja) < 0)
            {
                SelectedSustavGrijanja = null;
            }
            // Keeps the previous selection across reloads while it is still in the list. The first
            // row of the list is taken only when nothing is selected.
            if (SelectedSustavGrijanja == null)
            {
                SelectedSustavGrijanja = sustavGrijanjaCollectionBindingSource.Current as SustavGrijanja;
            }

            // Column visibility comes from the selection before the rows are filled; with no
            // selection the columns keep their previous visibility.
            HandleColumnsVisibility();

            PrikaziIterativniProracun();

            // Pushes the final selection, null included, to Properties once the grids are rebuilt.
            Properties = SelectedSustavGrijanja;
        }

        /// <summary>
        /// dgvIteracije has no DataSource, so its rows are built as text here instead of through
        /// binding; layout is suspended while rows are added.
        /// </summary>
        private void PrikaziIterativniProracun()
        {
            dgvIteracije.SuspendLayout();
            // Rows are cleared on every call, so a null selection or a system with no iterations
            // leaves the grid empty.
            dgvIteracije.Rows.Clear();

            if (SelectedSustavGrijanja != null)
            {
                if (SelectedSustavGrijanja.IteracijeProracuna.Count > 0)
                {
                    // One slot per dgvIteracije column (34), written in the designer's column
                    // order; adding or moving a column means changing both the array size and the
                    // order of the writes below.
                    var data = new string[34];
                    int i;
                    int k;

                    foreach (IteracijaProracuna iteracija in SelectedSustavGrijanja.IteracijeProracuna)
                    {
                        // Months 0 to 11, so each monthly array of an iteration and
                        // MjesecCollection must hold at least twelve entries. For example, two
                        // iterations give 2 × (12 + 1) = 26 rows.
                        for (i = 0; i < 12; i++)
                        {
                            k = 0;
                            data[k++] = iteracija.BrojIteracije.ToString();
                            data[k++] = MjesecCollection.Instance[i].Naziv;
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_em_out_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_em_in_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_dis_out_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_dis_in_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_em_out_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_em_in_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_dis_out_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_dis_in_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_W_dis_out[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_W_dis_in[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_gen_out_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_gen_out_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_W_gen_out[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_HW_gen_out[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_HW_gen_in[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_aux_rvd_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_aux_rvd_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_rbl_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_aux_ls_rbl_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_rbl_Sobni_Ukupni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_rbl_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_aux_ls_rbl_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_rbl_GVIK_Ukupni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_W_ls_rbl[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.W_HW_aux[i]);
                            data[k++] = String.Format("{0:0.0000}", iteracija.Eta_rvd[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_rvd_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_H_ls_rvd_GVIK[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_W_ls_rvd_Sobni[i]);
                            data[k++] = String.Format("{0:0.00}", iteracija.Q_W_ls_rvd_GVIK[i]);

                            // The row takes its cell values when added, which is why the same
                            // array can be refilled for the next row.
                            dgvIteracije.Rows.Add(data);
                            // Monthly rows carry their iteration in Tag; the totals row added
                            // below has no Tag.
                            dgvIteracije.Rows[dgvIteracije.Rows.Count - 1].Tag = iteracija;
                        }

                        // Totals row: the number column is left blank and the month column holds
                        // "UKUPNO". Values are already formatted text here, so the column's N2
                        // style has no further effect.
                        k = 0;
                        data[k++] = "";
                        data[k++] = "UKUPNO";
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_em_out_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_em_in_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_dis_out_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_dis_in_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_em_out_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_em_in_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_dis_out_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_dis_in_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_dis_out, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_dis_in, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_gen_out_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_gen_out_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_gen_out, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_HW_gen_out, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_HW_gen_in, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_aux_rvd_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_aux_rvd_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_rbl_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_aux_ls_rbl_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_rbl_Sobni_Ukupni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_rbl_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_aux_ls_rbl_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_rbl_GVIK_Ukupni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_ls_rbl, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.W_HW_aux, true));
                        // Eta_rvd is averaged rather than summed and shown with four decimals,
                        // unlike every other column, which is totalled with two.
                        data[k++] = String.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(iteracija.Eta_rvd, false));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_rvd_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_H_ls_rvd_GVIK, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_ls_rvd_Sobni, true));
                        data[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_ls_rvd_GVIK, true));

                        dgvIteracije.Rows.Add(data);
                        // Each totals row gets its own bold copy of the grid font so it stands
                        // apart from the monthly rows.
                        dgvIteracije.Rows[dgvIteracije.Rows.Count - 1].DefaultCellStyle.Font = new System.Drawing.Font(dgvIteracije.Font, System.Drawing.FontStyle.Bold);
                    }
                }
            }

            dgvIteracije.ResumeLayout();
        }

        /// <summary>
        /// Chooses columns by header text, not by column name. Headers containing "GVIK" follow
        /// PostojiGVIKSustav and those containing "Sobni" follow PostojiSobniSustav, so a system
        /// with only a Sobni part hides every GVIK column. Columns with neither word, such as Q
        /// W,dis,out or η rvd, are never hidden here.
        /// </summary>
        private void HandleColumnsVisibility()
        {
            if (SelectedSustavGrijanja != null)
            {
                foreach (DataGridViewColumn col in dgvIteracije.Columns)
                {
                    // Renaming a header so that it loses or gains "GVIK" or "Sobni" changes
                    // whether that column can be hidden.
                    if (col.HeaderText.Contains("GVIK"))
                    {
                        col.Visible = SelectedSustavGrijanja.PostojiGVIKSustav;
                    }
                    // Checked after GVIK, so a header containing both words would take the Sobni
                    // setting.
                    if (col.HeaderText.Contains("Sobni"))
                    {
                        col.Visible = SelectedSustavGrijanja.PostojiSobniSustav;
                    }

                }
            }
        }

        /// <summary>
        /// Runs on FormSelected and on VisibleChanged, without the CurrentForm check the other
        /// handlers use.
        /// </summary>
        private void FrmSustavGrijanja_FormSelected(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Forms that are not current skip the rebuild; they catch up when selected or shown,
            // through the handler above.
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// Ignored during a data reload. It only updates the selection and Properties; the
        /// iteration grid is redrawn by the SelectionChanged handler below.
        /// </summary>
        private void dgvSustaviGrijanja_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.ReloadingData && dgvSustaviGrijanja.SelectedRows.Count > 0)
            {
                SelectedSustavGrijanja = dgvSustaviGrijanja.SelectedRows[0].DataBoundItem as SustavGrijanja;
            }
        }

        private void dgvSustaviGrijanja_SelectionChanged(object sender, EventArgs e)
        {
            // Redraws only when the binding's current item differs from the stored selection, so a
            // rebind that lands on the same system does not rebuild the iteration rows.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.ReloadingData &&
                SelectedSustavGrijanja != sustavGrijanjaCollectionBindingSource.Current as SustavGrijanja)
            {
                SelectedSustavGrijanja = sustavGrijanjaCollectionBindingSource.Current as SustavGrijanja;
                HandleColumnsVisibility();
                PrikaziIterativniProracun();
            }
        }

        private void SustavGrijanjaCollection_CollectionChanged(object sender, EventArgs e)
        {

            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void SustavGrijanjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// F9 works only while this form is current and a system is selected; otherwise the key is
        /// ignored.
        /// </summary>
        private void Events_GlobalKeyPressed(object o, KeyEventArgs e)
        {
            if (CurrentForm == this)
            {
                if (e.KeyCode == Keys.F9)
                {
                    if (SelectedSustavGrijanja != null)
                    {
                        // Starts the recalculation of the selected system; this handler does not
                        // redraw the grids itself.
                        SelectedSustavGrijanja.AzurirajProracun();
                    }
                }
            }
        }

        void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void Logika_PropertyValueChanged()
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// Handling the event keeps the grid from showing its default error dialog; every data
        /// error rebuilds the whole form instead.
        /// </summary>
        private void dgvIteracije_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ReloadData();
        }

        private void btnProvjeriTokEnergija_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only when the form becomes visible and is current. With an empty list, the upper grid is
        /// unbound and the iteration rows are cleared before ReloadData rebinds the empty list, so
        /// no rows from an earlier system remain.
        /// </summary>
        private void FrmSustavGrijanja_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && CurrentForm == this)
            {
                var aktivniTs = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
                var lstSustaviGrijanja = SustavGrijanjaCollection.Instance.GetListBy(aktivniTs);
                if (lstSustaviGrijanja.Count == 0)
                {
                    sustavGrijanjaCollectionBindingSource.DataSource = null;
                    dgvIteracije.Rows.Clear();
                }
                ReloadData();
            }
        }
        #endregion

    }
}
