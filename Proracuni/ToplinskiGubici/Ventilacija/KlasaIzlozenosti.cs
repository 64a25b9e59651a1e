/*
 * Represents one row of V2_KlaseIzlozenosti: a class with a name, two facade flags stored as
 * integers and a Default flag. A singleton collection holds all such rows. On first use, the
 * collection's Instance getter reads the whole table and builds one KlasaIzlozenosti per row.
 * While a project is loading, that row constructor parses the columns by name in LoadData;
 * otherwise the base InitializeObject fills the object. The parameterless constructor inserts a
 * new row, stores the generated Id and adds itself to the collection. The Bool properties and
 * GetDefault treat any nonzero integer as true.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Naziv klase:  KlasaIzlozenosti
    /// Poddrteno za: KlasaIzlozenostiCollection
    /// </summary>
    public class KlasaIzlozenosti : Logika
    {
        #region Constants

        /// <summary>
        /// Captions for the property grid. The Category attributes below use catKlasaDesc.
        /// </summary>
        public const string catKlasa = "Osnovni podaci o klasi izloženosti vjetru";
        public const string catKlasaDesc = "Prikazuje osnovne podatke o klasi izloženosti vjetru";
        #endregion Constants

        #region Fields

        /// <summary>
        /// _id stays 0 until a constructor or LoadData assigns the database key.
        /// </summary>
        private int _id;
        private string _naziv;
        /// <summary>
        /// The facade flags and _default are integer columns. The matching bool properties read
        /// them as true for any nonzero value.
        /// </summary>
        private int _chkViseOdJedneFasade;
        private int _chkJednaFasada;
        private int _default;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for KlasaIzlozenosti class, Add new element to table V2_KlaseIzlozenosti
        /// </summary>
        public KlasaIzlozenosti()
        {
            // SetupFields runs first so that CorrespondingTable and the zeroed fields are in place
            // when CreateSQLInsert reads this object.
            SetupFields();

            string sqlInsert = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(sqlInsert);

            // The generated key of the new row becomes _id, so Find(int) can locate this object
            // later.
            _id = ManageDB.GetLastInsertedId();

            // Registers the object in the singleton. If the collection does not exist yet, the
            // Instance getter first loads the whole table.
            KlasaIzlozenostiCollection.Instance.Add(this);
        }

        /// <summary>
        /// Constructor for KlasaIzlozenosti class
        /// </summary>
        public KlasaIzlozenosti(int Id)
        {
            // Sets CorrespondingTable, which the SELECT below is built from.
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");

            // If no row has this Id, the object keeps the SetupFields defaults and _id remains 0.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Constructor for KlasaIzlozenosti class
        /// </summary>
        public KlasaIzlozenosti(DbDataReader dr)
        {
            // While a project is loading, columns are parsed by name in LoadData. In any other
            // state FillObject hands the row to the base InitializeObject.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.LoadingProject)
            {
                SetupFields();

                LoadData(dr);

                return;
            }

            FillObject(dr);
        }

        /// <summary>
        /// Initializing values and setting corresponding table.
        /// </summary>
        private void SetupFields()
        {
            // Resets the name to an empty string and both facade flags and Default to 0. _id is
            // left unchanged.
            CorrespondingTable = "V2_KlaseIzlozenosti";

            _naziv = "";
            _chkJednaFasada = 0;
            _chkViseOdJedneFasade = 0;
            _default = 0;
        }

        /// <summary>
        /// Sift through row and set values.
        /// DbDataReader initialized in constructor, one in a time. Purpuse: one row = one object.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            // SetupFields runs again, so every reader-based object starts from the same defaults
            // before InitializeObject copies the row in.
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure in InitializeObject reaches the constructor's
                // caller with its original stack trace.
                throw;
            }
        }

        #endregion Constructors

        #region InterfaceImplementation

        /// <summary>
        /// Dispose instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Executes the DELETE that CreateSQLDelete builds for objectToDispose. The object
            // stays in KlasaIzlozenostiCollection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Load data from data base
        /// </summary>
        /// <param name="dr"></param>
        public void LoadData(DbDataReader dr)
        {
            // Each column goes through ToString and then Int32.Parse. A NULL column turns into an
            // empty string and throws FormatException; a non-integer value such as 1.5 also
            // throws.
            this.Id = Int32.Parse(dr["Id"].ToString());

            this.Naziv = dr["Naziv"].ToString();

            // The column names read here must match the property names, because the same columns
            // are marked with DataBaseAttribute below.
            this.ChkViseOdJedneFasade = Int32.Parse(dr["ChkViseOdJedneFasade"].ToString());

            this.ChkJednaFasada = Int32.Parse(dr["ChkJednaFasada"].ToString());

            this.Default = Int32.Parse(dr["Default"].ToString());
        }
        #endregion InterfaceImplementation

        #region Getters_and_Setters

        /// <summary>
        /// Naziv objekta.
        /// </summary>
        [Browsable(false),
        EnergetskiCertifikatVisibleAttribute(false),
        GlavniProjektVisibleAttribute(false),
        IdejniProjektVisibleAttribute(false),
        StambeneNestambeneVisibleAttribute(false),
        SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                // A fixed name shared by every instance. Its attributes hide it from the property
                // grid and set each of the visibility flags to false.
                return "Klasa izloženosti vjetru";
            }
        }

        /// <summary>
        /// ID.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Identifikacijski broj klase izloženosti vjetru."),
        DefaultValue(""),
        DisplayName("#"),
        ReadOnly(true),
        DataBaseAttribute(true),
        PrimaryKeyAttribute(true),
        AutoIncrementAttribute(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            // The setter is public because LoadData and the insert path assign the key after
            // construction.
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Naziv klase izloženosti vjetru.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Naziv klase izloženosti vjetru."),
        DefaultValue(""),
        DisplayName("Naziv"),
        DataBaseAttribute(true)]
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }

        /// <summary>
        /// Više od jedne izložene fasade.
        /// </summary>
        [DataBaseAttribute(true)]
        public int ChkViseOdJedneFasade
        {
            get
            {
                return _chkViseOdJedneFasade;
            }
            // Public setter. Any integer is accepted; only the Bool view gives it meaning as a
            // flag.
            set
            {
                if (_chkViseOdJedneFasade != value)
                {
                    _chkViseOdJedneFasade = value;
                }
            }
        }

        /// <summary>
        /// Više od jedne izložene fasade (bool).
        /// </summary>
        [Browsable(false)]
        public bool ChkViseOdJedneFasadeBool
        {
            get
            {
                // Example: 0 gives false, while 1 or -1 give true.
                if (ChkViseOdJedneFasade == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Jedna izložena fasada.
        /// </summary>
        [DataBaseAttribute(true)]
        public int ChkJednaFasada
        {
            get
            {
                return _chkJednaFasada;
            }
            // Public setter. Any integer is accepted; ChkJednaFasadaBool reads it as a flag.
            set
            {
                if (_chkJednaFasada != value)
                {
                    _chkJednaFasada = value;
                }
            }
        }

        /// <summary>
        /// Jedna izložena fasada (bool).
        /// </summary>
        [Browsable(false)]
        public bool ChkJednaFasadaBool
        {
            get
            {
                // Example: 0 gives false, while 1 or 5 give true.
                if (ChkJednaFasada == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Default kategorija.
        /// </summary>
        [DataBaseAttribute(true)]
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

        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                // Any nonzero Default counts as default. GetDefault relies on this test.
                if (Default == 0)
                    return false;
                else
                    return true;
            }
        }
        #endregion Getters_and_Setters
    }

    /// <summary>
    /// Naziv klase:  KlasaIzlozenostiCollection
    /// Poddrteno za: KlasaIzlozenosti
    /// </summary>
    public class KlasaIzlozenostiCollection : Collection
    {
        #region Pattern

        /// <summary>
        /// Null until the first Instance access and again after Dispose.
        /// </summary>
        private static KlasaIzlozenostiCollection instance;

        #endregion Pattern

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        private KlasaIzlozenostiCollection()
        {
            ChildObject = this;
        }
        #endregion Constructor


        /// <summary>
        /// Singleton pattern.
        /// </summary>
        public static KlasaIzlozenostiCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // instance is assigned before the rows are read. A call to Instance made while
                    // the rows load therefore gets this partly filled collection instead of
                    // building a second one.
                    instance = new KlasaIzlozenostiCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V2_KlaseIzlozenosti");

                    while (dr.Read())
                    {
                        // Each row goes through the DbDataReader constructor, which branches on
                        // the current ApplicationState.
                        KlasaIzlozenosti klasaIzlozenosti = new KlasaIzlozenosti(dr);
                        instance.Add(klasaIzlozenosti);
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


        #region InterfaceImplementation

        /// <summary>
        /// Dispose instance.
        /// </summary>
        public override void Dispose()
        {
            // Empties the list and clears the singleton, so the next Instance access reloads every
            // row. The database rows are not deleted.
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Add new row to table
        /// </summary>
        public override void Add()
        {
            // The new object's constructor adds itself to Instance.
            new KlasaIzlozenosti();
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public new KlasaIzlozenosti this[int index]
        {
            get
            {
                // Returns null when the slot holds something other than a KlasaIzlozenosti.
                return (List[index] as KlasaIzlozenosti);
            }
        }


        /// <summary>
        /// Find
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public new KlasaIzlozenosti Find(object PrimaryKeyValue)
        {
            // The base result is cast; null comes back when the base finds nothing or finds
            // another type.
            return (base.Find(PrimaryKeyValue) as KlasaIzlozenosti);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnValue"></param>
        /// <returns></returns>
        public new KlasaIzlozenosti Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as KlasaIzlozenosti);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public new KlasaIzlozenosti Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as KlasaIzlozenosti);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public KlasaIzlozenosti Find(int Id)
        {
            // Linear scan in list order. With duplicate Ids the first match wins; with no match
            // the result is null.
            foreach (KlasaIzlozenosti klasaIzlozenosti in this)
            {
                if (klasaIzlozenosti.Id == Id)
                {
                    return klasaIzlozenosti;
                }
            }

            return null;
        }

        /// <summary>
        /// Dohvat defaultne klase izloženosti vjetru (default = 1).
        /// </summary>
        public KlasaIzlozenosti GetDefault()
        {
            KlasaIzlozenosti defaultKlasaIzlozenosti = null;

            // Reads the static field directly. It returns the first item in load order whose
            // ChkDefault is true, or null when every Default is 0.
            foreach (KlasaIzlozenosti klasaIzlozenosti in instance)
            {
                if (klasaIzlozenosti.ChkDefault)
                {
                    defaultKlasaIzlozenosti = klasaIzlozenosti;
                    break;
                }
            }

            return defaultKlasaIzlozenosti;
        }

        #endregion InterfaceImplementation
    }
}
