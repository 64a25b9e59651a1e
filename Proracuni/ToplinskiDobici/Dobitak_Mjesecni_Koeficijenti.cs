/*
 * Keeps six monthly heat-gain values in megajoules for one heat-gain record (ToplinskiDobitak) and
 * one month, and keeps the persisted ones in step with a row of the DobiciMjesecniKoeficijenti
 * table. Some constructors insert a new row and take its generated Id. Others load an existing row
 * by Id or from an open reader. Each persisted setter stores the value, raises property
 * notification and KoeficijentChanged, then writes just that column back.
 * DobitakMjesecniKoeficijentiCollection loads one owner's rows ordered by month and re-raises the
 * KoeficijentChanged of items added through Add as its own event, except in the Passive
 * application state. Qss comes either from the stored number or from the owner's greenhouse
 * calculation results, depending on the owner's calculation mode.
 */
namespace Proracuni.ToplinskiDobici
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using Basics;
    using DataBase;
    using Proracuni.KlimatskiPodaci;

    /// <summary>
    /// Koeficijenti mjesečnog toplinskog dobitka
    /// </summary>
    public class DobitakMjesecniKoeficijenti : Logika, IDatabaseObject
    {
        /*Katgorije*/
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        /// <summary>
        /// The category texts carry numeric prefixes so that sorting the categories by name keeps
        /// basic data first, then solar gains, then internal gains.
        /// </summary>
        public const string catSolarni = "02. Dodatni solarni dobici topline";
        public const string catUnutarnji = "03. Dodatni unutarnji dobici topline";

        #region Fields
        /// <summary>
        /// Primary key of the row; stays 0 until a constructor inserts or loads a row.
        /// </summary>
        private int _id;

        private ToplinskiDobitak _toplinskiDobitak;
        /// <summary>
        /// Month number as used by Qss, which reads calculation row Mjesec - 1, so month 1 maps to
        /// row 0 and month 12 to row 11.
        /// </summary>
        private int _mjesec;

        private float _qsz;
        private float _qss;
        private float _qsne;
        private float _qspgd;
        private float _qso;
        /// <summary>
        /// Held in memory only: Qgx is marked DataBase(false) and its setter writes nothing to the
        /// table.
        /// </summary>
        private float _qgx;

        #endregion

        #region Constructors
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DobitakMjesecniKoeficijenti()
        {
            // SetupFields runs before the insert so the table name and the zeroed values are
            // already in place when the insert statement is built from this object.
            SetupFields();

            // The row is inserted right away and the Id is read back as the last inserted one, so
            // the object is tied to a table row from the moment it is created.
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();

            this.SubscribeEvents(); //Events

        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dobitak"></param>
        /// <param name="mjesec"></param>
        public DobitakMjesecniKoeficijenti(ToplinskiDobitak dobitak, int mjesec)
        {
            SetupFields(); //fields

            // Owner and month go straight into the fields, not through the properties, so no
            // single-column update or KoeficijentChanged fires before the row exists; the insert
            // below carries both values.
            _mjesec = mjesec;
             _toplinskiDobitak = dobitak;

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();

            this.SubscribeEvents(); //Events

        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dobitak"></param>
        /// <param name="mjesec"></param>
        /// <param name="qss"></param>
        public DobitakMjesecniKoeficijenti(ToplinskiDobitak dobitak, int mjesec, float qss)
        {
            SetupFields(); //fields

            _mjesec = mjesec;
            _toplinskiDobitak = dobitak;
            // A supplied greenhouse value is stored as the manual value; Qss returns it only while
            // the owner's calculation mode is 1.
            _qss = qss;

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();

            this.SubscribeEvents(); //Events
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Id"></param>
        public DobitakMjesecniKoeficijenti(int Id)
        {
            SetupFields(); //fields

            // Loads an existing row and inserts nothing.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM DobiciMjesecniKoeficijenti WHERE Id = '" + Id + "'");

            // When no row has this Id, the object keeps the SetupFields defaults with _id 0 and no
            // owning record, and SubscribeEvents below then subscribes to nothing.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();

            this.SubscribeEvents(); //Events
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dr"></param>
        public DobitakMjesecniKoeficijenti(DbDataReader dr)
        {
            // Used by the collection while it walks a query result; the reader must already sit on
            // the row. FillObject runs SetupFields itself, so no separate call is needed here.
            FillObject(dr);

            this.SubscribeEvents(); //Events
        }

        private void FillObject(DbDataReader dr)
        {
            // Resets the table name and zeroes the values first, so any value the load does not
            // set stays at 0.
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
        /// Unsubscribes this instance from its owner's event, then deletes the row built from
        /// objectToDispose.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents(); //Events

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            //Radi boljih performansi
            GC.Collect();
        }

        #endregion

        #region Events

        /// <summary>
        /// Subscribes to ToplinskiDobitak when it is set before this call; the parameterless
        /// constructor leaves it null and then nothing is subscribed.
        /// </summary>
        private void SubscribeEvents()
        {
            if (this.ToplinskiDobitak != null)
                this.ToplinskiDobitak.NacinIzracunaStaklenikaChanged += new EventHandler(ToplinskiDobitak_NacinIzracunaStaklenikaChanged);
        }

        private void UnsubscribeEvents()
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, so it matches the handler added in SubscribeEvents.
            if (this.ToplinskiDobitak != null)
                this.ToplinskiDobitak.NacinIzracunaStaklenikaChanged -= new EventHandler(ToplinskiDobitak_NacinIzracunaStaklenikaChanged);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Opis objekta - prikazan u TreeView-u
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName { get { return "Koeficijenti mjesečnih dobitaka"; } }

        #region Properties - Osnovni podaci

        /// <summary>
        /// Primarni kljuc
        /// </summary>
        [ReadOnly(true)]
        [PropertyOrder(100)]
        [Description("Identifikacijski broj koeficijenata.")]
        [Category(catOsnovniPodaci)]
        [DisplayName("Id"), DataBase(true), PrimaryKey(true, "DobiciMjesecniKoeficijenti")]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            protected set
            {
                // Notifies only on a real change; Id gets no column update of its own because it
                // is the auto-incremented key.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// Toplinski dobitak
        /// </summary>
        [Browsable(false)]
        public ToplinskiDobitak ToplinskiDobitak
        {
            get { return _toplinskiDobitak; }
            set
            {
                // A new owner triggers notification and KoeficijentChanged, then an update of the
                // IdToplinskiDobici column, whose value is read from the new owner's Id.
                if (_toplinskiDobitak != value)
                {
                    _toplinskiDobitak = value;
                    OnPropertyValueChanged();
                    
                    OnKoeficijentChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdToplinskiDobici"));
                }
            }
        }

        /// <summary>
        /// IdToplinskiDobici
        /// </summary>
        [Browsable(false)]
        [DataBase(true), ForeignKey("ToplinskiDobici", typeof(ToplinskiDobitak))]
        public int IdToplinskiDobici
        {
            // Derived from the owner rather than stored, with 0 when there is no owner. Assigning
            // looks the owner up in ToplinskiDobitakCollection.Instance and goes through the
            // ToplinskiDobitak setter, which persists it.
            get { return this.ToplinskiDobitak == null ? 0 : this.ToplinskiDobitak.Id; }
            set { this.ToplinskiDobitak = ToplinskiDobitakCollection.Instance.Find(value); }
        }

        /// <summary>
        /// Mjesec
        /// </summary>
        [Browsable(false), DataBase(true)]
        [ReadOnly(false)]
        public int Mjesec
        {
            get { return _mjesec; }
            set
            {
                // Same pattern as the other persisted setters: compare, store, notify, raise
                // KoeficijentChanged, then update only the Mjesec column.
                if (_mjesec != value)
                {
                    _mjesec = value;
                    OnPropertyValueChanged();
                    
                    OnKoeficijentChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Mjesec"));
                }
            }
        }

        /// <summary>
        /// Mjesec
        /// </summary>
        [ReadOnly(true)]
        [PropertyOrder(102)]
        [Description("Mjesec za koji se unose koeficijenti.")]
        [Category(catOsnovniPodaci)]
        [DisplayName("Mjesec")]
        [Browsable(true)]
        public string strMjesec
        {
            // Read-only text for the property grid, for example month 3 shows as "3".
            get { return this.Mjesec.ToString(); }
        }

        /// <summary>
        /// Ukupni ostali toplinski dobici za promatrani mjesec
        /// </summary>
        [PropertyOrder(102)]
        [DisplayName("Ukupno")]
        [Description("Ukupni ostali toplinski dobici za promatrani mjesec [MJ]")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strSum
        {
            get
            {
                // Adds all six values, including the memory-only Qgx and Qss as resolved by its
                // getter, and formats with two decimals in the current culture. For example, Qsz
                // 1.5 and Qss 2.25 with the rest 0 give 3.75, shown as "3,75" under a
                // comma-decimal culture.
                return (Qsne+Qso+Qspgd+Qss+Qsz+Qgx).ToString("N2");
            }
            
        }

        #endregion

        #region Properties - Solarni dobici
        /// <summary>
        /// Mjesečni dobitci topline kroz provjetravane solarne zidove
        /// </summary>
        [Browsable(false), DataBase(true)]
        public float Qsz
        {
            get { return _qsz; }
            set
            {
                if (_qsz != value)
                {
                    _qsz = value;
                    OnPropertyValueChanged();
                    
                    OnKoeficijentChanged();
                    // The column name passed here ties the update to Qsz alone; the same call
                    // shape repeats in every persisted setter.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Qsz"));
                }
            }
        }


        /// <summary>
        /// Mjesečni dobitci topline kroz provjetravane solarne zidove
        /// </summary>
        [PropertyOrder(104)]
        [DisplayName("Qsz")]
        [Description("Dobici topline kroz provjetravane solarne zidove [MJ].")]
        [Category(catSolarni)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        public string strQsz
        {
            get
            {
                return this.Qsz.ToString("N2");
            }
            set
            {
                // Text that float.TryParse cannot read in the current culture leaves konacni at 0,
                // so such input sets Qsz to 0 instead of keeping the old value.
                float konacni = 0;
                float.TryParse(value, out konacni);
                this.Qsz = konacni;
            }
        }

        /// <summary>
        /// Mjesečni dobici topline kroz stakelnike
        /// </summary>
        [Browsable(false), DataBase(true)]
        public float Qss
        {
            get
            {
                // Mode 1 means manual entry and returns the stored value. Any other mode reads
                // column "Qss" from the owner's greenhouse results at row Mjesec - 1, so month 4
                // reads row 3. Both branches need an owner.
                if (this.ToplinskiDobitak.NacinIzracunaStaklenika == 1)
                {
                    return _qss;
                }
                else
                {
                    return float.Parse(this.ToplinskiDobitak.LogProracunStaklenici.RezultatiProracuna.Rows[this.Mjesec - 1]["Qss"].ToString());
                }
                
            }
            set
            {
                // The setter always stores and persists _qss, whatever the mode; in calculated
                // mode that stored number is simply not what the getter returns.
                if (_qss != value)
                {
                    _qss = value;
                    OnPropertyValueChanged();
                    
                    OnKoeficijentChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Qss"));
                }
            }
        }

        /// <summary>
        /// Mjesečni dobici topline kroz stakelnike
        /// </summary>
        [DisplayName("Qss")]
        [PropertyOrder(106)]
        [Description("Dobici topline kroz staklenike [MJ].")]
        [Category(catSolarni)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        public string strQss
        {
            get
            {
                // Goes through Qss, so in calculated mode the grid shows the calculated figure.
                return Qss.ToString("N2");
            }
            set
            {
                float konacni = 0;
                float.TryParse(value, out konacni);
                Qss = konacni;
            }
        }
        /// <summary>
        /// Mjesečni dobici topline kroz granice sa susjednim zonama
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]
        public float Qgx
        {
            get { return _qgx; }
            set
            {
                // Unlike the persisted values, a change here only notifies property listeners: no
                // KoeficijentChanged is raised and no column is written.
                if (_qgx != value)
                {
                    _qgx = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Mjesečni dobici topline kroz granice sa susjednim zonama
        /// </summary>
        [DisplayName("Qgx")]
        [PropertyOrder(108)]
        [Description("Dobici topline kroz granice sa susjednim zonama [MJ].")]
        [Category(catSolarni)]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        public string strQgx
        {
            get
            {
                return Qgx.ToString("N2");
            }
            set
            {
                // The grid shows strQgx as read-only, yet the setter still parses and assigns,
                // with unreadable text giving 0.
                float konacni = 0;
                float.TryParse(value, out konacni);
                Qgx = konacni;
            }
        }
        #endregion

        #region Properties - Unutarnji dobici


        /// <summary>
        /// Mjesečni dobici topline kroz neprovidne elemente
        /// </summary>
        [Browsable(false), DataBase(true)]
        public float Qsne
        {
            get { return _qsne; }
            set
            {
                // Persisted like Qsz: a real change raises KoeficijentChanged and updates only the
                // Qsne column.
                if (_qsne != value)
                {
                    _qsne = value;
                    OnPropertyValueChanged();
                    
                    OnKoeficijentChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Qsne"));
                }
            }
        }

        /// <summary>
        /// Mjesečni dobici topline kroz neprovidne elemente
        /// </summary>
        [ReadOnly(false)]
        [PropertyOrder(200)]
        [Description("Dobici topline kroz neprovidne elemente [MJ].")]
        [Category(catUnutarnji)]
        [DisplayName("Qsne")]
        [DefaultValue("0,00")]
        public string strQsne
        {
            get
            {
                return Qsne.ToString("N2");
            }
            set
            {
                // Unparsable text becomes 0, as in the other string setters.
                float konacni = 0;
                float.TryParse(value, out konacni);
                this.Qsne = konacni;
            }
        }

        

        /// <summary>
        /// Mjesečni dobici topline kroz provjetravane građevne dijelove
        /// </summary>
        [Browsable(false), DataBase(true)]
        public float Qspgd
        {
            get { return _qspgd; }
            set
            {
                // Same compare, notify, raise and single-column update sequence, here for Qspgd.
                if (_qspgd != value)
                {
                    _qspgd = value;
                    OnPropertyValueChanged();
                    
                    OnKoeficijentChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Qspgd"));
                }
            }
        }

        /// <summary>
        /// Mjesečni dobici topline kroz provjetravane građevne dijelove
        /// </summary>
        [DisplayName("Qspgd")]
        [PropertyOrder(202)]
        [Description("Dobici topline kroz provjetravane građevne dijelove [MJ].")]
        [Category(catUnutarnji)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        public string strQspgd
        {
            get
            {
                return Qspgd.ToString("N2");
            }
            set
            {
                float konacni = 0;
                float.TryParse(value, out konacni);
                Qspgd = konacni;
            }
        }

        /// <summary>
        /// Mjesečni dobici topline kroz ostale građevne dijelove
        /// </summary>
        [Browsable(false), DataBase(true)]
        public float Qso
        {
            get { return _qso; }
            set
            {
                // Same sequence again, writing only the Qso column.
                if (_qso != value)
                {
                    _qso = value;
                    OnPropertyValueChanged();
                    
                    OnKoeficijentChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Qso"));
                }
            }
        }

        /// <summary>
        /// Mjesečni dobici topline kroz ostale građevne dijelove
        /// </summary>
        [Description("Dobici topline kroz ostale građevne dijelove [MJ].")]
        [PropertyOrder(202)]
        [DisplayName("Qso")]
        [Category(catUnutarnji)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        public string strQso
        {
            get
            {
                return Qso.ToString("N2");
            }
            set
            {
                float konacni = 0;
                float.TryParse(value, out konacni);
                Qso = konacni;
            }
        }
        
        #endregion

        #endregion

        #region Methods

        private void SetupFields()
        {
            // The table name is set here so that every constructor path, including loading from a
            // reader, has it before any SQL is built for this object.
            this.CorrespondingTable = "DobiciMjesecniKoeficijenti";

            // All six values start at 0; Id, month and owner are not reset here.
            _qgx = 0.0f;
            _qsne = 0.0f;
            _qso = 0.0f;
            _qspgd = 0.0f;
            _qss = 0.0f;
            _qsz = 0.0f;
        }

        public void HandleReadOnlyAttribute()
        {
            // Mode 1 means manual entry and leaves strQss editable. Any other mode, for example 2,
            // passes true for isReadOnly, so the grid shows the calculated value without allowing
            // edits. An owner is required.
            bool rucniUnos = this.ToplinskiDobitak.NacinIzracunaStaklenika == 1 ? true : false;
            
            EditAttribute<bool>("strQss", "isReadOnly", !rucniUnos);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs when the owner's greenhouse calculation mode changes, so the editability of strQss
        /// follows the mode.
        /// </summary>
        void ToplinskiDobitak_NacinIzracunaStaklenikaChanged(object sender, EventArgs e)
        {
            HandleReadOnlyAttribute();
        }
        #endregion

        #region Events

        public event EventHandler KoeficijentChanged;
        public void OnKoeficijentChanged()
        {
            // Raised only when something listens and the application is not Passive; in the
            // Passive state the setters still store and persist, but no listener is told.
            // EventArgs is passed as null.
            if (KoeficijentChanged != null)
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Passive)
                {
                    KoeficijentChanged(this, null);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Mjesečni toplinski dobici
    /// </summary>
    public class DobitakMjesecniKoeficijentiCollection : Collection
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DobitakMjesecniKoeficijentiCollection()
        {
            // This form sets no TableName and loads nothing.
            ChildObject = this;
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dobitak"></param>
        public DobitakMjesecniKoeficijentiCollection(ToplinskiDobitak dobitak)
        {
            ChildObject = this;
            this.TableName = "DobiciMjesecniKoeficijenti";

            // The consistency check for the item type runs before the table is queried.
            ManageDB.ConsistencyCheck(typeof(DobitakMjesecniKoeficijenti), true, true);

            // The owner's rows are read ordered by Mjesec, so collection order follows month order
            // and index 0 holds the lowest month present.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.TableName  +" WHERE IdToplinskiDobici='" +dobitak.Id + "' ORDER BY Mjesec");

            while (dr.Read())
            {
                // The reader constructor neither inserts a row nor connects the collection; Add
                // below wires up the KoeficijentChanged forwarding.
                DobitakMjesecniKoeficijenti mk = new DobitakMjesecniKoeficijenti(dr);

                Add(mk);

            }

            // The reader is closed only after the loop, because each item fills itself from the
            // current row.
            dr.Close();
        }

        public override void Dispose()
        {
            // Only empties the in-memory list; no row is deleted and no item's Dispose is called.
            List.Clear();
        }

        public override void Add()
        {
            // Creates an object with no owner, whose constructor subscribes to no owner events.
            Add(new DobitakMjesecniKoeficijenti());
        }

        /// <param name="o"></param>
        public override void Add(object o)
        {
            // After the base add, the collection listens to the item's KoeficijentChanged so it
            // can re-raise it.
            base.Add(o);
            //Event
            (o as DobitakMjesecniKoeficijenti).KoeficijentChanged += new EventHandler(DobitakMjesecniKoeficijentiCollection_KoeficijentChanged);
        }

        /// <param name="gd"></param>
        public override void Remove(object o)
        {
            // Removing from the collection does not delete the item's row; the handler is detached
            // by matching target and method.
            base.Remove(o);
            //Event
            (o as DobitakMjesecniKoeficijenti).KoeficijentChanged -= new EventHandler(DobitakMjesecniKoeficijentiCollection_KoeficijentChanged);
        }

        /// <summary>
        /// Vraća točno određeni element.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public new DobitakMjesecniKoeficijenti this[int index]
        {
            get
            {
                // The as cast yields null when the stored element is not a
                // DobitakMjesecniKoeficijenti.
                return base[index] as DobitakMjesecniKoeficijenti;
            }
        }

        /// <summary>
        /// Vraća element pronađen prema primarnom ključu.
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public new DobitakMjesecniKoeficijenti Find(object PrimaryKeyValue)
        {
            // Null when nothing is found or the match is of another type; the two overloads below
            // behave the same way.
            return base.Find(PrimaryKeyValue) as DobitakMjesecniKoeficijenti;
        }
        /// <summary>
        /// Vraća element pronađen prema ColumnName i ColumnValue
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnValue"></param>
        /// <returns></returns>
        public new DobitakMjesecniKoeficijenti Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as DobitakMjesecniKoeficijenti;
        }
        /// <summary>
        /// Vraća element pronađen prema nizovima ColumnNames i ColumnValues.
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public new DobitakMjesecniKoeficijenti Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as DobitakMjesecniKoeficijenti;
        }

        /// <param name="Id"></param>
        /// <returns></returns>
        public DobitakMjesecniKoeficijenti Find(int Id)
        {
            // An int argument binds to this overload rather than Find(object). It scans in
            // collection order and returns the first item with that Id, or null.
            foreach (DobitakMjesecniKoeficijenti mk in this)
            {
                if (mk.Id == Id)
                    return mk;
            }
            return null;
        }

        /// <param name="dobitak"></param>
        /// <returns></returns>
        public List<DobitakMjesecniKoeficijenti> GetKeoficijentiByDobitak(ToplinskiDobitak dobitak)
        {
            List<DobitakMjesecniKoeficijenti> lst = new List<DobitakMjesecniKoeficijenti>();
            foreach (DobitakMjesecniKoeficijenti mk in this)
            {
                // Owners are compared with ==; the result is a new list, empty when no item
                // matches.
                if (mk.ToplinskiDobitak == dobitak)
                {
                   lst.Add (mk);
                }
                    
            }
            return lst;
        }

        /// <param name="mjesec"></param>
        /// <returns></returns>
        public DobitakMjesecniKoeficijenti GetKeoficijentiByMjesec(int mjesec)
        {
            foreach (DobitakMjesecniKoeficijenti mk in this)
            {
                // Returns the first item in collection order with this month number, or null when
                // none has it.
                if (mjesec == mk.Mjesec)
                {
                    return mk;
                }
            }
            return null;
        }

        /// <param name="mjesec"></param>
        /// <returns></returns>
        public DobitakMjesecniKoeficijenti GetKeoficijentiByMjesec(Proracuni.KlimatskiPodaci.Mjesec mjesec)
        {
            foreach (DobitakMjesecniKoeficijenti mk in this)
            {
                // Compares the month object's Id with the stored month number.
                if (mjesec.Id == mk.Mjesec)
                {
                    return mk;
                }
            }
            return null;
        }

        
        /// <param name="dobitak"></param>
        public void RemoveDobitakMjesecniKoeficijentiByDobitak(ToplinskiDobitak dobitak)
        {
            // Iterating the separate list from GetKeoficijentiByDobitak lets Remove change the
            // collection without altering the sequence being enumerated.
            foreach (DobitakMjesecniKoeficijenti mk in GetKeoficijentiByDobitak(dobitak))
            {
                if (mk.ToplinskiDobitak == dobitak)
                {
                  this.Remove(mk) ;
                }

            }
        }

        #region Events
        public void DobitakMjesecniKoeficijentiCollection_KoeficijentChanged(object sender, EventArgs e)
        {
            // Re-raises an item's change as the collection's own event with the collection as
            // sender, so listeners subscribe once instead of once per item.
            OnKoeficijentChanged();
        }

        #endregion

        #region Events

        public event EventHandler KoeficijentChanged;
        public void OnKoeficijentChanged()
        {
            if (KoeficijentChanged != null)
            {
                // The Passive check applies again here, and EventArgs is again null.
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Passive)
                {
                    KoeficijentChanged(this, null);
                }
            }
        }

        #endregion
    }
}
