/*
 * Models heat transfer through the ground for a basement, keeping its inputs (ceiling and
 * above-ground wall parts, depth z, air change n, volume V, height H and heated or unheated type)
 * and the intermediate results of the last calculation. Each input setter ignores an unchanged
 * value; otherwise it raises OnProracunGubitkaChange, notifies Logika and writes only its own
 * column through ManageDB. AzurirajProracun sets U and Hg, and the Izracun helpers they call store
 * Dt, Rf, Ubf, Dw, Ubw, Uf and Uw as side effects. IzracunajHpi and IzracunajHpe read the stored
 * Dw, Uf and Uw back. The string properties feed a property grid whose nested converters offer
 * "number : name" choices.
 */
using Basics;
using DataBase;
using Proracuni.Zone;
using System;
using Proracuni.GradjevniDijelovi;
using System.ComponentModel;

namespace Proracuni.PrijenosToplinePrekoTla
{
	public class Podrum : GubitakTloGeneric, IUnsubscribe
	{
		#region Category

		/// <summary>
		/// Same text as the category written out on strVrstaPodruma, strN, strV and strH.
		/// </summary>
		public const string catVrstaPodruma = "03. Vrsta podruma";
		#endregion Category

		#region Fields

        private GradjevniDio _strop;
        private GradjevniDio _zidIznad;
		private int _vrstaPodruma;
		private float _z;
		private float _n;
		private float _v;
		private float _h;

		/// <summary>
		/// Results of the last calculation; their setters never call ManageDB, so they are not
		/// saved and are only filled by the Izracun helpers.
		/// </summary>
		private float _dt;
		private float _dw;
		private float _uf;
		private float _uw;
		private float _ubw;
		private float _ubf;
		private float _rf;

		#endregion Fields

		#region Constructor
		public Podrum() : base() { }
		public Podrum(int Id) : base(Id) { }
		public Podrum(System.Data.Common.DbDataReader dr) : base(dr) { }

		protected override void SetupFields()
		{
			base.SetupFields();
			// Only the inputs are reset here; the result fields are left as they are.
			_tip = (int)TipoviGubitkaTlo.Podrum;

            _strop = null;
            _zidIznad = null;
			_vrstaPodruma = 0;
			_z = 0;
			_n = 0;
			_v = 0;
			_h = 0;
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();
			// Listening to its own ErrorsListChange means every OnErrorsListChange raised by a
			// setter re-runs CheckObjectValidity. UnsubscribeEvents can remove this handler
			// because delegates for the same method and instance compare equal.
			ErrorsListChange += new EventHandler(Podrum_ErrorsListChange);
		}

		public override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();
			ErrorsListChange -= new EventHandler(Podrum_ErrorsListChange);
		}
		#endregion Constructor

		#region Properties

		#region Basic

		[IdejniProjektVisible(false),
		SlobodnostojeceVisible(false),
		StambeneNestambeneVisible(false),
		Browsable(false),
		EnergetskiCertifikatVisible(false),
		GlavniProjektVisible(false)]
		public override string ObjectName
		{
			get { return "Podrum"; }
		}

		#region Strop

		[Category("01. Osnovni podaci"),
		DisplayName("Strop"),
		DefaultValue(""),
		Description("Strop."),
		PropertyOrder(7),
		ReadOnly(false),
		TypeConverter(typeof(cmbStropovi))]
		public string strStrop
		{
			get { return (Strop != null) ? Strop.Naziv : ""; }
			set
			{
				// The combo entry starts with the part's id before the first colon.
				// Convert.ToInt32 accepts the trailing space, so "12 : name" gives 12. Text
				// without a colon makes IndexOf return -1 and Substring throw.
				int gradjevniDioId = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				Strop = GradjevniDioCollection.Instance.Find(gradjevniDioId);
			}
		}

		[Browsable(false)]
		public GradjevniDio Strop
		{
			get { return _strop; }
			set
			{
				if (_strop != value)
				{
                    // The old ceiling is unhooked before the field is replaced and the new one
                    // hooked after. This keeps the currently selected ceiling as the only one that
                    // triggers LogProracunU_UChanged; doing it in the other order would leave the
                    // old part subscribed.
                    if (_strop != null) _strop.LogProracunU.UChanged -= new EventHandler(LogProracunU_UChanged);
					_strop = value;
                    if (_strop != null) _strop.LogProracunU.UChanged += new EventHandler(LogProracunU_UChanged);

					OnProracunGubitkaChange();

					Logika.OnPropertyValueChanged();
					OnErrorsListChange();
					// Only the IdStrop column is written; IdStrop is the saved form of this
					// reference and reads 0 when no ceiling is set.
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdStrop"));
				}
			}
		}

		[Browsable(false),
		DataBase(true)]
		public int IdStrop
		{
			get
			{
				if (Strop != null) return Strop.Id;
				else return 0;
			}
			set
			{
				// Assigning an id goes through the Strop setter, with the same resubscription,
				// recalculation and database write as a grid edit.
				Strop = GradjevniDioCollection.Instance.Find(value);
			}
		}

		#endregion Strop

		#region ZidIznad

		[DisplayName("Zid iznad nivoa tla"),
		ReadOnly(false),
		Description("Građevni dio - zid iznad nivoa tla."),
		Category("01. Osnovni podaci"),
		PropertyOrder(8),
		TypeConverter(typeof(cmbZidIznad)),
		DefaultValue("")]
		public string strZidIznad
		{
			get { return (ZidIznad != null) ? ZidIznad.Naziv : ""; }
			set
			{
				// Same "id : name" parsing as strStrop.
				int gradjevniDioId = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				ZidIznad = GradjevniDioCollection.Instance.Find(gradjevniDioId);
			}
		}

		[Browsable(false)]
		public GradjevniDio ZidIznad
		{
			get { return _zidIznad; }
			set
			{
				if (_zidIznad != value)
				{
                    // Same unhook-then-hook order as for Strop, so a U change in the selected wall
                    // above ground triggers LogProracunU_UChanged.
                    if (_zidIznad != null) _zidIznad.LogProracunU.UChanged -= new EventHandler(LogProracunU_UChanged);
					_zidIznad = value;
                    if (_zidIznad != null) _zidIznad.LogProracunU.UChanged += new EventHandler(LogProracunU_UChanged);

					OnProracunGubitkaChange();

					Logika.OnPropertyValueChanged();
					OnErrorsListChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZidIznad"));
				}
			}
		}

		[Browsable(false),
		DataBase(true)]
		public int IdZidIznad
		{
			get
			{
				if (ZidIznad != null) return ZidIznad.Id;
				else return 0;
			}
			set
			{
				ZidIznad = GradjevniDioCollection.Instance.Find(value);
			}
		}

		#endregion ZidIznad

		#region Z

		[Description("Dubina podruma ispod razine tla [m]."),
		DefaultValue("0,00"),
		DisplayName("z"),
		PropertyOrder(15),
		ReadOnly(false),
		Category("01. Osnovni podaci")]
		public string strZ
		{
			get { return string.Format("{0:0.00}", Z); }
			set
			{
				float tmpZ;
				// A failed parse leaves tmpZ at 0, so unreadable text sets z to 0 and activates
				// error PTPT-05. float.TryParse uses the current culture here.
				float.TryParse(value, out tmpZ);
				Z = tmpZ;
			}
		}

		[DataBase(true),
		Browsable(false)]
		public float Z
		{
			get { return _z; }
			set
			{
				// The equality check stops an identical reassigned value from recalculating and
				// writing to the database again.
				if (_z != value)
				{
					_z = value;
					OnProracunGubitkaChange();

					Logika.OnPropertyValueChanged();
					// Z feeds error PTPT-05, so unlike the N, V and H setters this one raises
					// OnErrorsListChange.
					OnErrorsListChange();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Z"));
				}
			}
		}

		#endregion Z

		#region VrstaPodruma

		[DataBase(true),
		Browsable(false)]
		public int VrstaPodruma
		{
			get { return _vrstaPodruma; }
			set
			{
				if (_vrstaPodruma != value)
				{
					_vrstaPodruma = value;

					// The type decides whether n, V, H and the wall above ground are editable, so
					// the read-only flags are refreshed before the recalculation is raised.
					RefreshPropertiesReadOnlyAttribute();
					OnProracunGubitkaChange();

					Logika.OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "VrstaPodruma"));
				}
			}
		}

		[Description("Vrsta podruma."),
		Category("03. Vrsta podruma"),
		TypeConverter(typeof(cmbVrstaPodruma)),
		ReadOnly(false),
		DisplayName("Vrsta podruma"),
		PropertyOrder(41),
		DefaultValue("Grijani podrum")]
		public string strVrstaPodruma
		{
			get
			{
				string retVal = "";
				// Any value other than the two known types shows an empty string.
				switch (VrstaPodruma)
				{
					case (int)VrsteGubitakaTloPodrum.GrijaniPodrum:
						retVal = "Grijani podrum";
						break;
					case (int)VrsteGubitakaTloPodrum.NegrijaniPodrum:
						retVal = "Negrijani podrum";
						break;
				}
				return retVal;
			}
			// The combo number is one higher than the stored value: "1 : Grijani podrum" stores 0
			// and "2 : Negrijani podrum" stores 1.
			set { VrstaPodruma = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1; }
		}

		#endregion VrstaPodruma

		#region N

		[DisplayName("n"),
		PropertyOrder(42),
		Category("03. Vrsta podruma"),
		Description("Provjetravanje podruma, u broju izmjena zraka pod satu [1/h]."),
		DefaultValue("0,00"),
		ReadOnly(false)]
		public string strN
		{
			get { return string.Format("{0:0.00}", N); }
			set
			{
				float tmpN;
				// Unreadable text becomes 0, as for strZ.
				float.TryParse(value, out tmpN);
				N = tmpN;
			}
		}

		[Browsable(false),
		DataBase(true)]
		public float N
		{
			get { return _n; }
			set
			{
				if (_n != value)
				{
					_n = value;
					OnProracunGubitkaChange();

					Logika.OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N"));
				}
			}
		}

		#endregion N

		#region V

		[Category("03. Vrsta podruma"),
		DisplayName("V"),
		PropertyOrder(43),
		Description("Obujam zraka u podrumu [m3]."),
		DefaultValue("0,00"),
		ReadOnly(false)]
		public string strV
		{
			get { return string.Format("{0:0.00}", V); }
			set
			{
				float tmpV;
				float.TryParse(value, out tmpV);
				V = tmpV;
			}
		}

		[Browsable(false),
		DataBase(true)]
		public float V
		{
			get { return _v; }
			set
			{
				if (_v != value)
				{
					_v = value;
					OnProracunGubitkaChange();

					Logika.OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V"));
				}
			}
		}

		#endregion V

		#region H

		[Category("03. Vrsta podruma"),
		DisplayName("H"),
		PropertyOrder(44),
		Description("Visina podruma iznad zemlje, uključujući debljinu podne ploče prizemlja [m]."),
		DefaultValue("0,00"),
		ReadOnly(false)]
		public string strH
		{
			get { return string.Format("{0:0.00}", H); }
			set
			{
				float tmpH;
				float.TryParse(value, out tmpH);
				H = tmpH;
			}
		}

		[Browsable(false),
		DataBase(true)]
		public float H
		{
			get { return _h; }
			set
			{
				if (_h != value)
				{
					_h = value;
					OnProracunGubitkaChange();

					Logika.OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "H"));
				}
			}
		}

		#endregion H

		#endregion Basic

		#region Results

		/// <summary>
		/// The result setters only notify Logika; they neither recalculate nor write to the
		/// database.
		/// </summary>
		[Browsable(false)]
		public float Dt
		{
			get { return _dt; }
			set
			{
				if (_dt != value)
				{
					_dt = value;
					Logika.OnPropertyValueChanged();
				}
			}
		}

		#region strDt

		[Category("04. Rezultati proračuna"),
		DisplayName("Dt"),
		PropertyOrder(402),
		Description("Ukupna ekvivalentna debljina - pod [m]."),
		DefaultValue("0,00"),
		ReadOnly(true)]
		public string strDt
		{
			get { return string.Format("{0:0.00}", Dt); }
		}

		#endregion strDt

		[Browsable(false)]
		public float Dw
		{
			get { return _dw; }
			set
			{
				if (_dw != value)
				{
					_dw = value;
					Logika.OnPropertyValueChanged();
				}
			}
		}

		#region strDw

		[Category("04. Rezultati proračuna"),
		DisplayName("Dw"),
		PropertyOrder(403),
		Description("Ukupna ekvivalentna debljina - podrumski zid [m]."),
		DefaultValue("0,00"),
		ReadOnly(true)]
		public string strDw
		{
			get { return string.Format("{0:0.00}", Dw); }
		}

		#endregion strDw

		[Browsable(false)]
		public float Uf
		{
			get { return _uf; }
			set
			{
				if (_uf != value)
				{
					_uf = value;
					Logika.OnPropertyValueChanged();
				}
			}
		}

		#region strUf

		[DisplayName("Uf"),
		Description("Koeficijent prolaska topline dijela poda iznad sanitarnog međuprostora (između unutarnjeg prostora i prostora ispod poda) [W/m2K].."),
		DefaultValue("0,00"),
		PropertyOrder(404),
		Category("04. Rezultati proračuna"),
		ReadOnly(true)]
		public string strUf
		{
			get { return string.Format("{0:0.00}", Uf); }
		}

		#endregion strUf

		[Browsable(false)]
		public float Uw
		{
			get { return _uw; }
			set
			{
				if (_uw != value)
				{
					_uw = value;
					Logika.OnPropertyValueChanged();
				}
			}
		}

		#region strUw

		[DisplayName("Uw"),
		PropertyOrder(405),
		Description("Koeficijent prolaska topline zidova prostora ispod poda, smještenih iznad razine tla [W/m2K]."),
		DefaultValue("0,00"),
		ReadOnly(true),
		Category("04. Rezultati proračuna")]
		public string strUw
		{
			get { return string.Format("{0:0.00}", Uw); }
		}

		#endregion strUw

		[Browsable(false)]
		public float Ubw
		{
			get { return _ubw; }
			set
			{
				if (_ubw != value)
				{
					_ubw = value;
					Logika.OnPropertyValueChanged();
				}
			}
		}

		#region strUbw

		[Category("04. Rezultati proračuna"),
		PropertyOrder(406),
		DisplayName("Ubw"),
		Description("Koeficijent prolaska topline podrumskih zidova [W/(m2K)]."),
		DefaultValue("0,00"),
		ReadOnly(true)]
		public string strUbw
		{
			get { return string.Format("{0:0.00}", Ubw); }
		}

		#endregion strUbw

		[Browsable(false)]
		public float Rf
		{
			get { return _rf; }
			set
			{
				if (_rf != value)
				{
					_rf = value;
					Logika.OnPropertyValueChanged();
				}
			}
		}

		#region strRf

		[Category("04. Rezultati proračuna"),
		ReadOnly(true),
		DisplayName("Rf"),
		PropertyOrder(407),
		Description("Toplinski otpor podne konstrukcije [m<sup>2</sup>K/W]."),
		DefaultValue("0,00")]
		public string strRf
		{
			get { return string.Format("{0:0.00}", Rf); }
		}

		#endregion strRf

		[Browsable(false)]
		public float Ubf
		{
			get { return _ubf; }
			set
			{
				if (_ubf != value)
				{
					_ubf = value;
					Logika.OnPropertyValueChanged();
				}
			}
		}

		#region strUbf

		[Category("04. Rezultati proračuna"),
		PropertyOrder(408),
		DisplayName("Ubf"),
		Description("Koeficijent prolaska topline kroz pod podruma [W/(m<sup>2</sup>K)]."),
		DefaultValue("0,00"),
		ReadOnly(true)]
		public string strUbf
		{
			get { return string.Format("{0:0.00}", Ubf); }
		}

		#endregion strUbf

		#endregion Results

		#endregion Properties

		#region Validation & Logic

		#region ErrorList

		protected override void InitializeErrorList()
		{
			base.InitializeErrorList();
			// Registers the two basement checks; CheckObjectValidity switches their Active flags.
			ErrorList.AddError("PTPT-05", "Dubina podruma ispod razine tla (z) nije definirana!", strTip, this, CustomErrorType.Error, Zona.NazivZone, false);
			ErrorList.AddError("PTPT-06", "Građevni dio (Strop) nije definiran!", strTip, this, CustomErrorType.Error, Zona.NazivZone, false);
		}

		public override void CheckObjectValidity()
		{
			base.CheckObjectValidity();
			// Only a depth of exactly 0 counts as undefined; a negative z is not flagged here.
			ErrorList.GetError("PTPT-05").Active = Z == 0;
			ErrorList.GetError("PTPT-06").Active = Strop == null;
		}

		#endregion ErrorList

		#region Logic

		public override void AzurirajProracun()
		{
			// U and Hg are assigned before the base call, so anything the base step reads from
			// them is current.
			U = IzracunU();
			Hg = IzracunHg();

			base.AzurirajProracun();
		}

		private float IzracunU()
		{
			float retVal = 0.0f;

			float lambdaTlo = 0.0f;
			float bCrt = BCrta;
			float z = Z;
			float dt = 0.0f;
			float ubf = 0.0f;
			float dw = 0.0f;
			float ubw = 0.0f;
			float a = A; //  Površina poda
			float p = P; //  Opseg poda

			// Without a soil type lambda stays 0, which makes Ubf and Ubw 0.
			if (VrstaTla != null)
				lambdaTlo = VrstaTla.Lambda;

			// The order matters: Ubf needs dt, and Ubw needs both dt and dw. Each helper also
			// stores its own result property.
			dt = IzracunDt();
			ubf = IzracunUbf(lambdaTlo, dt, bCrt, z);
			dw = IzracunDw(lambdaTlo);
			ubw = IzracunUbw(lambdaTlo, z, dt, dw);

			// Heated case: floor and buried-wall U weighted by their areas. With a = 100, ubf =
			// 0.3, z = 2, p = 40 and ubw = 0.5, this gives (30 + 40) / (100 + 80) ≈ 0.389.
			if (VrstaPodruma == (int)VrsteGubitakaTloPodrum.GrijaniPodrum)
				retVal = (a * ubf + z * p * ubw)
						/ (a + z * p);
			else
			{
				//  Može poslužiti za "negrijani podrum"! (izraz + parametar)
				float h = H;
				float n = N;
				float v = V;

				// Mogla bi biti "null"
				float uwZid = 0.0f;
				float uwPod = 0.0f;

				// Uw and Uf are only overwritten when the part is set; otherwise they keep their
				// earlier value, and IzracunajHpi and IzracunajHpe read them from there.
				if (ZidIznad != null)
				{
					uwZid = ZidIznad.LogProracunU.U;
					Uw = uwZid;
				}
				if (Strop != null)
				{
					uwPod = Strop.LogProracunU.U;
					Uf = uwPod;
				}

				// The ceiling U is in series with the ground, wall-above-ground and ventilation
				// terms taken per floor area. With no ceiling, uwPod stays 0 and 1/0 is positive
				// infinity, so with finite other terms the result is 0.
				retVal = 1 / (1 / uwPod + a / (a * ubf + z * p * ubw + h * p * uwZid + 0.33f * n * v));
			}

			// Any result that SharedGlobals.NumberIsValid rejects becomes 0.
			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			return retVal;
		}

		private float IzracunHg()
		{
			float retVal = 0.0f;

			float lambdaTlo = 0.0f;
			float bCrt = BCrta;
			float z = Z;
			float dt = 0.0f;
			float ubf = 0.0f;
			float dw = 0.0f;
			float ubw = 0.0f;
			float a = A; //  Površina poda
			float p = P; //  Opseg poda

			if (VrstaTla != null)
				lambdaTlo = VrstaTla.Lambda;

			dt = IzracunDt();
			ubf = IzracunUbf(lambdaTlo, dt, bCrt, z);
			dw = IzracunDw(lambdaTlo);
			ubw = IzracunUbw(lambdaTlo, z, dt, dw);


			// Heated case: floor and buried-wall conductances plus perimeter times ValuePsi. Using
			// the numbers above with ValuePsi = 0.1 gives 30 + 40 + 4 = 74.
			if (VrstaPodruma == (int)VrsteGubitakaTloPodrum.GrijaniPodrum)
				retVal = a * ubf + z * p * ubw + p * ValuePsi;
			else
			{
				// IzracunU runs the Dt, Ubf, Dw and Ubw helpers again and stores the same values a
				// second time.
				float u = IzracunU();

				retVal = a * u + p * ValuePsi;
			}

			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			return retVal;
		}

		private float IzracunDt()
		{
			float retVal = 0.0f;

			float deltaIzolacijaPoda = W / 100;     // Podatak daje korisnik u cm, a koristi se u m
			float lambdaTlo = 0.0f;
			float rf = 0.0f;
			float rsi = 0.0f;
			// rsi is 0 and rsa is 0.17, so dt = W/100 + lambda·(Rf + 0.17). For W = 10 cm, lambda
			// = 2 and Rf = 2.5, that is 0.1 + 2·2.67 = 5.44 m.
			float rsa = 0.17f;
			float dt = 0.0f;

			if (VrstaTla != null)
				lambdaTlo = VrstaTla.Lambda;
			// Rf is only refreshed when a floor part is set; without one, rf starts at 0.
			if (Pod != null)
			{
				rf = Pod.LogProracunU.GetRf();
				Rf = rf;
			}

			rf = rf + rsi;
			rf = rf + rsa;
			dt = deltaIzolacijaPoda;
			retVal = dt + lambdaTlo * rf;

			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			Dt = retVal;

			return retVal;
		}

		private float IzracunUbf(float lambdaTlo, float dt, float bCrt, float z)
		{
			float retVal = 0.0f;
			float tmpDt = 0.0f;

			tmpDt = dt + z / 2;

			// When dt + z/2 is below BCrta the logarithmic form is used, otherwise the linear one;
			// 3.1415 approximates π. With lambda = 2, BCrta = 5, dt = 5.44 and z = 2, 6.44 ≥ 5, so
			// Ubf = 2 / (0.457·5 + 6.44) ≈ 0.229.
			if (tmpDt < bCrt)
				retVal = 2 * lambdaTlo / (3.1415f * bCrt + dt + z / 2) * (float)(Math.Log(3.1415 * bCrt / (dt + z / 2) + 1));
			else
				retVal = lambdaTlo / (0.457f * bCrt + dt + z / 2);

			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			Ubf = retVal;

			return retVal;
		}

		private float IzracunDw(float lambdaTlo)
		{
			float retVal = 0.0f;
			float rw = 0.0f;
			float rsi = 0.13f;             //    prema normi EN ISO 13786 iznosi 0,13 m2K/W 
			float rsa = 0.04f; //    prema normi EN ISO 13786 iznosi 0,04 m2K/W 

			// Zid, not ZidIznad, supplies Rw; without it only the two surface resistances count.
			// With lambda = 2 and Rw = 1.83, dw = 2·(1.83 + 0.17) = 4.0.
			if (Zid != null)
			{
				rw = Zid.LogProracunU.GetRw();
			}

			rw = rw + rsi;
			rw = rw + rsa;

			retVal = lambdaTlo * rw;

			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			Dw = retVal;

			return retVal;
		}

		private float IzracunUbw(float lambdaTlo, float z, float dt, float dw)
		{
			float retVal = 0.0f;

			// With lambda = 2, z = 2, dt = 5.44 and dw = 4, this is 0.637 · 1.366 · ln 1.5 ≈
			// 0.353. A depth of 0 divides by zero, and the validity check turns the result into 0.
			retVal = ((2 * lambdaTlo / (3.1415f * z)) * (1 + (0.5f * dt / (dt + z))) * (float)Math.Log(z / dw + 1));

			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			Ubw = retVal;

			return retVal;
		}

		protected override float IzracunajHpi()
		{
			float retVal = 0.0f;

			// Each term is a conductance scaled by sqrt(2 / ((1 + delta/d)² + 1)): one for the
			// floor (area a, d = dt) and one for the buried wall (area z·p, d = dw).
			if (VrstaPodruma == (int)VrsteGubitakaTloPodrum.GrijaniPodrum)
			{
				float a = A;
				float lambdaTlo = 0.0f;
				float deltaTlo = 0.0f;
				float p = P;
				float dw = 0.0f;
				float dt = 0.0f;
				float z = Z;

				if (VrstaTla != null)
				{
					lambdaTlo = VrstaTla.Lambda;
					deltaTlo = VrstaTla.Delta;
				}
				dt = IzracunDt();
				// dt is recomputed, but dw is taken from the stored Dw, so it holds whatever the
				// last IzracunDw produced.
				dw = Dw;

				retVal = a * (lambdaTlo / dt) * (float)Math.Sqrt(2 / (Math.Pow(1 + deltaTlo / dt, 2) + 1)) + z * p * (lambdaTlo / dw) * (float)Math.Sqrt(2 / (Math.Pow(1 + deltaTlo / dw, 2) + 1));
			}
			else
			{
				//  Može poslužiti za negrijani
				float a = A;
				// Uf and Uw are the values stored by the last unheated IzracunU; they are not read
				// from the parts here.
				float uf = Uf;
				float z = Z;
				float p = P;

				float lambdaTlo = 0.0f;
				float deltaTlo = 0.0f;

				if (VrstaTla != null)
				{
					lambdaTlo = VrstaTla.Lambda;
					deltaTlo = VrstaTla.Delta;
				}

				float h = H;    //  Visina podruma iznad zemlje, uključujući debljinu podne ploče prizemlja [m]
				float uw = Uw;
				float n = N;    //  Izmjena zraka u podrumu
				float v = V;    //  Obujam podruma
				float psit = 0.33f;

				// The ceiling term is 1 / (a * uf). The result is raised to the power -1, so zero
				// terms give infinity and then 0.
				retVal = (float)Math.Pow(1 / (a * uf) + 1 / ((a + z * p) * lambdaTlo / deltaTlo + h * p * uw + psit * n * v), -1);
			}

			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			return retVal;
		}

		protected override float IzracunajHpe()
		{
			float retVal = 0.0f;

			if (VrstaPodruma == (int)VrsteGubitakaTloPodrum.GrijaniPodrum)
			{
				// This a is the constant 0.37, not the floor area. The floor area is read as povrsinaPoda
				// in the other branch.
				float a = 0.37f;
				float p = P;
				float lambdaTlo = 0.0f;
				float deltaTlo = 0.0f;

				if (VrstaTla != null)
				{
					lambdaTlo = VrstaTla.Lambda;
					deltaTlo = VrstaTla.Delta;
				}

				float z = Z;
				float dt = 0.0f;
				float dw = 0.0f;

				// As in IzracunajHpi, dt is recomputed while dw comes from the stored Dw.
				dt = IzracunDt();
				dw = Dw;

				// Math.Pow(Math.E, -z/delta) weights the floor term against the wall term. With z
				// = 0 the weight is 1 and the wall term drops out, since 1 - 1 = 0.
				retVal = a * p * lambdaTlo * (float)(Math.Pow(Math.E, -z / deltaTlo) * Math.Log(deltaTlo / dt + 1) + 2 * (1 - Math.Pow(Math.E, -z / deltaTlo)) * Math.Log(deltaTlo / dw + 1));
			}
			else
			{
				//  Može poslužiti za negrijani
				float a = 0.37f;

				float psit = 0.33f;
				float n = N;
				float v = V;

				float lambdaTlo = 0.0f;
				float deltaTlo = 0.0f;

				if (VrstaTla != null)
				{
					lambdaTlo = VrstaTla.Lambda;
					deltaTlo = VrstaTla.Delta;
				}

				float z = Z;
				float dt = 0.0f;

				dt = IzracunDt();

				float h = H;
				float povrsinaPoda = A;
				float uf = Uf;
				float p = P;

				float uw = Uw;

				// The stored ceiling conductance A·Uf is combined in series with the ground,
				// wall-above-ground and ventilation terms; the stored Uf and Uw are used, not the
				// current parts.
				retVal = povrsinaPoda * uf * (a * p * lambdaTlo * (2 - (float)Math.Pow(Math.E, -z / deltaTlo)) * (float)Math.Log(deltaTlo / dt + 1) + h * p * uw + psit * n * v) / ((povrsinaPoda + z * p) * lambdaTlo / deltaTlo + h * p * uw + psit * n * v + povrsinaPoda * uf);


			}

			if (!SharedGlobals.NumberIsValid(retVal))
				retVal = 0.0f;

			return retVal;
		}

		#endregion Logic

		#endregion Validation & Logic

		#region Methods

		public override void RefreshPropertiesReadOnlyAttribute()
		{
			base.RefreshPropertiesReadOnlyAttribute();

			bool readOnly = true;

			if (VrstaPodruma == (int)VrsteGubitakaTloPodrum.GrijaniPodrum)
				readOnly = false;
			else
				readOnly = true;

			// readOnly is true for an unheated basement, and its negation is passed. So n, V, H
			// and the wall above ground are read-only for a heated basement and editable for an
			// unheated one, the only case whose formulas use them.
			EditAttribute("strN", "isReadOnly", !readOnly);
			EditAttribute("strV", "isReadOnly", !readOnly);
			EditAttribute("strH", "isReadOnly", !readOnly);
			EditAttribute("strZidIznad", "isReadOnly", !readOnly);
		}

		protected override void HandleGradjevniDioRemoval(GradjevniDio gradjevniDio)
		{
			base.HandleGradjevniDioRemoval(gradjevniDio);

			// Clearing through the setters unhooks UChanged, raises recalculation and stores id 0
			// for the removed part.
			if (Strop == gradjevniDio)
				Strop = null;
			if (ZidIznad == gradjevniDio)
				ZidIznad = null;
		}

		#endregion Methods

		#region EventHandling

		private void Podrum_ErrorsListChange(object sender, EventArgs e)
		{
			// Validity is recomputed before OnErrorsListChanged is raised, so listeners see
			// current Active flags.
			CheckObjectValidity();
			OnErrorsListChanged();
		}

		#endregion EventHandling

		#region ComboBox

		internal class cmbZidIznad : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				// Supported and exclusive both true make the grid show a drop-down limited to
				// these entries.
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// Lists the walls of SharedGlobals' active zone, which is not necessarily this
				// object's Zona. Entries pair Naziv with Id, which the strZidIznad setter parses
				// back.
				return new StandardValuesCollection(GradjevniDioCollection.Instance.GetIdentifiedColumn<GradjevniDio>("Naziv", GradjevniDioCollection.Instance.GetListZidoviByZone(SharedGlobals.Instance.ActiveZona as Zona), "Id"));
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		internal class cmbVrstaPodruma : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// The leading numbers are what the strVrstaPodruma setter reduces by one.
				string[] valuePairs = { "1 : Grijani podrum", "2 : Negrijani podrum" };
				return new StandardValuesCollection(valuePairs);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		internal class cmbStropovi : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// Ceilings of the active zone from GetListStropovi1ByZone, in the same Naziv and
				// Id form that strStrop parses.
				return new StandardValuesCollection(GradjevniDioCollection.Instance.GetIdentifiedColumn<GradjevniDio>("Naziv", GradjevniDioCollection.Instance.GetListStropovi1ByZone(SharedGlobals.Instance.ActiveZona as Zona), "Id"));
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}

		}

		#endregion ComboBox
	}
}
