/*
 * Represents one row of V2_KlaseJediniceAHU: a class with a name, a C_AHUleak factor and a Default
 * flag. A singleton collection holds all such rows. On first use, the collection's Instance getter
 * reads the whole table and builds one KlasaJediniceAHU per row. While a project is loading, that
 * row constructor parses the columns by name in LoadData; otherwise the base InitializeObject
 * fills the object. The parameterless constructor inserts a new row, stores the generated Id and
 * adds itself to the collection, and GetDefault picks the first row whose Default is nonzero.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Naziv klase:  KlasaJediniceAHU
    /// Poddrteno za: KlasaJediniceAHUCollection
    /// </summary>
    public class KlasaJediniceAHU : Logika
    {
        #region Constants

        /// <summary>
        /// Captions for the property grid. The Category attributes below use catKlasaDesc.
        /// </summary>
        public const string catKlasa = "Osnovni podaci o klasi AHU jedinice";
        public const string catKlasaDesc = "Prikazuje osnovne podatke o klasi AHU jedinice";
        #endregion Constants

        #region Fields

        /// <summary>
        /// _id stays 0 until a constructor or LoadData assigns the database key.
        /// </summary>
        private int _id;
        private string _naziv;
        private float _c_AHUleak;
        private int _default;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for KlasaJediniceAHU class, Add new element to table V2_KlaseJediniceAHU
        /// </summary>
        public KlasaJediniceAHU()
        {
            // SetupFields runs first so that CorrespondingTable, the empty name and a zero
            // C_AHUleak are in place when CreateSQLInsert reads this object.
            SetupFields();

            string sqlInsert = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(sqlInsert);

            // The generated key of the new row becomes _id, so Find(int) can locate this object
            // later.
            _id = ManageDB.GetLastInsertedId();

            // Registers the object in the singleton. If the collection does not exist yet, the
            // Instance getter first loads the whole table.
            KlasaJediniceAHUCollection.Instance.Add(this);
        }

        /// <summary>
        /// Constructor for KlasaJediniceAHU class
        /// </summary>
        public KlasaJediniceAHU(int Id)
        {
            SetupFields();

            // This SELECT is built from the CorrespondingTable value that SetupFields has just
            // set.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");

            // If no row has this Id, the object keeps the SetupFields defaults and _id remains 0.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Constructor for KlasaJediniceAHU class
        /// </summary>
        public KlasaJediniceAHU(DbDataReader dr)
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
            // Resets the name to an empty string and C_AHUleak to 0. _id and _default are left
            // unchanged.
            CorrespondingTable = "V2_KlaseJediniceAHU";

            _naziv = "";
            _c_AHUleak = 0.0f;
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
            // stays in KlasaJediniceAHUCollection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Load data from data base
        /// </summary>
        /// <param name="dr"></param>
        public void LoadData(DbDataReader dr)
        {
            // Each column goes through ToString and then Parse. A NULL column turns into an empty
            // string, on which the parse throws FormatException.
            this.Id = Int32.Parse(dr["Id"].ToString());

            this.Naziv = dr["Naziv"].ToString();

            // float.Parse without a culture argument reads the C_AHUleak text using the current
            // culture's decimal separator.
            this.C_AHUleak = float.Parse(dr["C_AHUleak"].ToString());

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
                return "Klasa AHU jedinice";
            }
        }

        /// <summary>
        /// ID.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Identifikacijski broj klase AHU jedinice."),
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
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Naziv klase AHU jedinice.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Naziv klase AHU jedinice."),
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
        /// Faktor prozupštanja AHU jedinice.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Faktor propuštanja AHU jedinice. C<sub>AHUleak</sub> [-]."),
        DefaultValue(""),
        DisplayName("C AHUleak"),
        DataBaseAttribute(true)]
        public float C_AHUleak
        {
            get
            {
                return _c_AHUleak;
            }
            // The setter is private, so C_AHUleak can be changed only inside this class, as
            // LoadData does.
            private set
            {
                if (_c_AHUleak != value)
                {
                    _c_AHUleak = value;
                }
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
                // Any nonzero Default counts as default: 1 gives true, and only 0 gives false.
                if (Default == 0)
                    return false;
                else
                    return true;
            }
        }
        #endregion Getters_and_Setters
    }

    /// <summary>
    /// Naziv klase:  KlasaJediniceAHUCollection
    /// Poddrteno za: KlasaJediniceAHU
    /// </summary>
    public class KlasaJediniceAHUCollection : Collection
    {
        #region Pattern

        /// <summary>
        /// Null until the first Instance access and again after Dispose.
        /// </summary>
        private static KlasaJediniceAHUCollection instance;

        #endregion Pattern

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        private KlasaJediniceAHUCollection()
        {
            ChildObject = this;
        }
        #endregion Constructor


        /// <summary>
        /// Singleton pattern.
        /// </summary>
        public static KlasaJediniceAHUCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // instance is assigned before the rows are read. A call to Instance made while
                    // the rows load therefore gets this partly filled collection.
                    instance = new KlasaJediniceAHUCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V2_KlaseJediniceAHU");

                    while (dr.Read())
                    {
                        // Each row goes through the DbDataReader constructor, which branches on
                        // the current ApplicationState.
                        KlasaJediniceAHU klasaJediniceAHU = new KlasaJediniceAHU(dr);
                        instance.Add(klasaJediniceAHU);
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
            // The constructor inserts the row and adds itself to Instance, so the new reference is
            // not kept here.
            new KlasaJediniceAHU();
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public new KlasaJediniceAHU this[int index]
        {
            get
            {
                // Returns null when the slot holds something other than a KlasaJediniceAHU.
                return (List[index] as KlasaJediniceAHU);
            }
        }


        /// <summary>
        /// Find
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public new KlasaJediniceAHU Find(object PrimaryKeyValue)
        {
            // The base result is cast; null comes back when the base finds nothing or finds
            // another type.
            return (base.Find(PrimaryKeyValue) as KlasaJediniceAHU);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnValue"></param>
        /// <returns></returns>
        public new KlasaJediniceAHU Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as KlasaJediniceAHU);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public new KlasaJediniceAHU Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as KlasaJediniceAHU);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public KlasaJediniceAHU Find(int Id)
        {
            // Linear scan in list order. With duplicate Ids the first match wins; with no match
            // the result is null.
            foreach (KlasaJediniceAHU klasaJediniceAHU in this)
            {
                if (klasaJediniceAHU.Id == Id)
                {
                    return klasaJediniceAHU;
                }
            }

            return null;
        }

        /// <summary>
        /// Dohvat defaultne klase AHU jedinice (default = 1).
        /// </summary>
        public KlasaJediniceAHU GetDefault()
        {
            KlasaJediniceAHU defaultKlasaJediniceAHU = null;

            // Reads the static field directly. It returns the first item in load order whose
            // ChkDefault is true, or null when every Default is 0.
            foreach (KlasaJediniceAHU klasaJediniceAHU in instance)
            {
                if (klasaJediniceAHU.ChkDefault)
                {
                    defaultKlasaJediniceAHU = klasaJediniceAHU;
                    break;
                }
            }

            return defaultKlasaJediniceAHU;
        }

        #endregion InterfaceImplementation
    }
}
