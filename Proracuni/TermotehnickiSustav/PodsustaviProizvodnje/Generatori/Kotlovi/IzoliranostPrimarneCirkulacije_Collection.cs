using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Kolekcija argumenata za ... Izvor: standard.
    /// </summary>
    public class IzoliranostPrimarneCirkulacije_Collection : Collection
    {
        /// <summary>
        /// Shared table. It stays null until Instance is first read, and becomes null again after
        /// Dispose.
        /// </summary>
        static private IzoliranostPrimarneCirkulacije_Collection instance;

        /// <summary>
        /// Kolekcija argumenata za ... iz standarda. 
        /// </summary>
		private IzoliranostPrimarneCirkulacije_Collection()
        {
            ChildObject = this;
            // Ids come from the post-increment, so the first row gets 0 and the second 1.
            // Reordering these lines swaps the ids that Find(int Id) returns.
            int intRef = 0;
            // The insulated row is the one flagged default, so GetDefault returns it.
            Add(new IzoliranostPrimarneCirkulacije_Record(intRef++, "Cjevovod primarne cirkulacije izoliran", 14, true));
            Add(new IzoliranostPrimarneCirkulacije_Record(intRef++, "Cjevovoda primarne cirkulacije nije izoliran", 40, false));
        }
        
        /// <summary>
        /// Statički objekt neobrađenih argumenata za ... iz standarda.
        /// </summary>
        static public IzoliranostPrimarneCirkulacije_Collection Instance
        {
            get
            {
                if(instance == null)
                {
                    // The table is built on first read. After Dispose, the next read builds a
                    // fresh table.
                    instance = new IzoliranostPrimarneCirkulacije_Collection();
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
            // Rows are cleared before the shared reference is dropped, so a held old object is
            // empty, not stale.
            List.Clear();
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
		public new IzoliranostPrimarneCirkulacije_Record this[int index]
        {
            // Indexes by position, not by Id. The two agree here only because the ids are 0 and 1
            // in insertion order.
            get { return base[index] as IzoliranostPrimarneCirkulacije_Record; }
        }

        /// <summary>
        /// Traži argument po primarnom ključu.
        /// </summary>
		public new IzoliranostPrimarneCirkulacije_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as IzoliranostPrimarneCirkulacije_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolone.
        /// </summary>
		public new IzoliranostPrimarneCirkulacije_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as IzoliranostPrimarneCirkulacije_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti kolona.
        /// </summary>
		public new IzoliranostPrimarneCirkulacije_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as IzoliranostPrimarneCirkulacije_Record;
        }

        /// <summary>
        /// Traži argument po postavljenoj vrijednosti csp_Id.
        /// </summary>
		public IzoliranostPrimarneCirkulacije_Record Find(int Id)
        {
            // Returns the row with this Id, or null for any value other than 0 or 1.
            foreach (IzoliranostPrimarneCirkulacije_Record popIzoPriCirRecord in this)
            {
                if (popIzoPriCirRecord.Id == Id)
                {
                    return popIzoPriCirRecord;
                }
            }
            return null;
        }

        /// <summary>
        /// Vraća default vrijednost.
        /// </summary>
		public IzoliranostPrimarneCirkulacije_Record GetDefault()
        {
            IzoliranostPrimarneCirkulacije_Record record = null;
            // Reads the shared instance, not this object. The first row flagged Default wins, and
            // the result is null if none is.
            foreach (IzoliranostPrimarneCirkulacije_Record popIzoPriCirRecord in instance)
            {
                if (popIzoPriCirRecord.Default)
                {
                    record = popIzoPriCirRecord;
                    break;
                }
            }
            return record;
        }
    }
}
