/*
 * Keeps the rows of table GrupeMaterijala in one shared list that Instance loads on first read,
 * building each GrupaMaterijala from the reader. Dispose empties the list and clears the static
 * field, so the next read of Instance queries the table again. Add() only constructs a
 * GrupaMaterijala, whose constructor inserts the row and adds itself through Instance. The lookups
 * are typed wrappers over the base Find methods, a linear Find by Id, and a search for the group
 * flagged as the user group.
 */
using System.Collections.Generic;

using DataBase;


namespace Proracuni.Materijali
{
    public class GrupaMaterijalaCollection : Basics.Collection
    {
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // The result is not kept: the constructor itself adds the object to Instance.
            new GrupaMaterijala();
        }

        #region Constructors

        //Konstruktor klase
        private GrupaMaterijalaCollection()
        {
            this.ChildObject = this;
        }

        #endregion

        #region Singleton Implementation

        private static GrupaMaterijalaCollection instance;

        public static GrupaMaterijalaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GrupaMaterijalaCollection();

                    System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GrupeMaterijala");

                    while (dr.Read())
                    {
                        GrupaMaterijala mat = new GrupaMaterijala(dr);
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

        public new GrupaMaterijala this[int index]
        {
            get { return base[index] as GrupaMaterijala; }
        }

        public new GrupaMaterijala Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as GrupaMaterijala);
        }

        public new GrupaMaterijala Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as GrupaMaterijala);
        }

        public new GrupaMaterijala Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as GrupaMaterijala);
        }

        #endregion

        #region Methods

        //Vraca specificnu grupu materijala
        public GrupaMaterijala Find(int Id)
        {
            // Linear scan in load order that returns the first group with that Id, or null.
            foreach (GrupaMaterijala mat in this)
            {
                if (mat.Id == Id)
                    return mat;
            }

            return null;
        }

        //Vraca korisnicku grupu materijala
        public GrupaMaterijala GetKorisnickaGrupaMaterijala()
        {
            GrupaMaterijala pom = null;
            // Returns the first group in load order with a non-zero KorisnickaGrupa, or null when
            // none is flagged. If several groups are flagged, the later ones are never returned.
            foreach (GrupaMaterijala mat in Instance)
            {
                {
                    if (mat.ChkKorisnickaGrupa)
                    {
                        pom = mat;
                        break;
                    }
                }
            }
            return pom;
        }

        #endregion
    }
}
