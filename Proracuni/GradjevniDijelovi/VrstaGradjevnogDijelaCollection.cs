/*
 * Keeps one lazily loaded, shared list of VrstaGradjevnogDijela objects read from the
 * VrsteGradjevnihDijelova table. The first read of Instance creates the collection and adds one
 * element per row. Later reads return that same object until Dispose empties the list and clears
 * the field. The typed indexer and Find overloads cast the base results to VrstaGradjevnogDijela,
 * so a missing or non-matching item comes back as null.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    public class VrstaGradjevnogDijelaCollection : Collection
    {
	    //=> pocetak standardnog dijela
        private static VrstaGradjevnogDijelaCollection instance;
        
		private VrstaGradjevnogDijelaCollection()
        {
            ChildObject = this;
        }

        public static VrstaGradjevnogDijelaCollection Instance
        {
            get
            {
                // The field is assigned before the rows are read, so any read of Instance during
                // the loop returns this partly filled collection instead of starting a second
                // load.
                if (instance == null)
                {
                    instance = new VrstaGradjevnogDijelaCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteGradjevnihDijelova");
                    while (dr.Read())
                    {
                        VrstaGradjevnogDijela element = new VrstaGradjevnogDijela(dr);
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
            new VrstaGradjevnogDijela();
        }
		//<= kraj standardnog dijela

        /// <summary>
        /// Returns type instance from specified index of collection
        /// </summary>
        public new VrstaGradjevnogDijela this[int index]
        {
            get
            {
                return base[index] as VrstaGradjevnogDijela;
            }
        }

        public VrstaGradjevnogDijela Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaGradjevnogDijela;
        }

        public VrstaGradjevnogDijela Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaGradjevnogDijela;
        }

        public VrstaGradjevnogDijela Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaGradjevnogDijela;
        }

        public VrstaGradjevnogDijela Find(int Id)
        {
            // This is a linear scan that returns the first element whose Id matches, or null. A
            // call with an int argument binds to this overload rather than to the object overload.
            foreach (VrstaGradjevnogDijela item in this)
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
