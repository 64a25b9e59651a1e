using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Singleton holding the fixed list of places a primary circulation pipe can run. It has the
    /// same three entries and k values (1.0, 0.5, 0.0) as SmjestajCirkulacije_Collection but keeps
    /// its own record type.
    /// </summary>
    public class SmjestajPrimarneCirkulacije_Collection : Collection
    {
        private static SmjestajPrimarneCirkulacije_Collection instance;

        // ------------------------------ Constructors ------------------------------
        private SmjestajPrimarneCirkulacije_Collection()
        {
            // Set before the records below are added.
            ChildObject = this;
            #region Records

            Add(new SmjestajPrimarneCirkulacije_Record(1, "U grijanoj zoni (k = 1.0)", 1.0, true, false, false, true));
            Add(new SmjestajPrimarneCirkulacije_Record(2, "U negrijanoj zoni (k = 0.5)", 0.5, false, true, false, false));
            Add(new SmjestajPrimarneCirkulacije_Record(3, "Izvan zgrade (k = 0.0)", 0.0, false, false, true, false));
            #endregion
        }

        // ------------------------------ Properties ------------------------------
        public static SmjestajPrimarneCirkulacije_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Built on first access, and rebuilt with the same three records after
                    // Dispose.
                    instance = new SmjestajPrimarneCirkulacije_Collection();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        // ------------------------------ Methods ------------------------------
        public override void Dispose()
        {
            // Any reference to this object held elsewhere is left empty.
            List.Clear();
            // The next Instance access creates a new list.
            Instance = null;
        }
        /// <summary>
        /// Left empty so the list stays at the three records from the constructor.
        /// </summary>
        public override void Add()
        {

        }

        // ------------------------------ Access Properties ------------------------------
        /// <summary>
        /// Returns Record for given index in this collection
        /// </summary>
        public new SmjestajPrimarneCirkulacije_Record this[int index]
        {
            get { return base[index] as SmjestajPrimarneCirkulacije_Record; }
        }

        /// <summary>
        /// Returns record if any in this collection fits given value, returns null otherwise
        /// </summary>
        public new SmjestajPrimarneCirkulacije_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue)) as SmjestajPrimarneCirkulacije_Record;
        }
        /// <summary>
        /// Checks if this collection contains record where given Column Name=Value, returns record if found, null otherwise
        /// </summary>
        public new SmjestajPrimarneCirkulacije_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue)) as SmjestajPrimarneCirkulacije_Record;
        }
        /// <summary>
        /// Checks if this collection contains record where given Column Names=Values, returns record if found, null otherwise
        /// </summary>
        public new SmjestajPrimarneCirkulacije_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues)) as SmjestajPrimarneCirkulacije_Record;
        }

        /// <summary>
        /// Returns Record If Any For Id, null otherwise
        /// </summary>
        public SmjestajPrimarneCirkulacije_Record Find(int Id)
        {
            // Linear scan that returns the first match, so an unknown id such as 0 or 4 gives
            // null.
            foreach (SmjestajPrimarneCirkulacije_Record record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first record flagged Default, or null if no record is.
        /// </summary>
        public SmjestajPrimarneCirkulacije_Record GetDefault()
        {
            SmjestajPrimarneCirkulacije_Record recordResult = null;
            foreach (SmjestajPrimarneCirkulacije_Record record in instance)
            {
                if (record.Default)
                {
                    recordResult = record;
                    break;
                }
            }
            return recordResult;
        }
    }
}
