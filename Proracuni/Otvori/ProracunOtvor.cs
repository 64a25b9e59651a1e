/*
 * Holds the calculation data for one opening and exposes it in a property grid, where each typed
 * value (window kind, pane gap, frame material and kind, frame dimensions, metal-frame areas) has
 * a string twin that the grid edits. A typed setter that sees a new value stores it, most of them
 * call Logika.OnPropertyValueChanged, and each raises OnProracunChange and writes its one column
 * through ManageDB. Changing the window kind adds or removes the second transparent surface, and
 * changing the frame material resets the frame kind, through events the class raises and handles
 * itself. RefreshPropertiesReadOnlyAttribute then sets which grid rows are read-only and visible
 * from catalog ids. While the application state is Loading, those internal events are not raised.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.ComponentModel;
using Basics;
using DataBase;
using DataBase.Catalogs;
using Proracuni.Otvori;

namespace Proracuni.Otvori
{
    [TypeConverter(typeof(PropertySorter))]
    public class ProracunOtvor : Otvor
    {
        /// <summary>
        /// The numeric prefixes on these category names keep the grid categories in the intended
        /// order, because the property grid sorts categories alphabetically by name.
        /// </summary>
        public const string catProracun = "06. Podaci proračuna";
        public const string catPostavkeOkvira = "07. Postavke okvira";
        public const string catPostavkeMetala = "08. Postavke metala";
        public const string catPPP = "09. Pojedinačne prozirne površine";

        #region Attributes

        #region Materijal i vrsta prozora

        /// <summary>
        /// Catalog entry for the window kind. Id 1 hides the pane-gap row and keeps one transparent
        /// surface, while ids 2 and 3 show the second surface.
        /// </summary>
        private VrstaProzora _vrstaProzora;

        /// <summary>
        /// Frame material. Id 1 enables the wood-hardness row and Id 3 enables the four metal area
        /// rows.
        /// </summary>
        private TipOkvira _tipOkvira;
        /// <summary>
        /// Frame kind, tied to _tipOkvira: when the material changes, this is reset to the first
        /// kind that belongs to it. Its BrojDebljina decides how many of d1–d4 are editable.
        /// </summary>
        private VrstaOkvira _vrstaOkvira;

        private RsVrijednost _rsVrijednost;
        /// <summary>
        /// Frame dimensions d1–d4. Only the first BrojDebljina of them are shown and editable.
        /// </summary>
        private int _d1;
        private int _d2;
        private int _d3;
        private int _d4;
        /// <summary>
        /// 0 is displayed as "Tvrdo drvo" and any other value as "Mekano drvo". The string setter
        /// only ever stores 0 or 1.
        /// </summary>
        private int _tvrdocaDrva;
        /// <summary>
        /// Created lazily by the PojedinacneProzirnePovrsine getter, which also hooks its change
        /// event. Always go through that property rather than this field.
        /// </summary>
        private PojedinacnaProzirnaPovrsinaCollection _pojedinacneProzirnePovrsine;

        /// <summary>
        /// Metal frame areas. They are editable and visible only when the frame material Id is 3,
        /// and their setters skip Logika.OnPropertyValueChanged.
        /// </summary>
        private float _afi;
        private float _afe;
        private float _adi;
        private float _ade;



        #endregion

        #region Events
        /// <summary>
        /// Raised by OnVrstaProzoraChange after a new window kind is stored. This class subscribes
        /// its own handler, which adjusts the number of transparent surfaces.
        /// </summary>
        public event EventHandler VrstaProzoraChange;


        /// <summary>
        /// Private, so only this class can subscribe. Its handler resets VrstaOkvira to match the
        /// new frame material.
        /// </summary>
        private event EventHandler TipOkviraChanged;



        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Only this constructor seeds the first transparent surface. The Id and reader
        /// constructors leave the collection as the base construction leaves it, and Ppp1 returns
        /// null while it is empty.
        /// </summary>
        public ProracunOtvor()
        {
            this.PojedinacneProzirnePovrsine.Add(new PojedinacnaProzirnaPovrsina(this));
        }

        public ProracunOtvor(Int32 Id)
            : base(Id)
        { }

        public ProracunOtvor(DbDataReader dr)
            : base(dr)
        { }

        #endregion

        #region Methods

        #region Event Methods
        /// <summary>
        /// Each base subscription is kept, and the class's own events are added so that a
        /// window-kind or frame-material change updates dependent state.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.VrstaNapraveChange += new System.EventHandler(ProracunOtvor_VrstaNapraveChange);
            this.VrstaProzoraChange += new EventHandler(ProracunOtvor_VrstaProzoraChange);
            this.TipOkviraChanged += new EventHandler(ProracunOtvor_TipOkviraChanged);
        }

        /// <summary>
        /// Removal with freshly created delegates still works, because delegates compare equal when
        /// they share the same target and method.
        /// </summary>
        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            this.VrstaNapraveChange -= new System.EventHandler(ProracunOtvor_VrstaNapraveChange);
            this.VrstaProzoraChange -= new EventHandler(ProracunOtvor_VrstaProzoraChange);
            this.TipOkviraChanged -= new EventHandler(ProracunOtvor_TipOkviraChanged);
        }

        /// <summary>
        /// Fields are assigned directly rather than through the setters, so no events fire and no
        /// database update runs for these defaults. _tipOkvira must be set before _vrstaOkvira,
        /// because the frame kind is looked up from it.
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();
            _nazivOtvora = "";
            this.Proracun = 1;
            _tvrdocaDrva = 0;
            _tipOkvira = TipOkviraCollection.Instance[0];
            _vrstaOkvira = VrstaOkviraCollection.Instance.GetFirstObjectByTipOkvira(_tipOkvira);
            _vrstaProzora = VrstaProzoraCollection.Instance[0];
            _rsVrijednost = RsVrijednostCollection.Instance[0];
        }
        #endregion

        #region General

        /// <summary>
        /// Hidden from the grid in every view, so the fixed name is only used in code.
        /// </summary>
        [Browsable(false),
        StambeneNestambeneVisible(false),
        SlobodnostojeceVisible(false),
        GlavniProjektVisible(false),
        EnergetskiCertifikatVisible(false),
        IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get { return "Proračun otvora"; }
        }

        #endregion


        #region Matrijal i vrsta prozora
        /// <summary>
        /// The setter order matters. The read-only state is refreshed only after the new value is
        /// stored, because the refresh reads it. The change event then adds or removes the second
        /// surface before the calculation is notified and the IdVrsteProzora column is written. An
        /// equal value does nothing.
        /// </summary>
        [Browsable(false)]
        public VrstaProzora VrstaProzora
        {
            get { return _vrstaProzora; }
            set
            {
                if (_vrstaProzora != value)
                {
                    _vrstaProzora = value;
                    this.RefreshPropertiesReadOnlyAttribute();
                    Logika.OnPropertyValueChanged();
                    this.OnVrstaProzoraChange();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteProzora"));
                }

            }
        }

        /// <summary>
        /// Column mapped for the database. It reads 0 when no window kind is set. Setting it goes
        /// through the full VrstaProzora setter, so a different id also triggers the refresh, the
        /// events and a database write. An id that Find does not resolve is passed on to that
        /// setter as its result.
        /// </summary>
        [DataBase(true),Browsable(false)]
        public int IdVrsteProzora
        {
            get { return this.VrstaProzora != null ? this.VrstaProzora.Id : 0; }
            set
            {
                this.VrstaProzora = VrstaProzoraCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Grid-facing text for the window kind. The getter shows the catalog name, and the setter
        /// accepts either a bare id or an indexed "n : name" string from the dropdown.
        /// </summary>
        [PropertyOrder(600),
        Description("Vrsta prozora promatranog otvora."),
        DefaultValue("Jednostruki prozor"),
        TypeConverter(typeof(cmbVrsteProzora)),
        DisplayName("Vrsta prozora"),
        Category(catProracun),
        Browsable(true),
        ReadOnly(false)]
        public string strVrstaProzora
        {
            get { return this.VrstaProzora != null ? this.VrstaProzora.TipProzora : ""; }
            set
            {
                int Id;
                // Text without a colon is taken as an id, and int.Parse throws on non-numeric
                // text. For "2 : x", the text before the colon is "2 ", which converts to 2
                // because surrounding whitespace is allowed. Subtracting 1 gives row 1 of the
                // VrsteProzora catalog, whose "Id" column gives the id passed to Find.
                if (value.IndexOf(":") == -1)
                {
                    Id = int.Parse(value);
                }
                else
                {
                    Id = Convert.ToInt32(VrsteProzora.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")) ))- 1, "Id"));
                }
                this.VrstaProzora = VrstaProzoraCollection.Instance.Find(Id);
            }
        }


        /// <summary>
        /// Unlike VrstaProzora, this setter does not refresh read-only attributes, since no rule
        /// here depends on the pane gap.
        /// </summary>
        [Browsable(false)]
        public RsVrijednost RsVrijednost
        {
            get { return _rsVrijednost; }
            set
            {
                if (_rsVrijednost != value)
                {
                    _rsVrijednost = value;
                    Logika.OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdRsVrijednosti"));
                }

            }
        }

        [DataBase(true),
        Browsable(false)]
        public int IdRsVrijednosti
        {
            get { return this.RsVrijednost != null ? this.RsVrijednost.Id : 0; }
            set
            {
                this.RsVrijednost = RsVrijednostCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Read-only and hidden while the window kind Id is 1. The getter shows the Debljina value,
        /// and the setter parses input the same way as strVrstaProzora, using the RsVrijednosti
        /// catalog.
        /// </summary>
        [PropertyOrder(602),
        Description("Razmak između stakla - Rs vrijednost."),
        Browsable(true),
        DefaultValue("6"),
        DisplayName("Razmak između stakla"),
        Category(catProracun),
        TypeConverter(typeof(cmbRsVrijednosti)),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strRsVrijednost
        {
            get { return this.RsVrijednost != null ? this.RsVrijednost.Debljina.ToString() : ""; }
            set
            {
                int Id;
                if (value.IndexOf(":") == -1)
                {
                    Id = int.Parse(value);
                }
                else
                {
                    Id = Convert.ToInt32(RsVrijednosti.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")))) - 1, "Id"));
                }
                this.RsVrijednost = RsVrijednostCollection.Instance.Find(Id);
            }
        }

        /// <summary>
        /// TipOkviraChanged is raised before OnProracunChange and before IdTipoviOkvira is written.
        /// Its handler replaces VrstaOkvira, so the frame-kind column is written first. That
        /// handler's VrstaOkvira setter is also what refreshes the read-only state after a material
        /// change.
        /// </summary>
        [Browsable(false)]
        public TipOkvira TipOkvira
        {
            get { return _tipOkvira; }
            set
            {
                if (_tipOkvira != value)
                {
                    _tipOkvira = value;
                    Logika.OnPropertyValueChanged();
                    this.OnTipOkviraChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviOkvira"));
                }

            }
        }

        /// <summary>
        /// Column for the frame material, 0 when none is set. Setting it runs the full TipOkvira
        /// setter when the resolved object differs.
        /// </summary>
        [DataBase(true),
        Browsable(false)]
        public int IdTipoviOkvira
        {
            get { return this.TipOkvira != null ? this.TipOkvira.Id : 0; }
            set
            {
                this.TipOkvira = TipOkviraCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// The dropdown comes from cmbTipOkvira as "(position + 1) : material" strings. The setter
        /// subtracts 1 and reads the "Id" column of that row in the TipoviOkvira catalog.
        /// </summary>
        [PropertyOrder(700),
        Description("Materijal okvira promatranog otvora."),
        Browsable(true),
        DefaultValue("Drvo"),
        DisplayName("Materijal okvira"),
        Category(catPostavkeOkvira),
        TypeConverter(typeof(cmbTipOkvira)),
        ReadOnly(false)]
        public string strTipOkvira
        {
            get { return this.TipOkvira != null ? this.TipOkvira.VrstaMaterijala : ""; }
            set
            {
                int Id;
                if (value.IndexOf(":") == -1)
                {
                    Id = int.Parse(value);
                }
                else
                {
                    Id = Convert.ToInt32(TipoviOkvira.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")))) - 1, "Id"));
                }
                this.TipOkvira = TipOkviraCollection.Instance.Find(Id);
            }
        }

        /// <summary>
        /// Refreshing the read-only attributes here keeps the editable d1–d4 rows in step with the
        /// new frame kind's BrojDebljina.
        /// </summary>
        [Browsable(false)]
        public VrstaOkvira VrstaOkvira
        {
            get { return _vrstaOkvira; }
            set
            {
                if (_vrstaOkvira != value)
                {
                    _vrstaOkvira = value;
                    this.RefreshPropertiesReadOnlyAttribute();
                    Logika.OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteOkvira"));
                }

            }
        }

        [DataBase(true),
        Browsable(false)]
        public int IdVrsteOkvira
        {
            get { return this.VrstaOkvira != null ? this.VrstaOkvira.Id : 0; }
            set
            {
                this.VrstaOkvira = VrstaOkviraCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Unlike the other string setters, the number before the colon is used directly as the id,
        /// with no catalog row lookup and no subtraction.
        /// </summary>
        [PropertyOrder(702),
        Description("Vrsta okvira promatranog otvora."),
        DefaultValue("Drvo - drvo"),
        Browsable(true),
        TypeConverter(typeof(VrsteOkviraConverter)),
        DisplayName("Vrsta okvira"),
        Category(catPostavkeOkvira),
        ReadOnly(false)]
        public string strVrstaOkvira
        {
            get { return this.VrstaOkvira != null ? this.VrstaOkvira.Naziv : ""; }
            set
            {
                int Id;
                if (value.IndexOf(":") == -1)
                {
                    Id = int.Parse(value);
                }
                else
                {
                    Id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                }
                this.VrstaOkvira = VrstaOkviraCollection.Instance.Find(Id);
            }
        }

        /// <summary>
        /// Each of d1–d4 follows the same pattern: store, notify Logika, raise the calculation
        /// change, and write the column with the property's own name.
        /// </summary>
        [DataBase(true),
        Browsable(false)]
        public int d1
        {
            get { return _d1; }
            set
            {
                if (_d1 != value)
                {
                    _d1 = value;
                    Logika.OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "d1"));
                }

            }
        }

        /// <summary>
        /// int.Parse throws on empty or non-integer text, so the grid's value must be a whole
        /// number of millimetres.
        /// </summary>
        [PropertyOrder(704),
        Description("Dimenzija 1 odabranog okvira."),
        Browsable(true),
        DefaultValue("0"),
        DisplayName("d1 [mm]"),
        Category(catPostavkeOkvira),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strD1
        {
            get { return this.d1.ToString(); }
            set { this.d1 = int.Parse(value); }
        }

        [DataBase(true),
        Browsable(false)]
        public int d2
        {
            get { return _d2; }
            set
            {
                if (_d2 != value)
                {
                    _d2 = value;
                    Logika.OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "d2"));
                }

            }
        }

        [PropertyOrder(706),
        Description("Dimenzija 2 odabranog okvira."),
        Browsable(true),
        DefaultValue("0"),
        DisplayName("d2 [mm]"),
        Category(catPostavkeOkvira),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strD2
        {
            get { return this.d2.ToString(); }
            set { this.d2 = int.Parse(value); }
        }

        [DataBase(true),
        Browsable(false)]
        public int d3
        {
            get { return _d3; }
            set
            {
                if (_d3 != value)
                {
                    _d3 = value;
                    Logika.OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "d3"));
                }

            }
        }

        [PropertyOrder(708),
        Description("Dimenzija 3 odabranog okvira."),
        Browsable(true),
        DefaultValue("0"),
        DisplayName("d3 [mm]"),
        Category(catPostavkeOkvira),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strD3
        {
            get { return this.d3.ToString(); }
            set { this.d3 = int.Parse(value); }
        }

        [DataBase(true),
        Browsable(false)]
        public int d4
        {
            get { return _d4; }
            set
            {
                if (_d4 != value)
                {
                    _d4 = value;
                    Logika.OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "d4"));
                }

            }
        }

        [PropertyOrder(709),
        Description("Dimenzija 4 odabranog okvira."),
        Browsable(true),
        DefaultValue("0"),
        DisplayName("d4 [mm]"),
        Category(catPostavkeOkvira),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strD4
        {
            get { return this.d4.ToString(); }
            set { this.d4 = int.Parse(value); }
        }

        /// <summary>
        /// Stored as 0 or 1 through strTvrdocaDrva. The row is only editable when the frame
        /// material Id is 1.
        /// </summary>
        [DataBase(true),
        Browsable(false)]
        public int TvrdocaDrva
        {
            get { return _tvrdocaDrva; }
            set
            {
                if (_tvrdocaDrva != value)
                {
                    _tvrdocaDrva = value;
                    Logika.OnPropertyValueChanged();
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TvrdocaDrva"));
                }

            }
        }

        [PropertyOrder(710),
        Description("Označava da li je drvo tvrdo ili meko."),
        Browsable(true),
        DefaultValue("Tvrdo drvo"),
        TypeConverter(typeof(cmbTvrdocaDrva)),
        DisplayName("Tvrdoća drva"),
        Category(catPostavkeOkvira),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strTvrdocaDrva
        {
            // Any nonzero stored value reads as "Mekano drvo". The setter maps only the exact text
            // "Tvrdo drvo" to 0, and anything else, null included, to 1.
            get { return TvrdocaDrva == 0 ? "Tvrdo drvo" : "Mekano drvo"; }
            set
            {
                if (value == "Tvrdo drvo")
                {
                    this.TvrdocaDrva = 0;
                }
                else
                {
                    this.TvrdocaDrva = 1;
                }
            }
        }

        /// <summary>
        /// Each of the four area setters stores the value, raises the calculation change and writes
        /// its column, without calling Logika.OnPropertyValueChanged.
        /// </summary>
        [DataBase(true),
        Browsable(false)]
        public float Afi
        {
            get { return _afi; }
            set
            {
                if (_afi != value)
                {
                    _afi = value;
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Afi"));
                }

            }
        }

        /// <summary>
        /// Both the "0.00" format and float.Parse use the current culture. With a comma-decimal
        /// culture, 1.5 reads back as "1,50" and "1,50" parses to 1.5, matching the "0,00" default
        /// text. float.Parse throws on text it cannot read.
        /// </summary>
        [Description("Ploština projicirane unutarnje površine okvira."),
        Browsable(true),
        DefaultValue("0,00"),
        DisplayName("Afi"),
        Category(catPostavkeMetala),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strAfi
        {
            get { return string.Format("{0:0.00}", this.Afi); }
            set { this.Afi = float.Parse(value); }
        }

        [DataBase(true),
        Browsable(false)]
        public float Afe
        {
            get { return _afe; }
            set
            {
                if (_afe != value)
                {
                    _afe = value;
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Afe"));
                }

            }
        }

        [Description("Ploština projicirane vanjske površine okvira."),
        Browsable(true),
        DefaultValue("0,00"),
        DisplayName("Afe"),
        Category(catPostavkeMetala),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strAfe
        {
            get { return string.Format("{0:0.00}", this.Afe); }
            set { this.Afe = float.Parse(value); }
        }

        [DataBase(true),
        Browsable(false)]
        public float Ade
        {
            get { return _ade; }
            set
            {
                if (_ade != value)
                {
                    _ade = value;
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ade"));
                }

            }
        }

        [Description("Ploština razvijene vanjske površine okvira."),
        Browsable(true),
        DefaultValue("0,00"),
        DisplayName("Ade"),
        Category(catPostavkeMetala),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strAde
        {
            get { return string.Format("{0:0.00}", this.Ade); }
            set { this.Ade = float.Parse(value); }
        }

        [DataBase(true),
        Browsable(false)]
        public float Adi
        {
            get { return _adi; }
            set
            {
                if (_adi != value)
                {
                    _adi = value;
                    this.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Adi"));
                }

            }
        }

        [Description("Ploština razvijene unutarnje površine okvira."),
        Browsable(true),
        DefaultValue("0,00"),
        DisplayName("Adi"),
        Category(catPostavkeMetala),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strAdi
        {
            get { return string.Format("{0:0.00}", this.Adi); }
            set { this.Adi = float.Parse(value); }
        }


        /// <summary>
        /// On first access, the getter creates the collection and subscribes PovrsinaChanged once.
        /// From then on, an edit to any surface raises the calculation change. The private setter
        /// assigns without subscribing that handler.
        /// </summary>
        [Browsable(false)]
        public PojedinacnaProzirnaPovrsinaCollection PojedinacneProzirnePovrsine
        {
            get
            {
                if (_pojedinacneProzirnePovrsine == null)
                {
                    _pojedinacneProzirnePovrsine = new PojedinacnaProzirnaPovrsinaCollection(this);
                    _pojedinacneProzirnePovrsine.PovrsinaChanged += new EventHandler(PojedinacneProzirnePovrsine_PovrsinaChanged);
                }

                return _pojedinacneProzirnePovrsine;
            }

            private set
            {
                this._pojedinacneProzirnePovrsine = value;
            }
        }

        /// <summary>
        /// Returns null while the collection is empty. Its grid text comes from the shared
        /// ObavijestPPP1 text rather than from the surface itself.
        /// </summary>
        [Description("Definira postavke prve staklene površine."),
        Browsable(true),
        DisplayName("1. Pojedinačna povrsina"),
        Category(catPPP),
        TypeConverter(typeof(PPP1Converter)),
        ReadOnly(false)]
        public PojedinacnaProzirnaPovrsina Ppp1
        {
            get
            {
                return this.PojedinacneProzirnePovrsine.Count > 0 ?
                    this.PojedinacneProzirnePovrsine[0] : null;
            }
        }

        /// <summary>
        /// Non-null only while the collection holds a second surface, which the window-kind handler
        /// keeps for ids other than 1. Visible for window kinds 2 and 3.
        /// </summary>
        [Description("Definira postavke prve staklene površine. Postojanje ovisi o vrsti prozora."),
        Browsable(true),
        DisplayName("2. Pojedinačna povrsina"),
        Category(catPPP),
        TypeConverter(typeof(PPP2Converter)),
        HidableAttribute(true),
        ReadOnly(false)]
        public PojedinacnaProzirnaPovrsina Ppp2
        {
            get
            {
                return this.PojedinacneProzirnePovrsine.Count > 1 ?
                    this.PojedinacneProzirnePovrsine[1] : null;
            }
        }

        /// <summary>
        /// DeltaRprop is set by the same two input forms as the other combos. An indexed string "n
        /// : name" maps to row n − 1 of the DeltaR catalog.
        /// </summary>
        [PropertyOrder(1002),
        Description("Vrsta rolete."),
        Browsable(true),
        DefaultValue("Aluminijski zasloni"),
        DisplayName("Zaslon"),
        Category("10. Zasloni"),
        TypeConverter(typeof(cmbDeltaR)),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strDeltaRZaslon
        {
            get { return this.DeltaRprop != null ? this.DeltaRprop.Naziv : ""; }
            set
            {
                int Id;
                if (value.IndexOf(":") == -1)
                {
                    Id = int.Parse(value);
                }
                else
                {
                    Id = Convert.ToInt32(DataBase.Catalogs.DeltaR.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")))) - 1, "Id"));
                }
                this.DeltaRprop = DeltaRCollection.Instance.Find(Id);
            }
        }

        /// <summary>
        /// Unlike the area rows, this setter uses float.TryParse, so unreadable text stores 0
        /// instead of throwing.
        /// </summary>
        [PropertyOrder(1004),
        Description("Ukupna debljina zaslona, B <sub>sh</sub> [mm]."),
        Browsable(true),
        DefaultValue("0,00"),
        DisplayName("Bsh"),
        Category("10. Zasloni"),
        HidableAttribute(true),
        ReadOnly(false)]
        public string strBsh
        {
            get { return string.Format("{0:0.00}", this.Bsh); }
            set
            {
                float bsh = 0f;
                float.TryParse(value, out bsh);
                this.Bsh = bsh;
            }
        }

        /// <summary>
        /// The texts are static, so every instance shows the same Ppp1 and Ppp2 row text.
        /// _tekstPPP2 stays null until the window-kind handler first runs.
        /// </summary>
        internal class ObavijestPPP1
        {
            internal static string _tekstPPP1 = "";
            internal static string _tekstPPP2;
        }

        /// <summary>
        /// Ignores the value, culture and destination type and returns the shared text. Because the
        /// converter is expandable, the grid can still expand the surface's own properties.
        /// </summary>
        internal class PPP1Converter : System.ComponentModel.ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                return ObavijestPPP1._tekstPPP1;
            }
        }

        internal class PPP2Converter : System.ComponentModel.ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                return ObavijestPPP1._tekstPPP2;
            }
        }
            
        /// <summary>
        /// Exclusive standard values limit the grid to a dropdown of the indexed TipProzora column,
        /// whose entries feed the strVrstaProzora setter.
        /// </summary>
        internal class cmbVrsteProzora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] l = VrstaProzoraCollection.Instance.GetIndexedColumn("TipProzora");
                return new StandardValuesCollection(l);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Lists only materials whose ChkUnos equals DaNe.Da. Each entry is numbered by its
        /// position in the full collection, not in the filtered list, so a filtered-out entry
        /// leaves a gap. For example, if only positions 0 and 2 qualify, the list is "1 : …" and "3
        /// : …".
        /// </summary>
        internal class cmbTipOkvira : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                int n = TipOkviraCollection.Instance.Count;
                List<string> l = new List<string>();
                for (int i = 0; i < n; i++)
                {
                    if (TipOkviraCollection.Instance[i].ChkUnos == (int)ProracunOtvori.DaNe.Da)
                    {
                        l.Add((i + 1).ToString() + " : " + TipOkviraCollection.Instance[i].VrstaMaterijala);
                    }
                }
                return new StandardValuesCollection(l);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Dropdown of the indexed TipStakla column of the glass catalog, limited to those values.
        /// </summary>
        internal class cmbVrsteStakla : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] l = VrstaStaklaCollection.Instance.GetIndexedColumn("TipStakla");
                return new StandardValuesCollection(l);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Dropdown of the indexed Naziv column of every frame kind, with no filtering by material.
        /// </summary>
        internal class cmbVrsteOkvira : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] l = VrstaOkviraCollection.Instance.GetIndexedColumn("Naziv");
                return new StandardValuesCollection(l);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Offers the indexed Debljina values that strRsVrijednost parses back to an id.
        /// </summary>
        internal class cmbRsVrijednosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] l = RsVrijednostCollection.Instance.GetIndexedColumn("Debljina");
                return new StandardValuesCollection(l);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// These two strings must match exactly the texts that strTvrdocaDrva compares against and
        /// returns.
        /// </summary>
        internal class cmbTvrdocaDrva : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] l = new string[] { "Tvrdo drvo", "Mekano drvo" };
                return new StandardValuesCollection(l);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Resets the frame kind through the field, so no events, refresh or database write follow.
        /// It then fills the shared static combo list with the frame kinds of the current material,
        /// numbered by collection position. For example, if positions 1 and 3 match, the list is "2
        /// : …" and "4 : …". The lookup runs before the null check, and with no material the prompt
        /// is appended to the existing list rather than replacing it.
        /// </summary>
        protected void UpdateListOfVrstaOkvira()
        {
            _vrstaOkvira = VrstaOkviraCollection.Instance.GetFirstObjectByTipOkvira(_tipOkvira);
            if (this.TipOkvira != null)
            {
                int n = VrstaOkviraCollection.Instance.Count;
                List<string> l = new List<string>();
                for (int i = 0; i < n; i++)
                {
                    if (VrstaOkviraCollection.Instance[i].IdTipoviOkvira == this.TipOkvira.Id)
                    {
                        l.Add((i + 1).ToString() + " : " + VrstaOkviraCollection.Instance[i].Naziv);
                    }
                }
                Otvor.VrsteOkviraCombo._listaOkvira = l;
            }
            else
            {
                Otvor.VrsteOkviraCombo._listaOkvira.Add("Odaberite Materijal okvira prvo");
            }
        }

        #region Atribut promjene

        /// <summary>
        /// The double negation makes the pane-gap row read-only exactly when the window kind Id is
        /// 1. This assumes _vrstaProzora is not null.
        /// </summary>
        private void RsVrijednostReadOnlyAttributeChanges()
        {
            bool attr = true;

            if (_vrstaProzora.Id == 1)
            {
                attr = false;
            }

            base.EditAttribute<bool>("strRsVrijednost", "isReadOnly", !attr);
        }

        /// <summary>
        /// The wood-hardness row is editable only for frame material Id 1, and read-only for every
        /// other material.
        /// </summary>
        private void TvrdocaDrvaReadOnlyAttributeChanges()
        {
            bool attr = true;

            if (_tipOkvira.Id != 1)
            {
                attr = false;
            }

            base.EditAttribute<bool>("strTvrdocaDrva", "isReadOnly", !attr);
        }

        /// <summary>
        /// Both screen rows are editable only when DodatnaPodjela equals 1, and read-only
        /// otherwise.
        /// </summary>
        protected override void DeltaRReadOnlyAttributeChanges()
        {
            bool attr = true;

            if (_vrstaNaprave.DodatnaPodjela != 1)
            {
                attr = false;
            }

            base.EditAttribute<bool>("strDeltaRZaslon", "isReadOnly", !attr);
            base.EditAttribute<bool>("strBsh", "isReadOnly", !attr);
        }

        /// <summary>
        /// All four metal area rows are editable only when the frame material Id is 3.
        /// </summary>
        private void AtributiMetalaReadOnlyAttributeChanges()
        {
            bool attr = true;

            if (_tipOkvira.Id != 3)
            {
                attr = false;
            }

            base.EditAttribute<bool>("strAfi", "isReadOnly", !attr);
            base.EditAttribute<bool>("strAfe", "isReadOnly", !attr);
            base.EditAttribute<bool>("strAdi", "isReadOnly", !attr);
            base.EditAttribute<bool>("strAde", "isReadOnly", !attr);
        }

        /// <summary>
        /// The first BrojDebljina entries become editable. For example, BrojDebljina 2 leaves d1
        /// and d2 editable and d3 and d4 read-only. A count outside 0–4 falls to the default case,
        /// where the array keeps its false defaults, so every dimension is read-only, the same as
        /// when no frame kind is set.
        /// </summary>
        private void BrojDimenzijaReadOnlyAttributeChanges()
        {
            bool[] attr = new bool[4];

            if (_vrstaOkvira != null)
            {
                switch (_vrstaOkvira.BrojDebljina)
                {
                    case 0:
                        attr[0] = false;
                        attr[1] = false;
                        attr[2] = false;
                        attr[3] = false;
                        break;
                    case 1:
                        attr[0] = true;
                        attr[1] = false;
                        attr[2] = false;
                        attr[3] = false;
                        break;
                    case 2:
                        attr[0] = true;
                        attr[1] = true;
                        attr[2] = false;
                        attr[3] = false;
                        break;
                    case 3:
                        attr[0] = true;
                        attr[1] = true;
                        attr[2] = true;
                        attr[3] = false;
                        break;
                    case 4:
                        attr[0] = true;
                        attr[1] = true;
                        attr[2] = true;
                        attr[3] = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                attr[0] = false;
                attr[1] = false;
                attr[2] = false;
                attr[3] = false;
            }

            base.EditAttribute<bool>("strD1", "isReadOnly", !attr[0]);
            base.EditAttribute<bool>("strD2", "isReadOnly", !attr[1]);
            base.EditAttribute<bool>("strD3", "isReadOnly", !attr[2]);
            base.EditAttribute<bool>("strD4", "isReadOnly", !attr[3]);

        }

        /// <summary>
        /// The strUg row is marked read-only every time, whatever the current state.
        /// </summary>
        private void UgReadOnlyAttributeChanges()
        {
            base.EditAttribute<bool>("strUg", "isReadOnly", true);
        }


        /// <summary>
        /// Read-only rules are applied before visibility, and Logika is notified last so it sees
        /// the final state. The helpers read VrstaProzora, TipOkvira, VrstaOkvira and VrstaNaprave
        /// without null checks, so all four must be set before this runs, as SetupFields ensures
        /// for the first three.
        /// </summary>
        public override void RefreshPropertiesReadOnlyAttribute()
        {
            base.RefreshPropertiesReadOnlyAttribute();
            this.BrojDimenzijaReadOnlyAttributeChanges();
            this.AtributiMetalaReadOnlyAttributeChanges();
            this.TvrdocaDrvaReadOnlyAttributeChanges();
            this.RsVrijednostReadOnlyAttributeChanges();
            this.UgReadOnlyAttributeChanges();
            this.DeltaRReadOnlyAttributeChanges();
            this.HandlePropertiesVisibility();
            Logika.OnPropertyValueChanged();
        }

        /// <summary>
        /// Visibility mirrors the read-only rules. For example, BrojDebljina 3 shows d1–d3 and
        /// hides d4, and window kinds 2 and 3 show Ppp2. The screen rows here follow
        /// DodatnaPodjelaBool, while their read-only state follows DodatnaPodjela == 1.
        /// </summary>
        private void HandlePropertiesVisibility()
        {
            Logika.MakePropertyBrowsable(this, "strRsVrijednost", !(this.VrstaProzora.Id == 1));
            Logika.MakePropertyBrowsable(this, "strD1", (this.VrstaOkvira.BrojDebljina >= 1));
            Logika.MakePropertyBrowsable(this, "strD2", (this.VrstaOkvira.BrojDebljina >= 2));
            Logika.MakePropertyBrowsable(this, "strD3", (this.VrstaOkvira.BrojDebljina >= 3));
            Logika.MakePropertyBrowsable(this, "strD4", (this.VrstaOkvira.BrojDebljina >= 4));
            Logika.MakePropertyBrowsable(this, "strTvrdocaDrva", (this.TipOkvira.Id == 1));
            Logika.MakePropertyBrowsable(this, "strAfi", (this.TipOkvira.Id == 3));
            Logika.MakePropertyBrowsable(this, "strAfe", (this.TipOkvira.Id == 3));
            Logika.MakePropertyBrowsable(this, "strAde", (this.TipOkvira.Id == 3));
            Logika.MakePropertyBrowsable(this, "strAdi", (this.TipOkvira.Id == 3));
            Logika.MakePropertyBrowsable(this, "Ppp2", ((this.VrstaProzora.Id == 2) || (this.VrstaProzora.Id == 3)));
            Logika.MakePropertyBrowsable(this, "strDeltaRZaslon", (this.VrstaNaprave.DodatnaPodjelaBool));
            Logika.MakePropertyBrowsable(this, "strBsh", (this.VrstaNaprave.DodatnaPodjelaBool));
        }

        #endregion


        #endregion

        #region Events methods

        #region Materijal i vrsta prozora

        /// <summary>
        /// A change of the base device kind only needs the screen rows' read-only state updated.
        /// </summary>
        private void ProracunOtvor_VrstaNapraveChange(object sender, EventArgs e)
        {
            this.DeltaRReadOnlyAttributeChanges();
        }

        private void ProracunOtvor_VrstaProzoraChange(Object sender, EventArgs e)
        {
            // _tekstPPP2 is static, so the text shown for the second surface is shared by every open
            // ProracunOtvor, and the most recent change sets it.
            ObavijestPPP1._tekstPPP2 = "";
            // Window kind 1 trims a two-surface collection to one, and any other kind grows a
            // one-surface collection to two. Only counts of exactly 2 and exactly 1 are handled,
            // so an empty collection stays empty in both branches.
            if (this.VrstaProzora.Id == 1)
            {
                if (this.PojedinacneProzirnePovrsine.Count == 2)
                {
                    this.PojedinacneProzirnePovrsine.RemoveAt(1);
                    ObavijestPPP1._tekstPPP2 = "Ne definira se";
                }
            }
            else
            {
                if (this.PojedinacneProzirnePovrsine.Count == 1)
                {
                    this.PojedinacneProzirnePovrsine.Add(new PojedinacnaProzirnaPovrsina(this));
                    ObavijestPPP1._tekstPPP2 = "";
                }
            }
        }

        void ProracunOtvor_TipOkviraChanged(object sender, EventArgs e)
        {
            // Goes through the VrstaOkvira setter, so the new frame kind refreshes the read-only
            // rows, notifies Logika and writes IdVrsteOkvira.
            this.VrstaOkvira = VrstaOkviraCollection.Instance.GetFirstObjectByTipOkvira(this.TipOkvira);
        }

        #endregion

        /// <summary>
        /// Any change to a transparent surface counts as a change to the opening's calculation.
        /// </summary>
        void PojedinacneProzirnePovrsine_PovrsinaChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        #endregion


        /// <summary>
        /// Not raised while the application is Loading, so window-kind values set during loading
        /// leave the surface collection as it is. Subscribers receive null EventArgs.
        /// </summary>
        public void OnVrstaProzoraChange()
        {
            if (this.VrstaProzoraChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                this.VrstaProzoraChange(this, null);
            }
        }

        /// <summary>
        /// Suppressed during Loading, so restoring TipOkvira from the database does not overwrite
        /// the stored frame kind with the material's first kind.
        /// </summary>
        private void OnTipOkviraChanged()
        {
            if (this.TipOkviraChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                this.TipOkviraChanged(this, null);
            }
        }

        /// <summary>
        /// Recomputes through LogProracun first, so OnProracunChanged is raised only after the
        /// results are up to date.
        /// </summary>
        public override void RefreshProracun()
        {
            this.LogProracun.RefreshProracun();
            this.OnProracunChanged();
        }

        #endregion

    }
}
