/*
 * Represents one row of table GrupeMaterijalaHetero, a material group with only an id and a name.
 * The parameterless constructor inserts a row with an empty name, reads back the generated id and
 * registers itself in GrupaMaterijalaHeteroCollection. The Id constructor runs its own query. The
 * reader constructor fills the object through Logika.InitializeObject or, in Repository state,
 * through LoadData.
 */
using Basics;
using System;
using System.ComponentModel;
using System.Data.Common;

using DataBase;


namespace Proracuni.Materijali
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GrupaMaterijalaHetero : Logika
    {

        #region Constructors

        //Konstruktor klase
        public GrupaMaterijalaHetero()
        {
            // SetupFields sets the table name and an empty name, so the inserted row starts with
            // an empty Naziv.
            SetupFields();

            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            // The generated id is read right after the insert so it belongs to this row, and the
            // object joins the collection only after that.
            _id = ManageDB.GetLastInsertedId();
            GrupaMaterijalaHeteroCollection.Instance.Add(this);

        }

        public GrupaMaterijalaHetero(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GrupeMaterijalaHetero" +
                " WHERE Id = '" + Id + "'");

            // When no row matches, the object keeps the SetupFields values: an empty name and Id
            // 0.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        //Konstruktor klase sa značajkama.
        public GrupaMaterijalaHetero(DbDataReader dr)
        {
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Repository)
            {
                SetupFields();
                LoadData(dr);
                return;
            }

            FillObject(dr);
        }

        #endregion

        #region Methods

        //Inicijalizira sve osnovne podatke
        private void SetupFields()
        {
            CorrespondingTable = "GrupeMaterijalaHetero";
            _naziv = "";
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
                // Exceptions from InitializeObject reach the caller with their original stack
                // trace.
                throw;
            }
        }

        //Metoda za brisanje grupe materijala iz baze podataka.
        public void Dispose(Object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            // Deletes the row of the passed object and forces a garbage collection. The object
            // stays in GrupaMaterijalaHeteroCollection.
            System.GC.Collect();
        }

        //Metoda za učitavanje podataka iz baze podataka.
        public void LoadData(DbDataReader dr)
        {
            // Writes the backing fields directly and skips the property setters. A NULL Id column
            // makes int.Parse throw FormatException.
            _id = int.Parse(dr["Id"].ToString());
            _naziv = dr["Naziv"].ToString();        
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
            get { return "Grupa materijala za heterogeni sloj"; }
        }

        /// <summary>
        /// The attributes on Id and Naziv repeat this category text as a literal instead of using
        /// the constant, so the two must be changed together.
        /// </summary>
        public const string category = "Osnovni podaci o grupi materijala";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka o grupi materijala";

        #region Member vars.

        //Deklaracija varijable naziv
        private string _naziv;

        //Deklaracija varijable id
        private int _id;

        #endregion

        //Vraca primarni kljuc objekta                
        [DataBase(true)]
        [PrimaryKey(true), AutoIncrement(true),ReadOnly(true)]
        [Category("Osnovni podaci o grupi materijala")]
        [DisplayName("ID")]
        [DefaultValue("")]
        [Description("Identifikacijski broj grupe materijala")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        //Vraca naziv grupe materijala
        [DisplayName("Naziv")]
        [DataBase(true)]
        [Category("Osnovni podaci o grupi materijala")]
        [DefaultValue("")]
        [Description("Naziv grupe materijala")]
        public string Naziv
        {

            get { return _naziv; }
            set
            {
                if (this._naziv != value )
                    _naziv = value;
            }
        }

        #endregion

    }
}
