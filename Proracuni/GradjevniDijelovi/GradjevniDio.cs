/*
 * Represents one building part of a zone and keeps it in step with a row in the GradjevniDijelovi
 * table. It holds the part's basic data, its area, surface-resistance, fastener, support, air-gap
 * and inverted-roof inputs, and its layer collection, and it shows them in a property grid. Each
 * constructor first seeds defaults through SetupFields. A new part is then inserted and takes its
 * generated id, while an existing part is filled from a database row. After that the constructor
 * hooks the part's own change events and builds the U, DinK and diffusion calculators that the
 * read-only result properties read from. Every setter shown that writes to the database skips
 * unchanged values, raises its change events and then UPDATEs only its own column, and Dispose
 * undoes the setup and deletes the row.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using DataBase;
using DataBase.Catalogs;
using Proracuni.KlimatskiPodaci;
using Proracuni.Zone;
using Proracuni.ProjectNew;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class GradjevniDio : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Categories
        /// <summary>
        /// The two-digit prefixes keep these groups in the intended order, because a property grid
        /// sorts category names alphabetically by default.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catPovrsina = "02. Površina građevnog dijela";
        public const string catEpsilon = "03. Plošni otpori prijelaza topline";
        public const string catIstake = "04. Neravne površine - Istake";
        public const string catTiple = "05. Utjecaj mehaničkih pričvrsnica";
        public const string catNosaci = "06. Nosači vjetrenih fasada";
        public const string catZracneSupljine = "07. Zračne šupljine";
        public const string catObrnutiKrovovi = "08. Obrnuti krovovi";
        public const string catProracuni = "09. Proračuni";
        public const string category = "Osnovni podaci o građevnom dijelu";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka građevnog dijela";
        #endregion

        #region Variables
        /// <summary>
        /// Primary key. A new part gets it from the insert, and a loaded part gets it from its row;
        /// it stays 0 when the Id constructor finds no matching row.
        /// </summary>
        private int _id;
        private string _naziv;
        /// <summary>
        /// Chosen in SetupFields from the last selected type. SetupFields copies its HdUkljucen,
        /// IzostavljenIzSolarnih, KutNagiba and PripadaOplosju values into the flag and slope
        /// fields below.
        /// </summary>
        private VrstaGradjevnogDijela _vrstaGradjevnogDijela;
        private Zona _zona;
        private VrstaPokrova _vrstaPokrova;
        private ZracnaSupljinaSlika _zracnaSupljinaSlika;
        private AlfaKoeficijentTiple _alfaKoeficijentTiple;
        private TipTiple _tipTiple;
        private AlfaKoeficijentNosaca _alfaKoeficijentNosaca;
        private TipNosaca _tipNosaca;

        private float _debljina;

        /// <summary>
        /// The int flags in this region are seeded by SetupFields, either as literal 0 or 1 or
        /// copied from the type entry, rather than stored as bool.
        /// </summary>
        private int _transmisijskiSelected;
        private int _korisnickiTi; // flag to use user defined Ti
        /// <summary>
        /// Starts from Settings.Instance.Zone_Ti in SetupFields, not from the assigned zone.
        /// </summary>
        private float _ti; // unutarnja temperatura u °C

        // solarne dobitke topline
        protected int _chkIzostavljenIzSolarnih; // flag to determine if building part is omitted from solar calculations
        /// <summary>
        /// Starts at 1 in SetupFields.
        /// </summary>
        private float _f_sh_ob; // shading factor
        private KoeficijentSolarneApsorpcije _koeficijentSolarneApsorpcije;

        // koeficijent nagiba (ako< 20° onda ga je potrebno povecati za 0.02)
        private int _chkOplosje; // fleg for Oplosje Collection
        /// <summary>
        /// The total and its eight suffixed partial areas are all zeroed in SetupFields.
        /// </summary>
        private float _Agd; // površina svih sustava
        private float _AgdI;
        private float _AgdZ;
        private float _AgdS;
        private float _AgdJ;
        private float _AgdSI;
        private float _AgdSZ;
        private float _AgdJI;
        private float _AgdJZ;
        private float _nagib; // stupnjevi

        // eq 3-5 ; Eq 3.9; Tablica 5
        private int _chkEpsilon; // Checkbox
        /// <summary>
        /// Both emission factors start at 0.90, and _chkEpsilon starts at 0.
        /// </summary>
        private float _epsilonVanjski; // vanjski faktor emisije
        private float _epsilonUnutarnji; // unutarnji faktor emisije

        // eq 3-6 ; eq 3-8
        // Tablica 5.
        // Konvekcija ; kao faktor za rsi i rse
        // Ovisi od temperaturne razlike
        private int _chkIstaka; // checkbox
        /// <summary>
        /// Both areas start at 0, and _chkIstaka starts at 0.
        /// </summary>
        private float _istakaA; // površina sloja zraka
        private float _istakaAp; // površina građevnog dijela

        // Eq 3-7
        // Tablica 6.
        private int _tiple; // Checkbox
        /// <summary>
        /// The fastener count and diameter start at 0; SetupFields does not set _af or the _tiple
        /// flag.
        /// </summary>
        private int _brojTipli; // Broj tipli
        private float _promjerTiple; // [m]
        private float _af; // α ; ovisno o tipu tiple


        // Tablica 7.
        // Razredi :
        // 1 - materijal bez otpora
        // 2 - materijal s malim otporom, proracun ide kao i za tiple
        // 3 - materijal sa srednjim toplinskim otporom (d<4mm<)
        private int _nosaci;
        private int _brojNosaca;
        private float _promjerNosaca;
        private float _plostinaPresjekaNosaca;

        // Tablica 9
        // eq 3.3.1
        private float _d_0; // debljina sloja (ispuna) koji ima jednako velik R koliko i zračna šupljina
        private float _d_1; // debljina ispune iza zračne šupljine

        // eq 3.3.3
        private float _alfa_tiple; // koeficijent provođenja topline pricvrsnice
        private float _delta_U_f; // Eq. 3.3.3

        // Tablica 10
        private float _r1; // toplinski otpor sloja između zračne šupljine i vanjskog okoliša [m2K/W]
        private float _rTh; // toplinski otpor zračne šupljine

        // Eq 3-15
        private int _obrnutiKrovovi; // checkbox
        private GradKolicinaOborina _gradKolicinaOborina; // K - empirijski koeficijent ovisan o količini oborina u °C
        /// <summary>
        /// Starts at 0.04 in SetupFields.
        /// </summary>
        private float _fxFaktor; // Nadomjesna debljina ispune (d_0)

        // Podaci za određivanje koeficijenta transporta vlage
        private int _definiranMaxU; // Definiran maksimalni Umax za građevni dio? ( true - da)

        // Pozicioniranje slojeva
        private SlojCollection _slojevi;

        // Proracuni
        private LogProracunU _logProracunU;
        /// <summary>
        /// All three calculators are created in every constructor with this part as their owner.
        /// ProracunU, ProracunMaxU, ZadovoljavaU and DozvoljeniFRsi only read strings from them.
        /// </summary>
        private LogProracunDinK _logProracunDinK;
        private LogProracunDifuzije _logProracunDifuzije;

        // korisnicki upisana vrijednost U
        // Koristi se za EPBD i zgrade projektirane
        // na osnovu drugih standarda ili propisa
        private float _korisnickiU;

        #endregion

        #region Events
        private EventHandler _eventHandler01;

        private EventHandler _eventHandler02;

        private EventHandler _eventHandler03;

        private EventHandler _eventHandler04;

        private EventHandler _eventHandler05;

        private EventHandler _eventHandler06;

        private EventHandler _eventHandler07;

        private EventHandler _eventHandler08;

        private EventHandler _eventHandler09;

        private EventHandler _eventHandler10;

        private EventHandler _eventHandler11;

        private EventHandler _eventHandler12;

        private EventHandler _eventHandler13;

        private EventHandler _eventHandler14;

        private EventHandler _eventHandler15;

        private EventHandler _eventHandler16;

        private EventHandler _eventHandler17;

        private EventHandler _eventHandler18;

        /// <summary>
        /// Static, so one delegate is shared by every GradjevniDio instance, unlike the eighteen
        /// per-instance fields above.
        /// </summary>
        static EventHandler _staticEventHandler;
        #endregion

        #region Initializing

        /// <summary>
        /// Creates a brand-new part and its database row.
        /// </summary>
        public GradjevniDio()
        {
            // Defaults must be in place before CreateSQLInsert builds the INSERT from this object,
            // so the new row starts with the same values as the fields.
            this.SetupFields();

            // umetanje u bazu
            string sqlGD = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlGD);

            // The id is read straight after the insert. The subscriptions, calculators and
            // validity check that follow therefore see the real key, not 0.
            this._id = ManageDB.GetLastInsertedId();

            this.SubscribeEvents();
            
            this._logProracunU = new LogProracunU(this);
            this._logProracunDifuzije = new LogProracunDifuzije(this);
            this._logProracunDinK = new LogProracunDinK(this);

            this.InitializeErrorList();
            // Only this constructor runs CheckObjectValidity; the two loading constructors stop
            // after InitializeErrorList.
            this.CheckObjectValidity();
        }

        /// <summary>
        /// Loads an existing part by key using its own query.
        /// </summary>
        public GradjevniDio(int Id)
        {
            this.SetupFields();

            DbDataReader drObject = ManageDB.GetDataReader("SELECT * FROM GradjevniDijelovi WHERE Id = '" + Id + "'");
            // If no row matches, Read returns false, FillObject is skipped and the part keeps the
            // SetupFields defaults with Id 0. The reader is closed either way.
            if (drObject.Read())
            {
                this.FillObject(drObject);
            }
            drObject.Close();

            this._logProracunU = new LogProracunU(this);
            this._logProracunDifuzije = new LogProracunDifuzije(this);
            this._logProracunDinK = new LogProracunDinK(this);

            this.SubscribeEvents();
            this.InitializeErrorList();


        }

        /// <summary>
        /// Loads from a reader that the caller has already positioned on a row. This constructor
        /// neither calls Read nor closes the reader, so those steps stay with the caller.
        /// </summary>
        public GradjevniDio(DbDataReader dr)
        {
            this.SetupFields();

            this.FillObject(dr);

            this.SubscribeEvents();

            this._logProracunU = new LogProracunU(this);
            this._logProracunDifuzije = new LogProracunDifuzije(this);
            this._logProracunDinK = new LogProracunDinK(this);

            this.InitializeErrorList();
        }

        /// <summary>
        /// Fills fields from the current reader row through the base InitializeObject. The catch
        /// rethrows unchanged, so a failure still propagates out of the calling constructor.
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
        #endregion

        #region Other Destructors

        /// <summary>
        /// Tears the part down in a fixed order: events, then layers, then calculators, then the
        /// database row of objectToDispose.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Unhooking first keeps layer removal below from firing this part's SlojRemoved
            // handler and its recalculation.
            this.UnsubscribeEvents();

            // Disposing slojevi
            this.Slojevi.IskljuciSveDogadjaje();
            // Count is captured once because each Remove shrinks the list, and index 0 is removed
            // every time. For example, 3 layers gives three removals of [0], leaving the list
            // empty. Collection events are switched off around the loop and switched back on
            // before the collection is dropped.
            for (int Count = this.Slojevi.Count, i = 0; i < Count; i++)
            {
                this.Slojevi.Remove(this.Slojevi[0]);
            }
            this.Slojevi.UkljuciSveDogadjaje();
            this.Slojevi = null;

            // Disposing Difuzije logProracun
            this.LogProracunDifuzije.Dispose();
            this.LogProracunDifuzije = null;

            // Disposing DinK logProracun
            this.LogProracunDinK.Dispose();
            this.LogProracunDinK = null;

            // The DELETE is built from the passed object, not from this, after the in-memory
            // teardown.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;
        }


        /// <summary>
        /// Shared by all three constructors. It runs before any database data is read, so loaded
        /// values then overwrite these defaults.
        /// </summary>
        private void SetupFields()
        {
            this.CorrespondingTable = "GradjevniDijelovi";
            this._naziv = "";

            // The `as` cast gives null when the active zone is not a Zona, and the part is then
            // created without a zone.
            this._zona = SharedGlobals.Instance.ActiveZona as Zona;
            // The collection index is the stored id minus one. For example,
            // IdLastSelectedVrstaGradjevnogDijela 4 picks entry [3].
            this._vrstaGradjevnogDijela = VrstaGradjevnogDijelaCollection.Instance[SharedGlobals.Instance.IdLastSelectedVrstaGradjevnogDijela - 1];
            // The first roof covering entry is the default.
            this._vrstaPokrova = VrstaPokrovaCollection.Instance[0];
            this._alfaKoeficijentTiple = null;
            this._tipTiple = null;
            this._alfaKoeficijentNosaca = null;
            this._tipNosaca = null;


            // These reads go through the property, which returns the field assigned at the start
            // of this method, so that assignment must come first. The copies are made only here;
            // the VrstaGradjevnogDijela setter does not recopy them.
            this._transmisijskiSelected = this.VrstaGradjevnogDijela.HdUkljucen;
            this._chkIzostavljenIzSolarnih = this.VrstaGradjevnogDijela.IzostavljenIzSolarnih;

            this._nagib = this.VrstaGradjevnogDijela.KutNagiba;

            this._chkOplosje = this.VrstaGradjevnogDijela.PripadaOplosju;
            this._koeficijentSolarneApsorpcije = KoeficijentSolarneApsorpcijeCollection.Instance.GetDefault();

            this._Agd = 0;
            this._AgdI = 0;
            this._AgdZ = 0;
            this._AgdS = 0;
            this._AgdJ = 0;
            this._AgdSI = 0;
            this._AgdSZ = 0;
            this._AgdJI = 0;
            this._AgdJZ = 0;

            this._chkEpsilon = 0;
            ////  currently we assume that the epsilon is allways high
            this._epsilonVanjski = 0.90F;
            this._epsilonUnutarnji = 0.90F;

            this._chkIstaka = 0;
            this._istakaA = 0;
            this._istakaAp = 0;

            this._promjerTiple = 0;
            this._brojTipli = 0;


            this._korisnickiTi = 0; // 0 = ne; 1 = da

            // temp vrijednosti
            this._ti = Settings.Instance.Zone_Ti;

            this._korisnickiU = 0;
            this._fxFaktor = 0.04F;

            // _definiranMaxU and _f_sh_ob both start at 1 for a new part.
            this._definiranMaxU = 1;
            this._f_sh_ob = 1;
        }

        /// <summary>
        /// The part listens to its own change events, so a change raised by one setter drives the
        /// matching recalculation handler.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProracunChange += new EventHandler(this.GradjevniDio_ProracunChange);
            this.PovrsinaChanged += new EventHandler(this.GradjevniDio_PovrsinaChanged);
            this.KorisnickiUChanged += new EventHandler(this.GradjevniDio_KorisnickiUChanged);
            this.ErrorsListChange += new EventHandler(this.GradjevniDio_ErrorsListChange);
            // Adding and removing a layer both go to the same handler.
            this.SlojAdded += new EventHandler(this.GradjevniDio_SlojCollectionChanged);
            this.SlojRemoved += new EventHandler(this.GradjevniDio_SlojCollectionChanged);
            this.ProracunDifuzijeChanged += new EventHandler(this.GradjevniDio_ProracunDifuzijeChanged);
            // PRACUN PRIČVRSNICA
            this.ProracunPricvrsnicaChanged += new EventHandler(this.GradjevniDio_ProracunPricvrsnicaChanged);
            // PRORAČUN ZRAČNIH ŠUPLJINA
            this.ProracunZracnihSupljinaChanged += new EventHandler(this.GradjevniDio_ProracunZracnihSupljinaChanged);
            // PRORAČUN VENTILIRANIH FASADA
            this.ProracunNosacaChanged += new EventHandler(this.GradjevniDio_ProracunNosacaChanged);
            // PRORAČUN OBRNUTIH KROVOVA
            this.ProracunObrnutihKrovovaChanged += new EventHandler(this.GradjevniDio_ProracunObrnutihKrovovaChanged);

            this.VrstaGradjevnogDijelaChanged += new EventHandler(this.GradjevniDio_VrstaGradjevnogDijelaChanged);

            // This subscription places this instance in logNewProject's invocation list until
            // UnsubscribeEvents removes it.
            logNewProject.VrstaObjektaChanged += new EventHandler(this.logNewProject_VrstaObjektaChanged);
        }

        /// <summary>
        /// Removal works with freshly created delegates because delegates compare equal by target
        /// and method. This list must mirror SubscribeEvents entry for entry.
        /// </summary>
        public void UnsubscribeEvents()
        {
            this.ProracunChange -= new EventHandler(this.GradjevniDio_ProracunChange);
            this.PovrsinaChanged -= new EventHandler(this.GradjevniDio_PovrsinaChanged);
            this.KorisnickiUChanged -= new EventHandler(this.GradjevniDio_KorisnickiUChanged);
            this.ErrorsListChange -= new EventHandler(this.GradjevniDio_ErrorsListChange);
            this.SlojAdded -= new EventHandler(this.GradjevniDio_SlojCollectionChanged);
            this.SlojRemoved -= new EventHandler(this.GradjevniDio_SlojCollectionChanged);
            this.ProracunDifuzijeChanged -= new EventHandler(this.GradjevniDio_ProracunDifuzijeChanged);
            this.ProracunPricvrsnicaChanged -= new EventHandler(this.GradjevniDio_ProracunPricvrsnicaChanged);
            this.ProracunZracnihSupljinaChanged -= new EventHandler(this.GradjevniDio_ProracunZracnihSupljinaChanged);
            this.ProracunNosacaChanged -= new EventHandler(this.GradjevniDio_ProracunNosacaChanged);
            this.ProracunObrnutihKrovovaChanged -= new EventHandler(this.GradjevniDio_ProracunObrnutihKrovovaChanged);
            this.VrstaGradjevnogDijelaChanged -= new EventHandler(this.GradjevniDio_VrstaGradjevnogDijelaChanged);

            logNewProject.VrstaObjektaChanged -= new EventHandler(this.logNewProject_VrstaObjektaChanged);
        }
        #endregion

        #region Properties
        // Logika
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            // A constant display name that is hidden from every grid view.
            get { return "Građevni dio"; }
        }

        /// <summary>
        /// Exposes _newGradjevniDioName, a value the Naziv setter refuses to store.
        /// </summary>
        public static string NewGradjevniDioName { get { return GradjevniDio._newGradjevniDioName; } }

        #region OsnovniPodaci
        // 01.
        [SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [Category(catOsnovniPodaci)]
        [IdejniProjektVisible(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj građevnog dijela.")]
        [DataBase(true)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [Browsable(true)]
        public int Id
        {
            // The private setter raises a change only when the value actually differs.
            get { return _id; }
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        // 02.
        [ReadOnly(false)]
        [SlobodnostojeceVisible(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [DisplayName("Naziv")]
        [Description("Naziv građevnog dijela bi trebao olakšati prepoznavanje građevnog dijela.")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        public string Naziv
        {
            get
            {
                // A null or empty stored name reads as "Novi građevni dio", but the field itself
                // stays empty.
                if (this._naziv != null && this._naziv != string.Empty)
                {
                    return this._naziv;
                }
                else
                {
                    return "Novi građevni dio";
                }
            }
            set
            {
                // The setter ignores both an unchanged value and a value equal to
                // NewGradjevniDioName, so neither triggers events or a database write.
                if (this._naziv != value && value != GradjevniDio.NewGradjevniDioName)
                {
                    this._naziv = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnErrorsListChange();

                    // Only the Naziv column is written, after the change and error-list events
                    // have run.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        // 03.
        // @ construction_tmp.htm
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        public VrstaGradjevnogDijela VrstaGradjevnogDijela
        {
            get { return _vrstaGradjevnogDijela; }
            set
            {
                if (this._vrstaGradjevnogDijela != value)
                {
                    this._vrstaGradjevnogDijela = value;
                    // Read-only attributes are refreshed before any event fires, so listeners see
                    // grid state that matches the new type. Then comes the event sequence: value,
                    // visual, calculation, area, properties and type change.
                    this.RefreshPropertiesReadOnlyAttribute();
                    OnPropertyValueChanged();
                    OnVisualChange(false);
                    OnProracunChange();
                    OnPovrsinaChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnVrstaGradjevnogDijelaChanged();

                    // Persists the key that IdVrsteGradjevnihDijelova reads back from the new
                    // type.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteGradjevnihDijelova"));
                }
            }
        }

        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [DataBase(true)]
        public int IdVrsteGradjevnihDijelova
        {
            get
            {
                // Reports 0 when no type is assigned.
                if (this.VrstaGradjevnogDijela != null)
                {
                    return this.VrstaGradjevnogDijela.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Assigning through the property runs the full change sequence, including the
                // database write of this same column.
                this.VrstaGradjevnogDijela = VrstaGradjevnogDijelaCollection.Instance.Find(value);
            }
        }

        [EnergetskiCertifikatVisible(true)]
        [Browsable(true)]
        [GlavniProjektVisible(true)]
        [SlobodnostojeceVisible(true)]
        [DisplayName("Vrsta")]
        [Description("Vrsta građevnog dijela.")]
        [DefaultValue("Vanjski zidovi")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbVrstaGradjevnogDijela))]
        [Tag("pgVrstaGradDijela")]
        [ReadOnly(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        public string strVrstaGradjevnogDijela
        {
            get
            {
                if (this.VrstaGradjevnogDijela != null)
                {
                    return this.VrstaGradjevnogDijela.Vrsta;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                int id;

                // Accepts either a bare id or an "index:text" combo value. "5" is parsed as id 5,
                // while "3:..." reads the Id column of catalog row 2, because the prefix is
                // 1-based. A bare value that is not a number makes int.Parse throw.
                if (value.IndexOf(":") == -1)
                {
                    id = int.Parse(value);
                }
                else
                {
                    id = Convert.ToInt32(VrsteGradjevnihDijelova.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }

                this.VrstaGradjevnogDijela = VrstaGradjevnogDijelaCollection.Instance.Find(id);
            }
        }

        // 04.
        [SlobodnostojeceVisible(true)]
        [IdejniProjektVisible(true)]
        [GlavniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [DisplayName("Zona")]
        [Description("Zona kojoj pripada građevni dio.")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbZona))]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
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
            set
            {
                // The value must contain a colon; without one IndexOf returns -1 and Substring
                // throws. The 1-based prefix indexes ZonaCollection directly rather than through
                // Find, so "2:..." selects entry [1].
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;

                this.Zona = ZonaCollection.Instance[id];
            }
        }

        [EnergetskiCertifikatVisible(false)]
        [SlobodnostojeceVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        public Zona Zona
        {
            get { return _zona; }
            set
            {
                if (this._zona != value)
                {
                    this._zona = value;
                    // A zone change also raises the shared collection-changed event, so views
                    // outside this part can regroup it. Then the IdZone column is written.
                    OnZonaChanged();
                    OnPropertyValueChanged();
                    SharedEvents.OnGradjevniDioCollectionChanged(true);

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        [DataBase(true)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public int IdZone
        {
            get
            {
                // Reports 0 when no zone is assigned.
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
                // Unlike strZona, this setter looks the zone up by key through Find.
                this.Zona = ZonaCollection.Instance.Find(value);
            }
        }

        //11.
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public VrstaPokrova VrstaPokrova
        {
            get { return _vrstaPokrova; }
            set
            {
                // A change of roof covering triggers recalculation and then writes IdVrstePokrova.
                if (this._vrstaPokrova != value)
                {
                    this._vrstaPokrova = value;
                    OnPropertyValueChanged();
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstePokrova"));
                }
            }
        }

        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        [DataBase(true)]
        public int IdVrstePokrova
        {
            get
            {
                // Reports 0 when no roof covering is assigned.
                if (this.VrstaPokrova != null)
                {
                    return this.VrstaPokrova.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.VrstaPokrova = VrstaPokrovaCollection.Instance.Find(value);
            }
        }

        // 16.
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [DataBase(true)]
        public float KorisnickiU
        {
            get { return _korisnickiU; }
            set
            {
                if (this._korisnickiU != value)
                {
                    // A change of the user-entered U raises its own event, recalculation and an
                    // error-list refresh, then writes the KorisnickiU column.
                    this._korisnickiU = value;
                    OnPropertyValueChanged();
                    OnKorisnickiUChanged();
                    OnProracunChange();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiU"));
                }
            }
        }

        // 17.
        [GlavniProjektVisible(true)]
        [Description("Vrsta pokrova kod krovnih građevnih dijelova.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbVrstaPokrova))]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [DisplayName("Vrsta pokrova")]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [Hidable(true)]
        [DefaultValue("Pokrov crijepom, bez krovne ljepenke, oplatnih ploča, ili sličnog.")]
        public string strVrstaPokrova
        {
            get
            {
                if (this.VrstaPokrova != null)
                {
                    return this.VrstaPokrova.Vrsta;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Requires an "index:text" value. For example, "2:..." reads the Id column of row
                // 1 in VrstePokrova and then finds that id in VrstaPokrovaCollection.
                int id = Convert.ToInt32(VrstePokrova.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                this.VrstaPokrova = VrstaPokrovaCollection.Instance.Find(id);
            }
        }

        // 18.
        [DisplayName("HD")]
        [DefaultValue("Da")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [Description("Koeficijent transmisijskog toplinskog gubitka H<sub>D</sub> kroz građevne dijelove zgrade koji razdvajaju grijani prostor od vanjskog zraka.")]
        public string strChkTransmisijskiSelected
        {
            get
            {
                if (this.ChkTransmisijskiSelected)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool pom = false;


                // Only the exact string "Da" maps to true; "da", "Ne" or any other text sets
                // false.
                if (value == "Da")
                {
                    pom = true;
                }

                this.ChkTransmisijskiSelected = pom;
            }
        }
        #endregion

        #region Površina građevnog dijela


        // 21.
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        public float Debljina
        {
            get { return _debljina; }
            set
            {
                // Raises only a value change and writes nothing to the database, unlike the
                // persisted setters above.
                if (this._debljina != value)
                {
                    this._debljina = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Description("Ukupna debljina građevnog dijela.")]
        [DefaultValue("0,00")]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        [DisplayName("Debljina")]
        public string strDebljina
        {
            get
            {
                // Shown with two decimals in the current culture. For example, 0.3456 displays as
                // "0,35" under a comma-decimal culture, matching the "0,00" default.
                return string.Format("{0:0.00}", Debljina);
            }
        }
        #endregion

        #region 4. Proračun U (i maksimalni dozvoljeni Umax)

        // 35.
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [IdejniProjektVisible(false)]
        [DisplayName("Korisnički unos U")]
        [Description("Korisnički definiran koeficijent prolaska topline građevnog dijela [W/m<sup>2</sup>K].")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(false)]
        public string StrKorisnickiU
        {
            get
            {
                return string.Format("{0:0.00}", this.KorisnickiU);
            }
            set
            {
                float result = 0;

                // Parsing uses the current culture. Text that cannot be parsed leaves KorisnickiU
                // unchanged and raises no events.
                if (float.TryParse(value, out result))
                {
                    this.KorisnickiU = result;
                }
            }
        }

        // 36.
        [Browsable(true)]
        [DefaultValue("0,00")]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [Category(catOsnovniPodaci)]
        [SlobodnostojeceVisible(true)]
        [ReadOnly(true)]
        [DisplayName("U")]
        [Description("Koeficijent prolaska topline građevnog dijela [W/m<sup>2</sup>K].")]
        public string ProracunU
        {
            // Returns the calculator's preformatted text as is; this property does no calculation
            // itself.
            get { return this.LogProracunU.strProracunU; }
        }


        // 37.
        [Category(catOsnovniPodaci)]
        [DefaultValue("Da")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [DisplayName("Definiran U(max)")]
        [Description("Pokazuje da li se za građevni dio primjenjuju odredbe o maksimalnom dozvoljenom koeficijentu prolaska topline U.")]
        public string strChkDefiniranUMax
        {
            get
            {
                if (this.ChkDefiniranMaxU)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool pom = false;

                // Same mapping as the HD flag: only the exact string "Da" sets ChkDefiniranMaxU to
                // true.
                if (value == "Da")
                {
                    pom = true;
                }

                ChkDefiniranMaxU = pom;
            }
        }


        // 38.
        [GlavniProjektVisible(true)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [DisplayName("U (max)")]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [DefaultValue("0,00")]
        [Description("Maksimalni dozvoljeni koeficijent prolaska topline građevnog dijela [W/m<sup>2</sup>K].")]
        public string ProracunMaxU
        {
            // Reads the maximum-U text from the same calculator as ProracunU.
            get { return this.LogProracunU.strMaxU; }
        }

        // 39.
        [Category(catOsnovniPodaci)]
        [DefaultValue("Da")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [Description("Pokazuje da li građevni dio zadovoljava Proračun U.")]
        [DisplayName("U zadovoljava")]
        public string ZadovoljavaU
        {
            // The pass/fail text also comes straight from the U calculator.
            get { return this.LogProracunU.Zadovoljava; }
        }
        // 40.
        [Description("Maksimalni dozvoljeni fRsi.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [DefaultValue("0,00")]
        [DisplayName("fRsi (max)")]

        public string DozvoljeniFRsi
        {
            // Unlike the U results, this value comes from the diffusion calculator.
            get { return this.LogProracunDifuzije.StrDozvoljeniFRsi; }
        }
        #endregion
        #endregion
    }
}
