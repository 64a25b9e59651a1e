/*
 * Keeps one shared, lazily built list of NacinVodjenjaPogona entries, filled in the constructor
 * with two hard-coded entries with ids 1 and 2. Callers reach it only through Instance, then look
 * entries up by position, by id, by name or by default flag. Dispose empties the list and drops
 * the shared reference, so the next Instance access builds a fresh one.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    class NacinVodjenjaPogona_Collection : Basics.Collection
    {
        private static NacinVodjenjaPogona_Collection _instance;
        private NacinVodjenjaPogona_Collection()
        {
            ChildObject = this;

            Add(new NacinVodjenjaPogona(1, "Bazni pogon", true));
            Add(new NacinVodjenjaPogona(2, "Pogon u ritmu potražnje za toplinskom energijom.", true));
        }

        #region [ singleton implementation ]

        public static NacinVodjenjaPogona_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NacinVodjenjaPogona_Collection();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        #endregion [ singleton implementation ]

        #region [ Overrides ]

        public override void Dispose()
        {
            // Clearing before dropping the reference leaves anyone still holding the old instance
            // with an empty list.
            base.List.Clear();

            Instance = null;
        }

        public override void Add()
        {

        }
        #endregion [ Overrides ]

        /// <summary>
        /// The as cast yields null for an item of another type instead of throwing.
        /// </summary>
        public new NacinVodjenjaPogona this[int index]
        {
            get { return (base[index] as NacinVodjenjaPogona); }
        }
        /// <summary>
        /// Linear scan in insertion order; the first entry with a matching Id wins, and null means
        /// no match.
        /// </summary>
        public NacinVodjenjaPogona Find(int Id)
        {
            foreach (NacinVodjenjaPogona jedinicaKo in this)
                if (jedinicaKo.Id == Id)
                    return jedinicaKo;
            return null;
        }
        public NacinVodjenjaPogona Find(string Naziv)
        {
            foreach (NacinVodjenjaPogona jedinicaKo in this)
                if (jedinicaKo.Naziv == Naziv)
                    return jedinicaKo;
            return null;
        }
        /// <summary>
        /// Returns the first entry, in insertion order, whose Default is true, or null if none is.
        /// </summary>
        public NacinVodjenjaPogona GetDefault()
        {
            foreach (NacinVodjenjaPogona jedinicaKo in this)
                if (jedinicaKo.Default == true)
                    return jedinicaKo;
            return null;
        }
    }
}
