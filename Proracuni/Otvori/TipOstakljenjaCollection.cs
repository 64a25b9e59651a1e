/*
 * Keeps the rows of the TipoviOstakljenja table as TipOstakljenja items in one collection created
 * on the first read of Instance. The private constructor reads the whole table through a data
 * reader, turning each row into an item and adding it, and every later Instance read returns that
 * object. Dispose clears the list and the stored instance, so the next access builds a fresh
 * collection from a new query.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    public class TipOstakljenjaCollection : Collection
    {
        static TipOstakljenjaCollection instance;

        private TipOstakljenjaCollection()
        {
            // Assigned before rows are added, so it is set when the base Add runs in the loop.
            ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviOstakljenja");
            while (dr.Read())
            {
                TipOstakljenja tipOstakljenja = new TipOstakljenja(dr);
                Add(tipOstakljenja);
            }
            dr.Close();
        }

        public static TipOstakljenjaCollection Instance
        {
            get
            {
                if (instance == null) instance = new TipOstakljenjaCollection();
                return TipOstakljenjaCollection.instance;
            }
            private set
            {
                TipOstakljenjaCollection.instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            new TipOstakljenja();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        public TipOstakljenja this[int index]
        {
            // indexer declaration  
            get
            {
                return base[index] as TipOstakljenja;
            }
        }

        /// <summary>
        /// A plain int argument picks Find(int) instead, so this overload runs for other key types
        /// or an int typed as object.
        /// </summary>
        public TipOstakljenja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipOstakljenja;
        }

        public TipOstakljenja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipOstakljenja;
        }

        public TipOstakljenja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipOstakljenja;
        }

        public TipOstakljenja Find(int Id)
        {
            // Returns null for an empty collection or an Id with no match.
            foreach (TipOstakljenja trb in this)
            {
                if (trb.Id == Id) return trb;
            }
            return null;
        }
    }
}
