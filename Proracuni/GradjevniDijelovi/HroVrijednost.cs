using System;
using DataBase;
using Basics;
using System.Data.Common;
using System.ComponentModel;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Hro vrijednost za određenu temperaturu.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HroVrijednost : Logika
    {
        #region Parameters
        /// <summary>
        /// ID - osvježava se prilikom Insert-a
        /// Corresponding table - HroVrijednosti - Id
        /// User friendly name - Šifra podatka
        /// Type - INT
        /// Length - 5
        /// </summary>
        private int _id;

        /// <summary>
        /// Temp
        /// Corresponding table - HroVrijednosti - Temperatura
        /// User friendly name - Temperatura
        /// Type - DECIMAL
        /// Length - 2,2
        /// </summary>
        private float _temperatura;

        /// <summary>
        /// U
        /// Corresponding table - HroVrijednosti - Hro
        /// User friendly name - Hro
        /// Type - DECIMAL
        /// Length - 2,2
        /// </summary>
        private float _hro;

        #endregion Parameters
        #region Constructors
        /// <summary>
        /// Default konstruktor - svi parametri se setupaju na default vrijednosti i
        /// radi insert u bazu.
        /// </summary>
        public HroVrijednost()
        {
            // Creating an object this way writes a row to the database immediately, takes the new
            // Id and registers the object in the shared collection.
            this.SetupFields();
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
            // If the collection has not been created yet, this access first loads the whole table.
            HroVrijednostCollection.Instance.Add(this);
        }

        /// <summary>
        /// Konstruktor koji učitava vrijednosti iz baze na temelju danog ID-a
        /// </summary>
        /// <param name="Id">ID za pronalaženje u bazi</param>
        public HroVrijednost(int Id)
        {
            this.SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM HroVrijednosti WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Konstruktor koji učitava vrijednosti iz proslijeđenog DbDataReadera
        /// </summary>
        /// <param name="dr">DbDataReader sa podacima</param>
        public HroVrijednost(DbDataReader dr)
        {
            // In Demo state the fields are read by column name through LoadData. Otherwise
            // InitializeObject fills them.
            if (Basics.SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Demo)
            {
                LoadData(dr);
            }
            else
            {
                FillObject(dr);
            }

        }

        /// <summary>
        /// Postavlja defaultne vrijednosti u fieldove.
        /// Stringovi se postavljaju kao prazni, a brojevni na 0.
        /// </summary>
        private void SetupFields()
        {
            // Sets the table name used by the database helpers. _id is not reset here.
            this.CorrespondingTable = "HroVrijednosti";
            _temperatura = 0;
            _hro = 0;
        }

        /// <summary>
        /// Popunjava objekt poljima iz DbDataReadera.
        /// </summary>
        /// <param name="dr">DbDataReader koji sadrži podatke za objekt.</param>
        private void FillObject(DbDataReader dr)
        {
            // Defaults are set before filling, so a column the reader lacks stays 0.
            this.SetupFields();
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
        /// Briše objekt iz baze pozivom ManageDB.ExecuteNonQuery funkcije.
        /// </summary>
        /// <param name="objectToDispose">Objekt koji treba brisati</param>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        public void LoadData(DbDataReader dr)
        {
            // float.Parse follows the current culture, so the decimal separator in the text must
            // match it.
            this.Id = int.Parse(dr["Id"].ToString());
            this.Temperatura = float.Parse(dr["Temperatura"].ToString());
            this.Hro = float.Parse(dr["Hro"].ToString());
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Vraća naziv objekta (koristi se npr. za property u property gridu).
        /// </summary>
        /// <returns></returns>
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Hro vrijednost";
            }
        }

        /// <summary>
        /// ID - osvježava se prilikom Insert-a
        /// Corresponding table - HroVrijednosti - Id
        /// User friendly name - Šifra podatka
        /// Type - INT
        /// Length - 5
        /// </summary>
        [AutoIncrement(true)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [DataBase(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Temperatura
        /// Corresponding table - HroVrijednosti - Temperatura
        /// User friendly name - Temperatura
        /// Type - DECIMAL
        /// Length - 2,2
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Temperatura
        {
            get
            {
                return _temperatura;
            }
            // The private setters mean only loading code in this class can change the values.
            private set
            {
                if (_temperatura != value)
                {
                    _temperatura = value;
                }
            }
        }

        /// <summary>
        /// U
        /// Corresponding table - HroVrijednosti - Hro
        /// User friendly name - Hro
        /// Type - DECIMAL
        /// Length - 2,2
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Hro
        {
            get
            {
                return _hro;
            }
            private set
            {
                if (_hro != value)
                {
                    _hro = value;
                }
            }
        }
        #endregion Properties

        #region Functions
        public override string ToString()
        {
            return base.ToString();
        }

        #endregion Functions
    }
}
