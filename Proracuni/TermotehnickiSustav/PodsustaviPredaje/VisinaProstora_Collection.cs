/*
 * Keeps a fixed list of three room-height bands as one lazily built shared instance, which callers
 * read by index, id, column value or Default flag. Dispose empties the list and drops the shared
 * reference, so the next Instance read rebuilds the same three records.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VisinaProstora_Collection : Basics.Collection
    {
        private static VisinaProstora_Collection instance;
        
        private VisinaProstora_Collection()
        {
            this.ChildObject = this;

            // Ids 1 to 3 are the keys that Find(int Id) compares against.
            this.Add(new VisinaProstora_Record(1, "Visina prostorija h <= 4 [m]", true, false, false, true));
            this.Add(new VisinaProstora_Record(2, "Visina prostorija 4 [m] < h <= 10 [m]", false, true, false, false));
            this.Add(new VisinaProstora_Record(3, "Visina prostorija h > 10 [m]", false, false, true, false));
        }

        public static VisinaProstora_Collection Instance
        {
            get{
                if(instance == null)
                {
                    instance = new VisinaProstora_Collection();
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
            // Any reference taken before this call keeps pointing at the emptied object.
            Instance = null;
        }

        public override void Add()
        {
        }

        public new VisinaProstora_Record this[int index]{
            get{
                // The as cast yields null when the stored item is not this record type.
                return base[index] as VisinaProstora_Record;
            }
         }

        public new VisinaProstora_Record Find(object PrimaryKeyValue){
            return base.Find(PrimaryKeyValue) as VisinaProstora_Record;
        }
 		
        public new VisinaProstora_Record Find(string ColumnName, object ColumnValue){
            return base.Find(ColumnName, ColumnValue) as VisinaProstora_Record;
        }

        public new VisinaProstora_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VisinaProstora_Record;
        }
        /// <summary>
        /// Linear scan for the first matching Id: Find(2) gives the middle band and Find(7) gives
        /// null. An int argument binds here rather than to Find(object).
        /// </summary>
        public VisinaProstora_Record Find(int Id)
        {
		    foreach (VisinaProstora_Record record in this)
		    {
			    if (record.Id == Id)
			    {
				    return record;
			    }
		    }
		    return null;
        }

        public VisinaProstora_Record GetDefault()
        {
            VisinaProstora_Record record = null;
            // Reads the static field rather than this and returns the first record with Default
            // set, or null if no record has it.
            foreach (VisinaProstora_Record item in instance)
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
