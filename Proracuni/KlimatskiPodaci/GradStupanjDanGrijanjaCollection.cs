/*
 * Lazily loaded singleton holding one GradStupanjDanGrijanja per row of the
 * GradoviStupanjDanGrijanja table. The first read of Instance creates the collection and fills it
 * from the database, and later reads return the same object. Dispose clears the list and resets
 * the singleton, so the next read loads the table again. Find(int) searches the list by IdGradovi,
 * and the other Find overloads cast the base Collection's results.
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.KlimatskiPodaci
{
    public class GradStupanjDanGrijanjaCollection : Collection
    {
        #region Instance

        private static GradStupanjDanGrijanjaCollection instance;

        /// <summary>
        /// The constructor is private, so the collection can only be obtained through Instance.
        /// </summary>
        private GradStupanjDanGrijanjaCollection()
        {
            ChildObject = this;
        }

        public static GradStupanjDanGrijanjaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // instance is assigned before the rows are read, so it is already non-null
                    // while loading.
                    instance = new GradStupanjDanGrijanjaCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviStupanjDanGrijanja");

                    while (dr.Read())
                    {
                        GradStupanjDanGrijanja item = new GradStupanjDanGrijanja(dr);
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
            // Only memory is cleared; the table rows stay and are read again on the next Instance
            // access.
            List.Clear();
            Instance = null;
        }
        #endregion methods

        #region overrides

        /// <summary>
        /// This override is empty, and items are added through the inherited Add(object).
        /// </summary>
        public override void Add()
        {

        }

        #endregion overrides

        #region properties

        public GradStupanjDanGrijanja this[int index]
        {
            get { return base[index] as GradStupanjDanGrijanja; }
        }

        #endregion properties

        #region find

        public GradStupanjDanGrijanja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GradStupanjDanGrijanja;
        }

        public GradStupanjDanGrijanja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradStupanjDanGrijanja;
        }

        public GradStupanjDanGrijanja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradStupanjDanGrijanja;
        }

        /// <summary>
        /// Returns the first item whose IdGradovi equals Id, or null if the list has none.
        /// </summary>
        public GradStupanjDanGrijanja Find(int Id)
        {
            foreach (GradStupanjDanGrijanja item in this)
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
