/*
 * Maps rows of the V2_KlaseZaklonjenosti table to KlasaZaklonjenosti objects and keeps every
 * loaded row in a lazily built singleton KlasaZaklonjenostiCollection. The three shelter flags and
 * the default marker are stored as integers, and their Bool and ChkDefault wrappers treat any
 * non-zero value as true. The parameterless constructor inserts a new row and adds the object to
 * the collection, and the Id constructor reads one row by key. The DbDataReader constructor fills
 * from a reader already positioned on a row, which is how the collection loads the whole table.
 * GetDefault picks the first loaded row whose Default is non-zero.
 */
using System;
using System.Collections.Generic;
using Basics;
using System.ComponentModel;
using DataBase;
using System.Data.Common;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// LoadData reads each column under the same name as the property it fills, so table columns
    /// and property names stay in step by name.
    /// </summary>
    public class KlasaZaklonjenosti : Basics.Logika
    {

        #region Povezivanje s XML
        public const string catKlasa = "Osnovni podaci o klasi zaklonjenosti od vjetra";
        public const string catKlasaDesc = "Prikazuje osnovne podatke o klasi zaklonjenosti od vjetra";
        #endregion Povezivanje s XML

        #region Variables

        private int _id;
        /// <summary>
        /// The database assigns this value: the parameterless constructor reads it back after the
        /// insert. ReadOnly(true) shows it as non-editable in a property grid.
        /// </summary>
        [DataBase(true), PrimaryKey(true), AutoIncrement(true), ReadOnly(true),
        DisplayName("#"),
        Description("Identifikacijski broj klase zaklonjenosti od vjetra."),
        DefaultValue(""), Category(catKlasaDesc)]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// SetupFields starts it as an empty string, so it isn't null once SetupFields has run.
        /// </summary>
        private string _naziv;
        [DataBase(true),
        DisplayName("Naziv"),
        Description("Naziv klase zaklonjenosti od vjetra."),
        DefaultValue(""), Category(catKlasaDesc)]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                _naziv = value;
            }
        }

        private string _opis;
        [DataBase(true),
        DisplayName("Opis"),
        Description("Opis klase zaklonjenosti od vjetra."),
        DefaultValue(""), Category(catKlasaDesc)]
        public string Opis
        {
            get { return _opis; }
            set
            {
                _opis = value;
            }
        }

        // zakljonjenosti

        private int _chkNezaklonjene;
        /// <summary>
        /// Kept as an integer to hold the column value as stored. LoadData parses it with
        /// int.Parse, so a non-numeric column throws FormatException.
        /// </summary>
        [DataBase(true)]
        public int ChkNezaklonjene
        {
            get { return _chkNezaklonjene; }
            set
            {
                if (_chkNezaklonjene != value)
                {
                    _chkNezaklonjene = value;
                }
            }
        }

        /// <summary>
        /// Any non-zero value counts as true, for example 1 or -1, and only 0 gives false.
        /// Browsable(false) keeps this derived view out of property grids.
        /// </summary>
        [Browsable(false)]
        public bool ChkNezaklonjeneBool
        {
            get
            {
                if (ChkNezaklonjene == 0) return false;
                else return true;
            }
        }

        private int _chkSrednjeZaklonjene;
        [DataBase(true)]
        public int ChkSrednjeZaklonjene
        {
            get { return _chkSrednjeZaklonjene; }
            set
            {
                if (_chkSrednjeZaklonjene != value)
                {
                    _chkSrednjeZaklonjene = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkSrednjeZaklonjeneBool
        {
            get
            {
                if (ChkSrednjeZaklonjene == 0) return false;
                else return true;
            }
        }

        private int _chkJakoZaklonjene;
        [DataBase(true)]
        public int ChkJakoZaklonjene
        {
            get { return _chkJakoZaklonjene; }
            set
            {
                if (_chkJakoZaklonjene != value)
                {
                    _chkJakoZaklonjene = value;
                }
            }

        }

        [Browsable(false)]
        public bool ChkJakoZaklonjeneBool
        {
            get
            {
                if (ChkJakoZaklonjene == 0) return false;
                else return true;
            }
        }

        private int _default;
        [DataBase(true)]
        public int Default
        {
            get { return _default; }
            set
            {
                if (_default != value)
                {
                    _default = value;
                }
            }

        }

        /// <summary>
        /// Uses the same non-zero test as the shelter flags.
        /// KlasaZaklonjenostiCollection.GetDefault relies on it to pick the default entry.
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                if (Default == 0) return false;
                else return true;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The order matters. Fields are reset first so the insert writes blank defaults, and the
        /// Id is read back right after the insert because only the database knows the key it
        /// assigned.
        /// </summary>
        public KlasaZaklonjenosti()
            : base()
        {
            // Inicijalizira varijable
            SetupFields();
            // SQLite:: Upisi objekt u bazu
            string strSql = ManageDB.CreateSQLInsert(this);
            // The row written here carries the SetupFields defaults, and _id is still 0 when the
            // insert is built.
            ManageDB.ExecuteNonQuery(strSql);



            // Dohvati zadnji umetnuti ID
            _id = ManageDB.GetLastInsertedId();

            // Dodaj objekt u pripadajuću kolekciju
            KlasaZaklonjenostiCollection.Instance.Add(this);
        }

        /// <summary>
        /// Leaves fields at their SetupFields defaults when no row has this Id; the reader is
        /// closed afterwards.
        /// </summary>
        public KlasaZaklonjenosti(int Id)
        {
            // SetupFields has to run before the query is built, because it sets
            // CorrespondingTable, which names the table in the SELECT.
            SetupFields();
            // Inicijaliziraj varijable (i kreiraj potrebne objekte)
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            // Only the first returned row is read.
            if (dr.Read())
            {
                // Napuni objekt podacima iz dr-a
                FillObject(dr);
            }
            dr.Close();

        }

        /// <summary>
        /// KlasaZaklonjenostiCollection.Instance calls this once per row. The caller has already
        /// advanced the reader with Read and closes it afterwards, so this constructor neither
        /// reads it further nor closes it.
        /// </summary>
        public KlasaZaklonjenosti(DbDataReader dr)
        {
            // Prepisano na temelju ServerDeploy/Frontend konstruktora
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.ReadFromLocalDB)
            {
                // Ako se povlace podaci s lokal databaze onda posalji dr u konstruktor
                LoadData(dr);
            }
            else
            {
                // Ako su podaci staticni, onda napravi pretragu unutar konstruktora
                FillObject(dr);
            }
        }
        #endregion

        #region General Methods
        /// <summary>
        /// Resets every field to its blank value and names the backing table. Both the Id
        /// constructor and FillObject start here, so a fill never keeps values from before.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "V2_KlaseZaklonjenosti";
            _naziv = "";
            _opis = "";
            _chkJakoZaklonjene = 0;
            _chkNezaklonjene = 0;
            _chkSrednjeZaklonjene = 0;
            _default = 0;

        }
        /// <summary>
        /// Resets the fields, then lets the base InitializeObject fill them from the reader's
        /// current row. Any exception it throws propagates to the caller unchanged.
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
        /// Browsable(false) keeps the name out of property grids. The value is fixed display text
        /// and is not read from the row.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            // Na ovaj nacin povezuje se naziv objekta u ovome konkretnom slucaju KlasaZaklonjenosti u app configu
            get { return "Klasa zaklonjenosti od vjetra"; }
        }
        #endregion

        #region SQLite Methods

        /// <summary>
        /// Deletes the database row that CreateSQLDelete builds for objectToDispose. It does not
        /// remove the object from KlasaZaklonjenostiCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Each numeric column goes through int.Parse on its string form, so a DBNull value (which
        /// becomes "") or non-numeric text throws FormatException. The values are assigned through
        /// the public setters.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            Naziv = dr["Naziv"].ToString();
            Opis = dr["Opis"].ToString();
            ChkJakoZaklonjene = int.Parse(dr["ChkJakoZaklonjene"].ToString());
            ChkSrednjeZaklonjene = int.Parse(dr["ChkSrednjeZaklonjene"].ToString());
            ChkNezaklonjene = int.Parse(dr["ChkNezaklonjene"].ToString());
            Default = int.Parse(dr["Default"].ToString());
        }
        #endregion

    }

    /// <summary>
    /// Singleton list of KlasaZaklonjenosti objects: the constructor is private, so Instance is the
    /// only way to reach it.
    /// </summary>
    public class KlasaZaklonjenostiCollection : Collection
    {
        #region Variables

        private static KlasaZaklonjenostiCollection instance;
       
        #endregion

        #region Constructors

        private KlasaZaklonjenostiCollection()
        {
            ChildObject = this;
        }

        /// <summary>
        /// On first access, creates the list and adds one object per table row through the
        /// DbDataReader constructor. After that it returns the same list until Dispose clears the
        /// reference.
        /// </summary>
        public static KlasaZaklonjenostiCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KlasaZaklonjenostiCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V2_KlaseZaklonjenosti");
                    while (dr.Read())
                    {
                        KlasaZaklonjenosti klasa = new KlasaZaklonjenosti(dr);
                        instance.Add(klasa);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        #endregion

        #region General Methods

        /// <summary>
        /// Empties the list and clears the stored instance, so the next read of Instance queries
        /// the table again.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // Goes through the parameterless constructor, which already adds itself to this
            // collection.
            new KlasaZaklonjenosti();
        }

        public KlasaZaklonjenosti this[int index]
        {
            get { return base[index] as KlasaZaklonjenosti; }
        }

        public KlasaZaklonjenosti Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as KlasaZaklonjenosti;
        }

        public KlasaZaklonjenosti Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KlasaZaklonjenosti;
        }

        public KlasaZaklonjenosti Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as KlasaZaklonjenosti;
        }

        /// <summary>
        /// Linear scan in load order that returns the first match by Id, or null.
        /// </summary>
        public KlasaZaklonjenosti Find(int Id)
        {
            foreach (KlasaZaklonjenosti klasa in this)
            {
                if (klasa.Id == Id) return klasa;
            }
            return null;
        }

        /// <summary>
        /// Stops at the first entry in load order whose Default is non-zero. For example, rows with
        /// Default 0, 1, 1 give the second row, and the result is null if no row is flagged.
        /// </summary>
        public KlasaZaklonjenosti GetDefault()
        {
            KlasaZaklonjenosti defaultKlasa = null;
            foreach (KlasaZaklonjenosti klasa in instance)
            {
                if (klasa.ChkDefault)
                {
                    defaultKlasa = klasa;
                    break;
                }
            }
            return defaultKlasa;
        }

        #endregion

        #region SQLite Methods

        #endregion
    }
}
