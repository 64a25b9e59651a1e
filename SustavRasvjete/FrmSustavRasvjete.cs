/*
 * Shows the lighting systems (Rasvjeta) of the active zone in a read-only grid and keeps one of
 * them selected as the object passed to Properties. Two update paths exist: ReloadData clears and
 * rebuilds every row from RasvjetaCollection, and RefreshData only rewrites cell values in the
 * rows already present. Showing or selecting the page, changing the active zone, or adding or
 * removing a collection item triggers a reload. A calculation change or a Logika property change
 * triggers a refresh. F9 recalculates the selected system.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni;
using Proracuni.Zone;
using Proracuni.SustaviRasvjete;
using SharedUI;

namespace SustavRasvjete
{
    public partial class FrmSustavRasvjete : CommonFormElements
    {
        private Rasvjeta _selectedRasvjeta;

        public Rasvjeta SelectedRasvjeta
        {
            get { return _selectedRasvjeta; }
            set
            {
                // Assigning the same reference does nothing, so LENI visibility and read-only
                // handling run only when the selection actually moves to a different object.
                if (_selectedRasvjeta != value)
                {
                    _selectedRasvjeta = value;
                    // A null selection, or one whose LENI is null, is stored without calling
                    // HandlePropertiesVisibilityAndReadOnly.
                    if (SelectedRasvjeta != null && SelectedRasvjeta.LENI != null)
                    {
                        SelectedRasvjeta.LENI.HandlePropertiesVisibilityAndReadOnly();
                    }
                }
            }
        }

        public FrmSustavRasvjete(uiRasvjeta uiRasvjeta)
        {
            formSetUp(uiRasvjeta);
        }

        public FrmSustavRasvjete(uiRasvjeta uiRasvjeta, int formIndex, int formCount)
        {
            // formIndex and formCount are set before formSetUp, so they already hold their values
            // when InitializeComponent and OnLoad run.
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiRasvjeta);
        }

        private void formSetUp(uiRasvjeta uiRasvjeta)
        {
            // ui and ChildForm are assigned before InitializeComponent and before the direct
            // OnLoad(null) call, so both are set by the time load logic runs during construction.
            this.ui = uiRasvjeta;
            this.ChildForm = this;

            InitializeComponent();

            OnLoad(null);
        }

        /// <summary>
        /// Made with inheritance in mind.
        /// This method will subscribe all neccassary events.
        /// Derived class has to call base.SubscribeEvents BEFORE subscribing to other events.
        /// </summary>
        override protected void SubscribeEvents()
        {
            base.SubscribeEvents();

            // VisibleChanged fires both when the page is shown and when it is hidden, so this
            // handler reloads the grid in both cases.
            VisibleChanged += new EventHandler(FrmSustavRasvjete_FormSelected);
            FormSelected += new EventHandler(FrmSustavRasvjete_FormSelected);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            RasvjetaCollection.Instance.ObjectAdded += new EventHandler(SustavRasvjeteCollection_CollectionChanged);
            RasvjetaCollection.Instance.ObjectRemoved += new EventHandler(SustavRasvjeteCollection_CollectionChanged);
            RasvjetaCollection.ProracunChanged += new EventHandler(SustavRasvjeteCollection_ProracunChanged);
            SharedEvents.GlobalKeyPressed += new KeyEventHandler(Events_GlobalKeyPressed);
            Logika.PropertyValueChanged += new SharedDelegates.PropertyValueChangedHandler(Logika_PropertyValueChanged);
        }


        /// <summary>
        /// Made with inheritance in mind.
        /// This method will unSubscribe all neccassary events.
        /// Derived class has to call base.UnSubscribeEvents BEFORE unSubscribing to other events.
        /// </summary>
        override protected void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            // Each handler added in SubscribeEvents is removed here. The singleton and static
            // events would otherwise keep a reference to this form and keep calling it.
            VisibleChanged -= FrmSustavRasvjete_FormSelected;
            FormSelected -= FrmSustavRasvjete_FormSelected;
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;            
            RasvjetaCollection.Instance.ObjectAdded -= SustavRasvjeteCollection_CollectionChanged;
            RasvjetaCollection.Instance.ObjectRemoved -= SustavRasvjeteCollection_CollectionChanged;
            RasvjetaCollection.ProracunChanged -= SustavRasvjeteCollection_ProracunChanged;
            SharedEvents.GlobalKeyPressed -= Events_GlobalKeyPressed;
            Logika.PropertyValueChanged -= Logika_PropertyValueChanged;
        }

        private void ReloadData()
        {
            // The rows are rebuilt from scratch. Each row's Tag holds its Rasvjeta, which
            // RefreshData and SelectionChanged use to map a row back to its object.
            dgvSustavRasvjete.Rows.Clear();

            Zona activeZone = SharedGlobals.Instance.ActiveZona as Zona;
            List<Rasvjeta> l = RasvjetaCollection.Instance.GetListBy(activeZone);

            DataGridViewRow newRow;

            foreach (Rasvjeta r in l)
            {
                newRow = new DataGridViewRow();
                newRow.Tag = r;

                // Seven cells are created, one for each designer column. Cell indices 0–6 must
                // follow the column order Id, Naziv, strA, strLENI_Vrijednost, W_t, strE_L,
                // strE_prim_L.
                for (int j = 0; j < 7; j++)
                {
                    newRow.Cells.Add(new DataGridViewTextBoxCell());
                }

                newRow.Cells[0].Value = r.Id;
                newRow.Cells[1].Value = r.Naziv;
                newRow.Cells[2].Value = r.strA;
                // Exactly one of columns 3 and 4 holds strLENI_Vrijednost and the other shows "-".
                // When SlozenaMetodaBool is true, column 3 shows "-" and column 4 (W_t) holds the
                // value. When it is false, the value goes to column 3.
                newRow.Cells[3].Value = r.LENI.SlozenaMetodaBool ? "-" : r.strLENI_Vrijednost;
                newRow.Cells[4].Value = r.LENI.SlozenaMetodaBool ? r.strLENI_Vrijednost : "-";
                newRow.Cells[5].Value = r.strE_L;
                newRow.Cells[6].Value = r.strE_prim_L;

                dgvSustavRasvjete.Rows.Add(newRow);
            }

            // An empty list clears the selection; otherwise the first system is selected.
            // Properties is reassigned on every reload, even when the selection object is
            // unchanged.
            if (l.Count == 0)
            {
                SelectedRasvjeta = null;
            }

            if (l.Count > 0)
            {
                SelectedRasvjeta = l[0];
            }

            Properties = SelectedRasvjeta;
        }

        private void RefreshData()
        {
            // Every row is assumed to have a Rasvjeta Tag, which holds as long as rows come only
            // from ReloadData. Values are updated in place, so the current selection and scroll
            // position are kept.
            foreach (DataGridViewRow r in dgvSustavRasvjete.Rows)
            {
                Rasvjeta s = r.Tag as Rasvjeta;

                r.Cells[0].Value = s.Id;
                r.Cells[1].Value = s.Naziv;
                r.Cells[2].Value = s.strA;
                r.Cells[3].Value = s.LENI.SlozenaMetodaBool ? "-" : s.strLENI_Vrijednost;
                r.Cells[4].Value = s.LENI.SlozenaMetodaBool ? s.strLENI_Vrijednost : "-";
                r.Cells[5].Value = s.strE_L;
                r.Cells[6].Value = s.strE_prim_L;
            }
        }

        private void FrmSustavRasvjete_FormSelected(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Only the page that is currently shown reloads. Other pages pick up the new zone
            // later, when they are selected or become visible.
            if (CommonFormElements.CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void dgvSustavRasvjete_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Import)
            {
                int rows = dgvSustavRasvjete.SelectedRows.Count;
            }
        }

        private void dgvSustavRasvjete_SelectionChanged(object sender, EventArgs e)
        {
            // During import, selection changes do not alter SelectedRasvjeta or Properties.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Import)
            {
                if (dgvSustavRasvjete.Rows.Count > 0 && dgvSustavRasvjete.SelectedRows.Count > 0)
                {
                    // The row's Tag is compared with the current selection by reference.
                    // Properties is reassigned only when a different system is selected.
                    if (dgvSustavRasvjete.SelectedRows[0].Tag as Rasvjeta != SelectedRasvjeta)
                    {
                        SelectedRasvjeta = dgvSustavRasvjete.SelectedRows[0].Tag as Rasvjeta;
                        Properties = SelectedRasvjeta;
                    }
                }
            }
        }

        private void SustavRasvjeteCollection_CollectionChanged(object sender, EventArgs e)
        {
            if (CommonFormElements.CurrentForm == this)
            {
                ReloadData();
            }
        }

        private void SustavRasvjeteCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CommonFormElements.CurrentForm == this)
            {
                RefreshData();
            }
        }

        private void Events_GlobalKeyPressed(object o, KeyEventArgs e)
        {
            if (CommonFormElements.CurrentForm == this)
            {
                // F9 is handled only while this page is current, and only when a system is
                // selected.
                if (e.KeyCode == Keys.F9 && SelectedRasvjeta != null)
                {
                    SelectedRasvjeta.AzurirajProracun();
                }
            }
        }

        private void Logika_PropertyValueChanged()
        {
            // Unlike the collection handlers, this refresh is not limited to the current page.
            RefreshData();
        }

        private void dgvSustavRasvjete_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ReloadData();
        }
    }
}
