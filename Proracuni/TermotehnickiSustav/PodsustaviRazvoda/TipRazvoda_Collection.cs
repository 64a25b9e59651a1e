/*
 * Provides three distribution types: low, medium and high temperature. Each sets one flag out of
 * three and carries a numeric value that rises from row to row (35, 50, 70). They are kept as a
 * lazily created single collection with lookups by index, key, column, Id and default. Dispose
 * empties the collection and forgets it, so the next Instance read rebuilds the three rows.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TipRazvoda_Collection : Basics.Collection
    {
        private static TipRazvoda_Collection instance;
        private TipRazvoda_Collection()
        {
            this.ChildObject = this;
            // Ids run 1 to 3, and Find(int) relies on them to pick a row.
            Add(new TipRazvoda_Record(1, "Niskotemperaturni razvod", true, false, false, 35, true));
            Add(new TipRazvoda_Record(2, "Srednjetemperaturni razvod", false, true, false, 50, false));
            Add(new TipRazvoda_Record(3, "Visokotemperaturni razvod", false, false, true, 70, false));
        }
        public static TipRazvoda_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new TipRazvoda_Collection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        /// <summary>
        /// This override does nothing, so rows come only from the constructor.
        /// </summary>
        public override void Add()
        {
        }
        public TipRazvoda_Record this[int index]
        {
            get
            {
                return base[index] as TipRazvoda_Record;
            }
        }
        /// <summary>
        /// The Find overloads defer to the base search and cast with as, so a miss yields null.
        /// </summary>
        public TipRazvoda_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipRazvoda_Record;
        }
        public TipRazvoda_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipRazvoda_Record;
        }
        public TipRazvoda_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipRazvoda_Record;
        }

        /// <summary>
        /// Returns the first record with this Id, or null.
        /// </summary>
        public TipRazvoda_Record Find(int Id)
        {
            foreach (TipRazvoda_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Stops at the first record with Default set; returns null if none has it set.
        /// </summary>
        public TipRazvoda_Record GetDefault()
        {
            TipRazvoda_Record _default = null;
            foreach (TipRazvoda_Record record in instance)
                if (record.Default)
                {
                    _default = record;
                    break;
                }
            return _default;
        }
    }
}
