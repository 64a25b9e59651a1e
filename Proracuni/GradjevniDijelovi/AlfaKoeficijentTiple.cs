/*
 * Maps one row of the AlfaKoeficijentiTiple table to an object whose data values cannot be set
 * from outside. The parameterless constructor inserts a row built from default values, reads back
 * its key and adds the object to the shared collection. The Id constructor queries one row and
 * fills the object through the base class's InitializeObject. The reader constructor fills from a
 * reader the caller has already positioned. ChkZidovi and ChkKrovovi turn the integer Zidovi and
 * Krovovi values into flags.
 */
#region

using System;
using Basics;
using System.ComponentModel;
using System.Data.Common;

#endregion

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node with
    /// its own properties.
    /// </summary>
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class AlfaKoeficijentTiple : Logika
    {
        /// <summary>
        /// The category.
        ///     Default category name.
        /// </summary>
        public const string category = "Osnovni podaci o alfa koeficijentu tiple";

        /// <summary>
        /// The category desc.
        /// </summary>
        public const string categoryDesc = "Osnovni podaci o alfa koeficijentu tiple";

        #region Constructors

        /// <summary>
        /// SetupFields must run before CreateSQLInsert, because the insert is built from this
        /// object and so writes the empty type and zero values as the new row; _id then comes from
        /// GetLastInsertedId right after that insert.
        /// </summary>
        public AlfaKoeficijentTiple()
        {
            SetupFields();

            var sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);

            _id = DataBase.ManageDB.GetLastInsertedId();
            
            AlfaKoeficijentTipleCollection.Instance.Add(this);
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one neither inserts a row nor adds the object
        /// to the collection. If no row matches, the object keeps the SetupFields defaults and Id
        /// stays 0.
        /// </summary>
        public AlfaKoeficijentTiple(int Id)
        {
            SetupFields();
            
            var dr =
                DataBase.ManageDB.GetDataReader("SELECT * FROM AlfaKoeficijentiTiple WHERE Id = '" + Id + "'");

            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();
        }

        public AlfaKoeficijentTiple(DbDataReader dr)
        {
            // In batch processing LoadData copies the five columns by name. Otherwise FillObject
            // resets the defaults and passes the reader to InitializeObject. This constructor
            // neither advances nor closes the reader.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.BatchProcessing)
            {
                LoadData(dr);
            }
            else
            {
                FillObject(dr);    
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Setups the fields.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "AlfaKoeficijentiTiple";
            _tipPricvrscenja = "";
            _alfa = 0;
            _zidovi = 0;
            _krovovi = 0;
        }

        /// <summary>
        /// Fills the object.
        /// </summary>
        /// <param name="dr">The dr.</param>
        private void FillObject(DbDataReader dr)
        {
            // Resetting first means any field the fill leaves unset holds its default rather than
            // an earlier value.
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

        #endregion

        #region Public Methods

        /// <summary>
        /// Deletes the row for the object passed in, which need not be this instance, and removes
        /// nothing from AlfaKoeficijentTipleCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        #region Data Loading

        /// <summary>
        /// Each value goes through ToString and then Parse. A DBNull column becomes an empty
        /// string, so int.Parse or float.Parse throws FormatException for it, and TipPricvrscenja
        /// is set to "". For example, a Zidovi value of 1 becomes "1" and then 1.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            TipPricvrscenja = dr["TipPricvrscenja"].ToString();
            Alfa = float.Parse(dr["Alfa"].ToString());
            Zidovi = int.Parse(dr["Zidovi"].ToString());
            Krovovi = int.Parse(dr["Krovovi"].ToString());
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// The _id.
        /// </summary>
        private int _id;

        /// <summary>
        /// The _tip pricvrscenja.
        /// </summary>
        private string _tipPricvrscenja;

        /// <summary>
        /// The _alfa.
        /// </summary>
        private float _alfa;
        /// <summary>
        /// The _zidovi.
        /// </summary>
        private int _zidovi;
        /// <summary>
        /// The _krovovi.
        /// </summary>
        private int _krovovi;

        #endregion

        #region Public Properties

        /// <summary>
        /// Instance name.
        /// </summary>
        /// 
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            // Every instance returns the same name, whatever its data.
            get { return "Alfa koeficijent"; }
        }

        /// <summary>
        /// The id.
        /// </summary>
        [DisplayName("ID")]

        [DataBase(true)]
        [ReadOnly(true)]

        [DefaultValue("")]
        [Description("Identifikacijski broj alfa koeficijenta.")]
        [Category(category)]

        [AutoIncrement(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets the tip pricvrscenja.
        /// </summary>
        /// <value>
        /// The tip pricvrscenja.
        /// </value>
        [DataBase(true)]
        [Browsable(true)]
        public string TipPricvrscenja
        {
            get { return _tipPricvrscenja; }
            // The setter is private, so after construction the value can change only from inside
            // this class. The equality check only skips assigning the same value again.
            private set
            {
                if (_tipPricvrscenja != value)
                {
                    _tipPricvrscenja = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(true)]
        public float Alfa
        {
            get { return _alfa; }
            private set
            {
                if (_alfa != value)
                {
                    _alfa = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(true)]
        public int Zidovi
        {
            get { return _zidovi; }
            private set
            {
                if (_zidovi != value)
                {
                    _zidovi = value;
                }
            }
        }

        [Browsable(true)]
        public Boolean ChkZidovi
        {
            // The flag has no backing field and is recomputed on each read. Any nonzero Zidovi,
            // including a negative one, gives true: 2 gives true and 0 gives false.
            get
            {
                if (Zidovi == 0) return false;
                return true;
            }
        }

        [DataBase(true)]
        [Browsable(true)]
        public int Krovovi
        {
            get { return _krovovi; }
            private set
            {
                if (_krovovi != value)
                {
                    _krovovi = value;
                }
            }
        }

        [Browsable(true)]
        public Boolean ChkKrovovi
        {
            // Same rule as ChkZidovi, applied to Krovovi: 0 gives false and any other value gives
            // true.
            get
            {
                if (Krovovi == 0) return false;
                return true;
            }
        }
        #endregion
    }
}
