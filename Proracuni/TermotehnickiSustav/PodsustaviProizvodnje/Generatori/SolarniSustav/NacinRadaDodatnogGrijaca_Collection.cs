/*
 * Keeps a single, lazily created list of three heater modes with coefficients 1, 0.7 and 0.3,
 * looked up by Id, by exact name or by the Default flag. Dispose clears the list and drops the
 * instance, so the next read of Instance rebuilds it.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class NacinRadaDodatnogGrijaca_Collection : Collection
    {
        static NacinRadaDodatnogGrijaca_Collection _instance;

        private NacinRadaDodatnogGrijaca_Collection()
        {
            ChildObject = this;
            // Mode 1 is the only Default entry. Ids 1 to 3 sit at indexes 0 to 2, so this[0] and
            // Find(1) return the same mode.
            Add(new NacinRadaDodatnogGrijaca(1, "Dodatni grijač je stalno uključen", 1, true));
            Add(new NacinRadaDodatnogGrijaca(2, "Dodatni grijač je uključen noću", 0.7f));
            Add(new NacinRadaDodatnogGrijaca(3, "Dodatni grijač se uključuje u slučaju nužde", 0.3f));
        }

        public static NacinRadaDodatnogGrijaca_Collection Instance
        {
            get
            {
                if (_instance == null) _instance = new NacinRadaDodatnogGrijaca_Collection();
                return _instance;
            }
            private set => _instance = value;
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        /// <summary>
        /// This parameterless Add override does nothing. The entries come from the private
        /// constructor.
        /// </summary>
        public override void Add()
        {
        }
        public NacinRadaDodatnogGrijaca this[int index] => base[index] as NacinRadaDodatnogGrijaca;
        /// <summary>
        /// Scans the list in order and returns the first entry with that Id, or null when none
        /// matches, as Find(4) does.
        /// </summary>
        public NacinRadaDodatnogGrijaca Find(int Id)
        {
            foreach (NacinRadaDodatnogGrijaca c in this)
            {
                if (c.Id == Id) return c;
            }
            return null;
        }
        public NacinRadaDodatnogGrijaca Find(string Naziv)
        {
            foreach (NacinRadaDodatnogGrijaca c in this)
            {
                if (c.Naziv == Naziv) return c;
            }
            return null;
        }
        public NacinRadaDodatnogGrijaca GetDefault()
        {
            foreach (NacinRadaDodatnogGrijaca c in this)
            {
                if (c.Default) return c;
            }
            return null;
        }
    }
}
