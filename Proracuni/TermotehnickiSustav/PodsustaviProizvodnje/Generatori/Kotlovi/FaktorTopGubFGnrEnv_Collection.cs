/*
 * Keeps a fixed table of 22 records that the private constructor builds once, reached only through
 * the lazily created static Instance. Callers pick a row by Id or by the pair VrsteKotlova and
 * Kotao. Each is a linear scan that returns the first match in insertion order, or null.
 * GetDefault returns the row whose Default flag is set. Dispose empties the list and drops the
 * static reference, so the next read of Instance rebuilds the whole table. The typed indexer and
 * Find members hide the base versions with new, so they apply only when the caller's reference is
 * typed as this class.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Kolekcija argumenata za ... Izvor: standard.
    /// </summary>
    internal class FaktorTopGubFGnrEnv_Collection : Collection
    {
        /// <summary>
        /// Stays null until Instance is first read, and Dispose sets it back to null. GetDefault
        /// scans this field directly.
        /// </summary>
        static private FaktorTopGubFGnrEnv_Collection instance;

        /// <summary>
        /// Kolekcija argumenata za ... iz standarda. 
        /// </summary>
		private FaktorTopGubFGnrEnv_Collection()
        {
            ChildObject = this;
            // Only this first row passes true as its final argument; the other 21 pass false.
            // Because every lookup returns the first match, row order decides which row wins when
            // two rows share a key.
            Add(new FaktorTopGubFGnrEnv_Record(0, 0, 0, 0, true));
            // The last two integers of each row form pairs that also occur in the rows of
            // KoefUcinkovitostiKotlaC1234_Collection and KoefUcinkovitostiKotlaC56_Collection.
            Add(new FaktorTopGubFGnrEnv_Record(1, 0.5, 5, 8, false));
            Add(new FaktorTopGubFGnrEnv_Record(2, 0.5, 6, 11, false));
            Add(new FaktorTopGubFGnrEnv_Record(3, 0.5, 8, 14, false));
            Add(new FaktorTopGubFGnrEnv_Record(4, 0.75, 5, 6, false));
            Add(new FaktorTopGubFGnrEnv_Record(5, 0.75, 5, 7, false));
            Add(new FaktorTopGubFGnrEnv_Record(6, 0.75, 6, 9, false));
            Add(new FaktorTopGubFGnrEnv_Record(7, 0.75, 6, 10, false));
            Add(new FaktorTopGubFGnrEnv_Record(8, 0.75, 8, 16, false));
            Add(new FaktorTopGubFGnrEnv_Record(9, 0.75, 8, 17, false));
            Add(new FaktorTopGubFGnrEnv_Record(10, 0.75, 8, 19, false));
            Add(new FaktorTopGubFGnrEnv_Record(11, 0.5, 8, 18, false));
            Add(new FaktorTopGubFGnrEnv_Record(12, 0.5, 8, 20, false));
            Add(new FaktorTopGubFGnrEnv_Record(13, 0.75, 7, 4, false));
            Add(new FaktorTopGubFGnrEnv_Record(14, 0.75, 7, 5, false));
            Add(new FaktorTopGubFGnrEnv_Record(15, 0.75, 3, 2, false));
            Add(new FaktorTopGubFGnrEnv_Record(16, 0.75, 4, 3, false));
            Add(new FaktorTopGubFGnrEnv_Record(18, 0.75, 6, 12, false));
            Add(new FaktorTopGubFGnrEnv_Record(19, 0.5, 6, 21, false));
            Add(new FaktorTopGubFGnrEnv_Record(20, 0.5, 6, 22, false));
            Add(new FaktorTopGubFGnrEnv_Record(21, 0.75, 7, 23, false));
            Add(new FaktorTopGubFGnrEnv_Record(22, 0.75, 7, 24, false));
        }
        
        /// <summary>
        /// Statički objekt neobrađenih argumenata za ... iz standarda.
        /// </summary>
        static public FaktorTopGubFGnrEnv_Collection Instance
        {
            get
            {
                if(instance == null)
                {
                    instance = new FaktorTopGubFGnrEnv_Collection();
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
            // This goes through the private setter. A reference obtained before the call keeps
            // pointing at the cleared, empty object, while Instance hands out a newly built one.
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
		public new FaktorTopGubFGnrEnv_Record this[int index]
        {
            get { return base[index] as FaktorTopGubFGnrEnv_Record; }
        }

        /// <summary>
        /// Traži argument po primarnom ključu.
        /// </summary>
		public new FaktorTopGubFGnrEnv_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as FaktorTopGubFGnrEnv_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolone.
        /// </summary>
		public new FaktorTopGubFGnrEnv_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as FaktorTopGubFGnrEnv_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolona.
        /// </summary>
		public new FaktorTopGubFGnrEnv_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as FaktorTopGubFGnrEnv_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti csp_Id.
        /// </summary>
		public FaktorTopGubFGnrEnv_Record Find(int Id)
        {
            // An int argument binds to this overload rather than Find(object), because int is the
            // exact match. A key typed as object goes to the base lookup instead.
            foreach (FaktorTopGubFGnrEnv_Record popTabRecord in this)
            {
                if (popTabRecord.Id == Id)
                {
                    return popTabRecord;
                }
            }
            return null;
        }

        /// <summary>
        /// Traži argument po postavljenim vrijednostima polja.
        /// </summary>
		public FaktorTopGubFGnrEnv_Record Find(int vrsteKotlova, int kotao)
        {
            // Both fields must match. For example, Find(8, 16) returns the first row whose
            // VrsteKotlova is 8 and Kotao is 16, or null if no row has that pair.
            foreach (FaktorTopGubFGnrEnv_Record popTabRecord in this)
            {
                if (popTabRecord.VrsteKotlova == vrsteKotlova && popTabRecord.Kotao == kotao)
                {
                    return popTabRecord;
                }
            }
            return null;
        }

        /// <summary>
        /// Vraća default vrijednost.
        /// </summary>
		public FaktorTopGubFGnrEnv_Record GetDefault()
        {
            FaktorTopGubFGnrEnv_Record record = null;
            // This scans the static field, not this. Since the constructor is private, both
            // normally name the same object. After Dispose the field stays null until Instance is
            // read again, and a foreach over null throws NullReferenceException.
            foreach (FaktorTopGubFGnrEnv_Record popTabRecord in instance)
            {
                if (popTabRecord.Default)
                {
                    record = popTabRecord;
                    break;
                }
            }
            return record;
        }
    }
}
