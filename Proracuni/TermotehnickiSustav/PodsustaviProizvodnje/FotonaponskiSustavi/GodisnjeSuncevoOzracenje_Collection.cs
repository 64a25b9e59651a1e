/*
 * Holds a lazily created singleton of two built-in GodisnjeSuncevoOzracenje entries, which are
 * constructed in code rather than read from the database. SetupCollection creates each entry, runs
 * the matching setup call on its FaktorFTilt_Collection and adds it; lookups then go by Id, by
 * Naziv or by the Default flag. Dispose clears the list and drops the instance, so the next access
 * builds fresh objects.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class GodisnjeSuncevoOzracenje_Collection : Collection
    {
        private static GodisnjeSuncevoOzracenje_Collection _instance;
        private GodisnjeSuncevoOzracenje_Collection()
        {
            ChildObject = this;
            SetupCollection();
        }

        public static GodisnjeSuncevoOzracenje_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GodisnjeSuncevoOzracenje_Collection();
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

        public GodisnjeSuncevoOzracenje this[int index]
        {
            get
            {
                return base[index] as GodisnjeSuncevoOzracenje;
            }
        }

        /// <summary>
        /// Returns the first entry with the given Id, or null; after setup only Ids 1 and 2 exist.
        /// </summary>
        public GodisnjeSuncevoOzracenje Find(int Id)
        {
            foreach (GodisnjeSuncevoOzracenje clan in this)
            {
                if (clan.Id == Id)
                {
                    return clan;
                }
            }
            return null;
        }

        public GodisnjeSuncevoOzracenje Find(string Naziv)
        {
            foreach (GodisnjeSuncevoOzracenje clan in this)
            {
                if (clan.Naziv == Naziv)
                {
                    return clan;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry in insertion order whose Default is true, or null if no entry is
        /// flagged.
        /// </summary>
        public GodisnjeSuncevoOzracenje GetDefault()
        {
            foreach (GodisnjeSuncevoOzracenje clan in this)
            {
                if (clan.Default == true)
                {
                    return clan;
                }
            }
            return null;
        }

        /// <summary>
        /// Each entry's FaktorFTilt_Collection is set up before Add, so an entry is complete by the
        /// time it is in the list.
        /// </summary>
        private void SetupCollection()
        {
            GodisnjeSuncevoOzracenje kontinentalnaHrvatska =
                new GodisnjeSuncevoOzracenje(1,
                "Kontinentalna Hrvatska",
                1253,
                true);
            kontinentalnaHrvatska.FaktorFTilt_Collection.SetupAsKontinentalna();
            Add(kontinentalnaHrvatska);

            GodisnjeSuncevoOzracenje primorskaHrvatska =
                new GodisnjeSuncevoOzracenje(2,
                "Primorska Hrvatska",
                1542,
                false);
            primorskaHrvatska.FaktorFTilt_Collection.SetupAsPrimorska();
            Add(primorskaHrvatska);
        }

        /// <summary>
        /// Looks the entry up by the exact Naziv passed in SetupCollection; if either string
        /// changes without the other, this returns null.
        /// </summary>
        public GodisnjeSuncevoOzracenje getKontinentalna()
        {
            return this.Find("Kontinentalna Hrvatska");
        }

        public GodisnjeSuncevoOzracenje getPrimorska()
        {
            return this.Find("Primorska Hrvatska");
        }
    }
}
