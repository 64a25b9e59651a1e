/*
 * Keeps a fixed singleton list of two pipe placement cases for hot-water distribution: pipes in a
 * shared wall serving several rooms, and all other cases. Entries are found by Id, by the base
 * class's key or column search, or as the default. Dispose empties the list and drops the
 * singleton, which Instance then rebuilds.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    public class SmjestajCjevovoda_Collection : Basics.Collection
    {
        static SmjestajCjevovoda_Collection instance;
        private SmjestajCjevovoda_Collection()
        {
            ChildObject = this;
            // The boolean arguments of the two records are opposite in every position.
            Add(new SmjestajCjevovoda_Record(1, "Spojni cjevovodi razvoda PTV-a smješteni u zajedničkom zidu za više prostorija", true, false, true));
            Add(new SmjestajCjevovoda_Record(2, "Ostali slučajevi", false, true, false));
        }
        public static SmjestajCjevovoda_Collection Instance
        {
            get
            {
                if (instance == null) instance = new SmjestajCjevovoda_Collection();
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
        /// Does nothing, so only the two constructor records are present.
        /// </summary>
        public override void Add() { }

        /// <summary>
        /// Returns null, not an exception, if the item at that index is not of this record type.
        /// </summary>
        new public SmjestajCjevovoda_Record this[int index]
        {
            get
            {
                return base[index] as SmjestajCjevovoda_Record;
            }
        }
        new public SmjestajCjevovoda_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as SmjestajCjevovoda_Record);
        }
        new public SmjestajCjevovoda_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as SmjestajCjevovoda_Record);
        }
        new public SmjestajCjevovoda_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as SmjestajCjevovoda_Record);
        }
        /// <summary>
        /// Returns the first record with this Id, or null.
        /// </summary>
        public SmjestajCjevovoda_Record Find(int Id)
        {
            foreach (SmjestajCjevovoda_Record l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        /// <summary>
        /// Returns the first record with Default set, in insertion order, or null.
        /// </summary>
        public SmjestajCjevovoda_Record GetDefault()
        {
            SmjestajCjevovoda_Record record = null;
            foreach (SmjestajCjevovoda_Record item in instance)
            {
                if (item.Default)
                {
                    record = item;
                    break;
                }
            }
            return record;
        }

        
    }
}
