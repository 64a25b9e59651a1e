/*
 * Holds the rows of the TipoviOkvira table as TipOkvira items in a single lazily created
 * collection with a typed indexer and Find lookups. Instance builds it on first use by reading
 * every row through a data reader and adding each item, then keeps returning the same object.
 * Dispose empties the underlying list before clearing the stored instance, so code still holding
 * the old reference sees no items, and the next Instance read reloads from the database.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    public class TipOkviraCollection : Collection
    {
        static TipOkviraCollection instance;

        private TipOkviraCollection()
        {
            ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviOkvira");
            while (dr.Read())
            {
                TipOkvira tipOkvira = new TipOkvira(dr);
                Add(tipOkvira);
            }
            // Closed only after all rows are read, since each TipOkvira is built from the reader's
            // current row.
            dr.Close();
        }

        public static TipOkviraCollection Instance
        {
            get
            {
                if (instance == null) instance = new TipOkviraCollection();
                return TipOkviraCollection.instance;
            }
            private set
            {
                TipOkviraCollection.instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            new TipOkvira();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        public TipOkvira this[int index]
        {
            // indexer declaration  
            get
            {
                // The as cast yields null rather than an exception if the stored element is not a
                // TipOkvira.
                return base[index] as TipOkvira;
            }
        }

        public TipOkvira Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipOkvira;
        }

        public TipOkvira Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipOkvira;
        }

        public TipOkvira Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipOkvira;
        }

        /// <summary>
        /// Items are checked in list order; with Ids 1, 3, 3 a call with 3 returns the second item.
        /// </summary>
        public TipOkvira Find(int Id)
        {
            foreach (TipOkvira trb in this)
            {
                if (trb.Id == Id) return trb;
            }
            return null;
        }
    }
}
