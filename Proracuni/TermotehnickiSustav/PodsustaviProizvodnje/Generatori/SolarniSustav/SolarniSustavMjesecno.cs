/*
 * Computes, month by month, how much of the space-heating (H) and PTV (W) demand a solar thermal
 * system covers, and derives from that the storage and distribution losses, the auxiliary pump
 * electricity, the recoverable and returned energy and the heat still left for the backup
 * generator. After setup, AzurirajProracun first copies the monthly demands from the owning
 * PodsustavProizvodnje and totals them per year, then runs a fixed chain of Azuriraj_ methods in
 * which each step reads MjesecneVrijednosti written by earlier steps. Every step builds a new
 * 12-element float array and wraps it in a new MjesecneVrijednosti, so only the order of calls
 * keeps inputs current. Most Izracunaj_ helpers replace a result that SharedGlobals.NumberIsValid
 * rejects with 0, which is how months with zero demand avoid carrying division results forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Proracuni.KlimatskiPodaci;
using Basics;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    /// <summary>
    /// Za upotrebu mjesečnog postupka.
    /// </summary>
    public class SolarniSustavMjesecno : SolarniSustavGeneric
    {
        /// <summary>
        /// Monthly heat the solar subsystem has to supply for space heating (H) and for PTV (W),
        /// copied from PodsustavProizvodnje by Azuriraj_Q_H_sol_us_m and Azuriraj_Q_W_sol_us_m;
        /// most later steps divide by or scale with these arrays, so they must be filled before
        /// anything else.
        /// </summary>
        protected MjesecneVrijednosti _Q_H_sol_us_m;
        protected MjesecneVrijednosti _Q_W_sol_us_m;

        /// <summary>
        /// Annual totals of the two monthly demands; they are written only after the monthly arrays
        /// exist and serve as the denominator in Izracunaj_t_bu_aux.
        /// </summary>
        protected double _Q_H_sol_us_a;
        protected double _Q_W_sol_us_a;

        /// <summary>
        /// Twelve monthly factors, each 0.8 times that month's Eta_H_gn entry, applied to
        /// recoverable losses in the heating-season return and to the storage-loss share of the
        /// renewable total.
        /// </summary>
        protected MjesecneVrijednosti _Eta_rvd_m;
        
        protected MjesecneVrijednosti _mjesecni_theta_e_avg;
        
        /// <summary>
        /// Monthly shares of heating and PTV in the combined demand; they split the single
        /// effective collector area into the per-use areas A_H and A_W.
        /// </summary>
        protected MjesecneVrijednosti _p_H;
        protected MjesecneVrijednosti _p_W;

        protected MjesecneVrijednosti _a_H;
        protected MjesecneVrijednosti _a_W;

        /// <summary>
        /// Per-month reference temperatures for each use; subtracting the monthly outdoor average
        /// from them yields the ΔT arrays that feed the X factors.
        /// </summary>
        protected MjesecneVrijednosti _theta_H_ref;
        protected MjesecneVrijednosti _theta_W_ref;

        protected MjesecneVrijednosti _delta_T_H;
        protected MjesecneVrijednosti _delta_T_W;

        /// <summary>
        /// Dimensionless X and Y factors per month and use; a month with no demand for that use
        /// gets 0 for both without calling the calculator.
        /// </summary>
        protected MjesecneVrijednosti _x_H;
        protected MjesecneVrijednosti _x_W;

        protected MjesecneVrijednosti _y_H;
        protected MjesecneVrijednosti _y_W;

        /// <summary>
        /// Monthly ratio of delivered solar output to demand, later used to scale down the backup
        /// loop's auxiliary electricity.
        /// </summary>
        protected MjesecneVrijednosti _f_sol_m;

        /// <summary>
        /// Pump run times in hours and the resulting auxiliary electricity per month, for the
        /// collector loop (t_aux, w_col_aux_in) and for the primary loop to the backup generator
        /// (t_bu_aux, w_bu_aux_nom, w_bu_aux).
        /// </summary>
        protected MjesecneVrijednosti _t_aux_m;
        protected MjesecneVrijednosti _t_bu_aux_m;
        protected MjesecneVrijednosti _w_bu_aux_nom_m;
        protected MjesecneVrijednosti _w_bu_aux_m;
        protected MjesecneVrijednosti _w_col_aux_in_m;

        /// <summary>
        /// Sum of collector-loop and backup-loop auxiliary electricity per month; the returned
        /// (rvd) and recoverable (rbl) auxiliary energy are derived from it.
        /// </summary>
        protected MjesecneVrijednosti _w_sol_aux_m;

        protected MjesecneVrijednosti _Q_bu_ls_m;

        /// <summary>
        /// Monthly air temperature around the storage tank, derived from the outdoor average and
        /// SmjestajSolarnogSustava.K; every storage-loss formula measures the setpoint against it.
        /// </summary>
        protected MjesecneVrijednosti _theta_a_avg;

        /// <summary>
        /// Storage losses: the H and W parts scale with the solar output ratio, while _Q_st_ls_m
        /// depends only on tank volume, PTV setpoint and ambient temperature.
        /// </summary>
        protected MjesecneVrijednosti _Q_H_sol_st_ls_m;
        protected MjesecneVrijednosti _Q_W_sol_st_ls_m;
        protected MjesecneVrijednosti _Q_st_ls_m;

        /// <summary>
        /// Distribution losses between the solar system and the backup generator, one array per
        /// use.
        /// </summary>
        protected MjesecneVrijednosti _Q_H_bu_dis_ls_m;
        protected MjesecneVrijednosti _Q_W_bu_dis_ls_m;

        /// <summary>
        /// Recoverable parts of the storage and distribution losses; each entry is 0 in months
        /// where L_H_m is 0.
        /// </summary>
        protected MjesecneVrijednosti _Q_sol_st_ls_rbl_m;

        protected MjesecneVrijednosti _Q_H_bu_dis_ls_rbl_m;
        protected MjesecneVrijednosti _Q_W_bu_dis_ls_rbl_m;
        protected MjesecneVrijednosti _Q_bu_dis_ls_rbl_m;

        /// <summary>
        /// Energy returned and reused: heating-season months go to _grijano, the remaining months
        /// to _negrijano, and _Q_sol_rvd_rbl_m is their per-month sum floored at 0.
        /// </summary>
        protected MjesecneVrijednosti _Q_sol_rvd_rbl_m;
        protected MjesecneVrijednosti _Q_sol_rvd_rbl_m_grijano;
        protected MjesecneVrijednosti _Q_sol_rvd_rbl_m_negrijano;

        /// <summary>
        /// Storage and primary-circuit losses the backup generator has to cover, computed like
        /// _Q_gen_sol_m but with only the PTV distribution loss added.
        /// </summary>
        protected MjesecneVrijednosti _Q_gen_sol_nrvd_m;

        protected MjesecneVrijednosti _Q_sol_renew_m;
        protected MjesecneVrijednosti _Q_gen_sol_m;
        protected MjesecneVrijednosti _Q_gen_in_m;

        protected MjesecneVrijednosti _Q_H_sol_out_m;
        protected MjesecneVrijednosti _Q_W_sol_out_m;
        /// <summary>
        /// Upper-bound PTV output; the PTV storage-loss and PTV distribution-loss formulas use it
        /// in place of _Q_W_sol_out_m.
        /// </summary>
        protected MjesecneVrijednosti _Q_W_sol_out_m_max;
        protected MjesecneVrijednosti _Q_H_W_sol_out_m;
        protected MjesecneVrijednosti _Q_H_W_sol_us_m;

        protected MjesecneVrijednosti _Q_sol_ls_m;
        protected MjesecneVrijednosti _Q_sol_ls_rbl_m;

        protected MjesecneVrijednosti _W_sol_aux_m;
        protected MjesecneVrijednosti _Q_sol_aux_rvd_m;
        protected MjesecneVrijednosti _Q_sol_aux_rbl_m;

        /// <summary>
        /// Heat the backup generator must supply: _Q_HW_bu_m is the combined figure, and the H and
        /// W arrays split it in proportion to each use's demand.
        /// </summary>
        protected MjesecneVrijednosti _Q_HW_bu_m;
        protected MjesecneVrijednosti _Q_H_bu_m;
        protected MjesecneVrijednosti _Q_W_bu_m;

        #region Konstruktor, polja

        public SolarniSustavMjesecno()
            : base()
        {
            
        }
        public SolarniSustavMjesecno(PodsustavProizvodnje podsustavProizvodnje, NamjenaSolarnogSustava namjena)
            : base(podsustavProizvodnje, namjena)
        {
                      
        }
        public SolarniSustavMjesecno(DbDataReader dr)
            : base(dr)
        {
            
        }

        protected override void SetupFields()
        {
            // Base fields are prepared first, so the active-city temperatures below are added on
            // top of them.
            base.SetupFields();
            // ActiveGrad comes from the SharedGlobals singleton; the explicit cast throws
            // InvalidCastException if it holds anything other than a Grad, while a null city
            // passes through as null.
            Grad g = (Grad)SharedGlobals.Instance.ActiveGrad;
            _mjesecni_theta_e_avg = new MjesecneVrijednosti(TemperatureKaoPolje(g), 2);
        }

        protected override void SetupNakonBaze()
        {
            base.SetupNakonBaze();
            // Once base setup has finished here, the full monthly calculation runs, so every
            // output array is filled before properties are read.
            AzurirajProracun();
        }
        #endregion

        #region Svojstva

        [Browsable(false)]
        public override string strEta_rvd
        {
            // Formats with two decimals in the current culture, e.g. 0.7234 becomes "0.72" (or
            // "0,72" with a comma-decimal culture).
            get { return String.Format("{0:0.00}", Eta_rvd); }
        }

        [Browsable(false)]
        public override string strEta_H_gn
        {
            get { return String.Format("{0:0.00}", Eta_H_gn); }
        }

        /// <summary>
        /// Chooses the Eta_H_gn_day array from the heating system's TermotehnickiSustav when a
        /// heating system is attached, otherwise from the PTV system's; Azuriraj_Eta_rvd_m reads
        /// only indexes 0-11, and if both systems are null the navigation throws
        /// NullReferenceException.
        /// </summary>
        private float[] Eta_H_gn_m
        {
            get
            {
                if (this.PodsustavProizvodnje.SustavGrijanja != null)
                {
                    return this.PodsustavProizvodnje.SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Eta_H_gn_day;
                }
                else
                {
                    return this.PodsustavProizvodnje.SustavPripremePTV.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Eta_H_gn_day;
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid by Browsable(false), although it carries grid metadata;
        /// the setter assigns only when != reports a different object, a pattern shared by most
        /// guarded setters below.
        /// </summary>
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Stupanj iskorištenja iskoristivih gubitaka [-]."),
        DisplayName("η rvd"), ReadOnly(true),
        Category("02. Ulazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Eta_rvd_m
        {
            get { return _Eta_rvd_m; }
            set
            {
                if (_Eta_rvd_m != value)
                {
                    _Eta_rvd_m = value;
                }
            }
        }

        #region Q_W_sol_us

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Potrebna godišnja izlazna toplina iz podsustava namijenjena za grijanje prostora [kWh]."),
        DisplayName("Q H,sol,us,m"), ReadOnly(true),
        Category("03. Proračun toplinskog opterećenja sunčanog spremnika"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_sol_us_m
        {
            get { return _Q_H_sol_us_m; }
            set
            {
                if (_Q_H_sol_us_m != value)
                {
                    _Q_H_sol_us_m = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_sol_us_a
        {
            get { return _Q_H_sol_us_a; }
            private set { _Q_H_sol_us_a = value; }
        }
        #endregion

        #region Q_W_dhw_us
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Potrebna godišnje izlazna toplina iz podsustava namijenjena za pripremu PTV [kWh]."),
        DisplayName("Q W,sol,us,m"), ReadOnly(true),
        Category("03. Proračun toplinskog opterećenja sunčanog spremnika"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_W_sol_us_m
        {
            get { return _Q_W_sol_us_m; }
            set
            {
                if (_Q_W_sol_us_m != value)
                {
                    _Q_W_sol_us_m = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_W_sol_us_a
        {
            get { return _Q_W_sol_us_a; }
            private set { _Q_W_sol_us_a = value; }
        }
        #endregion

        #region Theta e espremnik

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Prosječna temperatura vanjskog zraka po mjesecima [°C]."),
        DisplayName("Θ e,avg"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Theta_e_avg_m
        {
            // Read-only pass-through to _I_m_E_sol_in_m, so its value is whatever that object
            // holds at the moment of reading; the reference-temperature, ΔT and tank-ambient steps
            // all take their outdoor temperature from here.
            get { return _I_m_E_sol_in_m.Theta_e_avg; }
        }
        #endregion

        #region Total solar irradiance - mjesecni
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Prosječni mjesečni intenzitet sunčeva zračenja (gustoća toplinskog toka) po mjesecima [W/m2]."),
        DisplayName("I m"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Mjesecni_I_m
        {
            // Pass-through to _I_m_E_sol_in_m; the monthly irradiance goes into both Y factors.
            get { return _I_m_E_sol_in_m.I_m; }
            
        }
        #endregion

        #region Dozračena sunčeva energija na jediničnu površinu
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Dozračena sunčeva energija na jediničnu površinu po mjesecima [kWh/m2]."),
        DisplayName("E sol,in,m"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti E_sol_in_m
        {
            // Pass-through to _I_m_E_sol_in_m; each month's value divided against the annual
            // E_sol_in_a sets the collector pump hours.
            get { return _I_m_E_sol_in_m.E_sol_in; }

        }
        #endregion

        #region P_H
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Udio isporučene energije za grijanje u ukupnoj [-]."),
        DisplayName("P H"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti P_H
        {
            // Unguarded setter, unlike most outputs here; Azuriraj_P_H always replaces the whole
            // object.
            get { return _p_H; }
            set
            {
                _p_H = value;
            }
        }
        #endregion

        #region P_W
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Udio isporučene energije za pripremu PTV-a u ukupnoj [-]."),
        DisplayName("P W"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti P_W
        {
            get { return _p_W; }
            set
            {
                _p_W = value;
            }
        }
        #endregion

        #region A_H
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Svijetla površina kolektora za potrebe grijanja prostora [m2]."),
        DisplayName("A H"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti A_H
        {
            get { return _a_H; }
            set
            {
                _a_H = value;
            }
        }
        #endregion

        #region A_W
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Svijetla površina kolektora za potrebe pripreme PTV-a [m2]."),
        DisplayName("A W"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti A_W
        {
            get { return _a_W; }
            set
            {
                _a_W = value;
            }
        }
        #endregion

        #region Theta_H_ref
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Referentna temperatura za grijanje [°C]."),
        DisplayName("Θ H,ref"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Theta_H_ref
        {
            // All twelve entries are equal because Azuriraj_theta_H_ref calls Postavi_theta_H_ref
            // without a month argument.
            get { return _theta_H_ref; }
            set { _theta_H_ref = value; }
        }
        #endregion

        #region Theta_W_ref
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Referentna temperatura za PTV [°C]."),
        DisplayName("Θ W,ref"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Theta_W_ref
        {
            get { return _theta_W_ref; }
            set { _theta_W_ref = value; }
        }
        #endregion

        #region Delta T H

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Referentna razlika temperatura za grijanje [K]."),
        DisplayName("ΔT,H"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Delta_T_H
        {
            get { return _delta_T_H; }
            set { _delta_T_H = value; }
        }
        #endregion

        #region Delta T W
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Referentna razlika temperatura za PTV [K]."),
        DisplayName("ΔT,W"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Delta_T_W
        {
            get { return _delta_T_W; }
            set { _delta_T_W = value; }
        }
        #endregion

        #region X_H
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Faktor X H za grijanje prostora [-]."),
        DisplayName("X H"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti X_H
        {
            get { return _x_H; }
            set
            {
                _x_H = value;
            }
        }
        #endregion

        #region X_W
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Faktor X W za pripremu PTV-a [-]."),
        DisplayName("X W"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti X_W
        {
            get { return _x_W; }
            set
            {
                _x_W = value;
            }
        }
        #endregion

        #region Y_H
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Faktor Y H za grijanje prostora [-]."),
        DisplayName("Y H"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Y_H
        {
            get { return _y_H; }
            set
            {
                _y_H = value;
            }
        }
        #endregion

        #region Y_W
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Faktor Y W za pripremu PTV-a [-]."),
        DisplayName("Y W"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Y_W
        {
            get { return _y_W; }
            set
            {
                _y_W = value;
            }
        }
        #endregion

        #region Udio isporučene sunčeve energije u toplinskom opterećenju m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Udio isporučene sunčeve energije u toplinskom opterećenju [-]."),
        DisplayName("f sol"), ReadOnly(true),
        Category("03. Proračun isporučene energije u sustav"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti F_sol_m
        {
            // Written by Azuriraj_f_sol_m and read by Azuriraj_W_bu_aux_m, so F_sol must be
            // computed before the backup auxiliary energy.
            get { return _f_sol_m; }
            set
            {
                _f_sol_m = value;
            }
        }
        #endregion

        #region Q_H_sol_out_max
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristiva isporučena sunčeva energija u sustav - dio za grijanje prostora [kWh]."),
        DisplayName("Q H,sol,out,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_sol_out_m
        {
            // Holds the usable heating output from Izracunaj_Q_H_sol_out_iskoristivo, although
            // Azuriraj_Q_H_sol_out_m names its local array q_H_sol_out_max.
            get { return _Q_H_sol_out_m; }
            set 
            {
                if (_Q_H_sol_out_m != value)
                {
                    _Q_H_sol_out_m = value;
                }
            }
        }
        #endregion

        #region Q_W_sol_out_max
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristiva isporučena sunčeva energija u sustav - dio za pripremu PTV [kWh]."),
        DisplayName("Q W,sol,out,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_W_sol_out_m
        {
            get { return _Q_W_sol_out_m; }
            set 
            {
                if (_Q_W_sol_out_m != value)
                {
                    _Q_W_sol_out_m = value;
                }
            }
        }
        #endregion

        #region Q_W_sol_out_max
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Maksimalna isporučena sunčeva energija u sustav - dio za pripremu PTV [kWh]."),
        DisplayName("Q W,sol,out,m max"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_W_sol_out_m_max
        {
            // Computed from the same inputs as Q_W_sol_out_m, but through
            // Izracunaj_Q_W_sol_out_max.
            get { return _Q_W_sol_out_m_max; }
            set 
            {
                if (_Q_W_sol_out_m_max != value)
                {
                    _Q_W_sol_out_m_max = value;
                }
            }
        }
        #endregion

        #region Q_H_W_sol_us_m
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Ukupna potrebna godišnja izlazna toplina iz podsustava [kWh]."),
        DisplayName("Q H W,sol,us,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_W_sol_us_m
        {
            get { return _Q_H_W_sol_us_m; }
            set
            {
                if (_Q_H_W_sol_us_m != value)
                {
                    _Q_H_W_sol_us_m = value;
                }
            }
        }
        #endregion

        #region Q_H_W_sol_out_m
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Ukupna isporučena sunčeva energija u sustav [kWh]."),
        DisplayName("Q H W,sol,out,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_W_sol_out_m
        {
            get { return _Q_H_W_sol_out_m; }
            set
            {
                if (_Q_H_W_sol_out_m != value)
                {
                    _Q_H_W_sol_out_m = value;
                }
            }
        }
        #endregion

        #region Q_sol_ls_m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Ukupni toplinski gubici solarnog sustava [kWh]."),
        DisplayName("Q sol,ls"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_ls_m
        {
            get { return _Q_sol_ls_m; }
            set
            {
                if (_Q_sol_ls_m != value)
                {
                    _Q_sol_ls_m = value;
                }
            }
        }
        #endregion

        #region Q_sol_ls_rbl

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristivi toplinski gubici solarnog sustava [kWh]."),
        DisplayName("Q sol,ls,rbl"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_ls_rbl_m
        {
            get { return _Q_sol_ls_rbl_m; }
            set
            {
                if (_Q_sol_ls_rbl_m != value)
                {
                    _Q_sol_ls_rbl_m = value;
                }
            }
        }
        #endregion

        #region W_sol_aux
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Potrebna pomoćna energija sunčanog sustava [kWh]."),
        DisplayName("W sol,aux m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti W_sol_aux_m
        {
            get { return _W_sol_aux_m; }
            set
            {
                if (_W_sol_aux_m != value)
                {
                    _W_sol_aux_m = value;
                }
            }
        }
        #endregion

        #region Q_bu_ls_m
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Smanjenje iznosa isporučene energije dodatnom generatoru (izvoru) topline [kWh]."),
        DisplayName("Q bu,ls,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_bu_ls_m
        {
            get { return _Q_bu_ls_m; }
            set
            {
                if (_Q_bu_ls_m != value)
                {
                    _Q_bu_ls_m = value;
                }
            }
        }
        #endregion

        #region Q_sol_aux_rvd
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Vraćena pomoćna energija sunčanog sustava [kWh]."),
        DisplayName("Q sol,aux,rvd,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_aux_rvd_m
        {
            get { return _Q_sol_aux_rvd_m; }
            set
            {
                if (_Q_sol_aux_rvd_m != value)
                {
                    _Q_sol_aux_rvd_m = value;
                }
            }
        }
        #endregion

        #region Q_sol_aux_rbl
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristiva pomoćna energija sunčanog sustava [kWh]."),
        DisplayName("Q sol,aux,rbl,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_aux_rbl_m
        {
            get { return _Q_sol_aux_rbl_m; }
            set
            {
                if (_Q_sol_aux_rbl_m != value)
                {
                    _Q_sol_aux_rbl_m = value;
                }
            }
        }
        #endregion

        #region Q_bu
        [Browsable(false)]
        public MjesecneVrijednosti Q_bu_m
        {
            get
            {
                // Maps to the field _Q_HW_bu_m: the combined backup heat before it is split into
                // Q_H_bu_m and Q_W_bu_m.
                return _Q_HW_bu_m;
            }
            set
            {
                if (_Q_HW_bu_m != value)
                {
                    _Q_HW_bu_m = value;
                }
            }
        }
        #endregion

        #region Q_H_bu_dhw
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinska energija koju mora dati dodatni generator (izvor) topline za sustav grijanja  [kWh]."),
        DisplayName("Q H,bu"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_bu_m
        {
            get { return _Q_H_bu_m; }
            set
            {
                if (_Q_H_bu_m != value)
                {
                    _Q_H_bu_m = value;
                }
            }
        }
        #endregion

        #region Q_W_bu_dhw
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinska energija koju mora dati dodatni generator (izvor) topline za sustav PTV-a [kWh]."),
        DisplayName("Q W,bu"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_W_bu_m
        {
            get { return _Q_W_bu_m; }
            set
            {
                if (_Q_W_bu_m != value)
                {
                    _Q_W_bu_m = value;
                }
            }
        }
        #endregion


        #region Q_sol_renew_m
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Obnovljiva energija prikupljena sunčanim sustavom [kWh]."),
        DisplayName("Q sol,renew,m"), ReadOnly(true),
        Category("05. Izlazni podaci"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_renew_m
        {
            get { return _Q_sol_renew_m; }
            set
            {
                if (_Q_sol_renew_m != value)
                {
                    _Q_sol_renew_m = value;
                }
            }
        }
        #endregion


        #region Q_bu_ls_m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinski gubici razvoda između solarnog sustava i dodatnog generatora topline za grijanej[kWh]."),
        DisplayName("Q H bu,dis,ls,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_bu_dis_ls_m
        {
            get { return _Q_H_bu_dis_ls_m; }
            set
            {
                if (_Q_H_bu_dis_ls_m != value)
                {
                    _Q_H_bu_dis_ls_m = value;
                }
            }
        }
        #endregion

        #region Q_W_bu_ls_m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinski gubici razvoda između solarnog sustava i dodatnog generatora topline za PTV [kWh]."),
        DisplayName("Q W bu,dis,ls,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_W_bu_dis_ls_m
        {
            get { return _Q_W_bu_dis_ls_m; }
            set
            {
                if (_Q_W_bu_dis_ls_m != value)
                {
                    _Q_W_bu_dis_ls_m = value;
                }
            }
        }
        #endregion

        #region Q_sol_st_ls_rbl_m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristivi toplinski gubici sunčanog spremnika [kWh]."),
        DisplayName("Q sol,st,ls,rbl.m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_st_ls_rbl_m
        {
            get { return _Q_sol_st_ls_rbl_m; }
            set
            {
                if (_Q_sol_st_ls_rbl_m != value)
                {
                    _Q_sol_st_ls_rbl_m = value;
                }
            }
        }
        #endregion

        #region Q_H_bu_dis_ls_rbl_m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristivi toplinski gubici razvoda grijanja između solarnog sustava i dodatnog generatora topline [kWh]."),
        DisplayName("Q H,bu,dis,ls,rbl,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_bu_dis_ls_rbl_m
        {
            get { return _Q_H_bu_dis_ls_rbl_m; }
            set
            {
                if (_Q_H_bu_dis_ls_rbl_m != value)
                {
                    _Q_H_bu_dis_ls_rbl_m = value;
                }
            }
        }
        #endregion

        #region Q_W_bu_dis_ls_rbl_m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristivi toplinski gubici razvoda PTV-a između solarnog sustava i dodatnog generatora topline [kWh]."),
        DisplayName("Q W,bu,dis,ls,rbl,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_W_bu_dis_ls_rbl_m
        {
            get { return _Q_W_bu_dis_ls_rbl_m; }
            set
            {
                if (_Q_W_bu_dis_ls_rbl_m != value)
                {
                    _Q_W_bu_dis_ls_rbl_m = value;
                }
            }
        }
        #endregion

        #region Q_bu_dis_ls_rbl_m

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Iskoristivi toplinski gubici između solarnog sustava i dodatnog generatora topline [kWh]."),
        DisplayName("Q W,bu,dis,ls,rbl,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_bu_dis_ls_rbl_m
        {
            get { return _Q_bu_dis_ls_rbl_m; }
            set
            {
                if (_Q_bu_dis_ls_rbl_m != value)
                {
                    _Q_bu_dis_ls_rbl_m = value;
                }
            }
        }
        #endregion
        #region Q_sol_rvd_rbl
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Ukupno vraćena i iskorištena toplinska energija [kWh]."),
        DisplayName("Q sol,rvd/rbl,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_rvd_rbl_m
        {
            get { return _Q_sol_rvd_rbl_m; }
            set { _Q_sol_rvd_rbl_m = value; }
        }
        #endregion

        #region Q_sol_rvd_rbl_grijano - iskoristiva energija samo u sezoni grijanja

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Ukupno vraćena i iskorištena toplinska energija tokom sezone grijanja [kWh]."),
        DisplayName("Q sol,rvd/rbl,m - grijano"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_rvd_rbl_m_grijano
        {
            get { return _Q_sol_rvd_rbl_m_grijano; }
            set { _Q_sol_rvd_rbl_m_grijano = value; }
        }
        #endregion

        #region Q_sol_rvd_rbl_negrijano - neiskoristiva energija izvan sezone grijanja

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Ukupno vraćena i iskorištena toplinska energija izvan sezone grijanja [kWh]."),
        DisplayName("Q sol,rvd/rbl,m - negrijano"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_sol_rvd_rbl_m_negrijano
        {
            get { return _Q_sol_rvd_rbl_m_negrijano; }
            set { _Q_sol_rvd_rbl_m_negrijano = value; }
        }
        #endregion

        #region Q_gen_sol

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinski gubici spremnika i primarne cirkulacije u sunčanom sustavu koje nadoknađuje dodatni generator (izvor) - Sezona grijanja [kWh]."),
        DisplayName("Q gen,sol,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_gen_sol_m
        {
            get { return _Q_gen_sol_m; }
            set { _Q_gen_sol_m = value; }
        }
        #endregion

        #region Q_gen_sol_nrvd

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Neiskorišteni toplinski gubici spremnika i primarne cirkulacije koju nadoknađuje dodatni generator (izvor) topline [kWh]."),
        DisplayName("Q gen,sol,nrvd,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_gen_sol_nrvd_m
        {
            get { return _Q_gen_sol_nrvd_m; }
            set { _Q_gen_sol_nrvd_m = value; }
        }
        #endregion


        #region Q_gen_in_m
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinska energija koju je potrebno isporučiti podsustavu proizvodnje tj. dodatnom generatoru (izvoru) [kWh]."),
        DisplayName("Q gen,in,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_gen_in_m
        {
            get { return _Q_gen_in_m; }
            set
            {
                if (_Q_gen_in_m != value)
                {
                    _Q_gen_in_m = value;
                }
            }
        }
        #endregion


        #region Polja i pripadajuća SVOJSTVA Sirove ulazne varijable

        #region t_aux
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Mjesečno vrijeme rada pumpe [h]."),
        DisplayName("t aux,m"), ReadOnly(true),
        Category("04. Proračun pomoćne energije"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti t_aux_m
        {
            get { return _t_aux_m; }
            set
            {
                if (_t_aux_m != value)
                {
                    _t_aux_m = value;
                }
            }
        } 
        #endregion

        #region t_bu_aux
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Mjesečno vrijeme rada pumpe primarne cirkulacije između spremnika i dodatnog generatora topline [h]"),
        DisplayName("t bu,aux,m"), ReadOnly(true),
        Category("04. Proračun pomoćne energije"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti t_bu_aux_m
        {
            get { return _t_bu_aux_m; }
            set
            {
                if (_t_bu_aux_m != value)
                {
                    _t_bu_aux_m = value;
                }
            }
        }
        #endregion

        #region W_bu_aux_nom

        [TypeConverter(typeof(GenericHgConverter)),
        Description("Pomoćna energija za pogon pumpi primarne cirkulacije između spremnika i dodatnog generatora topline [kWh]."),
        DisplayName("W bu,aux,nom,m"), ReadOnly(true),
        Category("04. Proračun pomoćne energije"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti W_bu_aux_nom_m
        {
            get { return _w_bu_aux_nom_m; }
            set
            {
                if (_w_bu_aux_nom_m != value)
                {
                    _w_bu_aux_nom_m = value;
                }
            }
        }

        #endregion

        #region W_bu_aux
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Smanjeni iznos mjesečne potrošnje električne energije za pogon pomoćnih uređaja dodatnog generatora uslijed rada sunčanog sustava [kWh]."),
        DisplayName("W bu,aux,m"), ReadOnly(true),
        Category("04. Proračun pomoćne energije"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti W_bu_aux_m
        {
            get { return _w_bu_aux_m; }
            set
            {
                if (_w_bu_aux_m != value)
                {
                    _w_bu_aux_m = value;
                }
            }
        } 
        #endregion

        #region W_col_aux_in
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Pomoćna energija za pogon pumpi kolektorskog kruga [kWh]."),
        DisplayName("W col,aux,m"), ReadOnly(true),
        Category("04. Proračun pomoćne energije"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti W_col_aux_m
        {
            // Backed by _w_col_aux_in_m; the property name drops the "_in" part.
            get { return _w_col_aux_in_m; }
            set
            {
                if (_w_col_aux_in_m != value)
                {
                    _w_col_aux_in_m = value;
                }
            }
        }
        #endregion

        #region Theta_a_avg
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Prosječna temepratura zraka oko spremnika (računa se po mjesecima) [°C]."),
        DisplayName("Θ a, avg"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Theta_a_avg
        {
            get { return _theta_a_avg; }
            set
            {
                if (_theta_a_avg != value)
                {
                    _theta_a_avg = value;
                }
            }
        } 
        #endregion

        #region Q_H_sol_st_ls
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinski gubici sunčanog spremnika za grijanje [kWh]."),
        DisplayName("Q H,sol,st,ls,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_H_sol_st_ls_m
        {
            get { return _Q_H_sol_st_ls_m; }
            set
            {
                if (_Q_H_sol_st_ls_m != value)
                {
                    _Q_H_sol_st_ls_m = value;
                }
            }
        } 
        #endregion

        #region Q_W_sol_st_ls
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinski gubici sunčanog spremnika za PTV [kWh]."),
        DisplayName("Q W,sol,st,ls,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_W_sol_st_ls_m
        {
            get { return _Q_W_sol_st_ls_m; }
            set
            {
                if (_Q_W_sol_st_ls_m != value)
                {
                    _Q_W_sol_st_ls_m = value;
                }
            }
        } 
        #endregion

        #region Q_st_ls
        [TypeConverter(typeof(GenericHgConverter)),
        Description("Toplinski gubici spremnika [kWh]."),
        DisplayName("Q st,ls,m"), ReadOnly(true),
        Category("04. Proračun toplinskih gubitaka"),
        DefaultValue(""), Browsable(false)]
        public MjesecneVrijednosti Q_st_ls_m
        {
            get { return _Q_st_ls_m; }
            set
            {
                if (_Q_st_ls_m != value)
                {
                    _Q_st_ls_m = value;
                }
            }
        } 
        #endregion
        #endregion

        #endregion

        #region Metode

        /// <summary>
        ///  Unutarnji algoritam za ponovno računanje pojedinih metoda
        /// </summary>
        public override void AzurirajProracun()
        {
            // Inputs must be refreshed first because every step of AzurirajKoeficijente reads the
            // monthly demands, their annual sums and Eta_rvd_m that AzurirajUlaznePodatke
            // produces.
            AzurirajUlaznePodatke();
            AzurirajKoeficijente();
        }

        protected override void AzurirajUlaznePodatke()
        {
            // The base refresh runs before anything that reads base-provided values such as
            // collector and irradiance data.
            base.AzurirajUlaznePodatke();
            // Depends on the attached heating or PTV system through Eta_H_gn_m, so it throws if
            // neither is set.
            Azuriraj_Eta_rvd_m();
            // Fills L_H_m, which later marks a month as heated (non-zero) or not for every
            // recoverable-energy step.
            Azuriraj_Mjesecni_L_H_m();
            Azuriraj_Q_H_sol_us_m();
            // Annual sums must follow their monthly arrays; swapping the order would total the
            // previous run's months.
            Azuriraj_Q_H_sol_us_a();
            Azuriraj_Q_W_sol_us_m();
            Azuriraj_Q_W_sol_us_a();
        }

        /// <summary>
        /// The call order is a dependency chain: A_H needs P_H; X_H needs U_loop, Ni_loop, F_st and
        /// Delta_T_H; W_col_aux_m needs P_aux_nom and t_aux_m; W_bu_aux_m needs F_sol_m; the
        /// recoverable steps need the loss arrays; Q_sol_rvd_rbl_m needs both season parts; and the
        /// H/W backup split needs Q_bu_m, so moving a call reads stale or null arrays.
        /// </summary>
        protected void AzurirajKoeficijente()
        {
            /// Azurira komponente iz TUS-a
            Azuriraj_Eta_rvd();
            
            /// Koeficijenti koji se odnose na sustav grijanja 
            Azuriraj_P_H();
            Azuriraj_A_H();
            
            /// Koeficijenti koji se odnose na sustav PTV
            Azuriraj_P_W();
            Azuriraj_A_W();

            /// Koeficijenti koji se odnose na cijeli sustav
            Azuriraj_f_aux();
            Azuriraj_v_sol();
            Azuriraj_f_st();
            Azuriraj_u_loop_p();
            Azuriraj_ni_loop();
            Azuriraj_u_loop();

            /// Koeficijenti koji se odnose na sustav grijanja 
            Azuriraj_theta_H_ref();
            Azuriraj_delta_T_H();
            Azuriraj_X_H();
            Azuriraj_Y_H();

            /// Koeficijenti koji se odnose na sustav PTV
            Azuriraj_theta_W_ref();
            Azuriraj_delta_T_W();
            Azuriraj_X_W();
            Azuriraj_Y_W();

            /// Koeficijenti koji se odnose na cijeli sustav
            Azuriraj_Q_H_sol_out_m();
            Azuriraj_Q_W_sol_out_m();
            // The PTV maximum has to exist before the PTV storage-loss and PTV distribution-loss
            // steps that read it.
            Azuriraj_Q_W_sol_out_m_max();
            Azuriraj_Q_H_W_sol_us_m();
            Azuriraj_Q_H_W_sol_out_m();
            Azuriraj_f_sol_m();
            Azuriraj_t_aux_m();
            // Nominal collector pump power is set just before it is multiplied by t_aux_m.
            Azuriraj_P_aux_nom();
            Azuriraj_W_col_aux_m();
            Azuriraj_t_bu_aux_m();
            // Either recomputed or left as the user entered it, before W_bu_aux_nom_m uses it.
            Azuriraj_P_bu_aux_nom();
            Azuriraj_W_bu_aux_nom_m();
            Azuriraj_W_bu_aux_m();
            Azuriraj_W_sol_aux_m();
            Azuriraj_Q_sol_aux_rvd_m();
            Azuriraj_Q_sol_aux_rbl_m();
            
            /// Koeficijenti koji se odnose na spremnik
            Azuriraj_U_st();
            // Tank ambient temperature must precede the three storage-loss steps that subtract it
            // from setpoints.
            Azuriraj_Theta_a_avg();
            Azuriraj_Q_H_sol_st_ls_m();
            Azuriraj_Q_W_sol_st_ls_m();
            Azuriraj_Q_st_ls_m();
            

            /// Koeficijenti koji se odnose na razvod
            Azuriraj_Q_H_bu_dis_ls_m();
            Azuriraj_Q_W_bu_dis_ls_m();


            /// Koeficijenti koji se odnose na cijeli sustav
            Azuriraj_Q_sol_ls_m();
            Azuriraj_Q_sol_st_ls_rbl_m();
            Azuriraj_Q_H_bu_dis_ls_rbl_m();
            Azuriraj_Q_W_bu_dis_ls_rbl_m();
            Azuriraj_Q_bu_dis_ls_rbl_m();
            Azuriraj_Q_sol_ls_rbl_m();
            Azuriraj_Q_sol_rvd_rbl_m_grijano();
            Azuriraj_Q_sol_rvd_rbl_m_negrijano();
            // Runs after both seasonal arrays because it only sums them.
            Azuriraj_Q_sol_rvd_rbl_m();
            Azuriraj_Q_gen_sol_m();
            Azuriraj_Q_gen_sol_nrvd_m();
            // Needs Q_gen_sol_m and Q_sol_rvd_rbl_m from just above; the H and W splits then read
            // Q_bu_m.
            Azuriraj_Q_bu_m();
            Azuriraj_Q_H_bu_m();
            Azuriraj_Q_W_bu_m();
            Azuriraj_Q_sol_renew_m();
        }

        #region Koeficijenti koji se odnose na sustav grijanja 
        /// <summary>
        /// metoda koja računa koeficijent P_H koji predstavlja udio isporučene energije za grijanje u ukupnoj
        /// </summary>
        private void Azuriraj_P_H()
        {
            float[] p_H = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Izracunaj_P_H receives the month's heating and PTV demand; with P_W it yields
                // the two shares used to divide the collector area.
                p_H[i] = (float)Izracunaj_P_H(Q_H_sol_us_m.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i]);
            }
            P_H = new MjesecneVrijednosti(p_H, 2);
        }

        /// <summary>
        /// metoda koja računa koeficijent A_H koji predstavlja svijetlu površinu kolektora za potrebe grijanja prostora
        /// </summary>
        private void Azuriraj_A_H()
        {
            float[] a_H = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // The same A_EfektivnaPovrsinaKolektora is passed each month and only P_H varies,
                // so the heating share of area changes month by month.
                a_H[i] = (float)Izracunaj_A_H(A_EfektivnaPovrsinaKolektora, P_H.Vrijednosti[i]);
            }
            A_H = new MjesecneVrijednosti(a_H, 2);
        }

        private void Azuriraj_theta_H_ref()
        {
            float[] theta_H_ref = new float[12];
            for (int i = 0; i < 12; i++)
            {
                theta_H_ref[i] = (float)Postavi_theta_H_ref();
            }
            Theta_H_ref = new MjesecneVrijednosti(theta_H_ref, 2);
        }

        private void Azuriraj_delta_T_H()
        {
            float[] delta_T_H = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Monthly ΔT from this month's heating reference and outdoor average, later passed
                // to Izracunaj_X_H.
                delta_T_H[i] = (float)Izracunaj_delta_T(Theta_H_ref.Vrijednosti[i], Theta_e_avg_m.Vrijednosti[i]);
            }
            Delta_T_H = new MjesecneVrijednosti(delta_T_H, 2);
        }

        private void Azuriraj_X_H()
        {
            float[] x_H = new float[12];

            for (int i = 0; i < 12; i++)
            {
                // A month without heating demand is set to 0 without calling Izracunaj_X_H, whose
                // last argument is that same demand.
                if (Q_H_sol_us_m.Vrijednosti[i] == 0)
                {
                    x_H[i] = 0;
                }
                else
                {
                    // Month length in hours from MjesecCollection, indexed 0-11 in the same order
                    // as every array here.
                    int t_m = MjesecCollection.Instance[i].BrojSati;
                    x_H[i] = (float)Izracunaj_X_H(A_H.Vrijednosti[i], U_loop, Ni_loop, Delta_T_H.Vrijednosti[i], F_st, t_m, Q_H_sol_us_m.Vrijednosti[i]);
                }

            }
            X_H = new MjesecneVrijednosti(x_H, 2);
        }

        private void Azuriraj_Y_H()
        {
            float[] y_H = new float[12];

            for (int i = 0; i < 12; i++)
            {
                if (Q_H_sol_us_m.Vrijednosti[i] == 0)
                {
                    y_H[i] = 0;
                }
                else
                {
                    int t_m = MjesecCollection.Instance[i].BrojSati;
                    // Y combines the heating area with the IAM factor, collector efficiency n0,
                    // Ni_loop and the month's irradiance over t_m hours, relative to the heating
                    // demand.
                    y_H[i] = (float)Izracunaj_Y_H(A_H.Vrijednosti[i], Korisnicki_IAM, UcinkovitostKolektora_n0, Ni_loop, Mjesecni_I_m.Vrijednosti[i], t_m, Q_H_sol_us_m.Vrijednosti[i]);
                }
            }
            Y_H = new MjesecneVrijednosti(y_H, 2);
        }

        #endregion

        #region Koeficijenti koji se odnose na sustav PTV
        
        /// <summary>
        /// metoda koja računa koeficijent P_W koji predstavlja udio isporučene energije za PTV u ukupnoj
        /// </summary>
        private void Azuriraj_P_W()
        {
            float[] p_W = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Same inputs as P_H in the same order; the base calculator returns the PTV share.
                p_W[i] = (float)Izracunaj_P_W(Q_H_sol_us_m.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i]);
            }
            P_W = new MjesecneVrijednosti(p_W, 2);
        }
        
        /// <summary>
        /// metoda koja računa koeficijent A_W koji predstavlja svijetlu površinu kolektora za potrebe PTV-a
        /// </summary>
        private void Azuriraj_A_W()
        {
            float[] a_W = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // PTV area follows the same pattern as A_H, weighting the effective collector area
                // by this month's P_W.
                a_W[i] = (float)Izracunaj_A_W(A_EfektivnaPovrsinaKolektora, P_W.Vrijednosti[i]);
            }
            A_W = new MjesecneVrijednosti(a_W, 2);
        }

        private void Azuriraj_theta_W_ref()
        {
            float[] theta_W_ref = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Unlike the heating reference, this one varies by month because it takes the
                // month's outdoor average along with Theta_w and Theta_cw.
                theta_W_ref[i] = (float)Izracunaj_theta_ref_PTV(Theta_w, Theta_cw, Theta_e_avg_m.Vrijednosti[i]);
            }
            Theta_W_ref = new MjesecneVrijednosti(theta_W_ref, 2);
        }

        private void Azuriraj_delta_T_W()
        {
            float[] delta_T_W = new float[12];
            for (int i = 0; i < 12; i++)
            {
                delta_T_W[i] = (float)Izracunaj_delta_T(Theta_W_ref.Vrijednosti[i], Theta_e_avg_m.Vrijednosti[i]);
            }
            Delta_T_W = new MjesecneVrijednosti(delta_T_W, 2);
        }

        private void Azuriraj_X_W()
        {
            
            float[] x_W = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Same zero-demand rule as X_H: months with no PTV demand skip the calculator and
                // get 0.
                if (Q_W_sol_us_m.Vrijednosti[i] == 0)
                {
                    x_W[i] = 0;
                }
                else 
                {
                    int t_m = MjesecCollection.Instance[i].BrojSati;
                    x_W[i] = (float)Izracunaj_X_W(A_W.Vrijednosti[i], U_loop, Ni_loop, Delta_T_W.Vrijednosti[i], F_st, t_m, Q_W_sol_us_m.Vrijednosti[i]);
                }
                
            }
            X_W = new MjesecneVrijednosti(x_W, 2);            
        }

        protected void Azuriraj_Y_W()
        {
            float[] y_W = new float[12];
            for (int i = 0; i < 12; i++)
            {
                if (Q_W_sol_us_m.Vrijednosti[i] == 0)
                {
                    y_W[i] = 0;
                }
                else 
                {
                    int t_m = MjesecCollection.Instance[i].BrojSati;
                    // Mirrors Y_H with the PTV area and PTV demand.
                    y_W[i] = (float)Izracunaj_Y_W(A_W.Vrijednosti[i], Korisnicki_IAM, UcinkovitostKolektora_n0, Ni_loop, Mjesecni_I_m.Vrijednosti[i], t_m, Q_W_sol_us_m.Vrijednosti[i]);
                }
            }
            Y_W = new MjesecneVrijednosti(y_W, 2);
        }
        #endregion

        #region Koeficijenti koji se odnose na cijeli sustav

        protected void Azuriraj_Q_H_sol_out_m()
        {
            float[] q_H_sol_out_max = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Usable heating output for the month from demand, storage type
                // (NacinPohraneTopline) and the month's X and Y.
                q_H_sol_out_max[i] = (float)Izracunaj_Q_H_sol_out_iskoristivo(Q_H_sol_us_m.Vrijednosti[i], NacinPohraneTopline, X_H.Vrijednosti[i], Y_H.Vrijednosti[i]);
            }
            Q_H_sol_out_m = new MjesecneVrijednosti(q_H_sol_out_max, 2);
        }

        protected void Azuriraj_Q_W_sol_out_m()
        {
            float[] q_W_sol_out_max = new float[12];
            for (int i = 0; i < 12; i++)
            {
                q_W_sol_out_max[i] = (float)Izracunaj_Q_W_sol_out_iskoristivo(Q_W_sol_us_m.Vrijednosti[i], NacinPohraneTopline, X_W.Vrijednosti[i], Y_W.Vrijednosti[i]);
            }
            Q_W_sol_out_m = new MjesecneVrijednosti(q_W_sol_out_max, 2);
        }

        protected void Azuriraj_Q_W_sol_out_m_max()
        {
            float[] q_W_sol_out_max = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Same arguments as the usable PTV output; only the calculator differs.
                q_W_sol_out_max[i] = (float)Izracunaj_Q_W_sol_out_max(Q_W_sol_us_m.Vrijednosti[i], NacinPohraneTopline, X_W.Vrijednosti[i], Y_W.Vrijednosti[i]);
            }
            Q_W_sol_out_m_max = new MjesecneVrijednosti(q_W_sol_out_max, 2);
        }

        protected void Azuriraj_Q_H_W_sol_us_m()
        {
            float[] q_H_W_sol_us_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Combined monthly demand of both uses, reported as Q_H_W_sol_us_m.
                q_H_W_sol_us_m[i] = (float)Izracunaj_Q_H_W_sol_us(Q_H_sol_us_m.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i]);
            }
            Q_H_W_sol_us_m = new MjesecneVrijednosti(q_H_W_sol_us_m, 2);
        }

        protected void Azuriraj_Q_H_W_sol_out_m()
        {
            float[] q_H_W_sol_out = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Combined usable output; it uses Q_W_sol_out_m, not the PTV maximum.
                q_H_W_sol_out[i] = (float)Izracunaj_Q_H_W_sol_out(Q_H_sol_out_m.Vrijednosti[i], Q_W_sol_out_m.Vrijednosti[i]);
            }
            Q_H_W_sol_out_m = new MjesecneVrijednosti(q_H_W_sol_out, 2);
        }
        protected void Azuriraj_f_sol_m()
        {
            float[] f_sol = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Solar fraction from both usable outputs against both demands.
                f_sol[i] = (float)Izracunaj_f_sol(Q_H_sol_out_m.Vrijednosti[i], Q_W_sol_out_m.Vrijednosti[i], Q_H_sol_us_m.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i]);
            }
            F_sol_m = new MjesecneVrijednosti(f_sol, 2);
        }

        protected void Azuriraj_t_aux_m()
        {
            float[] t_aux = new float[12];
            for (int i = 0; i < 12; i++)
            {                
                    // Pump hours depend on this month's irradiation relative to the annual
                    // E_sol_in_a, so sunnier months get more run time.
                    t_aux[i] = (float)Izracunaj_t_aux(E_sol_in_m.Vrijednosti[i], E_sol_in_a);                
            }
            t_aux_m = new MjesecneVrijednosti(t_aux, 2);
        }

        protected void Azuriraj_W_col_aux_m()
        {
            float[] w_col_aux = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Collector-loop electricity from the nominal pump power P_aux_nom and this
                // month's pump hours.
                w_col_aux[i] = (float)Izracunaj_W_col_aux(P_aux_nom, t_aux_m.Vrijednosti[i]);
            }
            W_col_aux_m = new MjesecneVrijednosti(w_col_aux, 2);
        }

        protected void Azuriraj_t_bu_aux_m()
        {
            float[] t_bu_aux = new float[12];
            for (int i=0; i<12; i++)
            {
                // Backup pump hours follow each month's share of the annual combined demand.
                t_bu_aux[i] = (float)Izracunaj_t_bu_aux(Q_H_sol_us_m.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i], Q_H_sol_us_a, Q_W_sol_us_a);
            }
            t_bu_aux_m = new MjesecneVrijednosti(t_bu_aux, 2);
        }

        protected double Izracunaj_t_bu_aux(double q_H_sol_us, double q_W_sol_us, double q_H_sol_us_a, double q_W_sol_us_a)
        {
            // For example H = 300 and W = 100 kWh in a month with annual totals 3000 and 1000
            // gives 1000 × 400 / 4000 = 100 h; with both annual totals 0 the division is not
            // finite and the check below resets it.
            double result = 1000 * ((q_H_sol_us + q_W_sol_us) / (q_H_sol_us_a + q_W_sol_us_a));
            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0;
            }
            return result;
        }

        protected float Izracunaj_Eta_rvd_m(float eta_H_gn_m)
        {
            float result = 0;
            // The monthly recovery factor is a fixed 80% of the generator factor, e.g. 0.9 gives
            // 0.72.
            result = 0.8F * eta_H_gn_m;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        protected void Azuriraj_P_bu_aux_nom()
        {
            // A user-entered P_bu_aux_nom is kept as is; only without that flag are the flow and
            // power recomputed.
            if (!ChkKorisnickiUnos_P_bu_aux_nom)
            {
                // The flow from P_gen_nom is stored first because the pump power is computed from
                // Delta_p and that flow.
                V_protok = Izracunaj_V_protok(P_gen_nom);
                P_bu_aux_nom = Izracunaj_P_bu_aux_nom(Delta_p, V_protok);
                       
            }
        }

        protected void Azuriraj_W_bu_aux_nom_m()
        {
            float[] w_bu_aux_nom_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Nominal backup-loop electricity from P_bu_aux_nom and this month's backup pump
                // hours.
                w_bu_aux_nom_m[i] = (float)Izracunaj_W_bu_aux_nom(P_bu_aux_nom, t_bu_aux_m.Vrijednosti[i]);
            }
            W_bu_aux_nom_m = new MjesecneVrijednosti(w_bu_aux_nom_m, 2);
        }

        protected void Azuriraj_W_bu_aux_m()
        {
            float[] w_bu_aux_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // The nominal value is reduced using this month's solar fraction F_sol_m.
                w_bu_aux_m[i] = (float)Izracunaj_W_bu_aux(W_bu_aux_nom_m.Vrijednosti[i], F_sol_m.Vrijednosti[i]);
            }
            W_bu_aux_m = new MjesecneVrijednosti(w_bu_aux_m, 2);
        }

        private void Azuriraj_Q_bu_ls_m()
        {
            float[] q_bu_ls = new float[12];
            Q_bu_ls_m = new MjesecneVrijednosti(q_bu_ls, 2);
        }

        private float Izracunaj_Q_bu_ls_m(float q_gen_in_ns, float q_gen_in)
        {
            float result = q_gen_in_ns - q_gen_in;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        protected void Azuriraj_W_sol_aux_m()
        {
            float[] w_sol_aux = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Total solar auxiliary electricity from the collector-loop and backup-loop parts.
                w_sol_aux[i] = (float)Izracunaj_W_sol_aux(W_col_aux_m.Vrijednosti[i], W_bu_aux_m.Vrijednosti[i]);
            }
            W_sol_aux_m = new MjesecneVrijednosti(w_sol_aux, 2);
        }

        protected void Azuriraj_Q_sol_aux_rvd_m()
        {
            float[] q_sol_aux_rvd = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Returned auxiliary energy is derived from the month's total auxiliary
                // electricity alone.
                q_sol_aux_rvd[i] = (float)Izracunaj_Q_sol_aux_rvd(W_sol_aux_m.Vrijednosti[i]);
            }
            Q_sol_aux_rvd_m = new MjesecneVrijednosti(q_sol_aux_rvd, 2);
        }

        protected void Azuriraj_Q_sol_aux_rbl_m()
        {
            float[] q_sol_aux_rbl = new float[12];
            for (int i = 0; i < 12; i++)
            {
                /// Ako nije grijano
                if (L_H_m.Vrijednosti[i] == 0)
                {
                    q_sol_aux_rbl[i] = 0;
                }

                /// Ako je grijano
                else
                {
                    // Only heated months count recoverable auxiliary energy, scaled with
                    // SmjestajSolarnogSustava.K.
                    q_sol_aux_rbl[i] = (float)Izracunaj_Q_sol_aux_rbl(SmjestajSolarnogSustava.K, W_sol_aux_m.Vrijednosti[i]);
                }
            }
            Q_sol_aux_rbl_m = new MjesecneVrijednosti(q_sol_aux_rbl, 2);
        }
        #endregion

        #region Koeficijenti koji se odnose na spremnik
        protected void Azuriraj_Theta_a_avg()
        {
            float[] theta_a_avg = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Tank ambient temperature from the outdoor average and SmjestajSolarnogSustava.K,
                // month by month.
                theta_a_avg[i] = (float)Izracunaj_Theta_a_avg(Theta_e_avg_m.Vrijednosti[i], SmjestajSolarnogSustava.K);
            }
            Theta_a_avg = new MjesecneVrijednosti(theta_a_avg, 2);
        }

        private void Azuriraj_Q_H_sol_st_ls_m()
        {
            float[] q_H_sol_st_ls = new float[12];
            for (int i = 0; i < 12; i++)
            {
                int t_m = MjesecCollection.Instance[i].BrojSati;
                // Passes the usable Q_H_sol_out_m into the parameter named q_H_sol_out_max, and
                // the month length in hours as t_m.
                q_H_sol_st_ls[i] = Izracunaj_Q_H_sol_st_ls_m(U_st, Theta_H_setpoint, Theta_a_avg.Vrijednosti[i], Q_H_sol_out_m.Vrijednosti[i], Q_H_sol_us_m.Vrijednosti[i], t_m);
            }
            Q_H_sol_st_ls_m = new MjesecneVrijednosti(q_H_sol_st_ls, 2);
        }

        /// <summary>
        /// Loss = U_st × (setpoint − ambient) × (output / demand) × t_m / 1000; e.g. 2 × (60 − 20)
        /// × 0.5 × 744 / 1000 = 29.76.
        /// </summary>
        private float Izracunaj_Q_H_sol_st_ls_m(double u_st, double theta_setpoint_H, float theta_a_avg, float q_H_sol_out_max, float q_H_sol_us, float t_m)
        {
            /// t_m u satima
            float result = (float)(u_st * (theta_setpoint_H - theta_a_avg) * (q_H_sol_out_max / q_H_sol_us) * (t_m) / 1000);

            // A month with zero heating demand makes the ratio not finite; such a result is reset
            // here when NumberIsValid rejects it.
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        private void Azuriraj_Q_W_sol_st_ls_m()
        {
            float[] q_W_sol_st_ls = new float[12];
            // Iterates the month list from MjesecCollection; index i lines up with the 12-slot
            // arrays.
            List<Mjesec> listaMjeseca = MjesecCollection.Instance.GetListaMjeseca();
            for (int i = 0; i < listaMjeseca.Count; i++)
            {
                int t_m = listaMjeseca[i].BrojSati;
                // The PTV loss scales with the PTV maximum output, not with the usable
                // Q_W_sol_out_m.
                q_W_sol_st_ls[i] = Izracunaj_Q_W_sol_st_ls_m(U_st, Theta_W_setpoint, Theta_a_avg.Vrijednosti[i], Q_W_sol_out_m_max.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i], t_m);
            }
            Q_W_sol_st_ls_m = new MjesecneVrijednosti(q_W_sol_st_ls, 2);
        }

        private float Izracunaj_Q_W_sol_st_ls_m(double u_st, double theta_setpoint_W, float theta_a_avg, float q_W_sol_out_max, float q_W_sol_us, int t_m)
        {
            /// t_m u satima
            float result = (float)(u_st * (theta_setpoint_W - theta_a_avg) * (q_W_sol_out_max / q_W_sol_us) * (t_m) / 1000);
            // Same zero-demand handling as the heating storage loss.
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        protected void Azuriraj_Q_st_ls_m()
        {
            float[] q_st_ls = new float[12];

            List<Mjesec> listaMjeseca = MjesecCollection.Instance.GetListaMjeseca();
            for (int i = 0; i < 12; i++)
            {
                int t_m = listaMjeseca[i].BrojSati;

                // Total tank loss uses V_nom and the PTV setpoint for every month, with no
                // dependence on solar output.
                q_st_ls[i] = Izracunaj_Q_st_ls_m(V_nom, Theta_W_setpoint, Theta_a_avg.Vrijednosti[i], t_m);
            }
            Q_st_ls_m = new MjesecneVrijednosti(q_st_ls, 2);
        }

        /// <summary>
        /// Loss = 0.16 × √V_nom × (setpoint − ambient) × t_m / 1000; e.g. V_nom 300, 55 − 20 °C and
        /// 720 h give 0.16 × 17.32 × 35 × 720 / 1000 ≈ 69.8.
        /// </summary>
        private float Izracunaj_Q_st_ls_m(double v_nom, double theta_setpoint_W, float theta_a_avg, int t_m)
        {
            float result = 0;
            /// t_m u satima
            result = (float)(0.16F * Math.Pow(v_nom, 0.5) * (theta_setpoint_W - theta_a_avg) * t_m / 1000);
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }
        #endregion

        #region Koeficijenti koji se odnose na razvod
        protected void Azuriraj_Q_H_bu_dis_ls_m()
        {
            float[] q_H_bu_dis_ls_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // The usable heating output is passed where the parameter is named
                // q_H_sol_out_max.
                q_H_bu_dis_ls_m[i] = Izracunaj_Q_H_bu_dis_ls_m(IzolacijaCjevovoda.Izol, Q_H_sol_us_m.Vrijednosti[i], Q_H_sol_out_m.Vrijednosti[i]);
            }
            Q_H_bu_dis_ls_m = new MjesecneVrijednosti(q_H_bu_dis_ls_m, 2);
        }

        /// <summary>
        /// Metoda koja računa toplinske gubitke razvoda između solarnog sustava i dodatnog generatora topline za grijanje
        /// </summary>
        /// <param name="izol">Gustoća toplinskog toka kroz cjevovode podsustava solarnog sustava i dodatnog generatora topline [W/m2]</param>
        /// <param name="q_H_sol_us">Potrebna godišnje izlazna toplina iz podsustava namijenjena za grijanje prostora</param>
        /// <param name="q_H_sol_out_max">Maksimalna isporučena sunčeva energija u sustav - dio za grijanje prostora [kWh]</param>
        /// <returns></returns>
        private float Izracunaj_Q_H_bu_dis_ls_m(float izol, float q_H_sol_us, float q_H_sol_out_max)
        {
            float result = 0;
            // Demand cancels out, so for non-zero demand the result equals izol × output, e.g.
            // 0.05 × 200 = 10; zero demand produces 0 × NaN, which the check resets.
            result = izol * q_H_sol_us * (q_H_sol_out_max / q_H_sol_us);
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        protected void Azuriraj_Q_W_bu_dis_ls_m()
        {
            float[] q_W_bu_dis_ls_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // PTV distribution loss uses the PTV maximum output, matching the PTV storage-loss
                // step.
                q_W_bu_dis_ls_m[i] = Izracunaj_Q_W_bu_dis_ls_m(IzolacijaCjevovoda.Izol, Q_W_sol_us_m.Vrijednosti[i], Q_W_sol_out_m_max.Vrijednosti[i]);
            }
            Q_W_bu_dis_ls_m = new MjesecneVrijednosti(q_W_bu_dis_ls_m, 2);
        }

        /// <summary>
        /// Metoda koja računa toplinske gubitke razvoda između solarnog sustava i dodatnog generatora topline za PTV
        /// </summary>
        /// <param name="izol">Gustoća toplinskog toka kroz cjevovode podsustava solarnog sustava i dodatnog generatora topline [W/m2]</param>
        /// <param name="q_W_sol_us">Potrebna godišnje izlazna toplina iz podsustava namijenjena za PTV</param>
        /// <param name="q_W_sol_out_max">Maksimalna isporučena sunčeva energija u sustav - dio za PTV [kWh]</param>
        /// <returns></returns>
        private float Izracunaj_Q_W_bu_dis_ls_m(float izol, float q_W_sol_us, float q_W_sol_out_max)
        {
            float result = 0;
            // As for heating, this reduces to izol × maximum output whenever PTV demand is
            // non-zero.
            result = izol * q_W_sol_us * (q_W_sol_out_max / q_W_sol_us);
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }
        #endregion

        #region Koeficijenti koji se odnose na cijeli sustav
        /// <summary>
        /// Metoda koja računa ukupne toplinske gubitke solarnog sustava (ukupni toplinski gubici spremnika i razvoda između spremnika i dodatnog generatora)
        /// </summary>
        protected void Azuriraj_Q_sol_ls_m()
        {
            float[] q_sol_ls_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Total solar-system loss from both storage parts and both distribution parts.
                q_sol_ls_m[i] = (float)Izracunaj_Q_sol_ls(Q_H_sol_st_ls_m.Vrijednosti[i], Q_W_sol_st_ls_m.Vrijednosti[i], Q_H_bu_dis_ls_m.Vrijednosti[i], Q_W_bu_dis_ls_m.Vrijednosti[i]);
            }
            Q_sol_ls_m = new MjesecneVrijednosti(q_sol_ls_m, 2);
        }

        protected void Azuriraj_Q_sol_st_ls_rbl_m()
        {
            float[] q_sol_st_ls_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {

                // An L_H_m value of 0 marks a month without heating, where no loss counts as
                // recoverable.
                if (L_H_m.Vrijednosti[i] == 0)
                {
                    q_sol_st_ls_rbl_m[i] = 0;
                }
                else
                {
                    // Recoverable storage loss from both storage-loss parts and
                    // SmjestajSolarnogSustava.K.
                    q_sol_st_ls_rbl_m[i] = (float)Izracunaj_Q_sol_st_ls_rbl(SmjestajSolarnogSustava.K, Q_H_sol_st_ls_m.Vrijednosti[i], Q_W_sol_st_ls_m.Vrijednosti[i]);
                }
            }
            Q_sol_st_ls_rbl_m = new MjesecneVrijednosti(q_sol_st_ls_rbl_m, 2);
        }

        protected void Azuriraj_Q_H_bu_dis_ls_rbl_m()
        {
            float[] q_H_bu_dis_ls_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                if (L_H_m.Vrijednosti[i] == 0)
                {
                    q_H_bu_dis_ls_rbl_m[i] = 0;
                }
                else
                {
                    // Heating distribution loss becomes recoverable only in heated months, via the
                    // same K-based helper as PTV.
                    q_H_bu_dis_ls_rbl_m[i] = (float)Izracunaj_Q_bu_dis_ls_rbl(SmjestajSolarnogSustava.K, Q_H_bu_dis_ls_m.Vrijednosti[i]);
                }
            }
            Q_H_bu_dis_ls_rbl_m = new MjesecneVrijednosti(q_H_bu_dis_ls_rbl_m, 2);
        }

        protected void Azuriraj_Q_W_bu_dis_ls_rbl_m()
        {
            float[] q_W_bu_dis_ls_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                if (L_H_m.Vrijednosti[i] == 0)
                {
                    q_W_bu_dis_ls_rbl_m[i] = 0;
                }
                else
                {
                    q_W_bu_dis_ls_rbl_m[i] = (float)Izracunaj_Q_bu_dis_ls_rbl(SmjestajSolarnogSustava.K, Q_W_bu_dis_ls_m.Vrijednosti[i]);
                }
            }
            Q_W_bu_dis_ls_rbl_m = new MjesecneVrijednosti(q_W_bu_dis_ls_rbl_m, 2);
        }

        protected void Azuriraj_Q_bu_dis_ls_rbl_m()
        {
            float[] q_bu_dis_ls_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Plain sum of the two recoverable distribution parts, with no validity check;
                // both are already 0 outside heated months.
                q_bu_dis_ls_rbl_m[i] = Q_H_bu_dis_ls_rbl_m.Vrijednosti[i] + Q_W_bu_dis_ls_rbl_m.Vrijednosti[i];
            }
            Q_bu_dis_ls_rbl_m = new MjesecneVrijednosti(q_bu_dis_ls_rbl_m, 2);
        }

        protected void Azuriraj_Eta_rvd_m()
        {
            float[] eta_rvd_m = new float[12];
            for (int i = 0; i < 12; i++)
            {   
                // The Eta_H_gn_m getter walks the system chain again on each of the twelve
                // iterations.
                eta_rvd_m[i] = Izracunaj_Eta_rvd_m(Eta_H_gn_m[i]);
            }
            Eta_rvd_m = new MjesecneVrijednosti(eta_rvd_m, 2);
        }

        protected void Azuriraj_Q_sol_ls_rbl_m()
        {
            float[] q_sol_ls_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                if (L_H_m.Vrijednosti[i] == 0)
                {
                    q_sol_ls_rbl_m[i] = 0;
                }
                else
                {
                    // In heated months the recoverable total combines recoverable storage loss,
                    // both recoverable distribution losses and recoverable auxiliary energy.
                    q_sol_ls_rbl_m[i] = (float)Izracunaj_Q_sol_ls_rbl(Q_sol_st_ls_rbl_m.Vrijednosti[i], Q_H_bu_dis_ls_rbl_m.Vrijednosti[i], Q_W_bu_dis_ls_rbl_m.Vrijednosti[i], Q_sol_aux_rbl_m.Vrijednosti[i]);
                }
            }
            Q_sol_ls_rbl_m = new MjesecneVrijednosti(q_sol_ls_rbl_m, 2);
        }

        private void Azuriraj_Q_sol_rvd_rbl_m_grijano()
        {
            float[] q_sol_rvd_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                if (L_H_m.Vrijednosti[i] == 0)
                {
                    q_sol_rvd_rbl_m[i] = 0;
                }
                else
                {
                    // Returned auxiliary energy plus Eta_rvd-weighted recoverable auxiliary and
                    // storage losses; e.g. 5 + 0.72 × 4 + 0.72 × 10 = 15.08.
                    q_sol_rvd_rbl_m[i] = Q_sol_aux_rvd_m.Vrijednosti[i] + Eta_rvd_m.Vrijednosti[i] * Q_sol_aux_rbl_m.Vrijednosti[i] + Eta_rvd_m.Vrijednosti[i] * Q_sol_st_ls_rbl_m.Vrijednosti[i];
                    // A negative combination is floored at 0 so the backup calculation never
                    // receives a negative return.
                    if (q_sol_rvd_rbl_m[i] < 0)
                    {
                        q_sol_rvd_rbl_m[i] = 0;
                    }
                }
            }
            Q_sol_rvd_rbl_m_grijano = new MjesecneVrijednosti(q_sol_rvd_rbl_m, 2);
        }

        private void Azuriraj_Q_sol_rvd_rbl_m_negrijano()
        {
            float[] q_sol_rvd_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // The inverse of the season test: only unheated months get a value, and that value
                // is just the returned auxiliary energy.
                if (L_H_m.Vrijednosti[i] != 0)
                {
                    q_sol_rvd_rbl_m[i] = 0;
                }
                else
                {
                    q_sol_rvd_rbl_m[i] = Q_sol_aux_rvd_m.Vrijednosti[i];
                }
            }
            Q_sol_rvd_rbl_m_negrijano = new MjesecneVrijednosti(q_sol_rvd_rbl_m, 2);
        }

        protected void Azuriraj_Q_sol_rvd_rbl_m()
        {
            float[] q_sol_rvd_rbl_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Each month is non-zero in at most one seasonal array, so the sum selects
                // whichever applies.
                q_sol_rvd_rbl_m[i] = Q_sol_rvd_rbl_m_grijano.Vrijednosti[i] + Q_sol_rvd_rbl_m_negrijano.Vrijednosti[i];
                if (q_sol_rvd_rbl_m[i] < 0)
                {
                    q_sol_rvd_rbl_m[i] = 0;
                }
            }
            Q_sol_rvd_rbl_m = new MjesecneVrijednosti(q_sol_rvd_rbl_m, 2);
        }

        private void Azuriraj_Q_gen_sol_m()
        {
            float[] q_gen_sol_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Both solar storage-loss parts are combined before being set against the total
                // tank loss.
                float q_sol_st_ls_m_total = Q_H_sol_st_ls_m.Vrijednosti[i] + Q_W_sol_st_ls_m.Vrijednosti[i];
                q_gen_sol_m[i] = Izracunaj_Q_gen_sol_m(Q_st_ls_m.Vrijednosti[i], q_sol_st_ls_m_total, Q_H_bu_dis_ls_m.Vrijednosti[i], Q_W_bu_dis_ls_m.Vrijednosti[i]); 
            }
            Q_gen_sol_m = new MjesecneVrijednosti(q_gen_sol_m, 2);
        }

        private float Izracunaj_Q_gen_sol_m(float q_st_ls, float q_sol_st_ls, float q_H_bu_dis_ls, float q_W_bu_dis_ls)
        {
            float result = 0;
            // Tank loss minus solar storage losses plus both distribution losses; e.g. 70 − 50 + 5
            // + 3 = 28.
            result = q_st_ls - q_sol_st_ls + (q_H_bu_dis_ls + q_W_bu_dis_ls);
            // A negative balance, where solar storage losses exceed the tank loss, is clamped to 0
            // before the validity check.
            if (result < 0)
            {
                result = 0;
            }
            if (!SharedGlobals.NumberIsValid(result))
                result = 0; //nužnost kako ne bi nastala greška kod rada na izvješćima za korisnike koji još nisu otklonili greške
            return result;
        }

        protected void Azuriraj_Q_gen_sol_nrvd_m()
        {
            float[] q_gen_sol_nrvd_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                float q_sol_st_ls_m_total = Q_H_sol_st_ls_m.Vrijednosti[i] + Q_W_sol_st_ls_m.Vrijednosti[i];
                // Same as Q_gen_sol_m except that only the PTV distribution loss is passed.
                q_gen_sol_nrvd_m[i] = Izracunaj_Q_gen_sol_nrvd_m(Q_st_ls_m.Vrijednosti[i], q_sol_st_ls_m_total, Q_W_bu_dis_ls_m.Vrijednosti[i]);
            }
            Q_gen_sol_nrvd_m = new MjesecneVrijednosti(q_gen_sol_nrvd_m, 2);
        }

        private float Izracunaj_Q_gen_sol_nrvd_m(float q_st_ls, float q_sol_st_ls, float q_W_bu_dis_ls)
        {
            float result = 0;
            // Tank loss minus solar storage losses plus PTV distribution loss, e.g. 70 − 50 + 3 =
            // 23; unlike Izracunaj_Q_gen_sol_m there is no clamp at 0, so the result can be
            // negative.
            result = q_st_ls - q_sol_st_ls + q_W_bu_dis_ls;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0; //nužnost kako ne bi nastala greška kod rada na izvješćima za korisnike koji još nisu otklonili greške
            return result;
        }

        protected void Azuriraj_Q_bu_m()
        {
            float[] q_HW_bu_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Backup heat is derived from both demands, both usable outputs, the losses the
                // generator covers and the reused energy.
                q_HW_bu_m[i] = (float)Izracunaj_Q_HW_bu_m(Q_H_sol_us_m.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i], Q_H_sol_out_m.Vrijednosti[i], Q_W_sol_out_m.Vrijednosti[i],
                    Q_gen_sol_m.Vrijednosti[i], Q_sol_rvd_rbl_m.Vrijednosti[i]);
            }
            Q_bu_m = new MjesecneVrijednosti(q_HW_bu_m, 2);
        }

        protected void Azuriraj_Q_H_bu_m()
        {
            float[] q_H_bu_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // The split uses the demand ratio, e.g. Q_bu 200 with H 300 and W 100 gives 150
                // for H; with both demands 0 the ratio is NaN, which the check below resets.
                q_H_bu_m[i] = Q_bu_m.Vrijednosti[i] * (Q_H_sol_us_m.Vrijednosti[i] / (Q_H_sol_us_m.Vrijednosti[i] + Q_W_sol_us_m.Vrijednosti[i]));
                if (!SharedGlobals.NumberIsValid(q_H_bu_m[i]))
                {
                    q_H_bu_m[i] = 0;
                }
            }
            Q_H_bu_m = new MjesecneVrijednosti(q_H_bu_m, 2);
        }

        protected void Azuriraj_Q_W_bu_m()
        {
            float[] q_W_bu_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // PTV share of the same split, so for non-zero demand the H and W parts add back
                // up to Q_bu_m.
                q_W_bu_m[i] = Q_bu_m.Vrijednosti[i] * (Q_W_sol_us_m.Vrijednosti[i] / (Q_H_sol_us_m.Vrijednosti[i] + Q_W_sol_us_m.Vrijednosti[i]));
                if (!SharedGlobals.NumberIsValid(q_W_bu_m[i]))
                {
                    q_W_bu_m[i] = 0;
                }
            }
            Q_W_bu_m = new MjesecneVrijednosti(q_W_bu_m, 2);
        }

        protected void Azuriraj_Q_sol_renew_m()
        {
            float[] q_sol_renew_m = new float[12];

            double q_H_sol_out_korigirani_m = 0;
            double q_W_sol_out_korigirani_m = 0;

            for (int i = 0; i < 12; i++)
            {
                // Each use's output is capped at its own demand before it counts as renewable.
                q_H_sol_out_korigirani_m = Odredi_Q_sol_out_korigirani(Q_H_sol_out_m.Vrijednosti[i], Q_H_sol_us_m.Vrijednosti[i]);
                q_W_sol_out_korigirani_m = Odredi_Q_sol_out_korigirani(Q_W_sol_out_m.Vrijednosti[i], Q_W_sol_us_m.Vrijednosti[i]);

                // Renewable energy from the capped outputs plus, through Eta_rvd_m, the
                // recoverable storage loss.
                q_sol_renew_m[i] = (float)Izracunaj_Q_sol_renew(q_H_sol_out_korigirani_m, q_W_sol_out_korigirani_m, Eta_rvd_m.Vrijednosti[i], Q_sol_st_ls_rbl_m.Vrijednosti[i]);
            }
            Q_sol_renew_m = new MjesecneVrijednosti(q_sol_renew_m, 2);
        }

        /// <summary>
        /// Returns the smaller of output and demand, e.g. output 120 with demand 100 gives 100;
        /// despite the parameter names it also serves PTV.
        /// </summary>
        private double Odredi_Q_sol_out_korigirani(double q_H_sol_out, double q_H_sol_us)
        {
            if (q_H_sol_out > q_H_sol_us)
            {
                return q_H_sol_us;
            }
            else
            {
                return q_H_sol_out;
            }

        }

        #endregion

        #region Ostale privatne metode klase

        private void Azuriraj_Q_H_sol_us_a()
        {
            double q_H_sol_us_a = 0;
            for (int i = 0; i < 12; i++)
            {
                // Sums the float monthly values in double, which avoids further float rounding
                // across the twelve additions.
                q_H_sol_us_a += Q_H_sol_us_m.Vrijednosti[i];
            }

            // A total that NumberIsValid rejects is stored as 0, and that 0 then feeds the backup
            // pump-hours division.
            if (!SharedGlobals.NumberIsValid(q_H_sol_us_a))
            {
                q_H_sol_us_a = 0;
            }
            Q_H_sol_us_a = q_H_sol_us_a;

        }

        private void Azuriraj_Q_W_sol_us_m()
        {
            float[] q_W_sol_us_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Copies the generator's monthly PTV output, indexes 0-11, narrowed to float.
                q_W_sol_us_m[i] = (float)this.PodsustavProizvodnje.Q_W_gnr_out_m[i];
            }
            Q_W_sol_us_m = new MjesecneVrijednosti(q_W_sol_us_m, 2);
        }

        private void Azuriraj_Q_H_sol_us_m()
        {
            float[] q_H_sol_us_m = new float[12];
            for (int i = 0; i < 12; i++)
            {
                // Copies the generator's monthly heating output for indexes 0-11, narrowed to
                // float like the PTV copy.
                q_H_sol_us_m[i] = (float)this.PodsustavProizvodnje.Q_H_gnr_out_m[i];
            }
            Q_H_sol_us_m = new MjesecneVrijednosti(q_H_sol_us_m, 2);
        }

        private void Azuriraj_Q_W_sol_us_a()
        {
            double q_W_sol_us_a = 0;
            for (int i = 0; i < 12; i++)
            {
                // Sums the PTV months the same way as the heating total.
                q_W_sol_us_a += Q_W_sol_us_m.Vrijednosti[i];
            }

            if (!SharedGlobals.NumberIsValid(q_W_sol_us_a))
            {
                q_W_sol_us_a = 0;
            }
            Q_W_sol_us_a = q_W_sol_us_a;
        }

        #endregion

        #endregion
    }
}
