/*
 * Holds four fixed SobniFaktorEER rows in a lazily created singleton on top of Basics.Collection,
 * visible only inside its assembly. The private constructor fills the table. Instance builds it on
 * first use, and Dispose clears it and drops the singleton so it is rebuilt later. Rows are read
 * back by Id, by the exact system-type text, or by the Default flag.
 */
using System.Collections.Generic;
using Proracuni;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;

namespace Proracuni.TermotehnickiSustav.GViK
{
    /// <summary>
    /// With no access modifier the class is internal, so code outside this assembly cannot reach
    /// Instance.
    /// </summary>
    class SobniFaktorEER_Collection : Basics.Collection
    {
        static SobniFaktorEER_Collection _instance;

        private SobniFaktorEER_Collection()
        {
            ChildObject = this;
            // Lookups return the first match in this order, so reordering these rows can change
            // their result.
            Add(new SobniFaktorEER(1, "Kompaktni rashladni sustavi (prozorski ili zidni sustav)", 2.6, true, false, "(D)", true, true));
            Add(new SobniFaktorEER(2, "Split-sustavi (s jednom unutarnjom jedinicom)", 2.7, true, true, "(D)", true, false));
            Add(new SobniFaktorEER(3, "Split-sustavi (s više unutarnjih jedinica)", 2.9, true, true, "(E)", true, false));
            Add(new SobniFaktorEER(4, "Sustavi s promjenjivim protokom radne tvari (VRF)", 3.5, false, true, "(G)", false, true));

        }

        public override void Add()
        {

        }

        public static SobniFaktorEER_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SobniFaktorEER_Collection();
                return _instance;
            }

            private set { _instance = value; }
        }
        
        /// <summary>
        /// Clears the rows and resets Instance to null. The next Instance read reinserts all four
        /// rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public new SobniFaktorEER this[int index]
        {
            get
            {
                return (SobniFaktorEER)base[index];
            }
        }

        public SobniFaktorEER Find(int Id)
        {
            foreach (SobniFaktorEER item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// The whole description must match exactly and case-sensitively. Returns null otherwise.
        /// </summary>
        public SobniFaktorEER Find(string VrstaSustava)
        {
            foreach (SobniFaktorEER item in this)
            {
                if (item.VrstaSustava == VrstaSustava)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Scans in insertion order and returns the first row with Default set, or null.
        /// </summary>
        public SobniFaktorEER GetDefault()
        {
            foreach (SobniFaktorEER item in this)
            {
                if (item.Default)
                    return item;
            }
            return null;
        }

        public enum GViKIliSobni
        {
            GViK = 1,
            Sobni = 2
        }

        /// <summary>
        /// This enum is separate from VrstaRashladnika_Collection.NacinHladjenja and its numbers
        /// are reversed: here Zrak is 1, there Voda is 1. An int cast from one enum must not be
        /// compared against the other.
        /// </summary>
        public enum NacinHladjenja
        {
            Zrak = 1,
            Voda = 2
        }
    }
}
