/*
 * Models a gas-fired, directly heated storage water tank. Beyond the electric variant it adds a
 * gas-type choice, a nominal device power and a device type that sets the generator efficiency.
 * Persisted setters write their column through DataBase.ManageDB on a change and call
 * OnProracunChange. AzurirajProracun reloads the coefficient and efficiency, then derives the
 * nominal standing loss in watts from volume and power unless the user entered it. It then fills
 * the twelve monthly arrays: each month's loss adds the standing loss to the conversion loss on
 * the subsystem's monthly output, while the recoverable part counts only the standing loss. Two
 * nested converters fill the grid's drop-down lists.
 */
using System;
using System.Linq;
using System.ComponentModel;

using Basics;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik
{
    public class DirektnoGrijaniPlinskiAkumulacijskiSpremnik : DirektnoGrijaniSpremnikGeneric, IUnsubscribe, IDatabaseObject
    {
        #region Properties

        /// <summary>
        /// Mean water temperature and rating difference; at 10 °C ambient the ratio (60 − 10) / 50
        /// is 1.
        /// </summary>
        private const double THETA_W_GEN_ST_AVG = 60.0;
        private const double DELTA_THETA_W_GEN_ST_AVG = 50.0;

        private int _idEnergent;
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public override int IdVrstaEnergenta
        {
            get
            {
                return _idEnergent;
            }
            set
            {
                if (_idEnergent != value)
                {
                    // Changing the gas type marks the calculation as changed and saves the column.
                    _idEnergent = value;
                    this.OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this, "IdVrstaEnergenta"));
                }
            }
        }

        [TypeConverter(typeof(cmbEnergentDGAPlinski))]
        [System.ComponentModel.Description("Vrsta energenta koju plinski direktno grijani akumulacijski spremnik koristi.")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("Energent")]
        [DefaultValue("Prirodni plin")]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrder(200)]
        public string StrVrstaEnergenta//cmb
        {
            get
            {
                // Only id 7 shows as natural gas; every other id, an unset 0 included, displays as
                // liquefied petroleum gas.
                if (IdVrstaEnergenta == 7)
                {
                    return "Prirodni plin";
                }
                else
                {
                    return "Ukapljeni naftni plin";
                }
            }
            set
            {
                int vrsta;

                // Any text other than the exact natural gas label maps to id 10, the second entry
                // the drop-down offers.
                if (value == "Prirodni plin")
                {
                    vrsta = 7;
                }
                else
                {
                    vrsta = 10;
                }

                IdVrstaEnergenta = vrsta;
            }
        }

        private double _V_W_gen_st;
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public double V_W_gen_st
        {
            get
            {
                return _V_W_gen_st;
            }
            set
            {
                // A recalculation notice and a database update happen only on a real change.
                if (_V_W_gen_st != value)
                {
                    _V_W_gen_st = value;
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this, "V_W_gen_st"));
                }
            }
        }
        [System.ComponentModel.Description("Unos vrijednosti volumena spremnika V<sub>W,gen/st</sub> [l]. Unijeti pozitivnu vrijednost.")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("V W,gen/st")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrder(202)]
        public string StrV_W_gen_st
        {
            get
            {
                return String.Format("{0:0.00}", V_W_gen_st);
            }
            set
            {
                double result = 0.0;
                if (double.TryParse(value, out result))
                {
                    // Unparsable or negative input is ignored and the old volume stays.
                    if (result < 0)
                        return;

                    V_W_gen_st = result;
                }
            }
        }

        /// <summary>
        /// Nominal device power in W; it enters the computed standing loss with a weight of 0.015
        /// or 0.017 per watt, depending on the volume.
        /// </summary>
        private double _P_gen_st_nom;
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public double P_gen_st_nom
        {
            get
            {
                return _P_gen_st_nom;
            }
            set
            {
                if (_P_gen_st_nom != value)
                {
                    _P_gen_st_nom = value;
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this, "P_gen_st_nom"));
                }
            }
        }
        [System.ComponentModel.Description("Unos vrijednosti nazivne snage uređaja P<sub>gen/st,nom</sub> [W].")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("P gen/st,nom")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrder(203)]
        public string StrP_gen_st_nom
        {
            get
            {
                return String.Format("{0:0.00}", P_gen_st_nom);
            }
            set
            {
                double result = 0.0;
                if (double.TryParse(value, out result))
                {
                    // Same input rule as the volume: negatives and unparsable text are dropped.
                    if (result < 0)
                        return;

                    P_gen_st_nom = result;
                }
            }
        }

        /// <summary>
        /// User-entered nominal standing loss in W, persisted and used only in user-entry mode.
        /// </summary>
        private double _q_W_gen_st_ls_korisnickiZadan;
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public double Q_W_gen_st_ls
        {
            get
            {
                return _q_W_gen_st_ls_korisnickiZadan;
            }
            set
            {
                if (_q_W_gen_st_ls_korisnickiZadan != value)
                {
                    _q_W_gen_st_ls_korisnickiZadan = value;
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this,
                        "Q_W_gen_st_ls"));
                }
            }
        }
        /// <summary>
        /// Computed standing loss, not persisted, and refreshed by AzurirajProracun when user entry
        /// is off.
        /// </summary>
        private double _q_W_gen_st_ls_izracunat;
        [DataBaseAttribute(false)]
        [Browsable(false)]    
        public double Q_W_gen_st_ls_mijenjajuci
        {
            get
            {
                if (ChkKorisnickiUnosNazivnihToplinskihGubitaka)
                {
                    return Q_W_gen_st_ls;
                }

                return _q_W_gen_st_ls_izracunat;
            }
            set
            {
                // In user-entry mode a differing value is saved through Q_W_gen_st_ls; everything
                // else, an equal value in that mode included, goes to the computed field.
                if (ChkKorisnickiUnosNazivnihToplinskihGubitaka && this.Q_W_gen_st_ls != value)
                {
                    Q_W_gen_st_ls = value;

                    return;
                }

                if (_q_W_gen_st_ls_izracunat != value)
                {
                    _q_W_gen_st_ls_izracunat = value;
                }
            }
        }
        [System.ComponentModel.Description("Unos vrijednosti nazivnih toplinskih gubitaka spremnika q<sub>W,gen/st,ls</sub> [W]")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("q W,gen/st,ls")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(204)]
        public string StrQ_W_gen_st_ls
        {
            get
            {
                return String.Format("{0:0.00}", Q_W_gen_st_ls_mijenjajuci);
            }
            set
            {
                double result = 0.0;
                // Routed through the switching property, so typed values persist only in
                // user-entry mode.
                if (double.TryParse(value, out result))
                {
                    Q_W_gen_st_ls_mijenjajuci = result;
                }
            }
        }

        /// <summary>
        /// Monthly output read straight from the owning subsystem's array; the loop indexes it from
        /// 0 to 11, so that array needs at least twelve entries.
        /// </summary>
        [DataBaseAttribute(false)]
        [Browsable(false)]
        public double[] Q_W_gen_out_m
        {
            get
            {
                return this.PodsustavProizvodnje.Q_W_gnr_out_m;
            }
        }

        /// <summary>
        /// Persists the device type through its id; 0 stands for no record, and setting an id
        /// replaces the record with whatever TipUredaja_Collection.Instance.Find returns for it.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdTipPlinskogUredaja
        {
            get
            {
                if (TipUredaja_Record != null)
                {
                    return TipUredaja_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                TipUredaja_Record = TipUredaja_Collection.Instance.Find(value);
            }
        }

        private TipUredaja_Record _tipUredaja_Record;
        [Browsable(false)]
        public TipUredaja_Record TipUredaja_Record
        {
            get
            {
                return _tipUredaja_Record;
            }
            set
            {
                // Saves under the IdTipPlinskogUredaja column, because the record itself is stored
                // by its id.
                if (_tipUredaja_Record != value)
                {
                    _tipUredaja_Record = value;
                    this.OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(
                        this, "IdTipPlinskogUredaja"));
                }
            }
        }
        [TypeConverter(typeof(cmbTipUredaja))]
        [System.ComponentModel.Description("Definira tip uređaja za podsustava proizvodnje PTV-a odnosno učinkovitost generatora η<sub>gen</sub>.")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("Tip uređaja")]
        [DefaultValue("Standardni uređaj (ηgen=0,84)")]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrder(207)]
        public string StrTipUredaja_Record
        {
            get
            {
                if (TipUredaja_Record != null)
                {
                    return TipUredaja_Record.Naziv;
                }

                return "";
            }
            set
            {
                // The chosen text must start with a numeric id followed by a colon; without a
                // colon, IndexOf returns −1 and Substring throws, and a non-numeric prefix makes
                // Convert.ToInt32 throw.
                int value1 = Convert.ToInt32(value.Substring(0, value.IndexOf(
                    ":")));
                TipUredaja_Record = TipUredaja_Collection.Instance.Find(value1);
            }
        }

        /// <summary>
        /// Generator efficiency, not persisted; UcitajEtaGen sets it from the device type in
        /// SetupFields and again on each AzurirajProracun, so a direct assignment lasts only until
        /// the next recalculation.
        /// </summary>
        private double _eta_gen;
        [Browsable(false)]
        public double Eta_gen
        {
            get
            {
                return _eta_gen;
            }
            set
            {
                if (_eta_gen != value)
                {
                    _eta_gen = value;
                }
            }
        }
        [System.ComponentModel.Description("Učinkovitost generatora η<sub>gen</sub>")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("η gen")]
        [DefaultValue("0,84")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(208)]
        public string StrEta_gen
        {
            get
            {
                return String.Format("{0:0.00}", Eta_gen);
            }
        }

        [System.ComponentModel.Description("Prosječna temperatura vode u spremniku. θ<sub>W,gen/st,avg</sub>[°C]")]
        [Category("03. Podaci o okolini spremnika")]
        [DisplayName("θ W,gen/st,avg")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(305)]
        public string StrTheta_w_gen_st_avg
        {
            get
            {
                return String.Format("{0:0.00}", THETA_W_GEN_ST_AVG);
            }
        }

        [System.ComponentModel.Description("Razlike temperature vode i okolišnog zraka pri kojoj su određeni nazivni toplinski gubici. Δθ<sub>W,gen/st,avg</sub>[°C]")]
        [Category("03. Podaci o okolini spremnika")]
        [DisplayName("Δθ W,gen/st,avg")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(306)]
        public string StrDelta_theta_w_gen_st_avg
        {
            get
            {
                return String.Format("{0:0.00}", DELTA_THETA_W_GEN_ST_AVG);
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// New tank for a subsystem, load by id, or load from a data reader; all three defer to the
        /// base.
        /// </summary>
        public DirektnoGrijaniPlinskiAkumulacijskiSpremnik(PodsustavProizvodnje podsustavProizvodnje)
            : base(podsustavProizvodnje)
        {
        }
        public DirektnoGrijaniPlinskiAkumulacijskiSpremnik(int Id)
            : base(Id)
        {
        }
        public DirektnoGrijaniPlinskiAkumulacijskiSpremnik(System.Data.Common.DbDataReader dr)
            : base(dr)
        {
        }

        #endregion Constructors

        #region Methods

        protected override void SetupFields()
        {
            // This table is shared with the electric tank; _tip 1 marks the gas kind.
            this.CorrespondingTable = "V3_PodsustaviProizvodnjePTV";

            _smjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance
                .GetDefault();
            // The device record must be set before UcitajEtaGen reads it; backing fields are set
            // directly, while IdVrstaEnergenta goes through its setter, which notifies and saves
            // when the value differs.
            _tipUredaja_Record = TipUredaja_Collection.Instance.GetDefault();

            _eta_gen = UcitajEtaGen();

            IdVrstaEnergenta = 7; // prirodni plin
            _tip = 1; //plinski spremnik
            _V_W_gen_st = 0.0;
            _q_W_gen_st_ls_izracunat = 0.0;

            base.SetupFields();
        }

        public override void SubscribeEvents()
        {
            base.SubscribeEvents();
        }

        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
        }

        public override void AzurirajProracun()
        {
            // Coefficient and efficiency are reloaded first because both feed every month below;
            // the efficiency follows any device type change made since the last run.
            Koeficijent = ProvjeriKoeficijent();
            Eta_gen = UcitajEtaGen();

            if (ChkKorisnickiUnosNazivnihToplinskihGubitaka == false)
            {
                // Example: 100 l and 0 W give 11 × 100^0.67 × 0.8 ≈ 192.5, which is raised to the
                // 250 W floor.
                Q_W_gen_st_ls_mijenjajuci = Izracunaj_Q_W_gen_st_ls(V_W_gen_st, P_gen_st_nom);
            }

            // Totals restart at zero because the loop only adds to them.
            Q_w_gnr_ls_ukupni = 0;
            Q_w_gnr_ls_env_rbl_ukupno = 0;

            float broj_dana;

            for (int i = 0; i < 12; i++)
            {
                broj_dana = MjesecCollection.Instance[i].BrojDana;

                Theta_amb_avg_m[i] = Izracunaj_Theta_amb_avg(
                    SmjestajSpremnika_Record, Theta_e_m[i]);
                // This helper takes the rating difference before the ambient temperature, so the
                // arguments follow that order.
                Q_gnr_ls_m[i] = Izracunaj_Q_W_gnr_ls(THETA_W_GEN_ST_AVG,
                    DELTA_THETA_W_GEN_ST_AVG, Theta_amb_avg_m[i], Q_W_gen_st_ls_mijenjajuci, 
                    Eta_gen, Q_W_gen_out_m[i], broj_dana);

                Q_w_gnr_ls_ukupni += Q_gnr_ls_m[i];

                // The recoverable loss uses only the standing part, without the generator's
                // conversion loss on the output.
                Q_gnr_ls_env_rbl_m[i] = Izracunaj_Q_W_gnr_ls_env_rbl(
                    THETA_W_GEN_ST_AVG, DELTA_THETA_W_GEN_ST_AVG, Theta_amb_avg_m[i], Q_W_gen_st_ls_mijenjajuci, Koeficijent, broj_dana);

                Q_w_gnr_ls_env_rbl_ukupno += Q_gnr_ls_env_rbl_m[i];
            }

            Logika.OnPropertyValueChanged();
        }

        private double UcitajEtaGen()
        {
            double result = 0.0;

            // With no device record or a standard device the result is 0.84; any other device
            // gives 0.98.
            if (TipUredaja_Record == null || TipUredaja_Record.ChkStandardniUredaj)
            {
                result = 0.84;
            }
            else
            {
                result = 0.98;
            }

            return result;
        }

        /// <summary>
        /// Converts the standing loss in W to kWh over 24 × d hours, scales it by the temperature
        /// ratio, and adds the share (1 − eta) of the month's output. Example: ambient 10 °C, 250
        /// W, 30 days, eta 0.84 and output 1000 give 1 × 0.25 × 720 + 0.16 × 1000 = 340.
        /// </summary>
        private double Izracunaj_Q_W_gnr_ls(double theta_W_gen_st_avg, double delta_theta_W_gen_st_avg,
            double theta_amb_avg, double p_w_gen_st_ls, double eta_gen, double q_w_gen_out, double d)
        {
            double result = 0.0;

            result = (theta_W_gen_st_avg - theta_amb_avg) / delta_theta_W_gen_st_avg
                * (p_w_gen_st_ls / 1000.0) * (24.0 * d) + (1.0 - eta_gen) * q_w_gen_out;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0.0;
            }

            return result;
        }

        /// <summary>
        /// A power law in volume plus a power term, with different constants below and from 200 l,
        /// times 0.8; Math.Max lifts any smaller result to 250 W. Example: 100 l and 20000 W give
        /// (11 × 21.88 + 300) × 0.8 ≈ 432.5.
        /// </summary>
        protected double Izracunaj_Q_W_gen_st_ls(double v_W_gen_st, double p_gen_st_nom)
        {
            double result = 0;

            if (v_W_gen_st < 200.0)
            {
                result = (11.0 * Math.Pow(v_W_gen_st, 0.67) + 0.015 * p_gen_st_nom) * 0.8;
            }
            else
            {
                result = (9.0 * Math.Pow(v_W_gen_st, 0.67) + 0.017 * p_gen_st_nom) * 0.8;
            }

            return Math.Max(result, 250.0);
        }

        /// <summary>
        /// Same standing-loss term as Izracunaj_Q_W_gnr_ls without the efficiency part, multiplied
        /// by the recovery coefficient; a rejected result becomes 0.
        /// </summary>
        protected double Izracunaj_Q_W_gnr_ls_env_rbl(double theta_W_gen_st_avg,
            double delta_theta_W_gen_st_avg,
            double theta_amb_avg, double p_w_gen_st_ls, double koeficijent, 
            double brojDana)
        {
            double result = 0.0;

            result = (theta_W_gen_st_avg - theta_amb_avg) / delta_theta_W_gen_st_avg
                * (p_w_gen_st_ls / 1000.0) * (24.0 * brojDana) * koeficijent;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0.0;
            }

            return result;
        }

        /// <summary>
        /// User-entry mode hides and locks both volume and power, which only feed the computed
        /// loss, and unlocks the loss field; otherwise the loss shows read-only.
        /// </summary>
        public override void HandlePropertiesVisibility()
        {
            Logika.MakePropertyBrowsable(this, "StrV_W_gen_st", !ChkKorisnickiUnosNazivnihToplinskihGubitaka);
            Logika.MakePropertyBrowsable(this, "StrP_gen_st_nom", !ChkKorisnickiUnosNazivnihToplinskihGubitaka);

            EditAttribute<bool>("StrV_W_gen_st", "isReadOnly", ChkKorisnickiUnosNazivnihToplinskihGubitaka);
            EditAttribute<bool>("StrP_gen_st_nom", "isReadOnly", ChkKorisnickiUnosNazivnihToplinskihGubitaka);
            EditAttribute<bool>("StrQ_W_gen_st_ls", "isReadOnly", !ChkKorisnickiUnosNazivnihToplinskihGubitaka);
        }

        #endregion Methods

        #region ComponentModel classes for GUI

        /// <summary>
        /// Drop-down converter for the device type; the grid may offer only values built from the
        /// Naziv and Id columns of TipUredaja_Collection, which the StrTipUredaja_Record setter
        /// parses back.
        /// </summary>
        internal class cmbTipUredaja : StringConverter
        {
            public override bool
                   GetStandardValuesExclusive(
                   ITypeDescriptorContext context)
            {    //true means show hardcoded list only
                return true;
            }

            public override TypeConverter.StandardValuesCollection
                   GetStandardValues(
                   ITypeDescriptorContext context)
            {
                // The list is rebuilt from the collection each time the grid asks for values.
                string[] values = TipUredaja_Collection.Instance.GetIdentifiedColumn<TipUredaja_Record>("Naziv", "Id");

                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool
                GetStandardValuesSupported(
                ITypeDescriptorContext context)
            {    //true means show combobox
                return true;
            }
        }

        /// <summary>
        /// Drop-down converter limiting the gas type to the two labels that StrVrstaEnergenta maps
        /// to ids 7 and 10.
        /// </summary>
        internal class cmbEnergentDGAPlinski : StringConverter
        {
            public override bool
                   GetStandardValuesExclusive(
                   ITypeDescriptorContext context)
            {    //true means show hardcoded list only
                return true;
            }

            public override TypeConverter.StandardValuesCollection
                   GetStandardValues(
                   ITypeDescriptorContext context)
            {
                string[] values = new string[] { "Prirodni plin", "Ukapljeni naftni plin" };

                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool
                GetStandardValuesSupported(
                ITypeDescriptorContext context)
            {    //true means show combobox
                return true;
            }
        }

        #endregion ComponentModel classes for GUI
    }
}
