/*
 * Holds a fixed table of 54 records that the private constructor fills once, shared through the
 * lazily built static Instance. Rows are found by base key or column lookups narrowed to the
 * record type, or by linear scans on Id or on the VrsteKotlova, Kotao and GodinaProizvodnje
 * triple. Scans return the first match in insertion order, or null. GetDefault picks the row
 * flagged Default. Dispose clears the list and the static reference, and the next read of Instance
 * rebuilds the full table.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Kolekcija argumenata za ... Izvor: standard.
    /// </summary>
    public class KoefUcinkovitostiKotlaC56_Collection : Collection
    {
        /// <summary>
        /// Null until Instance is first read, and set back to null by Dispose. GetDefault reads it
        /// directly.
        /// </summary>
        static private KoefUcinkovitostiKotlaC56_Collection instance;

        /// <summary>
        /// Kolekcija argumenata za ... iz standarda. 
        /// </summary>
		private KoefUcinkovitostiKotlaC56_Collection()
        {
            ChildObject = this;
            // This row is all zeros and is the only one whose final argument is true. The
            // remaining 53 rows pass false.
            Add(new KoefUcinkovitostiKotlaC56_Record(0, 0, 0, 0, 0, 0, true));
            // Each row keeps the same leading number and the same last three integers as the row
            // added at the same place in KoefUcinkovitostiKotlaC1234_Collection. Editing one table
            // alone breaks that match.
            Add(new KoefUcinkovitostiKotlaC56_Record(1, 12.5, -0.28, 3, 2, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(2, 12.5, -0.28, 3, 2, 5, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(3, 12.5, -0.28, 4, 3, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(4, 10.5, -0.28, 4, 3, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(5, 8, -0.28, 4, 3, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(6, 8, -0.27, 5, 8, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(7, 7, -0.3, 5, 8, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(8, 8.5, -0.4, 5, 8, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(9, 9, -0.28, 5, 6, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(10, 7.5, -0.31, 5, 6, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(11, 7.5, -0.31, 5, 6, 6, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(12, 7.5, -0.31, 5, 6, 7, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(13, 8.5, -0.4, 5, 6, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(14, 9, -0.28, 5, 7, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(15, 7.5, -0.31, 5, 7, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(16, 7.5, -0.3, 6, 11, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(17, 6.5, -0.35, 6, 11, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(18, 8, -0.33, 6, 9, 3, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(19, 8, -0.33, 6, 9, 7, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(20, 5, -0.35, 6, 9, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(21, 8, -0.33, 6, 10, 3, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(22, 8, -0.33, 6, 10, 7, false));
            // The third argument is negative in every row except row 0 and the rows numbered 23,
            // 24 and 51 to 54, where it is 0.
            Add(new KoefUcinkovitostiKotlaC56_Record(23, 3, 0, 6, 12, 3, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(24, 3, 0, 6, 12, 8, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(26, 8, -0.33, 7, 4, 3, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(27, 8, -0.33, 7, 4, 7, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(28, 4.8, -0.35, 7, 4, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(29, 4.8, -0.35, 7, 5, 10, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(30, 8, -0.27, 8, 14, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(31, 7, -0.3, 8, 14, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(32, 8.5, -0.4, 8, 14, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(33, 9, -0.28, 8, 16, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(34, 7.5, -0.31, 8, 16, 6, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(35, 7.5, -0.31, 8, 16, 7, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(36, 8.5, -0.4, 8, 16, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(37, 9, -0.28, 8, 17, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(38, 7.5, -0.31, 8, 17, 6, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(39, 7.5, -0.31, 8, 17, 7, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(40, 8.5, -0.4, 8, 17, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(41, 9, -0.28, 8, 19, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(42, 7.5, -0.31, 8, 19, 6, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(43, 7.5, -0.31, 8, 19, 7, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(44, 8.5, -0.4, 8, 19, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(45, 8, -0.27, 8, 18, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(46, 7, -0.3, 8, 18, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(47, 8.5, -0.4, 8, 18, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(48, 8, -0.27, 8, 20, 2, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(49, 7, -0.3, 8, 20, 4, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(50, 8.5, -0.4, 8, 20, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(51, 3, 0, 6, 21, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(52, 2.4, 0, 6, 22, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(53, 3, 0, 7, 23, 9, false));
            Add(new KoefUcinkovitostiKotlaC56_Record(54, 2.4, 0, 7, 24, 9, false));       
        }
        
        /// <summary>
        /// Statički objekt neobrađenih argumenata za ... iz standarda.
        /// </summary>
        static public KoefUcinkovitostiKotlaC56_Collection Instance
        {
            get
            {
                // Builds the table on first access. Later reads get the same object until Dispose
                // clears the field.
                if(instance == null)
                {
                    instance = new KoefUcinkovitostiKotlaC56_Collection();
                }
                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Briše objekt (posebno miče dinamičke argumente).
        /// </summary>
		public override void Dispose()
        {
            List.Clear();
            // Goes through the private setter. An object fetched earlier stays cleared and empty,
            // while Instance builds a new one on its next read.
            Instance = null;
        }

        /// <summary>
        /// Ne radi ništa; zapisi se dodaju u konstruktoru.
        /// </summary>
		public override void Add()
        {
        }

        /// <summary>
        /// Indeksira kolekciju.
        /// </summary>
		public new KoefUcinkovitostiKotlaC56_Record this[int index]
        {
            // The as cast gives null for an entry of another type instead of throwing.
            get { return base[index] as KoefUcinkovitostiKotlaC56_Record; }
        }

        /// <summary>
        /// Traži argument po primarnom ključu.
        /// </summary>
		public new KoefUcinkovitostiKotlaC56_Record Find(object PrimaryKeyValue)
        {
            // The base class does the search by key. The as cast turns a found object of another
            // type into null.
            return base.Find(PrimaryKeyValue) as KoefUcinkovitostiKotlaC56_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolone.
        /// </summary>
		public new KoefUcinkovitostiKotlaC56_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KoefUcinkovitostiKotlaC56_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolona.
        /// </summary>
		public new KoefUcinkovitostiKotlaC56_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            // The name and value arrays pass to the base lookup unchanged.
            return base.Find(ColumnNames, ColumnValues) as KoefUcinkovitostiKotlaC56_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti csp_Id.
        /// </summary>
		public KoefUcinkovitostiKotlaC56_Record Find(int Id)
        {
            // An int argument picks this overload over Find(object), because int is the exact
            // match. A key typed as object uses the base lookup instead.
            foreach (KoefUcinkovitostiKotlaC56_Record popKotTabRecord in this)
            {
                if (popKotTabRecord.Id == Id)
                {
                    return popKotTabRecord;
                }
            }
            return null;
        }

        /// <summary>
        /// Traži argument po postavljenim vrijednostima polja.
        /// </summary>
		public KoefUcinkovitostiKotlaC56_Record Find(int vrsteKotlova, int kotao, int godinaProizvodnje)
        {
            foreach (KoefUcinkovitostiKotlaC56_Record popKotTabRecord in this)
            {
                // All three fields must match. For example, Find(8, 20, 4) returns the first row
                // with VrsteKotlova 8, Kotao 20 and GodinaProizvodnje 4, or null if none has all
                // three.
                if (popKotTabRecord.VrsteKotlova == vrsteKotlova && popKotTabRecord.Kotao == kotao && popKotTabRecord.GodinaProizvodnje == godinaProizvodnje)
                {
                    return popKotTabRecord;
                }
            }
            return null;
        }

        /// <summary>
        /// Vraća default vrijednost.
        /// </summary>
		public KoefUcinkovitostiKotlaC56_Record GetDefault()
        {
            KoefUcinkovitostiKotlaC56_Record record = null;
            // Iterates the static field rather than this. Both usually name the same object, since
            // only Instance creates one. After Dispose the field is null until Instance is read
            // again, and a foreach over null throws NullReferenceException.
            foreach (KoefUcinkovitostiKotlaC56_Record popKotTabRecord in instance)
            {
                if (popKotTabRecord.Default)
                {
                    record = popKotTabRecord;
                    break;
                }
            }
            // Null when no row has Default set. The break stops at the first match.
            return record;
        }
    }
}
