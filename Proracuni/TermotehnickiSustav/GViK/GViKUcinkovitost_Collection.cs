/*
 * Keeps one shared, lazily built lookup table of GViKUcinkovitost rows on top of
 * Basics.Collection. The private constructor sets ChildObject to itself and inserts ten fixed
 * rows, so callers can reach the table only through Instance. Rows are then read back by Id, by
 * name, by their Default flag, or filtered by installation location. Dispose empties the list and
 * clears the singleton, so the next Instance read rebuilds the table from scratch.
 */
using System.Collections.Generic;
using Proracuni;

namespace Proracuni.TermotehnickiSustav.GViK
{
    public class GViKUcinkovitost_Collection : Basics.Collection
    {
        static GViKUcinkovitost_Collection _instance;

        private GViKUcinkovitost_Collection()
        {
            ChildObject = this;
            // Insertion order matters because every lookup below returns the first match.
            // Reordering these rows can change which row Find(string) or GetDefault picks.
            Add(new GViKUcinkovitost(1, "Hladna voda 6/12°C", 1.0, 0.9, 0.95, "Unutar zgrade", true, true, 6, true));
            Add(new GViKUcinkovitost(2, "Hladna voda 6/12°C", 1.0, 0.9, 0.9, "Izvan zgrade", false, true, 6, false));
            Add(new GViKUcinkovitost(3, "Hladna voda 14/18°C", 1.0, 0.9, 0.95, "Unutar zgrade", true, false, 4, false));
            Add(new GViKUcinkovitost(4, "Hladna voda 14/18°C", 1.0, 0.9, 0.9, "Izvan zgrade", false, false, 4, false));
            Add(new GViKUcinkovitost(5, "Hladna voda 18/20°C", 1.0, 1.0, 1.0, "Unutar zgrade", true, false, 2, false));
            Add(new GViKUcinkovitost(6, "Hladna voda 18/20°C", 1.0, 1.0, 1.0, "Izvan zgrade", false, false, 2, false));
            Add(new GViKUcinkovitost(7, "Direktno ovlaživanje parom", 1.0, 0.9, 0.95, "Unutar zgrade", true, true, 0, false));
            Add(new GViKUcinkovitost(8, "Direktno ovlaživanje parom", 1.0, 0.9, 0.9, "Izvan zgrade", false, true, 0, false));
            Add(new GViKUcinkovitost(9, "Hlađenje uz rashladni toranj", 1.0, 0.95, 0.95, "Unutar zgrade", true, false, 0, false));
            Add(new GViKUcinkovitost(10, "Hlađenje uz rashladni toranj", 1.0, 0.95, 0.9, "Izvan zgrade", false, false, 0, false));
        }

        /// <summary>
        /// Instance runs the constructor on the first read and returns the same object afterwards.
        /// The private setter exists only so Dispose can reset it.
        /// </summary>
        public static GViKUcinkovitost_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new GViKUcinkovitost_Collection();
                return _instance;

            }

            private set { _instance = value; }
        }

        /// <summary>
        /// References taken before Dispose still point at the old object, which is now empty. Only
        /// a fresh Instance read gets the rebuilt rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// This override adds nothing, so the table holds only the rows the constructor inserts.
        /// </summary>
        public override void Add()
        {

        }

        /// <summary>
        /// This hides the base indexer with a typed one. The cast throws InvalidCastException if
        /// the stored element is not a GViKUcinkovitost.
        /// </summary>
        public new GViKUcinkovitost this[int index]
        {
            get
            {
                return (GViKUcinkovitost)base[index];
            }
        }

        public GViKUcinkovitost Find(int Id)
        {
            foreach (GViKUcinkovitost item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// The comparison is exact and case-sensitive. When several rows share a name, the one
        /// inserted first wins.
        /// </summary>
        public GViKUcinkovitost Find(string Naziv)
        {
            foreach (GViKUcinkovitost item in this)
            {
                if (item.NazivRashladnogSustava == Naziv)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Returns the first row with Default set, in insertion order, or null if no row has it.
        /// </summary>
        public GViKUcinkovitost GetDefault()
        {
            foreach (GViKUcinkovitost item in this)
            {
                if (item.Default)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Only an exact "Unutar zgrade" value counts as inside. Any other value, including null,
        /// goes to the false list, so calls with true and with false split the table between them
        /// with no overlap and nothing left out.
        /// </summary>
        public List<GViKUcinkovitost> GetListByMjestoInstalacije(bool instalacijeUnutarZgrade)
        {
            List<GViKUcinkovitost> returnList = new List<GViKUcinkovitost>();
            foreach (GViKUcinkovitost item in this)
            {
                if (item.MjestoInstalacije == "Unutar zgrade")
                {
                    if (instalacijeUnutarZgrade)
                        returnList.Add(item);
                }
                
                else if (!instalacijeUnutarZgrade)
                    returnList.Add(item);
            }
            return returnList;
        }
    }
}
