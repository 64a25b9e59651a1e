/*
 * Keeps a single lazily created collection of two expansion options, seeded with Id 1
 * "Indirektna", flagged as default, and Id 2 "Direktna". Lookups scan the list in insertion order
 * and return the first member matching an Id, an exact name or the Default flag, or null when none
 * matches. Dispose clears the members and resets the shared field, so a later Instance read
 * rebuilds the seeded list.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class EkspanzijaRadneTvari_Collection : Collection
    {
        private static EkspanzijaRadneTvari_Collection _instance;

        private EkspanzijaRadneTvari_Collection()
        {
            ChildObject = this;

            Add(new EkspanzijaRadneTvari(1, "Indirektna", true));
            Add(new EkspanzijaRadneTvari(2, "Direktna", false));


        }

        public static EkspanzijaRadneTvari_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EkspanzijaRadneTvari_Collection();

                return EkspanzijaRadneTvari_Collection._instance;
            }
            private set => _instance = value;
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Adds nothing, so the members come only from the constructor seeding.
        /// </summary>
        public override void Add()
        {
        }

        public EkspanzijaRadneTvari this[int index] { get { return base[index] as EkspanzijaRadneTvari; } }

        public EkspanzijaRadneTvari Find(int Id)
        {
            foreach (EkspanzijaRadneTvari o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public EkspanzijaRadneTvari Find(string naziv)
        {
            // String == compares exactly and case-sensitively, so "direktna" finds nothing and
            // returns null.
            foreach (EkspanzijaRadneTvari o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public EkspanzijaRadneTvari GetDefault()
        {
            foreach (EkspanzijaRadneTvari o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Values match the seeded Ids, so (int)Ekspanzija.Direktna is 2 when passed to Find(int).
        /// </summary>
        public enum Ekspanzija
        {
            Indirektna = 1,
            Direktna = 2
        }

    }
}
