/*
 * Holds the water vapour pressure values for one city and keeps them in step with a row of
 * GradoviTlakoviVodenePare in both a working database and a template database. The Grad
 * constructor creates that row in both databases and registers the object in
 * GradTlakoviVodenePareCollection. The id and reader constructors load an existing row while the
 * static _updateTemplate flag is off, so loading does not write to the template or flag a user
 * change. After loading, each numeric setter writes its own column to the working database at
 * once, and to the template while the flag is on. The str properties are text views that route
 * through those setters, and Dispose deletes the row from both databases.
 */
using Basics;
using DataBase;
using System;
using System.Data.Common;
using System.ComponentModel;

namespace Proracuni.KlimatskiPodaci
{
    /// <summary>
    /// Water vapour pressures for one city: twelve monthly values (P_mm_1 to P_mm_12) and a yearly
    /// value (P_mm_God). The primary key is IdGradovi.
    /// </summary>
    public class GradTlakoviVodenePare : Logika, IDatabaseObject
    {

        #region fields

        /// <summary>
        /// Used by the Category attribute on IdGradovi, which groups that property under this
        /// heading in a property grid.
        /// </summary>
        public const string category = "Grad - tlakovi vodene pare";
        public const string categoryDesc = "Prikazuje podatke o tlaku vodene pare grada.";

        /// <summary>
        /// Row key, exposed through IdGradovi, which carries the primary key attribute. The Grad
        /// constructor writes this field directly, so no change notification fires there.
        /// </summary>
        int idGradovi;

        /// <summary>
        /// Twelve monthly fields plus the yearly one below. All start at 0 and stay 0 until a row
        /// is loaded or a setter runs.
        /// </summary>
        float p_mm_1;
        float p_mm_2;
        float p_mm_3;
        float p_mm_4;
        float p_mm_5;
        float p_mm_6;
        float p_mm_7;
        float p_mm_8;
        float p_mm_9;
        float p_mm_10;
        float p_mm_11;
        float p_mm_12;
        float p_mm_God;
        #endregion fields

        #region constructors
        /// <summary>
        /// Creates a new record for the city. It inserts the row into the working and template
        /// databases, then adds it to the shared collection.
        /// </summary>
        public GradTlakoviVodenePare(Grad grad)
        {
            // Assigned to the field rather than the property, so no notification or update
            // statement runs. The id must be in place before the insert statement is built from
            // this object.
            idGradovi = grad.Id;

            // Runs before CreateSQLInsert, so the object already carries its table name when the
            // insert is built.
            SetupFields();
            // The collection is fetched before the inserts, but the object joins it only after
            // both inserts finish. If either insert throws, nothing is added.
            GradTlakoviVodenePareCollection collection = GradTlakoviVodenePareCollection.Instance;

            // One statement text serves both databases, so the two rows get identical values.
            // Every pressure field is still 0 at this point, because nothing has set them yet.
            string insert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(insert);
            // Runs after the working-database insert. If this call throws, the working row already
            // exists and has no template counterpart.
            ManageDB.ExecuteNonQuery(insert, ManageDB.TemplateDB, false);

            // Only this constructor adds to the collection. Objects built by the id or reader
            // constructors are not registered here.
            collection.Add(this);
        }

        /// <summary>
        /// Loads the row for one city id with template writes off. When no row exists, the fields
        /// stay at their defaults.
        /// </summary>
        public GradTlakoviVodenePare(int id)
        {
            // Turned off before anything is loaded, so any setter that InitializeObject might
            // reach skips the template write and the user-change flag.
            _updateTemplate = false;
            SetupFields();
            // The id is written into the SQL text between quotes, so an id of 7 gives WHERE
            // IdGradovi = '7'. The using block closes the reader before the flag is turned back
            // on.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviTlakoviVodenePare WHERE IdGradovi = '" + id + "'"))
            {
                // Only the first matching row is read. When there is none, idGradovi stays 0
                // instead of taking the requested id, so the object does not point at that city.
                if (dr.Read())
                    FillObject(dr);
            }

            // Back on once loading ends, so later edits reach the template again.
            _updateTemplate = true;
        }
        /// <summary>
        /// In Edit state each value goes through its setter, which writes to the working database.
        /// In other states InitializeObject fills the object directly.
        /// </summary>
        public GradTlakoviVodenePare(DbDataReader dr)
        {
            // The reader must already sit on a row, because this constructor never calls Read.
            _updateTemplate = false;
            SetupFields();
            // Edit state, worked case: the new object holds only zeros, so a column whose value is
            // 0 triggers no setter write. A column holding 12.4 triggers one working-database
            // update. The flag is off, so the template and the user-change flag stay untouched
            // either way.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Edit)
                LoadData(dr);
            else
                FillObject(dr);    
            // _updateTemplate is static, so turning it off and on here affects every instance.
            _updateTemplate = true;
        }
        #endregion constructors

        #region methods

        /// <summary>
        /// Hands this object and the positioned reader to InitializeObject, which fills the values
        /// without going through LoadData.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Any exception from InitializeObject leaves the object partly filled.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see exactly what InitializeObject raised.
                throw;
            }
        }

        /// <summary>
        /// Deletes the row from both databases. Setting the parameter to null does not clear the
        /// caller's reference.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // The delete is built from the parameter, not from this, and is built separately for
            // each database. Only database rows are removed; nothing here touches
            // GradTlakoviVodenePareCollection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose), ManageDB.TemplateDB, false);
            objectToDispose = null;
            // Forces a full garbage collection on every delete.
            GC.Collect();
        }

        /// <summary>
        /// Every column is parsed from its text form. A null or non-numeric column throws and stops
        /// the rest of the load.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            // IdGradovi is set first, so the update statements built by the later setters can
            // identify the row.
            IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            // float.Parse uses the current culture, as does ToString on the reader value, so the
            // text round-trips under one culture. Each assignment goes through a setter. A row
            // with all thirteen values nonzero therefore issues thirteen separate working-database
            // updates in Edit state.
            P_mm_1 = float.Parse(dr["P_mm_1"].ToString());
            P_mm_2 = float.Parse(dr["P_mm_2"].ToString());
            P_mm_3 = float.Parse(dr["P_mm_3"].ToString());
            P_mm_4 = float.Parse(dr["P_mm_4"].ToString());
            P_mm_5 = float.Parse(dr["P_mm_5"].ToString());
            P_mm_6 = float.Parse(dr["P_mm_6"].ToString());
            P_mm_7 = float.Parse(dr["P_mm_7"].ToString());
            P_mm_8 = float.Parse(dr["P_mm_8"].ToString());
            P_mm_9 = float.Parse(dr["P_mm_9"].ToString());
            P_mm_10 = float.Parse(dr["P_mm_10"].ToString());
            P_mm_11 = float.Parse(dr["P_mm_11"].ToString());
            P_mm_12 = float.Parse(dr["P_mm_12"].ToString());
            P_mm_God = float.Parse(dr["P_mm_God"].ToString());   
        }
        #endregion methods

        #region properties

        /// <summary>
        /// Each of these attributes is set to false, which hides ObjectName from the views they
        /// name; Browsable(false) also keeps it out of a property grid.
        /// </summary>
        [StambeneNestambeneVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        public override string ObjectName
        {
            // A fixed label, the same for every city's record.
            get { return "Tlak vodene pare"; }
        }

        /// <summary>
        /// A property grid shows this key as "#", read-only. The setter is private, so after
        /// construction only LoadData can change it.
        /// </summary>
        [Category(category)]
        [ReadOnly(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj grada")]
        [DataBaseAttribute(true)]
        [PrimaryKeyAttribute(true)]
        public int IdGradovi
        {
            get { return idGradovi; }
            private set
            {
                // Unlike the pressure setters, a key change only raises the notification and
                // writes nothing to either database.
                if (idGradovi != value)
                {
                    idGradovi = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Browsable(false) keeps each raw pressure out of a property grid. The str properties are
        /// also hidden, so neither form shows there.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_1
        {
            get { return p_mm_1; }
            // This setter is the pattern for every pressure property. Nothing happens when the
            // value is unchanged. A change updates the working database, and when _updateTemplate
            // is true it also updates the template and flags a user change.
            set
            {
                // Exact float comparison: 12.5 and 12.500001 count as different and cause a write,
                // while assigning the same value again writes nothing.
                if (p_mm_1 != value)
                {
                    p_mm_1 = value;
                    OnPropertyValueChanged();
                    // The field is assigned before the statement is built from this object. The
                    // column name must match the property, and each setter names its own.
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_1");
                    ManageDB.ExecuteNonQuery(update);
                    // This is false during the id and reader constructors. Loading therefore
                    // updates only the working database, and user edits made afterwards update
                    // both.
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_2
        {
            get { return p_mm_2; }
            set
            {
                if (p_mm_2 != value)
                {
                    p_mm_2 = value;
                    OnPropertyValueChanged();
                    // The same pattern as P_mm_1 with the column "P_mm_2". When copying a setter,
                    // the name passed to CreateSQLUpdate must be changed along with the field, or
                    // the wrong column gets written.
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_2");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_3
        {
            get { return p_mm_3; }
            set
            {
                if (p_mm_3 != value)
                {
                    p_mm_3 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_3");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_4
        {
            get { return p_mm_4; }
            set
            {
                if (p_mm_4 != value)
                {
                    p_mm_4 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_4");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_5
        {
            get { return p_mm_5; }
            set
            {
                if (p_mm_5 != value)
                {
                    p_mm_5 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_5");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_6
        {
            get { return p_mm_6; }
            set
            {
                if (p_mm_6 != value)
                {
                    p_mm_6 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_6");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_7
        {
            get { return p_mm_7; }
            set
            {
                if (p_mm_7 != value)
                {
                    p_mm_7 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_7");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_8
        {
            get { return p_mm_8; }
            set
            {
                if (p_mm_8 != value)
                {
                    p_mm_8 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_8");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_9
        {
            get { return p_mm_9; }
            set
            {
                if (p_mm_9 != value)
                {
                    p_mm_9 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_9");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_10
        {
            get { return p_mm_10; }
            set
            {
                if (p_mm_10 != value)
                {
                    p_mm_10 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_10");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_11
        {
            get { return p_mm_11; }
            set
            {
                if (p_mm_11 != value)
                {
                    p_mm_11 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_11");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_12
        {
            get { return p_mm_12; }
            set
            {
                if (p_mm_12 != value)
                {
                    p_mm_12 = value;
                    OnPropertyValueChanged();
                    // The last monthly column. The twelve monthly setters and P_mm_God differ only
                    // in their field and column name.
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_12");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float P_mm_God
        {
            get { return p_mm_God; }
            // The yearly value is stored on its own. No setter here derives it from the monthly
            // values.
            set
            {
                if (p_mm_God != value)
                {
                    // Changing a monthly value does not touch this field, and setting this one
                    // does not touch the monthly values.
                    p_mm_God = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "P_mm_God");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 1.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_1
        {
            // The display getters round to whole numbers, so 12.6 shows as "13". Editing a shown
            // value and saving it back can therefore change the stored value.
            get
            {
                return string.Format("{0:0}", p_mm_1);
            }

            // Input that cannot be parsed leaves P_mm_1 as it was.
            set
            {
                float temp;
                // float.TryParse uses the current culture. A successful parse goes through P_mm_1,
                // so the same change check and database writes apply. Entering "13" when the
                // stored value is already 13 writes nothing.
                if (float.TryParse(value, out temp)) P_mm_1 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 2.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_2
        {
            get
            {
                return string.Format("{0:0}", p_mm_2);
            }

            set
            {
                float temp;
                // Same as strP_mm_1. Empty or null text fails TryParse and changes nothing.
                if (float.TryParse(value, out temp)) P_mm_2 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 3.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_3
        {
            get
            {
                return string.Format("{0:0}", p_mm_3);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_3 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 4.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_4
        {
            get
            {
                return string.Format("{0:0}", p_mm_4);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_4 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 5.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_5
        {
            get
            {
                return string.Format("{0:0}", p_mm_5);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_5 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 6.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_6
        {
            get
            {
                return string.Format("{0:0}", p_mm_6);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_6 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 7.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_7
        {
            get
            {
                return string.Format("{0:0}", p_mm_7);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_7 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 8.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_8
        {
            get
            {
                return string.Format("{0:0}", p_mm_8);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_8 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 9.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_9
        {
            get
            {
                return string.Format("{0:0}", p_mm_9);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_9 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 10.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_10
        {
            get
            {
                return string.Format("{0:0}", p_mm_10);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_10 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 11.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_11
        {
            get
            {
                return string.Format("{0:0}", p_mm_11);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_11 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za mjesec 12.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_12
        {
            get
            {
                return string.Format("{0:0}", p_mm_12);
            }

            set
            {
                float temp;
                if (float.TryParse(value, out temp)) P_mm_12 = temp;
            }
        }

        /// <summary>
        /// Tlak vodene pare za cijelu godinu.
        /// </summary>
        [Browsable(false)]
        public string strP_mm_God
        {
            get
            {
                // Rounded to a whole number like the monthly values, so a yearly value of 10.5
                // shows as "11" even when the stored value is 10.5.
                return string.Format("{0:0}", p_mm_God);
            }

            set
            {
                float temp;
                // Writes only the yearly column, through P_mm_God. The monthly values stay as they
                // are.
                if (float.TryParse(value, out temp)) P_mm_God = temp;
            }
        }
        #endregion properties

        #region Setup
        private void SetupFields()
        {
            // The int constructor writes this table name into its own query text, so renaming the
            // table means changing both places.
            CorrespondingTable = "GradoviTlakoviVodenePare";
        }
        #endregion Setup
        /// <summary>
        /// Private to this class and separate from the flag in GradStupanjDanGrijanja, but still
        /// shared by every instance of this class.
        /// </summary>
        private static bool _updateTemplate = true;
    }
}
