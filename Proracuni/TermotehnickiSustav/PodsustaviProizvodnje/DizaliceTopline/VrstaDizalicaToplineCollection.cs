/*
 * Keeps one lazily created list of three heat-pump-type records, added in the private constructor
 * with ids 0, 1 and 2. Callers reach it only through Instance. The typed indexer and Find
 * overloads cast the base collection's results to the record type. Dispose empties the list and
 * clears the stored instance, so the next Instance access builds a fresh, fully filled collection.
 */
using Basics;
using System.Windows.Forms;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class VrstaDizalicaToplineCollection : Collection
    {
        static VrstaDizalicaToplineCollection instance;

        VrstaDizalicaToplineCollection() :
            base()
        { 
            ChildObject = this;
			// Records are added in id order, so for these three entries the list index and Id
			// match, and the scans below meet them in this order.
			Add(new VrstaDizalicaToplineRecord(0, "zrak-voda", true, false, false, true));
			Add(new VrstaDizalicaToplineRecord(1, "tlo-voda", false, true, false, false));
			Add(new VrstaDizalicaToplineRecord(2, "voda-voda", false, false, true, false));
         }


        public static VrstaDizalicaToplineCollection Instance
        {
            get
            {
                // This runs on first access and again after Dispose has reset the field to null.
                if (instance == null)
                    instance = new VrstaDizalicaToplineCollection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            // Clearing before the instance is dropped leaves anyone still holding the old
            // reference with an empty collection.
            List.Clear();
            Instance = null;
        }

        void SubscribeEvents()
        {
        }

        void UnsubscribeEvents()
        {
        }

        public override void Add()
        {
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        public new VrstaDizalicaToplineRecord this[int index]
        {
            // The as cast gives null instead of throwing when an entry is not a
            // VrstaDizalicaToplineRecord.
            get { return base[index] as VrstaDizalicaToplineRecord; }
        }

        public new VrstaDizalicaToplineRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaDizalicaToplineRecord;
        }

        public new VrstaDizalicaToplineRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaDizalicaToplineRecord;
        }

        public new VrstaDizalicaToplineRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaDizalicaToplineRecord;
        }

        /// <summary>
        /// This is a linear scan by Id. An int argument binds here rather than to Find(object), so
        /// Find(1) returns the tlo-voda record and Find(5) returns null.
        /// </summary>
        public VrstaDizalicaToplineRecord Find(int Id)
        {
            foreach (VrstaDizalicaToplineRecord r in this)
                if (r.Id == Id)
                    return r;
            return null;
        }

        /// <summary>
        /// Returns the first record in insertion order whose Default flag is true, or null when no
        /// record has it set.
        /// </summary>
        public VrstaDizalicaToplineRecord GetDefault()
        {
            foreach (VrstaDizalicaToplineRecord r in this)
                if (r.Default)
                    return r;
            return null;
        }
    }
}
