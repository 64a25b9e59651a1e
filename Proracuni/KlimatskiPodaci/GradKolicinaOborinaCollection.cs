/*
 * Keeps one shared, lazily filled collection of all GradoviKolicinaOborina rows. The first access
 * to Instance reads the whole table through the reader constructor of GradKolicinaOborina, and the
 * private constructor keeps other code from creating more instances. Dispose clears the list and
 * resets the singleton, so the next access to Instance reloads from the database.
 */
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.KlimatskiPodaci
{
    public class GradKolicinaOborinaCollection : Collection
    {
        /// <summary>
        /// Is null before the first access and again after Dispose.
        /// </summary>
        static GradKolicinaOborinaCollection instance;

        public static GradKolicinaOborinaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Assigned before the rows are read, so any access to Instance during the loop
                    // returns the partly filled collection instead of starting another load.
                    instance = new GradKolicinaOborinaCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviKolicinaOborina");
                    while (dr.Read())
                    {
                        var col = new GradKolicinaOborina(dr);
                        instance.Add(col);

                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }
    
        GradKolicinaOborinaCollection()
        {
            ChildObject = this;
        }

        public override void Dispose()
        {
            List.Clear();
            // Goes through the private setter to reset the singleton.
            Instance = null;
        }

        /// <summary>
        /// This override does nothing.
        /// </summary>
        public override void Add()
        {
            //paired with Logika.Instance = new Collection();
        }


        public GradKolicinaOborina this[int index]
        {
            //paired with Logika.Property[int index]
            get
            {
                return base[index] as GradKolicinaOborina;
            }
        }

        public GradKolicinaOborina Find(object PrimaryKeyValue)
        {
            //paired with Logika.Find(object PrimaryKeyValue)
            return base.Find(PrimaryKeyValue) as GradKolicinaOborina;
        }

        public GradKolicinaOborina Find(string ColumnName, object ColumnValue)
        {
            //paired with Logika.Find(string ColumnName, object ColumnValue)
            return base.Find(ColumnName, ColumnValue) as GradKolicinaOborina;
        }

        public GradKolicinaOborina Find(string[] ColumnNames, object[] ColumnValues)
        {
            //paired with Logika.Find(string[] ColumnNames, object[] ColumnValues)
            return base.Find(ColumnNames, ColumnValues) as GradKolicinaOborina;
        }

        /// <summary>
        /// Returns the first loaded entry whose IdGradovi equals Id, or null, without querying the
        /// database.
        /// </summary>
        public GradKolicinaOborina Find(int Id)
        {
            foreach (GradKolicinaOborina t in this)
            {
                if (t.IdGradovi == Id)
                {
                    return t;
                }
            }
            return null;
        }
       
    }
}
