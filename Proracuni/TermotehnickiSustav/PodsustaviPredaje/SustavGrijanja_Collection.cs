/*
 * Holds a fixed table of fifteen heating-system types, each with an id, a description, ten numeric
 * factors and four flags. The private constructor builds it once, and callers reach it through the
 * lazily created Instance singleton. Callers pick rows by id, by the base key lookups, or by one
 * of three categories through the GetList methods. GetDefault returns the preselected row given
 * which categories apply. Dispose empties the table and nulls the singleton, after which Instance
 * rebuilds it.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class SustavGrijanja_Collection : Basics.Collection
    {
        private static SustavGrijanja_Collection instance;

        /// <summary>
        /// The rows come in two shapes. Rows 1–5 give a value only in the first and ninth factors
        /// and set only the first of the first three booleans. Rows 6–15 leave those two factors at
        /// zero, fill factors two to eight with values that never rise from one column to the next,
        /// and set the second boolean. Row 6 stops after the fifth factor and leaves the third
        /// boolean false, so it lands in fewer GetList results than rows 7–15.
        /// </summary>
        private SustavGrijanja_Collection()
        {
            ChildObject = this;
            this.Add(new SustavGrijanja_Record(1, "Podno grijanje - mokri sustav", 1F, 0F, 0F, 0F, 0F, 0F, 0F, 0F, 0.93F, 0F, 0F, true, false, false, true));
            this.Add(new SustavGrijanja_Record(2, "Podno grijanje - suhi sustav", 1F, 0F, 0F, 0F, 0F, 0F, 0F, 0F, 0.96F, 0F, 0F, true, false, false, false));
            this.Add(new SustavGrijanja_Record(3, "Podno grijanje - suhi sustav s podnom oblogom", 1F, 0F, 0F, 0F, 0F, 0F, 0F, 0F, 0.98F, 0F, 0F, true, false, false, false));
            this.Add(new SustavGrijanja_Record(4, "Zidno grijanje", 0.96F, 0F, 0F, 0F, 0F, 0F, 0F, 0F, 0.93F, 0F, 0F, true, false, false, false));
            this.Add(new SustavGrijanja_Record(5, "Stropno grijanje", 0.93F, 0F, 0F, 0F, 0F, 0F, 0F, 0F, 0.93F, 0F, 0F, true, false, false, false));
            this.Add(new SustavGrijanja_Record(6, "Radijatori", 0F, 0.98F, 0.94F, 0.88F, 0.83F, 0F, 0F, 0F, 0F, 1F, 0F, false, true, false, true));
            this.Add(new SustavGrijanja_Record(7, "Topli zrak bez dodatne vertikalne cirkulacije - horizontalno istrujavanje", 0F, 0.98F, 0.94F, 0.88F, 0.83F, 0.78F, 0.72F, 0.63F, 0F, 1F, 1F, false, true, true, true));
            this.Add(new SustavGrijanja_Record(8, "Topli zrak bez dodatne vertikalne cirkulacije - vertikalno istrujavanje", 0F, 0.99F, 0.96F, 0.91F, 0.87F, 0.84F, 0.78F, 0.71F, 0F, 1F, 1F, false, true, true, false));
            this.Add(new SustavGrijanja_Record(9, "Topli zrak s dodatnom vertikalnom cirkulacijom - horizontalno istrujavanje", 0F, 0.99F, 0.97F, 0.94F, 0.91F, 0.88F, 0.84F, 0.77F, 0F, 1F, 1F, false, true, true, false));
            this.Add(new SustavGrijanja_Record(10, "Topli zrak s dodatnom vertikalnom cirkulacijom - vertikalno istrujavanje", 0F, 0.99F, 0.98F, 0.96F, 0.93F, 0.91F, 0.88F, 0.83F, 0F, 1F, 1F, false, true, true, false));
            this.Add(new SustavGrijanja_Record(11, "Toplovodni paneli", 0F, 1F, 0.99F, 0.97F, 0.96F, 0.94F, 0.92F, 0.89F, 0F, 1F, 1F, false, true, true, false));
            this.Add(new SustavGrijanja_Record(12, "Stropne IC grijalice (cijevne)", 0F, 1F, 0.99F, 0.97F, 0.96F, 0.94F, 0.92F, 0.89F, 0F, 1F, 1F, false, true, true, false));
            this.Add(new SustavGrijanja_Record(13, "Stropne IC grijalice", 0F, 1F, 0.99F, 0.97F, 0.96F, 0.94F, 0.92F, 0.89F, 0F, 1F, 1F, false, true, true, false));
            // The ninth argument here and in the next row is the integer literal 0. It converts
            // implicitly to 0F, so these rows hold the same zero as the rest.
            this.Add(new SustavGrijanja_Record(14, "Podno grijanje - integrirano u konstrukciju", 0F, 1F, 0.99F, 0.97F, 0.96F, 0.94F, 0.92F, 0.89F, 0, 0.95F, 0.95F, false, true, true, false));
            this.Add(new SustavGrijanja_Record(15, "Podno grijanje - toplinski odvojeno", 0F, 1F, 0.99F, 0.97F, 0.96F, 0.94F, 0.92F, 0.89F, 0, 1F, 1F, false, true, true, false));

        }

        public static SustavGrijanja_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new SustavGrijanja_Collection();

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Clearing the list before nulling the singleton leaves old references empty, while the
        /// next Instance read starts again with all fifteen rows.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        #region Base Methods

        public override void Add()
        {

        }

        public new SustavGrijanja_Record this[int index]
        {
            get { return base[index] as SustavGrijanja_Record; }
        }

        public new SustavGrijanja_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as SustavGrijanja_Record;
        }

        public new SustavGrijanja_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as SustavGrijanja_Record;
        }

        public new SustavGrijanja_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as SustavGrijanja_Record;
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Linear scan returning the first row with the given Id, or null when the id is not among
        /// 1 to 15.
        /// </summary>
        public SustavGrijanja_Record Find(int Id)
        {
            foreach (SustavGrijanja_Record item in this)
            {
                if (item.Id == Id) return item;
            }
            return null;
        }

        /// <summary>
        /// Returns the first Default record, in constructor order, for which any of the three
        /// category flags matches a true argument. With several true arguments the earliest
        /// qualifying row wins. With none true, or no match, it returns null. It reads the static
        /// field directly, so it relies on the singleton existing and not having been disposed.
        /// </summary>
        public SustavGrijanja_Record GetDefault(bool do_4m, bool od_4m_do_10m, bool vise_od_10m)
        {
            SustavGrijanja_Record result = null;

            foreach (SustavGrijanja_Record item in instance)
            {
                if (item.Default)
                {
                    if ((item.Do_4m && do_4m) || (item.Od_4m_do_10m && od_4m_do_10m) || (item.Vise_od_10m && vise_od_10m))
                    {
                        result = item;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Each GetList method returns a new list, in constructor order, of the rows whose flag is
        /// set. The list is empty, not null, when none qualify.
        /// </summary>
        public List<SustavGrijanja_Record> GetListDo4m()
        {
            List<SustavGrijanja_Record> result = new List<SustavGrijanja_Record>();
            foreach (SustavGrijanja_Record item in this)
            {
                if (item.Do_4m) result.Add(item);
            }

            return result;
        }

        public List<SustavGrijanja_Record> GetListOd_4m_do_10m()
        {
            List<SustavGrijanja_Record> result = new List<SustavGrijanja_Record>();
            foreach (SustavGrijanja_Record item in this)
            {
                if (item.Od_4m_do_10m) result.Add(item);
            }

            return result;
        }

        public List<SustavGrijanja_Record> GetListVise_od_10m()
        {
            List<SustavGrijanja_Record> result = new List<SustavGrijanja_Record>();
            foreach (SustavGrijanja_Record item in this)
            {
                if (item.Vise_od_10m) result.Add(item);
            }

            return result;
        }

        #endregion
    }
}
