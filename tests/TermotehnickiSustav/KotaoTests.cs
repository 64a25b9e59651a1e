/*
 * A boiler's loss string shown in its own property grid window must follow a change to the boiler.
 * The test builds the SG-2 configuration, recalculates its heating system and takes that system's
 * first boiler. It then opens the window, halves Fi_Pn, lets the message loop run and compares the
 * grid row with the boiler's value again.
 */
using System.Linq;
using System.Windows.Forms;
using Basics;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using PropertyGridManager.Svojstva;
using Tests.Shared;
using Xunit;
using Ts = Proracuni.TermotehnickiSustav.TermotehnickiSustav;

namespace Tests.TermotehnickiSustav
{
    /// <summary>
    /// A heating system of configuration SG-2 (boiler, radiators and a hot water store), its boiler
    /// shown in a property grid of its own window as the production subsystems screen shows it.
    /// </summary>
    public class KotaoTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public KotaoTests(ProjektZonaFixture p)
        {
            _p = p;
        }

        [Fact]
        public void IzmjenaFiPn_RezultatiUGriduOsvjezeni()
        {
            SharedGlobals.Instance.ActiveZona = _p.Zona;
            Ts ts = KogeneracijaTests.DefinirajKonfiguraciju(_p, "SG-2");
            SustavGrijanja sustav = SustavGrijanjaCollection.Instance.GetListBy(ts).Last();
            // Recalculated first so that StrQ_gnr_ls holds a computed value before the grid reads
            // it.
            sustav.AzurirajProracun();
            Kotao kotao = PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.SustavGrijanja == sustav).Kotlovi[0];

            using (ProzorGrida prozor = new ProzorGrida(kotao))
            {
                AbstractSvojstvo gubici = ProzorGrida.Red(prozor.Grid.UcKolekcijaPrikaz.Svojstvo, kotao, "StrQ_gnr_ls");
                string prije = kotao.StrQ_gnr_ls;
                Assert.Equal(prije, gubici.Vrijednost);
                kotao.Fi_Pn = kotao.Fi_Pn / 2;
                // Runs queued window messages so that the grid's refresh after the change reaches
                // the row before the row is read.
                Application.DoEvents();
                // Proves the halving really changed the losses; without it the next check could
                // pass with no refresh at all.
                Assert.NotEqual(prije, kotao.StrQ_gnr_ls);
                Assert.Equal(kotao.StrQ_gnr_ls, gubici.Vrijednost);
            }
        }
    }
}
