using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.Zone;
using SharedUI;
using Xunit;

namespace Tests.Shared
{
    /// <summary>
    /// A new project made from the template database beside the program and loaded as the program
    /// loads it (ProjectResources.InitializeData): an energy certificate project of a residential
    /// building in the first city, with its first zone active. Each test class that uses it gets
    /// its own project; the one left open before is destroyed first.
    /// </summary>
    public class ProjektFixture : IDisposable
    {
        public readonly string Datoteka;
        private readonly bool _ucitan;

        public ProjektFixture() : this(VrsetProjekta.EnergetskiCertifikat, true)
        {
        }

        /// <summary>
        /// Only the project's database, made as ProjectManager makes a new project (a copy of the
        /// template with its Projekt row), nothing loaded from it.
        /// </summary>
        public static ProjektFixture SamoBaza()
        {
            return new ProjektFixture(VrsetProjekta.EnergetskiCertifikat, false);
        }

        protected ProjektFixture(VrsetProjekta vrsta, bool ucitaj)
        {
            Datoteka = Path.Combine(Path.GetTempPath(), "ec-" + Guid.NewGuid().ToString("N") + ".ecp");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Template", "project.ecp"), Datoteka);
            if (!string.IsNullOrEmpty(ManageDB.DataBasePath))
                ProjectResources.Destroy();
            ManageDB.DataBasePath = Datoteka;
            ManageDB.CreateNewProject();
            _ucitan = ucitaj;
            if (!ucitaj)
                return;
            ManageDB.ExecuteNonQuery("UPDATE Projekt SET IdVrsteProjekta = " + (int)vrsta + ", IdVrsteObjekta = 1, IdGradovi = (SELECT MIN(Id) FROM Gradovi), Datum = '2026-01-01', DatumIzmjene = '2026-01-01'");
            ProjectResources.InitializeData();
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
            SharedGlobals.Instance.ActiveZona = ZonaCollection.Instance[0];
        }

        public Zona Zona { get { return ZonaCollection.Instance[0]; } }

        /// <summary>
        /// Every screen is closed as frmMain closes the one it shows (CloseUserInterface): the
        /// screen's and its forms' events are let go and no form of it stays shown.
        /// </summary>
        public static void ZatvoriSucelja()
        {
            // A screen that fails to let go is reported once all the others are closed.
            System.Collections.Generic.List<Exception> greske = new System.Collections.Generic.List<Exception>();
            foreach (IUserInterface ui in SharedGlobals.Instance.InterfaceList.OfType<IUserInterface>().ToList())
            {
                try { ui.UnSubscribeUiEvents(); } catch (Exception e) { greske.Add(e); }
                foreach (Form forma in ui.ChildForms)
                    try { (forma as CommonFormElementsAbstract)?.OdjaviDogadjaje(); } catch (Exception e) { greske.Add(e); }
            }
            foreach (Form forma in Application.OpenForms.Cast<Form>().Where(f => !ReferenceEquals(f, SharedGlobals.Instance.MainForm)).ToList())
                forma.Hide();
            if (greske.Count > 0)
                throw new AggregateException(greske);
        }

        /// <summary>
        /// The screens are closed, then the project is destroyed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                ZatvoriSucelja();
            }
            finally
            {
                Unisti();
            }
        }

        private void Unisti()
        {
            // A database with nothing loaded is let go as it is, not compacted (as Destroy does
            // while data is checked).
            SharedGlobals.Instance.ApplicationState = _ucitan ? SharedGlobals.AppState.Empty : SharedGlobals.AppState.DataChecking;
            ProjectResources.Destroy();
            ManageDB.CloseConn();
            ManageDB.DataBasePath = "";
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
            try { File.Delete(Datoteka); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The project as a main design ("Glavni projekt"): its building parts get their layers from
    /// the templates (a certificate's parts take U as entered).
    /// </summary>
    public class GlavniProjektFixture : ProjektFixture
    {
        public GlavniProjektFixture() : base(VrsetProjekta.GlavniProjekt, true)
        {
        }
    }

    /// <summary>
    /// The project with its zone given a size: one storey of 100 m² and 300 m³ of heated volume,
    /// and the zone's calculations run once.
    /// </summary>
    public class ProjektZonaFixture : ProjektFixture
    {
        public ProjektZonaFixture()
        {
            Etaza etaza = new Etaza(Zona);
            EtazaCollection.Instance.Add(etaza);
            etaza.Ak = 100f;
            Zona.AzurirajEtaze();
            Zona.ObujamGrijanogProstora = 300f;
            ProjectResources.IzracunajProracune(Zona);
        }
    }

    internal static class Forme
    {
        /// <summary>Shows the form as the menu opens it (events subscribed, then shown) and returns its grid.</summary>
        public static DataGridView PrikaziGrid(Form form, string name)
        {
            (form as CommonFormElementsAbstract).PrijaviDogadjaje();
            // Inside frmMain the form has its window; without one it reports no visibility change.
            IntPtr prozor = form.Handle;
            form.Hide();
            form.Show();
            Application.DoEvents();
            return (DataGridView)form.Controls.Find(name, true)[0];
        }
    }
}
