/*
 * Holds Alfa and Beta float coefficients for heat transfer through the ground, each keyed by a
 * TipGubitkaTlo and Vrsta integer pair and stored as rows of the AlfaBetaTla table. Every row is
 * loaded into one lazily created AlfaBetTloCollection. AlfaBetaTlo objects are built from a reader
 * row, from a lookup by Id, or by the parameterless constructor, which inserts a new row and adds
 * itself to the collection. Find(GubitakTloGeneric) turns a ground loss object into a key pair and
 * returns the first stored entry that matches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using DataBase;
using Basics;


namespace Proracuni.PrijenosToplinePrekoTla
{
    /// <summary>
    /// One coefficient row; the Alfa and Beta values are meant to be looked up by the pair
    /// TipGubitkaTlo and Vrsta.
    /// </summary>
    public class AlfaBetaTlo : Logika
    {
        #region Class members.
        
        private int _id;                
        private int _tipGubitkaTlo;
        private int _vrsta;
        private float _alfa;
        private float _beta;

        #endregion Class members.
        #region Constructors.
        public  AlfaBetaTlo()
        {
            SetupFields();
            // The collection is fetched before the insert on purpose: if this is its first use, it
            // loads the table now, while the new row does not yet exist. The Add below then puts
            // the object in only once, instead of the load reading the new row and adding a second
            // copy.
            AlfaBetTloCollection collection = AlfaBetTloCollection.Instance;
            string sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);
            // The Id is taken from the database after the insert, because the key is
            // auto-incremented by the database.
            _id = DataBase.ManageDB.GetLastInsertedId();
            // The object adds itself to the collection.
            collection.Add(this);
        }

        public AlfaBetaTlo(Int32 Id)
        {
            SetupFields();
            // If no row has this Id, nothing is read, so every field keeps the zero set by
            // SetupFields, including Id.
            DbDataReader DbDR = DataBase.ManageDB.GetDataReader("SELECT * FROM AlfaBetaTla WHERE Id = '" + Id + "'");
            if (DbDR.Read())
            {
                FillObject(DbDR); 
            }
            DbDR.Close();
        }

        public AlfaBetaTlo(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr); 
        }

        /// <summary>
        /// Resets all four values to zero before any read, so a column that InitializeObject does
        /// not fill keeps a defined value.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "AlfaBetaTla";
            _tipGubitkaTlo = 0;
            _vrsta = 0;
            _alfa = 0;
            _beta = 0;
        }

        /// <summary>
        /// SetupFields runs here too, so the reader constructor, which does not call it itself,
        /// still sets the table name.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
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
        #endregion Constructors.


        /// <summary>
        /// Deletes the database row of the object that is passed in, which need not be this object.
        /// It does not remove the object from AlfaBetTloCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            System.GC.Collect();
        }


        #region Public properties.
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Prijenos topline preko tla"; }
        }

        /// <summary>
        /// Identifikacijski broj
        /// </summary>
        [Description("Identifikacijski broj.")]
        [DataBase(true)]
        [DisplayName("#")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int TipGubitkaTlo
        {
            get { return _tipGubitkaTlo; }
            // The field is written only when the value differs; nothing else happens on a change.
            set
            {
                if (_tipGubitkaTlo != value)
                {
                    _tipGubitkaTlo = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Vrsta
        {
            get { return _vrsta; }
            set
            {
                if (_vrsta != value)
                {
                    _vrsta = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Alfa
        {
            get { return _alfa; }
            set
            {
                if (_alfa != value)
                {
                    _alfa = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Beta
        {
            get { return _beta; }
            set
            {
                if (_beta != value)
                {
                    _beta = value;
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// A single shared list of every AlfaBetaTlo read from the table. Objects created later add
    /// themselves to it.
    /// </summary>
    public class AlfaBetTloCollection : Collection
    {
        static AlfaBetTloCollection instance = null;

        private AlfaBetTloCollection()
        {
            ChildObject = this;
        }
        /// <summary>
        /// <para>
        /// Svojstvo vraća instancu jedinog objekta klase <see cref="AlfaBetTloCollection"></see>.</para>
        /// </summary>
        /// <value>Vraća instancu klase <see cref="AlfaBetTloCollection"></see></value>
        /// <remarks>
        /// <para>U slučaju da prije poziva ovog svojstva objekt ne postoji, stvara ga i učitava sve objekte iz tablice baze podataka.</para>
        /// </remarks>
        public static AlfaBetTloCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The instance is assigned before the rows are read, so Instance is no longer
                    // null while the table is loading.
                    instance = new AlfaBetTloCollection();
                    
                    DbDataReader dbr = DataBase.ManageDB.GetDataReader("SELECT * FROM AlfaBetaTla");
                    while (dbr.Read())
                    {
                        AlfaBetaTlo alfaBetaTlo = new AlfaBetaTlo(dbr);
                        instance.Add(alfaBetaTlo);
                    }
                    dbr.Close();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Brise svojstvo instance <see cref="AlfaBetTloCollection"/>
        /// </summary>
        /// <see cref="Collection.Dispose()"/>
        public override void Dispose()
        {
            // Clearing the list and setting the instance to null means the next Instance access
            // reads the table again.
            List.Clear();
            Instance = null;
        }

        #region Članske metode
        /// <summary>
        /// Stvara novi objekt <see cref="AlfaBetaTlo"/> i dodaje ga u kolekciju.
        /// </summary>
        public override void Add()
        {
            // The constructor inserts the row and adds the new object to Instance, so nothing is
            // added here.
            new AlfaBetaTlo();
        }


        /// <summary>
        /// Indeksator koji vraća objekt sa indeksom <i>index</i>.
        /// </summary>
        /// <param name="index">Indeks tražene vrijednosti objekta</param>
        /// <returns>Objekt za traženi indeks</returns>
        public new AlfaBetaTlo this[int index]
        {
            get { return base[index] as AlfaBetaTlo; }
        }

        /// <summary>
        /// Pronalazi objekt prema predanoj vrijednosti parametra <i>PrimaryKeyValue</i>.
        /// </summary>
        /// <param name="PrimaryKeyValue">Vrijednost jedinstvenog ključa</param>
        /// <returns>Objekt koji posjeduje željenu vrijednost ključa</returns>
        public new AlfaBetaTlo Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as AlfaBetaTlo;
        }

        public AlfaBetaTlo Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as AlfaBetaTlo;
        }

        public AlfaBetaTlo Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as AlfaBetaTlo;
        }


        /// <summary>
        /// Pronalazi objekt prema svojstvu Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns>objekt koji ima svojstvo Id</returns>
        public new AlfaBetaTlo Find(int Id)
        {
            // A linear scan that returns the first match, or null when no Id matches.
            foreach (AlfaBetaTlo Object in this)
            {
                if (Object.Id == Id) return Object;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Builds the key from the loss object. Tip is used directly as TipGubitkaTlo, and Vrsta is
        /// chosen from the subtype's own settings. For example, a floor with edge insulation and
        /// TipRubneIzolacije 0 gives Vrsta 1, so the key is (0, 1).
        /// </summary>
        public AlfaBetaTlo Find(GubitakTloGeneric gubitakTlo)
        {
            int tipGubitkaTlo = gubitakTlo.Tip;
            // Any Tip value other than 0, 1 or 2 keeps Vrsta at 0.
            int vrsta = 0;


            switch (gubitakTlo.Tip)
            {
                case 0:     //Pod na tlu grijanoj zoni               
                    // When Tip is 0, the object is expected to be a PodNaTlu. Without edge
                    // insulation Vrsta is 0; otherwise it is 1 for TipRubneIzolacije 0 and 2 for
                    // any other value.
                    if (!(gubitakTlo as PodNaTlu).RubnaIzolacijaBool) vrsta = 0;
                    else
                        if ((gubitakTlo as PodNaTlu).TipRubneIzolacije == 0)
                            vrsta = 1;
                        else vrsta = 2;
                    break;

                case 1:     //Pod na tlu negrijanoj zoni
                    vrsta = 0;
                    break;

                case 2:     //Podrum
                    // A heated basement gives Vrsta 0, and every other kind of basement gives 1.
                    if ((gubitakTlo as Podrum).VrstaPodruma == (int)VrsteGubitakaTloPodrum.GrijaniPodrum) vrsta = 0;
                    else vrsta = 1;
                    break;

            }

            // Returns the first entry that matches both key parts. If the table holds no such
            // pair, the result is null.
            foreach (AlfaBetaTlo obj in this)
            {
                if (obj.TipGubitkaTlo == tipGubitkaTlo && obj.Vrsta == vrsta)
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
