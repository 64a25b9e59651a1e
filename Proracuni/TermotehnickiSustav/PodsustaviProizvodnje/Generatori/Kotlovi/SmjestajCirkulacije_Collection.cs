using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Singleton holding a fixed list of three places a circulation pipe can run, each with its
    /// loss factor k (1.0, 0.5, 0.0).
    /// </summary>
    public class SmjestajCirkulacije_Collection : Collection
    {
        private static SmjestajCirkulacije_Collection instance;

        // ------------------------------ Constructors ------------------------------
        private SmjestajCirkulacije_Collection()
        {
            // Set before the records below are added.
            ChildObject = this;
            #region Records

            // Ids 1 to 3 are what Find(int) matches on.
            Add(new SmjestajCirkulacije_Record(1, "U grijanoj zoni (k = 1.0)", 1.0, true, false, false, true));
            Add(new SmjestajCirkulacije_Record(2, "U negrijanoj zoni (k = 0.5)", 0.5, false, true, false, false));
            Add(new SmjestajCirkulacije_Record(3, "Izvan zgrade (k = 0.0)", 0.0, false, false, true, false));
            #endregion
        }

        // ------------------------------ Properties ------------------------------
        public static SmjestajCirkulacije_Collection Instance
        {
            get
            {
                // Created on first access, and again after Dispose, with the same three records.
                if (instance == null)
                {
                    instance = new SmjestajCirkulacije_Collection();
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
            // A reference to this object kept elsewhere sees an empty list after this.
            List.Clear();
            // The next Instance access builds a fresh list.
            Instance = null;
        }
        /// <summary>
        /// Left empty so that callers cannot add records beyond the three above.
        /// </summary>
        public override void Add()
        {

        }


        // ------------------------------ Access Properties ------------------------------
        /// <summary>
        /// Returns Record for given index in this collection
        /// </summary>
        public new SmjestajCirkulacije_Record this[int index]
        {
            get { return base[index] as SmjestajCirkulacije_Record; }
        }

        /// <summary>
        /// Returns record if any in this collection fits given value, returns null otherwise
        /// </summary>
        public new SmjestajCirkulacije_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue)) as SmjestajCirkulacije_Record;
        }
        /// <summary>
        /// Checks if this collection contains record where given Column Name=Value, returns record if found, null otherwise
        /// </summary>
        public new SmjestajCirkulacije_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue)) as SmjestajCirkulacije_Record;
        }
        /// <summary>
        /// Checks if this collection contains record where given Column Names=Values, returns record if found, null otherwise
        /// </summary>
        public new SmjestajCirkulacije_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues)) as SmjestajCirkulacije_Record;
        }

        /// <summary>
        /// Returns Record If Any For Id, null otherwise
        /// </summary>
        public SmjestajCirkulacije_Record Find(int Id)
        {
            // Linear scan that returns the first match, so an id outside 1 to 3 gives null.
            foreach (SmjestajCirkulacije_Record record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first record flagged Default, or null if none is.
        /// </summary>
        public SmjestajCirkulacije_Record GetDefault()
        {
            SmjestajCirkulacije_Record recordResult = null;
            foreach (SmjestajCirkulacije_Record record in instance)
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
