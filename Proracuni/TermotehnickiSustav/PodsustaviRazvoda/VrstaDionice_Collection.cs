/*
 * Keeps three pipe-section kinds, described by whether the section runs through an internal wall
 * or outside it, an externally insulated outer wall, or an uninsulated outer wall. They form a
 * lazily created single collection. Besides the usual lookups by index, key, column, Id and
 * default, GetUnutarnji filters the rows by their UnutrasnjiZid flag. Dispose clears the rows and
 * the static reference so the next Instance read reseeds them.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class VrstaDionice_Collection : Basics.Collection
    {
        private static VrstaDionice_Collection instance;
        private VrstaDionice_Collection()
        {
            this.ChildObject = this;
            // In each seed row, exactly one of the three middle flags is true, a different one for
            // each row.
            Add(new VrstaDionice_Record(1, "Dionica prolazi kroz unutrašnji zid ili izvan zida", true, false, false, true));
            Add(new VrstaDionice_Record(2, "Dionica prolazi kroz vanjski zid izoliran izvana", false, true, false, false));
            Add(new VrstaDionice_Record(3, "Dionica prolazi kroz vanjski neizolirani zid", false, false, true, false));
        }
        public static VrstaDionice_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new VrstaDionice_Collection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        /// <summary>
        /// After this call, a reference held from before stays empty, while Instance hands out a
        /// freshly seeded collection.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        public override void Add()
        {
        }
        public VrstaDionice_Record this[int index]
        {
            get
            {
                return base[index] as VrstaDionice_Record;
            }
        }
        public VrstaDionice_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaDionice_Record;
        }
        public VrstaDionice_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaDionice_Record;
        }
        public VrstaDionice_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaDionice_Record;
        }

        /// <summary>
        /// Linear scan that returns the first record with a matching Id, or null.
        /// </summary>
        public VrstaDionice_Record Find(int Id)
        {
            foreach (VrstaDionice_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Returns the first row with Default set, or null if no row has it set.
        /// </summary>
        public VrstaDionice_Record GetDefault()
        {
            VrstaDionice_Record _default = null;
            foreach (VrstaDionice_Record record in instance)
                if (record.Default)
                {
                    _default = record;
                    break;
                }

            return _default;
        }

        /// <summary>
        /// Collects every record with UnutrasnjiZid set, in collection order. It returns an empty
        /// list, not null, when none qualifies, and a new list on each call, so callers may change
        /// it freely.
        /// </summary>
        public List<VrstaDionice_Record> GetUnutarnji()
        {
            List<VrstaDionice_Record> records = new List<VrstaDionice_Record>();
            foreach (VrstaDionice_Record record in this)
                if (record.UnutrasnjiZid)
                    records.Add(record);

            return records;
        }
    }
}
