/*
 * Keeps a lazily built singleton of two ways of entering pipe lengths: giving the actual lengths,
 * or approximating the total length from the building's dimensions and entering the share of each
 * section type. Instance builds it on first access. Dispose clears the rows and nulls the static
 * field, so the next access rebuilds them. Typed wrappers cast the base indexer and Find results,
 * and Find(int) and GetDefault do linear scans over the two rows.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class NacinZadavanjaDuljineCjevovoda_Collection : Basics.Collection
    {
        private static NacinZadavanjaDuljineCjevovoda_Collection instance;
        private NacinZadavanjaDuljineCjevovoda_Collection()
        {
            this.ChildObject = this;
            // In the record constructor the three flags are actual values, approximation and
            // default. Only this row sets default, so GetDefault picks it.
            Add(new NacinZadavanjaDuljineCjevovoda_Record(1, "Zadavanje stvarnih duljina cjevovoda", true, false, true));
            Add(new NacinZadavanjaDuljineCjevovoda_Record(2, "Aproksimacija ukupne duljine cjevovoda iz gabarita zgrade i zadavanje udjela pojedinih vrsta dionica", false, true, false));
        }

        public static NacinZadavanjaDuljineCjevovoda_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new NacinZadavanjaDuljineCjevovoda_Collection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// A caller that kept the old reference now sees an empty collection, while Instance hands
        /// out a fresh one with both rows.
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


        public new NacinZadavanjaDuljineCjevovoda_Record this[int index]
        {
            get
            {
                return base[index] as NacinZadavanjaDuljineCjevovoda_Record;
            }
        }

        public new NacinZadavanjaDuljineCjevovoda_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NacinZadavanjaDuljineCjevovoda_Record;
        }

        public new NacinZadavanjaDuljineCjevovoda_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NacinZadavanjaDuljineCjevovoda_Record;
        }

        public new NacinZadavanjaDuljineCjevovoda_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NacinZadavanjaDuljineCjevovoda_Record;
        }

        public NacinZadavanjaDuljineCjevovoda_Record Find(int Id)
        {
            foreach (NacinZadavanjaDuljineCjevovoda_Record item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        public NacinZadavanjaDuljineCjevovoda_Record GetDefault()
        {
            NacinZadavanjaDuljineCjevovoda_Record record = null;
            // Scans the static field, so the singleton must exist; after Dispose that field is
            // null.
            foreach (NacinZadavanjaDuljineCjevovoda_Record K in instance)
            {
                if(K.Default == true)
                {
                    record = K;
                    break;
                }
            }

            return record;
        }
    }
}
