/*
 * Shows the SustavPripremePTV objects that belong to the active termotehnički sustav in the upper
 * grid and, for the selected one, a month-by-month table of its calculation iterations in the
 * lower, unbound grid. Zone, active-system, collection and Logika change events, plus the form's
 * own FormSelected and VisibleChanged events, all lead to ReloadData. ReloadData rebinds the list,
 * repairs the selection and rebuilds the lower grid. The selection lives in one field whose setter
 * also pushes it to the inherited Properties member. Subscriptions are added and removed in
 * matching pairs by the SubscribeEvents and UnSubscribeEvents overrides.
 */
using Basics;
using BasicLibrary;
using Proracuni.TermotehnickiSustav;
using SharedUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TermotehnickiSustav
{
    public partial class FrmSustavPripremePTV : CommonFormElements
    {
        #region Properties
        /// <summary>
        /// Sustav pripreme PTV s trenutnim podacima
        /// </summary>
        private SustavPripremePTV _selectedSustavPripremePTV = null;
        /// <summary>
        /// The system whose details are shown; selection handlers and ReloadData set it, and any
        /// set also updates Properties.
        /// </summary>
        public SustavPripremePTV SelectedSustavPripremePTV
        {
            get { return _selectedSustavPripremePTV; }
            set
            {
                if (_selectedSustavPripremePTV != value)
                {
                    _selectedSustavPripremePTV = value;
                }

                // Runs even when the value is unchanged, so assigning the same system again still
                // refreshes Properties.
                Properties = _selectedSustavPripremePTV;
            }
        }
        #endregion Properties

        /// <summary>
        /// Konstruktor forme za unos sustava pripreme PTV
        /// </summary>
        /// <param name="uiPTV">Pripadni korisnički interface</param>
        public FrmSustavPripremePTV(uiPTV uiPTV)
        {
            formSetUp(uiPTV);
        }

        /// <summary>
        /// Konstruktor forme za unos sustava pripreme PTV koji se koristi u slučajima kad je to dio wizarda
        /// </summary>
        /// <param name="uiPTV">Korisnički interface modula PTV</param>
        /// <param name="formIndex">Indeks trenutne forme u wizardu (indeksi se broje od 0)</param>
        /// <param name="formCount">Broj forma u wizardu</param>
        public FrmSustavPripremePTV(uiPTV uiPTV, int formIndex, int formCount)
        {
            // Wizard position is stored before formSetUp, so it is already set when
            // InitializeComponent and the direct OnLoad call run.
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiPTV);
        }

        /// <summary>
        /// Inicijalizira što je zajedničko oba konstruktora
        /// </summary>
        private void formSetUp(uiPTV uiPTV)
        {
            // ui and ChildForm are assigned before the controls are built and before OnLoad runs.
            ui = uiPTV;
            ChildForm = this;
            InitializeComponent();

            // OnLoad is invoked directly with null arguments instead of waiting for the form to be
            // shown.
            OnLoad(null);
        }

        /// <summary>
        /// Pretplate na eventove
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // FormSelected and VisibleChanged reload unconditionally; the shared-event handlers
            // below reload only while this form is CommonFormElementsAbstract.CurrentForm.
            FormSelected += new EventHandler(FrmSustavPripremePTV_FormSelected);
            VisibleChanged += new EventHandler(FrmSustavPripremePTV_VisibleChanged);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            SustavPripremePTVCollection.Instance.CollectionChanged += new EventHandler(SustavPripremePTV_CollectionChanged);

            SharedEvents.ActiveTermotehnickiSustav_Changed += new EventHandler(ActiveTermotehnickiSustav_Changed);

            Logika.PropertyValueChanged += new SharedDelegates.PropertyValueChangedHandler(Logika_PropertyValueChanged);
        }

        /// <summary>
        /// Ukidanje pretplata na evente
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            // Removing a freshly created delegate works because delegates compare equal when
            // target and method match; each line must mirror one in SubscribeEvents.
            FormSelected -= new EventHandler(FrmSustavPripremePTV_FormSelected);
            VisibleChanged -= new EventHandler(FrmSustavPripremePTV_VisibleChanged);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            SustavPripremePTVCollection.Instance.CollectionChanged -= new EventHandler(SustavPripremePTV_CollectionChanged);

            SharedEvents.ActiveTermotehnickiSustav_Changed -= new EventHandler(ActiveTermotehnickiSustav_Changed);

            Logika.PropertyValueChanged -= new SharedDelegates.PropertyValueChangedHandler(Logika_PropertyValueChanged);
        }

        /// <summary>
        /// Učitava podatke
        /// </summary>
        private void ReloadData()
        {
            //napuni data source za kolekciju sistema pripreme PTV filtrirano po aktivnom termotehničkom sustavu
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            // Matches by reference against the active system, so only systems holding that exact
            // object are listed.
            List<SustavPripremePTV> lista = SustavPripremePTVCollection.Instance.GetList<SustavPripremePTV>().FindAll(pripremaPTV => pripremaPTV.TermotehnickiSustav == termotehnickiSustav);

            //puni data listu
            sustavPripremePTVCollectionBindingSource.DataSource = lista;
            // With no systems for the active system, or when the old selection is not among them,
            // the old selection is dropped so no stale details stay visible.
            if (lista.Count == 0 || !lista.Contains(SelectedSustavPripremePTV))
            {
                SelectedSustavPripremePTV = null;
            }

            // After rebinding, the binding source's Current becomes the default selection; it is
            // null when the list is empty, which leaves the detail grid empty.
            if (SelectedSustavPripremePTV == null)
                SelectedSustavPripremePTV = sustavPripremePTVCollectionBindingSource.Current as SustavPripremePTV;

            //punjenje detalja
            PrikaziIterativniProracun();

            // Needed when the previous selection survived the reload, because the setter was then
            // not called and Properties would keep its older value.
            Properties = SelectedSustavPripremePTV;
        }

        /// <summary>
        /// Punjenje detalja proračuna
        /// </summary>
        private void PrikaziIterativniProracun()
        {
            dgvIteracije.SuspendLayout();
            // The grid has no DataSource; rows are built by hand, so old rows must be cleared
            // before every rebuild.
            dgvIteracije.Rows.Clear();
            if (SelectedSustavPripremePTV != null && SelectedSustavPripremePTV.IteracijeProracunaPTV.Count > 0)
            {
                // One buffer is refilled for every row; only its first eight positions are
                // written, in the same order as the grid's columns.
                string[] vrijednost = new string[33];
                foreach (IteracijaProracunaPTV iteracija in SelectedSustavPripremePTV.IteracijeProracunaPTV)
                {
                    // Each iteration yields 12 month rows plus one total row, so 3 iterations give
                    // 39 rows; every monthly array is read at indexes 0 to 11.
                    for (int mj = 0; mj < 12; mj++)
                    {
                        int ind = 0;
                        vrijednost[ind++] = iteracija.BrojIteracije.ToString();
                        vrijednost[ind++] = Proracuni.KlimatskiPodaci.MjesecCollection.Instance[mj].Naziv;
                        // Values are formatted to two decimals here, so the columns' N2 formats
                        // are not what the user sees for these string cells.
                        vrijednost[ind++] = String.Format("{0:0.00}", iteracija.Q_W[mj]);
                        vrijednost[ind++] = String.Format("{0:0.00}", iteracija.Q_W_dis_out[mj]);
                        vrijednost[ind++] = String.Format("{0:0.00}", iteracija.Q_W_dis_in[mj]);
                        vrijednost[ind++] = String.Format("{0:0.00}", iteracija.Q_W_gen_out[mj]);
                        vrijednost[ind++] = String.Format("{0:0.00}", iteracija.Q_W_gen_in[mj]);
                        vrijednost[ind++] = String.Format("{0:0.00}", iteracija.Q_W_ls_rbl[mj]);

                        dgvIteracije.Rows.Add(vrijednost);
                        // Month rows carry their iteration in Tag; the total row added below gets
                        // no Tag.
                        dgvIteracije.Rows[dgvIteracije.Rows.Count-1].Tag = iteracija;
                    }
                        
                    //zadnji red: ukupno
                    int k = 0;
                    vrijednost[k++] = "";
                    vrijednost[k++] = "UKUPNO";
                    // Totals come from SharedGlobals.IzracunajUkupnuVrijednost with the second
                    // argument true, applied to the same arrays as the month rows.
                    vrijednost[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W, true));
                    vrijednost[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_dis_out, true)); 
                    vrijednost[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_dis_in, true));
                    vrijednost[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_gen_out, true));
                    vrijednost[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_gen_in, true));
                    vrijednost[k++] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(iteracija.Q_W_ls_rbl, true));

                    dgvIteracije.Rows.Add(vrijednost);
                    // Only the total row gets a bold font, derived from the grid's own font, which
                    // marks it apart from the month rows.
                    dgvIteracije.Rows[dgvIteracije.Rows.Count - 1].DefaultCellStyle.Font = new Font(dgvIteracije.Font,FontStyle.Bold);
                    
                }

                

    
            }
            dgvIteracije.ResumeLayout();
        }


        #region Eventhandleri

        private void FrmSustavPripremePTV_FormSelected(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void FrmSustavPripremePTV_VisibleChanged(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Reloads only for the visible wizard step, so hidden instances do not rebuild their
            // grids on every zone change.
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void dgvSustaviPripremePTV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored while the application waits for requested edit data, so a click cannot
            // replace the selection during that state.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.WaitingForRequestedEditData)
            {
                if (dgvSustaviPripremePTV.SelectedRows.Count > 0)
                {
                    SelectedSustavPripremePTV = dgvSustaviPripremePTV.SelectedRows[0].DataBoundItem as SustavPripremePTV;
                }
            }
        }

        private void dgvSustaviPripremePTV_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.WaitingForRequestedEditData)
            {
                // Compares against the binding source's Current rather than the grid row, and only
                // assigns on a real change.
                if (SelectedSustavPripremePTV != (sustavPripremePTVCollectionBindingSource.Current as SustavPripremePTV))
                {
                    SelectedSustavPripremePTV = sustavPripremePTVCollectionBindingSource.Current as SustavPripremePTV;
                }
            }
        }

        /// <summary>
        /// Fired by the shared collection; reloading picks up added or removed systems and drops a
        /// selection that no longer exists.
        /// </summary>
        private void SustavPripremePTV_CollectionChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// Logika property changes may alter calculated results, so the iteration table is rebuilt
        /// from the current data.
        /// </summary>
        private void Logika_PropertyValueChanged()
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// A new active system changes the filter in ReloadData, so the list and selection are
        /// rebuilt.
        /// </summary>
        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }

        #endregion Eventhandleri

    }

}
