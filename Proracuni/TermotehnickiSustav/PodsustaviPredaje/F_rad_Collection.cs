using DataBase;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    /// <summary>
    /// defaultInstance Handling and data access
    /// </summary>
    public class F_rad_Collection : Basics.Collection
    {
        private static F_rad_Collection instance;

        private F_rad_Collection()
        {
            ChildObject = this;
        }

        public static F_rad_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Assigned before reading rows so nested access during loading returns this
                    // object.
                    instance = new F_rad_Collection();

                    using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_FaktoriUtjecajaZracenja"))
                    {
                        while (dr.Read())
                        {
                            F_rad_Record rec = new F_rad_Record(dr);
                            instance.Add(rec);
                        }
                    }
                }

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        #region destructor

        /// <summary>
        /// Clears the cached records and resets the singleton, forcing a reload from the database
        /// on next use.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        #endregion //destructor

        #region Add Methods

        public override void Add()
        {
            // The new F_rad_Record inserts its row and registers itself in Instance, so it is only
            // constructed here.
            new F_rad_Record();
        }
        #endregion //Add Methods

        #region Collection operator

        public new F_rad_Record this[int index]
        {
            get { return (F_rad_Record)base[index]; }
        }

        #endregion //collection operator

        #region Find Methods

        /// <summary>
        /// returns a Entity based on primary key(Id) value
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public new F_rad_Record Find(object PrimaryKeyValue)
        {
            return (F_rad_Record)base.Find(PrimaryKeyValue);
        }

        /// <summary>
        /// return Entity object instance of the first entity that has given ColumnName with given value
        /// </summary>
        /// <param name="ColumnName">Name of the column to search</param>
        /// <param name="ColumnValue">Column value</param>
        /// <returns>Entity</returns>
        public new F_rad_Record Find(string ColumnName, object ColumnValue)
        {
            return (F_rad_Record)base.Find(ColumnName, ColumnValue);
        }

        /// <summary>
        /// return Entity object instance of the first entity that contains every member of
        /// ColumnNames array with value from corresponding member of ColumnValues array
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public new F_rad_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (F_rad_Record)base.Find(ColumnNames, ColumnValues);
        }

        /// <summary>
        /// Searches only the cached records and returns null when the Id is absent.
        /// </summary>
        public F_rad_Record Find(int Id)
        {
            foreach (F_rad_Record rec in this)
            {
                if (rec.Id == Id) return rec;
            }

            return null;
        }
        #endregion //Find Methods

        /// <summary>
        /// The first record with a non-zero Default wins, or null if none has one. It iterates the
        /// static instance, not this object.
        /// </summary>
        public F_rad_Record GetDefault()
        {
            F_rad_Record defaultKorekcijskiFaktor_rad = null;

            foreach (F_rad_Record f_rad in instance)
            {
                if (f_rad.ChkDefault)
                {
                    defaultKorekcijskiFaktor_rad = f_rad;
                    break;
                }
            }

            return defaultKorekcijskiFaktor_rad;
        }
    }
}
