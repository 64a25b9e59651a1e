/*
 * Keeps rows of the TipoviKosine table as TipKosine objects and caches them in a single, lazily
 * loaded TipKosineCollection. A TipKosine can be built in three ways. With no arguments it inserts
 * a fresh row and registers itself in the collection. With an Id it queries its own row. With an
 * open reader it takes the reader's current row. The collection's Instance getter reads the whole
 * table on first access and keeps the result until its Dispose clears it.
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
    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show this object as an expandable node when it
    /// is the value of another object's property.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TipKosine : Logika
    {
        #region Variables
        private int _id;
        private string _tip;
        private string _slika;
        private int _d1;
        private int _d2;

        #endregion Variables

        #region Constructors
        /// <summary>
        /// SetupFields must run before CreateSQLInsert so that the table name and the non-null
        /// string defaults are in place. _id is read only after the insert, so it takes the key the
        /// database assigned. If the collection has not been built yet, touching Instance first
        /// loads every row of the table, which already includes the row just inserted, and then
        /// this object is added as well.
        /// </summary>
        public TipKosine()
        {
            SetupFields();

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);

            _id = ManageDB.GetLastInsertedId();

            TipKosineCollection.Instance.Add(this);
        }
        /// <summary>
        /// When no row matches, Read returns false and the object keeps the SetupFields defaults,
        /// so Id stays 0 and Tip and Slika stay empty.
        /// </summary>
        public TipKosine(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviKosine WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }
        /// <summary>
        /// The caller must already have positioned the reader on a row. This constructor neither
        /// advances nor closes the reader, as the collection's load loop relies on.
        /// </summary>
        public TipKosine(DbDataReader dr)
        {
            FillObject(dr);
        }
        #endregion Constructors

        #region Methods
        private void SetupFields()
        {
            CorrespondingTable = "TipoviKosine";

            _tip = "";
            _slika = "";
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
        /// Deletes the row for whatever object is passed, which need not be this instance. Any copy
        /// cached in TipKosineCollection stays in place.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #endregion
      
        #region Properties
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Tip kosine"; }
        }
        
        [DataBase(true), ReadOnly(true), PrimaryKey(true), Description("Identifikacijski broj tipa tiple"), DefaultValue(""), DisplayName("ID"), AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        [DataBase(true), Description("Tip kosine."), DisplayName("Tip kosine"), DefaultValue("")]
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
        [DataBase(true)]
        public string Slika
        {
            get { return _slika; }
            set
            {
                if (_slika != value)
                {
                    _slika = value;
                }
            }
        }
        [DataBase(true)]
        public int D1
        {
            get { return _d1; }
            set
            {
                if (_d1 != value)
                {
                    _d1 = value;
                }
            }
        }
        [Browsable(false)]
        
        public bool BoolD1
        {
            // True only when D1 is exactly 1; a stored 0 or 2 both give false. BoolD2 below
            // follows the same rule for D2.
            get
            {
                if (D1 == 1)
                    return true;
                else
                    return false;
            }
        }
        [DataBase(true)]
        public int D2
        {
            get { return _d2; }
            set
            {
                if (_d2 != value)
                {
                    _d2 = value;
                }
            }
        }
        [Browsable(false)]
        
        public bool BoolD2
        {
            get
            {
                if (D2 == 1)
                    return true;
                else
                    return false;
            }
        }
        #endregion Properties

        #region Overridden methods
        /// <summary>
        /// Controls that display items through ToString, such as a ComboBox, show Tip, so an object
        /// created by the parameterless constructor shows as an empty string.
        /// </summary>
        public override string ToString()
        {
            return Tip;
        }
        #endregion Overridden methods
    }
    public class TipKosineCollection : Collection
    {
        #region Variables
        private static TipKosineCollection instance;
        #endregion Variables

        #region Constructors
        private TipKosineCollection()
        {
            ChildObject = this;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The field is assigned before the loop, so each object read from the table goes into the
        /// collection that is then returned. Later calls skip the query until Dispose sets the
        /// field back to null.
        /// </summary>
        public static TipKosineCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipKosineCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviKosine");
                    while (dr.Read())
                    {
                        TipKosine tipPlocice = new TipKosine(dr);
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
        /// Clearing the list and nulling the singleton makes the next Instance access reread the
        /// whole table.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        #endregion Methods
        /// <summary>
        /// The constructor inserts the row and adds itself to Instance, so the new object needs no
        /// further handling here.
        /// </summary>
        public override void Add()
        {
            new TipKosine();
        }
        #region Overriden methods
        public TipKosine this[int index]
        {
            get { return base[index] as TipKosine; }
        }

        public new TipKosine Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipKosine;
        }

        public new TipKosine Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipKosine;
        }

        public new TipKosine Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipKosine;
        }
        /// <summary>
        /// Scans only the cached objects and does not query the database. It returns the first
        /// object whose Id matches, or null when none does.
        /// </summary>
        public TipKosine Find(int Id)
        {
            foreach (TipKosine TipKosine in this)
            {
                if (TipKosine.Id == Id)
                {
                    return TipKosine;
                }

            }
            return null;
        }
        #endregion Overriden methods


    }
}
