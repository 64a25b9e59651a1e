/*
 * Holds two fixed F_Abgl_Record rows, one for balanced and one for unbalanced systems, in one
 * shared instance that is built on first use. Callers pick a row by index, by Id, through the base
 * searches or by the Default flag. Dispose clears the rows so the next read of Instance rebuilds
 * them.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_Abgl_Collection : Basics.Collection
    {
        #region Fields

        static F_Abgl_Collection instance;
        
        #endregion Fields


        #region Constructors

        private F_Abgl_Collection()
        {
            ChildObject = this;

            // UravnotezeniSustavi and NeuravnotezeniSustavi are each true on exactly one row. Balanced systems carry UravnotezeniSustavi with 1.0,
            // and unbalanced systems carry NeuravnotezeniSustavi with 1.25.
            Add(new F_Abgl_Record(Id: 1, Naziv: "Uravnoteženi sustavi", UravnotezeniSustavi: true, NeuravnotezeniSustavi: false, Iznos: 1.0, Default: true));
            // With only Id 1 marked Default, GetDefault yields the balanced row and its factor of
            // 1.0 unless another row is chosen.
            Add(new F_Abgl_Record(Id: 2, Naziv: "Neuravnoteženi sustavi", UravnotezeniSustavi: false, NeuravnotezeniSustavi: true, Iznos: 1.25, Default: false));
        }

        #endregion Constructors


        #region Properties

        static public F_Abgl_Collection Instance
        {
            get
            {
                // The instance is rebuilt on the next read after Dispose, because Dispose sets the
                // field back to null.
                if (instance == null) instance = new F_Abgl_Collection();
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
        /// This hides the base indexer. The as cast returns null, without throwing, for an item
        /// that is not an F_Abgl_Record.
        /// </summary>
        public new F_Abgl_Record this[int index] { get { return base[index] as F_Abgl_Record; } }
        public new F_Abgl_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as F_Abgl_Record; }
        public new F_Abgl_Record Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as F_Abgl_Record; }
        public new F_Abgl_Record Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as F_Abgl_Record; }
        /// <summary>
        /// An int argument selects this overload. It does a linear scan and returns the first row
        /// with that Id, or null.
        /// </summary>
        public F_Abgl_Record Find(int Id)
        {
            foreach (F_Abgl_Record item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }
        /// <summary>
        /// Stops at the first row marked Default and returns null if none is marked.
        /// </summary>
        public F_Abgl_Record GetDefault()
        {
            F_Abgl_Record r = null;
            foreach (F_Abgl_Record record in instance)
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
