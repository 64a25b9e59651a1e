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
    /// <para>Razred koji opisuje vrstu (podvrstu) tipa zagrijavanja vode.
    /// </para>
    /// <para>Svaka vrsta je preko svojstva <see cref="ZagrijavanjeVodeTip"/> povezana sa tipom zagrijavanja vode.</para>
    /// <para>Sve vrste se nalaze u kolekciji <see cref="ZagrijavanjeVodeVrstaCollection"/>.</para>
    /// </summary>
    public class ZagrijavanjeVodeVrsta : Logika
    {
        #region Private and protected fields.
        /// <summary>
        /// Naziv kategorije podataka o vrsti zagrijavanja vode.
        /// </summary>
        public const String category = "Osnovni podaci o vrsti zagrijavanja vode";

        /// <summary>
        /// identifikacijski broj vrste zagrijavanja vode iz baze podataka.
        /// </summary>
        int _id;
        /// <summary>
        /// Each subtype refers to its type object, which is found through IdZagrijavanjeVodeTipovi.
        /// </summary>
        string _vrsta;
        float _volumen;
        int _zadana;
        ZagrijavanjeVodeTip _zagrijavanjeVodeTip;
        #endregion

        #region Constructors.
        /// <summary>
        /// Stvara novi objekt, upisuje ga u bazu podataka, preuzima dodijeljeni Id i dodaje ga u kolekciju <see cref="ZagrijavanjeVodeVrstaCollection"/>.
        /// </summary>
        public  ZagrijavanjeVodeVrsta()
        {
            SetupFields();
            string sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);
            // The Id comes from the last insert, so nothing else may insert between the two calls.
            _id = DataBase.ManageDB.GetLastInsertedId();
            // The object adds itself to the collection; ZagrijavanjeVodeVrstaCollection.Add() relies
            // on this and does not add it again.
            ZagrijavanjeVodeVrstaCollection.Instance.Add(this);
        }
        
        
        /// <summary>
        /// Čita iz baze podataka redak sa zadanim Id-om i popunjava svojstva objekta.
        /// </summary>
        /// <param name="Id"></param>
        public ZagrijavanjeVodeVrsta(Int32 Id)
        {
            SetupFields();
            // When no row matches, the object stays unfilled and has no type, so
            // IdZagrijavanjeVodeTipovi returns 0.
            DbDataReader DbDR = DataBase.ManageDB.GetDataReader("SELECT * FROM ZagrijavanjeVodeVrste WHERE Id = '" + Id + "'");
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
        public ZagrijavanjeVodeVrsta(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }


        /// <summary>
        /// postavlja vrijednost CorrespondingTable koja govori kojoj tablici baze podataka pripada objekt.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "ZagrijavanjeVodeVrste";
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
        #endregion Constructors.
        

        /// <summary>
        /// Briše objekt iz baze podataka.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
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
        /// Id vrste zagrijavanja vode
        /// </summary>
        [Description("Id vrste zagrijavanja vode.")]
        [DataBase(true)]
        [DisplayName("#")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Browsable(true)]
        [DataBase(true)]
        public string Vrsta
        {
            get { return _vrsta; }
            private set
            {
                if (_vrsta != value)
                {
                    _vrsta = value;
                }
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
        /// <summary>
        /// tip zagrijavanja vode kojem pripada ova vrsta.
        /// </summary>
        [Browsable(false)]
        public ZagrijavanjeVodeTip ZagrijavanjeVodeTip
        {
            get { return _zagrijavanjeVodeTip; }
            private set
            {
                if (_zagrijavanjeVodeTip != value)
                {
                    _zagrijavanjeVodeTip = value;
                }
            }
        }

        /// <summary>
        /// Id tipa zagrijavanja vode; postavljanjem se tip pronalazi u kolekciji <see cref="ZagrijavanjeVodeTipCollection"/>.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdZagrijavanjeVodeTipovi
        {
            get
            {
                // With no type set, 0 is returned and stored as the type Id.
                if (ZagrijavanjeVodeTip!=null)
                    return ZagrijavanjeVodeTip.Id;
                return 0;
            }
            set
            {
                // Setting the Id loads the type collection on first use. An Id not found in that
                // collection leaves the type as null.
                ZagrijavanjeVodeTip = ZagrijavanjeVodeTipCollection.Instance.Find(value);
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

        #endregion Public properties.
    }

    /// <summary>
    /// <para>
    /// Razred koji je naslijeđen od razreda Collection, a koji sadrži sve vrste zagrijavanja vode <see cref="ZagrijavanjeVodeVrsta"/>.
    /// </para>
    /// <para>
    /// Svojstvo Instance pri prvom pozivu za svaki redak tablice iz baze podataka stvara novi objekt i dodaje ga u kolekciju.
    /// </para>
    /// </summary>
    public class ZagrijavanjeVodeVrstaCollection : Collection
    {
        static ZagrijavanjeVodeVrstaCollection instance = null;

        private ZagrijavanjeVodeVrstaCollection()
        {
            ChildObject = this;
        }

        #region Najbolja metoda za stvaranje objekata.
        /// <summary>
        /// <para>
        /// Svojstvo vraća instancu jedinog objekta klase <see cref="ZagrijavanjeVodeVrstaCollection"></see>.</para>
        /// </summary>
        /// <value>Vraća instancu klase <see cref="ZagrijavanjeVodeVrstaCollection"/></value>
        /// <remarks>
        /// <para>U slučaju da prije poziva ovog svojstva objekt ne postoji, stvara ga i učitava sve objekte iz tablice baze podataka.</para>
        /// </remarks>
        public static ZagrijavanjeVodeVrstaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The field is set before rows are read, so code that reads Instance again
                    // during the load does not reload.
                    instance = new ZagrijavanjeVodeVrstaCollection();

                    DbDataReader dbr = DataBase.ManageDB.GetDataReader("SELECT * FROM ZagrijavanjeVodeVrste");
                    while (dbr.Read())
                    {
                        ZagrijavanjeVodeVrsta Object = new ZagrijavanjeVodeVrsta(dbr);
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
        #endregion


        /// <summary>
        /// Brise svojstvo instance <see cref="ZagrijavanjeVodeVrstaCollection"/>
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }


        #region apstraktne metode Collections

        /// <summary>
        /// Stvara novi objekt <see cref="ZagrijavanjeVodeVrsta"/> i dodaje ga u kolekciju.
        /// </summary>
        public override void Add()
        {
            new ZagrijavanjeVodeVrsta();
        }
        #endregion


        #region Članske metode
        /// <summary>
        /// Indeksator koji vraća objekt sa indeksom <i>index</i>.
        /// </summary>
        /// <param name="index">Indeks tražene vrijednosti objekta</param>
        /// <returns>Objekt za traženi indeks</returns>
        public new ZagrijavanjeVodeVrsta this[int index]
        {
            get { return base[index] as ZagrijavanjeVodeVrsta; }
        }


        /// <summary>
        /// Pronalazi objekt prema predanoj vrijednosti parametra <i>PrimaryKeyValue</i>.
        /// </summary>
        /// <param name="PrimaryKeyValue">Vrijednost jedinstvenog ključa</param>
        /// <returns>Objekt koji posjeduje željenu vrijednost ključa</returns>
        public new ZagrijavanjeVodeVrsta Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ZagrijavanjeVodeVrsta;
        }

        public ZagrijavanjeVodeVrsta Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ZagrijavanjeVodeVrsta;
        }

        public ZagrijavanjeVodeVrsta Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ZagrijavanjeVodeVrsta;
        }


        /// <summary>
        /// Pronalazi objekt prema svojstvu Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns>objekt koji ima svojstvo Id</returns>
        public new ZagrijavanjeVodeVrsta Find(int Id)
        {
            foreach (ZagrijavanjeVodeVrsta Object in this)
            {
                if (Object.Id == Id) return Object;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Vraća listu svih vrsta zagrijavanja vode koje pripadaju zadanom tipu.
        /// </summary>
        /// <param name="tip"></param>
        /// <returns></returns>
        public List<ZagrijavanjeVodeVrsta> GetListByTip(ZagrijavanjeVodeTip tip)
        {
            List<ZagrijavanjeVodeVrsta> rtn = new List<ZagrijavanjeVodeVrsta>();

            // Types are compared by reference, and both sides come from the single type
            // collection; a null tip matches subtypes that have no type.
            foreach (ZagrijavanjeVodeVrsta obj in instance)
            {
                if (obj.ZagrijavanjeVodeTip == tip) rtn.Add(obj);
            }

            return rtn;
        }

        /// <summary>
        /// Vraća zadanu vrstu zagrijavanja vode za zadani tip.
        /// </summary>
        /// <param name="tip"></param>
        /// <returns></returns>
        public ZagrijavanjeVodeVrsta GetDefault(ZagrijavanjeVodeTip tip)
        {
            ZagrijavanjeVodeVrsta rtn = null;

            foreach (ZagrijavanjeVodeVrsta obj in instance)
            {
                // The last default subtype of the type wins; null when the type has no default
                // subtype.
                if (obj.ZagrijavanjeVodeTip == tip && obj.ChkZadana) rtn = obj;
            }

            return rtn;
        }
    }
}
