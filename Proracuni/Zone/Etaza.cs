/*
 * Represents a storey of a zone as a row of the Etaze table, holding its name, height, usable
 * floor area and the number of identical storeys. Each persisted setter acts only on a changed
 * value, raises OnPropertyValueChanged and writes just that column through
 * ManageDB.CreateSQLUpdate. Visina, Ak and N also raise ProracunChanged, which fires only while
 * global events are enabled and the application is not deserializing. The Str properties are the
 * strings shown for editing: they format the numbers and parse typed input, leaving the value
 * unchanged when the text does not parse. One constructor inserts a new row for a zone, one loads
 * a row by Id and one fills the object from an open reader.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Basics;
using DataBase;

namespace Proracuni.Zone
{
    /// <summary>
    /// Klasa etaže.
    /// </summary>
    public class Etaza : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Category - 01. Osnovni podaci
        /// <summary>
        /// Category name that groups the basic data in the property grid.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        private int _id;
        private string _naziv;
        private float _visina;
        private float _ak;
        private int _n;
        /// <summary>
        /// Owning zone; IdZone is derived from it rather than stored separately.
        /// </summary>
        private Zona _zona;

        #region ObjectName
		/// <summary>
		/// Naziv tipa objekta.
		/// </summary>
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [Browsable(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
		public override string ObjectName
		{
            get
            {
                return "Etaža";
            }
		}
        #endregion ObjectName

        /// <summary>
        /// Primarni ključ - Id u bazi podataka.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("#")]
        [Description("Identifikacijski broj.")]
        [ReadOnly(true)]
        [DataBaseAttribute(true), PrimaryKeyAttribute(true, "Etaze"), AutoIncrementAttribute(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                // Only changed in memory and announced; there is no database update, since this is
                // the auto-increment key.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Naziv etaže.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Naziv")]
        [Description("Naziv etaže.")]
        [DefaultValue("")]
        [DataBaseAttribute(true), Browsable(true)]
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    // The database write happens after the in-memory change and the notification.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Visina etaže.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Visina
        {
            get
            {
                return _visina;
            }
            set
            {
                // Unchanged values and negative values are ignored without any message; zero is
                // accepted.
                if (_visina != value && value >= 0)
                {
                    _visina = value;
                    OnPropertyValueChanged();

                    // Order is change notification, then recalculation event, then database write,
                    // so listeners see the new value before it is saved.
                    OnProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Visina"));
                }
            }
        }
        /// <summary>
        /// Visina etaže.
        /// </summary>
        [DisplayName("h")]
        [Description("Visina etaže, h [m].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrVisina
        {
            get
            {
                // Two decimals in the current culture, e.g. 3.5 is shown as 3.50 with that
                // culture's decimal separator.
                return string.Format("{0:0.00}", Visina);
            }
            set
            {
                float temp = 0;
                // Text that does not parse leaves the height unchanged; a parsed negative number
                // is then rejected by the Visina setter.
                if (float.TryParse(value, out temp))
                    Visina = temp;
            }
        }

        /// <summary>
        /// Ploština korisne površine etaže.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Ak
        {
            get
            {
                return _ak;
            }
            set
            {
                if (_ak != value && value >= 0)
                {
                    _ak = value;
                    OnPropertyValueChanged();

                    OnProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ak"));
                }
            }
        }
        /// <summary>
        /// Ploština korisne površine etaže.
        /// </summary>
        [DisplayName("Ak")]
        [Description("Ploština korisne površine etaže, A<sub>k</sub> [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrAk
        {
            get
            {
                return string.Format("{0:0.00}", Ak);
            }
            set
            {
                float temp = 0;
                if (float.TryParse(value, out temp))
                    Ak = temp;
            }
        }

        /// <summary>
        /// Ploština korisne površine etaže zbog ventilacije.
        /// </summary>
        [Browsable(false)]
        public float Ak_crtano
        {
            get
            {
                // Up to 4.2 m the area is used as it is; above that it is scaled by height over
                // 4.2, e.g. Ak 100 at Visina 6.3 gives 100 * 6.3 / 4.2 = 150.
                if (Visina <= 4.2)
                    return Ak;
                return Ak * (Visina / 4.2f);
            }
        }
        /// <summary>
        /// Ploština korisne površine etaže zbog ventilacije.
        /// </summary>
        [DisplayName("Ak'")]
        [Description("Proračunski iskaz ploštine korisne površine etaže, A<sub>k</sub>' [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrAk_crtano
        {
            get
            {
                return string.Format("{0:0.00}", Ak_crtano);
            }
        }

        /// <summary>
        /// Broj istovrsnih etaža.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int N
        {
            get
            {
                return _n;
            }
            set
            {
                // The count must be at least 1; zero and negative values are ignored, and
                // SetupFields starts it at 1.
                if (_n != value && value > 0)
                {
                    _n = value;
                    OnPropertyValueChanged();
                    OnProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N"));
                }
            }
        }
        /// <summary>
        /// Broj istovrsnih etaža.
        /// </summary>
        [DisplayName("n")]
        [Description("Broj istovrsnih etaža.")]
        [DefaultValue("1")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrN
        {
            get
            {
                // Whole-number format, e.g. 3 is shown as 3.
                return string.Format("{0:0}", N);
            }
            set
            {
                int temp = 0;
                if (int.TryParse(value, out temp))
                    N = temp;
            }
        }

        /// <summary>
        /// Foreign Key klase Zona.
        /// </summary>
        [ForeignKeyAttribute("Zone", typeof(Zona))]
        [DataBaseAttribute(true), Browsable(false), GlavniProjektVisibleAttribute(false), EnergetskiCertifikatVisibleAttribute(false)]
        public int IdZone
        {
            get
            {
                if (Zona != null)
                    return Zona.Id;
                // Zero stands for a storey with no zone.
                return 0;
            }
            set
            {
                // The lookup result is passed through the Zona setter, so a change also writes
                // IdZone to the database.
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Zona na koju se odnosi ovaj objekt.
        /// </summary>
        [GlavniProjektVisibleAttribute(false), Browsable(false), EnergetskiCertifikatVisibleAttribute(false)]
        public Zona Zona
        {
            get
            {
                return _zona;
            }
            set
            {
                if (_zona != value)
                {
                    _zona = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        } 
        #endregion Category - 01. Osnovni podaci

        public Etaza(Zona zona)
        {
            // Defaults are set before the insert so the new row gets the table name, the default
            // name and a count of 1.
            SetupFields();
            // Assigned to the field rather than the property so that no update statement is issued
            // before the row exists.
            _zona = zona;
            string sqlQuery = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlQuery);
            // The key generated by the insert is read back to become this storey's Id.
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();
        }

        public Etaza(int Id)
        {
            // Must come first because it sets CorrespondingTable, which the query uses. When no
            // row matches, the object keeps its defaults and Id 0.
            SetupFields();
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
            SubscribeEvents();
        }

        public Etaza(System.Data.Common.DbDataReader dr)
        {
            // FillObject calls SetupFields itself before reading the row.
            FillObject(dr);
            SubscribeEvents();
        }

        private void FillObject(System.Data.Common.DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                System.Console.WriteLine(LogMessage);
                // The bare throw passes the original exception on with its stack trace after the
                // log line is printed.
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            // Deletes the row of the object passed in, which need not be this instance.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #region IUnsubscribe
        public void SubscribeEvents()
        {
           
        }

        public void UnsubscribeEvents()
        {
            
        }
        #endregion IUnsubscribe

        private void SetupFields()
        {
            // Table name used by the queries and the generated insert, update and delete
            // statements.
            this.CorrespondingTable = "Etaze";

            _naziv = "Nova etaža";
            _n = 1;
        }

        #region Event for published outside
        public event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            // All three checks must pass: there are subscribers, the global events flag is set and
            // the application is not deserializing.
            if (ProracunChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag)
                    if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                        ProracunChanged(this, null);
        }
        #endregion Event for published outside
    }
}
