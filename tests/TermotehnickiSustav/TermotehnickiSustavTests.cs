/*
 * Tests thermotechnical systems in the fixture's zone. The configuration forms build heating,
 * domestic hot water and cooling systems with their subsystems, and the subsystem forms show them
 * in grids. Separate generator calculations are checked for a boiler, cogeneration, an air
 * handling unit casing, a heat pump, a district heating substation and a pipe. A configuration
 * form builds into the active system, so a test that needs a system of its own adds one and makes
 * it active first. Odaberi or DefinirajKonfiguraciju select a configuration row by its Oznaka, and
 * DefinirajSustav(out greska) then builds the system or refuses with a message. Built objects stay
 * in the shared collections, so tests find theirs with Last() or by the system that owns them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;
using Ts = Proracuni.TermotehnickiSustav.TermotehnickiSustav;

namespace Tests.TermotehnickiSustav
{
    /// <summary>
    /// The project's zone with one thermotechnical system, added the way the project menu's
    /// "Dodaj termoteh. sustav" adds it.
    /// </summary>
    public class TermotehnickiSustavTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;
        private readonly Ts _sustav;

        public TermotehnickiSustavTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
            // The fixture's zone outlives each test, so later test instances reuse the system the
            // first one added instead of adding another.
            _sustav = TermotehnickiSustavCollection.Instance.GetObjectListByZone(p.Zona).FirstOrDefault();
            if (_sustav == null)
            {
                _sustav = new Ts(p.Zona);
                TermotehnickiSustavCollection.Instance.Add(_sustav);
            }
            // Made active, so the configuration forms build into this system.
            SharedGlobals.Instance.ActiveTermotehnickiSustav = _sustav;
        }

        private static void Odaberi(global::TermotehnickiSustav.FrmDefiniranjeKonfiguracijeGrijanje forma, string oznaka)
        {
            // The configuration grid is a non-public field, read through reflection.
            DataGridView dgv = (DataGridView)typeof(global::TermotehnickiSustav.FrmDefiniranjeKonfiguracijeGrijanje)
                .GetField("dgvKonfiguracije", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(forma);
            // First throws if no configuration carries the given Oznaka.
            DataGridViewRow red = dgv.Rows.Cast<DataGridViewRow>().First(r => ((KonfiguracijaSustava)r.Tag).Oznaka == oznaka);
            // Setting the current cell is what makes that configuration the form's selected one.
            dgv.CurrentCell = red.Cells[0];
        }

        [Fact]
        public void DefiniraniSustavi_AddedSystemIsListedForTheZone()
        {
            var forma = global::TermotehnickiSustav.uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav;
            // The form's non-public refresh, called without showing the form.
            typeof(global::TermotehnickiSustav.FrmTermotehnickiSustav).GetMethod("RefreshData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null);
            Assert.Contains(_sustav, TermotehnickiSustavCollection.Instance.GetObjectListByZone(_p.Zona));
            // The stored row must carry the zone's Id.
            Assert.Equal(_p.Zona.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT IdZone FROM V3_TermotehnickiSustavi WHERE Id = " + _sustav.Id)));
        }

        [Fact]
        public void SustavGrijanja_ConfigurationBuildsTheSystemAndItsBoilerEnergyIsComputed()
        {
            var forma = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmDefiniranjeKonfiguracije;
            Odaberi(forma, "SG-1");
            string greska;
            Assert.True(forma.DefinirajSustav(out greska));

            // Last() is the system just built, since each build appends.
            SustavGrijanja sustav = SustavGrijanjaCollection.Instance.GetListBy(_sustav).Last();
            PodsustavProizvodnje proizvodnja = PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.SustavGrijanja == sustav);
            Assert.NotNull(PodsustavPredajeCollection.Instance.GetList<PodsustavPredaje>().Find(p => p.SustavGrijanja == sustav));
            Kotao kotao = proizvodnja.Kotlovi[0];
            Assert.Equal(4, kotao.IdOdabraniKotlovi);

            // Computed once as built, before the boiler power and the monthly heat are set by
            // hand.
            sustav.AzurirajProracun();
            // The boiler's power first: a new power recalculates the production subsystem's heat.
            kotao.Fi_Pn = 20;
            // A heat need of 2000 in January–April and November–December and 0 in the other
            // months, with no hot water.
            for (int i = 0; i < 12; i++)
            {
                proizvodnja.Q_H_gnr_out_m[i] = i < 4 || i > 9 ? 2000 : 0;
                proizvodnja.Q_W_gnr_out_m[i] = 0;
            }
            // Operating hours are taken from the production subsystem's heat before that heat is
            // copied to the boiler.
            kotao.Azuriraj_T_ci();
            for (int i = 0; i < 12; i++) kotao.Q_H_gnr_out_m[i] = proizvodnja.Q_H_gnr_out_m[i];
            kotao.AzurirajProracun();
            // January runs all its 31 × 24 = 744 hours; July (index 6) has no need and no hours.
            Assert.Equal(744, kotao.T_ci_m[0]);
            Assert.Equal(0, kotao.T_ci_m[6]);
            // The load ratio is heat / (power × hours) = 2000 / (20 × 744) ≈ 0.1344.
            Assert.Equal(2000 / (20.0 * 744), kotao.Beta_gnr_m[0], 6);
            double udioGubitaka = kotao.Q_gnr_ls_m[0] / kotao.Q_HW_gnr_out_m[0];
            Assert.InRange(udioGubitaka, 0.01, 0.25);
            // Auxiliary energy is used only in months with operation.
            Assert.True(kotao.W_gnr_aux_m[0] > 0 && kotao.W_gnr_aux_m[6] == 0);
            // At a higher load the stand-by share of the losses drops.
            kotao.Q_H_gnr_out_m[0] = 8000;
            kotao.AzurirajProracun();
            Assert.True(kotao.Q_gnr_ls_m[0] / kotao.Q_HW_gnr_out_m[0] < udioGubitaka);

            var predaja = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmPodsustaviPredaje;
            predaja.RefreshData();
            // The emission form shows 13 rows per subsystem: the twelve months and one more.
            Assert.Equal(13 * predaja.DohvatiPodsustave().Count, predaja.DGVPodsustaviPredaje.Rows.Count);
        }

        [Fact]
        public void SustavGrijanja_SolarAndCogenerationConfigurationsMakeTheirGenerators()
        {
            var forma = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmDefiniranjeKonfiguracije;
            string greska;
            Odaberi(forma, "SG-5");
            Assert.True(forma.DefinirajSustav(out greska));
            // Each build appends its production subsystem, so Last() is read right after each
            // build, before the next one.
            PodsustavProizvodnje solarna = PodsustavProizvodnjeCollection.Instance.GetList().Last();
            Odaberi(forma, "SG-6");
            Assert.True(forma.DefinirajSustav(out greska));
            PodsustavProizvodnje kogeneracijska = PodsustavProizvodnjeCollection.Instance.GetList().Last();

            // The solar configuration makes one solar system plus one boiler; the cogeneration
            // configuration makes one cogeneration unit plus one boiler.
            Assert.Equal(1, solarna.SolarniSustavi.Count);
            Assert.Equal(1, solarna.Kotlovi.Count);
            Assert.Equal(1, kogeneracijska.Kogeneracije.Count);
            Assert.Equal(1, kogeneracijska.Kotlovi.Count);
        }

        [Fact]
        public void PodsustaviProizvodnje_FormShowsTwelveMonthsAndTheGeneratorOnEveryTab()
        {
            // A system of its own, so the form shows its heat pump configuration.
            Ts sustav = new Ts(_p.Zona);
            TermotehnickiSustavCollection.Instance.Add(sustav);
            SharedGlobals.Instance.ActiveTermotehnickiSustav = sustav;
            var definiranje = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmDefiniranjeKonfiguracije;
            Odaberi(definiranje, "SG-3");
            string greska;
            Assert.True(definiranje.DefinirajSustav(out greska));

            var forma = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
            try
            {
                DataGridView dgv = Forme.PrikaziGrid(forma, "dgvPodsustavProizvodnje");
                // Each tab is selected once. Tab 1 is then left selected, and the asserts read the
                // heat pump grid on it.
                for (int t = 0; t < forma.TabCtrlGeneratori.TabCount; t++)
                    forma.TabCtrlGeneratori.SelectedIndex = t;
                forma.TabCtrlGeneratori.SelectedIndex = 1;

                // Twelve months and one more row. Row 11 carries the twelfth month's name.
                Assert.Equal(13, dgv.Rows.Count);
                Assert.Equal(MjesecCollection.Instance[11].Naziv, dgv.Rows[11].Cells[0].Value);
                Assert.Equal(1, forma.DGVDizaliceTopline.Rows.Count);
                // Column 1 shows the heat pump's StrE_H_hp_in text.
                Assert.Equal(forma.SelectedPodsustavProizvodnje.DizaliceTopline[0].StrE_H_hp_in, forma.DGVDizaliceTopline.Rows[0].Cells[1].Value);
            }
            finally
            {
                forma.Hide();
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
            }
        }

        /// <summary>The row labels the wizard's property grid shows for the selected configuration.</summary>
        private static string[] Redovi(global::TermotehnickiSustav.FrmDefiniranjeKonfiguracijeGrijanje forma, string oznaka)
        {
            // The form is shown and pending events are run, so its property grid holds the
            // selected configuration's items.
            forma.Show();
            Odaberi(forma, oznaka);
            Application.DoEvents();
            GridItem korijen = ((PropertyGrid)forma.Controls.Find("pgKonfiguracija", true)[0]).SelectedGridItem;
            while (korijen.Parent != null) korijen = korijen.Parent;
            // Takes the labels of the items under each category, i.e. the rows shown below every
            // category.
            return korijen.GridItems.Cast<GridItem>().SelectMany(k => k.GridItems.Cast<GridItem>()).Select(r => r.Label).ToArray();
        }

        [Fact]
        public void Carobnjak_BoilerCountRowOnlyWhereTheConfigurationTakesIt()
        {
            var grijanje = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmDefiniranjeKonfiguracije;
            var ptv = global::TermotehnickiSustav.uiPTV.Instance.FrmDefiniranjeKonfiguracijePTV;
            try
            {
                // The cogeneration heating configuration has no boiler count row; the second hot
                // water configuration has one.
                Assert.DoesNotContain("Broj kotlova", Redovi(grijanje, "SG-6"));
                Assert.Contains("Broj kotlova", Redovi(ptv, "PTV-2"));
            }
            finally
            {
                // Both forms were shown by Redovi and are hidden again even if an assert fails.
                grijanje.Hide();
                ptv.Hide();
            }
        }

        [Fact]
        public void SustavPTV_ConfigurationNeedingBoilerCountIsRefusedUntilEntered()
        {
            var forma = global::TermotehnickiSustav.uiPTV.Instance.FrmDefiniranjeKonfiguracijePTV;
            Odaberi(forma, "PTV-2");
            KonfiguracijaSustava konfiguracija = forma.SelectedKonfiguracijaSustava;
            int prije = SustavPripremePTVCollection.Instance.GetList().Count;
            string greska;

            // Without a boiler count the build is refused with a message and adds no system.
            Assert.False(forma.DefinirajSustav(out greska));
            Assert.NotNull(greska);
            Assert.Equal(prije, SustavPripremePTVCollection.Instance.GetList().Count);

            // After 2 is entered, the build makes exactly two boilers.
            konfiguracija.BrojKotlovaUnos = 2;
            Assert.True(forma.DefinirajSustav(out greska));
            SustavPripremePTV ptv = SustavPripremePTVCollection.Instance.GetList().Last();
            PodsustavProizvodnje proizvodnja = PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.SustavPripremePTV == ptv);
            Assert.Equal(2, proizvodnja.Kotlovi.Count);
            // The entered count is reset to 0 once used, so the next build asks for it again.
            Assert.Equal(0, konfiguracija.BrojKotlovaUnos);
        }

        [Fact]
        public void SustavHladenja_ConfigurationWithoutProductionIsRefused_ThenBuiltWithAirHandlingAndChiller()
        {
            var forma = global::TermotehnickiSustav.uiSustavHladjenja.Instance.FrmDefiniranjeKonfiguracijeHladenje;
            int prije = SustavHladenjaCollection.Instance.GetListBy(_sustav).Count;
            string greska;
            // With no production subsystem the build is refused and nothing is added.
            forma.Konfiguracija.BrojPodsustavaProizvodnjeHladenja = 0;
            Assert.False(forma.DefinirajSustav(out greska));
            Assert.NotNull(greska);
            Assert.Equal(prije, SustavHladenjaCollection.Instance.GetListBy(_sustav).Count);

            forma.Konfiguracija.BrojPodsustavaProizvodnjeHladenja = 1;
            forma.Konfiguracija.BrojPodsustavaGViKa = 1;
            Assert.True(forma.DefinirajSustav(out greska));
            SustavHladenja sustav = SustavHladenjaCollection.Instance.GetListBy(_sustav).Last();
            PodsustavProizvodnjeHladenja proizvodnja = PodsustavProizvodnjeHladenjaCollection.Instance.GetList<PodsustavProizvodnjeHladenja>().Find(p => p.SustavHladenja == sustav);
            Assert.Equal(1, proizvodnja.ElektricniGeneratori.Count);
            Assert.NotEmpty(KlimakomoraCollection.Instance.GetListBy(sustav));
            // Must complete without throwing for the system just built.
            sustav.AzurirajProracun();
        }

        [Fact]
        public void SustavHladenja_ReopenedProjectReadsTheNameTheSystemShowed()
        {
            string greska;
            Assert.True(global::TermotehnickiSustav.uiSustavHladjenja.Instance.FrmDefiniranjeKonfiguracijeHladenje.DefinirajSustav(out greska));
            SustavHladenja sustav = SustavHladenjaCollection.Instance.GetListBy(_sustav).Last();
            // The stored name must equal the Naziv the system shows.
            Assert.Equal(sustav.Naziv, ManageDB.GetScalar("SELECT Naziv FROM V3_SustaviHladenja WHERE Id = " + sustav.Id).ToString());
        }

        [Fact]
        public void PodsustavGViKHladjenje_ShownBeforeItIsMadeCurrent_ShowsTheActiveSystemsEmission()
        {
            Ts sustav = new Ts(_p.Zona);
            TermotehnickiSustavCollection.Instance.Add(sustav);
            SharedGlobals.Instance.ActiveTermotehnickiSustav = sustav;
            var ui = global::TermotehnickiSustav.uiSustavHladjenja.Instance;
            // One GViK subsystem, so the new cooling system gets a GViK emission subsystem.
            ui.FrmDefiniranjeKonfiguracijeHladenje.Konfiguracija.BrojPodsustavaGViKa = 1;
            string greska;
            Assert.True(ui.FrmDefiniranjeKonfiguracijeHladenje.DefinirajSustav(out greska));
            var forma = ui.FrmPodsustavGViKHladjenje;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            try
            {
                // As frmMain's tabs do it under Mono: the page shows while the form before is
                // current, and its form is made current after.
                SharedUI.CommonFormElementsAbstract.CurrentForm = ui.FrmSustavHladjenja;
                DataGridView dgv = Forme.PrikaziGrid(forma, "dgvPredaja");
                SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
                Assert.Equal(13, dgv.Rows.Count);
                // Row 0 must be tagged with the first GViK emission subsystem of the new system's
                // first cooling system, not with one of the shared system's.
                Assert.Equal(PodsustavPredajeGViKCollection.Instance.GetListBy(SustavHladenjaCollection.Instance.GetListBy(sustav)[0])[0], dgv.Rows[0].Tag);
            }
            finally
            {
                forma.Hide();
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
            }
        }

        [Fact]
        public void PodsustavRazvodaHladjenje_AddedSubsystemIsShownInTheProperties()
        {
            Ts sustav = new Ts(_p.Zona);
            TermotehnickiSustavCollection.Instance.Add(sustav);
            SharedGlobals.Instance.ActiveTermotehnickiSustav = sustav;
            var ui = global::TermotehnickiSustav.uiSustavHladjenja.Instance;
            string greska;
            Assert.True(ui.FrmDefiniranjeKonfiguracijeHladenje.DefinirajSustav(out greska));
            var forma = ui.FrmPodsustavRazvodaHladjenje;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
            try
            {
                // The grid is shown before a second cooling system is built, and the form's
                // selected distribution subsystem must then belong to that new system.
                Forme.PrikaziGrid(forma, "dgvPodsustaviRazvoda");
                Assert.True(ui.FrmDefiniranjeKonfiguracijeHladenje.DefinirajSustav(out greska));
                SustavHladenja drugi = SustavHladenjaCollection.Instance.GetListBy(sustav).Last();
                Assert.Same(drugi, forma.SelectedPodsustavRazvoda.SustavHladenja);
            }
            finally
            {
                forma.Hide();
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
            }
        }

        [Fact]
        public void Kogeneracija_LoadProfileCoversHeatUpToItsFullLoadHours()
        {
            // Any production subsystem built earlier will do. Its heat need is set to 1000 in
            // every month, 12000 in all.
            PodsustavProizvodnje proizvodnja = PodsustavProizvodnjeCollection.Instance.GetList().First();
            for (int i = 0; i < 12; i++) { proizvodnja.Q_H_gnr_out_m[i] = 1000; proizvodnja.Q_W_gnr_out_m[i] = 0; }
            Kogeneracija kog = new Kogeneracija(proizvodnja);
            kog.Fi_chp = 10;
            kog.Opterecenje.str50 = "20";   // 20 days at 50 % load: 20 * 24 * 0.5 = 240 full-load hours
            // Of the year's 365 days, 20 are used at 50 % load, leaving 345.
            Assert.Equal(345, kog.NeiskoristeniDani, 3);
            kog.Opterecenje.str100 = "400";  // more days than remain: refused
            // The refused entry leaves the 100 % share at 0.
            Assert.Equal(0f, kog.Opterecenje.Posto100);

            kog.AzurirajProracun();
            // Heat is power × full-load hours = 10 × 240 = 2400, so the backup covers 12000 − 2400
            // = 9600.
            Assert.Equal(2400, kog.Q_chp_gen_out, 3);
            Assert.Equal(12000 - 2400, kog.Q_H_bu, 3);
            // Fuel input is the heat divided by the annual thermal efficiency given in percent.
            Assert.Equal(kog.Q_chp_gen_out / (kog.Eta_T_chp_an / 100), kog.E_chp_gen_in, 3);
        }

        [Fact]
        public void Klimakomora_CasingLossFollowsClassAreaAndTemperatureDifference()
        {
            // Built on the shared system's first heating system, or on one added if there is none.
            var razvod = new Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZraka(SustavGrijanjaCollection.Instance.GetListBy(_sustav).FirstOrDefault() ?? SustavGrijanjaCollection.Instance.AddSustavGrijanja(_sustav));
            var klima = new Klimakomora(razvod.SustavGrijanja, razvod);
            // Heat passes through the distribution only from January to March.
            for (int m = 0; m < 12; m++) razvod.Q_H_dis_out[m] = m < 3 ? 500 : 0;
            klima.A_kucista = 10;
            klima.Theta_okoline = 0;
            klima.AzurirajProracun();
            // T1 casing (U = 0.5 W/m²K), 10 m², 20 K, all of January's 744 hours.
            Assert.Equal(0.5 * 10 * 20 * 744 / 1000.0, klima.Q_H_AHU_tr_ls[0], 3);
            // June (index 5) has no heat through the unit, so no casing loss.
            Assert.Equal(0, klima.Q_H_AHU_tr_ls[5]);
            Assert.Equal(0, klima.Q_H_AHU_rbl[0]);
        }

        [Fact]
        public void SustavHladenja_WithoutEmissionSubsystemIsBuiltAndComputed()
        {
            var forma = global::TermotehnickiSustav.uiSustavHladjenja.Instance.FrmDefiniranjeKonfiguracijeHladenje;
            KonfiguracijaSustavaHladenja konfiguracija = forma.Konfiguracija;
            // Saved, so the finally block can put the GViK count back; the other two counts are
            // set back to 1 there.
            int gvik = konfiguracija.BrojPodsustavaGViKa;
            string greska;
            // A chiller with an air handling unit and a water distribution, but no water emission.
            konfiguracija.BrojPodsustavaPredajeHladenja = 0;
            konfiguracija.BrojPodsustavaRazvodaHladenja = 1;
            konfiguracija.BrojPodsustavaGViKa = 1;
            try
            {
                Assert.True(forma.DefinirajSustav(out greska));
            }
            finally
            {
                // The form's configuration is shared by later builds, so it is restored even if
                // the build throws.
                konfiguracija.BrojPodsustavaPredajeHladenja = 1;
                konfiguracija.BrojPodsustavaRazvodaHladenja = 1;
                konfiguracija.BrojPodsustavaGViKa = gvik;
            }
            SustavHladenja sustav = SustavHladenjaCollection.Instance.GetListBy(_sustav).Last();
            PodsustavProizvodnjeHladenja proizvodnja = PodsustavProizvodnjeHladenjaCollection.Instance.GetList<PodsustavProizvodnjeHladenja>().Find(p => p.SustavHladenja == sustav);
            sustav.AzurirajProracun();
            // No emission subsystem, so the condenser has no operating time.
            Assert.Equal(0, proizvodnja.ElektricniGeneratori[0].W_C_aux_cond_m.Sum());
        }
    }

    /// <summary>
    /// The zone with a heat need (its Af and a larger volume entered), a system of its own made
    /// from the cogeneration configuration.
    /// </summary>
    public class KogeneracijaTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public KogeneracijaTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        /// <summary>
        /// The zone gets its Af and a larger volume, and a system of its own made, as the
        /// configuration form makes it, from the configuration of the given mark.
        /// </summary>
        internal static Ts DefinirajKonfiguraciju(ProjektZonaFixture p, string oznaka)
        {
            // A system of the test's own, made active so the build goes into it.
            Ts sustav = new Ts(p.Zona);
            TermotehnickiSustavCollection.Instance.Add(sustav);
            SharedGlobals.Instance.ActiveTermotehnickiSustav = sustav;
            // Af 100 and a volume of 3000 give the zone a heat need. The zone is then recomputed,
            // and so is the system's hourly energy calculation, so the generators are built
            // against that need.
            p.Zona.StrAf = "100";
            p.Zona.ObujamGrijanogProstora = 3000f;
            ProjectResources.IzracunajProracune(p.Zona);
            sustav.PotrebnaEnergija.SatniProracun.AzurirajProracun();
            var forma = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmDefiniranjeKonfiguracije;
            // Found through Controls.Find rather than through the non-public field that Odaberi
            // uses.
            DataGridView dgv = (DataGridView)forma.Controls.Find("dgvKonfiguracije", true)[0];
            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => ((KonfiguracijaSustava)r.Tag).Oznaka == oznaka).Cells[0];
            string greska;
            // The build must succeed; the system it went into is returned.
            Assert.True(forma.DefinirajSustav(out greska));
            return sustav;
        }

        [Fact]
        public void Kogeneracija_EnteredLoadDaysGiveItsHeat()
        {
            DefinirajKonfiguraciju(_p, "SG-6");
            // Last() is the production subsystem the build just appended.
            Kogeneracija kog = PodsustavProizvodnjeCollection.Instance.GetList().Last().Kogeneracije[0];

            kog.Opterecenje.str50 = "20";   // 20 days at 50 % load: 240 full-load hours
            // 240 full-load hours times the unit's power.
            Assert.Equal(kog.Fi_chp * 240, kog.Q_chp_gen_out, 3);
            Assert.True(kog.E_el_chp_out > 0);
            Assert.Equal(1, kog.Energent.IsPlin);   // the gas engine burns gas
        }
    }

    /// <summary>
    /// The zone with a heat need, a system of its own made from the heat pump configuration
    /// (air-water, Zagreb-Grič).
    /// </summary>
    public class DizalicaToplineTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public DizalicaToplineTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void DizalicaTopline_HeatAndBackupCoverTheHeatAskedAtTheGenerator()
        {
            // Built from the heat pump configuration into a system of its own.
            Ts sustav = KogeneracijaTests.DefinirajKonfiguraciju(_p, "SG-3");
            SustavGrijanja sustavGrijanja = SustavGrijanjaCollection.Instance.GetListBy(sustav).Last();
            DizalicaTopline dizalica = PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.SustavGrijanja == sustavGrijanja).DizaliceTopline[0];

            // As defined (θe,des 0), then at θe,des -15.
            double trazeno = dizalica.Q_H_gen_out_UnutarSezone + dizalica.Q_H_gen_out_IzvanSezone;
            Assert.True(trazeno > 1000);
            Assert.Equal(trazeno, dizalica.Q_H_hp_ukupno + dizalica.Q_H_bu, 2);
            dizalica.StrTheta_e_des = "-15";
            Assert.Equal(trazeno, dizalica.Q_H_hp_ukupno + dizalica.Q_H_bu, 2);
        }

        [Fact]
        public void DizalicaTopline_StaysShownWhenTheWindowFirstMakesItsBindingContext()
        {
            KogeneracijaTests.DefinirajKonfiguraciju(_p, "SG-3");
            var forma = global::TermotehnickiSustav.uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
            try
            {
                Forme.PrikaziGrid(forma, "dgvPodsustavProizvodnje");
                // Tab 1 is the one whose generator the Properties object must be: the heat pump.
                forma.TabCtrlGeneratori.SelectedIndex = 1;
                object dizalica = forma.Properties;
                Assert.IsType<DizalicaTopline>(dizalica);
                // On Mono the property grid's first drop-down row asks the window for its binding
                // context: the window makes it then and hands it to its grids.
                Assert.NotNull(forma.BindingContext);
                // The shown object must still be the same heat pump after the binding context
                // exists.
                Assert.Same(dizalica, forma.Properties);
            }
            finally
            {
                forma.Hide();
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
            }
        }
    }

    /// <summary>
    /// The zone with a heat need, a system of its own made from the district heating
    /// configuration.
    /// </summary>
    public class DaljinskoGrijanjeTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public DaljinskoGrijanjeTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void ToplinskaPodstanica_ChosenTypeGivesItsCoefficientAndChosenDistributionIsStored()
        {
            // Built from the district heating configuration into a system of its own.
            Ts sustav = KogeneracijaTests.DefinirajKonfiguraciju(_p, "SG-4");
            SustavGrijanja sustavGrijanja = SustavGrijanjaCollection.Instance.GetListBy(sustav).Last();
            ToplinskaPodstanica podstanica = PodsustavProizvodnjeCollection.Instance.GetList().Find(p => p.SustavGrijanja == sustavGrijanja).DaljinskaGrijanja[0].ToplinskaPodstanica;

            // A power of 27 is used because its cube root is 3.
            podstanica.strFi_dh_gen = "27";
            // High-pressure steam with the default insulation class: B = 2.6, H = 2.6 × 27^(1/3).
            podstanica.strTipToplinskeStranice = "4: Parna, visoki tlak";
            // So H = 2.6 × 3 = 7.8.
            Assert.Equal(2.6 * 3, podstanica.H_dh_gen, 6);

            podstanica.strTipRazvoda = "3: Visokotemperaturni razvod";
            // The stored distribution Id must be 3, the number that leads the chosen text.
            Assert.Equal(3, Convert.ToInt32(ManageDB.GetScalar("SELECT IdTipRazvoda FROM V3_ToplinskePodstanice WHERE Id = " + podstanica.Id)));
        }
    }

    public class KalkulatorCijeviTests
    {
        [Fact]
        public void KalkulatorCijevi_InsulationLowersTheLinearLossCoefficient()
        {
            // The pipe size 28 enters the bare-pipe result as 0.028, so Psi = π × 8 × 0.028 ≈
            // 0.7037. With 20 of insulation at a conductivity of 0.035, Psi must fall below half
            // of that.
            double gola = global::TermotehnickiSustav.UcKalkulatorKoefToplGubiciCijevi.IzracunajPsi(28, 0, 0.035);
            double izolirana = global::TermotehnickiSustav.UcKalkulatorKoefToplGubiciCijevi.IzracunajPsi(28, 20, 0.035);
            Assert.Equal(Math.PI * 8 * 0.028, gola, 6);
            Assert.True(izolirana < gola / 2);
        }
    }
}
