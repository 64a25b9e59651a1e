using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using DataBase;
using DataBase.Shared;
using Otvori;
using Proracuni;
using Proracuni.GradjevniDijelovi;
using Proracuni.KlimatskiPodaci;
using Proracuni.Otvori;
using Proracuni.ZastitaOdSuncevogZracenja;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;
using ZastitaOdSuncevogZracenja;

namespace OtvoriTests
{
    public class OtvoriTests : IClassFixture<ProjektFixture>
    {
        private readonly ProjektFixture _projekt;

        public OtvoriTests(ProjektFixture projekt)
        {
            _projekt = projekt;
        }

        /// <summary>
        /// Opens the module's form the way the main window does (its events subscribed, shown in
        /// a page of a window) and clicks an item of the module's menu.
        /// </summary>
        internal static frmOtvoriMain Klikni(string stavka)
        {
            frmOtvoriMain frm = Prikazi(uiDeklariraniOtvori.Instance.FrmOtvoriMain);
            uiDeklariraniOtvori.Instance.UserMenuItem.DropDownItems[stavka].PerformClick();
            return frm;
        }

        /// <summary>
        /// Shows a module's form as the main window does: its events subscribed, in a page of a window.
        /// </summary>
        internal static T Prikazi<T>(T frm) where T : SharedUI.CommonFormElementsAbstract
        {
            if (!frm.Visible)
            {
                frm.PrijaviDogadjaje();
                Form prozor = new Form();
                frm.TopLevel = false;
                prozor.Controls.Add(frm);
                frm.Show();
                prozor.Show();
            }
            return frm;
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The quick entry box reports a value when it is left, as when the user tabs out of it.
        /// </summary>
        private static void Unesi(TextBox box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        private static string Broj(float value)
        {
            return value.ToString();
        }

        [Fact]
        public void ProracunOtvor_OkvirStakloPovrsina_UwIzracunat()
        {
            frmOtvoriMain frm = Klikni("rbtnDodajProracun");
            ProracunOtvor otvor = Assert.IsType<ProracunOtvor>(frm.SelectedOtvor);
            Assert.Contains(otvor, OtvorCollection.Instance.GetListByZona(_projekt.Zona));

            // Frame: wood, 68 mm + 68 mm (Uf interpolated in DrvoUF between 50 and 70 mm).
            frm.UcOdabirVrsteOkvira.SelectedOtvor = otvor;
            ListBox materijal = Find<ListBox>(frm.UcOdabirVrsteOkvira, "lbTipOkvira");
            materijal.SelectedItem = TipOkviraCollection.Instance.Find(1);
            Assert.Equal(1, otvor.TipOkvira.Id);
            Assert.Equal(1, otvor.VrstaOkvira.IdTipoviOkvira);
            otvor.d1 = 68;
            otvor.d2 = 68;

            // Glazing: double low-e 4-16-4 with argon.
            PojedinacnaProzirnaPovrsina staklo = otvor.PojedinacneProzirnePovrsine[0];
            staklo.Ostakljenje = 2;
            staklo.GlazingDebljine = "4-16-4";
            staklo.Epsilon = 0.1f;
            staklo.VrstaPlina = VrstaPlinaCollection.Instance.Find(2);

            // Size and count through the quick entry: 1.82 m², 80 % glazed, two facing south.
            Unesi(Find<TextBox>(frm.UcOtvorQI, "txtPovrsina"), Broj(1.82f));
            Unesi(Find<TextBox>(frm.UcOtvorQI, "txtBrJ"), "2");

            Assert.Equal(1.82f, otvor.PlostinaW, 2);
            Assert.Equal(0.364f, otvor.PlostinaF, 3);
            Assert.Equal(2f, otvor.BrJ);
            Assert.Equal(3.64f, otvor.UkupnaPlostinaW, 2);
            Assert.Equal(1.4f, otvor.Ug, 2);
            Assert.Equal(1.775f, otvor.Uf, 3);
            // 20 % frame area: between the Ug 1.5 and 1.3 rows of the Uf 1.8 column.
            Assert.Equal(1.65f, otvor.Uw, 2);
            Assert.Equal(String.Format("{0:0.00}", otvor.Uw), frm.OtvoriCollectionBindingSource.Cast<Otvor>().Single(o => o == otvor).strUw);
        }

        [Fact]
        public void ProracunOtvor_IzPredloska_PreuzimaStakloIRacunaUw()
        {
            frmOdabirPredloska odabir = uiDeklariraniOtvori.Instance.FrmOdabirPredloska;
            PredlozakOtvor predlozak = PredlozakOtvorCollection.Instance.Find(4);
            odabir.SelectedPredlozakOtvor = predlozak;
            int prije = OtvorCollection.Instance.GetListByZona(_projekt.Zona).Count;

            odabir.SelectedPredlozakOtvor.OdaberiPredlozakOtvora();

            Assert.Equal(prije + 1, OtvorCollection.Instance.GetListByZona(_projekt.Zona).Count);
            ProracunOtvor otvor = Assert.IsType<ProracunOtvor>(OtvorCollection.Instance.GetListByZona(_projekt.Zona).Last());
            Assert.Equal("Drveni prozor s proračunom, 4-16-4 argon", otvor.NazivOtvora);
            // The template's glazing comes with it: double low-e 4-16-4 with argon.
            Assert.Equal("4-16-4", otvor.PojedinacneProzirnePovrsine[0].GlazingDebljine);
            Assert.Equal(1.4f, otvor.Ug, 2);
            // 30 % frame area: between the Ug 1.5 and 1.3 rows of the Uf 1.8 column.
            Assert.Equal(1.82f, otvor.PlostinaW, 2);
            Assert.Equal(1.65f, otvor.Uw, 2);
        }

        [Fact]
        public void ProracunOtvor_DvostrukoOstakljenje_SlojeviSpremljeni()
        {
            ProracunOtvor otvor = Assert.IsType<ProracunOtvor>(Klikni("rbtnDodajProracun").SelectedOtvor);
            PojedinacnaProzirnaPovrsina staklo = otvor.PojedinacneProzirnePovrsine[0];

            // Double glazing in the property grid: the layers go to 4-6-4.
            staklo.strOstakljenje = "Dvostruko";
            Assert.Equal("4-6-4", staklo.GlazingDebljine);

            // The surface read back as the project is opened again keeps them.
            PojedinacnaProzirnaPovrsina spremljeno = new PojedinacnaProzirnaPovrsinaCollection(otvor)[0];
            Assert.Equal(2, spremljeno.Ostakljenje);
            Assert.Equal("4-6-4", spremljeno.GlazingDebljine);
        }

        [Fact]
        public void ProracunOtvor_SpojenaKrila_LgMijenjaUw()
        {
            frmOtvoriMain frm = Klikni("rbtnDodajProracun");
            ProracunOtvor otvor = Assert.IsType<ProracunOtvor>(frm.SelectedOtvor);
            frm.UcOdabirVrsteOkvira.SelectedOtvor = otvor;
            Find<ListBox>(frm.UcOdabirVrsteOkvira, "lbTipOkvira").SelectedItem = TipOkviraCollection.Instance.Find(1);
            otvor.d1 = 68;
            otvor.d2 = 68;
            // Two panes in one unit: Uw takes lg of the glass edge times Psi.
            otvor.VrstaProzora = VrstaProzoraCollection.Instance.Find(3);
            Unesi(Find<TextBox>(frm.UcOtvorQI, "txtPovrsina"), Broj(1.82f));

            // lg typed in the property grid is in Uw at once, as a full recalculation gives it.
            otvor.Ppp1.strLg = Broj(5f);
            float uw = otvor.Uw;
            otvor.RefreshProracun();
            Assert.True(uw > 0);
            Assert.Equal(otvor.Uw, uw, 3);
        }

        [Fact]
        public void DeklariraniOtvor_UwPredlozak_OdabireSvojePredloske()
        {
            DeklariraniOtvor otvor = Assert.IsType<DeklariraniOtvor>(Klikni("rbtnDodajDeklarirani").SelectedOtvor);
            otvor.TipOkvira = TipOkviraCollection.Instance.Find(3) as TipOkvira;
            otvor.PredlozakOkvira = PredlozakOkviraCollection.Instance.Find(4) as PredlozakOkvira;
            otvor.PredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.Find(3);
            string okvir = null, ostakljenje = null;
            Timer primijeni = new Timer { Interval = 100 };
            primijeni.Tick += (s, e) =>
            {
                foreach (ucOdabirPredloska uc in Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<ucOdabirPredloska>()).ToList())
                {
                    okvir = Find<ListView>(uc, "lvPopisOkvira").SelectedItems[0].Text;
                    ostakljenje = Find<ListView>(uc, "lvPopisOstakljenja").SelectedItems[0].Text;
                    Find<Button>(uc, "btnInsertUgUw").PerformClick();
                }
            };
            primijeni.Start();
            try
            {
                // What the "…" of Uw in the property grid runs.
                otvor.OnUsePredlozakU();
            }
            finally
            {
                primijeni.Dispose();
            }
            Assert.Equal("4", okvir);
            Assert.Equal("3", ostakljenje);
            // Aluminium with a thermal break, low-e 4-16-4 argon: the table's Uw.
            Assert.Equal(1.9f, otvor.Uw, 2);
        }

        [Fact]
        public void OtvorQI_NeispravanUnos_PovrsinaNula()
        {
            frmOtvoriMain frm = Klikni("rbtnDodajDeklarirani");
            Otvor otvor = frm.SelectedOtvor;
            Unesi(Find<TextBox>(frm.UcOtvorQI, "txtPovrsina"), Broj(2.5f));
            Assert.Equal(2.5f, otvor.PlostinaW, 2);

            // An empty or non-numeric area is reported as 0, and the box shows the stored 0.
            Unesi(Find<TextBox>(frm.UcOtvorQI, "txtPovrsina"), "");
            Assert.Equal(0f, otvor.PlostinaW);
            Assert.Equal(String.Format("{0:0.00}", 0f), Find<TextBox>(frm.UcOtvorQI, "txtPovrsina").Text);
        }

        [Fact]
        public void Uf_PoMaterijaluOkvira_BetonSeNeMozeIzracunati()
        {
            ProracunOtvor otvor = new ProracunOtvor();
            OtvorCollection.Instance.Add(otvor);
            otvor.TipOkvira = TipOkviraCollection.Instance.Find(2);
            otvor.VrstaOkvira = VrstaOkviraCollection.Instance.Find(4);
            otvor.RefreshProracun();
            // PVC takes Uf straight from the frame kind.
            Assert.Equal(2.0f, otvor.Uf, 2);

            // An opening in concrete has no frame, so its Uf cannot be computed.
            otvor.TipOkvira = TipOkviraCollection.Instance.Find(4);
            otvor.VrstaOkvira = VrstaOkviraCollection.Instance.Find(8);
            otvor.RefreshProracun();
            Assert.Equal("Ne može se izračunati", otvor.LogProracun.strUf);
        }

        [Fact]
        public void Katalozi_Dodaj_NoviZapisJednomUPopisu()
        {
            foreach (Collection katalog in new Collection[] { PartialShadingCorrFfCollection.Instance, TipOstakljenjaCollection.Instance, VrstaStaklaCollection.Instance, MetalUFoCollection.Instance,
                OkvirPsiCollection.Instance, PartialShadingCorrFoCollection.Instance, TipOtvoraCollection.Instance, UwVrijednostDCollection.Instance, UwVrijednostPCollection.Instance, DeltaRCollection.Instance })
            {
                int broj = katalog.Count;
                katalog.Add();
                int dodano = katalog.Count - broj;
                katalog.Remove(katalog[katalog.Count - 1]);
                Assert.Equal(1, dodano);
            }
        }

        [Fact]
        public void OtvoriGradjevnogDijela_NaJugu_SamoNjegovi()
        {
            Otvor[] otvori = new Otvor[2];
            for (int i = 0; i < otvori.Length; i++)
            {
                GradjevniDio zid = new GradjevniDio();
                GradjevniDioCollection.Instance.Add(zid);
                otvori[i] = new DeklariraniOtvor();
                OtvorCollection.Instance.Add(otvori[i]);
                otvori[i].GradjevniDio = zid;
                otvori[i].BrJ = 1;
            }
            Assert.Equal(new[] { otvori[0] }, OtvorCollection.Instance.GetOtvorListByGradjevniDio(otvori[0].GradjevniDio, OrijentacijaCollection.Instance.Find(4), _projekt.Zona));
        }

        [Fact]
        public void ZastitaOdSunca_Prostorija_GtotFIZadovoljava()
        {
            frmProstorija frm = uiZastitaOdSuncevogZracenja.Instance.FrmProstorija;
            frm.PrijaviDogadjaje();
            uiZastitaOdSuncevogZracenja.Instance.UserMenuItem.DropDownItems["rbtnDodajProstoriju"].PerformClick();
            Prostorija prostorija = frm.SelectedProstorija;
            Assert.NotNull(prostorija);
            Assert.Contains(prostorija, ProstorijaCollection.Instance.GetListByZone(_projekt.Zona));

            prostorija.NazivProstorije = "Dnevni boravak";
            prostorija.Orijentacija = OrijentacijaCollection.Instance[3];
            prostorija.PovrsinaGradjevniDio = 6f;
            uiZastitaOdSuncevogZracenja.Instance.UserMenuItem.DropDownItems["rbtnDodajOtvor"].PerformClick();
            ProstorijaOtvor otvor = prostorija.ProstorijaOtvoriCol[0];
            otvor.Aw = 4f;
            otvor.Ag = 3.6f;
            otvor.n = 1;
            otvor.G_Okomito = 0.85f;
            otvor.Fc = 1f;

            // gtot·f = 0.9 · g┴ · Fc · Ag / (A zida + Aw) · n
            Assert.Equal(0.9f * 0.85f * 3.6f / 10f, prostorija.IzracunatiGtotF, 3);
            Assert.Equal(0.36f, prostorija.UdioOstakljenja, 2);
            // A south room may have 0.20 or 0.25 (by the city's July temperature).
            Assert.True(prostorija.DopusteniGtotF == 0.20f || prostorija.DopusteniGtotF == 0.25f);
            Assert.False(prostorija.Zadovoljava);

            // An external blind (Fc 0.3) brings it below the allowed value.
            otvor.Fc = 0.3f;
            Assert.True(prostorija.Zadovoljava);
            Assert.Equal(1, frm.ProstorijaOtvorCollectionBindingSource.Count);
        }
    }

    /// <summary>
    /// The list of openings in a project of its own, so it starts empty: the rows are added and
    /// deleted through the module's menu.
    /// </summary>
    public class OtvoriPopisTests : IClassFixture<ProjektFixture>
    {
        private readonly ProjektFixture _projekt;

        public OtvoriPopisTests(ProjektFixture projekt)
        {
            _projekt = projekt;
        }

        private static frmOtvoriMain Klikni(string stavka)
        {
            return OtvoriTests.Klikni(stavka);
        }

        [Fact]
        public void Obrisi_ZadnjiOtvor_OdabranPrethodni()
        {
            Otvor prvi = Klikni("rbtnDodajDeklarirani").SelectedOtvor;
            frmOtvoriMain frm = Klikni("rbtnDodajDeklarirani");
            Otvor drugi = frm.SelectedOtvor;

            Klikni("rbtnObrisi");

            Assert.DoesNotContain(drugi, OtvorCollection.Instance.GetListByZona(_projekt.Zona));
            Assert.Same(prvi, frm.SelectedOtvor);
        }

        /// <summary>
        /// Two openings of the active zone, the second one current, and a new zone with one opening.
        /// </summary>
        private static Otvor OtvorDrugeZone()
        {
            Klikni("rbtnDodajDeklarirani");
            Klikni("rbtnDodajDeklarirani");
            ZonaCollection.Instance.Add();
            Otvor otvor = new DeklariraniOtvor();
            OtvorCollection.Instance.Add(otvor);
            otvor.Zona = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1] as Zona;
            return otvor;
        }

        [Fact]
        public void DrugaZonaSManjeOtvora_PrikazujeNjeneOtvore()
        {
            Otvor otvor = OtvorDrugeZone();
            try
            {
                SharedGlobals.Instance.ActiveZona = otvor.Zona;
                Assert.Same(otvor, uiDeklariraniOtvori.Instance.FrmOtvoriMain.OtvoriCollectionBindingSource.Current);
            }
            finally
            {
                SharedGlobals.Instance.ActiveZona = _projekt.Zona;
            }
        }

        [Fact]
        public void PonovoPrikazanUDrugojZoni_PrikazujeNjeneOtvore()
        {
            Otvor otvor = OtvorDrugeZone();
            frmOtvoriMain frm = uiDeklariraniOtvori.Instance.FrmOtvoriMain;
            // The zone changes while another screen is shown.
            frm.Hide();
            try
            {
                SharedGlobals.Instance.ActiveZona = otvor.Zona;
                frm.Show();
                Assert.Same(otvor, frm.OtvoriCollectionBindingSource.Current);
            }
            finally
            {
                SharedGlobals.Instance.ActiveZona = _projekt.Zona;
            }
        }

        [Fact]
        public void Popis_DeklariraniIProracunOtvor_PrikazujeUw()
        {
            Klikni("rbtnDodajDeklarirani");
            frmOtvoriMain frm = Klikni("rbtnDodajProracun");
            ProracunOtvor otvor = Assert.IsType<ProracunOtvor>(frm.SelectedOtvor);

            DataGridView dgv = OtvoriTests.Find<DataGridView>(frm, "dgvOtvori");
            DataGridViewRow red = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == otvor);
            Assert.Equal(otvor.strUg, red.Cells["strUg"].Value);
            Assert.Equal(otvor.strUw, red.Cells["strUwDataGridViewTextBoxColumn"].Value);
        }
    }

    /// <summary>
    /// The openings of the sun protection rooms, in a project of its own: added, chosen and
    /// deleted through the module's menu.
    /// </summary>
    public class ZastitaOdSuncaOtvoriTests : IClassFixture<ProjektFixture>
    {
        public ZastitaOdSuncaOtvoriTests(ProjektFixture projekt)
        {
        }

        /// <summary>
        /// The sun protection form, shown as the openings form is shown.
        /// </summary>
        private static frmProstorija Prostorije()
        {
            return OtvoriTests.Prikazi(uiZastitaOdSuncevogZracenja.Instance.FrmProstorija);
        }

        [Fact]
        public void ObrisiZadnjiOtvorProstorije_OdabranPrethodni()
        {
            frmProstorija frm = Prostorije();
            ToolStripItemCollection izbornik = uiZastitaOdSuncevogZracenja.Instance.UserMenuItem.DropDownItems;
            izbornik["rbtnDodajProstoriju"].PerformClick();
            izbornik["rbtnDodajOtvor"].PerformClick();
            izbornik["rbtnDodajOtvor"].PerformClick();
            ProstorijaOtvor prvi = frm.SelectedProstorija.ProstorijaOtvoriCol[0];

            izbornik["rbtnObrisiOtvor"].PerformClick();

            Assert.Equal(1, frm.SelectedProstorija.ProstorijaOtvoriCol.Count);
            Assert.Same(prvi, frm.ProstorijaOtvorCollectionBindingSource.Current);
        }

        [Fact]
        public void OdabirProstorijeSManjeOtvora_PrikazujeNjeneOtvore()
        {
            frmProstorija frm = Prostorije();
            ToolStripItemCollection izbornik = uiZastitaOdSuncevogZracenja.Instance.UserMenuItem.DropDownItems;
            izbornik["rbtnDodajProstoriju"].PerformClick();
            izbornik["rbtnDodajOtvor"].PerformClick();
            Prostorija manja = frm.SelectedProstorija;
            izbornik["rbtnDodajProstoriju"].PerformClick();
            izbornik["rbtnDodajOtvor"].PerformClick();
            izbornik["rbtnDodajOtvor"].PerformClick();

            frm.ProstorijaCollectionBindingSource.Position = frm.ProstorijaCollectionBindingSource.IndexOf(manja);

            Assert.Same(manja, frm.SelectedProstorija);
            Assert.Same(manja.ProstorijaOtvoriCol[0], frm.ProstorijaOtvorCollectionBindingSource.Current);
        }
    }
}
