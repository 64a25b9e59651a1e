/*
 * Provides a three-row table of placements of system parts, each with a name, five equal factors
 * and a Default flag, as a lazily created single instance. Rows are found by Id, by exact name or
 * as the Default row. Each lookup scans in insertion order and returns the first match or null.
 * Dispose empties the table and resets the instance, so the next read reloads the three rows.
 */
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
    #region Kolekcija - SmjestajDijelaSustava_Collection
    /// <summary>
    /// Kolekcija načina smještaja dijelova sustava.
    /// </summary>
    public class SmjestajDijelaSustava_Collection : Basics.Collection
    {
        /// <summary>
        /// Backing field for Instance; it is null before the first read and after Dispose.
        /// </summary>
        private static SmjestajDijelaSustava_Collection _instance;

        private SmjestajDijelaSustava_Collection()
        {
            this.ChildObject = this;
            // Loads defaults
            Add(new SmjestajDijelaSustava(1, "Dio je u grijanom/hlađenom prostoru", 1f, 1f, 1f, 1f, 1f, true));
            Add(new SmjestajDijelaSustava(2, "Dio je u negrijanom/nehlađenom prostoru koji graniči s grijanim/hlađenim", 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, false));
            Add(new SmjestajDijelaSustava(3, "Dio je u negrijanom/nehlađenom prostoru koji ne graniči s grijanim/hlađenim", 0f, 0f, 0f, 0f, 0f, false));
        }

        /// <summary>Kolekcija načina smještaja dijelova sustava, singelton.</summary>
        public static SmjestajDijelaSustava_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SmjestajDijelaSustava_Collection();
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

        /// <summary>Klasa SmjestajDijelaSustava_Record.</summary>
        public SmjestajDijelaSustava this[int index]
        {
            get { return (base[index] as SmjestajDijelaSustava); }
        }

        /// <summary>Pronalazi podatak prema šifri.</summary>
        public SmjestajDijelaSustava Find(int Id)
        {
            foreach (SmjestajDijelaSustava temp in this)
            {
                if (temp.Id == Id) return temp;
            }

            return null;
        }

        /// <summary>Pronalazi podatak prema nazivu.</summary>
        public SmjestajDijelaSustava Find(string Naziv)
        {
            foreach (SmjestajDijelaSustava temp in this)
            {
                // An exact, case-sensitive ordinal match on the full name text.
                if (temp.Naziv == Naziv) return temp;
            }

            return null;
        }

        /// <summary>Vraća podatak gdje je Default == true.</summary>
        public SmjestajDijelaSustava GetDefault()
        {
            foreach (SmjestajDijelaSustava temp in this)
            {
                // Only the first row is marked Default, so this returns the Id 1 row.
                if (temp.Default) return temp;
            }

            return null;
        }

        #endregion Funkcije
    }
    #endregion Kolekcija - SmjestajDijelaSustava_Collection
}
