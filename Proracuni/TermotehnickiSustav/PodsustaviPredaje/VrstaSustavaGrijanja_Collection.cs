/*
 * Serves a fixed list of two heating-system kinds from a single lazily created instance shared
 * across callers. The Find overloads and the indexer hide the base versions only to return the
 * typed record, while Find(int) and GetDefault walk the list directly.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VrstaSustavaGrijanja_Collection : Basics.Collection
    {
        private static VrstaSustavaGrijanja_Collection instance;
        
        private VrstaSustavaGrijanja_Collection()
        {
            this.ChildObject = this;

            // Ids 1 and 2 are what Find(int Id) matches on.
            this.Add(new VrstaSustavaGrijanja_Record(1, "Sustavi s direktnim grijanjem", true, false, true));
            this.Add(new VrstaSustavaGrijanja_Record(2, "Sustavi s indirektnim grijanjem", false, true, false));
        }

        public static VrstaSustavaGrijanja_Collection Instance
        {
            get{
                // Nothing is built until the first read, and again after each Dispose.
                if(instance == null)
                {
                    instance = new VrstaSustavaGrijanja_Collection();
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
            Instance = null;
        }

        /// <summary>
        /// Empty override, so a parameterless Add leaves the two records unchanged.
        /// </summary>
        public override void Add()
        {
        }

        public new VrstaSustavaGrijanja_Record this[int index]{
            get{
                return base[index] as VrstaSustavaGrijanja_Record;
            }
         }

        public new VrstaSustavaGrijanja_Record Find(object PrimaryKeyValue){
            return base.Find(PrimaryKeyValue) as VrstaSustavaGrijanja_Record;
        }
 		
        public new VrstaSustavaGrijanja_Record Find(string ColumnName, object ColumnValue){
            return base.Find(ColumnName, ColumnValue) as VrstaSustavaGrijanja_Record;
        }

        /// <summary>
        /// The two arrays pass through unchanged; the base Find decides how names pair with values.
        /// </summary>
        public new VrstaSustavaGrijanja_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaSustavaGrijanja_Record;
        }
        /// <summary>
        /// An int literal such as Find(2) binds here rather than to Find(object) and returns the
        /// record with Id 2; any other id returns null.
        /// </summary>
        public VrstaSustavaGrijanja_Record Find(int Id)
        {
		    foreach (VrstaSustavaGrijanja_Record record in this)
		    {
			    if (record.Id == Id)
			    {
				    return record;
			    }
		    }
		    return null;
        }

        public VrstaSustavaGrijanja_Record GetDefault()
        {
            VrstaSustavaGrijanja_Record record = null;
            // Scans the static instance and returns the first Default match, or null.
            foreach (VrstaSustavaGrijanja_Record item in instance)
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
