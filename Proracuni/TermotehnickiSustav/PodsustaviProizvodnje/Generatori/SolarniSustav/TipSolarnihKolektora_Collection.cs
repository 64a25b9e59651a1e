/*
 * Keeps one lazily created shared list of four solar collector types, each built from an id, a
 * name, two numbers and a default flag, and finds entries by id, by name or by default flag. Every
 * lookup scans in insertion order and returns the first match, or null if none matches. Dispose
 * empties the list and clears the shared reference, so the next Instance access rebuilds all four
 * entries.
 */
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class TipSolarnihKolektora_Collection : Collection
    {
        private static TipSolarnihKolektora_Collection _instance;

        private TipSolarnihKolektora_Collection()
        {
            base.ChildObject = this;
            // Just this first entry has the default flag set, so GetDefault returns the entry with
            // id 1.
            Add(new TipSolarnihKolektora(1, "Neostakljeni apsorber", 15, 1.00, true));
            Add(new TipSolarnihKolektora(2, "Ostakljeni poločasti kolektor", 3.5, 0.94, false));
            Add(new TipSolarnihKolektora(3, "Vakuumski kolektor s ravnim apsorberom", 1.8, 0.97, false));
            Add(new TipSolarnihKolektora(4, "Vakuumski kolektor s ovalnim apsorberom", 1.8, 1.00, false));
        }

        public static TipSolarnihKolektora_Collection Instance
        {
            get
            {
                if (_instance == null) 
                {
                    _instance = new TipSolarnihKolektora_Collection();
                }
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        /// <summary>
        /// The parameterless Add does nothing, so the constructor's four entries are the whole set.
        /// </summary>
        public override void Add()
        { }

        public new TipSolarnihKolektora this[int index]
        {
            // The as cast gives null rather than throwing if an element is not a
            // TipSolarnihKolektora.
            get { return base[index] as TipSolarnihKolektora; }
        }

        public TipSolarnihKolektora Find(int Id)
        {
            foreach (TipSolarnihKolektora tip in this)
            {
                if (tip.Id == Id)
                    return tip;
            }
            return null;
        }

        public TipSolarnihKolektora Find(string Naziv)
        {
            foreach (TipSolarnihKolektora tip in this)
            {
                // String == is an exact, case-sensitive match, so a name that differs in case or
                // spacing returns null.
                if (tip.Naziv == Naziv)
                    return tip;
            }
            return null;
        }


        public TipSolarnihKolektora GetDefault()
        {
            foreach (TipSolarnihKolektora tip in this)
            {
                if (tip.Default)
                    return tip;
            }
            return null;
        }
    }
}
