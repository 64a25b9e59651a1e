/*
 * Represents one thermal-bridge image record from table ToplinskiMostoviSlike: its Psi
 * coefficients, path, description, a link to a TipVeze, and Slab and Suspended flags. It also
 * keeps one in-memory collection of all such records. Creating a record with the parameterless
 * constructor inserts its row at once, so later updates have an Id to target. Most setters write
 * their column straight back through ManageDB.CreateSQLUpdate, and only when the value actually
 * differs, so assigning the same value again runs no query. ToplinskiMostSlikaCollection.Instance
 * loads every row on first use, and its filter methods split that cached list by flag or by
 * TipVeze.
 */
using System;
using System.Data.OleDb;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using Basics;
using DataBase;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Odbc;

namespace Proracuni.ToplinskiMostovi
{
    //ToplinskiMostSlika je slika / shema toplinskog mosta
    public class ToplinskiMostSlika : Logika
    {
        /// <summary>
        /// Category label that groups these properties in a property grid through the Category
        /// attribute.
        /// </summary>
        public const string category = "Osnovni podaci o slikama toplinskih mostova";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka toplinskih mostova";
        #region Atributi
        /// <summary>
        /// Primary key; set from GetLastInsertedId after an insert, and left at 0 when the Id
        /// constructor finds no matching row.
        /// </summary>
        private int id;
        private string naziv;
        /// <summary>
        /// Stored as an int; SlabBool reads any nonzero value as true.
        /// </summary>
        private int slab;
        /// <summary>
        /// Stored as an int; SuspendedBool reads any nonzero value as true.
        /// </summary>
        private int suspended;
        private TipVeze tipVeze;
        private float psie;
        private float psioi;
        private float psii;
        private string path;

        private string opisSlike;


        #endregion Atributi
        #region Konstruktori
        /// <summary>
        /// Only constructing this object already writes to the database. SetupFields must run first
        /// so that CorrespondingTable is set before the insert is built, and the new key is then
        /// read back with GetLastInsertedId.
        /// </summary>
        public ToplinskiMostSlika()
        {
            SetupFields();
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            id = ManageDB.GetLastInsertedId();
        }

        /// <summary>
        /// Loads one row by key. If no row matches, no error is raised: the object keeps the
        /// defaults from SetupFields, so Naziv is empty and Id stays 0.
        /// </summary>
        public ToplinskiMostSlika(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ToplinskiMostoviSlike WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Expects a reader that the caller has already moved onto a row, as the collection loader
        /// does after rs.Read(); this constructor does not advance the reader itself.
        /// </summary>
        public ToplinskiMostSlika(DbDataReader dr)
        {
            FillObject(dr);
        }

        /// <summary>
        /// Sets CorrespondingTable to the table this class reads from, and starts Naziv as an empty
        /// string rather than null.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "ToplinskiMostoviSlike";
            this.naziv = "";
        }

        /// <summary>
        /// Calls SetupFields so the table name is set even on the reader path, then lets
        /// InitializeObject fill the fields; any exception it throws reaches the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Deletes the database row of the object passed in, which need not be this instance, then
        /// forces a garbage collection.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            System.GC.Collect();
        }

        #endregion Konstruktori
        #region geteri/seteri
        /// <summary>
        /// Fixed display name; the attributes hide it from the property grid and from each
        /// project-type view.
        /// </summary>
        [StambeneNestambeneVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [Browsable(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Slika toplinskog mosta";
            }
        }
        /// <summary>
        /// Key column, marked auto-increment and read-only. The private setter raises a change
        /// notification but issues no SQL update.
        /// </summary>
        [Description("Identifikacijski broj slike"),
        DefaultValue(""),
        DisplayName("ID"),
        AutoIncrement(true), DataBase(true), ReadOnly(true), Category(category), PrimaryKey(true)]
        public int Id
        {
            get
            {
                return id;
            }
            private set
            {
                this.id = value;
                OnPropertyValueChanged();
            }
        }


        /// <summary>
        /// The setter is private, so outside code can only read the name; any change it makes is
        /// written to column Naziv immediately.
        /// </summary>
        [DefaultValue(""),
        DataBase(true), Description("Naziv slike"), Category(category), DisplayName("Naziv")]
        public string Naziv
        {
            get
            {
                return naziv;
            }
            private set
            {
                if (naziv != value)
                {
                    naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }
        /// <summary>
        /// This property is not marked DataBase itself. A change is saved by updating column
        /// IdTipoviVeze, and the IdTipoviVeze getter derives its value from this object.
        /// </summary>
        [Browsable(false)]
        public TipVeze TipVeze
        {
            get
            {
                return tipVeze;
            }
            set
            {
                if (tipVeze != value)
                {
                    tipVeze = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviVeze"));
                }
            }
        }
        /// <summary>
        /// Database-facing form of TipVeze. It reads 0 when no TipVeze is set. On assignment it
        /// looks the key up in TipVezeCollection.Instance and stores whatever Find returns through
        /// TipVeze, so the update is written by the TipVeze setter.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdTipoviVeze
        {
            get
            {
                if (this.TipVeze != null)
                    return this.TipVeze.Id;
                else
                    return 0;
            }
            set
            {
                this.TipVeze = TipVezeCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// The change check is an exact float comparison: assigning 0.1f twice writes once, while
        /// any different value, however close, writes a query.
        /// </summary>
        [DataBase(true), DefaultValue(""), Category(category), DisplayName("Psie"), Description("Koeficijent Psii")]
        public float Psie
        {
            get
            {
                return this.psie;
            }
            set
            {
                if (this.psie != value)
                {
                    this.psie = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Psie"));
                }
            }
        }


        /// <summary>
        /// Same exact-comparison write pattern as Psie, targeting column Psii.
        /// </summary>
        [DataBase(true), Category(category), DisplayName("Psii"), Description("Koeficijent Psii"), DefaultValue("")]
        public float Psii
        {
            get
            {
                return this.psii;
            }
            set
            {
                if (this.psii != value)
                {
                    this.psii = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Psii"));
                }
            }
        }



        /// <summary>
        /// Same exact-comparison write pattern as Psie, targeting column Psioi.
        /// </summary>
        [DataBase(true), Category(category), DisplayName("Psioi"), Description("Koeficijent Psioi"), DefaultValue("")]
        public float Psioi
        {
            get
            {
                return this.psioi;
            }
            set
            {
                if (this.psioi != value)
                {
                    this.psioi = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Psioi"));
                }
            }
        }

        /// <summary>
        /// The getter turns a null field into an empty string, so ToString never returns null. The
        /// setter compares against the raw field, so assigning "" while the field is null still
        /// writes an update.
        /// </summary>
        [DefaultValue(""),
        DataBase(true), Description("Opis slike"), DisplayName("Opis slike"), Category(category)]
        public string OpisSlike
        {
            get
            {
                if (this.opisSlike == null) return "";
                return this.opisSlike;
            }
            set
            {
                if (this.opisSlike != value)
                {
                    this.opisSlike = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "OpisSlike"));
                }
            }
        }



        /// <summary>
        /// Same null-to-empty getter and raw-field comparison as OpisSlike, applied to the image
        /// path.
        /// </summary>
        [Description("Putanja slike"), DisplayName("Putanja slike"), Category(category), DataBase(true), DefaultValue("")]
        public string Path
        {
            get
            {
                if (this.path == null) return "";
                return this.path;
            }
            set
            {
                if (this.path != value)
                {
                    this.path = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Path"));
                }
            }
        }

        /// <summary>
        /// Raw int flag saved in column Slab; SlabBool is the boolean view that the collection
        /// filters use.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int Slab
        {
            get
            {
                return slab;
            }
            set
            {
                if (this.slab != value)
                {
                    this.slab = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Slab"));
                }
            }
        }
        /// <summary>
        /// Maps the int flag to a bool: 0 is false and any other value is true. Setting true stores
        /// 1, so with Slab = 2 the getter reads true, and assigning true rewrites the value to 1
        /// through Slab, which writes the update.
        /// </summary>
        [Browsable(false)]
        public bool SlabBool
        {
            get
            {
                if (this.Slab == 0) return false;
                else return true;
            }
            set
            {
                int slabInt;
                if (!value) slabInt = 0;
                else slabInt = 1;
                if (this.Slab != slabInt)
                {
                    this.Slab = slabInt;
                }
            }
        }
        /// <summary>
        /// Raw int flag saved in column Suspended whenever the value changes.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int Suspended
        {
            get
            {
                return suspended;
            }
            set
            {
                if (this.suspended != value)
                {
                    this.suspended = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Suspended"));
                }
            }
        }

        /// <summary>
        /// Same mapping as SlabBool: a nonzero value reads as true, and true is stored as 1.
        /// </summary>
        [Browsable(false)]
        public bool SuspendedBool
        {
            get
            {
                if (this.Suspended == 0) return false;
                else return true;
            }
            set
            {
                int suspendedInt;
                if (!value) suspendedInt = 0;
                else suspendedInt = 1;
                if (this.Suspended != suspendedInt)
                {
                    this.Suspended = suspendedInt;
                }
            }
        }

        #endregion geteri/seteri
        #region ostale_funkcije
        /// <summary>
        /// Returns the description, which the OpisSlike getter keeps from being null.
        /// </summary>
        public override string ToString() {
            return this.OpisSlike;
        }

        #endregion ostale_funkcije
    }


    /// <summary>
    /// Singleton cache of every image row. The constructor is private, so Instance is the only way
    /// to obtain the collection.
    /// </summary>
    public class ToplinskiMostSlikaCollection : Collection
    {
        private static ToplinskiMostSlikaCollection instance;

        private ToplinskiMostSlikaCollection()
        {

            this.ChildObject = this;

        }

        /// <summary>
        /// Reads the whole table on first access and reuses that list afterwards. Rows inserted by
        /// the plain ToplinskiMostSlika constructor do not appear here unless they are added, or
        /// until Dispose resets the cache.
        /// </summary>
        public static ToplinskiMostSlikaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ToplinskiMostSlikaCollection();
                    using (DbDataReader rs = ManageDB.GetDataReader("SELECT * FROM ToplinskiMostoviSlike"))
                    {
                        while (rs.Read())
                        {
                            ToplinskiMostSlika toplinskiMostSlika = new ToplinskiMostSlika(rs);
                            instance.Add(toplinskiMostSlika);
                        }
                    }
                }

                return instance;
            }
            private set
            {
                instance = value;
            }
        }



        /// <summary>
        /// Empties the list and sets the singleton to null, so the next Instance access reads the
        /// table again.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Constructing ToplinskiMostSlika inserts its row, so each call both adds a database row
        /// and caches the new object.
        /// </summary>
        public override void Add()
        {
            Add(new ToplinskiMostSlika());
        }
        public ToplinskiMostSlika this[int index]
        {
            get
            {
                return base[index] as ToplinskiMostSlika;
            }
        }
        public ToplinskiMostSlika Find(Object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ToplinskiMostSlika;
        }
        public ToplinskiMostSlika Find(String ColumnName, Object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ToplinskiMostSlika;
        }
        public new ToplinskiMostSlika Find(String[] ColumnNames, Object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ToplinskiMostSlika;
        }
        /// <summary>
        /// Linear scan that returns the first image with this Id, or null if there is none. An int
        /// argument resolves to this overload rather than to Find(Object).
        /// </summary>
        public ToplinskiMostSlika Find(int Id)
        {
            foreach (ToplinskiMostSlika toplinskiMostSlika in this)
            {
                if (toplinskiMostSlika.Id == Id)
                {
                    return toplinskiMostSlika;
                }
            }

            return null;
        }

        /// <summary>
        /// Filters the singleton Instance, which is this same object because construction is
        /// private. An image with both Slab and Suspended set appears both in this list and in the
        /// Suspended list.
        /// </summary>
        public List<ToplinskiMostSlika> GetToplinskiMostSlikaSlab()
        {
            List<ToplinskiMostSlika> list = new List<ToplinskiMostSlika>();
            foreach (ToplinskiMostSlika toplinskiMostSlika in Instance)
            {
                if (toplinskiMostSlika.SlabBool)
                {
                    list.Add(toplinskiMostSlika);
                }
            }
            return list;
        }
        public List<ToplinskiMostSlika> GetToplinskiMostSlikaSuspended()
        {
            List<ToplinskiMostSlika> list = new List<ToplinskiMostSlika>();
            foreach (ToplinskiMostSlika toplinskiMostSlika in Instance)
            {
                if (toplinskiMostSlika.SuspendedBool)
                {
                    list.Add(toplinskiMostSlika);
                }
            }
            return list;
        }
        /// <summary>
        /// Returns only the images with both flags at 0. For example, images with (Slab, Suspended)
        /// of (1,0), (0,1), (1,1) and (0,0) yield just the last one here.
        /// </summary>
        public List<ToplinskiMostSlika> GetOther()
        {
            List<ToplinskiMostSlika> list = new List<ToplinskiMostSlika>();
            foreach (ToplinskiMostSlika toplinskiMostSlika in Instance)
            {
                if (!toplinskiMostSlika.SuspendedBool && !toplinskiMostSlika.SlabBool)
                {
                    list.Add(toplinskiMostSlika);
                }
            }
            return list;
        }
        /// <summary>
        /// Matches each image's TipVeze against the argument using the == operator of TipVeze.
        /// </summary>
        public List<ToplinskiMostSlika> GetToplinskiMostSlikaByTipVeze(TipVeze tipVeze)
        {
            List<ToplinskiMostSlika> list = new List<ToplinskiMostSlika>();
            foreach (ToplinskiMostSlika toplinskiMostSlika in Instance)
            {
                if (toplinskiMostSlika.TipVeze == tipVeze)
                {
                    list.Add(toplinskiMostSlika);
                }
            }
            return list;
        }



    }
}
