/*
 * Keeps a fixed two-row lookup list of placement options, built lazily on the first read of
 * Instance and then shared. Callers reach rows through a typed indexer, typed wrappers over the
 * base Find methods, a linear Find by Id, and GetDefault. Dispose empties the list and clears the
 * shared reference, so the next Instance read runs the constructor again. The parameterless Add is
 * overridden with an empty body.
 */
using Basics;

using BaseBasics = Basics;

using System.Windows.Forms;



namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class SmjestajPomocnihUredajaCollection : BaseBasics.Collection
    {
        #region Instanca
        /// <summary>
        /// Shared object behind Instance; null until the first read and after each Dispose.
        /// </summary>
        private static SmjestajPomocnihUredajaCollection instance;
        private SmjestajPomocnihUredajaCollection()
        {
            ChildObject = this;

            // Rows go in with Ids 1 and 2 in that order; their third arguments are 0 and 1
            // respectively.
            Add(new SmjestajPomocnihUredajaRecord(1, "U grijanom prostoru", 0, true, true));
            Add(new SmjestajPomocnihUredajaRecord(2, "Izvan grijanog prostora", 1, false, false));
        }

        public static SmjestajPomocnihUredajaCollection Instance
        {
            get
            {
                // The constructor, and with it the two rows, runs only while the field is null.
                if (SmjestajPomocnihUredajaCollection.instance == null)
                {
                    SmjestajPomocnihUredajaCollection.instance = new SmjestajPomocnihUredajaCollection();
                }
                return SmjestajPomocnihUredajaCollection.instance;
            }
            private set { SmjestajPomocnihUredajaCollection.instance = value; }
        }

        public override void Dispose()
        {
            // After this, anyone still holding the old object sees no rows, and Instance builds a
            // new object.
            List.Clear();
            Instance = null;
        }
        #endregion

        public override void Add()
        {
            // Ne pokreni funkciju.
        }

        #region Properties
        public SmjestajPomocnihUredajaRecord this[int index]
        {
            // The as-cast gives null instead of an exception for an item of another type.
            get { return base[index] as SmjestajPomocnihUredajaRecord; }
        }
        #endregion

        #region Find metode
        public SmjestajPomocnihUredajaRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as SmjestajPomocnihUredajaRecord;
        }

        public SmjestajPomocnihUredajaRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as SmjestajPomocnihUredajaRecord;
        }
        #endregion

        #region Nove Find metode
        public SmjestajPomocnihUredajaRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as SmjestajPomocnihUredajaRecord;
        }
        #endregion

        #region Nove metode

        public SmjestajPomocnihUredajaRecord Find(int Id)
        {
            // Linear scan returning the first row whose Id matches, or null if none does.
            foreach (SmjestajPomocnihUredajaRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        public SmjestajPomocnihUredajaRecord GetDefault()
        {
            SmjestajPomocnihUredajaRecord defaultRecord = null;
            // Returns the first row in insertion order whose Default is set, or null when no row
            // has it set.
            foreach (SmjestajPomocnihUredajaRecord record in instance)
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
