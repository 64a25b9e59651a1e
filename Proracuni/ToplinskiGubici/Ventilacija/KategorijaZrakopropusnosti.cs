/*
 * Represents one row of V2_KategorijeZrakopropusnosti: a category with a name, an N50 value and a
 * Default flag. A singleton collection holds all such rows. The collection's Instance getter fills
 * the list on first use by reading the whole table and building one KategorijaZrakopropusnosti per
 * row. While a project is loading, that row constructor reads the columns by name in LoadData;
 * otherwise the base InitializeObject fills the object. The parameterless constructor instead
 * inserts a new row, takes the generated Id and adds itself to the collection. GetDefault returns
 * the first item whose Default is nonzero.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using System.Collections.Generic;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Naziv klase:  KategorijaZrakopropusnosti
    /// Poddrteno za: KategorijaZrakopropusnostiCollection
    /// </summary>
    public class KategorijaZrakopropusnosti : Logika
    {
        #region Constants

        /// <summary>
        /// Captions for the property grid. The Category attributes below use catKategorijaDesc.
        /// </summary>
        public const string catKategorija = "Osnovni podaci o kategoriji zrakopropusnosti zgrade";
        public const string catKategorijaDesc = "Prikazuje osnovne podatke o kategoriji zrakopropusnosti zgrade";
        #endregion Constants

        #region Fields

        /// <summary>
        /// _id stays 0 until a constructor or LoadData assigns the database key.
        /// </summary>
        private int _id;
        private string _naziv;
        private float _n50;
        private int _default;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for KategorijaZrakopropusnosti class, Add new element to table V2_KategorijeZrakopropusnosti
        /// </summary>
        public KategorijaZrakopropusnosti()
        {
            // SetupFields runs first so that CorrespondingTable and the empty name and zero N50
            // are in place when CreateSQLInsert reads this object.
            SetupFields();

            string sqlInsert = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(sqlInsert);

            // The generated key of the new row becomes _id, which lets Find(int) locate this
            // object later.
            _id = ManageDB.GetLastInsertedId();

            // Registers the object in the singleton. If the collection does not exist yet, the
            // Instance getter first loads the whole table.
            KategorijaZrakopropusnostiCollection.Instance.Add(this);
        }

        /// <summary>
        /// Constructor for KategorijaZrakopropusnosti class
        /// </summary>
        public KategorijaZrakopropusnosti(int Id)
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
        /// Constructor for KategorijaZrakopropusnosti class
        /// </summary>
        public KategorijaZrakopropusnosti(DbDataReader dr)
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
            // Resets Naziv to an empty string and N50 to 0. _id and _default are left unchanged.
            CorrespondingTable = "V2_KategorijeZrakopropusnosti";

            _naziv = "";
            _n50 = 0.0f;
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
            // stays in KategorijaZrakopropusnostiCollection.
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
            // string, on which Int32.Parse or float.Parse throws FormatException.
            this.Id = Int32.Parse(dr["Id"].ToString());

            this.Naziv = dr["Naziv"].ToString();

            // float.Parse without a culture argument reads the N50 text using the current
            // culture's decimal separator.
            this.N50 = float.Parse(dr["N50"].ToString());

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
                return "Kategorija zrakopropusnosti zgrade.";
            }
        }

        /// <summary>
        /// ID.
        /// </summary>
        [Category(catKategorijaDesc),
        Description("Identifikacijski broj kategorije zrakopropusnosti zgrade."),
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
        /// Naziv kategorije zrakopropusnosti.
        /// </summary>
        [Category(catKategorijaDesc),
        Description("Naziv kategorije zrakopropusnosti zgrade."),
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
        /// Broj izmjena zraka pri razlici tlaka od 50 Pa.
        /// </summary>
        [Category(catKategorijaDesc),
        Description("Broj izmjena zraka pri nametnutoj razlici tlaka od 50 Pa, n<sub>50</sub> [h<sup>-1</sup>]."),
        DefaultValue(""),
        DisplayName("n 50"),
        DataBaseAttribute(true)]
        public float N50
        {
            get
            {
                return _n50;
            }
            // The setter is private, so N50 can be changed only inside this class, as LoadData
            // does.
            private set
            {
                if (_n50 != value)
                {
                    _n50 = value;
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
                // Any nonzero Default counts as default: 1 or 2 give true, and only 0 gives false.
                if (Default == 0)
                    return false;
                else
                    return true;
            }
        }
        #endregion Getters_and_Setters
    }

    /// <summary>
    /// Naziv klase:  KategorijaZrakopropusnostiCollection
    /// Poddrteno za: KategorijaZrakopropusnosti
    /// </summary>
    public class KategorijaZrakopropusnostiCollection : Collection
    {
        #region Pattern

        /// <summary>
        /// Null until the first Instance access and again after Dispose.
        /// </summary>
        private static KategorijaZrakopropusnostiCollection instance;

        #endregion Pattern

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        private KategorijaZrakopropusnostiCollection()
        {
            ChildObject = this;
        }
        #endregion Constructor


        /// <summary>
        /// Singleton pattern.
        /// </summary>
        public static KategorijaZrakopropusnostiCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // instance is assigned before the rows are read. A call to Instance made while
                    // the rows load therefore gets this partly filled collection instead of
                    // building a second one.
                    instance = new KategorijaZrakopropusnostiCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V2_KategorijeZrakopropusnosti");

                    while (dr.Read())
                    {
                        // Each row goes through the DbDataReader constructor, which branches on
                        // the current ApplicationState.
                        KategorijaZrakopropusnosti kategorijaZrakopropusnosti = new KategorijaZrakopropusnosti(dr);
                        instance.Add(kategorijaZrakopropusnosti);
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
            new KategorijaZrakopropusnosti();
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public new KategorijaZrakopropusnosti this[int index]
        {
            get
            {
                // Returns null when the slot holds something other than a
                // KategorijaZrakopropusnosti.
                return (List[index] as KategorijaZrakopropusnosti);
            }
        }


        /// <summary>
        /// Find
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public new KategorijaZrakopropusnosti Find(object PrimaryKeyValue)
        {
            // The base result is cast; null comes back when the base finds nothing or finds
            // another type.
            return (base.Find(PrimaryKeyValue) as KategorijaZrakopropusnosti);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnValue"></param>
        /// <returns></returns>
        public new KategorijaZrakopropusnosti Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as KategorijaZrakopropusnosti);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public new KategorijaZrakopropusnosti Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as KategorijaZrakopropusnosti);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public KategorijaZrakopropusnosti Find(int Id)
        {
            // Linear scan in list order. With duplicate Ids the first match wins; with no match
            // the result is null.
            foreach (KategorijaZrakopropusnosti kategorijaZrakopropusnosti in this)
            {
                if (kategorijaZrakopropusnosti.Id == Id)
                {
                    return kategorijaZrakopropusnosti;
                }
            }

            return null;
        }

        /// <summary>
        /// Dohvat defaultne kategorije zrakopropusnosti (default = 1).
        /// </summary>
        public KategorijaZrakopropusnosti GetDefault()
        {
            KategorijaZrakopropusnosti defaultKategorijaZrakopropusnosti = null;

            // Reads the static field directly. It returns the first item in load order whose
            // ChkDefault is true, or null when every Default is 0.
            foreach (KategorijaZrakopropusnosti kategorijaZrakopropusnosti in instance)
            {
                if (kategorijaZrakopropusnosti.ChkDefault)
                {
                    defaultKategorijaZrakopropusnosti = kategorijaZrakopropusnosti;
                    break;
                }
            }

            return defaultKategorijaZrakopropusnosti;
        }

        #endregion InterfaceImplementation
    }
}
