using System;
using System.Data.Common;
using System.ComponentModel;
using System.Collections.Generic;
using Basics;
using DataBase;
using DataBase.Catalogs;
using DataBase.Shared;
using Proracuni.GradjevniDijelovi;
using Proracuni.Zone;

namespace Proracuni.Otvori
{
    #region Class Otvor
    /// <summary>
    /// Abstract base for openings. Code further down casts the object to ProracunOtvor when the
    /// detailed calculation is on and to DeklariraniOtvor otherwise, so derived types are expected
    /// to follow that split.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [InfoAttribute("Omogućuje pregled i promjenu podataka za otvor: @NazivOtvora")]
    public abstract class Otvor : Logika, IDatabaseObject
    {
        #region Variables
        /// <summary>
        /// The two-digit prefixes keep the categories in this order whenever the grid sorts
        /// category names as text.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catBrojOtvora = "02. Broj otvora po strani svijeta";
        public const string catPovrsina = "03. Podaci površine otvora";
        public const string catProcelje = "04. Pročelje";
        public const string catVlaznost = "05. Vlažnost prostorije";
        public const string catZasloni = "10. Zasloni";
        public const string catIzracunProracuna = "11. Koeficijenti proračuna";
        public const string catToplinski = "12. Podaci za toplinske dobitke";

        /// <summary>
        /// Primary key of the Otvori row. It stays 0 until the creating constructor reads back the
        /// inserted id or a loaded row supplies it. The Id constructor leaves it at 0 when no row
        /// matches.
        /// </summary>
        private int _id;
        /// <summary>
        /// Catalog links and the name. SetupFields points every link at a catalog entry, so code
        /// that dereferences them, such as OtvorPlosnaMasa and the read-only helpers, can run right
        /// after construction.
        /// </summary>
        protected string _nazivOtvora;
        protected TipOtvora _tipOtvora;
        protected VrstaNaprave _vrstaNaprave;
        protected TipOstakljenja _tipOstakljenja;

        /// <summary>
        /// Templates for the detailed frame and glazing calculation. They are persisted only as
        /// their ids, through IdPredlozakOkvira and IdPredlozakVrstaOstakljenja.
        /// </summary>
        private PredlozakOkvira _predlozakOkvira;
        private PredlozakVrstaOstakljenja _predlozakVrstaOstakljenja;

        /// <summary>
        /// Entered U values in W/m² K. While the detailed calculation is on, the Uw getter ignores
        /// _uw, whereas the Ug and Uf getters overwrite _ug and _uf with the calculated values.
        /// </summary>
        protected float _uw;
        protected float _ug;
        protected float _uf;
        protected int _kutNagiba;
        /// <summary>
        /// Integer flags stored as 0 or 1. Each has a bool wrapper that reads any non-zero value as
        /// true and writes back only 0 or 1.
        /// </summary>
        protected int _chkUdioOstakljenja;
        protected int _checkedDioProcelja;
        protected int _chkDioProceljaNegrijani;
        protected int _chkOplosje;
        /// <summary>
        /// Areas of glass (Ag), frame (Af) and the whole opening (Aw) in m², and the glazed share
        /// in percent. The str setters keep Aw = Ag + Af and share = Ag / Aw · 100 in step; the
        /// typed setters change only their own field.
        /// </summary>
        protected float _plostinaG;
        protected float _plostinaF;
        protected float _plostinaW;
        protected float _udioOstakljenja;
        /// <summary>
        /// The building part this opening sits on, or null. While it is set, the humidity inputs
        /// are hidden and the humidity method is forced to 1.
        /// </summary>
        protected GradjevniDio _gradjevniDIo;
        /// <summary>
        /// Owning zone. Its Ti and Te give the Uw and Ug limits, and its name is stamped on every
        /// error entry, so validation and the limits need it non-null.
        /// </summary>
        protected Zona _zona;

        /// <summary>
        /// Opening counts per compass direction, held as floats. UkupanBrojOtvora sums them, and
        /// each non-zero count switches that orientation on in Izracunaj_F_sh_ob.
        /// </summary>
        protected float _brS;
        protected float _brJ;
        protected float _brZ;
        protected float _brI;
        protected float _brSZ;
        protected float _brSI;
        protected float _brJZ;
        protected float _brJI;
        /// <summary>
        /// g┴ and ε of the glazing. _gOkomito is copied from the catalog whenever a glazing is
        /// chosen through strTipOstakljenja. _epsilon is returned only while the glazing allows
        /// user entry.
        /// </summary>
        protected float _gOkomito;
        protected float _epsilon;
        /// <summary>
        /// User-entered area mass in kg/m². It is used only when no area-mass catalog row applies
        /// to the type and glazing.
        /// </summary>
        protected float _korisnickaPlosnaMasa;

        /// <summary>
        /// Air change rate N and moisture supply G for the humidity check. SetupFields defaults
        /// them to 0.5 and 0.4.
        /// </summary>
        protected float _n;
        protected float _g;
        /// <summary>
        /// Detailed-calculation switch, compared with ProracunOtvori.DaNe.Da. It decides whether U
        /// values come from LogProracun, and whether copying and templating treat this object as a
        /// ProracunOtvor.
        /// </summary>
        protected int _proracun;
        protected TipPovrsinskeVlaznosti _tipPovrsinskeVlaznosti;
        protected NacinPovrsinskeVlaznosti _nacinPovrsinskeVlaznosti;

        /// <summary>
        /// Cached detailed calculation, created on the first LogProracun read while _proracun is
        /// Da.
        /// </summary>
        private LogProracun _logProracun;
        /// <summary>
        /// ΔR table entry, and the value Bsh that picks its Low, Avg or High band in DeltaRKoef.
        /// </summary>
        protected DeltaR _deltaR;
        protected float _bsh;
        /// <summary>
        /// Horizon, overhang and fin angles in whole degrees. They are stored as entered and
        /// clamped only inside the shading-factor lookups.
        /// </summary>
        protected int _kutObzora;
        protected int _kutNadstresnice;
        protected int _kutOtklona;
        protected int _chkOznacen;
        protected String _utjecajZaluzina;
        #endregion

        #region Constructors
        /// <summary>
        /// Creating an opening writes its row at once. SetupFields must run before CreateSQLInsert
        /// so the new row is stored with the catalog defaults and not with zeroed fields.
        /// </summary>
        public Otvor()
        {
            SetupFields();
            // The insert is built from the values present at this point, which are the SetupFields
            // defaults and the active-zone link. Nothing the caller sets after construction is
            // part of it; those changes arrive as separate UPDATEs.
            String sqlUpis = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(sqlUpis);

            // The id comes from the last insert on the shared connection. Any other insert run
            // between these two calls would hand this object the wrong id.
            _id = ManageDB.GetLastInsertedId();

            // The ErrorsListChange handler calls CheckObjectValidity, which looks up the OT codes
            // by name. The error list must therefore exist before any setter raises that event on
            // this object.
            SubscribeEvents();
            // InitializeErrorList reads Zona.NazivZone, so creating an opening needs an active
            // zone that SetupFields can link.
            InitializeErrorList();

            // Validity is checked only after the id is known and the error list exists, because
            // the checks read Zona and the error entries.
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads an existing opening by primary key. If no row matches, the object keeps the
        /// defaults from SetupFields and is not inserted.
        /// </summary>
        public Otvor(int Id)
        {
            SetupFields();

            // At most one row is read. The using block disposes the reader even if FillObject
            // throws.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Otvori WHERE Id = '" + Id + "'"))
            {
                if (dr.Read())
                {
                    // FillObject calls SetupFields again, so defaults are reset before the row's
                    // values overwrite them.
                    FillObject(dr);
                }
            }
            // A loaded object is not validated here. Its error entries start inactive until a
            // setter raises ErrorsListChange or CheckObjectValidity is called.
            SubscribeEvents();
            InitializeErrorList();
        }

        //za citanje iz baze podataka
        public Otvor(DbDataReader dr)
        {
            // The caller must already have advanced the reader to the row to load, because
            // FillObject reads the current row without calling Read. No separate SetupFields call
            // is needed, since FillObject makes it first.
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Defaults go in first, so that any column the row lacks keeps a valid catalog value and
        /// not null.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            // The catch rethrows with a bare throw, so the original exception and its stack trace
            // reach the constructor's caller unchanged.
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
        /// Handlers are detached first so that no change event fires for an object whose rows are
        /// being removed. The child transparent-surface rows are deleted before the opening's own
        /// row.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();

            String sqlDelete = "DELETE FROM PojedinacneProzirnePovrsine WHERE IdOtvori = '" + Id + "'";
            ManageDB.ExecuteNonQuery(sqlDelete);

            sqlDelete = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(sqlDelete);

            // This only clears the local parameter. Callers still holding a reference keep the
            // object alive.
            objectToDispose = null;
            System.GC.Collect();
        }

        /// <summary>
        /// The handler on the global GradjevniDio collection keeps this object reachable.
        /// UnsubscribeEvents must be called before the object is dropped.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            // The opening listens to its own ErrorsListChange and BrojOtvoraChanged events. Any
            // setter that raises them therefore re-runs CheckObjectValidity on this object.
            ErrorsListChange += Otvor_ErrorsListChange;
            BrojOtvoraChanged += Otvor_BrojOtvoraChanged;
            // Lets the opening drop its link when the linked building part is removed from the
            // global collection.
            GradjevniDioCollection.Instance.ObjectRemoved += GradjevniDioCollection_ObjectRemoved;
        }

        /// <summary>
        /// Mirrors SubscribeEvents. Removing a handler that is not attached has no effect, so a
        /// second call changes nothing. Dispose calls this virtual method, so an override in a
        /// derived type has to call this base to detach these three handlers.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            ErrorsListChange -= Otvor_ErrorsListChange;
            BrojOtvoraChanged -= Otvor_BrojOtvoraChanged;
            GradjevniDioCollection.Instance.ObjectRemoved -= GradjevniDioCollection_ObjectRemoved;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Primary key, filled from the database after insert. The protected setter lets derived
        /// types and the loader assign it.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Id")]
        [PropertyOrder(100)]
        [Description("Identifikacijski broj otvora")]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                // Equal ids are ignored. Unlike the other persisted setters, no UPDATE is written,
                // because the id is the row's key and comes from the database.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true)]
        [DefaultValue("Unesite naziv otvora")]
        [Browsable(true)]
        [PropertyOrder(101)]
        [Description("Naziv otvora")]
        [DisplayName("Naziv")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [Valid(true)]
        public string NazivOtvora
        {
            get
            {
                return _nazivOtvora;
            }
            // The placeholder text from DefaultValue is never stored as a name. Typing it leaves
            // the previous name unchanged.
            set
            {
                if (_nazivOtvora != value && value != "Unesite naziv otvora")
                {
                    _nazivOtvora = value;
                    // Name listeners are told first. OnErrorsListChange then re-runs validation,
                    // which re-stamps every error entry with the new name before the row is
                    // updated.
                    OnOtvorPropertiesChanged();
                    OnOtvorDifuzijaChanged();
                    OnPropertyValueChanged();
                    OnErrorsListChange();
                    // Persisted setters end with an UPDATE of one column. The string names the
                    // persisted property, which for catalog links is the id property, as with
                    // IdTipoviOtvora below.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivOtvora"));
                }
            }
        }

        [Browsable(false)]
        public TipOtvora TipOtvora
        {
            get
            {
                return _tipOtvora;
            }
            // The read-only and visibility flags depend on the opening type, so they are
            // recomputed before the change events let listeners read them.
            set
            {
                // Equal values are ignored, so reselecting the same type raises nothing and writes
                // nothing.
                if (_tipOtvora != value)
                {
                    _tipOtvora = value;

                    CheckedOznacenReadOnlyAttributeChanges();
                    RefreshPropertiesReadOnlyAttribute();
                    // TipProzoraChange is raised only from this setter.
                    OnTipProzoraChange();
                    OnDobitakPrekoStaklenikaChange();

                    OnPropertyValueChanged();
                    OnErrorsListChange();
                    // The row stores the type as IdTipoviOtvora, so that is the column named here.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviOtvora"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdTipoviOtvora
        {
            // Stores 0 when no type is set; reading 0 back yields whatever Find returns for id 0.
            get
            {
                if (TipOtvora != null)
                    return TipOtvora.Id;
                return 0;
            }
            set
            {
                // Assigning an id goes through the TipOtvora setter. The read-only refresh, the
                // events and the UPDATE therefore follow just as for a grid change, with the
                // events and refresh skipped while GlobalEventsFlag is off.
                TipOtvora = TipOtvoraCollection.Instance.Find(value);
            }
        }

        [Category(catOsnovniPodaci)]
        [DefaultValue("Prozori, balkonska vrata, krovni prozori, prozračni elementi pročelja")]
        [TypeConverter(typeof(cmbVrsteOtvora))]
        [Description("Tip promatranog otvora")]
        [PropertyOrder(103)]
        [DisplayName("Tip otvora")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strTipOtvora
        {
            get
            {
                if (TipOtvora != null)
                    return TipOtvora.VrstaOtvora;
                else
                    return "";
            }
            // Accepts either a plain id or a combo entry of the form "n : text". In the combo
            // entry, n is the 1-based row position, not the id. For "3 : Vrata" the id is taken
            // from row index 2.
            set
            {
                int id;
                if (value.IndexOf(":") == -1)
                {
                    // A plain number is taken as the id itself. Text that is neither a number nor
                    // contains a colon makes int.Parse throw FormatException.
                    id = int.Parse(value);
                }
                else
                {
                    // The part before the colon may carry a trailing space, as in "3 ", which
                    // Convert.ToInt32 accepts. GetValue then reads the Id column of that
                    // zero-based row.
                    id = Convert.ToInt32(TipoviOtvora.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }
                TipOtvora = TipOtvoraCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public TipOstakljenja TipOstakljenja
        {
            // Reading this property also updates the read-only state of g┴ and ε, so a grid
            // refresh keeps them in step with ChkKorisnickiUnos.
            get
            {
                GOkomitoReadOnlyAttributeChanges();
                return _tipOstakljenja;
            }
            set
            {
                if (_tipOstakljenja != value)
                {
                    _tipOstakljenja = value;
                    // The full set of read-only and visibility flags is refreshed, not only those
                    // of the glazing, because GOkomitoReadOnlyAttributeChanges reads the new
                    // glazing's user-entry flag.
                    RefreshPropertiesReadOnlyAttribute();
                    OnToplinskiDobitakChange();
                    OnPropertyValueChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviOstakljenja"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdTipoviOstakljenja
        {
            get
            {
                // Reading the id goes through the TipOstakljenja getter. Saving or reading the id
                // therefore also refreshes the g┴ and ε read-only state.
                if (TipOstakljenja != null)
                    return TipOstakljenja.Id;
                return 0;
            }
            set
            {
                TipOstakljenja = TipOstakljenjaCollection.Instance.Find(value);
            }
        }

        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Tip ostakljenja")]
        [PropertyOrder(107)]
        [Description("Tip ostakljenja promatranog otvora")]
        [TypeConverter(typeof(cmbVrsteOstakljenja))]
        [DefaultValue("Jednostruko staklo (bezbojno, ravno float staklo)")]
        [Browsable(true)]
        [Hidable(true)]
        public string strTipOstakljenja
        {
            get
            {
                if (TipOstakljenja != null)
                    return TipOstakljenja.Ostakljenje;
                else
                    return "";
            }
            // Choosing a glazing also loads its catalog g┴ into GOkomito, which overwrites any
            // value entered by the user.
            set
            {
                int id;
                if (value.IndexOf(":") == -1)
                {
                    // As for the opening type, a plain number is the id, and other text without a
                    // colon throws.
                    id = int.Parse(value);
                }
                else
                {
                    id = Convert.ToInt32(TipoviOstakljenja.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }
                TipOstakljenja = TipOstakljenjaCollection.Instance.Find(id);
                // TipOstakljenja is dereferenced here, so the id must exist in
                // TipOstakljenjaCollection. A null from Find throws at this point.
                GOkomito = TipOstakljenja.GOkomito;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float GOkomito
        {
            get
            {
                return _gOkomito;
            }
            set
            {
                // Catalog loads and user entries both pass here. Equal values are ignored, so
                // choosing a glazing with the same g┴ raises no gain events.
                if (_gOkomito != value)
                {
                    _gOkomito = value;

                    // g┴ feeds heat gains, solar protection and greenhouse gain, so all three are
                    // notified before the UPDATE.
                    OnToplinskiDobitakChange();
                    OnZastitaOdSuncevogChange();
                    OnDobitakPrekoStaklenikaChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "GOkomito"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Epsilon
        {
            // When the glazing type is not user-editable, the catalog ε is returned and the stored
            // _epsilon is ignored. TipOstakljenja must not be null here.
            get
            {
                if (TipOstakljenja.ChkKorisnickiUnos == false)
                    return TipOstakljenja.Epsilon;
                return _epsilon;
            }
            set
            {
                // Comparison and storage use _epsilon even while the getter returns the catalog ε.
                // The stored value becomes visible once the glazing allows user entry.
                if (_epsilon != value)
                {
                    _epsilon = value;

                    OnToplinskiDobitakChange();
                    OnZastitaOdSuncevogChange();
                    OnDobitakPrekoStaklenikaChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Epsilon"));
                }
            }
        }

        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Hidable(true)]
        [DisplayName(@"g┴")]
        [PropertyOrder(109)]
        [Description(@"Stupanj propuštanja ukupnog zračenja okomito na ostakljenje kada pomično zasjenjenje nije uključeno, g <sub>┴</sub> [-].")]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string strGOkomito
        {
            get
            {
                // Formatted with two decimals in the current culture. For example, 0.75 shows as
                // "0,75" where the decimal separator is a comma.
                return String.Format("{0:0.00}", GOkomito);
            }
            set
            {
                float val = 0;
                // Unparsable text is ignored and g┴ keeps its value. The parse follows the current
                // culture's decimal separator, so "0.75" and "0,75" are not read the same way in
                // every culture.
                if (Single.TryParse(value, out val))
                {
                    GOkomito = val;
                }
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [DisplayName(@"ε")]
        [PropertyOrder(109)]
        [Description(@"Koeficijent emisivnosti stakla, ε [-].")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0,00")]
        public string StrEpsilon
        {
            get
            {
                return String.Format("{0:0.00}", Epsilon);
            }
            set
            {
                float val = 0;
                if (Single.TryParse(value, out val))
                {
                    Epsilon = val;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KutNagiba
        {
            get
            {
                return _kutNagiba;
            }
            // Slope in degrees. The combo offers 0 to 90 in steps of 15, but any integer is
            // accepted here.
            set
            {
                if (_kutNagiba != value)
                {
                    _kutNagiba = value;

                    // A slope change notifies only the heat-gain and greenhouse-gain listeners.
                    // IzracunTransmisijskiGubitak does not use the slope.
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KutNagiba"));
                }
            }
        }

        [ReadOnly(false)]
        [DefaultValue("90")]
        [TypeConverter(typeof(cmbKutoviNagiba))]
        [PropertyOrder(110)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Kut nagiba")]
        [Description("Kut nagiba otvora")]
        [Browsable(true)]
        public string strKutNagiba
        {
            get
            {
                return KutNagiba.ToString();
            }
            // An unparsable entry leaves the slope unchanged.
            set
            {
                int val = 0;
                if (Int32.TryParse(value, out val))
                {
                    KutNagiba = val;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Uw
        {
            // With a detailed calculation the value always comes from LogProracun, and the stored
            // _uw is ignored without being updated.
            get
            {
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    return LogProracun.Uw;
                }
                return _uw;
            }
            set
            {
                // The check and the write use _uw. While the detailed calculation is on, a set
                // still changes the stored value and fires events, even though the getter keeps
                // returning LogProracun.Uw.
                if (_uw != value)
                {
                    _uw = value;

                    // Uw drives transmission loss, diffusion, the calculation, and the OT-03 and
                    // OT-05 checks, so each of those is notified before the UPDATE.
                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();

                    OnPropertyValueChanged();
                    OnOtvorDifuzijaChanged();
                    OnProracunChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Uw"));
                }
            }
        }
        /// <summary>
        /// Virtual, so derived types may replace the text. The base form shows the effective Uw
        /// with two decimals, and its setter ignores unparsable text.
        /// </summary>
        [DisplayName("Uw")]
        [PropertyOrder(116)]
        [Description("Koeficijent toplinske provodljivosti otvora [W/m² K]")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        public virtual string strUw
        {
            get
            {
                return String.Format("{0:0.00}", Uw);
            }
            set
            {
                float val = 0;
                if (Single.TryParse(value, out val))
                {
                    Uw = val;
                }
            }
        }

        /// <summary>
        /// Not persisted; recomputed from the zone temperatures on every read.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public float MaxUw
        {
            get
            {
                return IzracunajMaxUw();
            }
        }

        [Description("Maksimalni dopušteni koeficijent toplinske provodljivosti otvora [W/m² K]")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [DisplayName("Uw (max)")]
        [PropertyOrder(115)]
        public string strMaxUw
        {
            get
            {
                // A limit of 0 or less means no limit applies and is shown as "-".
                if (MaxUw > 0)
                    return String.Format("{0:0.00}", MaxUw);
                else
                    return "-";
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Ug
        {
            get
            {
                // Unlike Uw, this getter also copies the calculated value into _ug. A later Ug
                // assignment therefore compares against the calculated value.
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                    _ug = LogProracun.Ug;
                return _ug;
            }
            set
            {
                if (_ug != value)
                {
                    _ug = value;

                    // Same notifications as Uw. Ug also feeds the OT-07 check through
                    // OnErrorsListChange.
                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();

                    OnPropertyValueChanged();
                    OnOtvorDifuzijaChanged();
                    OnProracunChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ug"));
                }
            }
        }

        [Browsable(true)]
        [Description("Koeficijent toplinske provodljivosti ostakljenja [W/m² K]")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [PropertyOrder(114)]
        [DisplayName("Ug")]
        [DefaultValue("0,00")]
        public virtual string strUg
        {
            get
            {
                // With the detailed calculation on, the text comes preformatted from LogProracun
                // rather than from the two-decimal format below.
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    return LogProracun.strUg;
                }
                return String.Format("{0:0.00}", Ug);
            }
            // Single.TryParse writes 0 to temp when parsing fails, so an unparsable entry sets Ug
            // to 0.
            set
            {
                float temp = Ug;
                Single.TryParse(value, out temp);
                Ug = temp;
            }
        }

        [Browsable(false)]
        [DataBase(false)]
        public float MaxUg
        {
            get
            {
                // Recomputed from the type and zone on each read. A result of 0 or less shows as
                // "-" in strMaxUg and leaves OT-07 off.
                return IzracunajMaxUg();
            }
        }

        [ReadOnly(false)]
        [PropertyOrder(113)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Ug (max)")]
        [Description("Maksimalni dopušteni koeficijent toplinske provodljivosti glazinga [W/m² K]")]
        [Browsable(true)]
        [DefaultValue("0,00")]
        public string strMaxUg
        {
            get
            {
                if (MaxUg > 0)
                    return String.Format("{0:0.00}", MaxUg);
                else
                    return "-";
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Uf
        {
            get
            {
                // Copies the calculated frame value into _uf while a detailed calculation is
                // active, as Ug does.
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                    _uf = LogProracun.Uf;
                return _uf;
            }
            set
            {
                if (_uf != value)
                {
                    _uf = value;

                    // Same notifications as Uw and Ug.
                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();

                    OnPropertyValueChanged();
                    OnOtvorDifuzijaChanged();
                    OnProracunChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Uf"));
                }
            }
        }

        [DisplayName("Uf")]
        [Description("Koeficijent prolaska topline kroz okvir otvora.")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(112)]
        public virtual string strUf
        {
            get
            {
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    return LogProracun.strUf;
                }

                return String.Format("{0:0.00}", Uf);
            }
            // A failed parse leaves temp at 0, so Uf is set to 0.
            set
            {
                float temp = Uf;
                Single.TryParse(value, out temp);
                Uf = temp;
            }
        }

        [Browsable(false)]
        public OtvorPlosnaMasa OtvorPlosnaMasa
        {
            // Maps type and glazing ids to area-mass catalog rows. Type 1 or 6 is chosen by
            // glazing id. Types 2, 3 and 5 each have a fixed row. Any other type, or an unknown
            // glazing id, yields null, and PlosnaMasa then falls back to the user value.
            get
            {
                // Starts as null, so any type or glazing without a mapping falls through to the
                // user-entered mass.
                OtvorPlosnaMasa _objekt = null;

                // TipOtvora and, for windows, TipOstakljenja must be non-null, or this getter
                // throws.
                if (TipOtvora.Id == 1 || TipOtvora.Id == 6) //prozor & krovni prozor
                {
                    // Example: a window type with glazing id 6 falls into the second group and
                    // gets area-mass row 2. Glazing 7 maps to row 6, not row 7.
                    switch (TipOstakljenja.Id)
                    {
                        case 1: //jednostruko
                            _objekt = OtvorPlosnaMasaCollection.Instance.Find(1);
                            break;
                        case 2: //dvostruko
                        case 4: //dvostruko staklo - zastakljen balkon / zimski vrt
                        case 6: //dvostruko niskoemisivno
                            _objekt = OtvorPlosnaMasaCollection.Instance.Find(2);
                            break;
                        case 3: //trostruko
                        case 5: //trostruko staklo - zastakljen balkon / zimski vrt
                            _objekt = OtvorPlosnaMasaCollection.Instance.Find(3);
                            break;
                        case 7: //kondenzacija
                            _objekt = OtvorPlosnaMasaCollection.Instance.Find(6);
                            break;
                        default:
                            _objekt = null;
                            break;
                    }
                }
                // These checks follow the window branch. A type id matches at most one branch, so
                // their order does not change the result.
                if (TipOtvora.Id == 2) //vrata
                {
                    _objekt = OtvorPlosnaMasaCollection.Instance.Find(4);
                }
                if (TipOtvora.Id == 3) //roletna kutija
                {
                    _objekt = OtvorPlosnaMasaCollection.Instance.Find(5);
                }
                if (TipOtvora.Id == 5) //staklena pregradna ili zidna stijena/panel
                {
                    _objekt = OtvorPlosnaMasaCollection.Instance.Find(7);
                }

                return _objekt;
            }
        }

        [Browsable(false)]
        public int IdOtvorPlosnaMasa
        {
            get
            {
                // The whole mapping is evaluated on each read. The result is 0 when no row
                // applies.
                if (OtvorPlosnaMasa != null)
                    return OtvorPlosnaMasa.Id;
                return 0;
            }
        }

        [ReadOnly(true)]
        [Description("Približna plošna masa promatranog otvora [kg/m<sup>2</sup>]")]
        [DisplayName("Približna plošna masa")]
        [DefaultValue("0,00")]
        [PropertyOrder(111)]
        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        public string strPlosnaMasa
        {
            get
            {
                // Shows the effective mass from PlosnaMasa, which is the catalog value whenever a
                // row applies.
                return String.Format("{0:0.00}", PlosnaMasa);
            }
            // Writes only the user value. It shows in strPlosnaMasa only when no catalog row
            // applies, because the catalog value takes precedence.
            set
            {
                float val = 0;
                if (Single.TryParse(value, out val))
                {
                    this.KorisnickaPlosnaMasa = val;
                }
            }
        }

        [Browsable(false)]
        [DataBase(false)]
        public float PlosnaMasa
        {
            // A catalog mass always wins. KorisnickaPlosnaMasa is used only when OtvorPlosnaMasa
            // is null, and a result of 0 raises OT-06.
            get
            {
                // OtvorPlosnaMasa is a computed getter, so the type and glazing mapping runs twice
                // on this path.
                if (OtvorPlosnaMasa != null)
                    return OtvorPlosnaMasa.PlosnaMasa;
                return KorisnickaPlosnaMasa;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float KorisnickaPlosnaMasa
        {
            get
            {
                return _korisnickaPlosnaMasa;
            }
            set
            {
                if (_korisnickaPlosnaMasa != value)
                {
                    _korisnickaPlosnaMasa = value;
                    // A new user mass matters only for heat gains and for OT-06, which
                    // OnErrorsListChange re-checks.
                    OnToplinskiDobitakChange();
                    OnPropertyValueChanged();
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickaPlosnaMasa"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float BrS
        {
            get
            {
                return _brS;
            }
            // Counts are floats, so fractional counts are accepted. Every count change notifies
            // all loss and gain calculations and re-runs validation through BrojOtvoraChanged.
            set
            {
                // Equal values are ignored, so committing the same count again writes nothing and
                // raises nothing.
                if (_brS != value)
                {
                    _brS = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrS"));
                }
            }
        }
        [DisplayName("Sjever")]
        [Description("Broj otvora istog tipa na sjeveru.")]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [PropertyOrder(402)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strBrS
        {
            get
            {
                return String.Format("{0:0.00}", BrS);
            }
            // Negative or unparsable counts are ignored, and the previous count stays. The same
            // rule holds for every compass direction below.
            set
            {
                float broj = 0;
                // Zero passes the broj >= 0 test, so entering "0" clears this direction.
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrS = broj;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float BrJ
        {
            get
            {
                return _brJ;
            }
            set
            {
                // Each direction setter writes its own column, named after the property, so the
                // eight counts are eight separate columns in the row.
                if (_brJ != value)
                {
                    _brJ = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrJ"));
                }
            }
        }
        [DisplayName("Jug")]
        [Description("Broj otvora istog tipa na jugu.")]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [PropertyOrder(403)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strBrJ
        {
            get
            {
                return String.Format("{0:0.00}", BrJ);
            }
            set
            {
                float broj = 0;
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrJ = broj;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float BrZ
        {
            get
            {
                return _brZ;
            }
            set
            {
                if (_brZ != value)
                {
                    _brZ = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrZ"));
                }
            }
        }
        [ReadOnly(false)]
        [PropertyOrder(401)]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [Description("Broj otvora istog tipa na zapadu.")]
        [Browsable(true)]
        [DisplayName("Zapad")]
        public string strBrZ
        {
            get
            {
                return String.Format("{0:0.00}", BrZ);
            }
            set
            {
                float broj = 0;
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrZ = broj;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float BrI
        {
            get
            {
                return _brI;
            }
            set
            {
                if (_brI != value)
                {
                    _brI = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrI"));
                }
            }
        }
        /// <summary>
        /// The grid orders the directions as E, W, N, S, NE, NW, SE, SW (orders 400 to 407). This
        /// matches orientation ids 1 to 8 in GetBrojOtvoraByOrijentacija.
        /// </summary>
        [PropertyOrder(400)]
        [Description("Broj otvora istog tipa na istoku.")]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [DisplayName("Istok")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strBrI
        {
            get
            {
                return String.Format("{0:0.00}", BrI);
            }
            set
            {
                float broj = 0;
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrI = broj;
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float BrSZ
        {
            get
            {
                return _brSZ;
            }
            set
            {
                if (_brSZ != value)
                {
                    _brSZ = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrSZ"));
                }
            }
        }
        [PropertyOrder(405)]
        [DisplayName("Sjevero-zapad")]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [Description("Broj otvora istog tipa na sjevero-zapadu.")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strBrSZ
        {
            get
            {
                return String.Format("{0:0.00}", BrSZ);
            }
            set
            {
                float broj = 0;
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrSZ = broj;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float BrSI
        {
            get
            {
                return _brSI;
            }
            set
            {
                if (_brSI != value)
                {
                    _brSI = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrSI"));
                }
            }
        }
        [ReadOnly(false)]
        [PropertyOrder(404)]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [Description("Broj otvora istog tipa na sjevero-istoku.")]
        [Browsable(true)]
        [DisplayName("Sjevero-istok")]
        public string strBrSI
        {
            get
            {
                return String.Format("{0:0.00}", BrSI);
            }
            set
            {
                float broj = 0;
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrSI = broj;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float BrJZ
        {
            get
            {
                return _brJZ;
            }
            set
            {
                if (_brJZ != value)
                {
                    _brJZ = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrJZ"));
                }
            }
        }
        [PropertyOrder(407)]
        [DisplayName("Jugo-zapad")]
        [Description("Broj otvora istog tipa na jugo-zapadu.")]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strBrJZ
        {
            get
            {
                return String.Format("{0:0.00}", BrJZ);
            }
            set
            {
                float broj = 0;
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrJZ = broj;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float BrJI
        {
            get
            {
                return _brJI;
            }
            set
            {
                if (_brJI != value)
                {
                    _brJI = value;
                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnZastitaOdSuncevogChange();
                    OnPlostinaOtvoraProceljaChanged();
                    OnBrojOtvoraChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrJI"));
                }
            }
        }
        [Browsable(true)]
        [Description("Broj otvora istog tipa na jugo-istoku.")]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [PropertyOrder(406)]
        [DisplayName("Jugo-istok")]
        [ReadOnly(false)]
        public string strBrJI
        {
            get
            {
                return String.Format("{0:0.00}", BrJI);
            }
            set
            {
                float broj = 0;
                if (Single.TryParse(value, out broj) && broj >= 0)
                {
                    BrJI = broj;
                }
            }
        }

        /// <summary>
        /// Sum of the eight direction counts. A total of 0 activates OT-04.
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]
        public float ZbrojOtvora
        {
            get
            {
                // SetupFields sets no counts, so a new opening starts with a total of 0 and OT-04
                // stays active until a count is entered.
                return UkupanBrojOtvora();
            }
        }

        [DisplayName("Ukupno otvora")]
        [Description("Ukupno otvora istog tipa.")]
        [Category(catBrojOtvora)]
        [DefaultValue("1,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(416)]
        public string strZbrojOtvora
        {
            get
            {
                return String.Format("{0:0.00}", ZbrojOtvora);
            }
        }

        /// <summary>
        /// Bridges the stored 0/1 column to a bool. Any non-zero stored value reads as true.
        /// </summary>
        [Browsable(false)]
        public bool ChkOplosjeBool
        {
            get
            {
                if (ChkOplosje == 0)
                    return false;
                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (ChkOplosje != val)
                {
                    ChkOplosje = val;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ChkOplosje
        {
            get
            {
                return _chkOplosje;
            }
            set
            {
                // Only PropertyValueChanged and ChkOplosjeChanged are raised. No loss, gain or
                // validation event follows a change of this flag.
                if (_chkOplosje != value)
                {
                    _chkOplosje = value;

                    OnPropertyValueChanged();
                    OnChkOplosjeChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ChkOplosje"));
                }
            }
        }

        [Category(catPovrsina)]
        [DefaultValue("Da")]
        [PropertyOrder(200)]
        [TypeConverter(typeof(cmbBool))]
        [Description("Pokazuje da li je otvor dio oplošja grijanog dijela zgrade.")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Dio oplošja")]
        public string StrChkOplosje
        {
            get
            {
                if (ChkOplosjeBool)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                // The comparison is exact and case-sensitive, so any text other than "Da",
                // including "da", counts as "Ne".
                if (value == "Da")
                    val = true;
                else
                    val = false;
                ChkOplosjeBool = val;
            }
        }

        /// <summary>
        /// When 1, the glazed share is entered as a percentage against Aw. When 0, Ag and Af are
        /// entered and Aw is derived from them.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int CheckedUdioOstakljenja
        {
            get
            {
                return _chkUdioOstakljenja;
            }
            set
            {
                if (_chkUdioOstakljenja != value)
                {
                    _chkUdioOstakljenja = value;
                    // Switching the mode refreshes read-only state and visibility, swapping the
                    // share and Aw inputs for the Ag and Af inputs.
                    RefreshPropertiesReadOnlyAttribute();

                    OnPropertyValueChanged();
                    // Only the mode is stored. The areas are not recomputed when it switches, so
                    // the values entered in the other mode remain as they were.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CheckedUdioOstakljenja"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkUdioOstakljenjaBool
        {
            get
            {
                if (CheckedUdioOstakljenja == 0)
                    return false;
                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (CheckedUdioOstakljenja != val)
                {
                    CheckedUdioOstakljenja = val;                    
                }
            }
        }

        [DisplayName("Udio ostakljenog dijela otvora")]
        [PropertyOrder(200)]
        [DefaultValue("Da")]
        [Category(catPovrsina)]
        [TypeConverter(typeof(cmbBool))]
        [Description("Definira da li se ostakljeni dio unosi u postotcima.")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strChkUdioOstakljenja
        {
            // Reading this property also refreshes which area fields are read-only. The grid's
            // repeated reads keep those flags current.
            get
            {
                if (ChkUdioOstakljenjaBool == true)
                {
                    UdioOstakljenjaReadOnlyAttributeChanges();
                    return "Da";
                }
                UdioOstakljenjaReadOnlyAttributeChanges();
                return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;
                ChkUdioOstakljenjaBool = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float PlostinaG
        {
            get
            {
                return _plostinaG;
            }
            set
            {
                if (_plostinaG != value)
                {
                    _plostinaG = value;

                    // Ag affects heat gains and solar protection only. Transmission loss uses Aw,
                    // which the str setter below rebuilds.
                    OnToplinskiDobitakChange();
                    OnZastitaOdSuncevogChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PlostinaG"));
                }
            }
        }
        [DefaultValue("0,00")]
        [PropertyOrder(202)]
        [Category(catPovrsina)]
        [ReadOnly(false)]
        [DisplayName("Ag")]
        [Description("Ploština staklenog dijela otvora [m² ].")]
        [Hidable(true)]
        [Browsable(true)]
        public string strPlostinaG
        {
            get
            {
                return String.Format("{0:0.00}", PlostinaG);
            }
            // Negative values are rejected. Aw and the share are then rebuilt. Example: Ag 1.2 and
            // Af 0.3 give Aw 1.5 and a share of 80 %. With Aw 0 the share is left unchanged, which
            // avoids a division by zero.
            set
            {
                float val = 0;
                if (Single.TryParse(value, out val) && val >= 0)
                {
                    PlostinaG = val;

                    // PlostinaW is reassigned through its setter, which raises its own event chain
                    // and UPDATE. If Ag + Af equals the old Aw, nothing more happens.
                    PlostinaW = PlostinaG + PlostinaF;
                    if (PlostinaW > 0)
                        UdioOstakljenja = (PlostinaG / PlostinaW) * 100;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float PlostinaF
        {
            get
            {
                return _plostinaF;
            }
            set
            {
                if (_plostinaF != value)
                {
                    _plostinaF = value;

                    // Af alone notifies only heat-gain listeners. Its effect on transmission loss
                    // comes through the rebuilt Aw.
                    OnToplinskiDobitakChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PlostinaF"));
                }
            }
        }
        [DisplayName("Af")]
        [Description("Ploština okvira otvora [m²].")]
        [Category(catPovrsina)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrder(204)]
        public string strPlostinaF
        {
            get
            {
                return String.Format("{0:0.00}", PlostinaF);
            }
            // Same rebuild as for Ag. Example: Af 0.5 with Ag 1.5 gives Aw 2.0 and a share of 75
            // %.
            set
            {
                float val = 0;
                if (Single.TryParse(value, out val) && val >= 0)
                {
                    PlostinaF = val;
                    PlostinaW = PlostinaF + PlostinaG;
                    if (PlostinaW > 0)
                        UdioOstakljenja = (PlostinaG / PlostinaW) * 100;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float PlostinaW
        {
            get
            {
                return _plostinaW;
            }
            // Aw drives transmission loss, gains and validation. Setting it through the property
            // raises all of those events before the database write.
            set
            {
                if (_plostinaW != value)
                {
                    _plostinaW = value;

                    OnPropertyValueChanged();

                    OnOtvorPropertiesChanged();
                    OnTransmisijskiGubitakChange();
                    OnToplinskiDobitakChange();
                    OnZastitaOdSuncevogChange();
                    OnDobitakPrekoStaklenikaChange();
                    OnPlostinaOtvoraProceljaChanged();
                    // PlostinaWChanged is raised only from here, after the broader calculation
                    // events.
                    OnPlostinaWChanged();
                    OnProracunChange();
                    // Re-runs validation, so OT-02 follows the new Aw.
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PlostinaW"));
                }
            }
        }
        [DisplayName("Aw")]
        [Description("Ploština cijelog otvora [m²].")]
        [Category(catPovrsina)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        [PropertyOrder(206)]
        [Hidable(true)]
        [Browsable(true)]
        public string strPlostinaW
        {
            get
            {
                return String.Format("{0:0.00}", PlostinaW);
            }
            // Aw is split using the current share. Example: Aw 2.0 at 80 % gives Ag 1.6 and Af
            // 0.4.
            set
            {
                float val = 0;
                if (Single.TryParse(value, out val) && val >= 0)
                {
                    // PlostinaW must be set first, because Ag and Af are derived from the new
                    // value.
                    PlostinaW = val;

                    // Uses the stored share. With a share of 0 all of Aw becomes frame: for
                    // example, Aw 2.0 gives Ag 0 and Af 2.0.
                    PlostinaG = PlostinaW * UdioOstakljenja / 100;
                    PlostinaF = PlostinaW - PlostinaG;
                }
            }
        }

        /// <summary>
        /// Total area over all directions. Example: 3 openings of 1.5 m² give 4.5 m².
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]
        public float UkupnaPlostinaW
        {
            get
            {
                return IzracunajUkupnuPlostinuW();
            }
        }

        [Category(catPovrsina)]
        [PropertyOrder(206)]
        [DisplayName("∑(Aw)")]
        [ReadOnly(false)]
        [Description("Ukupna ploština otvora na svim stranama svijeta [m²].")]
        [Browsable(true)]
        [DefaultValue("0,00")]
        public string strUkupnaPlostinaW
        {
            get
            {
                return String.Format("{0:0.00}", UkupnaPlostinaW);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float UdioOstakljenja
        {
            get
            {
                return _udioOstakljenja;
            }
            set
            {
                if (_udioOstakljenja != value)
                {
                    // The share alone does not move Ag or Af. strUdioOstakljenja performs that
                    // re-split after calling this setter.
                    _udioOstakljenja = value;

                    OnDobitakPrekoStaklenikaChange();
                    OnToplinskiDobitakChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UdioOstakljenja"));
                }
            }
        }

        [DisplayName("Udio ostakljenja")]
        [Description("Udio staklenog dijela otvora [%].")]
        [Category(catPovrsina)]
        [ReadOnly(false)]
        [DefaultValue("80,00")]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrder(208)]
        public string strUdioOstakljenja
        {
            get
            {
                return String.Format("{0:0.00}", UdioOstakljenja);
            }
            // Only shares from 0 to 100 are accepted. Ag and Af are then re-split from the current
            // Aw, for example 60 % of 2.0 gives Ag 1.2 and Af 0.8.
            set
            {
                float val = 0;
                // Example: "120" fails the range test and leaves share and areas unchanged. "100"
                // is accepted and makes Af 0.
                if (Single.TryParse(value, out val) && val >= 0 && val <= 100)
                {
                    UdioOstakljenja = val;

                    PlostinaG = (PlostinaW * UdioOstakljenja / 100);
                    PlostinaF = PlostinaW - PlostinaG;
                }
            }
        }

        /// <summary>
        /// Same product as UkupnaPlostinaW: Aw times the total count. It is not persisted.
        /// </summary>
        [Browsable(false)]
        public float PlostinaSum
        {
            get
            {
                return PlostinaW * ZbrojOtvora;
            }
        }

        [Browsable(false)]
        public string strPlostinaSum
        {
            get
            {
                return String.Format("{0:0.00}", PlostinaSum);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CheckedDioProcelja
        {
            get
            {
                return _checkedDioProcelja;
            }
            // Facade membership changes transmission loss, solar gains and diffusion. The
            // solar-gain read-only flag is refreshed before the gain event so that listeners see
            // the new editability.
            set
            {
                if (_checkedDioProcelja != value)
                {
                    _checkedDioProcelja = value;

                    OnTransmisijskiGubitakChange();
                    RefreshSolarniDobiciReadOnlyAttributes();
                    OnToplinskiDobitakChange();
                    OnPlostinaOtvoraProceljaChanged();               
                    OnOtvorDifuzijaChanged();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CheckedDioProcelja"));
                }
            }
        }
        [Browsable(false)]

        public bool CheckedDioProceljaBool
        {
            get
            {
                if (CheckedDioProcelja == 0)
                    return false;
                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (CheckedDioProcelja != val)
                {
                    CheckedDioProcelja = val;
                }
            }
        }

        [Description("Definira da li je otvor dio pročelja.")]
        [DisplayName("Dio pročelja")]
        [DefaultValue("Da")]
        [Category(catProcelje)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrder(300)]
        public string strChkDioProcelja
        {
            // This getter has a side effect. When the opening is not part of the facade, reading
            // it clears the unheated-facade flag, which writes to the database if that flag was
            // set.
            get
            {
                if (CheckedDioProceljaBool == true)
                {
                    DioProceljaReadOnlyAttributeChanges();
                    return "Da";
                }
                DioProceljaReadOnlyAttributeChanges();
                ChkDioProceljaNegrijaniBool = false;
                return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;
                // Any text other than "Da" clears the facade flag. The next read of this property
                // then also clears the unheated-facade flag.
                CheckedDioProceljaBool = val;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CheckedDioProceljaNegrijani
        {
            get
            {
                return _chkDioProceljaNegrijani;
            }
            set
            {
                if (_chkDioProceljaNegrijani != value)
                {
                    _chkDioProceljaNegrijani = value;

                    // The unheated-facade flag notifies only transmission-loss listeners.
                    OnTransmisijskiGubitakChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CheckedDioProceljaNegrijani"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkDioProceljaNegrijaniBool
        {
            get
            {
                if (CheckedDioProceljaNegrijani == 0)
                    return false;
                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (CheckedDioProceljaNegrijani != val)
                {
                    CheckedDioProceljaNegrijani = val;                    
                }
            }
        }

        [TypeConverter(typeof(cmbBool))]
        [Description("Definira da li je otvor dio pročelja koji se ne grije.")]
        [DefaultValue("Ne")]
        [Category(catProcelje)]
        [PropertyOrder(302)]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Dio negrijanog pročelja")]
        public string strChkDioProceljaNegrijani
        {
            get
            {                
                if (ChkDioProceljaNegrijaniBool == true)
                {
                    return "Da";
                }
                return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;
                // Same exact "Da" test as the other yes/no fields in this class.
                ChkDioProceljaNegrijaniBool = val;
            }
        }

        [Browsable(false)]
        public GradjevniDio GradjevniDio
        {
            get
            {
                return _gradjevniDIo;
            }
            // The old part is captured before the field changes, so GradjevniDioChanged can tell
            // listeners which part lost the opening.
            set
            {
                if (_gradjevniDIo != value)
                {
                    GradjevniDio stariGradjevniDio = _gradjevniDIo;
                    _gradjevniDIo = value;

                    // Linking a part makes VlaznostReadOnlyAttributeChanges reset the humidity
                    // method to 1, and HandlePropertiesVisibility hides the humidity inputs.
                    // Unlinking shows them again.
                    RefreshPropertiesReadOnlyAttribute();

                    OnPropertyValueChanged();
                    OnDobitakPrekoStaklenikaChange();
                    // Listeners receive both the old and the new part through
                    // GradjevniDioChangedEventArgs.
                    OnGradjevniDioChanged(stariGradjevniDio, value);
                    OnErrorsListChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGradjevniDio"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdGradjevniDio
        {
            get
            {
                if (GradjevniDio != null)
                    return GradjevniDio.Id;
                return 0;
            }
            set
            {
                // Used when loading a row and for the "no part" combo entry. The GradjevniDio
                // setter then persists the id and raises its events.
                GradjevniDio = GradjevniDioCollection.Instance.Find(value);
            }
        }

        [Browsable(true)]
        [PropertyOrder(500)]
        [DisplayName("Građevni dio")]
        [DefaultValue("Otvor se ne nalazi na građevnom dijelu")]
        [TypeConverter(typeof(cmbGradjevniDijelovi))]
        [ReadOnly(false)]
        [Category(catVlaznost)]
        [Description("Građevni dio na kojemu se otvor nalazi")]
        public string strGradjevniDio
        {
            get
            {
                if (GradjevniDio != null)
                    return GradjevniDio.Naziv;
                return "Otvor se ne nalazi na građevnom dijelu";
            }
            // Entries from cmbGradjevniDijelovi carry the building part's Id before the colon, not
            // a row position. The "not on a building part" entry has no colon and clears the link.
            set
            {
                //first we check if it was changed to nothing
                if (value.IndexOf(":") == -1)
                {
                    IdGradjevniDio = 0;
                    return;
                }
                // The number before the colon is the part's Id, not a position. For example, "12 :
                // …" links the part with Id 12 wherever it sits in the collection.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GradjevniDio = GradjevniDioCollection.Instance.GetGradjevniDioByID(id);
            }
        }

        [Browsable(false)]
        public Zona Zona
        {
            get
            {
                return _zona;
            }
            // Raises the global opening-collection event even while GlobalEventsFlag is off, so
            // zone lists update during copying and loading.
            set
            {
                if (_zona != value)
                {
                    _zona = value;
                    SharedEvents.OnOtvorCollectionChanged(true);                    
                    // A zone change does not re-run validation. The error entries get the new zone
                    // name on the next CheckObjectValidity.
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdZone
        {
            get
            {
                if (Zona != null)
                    return Zona.Id;
                return 0;
            }
            set
            {
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        [Category(catVlaznost)]
        [Description("Zona kojoj pripada građevni dio.")]
        [DefaultValue("Zona 1")]
        [TypeConverter(typeof(cmbZone))]
        [PropertyOrder(502)]
        [Browsable(false)]
        [ReadOnly(false)]
        [DisplayName("Zona")]
        public string strZona
        {
            get
            {
                if (Zona != null)
                    return Zona.NazivZone;
                return "";
            }
            // A value without a colon is only parsed and has no effect; a non-numeric value
            // throws. A value with a colon is a 1-based position into ZonaCollection.
            set
            {
                if (value.IndexOf(":") == -1)
                {
                    int.Parse(value); //default value
                }
                else
                {
                    int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                    // Example: "2 : …" selects ZonaCollection index 1. The position indexes the
                    // zones directly and is not mapped to an id as in the catalog combos.
                    Zona = ZonaCollection.Instance[id];
                }
            }
        }

        [Browsable(false)]
        public TipPovrsinskeVlaznosti TipPovrsinskeVlaznosti
        {
            get
            {
                return _tipPovrsinskeVlaznosti;
            }
            set
            {
                if (_tipPovrsinskeVlaznosti != value)
                {
                    _tipPovrsinskeVlaznosti = value;
                    // Both the humidity type and the humidity method raise
                    // NacinPovrsinskeVlaznostiChanged, so its listeners handle the two together.
                    OnNacinPovrsinskeVlaznostiChanged();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviPovrsinskeVlaznosti"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdTipoviPovrsinskeVlaznosti
        {
            get
            {
                if (TipPovrsinskeVlaznosti != null)
                    return TipPovrsinskeVlaznosti.Id;
                return 0;
            }
            // An id of 0 from an older or empty row maps to catalog entry 1, so a humidity type is
            // always set.
            set
            {
                if (value == 0)
                {
                    TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(1);
                    return;
                }
                TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public NacinPovrsinskeVlaznosti NacinPovrsinskeVlaznosti
        {
            get
            {
                return _nacinPovrsinskeVlaznosti;
            }
            set
            {
                if (_nacinPovrsinskeVlaznosti != value)
                {
                    _nacinPovrsinskeVlaznosti = value;
                    // The editability of N, G and the type follows the method id, so it is
                    // recomputed before listeners are told.
                    NacinPovrsinskeVlaznostiReadOnlyAttributeChanges();
                    OnNacinPovrsinskeVlaznostiChanged();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniPovrsinskeVlaznosti"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdNaciniPovrsinskeVlaznosti
        {
            get
            {
                if (NacinPovrsinskeVlaznosti != null)
                    return NacinPovrsinskeVlaznosti.Id;
                return 0;
            }
            // An id of 0 maps to entry 1 for the same reason as the humidity type.
            set
            {
                if (value == 0)
                {
                    NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(1);
                    return;
                }
                NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(value);
            }
        }

        [Category(catVlaznost)]
        [Description("Način proračuna površinske vlažnosti.")]
        [DisplayName("Način proračuna")]
        [TypeConverter(typeof(cmbNaciniPovrsinskeVlaznosti))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [DefaultValue("Primjena razreda vlažnosti u prostoriji - neklimatizirana zgrada")]
        [PropertyOrder(504)]
        public string strNacinPovrsinskeVlaznosti
        {
            get
            {
                if (NacinPovrsinskeVlaznosti != null)
                    return NacinPovrsinskeVlaznosti.Nacin;
                return "";
            }
            set
            {
                int id;
                if (value.IndexOf(":") == -1)
                {
                    // A plain number is the method id; other text without a colon throws.
                    id = int.Parse(value);
                }
                else
                {
                    id = Convert.ToInt32(NaciniPovrsinskeVlaznosti.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }
                NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(id);
            }
        }

        [Hidable(true)]
        [Description("Tip površinske vlažnosti.")]
        [Category(catVlaznost)]
        [TypeConverter(typeof(cmbTipoviPovrsinskeVlaznosti))]
        [PropertyOrder(506)]
        [Browsable(true)]
        [DisplayName("Tip vlažnosti")]
        [ReadOnly(false)]
        [DefaultValue("Skladišta")]
        public string strTipPovrsinskeVlaznosti
        {
            get
            {
                if (TipPovrsinskeVlaznosti != null)
                    return TipPovrsinskeVlaznosti.Tip;
                return "";
            }
            set
            {
                int id;
                if (value.IndexOf(":") == -1)
                {
                    id = int.Parse(value);
                }
                else
                {
                    id = Convert.ToInt32(TipoviPovrsinskeVlaznosti.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }
                TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float TxtN
        {
            get
            {
                return _n;
            }
            set
            {
                if (_n != value)
                {
                    _n = value;
                    OnPropertyValueChanged();
                    // N notifies only the diffusion listeners.
                    OnOtvorDifuzijaChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TxtN"));
                }
            }
        }

        [PropertyOrder(508)]
        [DefaultValue("0,50")]
        [Category(catVlaznost)]
        [Description("Broj izmjena zraka")]
        [Browsable(true)]
        [Hidable(true)]
        [ReadOnly(true)]
        [DisplayName("N")]
        public string StrN
        {
            get
            {
                // Formats the field directly, because TxtN holds no derived value.
                return String.Format("{0:0.00}", _n);
            }
            // An unparsable value sets N to 0, because TryParse writes 0 to val.
            set
            {
                float val;
                Single.TryParse(value, out val);
                TxtN = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float TxtG
        {
            get
            {
                return _g;
            }
            set
            {
                if (_g != value)
                {
                    _g = value;
                    OnPropertyValueChanged();
                    // G notifies only the diffusion listeners, like N.
                    OnOtvorDifuzijaChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TxtG"));
                }
            }
        }

        [ReadOnly(true)]
        [DefaultValue("0,40")]
        [Category(catVlaznost)]
        [Description("Dovod vlage [kg/h].")]
        [Browsable(true)]
        [Hidable(true)]
        [DisplayName("G")]
        [PropertyOrder(510)]
        public string StrG
        {
            get
            {
                return String.Format("{0:0.00}", _g);
            }
            // An unparsable value sets G to 0, for the same reason as N.
            set
            {
                float val;
                Single.TryParse(value, out val);
                TxtG = val;
            }
        }

        /// <summary>
        /// Compared against ProracunOtvori.DaNe.Da. When set, Uw, Ug, Uf and the Ug1…Uw2 values are
        /// taken from LogProracun instead of the stored fields.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Proracun
        {
            get
            {
                return _proracun;
            }
            set
            {
                if (_proracun != value)
                {
                    _proracun = value;
                    // A detailed calculation locks the type and Uw in the grid. LogProracun is
                    // built on its next read once this value is Da.
                    ZaProracunReadOnlyAttributeChanges();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Proracun"));
                }
            }
        }

        [DisplayName("Ug1")]
        [Category(catIzracunProracuna)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrder(400)]
        [Description("Koeficijent prolaska topline kroz prvu staklenu površinu.")]
        public string strUg1
        {
            get
            {
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    return LogProracun.strUg1;
                }
                // Without a detailed calculation a fixed "0,00" is shown, whatever the culture's
                // decimal separator.
                return "0,00";
            }
        }

        [DisplayName("Ug2")]
        [Description("Koeficijent prolaska topline kroz drugu staklenu površinu.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(catIzracunProracuna)]
        [PropertyOrder(402)]
        public string strUg2
        {
            get
            {
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    return LogProracun.strUg2;
                }
                return "0,00";
            }
        }

        [PropertyOrder(408)]
        [Category(catIzracunProracuna)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [DisplayName("Uw1")]
        [Description("Koeficijent prolaska topline kroz prvu staklenu površinu.")]
        public string strUw1
        {
            get
            {
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    return LogProracun.strUw1;
                }
                return "0,00";
            }
        }

        [Description("Koeficijent prolaska topline kroz drugu staklenu površinu.")]
        [PropertyOrder(408)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Uw2")]
        [Category(catIzracunProracuna)]
        public string strUw2
        {
            get
            {
                if (Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    return LogProracun.strUw2;
                }
                return "0,00";
            }
        }

        #region Proracun properties

        [DataBase(true)]
        [Browsable(false)]
        public int IdPredlozakOkvira
        {
            // A missing template is resolved and persisted on first read, so the column never
            // stays empty once the opening has been read.
            get
            {
                // SetupFields already sets the first template, so this lookup runs only when that
                // entry was null.
                CheckNullValuePredlozakOkvira();

                return _predlozakOkvira.Id;
            }
            set
            {
                // Reads _predlozakOkvira directly, so it must already be non-null. SetupFields
                // guarantees this for every constructor path.
                if (_predlozakOkvira.Id != value)
                {
                    // The as cast turns a result of another type into null, which the
                    // PredlozakOkvira setter ignores, keeping the old template.
                    PredlozakOkvira = PredlozakOkviraCollection.Instance.Find(value) as PredlozakOkvira;
                }
            }
        }

        [Browsable(false)]
        public PredlozakOkvira PredlozakOkvira
        {
            get
            {
                return _predlozakOkvira;
            }
            set
            {
                // Null is ignored, so a failed Find keeps the previous template.
                if (_predlozakOkvira != value && value != null)
                {
                    _predlozakOkvira = value;
                    // Only the id column is written. No change event is raised when a template
                    // changes.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPredlozakOkvira"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdPredlozakVrstaOstakljenja
        {
            // A null template is replaced by the first catalog entry and saved before its id is
            // returned.
            get
            {
                CheckNullValuePredlozakOstakljenja();
                return _predlozakVrstaOstakljenja.Id;
            }
            set
            {
                if (_predlozakVrstaOstakljenja.Id != value)
                {
                    PredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.Find(value);
                }
            }
        }

        [Browsable(false)]
        public PredlozakVrstaOstakljenja PredlozakVrstaOstakljenja
        {
            get
            {
                return _predlozakVrstaOstakljenja;
            }
            set
            {
                if (_predlozakVrstaOstakljenja != value && value != null)
                {
                    _predlozakVrstaOstakljenja = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPredlozakVrstaOstakljenja"));
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [DisplayName("Proračun")]
        [Description("Proračun otvora")]
        [Category(catIzracunProracuna)]
        public LogProracun LogProracun
        {
            // Created lazily and only while the detailed calculation is on. For any type other
            // than ProracunOtvor the cast passes null to the constructor. The cached instance is
            // kept after Proracun is switched off.
            get
            {
                if (_logProracun == null && _proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    _logProracun = new LogProracun(this as ProracunOtvor);
                }
                return _logProracun;
            }
            set
            {
                // Assigning null drops the cache, and the getter then builds a new calculation on
                // the next read while Proracun is Da.
                _logProracun = value;
            }
        }
        #endregion

        [Browsable(false)]
        public VrstaNaprave VrstaNaprave
        {
            // Every read raises VrstaNapraveChange, including reads from IdVrsteNaprava during
            // saving.
            get
            {
                OnVrstaNapraveChange();
                return _vrstaNaprave;
            }
            set
            {
                if (_vrstaNaprave != value)
                {
                    _vrstaNaprave = value;

                    // The device type changes read-only and visibility state, so that state is
                    // refreshed before the calculation and gain events.
                    RefreshPropertiesReadOnlyAttribute();                    

                    OnProracunChange();
                    OnToplinskiDobitakChange();
                    OnZastitaOdSuncevogChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteNaprava"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdVrsteNaprava
        {
            get
            {
                // Each read of VrstaNaprave raises VrstaNapraveChange, so this getter raises it
                // twice when a device is set.
                if (VrstaNaprave != null)
                    return VrstaNaprave.Id;
                return 0;
            }
            set
            {
                VrstaNaprave = VrstaNapraveCollection.Instance.Find(value);
            }
        }

        [Category(catZasloni)]
        [DisplayName("Vrsta zaslona")]
        [DefaultValue("Bez naprave za zaštitu od sunčeva zračenja")]
        [TypeConverter(typeof(cmbVrsteNaprava))]
        [ReadOnly(false)]
        [Description("Vrsta zaslona promatranog otvora.")]
        [Hidable(true)]
        [Browsable(true)]
        [PropertyOrder(1000)]
        public string strVrstaNaprave
        {
            get
            {
                if (VrstaNaprave != null)
                    return VrstaNaprave.Vrsta;
                return "";
            }
            set
            {
                int id;
                if (value.IndexOf(":") == -1)
                {
                    // A plain number is the device id; other text without a colon throws.
                    id = int.Parse(value);
                }
                else
                {
                    id = Convert.ToInt32(VrsteNaprava.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }
                VrstaNaprave = VrstaNapraveCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public DeltaR DeltaRprop
        {
            // Reading refreshes the ΔR read-only state. The base hook does nothing; derived types
            // override it.
            get
            {
                DeltaRReadOnlyAttributeChanges();

                return _deltaR;
            }
            set
            {
                if (_deltaR != value)
                {
                    _deltaR = value;
                    // ΔR notifies only the calculation listeners.
                    OnProracunChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdDeltaR"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdDeltaR
        {
            get
            {
                // Reading IdDeltaR runs the DeltaRprop getter twice, and with it the read-only
                // hook.
                if (DeltaRprop != null)
                    return DeltaRprop.Id;
                return 0;
            }
            set
            {
                DeltaRprop = DeltaRCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Bsh
        {
            get
            {
                return _bsh;
            }
            set
            {
                if (_bsh != value)
                {
                    _bsh = value;
                    // Bsh chooses the ΔR band, so the calculation listeners are told.
                    OnProracunChange();

                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Bsh"));
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public float DeltaRKoef
        {
            // ΔR applies only to devices flagged for the extra subdivision; otherwise it is 0. The
            // bands by Bsh are: up to 8 gives Low, above 8 and below 15 gives Avg, and 15 or more
            // gives High. Example: Bsh 10 gives Avg.
            get
            {
                // Reads _vrstaNaprave and DeltaRprop, so both must be non-null.
                if (_vrstaNaprave.DodatnaPodjela != (int)VrstaNaprave.NeDa.Da)
                    return 0;
                // Example: Bsh 8 gives Low because this first test is inclusive; 14.9 gives Avg,
                // and 15 gives High.
                if (Bsh <= 8)
                    return DeltaRprop.Low;
                if (Bsh < 15)
                    return DeltaRprop.Avg;
                // The three tests cover every number, so the final return is reached only for NaN,
                // whose comparisons are all false.
                if (Bsh >= 15)
                    return DeltaRprop.High;
                return 0;
            }
        }

        [PropertyOrder(412)]
        [Description("Koeficijent ΔR.")]
        [Category(catIzracunProracuna)]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [DisplayName("ΔR")]
        public string strDeltaRKoef
        {
            get
            {
                return String.Format("{0:0.00}", DeltaRKoef);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int KutObzora
        {
            get
            {
                return _kutObzora;
            }
            set
            {
                if (_kutObzora != value)
                {
                    _kutObzora = value;
                    // The horizon angle notifies only the heat-gain listeners.
                    OnPropertyValueChanged();
                    OnToplinskiDobitakChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KutObzora"));
                }
            }
        }

        [DisplayName("Kut obzora")]
        [Description("Kut obzora ostalih objekata.")]
        [Category(catToplinski)]
        [DefaultValue("0")]
        [TypeConverter(typeof(cmbKutoviObzora))]
        [ReadOnly(false)]
        [PropertyOrder(900)]
        [Tag("Kut obzora")]
        [Browsable(true)]
        public string strKutObzora
        {
            get
            {
                return KutObzora.ToString();
            }
            // An unparsable angle sets the angle to 0. Values outside the combo list are allowed,
            // because the converter is non-exclusive, and are clamped when the shading factor is
            // computed.
            set
            {
                int val = 0;
                Int32.TryParse(value, out val);
                KutObzora = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KutNadstresnice
        {
            get
            {
                return _kutNadstresnice;
            }
            set
            {
                if (_kutNadstresnice != value)
                {
                    _kutNadstresnice = value;
                    OnPropertyValueChanged();
                    OnToplinskiDobitakChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KutNadstresnice"));
                }
            }
        }

        [DisplayName("Kut nadstrešnice")]
        [PropertyOrder(902)]
        [Category(catToplinski)]
        [DefaultValue("0")]
        [TypeConverter(typeof(cmbKutoviNadstresnice))]
        [ReadOnly(false)]
        [Description("Kut zasjenjenja nadstrešnice.")]
        [Tag("Kut nadstrešnice")]
        [Browsable(true)]
        public string strKutNadstresnice
        {
            get
            {
                return KutNadstresnice.ToString();
            }
            set
            {
                int val = 0;
                Int32.TryParse(value, out val);
                // Same parse as the horizon angle: unparsable text stores 0. Values above 60 are
                // kept and clamped only in Izracunaj_F_ov.
                KutNadstresnice = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KutOtklona
        {
            get
            {
                return _kutOtklona;
            }
            set
            {
                if (_kutOtklona != value)
                {
                    _kutOtklona = value;
                    OnPropertyValueChanged();
                    OnToplinskiDobitakChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KutOtklona"));
                }
            }
        }

        [Description("Kut zasjenjenja bočnog stakla.")]
        [DisplayName("Kut otklona b.z.")]
        [Category(catToplinski)]
        [DefaultValue("0")]
        [PropertyOrder(904)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Tag("Kut otklona b.z.")]
        [TypeConverter(typeof(cmbKutoviOtklona))]
        public string strKutOtklona
        {
            get
            {
                return KutOtklona.ToString();
            }
            set
            {
                int val = 0;
                Int32.TryParse(value, out val);
                // Unparsable text stores 0. Out-of-range angles are kept and clamped only in
                // Izracunaj_F_fin.
                KutOtklona = val;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CheckedOznacen
        {
            get
            {
                return _chkOznacen;
            }
            set
            {
                if (_chkOznacen != value)
                {
                    _chkOznacen = value;
                    OnToplinskiDobitakChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CheckedOznacen"));
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        public bool CheckedOznacenBool
        {
            get
            {
                if (CheckedOznacen == 0)
                    return false;
                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (CheckedOznacen != val)
                {
                    CheckedOznacen = val;                    
                }
            }
        }

        [TypeConverter(typeof(cmbBool))]
        [Description("Ostakljeni otvor ulazi u proračun dobitaka od Sunčeva zračenja.")]
        [DefaultValue("Ne")]
        [Category(catToplinski)]
        [DisplayName("Solarni dobici")]
        [Browsable(true)]
        [ReadOnly(false)]
        [PropertyOrder(906)]
        public string strChkOznacen
        {
            // The displayed text is inverted against the stored flag. CheckedOznacen 0 shows "Da"
            // and 1 shows "Ne". The setter keeps the same inversion.
            get
            {
                // Reading this text refreshes the strChkOznacen read-only flag, so the grid's own
                // reads keep it in step with the type and the facade flag.
                RefreshSolarniDobiciReadOnlyAttributes();
                if (CheckedOznacenBool == false)
                    return "Da";
                else
                    return "Ne";
            }
            // "Da" stores 0 and anything else stores 1, matching the inverted getter.
            set
            {
                bool val;
                if (value == "Da")
                    val = false;
                else
                    val = true;
                CheckedOznacenBool = val;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// All codes are registered once, inactive. CheckObjectValidity only toggles Active, so
        /// each code passed to GetError must be registered here. Zona must be non-null here.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
            // Each entry starts with the current name and zone name; CheckObjectValidity re-stamps
            // both later.
            ErrorList.AddError("OT-01", "Otvor nema definiran naziv!", NazivOtvora, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("OT-02", "Otvor nema definiranu ploštinu (Aw)!", NazivOtvora, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("OT-03", "Otvor nema definiran koeficijent prolaska topline (Uw)!", NazivOtvora, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("OT-04", "Nije definiran broj otvora!", NazivOtvora, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("OT-05", "Koeficijent toplinske provodljivosti U je veći od dopuštenog!", NazivOtvora, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("OT-06", "Potrebno je unijeti plošnu masu otvora!", NazivOtvora, this, CustomErrorType.Error, Zona.NazivZone);
            ErrorList.AddError("OT-07", "Koeficijent toplinske provodljivosti Ug je veći od dopuštenog!", NazivOtvora, this, CustomErrorType.Error, Zona.NazivZone);                        
        }

        /// <summary>
        /// A limit of 0 from IzracunajMaxUw or IzracunajMaxUg switches the OT-05 and OT-07 checks
        /// off. Source name and zone are re-stamped on every entry because both can change after
        /// registration.
        /// </summary>
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();

            ErrorList.GetError("OT-01").Active = (NazivOtvora == "");
            ErrorList.GetError("OT-02").Active = (PlostinaW == 0);
            // Uw is the effective value, so with the detailed calculation on, OT-03 tests the
            // calculated coefficient.
            ErrorList.GetError("OT-03").Active = (Uw == 0);
            ErrorList.GetError("OT-04").Active = (ZbrojOtvora == 0);
            // Example: MaxUw 1.6 and Uw 1.8 activate OT-05, while MaxUw 0 keeps it off whatever Uw
            // is.
            ErrorList.GetError("OT-05").Active = MaxUw > 0 && Uw > MaxUw;
            // PlosnaMasa is 0 when no catalog row applies and no user mass was entered, or when
            // the applying catalog row itself holds 0.
            ErrorList.GetError("OT-06").Active = (PlosnaMasa == 0);
            // Same test as OT-05, comparing the glazing value Ug against MaxUg.
            ErrorList.GetError("OT-07").Active = MaxUg > 0 && Ug > MaxUg;

            // Re-stamping goes over every entry in ErrorList.Lista, including any the base class
            // registered.
            foreach (CustomError ce in ErrorList.Lista)
            {
                ce.ErrorSource = NazivOtvora;
                ce.NazivZone = Zona.NazivZone;
            }
        }

        /// <summary>
        /// Called from the DeltaRprop getter. An override must not read DeltaRprop itself, or it
        /// would call back into this hook.
        /// </summary>
        protected virtual void DeltaRReadOnlyAttributeChanges()
        {
        }

        /// <summary>
        /// Picks the first frame template whose frame type matches this opening's TipOkvira and
        /// persists it. The cast makes this valid only for DeklariraniOtvor instances; on other
        /// types d is null. If nothing matches, the field stays null.
        /// </summary>
        private void CheckNullValuePredlozakOkvira()
        {
            if (this._predlozakOkvira == null)
            {
                DeklariraniOtvor d;
                foreach (PredlozakOkvira p in PredlozakOkviraCollection.Instance)
                {
                    d = this as DeklariraniOtvor;
                    // The first template in collection order whose frame-type id matches wins, and
                    // the search stops there.
                    if (p.idTipOkvira == d.TipOkvira.Id)
                    {
                        _predlozakOkvira = p;
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPredlozakOkvira"));
                        break;
                    }
                }
            }
        }

        private void CheckNullValuePredlozakOstakljenja()
        {
            if (this._predlozakVrstaOstakljenja == null)
            {
                // The collection must hold at least one entry.
                _predlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance[0];
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPredlozakVrstaOstakljenja"));
            }
            return;
        }

        /// <summary>
        /// Every catalog used here must be non-empty, because index 0 is read without a check.
        /// GOkomito is copied from the default glazing so that both start consistent.
        /// </summary>
        protected virtual void SetupFields()
        {
            //postavljanje default vrijednosti

            CorrespondingTable = "Otvori";
            _vrstaNaprave = VrstaNapraveCollection.Instance[0];
            _tipOstakljenja = TipOstakljenjaCollection.Instance[0];
            _gOkomito = _tipOstakljenja.GOkomito;
            _tipOtvora = TipOtvoraCollection.Instance[0];
            _nacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance[0];
            _tipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance[0];
            _predlozakOkvira = PredlozakOkviraCollection.Instance[0];
            // The glazing template uses the collection's GetDefault rather than index 0.
            _predlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.GetDefault();
            _deltaR = DeltaRCollection.Instance[0];

            // These defaults match the DefaultValue captions: slope 90, share 80 in percentage
            // mode, part of envelope and facade, not unheated, N 0.5 and G 0.4.
            _kutNagiba = 90;
            _korisnickaPlosnaMasa = 0f;

            _udioOstakljenja = 80f;
            _chkUdioOstakljenja = 1;
            _chkOplosje = 1;
            _utjecajZaluzina = "";
            _kutObzora = 0;
            _kutOtklona = 0;
            _kutNadstresnice = 0;
            _checkedDioProcelja = 1;
            _chkDioProceljaNegrijani = 0;
            _n = 0.5f;
            _g = 0.4f;

            // Assigning through IdZone runs the Zona setter, which raises the collection event and
            // issues an update before the object has its id.
            if (SharedGlobals.Instance.ActiveZona != null)
            {
                IdZone = (SharedGlobals.Instance.ActiveZona as Zona).Id;
            }
        }
        /// <summary>
        /// Empty in this class. KopirajOtvor calls it on the copy once events are switched back on.
        /// </summary>
        public virtual void RefreshProracun()
        {
        }        

        /// <summary>
        /// Shared by all read-only helpers: nothing changes while GlobalEventsFlag is off, for
        /// example during KopirajOtvor.
        /// </summary>
        private void TipOstakljenjaReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                bool isEditable = false;

                { // class visibility: all classes
                    // Only window types make the glazing, g┴ and ε inputs editable.
                    if (_tipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da) //za prozor
                        isEditable = true;
                }

                { // isReadOnly attribute: all classes
                    // GOkomitoReadOnlyAttributeChanges runs later in
                    // RefreshPropertiesReadOnlyAttribute and rewrites the g┴ and ε flags, so for
                    // those two its rule prevails.
                    EditAttribute<bool>("strTipOstakljenja", "isReadOnly", !isEditable);
                    EditAttribute<bool>("strGOkomito", "isReadOnly", !isEditable);
                    EditAttribute<bool>("StrEpsilon", "isReadOnly", !isEditable);                    
                }
            }
        }

        /// <summary>
        /// For anything that is not a window, or not on the facade, solar gains are forced to
        /// stored 1, which shows as "Ne".
        /// </summary>
        private void CheckedOznacenReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                bool isEditable = false;

                { // class visibility: all classes
                    // Example: a window type on the facade stays editable and keeps its flag. A
                    // non-window type, or a window off the facade, is locked and set to stored 1.
                    if (_tipOtvora.ChkProzor != (int)ProracunOtvori.DaNe.Da || CheckedDioProceljaBool == false)
                    {
                        isEditable = false;
                        CheckedOznacenBool = !isEditable;
                    }
                    else
                    {
                        isEditable = true;
                    }
                }

                { // isReadOnly attribute: all classes
                    // The flag is set on CheckedOznacenBool, which is not browsable. The visible
                    // strChkOznacen gets its flag from RefreshSolarniDobiciReadOnlyAttributes.
                    EditAttribute<bool>("CheckedOznacenBool", "isReadOnly", !(isEditable));
                }
            }
        }

        /// <summary>
        /// Linking a building part resets the humidity method to 1, and the humidity fields are
        /// then governed by that part.
        /// </summary>
        private void VlaznostReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                bool isEditable;
                if (_gradjevniDIo != null)
                {
                    // Goes through the id setter, so method 1 is persisted and the method setter
                    // runs NacinPovrsinskeVlaznostiReadOnlyAttributeChanges.
                    IdNaciniPovrsinskeVlaznosti = 1;
                    isEditable = false;
                }
                else
                {
                    isEditable = true;
                }

                { // isReadOnly attribute: all classes
                    EditAttribute<bool>("strTipPovrsinskeVlaznosti", "isReadOnly", !(isEditable));
                    EditAttribute<bool>("strNacinPovrsinskeVlaznosti", "isReadOnly", !(isEditable));
                }
            }
        }

        private void GOkomitoReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true && _tipOstakljenja != null)
            {
                // Example: a glazing with ChkKorisnickiUnos true makes g┴ and ε editable, while
                // false locks them to the catalog values.
                bool isReadOnly = !_tipOstakljenja.ChkKorisnickiUnos;
                { // isReadOnly attribute: all classes
                    EditAttribute<bool>("strGOkomito", "isReadOnly", isReadOnly);
                    EditAttribute<bool>("StrEpsilon", "isReadOnly", isReadOnly);
                }
            }
        }

        private void UdioOstakljenjaReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                bool isReadOnly;

                // Percentage mode 1 locks Ag and Af and unlocks the share and Aw; mode 0 is the
                // reverse.
                if (_chkUdioOstakljenja == 1)
                {
                    isReadOnly = true;
                }
                else isReadOnly = false;

                { // isReadOnly attribute: all classes
                    EditAttribute<bool>("strPlostinaG", "isReadOnly", (isReadOnly));
                    EditAttribute<bool>("strPlostinaF", "isReadOnly", (isReadOnly));
                    EditAttribute<bool>("strUdioOstakljenja", "isReadOnly", (!isReadOnly));
                    EditAttribute<bool>("strPlostinaW", "isReadOnly", (!isReadOnly));
                }
            }
        }

        private void DioProceljaReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                { // isReadOnly attribute: all classes
                    // Example: a facade opening of a type without ChkPlastStaklenika leaves the
                    // unheated flag editable. A greenhouse-layer type locks both facade flags.
                    EditAttribute<bool>("strChkDioProceljaNegrijani", "isReadOnly", (!CheckedDioProceljaBool || (this.TipOtvora.ChkPlastStaklenika == true)));
                    EditAttribute<bool>("strChkDioProcelja", "isReadOnly", this.TipOtvora.ChkPlastStaklenika == true);
                }
            }
        }

        private void VrstaZaslonaReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                bool isEditable = false;

                { // class visibility: all classes                
                    if (_tipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da) //za prozor
                        isEditable = true;
                }

                { // isReadOnly attribute: all classes
                    EditAttribute<bool>("strVrstaNaprave", "isReadOnly", !isEditable);
                    // Also sets the glazing flag, using the same window rule as
                    // TipOstakljenjaReadOnlyAttributeChanges.
                    EditAttribute<bool>("strTipOstakljenja", "isReadOnly", !(isEditable));
                }
            }
        }

        private float UkupanBrojOtvora()
        {
            // Example: 2 south and 1 east openings give 3. Fractional counts add as floats.
            return BrS + BrJ + BrI + BrZ + BrSZ + BrSI + BrJZ + BrJI;
        }

        /// <summary>
        /// The method id decides which inputs are editable. Method 1 enables only the type. Method
        /// 2 enables none of them. Method 3 enables N and G. Method 4 enables only G. Unknown ids
        /// enable none.
        /// </summary>
        public void NacinPovrsinskeVlaznostiReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                bool n, g, type;
                // _nacinPovrsinskeVlaznosti must be non-null here.
                switch (_nacinPovrsinskeVlaznosti.Id)
                {
                    case 1:
                        n = false;
                        g = false;
                        type = true;
                        break;
                    case 2:
                        n = false;
                        g = false;
                        type = false;
                        break;
                    case 3:
                        n = true;
                        g = true;
                        type = false;
                        break;
                    case 4:
                        n = false;
                        g = true;
                        type = false;
                        break;
                    default:
                        n = false;
                        g = false;
                        type = false;
                        break;
                }
                // These calls go through SharedGlobals.EditAttribute with this object, unlike the
                // inherited EditAttribute used by the other helpers. Example: method 3 unlocks N
                // and G and locks the type.
                SharedGlobals.Instance.EditAttribute<bool>("StrG", "isReadOnly", !(g), this);
                SharedGlobals.Instance.EditAttribute<bool>("StrN", "isReadOnly", !(n), this);                
                SharedGlobals.Instance.EditAttribute<bool>("strTipPovrsinskeVlaznosti", "isReadOnly", !(type), this);
            }
        }

        private void ZaProracunReadOnlyAttributeChanges()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                bool isEditable = true;

                if (_proracun == (int)ProracunOtvori.DaNe.Da)
                    isEditable = false;

                { // isReadOnly attribute: all classes
                    EditAttribute<bool>("strTipOtvora", "isReadOnly", !isEditable);
                    EditAttribute<bool>("strUw", "isReadOnly", !isEditable);
                }
            }
        }

        /// <summary>
        /// Order matters only where helpers write values. CheckedOznacenReadOnlyAttributeChanges
        /// may set CheckedOznacenBool before the solar-gain flag is recomputed after it.
        /// </summary>
        public virtual void RefreshPropertiesReadOnlyAttribute()
        {
            if (SharedGlobals.Instance.GlobalEventsFlag == true)
            {
                TipOstakljenjaReadOnlyAttributeChanges();
                UdioOstakljenjaReadOnlyAttributeChanges();
                NacinPovrsinskeVlaznostiReadOnlyAttributeChanges();
                GOkomitoReadOnlyAttributeChanges();
                DioProceljaReadOnlyAttributeChanges();
                // If a part is linked, this helper may change the humidity method. The method
                // setter then runs the humidity helper again, so the earlier call is repeated in
                // that case.
                VlaznostReadOnlyAttributeChanges();
                ZaProracunReadOnlyAttributeChanges();
                CheckedOznacenReadOnlyAttributeChanges();
                VrstaZaslonaReadOnlyAttributeChanges();
                RefreshSolarniDobiciReadOnlyAttributes();
                // Visibility is handled last, after every read-only flag has been set.
                HandlePropertiesVisibility();
            }
        }

        private void RefreshSolarniDobiciReadOnlyAttributes()
        {
            // Same condition as CheckedOznacenReadOnlyAttributeChanges, but it only sets the
            // attribute and never writes the flag. Unlike the other helpers it does not check
            // GlobalEventsFlag.
            EditAttribute<bool>("strChkOznacen", "isReadOnly", this.TipOtvora.ChkProzor != (int)ProracunOtvori.DaNe.Da || CheckedDioProceljaBool == false);
        }

        /// <summary>
        /// The humidity inputs are shown only when no building part is linked. Glazing inputs are
        /// shown only for window types. The area inputs switch between the percentage pair and the
        /// absolute pair.
        /// </summary>
        private void HandlePropertiesVisibility()
        {
            MakePropertyBrowsable(this, "strNacinPovrsinskeVlaznosti", GradjevniDio == null);
            MakePropertyBrowsable(this, "strTipPovrsinskeVlaznosti", GradjevniDio == null);
            MakePropertyBrowsable(this, "StrG", GradjevniDio == null);
            MakePropertyBrowsable(this, "StrN", GradjevniDio == null);
            MakePropertyBrowsable(this, "strVrstaNaprave", this.TipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da);
            MakePropertyBrowsable(this, "strTipOstakljenja", this.TipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da);
            MakePropertyBrowsable(this, "strGOkomito", this.TipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da);
            MakePropertyBrowsable(this, "StrEpsilon", this.TipOtvora.ChkProzor == (int)ProracunOtvori.DaNe.Da);
            MakePropertyBrowsable(this, "strPlostinaG", !ChkUdioOstakljenjaBool);
            MakePropertyBrowsable(this, "strPlostinaF", !ChkUdioOstakljenjaBool);
            MakePropertyBrowsable(this, "strPlostinaW", ChkUdioOstakljenjaBool);
            MakePropertyBrowsable(this, "strUdioOstakljenja", ChkUdioOstakljenjaBool);
            // The mass is locked whenever a catalog row supplies it, because PlosnaMasa then
            // ignores the user value.
            EditAttribute<bool>("strPlosnaMasa", "isReadOnly", OtvorPlosnaMasa != null);
        }

        #region PolozajnaSuncaNaOtvor
        #region PublicMethods
        /// <summary>
        /// Transmission term Uw·Aw·n. Example: Uw 1.4, Aw 1.5 and 4 openings give 8.4 W/K.
        /// </summary>
        public float IzracunTransmisijskiGubitak()
        {
            // Reads the effective Uw, so with the detailed calculation on, the calculated value
            // enters the loss. A zero count or area gives 0.
            float result = 0, brojOtvora = 0, Uw = 0, ploscina = 0;
            brojOtvora = ZbrojOtvora;
            Uw = this.Uw;
            ploscina = PlostinaW;
            result = Uw * ploscina * brojOtvora;
            return result;
        }

        private float GetUfIzPredloska()
        {
            return 1.8f;
        }

        #region Parcijalna zasjenjenja
        public float Izracunaj_F_hor(Orijentacija orijentacija)
        {
            // Delegates with the orientation's short English name, which is the key the correction
            // rows are read with.
            return Izracunaj_F_hor(orijentacija.NazivEngShort);
        }

        /// <summary>
        /// The horizon angle is clamped to 0..40. An exact table row is used directly; otherwise
        /// the value is linearly interpolated between the neighbouring rows. The neighbours are
        /// found correctly only when the table is in ascending angle order.
        /// </summary>
        public float Izracunaj_F_hor(string orijentacija)
        {
            float result = 0;
            PartialShadingCorrFh _lowSubKoeficijent = null, _highSubKoeficijent = null, _result = null;

            // The local copy shadows the field of the same name, so clamping never changes the
            // stored angle. Example: a stored 55 is looked up as 40.
            int _kutObzora = KutObzora;
            if (_kutObzora < 0)
                _kutObzora = 0;
            if (_kutObzora > 40)
                _kutObzora = 40;

            // The whole table is scanned. If several rows share the angle, the last one wins.
            foreach (PartialShadingCorrFh item in PartialShadingCorrFhCollection.Instance)
            {
                if (item.Kut == _kutObzora)
                    _result = item;
            }

            if (_result != null)
            {
                result = _result.GetCorr(orijentacija);
            }
            else
            {
                // The first row seeds the lower neighbour, and each row with a smaller angle
                // replaces it. The first row with a larger angle becomes the upper one. At least
                // one row above the clamped angle must exist, or _highSubKoeficijent is null.
                foreach (PartialShadingCorrFh item in PartialShadingCorrFhCollection.Instance)
                {
                    if (_lowSubKoeficijent == null || _kutObzora > item.Kut)
                        _lowSubKoeficijent = item;
                    if (_highSubKoeficijent == null && _kutObzora < item.Kut)
                        _highSubKoeficijent = item;
                }
                // Example: with rows at 20 and 30 and an angle of 25, low is the 20 row and high
                // the 30 row, and the factor lies midway between their values.
                result = InterpolirajVrijednost(_kutObzora, _lowSubKoeficijent.Kut, _lowSubKoeficijent.GetCorr(orijentacija), _highSubKoeficijent.Kut, _highSubKoeficijent.GetCorr(orijentacija));
            }
            return result;
        }

        public float Izracunaj_F_fin(Orijentacija orijentacija)
        {
            return Izracunaj_F_fin(orijentacija.NazivEngShort);
        }

        /// <summary>
        /// Same lookup as F_hor, for the fin angle clamped to 0..60.
        /// </summary>
        public float Izracunaj_F_fin(string orijentacija)
        {
            float result = 0;
            PartialShadingCorrFf _lowSubKoeficijent = null, _highSubKoeficijent = null, _result = null;

            // Clamped in a local copy, as for the horizon angle. A stored 75 is looked up as 60.
            int _kutOtklona = KutOtklona;
            if (_kutOtklona < 0)
                _kutOtklona = 0;
            if (_kutOtklona > 60)
                _kutOtklona = 60;

            foreach (PartialShadingCorrFf item in PartialShadingCorrFfCollection.Instance)
            {
                if (item.Kut == _kutOtklona)
                    _result = item;
            }

            if (_result != null)
            {
                result = _result.GetCorr(orijentacija);
            }
            else
            {
                foreach (PartialShadingCorrFf item in PartialShadingCorrFfCollection.Instance)
                {
                    if (_lowSubKoeficijent == null || _kutOtklona > item.Kut)
                        _lowSubKoeficijent = item;
                    if (_highSubKoeficijent == null && _kutOtklona < item.Kut)
                        _highSubKoeficijent = item;
                }
                // Example: if the table has rows at 45 and 60, an angle of 50 lands one third of
                // the way from the 45 value to the 60 value.
                result = InterpolirajVrijednost(_kutOtklona, _lowSubKoeficijent.Kut, _lowSubKoeficijent.GetCorr(orijentacija), _highSubKoeficijent.Kut, _highSubKoeficijent.GetCorr(orijentacija));
            }
            return result;
        }

        public float Izracunaj_F_ov(Orijentacija orijentacija)
        {
            return Izracunaj_F_ov(orijentacija.NazivEngShort);
        }

        /// <summary>
        /// Same lookup as F_hor, for the overhang angle clamped to 0..60.
        /// </summary>
        public float Izracunaj_F_ov(string orijentacija)
        {
            float result = 0;
            PartialShadingCorrFo _lowSubKoeficijent = null, _highSubKoeficijent = null, _result = null;

            // Clamped to 0..60 in a local copy; the stored overhang angle is left as entered.
            int _kutNadstresnice = KutNadstresnice;
            if (_kutNadstresnice < 0)
                _kutNadstresnice = 0;
            if (_kutNadstresnice > 60)
                _kutNadstresnice = 60;

            foreach (PartialShadingCorrFo item in PartialShadingCorrFoCollection.Instance)
            {
                if (item.Kut == _kutNadstresnice)
                    _result = item;
            }

            if (_result != null)
            {
                result = _result.GetCorr(orijentacija);
            }
            else
            {
                foreach (PartialShadingCorrFo item in PartialShadingCorrFoCollection.Instance)
                {
                    if (_lowSubKoeficijent == null || _kutNadstresnice > item.Kut)
                        _lowSubKoeficijent = item;
                    if (_highSubKoeficijent == null && _kutNadstresnice < item.Kut)
                        _highSubKoeficijent = item;
                }
                result = InterpolirajVrijednost(_kutNadstresnice, _lowSubKoeficijent.Kut, _lowSubKoeficijent.GetCorr(orijentacija), _highSubKoeficijent.Kut, _highSubKoeficijent.GetCorr(orijentacija));
            }
            return result;
        }

        /// <summary>
        /// Linear interpolation. Example: position 25 between 20 → 0.90 and 30 → 0.80 gives 0.85.
        /// When both positions are equal, the lower value is returned, which avoids a division by
        /// zero.
        /// </summary>
        private float InterpolirajVrijednost(float MidlePosition, float MinorPosition, float MinorValue, float GreaterPosition, float GreaterValue)
        {
            if (GreaterPosition - MinorPosition != 0)
                return MinorValue + (MidlePosition - MinorPosition) * ((GreaterValue - MinorValue) / (GreaterPosition - MinorPosition));
            return MinorValue;
        }

        public float Izracunaj_F_sh_ob(Orijentacija orijentacija)
        {
            return Izracunaj_F_sh_ob(orijentacija.NazivEngShort);
        }

        /// <summary>
        /// The combined obstruction factor for one orientation is the product of the horizon, fin
        /// and overhang factors.
        /// </summary>
        public float Izracunaj_F_sh_ob(string orijentacija)
        {
            // Example: factors 0.9, 0.95 and 0.8 give 0.684.
            return Izracunaj_F_hor(orijentacija) * Izracunaj_F_fin(orijentacija) * Izracunaj_F_ov(orijentacija);
        }

        /// <summary>
        /// Adds one factor per orientation that has any openings. The counts themselves do not
        /// weight the sum, so 1 or 5 openings facing east contribute the same.
        /// </summary>
        public float Izracunaj_F_sh_ob()
        {
            float result = 0;
            // Example: openings facing east and south with factors 0.7 and 0.9 give 1.6, whatever
            // the counts in those directions.
            if (BrI != 0) result += Izracunaj_F_sh_ob("E");
            if (BrZ != 0) result += Izracunaj_F_sh_ob("W");
            if (BrS != 0) result += Izracunaj_F_sh_ob("N");
            if (BrJ != 0) result += Izracunaj_F_sh_ob("S");
            if (BrSI != 0) result += Izracunaj_F_sh_ob("NE");
            if (BrSZ != 0) result += Izracunaj_F_sh_ob("NW");
            if (BrJI != 0) result += Izracunaj_F_sh_ob("SE");
            if (BrJZ != 0) result += Izracunaj_F_sh_ob("SW");
            return result;
        }
        #endregion
        #endregion

        /// <summary>
        /// Frame fraction from the glazed share. Example: 80 % glazing gives 0.2.
        /// </summary>
        public float Izracunaj_F_F()
        {
            float result = 0, udioOsakljenja = 0;
            udioOsakljenja = UdioOstakljenja;

            // A share of 100 gives 0, and a share of 0 gives 1.
            result = 1 - udioOsakljenja / 100;
            return result;
        }

        /// <summary>
        /// g┴ reduced by the fixed factor 0.9. Example: 0.75 gives 0.675.
        /// </summary>
        public float GetPropusnostOtvora()
        {
            float result = 0, _gOkomito = 0;
            // Reads the effective g┴, which for catalog glazings is the value copied in when the
            // glazing was chosen.
            _gOkomito = GOkomito;

            result = _gOkomito * 0.9f;
            return result;
        }
        #endregion        

        #region Predlozak i Kopiranje
        /// <summary>
        /// Change notifications are off while properties are copied, so the template copy does not
        /// trigger recalculation or database updates on this opening. The zone and building-part
        /// links are not carried into the template.
        /// </summary>
        public void SpremiKaoPredlozak()
        {
            bool _chkPredefiniran = true;
            // OnPropertyValueChangedEnabled is static on Logika, so every object is silenced until
            // it is switched back on below.
            Logika.OnPropertyValueChangedEnabled = false;
            // The branch decides the cast: with the detailed calculation on, this must be a
            // ProracunOtvor, otherwise a DeklariraniOtvor. A cast to the wrong type throws
            // InvalidCastException.
            if (this.Proracun == (int)ProracunOtvori.DaNe.Da)
            {
                PredlozakProracunOtvor predlozak = new PredlozakProracunOtvor();
                ProracunOtvor proracunOtvor = (ProracunOtvor)this;
                int id = PredlozakOtvor.GetNextId(_chkPredefiniran);
                predlozak.Id = id;
                string[] ignoriraj = new string[]{"Id", "IdZone", "IdGradjevniDio"};
                Logika.PopulateObject(proracunOtvor, predlozak, ignoriraj, true);

                // _chkPredefiniran is true here, so the template is stored as not predefined.
                predlozak.ChkPredefiniran = !_chkPredefiniran;

                if (proracunOtvor.PojedinacneProzirnePovrsine.Count > 0)
                {
                    for (int i = 0; i < proracunOtvor.PojedinacneProzirnePovrsine.Count; i++)
                    {
                        // Each surface is created with the template as its owner, filled from the
                        // source surface, and then added to the template's list.
                        PredlozakPojedinacnaProzirnaPovrsina povrsina = new PredlozakPojedinacnaProzirnaPovrsina(predlozak);
                        // Surface ids are consecutive from one base id, so loop index i keeps them
                        // unique within this save.
                        povrsina.Id = PredlozakPojedinacnaProzirnaPovrsina.GetNextId(_chkPredefiniran) + i;
                        string[] ignorirajPovrsina = new string[]{"Id", "IdPredlozakOtvori"};
                        Logika.PopulateObject(proracunOtvor.PojedinacneProzirnePovrsine[i], povrsina, ignorirajPovrsina, true);
                        predlozak.Povrsine.Add(povrsina);
                    }
                }
                // Notifications are switched back on before saving, so the save itself behaves
                // normally.
                Logika.OnPropertyValueChangedEnabled = true;
                predlozak.SpremiTemplatePredlozak();
                // The new template is exposed through the static CurrentlyCreatedPredlozak for
                // code that runs after the save.
                PredlozakOtvor.CurrentlyCreatedPredlozak = predlozak;
            }
            else
            {
                DeklariraniOtvor deklariraniOtvor = (DeklariraniOtvor)this;
                PredlozakDeklariraniOtvor predlozak = new PredlozakDeklariraniOtvor();

                int id = PredlozakOtvor.GetNextId(_chkPredefiniran);
                predlozak.Id = id;
                string[] ignoriraj = new string[]{"Id", "IdZone", "IdGradjevniDio"};
                Logika.PopulateObject(deklariraniOtvor, predlozak, ignoriraj, true);
                // This branch has no surfaces, so notifications come back on right after the
                // property copy.
                Logika.OnPropertyValueChangedEnabled = true;
                predlozak.SpremiTemplatePredlozak();
                PredlozakOtvor.CurrentlyCreatedPredlozak = predlozak;
            }
        }

        /// <summary>
        /// The copy is made with GlobalEventsFlag off, so that setting each property raises no
        /// events and edits no attributes. Read-only state, the calculation and the error list are
        /// rebuilt once afterwards. The new object's constructor has already inserted its own row.
        /// </summary>
        public void KopirajOtvor()
        {
            if (this.Proracun == (int)ProracunOtvori.DaNe.Da)
            {
                // The copy is constructed before the flag goes off, so its constructor's insert,
                // setup and validation run with events on.
                ProracunOtvor izvor = (ProracunOtvor)this, kopija = new ProracunOtvor();
                SharedGlobals.Instance.GlobalEventsFlag = false;
                string[] ignoriraj = new string[]{"Id"};
                Logika.PopulateObject(izvor, kopija, ignoriraj, true);
                // The prefix is added to the already copied name: "Prozor 1" becomes "Kopija
                // Prozor 1". The name setter writes it even with events off.
                kopija.NazivOtvora = "Kopija " + kopija.NazivOtvora;

                string[] ignorirajPovrsina = new string[]{"Id", "IdOtvori"};
                // Surfaces are copied pairwise by index, so the new opening must already hold at
                // least as many surfaces as the source.
                for (int i = 0; i < izvor.PojedinacneProzirnePovrsine.Count; i++)
                {
                    Logika.PopulateObject(izvor.PojedinacneProzirnePovrsine[i], kopija.PojedinacneProzirnePovrsine[i], ignorirajPovrsina, false);
                }
                SharedGlobals.Instance.GlobalEventsFlag = true;
                kopija.RefreshPropertiesReadOnlyAttribute();
                kopija.RefreshProracun();
                kopija.OnErrorsListChange();
                // The copy joins the global collection only after its flags, calculation and
                // validation are rebuilt.
                OtvorCollection.Instance.Add(kopija);
            }
            else
            {
                // Here the flag goes off before the copy is constructed, so unlike the other
                // branch its constructor also runs without events or attribute edits.
                SharedGlobals.Instance.GlobalEventsFlag = false;
                DeklariraniOtvor izvor = (DeklariraniOtvor)this;
                DeklariraniOtvor kopija = new DeklariraniOtvor();
                string[] ignoriraj = new string[]{"Id"};
                Logika.PopulateObject(izvor, kopija, ignoriraj, true);
                kopija.NazivOtvora = "Kopija " + izvor.NazivOtvora;
                SharedGlobals.Instance.GlobalEventsFlag = true;

                kopija.RefreshPropertiesReadOnlyAttribute();
                kopija.RefreshProracun();
                kopija.OnErrorsListChange();
                OtvorCollection.Instance.Add(kopija);
            }
        }

        /// <summary>
        /// Orientation ids 1 to 8 map to E, W, N, S, NE, NW, SE and SW. Any other id gives 0.
        /// </summary>
        public float GetBrojOtvoraByOrijentacija(Orijentacija orijentacija)
        {
            float result = 0;

            // Example: an orientation with Id 5 returns the north-east count BrSI.
            switch (orijentacija.Id)
            {
                case 1://E
                    result = BrI;
                    break;
                case 2://W
                    result = BrZ;
                    break;
                case 3://N
                    result = BrS;
                    break;
                case 4://S
                    result = BrJ;
                    break;
                case 5://NE
                    result = BrSI;
                    break;
                case 6://NW
                    result = BrSZ;
                    break;
                case 7://SE
                    result = BrJI;
                    break;
                case 8://SW
                    result = BrJZ;
                    break;
                default:
                    break;
            }

            return result;
        }
        #endregion

        public override string ToString()
        {
            // Returns empty text rather than the type name.
            return "";
        }

        /// <summary>
        /// Drops the link when the linked building part is deleted elsewhere. The GradjevniDio
        /// setter then persists id 0 and raises the change events.
        /// </summary>
        private void HandleGradjevniDioRemoval(GradjevniDio gradjevniDio)
        {
            // Reference comparison, so removing any other part leaves the link alone. A null
            // argument matches only when no part is linked, and setting null again changes
            // nothing.
            if (GradjevniDio == gradjevniDio)
                GradjevniDio = null;
        }

        /// <summary>
        /// The limit depends on the type and on the zone's inner and outer temperatures. TipOtvora
        /// and Zona must be non-null.
        /// </summary>
        public float IzracunajMaxUw()
        {
            return TipOtvora.IzracunajMaxUw(Zona.Ti, Zona.Te);
        }

        public float IzracunajMaxUg()
        {
            // Same inputs as IzracunajMaxUw, for the glazing limit that OT-07 uses.
            return TipOtvora.IzracunajMaxUg(Zona.Ti, Zona.Te);
        }

        private float IzracunajUkupnuPlostinuW()
        {
            // Same eight counts as UkupanBrojOtvora, multiplied by the area of one opening.
            return (BrI + BrZ + BrS + BrJ + BrSI + BrSZ + BrJI + BrJZ) * PlostinaW;
        }
        #endregion

        #region Events
        /// <summary>
        /// Every On… method below raises its event only while GlobalEventsFlag is on and the
        /// application is not disposing, so bulk copies and shutdown stay silent.
        /// </summary>
        public event EventHandler ProracunChanged;
        /// <summary>
        /// ProracunChanged is raised by the Uw, Ug and Uf setters. The similarly named
        /// ProracunChange below has its own callers.
        /// </summary>
        protected void OnProracunChanged()
        {
            if (ProracunChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    ProracunChanged(this, null);
        }

        /// <summary>
        /// Raised by changes to the name, the U values, the counts and Aw.
        /// </summary>
        public event EventHandler OtvorPropertiesChanged;
        protected void OnOtvorPropertiesChanged()
        {
            if (OtvorPropertiesChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    OtvorPropertiesChanged(this, null);
        }

        /// <summary>
        /// Raised by both the humidity type setter and the humidity method setter.
        /// </summary>
        public event EventHandler NacinPovrsinskeVlaznostiChanged;
        private void OnNacinPovrsinskeVlaznostiChanged()
        {
            if (NacinPovrsinskeVlaznostiChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    NacinPovrsinskeVlaznostiChanged(this, null);
        }

        /// <summary>
        /// Raised by Aw, the shading device, ΔR and Bsh. It is public, so other code can raise it
        /// too.
        /// </summary>
        public event EventHandler ProracunChange;
        public void OnProracunChange()
        {
            if (ProracunChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    ProracunChange(this, null);
        }
        
        /// <summary>
        /// Raised only by the TipOtvora setter.
        /// </summary>
        public event EventHandler TipProzoraChange;
        public void OnTipProzoraChange()
        {
            if (TipProzoraChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    TipProzoraChange(this, null);
        }

        /// <summary>
        /// Raised on every read of VrstaNaprave, not by its setter, so listeners run during
        /// ordinary grid refreshes and id reads.
        /// </summary>
        public event EventHandler VrstaNapraveChange;
        public void OnVrstaNapraveChange()
        {
            if (VrstaNapraveChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    VrstaNapraveChange(this, null);
        }

        /// <summary>
        /// Raised by the counts, the areas, the share, the glazing, g┴, ε, the slope, the user
        /// mass, the facade flag, the device type, the solar flag and the three shading angles.
        /// </summary>
        public event EventHandler ToplinskiDobitakChange;
        public void OnToplinskiDobitakChange()
        {
            if (ToplinskiDobitakChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    ToplinskiDobitakChange(this, null);
        }

        /// <summary>
        /// Raised by the U values, the counts, Aw and both facade flags.
        /// </summary>
        public event EventHandler TransmisijskiGubitakChange;
        private void OnTransmisijskiGubitakChange()
        {
            if (TransmisijskiGubitakChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    TransmisijskiGubitakChange(this, null);
        }

        /// <summary>
        /// Raised by g┴, ε, the counts, Ag, Aw and the device type.
        /// </summary>
        public event EventHandler ZastitaOdSuncevogChange;
        private void OnZastitaOdSuncevogChange()
        {
            if (ZastitaOdSuncevogChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    ZastitaOdSuncevogChange(this, null);
        }

        /// <summary>
        /// Protected, so derived types can raise it. In this class it is raised by the type, g┴, ε,
        /// the slope, the counts, Aw, the share and the building part.
        /// </summary>
        public event EventHandler DobitakPrekoStaklenikaChange;
        protected void OnDobitakPrekoStaklenikaChange()
        {
            if (DobitakPrekoStaklenikaChange != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    DobitakPrekoStaklenikaChange(this, null);
        }

        /// <summary>
        /// Raised by the counts, Aw and the facade flag.
        /// </summary>
        public event EventHandler PlostinaOtvoraProceljaChanged;
        private void OnPlostinaOtvoraProceljaChanged()
        {
            if (PlostinaOtvoraProceljaChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    PlostinaOtvoraProceljaChanged(this, null);
        }

        public event EventHandler ChkOplosjeChanged;
        private void OnChkOplosjeChanged()
        {
            if (ChkOplosjeChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    ChkOplosjeChanged(this, null);
        }

        /// <summary>
        /// The object's own handler is attached in its constructor, ahead of any outside listener,
        /// so validation has already run when those listeners are called.
        /// </summary>
        public event EventHandler BrojOtvoraChanged;
        private void OnBrojOtvoraChanged()
        {
            if (BrojOtvoraChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    BrojOtvoraChanged(this, null);
        }

        public event EventHandler PlostinaWChanged;
        private void OnPlostinaWChanged()
        {
            if (PlostinaWChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    PlostinaWChanged(this, null);
        }


        public event EventHandler GradjevniDioChanged;
        private void OnGradjevniDioChanged(GradjevniDio stariGradjevniDio, GradjevniDio noviGradjevniDio)
        {
            GradjevniDioChangedEventArgs a = new GradjevniDioChangedEventArgs();
            a.StariGradjevniDio = stariGradjevniDio;
            a.NoviGradjevniDio = noviGradjevniDio;
            if (GradjevniDioChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    GradjevniDioChanged(this, a);
        }

        /// <summary>
        /// Raised by the name, the U values, the facade flag, N and G.
        /// </summary>
        public event EventHandler OtvorDifuzijaChanged;
        private void OnOtvorDifuzijaChanged()
        {
            if (OtvorDifuzijaChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    OtvorDifuzijaChanged(this, null);
        }

        public event EventHandler ZonaChanged;
        private void OnZonaChanged()
        {
            GeneralObjectChangedEventArgs a = new GeneralObjectChangedEventArgs();
            a.o = this;
            if (ZonaChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    ZonaChanged(this, a);
        }

        public event EventHandler UwChanged;
        private void OnUwChanged()
        {
            GeneralObjectChangedEventArgs a = new GeneralObjectChangedEventArgs();
            a.o = this;
            if (UwChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Dispose)
                    UwChanged(this, a);
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Reacts to ErrorsListChange by re-running all checks before telling listeners that the
        /// list has changed.
        /// </summary>
        private void Otvor_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        /// <summary>
        /// A count change re-runs validation, because OT-04 depends on the total count.
        /// </summary>
        private void Otvor_BrojOtvoraChanged(object sender, EventArgs e)
        {
            OnErrorsListChange();
        }
        #endregion

        #region Event manipulator
        /// <summary>
        /// The removed object is cast with as. A removal of something other than a part therefore
        /// passes null, which leaves the link unchanged in every case.
        /// </summary>
        private void GradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
        {
            HandleGradjevniDioRemoval((e as CollectionEventArgs).o as GradjevniDio);
        }
        #endregion

        #region Properties Combos
        internal class VrsteOkviraCombo
        {
            internal static System.Collections.Generic.List<string> _listaOkvira = null;
        }

        /// <summary>
        /// Offers only the frame kinds that match the opening's TipOkvira. context.Instance must be
        /// a ProracunOtvor for the lookup.
        /// </summary>
        internal class VrsteOkviraConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<VrstaOkvira> list = VrstaOkviraCollection.Instance.GetListByTipOkvira((context.Instance as ProracunOtvor).TipOkvira);

                string[] names = VrstaOkviraCollection.Instance.GetIdentifiedColumn<VrstaOkvira>("Naziv", list, "Id");
                return new StandardValuesCollection(names);
            }
        }

        /// <summary>
        /// Entries are "n : text" with n as the 1-based position in the full collection. Types not
        /// flagged for entry are skipped, which leaves gaps in n, and the strTipOtvora setter
        /// resolves n back by position.
        /// </summary>
        internal class cmbVrsteOtvora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                int count = TipOtvoraCollection.Instance.Count;
                List<string> TipovaOtvora = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    // Example: if row index 1 is not flagged, the entries run "1 : …", "3 : …",
                    // and picking the second one resolves to row index 2.
                    if (TipOtvoraCollection.Instance[i].ChkUnos == (int)ProracunOtvori.DaNe.Da)
                        TipovaOtvora.Add((i + 1).ToString() + " : " + TipOtvoraCollection.Instance[i].VrstaOtvora);
                }
                return new StandardValuesCollection(TipovaOtvora);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbVrsteNaprava : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // strVrstaNaprave reads the number before the colon as a 1-based row position, so
                // the entries from GetIndexedColumn have to carry that number.
                string[] names = VrstaNapraveCollection.Instance.GetIndexedColumn("Vrsta");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbVrsteOstakljenja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // As for devices, strTipOstakljenja maps the number before the colon to a row
                // position in the glazing catalog.
                string[] names = TipOstakljenjaCollection.Instance.GetIndexedColumn("Ostakljenje");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbOrijentacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = OrijentacijaCollection.Instance.GetIndexedColumn("Naziv");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbKutoviNagiba : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = new string[] { "0", "15", "30", "45", "60", "75", "90" };
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Non-exclusive, so the user may type angles outside the list. Izracunaj_F_hor clamps them
        /// to 0..40.
        /// </summary>
        internal class cmbKutoviObzora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return false;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = new string[] { "0", "10", "20", "30", "40" };
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Non-exclusive as well. Typed values are clamped to 0..60 in Izracunaj_F_ov.
        /// </summary>
        internal class cmbKutoviNadstresnice : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return false;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = new string[] { "0", "30", "45", "60" };
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Non-exclusive as well. Typed values are clamped to 0..60 in Izracunaj_F_fin.
        /// </summary>
        internal class cmbKutoviOtklona : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return false;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = new string[] { "0", "30", "45", "60" };
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The setters compare exactly with "Da". Every other value means no, which
                // strChkOznacen stores as 1.
                string[] names = new string[] { "Da", "Ne" };
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbGradjevniDijelovi : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Lists only parts in the active zone. The first entry is the no-part text without a
            /// colon, which strGradjevniDio treats as "clear the link". The others carry the part
            /// Id before the colon.
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<GradjevniDio> gradjevniDijelovi = new List<GradjevniDio>();
                gradjevniDijelovi.Clear();

                // The list follows the globally active zone rather than this opening's own Zona.
                gradjevniDijelovi = GradjevniDioCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);

                int counter = gradjevniDijelovi.Count;

                List<string> ListaGradjevnih = new List<string>();
                ListaGradjevnih.Add("Otvor se ne nalazi na građevnom dijelu");

                for (int i = 0; i < counter; i++)
                {
                    // Example entry: "12 : " followed by the part name, for the part with Id 12.
                    ListaGradjevnih.Add(gradjevniDijelovi[i].Id + " : " + gradjevniDijelovi[i].Naziv);
                }

                return new StandardValuesCollection(ListaGradjevnih);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbZone : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // strZona treats the number before the colon as a 1-based index into
                // ZonaCollection, so the entries must number the zones in collection order.
                string[] names = ZonaCollection.Instance.GetIndexedColumn("NazivZone");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbTipoviPovrsinskeVlaznosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // strTipPovrsinskeVlaznosti maps the number before the colon to a row of
                // TipoviPovrsinskeVlaznosti.
                string[] names = TipoviPovrsinskeVlaznosti.Instance.GetIndexedColumn("Tip");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbNaciniPovrsinskeVlaznosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // strNacinPovrsinskeVlaznosti maps the number before the colon to a row of
                // NaciniPovrsinskeVlaznosti.
                string[] names = NaciniPovrsinskeVlaznosti.Instance.GetIndexedColumn("Nacin");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbDeltaR : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = DeltaRCollection.Instance.GetIndexedColumn("Naziv");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
    }
    #endregion
}
