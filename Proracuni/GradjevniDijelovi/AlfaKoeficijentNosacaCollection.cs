/*
 * Keeps one shared, in-memory list of AlfaKoeficijentNosaca objects. The first read of Instance
 * creates the list and fills it with one object per row of AlfaKoeficijentiNosaca. Later reads
 * return the same list until Dispose clears it and drops the instance; the next read after that
 * reloads from the database. Add creates a new database row through the item's parameterless
 * constructor. The Find overloads narrow the base lookups to the item type.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    public class AlfaKoeficijentNosacaCollection : Collection
    {
        #region Singleton
        private AlfaKoeficijentNosacaCollection()
        {
            ChildObject = this;
        }
        static private AlfaKoeficijentNosacaCollection instance;
        static public AlfaKoeficijentNosacaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Assigned before the loop, so the instance already exists while rows are
                    // added to it.
                    instance = new AlfaKoeficijentNosacaCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM AlfaKoeficijentiNosaca");
                    while (dr.Read())
                    {
                        // The reader constructor does not register itself, so each row enters the
                        // list only through the Add call below.
                        AlfaKoeficijentNosaca item = new AlfaKoeficijentNosaca(dr);
                        instance.Add(item);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }
        #endregion


        public override void Dispose()
        {
            List.Clear();
            // Goes through the private setter to null the field, so the next Instance read
            // rebuilds the list from the table.
            Instance = null;
        }
        /// <summary>
        /// Adds a freshly inserted row; the parameterless constructor adds itself to Instance.
        /// </summary>
        public override void Add()
        {
            // The result is discarded because the constructor inserts the row and adds itself to
            // Instance.
            new AlfaKoeficijentNosaca();
        }

        #region Properties
        public new AlfaKoeficijentNosaca this[int index]
        {
            // The as cast yields null, not an exception, if the stored item is of another type.
            get { return base[index] as AlfaKoeficijentNosaca; }
        }
        #endregion

        #region Find
        public AlfaKoeficijentNosaca Find(Object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as AlfaKoeficijentNosaca;
        }

        public AlfaKoeficijentNosaca Find(string ColumnName, Object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as AlfaKoeficijentNosaca;
        }

        public AlfaKoeficijentNosaca Find(string[] ColumnNames, Object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as AlfaKoeficijentNosaca;
        }

        /// <summary>
        /// Scans the list in order and returns the first item with a matching Id, or null if none
        /// match.
        /// </summary>
        public AlfaKoeficijentNosaca Find(int Id)
        {
            foreach (AlfaKoeficijentNosaca o in this)
            {
                if (o.Id == Id)
                {
                    return o;
                }
            }
            return null;
        }

        #endregion
    }
}
