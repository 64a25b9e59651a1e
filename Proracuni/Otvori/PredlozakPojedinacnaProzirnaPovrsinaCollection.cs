/*
 * Loads and holds glazing-surface templates read from the PredlozakPojedinacneProzirnePovrsine
 * table. The private constructor reads every row, while the public one reads only the rows that
 * belong to a given opening template, ordered by Id. Each row becomes one
 * PredlozakPojedinacnaProzirnaPovrsina built from the open reader. Typed indexer and Find
 * overloads cast the base results, and Find(int) scans the loaded items in memory.
 */
using System;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    public class PredlozakPojedinacnaProzirnaPovrsinaCollection : Collection
    {
        private PredlozakPojedinacnaProzirnaPovrsinaCollection()
        {
            // Points the base collection at this instance, and both constructors do this before
            // loading rows.
            this.ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakPojedinacneProzirnePovrsine");
            while (dr.Read())
            {
                PredlozakPojedinacnaProzirnaPovrsina pojedinacnaProzirnaPovrsina = new PredlozakPojedinacnaProzirnaPovrsina(dr);

                this.Add(pojedinacnaProzirnaPovrsina);

            }
            dr.Close();
        }


        /// <summary>
        /// PARAMETARSKI KONSTRUKTOR - po datom otvoru učitava sve površine tog otvora
        /// </summary>
        /// <param name="otvor"></param>
        public PredlozakPojedinacnaProzirnaPovrsinaCollection(PredlozakOtvor otvor)
        {
            this.ChildObject = this;
            // The filter uses the opening's Id, so an opening with no saved surfaces yields an
            // empty collection.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakPojedinacneProzirnePovrsine WHERE IdPredlozakOtvori='" + otvor.Id + "' ORDER BY Id");
            while (dr.Read())
            {
                PredlozakPojedinacnaProzirnaPovrsina pojedinacnaProzirnaPovrsina = new PredlozakPojedinacnaProzirnaPovrsina(dr);

                this.Add(pojedinacnaProzirnaPovrsina);

            }
            dr.Close();
        }


        public override void Dispose()
        {
            // Dispose only empties the in-memory list and does not delete any database rows.
            base.List.Clear();
        }


        /// <summary>
        /// Dodaje sa new PredlozakPojedinacnaProzirnaPovrsina();
        /// </summary>
        public override void Add()
        {
            this.Add(new PredlozakPojedinacnaProzirnaPovrsina());
        }


        public override void Add(object o)
        {
            base.Add(o);
        }


        public override void Remove(Object gd)
        {
            base.Remove(gd);


        }

        public PredlozakPojedinacnaProzirnaPovrsina this[int index]
        {
            get
            {
                // Because of the as cast, an item of any other type comes back as null instead of
                // throwing.
                return base[index] as PredlozakPojedinacnaProzirnaPovrsina;
            }
        }
        public PredlozakPojedinacnaProzirnaPovrsina Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PredlozakPojedinacnaProzirnaPovrsina;
        }

        public PredlozakPojedinacnaProzirnaPovrsina Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PredlozakPojedinacnaProzirnaPovrsina;
        }
        public PredlozakPojedinacnaProzirnaPovrsina Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PredlozakPojedinacnaProzirnaPovrsina;
        }

        /// <summary>
        /// Vraca referencu na zadani predlozak
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PredlozakPojedinacnaProzirnaPovrsina Find(int Id)
        {
            // A linear scan that returns the first surface whose Id matches, or null when none
            // does, so its cost grows with the number of loaded surfaces.
            foreach (PredlozakPojedinacnaProzirnaPovrsina pojedinacnaProzirnaPovrsina in this)
            {
                if (pojedinacnaProzirnaPovrsina.Id == Id)
                {
                    return pojedinacnaProzirnaPovrsina;
                }
            }
            return null;
        }




    }
}
