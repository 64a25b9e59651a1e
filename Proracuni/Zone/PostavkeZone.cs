/*
 * Keeps the settings of one thermal zone (its Zona link and the BTr coefficient) as one row of the
 * PostavkeZona table, and writes every change straight to the database. The parameterless
 * constructor inserts a row of default values. The Zona constructor reuses the row already stored
 * for that zone and inserts one only if none exists. The reader constructor fills from a row the
 * caller has already read. The Zona and BTr setters first raise change notifications, then issue
 * an UPDATE of their own column, so the object must already have its Id before a setter runs.
 */
namespace Proracuni.Zone
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using Basics;
    using DataBase;

    public class PostavkeZone : Logika, IDatabaseObject
    {
        #region Field region

        private int _id;
        private Zona _zona;
        private float _btr;

        #endregion //Field region

        #region Constructor region

        public PostavkeZone()
        {
            // SetupFields sets the base class's CorrespondingTable, so it runs before any SQL is
            // built from this object.
            SetupFields();
            // The insert is built while every field still holds its default, so the new row has no
            // zone and a BTr of 0.
            string cmd = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(cmd);
            // Keeps the key generated by the insert just run, so the later UPDATE and DELETE
            // commands can address this row.
            _id = ManageDB.GetLastInsertedId();
        }

        public PostavkeZone(Zona z)
        {
            bool found = false;
            SetupFields();
            var data =
                ManageDB.GetDataReader("SELECT * FROM PostavkeZona WHERE IdZone = '" + z.Id + "'");
            // Only the first matching row is used; if a zone has several settings rows, the others
            // are ignored.
            if (data.Read())
            {
                FillObject(data);
                found = true;
            }
            // The reader is closed before the branch below can run its own insert command.
            data.Close();

            if (!found)
            {

                // Set through the field, not the Zona property, so no collection event or UPDATE
                // fires for a row that does not yet exist. IdZone now returns z.Id while the
                // insert is built.
                _zona = z;

                string cmd = ManageDB.CreateSQLInsert(this);

                ManageDB.ExecuteNonQuery(cmd);
                _id = ManageDB.GetLastInsertedId();

            }

        }

        /// <summary>
        /// No insert happens here. The caller must already have moved the reader onto a row with
        /// Read, and it keeps ownership of the reader.
        /// </summary>
        public PostavkeZone(DbDataReader dr)
        {
            FillObject(dr);
        }

        #endregion //Constructor region

        #region Methods region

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
        /// Deletes the row of the object passed in, which need not be this instance.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #endregion //Methods region

        #region Properties region

        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)] 
        public override string ObjectName
        {
            get { return "Zona"; }
        }

        public const string catOsnovniPodaci = "01. Osnovni podaci";

        #region Id
        /// <summary>
        /// Postavke zone.
        /// </summary>
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DisplayName("Id")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [PropertyOrder(100)]
        [Description("Identifikacijski postavke zone")]
        public int Id
        {
            get { return _id; }
            protected set
            {
                // Notifications fire only on a real change, so setting the same Id again is
                // silent.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        #endregion



        #region Zona
        [Browsable(true)]
        public Zona Zona
        {
            get { return _zona; }
            set
            {
                // The comparison is by reference, so a different Zona instance that has the same
                // Id still counts as a change and is written.
                if (!ReferenceEquals(_zona, value))
                {
                    _zona = value;

                    // Order on change: the shared collection event, then the property
                    // notification, then the UPDATE of the IdZone column.
                    SharedEvents.OnOtvorCollectionChanged(true); 
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdZone
        {
            get
            {
                // With no zone the key reads as 0, and a default-constructed row carries that
                // value.
                if (Zona != null)
                {
                    return Zona.Id;
                }
                return 0;
            }
            set
            {
                // The setter goes through the Zona property, so it also raises the events and
                // issues the UPDATE. If Find returns null, the zone is cleared.
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [DefaultValue("")]
        [PropertyOrder(102)]
        [DisplayName("Zona")]
        [Description("Zona kojoj pripadaju postavke.")]
        public string strZona
        {
            // Read-only text for the property grid, and an empty string when no zone is set.
            get
            {
                if (Zona != null)
                {
                    return Zona.NazivZone;
                }
                return "";
            }
        }

        #endregion

        #region BTr
        [DataBase(true)]
        [Browsable(false)]
        public float BTr
        {
            get { return _btr; }
            set
            {
                // The float comparison is exact: only a different value raises events and writes
                // the BTr column.
                if (_btr != value)
                {
                    _btr = value;
                    OnPropertyValueChanged();
                    // BtrChanged fires after the general property notice and before the database
                    // write.
                    OnBtrChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BTr"));
                }
            }
        }

        [DataBase(false)]
        [DisplayName("BTr")]
        [DefaultValue("0,00")]
        [Description("Koeficijent prolaska topline kroz staklenik.")]
        public string strBTr
        {
            // Two decimals in the current culture, so a BTr of 1.5 shows as 1.50.
            get { return string.Format("{0:0.00}", BTr); }
            set
            {
                float value1 = 0;
                // If parsing fails, value1 stays 0, so text such as "abc" sets BTr to 0 and writes
                // that value.
                float.TryParse(value, out value1);
                BTr = value1;
            }
        } 
        #endregion

        #endregion Properties Region end
        #region Events region

        public event EventHandler BtrChanged;

        void OnBtrChanged()
        {
            // The event is held back while the application is in the XMLSetup state, and it is
            // raised with null event arguments.
            if (BtrChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.XMLSetup)
            {
                this.BtrChanged(this, null);
            }
        }

        #endregion



        private void SetupFields()
        {
            CorrespondingTable = "PostavkeZona";
        }
    }
}
