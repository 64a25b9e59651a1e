/*
 * Holds the diffusion and surface-humidity settings of one building-part template
 * (PredlozakGradjevniDio) and loads them from the PredlozakGradjevniDijelovi row that has the
 * template's Id. The constructor first sets defaults through SetupFields, then, if the row exists,
 * hands the reader to the inherited InitializeObject through FillObject. Most values come in
 * layers: an object or number field, an integer or float property marked DataBase(true), and a
 * string property shown in the property grid that formats or parses it. Nested StringConverters
 * supply the grid's drop-down lists, and the fRsi values and the pass flag have private setters.
 */
#region INCLUDES
using System;
using System.Data;
using System.Data.Common;

using System.ComponentModel;
using System.Windows.Forms;

using Proracuni;
using DataBase;
using DataBase.Catalogs;
using Basics;
#endregion // INCLUDES

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node inside
    /// its owner.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PredlozakLogProracunDifuzije : Logika
    {
        /// <summary>
        /// All grid-visible properties below use this category, so they appear under one heading.
        /// </summary>
        public const string catProracuni = "01. Proračun difuzije";

        #region FIELDS
        private int _id;
        private TipPovrsinskeVlaznosti _tipPovrsinskeVlaznosti;
        private NacinPovrsinskeVlaznosti _nacinPovrsinskeVlaznosti;
        /// <summary>
        /// Defaults to 0.50 in SetupFields; the grid describes it as the number of air changes.
        /// </summary>
        private float _n;
        /// <summary>
        /// Defaults to 0.40 in SetupFields; the grid describes it as moisture supply in kg/h.
        /// </summary>
        private float _g;
        private bool _chkZadovoljavaDifuzija;
        /// <summary>
        /// Kept as an int; ChkLightweight and StrLightweight read any nonzero value as true and
        /// write back 0 or 1.
        /// </summary>
        private int _lightweight;
        // Common Fields
        private PredlozakGradjevniDio _predlozakGradjevniDio;

        /// <summary>
        /// Both fRsi values are reset to 0 by SetupFields and are shown in the grid only as
        /// two-decimal strings.
        /// </summary>
        private float _izracunatiFRsi;
        private float _dozvoljeniFRsi;

        /// <summary>
        /// Starts true; its setter only stores the value and raises no change notification.
        /// </summary>
        private bool _flagRefresh = true;
        #endregion //FIELDS

        #region CONSTRUCTORS
        /// <summary>
        /// Defaults are set before the query, so a missing row or a column the reader lacks leaves
        /// the SetupFields values in place. The reader is closed after at most one row has been
        /// read.
        /// </summary>
        public PredlozakLogProracunDifuzije(PredlozakGradjevniDio predlozakGradjevniDio)
        {
            SetupFields(predlozakGradjevniDio);

            // The row is found by the template's own Id, so this object and its template share one
            // row and one key in PredlozakGradjevniDijelovi.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakGradjevniDijelovi WHERE Id = '" + predlozakGradjevniDio.Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Index 0 of each catalog collection becomes the default, so both collections must hold at
        /// least one entry before construction. The template is set through its property, which
        /// raises OnPropertyValueChanged.
        /// </summary>
        private void SetupFields(PredlozakGradjevniDio predlozakGradjevniDio)
        {
            CorrespondingTable = "PredlozakGradjevniDijelovi";
            this.PredlozakGradjevniDio = predlozakGradjevniDio;
            _nacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance[0];
            _tipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance[0];
            _n = 0.50f;
            _g = 0.40f;
            _chkZadovoljavaDifuzija = false;
            _izracunatiFRsi = 0;
            _dozvoljeniFRsi = 0;
        }
        #endregion //CONSTRUCTORS

        #region METHODS

        #region Database
        /// <summary>
        /// The reader must already be on a row; any exception from InitializeObject propagates
        /// unchanged to the constructor.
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
        #endregion //Database

        #endregion //METHODS

        #region Properties

        #region LogProracunDifuzije properties
        [Browsable(false)]
        [IdejniProjektVisible(false), EnergetskiCertifikatVisible(false), StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false), GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get { return "Proračun difuzije"; }
        }
        [Browsable(false), DataBase(true), PrimaryKey(true)]
        public int Id
        {
            get
            {
                // While _id is 0 the Id is taken from the template and cached, so an object that
                // was never filled still reports its template's Id.
                if (_id == 0)
                {
                    _id = this.PredlozakGradjevniDio.Id;
                }
                return _id;
            }
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        #region Tip i nacin vlaznosti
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
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int IdTipoviPovrsinskeVlaznosti
        {
            get
            {
                if (this.TipPovrsinskeVlaznosti != null)
                    return this.TipPovrsinskeVlaznosti.Id;
                return 0;
            }
            set
            {
                // Stored 0 maps to the catalog entry with Id 1, so a row with an unset column gets
                // that entry. For example, 0 gives Find(1) and 3 gives Find(3).
                if (value == 0)
                    this.TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(1);
                else
                    this.TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(value);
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
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int IdNaciniPovrsinskeVlaznosti
        {
            get
            {
                if (this.NacinPovrsinskeVlaznosti != null)
                    return this.NacinPovrsinskeVlaznosti.Id;
                return 0;
            }
            set
            {
                // Uses the same 0-to-Id-1 fallback as IdTipoviPovrsinskeVlaznosti.
                if (value == 0)
                    this.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(1);
                else
                    this.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(value);
            }
        }
        [DisplayName("Način proračuna"), Category(catProracuni), TypeConverter(typeof(cmbNaciniPovrsinskeVlaznosti))]
        [Description("Način proračuna površinske vlažnosti."), DefaultValue(""), ReadOnly(true)]
        public string strNacinPovrsinskeVlaznosti
        {
            get
            {
                if (this.NacinPovrsinskeVlaznosti != null)
                    return this.NacinPovrsinskeVlaznosti.Nacin;
                return "";
            }
            // A value without a colon is parsed as a catalog Id, and int.Parse throws
            // FormatException on non-numeric text. Otherwise the text before the first colon is
            // read as a 1-based row position, and that row's Id column is used. For example,
            // "3:abc" reads row 2's Id.
            set
            {
                int indeks;

                if (value.IndexOf(":") == -1)
                {
                    indeks = int.Parse(value);
                }
                else
                {
                    indeks = Convert.ToInt32(NaciniPovrsinskeVlaznosti.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1), "Id"));
                }
                this.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(indeks);
            }
        }
        [DisplayName("Tip vlažnosti"), Category(catProracuni), TypeConverter(typeof(cmbTipoviPovrsinskeVlaznosti))]
        [Description("Tip površinske vlažnosti."), DefaultValue(""), ReadOnly(true)]
        public string strTipPovrsinskeVlaznosti
        {
            get
            {
                if (this.TipPovrsinskeVlaznosti != null)
                    return this.TipPovrsinskeVlaznosti.Tip;
                return "";
            }
            // Parses the value the same way as strNacinPovrsinskeVlaznosti but uses the
            // TipoviPovrsinskeVlaznosti catalog. For example, "1:x" reads row 0's Id.
            set
            {
                int indeks;

                if (value.IndexOf(":") == -1)
                {
                    indeks = int.Parse(value);
                }
                else
                {
                    indeks = Convert.ToInt32(TipoviPovrsinskeVlaznosti.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1), "Id"));
                }
                this.TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(indeks); 
            }
        }
        #endregion //Tip i nacin vlaznosti
        [Browsable(false), DataBase(true)]
        public float N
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
                }
            }
        }
        /// <summary>
        /// The getter formats with "0.00" and the setter uses float.Parse, and both follow the
        /// current culture. Under a comma-decimal culture, 0.5 shows as "0,50", which matches the
        /// DefaultValue.
        /// </summary>
        [DisplayName("N"), Category(catProracuni)]
        [Description("Broj izmjena zraka"), DefaultValue("0,50"), ReadOnly(true)]
        public string StrN
        {
            get
            {
                return String.Format("{0:0.00}", _n);
            }
            set
            {
                N = float.Parse(value);
            }
        }

        [Browsable(false), DataBase(true)]
        public float G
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
                }
            }
        }
        /// <summary>
        /// Formats and parses the same way as StrN; 0.4 shows as "0,40" under a comma-decimal
        /// culture.
        /// </summary>
        [DisplayName("G"), Category(catProracuni)]
        [Description("Dovod vlage [kg/h]."), DefaultValue("0,40"), ReadOnly(true)]
        public string StrG
        {
            get
            {
                return String.Format("{0:0.00}", _g);
            }
            set
            {
                G = float.Parse(value);
            }
        }
        /// <summary>
        /// Lightweight is written only when the 0/1 value differs, so its change notification fires
        /// only on a real change. For example, Lightweight 2 reads as true, and setting true writes
        /// 1 because 2 differs from 1.
        /// </summary>
        [Browsable(false)]
        public bool ChkLightweight
        {
            get
            {
                if (this.Lightweight == 0)
                    return false;
                return true;
            }
            set
            {
                int l;
                if (value == false) { l = 0; } else { l = 1; }
                if (Lightweight != l)
                {
                    Lightweight = l;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int Lightweight
        {
            get
            {
                return _lightweight;
            }
            set
            {
                if (_lightweight != value)
                {
                    _lightweight = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DisplayName("Kondezacija na otvorima"), Category(catProracuni)]
        [Description("Ocjena opasnosti od kondenzacije na okvirima otvora."), DefaultValue("Ne"), ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string StrLightweight
        {
            get { if (ChkLightweight) { return "Da"; } else { return "Ne"; } }
            set
            {
                bool b;
                // Only the exact text "Da" gives true; anything else, including "da" or null,
                // gives false.
                if (value == "Da") { b = true; } else { b = false; }
                this.ChkLightweight = b;
            }
        }
        /// <summary>
        /// The private setter raises OnPropertyValueChanged only when the flag actually changes.
        /// </summary>
        [Browsable(false)]
        public bool ChkZadovoljavaDifuzija
        {
            get
            {
                return _chkZadovoljavaDifuzija;
            }
            private set
            {
                if (_chkZadovoljavaDifuzija != value)
                {
                    _chkZadovoljavaDifuzija = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// This property has only a getter, so the grid shows the pass flag as "Da" or "Ne".
        /// </summary>
        [DisplayName("Zadovoljava"), Category(catProracuni), ReadOnly(true)]
        [Description("Pokazuje da li građevni dio zadovoljava po pitanju proračuna površinske vlažnosti.")]
        public string Zadovoljava
        {
            get
            {
                if (this.ChkZadovoljavaDifuzija)
                    return "Da";
                else
                    return "Ne";
            }
        }
        [Browsable(false)]
        public float DozvoljeniFRsi
        {
            get
            {
                return _dozvoljeniFRsi;
            }
            // Unlike most setters here, the setters of DozvoljeniFRsi and IzracunatiFRsi raise no
            // OnPropertyValueChanged.
            private set
            {
                if (_dozvoljeniFRsi != value)
                {
                    _dozvoljeniFRsi = value;
                }
            }
        }
        [DisplayName("Dozvoljeni fRsi"), Description("Maksimalni dozvoljeni fRsi."), Category(catProracuni), ReadOnly(true)]
        public string StrDozvoljeniFRsi
        {
            get
            {
                return String.Format("{0:0.00}", DozvoljeniFRsi);
            }
        }
        [Browsable(false)]
        public float IzracunatiFRsi
        {
            get
            {
                return _izracunatiFRsi;
            }
            private set
            {
                if (_izracunatiFRsi != value)
                {
                    _izracunatiFRsi = value;
                }
            }
        }
        [DisplayName("Izračunati fRsi"), Description("Maksimalni izračunati fRsi."), Category(catProracuni), ReadOnly(true)]
        public string StrIzracunatiFRsi
        {
            get 
            {
               
                return String.Format("{0:0.00}", IzracunatiFRsi);
            }
        }
        [Browsable(false)]
        public bool FlagRefresh
        {
            get
            {
                return _flagRefresh;
            }
            set
            {
                if (_flagRefresh != value)
                {
                    _flagRefresh = value;
                }
            }
        }
        [Browsable(false)]
        public PredlozakGradjevniDio PredlozakGradjevniDio
        {
            get
            {
                return _predlozakGradjevniDio;
            }
            set
            {
                if (_predlozakGradjevniDio != value)
                {
                    _predlozakGradjevniDio = value;
                    OnPropertyValueChanged();
                }
            }
        }
        #endregion //LogProracunDifuzije properties

        #region PropertyConverters
        /// <summary>
        /// Exclusive standard values turn the grid field into a closed drop-down list. The list is
        /// read again from the catalog's "Nacin" column each time it is requested.
        /// </summary>
        internal class cmbNaciniPovrsinskeVlaznosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values;

                values = NaciniPovrsinskeVlaznosti.Instance.GetIndexedColumn("Nacin");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Offers the two strings that StrLightweight's setter tells apart.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = new string[] { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Builds its list from the "Tip" column, in the same way as cmbNaciniPovrsinskeVlaznosti.
        /// </summary>
        internal class cmbTipoviPovrsinskeVlaznosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values;

                values = TipoviPovrsinskeVlaznosti.Instance.GetIndexedColumn("Tip");

                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion //PropertyConverters

        #endregion //Properties
    }
}
