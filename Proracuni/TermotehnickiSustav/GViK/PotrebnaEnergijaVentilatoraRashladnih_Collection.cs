/*
 * Lists six kinds of cooling-unit fans, each with two numeric factors and three flags, served as a
 * lazily created single instance. Callers find a row by Id or by its exact description text, or
 * pick the Default row for a given Sobni value. They can also get fresh lists filtered by the
 * Sobni flag or by the GViK flag. Every search walks the rows in the order the constructor added
 * them. Dispose clears the rows and forgets the instance, so the next access reloads the same six.
 */
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
    /// <summary>
    /// Single-instance table of cooling-unit fan records; the methods below only read the rows and
    /// never change them.
    /// </summary>
    public class PotrebnaEnergijaVentilatoraRashladnih_Collection : Basics.Collection
    {
        /// <summary>
        /// Backing field for Instance; it is null before the first read and after Dispose.
        /// </summary>
        private static PotrebnaEnergijaVentilatoraRashladnih_Collection _instance;

        private PotrebnaEnergijaVentilatoraRashladnih_Collection()
        {
            // Set first, before any row is added.
            this.ChildObject = this;

            // Loads basic data on Instance.
            Add(new PotrebnaEnergijaVentilatoraRashladnih_Record(1, "Rashladni uređaji - unutarnja jedinica s direktnim isparavanjem; kanalski razvod zraka i pojedinačni ventilacijski otvori", 0.03, 0.06, false, true, true));
            Add(new PotrebnaEnergijaVentilatoraRashladnih_Record(2, "Rashladni uređaji - unutarnja jedinica s direktnim isparavanjem; stropna jedinica", 0.02, 0.04, true, false, true));
            Add(new PotrebnaEnergijaVentilatoraRashladnih_Record(3, "Rashladni uređaji - unutarnja jedinica s direktnim isparavanjem; zidna i/ili parapet jedinica", 0.02, 0.04, true, false, false));
            Add(new PotrebnaEnergijaVentilatoraRashladnih_Record(4, "Ventilokonvektori, parapet i stropne  jedinice (rash.voda 6°C)", 0.02, 0.04, true, false, false));
            Add(new PotrebnaEnergijaVentilatoraRashladnih_Record(5, "Ventilokonvektori, parapet i stropne jedinice (rash.voda 14°C)", 0.035, 0.07, true, false, false));
            Add(new PotrebnaEnergijaVentilatoraRashladnih_Record(6, "Ventilokonvektori, stropne jedinice s kanalskim razvodom zraka (rash.voda 14°C)", 0.04, 0.08, false, true, false));
        }

        /// <summary>Kolekcija potrebne elektriČne energije ventilatora rashladnih jedinica, singelton.</summary>
        public static PotrebnaEnergijaVentilatoraRashladnih_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Built on first read; later reads share this object until Dispose.
                    _instance = new PotrebnaEnergijaVentilatoraRashladnih_Collection();
                }

                return _instance;
            }
            private set { _instance = value; }
        }

        /// <summary>Brisanje kolekcije</summary>
        public override void Dispose()
        {
            // Clearing before nulling leaves any caller that kept the old reference with an empty
            // collection.
            this.List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Calling the parameterless Add has no effect.
        /// </summary>
        public override void Add()
        { }

        #region Funkcije

        /// <summary>Klasa PotrebnaEnergijaVentilatoraRashladnih_Record.</summary>
        public PotrebnaEnergijaVentilatoraRashladnih_Record this[int index]
        {
            // The as cast gives null rather than throwing when the element is not this record
            // type.
            get { return (base[index] as PotrebnaEnergijaVentilatoraRashladnih_Record); }
        }

        /// <summary>Pronalazi podatak prema šifri.</summary>
        public PotrebnaEnergijaVentilatoraRashladnih_Record Find(int Id)
        {
            foreach (PotrebnaEnergijaVentilatoraRashladnih_Record temp in this)
            {
                if (temp.Id == Id) return temp;
            }

            return null;
        }

        /// <summary>Pronalazi podatak.</summary>
        public PotrebnaEnergijaVentilatoraRashladnih_Record Find(string tempVrstaVentilatora)
        {
            foreach (PotrebnaEnergijaVentilatoraRashladnih_Record temp in this)
            {
                // String == is an ordinal, case-sensitive comparison, so the whole description
                // must match exactly, including the double space in row 4.
                if (temp.VrstaVentilatora == tempVrstaVentilatora) return temp;
            }

            return null;
        }

        /// <summary>Vraća default.</summary>
        public PotrebnaEnergijaVentilatoraRashladnih_Record GetDefault(bool sobni)
        {
            foreach (PotrebnaEnergijaVentilatoraRashladnih_Record temp in this)
            {
                // Returns the first row that is Default and has the requested Sobni value, or null
                // if there is none.
                if (temp.Default && temp.Sobni == sobni) return temp;
            }

            return null;
        }

        /// <summary>Vraća listu koja sadrži sobne rashladne jedinice (Sobni == true).</summary>
        public List<PotrebnaEnergijaVentilatoraRashladnih_Record> GetListBySobni()
        {
            // A new list on each call, so changing it does not change the collection; the records
            // inside are the same objects the collection holds.
            List<PotrebnaEnergijaVentilatoraRashladnih_Record> returnValue = new List<PotrebnaEnergijaVentilatoraRashladnih_Record>();

            foreach (PotrebnaEnergijaVentilatoraRashladnih_Record temp in this)
            {
                if (temp.Sobni) returnValue.Add(temp);
            }

            return returnValue;
        }

        /// <summary>Vraća listu koja sadrži rashladne jedinice za GViK (GViK == true).</summary>
        public List<PotrebnaEnergijaVentilatoraRashladnih_Record> GetListByGViK()
        {
            List<PotrebnaEnergijaVentilatoraRashladnih_Record> returnValue = new List<PotrebnaEnergijaVentilatoraRashladnih_Record>();

            foreach (PotrebnaEnergijaVentilatoraRashladnih_Record temp in this)
            {
                // This filter checks GViK independently of Sobni, so a row with both flags set
                // would appear in both lists.
                if (temp.GViK) returnValue.Add(temp);
            }

            return returnValue;
        }

        #endregion Funkcije
    }
}
