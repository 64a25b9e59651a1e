/*
 * Keeps the energy results of one generation subsystem that belongs to a SustavGrijanja and
 * mirrors it as a row of a database table. There are three constructors. One inserts a new row and
 * reads back its key, one loads a row by id, and one fills the object from a reader the caller has
 * already positioned. Each constructor runs SetupFields first, then subscribes events and
 * initializes the error list. Naziv and the parent reference write their column to the database at
 * once when they change. The energy values are plain in-memory numbers, shown in the property grid
 * as two-decimal strings. A private ProracunChange event is forwarded to the public
 * ProracunChanged, and both are suppressed while global events are off, while saving, or during an
 * iterative calculation.
 */
namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviProizvodnjeGViK
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing.Design;
    using Basics;
    using DataBase;
    using TypeConverter = System.ComponentModel.TypeConverter;

    /// <summary>
    /// Sadrži neke izračunate varijable podsustava proizvodnje GViK (pogledati Q_C_gen_in_UnutarSezoneUkupno i Q_C_gen_in_IzvanSezoneUkupno).
    /// </summary>
    public class PodsustavProizvodnjeGViK : Logika, IUnsubscribe, IDatabaseObject
    {

        #region Fields

        /// <summary>
        /// Category names for the property grid; the numeric prefixes keep the categories in this
        /// order when they are sorted by name.
        /// </summary>
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catGeneratori = "02. Generatori";
        private const string catIzlazEnrgPodsPro = "03. Izlazne energije iz podsustava proizvodnje";
        private const string catToplGub = "04. Proračun toplinskih gubitaka";
        private const string catProracunPomEnergija = "05. Proračun pomoćnih energija";
        private const string catUlazEnrg = "06. Ulazne energije u podsustav proizvodnje";

        /// <summary>
        /// Database key, either read back after the insert or filled from the loaded row; stays 0
        /// if the load by id finds no row.
        /// </summary>
        private int _id;
        private string _naziv;
        /// <summary>
        /// The constructor assigns this field directly, bypassing the setter, so no update is
        /// issued before the row exists.
        /// </summary>
        private SustavGrijanja _sustavGrijanja;


        /// <summary>
        /// Unlike Id, Naziv and IdSustaviGrijanja, the properties for these values carry no
        /// DataBase attribute.
        /// </summary>
        private double _Q_C_gnr_out_UnutarSezone;
        private double _Q_C_gen_out_UnutarSezone;
        private double _Q_C_gen_out_IzvanSezone;

        private double _Q_C_gen_in_UnutarSezoneUkupno;
        private double _Q_C_gen_in_IzvanSezoneUkupno;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Order matters: SetupFields sets the table name that CreateSQLInsert needs, and the
        /// parent is assigned before the insert so that IdSustaviGrijanja in the new row holds its
        /// id.
        /// </summary>
        public PodsustavProizvodnjeGViK(SustavGrijanja sustavGrijanja)
        {
            this.SetupFields();

            this._sustavGrijanja = sustavGrijanja;

            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            // Reads the auto-increment key produced by the insert just executed.
            this._id = ManageDB.GetLastInsertedId();

            this.SubscribeEvents();

            this.InitializeErrorList();

            // Only this constructor checks validity; the two loading constructors stop after the
            // error list.
            this.CheckObjectValidity();
        }

        /// <summary>
        /// If no row matches, Read returns false and the object keeps its defaults: Id 0, no
        /// parent, empty name (shown as the default label).
        /// </summary>
        public PodsustavProizvodnjeGViK(int Id)
        {
            this.SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'");

            if (dr.Read())
                this.FillObject(dr);
            dr.Close();

            this.SubscribeEvents();

            this.InitializeErrorList();
        }

        /// <summary>
        /// Does not call Read or Close, so the caller must already have advanced the reader to a
        /// row and stays responsible for closing it.
        /// </summary>
        public PodsustavProizvodnjeGViK(DbDataReader dr)
        {
            this.SetupFields();

            this.FillObject(dr);
            this.SubscribeEvents();

            this.InitializeErrorList();
        }

        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // The bare throw rethrows the exception unchanged, with its original stack trace.
                throw;
            }
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Public notification raised by OnProracunChanged, which is reached by forwarding the
        /// private ProracunChange.
        /// </summary>
        public event EventHandler ProracunChanged;

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Podsustav proizvodnje"; }
        }

        /// <summary>
        /// Primary key and auto-increment; shown read-only because its value comes from the
        /// database.
        /// </summary>
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj podsustava proizvodnje")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [PropertyOrder(100)]
        [DisplayName("#")]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataBase(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        [PropertyOrder(101)]
        [Description("Naziv podsustava proizvodnje")]
        [DefaultValue("")]
        [DisplayName("Naziv")]
        [ReadOnly(false)]
        public string Naziv
        {
            get
            {
                // An empty stored name reads as "Podsustav proizvodnje GViK". A null name is not
                // equal to "", so it is returned as null.
                if (this._naziv == "")
                {
                    return "Podsustav proizvodnje GViK";
                }
                else
                {
                    return this._naziv;
                }
            }
            set
            {
                // Compares with the raw field, not the getter. If the field is empty and
                // "Podsustav proizvodnje GViK" is assigned, the value is stored and an update of
                // the Naziv column is issued.
                if (_naziv != value)
                {
                    this._naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdSustaviGrijanja
        {
            // Maps the parent to its Id and returns 0 when there is no parent.
            get { if (this.SustavGrijanja != null) return this.SustavGrijanja.Id; else return 0; }
            set
            {
                // Looks the parent up by id and assigns it through the SustavGrijanja setter, so a
                // changed parent also raises OnPropertyValueChanged and updates the column.
                this.SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public SustavGrijanja SustavGrijanja
        {
            get { return this._sustavGrijanja; }
            set
            {
                // Reference comparison: reassigning the same instance issues no update.
                if (this._sustavGrijanja != value)
                {
                    this._sustavGrijanja = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustaviGrijanja"));
                }
            }
        }

        [Browsable(false)]
        public TermotehnickiSustav TermotehnickiSustav
        {
            // Requires a parent; with SustavGrijanja null this getter throws a
            // NullReferenceException.
            get { return this.SustavGrijanja.TermotehnickiSustav; }
        }

        #region U.3.4 Podsustav proizvodnje

        //Generatori
        #region U.3.4.1 Generatori rashladne energije priključeni na distribucijski sustav

        [Browsable(false)]
        public double Q_C_gnr_out_UnutarSezone
        {
            get { return _Q_C_gnr_out_UnutarSezone; }
            // The setter only stores the value: it raises no notification and writes nothing to
            // the database.
            set
            {
                if (_Q_C_gnr_out_UnutarSezone != value)
                {
                    _Q_C_gnr_out_UnutarSezone = value;
                }
            }
        }

        [Category(catGeneratori)]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Energija koju generatori rashladnog učina moraju isporučiti podsustavu razvoda energije za hlađenje unutar sezone hlađenja, Q<sub>C,gnr,out</sub> [kWh].")]
        [DefaultValue("0,00")]
        [PropertyOrder(207)]
        [DisplayName("Q C,gnr,out (unutar sezone)")]
        public string StrQ_C_gnr_out_UnutarSezone
        {
            // Formats with two decimals using the current culture's separator, for example
            // 1234.567 becomes "1234,57" under a comma-decimal culture, which matches the "0,00"
            // default.
            get { return string.Format("{0:0.00}", Q_C_gnr_out_UnutarSezone); }
        }

        #endregion // U.3.4.1

        //Izlazne energije iz podsustava proizvodnje
        #region U.3.4.2 Izlaz energije iz podsustava proizvodnje

        [Browsable(false)]
        public double Q_C_gen_out_UnutarSezone
        {
            get { return _Q_C_gen_out_UnutarSezone; }
            set
            {
                if (_Q_C_gen_out_UnutarSezone != value)
                {
                    _Q_C_gen_out_UnutarSezone = value;
                }
            }
        }

        [Browsable(true)]
        [PropertyOrder(300)]
        [Category(catIzlazEnrgPodsPro)]
        [Description("Ukupna energija na izlazu podsustava proizvodnje GViK (unutar sezone hlađenja), Q<sub>C,gen,out</sub> [kWh].")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [DisplayName("Q C,gen,out (unutar sezone)")]
        public string StrQ_C_gen_out_UnutarSezone
        {
            // Same two-decimal formatting as StrQ_C_gnr_out_UnutarSezone.
            get { return string.Format("{0:0.00}", Q_C_gen_out_UnutarSezone); }
        }

        [Browsable(false)]
        public double Q_C_gen_out_IzvanSezone
        {
            get { return _Q_C_gen_out_IzvanSezone; }
            set
            {
                if (_Q_C_gen_out_IzvanSezone != value)
                {
                    _Q_C_gen_out_IzvanSezone = value;
                }
            }
        }

        [Browsable(true)]
        [PropertyOrder(301)]
        [Category(catIzlazEnrgPodsPro)]
        [Description("Ukupna energija na izlazu podsustava proizvodnje GViK (izvan sezone hlađenja), Q<sub>C,gen,out</sub> [kWh].")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [DisplayName("Q C,gen,out (izvan sezone)")]
        public string StrQ_C_gen_out_IzvanSezone
        {
            get { return string.Format("{0:0.00}", Q_C_gen_out_IzvanSezone); }
        }

        #endregion // U.3.4.2

        //Ukupna toplinska energija
        #region U.3.4.5 Ukupna toplinska energija

        [Browsable(false)]
        public double Q_C_gen_in_UnutarSezoneUkupno
        {
            get { return _Q_C_gen_in_UnutarSezoneUkupno; }
            set
            {
                // As with the other energy setters, assignment has no side effects.
                if (value != _Q_C_gen_in_UnutarSezoneUkupno) _Q_C_gen_in_UnutarSezoneUkupno = value;
            }
        }

        [Browsable(false)]
        public double Q_C_gen_in_IzvanSezoneUkupno
        {
            get { return _Q_C_gen_in_IzvanSezoneUkupno; }
            set
            {
                if (value != _Q_C_gen_in_IzvanSezoneUkupno) _Q_C_gen_in_IzvanSezoneUkupno = value;
            }
        }

        #endregion // U.3.4.5

        #endregion // U.3.4

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Unsubscribes this instance's handlers but deletes the row of objectToDispose. Setting
        /// the parameter to null only clears the local copy, not the caller's reference.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            this.UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        protected virtual void SetupFields()
        {
            // Must be set before any SQL is built, since the insert, update, select and delete all
            // name this table.
            this.CorrespondingTable = "V3_HladenjePodsustaviProizvodnje";
            this._naziv = "";
        }

        protected virtual void SubscribeEvents()
        {
            // Routes the private ProracunChange into OnProracunChanged, so raising the internal
            // event also raises the public one. UnsubscribeEvents must remove this same handler.
            this.ProracunChange += this.PodsustavProizvodnje_ProracunChange;
        }

        public virtual void UnsubscribeEvents()
        {
            this.ProracunChange -= this.PodsustavProizvodnje_ProracunChange;
        }

        public void AzurirajProracun()
        {
        }

        private void AzurirajProracunPodsustavaProizvodnje()
        {
        }

        /// <summary>
        /// String converter for a fixed drop-down offering "Da" and "Ne". Because the values are
        /// exclusive, the grid accepts no free text.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] s = new string[] { "Da", "Ne" };
                return new StandardValuesCollection(s);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #region Events
        private event EventHandler ProracunChange;
        protected void OnProracunChange()
        {
            // Raises only when handlers exist, global events are enabled, the application is not
            // saving and no iterative calculation is running. EventArgs is passed as null, so
            // handlers must not rely on it.
            if (this.ProracunChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Saving) && !TermotehnickiSustav.PokrenutIterativniProracun) this.ProracunChange(this, null);
        }
        public void OnProracunChanged()
        {
            if (this.ProracunChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Saving) && !TermotehnickiSustav.PokrenutIterativniProracun) this.ProracunChanged(this, null);
        }
        /// <summary>
        /// Forwards the internal event to the public one, so both go through the same suppression
        /// checks.
        /// </summary>
        private void PodsustavProizvodnje_ProracunChange(object sender, EventArgs e)
        {
            this.OnProracunChanged();
        }
        #endregion //Events
        #endregion //Methods
    }
}
