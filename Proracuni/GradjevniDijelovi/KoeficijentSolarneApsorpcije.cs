using System;
using Basics;
using DataBase;
using System.Data.Common;
using System.ComponentModel;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Tablica za koeficijenta solarne apsorpcije (alfa_s/c)
    /// </summary>
    public class KoeficijentSolarneApsorpcije : Logika
    {
        #region Parameters
        /// <summary>
        /// Kategorija za parametre u PropertyGrid-u
        /// </summary>
        public const string category = "Osnovni podaci";
        /// <summary>
        /// Opis categorije za parametre u PropertyGrid-u
        /// </summary>
        public const string categoryDesc = "Osnovni podaci";

        /// <summary>
        ///ID - osvježava se prilikom Insert-a
        /// Corresponding table - KoeficijentSolarneApsorpcije - Id
        /// User friendly name - Sifra zapisa
        /// Type - INT
        /// Length - 10
        /// </summary>
        private int _id;

        /// <summary>
        /// Površina
        /// Corresponding table - KoeficijentSolarneApsorpcije - Povrsina
        /// User friendly name - Površina
        /// Type - VARCHAR
        /// Length - 50
        /// </summary>
        private string _povrsina;

        /// <summary>
        /// Alfa_S_c
        /// Corresponding table - KoeficijentSolarneApsorpcije - Alfa_S_c
        /// User friendly name - Koeficijent solarne apsorpcije
        /// Type - DECIMAL
        /// Length - 2,2
        /// </summary>
        private float _alfa_S_c;
        
        /// <summary>
        /// Defaultna vrijednost;
        /// Corresponding table - KoeficjenatiSolarneApsorpcije - Default
        /// User friendly name - Defaultna vrijednost
        /// Type - INT
        /// Length - 1
        /// </summary>
        private int _default;
        #endregion Parameters

        #region Constructors

        /// <summary>
        /// Default konstruktor, postavlja sve parametre na default vrijednosti i izvršava
        /// insert u bazu.
        /// </summary>
        public KoeficijentSolarneApsorpcije()
        {
            // Creating an object this way inserts a database row immediately and registers the
            // object in the shared collection.
            this.SetupFields();
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
            KoeficijentSolarneApsorpcijeCollection.Instance.Add(this);
        }

        /// <summary>
        /// Konstruktor koji učitava parametre iz baze na temelju danog ID-a.
        /// </summary>
        /// <param name="Id">ID za pronalaženje u bazi.</param>
        public KoeficijentSolarneApsorpcije(int Id)
        {
            this.SetupFields();
            // The table name comes from CorrespondingTable, so SetupFields must run before this
            // query is built.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Konstruktor koji učitava parametre iz proslijeđenog DbDataReadera.
        /// </summary>
        /// <param name="dr">DbDataReader sa podacima za učitavanje.</param>
        public KoeficijentSolarneApsorpcije(DbDataReader dr)
        {
            // FillObject calls SetupFields itself, so this path also gets the table name.
            FillObject(dr);
        }

        /// <summary>
        /// Postavlja defaultne vrijednosti u fieldove.
        /// Stringovi se postavljaju kao prazni, a brojevni na 0.
        /// </summary>
        private void SetupFields()
        {
            // _default is not reset here and keeps the value 0 of a new field.
            this.CorrespondingTable = "KoeficijentiSolarneApsorpcije";
            _povrsina = "";
            _alfa_S_c = 0;
        }

        /// <summary>
        /// Popunjava objekt poljima iz DbDataReadera.
        /// </summary>
        /// <param name="dr">DbDataReader koji sadrži podatke za objekt.</param>
        private void FillObject(DbDataReader dr)
        {
            // Defaults are set first, so columns missing from the reader stay empty or 0.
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
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Vraća naziv objekta (koristi se npr. za property u property gridu).
        /// </summary>
        /// <returns></returns>
        [SlobodnostojeceVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Koeficijent solarne apsorpcije";
            }
        }
        /// <summary>
        /// ID - osvježava se prilikom Insert-a
        /// Corresponding table - KoeficijentSolarneApsorpcije - Id
        /// User friendly name - Šifra zapisa
        /// Type - INT
        /// Length - 10
        /// </summary>
        [AutoIncrement(true)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [DataBase(true)]
        [DisplayName("ID")]
        [Category(category)]
        [Description("Identifikacijski broj.")]
        [DefaultValue("")]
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
        /// Površina
        /// Corresponding table - KoeficijentSolarneApsorpcije - Povrsina
        /// User friendly name - Površina
        /// Type - VARCHAR
        /// Length - 50
        /// </summary>
        [DataBase(true)]
        [Browsable(true)]
        public string Povrsina
        {
            get
            {
                return _povrsina;
            }
            private set
            {
                if (_povrsina != value)
                {
                    _povrsina = value;
                }
            }
        }

        /// <summary>
        /// Alfa_S_c
        /// Corresponding table - KoeficijentSolarneApsorpcije - Alfa_S_c
        /// User friendly name - Koeficijent solarne apsorpcije
        /// Type - DECIMAL
        /// Length - 2,2
        /// </summary>
        [DataBase(true)]
        [Browsable(true)]
        public float Alfa_S_c
        {
            get
            {
                return _alfa_S_c;
            }
            private set
            {
                if (_alfa_S_c != value)
                {
                    _alfa_S_c = value;
                }
            }
        }

        /// <summary>
        /// Defaultna vrijednost;
        /// Corresponding table - KoeficjenatiSolarneApsorpcije - Default
        /// User friendly name - Defaultna vrijednost
        /// Type - INT
        /// Length - 1
        /// </summary>
        [DataBase(true)]
        public int Default
        {
            get
            {
                return _default;
            }
            set
            {
                if (_default != value)
                {
                    _default = value;
                }
            }
        }

        /// <summary>
        /// Provjera da li je trenutni koeficijent defaultni.
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                // Any non-zero Default counts as default, not only 1.
                if (this.Default == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion Properties
    }
}
