/*
 * Holds a fixed, in-memory list of three circulation-pump placement options and hands it out as a
 * lazily created singleton. Each option carries an Id, a label, a factor and a flag. Callers look
 * options up by Id, by the base class's key or column searches, or ask for the default one.
 * Dispose empties the list and drops the singleton, so the next Instance read builds a fresh list
 * with the same three records.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
	public class SmjestajCirkulacijskeCrpke_Collection : Basics.Collection
	{
        static SmjestajCirkulacijskeCrpke_Collection instance;
        private SmjestajCirkulacijskeCrpke_Collection()
        {
            ChildObject = this;
            // The numeric argument repeats the k factor quoted in each label: 1, 0.5 and 0, in
            // that order.
            Add(new SmjestajCirkulacijskeCrpke_Record(1, "Pumpa smještena u grijanoj zoni zgrade (k = 1 [-])", 1, true));
            Add(new SmjestajCirkulacijskeCrpke_Record(2, "Pumpa smještena u negrijanoj zoni zgrade (k = 0.5 [-])", 0.5, false));
            Add(new SmjestajCirkulacijskeCrpke_Record(3, "Pumpa smještena izvan zgrade (k = 0 [-])", 0, false));
        }
        public static SmjestajCirkulacijskeCrpke_Collection Instance
        {
            get
            {
                if (instance == null) instance = new SmjestajCirkulacijskeCrpke_Collection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();
            // This goes through the private setter. Any reference a caller still holds now points
            // to an emptied list, while Instance will return a new, full one.
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add does nothing, so the list holds only what the constructor adds.
        /// </summary>
        public override void Add() { }

        /// <summary>
        /// Because of the cast with as, an item of another type at that index comes back as null
        /// instead of throwing.
        /// </summary>
        new public SmjestajCirkulacijskeCrpke_Record this[int index]
        {
            get
            {
                return base[index] as SmjestajCirkulacijskeCrpke_Record;
            }
        }
        new public SmjestajCirkulacijskeCrpke_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as SmjestajCirkulacijskeCrpke_Record);
        }
        new public SmjestajCirkulacijskeCrpke_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as SmjestajCirkulacijskeCrpke_Record);
        }
        new public SmjestajCirkulacijskeCrpke_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as SmjestajCirkulacijskeCrpke_Record);
        }
        /// <summary>
        /// A linear scan that returns the first record with a matching Id, or null. A call with an
        /// int, such as Find(2), binds here rather than to Find(object), because int is an exact
        /// match.
        /// </summary>
        public SmjestajCirkulacijskeCrpke_Record Find(int Id)
        {
            foreach (SmjestajCirkulacijskeCrpke_Record l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        /// <summary>
        /// Walks the singleton in insertion order and returns the first record whose Default is
        /// true, or null if no record has it set.
        /// </summary>
        public SmjestajCirkulacijskeCrpke_Record GetDefault()
        {
            SmjestajCirkulacijskeCrpke_Record record = null;
            foreach (SmjestajCirkulacijskeCrpke_Record item in instance)
            {
                if (item.Default)
                {
                    record = item;
                    break;
                }
            }
            return record;
        }

        
    }
}
