/*
 * Keeps one shared list of airflow control kinds. The Instance getter creates it on first access
 * and fills it from every row of V2_RegulacijeProtokaZraka, building each row through the reader
 * constructor. Add creates a new kind whose constructor inserts a row and registers itself in
 * Instance. Dispose empties the list and clears the static field, so the next Instance access
 * reads the table again. The Find overloads and the indexer cast the base lookups to the concrete
 * type, and GetDefault picks the first kind marked as default.
 */
using System.Data.Common;
using Basics;
using DataBase;
using Collection = Basics.Collection;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Singleton cache of the airflow control kinds, read once from V2_RegulacijeProtokaZraka on
    /// first access.
    /// </summary>
    public class RegulacijaProtokaZrakaCollection : Basics.Collection
    {
        private static RegulacijaProtokaZrakaCollection instance;

        private RegulacijaProtokaZrakaCollection()
        {
            ChildObject = this;
        }

        public static RegulacijaProtokaZrakaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The instance is stored before the rows are read, so the static field is set
                    // even while the list is still being filled.
                    instance = new RegulacijaProtokaZrakaCollection();
                    DbDataReader dr;
                    dr = ManageDB.GetDataReader("SELECT * FROM V2_RegulacijeProtokaZraka");

                    while (dr.Read())
                    {
                        // The reader constructor does not insert anything; it only copies the
                        // current row.
                        RegulacijaProtokaZraka regulacija = new RegulacijaProtokaZraka(dr);
                        instance.Add(regulacija);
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

        public override void Dispose()
        {
            this.List.Clear();
            // This goes through the private setter, so the next read of Instance builds a fresh
            // list from the table.
            Instance = null;
        }

        /// <summary>
        /// The parameterless RegulacijaProtokaZraka constructor adds itself to Instance.
        /// </summary>
        public override void Add()
        {
            new RegulacijaProtokaZraka();
        }

        public RegulacijaProtokaZraka this[int index]
        {
            // The `as` cast yields null instead of throwing if an element is of another type.
            get { return base[index] as RegulacijaProtokaZraka; }
        }

        public RegulacijaProtokaZraka Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as RegulacijaProtokaZraka;
        }
        public RegulacijaProtokaZraka Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as RegulacijaProtokaZraka;
        }

        public RegulacijaProtokaZraka Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as RegulacijaProtokaZraka;
        }

        /// <summary>
        /// A call with an int, such as Find(5), binds to this overload rather than Find(object). It
        /// scans the list in load order and returns null when no Id matches.
        /// </summary>
        public RegulacijaProtokaZraka Find(int Id)
        {
            foreach (RegulacijaProtokaZraka reg in this)
            {
                if (reg.Id == Id)
                {
                    return reg;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first kind marked as default in load order, or null if none is marked. It
        /// goes through the static field, so Instance must have been read first.
        /// </summary>
        public RegulacijaProtokaZraka GetDefault()
        {
            RegulacijaProtokaZraka regulacija = null;

            foreach (RegulacijaProtokaZraka reg in instance)
            {
                if (reg.ChkDefault)
                {
                    regulacija = reg;
                    break;
                }
            }

            return regulacija;
        }
    }
}
