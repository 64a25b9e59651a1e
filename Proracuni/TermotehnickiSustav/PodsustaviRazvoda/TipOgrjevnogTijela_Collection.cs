/*
 * Supplies a fixed list of four heat emitter kinds: radiator, convector, underfloor heating and
 * fan coil. Each comes with one numeric value. The list is a lazily created single instance with
 * lookups by index, key, column, Id and default. Dispose clears the rows and the static reference,
 * so the next Instance read recreates all four.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TipOgrjevnogTijela_Collection : Basics.Collection
    {
        private static TipOgrjevnogTijela_Collection instance;
        private TipOgrjevnogTijela_Collection()
        {
            this.ChildObject = this;
            Add(new TipOgrjevnogTijela_Record(1, "Radijator", 1.3, true));
            Add(new TipOgrjevnogTijela_Record(2, "Konvektor", 1.4, false));
            Add(new TipOgrjevnogTijela_Record(3, "Podno grijanje", 1.13, false));
            Add(new TipOgrjevnogTijela_Record(4, "Ventilokonvektor", 1, false));
        }
        /// <summary>
        /// The instance is created on the first read and kept in the static field until Dispose
        /// resets it.
        /// </summary>
        public static TipOgrjevnogTijela_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new TipOgrjevnogTijela_Collection();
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
        /// This override is empty, so the four seed rows are the only content.
        /// </summary>
        public override void Add()
        {
        }
        /// <summary>
        /// Uses an as cast, so the result is null if the entry is not a TipOgrjevnogTijela_Record.
        /// </summary>
        public TipOgrjevnogTijela_Record this[int index]
        {
            get
            {
                return base[index] as TipOgrjevnogTijela_Record;
            }
        }
        public TipOgrjevnogTijela_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipOgrjevnogTijela_Record;
        }
        public TipOgrjevnogTijela_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipOgrjevnogTijela_Record;
        }
        public TipOgrjevnogTijela_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipOgrjevnogTijela_Record;
        }

        /// <summary>
        /// Linear scan by Id that returns the first match or null.
        /// </summary>
        public TipOgrjevnogTijela_Record Find(int Id)
        {
            foreach (TipOgrjevnogTijela_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Returns the first row with Default set, or null if no row has it set.
        /// </summary>
        public TipOgrjevnogTijela_Record GetDefault()
        {
            TipOgrjevnogTijela_Record _default = null;
            foreach (TipOgrjevnogTijela_Record record in instance)
                if (record.Default)
                {
                    _default = record;
                    break;
                }

            return _default;
        }
    }
}
