/*
 * Keeps rows of the TipoviNosaca table as TipNosaca objects, each with an Id, a Tip text and a
 * float Lambda, cached in one lazily loaded TipNosacaCollection. A new TipNosaca inserts its row
 * first, then takes the generated key, then adds itself to the collection. The collection loads
 * the whole table on its first Instance access and reloads it only after its Dispose has cleared
 * the cache.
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
    public class TipNosaca : Logika
    {
        #region Variables
        /// <summary>
        /// Passed to the Category attributes on Id and Tip, so a PropertyGrid groups those two
        /// under one heading.
        /// </summary>
        public const string category = "Osnovni podaci o tipu nosača";
        public const string categoryDesc = "Osnovni podaci o tipu nosača";

        private int _id;
        private string _tip;
        private float _lambda;

        #endregion Variables

        #region Constructors
        /// <summary>
        /// At insert time the fields hold only the SetupFields defaults, an empty Tip and a Lambda
        /// of 0, so the new row starts with those values until the properties are changed.
        /// </summary>
        public TipNosaca()
        {
            SetupFields();

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);

            _id = ManageDB.GetLastInsertedId();

            TipNosacaCollection.Instance.Add(this);
        }
        /// <summary>
        /// On a match, SetupFields runs once here and again inside FillObject. The second run
        /// resets the same defaults before the row is applied, so the outcome is unchanged.
        /// </summary>
        public TipNosaca(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviNosaca WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }
        public TipNosaca(DbDataReader dr)
        {
            FillObject(dr);
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// _id is left alone, so it keeps 0 for a fresh object or the key assigned in the
        /// parameterless constructor.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "TipoviNosaca";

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

        /// <summary>
        /// Only deletes the database row of the passed object. The object stays in
        /// TipNosacaCollection until that collection is cleared.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #endregion
      
        #region Properties
        [SlobodnostojeceVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Tip nosača"; }
        }

        [DataBase(true), ReadOnly(true), PrimaryKey(true), Description("Identifikacijski broj tipa nosača"), DefaultValue(""), DisplayName("ID"), Category(category), AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        [DataBase(true), Description("Tip nosača vjetrene fasade. Radi se zapravo o tipli – spojnici."), DisplayName("Tip nosača"), DefaultValue(""), Category(category)]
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
        /// Hidden from the PropertyGrid, so Lambda can change only through code or a database load.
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
    }
    public class TipNosacaCollection : Collection
    {
        #region Variables
        private static TipNosacaCollection instance;
        #endregion Variables

        #region Constructors
        private TipNosacaCollection()
        {
            ChildObject = this;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The reader is closed only after the loop has consumed every row. Each TipNosaca built
        /// from it reads the current row without moving the cursor itself.
        /// </summary>
        public static TipNosacaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipNosacaCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviNosaca");
                    while (dr.Read())
                    {
                        TipNosaca tipPlocice = new TipNosaca(dr);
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
        /// The next Instance access creates a new collection and runs the SELECT again.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        #endregion Methods
        /// <summary>
        /// The constructor does the insert and the registration, so discarding the reference loses
        /// nothing.
        /// </summary>
        public override void Add()
        {
            new TipNosaca();
        }
        #region Overriden methods
        public TipNosaca this[int index]
        {
            get { return base[index] as TipNosaca; }
        }

        public new TipNosaca Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipNosaca;
        }

        public new TipNosaca Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipNosaca;
        }

        public new TipNosaca Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipNosaca;
        }
        /// <summary>
        /// A linear search of the cache by Id that returns null on no match, for example after the
        /// row was created elsewhere after loading.
        /// </summary>
        public TipNosaca Find(int Id)
        {
            foreach (TipNosaca TipNosaca in this)
            {
                if (TipNosaca.Id == Id)
                {
                    return TipNosaca;
                }

            }
            return null;
        }
        #endregion Overriden methods


    }
}
