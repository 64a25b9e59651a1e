/*
 * Keeps one shared list of system configurations loaded from V3_KonfiguracijeSustava and offers
 * lookups and filtered lists over it. The first read of Instance builds the collection and turns
 * every row into a KonfiguracijaSustava. Later reads return that same object until Dispose empties
 * it and resets the static field, after which the next read queries the database again. The Find
 * overloads cast the base lookups to the record type. GetLista and the filter methods hand back
 * new lists, so callers can change those lists without changing the collection.
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav
{
    public class KonfiguracijaSustavaCollection : Collection
    {
        //------------------------------------------------------- DefaultInstance handling

        private static KonfiguracijaSustavaCollection instance;

        /// <summary>
        /// Private, so Instance is the only way to get the collection; ChildObject is set to the
        /// instance itself before any record is added.
        /// </summary>
        private KonfiguracijaSustavaCollection()
        {
            ChildObject = this;
        }

        public static KonfiguracijaSustavaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The static field is assigned before the rows are read, so a query that
                    // returns no rows still yields an empty collection rather than null.
                    instance = new KonfiguracijaSustavaCollection();

                    using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_KonfiguracijeSustava"))
                    {
                        while (dr.Read())
                        {
                            KonfiguracijaSustava rec = new KonfiguracijaSustava(dr);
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

        #region Destructor

        /// <summary>
        /// Empties the held records and resets the static field through the private setter, so the
        /// next read of Instance reloads every row from the database.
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
            Add(new KonfiguracijaSustava(false));
        }
        #endregion //Add Methods

        #region Collection operator

        public new KonfiguracijaSustava this[int index]
        {
            get { return (KonfiguracijaSustava)base[index]; }
        }

        #endregion //Collection operator

        #region Find Methods

        /// <summary>
        /// returns a Entity based on primary key(Id) value
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public new KonfiguracijaSustava Find(object PrimaryKeyValue)
        {
            return (KonfiguracijaSustava)base.Find(PrimaryKeyValue);
        }

        /// <summary>
        /// return Entity object instance of the first entity that has given ColumnName with given value
        /// </summary>
        /// <param name="ColumnName">Name of the column to search</param>
        /// <param name="ColumnValue">Column value</param>
        /// <returns>Entity</returns>
        public new KonfiguracijaSustava Find(string ColumnName, object ColumnValue)
        {
            return (KonfiguracijaSustava)base.Find(ColumnName, ColumnValue);
        }

        /// <summary>
        /// return Entity object instance of the first entity that contains every member of
        /// ColumnNames array with value from corresponding member of ColumnValues array
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public new KonfiguracijaSustava Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (KonfiguracijaSustava)base.Find(ColumnNames, ColumnValues);
        }

        /// <summary>
        /// Linear scan that compares the int Id directly and returns the first match, or null when
        /// no record has that Id.
        /// </summary>
        public KonfiguracijaSustava Find(int Id)
        {
            foreach (KonfiguracijaSustava rec in this)
            {
                if (rec.Id == Id) return rec;
            }

            return null;
        }

        #endregion //Find Methods

        #region Get specific Objects

        /// <summary>
        /// Copies the records into a new List in collection order; adding to or removing from the
        /// returned list leaves the collection unchanged.
        /// </summary>
        public List<KonfiguracijaSustava> GetLista()
        {
            List<KonfiguracijaSustava> list = new List<KonfiguracijaSustava>();

            foreach (KonfiguracijaSustava konfSust in this)
            {
                list.Add(konfSust);
            }

            return list;
        }

        public List<KonfiguracijaSustava> GetKonfiguracijeSustavaGrijanja()
        {
            // FindAll builds a new list holding only the configurations whose heating flag is
            // checked.
            return GetList<KonfiguracijaSustava>().FindAll(konf => konf.ChkSustavGrijanja);
        }

        public List<KonfiguracijaSustava> GetKonfiguracijaSustavaPTV()
        {
            // Configurations with heating checked are left out, so one with both flags set, for
            // example, appears only in the heating list and never in both.
            return GetList<KonfiguracijaSustava>().FindAll(konf => konf.ChkSustavPTV && !konf.ChkSustavGrijanja);
        }
        #endregion
    }
}
