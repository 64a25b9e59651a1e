
/*
 * Holds a fixed catalogue of two records, one for each identifier constant, built in a single
 * lazily created shared instance. Callers reach the records through Instance and then look them up
 * by Id, by key or column values, by index, or by asking for the one marked Default. Dispose
 * empties the list and clears the instance, so the next Instance read builds a fresh one.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline.KataloskiPodaci
{
    public class IzoliranostPrimarneCirkulacije_Collection : Basics.Collection
    {
        public const int ID_IZOLIRAN = 1;
        public const int ID_NIJE_IZOLIRAN = 2;

        //Singleton
        private static IzoliranostPrimarneCirkulacije_Collection instance;

        private IzoliranostPrimarneCirkulacije_Collection()
        {
            this.ChildObject = this;
            // The Ids match the public constants, so Find(ID_IZOLIRAN) returns this first record.
            Add(new IzoliranostPrimarneCirkulacije_Record(ID_IZOLIRAN, "Cjevovod primarne cirkulacije izoliran", 14, true));
            Add(new IzoliranostPrimarneCirkulacije_Record(ID_NIJE_IZOLIRAN, "Cjevovoda primarne cirkulacije nije izoliran", 40, false));
        }
        public static IzoliranostPrimarneCirkulacije_Collection Instance
        {
            get
            {
                // The instance is created on first read, and again on the first read after Dispose
                // has set the field back to null.
                if (instance == null)
                {
                    instance = new IzoliranostPrimarneCirkulacije_Collection();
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
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// This parameterless overload adds nothing.
        /// </summary>
        public override void Add()
        {
        }
        public new IzoliranostPrimarneCirkulacije_Record this[int index]
        {
            get
            {
                // The as cast yields null instead of throwing when the stored item is of another
                // type.
                return base[index] as IzoliranostPrimarneCirkulacije_Record;
            }
        }

        public new IzoliranostPrimarneCirkulacije_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as IzoliranostPrimarneCirkulacije_Record;
        }

        public new IzoliranostPrimarneCirkulacije_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as IzoliranostPrimarneCirkulacije_Record;
        }

        public new IzoliranostPrimarneCirkulacije_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as IzoliranostPrimarneCirkulacije_Record;
        }

        /// <summary>
        /// A linear scan that returns the first record with a matching Id, or null when none
        /// matches; for example, Find(3) gives null.
        /// </summary>
        public IzoliranostPrimarneCirkulacije_Record Find(int Id)
        {
            foreach (IzoliranostPrimarneCirkulacije_Record Item in this)
            {
                if (Item.Id == Id)
                {
                    return Item;
                }
            }
            return null;
        }
        public IzoliranostPrimarneCirkulacije_Record GetDefault()
        {
            IzoliranostPrimarneCirkulacije_Record Ret = null;
            // Walks the shared instance field rather than this, and returns the first record whose
            // Default is true, or null when there is none.
            foreach (IzoliranostPrimarneCirkulacije_Record Item in instance)
            {
                if (Item.Default)
                {
                    Ret = Item;
                    break;
                }
            }
            return Ret;
        }
    }
}
