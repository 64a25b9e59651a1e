using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.GraniceIzmedjuZona
{
    /// <summary>
    /// Class defines the type of the surface between two zones
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TipSucelja : Logika
    {
        #region Fields
        /// <summary>
        /// Constant defines the category for this class
        /// </summary>
        public const string category = "Osnovni podaci o tipu sučelja";
        /// <summary>
        /// Constant defines the category description for this class
        /// </summary>
        public const string categoryDesc = "Osnovni podaci o tipu sučelja";
        /// <summary>
        /// Field represents the Id in database
        /// </summary>
        private int _id;
        /// <summary>
        /// Field represents the NazivTipaSucelja in database
        /// </summary>
        private string _naziv;
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Creates a new instance, and automatically gives it a new unique ID.
        /// </summary>
        public TipSucelja()
        {
            // The table name must be set before CreateSQLInsert builds the statement from it.
            SetupFields();

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            // The Id comes from the last inserted row, so no other insert may run between the
            // insert and this call.
            _id = ManageDB.GetLastInsertedId();
            // Only this constructor registers the object in the collection; the others leave that
            // to the caller.
            TipSuceljaCollection.Instance.Add(this);
        }

        /// <summary>
        /// Creates a new instance based on its ID.
        /// </summary>
        public TipSucelja(int Id)
        {
            SetupFields();
            // Id is an int, so the concatenated value holds only digits; when no row matches, the
            // object keeps its default fields and Id 0.
            string sql = @"SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'";
            DbDataReader dr = ManageDB.GetDataReader(sql);
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        ///<summary>
        ///Creates a new instance based on the provided <see cref="DbDataReader"/>.
        ///</summary>
        public TipSucelja(DbDataReader dr)
        {
            // Fields are set up inside FillObject, so the reader-based constructor still gets the
            // table name.
            FillObject(dr);
        }
        #endregion

        /// <summary>
        /// Function initializes the fields of this instance.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "TipoviSucelja";
            _naziv = "";
        }

        /// <summary>
        /// Prepares this instance to dynamically fill with data from the given DataReader.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; it only marks where filling can fail.
                throw;
            }
        }


        /// <summary>
        /// Deletes this class from the database
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Deletes the row of the given object; clearing the parameter does not affect the
            // caller's reference, and the object stays in the collection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        /// <summary>
        /// User friendly name for this class
        /// </summary>
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Sučelje u granici";
            }
        }
        #region Properties
        /// <summary>
        /// Property is used to get and set the Id, the primary key for this object.
        /// </summary>
        [AutoIncrementAttribute(true)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj tipa sučelja")]
        [DefaultValue("")]
        [Category("Osnovni podaci o tipu sučelja")]
        [ReadOnly(true)]
        [DataBaseAttribute(true)]
        [PrimaryKeyAttribute(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            private set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Property is used to get and set the name of this type of surface.
        /// </summary>
        [DefaultValue("")]
        [ReadOnly(false)]
        [DataBaseAttribute(true)]
        [Description("Naziv tipa sučelja")]
        [DisplayName("Naziv tipa sučelja")]
        [Category("Osnovni podaci o tipu sučelja")]
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                }
            }
        }
        #endregion
    }
}
