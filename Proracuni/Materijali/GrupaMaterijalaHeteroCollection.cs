/*
 * Keeps the rows of table GrupeMaterijalaHetero in one shared list. The list is loaded on the
 * first read of Instance by building a GrupaMaterijalaHetero from each reader row. Dispose empties
 * the list and clears the static field, so the next read reloads the table. Add() relies on the
 * GrupaMaterijalaHetero constructor to insert the row and add itself.
 */
using System.Collections.Generic;

using DataBase;


namespace Proracuni.Materijali
{
    public class GrupaMaterijalaHeteroCollection : Basics.Collection
    {
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // The new object is not added here because its constructor already calls Instance.Add.
            new GrupaMaterijalaHetero();
        }

        #region Constructors

        //Konstruktor klase
        private GrupaMaterijalaHeteroCollection()
        {
            this.ChildObject = this;
        }

        #endregion

        #region Singleton Implementation

        private static GrupaMaterijalaHeteroCollection instance;

        public static GrupaMaterijalaHeteroCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GrupaMaterijalaHeteroCollection();

                    System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GrupeMaterijalaHetero");

                    while (dr.Read())
                    {
                        // The reader constructor chooses between LoadData and InitializeObject for
                        // each row according to the application state in SharedGlobals.
                        GrupaMaterijalaHetero mat = new GrupaMaterijalaHetero(dr);
                        instance.Add(mat);
                    }
                    dr.Close();
                }

                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        #region Overriden Members

        public new GrupaMaterijalaHetero this[int index]
        {
            get { return base[index] as GrupaMaterijalaHetero; }
        }

        public new GrupaMaterijalaHetero Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as GrupaMaterijalaHetero);
        }

        public new GrupaMaterijalaHetero Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as GrupaMaterijalaHetero);
        }

        public new GrupaMaterijalaHetero Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as GrupaMaterijalaHetero);
        }

        #endregion

        #region Methods

        //Vraca specificnu grupu materijala
        public GrupaMaterijalaHetero Find(int Id)
        {
            // Linear scan in load order that returns the first match, or null, without going
            // through base.Find.
            foreach (GrupaMaterijalaHetero mat in this)
            {
                if (mat.Id == Id)
                    return mat;
            }

            return null;
        }

        #endregion
    }
}
