/*
 * Holds one row of the OtvoriPlosneMase table: an id, a name and a surface-mass value. The
 * parameterless constructor inserts a new row, reads back its generated id and registers the
 * object with the shared collection. The Int32 constructor loads one row by id. The reader
 * constructor fills from a row the caller has already positioned, either by explicit parsing in
 * LoadData during POSTPROCESSING or through the base InitializeObject otherwise. SetupFields has
 * to run before an insert or a fill, because it sets CorrespondingTable and the default field
 * values.
 */
using Basics;
using System;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.Otvori
{
    public class OtvorPlosnaMasa : Logika
    {
        public const string catKategorija = "Osnovni podaci";
        public const string catKategorijaDesc = "Prikazuje osnovne podatke o plošnoj masi otvora";

        private int _id;
        private string _naziv;
        private float _plosnaMasa;

        /// <summary>
        /// The order matters here. SetupFields sets CorrespondingTable before CreateSQLInsert
        /// builds the statement, the id is read only after the insert has run, and the object is
        /// added to the collection last, once it already has its id.
        /// </summary>
        public OtvorPlosnaMasa()
        {
            SetupFields();

            string sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);

            _id = DataBase.ManageDB.GetLastInsertedId();

            OtvorPlosnaMasaCollection.Instance.Add(this);
        }

        /// <summary>
        /// Loads the row with this Id. If no row matches, the object keeps the SetupFields defaults
        /// (empty name, mass 0) and _id stays 0. This constructor does not add the object to the
        /// collection.
        /// </summary>
        public OtvorPlosnaMasa(Int32 Id)
        {
            SetupFields();
            string sql = "SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'";
            DbDataReader dr = DataBase.ManageDB.GetDataReader(sql);
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }

        /// <summary>
        /// The reader must already sit on a row, because no Read is called here. Only the
        /// FillObject branch calls SetupFields; LoadData assigns the three columns directly.
        /// </summary>
        public OtvorPlosnaMasa(DbDataReader dr)
        {
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.POSTPROCESSING)
                LoadData(dr);
            else
                FillObject(dr);
        }

        private void SetupFields()
        {
            CorrespondingTable = "OtvoriPlosneMase";

            _naziv = "";
            _plosnaMasa = 0;
        }

        /// <summary>
        /// Resets the fields to their defaults first, then lets the base InitializeObject populate
        /// the object from the reader. The catch rethrows the exception unchanged, so any failure
        /// reaches the caller.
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
                throw;
            }
        }

        /// <summary>
        /// Deletes the database row of the given object. Setting the parameter to null changes only
        /// the local reference; the caller's reference and any entry in the collection remain.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Reads the columns by name and parses their string form, so a DBNull value (which becomes
        /// an empty string) makes Int32.Parse or float.Parse throw a FormatException. float.Parse
        /// uses the current culture's decimal separator.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = Int32.Parse(dr["Id"].ToString());
            Naziv = dr["Naziv"].ToString();
            PlosnaMasa = float.Parse(dr["PlosnaMasa"].ToString());
        }

        #region Public RO properties
        [Browsable(false), SlobodnostojeceVisible(false), IdejniProjektVisible(false), GlavniProjektVisible(false), EnergetskiCertifikatVisible(false), StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get { return "Plosna masa otvora ovisno o vrsti ostaklenja."; }
        }
        #endregion

        #region Public RW properties

        #region DataBase
        /// <summary>
        /// Id klase otvora ovisno o plošnoj masi.
        /// </summary>
        [DisplayName("#"), Category(catKategorijaDesc), Description("Identifikacijski broj klase plošne mase otvora."), DefaultValue(""), DataBase(true), PrimaryKey(true), AutoIncrement(true), ReadOnly(true)]
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Naziv klase otvora ovisno o plošnoj masi.
        /// </summary>
        [DisplayName("Klasa plošne mase"), Category(catKategorijaDesc), Description("Naziv klase plošne mase otvora."), DefaultValue(""), DataBase(true)]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                _naziv = value;
            }
        }
        [Category(catKategorijaDesc), DefaultValue(""), DataBase(true), DisplayName("Plošna masa"), Description("Plošna masa otvora ovisno o tipu ostakljenja i vrsti otvora [kg/m<sup>2</sup>].")]
        public float PlosnaMasa
        {
            get
            {
                return _plosnaMasa;
            }
            // Private setter. It assigns only when the value differs and, unlike the setters in
            // the shading correction classes, issues no database update.
            private set
            {
                if (_plosnaMasa != value)
                {
                    _plosnaMasa = value;
                }
            }
        }
        #endregion
        #endregion
    }
}
