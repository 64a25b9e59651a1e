/*
 * Holds a fixed lookup table of four insulation-class records. The table is built on the first
 * read of Instance and shared through that static property. Callers get records by position, by
 * Id, by Naziv or through GetDefault. Each lookup scans the list in order and returns the first
 * match, or null if nothing matches. Dispose empties the table and drops the singleton, so the
 * next read of Instance builds four new record objects.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class KlasaIzolacijeToplinskePodstaniceCollection : Basics.Collection
    {
        private static KlasaIzolacijeToplinskePodstaniceCollection _instance;
        private KlasaIzolacijeToplinskePodstaniceCollection()
        {
            base.ChildObject = this;
            // Koef_B_dh_gen_Collection reads these records by index 0 to 3, so the order of these
            // Add calls decides which coefficients go with which class.
            this.Add(new KlasaIzolacijeToplinskePodstanice(1, "Primarni krug-5, sekundarni krug-4", 5, 4, true));
            this.Add(new KlasaIzolacijeToplinskePodstanice(2, "Primarni krug-4, sekundarni krug-3", 4, 3, false));
            this.Add(new KlasaIzolacijeToplinskePodstanice(3, "Primarni krug-3, sekundarni krug-2", 3, 2, false));
            this.Add(new KlasaIzolacijeToplinskePodstanice(4, "Primarni krug-2, sekundarni krug-1", 2, 1, false));
        }

        public static KlasaIzolacijeToplinskePodstaniceCollection Instance
        {
            get
            {
                // Creation is lazy: no record exists until the first read of Instance.
                if (_instance == null)
                { _instance = new KlasaIzolacijeToplinskePodstaniceCollection(); }
                return _instance;
            }
            private set { _instance = value; }
        }

        /// <summary>
        /// Clearing and nulling the singleton leaves any holder of an old record with an object
        /// that no later lookup will return, because the next read of Instance builds new ones.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add adds nothing, so the table is filled only by the constructor's Add
        /// calls that take a record.
        /// </summary>
        public override void Add()
        {

        }

        /// <summary>
        /// The as cast gives null, not an exception, when the stored item is of another type.
        /// </summary>
        public KlasaIzolacijeToplinskePodstanice this[int index] { get { return base[index] as KlasaIzolacijeToplinskePodstanice; } }
        public KlasaIzolacijeToplinskePodstanice Find(int Id)
        {
            foreach (KlasaIzolacijeToplinskePodstanice KlasaIzolacijeToplinskePodstanice in this)
            {
                if (KlasaIzolacijeToplinskePodstanice.Id == Id)
                { return KlasaIzolacijeToplinskePodstanice; }
            }
            return null;
        }

        public KlasaIzolacijeToplinskePodstanice Find(string Naziv)
        {
            foreach (KlasaIzolacijeToplinskePodstanice KlasaIzolacijeToplinskePodstanice in this)
            {
                // Naziv is matched with exact string equality, so a difference in case or spacing
                // returns null.
                if (KlasaIzolacijeToplinskePodstanice.Naziv == Naziv)
                { return KlasaIzolacijeToplinskePodstanice; }
            }
            return null;
        }

        /// <summary>
        /// Returns the first record whose Default is set, or null if no record has it set.
        /// </summary>
        public KlasaIzolacijeToplinskePodstanice GetDefault()
        {
            foreach (KlasaIzolacijeToplinskePodstanice KlasaIzolacijeToplinskePodstanice in this)
            {
                if (KlasaIzolacijeToplinskePodstanice.Default)
                { return KlasaIzolacijeToplinskePodstanice; }
            }
            return null;
        }

    }
}
