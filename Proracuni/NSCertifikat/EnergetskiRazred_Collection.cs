/*
 * Holds the eight energy classes A+ to G as a lazily created single instance, with lookup by id,
 * by name and by Default flag. OdrediRazred in the band collection resolves classes through
 * EnergetskiRazred_QHnd_Collection, not through this one, so edits here do not change band
 * results.
 */
using System.Collections.Generic;

namespace Proracuni.NSCertifikat
{
    public class EnergetskiRazred_Collection : Basics.Collection
    {
        static EnergetskiRazred_Collection _instance;

        EnergetskiRazred_Collection ()
        {
            ChildObject = this;
            Add(new EnergetskiRazred(1, "A+", true));
            Add(new EnergetskiRazred(2, "A", false));
            Add(new EnergetskiRazred(3, "B", false));
            Add(new EnergetskiRazred(4, "C", false));
            Add(new EnergetskiRazred(5, "D", false));
            Add(new EnergetskiRazred(6, "E", false));
            Add(new EnergetskiRazred(7, "F", false));
            Add(new EnergetskiRazred(8, "G", false));
        }

        public static EnergetskiRazred_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EnergetskiRazred_Collection ();
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// The list is cleared before the cached instance is dropped, so the next Instance read
        /// builds the full table again while old references stay empty.
        /// </summary>
        public override void Dispose ()
        {
            this.List.Clear ();
            Instance = null;
        }

        public override void Add()
        {

        }

        public EnergetskiRazred this[int index]
        {
            get
            {
                // The as cast yields null, not an exception, if the stored item is of another
                // type.
                return base[index] as EnergetskiRazred;
            }
        }

        public EnergetskiRazred Find(int Id)
        {
            foreach (EnergetskiRazred item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }

        public EnergetskiRazred Find (string naziv)
        {
            // String == is ordinal and case-sensitive, so Find("a+") returns null.
            foreach (EnergetskiRazred item in this)
                if (item.Naziv == naziv)
                    return item;
            return null;
        }

        public EnergetskiRazred GetDefault ()
        {
            // Returns the first item flagged Default, which is A+ here, or null if none is
            // flagged.
            foreach (EnergetskiRazred item in this)
                if (item.Default)
                    return item;
            return null;
        }
    }
}
