/*
 * Shows the window templates from the PredlozakOtvorCollection singleton in a read-only grid,
 * through a BindingSource, and keeps SelectedPredlozakOtvor in step with the grid's current row.
 * Grid selection, cell clicks and the form becoming visible set that property, which raises a
 * static event. This form's own handler for that event copies the template into Properties. Add
 * and remove events from the collection rebind the list while the form is visible. Grid-driven
 * selection is ignored while SharedGlobals reports the Setup form state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;


namespace Otvori
{
    public class frmOdabirPredloska : BasicLibrary.CommonFormElements
    {
        public frmOdabirPredloska(uiDeklariraniOtvori uiDeklariraniOtvori)
        {
            formSetUp(uiDeklariraniOtvori);
        }

        /// <summary>
        /// The index and count are stored before formSetUp, so they are already assigned when the
        /// base setup runs.
        /// </summary>
        public frmOdabirPredloska(uiDeklariraniOtvori uiDeklariraniOtvori, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiDeklariraniOtvori);
        }

        private void formSetUp(uiDeklariraniOtvori uiDeklariraniOtvori)
        {
            // The controls must exist before Set_BaseAndEvents receives the form, and before the
            // grid and column calls below use them.
            this.InitializeComponent();

            //postavi interface i formu
            this.Set_BaseAndEvents(uiDeklariraniOtvori, this, null);

            //Ovo mora biti na kraju
            this.dgvOdabirOtvora.ClearSelection();
            // Calling OnLoad raises Load directly, so frmOdabirPredloska_Load clears the selection
            // and binds the list before any column is touched.
            this.OnLoad(null);

            SetMaxWidth();
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // The event is static, so this adds the handler to a list shared by every instance.
            // Each subscribed form reacts when any instance changes its selection.
            SelectedPredlozakOtvorChanged += this.frmOdabirPredloska_SelectedPredlozakOtvorChange;
            this.FormSelected += new EventHandler(this.frmOdabirPredloska_FormSelected);
            Proracuni.Otvori.PredlozakOtvorCollection.Instance.ObjectAdded += new EventHandler(this.PredlozakOtvorCollection_ObjectAdded);
            Proracuni.Otvori.PredlozakOtvorCollection.Instance.ObjectRemoved += new EventHandler(this.PredlozakOtvorCollection_ObjectRemoved);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            // Removing works with a new delegate because delegate equality compares the target and
            // method, not the delegate instance.
            SelectedPredlozakOtvorChanged -= this.frmOdabirPredloska_SelectedPredlozakOtvorChange;
            this.FormSelected -= new EventHandler(this.frmOdabirPredloska_FormSelected);
            Proracuni.Otvori.PredlozakOtvorCollection.Instance.ObjectAdded -= new EventHandler(this.PredlozakOtvorCollection_ObjectAdded);
            Proracuni.Otvori.PredlozakOtvorCollection.Instance.ObjectRemoved -= new EventHandler(this.PredlozakOtvorCollection_ObjectRemoved);
        }

        public BindingSource PredlozakOtvoriCollectionBindingSource
        {
            get
            {
                return predlozakOtvoriCollectionBindingSource;
            }
        }

        private Proracuni.Otvori.PredlozakOtvor _selectedPredlozakOtvor;
        public Proracuni.Otvori.PredlozakOtvor SelectedPredlozakOtvor
        {
            get { return _selectedPredlozakOtvor; }
            set
            {
                // This is a reference comparison. Assigning the same object, or null when the
                // value is already null, raises no event.
                if (_selectedPredlozakOtvor != value)
                {
                    _selectedPredlozakOtvor = value;
                    this.OnSelectedPredlozakOtvorChanged();
                }
            }
        }

        private void SetMaxWidth()
        { 
            // These indexes follow the column order in InitializeComponent, so the six Tag values
            // must move with the columns if they are reordered.
            this.dgvOdabirOtvora.Columns[0].Tag = 300;
            this.dgvOdabirOtvora.Columns[1].Tag = 350;
            this.dgvOdabirOtvora.Columns[2].Tag = 390;
            this.dgvOdabirOtvora.Columns[3].Tag = 120;
            this.dgvOdabirOtvora.Columns[4].Tag = 120;
            this.dgvOdabirOtvora.Columns[5].Tag = 120;
        }

        private void frmOdabirPredloska_Load(object sender, EventArgs e)
        {
            // Resetting to null first means a previously selected template clears Properties
            // through the change event before the list is rebound.
            this.SelectedPredlozakOtvor = null;

            this.PredlozakOtvoriCollectionBindingSource.DataSource =
                Proracuni.Otvori.PredlozakOtvorCollection.Instance.GetList();
        }

        private void frmOdabirPredloska_FormSelected(object sender, EventArgs e)
        {
            if (this.SelectedPredlozakOtvor != null)
            {
                this.Properties = this.SelectedPredlozakOtvor;
            }
        }

        private void frmOdabirPredloska_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // The list is fetched again each time the form is shown. With an empty list
                // Current is null, so the selection and Properties are cleared.
                this.PredlozakOtvoriCollectionBindingSource.DataSource =
                    Proracuni.Otvori.PredlozakOtvorCollection.Instance.GetList();

                this.SelectedPredlozakOtvor =
                    this.PredlozakOtvoriCollectionBindingSource.Current as Proracuni.Otvori.PredlozakOtvor;
            }
        }

        private void dgvOdabirOtvora_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes caused by binding during Setup are ignored, so they do not
            // overwrite the chosen template.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Setup)
            {
                if (this.SelectedPredlozakOtvor !=
                    (this.PredlozakOtvoriCollectionBindingSource.Current as
                    Proracuni.Otvori.PredlozakOtvor))
                {
                    this.SelectedPredlozakOtvor =
                        this.PredlozakOtvoriCollectionBindingSource.Current as
                        Proracuni.Otvori.PredlozakOtvor;
                }
            }
        }

        private void dgvOdabirOtvora_CellClick(object sender,
            DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Setup)
            {
                // MultiSelect is off and FullRowSelect is on, so at most one row is selected, and
                // its DataBoundItem is the template behind it.
                if (this.dgvOdabirOtvora.SelectedRows.Count > 0)
                {
                    this.SelectedPredlozakOtvor =
                        this.dgvOdabirOtvora.SelectedRows[0].DataBoundItem as
                        Proracuni.Otvori.PredlozakOtvor;
                }
            }
        }

        private void frmOdabirPredloska_SelectedPredlozakOtvorChange(object sender,
            EventArgs e)
        {
            if (this.SelectedPredlozakOtvor != null)
            {
                this.Properties = this.SelectedPredlozakOtvor;
                // Only a non-null selection notifies the ui. Clearing the selection just resets
                // Properties.
                this.ui.OnPropertiesChanged();
            }
            else
            {
                this.Properties = null;
            }
        }

        private void PredlozakOtvorCollection_ObjectAdded(
            object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // Layout is suspended so rebinding and repositioning redraw the grid once.
                this.dgvOdabirOtvora.SuspendLayout();
                List<Proracuni.Otvori.PredlozakOtvor> predlozakOtvorList =
                    Proracuni.Otvori.PredlozakOtvorCollection.Instance.GetList();
                this.PredlozakOtvoriCollectionBindingSource.DataSource =
                    predlozakOtvorList;

                // After an add, the current position moves to the last item of the reloaded list
                // rather than staying on the first.
                this.PredlozakOtvoriCollectionBindingSource.MoveLast();
                this.dgvOdabirOtvora.ResumeLayout();
            }
        }

        private void PredlozakOtvorCollection_ObjectRemoved(
            object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                this.dgvOdabirOtvora.SuspendLayout();
                List<Proracuni.Otvori.PredlozakOtvor> predlozakOtvorList =
                    Proracuni.Otvori.PredlozakOtvorCollection.Instance.GetList();
                this.PredlozakOtvoriCollectionBindingSource.DataSource =
                    predlozakOtvorList;
                // No position move follows a removal, so Current is whatever the BindingSource
                // picks after the reset.
                this.dgvOdabirOtvora.ResumeLayout();
            }
        }

        #region "  frmOdabirPredloska_Resize  "

        private void frmOdabirPredloska_Resize(object sender, EventArgs e)
        {
            // The grid is resized only when this form is the current one, so hidden instances skip
            // the work.
            if (SharedUI.CommonFormElementsAbstract.CurrentForm is frmOdabirPredloska)
            {
                Basics.ResizeComponents.ResizeDataGridView(this.dgvOdabirOtvora, null, null, null);
            }
        }

        #endregion
        #region "  SelectedPredlozakOtvorChanged  "

        /// <summary>
        /// This backing field is static and holds handlers from all instances until
        /// UnSubscribeEvents removes them.
        /// </summary>
        private static EventHandler SelectedPredlozakOtvorChangedEvent;
        public static event EventHandler SelectedPredlozakOtvorChanged
        {
            add { SelectedPredlozakOtvorChangedEvent += value; }
            remove { SelectedPredlozakOtvorChangedEvent -= value; }
        }

        public void OnSelectedPredlozakOtvorChanged()
        {
            if (SelectedPredlozakOtvorChangedEvent != null)
            {
                // Raising is skipped while the application is unloading. Sender and args are null,
                // so handlers cannot tell which form raised the event and read their own
                // SelectedPredlozakOtvor.
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Unloading)
                {
                    SelectedPredlozakOtvorChangedEvent(null, null);
                }
            }
        }

        #endregion

        #region " GENERATED CODE "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.

        private System.ComponentModel.IContainer components;
        private SharedUI.comDataGridView dgvOdabirOtvora;
        private System.Windows.Forms.BindingSource predlozakOtvoriCollectionBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivOtvoraDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipOtvora;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipOstakljenja;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDeltaRKoef;
        private System.Windows.Forms.DataGridViewTextBoxColumn strVrstaNaprave;
        /// <summary>
        /// Despite its name, this column is bound to strUw and shows the Uw header.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipOtvoraDataGridViewTextBoxColumn;

        /// <summary>
        /// The BindingSource initially gets the collection type as its DataSource, which gives the
        /// grid a schema. The Load and visibility handlers then replace it with the actual list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvOdabirOtvora = new SharedUI.comDataGridView();
            this.nazivOtvoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipOtvora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipOstakljenja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDeltaRKoef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strVrstaNaprave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipOtvoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.predlozakOtvoriCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdabirOtvora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.predlozakOtvoriCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvOdabirOtvora
            // 
            this.dgvOdabirOtvora.AllowUserToAddRows = false;
            this.dgvOdabirOtvora.AllowUserToDeleteRows = false;
            this.dgvOdabirOtvora.AllowUserToResizeRows = false;
            this.dgvOdabirOtvora.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvOdabirOtvora.AutoGenerateColumns = false;
            this.dgvOdabirOtvora.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvOdabirOtvora.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOdabirOtvora.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazivOtvoraDataGridViewTextBoxColumn,
            this.strTipOtvora,
            this.strTipOstakljenja,
            this.strDeltaRKoef,
            this.strVrstaNaprave,
            this.strTipOtvoraDataGridViewTextBoxColumn});
            this.dgvOdabirOtvora.DataSource = this.predlozakOtvoriCollectionBindingSource;
            this.dgvOdabirOtvora.EmptyMessage = "Nema podataka!";
            this.dgvOdabirOtvora.EnableHeadersVisualStyles = false;
            this.dgvOdabirOtvora.Location = new System.Drawing.Point(9, 9);
            this.dgvOdabirOtvora.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOdabirOtvora.MultiSelect = false;
            this.dgvOdabirOtvora.Name = "dgvOdabirOtvora";
            this.dgvOdabirOtvora.ReadOnly = true;
            this.dgvOdabirOtvora.RowHeadersVisible = false;
            this.dgvOdabirOtvora.RowTemplate.Height = 18;
            this.dgvOdabirOtvora.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOdabirOtvora.Size = new System.Drawing.Size(608, 219);
            this.dgvOdabirOtvora.TabIndex = 117;
            this.dgvOdabirOtvora.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOdabirOtvora_CellClick);
            this.dgvOdabirOtvora.SelectionChanged += new System.EventHandler(this.dgvOdabirOtvora_SelectionChanged);
            // 
            // nazivOtvoraDataGridViewTextBoxColumn
            // 
            this.nazivOtvoraDataGridViewTextBoxColumn.DataPropertyName = "NazivOtvora";
            this.nazivOtvoraDataGridViewTextBoxColumn.HeaderText = "Naziv otvora";
            this.nazivOtvoraDataGridViewTextBoxColumn.Name = "nazivOtvoraDataGridViewTextBoxColumn";
            this.nazivOtvoraDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strTipOtvora
            // 
            this.strTipOtvora.DataPropertyName = "strTipOtvora";
            this.strTipOtvora.HeaderText = "Tip otvora";
            this.strTipOtvora.Name = "strTipOtvora";
            this.strTipOtvora.ReadOnly = true;
            this.strTipOtvora.Width = 120;
            // 
            // strTipOstakljenja
            // 
            this.strTipOstakljenja.DataPropertyName = "strTipOstakljenja";
            this.strTipOstakljenja.HeaderText = "Tip ostakljenja";
            this.strTipOstakljenja.Name = "strTipOstakljenja";
            this.strTipOstakljenja.ReadOnly = true;
            this.strTipOstakljenja.Width = 130;
            // 
            // strDeltaRKoef
            // 
            this.strDeltaRKoef.DataPropertyName = "strDeltaRKoef";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strDeltaRKoef.DefaultCellStyle = dataGridViewCellStyle3;
            this.strDeltaRKoef.HeaderText = "ΔR";
            this.strDeltaRKoef.Name = "strDeltaRKoef";
            this.strDeltaRKoef.ReadOnly = true;
            this.strDeltaRKoef.Width = 40;
            // 
            // strVrstaNaprave
            // 
            this.strVrstaNaprave.DataPropertyName = "strVrstaNaprave";
            this.strVrstaNaprave.HeaderText = "Vrsta naprave";
            this.strVrstaNaprave.Name = "strVrstaNaprave";
            this.strVrstaNaprave.ReadOnly = true;
            // 
            // strTipOtvoraDataGridViewTextBoxColumn
            // 
            this.strTipOtvoraDataGridViewTextBoxColumn.DataPropertyName = "strUw";
            this.strTipOtvoraDataGridViewTextBoxColumn.HeaderText = "Uw [W/m² K]";
            this.strTipOtvoraDataGridViewTextBoxColumn.Name = "strTipOtvoraDataGridViewTextBoxColumn";
            this.strTipOtvoraDataGridViewTextBoxColumn.ReadOnly = true;
            this.strTipOtvoraDataGridViewTextBoxColumn.Width = 80;
            // 
            // predlozakOtvoriCollectionBindingSource
            // 
            this.predlozakOtvoriCollectionBindingSource.DataSource = typeof(Proracuni.Otvori.PredlozakOtvorCollection);
            // 
            // frmOdabirPredloska
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 488);
            this.Controls.Add(this.dgvOdabirOtvora);
            this.HelpKeyword = "PredlosciOtvora";
            this.HelpKeywordLink = "predlosci-otvora.html";
            this.Name = "frmOdabirPredloska";
            this.Text = "Odabir predloška otvora";
            this.FormSelected += new System.EventHandler(this.frmOdabirPredloska_FormSelected);
            this.Load += new System.EventHandler(this.frmOdabirPredloska_Load);
            this.VisibleChanged += new System.EventHandler(this.frmOdabirPredloska_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmOdabirPredloska_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.dgvOdabirOtvora, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdabirOtvora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.predlozakOtvoriCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
