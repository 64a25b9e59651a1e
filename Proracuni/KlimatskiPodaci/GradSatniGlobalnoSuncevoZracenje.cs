/*
 * Holds one row of hourly global solar radiation, 24 float values H_0 to H_23, for a key made of
 * city id, month id, Beta and orientation, and keeps it in step with a project database and a
 * template database. The Grad/Mjesec constructor creates a new row by inserting it into both
 * databases. Existing rows are loaded either by key through a SELECT or from a reader that is
 * already positioned on a row. Both loading constructors clear the static _updateTemplate flag, so
 * hour setters that run during the load write only to the project database and raise no
 * user-change mark. After loading, each hour change, made through a strH_ text property or a
 * private H_ setter, sends a one-column UPDATE to the project database and then to the template.
 * Dohvati_S_s_k reads one hour by index and can convert it to kWh.
 */
#region Using, Includes

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;

using Basics;
using DataBase;

#endregion Using, Includes

namespace Proracuni.KlimatskiPodaci
{
    /// <summary>
    /// Class to store hourly global solar radiation data for a specific city, month, beta angle and orientation
    /// </summary>
    public class GradSatniGlobalnoSuncevoZracenje : Basics.Logika, Basics.IDatabaseObject
    {
        #region Constants

        /// <summary>
        /// This category groups the key properties in the property grid. The hour values are hidden
        /// from it.
        /// </summary>
        public const string category = "Sunčevo zračenje (satni)";
        /// <summary>
        /// Paired with category as the descriptive text for the same group. Because it is const,
        /// its value is compiled into any caller that reads it.
        /// </summary>
        public const string categoryDesc = "Prikazuje satne podatke o globalnog sunčevog zračenju grada";

        #endregion Constants

        #region Private Fields
        
        // Primary key
        private int idGradovi;
        /// <summary>
        /// With idGradovi, these fields make up the four-part key, and the id constructor matches
        /// all four in its WHERE clause. The Grad/Mjesec constructor writes them straight to the
        /// fields, so it bypasses the setters and their change notification.
        /// </summary>
        private int idMjeseci;
        private int beta;
        private string orijentacija;

        /// <summary>
        /// One value per hour: h_0 is index 0 and h_23 is index 23 in Dohvati_S_s_k, and each backs
        /// one column from H_0 to H_23. They hold MJ, since the kWh path converts from MJ. They
        /// stay 0 until a load or a setter changes them.
        /// </summary>
        private float h_0;
        private float h_1;
        private float h_2;
        private float h_3;
        private float h_4;
        private float h_5;
        private float h_6;
        private float h_7;
        private float h_8;
        private float h_9;
        private float h_10;
        private float h_11;
        private float h_12;
        private float h_13;
        private float h_14;
        private float h_15;
        private float h_16;
        private float h_17;
        private float h_18;
        private float h_19;
        private float h_20;
        private float h_21;
        private float h_22;
        private float h_23;

        /// <summary>
        /// This flag is static, so it is shared by every instance. While any loading constructor
        /// runs, hour setters on all objects of this class skip the template database and the
        /// user-change mark.
        /// </summary>
        private static bool _updateTemplate = true;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Class to store hourly global solar radiation data for a specific month, city, beta angle and orientation
        /// </summary>
        public GradSatniGlobalnoSuncevoZracenje(Grad grad, Mjesec mjesec, int beta, string orijentacija)
        {
            // The table name is set before the insert is built, because the SQL is generated from
            // this object.
            SetupFields();

            // prepare for insertion in database
            idGradovi = grad.Id;
            // grad and mjesec must not be null. A null grad throws before anything is assigned,
            // and a null mjesec throws after idGradovi is already set. In both cases no SQL is
            // sent.
            idMjeseci = mjesec.Id;
            // The this. prefix is needed because the parameters beta and orijentacija hide the
            // fields with the same names. Without it, the assignments would go to the parameters
            // and the key would stay 0 and null.
            this.beta = beta;
            // This constructor leaves _updateTemplate as it is. Later hour changes on the new
            // object are therefore mirrored to the template and mark a user change, unless a load
            // is running at that moment.
            this.orijentacija = orijentacija;

            // save changes to real db
            string sqlCommand = ManageDB.CreateSQLInsert(this);
            // The insert is built while all 24 hour fields still hold 0. The project database runs
            // first, and if that call throws, the constructor stops before the template statement
            // is sent.
            ManageDB.ExecuteNonQuery(sqlCommand);

            // save changes to template db
            ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
        }

        /// <summary>
        /// Class to store hourly global solar radiation data for a specific month, city, beta angle and orientation
        /// </summary>
        public GradSatniGlobalnoSuncevoZracenje(int idGrada, int idMjeseca, int beta, string orijentacija)
        {
            // Loaded values must not be mirrored to the template or counted as user edits, so the
            // flag is cleared before the row is read and set back afterwards.
            _updateTemplate = false;
            // SetupFields runs here even though the SELECT below names the table itself, so hour
            // setters called during or after the load generate SQL for this class's table.
            SetupFields();

            // one, unique entry must be returned.
            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_GlobalnoSuncevoZracenje WHERE IdGradovi = '" + idGrada + "' AND IdMjeseci= '" + idMjeseca + "' AND Beta= '" + beta + "' AND Orijentacija= '" + (orijentacija ?? string.Empty).Replace("'", "''") + "'");
            // If no row matches, nothing is filled. The object then keeps default keys of 0, a
            // null orientation and all hours at 0.
            if (reader.Read()) { FillObject(reader); }
            // Only the first matching row is used, and any further rows are left unread. If the
            // query, Read or FillObject throws, neither Close nor the reset below runs, so
            // _updateTemplate stays false for every instance until a later load finishes.
            reader.Close();
            // Once this load is done, template mirroring and the user-change mark come back for
            // every instance of the class, not just this one.
            _updateTemplate = true;
        }

        /// <summary>
        /// Class to store hourly global solar radiation data for a specific month, city, beta angle and orientation
        /// </summary>
        public GradSatniGlobalnoSuncevoZracenje(DbDataReader dr)
        {
            // The same rule applies as for the id constructor: values read here are written only
            // to the project database, never to the template.
            _updateTemplate = false; 
            // The caller keeps ownership of the reader. This constructor neither advances it nor
            // closes it, so the reader must already be positioned on the row to load.
            SetupFields();

            // In the template editor the columns are parsed one by one by name. In every other
            // state the shared InitializeObject mapping fills the object.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.TemplateEditor)
            {
                // while in application state TemplateEditor load as many properties as possible
                LoadData(dr);
            }
            else
            {
                // FillObject passes the reader to InitializeObject, the same path the id
                // constructor uses, so both constructors fill objects the same way outside the
                // template editor.
                FillObject(dr);
            }
            // If LoadData or FillObject throws, this reset is not reached and the flag stays false
            // for all instances.
            _updateTemplate = true; 
        }

        /// <summary>
        /// Any exception from InitializeObject passes through unchanged to the constructor that
        /// called FillObject.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try { InitializeObject(this, dr); }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// This deletes the row of the given object from the project database only. The template
        /// database keeps its copy.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            // dispose from db
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        /// <summary>
        /// LoadData is public, so it can also be called on an existing object outside the
        /// constructors. The flag is then true, and every hour that differs is also written to the
        /// template database and sets the user-change mark. The keys are assigned first, before any
        /// hour setter builds an UPDATE from this object.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            // Each assignment goes through the property setter. For an hour column, a value that
            // differs from the current field issues an UPDATE on the project database even while
            // loading. The template database is skipped only because the flag is cleared.
            IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            // IdGradovi has a private setter, which LoadData can reach because it is in the same
            // class. int.Parse on the column text throws on empty or non-integer text, so a DBNull
            // key, whose ToString is empty, stops the load before any hour is read.
            IdMjeseci = int.Parse(dr["IdMjeseci"].ToString());
            Beta = int.Parse(dr["Beta"].ToString());
            // A DBNull orientation becomes an empty string through ToString, so it loads as ""
            // rather than null.
            Orijentacija = dr["Orijentacija"].ToString();

            // float.Parse uses the current culture and throws on text it cannot read, so a
            // malformed or null column stops the load at that column.
            H_0 = float.Parse(dr["H_0"].ToString());
            // Columns are looked up by name, so their order in the reader does not matter. Hours
            // are read from H_0 to H_23 in turn. If one fails to parse, the hours before it are
            // already set and, where they changed, already written to the project database.
            H_1 = float.Parse(dr["H_1"].ToString());
            H_2 = float.Parse(dr["H_2"].ToString());
            H_3 = float.Parse(dr["H_3"].ToString());
            H_4 = float.Parse(dr["H_4"].ToString());
            H_5 = float.Parse(dr["H_5"].ToString());
            H_6 = float.Parse(dr["H_6"].ToString());
            H_7 = float.Parse(dr["H_7"].ToString());
            H_8 = float.Parse(dr["H_8"].ToString());
            H_9 = float.Parse(dr["H_9"].ToString());
            H_10 = float.Parse(dr["H_10"].ToString());
            H_11 = float.Parse(dr["H_11"].ToString());
            H_12 = float.Parse(dr["H_12"].ToString());
            H_13 = float.Parse(dr["H_13"].ToString());
            H_14 = float.Parse(dr["H_14"].ToString());
            H_15 = float.Parse(dr["H_15"].ToString());
            H_16 = float.Parse(dr["H_16"].ToString());
            H_17 = float.Parse(dr["H_17"].ToString());
            H_18 = float.Parse(dr["H_18"].ToString());
            H_19 = float.Parse(dr["H_19"].ToString());
            H_20 = float.Parse(dr["H_20"].ToString());
            H_21 = float.Parse(dr["H_21"].ToString());
            H_22 = float.Parse(dr["H_22"].ToString());
            // After this line the object matches the row. The keys set above are not written back,
            // because the key setters send no SQL.
            H_23 = float.Parse(dr["H_23"].ToString());
        }

        #endregion Constructors

        #region Public override Methods / Properties

        /// <summary>
        /// ObjectName is hidden in every project type and in the grid.
        /// </summary>
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            // The getter returns the same fixed text for every instance, whatever its key or
            // values.
            get { return "Globalno sunčevo zračenje (satni podaci)"; }
        }

        #endregion Public override Methods / Properties

        #region Shared Properties

        // Primary key
        [PrimaryKey(true)]
        [DataBase(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj grada")]
        [Category(category)]
        [ReadOnly(true)]
        public int IdGradovi
        {
            get { return idGradovi; }
            // The setter is private, so code outside this class can set the city id only through a
            // constructor. Inside the class, LoadData assigns it.
            private set
            {
                // The equality guard means that assigning the current value raises no change
                // notification. This applies to every key and hour setter.
                if (idGradovi != value)
                {
                    idGradovi = value;
                    // The key setters only raise a notification and issue no SQL, so changing a
                    // key in memory leaves the stored row's key as it was.
                    OnPropertyValueChanged();
                }
            }
        }

        // Primary key
        [DataBase(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj mjeseca")]
        [Category(category)]
        [ReadOnly(true)]
        public int IdMjeseci
        {
            get { return idMjeseci; }
            // This setter is public, unlike the one for IdGradovi, but it also changes only the
            // in-memory value and writes nothing to either database.
            set
            {
                if (idMjeseci != value)
                {
                    idMjeseci = value;
                    OnPropertyValueChanged();
                }
            }
        }

		// Primary key
        [Description("Nagib plohe")]
        [DataBase(true)]
        [PrimaryKey(true)]
        [DisplayName("Beta")]        
        [Category(category)]
        [ReadOnly(true)]
		public int Beta
		 {
			get { return beta; }
            set
            {
                if (beta != value)
                {
                    beta = value;
                    OnPropertyValueChanged();
                }
            } 
		} 		

        // Primary key
        [DataBase(true)]
        [PrimaryKey(true)]
        [DisplayName("Orijentacija")]
        [Description("Promatrana orijentacija")]
        [Category(category)] 
        [ReadOnly(true)]
		public string Orijentacija
		 {
			get { return orijentacija; }
            set
            {
                // String != compares contents, so assigning an equal string from a different
                // instance raises nothing. Null and "" count as different, so switching between
                // them does raise a notification.
                if (orijentacija != value)
                {
                    orijentacija = value;
                    OnPropertyValueChanged();
                }
            } 
		} 

        [Browsable(false)]
        [DataBase(true)]
        public float H_0
        {
            // The setter is private. Within this class, only LoadData and the strH_0 setter assign
            // H_0.
            private set
            {
                // Only a real change is persisted. The new value is written to the project
                // database first. Then, unless a load is in progress, the same UPDATE is sent to
                // the template database and the project is marked as changed by the user. All 24
                // hour setters follow this order.
                if (h_0 != value)
                {
                    h_0 = value;
                    // The field and the notification change before any SQL runs. If a later
                    // ExecuteNonQuery throws, the object keeps the new value while one or both
                    // databases keep the old one, and the template write and mark are skipped.
                    OnPropertyValueChanged();
                    // The update names just this column, so each hour change is a separate
                    // statement against each database.
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_0");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    // The static flag is read at the moment of the change, not when the object was
                    // built. The same object therefore writes to the template after a load but not
                    // during one.
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_0; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_1
        {
            private set
            {
                // The guard uses float inequality. Assigning -0 while 0 is stored counts as no
                // change. A NaN value always differs, even from a stored NaN, so each NaN
                // assignment notifies and writes again.
                if (h_1 != value)
                {
                    h_1 = value;
                    OnPropertyValueChanged();
                    // The column name is a literal that matches this property, so renaming H_1
                    // also means changing this string.
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_1");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        // The mark is set once for each changed hour, so editing several hours
                        // sets it several times with the same value.
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_1; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_2
        {
            private set
            {
                if (h_2 != value)
                {
                    h_2 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_2");
                    // Each changed hour costs its own statement. For example, a LoadData call in
                    // which all 24 hours differ runs 24 UPDATEs on the project database, or 48
                    // statements in total when the flag is true.
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_2; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_3
        {
            private set
            {
                if (h_3 != value)
                {
                    h_3 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_3");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_3; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_4
        {
            private set
            {
                if (h_4 != value)
                {
                    h_4 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_4");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_4; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_5
        {
            private set
            {
                if (h_5 != value)
                {
                    h_5 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_5");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_5; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_6
        {
            private set
            {
                if (h_6 != value)
                {
                    h_6 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_6");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_6; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_7
        {
            private set
            {
                if (h_7 != value)
                {
                    h_7 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_7");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_7; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_8
        {
            private set
            {
                if (h_8 != value)
                {
                    h_8 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_8");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_8; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_9
        {
            private set
            {
                if (h_9 != value)
                {
                    h_9 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_9");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_9; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_10
        {
            private set
            {
                if (h_10 != value)
                {
                    h_10 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_10");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_10; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_11
        {
            private set
            {
                if (h_11 != value)
                {
                    h_11 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_11");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_11; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_12
        {
            private set
            {
                if (h_12 != value)
                {
                    h_12 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_12");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_12; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_13
        {
            private set
            {
                if (h_13 != value)
                {
                    h_13 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_13");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_13; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_14
        {
            private set
            {
                if (h_14 != value)
                {
                    h_14 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_14");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_14; }
        }
         
        [DataBase(true)]
        [Browsable(false)]
        public float H_15
        {
            private set
            {
                if (h_15 != value)
                {
                    h_15 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_15");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_15; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_16
        {
            private set
            {
                if (h_16 != value)
                {
                    h_16 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_16");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_16; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_17
        {
            private set
            {
                if (h_17 != value)
                {
                    h_17 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_17");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_17; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_18
        {
            private set
            {
                if (h_18 != value)
                {
                    h_18 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_18");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_18; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_19
        {
            private set
            {
                if (h_19 != value)
                {
                    h_19 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_19");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_19; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_20
        {
            private set
            {
                if (h_20 != value)
                {
                    h_20 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_20");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_20; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_21
        {
            private set
            {
                if (h_21 != value)
                {
                    h_21 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_21");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_21; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float H_22
        {
            private set
            {
                if (h_22 != value)
                {
                    h_22 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_22");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_22; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float H_23
        {
            private set
            {
                if (h_23 != value)
                {
                    h_23 = value;
                    OnPropertyValueChanged();
                    string sqlCommand = ManageDB.CreateSQLUpdate(this, "H_23");
                    ManageDB.ExecuteNonQuery(sqlCommand);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
            get { return h_23; }
        }

        [Browsable(false)]
        public string strH_0
        {
            // Text that cannot be parsed leaves the value as it was.
            set
            {
                float parsed;
                // float.TryParse uses the current culture and accepts thousands separators. In a
                // culture with a comma as decimal separator and a dot as group separator, "12,5"
                // gives 12.5 but "12.5" gives 125. Null and empty strings fail to parse, just like
                // other unreadable text.
                if (float.TryParse(value, out parsed)) H_0 = parsed;
            }
            // The value is shown with one decimal, rounded, using the current culture's separator.
            // For example, 123.46 displays as "123.5" and 0 displays as "0.0".
            get { return string.Format("{0:0.0}", h_0); }
        }

        [Browsable(false)]
        public string strH_1
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_1 = parsed;
            }
            // Reading this text and writing it back is not neutral. With h_1 at 12.34, the getter
            // gives "12.3", and setting that text stores 12.3, which differs and so sends an
            // UPDATE.
            get { return string.Format("{0:0.0}", h_1); }
        }

        [Browsable(false)]
        public string strH_2
        {
            set
            {
                float parsed;
                // The parsed value goes through the private H_2 setter, so a text edit gets the
                // same change guard, UPDATEs and user-change mark as any other hour write.
                if (float.TryParse(value, out parsed)) H_2 = parsed;
            }
            get { return string.Format("{0:0.0}", h_2); }
        }

        [Browsable(false)]
        public string strH_3
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_3 = parsed;
            }
            // The format has no group separator, so 1234.5 shows as "1234.5" and parses back in
            // the same culture without any thousands handling coming into play.
            get { return string.Format("{0:0.0}", h_3); }
        }

        [Browsable(false)]
        public string strH_4
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_4 = parsed;
            }
            get { return string.Format("{0:0.0}", h_4); }
        }

        [Browsable(false)]
        public string strH_5
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_5 = parsed;
            }
            get { return string.Format("{0:0.0}", h_5); }
        }

        [Browsable(false)]
        public string strH_6
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_6 = parsed;
            }
            get { return string.Format("{0:0.0}", h_6); }
        }

        [Browsable(false)]
        public string strH_7
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_7 = parsed;
            }
            get { return string.Format("{0:0.0}", h_7); }
        }

        [Browsable(false)]
        public string strH_8
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_8 = parsed;
            }
            get { return string.Format("{0:0.0}", h_8); }
        }

        [Browsable(false)]
        public string strH_9
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_9 = parsed;
            }
            get { return string.Format("{0:0.0}", h_9); }
        }

        [Browsable(false)]
        public string strH_10
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_10 = parsed;
            }
            get { return string.Format("{0:0.0}", h_10); }
        }

        [Browsable(false)]
        public string strH_11
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_11 = parsed;
            }
            get { return string.Format("{0:0.0}", h_11); }
        }

        [Browsable(false)]
        public string strH_12
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_12 = parsed;
            }
            get { return string.Format("{0:0.0}", h_12); }
        }

        [Browsable(false)]
        public string strH_13
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_13 = parsed;
            }
            get { return string.Format("{0:0.0}", h_13); }
        }

        [Browsable(false)]
        public string strH_14
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_14 = parsed;
            }
            get { return string.Format("{0:0.0}", h_14); }
        }

        [Browsable(false)]
        public string strH_15
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_15 = parsed;
            }
            get { return string.Format("{0:0.0}", h_15); }
        }

        [Browsable(false)]
        public string strH_16
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_16 = parsed;
            }
            get { return string.Format("{0:0.0}", h_16); }
        }

        [Browsable(false)]
        public string strH_17
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_17 = parsed;
            }
            get { return string.Format("{0:0.0}", h_17); }
        }

        [Browsable(false)]
        public string strH_18
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_18 = parsed;
            }
            get { return string.Format("{0:0.0}", h_18); }
        }

        [Browsable(false)]
        public string strH_19
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_19 = parsed;
            }
            get { return string.Format("{0:0.0}", h_19); }
        }

        [Browsable(false)]
        public string strH_20
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_20 = parsed;
            }
            get { return string.Format("{0:0.0}", h_20); }
        }

        [Browsable(false)]
        public string strH_21
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_21 = parsed;
            }
            get { return string.Format("{0:0.0}", h_21); }
        }

        [Browsable(false)]
        public string strH_22
        {
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) H_22 = parsed;
            }
            get { return string.Format("{0:0.0}", h_22); }
        }

        [Browsable(false)]
        public string strH_23
        {
            set
            {
                float parsed;
                // TryParse here also accepts surrounding spaces, a leading sign and an exponent.
                // For example, " 1e2 " stores 100 and "-5" stores a negative value, because there
                // is no range check.
                if (float.TryParse(value, out parsed)) H_23 = parsed;
            }
            get { return string.Format("{0:0.0}", h_23); }
        }

        #endregion Shared Properties

        #region Private methods

        private void SetupFields()
        {
            // Every constructor calls this first, so all generated SQL targets this table.
            this.CorrespondingTable = "GradoviSatni_GlobalnoSuncevoZracenje";
        }

        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Returns the value for hour indexSata, from 0 to 23, in MJ or kWh. The switch reads
        /// through the H_ getters, which have no side effects, so this call never touches a
        /// database. Example: indexSata 13 returns H_13, and with Jedinica.kWh it returns
        /// ConvertFrom_MJ_To_kWh(H_13).
        /// </summary>
        public float Dohvati_S_s_k(int indexSata, Jedinica mjernaJedinica)
        {
            // Starting at 0 also covers the default branch. For indices 0 to 23 this value is
            // overwritten.
            float s_s_k = 0f;
            // The index maps straight to the property with no offset: index 0 selects H_0 and
            // index 23 selects H_23.
            switch (indexSata)
            {
                case 0:
                    s_s_k = H_0;
                    break;
                case 1:
                    s_s_k = H_1;
                    break;
                case 2:
                    s_s_k = H_2;
                    break;
                case 3:
                    s_s_k = H_3;
                    break;
                case 4:
                    s_s_k = H_4;
                    break;
                case 5:
                    s_s_k = H_5;
                    break;
                case 6:
                    s_s_k = H_6;
                    break;
                case 7:
                    s_s_k = H_7;
                    break;
                case 8:
                    s_s_k = H_8;
                    break;
                case 9:
                    s_s_k = H_9;
                    break;
                case 10:
                    s_s_k = H_10;
                    break;
                case 11:
                    s_s_k = H_11;
                    break;
                case 12:
                    s_s_k = H_12;
                    break;
                case 13:
                    s_s_k = H_13;
                    break;
                case 14:
                    s_s_k = H_14;
                    break;
                case 15:
                    s_s_k = H_15;
                    break;
                case 16:
                    s_s_k = H_16;
                    break;
                case 17:
                    s_s_k = H_17;
                    break;
                case 18:
                    s_s_k = H_18;
                    break;
                case 19:
                    s_s_k = H_19;
                    break;
                case 20:
                    s_s_k = H_20;
                    break;
                case 21:
                    s_s_k = H_21;
                    break;
                case 22:
                    s_s_k = H_22;
                    break;
                case 23:
                    s_s_k = H_23;
                    break;
                // Any index outside 0 to 23, such as -1 or 24, yields 0 here without an exception.
                // With Jedinica.kWh, that 0 still goes through the conversion below.
                default: s_s_k = 0f; 
                    break;
            }

            // Only Jedinica.kWh triggers a conversion, from the stored MJ through
            // SharedGlobals.ConvertFrom_MJ_To_kWh. Every other unit returns the stored value
            // unchanged.
            if (mjernaJedinica == Jedinica.kWh)
            {
                s_s_k = SharedGlobals.ConvertFrom_MJ_To_kWh(s_s_k);
            }

            return s_s_k;
        }

        #endregion Public methods
    }
}
