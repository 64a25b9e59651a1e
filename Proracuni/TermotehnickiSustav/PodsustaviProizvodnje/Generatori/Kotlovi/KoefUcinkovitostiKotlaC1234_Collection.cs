/*
 * Keeps a fixed table of 54 records that the private constructor builds once, reached only through
 * the lazily created static Instance. Lookups either go to the base Collection by key or column
 * and narrow the result to the record type, or scan the list for a matching Id, or scan for a
 * matching VrsteKotlova, Kotao and GodinaProizvodnje triple. Every scan returns the first hit in
 * insertion order, or null. GetDefault returns the row flagged Default. Dispose clears the list
 * and the static reference, so the next read of Instance builds a fresh table with all rows.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Kolekcija argumenata za ... Izvor: standard.
    /// </summary>
    public class KoefUcinkovitostiKotlaC1234_Collection : Collection
    {
        /// <summary>
        /// Stays null until Instance is first read, and Dispose resets it to null. GetDefault reads
        /// this field rather than this.
        /// </summary>
        static private KoefUcinkovitostiKotlaC1234_Collection instance;

        /// <summary>
        /// Kolekcija argumenata za ... iz standarda. 
        /// </summary>
		private KoefUcinkovitostiKotlaC1234_Collection()
        {
            ChildObject = this;
            // Only this first row passes true as its final argument, and all of its numbers are
            // zero. Every other row passes false.
            Add(new KoefUcinkovitostiKotlaC1234_Record(0, 0, 0, 0, 0, 0, 0, 0, true));
            // Each row here has the same leading number and the same last three integers as the
            // row added in the same position in KoefUcinkovitostiKotlaC56_Collection. Changing or
            // reordering a row here without the matching row there breaks that parallel.
            Add(new KoefUcinkovitostiKotlaC1234_Record(1, 77, 2, 71, 3, 3, 2, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(2, 79, 2, 74, 3, 3, 2, 5, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(3, 78, 2, 72, 3, 4, 3, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(4, 80, 2, 75, 3, 4, 3, 4, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(5, 81, 2, 77, 3, 4, 3, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(6, 79.5, 2, 76, 3, 5, 8, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(7, 82.5, 2, 78, 3, 5, 8, 4, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(8, 85, 2, 81.5, 3, 5, 8, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(9, 80, 2, 75, 3, 5, 6, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(10, 82, 2, 77.5, 3, 5, 6, 6, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(11, 82, 2, 77.5, 3, 5, 6, 4, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(12, 84, 2, 80, 3, 5, 6, 7, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(13, 85, 2, 81.5, 3, 5, 6, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(14, 82.5, 2, 78, 3, 5, 7, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(15, 84, 2, 80, 3, 5, 7, 4, false));
            // The second and fourth arguments follow groups. They are 2 and 3 in rows 1 to 15 and
            // 30 to 50, both 1.5 in rows 16 to 22 and 51 to 52, both 0 in rows 23 to 24, and both
            // 1 in rows 26 to 29 and 53 to 54.
            Add(new KoefUcinkovitostiKotlaC1234_Record(16, 85.5, 1.5, 86, 1.5, 6, 11, 4, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(17, 88.5, 1.5, 89, 1.5, 6, 11, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(18, 84, 1.5, 82, 1.5, 6, 9, 3, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(19, 86, 1.5, 86, 1.5, 6, 9, 7, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(20, 88.5, 1.5, 89, 1.5, 6, 9, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(21, 86, 1.5, 85, 1.5, 6, 10, 3, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(22, 86, 1.5, 85, 1.5, 6, 10, 7, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(23, 86, 0, 84, 0, 6, 12, 3, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(24, 88, 0, 84, 0, 6, 12, 8, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(26, 89, 1, 95, 1, 7, 4, 3, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(27, 91, 1, 97.5, 1, 7, 4, 7, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(28, 92, 1, 98, 1, 7, 4, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(29, 94, 1, 103, 1, 7, 5, 10, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(30, 78, 2, 72, 3, 8, 14, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(31, 80, 2, 75, 3, 8, 14, 4, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(32, 81, 2, 77, 3, 8, 14, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(33, 80, 2, 75, 3, 8, 16, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(34, 82, 2, 77.5, 3, 8, 16, 6, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(35, 84, 2, 80, 3, 8, 16, 7, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(36, 85, 2, 81.5, 3, 8, 16, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(37, 80, 2, 75, 3, 8, 17, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(38, 82, 2, 77.5, 3, 8, 17, 6, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(39, 84, 2, 80, 3, 8, 17, 7, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(40, 85, 2, 81.5, 3, 8, 17, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(41, 80, 2, 75, 3, 8, 19, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(42, 82, 2, 77.5, 3, 8, 19, 6, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(43, 84, 2, 80, 3, 8, 19, 7, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(44, 85, 2, 81.5, 3, 8, 19, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(45, 78, 2, 72, 3, 8, 18, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(46, 80, 2, 75, 3, 8, 18, 4, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(47, 81, 2, 77, 3, 8, 18, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(48, 78, 2, 72, 3, 8, 20, 2, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(49, 80, 2, 75, 3, 8, 20, 4, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(50, 81, 2, 77, 3, 8, 20, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(51, 88.5, 1.5, 89, 1.5, 6, 21, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(52, 88.5, 1.5, 89, 1.5, 6, 22, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(53, 92, 1, 98, 1, 7, 23, 9, false));
            Add(new KoefUcinkovitostiKotlaC1234_Record(54, 92, 1, 98, 1, 7, 24, 9, false));      
        }
        
        /// <summary>
        /// Statički objekt neobrađenih argumenata za ... iz standarda.
        /// </summary>
        static public KoefUcinkovitostiKotlaC1234_Collection Instance
        {
            get
            {
                // The table is built on the first read. Later reads return that same object until
                // Dispose clears the field.
                if(instance == null)
                {
                    instance = new KoefUcinkovitostiKotlaC1234_Collection();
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
            // Uses the private setter. Callers that kept the old reference now hold an empty
            // collection, while Instance rebuilds a full one on its next read.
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
		public new KoefUcinkovitostiKotlaC1234_Record this[int index]
        {
            // The as cast yields null for an entry of another type rather than throwing.
            get { return base[index] as KoefUcinkovitostiKotlaC1234_Record; }
        }

        /// <summary>
        /// Traži argument po primarnom ključu.
        /// </summary>
		public new KoefUcinkovitostiKotlaC1234_Record Find(object PrimaryKeyValue)
        {
            // The base class does the key lookup. The as cast turns a found object of another type
            // into null.
            return base.Find(PrimaryKeyValue) as KoefUcinkovitostiKotlaC1234_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolone.
        /// </summary>
		public new KoefUcinkovitostiKotlaC1234_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KoefUcinkovitostiKotlaC1234_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolona.
        /// </summary>
		public new KoefUcinkovitostiKotlaC1234_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            // Both arrays go to the base lookup unchanged, so pairing names with values by
            // position is left to it.
            return base.Find(ColumnNames, ColumnValues) as KoefUcinkovitostiKotlaC1234_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti csp_Id.
        /// </summary>
		public KoefUcinkovitostiKotlaC1234_Record Find(int Id)
        {
            // An int argument binds here rather than to Find(object), because int is the exact
            // match. A key typed as object reaches the base lookup instead.
            foreach (KoefUcinkovitostiKotlaC1234_Record popKotTabRecord in this)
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
		public KoefUcinkovitostiKotlaC1234_Record Find(int vrsteKotlova, int kotao, int godinaProizvodnje)
        {
            foreach (KoefUcinkovitostiKotlaC1234_Record popKotTabRecord in this)
            {
                // All three fields must match. For example, Find(5, 6, 4) returns the first row
                // with VrsteKotlova 5, Kotao 6 and GodinaProizvodnje 4, or null if none has all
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
		public KoefUcinkovitostiKotlaC1234_Record GetDefault()
        {
            KoefUcinkovitostiKotlaC1234_Record record = null;
            // This walks the static field, not this. The two normally refer to the same object,
            // because only Instance creates one. After Dispose the field is null until Instance is
            // read again, and a foreach over null throws NullReferenceException.
            foreach (KoefUcinkovitostiKotlaC1234_Record popKotTabRecord in instance)
            {
                if (popKotTabRecord.Default)
                {
                    record = popKotTabRecord;
                    break;
                }
            }
            // Null when no row has Default set. The break keeps the first match.
            return record;
        }
    }
}
