/*
 * Keeps rows of the TipoviPovrsinskeVlaznosti table as TipPovrsinskeVlaznosti objects, each with a
 * Tip, a description and an integer Default flag. These objects are cached in one lazily loaded
 * TipPovrsinskeVlaznostiCollection. Besides the usual loading, insertion and lookup, the
 * collection can pick the entry flagged as default. GetDefaultTip walks the cache that Instance
 * built, so the flag is read only from already loaded objects.
 */
using System;
using System.Collections.Generic;
using DataBase;
using Basics;
using System.Data.Common;
using System.ComponentModel;

namespace Proracuni.GradjevniDijelovi
{
    public class TipPovrsinskeVlaznosti : Logika
    {
        #region Variables

        private int _id;
        private string _tip;
        private string _opis;
        private int _default;
        #endregion Variables

        #region Constructors

        /// <summary>
        /// Inserts a row holding the defaults (empty Tip and Opis, Default 0), stores the generated
        /// key and then registers in the collection. If this is the first use of Instance, the
        /// table is loaded before the add.
        /// </summary>
        public TipPovrsinskeVlaznosti()
        {
            SetupFields();

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);

            _id = ManageDB.GetLastInsertedId();

            TipPovrsinskeVlaznostiCollection.Instance.Add(this);
        }
        /// <summary>
        /// If the Id has no row, the object keeps Id 0, empty texts and Default 0, so ChkDefault is
        /// false.
        /// </summary>
        public TipPovrsinskeVlaznosti(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviPovrsinskeVlaznosti WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }
        /// <summary>
        /// Expects the reader to be on a row already; the owner of the reader advances and closes
        /// it.
        /// </summary>
        public TipPovrsinskeVlaznosti(DbDataReader dr)
        {
            FillObject(dr);
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Default is reset to 0 here, so an object not filled from a row never counts as the
        /// default type.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "TipoviPovrsinskeVlaznosti";

            _tip = "";
            _opis = "";
            _default = 0;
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
        /// Removes the passed object's row from the database but not from the cached collection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #endregion Methods

        #region Overrides
        [StambeneNestambeneVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [Browsable(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Tip površinske vlažnosti"; }
        }
        #endregion Overrides

        #region Properties
        [DataBase(true), Description("Identifikacijski broj tipa površinske vlažnosti"), DefaultValue(""), DisplayName("ID"), ReadOnly(true), PrimaryKey(true), AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        [DataBase(true), Description("Tip površinske vlažnosti."), DefaultValue(""), DisplayName("Tip.")]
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
        [DataBase(true), Description("Opis tipa površinske vlažnosti."), DefaultValue(""), DisplayName("Opis.")]
        public string Opis
        {
            get { return _opis; }
            set
            {
                if (_opis != value)
                {
                    
                    _opis = value;
                }
            }
        }
        /// <summary>
        /// The private setter means no code outside this class can change which type is default.
        /// Only a load from the table can set it.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Default
        {
            get { return _default; }
            private set
            {
                if (_default != value)
                {

                    _default = value;
                }
            }
        }
        /// <summary>
        /// Any nonzero Default counts, so 1, 2 and -1 all give true and only 0 gives false.
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault
        {
            get 
            {
                if (Default == 0)
                    return false;
                else 
                    return true;
            }
        }
        #endregion Properties
    }
    public class TipPovrsinskeVlaznostiCollection : Collection
    {
        #region Variables
        private static TipPovrsinskeVlaznostiCollection instance;
        #endregion Variables

        #region Constructors
        private TipPovrsinskeVlaznostiCollection()
        {
            ChildObject = this;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Assigns the field before filling it, so the object returned on the first call already
        /// holds every row read by the query.
        /// </summary>
        public static TipPovrsinskeVlaznostiCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipPovrsinskeVlaznostiCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviPovrsinskeVlaznosti");
                    while (dr.Read())
                    {
                        TipPovrsinskeVlaznosti tipPovrsinskeVlaznosti = new TipPovrsinskeVlaznosti(dr);
                        instance.Add(tipPovrsinskeVlaznosti);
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
        /// After this, the next Instance access creates a fresh collection and reloads from the
        /// table.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        /// <summary>
        /// Walks the static field rather than this object. It returns the first entry in load order
        /// whose Default is nonzero, so if two rows are flagged the earlier one wins. When none is
        /// flagged it returns null.
        /// </summary>
        public TipPovrsinskeVlaznosti GetDefaultTip()
        {
            TipPovrsinskeVlaznosti tpv = null;
            foreach (TipPovrsinskeVlaznosti instance1 in instance)
            {
                if (instance1.ChkDefault == true)
                {
                    tpv = instance1;
                    break;
                }
            }
            return tpv;
        }
        #endregion Methods
        public override void Add()
        {
            new TipPovrsinskeVlaznosti();
        }
        #region Overriden methods
        /// <summary>
        /// An element of another type yields null through the as cast.
        /// </summary>
        public new TipPovrsinskeVlaznosti this[int index]
        {
            get { return base[index] as TipPovrsinskeVlaznosti; }
        }

        public new TipPovrsinskeVlaznosti Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipPovrsinskeVlaznosti;
        }

        public new TipPovrsinskeVlaznosti Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipPovrsinskeVlaznosti;
        }

        public new TipPovrsinskeVlaznosti Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipPovrsinskeVlaznosti;
        }
        /// <summary>
        /// Matches on the cached Id only. It returns the first hit or null and sends no query.
        /// </summary>
        public TipPovrsinskeVlaznosti Find(int Id)
        {
            foreach (TipPovrsinskeVlaznosti Vlaznost in this)
            {
                if (Vlaznost.Id == Id)
                {
                    return Vlaznost;
                }

            }
            return null;
        }
        #endregion Overriden methods
    }
}
