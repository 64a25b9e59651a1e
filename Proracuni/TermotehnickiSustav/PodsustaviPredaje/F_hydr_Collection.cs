/*
 * Holds the hydraulic balance factors read from V3_FaktoriHidraulickeRavnoteze as one shared
 * collection, built on the first read of Instance and rebuilt after Dispose. Add leaves both the
 * database insert and the registration to the F_hydr_Record constructor. Lookups return typed
 * records by index, primary key, column values or Id, and GetDefault picks the factor flagged as
 * default.
 */
using DataBase;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class F_hydr_Collection : Basics.Collection
    {
        #region fields

        private static F_hydr_Collection instance;

        #endregion
        #region constructors

        private F_hydr_Collection()
        {
            ChildObject = this;
        }

        #endregion

        #region properties

        public static F_hydr_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Assigned before the loop, so an empty result set still gives an empty
                    // collection, not null.
                    instance = new F_hydr_Collection();

                    using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_FaktoriHidraulickeRavnoteze"))
                    {
                        while (dr.Read())
                        {
                            F_hydr_Record rec = new F_hydr_Record(dr);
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

        #endregion

        #region private functions

        /// <summary>
        /// Empties the list and resets the static field, so the next Instance read queries the
        /// database again.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // The parameterless record constructor inserts a row and also adds itself to the
            // collection, so it is only constructed here.
            new F_hydr_Record();
        }
        #endregion

        #region public functions

        public new F_hydr_Record this[int index]
        {
            get { return (F_hydr_Record)base[index]; }
        }

        public new F_hydr_Record Find(object PrimaryKeyValue)
        {
            return (F_hydr_Record)base.Find(PrimaryKeyValue);
        }

        public new F_hydr_Record Find(string ColumnName, object ColumnValue)
        {
            return (F_hydr_Record)base.Find(ColumnName, ColumnValue);
        }

        public new F_hydr_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (F_hydr_Record)base.Find(ColumnNames, ColumnValues);
        }

        /// <summary>
        /// Returns the first record whose Id equals the argument, or null if none does.
        /// </summary>
        public F_hydr_Record Find(int Id)
        {
            foreach (F_hydr_Record rec in this)
            {
                if (rec.Id == Id) return rec;
            }

            return null;
        }

        /// <summary>
        /// Walks the static instance in order and returns the first record whose ChkDefault is
        /// true; if several are flagged the earliest wins, and with none flagged the result is
        /// null.
        /// </summary>
        public F_hydr_Record GetDefault()
        {
            F_hydr_Record defaultF_hydr = null;

            foreach (F_hydr_Record f_hydr in instance)
            {
                if (f_hydr.ChkDefault)
                {
                    defaultF_hydr = f_hydr;
                    break;
                }
            }

            return defaultF_hydr;
        }
        #endregion
    }
}
