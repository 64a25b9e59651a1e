/*
 * Keeps one opening template as a row of the PredlozakOtvori table: typed values such as U-values,
 * areas, counts per compass direction and lookup objects, most of them paired with a string
 * property that the property grid shows and edits. The string setters parse text, clamp values or
 * resolve catalog picks, then forward to the typed setters, which store the field and call
 * OnPropertyValueChanged only when the value differs. Every constructor path runs SetupFields
 * first, so each lookup has a default before a database row is applied. OdaberiPredlozakOtvora
 * turns the template into a calculated or declared opening of the active zone, and GetNextId picks
 * the Id for a new template.
 */
#region NameSpaces
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using DataBase;
using Basics;
using DataBase.Catalogs;
using TipoviOstakljenjaCatalog = DataBase.Catalogs.TipoviOstakljenja;
using TipoviOtvoraCatalog = DataBase.Catalogs.TipoviOtvora;
using VrsteNapravaCatalog = DataBase.Catalogs.VrsteNaprava;
using NaciniPovrsinskeVlaznostiCatalog = DataBase.Catalogs.NaciniPovrsinskeVlaznosti;
using TipoviPovrsinskeVlaznostiCatalog = DataBase.Catalogs.TipoviPovrsinskeVlaznosti;

using Proracuni.Zone;
using Proracuni.GradjevniDijelovi;

#endregion

namespace Proracuni.Otvori
{
    /// <summary>
    /// This class is describing the default properties for TipOtvora (Proracun)
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class PredlozakOtvor : Logika, IDatabaseObject
	{
		#region Categories

        /// <summary>
        /// Each category name starts with a two-digit number because the property grid orders
        /// categories by their text, so "01." through "12." fix the order of the sections
        /// regardless of the words after the number.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catBrojOtvora = "02. Broj otvora po strani svijeta";
        public const string catPovrsina = "03. Podaci površine otvora";
        public const string catProcelje = "04. Pročelje";
        public const string catVlaznost = "05. Vlažnost prostorije";
        public const string catZasloni = "10. Zasloni";
        public const string catIzracunProracuna = "11. Koeficijenti proračuna";
        public const string catToplinski = "12. Podaci za toplinske dobitke";

		#endregion

		#region Fields

        /// <summary>
        /// Static, so one value is shared by every instance and every subclass; within this class
        /// only the CurrentlyCreatedPredlozak property reads or writes it.
        /// </summary>
        private static PredlozakOtvor _currentlyCreatedPredlozak;

        /// <summary>
        /// Primary-key value of the PredlozakOtvori row; GetNextId computes candidate values for
        /// this column, and a template that was never loaded keeps 0.
        /// </summary>
        private int _id;
		/// <summary>
		/// The name, opening type and shading-device fields are exposed through typed properties
		/// and, for the lookups, through Id properties used for saving.
		/// </summary>
		protected string _nazivOtvora;
		protected TipOtvora _tipOtvora;
		protected VrstaNaprave _vrstaNaprave;

		/// <summary>
		/// The current glazing type; Epsilon, OtvorPlosnaMasa and strTipOstakljenja all read it, so
		/// it has to be non-null for those members to work.
		/// </summary>
		protected TipOstakljenja _tipOstakljenja;

        /// <summary>
        /// Both template links are given values in SetupFields, and their Id properties read .Id
        /// from them directly, so they are expected to be non-null whenever those getters or
        /// setters run.
        /// </summary>
        private PredlozakOkvira _predlozakOkvira;
        private PredlozakVrstaOstakljenja _predlozakVrstaOstakljenja;

		/// <summary>
		/// U-values are kept as plain floats; the Ug and Uf getters overwrite their fields with 0
		/// whenever Proracun selects calculated mode, so a value stored there is lost once it is
		/// read in that mode.
		/// </summary>
		protected float _uw;													
		protected float _ug;														
		protected float _uf;														
		protected int _kutNagiba;

        /// <summary>
        /// Flag fields are kept as int 0/1 because the int form is what carries the DataBase
        /// attribute; each matching ...Bool property treats any nonzero value as true.
        /// </summary>
        protected int _chkUdioOstakljenja;									
		protected int _chkDioProcelja;
        protected int _chkDioProceljaNegrijani;
		/// <summary>
		/// Glazed, frame and whole-opening areas plus the glazed share in percent; the string
		/// setters of the four keep Aw = Ag + Af and share = Ag / Aw × 100 in step with each other.
		/// </summary>
		protected float _plostinaG;
		protected float _plostinaF;											
		protected float _plostinaW;												
		protected float _udioOstakljenja;

		/// <summary>
		/// Counts per compass direction are floats, so fractional counts are accepted and stored as
		/// entered.
		/// </summary>
		protected int _chkOplosje;												
		protected float _brS;													
		protected float _brJ;													
		protected float _brZ;													
		protected float _brI;													
		protected float _brSZ;													
		protected float _brSI;													
		protected float _brJZ;													
		protected float _brJI;									
		protected float _gOkomito;
		
		/// <summary>
		/// _epsilon is only returned when the glazing type has ChkKorisnickiUnos set; otherwise
		/// Epsilon reads the value from the glazing type itself.
		/// </summary>
		protected float _epsilon;												
		/// <summary>
		/// Fallback surface mass, returned by PlosnaMasa only when no OtvorPlosnaMasa record
		/// matches the opening and glazing types.
		/// </summary>
		protected float _korisnickaPlosnaMasa;

		/// <summary>
		/// Air change rate and moisture supply, shown in the humidity category through StrN and
		/// StrG.
		/// </summary>
		protected float _n;														
		protected float _g;														
		/// <summary>
		/// _proracun compared with ProracunOtvori.DaNe.Da chooses calculated against declared
		/// handling across the class.
		/// </summary>
		protected int _proracun;

		protected Proracuni.GradjevniDijelovi.TipPovrsinskeVlaznosti _tipPovrsinskeVlaznosti;
		protected Proracuni.GradjevniDijelovi.NacinPovrsinskeVlaznosti _nacinPovrsinskeVlaznosti;
		
		/// <summary>
		/// _deltaR together with _bsh and the shading device gives the ΔR coefficient; DeltaRKoef
		/// holds the thresholds.
		/// </summary>
		protected DeltaR _deltaR;												
		protected float _bsh;																			
		protected int _kutObzora;												
		protected int _kutNadstresnice;											
		protected int _kutOtklona;												
		protected int _chkOznacen;												

        protected string _utjecajZaluzina;
        /// <summary>
        /// Saved as 0/1; ChkPredefiniran exposes it as a bool.
        /// </summary>
        private int _predefiniran;

        #endregion

		#region Constructors

		/// <summary>
		/// Constructor for a new template: only the defaults from SetupFields are applied, and Id
		/// stays 0.
		/// </summary>
		public PredlozakOtvor()
		{
			SetupFields();
        }

        /// <summary>
        /// Constructs a new PredlozakOtvor object filled from the database record having Id as primary key
        /// </summary>
        public PredlozakOtvor(int Id)
		{
			// Defaults come first, so if no row has this Id the object stays a plain default
			// template, with Id still 0 rather than the requested value.
			SetupFields();

            // At most one row is applied; the reader is closed whether or not a row was found.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM PredlozakOtvori WHERE Id = '" + Id + "'");
			if (dr.Read()) FillObject(dr);			
			dr.Close();
        }

        /// <summary>
		/// Constructs a new PredlozakOtvor object filled from the database record pointed to by the DbDataReader object passed as parameter
		/// </summary>
        public PredlozakOtvor(DbDataReader dr)
		{
			// This path does not call SetupFields itself; FillObject does, so it ends up with the
			// same defaults as the other constructors. The caller owns the reader: it must already
			// be positioned on a row, and it is not closed here.
			FillObject(dr);
		}

		/// <summary>
		/// Fills the current object from the created DbDataReader object
		/// </summary>
		private void FillObject(DbDataReader dr)
		{
			// Defaults are set before the row is applied so that setters reached during filling
			// find non-null objects; for instance the IdPredlozakOkvira and
			// IdPredlozakVrstaOstakljenja setters read .Id from their current values.
			SetupFields();
			try
			{				
				// Logika.InitializeObject applies the reader's current row to this object on top
				// of the defaults; any exception it raises is rethrown unchanged, with its
				// original stack trace, to the constructor's caller.
				Logika.InitializeObject(this, dr);								
			}
			catch (Exception)
			{			
                throw;
			}
		}

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

		#region Properties

        /// <summary>
        /// Determines whether to allow visible property based on slobodnostojece/stambene/nestambene
        /// </summary>
        [SlobodnostojeceVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]

        /// <summary>
        /// Returns Otvor for TranslatedCategory attribute
        /// </summary>
        public override string ObjectName
        {
            // Fixed text returned for every instance, including subclasses unless they override it
            // again.
            get { return "Otvor"; }
        }

        /// <summary>
        /// Static slot shared across the application; the setter assigns only when the reference
        /// differs and raises no change notification.
        /// </summary>
        [Browsable(false)]
        public static PredlozakOtvor CurrentlyCreatedPredlozak
        {
            get { return _currentlyCreatedPredlozak; }
            set
            {
                if (_currentlyCreatedPredlozak != value)
                {
                    _currentlyCreatedPredlozak = value;
                }
            }
        }

		/// <summary>
		/// The unique PredlozakOtvori Id 
		/// </summary>		
        [ReadOnlyAttribute(true)]
        [DataBaseAttribute(true)]
        [PrimaryKeyAttribute(true)]
        [PropertyOrder(100)]      
        [DisplayName("Id"), Description("Identifikacijski broj otvora")]
		[Category(catOsnovniPodaci)]
		public int Id
		{
			get 
			{
				return _id;
			}
			// Like the other typed setters here, it writes and calls OnPropertyValueChanged only
			// when the value actually changes, so assigning the same value again raises nothing.
			set
			{
				if (_id != value)
				{
					_id = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Name of the opening
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DefaultValue("Unesite naziv otvora")]
        [Description("Naziv otvora"), PropertyOrder(101), DisplayName("Naziv")]
        [DataBaseAttribute(true)]
        [ReadOnlyAttribute(true)]
        public string NazivOtvora
        {
            get
            {
                return _nazivOtvora;
            }
            // Same change-only rule as Id; the grid marks it read-only, so it is normally set from
            // code or from the loaded row.
            set
            {
                if (_nazivOtvora != value)
                {
                    _nazivOtvora = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
		///  Returns complete TipOtvora object
		/// </summary>
		[Browsable(false)]
		public TipOtvora TipOtvora
		{
			get { return _tipOtvora; }
			// IdTipoviOtvora and strTipOtvora both end in this setter, so any change of opening
			// type raises a single notification here.
			set
			{
				if (_tipOtvora != value)
				{
                    _tipOtvora = value;
                    OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Returns the TipOtvora object ID for saving into database
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdTipoviOtvora
        {
            get
            {
                // Saves 0 as the key when no opening type is assigned.
                if (TipOtvora != null) return TipOtvora.Id;
                else return 0;
            }
            set
            {
                // Resolves the stored key through TipOtvoraCollection.Instance.Find and assigns
                // whatever Find returns without checking it.
                TipOtvora = TipOtvoraCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// String representation of the TipOtvora object
        /// </summary>
        /// <returns>The TipOtvora type</returns>
        [PropertyOrder(103)]       
        [DisplayName("Tip otvora"), Description("Tip promatranog otvora")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("Prozori i balkonska vrata")]
        [ReadOnlyAttribute(true)]
		public string strTipOtvora
		{
			get
			{
				// Shows the type's VrstaOtvora text, or an empty string when no type is set.
				if (_tipOtvora != null) return _tipOtvora.VrstaOtvora;
				else return "";
			}
			// Accepts two text forms. A bare number is parsed as an Id with Int32.Parse, which
			// throws on non-numeric text. A catalog pick such as "3:..." has the number before the
			// first colon taken as a 1-based position, so 3 becomes index 2 and the entry's "Id"
			// column value is used. Either way the resulting Id is resolved through
			// TipOtvoraCollection.
			set
			{
                int value1;

                if (value.IndexOf(":") == -1)
                {
                    value1 = Int32.Parse(value);
                }
                else
                {
                value1 = Convert.ToInt32(TipoviOtvoraCatalog.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }

                // Goes through the TipOtvora setter, so the change notification fires only when
                // the resolved object differs from the current one.
                TipOtvora = TipOtvoraCollection.Instance.Find(value1);				
			}
        }

        /// <summary>
        /// Returns complete TipOstakljenja object
        /// </summary>
        [Browsable(false)]
        public TipOstakljenja TipOstakljenja
        {
            get { return _tipOstakljenja; }
            // Setting the object directly does not refresh GOkomito; only strTipOstakljenja copies
            // g┴ from the newly chosen glazing.
            set
            {
                if (_tipOstakljenja != value)
                {
                    _tipOstakljenja = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Returns the TipOstakljenja object ID for saving into database
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdTipoviOstakljenja
        {
            get
            {
                // Saves 0 as the key when no glazing type is assigned.
                if (TipOstakljenja != null) return TipOstakljenja.Id;
                else return 0;
            }
            set
            {
                // Whatever Find returns becomes the current glazing type; GOkomito and Epsilon are
                // not touched by this path.
                TipOstakljenja = TipOstakljenjaCollection.Instance.Find(value);
            }
        }

		/// <summary>
		/// String representation of the TipOstakljenja object
		/// </summary>
		/// <returns>The TipOstakljenja type</returns>
        [ReadOnlyAttribute(true)]
        [DisplayName("Tip ostakljenja"), Description("Tip ostakljenja promatranog otvora")]       
        [PropertyOrder(107)]
		[DefaultValue("Jednostruko staklo (bezbojno, ravno float staklo)")]
        [Category(catOsnovniPodaci)]
		public string strTipOstakljenja
		{
			get
			{
				// Shows the glazing type's Ostakljenje text, or an empty string when none is set.
				if (_tipOstakljenja != null) return _tipOstakljenja.Ostakljenje;
				else return "";
			}
			// Parses the text the same way as strTipOtvora: a bare number is an Id, while "n:..."
			// means catalog position n, 1-based, whose "Id" column is then used. After the type is
			// resolved, GOkomito is copied from it, so choosing a glazing type overwrites any g┴
			// entered earlier; this step needs Find to have returned an object.
			set
			{
                int value1;

                if (value.IndexOf(":") == -1)
                {
                    value1 = Int32.Parse(value);
                }
                else
                {
                value1 = Convert.ToInt32(TipoviOstakljenjaCatalog.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }

                TipOstakljenja = TipOstakljenjaCollection.Instance.Find(value1);
				GOkomito = _tipOstakljenja.GOkomito;
			}
		}

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float GOkomito
        {
            get
            {
                return _gOkomito;
            }
            // Saved g┴ value; it starts as the default glazing's value in SetupFields and follows
            // each later glazing pick made through strTipOstakljenja.
            set
            {
                if (_gOkomito != value)
                {
                    _gOkomito = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Shows GOkomito with two decimals. Parsing follows the current culture, which matches the
        /// comma decimals used in the default texts; text that float.TryParse rejects sets the out
        /// value to 0, so GOkomito becomes 0.
        /// </summary>
        [ReadOnlyAttribute(true)]
        [DisplayName("g┴"), Description("G okomito")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0")]
        [PropertyOrder(109)]
        public string strGOkomito
        {
            get
            {
                return String.Format("{0:0.00}", GOkomito);
            }
            set
            {
                float value1;
                float.TryParse(value, out value1);
                GOkomito = value1;
            }
        }
        
        /// <summary>
        /// Emissivity of the glass [-]
        /// </summary>
		[Browsable(false)]
        [DataBaseAttribute(true)]
		public float Epsilon
		{
			// Reads TipOstakljenja, so a glazing type must be set. When its ChkKorisnickiUnos is
			// false, the type's own Epsilon is returned and _epsilon is ignored; the setter still
			// stores into _epsilon, and that value becomes visible once the flag is set.
			get 
			{
            if (!TipOstakljenja.ChkKorisnickiUnos)
            {
                return TipOstakljenja.Epsilon;
            }
            else
            {
                return _epsilon;
            }
			}
			set
			{
				if (_epsilon != value)
				{
					_epsilon = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strEpsilon property
        /// </summary>
		[PropertyOrder(109)]      
        [DefaultValue("0,00")]
        [ReadOnlyAttribute(true)]
        [Description("Koeficijent emisivnosti stakla, ε [-].")]
        [DisplayName("ε"), Category(catOsnovniPodaci)]
        [BrowsableAttribute(true)]
        public string StrEpsilon
		{
			get 
			{ 
				// Shows the effective emissivity, which is the glazing type's value whenever user
				// entry is off, not necessarily the last value typed.
				return String.Format("{0:0.00}", Epsilon);
			}

			// Unlike most string setters here, unparsable text leaves Epsilon unchanged instead of
			// writing 0.
			set 
			{
				float value1 = 0;

				if (float.TryParse(value, out value1)) 
				{
					Epsilon = value1;
				}
			}
        }

        /// <summary>
        /// Slope of the window
        /// </summary>
		[Browsable(false)]
        [DataBaseAttribute(true)]
		public int KutNagiba
		{
			get 
			{ 
				return _kutNagiba;
			}
			// Slope in whole degrees; SetupFields starts it at 90.
			set 
			{
				if (_kutNagiba != value) 
				{
					_kutNagiba = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// String representation of the slope of the window
        /// </summary>
        [ReadOnlyAttribute(true)]
        [DefaultValue("90")]
        [Category(catOsnovniPodaci)]
        [DisplayName("Kut nagiba"), PropertyOrder(111)]
        [Description("Kut nagiba otvora")]        
		public string strKutNagiba
		{
			get
			{
				// Plain integer text with no decimals.
				return KutNagiba.ToString();
			}
			// Int32.TryParse gives 0 on failure, so text such as "45.5" or an empty string sets
			// the slope to 0.
			set
			{
				int value1 = 0;

				Int32.TryParse(value, out value1);
				KutNagiba = value1;
			}
        }
	
		/// <summary>
        /// U-value of the window
		/// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
		public float Uw
		{
			get
			{
				return _uw;
			}
			set
			{
				if (_uw != value) 
				{
					_uw = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strUw property
        /// </summary>
        [DefaultValue("0,00")]
        [PropertyOrder(113)]
        [ReadOnlyAttribute(true)]
        [DisplayName("Uw"), Description("Koeficijent prolaska topline otvora [W/m² K]")]
        [Category(catOsnovniPodaci)]
		public string strUw
		{
			get
			{
				// Two decimals, e.g. 1.4 is shown as "1,40" under a comma-decimal culture.
				return String.Format("{0:0.00}", Uw);
			}
			// Unparsable text stores 0.
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				Uw = value1;
			}
        }

        /// <summary>
        /// U-value of glazing
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
		public float Ug
		{
			get
			{
				// In calculated mode (Proracun equal to DaNe.Da) the getter writes 0 into _ug
				// before returning it, so any value stored earlier is gone after the first read in
				// that mode.
				if (Proracun == (int)ProracunOtvori.DaNe.Da) _ug = 0;
				return _ug;
			}
			set
			{
				if (_ug != value) 
				{
					_ug = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strUg
        /// </summary>
        [DisplayName("Ug")]
        [PropertyOrderAttribute(114)]
        [DefaultValueAttribute("0,00")]
        [BrowsableAttribute(true)]
        [Description("Koeficijent toplinske provodljivosti ostakljenja [W/m² K]")]
        [Category(catOsnovniPodaci)]
        [ReadOnlyAttribute(true)]
		public virtual string strUg
		{
			get 
			{
				// In calculated mode the grid shows the text "Izracunava se" instead of a number;
				// the property is virtual, so subclasses may replace this display.
				if (Proracun == (int)ProracunOtvori.DaNe.Da)
					return "Izracunava se";
				else
					return String.Format("{0:0.00}", Ug);
			}
			// Writing "Izracunava se" back, or any other text float.TryParse rejects, leaves
			// value1 at 0, so Ug becomes 0.
			set 
			{ 
				float value1 = Ug;

				float.TryParse(value, out value1);
				Ug = value1;
			}
        }

        /// <summary>
        /// The Uf value of the window frame
        /// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public float Uf
		{
			get
			{
				// Same calculated-mode zeroing as Ug, applied to _uf.
				if (Proracun == (int)ProracunOtvori.DaNe.Da) _uf = 0;
				return _uf;
			}
			set
			{
				if (_uf != value) 
				{
					_uf = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strUf
        /// </summary>
		[Browsable(true)]
		[Category(catOsnovniPodaci)]
        [ReadOnlyAttribute(true)]
		[DisplayName("Uf")]
		[DefaultValue("0,00")]
		[PropertyOrder(112)]
		[Description("Koeficijent prolaska topline kroz okvir otvora.")]
		public virtual string strUf
		{
			get 
			{
				// Shows "Izracunava se" in calculated mode, otherwise Uf with two decimals.
				if (Proracun == (int)ProracunOtvori.DaNe.Da)
					return "Izracunava se";
				else
					return String.Format("{0:0.00}", Uf);
			}
			// Unparsable text, including the "Izracunava se" display text, stores 0.
			set 
			{
				float value1 = Uf;

				float.TryParse(value, out value1);
				Uf = value1;
			}
        }

        /// <summary>
        /// Chooses a surface-mass record from the opening type and, for windows, the glazing type;
        /// it reads both TipOtvora and TipOstakljenja, so both must be set. The later if blocks can
        /// overwrite result, but the type Ids they test are all different, so at most one branch
        /// assigns it.
        /// </summary>
        [Browsable(false)]
        public OtvorPlosnaMasa OtvorPlosnaMasa
        {
            get
            {
                OtvorPlosnaMasa result = null;

                // Opening types 1 and 6 choose by glazing: glazing 1 gives record 1; 2, 4 and 6
                // give record 2; 3 and 5 give record 3; 7 gives record 6; any other glazing gives
                // null. Example: opening type 6 with glazing 5 yields record 3.
                if (TipOtvora.Id == 1 || TipOtvora.Id == 6) //Prozori i balkonska vrata | Prozori u galeriji
                {
                    switch (TipOstakljenja.Id)
                    {
                        case 1:  //Jednostruko staklo (bezbojno, ravno float staklo)
                            result = OtvorPlosnaMasaCollection.Instance.Find(1);
                            break;
                        case 2:  //Dvostruko staklo (bezbojno, ravno float staklo, bez reflektivnog premaza), ispunjeno zrakom
                        case 4:  //Dvostruko staklo (bezbojno, ravno float staklo s dvostrukim neutralnim niskoemisijskim premazom), ispunjeno zrakom
                        case 6:  //Dvostruko staklo (bezbojno, ravno float staklo s dvostrukim niskoemisijskim premazom za povišenu sunčevu zaštitu), ispunjeno zrakom
                            result = OtvorPlosnaMasaCollection.Instance.Find(2);
                            break;
                        case 3:  //Dvostruko staklo (bezbojno, ravno float staklo bez reflektivnog premaza), ispunjeno argonom
                        case 5:  //Dvostruko staklo (bezbojno, ravno float staklo s neutralnim niskoemisijskim premazom), ispunjeno argonom 
                            result = OtvorPlosnaMasaCollection.Instance.Find(3);
                            break;
                        case 7:  //Trostruko staklo (bezbojno, ravno float staklo s niskoemisijskim premazom za povišenu sunčevu zaštitu) ispunjeno argonom
                            result = OtvorPlosnaMasaCollection.Instance.Find(6);
                            break;
                        default:
                            result = null;
                            break;
                    }
                }

                // Opening types 2, 3 and 5 map straight to records 4, 5 and 7 whatever the
                // glazing; a type Id not tested anywhere here, such as 4, leaves null, so
                // PlosnaMasa falls back to the user value.
                if (TipOtvora.Id == 2)  //Stakleni zid
                {
                    result = OtvorPlosnaMasaCollection.Instance.Find(4);
                }

                if (TipOtvora.Id == 3)  //Vanjska vrata
                {
                    result = OtvorPlosnaMasaCollection.Instance.Find(5);
                }

                if (TipOtvora.Id == 5) //Krovni prozori
                {
                    result = OtvorPlosnaMasaCollection.Instance.Find(7);
                }

                return result;
            }
        }

        [Browsable(false)]
        public int IdOtvorPlosnaMasa
        {
            get
            {
                // Evaluates OtvorPlosnaMasa afresh on each access (twice in this getter) and
                // returns 0 when no record applies.
                if (OtvorPlosnaMasa != null) return OtvorPlosnaMasa.Id;
                else return 0;
            }
        }

        /// <summary>
        /// Approximate surface mass
        /// </summary>
        [DisplayName("Približna plošna masa")]
        [BrowsableAttribute(true)]
        [PropertyOrder(111)]
        [Description("Približna plošna masa promatranog otvora [kg/m<sup>2</sup>]")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0,00")]
        [ReadOnlyAttribute(true)]
        public string strPlosnaMasa
        {
            get
            {
                // Shows the effective mass, the record's value when one matches, otherwise the
                // user entry.
                return String.Format("{0:0.00}", PlosnaMasa);
            }
            // Writes KorisnickaPlosnaMasa, not the displayed value: when a record matches, the
            // entry is stored but the grid keeps showing the record's mass. Example: with opening
            // type 3 the grid shows record 5's mass even after 50 is typed. Unparsable text
            // changes nothing.
            set
            {
                float value1 = 0;

                if (float.TryParse(value, out value1))
                {
                    KorisnickaPlosnaMasa = value1;
                }
            }
        }

        /// <summary>
        /// Not saved; derived on every read from the lookup record or, when there is none, from
        /// KorisnickaPlosnaMasa.
        /// </summary>
        [DataBaseAttribute(false)]
        [Browsable(false)]
        public float PlosnaMasa
        {
            get
            {
                if (OtvorPlosnaMasa != null)
                    return OtvorPlosnaMasa.PlosnaMasa;
                else
                    return KorisnickaPlosnaMasa;
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float KorisnickaPlosnaMasa
        {
            get
            {
                return _korisnickaPlosnaMasa;
            }
            // Saved user value that PlosnaMasa returns only when OtvorPlosnaMasa is null.
            set
            {
                if (_korisnickaPlosnaMasa != value)
                {
                    _korisnickaPlosnaMasa = value;
                    OnPropertyValueChanged();
                }
            }
        }


        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdPredlozakOkvira
        {
            get
            {
                // The getter fills a missing frame template first, then returns its Id.
                CheckNullValuePredlozakOkvira();

                return _predlozakOkvira.Id;
            }
            // Looks up only when the key differs from the current frame's. If Find yields nothing,
            // or an item the as cast rejects, the PredlozakOkvira setter ignores the null and the
            // current frame stays. This reads _predlozakOkvira.Id, which SetupFields sets
            // beforehand.
            set
            {
                if (_predlozakOkvira.Id != value)
                    PredlozakOkvira = PredlozakOkviraCollection.Instance.Find(value) as PredlozakOkvira;
            }

        }

        [Browsable(false)]
        public PredlozakOkvira PredlozakOkvira
        {
            get
            {
                return _predlozakOkvira;
            }
            // Null is never stored here, and no change notification is raised.
            set
            {
                if ((_predlozakOkvira != value) && (value != null))
                {
                    _predlozakOkvira = value;
                }
            }
        }

        /// <summary>
        /// When no frame template is set, takes the first one in PredlozakOkviraCollection whose
        /// idTipOkvira equals the TipOkvira Id of this object viewed as PredlozakDeklariraniOtvor;
        /// if none matches, the field stays null and the caller's .Id read follows on that.
        /// </summary>
        private void CheckNullValuePredlozakOkvira()
        {
            if( _predlozakOkvira == null)
            {
                foreach (PredlozakOkvira p in PredlozakOkviraCollection.Instance)
                {
                    PredlozakDeklariraniOtvor pp = this as PredlozakDeklariraniOtvor;

                    if(p.idTipOkvira == pp.TipOkvira.Id)
                    {
                        _predlozakOkvira = p;

                        break;
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdPredlozakVrstaOstakljenja
        {
            get
            {
                // The getter fills a missing glazing template first, then returns its Id.
                CheckNullValuePredlozakOstakljenja();

                return _predlozakVrstaOstakljenja.Id;
            }
            set
            {
                // Resolves only when the key differs; a null result from Find is dropped by the
                // object setter, which keeps the current value.
                if (_predlozakVrstaOstakljenja.Id != value)
                    PredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public PredlozakVrstaOstakljenja PredlozakVrstaOstakljenja
        {
            get
            {
                return _predlozakVrstaOstakljenja;
            }
            // Null is never stored here, and no change notification is raised.
            set
            {
                if ((_predlozakVrstaOstakljenja != value) && (value != null))
                    _predlozakVrstaOstakljenja = value;
            }
        }

        private void CheckNullValuePredlozakOstakljenja()
        {
            // Falls back to the collection's first element, whereas SetupFields starts from
            // GetDefault().
            if (_predlozakVrstaOstakljenja == null)
            {
                _predlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance[0];
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int Predefiniran
        {
            get
            {
                return _predefiniran;
            }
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
            get
            {
                // Maps 0 to false and every other value to true.
                if (Predefiniran == 0) return false;
                else return true;
            }
            // Writes exactly 0 or 1 and skips the write when the stored value already equals it,
            // so a stored 2 is turned into 1 by writing true.
            set
            {
                int Value;

                if (!value) Value = 0;
                else Value = 1;

                if (Predefiniran != Value)
                {
                    Predefiniran = Value;
                }
            }
        }

        /// <summary>
        /// Checked status of the chkOplosje checkbox
        /// </summary>
        [Browsable(false)]
        public bool ChkOplosjeBool
        {
            get
            {
                // Same 0/1 mapping as ChkPredefiniran, over ChkOplosje.
                if (ChkOplosje == 0) return false;
                else return true;
            }
            set
            {
                int Value;

                if (!value) Value = 0;
                else Value = 1;

                if (ChkOplosje != Value)
                {
                    ChkOplosje = Value;
                }
            }
        }

        /// <summary>
        /// Part of the envelope of the heated part of the building
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int ChkOplosje
        {
            get
            {
                return _chkOplosje;
            }
            set
            {
                if (_chkOplosje != value)
                {
                    _chkOplosje = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Translated strChkOplosje property
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute("Da")]
        [ReadOnlyAttribute(false)]
        [DisplayName("Dio oplošja")]
        [Category(catPovrsina)]
        [PropertyOrder(200)]
        [Description("Pokazuje da li je otvor dio oplošja grijanog dijela zgrade.")]
        public string StrChkOplosje
        {
            get
            {
                // Marked ReadOnly(false), whereas the other displayed properties of this class are
                // marked ReadOnly(true).
                if (ChkOplosjeBool)
                    return "Da";
                else
                    return "Ne";
            }
            // Only the exact, case-sensitive text "Da" means true; every other string, "da"
            // included, clears the flag.
            set
            {
                bool ValueTest;

                if (value == "Da")
                    ValueTest = true;
                else
                    ValueTest = false;

                ChkOplosjeBool = ValueTest;
            }
        }

        /// <summary>
        /// Whether the glazed part is entered as a percentage
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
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
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Checked status of the chkUdioOstakljenja checkbox
        /// </summary>
        [Browsable(false)]
        public bool ChkUdioOstakljenjaBool
        {
            get
            {
                // Same 0/1 mapping, over CheckedUdioOstakljenja.
                if (CheckedUdioOstakljenja == 0) return false;
                else return true;
            }
            set
            {
                int Value;

                if (!value) Value = 0;
                else Value = 1;

                if (CheckedUdioOstakljenja != Value)
                {
                    CheckedUdioOstakljenja = Value;
                }
            }
        }
		
        /// <summary>
        /// Translated strChkUdioOstakljenja property
        /// </summary>
		[ReadOnlyAttribute(true)]
		[DefaultValue("Da")]
		[PropertyOrder(200)]
		[DisplayName("Udio ostakljenog dijela otvora")]
		[Category(catPovrsina)]
		[Description("Definira da li se ostakljeni dio unosi u postotcima.")]
		public string strChkUdioOstakljenja
		{
			get
			{
                if (ChkUdioOstakljenjaBool) return "Da";
                else return "Ne";
			}
			// Again only the exact text "Da" sets the flag; anything else clears it.
			set
			{
				bool ValueTest;

				if (value == "Da") ValueTest = true;
				else ValueTest = false;

				ChkUdioOstakljenjaBool = ValueTest;
				
			}
        }

        /// <summary>
        /// The area of the glazed part of the window
        /// </summary>
		[DataBaseAttribute(true)]     
        [Browsable(false)]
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
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strPlostinaG property
        /// </summary>
		[PropertyOrder(202)]
		[DefaultValue("0,00")]
		[ReadOnlyAttribute(true)]
		[DisplayName("Ag")]
		[Category(catPovrsina)]
		[Description("Ploština staklenog dijela otvora [m² ].")]
		public string strPlostinaG
		{
			get 
			{ 
				return String.Format("{0:0.00}", PlostinaG); 
			}
			// Negative or unparsable input becomes 0. The frame area is kept, and the total and
			// the share are derived from it: Ag 1.6 with Af 0.4 gives Aw 2.0 and share 80.
			set 
			{
				float value1;

				float.TryParse(value, out value1);
				if(value1 < 0)
				{
					value1 = 0;
				}
				PlostinaG = value1;
				// PlostinaG is assigned first because the sum reads the property back.
				PlostinaW = PlostinaG + PlostinaF;
				UdioOstakljenja = (PlostinaG / PlostinaW) * 100;
			}
        }

        /// <summary>
        /// The area of the window frame
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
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
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strPlostinaF property
        /// </summary>
		[ReadOnlyAttribute(true)]
		[DefaultValue("0,00")]
		[PropertyOrder(204)]
		[DisplayName("Af")]
		[Category(catPovrsina)]
		[Description("Ploština okvira otvora [m²].")]
		public string strPlostinaF
		{
			get 
			{ 
				return String.Format("{0:0.00}", PlostinaF); 
			}
			// Mirrors strPlostinaG, with the glazed area kept: Af 0.5 with Ag 2.0 gives Aw 2.5 and
			// share 80.
			set 
			{
				float value1;

				float.TryParse(value, out value1);
				if(value1 < 0)
				{
					value1 = 0;
				}
				PlostinaF = value1;
				PlostinaW = PlostinaF + PlostinaG;
				UdioOstakljenja = (PlostinaG / PlostinaW) * 100;
			}			
        }

        /// <summary>
        /// The area of the complete window
        /// </summary>
		[DataBaseAttribute(true)]                
		[Browsable(false)]
		public float PlostinaW
		{
			get 
			{ 
				return _plostinaW;
			}
			set 
			{
				if (_plostinaW != value) 
				{
					_plostinaW = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strPlostinaW property
        /// </summary>
		[ReadOnlyAttribute(true)]
		[DisplayName("Aw")]
		[DefaultValue("0,00")]
		[PropertyOrder(206)]
		[Category(catPovrsina)]
		[Description("Ploština cijelog otvora [m²].")]
		public string strPlostinaW
		{
			get 
			{ 
				return String.Format("{0:0.00}", PlostinaW); 
			}
			// Entering the whole area keeps the current share and splits the area by it: Aw 2.5 at
			// share 80 gives Ag 2.0 and Af 0.5. Negative or unparsable input becomes 0, which
			// makes both parts 0.
			set 
			{
				float value1;

				float.TryParse(value, out value1);
				if (value1 < 0)
				{
					value1 = 0;
				}
				PlostinaW = value1;
				// Ag has to be computed before Af, because Af is taken as the remainder Aw − Ag.
				PlostinaG = (PlostinaW * UdioOstakljenja) / 100;
				PlostinaF = PlostinaW - PlostinaG;
			}
        }

        /// <summary>
        /// Share of the glazed part of the window [%]
        /// </summary>
		[DataBaseAttribute(true)]  
		[Browsable(false)]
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
					_udioOstakljenja = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated strUdioOstakljenja property
        /// </summary>
		[DefaultValue("80,00")]
		[ReadOnlyAttribute(true)]
		[DisplayName("Udio ostakljenja")]		
		[PropertyOrder(208)]
		[Category(catPovrsina)]
		[Description("Udio staklenog dijela otvora [%].")]
		public string strUdioOstakljenja
		{
			get 
			{ 
				return String.Format("{0:0.00}", UdioOstakljenja); 
			}
			// The share is clamped to 0–100 (120 becomes 100, −5 becomes 0), then Aw is kept and
			// split again: at Aw 2.0, a share of 70 gives Ag 1.4 and Af 0.6. Unparsable text
			// counts as 0, which puts the whole area into the frame.
			set
			{
				float value1; 
				
				float.TryParse(value, out value1);
				if(value1 > 100)
				{
					value1 = 100; 
				}
				if(value1 < 0)
				{
					value1 = 0; 
				}
				UdioOstakljenja = value1;
				
				PlostinaG = (PlostinaW * UdioOstakljenja) / 100;
				PlostinaF = PlostinaW - PlostinaG;
			}
        }

        /// <summary>
        /// Whether the window is part of the facade
        /// </summary>
        [Browsable(false)]
		[DataBaseAttribute(true)]
		public int CheckedDioProcelja
		{
			get
			{
				return _chkDioProcelja;
			}
			set
			{
				if (_chkDioProcelja != value)
				{
					_chkDioProcelja = value;
					OnPropertyValueChanged();
				}
			}
		}

        /// <summary>
        /// Checked status of the chkDioProcelja checkbox
        /// </summary>
        [Browsable(false)]
        public bool ChkDioProceljaBool
        {
            get
            {
                // Same 0/1 mapping, over CheckedDioProcelja.
                if (CheckedDioProcelja == 0) return false;
                else return true;
            }
            set
            {
                int Value;

                if (!value) Value = 0;
                else Value = 1;
                if (CheckedDioProcelja != Value)
                {
                    CheckedDioProcelja = Value;
                }
            }
        }

        /// <summary>
        /// Translated strChkDioProcelja property
        /// </summary>
		[PropertyOrder(300)]		
		[ReadOnlyAttribute(true)]
		[DefaultValue("Da")]
		[Category(catProcelje)]
		[DisplayName("Dio pročelja")]
		[Description("Definira da li je otvor dio pročelja.")]		
		public string strChkDioProcelja
		{
			// Reading this has a side effect: when the opening is not part of the facade, the
			// unheated-facade flag is cleared, so a grid refresh alone can turn
			// CheckedDioProceljaNegrijani to 0 and raise a change notification.
			get
			{
				if (ChkDioProceljaBool) 
					return "Da";
                else
                {
                    ChkDioProceljaNegrijaniBool = false;

                    return "Ne";
                }
			}
			// Setting "Ne" here does not clear the unheated flag by itself; that happens on the
			// next read of this property.
			set
			{
				bool ValueTest;

				if (value == "Da") ValueTest = true;
				else ValueTest = false;

				ChkDioProceljaBool = ValueTest;				
			}
        }

        /// <summary>
        /// Whether the window is part of an unheated facade
        /// </summary>
        [Browsable(false)]
		[DataBaseAttribute(true)]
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
					OnPropertyValueChanged();
				}
			}
		}

        /// <summary>
        /// Checked status of the chkDioProceljaNegrijani checkbox
        /// </summary>
        [Browsable(false)]
        public bool ChkDioProceljaNegrijaniBool
        {
            get
            {
                // Same 0/1 mapping, over CheckedDioProceljaNegrijani.
                if (CheckedDioProceljaNegrijani == 0) return false;
                else return true;
            }
            set
            {
                int Value;

                if (!value) Value = 0;
                else Value = 1;
                if (CheckedDioProceljaNegrijani != Value)
                {
                    CheckedDioProceljaNegrijani = Value;
                }
            }
        }
		
        /// <summary>
        /// Translated strChkDioProceljaDioProceljaNegrijani
        /// </summary>
		[PropertyOrderAttribute(302)]
		[DisplayNameAttribute("Dio negrijanog pročelja")]
		[ReadOnlyAttribute(true)]
		[CategoryAttribute(catProcelje)]
		[DescriptionAttribute("Definira da li je otvor dio pročelja koji se ne grije.")]
		[DefaultValueAttribute("Ne")]
		public string strChkDioProceljaNegrijani
		{
			get
			{
				if (ChkDioProceljaNegrijaniBool) 
					return "Da";
                else
					return "Ne";
			}
			// Only the exact text "Da" sets the flag; the getter of strChkDioProcelja can clear it
			// again while the facade flag is off.
			set
			{
				bool ValueTest;

				if (value == "Da") ValueTest = true;
				else ValueTest = false;

				ChkDioProceljaNegrijaniBool = ValueTest;				
			}
        }

        /// <summary>
        /// The total number of windows on North direction
        /// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public float BrS
		{
			get 
			{ 
				return _brS;
			}
			set 
			{
				if (_brS != value) 
				{
					_brS = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on North direction
        /// </summary>
        [ReadOnlyAttribute(true)]
        [PropertyOrder(402)]
        [Category(catBrojOtvora)]
        [DefaultValue("0,00")]
        [DisplayName("Sjever")]
        [Description("Broj otvora istog tipa na sjeveru.")]
        public string strBrS
		{
			// Shown with the default float formatting rather than the two-decimal pattern used
			// elsewhere, so 2 appears as "2"; unparsable text stores 0. The other seven directions
			// below follow the same pattern.
			get
			{
				return BrS.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrS = value1;
			}
        }

        /// <summary>
        /// The total number of windows on South direction
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
		public float BrJ
		{
			get 
			{ 
				return _brJ;
			}
			set 
			{
				if (_brJ != value) 
				{
					_brJ = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on South direction
        /// </summary>
        [PropertyOrderAttribute(403)]
        [CategoryAttribute(catBrojOtvora)]
        [DescriptionAttribute("Broj otvora istog tipa na jugu.")]
        [DefaultValueAttribute("0,00")]
        [DisplayNameAttribute("Jug")]
        [ReadOnlyAttribute(true)]
        public string strBrJ
		{
			get
			{
				// Same formatting and parsing as strBrS, for the southern count.
				return BrJ.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrJ = value1;
			}
        }

        /// <summary>
        /// The total number of windows on West direction
        /// </summary>
		[DataBaseAttribute(true)]                
		[Browsable(false)]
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
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on West direction
        /// </summary>
		[ReadOnlyAttribute(true)]
		[PropertyOrderAttribute(401)]
		[DefaultValueAttribute("0,00")]
        [DisplayNameAttribute("Zapad")]
		[CategoryAttribute(catBrojOtvora)]
		[DescriptionAttribute("Broj otvora istog tipa na zapadu.")]
		public string strBrZ
		{
			get
			{
				// Same formatting and parsing as strBrS, for the western count.
				return BrZ.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrZ = value1;
            }
        }

        /// <summary>
        /// The total number of windows on East direction
        /// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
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
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on East direction
        /// </summary>
		[PropertyOrderAttribute(400)]
		[ReadOnlyAttribute(true)]
		[DefaultValueAttribute("0,00")]
		[DisplayNameAttribute("Istok")]
		[DescriptionAttribute("Broj otvora istog tipa na istoku.")]
		[CategoryAttribute(catBrojOtvora)]
		public string strBrI
		{
			// PropertyOrder numbers put East, West, North and South first (400 to 403) and the
			// diagonals after them (404 to 407), independent of the order they are declared in.
			get
			{
				return BrI.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrI = value1;
            }
        }
        /// <summary>
        /// The total number of windows on North-West direction
        /// </summary>
		[DataBaseAttribute(true)]		
		[Browsable(false)]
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
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on North-West direction
        /// </summary>
        [PropertyOrderAttribute(405)]
        [DefaultValueAttribute("0,00")]
        [CategoryAttribute(catBrojOtvora)]
        [DescriptionAttribute("Broj otvora istog tipa na sjevero-zapadu.")]
        [DisplayNameAttribute("Sjevero-zapad")]
        [ReadOnlyAttribute(true)]
        public string strBrSZ
		{
			get
			{
				// Same formatting and parsing as strBrS, for the north-western count.
				return BrSZ.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrSZ = value1;
			}
        }

        /// <summary>
        /// The total number of windows on North-East direction
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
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
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on North-East direction
        /// </summary>
		[DisplayName("Sjevero-istok")]
		[PropertyOrderAttribute(404)]
		[CategoryAttribute(catBrojOtvora)]
		[DescriptionAttribute("Broj otvora istog tipa na sjevero-istoku.")]
		[DefaultValueAttribute("0,00")]
		[ReadOnlyAttribute(true)]
		public string strBrSI
		{
			get
			{
				// Same formatting and parsing as strBrS, for the north-eastern count.
				return BrSI.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrSI = value1;
			}
        }

        /// <summary>
        /// The total number of windows on South-West direction
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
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
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on South-West direction
        /// </summary>
        [DisplayNameAttribute("Jugo-zapad")]
        [PropertyOrderAttribute(407)]
        [CategoryAttribute(catBrojOtvora)]
        [DescriptionAttribute("Broj otvora istog tipa na jugo-zapadu.")]
        [DefaultValueAttribute("0,00")]
        [ReadOnlyAttribute(true)]
        public string strBrJZ
		{
			get
			{
				// Same formatting and parsing as strBrS, for the south-western count.
				return BrJZ.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrJZ = value1;
			}
        }

        /// <summary>
        /// The total number of windows on South-East direction
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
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
				}
			}
        }

        /// <summary>
        /// String representation of the number of windows on South-East direction
        /// </summary>
		[DisplayNameAttribute("Jugo-istok")]
		[ReadOnlyAttribute(true)]
		[DescriptionAttribute("Broj otvora istog tipa na jugo-istoku.")]
		[DefaultValue("0,00")]
		[PropertyOrderAttribute(406)]
		[Category(catBrojOtvora)]
		public string strBrJI
		{
			get
			{
				// Same formatting and parsing as strBrS, for the south-eastern count.
				return BrJI.ToString();
			}
			set
			{
				float value1 = 0;

				float.TryParse(value, out value1);
				BrJI = value1;
			}
        }

        [Browsable(false)]
        public TipPovrsinskeVlaznosti TipPovrsinskeVlaznosti
        {
            get { return _tipPovrsinskeVlaznosti; }
            set
            {
                if (_tipPovrsinskeVlaznosti != value)
                {
                    _tipPovrsinskeVlaznosti = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Returns the TipPovrsinskeVlaznosti object ID for saving into database
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdTipoviPovrsinskeVlaznosti
        {
            get
            {
                // Saves 0 when no humidity type is assigned.
                if (TipPovrsinskeVlaznosti != null) return TipPovrsinskeVlaznosti.Id;
                else return 0;
            }
            // A key of 0 resolves to Find(1) rather than to nothing, so a row saved without a type
            // loads with the first type; other keys go to Find as they are.
            set
            {
                if ((value == 0)) TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(1);
                else TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(value);
            }
        }
        
        [Browsable(false)]
        public NacinPovrsinskeVlaznosti NacinPovrsinskeVlaznosti
        {
            get { return _nacinPovrsinskeVlaznosti; }
            set
            {
                if (_nacinPovrsinskeVlaznosti != value)
                {
                    _nacinPovrsinskeVlaznosti = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Returns the NacinPovrsinskeVlaznosti object ID for saving into database
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdNaciniPovrsinskeVlaznosti
        {
            get
            {
                if (NacinPovrsinskeVlaznosti != null) return NacinPovrsinskeVlaznosti.Id;
                else return 0;
            }
            // Same rule as IdTipoviPovrsinskeVlaznosti: 0 is read as 1.
            set
            {
                if ((value == 0)) NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(1);
                else NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// String representation of the surface humidity calculation method
        /// </summary>
        [PropertyOrderAttribute(504)]
        [ReadOnlyAttribute(true)]
        [CategoryAttribute(catVlaznost)]
        [DescriptionAttribute("Način proračuna površinske vlažnosti.")]
        [DefaultValue("Primjena razreda vlažnosti u prostoriji - neklimatizirana zgrada")]
        [DisplayNameAttribute("Način proračuna")]
		public string strNacinPovrsinskeVlaznosti
		{
			get
			{
                // Shows the method's Nacin text, or an empty string when none is set.
                if (NacinPovrsinskeVlaznosti != null) return NacinPovrsinskeVlaznosti.Nacin;
				else return "";
			}
			// Same two text forms as strTipOtvora: a bare number is an Id parsed with Int32.Parse,
			// and "n:..." is catalog position n, 1-based, in the NaciniPovrsinskeVlaznosti
			// catalog.
			set
			{
                int value1;

                if (value.IndexOf(":") == -1)
                {
                    value1 = Int32.Parse(value);
                }
                else
                {
                    value1 = Convert.ToInt32(NaciniPovrsinskeVlaznostiCatalog.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }

                NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(value1);				
			}
        }

        [PropertyOrderAttribute(506)]
        [DisplayNameAttribute("Tip vlažnosti")]
        [CategoryAttribute(catVlaznost)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("Tip površinske vlažnosti.")]
        [DefaultValue("Skladišta")]
        public string strTipPovrsinskeVlaznosti
		{
			get
			{
                // Shows the type's Tip text, or an empty string when none is set.
                if (TipPovrsinskeVlaznosti != null) return TipPovrsinskeVlaznosti.Tip;
				else return "";
			}
			// Same parsing as strNacinPovrsinskeVlaznosti, against the TipoviPovrsinskeVlaznosti
			// catalog.
			set
			{
                int value1;

                if (value.IndexOf(":") == -1)
                {
                    value1 = Int32.Parse(value);
                }
                else
                {
                value1 = Convert.ToInt32(TipoviPovrsinskeVlaznostiCatalog.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }

				TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(value1);
			}
        }

		/// <summary>
		/// N - Air change rate
        /// </summary>
		[Browsable(false)]
        [DataBaseAttribute(true)]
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
                }
			}
        }

        /// <summary>
        /// Translated StrN property
        /// </summary>        
        [PropertyOrderAttribute(508)]
        [CategoryAttribute(catVlaznost)]
        [ReadOnlyAttribute(true)]
        [DefaultValue("0,50")]
        [DescriptionAttribute("Broj izmjena zraka")]
        [DisplayName("N")]
		public string StrN
		{
			get
			{
				// Formats the field _n directly, which is the same value TxtN returns.
				return String.Format("{0:0.00}", _n);
			}
			set
			{
				// Unparsable text stores 0.
				float value1;

				float.TryParse(value, out value1);
				TxtN = value1;
			}
        }

        /// <summary>
        /// G - moisture supply
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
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
				}
			}
        }

        /// <summary>
        /// Translated StrG property
        /// </summary>
		[DisplayName("G")]
		[CategoryAttribute(catVlaznost)]
		[PropertyOrderAttribute(510)]
		[DescriptionAttribute("Dovod vlage [kg/h].")]
		[ReadOnlyAttribute(true)]
		[DefaultValue("0,40")]
		public string StrG
		{
			get
			{
				// Formats the field _g directly, with two decimals.
				return String.Format("{0:0.00}", _g);
			}
			// Unparsable text stores 0.
			set
			{
				float value1;

				float.TryParse(value, out value1);
				TxtG = value1;
			}
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int Proracun
        {
            // Compared with (int)ProracunOtvori.DaNe.Da, it decides whether Ug and Uf read as 0,
            // whether the grid shows "Izracunava se", and which cast OdaberiPredlozakOtvora
            // performs; no grid property edits it.
            get { return _proracun; }
            set
            {
                if (_proracun != value)
                {
                    _proracun = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Returns complete VrstaNaprave object
        /// </summary>
		[Browsable(false)]
		public VrstaNaprave VrstaNaprave
		{
			get { return _vrstaNaprave; }
			// Stores without calling OnPropertyValueChanged; DeltaRKoef reads this field directly,
			// so it must be non-null there.
			set
			{
				if (_vrstaNaprave != value)
				{
					_vrstaNaprave = value;
				}
			}
        }

        /// <summary>
        /// Returns the VrstaNaprave object ID for saving into database
        /// </summary>
		[DataBaseAttribute(true)]
		[Browsable(false)]
		public int IdVrsteNaprava
		{
			get
			{
				// Saves 0 when no shading device is assigned.
				if (VrstaNaprave != null) return VrstaNaprave.Id;
				else return 0;
			}
			set
			{
				// Whatever Find returns becomes the shading device, unchecked.
				VrstaNaprave = VrstaNapraveCollection.Instance.Find(value);
			}
        }

        /// <summary>
        /// String representation of the VrstaNaprave object
        /// </summary>
        [ReadOnlyAttribute(true)]
        [DefaultValueAttribute("Bez naprave za zaštitu od sunčeva zračenja")]
        [PropertyOrderAttribute(1000)]
        [Category(catZasloni)]
        [DescriptionAttribute("Vrsta zaslona promatranog otvora.")]
        [DisplayNameAttribute("Vrsta zaslona")]
		public string strVrstaNaprave
		{
			get
			{
				// Shows the device's Vrsta text, or an empty string when none is set.
				if (VrstaNaprave != null) return VrstaNaprave.Vrsta;
				else return "";
			}
			// Same two text forms as strTipOtvora, resolved against the VrsteNaprava catalog and
			// VrstaNapraveCollection.
			set
			{
                int value1;

                if (value.IndexOf(":") == -1)
                {
                    value1 = Int32.Parse(value);
                }
                else
                {
                	value1 = Convert.ToInt32(VrsteNapravaCatalog.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                }

                VrstaNaprave = VrstaNapraveCollection.Instance.Find(value1);
			}
        }

        [Browsable(false)]
        public DeltaR DeltaRprop
        {
            get { return _deltaR; }
            // Stores without a change notification; DeltaRKoef reads it through this property.
            set
            {
                if (_deltaR != value)
                {
                    _deltaR = value;
                }
            }
        }

        /// <summary>
        /// DeltaR id  for saving into database
        /// </summary>
		[Browsable(false)]
        [DataBaseAttribute(true)]
		public int IdDeltaR
		{
			get
			{
				// Saves 0 when no ΔR record is assigned.
				if (DeltaRprop != null) return DeltaRprop.Id;
				else return 0;
			}
			set
			{
                DeltaRprop = DeltaRCollection.Instance.Find(value);
			}
        }

        /// <summary>
        /// Bsh value used to select the ΔR coefficient
        /// </summary>
		[Browsable(false)]
        [DataBaseAttribute(true)]
		public float Bsh
		{
			get 
			{ 
				return _bsh;
			}
			// Only compared against thresholds in DeltaRKoef; it has no grid property of its own.
			set 
			{
				if (_bsh != value) 
				{
					_bsh = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// ΔR
        /// </summary>
		[Browsable(false)]
		[ReadOnlyAttribute(true)]
		public float DeltaRKoef
		{
			get
			{
                // ΔR is nonzero only for a shading device whose DodatnaPodjela is 1. Bsh then
                // picks the band: 8 or less gives Low, above 8 and below 15 gives Avg, 15 or more
                // gives High. Example: Bsh 10 returns DeltaRprop.Avg.
                if (_vrstaNaprave.DodatnaPodjela != 1) return 0;
				if (Bsh <= 8) return DeltaRprop.Low;
				if (Bsh < 15) return DeltaRprop.Avg;
				if (Bsh >= 15) return DeltaRprop.High;

				// Reached only by a NaN Bsh, since NaN fails every comparison above.
				return 0;
			}
        }

        /// <summary>
        /// Translated strDeltaRKoef
        /// </summary>
		[DefaultValueAttribute("0,00")]
		[PropertyOrderAttribute(412)]
		[DisplayNameAttribute("ΔR")]
		[CategoryAttribute(catIzracunProracuna)]
		[ReadOnlyAttribute(true)]
		[DescriptionAttribute("Koeficijent ΔR.")]
		public string strDeltaRKoef
		{
			// Getter only, so the grid cannot edit ΔR; it is derived from the shading device, Bsh
			// and the ΔR record.
			get
			{
				return String.Format("{0:0.00}", DeltaRKoef);
			}
        }

        /// <summary>
        /// Horizon angle of the surrounding buildings
        /// </summary>
		[Browsable(false)]
		[TagAttribute("Kut obzora")]
		[DataBaseAttribute(true)]
		public int KutObzora
		{
			get 
			{ 
				return _kutObzora;
			}
			// Angle in whole degrees; SetupFields starts it at 0.
			set 
			{
				if (_kutObzora != value)
				{
					_kutObzora = value;
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Translated StrKutObzora
        /// </summary>
        [PropertyOrderAttribute(900)]
        [ReadOnlyAttribute(true)]
        [CategoryAttribute(catToplinski)]
        [DefaultValueAttribute("0")]
        [DescriptionAttribute("Kut obzora ostalih objekata.")]
        [DisplayNameAttribute("Kut obzora")]
		public string strKutObzora
		{
			get
			{
				return KutObzora.ToString();
			}
			// Int32.TryParse leaves 0 on failure, so decimal or empty text sets the angle to 0.
			set
			{
				int value1 = 0;

				Int32.TryParse(value, out value1);
				KutObzora = value1;
			}
        }

        [Browsable(false)]
		[DataBaseAttribute(true)]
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
				}
			}
        }

        /// <summary>
        /// Translated StrKutNadstresnice
        /// </summary>
		[ReadOnlyAttribute(true)]
		[TagAttribute("Kut nadstrešnice")]
		[DescriptionAttribute("Kut zasjenjenja nadstrešnice.")]
		[PropertyOrderAttribute(902)]
		[CategoryAttribute(catToplinski)]
		[DefaultValueAttribute("0")]
		[DisplayNameAttribute("Kut nadstrešnice")]
		public string strKutNadstresnice
		{
			get
			{
				return KutNadstresnice.ToString();
			}
			// Same integer parsing, with 0 on failure.
			set
			{
				int value1;

				int.TryParse(value, out value1);
				KutNadstresnice = value1;
			}
        }

        /// <summary>
        /// Shading angle of the side fin
        /// </summary>
		[Browsable(false)]
        [DataBaseAttribute(true)]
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
                }
			}
		}
		
        /// <summary>
        /// Translated StrKutOtklona
        /// </summary>
		[DefaultValueAttribute("0")]
		[PropertyOrderAttribute(904)]
		[DisplayName("Kut otklona b.z.")]
		[CategoryAttribute(catToplinski)]
		[ReadOnlyAttribute(true)]
		[TagAttribute("Kut otklona b.z.")]
		[DescriptionAttribute("Kut zasjenjenja bočnog stakla.")]
		public string strKutOtklona
		{
			get
			{
				return KutOtklona.ToString();
			}
			// Same integer parsing, with 0 on failure.
			set
			{
				int value1 = 0;

				Int32.TryParse(value, out value1);
				KutOtklona = value1;
			}
        }

        /// <summary>
        /// Checked status
        /// </summary>
		[Browsable(false)]
        [DataBaseAttribute(true)]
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
					OnPropertyValueChanged();
				}
			}
        }

        /// <summary>
        /// Checked status of the chkOznacen checkbox
        /// </summary>
		[Browsable(false)]
		[ReadOnlyAttribute(true)]
		public bool CheckedOznacenBool
		{
			get
			{
				// Same 0/1 mapping, over CheckedOznacen.
				if (CheckedOznacen == 0) return false;
				else return true;
			}
			set
			{
				int Value;

				if (!value) Value = 0;
				else Value = 1;

				if (CheckedOznacen != Value)
				{
					CheckedOznacen = Value;
				}
			}
        }

        /// <summary>
        /// Translated strChkOznacen property
        /// </summary>
		[PropertyOrder(906)]
		[ReadOnlyAttribute(true)]
        [Browsable(false)]
		[DefaultValue("Ne")]
		[CategoryAttribute(catToplinski)]
		[DisplayName("Ulazi u proračun")]
		[Description("Definira da li je otvor dio pročelja.")]
		public string strChkOznacen 
		{
			// The text is inverted relative to the flag: "Da" is shown when CheckedOznacen is 0
			// and "Ne" when it is set; Browsable(false) keeps it out of the grid.
			get
			{
				if (!CheckedOznacenBool)
					return "Da";
                else
					return "Ne";
			}
			// The inversion holds here too: writing "Da" stores 0, and any other text stores 1.
			set
			{
				bool ValueTest;

				if (value == "Da")
					ValueTest = false;
                else
					ValueTest = true;

				CheckedOznacenBool = ValueTest;
			}
        }

        #endregion

		#region Methods

		/// <summary>
		/// Setup all fields/properties of the class to their defaults
		/// </summary>
		protected virtual void SetupFields()
		{
			// Virtual, so subclasses may extend it; every constructor path reaches it before any
			// row data is applied. Each lookup starts at the first element of its singleton
			// collection, and the glazing template at GetDefault(), so all these collections must
			// be loaded and non-empty before any PredlozakOtvor is created.
			CorrespondingTable = "PredlozakOtvori";
			_vrstaNaprave = VrstaNapraveCollection.Instance[0];
			_tipOstakljenja = TipOstakljenjaCollection.Instance[0];
			// g┴ is copied from the default glazing so the two agree from the start, as
			// strTipOstakljenja keeps them agreeing on later picks.
			_gOkomito = _tipOstakljenja.GOkomito;
			_tipOtvora = TipOtvoraCollection.Instance[0];
			_nacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance[0];
			_tipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance[0];
			_deltaR = DeltaRCollection.Instance[0];
            _predlozakOkvira = PredlozakOkviraCollection.Instance[0];
            _predlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.GetDefault();

            // Slope 90, glazed share 80 %, the percentage-entry, envelope and facade flags on and
            // the unheated-facade flag off; these match the DefaultValue texts of the grid
            // properties, "90", "80,00", "Da" and "Ne".
            _kutNagiba = 90;
			_korisnickaPlosnaMasa = 0;
			_udioOstakljenja = 80;
			
			_chkUdioOstakljenja = 1;           
            _chkOplosje = 1;                            
            _utjecajZaluzina = "";                     
            _kutObzora = 0;										
			_kutOtklona = 0;										
            _kutNadstresnice = 0;

            _chkDioProcelja = 1;
            _chkDioProceljaNegrijani = 0;
        }

        /// <summary>
        /// Builds a concrete opening from this template and adds it to OtvorCollection for the
        /// active zone. SharedGlobals.Instance.ActiveZona must be a Zona; otherwise the as cast
        /// yields null and reading .Id throws.
        /// </summary>
        public void OdaberiPredlozakOtvora()
        {
            Proracuni.Otvori.PredlozakOtvor pOtvor = this;

            // Global events are switched off while values are copied and switched back on before
            // RefreshProracun and OnErrorsListChange, so those two run with events enabled.
            SharedGlobals.Instance.GlobalEventsFlag = false;

            // Proracun decides the runtime type that is expected: calculated mode casts to
            // PredlozakProracunOtvor, any other value to PredlozakDeklariraniOtvor, and a mismatch
            // throws InvalidCastException.
            if (pOtvor.Proracun == (int)ProracunOtvori.DaNe.Da)
            {
                PredlozakProracunOtvor pPrOtvor = (PredlozakProracunOtvor)pOtvor;

                ProracunOtvor p = new ProracunOtvor();

                // Id, IdZone and IdGradjevniDio are left out of the bulk copy so the new opening
                // keeps its own key and placement; IdZone is then set from the active zone.
                String[] exceptions = { "Id", "IdZone", "IdGradjevniDio" };
                Logika.PopulateObject(pPrOtvor, p, exceptions, true);

                p.IdZone = (SharedGlobals.Instance.ActiveZona as Zona).Id;

                // The first pane is copied field by field rather than with PopulateObject; this
                // needs the new opening to hold at least one entry in PojedinacneProzirnePovrsine
                // and the template at least one in Povrsine.
                p.PojedinacneProzirnePovrsine[0].Debljina = pPrOtvor.Povrsine[0].Debljina;
                p.PojedinacneProzirnePovrsine[0].Epsilon = pPrOtvor.Povrsine[0].Epsilon;
                // Ostakljenje resets GlazingDebljine to its default, so it is set first.
                p.PojedinacneProzirnePovrsine[0].Ostakljenje = pPrOtvor.Povrsine[0].Ostakljenje;
                p.PojedinacneProzirnePovrsine[0].GlazingDebljine = pPrOtvor.Povrsine[0].GlazingDebljine;
                // Links the pane to the new opening's Id as it stands at this point.
                p.PojedinacneProzirnePovrsine[0].IdOtvori = p.Id;
                p.PojedinacneProzirnePovrsine[0].IdVrstePlinova = pPrOtvor.Povrsine[0].IdVrstePlinova;
                p.PojedinacneProzirnePovrsine[0].IdVrsteStakala = pPrOtvor.Povrsine[0].IdVrsteStakala;
                p.PojedinacneProzirnePovrsine[0].Lg = pPrOtvor.Povrsine[0].Lg;
                p.PojedinacneProzirnePovrsine[0].VrstaPlina = pPrOtvor.Povrsine[0].VrstaPlina;
                p.PojedinacneProzirnePovrsine[0].VrstaStakla = pPrOtvor.Povrsine[0].VrstaStakla;                

                // Panes from index 1 on are bulk-copied without their own Id and the template key,
                // then relinked; the indexes are used without adding entries, so the new opening
                // must already hold as many panes as the template.
                if (pPrOtvor.Povrsine.Count > 1)
                {
                    for (int i = 1; i < pPrOtvor.Povrsine.Count; i++)
                    {
                        String[] ex = { "Id", "IdPredlozakOtvori" };
                        Logika.PopulateObject(pPrOtvor.Povrsine[i], p.PojedinacneProzirnePovrsine[i], ex, true);

                        p.PojedinacneProzirnePovrsine[i].IdOtvori = p.Id;
                    }
                }

                SharedGlobals.Instance.GlobalEventsFlag = true;

                // Runs after events are back on and before the opening is added, so the collection
                // receives it after RefreshProracun and OnErrorsListChange.
                p.RefreshProracun();
                p.OnErrorsListChange();

                OtvorCollection.Instance.Add(p);
            }
            else
            {
                // Declared branch: only the bulk copy and the zone assignment, followed by the
                // same refresh, error-list update and insertion as the calculated branch.
                PredlozakDeklariraniOtvor pDeklarirani = (PredlozakDeklariraniOtvor)pOtvor;

                DeklariraniOtvor p = new DeklariraniOtvor();

                String[] exceptions = { "Id", "IdZone", "IdGradjevniDio" };
                Logika.PopulateObject(pDeklarirani, p, exceptions, true);

                p.IdZone = (SharedGlobals.Instance.ActiveZona as Zona).Id;

                // Events are restored here too before the refresh, mirroring the calculated
                // branch.
                SharedGlobals.Instance.GlobalEventsFlag = true;

                p.RefreshProracun();
                p.OnErrorsListChange();

                OtvorCollection.Instance.Add(p);
            }
        }

        /// <summary>
        /// Gets next id
        /// </summary>
        public static int GetNextId(bool korisnickiPredlozak)
        {
            // Two Id ranges share one table, split at Settings.Instance.MinKorisnickiPredlozakId;
            // the flag chooses the range.
            int id = 0;

            if (!korisnickiPredlozak)
            {
                // For non-user templates GetMaxId receives that limit as a third argument, and the
                // result is increased by one.
                id = DataBase.ManageDB.GetMaxId("PredlozakOtvori", "Id", Settings.Instance.MinKorisnickiPredlozakId);

                id++;
            }
            else
            {
                // For user templates the overall maximum is taken: if it is still below the limit,
                // the first user Id is the limit itself, otherwise one more than the maximum.
                // Example with a limit of 1000: a maximum of 40 gives 1000, and a maximum of 1005
                // gives 1006.
                id = DataBase.ManageDB.GetMaxId("PredlozakOtvori", "Id");

                if (id < Settings.Instance.MinKorisnickiPredlozakId)
                {
                    id = Settings.Instance.MinKorisnickiPredlozakId;
                }
                else
                    id++;
            }

            return id;
        }
        
        #endregion
    }
}
