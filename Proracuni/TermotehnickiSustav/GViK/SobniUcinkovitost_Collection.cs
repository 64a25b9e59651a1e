/*
 * Keeps six fixed SobniUcinkovitost rows in a lazily created singleton on top of
 * Basics.Collection. Instance builds the table on first read. Rows are looked up by Id, by exact
 * name, or by the Default flag, and each lookup returns the first match in insertion order.
 * Dispose clears the rows and resets the singleton, so the next read reinserts them.
 */
using System.Collections.Generic;
using Proracuni;

namespace Proracuni.TermotehnickiSustav.GViK
{
    public class SobniUcinkovitost_Collection : Basics.Collection
    {
        static SobniUcinkovitost_Collection _instance;

        private SobniUcinkovitost_Collection()
        {
            ChildObject = this;
            // Lookups stop at the first match, so the order of these rows decides which one they
            // return.
            Add(new SobniUcinkovitost(1, "Hladna voda 6/12°C", 0.87, 1.0, 0.9, 6, true));
            Add(new SobniUcinkovitost(2, "Hladna voda 8/14°C(npr.ventilokonvektor)", 0.9, 1.0, 0.9, 6, false));
            Add(new SobniUcinkovitost(3, "Hladna voda 14/18°C(npr.ventilokonvektor, indukcijski)", 1.0, 1.0, 1.0, 4, false));
            Add(new SobniUcinkovitost(4, "Hladna voda 16/18°C(npr.rashladni strop)", 1.0, 1.0, 1.0, 4, false));
            Add(new SobniUcinkovitost(5, "Hladna voda 18/20°C", 1.0, 0.9, 1.0, 2, false));
            Add(new SobniUcinkovitost(6, "Direktno isparavanje", 0.87, 1.0, 1.0, 0, false));
        }

        public static SobniUcinkovitost_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SobniUcinkovitost_Collection();
                return _instance;

            }

            private set { _instance = value; }
        }

        /// <summary>
        /// The next Instance read after this runs the constructor again.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// This override adds nothing, so the constructor is the only source of rows.
        /// </summary>
        public override void Add()
        {

        }

        /// <summary>
        /// The cast throws InvalidCastException if an element is not a SobniUcinkovitost.
        /// </summary>
        public new SobniUcinkovitost this[int index]
        {
            get
            {
                return (SobniUcinkovitost)base[index];
            }
        }

        public SobniUcinkovitost Find(int Id)
        {
            foreach (SobniUcinkovitost item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// The name must match exactly and case-sensitively, including any text in parentheses.
        /// Returns null otherwise.
        /// </summary>
        public SobniUcinkovitost Find(string Naziv)
        {
            foreach (SobniUcinkovitost item in this)
            {
                if (item.Naziv == Naziv)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Returns null when no row has Default set.
        /// </summary>
        public SobniUcinkovitost GetDefault()
        {
            foreach (SobniUcinkovitost item in this)
            {
                if (item.Default)
                    return item;
            }
            return null;
        }
    }
}
