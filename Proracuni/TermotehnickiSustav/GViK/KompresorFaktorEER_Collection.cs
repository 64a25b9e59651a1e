/*
 * Holds a fixed table of compressor EER factor rows as a lazily created single instance. The
 * private constructor loads twenty rows that pass 1 as their ninth argument and ten that pass 2.
 * Callers then look a row up by Id, by an exact combination of refrigerant, cooling mode and
 * temperatures, or by the Default flag. Every lookup is a linear scan in insertion order that
 * returns the first match or null. Dispose empties the table and drops the instance, so the next
 * Instance access rebuilds it from the same literals.
 */
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
    /// <summary>
    /// Kolekcija faktora EER ovisno o vrsti i radnoj tvari kompresora.
    /// </summary>
    internal class KompresorFaktorEER_Collection : Basics.Collection
    {
        /// <summary>
        /// GViK = 1 and Sobni = 2, the same numbers the constructor passes through tempIdGViK and
        /// tempIdSobni.
        /// </summary>
        public enum GViKIliSobni
        {
            GViK = 1,
            Sobni
        }

        /// <summary>
        /// Voda = 1; Zrak takes 2 by implicit increment.
        /// </summary>
        public enum NacinHladjenja
        {
            Voda = 1,
            Zrak
        }

        /// <summary>
        /// Backing field for Instance; it is null until the first read and again after Dispose.
        /// </summary>
        private static KompresorFaktorEER_Collection _instance;

        private KompresorFaktorEER_Collection()
        {
            // Set first, before any row is added.
            this.ChildObject = this;

            int tempIdGViK = 1;
            int tempIdSobni = 2;

            // Loads defaults
            Add(new KompresorFaktorEER(1, "R134a", "27/33", 6, 0, 4.0, 4.5, 5.2, tempIdGViK, true));
            Add(new KompresorFaktorEER(2, "R134a", "27/33", 14, 8, 4.6, 5.3, 5.9, tempIdGViK, false));
            Add(new KompresorFaktorEER(3, "R134a", "40/45", 6, 0, 3.1, 2.9, 4.1, tempIdGViK, false));
            Add(new KompresorFaktorEER(4, "R134a", "40/45", 14, 8, 3.7, 3.7, 4.8, tempIdGViK, false));

            Add(new KompresorFaktorEER(5, "R407C", "27/33", 6, 0, 3.8, 4.2, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(6, "R407C", "27/33", 14, 8, 4.4, 4.9, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(7, "R407C", "40/45", 6, 0, 3.0, 2.7, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(8, "R407C", "40/45", 14, 8, 3.6, 3.3, 0, tempIdGViK, false));

            Add(new KompresorFaktorEER(9, "R410A", "27/33", 6, 0, 3.6, 0, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(10, "R410A", "27/33", 14, 8, 4.2, 0, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(11, "R410A", "40/45", 6, 0, 2.8, 0, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(12, "R410A", "40/45", 14, 8, 3.3, 0, 0, tempIdGViK, false));

            Add(new KompresorFaktorEER(13, "R717", "27/33", 6, 0, 0, 4.6, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(14, "R717", "27/33", 14, 8, 0, 5.4, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(15, "R717", "40/45", 6, 0, 0, 3.1, 0, tempIdGViK, false));
            Add(new KompresorFaktorEER(16, "R717", "40/45", 14, 8, 0, 3.7, 0, tempIdGViK, false));

            Add(new KompresorFaktorEER(17, "R22", "27/33", 6, 0, 4.1, 4.6, 5.1, tempIdGViK, false));
            Add(new KompresorFaktorEER(18, "R22", "27/33", 14, 8, 4.8, 5.4, 5.7, tempIdGViK, false));
            Add(new KompresorFaktorEER(19, "R22", "40/45", 6, 0, 3.2, 3.0, 4.1, tempIdGViK, false));
            Add(new KompresorFaktorEER(20, "R22", "40/45", 14, 8, 3.8, 3.6, 4.7, tempIdGViK, false));

            // This block reuses Ids 1, 2, 5, 6, 9, 10, 13, 14, 17 and 18 from the first block.
            // Because the first block is added earlier, Find(int) always returns the first-block
            // row for those Ids. Rows of this block are reached through the multi-key Find or by
            // index.
            Add(new KompresorFaktorEER(1, "R134a", "", 6, 0, 2.8, 3.0, 0, tempIdSobni, true));
            Add(new KompresorFaktorEER(2, "R134a", "", 14, 8, 3.5, 3.7, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(5, "R407C", "", 6, 0, 2.5, 2.7, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(6, "R407C", "", 14, 8, 3.2, 3.4, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(9, "R410A", "", 6, 0, 2.4, 0, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(10, "R410A", "", 14, 8, 3.1, 0, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(13, "R717", "", 6, 0, 0, 3.2, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(14, "R717", "", 14, 8, 0, 3.9, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(17, "R22", "", 6, 0, 2.9, 3.1, 0, tempIdSobni, false));
            Add(new KompresorFaktorEER(18, "R22", "", 14, 8, 3.6, 3.8, 0, tempIdSobni, false));
        }

        /// <summary>Kolekcija faktora EER ovisno o vrsti i radnoj tvari kompresora, singelton.</summary>
        public static KompresorFaktorEER_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Built on first read only; later reads return the same object until Dispose
                    // resets it.
                    _instance = new KompresorFaktorEER_Collection();
                }

                return _instance;
            }
            private set { _instance = value; }
        }

        /// <summary>Brisanje kolekcije</summary>
        public override void Dispose()
        {
            // The list is cleared before the instance is dropped, so a caller still holding the
            // old reference sees an empty collection rather than stale rows.
            this.List.Clear();
            // Goes through the private setter, so the next Instance read constructs a fresh table
            // with the default rows.
            Instance = null;
        }

        /// <summary>
        /// Calling the parameterless Add has no effect on this table.
        /// </summary>
        public override void Add()
        { }

        #region Funkcije

        /// <summary>Klasa KompresorFaktorEER_Record.</summary>
        public KompresorFaktorEER this[int index]
        {
            // The as cast yields null instead of throwing if the element at index is not a
            // KompresorFaktorEER.
            get { return (base[index] as KompresorFaktorEER); }
        }

        /// <summary>Pronalazi podatak prema šifri.</summary>
        /// <param name="Id">Crpnim redom od lijeve prema desnoj i odozgora prema dole.</param>
        public KompresorFaktorEER Find(int Id)
        {
            foreach (KompresorFaktorEER temp in this)
            {
                // The first row with this Id in insertion order wins.
                if (temp.Id == Id) return temp;
            }

            return null;
        }

        /// <summary>Pronalazi podatak ovisno o temperaturi rashladne vode na kondenzatoru i temperaturi vode.</summary>
        public KompresorFaktorEER Find(string radnaTvar, int nacinHladenja, string tempRashladneVodeNaKondenzatoru, double tempRashladneVode, double srednjaTempIsparavanja)
        {
            foreach (KompresorFaktorEER temp in this)
            {
                // All five keys must match exactly. Strings are compared ordinally and the two
                // doubles with ==, so a computed 13.999999 will not match a stored whole number
                // such as 14. A row that differs in any single key is skipped even when the other
                // four match.
                if (temp.RadnaTvar == radnaTvar && temp.NacinHladjenja == nacinHladenja && temp.TemperaturaRashladneVodeNaKOndenzatoru == tempRashladneVodeNaKondenzatoru && temp.TemperaturaRashladneVode == tempRashladneVode && temp.SrednjaTemperaturaIsparavanja == srednjaTempIsparavanja) return temp;
            }

            // Null when no row matches all five keys, so callers must check for it.
            return null;
        }

        /// <summary>Vraća default.</summary>
        public KompresorFaktorEER GetDefault()
        {
            foreach (KompresorFaktorEER temp in this)
            {
                // Two rows are marked Default, the Id 1 row of each block. Since the first block
                // is added first, this always returns the first block's Id 1 row.
                if (temp.Default) return temp;
            }

            return null;
        }

        #endregion Funkcije
    }
}
