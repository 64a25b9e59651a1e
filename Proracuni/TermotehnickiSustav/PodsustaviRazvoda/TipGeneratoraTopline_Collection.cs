/*
 * Keeps a lazily built single list of three heat generator types, which the descriptions tell
 * apart by water content per kW and by maximum output. Lookups are by index, primary key, column
 * values, Id or the Default flag. Rows come only from the private constructor. Dispose drops both
 * the rows and the static reference, so the next Instance read rebuilds all three rows.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TipGeneratoraTopline_Collection : Basics.Collection
    {
        private static TipGeneratoraTopline_Collection instance;
        private TipGeneratoraTopline_Collection()
        {
            this.ChildObject = this;
            // Across these rows, exactly one of the three middle flags is true, and it sits in a
            // different position in each row.
            Add(new TipGeneratoraTopline_Record(1, "Generator sa sadržajem vode > 0.3 [lit./kW]", true, false, false, true));
            Add(new TipGeneratoraTopline_Record(2, "Generator sa sadržajem vode ≤ 0.3 [lit/kW] i maksimalnog učinka < 35 [kW]", false, true, false, false));
            Add(new TipGeneratoraTopline_Record(3, "Generator sa sadržajem vode ≤ 0.3 [lit/kW] i maksimalnog učinka >= 35 [kW]", false, false, true, false));
        }
        public static TipGeneratoraTopline_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new TipGeneratoraTopline_Collection();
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
        public override void Add()
        {
        }
        public TipGeneratoraTopline_Record this[int index]
        {
            get
            {
                return base[index] as TipGeneratoraTopline_Record;
            }
        }
        /// <summary>
        /// Each of the three Find overloads passes the search to the base class and casts the
        /// result with as, so both a miss and a row of another type come back as null.
        /// </summary>
        public TipGeneratoraTopline_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipGeneratoraTopline_Record;
        }
        public TipGeneratoraTopline_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipGeneratoraTopline_Record;
        }
        public TipGeneratoraTopline_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipGeneratoraTopline_Record;
        }

        /// <summary>
        /// Returns the first record with this Id, or null.
        /// </summary>
        public TipGeneratoraTopline_Record Find(int Id)
        {
            foreach (TipGeneratoraTopline_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Scans the shared instance and returns the first record with Default set, or null if no
        /// row has it set.
        /// </summary>
        public TipGeneratoraTopline_Record GetDefault()
        {
            TipGeneratoraTopline_Record _default = null;
            foreach (TipGeneratoraTopline_Record record in instance)
                if (record.Default)
                {
                    _default = record;
                    break;
                }

            return _default;
        }
    }
}
