/*
 * Maps one GradoviKolicinaOborina row, keyed by city id, to an object with the value P. The Grad
 * constructor inserts a new row into both the main and the template database and adds itself to
 * the shared GradKolicinaOborinaCollection, while the id and reader constructors fill the object
 * from existing rows. The static _updateTemplate flag is cleared while those two constructors
 * load, so any P assignment made during loading updates only the main database. After loading,
 * each change to P is written to the main database, then to the template database, and flagged as
 * a user change.
 */
using System;
using Basics;
using System.ComponentModel;
using DataBase;
using System.Data.Common;

namespace Proracuni.KlimatskiPodaci
{
    public class GradKolicinaOborina : Logika, IDatabaseObject
    {
        public const string category = "Grad - kolicina oborina";
        public const string categoryDesc = "Prikazuje podatke o kolicini oborina grada";

        private int idGradovi;
        /// <summary>
        /// Static, so it is shared by every instance, and it is false only while the id or reader
        /// constructor runs.
        /// </summary>
        private static bool _updateTemplate = true;

        private float _p;

        public GradKolicinaOborina(Grad grad)
        {
            idGradovi = grad.Id;
            SetupFields();
            // Instance is fetched before the insert, because its first access loads the whole
            // table; loading after the insert would read this row as well and Add would then put
            // it in the collection twice.
            GradKolicinaOborinaCollection collection = GradKolicinaOborinaCollection.Instance;
            string sql = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(sql);
            ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
            collection.Add(this);
        }

        // Constructor if we are getting record by id, mainly for single records (not lists of col/rows)
        public GradKolicinaOborina(int id)
        {
            _updateTemplate = false;
            SetupFields();
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviKolicinaOborina" + " WHERE IdGradovi = '" + id + "'"))
            {
                // Only the first matching row is used; if none matches, the fields keep their
                // defaults, with an IdGradovi of 0 and a P of 0.
                if (dr.Read())
                {
                     FillObject(dr);
                }
            }
            _updateTemplate = true;
        }

        public GradKolicinaOborina(DbDataReader dr)
        {
            _updateTemplate = false;
            SetupFields();
            // In the Generator state, columns are parsed by LoadData through the P setter, and
            // otherwise they are filled by Logika.InitializeObject.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Generator)
                LoadData(dr);
            else
                FillObject(dr);
            _updateTemplate = true;
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        
        /// <summary>
        /// Deletes the row of objectToDispose, which need not be this instance, from the main and
        /// the template database.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose), ManageDB.TemplateDB, false);
            objectToDispose = null;
            GC.Collect();
        }

        public void LoadData(DbDataReader dr)
        {
            // Values go through their string form, so the column text must be accepted by
            // Int32.Parse and by float.Parse under the current culture.
            this.IdGradovi = Int32.Parse(dr["IdGradovi"].ToString());

            this.P = float.Parse(dr["P"].ToString());
        }

        [System.ComponentModel.Browsable(false)]
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Količina oborina";
            }
        }

        [ReadOnly(true)]
        [System.ComponentModel.Description("Identifikacijski broj grada")]
        [System.ComponentModel.Category(category)]
        [System.ComponentModel.DisplayName("#")]
        [PrimaryKeyAttribute(true)]
        [DataBaseAttribute(true)]
        public int IdGradovi
        {
            get
            {
                return idGradovi;
            }
            private set
            {
                // Raises a change notification only when the id really changes.
                if (idGradovi != value)
                {
                    idGradovi = value;
                    OnPropertyValueChanged();
                }
            }
        }


        [DataBaseAttribute(true)]
        [System.ComponentModel.Browsable(false)]
        public float P
        {
            get { return _p; }
            set
            {
                // Assigning an equal value does nothing: if P is 2.5, setting 2.5 sends no
                // notification and runs no SQL.
                if (_p != value)
                {
                    _p = value;
                    OnPropertyValueChanged();
                    // The UPDATE is built after _p is assigned, so it carries the new value.
                    string sql = ManageDB.CreateSQLUpdate(this, "P");
                    ManageDB.ExecuteNonQuery(sql);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(sql, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                        
                    }
                }
            }
        }

        // CUSTOM WRITTEN PROPERTIES

        public Grad Grad
        {
            get
            {
                // The city is looked up in GradCollection on every read, not cached.
                return GradCollection.Instance.Find(this.IdGradovi);
            }
        }

        // SETUP FIELDS method
        private void SetupFields()
        {
            // Each construction path sets the table name before any SQL is built for this object.
            CorrespondingTable = "GradoviKolicinaOborina";
        }
    }
}
