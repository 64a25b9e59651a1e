/*
 * Holds the 24 hourly outdoor temperatures of one city in one month. Each value is backed by one
 * row of GradoviSatni_Temperature, and every change is written to that row at once. Construction
 * takes one of three paths: inserting a fresh zero row into both databases, querying the row by
 * city and month ids, or reading a row from a reader the caller has already positioned. The two
 * loading paths clear a static flag shared by all instances, so values arriving through the Theta
 * setters reach only the project database. LoadData passes each column through its setter, copies
 * the values into the temperature array and derives the mean from that array. The strTheta text
 * properties format values for display and feed parsed input back through the same setters.
 */
#region

using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

#endregion

namespace Proracuni.KlimatskiPodaci
{
    /// <summary>
    /// One city's hourly outdoor temperatures for one month, keyed by city and month. Each of the
    /// 24 Theta values maps to a column in GradoviSatni_Temperature. Changing a value through its
    /// setter writes it to the project database at once and, outside of loading, also to the
    /// template database.
    /// </summary>
    public class GradSatniTemperature : Logika, IDatabaseObject
    {
        #region Public Fields

        /// <summary>
        /// Used as the Category attribute of IdGradovi and IdMjeseci, so both keys appear under one
        /// heading wherever a property grid shows them.
        /// </summary>
        public const string category = "Temperature (satne)";
        public const string categoryDesc = "Prikazuje podatke o satnim temperaturama grada";

        #endregion

        #region Private Fields

        /// <summary>
        /// Together with idMjeseci, this holds the key that the update and delete helpers use. Both
        /// stay 0 until a constructor or LoadData assigns them.
        /// </summary>
        private int idGradovi;
        private int idMjeseci;
        /// <summary>
        /// Field theta_n backs property Theta_n, column Theta_n and slot n of the temperature
        /// array. All 24 start at 0, which is the value each setter compares against on a first
        /// load.
        /// </summary>
        private float theta_0;
        private float theta_1;
        private float theta_2;
        private float theta_3;
        private float theta_4;
        private float theta_5;
        private float theta_6;
        private float theta_7;
        private float theta_8;
        private float theta_9;
        private float theta_10;
        private float theta_11;
        private float theta_12;
        private float theta_13;
        private float theta_14;
        private float theta_15;
        private float theta_16;
        private float theta_17;
        private float theta_18;
        private float theta_19;
        private float theta_20;
        private float theta_21;
        private float theta_22;
        private float theta_23;
        /// <summary>
        /// Set by LoadData from the array and by the public Theta_e_m setter. After the inserting
        /// constructor it stays 0 until one of those runs.
        /// </summary>
        private float theta_e_m;
        /// <summary>
        /// Allocated once with length 24 and never replaced. Izracunaj_Theta_e_m sums exactly 24
        /// slots, so the array length and that loop bound must stay in step.
        /// </summary>
        private float[] temperature = new float[24];

        /// <summary>
        /// This flag is static, so it is shared by every instance. While any loading constructor
        /// runs, Theta setters on all instances skip the template write and the user-change flag.
        /// They still write to the project database.
        /// </summary>
        private static bool _updateTemplate = true;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Creates a new row for this city and month in both the project database and the template
        /// database. All 24 hourly values start at 0 and the mean starts at 0.
        /// </summary>
        public GradSatniTemperature(Grad grad, Mjesec mjesec)
        {
            // CorrespondingTable must be set before CreateSQLInsert, because the insert is built
            // against that table.
            SetupFields();
            // grad and mjesec must not be null, because their Id values are read here. Those two
            // ids become the key of the inserted row.
            this.idGradovi = grad.Id;
            this.idMjeseci = mjesec.Id;
            // The same command object is run against both databases, so both get the same insert.
            var sqlCommand = ManageDB.CreateSQLInsert(this);
            // The project insert runs first. If it throws, the template insert below is never
            // attempted.
            ManageDB.ExecuteNonQuery(sqlCommand);
            // This constructor calls no Theta setter and does not call SetKorisnickaPromjena, so
            // this class does not flag creating a row as a user change.
            ManageDB.ExecuteNonQuery(sqlCommand, ManageDB.TemplateDB, false);
        }

        /// <summary>
        /// Reads an existing row for this city and month. If no row matches, every value stays at 0
        /// and nothing is written.
        /// </summary>
        public GradSatniTemperature(int idGrada, int idMjeseca)
        {
            // Loading goes through the Theta setters. Clearing the flag keeps the load from
            // counting as a user change and from being copied into the template database.
            _updateTemplate = false;
            // SetupFields runs after the flag is cleared but before any setter fires, so
            // CreateSQLUpdate inside the setters already knows the table.
            SetupFields();
            // Both integer ids are concatenated into the SQL as quoted text. For idGrada 5 and
            // idMjeseca 3, the condition reads IdGradovi = '5' AND IdMjeseci= '3'.
            var dr = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_Temperature WHERE IdGradovi = '" + idGrada + "' AND IdMjeseci= '" + idMjeseca +
                                            "'");
            // Only the first matching row is used.
            if (dr.Read())
                this.LoadData(dr);
            // Reached on both the found and the not-found path. LoadData must finish reading its
            // columns before this point, because a reader cannot be read once it is closed.
            dr.Close();
            // Restored only when the read completes normally.
            _updateTemplate = true;
        }

        /// <summary>
        /// Builds the object from a reader that is already positioned on a row.
        /// </summary>
        public GradSatniTemperature(DbDataReader dr)
        {
            // Cleared before either load path, so any Theta setter reached while this constructor
            // runs skips the template write and the user-change flag.
            _updateTemplate = false;
            SetupFields();
            // In normal use, LoadData reads the values explicitly and fills Temperature and
            // Theta_e_m. In any other application state, InitializeObject fills the properties
            // instead, and this class does not fill Temperature or compute the mean on that path.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.NORMAL_USE)
                this.LoadData(dr);
            else this.FillObject(dr);
            // From here on, Theta changes on any instance again reach the template database and
            // mark a user change.
            _updateTemplate = true;
        }

        /// <summary>
        /// Any exception from InitializeObject is rethrown unchanged, with its stack trace kept.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Receives this instance and the reader's current row. This method does not call
                // Read, so the caller's positioning decides which row is used.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Deletes the row for the given object from the project database only. The template
        /// database row is left as it is.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // CreateSQLDelete is given the object passed in, which is not necessarily this
            // instance, so the key values of that object select the row that is deleted.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            // This clears only the parameter. The caller's reference still points to the same
            // object, and its in-memory values are unchanged.
            objectToDispose = null;
            // GC.Collect with no arguments forces a blocking collection of all generations, and it
            // does so on every call to this method.
            GC.Collect();
        }

        /// <summary>
        /// Reads the key columns and all 24 hourly columns from the current reader row. It then
        /// copies the hourly values into Temperature and recomputes the mean. Both copying steps
        /// must follow the parsing, because the mean is computed from the array, not from the
        /// fields.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            // Values are parsed from their text form with the current culture. A null or
            // unparseable column makes the parse throw, and the load stops partway through.
            IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            // Both key fields are assigned before any Theta value, because each Theta setter
            // builds its UPDATE from this object's key. With the opposite order, updates during a
            // load on a fresh object would be built with key 0, 0.
            IdMjeseci = int.Parse(dr["IdMjeseci"].ToString());
            // Each Theta setter issues an UPDATE only when the new value differs from the current
            // field. On a fresh object the field is 0, so a stored 0 causes no write.
            Theta_0 = float.Parse(dr["Theta_0"].ToString());
            // On a fresh object, a nonzero stored value differs from the field's 0, so it produces
            // an UPDATE to the project row. For example, a stored Theta_1 of 2.5 makes the setter
            // write 2.5 back to the row it was just read from.
            Theta_1 = float.Parse(dr["Theta_1"].ToString());
            Theta_2 = float.Parse(dr["Theta_2"].ToString());
            Theta_3 = float.Parse(dr["Theta_3"].ToString());
            Theta_4 = float.Parse(dr["Theta_4"].ToString());
            Theta_5 = float.Parse(dr["Theta_5"].ToString());
            Theta_6 = float.Parse(dr["Theta_6"].ToString());
            Theta_7 = float.Parse(dr["Theta_7"].ToString());
            Theta_8 = float.Parse(dr["Theta_8"].ToString());
            Theta_9 = float.Parse(dr["Theta_9"].ToString());
            Theta_10 = float.Parse(dr["Theta_10"].ToString());
            Theta_11 = float.Parse(dr["Theta_11"].ToString());
            Theta_12 = float.Parse(dr["Theta_12"].ToString());
            Theta_13 = float.Parse(dr["Theta_13"].ToString());
            Theta_14 = float.Parse(dr["Theta_14"].ToString());
            Theta_15 = float.Parse(dr["Theta_15"].ToString());
            Theta_16 = float.Parse(dr["Theta_16"].ToString());
            Theta_17 = float.Parse(dr["Theta_17"].ToString());
            Theta_18 = float.Parse(dr["Theta_18"].ToString());
            Theta_19 = float.Parse(dr["Theta_19"].ToString());
            Theta_20 = float.Parse(dr["Theta_20"].ToString());
            Theta_21 = float.Parse(dr["Theta_21"].ToString());
            Theta_22 = float.Parse(dr["Theta_22"].ToString());
            Theta_23 = float.Parse(dr["Theta_23"].ToString());
            // The array holds a copy of the values at load time. Later edits through strTheta_n or
            // Theta_n do not change it.
            temperature[0] = Theta_0;
            // Slot n receives Theta_n, so the array runs in hour order from 0 to 23. The copies
            // read the properties only after all 24 setters have run.
            temperature[1] = Theta_1;
            temperature[2] = Theta_2;
            temperature[3] = Theta_3;
            temperature[4] = Theta_4;
            temperature[5] = Theta_5;
            temperature[6] = Theta_6;
            temperature[7] = Theta_7;
            temperature[8] = Theta_8;
            temperature[9] = Theta_9;
            temperature[10] = Theta_10;
            temperature[11] = Theta_11;
            temperature[12] = Theta_12;
            temperature[13] = Theta_13;
            temperature[14] = Theta_14;
            temperature[15] = Theta_15;
            temperature[16] = Theta_16;
            temperature[17] = Theta_17;
            temperature[18] = Theta_18;
            temperature[19] = Theta_19;
            temperature[20] = Theta_20;
            temperature[21] = Theta_21;
            temperature[22] = Theta_22;
            // Slot 23 is filled last. The mean below reads all 24 slots, so on a fresh object any
            // slot left unassigned would count as 0.
            temperature[23] = Theta_23;
            // The mean is held only in memory. It has no DataBase attribute, so it is never saved.
            Theta_e_m = Izracunaj_Theta_e_m();

        }
       

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the same fixed text for every instance, with no city or month in it.
        /// Browsable(false) keeps it out of property grids, and the other attributes here are all
        /// set to false as well.
        /// </summary>
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Satne temperature"; }
        }

        /// <summary>
        /// IdGradovi and IdMjeseci together form the primary key that CreateSQLUpdate and
        /// CreateSQLDelete use to find the row.
        /// </summary>
        [ReadOnly(true)]
        [Category(category)]
        [Description("Identifikacijski broj grada")]
        [DisplayName("#")]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int IdGradovi
        {
            get { return idGradovi; }
            // Private, so the city can only change while loading.
            private set
            {
                // An unchanged id skips both the assignment and OnPropertyValueChanged. Unlike the
                // Theta setters, a changed id issues no database command of its own.
                if (idGradovi != value)
                {
                    idGradovi = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// ReadOnly(true) only blocks editing in a property grid. Code can still call the public
        /// setter below, which IdGradovi does not allow.
        /// </summary>
        [ReadOnly(true)]
        [Category(category)]
        [Description("Identifikacijski broj mjeseca")]
        [DisplayName("#")]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int IdMjeseci
        {
            get { return idMjeseci; }
            // Unlike IdGradovi, this setter is public. Changing it re-targets later updates to
            // another month's row.
            set
            {
                // Changing the month writes nothing to either database, so the stored row keeps
                // its old key.
                if (idMjeseci != value)
                {
                    idMjeseci = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public float[] Temperature
        {
            get
            {
                
                // Returns the field itself, not a copy. Values written into the returned array
                // persist in this object but reach neither the Theta fields nor any database.
                return temperature;
            }
        }

        /// <summary>
        /// DataBase(true) appears only on the two keys and on Theta_0 through Theta_23. Theta_e_m,
        /// Temperature and the strTheta_n properties lack it.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float Theta_0
        {
            get { return theta_0; }
            // Floats are compared exactly, so any change, however small, triggers a database
            // write. The same pattern repeats for Theta_1 through Theta_23.
            private set
            {
                if (theta_0 != value)
                {
                    // The field takes the new value before CreateSQLUpdate receives this object,
                    // so the object handed over already carries that value.
                    theta_0 = value;
                    OnPropertyValueChanged();
                    // The column name passed here must match the property name, because it names
                    // the column that gets updated.
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_0");
                    // If this project write throws, the field keeps its new value, and the
                    // template write and user-change flag below are skipped.
                    ManageDB.ExecuteNonQuery(command);
                    // Only changes made outside of loading count as user edits. Those go to the
                    // template database too and mark the project as changed by the user.
                    if (_updateTemplate)
                    {
                        // The command object that just ran against the project database is run
                        // again against the template database, so both rows get the same column
                        // update.
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        // Every call in this class passes true. Nothing here sets the user-change
                        // flag back to false.
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// Theta_1 through Theta_23 differ from Theta_0 only in the field name and the column
        /// literal. Any change to the write pattern has to be repeated in all 24 setters.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float Theta_1
        {
            get { return theta_1; }
            private set
            {
                if (theta_1 != value)
                {
                    theta_1 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_1");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_2
        {
            get { return theta_2; }
            private set
            {
                if (theta_2 != value)
                {
                    theta_2 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_2");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_3
        {
            get { return theta_3; }
            private set
            {
                if (theta_3 != value)
                {
                    theta_3 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_3");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_4
        {
            get { return theta_4; }
            private set
            {
                if (theta_4 != value)
                {
                    theta_4 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_4");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_5
        {
            get { return theta_5; }
            private set
            {
                if (theta_5 != value)
                {
                    theta_5 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_5");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_6
        {
            get { return theta_6; }
            private set
            {
                if (theta_6 != value)
                {
                    theta_6 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_6");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_7
        {
            get { return theta_7; }
            private set
            {
                if (theta_7 != value)
                {
                    theta_7 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_7");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_8
        {
            get { return theta_8; }
            private set
            {
                if (theta_8 != value)
                {
                    theta_8 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_8");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_9
        {
            get { return theta_9; }
            private set
            {
                if (theta_9 != value)
                {
                    theta_9 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_9");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_10
        {
            get { return theta_10; }
            private set
            {
                if (theta_10 != value)
                {
                    theta_10 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_10");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_11
        {
            get { return theta_11; }
            private set
            {
                if (theta_11 != value)
                {
                    theta_11 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_11");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_12
        {
            get { return theta_12; }
            private set
            {
                if (theta_12 != value)
                {
                    theta_12 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_12");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_13
        {
            get { return theta_13; }
            private set
            {
                if (theta_13 != value)
                {
                    theta_13 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_13");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_14
        {
            get { return theta_14; }
            private set
            {
                if (theta_14 != value)
                {
                    theta_14 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_14");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float Theta_15
        {
            get { return theta_15; }
            private set
            {
                if (theta_15 != value)
                {
                    theta_15 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_15");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_16
        {
            get { return theta_16; }
            private set
            {
                if (theta_16 != value)
                {
                    theta_16 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_16");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_17
        {
            get { return theta_17; }
            private set
            {
                if (theta_17 != value)
                {
                    theta_17 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_17");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_18
        {
            get { return theta_18; }
            private set
            {
                if (theta_18 != value)
                {
                    theta_18 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_18");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_19
        {
            get { return theta_19; }
            private set
            {
                if (theta_19 != value)
                {
                    theta_19 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_19");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_20
        {
            get { return theta_20; }
            private set
            {
                if (theta_20 != value)
                {
                    theta_20 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_20");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_21
        {
            get { return theta_21; }
            private set
            {
                if (theta_21 != value)
                {
                    theta_21 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_21");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Theta_22
        {
            get { return theta_22; }
            private set
            {
                if (theta_22 != value)
                {
                    theta_22 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_22");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// Theta_23 is the last hourly column. Adding a column would need a field, a property with
        /// its own literal, a LoadData read, an array slot, and a larger array and loop bound.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float Theta_23
        {
            get { return theta_23; }
            private set
            {
                if (theta_23 != value)
                {
                    theta_23 = value;
                    OnPropertyValueChanged();
                    var command = ManageDB.CreateSQLUpdate(this, "Theta_23");
                    ManageDB.ExecuteNonQuery(command);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(command, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// The setter is public and only stores the value: there is no database write, no change
        /// notification and no validation, unlike the Theta_n setters. A value set here is replaced
        /// the next time LoadData runs.
        /// </summary>
        [Browsable(false)]
        public float Theta_e_m
        {
            get { return theta_e_m; }
            set
            {
                if (theta_e_m != value)
                {
                    theta_e_m = value;
                }
            }
        }

        [Browsable(false)]
        public string strTheta_0
        {
            
            // Formats with one decimal in the current culture. For example, 21.46 becomes "21.5"
            // and -3.04 becomes "-3.0", and a culture that uses a decimal comma shows "21,5".
            get { return string.Format("{0:0.0}", theta_0); }
            set
            {
                // TryParse uses the current culture, as the getter does. If the shown text is
                // written back unchanged, the rounded value replaces the stored one: 21.46 shown
                // as "21.5" becomes 21.5 and triggers an UPDATE, while 21.5 written back as "21.5"
                // triggers nothing.
                float parsed;
                // Text that cannot be parsed leaves the temperature as it was.
                if (float.TryParse(value, out parsed)) Theta_0 = parsed;
            }
        }

        /// <summary>
        /// Apart from LoadData, the strTheta_n setters are this class's public route to the private
        /// Theta_n setters. Outside a load, each such edit reaches both databases and counts as a
        /// user change.
        /// </summary>
        [Browsable(false)]
        public string strTheta_1
        {
           
            // Like every strTheta getter, this reads the field directly, so it shows the current
            // value even when the temperature array holds an older copy.
            get { return string.Format("{0:0.0}", theta_1); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_1 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_2
        {
           
            get { return string.Format("{0:0.0}", theta_2); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_2 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_3
        {
           
            get { return string.Format("{0:0.0}", theta_3); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_3 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_4
        {
           
            get { return string.Format("{0:0.0}", theta_4); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_4 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_5
        {
            
            get { return string.Format("{0:0.0}", theta_5); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_5 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_6
        {
           
            get { return string.Format("{0:0.0}", theta_6); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_6 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_7
        {
           
            get { return string.Format("{0:0.0}", theta_7); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_7 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_8
        {
            
            get { return string.Format("{0:0.0}", theta_8); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_8 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_9
        {
           
            get { return string.Format("{0:0.0}", theta_9); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_9 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_10
        {
           
            get { return string.Format("{0:0.0}", theta_10); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_10 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_11
        {
           
            get { return string.Format("{0:0.0}", theta_11); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_11 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_12
        {
            
            get { return string.Format("{0:0.0}", theta_12); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_12 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_13
        {
           
            get { return string.Format("{0:0.0}", theta_13); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_13 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_14
        {
            
            get { return string.Format("{0:0.0}", theta_14); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_14 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_15
        {
            
            get { return string.Format("{0:0.0}", theta_15); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_15 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_16
        {
           
            get { return string.Format("{0:0.0}", theta_16); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_16 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_17
        {
           
            get { return string.Format("{0:0.0}", theta_17); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_17 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_18
        {
           
            get { return string.Format("{0:0.0}", theta_18); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_18 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_19
        {
           
            get { return string.Format("{0:0.0}", theta_19); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_19 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_20
        {
            
            get { return string.Format("{0:0.0}", theta_20); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_20 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_21
        {
           
            get { return string.Format("{0:0.0}", theta_21); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_21 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_22
        {
           
            get { return string.Format("{0:0.0}", theta_22); }
            set
            {
                float parsed;
                if (float.TryParse(value, out parsed)) Theta_22 = parsed;
            }
        }

        [Browsable(false)]
        public string strTheta_23
        {
           
            get { return string.Format("{0:0.0}", theta_23); }
            set
            {
                float parsed;
                // As with the other strTheta setters, a null value fails TryParse and changes
                // nothing.
                if (float.TryParse(value, out parsed)) Theta_23 = parsed;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns the arithmetic mean of Temperature. For example, 24 values that sum to 240.0
        /// give 10.0. The array has a fixed size of 24, so the divisor is always 24.
        /// </summary>
        private float Izracunaj_Theta_e_m()
        {
            // Sums in float, rounding after each addition.
            float theta = 0;
            // The bound is the literal 24, not temperature.Length, so this loop relies on the
            // array keeping its fixed size.
            for (int i = 0; i < 24; i++)
            {
                theta += temperature[i];
            }
            // Dividing by the fixed 24: for example, 12 hours at -2.0 and 12 hours at 4.0 give a
            // sum of 24.0 and a mean of 1.0.
            theta /= 24;
            // When NumberIsValid rejects the result, the mean falls back to 0 rather than carrying
            // an unusable number into later calculations.
            if (!SharedGlobals.NumberIsValid(theta))
                theta = 0;
            // LoadData is the only caller in this class, and it stores the result in Theta_e_m.
            return theta;
        }
        /// <summary>
        /// Every constructor calls this first, so that database helpers always know which table
        /// this object belongs to.
        /// </summary>
        private void SetupFields()
        {
            // Must name the same table as the SELECT in the id-based constructor. The helpers
            // build their commands against this name, while that query uses its own literal.
            this.CorrespondingTable = "GradoviSatni_Temperature";
        }

        #endregion
    }
}
