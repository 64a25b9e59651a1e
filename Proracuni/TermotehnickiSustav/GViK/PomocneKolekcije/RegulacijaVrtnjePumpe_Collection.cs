/*
 * Serves a fixed pair of pump speed-control options as a lazily created shared collection, each
 * record holding an Id, a label, a number and a flag. The constructor fills the list once, and
 * Instance builds it on first use. Find and GetDefault look records up, while Dispose clears the
 * list and drops the shared reference so a later read rebuilds it.
 */
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;

namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class RegulacijaVrtnjePumpe_Collection : Basics.Collection
    {
        #region Member

        /// <summary>
        /// Enum values 1 and 2 equal the Ids given to the two records in the constructor, so an
        /// enum value cast to int can be passed to Find(int).
        /// </summary>
        public enum RegulacijaVrtnje
        {
            BezRegulacije = 1,
            SRegulacijomBrzineVrtnje = 2,
        }

        #endregion //Member

        private static RegulacijaVrtnjePumpe_Collection _instance = null;

        private RegulacijaVrtnjePumpe_Collection()
        {
            this.ChildObject = this;

                this.Add(new RegulacijaVrtnjePumpe_Record(1, "Pumpe bez regulacije", 0.03f, true));

                this.Add(new RegulacijaVrtnjePumpe_Record(2, "Pumpe s regulacijom brzine vrtnje", 0.015f, false));
        }

        public static RegulacijaVrtnjePumpe_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RegulacijaVrtnjePumpe_Collection();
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
            this.List.Clear();
            Instance = null;
        }

        #region object members

        public override void Add()
        {
            //Ovo je kolekcija sa core podacima, neće se dodavati u ovisnosti od programa nego se popunjava u konstruktoru
        }

        #endregion //object members

        #region New Member
        public RegulacijaVrtnjePumpe_Record this[int index]
        {
            get
            {
                return base[index] as RegulacijaVrtnjePumpe_Record;
            }
        }

        /// <summary>
        /// Linear scan that returns the first record with a matching Id, or null for any Id other
        /// than 1 or 2.
        /// </summary>
        public RegulacijaVrtnjePumpe_Record Find(int Id)
        {
            foreach (RegulacijaVrtnjePumpe_Record RegulacijaVrtnjePumpe_Record in this)
                if (RegulacijaVrtnjePumpe_Record.Id == Id)
                    return RegulacijaVrtnjePumpe_Record;
            return null;
        }

        /// <summary>
        /// Returns the first record whose Default flag is set, or null if none is.
        /// </summary>
        public RegulacijaVrtnjePumpe_Record GetDefault()
        {
            foreach (RegulacijaVrtnjePumpe_Record op in this)
            {
                if (op.Default)
                {
                    return op;
                }
            }

            return null;
        }
        #endregion //New Member

    }
}
