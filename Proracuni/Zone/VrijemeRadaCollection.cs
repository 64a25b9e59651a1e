/*
 * Gives one lazily built, shared list of the working-time entries read from the V2_VremenaRada
 * table. The first read of Instance loads every row. Dispose clears the list and the singleton, so
 * the next read loads again. The Find overloads look up entries by key or by column. GetDefault
 * and GetListByVrstaZone filter the entries by their residential and non-residential flags.
 */
namespace Proracuni.Zone
{
    using System;
    using System.Collections.Generic;

    using Basics;
    using DataBase;

    public class VrijemeRadaCollection : Collection
    {
        private static VrijemeRadaCollection instance;
       
        #region Constuctor
        private VrijemeRadaCollection()
        {
            ChildObject = this;
        }
        #endregion
        #region Properties
        public static VrijemeRadaCollection Instance
        {
            get
            {
                // The query runs only on the first read after startup or after Dispose.
                if (instance == null)
                {
                    instance = new VrijemeRadaCollection();
                    var dr = ManageDB.GetDataReader
                        ("SELECT * FROM V2_VremenaRada");
                    while (dr.Read())
                    {
                        // Each entry is built from the reader's current row, and the reader is
                        // closed after the last row.
                        VrijemeRada vrijemeRada = new VrijemeRada(dr);
                        instance.Add(vrijemeRada);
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
            // Setting Instance to null makes the next read rebuild the list from the database.
            Instance = null;
        }

        public override void Add()
        {
            new VrijemeRada();
        }
       
        #endregion
        #region Identifiers

        public new VrijemeRada this[int index]
        {
            get
            {
                // Returns null if the index holds an object of another type.
                return base[index] as VrijemeRada;
            }
        }
        public VrijemeRada Find(Object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrijemeRada;
        }

        public VrijemeRada Find(string ColumnName, Object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrijemeRada;
        }

        public VrijemeRada Find(string[] ColumnNames, Object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrijemeRada;
        }

        /// <summary>
        /// Does a linear scan and returns the first entry whose Id matches, or null if none
        /// matches.
        /// </summary>
        public VrijemeRada Find(int Id)
        {
            foreach (VrijemeRada vrijemeRada in this)
            {
                if (vrijemeRada.Id == Id)
                {
                    return vrijemeRada;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first entry flagged as default whose ChkStambena equals the argument, or
        /// null if none matches.
        /// </summary>
        public VrijemeRada GetDefault(bool stambena)
        {
            VrijemeRada ret = null;
            foreach (VrijemeRada item in instance)
            {
                if (item.ChkDefault && item.ChkStambena == stambena)
                {
                    ret = item;
                    break;
                }
            }

            return ret;
        }
        /// <summary>
        /// An entry is kept if either clause holds. With stambena true, that means any entry whose
        /// ChkStambena is true, and also any entry whose ChkNestambena is false. The entries keep
        /// the list's order.
        /// </summary>
        public List<VrijemeRada> GetListByVrstaZone(bool stambena)
        {
            List<VrijemeRada> ret = new List<VrijemeRada>();
            foreach (VrijemeRada item in Instance)
            {
                if ((item.ChkStambena == stambena) || (item.ChkNestambena == !stambena))
                {
                    ret.Add(item);
                }
            }
            return ret;
        }
        #endregion

    }
}
