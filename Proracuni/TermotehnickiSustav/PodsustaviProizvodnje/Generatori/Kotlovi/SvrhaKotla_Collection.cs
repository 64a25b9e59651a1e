/*
 * Keeps a fixed table of boiler purposes, built in code rather than loaded from the database. Each
 * record carries three purpose flags and a default flag. The collection is one shared instance
 * created lazily: the first read of Instance adds the five rows, and Find and GetDefault scan them
 * in insertion order. Dispose empties the list and drops the instance, so the next read rebuilds
 * the same rows.
 */
using Basics;
using EnumsPodsProiz = TermotehnickiSustav.PodsustaviProizvodnje.EnumsPodsProiz;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// What a boiler serves: space heating, hot water, or both (ids of EnumsPodsProiz.SvrhaKotla).
    /// </summary>
    public class SvrhaKotla_Record : Logika
    {
        /// <summary>
        /// Id takes the integer value of an EnumsPodsProiz.SvrhaKotla member, so Find matches on
        /// that enum's numbering. In every row built below at most one of the three flags is true,
        /// and both not-set rows have all three false.
        /// </summary>
        public SvrhaKotla_Record(int id, string naziv, bool chkGrijanje, bool chkPripremaPTV, bool chkKombinacijaGrijanjePTV, bool _default = false)
        {
            Id = id;
            Naziv = naziv;
            ChkGrijanje = chkGrijanje;
            ChkPripremaPTV = chkPripremaPTV;
            ChkKombinacijaGrijanjePTV = chkKombinacijaGrijanjePTV;
            Default = _default;
        }

        public override string ObjectName { get { return "Svrha kotla"; } }
        public int Id { get; private set; }
        public string Naziv { get; private set; }
        public bool ChkGrijanje { get; private set; }
        public bool ChkPripremaPTV { get; private set; }
        public bool ChkKombinacijaGrijanjePTV { get; private set; }
        public bool Default { get; private set; }
    }

    /// <summary>
    /// Fixed table of boiler purposes, one row per EnumsPodsProiz.SvrhaKotla value.
    /// </summary>
    public class SvrhaKotla_Collection : Collection
    {
        private static SvrhaKotla_Collection instance;

        private SvrhaKotla_Collection()
        {
            ChildObject = this;
            Add(new SvrhaKotla_Record((int)EnumsPodsProiz.SvrhaKotla.NijeZadano, "Nije zadano", false, false, false));
            Add(new SvrhaKotla_Record((int)EnumsPodsProiz.SvrhaKotla.NijePrimjenjivo, "Nije primjenjivo", false, false, false));
            // Only this row passes true for the default flag, so GetDefault returns the space
            // heating row for as long as the table is unchanged.
            Add(new SvrhaKotla_Record((int)EnumsPodsProiz.SvrhaKotla.Grijanje, "Grijanje prostora", true, false, false, true));
            Add(new SvrhaKotla_Record((int)EnumsPodsProiz.SvrhaKotla.PripremaPTV, "Priprema PTV", false, true, false));
            Add(new SvrhaKotla_Record((int)EnumsPodsProiz.SvrhaKotla.KombinacijaGrijanjaPripremaPTV, "Grijanje prostora i priprema PTV", false, false, true));
        }

        public static SvrhaKotla_Collection Instance
        {
            get
            {
                // The constructor runs only here, on the first read or after Dispose has cleared
                // the field. Every later read returns the same object with the same five rows.
                if (instance == null)
                    instance = new SvrhaKotla_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        public new SvrhaKotla_Record this[int index]
        {
            get { return base[index] as SvrhaKotla_Record; }
        }

        public SvrhaKotla_Record Find(int Id)
        {
            foreach (SvrhaKotla_Record r in this)
                if (r.Id == Id)
                    return r;
            return null;
        }

        public SvrhaKotla_Record GetDefault()
        {
            foreach (SvrhaKotla_Record r in this)
                if (r.Default)
                    return r;
            return null;
        }
    }
}
