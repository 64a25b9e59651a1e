/*
 * Tests for the new-project module: the quick entry of the project's name and city, the monthly
 * and hourly climate data forms, the city, zone and floor catalogues, loading of settings and
 * loading of a whole project. Most tests share one ProjektFixture and reach their state through
 * singletons such as logNewProject.Instance, GradCollection.Instance, ZonaCollection.Instance and
 * SharedGlobals.Instance. Each effect is checked twice: once on the in-memory objects, and once on
 * the Projekt, Zone or Gradovi rows read back with ManageDB.GetScalar. Controls are looked up by
 * name. Leaving a box is simulated through reflection, so no window needs focus.
 * UcitavanjeProjektaTests instead builds a database of its own for each test and disposes it
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using DataBase;
using Gradovi;
using KlimatskiPodaci;
using ProjectNew;
using ProjectZone;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.ProjectNew;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace ProjectNewTests
{
    public class ProjectNewTests : IClassFixture<ProjektFixture>
    {
        /// <summary>
        /// The fixture is only requested so the project exists; nothing is kept, and the tests work
        /// on the shared singletons.
        /// </summary>
        public ProjectNewTests(ProjektFixture projekt) { }

        /// <summary>
        /// Searches all nested children; Single throws if no control, or more than one, has that
        /// name, so a renamed or duplicated control fails the test.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises Leave by calling the protected Control.OnLeave through reflection, as when focus
        /// moves away, without needing a shown, focused window.
        /// </summary>
        private static void Leave(Control control)
        {
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static Grad GradPoNazivu(string naziv)
        {
            // Looks the city up by the value of its NazivGrada column; the tests rely on the named
            // stations being present in the city catalogue.
            return GradCollection.Instance.Find("NazivGrada", naziv);
        }

        [Fact]
        public void OsnovniPodaci_BrziUnos_NazivIGradUProjektu()
        {
            // The quick entry control is used straight from the new-project form, without showing
            // it.
            ucBrziUnosProjektaQI unos = uiNewProject.Instance.FrmNewProject.UcBrziUnosProjektaQI;
            TextBox naziv = Find<TextBox>(unos, "txtNazivProjekta");

            naziv.Text = "Obiteljska kuća Horvat";
            Leave(naziv);
            Assert.Equal("Obiteljska kuća Horvat", logNewProject.Instance.NazivProjekta);
            // The name must reach the Projekt table as well, not only the in-memory project.
            Assert.Equal("Obiteljska kuća Horvat", ManageDB.GetScalar("SELECT NazivProjekta FROM Projekt").ToString());

            ListView gradovi = Find<ListView>(unos, "lvGrad");
            // Reading Handle creates the list's window handle; a WinForms ListView reports
            // selection changes through that handle, so the selection below would otherwise go
            // unnoticed.
            Assert.NotEqual(IntPtr.Zero, gradovi.Handle);
            // SubItems[1] is the column with the city's name; Single fails if the name is missing
            // or listed twice.
            gradovi.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Split-Marjan").Selected = true;
            Assert.Equal("Split-Marjan", logNewProject.Instance.Grad.NazivGrada);
            // Same, not Equal: the project's city and the globally active city must be one
            // instance.
            Assert.Same(logNewProject.Instance.Grad, SharedGlobals.Instance.ActiveGrad);
            Assert.Equal(logNewProject.Instance.Grad.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT IdGradovi FROM Projekt")));

            // An empty name is not kept: the project takes the default name and the box shows it.
            naziv.Text = "";
            Leave(naziv);
            Assert.Equal(Settings.Instance.Default_ProjectName, logNewProject.Instance.NazivProjekta);
            Assert.Equal(Settings.Instance.Default_ProjectName, naziv.Text);
        }

        [Fact]
        public void OsnovniPodaci_NazivIzGrida_NePrepisujeSeStarim()
        {
            frmNewProject frm = uiNewProject.Instance.FrmNewProject;
            TextBox naziv = Find<TextBox>(frm.UcBrziUnosProjektaQI, "txtNazivProjekta");
            // Events are subscribed before the name is set, so the change on logNewProject reaches
            // the box, which the next assertion needs.
            frm.PrijaviDogadjaje();
            // The name as the property grid sets it, then the box is entered and left.
            logNewProject.Instance.NazivProjekta = "Kuca Grid C21";
            Assert.Equal("Kuca Grid C21", naziv.Text);
            // Leaving the box must commit the name it now shows, and must not write back an older
            // value.
            Leave(naziv);
            Assert.Equal("Kuca Grid C21", logNewProject.Instance.NazivProjekta);
        }

        [Fact]
        public void VrsteProjektaIObjekta_Dodaj_NovaVrstaJednomUPopisu()
        {
            foreach (Collection vrste in new Collection[] { VrstaProjektaCollection.Instance, VrstaObjektaCollection.Instance })
            {
                int broj = vrste.Count;
                // Add with no arguments must add exactly one entry; a second copy of the new entry
                // would make the count rise by two.
                vrste.Add();
                Assert.Equal(broj + 1, vrste.Count);
            }
        }

        [Fact]
        public void KlimatskiPodaci_OdabraniGrad_MjesecniPodaciIAktivniGrad()
        {
            frmKlimatskiPodaci frm = uiNewProject.Instance.FrmKlimatskiPodaci;
            // The cities are loaded before one is selected, since the grids are filled from the
            // selected city.
            frm.LoadGradovi();
            Grad osijek = GradPoNazivu("Osijek");
            frm.SelectedGrad = osijek;

            DataGridView osnovni = Find<DataGridView>(frm, "dgvOsnovniPodaci");
            // Row index 6 is July, matching the July row of the south grid below; the cells hold
            // text with two decimals, so they are compared with formatted strings.
            Assert.Equal(13, osnovni.Rows.Count);
            Assert.Equal(string.Format("{0:0.00}", 0.1f), osnovni.Rows[0].Cells[1].Value);
            Assert.Equal(string.Format("{0:0.00}", 22.3f), osnovni.Rows[6].Cells[1].Value);
            // South-facing vertical irradiation in July is less than on the horizontal plane.
            DataGridView jug = Find<DataGridView>(frm, "dgvJug");
            // The cells are strings, so they are parsed back with the same current culture that
            // formatted them.
            Assert.True(float.Parse((string)jug.Rows[6].Cells["S 90°"].Value) < float.Parse((string)jug.Rows[6].Cells["S 0°"].Value));

            // The form's menu: "Jugoistok" opens the south page, "Postavi aktivni grad" sets the city.
            ToolStripMenuItem zracenje = (ToolStripMenuItem)frm.MenuItem.DropDownItems["suncevoZracenjeToolStripMenuItem"];
            zracenje.DropDownItems["jugoistokToolStripMenuItem"].PerformClick();
            // The south-east item selects the tab at index 1.
            Assert.Equal(1, frm.tabKlimatskiPodaci.SelectedIndex);
            frm.MenuItem.DropDownItems["odaberiGradToolStripMenuItem"].PerformClick();
            Assert.Same(osijek, logNewProject.Instance.Grad);
            Assert.Equal(osijek.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT IdGradovi FROM Projekt")));

            // Osijek's coldest month is below 3 °C, Split's above.
            Assert.Equal(ReferentnaKlimatskaZona.Kontinentalna, GradCollection.Instance.OdrediReferentnuKlimatskuZonu(osijek));
            Assert.Equal(ReferentnaKlimatskaZona.Primorska, GradCollection.Instance.OdrediReferentnuKlimatskuZonu(GradPoNazivu("Split-Marjan")));
            Assert.Same(GradPoNazivu("Zagreb-Grič"), GradCollection.Instance.OdrediGradReferentneZone(osijek));
        }

        [Fact]
        public void PodaciOGradovima_NazivGradaIzPadajucegPopisa_GradProjekta()
        {
            // The "Naziv grada" row of the project's property grid: a city other than the project's.
            PropertyDescriptor nazivGrada = TypeDescriptor.GetProperties(logGradovi.Instance)["strGrad"];
            // The standard values are strings of the form "Id: Name"; First takes one that does
            // not end with the current city, so setting it really changes the city, and it throws
            // if no other city is offered.
            string odabrani = nazivGrada.Converter.GetStandardValues().Cast<string>().First(s => !s.EndsWith(": " + logNewProject.Instance.Grad.NazivGrada));
            nazivGrada.SetValue(logGradovi.Instance, odabrani);
            Assert.Equal(odabrani, logNewProject.Instance.Grad.Id + ": " + logNewProject.Instance.Grad.NazivGrada);
            Assert.Same(logNewProject.Instance.Grad, SharedGlobals.Instance.ActiveGrad);
            Assert.Equal(logNewProject.Instance.Grad.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT IdGradovi FROM Projekt")));
        }

        [Fact]
        public void KlimatskiPodaciSatni_SatneTemperatureIZracenje()
        {
            frmKlimatskiPodaciSatni frm = uiNewProject.Instance.FrmKlimatskiPodaciSatni;
            frm.LoadGradovi();
            Grad zagreb = GradPoNazivu("Zagreb-Grič");
            frm.SelectedGrad = zagreb;

            DataGridView temperature = Find<DataGridView>(frm, "dgvTemperature");
            Assert.Equal(12, temperature.Rows.Count);
            // Column 0 of the grid is not an hour, so hour h sits in column h + 1: hour 14 of July
            // (index 6) is in column 15.
            Assert.Equal(string.Format("{0:0.00}", zagreb.TemperatureSatni[6].Temperature[14]), temperature.Rows[6].Cells[15].Value);
            // The monthly outdoor temperature of the calculations is the mean of the hourly ones.
            Assert.Equal(zagreb.TemperatureSatni[6].Temperature.Average(), zagreb.MjesecnaVanjskaTemperatura[6], 3);

            // No irradiance at night, some at noon on the south façade.
            DataGridView jug = Find<DataGridView>(frm, "dgvS");
            // Row 0 is January; column 1 is hour 0 (night, 0) and column 13 is hour 12 (noon).
            Assert.Equal(string.Format("{0:0.00}", 0f), jug.Rows[0].Cells[1].Value);
            Assert.True(float.Parse((string)jug.Rows[0].Cells[13].Value) > 0);

            ToolStripMenuItem zracenje = (ToolStripMenuItem)frm.MenuItem.DropDownItems["suncevoZracenjeToolStripMenuItem"];
            zracenje.DropDownItems["jugToolStripMenuItem"].PerformClick();
            Assert.Equal("tabS", frm.tabKlimatskiPodaci.SelectedTab.Name);
        }

        [Fact]
        public void NoviGrad_PodaciReferentnePostaje_PrazanNazivOdbijen()
        {
            frmNoviGrad frm = uiKlimatoloskiPodaci.Instance.FrmNoviGrad;
            Grad zagreb = GradPoNazivu("Zagreb-Grič");
            int brojGradova = GradCollection.Instance.Count;

            // DodajGrad returns null for a name that is only whitespace and for a name already
            // used, and in neither case does the catalogue grow.
            Assert.Null(frm.DodajGrad("  ", zagreb));
            Assert.Null(frm.DodajGrad("Osijek", zagreb));
            Assert.Equal(brojGradova, GradCollection.Instance.Count);

            // A user's city is also written to the template database, so the name is new each run.
            string naziv = "Karlovac " + DateTime.Now.Ticks;
            // The new city copies Zagreb's monthly data and irradiation as its reference station,
            // as the assertions below check.
            Grad karlovac = frm.DodajGrad(naziv, zagreb);
            Assert.NotNull(karlovac);
            Assert.True(karlovac.KorisnickiGradBool);
            // User cities get an Id of 1000 or more.
            Assert.True(karlovac.Id >= 1000);
            Assert.Same(zagreb, karlovac.ReferentnaPostaja);
            Assert.Contains(karlovac, GradCollection.Instance.GetListaGradova());
            Assert.Equal(zagreb.Mj1, karlovac.Mj1);
            Assert.Equal(zagreb.SuncevoZracenje[6].S_90, karlovac.SuncevoZracenje[6].S_90);
            Assert.Equal(naziv, ManageDB.GetScalar("SELECT NazivGrada FROM Gradovi WHERE Id = " + karlovac.Id).ToString());

            karlovac.Dispose(karlovac);
            GradCollection.Instance.Remove(karlovac);
        }

        [Fact]
        public void Zone_DodajIObrisiZonu_EtazeDajuAkIVisinu()
        {
            Assert.NotNull(uiNewProject.Instance.FrmZone);
            // The counts are taken first, so that after the removal both the collection and the
            // Zone table can be compared with them.
            int brojZona = ZonaCollection.Instance.Count;
            int redaka = Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM Zone"));
            ZonaCollection.Instance.Add();
            Assert.Equal(brojZona + 1, ZonaCollection.Instance.Count);
            Zona zona = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            // A newly added zone is residential.
            Assert.True(zona.VrstaZone.ChkStambena);
            Assert.Equal(redaka + 1, Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM Zone")));

            // Floors: 2 x 100 m² at 3 m and 1 x 50 m² at 4 m give Ak 250 m² and a mean height of 3.2 m.
            UcEtaze etaze = uiNewProject.Instance.UcEtaze;
            etaze.PopulateData(zona);
            // Existing floors are deleted, so the zone holds only the two added below.
            foreach (Etaza e in EtazaCollection.Instance.GetListByZone(zona))
                zona.ObrisiEtazu(e);
            Find<Button>(etaze, "btnDodajEtazu").PerformClick();
            Find<Button>(etaze, "btnDodajEtazu").PerformClick();
            Etaza prva = EtazaCollection.Instance.GetListByZone(zona)[0];
            Etaza druga = EtazaCollection.Instance.GetListByZone(zona)[1];
            prva.StrVisina = "3"; prva.StrAk = "100"; prva.StrN = "2";
            druga.StrVisina = "4"; druga.StrAk = "50"; druga.StrN = "1";
            // Populating again refreshes the label that the Ak assertion reads.
            etaze.PopulateData(zona);
            Assert.Equal(3, zona.BrojEtaza);
            Assert.Equal(250f, zona.UkupniAk, 2);
            // The height is weighted by floor area: (2·100·3 + 1·50·4) / 250 = 800 / 250 = 3.2 m,
            // while a mean by floor count would give 3.33 m.
            Assert.Equal(3.2f, zona.VisinaEtaze, 3);
            Assert.Equal("Ak: " + zona.strPlostinaKorisnePovrsine + " m²", Find<Label>(etaze, "lblAk").Text);

            // A height that is not a number leaves the floor as it was.
            prva.StrVisina = "visoko";
            // The value 3 set above stays in Visina when the new text cannot be parsed.
            Assert.Equal(3f, prva.Visina);

            ZonaCollection.Instance.Remove(zona);
            Assert.Equal(brojZona, ZonaCollection.Instance.Count);
            // Removing the zone also removes its floors and its row in the Zone table.
            Assert.Empty(EtazaCollection.Instance.GetListByZone(zona));
            Assert.Equal(redaka, Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM Zone")));
        }

        [Fact]
        public void Postavke_NeispravnaDatotekaAzuriranja_SpremljenePostavkeOstaju()
        {
            // The saved default project name is kept when the one-off update file cannot be read.
            string mapa = Settings.Path_Settings;
            // The folder is deleted in finally only if this test created it.
            bool imaMapu = Directory.Exists(mapa);
            string postavke = Path.Combine(mapa, Settings.Settings_FileName);
            string azuriranje = Path.Combine(mapa, Settings.SettingsUpdate_FileName);
            // Precondition: neither settings file exists, so the test never overwrites a user's
            // real settings.
            Assert.False(File.Exists(postavke) || File.Exists(azuriranje));
            Directory.CreateDirectory(mapa);
            try
            {
                File.WriteAllText(postavke, "<?xml version=\"1.0\"?><Settings><Default_ProjectName>Kuća Horvat</Default_ProjectName></Settings>");
                // A truncated document, which cannot be parsed as XML.
                File.WriteAllText(azuriranje, "<Settings><Default_ProjectName>");
                Settings ucitane = Settings.LoadSettings();
                Assert.NotNull(ucitane);
                Assert.Equal("Kuća Horvat", ucitane.Default_ProjectName);
            }
            finally
            {
                File.Delete(postavke);
                File.Delete(azuriranje);
                if (!imaMapu)
                    Directory.Delete(mapa);
            }
        }
    }

    /// <summary>
    /// A project loaded as frmMain loads it, from a database of its own.
    /// </summary>
    public class UcitavanjeProjektaTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own database, released
        /// in Dispose.
        /// </summary>
        private readonly ProjektFixture _projekt = ProjektFixture.SamoBaza();

        public void Dispose()
        {
            _projekt.Dispose();
        }

        [Fact]
        public void ProjektBezTabliceCertifikata_NijeUspjesnoUcitan()
        {
            // A project file without its certificates' table stops the load near its end; the
            // same project with the table loads.
            ManageDB.ExecuteNonQuery("UPDATE Projekt SET IdVrsteProjekta = 3, IdVrsteObjekta = 1, IdGradovi = (SELECT MIN(Id) FROM Gradovi), Datum = '2026-01-01', DatumIzmjene = '2026-01-01'");
            ManageDB.ExecuteNonQuery("ALTER TABLE V3_Certifikati RENAME TO V3_CertifikatiStari");
            ProjectResources.InitializeData();
            Assert.False(SharedGlobals.Instance.ProjektUspjesnoUcitan);

            // The database path is saved before Destroy and set again after it, so the second load
            // reads the same file.
            string baza = ManageDB.DataBasePath;
            ProjectResources.Destroy();
            ManageDB.DataBasePath = baza;
            // Renaming the table back restores it for the load that is expected to succeed.
            ManageDB.ExecuteNonQuery("ALTER TABLE V3_CertifikatiStari RENAME TO V3_Certifikati");
            ProjectResources.InitializeData();
            Assert.True(SharedGlobals.Instance.ProjektUspjesnoUcitan);
        }
    }
}
