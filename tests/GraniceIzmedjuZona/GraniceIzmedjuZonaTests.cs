/*
 * Tests for borders between zones, run against a project fixture. They set up zones and borders
 * through the shared collection singletons, so state from one test can still be there in the next.
 * One test checks that the menu's add item puts a row in the borders grid straight away. The other
 * builds a border between two non-active zones and checks that the yearly gain and loss equal the
 * sums of the twelve monthly calls.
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
            // The grid is fetched and shown before the click, so the assertion sees the row count
            // the click leaves behind, with no refresh in between.
            DataGridView sucelja = Forme.PrikaziGrid(forma, "dgvSucelja");

            uiGraniceIzmedjuZona.Instance.UserMenuItem.DropDownItems["rbtnDodajObjekt"].PerformClick();

            // Exactly one row is expected, so any border already in the grid before the click
            // would make this fail.
            Assert.Equal(1, sucelja.Rows.Count);
        }

        [Fact]
        public void YearlyFlowThroughTheBorders_OfAZoneOtherThanTheActiveOne_IsTheSumOfItsMonths()
        {
            ZonaCollection.Instance.Add();
            Zona topla = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            ZonaCollection.Instance.Add();
            Zona hladna = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            // 22 °C against 20 °C, and the first zone, which has no borders, is the active one.
            topla.IdVrsteObjektaTemperature = 2;
            // Zone 0 is made active so that neither zone of the border is the active one; the
            // yearly calls must not depend on it.
            Basics.SharedGlobals.Instance.ActiveZona = ZonaCollection.Instance[0];
            GranicaIzmedjuZona g = new GranicaIzmedjuZona(TipSuceljaCollection.Instance.Find((int)SharedEnumsList.TipSucelja.GradjevniDio));
            g.Zona1 = topla;
            g.Zona2 = hladna;
            // A non-zero V gives a flow through the border; without it gains and losses would both
            // be zero.
            g.V = 100f;

            GranicaIzmedjuZonaCollection granice = GranicaIzmedjuZonaCollection.Instance;
            float dobitak = 0, gubitak = 0;
            // The months run from 1 to 12 inclusive, matching the yearly call's period.
            for (int m = 1; m <= 12; m++)
            {
                dobitak += granice.OdrediDobitkeKrozGranice(m, topla);
                gubitak += granice.OdrediGubitkeKrozGranice(m, topla);
            }
            // A positive gain keeps the equalities below from passing on zeros alone.
            Assert.True(dobitak > 0);
            // The yearly figures are compared to two decimal places, which allows for float
            // rounding across the twelve sums.
            Assert.Equal(dobitak, granice.OdrediDobitkeKrozGranice(topla), 2);
            Assert.Equal(gubitak, granice.OdrediGubitkeKrozGranice(topla), 2);
        }
    }
}
