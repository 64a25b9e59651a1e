/*
 * Keeps a lazily created singleton table of three F_G_PM_Record rows, each pairing a generator and
 * control description with a factor of 1.0, 0.75 or 0.45. Instance builds the table on first
 * access. Dispose empties it and resets the static field, so a later access rebuilds it. Typed
 * wrappers over the base indexer and Find overloads cast their results to F_G_PM_Record, and two
 * linear scans find a row by Id or return the default row.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_G_PM_Collection : Basics.Collection
    {
        private static F_G_PM_Collection instance;
        private F_G_PM_Collection()
        {
            this.ChildObject = this;
            Add(new F_G_PM_Record(1, "Standardni generator, regulacija prema vanjskoj temperaturi", 1.0, true));
            Add(new F_G_PM_Record(2, "Zidni generator, regulacija prema vanjskoj temperaturi", 0.75, false));
            Add(new F_G_PM_Record(3, "Zidni generator, regulacija prema unutarnjoj temperaturi", 0.45, false));
        }

        public static F_G_PM_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new F_G_PM_Collection();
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

        /// <summary>
        /// The as cast yields null rather than throwing when the stored element is not an
        /// F_G_PM_Record.
        /// </summary>
        public new F_G_PM_Record this[int index]
        {
            get
            {
                return base[index] as F_G_PM_Record;
            }
        }

        public new F_G_PM_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as F_G_PM_Record;
        }

        public new F_G_PM_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as F_G_PM_Record;
        }

        public new F_G_PM_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as F_G_PM_Record;
        }

        /// <summary>
        /// Because int is an exact match, a call such as Find(2) binds here rather than to
        /// Find(object). It returns the row with Id 2 (factor 0.75), or null for an unknown Id such
        /// as 7.
        /// </summary>
        public F_G_PM_Record Find(int Id)
        {
            foreach (F_G_PM_Record item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        public F_G_PM_Record GetDefault()
        {
            F_G_PM_Record record = null;
            foreach (F_G_PM_Record F in instance)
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
