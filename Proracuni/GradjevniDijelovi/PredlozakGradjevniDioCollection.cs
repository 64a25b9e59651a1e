/*
 * Loads every row of the PredlozakGradjevniDijelovi table into one shared collection of
 * PredlozakGradjevniDio objects, then offers typed lookups and filtered lists over it. The
 * Instance getter builds the collection on first access by running the query in the private
 * constructor. Dispose empties it and clears Instance, so the next access reloads from the
 * database. The list methods read through Instance and return new lists.
 */
namespace Proracuni.GradjevniDijelovi
{
    public class PredlozakGradjevniDioCollection : Basics.Collection
    {
        private static PredlozakGradjevniDioCollection instance;
        private PredlozakGradjevniDioCollection()
        {
            ChildObject = this;

            // Each row becomes one object through its reader constructor, added in the order the
            // query returns.
            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM PredlozakGradjevniDijelovi");
            while (dr.Read())
            {
                PredlozakGradjevniDio obj = new PredlozakGradjevniDio(dr);
                this.Add(obj);
            }
            dr.Close();
            this.SubscribeEvents();
        }

        /// <summary>
        /// Vraća jedinstveni objekt tipa 'PredlozakGradjevniDioCollection'.
        /// </summary>
        public static PredlozakGradjevniDioCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // If the query or a row constructor throws, instance stays null, so the next
                    // access runs the query again.
                    instance = new PredlozakGradjevniDioCollection();
                }
                return instance;
            }
            private set { instance = value; }
        }

        /// <summary>
        /// Dispose cijele kolekcije i elemenata u njoj.
        /// </summary>
        public override void Dispose()
        {
            this.UnsubscribeEvents();
            this.UnsubscribeChildObjects();

            this.List.Clear();
            // Clearing the stored instance lets the next Instance access rebuild the collection
            // from the database.
            Instance = null;
        }

        private void SubscribeEvents()
        {
        }

        private void UnsubscribeEvents()
        {
        }

        public override void Add()
        {
            this.Add(new PredlozakGradjevniDio());
        }
        public override void Add(object o)
        {
            base.Add(o);
        }
        public override void Remove(object o)
        {
            base.Remove(o);
        }

        public new PredlozakGradjevniDio this[int index]
        {
            // The as cast gives null when the element at that index is not a
            // PredlozakGradjevniDio.
            get { return base[index] as PredlozakGradjevniDio; }
        }
        public new PredlozakGradjevniDio Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PredlozakGradjevniDio;
        }
        public new PredlozakGradjevniDio Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PredlozakGradjevniDio;
        }
        public new PredlozakGradjevniDio Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PredlozakGradjevniDio;
        }

        /// <summary>
        /// Scans items in order and returns the first whose Id matches, or null when none does.
        /// </summary>
        public PredlozakGradjevniDio Find(int Id)
        {
            foreach (PredlozakGradjevniDio pgd in this)
            {
                if (pgd.Id == Id)
                    return pgd;
            }
            return null;
        }

        public System.Collections.Generic.List<PredlozakGradjevniDio> GetList()
        {
            System.Collections.Generic.List<PredlozakGradjevniDio> pgdList = new System.Collections.Generic.List<PredlozakGradjevniDio>();
            // Each call returns a fresh list, so adding to or removing from it leaves the
            // collection unchanged.
            foreach (PredlozakGradjevniDio pgd in PredlozakGradjevniDioCollection.Instance)
                pgdList.Add(pgd);

            return pgdList;
        }

        public System.Collections.Generic.List<PredlozakGradjevniDio> GetListPredefiniraniPredlosci()
        {
            System.Collections.Generic.List<PredlozakGradjevniDio> pgdList = new System.Collections.Generic.List<PredlozakGradjevniDio>();
            foreach (PredlozakGradjevniDio pgd in PredlozakGradjevniDioCollection.Instance)
            {
                // ChkPredefiniran splits the items: true ones go here and false ones go to
                // GetListKorisnickiPredlosci, so together the two lists hold every item once.
                if (pgd.ChkPredefiniran)
                    pgdList.Add(pgd);
            }
            return pgdList;
        }

        public System.Collections.Generic.List<PredlozakGradjevniDio> GetListKorisnickiPredlosci()
        {
            System.Collections.Generic.List<PredlozakGradjevniDio> pgdList = new System.Collections.Generic.List<PredlozakGradjevniDio>();
            foreach (PredlozakGradjevniDio pgd in PredlozakGradjevniDioCollection.Instance)
            {
                if (!pgd.ChkPredefiniran)
                    pgdList.Add(pgd);
            }
            return pgdList;
        }
    }
}
