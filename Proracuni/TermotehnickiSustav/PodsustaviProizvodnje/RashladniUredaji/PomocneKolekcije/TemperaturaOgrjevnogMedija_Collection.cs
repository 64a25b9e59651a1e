/*
 * Keeps one lazily created collection of four members with Ids 1 to 4 whose names are "80/70",
 * "90/75", "110/95" and "130/110", with the first as the default. The names are kept as plain
 * strings and are not split into numbers here. Lookups by Id, exact name or Default flag return
 * the first match in insertion order or null. Dispose empties the list and resets the instance, so
 * the next Instance read reseeds it.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class TemperaturaOgrjevnogMedija_Collection : Collection
    {
        private static TemperaturaOgrjevnogMedija_Collection _instance;

        private TemperaturaOgrjevnogMedija_Collection()
        {
            ChildObject = this;

            Add(new TemperaturaOgrjevnogMedija(1, "80/70", true));
            Add(new TemperaturaOgrjevnogMedija(2, "90/75", false));
            Add(new TemperaturaOgrjevnogMedija(3, "110/95", false));
            Add(new TemperaturaOgrjevnogMedija(4, "130/110", false));
        }

        public static TemperaturaOgrjevnogMedija_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new TemperaturaOgrjevnogMedija_Collection();

                return TemperaturaOgrjevnogMedija_Collection._instance;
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
        /// this[3] is the last member, Id 4 "130/110"; the as cast yields null for an element of
        /// another type.
        /// </summary>
        public TemperaturaOgrjevnogMedija this[int index] { get { return base[index] as TemperaturaOgrjevnogMedija; } }

        public TemperaturaOgrjevnogMedija Find(int Id)
        {
            foreach (TemperaturaOgrjevnogMedija o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public TemperaturaOgrjevnogMedija Find(string naziv)
        {
            // The whole string must match, so Find("90/75") returns Id 2, while "90 / 75" returns
            // null.
            foreach (TemperaturaOgrjevnogMedija o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public TemperaturaOgrjevnogMedija GetDefault()
        {
            foreach (TemperaturaOgrjevnogMedija o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }


    }
}
