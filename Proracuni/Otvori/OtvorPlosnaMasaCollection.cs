/*
 * Keeps a single shared, lazily loaded list of OtvorPlosnaMasa objects. The first read of Instance
 * creates the collection and wraps every row of OtvoriPlosneMase through the reader constructor.
 * Dispose empties the list and drops the instance, so the next access reloads everything from the
 * database. The typed indexer and the Find overloads cast the base results to OtvorPlosnaMasa.
 */
using Basics;
using System.Data.Common;

namespace Proracuni.Otvori
{
    public class OtvorPlosnaMasaCollection : Collection
    {
        private OtvorPlosnaMasaCollection()
        {
            ChildObject = this;
        }

        private static OtvorPlosnaMasaCollection instance;
        public static OtvorPlosnaMasaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OtvorPlosnaMasaCollection();

                    // Each row goes through the DbDataReader constructor, so the current
                    // application state decides whether LoadData or InitializeObject fills it.
                    DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM OtvoriPlosneMase");
                    while (dr.Read())
                    {
                        OtvorPlosnaMasa allItems = new OtvorPlosnaMasa(dr);
                        instance.Add(allItems);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }
        /// <summary>
        /// The list is cleared before the instance is set to null, so the next Instance read builds
        /// a fresh collection from a new query.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }
        public override void Add()
        {
            // The new object adds itself to the collection in its constructor.
            new OtvorPlosnaMasa();
        }
        /// <summary>
        /// The as-cast yields null when the stored element is not an OtvorPlosnaMasa.
        /// </summary>
        public new OtvorPlosnaMasa this[int index]
        {
            get { return base[index] as OtvorPlosnaMasa; }
        }

        public new OtvorPlosnaMasa Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as OtvorPlosnaMasa;
        }

        public new OtvorPlosnaMasa Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as OtvorPlosnaMasa;
        }
        public new OtvorPlosnaMasa Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as OtvorPlosnaMasa;
        }
        /// <summary>
        /// Linear scan that returns the first item whose Id matches, or null if none does.
        /// </summary>
        public OtvorPlosnaMasa Find(int Id)
        {
            foreach (OtvorPlosnaMasa item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
