/*
 * Keeps rows of the TipoviTipli table as TipTiple objects, each with an Id, a Tip text and a float
 * Lambda, cached in a lazily loaded TipTipleCollection. When the application state is FTUConfig, a
 * reader-based TipTiple reads its three columns directly by name. In any other state it goes
 * through Logika.InitializeObject. Creation, lookup and cache reset otherwise follow the same
 * pattern: insert, take the generated key, register in the singleton.
 */
using System;
using System.Collections.Generic;
using DataBase;
using Basics;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data.Common;

namespace Proracuni.GradjevniDijelovi
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TipTiple : Logika
    {
        #region Variables
        #region Constants
        /// <summary>
        /// Used in the Category attributes on Id and Tip so that both appear under one PropertyGrid
        /// heading.
        /// </summary>
        public const string category = "Osnovni podaci o tipu tiple";
        public const string categoryDesc = "Osnovni podaci o tipu tiple";
        #endregion Constants

        private int _id;
        private string _tip;
        private float _lambda;
        #endregion Variables

        #region Constructors
        /// <summary>
        /// The row is inserted with an empty Tip and a Lambda of 0. _id is read after the insert so
        /// it holds the database key.
        /// </summary>
        public TipTiple()
        {
            SetupFields();

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);

            _id = ManageDB.GetLastInsertedId();

            TipTipleCollection.Instance.Add(this);
        }
        public TipTiple(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviTipli WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }
        /// <summary>
        /// The application state chosen at construction decides the loading path. The FTUConfig
        /// branch calls neither SetupFields nor FillObject, so CorrespondingTable is not set on
        /// objects loaded that way.
        /// </summary>
        public TipTiple(DbDataReader dr)
        {
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.FTUConfig)
            {
                LoadData(dr);
            }
            else
            {
                FillObject(dr);
            }
        }
        #endregion Constructors

        #region Methods
        private void SetupFields()
        {
            CorrespondingTable = "TipoviTipli";

            _tip = "";
            _lambda = 0.0f;
        }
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

        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        /// <summary>
        /// Each value goes through ToString and then a parse. A null column gives an empty string,
        /// and int.Parse then throws a FormatException. float.Parse follows the current culture, so
        /// "0,5" parses as one half under a comma-decimal culture, while under an invariant culture
        /// it does not.
        /// </summary>
        private void LoadData(DbDataReader dr)
        {
            Id = Int32.Parse(dr["Id"].ToString());
            Tip = dr["Tip"].ToString();
            Lambda = float.Parse(dr["Lambda"].ToString());
        }
        #endregion Methods

        #region Properties
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Tip tiple"; }
        }
        
        [DataBase(true), ReadOnly(true), PrimaryKey(true), Description("Identifikacijski broj tipa tiple"), DefaultValue(""), DisplayName("ID"), Category(category), AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        [DataBase(true), Description("Tip tiple."), DisplayName("Tip tiple"), DefaultValue(""), Category(category)]
        public string Tip
        {
            get { return _tip; }
            set
            {
                if (_tip != value)
                {

                    _tip = value;
                }
            }
        }
        /// <summary>
        /// Hidden from the PropertyGrid; only code or a database load sets Lambda.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float Lambda
        {
            get { return _lambda; }
            set
            {
                if (_lambda != value)
                {

                    _lambda = value;
                }
            }
        }
        #endregion Properties

        #region Overrides
        /// <summary>
        /// ToString returns Tip, so a ComboBox of tiple types lists their Tip texts.
        /// </summary>
        public override string ToString()
        {
            return Tip;
        }
        #endregion Overrides
        }
    public class TipTipleCollection : Collection
    {
        #region Variables
        private static TipTipleCollection instance;
        #endregion Variables

        #region Constructors
        private TipTipleCollection()
        {
            ChildObject = this;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The first access runs one SELECT over TipoviTipli. Each row goes through the
        /// state-dependent constructor, so the state at that moment decides the load path for the
        /// whole cache.
        /// </summary>
        public static TipTipleCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipTipleCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviTipli");
                    while (dr.Read())
                    {
                        TipTiple tipPlocice = new TipTiple(dr);
                        instance.Add(tipPlocice);
                    }
                    dr.Close();
                }

                return instance;
            }
            private set { instance = value; }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Clearing here means a later state change takes effect on the next Instance access, which
        /// reloads every row.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        #endregion Methods
        public override void Add()
        {
            new TipTiple();
        }
        #region Overriden methods
        public TipTiple this[int index]
        {
            get { return base[index] as TipTiple; }
        }

        public new TipTiple Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipTiple;
        }

        public new TipTiple Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipTiple;
        }

        public new TipTiple Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipTiple;
        }
        /// <summary>
        /// Searches only the cache by Id and returns null when no object matches.
        /// </summary>
        public TipTiple Find(int Id)
        {
            foreach (TipTiple TipTiple in this)
            {
                if (TipTiple.Id == Id)
                {
                    return TipTiple;
                }

            }
            return null;
        }
        #endregion Overriden methods


    }
}
