/*
 * Holds solar-radiation entries of the GradoviGlobalnoSuncevoZracenje table as a typed collection,
 * either every row or only those of one city. For a city with no stored rows, the city constructor
 * builds one new entry for each month id from 1 to 13 instead. The Find overloads cast the base
 * lookups to the entry type, and two of them scan the list in memory by city id and month id.
 * RemoveCollection deletes the city's rows from both the main and the template database, and it
 * relies on _grad, which only the city constructor sets.
 */
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.KlimatskiPodaci
{
    public class GradGlobalnoSuncevoZracenjeCollection : Collection
    {
        /// <summary>
        /// Stays null after the parameterless constructor, so RemoveCollection can only be used on
        /// an instance built from a Grad.
        /// </summary>
        private Grad _grad;



        public GradGlobalnoSuncevoZracenjeCollection()
        {
            ChildObject = this;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviGlobalnoSuncevoZracenje");
            while (dr.Read())
            {
                var col = new GradGlobalnoSuncevoZracenje(dr);
                Add(col);
            }
            dr.Close();
        }

        public GradGlobalnoSuncevoZracenjeCollection(Grad grad)
        {
            ChildObject = this;
            _grad = grad;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviGlobalnoSuncevoZracenje WHERE IdGradovi='" + grad.Id + "'");
            // An empty result decides between loading stored rows and seeding defaults, and the
            // reader is closed in both branches.
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    var col = new GradGlobalnoSuncevoZracenje(dr);
                    Add(col);
                }
                dr.Close();
            }
            else
            {
                dr.Close();
                // mjeseci od 1 do 13
                for (int i = 1; i <= 13; i++)
                {
                    // Each month id i from 1 to 13 is looked up in MjesecCollection, so a city
                    // without rows ends up with 13 entries.
                    var col = new GradGlobalnoSuncevoZracenje(grad, MjesecCollection.Instance.Find(i));
                    Add(col);
                }
            }
        }
    
        
        /// <summary>
        /// Only empties the in-memory list and leaves the database rows in place.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
        }

        public void RemoveCollection()
        {
            ManageDB.ExecuteNonQuery("DELETE FROM GradoviGlobalnoSuncevoZracenje WHERE IdGradovi = '" + _grad.Id + "'");
            // The same delete is repeated against ManageDB.TemplateDB, so the city's rows leave
            // both databases.
            ManageDB.ExecuteNonQuery("DELETE FROM GradoviGlobalnoSuncevoZracenje WHERE IdGradovi = '" + _grad.Id + "'", ManageDB.TemplateDB, false);
        }
        
        /// <summary>
        /// This override does nothing.
        /// </summary>
        public override void Add()
        {
            //paired with Logika.Instance = new Collection();
        }

        //paired with Logika.Add(object o);
        public override void Add(object o)
        {
            base.Add(o);
        }

        //paired with Logika.Remove(object z);
        public override void Remove(object z)
        {
            base.Remove(z);
        }

        public GradGlobalnoSuncevoZracenje this[int index]
        {
            //paired with Logika.Property[int index]
            get
            {
                // The `as` cast yields null when the item at index is not a
                // GradGlobalnoSuncevoZracenje.
                return base[index] as GradGlobalnoSuncevoZracenje;
            }
        }

        public GradGlobalnoSuncevoZracenje Find(object PrimaryKeyValue)
        {
            //paired with Logika.Find(object PrimaryKeyValue)
            return base.Find(PrimaryKeyValue) as GradGlobalnoSuncevoZracenje;
        }

        public GradGlobalnoSuncevoZracenje Find(string ColumnName, object ColumnValue)
        {
            //paired with Logika.Find(string ColumnName, object ColumnValue)
            return base.Find(ColumnName, ColumnValue) as GradGlobalnoSuncevoZracenje;
        }

        public GradGlobalnoSuncevoZracenje Find(string[] ColumnNames, object[] ColumnValues)
        {
            //paired with Logika.Find(string[] ColumnNames, object[] ColumnValues)
            return base.Find(ColumnNames, ColumnValues) as GradGlobalnoSuncevoZracenje;
        }

        /// <summary>
        /// Returns the first entry whose city and month ids both match, or null, by comparing Id
        /// values only.
        /// </summary>
        public GradGlobalnoSuncevoZracenje Find(Grad grad, Mjesec mjesec)
        {
            GradGlobalnoSuncevoZracenje ret = null;
            foreach (GradGlobalnoSuncevoZracenje t in this)
            {
                if (t.IdGradovi == grad.Id && t.IdMjeseci == mjesec.Id)
                {
                    ret = t;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Works like the Grad/Mjesec overload but takes the raw ids, so no objects need to be
        /// looked up first.
        /// </summary>
        public GradGlobalnoSuncevoZracenje Find(int idGradovi, int idMjeseci)
        {
            GradGlobalnoSuncevoZracenje ret = null;
            foreach (GradGlobalnoSuncevoZracenje t in this)
            {
                if (t.IdGradovi == idGradovi && t.IdMjeseci == idMjeseci)
                {
                    ret = t;
                    break;
                }
            }
            return ret;
        }
    }
}
