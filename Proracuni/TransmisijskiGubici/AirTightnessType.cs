/*
 * Holds one air-tightness category from table AirTightnessType: a text label and a float Nue,
 * which its Description ties to the number of air changes between unheated and outside space.
 * Creating a category inserts its row at once, and each setter writes its column back only when
 * the value changes. Unlike ToplinskiMostSlika, the parameterless constructor also adds the new
 * object to AirTightnessTypeCollection.Instance by itself.
 */
using System;
using Basics;
using DataBase;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.TransmisijskiGubici
{
    public class AirTightnessType : Logika
    {
        public const string category = "Zrakonepropusnost ";

        #region Atributi
        private int _id;
        private string _tightnessType;
        private float _nue;


        #endregion Atributi
        /// <summary>
        /// The row is inserted and its key read before the object joins the collection, so the
        /// cached object already carries its Id.
        /// </summary>
        public AirTightnessType()
        {
            SetupFields();
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            this._id = ManageDB.GetLastInsertedId();
            AirTightnessTypeCollection.Instance.Add(this);
        }
        public AirTightnessType(DbDataReader dr)
        {
            FillObject(dr);
        }

        /// <summary>
        /// If no row has this Id, only the table name is set and Id stays 0.
        /// </summary>
        public AirTightnessType(int Id)
        {

            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM AirTightnessType WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        private void SetupFields()
        {
            this.CorrespondingTable = "AirTightnessType";
        }

        /// <summary>
        /// Sets the table name again before InitializeObject fills the fields, so the reader
        /// constructor also gets it; exceptions pass to the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (System.Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Deletes the row of the object passed in, which may differ from this one, then forces a
        /// garbage collection.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            System.GC.Collect();
        }
        
        #region Properties

        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Zrakonepropusnost";
            }
        }

        /// <summary>
        /// The key is set from GetLastInsertedId after an insert; the private setter only raises a
        /// notification and issues no SQL.
        /// </summary>
        [DataBase(true),
         AutoIncrement(false),
         DisplayName("ID"),
         Description("Identifikacijski broj zrakonepropusnog tipa."),
         DefaultValue(""),
         PrimaryKey(true),
         Category(category),
         ReadOnly(true)]
        public int Id
        {
            get
            {
                return this._id;
            }
            private set
            {
                this._id = value;
                OnPropertyValueChanged();
            }
        }

        [DataBase(true),
         DisplayName("Zrakonepropusnost"),
         Description("Zrakonepropusni tip od kojeg ovisi broj izmjena zraka između negrijanog i vanjskog prostora."),
         DefaultValue(""),
         Category(category)]
        public string TightnessType
        {
            get { return this._tightnessType; }
            // Writes column TightnessType only when the text differs, so assigning an equal
            // string, or null over null, runs no query.
            set { if (this._tightnessType != value) { this._tightnessType = value; OnPropertyValueChanged(); ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TightnessType")); } }
        }

        [Description("Broj izmjena zraka između negrijanog i vanjskog prostora."),
         DataBase(true), Category(category), DefaultValue(""),
         DisplayName("n")]
        public float Nue
        {
            get { return this._nue; }
            // An exact float comparison decides whether column Nue is updated; for example,
            // assigning 0.5 and then 0.5 again writes only once.
            set { if (this._nue != value) { this._nue = value; OnPropertyValueChanged(); ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Nue")); } }
        }
        #endregion Properties
    }
}
