/*
 * Displays month-by-month distribution results for heating and domestic hot-water subsystems in
 * two tabbed, read-only grids, limited to subsystems whose heating system belongs to the active
 * thermotechnical system, and hands the chosen subsystem to the inherited property panel. Shared
 * events and grid events lead either to ReloadData, which rebuilds the visible grid through
 * PopuniRazvodGrijanja or PopuniRazvodPTV, or to RefreshData, which rewrites existing cells
 * through OsvjeziRazvodGrijanja or OsvjeziRazvodPTV. Both paths rely on one layout: 13 rows per
 * subsystem, and every row is tagged with its subsystem. The selection lives in one field, and
 * each change of reference through its property runs RefreshPropertyData. Most shared-event
 * handlers act only while this instance is CommonFormElements.CurrentForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BasicLibrary;
using Basics;
using SharedUI;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Podsustavi razvoda
    /// </summary>
    [GlavniProjektVisible(true), EnergetskiCertifikatVisible(false)]
    public class FrmPodsustaviRazvoda : CommonFormElements
    {


        /// <summary>
        /// These must match the TabIndex order of tabPageGrijanje and tabPagePTV in the tab
        /// control.
        /// </summary>
        private const Int32 TAB_GRIJANJE = 0;
        private const Int32 TAB_PTV = 1;

        /// <summary>
        /// Holds either a PodsustavRazvoda or a PodsustavRazvodaPTV, depending on which grid set it
        /// last. It is written only by the SelectedPodsustavRazvoda setter, so each change of
        /// reference also reaches the property panel.
        /// </summary>
        private IPodsustavRazvoda _selectedPodsustavRazvoda;


        /// <summary>
        /// These stay null until their public getters first run. Nothing else in this class assigns
        /// them, so each control is created at most once per form.
        /// </summary>
        private UcDuljineCjevovoda _ucDuljineCjevovoda;
        private UcDuljineCjevovodaPTV _ucDuljineCjevovodaPTV;
        private UcAproksimacijaDuljinaCjevovoda _ucKarakteristikeCjevovoda;
        private UcKalkulatorKoefToplGubiciCijevi _ucDuljinskiKoeficijenti;
        /// <summary>
        /// This does not assign formIndex or formCount; only the second constructor does.
        /// </summary>
        public FrmPodsustaviRazvoda(uiSustavGrijanja uiSustavGrijanja)
        {
            this.formSetUp( uiSustavGrijanja);
        }
        /// <summary>
        /// formIndex and formCount are assigned before formSetUp, so they already hold the caller's
        /// values when InitializeComponent and OnLoad run inside it.
        /// </summary>
        public FrmPodsustaviRazvoda(uiSustavGrijanja uiSustavGrijanja, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            this.formSetUp(uiSustavGrijanja);
        }
        /// <summary>
        /// ui and ChildForm are set before InitializeComponent, and OnLoad is called directly here
        /// instead of waiting for the form to be shown.
        /// </summary>
        private void formSetUp( uiSustavGrijanja uiSustavGrijanja)
        {
            this.ui = uiSustavGrijanja;
            this.ChildForm = this;
            // InitializeComponent must come before OnLoad. It creates the grids, tab control and
            // label that load-time code and any handlers reached from it work with.
            InitializeComponent();
            // null is passed in place of an EventArgs instance, so whatever runs from this call
            // receives null as its event argument.
            this.OnLoad( null);
        }


        #region PRIVATE

        /// <summary>
        /// These are static and singleton events. They hold a reference to this form until
        /// UnSubscribeEvents runs, so both methods must list the same handlers.
        /// </summary>
        protected override void SubscribeEvents()
        {
            // The base subscriptions are made first, and UnSubscribeEvents removes the base ones
            // first in the same way.
            base.SubscribeEvents();
            // VisibleChanged belongs to this form itself. Unlike the other subscriptions, it does
            // not make the form reachable from an outside object.
            this.VisibleChanged += new EventHandler(FrmPodsustaviRazvoda_FormSelected);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            // Add and remove notifications are taken only from the heating collection. The
            // hot-water collection is subscribed below for ProracunChanged alone.
            PodsustavRazvodaCollection.Instance.ObjectAdded += new System.EventHandler(GrijanjePodsustavRazvodaCollection_ObjectAdded);
            PodsustavRazvodaCollection.Instance.ObjectRemoved += new System.EventHandler(GrijanjePodsustavRazvodaCollection_ObjectRemoved);
            // The heating and hot-water collections share one handler.
            PodsustavRazvodaCollection.ProracunChanged += new System.EventHandler(PodsustavRazvodaCollection_ProracunChanged);
            PodsustavRazvodaPTVCollection.ProracunChanged += new System.EventHandler(PodsustavRazvodaCollection_ProracunChanged);
            // Property edits lead to RefreshData, an in-place cell update, rather than the full
            // rebuild that the collection events trigger.
            Logika.PropertyValueChanged += new SharedDelegates.PropertyValueChangedHandler(Logika_PropertyValueChanged);
            // A change of active thermotechnical system changes which subsystems pass the
            // ReloadData filter, so its handler rebuilds the grid.
            SharedEvents.ActiveTermotehnickiSustav_Changed += new System.EventHandler(ActiveTermotehnickiSustav_Changed);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            this.VisibleChanged -= new EventHandler(FrmPodsustaviRazvoda_FormSelected);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            PodsustavRazvodaCollection.Instance.ObjectAdded -= new System.EventHandler(GrijanjePodsustavRazvodaCollection_ObjectAdded);
            PodsustavRazvodaCollection.Instance.ObjectRemoved -= new System.EventHandler(GrijanjePodsustavRazvodaCollection_ObjectRemoved);
            PodsustavRazvodaCollection.ProracunChanged -= new System.EventHandler(PodsustavRazvodaCollection_ProracunChanged);
            PodsustavRazvodaPTVCollection.ProracunChanged -= new System.EventHandler(PodsustavRazvodaCollection_ProracunChanged);
            Logika.PropertyValueChanged -= new SharedDelegates.PropertyValueChangedHandler(Logika_PropertyValueChanged);
            SharedEvents.ActiveTermotehnickiSustav_Changed -= new System.EventHandler(ActiveTermotehnickiSustav_Changed);
        }

        /// <summary>
        /// The property is typed as the interface so one property serves both grids.
        /// RefreshPropertyData later checks the concrete type.
        /// </summary>
        public IPodsustavRazvoda SelectedPodsustavRazvoda
        {
            get
            {
                return _selectedPodsustavRazvoda;
            }
            set
            {
                // Assigning the same instance does nothing. That is why handlers that must refresh
                // the panel for an unchanged selection call RefreshPropertyData themselves after
                // ReloadData.
                if (!ReferenceEquals(_selectedPodsustavRazvoda, value))
                {
                    _selectedPodsustavRazvoda = value;
                    // This runs only for a different reference, so the panel is rebuilt once per
                    // real change. For example, clicking another month row of the same subsystem
                    // yields the same Tag and does nothing.
                    RefreshPropertyData();
                }
            }
        }

        

        /// <summary>
        /// Created on first access, and the same instance is then returned for the life of the
        /// form.
        /// </summary>
        public UcDuljineCjevovoda UcDuljineCjevovoda
        {
            get
            {
                if (_ucDuljineCjevovoda == null)
                {
                    
                    // The new control is not added to any Controls collection here.
                    _ucDuljineCjevovoda = new UcDuljineCjevovoda();
                }

                return _ucDuljineCjevovoda;
            }
        }

        /// <summary>
        /// Created on first access, and the same instance is then returned.
        /// </summary>
        public UcDuljineCjevovodaPTV UcDuljineCjevovodaPTV
        {
            get
            {
                if (_ucDuljineCjevovodaPTV == null)
                {

                    _ucDuljineCjevovodaPTV = new UcDuljineCjevovodaPTV();
                }

                return _ucDuljineCjevovodaPTV;
            }
        }

        /// <summary>
        /// Created on first access. It is stored in _ucKarakteristikeCjevovoda.
        /// </summary>
        public UcAproksimacijaDuljinaCjevovoda UcAproksimacijaDuljinaCjevovoda
        {
            get
            {
                if (_ucKarakteristikeCjevovoda == null)
                {
                    _ucKarakteristikeCjevovoda = new UcAproksimacijaDuljinaCjevovoda();
                }

                return _ucKarakteristikeCjevovoda;
            }
        }

        /// <summary>
        /// Created on first access. It is stored in _ucDuljinskiKoeficijenti.
        /// </summary>
        public UcKalkulatorKoefToplGubiciCijevi UcKalkulatorKoefToplGubiciCijevi
        {
            get
            {
                if (_ucDuljinskiKoeficijenti == null)
                {
                    _ucDuljinskiKoeficijenti = new UcKalkulatorKoefToplGubiciCijevi();
                }

                return _ucDuljinskiKoeficijenti;
            }
        }

        /// <summary>
        /// Only the heating grid is exposed; the hot-water grid is not reachable through this
        /// property.
        /// </summary>
        public DataGridView DGVPodsustaviRazvoda
        {
            get
            {
                // While the hot-water tab is shown, these heating rows may be stale, since
                // ReloadData rebuilds only the visible grid.
                return this.dgvRazvodGrijanje;
            }
        }

        /// <summary>
        /// Only the grid on the visible tab is rebuilt. The other grid is rebuilt when its tab is
        /// selected, through tabControlRazvod_SelectedIndexChanged. Only subsystems whose heating
        /// system belongs to the active thermotechnical system are shown, compared by reference.
        /// Subsystems with no heating system are skipped.
        /// </summary>
        public void ReloadData()
        {
            // The as-cast yields null when the active system is not this concrete type. The
            // filters below then keep only subsystems whose heating system has a null
            // TermotehnickiSustav.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav tsProjekt = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            // SelectedIndex follows the order in which InitializeComponent adds the tab pages,
            // with heating first.
            if (this.tabControlRazvod.SelectedIndex == TAB_GRIJANJE)
            {
                // FindAll keeps the collection's order, and PopuniRazvodGrijanja selects element
                // 0. The first matching subsystem in the collection therefore becomes the
                // selection after a rebuild.
                List<PodsustavRazvoda> podsustaviRazvodaGrijanjaProjekta = PodsustavRazvodaCollection.Instance.GetList<PodsustavRazvoda>().FindAll(podsustavRazvoda => podsustavRazvoda.SustavGrijanja != null && podsustavRazvoda.SustavGrijanja.TermotehnickiSustav == tsProjekt);
                // With no matching subsystems, the selection is cleared so the property panel does
                // not keep showing a subsystem from another system. The grid is still cleared by
                // the call below.
                if (podsustaviRazvodaGrijanjaProjekta.Count == 0)
                {
                    this.SelectedPodsustavRazvoda = null;
                }
                PopuniRazvodGrijanja( podsustaviRazvodaGrijanjaProjekta);
            }
            else if (this.tabControlRazvod.SelectedIndex == TAB_PTV)
            {
                // The same filter is applied to the separate hot-water collection. Its
                // PodsustavRazvodaPTV items also fit the selection field through
                // IPodsustavRazvoda.
                List<PodsustavRazvodaPTV> podsustaviRazvodaPTVProjekta = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().FindAll(podsustavRazvodaPTV => podsustavRazvodaPTV.SustavGrijanja != null && podsustavRazvodaPTV.SustavGrijanja.TermotehnickiSustav == tsProjekt);
                if (podsustaviRazvodaPTVProjekta.Count == 0)
                {
                    // This is the same clearing rule on the hot-water tab: an empty list sets the
                    // selection, and with it the property panel, to null.
                    this.SelectedPodsustavRazvoda = null;
                }
                PopuniRazvodPTV(podsustaviRazvodaPTVProjekta);
            }
            // The label keeps its previous text when nothing is selected.
            if (this.SelectedPodsustavRazvoda != null)
            {
                // After a non-empty rebuild this is the first subsystem's name, because the
                // rebuild has just reselected element 0.
                PostaviNaziv(this.SelectedPodsustavRazvoda.Naziv);
            }
        }


        /// <summary>
        /// This clears the grid and writes 13 rows per subsystem: one per month, then a bold total
        /// row. A null or empty list leaves the grid empty and keeps the current selection.
        /// </summary>
        private void PopuniRazvodGrijanja(List<PodsustavRazvoda> listaRazvodaGrijanja)
        {
            // Layout is suspended while rows are cleared and added, and resumed at the end on both
            // paths.
            this.dgvRazvodGrijanje.SuspendLayout();

            // Clearing removes every previous row, including the bold total rows, so neither
            // values nor row styling survive into the new build.
            dgvRazvodGrijanje.Rows.Clear();

            if (listaRazvodaGrijanja != null && listaRazvodaGrijanja.Count > 0)
            {
                // One array is reused for every row. Each of the 18 indexes is reassigned before
                // every Rows.Add, so no value carries over from the previous month or subsystem.
                // Its length must match the 18 columns of dgvRazvodGrijanje.
                string[] row = new string[18];

                // The 13-row arithmetic in RefreshData needs this list to hold 12 months ordered
                // by Id from 1. The refresh reads array index rowCounter % 13, while this build
                // reads m.Id - 1, and the two agree only under that order.
                List<Mjesec> mjeseci = MjesecCollection.Instance.GetListaMjeseca();
                // This is initialised once and overwritten at the top of every month iteration.
                int mjesecIndex = 0;

                // Subsystems are written in list order, so subsystem k (counting from 0) starts at
                // row 13*k. For example, the third starts at row 26 and its total row is row 38.
                foreach (PodsustavRazvoda pr in listaRazvodaGrijanja)
                {
                    foreach (Mjesec m in mjeseci)
                    {
                        // Month Ids start at 1, while the per-month arrays start at 0, so Id 1
                        // reads index 0.
                        mjesecIndex = m.Id - 1;
                        row[0] = m.Naziv;
                        // The cells receive strings formatted with the current culture's decimal
                        // separator. Because each value is a string, the column's N2 Format does
                        // not reformat it.
                        row[1] = string.Format("{0:0.00}", pr.Q_H_dis_out_m[mjesecIndex]);
                        // Beta_dis is the one heating value written with four decimals, for
                        // example 0.4567; every other value gets two.
                        row[2] = string.Format("{0:0.0000}", pr.Beta_dis_m[mjesecIndex]);
                        row[3] = string.Format("{0:0.00}", pr.T_uk_m[mjesecIndex]);
                        row[4] = string.Format("{0:0.00}", pr.F_c_m[mjesecIndex]);
                        row[5] = string.Format("{0:0.00}", pr.Theta_m_m[mjesecIndex]);
                        row[6] = string.Format("{0:0.00}", pr.Q_H_dis_ls_L_V_m[mjesecIndex]);
                        row[7] = string.Format("{0:0.00}", pr.Q_H_dis_ls_L_S_m[mjesecIndex]);
                        row[8] = string.Format("{0:0.00}", pr.Q_H_dis_ls_L_A_m[mjesecIndex]);
                        row[9] = string.Format("{0:0.00}", pr.Q_H_dis_ls_m[mjesecIndex]);
                        row[10] = string.Format("{0:0.00}", pr.Q_H_dis_rbl_m[mjesecIndex]);
                        row[11] = string.Format("{0:0.00}", pr.E_dis_m[mjesecIndex]);
                        row[12] = string.Format("{0:0.00}", pr.W_H_dis_aux_m[mjesecIndex]);
                        row[13] = string.Format("{0:0.00}", pr.Q_H_dis_aux_rvd_m[mjesecIndex]);
                        row[14] = string.Format("{0:0.00}", pr.Q_H_dis_aux_rbl_m[mjesecIndex]);
                        row[15] = string.Format("{0:0.00}", pr.Q_H_dis_duct_ls_m[mjesecIndex]);
                        row[16] = string.Format("{0:0.00}", pr.Q_H_AHU_ls_m[mjesecIndex]);
                        row[17] = string.Format("{0:0.00}", pr.Q_H_dis_in_m[mjesecIndex]);
                        
                        // Rows.Add copies the array's values into new cells, so overwriting row on
                        // the next iteration leaves rows already added unchanged.
                        this.dgvRazvodGrijanje.Rows.Add(row);
                        // AllowUserToAddRows is false, so the last row is always the row just
                        // added. Every row, including the total row, carries its subsystem in Tag.
                        // Selection handlers and RefreshData rely on that Tag.
                        this.dgvRazvodGrijanje.Rows[this.dgvRazvodGrijanje.Rows.Count - 1].Tag = pr;
                    }
                    // The first cell of the total row holds this fixed label instead of a month
                    // name. It is a constant string despite the $ prefix.
                    row[0] = $"UKUPNO =";
                    // Each annual value comes from SharedGlobals.IzracunajGodisnjuVrijednost over
                    // the subsystem's whole monthly array, always called with true as the second
                    // argument. It is formatted to two decimals like the monthly cells.
                    row[1] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_out_m, true));
                    // Beta_dis, f_c and Theta_m get no annual value. Their cells stay empty in the
                    // total row.
                    row[2] = "";
                    row[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.T_uk_m, true));
                    row[4] = "";
                    row[5] = "";
                    row[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_ls_L_V_m, true));
                    row[7] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_ls_L_S_m, true));
                    row[8] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_ls_L_A_m, true));
                    row[9] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_ls_m, true));
                    row[10] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_rbl_m, true));
                    row[11] = ""; //UKUPNO - E_dis
                    row[12] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.W_H_dis_aux_m, true));
                    row[13] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_aux_rvd_m, true));
                    row[14] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_aux_rbl_m, true));
                    row[15] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_duct_ls_m, true));
                    row[16] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_AHU_ls_m, true));
                    row[17] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(pr.Q_H_dis_in_m, true));

                    this.dgvRazvodGrijanje.Rows.Add(row);
                    // The total row also carries the subsystem, so clicking it selects the same
                    // subsystem as its months.
                    this.dgvRazvodGrijanje.Rows[this.dgvRazvodGrijanje.Rows.Count - 1].Tag = pr;
                    // A new bold Font is created for each total row, based on the grid's current
                    // font.
                    this.dgvRazvodGrijanje.Rows[this.dgvRazvodGrijanje.Rows.Count - 1].DefaultCellStyle.Font = new Font(this.dgvRazvodGrijanje.Font, FontStyle.Bold);//UPIS ZA UKUPNO OD BOLD FONTA
                }
                // After every rebuild with a non-empty list, the first subsystem becomes selected.
                // Any earlier selection is lost, and the property panel follows through the
                // SelectedPodsustavRazvoda setter.
                this.SelectedPodsustavRazvoda = listaRazvodaGrijanja[0];

            }
            this.dgvRazvodGrijanje.ResumeLayout();
        }

        /// <summary>
        /// This clears the grid and writes 13 rows per subsystem: twelve months, then a bold total
        /// row. A null or empty list leaves the grid empty.
        /// </summary>
        private void PopuniRazvodPTV(List<PodsustavRazvodaPTV> listaRazvodaPTV)
        {
            // Layout is suspended for the same reason as in the heating build, and the matching
            // ResumeLayout runs whether or not the list had items.
            this.dgvRazvodPTV.SuspendLayout();
            
            dgvRazvodPTV.Rows.Clear();

            if (listaRazvodaPTV != null && listaRazvodaPTV.Count > 0)
            {
                // This array is reused in the same way; its 17 entries must match the 17 columns
                // of dgvRazvodPTV.
                string[] row = new string[17];

                // The same month list is used, with the same requirement: 12 entries ordered by Id
                // from 1. Only then does OsvjeziRazvodPTV's position-based index line up with the
                // m.Id - 1 index used here.
                List<Mjesec> mjeseci = MjesecCollection.Instance.GetListaMjeseca();
                int mjesecIndex = 0;

                foreach (PodsustavRazvodaPTV prPTV in listaRazvodaPTV)
                {
                    foreach (Mjesec m in mjeseci)
                    {
                        // Month Ids start at 1, while the per-month arrays start at 0.
                        mjesecIndex = m.Id - 1;
                        row[0] = m.Naziv;
                        // Every hot-water value, F_eff included, is written with two decimals;
                        // this grid has no four-decimal column.
                        row[1] = string.Format("{0:0.00}", prPTV.Q_W_m[mjesecIndex]);
                        row[2] = string.Format("{0:0.00}", prPTV.Q_W_dis_ls_nc_m[mjesecIndex]);
                        row[3] = string.Format("{0:0.00}", prPTV.T_uk_W_m[mjesecIndex]);
                        row[4] = string.Format("{0:0.00}", prPTV.Q_W_dis_ls_col_GrijaniProstor_m[mjesecIndex]);
                        row[5] = string.Format("{0:0.00}", prPTV.Q_W_dis_ls_col_NegrijaniProstor_m[mjesecIndex]);
                        row[6] = string.Format("{0:0.00}", prPTV.Q_W_dis_ls_col_m[mjesecIndex]);
                        row[7] = string.Format("{0:0.00}", prPTV.Q_W_dis_ls_m[mjesecIndex]);
                        row[8] = string.Format("{0:0.00}", prPTV.Q_W_dis_rbl_m[mjesecIndex]);
                        row[9] = string.Format("{0:0.00}", prPTV.V_m[mjesecIndex]);
                        row[10] = string.Format("{0:0.00}", prPTV.P_hydr_m[mjesecIndex]);
                        row[11] = string.Format("{0:0.00}", prPTV.F_eff_m[mjesecIndex]);
                        row[12] = string.Format("{0:0.00}", prPTV.E_pmp_eff_m[mjesecIndex]);
                        row[13] = string.Format("{0:0.00}", prPTV.W_W_dis_aux_m[mjesecIndex]);
                        row[14] = string.Format("{0:0.00}", prPTV.Q_W_dis_aux_rvd_m[mjesecIndex]);
                        row[15] = string.Format("{0:0.00}", prPTV.Q_W_dis_aux_rbl_m[mjesecIndex]);
                        row[16] = string.Format("{0:0.00}", prPTV.Q_W_dis_in_m[mjesecIndex]);
                        
                        
                        
                        this.dgvRazvodPTV.Rows.Add(row);
                        // Each month row is tagged right after it is added, so RefreshData finds a
                        // PodsustavRazvodaPTV on every row this method builds.
                        this.dgvRazvodPTV.Rows[this.dgvRazvodPTV.Rows.Count - 1].Tag = prPTV;
                    }
                    // The total row uses the same fixed label in column 0 as the heating total
                    // row.
                    row[0] = $"UKUPNO =";
                    row[1] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_m, true));
                    row[2] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_ls_nc_m, true));
                    row[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.T_uk_W_m, true));
                    row[4] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_ls_col_GrijaniProstor_m, true));
                    row[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_ls_col_NegrijaniProstor_m, true));
                    row[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_ls_col_m, true));
                    row[7] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_ls_m, true));
                    row[8] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_rbl_m, true));
                    row[9] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.V_m, true));
                    // P_hydr, F_eff and E_pmp_eff get no annual value, so their cells in the total
                    // row stay empty.
                    row[10] = ""; //UKUPNO - P_hydr
                    row[11] = ""; //UKUPNO - F_eff
                    row[12] = ""; //UKUPNO - E_pmp_eff
                    row[13] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.W_W_dis_aux_m, true));
                    row[14] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_aux_rvd_m, true));
                    row[15] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_aux_rbl_m, true));
                    row[16] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(prPTV.Q_W_dis_in_m, true));

                    this.dgvRazvodPTV.Rows.Add(row);
                    // The font is applied before Tag here, the reverse of the heating grid. The
                    // order has no effect.
                    this.dgvRazvodPTV.Rows[this.dgvRazvodPTV.Rows.Count - 1].DefaultCellStyle.Font = new Font(this.dgvRazvodPTV.Font, FontStyle.Bold);//UPIS ZA UKUPNO OD BOLD FONTA
                    // Tagging the total row lets a click on it select the subsystem, and lets
                    // RefreshData rewrite it as the annual row.
                    this.dgvRazvodPTV.Rows[this.dgvRazvodPTV.Rows.Count - 1].Tag = prPTV;
                }
                
                // After a rebuild, the first hot-water subsystem becomes the selected one.
                this.SelectedPodsustavRazvoda = listaRazvodaPTV[0];

            }
            this.dgvRazvodPTV.ResumeLayout();
        }


        /// <summary>
        /// This updates the existing cells in place instead of rebuilding the rows, so the current
        /// selection and rows stay as they are. It is correct only if the grid still has the layout
        /// from the last ReloadData. When subsystems are added or removed, ReloadData is used
        /// instead.
        /// </summary>
        private void RefreshData()
        {
            // The counter advances on every row, including rows whose Tag does not match. This
            // keeps rowCounter equal to the row's absolute position, and the 13-row month
            // arithmetic depends on that position.
            Int32 row_counter = 0;
            // Only the visible tab's grid is refreshed. The other grid keeps its old numbers until
            // a tab switch triggers ReloadData.
            if (this.tabControlRazvod.SelectedIndex == TAB_GRIJANJE)
            {
                foreach (DataGridViewRow row in this.dgvRazvodGrijanje.Rows)
                {
                    // Every row built by the Popuni methods carries a Tag, so this check fails
                    // only for rows added some other way.
                    if (row.Tag is PodsustavRazvoda)
                    {
                        // The absolute row index is passed, not a per-subsystem counter. With two
                        // subsystems, row 13 gives 13 % 13 = 0, which is January of the second
                        // subsystem.
                        OsvjeziRazvodGrijanja(row, row_counter);
                    }
                    // The counter is incremented after the call, so the first row is passed 0.
                    row_counter++;
                }
            }
            else if (this.tabControlRazvod.SelectedIndex == TAB_PTV)
            {
                foreach (DataGridViewRow row in this.dgvRazvodPTV.Rows)
                {
                    if (row.Tag is PodsustavRazvodaPTV)
                    {
                        OsvjeziRazvodPTV(row, row_counter);
                    }
                    row_counter++;
                }
            }
            // The label is rewritten from the current selection. A refresh never changes which
            // subsystem is selected.
            if (this.SelectedPodsustavRazvoda != null)
            {
                PostaviNaziv(this.SelectedPodsustavRazvoda.Naziv);
            }
        }


        /// <summary>
        /// Rewrites one row's cells from its tagged subsystem and picks the monthly or annual
        /// layout from the row's position alone. Column 0, holding the month name or the total
        /// label, is never touched.
        /// </summary>
        private void OsvjeziRazvodGrijanja(DataGridViewRow row, Int32 rowCounter)
        {
            // RefreshData calls this only after an is-check on the Tag, so the as-cast is not null
            // here.
            PodsustavRazvoda podsustavRazvodaRazvodGrijanja = row.Tag as PodsustavRazvoda;

            // Each subsystem occupies 13 consecutive rows, twelve months followed by one total
            // row, as PopuniRazvodGrijanja builds them. The remainder therefore gives the month
            // index, or 12 for the total row. For example, row 27 gives 27 % 13 = 1, which is
            // February of the third subsystem, and row 25 gives 12, which is the total row of the
            // second. This holds only while the month list has exactly 12 entries and no rows are
            // inserted or removed between the build and this refresh.
            Int32 mjesec_counter = rowCounter % 13;
            // Positions 0 to 11 index the monthly arrays directly. This matches the build only if
            // month Id n sat at position n - 1 in the month list.
            if (mjesec_counter < 12)
            {
                
                // Values are written here as raw numbers. Their display then comes from the
                // column's DefaultCellStyle.Format, not from the string formatting used when the
                // rows were built.
                row.Cells[1].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_out_m[mjesec_counter];
                row.Cells[2].Value = podsustavRazvodaRazvodGrijanja.Beta_dis_m[mjesec_counter];
                row.Cells[3].Value = podsustavRazvodaRazvodGrijanja.T_uk_m[mjesec_counter];
                row.Cells[4].Value = podsustavRazvodaRazvodGrijanja.F_c_m[mjesec_counter];
                row.Cells[5].Value = podsustavRazvodaRazvodGrijanja.Theta_m_m[mjesec_counter];
                row.Cells[6].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_L_V_m[mjesec_counter];
                row.Cells[7].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_L_S_m[mjesec_counter];
                row.Cells[8].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_L_A_m[mjesec_counter];
                row.Cells[9].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_m[mjesec_counter];
                row.Cells[10].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_rbl_m[mjesec_counter];
                row.Cells[11].Value = podsustavRazvodaRazvodGrijanja.E_dis_m[mjesec_counter];
                row.Cells[12].Value = podsustavRazvodaRazvodGrijanja.W_H_dis_aux_m[mjesec_counter];
                row.Cells[13].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_aux_rvd_m[mjesec_counter];
                row.Cells[14].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_aux_rbl_m[mjesec_counter];
                row.Cells[15].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_duct_ls_m[mjesec_counter];
                row.Cells[16].Value = podsustavRazvodaRazvodGrijanja.Q_H_AHU_ls_m[mjesec_counter];
                row.Cells[17].Value = podsustavRazvodaRazvodGrijanja.Q_H_dis_in_m[mjesec_counter];
                
            }
            else if(mjesec_counter == 12)
            {
                // Cells for quantities without an annual value are set to empty strings, so the
                // total row never shows a stale monthly number.
                row.Cells[1].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_out_m, true);
                row.Cells[2].Value = "";
                // Annual values are stored unformatted, so after a refresh the N2 Format decides
                // how they look, group separators included. For example, 12345.678 then shows as
                // 12,345.68 under an English culture, where the build wrote 12345.68.
                row.Cells[3].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.T_uk_m, true);
                row.Cells[4].Value = "";
                row.Cells[5].Value = "";
                row.Cells[6].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_L_V_m, true);
                row.Cells[7].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_L_S_m, true);
                row.Cells[8].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_L_A_m, true);
                row.Cells[9].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_ls_m, true);
                row.Cells[10].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_rbl_m, true);
                row.Cells[11].Value = "";//UKUPNO - E_dis
                row.Cells[12].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.W_H_dis_aux_m, true);
                row.Cells[13].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_aux_rvd_m, true);
                row.Cells[14].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_aux_rbl_m, true);
                row.Cells[15].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_duct_ls_m, true);
                row.Cells[16].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_AHU_ls_m, true);
                row.Cells[17].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodGrijanja.Q_H_dis_in_m, true);
            }
        }

        /// <summary>
        /// Plays the same role as OsvjeziRazvodGrijanja for the hot-water grid's 17 columns, and
        /// leaves column 0 as built.
        /// </summary>
        private void OsvjeziRazvodPTV(DataGridViewRow row, Int32 rowCounter)
        {
            // This cannot be null for the same reason: RefreshData checked the Tag type first.
            PodsustavRazvodaPTV podsustavRazvodaRazvodPTV = row.Tag as PodsustavRazvodaPTV;
            // This uses the same 13-row layout as the heating grid: twelve month rows, then one
            // total row per subsystem. Row 14 gives 14 % 13 = 1, which is February of the second
            // subsystem.
            Int32 mjesec_counter = rowCounter % 13;
            // Months map by position 0 to 11, so this relies on the same month-list order as the
            // build.
            if (mjesec_counter < 12)
            {
                
                row.Cells[1].Value = podsustavRazvodaRazvodPTV.Q_W_m[mjesec_counter];
                row.Cells[2].Value = podsustavRazvodaRazvodPTV.Q_W_dis_ls_nc_m[mjesec_counter];
                row.Cells[3].Value = podsustavRazvodaRazvodPTV.T_uk_W_m[mjesec_counter];
                row.Cells[4].Value = podsustavRazvodaRazvodPTV.Q_W_dis_ls_col_GrijaniProstor_m[mjesec_counter];
                row.Cells[5].Value = podsustavRazvodaRazvodPTV.Q_W_dis_ls_col_NegrijaniProstor_m[mjesec_counter];
                row.Cells[6].Value = podsustavRazvodaRazvodPTV.Q_W_dis_ls_col_m[mjesec_counter];
                row.Cells[7].Value = podsustavRazvodaRazvodPTV.Q_W_dis_ls_m[mjesec_counter];
                row.Cells[8].Value = podsustavRazvodaRazvodPTV.Q_W_dis_rbl_m[mjesec_counter];
                row.Cells[9].Value = podsustavRazvodaRazvodPTV.V_m[mjesec_counter];
                row.Cells[10].Value = podsustavRazvodaRazvodPTV.P_hydr_m[mjesec_counter];
                row.Cells[11].Value = podsustavRazvodaRazvodPTV.F_eff_m[mjesec_counter];
                row.Cells[12].Value = podsustavRazvodaRazvodPTV.E_pmp_eff_m[mjesec_counter];
                row.Cells[13].Value = podsustavRazvodaRazvodPTV.W_W_dis_aux_m[mjesec_counter];
                row.Cells[14].Value = podsustavRazvodaRazvodPTV.Q_W_dis_aux_rvd_m[mjesec_counter];
                row.Cells[15].Value = podsustavRazvodaRazvodPTV.Q_W_dis_aux_rbl_m[mjesec_counter];
                row.Cells[16].Value = podsustavRazvodaRazvodPTV.Q_W_dis_in_m[mjesec_counter];
                
            }
            else if(mjesec_counter == 12)
            {
                // Columns 1 to 9 and 13 to 16 get annual values here, as in the build; columns 10
                // to 12 are emptied below.
                row.Cells[1].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_m, true);
                row.Cells[2].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_ls_nc_m, true);
                row.Cells[3].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.T_uk_W_m, true);
                row.Cells[4].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_ls_col_GrijaniProstor_m, true);
                row.Cells[5].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_ls_col_NegrijaniProstor_m, true);
                row.Cells[6].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_ls_col_m, true);
                row.Cells[7].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_ls_m, true);
                row.Cells[8].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_rbl_m, true);
                row.Cells[9].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.V_m, true);
                row.Cells[10].Value = ""; //UKUPNO - P_hydr
                row.Cells[11].Value = ""; //UKUPNO - F_eff
                row.Cells[12].Value = ""; //UKUPNO - E_pmp_eff
                row.Cells[13].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.W_W_dis_aux_m, true);
                row.Cells[14].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_aux_rvd_m, true);
                row.Cells[15].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_aux_rbl_m, true);
                row.Cells[16].Value = SharedGlobals.IzracunajGodisnjuVrijednost(podsustavRazvodaRazvodPTV.Q_W_dis_in_m, true);

            }
        }

        /// <summary>
        /// The subsystem's property visibility is adjusted before it is handed to the property
        /// panel, so the panel shows the adjusted set. A null selection clears the panel.
        /// </summary>
        private void RefreshPropertyData()
        {
            // The null check guards only the visibility step; the assignment below still runs with
            // null.
            if (this.SelectedPodsustavRazvoda != null)
            {
                // HandlePropertiesVisibility is reached through each concrete type, not through
                // the interface.
                if (this.SelectedPodsustavRazvoda is PodsustavRazvoda)
                {
                    (this.SelectedPodsustavRazvoda as PodsustavRazvoda).HandlePropertiesVisibility();
                }
                else if (this.SelectedPodsustavRazvoda is PodsustavRazvodaPTV)
                {
                    (this.SelectedPodsustavRazvoda as PodsustavRazvodaPTV).HandlePropertiesVisibility();
                }

            }
            // Properties is inherited and is assigned nowhere else in this form, so the panel
            // reflects the selection after each call.
            this.Properties = this.SelectedPodsustavRazvoda;
        }

        /// <summary>
        /// Overwrites the label that starts with the designer text; callers skip it when the
        /// selection is null.
        /// </summary>
        private void PostaviNaziv(string razvodNaziv)
        {
            this.lblRazvod.Text = razvodNaziv;
        }

        /// <summary>
        /// Prebacivanje između razvoda grijanja i razvoda PTV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlRazvod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler has no CurrentForm check. Switching tabs always rebuilds the newly
            // visible grid, which ReloadData had skipped while it was hidden.
            this.ReloadData();
        }
        /// <summary>
        /// This runs when visibility changes in either direction, so the grid is also rebuilt when
        /// the form is hidden.
        /// </summary>
        private void FrmPodsustaviRazvoda_FormSelected(object sender, EventArgs e)
        {
            this.ReloadData();
            this.RefreshPropertyData(); //osvježavanje Properties palete
        }

        /// <summary>
        /// Ako se promijenio aktivna zona osvježava se forma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Hidden instances of this form ignore the event, so only the form on screen rebuilds
            // its grids.
            if (CommonFormElements.CurrentForm == this)
            {
                // ReloadData rereads the collections and the active system for the visible tab
                // only; the hidden tab is rebuilt later, when it is selected.
                this.ReloadData();
                this.RefreshPropertyData(); //osvježavanje Properties palete
            }
        }

        private void GrijanjePodsustavRazvodaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // The grid is rebuilt only when this form is on screen.
            if (CommonFormElements.CurrentForm == this)
            {
                // ReloadData has already selected the first subsystem. The lines below then move
                // the selection to the last subsystem, but only on the heating tab.
                this.ReloadData();
                // With three subsystems the grid has 39 rows, so index 38 is the third subsystem's
                // total row. On the hot-water tab the selection stays on the first subsystem.
                if (this.tabControlRazvod.SelectedIndex == TAB_GRIJANJE && this.dgvRazvodGrijanje.Rows.Count > 0)
                {
                    // ReloadData has just rebuilt the grid, so the last row is the total row of
                    // the last subsystem in the list. Selecting it moves the selection to that
                    // subsystem through the SelectionChanged handler. This happens only on the
                    // heating tab.
                    this.dgvRazvodGrijanje.Rows[this.dgvRazvodGrijanje.Rows.Count - 1].Selected= true;
                }
                
            }
        }

        private void GrijanjePodsustavRazvodaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (CommonFormElements.CurrentForm == this)
            {
                // A removal rebuilds the visible grid. The selection moves to the first remaining
                // matching subsystem of that tab, or to null when none are left.
                this.ReloadData();
            }
        }

        private void PodsustavRazvodaCollection_ProracunChanged(object sender, EventArgs e)
        {
            // Both heating and hot-water collections raise this event. The grid rebuild affects
            // only the visible tab.
            if (CommonFormElements.CurrentForm == this)
            {
                this.ReloadData();
                // After a recalculation, this rebuilds the panel for the same selection object as
                // well, so new values appear there too.
                this.RefreshPropertyData(); //osvježavanje Properties palete
            }
        }

        /// <summary>
        /// The handler is ignored while SharedGlobals reports the Loading state. Otherwise the
        /// selected row's Tag decides the new selection, and the clicked cell's index is not used.
        /// With MultiSelect off and FullRowSelect on, SelectedRows[0] is the single selected row.
        /// </summary>
        private void dgvRazvodGrijanje_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Provjera ima li reda i radi li se o kolekciji uređaja
            if(SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            if ((this.dgvRazvodGrijanje.SelectedRows.Count > 0) && (this.dgvRazvodGrijanje.SelectedRows.Count > 0))
            {
                // Only rows tagged with a subsystem change the selection.
                if (this.dgvRazvodGrijanje.SelectedRows[0].Tag is IPodsustavRazvoda)
                {
                    this.SelectedPodsustavRazvoda = this.dgvRazvodGrijanje.SelectedRows[0].Tag as IPodsustavRazvoda;
                }
            }
        }

        /// <summary>
        /// Applies the same logic as the heating CellClick handler, but to the hot-water grid.
        /// </summary>
        private void dgvRazvodPTV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Provjera ima li reda i radi li se o kolekciji uređaja
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
                if ((this.dgvRazvodPTV.SelectedRows.Count > 0) && (this.dgvRazvodPTV.SelectedRows.Count > 0))
                {
                    if (this.dgvRazvodPTV.SelectedRows[0].Tag is IPodsustavRazvoda)
                    {
                        this.SelectedPodsustavRazvoda = this.dgvRazvodPTV.SelectedRows[0].Tag as IPodsustavRazvoda;
                    }
                }
        }

        /// <summary>
        /// This adds a tab check to the CellClick logic. A SelectionChanged raised by the heating
        /// grid while the hot-water tab is shown therefore cannot replace the selection with a
        /// subsystem of the other kind.
        /// </summary>
        private void dgvRazvodGrijanje_SelectionChanged(object sender, EventArgs e)
        {
            // Provjera ima li reda i radi li se o kolekciji uređaja
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
                if ((this.tabControlRazvod.SelectedIndex == TAB_GRIJANJE) && (this.dgvRazvodGrijanje.SelectedRows.Count > 0) && (this.dgvRazvodGrijanje.SelectedRows.Count > 0))
                {
                    if (this.dgvRazvodGrijanje.SelectedRows[0].Tag is IPodsustavRazvoda)
                    {
                        this.SelectedPodsustavRazvoda = this.dgvRazvodGrijanje.SelectedRows[0].Tag as IPodsustavRazvoda;
                    }
                }
        }

        /// <summary>
        /// Mirrors the heating handler and acts only while the hot-water tab is selected.
        /// </summary>
        private void dgvRazvodPTV_SelectionChanged(object sender, EventArgs e)
        {
            // Provjera ima li reda i radi li se o kolekciji uređaja
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
                if ((this.tabControlRazvod.SelectedIndex == TAB_PTV) && (this.dgvRazvodPTV.SelectedRows.Count > 0) && (this.dgvRazvodPTV.SelectedRows.Count > 0))
                {
                    if (this.dgvRazvodPTV.SelectedRows[0].Tag is IPodsustavRazvoda)
                    {
                        this.SelectedPodsustavRazvoda = this.dgvRazvodPTV.SelectedRows[0].Tag as IPodsustavRazvoda;
                    }
                }
        }

        /// <summary>
        /// Promjena termotehničkog sustava
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CommonFormElements.CurrentForm == this)
            {
                // Changing the system changes the filter result, so the visible grid is rebuilt
                // from scratch rather than refreshed in place.
                this.ReloadData();
                this.RefreshPropertyData(); //osvježavanje Properties palete
                // Repaints the heating grid after the rebuild.
                this.dgvRazvodGrijanje.Refresh();
            }
        }


        /// <summary>
        /// Promjena vrijednosti inputa. 
        /// </summary>
        private void Logika_PropertyValueChanged()
        {
            // A value change refreshes the cells in place rather than rebuilding the rows, so the
            // selection stays where it is.
            if (CommonFormElements.CurrentForm == this)
            {
                // Only the visible grid's cells are rewritten; the property panel is not refreshed
                // by this handler.
                this.RefreshData();
            }
        }

        /// <summary>
        /// Handling DataError keeps the grid from showing its default error dialog. Errors are
        /// dropped here.
        /// </summary>
        private void dgvPodsustaviRazvoda_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This is the designer container; Dispose frees it only when disposing is true and it is
        /// not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRazvod;
        /// <summary>
        /// The SharedUI grid type provides the AlternateColors and EmptyMessage settings used in
        /// InitializeComponent. The heating code indexes this grid's 18 columns by number, from 0
        /// to 17.
        /// </summary>
        private SharedUI.comDataGridView dgvRazvodGrijanje;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisoutDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strWHdisauxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisauxrvdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisauxrblDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHdisinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdislsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdislsrblDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strWdisauxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisauxrvdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisauxrblDataGridViewTextBoxColumn;
        private System.Windows.Forms.TabControl tabControlRazvod;
        private System.Windows.Forms.TabPage tabPageGrijanje;
        private System.Windows.Forms.TabPage tabPagePTV;
        /// <summary>
        /// The hot-water grid's 17 columns are indexed 0 to 16 by PopuniRazvodPTV and
        /// OsvjeziRazvodPTV.
        /// </summary>
        private SharedUI.comDataGridView dgvRazvodPTV;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv;
        /// <summary>
        /// Column 0 of the heating grid holds the month name or the total label, despite its field
        /// name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQdisoutDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Beta_dis;
        private System.Windows.Forms.DataGridViewTextBoxColumn t_uk;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_c;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_dis_ls_L_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_dis_ls_L_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_dis_ls_L_A;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_dis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_dis_duct_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_H_AHU_ls;
        /// <summary>
        /// This is the last heating column, index 17, and it holds the Q_H_dis_in values.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        /// <summary>
        /// Column 0 of the hot-water grid holds the month name or the total label.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_W_dis_ls_nc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn e_pmp_eff;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        /// <summary>
        /// This is the last hot-water column, index 16, and it holds the Q_W_dis_in values.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose; the base call then
        /// handles the rest of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order in each AddRange call fixes the indexes that the Popuni and Osvjezi
        /// methods write by number, so reordering columns here shifts every value.
        /// AllowUserToAddRows is false, which the last-row Tag assignments depend on. MultiSelect
        /// off with FullRowSelect makes SelectedRows[0] the only selected row. Tab pages are added
        /// heating first, giving the SelectedIndex values that TAB_GRIJANJE and TAB_PTV expect.
        /// Both grids share the one DataError handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblRazvod = new System.Windows.Forms.Label();
            this.dgvRazvodGrijanje = new SharedUI.comDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strQdisoutDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beta_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t_uk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_c = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_dis_ls_L_V = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_dis_ls_L_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_dis_ls_L_A = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_duct_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_AHU_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlRazvod = new System.Windows.Forms.TabControl();
            this.tabPageGrijanje = new System.Windows.Forms.TabPage();
            this.tabPagePTV = new System.Windows.Forms.TabPage();
            this.dgvRazvodPTV = new SharedUI.comDataGridView();
            this.mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_W_dis_ls_nc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.e_pmp_eff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRazvodGrijanje)).BeginInit();
            this.tabControlRazvod.SuspendLayout();
            this.tabPageGrijanje.SuspendLayout();
            this.tabPagePTV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRazvodPTV)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(1013, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(932, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(851, 515);
            // 
            // lblRazvod
            // 
            this.lblRazvod.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRazvod.AutoSize = true;
            this.lblRazvod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRazvod.Location = new System.Drawing.Point(3, 2);
            this.lblRazvod.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblRazvod.Name = "lblRazvod";
            this.lblRazvod.Size = new System.Drawing.Size(118, 13);
            this.lblRazvod.TabIndex = 120;
            this.lblRazvod.Text = "Podsustavi razvoda";
            // 
            // dgvRazvodGrijanje
            // 
            this.dgvRazvodGrijanje.AllowUserToAddRows = false;
            this.dgvRazvodGrijanje.AllowUserToDeleteRows = false;
            this.dgvRazvodGrijanje.AllowUserToResizeRows = false;
            this.dgvRazvodGrijanje.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvRazvodGrijanje.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRazvodGrijanje.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRazvodGrijanje.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvRazvodGrijanje.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRazvodGrijanje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strQdisoutDataGridViewTextBoxColumn1,
            this.Beta_dis,
            this.t_uk,
            this.f_c,
            this.Theta_m,
            this.Q_dis_ls_L_V,
            this.Q_dis_ls_L_S,
            this.Q_dis_ls_L_A,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.E_dis,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.Q_H_dis_duct_ls,
            this.Q_H_AHU_ls,
            this.dataGridViewTextBoxColumn7});
            this.dgvRazvodGrijanje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRazvodGrijanje.EmptyMessage = "Za aktivnu zonu nema definiranih podsustava razvoda";
            this.dgvRazvodGrijanje.EnableHeadersVisualStyles = false;
            this.dgvRazvodGrijanje.Location = new System.Drawing.Point(3, 3);
            this.dgvRazvodGrijanje.Margin = new System.Windows.Forms.Padding(0);
            this.dgvRazvodGrijanje.MultiSelect = false;
            this.dgvRazvodGrijanje.Name = "dgvRazvodGrijanje";
            this.dgvRazvodGrijanje.ReadOnly = true;
            this.dgvRazvodGrijanje.RowHeadersVisible = false;
            this.dgvRazvodGrijanje.RowTemplate.Height = 18;
            this.dgvRazvodGrijanje.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRazvodGrijanje.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRazvodGrijanje.Size = new System.Drawing.Size(1073, 487);
            this.dgvRazvodGrijanje.TabIndex = 124;
            this.dgvRazvodGrijanje.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRazvodGrijanje_CellClick);
            this.dgvRazvodGrijanje.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPodsustaviRazvoda_DataError);
            this.dgvRazvodGrijanje.SelectionChanged += new System.EventHandler(this.dgvRazvodGrijanje_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Mjesec";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.idDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.idDataGridViewTextBoxColumn.FillWeight = 75F;
            this.idDataGridViewTextBoxColumn.HeaderText = "Mjesec<sub> </sub>";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 75;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.ToolTipText = "Mjesec";
            this.idDataGridViewTextBoxColumn.Width = 75;
            // 
            // strQdisoutDataGridViewTextBoxColumn1
            // 
            this.strQdisoutDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strQdisoutDataGridViewTextBoxColumn1.DataPropertyName = "StrQ_dis_out";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.strQdisoutDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.strQdisoutDataGridViewTextBoxColumn1.FillWeight = 70F;
            this.strQdisoutDataGridViewTextBoxColumn1.HeaderText = "Q<sub> H,dis,out</sub>";
            this.strQdisoutDataGridViewTextBoxColumn1.MinimumWidth = 70;
            this.strQdisoutDataGridViewTextBoxColumn1.Name = "strQdisoutDataGridViewTextBoxColumn1";
            this.strQdisoutDataGridViewTextBoxColumn1.ReadOnly = true;
            this.strQdisoutDataGridViewTextBoxColumn1.ToolTipText = "Toplinska energija na izlazu iz podsustava razvoda [kWh]";
            // 
            // Beta_dis
            // 
            this.Beta_dis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.Beta_dis.DefaultCellStyle = dataGridViewCellStyle4;
            this.Beta_dis.FillWeight = 70F;
            this.Beta_dis.HeaderText = "β<sub> dis</sub>";
            this.Beta_dis.MinimumWidth = 70;
            this.Beta_dis.Name = "Beta_dis";
            this.Beta_dis.ReadOnly = true;
            this.Beta_dis.ToolTipText = "Faktor opterećenja [-]";
            // 
            // t_uk
            // 
            this.t_uk.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.t_uk.DefaultCellStyle = dataGridViewCellStyle5;
            this.t_uk.FillWeight = 70F;
            this.t_uk.HeaderText = "t <sub> uk</sub>";
            this.t_uk.MinimumWidth = 70;
            this.t_uk.Name = "t_uk";
            this.t_uk.ReadOnly = true;
            this.t_uk.ToolTipText = "Broj sati rada u promatranom mjesecu [h]";
            // 
            // f_c
            // 
            this.f_c.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.f_c.DefaultCellStyle = dataGridViewCellStyle6;
            this.f_c.FillWeight = 70F;
            this.f_c.HeaderText = "f <sub> c</sub>";
            this.f_c.MinimumWidth = 70;
            this.f_c.Name = "f_c";
            this.f_c.ReadOnly = true;
            this.f_c.ToolTipText = "Korekcijski faktor s obzirom na vrstu regulacije kotla [-]";
            // 
            // Theta_m
            // 
            this.Theta_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Theta_m.DefaultCellStyle = dataGridViewCellStyle7;
            this.Theta_m.FillWeight = 70F;
            this.Theta_m.HeaderText = "θ<sub> m</sub>";
            this.Theta_m.MinimumWidth = 70;
            this.Theta_m.Name = "Theta_m";
            this.Theta_m.ReadOnly = true;
            this.Theta_m.ToolTipText = "Prosječna temperatura vode u sustavu [°C]";
            // 
            // Q_dis_ls_L_V
            // 
            this.Q_dis_ls_L_V.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.Q_dis_ls_L_V.DefaultCellStyle = dataGridViewCellStyle8;
            this.Q_dis_ls_L_V.FillWeight = 70F;
            this.Q_dis_ls_L_V.HeaderText = "Q<sub> H,dis,ls,Lv</sub>";
            this.Q_dis_ls_L_V.MinimumWidth = 70;
            this.Q_dis_ls_L_V.Name = "Q_dis_ls_L_V";
            this.Q_dis_ls_L_V.ReadOnly = true;
            this.Q_dis_ls_L_V.ToolTipText = "Gubici cjevovoda između generatora i vertikala [kWh]";
            // 
            // Q_dis_ls_L_S
            // 
            this.Q_dis_ls_L_S.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.Q_dis_ls_L_S.DefaultCellStyle = dataGridViewCellStyle9;
            this.Q_dis_ls_L_S.FillWeight = 70F;
            this.Q_dis_ls_L_S.HeaderText = "Q<sub> H,dis,ls,Ls</sub>";
            this.Q_dis_ls_L_S.MinimumWidth = 70;
            this.Q_dis_ls_L_S.Name = "Q_dis_ls_L_S";
            this.Q_dis_ls_L_S.ReadOnly = true;
            this.Q_dis_ls_L_S.ToolTipText = "Gubici cjevovoda vertikala [kWh]";
            // 
            // Q_dis_ls_L_A
            // 
            this.Q_dis_ls_L_A.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.Q_dis_ls_L_A.DefaultCellStyle = dataGridViewCellStyle10;
            this.Q_dis_ls_L_A.FillWeight = 70F;
            this.Q_dis_ls_L_A.HeaderText = "Q<sub> H,dis,ls,La</sub>";
            this.Q_dis_ls_L_A.MinimumWidth = 70;
            this.Q_dis_ls_L_A.Name = "Q_dis_ls_L_A";
            this.Q_dis_ls_L_A.ReadOnly = true;
            this.Q_dis_ls_L_A.ToolTipText = "Gubici spojnih cjevovoda s ogrijevnim tijelima [kWh]";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "StrQ_dis_ls";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn8.FillWeight = 70F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Q<sub> H,dis,ls</sub>";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.ToolTipText = "Toplinski gubici svih dionica cjevovoda [kWh]";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "StrQ_dis_ls_rbl";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn9.FillWeight = 70F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Q<sub> H,dis,ls,rbl</sub>";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.ToolTipText = "Iskoristivi toplinski gubici podsustav razvoda koji se vraćaju u grijani prostor [kWh]";
            // 
            // E_dis
            // 
            this.E_dis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.E_dis.DefaultCellStyle = dataGridViewCellStyle13;
            this.E_dis.FillWeight = 70F;
            this.E_dis.HeaderText = "e<sub> H,dis</sub>";
            this.E_dis.MinimumWidth = 70;
            this.E_dis.Name = "E_dis";
            this.E_dis.ReadOnly = true;
            this.E_dis.ToolTipText = "Faktor energetskog utroška [-]";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn10.DataPropertyName = "StrW_dis_aux";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn10.FillWeight = 70F;
            this.dataGridViewTextBoxColumn10.HeaderText = "W<sub> H,dis,aux</sub>";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.ToolTipText = "Pomoćna energija podsustava razvoda [kWh]";
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn11.DataPropertyName = "StrQ_dis_aux_rvd";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn11.FillWeight = 70F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Q<sub> H,dis,aux,rvd</sub>";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.ToolTipText = "Vraćena pomoćna energija [kWh]";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn12.DataPropertyName = "StrQ_dis_aux_rbl";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn12.FillWeight = 70F;
            this.dataGridViewTextBoxColumn12.HeaderText = "Q<sub> H,dis,aux,rbl</sub>";
            this.dataGridViewTextBoxColumn12.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.ToolTipText = "Iskoristiva pomoćna energija [kWh]";
            // 
            // Q_H_dis_duct_ls
            // 
            this.Q_H_dis_duct_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.Q_H_dis_duct_ls.DefaultCellStyle = dataGridViewCellStyle17;
            this.Q_H_dis_duct_ls.FillWeight = 70F;
            this.Q_H_dis_duct_ls.HeaderText = "Q<sub> H,dis,duct,ls</sub>";
            this.Q_H_dis_duct_ls.MinimumWidth = 70;
            this.Q_H_dis_duct_ls.Name = "Q_H_dis_duct_ls";
            this.Q_H_dis_duct_ls.ReadOnly = true;
            this.Q_H_dis_duct_ls.ToolTipText = "Ukupni toplinski gubici kanala u podsustavu razvoda zraka [kWh]";
            // 
            // Q_H_AHU_ls
            // 
            this.Q_H_AHU_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.Q_H_AHU_ls.DefaultCellStyle = dataGridViewCellStyle18;
            this.Q_H_AHU_ls.FillWeight = 70F;
            this.Q_H_AHU_ls.HeaderText = "Q<sub> H,AHU,ls</sub>";
            this.Q_H_AHU_ls.MinimumWidth = 70;
            this.Q_H_AHU_ls.Name = "Q_H_AHU_ls";
            this.Q_H_AHU_ls.ReadOnly = true;
            this.Q_H_AHU_ls.ToolTipText = "Ukupni toplinski gubici klimakomore [kWh]";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "StrQ_dis_in";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N2";
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewTextBoxColumn7.FillWeight = 70F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Q<sub> H,dis,in</sub>";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.ToolTipText = "Energija na ulazu u podsustav razvoda [kWh]";
            // 
            // tabControlRazvod
            // 
            this.tabControlRazvod.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlRazvod.Controls.Add(this.tabPageGrijanje);
            this.tabControlRazvod.Controls.Add(this.tabPagePTV);
            this.tabControlRazvod.Location = new System.Drawing.Point(4, 19);
            this.tabControlRazvod.Name = "tabControlRazvod";
            this.tabControlRazvod.SelectedIndex = 0;
            this.tabControlRazvod.Size = new System.Drawing.Size(1087, 519);
            this.tabControlRazvod.TabIndex = 125;
            this.tabControlRazvod.SelectedIndexChanged += new System.EventHandler(this.tabControlRazvod_SelectedIndexChanged);
            // 
            // tabPageGrijanje
            // 
            this.tabPageGrijanje.Controls.Add(this.dgvRazvodGrijanje);
            this.tabPageGrijanje.Location = new System.Drawing.Point(4, 22);
            this.tabPageGrijanje.Name = "tabPageGrijanje";
            this.tabPageGrijanje.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGrijanje.Size = new System.Drawing.Size(1079, 493);
            this.tabPageGrijanje.TabIndex = 0;
            this.tabPageGrijanje.Text = "Razvod grijanja";
            this.tabPageGrijanje.UseVisualStyleBackColor = true;
            // 
            // tabPagePTV
            // 
            this.tabPagePTV.Controls.Add(this.dgvRazvodPTV);
            this.tabPagePTV.Location = new System.Drawing.Point(4, 22);
            this.tabPagePTV.Name = "tabPagePTV";
            this.tabPagePTV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePTV.Size = new System.Drawing.Size(1079, 493);
            this.tabPagePTV.TabIndex = 1;
            this.tabPagePTV.Text = "Razvod PTV";
            this.tabPagePTV.UseVisualStyleBackColor = true;
            // 
            // dgvRazvodPTV
            // 
            this.dgvRazvodPTV.AllowUserToAddRows = false;
            this.dgvRazvodPTV.AllowUserToDeleteRows = false;
            this.dgvRazvodPTV.AllowUserToResizeRows = false;
            this.dgvRazvodPTV.AlternateColors = true;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvRazvodPTV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvRazvodPTV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRazvodPTV.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvRazvodPTV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRazvodPTV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mjesec,
            this.dataGridViewTextBoxColumn3,
            this.Q_W_dis_ls_nc,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.e_pmp_eff,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn25});
            this.dgvRazvodPTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRazvodPTV.EmptyMessage = "Za aktivnu zonu nema definiranih podsustava razvoda";
            this.dgvRazvodPTV.EnableHeadersVisualStyles = false;
            this.dgvRazvodPTV.Location = new System.Drawing.Point(3, 3);
            this.dgvRazvodPTV.Margin = new System.Windows.Forms.Padding(0);
            this.dgvRazvodPTV.MultiSelect = false;
            this.dgvRazvodPTV.Name = "dgvRazvodPTV";
            this.dgvRazvodPTV.ReadOnly = true;
            this.dgvRazvodPTV.RowHeadersVisible = false;
            this.dgvRazvodPTV.RowTemplate.Height = 18;
            this.dgvRazvodPTV.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRazvodPTV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRazvodPTV.Size = new System.Drawing.Size(1073, 487);
            this.dgvRazvodPTV.TabIndex = 125;
            this.dgvRazvodPTV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRazvodPTV_CellClick);
            this.dgvRazvodPTV.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPodsustaviRazvoda_DataError);
            this.dgvRazvodPTV.SelectionChanged += new System.EventHandler(this.dgvRazvodPTV_SelectionChanged);
            // 
            // mjesec
            // 
            this.mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.mjesec.DataPropertyName = "Mjesec";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mjesec.DefaultCellStyle = dataGridViewCellStyle21;
            this.mjesec.FillWeight = 75F;
            this.mjesec.HeaderText = "Mjesec<sub> </sub>";
            this.mjesec.MinimumWidth = 75;
            this.mjesec.Name = "mjesec";
            this.mjesec.ReadOnly = true;
            this.mjesec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mjesec.ToolTipText = "Mjesec";
            this.mjesec.Width = 75;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Q_dis_out";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn3.FillWeight = 70F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Q<sub> W,dis,out</sub>";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.ToolTipText = "Toplinska energija na izlazu iz podsustava razvoda [kWh]";
            // 
            // Q_W_dis_ls_nc
            // 
            this.Q_W_dis_ls_nc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N2";
            this.Q_W_dis_ls_nc.DefaultCellStyle = dataGridViewCellStyle23;
            this.Q_W_dis_ls_nc.FillWeight = 70F;
            this.Q_W_dis_ls_nc.HeaderText = "Q<sub> W, dis,ls,nc</sub>";
            this.Q_W_dis_ls_nc.MinimumWidth = 70;
            this.Q_W_dis_ls_nc.Name = "Q_W_dis_ls_nc";
            this.Q_W_dis_ls_nc.ReadOnly = true;
            this.Q_W_dis_ls_nc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Q_W_dis_ls_nc.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a izvan cirkulacijske petlje [kWh]";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N2";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridViewTextBoxColumn5.FillWeight = 70F;
            this.dataGridViewTextBoxColumn5.HeaderText = "t <sub> uk</sub>";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.ToolTipText = "Broj sati rada u promatranom mjesecu [h]";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N2";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewTextBoxColumn6.FillWeight = 80F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Q<sub> W,dis,ls,col,g</sub>";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a unutar cirkulacijske petlje za grijani prostor [kWh]";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N2";
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn13.FillWeight = 80F;
            this.dataGridViewTextBoxColumn13.HeaderText = "Q<sub> W,dis,ls,col,ng</sub>";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a unutar cirkulacijske petlje za negrijani prostor [kWh]";
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N2";
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn14.FillWeight = 70F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Q<sub> W,dis,ls,col</sub>";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a unutar cirkulacijske petlje [kWh]";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn17.DataPropertyName = "StrQ_dis_ls";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N2";
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn17.FillWeight = 70F;
            this.dataGridViewTextBoxColumn17.HeaderText = "Q<sub> W,dis,ls</sub>";
            this.dataGridViewTextBoxColumn17.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn17.ToolTipText = "Toplinski gubici podsustava razvoda PTV-a [kWh]";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn18.DataPropertyName = "StrQ_dis_ls_rbl";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Format = "N2";
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn18.FillWeight = 70F;
            this.dataGridViewTextBoxColumn18.HeaderText = "Q<sub> W,dis,ls,rbl</sub>";
            this.dataGridViewTextBoxColumn18.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn18.ToolTipText = "Iskoristivi toplinski gubici podsustav razvoda koji se vraćaju u grijani prostor [kWh]";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N2";
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn19.FillWeight = 70F;
            this.dataGridViewTextBoxColumn19.HeaderText = "V<sub> </sub>";
            this.dataGridViewTextBoxColumn19.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn19.ToolTipText = "Volumni protok u cirkulacijskoj petlji [m3/h]";
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N2";
            this.dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewTextBoxColumn23.FillWeight = 70F;
            this.dataGridViewTextBoxColumn23.HeaderText = "p<sub> hydr</sub>";
            this.dataGridViewTextBoxColumn23.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn23.ToolTipText = "Projektna hidraulička snaga [W]";
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N2";
            this.dataGridViewTextBoxColumn24.DefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewTextBoxColumn24.FillWeight = 70F;
            this.dataGridViewTextBoxColumn24.HeaderText = "f<sub> eff</sub>";
            this.dataGridViewTextBoxColumn24.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn24.ToolTipText = "Faktor učinkovitosti  [-]";
            // 
            // e_pmp_eff
            // 
            this.e_pmp_eff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N2";
            this.e_pmp_eff.DefaultCellStyle = dataGridViewCellStyle33;
            this.e_pmp_eff.FillWeight = 70F;
            this.e_pmp_eff.HeaderText = "e<sub> pmp,eff</sub>";
            this.e_pmp_eff.MinimumWidth = 70;
            this.e_pmp_eff.Name = "e_pmp_eff";
            this.e_pmp_eff.ReadOnly = true;
            this.e_pmp_eff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.e_pmp_eff.ToolTipText = "Faktor energetskog utroška [-]";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn20.DataPropertyName = "StrW_dis_aux";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N2";
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewTextBoxColumn20.FillWeight = 70F;
            this.dataGridViewTextBoxColumn20.HeaderText = "W<sub> W,dis,aux</sub>";
            this.dataGridViewTextBoxColumn20.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn20.ToolTipText = "Pomoćna energija podsustava razvoda [kWh]";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn21.DataPropertyName = "StrQ_dis_aux_rvd";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N2";
            this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewTextBoxColumn21.FillWeight = 70F;
            this.dataGridViewTextBoxColumn21.HeaderText = "Q<sub> W,dis,aux,rvd</sub>";
            this.dataGridViewTextBoxColumn21.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn21.ToolTipText = "Vraćena pomoćna energija [kWh]";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn22.DataPropertyName = "StrQ_dis_aux_rbl";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N2";
            this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewTextBoxColumn22.FillWeight = 70F;
            this.dataGridViewTextBoxColumn22.HeaderText = "Q<sub> W,dis,aux,rbl</sub>";
            this.dataGridViewTextBoxColumn22.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn22.ToolTipText = "Iskoristiva pomoćna energija [kWh]";
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn25.DataPropertyName = "StrQ_dis_in";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Format = "N2";
            this.dataGridViewTextBoxColumn25.DefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewTextBoxColumn25.FillWeight = 70F;
            this.dataGridViewTextBoxColumn25.HeaderText = "Q<sub> W,dis,in</sub>";
            this.dataGridViewTextBoxColumn25.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn25.ToolTipText = "Energija na ulazu u podsustav razvoda [kWh]";
            // 
            // FrmPodsustaviRazvoda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 550);
            this.Controls.Add(this.tabControlRazvod);
            this.Controls.Add(this.lblRazvod);
            this.Name = "FrmPodsustaviRazvoda";
            this.Text = "Podsustavi razvoda";
            this.Controls.SetChildIndex(this.lblRazvod, 0);
            this.Controls.SetChildIndex(this.tabControlRazvod, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRazvodGrijanje)).EndInit();
            this.tabControlRazvod.ResumeLayout(false);
            this.tabPageGrijanje.ResumeLayout(false);
            this.tabPagePTV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRazvodPTV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
