/*
 * Keeps three fixed VrstaKrugaKondenzatora_Record rows in a lazily created singleton on top of
 * Basics.Collection. Each row carries a record taken from
 * PomocneKolekcije.VrstaKondenzatora_Collection, so building this table also builds that one if it
 * does not exist yet. Rows are read back by Id, by exact circuit-type text, or by looking for the
 * default row that belongs to a given condenser record.
 */
using Proracuni;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;


namespace Proracuni.TermotehnickiSustav.GViK
{
    public class VrstaKrugaKondenzatora_Collection : Basics.Collection
    {
        static VrstaKrugaKondenzatora_Collection _instance;

        private VrstaKrugaKondenzatora_Collection()
        {
            ChildObject = this;
            // Rows 1 and 2 get whatever Find(1) returns and row 3 gets whatever Find(2) returns.
            // If either lookup finds nothing, the row stores null. These lookups run only when
            // this table is built, so later changes to the other collection do not reach rows
            // already created.
            Add(new VrstaKrugaKondenzatora_Record(1, "Zatvoreni krug", PomocneKolekcije.VrstaKondenzatora_Collection.Instance.Find(1), true));
            Add(new VrstaKrugaKondenzatora_Record(2, "Otvoreni krug", PomocneKolekcije.VrstaKondenzatora_Collection.Instance.Find(1), false));
            Add(new VrstaKrugaKondenzatora_Record(3, "Nema vrijednosti", PomocneKolekcije.VrstaKondenzatora_Collection.Instance.Find(2), true));
        }

        public static VrstaKrugaKondenzatora_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new VrstaKrugaKondenzatora_Collection();
                return _instance;

            }

            private set { _instance = value; }
        }

        /// <summary>
        /// Clears the rows and resets the singleton, so the next read repeats the lookups into
        /// VrstaKondenzatora_Collection.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {

        }

        public new VrstaKrugaKondenzatora_Record this[int index]
        {
            get
            {
                return (VrstaKrugaKondenzatora_Record)base[index];
            }
        }

        public VrstaKrugaKondenzatora_Record Find(int Id)
        {
            foreach (VrstaKrugaKondenzatora_Record item in this)
            {
                if (item.Id == Id)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// The comparison is exact and case-sensitive against VrstaKruga. Returns null when nothing
        /// matches.
        /// </summary>
        public VrstaKrugaKondenzatora_Record Find(string tempVrstaKruga)
        {
            foreach (VrstaKrugaKondenzatora_Record item in this)
            {
                if (item.VrstaKruga == tempVrstaKruga)
                    return item;
            }
            return null;
        }


        /// <summary>
        /// Needs both conditions: the row's VrstaKondenzatora must equal the argument under == and
        /// the row must have Default set. Because two rows share the record from Find(1), the first
        /// matching default in insertion order wins. Returns null if none matches.
        /// </summary>
        public VrstaKrugaKondenzatora_Record GetDefault(PomocneKolekcije.VrstaKondenzatora_Record vrstaKondenzatora)
        {
            foreach (VrstaKrugaKondenzatora_Record item in this)
            {
                if (item.VrstaKondenzatora == vrstaKondenzatora && item.Default)
                    return item;
            }
            return null;
        }

        public enum VrstaKruga
        {
            Zatvoreni = 1,
            Otvoreni = 2,
            NemaVrijednosti = 3
        }
    }
}
