/*
 * Exposes two air-heating kinds as a fixed, shared lookup list that is built on first access
 * through Instance. Lookups by index, key, column or id return the typed record or null, and
 * GetDefault picks the first record flagged Default. Dispose clears the list and the shared
 * reference so that a later read starts over.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VrstaZracnogGrijanja_Collection : Basics.Collection
    {
        private static VrstaZracnogGrijanja_Collection instance;
        
        private VrstaZracnogGrijanja_Collection()
        {
            this.ChildObject = this;
            
            // Ids 1 and 2 are the values Find(int Id) looks for.
            this.Add(new VrstaZracnogGrijanja_Record(1, "Dodatno grijanje ubacivanog zraka (dodatni grijač)", true, false, true));
            this.Add(new VrstaZracnogGrijanja_Record(2, "Grijanje optočnog zraka (indukcijski grijači, ventilokonvektori)", false, true, false));
        }

        public static VrstaZracnogGrijanja_Collection Instance
        {
            get{
                if(instance == null)
                {
                    instance = new VrstaZracnogGrijanja_Collection();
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
            // After this, Instance builds a new object, while the cleared one keeps zero records.
            Instance = null;
        }

        public override void Add()
        {
        }

        public new VrstaZracnogGrijanja_Record this[int index]{
            get{
                return base[index] as VrstaZracnogGrijanja_Record;
            }
         }

        /// <summary>
        /// The as cast turns a miss, or a record of another type, into null.
        /// </summary>
        public new VrstaZracnogGrijanja_Record Find(object PrimaryKeyValue){
            return base.Find(PrimaryKeyValue) as VrstaZracnogGrijanja_Record;
        }
 		
        public new VrstaZracnogGrijanja_Record Find(string ColumnName, object ColumnValue){
            return base.Find(ColumnName, ColumnValue) as VrstaZracnogGrijanja_Record;
        }

        public new VrstaZracnogGrijanja_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaZracnogGrijanja_Record;
        }
        /// <summary>
        /// Find(1) returns the first record added; Find(5) scans both records and returns null.
        /// </summary>
        public VrstaZracnogGrijanja_Record Find(int Id)
        {
		    foreach (VrstaZracnogGrijanja_Record record in this)
		    {
			    if (record.Id == Id)
			    {
				    return record;
			    }
		    }
		    return null;
        }

        public VrstaZracnogGrijanja_Record GetDefault()
        {
            VrstaZracnogGrijanja_Record record = null;
            // Iterates the static field, not this, and breaks at the first Default record.
            foreach (VrstaZracnogGrijanja_Record item in instance)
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
