/*
 * Keeps a fixed set of four records, one per flow-rate band named in their labels, each with an
 * Id, a label, a number and a flag, behind a lazily built static Instance. Records are added only
 * in the private constructor, because the parameterless Add override is empty. Lookups go through
 * the typed indexer, Find by Id or GetDefault. Dispose empties the list and nulls the shared
 * field, so the next Instance read refills it.
 */
namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class SnagaZaPogonRotora_Collection : Basics.Collection
    {
        #region Member

        /// <summary>
        /// Members 1 to 4 match the record Ids in the constructor, so an enum value cast to int
        /// selects the same band through Find(int).
        /// </summary>
        public enum SnagaZaPogonRotora
        {
            Manje_od_7500 = 1,
            Od_7500_do_25000 = 2,
            Od_25000_do_65000 = 3,
            Vise_od_65000 = 4,
        }

        #endregion //Member

        private static SnagaZaPogonRotora_Collection _instance = null;

        private SnagaZaPogonRotora_Collection()
        {
            this.ChildObject = this;
                   
            this.Add(new SnagaZaPogonRotora_Record(1, "V,mech,sup < 7500 [m3/h]", 90, true));

            this.Add(new SnagaZaPogonRotora_Record(2, "V,mech,sup 7500 - 25 000 [m3/h]", 180, false));

            this.Add(new SnagaZaPogonRotora_Record(3, "V,mech,sup 25 000 - 65 000 [m3/h]", 370, false));

            this.Add(new SnagaZaPogonRotora_Record(4, "V,mech,sup > 65 000 [m3/h]", 750, false));
        }

        public static SnagaZaPogonRotora_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SnagaZaPogonRotora_Collection();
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
        /// <summary>
        /// The as cast yields null rather than throwing if the stored item is not of this record
        /// type.
        /// </summary>
        public SnagaZaPogonRotora_Record this[int index]
        {
            get
            {
                return base[index] as SnagaZaPogonRotora_Record;
            }
        }

        public SnagaZaPogonRotora_Record Find(int Id)
        {
            foreach (SnagaZaPogonRotora_Record SnagaZaPogonRotora_Record in this)
                if (SnagaZaPogonRotora_Record.Id == Id)
                    return SnagaZaPogonRotora_Record;
            return null;
        }

        public SnagaZaPogonRotora_Record GetDefault()
        {
            foreach (SnagaZaPogonRotora_Record op in this)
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
