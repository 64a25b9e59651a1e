/*
 * Represents one row of the UwVrijednostiP table, which holds a glazing type number, a Ug value
 * and nine Uf values, and keeps that row in step with the object. A new instance inserts a row at
 * once, takes the id produced by that insert and joins UwVrijednostPCollection.Instance. The other
 * two constructors load an existing row, either by id or from a reader already positioned on a
 * row. Each data property writes its own column back through ManageDB as soon as its value
 * changes, and the class has no separate save method. SetupFields runs before any ManageDB call so
 * that CorrespondingTable names the table first.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;
using Proracuni;
using System.Windows.Forms;

namespace Proracuni.Otvori
{
    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show this object as an expandable node that
    /// lists its browsable properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UwVrijednostP : Logika, IDatabaseObject
    {
        /// <summary>
        /// Grid category used by the Id property.
        /// </summary>
        public const string catOsnovniPodaci = "Osnovni podaci";

        #region Attributes
        private int _id;
        private int _tipGlazinga;
        /// <summary>
        /// Backing fields for the persisted values. Each is 0 until a row is loaded or a setter
        /// runs.
        /// </summary>
        private float _ug, _uf1, _uf2, _uf3, _uf4, _uf5, _uf6, _uf7, _uf8, _uf9;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a brand-new record. The row is inserted before the object is usable, and the
        /// identity from that insert becomes Id. Only this constructor adds the instance to the
        /// shared collection.
        /// </summary>
        public UwVrijednostP()
            : base()
        {
            SetupFields();

            // At this point every value field still holds its default of 0, so whatever the insert
            // takes from this object comes from those defaults.
            string ins = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(ins);

            // _id is written directly rather than through Id, so no change notification is raised
            // for the new id.
            _id = ManageDB.GetLastInsertedId();

            UwVrijednostPCollection.Instance.Add(this);
        }

        /// <summary>
        /// Loads an existing row. If no row has that Id, Read returns false and the object keeps
        /// its defaults with Id 0. The instance is not added to the collection here.
        /// </summary>
        public UwVrijednostP(int Id)
            : base()
        {

            SetupFields();
            // The reader is closed after use. Some providers allow only one open reader per
            // connection until this one is closed.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM UwVrijednostiP WHERE Id = '" + Id + "'"))
            {
                if (dr.Read()) this.FillObject(dr);
            }
        }

        /// <summary>
        /// Fills the object from a reader that the caller has already advanced to a row with Read.
        /// This constructor neither advances nor closes the reader.
        /// </summary>
        public UwVrijednostP(DbDataReader dr)
        {
            this.FillObject(dr);
        }

        /// <summary>
        /// Shared by both loading constructors. It repeats SetupFields so that the reader
        /// constructor also has CorrespondingTable set before InitializeObject runs.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try { InitializeObject(this, dr); }
            catch (Exception)
            {
                
                throw ;
            }
        }

        /// <summary>
        /// Deletes the row of the object passed in, which need not be this instance. The in-memory
        /// collection is not touched here.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string del = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(del);
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

        [Category(catOsnovniPodaci)]
        [DisplayName("#")]
        [Description("Identifikacijski broj Uw vrijednosti")]
        [ReadOnly(true)]
        [AutoIncrement(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            // Unlike the data properties, Id runs no update query. It only raises a notification
            // when the value really changes.
            private set { if (_id != value) { _id = value; OnPropertyValueChanged(); } }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int TipGlazinga
        {
            get { return _tipGlazinga; }
            set
            {
                // Assigning the current value does nothing, with no notification and no query.
                // Otherwise the field changes first, then listeners are told, then the update for
                // the single TipGlazinga column runs.
                if (_tipGlazinga != value)
                {
                    _tipGlazinga = value;

                    OnPropertyValueChanged();

                    // The string names the one column to write and is spelled like the property.
                    // The same pattern repeats for Ug and for Uf1 to Uf9.
                    string st = ManageDB.CreateSQLUpdate(this, "TipGlazinga");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Ug
        {
            get { return _ug; }
            set
            {
                // Floats are compared exactly, so a value that differs only in its last bit counts
                // as a change and causes a write. NaN never equals itself, so assigning NaN writes
                // every time.
                if (_ug != value)
                {
                    _ug = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Ug");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf1
        {
            get { return _uf1; }
            set
            {
                if (_uf1 != value)
                {
                    _uf1 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf1");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf2
        {
            get { return _uf2; }
            set
            {
                if (_uf2 != value)
                {
                    _uf2 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf2");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf3
        {
            get { return _uf3; }
            set
            {
                if (_uf3 != value)
                {
                    _uf3 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf3");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf4
        {
            get { return _uf4; }
            set
            {
                if (_uf4 != value)
                {
                    _uf4 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf4");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf5
        {
            get { return _uf5; }
            set
            {
                if (_uf5 != value)
                {
                    _uf5 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf5");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf6
        {
            get { return _uf6; }
            set
            {
                if (_uf6 != value)
                {
                    _uf6 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf6");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf7
        {
            get { return _uf7; }
            set
            {
                if (_uf7 != value)
                {
                    _uf7 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf7");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf8
        {
            get { return _uf8; }
            set
            {
                if (_uf8 != value)
                {
                    _uf8 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf8");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uf9
        {
            get { return _uf9; }
            set
            {
                if (_uf9 != value)
                {
                    _uf9 = value;

                    OnPropertyValueChanged();

                    string st = ManageDB.CreateSQLUpdate(this, "Uf9");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        /// <summary>
        /// Only sets the table name. No field needs resetting here because every value field
        /// already starts at 0.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "UwVrijednostiP";
        }

        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Koeficijent prolaska topline"; } }
    }
}
