/*
 * Builds a fixed lookup list of two operating-mode rows the first time Instance is read, and every
 * later read returns that same shared object. Typed wrappers sit over the base Collection's
 * indexer and Find methods, and a linear Find by Id and GetDefault search the stored rows. Dispose
 * empties the list and drops the shared object, so the next Instance read rebuilds it from the
 * constructor. The parameterless Add is overridden with an empty body, so calling it has no effect
 * here.
 */
using Basics;
using System.Collections.Generic;

using BaseBasics = Basics;

using System.Windows.Forms;



namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class RezimRadaDTCollection : BaseBasics.Collection
    {
        #region Instanca
        /// <summary>
        /// Shared object behind Instance; null before the first read and again after Dispose.
        /// </summary>
        private static RezimRadaDTCollection instance;
        private RezimRadaDTCollection()
        {
            ChildObject = this;

            // Rows go in with Ids 1 then 2, so indexer position 0 holds Id 1.
            Add(new RezimRadaDTRecord(1, "Paralelni režim rada", true, true));
            Add(new RezimRadaDTRecord(2, "Alternativni režim rada", false, false));
        }

        public static RezimRadaDTCollection Instance
        {
            get
            {
                // The constructor runs only when this field is null: on the first read and on the
                // first read after each Dispose.
                if (RezimRadaDTCollection.instance == null)
                {
                    RezimRadaDTCollection.instance = new RezimRadaDTCollection();
                }
                return RezimRadaDTCollection.instance;
            }
            private set { RezimRadaDTCollection.instance = value; }
        }

        public override void Dispose()
        {
            // The list is cleared before the field is nulled, so a caller still holding the old
            // object sees an empty list, not stale rows.
            List.Clear();
            Instance = null;
        }
        #endregion

        public override void Add()
        {
            // Ne pokreni funkciju.
        }

        #region Properties
        public RezimRadaDTRecord this[int index]
        {
            // The as-cast gives null instead of throwing if the stored item is not a
            // RezimRadaDTRecord.
            get { return base[index] as RezimRadaDTRecord; }
        }
        #endregion

        #region Find metode
        public RezimRadaDTRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as RezimRadaDTRecord;
        }

        public RezimRadaDTRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as RezimRadaDTRecord;
        }
        #endregion

        #region Nove Find metode
        public RezimRadaDTRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as RezimRadaDTRecord;
        }
        #endregion


        #region Nove metode

        public RezimRadaDTRecord Find(int Id)
        {
            // Linear scan that returns the first row with a matching Id, so a duplicate Id would
            // hide later rows. Returns null when nothing matches.
            foreach (RezimRadaDTRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        public RezimRadaDTRecord GetDefault()
        {
            RezimRadaDTRecord defaultRecord = null;
            // Stops at the first row whose Default is set and returns it; returns null when no row
            // has it set.
            foreach (RezimRadaDTRecord record in instance)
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
