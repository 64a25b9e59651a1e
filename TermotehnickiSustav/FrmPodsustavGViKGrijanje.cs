/*
 * Shows the monthly GViK heating results of the active heating system in three tabs: Predaja,
 * Razvod and AHU. ReloadData rebuilds only the grid of the selected tab. It looks up the heating
 * system and takes the first matching subsystem from the relevant collection singleton. It then
 * turns that subsystem's 12 monthly arrays into 13 string rows, the last one a bold total. The
 * chosen subsystem is stored through a Selected... property whose setter passes it to the
 * inherited Properties member. Tab switches, the form becoming visible, and the collection and
 * calculation events wired in SubscribeEvents all trigger a reload, each guarded so that only the
 * current form rebuilds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;

namespace TermotehnickiSustav
{
    [GlavniProjektVisible(true)]
    [EnergetskiCertifikatVisible(false)]
    public class FrmPodsustavGViKGrijanje : CommonFormElements
    {
        #region private fields

        /// <summary>
        /// Tab indices compared against TabGVIK.SelectedIndex. They follow the order in which
        /// InitializeComponent adds the pages: tabPagePredaja first (0), tabPageRazvod second (1),
        /// tabPageAHU third (2). Reordering the Controls.Add calls without changing these values
        /// would make ReloadData fill the wrong grid.
        /// </summary>
        private const int KLIMAKOMORA = 2;
        private const int RAZVOD_ZRAKA = 1;
        private const int PREDAJA_GVIK = 0;

        /// <summary>
        /// Backing fields for the subsystem currently shown. The Popuni... methods overwrite them
        /// on every reload with the first object found for the heating system, or null when there
        /// is none, so they are never chosen by the user.
        /// </summary>
        private PodsustavRazvodaZraka _selectedRazvodZraka;
        private Klimakomora _selectedKlimakomora;
        private PodsustavPredajeGViK _selectedPodsustavPredajeGViK;
        private IContainer components;
        private System.Windows.Forms.TabControl tabControlGViK;
        private System.Windows.Forms.TabPage tabPageAHU;
        private System.Windows.Forms.TabPage tabPageRazvod;
        private SharedUI.comDataGridView dgvRazvodGVIK;
        private SharedUI.comDataGridView dgvKlimakomora;
        private System.Windows.Forms.TabPage tabPagePredaja;
        private SharedUI.comDataGridView dgvPredaja;
        private DataGridViewTextBoxColumn Mjesec1;
        private DataGridViewTextBoxColumn Naziv;
        private DataGridViewTextBoxColumn Q_C_em_out;
        private DataGridViewTextBoxColumn Q_C_em_ls;
        private DataGridViewTextBoxColumn Q_C_em_in;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn T_H_op;
        private DataGridViewTextBoxColumn T_uk_H_AHU;
        private DataGridViewTextBoxColumn Beta_H_dis_AHU;
        private DataGridViewTextBoxColumn Q_heater_AHU;
        private DataGridViewTextBoxColumn Q_cool_AHU;
        private DataGridViewTextBoxColumn Q_H_AHU_leak_ls;
        private DataGridViewTextBoxColumn Q_H_AHU_tr_ls;
        private DataGridViewTextBoxColumn Q_H_AHU_ls;
        private DataGridViewTextBoxColumn Theta_mech_sup_H_AHU;
        private DataGridViewTextBoxColumn Q_H_AHU_rbl;
        private DataGridViewTextBoxColumn W_H_Ve_aux_mh;
        private DataGridViewTextBoxColumn Q_H_mh_aux_rbl;
        private DataGridViewTextBoxColumn Q_H_mh_aux_rvd;
        private DataGridViewTextBoxColumn T_hru_op_C;
        private DataGridViewTextBoxColumn W_Ve_aux_hru_C;
        private DataGridViewTextBoxColumn Q_Ve_aux_hru_rbl_H;
        private DataGridViewTextBoxColumn Q_Ve_aux_hru_rvd_H;
        private DataGridViewTextBoxColumn T_rot_op;
        private DataGridViewTextBoxColumn W_Ve_aux_rot_C;
        private DataGridViewTextBoxColumn Q_Ve_aux_rot_rbl_H;
        private DataGridViewTextBoxColumn Q_Ve_aux_rot_rvd_H;
        private DataGridViewTextBoxColumn Mjesec;
        private DataGridViewTextBoxColumn Q_H_dis_out;
        private DataGridViewTextBoxColumn T_uk_H_GVIK;
        private DataGridViewTextBoxColumn Q_H_dis_duct_ls;
        private DataGridViewTextBoxColumn Q_H_dis_leak_ls;
        private DataGridViewTextBoxColumn Q_H_dis_tr_ls;
        private DataGridViewTextBoxColumn Q_H_gen_out;
        private DataGridViewTextBoxColumn Q_H_dis_f_ls;
        private DataGridViewTextBoxColumn Q_H_dis_ls;
        private DataGridViewTextBoxColumn t_H_gen_nom;
        private DataGridViewTextBoxColumn Q_heater;
        private DataGridViewTextBoxColumn Q_cool;
        private DataGridViewTextBoxColumn Beta_H_dis;
        private DataGridViewTextBoxColumn Gama_H_1;
        private DataGridViewTextBoxColumn P_sup_H;
        private DataGridViewTextBoxColumn Theta_mech_sup_H;
        private DataGridViewTextBoxColumn Q_H_dis_duct_rbl;
        private DataGridViewTextBoxColumn T_fan_uk_H;
        private DataGridViewTextBoxColumn W_Ve_aux_fan_H;
        private DataGridViewTextBoxColumn Q_Ve_aux_fan_rvd_H;
        private DataGridViewTextBoxColumn Q_H_dis_in;

        #endregion private fields

        #region properties

        /// <summary>
        /// Recomputed on every read. It casts the active thermotechnical system, asks
        /// SustavGrijanjaCollection for its heating systems and returns the first one, or null for
        /// an empty list. Each Popuni... method reads it again, so a change of active system is
        /// picked up on the next reload without any cached state.
        /// </summary>
        public SustavGrijanja SustavGrijanja
        {
            get
            {
                List<SustavGrijanja> list =
                    SustavGrijanjaCollection.Instance.GetListBy(SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav);
                if (list.Count > 0)
                {
                    return list[0];
                }

                return null;
            }
        }

        public PodsustavRazvodaZraka SelectedRazvodZraka
        {
            get
            {
                return _selectedRazvodZraka;
            }
            // Stores the value and hands the same object, possibly null, to the inherited
            // Properties member. ReloadData calls HandlePropertiesVisibility on the new selection
            // itself before assigning Properties again.
            set
            {
                _selectedRazvodZraka = value;
                Properties = value;
            }
        }

        public Klimakomora SelectedKlimakomora
        {
            get
            {
                return _selectedKlimakomora;
            }
            // Same pattern as SelectedRazvodZraka: store, then pass to Properties. Visibility
            // handling for the AHU object is done by ReloadData, not here.
            set
            {
                _selectedKlimakomora = value;
                Properties = value;
            }
        }

        public PodsustavPredajeGViK SelectedPodsustavPredajeGViK
        {
            get
            {
                return _selectedPodsustavPredajeGViK;
            }
            // Unlike the other two setters, this one calls HandlePropertiesVisibility on the new
            // object before assigning Properties. The null check guards the case where
            // PopuniDgvPredaja found no emission subsystem.
            set
            {
                _selectedPodsustavPredajeGViK = value;
                if (SelectedPodsustavPredajeGViK != null)
                {
                    SelectedPodsustavPredajeGViK.HandlePropertiesVisibility();
                }

                Properties = value;
            }
        }

        /// <summary>
        /// ReloadData reads SelectedIndex through this property to decide which tab's grid to
        /// rebuild.
        /// </summary>
        public TabControl TabGVIK { get { return tabControlGViK; } }

        #endregion properties

        public FrmPodsustavGViKGrijanje(uiSustavGrijanja uiSustavGrijanja)
        {
            formSetUp(uiSustavGrijanja);
        }

        /// <summary>
        /// Stores the inherited formIndex and formCount before the shared setup runs, so they are
        /// already set when OnLoad is invoked from formSetUp.
        /// </summary>
        public FrmPodsustavGViKGrijanje(uiSustavGrijanja uiSustavGrijanja, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiSustavGrijanja);
        }

        /// <summary>
        /// Order matters here. ui and ChildForm are assigned first. InitializeComponent then
        /// creates tabControlGViK and the three grids, which ReloadData reads, and only after that
        /// OnLoad is invoked directly with null event arguments.
        /// </summary>
        private void formSetUp(uiSustavGrijanja uiSustavGrijanja)
        {
            ui = uiSustavGrijanja;
            ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        /// <summary>
        /// Every handler added here has a matching removal in UnSubscribeEvents. Several sources
        /// are singleton instances or static events that would otherwise keep a reference to this
        /// form and keep calling ReloadData after it is gone.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            VisibleChanged += FrmPodsustavGViKGrijanje_VisibleChanged;
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            SustavGrijanjaCollection.Instance.ObjectAdded += SustavGrijanjaCollection_Changed;
            SustavGrijanjaCollection.Instance.ObjectRemoved += SustavGrijanjaCollection_Changed;
            KlimakomoraCollection.Instance.ObjectAdded += KlimakomoraCollection_ObjectAdded;
            KlimakomoraCollection.Instance.ObjectRemoved += KlimakomoraCollection_ObjectRemoved;
            PodsustavRazvodaZrakaCollection.Instance.ObjectAdded += PodsustavRazvodaZrakaCollection_ObjectAdded;
            PodsustavRazvodaZrakaCollection.Instance.ObjectRemoved += PodsustavRazvodaZrakaCollection_ObjectRemoved;
            PodsustavRazvodaZrakaCollection.ProracunChanged += PodsustavRazvodaZrakaCollection_ProracunChanged;
            KlimakomoraCollection.ProracunChanged += KlimakomoraCollection_ProracunChanged;
            SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;
            // Logika_PropertyValueChanged has an empty body, so this subscription currently causes
            // no reload.
            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        /// <summary>
        /// Mirror of SubscribeEvents. Any event added there must also be removed here, handler for
        /// handler.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            VisibleChanged -= FrmPodsustavGViKGrijanje_VisibleChanged;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            SustavGrijanjaCollection.Instance.ObjectAdded -= SustavGrijanjaCollection_Changed;
            SustavGrijanjaCollection.Instance.ObjectRemoved -= SustavGrijanjaCollection_Changed;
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
        /// Rebuilds only the grid of the selected tab. Each branch repopulates its grid, which also
        /// re-selects the first subsystem through the Selected... setter. It then refreshes that
        /// object's property visibility and passes it to Properties again. The other tabs are
        /// rebuilt when tabControlGViK_SelectedIndexChanged fires for them.
        /// </summary>
        private void ReloadData()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav activeTermotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;

            // AHU tab (index 2): fills dgvKlimakomora from the first Klimakomora of the heating
            // system.
            if (TabGVIK.SelectedIndex == KLIMAKOMORA)
            {
                dgvRazvodGVIK.SuspendLayout();
                PopuniRezultateDgvAHU();
                dgvRazvodGVIK.ResumeLayout();
                if (SelectedKlimakomora != null)
                {
                    SelectedKlimakomora.HandlePropertiesVisibility();
                }

                Properties = SelectedKlimakomora;
            }
            else if (TabGVIK.SelectedIndex == RAZVOD_ZRAKA)
            {
                dgvKlimakomora.SuspendLayout();
                PopuniRezultateDgvRazvod();
                dgvKlimakomora.ResumeLayout();
                if (SelectedRazvodZraka != null)
                {
                    SelectedRazvodZraka.HandlePropertiesVisibility();
                }

                Properties = SelectedRazvodZraka;
            }
            else if (TabGVIK.SelectedIndex == PREDAJA_GVIK)
            {
                dgvPredaja.SuspendLayout();
                PopuniDgvPredaja();
                if (SelectedPodsustavPredajeGViK != null)
                {
                    SelectedPodsustavPredajeGViK.HandlePropertiesVisibility();
                }

                Properties = SelectedPodsustavPredajeGViK;
                dgvPredaja.ResumeLayout();
            }
        }

        /// <summary>
        /// Clears the grid before anything else. With no subsystem, or no heating system, the grid
        /// therefore stays empty instead of showing stale rows. Rows are only added when
        /// SelectedRazvodZraka is not null, and the null check must run after the setter, because
        /// the setter is what updates it.
        /// </summary>
        private void PopuniRezultateDgvRazvod()
        {
            dgvRazvodGVIK.Rows.Clear();

            List<PodsustavRazvodaZraka> list = PodsustavRazvodaZrakaCollection.Instance.GetListBy(SustavGrijanja);

            if (list.Count > 0)
            {
                SelectedRazvodZraka = list[0];
            }
            else
            {
                SelectedRazvodZraka = null;
            }

            if (SelectedRazvodZraka != null)
            {
                string[][] podsustavRazvoda = DohvatiRezultateDgvRazvod();

                // Exactly 13 rows: indices 0 to 11 are the months and 12 is the total row produced
                // by DohvatiRezultateDgvRazvod.
                for (int i = 0; i < 13; i++)
                {
                    dgvRazvodGVIK.Rows.Add(podsustavRazvoda[i]);
                }

                // Row 12 is the total row, set in bold. The index assumes all 13 rows were added
                // just above.
                dgvRazvodGVIK.Rows[12].DefaultCellStyle.Font = new Font(dgvRazvodGVIK.Font, FontStyle.Bold);
                SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvRazvodGVIK, false);
            }
        }

        /// <summary>
        /// Builds one string array per grid row. DataGridView.Rows.Add places the values by
        /// position, so each array must list its 21 values in the same order as the columns added
        /// to dgvRazvodGVIK in InitializeComponent. Column names do not decide placement. For
        /// example, the fourteenth value, V_mech_sup_tot_H, lands in the column named Gama_H_1,
        /// whose header reads V mech,sup,tot,H. Only slots 0 to 12 of the 14-slot array are filled,
        /// and the caller reads only those.
        /// </summary>
        private string[][] DohvatiRezultateDgvRazvod()
        {
            string[][] dgvRazvod = new string[14][];

            for (int i = 0; i < 13; i++)
            {
                // Slots 0 to 11 are months. MjesecCollection.Instance[i] gives the month name, and
                // every monthly array on the subsystem must have at least 12 entries.
                if (i < 12)
                {
                    Mjesec mjesec = MjesecCollection.Instance[i];

                    // Most values use two decimals. The specific heater and cooler values use
                    // five, so 0.0123456 becomes 0.01235, and Beta_H_dis uses four, so 0.87654
                    // becomes 0.8765. The decimal separator follows the current culture.
                    dgvRazvod[i] = new string[] {
                        mjesec.Naziv,
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_out[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.T_uk_H_GVIK[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_duct_ls[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_leak_ls[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_tr_ls[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_gen_out[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_f_ls[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_ls[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.t_H_gen_nom[i]),
                        string.Format("{0:0.00000}",SelectedRazvodZraka.Q_heater_spec[i]),
                        string.Format("{0:0.00000}",SelectedRazvodZraka.Q_cool_spec[i]),
                        string.Format("{0:0.0000}", SelectedRazvodZraka.Beta_H_dis[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.V_mech_sup_tot_H[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.P_sup_tlacni_H[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Theta_mech_sup_H[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_rbl[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.T_fan_uk_H[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.W_Ve_aux_fan_H[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_Ve_aux_fan_rvd_H[i]),
                        string.Format("{0:0.00}", SelectedRazvodZraka.Q_H_dis_in[i])
                    };
                }
                else
                {
                    // Total row. Energy and hour columns go through IzracunajGodisnjuVrijednost,
                    // while the specific values, Beta_H_dis, air flow, pressure and supply
                    // temperature go through IzracunajProsjecnuVrijednost. The boolean arguments
                    // are passed as given per column, and T_uk_H_GVIK and T_fan_uk_H use the
                    // overload without one. Each entry must stay in the same column position as
                    // its monthly counterpart above.
                    dgvRazvod[i] = new string[] {
                        "UKUPNO = ",
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_out, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.T_uk_H_GVIK)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_duct_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_leak_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_tr_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_gen_out, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_f_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.t_H_gen_nom, true)),
                        string.Format("{0:0.00000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Q_heater_spec, false)),
                        string.Format("{0:0.00000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Q_cool_spec, false)),
                        string.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Beta_H_dis, false)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.V_mech_sup_tot_H, false)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.P_sup_tlacni_H, false)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedRazvodZraka.Theta_mech_sup_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_rbl, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.T_fan_uk_H)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.W_Ve_aux_fan_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_Ve_aux_fan_rvd_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedRazvodZraka.Q_H_dis_in, true))
                    };
                }
            }

            return dgvRazvod;
        }

        /// <summary>
        /// Same flow as PopuniRezultateDgvRazvod for the AHU tab: clear the grid, select the first
        /// Klimakomora of the heating system or null, and add 13 rows only when one exists. The
        /// last row is then set in bold.
        /// </summary>
        private void PopuniRezultateDgvAHU()
        {
            dgvKlimakomora.Rows.Clear();

            List<Klimakomora> klimakomore = KlimakomoraCollection.Instance.GetListBy(SustavGrijanja);

            if (klimakomore.Count > 0)
            {
                SelectedKlimakomora = klimakomore[0];
            }
            else
            {
                SelectedKlimakomora = null;
            }

            if (SelectedKlimakomora != null)
            {
                string[][] klimakomora = DohvatiRezultateDgvAHU();

                for (int i = 0; i < 13; i++)
                {
                    dgvKlimakomora.Rows.Add(klimakomora[i]);
                }

                dgvKlimakomora.Rows[12].DefaultCellStyle.Font = new Font(dgvKlimakomora.Font, FontStyle.Bold);
                SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvKlimakomora, false);
            }
        }

        /// <summary>
        /// Each row holds 22 values in the column order of dgvKlimakomora. Placement is positional,
        /// so the T_hru_op_H, W_Ve_aux_hru_H, T_rot_op_H and W_Ve_aux_rot_H values fill the columns
        /// named T_hru_op_C, W_Ve_aux_hru_C, T_rot_op and W_Ve_aux_rot_C, whose headers carry H.
        /// Adding or removing a value here requires the same change to the grid's columns.
        /// </summary>
        private string[][] DohvatiRezultateDgvAHU()
        {
            string[][] dgvAHU = new string[13][];

            for (int i = 0; i < 13; i++)
            {
                if (i < 12)
                {
                    Mjesec mjesec = MjesecCollection.Instance[i];

                    dgvAHU[i] = new string[] {
                        mjesec.Naziv,
                        string.Format("{0:0.00}", SelectedKlimakomora.T_H_op[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.T_uk_H_GVIK[i]),
                        string.Format("{0:0.0000}",SelectedKlimakomora.Beta_H_dis[i]),
                        string.Format("{0:0.00000}", SelectedKlimakomora.Q_heater_spec[i]),
                        string.Format("{0:0.00000}", SelectedKlimakomora.Q_cool_spec[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_H_AHU_leak_ls[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_H_AHU_tr_ls[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_H_AHU_ls[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Theta_mech_sup_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_H_AHU_rbl[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.W_H_Ve_aux_mh[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_H_mh_aux_rbl[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_H_mh_aux_rvd[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.T_hru_op_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.W_Ve_aux_hru_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_hru_rbl_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_hru_rvd_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.T_rot_op_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.W_Ve_aux_rot_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_rot_rbl_H[i]),
                        string.Format("{0:0.00}", SelectedKlimakomora.Q_Ve_aux_rot_rvd_H[i])
                    };
                }
                else
                {
                    // AHU totals. The hour columns (T_H_op, T_uk_H_GVIK, T_hru_op_H, T_rot_op_H)
                    // use IzracunajGodisnjuVrijednost without a flag. Beta_H_dis, the two specific
                    // values and the supply temperature are averaged, and the energy columns use
                    // the annual helper with true.
                    dgvAHU[i] = new string[] {
                        "UKUPNO = ",
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_H_op)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_uk_H_GVIK)),
                        string.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Beta_H_dis, false)),
                        string.Format("{0:0.00000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Q_heater_spec, false)),
                        string.Format("{0:0.00000}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Q_cool_spec, false)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_H_AHU_leak_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_H_AHU_tr_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_H_AHU_ls, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedKlimakomora.Theta_mech_sup_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_H_AHU_rbl, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.W_H_Ve_aux_mh, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_H_mh_aux_rbl, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_H_mh_aux_rvd, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_hru_op_H)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.W_Ve_aux_hru_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_hru_rbl_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_hru_rvd_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.T_rot_op_H)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.W_Ve_aux_rot_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_rot_rbl_H, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedKlimakomora.Q_Ve_aux_rot_rvd_H, true))
                    };
                }
            }

            return dgvAHU;
        }

        /// <summary>
        /// Same pattern for the Predaja tab, using PodsustavPredajeGViKCollection. Selecting the
        /// first subsystem runs its setter, which already calls HandlePropertiesVisibility before
        /// the rows are built.
        /// </summary>
        private void PopuniDgvPredaja()
        {
            dgvPredaja.Rows.Clear();

            List<PodsustavPredajeGViK> podsustaviPredaje =
                PodsustavPredajeGViKCollection.Instance.GetListBy(SustavGrijanja);

            if (podsustaviPredaje.Count > 0)
            {
                SelectedPodsustavPredajeGViK = podsustaviPredaje[0];
            }
            else
            {
                SelectedPodsustavPredajeGViK = null;
            }

            if (SelectedPodsustavPredajeGViK != null)
            {
                var podsustavPredaje = DohvatiPodsustavPredaje();

                for (int i = 0; i < 13; i++)
                {
                    dgvPredaja.Rows.Add(podsustavPredaje[i]);
                }

                dgvPredaja.Rows[12].DefaultCellStyle.Font = new Font(dgvPredaja.Font, FontStyle.Bold);
                SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvPredaja, false);
            }
        }

        /// <summary>
        /// Rows have five cells: month, subsystem name, then the emission output, loss and input
        /// values. Every monthly row repeats the subsystem's Naziv. The total row leaves the name
        /// cell empty and uses IzracunajUkupnuVrijednost rather than the annual or average helpers
        /// used on the other tabs.
        /// </summary>
        private string[][] DohvatiPodsustavPredaje()
        {
            string[][] podsustavPredaje = new string[13][];

            for (int i = 0; i < 13; i++)
            {
                if (i < 12)
                {
                    Mjesec mjesec = MjesecCollection.Instance[i];

                    podsustavPredaje[i] = new string[5] {
                        mjesec.Naziv,
                        SelectedPodsustavPredajeGViK.Naziv,
                        string.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_H_em_out_m[i]),
                        string.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_H_em_ls_m[i]),
                        string.Format("{0:0.00}", SelectedPodsustavPredajeGViK.Q_H_em_in_m[i])
                    };
                }
                else
                {
                    podsustavPredaje[i] = new string[5] {
                        "UKUPNO",
                        "",
                        string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_H_em_out_m, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_H_em_ls_m, true)),
                        string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedPodsustavPredajeGViK.Q_H_em_in_m, true)),
                    };
                }
            }

            return podsustavPredaje;
        }

        #region EventHandlers

        /// <summary>
        /// Reloads only when the form turns visible, not when it is hidden, and only if it is the
        /// inherited CurrentForm. That way a form shown in the background does not rebuild its
        /// grids.
        /// </summary>
        private void FrmPodsustavGViKGrijanje_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (CurrentForm == this)
                {
                    ReloadData();
                }
            }
        }

        /// <summary>
        /// Not guarded by CurrentForm: any tab change rebuilds the newly selected tab's grid,
        /// because ReloadData refreshes only one tab at a time.
        /// </summary>
        private void tabControlGViK_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadData();
        }

        /// <summary>
        /// Wired to both ObjectAdded and ObjectRemoved of SustavGrijanjaCollection, since adding or
        /// removing a heating system can change which one the SustavGrijanja property returns
        /// first.
        /// </summary>
        private void SustavGrijanjaCollection_Changed(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// Adding or removing an air distribution subsystem can change which one is listed first,
        /// so the visible tab is rebuilt.
        /// </summary>
        private void PodsustavRazvodaZrakaCollection_ObjectAdded(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void PodsustavRazvodaZrakaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// Same as the distribution handlers, for air-handling units: a rebuild re-selects the
        /// first Klimakomora.
        /// </summary>
        private void KlimakomoraCollection_ObjectAdded(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void KlimakomoraCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// A zone change may change the calculated values. When this form is current, the visible
        /// tab is redrawn from the subsystems' arrays.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// A different active thermotechnical system changes what the SustavGrijanja property
        /// returns, so the grid and the selected subsystem are rebuilt.
        /// </summary>
        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// Fired when the air distribution calculation changes. Reloading re-reads the monthly
        /// arrays so the grid does not keep showing old numbers.
        /// </summary>
        private void PodsustavRazvodaZrakaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void KlimakomoraCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        /// <summary>
        /// Subscribed in SubscribeEvents but does nothing, so property edits alone do not trigger a
        /// reload through this path.
        /// </summary>
        private void Logika_PropertyValueChanged()
        {
        }

        #endregion EventHandlers

        #region InitializeComponent

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// release its own resources.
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
        /// Builds the three tab pages, each with a grid docked in the tab control, and defines
        /// every grid column in the order the Dohvati... methods rely on. It also hides the
        /// inherited btnFinish, btnNext and btnPrevious, and moves tabControlGViK to the front of
        /// the form's child order. Any column added, removed or reordered here must be matched in
        /// the string arrays built for that grid.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
            this.tabControlGViK = new System.Windows.Forms.TabControl();
            this.tabPagePredaja = new System.Windows.Forms.TabPage();
            this.dgvPredaja = new SharedUI.comDataGridView();
            this.Mjesec1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_C_em_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageRazvod = new System.Windows.Forms.TabPage();
            this.dgvRazvodGVIK = new SharedUI.comDataGridView();
            this.tabPageAHU = new System.Windows.Forms.TabPage();
            this.dgvKlimakomora = new SharedUI.comDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_H_op = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_uk_H_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beta_H_dis_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_heater_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_cool_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_AHU_leak_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_AHU_tr_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_AHU_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_mech_sup_H_AHU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_AHU_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_H_Ve_aux_mh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_mh_aux_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_mh_aux_rvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_hru_op_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Ve_aux_hru_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_hru_rbl_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_hru_rvd_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_rot_op = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Ve_aux_rot_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_rot_rbl_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_rot_rvd_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_uk_H_GVIK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_duct_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_leak_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_tr_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_gen_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_f_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_ls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t_H_gen_nom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_heater = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_cool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beta_H_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gama_H_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_sup_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_mech_sup_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_duct_rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_fan_uk_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Ve_aux_fan_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_Ve_aux_fan_rvd_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_H_dis_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            // 
            // dgvPredaja.AlternateRowsDefaultCellStyle
            // 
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
            this.dgvPredaja.TabIndex = 2;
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
            this.Q_C_em_out.FillWeight = 60F;
            this.Q_C_em_out.HeaderText = "Q<sub>H,em,out</sub> [kWh]";
            this.Q_C_em_out.MinimumWidth = 60;
            this.Q_C_em_out.Name = "Q_C_em_out";
            // 
            // Q_C_em_ls
            // 
            this.Q_C_em_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_em_ls.DefaultCellStyle = dataGridViewCellStyle3;
            this.Q_C_em_ls.FillWeight = 60F;
            this.Q_C_em_ls.HeaderText = "Q<sub>H,em,ls</sub> [kWh]";
            this.Q_C_em_ls.MinimumWidth = 60;
            this.Q_C_em_ls.Name = "Q_C_em_ls";
            // 
            // Q_C_em_in
            // 
            this.Q_C_em_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_C_em_in.DefaultCellStyle = dataGridViewCellStyle4;
            this.Q_C_em_in.FillWeight = 60F;
            this.Q_C_em_in.HeaderText = "Q<sub>H,em,in</sub> [kWh]";
            this.Q_C_em_in.MinimumWidth = 60;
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
            // 
            // dgvRazvodGVIK.AlternateRowsDefaultCellStyle
            // 
            this.dgvRazvodGVIK.AlternateColors = true;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvRazvodGVIK.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvRazvodGVIK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRazvodGVIK.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvRazvodGVIK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRazvodGVIK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mjesec,
            this.Q_H_dis_out,
            this.T_uk_H_GVIK,
            this.Q_H_dis_duct_ls,
            this.Q_H_dis_leak_ls,
            this.Q_H_dis_tr_ls,
            this.Q_H_gen_out,
            this.Q_H_dis_f_ls,
            this.Q_H_dis_ls,
            this.t_H_gen_nom,
            this.Q_heater,
            this.Q_cool,
            this.Beta_H_dis,
            this.Gama_H_1,
            this.P_sup_H,
            this.Theta_mech_sup_H,
            this.Q_H_dis_duct_rbl,
            this.T_fan_uk_H,
            this.W_Ve_aux_fan_H,
            this.Q_Ve_aux_fan_rvd_H,
            this.Q_H_dis_in});
            this.dgvRazvodGVIK.EmptyMessage = "Za odabrani sustav grijanja nije kreiran sustav razvoda zraka";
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
            // 
            // dgvKlimakomora.AlternateRowsDefaultCellStyle
            // 
            this.dgvKlimakomora.AlternateColors = true;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvKlimakomora.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvKlimakomora.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKlimakomora.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvKlimakomora.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKlimakomora.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.T_H_op,
            this.T_uk_H_AHU,
            this.Beta_H_dis_AHU,
            this.Q_heater_AHU,
            this.Q_cool_AHU,
            this.Q_H_AHU_leak_ls,
            this.Q_H_AHU_tr_ls,
            this.Q_H_AHU_ls,
            this.Theta_mech_sup_H_AHU,
            this.Q_H_AHU_rbl,
            this.W_H_Ve_aux_mh,
            this.Q_H_mh_aux_rbl,
            this.Q_H_mh_aux_rvd,
            this.T_hru_op_C,
            this.W_Ve_aux_hru_C,
            this.Q_Ve_aux_hru_rbl_H,
            this.Q_Ve_aux_hru_rvd_H,
            this.T_rot_op,
            this.W_Ve_aux_rot_C,
            this.Q_Ve_aux_rot_rbl_H,
            this.Q_Ve_aux_rot_rvd_H});
            this.dgvKlimakomora.EmptyMessage = "Za odabrani sustav grijanja nije kreiran sustav klimakomore";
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.FillWeight = 80F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Mjesec";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // T_H_op
            // 
            this.T_H_op.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_H_op.DefaultCellStyle = dataGridViewCellStyle8;
            this.T_H_op.FillWeight = 80F;
            this.T_H_op.HeaderText = "T H,op [h]";
            this.T_H_op.MinimumWidth = 80;
            this.T_H_op.Name = "T_H_op";
            this.T_H_op.ReadOnly = true;
            this.T_H_op.ToolTipText = "Vrijeme rada rashladnog sustava [h].";
            // 
            // T_uk_H_AHU
            // 
            this.T_uk_H_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_uk_H_AHU.DefaultCellStyle = dataGridViewCellStyle9;
            this.T_uk_H_AHU.FillWeight = 80F;
            this.T_uk_H_AHU.HeaderText = "T uk,H [h]";
            this.T_uk_H_AHU.MinimumWidth = 80;
            this.T_uk_H_AHU.Name = "T_uk_H_AHU";
            this.T_uk_H_AHU.ReadOnly = true;
            this.T_uk_H_AHU.ToolTipText = "Broj sati rada GVIK sustava u promatranom periodu [h].";
            // 
            // Beta_H_dis_AHU
            // 
            this.Beta_H_dis_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Beta_H_dis_AHU.DefaultCellStyle = dataGridViewCellStyle10;
            this.Beta_H_dis_AHU.FillWeight = 80F;
            this.Beta_H_dis_AHU.HeaderText = "β H,dis [-]";
            this.Beta_H_dis_AHU.MinimumWidth = 80;
            this.Beta_H_dis_AHU.Name = "Beta_H_dis_AHU";
            this.Beta_H_dis_AHU.ReadOnly = true;
            this.Beta_H_dis_AHU.ToolTipText = "Faktor opterećenja [-].";
            // 
            // Q_heater_AHU
            // 
            this.Q_heater_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.Q_heater_AHU.DefaultCellStyle = dataGridViewCellStyle11;
            this.Q_heater_AHU.FillWeight = 80F;
            this.Q_heater_AHU.HeaderText = "q heater [kW/(m3/h)]";
            this.Q_heater_AHU.MinimumWidth = 80;
            this.Q_heater_AHU.Name = "Q_heater_AHU";
            this.Q_heater_AHU.ReadOnly = true;
            this.Q_heater_AHU.ToolTipText = "Specifična toplinska energija za grijanje u sustavu mehaničke ventilacije/klimati" +
    "zacije [kW/(m3/h)].";
            // 
            // Q_cool_AHU
            // 
            this.Q_cool_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.Q_cool_AHU.DefaultCellStyle = dataGridViewCellStyle12;
            this.Q_cool_AHU.FillWeight = 80F;
            this.Q_cool_AHU.HeaderText = "q cool [kW/(m3/h)]";
            this.Q_cool_AHU.MinimumWidth = 80;
            this.Q_cool_AHU.Name = "Q_cool_AHU";
            this.Q_cool_AHU.ReadOnly = true;
            this.Q_cool_AHU.ToolTipText = "Specifična toplinska energija za hlađenje u sustavu mehaničke ventilacije/klimati" +
    "zacije [kW/(m3/h)].";
            // 
            // Q_H_AHU_leak_ls
            // 
            this.Q_H_AHU_leak_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_AHU_leak_ls.DefaultCellStyle = dataGridViewCellStyle13;
            this.Q_H_AHU_leak_ls.FillWeight = 80F;
            this.Q_H_AHU_leak_ls.HeaderText = "Q H,AHU,leak,ls [kWh]";
            this.Q_H_AHU_leak_ls.MinimumWidth = 80;
            this.Q_H_AHU_leak_ls.Name = "Q_H_AHU_leak_ls";
            this.Q_H_AHU_leak_ls.ReadOnly = true;
            this.Q_H_AHU_leak_ls.ToolTipText = "Toplinski gubici zbog propuštanja zraka iz klimakomore (osjetna+latentna toplina)" +
    " [kWh].";
            // 
            // Q_H_AHU_tr_ls
            // 
            this.Q_H_AHU_tr_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_AHU_tr_ls.DefaultCellStyle = dataGridViewCellStyle14;
            this.Q_H_AHU_tr_ls.FillWeight = 80F;
            this.Q_H_AHU_tr_ls.HeaderText = "Q H,AHU,tr,ls [kWh]";
            this.Q_H_AHU_tr_ls.MinimumWidth = 80;
            this.Q_H_AHU_tr_ls.Name = "Q_H_AHU_tr_ls";
            this.Q_H_AHU_tr_ls.ReadOnly = true;
            this.Q_H_AHU_tr_ls.ToolTipText = "Toplinski gubici transmisijom kroz stijenke klimakomore [kWh].";
            // 
            // Q_H_AHU_ls
            // 
            this.Q_H_AHU_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_AHU_ls.DefaultCellStyle = dataGridViewCellStyle15;
            this.Q_H_AHU_ls.FillWeight = 80F;
            this.Q_H_AHU_ls.HeaderText = "Q H,AHU,ls [kWh]";
            this.Q_H_AHU_ls.MinimumWidth = 80;
            this.Q_H_AHU_ls.Name = "Q_H_AHU_ls";
            this.Q_H_AHU_ls.ReadOnly = true;
            this.Q_H_AHU_ls.ToolTipText = "Ukupni toplinski gubici klimakomore [kWh].";
            // 
            // Theta_mech_sup_H_AHU
            // 
            this.Theta_mech_sup_H_AHU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_mech_sup_H_AHU.DefaultCellStyle = dataGridViewCellStyle16;
            this.Theta_mech_sup_H_AHU.FillWeight = 80F;
            this.Theta_mech_sup_H_AHU.HeaderText = "Θ mech,sup,H [°C]";
            this.Theta_mech_sup_H_AHU.MinimumWidth = 80;
            this.Theta_mech_sup_H_AHU.Name = "Theta_mech_sup_H_AHU";
            this.Theta_mech_sup_H_AHU.ReadOnly = true;
            this.Theta_mech_sup_H_AHU.ToolTipText = "Temperatura dobavnog zraka [°C].";
            // 
            // Q_H_AHU_rbl
            // 
            this.Q_H_AHU_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_AHU_rbl.DefaultCellStyle = dataGridViewCellStyle17;
            this.Q_H_AHU_rbl.FillWeight = 80F;
            this.Q_H_AHU_rbl.HeaderText = "Q H,AHU,rbl [kWh]";
            this.Q_H_AHU_rbl.MinimumWidth = 80;
            this.Q_H_AHU_rbl.Name = "Q_H_AHU_rbl";
            this.Q_H_AHU_rbl.ReadOnly = true;
            this.Q_H_AHU_rbl.ToolTipText = "Iskoristivi toplinski gubici klimakomore [kWh].";
            // 
            // W_H_Ve_aux_mh
            // 
            this.W_H_Ve_aux_mh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_H_Ve_aux_mh.DefaultCellStyle = dataGridViewCellStyle18;
            this.W_H_Ve_aux_mh.FillWeight = 80F;
            this.W_H_Ve_aux_mh.HeaderText = "W H,Ve,aux,mh [kWh]";
            this.W_H_Ve_aux_mh.MinimumWidth = 80;
            this.W_H_Ve_aux_mh.Name = "W_H_Ve_aux_mh";
            this.W_H_Ve_aux_mh.ReadOnly = true;
            this.W_H_Ve_aux_mh.ToolTipText = "Potrebna električna energija za pumpe za vodeno ovlaživanje [kWh].";
            // 
            // Q_H_mh_aux_rbl
            // 
            this.Q_H_mh_aux_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_mh_aux_rbl.DefaultCellStyle = dataGridViewCellStyle19;
            this.Q_H_mh_aux_rbl.FillWeight = 80F;
            this.Q_H_mh_aux_rbl.HeaderText = "Q H,mh,aux,rbl [kWh]";
            this.Q_H_mh_aux_rbl.MinimumWidth = 80;
            this.Q_H_mh_aux_rbl.Name = "Q_H_mh_aux_rbl";
            this.Q_H_mh_aux_rbl.ReadOnly = true;
            // 
            // Q_H_mh_aux_rvd
            // 
            this.Q_H_mh_aux_rvd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_mh_aux_rvd.DefaultCellStyle = dataGridViewCellStyle20;
            this.Q_H_mh_aux_rvd.FillWeight = 80F;
            this.Q_H_mh_aux_rvd.HeaderText = "Q H,mh,aux,rvd [kWh]";
            this.Q_H_mh_aux_rvd.MinimumWidth = 80;
            this.Q_H_mh_aux_rvd.Name = "Q_H_mh_aux_rvd";
            this.Q_H_mh_aux_rvd.ReadOnly = true;
            // 
            // T_hru_op_C
            // 
            this.T_hru_op_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            this.T_hru_op_C.DefaultCellStyle = dataGridViewCellStyle21;
            this.T_hru_op_C.FillWeight = 80F;
            this.T_hru_op_C.HeaderText = "t hru,op,H [h]";
            this.T_hru_op_C.MinimumWidth = 80;
            this.T_hru_op_C.Name = "T_hru_op_C";
            this.T_hru_op_C.ReadOnly = true;
            // 
            // W_Ve_aux_hru_C
            // 
            this.W_Ve_aux_hru_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_Ve_aux_hru_C.DefaultCellStyle = dataGridViewCellStyle22;
            this.W_Ve_aux_hru_C.FillWeight = 80F;
            this.W_Ve_aux_hru_C.HeaderText = "W Ve,aux,hru,H [kWh]";
            this.W_Ve_aux_hru_C.MinimumWidth = 80;
            this.W_Ve_aux_hru_C.Name = "W_Ve_aux_hru_C";
            this.W_Ve_aux_hru_C.ReadOnly = true;
            // 
            // Q_Ve_aux_hru_rbl_H
            // 
            this.Q_Ve_aux_hru_rbl_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_hru_rbl_H.DefaultCellStyle = dataGridViewCellStyle23;
            this.Q_Ve_aux_hru_rbl_H.FillWeight = 80F;
            this.Q_Ve_aux_hru_rbl_H.HeaderText = "Q Ve,aux,hru,rbl,H [kWh]";
            this.Q_Ve_aux_hru_rbl_H.MinimumWidth = 80;
            this.Q_Ve_aux_hru_rbl_H.Name = "Q_Ve_aux_hru_rbl_H";
            this.Q_Ve_aux_hru_rbl_H.ReadOnly = true;
            // 
            // Q_Ve_aux_hru_rvd_H
            // 
            this.Q_Ve_aux_hru_rvd_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_hru_rvd_H.DefaultCellStyle = dataGridViewCellStyle24;
            this.Q_Ve_aux_hru_rvd_H.FillWeight = 80F;
            this.Q_Ve_aux_hru_rvd_H.HeaderText = "Q Ve,aux,hru,rvd,H [kWh]";
            this.Q_Ve_aux_hru_rvd_H.MinimumWidth = 80;
            this.Q_Ve_aux_hru_rvd_H.Name = "Q_Ve_aux_hru_rvd_H";
            this.Q_Ve_aux_hru_rvd_H.ReadOnly = true;
            // 
            // T_rot_op
            // 
            this.T_rot_op.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_rot_op.DefaultCellStyle = dataGridViewCellStyle25;
            this.T_rot_op.FillWeight = 80F;
            this.T_rot_op.HeaderText = "t rot,op,H [h]";
            this.T_rot_op.MinimumWidth = 80;
            this.T_rot_op.Name = "T_rot_op";
            this.T_rot_op.ReadOnly = true;
            // 
            // W_Ve_aux_rot_C
            // 
            this.W_Ve_aux_rot_C.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_Ve_aux_rot_C.DefaultCellStyle = dataGridViewCellStyle26;
            this.W_Ve_aux_rot_C.FillWeight = 80F;
            this.W_Ve_aux_rot_C.HeaderText = "W Ve,aux,rot,H [kWh]";
            this.W_Ve_aux_rot_C.MinimumWidth = 80;
            this.W_Ve_aux_rot_C.Name = "W_Ve_aux_rot_C";
            this.W_Ve_aux_rot_C.ReadOnly = true;
            // 
            // Q_Ve_aux_rot_rbl_H
            // 
            this.Q_Ve_aux_rot_rbl_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_rot_rbl_H.DefaultCellStyle = dataGridViewCellStyle27;
            this.Q_Ve_aux_rot_rbl_H.FillWeight = 80F;
            this.Q_Ve_aux_rot_rbl_H.HeaderText = "Q Ve,aux,rot,rbl,H [kWh]";
            this.Q_Ve_aux_rot_rbl_H.MinimumWidth = 80;
            this.Q_Ve_aux_rot_rbl_H.Name = "Q_Ve_aux_rot_rbl_H";
            this.Q_Ve_aux_rot_rbl_H.ReadOnly = true;
            // 
            // Q_Ve_aux_rot_rvd_H
            // 
            this.Q_Ve_aux_rot_rvd_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_rot_rvd_H.DefaultCellStyle = dataGridViewCellStyle28;
            this.Q_Ve_aux_rot_rvd_H.FillWeight = 80F;
            this.Q_Ve_aux_rot_rvd_H.HeaderText = "Q Ve,aux,rot,rvd,H [kWh]";
            this.Q_Ve_aux_rot_rvd_H.MinimumWidth = 80;
            this.Q_Ve_aux_rot_rvd_H.Name = "Q_Ve_aux_rot_rvd_H";
            this.Q_Ve_aux_rot_rvd_H.ReadOnly = true;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Mjesec.DefaultCellStyle = dataGridViewCellStyle29;
            this.Mjesec.FillWeight = 80F;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.MinimumWidth = 80;
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // Q_H_dis_out
            // 
            this.Q_H_dis_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_out.DefaultCellStyle = dataGridViewCellStyle30;
            this.Q_H_dis_out.FillWeight = 80F;
            this.Q_H_dis_out.HeaderText = "Q H,dis,out [kWh]";
            this.Q_H_dis_out.MinimumWidth = 80;
            this.Q_H_dis_out.Name = "Q_H_dis_out";
            this.Q_H_dis_out.ReadOnly = true;
            // 
            // T_uk_H_GVIK
            // 
            this.T_uk_H_GVIK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.T_uk_H_GVIK.DefaultCellStyle = dataGridViewCellStyle31;
            this.T_uk_H_GVIK.FillWeight = 80F;
            this.T_uk_H_GVIK.HeaderText = "T uk,H [h]";
            this.T_uk_H_GVIK.MinimumWidth = 80;
            this.T_uk_H_GVIK.Name = "T_uk_H_GVIK";
            this.T_uk_H_GVIK.ReadOnly = true;
            this.T_uk_H_GVIK.ToolTipText = "Broj sati rada GVIK sustava u promatranom periodu [h].";
            // 
            // Q_H_dis_duct_ls
            // 
            this.Q_H_dis_duct_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_duct_ls.DefaultCellStyle = dataGridViewCellStyle32;
            this.Q_H_dis_duct_ls.FillWeight = 80F;
            this.Q_H_dis_duct_ls.HeaderText = "Q H,dis,duct,ls [kWh]";
            this.Q_H_dis_duct_ls.MinimumWidth = 80;
            this.Q_H_dis_duct_ls.Name = "Q_H_dis_duct_ls";
            this.Q_H_dis_duct_ls.ReadOnly = true;
            this.Q_H_dis_duct_ls.ToolTipText = "Ukupni toplinski gubici kanala u podsustavu razvoda zraka [kWh].";
            // 
            // Q_H_dis_leak_ls
            // 
            this.Q_H_dis_leak_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_leak_ls.DefaultCellStyle = dataGridViewCellStyle33;
            this.Q_H_dis_leak_ls.FillWeight = 80F;
            this.Q_H_dis_leak_ls.HeaderText = "Q H,dis,leak,ls [kWh]";
            this.Q_H_dis_leak_ls.MinimumWidth = 80;
            this.Q_H_dis_leak_ls.Name = "Q_H_dis_leak_ls";
            this.Q_H_dis_leak_ls.ReadOnly = true;
            this.Q_H_dis_leak_ls.ToolTipText = "Toplinski gubici zbog propuštanja kanala u podsustavu razvoda zraka (osjetna+late" +
    "ntna toplina) [kWh].";
            // 
            // Q_H_dis_tr_ls
            // 
            this.Q_H_dis_tr_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_tr_ls.DefaultCellStyle = dataGridViewCellStyle34;
            this.Q_H_dis_tr_ls.FillWeight = 80F;
            this.Q_H_dis_tr_ls.HeaderText = "Q H,dis,tr,ls [kWh]";
            this.Q_H_dis_tr_ls.MinimumWidth = 80;
            this.Q_H_dis_tr_ls.Name = "Q_H_dis_tr_ls";
            this.Q_H_dis_tr_ls.ReadOnly = true;
            this.Q_H_dis_tr_ls.ToolTipText = "Toplinski gubici transmisijom kroz stijenke kanalskog razvoda zraka [kWh].";
            // 
            // Q_H_gen_out
            // 
            this.Q_H_gen_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_gen_out.DefaultCellStyle = dataGridViewCellStyle35;
            this.Q_H_gen_out.FillWeight = 80F;
            this.Q_H_gen_out.HeaderText = "Q H,gen,out [kWh]";
            this.Q_H_gen_out.MinimumWidth = 80;
            this.Q_H_gen_out.Name = "Q_H_gen_out";
            this.Q_H_gen_out.ReadOnly = true;
            // 
            // Q_H_dis_f_ls
            // 
            this.Q_H_dis_f_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_f_ls.DefaultCellStyle = dataGridViewCellStyle36;
            this.Q_H_dis_f_ls.FillWeight = 80F;
            this.Q_H_dis_f_ls.HeaderText = "Q H,dis,f,ls [kWh]";
            this.Q_H_dis_f_ls.MinimumWidth = 80;
            this.Q_H_dis_f_ls.Name = "Q_H_dis_f_ls";
            this.Q_H_dis_f_ls.ReadOnly = true;
            // 
            // Q_H_dis_ls
            // 
            this.Q_H_dis_ls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_ls.DefaultCellStyle = dataGridViewCellStyle37;
            this.Q_H_dis_ls.FillWeight = 80F;
            this.Q_H_dis_ls.HeaderText = "Q H,dis,ls [kWh]";
            this.Q_H_dis_ls.MinimumWidth = 80;
            this.Q_H_dis_ls.Name = "Q_H_dis_ls";
            this.Q_H_dis_ls.ReadOnly = true;
            // 
            // t_H_gen_nom
            // 
            this.t_H_gen_nom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.t_H_gen_nom.DefaultCellStyle = dataGridViewCellStyle38;
            this.t_H_gen_nom.FillWeight = 80F;
            this.t_H_gen_nom.HeaderText = "t H,gen,nom [h]";
            this.t_H_gen_nom.MinimumWidth = 80;
            this.t_H_gen_nom.Name = "t_H_gen_nom";
            this.t_H_gen_nom.ReadOnly = true;
            // 
            // Q_heater
            // 
            this.Q_heater.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_heater.DefaultCellStyle = dataGridViewCellStyle39;
            this.Q_heater.FillWeight = 80F;
            this.Q_heater.HeaderText = "q heater [kW/(m3/h)]";
            this.Q_heater.MinimumWidth = 80;
            this.Q_heater.Name = "Q_heater";
            this.Q_heater.ReadOnly = true;
            this.Q_heater.ToolTipText = "Specifična potrebna toplinska energija u sustavu mehaničke ventilacije/klimatizac" +
    "ije [kW/(m3/h)].";
            // 
            // Q_cool
            // 
            this.Q_cool.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_cool.DefaultCellStyle = dataGridViewCellStyle40;
            this.Q_cool.FillWeight = 80F;
            this.Q_cool.HeaderText = "q cool [kW/(m3/h)]";
            this.Q_cool.MinimumWidth = 80;
            this.Q_cool.Name = "Q_cool";
            this.Q_cool.ReadOnly = true;
            this.Q_cool.ToolTipText = "Specifična potrebna toplinska energija u sustavu mehaničke ventilacije/klimatizac" +
    "ije [kW/(m3/h)].";
            // 
            // Beta_H_dis
            // 
            this.Beta_H_dis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Beta_H_dis.DefaultCellStyle = dataGridViewCellStyle41;
            this.Beta_H_dis.FillWeight = 80F;
            this.Beta_H_dis.HeaderText = "β H,dis [-]";
            this.Beta_H_dis.MinimumWidth = 80;
            this.Beta_H_dis.Name = "Beta_H_dis";
            this.Beta_H_dis.ReadOnly = true;
            this.Beta_H_dis.ToolTipText = "Faktor opterećenja [-].";
            // 
            // Gama_H_1
            // 
            this.Gama_H_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Gama_H_1.DefaultCellStyle = dataGridViewCellStyle42;
            this.Gama_H_1.FillWeight = 80F;
            this.Gama_H_1.HeaderText = "V mech,sup,tot,H [m3/h]";
            this.Gama_H_1.MinimumWidth = 80;
            this.Gama_H_1.Name = "Gama_H_1";
            this.Gama_H_1.ReadOnly = true;
            this.Gama_H_1.ToolTipText = "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].";
            // 
            // P_sup_H
            // 
            this.P_sup_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.P_sup_H.DefaultCellStyle = dataGridViewCellStyle43;
            this.P_sup_H.FillWeight = 80F;
            this.P_sup_H.HeaderText = "P sup,H [W]";
            this.P_sup_H.MinimumWidth = 80;
            this.P_sup_H.Name = "P_sup_H";
            this.P_sup_H.ReadOnly = true;
            // 
            // Theta_mech_sup_H
            // 
            this.Theta_mech_sup_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_mech_sup_H.DefaultCellStyle = dataGridViewCellStyle44;
            this.Theta_mech_sup_H.FillWeight = 80F;
            this.Theta_mech_sup_H.HeaderText = "Θ mech,sup,H [°C]";
            this.Theta_mech_sup_H.MinimumWidth = 80;
            this.Theta_mech_sup_H.Name = "Theta_mech_sup_H";
            this.Theta_mech_sup_H.ReadOnly = true;
            this.Theta_mech_sup_H.ToolTipText = "Temperatura dobavnog zraka [°C].";
            // 
            // Q_H_dis_duct_rbl
            // 
            this.Q_H_dis_duct_rbl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_duct_rbl.DefaultCellStyle = dataGridViewCellStyle45;
            this.Q_H_dis_duct_rbl.FillWeight = 80F;
            this.Q_H_dis_duct_rbl.HeaderText = "Q H,dis,rbl [kWh]";
            this.Q_H_dis_duct_rbl.MinimumWidth = 80;
            this.Q_H_dis_duct_rbl.Name = "Q_H_dis_duct_rbl";
            this.Q_H_dis_duct_rbl.ReadOnly = true;
            this.Q_H_dis_duct_rbl.ToolTipText = "Iskoristivi toplinski gubici koji se vraćaju u prostor [kWh].";
            // 
            // T_fan_uk_H
            // 
            this.T_fan_uk_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle46.Format = "N2";
            this.T_fan_uk_H.DefaultCellStyle = dataGridViewCellStyle46;
            this.T_fan_uk_H.FillWeight = 80F;
            this.T_fan_uk_H.HeaderText = "t fan,uk,H [h]";
            this.T_fan_uk_H.MinimumWidth = 80;
            this.T_fan_uk_H.Name = "T_fan_uk_H";
            this.T_fan_uk_H.ReadOnly = true;
            // 
            // W_Ve_aux_fan_H
            // 
            this.W_Ve_aux_fan_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_Ve_aux_fan_H.DefaultCellStyle = dataGridViewCellStyle47;
            this.W_Ve_aux_fan_H.FillWeight = 80F;
            this.W_Ve_aux_fan_H.HeaderText = "W Ve,aux,fan,H [kWh]";
            this.W_Ve_aux_fan_H.MinimumWidth = 80;
            this.W_Ve_aux_fan_H.Name = "W_Ve_aux_fan_H";
            this.W_Ve_aux_fan_H.ReadOnly = true;
            // 
            // Q_Ve_aux_fan_rvd_H
            // 
            this.Q_Ve_aux_fan_rvd_H.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_Ve_aux_fan_rvd_H.DefaultCellStyle = dataGridViewCellStyle48;
            this.Q_Ve_aux_fan_rvd_H.FillWeight = 80F;
            this.Q_Ve_aux_fan_rvd_H.HeaderText = "Q Ve,aux,fan,rvd,H [kWh]";
            this.Q_Ve_aux_fan_rvd_H.MinimumWidth = 80;
            this.Q_Ve_aux_fan_rvd_H.Name = "Q_Ve_aux_fan_rvd_H";
            this.Q_Ve_aux_fan_rvd_H.ReadOnly = true;
            // 
            // Q_H_dis_in
            // 
            this.Q_H_dis_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_H_dis_in.DefaultCellStyle = dataGridViewCellStyle49;
            this.Q_H_dis_in.FillWeight = 80F;
            this.Q_H_dis_in.HeaderText = "Q H,dis,in [kWh]";
            this.Q_H_dis_in.MinimumWidth = 80;
            this.Q_H_dis_in.Name = "Q_H_dis_in";
            this.Q_H_dis_in.ReadOnly = true;
            // 
            // FrmPodsustavGViKGrijanje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 550);
            this.Controls.Add(this.tabControlGViK);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPodsustavGViKGrijanje";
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
        #endregion InitializeComponent
    }
}
