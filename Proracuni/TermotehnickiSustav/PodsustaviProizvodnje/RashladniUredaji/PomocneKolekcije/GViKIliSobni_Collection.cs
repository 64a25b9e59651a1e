/*
 * Provides one shared, lazily built collection with two members: Id 1 "GViK", the default, and Id
 * 2 "Sobni sustav". Members are fixed at construction, and Find by Id or by name and GetDefault
 * each walk the list in order, stop at the first match and return null otherwise. Dispose clears
 * the list and nulls the static field, after which Instance creates and seeds a new object.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class GViKIliSobni_Collection : Collection
    {
        private static GViKIliSobni_Collection _instance;

        private GViKIliSobni_Collection()
        {
            ChildObject = this;

            Add(new GViKIliSobni(1, "GViK", true));
            Add(new GViKIliSobni(2, "Sobni sustav", false));
        }

        public static GViKIliSobni_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new GViKIliSobni_Collection();

                return GViKIliSobni_Collection._instance;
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

        public GViKIliSobni this[int index] { get { return base[index] as GViKIliSobni; } }

        public GViKIliSobni Find(int Id)
        {
            foreach (GViKIliSobni o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Needs the full name: Find("Sobni sustav") returns the Id 2 member, while Find("Sobni"),
        /// the enum member's name, returns null.
        /// </summary>
        public GViKIliSobni Find(string naziv)
        {
            foreach (GViKIliSobni o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public GViKIliSobni GetDefault()
        {
            // Returns the first member whose Default flag is set; the seed data sets it only on Id
            // 1.
            foreach (GViKIliSobni o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }

        public enum Vrsta
        {
            GViK = 1,
            Sobni = 2
        }

    }
}
