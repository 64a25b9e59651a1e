/*
 * Provides five fixed Delta_pRV_Record valve rows with Iznos values, kept in one shared instance
 * that is built on first use. Lookups work by index, by Id, through the base column searches or by
 * the Default flag. Dispose clears the rows and releases the instance.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class Delta_pRV_Collection : Basics.Collection
    {
        #region Fields

        static Delta_pRV_Collection instance;
        
        #endregion Fields


        #region Constructors

        private Delta_pRV_Collection()
        {
            ChildObject = this;

            // Nepovratni ventil, with Iznos 5.0, is the single row with Default true, so
            // GetDefault returns it.
            Add(new Delta_pRV_Record(Id:1, Naziv: "Nepovratni ventil", Iznos: 5.0, Default: true));
            Add(new Delta_pRV_Record(Id:2, Naziv: "Zaporni ventil", Iznos: 10.0, Default: false));
            // The Iznos values of the two throttling-valve rows equal 0.67 times the ΔpC,em in
            // their labels: 23.45 = 0.67 × 35 and 13.40 = 0.67 × 20. Both 35 and 20 also appear as
            // Iznos values in Delta_pC_em_Collection.
            Add(new Delta_pRV_Record(Id:3, Naziv: "Prigušni ventil, kontinuirana regulacija - ΔpC,em = 35", Iznos: 23.45, Default: false));
            Add(new Delta_pRV_Record(Id:4, Naziv: "Prigušni ventil, kontinuirana regulacija - ΔpC,em = 20", Iznos: 13.40, Default: false));
            Add(new Delta_pRV_Record(Id:5, Naziv: "Troputni ventil", Iznos: 10.0, Default: false));
        }

        #endregion Constructors


        #region Properties

        static public Delta_pRV_Collection Instance
        {
            get
            {
                if (instance == null) instance = new Delta_pRV_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        #endregion Properties


        #region Methods

        /// <summary>
        /// After this, the next read of Instance runs the constructor again and restores all five
        /// rows.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        public override void Add() { }

        /// <summary>
        /// This hides the base indexer and casts with as, so an item of another type comes back as
        /// null.
        /// </summary>
        public new Delta_pRV_Record this[int index] { get { return base[index] as Delta_pRV_Record; } }
        public new Delta_pRV_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as Delta_pRV_Record; }
        public new Delta_pRV_Record Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as Delta_pRV_Record; }
        public new Delta_pRV_Record Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as Delta_pRV_Record; }
        /// <summary>
        /// With an int argument, this overload is chosen over Find(object). It walks the rows in
        /// order and returns the first with a matching Id, or null.
        /// </summary>
        public Delta_pRV_Record Find(int Id)
        {
            foreach (Delta_pRV_Record item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }
        /// <summary>
        /// Returns the first row whose Default is true, which is Id 1 in the list as built, or null
        /// if none is marked.
        /// </summary>
        public Delta_pRV_Record GetDefault()
        {
            Delta_pRV_Record r = null;
            foreach (Delta_pRV_Record record in instance)
                if (record.Default == true)
                {
                    r = record;
                    break;
                }
            return r;
        }
        #endregion Methods

    }
}
