/*
 * Tests that clicking a row in the thermotechnical systems form's grid makes that row's system the
 * active one. Klikni stands in for the user's click. It calls DataGridView's non-public
 * OnMouseDown and OnMouseUp through reflection, at a point 5 px inside the first cell of the row
 * tagged with the system. The form is made current for the test, and the previous current form is
 * restored in finally.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using Proracuni.TermotehnickiSustav;
using Tests.Shared;
using Xunit;
using Ts = Proracuni.TermotehnickiSustav.TermotehnickiSustav;

namespace Tests.TermotehnickiSustav
{
    public class DefiniraniSustaviTests : IClassFixture<ProjektFixture>
    {
        private readonly ProjektFixture _p;

        public DefiniraniSustaviTests(ProjektFixture p)
        {
            _p = p;
        }

        /// <summary>A mouse press and release on the row's first cell, as the user clicks it.</summary>
        private static void Klikni(DataGridView dgv, Ts sustav)
        {
            // First throws if no row is tagged with the system, so the grid must already list it.
            int red = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Tag == sustav).Index;
            // The whole cell rectangle, not cut to the visible part. It is empty if the cell is
            // not displayed, and then the click lands at (5, 5).
            System.Drawing.Rectangle celija = dgv.GetCellDisplayRectangle(0, red, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, celija.X + 5, celija.Y + 5, 0);
            // Press before release, as a real click sends them.
            foreach (string metoda in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dgv, new object[] { e });
        }

        [Fact]
        public void DefiniraniSustavi_EachClickedRowBecomesTheActiveSystem()
        {
            var forma = global::TermotehnickiSustav.uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
            try
            {
                DataGridView dgv = Forme.PrikaziGrid(forma, "dgvTermotehnickiSustav");
                Ts ts1 = new Ts(_p.Zona), ts2 = new Ts(_p.Zona);
                TermotehnickiSustavCollection.Instance.Add(ts1);
                TermotehnickiSustavCollection.Instance.Add(ts2);
                // Runs queued messages, so the grid shows both added systems before its rows are
                // searched.
                Application.DoEvents();

                Klikni(dgv, ts1);
                Assert.Same(ts1, SharedGlobals.Instance.ActiveTermotehnickiSustav);
                // A second click on another row must move the active system as well, not only set
                // it the first time.
                Klikni(dgv, ts2);
                Assert.Same(ts2, SharedGlobals.Instance.ActiveTermotehnickiSustav);
            }
            finally
            {
                forma.Hide();
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
            }
        }
    }
}
