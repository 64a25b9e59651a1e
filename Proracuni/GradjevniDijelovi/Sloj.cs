/*
 * Models one layer of a building element. It holds the layer's material, thickness, position in
 * the element and its correction flags, and it computes the layer's thermal resistance,
 * vapour-diffusion thickness and mass per area. Most setters follow one pattern: store the value,
 * refresh property-grid metadata, raise change events, then write that single column back to the
 * Slojevi table. The layer subscribes to its own events, so a thickness or material change
 * recomputes mass per area and a resistance change recomputes R. Sloped-insulation and
 * heterogeneous sublayer collections are created on first access and forward their events back
 * into the layer. The nested editor and converter classes drive how the property grid edits the
 * string-valued properties.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data.Common;

using Basics;
using DataBase;

using Proracuni.Materijali;
using System.Collections.Generic;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Svaki građevni dio (npr. vanjski zid A) se sastoji od slojeva
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Sloj : Logika, IDatabaseObject, IUnsubscribe
	{
		#region "All Constants"

		/// <summary>
		/// These strings are the Category values of the string-valued display properties below, so
		/// each property grid group is keyed by one of them.
		/// </summary>
		public const string catOsnovniPodaci = "1. Osnovni podaci";
		public const string catKorekcije = "2. Korekcije sloja";
		public const string catHeteroKosi = "3. Heterogeni slojevi, izolacije u nagibu";
		#endregion

		#region "All Fields"
		private int _id;
		private GradjevniDio _gradjevniDio;
		private Materijal _materijal;
		private float _debljina;
		private int _redniBroj;
		/// <summary>
		/// The check fields are ints rather than bools: only the value 1 means yes, any other value
		/// means no. Each has an int property for storage, a Bool wrapper and a "Da"/"Ne" string
		/// wrapper for the grid.
		/// </summary>
		private int _chkGrijanje;
		private int _chkHidro;
		private int _chkZrak;
		/// <summary>
		/// _zrakV holds the opening class code 1, 2 or 3. _zrakAv holds an exact opening size, and
		/// its setter only accepts values from 500 to 1500.
		/// </summary>
		private int _zrakV;
		private float _zrakAv;
		private int _chkAirGaps;
		/// <summary>
		/// Last computed thermal resistance. The calculation methods write it, and it has no
		/// database column.
		/// </summary>
		private float _r;
		private int _korisnickiUnos;
		private float _korisnickiRo;
		private float _korisnickiC;
		private float _korisnickaLambda;
		private float _korisnickiMi;
		private int _chkNeventilirani;
		private float _epsilon1;
		private float _epsilon2;
		/// <summary>
		/// Derived mass per area, recomputed by AzurirajPlosnuMasu. It has no database column.
		/// </summary>
		private float _plosnaMasa;
		private bool _ulaziUProracun;
		/// <summary>
		/// Both sublayer collections stay null until their property getter first runs. The getter
		/// creates the collection and wires its events.
		/// </summary>
		private KosaIzolacijaCollection _koseIzolacije;
		private HeterogeniSlojCollection _heterogeniSlojevi;
		#endregion

		#region "Constructors"

		/// <summary>
		/// Creates a new layer in the element and inserts its row at once. The order matters: the
		/// position is taken before the insert so that the row carries it, and the Id is read back
		/// right after the insert.
		/// </summary>
		public Sloj(GradjevniDio gd)
		{
			SetupFields();

			this._gradjevniDio = gd;
			// The next free position comes from the element's layer collection and is written to
			// the field directly, so the RedniBroj setter's move logic does not run.
			this._redniBroj = gd.Slojevi.GetNextRedniBroj();

			// Dodaj property u bazu i uzmi Id
			string strQuery = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(strQuery);
			// The Id only exists after the INSERT, so anything that uses Id, including later
			// single-column updates, must come after this line.
			this._id = ManageDB.GetLastInsertedId();

			// Events and the error list are set up last. InitializeErrorList reads the material
			// name and the zone through GradjevniDio, so both must already be set.
			SubscribeEvents();
			InitializeErrorList();
            CheckObjectValidity();
		}

		public Sloj(int Id)
		{
			SetupFields();

			// Loads a single row by Id. If no row matches, the object keeps the defaults from
			// SetupFields.
			DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Slojevi WHERE Id = '" + Id.ToString() + "'");
			if (dr.Read())
			{
				this.FillObject(dr);
			}
			dr.Close();

			SubscribeEvents();
			InitializeErrorList();
		}

		/// <summary>
		/// Builds the layer from a reader that the caller has already positioned on a row. This
		/// constructor neither advances nor closes the reader.
		/// </summary>
		public Sloj(DbDataReader dr)
		{
			SetupFields();
			FillObject(dr);
			SubscribeEvents();
			InitializeErrorList();
		}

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

		private void SetupFields()
		{
			// Defaults shared by all constructors. The material starts as the last material the
			// user selected, both emissivities start at 0.9, and the opening class starts at 1.
			this.CorrespondingTable = "Slojevi";
			this._debljina = 0f;
			this._materijal = MaterijalCollection.Instance.Find(SharedGlobals.Instance.IdLastSelectedMaterial);
			this._chkGrijanje = 0;
			this._chkHidro = 0;
			this._chkZrak = 0;
			this._zrakV = 1;
			this._zrakAv = 0f;
			this._chkAirGaps = 0;
			this._chkNeventilirani = 0;
			this._epsilon1 = 0.9f;
			this._epsilon2 = 0.9f;
			this._plosnaMasa = 0f;
			this._koseIzolacije = null;
			this._ulaziUProracun = true;
		}

		#endregion

		#region "Base properties & Methods"

		/// <summary>
		/// Teardown order: detach the self-subscriptions first, then clear the sublayer collections
		/// and delete their rows, and delete this layer's own row last.
		/// </summary>
		public void Dispose(object objectToDispose)
		{
			UnsubscribeEvents();
			RemoveHeterogeniSloj();
			RemoveKosaIzolacija();

			string query = ManageDB.CreateSQLDelete(objectToDispose);
			ManageDB.ExecuteNonQuery(query);
			objectToDispose = null;
		}

		private void SubscribeEvents()
		{
			// The layer listens to its own events. A resistance change recomputes R, a thickness
			// or material change recomputes mass per area, and an error-list change reruns
			// CheckObjectValidity.
			this.ToplinskiOtporChange += this.Sloj_ProracunChange;
			this.DebljinaChanged += this.Sloj_DebljinaChanged;
			this.MaterijalChanged += this.Sloj_MaterijalChanged;

			this.ErrorsListChange += this.Sloj_ErrorsListChange;
		}

        public void UnsubscribeEvents()
        {
            this.ToplinskiOtporChange -= this.Sloj_ProracunChange;
            this.DebljinaChanged -= this.Sloj_DebljinaChanged;
            this.MaterijalChanged -= this.Sloj_MaterijalChanged;

			this.ErrorsListChange -= this.Sloj_ErrorsListChange;
        }

		[Browsable(false), SlobodnostojeceVisible(false), IdejniProjektVisible(false),
		EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false)]
		public override string ObjectName => "Sloj";

		#endregion

		#region "XML Properties & Methods"

		#region "Id - XXX"

		[Category(Sloj.catOsnovniPodaci), DataBase(true), PrimaryKey(true), ReadOnly(true), DisplayName("#"), AutoIncrement(true)]
		[Description("Identifikacijski broj sloja")]
		public int Id
		{
			get
			{
				return this._id;
			}
			// The Id is only set during construction or loading, never through the grid.
			private set
			{
				if (this._id != value)
				{
					this._id = value;
					OnPropertyValueChanged();
				}
			}
		}


		#endregion

		#region "GradjevniDio - XXX"

		[Browsable(false)]
		public GradjevniDio GradjevniDio
		{
			get
			{
				return this._gradjevniDio;
			}
			set
			{
				// The UPDATE writes the IdGradjevniDijelovi column, whose getter returns the new
				// element's Id, or 0 when the element is null.
				if (this._gradjevniDio != value)
				{
					this._gradjevniDio = value;
					OnPropertyValueChanged();
                    string query = ManageDB.CreateSQLUpdate(this, "IdGradjevniDijelovi");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[DataBase(true), Browsable(false)]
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
			set
			{
				// Loading from the database sets the id, which resolves the element through the
				// global collection and goes through the GradjevniDio setter.
				this.GradjevniDio = GradjevniDioCollection.Instance.Find(value);
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(true), DisplayName("Građevni dio"), DefaultValue("")]
		[Description("Građevni dio u kojem se nalazi sloj.")]
		public string strGradjevniDio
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
		}

		#endregion

		#region "RedniBroj - XXX"

		[DataBase(true), Browsable(false), Ordering(true)]
		public int RedniBroj
		{
			get
			{
				return this._redniBroj;
			}
			set
			{
				if (this._redniBroj != value)
				{
					// Positions start at 1. A value below 1 is clamped up to 1.
					if (value < 1)
					{
						value = 1;
					}

					// The layer is only moved in its collection when it already has a position
					// (not 0) and no move is in progress. The flag stops a RedniBroj set made
					// during Move from starting another move.
					if (this._redniBroj != 0 && !SharedGlobals.Instance.moveInProgress)
					{
						if (value > this.GradjevniDio.Slojevi.Count)
						{
							// Clamp to the number of layers. For example, with 5 layers, asking
							// for position 9 moves the layer to position 5.
							value = this.GradjevniDio.Slojevi.Count;
						}

						SharedGlobals.Instance.moveInProgress = true;
						this.GradjevniDio.Slojevi.Move(this, value);
						SharedGlobals.Instance.moveInProgress = false;
					}

					this._redniBroj = value;
					// During a move the value is still stored and written to the database, but the
					// change events are not raised. They are raised only for the set that started
					// the move.
					if (!SharedGlobals.Instance.moveInProgress)
					{
						OnPropertyValueChanged();
						this.OnToplinskiOtporChange();
						this.OnVisualChange();
					}

                    string query = ManageDB.CreateSQLUpdate(this, "RedniBroj");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(false), DisplayName("Redni broj"), DefaultValue("")]
		[Description("Redni broj sloja.")]
		public string strRedniBroj
		{
			get
			{
				return this.RedniBroj.ToString();
			}
			set
			{
				int temp = 0;
				// Text that does not parse as an integer is ignored, and the position stays
				// unchanged.
				if (int.TryParse(value, out temp))
				{
					this.RedniBroj = temp;
				}
			}
		}

		#endregion

		#region "Materijal - XXX"

		[Browsable(false)]
		public Materijal Materijal
		{
			get
			{
				return this._materijal;
			}
			set
			{
				if (this._materijal != value)
				{
					// A material that CheckIfValidMaterijal rejects is dropped silently. The old
					// material stays, and no event or error is raised.
					if (this.CheckIfValidMaterijal(value))
					{
						this._materijal = value;
						// Read-only and visibility metadata are refreshed before the events, so
						// that listeners redrawing the grid see the new layout.
						this.RefreshPropertiesReadOnlyAttribute();
						OnPropertyValueChanged();
						this.OnMaterijalChanged();
						this.OnToplinskiOtporChange();
						this.OnVisualChange();

						// Runs after the events. It syncs the air and air-gap flags to the new
						// material and deletes sublayers that no longer fit. The IdMaterijali
						// column is written last.
						this.UpdateMaterijalChange();
						this.OnSlojPropertiesChanged();
						this.OnErrorsListChange();

                        string query = ManageDB.CreateSQLUpdate(this, "IdMaterijali");
                        ManageDB.ExecuteNonQuery(query);
					}
				}
			}
		}

		[DataBase(true), Browsable(false)]
		public int IdMaterijali
		{
			get
			{
				if (this.Materijal != null)
				{
					return this.Materijal.Id;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				// The setter looks the id up in the global material collection and goes through
				// the full Materijal setter, validation included.
				this.Materijal = MaterijalCollection.Instance.Find(value);
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(true), DisplayName("Materijal"), DefaultValue(""), Editor(typeof(FormEditor), typeof(UITypeEditor))]
		[Description("Materijal od kojeg se sastoji sloj.")]
		public string strMaterijal
		{
			get
			{
				if (this.Materijal != null)
				{
					// For air materials the shown name comes from the opening class instead of the
					// material's own name.
					if (this.Materijal.ZrakBool)
					{
						return this.VratiPrilagodjenNazivSlojaZraka();
					}
					else
					{
						return this.Materijal.NazivMaterijala;
					}
				}
				else
				{
					return "";
				}
			}
		}

		#endregion

		#region "Debljina - XXX"

		[DataBase(true), Browsable(false)]
		public float Debljina
		{
			get
			{
				return this._debljina;
			}
			set
			{
				// A thickness change raises the DebljinaChanged event, which the layer itself
				// handles by recomputing mass per area. It then raises the resistance, visual,
				// properties and error-list events before writing the Debljina column.
				if (this._debljina != value)
				{
					this._debljina = value;
					OnPropertyValueChanged();
					this.OnDebljinaChanged();
					this.OnToplinskiOtporChange();
					this.OnVisualChange();
					this.OnSlojPropertiesChanged();
					this.OnErrorsListChange();
                    string query = ManageDB.CreateSQLUpdate(this, "Debljina");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(true), DisplayName("Debljina"), DefaultValue("0,000")]
		[Description("Debljina sloja [cm].")]
		public string strDebljina
		{
			get
			{
				// The thickness is in cm and is shown with three decimals. For example, 2.5 is
				// shown as 2.500 (the decimal mark follows the current culture).
				return string.Format("{0:0.000}", this.Debljina);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.Debljina = temp;
				}
			}
		}
		#endregion

		#region "PlosnaMasa - XXX"

		[Browsable(false)]
		public float PlosnaMasa
		{
			get
			{
				return this._plosnaMasa;
			}
			set
			{
				// PlosnaMasa is not persisted. It only raises the property-changed and
				// PlosnaMasaChanged notifications.
				if (this._plosnaMasa != value)
				{
					this._plosnaMasa = value;
					OnPropertyValueChanged();
					this.OnPlosnaMasaChanged();
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(true), DisplayName("Plošna masa"), DefaultValue("0,00")]
		[Description("Plošna masa [Kg/m<sup>2</sup>].")]
		public string StrPlosnaMasa
		{
			get
			{
				return string.Format("{0:0.00}", this.PlosnaMasa);
			}
		}
		#endregion

		#region "R - XXX"

		[Browsable(false)]
		public float R
		{
			get
			{
				return this._r;
			}
			private set
			{
				if (this._r != value)
				{
					this._r = value;
					OnPropertyValueChanged();
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(true), DisplayName("R"), DefaultValue("0,0000")]
		[Description("Izračunati R (toplinski otpor za sloj) [m<sup>2</sup>K/W].")]
		public string strR
		{
			get
			{
				// The grid shows " - " both when the resistance is exactly 0 and when the layer is
				// left out of the calculation.
				if (this.R == 0f || !this.UlaziUProracun)
				{
					return " - ";
				}
				else
				{
					return string.Format("{0:0.000}", this.R);
				}
			}
		}
		#endregion

		#region "Ro - XXX"

		[Browsable(false)]
		public float Ro
		{
			get
			{
				// Ro, C, Lambda and Mi each return the user-entered value when KorisnickiUnos is
				// 1, otherwise the material's value, and 0 when there is no material.
				if (this.KorisnickiUnosBool)
				{
					return this.KorisnickiRo;
				}
				else if (this.Materijal != null)
				{
					return this.Materijal.Ro;
				}
				else
				{
					return 0f;
				}
			}
		}
		#endregion

		#region "C - XXX"

		[Browsable(false)]
		public float C
		{
			get
			{
				if (this.KorisnickiUnosBool)
				{
					return this.KorisnickiC;
				}
				else if (this.Materijal != null)
				{
					return this.Materijal.C;
				}
				else
				{
					return 0f;
				}
			}
		}

		#endregion

		#region "Lambda - XXX"

		[Browsable(false)]
		public float Lambda
		{
			get
			{
				if (this.KorisnickiUnosBool)
				{
					return this.KorisnickaLambda;
				}
				else if (this.Materijal != null)
				{
					return this.Materijal.Lambda;
				}
				else
				{
					return 0f;
				}
			}
		}
		#endregion

		#region "Mi - XXX"

		[Browsable(false)]
		public float Mi
		{
			get
			{
				if (this.KorisnickiUnosBool)
				{
					return this.KorisnickiMi;
				}
				else if (this.Materijal != null)
				{
					return this.Materijal.Mi;
				}
				else
				{
					return 0f;
				}
			}
		}
		#endregion

		#region "KorisnickiUnos - XXX"

		[Browsable(false), DataBase(true)]
		public int KorisnickiUnos
		{
			get
			{
				return this._korisnickiUnos;
			}
			set
			{
				if (this._korisnickiUnos != value)
				{
					this._korisnickiUnos = value;
					// The refresh also shows or hides the four user-entered property fields in the
					// grid, through HandleAttributesVisibility.
					this.RefreshPropertiesReadOnlyAttribute();
					// This raises SlojKorisnickiUnosChanged directly, without the GlobalEventsFlag
					// and deserialization checks that the On… helpers apply.
					if (this.SlojKorisnickiUnosChanged != null)
					{
						this.SlojKorisnickiUnosChanged(this, null);
					}
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "KorisnickiUnos");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Browsable(false)]
		public bool KorisnickiUnosBool
		{
			get
			{
				// Only the stored value 1 maps to true. For example, 2 reads as false.
				if (KorisnickiUnos == 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				int temp;
				if (value == false)
				{
					temp = 0;
				}
				else
				{
					temp = 1;
				}

				if (KorisnickiUnos != temp)
				{
					KorisnickiUnos = temp;
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), DisplayName("Korisnički unos"), DefaultValue("Ne"), TypeConverter(typeof(cmbBool))]
		[Description("Odabir korisničkog unosa svojstava sloja")]
		public string strKorisnickiUnos
		{
			get
			{
				if (this.KorisnickiUnosBool)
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
				bool temp;
				// Only the exact text "Da" counts as yes. Any other text, including "da" or an
				// empty string, counts as no.
				if (value == "Da")
				{
					temp = true;
				}
				else
				{
					temp = false;
				}

				if (this.KorisnickiUnosBool != temp)
				{
					this.KorisnickiUnosBool = temp;
				}
			}
		}
		#endregion

		#region "KorisnickiRo - XXX"

		[Browsable(false), DataBase(true)]
		public float KorisnickiRo
		{
			get
			{
				return this._korisnickiRo;
			}
			set
			{
				if (this._korisnickiRo != value)
				{
					this._korisnickiRo = value;
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "KorisnickiRo");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(false), DisplayName("Korisnički ρ"), DefaultValue("0,00"), Browsable(false), Hidable(true), LongDescription("Korisnički unos gustoće materijala [kg/m<sup>3</sup>]")]
		[Description("Korisnički unos gustoće materijala [kg/m3]")]
		public string strKorisnickiRo
		{
			get
			{
				return string.Format("{0:0.00}", this.KorisnickiRo);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.KorisnickiRo = temp;
				}
			}
		}

		#endregion

		#region "KorisnickiC - XXX"

		[Browsable(false), DataBase(true)]
		public float KorisnickiC
		{
			get
			{
				return this._korisnickiC;
			}
			set
			{
				if (this._korisnickiC != value)
				{
					this._korisnickiC = value;
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "KorisnickiC");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(false), DisplayName("Korisnički C"), DefaultValue("0,00"), Browsable(false), Hidable(true)]
		[Description("Korisnički unos specifičnog toplinskog kapaciteta sloja [J/kgK]")]
		public string strKorisnickiC
		{
			get
			{
				return string.Format("{0:0.00}", this.KorisnickiC);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.KorisnickiC = temp;
				}
			}
		}

		#endregion

		#region "KorisnickaLambda - XXX"

		[Browsable(false), DataBase(true)]
		public float KorisnickaLambda
		{
			get
			{
				return this._korisnickaLambda;
			}
			set
			{
				if (this._korisnickaLambda != value)
				{
					this._korisnickaLambda = value;
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "KorisnickaLambda");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(false), DisplayName("Korisnička λ"), DefaultValue("0,00"), Browsable(false), Hidable(true)]
		[Description("Korisnički unos koeficijenta prolaska topline [W/mK]")]
		public string strKorisnickaLambda
		{
			get
			{
				return string.Format("{0:0.000}", this.KorisnickaLambda);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.KorisnickaLambda = temp;
				}
			}
		}
		#endregion

		#region "KorisnickiMi - XXX"

		[Browsable(false), DataBase(true)]
		public float KorisnickiMi
		{
			get
			{
				return this._korisnickiMi;
			}
			set
			{
				if (this._korisnickiMi != value)
				{
					this._korisnickiMi = value;
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "KorisnickiMi");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catOsnovniPodaci), ReadOnly(false), DisplayName("Korisnički μ"), DefaultValue("0,00"), Browsable(false), Hidable(true)]
		[Description("Korisnički unos faktora otpora difuziji vodene pare..")]
		public string strKorisnickiMi
		{
			get
			{
				return string.Format("{0:0.00}", this.KorisnickiMi);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.KorisnickiMi = temp;
				}
			}
		}

		#endregion

		#region "chkGrijanje - XXX"

		[Browsable(false), DataBase(true)]
		public int ChkGrijanje
		{
			get
			{
				return this._chkGrijanje;
			}
			set
			{
				if (this._chkGrijanje != value)
				{
					this._chkGrijanje = value;
					// Whether panel heating can be edited depends on the element type's
					// ChkGrijanje flag, so the attribute is refreshed whenever the flag changes.
					this.GrijanjeReadOnlyAttributeChanges();
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "ChkGrijanje");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Browsable(false)]
		public bool ChkGrijanjeBool
		{
			get
			{
				if (this.ChkGrijanje == 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				int temp;
				if (value == false)
				{
					temp = 0;
				}
				else
				{
					temp = 1;
				}

				if (this.ChkGrijanje != temp)
				{
					this.ChkGrijanje = temp;
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(true), DisplayName("Panelno grijanje"), DefaultValue("Ne"), TypeConverter(typeof(cmbBool))]
		[Description("Panelno grijanje – označava da se radi o sloju s površinskim grijanjem.")]
		public string strChkGrijanje
		{
			get
			{
				if (this.ChkGrijanjeBool)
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
				bool temp;
				if (value == "Da")
				{
					temp = true;
				}
				else
				{
					temp = false;
				}

				if (this.ChkGrijanjeBool != temp)
				{
					this.ChkGrijanjeBool = temp;
				}
			}
		}
		#endregion

		#region "chkHidro - XXX"

		[Browsable(false), DataBase(true)]
		public int ChkHidro
		{
			get
			{
				return this._chkHidro;
			}
			set
			{
				if (this._chkHidro != value)
				{
					this._chkHidro = value;
					// Like the heating flag, whether the waterproofing flag can be edited depends
					// on the element type. This setter also raises a visual change.
					this.HidroReadOnlyAttributeChanges();
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
					this.OnVisualChange();

                    string query = ManageDB.CreateSQLUpdate(this, "ChkHidro");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Browsable(false)]
		public bool ChkHidroBool
		{
			get
			{
				if (this.ChkHidro == 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				int temp;
				if (value == false)
				{
					temp = 0;
				}
				else
				{
					temp = 1;
				}

				if (this.ChkHidro != temp)
				{
					this.ChkHidro = temp;
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(true), DisplayName("Hidroizolacijski"), DefaultValue("Ne"), TypeConverter(typeof(cmbBool))]
		[Description("Označava da li je sloj hidroizolacijski sloj.")]
		public string strChkHidro
		{
			get
			{
				if (this.ChkHidroBool)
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
				bool temp;
				if (value == "Da")
				{
					temp = true;
				}
				else
				{
					temp = false;
				}

				if (this.ChkHidroBool != temp)
				{
					this.ChkHidroBool = temp;
				}
			}
		}
		#endregion

		#region ChkAirGaps - XXX

		[Browsable(false), DataBase(true)]
		public int ChkAirGaps
		{
			get
			{
				return this._chkAirGaps;
			}
			set
			{
				if (this._chkAirGaps != value)
				{
					this._chkAirGaps = value;
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "ChkAirGaps");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Browsable(false)]
		public bool ChkAirGapsBool
		{
			get
			{
				if (this.ChkAirGaps == 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				int temp;
				if (value == false)
				{
					temp = 0;
				}
				else
				{
					temp = 1;
				}

				if (this.ChkAirGaps != temp)
				{
					this.ChkAirGaps = temp;
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(false), DisplayName("Zračne pukotine"), DefaultValue("Ne"), TypeConverter(typeof(cmbBool))]
		[Description("Označava da li sloj ima zračne pukotine, ili ne.")]
		public string strAirGaps
		{
			get
			{
				if (this.ChkAirGapsBool)
				{
					return "Da";
				}
				else
				{
					return "Ne";
				}
			}
			// The setter is private, so the grid cannot change this value. It follows the
			// material's TermoBool through UpdateMaterijalChange.
			private set
			{
				bool temp;
				if (value == "Da")
				{
					temp = true;
				}
				else
				{
					temp = false;
				}

				if (this.ChkAirGapsBool != temp)
				{
					this.ChkAirGapsBool = temp;
				}
			}
		}
		#endregion

		#region "chkZrak - XXX"

		[Browsable(false), DataBase(true)]
		public int ChkZrak
		{
			get
			{
				return this._chkZrak;
			}
			set
			{
				if (this._chkZrak != value)
				{
					this._chkZrak = value;
					// After the air flag changes, ZrakReadOnlyAttributeChanges makes the opening
					// fields editable only for air materials.
					this.ZrakReadOnlyAttributeChanges();
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "ChkZrak");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Browsable(false)]
		public bool ChkZrakBool
		{
			get
			{
				if (this.ChkZrak == 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				int temp;
				if (value == false)
				{
					temp = 0;
				}
				else
				{
					temp = 1;
				}

				if (this.ChkZrak != temp)
				{
					this.ChkZrak = temp;
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(true), DisplayName("Ventilirani zrak"), DefaultValue("Ne"), TypeConverter(typeof(cmbBool)), Hidable(true), Browsable(true)]
		[Description("Označava da li se radi o sloju ventiliranog zraka.")]
		public string strChkZrak
		{
			get
			{
				if (this.ChkZrakBool)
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
				bool temp;
				if (value == "Da")
				{
					temp = true;
				}
				else
				{
					temp = false;
				}

				if (this.ChkZrakBool != temp)
				{
					this.ChkZrakBool = temp;
				}
			}
		}

		#endregion

		#region "zrakV - XXX"

		[Browsable(false), DataBase(true)]
		public int ZrakV
		{
			get
			{
				return this._zrakV;
			}
			set
			{
				if (this._zrakV != value)
				{
					this._zrakV = value;
					// The opening class affects both which fields can be edited and which are
					// visible, so the whole metadata refresh runs here.
					this.RefreshPropertiesReadOnlyAttribute();
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "ZrakV");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(true), DisplayName("Veličina otvora zraka"), DefaultValue("< 500"), TypeConverter(typeof(cmbVelicinaOtvora)), Browsable(true), Hidable(true)]
		[Description("Definira okvirnu veličinu otvora kod ventiliranog sloja zraka. Točnu vrijednost je potrebno unijeti samo za veličinu otvora između 500 i 1500 ([mm<sup>2</sup>/m] ili [mm<sup>2</sup>/m2]). Za veličinu otvora < 500 mm2/m ili mm2/m2 , podrazumijeva se da se radi o neventiliranom sloju, a za otvore >1500 mm2/m ili mm2/m2, podrazumijeva se da se radi o jako ventiliranim slojevima. Za sve između navedenih dimenzija, podrazumijeva se da su umjereno ventilirani.")]
		public string strZrakV
		{
			get
			{
				// Maps class codes to labels: 1 is "< 500", 2 is "500 - 1500", 3 is "> 1500". Any
				// other code shows an empty string.
				if (this.ZrakV == 1)
				{
					return "< 500";
				}
				else if (this.ZrakV == 2)
				{
					return "500 - 1500";
				}
				else if (this.ZrakV == 3)
				{
					return "> 1500";
				}
				else
				{
					return "";
				}
			}
			set
			{
				int temp;

				// The combo box lists "500 - 1000", while the getter shows "500 - 1500". Both map
				// to class 2. Any text other than "< 500" becomes class 3, including an empty
				// string.
				if (value == "< 500")
				{
					temp = 1;
				}
				else if (value == "500 - 1000" || value == "500 - 1500")
				{
					temp = 2;
				}
				else
				{
					temp = 3;
				}

				if (this.ZrakV != temp)
				{
					this.ZrakV = temp;
				}
			}
		}
		#endregion

		#region "zrakAv - XXX"

		[Browsable(false), DataBase(true)]
		public float ZrakAv
		{
			get
			{
				return this._zrakAv;
			}
			set
			{
				if (this._zrakAv != value)
				{
					// Only values from 500 to 1500, inclusive, are stored. A value such as 1600 or
					// 0 is ignored without notice, and the previous value stays.
					if (value >= 500f && value <= 1500f)
					{
						this._zrakAv = value;
						OnPropertyValueChanged();
						this.OnToplinskiOtporChange();
                        string query = ManageDB.CreateSQLUpdate(this, "ZrakAv");
                        ManageDB.ExecuteNonQuery(query);
					}
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(true), DisplayName("Unos veličine otvora"), DefaultValue("0,00"), Browsable(true), Hidable(true)]
		[Description("Označava veličinu otvora kod ventiliranog sloja zraka ([mm<sup>2</sup>/m] ili [mm<sup>2</sup>/m2]).")]
		public string strZrakAv
		{
			get
			{
				// Reads the field directly, so it shows the stored value even though the opening
				// class decides whether this value is used.
				return string.Format("{0:0.00}", this._zrakAv);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.ZrakAv = temp;
				}
			}
		}

		#endregion

		#region "chkNeventilirani - XXX"

		[Browsable(false), DataBase(true)]
		public int ChkNeventilirani
		{
			get
			{
				return this._chkNeventilirani;
			}
			set
			{
				if (this._chkNeventilirani != value)
				{
					this._chkNeventilirani = value;
					// The emissivity fields can be edited only while the unventilated-air
					// correction is on.
					this.EpsilonReadOnlyAttributeChanges();
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "ChkNeventilirani");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Browsable(false)]
		public bool ChkNeventiliraniBool
		{
			get
			{
				if (this.ChkNeventilirani == 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				int temp;
				if (value == false)
				{
					temp = 0;
				}
				else
				{
					temp = 1;
				}

				if (this.ChkNeventilirani != temp)
				{
					this.ChkNeventilirani = temp;
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(false), Browsable(true), DisplayName("Korekcija sloja zraka"), DefaultValue("Ne"), TypeConverter(typeof(cmbBool)), Hidable(true)]
		[Description("Definira korekciju neventiliranog sloja zraka u odnosu na emisivnost površine.")]
		public string strChkNeventilirani
		{
			get
			{
				if (this.ChkNeventiliraniBool)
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
				bool temp;
				if (value == "Da")
				{
					temp = true;
				}
				else
				{
					temp = false;
				}

				if (this.ChkNeventiliraniBool != temp)
				{
					this.ChkNeventiliraniBool = temp;
				}
			}
		}
		#endregion

		#region "epsilon1 - XXX"

		[Browsable(false), DataBase(true)]
		public float Epsilon1
		{
			get
			{
				return this._epsilon1;
			}
			set
			{
				if (this._epsilon1 != value)
				{
					this._epsilon1 = value;
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "Epsilon1");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(true), Browsable(true), DisplayName("ε1"), DefaultValue("0,90"), Hidable(true)]
		[Description("Koeficijent emisije površine koja omeđuje zračni prostor.")]
		public string strEpsilon1
		{
			get
			{
				// Both emissivities default to 0.9 and feed IzracunOtporaSlojaZrakaSpecial.
				return string.Format("{0:0.00}", this._epsilon1);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.Epsilon1 = temp;
				}
			}
		}
		#endregion

		#region "epsilon2 - XXX"

		[Browsable(false), DataBase(true)]
		public float Epsilon2
		{
			get
			{
				return this._epsilon2;
			}
			set
			{
				if (this._epsilon2 != value)
				{
					this._epsilon2 = value;
					OnPropertyValueChanged();
					this.OnToplinskiOtporChange();
                    string query = ManageDB.CreateSQLUpdate(this, "Epsilon2");
                    ManageDB.ExecuteNonQuery(query);
				}
			}
		}

		[Category(Sloj.catKorekcije), ReadOnly(true), Browsable(true), DisplayName("ε2"), DefaultValue("0,90"), Hidable(true)]
		[Description("Koeficijent emisije površine koja omeđuje zračni prostor.")]
		public string strEpsilon2
		{
			get
			{
				return string.Format("{0:0.00}", this._epsilon2);
			}
			set
			{
				float temp = 0f;
				if (float.TryParse(value, out temp))
				{
					this.Epsilon2 = temp;
				}
			}
		}
		#endregion

		#region "koseIzolacije - XXX"

		[Browsable(false)]
		public KosaIzolacijaCollection KoseIzolacije
		{
			get
			{
				// The first read creates the collection and attaches its resistance,
				// maximum-thickness and error events, so the getter never returns null.
				if (this._koseIzolacije == null)
				{
					this._koseIzolacije = new KosaIzolacijaCollection(this);
					this._koseIzolacije.ProracunChange += this.KosaIzolacijaCollection_ProracunChange;
					this._koseIzolacije.MaxDebljinaChanged += this.KosaIzolacijaCollection_MaxDebljinaChanged;
					this._koseIzolacije.ErrorsListChanged += KoseIzolacije_ErrorsListChanged;
				}
				return this._koseIzolacije;
			}
			private set
			{
				this._koseIzolacije = value;
			}
		}

		[Category(Sloj.catHeteroKosi), ReadOnly(true), Browsable(true), DisplayName("Izolacije u nagibu"), DefaultValue(""), Hidable(true), Tag("Kosa izolacija"), Editor(typeof(FormEditorKosi), typeof(UITypeEditor))]
		[Description("Izolacije u nagibu od kojih se sloj sastoji.")]
		public string strKoseIzolacije
		{
			get
			{
				// Because the getter creates the collection on first read, this check always
				// passes. A layer without sublayers shows "Broj podslojeva: 0".
				if (this.KoseIzolacije != null)
				{
					return "Broj podslojeva: " + this.KoseIzolacije.Count.ToString();
				}
				else
				{
					return "";
				}
			}
		}
		#endregion

		#region "heterogeniSlojevi - XXX"

		[Browsable(false)]
		public HeterogeniSlojCollection HeterogeniSlojevi
		{
			get
			{
				// The collection is created on first read, like KoseIzolacije. Its thickness,
				// mass, error, collection and calculation events are all forwarded into this
				// layer.
				if (this._heterogeniSlojevi == null)
				{
					this._heterogeniSlojevi = new HeterogeniSlojCollection(this);
					this._heterogeniSlojevi.MaxDebljinaChange += this.HeterogeniSloj_MaxDebljinaChange;
					this._heterogeniSlojevi.PlosnaMasaChanged += this.HeterogeniSloj_PlosnaMasaChanged;
					this._heterogeniSlojevi.ErrorsListChanged += this.HeterogeniSlojevi_ErrorsListChanged;
					this._heterogeniSlojevi.CollectionChanged += this.HeterogeniSlojevi_CollectionChanged;
					this._heterogeniSlojevi.ProracunChanged += this.HeterogeniSlojevi_ProracunChanged;
				}
				return this._heterogeniSlojevi;
			}
			private set
			{
				this._heterogeniSlojevi = value;
			}
		}

		[Category(Sloj.catHeteroKosi), ReadOnly(true), Browsable(true), DisplayName("Heterogeni sloj"), DefaultValue(""), Hidable(true), Tag("Heterogeni sloj"), Editor(typeof(FormEditorHetero), typeof(UITypeEditor))]
		[Description("Slojevi (podslojevi) od kojih se sastoji heterogeni sloj.")]
		public string strHeterogeniSlojevi
		{
			get
			{
				if (this.HeterogeniSlojevi != null)
				{
					return "Broj podslojeva: " + this.HeterogeniSlojevi.Count.ToString();
				}
				else
				{
					return "";
				}
			}
		}
		#endregion

		#region "sd - XXX"

		[Browsable(false)]
		public float Sd
		{
			get
			{
				// Recomputed on every read from the current thickness, material and diffusion
				// factor. Nothing is cached.
				return this.IzracunSd();
			}
		}
		#endregion

		#region "prikaziRg - XXX"

		[Browsable(false)]
		public bool PrikaziRg
		{
			get
			{
				// True only for a layer marked as ventilated air whose opening class is 1 or 2.
				// Class 3 returns false.
				if (this.ChkZrakBool)
				{
					if (this.ZrakV == 1 || this.ZrakV == 2)
					{
						return true;
					}
				}
				return false;
			}
		}

		#endregion

		#region "UlaziUProracun - XXX"

		[Browsable(false)]
		public bool UlaziUProracun
		{
			get
			{
				return this._ulaziUProracun;
			}
			set
			{
				// Changes to this flag raise no event and are not written to the database.
				if (this._ulaziUProracun != value)
				{
					this._ulaziUProracun = value;
				}
			}
		}

		#endregion

		#region "Methods"

		public void AddKosaIzolacija()
		{
			// The new sloped sublayer is given this layer as its parent before it is added. A
			// shared event then tells other views that the collection changed.
			var temp = new KosaIzolacija(this);
			this.KoseIzolacije.Add(temp);

			SharedEvents.OnKosaIzolacijaCollectionChanged();
		}

		public void RemoveKosaIzolacija(KosaIzolacija kosaIzolacija)
		{
			// The sublayer is removed from the collection before it deletes its own row.
			this.KoseIzolacije.Remove(kosaIzolacija);
			kosaIzolacija.Dispose(kosaIzolacija);

			SharedEvents.OnKosaIzolacijaCollectionChanged();
		}

		private void RemoveKosaIzolacija()
		{
			// Checks the field, not the property, so that tearing down a layer never creates an
			// empty collection just to clear it. The rows are deleted by parent Id in one
			// statement.
			if (this._koseIzolacije != null && this._koseIzolacije.Count > 0)
			{
				this.KoseIzolacije.Clear();
				ManageDB.ExecuteNonQuery("DELETE FROM KoseIzolacije WHERE IdSlojevi = '" + this.Id.ToString() + "'");
			}
		}

		public void AzurirajDebljinuKoseIzolacije()
		{
			// For a sloped material the layer's thickness follows the thickest sublayer. It goes
			// through the Debljina setter, so the events fire and the column is written.
			if (this.Materijal.KosiBool)
			{
				this.Debljina = this.KoseIzolacije.IzracunMaxDebljina();
			}
		}

		public bool AddHeterogeniSloj()
		{
			bool ok = false;
			// Returns true only when the collection hands back a new sublayer. A null result means
			// none was added.
			HeterogeniSloj temp = this.HeterogeniSlojevi.AddHeterogeniPodsloj();
			if (temp != null)
			{
				ok = true;
			}
			return ok;
		}

		public void RemoveHeterogeniSloj(HeterogeniSloj heterogeniSloj)
		{
			// Air sublayers are never removed through this method. The call does nothing for them.
			if (!heterogeniSloj.ZrakBool)
			{
				this.HeterogeniSlojevi.Remove(heterogeniSloj);
				heterogeniSloj.Dispose(heterogeniSloj);
			}
		}

		private void RemoveHeterogeniSloj()
		{
			if (this._heterogeniSlojevi != null && this._heterogeniSlojevi.Count > 0)
			{
				this.HeterogeniSlojevi.Clear();
				ManageDB.ExecuteNonQuery("DELETE FROM HeterogeniSlojevi WHERE IdSlojevi = '" + this.Id.ToString() + "'");
			}
		}

		public void AzurirajDebljinuHeteroSloja()
		{
			if (this.Materijal.HeteroBool)
			{
				this.Debljina = this.HeterogeniSlojevi.IzracunMaxDebljina();
			}
		}

		private void ZrakReadOnlyAttributeChanges()
		{
			bool temp;
			// strChkZrak is always read-only, because the material sets it. The opening class and
			// opening size can be edited only for air materials.
			if (!this.Materijal.ZrakBool)
			{
				temp = false;
			}
			else
			{
				temp = true;
			}

			EditAttribute<bool>("strChkZrak", "isReadOnly", true);
			EditAttribute<bool>("strZrakV", "isReadOnly", !temp);
			EditAttribute<bool>("strZrakAv", "isReadOnly", !temp);
		}

		private void MaterijalReadOnlyAttributeChanges()
		{
			bool temp = false;
			// The thickness becomes read-only for sloped or heterogeneous materials, because their
			// sublayers determine it.
			if (this._materijal.KosiBool || this._materijal.HeteroBool)
			{
				temp = true;
			}
			EditAttribute<bool>("strDebljina", "isReadOnly", temp);
		}

		private void VelicinaOtvoraReadOnlyAttributeChanges()
		{
			bool temp = false;
			// The exact opening size can be edited only for class 2.
			// RefreshPropertiesReadOnlyAttribute calls this after ZrakReadOnlyAttributeChanges, so
			// this rule wins for strZrakAv.
			if (this._zrakV != 2)
			{
				temp = true;
			}
			EditAttribute<bool>("strZrakAv", "isReadOnly", temp);
		}

		private void EpsilonReadOnlyAttributeChanges()
		{
			bool temp;
			// When the correction is on (1), both emissivity fields become editable. When it is
			// off, they are read-only.
			if (this._chkNeventilirani == 0)
			{
				temp = false;
			}
			else
			{
				temp = true;
			}

			EditAttribute<bool>("strEpsilon1", "isReadOnly", !temp);
			EditAttribute<bool>("strEpsilon2", "isReadOnly", !temp);
		}

		private void HidroReadOnlyAttributeChanges()
		{
            // Needs a non-null element, because it reads the element type's waterproofing flag.
            EditAttribute<bool>("strChkHidro", "isReadOnly", !this._gradjevniDio.VrstaGradjevnogDijela.ChkHidroizolacija);
		}

		private void GrijanjeReadOnlyAttributeChanges()
		{
            EditAttribute<bool>("strChkGrijanje", "isReadOnly", !this._gradjevniDio.VrstaGradjevnogDijela.ChkGrijanje);
		}

		private void HandleAttributesVisibility()
		{
			// The air fields are visible for air materials. The emissivity correction fields are
			// visible only for unventilated air (class 1). The sublayer editors appear only for
			// the matching material kind, and the user-entered values appear only while
			// KorisnickiUnos is on.
			MakePropertyBrowsable(this, "strChkZrak", this.Materijal.ZrakBool);
			MakePropertyBrowsable(this, "strZrakV", this.Materijal.ZrakBool);
			MakePropertyBrowsable(this, "strZrakAv", this.Materijal.ZrakBool);
			MakePropertyBrowsable(this, "strChkNeventilirani", this.Materijal.ZrakBool && this.ZrakV == 1);
			MakePropertyBrowsable(this, "strEpsilon1", this.Materijal.ZrakBool && this.ZrakV == 1);
			MakePropertyBrowsable(this, "strEpsilon2", this.Materijal.ZrakBool && this.ZrakV == 1);

			MakePropertyBrowsable(this, "strHeterogeniSlojevi", this.Materijal.HeteroBool);
			MakePropertyBrowsable(this, "strKoseIzolacije", this.Materijal.KosiBool);

			MakePropertyBrowsable(this, "strKorisnickiRo", this.KorisnickiUnosBool);
			MakePropertyBrowsable(this, "strKorisnickiC", this.KorisnickiUnosBool);
			MakePropertyBrowsable(this, "strKorisnickaLambda", this.KorisnickiUnosBool);
			MakePropertyBrowsable(this, "strKorisnickiMi", this.KorisnickiUnosBool);
		}

		/// <summary>
		/// An element may hold only one sloped and one heterogeneous layer. The check is skipped
		/// while the project loads so that stored data loads as is.
		/// </summary>
		private bool CheckIfValidMaterijal(Materijal noviMaterijal)
		{
			bool ok = true;
			if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectIsLoading)
			{
				if (noviMaterijal.KosiBool)
				{
					if (this.GradjevniDio.Slojevi.CheckIfKosiExists())
					{
						ok = false;
					}
				}
				else if (noviMaterijal.HeteroBool)
				{
					if (this.GradjevniDio.Slojevi.CheckIfHeteroExists())
					{
						ok = false;
					}
				}
			}
			return ok;
		}

		public void ClearR()
		{
			// ClearR and ResetOtpor both zero the field directly, bypassing the R setter, so no
			// change notification is raised.
			this._r = 0f;
		}

		private void UpdateMaterijalChange()
		{
			// The air flag follows the material's ZrakBool and the air-gap flag follows its
			// TermoBool, each through its full setter. Sublayers are deleted when the new material
			// is not of their kind.
			this.ChkZrakBool = this.Materijal.ZrakBool;

			this.ChkAirGapsBool = this.Materijal.TermoBool;

			if (!this.Materijal.HeteroBool)
			{
				this.RemoveHeterogeniSloj();
			}

			if (!this.Materijal.KosiBool)
			{
				this.RemoveKosaIzolacija();
			}
		}

		public void AzurirajPlosnuMasu()
		{
			// Goes through the PlosnaMasa setter, so a change raises PlosnaMasaChanged.
			this.PlosnaMasa = this.IzracunPlosneMase();
		}

		private float IzracunSd()
		{
			// The thickness is converted from cm to m and multiplied by the diffusion factor after
			// Materijal.KorekcijaMi adjusts it. For example, 20 cm with a factor of 10 gives 0.2 ×
			// 10 = 2.0.
			float sd = 0f;
			float updatedMi = Materijal.KorekcijaMi(this.Mi);
			float sDebljina = this.Debljina / 100;

			if (this.ChkZrakBool)
			{
				// An air layer gets a fixed sd of 0.01, whatever its thickness.
				sd = 0.01f;
			}
			else if (this.Materijal.KosiBool)
			{
				sd = updatedMi * sDebljina;
			}
			else if (this.Materijal.HeteroBool)
			{
				sd = updatedMi * sDebljina;

				// A heterogeneous layer adds 0.01 when any sublayer is strongly ventilated air.
				if (this.HeterogeniSlojevi.PostojiVisokoVentiliraniPodslojZraka())
				{
					sd += 0.01f;
				}
			}
			else
			{
				sd = updatedMi * sDebljina;
			}

			return sd;
		}

		public void ResetOtpor()
		{
			this._r = 0f;
		}

		private string VratiPrilagodjenNazivSlojaZraka()
		{
			string naziv = "";
			// Uses the same 1, 2, 3 class codes as strZrakV. Any other code gives an empty name.
			if (this.ZrakV == 1)
			{
				naziv = "Neprovjetravan sloj zraka";
			}
			else if (this.ZrakV == 2)
			{
				naziv = "Slabo provjetravan sloj zraka";
			}
			else if (this.ZrakV == 3)
			{
				naziv = "Dobro provjetravan sloj zraka";
			}
			return naziv;
		}

		public void RefreshPropertiesReadOnlyAttribute()
		{
			// All metadata work is skipped while GlobalEventsFlag is off. Callers that change
			// fields during that time must call this again later.
			if (SharedGlobals.Instance.GlobalEventsFlag)
			{
				this.GrijanjeReadOnlyAttributeChanges();
				this.HidroReadOnlyAttributeChanges();
				this.EpsilonReadOnlyAttributeChanges();
				this.MaterijalReadOnlyAttributeChanges();
				this.ZrakReadOnlyAttributeChanges();
				this.VelicinaOtvoraReadOnlyAttributeChanges();
				this.HandleAttributesVisibility();
				OnPropertyValueChanged();
			}
		}
		#endregion

		#endregion

		#region "Error messages"

		protected override void InitializeErrorList()
		{
			base.InitializeErrorList();
			// Registers eight error codes. GDS01–GDS06 are fatal and GDS07–GDS08 are warnings.
			// CheckObjectValidity decides which are active and refreshes the source and zone
			// captured here.
			this.ErrorList.AddError("GDS01", "Sloj nema definiranu debljinu!", this.Materijal.NazivMaterijala, this, CustomErrorType.FatalError, this.GradjevniDio.Zona.NazivZone);
			this.ErrorList.AddError("GDS02", "Heterogeni sloj mora imati definirana barem dva podsloja!", this.Materijal.NazivMaterijala, this, CustomErrorType.FatalError, this.GradjevniDio.Zona.NazivZone);
			this.ErrorList.AddError("GDS03", "Sloj kose izolacije nema definirane podslojeve!", this.Materijal.NazivMaterijala, this, CustomErrorType.FatalError, this.GradjevniDio.Zona.NazivZone);
			this.ErrorList.AddError("GDS04", "Jedan ili više podslojeva heterogenog sloja nije ispravno definiran!", this.Materijal.NazivMaterijala, this, CustomErrorType.FatalError, this.GradjevniDio.Zona.NazivZone);
			this.ErrorList.AddError("GDS05", "Zbroj udjela površine svih podslojeva heterogenog sloja ne smije biti veći od 100!", this.Materijal.NazivMaterijala, this, CustomErrorType.FatalError, this.GradjevniDio.Zona.NazivZone);
			this.ErrorList.AddError("GDS06", "Jedan ili više slojeva kose izolacije nije ispravno definiran!", this.Materijal.NazivMaterijala, this, CustomErrorType.FatalError, this.GradjevniDio.Zona.NazivZone);

			this.ErrorList.AddError("GDS07", "Odabrana vrsta građevnog dijela ne predviđa korištenje heterogenog sloja!", this.Materijal.NazivMaterijala, this, CustomErrorType.Warning, this.GradjevniDio.Zona.NazivZone);
			this.ErrorList.AddError("GDS08", "Odabrana vrsta građevnog dijela ne predviđa korištenje sloja izolacije u nagibu!", this.Materijal.NazivMaterijala, this, CustomErrorType.Warning, this.GradjevniDio.Zona.NazivZone);

		}

		override public void CheckObjectValidity()
		{
			base.CheckObjectValidity();

			// Each flag is active when its condition fails. For example, a heterogeneous layer
			// with exactly one sublayer activates GDS02, because it needs more than one. A
			// non-heterogeneous material never activates the hetero checks.
			this.ErrorList.GetError("GDS01").Active = (this.Debljina > 0f ? false : true);
			this.ErrorList.GetError("GDS02").Active = (!this.Materijal.HeteroBool || this.HeterogeniSlojevi.Count > 1 ? false : true);
			this.ErrorList.GetError("GDS03").Active = (!this.Materijal.KosiBool || this.KoseIzolacije.Count > 0 ? false : true);
			this.ErrorList.GetError("GDS04").Active = (!this.Materijal.HeteroBool || this.HeterogeniSlojevi.ProvjeriIspravnostPodslojeva() ? false : true);
			this.ErrorList.GetError("GDS05").Active = (!this.Materijal.HeteroBool || this.HeterogeniSlojevi.ProvjeriIspravnostZbrojaUdjela() ? false : true);
			this.ErrorList.GetError("GDS06").Active = (!this.Materijal.KosiBool || this.KoseIzolacije.ProvjeriIspravnostSlojeva() ? false : true);

			// The warnings fire when the layer's material kind is one the element type does not
			// allow, for example a heterogeneous material where ChkHetero is off.
			this.ErrorList.GetError("GDS07").Active = (this.GradjevniDio.VrstaGradjevnogDijela.ChkHetero || !this.Materijal.HeteroBool ? false : true);
			this.ErrorList.GetError("GDS08").Active = (this.GradjevniDio.VrstaGradjevnogDijela.ChkKosi || !this.Materijal.KosiBool ? false : true);

			foreach (CustomError temp in this.ErrorList.Lista)
			{
				// Source and zone are rewritten on every error, because the material or zone may
				// have changed since the list was built.
				temp.ErrorSource = this.Materijal.NazivMaterijala;
				temp.NazivZone = this.GradjevniDio.Zona.NazivZone;
			}

			this.OnErrorsListChanged();
		}

		#endregion

		#region "Calculations"

		private float IzracunOtporaSlojaZraka()
		{
			float debljinaSlojaZraka = 0f;
			float velicinaOtvora = 0f;
			int smjerPrikaza = 0;
			float otporSlojaZraka = 0f;

			// The thickness is converted to mm and clamped to the table's range. A layer marked as
			// unventilated, with opening size 0 and an element type that uses the annex B method,
			// gets the emissivity formula. Otherwise the resistance comes from an exact table row,
			// or is interpolated between two rows.
			debljinaSlojaZraka = Sloj.KorigirajDebljinuSlojaZraka(this.Debljina);
			// Dohvaćanje slojeva zraka i određivanje kojih se velicina otvora zraka
			velicinaOtvora = this.OdrediVelicinuOtvora();
			// Dohvaćanje smjera prikaza građevnog dijela
			smjerPrikaza = this.GradjevniDio.VrstaGradjevnogDijela.SmjerPrikaza;

			// 1. Posebni naćin izăćunavanja Hd za zrak iz Priloga B
			if (this.GradjevniDio.VrstaGradjevnogDijela.chkAnnexB && velicinaOtvora == 0f && this.ChkNeventiliraniBool)
			{
				otporSlojaZraka = IzracunOtporaSlojaZrakaSpecial();
			}
			else
			{
				// 2. Postoji definiran otpor za definiranu debljinu sloja zraka
				if (PostojiDefiniranOtporZraka(debljinaSlojaZraka))
				{
					otporSlojaZraka = DohvatiDefiniranOtporZraka(debljinaSlojaZraka, smjerPrikaza);
				}
				// 3. Ne postoji definiran otpor za odabranu debljinu sloja zraka
				else
				{
					otporSlojaZraka = InterpolacijaOtporaZraka(debljinaSlojaZraka, smjerPrikaza);
				}
			}

			return otporSlojaZraka;
		}

		public static float KorigirajDebljinuSlojaZraka(float debljina)
		{
			// The value is converted from cm to mm. The table is treated as ordered by thickness:
			// index 0 is the thinnest row and the last index the thickest. For example, 0.2 cm
			// gives 2 mm, which is raised to the thickness of the first row if that is larger.
			float debljinaSlojaZraka = 0f;

			// Debljina je u mm unutar funkcije
			debljinaSlojaZraka = debljina * 10;
			// Korigiraj na najmanju ili najveću debljinu iz tablice
			if (debljinaSlojaZraka < SlojZrakaCollection.Instance[0].Debljina)
			{
				debljinaSlojaZraka = SlojZrakaCollection.Instance[0].Debljina;
			}
			else if (debljinaSlojaZraka > SlojZrakaCollection.Instance[SlojZrakaCollection.Instance.Count - 1].Debljina)
			{
				debljinaSlojaZraka = SlojZrakaCollection.Instance[SlojZrakaCollection.Instance.Count - 1].Debljina;
			}

			return debljinaSlojaZraka;
		}

		public float OdrediVelicinuOtvora()
		{
			float velicinaOtvora = 0f;

			// Class 1 gives 0 and class 2 gives 1000. Class 3 gives 2000, which is above the 1500
			// upper bound. Unknown codes give 0.
			switch (this.ZrakV)
			{
				// Neventilirani sloj zraka
				case 1:
					velicinaOtvora = 0f;
					break;
				// Umjereno ventilirani sloj zraka
				case 2:
					velicinaOtvora = 1000f;
					break;
				// Snažno ventilirani sloj zraka
				case 3:
					velicinaOtvora = 2000f;
					break;
				default:
					velicinaOtvora = 0f;
					break;
			}

			return velicinaOtvora;
		}

		/// <summary>
		/// Combined emissivity of the two bounding surfaces. With 0.9 and 0.9: 1 / (1.111 + 1.111 -
		/// 1) = 0.818. The result is 1 / (Ha + E * Hro), and it is 0 when that sum is zero, so no
		/// division by zero occurs.
		/// </summary>
		private float IzracunOtporaSlojaZrakaSpecial()
		{
			float ep1 = this.Epsilon1;
			float ep2 = this.Epsilon2;
			float E = 1f / (1f / ep1 + 1f / ep2 - 1f);
			float Ha = this.IzracunHa();
			// The radiative coefficient is looked up by the element's Ti.
			float Hro = HroVrijednostCollection.Instance.GetByTemperature(this.GradjevniDio.Ti).Hro;
			float Hr = E * Hro;

			float Rg;
			if ((Ha + Hr) != 0f)
			{
				Rg = 1f / (Ha + Hr);
			}
			else
			{
				Rg = 0f;
			}

			return Rg;
		}

		private float IzracunHa()
		{
			// For example, 2 cm gives 0.02 m, and 0.025 / 0.02 = 1.25. A zero thickness gives
			// infinity, which makes Rg 0 in the caller.
			float Ha = 0f;
			// Debljina is stored in cm and is converted to metres here.
			Ha = 0.025f / (this.Debljina / 100);
			return Ha;
		}

		public static bool PostojiDefiniranOtporZraka(float debljina)
		{
			// The match uses exact float equality, so in practice only table thicknesses, or
			// values clamped onto them, are found.
			foreach (SlojZraka slojZraka in SlojZrakaCollection.Instance)
			{
				if (slojZraka.Debljina == debljina)
				{
					return true;
				}
			}
			return false;
		}

		public static float DohvatiDefiniranOtporZraka(float debljina, int smjerPrikaza)
		{
			SlojZraka slojZraka = null;
			float r = 0f;
			foreach (SlojZraka red in SlojZrakaCollection.Instance)
			{
				if (red.Debljina == debljina)
				{
					slojZraka = red;
					break;
				}
			}
			// smjerPrikaza selects the column: 1 is ZidR, 2 is PodR, 3 is StropR. Any other
			// direction gives 0. When no row matches, the result is 1.
			if (slojZraka != null)
			{
				if (smjerPrikaza == 1)
				{
					r = slojZraka.ZidR;
				}
				else if (smjerPrikaza == 2)
				{
					r = slojZraka.PodR;
				}
				else if (smjerPrikaza == 3)
				{
					r = slojZraka.StropR;
				}
			}
			else
			{
				r = 1f;
			}
			return r;
		}

		public static float InterpolacijaOtporaZraka(float debljina, int smjerPrikaza)
		{
			SlojZraka donji = null;
			SlojZraka gornji = null;
			float r = 0f;
			// Takes the first row thicker than the input as the upper bound and the row before it
			// as the lower bound.
			for (int n = 0; n < SlojZrakaCollection.Instance.Count; n++)
			{
				if (SlojZrakaCollection.Instance[n].Debljina > debljina)
				{
					donji = SlojZrakaCollection.Instance[n - 1];
					gornji = SlojZrakaCollection.Instance[n];
					break;
				}
			}
			if (smjerPrikaza == 1)
			{
				// Linear interpolation. For example, with rows at 20 mm (0.10) and 40 mm (0.20),
				// 30 mm gives 0.10 + 10 × (0.10 / 20) = 0.15.
				r = donji.ZidR + (debljina - donji.Debljina) * ((gornji.ZidR - donji.ZidR) / (gornji.Debljina - donji.Debljina));
			}
			else if (smjerPrikaza == 2)
			{
				r = donji.PodR + (debljina - donji.Debljina) * ((gornji.PodR - donji.PodR) / (gornji.Debljina - donji.Debljina));
			}
			else if (smjerPrikaza == 3)
			{
				r = donji.StropR + (debljina - donji.Debljina) * ((gornji.StropR - donji.StropR) / (gornji.Debljina - donji.Debljina));
			}
			return r;
		}

		// Funkcija za računanje otpora standardnog sloja
		private float IzracunOtporaSlojaStandardni()
		{
			// R = d / λ, with d in metres. For example, 5 cm with λ = 0.04 gives 0.05 / 0.04 =
			// 1.25.
			float debljinaSloja = Debljina / 100; // u [m]
			float lambda = Lambda;
			float r = 0f;

			// A zero thickness gives 0. A zero λ, or a result below 0.0001, gives the floor value
			// 0.0001.
			if (debljinaSloja != 0)
			{
				if (lambda != 0)
				{
					r = debljinaSloja / lambda;

					if (r < 0.0001)
					{
						r = 0.0001f;
					}
				}
				else
				{
					r = 0.0001f;
				}
			}
			return r;
		}

		// Funkcija za računanje otpora bilo kojeg sloja. Zrak, materijal, heterogeni i kosi
		public float IzracunOtporaSloja()
		{
			float tempR = 0f;

			// Only layers that the element's calculation lists for inclusion get a resistance.
			// Every other layer gets 0.
			if (this.GradjevniDio.LogProracunU.DohvatiSlojeveZaIzracun().Contains(this))
			{
				// Ovisno koji je sloj, odvija se ovisno o tome koji se otpor računa
				if (this.JeSlojZraka())
				{
					tempR = this.IzracunOtporaSlojaZraka();
				}
				else
				{
					tempR = this.IzracunOtporaSlojaStandardni();
				}

                // With EnableEvents on, the value goes through the R setter and raises a property
                // change. Otherwise only the field is written.
                if (this.GradjevniDio.LogProracunU.EnableEvents)
                    this.R = tempR;
                else
                    this._r = tempR;

            }
			else
			{
				tempR = 0;
                if (this.GradjevniDio.LogProracunU.EnableEvents)
                    this.R = tempR;
                else
                    this._r = tempR;
            }

            return tempR;
		}

		public bool JeSlojZraka()
		{
			// A heterogeneous material is never treated as an air layer here, even when its air
			// flag is set.
			if (this.ChkZrakBool && !this.Materijal.HeteroBool)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		// Funkcija za ažuriranje toplinskog otpora sloja
		// Podrazumijeva se da je debljina sloja zraka ispravna
		public void AzurirajOtporSloja()
		{
			// Sloped and heterogeneous layers are skipped, because their resistance depends on the
			// preceding resistance. They are computed by IzracunOtporKoseIzolacije and
			// IzracunOtporHeterogenogSloja.
			if (!this.Materijal.KosiBool && !this.Materijal.HeteroBool)
			{
				this.IzracunOtporaSloja();
			}
		}

		// Funkcija za računanje otpora kose izolacije - KOD KOSIH ZIDOVA
		// Funkcija uzima u obzir dosadašnji otpor slojeva (ulazni otpor + svi prethodni slojevi)
		// Temelji se na formulama iz Priloga G - pogledaj formule za parsiranje alternativnog proracuna
		public float IzracunOtporKoseIzolacije(float dosadasnjiOtpor)
		{
			// The field is written directly, so no change notification is raised.
			float temp = this.KoseIzolacije.IzracunOtporaKosogSloja(dosadasnjiOtpor);
			this._r = temp;
			return temp;
		}

		// Funkcija za računanje dodatnog otpora toplini heterogenog sloja. Funkcija uzima weighted average otpora u obzir
		// Funkcija uzima u obzir dosadašnji otpor slojeva (ulazni otpor + svi prethodni slojevi)
		// Temelji se na formulama iz Priloga G - pogledaj formule za parsiranje alternativnog proracuna		
		public void IzracunOtporHeterogenogSloja(float dosadasniOtpor)
		{
			// For example, with a preceding resistance of 0.5 and a corrected total of 2.0, the
			// layer gets 1.5. A negative difference is clamped to 0.
			float rtUpper = this.KorekcijaHeteroOtpora(dosadasniOtpor);

			// Oduzmi dosadašnji otpor, kako bi ostao samo otpor sloja
			float rtKonacni = rtUpper - dosadasniOtpor;
			if (rtKonacni < 0)
			{
				rtKonacni = 0;
			}
			// Postavi dobiveni otpor sloja
			this._r = rtKonacni;
		}

		/// <summary>
		/// Returns the mean of the collection's upper and lower total-resistance bounds. For
		/// example, an upper of 2.1 and a lower of 1.9 give 2.0. The result includes the preceding
		/// resistance.
		/// </summary>
		public float KorekcijaHeteroOtpora(float dosadasnjiOtpor)
		{
			// Dohvati otpor prema upper korekciji
			float rtUpper = this.HeterogeniSlojevi.IzracunRTUpper(dosadasnjiOtpor);
			// Dohvati otport prema lower korekciji
			float rtLower = this.HeterogeniSlojevi.IzracunRTLower(dosadasnjiOtpor);
			// Uzmi srednju vrijednost oba otpora
			float rtKonacni = (rtUpper + rtLower) / 2;

			return rtKonacni;
		}
		#endregion

		#region "Events"

		#region "VisualChange - XXX"

		public event EventHandler VisualChange;

		private void OnVisualChange()
		{
			// Every On… helper raises its event only when GlobalEventsFlag is set and the
			// application is not deserializing.
			if (this.VisualChange != null)
			{
				if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialization)
				{
					this.VisualChange(this, null);
				}
			}
		}
		#endregion

		#region "ToplinskiOtporChange - XXX"

		public event EventHandler ToplinskiOtporChange;

		public void OnToplinskiOtporChange()
		{
			if (this.ToplinskiOtporChange != null)
			{
				if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialization)
				{
					this.ToplinskiOtporChange(this, null);
				}
			}
		}

		#endregion

		#region "DebljinaChanged - XXX"

		public event EventHandler DebljinaChanged;

		private void OnDebljinaChanged()
		{
			if (this.DebljinaChanged != null)
			{
				if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialization)
				{
					this.DebljinaChanged(this, null);
				}
			}
		}

		#endregion

		#region "MaterijalChanged - XXX"

		public event EventHandler MaterijalChanged;

		private void OnMaterijalChanged()
		{
			if (this.MaterijalChanged != null)
			{
				if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialization)
				{
					this.MaterijalChanged(this, null);
				}
			}
		}

		#endregion

		#region "PlosnaMasaChanged - XXX"

		public event EventHandler PlosnaMasaChanged;

		private void OnPlosnaMasaChanged()
		{
			if (this.PlosnaMasaChanged != null)
			{
				if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialization)
				{
					this.PlosnaMasaChanged(this, null);
				}
			}
		}

		#endregion

		#region "SlojPropertiesChanged - XXX"

		public event EventHandler SlojPropertiesChanged;

		private void OnSlojPropertiesChanged()
		{
			if (this.SlojPropertiesChanged != null)
			{
				if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialization)
				{
					this.SlojPropertiesChanged(this, null);
				}
			}
		}
		#endregion

		#region "SlojKorisnickiUnosChanged - XXX"

		public event EventHandler SlojKorisnickiUnosChanged;

		private void OnSlojKorisnickiUnosChanged()
		{
			if (this.SlojKorisnickiUnosChanged != null)
			{
				if (SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialization)
				{
					this.SlojKorisnickiUnosChanged(this, null);
				}
			}
		}
		#endregion

		#region "EventHandlers"

		/// <summary>
		/// Sublayer collection events are relayed. Resistance changes become this layer's
		/// ToplinskiOtporChange, and maximum-thickness changes update this layer's thickness.
		/// </summary>
		private void KosaIzolacijaCollection_ProracunChange(object sender, EventArgs e)
		{
			OnToplinskiOtporChange();
		}

		private void KosaIzolacijaCollection_MaxDebljinaChanged(object sender, EventArgs e)
		{
			AzurirajDebljinuKoseIzolacije();
		}

		private void KoseIzolacije_ErrorsListChanged(object sender, EventArgs e)
		{
			this.OnErrorsListChange();
		}

		/// <summary>
		/// Reached through the self-subscription whenever ToplinskiOtporChange is raised on this
		/// layer.
		/// </summary>
		public void Sloj_ProracunChange(object sender, EventArgs e)
		{
			this.AzurirajOtporSloja();
		}

		public void HeterogeniSloj_MaxDebljinaChange(object sender, EventArgs e)
		{
			this.AzurirajDebljinuHeteroSloja();
		}

		/// <summary>
		/// Thickness changes, material changes and heterogeneous sublayer mass changes all lead to
		/// a recomputation of mass per area.
		/// </summary>
		private void Sloj_DebljinaChanged(object sender, EventArgs e)
		{
			this.AzurirajPlosnuMasu();
		}

		private void Sloj_MaterijalChanged(object sender, EventArgs e)
		{
			this.AzurirajPlosnuMasu();
		}

		public void HeterogeniSloj_PlosnaMasaChanged(object sender, EventArgs e)
		{
			this.AzurirajPlosnuMasu();
		}

		/// <summary>
		/// Attached to ErrorsListChange in SubscribeEvents, so each error-list change reruns the
		/// full validity check.
		/// </summary>
		void Sloj_ErrorsListChange(object sender, EventArgs e)
		{
			this.CheckObjectValidity();
		}

		void HeterogeniSlojevi_ErrorsListChanged(object sender, EventArgs e)
		{
			this.OnErrorsListChange();
		}

		void HeterogeniSlojevi_CollectionChanged(object sender, EventArgs e)
		{
			this.OnErrorsListChange();
		}

		/// <summary>
		/// Thickness is updated before the resistance event, so listeners recomputing R see the new
		/// thickness.
		/// </summary>
		void HeterogeniSlojevi_ProracunChanged(object sender, EventArgs e)
		{
			this.AzurirajDebljinuHeteroSloja();
			this.OnToplinskiOtporChange();
		}
		#endregion
		#endregion
		#region "Plosna masa"

		public float IzracunPlosneMase()
		{
			float P = 0;

			// For example, 10 cm at ρ = 1800 kg/m³ gives 0.1 × 1800 = 180 kg/m². A heterogeneous
			// layer sums its sublayers instead.
			if (this.Materijal.HeteroBool)
			{
				P = IzracunPlosneMaseHetero();
			}
			else
			{
				float d = this.Debljina / 100;
				float ro = this.Ro;

				P = d * ro;
			}

			return P;
		}

		private float IzracunPlosneMaseHetero()
		{
			float rez = 0;

			// Sublayers marked as air are skipped. An empty collection gives 0.
			if (this.HeterogeniSlojevi.Count > 0)
			{
				foreach (HeterogeniSloj temp in this.HeterogeniSlojevi)
				{
					if (!temp.ZrakBool)
					{
						rez += temp.PlosnaMasa;
					}
				}
			}

			return rez;
		}
		#endregion

		#region "Internal classes"

		/// <summary>
		/// The modal editor asks, through a shared event, for the material selection form to be
		/// shown, then returns the value through the base editor.
		/// </summary>
		public class FormEditor : UITypeEditor
		{
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				SharedEvents.OnFormEditorClick(FormeZaPrikaz.GradjevniDijelovi_FrmMaterijali, null);
				return base.EditValue(context, provider, value);
			}
		}

		public class FormEditorKosi : UITypeEditor
		{
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				Sloj temp = context.Instance as Sloj;
				// The sloped-insulation form opens only for a sloped material. For other materials
				// the editor returns null.
				if (temp.Materijal.KosiBool)
				{
					SharedEvents.OnFormEditorClick(FormeZaPrikaz.GradjevniDijelovi_FrmKoseIzolacije, context.Instance);
					return base.EditValue(context, provider, value);
				}
				else
				{
					return null;
				}
			}
		}

		public class FormEditorHetero : UITypeEditor
		{
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				Sloj temp = context.Instance as Sloj;
				// The heterogeneous sublayer form opens only for a heterogeneous material. For
				// other materials the editor returns null.
				if (temp.Materijal.HeteroBool)
				{
					SharedEvents.OnFormEditorClick(FormeZaPrikaz.GradjevniDijelovi_FrmHeterogeniSlojevi, context.Instance);
					return base.EditValue(context, provider, value);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Turns a string property into an exclusive drop-down that lists only "Da" and "Ne".
		/// </summary>
		internal class cmbBool : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] arrayStrings = { "Da", "Ne" };

				return new TypeConverter.StandardValuesCollection(arrayStrings);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		internal class cmbVelicinaOtvora : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// Exclusive drop-down of the three opening classes. The middle entry is one of the
				// two spellings that the strZrakV setter maps to class 2.
				string[] arrayStrings = { "< 500", "500 - 1000", "> 1500" };

				return new TypeConverter.StandardValuesCollection(arrayStrings);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}
		#endregion
	}
}
