/*
 * Keeps a six-row table of condenser electrical-energy factors as a lazily built single instance.
 * Each row is keyed by three integer codes and carries a Default flag. The constructor numbers the
 * rows 1 to 6 with a running counter. Lookups scan in insertion order and return the first hit or
 * null, either by Id, by the three raw codes, or by the Ids of three option records, while
 * GetDefault narrows the Default search to one condenser kind. Dispose clears the rows and resets
 * the instance so the next access reloads them.
 */
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
    /// <summary>
    /// Kolekcija potrebne električne energije kondenzatora.
    /// </summary>
    public class PotrebnaElekEnergKondenzatora_Collection : Basics.Collection
    {
        /// <summary>
        /// Backing field for Instance; it is null before the first read and after Dispose.
        /// </summary>
        private static PotrebnaElekEnergKondenzatora_Collection _instance;

        private PotrebnaElekEnergKondenzatora_Collection()
        {
            this.ChildObject = this;

            // These locals are only constructor arguments; the stored values 1, 2 and 3 are what
            // the Find overloads and GetDefault compare against.
            int attributeZracni = 1;
            int attributeVodeni = 2;

            int attributeOpcija1 = 1;
            int attributeOpcija2 = 2;
            int attributeOpcija3 = 3;

            int attributeGViK = 1;
            int attributeSobni = 2;

            // Loads basic data on Instance.
            int index = 1;
            // index++ passes the current value and then increments, so the rows get Ids 1 through
            // 6 in the order written.
            Add(new PotrebnaElekEnergKondenzatora_Record(index++, attributeZracni, attributeOpcija1, attributeGViK, 0.033, true));
            Add(new PotrebnaElekEnergKondenzatora_Record(index++, attributeZracni, attributeOpcija2, attributeGViK, 0.018, false));
            // This row and the first are both marked Default; GetDefault chooses between them only
            // by VrstaKondenzatora.
            Add(new PotrebnaElekEnergKondenzatora_Record(index++, attributeZracni, attributeOpcija3, attributeSobni, 0.045, true));

            Add(new PotrebnaElekEnergKondenzatora_Record(index++, attributeVodeni, attributeOpcija1, attributeGViK, 0.04, false));
            Add(new PotrebnaElekEnergKondenzatora_Record(index++, attributeVodeni, attributeOpcija2, attributeGViK, 0.021, false));
            Add(new PotrebnaElekEnergKondenzatora_Record(index++, attributeVodeni, attributeOpcija3, attributeSobni, 0.0, false));
        }

        /// <summary>Kolekcija potrebne električne energije kondenzatora, singelton.</summary>
        public static PotrebnaElekEnergKondenzatora_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PotrebnaElekEnergKondenzatora_Collection();
                }

                return _instance;
            }
            private set { _instance = value; }
        }

        /// <summary>Brisanje kolekcije</summary>
        public override void Dispose()
        {
            // Clearing first empties the collection for any holder of the old reference; nulling
            // makes the next Instance read rebuild all six rows.
            this.List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Calling the parameterless Add has no effect.
        /// </summary>
        public override void Add()
        { }

        #region Funkcije

        /// <summary>Klasa PotrebnaElekEnergKondenzatora_Record.</summary>
        public PotrebnaElekEnergKondenzatora_Record this[int index]
        {
            get { return (base[index] as PotrebnaElekEnergKondenzatora_Record); }
        }

        /// <summary>Pronalazi podatak prema šifri.</summary>
        public PotrebnaElekEnergKondenzatora_Record Find(int Id)
        {
            foreach (PotrebnaElekEnergKondenzatora_Record temp in this)
            {
                if (temp.Id == Id) return temp;
            }

            return null;
        }

        /// <summary>Pronalazi podatak.</summary>
        public PotrebnaElekEnergKondenzatora_Record Find(int tempOpcijePrigusivaca, int tempVrstaKruga, int tempVrstaKondenzatora)
        {
            foreach (PotrebnaElekEnergKondenzatora_Record temp in this)
            {
                // Matches only when all three raw codes are equal, and the first such row in
                // insertion order is returned.
                if (temp.OpcijaPrigusivaca == tempOpcijePrigusivaca && temp.VrstaKrugaKondenzatora == tempVrstaKruga && temp.VrstaKondenzatora == tempVrstaKondenzatora) return temp;
            }

            return null;
        }

        /// <summary>Pronalazi podatak.</summary>
        public PotrebnaElekEnergKondenzatora_Record GetObjectBy(PomocneKolekcije.OpcijePrigusivacaKondenzatora_Record opcijaPrigusivaca, VrstaKrugaKondenzatora_Record vrstaKruga, PomocneKolekcije.VrstaKondenzatora_Record vrstaKondenzatora)
        {
            // Starts null so that a scan with no match returns null.
            PotrebnaElekEnergKondenzatora_Record temp = null;
            foreach (PotrebnaElekEnergKondenzatora_Record item in this)
            {
                // Each of the three records is dereferenced for its Id, so passing null for any of
                // them throws NullReferenceException as soon as the scan reaches a row.
                if (item.OpcijaPrigusivaca == opcijaPrigusivaca.Id && item.VrstaKrugaKondenzatora == vrstaKruga.Id && item.VrstaKondenzatora == vrstaKondenzatora.Id)
                {
                    temp = item;
                    // break keeps the first match, the same row the three-code Find returns for
                    // the same Ids.
                    break;
                }
            }

            return temp;
        }

        /// <summary>Vraća default.</summary>
        public PotrebnaElekEnergKondenzatora_Record GetDefault(PomocneKolekcije.VrstaKondenzatora_Record vrstaKondenzatora)
        {
            foreach (PotrebnaElekEnergKondenzatora_Record temp in this)
            {
                // vrstaKondenzatora must not be null. A row must be both Default and of that kind,
                // otherwise the result is null.
                if (temp.Default && temp.VrstaKondenzatora == vrstaKondenzatora.Id) return temp;
            }

            return null;
        }

        #endregion Funkcije
    }
}
