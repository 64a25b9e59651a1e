/*
 * Lists the ground heat-loss entries of the active zone in dgvGubiciTlo and shows a twelve-month
 * table for the selected entry in dgvTemperature. Entries come from
 * GubitakTloGenericCollection.Instance.GetListByZone into the binding source, and clicks or
 * selection changes feed the SelectedGubitakTlo setter. The setter raises a static event; its
 * handler binds Properties, refreshes read-only flags, refills the month table and passes the
 * entry to two lazily built user controls. Collection add/remove, zone changes and showing the
 * form all rebind the list and then repaint the status icons. Construction must run
 * InitializeComponent, then OnLoad, then SetMaxWidth, and everything attached in SubscribeEvents
 * is detached in UnSubscribeEvents.
 */
using BasicLibrary;
using Basics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PrijenosToplinePrekoTla
{
    /// <summary>
    /// Relies on the CommonFormElements members ui, ChildForm, formIndex, formCount, Properties,
    /// FormSelected and the three navigation buttons.
    /// </summary>
    public class frmPrijenosToplinePrekoTla : CommonFormElements
    {
        #region Events

        /// <summary>
        /// Static, so one invocation reaches every open instance of this form, and each handler
        /// reads its own SelectedGubitakTlo. It is raised with null sender and null args, so
        /// handlers must not use either.
        /// </summary>
        public static event EventHandler SelectedGubitakTloChanged;

        #endregion Events

        #region Private Fields

        /// <summary>
        /// Changed only through the setter, so the entry's event hooks always follow the selection.
        /// </summary>
        private Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric _selectedGubitakTlo;

        private ucTipGubitka _ucTipGubitka;

        private ucVrstaToplinskogMosta _ucVrstaToplinskogMosta;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// This overload leaves formIndex and formCount at whatever the base class sets.
        /// </summary>
        public frmPrijenosToplinePrekoTla(PrijenosToplinePrekoTla.uiPrijenosToplinePrekoTla uiPrijenosToplinePrekoTla)
        {
            // Inicijalizacija forme i svih bitnih objekata
            formSetUp(uiPrijenosToplinePrekoTla);
        }

        public frmPrijenosToplinePrekoTla(uiPrijenosToplinePrekoTla uiPrijenosToplinePrekoTla, int formIndex, int formCount)
        {
            // These are set before formSetUp, so they are already in place when
            // InitializeComponent and OnLoad run.
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiPrijenosToplinePrekoTla);
        }

        private void formSetUp(uiPrijenosToplinePrekoTla uiPrijenosToplinePrekoTla)
        {
            this.ui = uiPrijenosToplinePrekoTla;
            this.ChildForm = this;

            this.InitializeComponent();
            // Calls OnLoad directly so the Load handler binds the active zone's list during
            // construction. InitializeComponent must run first, because it creates the binding
            // source and attaches that handler.
            this.OnLoad(null);

            // This must come after InitializeComponent, because it indexes columns that are
            // created there.
            this.SetMaxWidth();
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// The collection singleton and the static events keep references to this form, so
        /// UnSubscribeEvents must detach exactly what is attached here.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.ObjectAdded += GubitakTloCollection_ObjectAdded;
            Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.ObjectRemoved += GubitakTloCollection_ObjectRemoved;
            SelectedGubitakTloChanged += FrmPrijenosToplinePrekoTla_SelectedGubitakTloChanged;
            this.FormSelected += this.FrmPrijenosToplinePrekoTla_FormSelected;

            if (_selectedGubitakTlo != null)
            {
                // Removing before adding means repeated subscribing, or an entry the setter has
                // already hooked, never ends up with two handlers.
                _selectedGubitakTlo.ProracunGubitkaChange -= SelectedGubitakTlo_ProracunGubitkaChange;
                _selectedGubitakTlo.ProracunGubitkaChange += SelectedGubitakTlo_ProracunGubitkaChange;
                _selectedGubitakTlo.ErrorsListChanged -= SelectedGubitakTlo_ErrorsListChanged;
                _selectedGubitakTlo.ErrorsListChanged += SelectedGubitakTlo_ErrorsListChanged;
            }

            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.ObjectAdded -= GubitakTloCollection_ObjectAdded;
            Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.ObjectRemoved -= GubitakTloCollection_ObjectRemoved;
            SelectedGubitakTloChanged -= FrmPrijenosToplinePrekoTla_SelectedGubitakTloChanged;
            this.FormSelected -= this.FrmPrijenosToplinePrekoTla_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;

            // Only the hooks are removed and the field is kept, so a later SubscribeEvents
            // attaches to the same entry again.
            if (_selectedGubitakTlo != null)
            {
                _selectedGubitakTlo.ProracunGubitkaChange -= SelectedGubitakTlo_ProracunGubitkaChange;
                _selectedGubitakTlo.ErrorsListChanged -= SelectedGubitakTlo_ErrorsListChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Public Properties

        public BindingSource GubitakTloCollectionBindingSource
        {
            get
            {
                return gubitakTloCollectionBindingSource;
            }
        }

        public Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric SelectedGubitakTlo
        {
            get
            {
                return _selectedGubitakTlo;
            }
            set
            {
                // Unhook the previous entry before replacing it, so only the selected entry's
                // recalculation and error events reach this form.
                if (_selectedGubitakTlo != value)
                {
                    if (_selectedGubitakTlo != null)
                    {
                        _selectedGubitakTlo.ProracunGubitkaChange -= SelectedGubitakTlo_ProracunGubitkaChange;
                        _selectedGubitakTlo.ErrorsListChanged -= SelectedGubitakTlo_ErrorsListChanged;
                    }

                    _selectedGubitakTlo = value;

                    if (_selectedGubitakTlo != null)
                    {
                        _selectedGubitakTlo.ProracunGubitkaChange += SelectedGubitakTlo_ProracunGubitkaChange;
                        _selectedGubitakTlo.ErrorsListChanged += SelectedGubitakTlo_ErrorsListChanged;
                    }
                }

                // Raised even when the value is unchanged, so assigning the same entry again still
                // rebinds the properties and refills the monthly table.
                OnSelectedGubitakTloChanged();
            }
        }

        public ucTipGubitka UcTipGubitka
        {
            get
            {
                // Created on first access and then reused, so settings on the control survive
                // later selections.
                if (_ucTipGubitka == null)
                {
                    _ucTipGubitka = new ucTipGubitka();
                }
                return _ucTipGubitka;
            }
        }

        public ucVrstaToplinskogMosta UcVrstaToplinskogMosta
        {
            get
            {
                if (_ucVrstaToplinskogMosta == null)
                {
                    _ucVrstaToplinskogMosta = new ucVrstaToplinskogMosta();
                    // Subscribed once, when the control is created, so the handler is never
                    // attached twice.
                    _ucVrstaToplinskogMosta.VrstaToplinskogMostaChanged += UcVrstaToplinskogMosta_VrstaToplinskogMostaChanged;
                }
                return _ucVrstaToplinskogMosta;
            }
        }

        #endregion Public Properties

        #region Private Methods

        private void GubitakTloCollection_ObjectAdded(object sender, EventArgs e)
        {
            // A hidden form skips the refresh and catches up in VisibleChanged, which reloads the
            // list when the form is shown.
            if (this.Visible)
            {
                // Layout is suspended so that the rebind, the move and the icon repaint show up as
                // a single grid update.
                dgvGubiciTlo.SuspendLayout();
                // refresh kako bi se azurirali Indexi
                List<Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric> lst = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(Basics.SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
                // A fresh list from GetListByZone replaces the old one so row indexes match the
                // collection again.
                GubitakTloCollectionBindingSource.DataSource = lst;
                // preusmjeruj krug na novi dodani
                GubitakTloCollectionBindingSource.MoveLast();
                // Obojaj ikone u last komponenti
                PaintDgvCells();

                dgvGubiciTlo.ResumeLayout();
            }
        }

        private void GubitakTloCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                dgvGubiciTlo.SuspendLayout();
                // refresh kako bi se azurirali Indexi
                List<Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric> lst = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(Basics.SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
                // No move is made here, so the selection follows whatever Current the binding
                // source settles on after the rebind.
                GubitakTloCollectionBindingSource.DataSource = lst;
                // Obojaj ikone u last komponenti
                PaintDgvCells();

                dgvGubiciTlo.ResumeLayout();
            }
        }

        private void frmPrijenosToplinePrekoTla_Load(object sender, EventArgs e)
        {
            // If ActiveZona is not a Zona, the as cast passes null to GetListByZone.
            GubitakTloCollectionBindingSource.DataSource = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(Basics.SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
        }

        private void dgvGubiciTlo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Selection is ignored while the application reports the Loading state.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                // FullRowSelect with MultiSelect off leaves at most one selected row, so index 0
                // is that row.
                if (this.dgvGubiciTlo.SelectedRows.Count > 0)
                {
                    this.SelectedGubitakTlo = this.dgvGubiciTlo.SelectedRows[0].DataBoundItem as Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric;
                }
            }
        }

        private void dgvGubiciTlo_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                // Selection changed se odvija i kod promjene UIja formaElement, u tom slučaju ne treba promjeniti selected toplinu mostu
                if (this.SelectedGubitakTlo != GubitakTloCollectionBindingSource.Current as Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric)
                {
                    // The comparison above matters because the setter raises the event even for
                    // the same value; without it, every selection change would rebind and refill.
                    this.SelectedGubitakTlo = GubitakTloCollectionBindingSource.Current as Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric;
                }
            }
        }

        private void FrmPrijenosToplinePrekoTla_SelectedGubitakTloChanged(object sender, EventArgs e)
        {
            // Bind selectedGubitakTlo properties
            this.Properties = SelectedGubitakTlo;

            if (SelectedGubitakTlo != null)
            {
                SelectedGubitakTlo.RefreshPropertiesReadOnlyAttribute();
                // Read-only flags are refreshed before the properties view is notified, so that
                // view sees the flags for the new entry.
                ui.OnPropertiesChanged();
            }

            // This runs even for a null selection, so clearing the selection also empties the
            // month table.
            FillDgvTemperature();

            // The first access creates each user control, which is then kept for the form's
            // lifetime.
            UcTipGubitka.SelectedGubitakTlo = this.SelectedGubitakTlo;
            UcVrstaToplinskogMosta.SelectedGubitakTlo = this.SelectedGubitakTlo;
        }

        private void frmPrijenosToplinePrekoTla_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // Showing the form always reloads, so changes made while hidden appear here.
                GubitakTloCollectionBindingSource.DataSource = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(Basics.SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
                // After rebinding, the selection follows the binding's current item, which is null
                // when the zone has no entries.
                SelectedGubitakTlo = GubitakTloCollectionBindingSource.Current as Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric;
                PaintDgvCells();
                FillDgvTemperature();
            }

            // Raised both when the form is shown and when it is hidden.
            SharedEvents.OnPrijenosToplinePrekoTlaFormsVisibleChange(this, null);
        }

        private void SelectedGubitakTlo_ProracunGubitkaChange(object sender, EventArgs e)
        {
            // Redraws the grid so the recalculated values of the selected row appear.
            this.dgvGubiciTlo.Refresh();
            // The month table is refilled because its values come from the entry that was just
            // recalculated.
            FillDgvTemperature();
        }

        private void SelectedGubitakTlo_ErrorsListChanged(object sender, EventArgs e)
        {
            // A change in the error list only alters the icon column, so no rebind is needed.
            PaintDgvCells();
        }

        private void FrmPrijenosToplinePrekoTla_FormSelected(object sender, EventArgs e)
        {
            // Only Properties is rebound when the form is selected; the grid and the table stay as
            // they are.
            this.Properties = SelectedGubitakTlo;
        }

        private void UcVrstaToplinskogMosta_VrstaToplinskogMostaChanged(object sender, System.EventArgs e)
        {
            // This needs a non-null selection and args of type UcVrstaToplinskogMostaEventArgs;
            // otherwise it throws a NullReferenceException.
            SelectedGubitakTlo.ToplinskiMostSlika = (e as UcVrstaToplinskogMostaEventArgs).VrstaToplinskogMosta;
            dgvGubiciTlo.Refresh();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // Special case, ako postoje razlicite aktivne zone, treba očistiti prikaz
                SelectedGubitakTlo = null;
                GubitakTloCollectionBindingSource.DataSource = Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection.Instance.GetListByZone(Basics.SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
                PaintDgvCells();
                FillDgvTemperature();
            }
        }

        /// <summary>
        /// Indexes must follow the column order set in InitializeComponent: six columns in
        /// dgvGubiciTlo and five in dgvTemperature. A missing column throws here.
        /// </summary>
        private void SetMaxWidth()
        {
            // Each Tag gets a number by position: 60 for the id column, 300 each for type and
            // floor, 160 each for U and Hg, and 40 for the icon column.
            dgvGubiciTlo.Columns[0].Tag = 60;
            dgvGubiciTlo.Columns[1].Tag = 300;
            dgvGubiciTlo.Columns[2].Tag = 300;
            dgvGubiciTlo.Columns[3].Tag = 160;
            dgvGubiciTlo.Columns[4].Tag = 160;
            dgvGubiciTlo.Columns[5].Tag = 40;

            // All five month-table columns get the same value of 210.
            dgvTemperature.Columns[0].Tag = 210;
            dgvTemperature.Columns[1].Tag = 210;
            dgvTemperature.Columns[2].Tag = 210;
            dgvTemperature.Columns[3].Tag = 210;
            dgvTemperature.Columns[4].Tag = 210;
        }

        /// <summary>
        /// The Zadovoljava column has no DataPropertyName, so its images are set by hand and
        /// disappear when the DataSource is replaced. Every rebind is therefore followed by this
        /// call.
        /// </summary>
        private void PaintDgvCells()
        {
            // Under Mono the grid maps its columns to the item properties only when it binds, and
            // a replaced list of derived items has another property order, so it binds again here.
            dgvGubiciTlo.BindingContext = new BindingContext();
            System.Drawing.Image img;
            // assign found image to the Ikona cell
            foreach (DataGridViewRow row in dgvGubiciTlo.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // The column is found by Name, so renaming it silently stops the icons.
                    if (cell.OwningColumn.Name == ("Zadovoljava"))
                    {
                        // Every bound row must hold a GubitakTloGeneric; a row with another item
                        // type throws here.
                        img = (row.DataBoundItem as Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric).ErrorList.HighestErrorImage;
                        cell.Value = img;
                    }
                }
            }
        }

        /// <summary>
        /// Clears first, so a null selection leaves the table empty. GetToplinskiTokPodaci must
        /// return at least 12 rows, each in the Theta_int_m, Theta_e_m, Fim, HgmH, HgmC column
        /// order.
        /// </summary>
        private void FillDgvTemperature()
        {
            dgvTemperature.Rows.Clear();

            if (SelectedGubitakTlo != null)
            {
                string[][] podaci = SelectedGubitakTlo.GetToplinskiTokPodaci();
                string[] data = null;

                dgvTemperature.Rows.Clear();
                // There is always one row per month. The header is GetRomanNumeral(i + 1), so i =
                // 0 gives 1 and i = 11 gives 12.
                for (int i = 0; i < 12; i++)
                {
                    data = podaci[i];
                    // The array's elements fill the row's cells in column order.
                    dgvTemperature.Rows.Add(data);
                    dgvTemperature.Rows[i].HeaderCell.Value = SharedGlobals.GetRomanNumeral(i + 1);
                }
            }
        }

        #endregion Private Methods

        #region Event Invocators

        /// <summary>
        /// This is public, so code outside the setter can also make every open instance rebind its
        /// own selection.
        /// </summary>
        public void OnSelectedGubitakTloChanged()
        {
            // Nothing is raised while the application is closing.
            if (SelectedGubitakTloChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                // Event invocation
                SelectedGubitakTloChanged(null, null);
            }
        }

        #endregion Event Invocators

        #region FormCode

        /// <summary>
        /// The binding source is created with this container, so disposing it in Dispose also
        /// disposes the binding source.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPodaci;
        private SharedUI.comDataGridView dgvGubiciTlo;
        /// <summary>
        /// The design-time DataSource is the collection type. At run time it is always replaced by
        /// a List from GetListByZone.
        /// </summary>
        private System.Windows.Forms.BindingSource gubitakTloCollectionBindingSource;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridView dgvTemperature;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_int_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Theta_e_m;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fim;
        private System.Windows.Forms.DataGridViewTextBoxColumn HgmH;
        private System.Windows.Forms.DataGridViewTextBoxColumn HgmC;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strPodDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strHgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn Zadovoljava;

        /// <summary>
        /// AutoGenerateColumns is off, so dgvGubiciTlo shows only its six columns here. Five of
        /// them bind by DataPropertyName to Id, strTip, strPod, strU and strHg.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvGubiciTlo = new SharedUI.comDataGridView();
            this.Zadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgvTemperature = new System.Windows.Forms.DataGridView();
            this.Theta_int_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Theta_e_m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HgmH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HgmC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strPodDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strHgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gubitakTloCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciTlo)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gubitakTloCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(558, 449);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(477, 449);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(396, 449);
            // 
            // lblPodaci
            // 
            this.lblPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(6, 10);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(150, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Prijenos topline prema tlu";
            // 
            // dgvGubiciTlo
            // 
            this.dgvGubiciTlo.AllowUserToAddRows = false;
            this.dgvGubiciTlo.AllowUserToDeleteRows = false;
            this.dgvGubiciTlo.AllowUserToResizeRows = false;
            this.dgvGubiciTlo.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvGubiciTlo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGubiciTlo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGubiciTlo.AutoGenerateColumns = false;
            this.dgvGubiciTlo.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvGubiciTlo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGubiciTlo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strTipDataGridViewTextBoxColumn,
            this.strPodDataGridViewTextBoxColumn,
            this.strUDataGridViewTextBoxColumn,
            this.strHgDataGridViewTextBoxColumn,
            this.Zadovoljava});
            this.dgvGubiciTlo.DataSource = this.gubitakTloCollectionBindingSource;
            this.dgvGubiciTlo.EmptyMessage = "Za aktivnu zonu nema definiranih gubitaka preko tla.";
            this.dgvGubiciTlo.EnableHeadersVisualStyles = false;
            this.dgvGubiciTlo.Location = new System.Drawing.Point(9, 28);
            this.dgvGubiciTlo.Margin = new System.Windows.Forms.Padding(0);
            this.dgvGubiciTlo.MultiSelect = false;
            this.dgvGubiciTlo.Name = "dgvGubiciTlo";
            this.dgvGubiciTlo.ReadOnly = true;
            this.dgvGubiciTlo.RowHeadersVisible = false;
            this.dgvGubiciTlo.RowTemplate.Height = 18;
            this.dgvGubiciTlo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGubiciTlo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGubiciTlo.Size = new System.Drawing.Size(610, 164);
            this.dgvGubiciTlo.TabIndex = 124;
            this.dgvGubiciTlo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGubiciTlo_CellClick);
            this.dgvGubiciTlo.SelectionChanged += new System.EventHandler(this.dgvGubiciTlo_SelectionChanged);
            // 
            // Zadovoljava
            // 
            this.Zadovoljava.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Zadovoljava.FillWeight = 40F;
            this.Zadovoljava.HeaderText = "";
            this.Zadovoljava.MinimumWidth = 20;
            this.Zadovoljava.Name = "Zadovoljava";
            this.Zadovoljava.ReadOnly = true;
            this.Zadovoljava.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Zadovoljava.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Zadovoljava.Width = 40;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.lblPodaci);
            this.splitContainer1.Panel1.Controls.Add(this.dgvGubiciTlo);
            this.splitContainer1.Panel1MinSize = 150;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.lblHeader);
            this.splitContainer1.Panel2.Controls.Add(this.dgvTemperature);
            this.splitContainer1.Panel2MinSize = 150;
            this.splitContainer1.Size = new System.Drawing.Size(628, 508);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.TabIndex = 125;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Location = new System.Drawing.Point(22, 7);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(41, 13);
            this.lblHeader.TabIndex = 126;
            this.lblHeader.Tag = "";
            this.lblHeader.Text = "Mjesec";
            // 
            // dgvTemperature
            // 
            this.dgvTemperature.AllowUserToAddRows = false;
            this.dgvTemperature.AllowUserToDeleteRows = false;
            this.dgvTemperature.AllowUserToResizeColumns = false;
            this.dgvTemperature.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvTemperature.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTemperature.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvTemperature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTemperature.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTemperature.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTemperature.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Theta_int_m,
            this.Theta_e_m,
            this.Fim,
            this.HgmH,
            this.HgmC});
            this.dgvTemperature.EnableHeadersVisualStyles = false;
            this.dgvTemperature.Location = new System.Drawing.Point(9, 4);
            this.dgvTemperature.MultiSelect = false;
            this.dgvTemperature.Name = "dgvTemperature";
            this.dgvTemperature.RowHeadersWidth = 80;
            this.dgvTemperature.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvTemperature.RowTemplate.Height = 18;
            this.dgvTemperature.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTemperature.Size = new System.Drawing.Size(610, 268);
            this.dgvTemperature.TabIndex = 125;
            // 
            // Theta_int_m
            // 
            this.Theta_int_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_int_m.DefaultCellStyle = dataGridViewCellStyle4;
            this.Theta_int_m.HeaderText = "θ<sub>int,m</sub> [°C]";
            this.Theta_int_m.MinimumWidth = 70;
            this.Theta_int_m.Name = "Theta_int_m";
            this.Theta_int_m.ReadOnly = true;
            this.Theta_int_m.ToolTipText = "Unutarnja postavna temperatura za proračunski mjesec [°C].";
            // 
            // Theta_e_m
            // 
            this.Theta_e_m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Theta_e_m.DefaultCellStyle = dataGridViewCellStyle5;
            this.Theta_e_m.HeaderText = "θ<sub>e,m</sub> [°C]";
            this.Theta_e_m.MinimumWidth = 70;
            this.Theta_e_m.Name = "Theta_e_m";
            this.Theta_e_m.ReadOnly = true;
            this.Theta_e_m.ToolTipText = "Srednja vanjska temperatura za proračunski mjesec [°C].";
            // 
            // Fim
            // 
            this.Fim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fim.DefaultCellStyle = dataGridViewCellStyle6;
            this.Fim.FillWeight = 70F;
            this.Fim.HeaderText = "Φ<sub>m</sub> [W]";
            this.Fim.MinimumWidth = 70;
            this.Fim.Name = "Fim";
            this.Fim.ReadOnly = true;
            this.Fim.ToolTipText = "Toplinski tok izmjene topline s tlom za proračunski mjesec [W]";
            // 
            // HgmH
            // 
            this.HgmH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HgmH.HeaderText = "H<sub>g,m,H</sub> [W/K]";
            this.HgmH.MinimumWidth = 70;
            this.HgmH.Name = "HgmH";
            this.HgmH.ReadOnly = true;
            this.HgmH.ToolTipText = "Koeficijent transmisijske izmjene topline prema tlu za proračunski mjesec za proračun grijanja [W/K]";
            // 
            // HgmC
            // 
            this.HgmC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HgmC.HeaderText = "H<sub>g,m,C</sub> [W/K]";
            this.HgmC.MinimumWidth = 70;
            this.HgmC.Name = "HgmC";
            this.HgmC.ReadOnly = true;
            this.HgmC.ToolTipText = "Koeficijent transmisijske izmjene topline prema tlu za proračunski mjesec za proračun hlađenja [W/K]";
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.FillWeight = 60F;
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 40;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strTipDataGridViewTextBoxColumn
            // 
            this.strTipDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strTipDataGridViewTextBoxColumn.DataPropertyName = "strTip";
            this.strTipDataGridViewTextBoxColumn.FillWeight = 150F;
            this.strTipDataGridViewTextBoxColumn.HeaderText = "Tip gubitka";
            this.strTipDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.strTipDataGridViewTextBoxColumn.Name = "strTipDataGridViewTextBoxColumn";
            this.strTipDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strPodDataGridViewTextBoxColumn
            // 
            this.strPodDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strPodDataGridViewTextBoxColumn.DataPropertyName = "strPod";
            this.strPodDataGridViewTextBoxColumn.FillWeight = 150F;
            this.strPodDataGridViewTextBoxColumn.HeaderText = "Pod";
            this.strPodDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.strPodDataGridViewTextBoxColumn.Name = "strPodDataGridViewTextBoxColumn";
            this.strPodDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strUDataGridViewTextBoxColumn
            // 
            this.strUDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strUDataGridViewTextBoxColumn.DataPropertyName = "strU";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.strUDataGridViewTextBoxColumn.FillWeight = 80F;
            this.strUDataGridViewTextBoxColumn.HeaderText = "U";
            this.strUDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.strUDataGridViewTextBoxColumn.Name = "strUDataGridViewTextBoxColumn";
            this.strUDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strHgDataGridViewTextBoxColumn
            // 
            this.strHgDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strHgDataGridViewTextBoxColumn.DataPropertyName = "strHg";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strHgDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.strHgDataGridViewTextBoxColumn.FillWeight = 80F;
            this.strHgDataGridViewTextBoxColumn.HeaderText = "Hg";
            this.strHgDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.strHgDataGridViewTextBoxColumn.Name = "strHgDataGridViewTextBoxColumn";
            this.strHgDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // gubitakTloCollectionBindingSource
            // 
            this.gubitakTloCollectionBindingSource.DataSource = typeof(Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection);
            // 
            // frmPrijenosToplinePrekoTla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 275);
            this.ClientSize = new System.Drawing.Size(628, 508);
            this.Controls.Add(this.splitContainer1);
            this.HelpKeyword = "PrijenosToplinePremaTlu";
            this.HelpKeywordLink = "prijenos-topline-prema-tlu.html";
            this.Name = "frmPrijenosToplinePrekoTla";
            this.Text = "Prijenos topline prema tlu";
            this.Load += new System.EventHandler(this.frmPrijenosToplinePrekoTla_Load);
            this.VisibleChanged += new System.EventHandler(this.frmPrijenosToplinePrekoTla_VisibleChanged);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciTlo)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gubitakTloCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion FormCode
    }
}
