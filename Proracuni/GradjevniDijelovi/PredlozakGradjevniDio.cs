/*
 * Holds one building-component template with its layers and lets a property grid show and edit it.
 * Most stored values come in pairs. A hidden typed property is marked as a database column and
 * raises OnPropertyValueChanged only when its value really changes, and a visible string property
 * formats that value for the grid and parses the editor's text back. Every constructor runs
 * SetupFields first, may then fill the object from a data reader through InitializeObject, and
 * subscribes events last. Catalogue choices are kept as object references but persisted as Ids
 * looked up in the matching singleton collections. Saving, deleting and turning the template into
 * a component of the active zone each walk the layer tree in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;
using System.Globalization;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>Predložak građevnog dijela s pripadajućim slojevima.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PredlozakGradjevniDio : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// The numeric prefixes put the categories in this order when the grid sorts them by name.
        /// The attributes below repeat these texts as literals instead of using the constants, so
        /// editing a constant alone does not rename a grid category.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catPovrsina = "02. Površina građevnog dijela";
        public const string catEpsilon = "03. Plošni otpori prijelaza topline";
        public const string catIstake = "04. Neravne površine - Istake";
        public const string catTiple = "05. Utjecaj mehaničkih spojnica";
        public const string catNosaci = "06. Nosači vjetrenih fasada";
        public const string catZracneSupljine = "07. Zračne šupljine";
        public const string catObrnutiKrovovi = "08. Obrnuti krovovi";
        public const string catProracuni = "09. Proračuni";
        public const string category = "Osnovni podaci o građevnom dijelu";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka građevnog dijela";

        /// <summary>
        /// Backing field of the static CurrentlyCreatedPredlozak property; it belongs to the class,
        /// not to any one instance.
        /// </summary>
        private static PredlozakGradjevniDio _currentlyCreatedPredlozak;
        private int _id;
        private string _naziv;
        private VrstaGradjevnogDijela _vrstaGradjevnogDijela;
        private VrstaPokrova _vrstaPokrova;
        private ZracnaSupljinaSlika _zracnaSupljinaSlika;
        private AlfaKoeficijentTiple _alfaKoeficijentTiple;
        private TipTiple _tipTiple;
        private AlfaKoeficijentNosaca _alfaKoeficijentNosaca;
        private TipNosaca _tipNosaca;
        /// <summary>
        /// Flags like this one are stored as ints, and the bool wrappers write only 0 or 1. Each
        /// flag also has a "Da"/"Ne" string property on top of the bool one.
        /// </summary>
        private int _transmisijskiSelected;
        private int _korisnickiTi;
        private float _ti;
        /// <summary>
        /// Protected rather than private, so derived classes can read or write the flag directly
        /// and bypass the change notification in its property.
        /// </summary>
        protected int _chkIzostavljenIzSolarnih;
        private float _f_sh_ob;
        private KoeficijentSolarneApsorpcije _koeficijentSolarneApsorpcije;
        private int _chkOplosje;
        /// <summary>
        /// The total area comes first, followed by eight orientation areas named in the grid
        /// descriptions (east, west, north, south and the four diagonals). Each is stored on its
        /// own and none is derived from the others here.
        /// </summary>
        private float _Agd;
        private float _AgdI;
        private float _AgdZ;
        private float _AgdS;
        private float _AgdJ;
        private float _AgdSI;
        private float _AgdSZ;
        private float _AgdJI;
        private float _AgdJZ;
        private float _nagib;
        private int _chkEpsilon;
        private float _epsilonVanjski;
        private float _epsilonUnutarnji;
        private int _chkIstaka;
        private float _istakaA;
        private float _istakaAp;
        private int _tiple;
        private int _brojTipli;
        private float _promjerTiple;
        private int _nosaci;
        private int _brojNosaca;
        private float _promjerNosaca;
        private int _obrnutiKrovovi;
        private KlimatskiPodaci.GradKolicinaOborina _gradKolicinaOborina;
        private float _fxFaktor;
        /// <summary>
        /// Both fields stay null until their getters create them on first access.
        /// </summary>
        private PredlozakSlojCollection _predlozakSlojevi;
        private PredlozakLogProracunDifuzije _predlozakLogProracunDifuzije;
        /// <summary>
        /// A nonzero value marks a predefined template, and ObrisiTemplatePredlozak refuses to
        /// delete such a template.
        /// </summary>
        private int _predefiniran;
        private int _definiranMaxU;
        /// <summary>
        /// The user-entered U value starts at 0 and changes only through KorisnickiU or its string
        /// form.
        /// </summary>
        private float _korisnickiU;

        /// <summary>Događaj koji javlja promjenu prikaza građevnog dijela.</summary>
        public event EventHandler VisualChange;

        /// <summary>Konstruktor klase PredlozakGradjevniDio.</summary>
        public PredlozakGradjevniDio()
        {
            // SetupFields runs before any values are loaded so that every field has a default even
            // when the reader supplies no column for it.
            SetupFields();
            SubscribeEvents();
        }
        /// <summary>Konstruktor klase PredlozakGradjevniDio. Učitava predložak iz baze prema identifikacijskom broju.</summary>
        /// <param name="Id">Identifikacijski broj predloška.</param>
        public PredlozakGradjevniDio(int Id)
        {
            SetupFields();
            // Loads a single row by primary key; when no row matches, the object keeps the
            // defaults from SetupFields and Id stays 0. Event subscription is done only after
            // filling, so loading values does not go through subscribed handlers.
            DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM PredlozakGradjevniDijelovi WHERE Id = '" + Id + "'");
            if (dbDataReader.Read())
            {
                FillObject(dbDataReader);
            }
            // This constructor closes the reader because it opened it. The reader constructor
            // below leaves closing to its caller.
            dbDataReader.Close();
            SubscribeEvents();
        }
        /// <summary>Konstruktor klase PredlozakGradjevniDio. Inicijalizira vrijednosti iz <see cref="DbDataReader"/>-a.</summary>
        /// <param name="dr"><c>dr</c> klase <see cref="DbDataReader"/>.</param>
        public PredlozakGradjevniDio(DbDataReader dr)
        {
            // Defaults first, then the reader's values overwrite them; the caller owns the reader
            // and must have positioned it on a row, since no Read is called here.
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
        }
        private void FillObject(DbDataReader dr)
        {
            // InitializeObject assigns columns through the properties marked as database columns,
            // so each assignment also raises OnPropertyValueChanged.
            InitializeObject(this, dr);
        }
        /// <summary>
        /// Detaches events and empties the layer collection. The template's own field values are
        /// left as they are.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            // Removes layers from the end backwards so that removing one does not shift the
            // indexes still to be visited.
            for (int i = PredlozakSlojevi.Count - 1; i >= 0; i--)
            {
                PredlozakSlojevi.Remove(PredlozakSlojevi[i]);
            }
            // This only clears the local parameter; the caller's reference is left unchanged.
            objectToDispose = null;
        }
        /// <summary>Inicijalno setupiranje atributa klase <see cref="PredlozakGradjevniDio"/>.</summary>
        private void SetupFields()
        {
            // Fields not assigned here keep the language defaults of 0 or null, for example _id,
            // _tiple, _nosaci, _obrnutiKrovovi, _fxFaktor, _predefiniran, _korisnickiTi and the
            // air-gap and precipitation references. Every assignment writes a field directly, so
            // no change notification fires during setup.
            CorrespondingTable = "PredlozakGradjevniDijelovi";
            _naziv = "";
            // The default component type is the first entry of the catalogue collection, so the
            // collection must hold at least one entry before any template is created.
            _vrstaGradjevnogDijela = VrstaGradjevnogDijelaCollection.Instance[0];
            // Relies on a non-empty collection just like the line above, this time for the roofing
            // type.
            _vrstaPokrova = VrstaPokrovaCollection.Instance[0];
            // The fastener and support catalogue choices start empty. Their Id properties
            // therefore report 0 and their display strings stay empty until something is chosen.
            _alfaKoeficijentTiple = null;
            _tipTiple = null;
            _alfaKoeficijentNosaca = null;
            _tipNosaca = null;
            _transmisijskiSelected = 0;
            // Starts at 1, which matches the "1,00" DefaultValue of strF_sh_ob.
            _f_sh_ob = 1f;
            // The starting solar absorption coefficient comes from the collection's GetDefault
            // rather than from a fixed position.
            _koeficijentSolarneApsorpcije = KoeficijentSolarneApsorpcijeCollection.Instance.GetDefault();
            // Depends on _vrstaGradjevnogDijela having been set on the line above, because the
            // property getter reads that field; swapping the two lines would dereference null.
            _chkOplosje = this.VrstaGradjevnogDijela.PripadaOplosju;
            // Every area starts at 0, which matches the "0,00" defaults shown in the grid.
            _Agd = 0f;
            _AgdI = 0f;
            _AgdZ = 0f;
            _AgdS = 0f;
            _AgdJ = 0f;
            _AgdSI = 0f;
            _AgdSZ = 0f;
            _AgdJI = 0f;
            _AgdJZ = 0f;
            _nagib = 0f;
            // The epsilon correction and protrusion options start switched off, with zero
            // quantities.
            _chkEpsilon = 0;
            // Both emissivities default to 0.9, the same value shown by the DefaultValue of the
            // matching string properties.
            _epsilonVanjski = 0.9f;
            _epsilonUnutarnji = 0.9f;
            _chkIstaka = 0;
            _istakaA = 0f;
            _istakaAp = 0f;
            _promjerTiple = 0f;
            _brojTipli = 0;
            // The internal temperature starts from the zone default in the application settings,
            // not from zero.
            _ti = Basics.Settings.Instance.Zone_Ti;
            _korisnickiU = 0f;
            // U(max) rules apply by default (1 = "Da").
            _definiranMaxU = 1;
        }
        private void SubscribeEvents()
        {
        }
        public void UnsubscribeEvents()
        {
        }
        /// <summary>Sprema predložak zajedno sa slojevima u sve baze podataka.</summary>
        public void DodajTemplatePredlozak()
        {
            // Queries are collected in parent-first order: the template row, then each layer
            // followed by its sloped insulations and heterogeneous layers, then the
            // diffusion-calculation row. This order lets child rows refer to parent rows that are
            // already inserted.
            List<string> upiti = new List<string>();
            upiti.Add(ManageDB.CreateSQLInsert(this));
            foreach (PredlozakSloj sloj in PredlozakSlojevi)
            {
                upiti.Add(ManageDB.CreateSQLInsert(sloj));
                foreach (PredlozakKosaIzolacija kosaIzolacija in sloj.PredlozakKoseIzolacije)
                {
                    upiti.Add(ManageDB.CreateSQLInsert(kosaIzolacija));
                }
                foreach (PredlozakHeterogeniSloj heterogeniSloj in sloj.PredlozakHeterogeniSlojevi)
                {
                    upiti.Add(ManageDB.CreateSQLInsert(heterogeniSloj));
                }
            }
            // The diffusion record is written with an update rather than an insert, so its row is
            // expected to exist already in every database.
            upiti.Add(ManageDB.CreateSQLUpdates(this.PredlozakLogProracunDifuzije));
            // All collected statements are sent together to every database.
            ManageDB.ExecuteNonQueryOnAllDatabases(upiti.ToArray(), true, true);
        }
        /// <summary>Briše predložak zajedno sa slojevima iz svih baza podataka, osim ako je predložak predefiniran.</summary>
        public void ObrisiTemplatePredlozak()
        {
            // Predefined templates are never deleted; for those the call does nothing.
            if (!ChkPredefiniran)
            {
                List<string> upiti = new List<string>();
                // Deletion runs in reverse dependency order: the children of each layer, then the
                // layer itself, and the template row last.
                foreach (PredlozakSloj sloj in PredlozakSlojevi)
                {
                    foreach (PredlozakKosaIzolacija kosaIzolacija in sloj.PredlozakKoseIzolacije)
                    {
                        upiti.Add(ManageDB.CreateSQLDelete(kosaIzolacija));
                    }
                    foreach (PredlozakHeterogeniSloj heterogeniSloj in sloj.PredlozakHeterogeniSlojevi)
                    {
                        upiti.Add(ManageDB.CreateSQLDelete(heterogeniSloj));
                    }
                    upiti.Add(ManageDB.CreateSQLDelete(sloj));
                }
                upiti.Add(ManageDB.CreateSQLDelete(this));
                // Unlike saving, deletion issues no statement for the diffusion-calculation
                // record.
                ManageDB.ExecuteNonQueryOnAllDatabases(upiti.ToArray(), true, true);
            }
        }

        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            // Returns the same fixed name for every template, whatever its type. The visibility
            // attributes hide it in all project kinds.
            get { return "Građevni dio"; }
        }

        [Browsable(false)]
        public KoeficijentSolarneApsorpcije KoeficijentSolarneApsorpcije
        {
            get { return _koeficijentSolarneApsorpcije; }
            set
            {
                // A null value is ignored, so once a coefficient is set it cannot be cleared
                // through this setter.
                if (_koeficijentSolarneApsorpcije != value && value != null)
                {
                    _koeficijentSolarneApsorpcije = value;
                    // Raised only after the field has changed, so listeners read the new value.
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdKoeficijentiSolarneApsorpcije
        {
            get
            {
                // Guards against having no coefficient, so the Id column can still be written as
                // 0.
                if (this.KoeficijentSolarneApsorpcije != null)
                {
                    return this.KoeficijentSolarneApsorpcije.Id;
                }
                // 0 is stored when no coefficient is selected.
                return 0;
            }
            // The value goes through KoeficijentSolarneApsorpcije. If Find yields null for an
            // unknown Id, that setter ignores it and the earlier coefficient stays.
            set { this.KoeficijentSolarneApsorpcije = KoeficijentSolarneApsorpcijeCollection.Instance.Find(value); }
        }
        [Browsable(true)]
        [DefaultValue("Zid svijetle boje")]
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Tip površine")]
        [ReadOnly(true)]
        [Description("Bezdimenzijski apsorpcijski koeficijent s obzirom na tip površine.")]
        public string StrKoeficijentSolarneApsorpcije
        {
            get
            {
                if (this.KoeficijentSolarneApsorpcije != null)
                {
                    // Shows the surface description of the chosen coefficient. The DefaultValue
                    // text only decides whether the grid treats the shown value as the default.
                    return this.KoeficijentSolarneApsorpcije.Povrsina;
                }
                return "";
            }
            set
            {
                // The editor value is expected in the form "id:text"; the part before the first
                // colon is used directly as the Id. Without a colon, Substring gets a length of -1
                // and throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // For example "4:..." looks up the coefficient with Id 4.
                this.KoeficijentSolarneApsorpcije = KoeficijentSolarneApsorpcijeCollection.Instance.Find(id);
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float KutNagiba
        {
            get { return _nagib; }
            set
            {
                // As in every setter of this class, the comparison is exact, so writing the same
                // float again raises no notification.
                if (_nagib != value)
                {
                    _nagib = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DisplayName("Kut nagiba")]
        [Category("02. Površina građevnog dijela")]
        [Browsable(true)]
        [Description("Kut nagiba ako je građevni dio kosi krov")]
        [ReadOnly(true)]
        public string strKutNagiba
        {
            // ToString uses the current culture, so 12.5 shows as "12,5" under a culture with a
            // decimal comma.
            get { return KutNagiba.ToString(); }
            set
            {
                float kut = KutNagiba;
                // If parsing fails, TryParse still writes 0 into kut, so an unparsable entry sets
                // the slope to 0 rather than keeping the old value.
                float.TryParse(value, out kut);
                // The value goes through the property, so a change is reported only when the
                // parsed slope differs from the stored one.
                KutNagiba = kut;
            }
        }
        [Browsable(false)]
        public static PredlozakGradjevniDio CurrentlyCreatedPredlozak
        {
            // Static, so it is shared by the whole application and holds at most one template at a
            // time.
            get { return _currentlyCreatedPredlozak; }
            set
            {
                // This static property raises no notification; it only stores the reference.
                if (_currentlyCreatedPredlozak != value)
                {
                    _currentlyCreatedPredlozak = value;
                }
            }
        }
        [DataBase(true)]
        [PrimaryKey(true)]
        [ReadOnly(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj građevnog dijela")]
        [Category("01. Osnovni podaci")]
        public int Id
        {
            // Primary key of the template row. New Ids come from GetNextId, and SetupFields never
            // assigns it.
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [ReadOnly(true)]
        [DefaultValue("")]
        [DisplayName("Naziv")]
        [Category("01. Osnovni podaci")]
        [Description("Naziv građevnog dijela bi trebao olakšati prepoznavanje građevnog dijela")]
        public string Naziv
        {
            get
            {
                // A null name is turned into "", so ToString and the grid never receive null.
                if (_naziv != null)
                {
                    return _naziv;
                }
                return "";
            }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public VrstaGradjevnogDijela VrstaGradjevnogDijela
        {
            get { return _vrstaGradjevnogDijela; }
            set
            {
                // Compared with !=, which is a reference comparison unless the type defines its
                // own operator.
                if (_vrstaGradjevnogDijela != value)
                {
                    _vrstaGradjevnogDijela = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdVrsteGradjevnihDijelova
        {
            get
            {
                // 0 is stored when no component type is selected.
                if (this.VrstaGradjevnogDijela != null)
                {
                    return this.VrstaGradjevnogDijela.Id;
                }
                return 0;
            }
            // An Id that is not in the collection sets the type to whatever Find returns for a
            // missing Id.
            set { this.VrstaGradjevnogDijela = VrstaGradjevnogDijelaCollection.Instance.Find(value); }
        }
        [Category("01. Osnovni podaci")]
        [Description("Vrsta građevnog dijela.")]
        [Tag("pgVrstaGradDijela")]
        [ReadOnly(true)]
        [DefaultValue("")]
        [DisplayName("Vrsta")]
        public string strVrstaGradjevnogDijela
        {
            get
            {
                if (this.VrstaGradjevnogDijela != null)
                {
                    return this.VrstaGradjevnogDijela.Vrsta;
                }
                return "";
            }
            set
            {
                int id;
                // Two input forms are accepted: a plain Id, or "n:text" where n is a 1-based row
                // position in the catalogue. For example "3:..." reads the Id of catalogue row
                // index 2.
                if (value.IndexOf(":") == -1)
                {
                    // int.Parse throws on text that is not a whole number, so "abc" or "" fails
                    // here.
                    id = int.Parse(value);
                }
                else
                {
                    // GetValue reads the "Id" column of the given catalogue row, and
                    // Convert.ToInt32 turns that value into an int.
                    id = Convert.ToInt32(DataBase.Catalogs.VrsteGradjevnihDijelova.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }
                // Both input forms end in the same lookup by Id in the component-type collection.
                this.VrstaGradjevnogDijela = VrstaGradjevnogDijelaCollection.Instance.Find(id);
            }
        }
        [Browsable(false)]
        public VrstaPokrova VrstaPokrova
        {
            get { return _vrstaPokrova; }
            set
            {
                if (_vrstaPokrova != value)
                {
                    _vrstaPokrova = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdVrstePokrova
        {
            get
            {
                // As with the other catalogue references, 0 stands for no roofing type.
                if (this.VrstaPokrova != null)
                {
                    return this.VrstaPokrova.Id;
                }
                return 0;
            }
            // Looked up by Id. The VrstaPokrova setter raises the notification, but only when the
            // reference changes.
            set { this.VrstaPokrova = VrstaPokrovaCollection.Instance.Find(value); }
        }
        [Category("01. Osnovni podaci")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DisplayName("Vrsta pokrova")]
        [Description("Vrsta pokrova kod krovnih građevnih dijelova")]
        public string strVrstaPokrova
        {
            get
            {
                if (this.VrstaPokrova != null)
                {
                    return this.VrstaPokrova.Vrsta;
                }
                return "";
            }
            set
            {
                // The number before the colon is a 1-based catalogue row, turned into a 0-based
                // index with -1 and then mapped to the stored Id; a value without a colon throws.
                int id = Convert.ToInt32(DataBase.Catalogs.VrstePokrova.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                // The row-to-Id step is needed because the number given is a row position, while
                // the collection is searched by Id.
                this.VrstaPokrova = VrstaPokrovaCollection.Instance.Find(id);
            }
        }
        [Category("01. Osnovni podaci")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [DisplayName("Transmisija")]
        [Description("Pokazuje da li se građevni dio uzima u obzir kod transmisijskih gubitaka preko građevnih dijelova.")]
        public string strChkTransmisijskiSelected
        {
            get
            {
                // Any nonzero stored value shows as "Da".
                if (ChkTransmisijskiSelected)
                {
                    return "Da";
                }
                return "Ne";
            }
            // Any text other than exactly "Da" counts as false.
            set { ChkTransmisijskiSelected = value == "Da"; }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float KorisnickiU
        {
            get { return _korisnickiU; }
            set
            {
                if (_korisnickiU != value)
                {
                    _korisnickiU = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DefaultValue("0,00")]
        [DisplayName("Korisnički unos U")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Description("Korisnički definiran koeficijent prolaska topline građevnog dijela [W/m<sup>2</sup>K].")]
        [Category("01. Osnovni podaci")]
        public string StrKorisnickiU
        {
            // Uses the current culture's decimal separator, matching the "0,00" default shown in
            // the grid.
            get { return string.Format("{0:0.00}", KorisnickiU); }
            set
            {
                // u starts at 0 only to satisfy the out parameter; it is used only when parsing
                // succeeds.
                float u = 0f;
                // An unparsable value is ignored and the previous U is kept.
                if (float.TryParse(value, out u))
                {
                    // Setting through the property reports the change only when the parsed value
                    // differs from the stored one.
                    KorisnickiU = u;
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int TransmisijskiSelected
        {
            get { return _transmisijskiSelected; }
            set
            {
                if (_transmisijskiSelected != value)
                {
                    _transmisijskiSelected = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool ChkTransmisijskiSelected
        {
            // Any nonzero stored value counts as selected; the bool setter only ever writes 0 or
            // 1.
            get { return TransmisijskiSelected != 0; }
            set
            {
                // Converts the bool to 0 or 1 and assigns only on a difference, so the int
                // setter's notification fires once per real change. The other bool wrappers in
                // this class follow the same pattern.
                int selected = value ? 1 : 0;
                if (TransmisijskiSelected != selected)
                {
                    TransmisijskiSelected = selected;
                }
            }
        }
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [GlavniProjektVisible(false)]
        [DataBase(true)]
        public int DefiniranMaxU
        {
            // Hidden in every project kind; the grid shows this value through strChkDefiniranUMax
            // instead.
            get { return _definiranMaxU; }
            set
            {
                if (_definiranMaxU != value)
                {
                    _definiranMaxU = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public bool ChkDefiniranMaxU
        {
            // Any nonzero value counts as defined. SetupFields starts the field at 1, so a new
            // template shows "Da".
            get { return DefiniranMaxU != 0; }
            set
            {
                int definiran = value ? 1 : 0;
                if (DefiniranMaxU != definiran)
                {
                    DefiniranMaxU = definiran;
                }
            }
        }
        /// <summary>
        /// Visible in every project kind except energy certificates.
        /// </summary>
        [Description("Pokazuje da li se za građevni dio primjenjuju odredbe o maksimalnom dozvoljenom koeficijentu prolaska topline U.")]
        [Category("01. Osnovni podaci")]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [DefaultValue("Da")]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [GlavniProjektVisible(true)]
        [ReadOnly(true)]
        [DisplayName("Definiran U(max)")]
        public string strChkDefiniranUMax
        {
            get
            {
                if (ChkDefiniranMaxU)
                {
                    return "Da";
                }
                return "Ne";
            }
            // Any text other than exactly "Da" clears the flag.
            set { ChkDefiniranMaxU = value == "Da"; }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiTi
        {
            // The description of strKorisnickiTi ties this flag to whether the temperature is
            // entered by hand or taken from the zone. This class only stores the flag next to Ti.
            get { return _korisnickiTi; }
            set
            {
                if (_korisnickiTi != value)
                {
                    _korisnickiTi = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool ChkKorisnickiTi
        {
            get { return KorisnickiTi != 0; }
            set
            {
                int korisnicki = value ? 1 : 0;
                if (KorisnickiTi != korisnicki)
                {
                    KorisnickiTi = korisnicki;
                }
            }
        }
        [Category("01. Osnovni podaci")]
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Korisnički unos Θint,set,H,gd")]
        [Description("Pokazuje da li se za ovaj građevni dio ručno definira temperatura uz građevni dio, ili se preuzima iz zone.")]
        [DefaultValue("Ne")]
        public string strKorisnickiTi
        {
            get
            {
                if (ChkKorisnickiTi)
                {
                    return "Da";
                }
                return "Ne";
            }
            // Like the other yes/no strings, only "Da" switches the flag on.
            set { ChkKorisnickiTi = value == "Da"; }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Ti
        {
            get { return _ti; }
            set
            {
                if (_ti != value)
                {
                    _ti = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DefaultValue("0,00")]
        [Category("02. Površina građevnog dijela")]
        [ReadOnly(true)]
        [DisplayName("Ti")]
        [Description("Temperatura građevnog dijela [°C].")]
        public string strTi
        {
            // Shown with two decimals in the current culture, so 20 appears as "20,00" where the
            // separator is a comma.
            get { return string.Format("{0:0.00}", Ti); }
            // float.Parse throws on invalid or empty input, unlike the TryParse setters elsewhere
            // in this class.
            set { Ti = float.Parse(value); }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int Predefiniran
        {
            // Filled from the data reader. SetupFields leaves it at 0, so a template made with the
            // parameterless constructor is not predefined.
            get { return _predefiniran; }
            set
            {
                if (_predefiniran != value)
                {
                    _predefiniran = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool ChkPredefiniran
        {
            // ObrisiTemplatePredlozak reads this to decide whether deletion is allowed.
            get { return Predefiniran != 0; }
            set
            {
                int predefiniran = value ? 1 : 0;
                if (Predefiniran != predefiniran)
                {
                    Predefiniran = predefiniran;
                }
            }
        }
        [Browsable(false)]
        public bool ChkOplosjeBool
        {
            // Bool view of ChkOplosje, used by StrChkOplosje.
            get { return ChkOplosje != 0; }
            set
            {
                int oplosje = value ? 1 : 0;
                if (ChkOplosje != oplosje)
                {
                    ChkOplosje = oplosje;
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int ChkOplosje
        {
            // The field's starting value comes from the default component type's PripadaOplosju,
            // not from 0.
            get { return _chkOplosje; }
            set
            {
                if (_chkOplosje != value)
                {
                    _chkOplosje = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Category("02. Površina građevnog dijela")]
        [DefaultValue("Da")]
        [Browsable(true)]
        [DisplayName("Dio oplošja")]
        [ReadOnly(true)]
        [Description("Pokazuje da li građevni dio pripada oplošju grijanog dijela zgrade.")]
        public string StrChkOplosje
        {
            get
            {
                if (ChkOplosjeBool)
                {
                    return "Da";
                }
                return "Ne";
            }
            set { ChkOplosjeBool = value == "Da"; }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float Agd
        {
            // The total area is stored on its own. It is not summed from the orientation areas
            // here, so the two can disagree.
            get { return _Agd; }
            set
            {
                if (_Agd != value)
                {
                    _Agd = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float AgdI
        {
            get { return _AgdI; }
            set
            {
                if (_AgdI != value)
                {
                    _AgdI = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float AgdZ
        {
            get { return _AgdZ; }
            set
            {
                if (_AgdZ != value)
                {
                    _AgdZ = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float AgdS
        {
            get { return _AgdS; }
            set
            {
                if (_AgdS != value)
                {
                    _AgdS = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float AgdJ
        {
            get { return _AgdJ; }
            set
            {
                if (_AgdJ != value)
                {
                    _AgdJ = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float AgdSI
        {
            get { return _AgdSI; }
            set
            {
                if (_AgdSI != value)
                {
                    _AgdSI = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float AgdSZ
        {
            get { return _AgdSZ; }
            set
            {
                if (_AgdSZ != value)
                {
                    _AgdSZ = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float AgdJI
        {
            get { return _AgdJI; }
            set
            {
                if (_AgdJI != value)
                {
                    _AgdJI = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float AgdJZ
        {
            get { return _AgdJZ; }
            set
            {
                if (_AgdJZ != value)
                {
                    _AgdJZ = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Description("Ukupna površina građevnog dijela")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd")]
        public string strAgd
        {
            // Reads the field directly and formats it to two decimals using the current culture.
            get { return string.Format("{0:0.00}", _Agd); }
            // float.Parse follows the current culture and throws on empty or invalid text, so a
            // blank entry is rejected by an exception.
            set { Agd = float.Parse(value); }
        }
        [DisplayName("Agd I")]
        [ReadOnly(true)]
        [Category("02. Površina građevnog dijela")]
        [DefaultValue("0,00")]
        [Description("Površina građevnog dijela Istok")]
        public string strAgdI
        {
            // Each orientation property repeats one pattern: show the field with two decimals and
            // parse the entry with float.Parse. For example 3.456 shows as "3,46" under a comma
            // culture.
            get { return string.Format("{0:0.00}", _AgdI); }
            set { AgdI = float.Parse(value); }
        }
        [ReadOnly(true)]
        [DisplayName("Agd Z")]
        [Description("Površina građevnog dijela Zapad")]
        [Category("02. Površina građevnog dijela")]
        [DefaultValue("0,00")]
        public string strAgdZ
        {
            get { return string.Format("{0:0.00}", _AgdZ); }
            set { AgdZ = float.Parse(value); }
        }
        [DefaultValue("0,00")]
        [DisplayName("Agd S")]
        [ReadOnly(true)]
        [Category("02. Površina građevnog dijela")]
        [Description("Površina građevnog dijela Sjever")]
        public string strAgdS
        {
            get { return string.Format("{0:0.00}", _AgdS); }
            set { AgdS = float.Parse(value); }
        }
        [DisplayName("Agd J")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("02. Površina građevnog dijela")]
        [Description("Površina građevnog dijela Jug")]
        public string strAgdJ
        {
            get { return string.Format("{0:0.00}", _AgdJ); }
            set { AgdJ = float.Parse(value); }
        }
        [DefaultValue("0,00")]
        [Category("02. Površina građevnog dijela")]
        [Description("Površina građevnog dijela Sjeveroistok")]
        [DisplayName("Agd SI")]
        [ReadOnly(true)]
        public string strAgdSI
        {
            get { return string.Format("{0:0.00}", _AgdSI); }
            set { AgdSI = float.Parse(value); }
        }
        [DisplayName("Agd SZ")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("02. Površina građevnog dijela")]
        [Description("Površina građevnog dijela Sjeverozapad")]
        public string strAgdSZ
        {
            get { return string.Format("{0:0.00}", _AgdSZ); }
            set { AgdSZ = float.Parse(value); }
        }
        [DefaultValue("0,00")]
        [DisplayName("Agd JI")]
        [ReadOnly(true)]
        [Category("02. Površina građevnog dijela")]
        [Description("Površina građevnog dijela Jugoistok")]
        public string strAgdJI
        {
            get { return string.Format("{0:0.00}", _AgdJI); }
            set { AgdJI = float.Parse(value); }
        }
        [DisplayName("Agd JZ")]
        [DefaultValue("0,00")]
        [Description("Površina građevnog dijela Jugozapad")]
        [ReadOnly(true)]
        [Category("02. Površina građevnog dijela")]
        public string strAgdJZ
        {
            get { return string.Format("{0:0.00}", _AgdJZ); }
            set { AgdJZ = float.Parse(value); }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int ChkIzostavljenIzSolarnih
        {
            // Stored as 0 or 1 and edited through ChkIzostavljenIzSolarnihBool. New templates
            // start at 0 because SetupFields does not assign the field.
            get { return _chkIzostavljenIzSolarnih; }
            set
            {
                if (_chkIzostavljenIzSolarnih != value)
                {
                    _chkIzostavljenIzSolarnih = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool ChkIzostavljenIzSolarnihBool
        {
            get { return ChkIzostavljenIzSolarnih != 0; }
            set
            {
                int izostavljen = value ? 1 : 0;
                if (ChkIzostavljenIzSolarnih != izostavljen)
                {
                    ChkIzostavljenIzSolarnih = izostavljen;
                }
            }
        }
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Izostavi iz sol. dobitaka.")]
        [ReadOnly(true)]
        [DefaultValue("Ne")]
        [Description("Definira da li je građevni dio izostavljen iz proračuna solarnih dobitaka.")]
        [Browsable(true)]
        public string StrIzostavljenIzSolarnih
        {
            get
            {
                // Same mapping as the other yes/no strings, with the branches written in reverse
                // order.
                if (!ChkIzostavljenIzSolarnihBool)
                {
                    return "Ne";
                }
                return "Da";
            }
            set { ChkIzostavljenIzSolarnihBool = value == "Da"; }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float F_sh_ob
        {
            get { return _f_sh_ob; }
            set
            {
                if (_f_sh_ob != value)
                {
                    _f_sh_ob = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("F sh,ob")]
        [Category("02. Površina građevnog dijela")]
        [Description("Faktor zasjenjenja od vanjskih prepreka direktnom upadu sunčevog zračenja, F <sub>sh,ob</sub> [-].")]
        [DefaultValue("1,00")]
        public string strF_sh_ob
        {
            get { return string.Format("{0:0.00}", F_sh_ob); }
            set
            {
                float faktor = 0f;
                // An invalid value leaves the shading factor unchanged; the field itself defaults
                // to 1.
                if (float.TryParse(value, out faktor))
                {
                    // Going through the property means an unchanged factor raises no notification.
                    F_sh_ob = faktor;
                }
            }
        }
        [Browsable(false)]
        public bool ChkEpsilonBool
        {
            // Bool view of the epsilon flag, used by strChkEpsilon.
            get { return ChkEpsilon != 0; }
            set
            {
                int epsilon = value ? 1 : 0;
                if (ChkEpsilon != epsilon)
                {
                    ChkEpsilon = epsilon;
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int ChkEpsilon
        {
            // The grid description of strChkEpsilon links this flag to computing correction
            // factors instead of using table values. This class only stores the flag.
            get { return _chkEpsilon; }
            set
            {
                if (_chkEpsilon != value)
                {
                    _chkEpsilon = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float EpsilonVanjski
        {
            get { return _epsilonVanjski; }
            set
            {
                if (_epsilonVanjski != value)
                {
                    _epsilonVanjski = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float EpsilonUnutarnji
        {
            get { return _epsilonUnutarnji; }
            set
            {
                if (_epsilonUnutarnji != value)
                {
                    _epsilonUnutarnji = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DisplayName("ε")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [Category("03. Plošni otpori prijelaza topline")]
        [Description("Ako je uključen, za konstrukciju se računaju faktori korekcije. U suprotnom se uzimaju predefirane vrijednosti iz tablice.")]
        public string strChkEpsilon
        {
            get
            {
                if (ChkEpsilonBool)
                {
                    return "Da";
                }
                return "Ne";
            }
            set { ChkEpsilonBool = value == "Da"; }
        }
        [DefaultValue("0,90")]
        [DisplayName("ϵ (vanjski)")]
        [ReadOnly(true)]
        [Category("03. Plošni otpori prijelaza topline")]
        [Description("Faktor emisije (vanjske površine),  standardna vrijednost = 0,9. Koristi se kod Anexa A.")]
        public string strEpsilonVanjski
        {
            get { return string.Format("{0:0.00}", _epsilonVanjski); }
            // Throws on invalid text, unlike the TryParse-based setters of this class.
            set { EpsilonVanjski = float.Parse(value); }
        }
        [ReadOnly(true)]
        [Description("Faktor emisije (unutarnje površine).")]
        [Category("03. Plošni otpori prijelaza topline")]
        [DisplayName("ϵ (unutarnji)")]
        [DefaultValue("0,90")]
        public string strEpsilonUnutarnji
        {
            get { return string.Format("{0:0.00}", _epsilonUnutarnji); }
            // Like the external value, this is parsed with float.Parse and rejects a blank entry
            // by throwing.
            set { EpsilonUnutarnji = float.Parse(value); }
        }
        [Browsable(false)]
        public bool ChkIstakaBool
        {
            get { return ChkIstaka != 0; }
            set
            {
                int istaka = value ? 1 : 0;
                if (ChkIstaka != istaka)
                {
                    ChkIstaka = istaka;
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int ChkIstaka
        {
            get { return _chkIstaka; }
            set
            {
                if (_chkIstaka != value)
                {
                    _chkIstaka = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float IstakaA
        {
            // Their grid descriptions give these as the area of the protrusion and of its
            // projection on the façade. Both start at 0.
            get { return _istakaA; }
            set
            {
                if (_istakaA != value)
                {
                    _istakaA = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float IstakaAp
        {
            get { return _istakaAp; }
            set
            {
                if (_istakaAp != value)
                {
                    _istakaAp = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Category("04. Neravne površine - Istake")]
        [Description("Pokazuje da li konstrukcija ima istaku (neravnu površinu).")]
        [ReadOnly(true)]
        [DefaultValue("Ne")]
        [DisplayName("Istaka")]
        public string strChkIstaka
        {
            get
            {
                if (ChkIstakaBool)
                {
                    return "Da";
                }
                return "Ne";
            }
            set { ChkIstakaBool = value == "Da"; }
        }
        [DefaultValue("0,00")]
        [Category("04. Neravne površine - Istake")]
        [ReadOnly(true)]
        [Description("Površina istake.")]
        [DisplayName("Istaka (A)")]
        public string strIstakaA
        {
            get { return string.Format("{0:0.00}", _istakaA); }
            set { IstakaA = float.Parse(value); }
        }
        [Category("04. Neravne površine - Istake")]
        [DefaultValue("0,00")]
        [Description("Površina projekcije istake na fasadu.")]
        [ReadOnly(true)]
        [DisplayName("Istaka (Ap)")]
        public string strIstakaAp
        {
            get { return string.Format("{0:0.00}", _istakaAp); }
            // Parsed with float.Parse, so a comma or a dot is read according to the current
            // culture.
            set { IstakaAp = float.Parse(value); }
        }
        [Browsable(false)]
        public AlfaKoeficijentTiple AlfaKoeficijentTiple
        {
            get { return _alfaKoeficijentTiple; }
            set
            {
                if (_alfaKoeficijentTiple != value)
                {
                    _alfaKoeficijentTiple = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdAlfaKoeficijentiTiple
        {
            get
            {
                // 0 is stored when no alfa coefficient is chosen, which is the state of a new
                // template.
                if (this.AlfaKoeficijentTiple != null)
                {
                    return this.AlfaKoeficijentTiple.Id;
                }
                return 0;
            }
            set { this.AlfaKoeficijentTiple = AlfaKoeficijentTipleCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        public TipTiple TipTiple
        {
            get { return _tipTiple; }
            set
            {
                if (_tipTiple != value)
                {
                    _tipTiple = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdTipoviTipli
        {
            get
            {
                if (this.TipTiple != null)
                {
                    return this.TipTiple.Id;
                }
                return 0;
            }
            set { this.TipTiple = TipTipleCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int Tiple
        {
            // Fastener flag. It is 0 for new templates because SetupFields does not assign it.
            get { return _tiple; }
            set
            {
                if (_tiple != value)
                {
                    _tiple = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool TipleBool
        {
            get { return Tiple != 0; }
            set
            {
                int tiple = value ? 1 : 0;
                if (Tiple != tiple)
                {
                    Tiple = tiple;
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int BrojTipli
        {
            // Fasteners per square metre, kept as a whole number.
            get { return _brojTipli; }
            set
            {
                if (_brojTipli != value)
                {
                    _brojTipli = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float PromjerTiple
        {
            // Diameter in millimetres; IzracunPovrsinaPresjekaTiple converts it to metres before
            // computing the area.
            get { return _promjerTiple; }
            set
            {
                if (_promjerTiple != value)
                {
                    _promjerTiple = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [DisplayName("Spojnice")]
        [Description("Pokazuje da li konstrukcija ima tiple (spojnice).")]
        [Category("05. Utjecaj mehaničkih spojnica")]
        public string strTiple
        {
            get
            {
                if (TipleBool)
                {
                    return "Da";
                }
                return "Ne";
            }
            set { TipleBool = value == "Da"; }
        }
        [DisplayName("Tip spojnice")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Description("Tip tiple - mehaničke spojnice.")]
        [Category("05. Utjecaj mehaničkih spojnica")]
        public string strTipTiple
        {
            get
            {
                if (this.TipTiple != null)
                {
                    // Shows the fastener type's name, or "" when none is chosen.
                    return this.TipTiple.Tip;
                }
                return "";
            }
            set
            {
                // Same "n:text" form as the other catalogue pickers: n is the 1-based row, and the
                // mapped Id selects the type of fastener.
                int id = Convert.ToInt32(DataBase.Catalogs.TipoviTipli.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                this.TipTiple = TipTipleCollection.Instance.Find(id);
            }
        }
        [DisplayName("Način pričvršćivanja")]
        [Description("Koeficijent tiple - mehaničke spojnice - Alfa.")]
        [DefaultValue("")]
        [Category("05. Utjecaj mehaničkih spojnica")]
        [ReadOnly(true)]
        public string strAlfaKoeficijentTiple
        {
            get
            {
                if (this.AlfaKoeficijentTiple != null)
                {
                    return this.AlfaKoeficijentTiple.TipPricvrscenja;
                }
                return "";
            }
            set
            {
                // Uses the same row-position mapping as strTipTiple, against the alfa coefficient
                // catalogue. A value without a colon throws.
                int id = Convert.ToInt32(DataBase.Catalogs.AlfaKoeficijentiTiple.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                this.AlfaKoeficijentTiple = AlfaKoeficijentTipleCollection.Instance.Find(id);
            }
        }
        [DisplayName("Broj spojnica")]
        [Description("Broj spojnica po [m2].")]
        [DefaultValue("0,0")]
        [Category("05. Utjecaj mehaničkih spojnica")]
        [ReadOnly(true)]
        public string strBrojTipli
        {
            // BrojTipli is an int, so the one decimal place shown is always ",0"; int.Parse in the
            // setter rejects entries that contain decimals.
            get { return string.Format("{0:0.0}", BrojTipli); }
            set { BrojTipli = int.Parse(value); }
        }
        [Category("05. Utjecaj mehaničkih spojnica")]
        [DisplayName("Promjer spojnice")]
        [ReadOnly(true)]
        [Description("Promjer spojnice u [mm].")]
        [DefaultValue("0,00")]
        public string strPromjerTiple
        {
            // Shown with two decimals and parsed back with float.Parse.
            get { return string.Format("{0:0.00}", PromjerTiple); }
            set { PromjerTiple = float.Parse(value); }
        }
        [DefaultValue("0,000000")]
        [Category("05. Utjecaj mehaničkih spojnica")]
        [ReadOnly(true)]
        [Description("Ploština presjeka spojnice u [m2].")]
        [DisplayName("Ploština presjeka spojnice")]
        public string strPlostinaPresjekaSpojnice
        {
            // Recomputed on every read from PromjerTiple.
            get { return string.Format("{0:0.000000}", IzracunPovrsinaPresjekaTiple()); }
        }
        [ReadOnly(true)]
        [DisplayName("λ")]
        [Category("05. Utjecaj mehaničkih spojnica")]
        [Description("Toplinska vodljivost spojnice - Lambda.")]
        [DefaultValue("0,00")]
        public string strLambdaSpojnice
        {
            get
            {
                if (this.TipTiple != null)
                {
                    // Shows the chosen fastener type's lambda with two decimals. With no type the
                    // text is empty, not the "0,00" DefaultValue.
                    return string.Format("{0:0.00}", this.TipTiple.Lambda);
                }
                return "";
            }
        }
        [ReadOnly(true)]
        [Description("Alfa koeficijent spojnice.")]
        [DisplayName("α")]
        [DefaultValue("0,00")]
        [Category("05. Utjecaj mehaničkih spojnica")]
        public string strAlfaSpojnice
        {
            get
            {
                // Likewise, the alfa text is empty when no coefficient is chosen.
                if (this.AlfaKoeficijentTiple != null)
                {
                    return string.Format("{0:0.00}", this.AlfaKoeficijentTiple.Alfa);
                }
                return "";
            }
        }
        [Browsable(false)]
        public AlfaKoeficijentNosaca AlfaKoeficijentNosaca
        {
            get { return _alfaKoeficijentNosaca; }
            set
            {
                if (_alfaKoeficijentNosaca != value)
                {
                    _alfaKoeficijentNosaca = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdAlfaKoeficijentiNosaca
        {
            get
            {
                if (this.AlfaKoeficijentNosaca != null)
                {
                    return this.AlfaKoeficijentNosaca.Id;
                }
                return 0;
            }
            // Looked up by Id, like the fastener catalogues.
            set { this.AlfaKoeficijentNosaca = AlfaKoeficijentNosacaCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        public TipNosaca TipNosaca
        {
            get { return _tipNosaca; }
            set
            {
                if (_tipNosaca != value)
                {
                    _tipNosaca = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdTipoviNosaca
        {
            get
            {
                if (this.TipNosaca != null)
                {
                    return this.TipNosaca.Id;
                }
                return 0;
            }
            // Same Id lookup, against the support type collection.
            set { this.TipNosaca = TipNosacaCollection.Instance.Find(value); }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int Nosaci
        {
            // Support flag. It is 0 for new templates because SetupFields does not assign it.
            get { return _nosaci; }
            set
            {
                if (_nosaci != value)
                {
                    _nosaci = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool NosaciBool
        {
            get { return Nosaci != 0; }
            set
            {
                int nosaci = value ? 1 : 0;
                if (Nosaci != nosaci)
                {
                    Nosaci = nosaci;
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int BrojNosaca
        {
            // Supports per square metre, kept as a whole number and shown with one decimal by
            // strBrojNosaca.
            get { return _brojNosaca; }
            set
            {
                if (_brojNosaca != value)
                {
                    _brojNosaca = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float PromjerNosaca
        {
            // Diameter of a support. Unlike the fastener diameter, no cross-section area is
            // computed from it in this class.
            get { return _promjerNosaca; }
            set
            {
                if (_promjerNosaca != value)
                {
                    _promjerNosaca = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Category("06. Nosači vjetrenih fasada")]
        [DisplayName("Nosači")]
        [Description("Pokazuje da li je sloj vjetrene  fasade pricvrscen nosacima.")]
        [ReadOnly(true)]
        [DefaultValue("Ne")]
        public string strNosaci
        {
            get
            {
                if (NosaciBool)
                {
                    return "Da";
                }
                return "Ne";
            }
            set
            {
                // Unlike the other yes/no setters, this compares first, although NosaciBool
                // performs the same check.
                bool nosaci = value == "Da";
                if (NosaciBool != nosaci)
                {
                    NosaciBool = nosaci;
                }
            }
        }
        [DefaultValue("")]
        [Description("Tip nosača.")]
        [DisplayName("Tip nosača.")]
        [Category("06. Nosači vjetrenih fasada")]
        [ReadOnly(true)]
        public string strTipNosaca
        {
            get
            {
                if (this.TipNosaca != null)
                {
                    return this.TipNosaca.Tip;
                }
                return "";
            }
            set
            {
                // Row-position mapping against the support type catalogue, the same as for
                // fasteners.
                int id = Convert.ToInt32(DataBase.Catalogs.TipoviNosaca.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                this.TipNosaca = TipNosacaCollection.Instance.Find(id);
            }
        }
        [DisplayName("Način pričvršćivanja")]
        [Description("Način pričvršćivanja vjetrene fasade.")]
        [DefaultValue("")]
        [Category("06. Nosači vjetrenih fasada")]
        [ReadOnly(true)]
        public string strAlfaKoeficijentNosaca
        {
            get
            {
                if (this.AlfaKoeficijentNosaca != null)
                {
                    return this.AlfaKoeficijentNosaca.TipPricvrscenja;
                }
                return "";
            }
            set
            {
                // Same mapping, against the support alfa coefficient catalogue.
                int id = Convert.ToInt32(DataBase.Catalogs.AlfaKoeficijentiNosaca.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                this.AlfaKoeficijentNosaca = AlfaKoeficijentNosacaCollection.Instance.Find(id);
            }
        }
        [Category("06. Nosači vjetrenih fasada")]
        [DisplayName("Broj nosača")]
        [Description("Broj nosača po [m2].")]
        [DefaultValue("0,0")]
        [ReadOnly(true)]
        public string strBrojNosaca
        {
            // For example 4 supports show as "4,0" or "4.0" depending on the culture. The setter's
            // int.Parse rejects "4,5".
            get { return string.Format("{0:0.0}", BrojNosaca); }
            set { BrojNosaca = int.Parse(value); }
        }
        [Description("Promjer nosača u [mm].")]
        [DisplayName("Promjer nosača")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Category("06. Nosači vjetrenih fasada")]
        public string strPromjerNosaca
        {
            get { return string.Format("{0:0.00}", PromjerNosaca); }
            set { PromjerNosaca = float.Parse(value); }
        }
        [DisplayName("λ")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Description("Toplinska vodljivost nosača - Lambda.")]
        [Category("06. Nosači vjetrenih fasada")]
        public string strLambdaNosaca
        {
            get
            {
                if (this.TipNosaca != null)
                {
                    // The text is empty when no support type is set.
                    return string.Format("{0:0.00}", this.TipNosaca.Lambda);
                }
                return "";
            }
        }
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("0,00")]
        [DisplayName("α")]
        [ReadOnly(true)]
        [Description("Alfa koeficijent nosača.")]
        public string strAlfaNosaca
        {
            get
            {
                if (this.AlfaKoeficijentNosaca != null)
                {
                    return string.Format("{0:0.00}", this.AlfaKoeficijentNosaca.Alfa);
                }
                return "";
            }
        }
        [Browsable(false)]
        public ZracnaSupljinaSlika ZracnaSupljinaSlika
        {
            // The chosen air-gap picture. It is persisted by Id and is null for new templates.
            get { return _zracnaSupljinaSlika; }
            set
            {
                if (_zracnaSupljinaSlika != value)
                {
                    _zracnaSupljinaSlika = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdZracneSupljineSlike
        {
            get
            {
                if (this.ZracnaSupljinaSlika != null)
                {
                    return this.ZracnaSupljinaSlika.Id;
                }
                return 0;
            }
            // Found by Id in the picture collection.
            set { this.ZracnaSupljinaSlika = ZracnaSupljinaSlikaCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        public ZracnaSupljina ZracnaSupljina
        {
            get
            {
                // The air gap is reached only through the selected picture; with no picture there
                // is no air gap and the related fields show empty text.
                if (this.ZracnaSupljinaSlika != null)
                {
                    return this.ZracnaSupljinaSlika.ZracnaSupljina;
                }
                return null;
            }
        }
        [DefaultValue("")]
        [Browsable(true)]
        [Tag("Zračna šupljina")]
        [Category("07. Zračne šupljine")]
        [Description("Odabir vrste zračnih šupljina unutar građevnog dijela.")]
        [DisplayName("Zračna šupljina")]
        [ReadOnly(true)]
        public string strZracnaSupljina
        {
            get
            {
                if (this.ZracnaSupljina != null)
                {
                    // This property has no setter, so its grid value changes only when
                    // ZracnaSupljinaSlika changes.
                    return this.ZracnaSupljina.Opis;
                }
                return "";
            }
        }
        [Tag("Delta U")]
        [DefaultValue("0.00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("ΔU")]
        [Description("Korekcijska vrijednost za zračnu šupljinu.")]
        [Category("07. Zračne šupljine")]
        public string strDeltaU
        {
            get
            {
                if (this.ZracnaSupljina != null)
                {
                    // The correction text arrives already formatted from the air gap. Its
                    // DefaultValue uses a dot, while the other numeric fields here use a comma.
                    return this.ZracnaSupljina.StrDeltaU;
                }
                return "";
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int ObrnutiKrovovi
        {
            // Inverted-roof flag. It is 0 for new templates.
            get { return _obrnutiKrovovi; }
            set
            {
                if (_obrnutiKrovovi != value)
                {
                    _obrnutiKrovovi = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool ObrnutiKrovoviBool
        {
            get { return ObrnutiKrovovi != 0; }
            set
            {
                int obrnuti = value ? 1 : 0;
                if (ObrnutiKrovovi != obrnuti)
                {
                    ObrnutiKrovovi = obrnuti;
                }
            }
        }
        [DefaultValue("Ne")]
        [Description("Pokazuje da li treba računati korekciju za obrnute krovove (Annex D).")]
        [ReadOnly(true)]
        [DisplayName("Obrnuti krovovi")]
        [Category("08. Obrnuti krovovi")]
        public string strObrnutiKrovovi
        {
            get
            {
                if (ObrnutiKrovoviBool)
                {
                    return "Da";
                }
                return "Ne";
            }
            set { ObrnutiKrovoviBool = value == "Da"; }
        }
        [Browsable(false)]
        public KlimatskiPodaci.GradKolicinaOborina GradKolicinaOborina
        {
            // Reference station for precipitation, persisted through IdGradoviKolicinaOborina.
            get { return _gradKolicinaOborina; }
            set
            {
                if (_gradKolicinaOborina != value)
                {
                    _gradKolicinaOborina = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdGradoviKolicinaOborina
        {
            get
            {
                if (GradKolicinaOborina != null)
                {
                    // IdGradovi is stored rather than an own Id, and the setter looks the entry up
                    // by that same key.
                    return GradKolicinaOborina.IdGradovi;
                }
                return 0;
            }
            // Searches by the city Id, the same key the getter writes.
            set { GradKolicinaOborina = KlimatskiPodaci.GradKolicinaOborinaCollection.Instance.Find(value); }
        }
        [DisplayName("Referentna postaja")]
        [DefaultValue("")]
        [Category("08. Obrnuti krovovi")]
        [ReadOnly(true)]
        [Description("Referentna postaja za količinu oborina.")]
        public string strGradKolicinaOborina
        {
            get
            {
                if (GradKolicinaOborina != null)
                {
                    // Shows the city name of the chosen station entry.
                    return GradKolicinaOborina.Grad.NazivGrada;
                }
                return "";
            }
            set
            {
                // Here the number before the colon is the Id itself, not a catalogue row position
                // as in the other pickers.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GradKolicinaOborina = KlimatskiPodaci.GradKolicinaOborinaCollection.Instance.Find(id);
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float FxFaktor
        {
            // Starts at 0 because SetupFields does not assign it.
            get { return _fxFaktor; }
            set
            {
                if (_fxFaktor != value)
                {
                    _fxFaktor = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Description("Faktor fx.")]
        [DisplayName("Fx")]
        [Category("08. Obrnuti krovovi")]
        public string strFxFaktor
        {
            get { return string.Format("{0:0.00}", _fxFaktor); }
            // Throws on invalid text, like the other float.Parse setters.
            set { FxFaktor = float.Parse(value); }
        }
        /// <summary>
        /// The converter below hides the object's own text, and the editor opens the diffusion form
        /// as a modal dialog.
        /// </summary>
        [Category("09. Proračuni")]
        [TypeConverter(typeof(PredlozakGradjevniDio.ProracunVlaznostiConverter))]
        [DisplayName("Proračun difuzije")]
        [Editor(typeof(PredlozakGradjevniDio.PredlozakProracunDifuzijeFormEditor), typeof(UITypeEditor))]
        [Description("Proračun difuzije.")]
        [ReadOnly(true)]
        public PredlozakLogProracunDifuzije PredlozakLogProracunDifuzije
        {
            get
            {
                // Created lazily and bound to this template, so the getter never returns null.
                if (_predlozakLogProracunDifuzije == null)
                {
                    _predlozakLogProracunDifuzije = new PredlozakLogProracunDifuzije(this);
                }
                return _predlozakLogProracunDifuzije;
            }
        }
        [Browsable(false)]
        public PredlozakSlojCollection PredlozakSlojevi
        {
            get
            {
                if (_predlozakSlojevi == null)
                {
                    // Created lazily with this template as its owner.
                    _predlozakSlojevi = new PredlozakSlojCollection(this);
                }
                return _predlozakSlojevi;
            }
            // The setter is private, so outside code can add or remove layers but cannot replace
            // the collection.
            private set { _predlozakSlojevi = value; }
        }

        public override string ToString()
        {
            // Never null, because Naziv returns "" when the name is null.
            return Naziv;
        }
        /// <summary>Računa ploštinu presjeka spojnice u [m2] iz promjera u [mm].</summary>
        public float IzracunPovrsinaPresjekaTiple()
        {
            float povrsina = 0f;
            float promjer = 0f;
            // A diameter of 0 gives an area of 0.
            if (PromjerTiple != 0f)
            {
                promjer = PromjerTiple;
                // Diameter is entered in mm and converted to m, so the area comes out in m2.
                // Example: 8 mm gives 0.008 m, then (0.004)^2 * π ≈ 0.000050 m2.
                promjer /= 1000f;
                // Computes radius squared times π. For 10 mm the diameter is 0.01 m and the radius
                // 0.005 m, giving about 0.0000785 m², which strPlostinaPresjekaSpojnice shows as
                // 0,000079.
                povrsina = (float)(promjer / 2f * (promjer / 2f) * Math.PI);
            }
            return povrsina;
        }
        /// <summary>Kreira novi građevni dio aktivne zone na osnovu predloška.</summary>
        public void OdaberiPredlozakGradjevnogDijela()
        {
            PredlozakGradjevniDio predlozak = this;
            // The new component starts with its own defaults, and the copy below overwrites them
            // with the template's values.
            GradjevniDio gradjevniDio = new GradjevniDio();
            // Global events are switched off while the new component is filled, so copying many
            // properties does not fire a notification for each one; they are switched back on
            // before the recalculation. An exception before that point leaves them switched off.
            SharedGlobals.Instance.GlobalEventsFlag = false;
            // Copies every property except Id, so the component gets its own identity instead of
            // the template's.
            PopulateObject(predlozak, gradjevniDio, new string[] { "Id" }, true);
            // The active zone must be a Zona; otherwise the cast yields null and this line throws.
            gradjevniDio.IdZone = (SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona).Id;
            // These diffusion settings are copied one by one because the log object is not part of
            // the property copy above.
            gradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti = predlozak.PredlozakLogProracunDifuzije.NacinPovrsinskeVlaznosti;
            gradjevniDio.LogProracunDifuzije.IdNaciniPovrsinskeVlaznosti = predlozak.PredlozakLogProracunDifuzije.IdNaciniPovrsinskeVlaznosti;
            gradjevniDio.LogProracunDifuzije.IdTipoviPovrsinskeVlaznosti = predlozak.PredlozakLogProracunDifuzije.IdTipoviPovrsinskeVlaznosti;
            gradjevniDio.LogProracunDifuzije.N = predlozak.PredlozakLogProracunDifuzije.N;
            gradjevniDio.LogProracunDifuzije.G = predlozak.PredlozakLogProracunDifuzije.G;
            gradjevniDio.LogProracunDifuzije.ChkLightweight = predlozak.PredlozakLogProracunDifuzije.ChkLightweight;
            // Layers are copied only for projects that are not certificates; certificate
            // components receive no layers from the template.
            if (!Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat)
            {
                // Layers are copied by index, so the component's layers keep the template's order.
                for (int i = 0; i < predlozak.PredlozakSlojevi.Count; i++)
                {
                    PredlozakSloj predlozakSloj = predlozak.PredlozakSlojevi[i];
                    // Creating the layer with the component ties it to its new owner before the
                    // properties are copied in.
                    Sloj sloj = new Sloj(gradjevniDio);
                    PopulateObject(predlozakSloj, sloj, new string[] { "Id" }, true);
                    gradjevniDio.Slojevi.Add(sloj);
                    // The error refresh inside this block runs only when the layer had sloped
                    // insulations.
                    if (predlozakSloj.PredlozakKoseIzolacije.Count > 0)
                    {
                        for (int j = 0; j < predlozakSloj.PredlozakKoseIzolacije.Count; j++)
                        {
                            PredlozakKosaIzolacija predlozakKosaIzolacija = predlozakSloj.PredlozakKoseIzolacije[j];
                            // Created with the new layer as its owner, the same way each layer is
                            // created with the component.
                            KosaIzolacija kosaIzolacija = new KosaIzolacija(sloj);
                            // The template's parent-layer key is also excluded, so the copy is
                            // tied to the new layer through the constructor.
                            PopulateObject(predlozakKosaIzolacija, kosaIzolacija, new string[] { "Id", "IdPredlozakSlojevi" }, true);
                            sloj.KoseIzolacije.Add(kosaIzolacija);
                        }
                        // Refreshes the layer's error list once, after all of its sloped
                        // insulations have been added.
                        sloj.OnErrorsListChange();
                    }
                    // Same pattern for heterogeneous layers. The refresh still runs when every one
                    // of them was skipped as air.
                    if (predlozakSloj.PredlozakHeterogeniSlojevi.Count > 0)
                    {
                        for (int j = 0; j < predlozakSloj.PredlozakHeterogeniSlojevi.Count; j++)
                        {
                            PredlozakHeterogeniSloj predlozakHeterogeniSloj = predlozakSloj.PredlozakHeterogeniSlojevi[j];
                            // Heterogeneous layers marked as air are skipped and do not become
                            // part of the component.
                            if (!predlozakHeterogeniSloj.ZrakBool)
                            {
                                // Created with the new layer as owner, like the sloped insulations
                                // above.
                                HeterogeniSloj heterogeniSloj = new HeterogeniSloj(sloj);
                                PopulateObject(predlozakHeterogeniSloj, heterogeniSloj, new string[] { "Id", "IdPredlozakSlojevi" }, true);
                                sloj.HeterogeniSlojevi.Add(heterogeniSloj);
                            }
                        }
                        sloj.OnErrorsListChange();
                    }
                }
            }
            // Switched back on before the recalculation, so the notifications it causes are
            // delivered.
            SharedGlobals.Instance.GlobalEventsFlag = true;
            // The component is recalculated before it is added to the collection, so it enters the
            // collection with results already computed.
            ProracunManager.Instance.ProracunGradjevniDijelovi.RefreshProracun(gradjevniDio);
            GradjevniDioCollection.Instance.Add(gradjevniDio);
        }
        /// <summary>Vraća sljedeći slobodni identifikacijski broj predloška.</summary>
        /// <param name="korisnickiPredlozak"><c>bool</c> koji govori o tome da li se radi o korisničkom predlošku.</param>
        public static int GetNextId(bool korisnickiPredlozak)
        {
            int id = 0;
            // Predefined templates are numbered after the highest Id passed to GetMaxId together
            // with MinKorisnickiPredlozakId as the third argument.
            if (!korisnickiPredlozak)
            {
                id = ManageDB.GetMaxId("PredlozakGradjevniDijelovi", "Id", Basics.Settings.Instance.MinKorisnickiPredlozakId);
                id++;
            }
            else
            {
                // For user templates GetMaxId is called without the lower-bound argument.
                id = ManageDB.GetMaxId("PredlozakGradjevniDijelovi", "Id");
                // User template Ids start at MinKorisnickiPredlozakId. For example, with a minimum
                // of 1000 and a current maximum of 40 the result is 1000; with a maximum of 1005
                // it is 1006.
                if (id < Basics.Settings.Instance.MinKorisnickiPredlozakId)
                {
                    id = Basics.Settings.Instance.MinKorisnickiPredlozakId;
                }
                else
                {
                    id++;
                }
            }
            return id;
        }
        /// <summary>
        /// The refresh argument defaults to false, so callers request a full visual refresh
        /// explicitly.
        /// </summary>
        public void OnVisualChange(bool refresh = false)
        {
            VisualChangeEventArgs args = new VisualChangeEventArgs();
            // Tells subscribers whether a full visual refresh is requested.
            args.RefreshVisual = refresh;
            // Nothing is raised while the application is loading, or when there are no
            // subscribers.
            if (VisualChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                // Raised with this template as the sender.
                VisualChange(this, args);
            }
        }

        /// <summary>
        /// Serves as the type converter of PredlozakLogProracunDifuzije.
        /// </summary>
        internal class ProracunVlaznostiConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                // Always shows empty text in the grid, so only the expandable sub-properties carry
                // information.
                return "";
            }
        }

        /// <summary>
        /// Attached to PredlozakLogProracunDifuzije. The Modal style makes the grid offer a button
        /// that calls EditValue.
        /// </summary>
        public class PredlozakProracunDifuzijeFormEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Opens the diffusion form through the shared event and then returns the value
                // unchanged.
                SharedEvents.OnFormEditorClick(FormeZaPrikaz.GradjevniDijelovi_FrmProracunDifuzije, null);
                // The base EditValue returns the incoming value, so the property keeps the same
                // object after the form is opened.
                return base.EditValue(context, provider, value);
            }
        }
    }
}
