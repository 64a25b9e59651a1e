/*
 * Holds the three building states (new, existing, and reconstruction of an existing building) as a
 * single instance created on the first Instance read. Callers pick an entry by id, often through
 * the nested enum, by exact name, or by the Default flag, which marks the new building.
 */
using System.Collections.Generic;

namespace Proracuni.NSCertifikat
{
    public class StanjeZgrade_Collection : Basics.Collection
    {
        static StanjeZgrade_Collection _instance;

        StanjeZgrade_Collection ()
        {
            ChildObject = this;
            Add(new StanjeZgrade(1, "Nova zgrada", true));
            Add(new StanjeZgrade(2, "Postojeća zgrada", false));
            Add(new StanjeZgrade(3, "Rekostrukcija postojeće zgrade", false));
        }

        /// <summary>
        /// These values mirror the Ids above, so (int)enumStanjeZgrade.postojeca can be passed to
        /// Find(int). Keep both in step when editing either.
        /// </summary>
        public enum enumStanjeZgrade
        {
            nova = 1,
            postojeca = 2,
            rekonstrukcija = 3,
        }

        public static StanjeZgrade_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new StanjeZgrade_Collection ();
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public override void Dispose ()
        {
            // The list is cleared before the instance is dropped, so the next Instance call
            // rebuilds all three entries.
            this.List.Clear ();
            Instance = null;
        }

        public override void Add()
        {

        }

        public StanjeZgrade this[int index]
        {
            get
            {
                // The as cast returns null instead of throwing when the stored item is not a
                // StanjeZgrade.
                return base[index] as StanjeZgrade;
            }
        }

        public StanjeZgrade Find(int Id)
        {
            foreach (StanjeZgrade item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }

        public StanjeZgrade Find (string naziv)
        {
            // Exact ordinal comparison, so "Postojeca zgrada" written without ć returns null.
            foreach (StanjeZgrade item in this)
                if (item.Naziv == naziv)
                    return item;
            return null;
        }

        public StanjeZgrade GetDefault ()
        {
            // The first Default entry wins, and with only Nova zgrada flagged, a new building is
            // the default state.
            foreach (StanjeZgrade item in this)
                if (item.Default)
                    return item;
            return null;
        }
    }
}
