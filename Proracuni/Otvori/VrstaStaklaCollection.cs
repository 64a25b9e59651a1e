/*
 * Reads the VrsteStakla table into a single shared collection of VrstaStakla items, created lazily
 * the first time Instance is read. Each reader row becomes one VrstaStakla in load order, and the
 * reader is closed after the last row. Lookups go either through the base class, with the result
 * cast to VrstaStakla, or through a direct scan by Id. Dispose resets the shared collection so
 * that it reloads on next use.
 */
using System.Collections.Generic;

namespace Proracuni.Otvori
{
    using Basics;
    using DataBase;

    public class VrstaStaklaCollection : Collection
    {
        private static VrstaStaklaCollection instance;

        #region Constructors

        private VrstaStaklaCollection()
        {
            base.ChildObject = this;

            // The whole table is loaded up front; later lookups never query the database again
            // until Dispose clears the instance.
            System.Data.Common.DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM VrsteStakla");

            while (dbDataReader.Read())
            {
                VrstaStakla vrsteStakla = new VrstaStakla(dbDataReader);

                Add(vrsteStakla);
            }
            // The reader is closed only after every row has been added.
            dbDataReader.Close();
        }

        #endregion

        #region Properties

        public static VrstaStaklaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VrstaStaklaCollection();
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
            // Calls the private setter, so Instance returns to null and is rebuilt from the table
            // on next access.
            Instance = null;
        }

        public override void Add()
        {
            new VrstaStakla();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        public VrstaStakla this[int index]
        {
            get
            {
                return base[index] as VrstaStakla;
            }
        }

        public VrstaStakla Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaStakla;
        }

        public VrstaStakla Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaStakla;
        }

        public VrstaStakla Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaStakla;
        }

        /// <summary>
        /// Search for a object in collection by Id
        /// </summary>
        /// <param name="Id">Id of object</param>
        /// <returns>VrstaStakla - found object</returns>
        public VrstaStakla Find(int Id)
        {
            // First match by Id wins; returns null when no item matches.
            foreach (VrstaStakla item in this)
            {
                if (item.Id == Id) return item;
            }

            return null;
        }

        #endregion
    }
}
