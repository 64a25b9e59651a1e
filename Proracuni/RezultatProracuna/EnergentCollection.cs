/*
 * Keeps one shared, lazily built list of every Energent loaded from the Energenti table. The first
 * read of Instance creates the list and fills it row by row through the reader constructor of
 * Energent. Dispose empties the list and clears the static reference, so the next read of Instance
 * queries the database again. Lookups scan the in-memory list rather than the database.
 */
using Basics;
using System.Data.Common;
using DataBase;

namespace Proracuni.RezultatProracuna
{
    public class EnergentCollection : Collection
    {
        private static EnergentCollection instance;

        private EnergentCollection()
        {
            ChildObject = this;
        }

        public static EnergentCollection Instance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new EnergentCollection();

                    // One reader serves every row. Each Energent reads the current row without
                    // advancing it, and the loop's Read moves on to the next row.
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Energenti");
                    while (dr.Read())
                    {
                        Energent instanca = new Energent(dr);                        
                        instance.Add(instanca);                        
                    }

                    dr.Close();
                }

                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            // This goes through the private setter, and the next Instance read rebuilds the list
            // from the database.
            Instance = null;
        }

        private void SubscribeEvents() { }

        private void UnsubscribeEvents() { }

        public override void Add()
        {
            // Constructing the Energent inserts its database row before it is added to the list.
            Add(new Energent());
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        public Energent this[int index]
        {
            get { return base[index] as Energent; }
        }

        /// <summary>
        /// Scans Instance rather than this, so after Dispose it triggers a reload. Returns the
        /// first entry in list order with Standardno equal to 1, or null when none has it.
        /// </summary>
        public Energent GetDefaultEnergent()
        {
            Energent en = null;

            foreach (Energent e in Instance)
            {
                if (e.Standardno == 1)
                {
                    en = e;
                    break;
                }
            }

            return en;
        }

        public Energent Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Energent;
        }
        public Energent Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Energent;
        }
        public Energent Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Energent;
        }
        /// <summary>
        /// A call with an int argument binds to this overload rather than Find(object). It scans
        /// the list linearly and returns null when no Id matches.
        /// </summary>
        public Energent Find(int Id)
        {
            foreach (Energent e in this)
            {
                if (e.Id == Id)
                {
                    return e;
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as GetDefaultEnergent, but over this instance, without touching Instance.
        /// </summary>
        public Energent ReturnDefaultEnergent()
        {
            foreach (Energent e in this)
            {
                if (e.Standardno == 1)
                {
                    return e;
                }
            }

            return null;
        }
    }
}
