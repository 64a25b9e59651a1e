/*
 * Internal table of four substation-type records, each with a name and two numbers, created on the
 * first read of Instance. Koef_B_dh_gen_Collection reads these records by index when it builds its
 * coefficient table, so their order matters there. Lookups by position, Id, Naziv or default flag
 * scan the list and return the first match or null. Dispose clears the list and resets the
 * singleton.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    internal class TipToplinskePodstanice_Collection:Basics.Collection
    {
        private static TipToplinskePodstanice_Collection _instance;
        private TipToplinskePodstanice_Collection()
        {
            base.ChildObject = this;
            // Index order 0 to 3 here matches the row groups of Koef_B_dh_gen_Collection, so
            // moving or inserting an entry shifts which coefficients each type gets.
            this.Add(new TipToplinskePodstanice(1, "Toplovodna, niska temperatura", 0.6, 105, true));
            this.Add(new TipToplinskePodstanice(2, "Toplovodna, visoka temperatura", 0.4, 150, false));
            this.Add(new TipToplinskePodstanice(3, "Parna, niski tlak", 0.5, 110, false));
            this.Add(new TipToplinskePodstanice(4, "Parna, visoki tlak", 0.4, 180, false));
        }

        public static TipToplinskePodstanice_Collection Instance
        {
            get
            {
                if (_instance == null)
                { _instance = new TipToplinskePodstanice_Collection(); }
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            // Koef_B_dh_gen_Collection keeps referring to these old objects until it is itself
            // disposed and rebuilt.
            this.List.Clear();
            Instance = null;
        }

        public override void Add()
        {

        }

        public TipToplinskePodstanice this[int index] { get { return base[index] as TipToplinskePodstanice; } }
        public TipToplinskePodstanice Find(int Id)
        {
            foreach (TipToplinskePodstanice TipToplinskePodstanice in this)
            {
                if (TipToplinskePodstanice.Id == Id)
                { return TipToplinskePodstanice; }
            }
            return null;
        }

        /// <summary>
        /// Naziv is matched with exact string equality, so any difference in text returns null.
        /// </summary>
        public TipToplinskePodstanice Find(string Naziv)
        {
            foreach (TipToplinskePodstanice TipToplinskePodstanice in this)
            {
                if (TipToplinskePodstanice.Naziv == Naziv)
                { return TipToplinskePodstanice; }
            }
            return null;
        }

        /// <summary>
        /// Returns the first record whose Default is set, or null if none is set.
        /// </summary>
        public TipToplinskePodstanice GetDefault()
        {
            foreach (TipToplinskePodstanice TipToplinskePodstanice in this)
            {
                if (TipToplinskePodstanice.Default)
                { return TipToplinskePodstanice; }
            }
            return null;
        }
    }
}
