using System.Windows.Forms;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Tests.Shared;
using Xunit;
using Ts = Proracuni.TermotehnickiSustav.TermotehnickiSustav;

namespace Tests.TermotehnickiSustav
{
    /// <summary>
    /// The zone with a heat need and two systems of its own: a boiler with a storage, then a
    /// cogeneration unit with a boiler.
    /// </summary>
    public class PodsustavProizvodnjeTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public PodsustavProizvodnjeTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        private static int Proizvodnja(Ts sustav)
        {
            return PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.SustavGrijanja != null && p.SustavGrijanja.TermotehnickiSustav == sustav).Id;
        }

        [Fact]
        public void PodsustaviProizvodnje_ShownBeforeItIsMadeCurrent_ShowsTheActiveSystem()
        {
            Ts prvi = KogeneracijaTests.DefinirajKonfiguraciju(_p, "SG-2");
            Ts drugi = KogeneracijaTests.DefinirajKonfiguraciju(_p, "SG-6");
            SharedGlobals.Instance.ActiveTermotehnickiSustav = prvi;
            var ui = global::TermotehnickiSustav.uiSustavGrijanja.Instance;
            var forma = ui.FrmPodsustaviProizvodnje;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            try
            {
                // As frmMain's tabs do it under Mono: the page shows while the form before is
                // current, and its form is made current after.
                SharedUI.CommonFormElementsAbstract.CurrentForm = ui.FrmSustavGrijanja;
                DataGridView dgv = Forme.PrikaziGrid(forma, "dgvPodsustavProizvodnje");
                SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
                Assert.Equal(13, dgv.Rows.Count);
                Assert.Equal(Proizvodnja(prvi), dgv.Rows[0].Tag);

                // The other system made active while another form is current, then shown again.
                SharedUI.CommonFormElementsAbstract.CurrentForm = ui.FrmSustavGrijanja;
                forma.Hide();
                SharedGlobals.Instance.ActiveTermotehnickiSustav = drugi;
                forma.Show();
                Application.DoEvents();
                SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
                Assert.Equal(Proizvodnja(drugi), dgv.Rows[0].Tag);

                // Its cogeneration unit chosen, then the first system made active again: the unit
                // is not shown under the first system.
                forma.SelectedKogeneracija = PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.Id == Proizvodnja(drugi)).Kogeneracije[0];
                SharedUI.CommonFormElementsAbstract.CurrentForm = ui.FrmSustavGrijanja;
                forma.Hide();
                SharedGlobals.Instance.ActiveTermotehnickiSustav = prvi;
                forma.Show();
                Application.DoEvents();
                SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
                Assert.Null(forma.SelectedKogeneracija);
            }
            finally
            {
                forma.Hide();
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
            }
        }
    }
}
