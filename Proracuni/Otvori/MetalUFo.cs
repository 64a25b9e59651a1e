/*
 * Mirrors one row of the MetalUFo table as an object whose writes go straight to the database. The
 * parameterless constructor inserts a new row, takes the generated key into _id and registers the
 * instance in MetalUFoCollection. The other two constructors fill the fields from an existing row
 * instead. Every constructor path calls SetupFields first, so the SQL helpers work against
 * CorrespondingTable. Changing d or ufo raises a change notification and at once updates that
 * single column.
 */
using System;
using System.ComponentModel;
using Basics;

namespace Proracuni.Otvori
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MetalUFo : Logika, IDatabaseObject
    {
        #region FIELDS

        /// <summary>
        /// Property-grid category name, used by the Category attribute on Id.
        /// </summary>
        public const string category = "Osnovni podaci o  MetalUFo";

        int _id;
        int _d;
        float _ufo;

        #endregion //FIELDS


        #region CONSTRUCTOR

        public MetalUFo()
        {
            // Must come before CreateSQLInsert so the insert is built for the MetalUFo table.
            SetupFields();
            string sqlStatement = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlStatement);
            // Taken right after the insert, and written to the field directly, so no change
            // notification fires during construction.
            _id = DataBase.ManageDB.GetLastInsertedId(); //returns last created Id
            // Only newly inserted objects are registered here; the loading constructors do not add
            // to the collection.
            MetalUFoCollection.Instance.Add(this);
        }

        public MetalUFo(int Id)
        {
            SetupFields();
            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM  MetalUFo WHERE Id = '" + Id + "'");
            // If no row matches, every field keeps its default value, so Id stays 0.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Fills from the reader's current row as the caller left it; this constructor itself
        /// neither calls Read nor closes the reader.
        /// </summary>
        public MetalUFo(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }

        /// <summary>
        /// Shared by both loading constructors: it sets the table first, then passes this object
        /// and the reader to the inherited InitializeObject, and any exception reaches the caller
        /// unchanged.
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
        /// Deletes the database row of the object passed in, which need not be this instance, then
        /// forces a garbage collection.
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
                return "Metal";
            }
        }

        #endregion /NOTVISIBLE

        #region READONLY

        [Description("Identifikacijski broj DrvoUF zapisa")]
        [DataBase(true)]
        [ReadOnly(true)]
        [Category(MetalUFo.category)]
        [DisplayName("#")]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            // Private setter, so outside code cannot change the key; unlike d and ufo, it raises a
            // notification but issues no UPDATE.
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
        public int d
        {
            get { return _d; }
            set
            {
                // Equal values skip everything, so setting the same number again sends no
                // notification and no database write; otherwise the field is assigned before the
                // UPDATE for column d is built.
                if (_d != value)
                {
                    _d = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "d"));
                }
            }
        }

       
        [DataBase(true)]
        [Browsable(false)]
        public float ufo
        {
            get { return _ufo; }
            set
            {
                // Exact float comparison: setting 0.5f twice writes once, while 0.5f then 0.50001f
                // writes twice, each time updating only column ufo.
                if (_ufo != value)
                {
                    _ufo = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "ufo"));
                }
            }
        }

        #endregion /DATABASE
        #endregion //READWRITE

        #endregion //PROPERTIES


        #region METHODS

        /// <summary>
        /// Names the table that the inherited SQL helpers use; every constructor path calls this
        /// before it touches the database.
        /// </summary>
        void SetupFields()
        {
            CorrespondingTable = "MetalUFo";
        }

        #endregion //METHODS
    }
}
