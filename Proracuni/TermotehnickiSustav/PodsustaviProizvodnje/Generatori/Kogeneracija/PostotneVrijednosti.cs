/*
 * Keeps one row of V3_KogeneracijaPostoci as an eleven-element float array whose entries are
 * mirrored one-to-one into the columns Posto0 to Posto100. Each constructor sets the table name
 * first and then inserts a new row, fills from a reader, or loads by Id. Text edits arrive through
 * the strN properties, which parse the text and ask the subclass's provjeriVrijednost to accept
 * the value. An accepted value is assigned through the matching PostoN property, which raises
 * ProracunChange and then writes only its own column. The single ProracunChange handler forwards
 * to the owning unit's OnProracunChanged, and both hops are gated by the same SharedGlobals
 * checks.
 */
using Basics;
using DataBase;
using System;
using System.ComponentModel;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    /// <summary>
    /// Eleven percentage values for one unit, one per load level from 0% to 100% in steps of 10,
    /// stored in V3_KogeneracijaPostoci; subclasses decide which edits are accepted.
    /// </summary>
    public abstract class PostotneVrijednosti : Logika, IDatabaseObject
    {
        /// <summary>
        /// Stays 0 until the insert or a fill assigns it, and every single-column update is keyed
        /// on it.
        /// </summary>
        protected int _id;
        protected int _idKogeneracija;
        /// <summary>
        /// Only the inserting constructor assigns this field, so objects built from a reader or an
        /// Id keep null here until a caller sets it.
        /// </summary>
        public Kogeneracija _kogeneracija;
        /// <summary>
        /// Holds the number of a VrstaPostotnih member, for example 3 for Iskoristivost.
        /// </summary>
        protected int _idVrstaPostotaka;

        /// <summary>
        /// Index i holds the value for load level i*10 percent, e.g. index 7 is the 70% level.
        /// </summary>
        protected float[] _vrijednosti = new float[11];

        /// <summary>
        /// Receives the current value and the parsed new one, and returns true to accept the
        /// change; every strN setter calls it before it assigns anything.
        /// </summary>
        protected abstract bool provjeriVrijednost(float staro, float novo);

        /// <summary>
        /// Inserts a new row at once and takes its generated Id; the array passed in is kept as it
        /// is, so it needs at least eleven elements.
        /// </summary>
        public PostotneVrijednosti(Kogeneracija kogeneracija, float[] vrijednosti, int idVrstaPostotaka)
        {
            // The array is assigned straight to the field and not through the PostoN setters, so
            // construction writes no per-column updates and raises no recalculation event.
            this._kogeneracija = kogeneracija;
            this._vrijednosti = vrijednosti;
            this._idVrstaPostotaka = idVrstaPostotaka;
            // Runs before the insert, as in the other two constructors, so the table name is set
            // before any SQL is built or run.
            SetupFields();
            // The insert is built from the object's current state, so the values and the
            // percentage kind must already be assigned at this point; IdKogeneracija is still 0
            // here.
            string strSQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strSQL);
            // Id must be read straight after the insert so that the following updates target this
            // row.
            _id = ManageDB.GetLastInsertedId();
            // Set after the Id is known, because the setter writes its update by primary key.
            IdKogeneracija = kogeneracija.Id;
            SubscribeEvents();
            InitializeErrorList();
            // Only this constructor checks validity; the reader and Id constructors stop after
            // initialising the error list.
            CheckObjectValidity();
        }

        /// <summary>
        /// Fills the object from a reader positioned on a row.
        /// </summary>
        public PostotneVrijednosti(DbDataReader dr)
        {
            SetupFields();
            // The event handler is subscribed after the fill, and the fill does not set
            // _kogeneracija, so a recalculation raised later reaches no unit until that field is
            // assigned.
            this.FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// When no row has this Id the object keeps its empty defaults and no exception is raised.
        /// </summary>
        public PostotneVrijednosti(int id)
        {
            SetupFields();
            // The integer Id is placed inside quotes, so the SQL compares against a text literal
            // made of its digits.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + id + "'");

            // Only the first matching row is read; with no match the array stays eleven zeros and
            // Id stays 0.
            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }
        private void SetupFields()
        {
            this.CorrespondingTable = "V3_KogeneracijaPostoci";
        }

        /// <summary>
        /// Exceptions from filling are rethrown unchanged to the caller.
        /// </summary>
        protected void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the given object's row; setting the parameter to null only affects the local
        /// copy.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // The delete is built from the argument and not from this, so this can remove the row
            // of any object it is given.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        private void SubscribeEvents()
        {
            // A changed value recalculates its unit, whose results follow the new profile.
            ProracunChange += (sender, e) => _kogeneracija?.OnProracunChanged();
        }

        private void UnsubscribeEvents()
        {

        }

        [DataBase(true), PrimaryKey(true), AutoIncrement(true), Browsable(false)]
        public int Id { get => _id; set => _id = value; }

        /// <summary>
        /// This property carries no DataBase attribute, so the array itself is not a column;
        /// replacing it changes what every PostoN reads and writes nothing.
        /// </summary>
        [Browsable(false)]
        public float[] Vrijednosti { get => _vrijednosti; set => _vrijednosti = value; }

        #region Public Properties

        /// <summary>
        /// Every setter below writes to the database only when the value really changes, avoiding
        /// needless updates.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdVrstaPostotaka
        {
            get { return _idVrstaPostotaka; }
            set
            {
                if (_idVrstaPostotaka != value)
                {
                    _idVrstaPostotaka = value;
                    // Unlike the PostoN setters, this one raises no recalculation event.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstaPostotaka"));
                }
            }
        }

        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                // The same label is returned for every subclass and every percentage kind.
                return "Postotak opterecenja";
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdKogeneracija
        {
            get { return _idKogeneracija; }
            set
            {
                if (_idKogeneracija != value)
                {
                    _idKogeneracija = value;
                    // This is a single-column update keyed on Id, which is why the inserting
                    // constructor may call it only after the Id has been read back.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKogeneracija"));
                }
            }
        }

        #region Postoci

        /// <summary>
        /// Each PostoN setter raises the recalculation event before writing its own column.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float Posto0
        {
            get
            {
                return Vrijednosti[0];
            }
            set
            {
                // The comparison is exact on floats, so any difference, however small, counts as a
                // change and causes a write.
                if (Vrijednosti[0] != value)
                {
                    Vrijednosti[0] = value;
                    // When the global flags suppress the event, the column below is still written,
                    // so the value is saved without a recalculation.
                    OnProracunChange();
                    // The column name is passed as text and must match the property name, and the
                    // same holds for each PostoN setter.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto0"));
                }
            }
        }

        /// <summary>
        /// Grid-facing text form of Posto0; unparsable input becomes 0 and then goes through the
        /// subclass check like any other value.
        /// </summary>
        [Browsable(true), Description(""), DisplayName("0%"), DefaultValue("0,000"), Hidable(true)]
        public string str0
        {
            get
            {

                // Shown with two decimals, so 12.345 is displayed as 12.35 while the full float is
                // stored.
                return string.Format("{0:0.00}", Posto0);
            }
            set
            {
                float noviPosto;
                // Parsing follows the current culture, so whether a comma or a point is read as
                // the decimal separator depends on it; the two-decimal display format follows the
                // same culture.
                float.TryParse(value, out noviPosto);
                // The check runs before the value is stored; a rejected value leaves both memory
                // and database untouched.
                if (provjeriVrijednost(Posto0, noviPosto))
                {
                    // When the check accepts a value equal to the stored one, Posto0 writes
                    // nothing and raises no event, but OnPropertyValueChanged below still fires.
                    Posto0 = noviPosto;
                    // Raised only for accepted edits, after the new value is stored.
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto10
        {
            get
            {
                // Index 1 holds the 10% level; each later PostoN reads index N/10, so Posto60
                // reads index 6.
                return Vrijednosti[1];
            }
            set
            {
                if (Vrijednosti[1] != value)
                {
                    Vrijednosti[1] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto10"));
                }
            }
        }

        /// <summary>
        /// Same pattern as str0, for the 10% level and index 1.
        /// </summary>
        [Browsable(true), Description(""), DisplayName("10%"), DefaultValue("0,000"), Hidable(true)]
        public string str10
        {
            get
            {
                return string.Format("{0:0.00}", Posto10);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                // The check receives the stored Posto10 before any assignment, so a subclass can
                // compare the old and new values.
                if (provjeriVrijednost(Posto10, noviPosto))
                {
                    Posto10 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Posto20 through Posto100 repeat the Posto0 shape with their own index and column name.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float Posto20
        {
            get
            {
                return Vrijednosti[2];
            }
            set
            {
                if (Vrijednosti[2] != value)
                {
                    Vrijednosti[2] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto20"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("20%"), DefaultValue("0,000"), Hidable(true)]
        public string str20
        {
            get
            {
                return string.Format("{0:0.00}", Posto20);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                if (provjeriVrijednost(Posto20, noviPosto))
                {
                    Posto20 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto30
        {
            get
            {
                return Vrijednosti[3];
            }
            set
            {
                if (Vrijednosti[3] != value)
                {
                    Vrijednosti[3] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto30"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("30%"), DefaultValue("0,000"), Hidable(true)]
        public string str30
        {
            get
            {
                return string.Format("{0:0.00}", Posto30);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                if (provjeriVrijednost(Posto30, noviPosto))
                {
                    Posto30 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto40
        {
            get
            {
                return Vrijednosti[4];
            }
            set
            {
                if (Vrijednosti[4] != value)
                {
                    Vrijednosti[4] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto40"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("40%"), DefaultValue("0,000"), Hidable(true)]
        public string str40
        {
            get
            {
                return string.Format("{0:0.00}", Posto40);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                if (provjeriVrijednost(Posto40, noviPosto))
                {
                    Posto40 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Index 5 is the midpoint of the eleven levels, the 50% load.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float Posto50
        {
            get
            {
                return Vrijednosti[5];
            }
            set
            {
                if (Vrijednosti[5] != value)
                {
                    Vrijednosti[5] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto50"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("50%"), DefaultValue("0,000"), Hidable(true)]
        public string str50
        {
            get
            {
                return string.Format("{0:0.00}", Posto50);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                // As in every strN setter, a rejected value leaves the grid showing the old
                // formatted value on its next read.
                if (provjeriVrijednost(Posto50, noviPosto))
                {
                    Posto50 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto60
        {
            get
            {
                return Vrijednosti[6];
            }
            set
            {
                if (Vrijednosti[6] != value)
                {
                    Vrijednosti[6] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto60"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("60%"), DefaultValue("0,000"), Hidable(true)]
        public string str60
        {
            get
            {
                return string.Format("{0:0.00}", Posto60);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                if (provjeriVrijednost(Posto60, noviPosto))
                {
                    Posto60 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto70
        {
            get
            {
                return Vrijednosti[7];
            }
            set
            {
                if (Vrijednosti[7] != value)
                {
                    Vrijednosti[7] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto70"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("70%"), DefaultValue("0,000"), Hidable(true)]
        public string str70
        {
            get
            {
                return string.Format("{0:0.00}", Posto70);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                if (provjeriVrijednost(Posto70, noviPosto))
                {
                    Posto70 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto80
        {
            get
            {
                return Vrijednosti[8];
            }
            set
            {
                if (Vrijednosti[8] != value)
                {
                    Vrijednosti[8] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto80"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("80%"), DefaultValue("0,000"), Hidable(true)]
        public string str80
        {
            get
            {
                return string.Format("{0:0.00}", Posto80);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                if (provjeriVrijednost(Posto80, noviPosto))
                {
                    Posto80 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto90
        {
            get
            {
                return Vrijednosti[9];
            }
            set
            {
                if (Vrijednosti[9] != value)
                {
                    Vrijednosti[9] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto90"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("90%"), DefaultValue("0,000"), Hidable(true)]
        public string str90
        {
            get
            {
                return string.Format("{0:0.00}", Posto90);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                if (provjeriVrijednost(Posto90, noviPosto))
                {
                    Posto90 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public float Posto100
        {
            get
            {
                // Index 10 is the last element, so the array must hold all eleven entries.
                return Vrijednosti[10];
            }
            set
            {
                if (Vrijednosti[10] != value)
                {
                    Vrijednosti[10] = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Posto100"));
                }
            }
        }

        [Browsable(true), Description(""), DisplayName("100%"), DefaultValue("0,000"), Hidable(true)]
        public string str100
        {
            get
            {
                return string.Format("{0:0.00}", Posto100);
            }
            set
            {
                float noviPosto;
                float.TryParse(value, out noviPosto);
                // An unparsable string here becomes 0 and is then offered to the check like any
                // typed value.
                if (provjeriVrijednost(Posto100, noviPosto))
                {
                    Posto100 = noviPosto;
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion Postoci

        /// <summary>
        /// Shows or hides all eleven grid columns together; the names must match the string
        /// properties exactly.
        /// </summary>
        public void HandlePropertyVisibility(bool visible)
        {
            // Only the strN properties are toggled here; the PostoN properties keep
            // Browsable(false) whatever is passed in.
            MakePropertyBrowsable(this, "str0", visible);
            MakePropertyBrowsable(this, "str10", visible);
            MakePropertyBrowsable(this, "str20", visible);
            MakePropertyBrowsable(this, "str30", visible);
            MakePropertyBrowsable(this, "str40", visible);
            MakePropertyBrowsable(this, "str50", visible);
            MakePropertyBrowsable(this, "str60", visible);
            MakePropertyBrowsable(this, "str70", visible);
            MakePropertyBrowsable(this, "str80", visible);
            MakePropertyBrowsable(this, "str90", visible);
            MakePropertyBrowsable(this, "str100", visible);
        }

        #endregion Public Properties

        #region Events

        /// <summary>
        /// Numbering starts at 1; these ids are stored as IdVrstaPostotaka, so reordering members
        /// changes the meaning of saved rows.
        /// </summary>
        public enum VrstaPostotnih
        {
            /// <summary>
            /// The implicit values are Opterecenje 1, ToplinskaEnergija 2, Iskoristivost 3 and
            /// Elektricna 4, which are the numbers stored in IdVrstaPostotaka.
            /// </summary>
            Opterecenje = 1, ToplinskaEnergija, Iskoristivost, Elektricna

        }

        /// <summary>
        /// Private: only SubscribeEvents adds its handler, which recalculates the unit.
        /// </summary>
        private event EventHandler ProracunChange;

        protected void OnProracunChange()
        {
            // The null check comes first, so nothing is raised when no handler is attached; the
            // other two conditions are the same ones that gate the collection's OnProracunChanged.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.BulkOperationActive)
            {
                // The sender is this object and the event data is null, so handlers must not read
                // the second argument.
                ProracunChange(this, null);
            }
        }

        #endregion Events
    }
}
