/*
 * Works out how much air the mechanical ventilation extracts in heating (H) and cooling (C) mode:
 * an air change rate, the extract volume flow that follows from it, and a total flow that adds the
 * supply side's duct and AHU leakage. The constructor stores the parent MehanickaVentilacija and
 * loads this object's persisted values from the V2_MehanickeVentilacije row that shares the
 * parent's Id. AzurirajProracun then recomputes the three quantities in a fixed order, because
 * each step reads the property the previous step wrote. The string properties feed a property
 * grid: two editable inputs write into the parent, and read-only outputs show the computed values
 * to two decimals.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using DataBase;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
	public class OdvedeniZrak : Logika
	{
		
		#region Attributes 

		// Variable declaration for general part (common to all classes)
		public const string catOsnovniPodaci = "01. Osnovni podaci";

		/// <summary>
		/// Parent that supplies every input. The constructor reads its Id, so a null parent throws
		/// there; the Azuriraj_ steps still check it for null and write 0 when it is missing.
		/// </summary>
		private MehanickaVentilacija _mehanickaVentilacija = null;
		
		/// <summary>
		/// Air change rates per hour, written by the first step of AzurirajProracun and read by the
		/// second.
		/// </summary>
		private float _n_mech_exh_H = 0;
		private float _n_mech_exh_C = 0;
		
		/// <summary>
		/// Extract volume flows (rate × V), exposed as V_mech_exh_H and V_mech_exh_C.
		/// </summary>
		private float _v_mech_ext_H = 0;
		private float _v_mech_ext_C = 0;

		/// <summary>
		/// Extract flow plus duct and AHU leakage, the last value AzurirajProracun produces.
		/// </summary>
		private float _v_mech_exh_tot_H = 0;
		private float _v_mech_exh_tot_C = 0;

		#endregion


		#region Constructors

		public OdvedeniZrak(MehanickaVentilacija mehanickaVentilacija)
		{
			SetupFields(mehanickaVentilacija);

			// Single quotes in the Id are doubled so the value stays inside the SQL string
			// literal.
			var dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + (mehanickaVentilacija.Id + "").Replace("'", "''") + "'");

			// With no matching row the object keeps its initial zeros and is still usable.
			if (dr.Read())
			{
				FillObject(dr);
			}

			dr.Close();

			SubscribeEvents();
		}

		#endregion


		#region Methods

		private void SetupFields(MehanickaVentilacija mehanickaVentilacija)
		{
			
			CorrespondingTable = "V2_MehanickeVentilacije";
			
			_mehanickaVentilacija = mehanickaVentilacija;
			
		}

		private void FillObject(DbDataReader dr)
		{
			try
			{
				// The current row of the reader is handed to Logika.InitializeObject to populate
				// this object; the catch rethrows, so any failure reaches the constructor's caller
				// unchanged.
				Logika.InitializeObject(this, dr);
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SubscribeEvents()
		{
		}

		public void UnsubscribeEvents()
		{
		}

		public void Dispose()
		{
			UnsubscribeEvents();
		}
		
		/// <summary>
		/// Rate precedence: a positive design extract flow wins and is divided by V (e.g. 300 / 250
		/// = 1.2 h⁻¹). Otherwise the rate is copied from the required rate or from the supply rate.
		/// When ventilation is marked absent the result stays 0.
		/// </summary>
		private float Izracunaj_n_mech_exh_H(float v_mech_exh_H, float v, ShemaVentilacije shemaVentilacije, float n_req_H, float n_mech_sup_H, bool mehanickaVentilacijaPrisutna)
		{
			float n_mech_exh_H = 0;

			if (mehanickaVentilacijaPrisutna)
			{
				if (v_mech_exh_H > 0)
				{
					n_mech_exh_H = v_mech_exh_H / v;
				}
				else
				{
					// For a scheme whose Id is 13 the required rate n_req_H is used; every other
					// scheme mirrors the supply-side rate.
					if (shemaVentilacije.Id == 13)
					{
						n_mech_exh_H = n_req_H;
					}
					else
					{
						n_mech_exh_H = n_mech_sup_H;
					}
				}
			}
			
			// Any result that SharedGlobals.NumberIsValid does not accept becomes 0, for example a
			// quotient from V = 0.
			if (!SharedGlobals.NumberIsValid(n_mech_exh_H))
			{
				n_mech_exh_H = 0;
			}

			return n_mech_exh_H;
		}

		/// <summary>
		/// Cooling counterpart with the same precedence, the same Id 13 branch and the same guard.
		/// </summary>
		private float Izracunaj_n_mech_exh_C(float v_mech_exh_C, float v, ShemaVentilacije shemaVentilacije, float n_req_C, float n_mech_sup_C, bool mehanickaVentilacijaPrisutna)
		{
			float n_mech_exh_C = 0;

			if (mehanickaVentilacijaPrisutna)
			{
				if (v_mech_exh_C > 0)
				{
					n_mech_exh_C = v_mech_exh_C / v;
				}
				else
				{
					if (shemaVentilacije.Id == 13)
					{
						n_mech_exh_C = n_req_C;
					}
					else
					{
						n_mech_exh_C = n_mech_sup_C;
					}
				}
			}

			if (!SharedGlobals.NumberIsValid(n_mech_exh_C))
			{
				n_mech_exh_C = 0;
			}

			return n_mech_exh_C;
		}

		/// <summary>
		/// Turns the rate back into a volume flow: 1.2 h⁻¹ × 250 = 300. A design flow of 300
		/// therefore survives the round trip.
		/// </summary>
		private float Izracunaj_V_mech_ext_H(float n_mech_exh_H, float v)
		{
			float v_mech_exh_H = 0;
			v_mech_exh_H = n_mech_exh_H * v;

			if (!SharedGlobals.NumberIsValid(v_mech_exh_H))
			{
				v_mech_exh_H = 0;
			}

			return v_mech_exh_H;

		}

		private float Izracunaj_V_mech_ext_C(float n_mech_exh_C, float v)
		{
			float v_mech_exh_C = 0;
			v_mech_exh_C = n_mech_exh_C * v;

			if (!SharedGlobals.NumberIsValid(v_mech_exh_C))
			{
				v_mech_exh_C = 0;
			}

			return v_mech_exh_C;
		}

		/// <summary>
		/// Plain sum of three flows, e.g. 300 + 12 + 8 = 320; nothing here checks the sign of the
		/// leakage terms.
		/// </summary>
		private float Izracunaj_V_mech_exh_tot_H(float v_mech_ext_H, float v_duct_leak_H, float v_AHULeak)
		{
			float v_mech_exh_tot_H = 0;
			v_mech_exh_tot_H = v_mech_ext_H + v_duct_leak_H + v_AHULeak;
			
			if (!SharedGlobals.NumberIsValid(v_mech_exh_tot_H))
			{
				v_mech_exh_tot_H = 0; 
			}
			
			return v_mech_exh_tot_H;
		}

		private float Izracunaj_V_mech_exh_tot_C(float v_mech_ext_C, float v_duct_leak_C, float v_AHULeak)
		{
			float v_mech_exh_tot_C = 0;
			v_mech_exh_tot_C = v_mech_ext_C + v_duct_leak_C + v_AHULeak;

			if (!SharedGlobals.NumberIsValid(v_mech_exh_tot_C))
			{
				v_mech_exh_tot_C = 0;
			}

			return v_mech_exh_tot_C;
		}

		/// <summary>
		/// The order is required: the rate feeds the extract flow, and the extract flow feeds the
		/// total. Swapping the steps would make later steps read values from the previous run.
		/// </summary>
		public void AzurirajProracun()
		{
			Azuriraj_n_mech_exh_H();
			Azuriraj_n_mech_exh_C();

			Azuriraj_V_mech_ext_H();
			Azuriraj_V_mech_ext_C();

			Azuriraj_V_mech_exh_tot_H();
			Azuriraj_V_mech_exh_tot_C();
		}

		private void Azuriraj_n_mech_exh_H()
		{
			// Only the parent and its scheme are checked; ProtokZraka and DovedeniZrak are
			// dereferenced directly below.
			if (MehanickaVentilacija != null && MehanickaVentilacija.ShemaVentilacije != null)
			{
				float v_mech_exh_H = MehanickaVentilacija.V_mech_exh_H;
				float v = MehanickaVentilacija.ProtokZraka.V;
				ShemaVentilacije shemaVentilacije = MehanickaVentilacija.ShemaVentilacije;
				float n_req_H = MehanickaVentilacija.ProtokZraka.N_req_H;
				float n_mech_sup_H = MehanickaVentilacija.DovedeniZrak.N_mech_sup_H;
				// ChkPrisutnaBool tells the calculation whether mechanical ventilation is present;
				// false yields a rate of 0.
				N_mech_exh_H = Izracunaj_n_mech_exh_H(v_mech_exh_H, v, shemaVentilacije, n_req_H, n_mech_sup_H, MehanickaVentilacija.ChkPrisutnaBool);
			}
			else
			{
				N_mech_exh_H = 0;
			}
		}

		private void Azuriraj_n_mech_exh_C()
		{
			if (MehanickaVentilacija != null && MehanickaVentilacija.ShemaVentilacije != null)
			{
				float v_mech_exh_C = MehanickaVentilacija.V_mech_exh_C;
				float v = MehanickaVentilacija.ProtokZraka.V;
				ShemaVentilacije shemaVentilacije = MehanickaVentilacija.ShemaVentilacije;
				float n_req_C = MehanickaVentilacija.ProtokZraka.N_req_C;
				float n_mech_sup_C = MehanickaVentilacija.DovedeniZrak.N_mech_sup_C;
				N_mech_exh_C = Izracunaj_n_mech_exh_C(v_mech_exh_C, v, shemaVentilacije, n_req_C, n_mech_sup_C, MehanickaVentilacija.ChkPrisutnaBool);
			}
			else
			{
				N_mech_exh_C = 0;
			}
		}

		private void Azuriraj_V_mech_ext_H()
		{
			// Reads N_mech_exh_H from the previous step rather than recomputing it.
			if (MehanickaVentilacija != null)
			{
				float v = MehanickaVentilacija.ProtokZraka.V;

				V_mech_exh_H = Izracunaj_V_mech_ext_H(N_mech_exh_H, v);
			}
			else
			{
				V_mech_exh_H = 0;
			}
		}

		private void Azuriraj_V_mech_ext_C()
		{
			if (MehanickaVentilacija != null)
			{
				float v = MehanickaVentilacija.ProtokZraka.V;

				V_mech_exh_C = Izracunaj_V_mech_ext_C(N_mech_exh_C, v);
			}
			else
			{
				V_mech_exh_C = 0;
			}
		}

		private void Azuriraj_V_mech_exh_tot_H()
		{
			// The leakage values come from the DovedeniZrak object, so that object must exist as
			// well.
			if (MehanickaVentilacija != null && MehanickaVentilacija.DovedeniZrak != null)
			{
				float v_duct_leak_H = MehanickaVentilacija.DovedeniZrak.V_duct_leak_H;
				float v_AHU_leak_H = MehanickaVentilacija.DovedeniZrak.V_AHU_leak_H;

				// Uses the V_mech_exh_H computed by Azuriraj_V_mech_ext_H, not the parent's design
				// value.
				V_mech_exh_tot_H = Izracunaj_V_mech_exh_tot_H(V_mech_exh_H, v_duct_leak_H, v_AHU_leak_H);
			}
			else
			{
				V_mech_exh_tot_H = 0;
			}
		}

		private void Azuriraj_V_mech_exh_tot_C()
		{
			if (MehanickaVentilacija != null && MehanickaVentilacija.DovedeniZrak != null)
			{
				float v_duct_leak_C = MehanickaVentilacija.DovedeniZrak.V_duct_leak_C;
				float v_AHU_leak_C = MehanickaVentilacija.DovedeniZrak.V_AHU_leak_C;

				V_mech_exh_tot_C = Izracunaj_V_mech_exh_tot_C(V_mech_exh_C, v_duct_leak_C, v_AHU_leak_C);
			}
			else
			{
				V_mech_exh_tot_C = 0;
			}
		}

		#endregion


		#region Properties

		/// <summary>
		/// Hidden from the grid and from every project-type view.
		/// </summary>
		[IdejniProjektVisible(false)]
		[Browsable(false)]
		[EnergetskiCertifikatVisible(false)]
		[GlavniProjektVisible(false)]
		[StambeneNestambeneVisible(false)]
		[SlobodnostojeceVisible(false)]
		public override string ObjectName
		{
			get
			{
				return "Odvedeni zrak";
			}
		}

		[Browsable(false)]
		public MehanickaVentilacija MehanickaVentilacija
		{
			get
			{
				return _mehanickaVentilacija;
			}
		}


		// 01. Osnovni podaci

		// set them as strings because of regional settings!!!
		[Browsable(true)]
		[DisplayName("V mech,exh,H")]
		[Description("Nazivni projektni volumni protok odsisnog zraka u režimu grijanja, V<sub>mech, exh, H</sub> [m<sup>3</sup>/h].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Category(catOsnovniPodaci)]
		public string StrV_mech_exh_H_Unos
		{
			get
			{
				// Shows the parent's design extract flow, which is the user input, not this
				// object's computed V_mech_exh_H.
				return string.Format("{0:0.00}", MehanickaVentilacija.V_mech_exh_H);
			}
			set
			{
				// TryParse uses the current culture, so "12,5" parses only under a comma-decimal
				// culture. Unparsable text is ignored and the stored value keeps its previous
				// content.
				float result = 0;
				bool isParsed = float.TryParse(value, out result);

				if (isParsed)
				{
					MehanickaVentilacija.V_mech_exh_H = result;
				}
			}
		}

		[Browsable(true)]
		[DisplayName("V mech,exh,C")]
		[Description("Nazivni projektni volumni protok odsisnog zraka u režimu hlađenja, V<sub>mech, exh, C</sub> [m<sup>3</sup>/h].")]
		[DefaultValue("0,00")]
		[ReadOnly(false)]
		[Category(catOsnovniPodaci)]
		public string StrV_mech_exh_C_Unos
		{
			get
			{
				// Cooling input, handled the same way as the heating one.
				return string.Format("{0:0.00}", MehanickaVentilacija.V_mech_exh_C);
			}
			set
			{
				float result = 0;
				bool isParsed = float.TryParse(value, out result);

				if (isParsed)
				{
					MehanickaVentilacija.V_mech_exh_C = result;
				}
			}
		}

		[Browsable(false)]
		public float N_mech_exh_H
		{
			get
			{
				return _n_mech_exh_H;
			}
			set
			{
				// The value is assigned only when it differs. No notification follows, so a change
				// stays silent.
				if (_n_mech_exh_H != value)
				{
					_n_mech_exh_H = value;
				}
			}
		}

		[Browsable(false)]
		public float N_mech_exh_C
		{
			get
			{
				return _n_mech_exh_C;
			}
			set
			{
				if (_n_mech_exh_C != value)
				{
					_n_mech_exh_C = value;
				}
			}
		}

		[Browsable(false)]
		public float V_mech_exh_H
		{
			get
			{
				// Returns the computed extract flow held in _v_mech_ext_H.
				return _v_mech_ext_H;
			}
			set
			{
				if (_v_mech_ext_H != value)
				{
					_v_mech_ext_H = value;
				}
			}
		}

		[Browsable(false)]
		public float V_mech_exh_C
		{
			get
			{
				return _v_mech_ext_C;
			}
			set
			{
				if (_v_mech_ext_C != value)
				{
					_v_mech_ext_C = value;
				}
			}
		}

		[Browsable(false)]
		public float V_mech_exh_tot_H
		{
			get
			{
				return _v_mech_exh_tot_H;
			}
			set
			{
				if (_v_mech_exh_tot_H != value)
				{
					_v_mech_exh_tot_H = value;
				}
			}
		}

		[Browsable(false)]
		public float V_mech_exh_tot_C
		{
			get
			{
				return _v_mech_exh_tot_C;
			}
			set
			{
				if (_v_mech_exh_tot_C != value)
				{
					_v_mech_exh_tot_C = value;
				}
			}
		}

		// Broj izmjena zraka
		[Browsable(true)]
		[DisplayName("n mech,exh,H")]
		[Description("Broj izmjena zraka odvedenog mehaničkom ventilacijom za režim grijanja (za satnu metodu), n <sub>mech,exh,H</sub> [h<sup>-1</sup>].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Category(catOsnovniPodaci)]
		public string StrN_mech_exh_H 
		{
			get
			{
				// Two decimals, formatted with the current culture's decimal separator.
				return string.Format("{0:0.00}", N_mech_exh_H);
			}
		}

		// Broj izmjena zraka
		[Browsable(true)]
		[DisplayName("n mech,exh,C")]
		[Description("Broj izmjena zraka odvedenog mehaničkom ventilacijom za režim hlađenja (za satnu metodu), n <sub>mech,exh,C</sub> [h<sup>-1</sup>].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Category(catOsnovniPodaci)]
		public string StrN_mech_exh_C
		{
			get
			{
				return string.Format("{0:0.00}", N_mech_exh_C);
			}
		}

		// V_mechExtract for heating
		[Browsable(true)]
		[DisplayName("V mech,exh,H")]
		[Description("Volumni protok zraka odveden mehaničkom ventilacijom za režim grijanja (za satnu metodu), V <sub>mech,ext,H</sub> [m<sup>3</sup>/h].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Category(catOsnovniPodaci)]
		public string StrV_mech_exh_H
		{
			get
			{
				// Same display name as the editable input, but this shows the computed flow (rate
				// × V), not the typed design value.
				return string.Format("{0:0.00}", V_mech_exh_H);
			}
		}

		// V_mechExtract for cooling
		[Browsable(true)]
		[DisplayName("V mech,exh,C")]
		[Description("Volumni protok zraka odveden mehaničkom ventilacijom za režim hlađenja (za satnu metodu), V <sub>mech,ext,C</sub> [m<sup>3</sup>/h].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Category(catOsnovniPodaci)]
		public string StrV_mech_exh_C
		{
			get
			{
				return string.Format("{0:0.00}", V_mech_exh_C);
			}
		}

		[Browsable(true)]
		[DisplayName("V mech,exh,tot,H")]
		[Description("Ukupni volumni protok zraka odveden mehaničkom ventilacijom u režimu grijanja (za satnu metodu), V <sub>mech,exh,tot,H</sub> [m<sup>3</sup>/h].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Category(catOsnovniPodaci)]
		public string StrV_mech_exh_tot_H
		{
			get
			{
				// Read-only display of the total including leakage.
				return string.Format("{0:0.00}", V_mech_exh_tot_H);
			}
		}

		[Browsable(true)]
		[DisplayName("V mech,exh,tot,C")]
		[Description("Ukupni volumni protok zraka odveden mehaničkom ventilacijom u režimu hlađenja (za satnu metodu), V <sub>mech,exh,tot,C</sub> [m<sup>3</sup>/h].")]
		[DefaultValue("0,00")]
		[ReadOnly(true)]
		[Category(catOsnovniPodaci)]
		public string StrV_mech_exh_tot_C
		{
			get
			{
				return string.Format("{0:0.00}", V_mech_exh_tot_C);
			}
		}


		#endregion

	}
}
