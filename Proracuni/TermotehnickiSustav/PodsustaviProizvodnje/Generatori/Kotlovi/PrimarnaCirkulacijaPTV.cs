/*
 * Calculates the monthly auxiliary electrical energy of the pump on a primary circulation loop
 * that heats a domestic hot water tank, and exposes its inputs to a property grid.
 * AzurirajProracun runs the base recalculation and then fills twelve-slot monthly arrays in a
 * fixed chain: flow, hydraulic power, efficiency factor, effective energy factor, and auxiliary
 * energy, which in turn feeds the two Q_st_aux arrays. Each step reads the array filled by the
 * step before, so the order of calls matters. Persisted inputs write their changed column through
 * ManageDB and call OnProracunChange. The Str properties parse grid text and pass it to those
 * setters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using DataBase;
using Basics;


using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;


/// <summary>
/// Klasa predstavlja primarnu cirkulaciju koju može posluživati spremnik PTV.
/// </summary>
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Primary circulation variant for a hot water tank. SetupFields marks it as type 1, and it
    /// adds pump auxiliary energy on top of the base loop calculation.
    /// </summary>
    public class PrimarnaCirkulacijaPTV : PrimarnaCirkulacijaGeneric
    {
        #region Fields (6) 

        /// <summary>
        /// Stored as an int flag. 0 means the pump power is unknown and b is used; any other value
        /// means P_pmp is used.
        /// </summary>
        private int _korisnickiUnos_P_pmp;
        private double _p_pmp;
        private double _b;
        private FaktorRegulacijePumpe_Record _faktorRegulacijePumpe_Record;
        /// <summary>
        /// Monthly result arrays, indexed 0 to 11 for the twelve months. The Azuriraj_ methods
        /// overwrite them in place on every recalculation.
        /// </summary>
        private double[] _v_m = new double[12];
        private double[] _p_hydr_m = new double[12];
        private double[] _f_eff_m = new double[12];
        private double[] _e_pmp_eff_m = new double[12];
        private double[] _w_W_pu_aux_m = new double[12];
        #endregion Fields 
        #region Constructors (3) 
        public PrimarnaCirkulacijaPTV(Kotao kotao) : base(kotao)
        { }
        public PrimarnaCirkulacijaPTV(int Id) : base(Id) 
        { }
        public PrimarnaCirkulacijaPTV(DbDataReader dr) : base(dr) 
        { }
        #endregion Constructors 
        #region Methods (27) 

        #region Protected methods (4) 

        /// <summary>
        /// Assigns defaults straight to the fields, so no database update or recalculation is
        /// triggered during setup.
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();

            // Assigned after the base call, so type 1 replaces any value the base assigns.
            // strTipPrimarneCirkulacije shows type 1 as the hot water tank label.
            this._tipPrimarneCirkulacije = 1;
            this._korisnickiUnos_P_pmp = 0;
            this._p_pmp = 0;
            this._b = 1;
            // Starts with the collection's default control record, so C_pmp has a record to read
            // before the user picks one.
            this._faktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.GetDefault();
        }
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
        }
        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
        }

        #endregion Protected methods 

        #region Public methodes (8)   

        #region Public methods (7) 

        public override void AzurirajProracun()
        {
            // The base recalculation runs before the monthly chain below.
            base.AzurirajProracun();
            
            // Order matters: P_hydr reads V_m, F_eff reads P_hydr_m, E_pmp_eff reads F_eff_m, and
            // W_W_pu_aux reads both P_hydr_m and E_pmp_eff_m. Moving a step earlier would make it
            // use the previous run's values.
            Azuriraj_V();
            Azuriraj_P_hydr();

            Azuriraj_F_eff();
            Azuriraj_E_pmp_eff();
            Azuriraj_W_W_pu_aux();


            // Both Q_st_aux arrays are derived from W_W_pu_aux_m, so they must follow
            // Azuriraj_W_W_pu_aux.
            Azuriraj_Q_st_aux_pu_rvd();
            Azuriraj_Q_st_aux_pu_rbl();
            

            // Raised only after every monthly array is up to date.
            OnPropertyValueChanged();
        }
        public override void HandlePropertiesVisibility()
        {
            // Visibility is only adjusted during a UI refresh and never while the iterative
            // calculation is running.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.UserInterfaceRefresh && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                base.HandlePropertiesVisibility();

                // Exactly one of the two inputs is shown: P_pmp when the pump power is known, b
                // otherwise.
                Logika.MakePropertyBrowsable(this, "StrP_pmp", ChkKorisnickiUnos_P_pmp);
                Logika.MakePropertyBrowsable(this, "StrB", !ChkKorisnickiUnos_P_pmp);
            }
        }


        #endregion Public methods 

        #endregion Public methodes 

        #region Private Methods (10) 

        /// <summary>
        /// Monthly flow as q / (23 * t). For example, q = 4600 and t = 100 gives 4600 / 2300 = 2.
        /// </summary>
        private double Izracunaj_V(double q_W_gen_out, double t_W_gen_nom)
        {
            double v = 0;

            v = (q_W_gen_out / (23 * t_W_gen_nom));

            // A zero t makes the division infinite or NaN. Any result that NumberIsValid rejects
            // becomes 0, so the later steps receive 0 for that month.
            if (!SharedGlobals.NumberIsValid(v))
                v = 0;

            return v;

        }
        private void Azuriraj_V()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                V_m[mj] = Izracunaj_V(Q_gnr_out_m[mj], T_gnr_nom_m[mj]);
            }
        }
        /// <summary>
        /// Hydraulic power is linear in flow. For example, v = 2 gives 2.778 * 2 = 5.556.
        /// </summary>
        private double Izracunaj_P_hydr(double v)
        {
            double p_hydr = 0;

            p_hydr = 2.778 * v;

            if (!SharedGlobals.NumberIsValid(p_hydr))
                p_hydr = 0;

            return p_hydr;
        }
        private void Azuriraj_P_hydr()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                P_hydr_m[mj] = Izracunaj_P_hydr(V_m[mj]);
            }
        }

        /// <summary>
        /// Known pump power gives p_pmp / p_hydr; for example, 50 / 5.556 is about 9.0. Otherwise b
        /// and p_hydr are used: with p_hydr = 1000 and b = 1, the result is 1.5 / (0.015 * 1 +
        /// 0.04) = 1.5 / 0.055, about 27.27. With p_hydr = 0 the second branch gives 1.5 * b / 0.04
        /// = 37.5 * b, while the first branch divides by zero and is reset to 0 below.
        /// </summary>
        private double Izracunaj_F_eff(bool poznatP_pmp, double p_pmp, double p_hydr, double b)
        {
            double p_eff = 0;

            if (poznatP_pmp)
            {
                p_eff = p_pmp / p_hydr;
            }
            else
            {
                p_eff = 1.5 * b / (0.015 * Math.Pow((p_hydr / 1000), 0.74) + 0.04);
            }
            if (!SharedGlobals.NumberIsValid(p_eff))
                p_eff = 0;

            return p_eff;
        }
        private void Azuriraj_F_eff()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                // The same P_pmp and B apply to every month; only P_hydr_m varies from month to
                // month.
                F_eff_m[mj] = Izracunaj_F_eff(this.ChkKorisnickiUnos_P_pmp, this.P_pmp, this.P_hydr_m[mj], this.B);
            }
        }

        /// <summary>
        /// Multiplies the efficiency factor by the control factor and by beta_D raised to -0.94.
        /// Beta_D is always 1 here, so the power term is 1 and the result is f_eff * c_pmp.
        /// </summary>
        private double Izracunaj_E_pmp_eff(double f_eff, double c_pmp, int beta_D)
        {
            double e_eff = 0;
            e_eff = f_eff * c_pmp * Math.Pow(beta_D, -0.94);

            if (!SharedGlobals.NumberIsValid(e_eff))
                e_eff = 0;

            return e_eff;
        }
        private void Azuriraj_E_pmp_eff()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                // Reads C_pmp from the current control record, so a null record would throw here.
                E_pmp_eff_m[mj] = Izracunaj_E_pmp_eff(F_eff_m[mj], FaktorRegulacijePumpe_Record.C_pmp, Beta_D);
            }
        }

        /// <summary>
        /// Auxiliary energy is p_hydr / 1000 * t * e. For example, p_hydr = 1000, t = 100 and e = 2
        /// give 1 * 100 * 2 = 200.
        /// </summary>
        private double Izracunaj_W_W_p_aux(double p_hydr, double t_W_gen_nom, double e_pmp_eff)
        {
            double q = 0;
            q = p_hydr / 1000 * t_W_gen_nom * e_pmp_eff;

            if (!SharedGlobals.NumberIsValid(q))
                q = 0;

            return q;
        }
        private void Azuriraj_W_W_pu_aux()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                W_W_pu_aux_m[mj] = Izracunaj_W_W_p_aux(P_hydr_m[mj], T_gnr_nom_m[mj], E_pmp_eff_m[mj]);
            }
        }
        private void Azuriraj_Q_st_aux_pu_rvd()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                // One value per month from that month's pump auxiliary energy.
                Q_st_aux_pu_rvd_m[mj] = Izracunaj_Q_st_aux_pu_rvd(W_W_pu_aux_m[mj]);
            }

        }
        private void Azuriraj_Q_st_aux_pu_rbl()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                // Also uses the placement record's Koeficijent, so
                // SmjestajPrimarneCirkulacije_Record must be set before recalculating, or this
                // line throws.
                Q_st_aux_pu_rbl_m[mj] = Izracunaj_Q_st_aux_pu_rbl(W_W_pu_aux_m[mj], SmjestajPrimarneCirkulacije_Record.Koeficijent);
            }
        }

        #endregion Private Methods 
        #endregion Methods 

        #region PropertyGridSetup (52) 

        #region General (16) 

        /// <summary>
        /// Hidden from every grid and project view; it only supplies the display name.
        /// </summary>
        [Browsable(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get { return "Primarna cirkulacija spremnika PTV"; }
        }


        [Category("01. Osnovni podaci"),
        DisplayName("#"),
        PropertyOrder(100),
        DefaultValue(""),
        Description("Identifikacijski broj primarne cirkulacije")]
        public int StrId { get { return Id; } }

        [Category("01. Osnovni podaci"),
        DisplayName("Tip primarne cirkulacije"),
        PropertyOrder(101),
        DefaultValue("Spremnik tople vode za grijanje"),
        Description("Tip primarne cirkulacije."),
        ReadOnly(false)]
        public string strTipPrimarneCirkulacije
        {
            get
            {
                string str = "";
                // Maps type 0 and type 1 to labels; any other value yields an empty string.
                switch (TipPrimarneCirkulacije)
                {
                    case 0:
                        str = "Spremnik tople vode za grijanje";
                        break;
                    case 1:
                        str = "Spremnik potrošne tople vode (PTV)";
                        break;
                }
                return str;
            }

        }


        /// <summary>
        /// Monthly output is taken from the boiler's production subsystem, so V_m follows that
        /// subsystem's monthly values.
        /// </summary>
        [Browsable(false)]
        public override double[] Q_gnr_out_m
        {
            get
            {
                return this.Kotao.PodsustavProizvodnje.Q_W_gnr_out_m;
            }
        }


        [Category("02. Toplinski gubici primarne cirkulacije"),
        DisplayName("P gnr,nom"),
        PropertyOrder(203),
        DefaultValue("0"),
        Description("Nazivna snaga generatora (izvora topline) koji grije spremnik, P <sub>gnr,nom</sub> [kW]."),
        ReadOnly(true), Browsable(true)]
        public string StrP_gnr_nom
        {
            get
            {
                // Read-only display with two decimals.
                return string.Format("{0:0.00}", P_gnr_nom);
            }
        }

        #endregion General 

        #region Izračun iskoristivih toplinskih gubitaka cjevovoda primiranja (16) 

        [Category("02. Toplinski gubici primarne cirkulacije"),
        DisplayName("L p"),
        PropertyOrder(206),
        DefaultValue("0,00"),
        Description("Duljina cjevovoda primarne cirkulacije, L <sub>p</sub> [m]."),
        ReadOnly(false), Browsable(true)]
        public string StrL_p
        {
            get
            {
                return string.Format("{0:0.00}", L_p);
            }
            set
            {
                double temp = 0.0;
                // Text that does not parse is ignored and L_p keeps its value. Parsing follows the
                // current culture's decimal separator.
                if (double.TryParse(value, out temp))
                    L_p = temp;
            }
        }

        [Category("02. Toplinski gubici primarne cirkulacije"),
        DisplayName("Izoliranost primarne cirkulacije"),
        PropertyOrder(207),
        DefaultValue("Cjevovod primarne cirkulacije izoliran"),
        ReadOnly(false), Browsable(true),
        Description("Definira da li je cjevovod primarne cirkulacije izoliran."),
        TypeConverter(typeof(cmbIzoliranostPrimarneCirkulacije))]
        public string StrIzoliranostPrimarneCirkulacije_Record
        {
            get
            {
                return IzoliranostPrimarneCirkulacije_Record != null ? IzoliranostPrimarneCirkulacije_Record.Naziv : "";
            }
            set
            {
                // Expects text that starts with a numeric id followed by a colon. Without a colon,
                // IndexOf returns -1 and Substring throws. Whatever Find returns for that id is
                // assigned.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                IzoliranostPrimarneCirkulacije_Record = IzoliranostPrimarneCirkulacije_Collection.Instance.Find(id);
            }
        }


        [Category("03. Iskoristivi toplinski gubici primarne cirkulacije"),
        DisplayName("Smještaj primarne cirkulacije"),
        PropertyOrder(301),
        DefaultValue("U grijanoj zoni (k = 1.0)"),
        Description("Definira da li je cjevovod primarne cirkulacije izoliran."),
        ReadOnly(false), Browsable(true),
        TypeConverter(typeof(cmbSmjestajPrimarneCirkulacije))]
        public string StrSmjestajPrimarneCirkulacije_Record
        {
            get
            {
                return SmjestajPrimarneCirkulacije_Record != null ? SmjestajPrimarneCirkulacije_Record.Naziv : "";
            }
            set
            {
                // Same id-before-colon parsing as above. The record chosen here supplies
                // Koeficijent to Azuriraj_Q_st_aux_pu_rbl.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajPrimarneCirkulacije_Record = SmjestajPrimarneCirkulacije_Collection.Instance.Find(id);
            }
        }

        #endregion Izračun iskoristivih toplinskih gubitaka cjevovoda primiranja 


        #region Izračunate vrijednosti mjesečne (do  kraja određeno) (1)

        #region V    

        [Browsable(false)]
        public double[] V_m { get { return _v_m; } set { if (_v_m != value) _v_m = value; } }


        #endregion V 

        #region P_hydr   

        [Browsable(false)]
        public double[] P_hydr_m { get { return _p_hydr_m; } set { if (_p_hydr_m != value) _p_hydr_m = value; } }


        #endregion P_hydr 


        #endregion Izračunate vrijednosti mjesečne (do  kraja određeno) (1)

        #region Izračun pomoćne energije (8) 

        #region P pmp (6) 

        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_P_pmp
        {
            get { return _korisnickiUnos_P_pmp; }
            set
            {
                // Assigning the current value does nothing. A change refreshes which input is
                // visible, triggers a recalculation, and persists the column.
                if (_korisnickiUnos_P_pmp != value)
                {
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
            // Any nonzero stored value reads as true.
            get { return KorisnickiUnos_P_pmp == 0 ? false : true; }
            set
            {
                int temp;
                // Writes only 0 or 1 and skips the assignment when the value is unchanged.
                temp = value == false ? 0 : 1;
                if (KorisnickiUnos_P_pmp != temp)
                    KorisnickiUnos_P_pmp = temp;
            }
        }

        [Category("04. Proračun pomoćne energije"),
        DisplayName("Poznat P pmp"),
        PropertyOrder(405),
        DefaultValue("Ne"),
        Description("Definira da li je nazivna električna snaga pumpe primarne cirkulacije poznata."),
        ReadOnly(false), Browsable(true)]
        [TypeConverter(typeof(cmbBool))]
        public string StrChkKorisnickiUnos_P_pmp
        {
            get
            {
                return ChkKorisnickiUnos_P_pmp ? "Da" : "Ne";
            }
            set
            {
                // Only "Da" selects true; any other text, including an empty string, selects
                // false.
                bool temp = value == "Da" ? true : false;
                ChkKorisnickiUnos_P_pmp = temp;
            }
        }


        [DataBase(true)]
        [Browsable(false)]
        public double P_pmp
        {
            get { return _p_pmp; }
            set
            {
                // Negative values are silently ignored, as are unchanged ones.
                if (_p_pmp != value && value >= 0)
                {
                    _p_pmp = value;

                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_pmp"));
                }
            }
        }


        [Category("04. Proračun pomoćne energije"),
        DisplayName("P pmp"),
        PropertyOrder(406),
        DefaultValue("0,00"),
        Description("Nazivna električna snaga pumpe za primarnu cirkulaciju, P <sub>pmp</sub> [W]."),
        ReadOnly(false), Browsable(true), HidableAttribute(true)]
        public string StrP_pmp
        {
            get
            {
                return string.Format("{0:0.00}", P_pmp);
            }
            set
            {
                double temp = 0.0;
                // Unparseable text is ignored. A parsed negative value is also dropped by the
                // P_pmp setter.
                if (double.TryParse(value, out temp))
                    P_pmp = temp;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public double B
        {
            get { return _b; }
            set
            {
                // Any value is accepted. With b = 0 the estimated branch of Izracunaj_F_eff gives
                // 0.
                if (_b != value)
                {
                    _b = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "B"));
                }
            }
        }

        [Category("04. Proračun pomoćne energije"),
        DisplayName("b"),
        PropertyOrder(407),
        DefaultValue("1"),
        Description("Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti [-]. b = 1 za nove zgrade; b = 2 za postojeće zgrade."),
        ReadOnly(false), Browsable(true), HidableAttribute(true)]
        [TypeConverter(typeof(cmbVrstaZgrade))]
        public string StrB
        {
            get
            {
                // Shown with no decimals, matching the converter's "1" and "2".
                return string.Format("{0:0}", B);
            }
            set
            {
                double temp = 0.0;
                if (double.TryParse(value, out temp))
                    B = temp;
            }
        }
        /// <summary>
        /// An exclusive list, so the grid offers only "1" and "2" and allows no free text.
        /// </summary>
        internal class cmbVrstaZgrade : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] Values = { "1", "2" };

                return new StandardValuesCollection(Values);

            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion P pmp 


        [Browsable(false)]
        public double[] F_eff_m { get { return _f_eff_m; } set { if (_f_eff_m != value) _f_eff_m = value; } }


        [DataBase(true)]
        [Browsable(false)]
        public int IdFaktoriRegulacijePumpe
        {
            get
            {
                // Returns 0 when no control record is set.
                if (FaktorRegulacijePumpe_Record != null)
                    return FaktorRegulacijePumpe_Record.Id;
                else
                    return 0;
            }
            set
            {
                // Goes through the record property, so loading an id also triggers a recalculation
                // and writes the column back. The record Find returns is assigned whatever it is.
                FaktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.Find(value);
            }
        }
        [Browsable(false)]
        public FaktorRegulacijePumpe_Record FaktorRegulacijePumpe_Record
        {
            get
            {
                return _faktorRegulacijePumpe_Record;
            }
            set
            {
                // Persisted through the IdFaktoriRegulacijePumpe column rather than under its own
                // name.
                if (_faktorRegulacijePumpe_Record != value)
                {
                    _faktorRegulacijePumpe_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFaktoriRegulacijePumpe"));
                }
            }
        }


        [Category("04. Proračun pomoćne energije"),
        DisplayName("Regulacija pumpe"),
        PropertyOrder(410),
        DefaultValue("Pumpa nije regulirana (konstantna brzina vrtnje)"),
        Description("Definira faktor regulacije pumpe."),
        ReadOnly(false), Browsable(true)]
        [TypeConverter(typeof(cmbFaktorRegulacijePumpe))]
        public string StrPFaktorRegulacijePumpe_Record
        {
            get
            {
                return FaktorRegulacijePumpe_Record != null ? FaktorRegulacijePumpe_Record.Naziv : "";
            }
            set
            {
                // Parses the leading id up to the first colon of the chosen entry, so the text
                // must carry that prefix.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                FaktorRegulacijePumpe_Record = FaktorRegulacijePumpe_Collection.Instance.Find(id);
            }
        }

        internal class cmbFaktorRegulacijePumpe : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Entries are built from the collection's Naziv and Id columns; the setter above
                // recovers the id from them.
                string[] Values = FaktorRegulacijePumpe_Collection.Instance.GetIdentifiedColumn<FaktorRegulacijePumpe_Record>("Naziv", "Id");

                return new StandardValuesCollection(Values);

            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [Category("04. Proračun pomoćne energije"),
        DisplayName("C pmp"),
        PropertyOrder(411),
        DefaultValue("0,00"),
        Description("Faktor regulacije pumpe, C <sub>pmp</sub> [-]."),
        ReadOnly(false), Browsable(true)]
        public string StrC_pmp
        {
            // There is no setter, so the grid cannot edit it. A null control record would throw
            // when the grid reads it.
            get
            {
                return string.Format("{0:0.00}", FaktorRegulacijePumpe_Record.C_pmp);
            }
        }

        [Browsable(false)]
        public int Beta_D { get { return 1; } }

        [Browsable(false)]
        public double[] E_pmp_eff_m { get { return _e_pmp_eff_m; } set { if (_e_pmp_eff_m != value) _e_pmp_eff_m = value; } }

        [Browsable(false)]
        public double[] W_W_pu_aux_m { get { return _w_W_pu_aux_m; } set { if (_w_W_pu_aux_m != value) _w_W_pu_aux_m = value; } }

        #endregion Izračun pomoćne energije 

        #endregion PropertyGridSetup 
    }
}
