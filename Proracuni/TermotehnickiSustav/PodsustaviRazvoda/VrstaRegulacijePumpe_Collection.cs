/*
 * Lists three pump control kinds: an unregulated pump at constant speed, and regulated pumps with
 * constant or variable pressure difference. Each row carries two numeric values, and the two
 * values in a row always add up to 1: 0.25 with 0.75, 0.75 with 0.25, and 0.9 with 0.1. The rows
 * are kept in a lazily created single collection with lookups by index, key, column, Id and
 * default. Dispose clears it so the next Instance read reseeds all three.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class VrstaRegulacijePumpe_Collection : Basics.Collection
    {
        private static VrstaRegulacijePumpe_Collection instance;
        private VrstaRegulacijePumpe_Collection()
        {
            this.ChildObject = this;
            Add(new VrstaRegulacijePumpe_Record(1, "Pumpa nije regulirana - konstantna brzina vrtnje", 0.25, 0.75, true));
            Add(new VrstaRegulacijePumpe_Record(2, "Pumpa s regulacijom - konstantan Δp", 0.75, 0.25, false));
            Add(new VrstaRegulacijePumpe_Record(3, "Pumpa s regulacijom - promjenjiv Δp", 0.9, 0.1, false));
        }
        public static VrstaRegulacijePumpe_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new VrstaRegulacijePumpe_Collection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        /// <summary>
        /// Clears the rows and nulls the static field, so the private constructor runs again on the
        /// next Instance read.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        /// <summary>
        /// This override is empty, so the three seed rows stay the only content.
        /// </summary>
        public override void Add()
        {
        }
        public VrstaRegulacijePumpe_Record this[int index]
        {
            get
            {
                return base[index] as VrstaRegulacijePumpe_Record;
            }
        }
        public VrstaRegulacijePumpe_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaRegulacijePumpe_Record;
        }
        public VrstaRegulacijePumpe_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaRegulacijePumpe_Record;
        }
        public VrstaRegulacijePumpe_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaRegulacijePumpe_Record;
        }

        /// <summary>
        /// Linear scan that returns the first record with this Id, or null.
        /// </summary>
        public VrstaRegulacijePumpe_Record Find(int Id)
        {
            foreach (VrstaRegulacijePumpe_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Returns the first record flagged Default, or null if no record has that flag set.
        /// </summary>
        public VrstaRegulacijePumpe_Record GetDefault()
        {
            VrstaRegulacijePumpe_Record _default = null;
            foreach (VrstaRegulacijePumpe_Record record in instance)
                if (record.Default)
                {
                    _default = record;
                    break;
                }

            return _default;
        }
    }
}
