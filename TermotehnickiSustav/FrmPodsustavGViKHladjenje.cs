/*
 * Shows monthly cooling results for the GViK subsystems of the first cooling system of the active
 * thermotechnical system, with one tab each for emission, air distribution and the air handling
 * unit. Collection, zone, system and visibility events, and tab switches, all lead to ReloadData,
 * which rebuilds only the active tab. Each fill method takes the first matching object from its
 * collection and stores it in a Selected property that also feeds the shared Properties panel. It
 * then turns the object's monthly arrays into 13 string rows and bolds the last. Construction must
 * set ui and ChildForm before InitializeComponent and OnLoad run.
 */
using Basics;
using BasicLibrary;
using SharedUI;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using Proracuni.TermotehnickiSustav.GViK;
using Proracuni.KlimatskiPodaci;
using System.Drawing;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Results form for the cooling system's GViK subsystems. Emission, air distribution and air
    /// handling unit each have a tab with a read-only grid: 12 monthly rows plus one bold annual
    /// row.
    /// </summary>
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(false)]
    public class FrmPodsustavGViKHladjenje : CommonFormElements
    {
        // Constants of Tabs
        private const Int32 PREDAJA_GVIK = 0;
        /// <summary>
        /// The values must match the tab's position in tabControlGViK (Predaja 0, Razvod 1, AHU 2),
        /// not the pages' TabIndex properties. Reordering the pages means updating these constants.
        /// </summary>
        private const Int32 RAZVOD_ZRAKA = 1;
        /// <summary>
        /// KLIMAKOMORA is 2 because tabPageAHU is the third page added in InitializeComponent,
        /// after Predaja and Razvod.
        /// </summary>
        private const Int32 KLIMAKOMORA = 2;

        /// <summary>
        /// Backing fields for the objects shown in the three grids. Each is re-read from its
        /// collection on every reload.
        /// </summary>
        private PodsustavRazvodaZraka _selectedRazvodZraka;
        private Klimakomora _selectedKlimakomora;
        private PodsustavPredajeGViK _selectedPodsustavPredajeGViK;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its SelectedIndex chooses the grid that ReloadData rebuilds. Its SelectedIndexChanged
        /// handler is wired in InitializeComponent, not in SubscribeEvents.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlGViK;
        private System.Windows.Forms.TabPage tabPageAHU;
        private System.Windows.Forms.TabPage tabPageRazvod;
        /// <summary>
        /// dgvRazvodGVIK, dgvKlimakomora and dgvPredaja are the three result grids. Each shows its
        /// EmptyMessage text when its fill method adds no rows.
        /// </summary>
        private SharedUI.comDataGridView dgvRazvodGVIK;
        private SharedUI.comDataGridView dgvKlimakomora;
        /// <summary>
        /// Added first to tabControlGViK, so it is index 0, and the designer sets SelectedIndex to
        /// 0, so this is the tab shown when the form opens.
        /// </summary>
        private System.Windows.Forms.TabPage tabPagePredaja;
        private SharedUI.comDataGridView dgvPredaja;
        /// <summary>
        /// dataGridViewTextBoxColumn1 is the month column of the AHU grid; Mjesec and Mjesec1 are
        /// the month columns of the air distribution and emission grids.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_C_op;
        /// <summary>
        /// AHU columns carry an _AHU suffix where the air distribution grid already has a field of
        /// that name: T_uk_C_GVIK, Beta_C_dis, Q_heater, Q_cool and Theta_mech_sup_C. Fields of one
        /// class must have distinct names.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn T_uk_C_AHU;
        /// <summary>
        /// The designer gives this column, Q_heater_AHU and Q_cool_AHU the format N2. The cells
        /// receive strings that are already formatted, and that format does not change a string, so
        /// the four- and five-decimal texts from the fill method are what shows.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Beta_C_dis_AHU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_heater_AHU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_cool_AHU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_AHU_leak_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_AHU_tr_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_AHU_ls;
        /// <summary>
        /// Supply temperature is averaged in the annual row with the flag true, whereas beta and
        /// the specific energies are averaged with false.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_mech_sup_C_AHU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_AHU_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_C_Ve_aux_mh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_mh_aux_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_mh_aux_rvd;
        /// <summary>
        /// T_hru_op_C lacks the Fill sizing, fill weight and minimum width that every other AHU
        /// column gets in the designer.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn T_hru_op_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_Ve_aux_hru_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_aux_hru_rbl_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_aux_hru_rvd_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_rot_op_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_Ve_aux_rot_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_aux_rot_rbl_C;
        /// <summary>
        /// Last of the 22 AHU columns; each AHU row array must end with its value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_Ve_aux_rot_rvd_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Naziv;
        /// <summary>
        /// Index 2 of the emission row buffer; the first two cells hold the month and the subsystem
        /// name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_ls;
        /// <summary>
        /// The suffix separates the emission grid's beta column from Beta_C_dis of the air
        /// distribution grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Beta_C_dis_Predaja;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_C_em_aux_fan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_aux_rvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_aux_rbl;
        /// <summary>
        /// Last of the nine emission columns, fed from index 8 of the row buffer.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_em_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mjesec;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_uk_C_GVIK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_duct_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_leak_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_tr_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_f_ls;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_ls;
        /// <summary>
        /// Q_heater and Q_cool are filled from Q_heater_spec and Q_cool_spec with five decimals,
        /// and averaged, not summed, in the annual row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_heater;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_cool;
        private System.Windows.Forms.DataGridViewTextBoxColumn Beta_C_dis;
        /// <summary>
        /// Air flow is averaged in the annual row: 1000 and 2000 m³/h over two months would give
        /// 1500.00, not 3000.00.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn V_mech_sup_tot_C;
        /// <summary>
        /// Filled from the property P_sup_tlacni_C; the column and property names differ.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn P_sup_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_mech_sup_C;
        /// <summary>
        /// This column is filled from Q_C_dis_rbl, the 15th value of each air distribution row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_duct_rbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_fan_uk_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_Ve_aux_fan_C;
        /// <summary>
        /// E_C_dis_m is summed in the annual row with the flag true, the same way as the energy
        /// columns around it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn E_C_dis_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_C_dis_aux_m;
        /// <summary>
        /// Last column of the air distribution grid, matched by the 20th value of every row array.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_C_dis_in;

        #region Properties
        /// <summary>
        /// Sustav hlađenja aktivnog termotehničkog sustava
        /// </summary>
        public Proracuni.TermotehnickiSustav.SustavHladenja SustavHladenja
        {
            get
            {
                // Takes the first cooling system of the active thermotechnical system. Returns
                // null when it has none, and every grid then stays empty.
                List<Proracuni.TermotehnickiSustav.SustavHladenja> tmpList = SustavHladenjaCollection.Instance.GetListBy(SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav);
                // The list is fetched anew on every read, and each fill method reads this
                // property, so every reload sees the current first cooling system; nothing is
                // cached.
                if (tmpList.Count > 0)
                    return tmpList[0];
                return null;
            }
        }

        /// <summary>
        /// Trenutni, selektirani podsustav razvoda zraka u GUI
        /// </summary>
        public PodsustavRazvodaZraka SelectedRazvodZraka
        {
            // Read by ReloadData to refresh the property panel after the grid is rebuilt.
            get
            {
                // Holds the subsystem chosen by the last fill of the Razvod tab; reloads of the
                // other tabs leave it unchanged.
                return _selectedRazvodZraka;
            }
            set
            {
                // Assigning also pushes the object, or null, into the shared Properties panel.
                // Changing the selection therefore always changes what the panel shows.
                _selectedRazvodZraka = value;
                // Properties is one slot shared by the three setters, so whichever selection was
                // set last decides what the panel shows. After a reload of the Razvod tab the
                // panel holds the air distribution subsystem, even if an AHU was shown before.
                Properties = value;
            }
        }
        /// <summary>
        /// Trenutno selektirana klimakomora u GUI
        /// </summary>
        public Klimakomora SelectedKlimakomora
        {
            // Read by ReloadData to refresh the property panel after the AHU grid is rebuilt.
            get
            {
                // Replaced only when the AHU tab is filled.
                return _selectedKlimakomora;
            }
            set
            {
                // Same rule as SelectedRazvodZraka: the panel follows the selection, including
                // null.
                _selectedKlimakomora = value;
                Properties = value;
            }
        }

        /// <summary>
        /// Trenutni, selektirani podsustav predaje GViK-a u GUI
        /// </summary>
        public PodsustavPredajeGViK SelectedPodsustavPredajeGViK
        {
            // Read by ReloadData to refresh the property panel after the emission grid is rebuilt.
            get
            {
                // Replaced only when the Predaja tab is filled.
                return _selectedPodsustavPredajeGViK;
            }
            set
            {
                _selectedPodsustavPredajeGViK = value;
                // Property visibility is adjusted before the object reaches the Properties panel,
                // so the panel opens with the correct set of fields. Null is skipped because there
                // is nothing to configure.
                if (SelectedPodsustavPredajeGViK != null)
                    SelectedPodsustavPredajeGViK.HandlePropertiesVisibility();
                Properties = value;
            }
        }

        /// <summary>
        /// Vraća pripadajući tab control
        /// </summary>
        public System.Windows.Forms.TabControl TabGVIK
        {
            // Exposes the tab control so ReloadData, and any caller, can tell which tab is active.
            get { return tabControlGViK; }
        }

        #endregion

        #region Constructors and Init
        /// <summary>
        /// Konstruktor forme za hlađenje
        /// </summary>
        public FrmPodsustavGViKHladjenje(uiSustavHladjenja uiSustavHladjenja)
        {
            // Used when the form stands alone, without a position in a form sequence.
            formSetUp(uiSustavHladjenja);
        }

        /// <summary>
        /// Konstruktor forme sa indexom forme i brojem form u FormTemplate-u
        /// </summary>
        public FrmPodsustavGViKHladjenje(uiSustavHladjenja uiSustavHladjenja, Int32 formIndex, Int32 formCount)
        {
            // Index and count place this form in a sequence of forms. They are set before
            // formSetUp so initialisation already sees them.
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiSustavHladjenja);
        }

        /// <summary>
        /// Priprema I-O za formu i popunjava datagridviewe
        /// </summary>
        private void formSetUp(uiSustavHladjenja uiSustavHladjenja)
        {
            // ui and ChildForm must be set before InitializeComponent and OnLoad, which run
            // immediately after.
            this.ui = uiSustavHladjenja;
            this.ChildForm = this;

            // Init components
            this.InitializeComponent();

            // Form specific init 
            this.OnLoad(null);
        }

        #endregion

        /// <summary>
        /// Every handler added here must be removed in UnSubscribeEvents. The collections and
        /// SharedEvents are static or singletons, so a missed removal keeps this form reachable
        /// after it closes.
        /// </summary>
        protected override void SubscribeEvents()
        {
            // The base registrations run first; this override adds the form's own handlers on top
            // of them.
            base.SubscribeEvents();

            // Registered here rather than in InitializeComponent, so UnSubscribeEvents can detach
            // it together with the other handlers.
            this.VisibleChanged += FrmPodsustavGViKHladjenje_VisibleChanged;

            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            // Add and remove share one handler, because both only lead to a reload of the active
            // tab.
            SustavHladenjaCollection.Instance.ObjectAdded += SustavHladenjaCollection_Changed;
            SustavHladenjaCollection.Instance.ObjectRemoved += SustavHladenjaCollection_Changed;
            // For all three collections subscribed here, ProracunChanged is accessed on the
            // collection type, not on Instance.
            SustavHladenjaCollection.ProracunChanged += SustavHladenjaCollection_ProracunChanged;
            KlimakomoraCollection.Instance.ObjectAdded += KlimakomoraCollection_ObjectAdded;
            KlimakomoraCollection.Instance.ObjectRemoved += KlimakomoraCollection_ObjectRemoved;
            // No event of PodsustavPredajeGViKCollection is subscribed. The emission grid is
            // refreshed only when one of these events, a tab switch or a visibility change calls
            // ReloadData while the Predaja tab is active.
            PodsustavRazvodaZrakaCollection.Instance.ObjectAdded += PodsustavRazvodaZrakaCollection_ObjectAdded;
            PodsustavRazvodaZrakaCollection.Instance.ObjectRemoved += PodsustavRazvodaZrakaCollection_ObjectRemoved;
            PodsustavRazvodaZrakaCollection.ProracunChanged += PodsustavRazvodaZrakaCollection_ProracunChanged;
            KlimakomoraCollection.ProracunChanged += KlimakomoraCollection_ProracunChanged;

            // A change of active system is acted on only while this form is current; otherwise a
            // later visibility change or current-form change brings the active tab up to date.
            SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;

            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        /// <summary>
        /// Recalculation of cooling systems refreshes the grids only while the form is visible. A
        /// hidden form catches up through VisibleChanged.
        /// </summary>
        void SustavHladenjaCollection_ProracunChanged(object sender, EventArgs e)
        {

            if (this.Visible == true)
            {
                ReloadData();

            }
        }

        /// <summary>
        /// Mirror of SubscribeEvents; keep the two lists identical.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            // The base removals run first; then every handler added in SubscribeEvents is taken
            // off in the same order.
            base.UnSubscribeEvents();

            this.VisibleChanged -= FrmPodsustavGViKHladjenje_VisibleChanged;

            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            SustavHladenjaCollection.Instance.ObjectAdded -= SustavHladenjaCollection_Changed;
            SustavHladenjaCollection.Instance.ObjectRemoved -= SustavHladenjaCollection_Changed;
            SustavHladenjaCollection.ProracunChanged -= SustavHladenjaCollection_ProracunChanged;
            KlimakomoraCollection.Instance.ObjectAdded -= KlimakomoraCollection_ObjectAdded;
            KlimakomoraCollection.Instance.ObjectRemoved -= KlimakomoraCollection_ObjectRemoved;
            PodsustavRazvodaZrakaCollection.Instance.ObjectAdded -= PodsustavRazvodaZrakaCollection_ObjectAdded;
            PodsustavRazvodaZrakaCollection.Instance.ObjectRemoved -= PodsustavRazvodaZrakaCollection_ObjectRemoved;
            PodsustavRazvodaZrakaCollection.ProracunChanged -= PodsustavRazvodaZrakaCollection_ProracunChanged;
            KlimakomoraCollection.ProracunChanged -= KlimakomoraCollection_ProracunChanged;

            SharedEvents.ActiveTermotehnickiSustav_Changed -= ActiveTermotehnickiSustav_Changed;

            Logika.PropertyValueChanged -= Logika_PropertyValueChanged;
        }

        /// <summary>
        /// Only the active tab is rebuilt. The other grids are rebuilt when their tab is selected,
        /// through tabControlGViK_SelectedIndexChanged. An index with no matching constant does
        /// nothing.
        /// </summary>
        private void ReloadData()
        {
            // Only one grid and one Selected property are refreshed per call. After the active
            // system changes, the Selected fields of the other tabs still hold objects from the
            // old system until their own tab is shown and filled.
            switch (this.TabGVIK.SelectedIndex)
            {
                case KLIMAKOMORA:
                    // Layout is suspended while rows are cleared and re-added, so the grid is not
                    // re-laid out for each of the 13 rows.
                    dgvKlimakomora.SuspendLayout();
                    // Filling sets SelectedKlimakomora, whose setter sends the object to
                    // Properties without adjusting visibility; the check below does that.
                    PopuniRezultateDgvAHU();
                    // Skipped for null, which is the case when the cooling system has no AHU or
                    // there is no cooling system at all.
                    if (SelectedKlimakomora != null)
                        SelectedKlimakomora.HandlePropertiesVisibility();
                    // Assigned after the grid is filled, because filling re-selects the first AHU
                    // and may replace the object.
                    Properties = SelectedKlimakomora;
                    // ResumeLayout with no argument also carries out the layout held back while
                    // the rows were rebuilt.
                    dgvKlimakomora.ResumeLayout();
                    break;

                case RAZVOD_ZRAKA:
                    dgvRazvodGVIK.SuspendLayout();
                    // Same sequence as the AHU case: fill, adjust visibility, publish to
                    // Properties, resume layout.
                    PopuniRezultateDgvRazvod();
                    if (SelectedRazvodZraka != null)
                        SelectedRazvodZraka.HandlePropertiesVisibility();
                    // Assigned after the grid is filled, because filling re-selects the first air
                    // distribution subsystem.
                    Properties = SelectedRazvodZraka;
                    dgvRazvodGVIK.ResumeLayout();
                    break;

                case PREDAJA_GVIK:
                    dgvPredaja.SuspendLayout();
                    // Filling sets SelectedPodsustavPredajeGViK, whose setter already adjusts
                    // visibility once. The call below runs it again on the same object before the
                    // panel is refreshed.
                    PopuniDgvPredaja();
                    if (SelectedPodsustavPredajeGViK != null)
                        SelectedPodsustavPredajeGViK.HandlePropertiesVisibility();
                    // Assigned after the grid is filled, because filling re-selects the first
                    // emission subsystem.
                    Properties = SelectedPodsustavPredajeGViK;
                    dgvPredaja.ResumeLayout();
                    break;
            }
        }

        #region Popunjavanje dgvRazvoda
        /// <summary>
        /// Rebuilds the air distribution grid for the first air distribution subsystem of the
        /// current cooling system. Without a cooling system or subsystem, the grid is left empty
        /// and its EmptyMessage applies.
        /// </summary>
        private void PopuniRezultateDgvRazvod()
        {
            // Cleared first so a reload never appends to old rows, even when nothing is found.
            dgvRazvodGVIK.Rows.Clear();
            // SustavHladenja is read inside this call, so the list follows the currently active
            // thermotechnical system. With no cooling system, null is passed to GetListBy.
            List<PodsustavRazvodaZraka> tmpList = PodsustavRazvodaZrakaCollection.Instance.GetListBy(this.SustavHladenja);
            // The first subsystem is always the one shown; the grid offers no choice between
            // several.
            if (tmpList.Count > 0)
                SelectedRazvodZraka = tmpList[0];
            else
                SelectedRazvodZraka = null;


            // The row builder reads SelectedRazvodZraka for every value, so the property must be
            // set before DohvatiRezultateDgvRazvod runs.
            if (SelectedRazvodZraka != null)
            {
                // Row contents come as strings in column order. Rows 0 to 11 are months and row 12
                // is the annual row.
                String[][] _rezultat = DohvatiRezultateDgvRazvod();
                //first fill dgv with data
                for (Int32 l = 0; l < 13; l++)
                    dgvRazvodGVIK.Rows.Add(_rezultat[l]);

                // Row 12 is the annual row; it exists only because all 13 rows were just added.
                dgvRazvodGVIK.Rows[12].DefaultCellStyle.Font = new Font(this.dgvRazvodGVIK.Font, FontStyle.Bold);

                // Enrich text of the grid
                ControlTextEnricher.Instance.EnrichControlText(dgvRazvodGVIK, false);
            }
        }

        /// <summary>
        /// Each inner array must hold exactly one value per dgvRazvodGVIK column, in the designer
        /// order, Mjesec through Q_C_dis_in (20 values). Adding a column means adding a value at
        /// the same position here and in the annual row.
        /// </summary>
        private String[][] DohvatiRezultateDgvRazvod()
        {
            // Only indices 0 to 12 are filled and read.
            String[][] _rezultat = new String[14][]; //12 mjeseci +1 godišnji rezultat
            // _i runs from 0 to 12. The first 12 passes build month rows and the 13th builds the
            // annual row, so the grid always ends with exactly 13 rows or none.
            for (int _i = 0; _i < 13; _i++)
            {
                // MjesecCollection is read by zero-based month index 0 to 11, the same index used
                // in each result array.
                if (_i < 12)
                {
                    Proracuni.KlimatskiPodaci.Mjesec mjesec = MjesecCollection.Instance[_i];
                    // Formats follow the current culture's decimal separator. Specific values use
                    // 5 decimals so small numbers stay visible: 0.003124 shows as 0.00312, while 2
                    // decimals would give 0.00. Beta uses 4 decimals, so 0.428571 shows as 0.4286.
                    _rezultat[_i] = new string[]
                    {
                        mjesec.Naziv,
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_out[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.T_uk_C_GVIK[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_duct_ls[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_leak_ls[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_tr_ls[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_f_ls[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_ls[_i]),
                        String.Format("{0:0.00000}", SelectedRazvodZraka.Q_heater_spec[_i]),
                        String.Format("{0:0.00000}", SelectedRazvodZraka.Q_cool_spec[_i]),
                        String.Format("{0:0.0000}", SelectedRazvodZraka.Beta_C_dis[_i]), 
                        String.Format("{0:0.00}", SelectedRazvodZraka.V_mech_sup_tot_C[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.P_sup_tlacni_C[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.Theta_mech_sup_C[_i]), 
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_rbl[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.T_fan_uk_C[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.W_Ve_aux_fan_C[_i]),

                        String.Format("{0:0.00}", SelectedRazvodZraka.E_C_dis_m[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.W_C_dis_aux_m[_i]),
                        String.Format("{0:0.00}", SelectedRazvodZraka.Q_C_dis_in[_i])
                    };
                }
                else
                {// zadnji red sa sumama, odnosno prosjecima
                    // Annual row. Energies and losses are summed over the year, hours are summed
                    // without the extra flag, and specific values, beta, air flow, pressure and
                    // supply temperature are averaged. Beta averaged over 0.2, 0.4 and 0.6 gives
                    // 0.4000, whereas a sum would give the meaningless 1.2000.
                    _rezultat[_i] = new string[]{
                        "UKUPNO = ",
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_out, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.T_uk_C_GVIK)), 
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_duct_ls, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_leak_ls, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_tr_ls, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_f_ls, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_ls, true)),
                        String.Format("{0:0.00000}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Q_heater_spec,false)),//prosjekčina
                        String.Format("{0:0.00000}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Q_cool_spec,false)),//prosjekčina
                        String.Format("{0:0.0000}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Beta_C_dis,false)),//prosjekčina
                        String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.V_mech_sup_tot_C,false)),//prosjekčina
                        String.Format("{0:0.00}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.P_sup_tlacni_C,false)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Theta_mech_sup_C,true)),//prosjekčina
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_rbl, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.T_fan_uk_C)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.W_Ve_aux_fan_C, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.E_C_dis_m, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.W_C_dis_aux_m, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_C_dis_in, true))
                    };

                }
            }
            return _rezultat;
        }
        #endregion

        #region Popunjavanje dgvAHU
        /// <summary>
        /// Rebuilds the AHU grid for the first air handling unit of the current cooling system.
        /// Without one, the grid is left empty and its EmptyMessage applies.
        /// </summary>
        private void PopuniRezultateDgvAHU()
        {
            // Cleared first so a reload never appends to old rows.
            dgvKlimakomora.Rows.Clear();
            // Same selection rule as the air distribution grid: the first AHU in the collection
            // for this cooling system, or null.
            List<Klimakomora> tmpList = KlimakomoraCollection.Instance.GetListBy(this.SustavHladenja);
            if (tmpList.Count > 0)
                SelectedKlimakomora = tmpList[0];
            else
                SelectedKlimakomora = null;


            // With no AHU the grid stays cleared and nothing is made bold, since bolding needs row
            // 12 to exist.
            if (SelectedKlimakomora != null)
            {
                // Rows 0 to 11 are months and row 12 is the annual row.
                String[][] _rezultat = DohvatiRezultateDgvAHU();
                //first fill dgv with data
                for (Int32 l = 0; l < 13; l++)
                    dgvKlimakomora.Rows.Add(_rezultat[l]);

                // Row 12 is the annual row and is shown in bold.
                dgvKlimakomora.Rows[12].DefaultCellStyle.Font = new Font(this.dgvKlimakomora.Font, FontStyle.Bold);

                // Enrich text of the grid
                ControlTextEnricher.Instance.EnrichControlText(dgvKlimakomora, false);
            }
        }

        /// <summary>
        /// Each inner array must match the 22 dgvKlimakomora columns in designer order, from the
        /// month name through Q_Ve_aux_rot_rvd_C. Positions here and in the annual row must stay
        /// aligned.
        /// </summary>
        private String[][] DohvatiRezultateDgvAHU()
        {
            // Sized to exactly 13 so every slot is filled; reading index 13 would throw.
            String[][] _rezultat = new String[13][]; //12 mjeseci +1 godišnji rezultat
            // Same 13-pass scheme as the air distribution builder.
            for (int _i = 0; _i < 13; _i++)
            {
                // Indices 0 to 11 map to months through MjesecCollection; index 12 is the annual
                // row.
                if (_i < 12)
                {
                    // mjesec.Naziv fills the first cell, under the month column
                    // dataGridViewTextBoxColumn1.
                    Proracuni.KlimatskiPodaci.Mjesec mjesec = MjesecCollection.Instance[_i];
                    // The AHU column order differs from the air distribution grid: hours come
                    // before beta and the specific energies, then the losses, supply temperature
                    // and the mh, hru and rot groups. Each row array follows its own grid's
                    // designer order.
                    _rezultat[_i] = new string[]
                    {
                        mjesec.Naziv, 
                        String.Format("{0:0.00}", SelectedKlimakomora.T_C_op[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.T_uk_C_GVIK[_i]),
                        String.Format("{0:0.0000}", SelectedKlimakomora.Beta_C_dis[_i]), //prosjekčina
                        String.Format("{0:0.00000}", SelectedKlimakomora.Q_heater_spec[_i]), //prosjekčina
                        String.Format("{0:0.00000}", SelectedKlimakomora.Q_cool_spec[_i]), //prosjekčina
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_C_AHU_leak_ls[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_C_AHU_tr_ls[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_C_AHU_ls[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Theta_mech_sup_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_C_AHU_rbl[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.W_C_Ve_aux_mh[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_C_mh_aux_rbl[_i]), 
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_C_mh_aux_rvd[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.T_hru_op_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.W_Ve_aux_hru_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_hru_rbl_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_hru_rvd_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.T_rot_op_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.W_Ve_aux_rot_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_rot_rbl_C[_i]),
                        String.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_rot_rvd_C[_i])
                    };
                }
                else
                {// zadnji red sa sumama, odnosno prosjecima
                    // Annual row. Operating hours are summed, beta, specific energies and supply
                    // temperature are averaged, and energies and losses are summed.
                    _rezultat[_i] = new string[]{
                        "UKUPNO = ",
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_C_op)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_uk_C_GVIK)),
                        String.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Beta_C_dis,false)),
                        String.Format("{0:0.00000}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Q_heater_spec,false)),//prosjekčina
                        String.Format("{0:0.00000}",SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Q_cool_spec,false)),//prosjekčina
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_C_AHU_leak_ls, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_C_AHU_tr_ls, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_C_AHU_ls, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Theta_mech_sup_C,true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_C_AHU_rbl, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.W_C_Ve_aux_mh, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_C_mh_aux_rbl, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_C_mh_aux_rvd, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_hru_op_C)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.W_Ve_aux_hru_C, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_hru_rbl_C, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_hru_rvd_C, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_rot_op_C)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.W_Ve_aux_rot_C, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_rot_rbl_C, true)),
                        String.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_rot_rvd_C, true))
                    };

                }
            }
            return _rezultat;
        }


        #endregion


        #region Popunjavanje dgvPredaja
        /// <summary>
        /// Rebuilds the emission grid for the first GViK emission subsystem of the current cooling
        /// system. Each row has 9 values matching the dgvPredaja columns: month, name, then seven
        /// results.
        /// </summary>
        private void PopuniDgvPredaja()
        {

            // Cleared first so a reload never appends to old rows.
            dgvPredaja.Rows.Clear();
            // Third use of the same rule: the first emission subsystem of the current cooling
            // system, or null.
            List<PodsustavPredajeGViK> tmpList = PodsustavPredajeGViKCollection.Instance.GetListBy(this.SustavHladenja);
            if (tmpList.Count > 0)
                SelectedPodsustavPredajeGViK = tmpList[0];
            else
                SelectedPodsustavPredajeGViK = null;


            // Without a subsystem, only the text enrichment after this block runs. Unlike in the
            // other two fill methods, enrichment is reached here even for an empty grid.
            if (SelectedPodsustavPredajeGViK != null)
            {
                // One buffer is reused for every row. Rows.Add copies the values into new cells,
                // so overwriting the buffer afterwards does not change rows already added.
                String[] _rowDataList = new string[9];
                // Twelve month rows only; the annual row is built after the loop in the same
                // buffer, so the grid ends with 13 rows.
                for (Int32 _mjesec = 0; _mjesec < 12; _mjesec++)
                {
                    // The month name and the values of a row come from the same index _mjesec, so
                    // they cannot drift apart.
                    _rowDataList[0] = MjesecCollection.Instance[_mjesec].Naziv;
                    // The subsystem name is repeated in the Naziv column of every month row.
                    _rowDataList[1] = SelectedPodsustavPredajeGViK.Naziv;
                    // Same formats as the other grids: 2 decimals for energies, 4 for beta.
                    _rowDataList[2] = String.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_C_em_out_m[_mjesec]);
                    // Energies use two decimals: 1234.567 kWh shows as 1234.57, with no thousands
                    // separator, because the format has none.
                    _rowDataList[3] = String.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_C_em_ls_m[_mjesec]);
                    _rowDataList[4] = String.Format("{0:0.0000}", SelectedPodsustavPredajeGViK.Beta_C_dis_m[_mjesec]);
                    _rowDataList[5] = String.Format("{0:0.00}", SelectedPodsustavPredajeGViK.W_C_em_aux_fan_m[_mjesec]);
                    _rowDataList[6] = String.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_C_em_aux_rvd_m[_mjesec]);
                    _rowDataList[7] = String.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_C_em_aux_rbl_m[_mjesec]);
                    _rowDataList[8] = String.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_C_em_in_m[_mjesec]);
                    // The string array is passed as the params object array itself, so each
                    // element becomes one cell, in column order from Mjesec1 to Q_C_em_in.
                    dgvPredaja.Rows.Add(_rowDataList);
                    // Row 0 carries the subsystem object as its Tag.
                    dgvPredaja.Rows[0].Tag = SelectedPodsustavPredajeGViK;

                }
                // Annual row. The name cell is blanked because the buffer still holds the
                // subsystem name from the December row. Beta is averaged; all other values are
                // totals.
                _rowDataList[0] = "UKUPNO";
                _rowDataList[1] = "";
                // Totals here come from IzracunajUkupnuVrijednost, while the other two grids use
                // IzracunajGodisnjuVrijednost for their annual sums; both take the monthly array
                // with the flag true.
                _rowDataList[2] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_C_em_out_m, true));
                _rowDataList[3] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_C_em_ls_m, true));
                // Averaged with the flag false: two months of 0.2 and 0.6 give 0.4000, where a sum
                // would give 0.8000.
                _rowDataList[4] = String.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedPodsustavPredajeGViK.Beta_C_dis_m, false));
                _rowDataList[5] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.W_C_em_aux_fan_m, true));
                _rowDataList[6] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_C_em_aux_rvd_m, true));
                _rowDataList[7] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_C_em_aux_rbl_m, true));
                _rowDataList[8] = String.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_C_em_in_m, true));
                // Adds the 13th row at index 12; with 12 month rows before it, Rows.Count - 1
                // below is 12.
                dgvPredaja.Rows.Add(_rowDataList);
                dgvPredaja.Rows[0].Tag = SelectedPodsustavPredajeGViK;
                // The annual row is the last row, and only it is made bold.
                dgvPredaja.Rows[dgvPredaja.Rows.Count - 1].DefaultCellStyle.Font = new Font(this.dgvPredaja.Font, FontStyle.Bold);
            }

            // Enrich text of the grid
            ControlTextEnricher.Instance.EnrichControlText(dgvPredaja, false);
        }



        #endregion

        /// <summary>
        /// Switching tabs is what refreshes grids that were skipped while another tab was active.
        /// </summary>
        private void tabControlGViK_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged fires after the new index is set, so ReloadData sees the tab
            // just chosen. This handler is wired in the designer and is not removed by
            // UnSubscribeEvents.
            ReloadData();
        }

        private void FrmPodsustavGViKHladjenje_VisibleChanged(object sender, EventArgs e)
        {
            // Reloads only when the form becomes visible and is the current form, so hidden or
            // inactive instances do no work.
            if (this.Visible == true && CommonFormElementsAbstract.CurrentForm == this)
            {
                ReloadData();
            }
        }

        // For Mono: the tabs show this form before they make it current, and its reload on VisibleChanged waits for that.
        protected override void CommonFormElements_CurrentFormChanged(object sender, EventArgs e)
        {
            // Runs the base handling and then applies the same visible-and-current check as
            // VisibleChanged, so becoming current while already visible also causes a reload.
            base.CommonFormElements_CurrentFormChanged(sender, e);
            // sender and e are passed on unchanged; the visibility handler does not read them.
            FrmPodsustavGViKHladjenje_VisibleChanged(sender, e);
        }

        /// <summary>
        /// Kada se promjeni kolekcija, onda se i updatea forma
        /// </summary>
        void SustavHladenjaCollection_Changed(object sender, EventArgs e)
        {
            // Collection and zone handlers reload only while this is the current form. Other forms
            // pick up changes when they become current.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni kolekcija, onda se i updatea forma
        /// </summary>
        void PodsustavRazvodaZrakaCollection_ObjectAdded(object sender, System.EventArgs e)
        {
            // Adding an air distribution subsystem reloads whichever tab is active, not
            // necessarily the Razvod tab.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni kolekcija, onda se i updatea forma
        /// </summary>
        void PodsustavRazvodaZrakaCollection_ObjectRemoved(object sender, System.EventArgs e)
        {
            // If the Razvod tab is active, the reload shows the first remaining subsystem, or an
            // empty grid when none is left. On other tabs, SelectedRazvodZraka keeps the removed
            // object until the Razvod tab is next filled.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni kolekcija, onda se i updatea forma
        /// </summary>
        void KlimakomoraCollection_ObjectAdded(object sender, System.EventArgs e)
        {
            // Likewise for AHUs: the active tab is reloaded, so the AHU grid changes only if it is
            // the one shown.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni kolekcija, onda se i updatea forma
        /// </summary>
        void KlimakomoraCollection_ObjectRemoved(object sender, System.EventArgs e)
        {
            // Same rule as for removed air distribution subsystems, applied to
            // SelectedKlimakomora.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni zona, onda se i updatea forma
        /// </summary>
        void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni aktivni sustav onda se reloada forma
        /// </summary>
        void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            // A change of the active thermotechnical system changes SustavHladenja, so every
            // grid's source changes.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni kolekcija, onda se i updatea forma
        /// </summary>
        void PodsustavRazvodaZrakaCollection_ProracunChanged(object sender, EventArgs e)
        {
            // The cooling-system recalculation handler checks Visible, whereas the air
            // distribution and AHU recalculation handlers check CurrentForm.
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada se promjeni kolekcija, onda se i updatea forma
        /// </summary>
        void KlimakomoraCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
                ReloadData();
        }

        /// <summary>
        /// Kada god se mijenja do Dijagrama
        /// </summary>
        void Logika_PropertyValueChanged()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components only on explicit disposal; the base class disposes
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs in every case, after components is disposed or not.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout. Column order in each grid's Columns.AddRange is the order in
        /// which the fill methods supply values.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlGViK = new System.Windows.Forms.TabControl();
            this.tabPagePredaja = new System.Windows.Forms.TabPage();
            this.dgvPredaja = new SharedUI.comDataGridView();
            this.Mjesec1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beta_C_dis_Predaja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_C_em_aux_fan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_aux_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_aux_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageRazvod = new System.Windows.Forms.TabPage();
            this.dgvRazvodGVIK = new SharedUI.comDataGridView();
            this.tabPageAHU = new System.Windows.Forms.TabPage();
            this.dgvKlimakomora = new SharedUI.comDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_C_op = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_uk_C_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beta_C_dis_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_heater_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_cool_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_AHU_leak_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_AHU_tr_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_AHU_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_mech_sup_C_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_AHU_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_C_Ve_aux_mh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_mh_aux_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_mh_aux_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_hru_op_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Ve_aux_hru_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_hru_rbl_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_hru_rvd_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_rot_op_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Ve_aux_rot_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_rot_rbl_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_rot_rvd_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_uk_C_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_duct_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_leak_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_tr_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_f_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_heater = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_cool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beta_C_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_mech_sup_tot_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_sup_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_mech_sup_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_duct_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_fan_uk_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Ve_aux_fan_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_C_dis_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_C_dis_aux_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_dis_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlGViK.SuspendLayout();
            this.tabPagePredaja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPredaja)).BeginInit();
            this.tabPageRazvod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRazvodGVIK)).BeginInit();
            this.tabPageAHU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKlimakomora)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Visible = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Visible = false;
            // 
            // tabControlGViK
            // 
            this.tabControlGViK.Controls.Add(this.tabPagePredaja);
            this.tabControlGViK.Controls.Add(this.tabPageRazvod);
            this.tabControlGViK.Controls.Add(this.tabPageAHU);
            this.tabControlGViK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlGViK.Location = new System.Drawing.Point(0, 0);
            this.tabControlGViK.Name = "tabControlGViK";
            this.tabControlGViK.SelectedIndex = 0;
            this.tabControlGViK.Size = new System.Drawing.Size(650, 550);
            this.tabControlGViK.TabIndex = 119;
            this.tabControlGViK.SelectedIndexChanged += new System.EventHandler(this.tabControlGViK_SelectedIndexChanged);
            // 
            // tabPagePredaja
            // 
            this.tabPagePredaja.Controls.Add(this.dgvPredaja);
            this.tabPagePredaja.Location = new System.Drawing.Point(4, 22);
            this.tabPagePredaja.Name = "tabPagePredaja";
            this.tabPagePredaja.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePredaja.Size = new System.Drawing.Size(642, 524);
            this.tabPagePredaja.TabIndex = 2;
            this.tabPagePredaja.Text = "Predaja";
            this.tabPagePredaja.UseVisualStyleBackColor = true;
            // 
            // dgvPredaja
            // 
            this.dgvPredaja.AllowUserToAddRows = false;
            this.dgvPredaja.AllowUserToDeleteRows = false;
            this.dgvPredaja.AllowUserToResizeRows = false;
            this.dgvPredaja.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvPredaja.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPredaja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPredaja.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvPredaja.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPredaja.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mjesec1,
            this.Naziv,
            this.Q_C_em_out,
            this.Q_C_em_ls,
            this.Beta_C_dis_Predaja,
            this.W_C_em_aux_fan,
            this.Q_C_em_aux_rvd,
            this.Q_C_em_aux_rbl,
            this.Q_C_em_in});
            this.dgvPredaja.EmptyMessage = "Za odabrani sustav grijanja nije kreiran sustav predaje GViK-a";
            this.dgvPredaja.EnableHeadersVisualStyles = false;
            this.dgvPredaja.Location = new System.Drawing.Point(5, 5);
            this.dgvPredaja.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPredaja.MultiSelect = false;
            this.dgvPredaja.Name = "dgvPredaja";
            this.dgvPredaja.RowHeadersVisible = false;
            this.dgvPredaja.RowTemplate.Height = 18;
            this.dgvPredaja.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPredaja.Size = new System.Drawing.Size(633, 515);
            this.dgvPredaja.TabIndex = 1;
            // 
            // Mjesec1
            // 
            this.Mjesec1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Mjesec1.FillWeight = 60F;
            this.Mjesec1.HeaderText = "Mjesec";
            this.Mjesec1.MinimumWidth = 60;
            this.Mjesec1.Name = "Mjesec1";
            // 
            // Naziv
            // 
            this.Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Naziv.FillWeight = 120F;
            this.Naziv.HeaderText = "Naziv";
            this.Naziv.MinimumWidth = 100;
            this.Naziv.Name = "Naziv";
            // 
            // Q_C_em_out
            // 
            this.Q_C_em_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_em_out.DefaultCellStyle = dataGridViewCellStyle2;
            this.Q_C_em_out.FillWeight = 80F;
            this.Q_C_em_out.HeaderText = "Q<sub>C,em,out</sub> [kWh]";
            this.Q_C_em_out.MinimumWidth = 80;
            this.Q_C_em_out.Name = "Q_C_em_out";
            // 
            // Q_C_em_ls
            // 
            this.Q_C_em_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_em_ls.DefaultCellStyle = dataGridViewCellStyle3;
            this.Q_C_em_ls.FillWeight = 80F;
            this.Q_C_em_ls.HeaderText = "Q<sub>C,em,ls</sub> [kWh]";
            this.Q_C_em_ls.MinimumWidth = 80;
            this.Q_C_em_ls.Name = "Q_C_em_ls";
            // 
            // Beta_C_dis_Predaja
            // 
            this.Beta_C_dis_Predaja.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Beta_C_dis_Predaja.DefaultCellStyle = dataGridViewCellStyle4;
            this.Beta_C_dis_Predaja.FillWeight = 80F;
            this.Beta_C_dis_Predaja.HeaderText = "β<sub>C,dis</sub> [-]";
            this.Beta_C_dis_Predaja.MinimumWidth = 80;
            this.Beta_C_dis_Predaja.Name = "Beta_C_dis_Predaja";
            // 
            // W_C_em_aux_fan
            // 
            this.W_C_em_aux_fan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_C_em_aux_fan.DefaultCellStyle = dataGridViewCellStyle5;
            this.W_C_em_aux_fan.FillWeight = 80F;
            this.W_C_em_aux_fan.HeaderText = "W<sub> C,em,aux,fan</sub> [kWh]";
            this.W_C_em_aux_fan.MinimumWidth = 80;
            this.W_C_em_aux_fan.Name = "W_C_em_aux_fan";
            // 
            // Q_C_em_aux_rvd
            // 
            this.Q_C_em_aux_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_em_aux_rvd.DefaultCellStyle = dataGridViewCellStyle6;
            this.Q_C_em_aux_rvd.FillWeight = 80F;
            this.Q_C_em_aux_rvd.HeaderText = "Q<sub>C,em,aux,rvd</sub> [kWh]";
            this.Q_C_em_aux_rvd.MinimumWidth = 80;
            this.Q_C_em_aux_rvd.Name = "Q_C_em_aux_rvd";
            // 
            // Q_C_em_aux_rbl
            // 
            this.Q_C_em_aux_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_em_aux_rbl.DefaultCellStyle = dataGridViewCellStyle7;
            this.Q_C_em_aux_rbl.FillWeight = 80F;
            this.Q_C_em_aux_rbl.HeaderText = "Q<sub>C,em,aux,rbl</sub> [kWh]";
            this.Q_C_em_aux_rbl.MinimumWidth = 80;
            this.Q_C_em_aux_rbl.Name = "Q_C_em_aux_rbl";
            // 
            // Q_C_em_in
            // 
            this.Q_C_em_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_em_in.DefaultCellStyle = dataGridViewCellStyle8;
            this.Q_C_em_in.FillWeight = 80F;
            this.Q_C_em_in.HeaderText = "Q<sub>C,em,in</sub> [kWh]";
            this.Q_C_em_in.MinimumWidth = 80;
            this.Q_C_em_in.Name = "Q_C_em_in";
            // 
            // tabPageRazvod
            // 
            this.tabPageRazvod.Controls.Add(this.dgvRazvodGVIK);
            this.tabPageRazvod.Location = new System.Drawing.Point(4, 22);
            this.tabPageRazvod.Name = "tabPageRazvod";
            this.tabPageRazvod.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRazvod.Size = new System.Drawing.Size(642, 524);
            this.tabPageRazvod.TabIndex = 1;
            this.tabPageRazvod.Text = "Razvod";
            this.tabPageRazvod.UseVisualStyleBackColor = true;
            // 
            // dgvRazvodGVIK
            // 
            this.dgvRazvodGVIK.AllowUserToAddRows = false;
            this.dgvRazvodGVIK.AllowUserToDeleteRows = false;
            this.dgvRazvodGVIK.AllowUserToResizeRows = false;
            this.dgvRazvodGVIK.AlternateColors = true;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvRazvodGVIK.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvRazvodGVIK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRazvodGVIK.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvRazvodGVIK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRazvodGVIK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mjesec,
            this.Q_C_dis_out,
            this.T_uk_C_GVIK,
            this.Q_C_dis_duct_ls,
            this.Q_C_dis_leak_ls,
            this.Q_C_dis_tr_ls,
            this.Q_C_dis_f_ls,
            this.Q_C_dis_ls,
            this.Q_heater,
            this.Q_cool,
            this.Beta_C_dis,
            this.V_mech_sup_tot_C,
            this.P_sup_C,
            this.Theta_mech_sup_C,
            this.Q_C_dis_duct_rbl,
            this.T_fan_uk_C,
            this.W_Ve_aux_fan_C,
            this.E_C_dis_m,
            this.W_C_dis_aux_m,
            this.Q_C_dis_in});
            this.dgvRazvodGVIK.EmptyMessage = "Za odabrani sustav nije definiran podsustav razvoda zraka.";
            this.dgvRazvodGVIK.EnableHeadersVisualStyles = false;
            this.dgvRazvodGVIK.Location = new System.Drawing.Point(3, 3);
            this.dgvRazvodGVIK.Margin = new System.Windows.Forms.Padding(0);
            this.dgvRazvodGVIK.MultiSelect = false;
            this.dgvRazvodGVIK.Name = "dgvRazvodGVIK";
            this.dgvRazvodGVIK.ReadOnly = true;
            this.dgvRazvodGVIK.RowHeadersVisible = false;
            this.dgvRazvodGVIK.RowTemplate.Height = 18;
            this.dgvRazvodGVIK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRazvodGVIK.Size = new System.Drawing.Size(636, 518);
            this.dgvRazvodGVIK.TabIndex = 155;
            // 
            // tabPageAHU
            // 
            this.tabPageAHU.Controls.Add(this.dgvKlimakomora);
            this.tabPageAHU.Location = new System.Drawing.Point(4, 22);
            this.tabPageAHU.Name = "tabPageAHU";
            this.tabPageAHU.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAHU.Size = new System.Drawing.Size(642, 524);
            this.tabPageAHU.TabIndex = 0;
            this.tabPageAHU.Text = "AHU";
            this.tabPageAHU.UseVisualStyleBackColor = true;
            // 
            // dgvKlimakomora
            // 
            this.dgvKlimakomora.AllowUserToAddRows = false;
            this.dgvKlimakomora.AllowUserToDeleteRows = false;
            this.dgvKlimakomora.AllowUserToResizeRows = false;
            this.dgvKlimakomora.AlternateColors = true;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvKlimakomora.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvKlimakomora.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKlimakomora.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvKlimakomora.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKlimakomora.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.T_C_op,
            this.T_uk_C_AHU,
            this.Beta_C_dis_AHU,
            this.Q_heater_AHU,
            this.Q_cool_AHU,
            this.Q_C_AHU_leak_ls,
            this.Q_C_AHU_tr_ls,
            this.Q_C_AHU_ls,
            this.Theta_mech_sup_C_AHU,
            this.Q_C_AHU_rbl,
            this.W_C_Ve_aux_mh,
            this.Q_C_mh_aux_rbl,
            this.Q_C_mh_aux_rvd,
            this.T_hru_op_C,
            this.W_Ve_aux_hru_C,
            this.Q_Ve_aux_hru_rbl_C,
            this.Q_Ve_aux_hru_rvd_C,
            this.T_rot_op_C,
            this.W_Ve_aux_rot_C,
            this.Q_Ve_aux_rot_rbl_C,
            this.Q_Ve_aux_rot_rvd_C});
            this.dgvKlimakomora.EmptyMessage = "Za odabrani sustav nije definiran podsustav klimakomore.";
            this.dgvKlimakomora.EnableHeadersVisualStyles = false;
            this.dgvKlimakomora.Location = new System.Drawing.Point(3, 3);
            this.dgvKlimakomora.Margin = new System.Windows.Forms.Padding(0);
            this.dgvKlimakomora.MultiSelect = false;
            this.dgvKlimakomora.Name = "dgvKlimakomora";
            this.dgvKlimakomora.ReadOnly = true;
            this.dgvKlimakomora.RowHeadersVisible = false;
            this.dgvKlimakomora.RowTemplate.Height = 18;
            this.dgvKlimakomora.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKlimakomora.Size = new System.Drawing.Size(636, 518);
            this.dgvKlimakomora.TabIndex = 156;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn1.FillWeight = 80F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Mjesec";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // T_C_op
            // 
            this.T_C_op.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_C_op.DefaultCellStyle = dataGridViewCellStyle12;
            this.T_C_op.FillWeight = 80F;
            this.T_C_op.HeaderText = "t<sub>C,op</sub> [h]";
            this.T_C_op.MinimumWidth = 80;
            this.T_C_op.Name = "T_C_op";
            this.T_C_op.ReadOnly = true;
            this.T_C_op.ToolTipText = "Vrijeme rada rashladnog sustava [h].";
            // 
            // T_uk_C_AHU
            // 
            this.T_uk_C_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_uk_C_AHU.DefaultCellStyle = dataGridViewCellStyle13;
            this.T_uk_C_AHU.FillWeight = 80F;
            this.T_uk_C_AHU.HeaderText = "t<sub>uk,C</sub> [h]";
            this.T_uk_C_AHU.MinimumWidth = 80;
            this.T_uk_C_AHU.Name = "T_uk_C_AHU";
            this.T_uk_C_AHU.ReadOnly = true;
            this.T_uk_C_AHU.ToolTipText = "Broj sati rada GVIK sustava u promatranom periodu [h].";
            // 
            // Beta_C_dis_AHU
            // 
            this.Beta_C_dis_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.Beta_C_dis_AHU.DefaultCellStyle = dataGridViewCellStyle14;
            this.Beta_C_dis_AHU.FillWeight = 80F;
            this.Beta_C_dis_AHU.HeaderText = "β <sub>C,dis</sub> [-]";
            this.Beta_C_dis_AHU.MinimumWidth = 80;
            this.Beta_C_dis_AHU.Name = "Beta_C_dis_AHU";
            this.Beta_C_dis_AHU.ReadOnly = true;
            this.Beta_C_dis_AHU.ToolTipText = "Faktor opterećenja [-].";
            // 
            // Q_heater_AHU
            // 
            this.Q_heater_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.Q_heater_AHU.DefaultCellStyle = dataGridViewCellStyle15;
            this.Q_heater_AHU.FillWeight = 80F;
            this.Q_heater_AHU.HeaderText = "q<sub>heater</sub> [kW/(m<sup>3</sup>/h)]";
            this.Q_heater_AHU.MinimumWidth = 80;
            this.Q_heater_AHU.Name = "Q_heater_AHU";
            this.Q_heater_AHU.ReadOnly = true;
            this.Q_heater_AHU.ToolTipText = "Specifična toplinska energija za grijanje u sustavu mehaničke ventilacije/klimatizacije [kW/(m3/h)].";
            // 
            // Q_cool_AHU
            // 
            this.Q_cool_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.Q_cool_AHU.DefaultCellStyle = dataGridViewCellStyle16;
            this.Q_cool_AHU.FillWeight = 80F;
            this.Q_cool_AHU.HeaderText = "q<sub>cool</sub> [kW/(m<sup>3</sup>/h)]";
            this.Q_cool_AHU.MinimumWidth = 80;
            this.Q_cool_AHU.Name = "Q_cool_AHU";
            this.Q_cool_AHU.ReadOnly = true;
            this.Q_cool_AHU.ToolTipText = "Specifična toplinska energija za hlađenje u sustavu mehaničke ventilacije/klimatizacije [kW/(m3/h)].";
            // 
            // Q_C_AHU_leak_ls
            // 
            this.Q_C_AHU_leak_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_AHU_leak_ls.DefaultCellStyle = dataGridViewCellStyle17;
            this.Q_C_AHU_leak_ls.FillWeight = 80F;
            this.Q_C_AHU_leak_ls.HeaderText = "Q<sub>C,AHU,leak,ls</sub> [kWh]";
            this.Q_C_AHU_leak_ls.MinimumWidth = 80;
            this.Q_C_AHU_leak_ls.Name = "Q_C_AHU_leak_ls";
            this.Q_C_AHU_leak_ls.ReadOnly = true;
            this.Q_C_AHU_leak_ls.ToolTipText = "Toplinski gubici zbog propuštanja zraka iz klimakomore (osjetna+latentna toplina) [kWh].";
            // 
            // Q_C_AHU_tr_ls
            // 
            this.Q_C_AHU_tr_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_AHU_tr_ls.DefaultCellStyle = dataGridViewCellStyle18;
            this.Q_C_AHU_tr_ls.FillWeight = 80F;
            this.Q_C_AHU_tr_ls.HeaderText = "Q<sub>C,AHU,tr,ls</sub> [kWh]";
            this.Q_C_AHU_tr_ls.MinimumWidth = 80;
            this.Q_C_AHU_tr_ls.Name = "Q_C_AHU_tr_ls";
            this.Q_C_AHU_tr_ls.ReadOnly = true;
            this.Q_C_AHU_tr_ls.ToolTipText = "Toplinski gubici transmisijom kroz stijenke klimakomore [kWh].";
            // 
            // Q_C_AHU_ls
            // 
            this.Q_C_AHU_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_AHU_ls.DefaultCellStyle = dataGridViewCellStyle19;
            this.Q_C_AHU_ls.FillWeight = 80F;
            this.Q_C_AHU_ls.HeaderText = "Q<sub>C,AHU,ls</sub> [kWh]";
            this.Q_C_AHU_ls.MinimumWidth = 80;
            this.Q_C_AHU_ls.Name = "Q_C_AHU_ls";
            this.Q_C_AHU_ls.ReadOnly = true;
            this.Q_C_AHU_ls.ToolTipText = "Ukupni toplinski gubici klimakomore [kWh].";
            // 
            // Theta_mech_sup_C_AHU
            // 
            this.Theta_mech_sup_C_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_mech_sup_C_AHU.DefaultCellStyle = dataGridViewCellStyle20;
            this.Theta_mech_sup_C_AHU.FillWeight = 80F;
            this.Theta_mech_sup_C_AHU.HeaderText = "Θ<sub>mech,sup,C</sub> [°C]";
            this.Theta_mech_sup_C_AHU.MinimumWidth = 80;
            this.Theta_mech_sup_C_AHU.Name = "Theta_mech_sup_C_AHU";
            this.Theta_mech_sup_C_AHU.ReadOnly = true;
            this.Theta_mech_sup_C_AHU.ToolTipText = "Temperatura dobavnog zraka [°C].";
            // 
            // Q_C_AHU_rbl
            // 
            this.Q_C_AHU_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_AHU_rbl.DefaultCellStyle = dataGridViewCellStyle21;
            this.Q_C_AHU_rbl.FillWeight = 80F;
            this.Q_C_AHU_rbl.HeaderText = "Q<sub>C,AHU,rbl</sub> [kWh]";
            this.Q_C_AHU_rbl.MinimumWidth = 80;
            this.Q_C_AHU_rbl.Name = "Q_C_AHU_rbl";
            this.Q_C_AHU_rbl.ReadOnly = true;
            this.Q_C_AHU_rbl.ToolTipText = "Iskoristivi toplinski gubici klimakomore [kWh].";
            // 
            // W_C_Ve_aux_mh
            // 
            this.W_C_Ve_aux_mh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_C_Ve_aux_mh.DefaultCellStyle = dataGridViewCellStyle22;
            this.W_C_Ve_aux_mh.FillWeight = 80F;
            this.W_C_Ve_aux_mh.HeaderText = "W<sub>C,Ve,aux,mh</sub> [kWh]";
            this.W_C_Ve_aux_mh.MinimumWidth = 80;
            this.W_C_Ve_aux_mh.Name = "W_C_Ve_aux_mh";
            this.W_C_Ve_aux_mh.ReadOnly = true;
            this.W_C_Ve_aux_mh.ToolTipText = "Potrebna električna energija za pumpe za vodeno ovlaživanje [kWh].";
            // 
            // Q_C_mh_aux_rbl
            // 
            this.Q_C_mh_aux_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_mh_aux_rbl.DefaultCellStyle = dataGridViewCellStyle23;
            this.Q_C_mh_aux_rbl.FillWeight = 80F;
            this.Q_C_mh_aux_rbl.HeaderText = "Q C,mh,aux,rbl [kWh]";
            this.Q_C_mh_aux_rbl.MinimumWidth = 80;
            this.Q_C_mh_aux_rbl.Name = "Q_C_mh_aux_rbl";
            this.Q_C_mh_aux_rbl.ReadOnly = true;
            // 
            // Q_C_mh_aux_rvd
            // 
            this.Q_C_mh_aux_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_mh_aux_rvd.DefaultCellStyle = dataGridViewCellStyle24;
            this.Q_C_mh_aux_rvd.FillWeight = 80F;
            this.Q_C_mh_aux_rvd.HeaderText = "Q C,mh,aux,rvd [kWh]";
            this.Q_C_mh_aux_rvd.MinimumWidth = 80;
            this.Q_C_mh_aux_rvd.Name = "Q_C_mh_aux_rvd";
            this.Q_C_mh_aux_rvd.ReadOnly = true;
            // 
            // T_hru_op_C
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_hru_op_C.DefaultCellStyle = dataGridViewCellStyle25;
            this.T_hru_op_C.HeaderText = "t hru,op,C [h]";
            this.T_hru_op_C.Name = "T_hru_op_C";
            this.T_hru_op_C.ReadOnly = true;
            // 
            // W_Ve_aux_hru_C
            // 
            this.W_Ve_aux_hru_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_Ve_aux_hru_C.DefaultCellStyle = dataGridViewCellStyle26;
            this.W_Ve_aux_hru_C.FillWeight = 80F;
            this.W_Ve_aux_hru_C.HeaderText = "W Ve,aux,hru,C [kWh]";
            this.W_Ve_aux_hru_C.MinimumWidth = 80;
            this.W_Ve_aux_hru_C.Name = "W_Ve_aux_hru_C";
            this.W_Ve_aux_hru_C.ReadOnly = true;
            // 
            // Q_Ve_aux_hru_rbl_C
            // 
            this.Q_Ve_aux_hru_rbl_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_hru_rbl_C.DefaultCellStyle = dataGridViewCellStyle27;
            this.Q_Ve_aux_hru_rbl_C.FillWeight = 80F;
            this.Q_Ve_aux_hru_rbl_C.HeaderText = "Q Ve,aux,hru,rbl,C [kWh]";
            this.Q_Ve_aux_hru_rbl_C.MinimumWidth = 80;
            this.Q_Ve_aux_hru_rbl_C.Name = "Q_Ve_aux_hru_rbl_C";
            this.Q_Ve_aux_hru_rbl_C.ReadOnly = true;
            // 
            // Q_Ve_aux_hru_rvd_C
            // 
            this.Q_Ve_aux_hru_rvd_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_hru_rvd_C.DefaultCellStyle = dataGridViewCellStyle28;
            this.Q_Ve_aux_hru_rvd_C.FillWeight = 80F;
            this.Q_Ve_aux_hru_rvd_C.HeaderText = "Q Ve,aux,hru,rvd,C [kWh]";
            this.Q_Ve_aux_hru_rvd_C.MinimumWidth = 80;
            this.Q_Ve_aux_hru_rvd_C.Name = "Q_Ve_aux_hru_rvd_C";
            this.Q_Ve_aux_hru_rvd_C.ReadOnly = true;
            // 
            // T_rot_op_C
            // 
            this.T_rot_op_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_rot_op_C.DefaultCellStyle = dataGridViewCellStyle29;
            this.T_rot_op_C.FillWeight = 80F;
            this.T_rot_op_C.HeaderText = "t rot,op,C [h]";
            this.T_rot_op_C.MinimumWidth = 80;
            this.T_rot_op_C.Name = "T_rot_op_C";
            this.T_rot_op_C.ReadOnly = true;
            // 
            // W_Ve_aux_rot_C
            // 
            this.W_Ve_aux_rot_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_Ve_aux_rot_C.DefaultCellStyle = dataGridViewCellStyle30;
            this.W_Ve_aux_rot_C.FillWeight = 80F;
            this.W_Ve_aux_rot_C.HeaderText = "W Ve,aux,rot,C  [kWh]";
            this.W_Ve_aux_rot_C.MinimumWidth = 80;
            this.W_Ve_aux_rot_C.Name = "W_Ve_aux_rot_C";
            this.W_Ve_aux_rot_C.ReadOnly = true;
            // 
            // Q_Ve_aux_rot_rbl_C
            // 
            this.Q_Ve_aux_rot_rbl_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_rot_rbl_C.DefaultCellStyle = dataGridViewCellStyle31;
            this.Q_Ve_aux_rot_rbl_C.FillWeight = 80F;
            this.Q_Ve_aux_rot_rbl_C.HeaderText = "Q Ve,aux,rot,rbl,C [kWh]";
            this.Q_Ve_aux_rot_rbl_C.MinimumWidth = 80;
            this.Q_Ve_aux_rot_rbl_C.Name = "Q_Ve_aux_rot_rbl_C";
            this.Q_Ve_aux_rot_rbl_C.ReadOnly = true;
            // 
            // Q_Ve_aux_rot_rvd_C
            // 
            this.Q_Ve_aux_rot_rvd_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_rot_rvd_C.DefaultCellStyle = dataGridViewCellStyle32;
            this.Q_Ve_aux_rot_rvd_C.FillWeight = 80F;
            this.Q_Ve_aux_rot_rvd_C.HeaderText = "Q Ve,aux,rot,rvd,C [kWh]";
            this.Q_Ve_aux_rot_rvd_C.MinimumWidth = 80;
            this.Q_Ve_aux_rot_rvd_C.Name = "Q_Ve_aux_rot_rvd_C";
            this.Q_Ve_aux_rot_rvd_C.ReadOnly = true;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Mjesec.DefaultCellStyle = dataGridViewCellStyle33;
            this.Mjesec.FillWeight = 80F;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.MinimumWidth = 80;
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // Q_C_dis_out
            // 
            this.Q_C_dis_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_out.DefaultCellStyle = dataGridViewCellStyle34;
            this.Q_C_dis_out.FillWeight = 80F;
            this.Q_C_dis_out.HeaderText = "Q<sub>C,dis,out</sub> [kWh]";
            this.Q_C_dis_out.MinimumWidth = 80;
            this.Q_C_dis_out.Name = "Q_C_dis_out";
            this.Q_C_dis_out.ReadOnly = true;
            // 
            // T_uk_C_GVIK
            // 
            this.T_uk_C_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_uk_C_GVIK.DefaultCellStyle = dataGridViewCellStyle35;
            this.T_uk_C_GVIK.FillWeight = 80F;
            this.T_uk_C_GVIK.HeaderText = "t<sub>uk,C</sub> [h]";
            this.T_uk_C_GVIK.MinimumWidth = 80;
            this.T_uk_C_GVIK.Name = "T_uk_C_GVIK";
            this.T_uk_C_GVIK.ReadOnly = true;
            this.T_uk_C_GVIK.ToolTipText = "Broj sati rada GVIK sustava u promatranom periodu [h].";
            // 
            // Q_C_dis_duct_ls
            // 
            this.Q_C_dis_duct_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_duct_ls.DefaultCellStyle = dataGridViewCellStyle36;
            this.Q_C_dis_duct_ls.FillWeight = 80F;
            this.Q_C_dis_duct_ls.HeaderText = "Q<sub>C,dis,duct,ls</sub> [kWh]";
            this.Q_C_dis_duct_ls.MinimumWidth = 80;
            this.Q_C_dis_duct_ls.Name = "Q_C_dis_duct_ls";
            this.Q_C_dis_duct_ls.ReadOnly = true;
            this.Q_C_dis_duct_ls.ToolTipText = "Ukupni toplinski gubici kanala u podsustavu razvoda zraka [kWh].";
            // 
            // Q_C_dis_leak_ls
            // 
            this.Q_C_dis_leak_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_leak_ls.DefaultCellStyle = dataGridViewCellStyle37;
            this.Q_C_dis_leak_ls.FillWeight = 80F;
            this.Q_C_dis_leak_ls.HeaderText = "Q<sub>C,dis,leak,ls</sub> [kWh]";
            this.Q_C_dis_leak_ls.MinimumWidth = 80;
            this.Q_C_dis_leak_ls.Name = "Q_C_dis_leak_ls";
            this.Q_C_dis_leak_ls.ReadOnly = true;
            this.Q_C_dis_leak_ls.ToolTipText = "Toplinski gubici zbog propuštanja kanala u podsustavu razvoda zraka (osjetna+latentna toplina) [kWh].";
            // 
            // Q_C_dis_tr_ls
            // 
            this.Q_C_dis_tr_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_tr_ls.DefaultCellStyle = dataGridViewCellStyle38;
            this.Q_C_dis_tr_ls.FillWeight = 80F;
            this.Q_C_dis_tr_ls.HeaderText = "Q<sub>C,dis,tr,ls</sub> [kWh]";
            this.Q_C_dis_tr_ls.MinimumWidth = 80;
            this.Q_C_dis_tr_ls.Name = "Q_C_dis_tr_ls";
            this.Q_C_dis_tr_ls.ReadOnly = true;
            this.Q_C_dis_tr_ls.ToolTipText = "Toplinski gubici transmisijom kroz stijenke kanalskog razvoda zraka [kWh].";
            // 
            // Q_C_dis_f_ls
            // 
            this.Q_C_dis_f_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_f_ls.DefaultCellStyle = dataGridViewCellStyle39;
            this.Q_C_dis_f_ls.FillWeight = 80F;
            this.Q_C_dis_f_ls.HeaderText = "Q<sub>C,dis,f,ls</sub> [kWh]";
            this.Q_C_dis_f_ls.MinimumWidth = 80;
            this.Q_C_dis_f_ls.Name = "Q_C_dis_f_ls";
            this.Q_C_dis_f_ls.ReadOnly = true;
            // 
            // Q_C_dis_ls
            // 
            this.Q_C_dis_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_ls.DefaultCellStyle = dataGridViewCellStyle40;
            this.Q_C_dis_ls.FillWeight = 80F;
            this.Q_C_dis_ls.HeaderText = "Q<sub>C,dis,ls</sub> [kWh]";
            this.Q_C_dis_ls.MinimumWidth = 80;
            this.Q_C_dis_ls.Name = "Q_C_dis_ls";
            this.Q_C_dis_ls.ReadOnly = true;
            // 
            // Q_heater
            // 
            this.Q_heater.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_heater.DefaultCellStyle = dataGridViewCellStyle41;
            this.Q_heater.FillWeight = 80F;
            this.Q_heater.HeaderText = "q<sub>heater</sub> [kW/(m<sup>3</sup>/h)]";
            this.Q_heater.MinimumWidth = 80;
            this.Q_heater.Name = "Q_heater";
            this.Q_heater.ReadOnly = true;
            this.Q_heater.ToolTipText = "Specifična potrebna toplinska energija u sustavu mehaničke ventilacije/klimatizacije [kW/(m3/h)].";
            // 
            // Q_cool
            // 
            this.Q_cool.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_cool.DefaultCellStyle = dataGridViewCellStyle42;
            this.Q_cool.FillWeight = 80F;
            this.Q_cool.HeaderText = "q<sub>cool</sub> [kW/(m<sup>3</sup>/h)]";
            this.Q_cool.MinimumWidth = 80;
            this.Q_cool.Name = "Q_cool";
            this.Q_cool.ReadOnly = true;
            this.Q_cool.ToolTipText = "Specifična potrebna toplinska energija u sustavu mehaničke ventilacije/klimatizacije [kW/(m3/h)].";
            // 
            // Beta_C_dis
            // 
            this.Beta_C_dis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Beta_C_dis.DefaultCellStyle = dataGridViewCellStyle43;
            this.Beta_C_dis.FillWeight = 80F;
            this.Beta_C_dis.HeaderText = "β<sub>C,dis</sub> [-]";
            this.Beta_C_dis.MinimumWidth = 80;
            this.Beta_C_dis.Name = "Beta_C_dis";
            this.Beta_C_dis.ReadOnly = true;
            this.Beta_C_dis.ToolTipText = "Faktor opterećenja [-].";
            // 
            // V_mech_sup_tot_C
            // 
            this.V_mech_sup_tot_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.V_mech_sup_tot_C.DefaultCellStyle = dataGridViewCellStyle44;
            this.V_mech_sup_tot_C.FillWeight = 80F;
            this.V_mech_sup_tot_C.HeaderText = "V<sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]";
            this.V_mech_sup_tot_C.MinimumWidth = 80;
            this.V_mech_sup_tot_C.Name = "V_mech_sup_tot_C";
            this.V_mech_sup_tot_C.ReadOnly = true;
            this.V_mech_sup_tot_C.ToolTipText = "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].";
            // 
            // P_sup_C
            // 
            this.P_sup_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.P_sup_C.DefaultCellStyle = dataGridViewCellStyle45;
            this.P_sup_C.FillWeight = 80F;
            this.P_sup_C.HeaderText = "P <sub>sup,C</sub> [W]";
            this.P_sup_C.MinimumWidth = 80;
            this.P_sup_C.Name = "P_sup_C";
            this.P_sup_C.ReadOnly = true;
            // 
            // Theta_mech_sup_C
            // 
            this.Theta_mech_sup_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_mech_sup_C.DefaultCellStyle = dataGridViewCellStyle46;
            this.Theta_mech_sup_C.FillWeight = 80F;
            this.Theta_mech_sup_C.HeaderText = "Θ<sub>mech,sup,C</sub> [°C]";
            this.Theta_mech_sup_C.MinimumWidth = 80;
            this.Theta_mech_sup_C.Name = "Theta_mech_sup_C";
            this.Theta_mech_sup_C.ReadOnly = true;
            this.Theta_mech_sup_C.ToolTipText = "Temperatura dobavnog zraka [°C].";
            // 
            // Q_C_dis_duct_rbl
            // 
            this.Q_C_dis_duct_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_duct_rbl.DefaultCellStyle = dataGridViewCellStyle47;
            this.Q_C_dis_duct_rbl.FillWeight = 80F;
            this.Q_C_dis_duct_rbl.HeaderText = "Q<sub>C,dis,rbl</sub> [kWh]";
            this.Q_C_dis_duct_rbl.MinimumWidth = 80;
            this.Q_C_dis_duct_rbl.Name = "Q_C_dis_duct_rbl";
            this.Q_C_dis_duct_rbl.ReadOnly = true;
            this.Q_C_dis_duct_rbl.ToolTipText = "Iskoristivi toplinski gubici koji se vraćaju u prostor [kWh].";
            // 
            // T_fan_uk_C
            // 
            this.T_fan_uk_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_fan_uk_C.DefaultCellStyle = dataGridViewCellStyle48;
            this.T_fan_uk_C.FillWeight = 80F;
            this.T_fan_uk_C.HeaderText = "t fan,uk,C [h]";
            this.T_fan_uk_C.MinimumWidth = 80;
            this.T_fan_uk_C.Name = "T_fan_uk_C";
            this.T_fan_uk_C.ReadOnly = true;
            // 
            // W_Ve_aux_fan_C
            // 
            this.W_Ve_aux_fan_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_Ve_aux_fan_C.DefaultCellStyle = dataGridViewCellStyle49;
            this.W_Ve_aux_fan_C.FillWeight = 80F;
            this.W_Ve_aux_fan_C.HeaderText = "W Ve,aux,fan,C [kWh]";
            this.W_Ve_aux_fan_C.MinimumWidth = 80;
            this.W_Ve_aux_fan_C.Name = "W_Ve_aux_fan_C";
            this.W_Ve_aux_fan_C.ReadOnly = true;
            // 
            // E_C_dis_m
            // 
            this.E_C_dis_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.E_C_dis_m.DefaultCellStyle = dataGridViewCellStyle50;
            this.E_C_dis_m.FillWeight = 80F;
            this.E_C_dis_m.HeaderText = "e<sub>C,dis</sub> [-]";
            this.E_C_dis_m.MinimumWidth = 80;
            this.E_C_dis_m.Name = "E_C_dis_m";
            this.E_C_dis_m.ReadOnly = true;
            this.E_C_dis_m.ToolTipText = "Faktor energetskog utroška pumpe (-)";
            // 
            // W_C_dis_aux_m
            // 
            this.W_C_dis_aux_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_C_dis_aux_m.DefaultCellStyle = dataGridViewCellStyle51;
            this.W_C_dis_aux_m.FillWeight = 80F;
            this.W_C_dis_aux_m.HeaderText = "W<sub>C,dis,aux</sub> [kWh]";
            this.W_C_dis_aux_m.MinimumWidth = 80;
            this.W_C_dis_aux_m.Name = "W_C_dis_aux_m";
            this.W_C_dis_aux_m.ReadOnly = true;
            this.W_C_dis_aux_m.ToolTipText = "Pomoćna energija za pogon pumpe podsustava razvoda GVIK-a";
            // 
            // Q_C_dis_in
            // 
            this.Q_C_dis_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_dis_in.DefaultCellStyle = dataGridViewCellStyle52;
            this.Q_C_dis_in.FillWeight = 80F;
            this.Q_C_dis_in.HeaderText = "Q<sub>C,dis,in</sub> [kWh]";
            this.Q_C_dis_in.MinimumWidth = 80;
            this.Q_C_dis_in.Name = "Q_C_dis_in";
            this.Q_C_dis_in.ReadOnly = true;
            // 
            // FrmPodsustavGViKHladjenje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 550);
            this.Controls.Add(this.tabControlGViK);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPodsustavGViKHladjenje";
            this.Text = "Podsustav GViK";
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.tabControlGViK, 0);
            this.tabControlGViK.ResumeLayout(false);
            this.tabPagePredaja.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPredaja)).EndInit();
            this.tabPageRazvod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRazvodGVIK)).EndInit();
            this.tabPageAHU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKlimakomora)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
