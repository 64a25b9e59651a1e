/*
 * Models the primary circulation loop that heats a hot-water storage tank for space heating,
 * exposes its inputs to a PropertyGrid, and computes monthly auxiliary pump energy. String-typed
 * Str* properties parse grid input and forward it to typed properties, whose setters trigger
 * recalculation through OnProracunChange and write the changed column to the database through
 * ManageDB. AzurirajProracun runs a fixed chain over twelve monthly slots: flow from generator
 * output, then hydraulic power, efficiency factor, pump expenditure factor and auxiliary energy.
 * The last step feeds the two Q_st_aux_pu arrays. The two StringConverter classes at the end
 * supply the drop-down choices for the b coefficient and the pump regulation factor.
 */
#region Using directives
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;
using DataBase;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
#endregion

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    public class PrimarnaCirkulacijaGrijanje : PrimarnaCirkulacijaGeneric
	{
        #region DeclareInstanceVariables

        /// <summary>
        /// Flag for a user-entered pump power: 0 means no, and any other value counts as yes
        /// through ChkKorisnickiUnos_P_pmp.
        /// </summary>
        private int _korisnickiUnos_P_pmp;
        /// <summary>
        /// Rated pump power. It is used only when the flag above is set. Otherwise F_eff is
        /// estimated from b.
        /// </summary>
        private double _p_pmp;
        private double _b;
        /// <summary>
        /// Pump regulation record. It supplies C_pmp to the expenditure factor, so the calculation
        /// expects it to be non-null.
        /// </summary>
        private FaktorRegulacijePumpe_Record _faktorRegulacijePumpe_Record;

        /// <summary>
        /// Monthly result arrays, indexed 0 to 11. The Azuriraj_* methods overwrite their elements
        /// in place rather than allocating new arrays.
        /// </summary>
        private double[] _v_m = new double[12];
        private double[] _p_hydr_m = new double[12];
        private double[] _f_eff_m = new double[12];
        private double[] _e_pmp_eff_m = new double[12];
        private double[] _w_W_pu_aux_m = new double[12];
        #endregion
        #region ConstructorsAndInitializers
        /// <summary>
        /// All three constructors delegate to the base class. The base runs SetupFields before the
        /// object is used.
        /// </summary>
        public PrimarnaCirkulacijaGrijanje(Kotao kotao)
            : base(kotao)
        {

        }
        public PrimarnaCirkulacijaGrijanje(Int32 Id)
            : base(Id)
        {

        }
        public PrimarnaCirkulacijaGrijanje(DbDataReader dr)
            : base(dr)
        {
        }
        /// <summary>
        /// Setup internal storage fields,
        /// should be called before any other methods
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();
            // Type 0 is the heating-tank variant, which is the case strTipPrimarneCirkulacije maps
            // to its heating label.
            _tipPrimarneCirkulacije = 0;
            _korisnickiUnos_P_pmp = 0;
            _p_pmp = 0;
            // The float literal converts exactly to 1.0, which is the smallest value the b
            // drop-down offers.
            _b = 1.0f;
            // Starting from the collection default rather than null keeps StrC_pmp and
            // Azuriraj_E_pmp_eff from dereferencing a missing record on a fresh object.
            _faktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.GetDefault();
        }

        /// <summary>
        /// Override virtual methods from base class that should be different for decendant classes.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
        }

        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
        }

        #endregion
        #region PublicProperties

        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override String ObjectName
        {
            get
            {
                return "Primarna cirkulacija spremnika tople vode za grijanje";
            }
        }
        [DisplayName("#"), PropertyOrder(100), Description("Identifikacijski broj primarne cirkulacije"), DefaultValue(""), Category("01. Osnovni podaci")]
        public Int32 StrId
        {
            get
            {
                return Id;
            }
        }
        [ReadOnly(false), Category("01. Osnovni podaci")]
        [DisplayName("Tip primarne cirkulacije"), PropertyOrder(101), Description("Tip primarne cirkulacije."), DefaultValue("Spremnik tople vode za grijanje")]
        public String strTipPrimarneCirkulacije
        {
            get
            {
                String rezultat = "";
                // Only types 0 and 1 have labels. Any other value leaves the result as an empty
                // string.
                switch (TipPrimarneCirkulacije)
                {
                    case 0:
                        rezultat = "Spremnik tople vode za grijanje";
                        break;
                    case 1:
                        rezultat = "Spremnik potrošne tople vode (PTV)";
                        break;
                }
                return rezultat;
            }
        }
        [Browsable(false)]
		public override double[] Q_gnr_out_m
		{
            // Monthly flow is driven by the heating output of the boiler's production subsystem,
            // so that subsystem must already hold current values when AzurirajProracun runs.
            get { return this.Kotao.PodsustavProizvodnje.Q_H_gnr_out_m; }
		}
        [Browsable(true), Description("Nazivna snaga generatora (izvora topline) koji grije spremnik, P <sub>gnr,nom</sub> [kW]."), DisplayName("P gnr,nom"), PropertyOrder(203), DefaultValue("0"), Category("02. Toplinski gubici primarne cirkulacije"), ReadOnly(true)]
        public String StrP_gnr_nom
        {
            get { return String.Format("{0:0.00}", P_gnr_nom); }
        }        
        [DefaultValue("0,00"), Category("02. Toplinski gubici primarne cirkulacije"), Browsable(true), ReadOnly(false), Description("Duljina cjevovoda primarne cirkulacije, L <sub>p</sub> [m]."), DisplayName("L p"), PropertyOrder(206)]
        public String StrL_p
        {
            get
            {
                return String.Format("{0:0.00}", L_p);
            }
            set
            {
                Double vrijednost = 0;
                // Text that does not parse is ignored, so L_p keeps its previous value instead of
                // falling to zero.
                if (Double.TryParse(value, out vrijednost))
                {
                    L_p = vrijednost;
                }
            }
        }
        [ReadOnly(false), Category("02. Toplinski gubici primarne cirkulacije")]
        [TypeConverter(typeof(cmbIzoliranostPrimarneCirkulacije))]
        [DisplayName("Izoliranost primarne cirkulacije"), DefaultValue("Cjevovod primarne cirkulacije izoliran"), Browsable(true), PropertyOrder(207), Description("Definira da li je cjevovod primarne cirkulacije izoliran.")]
        public String StrIzoliranostPrimarneCirkulacije_Record
        {
            get
            {
                if (this.IzoliranostPrimarneCirkulacije_Record != null)
                {
                    return this.IzoliranostPrimarneCirkulacije_Record.Naziv;
                }

                return "";
            }
            set
            {
                // The selected text must start with an integer id followed by a colon, for example
                // "3: name". Text without a colon makes IndexOf return -1, and Substring then
                // throws.
                int identif = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.IzoliranostPrimarneCirkulacije_Record = IzoliranostPrimarneCirkulacije_Collection.Instance.Find(identif);
            }
        }
        [Category("03. Iskoristivi toplinski gubici primarne cirkulacije")]
        [DefaultValue("U grijanoj zoni (k = 1.0)")]
        [TypeConverter(typeof(cmbSmjestajPrimarneCirkulacije))]
        [DisplayName("Smještaj primarne cirkulacije"), PropertyOrder(301), ReadOnly(false), Browsable(true), Description("Definira da li je cjevovod primarne cirkulacije izoliran.")]
        public String StrSmjestajPrimarneCirkulacije_Record
        {
            get
            {
                if (this.SmjestajPrimarneCirkulacije_Record != null)
                {
                    return this.SmjestajPrimarneCirkulacije_Record.Naziv;
                }

                return "";
            }
            set
            {
                // Uses the same "id: name" parsing as the insulation property. The chosen record's
                // Koeficijent is later used in Azuriraj_Q_st_aux_pu_rbl.
                int identif = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.SmjestajPrimarneCirkulacije_Record = SmjestajPrimarneCirkulacije_Collection.Instance.Find(identif);
            }
        }
        [Browsable(false)]
        public double[] V_m
        {
            get { return _v_m; }
            set
            {
                // This compares references only, so assigning the same array object is a no-op.
                if (_v_m != value)
                {
                    _v_m = value;
                }
            }
        }
        [Browsable(false)]
        public double[] P_hydr_m
        {
            get { return _p_hydr_m; }
            set
            {
                if (_p_hydr_m != value)
                {
                    _p_hydr_m = value;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int KorisnickiUnos_P_pmp
        {
            get { return _korisnickiUnos_P_pmp; }
            set
            {
                if (_korisnickiUnos_P_pmp != value)
                {
                    // The order matters. The grid visibility is switched first, then the result is
                    // recalculated, then only this column is persisted.
                    _korisnickiUnos_P_pmp = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_pmp"));
                }
            }
        }
        [Browsable(false)]
        public bool ChkKorisnickiUnos_P_pmp
        {
            get
            {
                // Any nonzero stored value reads as true, not just 1.
                if (KorisnickiUnos_P_pmp == 0) return false;
                return true;
            }
            set
            {
                Int32 vrijednost;
                if (!value)
                {
                    vrijednost = 0;
                }
                else
                {
                    vrijednost = 1;
                }
                // Writing only on change avoids a redundant recalculation and database update when
                // the grid reassigns the same choice.
                if (KorisnickiUnos_P_pmp != vrijednost)
                {
                    KorisnickiUnos_P_pmp = vrijednost;
                }

            }
        }
        [Browsable(true), DisplayName("Poznat P pmp"), Description("Definira da li je nazivna električna snaga pumpe primarne cirkulacije poznata."), DefaultValue("Ne"), ReadOnly(false), PropertyOrder(405), Category("04. Proračun pomoćne energije"), TypeConverter(typeof(cmbBool))]
        public String StrChkKorisnickiUnos_P_pmp
        {
            get
            {
                if (ChkKorisnickiUnos_P_pmp)
                {
                    return "Da";
                }
                return "Ne";
            }
            set
            {
                bool vrijednost;
                // Only the exact string "Da" enables user input. Any other text, including a
                // different case, turns it off.
                if (value == "Da")
                {
                    vrijednost = true;
                }
                else
                {
                    vrijednost = false;
                }

                ChkKorisnickiUnos_P_pmp = vrijednost;
            }
        }
        [Browsable(false), DataBase(true)]
        public double P_pmp
        {
            get { return _p_pmp; }
            set
            {
                if (_p_pmp != value)
                {
                    // Negative powers are silently rejected, so the previous value stays and no
                    // recalculation or database write happens.
                    if (value >= 0)
                    {
                        _p_pmp = value;
                        OnProracunChange();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_pmp"));
                    }
                }
            }
        }
        [Hidable(true), Description("Nazivna električna snaga pumpe za primarnu cirkulaciju, P <sub>pmp</sub> [W]."), DefaultValue("0,00"), ReadOnly(false), Category("04. Proračun pomoćne energije"), Browsable(true), DisplayName("P pmp"), PropertyOrder(406)]
        public String StrP_pmp
        {
            get
            {
                return String.Format("{0:0.00}", P_pmp);
            }
            set
            {
                Double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    P_pmp = vrijednost;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public double B
        {
            get { return _b; }
            set
            {
                // No range check is applied here. StrB offers only 1 and 2 through its converter,
                // but any parseable number typed into it reaches this setter.
                if (_b != value)
                {
                    _b = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "B"));
                }
            }
        }
        [DefaultValue("1"), TypeConverter(typeof(cmbVrstaZgrade)), Hidable(true), Browsable(true), PropertyOrder(407), Description("Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti [-]. b = 1 za nove zgrade; b = 2 za postojeće zgrade."), DisplayName("b"), ReadOnly(false), Category("04. Proračun pomoćne energije")]
        public String StrB
        {
            // Formatted without decimals, so a stored 1.5 would display as "2".
            get { return String.Format("{0:0}", B); }
            set
            {
                Double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    B = vrijednost;
                }
            }
        }
        [Browsable(false)]
        public double[] F_eff_m
        {
            get { return _f_eff_m; }
            set
            {
                if (_f_eff_m != value)
                {
                    _f_eff_m = value;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int IdFaktoriRegulacijePumpe
        {
            get
            {
                if (FaktorRegulacijePumpe_Record != null)
                {
                    return FaktorRegulacijePumpe_Record.Id;
                }
                return 0;
            }
            set
            {
                // An id with no matching record falls back to the collection default. That keeps
                // the record non-null, unlike the string setter below.
                FaktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.Find(value);
                if (FaktorRegulacijePumpe_Record == null)
                {
                    FaktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.GetDefault();
                }
            }
        }
        [Browsable(false)]
        public FaktorRegulacijePumpe_Record FaktorRegulacijePumpe_Record
        {
            get { return _faktorRegulacijePumpe_Record; }
            set
            {
                if (_faktorRegulacijePumpe_Record != value)
                {
                    _faktorRegulacijePumpe_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFaktoriRegulacijePumpe"));
                }
            }
        }
        [TypeConverter(typeof(cmbFaktorRegulacijePumpe)), Description("Definira faktor regulacije pumpe."), DefaultValue("Pumpa nije regulirana (konstantna brzina vrtnje)"), Category("04. Proračun pomoćne energije"), DisplayName("Regulacija pumpe"), ReadOnly(false), Browsable(true), PropertyOrder(410)]
        public String StrPFaktorRegulacijePumpe_Record
        {
            get
            {
                if (FaktorRegulacijePumpe_Record != null)
                {
                    return FaktorRegulacijePumpe_Record.Naziv;
                }

                return "";
            }
            set
            {
                int identif = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                FaktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.Find(identif);
            }
        }
        [Description("Faktor regulacije pumpe, C <sub>pmp</sub> [-]."), ReadOnly(false), PropertyOrder(411), DisplayName("C pmp"), Browsable(true), DefaultValue("0,00"), Category("04. Proračun pomoćne energije")]
        public String StrC_pmp
        {
            // Dereferences the record directly. It relies on the record never being null.
            get { return String.Format("{0:0.00}", FaktorRegulacijePumpe_Record.C_pmp); }
        }
        [Browsable(false)]
        public int Beta_D
        {
            // Constant 1, so Math.Pow(Beta_D, -0.94) in Izracunaj_E_pmp_eff always evaluates to 1.
            // The expenditure factor then reduces to f_eff times C_pmp.
            get { return 1; }
        }
        [Browsable(false)]
        public double[] E_pmp_eff_m
        {
            get { return _e_pmp_eff_m; }
            set
            {
                if (_e_pmp_eff_m != value)
                {
                    _e_pmp_eff_m = value;
                }
            }
        }
        [Browsable(false)]
        public double[] W_W_pu_aux_m
        {
            get { return _w_W_pu_aux_m; }
            set
            {
                if (_w_W_pu_aux_m != value)
                {
                    _w_W_pu_aux_m = value;
                }
			}
		}
		#endregion
        #region PublicMethods

        public override void AzurirajProracun()
        {
            // The base recalculation runs first. Each later step reads the array filled by the one
            // before it, so the order cannot be rearranged. Example with q/(23·t) = 1: V = 1,
            // P_hydr = 2.778, F_eff (b = 1) ≈ 37.3, E with C_pmp = 1 ≈ 37.3, and W with t = 2 ≈
            // 0.0028 · 2 · 37.3 ≈ 0.21.
            base.AzurirajProracun();
            Azuriraj_V();
            Azuriraj_P_hydr();
            Azuriraj_F_eff();
            Azuriraj_E_pmp_eff();
            Azuriraj_W_W_pu_aux();

            // Both Q_st_aux_pu arrays are derived from W_W_pu_aux_m, so they must run after
            // Azuriraj_W_W_pu_aux.
            Azuriraj_Q_st_aux_pu_rvd();
            Azuriraj_Q_st_aux_pu_rbl();
            // Listeners are notified once, after every monthly array is consistent.
            OnPropertyValueChanged();
        }
		/// <summary>
		/// Setup what properties are offered in ProeprtyGrid
		/// </summary>
        public override void HandlePropertiesVisibility()
        {
            // Visibility is only adjusted in the main workspace and outside an iterative
            // calculation, so such runs are not slowed by grid changes.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.MainWorkspace)
            {
                if (!TermotehnickiSustav.PokrenutIterativniProracun)
                {
                    base.HandlePropertiesVisibility();
                    // Exactly one of P_pmp and b is shown at a time, matching the branch
                    // Izracunaj_F_eff takes.
                    Logika.MakePropertyBrowsable(this, "StrP_pmp", ChkKorisnickiUnos_P_pmp);
                    Logika.MakePropertyBrowsable(this, "StrB", !ChkKorisnickiUnos_P_pmp);
                }
            }
        }
        #endregion
        #region PrivateFunctions

        private Double Izracunaj_V(Double q_W_gen_out, Double t_W_gen_nom) // [dm3/min]	
        {
            Double rezultat = 0;
            // Example: q = 46 and t = 2 give 46 / 46 = 1. A zero t gives Infinity or NaN, which
            // the validity check below turns into 0.
            rezultat = (q_W_gen_out / ((23 * t_W_gen_nom)));
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }
        private void Azuriraj_V()
        {
            // Each of the twelve months pairs its own generator output with its own nominal
            // running value at the same index.
            for (Int32 i = 0; i < 12; i++)
            {
                V_m[i] = Izracunaj_V(Q_gnr_out_m[i], T_gnr_nom_m[i]);
            }
        }

        private Double Izracunaj_P_hydr(Double v) // [W]
        {
            Double rezultat = 0;
            // Linear in v, so v = 1 gives 2.778 and v = 0 gives 0.
            rezultat = (2.778 * v);
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }
        private void Azuriraj_P_hydr()
        {
            for (Int32 i = 0; i < 12; i++)
            {
                P_hydr_m[i] = Izracunaj_P_hydr(V_m[i]);
            }
        }
        private Double Izracunaj_F_eff(bool poznatP_pmp, double p_pmp, double p_hydr, double b)
        {
            Double rezultat = 0;
            if (poznatP_pmp)
            {
                // With a known pump power, the factor is the ratio of rated to hydraulic power.
                // When p_hydr is 0, the division yields Infinity or NaN and the check below resets
                // it to 0.
                rezultat = (p_pmp / p_hydr);
            }
            else
            {
                // Estimate used when the pump power is unknown. With b = 1 and p_hydr = 1000: 1.5
                // / (0.015 · 1 + 0.04) = 1.5 / 0.055 ≈ 27.27. With b = 2 the result doubles.
                rezultat = (1.5 * b) / (0.015 * Math.Pow((p_hydr / 1000), 0.74) + 0.04);
            }
            // Every Izracunaj_* helper applies this guard, so invalid intermediate values
            // propagate as 0 rather than as NaN or Infinity.
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }
        private void Azuriraj_F_eff()
        {
            for (Int32 i = 0; i < 12; i++)
            {
                // P_pmp and B are the same for all months. Only P_hydr varies by month, so a known
                // pump power gives a factor inversely proportional to monthly hydraulic power.
                F_eff_m[i] = Izracunaj_F_eff(ChkKorisnickiUnos_P_pmp, P_pmp, P_hydr_m[i], B);
            }
        }
        private Double Izracunaj_E_pmp_eff(double f_eff, double c_pmp, int beta_D) 
        {
            Double rezultat = 0;
            // With Beta_D fixed at 1 this is f_eff · c_pmp. For example, 27.27 with c_pmp = 0.5
            // gives about 13.64.
            rezultat = (f_eff * c_pmp * Math.Pow(beta_D, -0.94));
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }
        private void Azuriraj_E_pmp_eff()
        {
            for (Int32 i = 0; i < 12; i++)
            {
                // The same regulation factor is applied to every month.
                E_pmp_eff_m[i] = Izracunaj_E_pmp_eff(F_eff_m[i], FaktorRegulacijePumpe_Record.C_pmp, Beta_D);
            }
        }
        private Double Izracunaj_W_W_pu_aux(double p_hydr, double t_W_gen_nom, double e_pmp_eff) // [kWh]
        {
            Double rezultat = 0;
            // The hydraulic power is scaled down by 1000 before multiplying. For example, p_hydr =
            // 2.778, t = 2 and e = 37.3 give 0.002778 · 2 · 37.3 ≈ 0.207.
            rezultat = ((p_hydr / 1000) * t_W_gen_nom) * e_pmp_eff;
            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            return rezultat;
        }
        private void Azuriraj_W_W_pu_aux()
        {
            for (Int32 i = 0; i < 12; i++)
            {
                // Uses the same monthly T_gnr_nom_m values that fed the flow calculation in
                // Azuriraj_V.
                W_W_pu_aux_m[i] = Izracunaj_W_W_pu_aux(P_hydr_m[i], T_gnr_nom_m[i], E_pmp_eff_m[i]);
            }
        }
        private void Azuriraj_Q_st_aux_pu_rvd()
        {
            for (Int32 i = 0; i < 12; i++)
            {
                // Delegates the per-month conversion to the inherited Izracunaj_Q_st_aux_pu_rvd,
                // which needs only the auxiliary energy.
                Q_st_aux_pu_rvd_m[i] = Izracunaj_Q_st_aux_pu_rvd(W_W_pu_aux_m[i]);
            }
        }
        private void Azuriraj_Q_st_aux_pu_rbl()
        {
            for (Int32 i = 0; i < 12; i++)
            {
                // Also needs the placement record's Koeficijent, so
                // SmjestajPrimarneCirkulacije_Record must be set before recalculating.
                Q_st_aux_pu_rbl_m[i] = Izracunaj_Q_st_aux_pu_rbl(W_W_pu_aux_m[i], this.SmjestajPrimarneCirkulacije_Record.Koeficijent);
            }
        }
        #endregion
    }
    #region ItemsCmb

    /// <summary>
    /// Restricts StrB in the grid to an exclusive list of "1" and "2". Typed values can still pass
    /// through the StrB setter if they parse.
    /// </summary>
    class cmbVrstaZgrade : StringConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true makes the list exclusive, so the grid shows a drop-down rather than a
            // free-text box.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] skupina = new string[]
            { 
                "1", "2"
            };
            return new TypeConverter.StandardValuesCollection(skupina);

        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// Supplies the regulation-factor choices from the record collection. The selected string goes
    /// to StrPFaktorRegulacijePumpe_Record, which parses the text before the first colon as the id.
    /// </summary>
    class cmbFaktorRegulacijePumpe : StringConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is rebuilt from the collection each time the drop-down opens, so it follows
            // the collection's current contents.
            String[] skupina = FaktorRegulacijePumpe_Collection.Instance.GetIdentifiedColumn<FaktorRegulacijePumpe_Record>("Naziv", "Id");
            return new TypeConverter.StandardValuesCollection(skupina);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Enables the standard-value drop-down for StrPFaktorRegulacijePumpe_Record in the
            // grid.
            return true;
        }
    }
    #endregion
}
