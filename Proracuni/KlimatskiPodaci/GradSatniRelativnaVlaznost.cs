/*
 * Holds one database row of 24 hourly Phi values, keyed by a city id and a month id, in the table
 * GradoviSatni_RelativnaVlaznost. An object is built in one of three ways. It can be inserted as a
 * new row into both the working and the template database, looked up by its two ids, or filled
 * from a reader. Loading a row fills the phi_n values and then copies them into the 24-slot
 * RelativneVlaznosti array. Each Phi_n setter, and each strPhi_n setter whose text parses, writes
 * a changed value back at once with an UPDATE. The per-instance _updateTemplate flag decides
 * whether that UPDATE also reaches the template database and marks a user change.
 */
using System;
using System.Data.Common;
using Basics;
using DataBase;
using System.ComponentModel;

namespace Proracuni.KlimatskiPodaci
{
    public class GradSatniRelativnaVlaznost : Logika, IDatabaseObject
    {
        /// <summary>
        /// Per instance, so each object has its own flag. The loading constructors clear it while
        /// they fill fields, then set it back to true. While it is false, a setter writes its value
        /// only to the working database. It does not write to the template and does not mark a user
        /// change. If reading throws mid-load, the constructor fails and no other instance is
        /// affected.
        /// </summary>
        private bool _updateTemplate = true;
        # region Categories
        /// <summary>
        /// Used as the Category attribute on IdGradovi and IdMjeseci, so a property grid groups
        /// both under this heading.
        /// </summary>
        public const string category = "Relativne vlažnosti zraka (satne)";
        public const string categoryDesc = "Prikazuje podatke o satnim relativnim vlažnostima zraka grada";
        #endregion

        /// <summary>
        /// Creates a brand-new row. _updateTemplate stays true here, so any later Phi change on
        /// this object also goes to the template database and marks a user change.
        /// </summary>
        public GradSatniRelativnaVlaznost(Grad grad, Mjesec mjesec)
        {
            SetupFields();
            // The backing fields are set directly, so no change notification fires. Every Phi
            // value is still 0 here, so the new row starts with 24 zeros and the array stays all
            // zeros.
            idGradovi = grad.Id;
            idMjeseci = mjesec.Id;

            // The ids are assigned before CreateSQLInsert is called, so the object it receives
            // already holds them. The same statement runs on the working database first and then
            // on the template database. If the first call throws, the template is not touched.
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
        }
        /// <summary>
        /// Looks up an existing row by its two ids. Unlike the reader constructor, this one always
        /// fills through FillObject, whatever the application state.
        /// </summary>
        public GradSatniRelativnaVlaznost(int idGrada, int idMjeseca)
        {
            _updateTemplate = false;
            SetupFields();
            // For idGrada 5 and idMjeseca 3 the text becomes SELECT * FROM
            // GradoviSatni_RelativnaVlaznost WHERE IdGradovi = '5' AND IdMjeseci= '3'. The reader
            // is disposed when the block ends.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + "GradoviSatni_RelativnaVlaznost" + " WHERE " + "IdGradovi" + " = '" + idGrada + "'" + " AND " + "IdMjeseci" + "= '" + idMjeseca + "'"))
            {
                // Only the first matching row is used. If no row matches, nothing is filled: the
                // ids stay 0 rather than the passed values, all Phi values stay 0 and the array
                // stays all zeros.
                if (dr.Read())
                {
                    FillObject(dr);
                }
            }
            // Restored only on normal exit. An exception from the reader leaves this instance's
            // flag false.
            _updateTemplate = true;
        }
        /// <summary>
        /// With the flag cleared, the WEB branch still writes to the working database. The fields
        /// start at 0 and a Phi setter acts on any change, so each non-zero value read through
        /// LoadData issues one UPDATE there, but none on the template.
        /// </summary>
        public GradSatniRelativnaVlaznost(DbDataReader dr)
        {
            _updateTemplate = false;
            SetupFields();
            // In the WEB state the row is parsed column by column through LoadData, which also
            // fills the 24-hour array. Otherwise FillObject fills the object and the array.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.WEB) LoadData(dr);
            else FillObject(dr);
            _updateTemplate = true;
        }

        #region Functions

        #region Fillers
        /// <summary>
        /// InitializeObject fills the object from the reader. The array copy reads the phi_n
        /// backing fields directly, so it has to come after that call. An exception from either
        /// step reaches the calling constructor unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
                // Index n of the temporary array takes phi_n, so slot 0 receives phi_0 and slot 23
                // receives phi_23.
                new float[] { phi_0, phi_1, phi_2, phi_3, phi_4, phi_5, phi_6, phi_7, phi_8, phi_9, phi_10, phi_11, phi_12, phi_13, phi_14, phi_15, phi_16, phi_17, phi_18, phi_19, phi_20, phi_21, phi_22, phi_23 }.CopyTo(relativneVlaznosti, 0);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes the row described by the given object from the working database only. The
        /// template database keeps its copy, unlike the insert in the first constructor, which
        /// writes to both. GC.Collect then forces a full garbage collection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        /// <summary>
        /// Reads each column by name, turns it into text with ToString and parses it. A DBNull
        /// column gives an empty string, which makes Parse throw. So does text that does not match
        /// the current culture's number format. Any fields assigned before the failing column keep
        /// their new values, and the array is not refreshed. LoadData never calls Read, so the
        /// reader must already be on a row.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            // The ids are set before any Phi value, so they already hold the row's keys when each
            // Phi setter builds its UPDATE.
            IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            IdMjeseci = int.Parse(dr["IdMjeseci"].ToString());
            // Each assignment goes through the property setter. If Phi_3 is 60 and the column
            // holds 60, nothing runs; if it holds 65, one UPDATE runs. Called outside the
            // constructors, _updateTemplate is true, so such changes also reach the template and
            // mark a user change.
            Phi_0 = float.Parse(dr["Phi_0"].ToString());
            Phi_1 = float.Parse(dr["Phi_1"].ToString());
            Phi_2 = float.Parse(dr["Phi_2"].ToString());
            Phi_3 = float.Parse(dr["Phi_3"].ToString());
            Phi_4 = float.Parse(dr["Phi_4"].ToString());
            Phi_5 = float.Parse(dr["Phi_5"].ToString());
            Phi_6 = float.Parse(dr["Phi_6"].ToString());
            Phi_7 = float.Parse(dr["Phi_7"].ToString());
            Phi_8 = float.Parse(dr["Phi_8"].ToString());
            Phi_9 = float.Parse(dr["Phi_9"].ToString());
            Phi_10 = float.Parse(dr["Phi_10"].ToString());
            Phi_11 = float.Parse(dr["Phi_11"].ToString());
            Phi_12 = float.Parse(dr["Phi_12"].ToString());
            Phi_13 = float.Parse(dr["Phi_13"].ToString());
            Phi_14 = float.Parse(dr["Phi_14"].ToString());
            Phi_15 = float.Parse(dr["Phi_15"].ToString());
            Phi_16 = float.Parse(dr["Phi_16"].ToString());
            Phi_17 = float.Parse(dr["Phi_17"].ToString());
            Phi_18 = float.Parse(dr["Phi_18"].ToString());
            Phi_19 = float.Parse(dr["Phi_19"].ToString());
            Phi_20 = float.Parse(dr["Phi_20"].ToString());
            Phi_21 = float.Parse(dr["Phi_21"].ToString());
            Phi_22 = float.Parse(dr["Phi_22"].ToString());
            Phi_23 = float.Parse(dr["Phi_23"].ToString());

            // The array is copied from the Phi values only when loading. The Phi setters do not write to
            // it, so later changes made through Phi_n or strPhi_n are not reflected until LoadData
            // runs again.
            relativneVlaznosti[0] = Phi_0;
            relativneVlaznosti[1] = Phi_1;
            relativneVlaznosti[2] = Phi_2;
            relativneVlaznosti[3] = Phi_3;
            relativneVlaznosti[4] = Phi_4;
            relativneVlaznosti[5] = Phi_5;
            relativneVlaznosti[6] = Phi_6;
            relativneVlaznosti[7] = Phi_7;
            relativneVlaznosti[8] = Phi_8;
            relativneVlaznosti[9] = Phi_9;
            relativneVlaznosti[10] = Phi_10;
            relativneVlaznosti[11] = Phi_11;
            relativneVlaznosti[12] = Phi_12;
            relativneVlaznosti[13] = Phi_13;
            relativneVlaznosti[14] = Phi_14;
            relativneVlaznosti[15] = Phi_15;
            relativneVlaznosti[16] = Phi_16;
            relativneVlaznosti[17] = Phi_17;
            relativneVlaznosti[18] = Phi_18;
            relativneVlaznosti[19] = Phi_19;
            relativneVlaznosti[20] = Phi_20;
            relativneVlaznosti[21] = Phi_21;
            relativneVlaznosti[22] = Phi_22;
            // Slot 23 is the last; the array was created with length 24, so valid slots are 0 to
            // 23.
            relativneVlaznosti[23] = Phi_23;
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Part of the row key and read-only in the grid. The setter is private, raises a
        /// notification only on a real change and never writes SQL.
        /// </summary>
        [DataBase(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Category(category)]
        [Description("Identifikacijski broj grada")]
        [ReadOnly(true)]
        public int IdGradovi
        {
            get { return idGradovi; }
            private set
            {
                if (idGradovi != value)
                {
                    idGradovi = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Category(category)]
        [Description("Identifikacijski broj mjeseca")]
        [ReadOnly(true)]
        public int IdMjeseci
        {
            get { return idMjeseci; }
            // Unlike IdGradovi this setter is public. It also writes no SQL, so a change alters
            // only the in-memory key that later statements are built from.
            set
            {
                if (idMjeseci != value)
                {
                    idMjeseci = value;
                    OnPropertyValueChanged();
                }
            }
        }
        
        /// <summary>
        /// Filled only by FillObject and LoadData. It stays all zeros after the first constructor
        /// or after a lookup that finds no row.
        /// </summary>
        private float[] relativneVlaznosti = new float[24];
        /// <summary>
        /// The getter returns the array instance itself. Writing through it changes this object's
        /// array but no Phi value and no database row.
        /// </summary>
        [Browsable(false)]
        public float[] RelativneVlaznosti { get { return relativneVlaznosti; } }

        /// <summary>
        /// Setter pattern shared by all 24 Phi properties. An exact float comparison skips equal
        /// values. A change sets the field, raises the notification and runs one UPDATE for this
        /// column on the working database. Only while _updateTemplate is true does it also run the
        /// same statement on the template database and call SetKorisnickaPromjena(true). NaN is
        /// never equal to itself, so assigning NaN always counts as a change. The setter is
        /// private, so it is reached only from LoadData and strPhi_0.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_0
        {
            get { return phi_0; }
            private set
            {
                if (phi_0 != value)
                {
                    phi_0 = value;
                    OnPropertyValueChanged();
                    // The statement is built once and reused for the template call, so both
                    // databases receive identical text.
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_0");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_1
        {
            get { return phi_1; }
            private set
            {
                if (phi_1 != value)
                {
                    phi_1 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_1");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_2
        {
            get { return phi_2; }
            private set
            {
                if (phi_2 != value)
                {
                    phi_2 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_2");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_3
        {
            get { return phi_3; }
            private set
            {
                if (phi_3 != value)
                {
                    phi_3 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_3");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_4
        {
            get { return phi_4; }
            private set
            {
                if (phi_4 != value)
                {
                    phi_4 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_4");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_5
        {
            get { return phi_5; }
            private set
            {
                if (phi_5 != value)
                {
                    phi_5 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_5");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_6
        {
            get { return phi_6; }
            private set
            {
                if (phi_6 != value)
                {
                    phi_6 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_6");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_7
        {
            get { return phi_7; }
            private set
            {
                if (phi_7 != value)
                {
                    phi_7 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_7");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_8
        {
            get { return phi_8; }
            private set
            {
                if (phi_8 != value)
                {
                    phi_8 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_8");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_9
        {
            get { return phi_9; }
            private set
            {
                if (phi_9 != value)
                {
                    phi_9 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_9");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_10
        {
            get { return phi_10; }
            private set
            {
                if (phi_10 != value)
                {
                    phi_10 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_10");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_11
        {
            get { return phi_11; }
            private set
            {
                if (phi_11 != value)
                {
                    phi_11 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_11");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_12
        {
            get { return phi_12; }
            private set
            {
                if (phi_12 != value)
                {
                    phi_12 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_12");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_13
        {
            get { return phi_13; }
            private set
            {
                if (phi_13 != value)
                {
                    phi_13 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_13");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_14
        {
            get { return phi_14; }
            private set
            {
                if (phi_14 != value)
                {
                    phi_14 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_14");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_15
        {
            get { return phi_15; }
            private set
            {
                if (phi_15 != value)
                {
                    phi_15 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_15");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_16
        {
            get { return phi_16; }
            private set
            {
                if (phi_16 != value)
                {
                    phi_16 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_16");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_17
        {
            get { return phi_17; }
            private set
            {
                if (phi_17 != value)
                {
                    phi_17 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_17");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_18
        {
            get { return phi_18; }
            private set
            {
                if (phi_18 != value)
                {
                    phi_18 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_18");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_19
        {
            get { return phi_19; }
            private set
            {
                if (phi_19 != value)
                {
                    phi_19 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_19");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_20
        {
            get { return phi_20; }
            private set
            {
                if (phi_20 != value)
                {
                    phi_20 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_20");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_21
        {
            get { return phi_21; }
            private set
            {
                if (phi_21 != value)
                {
                    phi_21 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_21");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_22
        {
            get { return phi_22; }
            private set
            {
                if (phi_22 != value)
                {
                    phi_22 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_22");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        /// <summary>
        /// Same setter pattern as Phi_0. As in each Phi setter, the string passed to
        /// CreateSQLUpdate is the property's own name, here Phi_23.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Phi_23
        {
            get { return phi_23; }
            private set
            {
                if (phi_23 != value)
                {
                    phi_23 = value;
                    OnPropertyValueChanged();
                    string sql = ManageDB.CreateSQLUpdate(this, "Phi_23");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// Text view of phi_0 for editing. The getter rounds to a whole number, so 61.6 shows as 62
        /// and 61.4 as 61. The setter parses with the current culture. Text that fails to parse is
        /// ignored and the value stays. Parsed text goes through Phi_0, so it writes to the
        /// database. Reading 62 for a stored 61.6 and writing it back changes the stored value to
        /// 62.
        /// </summary>
        [Browsable(false)]
        public string strPhi_0 { get { return String.Format("{0:0}", phi_0); } set { float res = 0; if (float.TryParse(value, out res)) Phi_0 = res; } }
        [Browsable(false)]
        public string strPhi_1 { get { return String.Format("{0:0}", phi_1); } set { float res = 0; if (float.TryParse(value, out res)) Phi_1 = res; } }
        [Browsable(false)]
        public string strPhi_2 { get { return String.Format("{0:0}", phi_2); } set { float res = 0; if (float.TryParse(value, out res)) Phi_2 = res; } }
        [Browsable(false)]
        public string strPhi_3 { get { return String.Format("{0:0}", phi_3); } set { float res = 0; if (float.TryParse(value, out res)) Phi_3 = res; } }
        [Browsable(false)]
        public string strPhi_4 { get { return String.Format("{0:0}", phi_4); } set { float res = 0; if (float.TryParse(value, out res)) Phi_4 = res; } }
        [Browsable(false)]
        public string strPhi_5 { get { return String.Format("{0:0}", phi_5); } set { float res = 0; if (float.TryParse(value, out res)) Phi_5 = res; } }
        [Browsable(false)]
        public string strPhi_6 { get { return String.Format("{0:0}", phi_6); } set { float res = 0; if (float.TryParse(value, out res)) Phi_6 = res; } }
        [Browsable(false)]
        public string strPhi_7 { get { return String.Format("{0:0}", phi_7); } set { float res = 0; if (float.TryParse(value, out res)) Phi_7 = res; } }
        [Browsable(false)]
        public string strPhi_8 { get { return String.Format("{0:0}", phi_8); } set { float res = 0; if (float.TryParse(value, out res)) Phi_8 = res; } }
        [Browsable(false)]
        public string strPhi_9 { get { return String.Format("{0:0}", phi_9); } set { float res = 0; if (float.TryParse(value, out res)) Phi_9 = res; } }
        [Browsable(false)]
        public string strPhi_10 { get { return String.Format("{0:0}", phi_10); } set { float res = 0; if (float.TryParse(value, out res)) Phi_10 = res; } }
        [Browsable(false)]
        public string strPhi_11 { get { return String.Format("{0:0}", phi_11); } set { float res = 0; if (float.TryParse(value, out res)) Phi_11 = res; } }
        [Browsable(false)]
        public string strPhi_12 { get { return String.Format("{0:0}", phi_12); } set { float res = 0; if (float.TryParse(value, out res)) Phi_12 = res; } }
        [Browsable(false)]
        public string strPhi_13 { get { return String.Format("{0:0}", phi_13); } set { float res = 0; if (float.TryParse(value, out res)) Phi_13 = res; } }
        [Browsable(false)]
        public string strPhi_14 { get { return String.Format("{0:0}", phi_14); } set { float res = 0; if (float.TryParse(value, out res)) Phi_14 = res; } }
        [Browsable(false)]
        public string strPhi_15 { get { return String.Format("{0:0}", phi_15); } set { float res = 0; if (float.TryParse(value, out res)) Phi_15 = res; } }
        [Browsable(false)]
        public string strPhi_16 { get { return String.Format("{0:0}", phi_16); } set { float res = 0; if (float.TryParse(value, out res)) Phi_16 = res; } }
        [Browsable(false)]
        public string strPhi_17 { get { return String.Format("{0:0}", phi_17); } set { float res = 0; if (float.TryParse(value, out res)) Phi_17 = res; } }
        [Browsable(false)]
        public string strPhi_18 { get { return String.Format("{0:0}", phi_18); } set { float res = 0; if (float.TryParse(value, out res)) Phi_18 = res; } }
        [Browsable(false)]
        public string strPhi_19 { get { return String.Format("{0:0}", phi_19); } set { float res = 0; if (float.TryParse(value, out res)) Phi_19 = res; } }
        [Browsable(false)]
        public string strPhi_20 { get { return String.Format("{0:0}", phi_20); } set { float res = 0; if (float.TryParse(value, out res)) Phi_20 = res; } }
        [Browsable(false)]
        public string strPhi_21 { get { return String.Format("{0:0}", phi_21); } set { float res = 0; if (float.TryParse(value, out res)) Phi_21 = res; } }
        [Browsable(false)]
        public string strPhi_22 { get { return String.Format("{0:0}", phi_22); } set { float res = 0; if (float.TryParse(value, out res)) Phi_22 = res; } }
        /// <summary>
        /// Same pattern as strPhi_0, for the last slot, 23. Its setter goes through Phi_23 and so
        /// writes to the database on a change.
        /// </summary>
        [Browsable(false)]
        public string strPhi_23 { get { return String.Format("{0:0}", phi_23); } set { float res = 0; if (float.TryParse(value, out res)) Phi_23 = res; } }
        #endregion

        #region Data variable declarations
        /// <summary>
        /// Key values of the row. The first constructor takes them from the Id of the passed Grad
        /// and Mjesec; otherwise they are set only by loading.
        /// </summary>
        private int idGradovi;
        private int idMjeseci;
        /// <summary>
        /// Backing fields for Phi_0 to Phi_23, each starting at 0. FillObject reads them directly
        /// when it fills the array, and the strPhi getters format them directly.
        /// </summary>
        private float phi_0;
        private float phi_1;
        private float phi_2;
        private float phi_3;
        private float phi_4;
        private float phi_5;
        private float phi_6;
        private float phi_7;
        private float phi_8;
        private float phi_9;
        private float phi_10;
        private float phi_11;
        private float phi_12;
        private float phi_13;
        private float phi_14;
        private float phi_15;
        private float phi_16;
        private float phi_17;
        private float phi_18;
        private float phi_19;
        private float phi_20;
        private float phi_21;
        private float phi_22;
        private float phi_23;
        #endregion
        
        #region IDataObject Members
        /// <summary>
        /// Returns the same fixed name for every instance, whatever the city or month.
        /// Browsable(false) hides it from the property grid, and the other attributes set their
        /// visibility flags to false.
        /// </summary>
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        public override string ObjectName { get { return "Satne relativne vlažnosti"; } }

        /// <summary>
        /// Sets the table name. Every constructor calls it first, before any SQL is built or run.
        /// The SELECT in the id constructor spells the same table name literally instead of reading
        /// this property.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "GradoviSatni_RelativnaVlaznost";
        }
        #endregion

    }
}
