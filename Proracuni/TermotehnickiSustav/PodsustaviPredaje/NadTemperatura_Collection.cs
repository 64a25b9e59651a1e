/*
 * Keeps one lazily built list of three NadTemperatura_Record entries and offers typed lookups over
 * it. Dispose empties the list and clears the static field, so the next Instance read builds all
 * three entries again.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class NadTemperatura_Collection : Basics.Collection
    {
        private static NadTemperatura_Collection instance;

        private NadTemperatura_Collection()
        {
            ChildObject = this;

            // Ids run 1 to 3; only this entry passes true as its last argument.
            Add(new NadTemperatura_Record(1, "60 K (npr. 90/70)", 0.88f, true));
            Add(new NadTemperatura_Record(2, "42,5 K (npr. 70/55)", 0.93f, false));
            Add(new NadTemperatura_Record(3, "30 K (npr. 55/45)", 0.95f, false));
        }

        public static NadTemperatura_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NadTemperatura_Collection();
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
            Instance = null;
        }

        /// <summary>
        /// Left empty, so the parameterless Add adds nothing.
        /// </summary>
        public override void Add ()
		{
		}

        public NadTemperatura_Record this[int index]
        {
            get { return (base[index] as NadTemperatura_Record); }
        }

        public NadTemperatura_Record Find(object PrimaryKeyValue)
        { return (base.Find(PrimaryKeyValue) as NadTemperatura_Record); }


        public NadTemperatura_Record Find(string ColumnName, object ColumnValue)
        { return (base.Find(ColumnName, ColumnValue) as NadTemperatura_Record); }


        public NadTemperatura_Record Find(string[] ColumnNames, object[] ColumnValues)
        { return (base.Find(ColumnNames, ColumnValues) as NadTemperatura_Record); }

        
        /// <summary>
        /// A call such as Find(2) binds here rather than to Find(object) because int is an exact
        /// match; it returns the first Id match in insertion order, or null.
        /// </summary>
        public NadTemperatura_Record Find(int Id)
        {
            foreach (NadTemperatura_Record record in this)
            {
                if(record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }


        public NadTemperatura_Record GetDefault()
        {
            NadTemperatura_Record defaultNadTemperatura = null;

            // Scans the static instance, not this; the first record with Default set wins, and
            // null comes back if none has it.
            foreach (NadTemperatura_Record nadTemperatura in instance)
            {
                if (nadTemperatura.Default)
                {
                    defaultNadTemperatura = nadTemperatura;
                    break;
                }
            }
            return defaultNadTemperatura;
        }

    }
}
