/*
 * Fills a read-only grid, for the selected heat-loss object, from the DataTable that
 * GetGubiciSuceljeTable returns. The base form calls Osvjezi to do this. Both constructors end in
 * formSetUp, which must run InitializeComponent before OnLoad so that the grid exists when the
 * Load handler runs.
 */
using BasicLibrary;
using Basics;
using Proracuni.ToplinskiGubici;
using Proracuni.Zone;
using SharedUI;
using System;
using System.Windows.Forms;

namespace ToplinskiGubici
{
    [EnergetskiCertifikatVisible(false)]
    [GlavniProjektVisible(true)]
    public partial class frmOstaliToplinskiGubici : frmToplinskiGubiciTablica
    {
        public frmOstaliToplinskiGubici(uiToplinskiGubici uiToplinskiGubici)
        {
            formSetUp(uiToplinskiGubici);
        }

        public frmOstaliToplinskiGubici(uiToplinskiGubici uiToplinskiGubici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiToplinskiGubici);
        }

        private void formSetUp(uiToplinskiGubici uiToplinskiGubici)
        {
            ui = uiToplinskiGubici;
            ChildForm = this;
            InitializeComponent();
            // Form.OnLoad raises Load, so the Load handler wired in InitializeComponent runs here,
            // during construction.
            OnLoad(null);
        }

        /// <summary>
        /// Gubici kroz granice prema susjednim zonama po mjesecima [MJ], dva mjeseca u retku.
        /// </summary>
        protected override void Osvjezi()
        {
            // The grid is cleared first, so with no selected object it stays empty instead of
            // keeping the previous rows.
            dgvGubiciKrozGranice.Rows.Clear();
            if (SelectedToplinskiGubitak != null)
            {
                System.Data.DataTable dtbl = SelectedToplinskiGubitak.GetGubiciSuceljeTable();
                foreach (System.Data.DataRow item in dtbl.Rows)
                {
                    // Columns 0 and 2 are copied as text. Columns 1 and 3 must convert to double
                    // and are shown with two decimals in the current culture, so 1234.567 becomes
                    // 1234.57.
                    dgvGubiciKrozGranice.Rows.Add(new string[] {
                        item[0].ToString(),
                        string.Format("{0:0.00}", Convert.ToDouble(item[1])),
                        item[2].ToString(),
                        string.Format("{0:0.00}", Convert.ToDouble(item[3])) });
                }
                // Clears the selection so that no row starts out highlighted after a refill.
                dgvGubiciKrozGranice.ClearSelection();
            }
        }
    }
}
