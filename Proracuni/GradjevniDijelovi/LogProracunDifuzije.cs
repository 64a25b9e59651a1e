/*
 * Checks a building element for surface condensation through the fRsi factor and runs a monthly
 * balance of condensation and evaporation inside its layers. The results are kept in DataTables
 * for a report, and the class also draws the temperature and vapour-pressure diagrams. The
 * constructor loads the element's stored row and then subscribes to change events on the element,
 * on the zone collection and on the dynamic calculation; every handler ends in
 * OnProracunDifuzijeChange, which rebuilds the tables and then the verdicts. The tables must be
 * built in a fixed order because each one reads those built before it. Property setters save each
 * changed value with an SQL update and raise change events, which stay silent while global events
 * are off or a scheme is loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.ComponentModel;

using DataBase;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.ProjectNew;
using Proracuni.Zone;

using Math = System.Math;

namespace Proracuni.GradjevniDijelovi
{
	/// <summary>
	/// Appears in the property grid as an expandable object. Logika.InitializeObject fills it from
	/// a database row.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LogProracunDifuzije : Logika
	{
		/// <summary>
		/// Property-grid category shared by every browsable property of this class.
		/// </summary>
		public const string catProracuni = "01. Proračun difuzije";

		private int _id;
		/// <summary>
		/// The mode Id (1 to 4) of _nacinPovrsinskeVlaznosti selects the column set and the
		/// formulas used for delta_p, p_i and n everywhere below. The type Id acts as a multiplier
		/// in mode 1.
		/// </summary>
		private TipPovrsinskeVlaznosti _tipPovrsinskeVlaznosti;
		private NacinPovrsinskeVlaznosti _nacinPovrsinskeVlaznosti;
		/// <summary>
		/// Air change rate. It is used as given only in mode 3; mode 4 derives n from the monthly
		/// temperature instead.
		/// </summary>
		private float _n;
		/// <summary>
		/// Moisture supply in kg/h. It is divided by n times the heated volume in IzracunDelta_v
		/// for modes 3 and 4.
		/// </summary>
		private float _g;
		private bool _chkZadovoljavaDifuzija;
		private bool _flagRefresh = true;
		/// <summary>
		/// Stored as 0 or 1 so it maps to an integer database column; ChkLightweight and
		/// StrLightweight are views over it.
		/// </summary>
		private int _lightweight;
		private GradjevniDio _gradjevniDio;
		private float _izracunatiFRsi;
		private float _dozvoljeniFRsi;
		private bool _vlagaZadovoljava;
		private string _razlozi;

		/// <summary>
		/// These two flags are set during IzracunajIsparavanje and then recomputed from the
		/// finished table by AzurirajKolicinuKondenzacije.
		/// </summary>
		private bool _viseOdKilogramaKondenzacije = false;
		private bool _viseOdPolaKilogramaKondenzacije = false;

		//DataTable
		private DataTable _fRsiTable;
		/// <summary>
		/// Vapour-pressure line points: one block per month, each with one row per interface plus
		/// one, for all 12 months.
		/// </summary>
		private DataTable _koordinateTable;
		private DataTable _karakteristikeMaterijala;
		private DataTable _interniEksterniUvjeti;
		/// <summary>
		/// Per month, one row for each interface from BrojSloja 0 up to the number of material
		/// rows, with temperature, cumulative sd and saturation pressure.
		/// </summary>
		private DataTable _thetaNTable;
		private DataTable _ICTable;
		/// <summary>
		/// One table per month, in MjesecCollection order, so DohvatiICTableByMonth indexes it by
		/// month Id minus 1.
		/// </summary>
		private List<DataTable> _ICTables;
		private DataTable _lightweightTable;
		private DataTable _tablicaIsparavanja;

		private int _ispisDetaljneDifuzije;

		/// <summary>
		/// Condensing interface indices of the last month processed by IzracunajIsparavanje.
		/// </summary>
		private List<int> _sjecista;
		/// <summary>
		/// Number of distinct interfaces that condense in any month; it sets how many gc/Ma column
		/// pairs the evaporation table gets.
		/// </summary>
		private int _brojKondenzacijskihTocaka = 0;

		/// <summary>
		/// Set by Drawing_OkomPsEI and read by Drawing_IsrtajTlakEi, so the saturation curve and
		/// the pressure line share one vertical shift. Drawing_OkomPsEI must therefore run first.
		/// </summary>
		public float GlobalOffset;
		/// <summary>
		/// Layer-boundary x positions, in units of 15 per pixel, from the last Drawing_OkomCrteEI
		/// call.
		/// </summary>
		public List<float> GlobalXs;

		/// <summary>
		/// Defaults are set before the row is read, so an element with no stored row keeps them.
		/// </summary>
		public LogProracunDifuzije(GradjevniDio gradjevniDio)
		{
			SetupFields(gradjevniDio);
			// The query is built from the element Id and reads at most the first matching row.
			DbDataReader dataReader = ManageDB.GetDataReader("SELECT * FROM " +
				"GradjevniDijelovi WHERE Id = '" + gradjevniDio.Id + "'");
			if(dataReader.Read())
				FillObject(dataReader);

			dataReader.Close();
			// Subscribing after FillObject means no ProracunDifuzijeChange handler is attached yet
			// while the stored values are applied.
			SubscribeEvents();
		}

		private void SetupFields(GradjevniDio gradjevniDio)
		{
			this.CorrespondingTable = "GradjevniDijelovi";
			_gradjevniDio = gradjevniDio;
			// Default mode and type come from their collections; the setters that would save these
			// values are bypassed here.
			_nacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.GetDefaultNacin();
			_tipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.GetDefaultTip();
			_n = 0.5F;
			_g = 0.4F;
			_chkZadovoljavaDifuzija = false;
			_izracunatiFRsi = 0F;
			_dozvoljeniFRsi = 0F;
		}

		/// <summary>
		/// Any exception from InitializeObject is rethrown unchanged, so the constructor fails and
		/// the reader is left open.
		/// </summary>
		private void FillObject(DbDataReader dr)
		{
			try
			{
				Logika.InitializeObject(this, dr);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Each source event, including surface mass, layer additions, interior temperature and the
		/// zone's humidity or heated volume, leads to the same recalculation through
		/// OnProracunDifuzijeChange.
		/// </summary>
		private void SubscribeEvents()
		{
			this.ProracunDifuzijeChange += new EventHandler(LogProracunDifuzije_ProracunDifuzijeChange);
			this.GradjevniDio.VrstaGradjevnogDijelaChanged += new EventHandler(GradjevniDio_VrstaGradjevnogDijelaChanged);
			this.GradjevniDio.ProracunChange += new EventHandler(Property_ProracunDifuzijeChange);
			this.GradjevniDio.LogProracunDinK.PlosnaMasaChanged += new EventHandler(Property_ProracunDifuzijeChange);
			this.GradjevniDio.SlojAdded += new EventHandler(Property_ProracunDifuzijeChange);
			this.GradjevniDio.TiChanged += new EventHandler(Property_ProracunDifuzijeChange);
			ZonaCollection.Fi_iChanged += new EventHandler(Property_ProracunDifuzijeChange);
			ZonaCollection.ObujamGrijanogProstoraChanged += new EventHandler(Property_ProracunDifuzijeChange);
		}

		/// <summary>
		/// Removing a freshly created delegate works because delegates compare equal when target
		/// and method match.
		/// </summary>
		private void UnsubscribeEvents()
		{
			this.ProracunDifuzijeChange -= new EventHandler(LogProracunDifuzije_ProracunDifuzijeChange);
			this.GradjevniDio.VrstaGradjevnogDijelaChanged -= new EventHandler(GradjevniDio_VrstaGradjevnogDijelaChanged);
			this.GradjevniDio.ProracunChange -= new EventHandler(Property_ProracunDifuzijeChange);
			this.GradjevniDio.LogProracunDinK.PlosnaMasaChanged -= new EventHandler(Property_ProracunDifuzijeChange);
			this.GradjevniDio.SlojAdded -= new EventHandler(Property_ProracunDifuzijeChange);
			this.GradjevniDio.TiChanged -= new EventHandler(Property_ProracunDifuzijeChange);
			ZonaCollection.Fi_iChanged -= new EventHandler(Property_ProracunDifuzijeChange);
			ZonaCollection.ObujamGrijanogProstoraChanged -= new EventHandler(Property_ProracunDifuzijeChange);
		}

		/// <summary>
		/// Detaches from the static ZonaCollection events; while those subscriptions remain, the
		/// static events keep this object reachable.
		/// </summary>
		public void Dispose()
		{
			this.UnsubscribeEvents();
		}

		#region Properites

		[IdejniProjektVisible(false)]
		[StambeneNestambeneVisible(false)]
		[SlobodnostojeceVisible(false)]
		[EnergetskiCertifikatVisible(false)]
		[Browsable(false)]
		[GlavniProjektVisible(false)]
		public override string ObjectName
		{
			get
			{
				return "Proračun difuzije";
			}
		}

		[AutoIncrement(true)]
		[DataBase(true)]
		[PrimaryKey(true)]
		[Browsable(false)]
		public int Id
		{
			// The private setter raises OnPropertyValueChanged only on an actual change.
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

		[Browsable(false)]
		public TipPovrsinskeVlaznosti TipPovrsinskeVlaznosti
		{
			get { return _tipPovrsinskeVlaznosti; }
			set
			{
				// On a real change this raises the mode-changed event, triggers the recalculation
				// and saves only the IdTipoviPovrsinskeVlaznosti column.
				if (_tipPovrsinskeVlaznosti != value)
				{
					_tipPovrsinskeVlaznosti = value;
					OnPropertyValueChanged();

					this.OnNacinPovrsinskeVlaznostiChanged();
					this.OnProracunDifuzijeChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviPovrsinskeVlaznosti"));
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int IdTipoviPovrsinskeVlaznosti
		{
			get
			{
				// Returns 0 when no type is set, which the setter maps back to record 1.
				if (this.TipPovrsinskeVlaznosti != null)
					return this.TipPovrsinskeVlaznosti.Id;
				return 0;
			}
			set
			{
				// A stored 0 falls back to the record with Id 1, so a fresh or empty row still
				// gets a type.
				if (value == 0)
					this.TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(1);
				else
					this.TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(value);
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
					// The read-only flags of N, G and type are updated before the events fire, so
					// handlers see the new editability.
					_nacinPovrsinskeVlaznosti = value;
					this.NacinPovrsinskeVlaznostiReadOnlyAttributeChanges();
					OnPropertyValueChanged();
					this.OnNacinPovrsinskeVlaznostiChanged();
					this.OnProracunDifuzijeChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniPovrsinskeVlaznosti"));
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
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
				// As for the type, 0 maps to Id 1.
				if (value == 0)
					this.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(1);
				else
					this.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(value);
			}
		}

		[DisplayName("Način proračuna")]
		[Description("Način proračuna površinske vlažnosti.")]
		[ReadOnly(false)]
		[DefaultValue("Primjena razreda vlažnosti u prostoriji - neklimatizirana zgrada")]
		[Category(catProracuni)]
		[TypeConverter(typeof(cmbNaciniPovrsinskeVlaznosti))]
		public string strNacinPovrsinskeVlaznosti
		{
			get
			{
				if (this.NacinPovrsinskeVlaznosti != null)
					return this.NacinPovrsinskeVlaznosti.Nacin;
				return "";
			}
			set
			{
				int id;
				// Accepts a bare id such as "3" or text like "3: description"; the digits before
				// the first colon are the mode Id. Other text makes the parse throw.
				if (value.IndexOf(":") == -1)
					id = int.Parse(value);
				else
					id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				this.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(id);
			}
		}

		[DisplayName("Tip vlažnosti")]
		[Description("Tip površinske vlažnosti.")]
		[ReadOnly(false)]
		[DefaultValue("Stambene prostorije s malim intenzitetom korištenja")]
		[Category(catProracuni)]
		[TypeConverter(typeof(cmbTipoviPovrsinskeVlaznosti))]
		public string strTipPovrsinskeVlaznosti
		{
			get
			{
				if (this.TipPovrsinskeVlaznosti != null)
					return this.TipPovrsinskeVlaznosti.Tip;
				return "";
			}
			set
			{
				int id;
				// Here the number before the colon is a 1-based position in the catalog, not an
				// Id: "1: ..." reads the Id column of catalog row 0. A bare number is taken as the
				// Id itself.
				if (value.IndexOf(":") == -1)
					id = int.Parse(value);
				else
					id = Convert.ToInt32(DataBase.Catalogs.TipoviPovrsinskeVlaznosti.Instance.GetValue(
						Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
				this.TipPovrsinskeVlaznosti = TipPovrsinskeVlaznostiCollection.Instance.Find(id);
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float N
		{
			get { return _n; }
			set
			{
				// Changing N raises both events and saves only the N column; an equal value does
				// nothing.
				if (_n != value)
				{
					_n = value;
					OnPropertyValueChanged();
					this.OnNacinPovrsinskeVlaznostiChanged();
					this.OnProracunDifuzijeChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N"));
				}
			}
		}

		[DisplayName("n")]
		[Description("Broj izmjena zraka.")]
		[ReadOnly(true)]
		[DefaultValue("0,50")]
		[Category(catProracuni)]
		public string StrN
		{
			// Shown with two decimals. Text that float.TryParse rejects under the current culture
			// leaves N unchanged.
			get { return String.Format("{0:0.00}", _n); }
			set
			{
				float val = 0F;
				if (float.TryParse(value, out val))
					this.N = val;
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float G
		{
			get { return _g; }
			set
			{
				if (_g != value)
				{
					_g = value;
					OnPropertyValueChanged();
					this.OnNacinPovrsinskeVlaznostiChanged();
					this.OnProracunDifuzijeChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "G"));
				}
			}
		}

		[DisplayName("G")]
		[Description("Dovod vlage [kg/h].")]
		[DefaultValue("0,40")]
		[Category(catProracuni)]
		[ReadOnly(true)]
		public string StrG
		{
			// Same formatting and parsing rules as StrN.
			get { return String.Format("{0:0.00}", _g); }
			set
			{
				float val = 0F;
				if (float.TryParse(value, out val))
					G = val;
			}
		}

		[Browsable(false)]
		public bool ChkLightweight
		{
			get
			{
				// Any non-zero stored value counts as true.
				if (Lightweight == 0) return false;
				return true;
			}
			set
			{
				// Assigns only when the value differs, so an unchanged choice causes no save and
				// no recalculation.
				int izbor;
				if (value == false) izbor = 0;
				else izbor = 1;
				if (Lightweight != izbor)
					this.Lightweight = izbor;
			}
		}

		// Ovo je zapravo nešto što ima veze do dinamičnog - proračun fRsi
		[DataBase(true)]
		[Browsable(false)]
		public int Lightweight
		{
			get { return _lightweight; }
			set
			{
				// On a real change this raises LightweightChanged, then the recalculation, then
				// saves the column.
				if (_lightweight != value)
				{
					_lightweight = value;
					OnPropertyValueChanged();
					this.OnLightweightChanged();
					this.OnProracunDifuzijeChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Lightweight"));
				}
			}
		}

		[DisplayName("Kondenzacija na okvirima")]
		[Description("Ocjena opasnosti od kondenzacije na okvirima otvora.")]
		[Category(catProracuni)]
		[DefaultValue("Ne")]
		[TypeConverter(typeof(cmbBool))]
		[ReadOnly(false)]
		public string StrLightweight
		{
			get
			{
				if (ChkLightweight)
					return "Da";
				return "Ne";
			}
			set
			{
				bool izbor;
				// Only the exact text "Da" means true; anything else, including other casing,
				// means false.
				if (value == "Da")
					izbor = true;
				else
					izbor = false;
				this.ChkLightweight = izbor;
			}
		}

		[Browsable(false)]
		public bool ChkZadovoljavaDifuzija
		{
			get { return _chkZadovoljavaDifuzija; }
			// Written only by AzurirajProracunDifuzije and InicijalizirajOnemoguceniProracun.
			private set
			{
				if (_chkZadovoljavaDifuzija != value)
				{
					_chkZadovoljavaDifuzija = value;
					OnPropertyValueChanged();
				}
			}
		}

		[DisplayName("Zadovoljava")]
		[Description("Pokazuje da li građevni dio zadovoljava po pitanju proračuna površinske vlažnosti.")]
		[Category(catProracuni)]
		[ReadOnly(true)]
		public string Zadovoljava
		{
			get
			{
				// Reports "Nije definirana" whenever the element type needs no diffusion check or
				// no layer qualifies under DifuzijuMoguceIzracunati.
				if(this.PotrebnoRacunati && this.DifuzijaMoguca)
				{
					if (ChkZadovoljavaDifuzija)
						return "Zadovoljava";
					else
						return "Ne zadovoljava";
				}
				return "Nije definirana";
			}
		}

		[Browsable(false)]
		public float DozvoljeniFRsi
		{
			get { return _dozvoljeniFRsi; }
			private set
			{
				if (_dozvoljeniFRsi != value)
				{
					_dozvoljeniFRsi = value;
					OnPropertyValueChanged();
				}
			}
		}

		[DisplayName("Dozvoljeni fRsi")]
		[Description("Maksimalni dozvoljeni fRsi.")]
		[Category(catProracuni)]
		[ReadOnly(true)]
		public string StrDozvoljeniFRsi
		{
			get
			{
				// The same two conditions decide between a number and "-", as in Zadovoljava.
				if (this.PotrebnoRacunati && this.DifuzijaMoguca)
					return String.Format("{0:0.00}", DozvoljeniFRsi);
				return "-";
			}
		}

		[Browsable(false)]
		public float IzracunatiFRsi
		{
			get { return _izracunatiFRsi; }
			private set
			{
				if (_izracunatiFRsi != value)
				{
					_izracunatiFRsi = value;
					OnPropertyValueChanged();
				}
			}
		}

		[DisplayName("Izračunati fRsi")]
		[Description("Maksimalni izračunati fRsi.")]
		[Category(catProracuni)]
		[ReadOnly(true)]
		public string StrIzracunatiFRsi
		{
			get
			{
				if (this.PotrebnoRacunati && this.DifuzijaMoguca)
					return String.Format("{0:0.00}", IzracunatiFRsi);
				return "-";
			}
		}

		[Browsable(false)]
		public bool LaganiGradjevniDio
		{
			get
			{
				// An element whose surface mass is below 100 counts as light. The mass is
				// recomputed on every access, and this property is read many times inside each
				// monthly step.
				if (this.GradjevniDio.LogProracunDinK.IzracunPlosneMase(false) < 100F)
					return true;
				return false;
			}
		}

		[Browsable(false)]
		public bool FlagRefresh
		{
			get { return _flagRefresh; }
			set
			{
				if (_flagRefresh != value)
				{
					_flagRefresh = value;
				}
			}
		}

		[Browsable(false)]
		public GradjevniDio GradjevniDio
		{
			get { return _gradjevniDio; }
			set
			{
				if (_gradjevniDio != value)
				{
					_gradjevniDio = value;
					OnPropertyValueChanged();
				}
			}
		}

		[Browsable(false)]
		public bool VlagaZadovoljava
		{
			get { return _vlagaZadovoljava; }
			// Unlike most setters, this raises OnPropertyValueChanged even when the value is
			// unchanged.
			set
			{
				_vlagaZadovoljava = value;
				OnPropertyValueChanged();
			}
		}

		[Browsable(false)]
		public bool ViseOdKilogramaKondenzacije
		{
			get { return _viseOdKilogramaKondenzacije; }
			set { _viseOdKilogramaKondenzacije = value; OnPropertyValueChanged(); }
		}

		[Browsable(false)]
		public bool ViseOdPolaKilogramaKondenzacije
		{
			get { return _viseOdPolaKilogramaKondenzacije; }
			set { _viseOdPolaKilogramaKondenzacije = value; OnPropertyValueChanged(); }
		}

		[DisplayName("Vlaga zadovoljava")]
		[Description("Označava da li proračun količine vlage zadovoljava, tj. da li dolazi do nakupljanja vlage u građevnom dijelu.")]
		[Category(catProracuni)]
		[ReadOnly(true)]
		public string StrVlagaZadovoljava
		{
			get
			{
				// Also shows "-" when the element type forbids interstitial condensation, because
				// then no evaporation table is built.
				if (this.PotrebnoRacunati && this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
				{
					if (VlagaZadovoljava)
						return "Zadovoljava";
					return "Ne zadovoljava";
				}
				return "-";
			}
		}

		[Browsable(false)]
		public bool DifuzijaMoguca
		{
			// Evaluated on every access by scanning the layers; there is no cached value.
			get { return this.DifuzijuMoguceIzracunati(); }
		}

		[Browsable(false)]
		public string PopisRazloga
		{
			get { return _razlozi; }
			set { _razlozi = value; }
		}

		[Browsable(false)]
		public bool PotrebnoRacunati
		{
			get
			{
				// Controlled only by the element type's ChkDefiniranjeDifuzije flag.
				if (this.GradjevniDio.VrstaGradjevnogDijela.ChkDefiniranjeDifuzije)
					return true;
				return false;
			}
		}

		#region Tablice pomoćnog proračuna prikazanih u glavnom izvještaju

		/// <summary>
		/// Set only by AzurirajInterneTablice. Later builders read this cached value, so until the
		/// next refresh it reflects the layers as they were then.
		/// </summary>
		[Browsable(false)]
		private DataTable KarakteristikeMaterijala
		{
			get { return _karakteristikeMaterijala; }
			set
			{
				if (_karakteristikeMaterijala != value)
				{
					_karakteristikeMaterijala = value;
				}
			}
		}

		[Browsable(false)]
		private DataTable InterniEksterniUvjeti
		{
			get { return _interniEksterniUvjeti; }
			set
			{
				if (_interniEksterniUvjeti != value)
				{
					_interniEksterniUvjeti = value;
				}
			}
		}

		/// <summary>
		/// Read by GetThetaNTable's consumers, the IC tables, the coordinate builder, the
		/// evaporation balance and all drawing methods.
		/// </summary>
		private DataTable ThetaNTable
		{
			get { return _thetaNTable; }
			set
			{
				if (_thetaNTable != value)
				{
					_thetaNTable = value;
				}
			}
		}

		/// <summary>
		/// Built with sd-based x values; the drawings rebuild their own copy with pixel x values
		/// through GetKoordinateByMonth(xs, ...).
		/// </summary>
		private DataTable KoordinateTable
		{
			get { return _koordinateTable; }
			set
			{
				if (_koordinateTable != value)
				{
					_koordinateTable = value;
				}
			}
		}
		
		#endregion

		#region Drugi proračuni

		[Browsable(false)]
		public DataTable FRsiTable
		{
			get { return _fRsiTable; }
			// Rows are in month order, January first, which OdrediFRsiMax and GetThetaNTable rely
			// on when they index by row.
			private set
			{
				if (_fRsiTable != value)
				{
					_fRsiTable = value;
				}
			}
		}

		[Browsable(false)]
		public DataTable ICTable
		{
			get { return _ICTable; }
			private set
			{
				if (_ICTable != value)
				{
					_ICTable = value;
				}
			}
		}

		[Browsable(false)]
		public List<DataTable> ICTables
		{
			get { return _ICTables; }
			set { if (_ICTables != value) _ICTables = value; }
		}

		[Browsable(false)]
		public DataTable LightweightTable
		{
			get { return _lightweightTable; }
			set
			{
				if (_lightweightTable != value)
				{
					_lightweightTable = value;
				}
			}
		}

		[Browsable(false)]
		public DataTable TablicaIsparavanja
		{
			get { return _tablicaIsparavanja; }
			set
			{
				if (_tablicaIsparavanja != value)
				{
					_tablicaIsparavanja = value;
				}
			}
		}

		/// <summary>
		/// Assigned inside IzracunajIsparavanje; in the no-condensation branch it is forced to 1 so
		/// the table still gets one column pair.
		/// </summary>
		[Browsable(false)]
		public int BrojKondenzacijskihTocaka
		{
			get { return _brojKondenzacijskihTocaka; }
			set { _brojKondenzacijskihTocaka = value; }
		}
		#endregion

		#region Funkcionalnosti glavnog izvještaja

		[Browsable(false)]
		public bool LightweightEnabled
		{
			get
			{
				// Enabled when either dynamic-calculation flag ChkDinK or ChkDinKKrovovi is set.
				// OmogucenLightweight tests ChkDinKKrovovi or ChkDinKZidovi instead.
				if (this.GradjevniDio.VrstaGradjevnogDijela.ChkDinK || this.GradjevniDio.VrstaGradjevnogDijela.ChkDinKKrovovi)
					return true;
				return false;
			}
		}

		#endregion

		[Browsable(false)]
		[DataBase(true)]
		public int IspisDetaljneDifuzije
		{
			get { return _ispisDetaljneDifuzije; }
			// Saves the column but raises no recalculation, since this flag only affects printing.
			set
			{
				if (_ispisDetaljneDifuzije != value)
				{
					_ispisDetaljneDifuzije = value;
					OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IspisDetaljneDifuzije"));
				}
			}
		}

		[Browsable(false)]
		public bool IspisDetaljneDifuzijeBool
		{
			get
			{
				if (IspisDetaljneDifuzije == 0) return false;
				return true;
			}
			set
			{
				int izbor;
				if (value == false) izbor = 0;
				else izbor = 1;
				if (IspisDetaljneDifuzije != izbor)
					this.IspisDetaljneDifuzije = izbor;
			}
		}

		[DisplayName("Ispis detaljne kondenzacije")]
		[Description("Definira ispis detaljnih mjesečnih podataka o tlaku, temperaturi i kondenzaciji uz sve materijale unutar građevnog dijela.")]
		[Category(catProracuni)]
		[DefaultValue("Ne")]
		[TypeConverter(typeof(cmbBool))]
		[ReadOnly(false)]
		public string strIspisDetaljneDifuzije
		{
			get
			{
				if (this.IspisDetaljneDifuzijeBool)
					return "Da";
				return "Ne";
			}
			set
			{
				bool izbor;
				if (value == "Da")
					izbor = true;
				else
					izbor = false;
				if (this.IspisDetaljneDifuzijeBool != izbor)
					this.IspisDetaljneDifuzijeBool = izbor;
			}
		}

		#endregion Properites

		/// <summary>
		/// A layer is left out only when its air flag is set and ZrakV equals 3. Example: three
		/// layers, one of them air with ZrakV 3, gives 2.
		/// </summary>
		private int BrojSlojevaRazlicitihOdZraka()
		{
			int broj = 0;
			foreach (SlojDifuzija slojDifuzija in this.GradjevniDio.Slojevi.GetListSlojDifuzija())
			{
				if (!slojDifuzija.ChkZrakBool || slojDifuzija.ZrakV != 3)
				{
					broj++;
				}
			}
			return broj;
		}

		/// <summary>
		/// Counts the layers whose hydro flag is not set.
		/// </summary>
		private int BrojSlojevaRazlicitihOdHidro()
		{
			int broj = 0;
			foreach (SlojDifuzija slojDifuzija in this.GradjevniDio.Slojevi.GetListSlojDifuzija())
			{
				if (!slojDifuzija.ChkHidroBool)
				{
					broj++;
				}
			}
			return broj;
		}

		private bool OmogucenLightweight()
		{
			if (this.GradjevniDio.VrstaGradjevnogDijela.ChkDinKKrovovi || this.GradjevniDio.VrstaGradjevnogDijela.ChkDinKZidovi)
				return true;
			return false;
		}

		#region Stvaranje tablica

		/// <summary>
		/// The column set depends on the mode: mode 1 gets 10 columns, mode 2 gets 9, and modes 3
		/// and 4 share 11 including n. Any other value returns null.
		/// </summary>
		private DataColumn[] GetFRsiColumns(int option)
		{
			DataColumn[] columns = null;
			switch (option)
			{
				case 1:
					columns = new DataColumn[10];
					columns[0] = new DataColumn("Mjesec");
					columns[0].Caption = "Mjesec";
					columns[1] = new DataColumn("Theta_e");
					columns[1].Caption = "Theta_e";
					columns[2] = new DataColumn("Fi_e");
					columns[2].Caption = "Fi_e";
					columns[3] = new DataColumn("P_e");
					columns[3].Caption = "P_e";
					columns[4] = new DataColumn("Delta_p");
					columns[4].Caption = "Delta_p";
					columns[5] = new DataColumn("P_i");
					columns[5].Caption = "P_i";
					columns[6] = new DataColumn("P_sat");
					columns[6].Caption = "P_sat";
					columns[7] = new DataColumn("Theta_si_min");
					columns[7].Caption = "Theta_si_min";
					columns[8] = new DataColumn("Theta_i");
					columns[8].Caption = "Theta_i";
					columns[9] = new DataColumn("fRsi");
					columns[9].Caption = "fRsi";
					break;
				case 2:
					columns = new DataColumn[9];
					columns[0] = new DataColumn("Mjesec");
					columns[0].Caption = "Mjesec";
					columns[1] = new DataColumn("Theta_e");
					columns[1].Caption = "Theta_e";
					columns[2] = new DataColumn("Theta_i");
					columns[2].Caption = "Theta_i";
					columns[3] = new DataColumn("P_e");
					columns[3].Caption = "P_e";
					columns[4] = new DataColumn("Fi_i");
					columns[4].Caption = "Fi_i";
					columns[5] = new DataColumn("Theta_si_min");
					columns[5].Caption = "Theta_si_min";
					columns[6] = new DataColumn("P_i");
					columns[6].Caption = "P_i";
					columns[7] = new DataColumn("P_sat");
					columns[7].Caption = "P_sat";
					columns[8] = new DataColumn("fRsi");
					columns[8].Caption = "fRsi";
					break;
				case 3:
				case 4:
					columns = new DataColumn[11];
					columns[0] = new DataColumn("Mjesec");
					columns[0].Caption = "Mjesec";
					columns[1] = new DataColumn("Theta_e");
					columns[1].Caption = "Theta_e";
					columns[2] = new DataColumn("Fi_e");
					columns[2].Caption = "Fi_e";
					columns[3] = new DataColumn("P_e");
					columns[3].Caption = "P_e";
					columns[4] = new DataColumn("n");
					columns[4].Caption = "n";
					columns[5] = new DataColumn("Delta_p");
					columns[5].Caption = "Delta_p";
					columns[6] = new DataColumn("P_i");
					columns[6].Caption = "P_i";
					columns[7] = new DataColumn("P_sat");
					columns[7].Caption = "P_sat";
					columns[8] = new DataColumn("Theta_si_min");
					columns[8].Caption = "Theta_si_min";
					columns[9] = new DataColumn("Theta_i");
					columns[9].Caption = "Theta_i";
					columns[10] = new DataColumn("fRsi");
					columns[10].Caption = "fRsi";
					break;
			}
			return columns;
		}

		/// <summary>
		/// Builds one row per month. Each month runs the chain theta_e and fi_e to p_e, delta_p and
		/// p_e to p_i, p_i to the required surface saturation p_sat, p_sat to the minimum surface
		/// temperature, and finally fRsi. When DifuzijaMoguca is false, the table has its columns
		/// but no rows.
		/// </summary>
		public DataTable GetFRsiTable(int nacinPovrsinskeVlaznosti, int tipPovrsinskeVlaznosti, float n, float g)
		{
			// Kreiranje data table
			DataTable table = new DataTable();
			DataColumn[] columns = this.GetFRsiColumns(nacinPovrsinskeVlaznosti);
			table.Columns.AddRange(columns);
			//Ispunjavanje tablice sa podatcima ukoliko je omogućen proracun difuzije
			if (this.DifuzijaMoguca)
			{
				Mjesec mjesec = null;
				float theta_e = 0F, fi_e = 0F, p_e = 0F, fi_i = 0F, delta_p = 0F, p_i = 0F, p_sat = 0F, theta_si_min = 0F,
					theta_i = 0F, fRsi = 0F;
				for (int i = 1; i <= 12; i++)
				{
					mjesec = MjesecCollection.Instance.Find(i);
					//Proračun uz klimatske i interne podatke sa zadanim podatcima
					theta_e = this.IzracunTheta_e(mjesec);
					// Interior temperature is the element's Ti for every month.
					theta_i = this.GradjevniDio.Ti;
					fi_e = this.IzracunFi_e(mjesec);
					fi_i = this.IzracunFi_i(nacinPovrsinskeVlaznosti);
					p_e = this.IzracunP_e(theta_e, fi_e);
					delta_p = this.IzracunDelta_p(theta_e, mjesec, nacinPovrsinskeVlaznosti, tipPovrsinskeVlaznosti, n, g);
					p_i = this.IzracunP_i(p_e, delta_p, theta_i, fi_i, nacinPovrsinskeVlaznosti);
					p_sat = this.IzracunP_sat2(p_i);
					theta_si_min = this.IzracunTheta_si_min(p_sat);
					fRsi = this.IzracunFRsi(theta_si_min, theta_e, theta_i, mjesec);
					//Proračun n
					n = this.IzracunN(mjesec, nacinPovrsinskeVlaznosti, n);
					//Popunjavanje tablice sa klimatskim uvjetima
					DataRow row = table.NewRow();
					// For light elements theta_e and fi_e do not depend on the month, so every row
					// gets the same label.
					if (this.LaganiGradjevniDio)
					{
						row["Mjesec"] = "Svi mjeseci";
					}
					else
					{
						row["Mjesec"] = mjesec.Naziv;
					}
					row["Theta_e"] = theta_e;
					// Only the columns that exist for the mode are filled; any others keep DBNull.
					switch (nacinPovrsinskeVlaznosti)
					{
						case 1:
							row["Fi_e"] = fi_e;
							row["P_e"] = p_e; 
							row["Delta_p"] = delta_p;
							row["P_i"] = p_i;
							row["P_sat"] = p_sat;
							row["Theta_si_min"] = theta_si_min;
							row["Theta_i"] = theta_i;
							row["fRsi"] = fRsi;
							break;
						case 2:
							row["Theta_i"] = theta_i;
							row["Fi_i"] = fi_i;
							row["P_e"] = p_e;
							row["Theta_si_min"] = theta_si_min;
							// DataTable column lookup ignores case, so "p_i" reaches the "P_i"
							// column.
							row["p_i"] = p_i;
							row["p_sat"] = p_sat;
							row["fRsi"] = fRsi;
							break;
						case 3:
						case 4:
							row["Fi_e"] = fi_e;
							row["P_e"] = p_e;
							row["n"] = n;
							row["Delta_p"] = delta_p;
							row["p_i"] = p_i;
							row["p_sat"] = p_sat;
							row["Theta_si_min"] = theta_si_min;
							row["Theta_i"] = theta_i;
							row["fRsi"] = fRsi;
							break;
					}
					table.Rows.Add(row);
				}
			}
			return table;
		}

		/// <summary>
		/// p_e = fi_e * p_sat, with p_sat taken at the annual temperature for ground-contact
		/// elements and at theta_e otherwise. Example: theta 0 gives p_sat 610.5, and fi_e 0.8
		/// gives 488.4 Pa.
		/// </summary>
		private float IzracunP_e(float theta_e, float fi_e)
		{
			float p_e = 0F,
				p_sat = 0F;

			float fi_e_lokalna = fi_e;
			float theta_e_lokalna = theta_e;
			#region Globalni podaci

			// The annual temperature is read on every call, even when the element does not touch
			// the ground.
			float godisnja_temp = Proracuni.ProjectNew.logNewProject.Instance.Grad.GodTemp;

			#endregion Globalni podaci

			//provjeravanje tipa gradjevnog dijela
			if (this.GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
				p_sat = IzracunP_sat(godisnja_temp);
			else
				p_sat = this.IzracunP_sat(theta_e_lokalna);

			// Ovisno o tome da li je lagani građevni dio ili je odabrana kondenzacija na okvirima
			if (ChkLightweight || LaganiGradjevniDio)
				fi_e_lokalna = 0.95F;

			p_e = fi_e_lokalna * p_sat;

			return p_e;
		}

		/// <summary>
		/// Magnus-type saturation pressure in Pa, with separate coefficients at and above 0 °C and
		/// below it. Example: 20 °C gives exponent 345.38 / 257.3 = 1.342 and p_sat about 610.5 *
		/// 3.828 = 2337 Pa.
		/// </summary>
		private float IzracunP_sat(float theta_e)
		{
			float eksponent = 0F,p_sat = 0F;

			if (theta_e >= 0)
				eksponent = 17.269F * theta_e / (237.3F + theta_e);
			else
				eksponent = 21.875F * theta_e / (265.5F + theta_e);

			p_sat = 610.5F * (float)Math.Exp(eksponent);

			return p_sat;
		}

		/// <summary>
		/// Order of checks: ground contact uses the annual mean, light or framed elements use
		/// Theta_P1_God, and all others use the month's temperature.
		/// </summary>
		private float IzracunTheta_e(Mjesec mjesec)
		{
			float theta_e = 0F;

			//uzima godisnju temp
			if(this.GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
				theta_e = Proracuni.ProjectNew.proNewProject.Instance.logNewProject.Grad.GodTemp;
			//lagani dijelovi ne ovise o mjesecu pa se uzima proracunska temperatura odabranog grada
			else if (ChkLightweight || LaganiGradjevniDio)
				theta_e = Proracuni.ProjectNew.proNewProject.Instance.logNewProject.Grad.OstaleTemperature.Theta_P1_God;
			else
				theta_e = Proracuni.ProjectNew.proNewProject.Instance.logNewProject.Grad.GetTempByMjesec(mjesec);

			return theta_e;
		}

		private float IzracunFi_e(Mjesec mjesec)
		{
			float fi_e = 0F;

			// Here the light check comes before the ground check, the reverse of IzracunTheta_e,
			// so a light ground element gets 0.95 rather than 1.
			if (LaganiGradjevniDio)
				fi_e = 0.95F;
			else if (this.GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
				fi_e = 1F;
			else
				fi_e = Proracuni.ProjectNew.proNewProject.Instance.logNewProject.Grad.GetVlaznostByMjesec(mjesec) / 100F;

			return fi_e;
		}

		private float IzracunFi_i(int nacinPovrsinskeVlaznosti)
		{
			float fi_i = 0F;

			// Only mode 2 uses the zone's interior humidity; other modes get 0, which IzracunP_i
			// ignores outside mode 2.
			if (nacinPovrsinskeVlaznosti == 2)
				fi_i = GradjevniDio.Zona.Fi_i / 100F;			

			return fi_i;
		}

		/// <summary>
		/// Interior moisture excess in Pa. Mode 1 is linear in theta_e, modes 3 and 4 turn delta_v
		/// into a pressure with the gas constant and an absolute temperature, and mode 2 or any
		/// other mode returns 0. Negative results are clamped to 0.
		/// </summary>
		private float IzracunDelta_p(float theta_e, Mjesec mjesec, int nacinPovrsinskeVlaznosti, int tipPovrsinskeVlaznosti, float definiraniN, float definiraniG)
		{
			float delta_p = 0F;

			int tipPovrsinskeVlaznostiID = 1;
			// A type Id of 0 or below falls back to 1.
			if (tipPovrsinskeVlaznosti > 0)
				tipPovrsinskeVlaznostiID = tipPovrsinskeVlaznosti;
			if (nacinPovrsinskeVlaznosti > 0)
			{
				if (nacinPovrsinskeVlaznosti == 1)
				{
					// Mode 1 example: type 2 at -3 °C gives 540 Pa; at 10 °C it gives 540 - 10 *
					// 27 = 270 Pa. At 20 °C or warmer it drops to 0.
					if (theta_e <= 0)
					{
						delta_p = 270 * tipPovrsinskeVlaznostiID;
					}
					else
					{
						delta_p = 270 * tipPovrsinskeVlaznostiID - theta_e * (13.5F * tipPovrsinskeVlaznostiID);
					}
				}
				else if (nacinPovrsinskeVlaznosti == 3)
				{
					// The local n holds delta_v, the moisture excess in kg/m³, not an air change
					// rate.
					float n = IzracunDelta_v(mjesec, nacinPovrsinskeVlaznosti, definiraniN, definiraniG);
					//definiran podatak o specifičnoj plinskoj konstanti
					float r = 462F;
					//definiran podatak o temperaturi unutar građevnog dijela
					float theta_i = this.GradjevniDio.Ti;
					// Example: delta_v 0.002 and Ti 20 give 0.002 * 462 * 293.15 = 270.9 Pa.
					delta_p = n * r * (theta_i + 273.15F);
				}
				else if (nacinPovrsinskeVlaznosti == 4)
				{
					//Proračun delta_v
					float n = IzracunDelta_v(mjesec, nacinPovrsinskeVlaznosti, definiraniN, definiraniG);					
					//definiran podatak o specifičnoj plinskoj konstanti
					float r = 462F;
					//definiran podatak o temperaturi unutar građevnog dijela
					float theta_i = this.GradjevniDio.Ti;
					//definiran podatak o vanjskoj temperaturi
					float theta_eVar = theta_e;
					// Mode 4 uses the mean absolute temperature of inside and outside in place of
					// the interior one.
					delta_p = n * r * ((theta_i + 273.15F + (theta_eVar + 273.15F)) / 2F);
				}
			}
			if (delta_p < 0)
				delta_p = 0F;
			return delta_p;
		}

		/// <summary>
		/// delta_v = G / (n * V). Example: G 0.4, n 0.5 and V 100 give 0.008. A zero air change
		/// rate or zero heated volume returns 0 instead of dividing.
		/// </summary>
		private float IzracunDelta_v(Mjesec mjesec, int nacinPovrsinskeVlaznosti, float definiraniN, float definiraniG)
		{
			float delta_v = 0F;

			float n = this.IzracunN(mjesec, nacinPovrsinskeVlaznosti, definiraniN);
			//dovod vlage preuzima se od lokalne varijable
			float G = definiraniG;
			//obujam grijanog prostora se ocitava iz zone građevnog dijela
			float V = this.GradjevniDio.Zona.ObujamGrijanogProstora;
			if (n * V != 0)
				delta_v = G / (n * V);
			else
				delta_v = 0F;

			return delta_v;
		}

		private float IzracunP_i(float p_e, float delta_p, float theta_i, float fi_i, int nacinPovrsinskeVlaznosti)
		{
			float p_i = 0F,
				theta_iLocal = theta_i, fi_iLocal = fi_i;
 
			// Mode 0 or below leaves p_i at 0. Mode 2 alone needs the saturation pressure at the
			// interior temperature.
			if (nacinPovrsinskeVlaznosti > 0)
			{
				if (nacinPovrsinskeVlaznosti != 2)
				{
					p_i = this.IzracunP_i_Help(p_e, delta_p, 0F, 0F, nacinPovrsinskeVlaznosti);
				}
				else
				{
					float p_sat = this.IzracunP_sat(theta_iLocal);
					p_i = this.IzracunP_i_Help(p_e, delta_p, fi_iLocal, p_sat, nacinPovrsinskeVlaznosti);
				}
			}
			return p_i;
		}

		/// <summary>
		/// Mode 1 adds 1.1 times delta_p to p_e, for example 488 + 1.1 * 270 = 785 Pa. Mode 2 takes
		/// (fi_i + 0.05) times the interior saturation pressure. Modes 3 and 4 add delta_p
		/// unchanged.
		/// </summary>
		private float IzracunP_i_Help(float p_e, float delta_p, float fi_i, float p_sat, int nacinPovrsinskeVlaznosti)
		{
			float p_i = 0F;
			switch (nacinPovrsinskeVlaznosti)
			{
				case 1:
					p_i = p_e + delta_p * 1.1F;
					break;
				case 2:
					p_i = (fi_i + 0.05F) * p_sat;
					break;
				case 3:
					p_i = p_e + delta_p;
					break;
				case 4:
					p_i = p_e + delta_p;
					break;
			}
			return p_i;
		}

		/// <summary>
		/// Dividing by 0.8 gives the surface saturation pressure at which p_i equals 80% of it, for
		/// example 785 / 0.8 = 981 Pa. Light or framed elements use p_i itself, that is 100%.
		/// </summary>
		private float IzracunP_sat2(float p_i)
		{
			float p_sat = 0F;
			if (this.ChkLightweight || this.LaganiGradjevniDio)
				p_sat = p_i;
			else
				p_sat = p_i / 0.8F;
			return p_sat;
		}

		/// <summary>
		/// Inverse of IzracunP_sat, giving the temperature at which p_sat is reached. The branch
		/// switches at 610.5 Pa, the value at 0 °C. Example: 981 Pa gives ln(1.607) = 0.475 and
		/// 237.3 * 0.475 / 16.794 = 6.7 °C. A non-positive pressure returns 0.
		/// </summary>
		private float IzracunTheta_si_min(float p_sat)
		{
			float theta_si_min = 0F;
			float ovisnosti = 0F;

			ovisnosti = (p_sat / 610.5F);
			if (ovisnosti > 0)
			{
				if (p_sat >= 610.5)
					theta_si_min = (237.3F * (float)Math.Log(ovisnosti)) /
						(17.269F - (float)Math.Log(ovisnosti));
				else
					theta_si_min = (265.5F * (float)Math.Log(ovisnosti)) /
						(21.875F - (float)Math.Log(ovisnosti));
			}
			return theta_si_min;
		}

		/// <summary>
		/// fRsi = (theta_si_min - theta_e) / (theta_i - theta_e). Example: 6.7, 0 and 20 give
		/// 0.335. Equal inside and outside temperatures give 0.
		/// </summary>
		private float IzracunFRsi(float theta_si_min, float theta_e, float theta_i, Mjesec mjesec)
		{
			float fRsi = 0F;
			if (theta_i - theta_e != 0)
				fRsi = (theta_si_min - theta_e) / (theta_i - theta_e);
			else
				fRsi = 0F;
			//Ukoliko fRsi nije između 0 i 1 postavlja se na 0
			if (fRsi < 0 || fRsi > 1)
				fRsi = 0F;
			//U ljetnim mjesecima fRsi ne smije biti veći od 0.9
			if (mjesec.Id == 6 || mjesec.Id == 7 || mjesec.Id == 8)
				if (fRsi > 0.9)
					fRsi = 0F;

			return fRsi;
		}

		#region Proračun n

		/// <summary>
		/// Mode 3 returns the user's n. Mode 4 uses 0.2 + 0.04 times the month's outside
		/// temperature, so 10 °C gives 0.6. Any other mode returns 0.
		/// </summary>
		private float IzracunN(Mjesec mjesec, int nacinPovrsinskeVlaznosti, float definiraniN)
		{
			float n = 0;
			if (nacinPovrsinskeVlaznosti == 3)
				n = definiraniN;
			else if (nacinPovrsinskeVlaznosti == 4)
			{
				Proracuni.ProjectNew.proNewProject.Instance.logNewProject.Grad.GetTempByMjesec(mjesec);
				n = 0.2F + 0.04F * Proracuni.ProjectNew.proNewProject.Instance.logNewProject.Grad.GetTempByMjesec(mjesec); 
			}
			return n;
		}

		#endregion Proračun n

		#endregion Stvaranja tablica

		#region funkcije

		/// <summary>
		/// Takes the largest fRsi, treating row index plus 1 as the month number. Rows 6 to 8 are
		/// accepted only up to 0.9 and the others only below 1. The result is 0 when no mode is set
		/// or no row qualifies.
		/// </summary>
		public float OdrediFRsiMax(DataTable fRsiTable)
		{
			float odgovor = 0F;
			if (NacinPovrsinskeVlaznosti != null)
			{
				float tmpF = 0F;
				for (int i = 0; i <= fRsiTable.Rows.Count - 1; i++)
				{
					tmpF = (float)Convert.ToDouble(fRsiTable.Rows[i]["fRsi"]);
					//ukoliko je veći od prošlog
					if (odgovor < tmpF)
					{
						//u ljetnim mjesecima maksimalni fRsi ne smije biti veći od 0.9
						if (i + 1 > 5 && i + 1 < 9)
						{
							if (tmpF <= 0.9)
							{
								odgovor = tmpF;
							}
						}
						else
						{
							if (tmpF < 1)
							{
								odgovor = tmpF;
							}
						}
					}
				}
			}
			return odgovor;
		}

		/// <summary>
		/// Uses the cached FRsiTable, so AzurirajInterneTablice must have run first.
		/// </summary>
		public float OdrediFRsiMax()
		{
			return this.OdrediFRsiMax(FRsiTable);
		}

		/// <summary>
		/// Allowed fRsi = (1/U - c) / (1/U) = 1 - c * U, with c = 0.13 for framed elements and 0.25
		/// otherwise. Example: U 0.4 and c 0.25 give 0.9. A U of 0 leaves the result at 0.
		/// </summary>
		private float IzracunDozvoljeniFRsi()
		{
			float pom = 0F;
			float dozvoljeniFRsi = 0F;
			if (this.GradjevniDio != null)
				pom = this.GradjevniDio.LogProracunU.U;
			else
				pom = 0;
			float konstanta = 0;
			if (ChkLightweight)
				konstanta = 0.13F;
			else
				konstanta = 0.25F;
			if (pom != 0)
				dozvoljeniFRsi = (1 / pom - konstanta) / (1 / pom);

			return dozvoljeniFRsi;
		}

		private bool ZadovoljavaFRsi(float dozvoljeniFRsi, float izracunatiFRsi)
		{
			bool odgovor = false;

			// Passes only when the allowed value is strictly greater; equal values fail.
			if (dozvoljeniFRsi > izracunatiFRsi)
				odgovor = true;
			else
				odgovor = false;

			return odgovor;
		}

		/// <summary>
		/// Returns the 0-based row indices, that is month number minus 1, whose fRsi exceeds the
		/// allowed value. The list is empty whenever the element already passes.
		/// </summary>
		public List<int> GetKriticneMjesece()
		{
			List<int> kriticneMjesece = new List<int>();

			if (!ChkZadovoljavaDifuzija)
			{
				float dozvoljeniFRsi = this.IzracunDozvoljeniFRsi();
				DataTable fRsiTable = this.FRsiTable;
				for (int i = 0; i < fRsiTable.Rows.Count; i++)
				{
					if (float.Parse(fRsiTable.Rows[i]["fRsi"].ToString()) > dozvoljeniFRsi)
					{
						kriticneMjesece.Add(i);
					}
				}
			}

			return kriticneMjesece;
		}

		#endregion

		#region Osvježavanje internih tablica

		//Osvježavanje svih internih tablica
		//Ovo služi za html izvještaj
		public void AzurirajInterneTablice()
		{
			// The assignment order is a dependency chain: ThetaN reads FRsi, material and
			// condition tables; coordinates read ThetaN; IC tables read ThetaN and coordinates;
			// and the evaporation balance reads all of them.
			if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun && PotrebnoRacunati)
			{
				this.FRsiTable = GetFRsiTable(this.NacinPovrsinskeVlaznosti.Id, this.TipPovrsinskeVlaznosti.Id, 
					this.N, this.G);
				this.InterniEksterniUvjeti = this.GetInterniEksterniUvjetiTable();
				this.KarakteristikeMaterijala = this.GetKarakteristikeMaterijalaTable();
				this.ThetaNTable = this.GetThetaNTable();
				this.KoordinateTable = this.GetKoordinate();
				this.ICTables = this.IzracunajICTables();
				this.TablicaIsparavanja = IzracunajIsparavanje();
			}
		}

		/// <summary>
		/// Month rows are taken by collection position i-1 but stored under mjesec.Id; the graph
		/// helpers later index Rows[Id - 1], which relies on position i-1 holding month i.
		/// </summary>
		public DataTable GetInterniEksterniUvjetiTable()
		{
			DataTable table = new DataTable();
			DataColumn[] columns = GetInterniEksterniUvjetiColumns();
			table.Columns.AddRange(columns);
			// Ground contact, unlike the fRsi table, does not change theta_e here;
			// IzracunTheta_e_Graf substitutes the annual mean later.
			if (this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
			{
				for (int i = 1; i <= 12; i++)
				{
					Mjesec mjesec = MjesecCollection.Instance[i - 1];

					DataRow row = table.NewRow();

					row["Mjesec"] = mjesec.Id;
					row["Theta_i"] = this.GradjevniDio.Ti;
					row["Fi_i"] = (this.GradjevniDio.Zona.Fi_i / 100F);
					row["Theta_e"] = Proracuni.ProjectNew.logNewProject.Instance.Grad.GetTempByMjesec(mjesec);
					row["Fi_e"] = (Proracuni.ProjectNew.logNewProject.Instance.Grad.GetVlaznostByMjesec(mjesec) / 100F);

					table.Rows.Add(row);
				}
			}
			return table;
		}

		private DataColumn[] GetInterniEksterniUvjetiColumns()
		{
			return new DataColumn[] {
				new DataColumn("Mjesec"),
				new DataColumn("Theta_i"),
				new DataColumn("Fi_i"),
				new DataColumn("Theta_e"),
				new DataColumn("Fi_e") };
		}

		private DataColumn[] GetKarakteristikeMaterijalaColumns()
		{
			return new DataColumn[] {
				new DataColumn("Materijal"),
				new DataColumn("D"),
				new DataColumn("R"),
				new DataColumn("Mi"),
				new DataColumn("Sd"),
				new DataColumn("XPosition"),
				new DataColumn("YPosition"),
				new DataColumn("XPositionCrtanje"),
				new DataColumn("XPositionTemp"),
				new DataColumn("YPositionTemp") };
		}

		#endregion Osvježavanje internih tablica

		#region Preuređivanje izvještaja

		/// <summary>
		/// Rows follow the layer list in reverse, from its last item to its first, so interface j
		/// in ThetaNTable lies after the first j rows of this table.
		/// </summary>
		private DataTable GetKarakteristikeMaterijalaTable()
		{
			DataTable table = new DataTable();
			DataColumn[] columns = GetKarakteristikeMaterijalaColumns();
			table.Columns.AddRange(columns);

			if (this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
			{
				List<Sloj> slojevi = this.GradjevniDio.LogProracunU.DohvatiSlojeveZaIzracun();
				List<SlojDifuzija> listaSlojevaDifuzije = this.GradjevniDio.Slojevi.GetListSlojDifuzija(slojevi);
				int brojSlojevaDifuzije = listaSlojevaDifuzije.Count;
				for (int j = brojSlojevaDifuzije - 1; j >= 0; j--)
				{
					SlojDifuzija slojDifuzije = listaSlojevaDifuzije[j];
					DataRow row = table.NewRow();

					row["Materijal"] = slojDifuzije.Materijal.NazivMaterijala;
					row["D"] = slojDifuzije.Debljina;
					row["R"] = slojDifuzije.R;
					row["Mi"] = slojDifuzije.SlojReference.Mi;
					row["Sd"] = slojDifuzije.Sd;

					table.Rows.Add(row);
				}
			}
			return table;
		}

		/// <summary>
		/// For each month it writes interfaces 0 through the number of material rows. Interface j
		/// carries the temperature at Rse plus the first j resistances, the cumulative sd of the
		/// first j layers, the saturation pressure at that temperature, and the month's P_e and P_i
		/// copied from FRsiTable.
		/// </summary>
		public DataTable GetThetaNTable()
		{
			DataTable rez = new DataTable();
			DataColumn[] columns = GetThetaNColumns();
			rez.Columns.AddRange(columns);

			if (this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
			{
				DataTable fRsi = this.FRsiTable;
				DataTable tableKarakteristikeMaterijala = this.KarakteristikeMaterijala;
				DataTable tableInterniUvjeti = this.InterniEksterniUvjeti;
				int rows = tableKarakteristikeMaterijala.Rows.Count;
				float theta_e = 0;
				float theta_i = 0;
				float theta_n = 0;
				float rn_crt = 0;
				float rt_crt = 0;
				float sdn_crt = 0;
				float p_sat = 0;
				for (int i = 0; i < 12; i++)
				{
					Mjesec mjesec = MjesecCollection.Instance[i];
					// The bound is inclusive, so each month gets rows+1 interface rows, both
					// surfaces included.
					for (int j = 0; j <= rows; j++)
					{
						DataRow row = rez.NewRow();
						theta_e = this.IzracunTheta_e_Graf(tableInterniUvjeti, mjesec);
						theta_i = this.IzracunTheta_i_Graf(tableInterniUvjeti, mjesec);
						rn_crt = this.IzracunRn_crtano(tableKarakteristikeMaterijala, j);
						rt_crt = this.IzracunRt_crtano(tableKarakteristikeMaterijala, rows);
						theta_n = this.IzracunTheta_n(theta_e, theta_i, rn_crt, rt_crt);
						sdn_crt = this.IzracunSdn_crtano(tableKarakteristikeMaterijala, j);
						p_sat = IzracunP_sat(theta_n);

						row["BrojSloja"] = j;
						row["Mjesec"] = mjesec.Id;
						row["Theta_n"] = theta_n;
						// Interface 0 is the outer surface, so it has no layer thickness.
						if (j == 0)
							row["Debljina"] = 0;
						else
							row["Debljina"] = tableKarakteristikeMaterijala.Rows[j - 1]["D"];
						row["Sdc"] = sdn_crt;
						row["Ps"] = p_sat;
						row["Pe"] = fRsi.Rows[i]["P_e"];
						row["Pi"] = fRsi.Rows[i]["P_i"];

						rez.Rows.Add(row);
					}
				}
			}
			return rez;
		}

		private DataColumn[] GetThetaNColumns()
		{
			return new DataColumn[] {
				new DataColumn("BrojSloja"),
				new DataColumn("Mjesec"),
				new DataColumn("Theta_n"),
				new DataColumn("Debljina"),
				new DataColumn("Sdc"),
				new DataColumn("Ps"),
				new DataColumn("Pe"),
				new DataColumn("Pi") };
		}

		/// <summary>
		/// Ground-contact elements use the annual mean; the others read the month's row from the
		/// conditions table.
		/// </summary>
		private float IzracunTheta_e_Graf(DataTable dtInterniEksterniUvjeti, Mjesec mjesec)
		{
			float theta_e = 0;
			if (this.GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
			{
				theta_e = Proracuni.ProjectNew.proNewProject.Instance.logNewProject.Grad.GodTemp;
			}
			else
			{
				theta_e = float.Parse(dtInterniEksterniUvjeti.Rows[mjesec.Id - 1]["Theta_e"].ToString());
			}
			return theta_e;
		}

		private float IzracunTheta_i_Graf(DataTable dtInterniEksterniUvjeti, Mjesec mjesec)
		{
			float theta_i = 0;
			theta_i = float.Parse(dtInterniEksterniUvjeti.Rows[mjesec.Id - 1]["Theta_i"].ToString());
			return theta_i;
		}

		/// <summary>
		/// Resistance from outside up to interface n: Rse (0.04, or 0 for ground contact) plus the
		/// R values of the first n rows. Interface 0 gives just Rse.
		/// </summary>
		private float IzracunRn_crtano(DataTable dtKarakteristikeMaterijala, int n)
		{
			float rn_crt = 0;
			float rse = 0;

			float convectiveResistance = 0.04F;

			float rn = 0F;

			if (this.GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
				rse = 0;
			else
				rse = convectiveResistance;

			if (n != 0)
			{
				for (int i = 1; i <= n; i++)
					rn = rn + float.Parse(dtKarakteristikeMaterijala.Rows[i - 1]["R"].ToString());
			}

			rn_crt = rse + rn;
			return rn_crt;
		}

		/// <summary>
		/// Total resistance: Rse, all layer R values, and Rsi fixed at 0.25.
		/// </summary>
		private float IzracunRt_crtano(DataTable dtKarakteristikeMaterijala, int n)
		{
			float rt_crt = 0;
			float rse = 0;

			float convectiveResistance = 0.04F;

			float rt = 0F;
			float rsi = 0F;

			if (this.GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
				rse = 0F;
			else
				rse = convectiveResistance;
			if (n != 0)
			{
				for (int i = 1; i <= n; i++)
					rt = rt + float.Parse(dtKarakteristikeMaterijala.Rows[i - 1]["R"].ToString());
			}
			rsi = 0.25F;
			rt_crt = rse + rt + rsi;
			return rt_crt;
		}

		/// <summary>
		/// Linear split of the temperature drop by resistance. Example: theta_e -5, theta_i 20, Rn
		/// 1.04 and Rt 2.29 give -5 + 0.454 * 25 = 6.35 °C.
		/// </summary>
		private float IzracunTheta_n(float theta_e, float theta_i, float rn_crt, float rt_crt)
		{
			float theta_n = 0;

			theta_n = theta_e + (rn_crt / rt_crt) * (theta_i - theta_e);
			return theta_n;
		}

		/// <summary>
		/// Sum of the Sd values of the first n rows; 0 for interface 0.
		/// </summary>
		private float IzracunSdn_crtano(DataTable dtKarakteristikeMaterijala, int n)
		{
			float sdn = 0;

			if (n != 0)
			{
				for (int i = 0; i < n; i++)
					sdn += float.Parse(dtKarakteristikeMaterijala.Rows[i]["Sd"].ToString());
			}
			return sdn;
		}

		#endregion Preuređivanje izvještaja

		#region Preuređivanje pomoćnog proračuna

		private DataColumn[] GetLstICColumns()
		{
			return new DataColumn[] {
				new DataColumn("NazivMaterijala"),
				new DataColumn("Theta_n"),
				new DataColumn("Psat"),
				new DataColumn("P"),
				new DataColumn("Sdc"),
				new DataColumn("Mi"),
				new DataColumn("D"),
				new DataColumn("Sloj")
			};
		}

		public List<SlojDifuzija> GetListSlojDifuzijaIspis()
		{
			List<Sloj> slojevi = this.GradjevniDio.LogProracunU.DohvatiSlojeveZaIzracun();
			return this.GradjevniDio.Slojevi.GetListSlojDifuzija(slojevi);
		}

		/// <summary>
		/// Builds the monthly report table from outside to inside: outside air, Rse, one row per
		/// layer, Rsi and inside air. Temperatures and saturation pressures come from ThetaNTable,
		/// partial pressures from the month's coordinate rows. Both cached tables must exist.
		/// </summary>
		public DataTable IzracunajICTable(Mjesec mjesec)
		{
			DataTable rezultat = new DataTable();
			DataColumn[] columns = GetLstICColumns();
			rezultat.Columns.AddRange(columns);

			if (this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
			{
				DataTable dtThetaN = this.ThetaNTable;
				DataTable dtKoordinate = this.GetKoordinateByMonth(mjesec.Id);

				float theta_e = 0;
				float p_sat = 0;

				// Ground-contact elements use the annual mean for the outside air row, as
				// elsewhere.
				if (this.GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
					theta_e = Proracuni.ProjectNew.logNewProject.Instance.Grad.GodTemp;
				else
					theta_e = Proracuni.ProjectNew.logNewProject.Instance.Grad.GetTempByMjesec(mjesec);
				p_sat = IzracunP_sat(theta_e);


				DataRow newRow1 = rezultat.NewRow();
				newRow1["NazivMaterijala"] = "Vanjski zrak";
				newRow1["Theta_n"] = theta_e;
				newRow1["Psat"] = p_sat;
				newRow1["P"] = "";
				newRow1["Sdc"] = "";
				newRow1["Mi"] = "";
				newRow1["D"] = "";
				newRow1["Sloj"] = false;
				rezultat.Rows.Add(newRow1);

				DataRow dataPomRse = GetDataRowFromThetaN(dtThetaN, 0, mjesec);
				DataRow newRow2 = rezultat.NewRow();
				newRow2["NazivMaterijala"] = "Rse";
				newRow2["Theta_n"] = dataPomRse["Theta_n"];
				newRow2["Psat"] = dataPomRse["Ps"];
				// The last coordinate row of the month is the outer end of the pressure line,
				// matching the Rse row.
				newRow2["P"] = dtKoordinate.Rows[dtKoordinate.Rows.Count - 1]["yPePi"];
				newRow2["Sdc"] = "";
				newRow2["Mi"] = "";
				newRow2["D"] = "";
				newRow2["Sloj"] = false;
				rezultat.Rows.Add(newRow2);

				List<SlojDifuzija> listaSlojevaDifuzijeIspis = this.GetListSlojDifuzijaIspis();
				int brojSlojevaDifuzijeIspis = listaSlojevaDifuzijeIspis.Count;
				int redniBrojReda = 1;
				// Layers run in reverse list order while redniBrojReda counts interfaces up from
				// 1, so each row pairs a layer with its ThetaN interface.
				for (int j = brojSlojevaDifuzijeIspis - 1; j >= 0; j--)
				{
					SlojDifuzija slojDifuzije = listaSlojevaDifuzijeIspis[j];
					DataRow pomData = GetDataRowFromThetaN(dtThetaN, redniBrojReda, mjesec);
					DataRow newRow = rezultat.NewRow();

					newRow["NazivMaterijala"] = slojDifuzije.Materijal.NazivMaterijala;
					newRow["Theta_n"] = pomData["Theta_n"];
					newRow["Psat"] = pomData["Ps"];
					newRow["P"] = dtKoordinate.Rows[j]["yPePi"];
					newRow["Sdc"] = slojDifuzije.Sd;
					newRow["Mi"] = (decimal)(slojDifuzije.SlojReference.Mi);
					newRow["D"] = slojDifuzije.Debljina;
					newRow["Sloj"] = true;

					redniBrojReda++;
					rezultat.Rows.Add(newRow);
				}

				DataRow newRow3 = rezultat.NewRow();
				newRow3["NazivMaterijala"] = "Rsi";
				newRow3["Theta_n"] = "";
				newRow3["Psat"] = "";
				newRow3["P"] = "";
				newRow3["Sdc"] = "";
				newRow3["Mi"] = "";
				newRow3["D"] = "";
				newRow3["Sloj"] = false;
				rezultat.Rows.Add(newRow3);

				DataRow newRow4 = rezultat.NewRow();
				float theta_i = this.GradjevniDio.Ti;
				float p_sati = IzracunP_sat(theta_i);
				newRow4["NazivMaterijala"] = "Unutarnji zrak";
				newRow4["Theta_n"] = theta_i;
				newRow4["Psat"] = p_sati;
				newRow4["P"] = "";
				newRow4["Sdc"] = "";
				newRow4["Mi"] = "";
				newRow4["d"] = "";
				newRow4["Sloj"] = false;
				rezultat.Rows.Add(newRow4);
			}
			return rezultat;
		}

		/// <summary>
		/// Sums Sd from index brojSloja to the end of the list. Example: Sd values 0.1, 2 and 0.5
		/// with brojSloja 1 give 2.5; index 0 gives the total, and index Count gives 0.
		/// </summary>
		private float IzracunajZbrojSd(List<SlojDifuzija> slojeviDifuzije, int brojSloja)
		{
			float zbrojSd = 0F;

			for (int i = slojeviDifuzije.Count - 1, j = brojSloja; j <= i; j++)
			{
				zbrojSd += slojeviDifuzije[j].Sd;
			}

			return zbrojSd;
		}
		private List<DataTable> IzracunajICTables()
		{
			List<DataTable> ret = new List<DataTable>();
			if (this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
			{
				List<Mjesec> mjeseci = MjesecCollection.Instance.GetListaMjeseca();
				foreach (Mjesec mjesec in mjeseci)
				{
					ret.Add(this.IzracunajICTable(mjesec));
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns null when the tables have not been built or were built empty.
		/// </summary>
		public DataTable DohvatiICTableByMonth(Mjesec mjesec)
        {
			if (ICTables != null && ICTables.Count > 0)
			{
				return ICTables[mjesec.Id - 1];
			}
			return null;
        }

		private float GetDebljinaSlojeva(List<SlojDifuzija> s)
		{
			float debljina = 0;

			foreach (var item in s)
			{
				debljina += item.Debljina;
			}

			return debljina;
		}
		/// <summary>
		/// Maps each interface temperature of the month to a pixel y value. It adds 10, clamps to
		/// 0..45 and inverts, so -10 °C sits at the bottom and 35 °C at the top. Example: 12.5 °C
		/// with height 200 gives 200 - 200 * 22.5/45 = 100.
		/// </summary>
		private List<float> ListaIpsilona(int mjesec, int height)
		{
			List<float> ipsiloni = new List<float>();
			DataTable dt = this.ThetaNTable;
			float b = 0;
			float visinaProsireneKoordinate = 45F;
			float donjaGranica = 0;
			foreach (DataRow row in dt.Rows)
			{
				if (int.Parse(row["Mjesec"].ToString()) == mjesec)
				{
					b = float.Parse(row["Theta_n"].ToString());
					b = b + 10;
					if (b < donjaGranica)
					{
						b = donjaGranica;
					}
					if (b > visinaProsireneKoordinate)
					{
						b = visinaProsireneKoordinate;
					}
					b = height - (height * (b / visinaProsireneKoordinate));
					ipsiloni.Add(b);
				}
			}
			return ipsiloni;
		}
		private DataColumn[] GetKoordinateColumns()
		{
			return new DataColumn[] {
				new DataColumn("yPePi"),
				new DataColumn("xPePi"),
				new DataColumn("xPepiCrtanje"),
				new DataColumn("Kondenzacija"),
				new DataColumn("Mjesec")
			};
		}

		/// <summary>
		/// The last row of the month is excluded from the count of flagged rows.
		/// </summary>
		private static int DohvatiBrojSjecista(DataTable koordinateMjesec)
		{
			int brojSjecista = 0;
			for (int i = 0; i < koordinateMjesec.Rows.Count - 1; i++)
			{
				if (Boolean.Parse(koordinateMjesec.Rows[i]["kondenzacija"].ToString()))
					brojSjecista++;
			}
			return brojSjecista;
		}
		/// <summary>
		/// Row i is reported as Count-1-i, which turns the stored reverse order into a position
		/// counted from the other end.
		/// </summary>
		public List<int> DohvatiListuSjecista(int mjesec)
		{
			List<int> sjecista = new List<int>();
			DataTable koordinateMjesec = this.GetKoordinateByMonth(mjesec);
			for (int i = 0; i < koordinateMjesec.Rows.Count - 1; i++)
			{
				if (Boolean.Parse(koordinateMjesec.Rows[i]["kondenzacija"].ToString()))
					sjecista.Add(koordinateMjesec.Rows.Count - 1 - i);
			}
			return sjecista;
		}

		/// <summary>
		/// Builds the vapour-pressure line for each month. It starts at the inner side (total sd,
		/// P_i) and runs straight towards the outer side (0 or xs[0], P_e). Wherever the line
		/// reaches the interface saturation pressure, the point is clamped to it, flagged, and
		/// becomes the new start. When xs is given, pixel positions replace sd sums.
		/// </summary>
		private DataTable GetKoordinate(List<float> xs)
		{
			DataTable rezultat = new DataTable();
			DataColumn[] columns = GetKoordinateColumns();
			rezultat.Columns.AddRange(columns);

			if (this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
			{
				DataTable koordinateDebljine = this.KarakteristikeMaterijala;
				DataTable thetaNs = this.ThetaNTable;

				float xPocetni = 0;
				float xTrenutni = 0;
				float ps = 0;
				float xVanjski = 0;
				float pPocetni = 0;
				float p = 0;
				float pVanjski = 0;

				//aproksimacija
				bool tockaKondenzira = false;

				List<Sloj> slojevi = this.GradjevniDio.LogProracunU.DohvatiSlojeveZaIzracun();
				List<SlojDifuzija> listaSlojevaDifuzije = this.GradjevniDio.Slojevi.GetListSlojDifuzija(slojevi);

				int brojSlojevaDifuzije = listaSlojevaDifuzije.Count;

				for (int i = 1; i <= 12; i++)
				{
					for (int j = 0; j <= brojSlojevaDifuzije; j++)
					{
						tockaKondenzira = false;
						// Loop step j reads ThetaN interface count-j, so the rows of each month
						// block run from the inner surface to the outer one.
						DataRow thetaNRow = GetDataRowFromThetaN(thetaNs, brojSlojevaDifuzije - j, MjesecCollection.Instance[i - 1]);

						if (j == 0)
						{
							if (xs == null)
							{
								xPocetni = this.IzracunajZbrojSd(listaSlojevaDifuzije, 0);
								xTrenutni = this.IzracunajZbrojSd(listaSlojevaDifuzije, j);
							}
							else
							{
								xPocetni = xs[brojSlojevaDifuzije - j];
								xTrenutni = xPocetni;
							}

							ps = float.Parse(thetaNRow["Ps"].ToString());
							pPocetni = float.Parse(thetaNRow["Pi"].ToString());
							if (xs == null)
								xVanjski = 0F;
							else
								xVanjski = xs[0];

							pVanjski = float.Parse(thetaNRow["Pe"].ToString());
						}
						else
						{
							ps = float.Parse(thetaNRow["Ps"].ToString());
							if (xs == null)
							{
								xTrenutni = this.IzracunajZbrojSd(listaSlojevaDifuzije, j);
							}
							else
							{
								xTrenutni = xs[brojSlojevaDifuzije - j];
							}
						}

						// The pressure at each interface lies on the straight line from the last
						// fixed point (xPocetni, pPocetni) to the outer point (xVanjski, pVanjski). Example: from
						// (2 m, 1200 Pa) to (0, 400 Pa), an interface at 1 m gives 800 Pa.
						if ((xVanjski - xPocetni) != 0)
							p = (((pVanjski - pPocetni) / (xVanjski - xPocetni)) * (xTrenutni - xPocetni)) + pPocetni;
						else
							p = pPocetni;

						// A point at or above saturation condenses. Clamping it and restarting
						// from it bends the line there.
						if (p >= ps)
						{
							if (xs == null)
								xPocetni = this.IzracunajZbrojSd(listaSlojevaDifuzije, j);
							else
								xPocetni = xs[brojSlojevaDifuzije - j];
							p = ps;
							tockaKondenzira = true;
						}

						if (tockaKondenzira)
						{
							pPocetni = p;
							xPocetni = xTrenutni;
						}

						DataRow newRow = rezultat.NewRow();
						newRow["Mjesec"] = i;
						newRow["xPePi"] = xTrenutni;
						newRow["yPePi"] = p;
						//Mijenja se kondenzacija ovisno da li sijece kondenzacija
						newRow["kondenzacija"] = tockaKondenzira;
						rezultat.Rows.Add(newRow);
					}
				}
				//Izračun presijecanja dvaju koordinata
				for (int mjesec = 1; mjesec <= 12; mjesec++)
				{
					//Pronalazak stvarnih sjecišta za dani mjesec
					DataTable dtKoordinateByMonth = DohvatiKoordinatePoMjesecu(rezultat, mjesec);
					List<int> sjecista = new List<int>();
					int max = dtKoordinateByMonth.Rows.Count;
					int brojSjecista = DohvatiBrojSjecista(dtKoordinateByMonth);
					float xPrvi = 0;
					float pPrvi = 0;
					float xZadnji = 0;
					float pZadnji = 0;
					float xIzmedju = 0;
					float pIzmedju = 0;
					float pTetive = 0;
					if (brojSjecista > 1)
					{
						for (int prviRed = 0; prviRed < max - 1; prviRed++)
						{
							// Month rows are addressed from the block's end (max-1-k), so k counts
							// interfaces from the outer side.
							xPrvi = this.IzracunajZbrojSd(listaSlojevaDifuzije, max - 1 - prviRed);
							pPrvi = float.Parse(dtKoordinateByMonth.Rows[max - 1 - prviRed]["yPePi"].ToString());

							int zadnjiRedakSjecista = 0;
							List<float> trenutniTlakovi = new List<float>();
							List<int> trenutniRedoviSjecta = new List<int>();

							for (int zadnjiRed = prviRed + 1; zadnjiRed < max; zadnjiRed++)
							{
								if (Boolean.Parse(dtKoordinateByMonth.Rows[max - 1 - zadnjiRed]["kondenzacija"].ToString()) || zadnjiRed == max - 1)
								{
									xZadnji = this.IzracunajZbrojSd(listaSlojevaDifuzije, max - 1 - zadnjiRed);
									pZadnji = float.Parse(dtKoordinateByMonth.Rows[max - 1 - zadnjiRed]["yPePi"].ToString());

									bool tetivaIspodTocaka = true;

									List<int> kandidatRedovi = new List<int>();
									List<float> kandidatTlakovi = new List<float>();
									for (int provjeraPresijecanja = prviRed + 1; provjeraPresijecanja < zadnjiRed; provjeraPresijecanja++)
									{
										xIzmedju = this.IzracunajZbrojSd(listaSlojevaDifuzije, max - 1 - provjeraPresijecanja);
										pIzmedju = float.Parse(dtKoordinateByMonth.Rows[max - 1 - provjeraPresijecanja]["yPePi"].ToString());

										if ((xZadnji - xPrvi) != 0)
											pTetive = (((pZadnji - pPrvi) / (xZadnji - xPrvi)) * (xIzmedju - xPrvi)) + pPrvi;
										else
											pTetive = 0;

										// One intermediate point below the chord rejects this end
										// row. Example: end pressures 400 and 1000 at sd 0 and 2
										// give 700 at sd 1, which is accepted if that point holds
										// 900.
										if (pTetive > pIzmedju)
										{
											tetivaIspodTocaka = false;
											break;
										}
										else
										{
											kandidatRedovi.Add(provjeraPresijecanja);
											kandidatTlakovi.Add(pTetive);
										}
									}
									if (tetivaIspodTocaka)
									{
										zadnjiRedakSjecista = zadnjiRed;
										trenutniRedoviSjecta = kandidatRedovi;
										trenutniTlakovi = kandidatTlakovi;
									}
								}
							}
							if (zadnjiRedakSjecista != 0)
							{
								// Scanning resumes from the accepted end row, because the for-loop
								// increment follows.
								prviRed = zadnjiRedakSjecista - 1;
								//Postavljanje svih mogućih sjecišta za dani mjesec osim maksimalnog i minimalnog sjecišta
								if (zadnjiRedakSjecista != max - 1)
									sjecista.Add(zadnjiRedakSjecista);

								foreach (int item in trenutniRedoviSjecta)
								{
									// mjesec * max - 1 - item is the same reverse position inside
									// month mjesec's block of the full result table.
									rezultat.Rows[mjesec * max - 1 - item]["yPePi"] = trenutniTlakovi[trenutniRedoviSjecta.IndexOf(item)];
								}
							}
						}
						for (int i = 0; i < max; i++)
						{
							// Every flag of the month is rewritten, so interior points not chosen
							// as chord ends lose their flag.
							rezultat.Rows[mjesec * max - 1 - i]["kondenzacija"] = sjecista.Contains(i);
						}
					}
				}
			}
			return rezultat;
		}

		private DataTable GetKoordinate()
		{
			return this.GetKoordinate(null);
		}

		/// <summary>
		/// Returns row Count-2-brojRetka, counting back from the next-to-last row, or null when the
		/// table is empty.
		/// </summary>
		private DataRow DohvatiRedakKarakteristikeMaterijala(DataTable karakteristikeMaterijala, int brojRetka)
		{
			int redovi = karakteristikeMaterijala.Rows.Count;
			int zadnjiRed = redovi - 1;
			int redakZaVratiti = zadnjiRed - 1 - brojRetka;
			if (redovi > 0)
			{
				return karakteristikeMaterijala.Rows[redakZaVratiti];
			}
			return null;
		}

		/// <summary>
		/// Without xs it filters the cached sd-based table; with xs it rebuilds the whole 12-month
		/// table with pixel x values first. Months are matched by text comparison of the Mjesec
		/// column.
		/// </summary>
		private DataTable GetKoordinateByMonth(List<float> xs, int mjesec)
		{
			DataTable dataTable;
			if (xs == null)
				dataTable = this.KoordinateTable;
			else
				dataTable = this.GetKoordinate(xs);
			DataTable dt = new DataTable();
			DataColumn[] columns = GetKoordinateColumns();
			dt.Columns.AddRange(columns);
			if (this.DifuzijaMoguca)
			{
				foreach (DataRow row in dataTable.Rows)
				{
					if (row["Mjesec"].ToString() == mjesec.ToString())
					{
						DataRow newRow = dataTable.NewRow();
						dt.ImportRow(row);
					}
				}
			}
			return dt;
		}

		/// <summary>
		/// Same filter applied to a table passed in; used while KoordinateTable is still being
		/// built.
		/// </summary>
		private DataTable DohvatiKoordinatePoMjesecu(DataTable koordinateTable, int mjesec)
		{
			DataTable dataTable = new DataTable();
			DataColumn[] columns = GetKoordinateColumns();
			dataTable.Columns.AddRange(columns);
			if (this.DifuzijaMoguca)
			{
				foreach (DataRow row in koordinateTable.Rows)
				{
					if (row["Mjesec"].ToString() == mjesec.ToString())
					{
						DataRow newRow = koordinateTable.NewRow();
						dataTable.ImportRow(row);
					}
				}
			}
			return dataTable;
		}

		private DataTable GetKoordinateByMonth(int mjesec)
		{
			return GetKoordinateByMonth(null, mjesec);
		}

		/// <summary>
		/// Returns a vertical correction in units of 15 per pixel. The month's Ps values are first
		/// shifted so their min/max midpoint lands at half of width*15-1000. The image extremes of
		/// height minus shifted Ps are merged with the raw extremes, and the midpoint of that span
		/// is measured from half the height. At least one ThetaN row for the month is required.
		/// </summary>
		private float OdrediPomak(int mjesec, int height, int width)
		{
			DataTable dtThetaNs = this.ThetaNTable;
			float ps = 0F;
			//Inicijalizacija minimuma i maksimuma
			float maxPs = -1F;
			float minPs = 999999F;

			float mjestoZaCrteZaDim = (width * 15) - 1000;

			float dim = 0F;

			height = height * 15;
			width = width * 15;
			// Lista svih Ps vrijednosti za specifičan mjesec
			List<float> dimenzije = new List<float>();

			foreach (DataRow row in dtThetaNs.Rows)
			{
				if (int.Parse(row["Mjesec"].ToString()) == mjesec)
				{
					ps = float.Parse(row["Ps"].ToString());
					dimenzije.Add(ps);
					if (minPs > ps)
					{
						minPs = ps;
					}
					if (maxPs < ps)
					{
						maxPs = ps;
					}
				}
			}

			float stariPs = dimenzije[0];

			//pomak kojim se sredina između minimalne i maksimalne Ps vrijednosti postavlja u sredinu prostora za crtanje
			float pom = (mjestoZaCrteZaDim / 2F) - (minPs + maxPs) / 2F;
			stariPs = stariPs + pom;
			float minImg = (height - stariPs);
			float maxImg = (height - stariPs);
			float tmpImg;
			{
				foreach (DataRow row in dtThetaNs.Rows)
				{
					//ukoliko zadovoljava pripadnost mjeseca
					if (int.Parse(row["Mjesec"].ToString()) == mjesec)
					{
						dim = float.Parse(row["Ps"].ToString());
						dim = dim + pom;
						tmpImg = height - dim;
						if (tmpImg < minImg)
							minImg = tmpImg;
						if (tmpImg > maxImg)
							maxImg = tmpImg;
						stariPs = dim;
					}
				}

				if (minImg < minPs)
					minPs = minImg;
				if (maxImg > maxPs)
					maxPs = maxImg;
				float visina = ((height - maxPs) + (height - minPs));
				return ((height / 2) - (visina) / 2);
			}
		}

		/// <summary>
		/// Crta pozadinu grafa temperatura
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		private Bitmap Drawing_PozadinaGrafTemperature(int width, int height)
		{
			// Stvaranje bitmape
			Bitmap bmp = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bmp);
			Pen pen = new Pen(Color.Black, 1);
			//Crtanje oznaka vanjske i unutarnje strane
			float widthKockica = 10F;
			float heightKockica = 7F;

			PointF[] points = new PointF[7];
			points[0].X = 0;
			points[0].Y = height / 2 - heightKockica;
			points[1].Y = points[0].Y;
			points[1].X = widthKockica;
			points[2].X = points[1].X;
			points[2].Y = points[1].Y - heightKockica;
			points[3].X = points[2].X + heightKockica;
			points[3].Y = height / 2F;
			points[4].X = points[2].X;
			points[4].Y = points[3].Y + (points[3].Y - points[2].Y);
			points[5].X = points[4].X;
			points[5].Y = height / 2 + heightKockica;
			points[6].X = 0;
			points[6].Y = points[5].Y;

			RectangleF textArea = new RectangleF(points[0].X, points[0].Y, widthKockica + heightKockica, heightKockica * 2);

			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			Font font = new Font("Arial", 9);

			g.DrawLines(pen, points);

			g.DrawString("E", font, new SolidBrush(Color.Red),
				textArea);

			float xPom = width - points[3].X;
			for (int i = 0; i < 7; i++)
			{
				points[i].X += xPom;
			}

			textArea = new RectangleF(points[0].X + 2, points[0].Y, widthKockica + heightKockica, heightKockica * 2);

			g.DrawLines(pen, points);

			g.DrawString("I", font, new SolidBrush(Color.Blue),
				textArea);

			return bmp;
		}

		private Bitmap Drawing_PozadinaGrafTlak(int width, int height)
		{
			// Stvaranje bitmape
			Bitmap bmp = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bmp);
			Pen pen = new Pen(Color.Black, 1);

			// Axis frame, grid and arrows are all placed relative to this 8-pixel margin.
			int marginaRamaNaPrvuKoordinatu = 8;

			//glavni  x i y okviri
			g.DrawLine(pen, marginaRamaNaPrvuKoordinatu, height - marginaRamaNaPrvuKoordinatu, width - marginaRamaNaPrvuKoordinatu - (marginaRamaNaPrvuKoordinatu), height - marginaRamaNaPrvuKoordinatu); // x
			g.DrawLine(pen, marginaRamaNaPrvuKoordinatu, height - marginaRamaNaPrvuKoordinatu, marginaRamaNaPrvuKoordinatu, marginaRamaNaPrvuKoordinatu + marginaRamaNaPrvuKoordinatu); // y

			//Crtanje pomoćnih linija mreže
			int min = marginaRamaNaPrvuKoordinatu + 2;
			int max = width - marginaRamaNaPrvuKoordinatu - (2);
			// Five light grid lines spaced (height-16)/5 apart, starting 18 px from the top.
			float sizeKvadratica = (height - (marginaRamaNaPrvuKoordinatu * 2)) / 5F;
			float tocka = marginaRamaNaPrvuKoordinatu + 10;
			pen.Color = Color.LightGray;
			for (int i = 0; i < 5; i++)
			{
				g.DrawLine(pen, min, tocka, max, tocka); // x
				tocka = tocka + sizeKvadratica;
			}

			//Strelica na vrhu y osi
			PointF[] points = new PointF[4];
			points[0].X = marginaRamaNaPrvuKoordinatu;
			points[0].Y = marginaRamaNaPrvuKoordinatu + (marginaRamaNaPrvuKoordinatu);
			points[1].X = marginaRamaNaPrvuKoordinatu - (marginaRamaNaPrvuKoordinatu - 2);
			points[1].Y = marginaRamaNaPrvuKoordinatu + (6 + marginaRamaNaPrvuKoordinatu);
			points[2].X = marginaRamaNaPrvuKoordinatu;
			points[2].Y = marginaRamaNaPrvuKoordinatu;
			points[3].X = marginaRamaNaPrvuKoordinatu;
			points[3].Y = marginaRamaNaPrvuKoordinatu + (marginaRamaNaPrvuKoordinatu);

			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			// Each arrowhead is two filled triangles that share the tip and the axis point, one
			// per side of the axis.
			g.FillPolygon(
				new SolidBrush(Color.Black),
				points, System.Drawing.Drawing2D.FillMode.Winding);
			points[1].X = marginaRamaNaPrvuKoordinatu + 6;
			points[1].Y = marginaRamaNaPrvuKoordinatu + 6 + (marginaRamaNaPrvuKoordinatu);
			g.FillPolygon(
				new SolidBrush(Color.Black),
				points, System.Drawing.Drawing2D.FillMode.Winding);

			//Strelica na kraju x osi
			PointF[] points2 = new PointF[4];
			points2[0].X = width - marginaRamaNaPrvuKoordinatu - 8;
			points2[0].Y = (height - marginaRamaNaPrvuKoordinatu);
			points2[1].X = width - marginaRamaNaPrvuKoordinatu - 14;
			points2[1].Y = (height - marginaRamaNaPrvuKoordinatu - 6);
			points2[2].X = width - marginaRamaNaPrvuKoordinatu;
			points2[2].Y = (height - marginaRamaNaPrvuKoordinatu);
			points2[3].X = width - marginaRamaNaPrvuKoordinatu - 8;
			points2[3].Y = (height - marginaRamaNaPrvuKoordinatu);

			g.FillPolygon(
				new SolidBrush(Color.Black),
				points2, System.Drawing.Drawing2D.FillMode.Winding);

			points2[1].X = width - marginaRamaNaPrvuKoordinatu - 14;
			points2[1].Y = (height - marginaRamaNaPrvuKoordinatu + 6);

			g.FillPolygon(
				new SolidBrush(Color.Black),
				points2, System.Drawing.Drawing2D.FillMode.Winding);

			// Oznake osi p i sd
			Rectangle drawRect = new Rectangle(marginaRamaNaPrvuKoordinatu + 3, 2, 40, 15);
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			Font font = new Font("Arial", 9);
			g.DrawString("p[kPa]", font, new SolidBrush(Color.Black),
				drawRect);

			//drugi okvir
			drawRect = new Rectangle(width - marginaRamaNaPrvuKoordinatu - 50, height - marginaRamaNaPrvuKoordinatu - 15, 40, 15);
			g.DrawString("sd'[m]", font, new SolidBrush(Color.Black),
				drawRect);

			return bmp;
		}
		/// <summary>
		/// Fills one coloured band per layer, each width proportional to its thickness, between
		/// margins of 9.22% of the width on both sides. Example: width 500 gives a left margin of
		/// 46.1 and 408 px for layers. The boundary x list then drives the temperature line.
		/// </summary>
		public Image Drawing_Slojevi2D(int width, int height, int mjesec)
		{
			Image bmp = Drawing_PozadinaGrafTemperature(width, height);

			List<Sloj> slojevi = this.GradjevniDio.LogProracunU.DohvatiSlojeveZaIzracun();
			List<SlojDifuzija> listaSlojevaDifuzije = this.GradjevniDio.Slojevi.GetListSlojDifuzija(slojevi);

			Brush noviKistZaBojanje = null;
			Graphics graphics = Graphics.FromImage(bmp);

			List<float> xsKoordinate = new List<float>();

			float xKoordinata = 0.0922F;
			float xSloja = xKoordinata * width;

			width = bmp.Width;
			height = bmp.Height;

			width = width - int.Parse(Math.Round(xKoordinata * 2 * width, 0).ToString());

			xsKoordinate.Add(xSloja);

			float sirinaSlojeva = this.GetDebljinaSlojeva(listaSlojevaDifuzije);
			float sirinaSloja = 0F;
			SlojDifuzija slojDifuzije = null;
			// Layers are drawn in reverse list order, so boundary k lines up with ThetaN interface
			// k returned by ListaIpsilona.
			for (int j = listaSlojevaDifuzije.Count - 1; j >= 0; j--)
			{
				slojDifuzije = listaSlojevaDifuzije[j];
				noviKistZaBojanje = new SolidBrush(Color.FromName(slojDifuzije.Materijal.Boja));
				sirinaSloja = slojDifuzije.Debljina / sirinaSlojeva * width;
				graphics.FillRectangle(noviKistZaBojanje,
					xSloja, 0, sirinaSloja, height);
				xSloja += sirinaSloja;
				xsKoordinate.Add(xSloja);
			}

			bmp = Drawing_GrafTemerature(bmp, mjesec, xsKoordinate);

			return bmp;
		}

		#region Crtanje dvaju koordinata pomoću kojih se nalazi kondenzacija

		/// <summary>
		/// Joins consecutive interface points; xs must hold at least as many entries as there are
		/// temperatures for the month.
		/// </summary>
		public Image Drawing_GrafTemerature(Image bmp, int mjesec, List<float> xs)
		{
			Graphics graphics = Graphics.FromImage(bmp);
			List<float> ysKoordinate = this.ListaIpsilona(mjesec, bmp.Height);

			Pen linijaTemperature = new Pen(Color.Olive, 2);

			for (int j = 0; j < ysKoordinate.Count - 1; j++)
			{
				graphics.DrawLine(linijaTemperature, xs[j], ysKoordinate[j],
				xs[j + 1], ysKoordinate[j + 1]);
			}

			return bmp;
		}

		/// <summary>
		/// Works in units of 15 per pixel. Layer boundaries sit at 250 plus the cumulative Sd times
		/// (width - 500) / total Sd. Example: a 400 px box and total Sd 2.75 give 2000 units per
		/// metre, so Sd 0.5 spans 1000 units, about 67 px. The saturation curve and pressure line
		/// are then drawn over these boundaries.
		/// </summary>
		public Image Drawing_OkomCrteEI(System.Windows.Forms.PictureBox pictureBox, int mjesec)
		{
			DataTable tableKarakteristikeMaterijala = this.KarakteristikeMaterijala;
			int length = tableKarakteristikeMaterijala.Rows.Count;

			int width = pictureBox.Width * 15;
			int height = pictureBox.Height * 15;

			float ukupniSd = 0F;
			float ukupniOgraniceniSd = 0F;
			float xstaFull = 0F;
			float xTrazeni1 = 0F;
			float xDebljine = 0F;

			Bitmap bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
			Image img = this.Drawing_PozadinaGrafTlak(pictureBox.Width, pictureBox.Height);
			Graphics graphics = Graphics.FromImage(img);
			Pen pen = new Pen(Color.RosyBrown, 1);

			// Each Sd is also summed clamped to 0.1..5: Sd 0.02 adds 0.1 and Sd 12 adds 5.
			foreach (DataRow row in tableKarakteristikeMaterijala.Rows)
			{
				xDebljine = float.Parse(row["Sd"].ToString());
				ukupniSd += xDebljine;
				if (xDebljine >= 0.1F && xDebljine <= 5F)
				{
					ukupniOgraniceniSd += xDebljine;
				}
				else
				{
					if (xDebljine < 0.1F)
					{
						ukupniOgraniceniSd += 0.1F;
					}

					if (xDebljine > 5F)
					{
						ukupniOgraniceniSd += 5F;
					}
				}
			}
			// A zero total Sd uses the full drawing span as the scale, avoiding a division by
			// zero.
			if (ukupniSd != 0)
			{
				xTrazeni1 = (width - 500) / ukupniSd;
				xstaFull = (width - 500) / ukupniOgraniceniSd;
			}
			else
			{
				xTrazeni1 = (width - 500);
				xstaFull = (width - 500);
			}

			float xTrazeni2 = 250F;
			float yTrazeni2 = 250F;
			//odmak od ploce sa dna
			int maxy = height - 300;

			float xstaTrenutni = xTrazeni2;
			float ysaTrenutni = yTrazeni2;

			//xk je lista x koordinata okomitih linija slojeva pomoću kojih se crta kondenzacija
			List<float> xk = new List<float>();
			graphics.DrawLine(pen, xTrazeni2 / 15, 20,
			  xTrazeni2 / 15, maxy / 15);
			xk.Add(xTrazeni2);
			foreach (DataRow row in tableKarakteristikeMaterijala.Rows)
			{

				xDebljine = float.Parse(row["Sd"].ToString());
				xTrazeni2 = xDebljine * xTrazeni1 + xstaTrenutni;
				if (xDebljine >= 0.1F && xDebljine <= 5F)
				{
					yTrazeni2 = xDebljine * xstaFull + ysaTrenutni;
				}
				else
				{
					if (xDebljine < 0.1F)
					{
						yTrazeni2 = 0.1F * xstaFull + ysaTrenutni;
					}
					if (xDebljine > 5F)
					{
						yTrazeni2 = 5F * xstaFull + ysaTrenutni;
					}
				}

				graphics.DrawLine(pen, xTrazeni2 / 15, 20,
						xTrazeni2 / 15, maxy / 15);
				xstaTrenutni = xTrazeni2;
				ysaTrenutni = yTrazeni2;
				xk.Add(xstaTrenutni);
			}

			img = Drawing_OkomPsEI(img, mjesec, xk);
			img = Drawing_IsrtajTlakEi(img, mjesec, xk);
			// Kept so callers can reuse the same boundary positions after drawing.
			GlobalXs = xk;
			return img;
		}

		public void OkomCrteEI(Mjesec mjesec)
		{
			DataTable dt1 = this.KarakteristikeMaterijala;
		}

		/// <summary>
		/// Draws the month's saturation pressures at the layer boundaries. The Ps midpoint is
		/// shifted to half of width*15-1000, and that shift is stored in GlobalOffset for the
		/// pressure line. Dimensions and xs must each have one more entry than there are material
		/// rows.
		/// </summary>
		public Image Drawing_OkomPsEI(Image bmp, int mjesec, List<float> xs)
		{
			Graphics graphics = Graphics.FromImage(bmp);
			Pen linijaUgiba = new Pen(Color.Tomato, 2);

			DataTable dtThetaNs = this.ThetaNTable;


			int height = bmp.Height * 15;

			int bmpMargin = (bmp.Width * 15) - 1000;
 
			float ps = 0F;
			//Inicijalizacija minimuma i maksimuma
			float maxPs = -1F;
			float minPs = 100000F;

			// Lista svih koordinata za y os za specifičan mjesec
			List<float> dimenzije = new List<float>();
			//dohvaćanje minimuma i maksimuma za određeni mjesec
			foreach (DataRow row in dtThetaNs.Rows)
			{
				if (int.Parse(row["Mjesec"].ToString()) == mjesec)
				{
					ps = float.Parse(row["Ps"].ToString());
					dimenzije.Add(ps);
					if (minPs > ps)
					{
						minPs = ps;
					}
					if (maxPs < ps)
					{
						maxPs = ps;
					}
				}
			}
			float utvrdjeniPomak = bmpMargin/2 - ( minPs + maxPs) / 2F;
			GlobalOffset = utvrdjeniPomak;
			float pomak = OdrediPomak(mjesec, bmp.Height, bmp.Width);
			float stariKi = xs[0];
			float stariDim = dimenzije[0];

			stariDim = stariDim + utvrdjeniPomak;

			DataTable tableKarakteristikeMaterijala = this.KarakteristikeMaterijala;
			int brojRedaka = tableKarakteristikeMaterijala.Rows.Count;

			float sljedeciKi = 0F;
			float sljedeciDim = 0F;

			float dimPom1 = 0F;
			float dimPom2 = 0F;

			// rangeConverter compares the Ps span with height - 500. A span of 3000 over 4000
			// gives 0.75, which is raised to 1 (no scaling); a span of 5000 gives 1.25, which
			// becomes 0.75.
			float rangeConverter = (maxPs - minPs) / (height - 500);
			if (rangeConverter < 1)
				rangeConverter = 1;
			if (rangeConverter > 1)
				rangeConverter = 1 - (rangeConverter - 1);

			for (int i = 0; i < brojRedaka; i++)
			{
				sljedeciKi = xs[i + 1];
				sljedeciDim = dimenzije[i + 1];
				sljedeciDim = sljedeciDim + utvrdjeniPomak;

				// Points in the upper half are stretched by 2 - rangeConverter and those in the
				// lower half scaled by rangeConverter, then corrected by OdrediPomak.
				if (height - stariDim < height / 2)
					dimPom1 = (height - stariDim) * (1F + (1F - rangeConverter)) - pomak;
				else
					dimPom1 = (height - stariDim) * (rangeConverter) - pomak;

				if (height - sljedeciDim < height / 2)
					dimPom2 = (height - sljedeciDim) * (1F + (1F - rangeConverter)) - pomak;
				else
					dimPom2 = (height - sljedeciDim) * (rangeConverter) - pomak;

				graphics.DrawLine(linijaUgiba, stariKi / 15, dimPom1 / 15,
					sljedeciKi / 15, dimPom2 / 15);
				stariKi = sljedeciKi;
				stariDim = sljedeciDim;
			}

			return bmp;
		}

		/// <summary>
		/// Draws the partial-pressure line from coordinates rebuilt at pixel x positions.
		/// rangeConverter stays 1, so only GlobalOffset and OdrediPomak shift the points. Segments
		/// connect only flagged rows and the final row, so unflagged interfaces lie on straight
		/// runs.
		/// </summary>
		public Image Drawing_IsrtajTlakEi(Image bmp, int mjesec, List<float> xs)
		{
			//koordinate linije tlaka
			float xsta = 0F;
			float ysta = 0F;
			float xsa = 0F;
			float ysa = 0F;

			float dimPom1 = 0F;
			float dimPom2 = 0F;

			Graphics graphics = Graphics.FromImage(bmp);
			DataTable koordinateMjesec = this.GetKoordinateByMonth(xs, mjesec);
			List<Sloj> slojevi = this.GradjevniDio.LogProracunU.DohvatiSlojeveZaIzracun();
			int brojSlojeva = this.GradjevniDio.Slojevi.GetListSlojDifuzija(slojevi).Count;

			float height = bmp.Height * 15;
			float utvrdjeniPomak = GlobalOffset;
			float rangeConverter = 1F;
			float pomak = OdrediPomak(mjesec, bmp.Height, bmp.Width);

			xsta = float.Parse(koordinateMjesec.Rows[0]["xPePi"].ToString());
			ysta = float.Parse(koordinateMjesec.Rows[0]["yPePi"].ToString()) + utvrdjeniPomak;
			Pen pen = new Pen(Color.SaddleBrown, 2);
			for (int i = 0; i <= brojSlojeva; i++)
			{
				//linija se crta samo do točaka kondenzacije i do zadnje točke
				if (i == brojSlojeva || Boolean.Parse(koordinateMjesec.Rows[i]["kondenzacija"].ToString()))
				{
					xsa = float.Parse(koordinateMjesec.Rows[i]["xPePi"].ToString());
					ysa = float.Parse(koordinateMjesec.Rows[i]["yPePi"].ToString()) + utvrdjeniPomak;

					if (height - ysta < height / 2F)
						dimPom1 = (height - ysta) * (1F + (1F - rangeConverter)) - pomak;
					else
						dimPom1 = (height - ysta) * rangeConverter - pomak;

					if (height - ysa < height / 2F)
						dimPom2 = (height - ysa) * (1F + (1F - rangeConverter)) - pomak;
					else
						dimPom2 = (height - ysa) * rangeConverter - pomak;

					graphics.DrawLine(pen, xsta / 15, dimPom1 / 15,
						xsa / 15, dimPom2 / 15);
					xsta = xsa;
					ysta = ysa;
				}
			}

			return bmp;
		}

		#endregion

		/// <summary>
		/// Searches eleven months starting at mjesec, wrapping past 12. From 8 it checks August to
		/// December, then January to June. It returns the first month with a flagged interior row,
		/// skipping the first and last rows, or -1 when none is found.
		/// </summary>
		private int PronadjiPocetniMjesec(int mjesec)
		{
			int pocetniMjesec = 0;
			//Prvi mjesec počevši od zadanog u kojem se nalazi kondenzacija
			for (int i = mjesec; i < mjesec + 11; i++)
			{
				pocetniMjesec = i;
				if (pocetniMjesec > 12)
					pocetniMjesec = pocetniMjesec - 12;
				DataTable dt = this.GetKoordinateByMonth(pocetniMjesec);
				int brojTockaPoMjesecu = this.KoordinateTable.Rows.Count / 12;
				for (int j = 1; j <= brojTockaPoMjesecu - 2; j++)
				{
					if (Boolean.Parse(dt.Rows[j]["kondenzacija"].ToString()))
					{
						return pocetniMjesec;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Columns are Mjesec followed by gc/Ma pairs, at least one pair. Example: 2 gives Mjesec,
		/// gc1, Ma1, gc2, Ma2.
		/// </summary>
		private DataColumn[] GetIsparavanjeColumns(int brojSjecista)
		{
			int brojParova = 1;
			if (brojSjecista > brojParova)
				brojParova = brojSjecista;
			int brojKolona = 1 + (2 * brojParova);
			string kod = "";
			int pom = 1;
			DataColumn[] columns = new DataColumn[brojKolona];
			for (int i = 0; i < brojKolona; i++)
			{
				if (i == 0)
				{
					columns[i] = new DataColumn("Mjesec");
				}
				else
				{
					if (i % 2 != 0)
					{
						kod = "gc" + pom;
					}
					else
					{
						kod = "Ma" + pom;
						pom++;
					}
					columns[i] = new DataColumn(kod);
				}
			}
			return columns;
		}

		//označavanje prve i zadnje točke kondenzacije
		private void OdrediTockeSjecista(int mjesec, out int tocka1, out int tocka2)
		{
			bool firstCheck = false;
			int brojTocakaKondenzacije = 0;
			tocka1 = -1;
			tocka2 = -1;
			DataTable dt = this.GetKoordinateByMonth(mjesec);
			int br = this.KoordinateTable.Rows.Count / 12;
			for (int i = 1; i <= br - 2; i++)
			{
				if (Boolean.Parse(dt.Rows[br - i - 1]["kondenzacija"].ToString()))
				{
					brojTocakaKondenzacije++;
					if (!firstCheck)
					{
						firstCheck = true;
						tocka1 = i;
					}
					else
					{
						tocka2 = i;
					}
				}
			}
		}

		/// <summary>
		/// Interior rows only; the outer and inner ends are never returned.
		/// </summary>
		private List<int> OdrediTockeSjecista(int mjesec)
		{
			List<int> rez = new List<int>();
			DataTable dt = this.GetKoordinateByMonth(mjesec);
			int max = dt.Rows.Count;
			for (int i = 1; i <= max - 2; i++)
			{
				if (Boolean.Parse(dt.Rows[max - i - 1]["kondenzacija"].ToString()))
				{
					rez.Add(i);
				}
			}
			return rez;
		}

		private List<int> OdrediSjecista(List<int> tockeSjecista)
		{
			List<int> rez = new List<int>();
			for (int i = 0; i < tockeSjecista.Count; i++)
			{
				rez.Add(tockeSjecista[i]);
			}
			return rez;
		}

		/// <summary>
		/// Runs the monthly condensation balance. For each month and interface the matrix holds Sdc
		/// (slot 0), Ps (1), line pressure (2), the condensation flag (3), the month's gc (4), the
		/// accumulated Ma (5) and the layer Mi (6). Months are then processed from the first
		/// condensing month onward, and the result is a table of gc/Ma pairs per condensing
		/// interface.
		/// </summary>
		public DataTable IzracunajIsparavanje()
		{
			DataTable rez = new DataTable();
			if (this.DifuzijaMoguca && !this.GradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
			{
				int brojMjeseci = 12;
				int brojRedakaPoMjesecu = this.KoordinateTable.Rows.Count / 12;
				int brojVrijednostiPoRetku = 7;

				float[, ,] vrijednostiMatrice = new float[brojMjeseci, brojRedakaPoMjesecu, brojVrijednostiPoRetku];
				DataTable dtThetaN = this.ThetaNTable;
				List<SlojDifuzija> slojeviDifuzije = this.GradjevniDio.Slojevi.GetListSlojDifuzija();
				DataTable dtKoordinateByMonth;
				DataRow thetaNRow;
				bool postojiKondenzacija;
				for (int i = 0; i < brojMjeseci; i++)
				{
					dtKoordinateByMonth = this.GetKoordinateByMonth(i + 1);
					for (int j = 0; j < brojRedakaPoMjesecu; j++)
					{
						thetaNRow = this.GetDataRowFromThetaN(dtThetaN, j, MjesecCollection.Instance[i]);

						vrijednostiMatrice[i, j, 0] = float.Parse(thetaNRow["Sdc"].ToString());
						vrijednostiMatrice[i, j, 1] = float.Parse(thetaNRow["Ps"].ToString());
						// Coordinate rows are read from the block's end, so index j matches ThetaN
						// interface j, with 0 on the outer side.
						vrijednostiMatrice[i, j, 2] = float.Parse(dtKoordinateByMonth.Rows[brojRedakaPoMjesecu - j - 1]["yPePi"].ToString());
						postojiKondenzacija = Boolean.Parse(dtKoordinateByMonth.Rows[brojRedakaPoMjesecu - j - 1]["kondenzacija"].ToString());
						vrijednostiMatrice[i, j, 3] = (postojiKondenzacija ? 1 : 0);
						vrijednostiMatrice[i, j, 6] = (j == 0 ? 0 : this.DohvatiMiSloja(j, slojeviDifuzije));
					}
				}

				// The cycle starts in the first month from August on that shows condensation, so
				// accumulation begins with an empty structure.
				int pocetniMjesec = this.PronadjiPocetniMjesec(8);
				//Primarna funkcionalnost proračuna
				if (pocetniMjesec != -1)
				{
					int mjesec;
					for (int i = pocetniMjesec; i <= pocetniMjesec + 11; i++)
					{
						if (i > 12)
						{
							mjesec = i - 12;
						}
						else
						{
							mjesec = i;
						}

						List<int> sjecista = new List<int>();

						for (int j = 0; j < brojRedakaPoMjesecu - 1; j++)
						{
							// An interface takes part when it is flagged this month or still holds
							// moisture from the previous month; January looks back to December.
							if (vrijednostiMatrice[mjesec - 1, j, 3] == 1
								|| (mjesec > 1 ? vrijednostiMatrice[mjesec - 2, j, 5] : vrijednostiMatrice[11, j, 5]) > 0)
							{
								sjecista.Add(j);
							}
						}

						this._sjecista = sjecista;
						List<float> listaGc = new List<float>();
						List<float> listaVp = new List<float>();

						// Pressure/sd nodes: the outer line pressure at sd 0, the saturation
						// pressure at each active interface, then P_i at the full Sdc of the last
						// interface.
						listaGc.Add(vrijednostiMatrice[mjesec - 1, 0, 2]);
						listaVp.Add(0);
						for (int j = 0; j < sjecista.Count; j++)
						{
							listaGc.Add(vrijednostiMatrice[mjesec - 1, sjecista[j], 1]);
							listaVp.Add(vrijednostiMatrice[mjesec - 1, sjecista[j], 0]);
						}
						listaGc.Add(float.Parse(this.FRsiTable.Rows[mjesec - 1]["P_i"].ToString()));
						listaVp.Add(vrijednostiMatrice[mjesec - 1, brojRedakaPoMjesecu - 1, 0]);

						for (int j = 0; j < sjecista.Count; j++)
						{
							float aGc = 0;
							float stvarnaKoncentracija = 0;
							// Dp turns a pressure gradient in Pa per metre of sd into a flux per
							// second, and BrojSekundi turns that into a monthly amount.
							float Dp = 0.0000000002F;
							float Gkplus1 = listaGc[j + 2];
							float Gk = listaGc[j + 1];
							float Gkminus1 = listaGc[j];
							float Dkplus1 = listaVp[j + 2];
							float Dk = listaVp[j + 1];
							float Dkminus1 = listaVp[j];
							// gc is Dp times (slope to the inner node minus slope from the outer
							// node) times the seconds. Example: nodes 400/0, 1000/1, 1400/3 give
							// slopes 600 and 200, so -400; with 2,592,000 s that is -0.207 kg/m².
							// A zero sd step counts that slope as 0.
							if (Dkplus1 - Dk != 0 && Dk - Dkminus1 != 0)
								aGc = Dp * ((Gkplus1 - Gk) / (Dkplus1 - Dk) - (Gk - Gkminus1) / (Dk - Dkminus1)) * MjesecCollection.Instance[mjesec - 1].BrojSekundi;
							else if (Dkplus1 - Dk == 0 && Dk - Dkminus1 != 0)
							{
								aGc = Dp * (0 - ((Gk - Gkminus1) / (Dk - Dkminus1))) * MjesecCollection.Instance[mjesec - 1].BrojSekundi;
							}
							else if (Dkplus1 - Dk != 0 && Dk - Dkminus1 == 0)
							{
								aGc = Dp * ((Gkplus1 - Gk) / (Dkplus1 - Dk) - 0) * MjesecCollection.Instance[mjesec - 1].BrojSekundi;
							}
							else
							{
								aGc = 0; 
							}

							vrijednostiMatrice[mjesec - 1, sjecista[j], 4] = (float)Math.Round((decimal)aGc, 5);
							// Ma is the previous month's amount plus this gc, floored at 0 and
							// rounded to 5 decimals; January again takes December's value.
							stvarnaKoncentracija = (mjesec > 1 ? vrijednostiMatrice[mjesec - 2, sjecista[j], 5] : vrijednostiMatrice[11, sjecista[j], 5]) + aGc;
							if (stvarnaKoncentracija < 0)
							{
								stvarnaKoncentracija = 0;
							}
							vrijednostiMatrice[mjesec - 1, sjecista[j], 5] = (float)Math.Round((decimal)stvarnaKoncentracija, 5);
							if (stvarnaKoncentracija > 1)
							{
								ViseOdKilogramaKondenzacije = true;
							}
							// The half-kilogram limit applies only at interfaces whose layer Mi
							// exceeds 50000.
							if (stvarnaKoncentracija > 0.5 && float.Parse(vrijednostiMatrice[mjesec - 1, sjecista[j], 6].ToString()) > 50000F)
							{
								ViseOdPolaKilogramaKondenzacije = true;
							}
						}

					}

					//Crtanje tablice
					int brojKondenzacijskihTocaka = 0;
					// Collects each interface flagged in any month, sorted, so every interface
					// keeps one fixed column pair across all rows.
					List<int> tockeSjecista = new List<int>();
					int m;
					for (m = 0; m < brojRedakaPoMjesecu; m++)
					{
						for (int x = 0; x < brojMjeseci; x++)
						{
							if (vrijednostiMatrice[x, m, 3] == 1 && !tockeSjecista.Contains(m))
							{
								tockeSjecista.Add(m);
							}
						}
					}

					tockeSjecista.Sort();

					brojKondenzacijskihTocaka = tockeSjecista.Count;
					this.BrojKondenzacijskihTocaka = brojKondenzacijskihTocaka;

					DataColumn[] columns = this.GetIsparavanjeColumns(brojKondenzacijskihTocaka);
					rez.Columns.AddRange(columns);

					// Rows follow the cycle, so the last row is the month before pocetniMjesec,
					// where any remaining Ma is read.
					for (int i = pocetniMjesec; i <= pocetniMjesec + 11; i++)
					{
						if (i > 12)
						{
							mjesec = i - 12;
						}
						else
						{
							mjesec = i;
						}
						DataRow row = rez.NewRow();

						row["Mjesec"] = MjesecCollection.Instance[mjesec - 1].Naziv;

						for (int m1 = 0; m1 < brojRedakaPoMjesecu; m1++)
						{
							// Only months with a non-zero gc at an interface write that
							// interface's pair; other cells stay empty.
							if (float.Parse(vrijednostiMatrice[mjesec - 1, m1, 4].ToString()) != 0)
							{
								int k = tockeSjecista.IndexOf(m1);
								row[k * 2 + 1] = vrijednostiMatrice[mjesec - 1, m1, 4];
								row[k * 2 + 2] = vrijednostiMatrice[mjesec - 1, m1, 5];
							}
						}

						rez.Rows.Add(row);
					}
				}
				else
				{
					// With no condensation there is one empty pair and twelve rows from January.
					// Slot 4 is still zero everywhere, so the rows carry only month names.
					this.BrojKondenzacijskihTocaka = 1;
					DataColumn[] columns = this.GetIsparavanjeColumns(this.BrojKondenzacijskihTocaka);
					rez.Columns.AddRange(columns);
					for (int i = 1; i <= 12; i++)
					{
						int mjesec = 0;
						if (i > 12)
						{
							mjesec = i - 12;
						}
						else
						{
							mjesec = i;
						}
						DataRow row = rez.NewRow();
						row["Mjesec"] = MjesecCollection.Instance[mjesec - 1].Naziv;
						for (int j = 0; j < brojRedakaPoMjesecu; j++)
						{
							if (float.Parse(vrijednostiMatrice[mjesec - 1, j, 4].ToString()) != 0)
							{
								row[j * 2 + 1] = 0;
								row[j * 2 + 2] = 0;
							}
						}
						rez.Rows.Add(row);
					}
				}
			}

			return rez;
		}
		/// <summary>
		/// Adds up every cell of the last row except the month name, gc and Ma alike. Empty cells
		/// fail TryParse and count as 0.
		/// </summary>
		public float GetMaTotal()
		{
			float rez = 0F;
			float pomf;
			DataTable dt = this.TablicaIsparavanja;
			if (dt != null)
			{
				if (dt.Columns.Count > 0)
				{
					for (int i = 0; i < dt.Columns.Count; i++)
					{
						if (i != 0)
						{
							pomf = 0F;
							float.TryParse(dt.Rows[dt.Rows.Count - 1][i].ToString(), out pomf);
							rez += pomf;
						}
					}
				}
			}

			return rez;
		}

		/// <summary>
		/// Refreshes the two limit flags from the finished table, then treats any positive value in
		/// the last row as residual condensate. The check passes only when there is no residue and
		/// neither flag is set, and the reason text is rebuilt either way.
		/// </summary>
		private bool GetIsparavanjeZadovoljava()
		{
			bool vlagaZadovoljava = true;

			bool nakupljanjeVlage = false;

			DataTable dt = this.TablicaIsparavanja;
			
			this.AzurirajKolicinuKondenzacije();

			if (dt.Columns.Count > 0)
			{
				for (int i = 0; i < dt.Columns.Count; i++)
				{
					if (i != 0)
					{
						float pom = 0F;
						float.TryParse(dt.Rows[dt.Rows.Count - 1][i].ToString(), out pom);

						if (pom > 0)
						{
							nakupljanjeVlage = true;
							break;
						}
					}
				}
			}

			if (!nakupljanjeVlage && !ViseOdKilogramaKondenzacije && !ViseOdPolaKilogramaKondenzacije)
			{
				vlagaZadovoljava = true;
			}
			else
			{
				vlagaZadovoljava = false;
			}

			AzurirajPopisRazloga(nakupljanjeVlage, ViseOdKilogramaKondenzacije, ViseOdPolaKilogramaKondenzacije);

			return vlagaZadovoljava;
		}

		/// <summary>
		/// Interface k, counted from the outer side, maps to list index Count-k. Example: with
		/// three layers, k 1 gives index 2 and k 3 gives index 0. Interface 0 has no layer and
		/// returns 0.
		/// </summary>
		private float DohvatiMiSloja(int koordinata, List<SlojDifuzija> listaSlojeva)
		{
			//slojevi su posloženi od zadnjeg sloja prema prvom (od vanjskog prema unutarnjem), a koordinate od prvog prema zadnjem
			float Mi = 0;
			if(koordinata != 0)
				Mi = listaSlojeva[listaSlojeva.Count - koordinata].SlojReference.Mi;
			return Mi;
		}

		/// <summary>
		/// Scans every gc and Ma cell: above 1 sets both flags, above 0.5 up to 1 sets only the
		/// half flag. This replaces the flags from IzracunajIsparavanje with values that depend on
		/// the cell values alone, without the Mi condition.
		/// </summary>
		private void AzurirajKolicinuKondenzacije()
		{
			bool vise1 = false;
			bool vise05 = false;
			DataTable dt = this.TablicaIsparavanja;
			if (dt.Columns.Count > 0)
			{
				for (int i = 0; i < dt.Columns.Count; i++)
				{
					if (i != 0)
					{
						for (int j = 0; j < dt.Rows.Count; j++)
						{
							float pom = 0F;
							float.TryParse(dt.Rows[j][i].ToString(), out pom);

							if (pom > 1)
							{
								vise1 = true;
								vise05 = true;
							}
							else if (pom > 0.5 && pom <= 1)
							{
								vise1 = vise1;
								vise05 = true;
							}
							else
							{
								vise1 = vise1;
								vise05 = vise05;
							}
						}
					}
				}
			}
			ViseOdKilogramaKondenzacije = vise1;
			ViseOdPolaKilogramaKondenzacije = vise05;
		}

		private void AzurirajPopisRazloga(bool nakupljanjeVlage, bool viseOdKilogramaKondenzacije, bool viseOdPolaKilogramaKondenzacije)
		{
			// Each reason is appended after a line break, so the text starts with a line break
			// when there is no residue but a limit is exceeded.
			string razlozi = "";
			if(nakupljanjeVlage)
            {
				razlozi = "Unutar građevnog dijela ima zaostale količine kondenzata.";
			}
			if (viseOdKilogramaKondenzacije)
			{
				razlozi += Environment.NewLine + "Prekoračena je vrijednost od 1.0 kg/m2 ukupne količine kondenzata unutar građevnog dijela.";
			}
			if (viseOdPolaKilogramaKondenzacije)
			{
				razlozi += Environment.NewLine + "Prekoračena je vrijednost od 0.5 kg/m2 ukupne količine kondenzata uz sloj koji kapilarno ne upija vodu.";
			}
			this.PopisRazloga = razlozi;
		}

		#endregion Usmeni proračun crateža

		#region Inicijalizacija i validacija protoka u nekim situacijama

		/// <summary>
		/// Sets the editability of G, N and the type by mode. The value passed as "isReadOnly" is
		/// the negation of the local flag, so mode 3 (both flags true) passes false for StrG and
		/// StrN.
		/// </summary>
		public void NacinPovrsinskeVlaznostiReadOnlyAttributeChanges()
		{
			bool isReadOnlyN, isReadOnlyG, isReadOnlyTipVlaga;
			switch (this._nacinPovrsinskeVlaznosti.Id)
			{
				case 1:
					isReadOnlyN = false;
					isReadOnlyG = false;
					isReadOnlyTipVlaga = true;
					break;
				case 2:
					isReadOnlyN = false;
					isReadOnlyG = false;
					isReadOnlyTipVlaga = false;
					break;
				case 3:
					isReadOnlyN = true;
					isReadOnlyG = true;
					isReadOnlyTipVlaga = false;
					break;
				case 4:
					isReadOnlyN = false;
					isReadOnlyG = true;
					isReadOnlyTipVlaga = false;
					break;
				default:
					isReadOnlyN = false;
					isReadOnlyG = false;
					isReadOnlyTipVlaga = false;
					break;
			}
			SharedGlobals.Instance.EditAttribute<bool>("StrG", "isReadOnly", !isReadOnlyG, this);
			SharedGlobals.Instance.EditAttribute<bool>("StrN", "isReadOnly", !isReadOnlyN, this);
			SharedGlobals.Instance.EditAttribute<bool>("strTipPovrsinskeVlaznosti", "isReadOnly", !isReadOnlyTipVlaga, this);
		}

		/// <summary>
		/// Here the computed flag is passed without negation, unlike in
		/// NacinPovrsinskeVlaznostiReadOnlyAttributeChanges.
		/// </summary>
		public void LightweightReadOnlyAttributeChanges()
		{
			bool isReadOnlyLightweight = !this.LightweightEnabled;
			SharedGlobals.Instance.EditAttribute<bool>("StrLightweight", "isReadOnly", isReadOnlyLightweight, this);
		}

		#endregion InicijalizacijaIValidacija

		/// <summary>
		/// Linear search for the first row matching both the interface number and the month Id;
		/// returns null when none matches.
		/// </summary>
		private DataRow GetDataRowFromThetaN(DataTable dataTable, int brojSloja, Mjesec mjesec)
		{
			DataRow odgovor = null;
			foreach (DataRow row in dataTable.Rows)
			{
				if (int.Parse(row["BrojSloja"].ToString()) == brojSloja && int.Parse(row["Mjesec"].ToString()) == mjesec.Id)
				{
					odgovor = row;
					break;
				}
			}
			return odgovor;
		}

		/// <summary>
		/// True as soon as a layer with positive thickness is found that is not at once an air
		/// layer with ZrakV 3 and hydro-flagged. An element with no layers returns false.
		/// </summary>
		private bool DifuzijuMoguceIzracunati()
		{
			bool odgovor = false;
			foreach (Sloj sloj in this.GradjevniDio.Slojevi)
			{
				if (!sloj.ChkZrakBool || sloj.ZrakV != 3 || !sloj.ChkHidroBool)
				{
					if (sloj.Debljina > 0F)
					{
						odgovor = true;
						break;
					}
				}
			}
			return odgovor;
		}

		#region Događaji

		private void LogProracunDifuzije_ProracunDifuzijeChange(object sender, EventArgs e)
		{
			// Tables are rebuilt before the verdicts because OdrediFRsiMax and the evaporation
			// check read them; the element is notified last.
			if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun && PotrebnoRacunati && DifuzijaMoguca)
			{
				this.AzurirajInterneTablice();
				this.AzurirajProracunDifuzije();
				this.GradjevniDio.OnProracunDifuzijeChanged();
				return;
			}
			// When the check is not needed or not possible, the stored results reset to zero
			// values and passing verdicts.
			this.InicijalizirajOnemoguceniProracun();
		}

		private void Property_ProracunDifuzijeChange(object sender, EventArgs e)
		{
			this.OnProracunDifuzijeChange();
		}

		private void GradjevniDio_VrstaGradjevnogDijelaChanged(object sender, EventArgs e)
		{
			// The element type decides whether the framed-element option is editable, so that is
			// refreshed before recalculating.
			this.LightweightReadOnlyAttributeChanges();
			this.OnProracunDifuzijeChange();
		}

		/// <summary>
		/// Derives calculated and allowed fRsi, the surface verdict, and the moisture verdict with
		/// its reasons from the cached tables, then raises the shared opening-diffusion event for
		/// the element.
		/// </summary>
		public void AzurirajProracunDifuzije()
		{
			if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun && PotrebnoRacunati)
			{
				this.IzracunatiFRsi = this.OdrediFRsiMax();
				this.DozvoljeniFRsi = this.IzracunDozvoljeniFRsi();
				this.ChkZadovoljavaDifuzija = this.ZadovoljavaFRsi(this.DozvoljeniFRsi, this.IzracunatiFRsi);
				this.VlagaZadovoljava = this.GetIsparavanjeZadovoljava();
				SharedEvents.OnOtvorDifuzijaChange(this.GradjevniDio);
			}
		}

		public void InicijalizirajOnemoguceniProracun()
		{
			this.IzracunatiFRsi = 0F;
			this.DozvoljeniFRsi = 0F;
			this.ChkZadovoljavaDifuzija = true;
			this.VlagaZadovoljava = true;
		}

		public event EventHandler NacinPovrsinskeVlaznostiChanged;
		/// <summary>
		/// Raised only when global events are enabled and no scheme is loading, so bulk loads do
		/// not cascade into recalculations.
		/// </summary>
		private void OnNacinPovrsinskeVlaznostiChanged()
		{
			if (NacinPovrsinskeVlaznostiChanged != null &&
				SharedGlobals.Instance.GlobalEventsFlag &&
				SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SchemeLoad)
				NacinPovrsinskeVlaznostiChanged(this, null);
		}

		/// <summary>
		/// Private, so its only subscriber is the handler attached in SubscribeEvents.
		/// </summary>
		private event EventHandler ProracunDifuzijeChange;
		private void OnProracunDifuzijeChange()
		{
			if (ProracunDifuzijeChange != null &&
				SharedGlobals.Instance.GlobalEventsFlag &&
				SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SchemeLoad)
				ProracunDifuzijeChange(this, null);
		}

		public event EventHandler LightweightChanged;
		private void OnLightweightChanged()
		{
			if (LightweightChanged != null &&
				SharedGlobals.Instance.GlobalEventsFlag &&
				SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SchemeLoad)
				LightweightChanged(this, null);
		}

		#endregion Događaji

		#region Konverteri

		/// <summary>
		/// Offers all modes when the zone has a heated volume. Otherwise only those returned by
		/// GetNacinPovrsinskeVlaznostiByPoznat(false) are offered; modes 3 and 4 divide by that
		/// volume in IzracunDelta_v, which returns 0 when it is zero.
		/// </summary>
		internal class cmbNaciniPovrsinskeVlaznosti : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] nacini;
				if ((context.Instance as LogProracunDifuzije).GradjevniDio.Zona.ObujamGrijanogProstora != 0F)
				{
					nacini = NacinPovrsinskeVlaznostiCollection.Instance.GetIdentifiedColumn<NacinPovrsinskeVlaznosti>("Nacin", "Id");
				}
				else
				{
					List<NacinPovrsinskeVlaznosti> poznatiNacini = NacinPovrsinskeVlaznostiCollection.Instance.GetNacinPovrsinskeVlaznostiByPoznat(false);
					nacini = NacinPovrsinskeVlaznostiCollection.Instance.GetIdentifiedColumn<NacinPovrsinskeVlaznosti>("Nacin", poznatiNacini, "Id");
				}
				return new StandardValuesCollection(nacini);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Restricts the grid editor to exactly "Da" or "Ne", the only values the bool-backed
		/// string properties test for.
		/// </summary>
		internal class cmbBool : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] vrijednosti = new string[] { "Da", "Ne" };
				return new StandardValuesCollection(vrijednosti);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Values come from the catalog's indexed "Tip" column; strTipPovrsinskeVlaznosti reads the
		/// number before ':' as a 1-based catalog position.
		/// </summary>
		internal class cmbTipoviPovrsinskeVlaznosti : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] tipovi = DataBase.Catalogs.TipoviPovrsinskeVlaznosti.Instance.GetIndexedColumn("Tip");
				return new StandardValuesCollection(tipovi);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		#endregion Konverteri
	}
}
