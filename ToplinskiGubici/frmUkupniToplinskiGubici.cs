/*
 * Shows the active zone's heat-loss object as a read-only monthly grid. Each row is built from the
 * object's DataTable with values formatted to two decimals, heating-season months get a coloured
 * background, and an annual-total row is appended. The grid is rebuilt on load, when the form
 * becomes visible or is selected, on active-zone change and on recalculation. SubscribeEvents and
 * UnSubscribeEvents attach and detach the same handlers in matching pairs.
 */
using BasicLibrary;
using Basics;
using Proracuni.ToplinskiGubici;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToplinskiGubici
{
    [EnergetskiCertifikatVisible(true)]
    [GlavniProjektVisible(true)]
    public partial class frmUkupniToplinskiGubici : CommonFormElements
    {
        public frmUkupniToplinskiGubici(uiToplinskiGubici uiToplinskiGubici)
        {
            formSetUp(uiToplinskiGubici);
        }

        /// <summary>
        /// formIndex and formCount are assigned before formSetUp, so they are already set when the
        /// Load handler runs inside it.
        /// </summary>
        public frmUkupniToplinskiGubici(uiToplinskiGubici uiToplinskiGubici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiToplinskiGubici);
        }

        /// <summary>
        /// InitializeComponent wires the Load handler, so the explicit OnLoad(null) that follows it
        /// runs frmUkupniToplinskiGubici_Load during construction; ui is assigned first because
        /// later handlers use it.
        /// </summary>
        private void formSetUp(uiToplinskiGubici uiToplinskiGubici)
        {
            ui = uiToplinskiGubici;
            ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
            FormSelected += FrmUkupniToplinskiGubici_FormSelected;
            SelectedToplinskiGubitakChanged += FrmUkupniToplinskiGubici_SelectedToplinskiGubitakChanged;
            ToplinskiGubitakCollection.ProracunChanged += ToplinskiGubitakCollection_ProracunChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
            FormSelected -= FrmUkupniToplinskiGubici_FormSelected;
            SelectedToplinskiGubitakChanged -= FrmUkupniToplinskiGubici_SelectedToplinskiGubitakChanged;
            ToplinskiGubitakCollection.ProracunChanged -= ToplinskiGubitakCollection_ProracunChanged;
        }

        /// <summary>
        /// Looked up again on every access from the current active zone rather than cached, so it
        /// follows zone switches but may return null when the zone has no object.
        /// </summary>
        public ToplinskiGubitak SelectedToplinskiGubitak => ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);

        /// <summary>
        /// Rebuilds the grid from scratch. When there is no selected object the grid is left empty,
        /// but control text is still enriched.
        /// </summary>
        private void OsvjeziMjesecneGubitke()
        {
            dgvMjesecniGubici.Rows.Clear();
            if (SelectedToplinskiGubitak != null)
            {
                System.Data.DataTable dtbl = SelectedToplinskiGubitak.GetMjesecniGubici();
                double qgsum = 0;
                string[] row = new string[8];

                int i = 0;
                // The season start and end Ids are reduced by one so they compare directly with
                // the zero-based row counter i.
                var indexPocetakSezone = SelectedToplinskiGubitak.OdrediPocetakSezoneGrijanja().Id - 1;
                var indexKrajSezone = SelectedToplinskiGubitak.OdrediKrajSezoneGrijanja().Id - 1;

                foreach (System.Data.DataRow item in dtbl.Rows)
                {
                    row[0] = item[0].ToString();
                    row[1] = string.Format("{0:0.00}", Convert.ToDouble(item[1]));
                    row[2] = string.Format("{0:0.00}", Convert.ToDouble(item[2]));
                    row[3] = string.Format("{0:0.00}", Convert.ToDouble(item[3]));
                    row[4] = string.Format("{0:0.00}", Convert.ToDouble(item[4]));
                    row[5] = string.Format("{0:0.00}", Convert.ToDouble(item[5]));
                    row[6] = string.Format("{0:0.00}", Convert.ToDouble(item[6]));
                    row[7] = string.Format("{0:0.00}", Convert.ToDouble(item[7]));
                    qgsum += Convert.ToDouble(item[7]);

                    dgvMjesecniGubici.Rows.Add(row);

                    // Covers a season within one run of rows and one that wraps past the last row.
                    // Start 2, end 5 paints rows 2 to 5. Start 9, end 4 paints rows 0 to 4 and 9
                    // onward. Equal start and end match neither branch, so no row is painted.
                    if((i >= indexPocetakSezone && i <= indexKrajSezone && indexPocetakSezone < indexKrajSezone) ||
                        indexKrajSezone < indexPocetakSezone && (i <= indexKrajSezone || i >= indexPocetakSezone))
                    {
                        DataGridViewCellPainter.PainDataGridViewRowCellBackground(
                            dgvMjesecniGubici.Rows[dgvMjesecniGubici.Rows.Count - 1],
                            Color.LightSalmon);
                    }

                    i++;
                }



                // The annual row puts its label in the sixth column and takes both totals from the
                // object's preformatted strings, not from the per-row values.
                dgvMjesecniGubici.Rows.Add(
                    new string[]{
                        "",
                        "",
                        "",
                        "",
                        "",
                        "Godišnji gubici",
                       SelectedToplinskiGubitak.StrGodisnjiGubitak,
                       SelectedToplinskiGubitak.StrGodisnjiGubitakC
                    });
                // Clears the selection so the freshly filled grid shows no highlighted row.
                dgvMjesecniGubici.ClearSelection();
            }

            ControlTextEnricher.Instance.EnrichControlsText(this);
        }

        /// <summary>
        /// The shared visibility notification is raised on every change, whether the form is being
        /// shown or hidden.
        /// </summary>
        private void frmUkupniToplinskiGubici_VisibleChanged(object sender, EventArgs e)
        {
            dgvMjesecniGubici.ClearSelection();
            if (Visible)
            {
                Properties = SelectedToplinskiGubitak;
                OsvjeziMjesecneGubitke();
            }
            SharedEvents.OnToplinskiGubiciFormsVisibleChange(this, null);
        }

        private void FrmUkupniToplinskiGubici_FormSelected(object sender, EventArgs e)
        {
            SelectedToplinskiGubitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiGubitak;
            OsvjeziMjesecneGubitke();
            ui.OnPropertiesChanged();
        }

        /// <summary>
        /// Refreshes only while this form is the current one; a hidden form is refreshed later
        /// through VisibleChanged or FormSelected.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                SelectedToplinskiGubitak.HandlePropertiesVisibility();
                Properties = SelectedToplinskiGubitak;
                OsvjeziMjesecneGubitke();
            }
        }

        private void frmUkupniToplinskiGubici_Load(object sender, EventArgs e)
        {
            SelectedToplinskiGubitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiGubitak;
            OsvjeziMjesecneGubitke();
        }

        /// <summary>
        /// Updates the properties panel only; the grid is not rebuilt here.
        /// </summary>
        private void FrmUkupniToplinskiGubici_SelectedToplinskiGubitakChanged(object sender, EventArgs e)
        {
            SelectedToplinskiGubitak.HandlePropertiesVisibility();
            Properties = SelectedToplinskiGubitak;
            ui.OnPropertiesChanged();
        }

        /// <summary>
        /// Rebuilds the grid after any recalculation, whether or not the form is visible.
        /// </summary>
        private void ToplinskiGubitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            OsvjeziMjesecneGubitke();
        }

        public event EventHandler SelectedToplinskiGubitakChanged;
        /// <summary>
        /// Raising is suppressed while the application state is Deserializing, so loading does not
        /// trigger property refreshes.
        /// </summary>
        private void OnSelectedToplinskiGubitakChanged()
        {
            if (SelectedToplinskiGubitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
            {
                SelectedToplinskiGubitakChanged(this, null);
            }
        }
    }
}
