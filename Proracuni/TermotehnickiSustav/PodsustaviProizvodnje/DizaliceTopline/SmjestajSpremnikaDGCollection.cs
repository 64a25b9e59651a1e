/*
 * Provides a fixed three-row lookup list of storage-placement options, created on the first read
 * of Instance and shared afterwards. The typed indexer and the Find wrappers cast results from the
 * base Collection. Find by Id and GetDefault walk the rows in insertion order. Dispose clears the
 * rows and the shared reference, so the next Instance read rebuilds the list. The parameterless
 * Add is overridden to do nothing.
 */
using Basics;

using BaseBasics = Basics;

using System.Windows.Forms;



namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class SmjestajSpremnikaDGCollection : BaseBasics.Collection
    {
        #region Instanca
        /// <summary>
        /// Shared object behind Instance; null before first use and after Dispose.
        /// </summary>
        private static SmjestajSpremnikaDGCollection instance;
        private SmjestajSpremnikaDGCollection()
        {
            ChildObject = this;

            // Rows take Ids 1, 2 and 3 in order. Their sixth argument rises 0, 0.5, 1, and each
            // row has exactly one of the second to fourth flags set.
            Add(new SmjestajSpremnikaDGRecord(1, "Grijani prostor",  true, false, false, 0, true));
            Add(new SmjestajSpremnikaDGRecord(2, "Negrijani prostor unutar zgrade", false, true, false, 0.5f, false));
            Add(new SmjestajSpremnikaDGRecord(3, "Izvan zgrade",false, false, true, 1, false));
        }

        public static SmjestajSpremnikaDGCollection Instance
        {
            get
            {
                // The list is built only while the field is null, so every read between two
                // Dispose calls returns the same rows.
                if (SmjestajSpremnikaDGCollection.instance == null)
                {
                    SmjestajSpremnikaDGCollection.instance = new SmjestajSpremnikaDGCollection();
                }
                return SmjestajSpremnikaDGCollection.instance;
            }
            private set { SmjestajSpremnikaDGCollection.instance = value; }
        }

        public override void Dispose()
        {
            // Clearing before nulling leaves an object obtained earlier with no rows instead of
            // stale ones.
            List.Clear();
            Instance = null;
        }
        #endregion

        public override void Add()
        {
            // Ne pokreni funkciju.
        }

        #region Properties
        public SmjestajSpremnikaDGRecord this[int index]
        {
            // The as-cast returns null, not an exception, when the item is not a
            // SmjestajSpremnikaDGRecord.
            get { return base[index] as SmjestajSpremnikaDGRecord; }
        }
        #endregion

        #region Find metode
        public SmjestajSpremnikaDGRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as SmjestajSpremnikaDGRecord;
        }

        public SmjestajSpremnikaDGRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as SmjestajSpremnikaDGRecord;
        }
        #endregion

        #region Nove Find metode
        public SmjestajSpremnikaDGRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as SmjestajSpremnikaDGRecord;
        }
        #endregion

        #region Nove metode

        public SmjestajSpremnikaDGRecord Find(int Id)
        {
            // Linear scan; the first matching Id is returned and null means no match.
            foreach (SmjestajSpremnikaDGRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        public SmjestajSpremnikaDGRecord GetDefault()
        {
            SmjestajSpremnikaDGRecord defaultRecord = null;
            // Returns the first row in insertion order whose Default is set, or null if none is.
            foreach (SmjestajSpremnikaDGRecord record in instance)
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
