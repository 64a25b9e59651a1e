/*
 * Shows the active zone's monthly heat-gain values in an editable grid bound to
 * SelectedToplinskiDobitak.Mjeseci, with a one-row totals grid beneath it that IzracunajSume
 * rebuilds. The bound object is looked up from the active zone on every access. Its
 * KoeficijentChanged and NacinIzracunaStaklenikaChanged handlers are tracked through
 * subscribedDobitak, so a zone change can detach them from the old object and attach them to the
 * new one. Load, FormSelected and a zone change while this form is current each rebind the grid,
 * recompute totals, set the Qss column's read-only state and hand the object to the property grid.
 */
using System;
using BasicLibrary;
using Basics;
using Proracuni;
using Proracuni.ToplinskiDobici;
using Proracuni.Zone;
using SharedUI;

namespace ToplinskiDobici
{
    public partial class frmOstaliDobici : CommonFormElements
    {
        /// <summary>
        /// Only builds the controls: no events are wired, formIndex and formCount stay unset, and
        /// Properties is not assigned.
        /// </summary>
        public frmOstaliDobici(uiToplinskiDobici uiToplinskiDobici)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the one-argument constructor, this one also wires events through formSetUp and
        /// hands the zone's gain object to the property grid.
        /// </summary>
        public frmOstaliDobici(uiToplinskiDobici uiToplinskiDobici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;

            formSetUp(uiToplinskiDobici);
            SelectedToplinskiDobitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiDobitak;
        }

        private void formSetUp(uiToplinskiDobici uiToplinskiDobici)
        {
            InitializeComponent();
            Set_BaseAndEvents(uiToplinskiDobici, this, null);
            // OnLoad raises Load, so frmOstaliDobici_Load runs here during construction: the grid
            // is bound, totals are computed and column colours are set before the form is shown.
            OnLoad(null);
            // Must follow InitializeComponent, because it indexes columns 0 to 7 of both grids.
            SetMaxWidth();
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            SubscribeDobitakEvents();
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            UnSubscribeDobitakEvents();
        }

        /// <summary>
        /// Holds the object the handlers were attached to. After a zone change
        /// SelectedToplinskiDobitak already returns another object, so detaching through this field
        /// is the only way to remove the old handlers.
        /// </summary>
        private ToplinskiDobitak subscribedDobitak;

        private void SubscribeDobitakEvents()
        {
            subscribedDobitak = SelectedToplinskiDobitak;
            subscribedDobitak.Mjeseci.KoeficijentChanged += Mjeseci_KoeficijentChanged;
            subscribedDobitak.NacinIzracunaStaklenikaChanged += SelectedToplinskiDobitak_NacinIzracunaStaklenikaChanged;
        }

        private void UnSubscribeDobitakEvents()
        {
            // Null before the first subscribe and after an unsubscribe. Clearing it afterwards
            // makes a repeated unsubscribe a no-op.
            if (subscribedDobitak != null)
            {
                subscribedDobitak.Mjeseci.KoeficijentChanged -= Mjeseci_KoeficijentChanged;
                subscribedDobitak.NacinIzracunaStaklenikaChanged -= SelectedToplinskiDobitak_NacinIzracunaStaklenikaChanged;
            }
            subscribedDobitak = null;
        }

        public ToplinskiDobitak SelectedToplinskiDobitak
        {
            get
            {
                // Resolved anew on every access from the active zone, so after a zone change it
                // points to another object. Handlers subscribed in SubscribeEvents are moved to
                // the new object when the active zone changes.
                return ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);
            }
        }

        /// <summary>
        /// A coefficient change in any month can alter several columns, so totals are rebuilt and
        /// the month grid is repainted.
        /// </summary>
        private void Mjeseci_KoeficijentChanged(object sender, EventArgs e)
        {
            IzracunajSume();
            dgvMjeseci.Refresh();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            // Handlers are detached from the previous zone's object before being attached to the
            // new one, so no object keeps two subscriptions.
            UnSubscribeDobitakEvents();
            SubscribeDobitakEvents();
            // The visible refresh happens only when this form is current; otherwise FormSelected
            // performs the same steps when the form is chosen.
            if (CurrentForm == this)
            {
                SelectedToplinskiDobitak.RefreshPropertiesReadOnlyAttribute();
                SelectedToplinskiDobitak.HandlePropertiesVisibility();
                mjeseciBindingSource.DataSource = SelectedToplinskiDobitak.Mjeseci;
                dgvMjeseci.Refresh();
                IzracunajSume();
                HandleReadOnlyAttribute();
                Properties = SelectedToplinskiDobitak;
            }
        }

        private void dgvMjeseci_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                IzracunajSume();
            }
        }

        private void frmOstaliDobici_Load(object sender, EventArgs e)
        {
            mjeseciBindingSource.DataSource = SelectedToplinskiDobitak.Mjeseci;
            dgvMjeseci.Refresh();
            IzracunajSume();

            SelectedToplinskiDobitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiDobitak;
            // The category name must match the property grid's category text exactly for it to
            // expand.
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("05. Ostali dobici", null);

            // background color
            foreach (System.Windows.Forms.DataGridViewColumn column in dgvMjeseci.Columns)
            {
                // Colours are taken once, at load, from each column's ReadOnly flag as set in the
                // designer: Mj., Qgx and Sum get the locked colour.
                if (column.ReadOnly)
                {
                    column.DefaultCellStyle.BackColor = Settings.Instance.LockedColumnColor;
                }
                else
                {
                    column.DefaultCellStyle.BackColor = Settings.Instance.UnlockedColumnColor;
                }
            }
        }

        private void frmOstaliDobici_Resize(object sender, EventArgs e)
        {
            // Does nothing unless the current form is of this type.
            if (CurrentForm is frmOstaliDobici)
            {
                string[] headerText_Original = new string[] { "Mj.", "Qsz", "Qss", "Qsne", "Qspgd", "Qso", "Qgx", "Sum" };
                string[] headerText_Full = new string[] { "Mjesec", "Qsz [MJ]", "Qss [MJ]", "Qsne [MJ]", "Qspgd [MJ]", "Qso [MJ]", "Qgx [MJ]", "Suma [MJ]" };
                string[] headerText_Shortened = new string[] { "Mjesec", "Qsz [MJ]", "Qss [MJ]", "Qsne [MJ]", "Qspgd [MJ]", "Qso [MJ]", "Qgx [MJ]", "Ukupno mj. [MJ]" };

                // The returned table width is reused so the description panel lines up with the
                // grid. The totals grid is resized without header sets because its headers are
                // hidden.
                int table_width = ResizeComponents.ResizeDataGridView(dgvMjeseci, headerText_Original, headerText_Full, headerText_Shortened);
                ResizeComponents.ResizeDataGridView(dgvSume, null, null, null);

                panel1.Width = table_width;
            }
        }

        private void mjeseciBindingSource_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            IzracunajSume();
        }

        private void frmOstaliDobici_VisibleChanged(object sender, EventArgs e)
        {
            dgvSume.ClearSelection();
            HandleReadOnlyAttribute();
            SelectedToplinskiDobitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiDobitak;

            // saljemo dogadjan da su forme otvorene
            SharedEvents.OnToplinskiDobiciFormsVisibleChanged(this, null);
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("05. Ostali dobici", null);
        }

        private void frmOstaliDobici_FormSelected(object sender, EventArgs e)
        {
            SelectedToplinskiDobitak.HandlePropertiesVisibility();
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("05. Ostali dobici", null);
            SelectedToplinskiDobitak.RefreshPropertiesReadOnlyAttribute();
            mjeseciBindingSource.DataSource = SelectedToplinskiDobitak.Mjeseci;
            dgvMjeseci.Refresh();
            IzracunajSume();
            HandleReadOnlyAttribute();
            Properties = SelectedToplinskiDobitak;
        }

        private void SelectedToplinskiDobitak_NacinIzracunaStaklenikaChanged(object sender, EventArgs e)
        {
            // When hidden, nothing is done here; VisibleChanged reapplies the read-only state when
            // the form is shown again.
            if (Visible)
            {
                HandleReadOnlyAttribute();
                IzracunajSume();
            }
        }

        private void SetMaxWidth()
        {
            // The same value of 150 is stored in the Tag of every column of both grids.
            int maxCellWidth = 150;
            dgvSume.Columns[0].Tag = maxCellWidth;
            dgvSume.Columns[1].Tag = maxCellWidth;
            dgvSume.Columns[2].Tag = maxCellWidth;
            dgvSume.Columns[3].Tag = maxCellWidth;
            dgvSume.Columns[4].Tag = maxCellWidth;
            dgvSume.Columns[5].Tag = maxCellWidth;
            dgvSume.Columns[6].Tag = maxCellWidth;
            dgvSume.Columns[7].Tag = maxCellWidth;

            dgvMjeseci.Columns[0].Tag = maxCellWidth;
            dgvMjeseci.Columns[1].Tag = maxCellWidth;
            dgvMjeseci.Columns[2].Tag = maxCellWidth;
            dgvMjeseci.Columns[3].Tag = maxCellWidth;
            dgvMjeseci.Columns[4].Tag = maxCellWidth;
            dgvMjeseci.Columns[5].Tag = maxCellWidth;
            dgvMjeseci.Columns[6].Tag = maxCellWidth;
            dgvMjeseci.Columns[7].Tag = maxCellWidth;
        }

        private void IzracunajSume()
        {
            // Slot 0 stays unused because column 0 holds the label. For example, if two months
            // have Qsz 10.5 and 4.25, total[1] is 14.75 and the cell shows "14.75" in the current
            // culture's N2 format.
            float[] total = new float[8];
            foreach (DobitakMjesecniKoeficijenti item in SelectedToplinskiDobitak.Mjeseci)
            {
                total[1] += item.Qsz;
                total[2] += item.Qss;
                total[3] += item.Qsne;
                total[4] += item.Qspgd;
                total[5] += item.Qso;
                total[6] += item.Qgx;
                // Sum comes from parsing each row's text with the current culture, not from adding
                // the numeric fields, so a non-numeric strSum throws a FormatException.
                total[7] += float.Parse(item.strSum);
            }

            string[] newRow = new string[8];
            for (int i = 1; i < 8; i++)
            {
                newRow[i] = total[i].ToString("N2");
            }
            newRow[0] = "Ukupno: ";

            // Both branches leave exactly one totals row, because any existing row is cleared
            // before the new one is added.
            if (dgvSume.Rows.Count == 0)
            {
                dgvSume.Rows.Add(newRow);
            }
            else
            {
                dgvSume.Rows.Clear();
                dgvSume.Rows.Add(newRow);
            }
            // Stops the freshly added row from showing as selected.
            dgvSume.ClearSelection();
        }

        private void HandleReadOnlyAttribute()
        {
            // Column 2 is Qss. It is editable only when NacinIzracunaStaklenika equals Da; any
            // other value locks it.
            bool readOnly = !(SelectedToplinskiDobitak.NacinIzracunaStaklenika == (int)NacinIzracunaStaklenika.Da);
            dgvMjeseci.Columns[2].ReadOnly = readOnly;
            dgvMjeseci.Refresh();
        }
    }
}
