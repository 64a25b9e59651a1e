/*
 * Holds a fixed table of three distribution-type records, created on the first read of Instance
 * and shared through it. Each record sets exactly one of its three flags and carries a different
 * number: 35, 50 or 70. Lookups by position and by Id are done here. The other Find overloads hand
 * the search to the base collection and cast the result, giving null when nothing matches or the
 * item is of another type. Dispose clears the records and resets the singleton.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class TipRazvodaPodstanice_Collection : Basics.Collection
    {
        private static TipRazvodaPodstanice_Collection instance;

        private TipRazvodaPodstanice_Collection()
        {
            ChildObject = this;
            // Only this first entry is built with true as its last argument.
            Add(new TipRazvodaPodstanice_Record(1, "Niskotemperaturni razvod", true, false, false, 35, true));
            Add(new TipRazvodaPodstanice_Record(2, "Srednjetemperaturni razvod", false, true, false, 50, false));
            Add(new TipRazvodaPodstanice_Record(3, "Visokotemperaturni razvod", false, false, true, 70, false));
        }

        #region Properties

        public static TipRazvodaPodstanice_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipRazvodaPodstanice_Collection();
                }

                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        public override void Dispose()
        {
            List.Clear();
            // Nulling the singleton makes the next read of Instance rebuild the three records as
            // new objects.
            Instance = null;
        }

        public override void Add()
        {

        }

        #region Find

        public TipRazvodaPodstanice_Record this[int index]
        {
            get { return base[index] as TipRazvodaPodstanice_Record; }
        }

        /// <summary>
        /// The new modifier hides the base Find, so a caller that holds this collection as a
        /// Basics.Collection reaches the base version and gets an untyped result.
        /// </summary>
        public new TipRazvodaPodstanice_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipRazvodaPodstanice_Record;
        }

        /// <summary>
        /// ColumnName and ColumnValue go to the base search unchanged, and the as cast turns a
        /// missing or foreign item into null.
        /// </summary>
        public TipRazvodaPodstanice_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipRazvodaPodstanice_Record;
        }

        /// <summary>
        /// The column names and values are passed to the base search unchanged, in the same order.
        /// </summary>
        public new TipRazvodaPodstanice_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipRazvodaPodstanice_Record;
        }

        /// <summary>
        /// Ids 1 to 3 are unique in the seeded data, so the first match is the only one.
        /// </summary>
        public TipRazvodaPodstanice_Record Find(int Id)
        {
            foreach (TipRazvodaPodstanice_Record item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Stops at the first record whose Default is set and returns null when none is set.
        /// </summary>
        public TipRazvodaPodstanice_Record GetDefault()
        {
            TipRazvodaPodstanice_Record trpr = null;

            foreach (TipRazvodaPodstanice_Record item in instance)
            {
                if (item.Default)
                {
                    trpr = item;
                    break;
                }
            }

            return trpr;
        }

        #endregion
    }
}
