/*
 * Keeps a single, lazily created list of three placements with K values of 1, 0.5 and 0, looked up
 * by Id, by exact name or by the Default flag. Dispose clears the list and drops the instance, so
 * a later read of Instance rebuilds it.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class SmjestajSolarnogSustava_Collection : Collection
    {
        static SmjestajSolarnogSustava_Collection _instance;

        private SmjestajSolarnogSustava_Collection()
        {
            ChildObject = this;
            // Id 1 is the only Default entry, so GetDefault returns the placement with K = 1.
            Add(new SmjestajSolarnogSustava(1, "Grijani prostor", 1, true));
            Add(new SmjestajSolarnogSustava(2, "Negrijani prostor unutar zgrade", 0.5f));
            Add(new SmjestajSolarnogSustava(3, "Izvan zgrade", 0));
        }

        public static SmjestajSolarnogSustava_Collection Instance
        {
            get
            {
                // The list is built on the first read of Instance, not when the type loads.
                if (_instance == null) _instance = new SmjestajSolarnogSustava_Collection();
                return _instance;
            }
            private set => _instance = value;
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        public override void Add()
        {
        }
        public SmjestajSolarnogSustava this[int index] => base[index] as SmjestajSolarnogSustava;
        public SmjestajSolarnogSustava Find(int Id)
        {
            foreach (SmjestajSolarnogSustava c in this)
            {
                if (c.Id == Id) return c;
            }
            return null;
        }
        /// <summary>
        /// Names are compared with string ==, which is exact and case-sensitive. Null is returned
        /// when no name matches.
        /// </summary>
        public SmjestajSolarnogSustava Find(string Naziv)
        {
            foreach (SmjestajSolarnogSustava c in this)
            {
                if (c.Naziv == Naziv) return c;
            }
            return null;
        }
        public SmjestajSolarnogSustava GetDefault()
        {
            foreach (SmjestajSolarnogSustava c in this)
            {
                if (c.Default) return c;
            }
            return null;
        }
    }
}
