/*
 * Keeps a single shared collection of GradTlakoviVodenePare items, one for each row of the
 * GradoviTlakoviVodenePare table. Rows are read once, on the first Instance access, each through
 * the GradTlakoviVodenePare constructor that takes a DbDataReader. Dispose empties the list and
 * sets the singleton to null, so the next access rebuilds it from the database. Lookups either
 * cast the base Collection's results or scan for an IdGradovi.
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.KlimatskiPodaci
{
    public class GradTlakoviVodenePareCollection : Collection
    {
        #region Instance

        private static GradTlakoviVodenePareCollection instance;

        /// <summary>
        /// Callers cannot construct this type; Instance is the only way to get it.
        /// </summary>
        private GradTlakoviVodenePareCollection()
        {
            ChildObject = this;
        }

        public static GradTlakoviVodenePareCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GradTlakoviVodenePareCollection();

                    // The whole table is read in one pass, and the reader is closed after the last
                    // row.
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviTlakoviVodenePare");

                    while (dr.Read())
                    {
                        GradTlakoviVodenePare item = new GradTlakoviVodenePare(dr);
                        instance.Add(item);
                    }

                    dr.Close();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        #endregion Instance

        #region methods
        public override void Dispose()
        {
            // Resetting through the private setter forces a fresh load on the next Instance read,
            // and the database rows are left untouched.
            List.Clear();
            Instance = null;
        }
        #endregion methods
        #region overrides

        public override void Add()
        {

        }

        #endregion overrides

        #region properties

        /// <summary>
        /// The as cast returns null rather than throwing when the item has another type.
        /// </summary>
        public GradTlakoviVodenePare this[int index]
        {
            get { return base[index] as GradTlakoviVodenePare; }
        }

        #endregion properties

        #region find

        public GradTlakoviVodenePare Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GradTlakoviVodenePare;
        }

        public GradTlakoviVodenePare Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradTlakoviVodenePare;
        }

        public GradTlakoviVodenePare Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradTlakoviVodenePare;
        }

        /// <summary>
        /// This is a linear search by IdGradovi in which the first match wins, and null means no
        /// item for that Grad.
        /// </summary>
        public GradTlakoviVodenePare Find(int Id)
        {
            foreach (GradTlakoviVodenePare item in this)
            {
                if (item.IdGradovi == Id)
                {
                    return item;
                }
            }

            return null;
        }

        #endregion find
    }
}
