/*
 * Models a building-use row of the NamjeneZgrade table and keeps every such row in the lazily
 * loaded NamjenaZgradeCollection. Each use has a name, two integer flags exposed as booleans, and
 * a link to a VrstaZgrade that is stored as its Id and resolved through VrstaZgrade_Collection
 * when assigned. A parameterless construction inserts a row and registers itself in the
 * collection; the Id and reader constructors only read. The collection loads on the first read of
 * Instance, reloads after Dispose, and finds entries by Id or returns the first default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Basics;
using DataBase;
using Proracuni;
using System.Data.Common;
using Proracuni.NSCertifikat;



namespace Proracuni.Zone
{
    /// <summary>
    /// Sadži podatke koji opisuju namjenu zgrade.
    /// </summary>
    public class NamjenaZgrade : Logika
    {
        public const string catNamjenaZgrade = "Osnovni podaci o namjeni zgrade";
        public const string catNamjenaZgradeDesc = "Prikazuje osnovne podatke o namjeni zgrade";

        /// <summary>
        /// Inserts a new row first to obtain its Id, then adds the object to NamjenaZgradeCollection.
        /// </summary>
        public NamjenaZgrade()
        {
            SetupFields();
            string SQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQL);
            _id = ManageDB.GetLastInsertedId();

            NamjenaZgradeCollection.Instance.Add(this);
        }
        /// <summary>
        /// SetupFields must run first because the query below is built from CorrespondingTable,
        /// which it sets.
        /// </summary>
        public NamjenaZgrade(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }
        /// <summary>
        /// SetupFields runs only on the FillObject path, which calls it itself; LoadData assigns
        /// properties directly.
        /// </summary>
        public NamjenaZgrade(DbDataReader dr)
        {
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Posting)
                LoadData(dr);
            else
                FillObject(dr);
        }

        /// <summary>
        /// Also resets the name to an empty string, so FillObject starts each object from an empty
        /// Naziv.
        /// </summary>
        void SetupFields()
        {
            CorrespondingTable = "NamjeneZgrade";
            _naziv = "";
        }

        void FillObject(DbDataReader dr)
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
        /// Deletes the database row; the object remains in NamjenaZgradeCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string SQL = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(SQL);
            objectToDispose = null;
        }

        #region DATABASE

        /// <summary>
        /// The integer columns go through int.Parse, so an empty or non-numeric value throws
        /// FormatException. Assigning IdVrstaZgrade at the end resolves the linked VrstaZgrade
        /// through its own collection during loading.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            Naziv = dr["Naziv"].ToString();

            OstaleZgrade = int.Parse(dr["OstaleZgrade"].ToString());
            Default = int.Parse(dr["Default"].ToString());

            IdVrstaZgrade = int.Parse(dr["IdVrstaZgrade"].ToString());
        }

        #endregion

        #region FIELDS

        int _id;
        string _naziv;

        int _ostaleZgrade;
        int _default;

        #endregion

        #region PROPERTIES

        [Browsable(false), GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
  	    [StambeneNestambeneVisible(false)]
  	    [EnergetskiCertifikatVisible(false)]
  	    [SlobodnostojeceVisible(false)]
		public override string ObjectName
		{
			get { return "Namjena zgrade"; }
		}

		[PrimaryKey(true)]
		[DisplayName("#")]
        [Description("Identifikacijski broj namjene zgrade.")]
        [DefaultValue("")]
        [Category(catNamjenaZgradeDesc)]
        [ReadOnly(true)]
        [DataBase(true)]
		[AutoIncrement(true)]
		public int Id
		{
			get { return _id; }
			set
			{
				_id = value;
			}
		}

		[DisplayName("Namjena zgrade")]
        [Description("Namjena zgrade.")]
        [DefaultValue("")]
        [Category(catNamjenaZgradeDesc)]
		[DataBase(true)]
        public string Naziv
        {
            // Unlike Nacin in the heating and cooling classes, assigning Naziv writes nothing to
            // the database.
            get { return _naziv; }
            set
            {
                _naziv = value;
            }
        }

        [DataBase(true)]
        public int OstaleZgrade
        {
            set
            {
                if (_ostaleZgrade != value)
                {
                    _ostaleZgrade = value;
                }
            }
            get
            {
                return _ostaleZgrade;
            }
        }
        /// <summary>
        /// Non-zero OstaleZgrade reads as true.
        /// </summary>
        [Browsable(false)]
		public bool ChkOstaleZgrade
		{
			get
			{
				if (OstaleZgrade == 0) return false;
				else return true;
			}
		}

        [DataBase(true)]
        public int Default
		{
			set 
            {
				if (_default != value)
				{
					_default = value;
				}
            }
			get 
            {
				return _default; 
            }
		}
        /// <summary>
        /// True for any non-zero Default, for example 1.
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

        /// <summary>
        /// Carries no DataBase attribute; the link is persisted only through IdVrstaZgrade.
        /// </summary>
        [Browsable(false)]
        public NSCertifikat.VrstaZgrade VrstaZgrade { get; set; }

		/// <summary>
		/// The getter gives 0 while no VrstaZgrade is linked. The setter does not keep the number;
		/// it stores whatever VrstaZgrade_Collection.Instance.Find returns. If that lookup yields
		/// null, reading back gives 0 instead of, say, the 7 that was assigned.
		/// </summary>
		[Browsable(false)]
        [DataBase(true)]
        public int IdVrstaZgrade
        {
            get
            {
                if (VrstaZgrade != null)
                return VrstaZgrade.Id;
                else
                return 0;
            }

            set
            {
                VrstaZgrade = NSCertifikat.VrstaZgrade_Collection.Instance.Find(value);
            }
        }

        #endregion
    }


    /// <summary>
    /// Single, lazily loaded list of all NamjenaZgrade rows; Dispose clears it so that the next
    /// read of Instance reloads the table.
    /// </summary>
    public class NamjenaZgradeCollection : Collection
    {
        /// <summary>
        /// Null before the first read and after Dispose.
        /// </summary>
        static NamjenaZgradeCollection instance;
        private NamjenaZgradeCollection()
        {
            ChildObject = this;
        }
        public static NamjenaZgradeCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NamjenaZgradeCollection();
                    // Each row object is added here because the reader constructor does not
                    // register itself; an empty table gives an empty collection.
                    DbDataReader dr = ManageDB.GetDataReader(@"SELECT * FROM NamjeneZgrade");
                    while (dr.Read())
                    {
                        NamjenaZgrade Namjena = new NamjenaZgrade(dr);
                        instance.Add(Namjena);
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

        public override void Dispose()
        {
            // clear collection
            this.List.Clear();

            // reset static object
            Instance = null;
        }

        public override void Add()
        {
            // NamjenaZgrade adds itself to this collection from its constructor.
            new NamjenaZgrade();
        }

        public NamjenaZgrade this[int index]
        {
            get { return base[index] as NamjenaZgrade; }
        }

        public NamjenaZgrade Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NamjenaZgrade;
        }

        public NamjenaZgrade Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NamjenaZgrade;
        }

        public NamjenaZgrade Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NamjenaZgrade;
        }
        /// <summary>
        /// Linear scan returning null when absent; Find(4) binds to this overload rather than to
        /// Find(object).
        /// </summary>
        public NamjenaZgrade Find(int Id)
        {
            foreach (NamjenaZgrade Namjena in this)
            {
                if (Namjena.Id == Id)
                    return Namjena;
            }

            return null;
        }
        /// <summary>
        /// Reads the static field and returns the first entry in load order with a non-zero
        /// Default, or null.
        /// </summary>
        public NamjenaZgrade GetDefault()
        {
            NamjenaZgrade Namjena = null;
            foreach (NamjenaZgrade TCh in instance)
            {
                if (TCh.ChkDefault)
                {
                    Namjena = TCh;
                    break;
                }
            }
            return Namjena;
        }
    }
}
