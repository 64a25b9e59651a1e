/*
 * Lazily created singleton holding the air layers: the first read of Instance builds an empty
 * collection and fills it with one SlojZraka for each row of SlojeviZraka. Dispose clears the list
 * and drops the instance, so the next read reloads everything from the database.
 */
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    public class SlojZrakaCollection  : Collection
    {
        private static SlojZrakaCollection instance;
        private SlojZrakaCollection()
        {
            ChildObject = this;
        }
        public static SlojZrakaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SlojZrakaCollection();
                    System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM SlojeviZraka");
                    while (dr.Read())
                    {
                        SlojZraka owner = new SlojZraka(dr);
                        instance.Add(owner);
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
        public override void Dispose()
        {
            List.Clear();
            // Resetting through the private setter makes the next Instance read run the load path
            // again.
            Instance = null;
        }

        #region Override
        public override void Add()
        {
            // The SlojZraka constructor adds itself to Instance.
            new SlojZraka();
        }

        /// <summary>
        /// Typed indexer; an entry that is not a SlojZraka comes back as null.
        /// </summary>
        public SlojZraka this[int index]
        {
            get
            {
                return base[index] as SlojZraka;
            }
        }

        public SlojZraka Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as SlojZraka;
        }
        public SlojZraka Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as SlojZraka;
        }
        public SlojZraka Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as SlojZraka;
        }
        /// <summary>
        /// Linear scan that returns the first air layer with the given Id, or null when there is
        /// none.
        /// </summary>
        public SlojZraka Find(int Id)
        {
            foreach (SlojZraka m in this)
            {
                if (m.Id == Id)
                    return m;
            }
            return null;
        }

        #endregion
    }
}
