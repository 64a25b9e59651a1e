/*
 * Keeps three fixed F_Adap_Record rows, each a label about pump data with an Iznos factor, in one
 * shared instance that is built on first use. Dispose clears the rows and nulls the instance so it
 * is rebuilt on the next read.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_Adap_Collection : Basics.Collection
    {
        #region Fields

        static F_Adap_Collection instance;

        #endregion Fields


        #region Constructors

        private F_Adap_Collection()
        {
            ChildObject = this;

            // Only this row, with factor 1.0, has Default true. The other rows give 1.2 and 1.05.
            Add(new F_Adap_Record(Id: 1, Naziv: "Podaci o pumpi su poznati, radi u projektnoj točci", Iznos: 1.0, Default: true));
            Add(new F_Adap_Record(Id: 2, Naziv: "Podaci o pumpi nisu poznati, ne radi u projektnoj točci", Iznos: 1.2, Default: false));
            Add(new F_Adap_Record(Id: 3, Naziv: "Podaci o pumpi nisu poznati, elektronska regulacija rada", Iznos: 1.05, Default: false));
        }

        #endregion Constructors


        #region Properties

        static public F_Adap_Collection Instance
        {
            get
            {
                // The constructor runs on the first read and after each Dispose, which sets the
                // field to null.
                if (instance == null) instance = new F_Adap_Collection();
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
        /// This hides the base indexer and casts with as, so an item of another type yields null.
        /// </summary>
        public new F_Adap_Record this[int index] { get { return base[index] as F_Adap_Record; } }
        public new F_Adap_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as F_Adap_Record; }
        public new F_Adap_Record Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as F_Adap_Record; }
        public new F_Adap_Record Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as F_Adap_Record; }
        /// <summary>
        /// Calls with an int argument bind here. The rows are scanned in order, and the first match
        /// by Id, or null, is returned.
        /// </summary>
        public F_Adap_Record Find(int Id)
        {
            foreach (F_Adap_Record item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }
        /// <summary>
        /// Returns the first Default row, which is Id 1 as built, or null when no row is marked.
        /// </summary>
        public F_Adap_Record GetDefault()
        {
            F_Adap_Record r = null;
            foreach (F_Adap_Record record in instance)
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
