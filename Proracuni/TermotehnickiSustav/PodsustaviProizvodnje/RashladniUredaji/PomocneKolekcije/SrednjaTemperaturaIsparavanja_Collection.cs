/*
 * Holds one shared, lazily created collection of two members that carry a number beside their
 * name: Id 1 named "0" with value 0 (the default) and Id 2 named "8" with value 8. Lookups return
 * the first member matching an Id, an exact name or the Default flag, or null. Dispose clears the
 * list and resets the instance, so the next access reseeds it.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class SrednjaTemperaturaIsparavanja_Collection : Collection
    {
        private static SrednjaTemperaturaIsparavanja_Collection _instance;

        private SrednjaTemperaturaIsparavanja_Collection()
        {
            ChildObject = this;

            Add(new SrednjaTemperaturaIsparavanja(1, "0", 0, true));
            Add(new SrednjaTemperaturaIsparavanja(2, "8", 8, false));
        }

        public static SrednjaTemperaturaIsparavanja_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SrednjaTemperaturaIsparavanja_Collection();

                return SrednjaTemperaturaIsparavanja_Collection._instance;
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
        /// Indexes by position: this[0] is the Id 1 member named "0".
        /// </summary>
        public SrednjaTemperaturaIsparavanja this[int index] { get { return base[index] as SrednjaTemperaturaIsparavanja; } }

        public SrednjaTemperaturaIsparavanja Find(int Id)
        {
            foreach (SrednjaTemperaturaIsparavanja o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Matches the name text, not the number: Find("8") returns the Id 2 member, while
        /// Find("8.0") returns null.
        /// </summary>
        public SrednjaTemperaturaIsparavanja Find(string naziv)
        {
            foreach (SrednjaTemperaturaIsparavanja o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public SrednjaTemperaturaIsparavanja GetDefault()
        {
            foreach (SrednjaTemperaturaIsparavanja o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }


    }
}
