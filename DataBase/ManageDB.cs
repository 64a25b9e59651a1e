using System;
using System.Data.SQLite;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using Basics;
namespace DataBase
{
    public static class ManageDB
    {
        private static AccessDB _accessDB;
        private static AccessDB _templateDB;
        private static AccessDB _auxiliaryDB;
        /// <summary>
        /// Trenutno korištena baza podataka (Projekt-baza).
        /// </summary>
        public static AccessDB AccessDB
        {
            get
            {
                // The current database is created lazily on first access.
                if (_accessDB == null)
                {
                    _accessDB = new AccessDB();
                }

                return _accessDB;
            }
            set
            {
                _accessDB = value;
            }
        }

        /// <summary>
        /// Template baza čija je struktura ista kao i baza u ostalim projektima. Služi u pomoć prilikom kreiranja novog projekta.
        /// </summary>
        public static AccessDB TemplateDB
        {
            get
            {
                // Opened lazily from the template path and kept open for reuse.
                // CopyTemplateUserData closes it and re-points its path.
                if (_templateDB == null)
                {
                    _templateDB = new AccessDB(ManageDocs.Instance().getProjectTemplateFullName());
                }

                return _templateDB;
            }
        }

        /// <summary>
        /// Služi isključivo prilikom STARE ispravke proračuna ventilacije i automatske ispravke proračuna solarnih dobitaka
        /// </summary>
        public static AccessDB AuxiliaryDB
        {
            get
            {
                return _auxiliaryDB;
            }
            set
            {
                // Assigned only when the reference actually changes.
                if (_auxiliaryDB != value)
                {
                    _auxiliaryDB = value;
                }
            }
        }

        #region Statičke metode



        /// <summary>
        /// Putanja gdje se trenutno nalazi prevučeni fajl
        /// </summary>
        public static string DataBasePath
        {
            get
            {
                return AccessDB.DataBasePath;
            }
            set
            {
                AccessDB.DataBasePath = value;
            }
        }


        /// <summary>
        /// Poziva se samo prilikom gašenja aplikacije, isključivo ako nije došlo do pucanja aplikacije.
        /// Ova metoda sprema bazu na disk (ako je potrebno) i zatvara dunctume konekciju na bazu.
        /// </summary>
        public static void CloseConn()
        {
            AccessDB.CloseConn();
        }

        /// <summary>
        /// Učitava željenu bazu podataka.
        /// </summary>
        /// <param name="databaseFile"></param>
        /// <returns>Vraća novi AccessDB objekt.</returns>
        public static AccessDB CreateNewDB(FileInfo databaseFile)
        {
            AccessDB _accessDB;
            _accessDB = new AccessDB(databaseFile.FullName);

            return _accessDB;
        }

        /// <summary>
        /// Vraća SQLiteDataReader za danu Query.
        /// </summary>
        /// <param name="QueryStatement">SQL Query.</param>
        /// <returns>Vraća SQLiteDataReader.</returns>
        public static System.Data.Common.DbDataReader GetDataReader(string QueryStatement)
        {
            return GetDataReader(QueryStatement, AccessDB);
        }

        /// <summary>
        /// Vraća SQLiteDataReader za danu Query, te AccessDB objekt.
        /// </summary>
        /// <param name="QueryStatement">SQL Query.</param>
        /// <param name="AccessDBObject">Odabrana AccessDB-baza.</param>
        /// <returns>Vraća SQLiteDataReader.</returns>
        public static System.Data.Common.DbDataReader GetDataReader(string QueryStatement, AccessDB AccessDBObject)
        {
            try
            {
                using (SQLiteCommand cmd = AccessDBObject.GetNewCommand())
                {
                    cmd.CommandText = QueryStatement;
                    return cmd.ExecuteReader();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Vraća DataTable za danu Query.
        /// </summary>
        /// <param name="QueryStatement">SQL Query.</param>
        /// <returns>Vraća DataTable.</returns>
        public static DataTable GetDataTable(string QueryStatement)
        {
            return GetDataTable(QueryStatement, AccessDB);
        }

        /// <summary>
        /// Vraća DataTable za danu Query i željenu bazu.
        /// </summary>
        /// <param name="QueryStatement">SQL Query.</param>
        /// <param name="AccessDBObject">Odabrana AccessDB-baza .</param>
        /// <returns>Vraća DataTable.</returns>
        public static DataTable GetDataTable(string QueryStatement, AccessDB AccessDBObject)
        {

            DataTable myDataTable = new DataTable();
            myDataTable.Load(GetDataReader(QueryStatement, AccessDBObject));
            return myDataTable;
        }


        /// <summary>
        /// Izvršava željenu Query, te vraća broj redova na koje se Query odnosi. <br/> Metoda ne dohvaća nikakove redove, koristi se za NonQuery SQL naredbe, kao što su INSERT/UPDATE/DELETE.
        /// </summary>
        /// <param name="NonQueryStatement">NonQuery SQL komanda.</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string NonQueryStatement)
        {
            // An empty statement is not executed and reports 0 affected rows.
            if (NonQueryStatement != string.Empty)
            {
                return ExecuteNonQuery(NonQueryStatement, AccessDB);
            }
            else
                return 0;
        }

        /// <summary>
        /// Izvršava željenu Query, te vraća broj redova na koje se Query odnosi. <br/> Metoda ne dohvaća nikakove redove, koristi se za NonQuery SQL naredbe, kao što su INSERT/UPDATE/DELETE.<br/>
        /// Metoda koristi samo kada se čita projekt iz XML-a
        /// </summary>
        /// <param name="NonQueryStatement">NonQuery SQL komanda.</param>
        /// <returns></returns>
        public static int ExecuteNonQueryWhileLoading(string NonQueryStatement)
        {
            // An empty statement is not executed and reports 0 affected rows.
            if (NonQueryStatement != string.Empty)
            {
                return ExecuteNonQuery(NonQueryStatement, AccessDB, true);
            }
            else
                return 0;
        }


        /// <summary>
        /// Izvršava željenu Query, te vraća broj redova na koje se Query odnosi. <br/> Metoda ne dohvaća nikakove redove, koristi se za NonQuery SQL naredbe, kao što su INSERT/UPDATE/DELETE.
        /// </summary>
        /// <param name="NonQueryStatement">NonQuery SQL komanda.</param>
        /// <param name="AccessDBObject">Odabrana AccessDB-baza.</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string NonQueryStatement, AccessDB AccessDBObject, bool ForceExecutionEvenWhenProjectIsLoading = false)
        {
            // Writes are skipped, returning 0, while a project is loading, unless the caller
            // forces them. Loading from XML and ConsistencyCheck pass true.
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectIsLoading || ForceExecutionEvenWhenProjectIsLoading == true)
            {
                try
                {
                    using (SQLiteCommand cmd = AccessDBObject.GetNewCommand())
                    {
                        cmd.CommandText = NonQueryStatement;
                        return cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    string status = ex.Message;
                    throw;
                }
            }

            return 0;

        }

        public static void ExecuteNonQueryOnAllDatabases(string sqlQuery, bool executeOnTemplate = true, bool executeOnWorking = false)
        {
            List<FileInfo> DatabasesToUpdate = ManageDocs.Instance().GetAllProjectsToUpdateUserData(executeOnTemplate, executeOnWorking);
            AccessDB databaseToUpdate;

            foreach (FileInfo databaseFile in DatabasesToUpdate)
            {
                databaseToUpdate = CreateNewDB(databaseFile);

                // When the file is the open template or the current project, its existing AccessDB
                // connection is used rather than the fresh one, so the statement goes through the
                // connection that already owns that file.
                ExecuteNonQuery(sqlQuery, (databaseToUpdate.DataBasePath == TemplateDB.DataBasePath) ? TemplateDB : ((databaseToUpdate.DataBasePath == AccessDB.DataBasePath) ? AccessDB : databaseToUpdate), false);

                databaseToUpdate.CloseConn();
                databaseToUpdate = null;
            }


        }


        public static void ExecuteNonQueryOnAllDatabases(string[] sqlQueries, bool executeOnTemplate = true, bool executeOnWorking = false)
        {
            List<FileInfo> DatabasesToUpdate = ManageDocs.Instance().GetAllProjectsToUpdateUserData(executeOnTemplate, executeOnWorking);
            AccessDB databaseToUpdate;

            foreach (FileInfo databaseFile in DatabasesToUpdate)
            {
                databaseToUpdate = CreateNewDB(databaseFile);

                string sqlStartTransaction = "BEGIN TRANSACTION";
                // Each file gets its own transaction, so the whole query list is committed per
                // database in one step.
                ExecuteNonQuery(sqlStartTransaction, (databaseToUpdate.DataBasePath == TemplateDB.DataBasePath) ? TemplateDB : ((databaseToUpdate.DataBasePath == AccessDB.DataBasePath) ? AccessDB : databaseToUpdate), false);

                foreach (string sqlQuery in sqlQueries)
                {
                    ExecuteNonQuery(sqlQuery, (databaseToUpdate.DataBasePath == TemplateDB.DataBasePath) ? TemplateDB : ((databaseToUpdate.DataBasePath == AccessDB.DataBasePath) ? AccessDB : databaseToUpdate), false);
                }

                string sqlStopTransaction = "COMMIT TRANSACTION";
                ExecuteNonQuery(sqlStopTransaction, (databaseToUpdate.DataBasePath == TemplateDB.DataBasePath) ? TemplateDB : ((databaseToUpdate.DataBasePath == AccessDB.DataBasePath) ? AccessDB : databaseToUpdate), false);

                databaseToUpdate.CloseConn();
                databaseToUpdate = null;
            }


        }

        /// <summary>
        /// Vraća loše del vrijednost izvršavanja željene Query.
        /// </summary>
        /// <param name="QueryStatement">SQL naredba.</param>
        /// <returns>Rezultat Query izvršavanja je tipa object, te ga je potrebno konvertrati u željeni tip rezultata.</returns>
        public static object GetScalar(string QueryStatement)
        {
            return GetScalar(QueryStatement, AccessDB);
        }

        /// <summary>
        /// Vraća loše del vrijednost izvršavanja željene Query.
        /// </summary>
        /// <param name="QueryStatement">SQL naredba.</param>
        /// <param name="AccessDBObject">Odabrana AccessDB-baza.</param>
        /// <returns>Rezultat Query izvršavanja je tipa object, te ga je potrebno konvertrati u željeni tip rezultata.</returns>
        public static object GetScalar(string QueryStatement, AccessDB AccessDBObject)
        {
            using (SQLiteCommand cmd = AccessDBObject.GetNewCommand())
            {
                cmd.CommandText = QueryStatement;
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Vraća DataRow za danu Query.
        /// </summary>
        /// <param name="QueryStatement">SQL Query.</param>
        /// <returns>Vraća DataRow.</returns>
        public static DataRow GetDataRow(string QueryStatement)
        {
            return GetDataRow(QueryStatement, AccessDB);
        }

        /// <summary>
        /// Vraća DataRow za danu Query i željenu bazu.
        /// </summary>
        /// <param name="QueryStatement">SQL Query.</param>
        /// <param name="AccessDBObject">Odabrana AccessDB-baza.</param>
        /// <returns>Vraća DataRow.</returns>
        public static DataRow GetDataRow(string QueryStatement, AccessDB AccessDBObject)
        {
            DataTable myDataTable = new DataTable();
            myDataTable.Load(GetDataReader(QueryStatement, AccessDBObject));
            if (myDataTable.Rows.Count > 0)
            {
                return myDataTable.Rows[0];
            }
            else
                return null;

        }

        /// <summary>
        /// Pokreće SQL komandu BEGIN TRANSACTION (tj. sve promjene vršene nad bazom su spremaju tek nakon poziva metode CommitTransaction.
        /// </summary>
        public static void BeginTransaction()
        {
            BeginTransaction(AccessDB);
        }

        /// <summary>
        /// Pokreće SQL komandu BEGIN TRANSACTION (tj. sve promjene vršene nad bazom su spremaju tek nakon poziva metode CommitTransaction. 
        /// </summary>
        /// <param name="AccessDBObject">Odabrana AccessDB-baza.</param>
        public static void BeginTransaction(AccessDB AccessDBObject)
        {
            string sql = "BEGIN TRANSACTION";
            ExecuteNonQuery(sql, AccessDBObject);
        }

        /// <summary>
        /// Sprema promjene učinjene nakon poziva metode BeginTransaction nad bazom podataka. 
        /// </summary>
        public static void CommitTransaction()
        {
            CommitTransaction(AccessDB);
        }

        /// <summary>
        /// Sprema promjene učinjene nakon poziva metode BeginTransaction nad bazom podataka.
        /// </summary>
        /// <param name="AccessDBObject">Odabrana AccessDB-baza.</param>
        public static void CommitTransaction(AccessDB AccessDBObject)
        {
            string sql = "COMMIT TRANSACTION";
            ExecuteNonQuery(sql, AccessDBObject);


        }

        /// <summary>
        /// Vraća zadnji ID insertiranog redka u trenutnoj bazi.
        /// </summary>
        /// <returns>Najveći ID iz trenutne baze.</returns>
        public static int GetLastInsertedId()
        {
            return GetLastInsertedId(AccessDB);
        }

        /// <summary>
        /// Vraća zadnji ID insertiranog redka u trenutnoj bazi.
        /// </summary>
        /// <returns>Najveći ID iz trenutne baze.</returns>
        public static int GetLastInsertedId(AccessDB AccessDBObject)
        {
            string query = "SELECT last_insert_rowid() AS 'Id'";
            return int.Parse(GetScalar(query, AccessDBObject).ToString());
        }



        /// <summary>
        /// Vraća zadnji ID insertiranog redka u trenutnoj bazi.
        /// </summary>
        /// <returns>Najveći ID iz trenutne baze.</returns>
        public static int GetTableLastId(string tableName)
        {
            return GetTableLastId(AccessDB, tableName);
        }



        /// <summary>
        /// Vraća zadnji ID insertiranog redka u dane baze.
        /// </summary>
        /// <param name="AccessDBObject">baza</param>
        /// <returns>Vraća ID posljednjeg zapisa</returns>
        private static int GetTableLastId(AccessDB AccessDBObject, string tableName)
        {
            int ret = 0;
            // A table without a sqlite_sequence row gives a null scalar, and the method returns 0.
            var query = @"SELECT seq FROM sqlite_sequence WHERE name = '" + AddEscapeCharacters(tableName) + "'";
            var resultObj = GetScalar(query, AccessDBObject);
            if (resultObj != null)
            {
                // A value that does not parse also leaves 0.
                int.TryParse(resultObj.ToString(), out ret);
            }

            return ret;
        }

        /// <summary>
        /// Kompaktira bazu, tako da se fizička datoteka bpoda maximalno smanji. SQLite baze imaju to svojstvo da unutar same baze umiru mjesta koja čiste u svrhu ponovnog korištenja. To implicira da se fizička baza bez komapkta nikad neće smanjiti. Kompaktiranje to rješava.
        /// </summary>
        public static void CompactDatabase()
        {
            CompactDatabase(AccessDB);
        }

        /// <summary>
        /// Kompaktira bazu, tako da se fizička datoteka bpoda maximalno smanji. SQLite baze imaju to svojstvo da unutar same baze umiru mjesta koja čiste u svrhu ponovnog korištenja. To implicira da se fizička baza bez komapkta nikad neće smanjiti. Kompaktiranje to rješava.
        /// </summary>
        /// <param name="AccessDBObject">AccessDB objekt koji je nositelj željene fizičke datoteke baze</param>
        private static void CompactDatabase(AccessDB AccessDBObject)
        {
            ExecuteNonQuery("VACUUM", AccessDBObject);
        }

        #region GetMaxID metode

        /// <summary>
        /// Vraća maximalni Id dane tablice
        /// </summary>
        /// <param name="tableName">Ime tablice</param>
        /// <param name="IdName">Ime Id kolone u tablici</param>
        /// <returns>Vraća maximalni Id </returns>
        public static int GetMaxId(string tableName, string IdName, AccessDB AccessDBObject)
        {
            int maxId = 0;

            // MAX over an empty table returns DBNull, whose string is empty, so TryParse leaves
            // maxId at 0. Table and column names are inserted into the SQL unescaped.
            string query = @"SELECT MAX(" + IdName + ") FROM " + tableName;

            int.TryParse(GetScalar(query, AccessDBObject).ToString(), out maxId);

            return maxId;
        }

        /// <summary>
        /// Vraća maximalni Id dane tablice
        /// </summary>
        /// <param name="tableName">Ime tablice</param>
        /// <param name="IdName">Ime Id kolone u tablici</param>
        /// <returns>Vraća maximalni Id </returns>
        public static int GetMaxId(string tableName, string IdName)
        {
            return GetMaxId(tableName, IdName, AccessDB);
        }

        /// <summary>
        /// Vraća maximalni Id dane tablice
        /// </summary>
        /// <param name="tableName">Ime tablice</param>
        /// <param name="IdName">Ime Id kolone u tablici</param>
        /// <param name="offset">Najviši Id podatka kojeg ne razmatramo</param>
        /// <returns>Vraća maximalni Id uz ograničenje</returns>
        public static int GetMaxId(string tableName, string IdName, int offset)
        { 
            return GetMaxId(tableName, IdName, offset, AccessDB);
        }

        /// <summary>
        /// Vraća maximalni Id dane tablice
        /// </summary>
        /// <param name="tableName">Ime tablice</param>
        /// <param name="IdName">Ime Id kolone u tablici</param>
        /// <param name="offset">Najviši Id podatka kojeg ne razmatramo</param>
        /// <param name="AccessDBObject">baza</param>
        /// <returns>Vraća maximalni Id uz ograničenje</returns>
        public static int GetMaxId(string tableName, string IdName, int offset, AccessDB AccessDBObject)
        {
            int maxId = 0;

            // Only Ids strictly below offset are considered. For example, offset 1000 ignores Ids
            // 1000 and up.
            string query = @"SELECT MAX(" + IdName + ") FROM " + tableName + " WHERE " + IdName + " < " + offset.ToString();

            int.TryParse(GetScalar(query, AccessDBObject).ToString(), out maxId);

            return maxId;
        }
        #endregion
        #region Dohvat podataka o arhitektonskim elementima

        /// <summary>
        /// Dohvaća i vraća Environment red, koji je nositelj svih varijabli vezanih za izgled i naziv win/dia-mape.
        /// </summary>
        /// <returns>SQLiteDataReader od metode GetEnvironmentData,</returns>
        public static System.Data.Common.DbDataReader GetEnvironmentData()
        {
            string query = "SELECT * FROM Environment";

            return GetDataReader(query, TemplateDB);
        }

        /// <summary>
        /// Dohvaća da li je novi template različit od starog template.
        /// </summary>
        /// <returns>Da li je novi template različit od starog template.</returns>
        public static bool GetKorisnickaPromjena()
        {
            System.Data.Common.DbDataReader dr = ManageDB.GetEnvironmentData();
            int korisnickaPromjena = 0;
            // Reads the first row of the reader returned by GetEnvironmentData.
            dr.Read();
            int.TryParse(dr["KorisnickaPromjena"].ToString(), out korisnickaPromjena);
            dr.Close();
            // 0, or a value that cannot be parsed, means no user change.
            if (korisnickaPromjena == 0)    //ne
            {
                return false;
            }
            else    //da
                return true;
        }

        /// <summary>
        /// Postavlja promjenljivu KorisnickaPromjena
        /// </summary>
        /// <returns>Da li je novi template različit od starog template.</returns>
        public static void SetKorisnickaPromjena(bool value)
        {
            int intValue = 0;
            if (value)
            {
                intValue = 1;
            }
            else
            {
                intValue = 0;
            }

            // There is no WHERE clause, so every Environment row is set.
            string sql = "UPDATE Environment SET KorisnickaPromjena = " + intValue;

            ExecuteNonQuery(sql, TemplateDB);
        }
        #endregion

        /// <summary>
        /// Kopira user materijale iz templatea i postavlja ih u godišnju završnu/izradu materijal. Ta baza se onda zamjenjuje starim templateom na mapi.
        /// </summary>
        public static void CopyTemplateUserMaterijali()
        {
            AccessDB DestinationDB = new AccessDB(ManageDocs.Instance().GetTemplateUpdateFullName());
            CopyUserMaterijali(TemplateDB, DestinationDB);
            DestinationDB.CloseConn();
        }

        /// <summary>
        ///  Kopira user materijale iz baze na baze i postavlja ih u željenu destination bazu.
        /// </summary>
        /// <param name="SourceDB">Baza gdje se izvorno nalaze user materijali.</param>
        /// <param name="DestinationDB">Baza gdje se materijali trebaju postaviti.</param>
        public static void CopyUserMaterijali(AccessDB SourceDB, AccessDB DestinationDB)
        {
            // ATTACH runs on the source connection. Unqualified table names below therefore refer
            // to the source and destDB.* refers to the destination. Every attach is paired with a
            // DETACH at the end.
            string AttachQuery = "ATTACH DATABASE '" + AddEscapeCharacters(DestinationDB.DataBasePath) + "' AS destDB";
            ExecuteNonQuery(AttachQuery, SourceDB);

            // User rows already in the destination are removed first, so re-inserting the source's
            // user rows with their own Ids does not collide.
            string DeleteQuery = "DELETE FROM destDB.Materijali WHERE Id >= " + Settings.Instance.MinKorisnickiMaterijalId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            // true keeps the Id column in the list so user materials keep their Ids.
            List<string> columnsNames = GetCommonColumns(SourceDB, DestinationDB, "Materijali", true);
            string columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery = "INSERT INTO destDB.Materijali ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM Materijali"
                                + " WHERE Id >= " + Settings.Instance.MinKorisnickiMaterijalId;

            ExecuteNonQuery(InsertQuery, SourceDB);

            string DetachQuery = "DETACH DATABASE destDB";
            ExecuteNonQuery(DetachQuery, SourceDB);
        }


        /// <summary>
        ///  Kopira user gradove iz baze na baze i postavlja ih u željenu destination bazu.
        /// </summary>
        /// <param name="SourceDB">Baza gdje se izvorno nalaze user gradovi.</param>
        /// <param name="DestinationDB">Baza gdje se gradovi trebaju postaviti.</param>
        public static void CopyTemplateUserGradovi()
        {
            AccessDB DestinationDB = new AccessDB(ManageDocs.Instance().GetTemplateUpdateFullName());
            CopyUserGradovi(TemplateDB, DestinationDB);
            DestinationDB.CloseConn();
        }

        /// <summary>
        /// Kopira user gradove iz templatea i postavlja ih u godišnju završnu/izradu materijal. Ta baza se onda zamjenjuje starim templateom na mapi.
        /// </summary>
        public static void CopyUserGradovi(AccessDB SourceDB, AccessDB DestinationDB)
        {
            string AttachQuery = "ATTACH DATABASE '" + AddEscapeCharacters(DestinationDB.DataBasePath) + "' AS destDB";
            ExecuteNonQuery(AttachQuery, SourceDB);

            // The city and all its per-city tables are cleared from MinKorisnickiGradId upward
            // before copying, so that the copied rows do not duplicate existing ones.
            string DeleteQuery = "DELETE FROM destDB.Gradovi WHERE Id >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviBrojDanaGrijanja WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviGlobalnoSuncevoZracenje WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviKolicinaOborina WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviOsnovniPodaci WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviOstaleTemperature WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviRelativnaVlaznost WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviStupanjDanGrijanja WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.GradoviTlakoviVodenePare WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;
            ExecuteNonQuery(DeleteQuery, SourceDB);

            List<string> columnsNames = GetCommonColumns(SourceDB, DestinationDB, "Gradovi", true);
            string columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery = "INSERT INTO destDB.Gradovi ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM Gradovi"
                                + " WHERE Id >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviBrojDanaGrijanja", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery1 = "INSERT INTO destDB.GradoviBrojDanaGrijanja ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviBrojDanaGrijanja"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery1, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviGlobalnoSuncevoZracenje", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery2 = "INSERT INTO destDB.GradoviGlobalnoSuncevoZracenje ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviGlobalnoSuncevoZracenje"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery2, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviKolicinaOborina", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery3 = "INSERT INTO destDB.GradoviKolicinaOborina ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviKolicinaOborina"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery3, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviOsnovniPodaci", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery4 = "INSERT INTO destDB.GradoviOsnovniPodaci ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviOsnovniPodaci"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery4, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviOstaleTemperature", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery5 = "INSERT INTO destDB.GradoviOstaleTemperature ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviOstaleTemperature"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery5, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviRelativnaVlaznost", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery6 = "INSERT INTO destDB.GradoviRelativnaVlaznost ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviRelativnaVlaznost"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery6, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviStupanjDanGrijanja", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery7 = "INSERT INTO destDB.GradoviStupanjDanGrijanja ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviStupanjDanGrijanja"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery7, SourceDB);

            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "GradoviTlakoviVodenePare", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery8 = "INSERT INTO destDB.GradoviTlakoviVodenePare ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM GradoviTlakoviVodenePare"
                                + " WHERE IdGradovi >= " + Settings.Instance.MinKorisnickiGradId;

            ExecuteNonQuery(InsertQuery8, SourceDB);

            string DetachQuery = "DETACH DATABASE destDB";
            ExecuteNonQuery(DetachQuery, SourceDB);
        }



        /// <summary>
        /// Kopira user gradove iz templatea i postavlja ih u godišnju završnu/izradu materijal. Ta baza se onda zamjenjuje starim templateom na mapi.
        /// </summary>
        public static void CopyTemplateUserPredlosci()
        {
            AccessDB DestinationDB = new AccessDB(ManageDocs.Instance().GetTemplateUpdateFullName());
            CopyUserPredlosci(TemplateDB, DestinationDB);
            DestinationDB.CloseConn();
        }

        /// <summary>
        ///  Kopira user predloške iz baze na bazu i postavlja ih u željenu destination bazu.
        /// </summary>
        /// <param name="SourceDB">Baza gdje se izvorno nalaze user predlošci.</param>
        /// <param name="DestinationDB">Baza gdje se predlošci trebaju postaviti.</param>
        public static void CopyUserPredlosci(AccessDB SourceDB, AccessDB DestinationDB)
        {
            string AttachQuery = "ATTACH DATABASE '" + AddEscapeCharacters(DestinationDB.DataBasePath) + "' AS destDB";
            ExecuteNonQuery(AttachQuery, SourceDB);


            // Children are deleted before their parents. The nested subqueries are unqualified, so
            // they select Ids from the source database's tables and use those Ids to delete in
            // destDB.
            string DeleteQuery = "DELETE FROM destDB.PredlozakKoseIzolacije WHERE IdPredlozakSlojevi IN (SELECT Id FROM PredlozakSlojevi WHERE IdPredlozakGradjevniDijelovi IN (SELECT Id FROM PredlozakGradjevniDijelovi WHERE Predefiniran = 0))";
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.PredlozakHeterogeniSlojevi WHERE IdPredlozakSlojevi IN (SELECT Id FROM PredlozakSlojevi WHERE IdPredlozakGradjevniDijelovi IN (SELECT Id FROM PredlozakGradjevniDijelovi WHERE Predefiniran = 0))";
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.PredlozakSlojevi WHERE IdPredlozakGradjevniDijelovi IN (SELECT Id FROM PredlozakGradjevniDijelovi WHERE Predefiniran = 0)";
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.PredlozakGradjevniDijelovi WHERE Predefiniran = 0";
            ExecuteNonQuery(DeleteQuery, SourceDB);

            // Openings and single transparent surfaces are replaced in full, not only user rows.
            DeleteQuery = "DELETE FROM destDB.PredlozakOtvori";
            ExecuteNonQuery(DeleteQuery, SourceDB);

            DeleteQuery = "DELETE FROM destDB.PredlozakPojedinacneProzirnePovrsine";
            ExecuteNonQuery(DeleteQuery, SourceDB);


            var columnsNames = GetCommonColumns(SourceDB, DestinationDB, "PredlozakGradjevniDijelovi", true);
            var columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery = "INSERT INTO destDB.PredlozakGradjevniDijelovi ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM PredlozakGradjevniDijelovi"
                                + " WHERE Predefiniran = 0";

            ExecuteNonQuery(InsertQuery, SourceDB);



            // true keeps the first column, so the layers keep their source Ids (the destination's
            // rows of these templates were deleted above) and the heterogeneous layers and sloped
            // insulations copied below still point at them. Parent references come from the
            // copied columns.
            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "PredlozakSlojevi", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery1 = "INSERT INTO destDB.PredlozakSlojevi ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM PredlozakSlojevi"
                                + " WHERE IdPredlozakGradjevniDijelovi IN (SELECT Id FROM PredlozakGradjevniDijelovi WHERE Predefiniran = 0)";

            ExecuteNonQuery(InsertQuery1, SourceDB);


            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "PredlozakHeterogeniSlojevi", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery2 = "INSERT INTO destDB.PredlozakHeterogeniSlojevi ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM PredlozakHeterogeniSlojevi"
                                + " WHERE IdPredlozakSlojevi IN (SELECT Id FROM PredlozakSlojevi WHERE IdPredlozakGradjevniDijelovi IN (SELECT Id FROM PredlozakGradjevniDijelovi WHERE Predefiniran = 0))";

            ExecuteNonQuery(InsertQuery2, SourceDB);


            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "PredlozakKoseIzolacije", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery3 = "INSERT INTO destDB.PredlozakKoseIzolacije ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM PredlozakKoseIzolacije"
                                + " WHERE IdPredlozakSlojevi IN (SELECT Id FROM PredlozakSlojevi WHERE IdPredlozakGradjevniDijelovi IN (SELECT Id FROM PredlozakGradjevniDijelovi WHERE Predefiniran = 0))";

            ExecuteNonQuery(InsertQuery3, SourceDB);



            // true keeps the first column, so every opening template is copied with its source Id.
            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "PredlozakOtvori", true);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery4 = "INSERT INTO destDB.PredlozakOtvori ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM PredlozakOtvori";

            ExecuteNonQuery(InsertQuery4, SourceDB);


            columnsNames = GetCommonColumns(SourceDB, DestinationDB, "PredlozakPojedinacneProzirnePovrsine", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery5 = "INSERT INTO destDB.PredlozakPojedinacneProzirnePovrsine ("
                                + columnsNamesString + ") SELECT "
                                + columnsNamesString + " FROM PredlozakPojedinacneProzirnePovrsine";

            ExecuteNonQuery(InsertQuery5, SourceDB);


            string DetachQuery = "DETACH DATABASE destDB";
            ExecuteNonQuery(DetachQuery, SourceDB);
        }

        public static void CopyUserGrad(AccessDB sourceDB, AccessDB destinationDB, int oldId, int newId)
        {
            string AttachQuery = "ATTACH DATABASE '" + AddEscapeCharacters(destinationDB.DataBasePath) + "' AS destinationDB";
            ExecuteNonQuery(AttachQuery, sourceDB);

            List<string> columnsNames = GetCommonColumns(sourceDB, destinationDB, "Gradovi", false);
            string columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            // The first column of each table is left out and newId is supplied explicitly, so the
            // city is copied under a new Id. The per-city tables use IdGradovi = newId.
            string InsertQuery = "INSERT INTO destinationDB.Gradovi (Id, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM Gradovi WHERE Id = " + oldId;

            ExecuteNonQuery(InsertQuery, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviBrojDanaGrijanja", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery1 = "INSERT INTO destinationDB.GradoviBrojDanaGrijanja (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviBrojDanaGrijanja WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery1, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviGlobalnoSuncevoZracenje", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery2 = "INSERT INTO destinationDB.GradoviGlobalnoSuncevoZracenje (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviGlobalnoSuncevoZracenje WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery2, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviKolicinaOborina", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery3 = "INSERT INTO destinationDB.GradoviKolicinaOborina (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviKolicinaOborina WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery3, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviOsnovniPodaci", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery4 = "INSERT INTO destinationDB.GradoviOsnovniPodaci (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviOsnovniPodaci WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery4, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviOstaleTemperature", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery5 = "INSERT INTO destinationDB.GradoviOstaleTemperature (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviOstaleTemperature WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery5, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviRelativnaVlaznost", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery6 = "INSERT INTO destinationDB.GradoviRelativnaVlaznost (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviRelativnaVlaznost WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery6, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviStupanjDanGrijanja", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery7 = "INSERT INTO destinationDB.GradoviStupanjDanGrijanja (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviStupanjDanGrijanja WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery7, sourceDB);

            columnsNames = GetCommonColumns(sourceDB, destinationDB, "GradoviTlakoviVodenePare", false);
            columnsNamesString = GetCommonColumnsNamesString(columnsNames);
            string InsertQuery8 = "INSERT INTO destinationDB.GradoviTlakoviVodenePare (IdGradovi, "
                                + columnsNamesString + ") SELECT "
                                + newId + ", " + columnsNamesString + " FROM GradoviTlakoviVodenePare WHERE IdGradovi = " + oldId;

            ExecuteNonQuery(InsertQuery8, sourceDB);

            string DetachQuery = "DETACH DATABASE destinationDB";
            ExecuteNonQuery(DetachQuery, sourceDB);
        }



        #region Dodatne SQLite metode za lakši rad

        /// <summary>
        /// Vraća zajedničke kolone dviju tablica. Uvijek se izostavlja Id tog retka, tj. za tabilcu koja nema Id kolone kao prvu mora se ući.
        /// </summary>
        /// <param name="firstAccessDB">Prva baza</param>
        /// <param name="secondAccessDB">Druga baza</param>
        /// <param name="tableName">Ime željene tablice</param>
        /// <returns>Lista zajedničkih kolona</returns>
        public static List<string> GetCommonColumns(AccessDB firstAccessDB, AccessDB secondAccessDB, string tableName, bool getFirstColumn = false)
        {
            AccessDB oldAccessDB = firstAccessDB;
            AccessDB newAccessDB = secondAccessDB;

            System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT * FROM " + tableName + ";", oldAccessDB);
            System.Data.Common.DbDataReader newReader = GetDataReader("SELECT * FROM " + tableName + ";", newAccessDB);

            int NumOfCololumnsInOldTable = oldReader.FieldCount;
            int NumOfCololumnsInNewTable = newReader.FieldCount;

            List<string> commonColumnNames = new List<string>();
            // With getFirstColumn false, column 0 of the first table is skipped. Callers rely on
            // that column being the Id.
            for (int i = (getFirstColumn == true) ? 0 : 1; i < NumOfCololumnsInOldTable; i++)
            {
                for (int j = 0; j < NumOfCololumnsInNewTable; j++)
                {
                    // Matching is by exact, case-sensitive name. Each common column is listed once
                    // per match, in the order of the first table.
                    if (oldReader.GetName(i) == newReader.GetName(j))
                    {
                        commonColumnNames.Add(oldReader.GetName(i));
                    }
                }
            }
            oldReader.Close();
            oldReader.Dispose();
            oldReader = null;

            newReader.Close();
            newReader.Dispose();
            newReader = null;

            return commonColumnNames;
        }

        /// <summary>
        /// Vraća string sa danom listom kolona 
        /// </summary>
        /// <param name="columnNames">lista imena kolona</param>
        /// <returns>string sa svim imenima kolona odvojenih zarezima</returns>
        public static string GetCommonColumnsNamesString(List<string> columnNames)
        {
            // Stays null for an empty list, so the resulting SQL then contains an empty column
            // list.
            string firstTableColumnNames = null;
            for (int i = 0; i < columnNames.Count; i++)
            {
                if (i == 0)
                {
                    firstTableColumnNames += columnNames[i];
                }
                else
                {
                    firstTableColumnNames += ", " + columnNames[i];
                }
            }

            return firstTableColumnNames;
        }

        /// <summary>
        /// Vraća string sa danom listom kolona 
        /// </summary>
        /// <param name="columnNames">lista imena kolona</param>
        /// <param name="tableName">SVakako uvijek ide Id tako da i njega u tom slučaju preskačemo</param>
        /// <param name="accessDB">trenutna baza</param>
        /// <param name="WHERE">where uvjet</param>
        /// <returns>string sa svim imenima kolona odvojenih zarezima</returns>
        public static string GetCommonColumnsValuesString(List<string> columnNames, string tableName, AccessDB accessDB, string WHERE)
        {
            string firstTableColumnValues = null;
            System.Data.Common.DbDataReader reader = GetDataReader("SELECT * FROM " + tableName + " WHERE " + WHERE + ";", accessDB);
            firstTableColumnValues = "";
            if (reader.Read())
            {
                for (int i = 0; i < columnNames.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first value is quoted as is, without the date or decimal formatting
                        // applied to the other values.
                        firstTableColumnValues += "'" + AddEscapeCharacters(reader[columnNames[i]].ToString()) + "'";
                    }
                    else
                    {
                        string vrijednost = "";
                        try
                        {
                            if (reader[columnNames[i]] is DateTime)
                            {
                                // Dates are written as yyyy-MM-dd and the time part is lost.
                                vrijednost = String.Format("{0:" + "yyyy-MM-dd" + "}", reader[columnNames[i]]);
                            }
                            else if (reader[columnNames[i]] is double)
                            {
                                // Doubles go through ReplaceDecimalSeparator so that the culture's
                                // separator does not end up in the SQL.
                                vrijednost = SharedGlobals.Instance.ReplaceDecimalSeparator(reader[columnNames[i]].ToString());
                            }
                            else
                            {
                                vrijednost = reader[columnNames[i]].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                              
                        }

                        firstTableColumnValues += ", '" + AddEscapeCharacters(vrijednost) + "'";
                    }
                }
            }

            reader.Close();
            reader.Dispose();
            reader = null;

            return firstTableColumnValues;
        }
        #endregion

        /// <summary>
        /// Postavlja novu verziju templatea. Ova metoda radi usput sa promjenom strukture baze i pogotovo sa većim promjenama sa novim verzijama templatea.
        /// </summary>
        public static void SetNewTemplateVersion()
        {
            string AttachQuery = "ATTACH DATABASE '" + AddEscapeCharacters(ManageDocs.Instance().GetTemplateUpdateFullName()) + "' AS updateDB";
            ExecuteNonQuery(AttachQuery, TemplateDB);

            // The update database is flagged with KorisnickaPromjena = 1, so that after it
            // replaces the template, PotrebanUpdate reports a pending update.
            string ukljuciPromjene = "UPDATE updateDB.Environment SET KorisnickaPromjena = 1";
            ExecuteNonQuery(ukljuciPromjene, TemplateDB);

            string DetachQuery = "DETACH DATABASE updateDB";
            ExecuteNonQuery(DetachQuery, TemplateDB);
        }

        public static void AttachAllDatabases(List<FileInfo> projects)
        {
            if (projects.Count > 0)
            {
                int index = 0;
                // The first project is opened as main on AuxiliaryDB; the current AccessDB stays the
                // open project. The others are attached as t0, t1 and so on, in list order.
                AuxiliaryDB = new AccessDB(projects[0].FullName);

                foreach (var project in projects)
                {
                    // Files are compared by reference, so only the exact first FileInfo object is
                    // skipped.
                    if (project != projects[0])
                    {
                        string attachDb = "ATTACH DATABASE '" + AddEscapeCharacters(project.FullName) + "' AS t" + index;
                        ExecuteNonQuery(attachDb, AuxiliaryDB);
                        index++;
                    }
                }
            }
        }

        public static void DetachAllDatabases(List<FileInfo> projects)
        {
            if (projects.Count > 0)
            {
                int index = 0;

                foreach (var project in projects)
                {
                    if (project != projects[0])
                    {
                        // Aliases are recomputed in the same order as AttachAllDatabases, so the
                        // list must be the same one.
                        string detachDb = "DETACH DATABASE t" + index;
                        ExecuteNonQuery(detachDb, AuxiliaryDB);
                        index++;
                    }
                }
            }

            // Only the auxiliary connection is closed and cleared.
            AuxiliaryDB.CloseConn();
            AuxiliaryDB = null;
        }
        #endregion

        #region SQL komunikacija





        /// <summary>
        /// Metoda koja stvara SQL INSERT naredbu iz danog objekta. Objekt mora biti nositelj DataBase atributa.
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <returns>SQL string za Insert naredbi.</returns>
        public static string CreateSQLInsert(object databaseObject)
        {
            return CreateSQLInsert(databaseObject, ((Logika)databaseObject).CorrespondingTable);
        }

        /// <summary>
        /// Metoda koja stvara SQL INSERT naredbu iz danog objekta. Objekt mora biti nositelj DataBase atributa.
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <param name="tableName">Ime željene tablice u koju se mapira željeni objekt.</param>
        /// <returns>SQL string za Insert naredbu.</returns>
        public static string CreateSQLInsert(object databaseObject, string tableName)
        {
            object DataBaseObject = databaseObject;
            string Properties = "";
            string Values = "";
            string Insert = "";
            bool autoIncrement = false;

            MemberInfo[] memInfoArray = DataBaseObject.GetType().GetMembers();
            foreach (var memInfo in memInfoArray)

            {
                object[] memAttributes = memInfo.GetCustomAttributes(true);
                if (memAttributes.Length > 0)
                {

                    foreach (var memAttribute in memAttributes)
                    {
                        var attr = memAttribute as DataBaseAttribute;
                        if (attr != null)
                        {
                            // Reset for every member so an AutoIncrement flag on one property does
                            // not carry over to the next.
                            autoIncrement = false;
                            foreach (var attribute in memAttributes)
                            {
                                var autoincrementInfo = attribute as AutoIncrementAttribute;
                                if (autoincrementInfo != null)
                                {
                                    autoIncrement = autoincrementInfo.AutoIncrement;
                                    break;
                                }

                            }

                            // AutoIncrement members are left out so SQLite assigns the key.
                            if (attr.DataBase == true && autoIncrement == false)
                            {

                                Properties += "[" + memInfo.Name + "], ";
                                // For clarity's sake i did it on two lines 
                                PropertyInfo propInfo = DataBaseObject.GetType().GetProperty(memInfo.Name);
                                object value = propInfo.GetValue(DataBaseObject, null);

                                //// 3.5.16 /a1: formatiranje vrijednosti double ili float sa 12 decimala.
                                if (value != null)
                                {
                                    // Floats and doubles are written with the invariant culture,
                                    // which always gives a dot separator, at least two and up to
                                    // fourteen decimals. For example, 1.5 becomes "1.50" and
                                    // 0.123456789 becomes "0.123456789".
                                    if (value.GetType() == typeof(float) || value.GetType() == typeof(double))
                                        Values += "'" + AddEscapeCharacters(string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0:0.00############}", value)) + "', ";
                                    else
                                        Values += "'" + AddEscapeCharacters(value.ToString()) + "', ";
                                }
                                else
                                {
                                    // A null property is written as an empty string, not as SQL
                                    // NULL.
                                    Values += "'', ";
                                }

                            }
                        }
                    }

                }


            }


            if (Properties.EndsWith(", "))
                Properties = Properties.Substring(0, Properties.Length - 2);
            if (Values.EndsWith(", "))
                Values = Values.Substring(0, Values.Length - 2);
            Insert = "INSERT INTO " + tableName + " (" + Properties + ") VALUES (" + Values + ")";

            return Insert;
        }

        /// <summary>
        /// Metoda koja stvara SQL UPDATE naredbu za danu property danog objekta. Objekt mora biti nositelj Database i PrimaryKey atributa.
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <param name="property"></param>
        /// <returns>SQL string za update naredbu.</returns>
        public static string CreateSQLUpdate(object databaseObject, string property)
        {
            // While a project is loading or a 3D apartment house is being prepared, an empty
            // string is returned. ExecuteNonQuery treats an empty string as a no-op that returns
            // 0.
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectIsLoading && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.PrepApartmentHouse3D)
                return DataBase.ManageDB.CreateSQLUpdate(databaseObject, new string[] { property });
            else
                return "";
        }

        /// <summary>
        /// Metoda koja stvara SQL UPDATE naredbu za dane property-je danog objekta. Objekt mora biti nositelj Database i PrimaryKey atributa.
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <param name="property"></param>
        /// <returns>SQL string za update naredbu.</returns>
        public static string CreateSQLUpdate(object databaseObject, string[] properties)
        {
            return DataBase.ManageDB.CreateSQLUpdate(databaseObject, ((Logika)databaseObject).CorrespondingTable, properties);
        }

        /// <summary>
        /// Metoda koja stvara SQL UPDATE naredbu za danu property i tablicu danog objekta. Objekt mora biti nositelj Database i PrimaryKey atributa.
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <param name="tableName">Tablica u koju se mapira objekt</param>
        /// <param name="property"></param>
        /// <returns>SQL string za update naredbu.</returns>
        public static string CreateSQLUpdate(object databaseObject, string tableName, string property)
        {
            return DataBase.ManageDB.CreateSQLUpdate(databaseObject, tableName, new string[] { property });
        }
        /// <summary>
        /// Metoda koja stvara SQL UPDATE naredbu za dane property-je i tablicu danog objekta. Objekt mora biti nositelj Database i PrimaryKey atributa.
        /// </summary>
        /// <param name="databaseObject">Objekt nad kojim se stvara SQL string</param>
        /// <param name="tableName">Tablica u koju se mapira objekt</param>
        /// <param name="properties">Lista property-a koji se mijenjaju</param>
        /// <returns>SQL string za update naredbu.</returns>
        public static string CreateSQLUpdate(object databaseObject, string tableName, string[] properties)
        {
            object DataBaseObject = databaseObject;
            List<string> PropertyList = new List<string>(properties.Length);
            PropertyList.AddRange(properties);
            string Properties = "";
            string Conditions = "";
            string Update = "";
            bool autoIncrement = false;

            MemberInfo[] memInfoArray = DataBaseObject.GetType().GetMembers();
            foreach (var memInfo in memInfoArray)
            {
                object[] memAttributes = memInfo.GetCustomAttributes(true);
                if (memAttributes.Length > 0)
                {
                    foreach (var memAttribute in memAttributes)
                    {
                        var attr = memAttribute as DataBaseAttribute;

                        if (attr != null)
                        {
                            autoIncrement = false;
                            foreach (var attribute in memAttributes)
                            {
                                var autoincrementInfo = attribute as AutoIncrementAttribute;
                                if (autoincrementInfo != null)
                                {
                                    autoIncrement = autoincrementInfo.AutoIncrement;
                                }

                                var primaryKeyinfo = attribute as PrimaryKeyAttribute;
                                if (primaryKeyinfo != null)
                                {
                                    // Every PrimaryKey member adds an "Name = 'value' AND " term,
                                    // and the trailing "AND " is cut off below. A single key
                                    // yields, for example, "Id = '5'".
                                    Conditions += "[" + memInfo.Name + "] = ";
                                    PropertyInfo keyPropInfo = DataBaseObject.GetType().GetProperty(memInfo.Name);
                                    object keyValue = keyPropInfo.GetValue(DataBaseObject, null);
                                    if (keyValue != null)
                                        Conditions += "'" + AddEscapeCharacters(keyValue.ToString()) + "' AND ";
                                    else
                                        Conditions += "'' AND ";
                                }

                            }
                            // Only properties named by the caller are set. AutoIncrement members
                            // are never set.
                            if (PropertyList.Contains(memInfo.Name) && attr.DataBase == true && autoIncrement == false)
                            {
                                //// 3.5.16 a/2: Dohvaćanje property-ja iz objekta.
                                Properties += "[" + memInfo.Name + "] = ";
                                // For clarity's sake i did it on two lines 
                                PropertyInfo propInfo = DataBaseObject.GetType().GetProperty(memInfo.Name);
                                object value = propInfo.GetValue(DataBaseObject, null);

                                //// 3.5.16 /a2: formatiranje vrijednosti double ili float sa 12 decimala.
                                if (value != null)
                                {
                                    if (value.GetType() == typeof(float) || value.GetType() == typeof(double))
                                        Properties += "'" + AddEscapeCharacters(string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0:0.00############}", value)) + "', ";
                                    else if (value.GetType() == typeof(DateTime))
                                        Properties += "'" + AddEscapeCharacters(string.Format("{0:yyyy-MM-dd}", value)) + "', ";
                                    else
                                        Properties += "'" + AddEscapeCharacters(value.ToString()) + "', ";
                                }
                                else
                                {
                                    Properties += "'', ";
                                }

                            }
                        }
                    }

                }


            }


            if (Properties.EndsWith(", "))
                Properties = Properties.Substring(0, Properties.Length - 2);
            if (Conditions.EndsWith("AND "))
                Conditions = Conditions.Substring(0, Conditions.Length - 4);
            Update = "UPDATE " + tableName + " SET " + Properties + " WHERE " + Conditions;

            return Update;
        }


        /// <summary>
        /// Metoda koja stvara SQL UPDATE naredbu za sve property-je danog objekta. Objekt mora biti nositelj Database i PrimaryKey atributa.
        /// </summary>
        /// <param name="databaseObject">Objekt nad kojim se stvara SQL string</param>
        /// <returns>SQL string za update naredbu.</returns>
        public static string CreateSQLUpdates(object databaseObject)
        {
            return DataBase.ManageDB.CreateSQLUpdates(databaseObject, ((Logika)databaseObject).CorrespondingTable);
        }

        /// <summary>
        /// Metoda koja stvara SQL UPDATE naredbu za sve property-je danog objekta. Objekt mora biti nositelj Database i PrimaryKey atributa.
        /// </summary>
        /// <param name="databaseObject">Objekt nad kojim se stvara SQL string</param>
        /// <param name="tableName">Tablica gdje se mapira objekt</param>
        /// <returns>SQL string za update naredbu.</returns>
        public static string CreateSQLUpdates(object databaseObject, string tableName)
        {
            object DataBaseObject = databaseObject;
            string Properties = "";
            string Conditions = "";
            string Update = "";
            bool autoIncrement = false;

            MemberInfo[] memInfoArray = DataBaseObject.GetType().GetMembers();
            foreach (var memInfo in memInfoArray)
            {
                object[] memAttributes = memInfo.GetCustomAttributes(true);
                if (memAttributes.Length > 0)
                {
                    foreach (var memAttribute in memAttributes)
                    {
                        var attr = memAttribute as DataBaseAttribute;

                        if (attr != null)
                        {
                            autoIncrement = false;
                            foreach (var attribute in memAttributes)
                            {
                                var autoincrementInfo = attribute as AutoIncrementAttribute;
                                if (autoincrementInfo != null)
                                {
                                    autoIncrement = autoincrementInfo.AutoIncrement;
                                }

                                var primaryKeyinfo = attribute as PrimaryKeyAttribute;
                                if (primaryKeyinfo != null)
                                {
                                    Conditions += "[" + memInfo.Name + "] = ";
                                    PropertyInfo keyPropInfo = DataBaseObject.GetType().GetProperty(memInfo.Name);
                                    object keyValue = keyPropInfo.GetValue(DataBaseObject, null);
                                    // Key terms are joined with ", ", and the trailing separator
                                    // is trimmed below.
                                    if (keyValue != null)
                                        Conditions += "'" + AddEscapeCharacters(keyValue.ToString()) + "', ";
                                    else
                                        Conditions += "'', ";
                                }

                            }
                            if (attr.DataBase == true && autoIncrement == false)
                            {
                                //// 3.5.16 a/2: Dohvaćanje property-ja iz objekta.
                                Properties += "[" + memInfo.Name + "] = ";
                                // For clarity's sake i did it on two lines 
                                PropertyInfo propInfo = DataBaseObject.GetType().GetProperty(memInfo.Name);
                                object value = propInfo.GetValue(DataBaseObject, null);

                                if (value != null)
                                {
                                    if (value.GetType() == typeof(float) || value.GetType() == typeof(double))
                                        Properties += "'" + AddEscapeCharacters(string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0:0.00############}", value)) + "', ";
                                    else
                                        Properties += "'" + AddEscapeCharacters(value.ToString()) + "', ";
                                }
                                else
                                {
                                    Properties += "'', ";
                                }

                            }
                        }
                    }

                }


            }


            if (Properties.EndsWith(", "))
                Properties = Properties.Substring(0, Properties.Length - 2);
            if (Conditions.EndsWith(", "))
                Conditions = Conditions.Substring(0, Conditions.Length - 2);
            Update = "UPDATE " + tableName + " SET " + Properties + " WHERE " + Conditions;

            return Update;
        }



        /// <summary>
        /// Metoda koja stvara SQL DELETE naredbu za dani objekt. Objekt mora biti nositelj Database i PrimaaryKey atributa.
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <returns>SQL string za delete naredbu.</returns>
        public static string CreateSQLDelete(object databaseObject)
        {
            return DataBase.ManageDB.CreateSQLDelete(databaseObject, ((Logika)databaseObject).CorrespondingTable);
        }

        /// <summary>
        /// Metoda koja stvara SQL DELETE naredbu za dani objekt i tablicu. Objekt mora biti nositelj Database i PrimaaryKey atributa.
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <param name="tableName">Tablica gdje se mapira razmatrani objekt.</param>
        /// <returns>SQL string za delete naredbu.</returns>
        public static string CreateSQLDelete(object databaseObject, string tableName)
        {
            object DataBaseObject = databaseObject;
            string Conditions = "";
            string Delete = "";

            MemberInfo[] memInfoArray = DataBaseObject.GetType().GetMembers();
            foreach (var memInfo in memInfoArray)
            {
                object[] memAttributes = memInfo.GetCustomAttributes(true);
                foreach (var memAttribute in memAttributes)
                {
                    var attr = memAttribute as PrimaryKeyAttribute;
                    if (attr != null)
                    {
                        Conditions += "[" + memInfo.Name + "] = ";
                        PropertyInfo propInfo = DataBaseObject.GetType().GetProperty(memInfo.Name);
                        object value = propInfo.GetValue(DataBaseObject, null);
                        // Key terms are joined with ", ", and the trailing separator is trimmed
                        // below.
                        if (value != null)
                            Conditions += "'" + AddEscapeCharacters(value.ToString()) + "', ";
                        else
                            Conditions += "'', ";
                    }
                }
            }



            if (Conditions.EndsWith(", "))
                Conditions = Conditions.Substring(0, Conditions.Length - 2);
            // With no PrimaryKey member, Conditions stays empty and the statement ends in "WHERE
            // ".
            Delete = "DELETE FROM " + tableName + " WHERE " + Conditions;

            return Delete;
        }

        #endregion


        #region Dodatne metode koje su po potrebi nale za metodu LoadData


        /// <summary>
        /// Kreira novi projekt
        /// </summary>
        public static void CreateNewProject()
        {
            // With no Projekt row the scalar is null, and Convert.ToInt32 gives 0, so an empty
            // project row is inserted.
            int projektId = Convert.ToInt32(GetScalar("SELECT Id FROM Projekt"));

            if (projektId < 1)
            {
                string sqlInsertProject = "INSERT INTO Projekt(NazivProjekta) VALUES('')";
                ExecuteNonQuery(sqlInsertProject);
            }
        }

        /// <summary>
        /// Dohvaća ime projekta iz baze
        /// </summary>
        /// <returns>Ime projekta</returns>
        public static string GetProjectName()
        {
            if (DataBasePath == null)
            {
                return null;
            }
            string query = "SELECT NazivProjekta FROM Projekt;";
            System.Data.Common.DbDataReader dr = GetDataReader(query);
            // The value is read from the first row only.
            dr.Read();

            string ret = dr["NazivProjekta"].ToString();
            dr.Close();
            return ret;
        }

        /// <summary>
        /// Dohvaća ID projekta iz baze
        /// </summary>
        /// <returns>Ime projekta</returns>
        public static int GetProjectID()
        {
            if (DataBasePath == null)
            {
                return -1;
            }
            string query = "SELECT Id FROM Projekt;";
            System.Data.Common.DbDataReader dr = GetDataReader(query);
            dr.Read();

            int ret = -1;
            int.TryParse(dr["Id"].ToString(), out ret);
            dr.Close();
            return ret;
        }

        public static System.Data.Common.DbDataReader GetProjectData()
        {
            System.Data.Common.DbDataReader dr = null;
            if (DataBasePath != null)
            {
                string rezim = "SELECT a.*, b.Vrsta as 'VrstaProjekta' FROM Projekt a, VrsteProjekta b  WHERE a.IdVrsteProjekta = b.Id";
                try
                {
                    // A failing query is swallowed, and the caller receives null.
                    dr = GetDataReader(rezim);
                }
                catch
                {

                }
            }

            return dr;
        }


        #endregion




        /// <summary>
        /// "true" - Ako je postavljena indikacija baze da je došlo do promjene u templatea
        /// "true" - Ukoliko baza na mapi godišnja_izrada/završni nije verzije kao template na diskete (code)
        /// </summary>
        /// <returns></returns>
        public static bool PotrebanUpdate()
        {
            // An update is needed when the saved settings version is older than the template, or
            // when the template carries the user-change flag.
            return compareSettingsToTemplateVersion() || GetKorisnickaPromjena();
        }

        public enum UpdateDatabaseFilesResult
        {
            UpdateNotNeccessary, UpdateCompleted, UpdateProblem, CleaningProblem
        }

        /// <summary>
        /// Provjerava i ažurira projekte sa korisnicima nove materijale
        /// </summary>
        /// <returns>Podatak o rezultatu akcije</returns>
        public static UpdateDatabaseFilesResult UpdateDatabaseFiles()
        {
            UpdateDatabaseFilesResult ret;

            // Prije ažuriranja projekata moramo unutar .ioi-fajlova srediti Umbalance i Zone, kako bi dobro funkcionirala nakon ažuriranja.
            // Ova funkcija s razlogom nije sadržana unutar UpdateAllProjects jer ne želimo djelovati unutar ReUpdate, te nije poželjno da se baze iznova otvaraju
            // za svaki ažurirani projekt.
            var SolveUpdateExceptionsResult = ManageDocs.Instance().SolveUpdateExceptions();
            // Projects are updated only when the document preparation found nothing or fixed what
            // it found. Otherwise nothing is migrated.
            if (SolveUpdateExceptionsResult == ManageDocs.SolveUpdateExceptionsResult.NoExceptionsFound
                || SolveUpdateExceptionsResult == ManageDocs.SolveUpdateExceptionsResult.FoundAndFixed)
            {
                ret = ManageDB.UpdateAllProjects();
            }
            else
            {
                ret = UpdateDatabaseFilesResult.CleaningProblem;
                MessageBox.Show("Aplikacija nije u mogućnosti ažurirati podatke nakon promjene verzije! Određeni dokumenti su vjerojatno zaključani. Pokušajte ponovno pokrenuti računalo!");
            }
            

            return ret;
        }




        /// <summary>
        /// Kopira SAME GRADOVI I MATERIJALE koji su na globalnoj višoj razini od Materijal.MinKorisnickiId i grad.KorisnickiId = true
        /// Nakon toga se update novi Template
        /// </summary>
        public static void CopyTemplateUserData()
        {

            // Order matters here. User data is copied into the update file and the file is
            // flagged, then the template connection is closed, so the old template can be deleted
            // and replaced by the update file.
            if (File.Exists(ManageDocs.Instance().getProjectTemplateFullName()) &&
                File.Exists(ManageDocs.Instance().GetTemplateUpdateFullName()))
            {
                CopyTemplateUserMaterijali();
                CopyTemplateUserPredlosci();
                CopyTemplateUserGradovi();
                SetNewTemplateVersion();

                // prije nego prebacujemo i zamjenjujemo template, moramo prvo zatvoriti vezu od AccessDB objekta sa bazom
                TemplateDB.CloseConn();

                File.Delete(ManageDocs.Instance().getProjectTemplateFullName());
                File.Move(ManageDocs.Instance().GetTemplateUpdateFullName(), ManageDocs.Instance().getProjectTemplateFullName());
            }

            else if (File.Exists(ManageDocs.Instance().GetTemplateUpdateFullName()))
            {
                // With no current template, the update file simply becomes the template.
                File.Move(ManageDocs.Instance().GetTemplateUpdateFullName(), ManageDocs.Instance().getProjectTemplateFullName());
            }

            // ako još uvjek nije stvoren project update template, onda ćemo stvoriti barem reference na Project.e3p
            TemplateDB.DataBasePath = ManageDocs.Instance().getProjectTemplateFullName();
        }

        /// <summary>
        /// Kopira SAME GRADOVI I MATERIJALE koji su na globalnoj višoj razini od Materijal.MinKorisnickiId i grad.KorisnickiId = true LOKALNI PROJEKTI
        /// </summary>
        public static void CopyUserData(AccessDB SourceDB, AccessDB DestDB)
        {
            if (File.Exists(SourceDB.DataBasePath) && File.Exists(DestDB.DataBasePath))
            {
                CopyUserMaterijali(SourceDB, DestDB);
                CopyUserGradovi(SourceDB, DestDB);
                CopyUserPredlosci(SourceDB, DestDB);
            }
        }

        /// <summary>
        /// Provjerava da li postoji novi template pripremljen u mapi "godišnja_izrada/završni"
        /// </summary>
        /// <returns>Logička vrijednost je li dati novi template izrađen</returns>
        public static bool CheckIfNewTemplateExists()
        {
            if (File.Exists(ManageDocs.Instance().GetTemplateUpdateFullName()))
                return true;

            return false;
        }

        /// <summary>
        /// Update svihj projekta sa bazama na disku
        /// </summary>
        /// <returns>Logička vrijednost je li se dogodio problem sa ažuriranjem nekog projekta</returns>
        public static UpdateDatabaseFilesResult UpdateAllProjects()
        {
            UpdateDatabaseFilesResult ret = UpdateDatabaseFilesResult.UpdateNotNeccessary;

            if (compareSettingsToTemplateVersion() || GetKorisnickaPromjena())
            {
                SharedEvents.OnProgressDialogPerformStep(1);
                ManageDocs ManageDocsObj = ManageDocs.Instance();

                ManageDocsObj.ZipItRecovery();

                SharedEvents.OnProgressDialogPerformStep(2);



                FileInfo[] Projects = ManageDocsObj.ShowProjects(ManageDocsObj.ReturnDirectoryPath(ManageDocsDirectoryEnum.Projects, true), "", "default_project_extension", true);
                FileInfo[] Unsaved = ManageDocsObj.ShowProjects(ManageDocsObj.ReturnDirectoryPath(ManageDocsDirectoryEnum.Unsaved, true), "", "default_project_extension", true);
                FileInfo[] Working = ManageDocsObj.ShowProjects(ManageDocsObj.ReturnDirectoryPath(ManageDocsDirectoryEnum.Working, true), "", "default_project_extension", true);
                FileInfo[] BackUp = ManageDocsObj.ShowProjects(ManageDocsObj.ReturnDirectoryPath(ManageDocsDirectoryEnum.BackUp, true), "", "default_project_extension", true);

                int numOfFiles = Projects.Length + Unsaved.Length + Working.Length + BackUp.Length + 1; //+1 na update template
                // The + 1 counts the update template. For example, 4 projects, 0 unsaved, 1
                // working and 2 backups give numOfFiles 8, and Progress = 97 / 8 = 12 in integer
                // division.
                int Progress = 97 / numOfFiles;


                ret = UpdateDatabaseFilesResult.UpdateCompleted;

                if (!UpdateDirectory(ManageDocsDirectoryEnum.Projects, Progress, numOfFiles))
                {
                    ret = UpdateDatabaseFilesResult.UpdateProblem;
                }

                if (!UpdateDirectory(ManageDocsDirectoryEnum.Unsaved, Progress, numOfFiles))
                {
                    ret = UpdateDatabaseFilesResult.UpdateProblem;
                }

                if (!UpdateDirectory(ManageDocsDirectoryEnum.Working, Progress, numOfFiles))
                {
                    ret = UpdateDatabaseFilesResult.UpdateProblem;
                }

                if (!UpdateAllBacUpDirectorys(Progress, numOfFiles))
                {
                    ret = UpdateDatabaseFilesResult.UpdateProblem;
                }

                // The flag is cleared only after every directory has been processed, whether or
                // not some project failed.
                if (GetKorisnickaPromjena() == true)
                    SetKorisnickaPromjena(false);

                // Recording the template version makes compareSettingsToTemplateVersion return
                // false on the next start.
                Settings.Instance.Update_CurrentDatabaseVersion = getTemplateVersion();
                Settings.SaveSettings();

                SharedEvents.OnProgressDialogPerformStep(Progress);


            }

            return ret;
        }


        public static void UpdateKatalogInAllProjects()
        {
            UpdateKatalogInDirectory(ManageDocsDirectoryEnum.Working);
            UpdateKatalogInDirectory(ManageDocsDirectoryEnum.Unsaved);
            UpdateKatalogInDirectory(ManageDocsDirectoryEnum.Projects);
            UpdateAllKatalogBacUpDirectorys();
        }




        /// <summary>
        /// Provjerava da li je programska baza novija od korisničko sql
        /// </summary>
        /// <returns>True - programska baza novija od korisničke</returns>
        public static bool compareSettingsToTemplateVersion()
        {
            string programVersion = ManageDB.getTemplateVersion();
            string settingsVersion = Settings.Instance.Update_CurrentDatabaseVersion;
            return compareStringsVersion(settingsVersion, programVersion);

        }

        /// <summary>
        /// Provjerava svaki projekt u direktoriju i ažurira ga prema trenutnom templateu projekta
        /// </summary>
        public static bool UpdateDirectory(ManageDocsDirectoryEnum directory, int progressStep, int numOfFiles)
        {
            bool updated = true;
            bool updateBool;


            // The share of 100 that each file represents. A dialog step is taken only once at
            // least 1 has accumulated. With 8 files that is 12.5, so every file steps. With 200
            // files it is 0.5, so every second file steps.
            float singleFile = (float)100 / numOfFiles;
            float currentProgress = 0;

            ManageDocs ManageDocsObj = ManageDocs.Instance();

            string sourceDir = ManageDocsObj.ReturnDirectoryPath(directory, true);


            FileInfo[] projects = ManageDocsObj.ShowProjects(sourceDir, "", "default_project_extension", true);

            if (projects != null)
            {
                foreach (FileInfo fi in projects)
                {
                    // Zero-length files are skipped and count neither as a failure nor toward
                    // progress.
                    if (fi.Length != 0)
                    {
                        updateBool = UpdateOneProject(fi.FullName);

                        if (updateBool == false)
                        {
                            updated = false;
                        }

                        currentProgress += singleFile;

                        if (currentProgress >= 1f)
                        {
                            SharedEvents.OnProgressDialogPerformStep(progressStep);
                            currentProgress = 0;
                        }
                    }
                }

            }
            projects = null;

            return updated;



        }

        /// <summary>
        /// Provjerava svaki katalog projekt u direktoriju i ažurira ga prema trenutnom templateu projekta
        /// </summary>
        public static void UpdateKatalogInDirectory(ManageDocsDirectoryEnum directory)
        {
            ManageDocs ManageDocsObj = ManageDocs.Instance();



            string sourceDir = ManageDocsObj.ReturnDirectoryPath(directory, true);

            FileInfo[] projects = ManageDocsObj.ShowProjects(sourceDir, "", "default_project_extension", true);

            if (projects != null)
            {
                foreach (FileInfo fi in projects)
                {
                    if (fi.Length != 0)
                    {
                        UpdateOneKatalogProject(fi.FullName);
                    }
                }
            }
            projects = null;


        }


        /// <summary>
        /// Provjerava svaki projekt u backup direktoriju i ažurira ga prema trenutnom templateu projekta
        /// </summary>
        public static bool UpdateAllBacUpDirectorys(int progressStep, int numOfFiles)
        {
            bool updated = true;
            bool updateBool;

            ManageDocs ManageDocsObj = ManageDocs.Instance();
            DirectoryInfo source = new DirectoryInfo(ManageDocsObj.ReturnDirectoryPath(ManageDocsDirectoryEnum.BackUp, true));

            // Backups are searched recursively through all subfolders.
            System.IO.FileInfo[] subDirs = source.GetFiles("*" + BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile], SearchOption.AllDirectories);


            // With no backups, the result is success and no progress steps are taken.
            if (subDirs.Length == 0)
                return true;

            float singleFile = (float)100 / numOfFiles;
            float currentProgress = 0;


            foreach (FileInfo fi in subDirs)
            {
                if (fi.Length != 0)
                {
                    updateBool = UpdateOneProject(fi.FullName);

                    if (updateBool == false)
                    {
                        updated = false;
                    }

                    currentProgress += singleFile;

                    if (currentProgress >= 1f)
                    {
                        SharedEvents.OnProgressDialogPerformStep(progressStep);
                        currentProgress = 0;
                    }
                }
            }
            subDirs = null;
            source = null;

            return updated;
        }

        /// <summary>
        /// Provjerava svaki projekt u backup direktoriju i ažurira ga prema trenutnom templateu projekta
        /// </summary>
        public static void UpdateAllKatalogBacUpDirectorys()
        {
            ManageDocs ManageDocsObj = ManageDocs.Instance();
            DirectoryInfo source = new DirectoryInfo(ManageDocsObj.ReturnDirectoryPath(ManageDocsDirectoryEnum.BackUp, true));

            System.IO.FileInfo[] subDirs = source.GetFiles("*" + BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile], SearchOption.AllDirectories);


            if (subDirs.Length != 0)
            {
                foreach (FileInfo fi in subDirs)
                {
                    if (fi.Length != 0)
                    {
                        UpdateOneKatalogProject(fi.FullName);
                    }
                }
            }
            subDirs = null;
            source = null;
        }

        // dohvaća verziju template datoteke od korisničke sql baze
        public static string getTemplateVersion()
        {
            string ret = "";
            // Provjeravamo programsko stanje sa Update templateom
            ManageDocs ManageDocsObj = ManageDocs.Instance();

            // Dohvaćamo trenutno stanje i stvaramo referencu na novu bazu
            AccessDB templateFile = new AccessDB(ManageDocsObj.getProjectTemplateFullName());

            System.Data.Common.DbDataReader EnvironmentRow = GetDataReader("SELECT VerzijaBaze FROM Environment;", templateFile);

            // When several Environment rows exist, the last row read wins. With none, an empty
            // string is returned.
            while (EnvironmentRow.Read())
            {
                ret = EnvironmentRow["VerzijaBaze"].ToString();
            }

            EnvironmentRow.Close();
            EnvironmentRow.Dispose();
            EnvironmentRow = null;
            templateFile.CloseConn();
            templateFile = null;

            return ret;
        }

        // dohvaća verziju bilo koje noge baze podataka
        public static string getFileVersion(string ProjectFilePath)
        {
            string ret = "";


            AccessDB db = new AccessDB(ProjectFilePath);

            try
            {
                System.Data.Common.DbDataReader EnvironmentRow = GetDataReader("SELECT VerzijaBaze FROM Environment;", db);

                while (EnvironmentRow.Read())
                {
                    ret = EnvironmentRow["VerzijaBaze"].ToString();
                }

                EnvironmentRow.Close();
                EnvironmentRow.Dispose();
                EnvironmentRow = null;

                db.CloseConn();
                db = null;
            }
            catch
            {
                // Any failure, such as a missing table, is reported as version "0". In that case
                // the connection is not closed here.
                ret = "0";
            }



            return ret;
        }

        public static string getFileVersion(AccessDB db)
        {
            string ret = "";

            try
            {
                System.Data.Common.DbDataReader EnvironmentRow = GetDataReader("SELECT VerzijaBaze FROM Environment;", db);

                while (EnvironmentRow.Read())
                {
                    ret = EnvironmentRow["VerzijaBaze"].ToString();
                }


                EnvironmentRow.Close();
            }
            catch
            {
                ret = "0";
            }

            return ret;
        }

        public static bool compareStringsVersion(string staraVerzija, string novaVerzija)
        {
            bool ret = false;

            VersionInfo verzijaBasePrije = new VersionInfo(staraVerzija);
            VersionInfo verzijaBaseKasnije = new VersionInfo(novaVerzija);

            // True only when the old version is strictly lower, so equal versions need no update.
            if (verzijaBasePrije < verzijaBaseKasnije)
            {
                ret = true;
            }

            return ret;
        }

        private static string[] DohvatiTabliceZaUpdate(string[] tabliceOld, string[] tabliceNew)
        {
            List<string> ret = new List<string>();
            for (int i = 0; i < tabliceOld.Length; i++)
            {
                for (int j = 0; j < tabliceNew.Length; j++)
                {
                    // Keeps the order of the old project's list and adds each table at most once
                    // per old entry.
                    if (tabliceOld[i] == tabliceNew[j])
                    {
                        ret.Add(tabliceOld[i]);
                        break;
                    }
                }
            }


            return ret.ToArray();
        }

        /// <summary>
        /// Prebacuje novi template u trenutni projekt i nakon toga prepisuje sve vrijednosti greške kada se dogodi.
        /// </summary>
        /// <param name="oldProjectPutanja"></param>
        /// <returns></returns>
        public static bool UpdateOneProject(string oldProjectPutanja, bool PreserveUserData = false)
        {
            bool ret = true;
            bool updated;
            ManageDocs ManageDocsObj = ManageDocs.Instance();

            // Uzimamo informacije za checkup stanja

            FileInfo templateFile = new FileInfo(ManageDocsObj.getProjectTemplateFullName());
            FileInfo oldProjectFile = new FileInfo(oldProjectPutanja);
            // The temporary copy of the template sits next to the project as "temp." plus the
            // original file name. Copying with overwrite replaces a leftover temp file from an
            // earlier run.
            string tempFilePath = oldProjectFile.DirectoryName + "\\temp." + oldProjectFile.Name;

            ManageDocsObj.CopyFile(templateFile.FullName, tempFilePath, true);

            FileInfo newTempProjectFile = new FileInfo(tempFilePath);



            // Only tables listed in MetaUpdateTablice of both the old project and the new template
            // are carried over.
            string[] oldTables = getMetaUpdateTablice(oldProjectFile.FullName); // tablice na starom projketu
            string[] newtables = getMetaUpdateTablice(newTempProjectFile.FullName); // tablice na novom projektu

            // template mora imati više tablica od starog projketa, pa se uvjek provrtimo sa tableQeury po templatu
            string[] tables = DohvatiTabliceZaUpdate(oldTables, newtables);


            // Prvo kreiramo potrebne konekcije za ažuriranje baze
            AccessDB oldAccessdb = new AccessDB(oldProjectFile.FullName);
            AccessDB newAccessdb = new AccessDB(newTempProjectFile.FullName);

            // User materials, cities and templates are copied into the temp file before the
            // tables, and only when the caller asks for it.
            if (PreserveUserData == true)
                CopyUserData(oldAccessdb, newAccessdb);

            foreach (string table in tables)
            {
                updated = UpdateTableVersion(oldAccessdb, newAccessdb, table);

                if (updated == false)
                {
                    ret = false;
                }
            }

            // The post-migration fixes run only if every table copied without an exception.
            if (ret == true)
            {
                FixKorisnickiPodaciRedniBroj(newAccessdb);
                Update_V3_TermotehnickiCertifikat_IdZona(oldAccessdb, newAccessdb, new VersionInfo("1.8.0.0"));
            }

            // da bi zamjenili file moramo destroyati konekcije, a za to moramo napraviti garbage collection
            oldAccessdb.CloseConn();
            oldAccessdb = null;



            newAccessdb.CloseConn();
            newAccessdb = null;

            // zamijeni originalni file sa novim
            updated = ManageDocs.Instance().CopyFile(newTempProjectFile.FullName, oldProjectFile.FullName, true);

            if (updated == false)
            {
                ret = false;
            }

            // ako je update bio uspješan, makni temp file sa diska
            if (ret == true)
            {
                try
                {
                    newTempProjectFile.Delete();
                }
                catch (Exception ex)
                {
                    ret = false;
                }
            }

            templateFile = null;
            newTempProjectFile = null;
            oldProjectFile = null;

            return ret;
        }

        public static void UpdateOneKatalogProject(string oldProjectPutanja)
        {

            ManageDocs ManageDocsObj = ManageDocs.Instance();

            string[] katalogTables;



            FileInfo templateFile = new FileInfo(ManageDocsObj.getProjectTemplateFullName());
            FileInfo oldProjectFile = new FileInfo(oldProjectPutanja);


            katalogTables = getMetaKatalogTablice(templateFile.FullName);


            AccessDB oldAccessdb = new AccessDB(oldProjectFile.FullName);
            AccessDB newAccessdb = new AccessDB(templateFile.FullName);


            string ID = "";
            string imeKolone = "";
            foreach (string correction in katalogTables)
            {
                // Entries have the form "UserRowInput*NazivTablice", as built in
                // getMetaKatalogTablice. The part before '*' is the first user row Id and the part
                // after is the table name.
                ID = correction.Substring(0, correction.IndexOf("*"));
                imeKolone = correction.Substring(correction.IndexOf("*") + 1);
                UpdateKatalogTableVersion(oldAccessdb, newAccessdb, imeKolone, int.Parse(ID));
            }


            oldAccessdb.CloseConn();
            oldAccessdb = null;


            newAccessdb.CloseConn();
            newAccessdb = null;

            templateFile = null;

            oldProjectFile = null;

        }


        public static void UpdateOneKatalogProject(string oldTemplatePutanja, string newTemplatePutanja)
        {

            ManageDocs ManageDocsObj = ManageDocs.Instance();

            string[] katalogTables;



            FileInfo templateFileNew = new FileInfo(newTemplatePutanja);
            FileInfo templateFileOld = new FileInfo(oldTemplatePutanja);


            katalogTables = getMetaKatalogTablice(templateFileOld.FullName);


            AccessDB oldAccessdb = new AccessDB(templateFileOld.FullName);
            AccessDB newAccessdb = new AccessDB(templateFileNew.FullName);


            string ID = "";
            string imeKolone = "";
            foreach (string correction in katalogTables)
            {
                ID = correction.Substring(0, correction.IndexOf("*"));
                imeKolone = correction.Substring(correction.IndexOf("*") + 1);
                // The argument order is swapped relative to the other overload. Rows at or above
                // the user threshold are read from the old template and written into the new
                // template.
                UpdateKatalogTableVersion(newAccessdb, oldAccessdb, imeKolone, int.Parse(ID));
            }


            oldAccessdb.CloseConn();
            oldAccessdb = null;


            newAccessdb.CloseConn();
            newAccessdb = null;

            templateFileNew = null;

            templateFileOld = null;

        }

        /// <summary>
        /// Dohvaća sve tablice iz meta tablice
        /// </summary>
        /// <param name="fullNameProjekt">pH</param>
        /// <returns></returns>
        public static string[] getMetaUpdateTablice(string fullNameProjekt)
        {

            List<string> tablice = new List<string>();
            string[] mojeTablice = null;

            AccessDB projekt = new AccessDB(fullNameProjekt);
            string queryString = "select * from MetaUpdateTablice";

            System.Data.Common.DbDataReader tableQeury = GetDataReader(queryString, projekt);

            while (tableQeury.Read())
            {
                tablice.Add(tableQeury["NazivTablice"].ToString());

            }

            tableQeury.Close();
            tableQeury.Dispose();
            tableQeury = null;

            projekt.CloseConn();
            projekt = null;

            mojeTablice = tablice.ToArray();

            return mojeTablice;

        }

        /// <summary>
        /// Dohvaća sve tablice iz meta tablice
        /// </summary>
        /// <param name="fullNameProjekt">pH</param>
        /// <returns></returns>
        public static string[] getMetaKatalogTablice(string fullNameProjekt)
        {

            List<string> tablice = new List<string>();
            string[] mojeTablice = null;

            AccessDB projekt = new AccessDB(fullNameProjekt);
            string queryString = "select * from MetaKatalogTablice";

            System.Data.Common.DbDataReader tableQeury = GetDataReader(queryString, projekt);

            while (tableQeury.Read())
            {
                // Only rows marked UserMdified = 1 are returned. An empty value is checked first
                // so that Convert.ToInt32 is not given an empty string.
                if (!tableQeury["UserMdified"].ToString().Equals("") && Convert.ToInt32(tableQeury["UserMdified"]) == 1)
                    tablice.Add(tableQeury["UserRowInput"].ToString() + "*" + tableQeury["NazivTablice"].ToString());
            }

            tableQeury.Close();
            tableQeury.Dispose();
            tableQeury = null;

            projekt.CloseConn();
            projekt = null;

            mojeTablice = tablice.ToArray();

            return mojeTablice;

        }

        // odraduje update za odabranu tablicu projekta
        private static bool UpdateTableVersion(AccessDB oldAccessDB, AccessDB newAccessDB, string imeTablica)
        {
            bool ret = true;
            AccessDB oldAccessdb = oldAccessDB;
            AccessDB newAccessdb = newAccessDB;

            System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT * FROM " + imeTablica + ";", oldAccessdb);
            System.Data.Common.DbDataReader newReader = GetDataReader("SELECT * FROM " + imeTablica + ";", newAccessdb);

            int NumOfCololumnsInOldTable = oldReader.FieldCount;
            int NumOfCololumnsInNewTable = newReader.FieldCount;

            List<string> commonColumnNames = new List<string>();
            // Starts at 1 so the first column, the Id, is left out of the column list. The Id is
            // restored through the SQLITE_SEQUENCE adjustment before each insert instead.
            for (int i = 1; i < NumOfCololumnsInOldTable; i++)
            {
                for (int j = 0; j < NumOfCololumnsInNewTable; j++)
                {
                    if (oldReader.GetName(i) == newReader.GetName(j))
                    {
                        commonColumnNames.Add(oldReader.GetName(i));
                    }
                }
            }


            newReader.Close();
            newReader.Dispose();
            newReader = null;

            string ColumnsCommaSeparetedStringOld = null;
            string ColumnsCommaSeparetedStringNew = null;


            for (int i = 0; i < commonColumnNames.Count; i++)
            {
                if (i == 0)
                {
                    ColumnsCommaSeparetedStringOld += commonColumnNames[i];
                }
                else
                {
                    ColumnsCommaSeparetedStringOld = ColumnsCommaSeparetedStringOld + ", " + commonColumnNames[i];
                }
            }

            while (oldReader.Read())
            {




                int Id = Convert.ToInt32(oldReader[0]);

                ColumnsCommaSeparetedStringNew = "";
                for (int i = 0; i < commonColumnNames.Count; i++)
                {
                    if (i == 0)
                    {
                        ColumnsCommaSeparetedStringNew += "'" + AddEscapeCharacters(oldReader[commonColumnNames[i]].ToString()) + "'";
                    }
                    else
                    {
                        string vrijednost = "";
                        try
                        {
                            if (oldReader[commonColumnNames[i]] is DateTime)
                            {
                                vrijednost = String.Format("{0:" + "yyyy-MM-dd" + "}", oldReader[commonColumnNames[i]]);
                            }
                            else if (oldReader[commonColumnNames[i]] is double)
                            {
                                vrijednost = SharedGlobals.Instance.ReplaceDecimalSeparator(oldReader[commonColumnNames[i]].ToString());
                            }
                            else
                            {
                                vrijednost = oldReader[commonColumnNames[i]].ToString();
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        ColumnsCommaSeparetedStringNew += ", '" + AddEscapeCharacters(vrijednost) + "'";
                    }


                }


                string sqlIdSeq = "SELECT COUNT(*) FROM SQLITE_SEQUENCE WHERE Name = '" + AddEscapeCharacters(imeTablica) + "';";
                object brojRedovaSekvence = GetScalar(sqlIdSeq, newAccessdb);

                // A table with no sequence row yet gets one with seq 0, so the UPDATE of seq
                // further down has a row to change.
                if (!(brojRedovaSekvence is DBNull))
                {
                    int brojRedova = Convert.ToInt32(brojRedovaSekvence);

                    if (brojRedova == 0)
                    {
                        string sqlZaBazuPodataka = "INSERT INTO SQLITE_SEQUENCE VALUES ('" + AddEscapeCharacters(imeTablica) + "', 0);";
                        ExecuteNonQuery(sqlZaBazuPodataka, newAccessdb);
                    }
                }


                string sqlID = "select seq from SQLITE_SEQUENCE where name = '" + AddEscapeCharacters(imeTablica) + "';";
                object seq = GetScalar(sqlID, newAccessdb);

                int seqResult;

                if (!(seq is DBNull))
                {
                    seqResult = Convert.ToInt32(seq);
                }
                else
                {
                    seqResult = 0;
                }


                try
                {
                    // Setting the sequence to Id - 1 makes the next AUTOINCREMENT insert get
                    // exactly the old row's Id, so foreign keys in other copied tables still point
                    // at the right rows. For example, old row Id 42 sets seq to 41, and the insert
                    // below then receives Id 42.
                    if (seqResult != (Id - 1))
                    {
                        string seqQuery = "UPDATE SQLITE_SEQUENCE SET seq =" + (Id - 1) + " WHERE name = '" + AddEscapeCharacters(imeTablica) + "';";

                        ExecuteNonQuery(seqQuery, newAccessdb);
                    }

                    string sqlZaBazuPodataka = "INSERT INTO " + imeTablica + " ( "
                                + ColumnsCommaSeparetedStringOld + ") VALUES(" + ColumnsCommaSeparetedStringNew + " )";

                    ExecuteNonQuery(sqlZaBazuPodataka, newAccessdb);
                }
                catch (Exception ex)
                {
                    ret = false;
                }







            }

            oldReader.Close();
            oldReader.Dispose();
            oldReader = null;

            return ret;
        }


        // odraduje update za odabranu kataloške tablica projekta
        private static void UpdateKatalogTableVersion(AccessDB oldAccessDB, AccessDB templateAccessDB, string imeTablica, int minUserRow)
        {
            AccessDB oldAccessdb = oldAccessDB;
            AccessDB templateAccessdb = templateAccessDB;

            System.Data.Common.DbDataReader tableQeury = GetDataReader("SELECT * FROM " + imeTablica + ";", templateAccessdb);

            int NumOfColumns = tableQeury.FieldCount;
            string[] columnNames = new string[NumOfColumns];

            string ColumnsCommaSeparetedStringOld = null;
            string ColumnsCommaSeparetedStringNew = null;

            int i;


            for (i = 0; i < NumOfColumns; i++)
            {
                columnNames[i] = tableQeury.GetName(i);
                if (i == 0)
                {
                    ColumnsCommaSeparetedStringOld += columnNames[i];
                }
                else
                {
                    ColumnsCommaSeparetedStringOld += ", " + columnNames[i];
                }
            }

            while (tableQeury.Read())
            {
                int Id = Convert.ToInt32(tableQeury[0]);
                // Rows below minUserRow are not touched. Only user-range rows from the source are
                // pushed into the target.
                if (Id >= minUserRow)
                {
                    ColumnsCommaSeparetedStringNew = "";
                    for (i = 0; i < NumOfColumns; i++)
                    {
                        if (i == 0)
                        {
                            ColumnsCommaSeparetedStringNew += "'" + AddEscapeCharacters(tableQeury[i].ToString()) + "'";
                        }
                        else
                        {
                            string set = "";
                            try
                            {
                                if (tableQeury[i] is DateTime)
                                {
                                    set = String.Format("{0:" + "yyyy-MM-dd" + "}", tableQeury[i]);
                                }
                                else if (tableQeury[i] is double)
                                {
                                    set = SharedGlobals.Instance.ReplaceDecimalSeparator(tableQeury[i].ToString());
                                }
                                else
                                {
                                    set = tableQeury[i].ToString();
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            ColumnsCommaSeparetedStringNew += ", '" + AddEscapeCharacters(set) + "'";
                        }


                    }

                    int maxId;
                    string sqlMaxId = "SELECT MAX(Id) FROM " + imeTablica + " ;";
                    object maxIdObj = GetScalar(sqlMaxId, oldAccessdb);
                    if (!(maxIdObj is DBNull))
                    {
                        maxId = Convert.ToInt32(maxIdObj);
                    }
                    else
                    {
                        maxId = 0;
                    }

                    int TableExists;
                    sqlMaxId = "SELECT Id FROM " + imeTablica + " WHERE Id = " + Id + " ;";
                    maxIdObj = GetScalar(sqlMaxId, oldAccessdb);
                    if (!(maxIdObj is DBNull))
                    {
                        TableExists = Convert.ToInt32(maxIdObj);
                    }
                    else
                    {
                        TableExists = 0;
                    }


                    try
                    {
                        // An existing row with the same Id is deleted first, so the insert
                        // replaces it instead of failing on the key.
                        if (Id <= maxId && Id == TableExists)
                        {
                            string sqlZaBazuPodataka1 = "DELETE FROM " + imeTablica + " WHERE Id= '" + Id + "' ;";

                            ExecuteNonQuery(sqlZaBazuPodataka1, oldAccessdb);
                        }
                        string sqlZaBazuPodataka2 = "INSERT INTO " + imeTablica + " ( "
                                                + ColumnsCommaSeparetedStringOld + ") VALUES(" + ColumnsCommaSeparetedStringNew + " )";

                        ExecuteNonQuery(sqlZaBazuPodataka2, oldAccessdb);
                    }
                    catch (Exception ex)

                    {
                        // A failing row shows a message and the loop continues with the next row.
                        MessageBox.Show("Desila se iznimka, ažuriranje novog grada po projektima nije uspješno obavljeno.");
                    }
                }
            }



            tableQeury.Close();
            tableQeury.Dispose();
            tableQeury = null;
        }

        public static string AddEscapeCharacters(string inputString)
        {
            // Only single quotes are doubled, so a'b becomes a''b. A null input throws.
            return inputString.Replace("'", "''");
        }

        #region MAIN FUNKCIJE ZA MANIPULACIJU SPECIFIČNIH ATRIBUTA

        // Varijable koje konfiguriraju metodu UPDATE
        private static List<SpecificAttributeUpdateInfo> GetSpecificUpdateAttribute()
        {
            List<SpecificAttributeUpdateInfo> source = new List<SpecificAttributeUpdateInfo>();

            #region 4.2.0.x

            // 4.2.0.4 dohvaćamo Ti iz tablice Zone pomoću IdZone i postavljamo ih u Ti_C pomoću Id
            source.Add(new SpecificAttributeUpdateInfo("PotrebneEnergije",  // Stara tablica iz koje uzimamo podatake
                "ThetaInternaC",                                            // stara tablica atribut
                new VersionInfo("4.2.0.3"),                                 // stara tablica MAX VERZIJA
                "IdZone",                                                   // stara tablica primary key

                "Zone",                                                     // nova tablica u koju ubacujemo
                "Ti_C",                                                     // nova tablica atribut 
                new VersionInfo("4.2.0.4"),                                 // nova tablica MIN VERZIJA 
                "Id"));                                                     // nova tablica primary key

            #endregion




            #region 4.9.0.x


            // 4.9.0.3 dohvaćamo katastarsku česticu (code) iz tablice Zone pomoću starog Id te staru česticu (code) postavljamo u prop KatastarskaCestica pomoću novog Id
            source.Add(new SpecificAttributeUpdateInfo("Zone",                          // Stara tablica iz koje uzimamo podatake
                "LokacijaZgrade",                                                       // stara tablica atribut
                new VersionInfo("4.9.0.2"),                                             // stara tablica MAX VERZIJA
                "Id",                                                                   // stara tablica primary key

                "Zone",                                                                 // nova tablica u koju ubacujemo
                "KatastarskaCestica",                                                   // nova tablica atribut 
                new VersionInfo("4.9.0.3"),                                             // nova tablica MIN VERZIJA 
                "Id"));                                                                 // nova tablica primary key

            #endregion




            #region 6.9.9
            // 6.9.9.9 prebacivanje N_req_H u N_req_H_unos u novi proracun
            source.Add(new SpecificAttributeUpdateInfo("V2_MehanickeVentilacije",          // Stara tablica iz koje uzimamo podatake
                            "N_req_H",                                                      // stara tablica atribut
                            new VersionInfo("6.9.9.9"),                                     // stara tablica MAX VERZIJA
                            "Id",                                                           // stara tablica primary key

                            "V2_MehanickeVentilacije",                                      // nova tablica u koju ubacujemo
                            "N_req_H_unos",                                                 // nova tablica atribut 
                            new VersionInfo("7.0.0.0"),                                     // nova tablica MIN VERZIJA 
                            "Id"));                                                         // nova tablica primary key

            // 6.9.9.9 prebacivanje N_req_С u N_req_С_unos u novi proracun
            source.Add(new SpecificAttributeUpdateInfo("V2_MehanickeVentilacije",          // Stara tablica iz koje uzimamo podatake
                                        "N_req_C",                                          // stara tablica atribut
                                        new VersionInfo("6.9.9.9"),                         // stara tablica MAX VERZIJA
                                        "Id",                                               // stara tablica primary key

                                        "V2_MehanickeVentilacije",                          // nova tablica u koju ubacujemo
                                        "N_req_C_unos",                                     // nova tablica atribut 
                                        new VersionInfo("7.0.0.0"),                         // nova tablica MIN VERZIJA 
                                        "Id"));                                             // nova tablica primary key

            #endregion

            return source;
        }

        /// <summary>
        /// Referenca sa kojom definiramo update stare verzije u novu
        /// </summary>
        /// <returns></returns>
        private static List<SpecificAttributeUpdateInfo2> GetSpecificUpdateAttribute2()
        {
            List<SpecificAttributeUpdateInfo2> source = new List<SpecificAttributeUpdateInfo2>();



            #region 4.5.0.x
            // nova verzija 4.5.0 proračuna ventilacije

            // 4.5.0.6 postavljamo HeadCalculationHr na 1 (ručno), te MethodCalculationF na 1
            source.Add(new SpecificAttributeUpdateInfo2("PotrebneEnergije", "KorisnickiUnos_F_H_hr", "1", new VersionInfo("4.5.0.6")));


            #endregion

            #region 4.12.1.x


            // 4.12.1.6 Nova verzija proračuna ventilacije slijedi NZEB metodu - postavljamo nula jer su stari projekti svakako

            source.Add(new SpecificAttributeUpdateInfo2("ToplinskiGubici", "TipProracunaVentilacije", "0", new VersionInfo("4.12.1.6")));

            // 4.12.1.9 Nova verzija proračuna solarnih dobitaka slijedi NZEB metodu - za stare projekte postavljamo nula jer ništa neće računat novi proračun

            source.Add(new SpecificAttributeUpdateInfo2("ToplinskiDobici", "TipProracunaSolarnihDobitaka", "0", new VersionInfo("4.12.1.9")));

            #endregion

            #region 4.13.0.x
            // 4.13.0.1 omogućeno je privremeno ispravljanje proačuna od 26.3.2014. do release-a 4.13.0.1 u korisnicama srušenog?

            source.Add(new SpecificAttributeUpdateInfo2("Projekt", "MogucStariProracunVentilacije", "1", new VersionInfo("4.13.0.1")));

            source.Add(new SpecificAttributeUpdateInfo2("Projekt", "MogucStariProracunSolarnihDobitaka", "1", new VersionInfo("4.13.0.1")));


            #endregion
            return source;
        }

        //varijable koje konfguriraju metodu UPDATEATT
        private static List<SpecificAttributeValueTranslation> GetSpecificUpdateAttributeValueTranslations()
        {
            List<SpecificAttributeValueTranslation> source = new List<SpecificAttributeValueTranslation>();

            #region 4.9.0.x

            // 4.9.0.11 Promjenjene vrijednosti polja IdEnergent .NET veze se dogodila preko šifre goriva (Id == šifri, Gorivo == IdEnergent)
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "1", "8", new VersionInfo("4.9.0.11"))); // loživo ulje
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "2", "3", new VersionInfo("4.9.0.11"))); // ogrjevno drvo - meko
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "3", "1", new VersionInfo("4.9.0.11"))); // lumpovi drveni - meko
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "4", "1", new VersionInfo("4.9.0.11"))); // piljevina
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "5", "7", new VersionInfo("4.9.0.11"))); // lož-ulje, ekstra lako
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "6", "11", new VersionInfo("4.9.0.11"))); // ulje za loženje
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "7", "5", new VersionInfo("4.9.0.11"))); // drveni briketi
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "8", "5", new VersionInfo("4.9.0.11"))); // šumski ostaci
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "9", "6", new VersionInfo("4.9.0.11"))); // piljevina - sabijena
            source.Add(new SpecificAttributeValueTranslation("ProracuniEnergenata", "IdEnergenti", "10", "15", new VersionInfo("4.9.0.11"))); // žitarice
            #endregion

            #region 4.10.0.x
            // 4.10.0.0 transformiramo stara polja IdVremenaRada sa odgovarajućim novim

            source.Add(new SpecificAttributeValueTranslation("Zone", "IdVremenaRada", "3", "1", new VersionInfo("4.10.0.0")));
            source.Add(new SpecificAttributeValueTranslation("Zone", "IdVremenaRada", "6", "5", new VersionInfo("4.10.0.0")));
            source.Add(new SpecificAttributeValueTranslation("Zone", "IdVremenaRada", "20", "22", new VersionInfo("4.10.0.0")));
            source.Add(new SpecificAttributeValueTranslation("Zone", "IdVremenaRada", "21", "23", new VersionInfo("4.10.0.0")));
            #endregion

            return source;

        }

        #region ostali problemi sa podacima u bazi

        public static void Update_Zona_Af(AccessDB oldDB, AccessDB newDB, VersionInfo maxOldVersion)
        {
            VersionInfo OldDatabaseVersion = new VersionInfo(getFileVersion(oldDB));
            if (maxOldVersion >= OldDatabaseVersion)

            {
                System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT * FROM Zone", oldDB);

                while (oldReader.Read())
                {
                    double af;

                    // When area was not entered by the user, it is derived from the heated volume.
                    // For example, 500 m³ × 0.32 = 160 m².
                    if (Convert.ToInt32(oldReader["KorisnickiUnosAk"]) == 1)
                    {
                        af = Convert.ToDouble(oldReader["PlostinaKorisnePovrsine"]);
                    }
                    else
                    {
                        af = Convert.ToDouble(oldReader["ObujamGrijanogProstora"]) * 0.32;
                    }


                    string af1 = "'" + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo,
                                                                                    "{0:0.00############}",
                                                                                    af) + "'";




                    string sqlZaUpdate = "UPDATE Zone SET Af = " + af1 + " WHERE Id = " + Convert.ToInt32(oldReader["Id"]);

                    // Values read from the old file are written into the new file, keyed by zone
                    // Id.
                    ExecuteNonQuery(sqlZaUpdate, newDB);
                }
                oldReader.Close();
                oldReader = null;
            }
        }

        public static void Update_V3_TermotehnickiCertifikat_IdZona(AccessDB oldDB, AccessDB newDB, VersionInfo minNewVersion)
        {
            VersionInfo OldDatabaseVersion = new VersionInfo(getFileVersion(oldDB));
            if (minNewVersion > OldDatabaseVersion)

            {
                // Reads from the new database, because the V3_Certifikati link data is already
                // there after the table copy.
                System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT IdZona, IdTermotehnickiCertifikat FROM V3_Certifikati", newDB);

                while (oldReader.Read())
                {
                    int IdZona = Convert.ToInt32(oldReader["IdZona"]);
                    int IdTermotehnickiCertifikat = Convert.ToInt32(oldReader["IdTermotehnickiCertifikat"]);

                    string sz = "Update V3_TermotehnickiCertifikati SET IdZona = '" + IdZona + "' WHERE Id = '" + IdTermotehnickiCertifikat + "'";
                    ExecuteNonQuery(sz, newDB);


                }
                oldReader.Close();
                oldReader = null;
            }
        }

        public static void Update_Zona_Etaze(AccessDB oldDB, AccessDB newDB, VersionInfo maxOldVersion)
        {
            VersionInfo OldDatabaseVersion = new VersionInfo(getFileVersion(oldDB));
            if (maxOldVersion >= OldDatabaseVersion)
            {

                System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT * FROM Zone", oldDB);
                while (oldReader.Read())
                {
                    int brojEtaza = Convert.ToInt32(oldReader["BrojEtaza"]);
                    int idZone = Convert.ToInt32(oldReader["Id"]);
                    int korisnickiUnosAk = Convert.ToInt32(oldReader["KorisnickiUnosAk"]);

                    double af;

                    if (korisnickiUnosAk == 1)
                    {
                        af = Convert.ToDouble(oldReader["PlostinaKorisnePovrsine"]);
                    }
                    else
                    {
                        af = Convert.ToDouble(oldReader["ObujamGrijanogProstora"]) * 0.32;
                    }


                    string afStr = "'" + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo,
                                                                                    "{0:0.00############}",
                                                                                    af / brojEtaza)
                                                                                    + "'";
                    for (int i = 1; i <= brojEtaza; i++)
                    {
                        string sqlZaUpdate = "INSERT INTO Etaze (Naziv, Ak, IdZone) VALUES ('Etaza "
                                                                                            + i.ToString() +
                                                                                            "', "
                                                                                            + afStr +
                                                                                            ", "
                                                                                            + idZone +
                                                                                            ")";
                        ExecuteNonQuery(sqlZaUpdate, newDB);

                    }

                }
                oldReader.Close();
                oldReader = null;
            }
        }

        public static void Update_Zona_Etaze_Ak(AccessDB oldDB, AccessDB newDB, VersionInfo minOldVersion, VersionInfo maxOldVersion)
        {
            VersionInfo OldDatabaseVersion = new VersionInfo(getFileVersion(oldDB));
            if (minOldVersion <= OldDatabaseVersion && maxOldVersion >= OldDatabaseVersion)
            {

                System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT * FROM Zone", oldDB);
                while (oldReader.Read())
                {
                    int korisnickiUnosAk = Convert.ToInt32(oldReader["KorisnickiUnosAk"]);

                    if (korisnickiUnosAk == 0)
                    {
                        int idZone = Convert.ToInt32(oldReader["Id"]);

                        // Each floor's area is the derived zone area divided by the total N over
                        // the zone's floors. For example, 160 m² / 4 = 40 m².
                        long BrojEtaza = (long)GetScalar("SELECT SUM(N) FROM Etaze WHERE IdZone = " + idZone, oldDB);
                        double af = Convert.ToDouble(oldReader["ObujamGrijanogProstora"]) * 0.32;

                        string afStr = "'" + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo,
                                                                                        "{0:0.00############}",
                                                                                        af / BrojEtaza)
                                                                                        + "'";

                        string sqlZaUpdate = "UPDATE Etaze SET Ak = " + afStr + " WHERE IdZone = " + idZone;
                        ExecuteNonQuery(sqlZaUpdate, newDB);

                    }

                }
                oldReader.Close();
                oldReader = null;
            }
        }

        public static void Update_Zona_BrutoPovrsina(AccessDB oldDB, AccessDB newDB, VersionInfo maxOldVersion, VersionInfo minOldVersion)
        {
            VersionInfo OldDatabaseVersion = new VersionInfo(getFileVersion(oldDB));
            if (maxOldVersion >= OldDatabaseVersion && minOldVersion <= OldDatabaseVersion)

            {

                System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT * FROM Zone", oldDB);
                while (oldReader.Read())
                {
                    float brutoPodnaPovrsina;
                    float.TryParse(oldReader["BrutoPodnaPovrsina"].ToString(), out brutoPodnaPovrsina);

                    int idZone = Convert.ToInt32(oldReader["Id"]);

                    int VecaBrutoPodnaPovrsina;

                    // The flag is 1 from 80 m² upward, inclusive. A value that does not parse
                    // counts as 0.
                    if (brutoPodnaPovrsina >= 80)
                    {
                        VecaBrutoPodnaPovrsina = 1;
                    }
                    else
                    {
                        VecaBrutoPodnaPovrsina = 0;
                    }

                    string sqlZaUpdate = "UPDATE Zone SET VecaBrutoPodnaPovrsina = " + VecaBrutoPodnaPovrsina + " WHERE Id = " + idZone;
                    ExecuteNonQuery(sqlZaUpdate, newDB);
                }
                oldReader.Close();
                oldReader = null;
            }
        }

        private static void FixKorisnickiPodaciRedniBroj(AccessDB newDB)
        {
            // Sort order follows Id for user cities (Id from 1000) and for materials of group 19
            // with Id from 50000.
            ExecuteNonQuery("UPDATE Gradovi SET RedniBroj = Id WHERE KorisnickiGrad = 1 AND Id >= 1000;", newDB);
            ExecuteNonQuery("UPDATE Materijali SET RedniBroj = Id WHERE IdGrupeMaterijala = 19 AND Id >= 50000;", newDB);
        }

        private static void FixKutNagiba(AccessDB newDB)
        {
            // Ljestvica izjednačavanja starog i novog kuta nagiba
            // 30% - 16.7deg
            // 50% - 26.5deg
            // 75% - 36.9deg
            // 100% - 45deg
            // ----------------
            // 150% - 56.3deg
            // 250% - 68.2deg
            // ----------------
            // 1000% - 83.8deg            

            ExecuteNonQuery("UPDATE GradjevniDijelovi SET KutNagiba = 0 WHERE KutNagiba < 8;", newDB);
            ExecuteNonQuery("UPDATE GradjevniDijelovi SET KutNagiba = 15 WHERE KutNagiba >= 8 AND KutNagiba < 23;", newDB);
            ExecuteNonQuery("UPDATE GradjevniDijelovi SET KutNagiba = 30 WHERE KutNagiba >= 23 AND KutNagiba < 38;", newDB);
            ExecuteNonQuery("UPDATE GradjevniDijelovi SET KutNagiba = 45 WHERE KutNagiba >= 38 AND KutNagiba < 52;", newDB);
            ExecuteNonQuery("UPDATE GradjevniDijelovi SET KutNagiba = 60 WHERE KutNagiba >= 52 AND KutNagiba < 68;", newDB);
            ExecuteNonQuery("UPDATE GradjevniDijelovi SET KutNagiba = 75 WHERE KutNagiba >= 68 AND KutNagiba < 82;", newDB);
            ExecuteNonQuery("UPDATE GradjevniDijelovi SET KutNagiba = 90 WHERE KutNagiba >= 82;", newDB);

        }

        private static void UpdateSpecificAttributes(List<SpecificAttributeUpdateInfo> attributeList, AccessDB oldDB, AccessDB newDB)
        {
            foreach (SpecificAttributeUpdateInfo info in attributeList)
            {
                // A rule applies only when the old file is at or below the old maximum version and
                // the new file is at or above the new minimum version.
                if (info.OldMaxVersion >= new VersionInfo(getFileVersion(oldDB)) && info.NewMinVersion <= new VersionInfo(getFileVersion(newDB)))
                {
                    System.Data.Common.DbDataReader oldReader = GetDataReader("SELECT * FROM " + info.OldTable, oldDB);
                    while (oldReader.Read())
                    {
                        // GetOrdinal throws for an unknown column rather than returning a negative
                        // value, so this check does not guard against a missing column.
                        if (oldReader.GetOrdinal(info.OldAttribute) >= 0)
                        {
                            string sqlSpecificUpdate = "UPDATE " + info.NewTable + " SET " + info.NewAttribute + " = '" + AddEscapeCharacters(oldReader[info.OldAttribute].ToString()) + "' WHERE " + info.NewPrimaryKey + " = " + oldReader[info.OldPrimaryKey];
                            ExecuteNonQuery(sqlSpecificUpdate, newDB);
                        }
                    }
                    oldReader.Close();
                    oldReader = null;
                }
            }
        }




        private static void UpdateSpecificAttributes(List<SpecificAttributeUpdateInfo2> attributeList, AccessDB oldDb, AccessDB newDb)
        {
            foreach (SpecificAttributeUpdateInfo2 info in attributeList)
            {
                // The whole column is set with no WHERE clause, and only for old files strictly
                // below the rule's version.
                if (info.DatabaseVersion > new VersionInfo(getFileVersion(oldDb)))
                {

                    string sqlSpecificUpdate = "UPDATE " + info.Table + " SET " + info.Attribute + " = '" + info.Value + "'";
                    ExecuteNonQuery(sqlSpecificUpdate, newDb);
                }
            }
        }

        /// <summary>
        /// Dohvaća vrijednost u novoj tablici do očekivane verzije ispisane u objektu prema vrijednostima u novoj
        /// </summary>
        /// <param name="attributeList"></param>
        /// <param name="oldDb"></param>
        /// <param name="newDb"></param>
        private static void UpdateSpecificAttributes(List<SpecificAttributeValueTranslation> attributeList, AccessDB oldDb, AccessDB newDb)
        {
            List<ChangedAttribute> ChangedAttributes = new List<ChangedAttribute>();

            foreach (SpecificAttributeValueTranslation info in attributeList)
            {
                if (info.DatabaseVersion > new VersionInfo(getFileVersion(oldDb)))
                {
                    // Translated values are first written as negatives so that a later rule in the
                    // same pass does not match an already translated value. For example, with 1→8
                    // and then 8→5, a row that started at 1 is stored as -8 and is not picked up
                    // by the 8→5 rule. It only becomes 8 in the ABS pass below.
                    string sqlSpecificUpdate = "UPDATE " + info.Table + " SET " + info.Attribute + " = '-" + info.NewValue + "' WHERE " + info.Attribute + " = " + info.OldValue;
                    ExecuteNonQuery(sqlSpecificUpdate, newDb);
                }

                bool found = false;
                foreach (var item in ChangedAttributes)
                {
                    if (item.Table == info.Table && item.Attribute == info.Attribute)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    ChangedAttributes.Add(new ChangedAttribute(info.Table, info.Attribute));
                }

            }

            // Each table/column pair is recorded once, and this pass turns the negative markers
            // back into positive values. It runs for every listed pair whether or not its version
            // condition applied. Any value already below zero in those columns is also made
            // positive.
            foreach (var item in ChangedAttributes)
            {
                string sqlSpecificUpdate = "UPDATE " + item.Table + " SET " + item.Attribute + " = ABS(" + item.Attribute + ") WHERE " + item.Attribute + " < 0";
                ExecuteNonQuery(sqlSpecificUpdate, newDb);
            }
        }


        #endregion

        #region DODATCI ZA IREGULARNE MAPIRANJE

        public static void ConsistencyCheck(Type objectType, bool mapToZone = false, bool mjeseciDobici = false)
        {
            // Dohvaćamo relevantne informacije objekta pomoću reflection-a
            PropertyInfo pKeyPropertyInfo = Logika.GetPropertyInfo(objectType, typeof(PrimaryKeyAttribute));
            PropertyInfo fKeyPropertyInfo = Logika.GetPropertyInfo(objectType, typeof(ForeignKeyAttribute));

            PrimaryKeyAttribute pKeyAttribute = (PrimaryKeyAttribute)Logika.GetAttribute(pKeyPropertyInfo, typeof(PrimaryKeyAttribute));
            ForeignKeyAttribute fKeyAttribute = (ForeignKeyAttribute)Logika.GetAttribute(fKeyPropertyInfo, typeof(ForeignKeyAttribute));
            Type fKeyObjectType = fKeyAttribute.ObjectType;


            PropertyInfo fKeyObjectPKeyPropertyInfo = Logika.GetPropertyInfo(fKeyObjectType, typeof(PrimaryKeyAttribute));


            // Brisanje nepostojećih foreign key-eva tj. foreign key-eva koji ne postoje više u matičnoj tablici
            //DELETE FROM SlojeviSocket WHERE SlojeviSocket.IdSlojevi IN (SELECT T1.IdSlojevi FROM SlojeviSocket T1 LEFT JOIN Slojevi T2 ON T1.IdSlojevi = T2.IdSlojevi WHERE T2.IdSlojevi IS NULL)
            string deleteQuery = "DELETE FROM "
                                 + pKeyAttribute.TableName
                                 + " WHERE "
                                 + pKeyPropertyInfo.Name
                                 + " IN (SELECT T1." + pKeyPropertyInfo.Name
                                 + " FROM " + pKeyAttribute.TableName
                                 + " T1 LEFT JOIN " + fKeyAttribute.TableName
                                 + " T2 ON T1." + fKeyPropertyInfo.Name + " = T2." + fKeyObjectPKeyPropertyInfo.Name
                                 + " WHERE T2." + fKeyObjectPKeyPropertyInfo.Name + " IS NULL)";

            // Forced, so the check also works while the project is loading.
            ExecuteNonQuery(deleteQuery, AccessDB, true);


            // Dodavanje nepostojećih foreign key-eva tj. foreign key-eva koji ne postoje u Socket tablici
            // SELECT T1.IdSlojevi FROM Slojevi T1 LEFT JOIN SlojeviSocket T2 ON T1.IdSlojevi = T2.IdSlojevi WHERE T2.IdSlojevi IS NULL

            if (mapToZone)
            {
                string insertQuery = "";
                string selectQuery = "SELECT T1."
                                             + fKeyObjectPKeyPropertyInfo.Name
                                             + " FROM "
                                             + fKeyAttribute.TableName
                                             + " T1 LEFT JOIN "
                                             + pKeyAttribute.TableName
                                             + " T2 ON T1." + fKeyObjectPKeyPropertyInfo.Name + " = T2." + fKeyPropertyInfo.Name
                                             + " WHERE T2." + fKeyPropertyInfo.Name + " IS NULL";

                // Parent keys without any child row are collected first, and the reader is closed
                // before any insert runs.
                System.Data.Common.DbDataReader resultSelectQuery = GetDataReader(selectQuery);

                List<int> resultList = new List<int>();
                while (resultSelectQuery.Read())
                {
                    resultList.Add(resultSelectQuery.GetInt32(0));
                }

                resultSelectQuery.Close();

                if (!mjeseciDobici)
                {
                    foreach (var id in resultList)
                    {
                        insertQuery = "INSERT INTO "
                                      + pKeyAttribute.TableName
                                      + " ("
                                      + fKeyPropertyInfo.Name
                                      + ") VALUES ("
                                      + id + ")";

                        ExecuteNonQuery(insertQuery, AccessDB, true);
                    }
                }
                else
                {
                    // For monthly gains, each missing parent gets 12 rows (Mjesec 1 to 12). They
                    // are inserted in one transaction because of the number of statements.
                    ExecuteNonQuery("BEGIN TRANSACTION", AccessDB, true);

                    foreach (var id in resultList)
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            insertQuery = "INSERT INTO "
                                          + pKeyAttribute.TableName
                                          + " ("
                                          + fKeyPropertyInfo.Name
                                          + ", Mjesec) VALUES ("
                                          + id + ", " + i + ")";

                            ExecuteNonQuery(insertQuery, AccessDB, true);
                        }

                    }

                    ExecuteNonQuery("COMMIT TRANSACTION", AccessDB, true);
                }

            }
        }

        #endregion

        #endregion
    }
}
