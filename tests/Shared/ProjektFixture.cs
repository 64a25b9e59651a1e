using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.Zone;
using PropertyGridManager;
using PropertyGridManager.Svojstva;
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

    internal static class Dogadjaji
    {
        /// <summary>Takes the handlers whose object the test names off the given types' static events.</summary>
        public static void Odjavi(Func<object, bool> cilj, params Type[] tipovi)
        {
            foreach (Type t in tipovi)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                {
                    Delegate d = (Delegate)f.GetValue(null);
                    if (d == null) continue;
                    foreach (Delegate h in d.GetInvocationList().Where(h => cilj(h.Target)))
                        d = Delegate.Remove(d, h);
                    f.SetValue(null, d);
                }
        }
    }

    /// <summary>
    /// The property grid as frmMain holds it, a fresh one in a window of its own (its Load
    /// subscribes it to the program's events), showing the given object. The grid before it is
    /// given back when this is disposed.
    /// </summary>
    internal sealed class ProzorGrida : IDisposable
    {
        private readonly UcPropertyGrid _stari = UcPropertyGrid.Instance;
        private readonly Form _prozor = new Form { Width = 400, Height = 700 };
        public readonly UcPropertyGrid Grid;

        public ProzorGrida(object objekt)
        {
            UcPropertyGrid.Instance = null;
            Grid = UcPropertyGrid.Instance;
            Grid.Dock = DockStyle.Fill;
            _prozor.Controls.Add(Grid);
            // As in frmMain, the object is set before the window is first shown.
            Grid.PropertyGridObject = objekt;
            _prozor.Show();
            Application.DoEvents();
        }

        /// <summary>The shown row of the object's property of that name.</summary>
        public static AbstractSvojstvo Red(KolekcijaSvojstava kolekcija, object objekt, string naziv)
        {
            foreach (AbstractSvojstvo svojstvo in kolekcija.ListaSvojstva)
            {
                AbstractSvojstvo red = svojstvo.ParentObject == objekt && svojstvo.Naziv == naziv ? svojstvo
                    : svojstvo is KolekcijaSvojstava ? Red((KolekcijaSvojstava)svojstvo, objekt, naziv) : null;
                if (red != null) return red;
            }
            return null;
        }

        public void Dispose()
        {
            // The grid's handlers on the program's static events go with it.
            Dogadjaji.Odjavi(h => h == Grid, typeof(SharedEvents), typeof(BasicLibrary.Events), typeof(Logika));
            _prozor.Close();
            _prozor.Dispose();
            UcPropertyGrid.Instance = _stari;
        }
    }
}
