/*
 * Calculates, for every hour of a representative day in each of the 12 months, the recirculated
 * air flow of mechanical ventilation in heating and cooling mode. Inputs come from the parent
 * MehanickaVentilacija, mainly its ShemaProracun (indoor temperatures, hourly supply temperatures
 * and values, V_mech_sup_H) and its DovedeniZrak (V_mech_sup_C). Each mode keeps three 12×24
 * tables: the supply–indoor temperature difference, an H_M value computed from indoor temperature
 * and supply humidity, and the recirculated flow derived from those. One AzurirajProracun overload
 * fills all 288 slots mode by mode. The other fills a single month/hour, writes H_int_H and
 * H_int_C back into ShemaProracun, and zeroes the mode not in use.
 */
using System;
using DataBase;
using System.Data.Common;
using System.Globalization;
using System.ComponentModel;
using System.Drawing.Design;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
	public class ProtokRecirkulacijskogZraka : Logika
	{

		#region Attributes 

		// Variable declaration for general part (common to all classes)
		public const string catOsnovniPodaci = "01. Osnovni podaci";
		
		private MehanickaVentilacija _mehanickaVentilacija;

		/// <summary>
		/// Outer index is the month (0–11) and inner index the hour (0–23). The inner arrays exist
		/// only after InicijalizirajSatnePodatke has run.
		/// </summary>
		private float[][] _h_M_H_Satni = new float[12][];
		private float[][] _h_M_C_Satni = new float[12][];

		private float[][] _v_mech_rec_H_Satni = new float[12][];
		private float[][] _v_mech_rec_C_Satni = new float[12][];
		
		/// <summary>
		/// Heating stores supply minus indoor temperature; cooling stores indoor minus supply. In
		/// both, a positive value means the supply is further from the room in that mode's
		/// direction.
		/// </summary>
		private float[][] _theta_mech_sup_H_theta_int_H_Satni = new float[12][];
		private float[][] _theta_int_C_Theta_mech_sup_C_Satni = new float[12][];
		
		#endregion


		#region Constructors

		public ProtokRecirkulacijskogZraka(MehanickaVentilacija mehanickaVentilacija)
		{
			SetupFields(mehanickaVentilacija);
			// Single quotes in the parent's Id are doubled so the value stays inside the SQL
			// string literal.
			var dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + (mehanickaVentilacija.Id + "").Replace("'", "''") + "'");

			if (dr.Read())
			{
				FillObject(dr);
			}

			dr.Close();

			SubscribeEvents();
		}



		#endregion

		#region Methods

		private void FillObject(DbDataReader dr)
		{
			try
			{
				Logika.InitializeObject(this, dr);
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetupFields(MehanickaVentilacija mehanickaVentilacija)
		{

			CorrespondingTable = "V2_MehanickeVentilacije";
			
			_mehanickaVentilacija = mehanickaVentilacija;
			
			// The hour arrays are allocated here, before any row is loaded. Any AzurirajProracun
			// call would otherwise index null inner arrays and throw.
			InicijalizirajSatnePodatke();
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

		private void InicijalizirajSatnePodatke()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				H_M_H_Satni[mjesec] = new float[24];
				H_M_C_Satni[mjesec] = new float[24];
				V_mech_rec_H_Satni[mjesec] = new float[24];
				V_mech_rec_C_Satni[mjesec] = new float[24];

				Theta_mech_sup_H_Theta_int_H_Satni[mjesec] = new float[24];
				Theta_int_C_Theta_mech_sup_C_Satni[mjesec] = new float[24];
			}
		}

		/// <summary>
		/// Within each mode, the temperature difference and H_M tables must be filled before the
		/// flow table, which reads both. The full pass uses whatever H_int_H and H_int_C
		/// ShemaProracun already holds; only the single-hour overload below writes them.
		/// </summary>
		public void AzurirajProracun()
		{
			Azuriraj_Theta_mech_sup_H_Theta_int_H_Satni();

			Azuriraj_H_M_H_Satni();
			Azuriraj_V_mech_rec_H_Satni();

			Azuriraj_H_M_C_Satni();
			Azuriraj_Theta_int_C_Theta_mech_sup_C_Satni();

			Azuriraj_V_mech_rec_C_Satni();
		}

		/// <summary>
		/// Recomputes one slot, with mjesec in 0–11 and sat in 0–23. Both temperature differences
		/// are always updated, but only the selected mode gets H_M and a flow; the other mode's two
		/// values are set to 0.
		/// </summary>
		public void AzurirajProracun(int mjesec, int sat, bool koristiShemuZaGrijanje)
		{
			float theta_int_H = MehanickaVentilacija.ShemaProracun.Theta_int_H;
			float theta_int_C = MehanickaVentilacija.ShemaProracun.Theta_int_C;

			float x_mech_sup_H = Dohvati_X_mech_sup_H(mjesec, sat);
			float x_mech_sup_C = Dohvati_X_mech_sup_C(mjesec, sat);

			float v_mech_sup_H = MehanickaVentilacija.ShemaProracun.V_mech_sup_H;
			// The heating supply flow comes from ShemaProracun and the cooling supply flow from
			// DovedeniZrak, as in the full pass.
			float v_mech_sup_C = MehanickaVentilacija.DovedeniZrak.V_mech_sup_C;

			// H_int is recomputed from the indoor temperature and this hour's supply humidity and
			// stored on ShemaProracun before being read back. The value left there belongs to the
			// last slot processed.
			MehanickaVentilacija.ShemaProracun.H_int_H = MehanickaVentilacija.ShemaProracun.Izracunaj_H_int_H(theta_int_H, x_mech_sup_H);
			MehanickaVentilacija.ShemaProracun.H_int_C = MehanickaVentilacija.ShemaProracun.Izracunaj_H_int_C(theta_int_C, x_mech_sup_C);

			float h_int_H = MehanickaVentilacija.ShemaProracun.H_int_H;
			float h_int_C = MehanickaVentilacija.ShemaProracun.H_int_C;

			float h_mech_sup_H = MehanickaVentilacija.ShemaProracun.H_mech_sup_H_Satni[mjesec][sat];
			float h_mech_sup_C = MehanickaVentilacija.ShemaProracun.H_mech_sup_C_Satni[mjesec][sat];

			float theta_mech_sup_C = MehanickaVentilacija.ShemaProracun.Theta_mech_sup_C_Satni[mjesec][sat];
			float theta_mech_sup_H = MehanickaVentilacija.ShemaProracun.Theta_mech_sup_H_Satni[mjesec][sat];

			Theta_mech_sup_H_Theta_int_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Theta_int_H_Satni(theta_mech_sup_H, theta_int_H);
			Theta_int_C_Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_int_C_Theta_mech_sup_C_Satni(theta_mech_sup_C, theta_int_C);

			// ova dva polja u satnom obliku vec sadrze if u slucaju da se racuna za hladjenje... tako da se nece izracunati jer
			// su bazirani na if-u u ovoj funkciji...
			if (koristiShemuZaGrijanje)
			{
				H_M_H_Satni[mjesec][sat] = Izracunaj_H_M_H_Satni(theta_int_H, x_mech_sup_H);
				// The flow reads the difference and H_M values just stored for this slot, so these
				// two lines must stay in this order.
				V_mech_rec_H_Satni[mjesec][sat] = Izracunaj_V_mech_rec_H_Satni(Theta_mech_sup_H_Theta_int_H_Satni[mjesec][sat], v_mech_sup_H, h_mech_sup_H, H_M_H_Satni[mjesec][sat], h_int_H);
				H_M_C_Satni[mjesec][sat] = 0;
				V_mech_rec_C_Satni[mjesec][sat] = 0;

			}
			else
			{ 
				H_M_H_Satni[mjesec][sat] = 0;
				V_mech_rec_H_Satni[mjesec][sat] = 0;
				
				H_M_C_Satni[mjesec][sat] = Izracunaj_H_M_C_Satni(theta_int_C, x_mech_sup_C); 
				V_mech_rec_C_Satni[mjesec][sat] = Izracunaj_V_mech_rec_C_Satni(Theta_int_C_Theta_mech_sup_C_Satni[mjesec][sat], v_mech_sup_C, h_mech_sup_C, H_M_C_Satni[mjesec][sat], h_int_C);
			}
		}

		private float Izracunaj_Theta_mech_sup_H_Theta_int_H_Satni(float theta_mech_sup, float theta_int_H)
		{
			float theta_mech_sup_H_Theta_int_H_Satni = 0;

			// E.g. a supply temperature of 40 with an indoor temperature of 20 gives 20. Any
			// result that NumberIsValid rejects becomes 0.
			theta_mech_sup_H_Theta_int_H_Satni = theta_mech_sup - theta_int_H;
			
			if (!SharedGlobals.NumberIsValid(theta_mech_sup_H_Theta_int_H_Satni))
			{
				theta_mech_sup_H_Theta_int_H_Satni = 0; 
			}

			return theta_mech_sup_H_Theta_int_H_Satni;
		}

		private void Azuriraj_Theta_mech_sup_H_Theta_int_H_Satni()
		{
			float theta_int_H = MehanickaVentilacija.ShemaProracun.Theta_int_H;
			float theta_mech_sup;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					theta_mech_sup = MehanickaVentilacija.ShemaProracun.Theta_mech_sup_H_Satni[mjesec][sat];

					Theta_mech_sup_H_Theta_int_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Theta_int_H_Satni(theta_mech_sup, theta_int_H);
				}
			}
		}

		private float Izracunaj_Theta_int_C_Theta_mech_sup_C_Satni(float theta_mech_sup_C, float theta_int_C)
		{
			float theta_int_C_Theta_mech_sup_C_Satni = 0;

			// E.g. an indoor temperature of 26 with supply at 14 gives 12, which passes the
			// cooling threshold of 10.
			theta_int_C_Theta_mech_sup_C_Satni = theta_int_C - theta_mech_sup_C;
			if (!SharedGlobals.NumberIsValid(theta_int_C_Theta_mech_sup_C_Satni))
			{
				theta_int_C_Theta_mech_sup_C_Satni = 0;
			}

			return theta_int_C_Theta_mech_sup_C_Satni;
		}

		private void Azuriraj_Theta_int_C_Theta_mech_sup_C_Satni()
		{

			float theta_int_C = MehanickaVentilacija.ShemaProracun.Theta_int_C;
			float theta_mech_sup_C;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					theta_mech_sup_C = MehanickaVentilacija.ShemaProracun.Theta_mech_sup_C_Satni[mjesec][sat];

					Theta_int_C_Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_int_C_Theta_mech_sup_C_Satni(theta_mech_sup_C, theta_int_C);
				}
			}
		}

		private float Izracunaj_H_M_H_Satni(float theta_int_H, float x_mech_sup_H)
		{
			float H_M_H_Satni = 0;

			// Evaluated at the indoor temperature + 15. For theta_int_H = 20 and x = 0.005:
			// 1.01·35 = 35.35, plus 0.005·(2501 + 1.86·35) = 12.83, giving about 48.18.
			H_M_H_Satni = 1.01f * (theta_int_H + 15) + x_mech_sup_H * (2501 + 1.86f * (theta_int_H + 15));

			if (!SharedGlobals.NumberIsValid(H_M_H_Satni))
			{
				H_M_H_Satni = 0;
			}

			return H_M_H_Satni;

		}

		private void Azuriraj_H_M_H_Satni()
		{
			float theta_int_H = MehanickaVentilacija.ShemaProracun.Theta_int_H;
			float x_mech_sup_H = 0;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					x_mech_sup_H = Dohvati_X_mech_sup_H(mjesec, sat);

					H_M_H_Satni[mjesec][sat] = Izracunaj_H_M_H_Satni(theta_int_H, x_mech_sup_H);
				}
			}
		}

		/// <summary>
		/// Schemes of type ShemaProracun3, 4, 7 and 8 provide an hourly value from their X_e_Satni
		/// table. Any other scheme uses the parent's single X_mech_sup_H for every hour.
		/// </summary>
		private float Dohvati_X_mech_sup_H(int mjesec, int sat)
		{
			float x_mech_sup_H;

			if (MehanickaVentilacija.ShemaProracun is ShemaProracun3)
			{
				x_mech_sup_H = (MehanickaVentilacija.ShemaProracun as ShemaProracun3).X_e_Satni[mjesec][sat];
			}
			else if (MehanickaVentilacija.ShemaProracun is ShemaProracun4)
			{
				x_mech_sup_H = (MehanickaVentilacija.ShemaProracun as ShemaProracun4).X_e_Satni[mjesec][sat];
			}
			else if (MehanickaVentilacija.ShemaProracun is ShemaProracun7)
			{
				x_mech_sup_H = (MehanickaVentilacija.ShemaProracun as ShemaProracun7).X_e_Satni[mjesec][sat];
			}
			else if (MehanickaVentilacija.ShemaProracun is ShemaProracun8)
			{
				x_mech_sup_H = (MehanickaVentilacija.ShemaProracun as ShemaProracun8).X_e_Satni[mjesec][sat];
			}
			else
			{
				x_mech_sup_H = MehanickaVentilacija.X_mech_sup_H;
			}

			return x_mech_sup_H; 
		}

		private float Izracunaj_H_M_C_Satni(float theta_int_C, float x_mech_sup_C)
		{
			float H_M_C_Satni = 0;

			// Cooling variant evaluated at the indoor temperature − 10. For theta_int_C = 26 and x
			// = 0.01: 1.01·16 = 16.16, plus 0.01·(2501 + 29.76) ≈ 25.31, giving about 41.47.
			H_M_C_Satni = 1.01f * (theta_int_C - 10) + x_mech_sup_C * (2501 + 1.86f * (theta_int_C - 10));

			if (!SharedGlobals.NumberIsValid(H_M_C_Satni))
			{
				H_M_C_Satni = 0;
			}

			return H_M_C_Satni;
		}

		private void Azuriraj_H_M_C_Satni()
		{
			float theta_int_C = MehanickaVentilacija.ShemaProracun.Theta_int_C;
			float x_mech_sup_C = 0;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					x_mech_sup_C = Dohvati_X_mech_sup_C(mjesec, sat);

					H_M_C_Satni[mjesec][sat] = Izracunaj_H_M_C_Satni(theta_int_C, x_mech_sup_C);
				}
			}
		}

		/// <summary>
		/// Same type dispatch as for heating, but reads each scheme's X_mech_sup_C_Satni table
		/// instead of X_e_Satni.
		/// </summary>
		private float Dohvati_X_mech_sup_C(int mjesec, int sat)
		{
			float x_mech_sup_C;

			if (MehanickaVentilacija.ShemaProracun is ShemaProracun3)
			{
				x_mech_sup_C = (MehanickaVentilacija.ShemaProracun as ShemaProracun3).X_mech_sup_C_Satni[mjesec][sat];
			}
			else if (MehanickaVentilacija.ShemaProracun is ShemaProracun4)
			{
				x_mech_sup_C = (MehanickaVentilacija.ShemaProracun as ShemaProracun4).X_mech_sup_C_Satni[mjesec][sat];
			}
			else if (MehanickaVentilacija.ShemaProracun is ShemaProracun7)
			{
				x_mech_sup_C = (MehanickaVentilacija.ShemaProracun as ShemaProracun7).X_mech_sup_C_Satni[mjesec][sat];
			}
			else if (MehanickaVentilacija.ShemaProracun is ShemaProracun8)
			{
				x_mech_sup_C = (MehanickaVentilacija.ShemaProracun as ShemaProracun8).X_mech_sup_C_Satni[mjesec][sat];
			}
			else
			{
				x_mech_sup_C = MehanickaVentilacija.X_mech_sup_C;
			}

			return x_mech_sup_C;
		}

		/// <summary>
		/// Flow is recirculated only when the supply exceeds indoor temperature by more than 15.
		/// Example: supply flow 1000, h_mech_sup 60, hM 48, h_int 40 gives 1000·(12/8) = 1500. At
		/// exactly 15 the result is 0.
		/// </summary>
		private float Izracunaj_V_mech_rec_H_Satni(float theta_mech_sup_H_Theta_int_H_Satni, float v_mech_sup_H, float h_mech_sup, float hM_H, float h_int_H)
		{
			float v_mech_rec_H_Satni = 0;

			if (theta_mech_sup_H_Theta_int_H_Satni > 15)
			{
				// If hM equals h_int the divisor is zero; whatever NumberIsValid rejects is then
				// reset to 0 below.
				v_mech_rec_H_Satni = v_mech_sup_H * ((h_mech_sup - hM_H) / (hM_H - h_int_H));
			}
			else
			{
				v_mech_rec_H_Satni = 0;
			}

			if (!SharedGlobals.NumberIsValid(v_mech_rec_H_Satni))
			{
				v_mech_rec_H_Satni = 0;
			}

			return v_mech_rec_H_Satni;
		}

		private void Azuriraj_V_mech_rec_H_Satni()
		{
			// Both values are read once outside the loop, so every hour shares the same supply
			// flow and the same H_int_H.
			float v_mech_sup_H = MehanickaVentilacija.ShemaProracun.V_mech_sup_H;
			float h_int_H = MehanickaVentilacija.ShemaProracun.H_int_H;
			float h_mech_sup = 0;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					h_mech_sup = MehanickaVentilacija.ShemaProracun.H_mech_sup_H_Satni[mjesec][sat];
					V_mech_rec_H_Satni[mjesec][sat] = Izracunaj_V_mech_rec_H_Satni(Theta_mech_sup_H_Theta_int_H_Satni[mjesec][sat], v_mech_sup_H, h_mech_sup, H_M_H_Satni[mjesec][sat], h_int_H);
				}
			}
		}

		private float Izracunaj_V_mech_rec_C_Satni(float theta_int_C_Theta_mech_sup_C_Satni, float v_mech_sup_C, float h_mech_sup, float hM_C, float h_int_C)
		{
			float v_mech_rec_C_Satni = 0;

			// Cooling recirculates only when indoor temperature exceeds supply by more than 10,
			// using the same ratio form as heating.
			if (theta_int_C_Theta_mech_sup_C_Satni > 10)
			{
				v_mech_rec_C_Satni = v_mech_sup_C * ((h_mech_sup - hM_C) / (hM_C - h_int_C));
			}
			else
			{
				v_mech_rec_C_Satni = 0;
			}

			if (!SharedGlobals.NumberIsValid(v_mech_rec_C_Satni))
			{
				v_mech_rec_C_Satni = 0;
			}

			return v_mech_rec_C_Satni;
		}

		private void Azuriraj_V_mech_rec_C_Satni()
		{
			float theta_int_C = MehanickaVentilacija.ShemaProracun.Theta_int_C;
			float v_mech_sup_C = MehanickaVentilacija.DovedeniZrak.V_mech_sup_C;
			float h_mech_sup = 0;
			float h_int_C = MehanickaVentilacija.ShemaProracun.H_int_C;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					h_mech_sup = MehanickaVentilacija.ShemaProracun.H_mech_sup_C_Satni[mjesec][sat];
					V_mech_rec_C_Satni[mjesec][sat] = Izracunaj_V_mech_rec_C_Satni(Theta_int_C_Theta_mech_sup_C_Satni[mjesec][sat], v_mech_sup_C, h_mech_sup, H_M_C_Satni[mjesec][sat], h_int_C);
				}
			}
		}


		#endregion


		#region Properties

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
				return "Protok recirkulacijskog zraka";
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

		/// <summary>
		/// These getters return the array references themselves, so callers read and write the same
		/// table instances that this class fills.
		/// </summary>
		[Browsable(false)]
		public float[][] Theta_mech_sup_H_Theta_int_H_Satni
		{
			get
			{
				return _theta_mech_sup_H_theta_int_H_Satni;
			}
		}

		[Browsable(false)]
		public float[][] Theta_int_C_Theta_mech_sup_C_Satni
		{
			get
			{
				return _theta_int_C_Theta_mech_sup_C_Satni;
			}
		}

		[Browsable(false)]
		public float[][] H_M_H_Satni
		{
			get
			{
				return _h_M_H_Satni;
			}
		}

		[Browsable(false)]
		public float[][] H_M_C_Satni
		{
			get
			{
				return _h_M_C_Satni;
			}
		}

		// grijanje
		[Browsable(false)]
		public float[][] V_mech_rec_H_Satni
		{
			// Heating recirculated flow per month and hour; in the single-hour overload it is 0
			// whenever cooling is selected.
			get
			{
				return _v_mech_rec_H_Satni;
			}
		}

		// hladjenje
		[Browsable(false)]
		public float[][] V_mech_rec_C_Satni
		{
			get
			{
				return _v_mech_rec_C_Satni;
			}
		}


		#endregion

		/// <summary>
		/// Converter that renders any value as an empty string, so an expandable object using it
		/// shows no summary text in its grid row.
		/// </summary>
		internal class GenericConverter : ExpandableObjectConverter
		{
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
			{
				return "";
			}
		}
	}
}
