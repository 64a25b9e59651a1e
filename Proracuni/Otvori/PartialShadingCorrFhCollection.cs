/*
 * Reads every row of the PartialShadingCorrFh database table into a lazily created collection, one
 * PartialShadingCorrFh per row. Typed wrappers cover the base Collection's indexer and Find
 * methods. Dispose empties the list and clears the instance, so the next Instance access queries
 * the database again.
 */
using System.Collections.Generic;

using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    public class PartialShadingCorrFhCollection : Collection
    {
        private static PartialShadingCorrFhCollection instance;
        private PartialShadingCorrFhCollection()
        {
            ChildObject = this;

            // The whole table is loaded in the constructor, once per instance, and items keep the
            // reader's row order.
            System.Data.Common.DbDataReader dtr = ManageDB.GetDataReader("SELECT * FROM PartialShadingCorrFh");

            while (dtr.Read())
            {
                PartialShadingCorrFh korekcija = new PartialShadingCorrFh(dtr);
                Add(korekcija);
            }

            dtr.Close();
        }
        public static PartialShadingCorrFhCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PartialShadingCorrFhCollection();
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
        /// This creates a PartialShadingCorrFh with its parameterless constructor and keeps no
        /// reference to it; this method itself does not add it to the list.
        /// </summary>
        public override void Add()
        {
            new PartialShadingCorrFh();
        }
        public override void Remove(object gd)
        {
            base.Remove(gd);
        }
        /// <summary>
        /// The as cast yields null when the stored item is not a PartialShadingCorrFh.
        /// </summary>
        public PartialShadingCorrFh this[int index]
        {
            get { return base[index] as PartialShadingCorrFh; }
        }
        public PartialShadingCorrFh Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PartialShadingCorrFh;
        }
        public PartialShadingCorrFh Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PartialShadingCorrFh;
        }
        /// <summary>
        /// The names and values are passed as parallel arrays to the base lookup.
        /// </summary>
        public PartialShadingCorrFh Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PartialShadingCorrFh;
        }
        /// <summary>
        /// Scans the items in order and returns the first one whose Id matches, or null when none
        /// does.
        /// </summary>
        public PartialShadingCorrFh Find(int Id)
        {
            foreach (PartialShadingCorrFh item in this)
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
