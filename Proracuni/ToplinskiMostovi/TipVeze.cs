/*
 * Defines the connection type of a thermal bridge, stored as a row of TipoviVeze with an Id and a
 * name, together with TipVezeCollection, the shared list of all those rows. The collection loads
 * every row through the reader constructor the first time Instance is read. Dispose empties the
 * list, so the next read of Instance loads it again. Unlike the moisture generator kind, the
 * parameterless constructor only inserts the row, and TipVezeCollection.Add puts the new object
 * into the list itself.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

#region Mine
using DataBase;
using Basics;
#endregion

namespace Proracuni.ToplinskiMostovi
{
    public class TipVeze : Logika
    {
        #region Logic implementation
        private Int32 _id;
        /// <summary>
        /// Only this class sets Id: it is taken from GetLastInsertedId after an insert, or from the
        /// row that is applied.
        /// </summary>
        [System.ComponentModel.DisplayName("ID")]
        [System.ComponentModel.ReadOnly(true)]
        [AutoIncrement(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Identifikacijski broj Tipa veze.")]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        private String _naziv;
        /// <summary>
        /// The ReadOnly attribute only makes the name read-only in the property grid; code can
        /// still change it through the public setter.
        /// </summary>
        [System.ComponentModel.Description("Naziv Tipa Veze")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Naziv")]
        [System.ComponentModel.DefaultValue("")]
        [DataBase(true)]
        public String Naziv
        {
            get { return _naziv; }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                }
            }
        }

        #endregion Logic implementation

        #region Constructors
        /// <summary>
        /// Inserts a row holding the empty name, then stores the generated key. The new object is
        /// not added to TipVezeCollection here.
        /// </summary>
        public TipVeze()
        {
            SetupFields();

            //kreiraj novi SQL
            String query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);

            //spremi Id
            this._id = ManageDB.GetLastInsertedId();
        }

        /// <summary>
        /// If no row has this Id, Read returns false and the object keeps Naziv "" and Id 0.
        /// </summary>
        public TipVeze(Int32 Id)
        {
            SetupFields();

            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM TipoviVeze WHERE Id = '" + Id + "'");

            if (reader.Read())
            {
                FillObject(reader);
            }

            reader.Close();
        }

        /// <summary>
        /// Always applies the row through FillObject, with no Analyzer branch like the one in the
        /// moisture generator kind. The reader must already be on a row.
        /// </summary>
        public TipVeze(DbDataReader dr)
        {
            FillObject(dr);
        }
        #endregion Constructors

        #region Methods

        private void SetupFields()
        {
            this.CorrespondingTable = "TipoviVeze";
            this._naziv = "";
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row for the given object, then forces a garbage collection with GC.Collect.
        /// The object stays in TipVezeCollection until the collection is disposed.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string queryString = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(queryString);
            objectToDispose = null;
            GC.Collect();
        }

        #endregion Methods

        #region Accessors
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisible(false)]
        [System.ComponentModel.Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Tip veze toplinskog mosta"; } }

        #endregion Accessors
    }

    public class TipVezeCollection : Collection
    {
        private static TipVezeCollection instance;

        private TipVezeCollection() { base.ChildObject = this; }

        public new static TipVezeCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipVezeCollection();

                    // This table name must stay identical to the one in SetupFields.
                    DbDataReader reader = ManageDB.GetDataReader(
                            "SELECT * FROM TipoviVeze");

                    while (reader.Read())
                    {
                        TipVeze newObj = new TipVeze(reader);
                        instance.Add(newObj);
                    }

                    reader.Close();
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            this.List.Clear();
            TipVezeCollection.Instance = null;
        }

        /// <summary>
        /// Creates and inserts a new row, then adds that object to the list, so each call adds one
        /// item.
        /// </summary>
        public override void Add()
        {
            this.Add(new TipVeze());
        }

        public new TipVeze this[int index]
        {
            get { return base[index] as TipVeze; }
        }

        public new TipVeze Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipVeze;
        }

        public new TipVeze Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipVeze;
        }

        public new TipVeze Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipVeze;
        }

        /// <summary>
        /// Scans the list for the first item with this Id and returns null if none matches. An int
        /// argument picks this overload over Find(object).
        /// </summary>
        public TipVeze Find(int Id)
        {
            foreach (TipVeze T in this)
            {
                if (T.Id == Id)
                {
                    return T;
                }
            }
            return null;
        }
    }
}
