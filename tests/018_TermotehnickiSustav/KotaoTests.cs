using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using PropertyGridManager;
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
            sustav.AzurirajProracun();
            Kotao kotao = PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.SustavGrijanja == sustav).Kotlovi[0];

            // A fresh grid as frmMain holds it; the one before is given back afterwards.
            UcPropertyGrid stari = UcPropertyGrid.Instance;
            UcPropertyGrid.Instance = null;
            UcPropertyGrid grid = UcPropertyGrid.Instance;
            grid.Dock = DockStyle.Fill;
            Form prozor = new Form { Width = 400, Height = 700 };
            prozor.Controls.Add(grid);
            grid.PropertyGridObject = kotao;
            prozor.Show();
            Application.DoEvents();
            try
            {
                AbstractSvojstvo gubici = Red(grid.UcKolekcijaPrikaz.Svojstvo, "StrQ_gnr_ls");
                string prije = kotao.StrQ_gnr_ls;
                Assert.Equal(prije, gubici.Vrijednost);
                kotao.Fi_Pn = kotao.Fi_Pn / 2;
                Application.DoEvents();
                Assert.NotEqual(prije, kotao.StrQ_gnr_ls);
                Assert.Equal(kotao.StrQ_gnr_ls, gubici.Vrijednost);
            }
            finally
            {
                // The grid's handlers on the program's static events go with it.
                foreach (Type t in new[] { typeof(SharedEvents), typeof(BasicLibrary.Events), typeof(Logika) })
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                        if (f.GetValue(null) is Delegate d)
                            f.SetValue(null, d.GetInvocationList().Where(h => h.Target != grid).Aggregate((Delegate)null, Delegate.Combine));
                prozor.Close();
                UcPropertyGrid.Instance = stari;
            }
        }

        private static AbstractSvojstvo Red(KolekcijaSvojstava kolekcija, string naziv)
        {
            foreach (AbstractSvojstvo svojstvo in kolekcija.ListaSvojstva)
            {
                AbstractSvojstvo red = svojstvo.Naziv == naziv ? svojstvo
                    : svojstvo is KolekcijaSvojstava ? Red((KolekcijaSvojstava)svojstvo, naziv) : null;
                if (red != null) return red;
            }
            return null;
        }
    }
}
