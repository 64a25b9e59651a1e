/*
 * Holds the two building-complexity options, a simple or a complex technical system, as a lazily
 * created single instance with lookup by id, name or Default flag. The nested enum lets callers
 * pass (int)enumSlozenostZgrade.slozeni to Find(int) to get id 2.
 */
using System.Collections.Generic;

namespace Proracuni.NSCertifikat
{
    public class SlozenostZgrade_Collection : Basics.Collection
    {
        static SlozenostZgrade_Collection _instance;

        SlozenostZgrade_Collection ()
        {
            ChildObject = this;
            // The simple-system entry is the only one flagged Default, so GetDefault returns it.
            Add(new SlozenostZgrade(1, "zgrada s jednostavnim tehničkim sustavom", true));
            Add(new SlozenostZgrade(2, "zgrada sa složenim tehničkim sustavom", false));
        }

        /// <summary>
        /// These values mirror the Ids above.
        /// </summary>
        public enum enumSlozenostZgrade
        {
            jednostavni = 1,
            slozeni = 2,
        }

        public static SlozenostZgrade_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SlozenostZgrade_Collection ();
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public override void Dispose ()
        {
            // Dispose empties this object and clears the cached instance, so a later Instance read
            // starts again from both entries.
            this.List.Clear ();
            Instance = null;
        }

        public override void Add()
        {

        }

        public SlozenostZgrade this[int index]
        {
            get
            {
                return base[index] as SlozenostZgrade;
            }
        }

        public SlozenostZgrade Find(int Id)
        {
            foreach (SlozenostZgrade item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }

        public SlozenostZgrade Find (string naziv)
        {
            // Names must match exactly, diacritics included, so text typed with c instead of č
            // finds nothing.
            foreach (SlozenostZgrade item in this)
                if (item.Naziv == naziv)
                    return item;
            return null;
        }

        public SlozenostZgrade GetDefault ()
        {
            // Null if no entry carries the flag, as on an instance emptied by Dispose.
            foreach (SlozenostZgrade item in this)
                if (item.Default)
                    return item;
            return null;
        }
    }
}
