/*
 * Keeps one lazily loaded collection of ZracnaSupljinaSlika objects for every row in
 * ZracneSupljineSlike. The first read of Instance builds it, one element per row, and closes the
 * reader. Dispose empties it and resets the field so the next read reloads it. Loading each
 * element can also trigger the first load of ZracnaSupljinaCollection, because setting
 * IdZracneSupljine looks the id up there. The typed indexer and Find overloads return null when
 * the base result is missing or of another type.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    public class ZracnaSupljinaSlikaCollection : Collection
    {
	    //=> pocetak standardnog dijela
        private static ZracnaSupljinaSlikaCollection instance;
        
		private ZracnaSupljinaSlikaCollection()
        {
            ChildObject = this;
        }

        public static ZracnaSupljinaSlikaCollection Instance
        {
            get
            {
                // The field is assigned before the rows are read, so reading Instance during
                // loading returns this same, partly filled object.
                if (instance == null)
                {
                    instance = new ZracnaSupljinaSlikaCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ZracneSupljineSlike");
                    while (dr.Read())
                    {
                        ZracnaSupljinaSlika element = new ZracnaSupljinaSlika(dr);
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
            List.Clear();
            // Clearing the field through the private setter makes the next read of Instance query
            // the table again.
            Instance = null;
        }

        public override void Add()
        {
            // The new object inserts its own row and adds itself to Instance in its constructor.
            new ZracnaSupljinaSlika();
        }
		//<= kraj standardnog dijela

        /// <summary>
        /// Returns type instance from specified index of collection
        /// </summary>
        public new ZracnaSupljinaSlika this[int index]
        {
            get
            {
                return base[index] as ZracnaSupljinaSlika;
            }
        }

        public ZracnaSupljinaSlika Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ZracnaSupljinaSlika;
        }

        public ZracnaSupljinaSlika Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ZracnaSupljinaSlika;
        }

        public ZracnaSupljinaSlika Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ZracnaSupljinaSlika;
        }

        public ZracnaSupljinaSlika Find(int Id)
        {
            // This is a linear scan that returns the first match or null. An int argument binds
            // here instead of to Find(object).
            foreach (ZracnaSupljinaSlika item in this)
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
