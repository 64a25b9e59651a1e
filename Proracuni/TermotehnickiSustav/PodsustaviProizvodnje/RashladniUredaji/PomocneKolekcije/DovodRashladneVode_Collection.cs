/*
 * Holds one shared, lazily created list of two supply options, seeded in the constructor with Id 1
 * "Konstantan" (the default) and Id 2 "Promjenjiv". Callers reach it only through Instance, then
 * look members up by Id, by name, by the Default flag, or through the two named getters that map
 * DovodEnum values onto Ids. Dispose empties the list and drops the shared reference, so the next
 * Instance read builds and seeds a new collection.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class DovodRashladneVode_Collection : Collection
    {
        private static DovodRashladneVode_Collection _instance;

        private DovodRashladneVode_Collection()
        {
            ChildObject = this;

            Add(new DovodRashladneVode(1, "Konstantan", true));
            Add(new DovodRashladneVode(2, "Promjenjiv", false));
        }

        public static DovodRashladneVode_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new DovodRashladneVode_Collection();

                return DovodRashladneVode_Collection._instance;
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
        /// Looks up by position, not by Id: this[0] is the Id 1 member, and the as cast yields null
        /// for an element of another type.
        /// </summary>
        public DovodRashladneVode this[int index] { get { return base[index] as DovodRashladneVode; } }

        public DovodRashladneVode Find(int Id)
        {
            foreach (DovodRashladneVode o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public DovodRashladneVode Find(string naziv)
        {
            foreach (DovodRashladneVode o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public DovodRashladneVode GetDefault()
        {
            foreach (DovodRashladneVode o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }

        public DovodRashladneVode GetKonstantan()
        {
            // DovodEnum values equal the seeded Ids, so Konstantan (1) resolves to the member
            // named "Konstantan"; like Find, this returns null if that member is absent.
            return Find((int)DovodEnum.Konstantan);
        }

        public DovodRashladneVode GetPromjeniv()
        {
            return Find((int)DovodEnum.Promjenjiv);
        }

        public enum DovodEnum
        {
            Konstantan = 1,
            Promjenjiv = 2
        }


    }
}
