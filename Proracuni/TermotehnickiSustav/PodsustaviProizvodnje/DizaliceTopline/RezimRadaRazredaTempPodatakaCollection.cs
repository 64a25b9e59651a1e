/*
 * Builds a fixed lookup list of three operating-mode rows on the first read of Instance and shares
 * that one object with every caller. The indexer and the Find wrappers cast the base Collection's
 * results to RezimRadaRazredaTempPodatakaRecord. Find by Id and GetDefault scan the rows in the
 * order they were added. Dispose clears the rows and resets the shared object, so the next
 * Instance read builds a fresh one. The parameterless Add is overridden to do nothing.
 */
using Basics;

using BaseBasics = Basics;

using System.Windows.Forms;



namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class RezimRadaRazredaTempPodatakaCollection : BaseBasics.Collection
    {
        #region Instanca
        /// <summary>
        /// Shared object behind Instance; null until first use and again after Dispose.
        /// </summary>
        private static RezimRadaRazredaTempPodatakaCollection instance;
        private RezimRadaRazredaTempPodatakaCollection()
        {
            ChildObject = this;

            // Rows are added with Ids 2, 1, 0 in that order, so position differs from Id. For
            // example, this[0] returns Id 2 while Find(0) returns the last row. Use Find(int) when
            // looking up by Id.
            Add(new RezimRadaRazredaTempPodatakaRecord(2, "Grijanje i PTV", "G + PTV", false, false, true, true));
            Add(new RezimRadaRazredaTempPodatakaRecord(1, "PTV", "PTV", false, true, false, false));
            Add(new RezimRadaRazredaTempPodatakaRecord(0, "Grijanje", "G", true, false, false, false));
        }

        public static RezimRadaRazredaTempPodatakaCollection Instance
        {
            get
            {
                // Lazy creation: a new collection, with all three rows, is built only while the
                // field is null.
                if (RezimRadaRazredaTempPodatakaCollection.instance == null)
                {
                    RezimRadaRazredaTempPodatakaCollection.instance = new RezimRadaRazredaTempPodatakaCollection();
                }
                return RezimRadaRazredaTempPodatakaCollection.instance;
            }
            private set { RezimRadaRazredaTempPodatakaCollection.instance = value; }
        }

        public override void Dispose()
        {
            // Clearing first means an object obtained before Dispose no longer yields any rows.
            List.Clear();
            Instance = null;
        }
        #endregion

        public override void Add()
        {
            // Ne pokreni funkciju.
        }

        #region Properties
        public RezimRadaRazredaTempPodatakaRecord this[int index]
        {
            // The as-cast returns null rather than throwing when the item has another type.
            get { return base[index] as RezimRadaRazredaTempPodatakaRecord; }
        }
        #endregion

        #region Find metode
        public RezimRadaRazredaTempPodatakaRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as RezimRadaRazredaTempPodatakaRecord;
        }

        public RezimRadaRazredaTempPodatakaRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as RezimRadaRazredaTempPodatakaRecord;
        }
        #endregion

        #region Nove Find metode
        public RezimRadaRazredaTempPodatakaRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as RezimRadaRazredaTempPodatakaRecord;
        }
        #endregion

        #region Nove metode

        public RezimRadaRazredaTempPodatakaRecord Find(int Id)
        {
            // Linear scan; the first row with this Id wins and null means no row matched.
            foreach (RezimRadaRazredaTempPodatakaRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        public RezimRadaRazredaTempPodatakaRecord GetDefault()
        {
            RezimRadaRazredaTempPodatakaRecord defaultRecord = null;
            // Scans in insertion order (Ids 2, 1, 0) and returns the first row flagged Default, or
            // null if none is flagged.
            foreach (RezimRadaRazredaTempPodatakaRecord record in instance)
            {
                if(record.Default)
                {
                    defaultRecord = record;
                    break;
                }
            }
            return defaultRecord;
        }

        #endregion
    }
}
