using DataBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using Basics;

namespace Proracuni.PotrebnaEnergija.PTV
{
    /// <summary>
    /// Klasa koja opisuje tip zgrade.
    /// </summary>
    public class TipZgrade_Record : Logika
    {
        #region Fields

        /// <summary>
        /// Plain value record with no database table; all values come from the constructor.
        /// </summary>
        int _id;
        string _naziv;
        double _q_W_A_a;
        bool _default;

        #endregion Fields

        #region Constructors

        public TipZgrade_Record(int id, string naziv, double q_W_A_a, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _q_W_A_a = q_W_A_a;
            // The parameter has the same name as the field, so this. is needed to assign the
            // field.
            this._default = _default;
        }

        #endregion Constructors

        #region Properties

        /// <inheritdoc cref="Logika.ObjectName"/>
        /// <see cref="Logika.ObjectName"/>
        public override string ObjectName
        {
            get
            {
                return "Tip zgrade";
            }
        }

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

        public double Q_W_A_a
        {
            get
            {
                return _q_W_A_a;
            }
        }

        public bool Default
        {
            get
            {
                return _default;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Only the local parameter is set to null; the caller's reference and this record stay as
        /// they were.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }

        #endregion Methods
    }

    /// <summary>
    /// <para>Razred koji opisuje tip zagrijavanja vode. Podaci se učitavaju iz tablice ZagrijavanjeVodeTipovi.</para>
    /// <para>Svi tipovi se nalaze u kolekciji <see cref="ZagrijavanjeVodeTipCollection"/>.</para>
    /// </summary>
    public class ZagrijavanjeVodeTip : Logika
    {
        #region Private and protected fields.
        /// <summary>
        /// Naziv kategorije podataka o tipu zagrijavanja vode.
        /// </summary>
        public const String category = "Osnovni podaci o tipu zagrijavanja vode";
        /// <summary>
        /// identifikacijski broj tipa zagrijavanja vode iz baze podataka.
        /// </summary>
        private int _id;
        /// <summary>
        /// Flag fields are stored as int; the Chk properties read 0 as false and any other value as
        /// true.
        /// </summary>
        private string _tip;
        private int _imaPodvrstu;
        private int _zadana;
        private float _volumen;
        private int _potrebeUkljucene;
        private int _korisnaPovrsina;
        private string _f;
        #endregion

        #region Constructors.
        /// <summary>
        /// Stvara novi objekt, upisuje ga u bazu podataka, preuzima dodijeljeni Id i dodaje ga u kolekciju <see cref="ZagrijavanjeVodeTipCollection"/>.
        /// </summary>
        public  ZagrijavanjeVodeTip()
        {
            // CorrespondingTable must be set before CreateSQLInsert builds SQL for this object.
            SetupFields();
            string sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);
            // The Id is taken from the last insert, so no other insert may run between
            // ExecuteNonQuery and this call.
            _id = DataBase.ManageDB.GetLastInsertedId();
            // The object adds itself to the collection.
            ZagrijavanjeVodeTipCollection.Instance.Add(this);
        }
        /// <summary>
        /// Čita iz baze podataka redak sa zadanim Id-om i popunjava svojstva objekta.
        /// </summary>
        /// <param name="Id"></param>
        public ZagrijavanjeVodeTip(Int32 Id)
        {
            SetupFields();
            // When no row has this Id the object stays unfilled, apart from CorrespondingTable.
            DbDataReader DbDR = DataBase.ManageDB.GetDataReader("SELECT * FROM ZagrijavanjeVodeTipovi WHERE Id = '" + Id + "'");
            if (DbDR.Read())
            {
                FillObject(DbDR);
            }
            DbDR.Close();
        }
        /// <summary>
        /// popunjava sva svojstva trenutnog objekta podacima iz predanog DbDataReader objekta.
        /// </summary>
        /// <param name="dr"></param>
        public ZagrijavanjeVodeTip(System.Data.Common.DbDataReader dr)
        {
            // FillObject sets CorrespondingTable itself, so this constructor does not call
            // SetupFields first.
            FillObject(dr);
        }
        /// <summary>
        /// postavlja vrijednost CorrespondingTable koja govori kojoj tablici baze podataka pripada objekt.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "ZagrijavanjeVodeTipovi";
        }
        /// <summary>
        /// Inicijalizira svojstva objekta iz predanog DbDataReader objekta metodom InitializeObject razreda Logika.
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
        #endregion
        /// <summary>
        /// Briše objekt iz baze podataka.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Deletes the row for the passed object; the local null assignment has no effect on
            // the caller.
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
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
            get { return "Zagrijavanje vode"; }
        }

        /// <summary>
        /// Id tipa zagrijavanja vode
        /// </summary>
        [Description("Id tipa zagrijavanja vode.")]
        [DataBase(true)]
        [DisplayName("#")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            set {  _id = value; }
        }

        [Browsable(true)]
        [DataBase(true)]
        public string Tip
        {
            get { return _tip; }
            private set
            {
                if (_tip != value)
                {
                    _tip = value;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int ImaPodvrstu
        {
            get { return _imaPodvrstu; }
            private set
            {
                if (_imaPodvrstu != value)
                {
                    _imaPodvrstu = value;
                }
            }
        }
        /// <summary>
        /// <see cref="ImaPodvrstu"/>
        /// </summary>
        [Browsable(false)]
        public bool ChkImaPodvrstu
        {
            get
            {
                // 0 means false and any other value, for example 1 or -1, means true.
                if (ImaPodvrstu == 0) return false;
                else return true;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Zadana
        {
            get { return _zadana; }
            private set
            {
                if (_zadana != value)
                {
                    _zadana = value;
                }
            }
        }
        /// <summary>
        /// <see cref="Zadana"/>
        /// </summary>
        [Browsable(false)]
        public bool ChkZadana
        {
            get
            {
                if (Zadana == 0) return false;
                else return true;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Volumen
        {
            get { return _volumen; }
            private set
            {
                if (_volumen != value)
                {
                    _volumen = value;                
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int PotrebeUkljucene
        {
            get { return _potrebeUkljucene; }
            private set
            {
                if (_potrebeUkljucene != value)
                {
                    _potrebeUkljucene = value;
                }
            }
        }
        /// <summary>
        /// <see cref="PotrebeUkljucene"/>
        /// </summary>
        [Browsable(false)]
        public bool ChkPotrebeUkljucene
        {
            get
            {
                if (PotrebeUkljucene == 0) return false;
                else return true;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KorisnaPovrsina
        {
            get { return _korisnaPovrsina; }
            private set
            {
                if (_korisnaPovrsina != value)
                {
                    _korisnaPovrsina = value;
                }
            }
        }
        /// <summary>
        /// <see cref="KorisnaPovrsina"/> 
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnaPovrsina
        {
            get
            {
                if (KorisnaPovrsina == 0) return false;
                else return true;
            }
        }

        [Browsable(true)]
        [DataBase(true)]
        public string F
        {
            get { return _f; }
            private set
            {
                if (_f != value)
                {
                    _f = value;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// <para>Razred koji je naslijeđen od razreda Collection, a koji sadrži sve tipove zagrijavanja vode <see cref="ZagrijavanjeVodeTip"/>.</para>
    /// <para>Svojstvo Instance pri prvom pozivu za svaki redak tablice iz baze podataka stvara novi objekt i dodaje ga u kolekciju.</para>
    /// </summary>
    public class ZagrijavanjeVodeTipCollection : Collection
    {
        /// <summary>
        /// Only instance; loaded from ZagrijavanjeVodeTipovi on first read of Instance.
        /// </summary>
        static ZagrijavanjeVodeTipCollection instance = null;

        private ZagrijavanjeVodeTipCollection()
        {
            ChildObject = this;
        }

        /// <summary>
        /// <para>
        /// Svojstvo vraća instancu jedinog objekta klase <see cref="ZagrijavanjeVodeTipCollection"></see>.</para>
        /// </summary>
        /// <value>Vraća instancu klase <see cref="ZagrijavanjeVodeTipCollection"/></value>
        /// <remarks>
        /// <para>U slučaju da prije poziva ovog svojstva objekt ne postoji, stvara ga i učitava sve objekte iz tablice baze podataka.</para>
        /// </remarks>
        public static ZagrijavanjeVodeTipCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The field is set before rows are read, so code that reads Instance while
                    // loading gets this partly filled collection and not a second load.
                    instance = new ZagrijavanjeVodeTipCollection();

                    DbDataReader dbr = DataBase.ManageDB.GetDataReader("SELECT * FROM ZagrijavanjeVodeTipovi");
                    while (dbr.Read())
                    {
                        ZagrijavanjeVodeTip Object = new ZagrijavanjeVodeTip(dbr);
                        instance.Add(Object);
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
        /// Brise svojstvo instance <see cref="ZagrijavanjeVodeTipCollection"/>
        /// </summary>
        /// <see cref="Collection.Dispose()"/>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        #region apstraktne metode Collections

        /// <summary>
        /// Stvara novi objekt <see cref="ZagrijavanjeVodeTip"/> i dodaje ga u kolekciju.
        /// </summary>
        public override void Add()
        {
            // The constructor inserts the row and adds the object to Instance itself.
            new ZagrijavanjeVodeTip();
        }
        #endregion

        #region Članske metode
        /// <summary>
        /// Indeksator koji vraća objekt sa indeksom <i>index</i>.
        /// </summary>
        /// <param name="index">Indeks tražene vrijednosti objekta</param>
        /// <returns>Objekt za traženi indeks</returns>
        public new ZagrijavanjeVodeTip this[int index]
        {
            get { return base[index] as ZagrijavanjeVodeTip; }
        }

        /// <summary>
        /// Pronalazi objekt prema predanoj vrijednosti parametra <i>PrimaryKeyValue</i>.
        /// </summary>
        /// <param name="PrimaryKeyValue">Vrijednost jedinstvenog ključa</param>
        /// <returns>Objekt koji posjeduje željenu vrijednost ključa</returns>
        public new ZagrijavanjeVodeTip Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ZagrijavanjeVodeTip;
        }

        public ZagrijavanjeVodeTip Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ZagrijavanjeVodeTip;
        }

        public ZagrijavanjeVodeTip Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ZagrijavanjeVodeTip;
        }

        /// <summary>
        /// Pronalazi objekt prema svojstvu Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns>objekt koji ima svojstvo Id</returns>
        public new ZagrijavanjeVodeTip Find(int Id)
        {
            foreach (ZagrijavanjeVodeTip Object in this)
            {
                if (Object.Id == Id) return Object;
            }
            return null;
        }

        /// <summary>
        /// Vraća instancu objekta kolekcije kojemu je svojstvo zadano postavljeno na true.
        /// </summary>
        /// <returns></returns>
        public ZagrijavanjeVodeTip GetDefault()
        {
            ZagrijavanjeVodeTip rtn = null;

            // Every object is checked and the last one marked as default wins; returns null when
            // none is.
            foreach (ZagrijavanjeVodeTip obj in instance)
            {
                if (obj.ChkZadana) rtn = obj;
            }

            return rtn;
        }
        #endregion
    }
}
