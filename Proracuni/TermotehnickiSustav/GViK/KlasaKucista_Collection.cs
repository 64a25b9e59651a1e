/*
 * Holds a fixed five-row table of KlasaKucista entries as a lazily created singleton on top of
 * Basics.Collection. Callers reach it through Instance and then look rows up by Id, by exact name,
 * or by the Default flag. Dispose clears the rows and resets the singleton so the next read
 * rebuilds them.
 */
using Proracuni;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.GViK
{
    public class KlasaKucista_Collection : Basics.Collection
    {
        //singleton
        static KlasaKucista_Collection _instance;
        private KlasaKucista_Collection()
        {
            ChildObject = this;
            // Find and GetDefault scan in this order and stop at the first match.
            Add(new KlasaKucista(1, "T1", 0.5, true));
            Add(new KlasaKucista(2, "T2", 0.75, false));
            Add(new KlasaKucista(3, "T3", 1.2, false));
            Add(new KlasaKucista(4, "T4", 1.7, false));
            Add(new KlasaKucista(5, "T5", 2.0, false));
        }

        public static KlasaKucista_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new KlasaKucista_Collection();
                return _instance;
            }

            private set { _instance = value; }
        }

        /// <summary>
        /// After this, the next Instance read runs the constructor again and reinserts all five
        /// rows.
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
        /// The cast throws InvalidCastException if an element is not a KlasaKucista.
        /// </summary>
        public new KlasaKucista this[int index]
        {
            get
            {
                return (KlasaKucista)base[index];
            }
        }

        public KlasaKucista Find(int Id)
        {
            foreach (KlasaKucista item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so "t1" does not match "T1". Returns null
        /// when nothing matches.
        /// </summary>
        public KlasaKucista Find(string Naziv)
        {
            foreach (KlasaKucista item in this)
            {
                if (item.Naziv == Naziv)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Returns null when no row has Default set.
        /// </summary>
        public KlasaKucista GetDefault()
        {
            foreach (KlasaKucista item in this)
            {
                if (item.Default)
                    return item;
            }
            return null;
        }
    }
}
