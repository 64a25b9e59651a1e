/*
 * Keeps a single, lazily built collection of VrstaPokrova objects holding every row of
 * VrstePokrova. The Instance getter creates it on first use, turns each row into an element
 * through the reader constructor and closes the reader. Dispose empties the list and clears the
 * static field, so the next access loads again. The indexer and Find overloads wrap base lookups
 * and cast their results to VrstaPokrova, giving null when the cast fails.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    public class VrstaPokrovaCollection : Collection
    {
	    //=> pocetak standardnog dijela
        private static VrstaPokrovaCollection instance;
        
		private VrstaPokrovaCollection()
        {
            ChildObject = this;
        }

        public static VrstaPokrovaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The field is set before the loop, so a read of Instance made while rows are
                    // being added gets this partly filled object rather than a new load.
                    instance = new VrstaPokrovaCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrstePokrova");
                    while (dr.Read())
                    {
                        VrstaPokrova element = new VrstaPokrova(dr);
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
            // After this, Instance is null until the getter runs again and rebuilds the list from
            // the table.
            Instance = null;
        }

        public override void Add()
        {
            // This inserts a new database row, and the new element adds itself to Instance.
            new VrstaPokrova();
        }
		//<= kraj standardnog dijela

        /// <summary>
        /// Returns type instance from specified index of collection
        /// </summary>
        public new VrstaPokrova this[int index]
        {
            get
            {
                return base[index] as VrstaPokrova;
            }
        }

        public VrstaPokrova Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaPokrova;
        }

        public VrstaPokrova Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaPokrova;
        }

        public VrstaPokrova Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaPokrova;
        }

        public VrstaPokrova Find(int Id)
        {
            // This scans the list in order and returns the first match, or null when no element
            // has this Id. Calls with an int bind here rather than to Find(object).
            foreach (VrstaPokrova item in this)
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
