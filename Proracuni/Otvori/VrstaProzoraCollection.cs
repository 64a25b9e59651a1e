/*
 * Keeps the rows of the VrsteProzora table in one lazily built, shared collection and exposes
 * lookups typed as VrstaProzora. The private constructor runs only when Instance is read while no
 * collection exists. It wraps each reader row in a VrstaProzora and adds it, then closes the
 * reader. The indexer and the key or column Find overloads cast the base class result to the item
 * type.
 */
using System.Collections.Generic;

namespace Proracuni.Otvori
{
    using Basics;
    using DataBase;

    public class VrstaProzoraCollection : Collection
    {
        /// <summary>
        /// Backing field for Instance; it is set only by the getter's lazy construction and by
        /// Dispose.
        /// </summary>
        private static VrstaProzoraCollection instance;

        #region Constructors

        private VrstaProzoraCollection()
        {
            base.ChildObject = this;

            System.Data.Common.DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM VrsteProzora");

            while (dbDataReader.Read())
            {
                VrstaProzora VrstaProzora = new VrstaProzora(dbDataReader);

                Add(VrstaProzora);
            }
            dbDataReader.Close();
        }

        #endregion

        #region Properties

        public static VrstaProzoraCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VrstaProzoraCollection();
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
            base.List.Clear();
            // Clearing the reference after emptying the list means a later Instance read builds a
            // fresh collection from the table.
            Instance = null;
        }

        public override void Add()
        {
            new VrstaProzora();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        public VrstaProzora this[int index]
        {
            get
            {
                // Returns null, not an exception, if the stored object is of another type.
                return base[index] as VrstaProzora;
            }
        }

        public VrstaProzora Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaProzora;
        }

        public VrstaProzora Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaProzora;
        }

        public VrstaProzora Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaProzora;
        }

        /// <summary>
        /// Search for a object in collection by Id
        /// </summary>
        /// <param name="Id">Id of object</param>
        /// <returns>VrstaProzora - found object</returns>
        public VrstaProzora Find(int Id)
        {
            // Walks the loaded items in order and returns the first one with this Id, or null if
            // none matches.
            foreach (VrstaProzora item in this)
            {
                if (item.Id == Id) return item;
            }

            return null;
        }

        #endregion
    }
}
