/*
 * Gives one lazily built, shared list of every partition wall type stored in the database. The
 * first read of Instance loads all rows, and later reads return the same list. Dispose empties the
 * list and clears the singleton, so the next read reloads from the table. The Find overloads cast
 * results from the base collection, and Find(int) searches the loaded list.
 */
namespace Proracuni.Zone
{
    using System;
    using System.Collections.Generic;
    using Basics;
    using DataBase;

    public class TipPregradnihZidovaCollection : Basics.Collection
    {
        private static TipPregradnihZidovaCollection instance;

        #region Constuctor
        private TipPregradnihZidovaCollection()
        {
            ChildObject = this;
        }
        #endregion
        #region Properties
        public static TipPregradnihZidovaCollection Instance
        {
            get
            {
                // The table is read only when no instance exists yet. After that, rows added
                // directly in the database are not seen until Dispose resets the list.
                if (instance == null)
                {
                    instance = new TipPregradnihZidovaCollection();
                    var dr = ManageDB.GetDataReader("SELECT * FROM TipoviPregradnihZidova");
                    while (dr.Read())
                    {
                        TipPregradnihZidova TipPregradnogZida = new TipPregradnihZidova(dr);
                        instance.Add(TipPregradnogZida);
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
        #endregion

        #region Methods
        public override void Dispose()
        {
            List.Clear();
            // Goes through the private setter, so the next read of Instance builds and loads a
            // fresh list.
            Instance = null;
        }

        public override void Add()
        {
            // The new object inserts its own row in its constructor before it is added to this
            // list.
            Add(new TipPregradnihZidova());
        }
        #endregion

        #region Indexers
        public new TipPregradnihZidova this[int index]
        {
            get
            {
                // Returns null if the index holds an object of another type.
                return base[index] as TipPregradnihZidova;
            }
        }
        public TipPregradnihZidova Find(Object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipPregradnihZidova;
        }

        public TipPregradnihZidova Find(string ColumnName, Object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipPregradnihZidova;
        }

        public TipPregradnihZidova Find(string[] ColumnNames, Object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipPregradnihZidova;
        }

        /// <summary>
        /// Does a linear scan and returns the first item with a matching Id, or null. An int
        /// argument selects this overload over Find(Object).
        /// </summary>
        public TipPregradnihZidova Find(int Id)
        {
            foreach (TipPregradnihZidova materijal in this)
            {
                if (materijal.Id == Id)
                {
                    return materijal;
                }
            }
            return null;
        }
        #endregion
    }
}
