using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using DataBase;
using EnergetskiCertifikator;
using PropertyGridManager.Kontrole;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace GlavniProzorTests
{
    /// <summary>
    /// The main window as the program starts it (frmMain.Instance, its Load), shown once for all
    /// tests. Dialogs the window opens are answered by a timer: a question "Ne", a message "U redu"
    /// (their texts are kept in Dijalozi), a file dialog with Datoteka. An exception thrown inside
    /// the window's events is kept in Iznimke (unhandled, Mono would end the program).
    /// </summary>
    public class GlavniProzorFixture : IDisposable
    {
        public readonly System.Collections.Generic.List<string> Dijalozi = new System.Collections.Generic.List<string>();
        public string Datoteka;
        public readonly System.Collections.Generic.List<Exception> Iznimke = new System.Collections.Generic.List<Exception>();
        private readonly Timer _odgovor = new Timer { Interval = 200 };
        private readonly string _mapa = Directory.GetCurrentDirectory();

        public GlavniProzorFixture()
        {
            _odgovor.Tick += (s, e) =>
            {
                foreach (DialogOk dialog in Application.OpenForms.OfType<DialogOk>().ToList())
                {
                    Dijalozi.Add(dialog.Text + ": " + Polje<Label>(dialog, "lblPoruka").Text);
                    Button[] gumbi = Polje<FlowLayoutPanel>(dialog, "panelGumbi").Controls.Cast<Button>().ToArray();
                    (gumbi.FirstOrDefault(b => b.DialogResult == DialogResult.No) ?? gumbi.First(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes)).PerformClick();
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
                {
                    FileDialog dialog = Polje<FileDialog>(form, "owner");
                    if (Datoteka == null)
                    {
                        Polje<Button>(dialog, "cancelButton").PerformClick();
                        continue;
                    }
                    Polje<ComboBox>(dialog, "fileNameComboBox").Text = Datoteka;
                    Polje<Button>(dialog, "openSaveButton").PerformClick();
                }
            };
            // The main window allows one running copy of the process: beside another process of
            // the same name (another test runner) it would end this one, and the whole run with it.
            // Another run is waited for (a few minutes at most).
            string proces = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            DateTime rok = DateTime.Now.AddMinutes(3);
            while (System.Diagnostics.Process.GetProcessesByName(proces).Length > 1)
            {
                if (DateTime.Now > rok)
                    throw new InvalidOperationException("Another " + proces + " is running; frmMain would end this process.");
                System.Threading.Thread.Sleep(1000);
            }
            // A working copy left in the working folder by an earlier run that did not close its
            // project would be opened by the window's Load: the program starts here as installed.
            foreach (FileInfo ostatak in new DirectoryInfo(ManageDocsEC.Instance().ReturnDirectoryPath(ManageDocsDirectoryEnum.Working, true)).GetFiles())
                ostatak.Delete();
            _odgovor.Start();
            Application.ThreadException += Iznimka;
            frmMain.Instance.Show();
            Application.DoEvents();
        }

        private void Iznimka(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Iznimke.Add(e.Exception);
        }

        public static T Polje<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// The project is closed as on leaving the program and its data let go, and the window's
        /// handlers on the program's static events are taken off again, so the other parts' tests
        /// start from no project and run without a main window reacting to them.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Tests.Shared.ProjektFixture.ZatvoriSucelja();
            }
            finally
            {
                Zatvori();
            }
        }

        private void Zatvori()
        {
            try
            {
                // The data is let go while its database is still open: a part loaded only on
                // demand (a second zone's) reads it as it goes.
                Proracuni.ProjectResources.Destroy();
                ProjectManager.Instance.CloseProject();
            }
            catch (Exception)
            {
                // A project that did not load whole: what is left of it is let go piece by piece.
                foreach (InterfaceBasic ui in SharedGlobals.Instance.InterfaceList.Where(u => u != null).ToList())
                    try { ui.DisposeSingleton(); } catch (Exception) { }
                foreach (ICustomCollection c in SharedGlobals.Instance.CollectionList.Where(c => c != null).ToList())
                    try { c.Dispose(); } catch (Exception) { }
                foreach (ICustomCatalog c in SharedGlobals.Instance.CatalogList.Where(c => c != null).ToList())
                    try { c.Dispose(); } catch (Exception) { }
                SharedGlobals.Instance.InterfaceList.Clear();
                SharedGlobals.Instance.CollectionList.Clear();
                SharedGlobals.Instance.CatalogList.Clear();
                Proracuni.ProjectNew.proNewProject.Instance = null;
            }
            ManageDB.CloseConn();
            ManageDB.DataBasePath = "";
            frmMain.Instance.Hide();
            // The window's Select() calls were the first of the session: later ones make their form
            // current, which the openings' tests (a new frmOtvoriMain while an old one is current)
            // trip on.
            SharedGlobals.Instance.BugFlag_SelectForm2 = false;
            _odgovor.Stop();
            Application.ThreadException -= Iznimka;
            // A file dialog may have moved the working folder that the program's paths start from.
            Directory.SetCurrentDirectory(_mapa);
            Tests.Shared.Dogadjaji.Odjavi(h => h is frmMain || h is ucMenuStripProject || h is PropertyGridManager.UcPropertyGrid,
                typeof(SharedEvents), typeof(BasicLibrary.Events), typeof(Logika), typeof(Proracuni.ProjectNew.logNewProject), typeof(Proracuni.Zone.ZonaCollection));
        }
    }

    [CollectionDefinition("GlavniProzor")]
    public class GlavniProzorCollection : ICollectionFixture<GlavniProzorFixture> { }

    /// <summary>
    /// The tests share one main window, so they run in the order of their names: the new project
    /// last.
    /// </summary>
    public class PoNazivu : ITestCaseOrderer
    {
        public System.Collections.Generic.IEnumerable<T> OrderTestCases<T>(System.Collections.Generic.IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }

    [Collection("GlavniProzor")]
    [TestCaseOrderer("GlavniProzorTests.PoNazivu", "EnergetskiCertifikator.Tests")]
    public class GlavniProzorTests
    {
        private readonly GlavniProzorFixture _prozor;
        private static frmMain Glavni { get { return frmMain.Instance; } }

        public GlavniProzorTests(GlavniProzorFixture prozor)
        {
            _prozor = prozor;
        }

        private void Klikni(object izbornik, string stavka)
        {
            _prozor.Iznimke.Clear();
            GlavniProzorFixture.Polje<ToolStripMenuItem>(izbornik, stavka).PerformClick();
            Application.DoEvents();
            Assert.True(_prozor.Iznimke.Count == 0, stavka + ": " + string.Join("\n", _prozor.Iznimke));
        }

        private static TabControl Kartice { get { return GlavniProzorFixture.Polje<TabControl>(Glavni, "tabControl"); } }

        private static UcGridKolekcija Kategorija(string naziv)
        {
            return PropertyGridManager.UcPropertyGrid.Instance.UcKolekcijaPrikaz.Panel.Controls.OfType<UcGridKolekcija>().Single(k => k.Naziv == naziv);
        }

        [Fact]
        public void Posao1_Pokretanje_DobrodosliciIPodaciOProgramu()
        {
            Assert.Same(uiWelcome.Instance, SharedGlobals.Instance.ActiveInterface);
            frmWelcome welcome = Assert.IsType<frmWelcome>(Kartice.SelectedTab.Tag);
            Assert.Contains("Dobrodošli", GlavniProzorFixture.Polje<RichTextBox>(welcome, "rtbWelcome").Text);
            Assert.Same(OAplikacijiTimu.Instance, Glavni.PropertyGridEC.PropertyGridObject);
            Assert.True(Glavni.ucMenuStripMain.Visible);
            Assert.False(Glavni.ucMenuStripProject.Visible);
            Assert.Equal("Svi sustavi su učitani. Aplikacija je spremna za rad.", Glavni.UputeTekst);
        }

        [Fact]
        public void Posao2_OProgramu_OtvaraSvojuKategoriju()
        {
            Klikni(Glavni.ucMenuStripMain, "sistemskiZahtjeviToolStripMenuItem");
            Assert.True(Kategorija("3. Sistemski zahtjevi").Panel.Visible);
            Assert.NotEmpty(Kategorija("3. Sistemski zahtjevi").Panel.Controls.Cast<Control>());
            Assert.False(Kategorija("1. Računalni program").Panel.Visible);

            Klikni(Glavni.ucMenuStripMain, "izradaProgramaToolStripMenuItem");
            Assert.True(Kategorija("2. Razvojni tim").Panel.Visible);
            Assert.False(Kategorija("3. Sistemski zahtjevi").Panel.Visible);
        }

        [Fact]
        public void Posao3_IzlazBezProjekta_NistaNeZatvaraINePita()
        {
            _prozor.Dijalozi.Clear();
            // What the window's closing (Izađi iz programa, Zatvori projekt) asks of the project
            // manager: with no project open there is nothing to close or to save.
            Assert.Equal(0, ProjectManager.Instance.CloseProject());
            Assert.Empty(_prozor.Dijalozi);
        }

        [Fact]
        public void Posao4_OtvaranjeProjekta_DatotekaKojeNema_NeOtvaraNista()
        {
            string nema = Path.Combine(Path.GetTempPath(), "nema-" + Guid.NewGuid().ToString("N") + ".ecp");
            // A project with no file where its location points counts as not saved.
            Assert.False(ProjectManager.Instance.ManageDocs.IsProjectSaved());

            // Opening a file that isn't there fails before any project is switched to.
            string baza = ManageDB.DataBasePath;
            Assert.ThrowsAny<Exception>(() => ProjectManager.Instance.OpenExistingProject(new FileInfo(nema)));
            Assert.False(File.Exists(nema));
            Assert.Equal(baza, ManageDB.DataBasePath);
            Assert.Equal("", ProjectManager.Instance.ManageDocs.CurrentProjectPath);
            Assert.Same(uiWelcome.Instance, SharedGlobals.Instance.ActiveInterface);
            Assert.True(Glavni.ucMenuStripMain.Visible);
        }

        [Fact]
        public void Posao5_NoviProjekt_SpremiIOtvori()
        {
            Klikni(Glavni.ucMenuStripMain, "noviProjektToolStripMenuItem");

            // The project menu takes the main menu's place, the project's basic data open in the
            // tabs, and the project is a new energy certificate with its first zone in the menu.
            Assert.False(Glavni.ucMenuStripMain.Visible);
            Assert.True(Glavni.ucMenuStripProject.Visible);
            Assert.Same(ProjectNew.uiNewProject.Instance, SharedGlobals.Instance.ActiveInterface);
            Assert.Contains(Kartice.TabPages.Cast<TabPage>(), p => p.Tag == ProjectNew.uiNewProject.Instance.FrmNewProject);
            Assert.Equal("temp.ecp", Path.GetFileName(ManageDB.DataBasePath));
            Assert.Equal((long)VrsetProjekta.EnergetskiCertifikat, Convert.ToInt64(ManageDB.GetScalar("SELECT IdVrsteProjekta FROM Projekt")));
            ToolStripMenuItem zone = Glavni.ucMenuStripProject.zoneToolStripMenuItem;
            Assert.Equal(Proracuni.Zone.ZonaCollection.Instance.Count, zone.DropDownItems.Count - 4);
            Assert.True(((ToolStripMenuItem)zone.DropDownItems[4]).Checked);

            // Spremi, and the file dialog cancelled: nothing is written, the project stays unsaved.
            _prozor.Datoteka = null;
            _prozor.Dijalozi.Clear();
            Klikni(Glavni.ucMenuStripProject, "spremiProjektToolStripMenuItem");
            Assert.Empty(_prozor.Dijalozi);
            Assert.False(ProjectManager.Instance.IsNewProjectSaved);

            // Closing with the save asked for ("Da" to the project manager's question) and the file
            // dialog cancelled: nothing is closed, and the working copy with the project stays.
            Assert.False(ProjectManager.Instance.ManageDocs.CloseOpenedProject(ProjectManager.Instance.ManageDocs.CurrentProjectPath, true));
            Assert.True(File.Exists(ManageDB.DataBasePath));
            Assert.Equal((long)VrsetProjekta.EnergetskiCertifikat, Convert.ToInt64(ManageDB.GetScalar("SELECT IdVrsteProjekta FROM Projekt")));
            Assert.Empty(_prozor.Dijalozi);

            // Spremi: a new project asks where to go, and is saved there with its basic data.
            string datoteka = Path.Combine(Path.GetTempPath(), "ec-" + Guid.NewGuid().ToString("N") + ".ecp");
            _prozor.Datoteka = datoteka;
            _prozor.Dijalozi.Clear();
            Proracuni.ProjectNew.logNewProject.Instance.NazivProjekta = "Kuća Horvat";
            Klikni(Glavni.ucMenuStripProject, "spremiProjektToolStripMenuItem");
            Assert.Contains("Spremanje projekta: Projekt je uspješno spremljen!", _prozor.Dijalozi);
            Assert.True(File.Exists(datoteka));
            Assert.True(ProjectManager.Instance.ManageDocs.IsProjectSaved());

            // Otvori, as the menu does it after its file dialog (which, under a test runner, would
            // move the working folder to the runner's): the project is closed (saved, so nothing is
            // asked) and the file opens again with its data.
            _prozor.Dijalozi.Clear();
            Assert.Equal(0, ProjectManager.Instance.CloseProject());
            Assert.True(ProjectManager.Instance.OpenExistingProject(new FileInfo(datoteka)));
            Assert.Empty(_prozor.Dijalozi);
            Assert.Equal("Kuća Horvat", Proracuni.ProjectNew.logNewProject.Instance.NazivProjekta);
            Assert.Equal(datoteka, ProjectManager.Instance.ManageDocs.CurrentProjectPath);
            Assert.True(File.Exists(ManageDB.DataBasePath));
        }
    
        [Fact]
        public void Posao6_ProjektniIzbornik_SvakaStavkaOtvaraSvojuFormu()
        {
            // Only with the project of Posao5 open (its menu shown) do the items have data to open.
            Assert.True(Glavni.ucMenuStripProject.Visible);
            Tuple<string, Func<Form>>[] stavke =
            {
                Tuple.Create("osnovniPodaciToolStripMenuItem", (Func<Form>)(() => ProjectNew.uiNewProject.Instance.FrmNewProject)),
                Tuple.Create("klimatskiPodaciToolStripMenuItem", (Func<Form>)(() => ProjectNew.uiNewProject.Instance.FrmKlimatskiPodaci)),
                Tuple.Create("definiraneZoneiToolStripMenuItem", (Func<Form>)(() => ProjectNew.uiNewProject.Instance.FrmZone)),
                Tuple.Create("građevniDijeloviToolStripMenuItem", (Func<Form>)(() => GradjevniDijelovi.uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova)),
                Tuple.Create("otvoriToolStripMenuItem", (Func<Form>)(() => Otvori.uiDeklariraniOtvori.Instance.FrmOtvoriMain)),
                Tuple.Create("prijenosToplinePremaTluToolStripMenuItem", (Func<Form>)(() => PrijenosToplinePrekoTla.uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla)),
                Tuple.Create("toplinskiMostoviToolStripMenuItem", (Func<Form>)(() => ToplinskiMostovi.uiToplinskiMostovi.Instance.frmToplinskiMostovi)),
                Tuple.Create("zaštitaOdSunčevogZračenjaToolStripMenuItem", (Func<Form>)(() => ZastitaOdSuncevogZracenja.uiZastitaOdSuncevogZracenja.Instance.FrmProstorija)),
                Tuple.Create("transmisijskiGubiciToolStripMenuItem", (Func<Form>)(() => TransmisijskiGubici.uiTransmisijskiGubici.Instance.FrmTransmisijskiGubici)),
                Tuple.Create("ventilacijskiGubiciToolStripMenuItem", (Func<Form>)(() => ToplinskiGubici.uiToplinskiGubici.Instance.FrmVentilacija)),
                Tuple.Create("ukupniToplinskiGubiciToolStripMenuItem", (Func<Form>)(() => ToplinskiGubici.uiToplinskiGubici.Instance.FrmUkupniToplinskiGubici)),
                Tuple.Create("unutarnjiDobiciToolStripMenuItem", (Func<Form>)(() => ToplinskiDobici.uiToplinskiDobici.Instance.FrmUnutarnjiDobici)),
                Tuple.Create("potrebnaEnergijaToolStripMenuItem", (Func<Form>)(() => PotrebnaEnergija.uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija)),
                Tuple.Create("termotehničkiSustavToolStripMenuItem", (Func<Form>)(() => TermotehnickiSustav.uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav)),
                Tuple.Create("sustavRasvjeteToolStripMenuItem", (Func<Form>)(() => SustavRasvjete.uiRasvjeta.Instance.FrmSustavRasvjete)),
                Tuple.Create("fotonaponskiSustaviToolStripMenuItem", (Func<Form>)(() => SustavRasvjete.uiRasvjeta.Instance.FrmFotonaponski)),
                Tuple.Create("izracunPrimarneEnergijeToolStripMenuItem", (Func<Form>)(() => PrimarnaEnergija.uiPrimarnaEnergija.Instance.FrmPrimarnaEnergija)),
                Tuple.Create("ispisEnergetskogCertiToolStripMenuItem", (Func<Form>)(() => NSCertifikat.uiCertifikat.Instance.FrmCertifikat)),
            };
            foreach (Tuple<string, Func<Form>> stavka in stavke)
            {
                Klikni(Glavni.ucMenuStripProject, stavka.Item1);
                Form forma = stavka.Item2();
                // A form hidden for the project's type (e.g. Ventilacijski gubici in an energy
                // certificate project) gets no tab; every other form is the selected tab.
                if (Logika.GetVisibleAttributeValue(forma, SharedGlobals.Instance.VrstaProjektaVisibleAttribute))
                    Assert.Same(forma, Kartice.SelectedTab.Tag);
                else
                    Assert.DoesNotContain(Kartice.TabPages.Cast<TabPage>(), t => t.Tag == forma);
                Assert.Same(((SharedUI.CommonFormElementsAbstract)forma).ui, SharedGlobals.Instance.ActiveInterface);
            }
        }

        [Fact]
        public void Posao6a_ToplinskiMostovi_ListaIKategorijeUKartici()
        {
            // The bridges form docks into its tab at the tab's size: its list and, under it, the
            // four ΔUTM categories of the zone stay inside the form, the same on each visit.
            int visina = 0;
            for (int i = 0; i < 2; i++)
            {
                Klikni(Glavni.ucMenuStripProject, "toplinskiMostoviToolStripMenuItem");
                Form forma = ToplinskiMostovi.uiToplinskiMostovi.Instance.frmToplinskiMostovi;
                Control lista = forma.Controls.Find("dgvToplinskiMostovi", true)[0];
                Control kategorija = forma.Controls.Find("rbtnPasivnaZgrada", true)[0];
                Assert.True(lista.Top >= 0 && lista.Bottom < kategorija.Top && kategorija.Bottom <= forma.ClientSize.Height, lista.Bounds + " " + kategorija.Bounds + " " + forma.ClientSize);
                Assert.True(i == 0 || lista.Height == visina);
                visina = lista.Height;
                Klikni(Glavni.ucMenuStripProject, "ispisEnergetskogCertiToolStripMenuItem");
            }
        }

        [Fact]
        public void Posao7_FokusUKartici_SljedecaStavkaSeOtvara()
        {
            // The focus inside the open screen's tab page (a click into its list), then another
            // screen; the certificate last, as Posao6 leaves it, for the other parts' tests.
            Klikni(Glavni.ucMenuStripProject, "definiraneZoneiToolStripMenuItem");
            Assert.True(ProjectNew.uiNewProject.Instance.FrmZone.Controls.Find("dgvZone", true)[0].Focus());
            Klikni(Glavni.ucMenuStripProject, "ispisEnergetskogCertiToolStripMenuItem");
            Assert.Same(NSCertifikat.uiCertifikat.Instance.FrmCertifikat, Kartice.SelectedTab.Tag);
        }

        [Fact]
        public void Posao8_EtazeZone_GumbRedaOtvaraUrednik()
        {
            // The "…" of a [Tag] row (the zone's Ak: "Etaže") reaches the open screen through frmMain;
            // the floors' dialog is closed again once it shows.
            Klikni(Glavni.ucMenuStripProject, "definiraneZoneiToolStripMenuItem");
            string naslov = null;
            Timer zatvori = new Timer { Interval = 100 };
            zatvori.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Controls.OfType<ProjectZone.UcEtaze>().Any()).ToList())
                {
                    naslov = f.Text;
                    f.Close();
                }
            };
            zatvori.Start();
            try
            {
                BasicLibrary.Events.OnPropertyGrid_ItemSelected(new BasicLibrary.PropertyGridUITypeEditorArgs(Proracuni.Zone.ZonaCollection.Instance[0], "Etaže"), null);
            }
            finally
            {
                zatvori.Dispose();
            }
            Assert.Equal("Etaže zone", naslov);
            Klikni(Glavni.ucMenuStripProject, "ispisEnergetskogCertiToolStripMenuItem");
        }

        [Fact]
        public void Posao9_DodatnaForma_PrvaKarticaPaZatvaranje()
        {
            // A heterogeneous layer opens as a second tab; clicking the first tab closes it
            // (it lets go once another form is current), and so does its "Zatvori" with the focus in
            // its grid. Layers need a project of type 1; the type goes back at the end, for the
            // other parts' tests.
            Proracuni.ProjectNew.logNewProject.Instance.IdVrsteProjekta = (int)VrsetProjekta.GlavniProjekt;
            GradjevniDijelovi.ucGradjevniDijeloviMenu izbornik = new GradjevniDijelovi.ucGradjevniDijeloviMenu();
            Klikni(izbornik, "dodajDioItem");
            Klikni(Glavni.ucMenuStripProject, "građevniDijeloviToolStripMenuItem");
            Klikni(izbornik, "dodajItem");
            GradjevniDijelovi.frmPopisGradjevnihDijelova popis = GradjevniDijelovi.uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova;
            popis.SelectedSloj = popis.SelectedGradjevniDio.Slojevi[0];
            popis.SelectedSloj.Materijal = Proracuni.Materijali.MaterijalCollection.Instance.Find(14);
            Klikni(izbornik, "heterogeniSlojeviToolStripMenuItem");
            Assert.Same(GradjevniDijelovi.uiGradjevniDijelovi.Instance.FrmHeterogeniSlojevi, Kartice.SelectedTab.Tag);
            Assert.True(GradjevniDijelovi.uiGradjevniDijelovi.Instance.FrmHeterogeniSlojevi.Controls.Find("dgvHeterogeniSlojevi", true)[0].Focus());
            Kartice.SelectedIndex = 0;
            Application.DoEvents();
            Assert.Empty(_prozor.Iznimke);
            Assert.Same(GradjevniDijelovi.uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova, Kartice.SelectedTab.Tag);
            Assert.Equal(1, Kartice.TabCount);
            popis.SelectedSloj = popis.SelectedGradjevniDio.Slojevi[0];
            Klikni(izbornik, "heterogeniSlojeviToolStripMenuItem");
            Assert.True(GradjevniDijelovi.uiGradjevniDijelovi.Instance.FrmHeterogeniSlojevi.Controls.Find("dgvHeterogeniSlojevi", true)[0].Focus());
            Klikni(new GradjevniDijelovi.ucMenuItemKosiHeterogeni(), "zatvoriToolStripMenuItem");
            Assert.Equal(1, Kartice.TabCount);
            Klikni(Glavni.ucMenuStripProject, "ispisEnergetskogCertiToolStripMenuItem");
            Assert.Same(NSCertifikat.uiCertifikat.Instance.FrmCertifikat, Kartice.SelectedTab.Tag);
            Proracuni.ProjectNew.logNewProject.Instance.IdVrsteProjekta = (int)VrsetProjekta.EnergetskiCertifikat;
        }

        [Fact]
        public void PosaoA_PrimarnaEnergija_NakonZaslonaSDvijeKartice_PokazujeNoviProracun()
        {
            // Primarna energija shown once, then the PV screen (two tabs) and a PV system added:
            // opened again, it shows the new totals.
            Klikni(Glavni.ucMenuStripProject, "izracunPrimarneEnergijeToolStripMenuItem");
            DataGridView energenti = (DataGridView)PrimarnaEnergija.uiPrimarnaEnergija.Instance.FrmPrimarnaEnergija.Controls.Find("dgvEnergenti", true)[0];
            string prije = (string)energenti.Rows[energenti.Rows.Count - 1].Cells[3].Value;
            Klikni(Glavni.ucMenuStripProject, "fotonaponskiSustaviToolStripMenuItem");
            Assert.Equal(2, Kartice.TabCount);
            Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi.FotonaponskiSustav_Collection.Instance.AddFotonaponski(Proracuni.Zone.ZonaCollection.Instance[0]).strA = "20";
            Klikni(Glavni.ucMenuStripProject, "izracunPrimarneEnergijeToolStripMenuItem");
            Assert.NotEqual(prije, (string)energenti.Rows[energenti.Rows.Count - 1].Cells[3].Value);
            Klikni(Glavni.ucMenuStripProject, "ispisEnergetskogCertiToolStripMenuItem");
        }

        /// <summary>
        /// The active zone changed as the user does it: Zone > Definirane zone (a second zone is
        /// added there the first time), then the zone's own item.
        /// </summary>
        private Proracuni.Zone.Zona AktivirajZonu(int indeks)
        {
            Klikni(Glavni.ucMenuStripProject, "definiraneZoneiToolStripMenuItem");
            if (Proracuni.Zone.ZonaCollection.Instance.Count < 2)
            {
                // The new zone's quick-entry dialog is closed once it shows.
                Timer zatvori = new Timer { Interval = 100 };
                zatvori.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Text == "Unos podataka o zoni").ToList().ForEach(f => f.Close());
                zatvori.Start();
                try
                {
                    Klikni(Glavni.ucMenuStripProject, "dodajZonuToolStripMenuItem");
                }
                finally
                {
                    zatvori.Dispose();
                }
            }
            Glavni.ucMenuStripProject.zoneToolStripMenuItem.DropDownItems[4 + indeks].PerformClick();
            Application.DoEvents();
            Assert.Same(Proracuni.Zone.ZonaCollection.Instance[indeks], SharedGlobals.Instance.ActiveZona);
            return Proracuni.Zone.ZonaCollection.Instance[indeks];
        }

        /// <summary>
        /// A heat gains screen opened from its menu item with the first zone active, then the second
        /// zone chosen from the Zone menu while that screen is current; the second zone's gains.
        /// </summary>
        private Proracuni.ToplinskiDobici.ToplinskiDobitak PromjenaZoneNaZaslonu(string stavka)
        {
            AktivirajZonu(0);
            Klikni(Glavni.ucMenuStripProject, stavka);
            Glavni.ucMenuStripProject.zoneToolStripMenuItem.DropDownItems[5].PerformClick();
            Application.DoEvents();
            return Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(Proracuni.Zone.ZonaCollection.Instance[1]);
        }

        [Fact]
        public void PosaoB_DefiniraniSustavi_NakonPromjeneZone_SustaviAktivneZone()
        {
            // A system in the first zone only; the list, chosen again from the menu after each
            // zone change, shows the active zone's systems.
            Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance.Add(new Proracuni.TermotehnickiSustav.TermotehnickiSustav(AktivirajZonu(0)));
            DataGridView sustavi = (DataGridView)TermotehnickiSustav.uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav.Controls.Find("dgvTermotehnickiSustav", true)[0];
            foreach (int zona in new[] { 1, 0 })
            {
                AktivirajZonu(zona);
                Klikni(Glavni.ucMenuStripProject, "termotehničkiSustavToolStripMenuItem");
                Assert.Equal(1 - zona, sustavi.Rows.Count);
            }
        }

        [Fact]
        public void PosaoC_PotrebnaEnergija_NakonPromjeneZone_PokazujeAktivnuZonu()
        {
            foreach (int zona in new[] { 0, 1, 0 })
            {
                AktivirajZonu(zona);
                Klikni(Glavni.ucMenuStripProject, "potrebnaEnergijaToolStripMenuItem");
                Assert.Same(PotrebnaEnergija.uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.SelectedPotrebnaEnergija, Glavni.PropertyGridEC.PropertyGridObject);
            }
        }

        [Fact]
        public void PosaoD_SolarniDobiciSatni_KarticomNakonPromjeneZone_SatiAktivneZone()
        {
            // The first zone's January 11-12 solar gain; the hourly tab, reached by its page from
            // Ukupni toplinski dobici once the second zone is active, shows the second zone's hours.
            Proracuni.ToplinskiDobici.ToplinskiDobitakCollection dobici = Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.Instance;
            dobici.GetObjectByZone(AktivirajZonu(0)).Q_sol_Satni[0][11] = 2380.2;
            Klikni(Glavni.ucMenuStripProject, "solarniDobiciToolStripMenuItem");
            ToplinskiDobici.frmSolarniDobici solarni = ToplinskiDobici.uiToplinskiDobici.Instance.FrmSolarniDobici;
            GlavniProzorFixture.Polje<ComboBox>(solarni, "cmbMjeseci").SelectedIndex = 0;
            GlavniProzorFixture.Polje<TabControl>(solarni, "tabControl").SelectedIndex = 1;
            DataGridView sati = GlavniProzorFixture.Polje<DataGridView>(solarni, "dgvSatniProracun");
            Assert.Equal("2380.20", sati.Rows[11].Cells[1].Value);

            double druga = dobici.GetObjectByZone(AktivirajZonu(1)).Q_sol_Satni[0][11];
            Klikni(Glavni.ucMenuStripProject, "ukupniDobiciToplineToolStripMenuItem");
            Kartice.SelectedTab = Kartice.TabPages.Cast<TabPage>().Single(p => p.Tag == solarni);
            Application.DoEvents();
            Assert.Equal(string.Format("{0:0.00}", druga), sati.Rows[11].Cells[1].Value);
        }

        [Fact]
        public void PosaoE_ZonaUredjenaDokJeDrugaAktivna_RacunaSeKadPostaneAktivna()
        {
            // The second zone's floors are edited while the first zone is active; once the second
            // zone is made active, its internal gains follow its new Ak.
            AktivirajZonu(0);
            Proracuni.Zone.Zona druga = Proracuni.Zone.ZonaCollection.Instance[1];
            druga.DodajEtazu();
            Proracuni.Zone.Etaza etaza = Proracuni.Zone.EtazaCollection.Instance.GetListByZone(druga).Last();
            etaza.StrVisina = "3";
            etaza.StrAk = (druga.PlostinaKorisnePovrsine + 80).ToString();
            Proracuni.ToplinskiDobici.ToplinskiDobitak dobitak = Proracuni.ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(druga);
            Assert.NotEqual(dobitak.QSpec * druga.PlostinaKorisnePovrsine, dobitak.Fi_int, 2);

            AktivirajZonu(1);
            Assert.Equal(dobitak.QSpec * druga.PlostinaKorisnePovrsine, dobitak.Fi_int, 2);
        }

        [Fact]
        public void PosaoF_SolarniDobici_PromjenaZoneNaZaslonu_SvojstvaAktivneZone()
        {
            // The zone is changed from the Zone menu while Solarni toplinski dobici is the screen:
            // the property grid shows the new zone's gains.
            Assert.Same(PromjenaZoneNaZaslonu("solarniDobiciToolStripMenuItem"), Glavni.PropertyGridEC.PropertyGridObject);
        }

        [Fact]
        public void PosaoG_UnutarnjiDobici_PromjenaZoneNaZaslonu_DobiciAktivneZone()
        {
            // The zone is changed from the Zone menu while Unutarnji dobici is the screen: the
            // property grid and the table show the new zone's gains.
            Proracuni.ToplinskiDobici.ToplinskiDobitak dobitak = PromjenaZoneNaZaslonu("unutarnjiDobiciToolStripMenuItem");
            Assert.Same(dobitak, Glavni.PropertyGridEC.PropertyGridObject);
            DataGridView tablica = GlavniProzorFixture.Polje<DataGridView>(ToplinskiDobici.uiToplinskiDobici.Instance.FrmUnutarnjiDobici, "dgvUnutarnjiDobici");
            Assert.Contains(tablica.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[1].Value, dobitak.StrFi_int));
        }
    }
}
