/*
 * Keeps a single, lazily created list of three purpose options whose Ids come from the nested
 * Namjena enum, with lookup by Id, by exact name or by the Default flag. Dispose clears the list
 * and drops the instance, so a later read of Instance rebuilds it.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class NamjenaSolarnogSustava_Collection : Collection
    {
        static NamjenaSolarnogSustava_Collection _instance;

        /// <summary>
        /// The enum values start at 1 and are cast to int to become Ids. So
        /// Find((int)Namjena.Grijanje) returns the third entry, while this[0] holds the entry with
        /// Id 1.
        /// </summary>
        public enum Namjena
        {
            PTV = 1,
            PTViGrijanje = 2,
            Grijanje = 3,
        }

        private NamjenaSolarnogSustava_Collection()
        {
            ChildObject = this;
            // PTV is the only entry flagged Default.
            Add(new NamjenaSolarnogSustava((int)Namjena.PTV, "Samo za pripremu PTV", true));
            Add(new NamjenaSolarnogSustava((int)Namjena.PTViGrijanje, "Za pripremu PTV i grijanje prostora"));
            Add(new NamjenaSolarnogSustava((int)Namjena.Grijanje, "Samo grijanje prostora"));
        }

        public static NamjenaSolarnogSustava_Collection Instance
        {
            get
            {
                if (_instance == null) _instance = new NamjenaSolarnogSustava_Collection();
                return _instance;
            }
            private set => _instance = value;
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        public override void Add()
        {
        }
        public NamjenaSolarnogSustava this[int index] => base[index] as NamjenaSolarnogSustava;
        public NamjenaSolarnogSustava Find(int Id)
        {
            foreach (NamjenaSolarnogSustava c in this)
            {
                if (c.Id == Id) return c;
            }
            return null;
        }
        public NamjenaSolarnogSustava Find(string Naziv)
        {
            foreach (NamjenaSolarnogSustava c in this)
            {
                if (c.Naziv == Naziv) return c;
            }
            return null;
        }
        /// <summary>
        /// Returns the first entry with Default set. On a list that Dispose has emptied, reached
        /// through an old reference, it returns null.
        /// </summary>
        public NamjenaSolarnogSustava GetDefault()
        {
            foreach (NamjenaSolarnogSustava c in this)
            {
                if (c.Default) return c;
            }
            return null;
        }
    }
}
