/*
 * Holds a single lazily created collection of two choices, Id 1 "Kompresor" as default and Id 2
 * "Sobni sustav", reached through the static Instance property. Lookups by Id, by exact name and
 * by the Default flag scan the members in insertion order and yield null when nothing matches.
 * Dispose empties the list and resets the instance, so the next access reseeds it.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    /// <summary>
    /// Declared with no access modifier, so the class is internal and visible only inside its own
    /// assembly.
    /// </summary>
    class KompresorIliSobni_Collection : Collection
    {
        private static KompresorIliSobni_Collection _instance;

        private KompresorIliSobni_Collection()
        {
            ChildObject = this;

            Add(new KompresorIliSobni(1, "Kompresor", true));
            Add(new KompresorIliSobni(2, "Sobni sustav", false));
        }

        public static KompresorIliSobni_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new KompresorIliSobni_Collection();

                return KompresorIliSobni_Collection._instance;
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
        /// Position-based: this[1] returns the Id 2 member "Sobni sustav".
        /// </summary>
        public KompresorIliSobni this[int index] { get { return base[index] as KompresorIliSobni; } }

        public KompresorIliSobni Find(int Id)
        {
            foreach (KompresorIliSobni o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public KompresorIliSobni Find(string naziv)
        {
            foreach (KompresorIliSobni o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public KompresorIliSobni GetDefault()
        {
            foreach (KompresorIliSobni o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Values line up with the seeded Ids, so (int)Enum.Sobni passed to Find gives the Id 2
        /// member.
        /// </summary>
        public enum Enum
        {
            Kompresor = 1,
            Sobni=2
        }

    }
}
