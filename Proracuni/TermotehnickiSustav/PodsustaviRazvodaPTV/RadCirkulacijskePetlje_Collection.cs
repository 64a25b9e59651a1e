/*
 * Holds a fixed singleton list of the two circulation loop operating modes, continuous and
 * regulated. Entries can be looked up by Id, by the base class's key or column search, or as the
 * default. Dispose clears the list and the singleton, so the next Instance read creates both
 * records again.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    public class RadCirkulacijskePetlje_Collection : Basics.Collection
    {
        static RadCirkulacijskePetlje_Collection instance;
        private RadCirkulacijskePetlje_Collection()
        {
            ChildObject = this;
            // Each of the three boolean arguments is reversed between the two records.
            Add(new RadCirkulacijskePetlje_Record(1, "Kontinuirani rad", true, false, true));
            Add(new RadCirkulacijskePetlje_Record(2, "Regulirani rad", false, true, false));
        }
        public static RadCirkulacijskePetlje_Collection Instance
        {
            get
            {
                if (instance == null) instance = new RadCirkulacijskePetlje_Collection();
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
        /// A no-op override, so nothing beyond the constructor's records is added this way.
        /// </summary>
        public override void Add() { }

        /// <summary>
        /// Because of the as cast, an item of another type comes back as null.
        /// </summary>
        new public RadCirkulacijskePetlje_Record this[int index]
        {
            get
            {
                return base[index] as RadCirkulacijskePetlje_Record;
            }
        }
        new public RadCirkulacijskePetlje_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as RadCirkulacijskePetlje_Record);
        }
        new public RadCirkulacijskePetlje_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as RadCirkulacijskePetlje_Record);
        }
        new public RadCirkulacijskePetlje_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as RadCirkulacijskePetlje_Record);
        }
        /// <summary>
        /// A linear scan for the first record with this Id, returning null otherwise.
        /// </summary>
        public RadCirkulacijskePetlje_Record Find(int Id)
        {
            foreach (RadCirkulacijskePetlje_Record l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        /// <summary>
        /// Picks the first record in insertion order whose Default is true, or null.
        /// </summary>
        public RadCirkulacijskePetlje_Record GetDefault()
        {
            RadCirkulacijskePetlje_Record record = null;
            foreach (RadCirkulacijskePetlje_Record item in instance)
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
