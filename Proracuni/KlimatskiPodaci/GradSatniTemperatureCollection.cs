/*
 * Builds a typed Collection of GradSatniTemperature items read from the GradoviSatni_Temperature
 * table, holding either the whole table or one Grad's rows. When the chosen Grad has no rows,
 * twelve items are created instead, one per month id from 1 to 12. The constructor's Grad is
 * stored for RemoveCollection, which deletes that Grad's rows in both the main database and
 * ManageDB.TemplateDB. The indexer and the Find overloads cast base results to
 * GradSatniTemperature or search the list by Grad and month.
 */
using Basics;
using DataBase;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.KlimatskiPodaci
{
    public class GradSatniTemperatureCollection : Collection
    {

        #region fields
        private Grad _grad;
        #endregion fields

        #region constructors

        public GradSatniTemperatureCollection()
        {
            // ChildObject is set before the first Add, as in both constructors of this class.
            ChildObject = this;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_Temperature");

            // Each row gives one GradSatniTemperature, and the reader is closed once the last row
            // has been read.
            while (dr.Read())
            {
                GradSatniTemperature instance = new GradSatniTemperature(dr);
                Add(instance);
            }

            dr.Close();
        }

        public GradSatniTemperatureCollection(Grad grad)
        {
            ChildObject = this;

            // _grad stays null when the parameterless constructor is used, and RemoveCollection
            // reads _grad.Id.
            _grad = grad;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_Temperature WHERE IdGradovi='" + grad.Id + "'");

            // With no rows for the Grad, the reader is closed and default items are created. For
            // example, a Grad with no temperature rows gets 12 items, for months 1 to 12.
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    GradSatniTemperature instance = new GradSatniTemperature(dr);
                    Add(instance);
                }

                dr.Close();
            }
            else
            {
                dr.Close();

                for (int i = 1; i <= 12; i++)
                {
                    GradSatniTemperature instance = new GradSatniTemperature(grad, MjesecCollection.Instance.Find(i));
                    Add(instance);
                }
            }

        }
        #endregion constructors

        #region methods

        public override void Dispose()
        {
            // Dispose empties the list in memory and leaves the GradoviSatni_Temperature rows in
            // place.
            List.Clear();
        }

        public void RemoveCollection()
        {
            // This deletes by IdGradovi from the main database and then repeats the statement on
            // ManageDB.TemplateDB, leaving the list itself unchanged.
            ManageDB.ExecuteNonQuery("DELETE FROM GradoviSatni_Temperature WHERE IdGradovi = '" + _grad.Id + "'");
            ManageDB.ExecuteNonQuery("DELETE FROM GradoviSatni_Temperature WHERE IdGradovi = '" + _grad.Id + "'", ManageDB.TemplateDB, false);
        }
        #endregion methods
        #region overrides

        /// <summary>
        /// The parameterless Add override does nothing.
        /// </summary>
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

        public GradSatniTemperature this[int index]
        {
            get { return base[index] as GradSatniTemperature; }
        }

        #endregion properties

        #region find

        public GradSatniTemperature Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GradSatniTemperature;
        }

        public GradSatniTemperature Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradSatniTemperature;
        }

        public GradSatniTemperature Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradSatniTemperature;
        }

        /// <summary>
        /// Returns the first item whose IdGradovi and IdMjeseci equal the Id of the Grad and of the
        /// month, or null after a full pass with no match.
        /// </summary>
        public GradSatniTemperature Find(Grad grad, Mjesec mjesec)
        {
            GradSatniTemperature tempItem = null;

            foreach (GradSatniTemperature item in this)
            {
                if (item.IdGradovi == grad.Id && item.IdMjeseci == mjesec.Id)
                {
                    tempItem = item;
                    break;
                }
            }
            return tempItem;
        }

        /// <summary>
        /// Runs the same search as the Grad and Mjesec overload, but takes the ids directly.
        /// </summary>
        public GradSatniTemperature Find(int idGradovi, int idMjeseci)
        {
            GradSatniTemperature tempItem = null;

            foreach (GradSatniTemperature item in this)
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
