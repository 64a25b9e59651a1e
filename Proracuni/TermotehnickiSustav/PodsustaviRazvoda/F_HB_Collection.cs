/*
 * Provides a lazily built singleton with two F_HB_Record rows, one for balanced and one for
 * unbalanced networks, carrying the values 1.0 and 1.15. Instance creates it on first access.
 * Dispose empties the rows and nulls the static field, so the next access starts over. Typed
 * lookups wrap the base indexer and Find overloads, while Find(int) and GetDefault scan the rows
 * in insertion order.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_HB_Collection : Basics.Collection
    {
        private static F_HB_Collection instance;
        private F_HB_Collection()
        {
            this.ChildObject = this;
            Add(new F_HB_Record(1, // int id
                "Balansirane mreže", // string naziv
                true, // bool balansiranje
                false,
                1.0,
                true));
            // Uses the same argument order as the labelled first row, but with balansiranje set to
            // false.
            Add(new F_HB_Record(2,
                "Nebalansirane mreže",
                false,
                true,
                1.15,
                false));
        }

        public static F_HB_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new F_HB_Collection();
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
            Instance = null;
        }

        public override void Add()
        {
            //this we are not using
        }

        public new F_HB_Record this[int index]
        {
            get
            {
                return base[index] as F_HB_Record;
            }
        }

        public new F_HB_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as F_HB_Record;
        }

        public new F_HB_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as F_HB_Record;
        }

        public new F_HB_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as F_HB_Record;
        }

        public F_HB_Record Find(int Id)
        {
            foreach (F_HB_Record item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        public F_HB_Record GetDefault()
        {
            F_HB_Record record = null;
            // Returns the first row whose Default is true, or null if no row has it set. The loop
            // stops at the first match, so a later default row would never be returned.
            foreach (F_HB_Record F in instance)
            {
                if(F.Default == true)
                {
                    record = F;
                    break;
                }
            }

            return record;
        }
    }
}
