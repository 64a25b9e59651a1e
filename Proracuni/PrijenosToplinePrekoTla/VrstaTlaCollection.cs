/*
 * Holds a single in-memory list of every VrsteTla row, loaded from the database the first time
 * Instance is read. Dispose empties the list and drops the instance, so the next access reloads
 * from the database. Add delegates to the VrstaTla constructor, which inserts and registers the
 * row itself. Lookups include a linear search by Id and a search for the first soil type flagged
 * as default.
 */
using System.Collections.Generic;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.PrijenosToplinePrekoTla
{
    public class VrstaTlaCollection : Basics.Collection
    {
        #region Fields

        private static VrstaTlaCollection instance;

        #endregion

        #region Constructors

        private VrstaTlaCollection() 
        { 
            ChildObject = this; 
        }

        #endregion

        #region Properties

        public static VrstaTlaCollection Instance
        {
            get 
            {
                // Every row is loaded on the first access. Rows inserted later reach the list only
                // through Add, not through a reload.
                if (instance == null)
                {
                    instance = new VrstaTlaCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteTla");
                    while (dr.Read())
                    {
                        VrstaTla vrstaTla = new VrstaTla(dr);
                        instance.Add(vrstaTla);
                    }
                    dr.Close();
                }
                return instance;
            }

            private set { instance = value; }
        }

        #endregion
        
        #region Methods

        #region Axillary functions

        public override void Dispose()
        {
            // Clearing and dropping the instance makes the next Instance read rebuild the list
            // from the database.
            List.Clear();
            Instance = null;
        }
        public override void Add()
        {
            // The VrstaTla constructor inserts a database row and adds itself to the catalogue.
            new VrstaTla();
        }

        #endregion

        public VrstaTla this[int index]
        {
            get
            {
                return base[index] as VrstaTla;
            }
        }
        public VrstaTla Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaTla;
        }
        public VrstaTla Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaTla;
        }
        public VrstaTla Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaTla;
        }
        /// <summary>
        /// An int argument binds to this overload rather than Find(object); it scans the list in
        /// order and returns null when no Id matches.
        /// </summary>
        public VrstaTla Find(int Id)
        {
            foreach (VrstaTla dio in this)
            {
                if (dio.Id == Id)
                    return dio;
            }
            return null;
        }

        public VrstaTla GetDefaultVrstaTla()
        {
            VrstaTla vrstaTla = null;
            // Returns the first entry whose ChkDefault is true, or null when none is flagged.
            // Reading Instance reloads the list if it was disposed.
            foreach (VrstaTla vt in Instance)
            {
                if (vt.ChkDefault)
                {
                    vrstaTla = vt;
                    break;
                }
            }
            return vrstaTla;
        }

        #endregion
    }
}
