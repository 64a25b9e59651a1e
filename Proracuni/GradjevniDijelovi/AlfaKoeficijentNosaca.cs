/*
 * Maps one row of the AlfaKoeficijentiNosaca table to an object that the
 * AlfaKoeficijentNosacaCollection singleton holds. The parameterless constructor inserts a new row
 * built from default values, reads back the generated key and registers itself in the collection.
 * The Id constructor loads an existing row through a reader it opens and closes itself. The reader
 * constructor only copies values from a row the caller has already read. In every path, values
 * reach the fields through InitializeObject, inherited from Logika, after SetupFields has reset
 * them.
 */
using System;

using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AlfaKoeficijentNosaca : Logika
    {
        public const string category = "Osnovni podaci o alfa koeficijentu nosača";
        public const string categoryDesc = "Osnovni podaci o alfa koeficijentu nosača";

        int _id;
        string _tipPricvrscenja;
        float _alfa;

        #region Constructors
        public AlfaKoeficijentNosaca()
        {
            // Defaults and the table name are set before the insert SQL is built from this object.
            SetupFields();

            string insertString = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(insertString);
            // Read right after the insert so the key belongs to the row this constructor just
            // created.
            _id = ManageDB.GetLastInsertedId();

            // Registering here is what lets AlfaKoeficijentNosacaCollection.Add() create an item
            // with a bare constructor call and keep no reference.
            AlfaKoeficijentNosacaCollection.Instance.Add(this);
        }
        public AlfaKoeficijentNosaca(int Id)
        {
            SetupFields();

            string sqlSelect = "SELECT * FROM AlfaKoeficijentiNosaca WHERE Id = '" + Id + "'";

            DbDataReader dr = ManageDB.GetDataReader(sqlSelect);
            // If no row has this Id, the object keeps the SetupFields defaults and _id stays 0.
            // Unlike the parameterless constructor, this one never adds itself to the collection.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }
        /// <summary>
        /// The caller owns the reader and must already have called Read. The reader is neither
        /// advanced nor closed here.
        /// </summary>
        public AlfaKoeficijentNosaca(DbDataReader dr)
        {
            FillObject(dr);
        }
        private void SetupFields()
        {
            CorrespondingTable = "AlfaKoeficijentiNosaca";
            _tipPricvrscenja = "";
            _alfa = 0;
        }
        private void FillObject(DbDataReader dr)
        {
            // Repeated here so CorrespondingTable and the defaults are also set on the
            // reader-constructor path, which has no SetupFields call of its own.
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            { throw; }
        }
        #endregion
        /// <summary>
        /// Deletes the database row for the object passed in, which need not be this instance. The
        /// object stays in the collection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }
        #region Properties
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Alfa koeficijent";
            }
        }


        [Category(category)]
        [Description("Identifikacijski broj alfa koeficijenta.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBase(true)]
        [DisplayName("ID")]
        [AutoIncrement(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Browsable(true)]
        [DataBase(true)]
        public string TipPricvrscenja
        {
            get { return _tipPricvrscenja; }
            // The setter is private, so outside code can read TipPricvrscenja but only this class
            // can set it.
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
            get
            {
                return _alfa;
            }
            // As with TipPricvrscenja, the private setter limits writes to this class, and the
            // comparison only skips assigning an equal value.
            private set
            {
                if (_alfa != value)
                {
                    _alfa = value;
                }
            }
        }
        #endregion
    }
}
