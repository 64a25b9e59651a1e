using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Shared, lazily loaded list of air cavities, one element per row of ZracneSupljine.
    /// </summary>
    public class ZracnaSupljinaCollection : Collection
    {
	    //=> pocetak standardnog dijela
        private static ZracnaSupljinaCollection instance;
        
		private ZracnaSupljinaCollection()
        {
            ChildObject = this;
        }

        public static ZracnaSupljinaCollection Instance
        {
            get
            {
                // Loaded once on first access, then cached until Dispose sets it to null.
                if (instance == null)
                {
                    // The instance is assigned before the rows are read, so code reached during
                    // loading sees this same object.
                    instance = new ZracnaSupljinaCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ZracneSupljine");
                    while (dr.Read())
                    {
                        ZracnaSupljina element = new ZracnaSupljina(dr);
                        instance.Add(element);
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
            // The next Instance read after Dispose reloads every cavity from the database.
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // This inserts a new row, and the new cavity adds itself to Instance.
            new ZracnaSupljina();
        }
		//<= kraj standardnog dijela

        /// <summary>
        /// Returns type instance from specified index of collection
        /// </summary>
        public new ZracnaSupljina this[int index]
        {
            get
            {
                return base[index] as ZracnaSupljina;
            }
        }

        public ZracnaSupljina Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ZracnaSupljina;
        }

        public ZracnaSupljina Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ZracnaSupljina;
        }

        public ZracnaSupljina Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ZracnaSupljina;
        }

        public ZracnaSupljina Find(int Id)
        {
            // A linear search by Id that returns null when nothing matches. ZracnaSupljinaSlika
            // uses it to resolve IdZracneSupljine.
            foreach (ZracnaSupljina item in this)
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
