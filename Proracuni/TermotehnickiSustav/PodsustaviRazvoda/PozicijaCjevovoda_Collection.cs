/*
 * Lists three pipe positions as fixed PozicijaCjevovoda_Record rows in one shared instance that is
 * built on first use. Each row carries three flags, Lv, Ls and La, in place of an Iznos value.
 * Dispose clears the rows and nulls the instance so the next read of Instance rebuilds them.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class PozicijaCjevovoda_Collection : Basics.Collection
    {
        #region Fields

        static PozicijaCjevovoda_Collection instance;

        #endregion Fields


        #region Constructors

        private PozicijaCjevovoda_Collection()
        {
            ChildObject = this;

            // Each row sets exactly one of Lv, Ls and La to true, the one that matches the
            // abbreviation in its label. This first row is the only one marked Default.
            Add(new PozicijaCjevovoda_Record(Id: 1, Naziv: "Cjevovodi između generatora i vertikala (Lv)", Lv: true, Ls: false, La: false, Default: true));
            Add(new PozicijaCjevovoda_Record(Id: 2, Naziv: "Cjevovodi vertikala (Ls)", Lv: false, Ls: true, La: false, Default: false));
            Add(new PozicijaCjevovoda_Record(Id: 3, Naziv: "Spojni cjevovodi s ogrjevnim tijelima (La)", Lv: false, Ls: false, La: true, Default: false));
        }


        #endregion Constructors


        #region Properties

        static public PozicijaCjevovoda_Collection Instance
        {
            get
            {
                // The constructor runs on the first read and again after Dispose has set the field
                // to null.
                if (instance == null) instance = new PozicijaCjevovoda_Collection();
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
        /// This hides the base indexer. The as cast gives null, rather than an exception, for an
        /// item of another type.
        /// </summary>
        public new PozicijaCjevovoda_Record this[int index] { get { return base[index] as PozicijaCjevovoda_Record; } }
        public new PozicijaCjevovoda_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as PozicijaCjevovoda_Record; }
        public new PozicijaCjevovoda_Record Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as PozicijaCjevovoda_Record; }
        public new PozicijaCjevovoda_Record Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as PozicijaCjevovoda_Record; }
        /// <summary>
        /// Calls with an int argument bind here instead of Find(object). The rows are scanned in
        /// order, and the first with that Id, or null, is returned.
        /// </summary>
        public PozicijaCjevovoda_Record Find(int Id)
        {
            foreach (PozicijaCjevovoda_Record item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }
        /// <summary>
        /// Returns the first row with Default true, which is the Lv row as built, or null when none
        /// is marked.
        /// </summary>
        public PozicijaCjevovoda_Record GetDefault()
        {
            PozicijaCjevovoda_Record r = null;
            foreach (PozicijaCjevovoda_Record record in instance)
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
