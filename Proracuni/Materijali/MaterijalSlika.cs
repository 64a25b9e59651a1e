/*
 * Links a Materijal to an image path stored as one row of MaterijaliSlike. The constructor that
 * takes a material inserts a new row and keeps its generated Id. The Id and reader constructors
 * fill the object through Logika.InitializeObject. The material is stored as a reference and
 * exposed to the database as IdMaterijali, resolved through MaterijalCollection.Instance. Unlike
 * MaterijalHetero, these setters only raise change notifications and write nothing to the
 * database.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Materijali
{
    public class MaterijalSlika: Logika, IDatabaseObject, IUnsubscribe
    {
        #region FIELDS
        private int _id;
        private Materijal _materijal;
        private string _slika;

        #endregion

        #region CONSTRUCTORS
        public MaterijalSlika(Materijal materijal)
        {
            SetupFields();
            // The material is assigned before the INSERT is built, so IdMaterijali already returns
            // its Id at that point.
            _materijal = materijal;
            var sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            // Written to the field directly, bypassing the Id setter's notification.
            _id = ManageDB.GetLastInsertedId();
        }

        public MaterijalSlika(int Id)
        {
            SetupFields();
            // If no row matches, the object keeps no Id (0), no material and no path.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM MaterijaliSlike WHERE Id = '" + Id +  "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        public MaterijalSlika(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
        }
        #endregion

        #region METHODS
        private void FillObject(DbDataReader dr)
        {
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetupFields(){
            CorrespondingTable = "MaterijaliSlike";
        }

        /// <summary>
        /// Deletes the database row of the passed object; this object's fields are left unchanged.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        private void SubscribeEvents()
        {
        }
        /// <summary>
        /// Funkcija se koristi za odjavljivanje eventova. 
        /// </summary>
        public void UnsubscribeEvents()
        {
        }

        #endregion
        #region PROPERTIES

        public override string ObjectName
        {
            [SlobodnostojeceVisible(false)]
            [GlavniProjektVisible(false)]
            [IdejniProjektVisible(false)]
            [StambeneNestambeneVisible(false)]
            [EnergetskiCertifikatVisible(false)]
            [Browsable(false)]
            get { return "Slika materijala za heterogeni sloj"; }
        }
        [DataBase(true)]
        [PrimaryKey(true)]
        [ReadOnly(true)]
        [AutoIncrement(true)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj materijala")]
        [DefaultValue("")]
        public int Id
        {
            get { return _id; }
            // Public setter that only notifies; it does not touch the database.
            set { _id = value; OnPropertyValueChanged(); }
        }

        [Browsable(false)]
        public Materijal Materijal
        {
            get { return _materijal; }
            set
            {
                if (_materijal != value)
                {
                    _materijal = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdMaterijali
        {
            // Reads 0 when no material is set.
            get { return Materijal == null ? 0 : Materijal.Id; }
            // Uses the int overload of Find, so an Id that matches nothing leaves Materijal null.
            set { Materijal = MaterijalCollection.Instance.Find(value); }
        }

        [DataBase(true)]
        [ReadOnly(true)]
        [DisplayName("Slika")]
        [Description("Putanja prema slici materijala.")]
		[DefaultValue("")]
        public string Slika
        {
            get { return _slika; }
            // Only notifies on a real change; the path is not written back here.
            set { if (_slika != value) { _slika = value; OnPropertyValueChanged(); } }
        }
        #endregion
    }
}
