/*
 * Provides one shared, lazily built collection of two members, Id 1 "27/33" as the default and Id
 * 2 "40/45", stored as name strings. Members exist only from the constructor, since the
 * parameterless Add does nothing. Lookups scan in insertion order for the first Id, exact name or
 * Default match and give null otherwise. Dispose clears the list and nulls the static field, so
 * the next Instance read creates and reseeds a new object.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class TemperaturaRashladneVodeNaKondenzatoru_Collection : Collection
    {
        private static TemperaturaRashladneVodeNaKondenzatoru_Collection _instance;

        private TemperaturaRashladneVodeNaKondenzatoru_Collection()
        {
            ChildObject = this;

            Add(new TemperaturaRashladneVodeNaKondenzatoru(1, "27/33", true));
            Add(new TemperaturaRashladneVodeNaKondenzatoru(2, "40/45", false));
        }

        public static TemperaturaRashladneVodeNaKondenzatoru_Collection Instance
        {
            get
            {
                // The first read runs the private constructor. A read after Dispose finds null and
                // builds a fresh seeded collection, while references taken before Dispose still
                // point at the emptied object.
                if (_instance == null)
                    _instance = new TemperaturaRashladneVodeNaKondenzatoru_Collection();

                return TemperaturaRashladneVodeNaKondenzatoru_Collection._instance;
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

        public TemperaturaRashladneVodeNaKondenzatoru this[int index] { get { return base[index] as TemperaturaRashladneVodeNaKondenzatoru; } }

        public TemperaturaRashladneVodeNaKondenzatoru Find(int Id)
        {
            foreach (TemperaturaRashladneVodeNaKondenzatoru o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public TemperaturaRashladneVodeNaKondenzatoru Find(string naziv)
        {
            foreach (TemperaturaRashladneVodeNaKondenzatoru o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public TemperaturaRashladneVodeNaKondenzatoru GetDefault()
        {
            foreach (TemperaturaRashladneVodeNaKondenzatoru o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }


    }
}
