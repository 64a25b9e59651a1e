/*
 * Maps a reference heating value QHnd_ref to one of eight numeric bands and, through the band's
 * class id, to an energy class in EnergetskiRazred_QHnd_Collection. The single instance is built
 * lazily by Instance. The constructor fills the bands in ascending order, each band's limits
 * continuing from the previous one, so the chain runs -1, 15, 25, 50, 100, 150, 200, 250,
 * 1000000000. Find(float) and OdrediRazred test the bands in that order and stop at the first hit.
 */
using System.Collections.Generic;

namespace Proracuni.NSCertifikat
{
    public class EnergetskiRazredGranice_QHnd_Collection : Basics.Collection
    {
        static EnergetskiRazredGranice_QHnd_Collection _instance;

        EnergetskiRazredGranice_QHnd_Collection ()
        {
            ChildObject = this;
            Add(new EnergetskiRazredGranice_QHnd(1, 1, -1, 15));
            Add(new EnergetskiRazredGranice_QHnd(2, 2, 15, 25));
            Add(new EnergetskiRazredGranice_QHnd(3, 3, 25, 50));
            Add(new EnergetskiRazredGranice_QHnd(4, 4, 50, 100));
            Add(new EnergetskiRazredGranice_QHnd(5, 5, 100, 150));
            Add(new EnergetskiRazredGranice_QHnd(6, 6, 150, 200));
            Add(new EnergetskiRazredGranice_QHnd(7, 7, 200, 250));
            Add(new EnergetskiRazredGranice_QHnd(8, 8, 250, 1000000000));
        }

        public static EnergetskiRazredGranice_QHnd_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EnergetskiRazredGranice_QHnd_Collection ();
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Emptying the list and then clearing the stored instance means the next Instance read
        /// builds a new, fully populated collection, while references taken earlier stay empty.
        /// </summary>
        public override void Dispose ()
        {
            this.List.Clear ();
            Instance = null;
        }

        public override void Add()
        {

        }

        public EnergetskiRazredGranice_QHnd this[int index]
        {
            get
            {
                return base[index] as EnergetskiRazredGranice_QHnd;
            }
        }

        public EnergetskiRazredGranice_QHnd Find(int Id)
        {
            foreach (EnergetskiRazredGranice_QHnd item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }

        public EnergetskiRazredGranice_QHnd Find(float QHnd_ref)
        {
            // A band takes values above its lower limit and up to and including its upper one, so
            // 25 lands in the 15 to 25 band, not 25 to 50. A value at or below -1, above
            // 1000000000, or NaN matches no band and falls to GetDefault.
            foreach (EnergetskiRazredGranice_QHnd item in this)
                if (QHnd_ref <= item.GornjaGranica && QHnd_ref > item.DonjaGranica)
                    return item;

            return GetDefault ();
        }

        /// <summary>
        /// Band ids match class ids one to one, so band 1 gives A+. With no match, the class
        /// of the last band is returned.
        /// </summary>
        public EnergetskiRazred_QHnd OdrediRazred (float QHnd_ref)
        {
            // Example: 120 passes the test only for the 100 to 150 band, whose class id 5 is then
            // looked up and gives D.
            foreach (EnergetskiRazredGranice_QHnd item in this)
                if (QHnd_ref <= item.GornjaGranica && QHnd_ref > item.DonjaGranica)
                    return EnergetskiRazred_QHnd_Collection.Instance.Find (item.IdEnergetskiRazredQHnd);

            // A null result here means the last band's class id has no entry in the class
            // collection.
            return EnergetskiRazred_QHnd_Collection.Instance.Find (GetDefault ().IdEnergetskiRazredQHnd);
        }

        public EnergetskiRazredGranice_QHnd GetDefault ()
        {
            // The last band, the one reaching 1000000000, is the fallback for every unmatched
            // value.
            return this[Count - 1];
        }
    }
}
