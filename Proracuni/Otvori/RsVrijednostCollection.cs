/*
 * Loads every row of the RsVrijednosti table once into one shared collection of RsVrijednost items
 * and offers typed lookups over it. The first read of Instance runs the private constructor, which
 * walks a data reader, builds one item per row and adds it; later reads return that same object.
 * Dispose drops the stored instance, so the next Instance access queries the database again.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    public class RsVrijednostCollection : Collection
    {
        static RsVrijednostCollection instance;

        private RsVrijednostCollection()
        {
            // Set before the load loop, so it is in place for the base Add calls made below.
            ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM RsVrijednosti");
            while (dr.Read())
            {
                RsVrijednost rsV = new RsVrijednost(dr);
                Add(rsV);
            }
            dr.Close();
        }

        public static RsVrijednostCollection Instance
        {
            get
            {
                // The table is read only here, on the first call after startup or after Dispose.
                if (instance == null) instance = new RsVrijednostCollection();
                return RsVrijednostCollection.instance;
            }
            private set
            {
                RsVrijednostCollection.instance = value;
            }
        }

        public override void Dispose()
        {
            Instance = null;
            GC.Collect();
        }

        public override void Add()
        {
            new RsVrijednost();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        public RsVrijednost this[int index]
        {
            // indexer declaration  
            get
            {
                return base[index] as RsVrijednost;
            }
        }

        public RsVrijednost Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as RsVrijednost;
        }

        public RsVrijednost Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as RsVrijednost;
        }

        public RsVrijednost Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as RsVrijednost;
        }

        /// <summary>
        /// An int argument binds to this overload rather than Find(object), giving a linear scan
        /// that returns the first item with that Id, or null when none matches.
        /// </summary>
        public RsVrijednost Find(int Id)
        {
            foreach (RsVrijednost trb in this)
            {
                if (trb.Id == Id) return trb;
            }
            return null;
        }
    }
}
