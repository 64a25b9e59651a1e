/*
 * Maps rows of the NaciniPovrsinskeVlaznosti table to objects and keeps them in a lazily loaded
 * singleton collection. The parameterless constructor inserts a new row, reads back its generated
 * id and adds the object to the collection. The Id constructor loads a single row, and the reader
 * constructor fills an object from whatever row a caller's reader currently points at. The
 * collection loads every row on first access to Instance, and Dispose empties it so that the next
 * access reloads from the database. Default and Poznat are stored as integers, and their boolean
 * views drive default selection and filtering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    public class NacinPovrsinskeVlaznosti : Logika
    {
        public NacinPovrsinskeVlaznosti()
        {
            // SetupFields runs before CreateSQLInsert(this), so the new row is written with an
            // empty Nacin and both flags at zero.
            SetupFields();

            NacinPovrsinskeVlaznostiCollection collection = NacinPovrsinskeVlaznostiCollection.Instance;
            string SQLString = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQLString);
            _id = ManageDB.GetLastInsertedId();

            // Instance was read before the insert, so a cold-start load cannot already hold the
            // new row when this Add runs.
            collection.Add(this);
        }

        /// <summary>
        /// If no row matches, Read returns false, and the object keeps the SetupFields defaults
        /// with _id still 0.
        /// </summary>
        public NacinPovrsinskeVlaznosti(int Id)
        {
            SetupFields();

            DbDataReader myRecord = ManageDB.GetDataReader(@"SELECT * FROM NaciniPovrsinskeVlaznosti WHERE Id = '" + Id + "'");
            if (myRecord.Read())
            {
                FillObject(myRecord);
            }
            myRecord.Close();
        }

        /// <summary>
        /// Read is not called here, so the caller must already have advanced the reader to the
        /// wanted row, as the Instance loader does.
        /// </summary>
        public NacinPovrsinskeVlaznosti(DbDataReader dr)
        {
            FillObject(dr);
        }

        private void SetupFields()
        {
            CorrespondingTable = "NaciniPovrsinskeVlaznosti";
            _nacin = "";
            _poznat = 0;
            _default = 0;
        }

        private void FillObject(DbDataReader dr)
        {
            // Resets the table name and defaults first, so both reader-based paths start from the
            // same state before the columns are copied.
            SetupFields();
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
        /// Only deletes the database row; the object stays in NacinPovrsinskeVlaznostiCollection
        /// until that collection is disposed and reloaded.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            String sqlString = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(sqlString);
            objectToDispose = null;
            GC.Collect();
        }

        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [Browsable(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Način površinske vlažnosti";
            }
        }

        int _id;
        [DisplayName("ID")]
        [DefaultValue("")]
        [AutoIncrementAttribute(true)]
        [Description("Identifikacijski broj načina površinske vlažnosti.")]
        [ReadOnly(true)]
        [DataBaseAttribute(true)]
        [PrimaryKeyAttribute(true)]
        public int Id
        {
            get { return _id; }
            // The setter is private, so the constructor writes _id directly after the insert.
            private set
            {
                _id = value;
            }
        }

        string _nacin;
        [ReadOnly(true)]
        [Description("Način proračuna površinske vlažnosti.")]
        [DefaultValue("")]
        [DataBaseAttribute(true)]
        [DisplayName("Način proračuna")]
        public string Nacin
        {
            get { return _nacin; }
            set
            {
                if (_nacin != value)
                {
                    _nacin = value;
                }
            }
        }

        int _default;
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int Default
        {
            get { return _default; }
            private set
            {
                if (_default != value)
                {
                    _default = value;
                }
            }
        }

        /// <summary>
        /// Any nonzero Default, for example 1 or -1, reads as true; only 0 reads as false.
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                if (Default == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        int _poznat;
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int Poznat
        {
            get { return _poznat; }
            private set
            {
                if (_poznat != value)
                {
                    _poznat = value;
                }
            }
        }

        /// <summary>
        /// Same mapping as ChkDefault: Poznat 0 gives false, and any other value gives true.
        /// </summary>
        [Browsable(false)]
        public bool ChkPoznat
        {
            get
            {
                if (Poznat == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }

    public class NacinPovrsinskeVlaznostiCollection : Collection
    {
        private static NacinPovrsinskeVlaznostiCollection instance;
        private NacinPovrsinskeVlaznostiCollection()
        {
            ChildObject = this;
        }

        /// <summary>
        /// The first read creates the collection and fills it with one object per table row; later
        /// reads return that same object without querying.
        /// </summary>
        public static NacinPovrsinskeVlaznostiCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NacinPovrsinskeVlaznostiCollection();
                    DbDataReader dr = ManageDB.GetDataReader(@"SELECT * FROM NaciniPovrsinskeVlaznosti");
                    while (dr.Read())
                    {
                        NacinPovrsinskeVlaznosti dr1 = new NacinPovrsinskeVlaznosti(dr);
                        instance.Add(dr1);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }

        /// <summary>
        /// Nulling the static through the private setter means the next Instance read runs the full
        /// SELECT again.
        /// </summary>
        public override void Dispose()
        {
            base.List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Enumerates the shared static instance and returns the first item with a nonzero Default,
        /// or null when none is flagged.
        /// </summary>
        public NacinPovrsinskeVlaznosti GetDefaultNacin()
        {
            NacinPovrsinskeVlaznosti r = null;
            foreach (NacinPovrsinskeVlaznosti item in instance)
            {
                if (item.ChkDefault)
                {
                    r = item;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// The new object is not returned here; its constructor inserts the row and adds itself to
        /// Instance.
        /// </summary>
        public override void Add()
        {
            new NacinPovrsinskeVlaznosti();
        }

        /// <summary>
        /// The as-cast yields null rather than throwing if the stored element is of another type.
        /// </summary>
        public new NacinPovrsinskeVlaznosti this[int index]
        {
            get
            {
                return base[index] as NacinPovrsinskeVlaznosti;
            }
        }

        public new NacinPovrsinskeVlaznosti Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NacinPovrsinskeVlaznosti;
        }

        public new NacinPovrsinskeVlaznosti Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NacinPovrsinskeVlaznosti;
        }

        public new NacinPovrsinskeVlaznosti Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NacinPovrsinskeVlaznosti;
        }

        /// <summary>
        /// A plain int argument binds to this overload rather than Find(object). It scans linearly
        /// and returns the first match, or null.
        /// </summary>
        public NacinPovrsinskeVlaznosti Find(int Id)
        {
            NacinPovrsinskeVlaznosti r = null;
            foreach (NacinPovrsinskeVlaznosti m in this)
            {
                if (m.Id == Id)
                {
                    r = m;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Always returns a new list, empty when nothing matches. With poznat true, it keeps only
        /// items whose Poznat is nonzero.
        /// </summary>
        public List<NacinPovrsinskeVlaznosti> GetNacinPovrsinskeVlaznostiByPoznat(bool poznat)
        {
            List<NacinPovrsinskeVlaznosti> r = new List<NacinPovrsinskeVlaznosti>();
            foreach (NacinPovrsinskeVlaznosti item in instance)
            {
                if (item.ChkPoznat == poznat)
                {
                    r.Add(item);
                }
            }
            return r;
        }
    }
}
