/*
 * Holds one shared table of 24 fixed Predefiniran_LENI entries created in code. It can be searched
 * by Id, by a pair of ids, or for the default entry. Instance builds the table on first access,
 * and Dispose empties it and clears the shared field so that the next access rebuilds it. Every
 * lookup is a linear scan in insertion order that returns the first match or null.
 */
namespace Proracuni.SustaviRasvjete
{
    using Basics;
    using DataBase;
    using System.Data.Common;

    public class Predefiniran_LENI_Collection : Collection
    {
        private static Predefiniran_LENI_Collection _instance;

        private Predefiniran_LENI_Collection()
        {
            ChildObject = this;


            // Rows come in eight groups of three: the first argument counts 1 to 24, the second
            // runs 1 to 8 across the groups, and the third runs 1 to 3 within each group. The
            // arguments are positional, so any new row must keep the same order and count of
            // seventeen values. Only this first row passes true as its final argument.
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(1, 1, 1, 15, 2250d, 250d, 1d, 0.9, 1d, 0.9, 1d, 0.9, 42.1d, 35.3d, 38.3d, 32.2d, true));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(2, 1, 2, 20, 2250d, 250d, 1d, 0.9, 1d, 0.9, 1d, 0.9, 54.6d, 45.5d, 49.6d, 41.4d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(3, 1, 3, 25, 2250d, 250d, 1d, 0.9, 1d, 0.9, 1d, 0.9, 67.1d, 55.8d, 60.8d, 50.6d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(4, 2, 1, 15, 1800d, 200d, 1d, 0.9, 1d, 0.9, 1d, 0.8, 34.9d, 27d, 31.9d, 24.8d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(5, 2, 2, 20, 1800d, 200d, 1d, 0.9, 1d, 0.9, 1d, 0.8, 44.9d, 34.4d, 40.9d, 31.4d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(6, 2, 3, 25, 1800d, 200d, 1d, 0.9, 1d, 0.9, 1d, 0.8, 54.9d, 41.8d, 49.9d, 38.1d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(7, 3, 1, 15, 3000d, 2000d, 1d, 0.9, 0.9, 0.8, 1d, 0.8, 70.6d, 55.9d, 63.9d, 50.7d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(8, 3, 2, 25, 3000d, 2000d, 1d, 0.9, 0.9, 0.8, 1d, 0.8, 115.6d, 91.1d, 104.4d, 82.3d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(9, 3, 3, 35, 3000d, 2000d, 1d, 0.9, 0.9, 0.8, 1d, 0.8, 160.6d, 126.3d, 144.9d, 114d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(10, 4, 1, 10, 3000d, 2000d, 1d, 0.9, 0.7, 0.7, 1d, 1d, 38.1d, 38.1d, 34.6d, 34.6d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(11, 4, 2, 20, 3000d, 2000d, 1d, 0.9, 0.7, 0.7, 1d, 1d, 72.1d, 72.1d, 65.1d, 65.1d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(12, 4, 3, 30, 3000d, 2000d, 1d, 0.9, 0.7, 0.7, 1d, 1d, 108.1d, 108.1d, 97.6d, 97.6d, false));
            // Rows 13 to 15 and 19 to 21 carry -1 in several positions where other groups hold
            // positive values. Nothing in this collection filters them out, so callers receive
            // them exactly as stored.
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(13, 5, 1, 10, 1250d, 1250d, 1d, 0.9, 1d, 1d, 1d, -1d, 29.6d, -1d, 27.1d, -1, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(14, 5, 2, 25, 1250d, 1250d, -1, 0.9, 1d, 1d, 1d, -1d, 67.1d, -1d, 60.8d, -1, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(15, 5, 3, 35, 1250d, 1250d, 1d, 0.9, 1d, 1d, 1d, -1d, 92.1d, -1d, 83.3d, -1, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(16, 6, 1, 10, 2000d, 2000d, 1d, 0.9, 1d, 1d, 1d, 0.9, 43.7d, 41.7d, 39.7d, 37.9d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(17, 6, 2, 20, 2000d, 2000d, 1d, 0.9, 1d, 1d, 1d, 0.9, 83.7d, 79.7d, 75.7d, 72.1d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(18, 6, 3, 30, 2000d, 2000d, 1d, 0.9, 1d, 1d, 1d, 0.9, 123.7d, 117.7d, 111.7d, 106.3d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(19, 7, 1, 15, 3000d, 2000d, 1d, 0.9, 1d, 1d, 1d, -1d, 78.1d, -1d, 70.6d, -1, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(20, 7, 2, 25, 3000d, 2000d, 1d, 0.9, 1d, 1d, 1d, -1d, 128.1d, -1d, 115.6d, -1, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(21, 7, 3, 35, 3000d, 2000d, 1d, 0.9, 1d, 1d, 1d, -1d, 178.1d, -1d, 160.6d, -1, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(22, 8, 1, 10, 2500d, 1500d, 1d, 0.9, 1d, 1d, 1d, 0.9, 43.7d, 41.2d, 39.7d, 37.5d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(23, 8, 2, 20, 2500d, 1500d, 1d, 0.9, 1d, 1d, 1d, 0.9, 83.7d, 78.7d, 75.7d, 71.2d, false));
            Add(new Proracuni.SustaviRasvjete.Predefiniran_LENI(24, 8, 3, 30, 2500d, 1500d, 1d, 0.9, 1d, 1d, 1d, 0.9, 123.7d, 116.2d, 111.7d, 105d, false));
        }

        public static Predefiniran_LENI_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Predefiniran_LENI_Collection();
                }

                return _instance;
            }

            private set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// A caller that kept a reference taken before Dispose now holds an empty list, so every
        /// Find and GetDefault on it returns null.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        /// <summary>
        /// Returns null rather than throwing when the item at index is not a Predefiniran_LENI; an
        /// out-of-range index is left to the base indexer.
        /// </summary>
        public Predefiniran_LENI this[int index]
        {
            get { return base[index] as Predefiniran_LENI; }
        }

        public Predefiniran_LENI Find(int Id)
        {
            foreach (Predefiniran_LENI obj in this)
            {
                if (obj.Id == Id) return obj;
            }

            return null;
        }

        /// <summary>
        /// Both ids must match. If several entries share the pair, the earliest added wins, and an
        /// unmatched pair gives null, so callers must handle null before reading any values.
        /// </summary>
        public Predefiniran_LENI Find(int idTipZgrade, int idOpremljenost)
        {
            foreach (Predefiniran_LENI obj in this)
            {
                if (obj.IdTipZgrade == idTipZgrade && obj.IdOpremljenost == idOpremljenost)
                {
                    return obj;
                }
            }

            return null;
        }

        public Predefiniran_LENI GetDefault()
        {
            foreach (Predefiniran_LENI obj in this)
            {
                if (obj.Default)
                    return obj;
            }

            return null;
        }
    }
}
