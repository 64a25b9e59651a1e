/*
 * Shows the production subsystems of a thermotechnical system and, on a tab control, grids for
 * each generator kind: solar systems, heat pumps, cogeneration units, district heating, boilers,
 * DGA tanks and electric heaters. Each constructor stores one of three host ui objects and then
 * runs the shared setup, which builds the controls, clears every grid's selection and calls
 * OnLoad. Each Selected... property calls its On...Change method only when the stored reference
 * changes. ReloadData refills every grid while the form is visible and current, then picks the
 * object to show in Properties from the active tab. Event hookups in SubscribeEvents are mirrored
 * one for one in UnSubscribeEvents.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Proracuni;
using Proracuni.KlimatskiPodaci;

using Basics;
using System.ComponentModel;
using BasicLibrary;
using SharedUI;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik;

namespace TermotehnickiSustav
{
    [GlavniProjektVisible(true), EnergetskiCertifikatVisible(false)]
    public partial class FrmPodsustaviProizvodnje : CommonFormElements
    {
        /// <summary>
        /// Reads the month list from the singleton on every access; nothing is cached, so callers
        /// always see the singleton's current list. Browsable(false) hides it from designer and
        /// property-grid browsing.
        /// </summary>
        [Browsable(false)]
        private List<Mjesec> Mjeseci { get { return MjesecCollection.Instance.GetListaMjeseca(); } }

        const int PODSUSTAV_PROIZVODNJE = 0;

        /// <summary>
        /// Indices of the pages in tabCtrlGeneratori, in tab order. ReloadData and
        /// PostaviSelektiraniTab compare SelectedIndex against these values, so adding, removing or
        /// reordering a tab page needs these constants changed to match.
        /// </summary>
        const int TAB_SOLARNI_SUSTAVI = 0;
        const int TAB_DIZALICE_TOPLINE = 1;
        const int TAB_KOGENERACIJE = 2;
        const int TAB_DALJINSKA_GRIJANJA = 3;
        const int TAB_KOTLOVI = 4;
        const int TAB_DGA_SPREMNICI = 5;
        const int TAB_ELEKTRICNI_ZAGRIJACI = 6;

        /// <summary>
        /// Backing field for the selected production subsystem. ReloadData falls back to it for
        /// Properties, and PopuniPodatkeSolarnihSustava reads its SolarniSustavi collection.
        /// </summary>
        private PodsustavProizvodnje _selectedPodsustavProizvodnje;
        public PodsustavProizvodnje SelectedPodsustavProizvodnje
        {
            get { return _selectedPodsustavProizvodnje; }
            set
            {
                // The != guard means assigning the object that is already selected does not call
                // OnSelectedPodsustavProizvodnjeChange again. The other Selected... setters below
                // use the same guard.
                if (_selectedPodsustavProizvodnje != value)
                {
                    _selectedPodsustavProizvodnje = value;
                    OnSelectedPodsustavProizvodnjeChange();
                }
            }
        }



        private Kotao _selectedKotao;
        public Kotao SelectedKotao
        {
            get { return _selectedKotao; }
            set
            {
                if (_selectedKotao != value)
                {
                    _selectedKotao = value;
                    OnSelectedKotaoChange();
                }
            }
        }


        private DirektnoGrijaniSpremnikGeneric _selektiraniDGASpremnik;
        public DirektnoGrijaniSpremnikGeneric SelectedDGASpremnik
        {
            get { return _selektiraniDGASpremnik; }
            set
            {
                if (_selektiraniDGASpremnik != value)
                {
                    _selektiraniDGASpremnik = value;
                    OnSelectedDGASpremnikChange();
                }
            }
        }

        /// <summary>
        /// Setter for the selected heat pump. Unlike the other setters, it also detaches handlers
        /// from the old object.
        /// </summary>
        private DizalicaTopline _selectedDizalicaTopline;
        public DizalicaTopline SelectedDizalicaTopline
        {
            get { return _selectedDizalicaTopline; }
            set
            {
                if (_selectedDizalicaTopline != value)
                {
                    // The six handlers are detached from the previous heat pump only when the
                    // selection is cleared to null. The outer guard is false when both the field
                    // and value are null, so this block only runs while the field still holds an
                    // object and dereferencing it cannot hit null.
                    if (value == null)
                    {
                        _selectedDizalicaTopline.GradChange -= SelectedDizalicaTopline_SomeCollectionChanged;
                        _selectedDizalicaTopline.RezimRadaDTChange -= SelectedDizalicaTopline_SomeCollectionChanged;
                        _selectedDizalicaTopline.VrstaDT_Change -= SelectedDizalicaTopline_SomeCollectionChanged;
                        _selectedDizalicaTopline.KorisnickiUnos_COP_ucinak_changed -= SelectedDizalicaTopline_SomeCollectionChanged;
                        _selectedDizalicaTopline.KorisnickiUnos_Binova_change -= SelectedDizalicaTopline_SomeCollectionChanged;
                        _selectedDizalicaTopline.BrojRazredaChange -= SelectedDizalicaTopline_SomeCollectionChanged;
                    }
                    _selectedDizalicaTopline = value;
                    OnSelectedDizalicaToplineChange();
                }
            }
        }

        private SolarniSustavMjesecno _selektiraniSolarniSustav;
        public SolarniSustavMjesecno SelectedSolarniSustav
        {
            get { return _selektiraniSolarniSustav; }
            set
            {
                if (_selektiraniSolarniSustav != value)
                {
                    _selektiraniSolarniSustav = value;
                    OnSelectedSolarniSustavChange();
                }
            }
        }

        private DaljinskoGrijanje _selektiranoDaljinskoGrijanje;
        public DaljinskoGrijanje SelectedDaljinskoGrijanje
        {
            get { return _selektiranoDaljinskoGrijanje; }
            set
            {
                if (_selektiranoDaljinskoGrijanje != value)
                {
                    _selektiranoDaljinskoGrijanje = value;
                    OnSelectedDaljinskoGrijanjeChange();
                }
            }
        }

        private Kogeneracija _selektiranaKogeneracija;
        public Kogeneracija SelectedKogeneracija
        {
            get { return _selektiranaKogeneracija; }
            set
            {
                if (_selektiranaKogeneracija != value)
                {
                    _selektiranaKogeneracija = value;
                    OnSelectedKogeneracijaChange();
                }
            }
        }

        private ElektricniProtocniZagrijacVode _selektiraniElektricniZagrijac;
        public ElektricniProtocniZagrijacVode SelectedElektricniZagrijac
        {
            get { return _selektiraniElektricniZagrijac; }
            set
            {
                if (_selektiraniElektricniZagrijac != value)
                {
                    _selektiraniElektricniZagrijac = value;
                    OnSelectedElektricniZagrijacChange();
                }
            }
        }


        /// <summary>
        /// Read-only accessors for the private tab control and generator grids, so code outside the
        /// form can reach them. Each returns the same control instance that InitializeComponent
        /// created.
        /// </summary>
        public TabControl TabCtrlGeneratori
        {
            get { return tabCtrlGeneratori; }
        }

        public DataGridView DGVKotlovi
        {
            get { return dgvKotlovi; }
        }

        public DataGridView DGVSolarniSustavi
        {
            get { return dgvSolarniSustavi; }
        }

        public DataGridView DGVDizaliceTopline
        {
            get { return dgvDizaliceTopline; }
        }

        public DataGridView DGVDaljinskaGrijanja
        {
            get { return dgvDaljinskaGrijanja; }
        }

        public DataGridView DGVKogeneracije
        {
            get { return dgvKogeneracije; }
        }

        public DataGridView DGVDGA
        {
            get { return dgvDGA; }
        }

        public DataGridView DGVElektricniZagrijaci
        {
            get { return dgvElektricniZagrijaci; }
        }


        /// <summary>
        /// _refreshDgv is false while PopuniPodatkeSolarnihSustava rebuilds its grid, and
        /// allowRefresh is false while ReloadData refills the form. Both start true and are set
        /// back to true at the end of those blocks.
        /// </summary>
        bool _refreshDgv = true, allowRefresh = true;


        /// <summary>
        /// Three single-argument constructors, one per host ui type. Each routes to the matching
        /// formSetUp overload so ui is set before the shared setup runs.
        /// </summary>
        public FrmPodsustaviProizvodnje(uiSustavGrijanja uiSustavGrijanja)
        {
            formSetUp(uiSustavGrijanja);
        }

        public FrmPodsustaviProizvodnje(uiPTV uiPTV)
        {
            formSetUp(uiPTV);
        }

        public FrmPodsustaviProizvodnje(uiSustavHladjenja uiSustavHladjenja)
        {            
            formSetUp(uiSustavHladjenja);
        }

        /// <summary>
        /// The index and count overloads assign formIndex and formCount before formSetUp.
        /// InitializeComponent and OnLoad therefore run with both values already in place.
        /// </summary>
        public FrmPodsustaviProizvodnje(uiSustavGrijanja uiSustavGrijanja, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiSustavGrijanja);
        }

        public FrmPodsustaviProizvodnje(uiPTV uiPTV, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiPTV);
        }

        public FrmPodsustaviProizvodnje(uiSustavHladjenja uiSustavHladjenja, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiSustavHladjenja);
        }

        /// <summary>
        /// Each typed overload stores its argument in ui first, because the shared formSetUp and
        /// the later handlers work through ui.
        /// </summary>
        private void formSetUp(uiSustavGrijanja uiSustavGrijanja)
        {
            ui = uiSustavGrijanja;
            formSetUp();
        }

        private void formSetUp(uiPTV uiPTV)
        {
            ui = uiPTV;
            formSetUp();
        }

        private void formSetUp(uiSustavHladjenja uiSustavHladjenja)
        {
            ui = uiSustavHladjenja;
            formSetUp();
        }

        /// <summary>
        /// Shared construction path. It sets ChildForm to this form before building the controls.
        /// </summary>
        private void formSetUp()
        {
            ChildForm = this;
            InitializeComponent();

            // Clearing selection on all eight grids keeps any row from appearing selected when the
            // form first opens.
            dgvPodsustavProizvodnje.ClearSelection();
            dgvKotlovi.ClearSelection();
            dgvDizaliceTopline.ClearSelection();
            dgvSolarniSustavi.ClearSelection();
            dgvDaljinskaGrijanja.ClearSelection();
            dgvKogeneracije.ClearSelection();
            dgvDGA.ClearSelection();
            dgvElektricniZagrijaci.ClearSelection();

            // Calls OnLoad directly during construction with null event args. Any Load handling
            // therefore runs now, and it receives null rather than an EventArgs instance.
            OnLoad(null);
        }

        /// <summary>
        /// Calls the base subscription first, then hooks this form's own selection-change events,
        /// its VisibleChanged event and several shared or singleton events.
        /// SustavGrijanjaCollection and SustavPripremePTVCollection both send ProracunChanged to
        /// the same handler.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.SelectedPodsustavProizvodnjeChange += frmPodsustaviProizvodnje_SelectedPodsustavProizvodnjeChange;
            this.SelectedKotaoChange += frmPodsustaviProizvodnje_SelectedKotaoChange;
            this.SelectedDizalicaToplineChange += frmPodsustaviProizvodnje_SelectedDizalicaToplineChange;
            this.SelectedSolarniSustavChange += frmPodsustaviProizvodnje_SelectedSolarniSustavChange;
            this.SelectedDaljinskoGrijanjeChange += frmPodsustaviProizvodnje_SelectedDaljinskoGrijanjeChange;
            this.SelectedKogeneracijaChange += frmPodsustaviProizvodnje_SelectedKogeneracijaChange;
            this.SelectedDGASpremnikChange += frmPodsustaviProizvodnje_SelectedDGASpremnikChange;
            this.SelectedElektricniZagrijacChange += frmPodsustaviProizvodnje_SelectedElektricniZagrijacChange;
            this.VisibleChanged += FrmPodsustavProizvodnje_FormSelected;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            PodsustavProizvodnjeCollection.Instance.ObjectAdded += PodsustavProizvodnjeCollection_ObjectAdded;
            PodsustavProizvodnjeCollection.Instance.ObjectRemoved += PodsustavProizvodnjeCollection_ObjectRemoved;
            SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;
            SustavGrijanjaCollection.ProracunChanged += SustavGrijanjaCollection_ProracunChanged;
            SustavPripremePTVCollection.ProracunChanged += SustavGrijanjaCollection_ProracunChanged;
        }

        /// <summary>
        /// Must remove exactly the handlers added in SubscribeEvents. Static events and singletons
        /// keep references to their subscribers, so a missed removal keeps this form reachable and
        /// its handlers firing after it is no longer in use.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            this.SelectedPodsustavProizvodnjeChange -= frmPodsustaviProizvodnje_SelectedPodsustavProizvodnjeChange;
            this.SelectedKotaoChange -= frmPodsustaviProizvodnje_SelectedKotaoChange;
            this.SelectedDizalicaToplineChange -= frmPodsustaviProizvodnje_SelectedDizalicaToplineChange;
            this.SelectedSolarniSustavChange -= frmPodsustaviProizvodnje_SelectedSolarniSustavChange;
            this.SelectedDaljinskoGrijanjeChange -= frmPodsustaviProizvodnje_SelectedDaljinskoGrijanjeChange;
            this.SelectedKogeneracijaChange -= frmPodsustaviProizvodnje_SelectedKogeneracijaChange;
            this.SelectedDGASpremnikChange -= frmPodsustaviProizvodnje_SelectedDGASpremnikChange;
            this.SelectedElektricniZagrijacChange -= frmPodsustaviProizvodnje_SelectedElektricniZagrijacChange;
            this.VisibleChanged -= FrmPodsustavProizvodnje_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            PodsustavProizvodnjeCollection.Instance.ObjectAdded -= PodsustavProizvodnjeCollection_ObjectAdded;
            PodsustavProizvodnjeCollection.Instance.ObjectRemoved -= PodsustavProizvodnjeCollection_ObjectRemoved;
            SharedEvents.ActiveTermotehnickiSustav_Changed -= ActiveTermotehnickiSustav_Changed;
            SustavGrijanjaCollection.ProracunChanged -= SustavGrijanjaCollection_ProracunChanged;
            SustavPripremePTVCollection.ProracunChanged -= SustavGrijanjaCollection_ProracunChanged;
        }


        /// <summary>
        /// Refills all grids and picks the Properties target. It does nothing unless the form is
        /// both visible and the current form, so hidden instances are not rebuilt.
        /// </summary>
        public void ReloadData()
        {

            if ((Visible) && (CurrentForm == this))
            {
                // allowRefresh stays false from here until the end of the block, covering both the
                // grid refills and the Properties selection below.
                allowRefresh = false;
                // The subsystem grid is filled first, then each generator grid.
                // PopuniPodatkeSolarnihSustava assigns SelectedSolarniSustav to the first solar
                // system, so that setter's change notification fires during this sequence.
                PopuniPodatkePodsustavaProizvodnje();
                PopuniPodatkeKotlova();
                PopuniPodatkeDizalicaTopline();
                PopuniPodatkeSolarnihSustava();
                PopuniPodatkeDaljinskihGrijanja();
                PopuniPodatkeKogeneracija();
                PopuniPodatkeDGASpremnik();
                PopuniPodatkeElektricnihZagrijaca();

                HandleSelectedRowColor(false);
                ui.OnPropertiesChanged();

                // selected records whether the active tab had a selected item. If it did not, the
                // subsystem is shown instead.
                bool selected = false;

                // Each branch checks the item type that belongs to the active tab. For example,
                // with SelectedIndex 4 (TAB_KOTLOVI), only SelectedKotao is considered, even if a
                // heat pump is also selected.
                if (tabCtrlGeneratori.SelectedIndex == TAB_KOTLOVI)
                {
                    if (SelectedKotao != null)
                    {
                        selected = true;
                        Properties = SelectedKotao;
                    }
                }
                else if (tabCtrlGeneratori.SelectedIndex == TAB_DALJINSKA_GRIJANJA)
                {
                    if (SelectedDaljinskoGrijanje != null)
                    {
                        selected = true;
                        Properties = SelectedDaljinskoGrijanje;
                    }
                }

                else if (tabCtrlGeneratori.SelectedIndex == TAB_DGA_SPREMNICI)
                {
                    if (SelectedDGASpremnik != null)
                    {
                        selected = true;
                        Properties = SelectedDGASpremnik;
                        
                    }
                }
                else if (tabCtrlGeneratori.SelectedIndex == TAB_DIZALICE_TOPLINE)
                {
                    if (SelectedDizalicaTopline != null)
                    {
                        selected = true;
                        Properties = SelectedDizalicaTopline;
                    }
                }

                else if (tabCtrlGeneratori.SelectedIndex == TAB_KOGENERACIJE)
                {
                    if (SelectedKogeneracija != null)
                    {
                        selected = true;
                        Properties = SelectedKogeneracija;
                    }
                }
                else if (tabCtrlGeneratori.SelectedIndex == TAB_SOLARNI_SUSTAVI)
                {
                    if (SelectedSolarniSustav != null)
                    {
                        selected = true;
                        Properties = SelectedSolarniSustav;
                    }
                }

                else if (tabCtrlGeneratori.SelectedIndex == TAB_ELEKTRICNI_ZAGRIJACI)
                {
                    if (SelectedElektricniZagrijac != null)
                    {
                        selected = true;
                        Properties = SelectedElektricniZagrijac;
                    }
                }
                // Fallback for when the active tab has no selected item. If
                // SelectedPodsustavProizvodnje is also null, Properties is left as it was.
                if(!selected)
                {
                    if (SelectedPodsustavProizvodnje != null)
                    {
                        Properties = SelectedPodsustavProizvodnje;
                    }
                }
                allowRefresh = true;
            }
        }

        /// <summary>
        /// Switches the tab control to the lowest-index tab whose selected item is non-null. The
        /// checks run in the same order as the TAB_ constants and stop at the first match. For
        /// example, with both a heat pump and a boiler selected, tab 1 wins.
        /// </summary>
        private void PostaviSelektiraniTab()
        {
            // Like ReloadData, it acts only when the form is visible and current.
            if ((Visible) && (CurrentForm == this))
            {
                if (SelectedSolarniSustav != null)
                {
                    TabCtrlGeneratori.SelectedIndex = TAB_SOLARNI_SUSTAVI;
                    return;
                }
                if (SelectedDizalicaTopline != null)
                {
                    TabCtrlGeneratori.SelectedIndex = TAB_DIZALICE_TOPLINE;
                    return;
                }
                if (SelectedKogeneracija != null)
                {
                    TabCtrlGeneratori.SelectedIndex = TAB_KOGENERACIJE;
                    return;
                }
                if (SelectedDaljinskoGrijanje != null)
                {
                    TabCtrlGeneratori.SelectedIndex = TAB_DALJINSKA_GRIJANJA;
                    return;
                }
                if (SelectedKotao != null)
                {
                    TabCtrlGeneratori.SelectedIndex = TAB_KOTLOVI;
                    return;
                }
                if (SelectedDGASpremnik != null)
                {
                    TabCtrlGeneratori.SelectedIndex = TAB_DGA_SPREMNICI;
                    return;
                }
                // If no selection is set at all, SelectedIndex is not touched, so the current tab
                // stays active.
                if (SelectedElektricniZagrijac != null)
                {
                    TabCtrlGeneratori.SelectedIndex = TAB_ELEKTRICNI_ZAGRIJACI;
                }
            }
        }

        #region Presentation methods

        /// <summary>
        /// Rebuilds the solar grid from scratch, clearing both rows and columns first. Columns are
        /// recreated only when a subsystem is selected; otherwise the grid is left with no columns
        /// and no rows.
        /// </summary>
        private void PopuniPodatkeSolarnihSustava()
        {
            // _refreshDgv stays false until the rebuild below finishes, including the
            // SelectedSolarniSustav assignment near the end.
            _refreshDgv = false;
            dgvSolarniSustavi.Rows.Clear();
            dgvSolarniSustavi.Columns.Clear();
            if (SelectedPodsustavProizvodnje != null)
            {               
                string[] rezulatiSolarnogSustava;
                SolarniSustav_Collection solarniSustavi = SelectedPodsustavProizvodnje.SolarniSustavi;

                // Columns have to exist before Rows.Add is called below. Each row array from
                // DohvatiUkupneRezultateSolarnihSustava is laid out against these columns.
                StvoriStupceRezultataSolarnihSustava();

                if ((solarniSustavi == null) || (solarniSustavi.Count == 0))
                {
                    rezulatiSolarnogSustava = DohvatiUkupneRezultateSolarnihSustava(null, 0);
                }
                else
                {
                    rezulatiSolarnogSustava = new string[solarniSustavi.Count];

                    for (int i = 0; i < solarniSustavi.Count; i++)
                    {                        

                        // Each solar system gets 13 rows, for j from 0 to 12. With two systems the
                        // grid holds 26 rows.
                        for (int j = 0; j <= 12; j++)
                        {
                            rezulatiSolarnogSustava = DohvatiUkupneRezultateSolarnihSustava(solarniSustavi[i], j);
                            dgvSolarniSustavi.Rows.Add(rezulatiSolarnogSustava);
                            // Alignment is applied to the row just added, found as the last row by
                            // index.
                            HandleRowTextAlignment(dgvSolarniSustavi.Rows[dgvSolarniSustavi.Rows.Count -1], true, true);
                            // The thirteenth row of each system is drawn in bold. With two systems
                            // that is grid rows 12 and 25.
                            if (j == 12)
                            {
                                dgvSolarniSustavi.Rows[dgvSolarniSustavi.Rows.Count - 1].DefaultCellStyle.Font = new System.Drawing.Font(dgvSolarniSustavi.Font, System.Drawing.FontStyle.Bold);
                            }
                        }
                    }
                }
                // After filling, the first solar system becomes the selection, which calls
                // OnSelectedSolarniSustavChange if it differs from the previous one.
                if ((solarniSustavi != null) && (solarniSustavi.Count > 0))
                {
                    SelectedSolarniSustav = solarniSustavi[0];
                }
            }
            // The first two columns are hidden. OsvjeziPodatkeSolarnihSustava parses them as the
            // system index and the row number, so they must stay in the grid. The Count > 1 check
            // skips hiding when no columns were created.
            if (DGVSolarniSustavi.Columns.Count > 1)
            {
                DGVSolarniSustavi.Columns[0].Visible = false;
                DGVSolarniSustavi.Columns[1].Visible = false;
            }

            _refreshDgv = true;
            // Text enrichment runs after _refreshDgv is restored, on the fully rebuilt grid.
            ControlTextEnricher.Instance.EnrichControlText(dgvSolarniSustavi, false);
        }

        /// <summary>
        /// Updates only the rows of the selected solar system in place, without rebuilding the
        /// grid. There are 13 passes, i from 0 to 12, and each one scans every grid row.
        /// </summary>
        private void OsvjeziPodatkeSolarnihSustava()
        {
            // With no selected solar system, no rows change. Inside this block
            // SelectedPodsustavProizvodnje must be non-null, because its SolarniSustavi is
            // dereferenced for each row.
            if (SelectedSolarniSustav != null)
            {
                for (int i = 0; i <= 12; i++)
                {
                    string[] rezulatiSolarnogSustava = DohvatiUkupneRezultateSolarnihSustava(SelectedSolarniSustav, i);
                    foreach (DataGridViewRow row in dgvSolarniSustavi.Rows)
                    {
                        // Cells 0 and 1 of every row must hold integer text, or int.Parse throws.
                        // These are the hidden columns filled by PopuniPodatkeSolarnihSustava.
                        int indexSolarnogSustava = int.Parse(row.Cells[0].Value.ToString());
                        int rbrMjeseca = int.Parse(row.Cells[1].Value.ToString());
                        // A row matches pass i when its index resolves through Find to the
                        // selected system and its second cell equals i + 1. For example, pass 0
                        // updates the row whose second cell is 1, and pass 12 updates the row
                        // whose second cell is 13.
                        if ((SelectedSolarniSustav == SelectedPodsustavProizvodnje.SolarniSustavi.Find(indexSolarnogSustava))
                            && (rbrMjeseca == i+1))

                        {
                            // Copies the new values cell by cell from index 0. This assumes the
                            // result array is no longer than the row's cell count.
                            for (int j = 0; j < rezulatiSolarnogSustava.Length; j++)
                            {
                                row.Cells[j].Value = rezulatiSolarnogSustava[j];
                            }
                        }
                    }
                    if(i == 12 )
                    {
                        dgvSolarniSustavi.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(dgvSolarniSustavi.Font, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            ControlTextEnricher.Instance.EnrichControlText(dgvPodsustavProizvodnje, false);
        }

        #endregion  Presentation methods

        /// <summary>
        /// Control fields created in InitializeComponent. dgvPodsustavProizvodnje lists the
        /// production subsystems, and the per-generator grids sit on the pages of
        /// tabCtrlGeneratori.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Subsystem grid. formSetUp clears its selection, and ReloadData fills it first through
        /// PopuniPodatkePodsustavaProizvodnje.
        /// </summary>
        private SharedUI.comDataGridView dgvPodsustavProizvodnje;
        private System.Windows.Forms.DataGridViewTextBoxColumn strZonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strvrsteKotlovaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDodatniPodatakKotlaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strBetagnrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQgnrlsunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQgnrlsenvunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQgnrlsenvizvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDictQHgenlsenergentiunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDictQHgenlsenergentiizvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHgenlsenvrblunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHgenlsenvrblizvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHgenlsrblunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHgenlsrblizvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strWHgenauxunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strWHgenauxizvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDictQHgenauxrvdenergentiunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDictQHgenauxrvdenergentiizvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHgenauxrblunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strQHgenauxrblizvanSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDictQHgeninenergentiunutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDictQHgeninenergentiizvanSezoneDataGridViewTextBoxColumn;
        private SharedUI.comDataGridView dgvKotlovi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivKotlaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strFiHWgenoutUnutarSezoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strFiHWgenoutIzvanSezoneDataGridViewTextBoxColumn;
        /// <summary>
        /// The page order of this tab control must match the TAB_ constants, from
        /// TAB_SOLARNI_SUSTAVI at 0 through TAB_ELEKTRICNI_ZAGRIJACI at 6.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtrlGeneratori;
        private System.Windows.Forms.TabPage tabKotlovi;
        private System.Windows.Forms.TabPage tabDizaliceTopline;
        private System.Windows.Forms.TabPage tabSolarniSustavi;
        private SharedUI.comDataGridView dgvDizaliceTopline;
        /// <summary>
        /// Solar grid. Its first two columns are hidden and hold the system index and row number
        /// that OsvjeziPodatkeSolarnihSustava relies on.
        /// </summary>
        private SharedUI.comDataGridView dgvSolarniSustavi;
        private System.Windows.Forms.TabPage tabDaljinskoGrijanje;
        private SharedUI.comDataGridView dgvDaljinskaGrijanja;
        private System.Windows.Forms.TabPage tabKogeneracija;
        private SharedUI.comDataGridView dgvKogeneracije;
        private System.Windows.Forms.TabPage tabDGASpremnici;
        private SharedUI.comDataGridView dgvDGA;
        private System.Windows.Forms.TabPage tabElektricniZagrijaci;
        private SharedUI.comDataGridView dgvElektricniZagrijaci;
    }
}
