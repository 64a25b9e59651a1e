/*
 * Holds a 4 by 4 table of coefficients, one for each pairing of a substation type with an
 * insulation class. The table is built on the first read of Instance. Its constructor reads the
 * two other singleton tables by index, so building it also creates them if they don't exist yet.
 * Lookups scan linearly, either by Id or by a type and class pair matched with ==. Dispose clears
 * the table and drops the singleton. The next read of Instance rebuilds it from whatever instances
 * the other two tables hold at that time.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class Koef_B_dh_gen_Collection:Basics.Collection
    {
        private static Koef_B_dh_gen_Collection _instance;
        private Koef_B_dh_gen_Collection()
        {
            base.ChildObject = this;
            // Rows follow the type index and columns the class index, with Id = typeIndex*4 +
            // classIndex + 1. For example, type index 1 with class index 2 gives Id 7 and value
            // 3.9. Reordering the Add calls in either source collection silently changes these
            // pairings.
            this.Add(new Koef_B_dh_gen(1, TipToplinskePodstanice_Collection.Instance[0], KlasaIzolacijeToplinskePodstaniceCollection.Instance[0], 3.5));
            this.Add(new Koef_B_dh_gen(2, TipToplinskePodstanice_Collection.Instance[0], KlasaIzolacijeToplinskePodstaniceCollection.Instance[1], 4.0));
            this.Add(new Koef_B_dh_gen(3, TipToplinskePodstanice_Collection.Instance[0], KlasaIzolacijeToplinskePodstaniceCollection.Instance[2], 4.4));
            this.Add(new Koef_B_dh_gen(4, TipToplinskePodstanice_Collection.Instance[0], KlasaIzolacijeToplinskePodstaniceCollection.Instance[3], 4.9));

            this.Add(new Koef_B_dh_gen(5, TipToplinskePodstanice_Collection.Instance[1], KlasaIzolacijeToplinskePodstaniceCollection.Instance[0], 3.1));
            this.Add(new Koef_B_dh_gen(6, TipToplinskePodstanice_Collection.Instance[1], KlasaIzolacijeToplinskePodstaniceCollection.Instance[1], 3.5));
            this.Add(new Koef_B_dh_gen(7, TipToplinskePodstanice_Collection.Instance[1], KlasaIzolacijeToplinskePodstaniceCollection.Instance[2], 3.9));
            this.Add(new Koef_B_dh_gen(8, TipToplinskePodstanice_Collection.Instance[1], KlasaIzolacijeToplinskePodstaniceCollection.Instance[3], 4.3));

            this.Add(new Koef_B_dh_gen(9, TipToplinskePodstanice_Collection.Instance[2], KlasaIzolacijeToplinskePodstaniceCollection.Instance[0], 2.8));
            this.Add(new Koef_B_dh_gen(10, TipToplinskePodstanice_Collection.Instance[2], KlasaIzolacijeToplinskePodstaniceCollection.Instance[1], 3.2));
            this.Add(new Koef_B_dh_gen(11, TipToplinskePodstanice_Collection.Instance[2], KlasaIzolacijeToplinskePodstaniceCollection.Instance[2], 3.5));
            this.Add(new Koef_B_dh_gen(12, TipToplinskePodstanice_Collection.Instance[2], KlasaIzolacijeToplinskePodstaniceCollection.Instance[3], 3.9));

            this.Add(new Koef_B_dh_gen(13, TipToplinskePodstanice_Collection.Instance[3], KlasaIzolacijeToplinskePodstaniceCollection.Instance[0], 2.6));
            this.Add(new Koef_B_dh_gen(14, TipToplinskePodstanice_Collection.Instance[3], KlasaIzolacijeToplinskePodstaniceCollection.Instance[1], 3.0));
            this.Add(new Koef_B_dh_gen(15, TipToplinskePodstanice_Collection.Instance[3], KlasaIzolacijeToplinskePodstaniceCollection.Instance[2], 3.3));
            this.Add(new Koef_B_dh_gen(16, TipToplinskePodstanice_Collection.Instance[3], KlasaIzolacijeToplinskePodstaniceCollection.Instance[3], 3.7));
        }

        public static Koef_B_dh_gen_Collection Instance
        {
            get
            {
                // The first read creates this table and, through the constructor, the type and
                // class tables it indexes into.
                if (_instance == null)
                { _instance = new Koef_B_dh_gen_Collection(); }
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            // The records of the type and class tables are not touched here; only this table's
            // references to them are dropped.
            this.List.Clear();
            Instance = null;
        }

        public override void Add()
        {

        }

        /// <summary>
        /// The as cast yields null if an item of another type is stored at that index.
        /// </summary>
        public Koef_B_dh_gen this[int index] { get { return base[index] as Koef_B_dh_gen; } }
        public Koef_B_dh_gen Find(int Id)
        {
            foreach (Koef_B_dh_gen Koef_B_dh_gen in this)
            {
                if (Koef_B_dh_gen.Id == Id)
                { return Koef_B_dh_gen; }
            }
            return null;
        }

        /// <summary>
        /// Both arguments are compared with ==, so they should come from the same type and class
        /// table instances that were current when this table was built. Records from a rebuilt
        /// table may match nothing and give null. For example, passing
        /// TipToplinskePodstanice_Collection.Instance[3] and
        /// KlasaIzolacijeToplinskePodstaniceCollection.Instance[0] returns Id 13 with 2.6.
        /// </summary>
        public Koef_B_dh_gen Find(TipToplinskePodstanice TipToplinskePodstanice, KlasaIzolacijeToplinskePodstanice KlasaIzolacijeToplinskePodstanice)
        {
            foreach (Koef_B_dh_gen Koef_B_dh_gen in this)
            {
                if (Koef_B_dh_gen.TipToplinskePodstanice == TipToplinskePodstanice && Koef_B_dh_gen.KlasaIzolacijeToplinskePodstanice == KlasaIzolacijeToplinskePodstanice)
                { return Koef_B_dh_gen; }
            }
            return null;
        }

    }
}
