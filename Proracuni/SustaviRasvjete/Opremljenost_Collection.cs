/*
 * Holds one shared list of three fixed Opremljenost entries, built in code rather than read from
 * the database. It can be searched by Id, by name, or for the default entry. Dispose clears both
 * the list and the shared field, so the next Instance access rebuilds the same three entries.
 */
namespace Proracuni.SustaviRasvjete
{
    using Basics;
    using DataBase;
    using System.Data.Common;

    public class Opremljenost_Collection : Collection
    {
        private static Opremljenost_Collection _instance;

        private Opremljenost_Collection()
        {
            ChildObject = this;


            // Only the first entry is built with true as its third argument, and GetDefault
            // returns the first entry whose Default is set.
            Add(new Proracuni.SustaviRasvjete.Opremljenost(1, "* - Bazno", true));
            Add(new Proracuni.SustaviRasvjete.Opremljenost(2, "** - Dobro", false));
            Add(new Proracuni.SustaviRasvjete.Opremljenost(3, "*** - Sveobuhvatno", false));
        }

        public static Opremljenost_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Opremljenost_Collection();
                }

                return _instance;
            }

            private set
            {
                _instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        public Opremljenost this[int index]
        {
            get { return base[index] as Opremljenost; }
        }

        public Opremljenost Find(int Id)
        {
            foreach (Opremljenost obj in this)
            {
                if (obj.Id == Id) return obj;
            }

            return null;
        }

        /// <summary>
        /// The name match uses exact, case-sensitive string equality and returns null when nothing
        /// matches.
        /// </summary>
        public Opremljenost Find(string naziv)
        {
            foreach (Opremljenost obj in this)
            {
                if (obj.Naziv == naziv)
                    return obj;
            }

            return null;
        }

        public Opremljenost GetDefault()
        {
            foreach (Opremljenost obj in this)
            {
                if (obj.Default)
                    return obj;
            }

            return null;
        }

        /// <summary>
        /// The enum values 1 to 3 equal the first constructor arguments of the three entries built
        /// above.
        /// </summary>
        public enum Opremljenost_Enum
        {
            Bazno = 1,
            Dobro = 2,
            Sveobuhvatno = 3,
        }
    }
}
