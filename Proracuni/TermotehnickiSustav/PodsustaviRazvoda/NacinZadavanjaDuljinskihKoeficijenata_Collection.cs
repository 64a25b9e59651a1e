/*
 * Provides a lazily built singleton of two ways of supplying linear heat transfer coefficients:
 * entering the actual values or approximating them. Instance creates the two rows on first access.
 * Dispose clears them and resets the static field, so the next access rebuilds the set. Typed
 * members wrap the base indexer and Find overloads with an as cast, and Find(int) and GetDefault
 * walk the rows in insertion order.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class NacinZadavanjaDuljinskihKoeficijenata_Collection : Basics.Collection
    {
        private static NacinZadavanjaDuljinskihKoeficijenata_Collection instance;
        private NacinZadavanjaDuljinskihKoeficijenata_Collection()
        {
            this.ChildObject = this;
            // In the record constructor the three flags are actual values, approximation and
            // default, so this first row is the default.
            Add(new NacinZadavanjaDuljinskihKoeficijenata_Record(1, "Zadavanje stvarnih duljinski koeficijenata prolaska topline", true, false, true));
            Add(new NacinZadavanjaDuljinskihKoeficijenata_Record(2, "Aproksimacija duljinskih koeficijenata prolaska topline", false, true, false));
        }
        public static NacinZadavanjaDuljinskihKoeficijenata_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new NacinZadavanjaDuljinskihKoeficijenata_Collection();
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
        /// The as cast turns an element of another type into null instead of throwing.
        /// </summary>
        public new NacinZadavanjaDuljinskihKoeficijenata_Record this[int index]
        {
            get
            {
                return base[index] as NacinZadavanjaDuljinskihKoeficijenata_Record;
            }
        }

        public new NacinZadavanjaDuljinskihKoeficijenata_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NacinZadavanjaDuljinskihKoeficijenata_Record;
        }

        public new NacinZadavanjaDuljinskihKoeficijenata_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NacinZadavanjaDuljinskihKoeficijenata_Record;
        }

        public new NacinZadavanjaDuljinskihKoeficijenata_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NacinZadavanjaDuljinskihKoeficijenata_Record;
        }

        /// <summary>
        /// An int argument binds here rather than to Find(object) because int is an exact match. An
        /// unknown Id gives null.
        /// </summary>
        public NacinZadavanjaDuljinskihKoeficijenata_Record Find(int Id)
        {
            foreach (NacinZadavanjaDuljinskihKoeficijenata_Record item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        public NacinZadavanjaDuljinskihKoeficijenata_Record GetDefault()
        {
            NacinZadavanjaDuljinskihKoeficijenata_Record record = null;
            foreach (NacinZadavanjaDuljinskihKoeficijenata_Record K in instance)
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
