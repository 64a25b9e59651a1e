/*
 * Represents one row of V3_GradoviValoriziranihMeteoPodataka, with its Id, IdGradovi and name. The
 * table name is set by SetupFields before anything touches the database, and field values are
 * copied from a reader by the inherited InitializeObject. The parameterless constructor inserts a
 * new row at once, and Dispose(object) deletes the row of the object it is given.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    #region "using's"
    using System;
    using System.ComponentModel;
    using DataBase;
    using System.Data.Common;
    using Basics;
    #endregion

    public class GradoviValoriziranihMeteoPodatakaRecord : Logika
    {
        #region "Private fields"
        
        private int _id;
        private int _idGradovi;
        private string _naziv;

        #endregion

        #region "Public property methods"

        /// <summary>
        /// Returns a <see cref="String"/> explaining current table this object represents.
        /// </summary>
        public override string ObjectName
        {
            get { return "Grad valoriziranih podataka"; }
        }
        #endregion

        /// <summary>
        /// Browsable(false) on all three properties keeps them out of the property grid.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            // The private setter means Id cannot be assigned from outside the class.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdGradovi
        {
            get { return _idGradovi; }
            set
            {
                if (_idGradovi != value)
                {
                    _idGradovi = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                }
            }
        }

        #region "Constructors, initializations..."
        public GradoviValoriziranihMeteoPodatakaRecord()
        {
            //parentni konstruktori osnovnih komponente ce inicijalizirati polja i svojstva!!!
            //ovdje dodajemo ono sto je specifizno za ovaj konkretni podatak
            SetupFields();
            // Inserts a row built from the default field values, then reads back the id that the
            // database generated.
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            _id = ManageDB.GetLastInsertedId();
        }

        public GradoviValoriziranihMeteoPodatakaRecord(int Id)
        {
            //inicijaliziraj polja
            SetupFields();
            //dohvati zapis...
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            // If no row has this Id, nothing is read and the object keeps its defaults: Id 0 and
            // an empty Naziv.
            if (dr.Read())
                FillObject(dr);

            dr.Close();
        }

        /// <summary>
        /// Fills the object from the reader's current row. The caller must already have called Read
        /// and stays responsible for closing the reader.
        /// </summary>
        public GradoviValoriziranihMeteoPodatakaRecord(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
        }
        #endregion

        #region "Implementation of [Logika] class methods"

        void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            // Deletes the row of the passed object, which need not be this instance.
            ManageDB.ExecuteNonQuery( ManageDB.CreateSQLDelete(objectToDispose) );
            objectToDispose = null;
        }

        #endregion

        private void SetupFields()
        {
            // Must run first in every constructor, because the SQL built afterwards depends on
            // CorrespondingTable.
            this.CorrespondingTable = "V3_GradoviValoriziranihMeteoPodataka";
            this._naziv = "";
        }
    }
}
