/*
 * Reads every row of the Orijentacije table into one shared collection of Orijentacija objects on
 * the first Instance access. It answers lookups by index, by primary key through the base Find, or
 * by Id with a linear scan. Dispose empties the list and drops the shared instance, so the next
 * Instance access queries the database again.
 */
namespace DataBase.Shared
{
    using Basics;

    /// <summary>
    /// The catalogue of orientations (table Orijentacije), read once and shared.
    /// </summary>
    public class OrijentacijaCollection : Collection
    {
        private static OrijentacijaCollection instance;

        private OrijentacijaCollection()
        {
            base.ChildObject = this;

            System.Data.Common.DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM Orijentacije");

            while (dbDataReader.Read())
            {
                Add(new Orijentacija(dbDataReader));
            }
            dbDataReader.Close();
        }

        public static OrijentacijaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OrijentacijaCollection();
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Clears the items and the shared instance; the next Instance access reads the table again.
        /// </summary>
        public override void Dispose()
        {
            base.List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // Appends a blank Orijentacija made with its parameterless constructor.
            this.Add(new Orijentacija());
        }

        public Orijentacija this[int index]
        {
            get { return base[index] as Orijentacija; }
        }

        public Orijentacija Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Orijentacija;
        }

        /// <summary>
        /// An int argument picks this overload over Find(object). It returns the first item whose
        /// Id matches, or null.
        /// </summary>
        public Orijentacija Find(int Id)
        {
            foreach (Orijentacija item in this)
            {
                if (item.Id == Id) return item;
            }

            return null;
        }
    }
}
