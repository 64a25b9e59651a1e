/*
 * Keeps a single, lazily built list of five cogeneration plant types, each holding three
 * Iskoristivost ranges, and lets callers look entries up by Id, by exact name or by the Default
 * flag. Instance builds the list on its first read. Dispose empties the list and clears the stored
 * reference, so the next read of Instance runs the constructor again and returns new objects.
 */
using Basics;
using System.Collections.Generic;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    internal class TipPostrojenja_Collection : Collection
    {
        private static TipPostrojenja_Collection _instance = null;
        private TipPostrojenja_Collection()
        {
            this.ChildObject = this;

            // In every row the third Iskoristivost argument lies between the first two, for
            // example 45 ≤ 53 ≤ 61 here and 83 ≤ 94 ≤ 105 for entry 4.
            Iskoristivost energijaGorivaU_kWh_1 = new Iskoristivost(45, 61, 53);
            Iskoristivost elektricnaEnergija_1 = new Iskoristivost(21, 38, 30);
            Iskoristivost termickaEnergija_1 = new Iskoristivost(73, 95, 84);
            // Only this entry passes true as the final constructor argument; the other four pass
            // false.
            Add(new TipPostrojenja(1, "Motor s unutarnjim izgaranjem (plinski)", energijaGorivaU_kWh_1, elektricnaEnergija_1, termickaEnergija_1, true));

            Iskoristivost energijaGorivaU_kWh_2 = new Iskoristivost(50, 60, 55);
            Iskoristivost elektricnaEnergija_2 = new Iskoristivost(30, 40, 35);
            Iskoristivost termickaEnergija_2 = new Iskoristivost(78, 95, 87);
            Add(new TipPostrojenja(2, "Motor s unutarnjim izgaranjem (dizel)", energijaGorivaU_kWh_2, elektricnaEnergija_2, termickaEnergija_2, false));

            Iskoristivost energijaGorivaU_kWh_3 = new Iskoristivost(52, 66, 59);
            Iskoristivost elektricnaEnergija_3 = new Iskoristivost(13, 32, 23);
            Iskoristivost termickaEnergija_3 = new Iskoristivost(70, 90, 80);
            Add(new TipPostrojenja(3, "Mikro turbine", energijaGorivaU_kWh_3, elektricnaEnergija_3, termickaEnergija_3, false));

            Iskoristivost energijaGorivaU_kWh_4 = new Iskoristivost(61, 95, 78);
            Iskoristivost elektricnaEnergija_4 = new Iskoristivost(10, 25, 18);
            Iskoristivost termickaEnergija_4 = new Iskoristivost(83, 105, 94);
            Add(new TipPostrojenja(4, "Stirlingovi motori", energijaGorivaU_kWh_4, elektricnaEnergija_4, termickaEnergija_4, false));

            Iskoristivost energijaGorivaU_kWh_5 = new Iskoristivost(35, 70, 53);
            Iskoristivost elektricnaEnergija_5 = new Iskoristivost(25, 50, 38);
            Iskoristivost termickaEnergija_5 = new Iskoristivost(75, 95, 85);
            Add(new TipPostrojenja(5, "Gorivni članci", energijaGorivaU_kWh_5, elektricnaEnergija_5, termickaEnergija_5, false));



        }

        /// <summary>
        /// Instanca klase
        /// </summary>
        public static TipPostrojenja_Collection Instance
        {
            get
            {
                // The constructor runs only when no instance is stored, that is on the first read
                // or after Dispose.
                if (_instance == null)
                {
                    _instance = new TipPostrojenja_Collection();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Uglavnom dealociranje svake instance - odrađeno u baseu
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            // This goes through the private setter, so the next Instance read builds and fills a
            // new collection.
            Instance = null;
        }
        public override void Add()
        {
        }

        /// <summary>
        /// The as cast returns null instead of throwing when the element at index is not a
        /// TipPostrojenja.
        /// </summary>
        public TipPostrojenja this[int index]
        {
            get
            {
                return base[index] as TipPostrojenja;
            }
        }
        /// <summary>
        /// This is a linear scan that returns the first entry with a matching Id, or null when none
        /// matches.
        /// </summary>
        public TipPostrojenja Find(int Id)
        {
            foreach (TipPostrojenja tipPostrojenja in this)
            {
                if (tipPostrojenja.Id == Id)
                {
                    return tipPostrojenja;
                }
            }
            return null;
        }

        /// <summary>
        /// String == compares ordinally and is case-sensitive, so "mikro turbine" does not find
        /// entry 3.
        /// </summary>
        public TipPostrojenja Find(string Naziv)
        {
            foreach (TipPostrojenja tipPostrojenja in this)
            {
                if (tipPostrojenja.Naziv == Naziv)
                {
                    return tipPostrojenja;
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the first entry whose Default is true, or null when no entry has it set.
        /// </summary>
        public TipPostrojenja GetDefault()
        {
            foreach (TipPostrojenja item in this)
            {
                if (item.Default == true)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
