/*
 * Loads hourly relative humidity items from the GradoviSatni_RelativnaVlaznost table into a typed
 * Collection, holding either every row or only the rows of one Grad. When that Grad has no stored
 * rows, twelve GradSatniRelativnaVlaznost items are created instead, one for each month id from 1
 * to 12. The constructor's Grad is kept so that RemoveCollection can delete that Grad's rows from
 * the main database and from ManageDB.TemplateDB. Lookups either cast the base Collection's
 * results to GradSatniRelativnaVlaznost or scan the list for a Grad and month pair.
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.KlimatskiPodaci
{
    public class GradSatniRelativnaVlaznostCollection : Collection
    {
        #region fields
        private Grad _grad;
        #endregion fields

        #region constructors

        public GradSatniRelativnaVlaznostCollection()
        {
            // ChildObject is assigned first, before any item is added to the collection.
            ChildObject = this;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_RelativnaVlaznost");

            // Each row read becomes one item, added in reader order, so an empty table leaves the
            // collection empty.
            while (dr.Read())
            {
                GradSatniRelativnaVlaznost instance = new GradSatniRelativnaVlaznost(dr);
                Add(instance);
            }

            dr.Close();
        }

        public GradSatniRelativnaVlaznostCollection(Grad grad)
        {
            ChildObject = this;

            // Only this constructor sets _grad, so RemoveCollection needs a collection that was
            // built with a Grad.
            _grad = grad;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_RelativnaVlaznost WHERE IdGradovi='" + grad.Id + "'");

            // HasRows picks the path: stored rows are loaded as they are, otherwise defaults are
            // made. For example, a Grad with no rows ends up with 12 items.
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    GradSatniRelativnaVlaznost instance = new GradSatniRelativnaVlaznost(dr);
                    Add(instance);
                }

                dr.Close();
            }
            else
            {
                dr.Close();

                // i runs from 1 to 12 and is passed to MjesecCollection.Instance.Find to get the
                // month for each new item.
                for (int i = 1; i <= 12; i++)
                {
                    GradSatniRelativnaVlaznost instance = new GradSatniRelativnaVlaznost(grad, MjesecCollection.Instance.Find(i));
                    Add(instance);
                }
            }

        }
        #endregion constructors

        #region methods

        public override void Dispose()
        {
            // Only the in-memory list is emptied, and the database rows are not touched.
            List.Clear();
        }

        public void RemoveCollection()
        {
            // The same DELETE runs against the main database and then against ManageDB.TemplateDB,
            // while the items already in this list stay in it.
            ManageDB.ExecuteNonQuery("DELETE FROM GradoviSatni_RelativnaVlaznost WHERE IdGradovi = '" + _grad.Id + "'");
            ManageDB.ExecuteNonQuery("DELETE FROM GradoviSatni_RelativnaVlaznost WHERE IdGradovi = '" + _grad.Id + "'", ManageDB.TemplateDB, false);
        }
        #endregion methods
        #region overrides

        public override void Add()
        {

        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object z)
        {
            base.Remove(z);
        }

        #endregion overrides

        #region properties

        public GradSatniRelativnaVlaznost this[int index]
        {
            // The as cast gives null instead of throwing if the stored object is not a
            // GradSatniRelativnaVlaznost.
            get { return base[index] as GradSatniRelativnaVlaznost; }
        }

        #endregion properties

        #region find

        public GradSatniRelativnaVlaznost Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GradSatniRelativnaVlaznost;
        }

        public GradSatniRelativnaVlaznost Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradSatniRelativnaVlaznost;
        }

        public GradSatniRelativnaVlaznost Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradSatniRelativnaVlaznost;
        }

        /// <summary>
        /// This is a linear scan that stops at the first item matching both ids and returns null
        /// when none matches.
        /// </summary>
        public GradSatniRelativnaVlaznost Find(Grad grad, Mjesec mjesec)
        {
            GradSatniRelativnaVlaznost tempItem = null;

            foreach (GradSatniRelativnaVlaznost item in this)
            {
                if (item.IdGradovi == grad.Id && item.IdMjeseci == mjesec.Id)
                {
                    tempItem = item;
                    break;
                }
            }
            return tempItem;
        }

        public GradSatniRelativnaVlaznost Find(int idGradovi, int idMjeseci)
        {
            GradSatniRelativnaVlaznost tempItem = null;

            foreach (GradSatniRelativnaVlaznost item in this)
            {
                if (item.IdGradovi == idGradovi && item.IdMjeseci == idMjeseci)
                {
                    tempItem = item;
                    break;
                }
            }
            return tempItem;
        }

        #endregion find

    }
}
