/*
 * Maps one row of the KoeficijentiApsorpcije table: a colour name Boja and a coefficient AlfaP,
 * with an auto-increment primary key Id. An object comes from inserting a new row and registering
 * it in KoeficijentApsorpcijeCollection, from looking up a row by Id, or from an open reader. The
 * Boja and AlfaP setters run the SQL from CreateSQLUpdate for that single column on every real
 * change, so each edit is its own database write.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

using Basics;
using DataBase;

namespace Proracuni.ToplinskiDobici
{
    public class KoeficijentApsorpcije : Logika, IDatabaseObject
    {
        #region Constructors

        /// <summary>
        /// The table is set before the insert, and the id is fetched straight after it, before the
        /// object is registered.
        /// </summary>
        public KoeficijentApsorpcije()
        {
            SetupFields();
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
            KoeficijentApsorpcijeCollection.Instance.Add(this);
        }

        /// <summary>
        /// If no row has this Id, FillObject is skipped and the object keeps its defaults: Boja as
        /// an empty string, AlfaP 0 and Id 0.
        /// </summary>
        public KoeficijentApsorpcije(int Id)
        {
            SetupFields();

            // The using block disposes the reader even if FillObject throws; only the first
            // matching row is read.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM KoeficijentiApsorpcije WHERE Id = '" + Id + "'"))
            {
                if (dr.Read())
                {
                    FillObject(dr);
                }
            }
        }

        public KoeficijentApsorpcije(DbDataReader dr)
        {
            // The reader must already be on a row; this path neither inserts a row nor registers
            // the object in the collection.
            FillObject(dr);
        }
        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // The catch only rethrows, so a failed fill surfaces as an exception from the
                // constructor.
                throw;
            }
        }

        #endregion

        #region IDatabaseObject Members
        public void Dispose(object objectToDispose)
        {
            // Deletes the row built for objectToDispose, which may be another instance, then
            // forces a garbage collection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Category name shared by Id, Boja and AlfaP, so the property grid lists all three in one
        /// group.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Koeficijent apsorpcije"; }
        }

        private int _id;
        [PropertyOrder(100)]
        [DisplayName("Id")]
        [Description("Identifikacijski broj koeficijenta apsorpcije.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            // The setter is protected, so outside code cannot change the key, and unlike the other
            // setters it issues no database update.
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        private string _boja;
        [PropertyOrder(101)]
        [DisplayName("Boja")]
        [Description("Naziv boje")]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        [ReadOnly(false)]
        public string Boja
        {
            get { return _boja; }
            set
            {
                if (_boja != value)
                {
                    _boja = value;
                    OnPropertyValueChanged();
                    // Runs after the change event and only on an actual change. SetupFields writes
                    // _boja directly, so construction issues no update.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Boja"));
                }
            }
        }

        private float _alfaP;
        [DisplayName("AlfaP")]
        [PropertyOrder(101)]
        [Description("Koeficijent apsorpcije")]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        [ReadOnly(false)]
        public float AlfaP
        {
            get { return _alfaP; }
            set
            {
                if (_alfaP != value)
                {
                    _alfaP = value;
                    OnPropertyValueChanged();
                    // Each distinct assignment is a separate database write, so setting AlfaP
                    // repeatedly in a loop hits the database every time.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AlfaP"));
                }
            }
        }

        #endregion

        #region Methods

        protected virtual void SetupFields()
        {
            CorrespondingTable = "KoeficijentiApsorpcije";
            // Starts Boja as an empty string rather than null before any row is loaded.
            _boja = "";
        }

        #endregion
    }
}
