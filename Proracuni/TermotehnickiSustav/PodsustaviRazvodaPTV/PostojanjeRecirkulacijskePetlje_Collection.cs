/*
 * Provides a fixed singleton list of two choices: hot-water distribution with or without a
 * recirculation loop. Entries can be found by Id, by the base class's key or column search, or as
 * the default pick. Dispose empties the list and clears the singleton, and the next Instance
 * access rebuilds both records.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    public class PostojanjeRecirkulacijskePetlje_Collection : Basics.Collection
    {
        static PostojanjeRecirkulacijskePetlje_Collection instance;
        private PostojanjeRecirkulacijskePetlje_Collection()
        {
            ChildObject = this;
            // The two records hold opposite values in each of their three boolean arguments.
            Add(new PostojanjeRecirkulacijskePetlje_Record(1, "Razvod s recirkulacijskom petljom", true, false, true));
            Add(new PostojanjeRecirkulacijskePetlje_Record(2, "Razvod bez recirkulacijske petlje", false, true, false));
        }
        public static PostojanjeRecirkulacijskePetlje_Collection Instance
        {
            get
            {
                if (instance == null) instance = new PostojanjeRecirkulacijskePetlje_Collection();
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
        /// Does nothing, so the list keeps exactly the two constructor records.
        /// </summary>
        public override void Add() { }

        /// <summary>
        /// Returns null instead of throwing if the item at that index is not of this record type.
        /// </summary>
        new public PostojanjeRecirkulacijskePetlje_Record this[int index]
        {
            get
            {
                return base[index] as PostojanjeRecirkulacijskePetlje_Record;
            }
        }
        new public PostojanjeRecirkulacijskePetlje_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as PostojanjeRecirkulacijskePetlje_Record);
        }
        new public PostojanjeRecirkulacijskePetlje_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as PostojanjeRecirkulacijskePetlje_Record);
        }
        new public PostojanjeRecirkulacijskePetlje_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as PostojanjeRecirkulacijskePetlje_Record);
        }
        /// <summary>
        /// Returns the first record with this Id, or null. Find(1) and Find(2) are the only hits.
        /// </summary>
        public PostojanjeRecirkulacijskePetlje_Record Find(int Id)
        {
            foreach (PostojanjeRecirkulacijskePetlje_Record l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        /// <summary>
        /// Returns the first record in insertion order with Default set, or null if none has it.
        /// </summary>
        public PostojanjeRecirkulacijskePetlje_Record GetDefault()
        {
            PostojanjeRecirkulacijskePetlje_Record record = null;
            foreach (PostojanjeRecirkulacijskePetlje_Record item in instance)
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
