/*
 * Keeps one lazily created list of three NalijeznaPovrsina_Record entries, built in the private
 * constructor, and gives typed access to them. Instance creates the list on first read; Dispose
 * clears it and nulls the field through the private setter, so a later read starts over with the
 * same three entries. The indexer and three Find overloads forward to the base class and cast with
 * as, yielding null when the result is not this record type.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class NalijeznaPovrsinaCollection : Basics.Collection
    {
        private static NalijeznaPovrsinaCollection instance;

        private NalijeznaPovrsinaCollection()
        {
            // Set on the base before any record is added.
            ChildObject = this;

            Add(new NalijeznaPovrsina_Record(1, "Površinsko grijanje bez minimalne izolacije prema HRN EN 1264", 0.86f, true));
            Add(new NalijeznaPovrsina_Record(2, "Površinsko grijanje s minimalnom izolacijom prema HRN EN 1264", 0.95f, false));
            Add(new NalijeznaPovrsina_Record(3, "Površinsko grijanje sa 100% boljom izolacijom u donosu na traženu u HRN EN 1264", 0.99f, false));
        }

        public static NalijeznaPovrsinaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NalijeznaPovrsinaCollection();
                }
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
            // A reference kept from before this call still points at the old, now emptied list.
            Instance = null;
        }

        public override void Add()
		{
		}


        public NalijeznaPovrsina_Record this[int index]
        {
            get { return (base[index] as NalijeznaPovrsina_Record); }
        }

        public NalijeznaPovrsina_Record Find(object PrimaryKeyValue)
        { return (base.Find(PrimaryKeyValue) as NalijeznaPovrsina_Record); }


        public NalijeznaPovrsina_Record Find(string ColumnName, object ColumnValue)
        { return (base.Find(ColumnName, ColumnValue) as NalijeznaPovrsina_Record); }


        public NalijeznaPovrsina_Record Find(string[] ColumnNames, object[] ColumnValues)
        { return (base.Find(ColumnNames, ColumnValues) as NalijeznaPovrsina_Record); }

        
        /// <summary>
        /// Linear scan by Id; with ids 1 to 3 from the constructor, Find(4) walks all three and
        /// returns null.
        /// </summary>
        public NalijeznaPovrsina_Record Find(int Id)
        {
            foreach (NalijeznaPovrsina_Record record in this)
            {
                if(record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }


        public NalijeznaPovrsina_Record GetDefault()
        {
            NalijeznaPovrsina_Record defaultNalijeznaPovrsina = null;

            // Stops at the first record whose Default is true, so a second default would never be
            // returned.
            foreach (NalijeznaPovrsina_Record nalijeznaPovrsina in instance)
            {
                if (nalijeznaPovrsina.Default)
                {
                    defaultNalijeznaPovrsina = nalijeznaPovrsina;
                    break;
                }
            }
            return defaultNalijeznaPovrsina;
        }
    }
}
