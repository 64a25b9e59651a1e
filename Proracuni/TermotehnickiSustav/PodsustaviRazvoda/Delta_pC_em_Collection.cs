/*
 * Holds four fixed Delta_pC_em_Record rows in one shared instance that is created when first
 * needed. Each row pairs a label with an Iznos value. Dispose empties the list and drops the
 * instance, so the next read of Instance rebuilds it.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class Delta_pC_em_Collection : Basics.Collection
    {
        #region Fields

        static Delta_pC_em_Collection instance;
        
        #endregion Fields


        #region Constructors

        private Delta_pC_em_Collection()
        {
            ChildObject = this;

            // Only this row has Default true, so GetDefault returns it, with Iznos 35.0, as long
            // as the rows stay as built.
            Add(new Delta_pC_em_Record(Id: 1, Naziv: "Centralni hladnjak zraka", Iznos: 35.0, Default: true));
            Add(new Delta_pC_em_Record(Id: 2, Naziv: "Centralni grijač zraka", Iznos: 20.0, Default: false));
            Add(new Delta_pC_em_Record(Id: 3, Naziv: "Indukcijski uređaji", Iznos: 35.0, Default: false));
            Add(new Delta_pC_em_Record(Id: 4, Naziv: "Hlađeni strop, konvektor", Iznos: 35.0, Default: false));
        }

        #endregion Constructors


        #region Properties

        static public Delta_pC_em_Collection Instance
        {
            get
            {
                // The constructor runs on the first read and again on any read after Dispose has
                // set the field to null, which restores all four rows.
                if (instance == null) instance = new Delta_pC_em_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        #endregion Properties


        #region Methods

        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add is overridden to do nothing, so it adds no row here.
        /// </summary>
        public override void Add() { }

        public new Delta_pC_em_Record this[int index] { get { return base[index] as Delta_pC_em_Record; } }
        public new Delta_pC_em_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as Delta_pC_em_Record; }
        public new Delta_pC_em_Record Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as Delta_pC_em_Record; }
        public new Delta_pC_em_Record Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as Delta_pC_em_Record; }
        /// <summary>
        /// A call with an int argument binds to this overload rather than Find(object). It checks
        /// the rows in order and returns the first with that Id, or null.
        /// </summary>
        public Delta_pC_em_Record Find(int Id)
        {
            foreach (Delta_pC_em_Record item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }
        public Delta_pC_em_Record GetDefault()
        {
            Delta_pC_em_Record r = null;
            foreach (Delta_pC_em_Record record in instance)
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
