/*
 * Maps rows of the V2_KontroleVlaznosti table to KontrolaVlaznosti objects and keeps all loaded
 * rows in a lazily built singleton KontrolaVlaznostiCollection. Each object holds a name, a float
 * X_mech_sup_H value and an integer default marker. The parameterless constructor inserts a new
 * row and adds the object to the collection, and the Id constructor loads one row by key. The
 * DbDataReader constructor fills from a reader row, which is the path the collection uses while
 * loading the whole table. GetDefault returns the first loaded row whose Default is non-zero.
 */
using System;
using System.Collections.Generic;
using Basics;
using System.ComponentModel;
using DataBase;
using System.Data.Common;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class KontrolaVlaznosti : Basics.Logika
    {

        #region Povezivanje s XML
        public const string catKlasa = "Osnovni podaci o kontroli vlažnosti";
        public const string catKlasaDesc = "Prikazuje osnovne podatke o kontroli vlažnosti";
        #endregion Povezivanje s XML

        #region Variables

        private int _id;
        [DataBase(true), PrimaryKey(true), AutoIncrement(true), ReadOnly(true),
         DisplayName("#"),
         Description("Identifikacijski broj."),
         DefaultValue(""), Category(catKlasaDesc)]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        private string _naziv;
        [DataBase(true),
         DisplayName("Naziv"),
         Description("Naziv kontrole vlažnosti."),
         DefaultValue(""), Category(catKlasaDesc)]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                _naziv = value;
            }
        }


        /// <summary>
        /// The setter is private, so code outside this class can only read the value. Within the
        /// class, SetupFields sets it to 0 and LoadData parses it from the row.
        /// </summary>
        private float _x_mech_sup_H;
        [DataBase(true),
         DisplayName("X mech,sup,H"),
         Description(" Apsolutna vlažnost ubacivanog zraka u periodu grijanja, X<sub>mech,sup,H</sub> [kg/kg]."),
         DefaultValue("0,00"), Category(catKlasaDesc)]
        public float X_mech_sup_H
        {
            get { return _x_mech_sup_H; }
            private set
            {
                if (_x_mech_sup_H != value)
                {
                    _x_mech_sup_H = value;
                }
            }
        }

        private int _default;
        [DataBase(true)]
        public int Default
        {
            get { return _default; }
            set
            {
                if (_default != value)
                {
                    _default = value;
                }
            }

        }


        /// <summary>
        /// Any non-zero Default counts as true, so 2 gives true and 0 gives false.
        /// KontrolaVlaznostiCollection.GetDefault relies on this test.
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
        #endregion

        #region Constructors

        /// <summary>
        /// Fields are reset before the insert so the new row carries blank defaults. The
        /// database-assigned Id is read back straight after the insert, before the object joins the
        /// collection.
        /// </summary>
        public KontrolaVlaznosti()
            : base()
        {
            // Inicijalizira varijable
            SetupFields();
            // Ucitaj kolekciju prije upisa kako novi redak ne bi bio ucitan dvaput
            KontrolaVlaznostiCollection kolekcija = KontrolaVlaznostiCollection.Instance;
            // SQLite:: Upisi objekt u bazu
            string strSql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strSql);



            // Dohvati zadnji umetnuti ID
            _id = ManageDB.GetLastInsertedId();

            // Dodaj objekt u pripadajuću kolekciju
            kolekcija.Add(this);
        }

        /// <summary>
        /// SetupFields runs first because it sets CorrespondingTable, which the SELECT below is
        /// built from. If no row matches, the fields keep their blank defaults, and the reader is
        /// closed either way.
        /// </summary>
        public KontrolaVlaznosti(int Id)
        {
            SetupFields();
            // Inicijaliziraj varijable (i kreiraj potrebne objekte)
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                // Napuni objekt podacima iz dr-a
                FillObject(dr);
            }
            dr.Close();

        }

        /// <summary>
        /// The application state picks the fill path: LoadData parses the columns directly, while
        /// FillObject hands the row to the base InitializeObject. The caller has already called
        /// Read on the reader and closes it afterwards.
        /// </summary>
        public KontrolaVlaznosti(DbDataReader dr)
        {
            // Prepisano na temelju ServerDeploy/Frontend konstruktora
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.ReadFromLocalDB)
            {
                // Ako se povlace podaci s lokal databaze onda posalji dr u konstruktor
                LoadData(dr);
            }
            else
            {
                // Ako su podaci staticni, onda napravi pretragu unutar konstruktora
                FillObject(dr);
            }
        }
        #endregion

        #region General Methods
        /// <summary>
        /// Sets the table name and the blank values that FillObject and the Id constructor both
        /// start from.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "V2_KontroleVlaznosti";
            _naziv = "";
            _x_mech_sup_H = 0;
            _default = 0;

        }
        /// <summary>
        /// Any exception from InitializeObject reaches the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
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
        /// The display name is fixed and not taken from the row. Browsable(false) keeps it out of
        /// property grids.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Kontrola vlažnosti"; }
        }
        #endregion

        #region SQLite Methods

        /// <summary>
        /// Deletes only the database row for objectToDispose, and the object stays in
        /// KontrolaVlaznostiCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// float.Parse uses the current culture's number format, so the stored text has to use that
        /// culture's decimal separator. An empty or DBNull value throws FormatException, as it does
        /// for the int.Parse calls.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            Naziv = dr["Naziv"].ToString();
            X_mech_sup_H = float.Parse(dr["X_mech_sup_H"].ToString());
            Default = int.Parse(dr["Default"].ToString());
        }
        #endregion

    }

    /// <summary>
    /// Singleton list of KontrolaVlaznosti objects, reachable only through Instance because the
    /// constructor is private.
    /// </summary>
    public class KontrolaVlaznostiCollection : Collection
    {
        #region Variables

        private static KontrolaVlaznostiCollection instance;

        #endregion

        #region Constructors

        private KontrolaVlaznostiCollection()
        {
            ChildObject = this;
        }

        /// <summary>
        /// First access loads one object per table row through the DbDataReader constructor.
        /// Dispose clears the stored reference, so the next access reloads the table.
        /// </summary>
        public static KontrolaVlaznostiCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KontrolaVlaznostiCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V2_KontroleVlaznosti");
                    while (dr.Read())
                    {
                        KontrolaVlaznosti kontrola = new KontrolaVlaznosti(dr);
                        instance.Add(kontrola);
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
        #endregion

        #region General Methods

        /// <summary>
        /// Empties the list and drops the singleton, so the next read of Instance rebuilds it from
        /// the table.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // The new object adds itself to this collection in its constructor.
            new KontrolaVlaznosti();
        }

        public KontrolaVlaznosti this[int index]
        {
            get { return base[index] as KontrolaVlaznosti; }
        }

        public KontrolaVlaznosti Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as KontrolaVlaznosti;
        }

        public KontrolaVlaznosti Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KontrolaVlaznosti;
        }

        public KontrolaVlaznosti Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as KontrolaVlaznosti;
        }

        /// <summary>
        /// Linear scan in load order that returns the first match by Id, or null when nothing
        /// matches.
        /// </summary>
        public KontrolaVlaznosti Find(int Id)
        {
            foreach (KontrolaVlaznosti kontrola in this)
            {
                if (kontrola.Id == Id) return kontrola;
            }
            return null;
        }

        /// <summary>
        /// Stops at the first entry in load order whose ChkDefault is true, and gives null when the
        /// table has no flagged row.
        /// </summary>
        public KontrolaVlaznosti GetDefault()
        {
            KontrolaVlaznosti defaultKontrola = null;
            foreach (KontrolaVlaznosti kontrola in instance)
            {
                if (kontrola.ChkDefault)
                {
                    defaultKontrola = kontrola;
                    break;
                }
            }
            return defaultKontrola;
        }

        #endregion

        #region SQLite Methods

        #endregion
    }
}
