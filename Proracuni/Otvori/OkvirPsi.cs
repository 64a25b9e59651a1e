/*
 * Mirrors one row of the OkviriPsi table as an object that is either inserted into the database or
 * loaded from it. The parameterless constructor inserts a row, stores the generated key and
 * registers the instance in OkvirPsiCollection. The Id and reader constructors fill the fields
 * from an existing row instead. Every constructor path calls SetupFields first, so the SQL helpers
 * target OkviriPsi. Psi1 and Psi2 change only the in-memory fields: their setters send nothing to
 * the database and raise no notification.
 */
using System;
using System.ComponentModel;
using Basics;

namespace Proracuni.Otvori
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OkvirPsi : Logika, IDatabaseObject
    {
        #region FIELDS

        /// <summary>
        /// Property-grid category name, used by the Category attribute on Id.
        /// </summary>
        public const string category = "Osnovni podaci o OkvirPsi";

        int _id;
        float _psi1;
        float _psi2;
       
        #endregion //FIELDS


        #region CONSTRUCTOR

        public OkvirPsi()
        {
            // Sets the table before CreateSQLInsert builds the statement.
            SetupFields();
            string sqlStatement = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlStatement);
            // Written to the field directly, so no change notification fires during construction.
            _id = DataBase.ManageDB.GetLastInsertedId(); //returns last created Id
            // Only newly inserted rows are registered; the loading constructors skip the
            // collection.
            OkvirPsiCollection.Instance.Add(this);
        }

        public OkvirPsi(int Id)
        {
            SetupFields();
            // Queries OkviriPsi, the same plural table name that SetupFields sets.
            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM OkviriPsi WHERE Id = '" + Id + "'");
            // The finally block closes the reader even when FillObject throws.
            try
            {
                // With no matching row, the fields keep their defaults and Id stays 0.
                if (dr.Read())
                {
                    FillObject(dr);
                }
            }
            finally
            {
                dr.Close();
            }
        }

        /// <summary>
        /// Reads from the caller's current row; this constructor itself neither advances nor closes
        /// the reader.
        /// </summary>
        public OkvirPsi(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }

        /// <summary>
        /// Sets the table, then hands this object and the reader to the inherited InitializeObject;
        /// exceptions reach the caller unchanged.
        /// </summary>
        void FillObject(System.Data.Common.DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row of the object passed in, which need not be this instance, then forces a
        /// garbage collection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }


        #endregion //CONSTRUCTOR


        #region PROPERTIES
        #region NOTVISIBLE

        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Podaci o okviru";
            }
        }

        #endregion /NOTVISIBLE

        #region READONLY

        [Description("Identifikacijski broj OkvirPsi")]
        [DataBase(true)]
        [ReadOnly(true)]
        [Category(OkvirPsi.category)]
        [DisplayName("#")]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            // Private setter: it raises a notification on change but issues no UPDATE.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion //READONLY

        #region READWRITE
        #region DATABASE

        [Browsable(false)]
        [DataBase(true)]
        public float Psi1
        {
            get { return _psi1; }
            // Stores the value in memory only; unlike the MetalUFo setters, this one issues no
            // UPDATE and no OnPropertyValueChanged.
            set
            {
                if (_psi1 != value)
                {
                    _psi1 = value;    
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Psi2
        {
            get { return _psi2; }
            // Like Psi1, this assigns the field only, with no database write and no change
            // notification.
            set
            {
                if (_psi2 != value)
                {
                    _psi2 = value;
                }
            }
        }

        #endregion /DATABASE
        #endregion //READWRITE

        #endregion //PROPERTIES


        #region METHODS

        /// <summary>
        /// Names the table that the inherited SQL helpers use; every constructor path calls this
        /// before touching the database.
        /// </summary>
        void SetupFields()
        {
            CorrespondingTable = "OkviriPsi";
        }

        #endregion //METHODS
    }
}
