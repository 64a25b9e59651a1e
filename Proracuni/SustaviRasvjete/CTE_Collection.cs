/*
 * Keeps a single, lazily built list of the two CTE options, with the one without CTE marked as
 * default. Entries are looked up by id, by exact name or by the default flag. Dispose empties the
 * list and drops the shared instance, so the next read of Instance rebuilds both entries.
 */
namespace Proracuni.SustaviRasvjete
{
    public class CTE_Collection : Basics.Collection
    {
        private static CTE_Collection _instance;

        private CTE_Collection()
        {
            ChildObject = this;
            Add(new CTE(1, "Bez CTE", true));
            Add(new CTE(2, "Sa CTE", false));
        }

        public static CTE_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CTE_Collection();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public enum CTE_Enum
        {
            BezCTE = 1,
            SaCTE = 2
        };

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add() { }

        public CTE this[int index] => base[index] as CTE;

        public CTE Find(int Id)
        {
            foreach (CTE item in this)
                if (item.Id == Id)
                    return item;

            return null;
        }

        public CTE Find(string tempCTE)
        {
            foreach (CTE item in this)
                if (item.Naziv == tempCTE)
                    return item;

            return null;
        }

        /// <summary>
        /// Returns the first entry flagged Default, which after construction is id 1. If Default is
        /// set on both entries, the earlier one wins, and an emptied list gives null.
        /// </summary>
        public CTE GetDefault()
        {
            foreach (CTE item in this)
                if (item.Default)
                    return item;

            return null;
        }
    }
}
