/*
 * Provides a fixed, in-memory, shared list of the two states a hot water distribution section can
 * have: part of the circulation loop or outside it. Records are created in code, not read from a
 * database, with their Ids taken from the nested Enums values. GetDefault picks the record flagged
 * as default, and Dispose empties the list so the next Instance access rebuilds both records.
 */
using System.Collections.Generic;
using Basics;


namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV
{
    public class CirkulacijskaPetlja_Collection : Collection
    {

        private static CirkulacijskaPetlja_Collection instance;

        #region Constructors

        private CirkulacijskaPetlja_Collection()
        {
            ChildObject = this;

            // Each record gets the enum value as Id, a display text and a default flag; only the
            // first one, Id 1, is marked as default.
            Add(new CirkulacijskaPetlja_Record((int)Enums.DioCirkulacijskePetlje, "Dionica je dio cirkulacijske petlje", true));
            Add(new CirkulacijskaPetlja_Record((int)Enums.IzvanCirkulacijskePetlje, "Dionica je izvan cirkulacijske petlje", false));

        }

        #endregion


        #region Instance

        /// <summary>
        /// Created on first access and recreated after Dispose has set the field to null.
        /// </summary>
        public static CirkulacijskaPetlja_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CirkulacijskaPetlja_Collection();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        #endregion


        #region Destructor

        /// <summary>
        /// Clears the records and resets the shared instance; a later Instance access builds a
        /// fresh collection with the same two records.
        /// </summary>
        public override void Dispose()
        {

            this.List.Clear();
            Instance = null;
        }

        #endregion


        #region Methods

        public override void Add()
        {
        }

        #endregion


        #region Custom Methods

        public new CirkulacijskaPetlja_Record this[int index]
        {
            get
            {
                return base[index] as CirkulacijskaPetlja_Record;
            }
        }

        public new CirkulacijskaPetlja_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as CirkulacijskaPetlja_Record;
        }

        public new CirkulacijskaPetlja_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as CirkulacijskaPetlja_Record;
        }

        public new CirkulacijskaPetlja_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as CirkulacijskaPetlja_Record;
        }


        /// <summary>
        /// Linear scan; with the fixed records, 1 and 2 match and any other Id returns null.
        /// </summary>
        public CirkulacijskaPetlja_Record Find(int Id)
        {
            foreach (CirkulacijskaPetlja_Record record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first record whose Default flag is set, which with the records built in the
        /// constructor is the Id 1 entry, or null if none is flagged.
        /// </summary>
        public CirkulacijskaPetlja_Record GetDefault()
        {
            CirkulacijskaPetlja_Record retValue = null;

            // Iterates the static field directly, so it reads whichever collection is currently
            // stored there rather than the object it is called on.
            foreach (CirkulacijskaPetlja_Record record in instance)
            {
                if (record.Default)
                {
                    retValue = record;
                    break;
                }
            }

            return retValue;
        }

        #endregion


        #region Enums

        /// <summary>
        /// The numeric values double as record Ids, so Find((int)Enums.IzvanCirkulacijskePetlje)
        /// returns the Id 2 record.
        /// </summary>
        public enum Enums
        {
            DioCirkulacijskePetlje = 1,
            IzvanCirkulacijskePetlje = 2
        }

        #endregion
    }
}
