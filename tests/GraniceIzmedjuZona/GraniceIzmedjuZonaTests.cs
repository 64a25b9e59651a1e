/*
 * Checks that the zone-boundaries form refreshes at once: a zone and a boundary of the
 * building-part interface type are made, the form's grid is shown, and then the menu's add item is
 * clicked.
 */
using System.Windows.Forms;
using GraniceIzmedjuZona;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace Tests.GraniceIzmedjuZona
{
    public class GraniceIzmedjuZonaTests : IClassFixture<ProjektFixture>
    {
        [Fact]
        public void AddedObject_ShowsInTheGridAtOnce()
        {
            ZonaCollection.Instance.Add();
            new GranicaIzmedjuZona(TipSuceljaCollection.Instance.Find((int)SharedEnumsList.TipSucelja.GradjevniDio));
            FrmGraniceIzmedjuZona forma = uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona;
            DataGridView sucelja = Forme.PrikaziGrid(forma, "dgvSucelja");

            uiGraniceIzmedjuZona.Instance.UserMenuItem.DropDownItems["rbtnDodajObjekt"].PerformClick();

            // The grid was shown before the click, so this one row proves the form fills it
            // without being reopened.
            Assert.Equal(1, sucelja.Rows.Count);
        }
    }
}
