/*
 * Keeps a database record of a primary energy source, holding a name plus heating and cooling
 * values. Each constructor calls SetupFields first, which sets the table name and the defaults.
 * The parameterless constructor then inserts a new row and reads back its generated Id. The Id
 * constructor queries that row, and the reader constructor fills the object from a reader that is
 * already positioned. The Naziv, Grijanje and Hladjenje setters write to the database at once,
 * issuing a one-column update right after the change notification. The float values show in the
 * grid only through read-only strings formatted to two decimals.
 */
using Basics;
using Proracuni;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using DataBase;

namespace Proracuni.RezultatProracuna
{
    [TypeConverter(typeof(Basics.PropertySorter))]
    public class PrimarnaEnergijaIzvor: Logika, IDatabaseObject
    {
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        private int _id;
        private string _naziv;
        private float _grijanje;
        private float _hladjenje;

        /// <summary>
        /// Builds and saves a new source. SetupFields runs before CreateSQLInsert so that the
        /// insert is built with the table name and the default values; the generated key is then
        /// read back with GetLastInsertedId.
        /// </summary>
        public PrimarnaEnergijaIzvor()
        {
            SetupFields();

            string strKreirajPrimarnaEnergijaIzvor = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strKreirajPrimarnaEnergijaIzvor);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        /// <summary>
        /// Loads one row by Id. If no row matches, Read returns false and the object keeps the
        /// SetupFields defaults, with Id left at 0. The reader is closed whether or not a row was
        /// found.
        /// </summary>
        public PrimarnaEnergijaIzvor(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PrimarnaEnergijaIzvori WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// The caller must have already advanced the reader to a row, because this constructor
        /// never calls Read.
        /// </summary>
        public PrimarnaEnergijaIzvor(DbDataReader dr)
        {
            SetupFields();

            FillObject(dr);

            SubscribeEvents();
        }

        /// <summary>
        /// The fields are filled by the inherited InitializeObject, and any exception it throws
        /// reaches the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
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
        /// Removes the database row of the passed object using a generated delete statement. The
        /// fields of the in-memory object are left as they are.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnSubscribeEvents();

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        private void SubscribeEvents()
        {
        }

        private void UnSubscribeEvents()
        {
        }

        [System.ComponentModel.Browsable(false)]
        [IdejniProjektVisible(false), EnergetskiCertifikatVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false)]
        public override string ObjectName {
            get {
                return "Izvor primarne energije";
            } 
        }

        /// <summary>
        /// The database assigns this key. Its setter is protected and raises the change
        /// notification only when the value actually differs.
        /// </summary>
        [AutoIncrement(true)]
        [Category(catOsnovniPodaci)]
        [DataBaseAttribute(true)]
        [PrimaryKey(true)]
        [DisplayName("Id")]
        [ReadOnly(true)]
        [Description("Identifikator izvora primarne energije")]
        public int Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Description("Naziv izvora primarne energije")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBaseAttribute(true)]
        [Browsable(true)]
        [DisplayName("Naziv")]
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            // Assigning an equal value skips both the notification and the database write. Any
            // other value triggers an immediate update of the Naziv column.
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// A read-only text view of _grijanje using the current culture, so 1.5f shows as "1.50" or
        /// "1,50".
        /// </summary>
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [DefaultValue("")]
        [DisplayName("Grijanje")]
        [Browsable(true)]
        [Description("Grijanje")]
        public string strGrijanje
        {
            get
            {
                return string.Format("{0:0.00}", _grijanje);
            }
        }

        /// <summary>
        /// Hidden from the grid but persisted. A change raises the notification and then updates
        /// only the Grijanje column.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Grijanje
        {
            get
            {
                return _grijanje;
            }
            set
            {
                if (_grijanje != value)
                {
                    _grijanje = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Grijanje"));
                }
            }
        }

        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DisplayName("Hlađenje")]
        [Description("Hlađenje")]
        public string strHladjenje
        {
            get
            {
                return string.Format("{0:0.00}", _hladjenje);
            }
        }

        /// <summary>
        /// Hidden and persisted, working the same way as Grijanje but for the Hladjenje column.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Hladjenje
        {
            get
            {
                return _hladjenje;
            }
            set
            {
                if (_hladjenje != value)
                {
                    _hladjenje = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Hladjenje"));
                }
            }
        }

        /// <summary>
        /// Sets the table name and default values. It must run before any database call, because
        /// both the insert and the fill rely on CorrespondingTable.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "PrimarnaEnergijaIzvori";
            _naziv = "";
            _grijanje = 0f;
            _hladjenje = 0f;
        }
    }
}
