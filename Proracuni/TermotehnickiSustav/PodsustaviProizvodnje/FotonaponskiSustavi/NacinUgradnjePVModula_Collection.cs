/*
 * Provides a lazily created singleton holding three fixed NacinUgradnjePVModula entries with Ids 1
 * to 3, built in the constructor without any database query. Callers look entries up by Id, by
 * Naziv or through GetDefault. Dispose empties the list and clears the instance, so the next
 * Instance access constructs three new objects, and references kept from before are no longer
 * members.
 */
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class NacinUgradnjePVModula_Collection : Collection
    {
        private static NacinUgradnjePVModula_Collection _instance;
        private NacinUgradnjePVModula_Collection()
        {
            ChildObject = this;
            // Only this entry passes a fourth constructor argument; the other two use the
            // three-argument form.
            Add(new NacinUgradnjePVModula(1, "Neventilirani moduli", 0.7f, true));
            Add(new NacinUgradnjePVModula(2, "Osrednje dobro ventilirani moduli", 0.75f));
            Add(new NacinUgradnjePVModula(3, "Intenzivno ili prisilno ventilirani moduli", 0.8f));
        }


        public static NacinUgradnjePVModula_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NacinUgradnjePVModula_Collection();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();

            Instance = null;
        }

        public override void Add()
        {

        }

        public NacinUgradnjePVModula this[int index]
        {
            get
            {
                return base[index] as NacinUgradnjePVModula;
            }
        }

        /// <summary>
        /// Linear scan that returns the first entry with the Id, or null for any Id outside 1 to 3.
        /// </summary>
        public NacinUgradnjePVModula Find(int Id)
        {
            foreach (NacinUgradnjePVModula ugradnja in this)
            {
                if (ugradnja.Id == Id)
                {
                    return ugradnja;
                }
            }
            return null;
        }

        public NacinUgradnjePVModula Find(string Naziv)
        {
            foreach (NacinUgradnjePVModula ugradnja in this)
            {
                if (ugradnja.Naziv == Naziv)
                {
                    return ugradnja;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry whose Default is true, or null when none is.
        /// </summary>
        public NacinUgradnjePVModula GetDefault()
        {
            foreach (NacinUgradnjePVModula nacUgr in this)
            {
                if (nacUgr.Default == true)
                {
                    return nacUgr;
                }
            }
            return null;
        }
    }
}
