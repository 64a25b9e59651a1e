/*
 * Holds three fan-drive energy rows as a lazily created single instance. Each row has an Id, a
 * description, two integer figures and three flags. Lookups scan in insertion order and return the
 * first match or null: by Id, by the SFP4 string, or as the Default row for a given Odsisni value.
 * Dispose clears the rows and resets the instance so the next access reloads them.
 */
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
    /// <summary>
    /// Kolekcija potrebne energije za pogon ventilatora.
    /// </summary>
    public class PotrebnaEnergijaZaPogonVentilatora_Collection : Basics.Collection
    {
        /// <summary>
        /// Backing field for Instance; it is null before the first read and after Dispose.
        /// </summary>
        private static PotrebnaEnergijaZaPogonVentilatora_Collection _instance;

        private PotrebnaEnergijaZaPogonVentilatora_Collection()
        {
            // Set first, before any row is added.
            this.ChildObject = this;

            // Loads basic data on Instance.
            Add(new PotrebnaEnergijaZaPogonVentilatora_Record(1, "Odsisni ventilator", 1250, 750, true, false, true));
            Add(new PotrebnaEnergijaZaPogonVentilatora_Record(2, "Tlačni ventilator s grijačem", 1600, 960, false, true, true));
            Add(new PotrebnaEnergijaZaPogonVentilatora_Record(3, "Tlačni ventilator GViK", 2000, 1200, false, true, false));
        }

        /// <summary>Kolekcija potrebne električne energije pogona ventulatora, singelton.</summary>
        public static PotrebnaEnergijaZaPogonVentilatora_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PotrebnaEnergijaZaPogonVentilatora_Collection();
                }

                return _instance;
            }
            private set { _instance = value; }
        }

        /// <summary>Brisanje kolekcije</summary>
        public override void Dispose()
        {
            // Clearing before nulling leaves any caller that kept the old reference with an empty
            // collection; the next Instance read rebuilds all three rows.
            this.List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Calling the parameterless Add has no effect.
        /// </summary>
        public override void Add()
        { }

        #region Funkcije

        /// <summary>Klasa PotrebnaEnergijaZaPogonVentilatora_Record.</summary>
        public PotrebnaEnergijaZaPogonVentilatora_Record this[int index]
        {
            get { return (base[index] as PotrebnaEnergijaZaPogonVentilatora_Record); }
        }

        /// <summary>Pronalazi podatak prema šifri.</summary>
        public PotrebnaEnergijaZaPogonVentilatora_Record Find(int Id)
        {
            foreach (PotrebnaEnergijaZaPogonVentilatora_Record temp in this)
            {
                if (temp.Id == Id) return temp;
            }

            return null;
        }

        /// <summary>Pronalazi podatak.</summary>
        public PotrebnaEnergijaZaPogonVentilatora_Record Find(string tempSFP4)
        {
            foreach (PotrebnaEnergijaZaPogonVentilatora_Record temp in this)
            {
                // Compared with string ==, an exact ordinal match; a null argument matches only a
                // row whose SFP4 is null.
                if (temp.SFP4 == tempSFP4) return temp;
            }

            return null;
        }

        /// <summary>Vraća default.</summary>
        public PotrebnaEnergijaZaPogonVentilatora_Record GetDefault(bool odsisni)
        {
            foreach (PotrebnaEnergijaZaPogonVentilatora_Record temp in this)
            {
                // Both Default and the Odsisni value must match, and the first qualifying row is
                // returned.
                if (temp.Default && temp.Odsisni == odsisni) return temp;
            }

            return null;
        }

        #endregion Funkcije
    }
}
