/*
 * Provides a lazily created singleton of six fixed VrstaPVModula entries with Ids 1 to 6, built in
 * the constructor rather than loaded from the database. Entries are found by Id, by exact Naziv
 * match or by the Default flag, and each search returns the first match in insertion order or
 * null. Dispose clears the list and the instance, so the next Instance access rebuilds all six
 * objects.
 */
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class VrstaPVModula_Collection : Collection
    {
        private static VrstaPVModula_Collection _instance;
        private VrstaPVModula_Collection()
        {
            ChildObject = this;
            // Only the first entry gets a trailing sixth argument; the rest use the five-argument
            // constructor.
            Add(new VrstaPVModula(1, "Mono-kristalicni Silicij", 0.12f, 0.18f, 0.15f, true));
            Add(new VrstaPVModula(2, "Poli-kristalicni Silicij", 0.10f, 0.16f, 0.13f));
            Add(new VrstaPVModula(3, "Tankoslojni amorfni Silicij", 0.04f, 0.08f, 0.06f));
            Add(new VrstaPVModula(4, "Ostali tankoslojni", 0.035f, 0.035f, 0.035f));
            Add(new VrstaPVModula(5, "Tankoslojni Bakar-Indij-Galij-Diselenid", 0.105f, 0.105f, 0.105f));
            Add(new VrstaPVModula(6, "Tankoslojni Kadmij-Telurid", 0.095f, 0.095f, 0.095f));
        }


        public static VrstaPVModula_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new VrstaPVModula_Collection();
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

        /// <summary>
        /// The as cast yields null rather than throwing when the item at the index is not a
        /// VrstaPVModula.
        /// </summary>
        public VrstaPVModula this[int index]
        {
            get
            {
                return base[index] as VrstaPVModula;
            }
        }

        public VrstaPVModula Find(int Id)
        {
            foreach (VrstaPVModula vrsta in this)
            {
                if (vrsta.Id == Id)
                {
                    return vrsta;
                }
            }
            return null;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive through string ==, so the name must match
        /// the constructor text exactly.
        /// </summary>
        public VrstaPVModula Find(string Naziv)
        {
            foreach (VrstaPVModula vrsta in this)
            {
                if (vrsta.Naziv == Naziv)
                {
                    return vrsta;
                }
            }
            return null;
        }

        public VrstaPVModula GetDefault()
        {
            foreach (VrstaPVModula vrsta in this)
            {
                if (vrsta.Default == true)
                {
                    return vrsta;
                }
            }
            return null;
        }
    }
}
