/*
 * Provides a fixed singleton list of the two hot-water system kinds, centralised and
 * decentralised. Entries can be reached by Id, by the base class's key or column search, or as the
 * default. Dispose clears the list and nulls the singleton, and Instance rebuilds both records on
 * the next read.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    public class VrstaSustavaPTV_Collection : Basics.Collection
    {
        static VrstaSustavaPTV_Collection instance;
        private VrstaSustavaPTV_Collection()
        {
            ChildObject = this;
            // The two records carry opposite values in all three boolean arguments.
            Add(new VrstaSustavaPTV_Record(1, "Centralizirani sustav", true, false, true));
            Add(new VrstaSustavaPTV_Record(2, "Decentralizirani sustav", false, true, false));
        }
        public static VrstaSustavaPTV_Collection Instance
        {
            get
            {
                if (instance == null) instance = new VrstaSustavaPTV_Collection();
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
        /// Does nothing, so the list holds only the constructor's two records.
        /// </summary>
        public override void Add() { }

        new public VrstaSustavaPTV_Record this[int index]
        {
            get
            {
                return base[index] as VrstaSustavaPTV_Record;
            }
        }
        new public VrstaSustavaPTV_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as VrstaSustavaPTV_Record);
        }
        new public VrstaSustavaPTV_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as VrstaSustavaPTV_Record);
        }
        new public VrstaSustavaPTV_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as VrstaSustavaPTV_Record);
        }
        /// <summary>
        /// Returns the first record with this Id, or null.
        /// </summary>
        public VrstaSustavaPTV_Record Find(int Id)
        {
            foreach (VrstaSustavaPTV_Record l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        /// <summary>
        /// Returns the first record in insertion order whose Default is true, or null.
        /// </summary>
        public VrstaSustavaPTV_Record GetDefault()
        {
            VrstaSustavaPTV_Record record = null;
            foreach (VrstaSustavaPTV_Record item in instance)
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
