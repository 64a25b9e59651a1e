/*
 * Keeps a fixed, two-entry lookup of whether a distribution run is insulated. The entries are
 * built once in the private constructor and handed out through a lazily created static Instance.
 * Each record carries an Id, a label, a number and a flag. Callers pick an entry with a typed Find
 * overload or with GetDefault. Dispose empties the list and drops the shared instance, so the next
 * Instance read rebuilds it.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda
{
    /// <summary>
    /// Postotak izoliranosti razvoda
    /// </summary>
    public class IzoliranostRazvoda_Collection:Basics.Collection
    {
        private static IzoliranostRazvoda_Collection instance = null;

        private IzoliranostRazvoda_Collection()
        {
            this.ChildObject = this;

            // The counter starts at 0 and is post-incremented, so the insulated record gets Id 0
            // and the uninsulated one gets Id 1; Find(int) matches against these Ids.
            int i = 0;

                IzoliranostRazvoda_Record default_epsilon_c = new IzoliranostRazvoda_Record(i++, "Razvod izoliran", 14, true);

                this.Add(default_epsilon_c);

                IzoliranostRazvoda_Record epsilon_c1 = new IzoliranostRazvoda_Record(i++, "Razvod nije izoliran",40, false);
                this.Add(epsilon_c1);
        }

        public static IzoliranostRazvoda_Collection Instance
        {
            get
            {
                // Created on first read only; after Dispose sets the field to null, the next read
                // builds a new collection with the same two records.
                if (instance == null)
                {
                    instance = new IzoliranostRazvoda_Collection();
                }

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            this.List.Clear();
            instance = null;
        }

        #region object members

        public override void Add()
        {
            //Ovo je kolekcija sa core podacima, neće se dodavati u ovisnosti od programa nego se popunjava u konstruktoru
        }

        #endregion //object members

        #region New Member

        public IzoliranostRazvoda_Record this[int index]
        {
            get
            {
                return base[index] as IzoliranostRazvoda_Record;
            }
        }

        public IzoliranostRazvoda_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as IzoliranostRazvoda_Record;
        }

        public IzoliranostRazvoda_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as IzoliranostRazvoda_Record;
        }

        public IzoliranostRazvoda_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as IzoliranostRazvoda_Record;
        }

        public IzoliranostRazvoda_Record Find(int Id)
        {
            foreach (IzoliranostRazvoda_Record IzoliranostRazvoda_Record in this)
                if (IzoliranostRazvoda_Record.Id == Id)
                    return IzoliranostRazvoda_Record;
            return null;
        }

        /// <summary>
        /// Scans the shared instance and returns the first record whose Default flag is set, or
        /// null when none has it.
        /// </summary>
        public IzoliranostRazvoda_Record GetDefault()
        {
            IzoliranostRazvoda_Record IzoliranostRazvoda_Record = null;

            foreach (IzoliranostRazvoda_Record op in instance)
            {
                if (op.Default)
                {
                    IzoliranostRazvoda_Record = op;
                    break;
                }
            }

            return IzoliranostRazvoda_Record;
        }
        #endregion
    }
}
