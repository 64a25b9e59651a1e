/*
 * Loads the rows of the VrstePlinova table once into a shared collection and offers typed lookups
 * over them. The first read of Instance runs the private constructor, which turns each reader row
 * into a VrstaPlina. Dispose empties the list and drops the shared reference, so the next read of
 * Instance queries the table again.
 */
using System.Collections.Generic;

namespace Proracuni.Otvori
{
    using Basics;
    using DataBase;

    public class VrstaPlinaCollection : Collection
    {
        /// <summary>
        /// Shared collection; it stays null until the first read of Instance, and it is null again
        /// after Dispose.
        /// </summary>
        private static VrstaPlinaCollection instance;

        #region Constructors

        private VrstaPlinaCollection()
        {
            base.ChildObject = this;

            // Every column of every row is read, and each VrstaPlina is built from the reader's
            // current row.
            System.Data.Common.DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM VrstePlinova");

            while (dbDataReader.Read())
            {
                VrstaPlina vrstaPlina = new VrstaPlina(dbDataReader);

                Add(vrstaPlina);
            }
            dbDataReader.Close();
        }

        #endregion

        #region Properties

        public static VrstaPlinaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VrstaPlinaCollection();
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
            Instance = null;
        }

        public override void Add()
        {
            new VrstaPlina();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        public VrstaPlina this[int index]
        {
            get
            {
                // The as cast yields null instead of throwing when the stored item is not a
                // VrstaPlina.
                return base[index] as VrstaPlina;
            }
        }

        public VrstaPlina Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaPlina;
        }

        public VrstaPlina Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaPlina;
        }

        public VrstaPlina Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaPlina;
        }

        /// <summary>
        /// Search for a object in collection by Id
        /// </summary>
        /// <param name="Id">Id of object</param>
        /// <returns>VrstaPlina - found object</returns>
        public VrstaPlina Find(int Id)
        {
            // Linear scan in load order; the first item whose Id matches is returned, and null
            // means no loaded row has that Id.
            foreach (VrstaPlina item in this)
            {
                if (item.Id == Id) return item;
            }

            return null;
        }

        #endregion
    }
}
