/*
 * Holds one shared, lazily created collection of five members with Ids 1 to 5 named "R134a",
 * "R407C", "R410A", "R717" and "R22", with "R134a" as the default. No enum is declared here, so
 * callers look members up by numeric Id, by exact name or via GetDefault, each returning the first
 * match in insertion order or null. Dispose empties the list and resets the instance, so the next
 * Instance read reseeds it.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class RadnaTvar_Collection : Collection
    {
        private static RadnaTvar_Collection _instance;

        private RadnaTvar_Collection()
        {
            ChildObject = this;

            Add(new RadnaTvar(1, "R134a", true));
            Add(new RadnaTvar(2, "R407C", false));
            Add(new RadnaTvar(3, "R410A", false));
            Add(new RadnaTvar(4, "R717", false));
            Add(new RadnaTvar(5, "R22", false));
        }

        public static RadnaTvar_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new RadnaTvar_Collection();

                return RadnaTvar_Collection._instance;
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

        public RadnaTvar this[int index] { get { return base[index] as RadnaTvar; } }

        public RadnaTvar Find(int Id)
        {
            foreach (RadnaTvar o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public RadnaTvar Find(string naziv)
        {
            // Exact, case-sensitive match: Find("R410A") returns Id 3, while "r410a" returns null.
            foreach (RadnaTvar o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public RadnaTvar GetDefault()
        {
            foreach (RadnaTvar o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }


    }
}
