/*
 * Holds a fixed list of two cooling-water temperatures, 6 and 14, built once in the private
 * constructor and reached through the lazily created Instance. Lookups scan the list in insertion
 * order and return the first match or null. Dispose empties the list so that the next Instance
 * read rebuilds it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    internal class TemperaturaRashladneVode_Collection : Collection
    {
        #region Singleton Pattern Code
        /// <summary>
        /// Cached shared instance; it is null until the first Instance read and null again after
        /// Dispose.
        /// </summary>
        static TemperaturaRashladneVode_Collection _instance = null;
        TemperaturaRashladneVode_Collection()
        {
            ChildObject = this;

            // Only this entry sets the default flag, so GetDefault returns the 6-degree entry.
            Add(new TemperaturaRashladneVode(
                id: 1,
                naziv: "6",
                temperatura: 6,
                __default: true));

            Add(new TemperaturaRashladneVode(
                id: 2,
                naziv: "14",
                temperatura: 14));
        }

        /// <summary>
        /// Pristup instanci klase.
        /// </summary>
        public static TemperaturaRashladneVode_Collection Instance
        {
            get
            {
                if (_instance == null) _instance = new TemperaturaRashladneVode_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }
        #endregion

        /// <summary>
        /// Clears the entries and drops the cached instance. A reference taken earlier keeps
        /// pointing at the now empty object, while Instance hands out a freshly filled one.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {

        }

        public TemperaturaRashladneVode this[int index]
        {
            // The as cast gives null instead of throwing when the stored item is not a
            // TemperaturaRashladneVode.
            get { return base[index] as TemperaturaRashladneVode; }
        }

        public TemperaturaRashladneVode Find(int Id)
        {
            foreach (TemperaturaRashladneVode item in this) // Pogledaj sve iteme u ovoj kolekciji jedan po jedan
            {
                if (item.Id == Id)
                {
                    return item; // Ukoliko nađeš ovdje je svrha petlje - vrati item
                }
            }
            return null; // vrati null ako ne nadješ nista
        }

        /// <summary>
        /// The naziv text must match exactly and case-sensitively, so "6" finds the first entry but
        /// "6.0" finds nothing.
        /// </summary>
        public TemperaturaRashladneVode Find(string naziv)
        {
            foreach (TemperaturaRashladneVode item in this)
            {
                if (item.Naziv == naziv) return item;
            }
            return null;
        }

        public TemperaturaRashladneVode GetDefault()
        {
            foreach (TemperaturaRashladneVode item in this)
            {
                if(item.Default) { return item; }
            }
            
            return null;
        }
    }
}
