/*
 * Holds every MaterijalHetero row in one shared collection, loaded from MaterijaliHetero in
 * RedniBroj order the first time Instance is read. Dispose clears the list and drops the instance
 * so the next read reloads. Lookups return typed results, and GetListByGrupa filters by group
 * while leaving out materials flagged as deleted.
 */
using System.Collections.Generic;
using DataBase;
using Basics;

namespace Proracuni.Materijali
{
    public class MaterijalHeteroCollection : Collection
    {
        #region FIELDS

        /// <summary>
        /// Null until first use and again after Dispose.
        /// </summary>
        private static MaterijalHeteroCollection instance;

        #endregion

        #region CONSTRUCTORS


        /// <summary> Privatni konstruktor. </summary>
        private MaterijalHeteroCollection()
        {
            this.ChildObject = this;
        }

        #endregion

        #region PROPERTIES

        public static MaterijalHeteroCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The instance is stored before loading, so a read of Instance during the loop
                    // returns this collection rather than starting another load.
                    instance = new MaterijalHeteroCollection();
                    var dr = ManageDB.GetDataReader("SELECT * FROM MaterijaliHetero ORDER BY RedniBroj ASC");
                    while (dr.Read())
                    {
                        var m = new MaterijalHetero(dr);
                        // There is no Add(object) override here, so this is the base Add with no
                        // events.
                        instance.Add(m);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }
        #endregion

        #region METHODS

        public override void Dispose()
        {
            List.Clear();
            // Resets through the private setter so the next Instance get reloads from the
            // database.
            Instance = null;
        }

        public override void Add()
        {
            // The parameterless MaterijalHetero constructor adds itself to Instance.
            new MaterijalHetero();
        }

        public MaterijalHetero this[int index]{
            get { return base[index] as MaterijalHetero; }
        }
        public MaterijalHetero Find(object PrimaryKeyValue)
        {
            return (MaterijalHetero)base.Find(PrimaryKeyValue);
        }

        public MaterijalHetero Find(string ColumnName, object ColumnValue)
        {
            return (MaterijalHetero)base.Find(ColumnName, ColumnValue);
        }

        public MaterijalHetero Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (MaterijalHetero)base.Find(ColumnNames, ColumnValues);
        }
        /// <summary>
        /// Linear scan; returns the first match by Id or null.
        /// </summary>
        public MaterijalHetero Find(int Id)
        {
            foreach (MaterijalHetero materijal in this)
            {
                if (materijal.Id == Id)
                    return materijal;
            }
            return null;
        }

        public List<MaterijalHetero> GetListByGrupa(GrupaMaterijalaHetero grupaMaterijalaHetero)
        {
            List<MaterijalHetero> list = new List<MaterijalHetero>();
            // The list created above is replaced by the FindAll result, which matches the group by
            // equality and excludes materials whose ObrisanBool is true.
            list = Instance.GetList<MaterijalHetero>().FindAll(m => m.GrupaMaterijalaHetero == grupaMaterijalaHetero && !m.ObrisanBool);
            return list;
        }


        #endregion
    }
}
