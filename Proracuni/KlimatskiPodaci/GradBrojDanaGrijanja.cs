/*
 * Keeps one city's row of table GradoviBrojDanaGrijanja, with its figures M10, M12 and M15, in
 * step with the database. A new object made from a Grad inserts its row into both the main
 * database and ManageDB.TemplateDB and joins the shared GradBrojDanaGrijanjaCollection, while the
 * other two constructors load an existing row. Each figure's setter writes an UPDATE for its own
 * column at once, and also to the template database unless the static _updateTemplate flag is off,
 * which the loading constructors switch off while they fill the object. The str properties show
 * the figures as text with one decimal and parse text back through the same setters.
 */
namespace Proracuni.KlimatskiPodaci
{
    using Basics;
    using DataBase;
    using System;
    using System.ComponentModel;

    public class GradBrojDanaGrijanja : Logika, IDatabaseObject
    {   
        /// <summary>
        /// Category under which IdGradovi is grouped in a property grid.
        /// </summary>
        public const string category = "Grad - broj dana grijanja";
        public const string categoryDesc = "Prikazuje podatke o broju dana grijanja";

        /// <summary>
        /// Key of the city this row belongs to; the Grad constructor writes it straight from
        /// Grad.Id, without raising a change notice.
        /// </summary>
        int idGradovi;

        /// <summary>
        /// Backing fields for M10, M12 and M15; SetupFields resets them to 0 before any insert or
        /// load.
        /// </summary>
        float m10;
        float m12;
        float m15;

        /// <summary>
        /// Shared by every instance. While false, the figure setters still update the main database
        /// but skip the template database and SetKorisnickaPromjena. The loading constructors set
        /// it to false and then back to true.
        /// </summary>
        private static bool _updateTemplate = true;

        public GradBrojDanaGrijanja(Grad grad)
        {

            // The key is set before CreateSQLInsert builds its statement from this object, so the
            // INSERT carries this city's Id and 0 for all three figures.
            idGradovi = grad.Id;
            SetupFields();
            GradBrojDanaGrijanjaCollection collection = GradBrojDanaGrijanjaCollection.Instance;
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            // The same INSERT runs against ManageDB.TemplateDB, so both databases hold the new
            // row.
            ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
            // The collection was loaded before the insert, so this new row is added to it only once.
            collection.Add(this);
            
            
        }

        /// <summary>
        /// Loads one city's row by Id. If no row matches, CorrespondingTable is set and the figures
        /// stay 0, but IdGradovi is not set. The reader is closed once the row has been read.
        /// </summary>
        public GradBrojDanaGrijanja(int id)
        {
            _updateTemplate = false;
            SetupFields();
            // The id is matched against the IdGradovi column, so the argument is a city's Id.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviBrojDanaGrijanja WHERE IdGradovi = '" + id + "'");
            if (dr.Read()) { FillObject(dr); }
            dr.Close();
            _updateTemplate = true;
        }

        public GradBrojDanaGrijanja(System.Data.Common.DbDataReader dr)
        {
            // With the flag off, writes made by setters during loading stay out of the template
            // database.
            _updateTemplate = false;
            SetupFields();
            // In the Template application state the row is read column by column through the
            // property setters in LoadData; otherwise InitializeObject fills the object from the
            // reader.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Template) { LoadData(dr); }
            else { FillObject(dr); }
            // Restores the shared flag so that later edits reach both databases again.
            _updateTemplate = true;
        }

        private void FillObject(System.Data.Common.DbDataReader dr)
        {
            try { InitializeObject(this, dr);   }
            catch (Exception) { throw; }
        }

        #region "IDatabaseObject implementation"

        public void Dispose(object objectToDispose)
        {
            // The DELETE is built from the object passed in, which need not be this one, and runs
            // first on the main database and then on the template database.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose), ManageDB.TemplateDB, false);
            objectToDispose = null;
            GC.Collect();
        }


        public void LoadData(System.Data.Common.DbDataReader dr)
        {
            // IdGradovi is set first so that the UPDATE each M setter builds from this object
            // already has the row's key. Each value is parsed from its text, so a DBNull column,
            // whose text is empty, makes float.Parse throw FormatException.
            IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            // The fields start at 0, so a stored 0 causes no write. Any other value goes through
            // the setter and is written back to the main database, but not to the template
            // database, because _updateTemplate is off.
            M10 = float.Parse(dr["M10"].ToString());
            M12 = float.Parse(dr["M12"].ToString());
            M15 = float.Parse(dr["M15"].ToString());
            
        }
        #endregion


        [System.ComponentModel.ReadOnly(true)]
        [Category(category)]
        [DisplayName("#")]
        [DataBase(true)]
        [PrimaryKey(true)]
        [Description("Identifikacijski broj grada")]
        public int IdGradovi
        {
            get { return idGradovi; }
            // The key changes only through LoadData. This setter raises a change notice but,
            // unlike the figure setters, writes nothing to the database.
            private set
            {
                if (idGradovi != value)
                {
                    idGradovi = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float M10
        {
            get { return m10; }
            set
            {
                // Setting the same value does nothing. Example: M10 going from 0 to 180 raises the
                // change notice and runs an UPDATE of column M10 on the main database. With
                // _updateTemplate true, it also runs that UPDATE on the template database and
                // calls SetKorisnickaPromjena(true).
                if (m10 != value)
                {
                    m10 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "M10");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate == true)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float M12
        {
            get { return m12; }
            set
            {
                // Same pattern as M10, for column M12.
                if (m12 != value)
                {
                    m12 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "M12");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate == true)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float M15
        {
            get { return m15; }
            set
            {
                // Same pattern as M10, for column M15.
                if (m15 != value)
                {
                    m15 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "M15");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate == true)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        public string strM10
        {
            // Shows one decimal place using the current culture's separator; for example, 182.46
            // shows as 182.5.
            get { return string.Format("{0:0.0}", m10); }
            // If the text does not parse, the figure is left as it was; "abc" writes nothing.
            set { if (float.TryParse(value, out float tmp)) M10 = tmp; }
        }
        [Browsable(false)]
        public string strM12
        {
            get { return string.Format("{0:0.0}", m12); }
            set { if (float.TryParse(value, out float tmp)) M12 = tmp; }
        }
        [Browsable(false)]
        public string strM15
        {
            get { return string.Format("{0:0.0}", m15); }
            set { if (float.TryParse(value, out float tmp)) M15 = tmp; }
        }

        private void SetupFields()
        {
            // The table name must be set before CreateSQLInsert or any load runs, so every
            // constructor calls this first.
            CorrespondingTable = "GradoviBrojDanaGrijanja";
            // Setup default values here
            m10 = 0;
            m12 = 0;
            m15 = 0;
        }

        /// <summary>
        /// Fixed display name for this object; the attributes hide it from the property grid and
        /// from each of the views they name.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Broj dana grijanja"; } }
    }

}
