/*
 * Supplies three fixed Delta_pC_gen_Record rows, each a label with an Iznos value, through one
 * shared instance that is built on first use. Dispose clears the rows and nulls the instance, so
 * the next read of Instance rebuilds it.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class Delta_pC_gen_Collection : Basics.Collection
    {
        #region Fields

        static Delta_pC_gen_Collection instance;
        
        #endregion Fields


        #region Constructors

        private Delta_pC_gen_Collection()
        {
            ChildObject = this;

            // Id 1, with Iznos 40.0, is the only row with Default true, so GetDefault returns it.
            Add(new Delta_pC_gen_Record(Id: 1, Naziv: "Pločasti isparivač", Iznos: 40.0, Default: true));
            Add(new Delta_pC_gen_Record(Id: 2, Naziv: "Cijevni isparivač", Iznos: 30.0, Default: false));
            Add(new Delta_pC_gen_Record(Id: 3, Naziv: "Kondenzator", Iznos: 45.0, Default: false));
        }

        #endregion Constructors


        #region Properties

        static public Delta_pC_gen_Collection Instance
        {
            get
            {
                // The instance is built on the first read and rebuilt after Dispose, because
                // Dispose sets the field back to null.
                if (instance == null) instance = new Delta_pC_gen_Collection();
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

        public override void Add() { }

        /// <summary>
        /// This hides the base indexer. The as cast yields null, rather than an exception, for a
        /// stored item of another type.
        /// </summary>
        public new Delta_pC_gen_Record this[int index] { get { return base[index] as Delta_pC_gen_Record; } }
        public new Delta_pC_gen_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as Delta_pC_gen_Record; }
        public new Delta_pC_gen_Record Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as Delta_pC_gen_Record; }
        public new Delta_pC_gen_Record Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as Delta_pC_gen_Record; }
        public Delta_pC_gen_Record Find(int Id)
        {
            foreach (Delta_pC_gen_Record item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }
        /// <summary>
        /// Scans the shared instance in insertion order and stops at the first row marked Default.
        /// It returns null when no row is marked.
        /// </summary>
        public Delta_pC_gen_Record GetDefault()
        {
            Delta_pC_gen_Record r = null;
            foreach (Delta_pC_gen_Record record in instance)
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
