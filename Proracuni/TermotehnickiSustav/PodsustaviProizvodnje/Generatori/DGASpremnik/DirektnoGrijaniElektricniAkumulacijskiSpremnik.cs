/*
 * Models an electric, directly heated storage water tank and works out its monthly and yearly heat
 * losses. The parent class supplies the shared monthly arrays, the ambient-temperature helper, the
 * recovery coefficient and the user-entry flag. Each persisted property setter writes its own
 * column through DataBase.ManageDB as soon as the value changes. AzurirajProracun first settles
 * the daily nominal loss, either entered by the user or derived from the volume. It then walks the
 * twelve months, filling the ambient temperature, loss and recoverable-loss arrays and summing the
 * yearly totals. HandlePropertiesVisibility switches the grid between the volume input and the
 * direct loss input.
 */
using System;
using System.ComponentModel;

using Basics;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik
{
    public class DirektnoGrijaniElektricniAkumulacijskiSpremnik : DirektnoGrijaniSpremnikGeneric, IUnsubscribe, IDatabaseObject
    {
        #region Properties

        /// <summary>
        /// Fixed mean water temperature and the difference at which the nominal loss is rated;
        /// their ratio scales the rated loss, so at 15 °C ambient (60 − 15) / 45 = 1.
        /// </summary>
        private const double THETA_W_GEN_ST_AVG = 60;
        private const double DELTA_THETA_W_GEN_ST_AVG = 45;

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
                // Unlike the other persisted setters this one saves without calling
                // OnProracunChange; SetupFields assigns through this property, so the update is
                // issued whenever the stored value differs from 9.
                if (_idEnergent != value)
                {
                    _idEnergent = value;
                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this, "IdVrstaEnergenta"));
                }
            }
        }
        /// <summary>
        /// Fixed read-only display text; the energy type of this tank cannot be changed from the
        /// grid.
        /// </summary>
        [System.ComponentModel.Description("Vrsta energenta kojeg direktno grijani akumulacijski spremnik koristi.")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("Energent")]
        [DefaultValue("Električna energija")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(200)]
        public string StrVrstaEnergenta
        {
            get
            {
                return "Električna energija";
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
                // Only a real change raises the recalculation notice and the database update, so
                // reassigning the same volume does nothing.
                if (_V_W_gen_st != value)
                {
                    _V_W_gen_st = value;
                    this.OnProracunChange();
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
                // Unparsable text and negative numbers are ignored and the previous volume stays;
                // double.TryParse here uses the current culture.
                if (double.TryParse(value, out result))
                {
                    if (result < 0)
                        return;

                    V_W_gen_st = result;
                }
            }
        }
        /// <summary>
        /// User-entered nominal daily loss in kWh/day, persisted; it feeds the calculation only
        /// while ChkKorisnickiUnosNazivnihToplinskihGubitaka is set.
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
                    this.OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this, "Q_W_gen_st_ls"));
                }
            }
        }
        /// <summary>
        /// Computed loss, not persisted; AzurirajProracun refills it from the volume each time user
        /// entry is off.
        /// </summary>
        private double _q_W_gen_st_ls_izracunat;
        [Browsable(false)]
        [DataBaseAttribute(false)]
        public double Q_W_gen_st_ls_mijenjajuci
        {
            // Returns the user value in user-entry mode and the computed value otherwise, so every
            // consumer reads one source.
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
                // In user-entry mode a differing value is persisted through Q_W_gen_st_ls and the
                // method returns; any other assignment, an equal value in user mode included,
                // lands in the computed field.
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

        [System.ComponentModel.Description("Unos vrijednosti nazivnih toplinskih gubitaka spremnika u danu q<sub>W,gen/st,ls</sub> [kWh/dan]")]
        [Category("02. Podaci o spremniku")]
        [DisplayName("q W,gen/st,ls")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [PropertyOrder(203)]
        public string StrQ_W_gen_st_ls
        {
            get
            {
                return String.Format("{0:0.00}", Q_W_gen_st_ls_mijenjajuci);
            }
            set
            {
                // Parsed input goes through the switching property, so it is saved only in
                // user-entry mode; otherwise it stands only until the next AzurirajProracun
                // overwrites it.
                double result = 0.0;
                if (double.TryParse(value, out result))
                {
                    Q_W_gen_st_ls_mijenjajuci = result;
                }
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
        public DirektnoGrijaniElektricniAkumulacijskiSpremnik(PodsustavProizvodnje podsustavProizvodnje)
            : base(podsustavProizvodnje)
        {
        }
        public DirektnoGrijaniElektricniAkumulacijskiSpremnik(int Id)
            : base(Id)
        {
        }
        public DirektnoGrijaniElektricniAkumulacijskiSpremnik(System.Data.Common.DbDataReader dr)
            : base(dr)
        {
        }

        #endregion Constructors

        #region Methods

        protected override void SetupFields()
        {
            // Both tank classes store to this table, the electric one with _tip 0 and the gas one
            // with _tip 1.
            this.CorrespondingTable = "V3_PodsustaviProizvodnjePTV";

            _smjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.GetDefault();

            IdVrstaEnergenta = 9; // električna energija
            _tip = 0; //električni spremnik
            _V_W_gen_st = 0.0;
            _q_W_gen_st_ls_izracunat = 0.0;

            // Base setup runs last, after this class's defaults are in place.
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
            // The coefficient is refreshed first because each month's recoverable loss below is
            // multiplied by it.
            Koeficijent = ProvjeriKoeficijent();

            if (ChkKorisnickiUnosNazivnihToplinskihGubitaka == false)
            {
                // Example: 200 l gives 0.29 + 0.019 × 200 = 4.09 kWh/day.
                Q_W_gen_st_ls_mijenjajuci = Izracunaj_Q_W_gen_st_ls(V_W_gen_st);
            }

            // Totals restart at zero because the loop only adds to them.
            Q_w_gnr_ls_ukupni = 0;
            Q_w_gnr_ls_env_rbl_ukupno = 0;

            float broj_dana;

            for (int i = 0; i < 12; i++)
            {
                // The day count turns the daily rated loss into a monthly energy.
                broj_dana = MjesecCollection.Instance[i].BrojDana;

                Theta_amb_avg_m[i] = Izracunaj_Theta_amb_avg(
                    SmjestajSpremnika_Record, Theta_e_m[i]);

                // Example: ambient 15 °C, 4.09 kWh/day and 31 days give (60 − 15) / 45 × 4.09 × 31
                // ≈ 126.8 kWh.
                Q_gnr_ls_m[i] = Izracunaj_Q_W_gnr_ls(
                    THETA_W_GEN_ST_AVG, Theta_amb_avg_m[i],
                    DELTA_THETA_W_GEN_ST_AVG, Q_W_gen_st_ls_mijenjajuci,
                    broj_dana);

                Q_w_gnr_ls_ukupni += Q_gnr_ls_m[i];

                // The recoverable share is the month's whole loss times the coefficient.
                Q_gnr_ls_env_rbl_m[i] = Izracunaj_Q_W_gnr_ls_env_rbl(
                    Q_gnr_ls_m[i], Koeficijent);

                Q_w_gnr_ls_env_rbl_ukupno += Q_gnr_ls_env_rbl_m[i];
            }

            // Notifies once, after all twelve months and both totals are filled.
            Logika.OnPropertyValueChanged();
        }

        /// <summary>
        /// Scales the rated daily loss by the ratio of actual to rated temperature difference and
        /// by the day count; any result SharedGlobals.NumberIsValid rejects becomes 0.
        /// </summary>
        private double Izracunaj_Q_W_gnr_ls(
            double theta_W_gen_st_avg, double theta_amb_avg,
            double delta_theta_W_gen_st_avg, double q_W_gen_st_ls,
            double d)
        {
            double result = 0.0;

            result = (theta_W_gen_st_avg - theta_amb_avg) /
                delta_theta_W_gen_st_avg *
                q_W_gen_st_ls * d;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0.0;
            }

            return result;
        }

        /// <summary>
        /// Returns the user value in user-entry mode; otherwise it returns 0.29 kWh/day plus 0.019
        /// per litre of volume.
        /// </summary>
        protected double Izracunaj_Q_W_gen_st_ls(double V_W_gen_st)
        {
            double result = 0.0;

            if (ChkKorisnickiUnosNazivnihToplinskihGubitaka)
            {
                result = Q_W_gen_st_ls;
            }
            else
            {
                result = 0.29 + 0.019 * V_W_gen_st;
            }

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0.0;
            }

            return result;
        }

        /// <summary>
        /// Recoverable part of a monthly loss; a rejected result falls back to 0.
        /// </summary>
        protected double Izracunaj_Q_W_gnr_ls_env_rbl(double q_w_gnr_ls,
            double koeficijent)
        {
            double result = 0.0;

            result = q_w_gnr_ls * koeficijent;

            if (SharedGlobals.NumberIsValid(result) == false)
            {
                result = 0.0;
            }

            return result;
        }

        /// <summary>
        /// In user-entry mode the volume field is hidden and locked and the loss field becomes
        /// editable; with user entry off the reverse holds, and the computed loss shows read-only.
        /// </summary>
        public override void HandlePropertiesVisibility()
        {
            Logika.MakePropertyBrowsable(this, "StrV_W_gen_st", !ChkKorisnickiUnosNazivnihToplinskihGubitaka);

            EditAttribute<bool>("StrV_W_gen_st", "isReadOnly", ChkKorisnickiUnosNazivnihToplinskihGubitaka);
            EditAttribute<bool>("StrQ_W_gen_st_ls", "isReadOnly", !ChkKorisnickiUnosNazivnihToplinskihGubitaka);
        }

        #endregion Methods
    }
}
