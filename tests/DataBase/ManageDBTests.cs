/*
 * xUnit tests that drive ManageDB against a project database that ProjektFixture.SamoBaza prepares
 * for each test and that Dispose releases afterwards. They check that rows written through the
 * generated SQL read back, that numbers survive a comma-decimal culture, and what a new project
 * holds. They also check that writes wait while a project loads, that an older file moved into the
 * updated template keeps its data, that copied user templates keep their layer children, and the
 * version of a file with no Environment table.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Basics;
using DataBase;
using DataBase.Shared;
using Proracuni.GradjevniDijelovi;
using Tests.Shared;
using Xunit;

namespace DataBaseTests
{
    /// <summary>
    /// ManageDB against a new project database made from the template (each test its own).
    /// </summary>
    public class ManageDBTests : IDisposable
    {
        private readonly ProjektFixture _projekt = ProjektFixture.SamoBaza();

        public void Dispose()
        {
            // xUnit calls this after every test, so no test sees another test's database.
            _projekt.Dispose();
        }

        [Fact]
        public void RowWrittenThroughCreateSQLInsertIsReadBack()
        {
            // The constructor writes the object's row (CreateSQLInsert, ExecuteNonQuery) and takes
            // its generated Id; the catalogue already holds the template's eight orientations.
            Orijentacija orijentacija = new Orijentacija();
            Assert.Equal(9, orijentacija.Id);

            orijentacija.Naziv = "Horizontalno";
            Assert.Equal(1, ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(orijentacija)));
            // Inserting the same object again adds a second row, so the last Id on this connection
            // is 10, one past the 9 the constructor took (eight template rows plus one).
            int id = ManageDB.GetLastInsertedId(ManageDB.AccessDB);

            Assert.Equal(10, id);
            Assert.Equal("Horizontalno", new Orijentacija(id).Naziv);
        }

        [Fact]
        public void TemplateDiffusionRowKeepsItsNumbersUnderACommaCulture()
        {
            // CreateSQLUpdates writes every column of a user building-part template's diffusion
            // settings (N, G) as a Croatian system (comma decimal separator) formats them.
            ManageDB.ExecuteNonQuery("INSERT INTO PredlozakGradjevniDijelovi (Id, Naziv) VALUES (10000, 'Zid')");
            // The culture is saved and put back in the finally block, so a failing assertion does
            // not leave hr-HR on this thread for later tests.
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
            try
            {
                PredlozakLogProracunDifuzije difuzija = new PredlozakGradjevniDio(10000).PredlozakLogProracunDifuzije;
                difuzija.N = 0.75f;
                Assert.Equal(1, ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdates(difuzija)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
            }

            // 0.75 is exact both as a float and as a double, so both reads compare exactly with no
            // tolerance.
            Assert.Equal(0.75, ManageDB.GetScalar("SELECT N FROM PredlozakGradjevniDijelovi WHERE Id = 10000"));
            Assert.Equal(0.75f, new PredlozakGradjevniDio(10000).PredlozakLogProracunDifuzije.N);
        }

        [Fact]
        public void NewProjectHasOneProjektRowAndTheTemplateCatalogue()
        {
            ManageDB.CreateNewProject();

            // A new project holds exactly one Projekt row with Id 1 and an empty name, and the
            // template catalogue is copied in; orientation 4 is one of its rows.
            Assert.Equal(1, ManageDB.GetProjectID());
            Assert.Equal("", ManageDB.GetProjectName());
            Orijentacija jug = OrijentacijaCollection.Instance.Find(4);
            Assert.Equal("Jug", jug.Naziv);
            Assert.Equal("S", jug.NazivEngShort);
            // The version stored in a new project is the same one that an updated older file
            // reaches later.
            Assert.Equal("1.0.0.0", ManageDB.getFileVersion(_projekt.Datoteka));
        }

        [Fact]
        public void WritesAreSkippedWhileAProjectIsLoadingUnlessForced()
        {
            string insert = "INSERT INTO Projekt (NazivProjekta) VALUES ('Drugi')";
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.ProjectIsLoading;

            // While ApplicationState is ProjectIsLoading, ExecuteNonQuery returns 0 and writes
            // nothing (the count stays 1); only ExecuteNonQueryWhileLoading inserts, raising it to
            // 2.
            Assert.Equal(0, ManageDB.ExecuteNonQuery(insert));
            Assert.Equal(1L, ManageDB.GetScalar("SELECT COUNT(*) FROM Projekt"));

            Assert.Equal(1, ManageDB.ExecuteNonQueryWhileLoading(insert));
            Assert.Equal(2L, ManageDB.GetScalar("SELECT COUNT(*) FROM Projekt"));
        }

        [Fact]
        public void OlderProjectKeepsItsDataInTheUpdatedTemplate()
        {
            // UpdateOneProject moves the tables listed in MetaUpdateTablice into a fresh copy of
            // the template, which replaces the project file.
            ManageDB.ExecuteNonQuery("UPDATE Projekt SET NazivProjekta = 'Stari'");
            ManageDB.ExecuteNonQuery("INSERT INTO Zone (NazivZone) VALUES ('Zona 1')");
            // The lowered version makes compareStringsVersion true against the template's version,
            // the condition the update needs; the connection is closed before UpdateOneProject
            // replaces the file.
            ManageDB.ExecuteNonQuery("UPDATE Environment SET VerzijaBaze = '0.9.0.0'");
            ManageDB.CloseConn();
            Assert.True(ManageDB.compareStringsVersion(ManageDB.getFileVersion(_projekt.Datoteka), ManageDB.getTemplateVersion()));

            Assert.True(ManageDB.UpdateOneProject(_projekt.Datoteka));

            // The path is set again so the queries below read the replaced file.
            ManageDB.DataBasePath = _projekt.Datoteka;
            Assert.Equal("1.0.0.0", ManageDB.getFileVersion(_projekt.Datoteka));
            Assert.Equal("Stari", ManageDB.GetProjectName());
            Assert.Equal(1L, ManageDB.GetScalar("SELECT COUNT(*) FROM Projekt"));
            Assert.Equal("Zona 1", ManageDB.GetScalar("SELECT NazivZone FROM Zone"));
        }

        [Fact]
        public void CopiedUserTemplateKeepsItsLayersChildren()
        {
            // A user building-part template with one layer, and the layer's heterogeneous part and
            // sloped insulation, is copied into a fresh copy of the template database.
            ManageDB.ExecuteNonQuery("INSERT INTO PredlozakGradjevniDijelovi (Id, Naziv) VALUES (10000, 'Krov')");
            ManageDB.ExecuteNonQuery("INSERT INTO PredlozakSlojevi (Id, IdPredlozakGradjevniDijelovi, Debljina) VALUES (10000, 10000, 0.2)");
            ManageDB.ExecuteNonQuery("INSERT INTO PredlozakHeterogeniSlojevi (Id, IdPredlozakSlojevi, Udio) VALUES (10000, 10000, 0.1)");
            ManageDB.ExecuteNonQuery("INSERT INTO PredlozakKoseIzolacije (Id, IdPredlozakSlojevi, Debljina1) VALUES (10000, 10000, 0.05)");
            // A uniquely named copy of the shipped template serves as the target database, so the
            // project database stays untouched.
            string odrediste = Path.Combine(Path.GetTempPath(), "db-" + Guid.NewGuid().ToString("N") + ".ecp");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Template", "project.ecp"), odrediste);
            AccessDB baza = new AccessDB(odrediste);
            try
            {
                ManageDB.CopyUserPredlosci(ManageDB.AccessDB, baza);

                // Each child table is joined to its layer; a result of 0.2 from both shows the
                // heterogeneous part and the sloped insulation still point at the copied layer of
                // part 10000.
                string sloj = "SELECT s.Debljina FROM {0} d JOIN PredlozakSlojevi s ON s.Id = d.IdPredlozakSlojevi WHERE s.IdPredlozakGradjevniDijelovi = 10000";
                Assert.Equal(0.2, ManageDB.GetScalar(string.Format(sloj, "PredlozakHeterogeniSlojevi"), baza));
                Assert.Equal(0.2, ManageDB.GetScalar(string.Format(sloj, "PredlozakKoseIzolacije"), baza));
            }
            finally
            {
                // The target's connection is closed before its file is deleted.
                baza.CloseConn();
                File.Delete(odrediste);
            }
        }

        [Fact]
        public void FileWithoutEnvironmentHasVersionZero()
        {
            string empty = Path.Combine(Path.GetTempPath(), "db-" + Guid.NewGuid().ToString("N") + ".ecp");
            try
            {
                // No file exists at this path, yet getFileVersion returns "0", and an empty
                // command changes no rows.
                Assert.Equal("0", ManageDB.getFileVersion(empty));
                Assert.Equal(0, ManageDB.ExecuteNonQuery(string.Empty));
            }
            finally
            {
                // File.Delete does nothing when the file is missing, so this cleanup works whether
                // or not the calls above created one.
                File.Delete(empty);
            }
        }
    }
}
