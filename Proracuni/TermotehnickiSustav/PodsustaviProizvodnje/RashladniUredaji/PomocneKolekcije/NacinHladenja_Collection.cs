/*
 * Supplies one shared, lazily constructed collection of two options, Id 1 "Voda" (the default) and
 * Id 2 "Zrak". Members are added only in the private constructor, and the public lookups return
 * the first member matching an Id, an exact name or the Default flag, or null. Dispose clears the
 * list and nulls the static field, and a later Instance read builds a new seeded collection.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class NacinHladenja_Collection : Collection
    {
        private static NacinHladenja_Collection _instance;

        private NacinHladenja_Collection()
        {
            ChildObject = this;

            Add(new NacinHladenja(1, "Voda", true));
            Add(new NacinHladenja(2, "Zrak", false));
        }

        public static NacinHladenja_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new NacinHladenja_Collection();

                return NacinHladenja_Collection._instance;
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

        /// <summary>
        /// Indexes by list position: this[0] is "Voda" with Id 1, and the as cast gives null for a
        /// member of another type.
        /// </summary>
        public NacinHladenja this[int index] { get { return base[index] as NacinHladenja; } }

        public NacinHladenja Find(int Id)
        {
            foreach (NacinHladenja o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public NacinHladenja Find(string naziv)
        {
            foreach (NacinHladenja o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public NacinHladenja GetDefault()
        {
            foreach (NacinHladenja o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Values equal the seeded Ids, so (int)Nacini.Zrak is 2.
        /// </summary>
        public enum Nacini
        {
            Voda = 1,
            Zrak = 2
        }


    }
}
