/*
 * Holds two boiler control kinds, one with a constant and one with a variable heating medium
 * temperature. Each sets one of two flags. They sit in a lazily created single collection with
 * lookups by index, key, column, Id and default. Dispose clears the rows and the static reference,
 * so the next Instance read rebuilds both rows.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class VrstaRegulacijeKotla_Collection : Basics.Collection
    {
        private static VrstaRegulacijeKotla_Collection instance;
        private VrstaRegulacijeKotla_Collection()
        {
            this.ChildObject = this;
            // The two flags are opposite in each row: true, false for the first row and false,
            // true for the second.
            Add(new VrstaRegulacijeKotla_Record(1, "Regulacija s konstantnom temperaturom ogrjevnog medija", true, false, true));
            Add(new VrstaRegulacijeKotla_Record(2, "Regulacija s promjenjivom temperaturom ogrjevnog medija", false, true, false));
        }
        public static VrstaRegulacijeKotla_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new VrstaRegulacijeKotla_Collection();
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
        /// The parameterless Add is empty, so nothing joins the two seed rows.
        /// </summary>
        public override void Add()
        {
        }
        public VrstaRegulacijeKotla_Record this[int index]
        {
            get
            {
                return base[index] as VrstaRegulacijeKotla_Record;
            }
        }
        /// <summary>
        /// The three Find overloads forward to the base search and cast with as, so a miss gives
        /// null.
        /// </summary>
        public VrstaRegulacijeKotla_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaRegulacijeKotla_Record;
        }
        public VrstaRegulacijeKotla_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaRegulacijeKotla_Record;
        }
        public VrstaRegulacijeKotla_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaRegulacijeKotla_Record;
        }

        /// <summary>
        /// Returns the first record with this Id, or null when no record matches.
        /// </summary>
        public VrstaRegulacijeKotla_Record Find(int Id)
        {
            foreach (VrstaRegulacijeKotla_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Walks the shared instance and returns the first row with Default set, or null.
        /// </summary>
        public VrstaRegulacijeKotla_Record GetDefault()
        {
            VrstaRegulacijeKotla_Record _default = null;
            foreach (VrstaRegulacijeKotla_Record record in instance)
                if (record.Default)
                {
                    _default = record;
                    break;
                }

            return _default;
        }
    }
}
