/*
 * Reads every row of the PartialShadingCorrFf database table into a lazily created collection, one
 * PartialShadingCorrFf per row. Typed wrappers cover the base Collection's indexer and Find
 * methods. Dispose empties the list and clears the instance, so the next Instance access queries
 * the database again.
 */
using System.Collections.Generic;

using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    public class PartialShadingCorrFfCollection : Collection
    {
        private static PartialShadingCorrFfCollection instance;
        private PartialShadingCorrFfCollection()
        {
            ChildObject = this;

            // The whole table is loaded in the constructor, once per instance, and items keep the
            // reader's row order.
            System.Data.Common.DbDataReader dtr = ManageDB.GetDataReader("SELECT * FROM PartialShadingCorrFf");

            while (dtr.Read())
            {
                PartialShadingCorrFf korekcija = new PartialShadingCorrFf(dtr);
                Add(korekcija);
            }

            dtr.Close();
        }
        public static PartialShadingCorrFfCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PartialShadingCorrFfCollection();
                }
                return instance;
            }
            // The setter is private and is used only by Dispose to reset the singleton.
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        /// <summary>
        /// This creates a PartialShadingCorrFf with its parameterless constructor and keeps no
        /// reference to it; this method itself does not add it to the list.
        /// </summary>
        public override void Add()
        {
            new PartialShadingCorrFf();
        }
        public override void Remove(object gd)
        {
            base.Remove(gd);
        }
        /// <summary>
        /// The as cast yields null when the stored item is not a PartialShadingCorrFf.
        /// </summary>
        public PartialShadingCorrFf this[int index]
        {
            get { return base[index] as PartialShadingCorrFf; }
        }
        public PartialShadingCorrFf Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PartialShadingCorrFf;
        }
        public PartialShadingCorrFf Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PartialShadingCorrFf;
        }
        /// <summary>
        /// The names and values are passed as parallel arrays to the base lookup.
        /// </summary>
        public PartialShadingCorrFf Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PartialShadingCorrFf;
        }
        /// <summary>
        /// Scans the items in order and returns the first one whose Id matches, or null when none
        /// does.
        /// </summary>
        public PartialShadingCorrFf Find(int Id)
        {
            foreach (PartialShadingCorrFf item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;

        }
    }
}
