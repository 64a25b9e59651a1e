namespace Proracuni.ToplinskiGubici.Ventilacija
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using Proracuni.PotrebnaEnergija;
    using Basics;

    /// <summary>
    /// Predstavlja shemu proracuna 10. 
    /// </summary>
    public class ShemaProracun10 : ShemaProracunGeneric
    {
        #region Privatne varijable

        /// <summary>
        /// Scalars shared by every hour of a pass: _h_pom_H and _h_pom_C depend only on the
        /// setpoint and target moisture, and _p_s_theta_rv, _x_s_min and _h_s_min depend only on
        /// Theta_rv. Each is therefore computed once and then read inside the month/hour loops.
        /// </summary>
        private float _h_pom_H;
        private float _p_s_theta_rv;
        private float _x_s_min;
        private float _h_s_min;
        private float _h_pom_C;
        /// <summary>
        /// Every assignment in this class sets 2676 just before the value is passed as n to the
        /// cooling-branch helpers.
        /// </summary>
        private float _n;

        /// <summary>
        /// Month × hour grids, indexed [0..11][0..23]. Only the outer length of 12 is set here;
        /// each row gets its 24 entries in InicijalizirajSatnePodatke, and until then the rows are
        /// null, so indexing them throws NullReferenceException.
        /// </summary>
        private float[][] _h_rek_out_H_Satni = new float[12][];
        private float[][] _delta_h_steam_H_Satni = new float[12][];
        private float[][] _delta_h_opt_H_Satni = new float[12][];
        private float[][] _h_mech_sup_H_Satni = new float[12][];
        private float[][] _h_heater_out_Satni = new float[12][];
        private float[][] _q_heater_Satni = new float[12][];
        private float[][] _q_steam_H_Satni = new float[12][];
        private float[][] _h_rek_out_C_Satni = new float[12][];
        private float[][] _h_cool_in_Satni = new float[12][];
        private float[][] _delta_h_opt_C_Satni = new float[12][];
        private float[][] _m_Satni = new float[12][];
        private float[][] _h_need_Satni = new float[12][];
        private float[][] _h_out_Satni = new float[12][];
        private float[][] _q_h_c_Satni = new float[12][];
        private float[][] _delta_h_steam_C_Satni = new float[12][];
        private float[][] _q_steam_C_Satni = new float[12][];
        private float[][] _q_cool_Satni = new float[12][];
        private float[][] _h_contr_Satni = new float[12][];
        private float[][] _h_cool_out_Satni = new float[12][];
        private float[][] _x_cool_out_Satni = new float[12][];
        private float[][] _x_mech_sup_C_Satni = new float[12][];

        #endregion

        #region Konstruktor

        /// <summary>
        /// Inicijalizira proracun po shemi 10.
        /// </summary>
        /// <param name="mehanickaVentilacija">Mehanička ventilacija za koju se radi proračun.</param>
        public ShemaProracun10(MehanickaVentilacija mehanickaVentilacija) : base(mehanickaVentilacija)
        {

        }

        #endregion

        #region Public svojstva

        /// <summary>
        /// Browsable(false) hides this from property grids; the getter returns a fixed title for
        /// scheme 10.
        /// </summary>
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get { return "Proračun potrebne energije za mehaničku ventilaciju - shema 10"; }
        }

        #region Shema za grijanje

        /// <summary>
        /// Each grid getter returns the stored array itself, so both the bulk and per-hour updates
        /// write cells through these getters, and callers that write into the result change this
        /// object's data.
        /// </summary>
        [Browsable(false)]
        public float[][] H_rek_out_H_Satni
        {
            get { return this._h_rek_out_H_Satni; }
        }

        [Browsable(false)]
        public float[][] Delta_h_Steam_H_Satni
        {
            get { return this._delta_h_steam_H_Satni; }
        }

        /// <summary>
        /// Enthalpy at Theta_int_H with X_mech_sup_H. Azuriraj_H_pom_H sets it, and the per-hour
        /// heating branch sets it again; every H_mech_sup_H cell is this value plus that hour's
        /// Delta_h_opt_H. The compare-then-assign setter has the same effect as a plain assignment.
        /// </summary>
        [Browsable(false)]
        public float H_pom_H
        {
            get { return this._h_pom_H; }
            set
            {
                if (this._h_pom_H != value)
                {
                    this._h_pom_H = value;
                }
            }
        }

        [Browsable(false)]
        public float[][] Delta_h_opt_H_Satni
        {
            get { return this._delta_h_opt_H_Satni; }
        }

        [Browsable(false)]
        public float[][] H_heater_out_Satni
        {
            get { return this._h_heater_out_Satni; }
        }

        /// <summary>
        /// Overrides the inherited grid with this class's own array, so inherited code reading
        /// Q_heater_Satni sees scheme-10 values. The heating path writes it, and so do cooling
        /// branches 1 and 3a.
        /// </summary>
        [Browsable(false)]
        public override float[][] Q_heater_Satni
        {
            get { return this._q_heater_Satni; }
        }

        [Browsable(false)]
        public float[][] Q_steam_H_Satni
        {
            get { return this._q_steam_H_Satni; }
        }

        #endregion

        #region Shema za hlađenje

        [Browsable(false)]
        public float[][] H_rek_out_C_Satni
        {
            get { return this._h_rek_out_C_Satni; }
        }

        [Browsable(false)]
        public float[][] H_cool_in_Satni
        {
            get { return this._h_cool_in_Satni; }
        }
        
        /// <summary>
        /// Computed only from Theta_rv by the exponential in Izracunaj_P_s_theta_rv; it is the
        /// input of X_s_min.
        /// </summary>
        [Browsable(false)]
        public float P_s_Theta_rv
        {
            get { return this._p_s_theta_rv; }
            set
            {
                if (this._p_s_theta_rv != value)
                {
                    this._p_s_theta_rv = value;
                }
            }
        }
        
        /// <summary>
        /// Derived from P_s_Theta_rv. It anchors the point (X_s_min, H_s_min) that M_Satni, H_contr
        /// and H_cool_out are built on.
        /// </summary>
        [Browsable(false)]
        public float X_s_min
        {
            get { return this._x_s_min; }
            set
            {
                if (this._x_s_min != value)
                {
                    this._x_s_min = value;
                }
            }
        }

        [Browsable(false)]
        public float[][] Delta_h_opt_C_Satni
        {
            get { return this._delta_h_opt_C_Satni; }
        }

        /// <summary>
        /// Must be set before Azuriraj_M_Satni runs, otherwise every M cell uses the value left
        /// from an earlier pass.
        /// </summary>
        [Browsable(false)]
        public float H_s_min
        {
            get { return this._h_s_min; }
            set
            {
                if (this._h_s_min != value)
                {
                    this._h_s_min = value;
                }
            }
        }

        /// <summary>
        /// Slope (H_rek_out_C − H_s_min)/(X_e − X_s_min) of the line through (X_s_min, H_s_min) and
        /// (X_e, H_rek_out_C). H_contr and H_cool_out both read it.
        /// </summary>
        [Browsable(false)]
        public float[][] M_Satni
        {
            get { return this._m_Satni; }
        }

        [Browsable(false)]
        public float H_pom_C
        {
            get { return this._h_pom_C; }
            set
            {
                if (this._h_pom_C != value)
                {
                    this._h_pom_C = value;
                }
            }
        }

        /// <summary>
        /// Target supply enthalpy for cooling, H_pom_C − Delta_h_opt_C, so a larger cooling need
        /// lowers the target.
        /// </summary>
        [Browsable(false)]
        public float[][] H_need_Satni
        {
            get { return this._h_need_Satni; }
        }

        /// <summary>
        /// The setter is public, but the branches in this class reassign 2676 right before each
        /// use, so outside changes do not reach their results.
        /// </summary>
        [Browsable(false)]
        public float N
        {
            get { return this._n; }
            set
            {
                if (this._n != value)
                {
                    this._n = value;
                }
            }
        }

        [Browsable(false)]
        public float[][] H_out_Satni
        {
            get { return this._h_out_Satni; }
        }

        /// <summary>
        /// Signed coil energy of branch 1. A positive value goes to Q_heater_Satni and a negative
        /// value, sign flipped, goes to Q_cool_Satni.
        /// </summary>
        [Browsable(false)]
        public float[][] Q_h_c_Satni
        {
            get { return this._q_h_c_Satni; }
        }

        [Browsable(false)]
        public float[][] Delta_h_Steam_C_Satni
        {
            get { return this._delta_h_steam_C_Satni; }
        }

        [Browsable(false)]
        public float[][] Q_steam_C_Satni
        {
            get { return this._q_steam_C_Satni; }
        }

        /// <summary>
        /// Overrides the inherited grid with this class's array. It is filled only by the cooling
        /// branches and set to 0 for heating hours.
        /// </summary>
        [Browsable(false)]
        public override float[][] Q_cool_Satni
        {
            get { return this._q_cool_Satni; }
        }

        /// <summary>
        /// Enthalpy on the M_Satni line at X_mech_sup_C. It is computed only when X_e &gt;
        /// X_mech_sup_C and decides between branch 2, branch 3a and branch 3b.
        /// </summary>
        [Browsable(false)]
        public float[][] H_contr_Satni
        {
            get { return this._h_contr_Satni; }
        }

        [Browsable(false)]
        public float[][] H_cool_out_Satni
        {
            get { return this._h_cool_out_Satni; }
        }

        [Browsable(false)]
        public float[][] X_cool_out_Satni
        {
            get { return this._x_cool_out_Satni; }
        }

        /// <summary>
        /// Written only in branch 3b, and set to 0 on per-hour heating calls.
        /// </summary>
        [Browsable(false)]
        public float[][] X_mech_sup_C_Satni
        {
            get { return this._x_mech_sup_C_Satni; }
        }
        #endregion

        #endregion

        #region Metode

        /// <summary>
        /// Ažurira proračun za sve mjesece i sate.
        /// </summary>
        public override void AzurirajProracun()
        {
            // potrebni članovi
            base.AzurirajProracun();

            // shema grijanja & hlađenja
            Azuriraj_H_rek_out_Satni();                 // h_rek,out,H (h_rek,out,C)
            // These loops read H_e_Satni, X_e_Satni and other inherited members that this class
            // does not write, which is why base.AzurirajProracun runs before them.
            Azuriraj_Delta_h_steam_Satni();             // \Delta.h_steam,H,i (\Delta.h_steam,C,i)
            // Must precede Azuriraj_H_mech_sup_H_Satni, which adds the H_pom_H stored here to each
            // Delta_h_opt_H cell.
            Azuriraj_H_pom_H();                         // h_pom                      (statički proračun - oba smjera)

            // razlika - shema 10 (HR EN 16798-9)
            Azuriraj_Delta_h_opt_H_Satni();             // \Delta.h_opt,H,i (statički proračun - oba smjera)
            // Reads the Delta_h_opt_H grid filled just above; swapping these two calls would
            // combine H_pom_H with stale optimisation terms.
            Azuriraj_H_mech_sup_H_Satni();              // h_mech, sup ili h_mech,sup,H             
            // Needs both H_mech_sup_H (previous call) and Delta_h_Steam_H (filled earlier),
            // because the heater outlet is their difference.
            Azuriraj_H_heater_out_Satni();              // h_heater,out

            // Converts H_mech_sup_H back to a temperature, so the supply temperature rises above
            // Theta_int_H whenever Delta_h_opt_H is positive.
            Azuriraj_Theta_mech_sup_H_Satni();          // Theta_mech_sup_H       (!=infiltracija) 

            // Fills the cooling recovery grid; Azuriraj_H_rek_out_Satni above wrote only the
            // heating one.
            Azuriraj_H_rek_out_C_Satni();               // h_rek,out,C
            Azuriraj_H_cool_in_Satni();                 // h_cool,in
            // Steps 305–308 form a chain: P_s feeds X_s_min, X_s_min feeds H_s_min, and H_s_min
            // must exist before Azuriraj_M_Satni computes slopes from it.
            Azuriraj_P_s_theta_rv();                    // p_s{Theta_mech_sup_C}
            Azuriraj_X_s_min();                         // x_s,min
            Azuriraj_Delta_h_opt_C_Satni();             // \Delta.h_opt,C,i
            Azuriraj_H_s_min();                         // h_s,min
            Azuriraj_M_Satni();                         // m_i
            // H_pom_C must be fresh before Azuriraj_H_need_Satni subtracts each Delta_h_opt_C from
            // it.
            Azuriraj_H_pom_C();                         // h_pom_C = h_mech,sup (statički proračun - oba smjera)
            Azuriraj_H_need_Satni();                    // h_need
            Azuriraj_Theta_mech_sup_C_Satni();          // Theta_mech_sup_C       (!=infiltracija)
            // Reads H_need, M, H_s_min, X_s_min, H_rek_out_C, H_cool_in and Delta_h_opt_C, all
            // filled by the calls above.
            AzurirajProracun_Shema10();
            // Q_heater_Satni and Q_H_Ve_mech_Satni are the heating path's, filled after
            // AzurirajProracun_Shema10, whose cooling branches write them too, so that the heating
            // results of this pass are not replaced by cooling-branch values.
            Azuriraj_Q_heater_Satni();                  // Q_heater,i
            Azuriraj_Q_H_Ve_mech_Satni();               // Q_H,Ve,mech,i
            // Runs last, after every grid of this pass has its final value.
            Azuriraj_H_Ve_mech_Satni();
        }

        /// <summary>
        /// Ažurira proračun za određeni mjesec i sat.
        /// </summary>
        /// <param name="mjesec">Mjesec za koji se radi proračun(indeksiranje počinje od 0).</param>
        /// <param name="sat">Sat za koji se radi proračun(indeksiranje počinje od 0).</param>
        /// <param name="q_H_nd">Q_H_nd za traženi mjesec i sat.</param>
        /// <param name="q_C_nd">Q_C_nd za traženi mjesec i sat.</param>
        /// <param name="shemaGrijanja">Oznaka koji dio proračuna se ažurira: shema grijanja/hlađenja.</param>
        public override void AzurirajProracun(int mjesec, int sat, float q_H_nd, float q_C_nd, bool shemaGrijanja)
        {
            // potrebni clanovi
            base.AzurirajProracun(mjesec, sat, q_H_nd, q_C_nd, shemaGrijanja);

            // The hour's outdoor temperature from the city table. K_v scales the heating
            // optimisation term and K_v_C the cooling one.
            float theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
            float K_v = this.MehanickaVentilacija.K_v;
            float K_v_C = this.MehanickaVentilacija.K_v_C;
            // Depends only on the hour of day, so it is the same for every month. When it is
            // false, the energy helpers return 0 while enthalpies and temperatures are still
            // computed.
            bool radiMehanickaVentilacija = this.Zona.KoristiSeMehanickaVentilacija(sat);

            // shema grijanja
            if (shemaGrijanja)
            {
                // Same formulas as the bulk updates, applied to the single cell [mjesec][sat].
                H_rek_out_H_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_H_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.C_pa, this.Theta_int_H, theta_e);
                Delta_h_Steam_H_Satni[mjesec][sat] = this.Izracunaj_Delta_h_steam_Satni(this.X_mech_sup_H, this.X_e_Satni[mjesec][sat]);

                // Recomputed on every call although it depends only on Theta_int_H and
                // X_mech_sup_H; the result is the same value the bulk pass stores.
                H_pom_H = this.Izracunaj_H_pom_H(this.Theta_int_H, this.X_mech_sup_H);

                Delta_h_opt_H_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_H_Satni(q_H_nd, this.Ro_a, this.V_mech_sup_H, K_v, this.T_h);
                H_mech_sup_H_Satni[mjesec][sat] = this.Izracunaj_H_mech_sup_H_Satni(H_pom_H, Delta_h_opt_H_Satni[mjesec][sat]);
                H_heater_out_Satni[mjesec][sat] = this.Izracunaj_H_heater_out_Satni(H_mech_sup_H_Satni[mjesec][sat], Delta_h_Steam_H_Satni[mjesec][sat]);
                
                Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Ro_a, this.V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_rek_out_H_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                // Because ρ·V·Delta_h_opt_H·t/3600 equals K_v·q_H_nd, this is the unclamped heater
                // energy minus K_v·q_H_nd, and it may be negative. Example: a heater term of 2.0
                // with K_v·q_H_nd = 0.5 gives 1.5.
                Q_H_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_H_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_H, H_heater_out_Satni[mjesec][sat], H_rek_out_H_Satni[mjesec][sat], Delta_h_opt_H_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

                Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(H_mech_sup_H_Satni[mjesec][sat], X_mech_sup_H);

                // hlađenje - ne koristi se u grijanju
                H_rek_out_C_Satni[mjesec][sat] = 0; // fictive
                H_cool_in_Satni[mjesec][sat] = 0; // fictive
                Delta_h_opt_C_Satni[mjesec][sat] = 0; // fictive
                M_Satni[mjesec][sat] = 0; // fictive
                H_need_Satni[mjesec][sat] = 0; // fictive
                // The idle cooling side gets 0 everywhere except its supply temperature, which is
                // set to Theta_int_C so temperature grids read as the setpoint rather than 0 °C.
                Theta_mech_sup_C_Satni[mjesec][sat] = this.Theta_int_C; // fictive
                H_out_Satni[mjesec][sat] = 0; // fictive
                H_mech_sup_C_Satni[mjesec][sat] = 0; // fictive
                Q_h_c_Satni[mjesec][sat] = 0; // fictive
                Delta_h_Steam_C_Satni[mjesec][sat] = 0; // fictive
                Q_steam_C_Satni[mjesec][sat] = 0; // fictive
                Q_cool_Satni[mjesec][sat] = 0; // fictive
                Q_C_Ve_mech_Satni[mjesec][sat] = 0; // fictive
                H_cool_out_Satni[mjesec][sat] = 0; // fictive
                X_cool_out_Satni[mjesec][sat] = 0; // fictive
                H_contr_Satni[mjesec][sat] = 0; // fictive
                X_mech_sup_C_Satni[mjesec][sat] = 0; // fictive
            }
            // shema hlađenja
            else
            {
                // grijanje - ne koristi se u hlađenju
                H_rek_out_H_Satni[mjesec][sat] = 0; // fictive
                Delta_h_Steam_H_Satni[mjesec][sat] = 0; // fictive
                Delta_h_opt_H_Satni[mjesec][sat] = 0; // fictive
                H_mech_sup_H_Satni[mjesec][sat] = 0; // fictive
                H_heater_out_Satni[mjesec][sat] = 0; // fictive
                Q_heater_Satni[mjesec][sat] = 0; // fictive
                Q_H_Ve_mech_Satni[mjesec][sat] = 0; // fictive
                // Mirror of the heating-side reset: the supply temperature is set to Theta_int_H
                // and all heating energies to 0 for this cooling hour.
                Theta_mech_sup_H_Satni[mjesec][sat] = this.Theta_int_H; // fictive
                
                H_rek_out_C_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_C_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.C_pa, this.Theta_int_C, theta_e);
                // The cooling coil inlet is the recovery outlet; no other stage sits between them
                // in this scheme.
                H_cool_in_Satni[mjesec][sat] = H_rek_out_C_Satni[mjesec][sat];

                // Rebuilds the Theta_rv-only scalars on each call, so they match the bulk pass as
                // long as Theta_rv is unchanged.
                P_s_Theta_rv = this.Izracunaj_P_s_theta_rv(this.Theta_rv);
                X_s_min = this.Izracunaj_X_s_min(P_s_Theta_rv);

                Delta_h_opt_C_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_C_Satni(q_C_nd, this.Ro_a, V_mech_sup_C, K_v_C, this.T_h);
                H_s_min = this.Izracunaj_H_s_min(this.Theta_rv, X_s_min);
                // Slope for this hour. When X_e equals X_s_min the division fails and the fallback
                // gives 0.
                M_Satni[mjesec][sat] = this.Izracunaj_M_Satni(H_rek_out_C_Satni[mjesec][sat], H_s_min, this.X_e_Satni[mjesec][sat], X_s_min);

                H_pom_C = this.Izracunaj_H_pom_C(this.Theta_int_C, this.X_mech_sup_C);

                H_need_Satni[mjesec][sat] = this.Izracunaj_H_need_Satni(H_pom_C, Delta_h_opt_C_Satni[mjesec][sat]);

                // Temperature of the target enthalpy H_need, using the same inverse of the
                // enthalpy formula as the heating side.
                Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_C_Satni(H_need_Satni[mjesec][sat], X_mech_sup_C);

                // grana 1. AKO je X_e <= X_mech_sup_C
                if ((this.X_e_Satni[mjesec][sat] <= this.X_mech_sup_C))
                {
                    #region Grana 1.

                    // Branch 1: outdoor air is no wetter than X_mech_sup_C, so moisture is only
                    // added. H_out = H_need − N·Δx, and Delta_h_Steam_C = 2676·Δx is the same
                    // term, so H_out plus the steam enthalpy equals H_need. Example: H_need = 40,
                    // X_mech_sup_C = 0.010, X_e = 0.008 gives Δx = 0.002, a steam term of 5.352
                    // and H_out = 34.648.
                    N = 2676; // W/(kg/kg)
                    H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(H_need_Satni[mjesec][sat], N, X_mech_sup_C, X_e_Satni[mjesec][sat]);
                    H_mech_sup_C_Satni[mjesec][sat] = H_out_Satni[mjesec][sat];
                    // Not gated by radiMehanickaVentilacija; the gating happens when this signed
                    // value is split into heater and cooler parts.
                    Q_h_c_Satni[mjesec][sat] = Izracunaj_Q_h_c_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_rek_out_C_Satni[mjesec][sat], T_h);

                    Delta_h_Steam_C_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_C_Satni(X_mech_sup_C, X_e_Satni[mjesec][sat]);
                    Q_steam_C_Satni[mjesec][sat] = Izracunaj_Q_steam_C_Satni(Ro_a, V_mech_sup_C, Delta_h_Steam_C_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);

                    // Example: ρ = 1.2, V = 1000, t = 1, H_out − H_rek_out = 5 gives Q_h_c ≈
                    // 1.667, so Q_heater ≈ 1.667 and Q_cool = 0. A difference of −5 would give
                    // Q_heater = 0 and Q_cool ≈ 1.667.
                    Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                    Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(Q_steam_C_Satni[mjesec][sat], Q_heater_Satni[mjesec][sat], radiMehanickaVentilacija);
                    Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

                    // Equals ρ·V·(H_out − H_rek_out_C)·t/3600 plus K_v_C·q_C_nd, because the
                    // Delta_h_opt_C term converts back to that share of the cooling need.
                    Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_out_Satni[mjesec][sat], H_rek_out_C_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);
                    
                    #endregion
                }
                else
                {
                    // The value on the line from (X_s_min, H_s_min) to (X_e, H_rek_out_C) at
                    // X_mech_sup_C. Example: H_rek_out = 60, H_s_min = 30, X_e = 0.012, X_s_min =
                    // 0.008 gives M = 7500, and with X_mech_sup_C = 0.010, H_contr = 60 −
                    // 7500·0.002 = 45.
                    H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(H_rek_out_C_Satni[mjesec][sat], M_Satni[mjesec][sat], X_e_Satni[mjesec][sat], X_mech_sup_C);

                    // grana 2. AKO je H_contr > H_need  ----> hlađenje
                    if (H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat])
                    {
                        #region PrezracivanjeHladenje

                        // Branch 2: the control-line enthalpy is above the target, so the coil
                        // cools along the M line and steam then brings the air back up to H_need.
                        N = 2676f;
                        H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(H_need_Satni[mjesec][sat], N, M_Satni[mjesec][sat], H_s_min, X_s_min, X_mech_sup_C);
                        H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];
                        // Places the coil outlet on the steam line through (X_mech_sup_C, H_need).
                        // Example: H_cool_out = 37.23, H_need = 40 gives X_cool_out = 0.010 −
                        // 2.77/2676 ≈ 0.008965.
                        X_cool_out_Satni[mjesec][sat] = Izracunaj_X_cool_out_Satni(X_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_need_Satni[mjesec][sat], N);

                        // With N = 2676 this equals H_need − H_cool_out when positive, so the
                        // steam term closes exactly the gap the coil left below H_need.
                        Delta_h_Steam_C_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_C_Satni(X_mech_sup_C, X_cool_out_Satni[mjesec][sat]);
                        Q_steam_C_Satni[mjesec][sat] = Izracunaj_Q_steam_C_Satni(Ro_a, V_mech_sup_C, Delta_h_Steam_C_Satni[mjesec][sat], T_h, this.MehanickaVentilacija.F_steam);

                        // In this branch the heating side carries only steam energy;
                        // Q_heater_Satni is left as it was before this call.
                        Q_H_Ve_mech_Satni[mjesec][sat] = radiMehanickaVentilacija ? Q_steam_C_Satni[mjesec][sat] : 0;
                        // Coil energy ρ·V·(H_cool_in − H_cool_out)·t/3600, clamped to at least 0.
                        Q_cool_Satni[mjesec][sat] = this.Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija); // - snaga hladenja COLD COIL

                        // Passing (out, in) in the h_out, h_rek_out slots gives ρ·V·(H_cool_out −
                        // H_cool_in + Delta_h_opt_C)·t/3600, the same form as branch 1 with
                        // H_cool_out in place of H_out.
                        Q_C_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                        
                        #endregion
                    }
                    // grana 3a - AKO je H_contr <= H_need  ----> samo grijanje
                    else
                    {
                        #region Grijanje

                        // Branch 3a: H_contr ≤ H_need, so the coil stops at H_contr and the heater
                        // lifts the air from H_contr to H_need.
                        H_cool_out_Satni[mjesec][sat] = this.H_contr_Satni[mjesec][sat];

                        H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];

                        Q_cool_Satni[mjesec][sat] = this.Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                        Q_C_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

                        // Example: H_need = 48, H_contr = 45, ρ = 1.2, V = 1000, t = 1 gives
                        // 1.2·1000·3/3600 = 1.0. A negative difference is clamped to 0.
                        Q_heater_Satni[mjesec][sat] = this.Izracunaj_Q_heater_Satni(this.Ro_a, this.V_mech_sup_C, this.H_need_Satni[mjesec][sat], this.H_contr_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija); // prevedeno u pozitivnu vrijednost => predgrijavanje
                        Q_H_Ve_mech_Satni[mjesec][sat] = Q_heater_Satni[mjesec][sat];

                        #endregion
                    }

                    // grana 3b - AKO je H_contr < H_s_min   ----> smanjena vlažnost zraka
                    if (H_contr_Satni[mjesec][sat] < H_s_min)
                    {
                        #region Smanjena vlaznost zraka

                        // Branch 3b is a separate test after branch 2 or 3a. It overwrites
                        // X_mech_sup_C, H_cool_out, H_mech_sup_C, Q_cool and Q_C_Ve_mech with
                        // ShemaBezRegulacijeVlaznosti results, while Q_heater, Q_H_Ve_mech and the
                        // steam values keep what the earlier branch set.
                        X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(this.Theta_int_C, this.M_Satni[mjesec][sat], this.X_s_min, this.H_s_min, this.Delta_h_opt_C_Satni[mjesec][sat]);
                        H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(this.M_Satni[mjesec][sat], this.X_mech_sup_C_Satni[mjesec][sat], this.X_s_min, this.H_s_min);

                        H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                        Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija); // - snaga hladenja

                        Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

                        #endregion
                    }
                }
            }

            // Runs after every cell of this hour has been written, for whichever side
            // shemaGrijanja selected.
            Azuriraj_H_Ve_mech_Satni(mjesec, sat, shemaGrijanja);
        }

        public override void Korigiraj_Theta_mech_sup(int mjesec, int sat, bool shemaGrijanja)
        {
            // Base correction runs first; the recirculation correction below then replaces its
            // results for hours with positive flow.
            base.Korigiraj_Theta_mech_sup(mjesec, sat, shemaGrijanja);

            // Recirculation flows for this cell. A value of 0 or less leaves the cells as the
            // update and the base correction left them.
            double V_mech_rec_H = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
            double V_mech_rec_C = MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];

            double V_mech_sup_H = this.V_mech_sup_H;
            double V_mech_sup_C = this.V_mech_sup_C;

            // Reads Delta_h_opt grids and H_pom scalars as the last update left them, so this must
            // follow AzurirajProracun for the same hour. The locals copy the property values into
            // doubles.
            double tmp_Delta_h_opt_H = Delta_h_opt_H_Satni[mjesec][sat];
            double tmp_Delta_h_opt_C = Delta_h_opt_C_Satni[mjesec][sat];

            double H_pom_H = this.H_pom_H;
            double H_pom_C = this.H_pom_C;

            if (shemaGrijanja)
            {
                // The correction applies only with positive heating recirculation; after the
                // corrected heating values, the cooling side is reset the same way the per-hour
                // heating update resets it.
                if (V_mech_rec_H > 0.0d)
                {
                    Delta_h_opt_rec_H[mjesec][sat] = Izracunaj_Delta_h_opt_rec_H(V_mech_sup_H, tmp_Delta_h_opt_H, V_mech_rec_H);
                    H_rec_out_H[mjesec][sat] = this.Izracunaj_H_rec_out_H(H_pom_H, Delta_h_opt_rec_H[mjesec][sat]);
                    Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_H(H_rec_out_H[mjesec][sat], X_mech_sup_H);

                    // Idle side: recirculation terms 0 and the supply temperature at the cooling
                    // setpoint.
                    Delta_h_opt_rec_C[mjesec][sat] = 0.0d;
                    H_rec_out_C[mjesec][sat] = 0.0d;
                    Theta_mech_sup_C_Satni[mjesec][sat] = Theta_int_C;
                    return;
                }
            }
            else
            {
                if (V_mech_rec_C > 0.0d)
                {
                    // Mirror of the heating case: the heating side is reset before the cooling
                    // recirculation values are computed.
                    Delta_h_opt_rec_H[mjesec][sat] = 0.0d;
                    H_rec_out_H[mjesec][sat] = 0.0d;
                    Theta_mech_sup_H_Satni[mjesec][sat] = Theta_int_H;

                    Delta_h_opt_rec_C[mjesec][sat] = Izracunaj_Delta_h_opt_rec_C(V_mech_sup_C, tmp_Delta_h_opt_C, V_mech_rec_C);
                    H_rec_out_C[mjesec][sat] = this.Izracunaj_H_rec_out_C(H_pom_C, Delta_h_opt_rec_C[mjesec][sat]);
                    Theta_mech_sup_C_Satni[mjesec][sat] = Izracunaj_Korigirani_Theta_mech_sup_C(H_rec_out_C[mjesec][sat], X_mech_sup_C);
                }
            }
        }

        protected override void InicijalizirajSatnePodatke()
        {
            // Base rows first, then this class's 21 grids.
            base.InicijalizirajSatnePodatke();

            // Each call allocates fresh 24-entry rows for all 12 months, so earlier results are
            // dropped and every cell starts at 0.
            for (int i = 0; i < 12; i++)
            {
                this._h_rek_out_H_Satni[i] = new float[24];
                this._delta_h_steam_H_Satni[i] = new float[24];
                this._delta_h_opt_H_Satni[i] = new float[24];
                this._h_mech_sup_H_Satni[i] = new float[24];
                this._h_heater_out_Satni[i] = new float[24];
                this._q_heater_Satni[i] = new float[24];
                this._q_steam_H_Satni[i] = new float[24];
                this._h_rek_out_C_Satni[i] = new float[24];
                this._h_cool_in_Satni[i] = new float[24];
                this._delta_h_opt_C_Satni[i] = new float[24];
                this._m_Satni[i] = new float[24];
                this._h_need_Satni[i] = new float[24];
                this._h_out_Satni[i] = new float[24];
                this._q_h_c_Satni[i] = new float[24];
                this._delta_h_steam_C_Satni[i] = new float[24];
                this._q_steam_C_Satni[i] = new float[24];
                this._q_cool_Satni[i] = new float[24];
                this._h_contr_Satni[i] = new float[24];
                this._h_cool_out_Satni[i] = new float[24];
                this._x_cool_out_Satni[i] = new float[24];
                this._x_mech_sup_C_Satni[i] = new float[24];
            }
        }

        #region Zajednički podproračuni

        #region Shema za grijanje

        // PROVJERENA
        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.1. 
        /// </summary>
        /// <param name="h_e"></param>
        /// <param name="eta_hru"></param>
        /// <param name="c_pa"></param>
        /// <param name="theta_int_H"></param>
        /// <param name="theta_e"></param>
        /// <returns></returns>
        private float Izracunaj_H_rek_out_H_Satni(float h_e, float eta_hru, float c_pa, float theta_int_H, float theta_e) // recuperation system for preheating (c_pa, eta_hru)
        {
            float h_rek_out_H_Satni = 0;

            // The Max keeps the outdoor enthalpy whenever recovery would lower it (Theta_e above
            // Theta_int_H). Example: h_e = 10, eta = 0.8, c_pa = 1.006, Theta_int_H = 20, Theta_e
            // = 0 gives 10 + 16.096 = 26.096.
            h_rek_out_H_Satni = Math.Max(h_e, h_e + eta_hru * c_pa * (theta_int_H - theta_e));

            // Any value SharedGlobals.NumberIsValid rejects becomes 0; every helper below ends
            // with the same fallback.
            if (!SharedGlobals.NumberIsValid(h_rek_out_H_Satni)) h_rek_out_H_Satni = 0;

            return h_rek_out_H_Satni;
        }

        // PROVJERENA
        private void Azuriraj_H_rek_out_Satni()
        {
            // Fills only the heating recovery grid; H_rek_out_C_Satni is filled by
            // Azuriraj_H_rek_out_C_Satni.
            float theta_e = 0;
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
                    this.H_rek_out_H_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_H_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.C_pa, this.Theta_int_H, theta_e);
                }
            }
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.1. 
        /// </summary>
        /// <param name="x_mech_sup"></param>
        /// <param name="x_e"></param>
        /// <returns></returns>
        private float Izracunaj_Delta_h_steam_Satni(float x_mech_sup, float x_e) // !!!grijanje i hladenje
        {
            float delta_h_steam = 0;

            // Example: x_mech_sup = 0.006, x_e = 0.003 gives 2676·0.003 = 8.028. When outdoor air
            // is wetter, the difference is negative and the Max makes it 0.
            delta_h_steam = 2676 * (x_mech_sup - x_e);
            delta_h_steam = Math.Max(0, delta_h_steam);

            if (!SharedGlobals.NumberIsValid(delta_h_steam)) delta_h_steam = 0;

            return delta_h_steam;
        }

        // PROVJERENA
        private void Azuriraj_Delta_h_steam_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Uses X_mech_sup_H for every hour; the cooling steam term is computed
                    // separately inside each cooling branch.
                    this.Delta_h_Steam_H_Satni[mjesec][sat] = this.Izracunaj_Delta_h_steam_Satni(this.X_mech_sup_H, this.X_e_Satni[mjesec][sat]);
                }
            }
        }
        
        // PROVJERENA
        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomci 7.2.1. i 7.3.1. 
        /// </summary>
        /// <param name="theta_int_H"></param>
        /// <param name="x_mech_sup_H"></param>
        /// <returns></returns>
        private float Izracunaj_H_pom_H(float theta_int_H, float x_mech_sup_H) // !!!grijanje i hladenje
        {
            float h_pom = 0;

            // Izracunaj_Theta_mech_sup_H_Satni and Izracunaj_Theta_mech_sup_C_Satni solve this
            // same expression for temperature. Example: C_pa = 1.006, Theta_int_H = 20, x = 0.007
            // gives 20.12 + 0.007·2538.2 ≈ 37.887.
            h_pom = C_pa * theta_int_H + x_mech_sup_H * (2501 + 1.86f * theta_int_H);

            if (!SharedGlobals.NumberIsValid(h_pom)) h_pom = 0;

            return h_pom;
        }

        // PROVJERENA
        private void Azuriraj_H_pom_H()
        {
            H_pom_H = Izracunaj_H_pom_H(this.Theta_int_H, this.X_mech_sup_H);
        }
        
        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.1. 
        /// </summary>
        /// <param name="q_H_nd"></param>
        /// <param name="ro_a"></param>
        /// <param name="v_mech_sup"></param>
        /// <param name="k_v"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_Delta_h_opt_H_Satni(float q_H_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float delta_h_opt_H = 0;

            // Example: q_H_nd = 1.2, ρ = 1.2, V = 1000, k_v = 1, t = 1 gives 3600·0.001 = 3.6.
            // Multiplying back by ρ·V·t/3600 returns k_v·q_H_nd, which the Q_H_Ve_mech formulas
            // rely on.
            delta_h_opt_H = (3600 / t) * (q_H_nd / (ro_a * v_mech_sup)) * k_v;

            if (!SharedGlobals.NumberIsValid(delta_h_opt_H)) delta_h_opt_H = 0;

            return delta_h_opt_H;
        }

        // PROVJERENA
        /// <summary>
        /// Ažurira \Delta.h_opt,H iz Q_H,nd satnog proračuna za sve mjesece i sate.
        /// </summary>
        private void Azuriraj_Delta_h_opt_H_Satni()
        {
            float q_H_nd = 0;
            PotrebnaEnergija potrebnaEnergija = this.PotrebnaEnergija;

            float k_v = this.MehanickaVentilacija.K_v;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Takes this hour's Q_H_nd from the hourly energy-need table of
                    // PotrebnaEnergija.
                    q_H_nd = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_H_nd;
                    this.Delta_h_opt_H_Satni[mjesec][sat] = this.Izracunaj_Delta_h_opt_H_Satni(q_H_nd, this.Ro_a, this.V_mech_sup_H, k_v, this.T_h);
                }
            }
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.1. 
        /// </summary>
        /// <param name="h_pom"></param>
        /// <param name="delta_h_opt"></param>
        /// <returns></returns>
        private float Izracunaj_H_mech_sup_H_Satni(float h_pom, float delta_h_opt) // grijanje
        {
            float h_mech_sup_H = 0;

            // Example: H_pom_H = 37.887 with Delta_h_opt = 3.6 gives a supply enthalpy of 41.487.
            h_mech_sup_H = h_pom + delta_h_opt;

            if (!SharedGlobals.NumberIsValid(h_mech_sup_H)) h_mech_sup_H = 0;

            return h_mech_sup_H;
        }

        // PROVJERENA
        private void Azuriraj_H_mech_sup_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_mech_sup_H_Satni[mjesec][sat] = Izracunaj_H_mech_sup_H_Satni(H_pom_H, this.Delta_h_opt_H_Satni[mjesec][sat]);
                }
            }
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.1. 
        /// </summary>
        /// <param name="h_mech_sup"></param>
        /// <param name="delta_h_steam"></param>
        /// <returns></returns>
        private float Izracunaj_H_heater_out_Satni(float h_mech_sup, float delta_h_steam) // grijanje
        {
            float h_heater_out = 0;

            // The steam term is taken out, so heater outlet plus Delta_h_steam_H equals
            // H_mech_sup_H. Example: 41.487 − 8.028 = 33.459.
            h_heater_out = h_mech_sup - delta_h_steam;

            if (!SharedGlobals.NumberIsValid(h_heater_out)) h_heater_out = 0;

            return h_heater_out;
        }

        // PROVJERENA
        private void Azuriraj_H_heater_out_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.H_heater_out_Satni[mjesec][sat] = this.Izracunaj_H_heater_out_Satni(this.H_mech_sup_H_Satni[mjesec][sat], this.Delta_h_Steam_H_Satni[mjesec][sat]);
                }
            }
        }
        
        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.1. 
        /// </summary>
        /// <param name="ro_a"></param>
        /// <param name="v_mech_sup"></param>
        /// <param name="h_heater_out"></param>
        /// <param name="h_rek_out"></param>
        /// <param name="t"></param>
        /// <param name="zaHladjenje">Oznaka koji dio proračuna se ažurira: shema grijanja/hlađenja.</param>
        /// <returns></returns>
        private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_rek_out, float t, bool radiMehanickaVentilacija, bool zaHladjenje = false)
        {
            float q_heater = 0;

            // When the unit is off for this hour, the result stays 0. With zaHladjenje true the
            // clamp is skipped and negative values pass through.
            if (radiMehanickaVentilacija)
            {
                q_heater = (ro_a * v_mech_sup * (h_heater_out - h_rek_out) * t) / 3600;

                if (!zaHladjenje) q_heater = Math.Max(0, q_heater);
            }

            if (!SharedGlobals.NumberIsValid(q_heater)) q_heater = 0;

            return q_heater;
        }

        // PROVJERENA
        private void Azuriraj_Q_heater_Satni()
        {
            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);

                    // Six arguments here bind to the six-parameter overload further down, which
                    // returns the same clamped value.
                    this.Q_heater_Satni[mjesec][sat] = this.Izracunaj_Q_heater_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater_out_Satni[mjesec][sat], this.H_rek_out_H_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                }
            }
        }

#region Korekcija radi smanjene tlačne razlike na kućištu mehaničke ventilacije

        private float Izracunaj_Q_steam_H_Satni(float ro_a, float v_mech_sup, float delta_h_steam, float t, float f_steam)
        {
            float q_steam = 0;

            // Example: ρ = 1.2, V = 1000, Δh = 8.028, t = 1, F_steam = 1 gives 1.2·1000·8.028/3600
            // ≈ 2.676.
            q_steam = ro_a * v_mech_sup * delta_h_steam * t / 3600 * f_steam;

            if (!SharedGlobals.NumberIsValid(q_steam)) q_steam = 0;

            return q_steam;
        }

        private void Azuriraj_Q_steam_H_Satni()
        {
            // Fills Q_steam_H from the Delta_h_Steam_H grid, one cell per month and hour.
            for (int mjesec = 0; mjesec < 12; mjesec++)
                for (int sat = 0; sat < 24; sat++)
                    this.Q_steam_H_Satni[mjesec][sat] = Izracunaj_Q_steam_H_Satni(this.Ro_a, this.V_mech_sup_H, this.Delta_h_Steam_H_Satni[mjesec][sat], this.T_h, this.MehanickaVentilacija.F_steam);

        }

#endregion

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.1. 
        /// </summary>
        /// <param name="ro_a"></param>
        /// <param name="v_mech_sup"></param>
        /// <param name="h_heater_out"></param>
        /// <param name="h_rek_out"></param>
        /// <param name="delta_h_opt"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_Q_H_Ve_mech_Satni(float ro_a, float v_mech_sup, float h_heater_out, float h_rek_out, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float q_H_Ve_mech_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                // za predgrijavanje
                q_H_Ve_mech_Satni = (ro_a * v_mech_sup * (h_heater_out - h_rek_out - delta_h_opt) * t) / 3600;
            }

            if (!SharedGlobals.NumberIsValid(q_H_Ve_mech_Satni)) q_H_Ve_mech_Satni = 0;

            return q_H_Ve_mech_Satni;
        }

        // PROVJERENA
        private void Azuriraj_Q_H_Ve_mech_Satni()
        {
            bool radiMehanickaVentilacija;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);

                    this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_H, this.H_heater_out_Satni[mjesec][sat], this.H_rek_out_H_Satni[mjesec][sat], this.Delta_h_opt_H_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                }
            }
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomci 7.2.1. i 7.2.2. 
        /// </summary>
        /// <param name="h_need"></param>
        /// <param name="x_mech_sup"></param>
        /// <returns></returns>
        private float Izracunaj_Theta_mech_sup_H_Satni(float h_need, float x_mech_sup) // grijanje
        {
            float theta_mech_sup = 0;

            // Inverse of the H_pom formula. Example: h = 37.887, x = 0.007 gives (37.887 −
            // 17.507)/1.01902 ≈ 20.0.
            theta_mech_sup = (h_need - 2501 * x_mech_sup) / (C_pa + 1.86f * x_mech_sup);

            if (!SharedGlobals.NumberIsValid(theta_mech_sup)) theta_mech_sup = 0;

            return theta_mech_sup;
        }

        // PROVJERENA
        private void Azuriraj_Theta_mech_sup_H_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    this.Theta_mech_sup_H_Satni[mjesec][sat] = Izracunaj_Theta_mech_sup_H_Satni(this.H_mech_sup_H_Satni[mjesec][sat], this.X_mech_sup_H);
                }
            }
        }
        
        #endregion

        #region Shema za hlađenje

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomci 7.2.1., 7.2.2. i 7.3.1. 
        /// </summary>
        /// <param name="h_e"></param>
        /// <param name="eta_hru"></param>
        /// <param name="c_pa"></param>
        /// <param name="theta_int_C"></param>
        /// <param name="theta_e"></param>
        /// <returns></returns>
        private float Izracunaj_H_rek_out_C_Satni(float h_e, float eta_hru, float c_pa, float theta_int_C, float theta_e) // recuperation system for cooling
        {
            float h_rek_out_C_Satni = 0;

            // Recovery here can only lower the enthalpy: Min keeps h_e when outdoor air is cooler
            // than Theta_int_C. Example: h_e = 70, eta = 0.8, c_pa = 1.006, Theta_int_C = 26,
            // Theta_e = 32 gives 70 − 4.829 = 65.171.
            h_rek_out_C_Satni = h_e + eta_hru * c_pa * (theta_int_C - theta_e);
            h_rek_out_C_Satni = Math.Min(h_e, h_rek_out_C_Satni);

            if (!SharedGlobals.NumberIsValid(h_rek_out_C_Satni)) h_rek_out_C_Satni = 0;

            return h_rek_out_C_Satni;
        }

        // PROVJERENA
        private void Azuriraj_H_rek_out_C_Satni()
        {
            float theta_e = 0;
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    theta_e = Grad.TemperatureSatni[mjesec].Temperature[sat];
                    this.H_rek_out_C_Satni[mjesec][sat] = this.Izracunaj_H_rek_out_C_Satni(this.H_e_Satni[mjesec][sat], this.MehanickaVentilacija.Eta_hru, this.C_pa, this.Theta_int_C, theta_e);
                }
            }
        }

        private void Azuriraj_H_cool_in_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Cell-by-cell copy of the recovery outlet; it must run after
                    // Azuriraj_H_rek_out_C_Satni.
                    this.H_cool_in_Satni[mjesec][sat] = this.H_rek_out_C_Satni[mjesec][sat];
                }
            }
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="theta_rv_C"></param>
        /// <returns></returns>
        private float Izracunaj_P_s_theta_rv(float theta_rv_C)
        {
            float p_s_theta_rv = 0;
            
            // p_s_theta (Pa) & theta (C)
            p_s_theta_rv = 23.621f - 4065 / (theta_rv_C + 236.2506f);
            // Raises e to the exponent computed above. Example: theta_rv_C = 0 gives an exponent
            // of 23.621 − 17.206 = 6.415 and p_s ≈ 611. A theta_rv_C of −236.2506 divides by zero
            // and ends in the 0 fallback.
            p_s_theta_rv = (float)Math.Pow(Math.E, p_s_theta_rv);

            if (!SharedGlobals.NumberIsValid(p_s_theta_rv)) p_s_theta_rv = 0;

            return p_s_theta_rv;
        }

        // PROVJERENA
        private void Azuriraj_P_s_theta_rv()
        {
            P_s_Theta_rv = Izracunaj_P_s_theta_rv(Theta_rv);
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="p_s_Theta_rv_C"></param>
        /// <returns></returns>
        private float Izracunaj_X_s_min(float p_s_Theta_rv_C)
        {
            float x_s_min = 0;

            // Example: p_s = 611 gives 0.622·611/99389 ≈ 0.00382. A p_s of 100000 divides by zero
            // and falls back to 0.
            x_s_min = (0.622f * p_s_Theta_rv_C) / (100000 - p_s_Theta_rv_C);

            if (!SharedGlobals.NumberIsValid(x_s_min)) x_s_min = 0;

            return x_s_min;
        }

        // PROVJERENA
        private void Azuriraj_X_s_min()
        {
            X_s_min = Izracunaj_X_s_min(P_s_Theta_rv);
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="q_C_nd"></param>
        /// <param name="ro_a"></param>
        /// <param name="v_mech_sup"></param>
        /// <param name="k_v"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_Delta_h_opt_C_Satni(float q_C_nd, float ro_a, float v_mech_sup, float k_v, float t)
        {
            float delta_h_opt_C = 0;

            // Same form as the heating version, driven by q_C_nd and K_v_C; ρ·V·Δh·t/3600 gives
            // back k_v·q_C_nd.
            delta_h_opt_C = (3600 / t) * (q_C_nd / (ro_a * v_mech_sup)) * k_v;

            if (!SharedGlobals.NumberIsValid(delta_h_opt_C)) delta_h_opt_C = 0;

            return delta_h_opt_C;
        }

        // PROVJERENA
        /// <summary>
        /// Ažurira \Delta.h_opt,C iz Q_C,nd satnog proračuna za sve mjesece i sate.
        /// </summary>
        private void Azuriraj_Delta_h_opt_C_Satni()
        {
            float qChlad = 0;
            PotrebnaEnergija potrebnaEnergija = this.PotrebnaEnergija;

            float k_v = this.MehanickaVentilacija.K_v_C;

            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Takes this hour's Q_C_nd from the same hourly table that supplies Q_H_nd.
                    qChlad = potrebnaEnergija.SatniProracun.ProracunskiSati[mjesec][sat].Q_C_nd;
                    this.Delta_h_opt_C_Satni[mjesec][sat] = Izracunaj_Delta_h_opt_C_Satni(qChlad, this.Ro_a, this.V_mech_sup_C, k_v, this.T_h);
                }
            }
        }
        
        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="theta_rv"></param>
        /// <param name="x_s_min"></param>
        /// <returns></returns>
        private float Izracunaj_H_s_min(float theta_rv, float x_s_min) // x_s_min (H_s_min)
        {
            float h_s_min = 0;

            // Same enthalpy form as H_pom, evaluated at Theta_rv with X_s_min; it gives the fixed
            // end point of every M line.
            h_s_min = C_pa * theta_rv + x_s_min * (2501 + 1.86f * theta_rv);

            if (!SharedGlobals.NumberIsValid(h_s_min)) h_s_min = 0;

            return h_s_min;
        }

        // PROVJERENA
        private void Azuriraj_H_s_min()
        {
            H_s_min = Izracunaj_H_s_min(Theta_rv, X_s_min);
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="h_rek_out"></param>
        /// <param name="h_s_min"></param>
        /// <param name="x_e"></param>
        /// <param name="x_s_min"></param>
        /// <returns></returns>
        private float Izracunaj_M_Satni(float h_rek_out, float h_s_min, float x_e, float x_s_min) // x_s_min (H_s_min)
        {
            float m_Satni = 0;

            // Example: h_rek_out = 60, h_s_min = 30, x_e = 0.012, x_s_min = 0.008 gives 30/0.004 =
            // 7500. When x_e < x_s_min or h_rek_out < h_s_min the slope can turn negative.
            m_Satni = (h_rek_out - h_s_min) / (x_e - x_s_min);

            if (!SharedGlobals.NumberIsValid(m_Satni)) m_Satni = 0;

            return m_Satni;
        }

        // PROVJERENA
        private void Azuriraj_M_Satni()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    M_Satni[mjesec][sat] = Izracunaj_M_Satni(H_rek_out_C_Satni[mjesec][sat], H_s_min, X_e_Satni[mjesec][sat], X_s_min);
                }
            }
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="theta_int_C"></param>
        /// <param name="x_mech_sup_C"></param>
        /// <returns></returns>
        private float Izracunaj_H_pom_C(float theta_int_C, float x_mech_sup_C) // !!!grijanje i hladenje
        {
            float h_pom_C = 0;

            h_pom_C = C_pa * theta_int_C + x_mech_sup_C * (2501 + 1.86f * theta_int_C);

            if (!SharedGlobals.NumberIsValid(h_pom_C)) h_pom_C = 0;

            return h_pom_C;
        }

        // PROVJERENA
        private void Azuriraj_H_pom_C()
        {
            H_pom_C = Izracunaj_H_pom_C(Theta_int_C, X_mech_sup_C);
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="h_pom"></param>
        /// <param name="delta_h_opt_C"></param>
        /// <returns></returns>
        private float Izracunaj_H_need_Satni(float h_pom, float delta_h_opt_C)
        {
            float h_need = 0;

            // Subtracts where the heating side adds, so a cooling need lowers the supply target.
            // Example: 37.887 − 3.6 = 34.287.
            h_need = h_pom - delta_h_opt_C;

            if (!SharedGlobals.NumberIsValid(h_need)) h_need = 0;

            return h_need;
        }

        // PROVJERENA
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
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <returns></returns>
        private float Izracunaj_Theta_mech_sup_C_Satni(float h_need, float x_mech_sup_C) // !!!grijanje i hladenje
        {
            float theta_mech_sup_C = 0;

            // Same inverse as the heating helper, applied to H_need with X_mech_sup_C.
            theta_mech_sup_C = (h_need - 2501 * x_mech_sup_C) / (C_pa + 1.86f * x_mech_sup_C);

            if (!SharedGlobals.NumberIsValid(theta_mech_sup_C)) theta_mech_sup_C = 0;

            return theta_mech_sup_C;
        }

        // PROVJERENA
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
        /// Sukladno odredbama DIN 1946-6:2009, Odlomci 7.1.9., 7.2.1. i 7.2.2.
        /// </summary>
        /// <param name="h_need"></param>
        /// <param name="n"></param>
        /// <param name="x_mech_sup_C"></param>
        /// <param name="x_e"></param>
        /// <returns></returns>
        private float Izracunaj_H_out_Satni(float h_need, float n, float x_mech_sup_C, float x_e) // grana 1.
        {
            float h_out = 0;

            // Example: h_need = 40, n = 2676, x_mech_sup_C = 0.010, x_e = 0.008 gives 40 − 5.352 =
            // 34.648.
            h_out = h_need - n * (x_mech_sup_C - x_e);

            if (!SharedGlobals.NumberIsValid(h_out)) h_out = 0;

            return h_out;
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomci 7.1.9., 7.2.1. i 7.2.2.
        /// </summary>
        /// <param name="ro_a"></param>
        /// <param name="v_mech_sup_C"></param>
        /// <param name="h_out"></param>
        /// <param name="h_rek_out"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_Q_h_c_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_rek_out, float t) // grana 1.
        {
            float q_h_c = 0;

            // Kept signed on purpose; the callers split it into heater and cooler parts.
            q_h_c = (ro_a * v_mech_sup_C * (h_out - h_rek_out) * t) / 3600;

            if (!SharedGlobals.NumberIsValid(q_h_c)) q_h_c = 0;
            return q_h_c;
        }

        private float Izracunaj_Delta_h_steam_C_Satni(float x_mech_sup, float x_e)
        {
            float delta_h_steam = 0;

            // Same formula as Izracunaj_Delta_h_steam_Satni; branch 2 passes X_cool_out instead of
            // X_e.
            delta_h_steam = 2676 * (x_mech_sup - x_e);
            delta_h_steam = Math.Max(0, delta_h_steam);

            if (!SharedGlobals.NumberIsValid(delta_h_steam)) delta_h_steam = 0;

            return delta_h_steam;
        }

        #region Korekcija radi smanjene tlačne razlike na kućištu mehaničke ventilacije

        private float Izracunaj_Q_steam_C_Satni(float ro_a, float v_mech_sup, float delta_h_steam, float t, float f_steam)
        {
            float q_steam = 0;

            // Heating-side steam energy of the cooling path, scaled by F_steam in the same way as
            // the heating steam energy.
            q_steam = ro_a * v_mech_sup * delta_h_steam * t / 3600 * f_steam;

            if (!SharedGlobals.NumberIsValid(q_steam)) q_steam = 0;

            return q_steam;
        }

        #endregion

        private float Izracunaj_Q_heater_Satni(float q_h_c, bool radiMehanickaVentilacija)
        {
            float q_heater = 0;

            if (radiMehanickaVentilacija)
            {
                // The positive part of Q_h_c; 0 when the unit is off for this hour.
                q_heater = Math.Max(0, q_h_c);
            }

            if (!SharedGlobals.NumberIsValid(q_heater)) q_heater = 0;

            return q_heater;
        }

        private float Izracunaj_Q_H_Ve_mech_Satni(float q_steam, float q_heater, bool radiMehanickaVentilacija)
        {
            float q_H_Ve_mech = 0;

            if (radiMehanickaVentilacija)
            {
                // Branch 1's heating-side total: steam plus heater, 0 when the unit is off.
                q_H_Ve_mech = q_steam + q_heater;
            }

            if (!SharedGlobals.NumberIsValid(q_H_Ve_mech)) q_H_Ve_mech = 0;

            return q_H_Ve_mech;
        }

        private float Izracunaj_Q_cool_Satni(float q_h_c, bool radiMehanickaVentilacija)
        {
            float q_cool = 0;

            if (radiMehanickaVentilacija)
            {
                // The negative part of Q_h_c with its sign flipped. Example: Q_h_c = −1.667 gives
                // 1.667, and a positive Q_h_c gives 0.
                q_cool = Math.Max(0, -1 * q_h_c);
            }

            if (!SharedGlobals.NumberIsValid(q_cool)) q_cool = 0;

            return q_cool;
        }

        private float Izracunaj_Q_C_Ve_mech_Satni(float ro_a, float v_mech_sup_C, float h_out, float h_rek_out, float delta_h_opt, float t, bool radiMehanickaVentilacija)
        {
            float q_C_Ve_mech_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                // The Delta_h_opt term adds back k_v·q_C_nd; the result is not clamped and may be
                // negative.
                q_C_Ve_mech_Satni = (ro_a * v_mech_sup_C * (h_out - h_rek_out + delta_h_opt) * t) / 3600;
            }

            if (!SharedGlobals.NumberIsValid(q_C_Ve_mech_Satni)) q_C_Ve_mech_Satni = 0;

            return q_C_Ve_mech_Satni;
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2.
        /// </summary>
        /// <param name="h_rek_out"></param>
        /// <param name="m"></param>
        /// <param name="x_e"></param>
        /// <param name="x_mech_sup_C"></param>
        /// <returns></returns>
        private float Izracunaj_H_contr_Satni(float h_rek_out, float m, float x_e, float x_mech_sup_C) // grana 2.
        {
            float h_contr = 0;

            // Walks along the M line from (X_e, h_rek_out) to X_mech_sup_C. Example: 60 −
            // 7500·(0.012 − 0.010) = 45.
            h_contr = h_rek_out - m * (x_e - x_mech_sup_C);

            if (!SharedGlobals.NumberIsValid(h_contr)) h_contr = 0;

            return h_contr;
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="h_need"></param>
        /// <param name="n"></param>
        /// <param name="m"></param>
        /// <param name="h_s_min"></param>
        /// <param name="x_s_min"></param>
        /// <param name="x_mech_sup_C"></param>
        /// <returns></returns>
        private float Izracunaj_H_cool_out_Satni(float h_need, float n, float m, float h_s_min, float x_s_min, float x_mech_sup_C) // grana 2.
        {
            // The result is where the line of slope m through (x_s_min, h_s_min) meets the line of
            // slope n through (x_mech_sup_C, h_need). Example: h_need = 40, m = 7500, h_s_min =
            // 30, x_s_min = 0.008, x_mech_sup_C = 0.010 gives 23.944/0.6432 ≈ 37.23.
            float h_cool_out = 0;

            // Supply enthalpy after the cooling coil when outdoor air is more humid than the
            // target. Both n / m and the division by (1 - n / m) divide by a value that can be zero: m == 0
            // (which Izracunaj_M_Satni also returns when x_e == x_s_min) or m == n == 2676 gives
            // infinity or NaN, and the result then falls back to 0. Example: n = 2676, m = 5000
            // gives n / m = 0.5352 and 1 - n / m = 0.4648.
            h_cool_out = (h_need - (n / m) * h_s_min + n * (x_s_min - x_mech_sup_C)) / (1 - (n / m));

            if (!SharedGlobals.NumberIsValid(h_cool_out)) h_cool_out = 0;

            return h_cool_out;
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="x_mech_sup_C"></param>
        /// <param name="h_cool_out"></param>
        /// <param name="h_need"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        private float Izracunaj_X_cool_out_Satni(float x_mech_sup_C, float h_cool_out, float h_need, float n)
        {
            float x_cool_out = 0;

            // Moves along the slope-n line from (x_mech_sup_C, h_need), so the point lies on it by
            // construction. Example: 0.010 + (37.23 − 40)/2676 ≈ 0.008965, which also lies on the
            // m line.
            x_cool_out = x_mech_sup_C + (h_cool_out - h_need) / n;

            if (!SharedGlobals.NumberIsValid(x_cool_out)) x_cool_out = 0;

            return x_cool_out;
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomci 7.1.9., 7.2.1. i 7.2.2.
        /// </summary>
        /// <param name="ro_a"></param>
        /// <param name="v_mech_sup_C"></param>
        /// <param name="h_cool_in"></param>
        /// <param name="h_cool_out"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_Q_cool_Satni(float ro_a, float v_mech_sup_C, float h_cool_in, float h_cool_out, float t, bool radiMehanickaVentilacija) // grana 2.
        {
            float q_cool_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                // Example: h_cool_in = 60, h_cool_out = 45, ρ = 1.2, V = 1000, t = 1 gives 5.0. An
                // outlet above the inlet gives 0.
                q_cool_Satni = (ro_a * v_mech_sup_C * (h_cool_in - h_cool_out) * t) / 3600;
                q_cool_Satni = Math.Max(0, q_cool_Satni);
            }

            if (!SharedGlobals.NumberIsValid(q_cool_Satni)) q_cool_Satni = 0;

            return q_cool_Satni;
        }

        /// <summary>
        /// Sukladno odredbama DIN 1946-6:2009, Odlomak 7.2.2. 
        /// </summary>
        /// <param name="ro_a"></param>
        /// <param name="v_mech_sup"></param>
        /// <param name="h_need"></param>
        /// <param name="h_contr"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private float Izracunaj_Q_heater_Satni(float ro_a, float v_mech_sup, float h_need, float h_contr, float t, bool radiMehanickaVentilacija)
        {
            float q_heater_Satni = 0;

            if (radiMehanickaVentilacija)
            {
                // This overload receives every six-argument call to Izracunaj_Q_heater_Satni in
                // this class, including the heating-path ones, because C# prefers the candidate
                // that needs no default argument. It computes ρ·V·(arg3 − arg4)·t/3600 clamped to
                // at least 0, the same value the seven-parameter overload returns with zaHladjenje
                // false.
                q_heater_Satni = ro_a * v_mech_sup * (h_need - h_contr) * t / 3600;
                q_heater_Satni = Math.Max(q_heater_Satni, 0);
            }

            if (!SharedGlobals.NumberIsValid(q_heater_Satni)) q_heater_Satni = 0;

            return q_heater_Satni;
        }

        #endregion

        #region Shema za hlađenje i grijanje

        /// <summary>
        /// Ažuriranje proračuna izvan mehaničke ventilacije.
        /// </summary>
        private void AzurirajProracun_Shema10()
        {
            // Bulk form of the per-hour cooling branches, reading grids filled earlier in
            // AzurirajProracun(). Unlike the per-hour method, it sets no cells to 0, so a cell
            // that the chosen branch does not write keeps its earlier value.
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    // Gates only the energies; enthalpies and moisture contents are computed for
                    // every hour.
                    bool radiMehanickaVentilacija = Zona.KoristiSeMehanickaVentilacija(sat);

                    // grana 1. AKO je X_e <= X_mech_sup_C
                    if ((this.X_e_Satni[mjesec][sat] <= this.X_mech_sup_C))
                    {
                        #region Grana 1.

                        // Branch 1 in bulk: the same Δx term sets both H_out and the steam
                        // enthalpy.
                        N = 2676; // W/(kg/kg)

                        H_out_Satni[mjesec][sat] = Izracunaj_H_out_Satni(H_need_Satni[mjesec][sat], N, X_mech_sup_C, X_e_Satni[mjesec][sat]);

                        H_mech_sup_C_Satni[mjesec][sat] = H_out_Satni[mjesec][sat];

                        this.Q_h_c_Satni[mjesec][sat] = this.Izracunaj_Q_h_c_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_rek_out_C_Satni[mjesec][sat], this.T_h);

                        this.Delta_h_Steam_C_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_C_Satni(this.X_mech_sup_C, this.X_e_Satni[mjesec][sat]);
                        this.Q_steam_C_Satni[mjesec][sat] = Izracunaj_Q_steam_C_Satni(this.Ro_a, this.V_mech_sup_C, this.Delta_h_Steam_C_Satni[mjesec][sat], this.T_h, this.MehanickaVentilacija.F_steam);

                        // These heating-side values are replaced later in AzurirajProracun() by
                        // the heating-path loops.
                        this.Q_heater_Satni[mjesec][sat] = Izracunaj_Q_heater_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);
                        this.Q_H_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_H_Ve_mech_Satni(this.Q_steam_C_Satni[mjesec][sat], this.Q_heater_Satni[mjesec][sat], radiMehanickaVentilacija);
                        this.Q_cool_Satni[mjesec][sat] = Izracunaj_Q_cool_Satni(this.Q_h_c_Satni[mjesec][sat], radiMehanickaVentilacija);

                        this.Q_C_Ve_mech_Satni[mjesec][sat] = Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_out_Satni[mjesec][sat], this.H_rek_out_C_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                        
                        #endregion
                    }
                    else
                    {
                        // Evaluated only for hours where X_e > X_mech_sup_C, which keeps the
                        // denominator of the earlier M computation away from the X_e ≤
                        // X_mech_sup_C case.
                        H_contr_Satni[mjesec][sat] = Izracunaj_H_contr_Satni(H_rek_out_C_Satni[mjesec][sat], M_Satni[mjesec][sat], X_e_Satni[mjesec][sat], X_mech_sup_C);

                        // grana 2. AKO je H_contr > H_need  ----> hlađenje
                        if (H_contr_Satni[mjesec][sat] > H_need_Satni[mjesec][sat])
                        {
                            #region Prezracivanje_Hladenje

                            N = 2676f;
                            // Same intersection as in the per-hour method; the result depends on
                            // M, H_need and the Theta_rv scalars only.
                            this.H_cool_out_Satni[mjesec][sat] = Izracunaj_H_cool_out_Satni(this.H_need_Satni[mjesec][sat], N, this.M_Satni[mjesec][sat], this.H_s_min, this.X_s_min, this.X_mech_sup_C);

                            this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];

                            this.X_cool_out_Satni[mjesec][sat] = Izracunaj_X_cool_out_Satni(this.X_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_need_Satni[mjesec][sat], N);

                            this.Delta_h_Steam_C_Satni[mjesec][sat] = Izracunaj_Delta_h_steam_C_Satni(this.X_mech_sup_C, this.X_cool_out_Satni[mjesec][sat]);
                            this.Q_steam_C_Satni[mjesec][sat] = Izracunaj_Q_steam_C_Satni(this.Ro_a, this.V_mech_sup_C, this.Delta_h_Steam_C_Satni[mjesec][sat], this.T_h, this.MehanickaVentilacija.F_steam);

                            // Heating side gets steam energy only, and 0 when the unit is off.
                            this.Q_H_Ve_mech_Satni[mjesec][sat] = radiMehanickaVentilacija ? this.Q_steam_C_Satni[mjesec][sat] : 0;
                            this.Q_cool_Satni[mjesec][sat] = this.Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija); // - snaga hladenja COLD COIL

                            this.Q_C_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                            
                            #endregion
                        }
                        // grana 3a - AKO je H_contr <= H_need  ----> samo grijanje
                        else
                        {
                            #region Grijanje

                            // The coil outlet stops on the control line; H_cool_in − H_contr sets
                            // the cooling energy.
                            this.H_cool_out_Satni[mjesec][sat] = this.H_contr_Satni[mjesec][sat];

                            this.H_mech_sup_C_Satni[mjesec][sat] = this.H_cool_out_Satni[mjesec][sat];

                            this.Q_cool_Satni[mjesec][sat] = this.Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);
                            this.Q_C_Ve_mech_Satni[mjesec][sat] = this.Izracunaj_Q_C_Ve_mech_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_out_Satni[mjesec][sat], this.H_cool_in_Satni[mjesec][sat], this.Delta_h_opt_C_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija);

                            // Heater energy closes the gap H_need − H_contr, clamped to at least
                            // 0.
                            this.Q_heater_Satni[mjesec][sat] = this.Izracunaj_Q_heater_Satni(this.Ro_a, this.V_mech_sup_C, this.H_need_Satni[mjesec][sat], this.H_contr_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija); // prevedeno u pozitivnu vrijednost => predgrijavanje
                            this.Q_H_Ve_mech_Satni[mjesec][sat] = this.Q_heater_Satni[mjesec][sat];

                            #endregion
                        }

                        // grana 3b - AKO je H_contr < H_s_min   ----> smanjena vlažnost zraka
                        if (H_contr_Satni[mjesec][sat] < H_s_min)
                        {
                            #region Smanjena vlaznost zraka

                            // Reached after branch 2 or 3a whenever H_contr is below H_s_min. It
                            // replaces that branch's outlet, supply and cooling values with
                            // ShemaBezRegulacijeVlaznosti results.
                            X_mech_sup_C_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_X_mech_sup_C_Satni(Theta_int_C, M_Satni[mjesec][sat], X_s_min, H_s_min, this.Delta_h_opt_C_Satni[mjesec][sat]);
                            H_cool_out_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_H_cool_out(M_Satni[mjesec][sat], X_mech_sup_C_Satni[mjesec][sat], X_s_min, H_s_min);
                            
                            H_mech_sup_C_Satni[mjesec][sat] = H_cool_out_Satni[mjesec][sat];

                            Q_cool_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_cool_Satni(this.Ro_a, this.V_mech_sup_C, this.H_cool_in_Satni[mjesec][sat], this.H_cool_out_Satni[mjesec][sat], this.T_h, radiMehanickaVentilacija); // - snaga hladenja
                            Q_C_Ve_mech_Satni[mjesec][sat] = ShemaBezRegulacijeVlaznosti.Izracunaj_Q_C_Ve_mech_Satni(Ro_a, V_mech_sup_C, H_cool_out_Satni[mjesec][sat], H_cool_in_Satni[mjesec][sat], Delta_h_opt_C_Satni[mjesec][sat], T_h, radiMehanickaVentilacija);

                            #endregion
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
