/*
 * Models one calculation zone of a building as an editable property-grid object backed by one row
 * of the Zone table. A new zone inserts its row when constructed, a loaded zone is filled from a
 * data reader, and most persisted setters raise change events and then write their own column
 * through ManageDB. Changes that affect results raise the private ProracunChange event, and this
 * zone answers it with AzurirajProracun. That method refreshes floor totals from EtazaCollection,
 * operating hours parsed from the period texts, the heated air volume, the shape factor and both
 * twelve-month temperature arrays. Mass-related changes raise MasivnostZgradeChangeNeeded, which
 * recomputes the mean surface mass, in automatic mode the wall type, and then Cm. Validation asks
 * other calculations for their state through SharedEvents requests that fill SharedGlobals slots,
 * and the nested converters supply the grid combo lists whose "n:" prefixes the string setters
 * parse back into catalogue Ids or row numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing.Design;
using Basics;
using DataBase;
using DataBase.Catalogs;
using Proracuni;
using Proracuni.GradjevniDijelovi;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.KlimatskiPodaci;
using Proracuni.NSCertifikat;
using Proracuni.Otvori;
using Proracuni.ProjectNew;
using Proracuni.XMLExport3;

namespace Proracuni.Zone
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid unfold a Zona that is shown as a nested
	/// property. Each instance stands for one row of the Zone table keyed by Id, and IUnsubscribe
	/// exposes UnsubscribeEvents so the static event subscriptions can be released.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Zona : Logika, IDatabaseObject, IUnsubscribe
	{
		#region Constants

		/// <summary>
		/// The numeric prefixes on the category names fix the order of the grid sections, because
		/// the property grid sorts categories alphabetically. Every browsable property below picks
		/// one of these seven names.
		/// </summary>
		public const string catOsnovniPodaci = "01. Osnovni podaci";
		public const string catNamjenaZone = "02. Vrsta i namjena zone";
		public const string catDimenzije = "03. Dimenzije zone";
		public const string catTemperature = "04. Temperature i vlažnost";
		public const string catVrijemeRada = "05. Vrijeme rada";
		public const string catNacinGrijanja = "06. Način grijanja i hlađenja";
		public const string catToplinskiKapacitet = "07. Toplinski kapacitet";
		#endregion

		#region Fields

		/// <summary>
		/// Primary key of the zone row. It is set to one past the table's largest Id when a zone is
		/// created, or it is filled from the reader when a zone is loaded.
		/// </summary>
		private int _Id;
		private string _NazivZone = "";
		private string _ulicaIKucniBroj = "";
		private string _postanskiBroj = "";
		private string _mjesto = "";
		/// <summary>
		/// Field initializers run before every constructor body. SetupFields later overwrites
		/// _vrstaZone and _nacinGrijanja, and also _Te and _Fi_e when a city is active. Ti, Ti_C
		/// and Fi_i keep these Settings defaults until loaded or edited values replace them.
		/// </summary>
		private float _Ti = Settings.Instance.Zone_Ti;
		private float _Ti_C = Settings.Instance.Zone_Ti_C;
		private float _Te = 0.0f;
		private float _Fi_e = 0.0f;
		private float _Fi_i = Settings.Instance.Zone_Fi_i;
		private float _oplosjeGrijanogProstora = 0.0f;
		private float _obujamGrijanogProstora = 0.0f;
		private float _ukupniAk = 0;
		/// <summary>
		/// Both monthly arrays are allocated once and refilled in place by AzurirajProracun. Code
		/// that holds the array returned by Theta_int_m or Theta_e_m therefore sees later updates
		/// without fetching it again.
		/// </summary>
		private float[] _theta_int_m = new float[12]; // 12 mjeseci
		private float[] _theta_e_m = new float[12];
		private float _obujamGrijanogZraka = 0.0f;
		private float _faktorOblikaZgrade = 0.0f;
		private string _nazivZgrade = "";
		private string _lokacijaZgrade = "";
		private string _katastarskaOpcina = "";
		/// <summary>
		/// The settlement record starts at the collection default set in SetupFields. IdNaselje
		/// reads its Id, so it has to stay non-null for saving.
		/// </summary>
		private Naselja_Record _naselje;
		private string _oznakaCertifikata = "";
		/// <summary>
		/// Certificate print options start at 1, so a new zone reads as printing both suggestions
		/// and norms until the user changes them.
		/// </summary>
		private int _certifikatIspisPrijedlozi = 1;
		private int _certifikatIspisNorme = 1;
		/// <summary>
		/// Af is the conditioned floor area. It is the only dimension the Cm calculation multiplies
		/// by, so a change to it triggers the mass recalculation.
		/// </summary>
		private float _af = 0.0f;
		/// <summary>
		/// A value of 0 means "not counted yet". The BrojEtaza getter recounts the floors whenever
		/// it finds 0.
		/// </summary>
		private int _brojEtaza = 0;
		private float _visinaEtaze = 0.0f;
		/// <summary>
		/// The zone settings object is created in the parameterless constructor. Zones loaded from
		/// the database create it on first access through the PostavkeZone property.
		/// </summary>
		private PostavkeZone _postavkeZone;
		/// <summary>
		/// SetupFields replaces the Settings-based zone type and heating method with catalogue
		/// defaults. The DHW heating and cooling methods keep these Settings values until loaded
		/// data overrides them.
		/// </summary>
		private VrstaZona _vrstaZone = VrstaZonaCollection.Instance.Find(Settings.Instance.Zone_VrstaZone);
		private NacinGrijanja _nacinGrijanja = NacinGrijanjaCollection.Instance.Find(Settings.Instance.ZoneNacinGrijanja);
		private NacinGrijanjaPTV _nacinGrijanjaPTV = NacinGrijanjaPTVCollection.Instance.Find(Settings.Instance.ZoneNacinGrijanjaPTV);
		private NacinHladjenja _nacinHladjenja = NacinHladjenjaCollection.Instance.Find(Settings.Instance.ZoneNacinHladjenja);
		/// <summary>
		/// The space type decides whether Ti and Ti_C come from manual entry or from the catalogue.
		/// It also decides whether their grid rows are editable.
		/// </summary>
		private VrstaObjektaTemperature _vrstaObjektaTemperature;
		/// <summary>
		/// This stays null until it is loaded or first read. The getter then falls back to the
		/// default for residential or non-residential zones.
		/// </summary>
		private VrijemeRada _vrijemeRada;

		//prema novom tehničkom propisu
		private double _zona_E_ren = 0;
		/// <summary>
		/// These energy totals are plain storage. Their properties neither save nor raise events,
		/// so other calculation code fills and reads them directly.
		/// </summary>
		private double _zona_E_ren1 = 0;
		private double _zona_E_del_HCW = 0;
		private double _zona_El = 0;
		private double _zona_E_sol = 0;
		private double _zona_E_del_aux = 0;
		/// <summary>
		/// 1 selects the user-entered renewable ratios. Any other value makes Zona_R_ren_1 and
		/// Zona_R_ren_2 return the calculated ones.
		/// </summary>
		private int _korisnickiUnos_R_ren = 0;
		/// <summary>
		/// The *_izracun fields hold calculated ratios. The fields without that suffix hold the
		/// user's entries, which are persisted.
		/// </summary>
		private double _zona_r_ren_1_izracun = 0;
		private double _zona_r_ren_2_izracun = 0;
		private double _zona_r_ren_1 = 0;
		private double _zona_r_ren_2 = 0;

		//parametri za PRE kalkulaciju (nismo ih stavili u zasebni objekt radi lakše implementacije)
		private string _zonaPeriodKoristenja = "00:00 - 24:00";
		/// <summary>
		/// Operating-hour parameters. AzurirajProracun writes the hour counts into these fields,
		/// but while a catalogue operating time is selected, the property getters return the
		/// catalogue values instead.
		/// </summary>
		private float _zonaTKor = 0;
		private float _zonaTv_mech = 0;
		private float _zonaV_a = 0;
		private string _zonaPeriodKoristenjaH = "00:00 - 24:00"; //period korišetenja (za grijanje/hlađenje)
		private float _zonaT_d = 0;
		private float _zonaD_use_tj = 0;
		private float _zonaD_use_a = 0;

		//energetski certifikat
		private int _zgradaSJednimStanom = 0;
		private int _zgradaNulteEnergije = 0;
		private int _novaZgrada = 0;
		private int _rekonstrukcija = 0;
		private int _rekonstrukcijaViseOd50 = 0;
		/// <summary>
		/// The building purpose is lazily defaulted by its getter, so IdNamjeneZgrade can always
		/// read an Id.
		/// </summary>
		private NamjenaZgrade _namjenaZgrade;
		/// <summary>
		/// SetupFields sets this to the first catalogue entry. In automatic mass mode the mass
		/// recalculation may later replace it.
		/// </summary>
		private TipPregradnihZidova _tipPregradnihZidova;

		// masivnost
		private int _autoMasivnost = 0;
		/// <summary>
		/// The area-weighted mean surface mass of the zone's building parts and openings, in kg/m².
		/// It is refreshed by Azuriraj_M_crt and never saved.
		/// </summary>
		private float _m_crt = 0;

		/// <summary>
		/// The table is only held and handed out. It is neither saved nor recalculated here.
		/// </summary>
		private DataTable _lightweightTable;

		/// <summary>
		/// How thermal bridges are taken into account. It is persisted through the
		/// VrstaToplinskiMostovi Id column.
		/// </summary>
		private KorekcijaToplinskihMostova _korekcijaToplinskihMostova;
		#endregion

		#region Constructors

		public Zona()
		{
			// SetupFields runs before the insert so that the new row is built from the catalogue
			// defaults, not from empty references.
			SetupFields();

			// The new Id is one past the largest Id in the table. The row is inserted before the
			// zone settings are created and before validation runs.
			int number = ManageDB.GetTableLastId(CorrespondingTable) + 1;
			_Id = number;
			// Example: if the largest Id in Zone is 4, the new zone gets Id 5 and the name "Zona
			// 5".
			_NazivZone = "Zona " + number;

			// The values are written straight into fields above, without going through setters, so
			// no change events fire and no column updates run before the row exists.
			var sql = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(sql);

			// create zone settings
			_postavkeZone = new PostavkeZone(this);

			// subscribe events
			SubscribeEvents();

			// Only a new zone is validated immediately. The error entries must exist before
			// CheckObjectValidity can switch them on or off.
			this.InitializeErrorList();
			CheckObjectValidity();
		}

		/// <summary>
		/// Loads a single zone by Id through its own reader, which is opened and closed here.
		/// </summary>
		public Zona(int Id)
		{
			SetupFields();

			// construct from database
			DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Zone WHERE Id = " + Id);
			// When no row has this Id, FillObject is skipped. The zone then keeps the initializer
			// and SetupFields defaults, and _Id stays 0.
			if (dr.Read())
			{
				FillObject(dr);
			}

			dr.Close();

			// subscribe events
			SubscribeEvents();
			// Loading registers the error entries but does not evaluate them here. Their active
			// flags are set on the next CheckObjectValidity.
			this.InitializeErrorList();
		}

		/// <summary>
		/// The caller's reader must already be positioned on a row. This constructor neither
		/// advances nor closes it, and it does not create PostavkeZone, which is created lazily
		/// later.
		/// </summary>
		public Zona(DbDataReader dr)
		{
			// construct from database
			this.FillObject(dr);

			// subscribe events
			this.SubscribeEvents();
			this.InitializeErrorList();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Shared by both loading constructors. It resets the defaults and then lets the base
		/// InitializeObject copy the reader's columns into this zone.
		/// </summary>
		private void FillObject(DbDataReader dr)
		{
			// The Id constructor has already called SetupFields, so it runs twice on that path.
			// The second run resets the defaults right before the reader's values are applied.
			this.SetupFields();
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
		/// Removes the zone from the database. It detaches the handlers, deletes the dependent
		/// settings rows and then deletes the zone row built from objectToDispose.
		/// </summary>
		public void Dispose(object objectToDispose)
		{
			// Handlers are detached first, so the static SharedEvents and EtazaCollection events
			// stop calling this zone and stop holding a reference to it once its rows are gone.
			this.UnsubscribeEvents();

			// also delete periods
			string sql = "DELETE FROM PostavkeZona WHERE IdZone = '" + this.Id + "'";
			// The PostavkeZona rows that reference this zone through IdZone are removed before the
			// zone row itself.
			ManageDB.ExecuteNonQuery(sql);

			sql = ManageDB.CreateSQLDelete(objectToDispose);
			ManageDB.ExecuteNonQuery(sql);
			objectToDispose = null;

			GC.Collect();
		}

		/// <summary>
		/// Resets the table name, the catalogue-backed references and the certificate and
		/// operating-hour fields to their defaults. Every constructor runs it, directly or through
		/// FillObject, before any stored values are applied.
		/// </summary>
		private void SetupFields()
		{
			this.CorrespondingTable = "Zone";
			// Without an active city, _Te and _Fi_e keep their previous values, which are 0 on a
			// fresh object.
			if (SharedGlobals.Instance.ActiveGrad != null) //setup temperatures from settings
			{
				this._Te = (SharedGlobals.Instance.ActiveGrad as Grad).Mj1;
				this._Fi_e = (SharedGlobals.Instance.ActiveGrad as Grad).VlaznostZraka;
			}
			this._vrstaZone = VrstaZonaCollection.Instance.GetDefaultVrstaZone();
			this._nacinGrijanja = NacinGrijanjaCollection.Instance.GetDefaultNacinGrijanja();
			this._korekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance.GetDefaultKorekcijaToplinskihMostova();
			this._vrstaObjektaTemperature = VrstaObjektaTemperatureCollection.Instance.GetDefaultVrstaObjekta();
			// The wall type falls back to the first catalogue entry, so a fresh zone starts with
			// the lightest type in catalogue order whenever the catalogue is ordered that way.
			this._tipPregradnihZidova = TipPregradnihZidovaCollection.Instance[0];

			//energetski certifikat
			this._autoMasivnost = 0;

			// Redni brojevi, te ulazni parametri za energetski certifikat = 0
			this._zona_E_ren = 0;
			this._zona_E_del_HCW = 0;
			this._zona_E_sol = 0;
			this._zona_E_del_aux = 0;
			this._zona_r_ren_1_izracun = 0;
			this._zona_r_ren_2_izracun = 0;

			//parametri za PRE kalkulaciju
			this._zonaPeriodKoristenja = "00:00 - 24:00"; //period korišetenja prostora za mehaničku ventilaciju
			this._zonaPeriodKoristenjaH = "00:00 - 24:00"; //period korišetenja (za grijanje/hlađenje)
			this._zonaTKor = 0; //broj sati korištenja prostora za mehaničku ventilaciju
			this._zonaTv_mech = 0; //broj sati rada sustava ventilacije/klimatizacije
			this._zonaV_a = 0; //minimalno potrebni protok vanjskog zraka po jedinici površine
			this._zonaT_d = 0; //broj sati rada sustava grijanja/hlađenja
			this._zonaD_use_tj = 0; //broj dana korištenja sustava grijanja/hlađenja u tjednu
			this._zonaD_use_a = 0; //broj dana korištenja sustava grijanja/hlađenja u godini

			//grad zgrade
			this._naselje = Naselja_Collection.Instance.GetDefault();
		}

        #region Events

        /// <summary>
        /// Four of the handlers react to this zone's own events, which turns setter notifications
        /// into validation, recalculation and mass updates. The two static events,
        /// SharedEvents.GlobalErrorListChanged and EtazaCollection.ProracunChanged, keep this zone
        /// reachable until UnsubscribeEvents removes the handlers.
        /// </summary>
        private void SubscribeEvents()
		{
			this.ErrorsListChange += this.Zona_ErrorsListChange;
			SharedEvents.GlobalErrorListChanged += this.Events_GlobalErrorListChanged;

			this.VrstaZoneChanged += this.Zona_VrstaZoneChanged;
			this.ProracunChange += this.Zona_ProracunChange;
			this.MasivnostZgradeChangeNeeded += this.Zona_MasivnostZgradeChangeNeeded;

			EtazaCollection.ProracunChanged += this.EtazaCollection_ProracunChanged;
		}

		/// <summary>
		/// Must mirror SubscribeEvents exactly, because the static events otherwise keep calling a
		/// discarded zone. Dispose calls it before deleting the rows.
		/// </summary>
		public void UnsubscribeEvents()
		{
			this.ErrorsListChange -= this.Zona_ErrorsListChange;
			SharedEvents.GlobalErrorListChanged -= this.Events_GlobalErrorListChanged;

			this.VrstaZoneChanged -= this.Zona_VrstaZoneChanged;
			this.ProracunChange -= this.Zona_ProracunChange;
			this.MasivnostZgradeChangeNeeded -= this.Zona_MasivnostZgradeChangeNeeded;

			EtazaCollection.ProracunChanged -= this.EtazaCollection_ProracunChanged;
		}

		/// <summary>
		/// Validation runs before OnErrorsListChanged, so listeners of that notification see the
		/// updated active flags.
		/// </summary>
		private void Zona_ErrorsListChange(object sender, EventArgs e)
		{
			this.CheckObjectValidity();
			this.OnErrorsListChanged();
		}

		private void Events_GlobalErrorListChanged(object sender, EventArgs e)
		{
			// Only the zone currently active in the application reacts to global error changes.
			if (this == SharedGlobals.Instance.ActiveZona)
				this.OnErrorsListChange();
		}

		/// <summary>
		/// The VrijemeRada setter that runs here also raises ProracunChange. A zone type change
		/// therefore ends in a full recalculation with the new default hours.
		/// </summary>
		private void Zona_VrstaZoneChanged(object sender, EventArgs e)
		{
			// A change of zone type resets the operating time to the default for residential or
			// non-residential zones.
			this.VrijemeRada = VrijemeRadaCollection.Instance.GetDefault(this.VrstaZone.ChkStambena);
		}

		private void Zona_KorisnickiUnosAkChanged(object sender, EventArgs e)
		{
			this.OnPlostinaKorisnePovrsineChanged();
		}

		/// <summary>
		/// None of the setters that AzurirajProracun writes call OnProracunChange, so one
		/// notification leads to exactly one recalculation pass.
		/// </summary>
		private void Zona_ProracunChange(object sender, EventArgs e)
		{
			this.AzurirajProracun();
		}

		/// <summary>
		/// Every floor in every zone raises the same static event, so the sender's Zona is compared
		/// with this instance.
		/// </summary>
		private void EtazaCollection_ProracunChanged(object sender, EventArgs e)
		{
			// The floor collection event is static. Only floors belonging to this zone trigger a
			// recalculation here.
			if ((sender as Etaza).Zona == this)
				this.OnProracunChange();
		}

		/// <summary>
		/// Raised by the Af, AutoMasivnost and TipPregradnihZidova setters. The handler recomputes
		/// M_crt and then Cm.
		/// </summary>
		private void Zona_MasivnostZgradeChangeNeeded(object sender, EventArgs e)
		{
			this.AzurirajMasivnostZgrade();
		}
		#endregion

		#region Proračun

		/// <summary>
		/// Ažuriranje vrijednosti kod promjene ili unosa u zonu koji utječu na proračun
		/// </summary>
		public void AzurirajProracun()
		{
			// Order matters. Floor data is refreshed first, because the air volume below reads
			// BrojEtaza. The hour counts come next because they depend only on the period texts.
			// The monthly temperature arrays are filled last.
			this.AzurirajEtaze();
			this.AzurirajBrojSatiKoristenjaHC();
			this.AzurirajBrojSatiVentilacije();

			// Recomputed after AzurirajEtaze so that the three-floor threshold sees the current
			// floor count.
			this.ObujamGrijanogZraka = IzracunObujamGrijanogZraka();
			// Uses the current A and Ve. A changes through RefreshOplosjeZona, and Ve through its
			// own setter.
			this.FaktorOblikaZgrade = this.IzracunFaktorOblikaZgrade();
			// The monthly set points read the Ti and Ti_C getters at this moment, so a change of
			// space type or manual temperature shows up in the array only after the next
			// recalculation.
			this.AzurirajTheta_int_m();
			// An active city of type Grad is required here, because IzracunajTheta_e_m reads its
			// monthly temperatures.
			this.AzurirajTheta_e_m();
		}

		/// <summary>
		/// Ažuriranje vrijednosti kod promjene ili unosa u zonu koji utječu na masivnost zgrade prema klasi masivnosti (toplinski kapacitet i klisa masivnosti)
		/// </summary>
		public void AzurirajMasivnostZgrade()
        {
			// M_crt must be updated before Cm, because in automatic mode it selects the wall type
			// whose Cm factor is used next.
			this.Azuriraj_M_crt();
            this.Azuriraj_Cm();
        }

		#region Temperatura

		/// <summary>
		/// Returns one month's interior set point. It is used only to fill Theta_int_m.
		/// </summary>
		private float IzracunajTheta_int_m(Mjesec mjesec)
		{
			float theta_int_m = 0.0f;

			// Monthly values use the summer flag to choose Ti_C, while IzracunajTheta_int above
			// uses the winter flag. Months flagged as neither get Ti here but Ti_C there.
			if (mjesec.ChkLjetni)
				theta_int_m = this.Ti_C;
			else
				theta_int_m = this.Ti;

			return theta_int_m;
		}

		/// <summary>
		/// Writes into the existing array, so Theta_int_m keeps the same reference.
		/// MjesecCollection must hold at least as many months as the array has slots.
		/// </summary>
		private void AzurirajTheta_int_m()
		{
			int mjeseca = this.Theta_int_m.Length;
			
			for (int i = 0; i < mjeseca; i++)
			{
				// Both arrays have 12 slots, indexed in the same order as MjesecCollection.
				this.Theta_int_m[i] = this.IzracunajTheta_int_m(MjesecCollection.Instance[i]);
			}
		}

		/// <summary>
		/// The outdoor temperature comes from the city that is active at call time, not from a city
		/// stored on the zone.
		/// </summary>
		private float IzracunajTheta_e_m(Mjesec mjesec)
		{
			float theta_e_m = 0.0f;

			Grad grad = SharedGlobals.Instance.ActiveGrad as Grad;

			theta_e_m = grad.GetTempByMjesec(mjesec);

			return theta_e_m;
		}

		private void AzurirajTheta_e_m()
		{
			int mjeseca = this.Theta_e_m.Length;

			for (int i = 0; i < mjeseca; i++)
			{
				// Reads the active city at the time of the call. Monthly outdoor values change
				// only when AzurirajProracun runs again.
				this.Theta_e_m[i] = this.IzracunajTheta_e_m(MjesecCollection.Instance[i]);
			}
		}
		#endregion

		/// <summary>
		/// An empty string keeps the collapsed zone row blank when the grid shows a Zona as an
		/// expandable property.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Derives the net heated air volume V from Ve using one of two Settings coefficients.
		/// Example: if Koef_1 is 0.76, Ve = 1000 m³ with two floors gives V = 760 m³.
		/// </summary>
		private float IzracunObujamGrijanogZraka()
		{
			float obujamGrijanogZraka = 0.0f;

			// Zones with up to three floors use the first settings coefficient and taller zones
			// the second. The grid description of V quotes these as the factors applied to Ve.
			if (this.BrojEtaza <= 3)
			{
				obujamGrijanogZraka = this.ObujamGrijanogProstora * Settings.Instance.ZoneBrojEtazaKoef_1;
			}
			else
			{
				obujamGrijanogZraka = this.ObujamGrijanogProstora * Settings.Instance.ZoneBrojEtazaKoef_2;
			}

			return obujamGrijanogZraka;
		}

		private float IzracunFaktorOblikaZgrade()
		{
			float faktorOblika = 0.0f;

			// Guards against dividing by zero. The shape factor stays 0 until both A and Ve are
			// set. Example: A = 300 m² and Ve = 600 m³ give f0 = 0.5 m⁻¹.
			if (this.OplosjeGrijanogProstora != 0 && this.ObujamGrijanogProstora != 0)
			{
				faktorOblika = this.OplosjeGrijanogProstora / this.ObujamGrijanogProstora;
			}

			return faktorOblika;
		}

		/// <summary>
		/// Returns the area-weighted mean floor height of this zone's complete floors, or 0 when
		/// there are none.
		/// </summary>
		private float IzracunajProsjecnuVisinuEtaze()
		{
			// visina svih etaza / ukupni broj etaza
			float visinaEtaze = 0.0f;

			float sumaForVisinaEtaze = 0.0f;
			float sumaForBrojEtaza = 0.0f;

			List<Etaza> etazeForThis = EtazaCollection.Instance.GetList<Etaza>().FindAll(
			delegate(Etaza etaza)
			{
				// Only floors with positive height, area and count take part, so an incomplete
				// floor does not pull the average down.
				return etaza.Zona == this && etaza.Visina > 0 && etaza.Ak > 0 && etaza.N > 0;
			}
			);
			foreach (Etaza etaza in etazeForThis)
			{
				// The average height is weighted by floor area times count. Example: 2 floors of
				// 100 m² at 3 m plus 1 floor of 50 m² at 4 m give (600 + 200) / 250 = 3.2 m.
				sumaForVisinaEtaze += etaza.Visina * (etaza.Ak * etaza.N);
				sumaForBrojEtaza += etaza.Ak * etaza.N;
			}

			// With no qualifying floor this is 0/0. The result is then set back to 0, which raises
			// error ZONA-24.
			visinaEtaze = sumaForVisinaEtaze / sumaForBrojEtaza;

			if (!SharedGlobals.NumberIsValid(visinaEtaze))
				visinaEtaze = 0;

			return visinaEtaze;
		}

		/// <summary>
		/// Returns the zone's useful area Ak from its floors. It is exposed through UkupniAk and
		/// PlostinaKorisnePovrsine.
		/// </summary>
		private float IzracunajUkupniAk()
		{
			float ukupniAk = 0.0f;
			List<Etaza> etazeForThis = EtazaCollection.Instance.GetList<Etaza>().FindAll(
			delegate(Etaza etaza)
			{
				// The total useful area sums Ak_crtano times the repeat count N, not the Ak used
				// for the height weighting.
				return etaza.Zona == this && etaza.Ak_crtano > 0 && etaza.N > 0;
			}
			);
			foreach (Etaza etaza in etazeForThis)
			{
				// Example: floors with Ak_crtano 80 m² × N 3 and 40 m² × N 1 give 280 m².
				ukupniAk += (etaza.Ak_crtano) * etaza.N;
			}

			if (!SharedGlobals.NumberIsValid(ukupniAk))
				ukupniAk = 0;

			return ukupniAk;
		}

		/// <summary>
		/// Counts floors by their repeat factor N, not by the number of floor entries. Example:
		/// entries with N = 3 and N = 1 give 4 floors.
		/// </summary>
		private int IzracunajBrojEtaza()
		{
			int brojEtaza = 0;
			List<Etaza> etazeForThis = EtazaCollection.Instance.GetList<Etaza>().FindAll(
			delegate(Etaza etaza)
			{
				// The floor count includes every floor of this zone, even ones without height or
				// area.
				return etaza.Zona == this;
			}
			);
			foreach (Etaza etaza in etazeForThis)
			{
				brojEtaza += etaza.N;
			}

			if (!SharedGlobals.NumberIsValid(brojEtaza))
				brojEtaza = 0;

			return brojEtaza;
		}

		/// <summary>
		/// Refreshes the three floor aggregates in order. The UkupniAk setter also triggers error
		/// rechecking and the useful-area event, and the static floor broadcast is raised even when
		/// nothing changed.
		/// </summary>
		public void AzurirajEtaze()
		{
			this.BrojEtaza = this.IzracunajBrojEtaza();
			this.UkupniAk = this.IzracunajUkupniAk();
			this.VisinaEtaze = this.IzracunajProsjecnuVisinuEtaze();

			this.OnEtazaCollectionChanged();
		}

		/// <summary>
		/// The new floor is linked to this zone by its constructor. The collection add and the
		/// recalculation make it count in the totals at once.
		/// </summary>
		public void DodajEtazu()
		{
			Etaza etaza = new Etaza(this);

			EtazaCollection.Instance.Add(etaza);
			this.OnProracunChange();
		}

		/// <summary>
		/// Removing a floor leads to a recount, because totals are always rebuilt from the
		/// collection and never decremented.
		/// </summary>
		public void ObrisiEtazu(Etaza etaza)
		{
			EtazaCollection.Instance.Remove(etaza);
			this.OnProracunChange();
		}

		// prema tehničkom propisu
		private float Izracunaj_M_crt(List<GradjevniDio> gradjevniDijelovi, List<Otvor> otvori)
		{
			float m_crt = 0;

			float sumaPovrsina = 0;
			float suma_x = 0;

			float sumaPovrsinaOtvori = 0;
			float suma_x_Otvori = 0;

			float Agd_plus_A = 0;

			foreach (GradjevniDio gradjevniDio in gradjevniDijelovi)
			{
				sumaPovrsina += gradjevniDio.Agd;
				suma_x += (gradjevniDio.LogProracunDinK.PlosnaMasaCm * gradjevniDio.Agd);
			}

			foreach (Otvor otvor in otvori)
			{
				sumaPovrsinaOtvori += otvor.PlostinaSum;
				suma_x_Otvori += (otvor.PlosnaMasa * otvor.PlostinaSum);
			}

			Agd_plus_A = sumaPovrsina + sumaPovrsinaOtvori;
			// This is the mean surface mass weighted by the area of building parts and openings.
			// Example: 100 m² at 300 kg/m² plus 20 m² at 30 kg/m² give (30000 + 600) / 120 = 255
			// kg/m². With no parts the result is 0/0 and is set to 0.
			m_crt = (suma_x + suma_x_Otvori) / Agd_plus_A;

			if (!SharedGlobals.NumberIsValid(m_crt))
				m_crt = 0;

			return m_crt;
		}

		/// <summary>
		/// Collects this zone's building parts and openings, updates M_crt and, in automatic mode,
		/// the wall type. Azuriraj_Cm must follow, because it reads the type chosen here.
		/// </summary>
		private void Azuriraj_M_crt()
		{
			List<GradjevniDio> gradjevniDijelovi = GradjevniDioCollection.Instance.GetListByZone(this);
			List<Otvor> otvori = OtvorCollection.Instance.GetListByZona(this);
			this.M_crt = this.Izracunaj_M_crt(gradjevniDijelovi, otvori);

			// The wall type is chosen from mass only in automatic mode. Otherwise the user's
			// choice stays and only M_crt is refreshed.
			if (this.ChkAutoMasivnost)
			{
				// nadi najprikladniji tip pregradnih zidova shodno masi m_crt
				this.TipPregradnihZidova = this.Izracunaj_TipPregradnihZidova(this.M_crt, false);
			}
		}

		/// <summary>
		/// The tehnickiPropis argument does not affect the result. Only the mass and the catalogue
		/// order decide the type.
		/// </summary>
		private TipPregradnihZidova Izracunaj_TipPregradnihZidova(float m_crt, bool tehnickiPropis)
		{
			// Returns the first type, in collection order, whose upper mass limit reaches m_crt.
			// The collection order therefore decides the class.
			foreach (TipPregradnihZidova tipPregradnihZidova in TipPregradnihZidovaCollection.Instance)
			{
				// Example: with types ordered by limits 100, 400 and 1000 kg/m², a mass of 255
				// kg/m² selects the second type, and a mass of exactly 100 selects the first.
				if (tipPregradnihZidova.MaxPlosnaMasa >= m_crt)
					return tipPregradnihZidova;
			}

			// With no matching type, null goes to the TipPregradnihZidova setter, which ignores
			// null, so the previous type stays.
			return null;
		}

		// prema tehničkom propisu
		private float Izracunaj_Cm(float c, float af)
		{
			float cm = 0.0f;

			// The effective heat capacity is the type's factor times Af. Example: a factor of
			// 100000 and Af = 120 m² give 12,000,000 J/K.
			cm = c * af;

			if (!SharedGlobals.NumberIsValid(cm))
				cm = 0;

			return cm;
		}

		/// <summary>
		/// Cm uses the factor of the current wall type and the current Af. Af changes and wall type
		/// changes both arrive here through MasivnostZgradeChangeNeeded.
		/// </summary>
		private void Azuriraj_Cm()
		{
			// Without a wall type, Cm keeps its previous value.
			if (this.TipPregradnihZidova != null)
				this.Cm = this.Izracunaj_Cm(this.TipPregradnihZidova.Cm, this.Af);
		}

		/// <summary>
		/// Izračunava temperaturu u grijanom prostoru zgrade, sredenu za cijelu godinu. 
		/// Za razdoblje grijanja u kojem se provodi klizni režim grijanja, temperatura u grijanim prostorima Ti uzima se jednaka srednjoj temperaturi u grijanom prostoru za razdoblje grijanja. 
		/// Za razdoblje rada sustava hlađenja temperatura Ti,C uzima se jednaka srednjoj temperaturi u hlađenom prostoru za razdoblje rada sustava hlađenja.
		/// </summary>
		/// <returns>Referentna projektna temperatura zone za cijelu godinu [°C] </returns>
		public float IzracunajTheta_int()
		{
			// Despite the variable names, both sums cover all twelve months, so the result is a
			// day-weighted yearly mean. MjesecCollection must hold twelve months with day counts.
			float theta_int = 0.0f;

			float zimskaTempSum = 0;

			float zimskiDaniSum = 0;

			for (int i = 0; i < 12; i++)
			{
				Mjesec mjesec = MjesecCollection.Instance[i];

				if (mjesec.ChkZimski)
				{
					// Winter months use the heating set point and every other month the cooling
					// set point. The result is weighted by days. Example: 6 winter months of 181
					// days at 20 °C plus 184 days at 24 °C give (3620 + 4416) / 365 ≈ 22.0 °C.
					zimskaTempSum += mjesec.BrojDana * this.Ti;
				}
				else
				{
					zimskaTempSum += mjesec.BrojDana * this.Ti_C;
				}

				zimskiDaniSum += mjesec.BrojDana;
			}

			theta_int = zimskaTempSum / zimskiDaniSum;

			return theta_int;
		}

		#endregion

		#region Errors

		/// <summary>
		/// Registers every error code once, with its text, severity and source. CheckObjectValidity
		/// later only switches the Active flags, and the codes are looked up by their text key, not
		/// by position.
		/// </summary>
		protected override void InitializeErrorList()
		{
			base.InitializeErrorList();

			this.ErrorList.AddError("ZONA-01", "Zoni nije definiran naziv!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-02", "Zoni nije definirano oplošje grijanog prostora A!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-03", "Zoni nije definiran obujam grijanog dijela zgrade Ve!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-23", "Zoni nije definirana ploština korisne površine Ak!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-24", "Zoni nije definirana visina etaže!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-25", "Bruto podna površina zone je manja od ploštine korisne površine!", this.NazivZone, this, CustomErrorType.Error, "");
			// Missing calculations are warnings and faulty calculations are errors. Each area
			// below has one code of each kind.
			this.ErrorList.AddError("ZONA-04", "Proračun građevnih dijelova zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-05", "Proračun građevnih dijelova zone sadrži greške!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-06", "Proračun otvora zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-07", "Proračun otvora zone sadrži greške!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-08", "Proračun prijenosa topline preko tla zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-09", "Proračun prijenosa topline preko tla zone sadrži greške!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-10", "Proračun toplinskih mostova zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-11", "Proračun toplinskih mostova zone sadrži greške!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-12", "Proračun zaštite od sunčeva zračenja zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-13", "Proračun zaštite od sunčeva zračenja zone sadrži greške!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-14", "Proračun transmisijskih gubitaka zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-15", "Proračun transmisijskih gubitaka zone sadrži greške!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-16", "Proračun toplinskih gubitaka zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-17", "Proračun toplinskih gubitaka zone nije validan!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-18", "Proračun toplinskih dobitaka zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-19", "Proračun toplinskih dobitaka zone nije validan!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-20", "Proračun potrebne energije zone nije definiran!", this.NazivZone, this, CustomErrorType.Warning, "");
			this.ErrorList.AddError("ZONA-21", "Proračun potrebne energije zone nije validan!", this.NazivZone, this, CustomErrorType.Error, "");
		
			// These three entries start with a prefixed source text, but CheckObjectValidity
			// overwrites every source with the zone name on each run.
			this.ErrorList.AddError("ZONA-22", "Proračun toplinskih dobitaka preko staklenika nije validan!", "Toplinski dobici - " + this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-26", "Proračun ventilacije nije definiran!", this.NazivZone, this, CustomErrorType.Error, "");
			this.ErrorList.AddError("ZONA-27", "Proračun ventilacije nije valjan!", "Ventilacijski gubici - " + this.NazivZone, this, CustomErrorType.Error, "");
		}

		/// <summary>
		/// Re-evaluates all zone errors. It reads this zone's own values and then polls each
		/// dependent calculation in turn, and the order matters, because each request overwrites a
		/// shared SharedGlobals slot that must be read before the next request.
		/// </summary>
		public override void CheckObjectValidity()
		{
			base.CheckObjectValidity();

			// The NazivZone setter refuses empty text, so ZONA-01 can only be active for a name
			// that was never set or was loaded empty.
			this.ErrorList.GetError("ZONA-01").Active = this.NazivZone == "";
			this.ErrorList.GetError("ZONA-02").Active = this.OplosjeGrijanogProstora == 0;
			this.ErrorList.GetError("ZONA-03").Active = this.ObujamGrijanogProstora == 0;

			// Projektni zahtjevi navezni na zonu
			SharedEvents.OnGradjevniDijeloviDataRequested(this);
			// Each Requested event fills a shared SharedGlobals slot that is read immediately
			// after. When the slot is null, the related errors stay inactive.
			this.ErrorList.GetError("ZONA-04").Active = SharedGlobals.Instance.ProracunDataGradjevniDijelovi != null && !SharedGlobals.Instance.ProracunDataGradjevniDijelovi.Definiran;
			this.ErrorList.GetError("ZONA-05").Active = SharedGlobals.Instance.ProracunDataGradjevniDijelovi != null && !SharedGlobals.Instance.ProracunDataGradjevniDijelovi.Validan;

			SharedEvents.OnOtvoriDataRequested(this);
			this.ErrorList.GetError("ZONA-06").Active = SharedGlobals.Instance.ProracunDataOtvori != null && !SharedGlobals.Instance.ProracunDataOtvori.Definiran;
			this.ErrorList.GetError("ZONA-07").Active = SharedGlobals.Instance.ProracunDataOtvori != null && !SharedGlobals.Instance.ProracunDataOtvori.Validan;

			SharedEvents.OnToplinaPrekoTlaRequested(this);
			this.ErrorList.GetError("ZONA-08").Active = SharedGlobals.Instance.ProracunDataToplinaPrekoTla != null && !SharedGlobals.Instance.ProracunDataToplinaPrekoTla.Definiran;
			this.ErrorList.GetError("ZONA-09").Active = SharedGlobals.Instance.ProracunDataToplinaPrekoTla != null && !SharedGlobals.Instance.ProracunDataToplinaPrekoTla.Validan;

			SharedEvents.OnToplinskiMostoviRequested(this);
			this.ErrorList.GetError("ZONA-10").Active = SharedGlobals.Instance.ProracunDataToplinskihMostova != null && !SharedGlobals.Instance.ProracunDataToplinskihMostova.Definiran;
			this.ErrorList.GetError("ZONA-11").Active = SharedGlobals.Instance.ProracunDataToplinskihMostova != null && !SharedGlobals.Instance.ProracunDataToplinskihMostova.Validan;

			SharedEvents.OnZastitaOdSuncevaZracenjaRequested(this);
			this.ErrorList.GetError("ZONA-12").Active = SharedGlobals.Instance.ProracunDataZastitaOdSuncevaZracenja != null && !SharedGlobals.Instance.ProracunDataZastitaOdSuncevaZracenja.Definiran;
			this.ErrorList.GetError("ZONA-13").Active = SharedGlobals.Instance.ProracunDataZastitaOdSuncevaZracenja != null && !SharedGlobals.Instance.ProracunDataZastitaOdSuncevaZracenja.Validan;

			SharedEvents.OnTransmisijskiGubiciRequested(this);
			this.ErrorList.GetError("ZONA-14").Active = SharedGlobals.Instance.ProracunDataTransmisijskiGubici != null && !SharedGlobals.Instance.ProracunDataTransmisijskiGubici.Definiran;
			this.ErrorList.GetError("ZONA-15").Active = SharedGlobals.Instance.ProracunDataTransmisijskiGubici != null && !SharedGlobals.Instance.ProracunDataTransmisijskiGubici.Validan;

			SharedEvents.OnToplinskiGubiciRequested(this);
			this.ErrorList.GetError("ZONA-16").Active = SharedGlobals.Instance.ProracunDataToplinskiGubici != null && !SharedGlobals.Instance.ProracunDataToplinskiGubici.Definiran;
			this.ErrorList.GetError("ZONA-17").Active = SharedGlobals.Instance.ProracunDataToplinskiGubici != null && !SharedGlobals.Instance.ProracunDataToplinskiGubici.Validan;

			SharedEvents.OnToplinskiDobiciRequested(this);
			this.ErrorList.GetError("ZONA-18").Active = SharedGlobals.Instance.ProracunDataToplinskiDobici != null && !SharedGlobals.Instance.ProracunDataToplinskiDobici.Definiran;
			this.ErrorList.GetError("ZONA-19").Active = SharedGlobals.Instance.ProracunDataToplinskiDobici != null && !SharedGlobals.Instance.ProracunDataToplinskiDobici.Validan;

			SharedEvents.OnPotrebnaEnergijaRequested(this);
			this.ErrorList.GetError("ZONA-20").Active = SharedGlobals.Instance.ProracunDataPotrebnaEnergija != null && !SharedGlobals.Instance.ProracunDataPotrebnaEnergija.Definiran;
			this.ErrorList.GetError("ZONA-21").Active = SharedGlobals.Instance.ProracunDataPotrebnaEnergija != null && !SharedGlobals.Instance.ProracunDataPotrebnaEnergija.Validan;

			SharedEvents.OnStakleniciRequested(this);
			// Greenhouse results report only validity, so only one error is tied to them.
			this.ErrorList.GetError("ZONA-22").Active = SharedGlobals.Instance.ProracunDataStaklenici != null && !SharedGlobals.Instance.ProracunDataStaklenici.Validan;

			// Ak comes from the floors, so this error clears as soon as a floor with positive
			// Ak_crtano and N exists.
			this.ErrorList.GetError("ZONA-23").Active = this.PlostinaKorisnePovrsine == 0;
			this.ErrorList.GetError("ZONA-24").Active = this.VisinaEtaze == 0;

			// Every error source is refreshed so that a renamed zone shows the new name in the
			// error list.
			foreach (CustomError customerror in this.ErrorList.Lista)
				customerror.ErrorSource = this.NazivZone;
		}

		/// <summary>
		/// Updates grid attributes to match the current flags. It is called from every setter whose
		/// value changes which rows are visible or editable, and it needs VrstaObjektaTemperature,
		/// VrstaZone and VrijemeRada to be set.
		/// </summary>
		public void HandlePropertiesDisplay()
		{
			// The temperature rows are editable only in manual-entry mode. Otherwise the getters
			// show catalogue values that editing would not change.
			this.EditAttribute("strTi", "isReadOnly", !this.VrstaObjektaTemperature.ChkRucniUnos);
			this.EditAttribute("strTiH", "isReadOnly", !this.VrstaObjektaTemperature.ChkRucniUnos);
			// In automatic mass mode the wall type is computed, so its row is locked.
			this.EditAttribute("StrTipPregradnihZidova", "isReadOnly", this.ChkAutoMasivnost);

			// zgrada s 1 stanom samo za stanbene zone
			MakePropertyBrowsable(this, "StrZgradaSJednimStanom", this.VrstaZone.ChkStambena);

			// za nestambene zone
			MakePropertyBrowsable(this, "StrNamjenaZgrade", this.VrstaZone.ChkNestambena);

			// The ≥50 m² extension choice appears only for reconstructions, and the reconstruction
			// choice only for existing buildings.
			MakePropertyBrowsable(this, "StrRekonstrukcijaViseOd50", this.ChkRekonstrukcija);

			MakePropertyBrowsable(this, "StrRekonstrukcija", !this.ChkNovaZgrada);

			// Only these four period rows follow the user-entry flag. The hour rows StrT_d,
			// StrTKor and StrTv_mech stay read-only, because AzurirajProracun computes them.
			this.EditAttribute("StrPeriodKoristenjaH", "isReadOnly", !this.VrijemeRada.ChkKorisnickiUnos); 
			this.EditAttribute("StrPeriodKoristenja", "isReadOnly", !this.VrijemeRada.ChkKorisnickiUnos); 
			this.EditAttribute("StrD_use_tj", "isReadOnly", !this.VrijemeRada.ChkKorisnickiUnos); 
			this.EditAttribute("StrV_A", "isReadOnly", !this.VrijemeRada.ChkKorisnickiUnos); 
		}
		#endregion

		#region Energetski certifikat

		/// <summary>
		/// Facade area is building parts plus openings. Both numbers arrive through request events
		/// that fill SharedGlobals objects, which are read immediately after each request.
		/// </summary>
		private float IzracunajPovrsinuProcelja()
		{
			float povrsinaProcelja = 0.0f;

			SharedEvents.OnOtvoriObjectDataRequested(this);
			// The area arrives as an object in SharedGlobals. It is parsed through its text with
			// NumberStyles.Any, so thousands separators and a sign are accepted.
			float povrsinaOtvoriObjektData = (float)decimal.Parse(SharedGlobals.Instance.OtvoriObjectData.ToString(), System.Globalization.NumberStyles.Any);
			SharedEvents.OnGradjevniDijeloviObjectDataRequested(this);
			float povrsinaGradjevniDijeloviObjektData = (float)decimal.Parse(SharedGlobals.Instance.GradjevniDijeloviObjectData.ToString(), System.Globalization.NumberStyles.Any);

			// pročelje
			povrsinaProcelja = povrsinaGradjevniDijeloviObjektData + povrsinaOtvoriObjektData;
			
			return povrsinaProcelja;
		}

		/// <summary>
		/// Uses the same openings request as the facade calculation, so the window area and the
		/// facade area share one source.
		/// </summary>
		private float IzracunajPovrsinuOtvora()
		{
			float povrsinaOtvora = 0.0f;

			SharedEvents.OnOtvoriObjectDataRequested(this);
			float povrsinaOtvoriObjektData = (float)decimal.Parse(SharedGlobals.Instance.OtvoriObjectData.ToString(), System.Globalization.NumberStyles.Any);
	
			povrsinaOtvora = povrsinaOtvoriObjektData;

			return povrsinaOtvora;
		}

		/// <summary>
		/// Each call issues three data requests, two for openings and one for building parts,
		/// because both helpers fetch the openings independently.
		/// </summary>
		private float IzracunajUcesceOtvora()
		{
			var ucesceOtvora = 0F;

			var povrsinaProcelja = this.IzracunajPovrsinuProcelja();
			var povrsinaOtvora = this.IzracunajPovrsinuOtvora();

			// This is the share of openings in the facade, in percent. Example: 20 m² of openings
			// in a 100 m² facade gives 20. A zero facade yields NaN or infinity, which is reset to
			// 0.
			ucesceOtvora = (povrsinaOtvora / povrsinaProcelja) * 100;
			if (!SharedGlobals.NumberIsValid(ucesceOtvora))
				ucesceOtvora = 0;

			return ucesceOtvora;
		}

		/// <summary>
		/// Picks the catalogue cooling set point for the climate region. The active city is mapped
		/// to its reference city, whose continental flag selects the continental or the coastal
		/// value.
		/// </summary>
		private float GetReferentniThetaC()
		{
			var grad = SharedGlobals.Instance.ActiveGrad as Grad;
			var referentniGrad = GradCollection.Instance.OdrediGradReferentneZone(grad);
			bool isKontinentalna = referentniGrad.ChkReferentanKontinentalna;
			if (!isKontinentalna)
				return this.VrstaObjektaTemperature.Ti_HladjenjePrimorska;
			else
				return this.VrstaObjektaTemperature.Ti_HladjenjeKontinentalna;
		}

		/// <summary>
		/// Computes the envelope area A from this zone's building parts and openings. The result is
		/// stored only in memory through OplosjeGrijanogProstora.
		/// </summary>
		private float OdrediOplosje()
		{
			// građevni dijelovi i otvori na granici između zona dodaju se u ukupnu površinu oplošja
			float oplosjeGrijanogProstora = 0;

			var gradjevniDijeloviInZona = GradjevniDioCollection.Instance.GetListByZone(this);
			var gradjevniDijeloviInBdry = GranicaIzmedjuZonaCollection.Instance.GetListGradjevniDioByZone(this, true);

			var otvoriInZona = OtvorCollection.Instance.GetListByZona(this);
			var otvoriInBdry = GranicaIzmedjuZonaCollection.Instance.GetListOtvorByZone(this, true);

			foreach (var gradjevniDio in gradjevniDijeloviInZona)
				if (gradjevniDio.ChkOplosjeBool)
					oplosjeGrijanogProstora += gradjevniDio.Agd;

			// Parts and openings on zone boundaries always count toward A, whatever their own
			// envelope flag says.
			foreach (var gradjevniDio in gradjevniDijeloviInBdry)
				oplosjeGrijanogProstora += gradjevniDio.Agd;

			foreach (var otvor in otvoriInZona)
				if (otvor.ChkOplosjeBool)
					oplosjeGrijanogProstora += otvor.PlostinaSum;

			foreach (var otvor in otvoriInBdry)
				oplosjeGrijanogProstora += otvor.PlostinaSum;

			// Example: a flagged 200 m² wall, an unflagged 50 m² wall, a 30 m² boundary wall and a
			// flagged 20 m² window give A = 250 m².
			return oplosjeGrijanogProstora;
		}

		/// <summary>
		/// Derives the building type on every read. Nothing is stored, so the result always follows
		/// the current zone type, dwelling flag and purpose.
		/// </summary>
		private VrstaZgrade OdrediVrstuZgrade()
        {
			VrstaZgrade vrstaZgrade = null;
			if (this.VrstaZone.ChkStambena)
			{
				if (this.ChkZgradaSJednimStanom)
				{
					// A residential zone maps to the family-house type when it has one dwelling,
					// and to the residential type otherwise. Non-residential zones take the type
					// linked to their building purpose.
					vrstaZgrade = VrstaZgrade_Collection.Instance.GetObiteljska();
				}
				else
				{
					vrstaZgrade = VrstaZgrade_Collection.Instance.GetStambena();
				}
			}
			else
			{
				vrstaZgrade = this.NamjenaZgrade.VrstaZgrade;
			}

			return vrstaZgrade;
		}
		/// <summary>
		/// Ponovno izračun oplošja za sve zone
		/// </summary>
		public void RefreshOplosjeZona()
		{
			// A is set first, so the recalculation sees the new area.
			this.OplosjeGrijanogProstora = this.OdrediOplosje();
			this.AzurirajProracun();
		}

		private void RefreshRekonstrukcija()
		{
			// A new building cannot be a reconstruction, so the reconstruction flag is cleared
			// before the display and events update.
			if (this.NovaZgrada == 1)
			{
				this.Rekonstrukcija = 0;
			}
		}

        #region PRE

        private void AzurirajBrojSatiKoristenjaHC()
        {
			// Both hours come from ZonaPeriodKoristenjaH, so with a catalogue operating time they
			// reflect the catalogue period. The field written below is then shadowed by the
			// catalogue T_d in the getter.
			var pocetniSat = this.DohvatiPocetniSatKoristenja();
			var zavrsniSat = this.DohvatiZavrsniSatKoristenja(); 

			var razlika = zavrsniSat - pocetniSat;

			// The heating/cooling system runs two hours longer than the use period, capped at a
			// full day. For "08:00 - 16:00" this gives 16 - 8 + 2 = 10 h; for "00:00 - 24:00" it
			// gives 26, capped to 24.
			this.ZonaT_d = Math.Min(razlika + 2, 24);
		}

		private void AzurirajBrojSatiVentilacije()
		{
			var pocetniSat = this.DohvatiPocetniSatKoristenjaProstora();
			var zavrsniSat = this.DohvatiZavrsniSatKoristenjaProstora();

			var razlika = zavrsniSat - pocetniSat;

			// Non-residential zones keep the bare use period as t_kor. Only residential zones get
			// the extra two hours.
			this.ZonaTKor = razlika;
			if (this.VrstaZone.ChkStambena)
				this.ZonaTKor = Math.Min(razlika + 2, 24);

			// Mechanical ventilation always gets the two-hour lead, capped at 24. For "08:00 -
			// 16:00" a residential zone gets t_kor = 10 and t_v,mech = 10, while a non-residential
			// zone gets t_kor = 8 and t_v,mech = 10.
			this.ZonaTv_mech = Math.Min(razlika + 2, 24);
		}


		/// <summary>
		/// Određuje početni sat korištenja (grijanja ili hlađenja)
		/// </summary>
		/// <returns></returns>
		public int DohvatiPocetniSatKoristenja()
        {
			int vrijednost = 0;

			try
			{
				// Only the first two characters of the part before the dash are read, so minutes
				// are ignored. A malformed period yields 0 here instead of throwing.
				vrijednost = int.Parse(this.ZonaPeriodKoristenjaH.Split('-')[0].Trim().Substring(0,2));
			}
			catch
            {
            }

			return vrijednost;
		}

		/// <summary>
		/// Određuje početni sat rada sustava grijanja/hlađenja
		/// </summary>
		/// <returns></returns>
		public int DohvatiPocetniSatRadaSustava()
        {
			// The system start hour is two hours before the use start, clamped at 0. Use from 08
			// gives 6, and use from 01 gives 0.
			var vrijeme = this.DohvatiPocetniSatKoristenja() - 2;
			if (vrijeme < 0)
				vrijeme = 0;
			return vrijeme;
		}

		/// <summary>
		/// Određuje završni sat rada sustava grijanja/hlađenja
		/// </summary>
		/// <returns></returns>
		public int DohvatiZavrsniSatRadaSustava()
		{
			// The system end hour is one less than the use end hour, clamped at 0. Use until 16
			// gives 15.
			var vrijeme = this.DohvatiZavrsniSatKoristenja() - 1;
			if (vrijeme < 0)
				vrijeme = 0;
			return vrijeme;
		}

		/// <summary>
		/// Određuje završni sat korištenja (grijanja ili hlađenja)
		/// </summary>
		/// <returns></returns>
		public int DohvatiZavrsniSatKoristenja()
		{
			int vrijednost = 0;

			try
			{
				// Same parsing for the end hour. "00:00 - 24:00" yields 24, and a missing dash or
				// short text yields 0.
				vrijednost = int.Parse(this.ZonaPeriodKoristenjaH.Split('-')[1].Trim().Substring(0, 2));
			}
			catch
			{
			}

			return vrijednost;
		}

		/// <summary>
		/// Određuje početni sat korištenja (ventilacije ili klimatizacije prostora)
		/// </summary>
		/// <returns></returns>
		public int DohvatiPocetniSatKoristenjaProstora()
        {
			int vrijednost = 0;

			try
			{
				vrijednost = int.Parse(this.ZonaPeriodKoristenja.Split('-')[0].Trim().Substring(0, 2));
			}
			catch
			{
			}

			return vrijednost;
		}


        /// <summary>
        /// Određuje završni sat korištenja (ventilacije ili klimatizacije prostora)
        /// </summary>
        /// <returns></returns>
        public int DohvatiZavrsniSatKoristenjaProstora()
		{
			int vrijednost = 0;

			try
			{
				vrijednost = int.Parse(this.ZonaPeriodKoristenja.Split('-')[1].Trim().Substring(0, 2));
			}
			catch
			{
			}

			return vrijednost;
		}

		/// <summary>
		/// Određuje koristi li se prostor u zadanom satu
		/// </summary>
		/// <returns></returns>
		public bool KoristiSeProstor(int indexSata)
		{
			bool koristiSe = false;

			int pocetniSat = this.DohvatiPocetniSatKoristenjaProstora();
			int zavrsniSat = this.DohvatiZavrsniSatKoristenjaProstora();

			// The hour interval is half-open: the start hour counts and the end hour does not.
			// "08:00 - 16:00" covers indexes 8 to 15, and "00:00 - 24:00" covers 0 to 23.
			if (indexSata >= pocetniSat && indexSata < zavrsniSat)
				koristiSe = true;

			return koristiSe;
		}

		/// <summary>
		/// Određuje radi li mehanička ventilacija u zadanom satu (počinje 2 sata prije korištenja prostora)
		/// </summary>
		/// <returns></returns>
		public bool KoristiSeMehanickaVentilacija(int indexSata)
		{
			bool koristiSe = false;

			// Ventilation starts two hours before use but not before hour 0. With use from 08 it
			// runs for hours 6 to 15. With use from 01 it runs from hour 0.
			int pocetniSat = Math.Max(0, this.DohvatiPocetniSatKoristenjaProstora() - 2);
			int zavrsniSat = this.DohvatiZavrsniSatKoristenjaProstora();

			if (indexSata >= pocetniSat && indexSata < zavrsniSat)
				koristiSe = true;

			return koristiSe;
		}

		/// <summary>
		/// Provjerava format perioda "hh:mm - hh:mm"
		/// </summary>
		/// <returns></returns>
		public bool ProvjeriFormatPerioda(string value)
		{
			try
			{
				// Minutes are optional, so "08-16" passes. A single-digit hour such as "8:00 -
				// 16:00" fails, because "8:" does not parse.
				int pocetniSat = int.Parse(value.Split('-')[0].Trim().Substring(0, 2));
				int zavrsniSat = int.Parse(value.Split('-')[1].Trim().Substring(0, 2));

				// Rejects a period whose start is not strictly before its end, and any hour
				// outside 0 to 24. "16:00 - 08:00" and "10:00 - 10:00" both fail, while "00:00 -
				// 24:00" passes.
				if (pocetniSat >= zavrsniSat || pocetniSat > 24 || pocetniSat < 0 || zavrsniSat > 24 || zavrsniSat < 0)
					return false;

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Formatira unos perioda u oblik "hh:00 - hh:00"
		/// </summary>
		/// <returns></returns>
		public string FormatirajUnosVremenaRada(string value)
		{
			// Throws on text without a dash or with fewer than two characters per side. Callers
			// first pass the value through ProvjeriFormatPerioda. The minutes are always rewritten
			// as ":00".
			string pocetniSat = value.Split('-')[0].Trim().Substring(0, 2);
			string zavrsniSat = value.Split('-')[1].Trim().Substring(0, 2);

			return pocetniSat + ":00 - " + zavrsniSat + ":00";
		}
		#endregion

		#endregion

		#region Properties

		#region Zgrada
		/// <summary>
		/// No DataBaseAttribute and no column update: the value lives only in the shared project
		/// data.
		/// </summary>
		[CategoryAttribute(Zona.catOsnovniPodaci)]
		[DisplayName("Naziv zgrade")]
		[Description("Naziv građevine. Podatak se koristi za energetski certifikat.")]
		[DefaultValue("")]
		[Browsable(true)]
		public string NazivZgrade
		{
			// The building name is kept in the general project data, so every zone shows and edits
			// the same value.
			get { return logOpciPodaci.Instance.Gradjevina; }
			set { logOpciPodaci.Instance.Gradjevina = value; }
		}
		#endregion

		#region Zona
		/// <summary>
		/// The constant object name is hidden in the grid and in every project mode named by the
		/// visibility attributes.
		/// </summary>
		[Browsable(false)]
		[IdejniProjektVisibleAttribute(false), EnergetskiCertifikatVisibleAttribute(false), GlavniProjektVisibleAttribute(false), SlobodnostojeceVisibleAttribute(false), StambeneNestambeneVisibleAttribute(false)]
		public override string ObjectName
		{
			get { return "Zona"; }
		}

		/// <summary>
		/// The setter bypasses events and saving. The loading code sets the Id, and the
		/// parameterless constructor assigns it through the field.
		/// </summary>
		[AutoIncrementAttribute(true), PrimaryKeyAttribute(true), DataBaseAttribute(true), Browsable(false)]
		public int Id
		{
			get { return this._Id; }
			set { this._Id = value; }
		}

		/// <summary>
		/// The combo of zones is refreshed first and the new name is saved last, so listeners see
		/// the new name before the column update runs.
		/// </summary>
		[Browsable(true)]
		[DisplayName("Naziv zone")]
		[Description("Naziv zone bi trebao olakšati prepoznavanje elemenata projekta. Primjer: Stambeni dio")]
		[DefaultValue("")]
		[Category(catOsnovniPodaci)]
		[DataBaseAttribute(true)]
		[ReadOnly(false)]
		public string NazivZone
		{
			get { return this._NazivZone; }
			set
			{
				// Empty text is ignored, so a name once set cannot be cleared from the grid.
				if ((this._NazivZone != value) && (value != ""))
				{
					this._NazivZone = value;

					OnZoneCollectionChanged(); // to reload zone collection in ProjectView combobox
					OnPropertyValueChanged();

					this.OnZonaPropertiesChanged();
					OnNazivZoneChanged(this);

					this.OnErrorsListChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivZone"));
				}
			}
		}

		/// <summary>
		/// The address fields, like the zone name, ignore empty text, so they cannot be cleared
		/// once set. Their changes reach listeners through the static ZonaPropertiesChanged event.
		/// </summary>
		[Browsable(true)]
		[DisplayName("Ulica i kućni broj")]
		[Description("Ulica i kucni broj zone/samostalne uporabne jedinice")]
		[DefaultValue("")]
		[Category(catOsnovniPodaci)]
		[DataBaseAttribute(true)]
		[ReadOnly(false)]
		public string UlicaIKucniBroj
		{
			get { return this._ulicaIKucniBroj; }
			set
			{
				if ((this._ulicaIKucniBroj != value) && (value != ""))
				{
					this._ulicaIKucniBroj = value;

					OnPropertyValueChanged();

					this.OnZonaPropertiesChanged();

					this.OnErrorsListChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UlicaIKucniBroj"));
				}
			}
		}

		[Browsable(true)]
		[DisplayName("Poštanski broj")]
		[Description("Poštanski broj zone/samostalne uporabne jedinice")]
		[DefaultValue("")]
		[Category(catOsnovniPodaci)]
		[DataBaseAttribute(true)]
		[ReadOnly(false)]
		public string PostanskiBroj
		{
			get { return this._postanskiBroj; }
			set
			{
				if ((this._postanskiBroj != value) && (value != ""))
				{
					this._postanskiBroj = value;

					OnPropertyValueChanged();

					this.OnZonaPropertiesChanged();

					this.OnErrorsListChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PostanskiBroj"));
				}
			}
		}

		[Browsable(true)]
		[DisplayName("Mjesto")]
		[Description("Mjesto zone/samostalne uporabne jedinice")]
		[DefaultValue("")]
		[Category(catOsnovniPodaci)]
		[DataBaseAttribute(true)]
		[ReadOnly(false)]
		public string Mjesto
		{
			get { return this._mjesto; }
			set
			{
				if ((this._mjesto != value) && (value != ""))
				{
					this._mjesto = value;

					OnPropertyValueChanged();

					this.OnZonaPropertiesChanged();

					this.OnErrorsListChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Mjesto"));
				}
			}
		}

		/// <summary>
		/// Backed by _lokacijaZgrade and saved under the KatastarskaCestica column. No zone-wide
		/// event is raised for it.
		/// </summary>
		[Category(Zona.catOsnovniPodaci)]
		[DisplayName("Katastarska čestica")]
		[Description("Lokacija zgrade. Podatak se koristi u energetskom certifikatu.")]
		[DefaultValue("")]
		[Browsable(true)]
		[DataBaseAttribute(true)]
		[ReadOnly(false)]
		public string KatastarskaCestica
		{
			get { return this._lokacijaZgrade; }
			set 
			{
				// Unlike the address fields, these location fields accept empty text.
				if ((this._lokacijaZgrade != value))
				{
					this._lokacijaZgrade = value;
					OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KatastarskaCestica"));
				}
			}
		}

		[Category(Zona.catOsnovniPodaci)]
		[DisplayName("Katastarska općina")]
		[Description("Lokacija zgrade. Podatak se koristi u energetskom certifikatu.")]
		[DefaultValue("")]
		[Browsable(true)]
		[DataBaseAttribute(true)]
		[ReadOnly(false)]
		public string KatastarskaOpcina
		{
			get { return this._katastarskaOpcina; }
			set
			{
				if ((this._katastarskaOpcina != value))
				{
					this._katastarskaOpcina = value;
					OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KatastarskaOpcina"));
				}
			}
		}

		/// <summary>
		/// Setting 1 first clears Rekonstrukcija through its own setter, which saves and raises its
		/// own events. This setter then saves NovaZgrada and triggers a recalculation.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int NovaZgrada
		{
			get { return this._novaZgrada; }
			set
			{
				if (this._novaZgrada != value)
				{
					this._novaZgrada = value;

					// Runs before HandlePropertiesDisplay, so the reconstruction rows are shown or
					// hidden from the corrected flags.
					this.RefreshRekonstrukcija();
					this.HandlePropertiesDisplay();

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnProracunChange();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NovaZgrada"));
				}
			}
		}

		/// <summary>
		/// Only a stored 1 reads as a new building. The setter writes 0 or 1 and skips the call
		/// when nothing changes.
		/// </summary>
		[Browsable(false)]
		public bool ChkNovaZgrada
		{
			get { return (this.NovaZgrada == 1); }
			set
			{
				int zgrada;
				
				if (value == false)
					zgrada = 0;
				else
					zgrada = 1;

				if (this.NovaZgrada != zgrada)
				{
					this.NovaZgrada = zgrada;
				}
			}
		}

		/// <summary>
		/// Any text other than "Da" means "no". The string itself is not saved; only the int column
		/// behind it is.
		/// </summary>
		[Browsable(true)]
		[DisplayName("Nova zgrada")]
		[Description("Definira radi li se o novoj ili postojećoj zgradi.")]
		[DefaultValue("Da")]
		[Category(catNamjenaZone)]
		[TypeConverter(typeof(cmbBool))]
		[Hidable(true)]
		[DataBaseAttribute(false)]
		[ReadOnly(false)]
		public string StrNovaZgrada
		{
			get
			{
				if (this.ChkNovaZgrada)
					return "Da";
				else
					return "Ne";
			}
			set
			{
				bool chk;

				if (value == "Da")
					chk = true;
				else
					chk = false;

				this.ChkNovaZgrada = chk;
			}
		}

		/// <summary>
		/// Unlike NovaZgrada, a change here does not trigger a recalculation. It only updates which
		/// rows are visible and raises the static reconstruction event.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int Rekonstrukcija
		{
			get { return this._rekonstrukcija; }
			set
			{
				if (this._rekonstrukcija != value)
				{
					this._rekonstrukcija = value;

					this.HandlePropertiesDisplay();

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnRekonstrukcijaZgradeChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Rekonstrukcija"));
				}
			}
		}

		[Browsable(false)]
		public bool ChkRekonstrukcija
		{
			get { return (this.Rekonstrukcija == 1); }
			set
			{
				int rekonstrukcija;
				
				if (value == false)
					rekonstrukcija = 0;
				else
					rekonstrukcija = 1;
				
				if (this.Rekonstrukcija != rekonstrukcija)
				{
					this.Rekonstrukcija = rekonstrukcija;
				}
			}
		}

		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Rekonstrukcija")]
		[Description("Definira radi li se o rekonstrukciji postojeće zgrade. Ako se rekonstrukcija ne provodi, proračun se vrši za postojeću zgradu.")]
		[DefaultValue("Ne")]
		[Category(catNamjenaZone)]
		[TypeConverter(typeof(cmbBool))]
		[Hidable(true)]
		[ReadOnly(false)]
		public string StrRekonstrukcija
		{
			get
			{
				if (this.ChkRekonstrukcija)
					return "Da";
				else
					return "Ne";
			}
			set
			{
				bool chk;

				if (value == "Da")
					chk = true;
				else
					chk = false;

				this.ChkRekonstrukcija = chk;
			}
		}

		/// <summary>
		/// Shares the static RekonstrukcijaZgradeChanged event with Rekonstrukcija, so listeners
		/// cannot tell from the event which of the two flags changed.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int RekonstrukcijaViseOd50
		{
			get { return this._rekonstrukcijaViseOd50; }
			set
			{
				if (this._rekonstrukcijaViseOd50 != value)
				{
					this._rekonstrukcijaViseOd50 = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnRekonstrukcijaZgradeChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "RekonstrukcijaViseOd50"));
				}
			}
		}

		[Browsable(false)]
		public bool ChkRekonstrukcijaViseOd50
		{
			get { return (this.RekonstrukcijaViseOd50 == 1); }
			set
			{
				int rekonstrukcija;

				if (value == false)
					rekonstrukcija = 0;
				else
					rekonstrukcija = 1;

				if (this.RekonstrukcijaViseOd50 != rekonstrukcija)
				{
					this.RekonstrukcijaViseOd50 = rekonstrukcija;
				}
			}
		}

		/// <summary>
		/// The parsing is inverted compared with the "Da"/"Ne" setters: any text other than exactly
		/// "Nadogradnja &lt; 50 m2", including empty text, selects the ≥50 m² option.
		/// </summary>
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Razina nadogradnje")]
		[Description("Definira radi li se o povećanju Ak za 50 [m<sup>2</sup>] ili više pri rekonstrukciji postojeće zgrade (članak 45 TP).")]
		[DefaultValue("Nadogradnja < 50 m2")]
		[Category(catNamjenaZone)]
		[TypeConverter(typeof(cmbRazinaNadogradnje))]
		[Hidable(true)]
		[ReadOnly(false)]
		public string StrRekonstrukcijaViseOd50
		{
			get
			{
				if (this.ChkRekonstrukcijaViseOd50)
					return "Nadogradnja >= 50 m2";
				else
					return "Nadogradnja < 50 m2";
			}
			set
			{
				bool chk;

				if (value == "Nadogradnja < 50 m2")
					chk = false;
				else
					chk = true;

				this.ChkRekonstrukcijaViseOd50 = chk;
			}
		}

		/// <summary>
		/// The display is updated before the events run. OnVrstaZoneChanged then resets the
		/// operating time, and the error check follows, before the type's Id is saved.
		/// </summary>
		[Browsable(false)]
		public VrstaZona VrstaZone
		{
			get { return this._vrstaZone; }
			set
			{
				if (this._vrstaZone != value)
				{
					this._vrstaZone = value;

					this.HandlePropertiesDisplay();

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnVrstaZoneChanged();
					this.OnErrorsListChange();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteZona"));

				}
			}
		}

		/// <summary>
		/// The getter needs a non-null zone type. The setter maps a stored Id back to the catalogue
		/// object through Find.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdVrsteZona
		{
			get { return this.VrstaZone.Id; }
			set { this.VrstaZone = VrstaZonaCollection.Instance.Find(value); }
		}

		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Namjena zone")]
		[Description("Definira namjenu zone prema vrsti objekta. Tehnički propis definira tri moguće namjene zone unutar građevnog objekta.")]
		[DefaultValue("Stambeni dio")]
		[Category(catNamjenaZone)]
		[TypeConverter(typeof(cmbVrstaZone))]
		[ReadOnly(false)]
		public string StrVrstaZone
		{
			get { return this.VrstaZone.VrstaZone; }
			// The combo text starts with a 1-based row number before ':'. The row number minus 1
			// is the catalogue row whose Id is stored.
			set { this.IdVrsteZona = Convert.ToInt32(VrsteZona.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(':')) ) - 1, "Id")); }
		}

		/// <summary>
		/// The dwelling flag changes only visibility and raises its own static event. It does not
		/// trigger a recalculation.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int ZgradaSJednimStanom
		{
			get { return this._zgradaSJednimStanom; }
			set
			{
				if (this._zgradaSJednimStanom != value)
				{
					this._zgradaSJednimStanom = value;

					this.HandlePropertiesDisplay();

					OnPropertyValueChanged();
					this.OnZgradaSJednimStanomChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ZgradaSJednimStanom"));
				}
			}
		}

		[Browsable(false)]
		public bool ChkZgradaSJednimStanom
		{
			// The single-dwelling flag counts only while the zone is residential. A stored 1 on a
			// non-residential zone reads as false.
			get { return (this.ZgradaSJednimStanom != 0 && this.VrstaZone.ChkStambena); }
			set
			{
				int zgradaSJednimStanom;

				if (value == false)
					zgradaSJednimStanom = 0;
				else
					zgradaSJednimStanom = 1;

				if (this.ZgradaSJednimStanom != zgradaSJednimStanom)
				{
					this.ZgradaSJednimStanom = zgradaSJednimStanom;
				}
			}
		}

		/// <summary>
		/// Hidden by default. HandlePropertiesDisplay shows the row only for residential zones.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(false)]
		[DisplayName("Obiteljska kuća")]
		[Description("Definira radi li se o obiteljskoj kući.")]
		[DefaultValue("Ne")]
		[Category(catNamjenaZone)]
		[TypeConverter(typeof(cmbBool))]
		[Hidable(true)]
		[ReadOnly(false)]
		public string StrZgradaSJednimStanom
		{
			get
			{
				if (this.ChkZgradaSJednimStanom)
					return "Da";
				else
					return "Ne";
			}
			set
			{
				bool chk;

				if (value == "Da")
					chk = true;
				else
					chk = false;

				this.ChkZgradaSJednimStanom = chk;
			}
		}

		/// <summary>
		/// Saved as 0 or 1. The Chk getter treats only 1 as true.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int ZgradaNulteEnergije
		{
			get { return this._zgradaNulteEnergije; }
			set
			{
				if (this._zgradaNulteEnergije != value)
				{
					this._zgradaNulteEnergije = value;

					OnPropertyValueChanged();
					this.OnZgradaNulteEnergijeChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ZgradaNulteEnergije"));
				}
			}
		}

		[Browsable(false)]
		public bool ChkZgradaNulteEnergije
		{
			get
            {
				if (this.ZgradaNulteEnergije == 1)
					return true;
				else
					return false;
			}
			set
			{
				int zgradaNulteEnergije;

				if (value == false)
					zgradaNulteEnergije = 0;
				else
					zgradaNulteEnergije = 1;
				if (this.ZgradaNulteEnergije != zgradaNulteEnergije)
				{
					this.ZgradaNulteEnergije = zgradaNulteEnergije;
				}
			}
		}

		/// <summary>
		/// Always visible, unlike the other certificate choices that depend on the zone type.
		/// </summary>
		[Category(catNamjenaZone)]
		[DisplayName("Zgrada gotovo nulte energije")]
		[Description("Definira da li se radi o zgradi gotovo nulte energije.")]
		[DefaultValue("Ne")]
		[TypeConverter(typeof(cmbBool))]
		[DataBaseAttribute(false)]
		[ReadOnly(false)]
		[Browsable(true)]
		public string StrZgradaNulteEnergije
		{
			get
			{
				if (this.ChkZgradaNulteEnergije)
					return "Da";
				else
					return "Ne";
			}
			set
			{
				bool chk;

				if (value == "Da")
					chk = true;
				else
					chk = false;

				this.ChkZgradaNulteEnergije = chk;
			}
		}

		/// <summary>
		/// The setter saves under the IdNamjeneZgrade column and raises the static purpose event,
		/// which also changes VrstaZgrade for non-residential zones.
		/// </summary>
		[Browsable(false)]
		public NamjenaZgrade NamjenaZgrade
		{
			get
			{
				// Lazily falls back to the default building purpose, so the Id getter never sees
				// null.
				if (this._namjenaZgrade == null)
					this._namjenaZgrade = NamjenaZgradeCollection.Instance.GetDefault();
				return this._namjenaZgrade;
			}
			set
			{
				if (this._namjenaZgrade != value)
				{
					this._namjenaZgrade = value;

					OnPropertyValueChanged();
					this.OnNamjenaZgradeChanged();
			

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNamjeneZgrade"));
				}
			}
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdNamjeneZgrade
		{
			get { return this.NamjenaZgrade.Id; }
			set { this.NamjenaZgrade = NamjenaZgradeCollection.Instance.Find(value); }
		}

		/// <summary>
		/// The row is hidden by default, and HandlePropertiesDisplay shows it only for
		/// non-residential zones.
		/// </summary>
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Namjena nestambene zgrade")]
		[Description("Namjena nestambene zgrade u odnosu na maksimalno dopuštenu potrebnu energiju i primarnu energiju, kako je definirano u Tehničkom propisu.")]
		[Category(catNamjenaZone)]
		[TypeConverter(typeof(cmbNamjenaZgrade))]
		[Hidable(true)]
		[ReadOnly(false)]
		public string StrNamjenaZgrade
		{
			get
			{
				if (this.NamjenaZgrade != null)
					return this.NamjenaZgrade.Naziv;
				else
					return "";
			}
			set
			{
				// Here the text before ':' is the catalogue Id itself, not a row number.
				int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				this.NamjenaZgrade = NamjenaZgradeCollection.Instance.Find(id);
			}
		}

		/// <summary>
		/// Has no backing field. Every read goes through OdrediVrstuZgrade.
		/// </summary>
		[Browsable(false)]
		public VrstaZgrade VrstaZgrade
		{
			get { return this.OdrediVrstuZgrade(); }
		}

		/// <summary>
		/// The property has no setter, so the grid shows it as read-only whatever the ReadOnly
		/// attribute says.
		/// </summary>
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Vrsta zgrade")]
		[Description("Vrsta zgrade sukladno Tehničkom propisu i Pravilniku o energetskom certificiranju. Koristi se za određivanje najvećih dopuštenih vrijednosti energije za grijanje, primarne energije, isporučene energije i energetskih razreda u energetskom certifikatu zgrade.")]
		[Category(catNamjenaZone)]
		[ReadOnly(false)]
		public string StrVrstaZgrade
		{
			get
			{
				if (this.VrstaZgrade != null)
					return this.VrstaZgrade.Naziv;
				else
					return "";
			}
		}

		#endregion

		#region Dimenzije zone

		/// <summary>
		/// The area cannot be typed in. The row is read-only and opens the area view through
		/// ShowZonaAEditor, and string.Format uses the current culture's decimal separator.
		/// </summary>
		[Category(catDimenzije)]
		[DisplayName("A")]
		[Description("Oplošje grijanog dijela zgrade (zone) [m<sup>2</sup>].")]
		[DefaultValue("0,00")]
		[Tag("A")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Editor(typeof(ShowZonaAEditor), typeof(UITypeEditor))]
		[DataBaseAttribute(false)]
		public string strOplosjeGrijanogProstora
		{
			get { return string.Format("{0:0.00}", OplosjeGrijanogProstora); }
		}

		/// <summary>
		/// Parsing uses the current culture, matching the displayed format. The volume setter
		/// ignores an unchanged value.
		/// </summary>
		[Category(catDimenzije)]
		[DisplayName("Ve")]
		[Description("Obujam grijanog dijela zgrade (zone) [m<sup>3</sup>].")]
		[DefaultValue("0,00")]
		[Browsable(true)]
		[ReadOnly(false)]
		[DataBaseAttribute(false)]
		public string strObujamGrijanogProstora
		{
			get { return string.Format("{0:0.00}", ObujamGrijanogProstora); }
			set
			{
				try
				{
					// Text that does not parse leaves the volume unchanged.
					ObujamGrijanogProstora = float.Parse(value);
				}
				catch (Exception)
				{

				}
			} 
		}

		/// <summary>
		/// Shows V, which only AzurirajProracun updates, so it can lag behind Ve until the next
		/// recalculation.
		/// </summary>
		[Category(catDimenzije)]
		[DisplayName("V")]
		[Description("Neto obujam grijanog zraka [m<sup>3</sup>]. V = 0,76 * V<sub>e</sub> (za objekte do tri etaže) ili V = 0,80 * V<sub>e</sub> (za objekte iznad tri etaže).")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string strObujamGrijanogZraka
		{
			get { return string.Format("{0:0.00}", ObujamGrijanogZraka); }
		}

		/// <summary>
		/// There is no setter. Ak is edited through the floors view that ShowEtazeUCEditor opens.
		/// </summary>
		[Category(catDimenzije)]
		[DisplayName("Ak")]
		[Description("Ploština korisne površine zgrade (zone) [m<sup>2</sup>].")]
		[DefaultValue("0,00")]
		[Tag("Etaže")]
		[Editor(typeof(ShowEtazeUCEditor), typeof(UITypeEditor))]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string strPlostinaKorisnePovrsine
		{
			get { return string.Format("{0:0.00}", PlostinaKorisnePovrsine); }
		}

		/// <summary>
		/// Reading this row can trigger a floor recount, because the BrojEtaza getter recounts when
		/// its cached value is 0.
		/// </summary>
		[Category(catDimenzije)]
		[DisplayName("Broj etaža")]
		[Description("Broj etaža u zoni.")]
		[DefaultValue("0,00")]
		[Tag("Etaže")]
		[Editor(typeof(ShowEtazeUCEditor), typeof(UITypeEditor))]
		[ReadOnly(true)]
		[Browsable(true)]
		public string StrBrojEtaza
		{
			get { return string.Format("{0:0}", BrojEtaza); }
		}

		[Category(catDimenzije)]
		[DisplayName("Prosječna visina etaže")]
		[Description("Prosječna visina etaže [m].")]
		[DefaultValue("0,00")]
		[Tag("Etaže")]
		[Editor(typeof(ShowEtazeUCEditor), typeof(UITypeEditor))]
		[ReadOnly(true)]
		[Browsable(true)]
		public string StrVisinaEtaze
		{
			get { return string.Format("{0:0.00}", VisinaEtaze); }
		}

		/// <summary>
		/// TryParse leaves Af unchanged on bad text. Example: "-5" parses, but the Af setter then
		/// rejects the negative value.
		/// </summary>
		[Category(catDimenzije)]
		[DisplayName("Af")]
		[Description("Površina kondicionirane (grijane i hlađene) zone računate s vanjskim dimenzijama, A <sub>f</sub> [m<sup>2</sup>].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string StrAf
		{
			get { return string.Format("{0:0.00}", Af); }
			set
			{
				float af = 0f;

				if (float.TryParse(value, out af))
				{
					this.Af = af;
				}
			}
		}

		/// <summary>
		/// f0 is recalculated only in AzurirajProracun, from the current A and Ve.
		/// </summary>
		[Category(catDimenzije)]
		[DisplayName("f0")]
		[Description("Faktor oblika zgrade [m<sup>-1</sup>].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string strFaktorOblikaZgrade
		{
			get { return string.Format("{0:0.00}", FaktorOblikaZgrade); }
		}


		// --------

		[Browsable(false)]
		[ReadOnly(true)]
		public float OplosjeGrijanogProstora
		{
			get { return this._oplosjeGrijanogProstora; }
			set
			{
				if (this._oplosjeGrijanogProstora != value)
				{
					this._oplosjeGrijanogProstora = value;

					OnPropertyValueChanged();
					this.OnProracunChange();

					this.OnOplosjeGrijanogProstoraChanged();
					this.OnErrorsListChange();
				}
			}
		}

		/// <summary>
		/// Ve is the user-entered volume. Changing it saves the column and raises ProracunChange,
		/// which recomputes V and f0.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public float ObujamGrijanogProstora
		{
			get { return this._obujamGrijanogProstora; }
			set
			{
				if (this._obujamGrijanogProstora != value)
				{
					this._obujamGrijanogProstora = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();
					this.OnProracunChange();

					this.OnObujamGrijanogProstoraChanged();
					this.OnErrorsListChange();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ObujamGrijanogProstora"));
				}
			}
		}

		/// <summary>
		/// Only AzurirajProracun writes this. The static FaktorOblikaZgradeChanged event lets
		/// listeners follow every zone.
		/// </summary>
		[Browsable(false)]
		public float FaktorOblikaZgrade
		{
			get { return this._faktorOblikaZgrade; }
			set
			{
				if (this._faktorOblikaZgrade != value)
				{
					this._faktorOblikaZgrade = value;

					OnPropertyValueChanged();

					this.OnFaktorOblikaZgradeChanged();
				}
			}
		}

		/// <summary>
		/// The setter does not trigger a recalculation, because it is written from inside
		/// AzurirajEtaze.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(false)]
		public int BrojEtaza
		{
			get
			{
				// Zero is treated as "not yet computed". A zone without floors therefore recounts
				// its floors on every read.
				if (this._brojEtaza == 0)
				{
					this._brojEtaza = this.IzracunajBrojEtaza();
				}

				return this._brojEtaza;
			}
			set
			{
				if (this._brojEtaza != value)
				{
					this._brojEtaza = value;
					OnPropertyValueChanged();
				}
			}
		}

		/// <summary>
		/// Recomputed from the floors on every AzurirajEtaze. A change triggers the static height
		/// event and an error check for ZONA-24.
		/// </summary>
		[Browsable(false)]
		public float VisinaEtaze
		{
			get { return this._visinaEtaze; }
			set
			{
				if (this._visinaEtaze != value)
				{
					this._visinaEtaze = value;

					OnPropertyValueChanged();

					this.OnVisinaEtazeChanged();
					this.OnErrorsListChange();

				}
			}
		}

		/// <summary>
		/// The private setter keeps the air volume derived: only AzurirajProracun assigns it.
		/// </summary>
		[Browsable(false)]
		public float ObujamGrijanogZraka
		{
			get { return this._obujamGrijanogZraka; }
			private set
			{
				if (this._obujamGrijanogZraka != value)
				{
					this._obujamGrijanogZraka = value;

					OnPropertyValueChanged();

					this.OnObujamGrijanogZrakaChanged();
				}
			}
		}

		/// <summary>
		/// An alias for UkupniAk that the validation and display code use.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(false)]
		public float PlostinaKorisnePovrsine
		{
			get
            {
				return this.UkupniAk;
            }
		}

		/// <summary>
		/// Not persisted. Each AzurirajEtaze rebuilds it from the floors, and a change rechecks the
		/// errors and raises PlostinaKorisnePovrsinaChanged.
		/// </summary>
		[Browsable(false)]
		public float UkupniAk
		{
			get { return this._ukupniAk; }
			set
			{
				if (this._ukupniAk != value)
				{
					this._ukupniAk = value;

					OnPropertyValueChanged();

					this.OnErrorsListChange();
					this.OnPlostinaKorisnePovrsineChanged();
				}
			}	
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public float Af
		{
			get { return this._af; }
			set
			{
				// Negative areas are ignored and the previous Af stays.
				if (this._af != value && value >= 0)
				{
					this._af = value;

					OnPropertyValueChanged();
					
					this.OnZonaPropertiesChanged();
					this.OnMasivnostZgradeChangeNeeded();

					this.OnAf_Changed();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Af"));
				}
			}
		}
		#endregion

		#region Energetski certifikat

		#region Proračun

		/// <summary>
		/// Evaluated on every read, so each access raises two data requests and parses their
		/// results again.
		/// </summary>
		[Browsable(false)]
		public float PlostinaProcelja
		{
			get { return this.IzracunajPovrsinuProcelja(); }
		}

		[Category(catDimenzije)]
		[DisplayName("Ukupna površina pročelja")]
		[Description("Ukupna površina pročelja zone [m<sup>2</sup>].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Browsable(true)]
		public string StrPlostinaProcelja
		{
			get { return string.Format("{0:0.00}", this.PlostinaProcelja); }
		}

		[Browsable(false)]
		public float PlostinaProzora
		{
			get { return this.IzracunajPovrsinuOtvora(); }
		}

		[Category(catDimenzije)]
		[DisplayName("Površina prozora")]
		[Description("Ukupna površina prozora zone [m<sup>2</sup>].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Browsable(true)]
		public string StrPlostinaProzora
		{
			get { return string.Format("{0:0.00}", this.PlostinaProzora); }
		}

		/// <summary>
		/// Like the areas it divides, this is recomputed from fresh request data on every read.
		/// </summary>
		[Browsable(false)]
		public float UcesceOtvora
		{
			get { return this.IzracunajUcesceOtvora(); }
		}

		[Browsable(true)]
		[Category(catDimenzije)]
		[DisplayName("Učešće otvora")]
		[Description("Učešće površine otvora u ukupnoj površini pročelja [%].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		public string StrUcesceOtvora
		{
			get { return string.Format("{0:0.00}", this.UcesceOtvora); }
		}
		#endregion Proračun

		#region Unutarnje projektne temperature

		/// <summary>
		/// The setter compares and stores _Ti even in catalogue mode, where the getter ignores it.
		/// The manual value therefore returns when manual entry is switched back on.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public float Ti
		{
			get
            {
				// In catalogue mode the stored _Ti is kept but not shown. Editing is locked in
				// that mode by HandlePropertiesDisplay.
				if (this.VrstaObjektaTemperature.ChkRucniUnos)
					return this._Ti;
				else
                {
					return this.VrstaObjektaTemperature.Ti_Grijanje;
				}
            }
			set
			{
				if (this._Ti != value)
				{
					this._Ti = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnTemperatureTiTeChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ti"));
				}

			}
		}

		/// <summary>
		/// Same pattern as Ti: the stored _Ti_C is used only in manual mode, and the setter saves
		/// it regardless.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public float Ti_C
		{
			get
			{
				if (this.VrstaObjektaTemperature.ChkRucniUnos)
					return this._Ti_C;
				else
                {
					// Without manual entry, the cooling set point depends on whether the reference
					// city of the active city is continental or coastal.
					return this.GetReferentniThetaC();
				}
			}
			set
			{
				if (this._Ti_C != value)
				{
					this._Ti_C = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnTemperatureTiTeChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ti_C"));
				}

			}
		}

		/// <summary>
		/// Returns the live array, so callers can read it but should not keep it expecting a
		/// snapshot.
		/// </summary>
		[Browsable(false)]
		public float[] Theta_int_m
		{
			get { return _theta_int_m; }
		}

		[Browsable(false)]
		public float[] Theta_e_m
		{
			get { return _theta_e_m; }
		}

		/// <summary>
		/// The text before ':' is the catalogue Id, as produced by cmbVrstaObjektaTemperature.
		/// </summary>
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Vrsta prostora")]
		[Description("Definira vrstu prostora prema unutarnjim proračunskim temperaturama zone.")]
		[DefaultValue("Ostalo (ručni unos)")]
		[TypeConverter(typeof(cmbVrstaObjektaTemperature))]
		[Category(catTemperature)]
		[ReadOnly(false)]
		public string StrVrstaObjektaTemperature
		{
			get
			{
				if (this.VrstaObjektaTemperature != null)
					return this.VrstaObjektaTemperature.VrstaProstora;
				else
					return "";
			}
			set
			{
				int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				this.VrstaObjektaTemperature = VrstaObjektaTemperatureCollection.Instance.Find(id);
			}
		}

		public event EventHandler KorekcijaToplinskihMostovaChanged;
		/// <summary>
		/// Every On* method in this class follows this pattern: it raises the event only when
		/// someone is subscribed and the application is not loading, so values applied while a
		/// project loads do not cascade into recalculations.
		/// </summary>
		private void OnKorekcijaToplinskihMostovaChanged()
		{
			if (KorekcijaToplinskihMostovaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				KorekcijaToplinskihMostovaChanged(this, null);
		}

		public event EventHandler TemperatureTiTeChanged;
		private void OnTemperatureTiTeChanged()
		{
			if (TemperatureTiTeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				TemperatureTiTeChanged(this, null);
		}

		/// <summary>
		/// Null is ignored. A change refreshes which temperature rows are editable and then raises
		/// TemperatureTiTeChanged, because the effective Ti and Ti_C may now come from a different
		/// source.
		/// </summary>
		[Browsable(false)]
		public VrstaObjektaTemperature VrstaObjektaTemperature
		{
			get { return this._vrstaObjektaTemperature; }
			set
			{
				if (this._vrstaObjektaTemperature != value && value != null)
				{
					this._vrstaObjektaTemperature = value;

					this.HandlePropertiesDisplay();

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnTemperatureTiTeChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteObjektaTemperature"));
				}
			}
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdVrsteObjektaTemperature
		{
			get { return this.VrstaObjektaTemperature.Id; }
			set { this.VrstaObjektaTemperature = VrstaObjektaTemperatureCollection.Instance.Find(value); }
		}

		/// <summary>
		/// Bad text is swallowed, and the previous value stays. In catalogue mode the row is
		/// read-only, so edits reach _Ti only in manual mode.
		/// </summary>
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Θint,set,H")]
		[Description("Unutarnja projektna temperatura u sezoni grijanja [°C].")]
		[DefaultValue("20,00")]
		[Category(catTemperature)]
		[ReadOnly(false)]
		public string strTi
		{
			get { return string.Format("{0:0.00}", Ti); }
			set
			{
				try
				{
					Ti = float.Parse(value);
				}
				catch (Exception)
				{

				}
			}
		}

		/// <summary>
		/// Hidden in the grid. It displays Theta_int_set_H, which other code assigns.
		/// </summary>
		[Browsable(false)]
		[DisplayName("Θint,set,H,avg")]
		[Description("Usrednjena unutarnja projektna temperatura [°C].")]
		[DefaultValue("20,00")]
		[Category(catTemperature)]
		[ReadOnly(true)]
		public string strThetaInterna
		{
			get { return string.Format("{0:0.00}", this.Theta_int_set_H); }
		}

		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Θint,set,C")]
		[Description("Unutarnja projektna temperatura u sezoni hlađenja [°C].")]
		[DefaultValue("22,00")]
		[Category(catTemperature)]
		[ReadOnly(false)]
		public string strTiH
		{
			get { return string.Format("{0:0.00}", Ti_C); }
			set
			{
				try
				{
					Ti_C = float.Parse(value);
				}
				catch (Exception)
				{

				}
			}
		}

		/// <summary>
		/// A plain value with a default of 20 °C that is not persisted. Changing it raises the
		/// set-point event that TipGrijanja also uses.
		/// </summary>
		private float _theta_int_set_H = 20.0f;
		[Browsable(false)]
		public float Theta_int_set_H 
		{ 
			get { return this._theta_int_set_H; }
			set
            {
				if (this._theta_int_set_H != value)
				{
					this._theta_int_set_H = value;

					this.OnTheta_int_set_H_Changed();
				}
			}
		}

		public event EventHandler Theta_int_set_H_Changed;
		private void OnTheta_int_set_H_Changed()
		{
			if (this.Theta_int_set_H_Changed != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.Theta_int_set_H_Changed(this, null);
		}
		#endregion

		#region Relativna unutarnja vlažnost

		/// <summary>
		/// Saved immediately. Humidity does not trigger a recalculation of the zone results.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public float Fi_i
		{
			get { return this._Fi_i; }
			set
			{
				if (this._Fi_i != value)
				{
					this._Fi_i = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_i"));
				}
			}
		}
		#endregion

		#region Vanjski uvjeti

		/// <summary>
		/// Read from the active city on each access. The city must be a Grad, because
		/// GetTempByMjesec is called on it.
		/// </summary>
		[Browsable(false)]
		public float Theta_e_mj_max
		{
			get 
			{
				Grad grad = SharedGlobals.Instance.ActiveGrad as Grad;
				return grad.GetTempByMjesec(grad.MaxTempMjesec); 
			}
		}

		[Category(catTemperature)]
		[DisplayName("Θe,mj,max")]
		[Description("Srednja mjesečna temperatura vanjskog zraka najtoplijeg mjeseca na lokaciji zgrade [°C].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string strTheta_e_mj_max
		{
			get { return string.Format("{0:0.00}", this.Theta_e_mj_max); }
		}

		/// <summary>
		/// The coldest-month temperature of the active city. The _Te field set in SetupFields is
		/// not read by this getter.
		/// </summary>
		[Browsable(false)]
		public float Te
		{
			get 
			{ 
				Grad grad = SharedGlobals.Instance.ActiveGrad as Grad;
				return grad.GetTempByMjesec(grad.MinTempMjesec); 
			}
		}

		[Category(catTemperature)]
		[DisplayName("Θe,mj,min")]
		[Description("Srednja mjesečna temperatura vanjskog zraka najhladnijeg mjeseca na lokaciji zgrade [°C].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string strTe
		{
			get { return string.Format("{0:0.00}", this.Te); }
		}

		/// <summary>
		/// The outdoor humidity also comes from the active city on each read.
		/// </summary>
		[Browsable(false)]
		public float Fi_e
		{
			get 
			{
				Grad grad = SharedGlobals.Instance.ActiveGrad as Grad;
				return grad.VlaznostZraka; 
			}
		}

		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("φe")]
		[Description("Srednja godišnja vlažnost z [%].")]
		[DefaultValue("0,00")]
		[Category(catTemperature)]
		[ReadOnly(false)]
		public string strFi_e
		{
			get { return string.Format("{0:0.00}", this.Fi_e); }
		}

		/// <summary>
		/// Parsed with the current culture. Bad text leaves Fi_i unchanged.
		/// </summary>
		[Category(catTemperature)]
		[DisplayName("φi")]
		[Description("Relativna unutarnja vlažnost zraka [%]. Obavezno navesti kod pretežno klimatiziranih i klimatiziranih zgrada.")]
		[DefaultValue("50,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string strFi_i
		{
			get { return string.Format("{0:0.00}", this.Fi_i); }
			set
			{
				try
				{
					Fi_i = float.Parse(value);
				}
				catch (Exception)
				{

				}
			}
		}

		#endregion

		#region Vrijeme rada

		/// <summary>
		/// The setter refreshes which period rows are editable, triggers a recalculation with the
		/// new hours, and saves the Id under IdVremenaRada.
		/// </summary>
		[Browsable(false)]
		public VrijemeRada VrijemeRada
		{
			get 
			{
				// Lazily defaults from the raw zone type field.
				if (this._vrijemeRada == null)
					this._vrijemeRada = VrijemeRadaCollection.Instance.GetDefault(this._vrstaZone.ChkStambena);
				return this._vrijemeRada; 
			}
			set
			{
				if (this._vrijemeRada != value)
				{
					this._vrijemeRada = value;

					this.HandlePropertiesDisplay();

					OnPropertyValueChanged();
					this.OnProracunChange();
					this.OnZonaPropertiesChanged();

					this.OnVrijemeRadaChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVremenaRada"));
				}
			}
		}

		/// <summary>
		/// The getter triggers the lazy default, so it always yields an Id, even for a zone loaded
		/// without one.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdVremenaRada
		{
			get { return this.VrijemeRada.Id; }
			set { this.VrijemeRada = VrijemeRadaCollection.Instance.Find(value); }
		}

		public static event EventHandler VrijemeRadaChanged;
		private void OnVrijemeRadaChanged()
		{
			if (VrijemeRadaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				VrijemeRadaChanged(this, null);
		}

		/// <summary>
		/// The list comes from cmbVrijemeRada filtered by zone type. The text before ':' is the
		/// catalogue Id.
		/// </summary>
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[DisplayName("Vrijeme rada sustava")]
		[Description("Vrsta prostora zone s obzirom na vrijeme rada sustava za grijanje/hlađenje, odnosno ventilaciju.")]
		[DefaultValue("Sustavi bez prekida rada noću")]
		[Category(catVrijemeRada)]
		[TypeConverter(typeof(cmbVrijemeRada))]
		[ReadOnly(false)]
		public string StrVrijemeRada
		{
			get
			{
				if (this.VrijemeRada != null)
					return this.VrijemeRada.VrstaProstora;
				else
					return "";
			}
			set
			{
				int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				this.VrijemeRada = VrijemeRadaCollection.Instance.Find(id);
			}
		}

		[DefaultValue("")]
		[DisplayName("Period korištenja")]
		[Description("Period korištenja sustava za mehaničku ventilaciju.")]
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public string ZonaPeriodKoristenja
		{
			get
			{
				// While the operating time is not a user entry, every period and hour getter
				// returns the catalogue value and ignores the stored field.
				if (this.VrijemeRada.ChkKorisnickiUnos)
					return this._zonaPeriodKoristenja;
				else
					return this.VrijemeRada.PeriodKoristenja;
			}
			set
			{
				if (value.Length > 0)
				{
					this._zonaPeriodKoristenja = value;

					OnPropertyValueChanged();
					this.OnProracunChange();
					this.OnZonaPropertiesChanged();

					this.OnVrijemeRadaChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ZonaPeriodKoristenja"));
				}

			}
		}

		[Category(catVrijemeRada)]
		[DisplayName("Period korištenja mech")]
		[Description("Period korištenja sustava za mehaničku ventilaciju. Unosi se u formatu \"hh:mm - hh:mm\" tako da prvi sat bude manji od drugog sata. Primjer: \"08:00 - 16:00\" ili \"00:00 - 24:00\". Trenutno se vrijednosti minuta zanemaruju (uzima se samo sat) jer se koristi satna metoda.")]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string StrPeriodKoristenja
		{
			get
			{
				return this.ZonaPeriodKoristenja;
			}
			set
			{
				// Compares against the stored field, not the getter. While a catalogue operating
				// time is active, the shown text can differ from the field.
				if (!this._zonaPeriodKoristenja.Equals(value) && ProvjeriFormatPerioda(value))
				{
					this.ZonaPeriodKoristenja = FormatirajUnosVremenaRada(value);
				}
			}
		}


		/// <summary>
		/// Not persisted. AzurirajBrojSatiVentilacije rewrites it on every recalculation.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(false)]
		[Description("Broj sati korištenja prostora za mehaničku ventilaciju, t<sub>kor</sub> [h/d].")]
		[DisplayName("t kor")]
		[DefaultValue("")]
		public float ZonaTKor
		{
			get
			{
				if (this.VrijemeRada.ChkKorisnickiUnos)
					return this._zonaTKor;
				else
					return this.VrijemeRada.TKor;
			}
			set
			{
				if (this._zonaTKor != value)
				{
					this._zonaTKor = value;

					OnPropertyValueChanged();
				}
			}
		}

		/// <summary>
		/// Not persisted and recalculated from the ventilation period. In catalogue mode the getter
		/// returns the catalogue value.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(false)]
		[Description("Broj sati rada sustava ventilacije/klimatizacije t<sub>v,mech</sub> [h/d].")]
		[DisplayName("t v,mech")]
		[DefaultValue("")]
		public float ZonaTv_mech
		{
			get
			{
				if (this.VrijemeRada.ChkKorisnickiUnos)
					return this._zonaTv_mech;
				else
					return this.VrijemeRada.Tv_mech;
			}
			set
			{
				if (this._zonaTv_mech != value)
				{
					this._zonaTv_mech = value;

					OnPropertyValueChanged();
				}
			}
		}

		/// <summary>
		/// Unlike the hour counts, V_A is a saved user entry. A change raises the operating-time
		/// event but no recalculation.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		[Description("Minimalno potrebni protok vanjskog zraka po jedinici površine, V<sub>A</sub> [m<sup>3</sup>/m<sup>2</sup>h].")]
		[DisplayName("V A")]
		[DefaultValue("")]
		public float ZonaV_A
		{
			get
			{
				if (this.VrijemeRada.ChkKorisnickiUnos)
					return this._zonaV_a;
				else
					return this.VrijemeRada.V_A;
			}
			set
			{
				if (this._zonaV_a != value)
				{
					this._zonaV_a = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnVrijemeRadaChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ZonaV_A"));
				}
			}
		}

		/// <summary>
		/// Same handling as ZonaPeriodKoristenja, but this period feeds the heating/cooling hours
		/// and DohvatiPocetniSatKoristenja.
		/// </summary>
		[DisplayName("Period korištenja")]
		[Description("Period korištenja sustava za grijanje/hlađenje.")]
		[DefaultValue("")]
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public string ZonaPeriodKoristenjaH
		{
			get
			{
				if (this.VrijemeRada.ChkKorisnickiUnos)
					return this._zonaPeriodKoristenjaH;
				else
					return this.VrijemeRada.PeriodKoristenjaH;
			}
			set
			{
				if (value.Length > 0)
				{
					this._zonaPeriodKoristenjaH = value;

					OnPropertyValueChanged();
					this.OnProracunChange();
					this.OnZonaPropertiesChanged();

					this.OnVrijemeRadaChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ZonaPeriodKoristenjaH"));
				}
			}
		}

		[DisplayName("Period korištenja")]
		[Description("Period korištenja sustava za grijanje/hlađenje. Unosi se u formatu \"hh:mm - hh:mm\" tako da prvi sat bude manji od drugog sata. Primjer: \"08:00 - 16:00\" ili \"00:00 - 24:00\". Trenutno se vrijednosti minuta zanemaruju (uzima se samo sat) jer se koristi satna metoda.")]
		[Category(catVrijemeRada)]
		[ReadOnly(false)]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		public string StrPeriodKoristenjaH
		{
			get
			{
				return this.ZonaPeriodKoristenjaH;
			}
			set
			{
				// Same rule as StrPeriodKoristenja: only a changed, valid period is normalized to
				// "hh:00 - hh:00" and stored.
				if (!this._zonaPeriodKoristenjaH.Equals(value) && ProvjeriFormatPerioda(value))
				{
					this.ZonaPeriodKoristenjaH = FormatirajUnosVremenaRada(value);
				}
			}
		}

		/// <summary>
		/// Not persisted. AzurirajBrojSatiKoristenjaHC overwrites it on every recalculation.
		/// </summary>
		[Browsable(false)]
		[DisplayName("t d")]
		[Description("Broj sati rada sustava grijanja/hlađenja, t <sub>d</sub> [h/d].")]
		[DefaultValue("")]
		[DataBaseAttribute(false)]
		public float ZonaT_d
		{
			get
			{
				if (this.VrijemeRada.ChkKorisnickiUnos)
					return this._zonaT_d;
				else
					return this.VrijemeRada.T_d;
			}
			set
			{
				if (this._zonaT_d != value)
				{
					this._zonaT_d = value;
					OnPropertyValueChanged();
				}
			}
		}

		/// <summary>
		/// Saved, with no recalculation. The grid row is editable only with a user-entered
		/// operating time.
		/// </summary>
		[Browsable(false)]
		[Description("Broj dana korištenja sustava grijanja/hlađenja u tjednu, d <sub>use,tj</sub> (dan/tj).")]
		[DisplayName("d use,tj")]
		[DefaultValue("")]
		[DataBaseAttribute(true)]
		public float ZonaD_use_tj
		{
			get
			{
				if (this.VrijemeRada.ChkKorisnickiUnos)
					return this._zonaD_use_tj;
				else
					return this.VrijemeRada.D_use_tj;
			}
			set
			{
				if (this._zonaD_use_tj != value)
				{
					this._zonaD_use_tj = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnVrijemeRadaChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ZonaD_use_tj"));
				}
			}
		}

		/// <summary>
		/// TryParse leaves the value unchanged on bad text. The setter saves only when the number
		/// changes.
		/// </summary>
		[Category(catVrijemeRada)]
		[DisplayName("d use,tj")]
		[Description("Broj dana korištenja sustava grijanja/hlađenja u tjednu d<sub>use,tj</sub>.")]
		[Browsable(true)]
		[ReadOnly(false)]
		[DataBaseAttribute(false)]
		public string StrD_use_tj
		{
			get { return string.Format("{0:0.00}", this.ZonaD_use_tj); }
			set
			{
				float duse = 0f;

				if (float.TryParse(value, out duse))
				{
					this.ZonaD_use_tj = duse;
				}
			}
		}

		/// <summary>
		/// The row is read-only. Any value written through the setter is replaced on the next
		/// recalculation.
		/// </summary>
		[Category(catVrijemeRada)]
		[DisplayName("t d")]
		[Description("Broj sati rada sustava grijanja/hlađenja t<sub>d</sub>.")]
		[Browsable(true)]
		[ReadOnly(true)]
		[DataBaseAttribute(false)]
		public string StrT_d
		{
			get { return string.Format("{0:0.00}", this.ZonaT_d); }
			set
			{
				float td = 0f;

				if (float.TryParse(value, out td))
				{
					this.ZonaT_d = td;
				}
			}
		}

		[Category(catVrijemeRada)]
		[DisplayName("t kor")]
		[Description("Broj sati korištenja prostora za mehaničku ventilaciju t<sub>kor</sub>.")]
		[Browsable(true)]
		[ReadOnly(true)]
		[DataBaseAttribute(false)]
		public string StrTKor
		{
			get { return string.Format("{0:0.00}", this.ZonaTKor); }
			set
			{
				float kor = 0f;

				if (float.TryParse(value, out kor))
				{
					this.ZonaTKor = kor;
				}
			}
		}

		/// <summary>
		/// Read-only like StrTKor. Its value follows the ventilation period plus the two-hour lead.
		/// </summary>
		[Category(catVrijemeRada)]
		[DisplayName("t v,mech")]
		[Description("Broj sati rada sustava mehaničke ventilacije/klimatizacije t<sub>v,mech</sub>.")]
		[Browsable(true)]
		[ReadOnly(true)]
		[DataBaseAttribute(false)]
		public string StrTv_mech
		{
			get { return string.Format("{0:0.00}", this.ZonaTv_mech); }
			set
			{
				float mech = 0f;

				if (float.TryParse(value, out mech))
				{
					this.ZonaTv_mech = mech;
				}
			}
		}

		/// <summary>
		/// Declared read-only, but HandlePropertiesDisplay makes it editable when the operating
		/// time is a user entry.
		/// </summary>
		[Category(catVrijemeRada)]
		[DisplayName("V A")]
		[Description("Minimalno potrebni protok vanjskog zraka po jedinici površine, V<sub>A</sub> [m<sup>3</sup>/m<sup>2</sup>h].")]
		[Browsable(true)]
		[ReadOnly(true)]
		[DataBaseAttribute(false)]
		public string StrV_A
		{
			get { return string.Format("{0:0.00}", this.ZonaV_A); }
			set
			{
				float va = 0f;

				if (float.TryParse(value, out va))
				{
					this.ZonaV_A = va;
				}
			}
		}
		#endregion

		#region Način grijanja i hlađenja

		/// <summary>
		/// The getter maps the stored Id to a display row through PrimaryKey. The setter converts
		/// the combo's 1-based row number back to that row's Id.
		/// </summary>
		[Category(catNacinGrijanja)]
		[DisplayName("Način grijanja")]
		[Description("Definira način grijanja promatrane zone.")]
		[DefaultValue("Lokalno")]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[TypeConverter(typeof(cmbNacinGrijanja))]
		[ReadOnly(false)]
		public string strNacinGrijanja
		{
			get { return NaciniGrijanja.Instance.GetValue(PrimaryKey(this.IdNaciniGrijanja), "Nacin").ToString() ; }
			// Same row-number convention as StrVrstaZone: the number before ':' minus 1 gives the
			// row.
			set { this.IdNaciniGrijanja = Convert.ToInt32(NaciniGrijanja.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(':'))) - 1, "Id")); }
		}

		/// <summary>
		/// Uses the same row-number round trip as strNacinGrijanja, against the DHW heating
		/// catalogue.
		/// </summary>
		[Category(catNacinGrijanja)]
		[DisplayName("Način grijanja PTV")]
		[Description("Definira način grijanja PTV promatrane zone.")]
		[DefaultValue("Lokalno")]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[TypeConverter(typeof(cmbNacinGrijanjaPTV))]
		[ReadOnly(false)]
		public string strNacinGrijanjaPTV
		{
			get { return NaciniGrijanjaPTV.Instance.GetValue(PrimaryKey(this.IdNaciniGrijanjaPTV), "Nacin").ToString(); }
			set { this.IdNaciniGrijanjaPTV = Convert.ToInt32(NaciniGrijanjaPTV.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(':'))) - 1, "Id")); }
		}

		/// <summary>
		/// Uses the same row-number round trip, against the cooling catalogue.
		/// </summary>
		[Category(catNacinGrijanja)]
		[DisplayName("Način hlađenja")]
		[Description("Definira način hlađenja promatrane zone.")]
		[DefaultValue("Lokalno")]
		[Browsable(true)]
		[DataBaseAttribute(false)]
		[TypeConverter(typeof(cmbNacinHladjenja))]
		[ReadOnly(false)]
		public string strNacinHladjenja
		{
			get { return NaciniHladjenja.Instance.GetValue(PrimaryKey(this.IdNaciniHladjenja), "Nacin").ToString(); }
			set { this.IdNaciniHladjenja = Convert.ToInt32(NaciniHladjenja.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(':'))) - 1, "Id")); }
		}

		/// <summary>
		/// Values of TipGrijanja, which is stored and compared as an int like ToplinskiGubitak's own
		/// TipGrijanja: 0 is "Stalno grijanje" (the zone's Ti is the interior temperature).
		/// </summary>
		public static class TipGrijanjaEnum
		{
			public const int KontinuiranoGrijanjeNegrijaniProstori = 0;
		}

		/// <summary>
		/// 0 means continuous heating and 1 intermittent, as strTipGrijanja shows. The value is
		/// neither persisted nor exposed for editing.
		/// </summary>
		private int _tipGrijanjaProstora = 0;
		[Browsable(false)]
		public int TipGrijanja
		{
			get { return this._tipGrijanjaProstora; }
			set
			{
				if (this._tipGrijanjaProstora != value)
				{
					this._tipGrijanjaProstora = value;

					// A change of heating type is reported through the set-point event so that
					// dependent results are refreshed.
					this.OnTheta_int_set_H_Changed();
				}
			}
		}

		/// <summary>
		/// Values other than 0 and 1 show as an empty string. The row is hidden and has no setter.
		/// </summary>
		[Category(catNacinGrijanja)]
		[DisplayName("Tip grijanja prostora")]
		[Description("Tip grijanja prostora.")]
		[DefaultValue("Stalno grijanje")]
		[TypeConverter(typeof(cmbTipGrijanja))]
		[Browsable(false)]
		[ReadOnly(true)]
		public string strTipGrijanja
		{
			get
			{
				string tip = "";
				switch (TipGrijanja)
				{
					case 0: 
						tip = "Stalno grijanje";
						break;
					case 1:
						tip = "Isprekidano grijanje";
						break;
				}

				return tip;
			}
		}

		/// <summary>
		/// Saved under IdNaciniGrijanja. A change raises only the general zone events and no
		/// recalculation.
		/// </summary>
		[Browsable(false)]
		public NacinGrijanja NacinGrijanja
		{
			get { return this._nacinGrijanja; }
			set
			{
				if (this._nacinGrijanja != value)
				{
					this._nacinGrijanja = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniGrijanja"));
				}
			}
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdNaciniGrijanja
		{
			get { return this.NacinGrijanja.Id; }
			set { this.NacinGrijanja = NacinGrijanjaCollection.Instance.Find(value); }
		}

		/// <summary>
		/// Same pattern as NacinGrijanja, saved under IdNaciniGrijanjaPTV.
		/// </summary>
		[Browsable(false)]
		public NacinGrijanjaPTV NacinGrijanjaPTV
		{
			get { return this._nacinGrijanjaPTV; }
			set
			{
				if (this._nacinGrijanjaPTV != value)
				{
					this._nacinGrijanjaPTV = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniGrijanjaPTV"));
				}
			}
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdNaciniGrijanjaPTV
		{
			get { return this.NacinGrijanjaPTV.Id; }
			set { this.NacinGrijanjaPTV = NacinGrijanjaPTVCollection.Instance.Find(value); }
		}

		/// <summary>
		/// Same pattern again, saved under IdNaciniHladjenja.
		/// </summary>
		[Browsable(false)]
		public NacinHladjenja NacinHladjenja
		{
			get { return this._nacinHladjenja; }
			set
			{
				if (this._nacinHladjenja != value)
				{
					this._nacinHladjenja = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniHladjenja"));
				}
			}
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdNaciniHladjenja
		{
			get { return this.NacinHladjenja.Id; }
			set { this.NacinHladjenja = NacinHladjenjaCollection.Instance.Find(value); }
		}

		#endregion Način grijanja i hlađenja

		#region Toplinski kapacitet

		/// <summary>
		/// These energy values and the calculated renewable ratios are plain holders. They are
		/// neither saved nor announced, so they keep whatever the last calculation assigned.
		/// </summary>
		[Browsable(false)]
		public double Zona_E_ren
		{
			get { return this._zona_E_ren; }
			set
			{
				this._zona_E_ren = value;
			}
		}

		[Browsable(false)]
		public double Zona_E_ren1
		{
			get { return this._zona_E_ren1; }
			set
			{
				this._zona_E_ren1 = value;
			}
		}

		[Browsable(false)]
		public double Zona_E_del_HCW
		{
			get { return this._zona_E_del_HCW; }
			set
			{
				this._zona_E_del_HCW = value;
			}
		}

		[Browsable(false)]
		public double Zona_El
		{
			get { return this._zona_El; }
			set
			{
				this._zona_El = value;
			}
		}

		[Browsable(false)]
		public double Zona_E_sol
		{
			get { return this._zona_E_sol; }
			set
			{
				this._zona_E_sol = value;
			}
		}

		[Browsable(false)]
		public double Zona_E_del_aux
		{
			get { return this._zona_E_del_aux; }
			set
			{
				this._zona_E_del_aux = value;
			}
		}

		/// <summary>
		/// Switching between user and calculated renewable ratios triggers a recalculation and
		/// saves the flag.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int KorisnickiUnos_R_ren
		{
			get { return this._korisnickiUnos_R_ren; }
			set
			{
				if (this._korisnickiUnos_R_ren != value)
				{
					this._korisnickiUnos_R_ren = value;
					this.OnProracunChange();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_R_ren"));
				}

			}
		}

		/// <summary>
		/// Holds the calculated ratio that Zona_R_ren_1 returns unless KorisnickiUnos_R_ren is 1.
		/// </summary>
		[Browsable(false)]
		public double Zona_R_ren_1_Izracun
		{
			get { return this._zona_r_ren_1_izracun; }
			set
			{
				this._zona_r_ren_1_izracun = value;
			}
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
        public double Zona_R_ren_1
        {
            get
            {
                // Any value other than 1 means the renewable ratios come from the calculation.
                // Only 1 returns the user-entered value.
                if (this.KorisnickiUnos_R_ren != 1)
                    return this.Zona_R_ren_1_Izracun;
                else
                    return this._zona_r_ren_1;
            }
            set
            {
                // Stores and saves the value even when it is unchanged.
                this._zona_r_ren_1 = value;
                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Zona_R_ren_1"));
            }
        }

		[Browsable(false)]
		public double Zona_R_ren_2_Izracun
		{
			get { return this._zona_r_ren_2_izracun; }
			set
			{
				this._zona_r_ren_2_izracun = value;
			}
		}

		/// <summary>
		/// The same rule as Zona_R_ren_1 applies to the second ratio.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public double Zona_R_ren_2
		{
			get
			{
				if (this.KorisnickiUnos_R_ren != 1)
					return this.Zona_R_ren_2_Izracun;
				else
					return this._zona_r_ren_2;
			}
			set
			{
				this._zona_r_ren_2 = value;
				OnPropertyValueChanged();

				ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Zona_R_ren_2"));
			}
		}

		/// <summary>
		/// The display is updated first, so the wall type row locks or unlocks before the mass
		/// recalculation picks a type.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int AutoMasivnost
		{
			get { return this._autoMasivnost; }
			set
			{
				if (this._autoMasivnost != value)
				{
					this._autoMasivnost = value;

					this.HandlePropertiesDisplay();

					OnPropertyValueChanged();
					this.OnMasivnostZgradeChangeNeeded();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AutoMasivnost"));
				}
			}
		}

		/// <summary>
		/// Any nonzero stored value reads as automatic, unlike the other flags here, which require
		/// exactly 1.
		/// </summary>
		[Browsable(false)]
		public bool ChkAutoMasivnost
		{
			get 
			{
				if ( this.AutoMasivnost == 0)
					return false;
				else
					return true;
			}
			set
			{
				int autoMasivnost;

				if (value == false)
					autoMasivnost = 0;
				else
					autoMasivnost = 1;

				if (this.AutoMasivnost != autoMasivnost)
				{
					this.AutoMasivnost = autoMasivnost;
				}
			}
		}

		/// <summary>
		/// "Da" switches to automatic wall type selection, and any other text switches to manual.
		/// </summary>
		[Browsable(true)]
		[DisplayName("Proračun plošne mase")]
		[Description("Definira da li se automatski određuje klasa zgrade računajući prosječnu masivnost. Ako je \"Ne\" korisnik odabire klasu zgrade.")]
		[DefaultValue("Ne")]
		[Category(catToplinskiKapacitet)]
		[TypeConverter(typeof(cmbBool))]
		[ReadOnly(false)]
		public string StrAutoMasivnost
		{
			get
			{
				if (this.ChkAutoMasivnost)
					return "Da";
				else
					return "Ne";
			}
			set
			{
				bool chk;

				if (value == "Da")
					chk = true;
				else
					chk = false;

				this.ChkAutoMasivnost = chk;
			}
		}

		/// <summary>
		/// Not persisted. Negative values are ignored, so the mass recalculation always leaves a
		/// value of 0 or more.
		/// </summary>
		[Browsable(false)]
		public float M_crt
		{
			get { return this._m_crt; }
			set
			{
				// Negative masses are ignored.
				if (this._m_crt != value && value >= 0)
				{
					this._m_crt = value;

					OnPropertyValueChanged();
				}
			}
		}

		[Category(catToplinskiKapacitet)]
		[DisplayName("m'")]
		[Description("Plošna masa zgrade, m' [kg/m<sup>2</sup>].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string StrM_crt
		{
			get { return string.Format("{0:0.00}", this.M_crt); }
		}

		/// <summary>
		/// A user change in manual mode triggers the mass recalculation here. In automatic mode the
		/// change comes from that recalculation, which then computes Cm itself.
		/// </summary>
		[Browsable(false)]
		public TipPregradnihZidova TipPregradnihZidova
		{
			get { return this._tipPregradnihZidova; }
			set
			{
				// Null is ignored, so the zone always keeps some wall type once one has been set.
				if (this._tipPregradnihZidova != value && value != null)
				{
					this._tipPregradnihZidova = value;

					OnPropertyValueChanged();

					// In automatic mode the type is set from inside the mass recalculation.
					// Raising the event again there would re-enter that recalculation.
					if (!ChkAutoMasivnost)
						this.OnMasivnostZgradeChangeNeeded();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviPregradnihZidova"));
				}
			}
		}

		/// <summary>
		/// Reports 0 when no wall type is set. The setter goes through the null-ignoring property.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdTipoviPregradnihZidova
		{
			get 
			{ 
				if (this.TipPregradnihZidova != null)
					return this.TipPregradnihZidova.Id;
				else
					return 0;
			}
			set { this.TipPregradnihZidova = TipPregradnihZidovaCollection.Instance.Find(value); }
		}

		/// <summary>
		/// The combo entries carry the catalogue Id before ':'. In automatic mode the row is
		/// read-only.
		/// </summary>
		[Category(catToplinskiKapacitet)]
		[DisplayName("Masivnost konstrukcije")]
		[Description("Masivnost konstrukcije.")]
		[DefaultValue("Lagani monta\u009Ežni objekti")]
		[TypeConverter(typeof(cmbTipPregradnihZidova))]
		[Browsable(true)]
		[ReadOnly(false)]
		public string StrTipPregradnihZidova
		{
			get
			{ 
				if (this.TipPregradnihZidova != null)
					return this.TipPregradnihZidova.Naziv;
				else
					return "";
			}
			set
			{
				int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				this.TipPregradnihZidova = TipPregradnihZidovaCollection.Instance.Find(id);
			}
		}

		/// <summary>
		/// Computed by Azuriraj_Cm and never saved. The static CmChanged event lets listeners
		/// follow the heat capacity of every zone.
		/// </summary>
		private float _cm = 0;
		[Browsable(false)]
		public float Cm
		{
			get { return this._cm; }
			set
			{
				if (this._cm != value)
				{
					this._cm = value;

					this.OnCmChanged();
				}
			}
		}

		public static event EventHandler CmChanged;
		private void OnCmChanged()
		{
			if (CmChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				CmChanged(this, null);
		}

		/// <summary>
		/// Displays Cm in J/K with two decimals. The row has no setter.
		/// </summary>
		[Category(catToplinskiKapacitet)]
		[DisplayName("Cm")]
		[Description("Efektivni toplinski kapacitet grijanog dijela zgrade (zone) [J/K].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string StrCm
		{
			get { return string.Format("{0:0.00}", Cm); }
		}
		#endregion

		/// <summary>
		/// Saved on change. It takes part in no calculation here.
		/// </summary>
		[DataBaseAttribute(true)]
		[DisplayName("Oznaka energ. certifikata")]
		[Description("Oznaka energetskog certifikata")]
		[ReadOnly(false)]
		[Browsable(false)]
		public string OznakaCertifikata
		{
			get { return this._oznakaCertifikata; }
			set
			{
				if (this._oznakaCertifikata != value)
				{
					this._oznakaCertifikata = value;
					OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "OznakaCertifikata"));
				}
			}
		}

		/// <summary>
		/// Saved under IdNaselje. A null value would break the IdNaselje getter, which reads its
		/// Id.
		/// </summary>
		[Browsable(false)]
		public Naselja_Record Naselje
		{
			get { return this._naselje; }
			set
			{
				if (this._naselje != value)
				{
					this._naselje = value;
					OnPropertyValueChanged();
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaselje"));
				}
			}
		}

		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int IdNaselje
		{
			get { return this.Naselje.Id; }
			set { this.Naselje = Naselja_Collection.Instance.Find(value); }
		}

		/// <summary>
		/// A new zone reads true, because the backing int starts at 1.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		[DataBaseAttribute(false)]
		[EnergetskiCertifikatVisibleAttribute(true), IdejniProjektVisibleAttribute(false), GlavniProjektVisibleAttribute(false), StambeneNestambeneVisibleAttribute(false), SlobodnostojeceVisibleAttribute(false)]
		public bool ChkCertifikatIspisPrijedlozi
		{
			get { return this.CertifikatIspisPrijedlozi != 0; }
			set { if (value) { this.CertifikatIspisPrijedlozi = 1; } else { this.CertifikatIspisPrijedlozi = 0; } }
		}

		/// <summary>
		/// Unlike most setters, this one saves and notifies even when the value is unchanged.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		[DataBaseAttribute(true)]
		[EnergetskiCertifikatVisibleAttribute(true), IdejniProjektVisibleAttribute(false), GlavniProjektVisibleAttribute(false), StambeneNestambeneVisibleAttribute(false), SlobodnostojeceVisibleAttribute(false)]
		public int CertifikatIspisPrijedlozi
		{
			get { return this._certifikatIspisPrijedlozi; }
			set 
			{
				this._certifikatIspisPrijedlozi = value;
				OnPropertyValueChanged();
				ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CertifikatIspisPrijedlozi"));
			}
		}

		/// <summary>
		/// Same mapping as ChkCertifikatIspisPrijedlozi, for the norms option.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		[DataBaseAttribute(false)]
		[EnergetskiCertifikatVisibleAttribute(true), IdejniProjektVisibleAttribute(false), GlavniProjektVisibleAttribute(false), StambeneNestambeneVisibleAttribute(false), SlobodnostojeceVisibleAttribute(false)]
		public bool ChkCertifikatIspisNorme
		{
			get { return this.CertifikatIspisNorme != 0; }
			set { if (value) { this.CertifikatIspisNorme = 1; } else { this.CertifikatIspisNorme = 0; } }
		}

		[DefaultValue(false)]
		[Browsable(false)]
		[DataBaseAttribute(true)]
		[EnergetskiCertifikatVisibleAttribute(true), IdejniProjektVisibleAttribute(false), GlavniProjektVisibleAttribute(false), StambeneNestambeneVisibleAttribute(false), SlobodnostojeceVisibleAttribute(false)]
		public int CertifikatIspisNorme
		{
			get { return this._certifikatIspisNorme; }
			set 
			{
				this._certifikatIspisNorme = value;
				OnPropertyValueChanged();
				ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CertifikatIspisNorme"));
			}
		}

		[Browsable(false)]
		public PostavkeZone PostavkeZone
		{
			get 
			{
				if (this._postavkeZone == null)
				{
					// Created on first access when the zone was loaded from the database.
					this._postavkeZone = new PostavkeZone(this);
				}
				return this._postavkeZone; 
			}
			private set { this._postavkeZone = value; }
		}

		/// <summary>
		/// Assigning a different table only replaces the reference. Nothing is saved or raised.
		/// </summary>
		[Browsable(false)]
		public DataTable LightweightTable
		{
			get { return this._lightweightTable; }
			set
			{
				if (this._lightweightTable != value)
					this._lightweightTable = value;
			}
		}

		#region KorekcijaToplinskihMostova

		/// <summary>
		/// The row is hidden. The text before ':' is the catalogue Id from
		/// cmbKorekcijeToplinskihMostova.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(false)]
		[DisplayName("Utjecaj toplinskih mostova")]
		[Description("Definira način utjecaja toplinskih mostova kroz proračun toplinskih mostova ili korekcijski koeficijent ΔUTM [W/(m<sup>2</sup>K)].")]
		[DefaultValue("Proračun")]
		[TypeConverter(typeof(cmbKorekcijeToplinskihMostova))]
		[ReadOnly(false)]
		public string StrKorekcijaToplinskihMostova
		{
			get
			{
				if (this.KorekcijaToplinskihMostova != null)
					return this.KorekcijaToplinskihMostova.Naziv;
				else
					return "";
			}
			set
			{
				int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
				this.KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance.Find(id);
			}
		}

		/// <summary>
		/// Saved under the VrstaToplinskiMostovi column. A change raises
		/// KorekcijaToplinskihMostovaChanged for the calculations that depend on it.
		/// </summary>
		[Browsable(false)]
		public KorekcijaToplinskihMostova KorekcijaToplinskihMostova
		{
			get { return this._korekcijaToplinskihMostova; }
			set
			{
				if (this._korekcijaToplinskihMostova != value)
				{
					this._korekcijaToplinskihMostova = value;

					OnPropertyValueChanged();
					this.OnZonaPropertiesChanged();

					this.OnKorekcijaToplinskihMostovaChanged();

					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "VrstaToplinskiMostovi"));
				}
			}
		}

		/// <summary>
		/// Maps the stored Id back to a catalogue object with Find. The getter needs a non-null
		/// correction.
		/// </summary>
		[Browsable(false)]
		[DataBaseAttribute(true)]
		public int VrstaToplinskiMostovi
		{
			get { return this.KorekcijaToplinskihMostova.Id; }
			set { this.KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance.Find(value); }
		}
		#endregion KorekcijaToplinskihMostova
		#endregion Properties

		#endregion

		#region Editori i događaji
		/// <summary>
		/// A modal edit style puts a "..." button on the Ak, floor count and mean height rows.
		/// Clicking it asks, through SharedEvents, for the floor view of this zone.
		/// </summary>
		public class ShowEtazeUCEditor : System.Drawing.Design.UITypeEditor
		{
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}

			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				//Informacija / komanda za prikaz uc etaže
				SharedEvents.OnShowEtazeUc(context.Instance as Zona);
				// The editor only asks for the floor view to open and returns the value unchanged.
				return base.EditValue(context, provider, value);
			}
		}

		/// <summary>
		/// Attached to the A row. It only asks, through SharedEvents, for the envelope area view of
		/// the zone being edited.
		/// </summary>
		public class ShowZonaAEditor : System.Drawing.Design.UITypeEditor
		{
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}

			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				//Informacija / komanda za prikaz za zonu A
				SharedEvents.OnUcZonaAShow(context.Instance as Zona);
				// Likewise only asks for the area view of this zone to open.
				return base.EditValue(context, provider, value);
			}
		}

		/// <summary>
		/// Static, with the renamed zone as sender, so views such as the zone combo can track every
		/// zone through one subscription.
		/// </summary>
		public static event EventHandler NazivZoneChanged;

		private static void OnNazivZoneChanged(Zona zona)
		{
			if (NazivZoneChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				NazivZoneChanged(zona, null);
		}

		/// <summary>
		/// Instance events like this one need per-zone subscriptions. This zone itself subscribes
		/// to it to reset the operating time.
		/// </summary>
		public event EventHandler VrstaZoneChanged;

		private void OnVrstaZoneChanged()
		{
			if (this.VrstaZoneChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.VrstaZoneChanged(this, null);
		}

		/// <summary>
		/// Raised by the UkupniAk setter whenever the useful area changes.
		/// </summary>
		public event EventHandler PlostinaKorisnePovrsinaChanged;

		private void OnPlostinaKorisnePovrsineChanged()
		{
			if (this.PlostinaKorisnePovrsinaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.PlostinaKorisnePovrsinaChanged(this, null);
		}

		/// <summary>
		/// Raised by the Ve setter after the column update has been queued through the
		/// recalculation notification.
		/// </summary>
		public event EventHandler ObujamGrijanogProstoraChanged;

		private void OnObujamGrijanogProstoraChanged()
		{
			if (this.ObujamGrijanogProstoraChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.ObujamGrijanogProstoraChanged(this, null);
		}

		/// <summary>
		/// Raised when RefreshOplosjeZona stores a different envelope area.
		/// </summary>
		public event EventHandler OplosjeGrijanogProstoraChanged;

		private void OnOplosjeGrijanogProstoraChanged()
		{
			if (this.OplosjeGrijanogProstoraChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.OplosjeGrijanogProstoraChanged(this, null);
		}

		/// <summary>
		/// Public, unlike most raisers here, so code outside the zone can announce a change of the
		/// cooling set point.
		/// </summary>
		public event EventHandler ThetaInternaCChanged;

		public void OnThetaInternaCChanged()
		{
			if (this.ThetaInternaCChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.ThetaInternaCChanged(this, null);
		}

		/// <summary>
		/// Raised only from AzurirajProracun, through the private ObujamGrijanogZraka setter.
		/// </summary>
		public event EventHandler ObujamGrijanogZrakaChanged;

		private void OnObujamGrijanogZrakaChanged()
		{
			if (this.ObujamGrijanogZrakaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.ObujamGrijanogZrakaChanged(this, null);
		}

		/// <summary>
		/// Static, so one subscription sees every zone's shape factor changes.
		/// </summary>
		public static event EventHandler FaktorOblikaZgradeChanged;
		private void OnFaktorOblikaZgradeChanged()
		{
			if (FaktorOblikaZgradeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				FaktorOblikaZgradeChanged(this, null);
		}

		private event EventHandler ProracunChange;
		private void OnProracunChange()
		{
			// ProracunChange is private. Its only subscriber is this zone's own AzurirajProracun.
			if (ProracunChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				ProracunChange(this, null);
		}

		/// <summary>
		/// Private, with this zone as its only subscriber. It runs AzurirajMasivnostZgrade.
		/// </summary>
		private event EventHandler MasivnostZgradeChangeNeeded;
		private void OnMasivnostZgradeChangeNeeded()
		{
			if (this.MasivnostZgradeChangeNeeded != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				this.MasivnostZgradeChangeNeeded(this, null);
		}

		/// <summary>
		/// Static, with the zone as sender. It is raised after Af is stored and the mass
		/// recalculation has been triggered.
		/// </summary>
		public static event EventHandler Af_Changed;
		private void OnAf_Changed()
		{
			if (Af_Changed != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				Af_Changed(this, null);
		}

		/// <summary>
		/// Raised from no setter in this class, so outside code decides when gains are announced.
		/// </summary>
		public event EventHandler ToplinskiDobitakChanged;
		private void OnToplinskiDobitakChanged()
		{
			if (ToplinskiDobitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				ToplinskiDobitakChanged(this, null);
		}

		public event EventHandler Fi_iChanged;
		private void OnFi_iChanged()
		{
			if (Fi_iChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				Fi_iChanged(this, null);
		}

		#region Energetski certifikat
		/// <summary>
		/// Static. Listeners learn that the non-residential purpose, and with it VrstaZgrade, may
		/// have changed.
		/// </summary>
		public static event EventHandler NamjenaZgradeChanged;
		private void OnNamjenaZgradeChanged()
		{
			if (NamjenaZgradeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				NamjenaZgradeChanged(this, null);
		}

		public static event EventHandler BrutoPodnaPovrsinaChanged;
		private void OnBrutoPodnaPovrsinaChanged()
		{
			if (BrutoPodnaPovrsinaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				BrutoPodnaPovrsinaChanged(this, null);
		}

		/// <summary>
		/// Raised whenever the weighted mean floor height changes, including the drop to 0 when no
		/// complete floor remains.
		/// </summary>
		public static event EventHandler VisinaEtazeChanged;
		private void OnVisinaEtazeChanged()
		{
			if (VisinaEtazeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				VisinaEtazeChanged(this, null);
		}

		public static event EventHandler ZgradaSJednimStanomChanged;
		private void OnZgradaSJednimStanomChanged()
        {
			if (ZgradaSJednimStanomChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				ZgradaSJednimStanomChanged(this, null);
		}

		/// <summary>
		/// Shared by both reconstruction flags.
		/// </summary>
		public static event EventHandler RekonstrukcijaZgradeChanged;
		private void OnRekonstrukcijaZgradeChanged()
		{
			if (RekonstrukcijaZgradeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				RekonstrukcijaZgradeChanged(this, null);
		}

		public static event EventHandler ZgradaNulteEnergijeChanged;
		private void OnZgradaNulteEnergijeChanged()
		{
			if (ZgradaNulteEnergijeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				ZgradaNulteEnergijeChanged(this, null);
		}

		public static event EventHandler EtazaCollectionChanged;
		private void OnEtazaCollectionChanged()
		{
			// Zone-wide broadcasts also require the global events flag, so they can be muted in
			// bulk. All events stay silent while the application is loading.
			if (EtazaCollectionChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				EtazaCollectionChanged(this, null);
		}

		/// <summary>
		/// The general static notification for changes that views display. Like
		/// EtazaCollectionChanged, it also requires the global events flag.
		/// </summary>
		public static event EventHandler ZonaPropertiesChanged;
		private void OnZonaPropertiesChanged()
		{
			if (ZonaPropertiesChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppLoading)
				ZonaPropertiesChanged(this, null);
		}
		#endregion

		#endregion

		#endregion

		#region ConverterNS
		/// <summary>
		/// Restricts the flag rows to exactly "Da" and "Ne". The string setters treat only "Da" as
		/// true.
		/// </summary>
		internal class cmbBool : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = new string[] { "Da", "Ne" };

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Entries come from GetIdentifiedColumn over the wall type catalogue. The
		/// StrTipPregradnihZidova setter parses the Id before ':' in each entry.
		/// </summary>
		internal class cmbTipPregradnihZidova : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				List<TipPregradnihZidova> list = TipPregradnihZidovaCollection.Instance.GetList<TipPregradnihZidova>();
				string[] collection = TipPregradnihZidovaCollection.Instance.GetIdentifiedColumn<TipPregradnihZidova>("Naziv", list, "Id");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// GetIndexedColumn supplies row-numbered entries. StrVrstaZone subtracts 1 from the number
		/// before ':' to get the catalogue row.
		/// </summary>
		internal class cmbVrstaZone : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = DataBase.Catalogs.VrsteZona.Instance.GetIndexedColumn("VrstaZone");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Id-prefixed entries, which StrKorekcijaToplinskihMostova parses with Find.
		/// </summary>
		internal class cmbKorekcijeToplinskihMostova : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = KorekcijaToplinskihMostovaCollection.Instance.GetIdentifiedColumn<KorekcijaToplinskihMostova>("Naziv", "Id");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Id-prefixed entries, which StrVrstaObjektaTemperature parses with Find.
		/// </summary>
		internal class cmbVrstaObjektaTemperature : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = VrstaObjektaTemperatureCollection.Instance.GetIdentifiedColumn<VrstaObjektaTemperature>("VrstaProstora", "Id");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Row-numbered entries for the heating methods, matching the "-1" row lookup in
		/// strNacinGrijanja.
		/// </summary>
		internal class cmbNacinGrijanja : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = NaciniGrijanja.Instance.GetIndexedColumn("Nacin");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Row-numbered entries for the cooling methods, matching strNacinHladjenja.
		/// </summary>
		internal class cmbNacinHladjenja : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = NaciniHladjenja.Instance.GetIndexedColumn("Nacin");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Row-numbered entries for DHW heating, matching strNacinGrijanjaPTV.
		/// </summary>
		internal class cmbNacinGrijanjaPTV : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = NaciniGrijanjaPTV.Instance.GetIndexedColumn("Nacin");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// A fixed two-entry list for the heating type row, which is hidden and has no setter.
		/// </summary>
		internal class cmbTipGrijanja : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = new string[] { "1 : Stalno grijanje", "2 : Isprekidano grijanje" };

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// The texts must match the StrRekonstrukcijaViseOd50 getter and setter exactly, because
		/// the setter compares against the "&lt; 50" text.
		/// </summary>
		internal class cmbRazinaNadogradnje : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				string[] collection = new string[]{"Nadogradnja < 50 m2", "Nadogradnja >= 50 m2" };

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		internal class cmbVrijemeRada : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// The operating-time choices are limited to those for the zone's residential or
				// non-residential type.
				bool isStambenaZona = (context.Instance as Zona).VrstaZone.ChkStambena;
				List<VrijemeRada> list = VrijemeRadaCollection.Instance.GetListByVrstaZone(isStambenaZona);
				string[] collection = VrijemeRadaCollection.Instance.GetIdentifiedColumn<VrijemeRada>("VrstaProstora", list, "Id");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

		/// <summary>
		/// Lists every building purpose with its Id prefix, which StrNamjenaZgrade parses with
		/// Find.
		/// </summary>
		internal class cmbNamjenaZgrade : StringConverter
		{
			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				List<NamjenaZgrade> list = NamjenaZgradeCollection.Instance.GetList<NamjenaZgrade>();
				string[] collection = NamjenaZgradeCollection.Instance.GetIdentifiedColumn<NamjenaZgrade>("Naziv", list, "Id");

				return new StandardValuesCollection(collection);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}
		#endregion
	}
}
