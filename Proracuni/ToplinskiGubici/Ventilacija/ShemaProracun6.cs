/*
 * Computes, for each month and hour (12 by 24 arrays), the moist-air enthalpies and the heating,
 * steam and cooling energies of a mechanical ventilation unit that humidifies with steam.
 * AzurirajProracun() fills the heating-side values and some cooling-side values for all hours at
 * once. AzurirajProracun(mjesec, sat, …) recomputes one hour and takes either the heating path or
 * one of the cooling and dehumidifying paths, chosen by comparing outdoor humidity X_e with
 * X_mech_sup_C and the enthalpies H_contr, H_need and H_s_min. Korigiraj_Theta_mech_sup then
 * corrects supply temperatures for recirculated air, reading Delta_h_opt_*_Satni and H_pom_* that
 * the hourly pass left, so it has to come after that pass. InicijalizirajSatnePodatke must
 * allocate the 24-hour rows before anything writes into them, and each private Izracunaj_ helper
 * here replaces a result that SharedGlobals.NumberIsValid rejects with 0.
 */
using System;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
	/// <summary>
	/// Klasa koja obavlja potrebne proračune za mehaničku ventilaciju i/ili klimatizaciju za shemu 6 - mehanička ventilacija i/ili klima s vlaženjem zraka strujom suhozasićene pare
	/// </summary>
	public class ShemaProracun6 : ShemaProracunGeneric
	{
		/// <summary>
		/// Enthalpy of air at Theta_int_H and X_mech_sup_H. It has no hour index, so a single
		/// scalar serves every hour, and each heating hour overwrites it with the same value.
		/// </summary>
		private float    _h_pom_H                                          ;
		/// <summary>
		/// P_s_Theta_rv, X_s_min and H_s_min are derived from Theta_rv in that order. M_Satni,
		/// H_contr and H_cool_out read them, so each cooling hour recomputes them before use.
		/// </summary>
		private float    _p_s_theta_rv                                     ;
		private float    _x_s_min                                          ;
		private float    _h_s_min                                          ;
		/// <summary>
		/// Cooling counterpart of _h_pom_H, built from Theta_int_C and X_mech_sup_C. H_need_Satni
		/// and Korigiraj_Theta_mech_sup read it.
		/// </summary>
		private float    _h_pom_C                                          ;
		private float    _n                                                ;

		/// <summary>
		/// Each array is indexed [month][hour]. The outer 12-element arrays exist from
		/// construction, but every row stays null until InicijalizirajSatnePodatke allocates it.
		/// </summary>
		private float[][] _delta_h_steam_Satni       = new float[12][]     ;
		private float[][] _delta_h_opt_H_Satni       = new float[12][]     ;
		private float[][] _h_mech_sup_H_Satni        = new float[12][]     ;
		private float[][] _h_heater_out_Satni        = new float[12][]     ;
		private float[][] _q_heater_Satni            = new float[12][]     ;
		private float[][] _q_steam_Satni             = new float[12][]     ;
		private float[][] _h_cool_in_Satni           = new float[12][]     ;
		private float[][] _delta_h_opt_C_Satni       = new float[12][]     ;
		private float[][] _m_Satni                   = new float[12][]     ;
		private float[][] _h_need_Satni              = new float[12][]     ;
		private float[][] _h_out_Satni               = new float[12][]     ;
		private float[][] _q_h_c_Satni               = new float[12][]     ;
		private float[][] _q_cool_Satni              = new float[12][]     ;
		private float[][] _h_contr_Satni             = new float[12][]     ;
		private float[][] _h_cool_out_Satni          = new float[12][]     ;
		private float[][] _x_cool_out_Satni          = new float[12][]     ;
		private float[][] _x_mech_sup_C_Satni        = new float[12][]     ;

		public ShemaProracun6(MehanickaVentilacija mehanickaVentilacija)
			: base(mehanickaVentilacija)
		{
		}

		[SlobodnostojeceVisible(false)]
		[IdejniProjektVisible(false)]
		[StambeneNestambeneVisible(false)]
		[System.ComponentModel.Browsable(false)]
		[EnergetskiCertifikatVisible(false)]
		[GlavniProjektVisible(false)]
		public override string ObjectName
		{
			get
			{
				return "Proračun potrebne energije za mehaničku ventilaciju - shema 6";
			}
		}
		
		/// <summary>
		/// Browsable(false) keeps these hourly arrays and intermediate scalars out of a
		/// PropertyGrid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public float[][] Delta_h_steam_Satni
		{
			get 
			{
				return _delta_h_steam_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float H_pom_H
		{
			get 
			{
				return _h_pom_H;
			}
			set 
			{
				if (_h_pom_H != value)
				{
					_h_pom_H = value;
				}
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public float[][] Delta_h_opt_H_Satni
		{
			get 
			{
				return _delta_h_opt_H_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float[][] H_heater_out_Satni
		{	
			get 
			{
				return _h_heater_out_Satni;
			}
		}
		
		/// <summary>
		/// These overrides let code that holds the base type read this scheme's own heater, steam
		/// and cooling arrays.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override float[][] Q_heater_Satni
		{
			get 
			{
				return _q_heater_Satni;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override float[][] Q_steam_Satni
		{
			get 
			{
				return _q_steam_Satni;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public float[][] H_cool_in_Satni
		{
			get 
			{
				return _h_cool_in_Satni;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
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

		[System.ComponentModel.Browsable(false)]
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

		[System.ComponentModel.Browsable(false)]
		public float[][] Delta_h_opt_C_Satni
		{
			get 
			{
				return _delta_h_opt_C_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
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
		

		[System.ComponentModel.Browsable(false)]
		public float[][] M_Satni
		{
			get 
			{
				return _m_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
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
		
		[System.ComponentModel.Browsable(false)]
		public float[][] H_need_Satni
		{	
			get 
			{
				return _h_need_Satni;
			}
		}
		
		/// <summary>
		/// Always the constant 2676, the same factor Izracunaj_Delta_h_steam_Satni applies. H_out,
		/// H_cool_out and X_cool_out use it as the enthalpy-per-humidity slope of the steam line.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public float N
		{	
			get 
			{
				return 2676;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float[][] H_out_Satni
		{	
			get 
			{
				return _h_out_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float[][] Q_h_c_Satni
		{	
			get 
			{
				return _q_h_c_Satni;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public override float[][] Q_cool_Satni
		{	
			get 
			{
				return _q_cool_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float[][] H_contr_Satni
		{	
			get 
			{
				return _h_contr_Satni;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public float[][] H_cool_out_Satni
		{	
			get 
			{
				return _h_cool_out_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float[][] X_cool_out_Satni
		{	
			get 
			{
				return _x_cool_out_Satni;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float[][] X_mech_sup_C_Satni
		{	
			get 
			{
				return _x_mech_sup_C_Satni;
			}
		}
		
		/// <summary>
		/// metoda za sve satne proračune
		/// </summary>
		public override void AzurirajProracun()
		{
			base.AzurirajProracun();

			// Order matters because each step reads values set by earlier ones. H_heater_out needs
			// H_mech_sup_H and Delta_h_steam, and M_Satni needs H_s_min and X_s_min, which need
			// P_s_Theta_rv. This pass uses X_mech_sup_H for Delta_h_steam in every hour, and it
			// never computes H_out, H_contr, Q_cool or the other branch-only values.
			Azuriraj_Delta_h_steam_Satni();
			Azuriraj_H_pom_H();
			Azuriraj_Delta_h_opt_H_Satni();
			Azuriraj_H_mech_sup_H_Satni();
			Azuriraj_H_heater_out_Satni();
			Azuriraj_Q_heater_Satni();
			Azuriraj_Q_steam_Satni();
			Azuriraj_Q_H_Ve_mech_Satni();
			Azuriraj_Theta_mech_sup_H_Satni();
			Azuriraj_H_cool_in_Satni();
			Azuriraj_P_s_theta_rv();
			Azuriraj_X_s_min();
			Azuriraj_Delta_h_opt_C_Satni();
			Azuriraj_H_s_min();
			Azuriraj_M_Satni();
			Azuriraj_H_pom_C();
			Azuriraj_H_need_Satni();
			Azuriraj_Theta_mech_sup_C_Satni();
			Azuriraj_H_Ve_mech_Satni();
		}

		/// <summary>
		/// metoda za pojedinačni sat proračuna
		/// </summary>
		/// <param name="mjesec">Mjesec</param> 
		/// <param name="sat">Sat</param>
		/// <param name="q_H_nd">Q potrebni</param> 
		/// <param name="q_C_nd">Q potrebni</param>
		/// <param name="shemaGrijanja">True ako je Shema grijanja</param> 

		public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
		{
			base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

			// radiMeh_Ven depends only on the hour. When it is false, most energy helpers below
			// return 0 while the enthalpies are still computed.
			float k_v        = MehanickaVentilacija.K_v;
			float k_v_C      = MehanickaVentilacija.K_v_C;
			float theta_e    = Grad.TemperatureSatni[mjesec].Temperature[sat];
			bool radiMeh_Ven = MehanickaVentilacija.Ventilacija.Zona.KoristiSeMehanickaVentilacija(sat);

			// Heating hour: air is heated and then humidified with steam from X_e up to
			// X_mech_sup_H. H_heater_out is therefore the supply enthalpy minus the steam's
			// Delta_h.
			if (shemaGrijanja)
			{
				Delta_h_steam_Satni[mjesec][sat]   = Izracunaj_Delta_h_steam_Satni(X_mech_sup_H, X_e_Satni[mjesec][sat]);
				this.H_pom_H                       = Izracunaj_H_pom_H(Theta_int_H, X_mech_sup_H);
				Delta_h_opt_H_Satni[mjesec][sat]   = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);
				H_mech_sup_H_Satni[mjesec][sat]    = Izracunaj_H_mech_sup_H_Satni(H_pom_H, Delta_h_opt_H_Satni[mjesec][sat]);
				H_heater_out_Satni[mjesec][sat]    = Izracunaj_H_heater_out_Satni(H_mech_sup_H_Satni[mjesec][sat], Delta_h_steam_Satni[mjesec][sat]);
				Q_heater_Satni[mjesec][sat]        = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], T_h, radiMeh_Ven);
				Q_steam_Satni[mjesec][sat]         = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_H, Delta_h_steam_Satni[mjesec][sat], T_h, MehanickaVentilacija.F_steam);
				// Uses H_heater_out − H_e − Delta_h_opt_H, so the steam energy stays only in
				// Q_steam and the result is not clipped at zero.
				Q_H_Ve_mech_Satni[mjesec][sat]     = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMeh_Ven);
				Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_mech_sup_H_Satni[mjesec][sat], X_mech_sup_H);

				// Cooling outputs for this slot are cleared, and Theta_mech_sup_C is set to
				// Theta_int_C. This keeps a value from an earlier cooling run of the same hour
				// from staying in place.
				H_cool_in_Satni[mjesec][sat]       = 0;
				Delta_h_opt_C_Satni[mjesec][sat]   = 0;
				M_Satni[mjesec][sat]               = 0;
				H_need_Satni[mjesec][sat]          = 0;
				Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C; 
				H_out_Satni[mjesec][sat]           = 0;
				H_mech_sup_C_Satni[mjesec][sat]    = 0;
				Q_h_c_Satni[mjesec][sat]           = 0;
				Q_cool_Satni[mjesec][sat]          = 0;
				Q_C_Ve_mech_Satni[mjesec][sat]     = 0;
				
				H_contr_Satni[mjesec][sat]         = 0;
				H_cool_out_Satni[mjesec][sat]      = 0;
				X_cool_out_Satni[mjesec][sat]      = 0;
				X_mech_sup_C_Satni[mjesec][sat]  = 0;
			}
			else
			{
			
				// The heating outputs are cleared first. Delta_h_steam, Q_steam, Q_heater and
				// Q_H_Ve_mech therefore stay 0 in any cooling path that does not set them.
				Delta_h_steam_Satni[mjesec][sat]   = 0;

				Delta_h_opt_H_Satni[mjesec][sat]   = 0;
				H_mech_sup_H_Satni[mjesec][sat]    = 0;
				H_heater_out_Satni[mjesec][sat]    = 0;
				Q_heater_Satni[mjesec][sat]        = 0;
				Q_steam_Satni[mjesec][sat]         = 0;
				Q_H_Ve_mech_Satni[mjesec][sat]     = 0;
				Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;
				
				H_cool_in_Satni[mjesec][sat]       = Izracunaj_H_cool_in_Satni(theta_e, X_e_Satni[mjesec][sat]);
				// These depend only on Theta_rv but are refreshed here because M_Satni and the
				// branches below read them.
				P_s_Theta_rv                       = Izracunaj_P_s_theta_rv(Theta_rv);
				X_s_min                            = Izracunaj_X_s_min(P_s_Theta_rv);
				Delta_h_opt_C_Satni[mjesec][sat]   = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);
				H_s_min                            = Izracunaj_H_s_min(Theta_rv, X_s_min);
				M_Satni[mjesec][sat]               = Izracunaj_M_Satni(H_e_Satni[mjesec][sat], H_s_min, X_e_Satni[mjesec][sat], X_s_min);
				this.H_pom_C                       = Izracunaj_H_pom_C(Theta_int_C, X_mech_sup_C);
				H_need_Satni[mjesec][sat]          = Izracunaj_H_need_Satni(H_pom_C, Delta_h_opt_C_Satni[mjesec][sat]);
				Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_need_Satni[mjesec][sat], X_mech_sup_C);
				
				// Outdoor air no moister than the target, so no dehumidifying is done. The air is
				// brought to H_out by heating or cooling, and steam then raises it from X_e to
				// X_mech_sup_C, ending at H_need.
				if (X_e_Satni[mjesec][sat] <= X_mech_sup_C)
				{
					H_out_Satni[mjesec][sat]           = Izracunaj_H_out_Satni(H_need_Satni[mjesec][sat], N, X_mech_sup_C, X_e_Satni[mjesec][sat]);
					H_mech_sup_C_Satni[mjesec][sat]    = H_out_Satni[mjesec][sat];
					Delta_h_steam_Satni[mjesec][sat]   = Izracunaj_Delta_h_steam_Satni(X_mech_sup_C, X_e_Satni[mjesec][sat]);
					Q_steam_Satni[mjesec][sat]         = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_C, Delta_h_steam_Satni[mjesec][sat], T_h, MehanickaVentilacija.F_steam);
					// Q_h_c is signed: positive means heating and negative means cooling. The two
					// single-value overloads split it, so −3 gives Q_heater 0 and Q_cool 3.
					Q_h_c_Satni[mjesec][sat]           = Izracunaj_Q_h_c_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], T_h);
					Q_heater_Satni[mjesec][sat]        = Izracunaj_Q_heater_Satni(Q_h_c_Satni[mjesec][sat], radiMeh_Ven);
					// Sum of steam and heater energy, or 0 when ventilation is off for this hour.
					Q_H_Ve_mech_Satni[mjesec][sat]     = Izracunaj_Q_H_Ve_mech_Satni(Q_steam_Satni[mjesec][sat], Q_heater_Satni[mjesec][sat], radiMeh_Ven);

					Q_cool_Satni[mjesec][sat]          = Izracunaj_Q_cool_Satni(Q_h_c_Satni[mjesec][sat], radiMeh_Ven);
					Q_C_Ve_mech_Satni[mjesec][sat]     = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat], 
						Delta_h_opt_C_Satni[mjesec][sat],T_h, radiMeh_Ven);
				}
				else
				{

					// Outdoor air moister than the target. Cooling moves the state along the
					// straight line of slope M from (X_e, H_e) toward (X_s_min, H_s_min), and
					// H_contr is that line's enthalpy at X_mech_sup_C. Example: H_e 60, X_e 0.012,
					// M 7160, X_mech_sup_C 0.008 gives 60 − 7160·0.004 = 31.36.
					H_contr_Satni[mjesec][sat]         = Izracunaj_H_contr_Satni(H_e_Satni[mjesec][sat], M_Satni[mjesec][sat], X_e_Satni[mjesec][sat], X_mech_sup_C);

					// If H_contr is above H_need, cooling only to the target humidity leaves the
					// air too warm. The coil then goes further down the M line, and steam restores
					// the humidity. Otherwise the air is cooled to H_contr and reheated to H_need
					// with no steam; in the example, H_need 40 takes the reheat path.
					if (H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat])
					{
						// Where the M line and the slope-N steam line through (X_mech_sup_C,
						// H_need) meet; the derivation is at the helper.
						H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_need_Satni[mjesec][sat], N, M_Satni[mjesec][sat],
							H_s_min, X_s_min, X_mech_sup_C);
						H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
						// Humidity at that meeting point, read off the steam line. Steam then adds
						// X_mech_sup_C − X_cool_out.
						X_cool_out_Satni[mjesec][sat] = Izracunaj_X_cool_out_Satni(X_mech_sup_C, H_cool_out_Satni[mjesec][sat], 
							H_need_Satni[mjesec][sat], N);
						Delta_h_steam_Satni[mjesec][sat]  = Izracunaj_Delta_h_steam_Satni(X_mech_sup_C, X_cool_out_Satni[mjesec][sat]);
						Q_steam_Satni[mjesec][sat]         = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_C, Delta_h_steam_Satni[mjesec][sat], T_h, MehanickaVentilacija.F_steam);
						// Q_heater stays 0 from the earlier reset, so only steam counts as heating
						// energy in this path.
						Q_H_Ve_mech_Satni[mjesec][sat]     = radiMeh_Ven ? Q_steam_Satni[mjesec][sat] : 0;
					}
					else
					{
						H_cool_out_Satni[mjesec][sat]      = H_contr_Satni[mjesec][sat];
						H_mech_sup_C_Satni[mjesec][sat]    = H_cool_out_Satni[mjesec][sat];
						// H_need is passed as the heater outlet and H_contr as the inlet. This
						// gives ρ·V·(H_need − H_contr)·t/3600, clipped at 0, with Delta_h_steam
						// and Q_steam left at 0.
						Q_heater_Satni[mjesec][sat]        = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_C, H_need_Satni[mjesec][sat], H_contr_Satni[mjesec][sat], T_h, radiMeh_Ven);
						Q_H_Ve_mech_Satni[mjesec][sat]     = Q_heater_Satni[mjesec][sat];
					}
					// The coil energy uses H_cool_in, built from theta_e and X_e with the enthalpy
					// formula, instead of H_e_Satni.
					Q_cool_Satni[mjesec][sat]          = Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMeh_Ven);
					Q_C_Ve_mech_Satni[mjesec][sat]     = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_e_Satni[mjesec][sat],
						Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMeh_Ven);

					// When the control enthalpy is below H_s_min, the ShemaBezRegulacijeVlaznosti
					// results replace X_mech_sup_C_Satni, H_cool_out, H_mech_sup_C, Q_cool and
					// Q_C_Ve_mech. Q_heater, Q_steam and Q_H_Ve_mech keep the values set above.
					if (H_contr_Satni[mjesec][sat] < H_s_min)
					{
						X_mech_sup_C_Satni[mjesec][sat]  = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min, 
							Delta_h_opt_C_Satni[mjesec][sat]);
						H_cool_out_Satni[mjesec][sat]    = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat],
							X_s_min, H_s_min);
						H_mech_sup_C_Satni[mjesec][sat]  = H_cool_out_Satni[mjesec][sat];
						Q_cool_Satni[mjesec][sat]        = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(Ro_a, V_mech_sup_C, H_cool_in_Satni[mjesec][sat], H_cool_out_Satni[mjesec][sat], T_h, radiMeh_Ven);
						Q_C_Ve_mech_Satni[mjesec][sat]   = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], 
							Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMeh_Ven);
					}
				}
			}
			
			// Runs after whichever branch was taken, once all of this hour's arrays have their
			// final values.
			Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);
		}

		/// <summary>
		/// metoda za poziv korekcije temperaturne regulacije
		/// </summary>
		public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
		{
			base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);
			
			// Recirculated flows for this hour. A correction is made only when the flow for the
			// active mode is above zero.
			double V_mech_rec_H = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
			double V_mech_rec_C = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];
			double V_mech_sup_H = this.V_mech_sup_H;
			double V_mech_sup_C = this.V_mech_sup_C;
			// Delta_h_opt for this slot and the last-written H_pom scalars come from the hourly
			// calculation. That calculation must have run for this hour and mode, or stale or zero
			// values are used.
			double Delta_h_opt_H = Delta_h_opt_H_Satni[mjesec][sat];
			double Delta_h_opt_C = Delta_h_opt_C_Satni[mjesec][sat];
			double H_pom_H = this.H_pom_H;
			double H_pom_C = this.H_pom_C;
			
			if (shemaGrijanja)
			{
				// Heating with recirculation corrects Theta_mech_sup_H from the recirculation
				// outlet enthalpy. It clears the cooling-side correction values and resets
				// Theta_mech_sup_C to Theta_int_C.
				if (V_mech_rec_H > 0)
				{
					Delta_h_opt_rec_H[mjesec][sat] = Izracunaj_Delta_h_opt_rec_H(V_mech_sup_H, Delta_h_opt_H, V_mech_rec_H);
					H_rec_out_H[mjesec][sat]       = Izracunaj_H_rec_out_H(H_pom_H, Delta_h_opt_rec_H[mjesec][sat]);
					Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_H(H_rec_out_H[mjesec][sat], X_mech_sup_H);
					
					Delta_h_opt_rec_C[mjesec][sat] = 0;
					H_rec_out_C[mjesec][sat]       = 0;
					Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
				}
				else
				{
					// With no recirculation in heating mode, nothing beyond the base correction
					// changes, and Theta_mech_sup_H keeps its hourly value.
					return;
				}
			}
			else
			{
				// Mirror of the heating case. With V_mech_rec_C at zero or below, the method also
				// ends without changes.
				if (V_mech_rec_C > 0)
				{
					Delta_h_opt_rec_H[mjesec][sat] = 0;
					H_rec_out_H[mjesec][sat]       = 0;
					Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

					Delta_h_opt_rec_C[mjesec][sat] = Izracunaj_Delta_h_opt_rec_C(V_mech_sup_C, Delta_h_opt_C, V_mech_rec_C);
					H_rec_out_C[mjesec][sat]       = Izracunaj_H_rec_out_C(H_pom_C, Delta_h_opt_rec_C[mjesec][sat]);
					Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_C(H_rec_out_C[mjesec][sat], X_mech_sup_C);
				}
			}
		}

		#region Privatne metode za inicijalizaciju klase

		protected override void InicijalizirajSatnePodatke()
		{
			base.InicijalizirajSatnePodatke();

			// Allocates 24-hour rows for all twelve months. Any hourly write to these arrays
			// before this call would hit a null row.
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				Delta_h_steam_Satni[mjesec]      = new float[24];
				Delta_h_opt_H_Satni[mjesec]      = new float[24];
				H_mech_sup_H_Satni[mjesec]       = new float[24];
				H_heater_out_Satni[mjesec]       = new float[24];
				Q_heater_Satni[mjesec]           = new float[24];
				Q_steam_Satni[mjesec]            = new float[24];

				H_cool_in_Satni[mjesec]          = new float[24];
				Delta_h_opt_C_Satni[mjesec]      = new float[24];
				M_Satni[mjesec]                  = new float[24];
				H_need_Satni[mjesec]             = new float[24];
				H_out_Satni[mjesec]              = new float[24];
				H_mech_sup_C_Satni[mjesec]       = new float[24];
				Q_h_c_Satni[mjesec]              = new float[24];
				Q_cool_Satni[mjesec]             = new float[24];
				
				H_contr_Satni[mjesec]            = new float[24];
				H_cool_out_Satni[mjesec]         = new float[24];
				X_cool_out_Satni[mjesec]         = new float[24];
				X_mech_sup_C_Satni[mjesec]       = new float[24];
			}
		}

		#endregion

		
		/// <summary>
		/// Metoda koja služi za izračun Delta_h_steam_Satni  
		/// </summary>
		private float Izracunaj_Delta_h_steam_Satni(float x_mech_sup, float x_e)
		{
			// Steam enthalpy rise needed to lift humidity from x_e to x_mech_sup. Example: 0.008
			// and 0.003 give 2676·0.005 = 13.38. Outdoor air wetter than the target gives a
			// negative value, which Math.Max turns into 0.
			float ret = 0;

			ret = 2676 * (x_mech_sup - x_e );
			ret = Math.Max(0, ret);

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			return ret;
		}


		/// <summary>
		/// Metoda koja služi za ažuriranje Delta_h_steam 
		/// </summary>
		private void Azuriraj_Delta_h_steam_Satni()
		{

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					Delta_h_steam_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_Satni(X_mech_sup_H, X_e_Satni[mjesec][sat]);
				}
			}
		}

		#region pomocne u korekciji

		#region grijanje


		/// <summary>
		/// Metoda koja služi za izračun H_pom_H
		/// </summary>
		private float Izracunaj_H_pom_H(float theta_int_H, float x_mech_sup_H)
		{
			float ret = 0;
			// Moist-air enthalpy C_pa·θ + x·(2501 + 1.86·θ). Example with C_pa 1.0, θ 20 and x
			// 0.008: 20 + 0.008·2538.2 = 40.31.
			ret = C_pa * theta_int_H + x_mech_sup_H * (2501f + 1.86f * theta_int_H);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			
			return ret;
		}


		/// <summary>
		/// Metoda koja služi za ažuriranje H_pom_H 
		/// </summary>
		private void Azuriraj_H_pom_H()
		{
			// Depends on no hour, so it is evaluated once per pass.
			H_pom_H = Izracunaj_H_pom_H(Theta_int_H, X_mech_sup_H);
		}


		/// <summary>
		/// Metoda koja služi za izračun Delta_h_opt_H_Satni
		/// </summary>
		private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
		{
			float ret = 0;

			// Turns the hourly load into an enthalpy difference per kilogram of supplied air.
			// Example: t 1, q 0.5, ρ 1.2, V 1000 gives 3600·0.5/1200 = 1.5, times k_v. A zero flow
			// divides by zero, which gives Infinity or NaN in float rather than an exception.
			ret = 3600f / t *   (q_H_nd  / (ro_a * v_mech_sup)) * k_v;

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}
		/// <summary>
		/// Metoda koja služi za ažuriranje Delta_h_opt_H_Satni
		/// </summary>
		private void Azuriraj_Delta_h_opt_H_Satni()
		{

			// Reads Q_H_nd from PotrebnaEnergija.SatniProracun.ProracunskiSati, so those hourly
			// loads must already be computed.
			float q_H_nd = 0;
			Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = this.PotrebnaEnergija;
			float k_v = MehanickaVentilacija.K_v;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					q_H_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;
					Delta_h_opt_H_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_H_Satni(q_H_nd, Ro_a, V_mech_sup_H, k_v, T_h);
				}
			}
		}

		/// <summary>
		/// Metoda koja služi za izračun H_mech_sup_H_Satni
		/// </summary>
		private float Izracunaj_H_mech_sup_H_Satni(float h_pom, float delta_h_opt)
		{
			float ret = 0;
			// Supply enthalpy is the room-state enthalpy plus Delta_h_opt.
			ret = h_pom + delta_h_opt;
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje H_mech_sup_H_Satni
		/// </summary>
		private void Azuriraj_H_mech_sup_H_Satni()
		{

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_mech_sup_H_Satni[mjesec][sat] = Izracunaj_H_mech_sup_H_Satni(H_pom_H, Delta_h_opt_H_Satni[mjesec][sat]);
				}
			}
		}

		/// <summary>
		/// Metoda koja služi za izračun H_heater_out_Satni
		/// </summary>
		private float Izracunaj_H_heater_out_Satni(float h_mech_sup, float delta_h_steam)
		{
			float ret = 0;
			// Steam supplies Delta_h_steam after the heater, so the heater only has to reach the
			// supply enthalpy minus that amount. Example: 45 − 13.38 = 31.62.
			ret = h_mech_sup - delta_h_steam;
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje H_heater_out 
		/// </summary>
		private void Azuriraj_H_heater_out_Satni()
		{

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					H_heater_out_Satni[mjesec][sat] = Izracunaj_H_heater_out_Satni(H_mech_sup_H_Satni[mjesec][sat], Delta_h_steam_Satni[mjesec][sat]);
				}
			}
		}

		/// <summary>
		/// Metoda koja služi za izračun Q_heater_Satni
		/// </summary>
		private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_e, float t, bool radiMehanickaVentilacija)
		{
			float ret = 0; 

			// Returns 0 when ventilation is off. A heater outlet below the outdoor enthalpy gives
			// a negative value, which is clipped to 0.
			if (radiMehanickaVentilacija)
			{
				// The division by 3600 undoes the 3600/t factor in Delta_h_opt. Example: ρ 1.2, V
				// 1000, Δh 6, t 1 gives 7200/3600 = 2.
				ret = ro_a * v_mech_sup  * (h_heater_out - h_e) * t / 3600f;
				ret = Math.Max(ret,0);
			}
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje Q_heater_Satni
		/// </summary>
		private void Azuriraj_Q_heater_Satni()
		{

			bool radiMehanickaVentilacija;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					// The schedule depends only on the hour, so every month uses the same on/off
					// pattern.
					radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);
					Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat],
						H_e_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
				}
			}
		}


		/// <summary>
		/// Metoda koja služi za izračun Q_steam_Satni
		/// </summary>
		private float Izracunaj_Q_steam_Satni(float ro_a, float v_mech_sup, float delta_h_steam, float t, float f_steam)
		{
			float ret = 0;
			// No clipping, but delta_h_steam is already 0 or more, so the result is never negative
			// for non-negative ρ, V, t and f_steam.
			ret = ro_a * v_mech_sup * delta_h_steam * t / 3600f * f_steam;

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje Q_steam_Satni
		/// </summary>
		private void Azuriraj_Q_steam_Satni()
		{
			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					Q_steam_Satni[mjesec][sat] = Izracunaj_Q_steam_Satni(Ro_a, V_mech_sup_H, Delta_h_steam_Satni[mjesec][sat], T_h, MehanickaVentilacija.F_steam);
				}
			}
		}


		/// <summary>
		/// Metoda koja služi za izračun Q_H_Ve_mech_Satni
		/// </summary>
		private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_e, float delta_h_opt, 
			float t, bool radiMehanickaVentilacija)
		{
			float ret = 0; 
			if (radiMehanickaVentilacija)
			{
				// Not clipped, so it can be negative.
				ret = ro_a * v_mech_sup * (h_heater_out - h_e - delta_h_opt) * t / 3600f;
			}
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje Q_H_Ve_mech_Satni
		/// </summary>
		private void Azuriraj_Q_H_Ve_mech_Satni()
		{

			bool radiMehanickaVentilacija;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);
					Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Ro_a, V_mech_sup_H, H_heater_out_Satni[mjesec][sat], 
						H_e_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
				}
			}
		}
	
		/// <summary>
		/// Metoda koja služi za izračun Theta_mech_sup_H_Satni
		/// </summary>
		private float Izracunaj_Theta_mech_sup_H_Satni(float h_mech_sup, float x_mech_sup)
		{
			float ret = 0;
			// Inverse of the enthalpy formula, solved for θ. Example: h 40.31, x 0.008, C_pa 1.0
			// gives (40.31 − 20.008)/1.01488 ≈ 20.
			ret = (h_mech_sup - 2501f * x_mech_sup) / (C_pa + 1.86f * x_mech_sup);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje Theta_mech_H_Satni 
		/// </summary>
		private void Azuriraj_Theta_mech_sup_H_Satni()
		{

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_mech_sup_H_Satni[mjesec][sat], X_mech_sup_H);
				}
			}
		}

		#endregion

		#region hladenje

		/// <summary>
		/// Metoda koja služi za izračun H_cool_in_Satni
		/// </summary>
		private float Izracunaj_H_cool_in_Satni(float theta_e, float x_e)
		{
			float ret = 0;
			// Outdoor enthalpy at the hour's temperature and X_e, used as the cooling-coil inlet
			// in Q_cool.
			ret = C_pa * theta_e + x_e * (2501f + 1.86f * theta_e);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			
			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje H_cool_in_Satni
		/// </summary>
		private void Azuriraj_H_cool_in_Satni()
		{
			float theta_e = 0;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
					H_cool_in_Satni[mjesec][sat] = Izracunaj_H_cool_in_Satni(theta_e, X_e_Satni[mjesec][sat]);
				}
			}
		}

		/// <summary>
		/// Metoda koja služi za izračun P_s_Theta_rv
		/// </summary>
		private float Izracunaj_P_s_theta_rv(float theta_rv_C)
		{
			float ret = 0;

			// Exponential of 23.621 − 4065/(θ + 236.2506). Example: θ 10 gives e^7.114 ≈ 1229.
			ret = (float)Math.Pow(Math.E, (23.621f - 4065f / (theta_rv_C + 236.2506f)));

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje P_s_Theta_rv
		/// </summary>
		private void Azuriraj_P_s_theta_rv()
		{
			P_s_Theta_rv =  Izracunaj_P_s_theta_rv(Theta_rv);
		}

		/// <summary>
		/// Metoda koja služi za izračun X_s_min 
		/// </summary>
		private float Izracunaj_X_s_min(float p_s_Theta_rv)
		{
			float ret = 0;

			// Humidity ratio at saturation, using 0.622 and a total pressure of 1E5. Example: 1229
			// gives 764.4/98771 ≈ 0.00774. A p_s of 1E5 or more makes the denominator zero or
			// negative.
			ret = 0.622f * p_s_Theta_rv /( 1E5f - p_s_Theta_rv );

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje X_s_min 
		/// </summary>
		private void Azuriraj_X_s_min()
		{
			X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);
		}

		/// <summary>
		/// Metoda koja služi za izračun Delta_h_opt_C_Satni
		/// </summary>
		private float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
		{
			float ret = 0;

			// Same conversion as the heating case, with the cooling load Q_C_nd and K_v_C.
			ret = 3600f / t *   (q_C_nd  / (ro_a * v_mech_sup)) * k_v;

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje Delta_h_opt_C_Satni
		/// </summary>
		private void Azuriraj_Delta_h_opt_C_Satni()
		{

			float q_C_nd = 0;
			Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = this.PotrebnaEnergija;
			float k_v_C = MehanickaVentilacija.K_v_C;

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					q_C_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;
					Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(q_C_nd, Ro_a, V_mech_sup_C, k_v_C, T_h);
				}
			}
		}

		/// <summary>
		/// Method koja služi za izračun H_s_min
		/// </summary>
		private float Izracunaj_H_s_min(float theta_rv, float x_s_min)
		{
			float ret = 0;

			// Enthalpy at Theta_rv and X_s_min, the end point of the cooling line. Example: θ 10,
			// x 0.00774, C_pa 1.0 gives about 29.5.
			ret = C_pa * theta_rv + x_s_min * (2501f + 1.86f * theta_rv);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			return ret;
		}

		/// <summary>
		/// Method koja služi za azuriranje H_s_min
		/// </summary>
		private void Azuriraj_H_s_min()
		{
			H_s_min = Izracunaj_H_s_min(Theta_rv, X_s_min);
		}

		/// <summary>
		/// Method koja služi za izračun M_Satni
		/// </summary>
		private float Izracunaj_M_Satni(float h_e, float h_s_min, float x_e, float x_s_min )
		{
			float ret = 0;

			// Slope of the straight line from the outdoor state to (X_s_min, H_s_min). Example:
			// (60 − 29.5)/(0.012 − 0.00774) ≈ 7160. X_e equal to X_s_min divides by zero.
			ret = (h_e - h_s_min) / (x_e - x_s_min);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Method koja služi za azuriranje M_Satni
		/// </summary>
		private void Azuriraj_M_Satni()
		{

			for (int mjesec = 0; mjesec < 12; mjesec++)
			{
				for (int sat = 0; sat < 24; sat++)
				{
					M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_e_Satni[mjesec][sat], H_s_min, X_e_Satni[mjesec][sat], X_s_min);
				}
			}
		}


		/// <summary>
		/// Metoda koja služi za izračun H_pom_C
		/// </summary>
		private float Izracunaj_H_pom_C(float theta_int_C, float x_mech_sup_C)
		{
			float ret = 0;
			ret = C_pa  * theta_int_C  + x_mech_sup_C * (2501f + 1.86f * theta_int_C);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			
			return ret;
		}


		/// <summary>
		/// Metoda koja služi za ažuriranje H_pom_C 
		/// </summary>
		private void Azuriraj_H_pom_C()
		{
			H_pom_C = Izracunaj_H_pom_C(Theta_int_C, X_mech_sup_C);
		}

		/// <summary>
		/// Metoda koja služi za izračun H_need_Satni
		/// </summary>
		private float Izracunaj_H_need_Satni(float h_pom, float delta_h_opt_C)
		{
			float ret = 0;
			// Target supply enthalpy: room-state enthalpy minus the cooling Delta_h_opt.
			ret = h_pom - delta_h_opt_C;
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za ažuriranje H_need_Satni
		/// </summary>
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

		/// <summary>
		/// Metoda koja služi za izračun Theta_mech_sup_C_Satni
		/// </summary>
		private float Izracunaj_Theta_mech_sup_C_Satni(float h_need, float x_mech_sup_C)
		{
			float ret = 0;
			// Same inverse of the enthalpy formula as the heating helper, applied to H_need.
			ret = (h_need - 2501f * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}
		
		/// <summary>
		/// Metoda koja služi za ažuriranje Theta_mech_C_Satni 
		/// </summary>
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

		/// <summary>
		/// Metoda koja služi za izračun H_out_Satni
		/// </summary>
		private float Izracunaj_H_out_Satni(float h_need, float n, float x_mech_sup_C, float x_e)
		{
			float ret = 0;
			// Enthalpy before steam humidification, found by stepping back along the steam line
			// from H_need. Example: 40 − 2676·(0.008 − 0.005) = 31.97.
			ret = h_need - n * (x_mech_sup_C - x_e);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za izračun Q_h_c_Satni
		/// </summary>
		private float Izracunaj_Q_h_c_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_e, float t)
		{
			float ret = 0;

			// Signed result with no clipping; the caller splits it into heater and cooling parts.
			ret = ro_a * v_mech_sup_C * (h_out - h_e) * t / 3600f;

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}


		/// <summary>
		/// Metoda koja služi za izračun Q_heater_Satni
		/// </summary>
		private float Izracunaj_Q_heater_Satni(float q_h_c, bool radiMehanickaVentilacija)
		{
			float ret = 0;
			
			if (radiMehanickaVentilacija)
			{
				// Keeps only the positive, heating part of q_h_c.
				ret = Math.Max(0, q_h_c);
			}
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			
			return ret;
		}

		/// <summary>
		/// Metoda koja služi za izračun Q_H_Ve_mech_Satni
		/// </summary>
		private float Izracunaj_Q_H_Ve_mech_Satni(float q_steam, float q_heater, bool radiMehanickaVentilacija)
		{
			float ret = 0;
			if (radiMehanickaVentilacija)
			{
				// Steam and heater energies simply add here, unlike the heating-hour overload,
				// which subtracts Delta_h_opt.
				ret = q_steam + q_heater;
			}

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za izračun izmijenjenog satnog topliskog toka hladjenja s obzirom na mehanicku ventilaciju - u regulaciji vlaznosti je postignuta regulacija temperature
		/// </summary>
		private float Izracunaj_Q_cool_Satni(float q_h_c, bool radiMehanickaVentilacija)
		{
			float ret = 0;
			
			if (radiMehanickaVentilacija)
			{
				// Keeps only the cooling part: a negative q_h_c becomes a positive cooling energy.
				ret = Math.Max(0, -1f * q_h_c);
			}

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			
			return ret;
		}

		/// <summary>
		/// Metoda koja služi za izračun Q_C_Ve_mech_Satni
		/// </summary>
		private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_e, float delta_h_opt, 
			float t, bool radiMehanickaVentilacija)
		{
			float ret = 0; 

			if (radiMehanickaVentilacija)
			{
				// Adds delta_h_opt, where the heating counterpart subtracts it. The result is not
				// clipped, so its sign follows the enthalpies.
				ret = ro_a * v_mech_sup_C * (h_out - h_e + delta_h_opt) * t / 3600f;
			}


			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		///  Metoda koja služi za izračun H_contr_Satni
		/// </summary>
		private float  Izracunaj_H_contr_Satni(float h_e, float m, float x_e, float x_mech_sup_C)
		{
			float ret = 0;

			// Enthalpy on the slope-m line through (x_e, h_e) at humidity x_mech_sup_C.
			ret = h_e - m * (x_e - x_mech_sup_C);
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			return ret;
		}

		/// <summary>
		/// Metoda koja služi za izračun H_cool_out_Satni
		/// </summary>
		private float Izracunaj_H_cool_out_Satni(float h_need, float n, float m, float h_s_min, float x_s_min, float x_mech_sup_C)
		{
			float ret = 0;
			// Solves h_s_min + m·(x − x_s_min) = h_need + n·(x − x_mech_sup_C) for h, giving h·(1
			// − n/m) = h_need − (n/m)·h_s_min + n·(x_s_min − x_mech_sup_C). An m equal to n makes
			// the denominator zero, and an m of zero makes n/m infinite.
			ret = (h_need - n / m * h_s_min + n * (x_s_min - x_mech_sup_C)) / (1 - n / m);

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}
			
			return ret;
		}

		/// <summary>
		/// Metoda koja služi za izračun X_cool_out_Satni
		/// </summary>
		private float Izracunaj_X_cool_out_Satni(float x_mech_sup_C, float h_cool_out, float h_need, float n)
		{
			float ret = 0;
			// Humidity at h_cool_out on the slope-n steam line through (x_mech_sup_C, h_need). For
			// h_cool_out below h_need it is below the target.
			ret = x_mech_sup_C + (h_cool_out - h_need) / n;
			
			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Metoda koja služi za izračun Q_cool_Satni
		/// </summary>
		private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija)
		{
			float ret = 0;
			if (radiMehanickaVentilacija)
			{
				// Coil energy from the inlet-to-outlet enthalpy drop, clipped at 0 and returned as
				// 0 when ventilation is off.
				ret = ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t / 3600f;
				ret = Math.Max(0, ret);
			}

			if (!SharedGlobals.NumberIsValid(ret))
			{
				ret = 0;
			}

			return ret;
		}


		#endregion
		#endregion

	}
}
