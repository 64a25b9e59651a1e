/*
 * Holds a lazily built singleton table of four DuljinaVentila_Record rows, one for each
 * combination of bare or insulated valve with a diameter up to or above 100 mm, each row carrying
 * a length value. Instance builds the table on first access. Dispose clears the rows and nulls the
 * static field, so the next access to Instance builds a fresh table. Lookups either cast the
 * results of the base indexer and Find overloads, or scan the rows directly by Id or for the
 * default entry.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class DuljinaVentila_Collection : Basics.Collection
    {
        private static DuljinaVentila_Collection instance;
        private DuljinaVentila_Collection()
        {
            // This is assigned before any of the Add calls below, so it is already set when the
            // rows are inserted.
            this.ChildObject = this;
            //default duljina ventila (m) = 4.0
            Add(new DuljinaVentila_Record(1, "Neizolirani ventili promjera <= 100 mm (uključujući prirubnice)", 4.0, true, false, true, false, true));
            Add(new DuljinaVentila_Record(2, "Neizolirani ventili promjera > 100 mm (uključujući prirubnice)", 6.0, true, false, false, true, false));
            Add(new DuljinaVentila_Record(3, "Izolirani ventili promjera <= 100 mm (uključujući prirubnice)", 1.5, false, true, true, false, false));
            Add(new DuljinaVentila_Record(4, "Izolirani ventili promjera > 100 mm (uključujući prirubnice)", 2.5, false, true, false, true, false));
        }

        public static DuljinaVentila_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new DuljinaVentila_Collection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// A caller that kept the old reference now sees an empty collection, while Instance hands
        /// out a newly built one with all four rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            //this we are not using
        }

        public new DuljinaVentila_Record this[int index]
        {
            get
            {
                return base[index] as DuljinaVentila_Record;
            }
        }

        public new DuljinaVentila_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as DuljinaVentila_Record;
        }

        public new DuljinaVentila_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as DuljinaVentila_Record;
        }

        public new DuljinaVentila_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as DuljinaVentila_Record;
        }

        public DuljinaVentila_Record Find(int Id)
        {
            foreach (DuljinaVentila_Record item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        public DuljinaVentila_Record GetDefault()
        {
            DuljinaVentila_Record record = null;
            // Reads the static field rather than this, so the singleton must be live; after
            // Dispose that field is null.
            foreach (DuljinaVentila_Record F in instance)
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
