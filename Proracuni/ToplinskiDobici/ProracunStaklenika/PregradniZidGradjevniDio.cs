/*
 * Models a partition wall for a greenhouse heat-gain calculation. It links a zone, an orientation
 * and a building part, and saves each change to the PregradniZidGradjevniDijelovi table. Its area
 * Ap is either typed in by the user or taken from the building part. From that area it computes Hp
 * = Ap·U and Hpe = Hp plus Aw·Uw·N summed over the wall's openings. The openings are rebuilt from
 * the global opening collection whenever the building part or orientation changes. Private
 * "Change" events drive the internal recalculation, and public "Changed" events report results
 * outward. None of them is raised while the application state is Building.
 */
using System;
using System.Collections.Generic;
using Basics;
using System.ComponentModel;
using DataBase;
using System.Windows.Forms;
using Microsoft.SqlServer.Server;

namespace Proracuni.ToplinskiDobici.ProracunStaklenika
{
    /// <summary>
    /// One row of PregradniZidGradjevniDijelovi. Two constructors insert a new row and two load an
    /// existing one. Most setters run the same chain: rebuild openings if needed, recalculate,
    /// refresh errors, notify the greenhouse, then update one column.
    /// </summary>
    public class PregradniZidGradjevniDio : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Global variables

        /// <summary>
        /// The numeric prefixes on the category names keep the property grid's alphabetical
        /// category order as basic data, reflecting surface, results.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catReflektirajucaPovrsina = "02. Reflektirajuća površina";
        public const string catRezultati = "03. Rezultati";

        private int _id;
        private Zone.Zona _zona;
        private GradjevniDijelovi.GradjevniDio _gradjevniDio;

        private DataBase.Shared.Orijentacija _orijentacija;
        /// <summary>
        /// Stored as 0 or 1 because the flag is persisted as an int. Any non-zero value counts as
        /// user input.
        /// </summary>
        private int _apKorisnickiUnos;
        /// <summary>
        /// The user-entered area. The Ap getter reads it only while _apKorisnickiUnos is non-zero,
        /// so switching input back on restores the last typed value.
        /// </summary>
        private float _ap;
        private int _nagib;
        private KoeficijentApsorpcije _koeficijentApsorpcije;
        /// <summary>
        /// 1 marks an absorbing surface and 0 a partition wall. It is fixed at construction through
        /// SetupFields and selects the error wording.
        /// </summary>
        private int _apsorpcijskaPovrsina;
        /// <summary>
        /// _hp and _hpe cache the results of AzurirajProracun. They are recomputed on demand rather
        /// than read from the database.
        /// </summary>
        private float _hp;
        private float _hpe;
        /// <summary>
        /// Created lazily by the PregradniZidOtvori getter so that its ProracunChanged subscription
        /// is attached exactly once.
        /// </summary>
        private PregradniZidOtvorCollection _pregradniZidOtvori;

        #endregion

        #region Events and delegates

        /// <summary>
        /// ProracunChange and PregradniZidOtvoriChange are handled by this object itself, as
        /// requests to recalculate or to rebuild openings. The public "Changed" events notify other
        /// objects after the work is done.
        /// </summary>
        private event EventHandler ProracunChange;
        public event EventHandler ProracunChanged;
        public event EventHandler StaklenikProracunChanged;
        private event EventHandler GradjevniDioChanged;
        public event EventHandler PregradniZidOtvoriChanged;
        private event EventHandler PregradniZidOtvoriChange;
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new partition wall. SetupFields runs before the insert so the defaults are in
        /// place when the insert is built from this object, and the Id is read right after that
        /// insert. The error list is built only after the fields are set, because its wording
        /// depends on ChkApsorpcijskaPovrsina.
        /// </summary>
        public PregradniZidGradjevniDio()
        {

            SetupFields();

            string SQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQL);
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();

            CheckObjectValidity();

            PregradniZidGradjevniDioCollection.Instance.Add(this);
        }
        /// <summary>
        /// Same sequence as the parameterless constructor. A true argument makes an absorbing
        /// surface, with the flag set to 1, slope 0 and absorbing-surface error texts.
        /// </summary>
        public PregradniZidGradjevniDio(bool apsorcijska)
        {
            SetupFields(apsorcijska);

            string SQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQL);
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();

            CheckObjectValidity();

            PregradniZidGradjevniDioCollection.Instance.Add(this);
        }
        /// <summary>
        /// Loads an existing row and neither inserts nor registers in the collection. If no row
        /// matches, the object keeps the SetupFields defaults and an Id of 0.
        /// </summary>
        public PregradniZidGradjevniDio(int Id)
        {
            SetupFields();

            using (System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PregradniZidGradjevniDijelovi WHERE Id = '" + Id + "'"))
            {
                if (dr.Read())
                {
                    FillObject(dr);
                }
            }

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Expects a reader already positioned on a row. The caller is responsible for Read and for
        /// disposing the reader.
        /// </summary>
        public PregradniZidGradjevniDio(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// SetupFields resets defaults first, so anything InitializeObject does not assign keeps
        /// its default. Events are subscribed only after this, so the private events have no
        /// handlers during loading.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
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
        /// Unsubscribes first so later collection events no longer reach this object. It then
        /// clears the openings and deletes the row.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            PregradniZidOtvori.RemoveAll();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hooks this object onto the singleton opening and building-part collections, so changes
        /// made anywhere reach every partition wall. Unsubscribing with a new delegate works
        /// because delegates with the same target and method compare equal.
        /// </summary>
        private void SubscribeEvents()
        {
            this.PregradniZidOtvoriChange += new EventHandler(PregradniZidGradjevniDio_PregradniZidOtvoriChange);

            Proracuni.Otvori.OtvorCollection.Instance.ObjectRemoved += new EventHandler(OtvorCollection_ObjectRemoved);
            Proracuni.Otvori.OtvorCollection.Instance.GradjevniDioChanged += new EventHandler(OtvorCollection_GradjevniDioChanged);
            GradjevniDijelovi.GradjevniDioCollection.Instance.ProracunUChanged += new EventHandler(GradjevniDioCollection_ProracunUChanged);
            GradjevniDijelovi.GradjevniDioCollection.Instance.PovrsinaChanged += new EventHandler(GradjevniDioCollection_PovrsinaChanged);
            GradjevniDijelovi.GradjevniDioCollection.Instance.ObjectRemoved += new EventHandler(GradjevniDioCollection_ObjectRemoved);
            this.PregradniZidOtvoriChanged += new EventHandler(PregradniZidGradjevniDio_PregradniZidOtvoriChanged);
            this.ProracunChange += new EventHandler(PregradniZidGradjevniDio_ProracunChange);
            this.ErrorsListChange += new EventHandler(PregradniZidGradjevniDio_ErrorsListChange);
        }


        /// <summary>
        /// Must mirror SubscribeEvents exactly. Any handler left here keeps the singleton
        /// collections pointing at this object.
        /// </summary>
        public void UnsubscribeEvents()
        {
            this.PregradniZidOtvoriChange -= new EventHandler(PregradniZidGradjevniDio_PregradniZidOtvoriChange);

            Proracuni.Otvori.OtvorCollection.Instance.ObjectRemoved -= new EventHandler(OtvorCollection_ObjectRemoved);
            Proracuni.Otvori.OtvorCollection.Instance.GradjevniDioChanged -= new EventHandler(OtvorCollection_GradjevniDioChanged);
            GradjevniDijelovi.GradjevniDioCollection.Instance.ProracunUChanged -= new EventHandler(GradjevniDioCollection_ProracunUChanged);
            GradjevniDijelovi.GradjevniDioCollection.Instance.PovrsinaChanged -= new EventHandler(GradjevniDioCollection_PovrsinaChanged);
            GradjevniDijelovi.GradjevniDioCollection.Instance.ObjectRemoved -= new EventHandler(GradjevniDioCollection_ObjectRemoved);
            this.PregradniZidOtvoriChanged -= new EventHandler(PregradniZidGradjevniDio_PregradniZidOtvoriChanged);
            this.ProracunChange -= new EventHandler(PregradniZidGradjevniDio_ProracunChange);
            this.ErrorsListChange -= new EventHandler(PregradniZidGradjevniDio_ErrorsListChange);
        }

        #endregion

        #region Properties
        /// <summary>
        /// A fixed display name that is hidden from every view.
        /// </summary>
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override String ObjectName
        {
            get
            {
                return "Pregradni zid";
            }
        }

        /// <summary>
        /// Id pregradnog zida. Generira se unutar SQL baze i služi kao jedinstveni identifikator.
        /// </summary>
        [AutoIncrement(true)]
        [Description("Identifikacijski broj pregradnog zida.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true, "PregradniZidGradjevniDijelovi")]
        [DisplayName("#")]
        public int Id
        {
            get
            {
                return _id;
            }
            // Only the constructors' database insert sets this value.
            private set
            {
                if (this._id != value)
                {
                    this._id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        #region ZoneProperties

        [Browsable(false)]
        public Zone.Zona Zona
        {
            get
            {
                return _zona;
            }
            // Updates only the IdZone column. A zone change triggers no recalculation or error
            // refresh.
            set
            {
                if (this._zona != value)
                {
                    this._zona = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        /// <summary>
        /// The foreign key written to the database. It is 0 when no zone is linked, and the setter
        /// resolves the id through ZonaCollection.Find.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        [ForeignKey("Zone", typeof(Zone.Zona))]
        public int IdZone
        {
            get
            {
                if (this.Zona != null)
                {
                    return this.Zona.Id;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.Zona = Zone.ZonaCollection.Instance.Find(value);
            }
        }

        [Category(catOsnovniPodaci)]
        [Description("Zona kojoj pripada pregradni zid.")]
        [DisplayName("Zona")]
        [DefaultValue("Zona 1")]
        [ReadOnly(true)]
        public string strZona
        {
            get
            {
                if (this.Zona != null)
                {
                    return this.Zona.NazivZone;
                }
                else
                {
                    return "";
                }
            }
            // The number before the first colon, minus one, is used as an index into
            // ZonaCollection. For example, "2:..." selects index 1. A value without a colon only
            // passes through int.Parse, leaving the zone unchanged, and throws FormatException if
            // it is not numeric.
            set
            {
                if (value.IndexOf(":") == -1)
                {
                    int.Parse(value);
                }
                else
                {
                    int idZone = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                    this.Zona = Zone.ZonaCollection.Instance[idZone];
                }
            }
        }
        #endregion

        [Browsable(false)]
        public DataBase.Shared.Orijentacija Orijentacija
        {
            get
            {
                return _orijentacija;
            }
            // Openings are rebuilt first because the set of openings depends on orientation. Only
            // then come the recalculation, error refresh, greenhouse notification and the
            // IdOrijentacije update.
            set
            {
                if (this._orijentacija != value)
                {
                    this._orijentacija = value;
                    OnPropertyValueChanged();
                    OnPregradniZidOtvoriChange();
                    OnProracunChange();
                    this.OnErrorsListChange();
                    OnStaklenikProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdOrijentacije"));
                }

            }
        }

        /// <summary>
        /// Returns 0 when no orientation is set. The setter resolves the id with
        /// OrijentacijaCollection.Find.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdOrijentacije
        {
            get
            {
                if (this.Orijentacija != null)
                {
                    return this.Orijentacija.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.Orijentacija = DataBase.Shared.OrijentacijaCollection.Instance.Find(value);
            }
        }

        [Browsable(true)]
        [Description("Orijentacija građevnog dijela.")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("Istok")]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbOrijentacije))]
        [DisplayName("Orijentacija")]
        public string strOrijentacija
        {
            get
            {
                if (this.Orijentacija != null)
                {
                    return this.Orijentacija.Naziv;
                }
                else
                {
                    return "";
                }
            }

            // Unlike strZona, the number before the colon is an Id, not an index. "3:..." calls
            // Find(3). A value without a colon is parsed and then returns without any change.
            set
            {
                int idOrijentacija;
                if (value.IndexOf(":") == -1)
                {
                    idOrijentacija = int.Parse(value);
                    return;
                }
                else
                {
                    idOrijentacija = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                }

                this.Orijentacija = DataBase.Shared.OrijentacijaCollection.Instance.Find(idOrijentacija);
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdGradjevniDijelovi
        {
            get
            {
                if (this.GradjevniDio != null)
                {
                    return this.GradjevniDio.Id;
                }
                else
                {
                    return 0;
                }
            }
            // Goes through the GradjevniDio setter, so the whole change chain runs.
            set
            {
                this.GradjevniDio = GradjevniDijelovi.GradjevniDioCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public GradjevniDijelovi.GradjevniDio GradjevniDio
        {
            get
            {
                return _gradjevniDio;
            }
            // Same order as the Orijentacija setter. Openings are rebuilt for the new part before
            // the recalculation reads them.
            set
            {
                if (this._gradjevniDio != value)
                {
                    this._gradjevniDio = value;
                    OnPropertyValueChanged();
                    OnPregradniZidOtvoriChange();
                    OnProracunChange();
                    this.OnErrorsListChange();
                    OnStaklenikProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGradjevniDijelovi"));
                }
            }
        }

        [Category(catOsnovniPodaci)]
        [Description("Građevni dio koji predstavlja pregradni zid.")]
        [DefaultValue("")]
        [DisplayName("Građevni dio")]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbGradjevniDijelovi))]
        public string strNazivGradjevnogDijela
        {
            get
            {
                if (this.GradjevniDio != null)
                {
                    return this.GradjevniDio.Naziv;
                }
                else
                {
                    return "";
                }
            }

            // A value without a colon passes 0 to IdGradjevniDijelovi. Otherwise the number before
            // the colon is an Id, so "5:..." calls Find(5).
            set
            {
                if (value.IndexOf(":") == -1)
                {
                    IdGradjevniDijelovi = 0;
                }
                else
                {
                    int idGradjevog = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    this.GradjevniDio = GradjevniDijelovi.GradjevniDioCollection.Instance.Find(idGradjevog);
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ApKorisnickiUnos
        {
            get
            {
                return _apKorisnickiUnos;
            }
            // HandlePropertiesVisibility runs first so strAp is editable exactly when user input
            // is on. Then Ap is recalculated, errors are refreshed, the greenhouse is notified and
            // the column is updated.
            set
            {
                if (this._apKorisnickiUnos != value)
                {
                    this._apKorisnickiUnos = value;
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();
                    OnProracunChange();
                    this.OnErrorsListChange();
                    OnStaklenikProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ApKorisnickiUnos"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkApKorisnickiUnos
        {
            get
            {
                if (this.ApKorisnickiUnos == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Maps the bool to 0 or 1. It writes only on a real change, which avoids a redundant
            // database update.
            set
            {
                int idVlaznost;
                if (!value)
                {
                    idVlaznost = 0;
                }
                else
                {
                    idVlaznost = 1;
                }

                if (this.ApKorisnickiUnos != idVlaznost)
                {
                    this.ApKorisnickiUnos = idVlaznost;
                }
            }
        }

        [DisplayName("Korisnički unos")]
        [Description("Definira da li se površina preuzima od građevnog dijela ili je korisnik unosi.")]
        [DefaultValue("Ne")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        public string StrApKorisnickiUnos
        {
            get
            {
                if (this.ChkApKorisnickiUnos)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            // Only the exact string "Da" turns user input on. Any other value, null included,
            // turns it off.
            set
            {
                bool apKorisnicki;
                if (value == "Da")
                {
                    apKorisnicki = true;
                }
                else
                {
                    apKorisnicki = false;
                }

                this.ChkApKorisnickiUnos = apKorisnicki;
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float Ap
        {
            // Returns the typed value when user input is on. Otherwise, with a building part
            // linked, it returns the part's area for this orientation if the part's type has
            // orientations, or its total Agd if not. Without a part it returns 0.
            get
            {
                float ap = 0;

                if (this.ChkApKorisnickiUnos)
                {
                    ap = _ap;
                }
                else
                {
                    if (GradjevniDio != null)
                    {
                        if (this.GradjevniDio.VrstaGradjevnogDijela.ChkImaOrijentacije)
                        {
                            ap = this.GradjevniDio.GetPovrsinaByOrijentacija(this.Orijentacija);
                        }
                        else
                        {
                            ap = this.GradjevniDio.Agd;
                        }
                    }
                }

                return ap;
            }
            // Compares against and writes _ap, not the getter's result. Setting Ap while user
            // input is off therefore changes the stored value but not what Ap returns.
            set
            {
                if (this._ap != value)
                {
                    this._ap = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    this.OnErrorsListChange();
                    OnStaklenikProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ap"));
                }
            }
        }

        [Description("Ploština građevnog dijela [m<sup>2</sup>].")]
        [DisplayName("Ap")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strAp
        {
            // Formats with two decimals in the current culture. The getter returns the effective
            // Ap, not necessarily the typed value.
            get
            {
                return String.Format("{0:0.00}", this.Ap);
            }
            // Parses with the current culture. Text that fails to parse becomes an area of 0,
            // which activates the PZGD-02 error.
            set
            {
                float ap = 0;
                float.TryParse(value, out ap);
                this.Ap = ap;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ApsorpcijskaPovrsina
        {
            get
            {
                return _apsorpcijskaPovrsina;
            }
            // Updates only the column. It does not recalculate or change the error texts, which
            // were chosen once in InitializeErrorList.
            set
            {
                if (this._apsorpcijskaPovrsina != value)
                {
                    this._apsorpcijskaPovrsina = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ApsorpcijskaPovrsina"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkApsorpcijskaPovrsina
        {
            get
            {
                if (this.ApsorpcijskaPovrsina == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Maps the bool to 0 or 1, and writes only if the stored value differs.
            set
            {
                int idApsorpcijska;
                if (!value)
                {
                    idApsorpcijska = 0;
                }
                else
                {
                    idApsorpcijska = 1;
                }

                if (this.ApsorpcijskaPovrsina != idApsorpcijska)
                {
                    this.ApsorpcijskaPovrsina = idApsorpcijska;
                }
            }
        }


        [Browsable(false)]
        [DataBase(true)]
        public int Nagib
        {
            get
            {
                return _nagib;
            }
            // The slope does not enter Hp or Hpe here, so only the greenhouse is notified.
            set
            {
                if (this._nagib != value)
                {
                    this._nagib = value;
                    OnPropertyValueChanged();
                    OnStaklenikProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Nagib"));
                }
            }
        }

        [Description("Nagib građevnog dijela [°].")]
        [DisplayName("Nagib")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("90")]
        [ReadOnly(true)]
        public string strNagib
        {
            // Read-only. SetupFields gives 0 for an absorbing surface and 90 for a partition wall.
            get
            {
                return Nagib.ToString();
            }
        }

        [Browsable(false)]
        public KoeficijentApsorpcije KoeficijentApsorpcije
        {
            get
            {
                return _koeficijentApsorpcije;
            }
            // The absorption coefficient does not enter Hp or Hpe here. The change is only saved
            // and reported to the greenhouse.
            set
            {
                if (this._koeficijentApsorpcije != value)
                {
                    this._koeficijentApsorpcije = value;
                    OnPropertyValueChanged();
                    OnStaklenikProracunChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKoeficijentiApsorpcije"));
                }
            }
        }

        /// <summary>
        /// Returns 0 when no coefficient is set. The setter resolves the id through
        /// KoeficijentApsorpcijeCollection.Find.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdKoeficijentiApsorpcije
        {
            get
            {
                if (this.KoeficijentApsorpcije != null)
                {
                    return this.KoeficijentApsorpcije.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.KoeficijentApsorpcije = Proracuni.ToplinskiDobici.KoeficijentApsorpcijeCollection.Instance.Find(value);
            }
        }

        [TypeConverter(typeof(cmbKoeficijentiApsorpcije))]
        [Description("Boja reflektirajuće površine.")]
        [Category(catReflektirajucaPovrsina)]
        [DefaultValue("Svijetle boje")]
        [DisplayName("Boja")]
        [ReadOnly(false)]
        public String strBoja
        {
            get
            {
                if (this.KoeficijentApsorpcije != null)
                {
                    return this.KoeficijentApsorpcije.Boja;
                }
                else
                {
                    return "";
                }
            }
            // As in strZona, the number before the colon minus one is used as an index, so "1:..."
            // selects index 0. A value without a colon is only parsed.
            set
            {
                if (value.IndexOf(":") == -1)
                {
                    int.Parse(value);
                }
                else
                {
                    int idZone = System.Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                    this.KoeficijentApsorpcije = ToplinskiDobici.KoeficijentApsorpcijeCollection.Instance[idZone];
                }
            }
        }

        [DisplayName("αp")]
        [Description("Koeficijent upijanja topline.")]
        [Category(catReflektirajucaPovrsina)]
        [DefaultValue("0,40")]
        [TypeConverter(typeof(cmbKoeficijentiApsorpcije))]
        [ReadOnly(false)]
        public string strAlfaP
        {
            // Shows the coefficient's AlfaP with two decimals, or 0.00 when no coefficient is set.
            // There is no setter.
            get
            {
                float alfaP = 0;
                if (this.KoeficijentApsorpcije != null)
                {
                    alfaP = this.KoeficijentApsorpcije.AlfaP;
                }

                return String.Format("{0:0.00}", alfaP);
            }
        }

        [DisplayName("U")]
        [Description("Koeficijent prolaska topline građevnog dijela [W/m<sup>2</sup>K].")]
        [DefaultValue("0,00")]
        [Category(catRezultati)]
        [DataBase(false)]
        [ReadOnly(true)]
        public String strU
        {
            // Shows the linked building part's own U text, or zero formatted with two decimals
            // when no part is linked.
            get
            {
                if (this.GradjevniDio != null)
                {
                    return this.GradjevniDio.LogProracunU.strProracunU;
                }
                return String.Format("{0:0.00}", 0);

            }
        }

        [Browsable(false)]
        public float Hp
        {
            get
            {
                return _hp;
            }
            // Set only by AzurirajProracun. It raises a property change but no recalculation
            // event.
            set
            {
                if (this._hp != value)
                {
                    this._hp = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catRezultati)]
        [Description("Koeficijent prolaska topline transmisijom kroz neprozirne površine, iz unutarnjeg prostora u vanjski [W/K].")]
        [DefaultValue("0,00")]
        [DisplayName("Hp")]
        [DataBase(false)]
        [ReadOnly(true)]
        public string strHp
        {
            get
            {
                return String.Format("{0:0.00}", Hp);
            }
        }

        [Browsable(false)]
        public float Hpe
        {
            get
            {
                return _hpe;
            }
            // Set only by AzurirajProracun, in the same way as Hp.
            set
            {
                if (this._hpe != value)
                {
                    this._hpe = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName("Hpe")]
        [Description("Koeficijent prolaska topline transmisijom kroz apsorbirajuće površine zida kroz staklenik u vanjski prostor [W/K].")]
        [DefaultValue("0,00")]
        [Category(catRezultati)]
        [DataBase(false)]
        [ReadOnly(true)]
        public string strHpe
        {
            get
            {
                return String.Format("{0:0.00}", Hpe);
            }
        }

        [StambeneNestambeneVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        public PregradniZidOtvorCollection PregradniZidOtvori
        {
            // Created on first access, and its ProracunChanged subscription is added at the same
            // time. Any recalculation inside the opening collection therefore triggers this wall's
            // recalculation.
            get
            {
                if (this._pregradniZidOtvori == null)
                {
                    _pregradniZidOtvori = new PregradniZidOtvorCollection(this);
                    _pregradniZidOtvori.ProracunChanged += new EventHandler(PregradniZidOtvori_ProracunChanged);
                }

                return _pregradniZidOtvori;
            }
            // Assigning here bypasses the lazy getter, so the new collection gets no
            // ProracunChanged subscription.
            private set
            {
                _pregradniZidOtvori = value;
            }
        }


        #endregion

        #region Event functions


        /// <summary>
        /// The internal recalculation request. Hp and Hpe are refreshed before ProracunChanged
        /// tells listeners the results are ready.
        /// </summary>
        private void PregradniZidGradjevniDio_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
            OnProracunChanged();
        }

        /// <summary>
        /// After openings are rebuilt, their contribution to Hpe has changed, so a recalculation is
        /// requested.
        /// </summary>
        private void PregradniZidGradjevniDio_PregradniZidOtvoriChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void PregradniZidGradjevniDio_PregradniZidOtvoriChange(object sender, EventArgs e)
        {
            UpdatePregradniZidOtvori();
        }

        /// <summary>
        /// Fires for a removal anywhere in the global opening collection. Each partition wall
        /// rebuilds its list whether or not the removed opening was its own.
        /// </summary>
        private void OtvorCollection_ObjectRemoved(object sender, EventArgs e)
        {
            UpdatePregradniZidOtvori();
        }

        /// <summary>
        /// Any opening moved to another building part may join or leave this wall's list, so the
        /// list is rebuilt.
        /// </summary>
        private void OtvorCollection_GradjevniDioChanged(object sender, EventArgs e)
        {
            UpdatePregradniZidOtvori();
        }

        /// <summary>
        /// Fires for a U change on any building part. This wall recalculates even if its own part
        /// did not change.
        /// </summary>
        private void GradjevniDioCollection_ProracunUChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        /// <summary>
        /// Fires for an area change on any building part, which may alter Ap when Ap is taken from
        /// the part.
        /// </summary>
        private void GradjevniDioCollection_PovrsinaChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void PregradniZidOtvori_ProracunChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        /// <summary>
        /// Clears the link only when the removed part is the one linked here. Going through the
        /// setter updates the database, errors and openings as well.
        /// </summary>
        private void GradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
        {
            CollectionEventArgs eu = e as CollectionEventArgs;
            GradjevniDijelovi.GradjevniDio removedObject = eu.o as GradjevniDijelovi.GradjevniDio;
            if (this.GradjevniDio == removedObject)
            {
                this.GradjevniDio = null;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Clears all openings and, when a building part is linked, adds a PregradniZidOtvor for
        /// each opening of that part and orientation. Each one computes its own values. Without a
        /// part the list stays empty. Raising PregradniZidOtvoriChanged at the end leads to a
        /// recalculation.
        /// </summary>
        private void UpdatePregradniZidOtvori()
        {
            this.PregradniZidOtvori.RemoveAll();

            if (this.GradjevniDio != null)
            {
                List<Proracuni.Otvori.Otvor> otvoriList = Proracuni.Otvori.OtvorCollection.Instance.GetListByGradjevniDio(this.GradjevniDio, this.Orijentacija);

                foreach (Proracuni.Otvori.Otvor ot in otvoriList)
                {
                    PregradniZidOtvor otvor = new PregradniZidOtvor(this, ot);
                    this.PregradniZidOtvori.Add(otvor);
                    otvor.AzurirajProracun();
                }
            }
            OnPregradniZidOtvoriChanged();
        }
        /// <summary>
        /// Sets defaults directly on the fields, so no events or database updates fire. The zone is
        /// taken from the active zone only when one exists, and the first entries of the
        /// coefficient and orientation collections become the defaults.
        /// </summary>
        protected virtual void SetupFields(bool apsorpcijskaPovrsina = false)
        {
            this.CorrespondingTable = "PregradniZidGradjevniDijelovi";

            this._apsorpcijskaPovrsina = apsorpcijskaPovrsina ? 1 : 0;//zapis u bazu nemoguc za bool stoga je varijabla tipa int
            this._nagib = this._apsorpcijskaPovrsina == 1 ? 0 : 90;//ukoliko je apsorpcijska površina nagib je 0 inače je 90


            if (Basics.SharedGlobals.Instance.ActiveZona != null)
            {
                this._zona = Basics.SharedGlobals.Instance.ActiveZona as Zone.Zona;
            }

            this._koeficijentApsorpcije = ToplinskiDobici.KoeficijentApsorpcijeCollection.Instance[0];
            this._orijentacija = DataBase.Shared.OrijentacijaCollection.Instance[0];
            _ap = 0;
            _hp = 0;
            _hpe = 0;
        }

        /// <summary>
        /// Each raise helper skips the event when nothing is subscribed or while the application is
        /// Building. During that state no recalculation or notification happens.
        /// </summary>
        private void OnProracunChange()
        {
            if (this.ProracunChange != null && Basics.SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Building)
            {
                this.ProracunChange(this, null);
            }
        }

        /// <summary>
        /// Example: Ap 10 and U 0.5 give Hp 5. One opening with Aw 2, Uw 1.4 and N 1 adds 2.8, so
        /// Hpe is 7.8.
        /// </summary>
        public void AzurirajProracun()
        {
            this.Hp = OdrediHpGradjevnogDijela();
            this.Hpe = OdrediHpe();
        }

        private void OnProracunChanged()
        {
            if (this.ProracunChanged != null && Basics.SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Building)
            {
                this.ProracunChanged(this, null);
            }
        }

        protected void OnStaklenikProracunChanged()
        {
            if (this.StaklenikProracunChanged != null && Basics.SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Building)
            {
                this.StaklenikProracunChanged(this, null);
            }
        }

        private void OnGradjevniDioChanged()
        {
            if (this.GradjevniDioChanged != null && Basics.SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Building)
            {
                this.GradjevniDioChanged(this, null);
            }
        }
        private void OnPregradniZidOtvoriChanged()
        {
            if (this.PregradniZidOtvoriChanged != null && Basics.SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Building)
            {
                this.PregradniZidOtvoriChanged(this, null);
            }
        }

        private void OnPregradniZidOtvoriChange()
        {
            if (this.PregradniZidOtvoriChange != null && Basics.SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Building)
            {
                this.PregradniZidOtvoriChange(this, null);
            }
        }


        /// <summary>
        /// Returns 0 when no building part is linked. Otherwise it uses the effective Ap from the
        /// getter.
        /// </summary>
        private float OdrediHpGradjevnogDijela()
        {
            float Hp = 0;

            if (this.GradjevniDio != null)
            {
                Hp = this.Ap * this.GradjevniDio.LogProracunU.U;
            }

            return Hp;
        }

        /// <summary>
        /// The sum of Aw·Uw·N over the current openings. It is 0 for an empty collection.
        /// </summary>
        private float OdrediHpOtvora()
        {
            float HpOtvora = 0;

            foreach (PregradniZidOtvor otvor in this.PregradniZidOtvori)
            {
                HpOtvora += otvor.Aw * otvor.Uw * otvor.N;
            }

            return HpOtvora;
        }

        /// <summary>
        /// Recomputes the wall term rather than reading the cached Hp, so it does not depend on the
        /// order of assignments in AzurirajProracun.
        /// </summary>
        private float OdrediHpe()
        {
            float Hpe = 0;
            float hpGradjevnogDijela = OdrediHpGradjevnogDijela();
            float hpOtvora = OdrediHpOtvora();

            Hpe = hpGradjevnogDijela + hpOtvora;

            return Hpe;
        }

        /// <summary>
        /// Unlike the rebuild in UpdatePregradniZidOtvori, this query also passes the zone. It
        /// returns the raw openings without wrapping them.
        /// </summary>
        public List<Proracuni.Otvori.Otvor> DohvatiOtvore()
        {
            return Proracuni.Otvori.OtvorCollection.Instance.GetOtvorListByGradjevniDio(this.GradjevniDio, this.Orijentacija, this.Zona);
        }


        #region ConditionalProperties

        /// <summary>
        /// strAp is read-only unless user input is on.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            this.EditAttribute<bool>("strAp", "isReadOnly", !this.ChkApKorisnickiUnos);
        }

        #endregion

        #region Functions

        #region ErrorFunctions

        /// <summary>
        /// PZGD-01 is active when no building part is linked, and PZGD-02 when Ap is 0. Every
        /// error's source and zone name are refreshed on each call; with no zone the name is empty.
        /// </summary>
        public override void CheckObjectValidity()
        {
            // The base checks run first. Both PZGD errors must already exist, which
            // InitializeErrorList guarantees.
            base.CheckObjectValidity();

            CustomError customError;

            customError = base.ErrorList.GetError("PZGD-01");
            customError.Active = (this.GradjevniDio == null)?true:false;
            
            customError = base.ErrorList.GetError("PZGD-02");
            // Tests the effective Ap. With no building part and user input off, Ap is 0, so both
            // errors are active.
            customError.Active = (this.Ap == 0) ? true : false;

            foreach (CustomError ce in base.ErrorList.Lista)
            {
                if (this.GradjevniDio != null)
                {
                    ce.ErrorSource = this.GradjevniDio.Naziv;
                }
                else
                {
                    ce.ErrorSource = "";
                }

                ce.NazivZone = this.strZona;
            }
        }

        /// <summary>
        /// This reads ChkApsorpcijskaPovrsina and the zone name (empty with no zone), so it must run
        /// after SetupFields or FillObject. Both kinds of wall use the same codes, PZGD-01
        /// and PZGD-02, with different wording.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();

            if (this.ChkApsorpcijskaPovrsina)
            {//aps povrsina
                base.ErrorList.AddError("PZGD-01", "Apsorpcijska površini nije definiran građevni dio!",
                    "", this, CustomErrorType.Error, strZona,false);

                base.ErrorList.AddError("PZGD-02", "Površina građevnog dijela Ap nije definirana!",
                    "", this, CustomErrorType.Error, strZona,false);
            }
            else
            { //pregradni zid
                base.ErrorList.AddError("PZGD-01", "Pregradnom zidu nije definiran građevni dio!",
                    "", this, CustomErrorType.Error, strZona,false);

                base.ErrorList.AddError("PZGD-02", "Površina građevnog dijela Ap nije definirana!",
                    "", this, CustomErrorType.Error, strZona,false);
            }
        }

        /// <summary>
        /// Setters raise ErrorsListChange. Here the errors are re-evaluated first, and then
        /// listeners are told the list has changed.
        /// </summary>
        private void PregradniZidGradjevniDio_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            base.OnErrorsListChanged();
        }
        #endregion
        #endregion   
        #endregion


        #region Converteri
        /// <summary>
        /// Offers only the building parts the collection lists as available for this wall. The list
        /// is exclusive, so the grid allows no free text. The strNazivGradjevnogDijela setter reads
        /// the number before the first colon of the chosen entry as an Id.
        /// </summary>
        internal class cmbGradjevniDijelovi : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                PregradniZidGradjevniDio pzgd = context.Instance as PregradniZidGradjevniDio;
                List<GradjevniDijelovi.GradjevniDio> list = PregradniZidGradjevniDioCollection.Instance.GetAvailableGradjevniDijelovi(pzgd);

                string[] stringArray = PregradniZidGradjevniDioCollection.Instance.GetIdentifiedColumn<GradjevniDijelovi.GradjevniDio>("Naziv", list,"Id");
                return new TypeConverter.StandardValuesCollection(stringArray);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {

                return true;
            }
        }

        /// <summary>
        /// Offers the orientations available for this wall. The chosen entry's number before the
        /// colon is read as an Id by strOrijentacija.
        /// </summary>
        internal class cmbOrijentacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                PregradniZidGradjevniDio pzgd = context.Instance as PregradniZidGradjevniDio;
                List<DataBase.Shared.Orijentacija> list = PregradniZidGradjevniDioCollection.Instance.GetAvailableOrijentacije(pzgd);

                string[] stringArray = DataBase.Shared.OrijentacijaCollection.Instance.GetIdentifiedColumn<DataBase.Shared.Orijentacija>("Naziv", list, "Id");
                return new TypeConverter.StandardValuesCollection(stringArray);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {

                return true;
            }
        }


        /// <summary>
        /// Entries come from the coefficient collection's indexed Boja column. The strBoja setter
        /// subtracts one from the leading number to get the index.
        /// </summary>
        internal class cmbKoeficijentiApsorpcije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] stringArray = KoeficijentApsorpcijeCollection.Instance.GetIndexedColumn("Boja");
                return new TypeConverter.StandardValuesCollection(stringArray);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {

                return true;
            }
        }



        /// <summary>
        /// The two values match what StrApKorisnickiUnos accepts, where only "Da" means true.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] stringArray = { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(stringArray);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {

                return true;
            }
        }
        #endregion
    }
}
