/*
 * Holds a fixed two-entry list of heating-type records as a single lazily created shared instance.
 * The typed indexer and Find overloads forward to the base collection and cast the result, so a
 * miss yields null. Find(int) and GetDefault scan the list themselves.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VrstaGrijanjaUcinkovitost_Collection : Basics.Collection
    {
        private static VrstaGrijanjaUcinkovitost_Collection instance;
        
        private VrstaGrijanjaUcinkovitost_Collection()
        {
            this.ChildObject = this;

            this.Add(new VrstaGrijanjaUcinkovitost_Record(1, "Zračno grijanje", true, false, true));
            this.Add(new VrstaGrijanjaUcinkovitost_Record(2, "Grijanje ogrjevnim tijelima ili panelno/površinsko grijanje", false, true, false));
        }

        public static VrstaGrijanjaUcinkovitost_Collection Instance
        {
            get{
                // Creates the list on first read; after Dispose, the next read builds a new one
                // holding both records again.
                if(instance == null)
                {
                    instance = new VrstaGrijanjaUcinkovitost_Collection();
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
            this.List.Clear();
            // Code still holding the old object sees zero records after this.
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add is a no-op, so the list holds only what the constructor put in.
        /// </summary>
        public override void Add()
        {
        }

        public new VrstaGrijanjaUcinkovitost_Record this[int index]{
            get{
                return base[index] as VrstaGrijanjaUcinkovitost_Record;
            }
         }

        public new VrstaGrijanjaUcinkovitost_Record Find(object PrimaryKeyValue){
            return base.Find(PrimaryKeyValue) as VrstaGrijanjaUcinkovitost_Record;
        }
 		
        public new VrstaGrijanjaUcinkovitost_Record Find(string ColumnName, object ColumnValue){
            return base.Find(ColumnName, ColumnValue) as VrstaGrijanjaUcinkovitost_Record;
        }

        public new VrstaGrijanjaUcinkovitost_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaGrijanjaUcinkovitost_Record;
        }
        /// <summary>
        /// Returns the first record whose Id equals the argument, or null: Find(1) gives the first
        /// record added and Find(3) gives null.
        /// </summary>
        public VrstaGrijanjaUcinkovitost_Record Find(int Id)
        {
		    foreach (VrstaGrijanjaUcinkovitost_Record record in this)
		    {
			    if (record.Id == Id)
			    {
				    return record;
			    }
		    }
		    return null;
        }

        public VrstaGrijanjaUcinkovitost_Record GetDefault()
        {
            VrstaGrijanjaUcinkovitost_Record record = null;
            // Iterates the static field, not this, and stops at the first record whose Default is
            // true; returns null if none is.
            foreach (VrstaGrijanjaUcinkovitost_Record item in instance)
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
