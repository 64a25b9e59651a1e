/*
 * Keeps a single shared, lazily loaded list of every GradoviBrojDanaGrijanja row. The first read
 * of Instance builds it by passing each reader row to the GradBrojDanaGrijanja reader constructor.
 * Dispose empties the list and drops the instance, so the next read of Instance reloads the table.
 * The typed indexer and Find overloads cast the base results to GradBrojDanaGrijanja.
 */
namespace Proracuni.KlimatskiPodaci
{
    using Basics;
    using System.Collections.Generic;
    using DataBase;

    public class GradBrojDanaGrijanjaCollection : Collection
    {
        static GradBrojDanaGrijanjaCollection instance;

        GradBrojDanaGrijanjaCollection()
        { ChildObject = this; }

        public static GradBrojDanaGrijanjaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GradBrojDanaGrijanjaCollection();

                    System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviBrojDanaGrijanja");
                    while (dr.Read())
                    {
                        GradBrojDanaGrijanja brojDanaGrijanja = new GradBrojDanaGrijanja(dr);
                        instance.Add(brojDanaGrijanja);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Left empty, so a generic Add creates nothing; new rows come from the
        /// GradBrojDanaGrijanja(Grad) constructor, which adds itself to this collection.
        /// </summary>
        public override void Add() { }

        public GradBrojDanaGrijanja this[int index]
        {
            get { return base[index] as GradBrojDanaGrijanja; }
        }

        public GradBrojDanaGrijanja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GradBrojDanaGrijanja;
        }

        public GradBrojDanaGrijanja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradBrojDanaGrijanja;
        }

        public GradBrojDanaGrijanja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradBrojDanaGrijanja;
        }

        /// <summary>
        /// Linear scan by IdGradovi that returns the first match, or null if none matches. An int
        /// argument binds to this overload rather than to Find(object).
        /// </summary>
        public GradBrojDanaGrijanja Find(int Id)
        {
            foreach (GradBrojDanaGrijanja gbdg in this)
            {
                if (gbdg.IdGradovi == Id) return gbdg;
            }
            return null;
        }
    }


}
