using System;
using System.IO;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.Zone;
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

        public ProjektFixture()
        {
            Datoteka = Path.Combine(Path.GetTempPath(), "ec-" + Guid.NewGuid().ToString("N") + ".ecp");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Template", "project.ecp"), Datoteka);
            if (!string.IsNullOrEmpty(ManageDB.DataBasePath))
                ProjectResources.Destroy();
            ManageDB.DataBasePath = Datoteka;
            ManageDB.CreateNewProject();
            ManageDB.ExecuteNonQuery("UPDATE Projekt SET IdVrsteProjekta = 3, IdVrsteObjekta = 1, IdGradovi = (SELECT MIN(Id) FROM Gradovi), Datum = '2026-01-01', DatumIzmjene = '2026-01-01'");
            ProjectResources.InitializeData();
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
            SharedGlobals.Instance.ActiveZona = ZonaCollection.Instance[0];
        }

        public Zona Zona { get { return ZonaCollection.Instance[0]; } }

        public void Dispose()
        {
            ProjectResources.Destroy();
            try { File.Delete(Datoteka); } catch (IOException) { }
        }
    }
}
