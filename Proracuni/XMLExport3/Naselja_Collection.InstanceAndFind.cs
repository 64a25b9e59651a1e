/*
 * Keeps one shared, lazily created collection of Naselja_Record items and gives typed lookups over
 * it. The Find overloads and the indexer pass the base collection's result through an `as` cast.
 * Find(int) and GetDefault scan the items in order instead. Dispose empties the list and drops the
 * shared reference, so the next Instance read starts a new, empty collection.
 */
using Basics;

namespace Proracuni.XMLExport3
{
    public partial class Naselja_Collection : Basics.Collection
    {
        /// <summary>
        /// Built on the first read, and again on the first read after Dispose has set it back to
        /// null.
        /// </summary>
        public static Naselja_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new Naselja_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add() {}

        /// <summary>
        /// The `as` cast yields null when the base entry is not a Naselja_Record.
        /// </summary>
        public new Naselja_Record this[int index]
        {
            get { return base[index] as Naselja_Record; }
        }

        public new Naselja_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Naselja_Record;
        }

        public new Naselja_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Naselja_Record;
        }

        public new Naselja_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Naselja_Record;
        }

        /// <summary>
        /// Linear scan that returns the first record whose Id matches, or null; if two records
        /// share an Id, only the earlier one can be found.
        /// </summary>
        public Naselja_Record Find(int Id)
        {
            foreach (Naselja_Record record in this)
                if (record.Id == Id)
                    return record;
            return null;
        }

        /// <summary>
        /// Returns the first item with Default set, in collection order, or null when none is
        /// flagged or the collection is empty.
        /// </summary>
        public Naselja_Record GetDefault()
        {
            Naselja_Record record = null;
            foreach (Naselja_Record item in instance)
                if (item.Default)
                {
                    record = item;
                    break;
                }
            return record;
        }
    }
}
