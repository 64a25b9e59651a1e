/*
 * Models one thermal bridge row in the ToplinskiMostovi table and shows it in a property grid,
 * with each change written straight back to the database. The constructors either insert a new row
 * with defaults or fill the object from a data reader, then subscribe its own events and build the
 * error list. The typed setters (Zona, TipVeze, ToplinskiMostSlika, l, EnumPs) write a column
 * update and raise change events. The string properties and the nested StringConverter classes
 * turn drop-down text of the form "number: label" into those typed setters. SumaToplinskiMost
 * multiplies the chosen Ѱ coefficient of the bridge type by the length l.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Basics;
using DataBase;

namespace Proracuni.ToplinskiMostovi
{
    /// <summary>
    /// Thermal bridge entity that keeps its database row and validation error list in step with
    /// each property change.
    /// </summary>
    public class ToplinskiMost : Logika, IDatabaseObject, IUnsubscribe
    {
        private int _id;
        private float _l;
        /// <summary>
        /// Selected bridge type; it supplies the three Ѱ coefficients (Psie, Psioi, Psii) that
        /// EnumPs chooses between.
        /// </summary>
        private ToplinskiMostSlika _toplinskiMostSlika;
        private Zone.Zona _zona;
        /// <summary>
        /// Index of the Ѱ coefficient in use: 1 selects Psie, 2 Psioi, 3 Psii; any other value
        /// gives a coefficient of zero.
        /// </summary>
        private int _ps;
        /// <summary>
        /// Overwritten on every read of PsValue, so it holds only the last computed coefficient.
        /// </summary>
        private float _psValue;
        /// <summary>
        /// Overwritten on every read of SumaToplinskiMost.
        /// </summary>
        private float _sumaToplinskiMost;

        private TipVeze _tipVeze;

        /// <summary>
        /// Used by the Category attributes to group the visible properties in the property grid.
        /// </summary>
        public const string category = "Osnovni podaci o toplinskim mostovima";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka toplinskih mostova";

        #region Default Constructor
        /// <summary>
        /// Default constructor for ToplinskiMost.
        /// </summary>
        public ToplinskiMost()
        {
            // Defaults must be set before the insert so the new row is built from valid zone,
            // junction type and bridge type references.
            SetupFields();
            // Creation in database
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            // The generated key is read right after the insert, so no other insert may run between
            // these two calls.
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();

            // Runs the TM-01 check at once; a new bridge has l = 0, so it starts flagged as having
            // no length.
            this.CheckObjectValidity();
            ToplinskiMostCollection.Instance.Add(this);
        }

        /// <summary>
        /// Constructor that fetches ToplinskiMost from database, using received Id
        /// </summary>
        /// <param name="Id">Id of the desired ToplinskiMost.</param>
        public ToplinskiMost(int Id)
        {
            SetupFields();

            // If no row has this Id, Read returns false and the object keeps the defaults from
            // SetupFields with _id still 0.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ToplinskiMostovi WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                // FillObject calls SetupFields again, so the defaults are applied twice on this
                // path.
                FillObject(dr);
            }
            // The reader is closed before events are subscribed, so the fill itself runs with no
            // handlers attached.
            dr.Close();

            // and now the ErrorsList
            SubscribeEvents();
            InitializeErrorList();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor that sets values for all attributes. 
        /// </summary>
        public ToplinskiMost(DbDataReader dr)
        {
            // Unlike the parameterless constructor, this path neither adds the object to
            // ToplinskiMostCollection nor runs CheckObjectValidity.
            FillObject(dr);

            // and now the ErrorsList
            SubscribeEvents();
            InitializeErrorList();
        }
        #endregion

        // Setting up new properties
        private void SetupFields()
        {
            // Setting corresponding table for ToplinskiMost
            CorrespondingTable = "ToplinskiMostovi";
            // The zone falls back to the first zone in the collection when no zone is active. The
            // "as" cast gives null if the active object is not a Zona.
            if (SharedGlobals.Instance.ActiveZona == null)
            {
                _zona = Zone.ZonaCollection.Instance[0];
            }
            else
            {
                _zona = SharedGlobals.Instance.ActiveZona as Zone.Zona;
            }
            // Index 0 of each collection is the default choice, so each collection must hold at
            // least one item before a bridge is built.
            _tipVeze = TipVezeCollection.Instance[0];            
            _toplinskiMostSlika = ToplinskiMostSlikaCollection.Instance[0];
            _l = 0f;
            // Ps index 1 means Ѱe is used by default.
            _ps = 1;
            _sumaToplinskiMost = 0f;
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
                throw;
            }
        }

        #region Dispose
        /// <summary>
        /// Disposes the object and all the inner classes related to it.
        /// </summary>
        /// <param name="objectToDispose">The object that should be disposed.</param>
        public void Dispose(object objectToDispose)
        {
            // Handlers are removed before the row is deleted, so no further change events come
            // from this object.
            UnsubscribeEvents();

            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;

            System.GC.Collect();
        }
        #endregion

        // Event Handlers
        #region Events
        private void SubscribeEvents()
        {
            // The object listens to its own TipVezeChanged event so that picking a new junction
            // type resets the bridge type.
            this.TipVezeChanged += new EventHandler(ToplinskiMost_TipVezeChanged);

            ErrorsListChange += new EventHandler(ToplinskiMost_ErrorsListChange);
        }
        public void UnsubscribeEvents()
        {
            // A new delegate with the same target and method compares equal to the subscribed one,
            // so these lines remove the handlers added in SubscribeEvents.
            this.TipVezeChanged -= new EventHandler(ToplinskiMost_TipVezeChanged);

            ErrorsListChange -= new EventHandler(ToplinskiMost_ErrorsListChange);
        }
        #endregion

        // Properties
        #region Properties

        #region Visibility
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                // Fixed display name; the attributes hide it in every project view and in the
                // grid.
                return "Toplinski most";
            }

        }
        #endregion

        #region Data Definition
        [DisplayName("#")]
        [DataBase(true), AutoIncrement(true), PrimaryKey(true, "ToplinskiMostovi"), Category(ToplinskiMost.category), ReadOnly(true), DefaultValue(""), Description("Identifikacijski broj toplinskog mosta")]
        public int Id
        {
            get { return _id; }
            private set
            {
                // The setter is private; Id is assigned from the database key or by the
                // data-filling code.
                _id = value; OnPropertyValueChanged();
            }
        }       

        [DataBase(true), Browsable(false)]
        public float l
        {
            get
            {
                return _l;
            }

            set
            {
                // The equality check means that setting the same length again sends no database
                // update and raises no events.
                if (_l != value)
                {
                    _l = value;
                    OnPropertyValueChanged();
                    OnToplinskiMostPropertiesChanged();
                    OnErrorsListChange();
                    // The update is sent after the field changes, so the column is written from
                    // the new value.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "l"));
                }
            }
        }

        [Browsable(false), DataBase(true)]
        public int EnumPs
        {
            get
            {
                return _ps;
            }

            set
            {
                if (_ps != value)
                {
                    _ps = value;
                    OnPropertyValueChanged();
                    OnToplinskiMostPropertiesChanged();
                    OnErrorsListChange();
                    // Only the index is stored; the coefficient itself is always read from the
                    // current ToplinskiMostSlika.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "EnumPs"));
                }
            }
        }

        [Browsable(false)]
        public float SumaToplinskiMost
        {
            get
            {
                // Example: EnumPs 2, Psioi 0.08 and l 5 give 0.08 × 5 = 0.4 W/K. Recomputed on
                // every read, so it follows later changes of type or length.
                switch (EnumPs)
                {
                    case 1: _sumaToplinskiMost = ToplinskiMostSlika.Psie * l; break;
                    case 2: _sumaToplinskiMost = ToplinskiMostSlika.Psioi * l; break;
                    case 3: _sumaToplinskiMost = ToplinskiMostSlika.Psii * l; break;
                    default: _sumaToplinskiMost = 0; break;
                }

                return _sumaToplinskiMost;
            }
        }

        [Browsable(false)]
        public float PsValue
        {
            get
            {
                // Same selection as SumaToplinskiMost, without the length factor.
                switch (EnumPs)
                {
                    case 1: _psValue = ToplinskiMostSlika.Psie; break;
                    case 2: _psValue = ToplinskiMostSlika.Psioi; break;
                    case 3: _psValue = ToplinskiMostSlika.Psii; break;
                    default: _psValue = 0; break;
                }

                return _psValue;
            }
        }

        [Browsable(false)]
        public Zone.Zona Zona
        {
            get
            {
                return _zona;
            }
            set
            {
                // Unlike the other setters, a zone change does not call OnErrorsListChange. It
                // raises the extra ToplinskiMostZonaChanged event instead.
                if (_zona != value)
                {
                    _zona = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                    OnToplinskiMostPropertiesChanged();
                    OnToplinskiMostZonaChanged();
                }
            }
        }
        
        [DataBase(true), Browsable(false), ForeignKey("Zone", typeof(Zone.Zona))]
        public int IdZone
        {
            get
            {
                // A missing zone is stored as 0.
                if (Zona != null)
                {
                    return Zona.Id;
                }
                
                return 0;
            }
            set
            {
                // Resolves the stored key through the zone collection and goes through the Zona
                // setter, so the usual update and events follow.
                Zona = Zone.ZonaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public TipVeze TipVeze
        {
            get
            {
                return _tipVeze;
            }
            set
            {
                if (_tipVeze != value)
                {
                    _tipVeze = value;
                    OnPropertyValueChanged();
                    // TipVezeChanged fires first. Its handler switches ToplinskiMostSlika to the
                    // first type for the new junction, and that setter sends its own update before
                    // the IdTipoviVeze update below. While the application is Loading the event is
                    // suppressed, so the loaded bridge type is kept.
                    OnTipVezeChanged();
                    OnToplinskiMostPropertiesChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviVeze"));
                }
            }
        }

        [Browsable(false), DataBase(true)]
        public int IdTipoviVeze
        {
            get
            {
                if (TipVeze != null)
                {
                    return TipVeze.Id;
                }

                return 0;
            }
            set
            {
                // A key not found in the collection gives whatever Find returns, and the TipVeze
                // setter then stores it.
                TipVeze = TipVezeCollection.Instance.Find(value);
            }
        }
        
        [Browsable(false)]
        public ToplinskiMostSlika ToplinskiMostSlika
        {
            get
            {
                return _toplinskiMostSlika;
            }
            set
            {
                if (_toplinskiMostSlika != value)
                {
                    _toplinskiMostSlika = value;
                    OnPropertyValueChanged();
                    OnToplinskiMostPropertiesChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdToplinskiMostoviSlike"));
                }
            }
        }
        
        [Browsable(false), DataBase(true)]
        public int IdToplinskiMostoviSlike
        {
            get
            {
                if (ToplinskiMostSlika != null)
                {
                    return ToplinskiMostSlika.Id;
                }

                return 0;
            }
            set
            {
                ToplinskiMostSlika = ToplinskiMostSlikaCollection.Instance.Find(value);
                // If the bridge type changed, ToplinskiMostPropertiesChanged fires twice: once in
                // the setter and once here.
                OnToplinskiMostPropertiesChanged();
            }
        }

        #region GUI Data Definition
        [Category(ToplinskiMost.category), ReadOnly(false), DisplayName("Zona"), DefaultValue(""), Description("Zona kojoj pripada toplinski most."), TypeConverter(typeof(cmbZona))]
        public string strZona
        {
            get
            {
                return Zona != null ? Zona.NazivZone : "";
            }

            set
            {
                // Takes the text before the first ":" as a 1-based position, so "3: ..." selects
                // index 2 of the zone collection. Text without ":" makes Substring throw.
                int IdZoneToAdd = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                Zona = Zone.ZonaCollection.Instance[IdZoneToAdd];

            }
        }

        [Category(ToplinskiMost.category), ReadOnly(false), DisplayName("Tip veze"), DefaultValue("0,00"), Description("Tip veze toplinskog mosta."), TypeConverter(typeof(cmbTipVeze))]
        public string strTipVeze
        {
            get
            {
                return TipVeze != null ? TipVeze.Naziv : ""; 
            }
            set
            {
                // Same 1-based positional parsing as strZona, indexing the junction type
                // collection.
                int IdTipVezeToAdd = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                TipVeze = TipVezeCollection.Instance[IdTipVezeToAdd];
            }
        }

        [Category(ToplinskiMost.category), ReadOnly(false), DisplayName("Tip toplinskog mosta"), DefaultValue(""), Description("Tip toplinskog mosta."), TypeConverter(typeof(cmbToplinskiMostSlika))]
        public string strToplinskiMostSlika
        {
            get
            {
                return ToplinskiMostSlika != null ? ToplinskiMostSlika.Naziv : ""; 
            }
            set
            {
                // Here the prefix is an Id resolved with Find, not a position. This matches the
                // list that cmbToplinskiMostSlika builds from the Id column.
                int IdTipVezeToAdd = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                ToplinskiMostSlika = ToplinskiMostSlikaCollection.Instance.Find(IdTipVezeToAdd);
            }
        }

        [Category(ToplinskiMost.category), ReadOnly(false), DisplayName("Ѱ"), DefaultValue(""), Description("Index ps-a koji se koristi u proračunu [W/mK]."), TypeConverter(typeof(cmbPs))]
        public string strEnumPs
        {
            get
            {
                // Shows the chosen coefficient with its label, for example "Ѱe = 0.1" when _ps is
                // 1.
                switch (_ps)
                {
                    case 1: return "Ѱe = " + ToplinskiMostSlika.Psie;
                    case 2: return "Ѱoi = " + ToplinskiMostSlika.Psioi;
                    case 3: return "Ѱi = " + ToplinskiMostSlika.Psii;
                    default: return "";
                }
            }
            set
            {
                // For the cmbPs entry "2 : Ѱoi = ...", the text before ":" is "2 ".
                // Convert.ToInt32 accepts the trailing space and gives EnumPs = 2.
                EnumPs = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
            }
        }

        [Category(ToplinskiMost.category), ReadOnly(false), DisplayName("l"), DefaultValue("0,00"), Description("Duljina toplinskog mosta [m].")]
        public string strl
        {
            get
            {
                // Shown with two decimals in the current culture's number format.
                return string.Format("{0:0.00}", _l);
            }
            set
            {                
                // float.Parse uses the current culture, so the decimal separator typed in the grid
                // must match it. Text that cannot be parsed throws and leaves l unchanged.
                l = float.Parse(value);
            }
        }

        [Category(ToplinskiMost.category), ReadOnly(false), DisplayName("Ѱ × l"), DefaultValue("0,00"), Description("Proračun otpora toplinskog mosta [W/K].")]
        public string strSumaToplinskiMost
        {
            get
            {
                // Read-only in effect, since it has no setter; it shows the computed Ѱ × l with
                // two decimals.
                return string.Format("{0:0.00}", SumaToplinskiMost);
            }
        }
        #endregion

        #endregion

        #endregion

        // ComboConverters
        #region Type Converters
        #region Zona
        internal class cmbZona : StringConverter
        {
            /// <summary>
            /// Exclusive means the grid accepts only values from the drop-down list, which the
            /// setters rely on for their "number: label" parsing.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The zone names come from the collection's indexed column, whose leading number
                // strZona reads as a position.
                string[] temp = Zone.ZonaCollection.Instance.GetIndexedColumn("NazivZone");
                return new StandardValuesCollection(temp);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion

        #region TipVeze
        internal class cmbTipVeze : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] temp = TipVezeCollection.Instance.GetIndexedColumn("Naziv");
                return new StandardValuesCollection(temp);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion

        #region ToplinskiMostSlika
        internal class cmbToplinskiMostSlika : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The list is filtered by the edited bridge's current junction type, so only
                // bridge types of that junction can be chosen.
                List<ToplinskiMostSlika> temp_ToplinskiMostSlika = ToplinskiMostSlikaCollection.Instance.GetToplinskiMostSlikaByTipVeze((context.Instance as ToplinskiMost).TipVeze);
                string[] temp = ToplinskiMostSlikaCollection.Instance.GetIdentifiedColumn<ToplinskiMostSlika>("Naziv", temp_ToplinskiMostSlika, "Id");
                return new StandardValuesCollection(temp);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion

        #region Ps
        internal class cmbPs : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The three coefficients come from the edited bridge's current type, so the list
                // shows that type's values.
                float Psie = (context.Instance as ToplinskiMost).ToplinskiMostSlika.Psie;
                float Psioi = (context.Instance as ToplinskiMost).ToplinskiMostSlika.Psioi;
                float Psii = (context.Instance as ToplinskiMost).ToplinskiMostSlika.Psii;

                // The leading numbers 1 to 3 are the EnumPs values that strEnumPs parses back.
                string[] temp = new string[] { 1.ToString() + " : " + "Ѱe = " + Psie, 2.ToString() + " : " + "Ѱoi = " + Psioi, 3.ToString() + " : " + "Ѱi = " + Psii };
                return new StandardValuesCollection(temp);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion

        #endregion

        #region Error Handling
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();

            // Registers TM-01, the missing-length error. Zona must not be null here, because its
            // NazivZone is read.
            ErrorList.AddError("TM-01", "Toplinski most nema definiranu duljinu!", strTipVeze + " - " + strToplinskiMostSlika, this, CustomErrorType.Error, Zona.NazivZone, false);
        }

        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            // TM-01 is active exactly when the length is 0.
            ErrorList.GetError("TM-01").Active = (l == 0) ? true : false;

            // Every error's source text and zone name are refreshed, so the error list follows
            // changes of type, bridge type or zone.
            foreach (CustomError item in ErrorList.Lista)
            {
                item.ErrorSource = strTipVeze + " - " + strToplinskiMostSlika;
                item.NazivZone = Zona.NazivZone;
            }
        }
        #endregion
        
        void ToplinskiMost_TipVezeChanged(object sender, EventArgs e)
        {            
            // Takes the first bridge type for the new junction type; an empty result would make
            // the [0] index throw.
            ToplinskiMostSlika = ToplinskiMostSlikaCollection.Instance.GetToplinskiMostSlikaByTipVeze(TipVeze)[0];
        }

        void ToplinskiMost_ErrorsListChange(object sender, EventArgs e)
        {
            // Each error-list change re-runs validation before base listeners are notified, so
            // they see the updated TM-01 state.
            this.CheckObjectValidity();
            OnErrorsListChanged();
        }

        // Event for changing the zone of the ToplinskiMost.
        public event EventHandler ToplinskiMostZonaChanged;
        private void OnToplinskiMostZonaChanged()
        {
            // No event is raised while the application state is Loading, so filling objects from
            // the database does not trigger handlers.
            if ((ToplinskiMostZonaChanged != null) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading))
            {
                ToplinskiMostZonaChanged(this, null);
            }
        }

        // Event for changing the main values of the ToplinskiMost.
        public event EventHandler ToplinskiMostPropertiesChanged;
        private void OnToplinskiMostPropertiesChanged()
        {
            // Raised by every change that can alter SumaToplinskiMost or the displayed values, and
            // suppressed during Loading.
            if ((ToplinskiMostPropertiesChanged != null) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading))
            {
                ToplinskiMostPropertiesChanged(this, null);
            }
        }

        // Event for changing the junction type of the ToplinskiMost.
        public event EventHandler TipVezeChanged;
        private void OnTipVezeChanged()
        {
            // Also suppressed during Loading, which is why a loaded junction type does not reset
            // the stored bridge type.
            if ((TipVezeChanged != null) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading))
            {
                TipVezeChanged(this, null);
            }
        }
    }
}
