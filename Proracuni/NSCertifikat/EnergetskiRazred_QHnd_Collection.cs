/*
 * Holds the eight energy classes A+ to G used by
 * EnergetskiRazredGranice_QHnd_Collection.OdrediRazred, which passes a band's class id to
 * Find(int), so ids 1 to 8 here must stay aligned with the band ids. The instance is created on
 * the first Instance read and rebuilt after Dispose.
 */
using System.Collections.Generic;

namespace Proracuni.NSCertifikat
{
    public class EnergetskiRazred_QHnd_Collection : Basics.Collection
    {
        static EnergetskiRazred_QHnd_Collection _instance;

        EnergetskiRazred_QHnd_Collection ()
        {
            ChildObject = this;
            // A+ is the only entry flagged Default, so GetDefault returns it.
            Add(new EnergetskiRazred_QHnd(1, "A+", true));
            Add(new EnergetskiRazred_QHnd(2, "A", false));
            Add(new EnergetskiRazred_QHnd(3, "B", false));
            Add(new EnergetskiRazred_QHnd(4, "C", false));
            Add(new EnergetskiRazred_QHnd(5, "D", false));
            Add(new EnergetskiRazred_QHnd(6, "E", false));
            Add(new EnergetskiRazred_QHnd(7, "F", false));
            Add(new EnergetskiRazred_QHnd(8, "G", false));
        }

        public static EnergetskiRazred_QHnd_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EnergetskiRazred_QHnd_Collection ();
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public override void Dispose ()
        {
            // Clearing the list before dropping the instance leaves any held reference empty,
            // while Instance then rebuilds the full table.
            this.List.Clear ();
            Instance = null;
        }

        public override void Add()
        {

        }

        public EnergetskiRazred_QHnd this[int index]
        {
            get
            {
                return base[index] as EnergetskiRazred_QHnd;
            }
        }

        public EnergetskiRazred_QHnd Find(int Id)
        {
            // Linear scan returning the first id match. An id outside 1 to 8 gives null, which
            // OdrediRazred passes on to its caller.
            foreach (EnergetskiRazred_QHnd item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }

        public EnergetskiRazred_QHnd Find (string naziv)
        {
            // Matching is exact and case-sensitive, so "B" finds id 3 but "b" finds nothing.
            foreach (EnergetskiRazred_QHnd item in this)
                if (item.Naziv == naziv)
                    return item;
            return null;
        }

        public EnergetskiRazred_QHnd GetDefault ()
        {
            foreach (EnergetskiRazred_QHnd item in this)
                if (item.Default)
                    return item;
            return null;
        }
    }
}
