/*
 * Tests for climate data and the forms that show it. They cover solar gain through a window taken
 * from the hourly catalogue, the units linking monthly and hourly irradiance, writing edits to the
 * template database, rejecting non-numeric text, adding a climatological zone, the vapour pressure
 * column, and a new city copying a reference station. Several tests change shared singletons and
 * database rows, so each saves the user-change flag and the old values and puts them back after
 * reading what it needs.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Basics;
using DataBase;
using KlimatskiPodaci;
using ProjectNew;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.Otvori;
using Proracuni.ProjectNew;
using Proracuni.ToplinskiDobici;
using Tests.Shared;
using Xunit;

namespace Tests.KlimatskiPodaci
{
    public class KlimatskiPodaciTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with the fixture's zone
        /// as the active one.
        /// </summary>
        public KlimatskiPodaciTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void SolarniDobitak_JuzniProzor2m2USijecnju_IzSatnogRedaKataloga()
        {
            ToplinskiDobitak td = ToplinskiDobitakCollection.Instance.GetObjectByZone(_p.Zona);
            new ProracunToplinskiDobici().RefreshProracun(_p.Zona);
            // The value before the window is added is kept, so that the difference isolates the
            // window's share from whatever the zone already gains.
            double prije = td.Q_sol_k_Satni_Mjesecni[0];

            DeklariraniOtvor otvor = new DeklariraniOtvor();
            OtvorCollection.Instance.Add(otvor);
            otvor.PlostinaW = 2f;
            otvor.BrJ = 1;
            new ProracunToplinskiDobici().RefreshProracun(_p.Zona);
            double dobitak = td.Q_sol_k_Satni_Mjesecni[0] - prije;
            // The window is removed once the gain is read, so later tests see the zone without it.
            OtvorCollection.Instance.Remove(otvor);

            // Zagreb-Grič, January, south at 90°: 131+221+294+335+335+294+221+131 Wh/m² a day,
            // 7.06 MJ/m², 31 days: 60.8 kWh/m². Of 2 m² (121.6 kWh) g, frame and F_W let in 20-100 %.
            Assert.Equal("Zagreb-Grič", logNewProject.Instance.Grad.NazivGrada);
            // The lower bound is 20 % of the 121.6 kWh that falls on the 2 m².
            Assert.InRange(dobitak, 0.2 * 121.6, 121.6);
        }

        [Fact]
        public void MjesecnoZracenje_SrednjaOzracenostUWm2KaoSatniDan()
        {
            // The sunspace gain takes the monthly value as mean irradiance (Ip [W/m²] times the
            // month's seconds): January's south wall is the hourly day [MJ/m²] over 86400 s.
            Grad zagreb = logNewProject.Instance.Grad;
            GradSatniGlobalnoSuncevoZracenje satni = zagreb.SuncevoZracenjeSatni.Find(zagreb.Id, 1, 90, "S");
            // The 24 hourly values in MJ/m² add up to the day's total.
            double dan = Enumerable.Range(0, 24).Sum(h => satni.Dohvati_S_s_k(h, Jedinica.MJ_m2));
            // MJ/m² a day times 1e6 over 86400 s gives mean W/m²; 7.06 MJ/m², for example, gives
            // about 81.7 W/m². The check is to whole numbers.
            Assert.Equal(dan * 1e6 / 86400, zagreb.SuncevoZracenje[0].S_90, 0);
        }

        [Fact]
        public void SatnoZracenje_UKWhIzMJ()
        {
            // January's south wall at noon: the stored MJ/m² asked for in kWh is 1/3.6 of it.
            Grad zagreb = logNewProject.Instance.Grad;
            GradSatniGlobalnoSuncevoZracenje satni = zagreb.SuncevoZracenjeSatni.Find(zagreb.Id, 1, 90, "S");
            // One kWh is 3.6 MJ, so the kWh value must be the MJ value divided by 3.6, to four
            // decimals.
            Assert.Equal(satni.Dohvati_S_s_k(12, Jedinica.MJ_m2) / 3.6, satni.Dohvati_S_s_k(12, Jedinica.kWh), 4);
        }

        [Fact]
        public void SuncevoZracenje_RedSeNeUcitaUPredlosku_IzmjenePoslijeIduIUPredlozak()
        {
            Grad zagreb = logNewProject.Instance.Grad;
            GradGlobalnoSuncevoZracenje sijecanj = zagreb.SuncevoZracenje[0];
            float s0 = sijecanj.S_0;
            // The user-change flag is saved here and restored after the edits below.
            bool promjena = ManageDB.GetKorisnickaPromjena();
            // One shared FROM/WHERE suffix points both queries at January's row for this city.
            string kljuc = " FROM GradoviGlobalnoSuncevoZracenje WHERE IdGradovi = " + zagreb.Id + " AND IdMjeseci = " + sijecanj.IdMjeseci;
            // In template mode a row whose S_0 is not a number fails to load.
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Template;
            try
            {
                // Selecting the literal 'x' as S_0 hands the constructor a text it cannot parse,
                // while the two id columns stay valid.
                using (DbDataReader dr = ManageDB.GetDataReader("SELECT IdGradovi, IdMjeseci, 'x' AS S_0" + kljuc))
                {
                    dr.Read();
                    Assert.Throws<FormatException>(() => new GradGlobalnoSuncevoZracenje(dr));
                }
            }
            finally
            {
                // The state is set back to Empty even if the assertion fails, so the other tests
                // do not run in template mode.
                SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
            }

            // A later edit of January's S_0 is still written to the template too.
            sijecanj.strS_0 = (s0 + 1).ToString("R");
            // The template database is read straight after the setter, before the old value is put
            // back.
            object uPredlosku = ManageDB.GetScalar("SELECT S_0" + kljuc, ManageDB.TemplateDB);
            sijecanj.strS_0 = s0.ToString("R");
            ManageDB.SetKorisnickaPromjena(promjena);
            // The check runs after the row is restored, so a failure here leaves no changed value
            // behind.
            Assert.Equal(s0 + 1, Convert.ToDouble(uPredlosku), 2);
        }

        [Fact]
        public void TekstKojiNijeBroj_OstavljaVrijednost()
        {
            Grad zagreb = logNewProject.Instance.Grad;
            GradOsnovniPodaci osnovni = zagreb.OsnovniPodaci;
            GradOstaleTemperature ostale = zagreb.OstaleTemperature;
            GradSatniRelativnaVlaznost satna = zagreb.RelativneVlaznostiSatni[0];
            // The three values are read before the bad text is set, to compare with what remains
            // afterwards.
            float[] prije = { osnovni.Theta_mm_1, ostale.Theta_P1_1, satna.Phi_0 };
            bool promjena = ManageDB.GetKorisnickaPromjena();
            // Letters, an empty string and a letter O in place of a zero are each offered as a
            // number.
            osnovni.strTheta_mm_1 = "abc";
            ostale.strTheta_P1_1 = "";
            satna.strPhi_0 = "8O";
            float[] poslije = { osnovni.Theta_mm_1, ostale.Theta_P1_1, satna.Phi_0 };
            // Writing back with the "R" format reproduces each float exactly.
            osnovni.strTheta_mm_1 = prije[0].ToString("R");
            ostale.strTheta_P1_1 = prije[1].ToString("R");
            satna.strPhi_0 = prije[2].ToString("R");
            ManageDB.SetKorisnickaPromjena(promjena);
            Assert.Equal(prije, poslije);
        }

        [Fact]
        public void KlimatoloskaZona_DodajUPopisJednom()
        {
            KlimatoloskaZonaCollection zone = KlimatoloskaZonaCollection.Instance;
            int prije = zone.Count;
            zone.Add();
            KlimatoloskaZona nova = zone[zone.Count - 1];
            try
            {
                // The assert sits inside try so the new zone is removed even when the count is
                // wrong.
                Assert.Equal(prije + 1, zone.Count);
            }
            finally
            {
                // The row goes, and the list is read again from the table.
                nova.Dispose(nova);
                zone.Dispose();
            }
        }

        [Fact]
        public void OsnovniPodaci_GodinaPokazujeTlakPareUPa()
        {
            frmKlimatskiPodaci frm = uiNewProject.Instance.FrmKlimatskiPodaci;
            // The city list is loaded before a city is selected on the form.
            frm.LoadGradovi();
            Grad zagreb = logNewProject.Instance.Grad;
            frm.SelectedGrad = zagreb;

            DataGridView osnovni = (DataGridView)frm.Controls.Find("dgvOsnovniPodaci", true).Single();
            Assert.Equal("pe [Pa]", osnovni.Columns[3].HeaderText);
            // The cell holds the formatted string, so it is compared as text with two decimals.
            Assert.Equal(string.Format("{0:0.00}", zagreb.TlakoviVodenePare.P_mm_God), osnovni.Rows[12].Cells[3].Value);
        }

        [Fact]
        public void NoviGrad_USvimPopisima_SatniPodaciReferentnePostaje()
        {
            Grad zagreb = GradCollection.Instance.Find("NazivGrada", "Zagreb-Grič");
            frmKlimatskiPodaciSatni satni = uiNewProject.Instance.FrmKlimatskiPodaciSatni;
            DataGridView gradovi = Forme.PrikaziGrid(satni, "dgvGradovi");
            Form osnovni = uiNewProject.Instance.FrmNewProject;
            osnovni.Show();
            // The tick count makes the name unique on every run, so a city left over from an
            // earlier run cannot clash with it.
            Grad karlovac = uiKlimatoloskiPodaci.Instance.FrmNoviGrad.DodajGrad("Karlovac " + DateTime.Now.Ticks, zagreb);
            try
            {
                // Both forms are shown again, as after the monthly form's "Novi grad".
                satni.Hide();
                satni.Show();
                osnovni.Hide();
                osnovni.Show();
                Assert.Contains(karlovac, gradovi.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem));
                // SubItems[1] is the column holding the city name in the list view.
                Assert.Contains(karlovac.NazivGrada, ((ListView)osnovni.Controls.Find("lvGrad", true).Single()).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                // The hourly pages show the station's values for the new city.
                Func<Grad, string[]> satniPodaci = g =>
                {
                    // Selecting the city refills the three hourly grids before their cells are
                    // read.
                    satni.SelectedGrad = g;
                    return new[] { "dgvTemperature", "dgvRelativnaVlaznost", "dgvS" }
                        .SelectMany(n => ((DataGridView)satni.Controls.Find(n, true).Single()).Rows.Cast<DataGridViewRow>())
                        .SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))).ToArray();
                };
                // Every cell of all three hourly grids, read as text, must be the same for both
                // cities.
                Assert.Equal(satniPodaci(zagreb), satniPodaci(karlovac));
                Assert.Equal(zagreb.MjesecnaVanjskaTemperatura, karlovac.MjesecnaVanjskaTemperatura);
            }
            finally
            {
                // The new city is disposed and removed from the collection, and the monthly form
                // hidden, even when an assertion fails.
                karlovac.Dispose(karlovac);
                GradCollection.Instance.Remove(karlovac);
                osnovni.Hide();
            }
        }
    }
}
