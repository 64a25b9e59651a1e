/*
 * Holds the calculation settings of an opening template and shows each one in a property grid:
 * window type, glass spacing, frame type and kind, four frame dimensions, wood hardness, four
 * frame areas, a screen and up to two transparent panes. Each catalogue-backed value is kept as an
 * object reference. An int Id property persists it and returns 0 when unset, and a string property
 * edits it; that property's setter accepts either a bare Id or an "N : text" drop-down entry. The
 * nested StringConverter classes build those drop-down lists, and the two
 * ExpandableObjectConverter classes give the pane properties their summary text. SetupFields fills
 * defaults from the first catalogue rows. SpremiTemplatePredlozak and ObrisiTemplatePredlozak then
 * write or remove the template and its panes as one batch of statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DataBase.Catalogs;
using System.Drawing.Design;
using System.Globalization;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    /// <summary>
    /// Template for an opening used in the calculation. Persistence relies on the [DataBase(true)]
    /// members; the str* properties are only the property grid's text view over them.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class PredlozakProracunOtvor : PredlozakOtvor
    {
        /// <summary>
        /// Category names shared by the grid attributes below. The numeric prefixes put the
        /// categories in sequence when the grid sorts them by name.
        /// </summary>
        public const string catProracun = "06. Podaci proračuna";
        public const string catPostavkeOkvira = "07. Postavke okvira";
        public const string catPostavkeMetala = "08. Postavke metala";
        public const string catPPP = "09. Pojedinačne prozirne površine";

        /// <summary>
        /// Catalogue references are held as objects; the database stores only their Id through the
        /// matching Id* property.
        /// </summary>
        private VrstaProzora _vrstaProzora;
        private TipOkvira _tipOkvira;
        private VrstaOkvira _vrstaOkvira;
        private RsVrijednost _rsVrijednost;
        /// <summary>
        /// Whole-millimetre frame dimensions, per the "[mm]" grid labels. Wood hardness is 0 for
        /// hard, and strTvrdocaDrva writes 1 for soft.
        /// </summary>
        private int _d1;
        private int _d2;
        private int _d3;
        private int _d4;
        private int _tvrdocaDrva;
        /// <summary>
        /// Backing fields for Ppp1 and Ppp2. Their getters overwrite them from Povrsine on every
        /// read, so they only hold what the last read returned.
        /// </summary>
        private PredlozakPojedinacnaProzirnaPovrsina _ppp1;
        private PredlozakPojedinacnaProzirnaPovrsina _ppp2;
        /// <summary>
        /// Stays null until Povrsine is first read.
        /// </summary>
        private PredlozakPojedinacnaProzirnaPovrsinaCollection _povrsine= null;
        /// <summary>
        /// Frame areas edited in the metal settings category. They are compared and stored as
        /// float.
        /// </summary>
        private float _afi; //AFi
        private float _afe; //AFe
        private float _adi; //ADi
        private float _ade; //ADe

        /// <summary>
        /// Parameterless, Id and reader constructors all defer to the base class.
        /// </summary>
        public PredlozakProracunOtvor()
        {
        }

        public PredlozakProracunOtvor(int Id) : base(Id)
        {
        }

        public PredlozakProracunOtvor(DbDataReader dr)
            : base(dr)
        {
        }

        /// <summary>
        /// OnPropertyValueChanged fires only when the new object differs by the != test, so
        /// assigning the same reference again is silent.
        /// </summary>
        [Browsable(false)]
        public VrstaProzora VrstaProzora
        { 
            get 
            { 
                return _vrstaProzora; 
            } 
            set
            {
                if (_vrstaProzora != value)
                {
                    _vrstaProzora = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Persisted as 0 when no window type is set. Setting it replaces the object with whatever
        /// the catalogue finds for that Id.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdVrsteProzora
        {
            get
            {
                if (VrstaProzora != null)
                {
                    return VrstaProzora.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Goes through the VrstaProzora property rather than the field, so a lookup that
                // yields a different object raises the change notification. The outcome for an Id
                // the catalogue does not hold is decided by Find.
                VrstaProzora = VrstaProzoraCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Displays TipProzora. The cmbVrsteProzora list supplies the entries, and the setter reads
        /// them by their prefix or as a bare Id.
        /// </summary>
        [DisplayName("Vrsta prozora")]
        [Category(catProracun)]
        [ReadOnly(true)]
        [Description("Vrsta prozora promatranog otvora.")]
        [DefaultValue("Jednostruki prozor")]
        [TypeConverter(typeof(cmbVrsteProzora))]
        [PropertyOrder(600)]
        public string strVrstaProzora
        {
            get
            {
                if (VrstaProzora != null)
                {
                    return VrstaProzora.TipProzora;
                }
                else
                {
                    return "";
                }
            }

            // Accepts either a bare Id ("3") or a combo entry "N : text". In the second form N is
            // a 1-based row number, so "3 : x" reads row 2 of VrsteProzora and takes its Id. Text
            // without a colon that is not a number makes int.Parse throw.
            set
            {
                int Id;

                // A null value throws at IndexOf before any parsing. Text without a colon goes
                // straight to int.Parse under the current culture.
                if(value.IndexOf(":") == -1)
                {
                    Id = int.Parse(value);
                }
                else
                {
                    // Convert.ToInt32 tolerates the space before the colon, so "3 : x" yields 3
                    // from the substring "3 ", and row index 2 is read.
                    Id = Convert.ToInt32(VrsteProzora.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1), "Id"));
                }
                
                // Both branches end in a catalogue lookup, so the stored reference always comes
                // from VrstaProzoraCollection.
                VrstaProzora = VrstaProzoraCollection.Instance.Find(Id);
            }
        }

        [Browsable(false)]
        public RsVrijednost RsVrijednost
        {
            get
            {
                return _rsVrijednost;
            }
            set
            {
                if (_rsVrijednost != value)
                {
                    _rsVrijednost = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Returns 0 when no glass spacing is set. The setter routes through RsVrijednost, so a
        /// changed lookup result notifies.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdRsVrijednosti
        {
            get
            {
                if (RsVrijednost != null)
                {
                    return RsVrijednost.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                RsVrijednost = RsVrijednostCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// The grid shows the glass spacing thickness (Debljina), but the value written back is
        /// parsed as an Id or a row prefix, not as a thickness.
        /// </summary>
        [DisplayName("Razmak između stakla")]
        [Category(catProracun)]
        [ReadOnly(true)]
        [Description("Razmak između stakla - Rs vrijednost.")]
        [DefaultValue("6")]
        [TypeConverter(typeof(cmbRsVrijednosti))]
        [PropertyOrder(602)]
        public string strRsVrijednost
        {
            get
            {
                if (RsVrijednost != null)
                {
                    return RsVrijednost.Debljina.ToString();
                }
                else
                {
                    return "";
                }
            }

            // Same "N : text" rule as strVrstaProzora: N - 1 is the row in RsVrijednosti whose Id
            // is used.
            set
            {
                int Id;

                // Parsing follows the same steps as strVrstaProzora, so null input throws and a
                // bare number is taken as the Id itself.
                if (value.IndexOf(":") == -1)                
                {
                    Id = int.Parse(value);
                }
                else
                {
                    // For "1 : 6" the substring "1 " gives 1, so row 0 of RsVrijednosti supplies
                    // the Id.
                    Id = Convert.ToInt32(RsVrijednosti.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1), "Id"));
                }

                RsVrijednost = RsVrijednostCollection.Instance.Find(Id);
            }
        }

        [Browsable(false)]
        public TipOkvira TipOkvira
        { 
            get 
            { 
                return _tipOkvira; 
            } 
            set
            {
                if (_tipOkvira != value)
                {
                    _tipOkvira = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// SetupFields assigns 1 here, which runs a catalogue lookup for Id 1 through the TipOkvira
        /// setter.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdTipoviOkvira
        {
            get
            {
                if (TipOkvira != null)
                {
                    return TipOkvira.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                TipOkvira = TipOkviraCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Displays VrstaMaterijala. Its drop-down comes from cmbTipOkvira, the only converter in
        /// this class that builds the "N : " prefix itself.
        /// </summary>
        [Category(catPostavkeOkvira)]
        [ReadOnly(true)]
        [Description("Materijal okvira promatranog otvora.")]
        [DefaultValue("Drvo")]
        [DisplayName("Materijal okvira")]
        [TypeConverter(typeof(cmbTipOkvira))]
        [PropertyOrder(700)]
        public string strTipOkvira
        {
            get
            {
                if (TipOkvira != null)
                {
                    return TipOkvira.VrstaMaterijala;
                }
                else
                {
                    return "";
                }
            }

            // The cmbTipOkvira list holds entries like "2 : material", where 2 is the 1-based
            // position in TipOkviraCollection, so N - 1 indexes TipoviOkvira here. This only
            // matches if both catalogues keep the same row order.
            set
            {
                int Id;

                if (value.IndexOf(":") == -1)                
                {
                    Id = int.Parse(value);
                }
                else
                {
                    Id = Convert.ToInt32(TipoviOkvira.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1), "Id"));
                }

                TipOkvira = TipOkviraCollection.Instance.Find(Id);
            }
        }

        /// <summary>
        /// Nothing in this class derives VrstaOkvira again when TipOkvira changes; only SetupFields
        /// links the two.
        /// </summary>
        [Browsable(false)]
        public VrstaOkvira VrstaOkvira
        { 
            get 
            { 
                return _vrstaOkvira; 
            } 
            set
            {
                if (_vrstaOkvira != value)
                {
                    _vrstaOkvira = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Returns 0 when no frame kind is set. The setter goes through VrstaOkvira, so a different
        /// lookup result raises the notification.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdVrsteOkvira
        {
            get
            {
                if (VrstaOkvira != null)
                {
                    return VrstaOkvira.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                VrstaOkvira = VrstaOkviraCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// No TypeConverter is set here, so the grid shows no drop-down for this property.
        /// </summary>
        [Category(catPostavkeOkvira)]
        [ReadOnly(true)]
        [Description("Vrsta okvira promatranog otvora.")]
        [DefaultValue("Drvo - drvo")]
        [DisplayName("Vrsta okvira")]
        [PropertyOrder(702)]
        public string strVrstaOkvira
        {
            get
            {
                if (VrstaOkvira != null)
                {
                    return VrstaOkvira.Naziv;
                }
                else
                {
                    return "";
                }
            }
            // Same parsing as the other catalogue properties, against VrsteOkvira rows.
            set
            {
                int Id;

                if (value.IndexOf(":") == -1)                  
                {
                    Id = int.Parse(value);
                }
                else
                {
                    // For "2 : x" the substring "2 " parses to 2, and row 1 of VrsteOkvira gives
                    // the Id that VrstaOkviraCollection then resolves.
                    Id = Convert.ToInt32(VrsteOkvira.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1), "Id"));
                }               

                VrstaOkvira = VrstaOkviraCollection.Instance.Find(Id);
            }
        }

        /// <summary>
        /// OnPropertyValueChanged fires only when the stored number actually changes.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int d1
        {
            get
            {
                return this._d1;
            }
            set
            {
                if (value != this._d1)
                {
                    this._d1 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catPostavkeOkvira)]
        [ReadOnly(true)]
        [Description("Dimenzija 1 odabranog okvira.")]
        [DefaultValue("0")]
        [DisplayName("d1 [mm]")]
        [PropertyOrder(704)]
        public string strD1
        {
            get
            {
                return d1.ToString();
            }

            // Frame dimensions in mm. A non-integer entry throws instead of being ignored.
            set
            {
                // Empty text throws FormatException, null throws ArgumentNullException, and a
                // number outside the Int32 range throws OverflowException. In each case d1 stays
                // unchanged.
                this.d1 = int.Parse(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int d2
        {
            get
            {
                return this._d2;
            }
            set
            {
                if (value != this._d2)
                {
                    this._d2 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catPostavkeOkvira)]
        [ReadOnly(true)]
        [Description("Dimenzija 2 odabranog okvira.")]
        [DefaultValue("0")]
        [DisplayName("d2 [mm]")]
        [PropertyOrder(706)]
        public string strD2
        {
            get
            {
                return d2.ToString();
            }

            set
            {
                // Parses exactly like strD1, so the same exceptions leave d2 untouched.
                this.d2 = int.Parse(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int d3
        {
            get
            {
                return this._d3;
            }
            set
            {
                if (value != this._d3)
                {
                    this._d3 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catPostavkeOkvira)]
        [ReadOnly(true)]
        [Description("Dimenzija 3 odabranog okvira.")]
        [DefaultValue("0")]
        [DisplayName("d3 [mm]")]
        [PropertyOrder(708)]
        public string strD3
        {
            get
            {
                return d3.ToString();
            }

            set
            {
                // Parses exactly like strD1 and writes d3 only on a successful parse.
                this.d3 = int.Parse(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int d4
        {
            get
            {
                return this._d4;
            }
            set
            {
                if (value != this._d4)
                {
                    this._d4 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catPostavkeOkvira)]
        [ReadOnly(true)]
        [Description("Dimenzija 4 odabranog okvira.")]
        [DefaultValue("0")]
        [DisplayName("d4 [mm]")]
        [PropertyOrder(709)]
        public string strD4
        {
            get
            {
                return d4.ToString();
            }

            set
            {
                // Parses exactly like strD1 and writes d4 only on a successful parse.
                this.d4 = int.Parse(value);
            }
        }

        /// <summary>
        /// Persisted as a plain int. The int setter accepts any number, while strTvrdocaDrva only
        /// ever writes 0 or 1.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int TvrdocaDrva
        {
            get
            {
                return this._tvrdocaDrva;
            }
            set
            {
                if (value != this._tvrdocaDrva)
                {
                    this._tvrdocaDrva = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catPostavkeOkvira)]
        [ReadOnly(true)]
        [Description("Označava da li je drvo tvrdo ili meko.")]
        [DefaultValue("Tvrdo drvo")]
        [DisplayName("Tvrdoća drva")]
        [TypeConverter(typeof(cmbTvrdocaDrva))]
        [PropertyOrder(710)]
        public string strTvrdocaDrva
        {
            // 0 means hard wood. Any other stored value is shown as soft wood.
            get
            {
                if (this.TvrdocaDrva == 0)
                {
                    return "Tvrdo drvo";
                }
                else
                {
                    return "Mekano drvo";
                }
            }
            // Any text other than exactly "Tvrdo drvo" stores 1, so a changed wording or a
            // localized label switches the value to soft wood.
            set
            {
                // The == test is ordinal and case-sensitive, so "tvrdo drvo" in lower case, or
                // "Tvrdo drvo " with a trailing space, stores 1.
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

        [Browsable(false)]
        [DataBase(true)]
        public float Afi
        {
            get
            {
                return this._afi;
            }
            // Unlike d1..d4, the metal area setters do not call OnPropertyValueChanged, so changes
            // are stored without raising the change notification.
            set
            {
                if (value != this._afi)
                {
                    this._afi = value;
                }
            }
        }

        [Category(catPostavkeMetala)]
        [ReadOnly(true)]
        [DisplayName("Afi")]
        [Description("Ploština projicirane unutarnje površine okvira.")]
        [DefaultValue("0")]
        public string strAfi
        {
            get
            {
                // Shown with two decimals. Parsing back uses the current culture, so the decimal
                // separator follows the system locale.
                return string.Format("{0:0.00}", Afi);
            }

            set
            {
                // float.Parse follows the current culture. Under a culture with a comma decimal
                // separator and a dot group separator, "1,25" gives 1.25, but "1.25" is read with
                // the dot as a grouping mark and gives 125.
                this.Afi = float.Parse(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Afe
        {
            get
            {
                return this._afe;
            }
            set
            {
                if (value != this._afe)
                {
                    this._afe = value;
                }
            }
        }

        [Category(catPostavkeMetala)]
        [ReadOnly(true)]
        [DisplayName("Afe")]
        [Description("Ploština projicirane vanjske površine okvira.")]
        [DefaultValue("0")]
        public string strAfe
        {
            get
            {
                // string.Format without a provider also uses the current culture, so the shown
                // text parses back under the same separator rules.
                return string.Format("{0:0.00}", Afe);
            }

            set
            {
                // Parsing follows strAfi: a culture-dependent separator, and exceptions on empty,
                // null or non-numeric text.
                this.Afe = float.Parse(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Ade
        {
            get
            {
                return this._ade;
            }
            set
            {
                if (value != this._ade)
                {
                    this._ade = value;
                }
            }
        }

        [Category(catPostavkeMetala)]
        [ReadOnly(true)]
        [DisplayName("Ade")]
        [Description("Ploština razvijene vanjske površine okvira.")]
        [DefaultValue("0")]
        public string strAde
        {
            get
            {
                return string.Format("{0:0.00}", Ade);
            }

            set
            {
                // Parsing follows strAfi, and a failed parse leaves Ade as it was.
                this.Ade = float.Parse(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Adi
        {
            get
            {
                return this._adi;
            }
            set
            {
                if (value != this._adi)
                {
                    this._adi = value;
                }
            }
        }

        [Category(catPostavkeMetala)]
        [ReadOnly(true)]
        [DisplayName("Adi")]
        [Description("Ploština razvijene unutarnje površine okvira.")]
        [DefaultValue("0")]
        public string strAdi
        {
            get
            {
                return string.Format("{0:0.00}", Adi);
            }

            set
            {
                // Parsing follows strAfi, and a failed parse leaves Adi as it was.
                this.Adi = float.Parse(value);
            }
        }

        /// <summary>
        /// Created on first access with this template as owner. Ppp1, Ppp2, save and delete all go
        /// through it.
        /// </summary>
        [Browsable(false)]
        public PredlozakPojedinacnaProzirnaPovrsinaCollection Povrsine
        {
            // The collection is built once per instance and reused. The private setter is the only
            // other path that replaces it.
            get
            {
                if (_povrsine == null)
                {
                    _povrsine = new PredlozakPojedinacnaProzirnaPovrsinaCollection(this);
                }

                return _povrsine;
            }
            private set
            {
                _povrsine = value;
            }
        }
        
        [DisplayName("1. Pojedinačna povrsina")]
        [Category(catPPP)]
        [ReadOnly(true)]
        [Description("Definira postavke prve staklene površine.")]
        [TypeConverter(typeof(PPP1Converter))]
        
        public PredlozakPojedinacnaProzirnaPovrsina Ppp1
        {
            // Reading Povrsine[0] assumes the collection's indexer returns null rather than
            // throwing when it is empty.
            get
            {
                // Ppp1 is recomputed from position 0 on every read, so it follows any change to
                // the collection's contents.
                if (Povrsine[0] != null)
                {
                    _ppp1 = Povrsine[0];
                }
                else
                {
                    _ppp1 = null;
                }

                return _ppp1;
            }
            set
            {
                _ppp1 = value;
            }
        }
        /// <summary>
        /// Both converters return these static strings as the displayed summary, so every template
        /// shares the same summary text.
        /// </summary>
        internal class ObavijestPPP1
        {
            internal static string _tekstPPP1 = "";
            internal static string _tekstPPP2 = "";
        }
        internal class PPP1Converter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                // Ignores value and destType, so the summary text does not depend on the pane
                // shown. The base ExpandableObjectConverter still lets the grid expand the pane's
                // own properties.
                return ObavijestPPP1._tekstPPP1;
            }
        }

        [DisplayName("2. Pojedinačna povrsina")]
        [Category(catPPP)]
        [ReadOnly(true)]
        [Description("Definira postavke prve staklene površine. Postojanje ovisi o vrsti prozora.")]
        [TypeConverter(typeof(PPP2Converter))]
        public PredlozakPojedinacnaProzirnaPovrsina Ppp2
        {
            get
            {
                // The second pane exists only when there are exactly two panes. Any other count
                // shows no second pane.
                if (Povrsine.Count == 2)
                {
                    // A collection holding three panes has Count 3, so Ppp2 returns null even
                    // though index 1 exists.
                    _ppp2 = Povrsine[1];
                }
                else
                {
                    _ppp2 = null;
                }

                return _ppp2;
            }
            set
            {
                _ppp2 = value;
            }
        }

        internal class PPP2Converter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                // Like PPP1Converter, it returns the shared static text whatever pane is passed.
                return ObavijestPPP1._tekstPPP2;
            }
        }
        internal class cmbVrsteProzora : StringConverter
        {
            /// <summary>
            /// Exclusive standard values make the grid offer only the listed entries, not free
            /// text.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The entries come from GetIndexedColumn. The strVrstaProzora setter expects each
                // one to carry an "N : " prefix or to be a bare Id.
                string [] tip = VrstaProzoraCollection.Instance.GetIndexedColumn("TipProzora");

                return new StandardValuesCollection(tip);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbTipOkvira : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> materijal = new List<string>();
                // Only frame types with ChkUnos == 1 are listed. The prefix keeps the catalogue
                // position even when rows are skipped, so the setter can find the row.
                int count = TipOkviraCollection.Instance.Count;

                // Example: if rows 0 and 2 have ChkUnos Da and row 1 does not, the list is "1 : …"
                // and "3 : …". Choosing the second makes the setter read row 2 of TipoviOkvira.
                for (int i = 0; i < count; i++)
                {
                    if (TipOkviraCollection.Instance[i].ChkUnos == (int)ProracunOtvori.DaNe.Da)
                    {
                        materijal.Add((i + 1).ToString() + " : " + TipOkviraCollection.Instance[i].VrstaMaterijala);
                    }
                }

                return new StandardValuesCollection(materijal);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbVrsteStakla : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Built the same way as cmbVrsteProzora, but from the TipStakla column of the
                // glass-type catalogue.
                string[] tipStakla = VrstaStaklaCollection.Instance.GetIndexedColumn("TipStakla");

                return new StandardValuesCollection(tipStakla);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbVrsteOkvira : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Lists the Naziv column, which is the same field strVrstaOkvira displays.
                string[] vrsta = VrstaOkviraCollection.Instance.GetIndexedColumn("Naziv");

                return new StandardValuesCollection(vrsta);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbRsVrijednosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Lists Debljina values, which matches the text strRsVrijednost displays.
                string[] rsVrijednost = RsVrijednostCollection.Instance.GetIndexedColumn("Debljina");

                return new StandardValuesCollection(rsVrijednost);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbTvrdocaDrva : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // These literals must match the strings in strTvrdocaDrva character for character,
                // because its setter compares with ==.
                string[] tvrdoca = { "Tvrdo drvo", "Mekano drvo" };

                return new StandardValuesCollection(tvrdoca);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        /// <summary>
        /// This category is written as a literal rather than a cat* constant. Its "10." prefix
        /// continues the numbered category sequence.
        /// </summary>
        [DisplayName("Zaslon")]
        [Category("10. Zasloni")]
        [ReadOnly(true)]
        [Description("Vrsta rolete.")]
        [DefaultValue("Aluminijski zasloni")]
        [PropertyOrder(1002)]
        public string strDeltaRZaslon
        {
            get
            {
                if (DeltaRprop != null)
                {
                    return DeltaRprop.Naziv;
                }
                else
                {
                    return "";
                }
            }
            // Same Id or "N : text" parsing against DeltaR rows. DeltaRprop is defined in the base
            // class.
            set
            {
                int Id;

                if(value.IndexOf(":") == -1)
                {
                    Id = int.Parse(value);
                }
                else
                {
                    // Row N - 1 of the DeltaR catalogue supplies the Id, so "1 : x" reads row 0.
                    Id = Convert.ToInt32(DataBase.Catalogs.DeltaR.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1), "Id"));
                }
                

                // The assignment goes to the base-class DeltaRprop property, so any change
                // notification depends on that setter.
                DeltaRprop = DeltaRCollection.Instance.Find(Id);
            }
        }

        [DisplayName("Bsh")]
        [Category("10. Zasloni")]
        [ReadOnly(true)]
        [Description("Ukupna debljina zaslona.")]
        [DefaultValue("0,00")]
        [PropertyOrder(1004)]
        public string strBsh
        {
            get
            {
                // The DefaultValue "0,00" equals this text only when the current culture uses a
                // comma as its decimal separator.
                return string.Format("{0:0.00}", Bsh);
            }
            set
            {
                // Unparseable text silently becomes 0 instead of throwing, unlike the d* and area
                // setters.
                float Value = 0;
                // TryParse itself sets Value to 0 on failure. Null and empty text also give 0, and
                // the result is assigned to Bsh either way.
                float.TryParse(value, out Value);
                this.Bsh = Value;
            }
        }

        /// <summary>
        /// The base setup runs first and these defaults then override it. The catalogue defaults
        /// take element 0, so each catalogue must hold at least one row before a template is
        /// created.
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();
            // The underscore fields are written directly, bypassing their setters, so these
            // assignments raise no change notification during setup.
            this._nazivOtvora = "";
            this.Proracun = 1;
            this.IdTipoviOtvora = 1;
            // This runs a lookup for Id 1 and a notification. Two lines down, _tipOkvira is
            // overwritten with element 0, so the effective frame type is row 0, whatever its Id.
            this.IdTipoviOkvira = 1;
            this._tvrdocaDrva = 0;
            this._tipOkvira = TipOkviraCollection.Instance[0];
            // The frame kind is chosen from the frame type assigned just above, so these two lines
            // must stay in this order.
            this._vrstaOkvira = VrstaOkviraCollection.Instance.GetFirstObjectByTipOkvira(this._tipOkvira);
            this._vrstaProzora = VrstaProzoraCollection.Instance[0];
            this._rsVrijednost = RsVrijednostCollection.Instance[0];
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            
        }

        /// <summary>
        /// The template row is inserted before its panes, and on delete the panes are removed
        /// before it. Both batches run on every database together.
        /// </summary>
        public void SpremiTemplatePredlozak()
        {
            // One statement per row: a template with two panes produces three INSERTs, the
            // template's first.
            List<string> upiti = new List<string>();
            upiti.Add(ManageDB.CreateSQLInsert(this));

            // Enumerating Povrsine creates the collection if it was never read, so a template
            // without panes sends only its own INSERT.
            foreach (PredlozakPojedinacnaProzirnaPovrsina Povrsina in Povrsine)
            {
                upiti.Add(ManageDB.CreateSQLInsert(Povrsina));
            }

            ManageDB.ExecuteNonQueryOnAllDatabases(upiti.ToArray(), true, true);
        }

        public void ObrisiTemplatePredlozak()
        {
            List<string> upiti = new List<string>();

            // Two panes give two DELETEs here, followed by the template's DELETE as the third and
            // last statement.
            foreach (PredlozakPojedinacnaProzirnaPovrsina Povrsina in Povrsine)
            {
                upiti.Add(ManageDB.CreateSQLDelete(Povrsina));
            }

            upiti.Add(ManageDB.CreateSQLDelete(this));

            ManageDB.ExecuteNonQueryOnAllDatabases(upiti.ToArray(), true, true);
        }

    }
}
