/*
 * Keeps relative-humidity figures for one city: thirteen float values (twelve numbered ones plus a
 * God value), keyed by a city id. The figures are mirrored in the GradoviRelativnaVlaznost table
 * of both the main database and a template database. A GradRelativnaVlaznost object can be built
 * from a Grad, which inserts a new row; from an id, which reads one row; or from an open reader.
 * Its value setters push each change straight to the database as an UPDATE.
 * GradRelativnaVlaznostCollection is a lazily loaded singleton that reads every row of the table
 * once and then serves lookups from memory. A static _updateTemplate flag is cleared while objects
 * are loading and decides whether setters also write to the template database and flag a user
 * change.
 */
using System;
using System.Windows.Forms;
using Basics;
using DataBase;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Printing;

namespace Proracuni.KlimatskiPodaci
{
    public class GradRelativnaVlaznost : Basics.Logika, Basics.IDatabaseObject
    {
        ///////////////////////////////////////////////
        /// <summary>Grid category for Object properties</summary>
        public const string category = "Grad - Relativna vlaznost"; public const string categoryDesc = "Prikazuje podatke za relativnu vlaznost grada";
        ///////////////////////////////////////////////
        private int idGradovi;
        /// <summary>
        /// Column names in LoadData match these fields with a capital F; for example, fi_mm_7 comes
        /// from column Fi_mm_7.
        /// </summary>
        private float fi_mm_1;
        private float fi_mm_2;
        private float fi_mm_3;
        private float fi_mm_4;
        private float fi_mm_5;
        private float fi_mm_6;
        private float fi_mm_7;
        private float fi_mm_8;
        private float fi_mm_9;
        private float fi_mm_10;
        private float fi_mm_11;
        private float fi_mm_12;
        private float fi_mm_God;

        public GradRelativnaVlaznost(Grad grad)
        {
            // The key is written to the field directly, so no change notification is raised before
            // the row exists.
            idGradovi = grad.Id;
            SetupFields();
            GradRelativnaVlaznostCollection collection = GradRelativnaVlaznostCollection.Instance;
            // The INSERT is built once and run against both databases, so the new row exists in
            // each before the object joins the collection.
            string cmd = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(cmd);
            // ovaj parametar ga pretvara za template bazu
            ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB);
            // The collection is loaded before the insert, so this new row is added to it only once.
            collection.Add(this);
        }

        /// <summary>
        /// Loads one row by city id without adding the object to the collection. If no row matches,
        /// the object keeps its default values, all 0.
        /// </summary>
        public GradRelativnaVlaznost(int id)
        {
            // The flag is static, so clearing it here affects every instance. While it is false,
            // no setter writes to the template database or calls SetKorisnickaPromjena.
            _updateTemplate = false;
            SetupFields();
            // The id is an int, so the concatenated text is always a plain number; only the first
            // matching row is read.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviRelativnaVlaznost WHERE IdGradovi = '" + id.ToString() + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
            _updateTemplate = true;
        }

        /// <summary>
        /// Builds from a reader that the caller has already positioned on a row; the reader is
        /// neither advanced nor closed here. The application state picks the loader: LoadData reads
        /// the columns explicitly, while FillObject hands the reader to the base class
        /// InitializeObject.
        /// </summary>
        public GradRelativnaVlaznost(DbDataReader dr)
        {
            _updateTemplate = false;
            SetupFields();
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.ClassCompiling)
            {
                LoadData(dr);
            }
            else
            {
                FillObject(dr);
            }
            _updateTemplate = true;
        }

        private void FillObject(DbDataReader dr)
        {
            try
            {
                // The bare throw below rethrows whatever InitializeObject raises with its stack
                // trace intact, so callers see the original failure.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row for the given object from the main and the template database. Nulling
        /// the parameter changes only the local copy; the caller's reference and any collection
        /// entry holding the object stay as they are.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose), ManageDB.TemplateDB);
            objectToDispose = null;
            GC.Collect();
        }

        /// <summary>
        /// Goes through the public setters, so each value that differs from the current one (all
        /// start at 0) raises a notification and runs an UPDATE on the main database. The template
        /// database is skipped while _updateTemplate is false, as it is when the constructor calls
        /// this. IdGradovi, the property marked PrimaryKey, is assigned before any value setter
        /// runs.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            // Each column is turned into text and parsed with the current culture. A DBNull column
            // gives an empty string, on which float.Parse throws FormatException and aborts the
            // load.
            Fi_mm_1 = float.Parse(dr["Fi_mm_1"].ToString());
            Fi_mm_2 = float.Parse(dr["Fi_mm_2"].ToString());
            Fi_mm_3 = float.Parse(dr["Fi_mm_3"].ToString());
            Fi_mm_4 = float.Parse(dr["Fi_mm_4"].ToString());
            Fi_mm_5 = float.Parse(dr["Fi_mm_5"].ToString());
            Fi_mm_6 = float.Parse(dr["Fi_mm_6"].ToString());
            Fi_mm_7 = float.Parse(dr["Fi_mm_7"].ToString());
            Fi_mm_8 = float.Parse(dr["Fi_mm_8"].ToString());
            Fi_mm_9 = float.Parse(dr["Fi_mm_9"].ToString());
            Fi_mm_10 = float.Parse(dr["Fi_mm_10"].ToString());
            Fi_mm_11 = float.Parse(dr["Fi_mm_11"].ToString());
            Fi_mm_12 = float.Parse(dr["Fi_mm_12"].ToString());
            Fi_mm_God = float.Parse(dr["Fi_mm_God"].ToString());
        }

        /////////////////////////////////////////////////////
        [DisplayName("#"), DataBase(true), ReadOnly(true), Category(category), Description("Identifikacijski broj grada"), PrimaryKey(true)]
        public int IdGradovi { get { return idGradovi; } private set { if (idGradovi != value) { idGradovi = value; OnPropertyValueChanged(); } } }
        /// <summary>
        /// Hidden from the property grid; the numbered values are set through these properties or
        /// their str wrappers.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float Fi_mm_1 { get { return fi_mm_1; }
            // A setter does nothing when the new value equals the stored one. Otherwise it stores
            // the value, raises the change notification and runs an UPDATE for just this column on
            // the main database. Only when _updateTemplate is true does it repeat the UPDATE on
            // the template database and call SetKorisnickaPromjena(true). Every numbered property
            // and Fi_mm_God follows the same pattern.
            set { if (fi_mm_1 != value) { fi_mm_1 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_1"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) {ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); }} } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_2 { get { return fi_mm_2; }
            set { if (fi_mm_2 != value) { fi_mm_2 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_2"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) {ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); }} } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_3 { get { return fi_mm_3; }
            set { if (fi_mm_3 != value) { fi_mm_3 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_3"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) {ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); }} } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_4 { get { return fi_mm_4; }
            set { if (fi_mm_4 != value) { fi_mm_4 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_4"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_5 { get { return fi_mm_5; }
            set { if (fi_mm_5 != value) { fi_mm_5 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_5"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_6 { get { return fi_mm_6; }
            set { if (fi_mm_6 != value) { fi_mm_6 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_6"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_7 { get { return fi_mm_7; }
            set { if (fi_mm_7 != value) { fi_mm_7 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_7"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_8 { get { return fi_mm_8; }
            set { if (fi_mm_8 != value) { fi_mm_8 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_8"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_9 { get { return fi_mm_9; }
            set { if (fi_mm_9 != value) { fi_mm_9 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_9"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_10 { get { return fi_mm_10; }
            set { if (fi_mm_10 != value) { fi_mm_10 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_10"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_11 { get { return fi_mm_11; }
            set { if (fi_mm_11 != value) { fi_mm_11 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_11"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_12 { get { return fi_mm_12; }
            set { if (fi_mm_12 != value) { fi_mm_12 = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_12"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }
        [DataBase(true), Browsable(false)]
        public float Fi_mm_God { get { return fi_mm_God; }
            set { if (fi_mm_God != value) { fi_mm_God = value; OnPropertyValueChanged(); string cmd = ManageDB.CreateSQLUpdate(this, "Fi_mm_God"); ManageDB.ExecuteNonQuery(cmd); if (_updateTemplate) { ManageDB.ExecuteNonQuery(cmd, ManageDB.TemplateDB); ManageDB.SetKorisnickaPromjena(true); } ; } } }

        /// <summary>
        /// Text is shown rounded to whole numbers, e.g. 72.6 appears as "73". Text that fails to
        /// parse leaves the value as it was.
        /// </summary>
        [Browsable(false)]
        public string strFi_mm_1 { get { return String.Format("{0:0}", fi_mm_1); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_1 = temp; } }
        /// <summary>
        /// Writing back the shown text can change the stored value. With 72.6 stored, the getter
        /// returns "73"; setting "73" then stores 73 and issues an UPDATE through Fi_mm_2. Parsing
        /// uses the current culture, so the decimal separator in the text must match it.
        /// </summary>
        [Browsable(false)]
        public string strFi_mm_2 { get { return String.Format("{0:0}", fi_mm_2); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_2 = temp; } }
        [Browsable(false)]
        public string strFi_mm_3 { get { return String.Format("{0:0}", fi_mm_3); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_3 = temp; } }
        [Browsable(false)]
        public string strFi_mm_4 { get { return String.Format("{0:0}", fi_mm_4); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_4 = temp; } }
        [Browsable(false)]
        public string strFi_mm_5 { get { return String.Format("{0:0}", fi_mm_5); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_5 = temp; } }
        [Browsable(false)]
        public string strFi_mm_6 { get { return String.Format("{0:0}", fi_mm_6); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_6 = temp; } }
        [Browsable(false)]
        public string strFi_mm_7 { get { return String.Format("{0:0}", fi_mm_7); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_7 = temp; } }
        [Browsable(false)]
        public string strFi_mm_8 { get { return String.Format("{0:0}", fi_mm_8); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_8 = temp; } }
        [Browsable(false)]
        public string strFi_mm_9 { get { return String.Format("{0:0}", fi_mm_9); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_9 = temp; } }
        [Browsable(false)]
        public string strFi_mm_10 { get { return String.Format("{0:0}", fi_mm_10); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_10 = temp; } }
        [Browsable(false)]
        public string strFi_mm_11 { get { return String.Format("{0:0}", fi_mm_11); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_11 = temp; } }
        [Browsable(false)]
        public string strFi_mm_12 { get { return String.Format("{0:0}", fi_mm_12); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_12 = temp; } }
        [Browsable(false)]
        public string strFi_mm_God { get { return String.Format("{0:0}", fi_mm_God); } set { float temp; if (float.TryParse(value, out temp)) Fi_mm_God = temp; } }

        /////////////////////////////////////////////////////
        [Browsable(false), SlobodnostojeceVisible(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false)]
        public override string ObjectName {
            get {
                return "Relativna vlažnost";
            }
        }

        /// <summary>
        /// Every constructor calls this first, before any database command is built from the
        /// object.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "GradoviRelativnaVlaznost";
        }
        /// <summary>
        /// Shared by all instances and initialised to true. The id and reader constructors set it
        /// to false while they load and back to true when they finish.
        /// </summary>
        private static bool _updateTemplate = true;
    }

    public class GradRelativnaVlaznostCollection : Basics.Collection
    {
        static GradRelativnaVlaznostCollection instance;

        private GradRelativnaVlaznostCollection()
        {
            ChildObject = this;
        }

        public static GradRelativnaVlaznostCollection Instance
        {
            get
            {
                // The first access creates the instance and fills it with every row of the table,
                // one object per row via the reader constructor. Later accesses return the same
                // instance without touching the database.
                if (instance == null)
                {
                    instance = new GradRelativnaVlaznostCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviRelativnaVlaznost");
                    while (dr.Read())
                    {
                        GradRelativnaVlaznost c = new GradRelativnaVlaznost(dr);
                        instance.Add(c);
                    }
                    dr.Close();
                }
                return instance;
            }
            // Used by Dispose to drop the instance, so the next access to Instance reloads
            // everything from the database.
            private set { instance = value; }
        }

        public override void Dispose()
        {
            // Clears only the in-memory entries; no rows are deleted from either database.
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add is overridden to do nothing. Objects join the collection through
        /// Add with an argument, as the Grad constructor and Instance do.
        /// </summary>
        public override void Add()
        {
            return;
        }

        public new GradRelativnaVlaznost this[int index]
        {
            // The as cast yields null instead of throwing when the stored item is not a
            // GradRelativnaVlaznost.
            get { return base[index] as GradRelativnaVlaznost; }
        }

        /// <summary>
        /// These overloads forward to the base lookups and return null when nothing matches or the
        /// result is of another type.
        /// </summary>
        public new GradRelativnaVlaznost Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GradRelativnaVlaznost;
        }

        public new GradRelativnaVlaznost Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradRelativnaVlaznost;
        }
        public new GradRelativnaVlaznost Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradRelativnaVlaznost;
        }

        /// <summary>
        /// Scans the loaded items in order and returns the first whose IdGradovi equals Id, or null
        /// if none does. It reads only memory, so rows added to the table by other means since
        /// loading are not seen.
        /// </summary>
        public GradRelativnaVlaznost Find(int Id)
        {
            foreach (GradRelativnaVlaznost item in this)
            {
                if (item.IdGradovi == Id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
