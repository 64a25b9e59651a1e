/*
 * Represents one row of the Energenti table as an object whose properties carry display attributes
 * and write their changes back to the database. Every constructor first calls SetupFields so the
 * table name is known, then either inserts a new row and takes its generated Id, loads one row by
 * Id, or fills from a reader the caller has already positioned. Each column setter changes its
 * field only when the value differs and then raises OnPropertyValueChanged. Most column setters
 * then also run an update for that single column. Three integer columns are exposed a second time
 * as booleans.
 */
using System;
using Basics;
using DataBase;
using System.Data.Common;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Proracuni.RezultatProracuna
{
    [TypeConverter(typeof(PropertySorter))]
    public class Energent : Logika, IDatabaseObject
    {
        /// <summary>
        /// Same text as the Category attribute on each visible property, but the attributes repeat
        /// it literally, so changing this constant does not change them.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        /// <summary>
        /// Until filled, the backing fields hold their defaults (0, 0f, null), and those defaults
        /// are what the insert in the parameterless constructor sees.
        /// </summary>
        private int _id;
        private string _naziv_energenta;
        private int _iskoristivost;
        private float _ogrVrijednost;
        private float _co2;
        private string _jedMjere;
        private float _cijena;
        private int _standardno;
        private string _opisCO2;
        /// <summary>
        /// Integer flags; the matching Chk properties read any nonzero value as true.
        /// </summary>
        private int _toplana;
        private int _elektricnaEnergija;
        private int _ostalo;

        /// <summary>
        /// Creates a brand-new row. SetupFields must run before CreateSQLInsert so the target table
        /// is set, and GetLastInsertedId must follow the insert directly so the Id belongs to this
        /// row. Assigning _id directly raises no change notification.
        /// </summary>
        public Energent()
        {
            SetupFields();

            string s = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(s);
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        /// <summary>
        /// Loads one row by primary key. When no row matches, FillObject is skipped and every field
        /// keeps its default, so Id reads 0 rather than the requested value.
        /// </summary>
        public Energent(int Id)
        {
            SetupFields();
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Energenti WHERE Id = '" + Id + "'"))
            {
                if (dr.Read())
                {
                    // Only the first row is read; the reader is closed when this block ends.
                    FillObject(dr);
                }
            }

            SubscribeEvents();
        }

        /// <summary>
        /// Fills from the current row of a reader the caller has already advanced with Read. The
        /// reader is neither advanced nor closed here, which lets EnergentCollection reuse one
        /// reader for all rows.
        /// </summary>
        public Energent(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
        }

        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Exceptions from InitializeObject reach the caller unchanged, with their original
                // stack trace, because the bare throw rethrows them.
                InitializeObject(this, dr);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row for the object passed in, which need not be this instance, while the
        /// unsubscription applies to this instance. GC.Collect then forces a full collection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnSubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        private void SubscribeEvents() { }

        private void UnSubscribeEvents() { }

        [Browsable(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        public override string ObjectName
        {
            // Constant identity text, hidden from every view by the attributes above.
            get { return "Energent"; }
        }

        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DataBase(true)]
        [DisplayName("Id")]
        [Description("Identifikacijski broj energenta")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            // Unlike the other column setters, a changed Id raises the notification but writes
            // nothing to the database, since it is the auto-increment primary key.
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Naziv energenta")]
        [Description("Naziv energenta")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public string NazivEnergenta
        {        
            get { return _naziv_energenta; }
            protected set
            {
                if (_naziv_energenta != value)
                {
                    _naziv_energenta = value;
                    OnPropertyValueChanged();
                    // The update runs after listeners have been notified, so if it fails the field
                    // and listeners already hold the new value.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivEnergenta"));
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Iskoristivost")]
        [Description("Iskoristivost")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public int Iskoristivost
        {
            get { return _iskoristivost; }
            protected set
            {
                if (_iskoristivost != value)
                {
                    _iskoristivost = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Iskoristivost"));
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Ogrijevna vrijednost")]
        [Description("Ogrijevna vrijednost")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public float OgrijevnaVrijednost
        {
            get { return _ogrVrijednost; }
            protected set
            {
                // The comparison is exact float equality. Setting 2.5f over 2.5f does nothing,
                // while 2.5f to 2.50001f triggers the notification and an update.
                if (_ogrVrijednost != value)
                {
                    _ogrVrijednost = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "OgrijevnaVrijednost"));
                }
            }
        }

        [DataBase(true)]
        [DisplayName("CO2")]
        [Description("CO2")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public float CO2
        {
            get { return _co2; }
            protected set
            {
                if (_co2 != value)
                {
                    _co2 = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CO2"));
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Jedinica mjere")]
        [Description("Jedinica mjere")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public string JedinicaMjere
        {
            get { return _jedMjere; }
            protected set
            {
                if (_jedMjere != value)
                {
                    _jedMjere = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "JedinicaMjere"));
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Cijena")]
        [Description("Cijena")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public float Cijena
        {
            get { return _cijena; }
            protected set
            {
                if (_cijena != value)
                {
                    _cijena = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Cijena"));
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Standardno")]
        [Description("Standardno")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public int Standardno
        {
            get { return _standardno; }
            protected set
            {
                if (_standardno != value)
                {
                    _standardno = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Standardno"));
                }
            }
        }

        [DataBase(true)]
        [DisplayName("Opis CO2")]
        [Description("Opis CO2")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        public string OpisCO2
        {
            get { return _opisCO2; }
            protected set
            {
                if (_opisCO2 != value)
                {
                    _opisCO2 = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "OpisCO2"));
                }
            }
        }  

        [DataBase(true)]
        [Browsable(false)]
        public int Toplana
        {
            get { return _toplana; }
            // This setter, like those of ElektricnaEnergija and Ostalo, changes memory and
            // notifies but issues no database update, although the property is marked as a
            // database column.
            protected set
            {
                if (_toplana != value)
                {
                    _toplana = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public bool ChkToplana
        {
            get
            {
                // Any nonzero value counts as set: 1 and -1 both give true, and only 0 gives
                // false.
                if (Toplana == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }                
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ElektricnaEnergija
        {
            get { return _elektricnaEnergija; }
            protected set
            {
                if (_elektricnaEnergija != value)
                {
                    _elektricnaEnergija = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public bool ChkElektricnaEnergija
        {
            get
            {
                // Same rule as ChkToplana: every nonzero value gives true.
                if (ElektricnaEnergija == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Ostalo
        {
            get { return _ostalo; }
            protected set
            {
                if (_ostalo != value)
                {
                    _ostalo = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public bool ChkOstalo
        {
            get
            {
                // Same rule again: Ostalo equal to 0 is the only case that yields false.
                if (Ostalo == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
        }
        #region IDatabaseObject Members

        private void SetupFields()
        {
            // CorrespondingTable is set here and nowhere else in this class. The SELECT in the Id
            // constructor spells out the same table name, so a rename must change both.
            CorrespondingTable = "Energenti";
        }

        #endregion
    }
}
