/*
 * Builds a fixed in-memory table of twenty-four weighting-factor records, with twelve monthly rows
 * for each of two regions, and serves it as a lazily created singleton. Callers reach the table
 * through Instance, which builds it on first use. Lookups scan the records by id, by month and
 * region, or by the default flag, and return null when nothing matches. Dispose empties the list
 * and clears the shared reference, so the next Instance read rebuilds the whole table from the
 * constructor.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    public class TezinskiFaktori_Collection : Basics.Collection
    {
        #region Attributes

        /// <summary>
        /// Shared single instance. It is null until Instance is first read, and null again after
        /// Dispose.
        /// </summary>
        private static TezinskiFaktori_Collection instance;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so the table can only be obtained through Instance. Rows are added
        /// kontinentalna first and then primorska. The scans below stop at the first match, so this
        /// order decides which record wins when several qualify.
        /// </summary>
        private TezinskiFaktori_Collection()
        {
            this.ChildObject = this;
            // These local region codes must stay equal to the Regija enum values, because
            // DohvatiFaktorZaMjesecRegiju compares each stored code with the int a caller passes.
            int kontinentalna = 0;
            int primorska = 1;

            // Only two rows carry the true flag, the first row of each region, and this one is
            // added earlier.
            this.Add(new TezinskiFaktori_Record(1, 0, .264, .085, kontinentalna, true));
            this.Add(new TezinskiFaktori_Record(2, 1, .221, .077, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(3, 2, .157, .085, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(4, 3, 0, .082, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(5, 4, 0, .085, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(6, 5, 0, .082, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(7, 6, 0, .085, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(8, 7, 0, .085, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(9, 8, 0, .082, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(10, 9, 0, .085, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(11, 10, .133, .082, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(12, 11, .225, .085, kontinentalna, false));
            this.Add(new TezinskiFaktori_Record(1, 0, .226, .085, primorska, true));
            this.Add(new TezinskiFaktori_Record(2, 1, .248, .077, primorska, false));
            this.Add(new TezinskiFaktori_Record(3, 2, .189, .085, primorska, false));
            this.Add(new TezinskiFaktori_Record(4, 3, 0, .082, primorska, false));
            this.Add(new TezinskiFaktori_Record(5, 4, 0, .085, primorska, false));
            this.Add(new TezinskiFaktori_Record(6, 5, 0, .082, primorska, false));
            this.Add(new TezinskiFaktori_Record(7, 6, 0, .085, primorska, false));
            this.Add(new TezinskiFaktori_Record(8, 7, 0, .085, primorska, false));
            this.Add(new TezinskiFaktori_Record(9, 8, 0, .082, primorska, false));
            this.Add(new TezinskiFaktori_Record(10, 9, 0, .085, primorska, false));
            this.Add(new TezinskiFaktori_Record(11, 10, .154, .082, primorska, false));
            this.Add(new TezinskiFaktori_Record(12, 11, .182, .085, primorska, false));
        }

        #endregion

        #region Properties

        public static TezinskiFaktori_Collection Instance
        {
            get
            {
                // The table is built on the first read, so all constructor rows exist before any
                // lookup runs.
                if (instance == null)
                    instance = new TezinskiFaktori_Collection();

                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        #region Dispose method

        /// <summary>
        /// The old object is left empty, while a later Instance read creates a fresh, fully
        /// populated table.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        #endregion

        #region Other methods

        public override void Add()
        {
        }

        public TezinskiFaktori_Record this[int index]
        {
            get { return base[index] as TezinskiFaktori_Record; }
        }

        public TezinskiFaktori_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as TezinskiFaktori_Record; }

        public TezinskiFaktori_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TezinskiFaktori_Record;
        }

        public TezinskiFaktori_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TezinskiFaktori_Record;
        }

        /// <summary>
        /// Linear scan in enumeration order that returns the first record with a matching Id, or
        /// null when none matches.
        /// </summary>
        public TezinskiFaktori_Record Find(int Id)
        {
            foreach (TezinskiFaktori_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Iterates the static instance field, which is the object Instance returns because the
        /// constructor is private. It returns the first record whose Default flag is set. With the
        /// rows as built, that is the kontinentalna row added first.
        /// </summary>
        public TezinskiFaktori_Record GetDefault()
        {
            TezinskiFaktori_Record record = null;

            foreach (TezinskiFaktori_Record tezinski_f in instance)
                if (tezinski_f.Default)
                {
                    record = tezinski_f;
                    break;
                }

            return record;
        }

        /// <summary>
        /// Both month and region must match. For example, passing (int)Regija.Primorska matches
        /// only rows stored with code 1, and a month value that no row holds, such as 13, gives
        /// null.
        /// </summary>
        public TezinskiFaktori_Record DohvatiFaktorZaMjesecRegiju(int mjesec, int regija)
        {
            TezinskiFaktori_Record record = null;

            foreach (TezinskiFaktori_Record tezinski_f in instance)
                if (tezinski_f.Mjesec == mjesec && tezinski_f.Regija == regija)
                {
                    record = tezinski_f;
                    break;
                }

            return record;
        }

        #endregion

        #region Enums

        /// <summary>
        /// Names the two region codes used in the constructor. Cast to int when calling
        /// DohvatiFaktorZaMjesecRegiju.
        /// </summary>
        public enum Regija : int
        {
            Kontinentalna = 0,
            Primorska = 1,
        }

        #endregion
    }
}
