/*
 * Computes hourly air states and energies for one mechanical ventilation scheme over 12 months by
 * 24 hours, building on ShemaProracunGeneric. Each quantity is a jagged array filled by a pure
 * Izracunaj_ formula. The bulk AzurirajProracun() loops those formulas over every hour in a fixed
 * dependency order. The per-hour overload computes one hour for either the heating or the cooling
 * branch and zeroes the other. Heating carries the air through a blend with Eta_hru and two heater
 * stages up to H_pom_H plus Delta_h_opt_H. Cooling picks a case without dehumidification, a coil
 * case or a reheat case, with a ShemaBezRegulacijeVlaznosti fallback below H_s_min.
 */
using System;
using System.Linq;



using Basics;

using System.ComponentModel;
using System.Drawing.Design;

using System.Windows.Forms.Design;

using System.Data.Common;







using System.Windows.Forms;

using Proracuni.ToplinskiGubici;
using Proracuni.PotrebnaEnergija;
using Proracuni.ToplinskiGubici.Ventilacija;

namespace Proracuni.ToplinskiGubici.Ventilacija 
{
	public class ShemaProracun11:ShemaProracunGeneric 
	{
		/// <summary>
		/// These scalars are read without a month or hour index. They depend only on Theta_int_H/C,
		/// X_mech_sup_H/C, Theta_rv or Theta_w, so one value serves all hours and each update pass
		/// simply recomputes it.
		/// </summary>
		private float _h_pom_H;
		private float _p_s_theta_rv;
		private float _x_s_min;
		private float _h_s_min;
		private float _h_pom_C;
		private float _n;

		/// <summary>
		/// Faktor korekcije entalpije koji uzima u ograv potrebu za vlaženjem zraka manju od maksimalnog iznosa.
		/// </summary>
		[Browsable(false)]
		public float Fi
		{
			// Fixed at 0.95. Izracunaj_X_max_Satni divides the moisture gap by it, so a gap of
			// 0.0019 becomes 0.002.
			get
			{
				return 0.95f;
			}
		}

		/// <summary>
		/// Only the 12 month slots exist here. The 24-hour inner arrays stay null until
		/// InicijalizirajSatnePodatke runs, so indexing [mjesec][sat] before that throws
		/// NullReferenceException.
		/// </summary>
		private float[][] _h_reg_out_H_Satni = new float[12][];
		/// <summary>
		/// Browsable(false) keeps this and the other result properties out of a PropertyGrid. The
		/// getter returns the live field array, so a caller writing into it changes the stored
		/// results.
		/// </summary>
		[Browsable(false)]
		public float[][] H_reg_out_H_Satni
		{
			get
			{
				return _h_reg_out_H_Satni;
			}
		}

		private float[][] _x_reg_out_H_Satni = new float[12][];
		[Browsable(false)]
		public float[][] X_reg_out_H_Satni
		{
			get
			{
				return _x_reg_out_H_Satni;
			}
		}

		private float[][] _x_max_Satni = new float[12][];
		[Browsable(false)]
		public float[][] X_max_Satni
		{
			get
			{
				return _x_max_Satni;
			}
		}

		private float[][] _p_d_max_Satni = new float[12][];
		[Browsable(false)]
		public float[][] P_d_max_Satni
		{
			get
			{
				return _p_d_max_Satni;
			}
		}

		private float[][] _theta_s_max_Satni = new float[12][];
		[Browsable(false)]
		public float[][] Theta_s_max_Satni
		{
			get
			{
				return _theta_s_max_Satni;
			}
		}


		private float[][] _h_max_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_max_Satni
		{
			get
			{
				return _h_max_Satni;
			}
		}


		private float[][] _h_heater1_out_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_heater1_out_Satni
		{
			get
			{
				return _h_heater1_out_Satni;
			}
		}


		/// <summary>
		/// Has no storage of its own: it returns the H_reg_out_H_Satni array itself. The heater 1
		/// inlet is therefore always the Eta_hru blend for the hour, and a write through either
		/// property changes both.
		/// </summary>
		[Browsable(false)]
		public float[][] H_heater1_in_Satni
		{
			get
			{
				return this.H_reg_out_H_Satni;
			}
		}


		private float[][] _h_heater2_in_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_heater2_in_Satni
		{
			get
			{
				return _h_heater2_in_Satni;
			}
		}


		[Browsable(false)]
		public float H_pom_H
		{
			get
			{
				return _h_pom_H;
			}
			// The inequality test only skips assigning an equal value; the setter has no other
			// side effect, and the scalar setters below follow the same pattern.
			set
			{
				if (_h_pom_H != value)
				{
					_h_pom_H = value;
				}
			}
		}

		private float[][] _delta_h_opt_H_Satni = new float[12][];
		[Browsable(false)]
		public float[][] Delta_h_opt_H_Satni
		{
			get
			{
				return _delta_h_opt_H_Satni;
			}
		}


		private float[][] _h_heater2_out_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_heater2_out_Satni
		{
			get
			{
				return _h_heater2_out_Satni;
			}
		}


		private float[][] _q_heater1_Satni = new float[12][];
		[Browsable(false)]
		public float[][] Q_heater1_Satni
		{
			get
			{
				return _q_heater1_Satni;
			}
		}


		private float[][] _q_heater2_Satni = new float[12][];
		[Browsable(false)]
		public float[][] Q_heater2_Satni
		{
			get
			{
				return _q_heater2_Satni;
			}
		}


		private float[][] _q_heater_Satni = new float[12][];
		[Browsable(false)]
		public override float[][] Q_heater_Satni
		{
			get
			{
				return _q_heater_Satni;
			}
		}


		private float[][] _h_reg_out_C_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_reg_out_C_Satni
		{
			get
			{
				return _h_reg_out_C_Satni;
			}
		}


		private float[][] _x_reg_out_C_Satni = new float[12][];
		[Browsable(false)]
		public float[][] X_reg_out_C_Satni
		{
			get
			{
				return _x_reg_out_C_Satni;
			}
		}


		/// <summary>
		/// Aliases H_reg_out_C_Satni in the same way, so the cooling inlet used by the Q_cool
		/// formulas is the Eta_hru blend computed for cooling.
		/// </summary>
		[Browsable(false)]
		public float[][] H_cool_in_Satni
		{
			get
			{
				return this.H_reg_out_C_Satni;
			}
		}

		[Browsable(false)]
		public float P_s_Theta_rv
		{
			get
			{
				return _p_s_theta_rv;
			}
			set
			{
				if (_p_s_theta_rv != value)
				{
					_p_s_theta_rv = value;
				}
			}
		}

		[Browsable(false)]
		public float X_s_min
		{
			get
			{
				return _x_s_min;
			}
			set
			{
				if (_x_s_min != value)
				{
					_x_s_min = value;
				}
			}
		}

		private float[][] _delta_h_opt_C_Satni = new float[12][];
		[Browsable(false)]
		public float[][] Delta_h_opt_C_Satni
		{
			get
			{
				return _delta_h_opt_C_Satni;
			}
		}

		[Browsable(false)]
		public float H_s_min
		{
			get
			{
				return _h_s_min;
			}
			set
			{
				if (_h_s_min != value)
				{
					_h_s_min = value;
				}
			}
		}

		private float[][] _m_Satni = new float[12][];
		[Browsable(false)]
		public float[][] M_Satni
		{
			get
			{
				return _m_Satni;
			}
		}

		[Browsable(false)]
		public float H_pom_C
		{
			get
			{
				return _h_pom_C;
			}
			set
			{
				if (_h_pom_C != value)
				{
					_h_pom_C = value;
				}
			}
		}

		private float[][] _h_need_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_need_Satni
		{
			get
			{
				return _h_need_Satni;
			}
		}

		/// <summary>
		/// Holds Izracunaj_N(Theta_w). It is set only by the cooling branches that need it, and the
		/// heating branch leaves the last value in place.
		/// </summary>
		[Browsable(false)]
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
				}
			}
		}

		private float[][] _h_out_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_out_Satni
		{
			get
			{
				return _h_out_Satni;
			}
		}

		private float[][] _q_h_c_Satni = new float[12][];
		[Browsable(false)]
		public float[][]  Q_h_c_Satni
		{
			get
			{
				return _q_h_c_Satni;
			}
		}

		private float[][] _q_cool_Satni = new float[12][];
		[Browsable(false)]
		public override float[][] Q_cool_Satni
		{
			get
			{
				return _q_cool_Satni;
			}
		}


		private float[][] _h_contr_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_contr_Satni
		{
			get
			{
				return _h_contr_Satni;
			}
		}


		private float[][] _h_cool_out_Satni = new float[12][];
		[Browsable(false)]
		public float[][] H_cool_out_Satni
		{
			get
			{
				return _h_cool_out_Satni;
			}
		}

		private float[][] _x_mech_sup_C_Satni = new float[12][];
		[Browsable(false)]
		public float[][] X_mech_sup_C_Satni
		{
			get
			{
				return _x_mech_sup_C_Satni;
			}
		}


		/// <summary>
		/// Holds no state of its own beyond the arrays; everything is passed to the base
		/// constructor.
		/// </summary>
		public ShemaProracun11(MehanickaVentilacija mehanickaVentilacija)
			: base(mehanickaVentilacija)
		{ }

		/// <summary>
		/// Inicijalizira satne podatke.
		/// </summary>
		protected override void InicijalizirajSatnePodatke()
		{
			// The base arrays are prepared first. Each call then replaces every inner array
			// declared here with a fresh zero-filled one of 24 hours, which discards any earlier
			// results.
			base.InicijalizirajSatnePodatke();

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				_h_reg_out_H_Satni[mjesec] = new float[24];
				_x_reg_out_H_Satni[mjesec] = new float[24];
				_x_max_Satni[mjesec] = new float[24];
				_p_d_max_Satni[mjesec] = new float[24];
				_theta_s_max_Satni[mjesec] = new float[24];
				_h_max_Satni[mjesec] = new float[24];
				_h_heater1_out_Satni[mjesec] = new float[24];
				_h_heater2_in_Satni[mjesec] = new float[24];
				_delta_h_opt_H_Satni[mjesec] = new float[24];
				_h_heater2_out_Satni[mjesec] = new float[24];
				_q_heater1_Satni[mjesec] = new float[24];
				_q_heater2_Satni[mjesec] = new float[24];
				_q_heater_Satni[mjesec] = new float[24];
				_h_reg_out_C_Satni[mjesec] = new float[24];
				_x_reg_out_C_Satni[mjesec] = new float[24];
				_delta_h_opt_C_Satni[mjesec] = new float[24];
				_m_Satni[mjesec] = new float[24];
				_h_need_Satni[mjesec] = new float[24];
				_h_out_Satni[mjesec] = new float[24];
				_q_h_c_Satni[mjesec] = new float[24];
				_q_cool_Satni[mjesec] = new float[24];
				_h_contr_Satni[mjesec] = new float[24];
				_h_cool_out_Satni[mjesec] = new float[24];
				_x_mech_sup_C_Satni[mjesec] = new float[24];
			}
		}



		public override void AzurirajProracun()
		{
			base.AzurirajProracun();

			// Each step below reads arrays written by the steps above it. X_max needs X_reg_out_H,
			// P_d_max needs X_max, Theta_s_max needs P_d_max, and H_heater2_in needs
			// H_heater1_out. Moving a call changes the results.
			Azuriraj_H_reg_out_H_Satni();

			Azuriraj_X_reg_out_H_Satni();

			Azuriraj_X_max_Satni();

			Azuriraj_P_d_max_Satni();

			Azuriraj_Theta_s_max_Satni();

			Azuriraj_H_max_Satni();

			Azuriraj_H_heater1_out_Satni();

			Azuriraj_H_heater2_in_Satni();

			// H_pom_H must be set before Azuriraj_H_heater2_out_Satni adds Delta_h_opt_H to it for
			// every hour.
			Azuriraj_H_pom_H();

			Azuriraj_Delta_h_opt_H_Satni();

			Azuriraj_H_heater2_out_Satni();

			Azuriraj_Q_heater1_Satni();

			Azuriraj_Q_heater2_Satni();

			// Unlike the per-hour overload, this pass fills both supply-temperature arrays for
			// every hour, whatever the season.
			Azuriraj_Theta_mech_sup_H_Satni();

			// This is the cooling chain. X_s_min needs P_s_Theta_rv, and H_s_min needs X_s_min. M
			// needs H_reg_out_C, X_reg_out_C, H_s_min and X_s_min. H_need needs H_pom_C and
			// Delta_h_opt_C.
			Azuriraj_H_reg_out_C_Satni();

			Azuriraj_X_reg_out_C_Satni();

			Azuriraj_P_s_Theta_rv();

			Azuriraj_X_s_min();

			Azuriraj_Delta_h_opt_C_Satni();

			Azuriraj_H_s_min();

			Azuriraj_M_Satni();

			Azuriraj_H_pom_C();

			Azuriraj_H_need_Satni();

			Azuriraj_Theta_mech_sup_C_Satni();

			AzurirajProracun_Shema11();

			// Q_heater_Satni and Q_H_Ve_mech_Satni are the heating path's, filled after
			// AzurirajProracun_Shema11, whose cooling branches write them too, so that the heating
			// results of this pass are not replaced by cooling-branch values.
			Azuriraj_Q_heater_Satni();

			Azuriraj_Q_H_Ve_mech_Satni();
		}


		/// <summary>
		/// Metoda ažurira mehanička proračun ventilacije (za određenu satnicu (čas unutar dana i mjesec))
		/// </summary>
		public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
		{
			base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

			// Read once per call. The heater, cooler and Ve_mech energies below are 0 for this
			// hour when Zona reports no mechanical ventilation at sat, while the enthalpy chain is
			// still computed.
			bool radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

			if (shemaGrijanja == true)
			{
				// Heating chain: blend the outdoor state with Eta_hru, raise the moisture target
				// to X_max, and convert it through P_d_max and Theta_s_max into H_max. That gives
				// the heater 1 outlet, then the heater 2 inlet.
				this.H_reg_out_H_Satni[mjesec][sat] = Izracunaj_H_reg_out_H_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.H_int_H);

				this.X_reg_out_H_Satni[mjesec][sat] = Izracunaj_X_reg_out_H_Satni(this.X_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.X_mech_sup_H);

				this.X_max_Satni[mjesec][sat] = Izracunaj_X_max_Satni(this.X_reg_out_H_Satni[mjesec][sat], this.X_mech_sup_H, this.Fi);

				this.P_d_max_Satni[mjesec][sat] = Izracunaj_P_d_max_Satni(this.X_max_Satni[mjesec][sat]);

				this.Theta_s_max_Satni[mjesec][sat] = Izracunaj_Theta_s_max_Satni(this.P_d_max_Satni[mjesec][sat]);

				this.H_max_Satni[mjesec][sat] = Izracunaj_H_max_Satni(this.Theta_s_max_Satni[mjesec][sat], this.X_max_Satni[mjesec][sat]);

				this.H_heater1_out_Satni[mjesec][sat] = Izracunaj_H_heater1_out_Satni(this.H_reg_out_H_Satni[mjesec][sat], this.H_max_Satni[mjesec][sat], this.Theta_w, this.X_max_Satni[mjesec][sat], this.X_reg_out_H_Satni[mjesec][sat]);

				this.H_heater2_in_Satni[mjesec][sat] = Izracunaj_H_heater2_in_Satni(this.H_heater1_out_Satni[mjesec][sat], this.Theta_w, this.X_reg_out_H_Satni[mjesec][sat], this.X_mech_sup_H);

				// H_pom_H does not depend on the hour, but it is recomputed here so the per-hour
				// path needs no prior bulk pass.
				this.H_pom_H = Izracunaj_H_pom_H(this.Theta_int_H, this.X_mech_sup_H);

				this.Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, this.Ro_a, this.V_mech_sup_H, this.MehanickaVentilacija.K_v, this.T_h);

				// The supply enthalpy is H_pom_H plus the hourly increment, e.g. 40 + 5 = 45, and
				// it is copied into the base H_mech_sup_H_Satni.
				this.H_heater2_out_Satni[mjesec][sat] = Izracunaj_H_heater2_out_Satni(this.H_pom_H, this.Delta_h_opt_H_Satni[mjesec][sat]);

				this.H_mech_sup_H_Satni[mjesec][sat] = this.H_heater2_out_Satni[mjesec][sat];

				this.Q_heater1_Satni[mjesec][sat] = Izracunaj_Q_heater1_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater1_out_Satni[mjesec][sat], this.H_heater1_in_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

				this.Q_heater2_Satni[mjesec][sat] = Izracunaj_Q_heater2_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater2_out_Satni[mjesec][sat], this.H_heater2_in_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

				this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Q_heater1_Satni[mjesec][sat], this.Q_heater2_Satni[mjesec][sat], radiMehanickaVentilacija);

				this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater1_out_Satni[mjesec][sat], this.H_heater1_in_Satni[mjesec][sat], this.H_heater2_out_Satni[mjesec][sat], this.H_heater2_in_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

				this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(this.H_heater2_out_Satni[mjesec][sat], this.X_mech_sup_H);


				// The cooling outputs for this hour are cleared so that only heating values
				// remain. The cooling supply temperature is set to Theta_int_C instead of 0.
				this.H_reg_out_C_Satni[mjesec][sat] = 0f;

				this.X_reg_out_C_Satni[mjesec][sat] = 0f;

				this.Delta_h_opt_C_Satni[mjesec][sat] = 0f;

				this.M_Satni[mjesec][sat] = 0f;

				this.H_need_Satni[mjesec][sat] = 0f;

				this.Theta_mech_sup_C_Satni[mjesec][sat] = this.Theta_int_C;

				this.H_out_Satni[mjesec][sat] = 0f;

				this.H_mech_sup_C_Satni[mjesec][sat] = 0f;

				this.Q_h_c_Satni[mjesec][sat] = 0f;

				this.Q_cool_Satni[mjesec][sat] = 0f;

				this.Q_C_Ve_mech_Satni[mjesec][sat] = 0d;

				this.H_cool_out_Satni[mjesec][sat] = 0f;

				this.X_mech_sup_C_Satni[mjesec][sat] = 0f;

			}
			else
			{
				// Mirror of the heating branch: heating outputs are cleared and Theta_mech_sup_H
				// is set to Theta_int_H before the cooling chain runs.
				this.H_reg_out_H_Satni[mjesec][sat] = 0f;

				this.X_reg_out_H_Satni[mjesec][sat] = 0f;

				this.X_max_Satni[mjesec][sat] = 0f;

				this.P_d_max_Satni[mjesec][sat] = 0f;

				this.Theta_s_max_Satni[mjesec][sat] = 0f;

				this.H_max_Satni[mjesec][sat] = 0f;

				this.H_heater1_out_Satni[mjesec][sat] = 0f;

				this.H_heater2_in_Satni[mjesec][sat] = 0f;

				this.Delta_h_opt_H_Satni[mjesec][sat] = 0f;

				this.H_heater2_out_Satni[mjesec][sat] = 0f;

				this.H_mech_sup_H_Satni[mjesec][sat] = 0f;

				this.Q_heater1_Satni[mjesec][sat] = 0f;

				this.Q_heater2_Satni[mjesec][sat] = 0f;

				this.Q_heater_Satni[mjesec][sat] = 0f;

				this.Q_H_Ve_mech_Satni[mjesec][sat] = 0d;

				this.Theta_mech_sup_H_Satni[mjesec][sat] = this.Theta_int_H;



				this.H_reg_out_C_Satni[mjesec][sat] = Izracunaj_H_reg_out_C_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.H_int_C);

				this.X_reg_out_C_Satni[mjesec][sat] = Izracunaj_X_reg_out_C_Satni(this.X_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.X_mech_sup_C);

				this.P_s_Theta_rv = Izracunaj_P_s_Theta_rv(this.Theta_rv);

				this.X_s_min = Izracunaj_X_s_min(this.P_s_Theta_rv);

				this.Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, this.Ro_a, this.V_mech_sup_C, this.MehanickaVentilacija.K_v_C, this.T_h);

				this.H_s_min = Izracunaj_H_s_min(this.Theta_rv, this.X_s_min);

				// M is the slope between the point (X_reg_out_C, H_reg_out_C) and (X_s_min,
				// H_s_min). For example, (50 − 30) / (0.012 − 0.008) = 5000.
				this.M_Satni[mjesec][sat] = Izracunaj_M_Satni(this.H_reg_out_C_Satni[mjesec][sat], this.H_s_min, this.X_reg_out_C_Satni[mjesec][sat], this.X_s_min);

				this.H_pom_C = Izracunaj_H_pom_C(this.Theta_int_C, this.X_mech_sup_C);

				this.H_need_Satni[mjesec][sat] = Izracunaj_H_need_Satni(this.H_pom_C, this.Delta_h_opt_C_Satni[mjesec][sat]);

				this.Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(this.H_need_Satni[mjesec][sat], this.X_mech_sup_C);
				
				
				// The humidity flag is read here. The enthalpy flag is read after H_contr is
				// computed for this hour.
				bool bezOdvlazivanja = Provjeri_X_reg_out_X_mech_sup(mjesec, sat);


				// The air is no more humid than X_mech_sup_C, so one signed energy Q_h_c is split
				// by sign: −3 gives Q_heater 0 and Q_cool 3, and 2 gives Q_heater 2 and Q_cool 0.
				if (bezOdvlazivanja == true)
				{
					this.N = Izracunaj_N(this.Theta_w);

					this.H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(this.H_need_Satni[mjesec][sat], this.X_mech_sup_C, this.X_reg_out_C_Satni[mjesec][sat]);

					this.H_mech_sup_C_Satni[mjesec][sat] = this.H_out_Satni[mjesec][sat];

					this.Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_reg_out_C_Satni[mjesec][sat], this.T_h);

					this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

					this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Q_heater_Satni[mjesec][sat];

					this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

					this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_reg_out_C_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
				}
				else
				{
					// H_contr moves from H_reg_out_C along slope M down to X_mech_sup_C. For
					// example, 50 − 5000 × (0.012 − 0.010) = 40.
					this.H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(this.H_reg_out_C_Satni[mjesec][sat], this.M_Satni[mjesec][sat], this.X_reg_out_C_Satni[mjesec][sat], this.X_mech_sup_C);

					bool shemaHladjenja = Provjeri_H_contr_H_need(mjesec, sat);

					// Here H_contr exceeds H_need. H_cool_out comes from the closed-form line
					// solution, and Q_heater keeps the 0 written when the heating outputs were
					// cleared.
					if (shemaHladjenja == true)
					{
						this.N = Izracunaj_N(this.Theta_w);

						this.H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(this.H_need_Satni[mjesec][sat], this.N, this.M_Satni[mjesec][sat], this.H_s_min, this.X_s_min, this.X_mech_sup_C);                       

						this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];
                        
                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

                        this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);                       
					}
					else
					{
						// H_contr is at or below H_need, so the air is cooled to H_contr. Q_heater
						// then covers the rise from H_contr back up to H_need.
						this.H_cool_out_Satni[mjesec][sat] = this.H_contr_Satni[mjesec][sat];

						this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];

                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
						
						this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
						
						this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Ro_a, this.V_mech_sup_C, this.H_need_Satni[mjesec][sat], this.H_contr_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

						this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Q_heater_Satni[mjesec][sat];
					}

					
					// This applies after either sub-case. Below H_s_min, the
					// ShemaBezRegulacijeVlaznosti results replace H_cool_out, H_mech_sup_C, Q_cool
					// and Q_C_Ve_mech, and this is the only place X_mech_sup_C_Satni gets a
					// nonzero value. A reheat Q_heater from the sub-case above is kept.
					if (this.H_contr_Satni[mjesec][sat] < this.H_s_min)
					{
						this.X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(this.Theta_int_C, this.M_Satni[mjesec][sat], this.X_s_min, this.H_s_min, this.Delta_h_opt_C_Satni[mjesec][sat]);

						this.H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(this.M_Satni[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat], this.X_s_min, this.H_s_min);

						this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];

                        this.Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

                        this.Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
					}
				}
			}
			// The base step runs for both branches, after every field of this hour is final.
			Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);

			
		}

		public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
		{
			base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);

			// These are read for the hour. The override only acts when the V_mech_rec flow of the
			// active branch is positive; otherwise only the base correction applies.
			double v_mech_rec_H = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
			double v_mech_rec_C = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];

			double v_mech_sup_H = this.V_mech_sup_H;
			double v_mech_sup_C = this.V_mech_sup_C;

			// Delta_h_opt and H_pom come from this class's results, so AzurirajProracun must
			// already have run for this hour.
			double delta_h_opt_H = this.Delta_h_opt_H_Satni[mjesec][sat];
			double delta_h_opt_C = this.Delta_h_opt_C_Satni[mjesec][sat];

			double h_pom_H = this.H_pom_H;
			double h_pom_C = this.H_pom_C;

			
			if (shemaGrijanja == true)
			{
				if (v_mech_rec_H > 0)
				{
					// The base helpers rebuild the supply temperature from H_pom_H and a
					// Delta_h_opt_rec derived from the supply and V_mech_rec flows. The
					// cooling-side fields are cleared the same way as in the per-hour heating
					// branch.
					this.Delta_h_opt_rec_H[mjesec][sat] = Izracunaj_Delta_h_opt_rec_H(v_mech_sup_H, delta_h_opt_H, v_mech_rec_H);

					this.H_rec_out_H[mjesec][sat] = Izracunaj_H_rec_out_H(h_pom_H, this.Delta_h_opt_rec_H[mjesec][sat]);

					this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_H(this.H_rec_out_H[mjesec][sat], this.X_mech_sup_H);

					this.Delta_h_opt_rec_C[mjesec][sat] = 0;

					this.H_rec_out_C[mjesec][sat] = 0;

					this.Theta_mech_sup_C_Satni[mjesec][sat] = this.Theta_int_C;					
				}
			}
			else
			{
				if (v_mech_rec_C > 0)
				{
					this.Delta_h_opt_rec_H[mjesec][sat] = 0;

					this.H_rec_out_H[mjesec][sat] = 0;

					this.Theta_mech_sup_H_Satni[mjesec][sat] = this.Theta_int_H;

					// This mirrors the heating case with the _C values, and it resets the
					// heating-side fields and Theta_mech_sup_H to Theta_int_H.
					this.Delta_h_opt_rec_C[mjesec][sat] = Izracunaj_Delta_h_opt_rec_C(v_mech_sup_C, delta_h_opt_C, v_mech_rec_C);

					this.H_rec_out_C[mjesec][sat] = Izracunaj_H_rec_out_C(h_pom_C, this.Delta_h_opt_rec_C[mjesec][sat]);

					this.Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_C(this.H_rec_out_C[mjesec][sat], this.X_mech_sup_C);				
				}
			}
		}

		/// <summary>
		/// Recomputes the cooling-side results for all 12 x 24 hours from arrays filled earlier in
		/// AzurirajProracun. It must run after M, H_need, H_s_min, X_s_min and Delta_h_opt_C exist,
		/// and before the heating path's Q_heater and Q_H_Ve_mech, which it writes too.
		/// </summary>
		private void AzurirajProracun_Shema11()
		{
			#region Za DataGridView 

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
                    // The flag is evaluated per hour, so the energies of hours when Zona reports
                    // no mechanical ventilation come out as 0.
                    bool radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);                    

					// Repeats the decision of Provjeri_X_reg_out_X_mech_sup inline. It runs over
					// every hour; AzurirajProracun fills the heating results afterwards.
					if (X_reg_out_C_Satni[mjesec][sat] <= X_mech_sup_C)
					{
                        N = Izracunaj_N(Theta_w);

                        H_out_Satni[mjesec][sat] =   Izracunaj_H_out_Satni(H_need_Satni[mjesec][sat], X_mech_sup_C, X_reg_out_C_Satni[mjesec][sat]);

                        H_mech_sup_C_Satni[mjesec][sat] = H_out_Satni[mjesec][sat];

                        Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_reg_out_C_Satni[mjesec][sat], T_h);

                        Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

                        Q_H_Ve_mech_Satni[mjesec][sat] = Q_heater_Satni[mjesec][sat];                        

                        Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

                        Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_reg_out_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
					}
					else
					{
						 // Every hour gets cooling values in this loop. No outputs are zeroed,
						 // because there is no season test here.
						 H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(H_reg_out_C_Satni[mjesec][sat], M_Satni[mjesec][sat], X_reg_out_C_Satni[mjesec][sat], X_mech_sup_C);

						 

						// This is the same strict test as Provjeri_H_contr_H_need: equality falls
						// to the reheat branch.
						if (H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat])
						{
							N = Izracunaj_N(Theta_w);

                            H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_need_Satni[mjesec][sat], N, M_Satni[mjesec][sat], H_s_min, X_s_min, X_mech_sup_C);                            

							H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];                            

                            Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                            Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
						}
						else
						{
							 H_cool_out_Satni[mjesec][sat] = H_contr_Satni[mjesec][sat];

							H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                            Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                            Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

							Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_C, H_need_Satni[mjesec][sat], H_contr_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

							Q_H_Ve_mech_Satni[mjesec][sat] = Q_heater_Satni[mjesec][sat]; 
						}



						 // Same H_s_min fallback as the per-hour path; it overwrites the cooling
						 // results of whichever sub-case ran.
						 if (H_contr_Satni[mjesec][sat] < H_s_min)
						{
							X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min, Delta_h_opt_C_Satni[mjesec][sat]);

							H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat], X_s_min, H_s_min);

							H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

							Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

							Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
						}
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// True selects the branch without dehumidification, and equality also counts as true.
		/// </summary>
		public bool Provjeri_X_reg_out_X_mech_sup(int mjesec, int sat)
		{
			return X_reg_out_C_Satni[mjesec][sat] <= X_mech_sup_C;
		}

		/// <summary>
		/// This reads H_contr_Satni, so H_contr for the same hour must be computed first. Otherwise
		/// it compares a value left from an earlier pass, or the 0 from initialisation.
		/// </summary>
		public bool Provjeri_H_contr_H_need(int mjesec, int sat)
		{
			return H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat];
		}


		/// <summary>
		/// The result is a linear blend, h_e + eta·(h_int − h_e): eta 0 gives h_e and eta 1 gives
		/// h_int. With h_e 0, h_int 40 and eta 0.75 it gives 30.
		/// </summary>
		private float Izracunaj_H_reg_out_H_Satni(float h_e, float eta_hru, float h_int)
		{
			float result = 0f;

			result = h_e + eta_hru * (h_int - h_e);

			// In each Izracunaj_ method of this class, a result that
			// Basics.SharedGlobals.NumberIsValid rejects becomes 0, so later steps see 0 rather
			// than that value.
			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_reg_out_H_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_reg_out_H_Satni[mjesec][sat] = Izracunaj_H_reg_out_H_Satni(H_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, H_int_H);
				}
			}
		}

		/// <summary>
		/// Blends toward the supply moisture target x_mech_sup rather than an indoor value, using
		/// the same Eta_hru weight as the enthalpy blend.
		/// </summary>
		private float Izracunaj_X_reg_out_H_Satni(float x_e, float eta_hru, float x_mech_sup)
		{
			float result = 0f;

			result = x_e + eta_hru * (x_mech_sup - x_e);


			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_X_reg_out_H_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					X_reg_out_H_Satni[mjesec][sat] = Izracunaj_X_reg_out_H_Satni(X_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, X_mech_sup_H);
				}
			}
		}

		/// <summary>
		/// The gap to the supply target is stretched by 1/fi. With x_reg_out 0.004, x_mech_sup
		/// 0.0059 and fi 0.95, the result is 0.004 + 0.002 = 0.006.
		/// </summary>
		private float Izracunaj_X_max_Satni(float x_reg_out, float x_mech_sup, float fi)
		{
			float result = 0f;

			result = x_reg_out + (x_mech_sup - x_reg_out) / fi;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_X_max_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					X_max_Satni[mjesec][sat] = Izracunaj_X_max_Satni(X_reg_out_H_Satni[mjesec][sat], X_mech_sup_H, this.Fi);
				}
			}
		}

		/// <summary>
		/// This inverts the relation in Izracunaj_X_s_min, x = 0.622·p / (100000 − p). For example,
		/// x = 0.622 gives 100000 × 0.622 / 1.244 = 50000.
		/// </summary>
		private float Izracunaj_P_d_max_Satni(float x_max)
		{
			float result = 0f;

			result = 100000f * x_max / (0.622f + x_max);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_P_d_max_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					P_d_max_Satni[mjesec][sat] = Izracunaj_P_d_max_Satni(X_max_Satni[mjesec][sat]);
				}
			}
		}

		/// <summary>
		/// This inverts the exponential in Izracunaj_P_s_Theta_rv. A p_d_max of 0 makes Math.Log
		/// return −∞, giving −236.2506 before the SetNumberInInterval call with bounds 0.01 and 80.
		/// </summary>
		private float Izracunaj_Theta_s_max_Satni(float p_d_max)
		{
			float result = 0f;

			result = 4065f / (23.621f - (float)Math.Log(p_d_max)) - 236.2506f;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return Basics.SharedGlobals.SetNumberInInterval(result, 0.01f, 80f);
		}
		private void Azuriraj_Theta_s_max_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					Theta_s_max_Satni[mjesec][sat] = Izracunaj_Theta_s_max_Satni(P_d_max_Satni[mjesec][sat]);
				}
			}
		}

		private float Izracunaj_H_max_Satni(float theta_s_max, float x_max)
		{
			float result = 0f;

			// This is the same h(θ, x) = C_pa·θ + x·(2501 + 1.86·θ) form used for H_pom_H, H_pom_C
			// and H_s_min. Izracunaj_Theta_mech_sup_H_Satni solves it back for θ.
			result = C_pa * theta_s_max + x_max * (2501f + 1.86f * theta_s_max);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_max_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_max_Satni[mjesec][sat] = Izracunaj_H_max_Satni(Theta_s_max_Satni[mjesec][sat], X_max_Satni[mjesec][sat]);
				}
			}
		}

		private float Izracunaj_H_heater1_out_Satni(float h_reg_out, float h_max, float theta_w, float x_max, float x_reg_out)
		{
			float result = 0f;

			// Math.Max keeps the heater 1 outlet at or above its inlet. With h_reg_out 20 and the
			// other term 18, the outlet is 20 and heater 1 adds nothing.
			result = Math.Max(h_reg_out, h_max - 4.187f * theta_w * (x_max - x_reg_out));

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_heater1_out_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_heater1_out_Satni[mjesec][sat] = Izracunaj_H_heater1_out_Satni(H_reg_out_H_Satni[mjesec][sat], H_max_Satni[mjesec][sat], Theta_w, X_max_Satni[mjesec][sat], X_reg_out_H_Satni[mjesec][sat]);
				}
			}
		}

		private float Izracunaj_H_heater2_in_Satni(float h_heater1_out, float theta_w, float x_reg_out, float x_mech_sup)
		{
			float result = 0f;

			// This subtracts 4.187·theta_w times the moisture difference between x_reg_out and the
			// supply target; this is the same factor that Izracunaj_N stores in N.
			result = h_heater1_out - 4.187f * theta_w * (x_reg_out - x_mech_sup);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_heater2_in_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_heater2_in_Satni[mjesec][sat] = Izracunaj_H_heater2_in_Satni(H_heater1_out_Satni[mjesec][sat], Theta_w, X_reg_out_H_Satni[mjesec][sat], X_mech_sup_H);
				}
			}
		}


		private float Izracunaj_H_pom_H(float theta_int_H, float x_mech_sup_H)
		{
			float result = 0f;

			result = C_pa * theta_int_H + x_mech_sup_H * (2501f + 1.86f * theta_int_H);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_pom_H()
		{
			// This uses no hourly input, so one value serves all 288 hours of the pass.
			H_pom_H = Izracunaj_H_pom_H(Theta_int_H, this.X_mech_sup_H);
		}

		private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
		{
			float result = 0f;

			// 3600 / t divides an int by a float, giving a float. With t 3600, q 1.2, ro_a 1.2 and
			// v 0.5, the result is 2·k_v. The Q formulas multiply by ro·v·t/3600, which undoes
			// this scaling.
			result = (3600 / t) * (q_H_nd / (ro_a * v_mech_sup)) * k_v;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_Delta_h_opt_H_Satni()
		{
			float q_H_nd = 0;

			Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = this.PotrebnaEnergija;
			float kv = this.MehanickaVentilacija.K_v;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					// The hourly demand comes from PotrebnaEnergija.SatniProracun.ProracunskiSati,
					// so those hourly results must exist before this runs. The per-hour overload
					// takes q_H_nd as a parameter instead.
					q_H_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;
					Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, this.Ro_a, this.V_mech_sup_H, kv, this.T_h);
				}
			}
		}

		private float Izracunaj_H_heater2_out_Satni(float h_pom, float delta_h_opt)
		{
			float result = 0f;

			result = h_pom + delta_h_opt;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_heater2_out_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_heater2_out_Satni[mjesec][sat] = Izracunaj_H_heater2_out_Satni(this.H_pom_H, Delta_h_opt_H_Satni[mjesec][sat]);
					// This also writes the base H_mech_sup_H_Satni, which keeps the supply
					// enthalpy in step with the heater 2 outlet.
					this.H_mech_sup_H_Satni[mjesec][sat] = H_heater2_out_Satni[mjesec][sat];
				}
			}
		}

		private float Izracunaj_Q_heater1_Satni(float ro_a, float v_mech_sup, float h_heater1_out, float h_heater1_in, float t, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if (radiMehanickaVentilacija == true)
			{
				// Energy over the hour is ro·v·Δh·t/3600. Since the inlet aliases H_reg_out_H and
				// the outlet is clamped to at least that, Δh is not negative unless the validity
				// check reset the outlet to 0.
				result = ((ro_a * v_mech_sup) * (h_heater1_out - h_heater1_in) * t) / 3600f;
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_Q_heater1_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				bool radiMehanickaVentilacija;
				for (int sat = 0; sat < 24; sat++)
				{
					radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);
					Q_heater1_Satni[mjesec][sat] = Izracunaj_Q_heater1_Satni(this.Ro_a, this.V_mech_sup_H, H_heater1_out_Satni[mjesec][sat], H_heater1_in_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
				}
			}
		}

		private float Izracunaj_Q_heater2_Satni(float ro_a, float v_mech_sup, float h_heater2_out, float h_heater2_in, float t, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if (radiMehanickaVentilacija == true)
			{
				// Unlike heater 1, this difference is not clamped and can be negative; only the
				// sum in Izracunaj_Q_heater_Satni is clamped.
				result = ((ro_a * v_mech_sup) * (h_heater2_out - h_heater2_in) * t) / 3600;
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_Q_heater2_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				bool radiMehanickaVentilacija;
				for (int sat = 0; sat < 24; sat++)
				{
					radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);
					Q_heater2_Satni[mjesec][sat] = Izracunaj_Q_heater2_Satni(this.Ro_a, this.V_mech_sup_H, H_heater2_out_Satni[mjesec][sat], H_heater2_in_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
				}
			}
		}

		private float Izracunaj_Q_heater_Satni(float q_heater1, float q_heater2, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if ((radiMehanickaVentilacija==true))
			{
				result = q_heater1 + q_heater2;
				// The sum is clamped, so with Q1 = 3 and Q2 = −5 the result is max(−2, 0) = 0.
				result = Math.Max(result, 0);
			}


			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_Q_heater_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				bool radiMehanickaVentilacija;
				for (int sat = 0; sat < 24; sat++)
				{
					radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);
					Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Q_heater1_Satni[mjesec][sat], Q_heater2_Satni[mjesec][sat], radiMehanickaVentilacija);
				}
			}
		}


		private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater1_out, float h_heater1_in, float h_heater2_out, float h_heater2_in, float delta_h_opt, float t, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if ((radiMehanickaVentilacija == true))
			{
				// Because Delta_h_opt was built as (3600/t)·q/(ro·v)·k_v, this equals Q_heater1 +
				// Q_heater2 − K_v·q_H_nd with no clamping, while the fan runs.
				result = ro_a * v_mech_sup * (h_heater1_out - h_heater1_in + h_heater2_out - h_heater2_in - delta_h_opt) * t / 3600f;
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		private void Azuriraj_Q_H_Ve_mech_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				bool radiMehanickaVentilacija;
				for (int sat = 0; sat < 24; sat++)
				{
					radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);
					Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_H, H_heater1_out_Satni[mjesec][sat], H_heater1_in_Satni[mjesec][sat], H_heater2_out_Satni[mjesec][sat], H_heater2_in_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
				}
			}
		}

		private float Izracunaj_Theta_mech_sup_H_Satni(float h_heater2_out, float x_mech_sup)
		{
			float result = 0f;

			// This solves h = C_pa·θ + x·(2501 + 1.86·θ) for θ at a fixed x, and so inverts the
			// enthalpy form of Izracunaj_H_pom_H.
			result = (h_heater2_out - 2501f * x_mech_sup) / (C_pa + 1.86f * x_mech_sup);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_Theta_mech_sup_H_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_heater2_out_Satni[mjesec][sat], X_mech_sup_H);
				}
			}
		}


		private float Izracunaj_H_reg_out_C_Satni(float h_e, float eta_hru, float h_int_C)
		{
			float result = 0f;

			// Same blend as the heating version, but toward H_int_C.
			result = h_e + eta_hru * (h_int_C - h_e);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_reg_out_C_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_reg_out_C_Satni[mjesec][sat] = Izracunaj_H_reg_out_C_Satni(H_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, H_int_C);
				}
			}
		}

		private float Izracunaj_X_reg_out_C_Satni(float x_e, float eta_hru, float x_mech_sup_C)
		{
			float result = 0f;

			result = x_e + eta_hru * (x_mech_sup_C - x_e);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_X_reg_out_C_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					X_reg_out_C_Satni[mjesec][sat] = Izracunaj_X_reg_out_C_Satni(X_e_Satni[mjesec][sat], MehanickaVentilacija.Eta_hru, X_mech_sup_C);
				}
			}
		}

		private float Izracunaj_P_s_Theta_rv(float theta_rv)
		{
			float result = 0f;

			// Math.Pow(Math.E, z) is e^z. Izracunaj_Theta_s_max_Satni uses the same constants to
			// invert this relation.
			result = (float)Math.Pow(Math.E, 23.621000289916992 - 4065d / (theta_rv + 236.2506));

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		private void Azuriraj_P_s_Theta_rv()
		{
			P_s_Theta_rv = Izracunaj_P_s_Theta_rv(this.Theta_rv);
		}

		private float Izracunaj_X_s_min(float p_s_Theta_rv)
		{
			float result = 0f;

			// The inverse of this relation is Izracunaj_P_d_max_Satni. Both use the constants
			// 0.622 and 100000.
			result = 0.622f * (p_s_Theta_rv / (100000f - p_s_Theta_rv));

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_X_s_min()
		{
			X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);
		}



		private float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
		{
			// Same scaling as the heating increment but with K_v_C. Izracunaj_H_need_Satni
			// subtracts this result where the heating path adds its own.
			float result = (3600 / t) * (q_C_nd / (ro_a * v_mech_sup)) * k_v;


			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_Delta_h_opt_C_Satni()
		{
			float q_C_nd=0;

			Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija=this.PotrebnaEnergija;                         

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					// This reads the cooling demand Q_C_nd of the same hourly results used for
					// heating.
					q_C_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;
					Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, this.Ro_a, this.V_mech_sup_C, this.MehanickaVentilacija.K_v_C, this.T_h);
				}
			}
		}

		private float Izracunaj_H_s_min(float theta_rv, float x_s_min)
		{
			float result = 0f;

			result = C_pa * theta_rv + x_s_min * (2501f + 1.86f * theta_rv);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_s_min()
		{
			H_s_min = Izracunaj_H_s_min(this.Theta_rv, this.X_s_min);
		}

		private float Izracunaj_M_Satni(float h_reg_out_C, float h_s_min, float x_reg_out_C, float x_s_min)
		{
			float result = 0f;

			// This is the slope of the line through the two states. If the humidity difference is
			// 0 the division is not finite, and the result then goes to the validity check.
			result = (h_reg_out_C - h_s_min) / (x_reg_out_C - x_s_min);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_M_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_reg_out_C_Satni[mjesec][sat], H_s_min, X_reg_out_C_Satni[mjesec][sat], X_s_min);
				}
			}
		}


		private float Izracunaj_H_pom_C(float theta_int_C, float x_mech_sup_C)
		{
			float result = 0f;

			result = C_pa * theta_int_C + x_mech_sup_C * (2501f + 1.86f * theta_int_C);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_pom_C()
		{
			H_pom_C = Izracunaj_H_pom_C(this.Theta_int_C, this.X_mech_sup_C);
		}

		private float Izracunaj_H_need_Satni(float h_pom, float delta_h_opt_C)
		{
			float result = 0f;

			// Cooling lowers the target: H_need = H_pom_C − Delta_h_opt_C. For example, 50 − 8 =
			// 42.
			result = h_pom - delta_h_opt_C;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_H_need_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_need_Satni[mjesec][sat] = Izracunaj_H_need_Satni(H_pom_C, Delta_h_opt_C_Satni[mjesec][sat]);
				}
			}
		}

		private float Izracunaj_Theta_mech_sup_C_Satni(float h_need_C, float x_mech_sup_C)
		{
			float result = 0f;

			result = (h_need_C - 2501f * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private void Azuriraj_Theta_mech_sup_C_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_need_Satni[mjesec][sat], X_mech_sup_C);
				}
			}
		}

		private float Izracunaj_N(float theta_w)
		{
			float result = 0f;

			// This is the same 4.187·theta_w factor written inline in the heater formulas. It is
			// the slope N that Izracunaj_H_cool_out_Satni uses.
			result = 4.187f * theta_w;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		private float Izracunaj_H_out_Satni(float h_need_C, float x_mech_sup_C, float x_reg_out_C)
		{
			float result = 0f;

			// The result is h_need_C minus the bare moisture difference (x_mech_sup_C −
			// x_reg_out_C); no N factor is applied here.
			result = h_need_C - (x_mech_sup_C - x_reg_out_C);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private float Izracunaj_Q_h_c_Satni(float ro_a, float v_mech_sup_C, float h_out_C, float h_reg_out_C, float t)
		{
			float result = 0f;

			// This signed energy is not gated by the fan flag. The sign-split methods below apply
			// the gating and the clamp.
			result = ((ro_a * v_mech_sup_C) * (h_out_C - h_reg_out_C) * t) / 3600;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}
		private float Izracunaj_Q_heater_Satni(float q_h_c, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if (radiMehanickaVentilacija == true)
			{
				// This keeps only the positive part: q_h_c −3 gives 0 and 2 gives 2.
				result = Math.Max(0f, q_h_c);
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		private float Izracunaj_Q_cool_Satni(float q_H_C, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if (radiMehanickaVentilacija == true)
			{
				// This keeps only the negative part, sign flipped: q_H_C −3 gives 3 and 2 gives 0.
				result = Math.Max(0f, -1f * q_H_C);
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_reg_out, float delta_h_opt, float t, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if (radiMehanickaVentilacija == true)
			{
				// Since Delta_h_opt_C = (3600/t)·q_C_nd/(ro·v)·K_v_C, this equals ro·v·(h_out −
				// h_reg_out)·t/3600 + K_v_C·q_C_nd, unclamped, while the fan runs.
				result = ro_a * v_mech_sup_C * (h_out - h_reg_out + delta_h_opt) * t / 3600f;
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		private float Izracunaj_H_contr_Satni(float h_reg_out_C, float m_C, float x_reg_out_C, float x_mech_sup_C)
		{
			float result = 0f;

			// This moves along the line of slope m_C from (x_reg_out_C, h_reg_out_C) to
			// x_mech_sup_C.
			result = h_reg_out_C - m_C * (x_reg_out_C - x_mech_sup_C);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		private float Izracunaj_H_cool_out_Satni(float h_need, float n, float m, float h_s_min, float x_s_min, float x_mech_sup_C)
		{
			float result = 0f;

			// Rearranged, the result h satisfies h − h_need = n·(x − x_mech_sup_C), where x is the
			// point's position on the line of slope m through (x_s_min, h_s_min). It solves for
			// the meeting point of that line with a line of slope n.
			result = (h_need - (n / m) * h_s_min + n * (x_s_min - x_mech_sup_C)) / (1f - n / m);

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;

			return result;
		}

		/// <summary>
		/// The result is clamped at 0. It is 0 when the fan is off.
		/// </summary>
		private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_out, float h_cool_in, float t, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if (radiMehanickaVentilacija == true)
			{
				// The sign is inlet minus outlet, the reverse of the heater formulas, so an
				// enthalpy drop counts as positive cooling. With ro·v·t/3600 equal to 1, inlet 50
				// and outlet 40, the result is 10.
				result = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t / 3600f;

				result = Math.Max(0, result);
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;
			return result;
		}
		private float Izracunaj_H_cool_out(float h_contr)
		{
			float result = 0f;

			// Returns h_contr unchanged, except that a value NumberIsValid rejects becomes 0.
			result = h_contr;

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;
			return result;
		}

		private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_need, float h_contr, float t, bool radiMehanickaVentilacija)
		{
			float result = 0f;

			if ((radiMehanickaVentilacija == true))
			{
				// Reheat from the cooled state h_contr up to h_need. For example, with ro·v·t/3600
				// equal to 1, h_need 42 and h_contr 38, the result is 4; when h_contr is above
				// h_need it clamps to 0.
				result = ro_a * v_mech_sup * (h_need - h_contr) * t / 3600f;

				result = Math.Max(result, 0);
			}

			if ((Basics.SharedGlobals.NumberIsValid(result) == false)) result = 0f;
			return result;
		}		
	}
}
