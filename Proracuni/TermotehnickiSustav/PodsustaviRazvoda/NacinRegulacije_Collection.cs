/*
 * Offers a lazily created singleton listing two ways of regulating the distribution system: by
 * indoor temperature with thermostatic valves and a room thermostat, or by outdoor temperature.
 * Instance builds the list on first access. Dispose clears it and sets the static field to null,
 * so the next access recreates it. Typed wrappers cast the results of the base indexer and Find
 * overloads, and Find(int) and GetDefault scan the rows linearly.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class NacinRegulacije_Collection : Basics.Collection
    {
        private static NacinRegulacije_Collection instance;
        private NacinRegulacije_Collection()
        {
            this.ChildObject = this;
            // In the NacinRegulacije_Record constructor the three flags are indoor, outdoor and
            // default. Only this first row is marked as default, so it is the row GetDefault
            // returns.
            Add(new NacinRegulacije_Record(1, "Regulacija prema unutrašnjoj temperaturi uz pomoć termostatskih ventila, sa sobnim termostatom", true, false, true));
            Add(new NacinRegulacije_Record(2, "Regulacija u ovisnosti o vanjskoj temperaturi", false, true, false));
        }
        public static NacinRegulacije_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new NacinRegulacije_Collection();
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


        public new NacinRegulacije_Record this[int index]
        {
            get
            {
                return base[index] as NacinRegulacije_Record;
            }
        }

        public new NacinRegulacije_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NacinRegulacije_Record;
        }

        public new NacinRegulacije_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NacinRegulacije_Record;
        }

        public new NacinRegulacije_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NacinRegulacije_Record;
        }

        /// <summary>
        /// Returns null for any Id other than 1 or 2.
        /// </summary>
        public NacinRegulacije_Record Find(int Id)
        {
            foreach (NacinRegulacije_Record item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        public NacinRegulacije_Record GetDefault()
        {
            NacinRegulacije_Record record = null;
            foreach (NacinRegulacije_Record K in instance)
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
