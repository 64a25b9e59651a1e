/*
 * Represents one row of table GrupeMaterijala: a material group with a name and an integer flag
 * marking the user group. The parameterless constructor inserts a new row at once, reads back its
 * generated id and registers the object in GrupaMaterijalaCollection, so each new object is also a
 * new row. The other constructors only read, either by Id with their own query or from a reader
 * supplied by the collection. Reader rows are filled through Logika.InitializeObject, or through
 * LoadData in Repository state.
 */
using Basics;
using System;
using System.ComponentModel;
using System.Data.Common;

using DataBase;


namespace Proracuni.Materijali
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GrupaMaterijala : Logika
    {

        #region Constructors

        //Konstruktor klase
        public GrupaMaterijala()
        {
            SetupFields();
            // The name must be set before CreateSQLInsert builds the insert, because SetupFields
            // here sets only the table name.
            _nazivGrupe = "";

            // The insert runs before GetLastInsertedId so that the id read back belongs to this
            // row. Only after that is the object added to the collection.
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            _id = ManageDB.GetLastInsertedId();
            GrupaMaterijalaCollection.Instance.Add(this);

        }

        public GrupaMaterijala(int Id)
        {
            SetupFields();

            // The using block closes the reader even when FillObject throws. If no row matches,
            // NazivGrupe stays null and KorisnickaGrupa stays 0.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GrupeMaterijala" +
                " WHERE Id = '" + Id + "'"))
            {
                if (dr.Read())
                {
                    FillObject(dr);
                }
            }
        }

        //Konstruktor klase sa značajkama.
        public GrupaMaterijala(DbDataReader dr)
        {
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Repository)
            {
                // SetupFields runs first so the object has its table name even though LoadData
                // bypasses InitializeObject.
                SetupFields();
                LoadData(dr);
                return;
            }

            FillObject(dr);
        }

        #endregion

        #region Methods

        //Metoda za postavljanje osnovnih podataka.
        private void SetupFields()
        {
            CorrespondingTable = "GrupeMaterijala";

        }

        //Ucitava osnovne podatke grupe materijala iz baze podataka
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        //Metoda za brisanje grupe materijala iz baze podataka.
        public void Dispose(Object objectToDispose)
        {
            // Deletes the row of the passed object and forces a garbage collection. The object is
            // not removed from GrupaMaterijalaCollection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            System.GC.Collect();
        }

        //Metoda za učitavanje podataka iz baze podataka.
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            NazivGrupe = dr["NazivGrupe"].ToString();
            // A NULL KorisnickaGrupa column becomes an empty string, which makes int.Parse throw
            // FormatException.
            KorisnickaGrupa = int.Parse(dr["KorisnickaGrupa"].ToString());
        }


        #endregion
       
        #region Overridden Methods

        public override string ToString()
        {

            return NazivGrupe;
        }

        #endregion

        #region Properties

        //Vraca vrstu povezanu objektu na hrvatskom jeziku
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get { return "Grupa materijala"; }
        }

        public const string category = "Osnovni podaci o grupi materijala";
        public const string categoryDesc =   "Omogućuje promjenu osnovnih podataka o grupi materijala";  
              
        int _id;


        //Returns the primary key of the object                
        [Description("Identifikacijski broj grupe materijala")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true), AutoIncrement(true)]
        [Category(category)]
        [DisplayName("ID")]
        [DefaultValue("")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _nazivGrupe;

        //Vraca naziv grupe materijala
        [Description("Naziv grupe materijala")]
        [DataBase(true)]
        [Category(category)]
        [DisplayName("Naziv")]
        [DefaultValue("")]
        public string NazivGrupe
        {

            get { return _nazivGrupe; }
            set
            {
                if (this._nazivGrupe != value )
                    _nazivGrupe = value;
            }
        }

        private int _korisnickaGrupa;

        //Oznaka korisnicke grupe
        [DataBase(true), Browsable(false)]
        public int KorisnickaGrupa 
        {
            get { return _korisnickaGrupa; }
            set 
            {
                if (_korisnickaGrupa != value)
                    _korisnickaGrupa = value;
            }
        }

        //Boolean property for korisnicka grupa
        [Browsable(false)]
        public bool ChkKorisnickaGrupa
        {
            get
            {
                // Any non-zero value marks the user group. GetKorisnickaGrupaMaterijala returns
                // the first group for which this is true.
                if (KorisnickaGrupa == 0)
                    return false;
                else
                    return true;
            }
        }


        #endregion

    }
}
