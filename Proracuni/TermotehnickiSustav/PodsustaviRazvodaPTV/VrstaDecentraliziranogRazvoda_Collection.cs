/*
 * Holds a fixed singleton list of four decentralised distribution layouts, from one outlet in a
 * room up to a distributor within a household unit. Each entry carries an Id, a label naming a
 * pipe length case, a number and a flag. Entries are looked up by Id, by the base class's key or
 * column search, or as the default. Dispose clears the list and the singleton, and the next
 * Instance access rebuilds all four records.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    public class VrstaDecentraliziranogRazvoda_Collection : Basics.Collection
    {
        static VrstaDecentraliziranogRazvoda_Collection instance;
        private VrstaDecentraliziranogRazvoda_Collection()
        {
            ChildObject = this;
            // The numeric arguments for the four records are 1, 3, 4 and 6. Only this first record
            // passes true as its last argument.
            Add(new VrstaDecentraliziranogRazvoda_Record(1, "Duljina cjevovoda za jedno izljevno mjesto u prostoriji", 1, true));
            Add(new VrstaDecentraliziranogRazvoda_Record(2, "Duljina cjevovoda za više izljevnih mjesta u prostoriji (npr. u kupaonici)", 3, false));
            Add(new VrstaDecentraliziranogRazvoda_Record(3, "Duljina cjevovoda za više izljevnih mjesta u susjednoj prostoriji s instalacijom u zajedničkom zidu", 4, false));
            Add(new VrstaDecentraliziranogRazvoda_Record(4, "Duljina cjevovoda za razdjelnik u sklopu kućne jedinice", 6, false));
        }
        public static VrstaDecentraliziranogRazvoda_Collection Instance
        {
            get
            {
                if (instance == null) instance = new VrstaDecentraliziranogRazvoda_Collection();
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
        /// A no-op, so the four constructor records are the whole list.
        /// </summary>
        public override void Add() { }

        /// <summary>
        /// Yields null when the item at that index is not of this record type.
        /// </summary>
        new public VrstaDecentraliziranogRazvoda_Record this[int index]
        {
            get
            {
                return base[index] as VrstaDecentraliziranogRazvoda_Record;
            }
        }
        new public VrstaDecentraliziranogRazvoda_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as VrstaDecentraliziranogRazvoda_Record);
        }
        new public VrstaDecentraliziranogRazvoda_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as VrstaDecentraliziranogRazvoda_Record);
        }
        new public VrstaDecentraliziranogRazvoda_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as VrstaDecentraliziranogRazvoda_Record);
        }
        /// <summary>
        /// Linear search by Id; for example, Find(4) returns the household-unit distributor record,
        /// and Find(5) returns null.
        /// </summary>
        public VrstaDecentraliziranogRazvoda_Record Find(int Id)
        {
            foreach (VrstaDecentraliziranogRazvoda_Record l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        /// <summary>
        /// Scans the singleton in insertion order and returns the first record whose Default is
        /// true, or null if none is.
        /// </summary>
        public VrstaDecentraliziranogRazvoda_Record GetDefault()
        {
            VrstaDecentraliziranogRazvoda_Record record = null;
            foreach (VrstaDecentraliziranogRazvoda_Record item in instance)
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
