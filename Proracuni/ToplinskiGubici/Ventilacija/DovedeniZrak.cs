/*
 * Computes the supply-air figures for one mechanical ventilation system in heating (H) and cooling
 * (C) mode: leakage coefficients, air change rates, leakage flows and an hourly total supply flow
 * for each month. The constructor binds the object to a MehanickaVentilacija, creates the 12 × 24
 * hourly arrays and then loads stored values from the database row whose Id matches the parent's
 * Id. AzurirajProracun runs the Azuriraj steps in dependency order. Each step reads its inputs
 * from the parent, calls an Izracunaj function and writes the result through a property. Every
 * Izracunaj function takes its inputs as arguments and returns 0 for any result that NumberIsValid
 * rejects. The Str properties show the results in a property grid as text with two decimals.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Holds one set of supply-air results for the MehanickaVentilacija passed to the constructor.
    /// Values loaded from the database last only until AzurirajProracun runs, because each step it
    /// calls assigns its property in every branch.
    /// </summary>
    public class DovedeniZrak : Logika
    {
        /// <summary>
        /// A property grid sorts categories by name, so the numeric prefix sets where this category
        /// appears.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        #region fields

        /// <summary>
        /// The parent that supplies every input. It is set once in SetupFields and never replaced,
        /// and most update steps dereference it without a null check.
        /// </summary>
        private MehanickaVentilacija _mehanickaVentilacija;

        // OSNOVNI PODACI
        private float _c_indoorleak;
        private float _c_outdoorleak;
        private float _c_leak;
        /// <summary>
        /// Fields ending in _H belong to heating mode and fields ending in _C to cooling mode. Each
        /// pair is computed by twin methods that differ only in which required rate or flow they
        /// read.
        /// </summary>
        private float _n_mech_sup_H;
        private float _n_mech_sup_C;
        private float _n_mech_dan_H;
        private float _n_mech_dan_C;
        private float _v_duct_leak_H;
        private float _v_duct_leak_C;
        /// <summary>
        /// Hold the part of the duct leakage flow that falls on the duct section of area A_i. They
        /// are set in the same update step as the matching _v_duct_leak value.
        /// </summary>
        private float _v_duct_leak_i_H;
        private float _v_duct_leak_i_C;
        private float _v_AHU_leak_H;
        private float _v_AHU_leak_C;
        private float _v_mech_sup_H;
        private float _v_mech_sup_C;
        private float _v_mech_dan_H;
        private float _v_mech_dan_C;
        private Basics.MjesecneVrijednosti _mjesecneVrijednosti_v_mech_sup_tot_H;
        private Basics.MjesecneVrijednosti _mjesecneVrijednosti_v_mech_sup_tot_C;
        private float[] _v_mech_sup_tot_H = new float[12];
        private float[] _v_mech_sup_tot_C = new float[12];
        /// <summary>
        /// Jagged arrays of 12 months by 24 hours. The outer arrays exist from field
        /// initialisation, but their rows stay null until InicijalizirajSatnePodatke runs, so no
        /// hourly write may come before SetupFields.
        /// </summary>
        private float[][] _v_mech_sup_tot_H_Satni = new float[12][];
        private float[][] _v_mech_sup_tot_C_Satni = new float[12][];

        #endregion

        #region construction and destruction

        /// <summary>
        /// The steps must run in this order. SetupFields sets CorrespondingTable, which the query
        /// needs, and it allocates the hourly rows before loading can write to them. Only the first
        /// matching row is read.
        /// </summary>
        public DovedeniZrak(MehanickaVentilacija mehanickaVentilacija)
        {
            SetupFields(mehanickaVentilacija);

            // Any single quotes in the Id are doubled before it is placed inside the quoted
            // literal. If no row matches, the fields keep their defaults of 0.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Convert.ToString((object)mehanickaVentilacija.Id).Replace("'", "''") + "'");
            if (dr.Read()) FillObject(dr);
            dr.Close();

            SubscribeEvents();
        }

        #endregion

        #region initialisation

        private void SetupFields(MehanickaVentilacija mehanickaVentilacija)
        {
            // The constructor's query reads from this table.
            this.CorrespondingTable = "V2_MehanickeVentilacije";
            _mehanickaVentilacija = mehanickaVentilacija;
            InicijalizirajSatnePodatke();
        }

        /// <summary>
        /// Passes the current reader row to InitializeObject. The catch rethrows with a bare throw,
        /// so any failure reaches the constructor with its original stack trace, and the object is
        /// never returned to the caller.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // when changes happen on objects we are interested in
        private void SubscribeEvents()
        {
        }

        // before dispose is called, we should unsubscribe from specific events
        public void UnsubscribeEvents()
        {
        }

        /// <summary>
        /// Only calls UnsubscribeEvents. The database reader needs no handling here, because the
        /// constructor already closes it.
        /// </summary>
        public void Dispose()
        {
            // our event unsubscriptions
            UnsubscribeEvents();
        }

        #endregion

        #region logika

        #region Osnovni podaci
        /// <summary>
        /// The fixed display name of this object. Every visibility attribute on it is false, so it
        /// is hidden from the grid and from each of the listed views.
        /// </summary>
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Dovedeni zrak"; }
        }

        /// <summary>
        /// Hidden from the grid. Every update step reads its inputs through this property.
        /// </summary>
        [Browsable(false)]
        public MehanickaVentilacija MehanickaVentilacija
        {
            get
            {
                return _mehanickaVentilacija;
            }
        }

        /// <summary>
        /// The raw values are hidden from the grid and shown through the Str properties. Each
        /// setter writes only when the value differs and raises no event, so a write changes
        /// nothing but the field. Because NaN never equals itself, a NaN would still be written.
        /// The update steps, however, assign only Izracunaj results or 0.
        /// </summary>
        [Browsable(false)]
        public float C_indoorleak
        {
            get
            {
                return _c_indoorleak;
            }
            set
            {
                if (_c_indoorleak != value)
                {
                    _c_indoorleak = value;
                }
            }

        }

        [Browsable(false)]
        public float C_outdoorleak
        {
            get
            {
                return _c_outdoorleak;
            }
            set
            {
                if (_c_outdoorleak != value)
                {
                    _c_outdoorleak = value;
                }
            }

        }

        /// <summary>
        /// The product of the two coefficients, set in Azuriraj_C_leak. Apart from being shown
        /// through StrC_leak, no step in this class reads it.
        /// </summary>
        [Browsable(false)]
        public float C_leak
        {
            get
            {
                return _c_leak;
            }
            set
            {
                if (_c_leak != value)
                {
                    _c_leak = value;
                }
            }

        }

        /// <summary>
        /// This is a fixed factor of 1, so it has no effect on n_mech_sup.
        /// </summary>
        [Browsable(false)]
        public float C_cont
        {
            get
            {
                return 1.0f;
            }
        }

         /// <summary>
         /// Like C_cont, this is fixed at 1. It multiplies the rate in both n_mech_sup formulas and
         /// so leaves the rate unchanged.
         /// </summary>
         [Browsable(false)]
        public float C_rec
        {
            get
            {
                return 1.0f;
            }
        }

        /// <summary>
        /// This is the divisor in both n_mech_sup formulas. As a constant 1, it cannot cause a
        /// division by zero there.
        /// </summary>
        [Browsable(false)]
        public float Epsilon_v
        {
            get
            {
                return 1.0f;
            }
        }

        /// <summary>
        /// The hourly air change rate in heating mode, in h⁻¹. It feeds V_mech_sup_H, so it must be
        /// updated before that value.
        /// </summary>
        [Browsable(false)]
        public float N_mech_sup_H
        {
            get
            {
                return _n_mech_sup_H;
            }
            set
            {
                if (_n_mech_sup_H != value)
                {
                    _n_mech_sup_H = value;
                }
            }

        }

        /// <summary>
        /// The cooling rate, read by Azuriraj_V_mech_sup_C.
        /// </summary>
        [Browsable(false)]
        public float N_mech_sup_C
        {
            get
            {
                return _n_mech_sup_C;
            }
            set
            {
                if (_n_mech_sup_C != value)
                {
                    _n_mech_sup_C = value;
                }
            }

        }

        /// <summary>
        /// This can be negative when C_ductleak is below 1. The hourly heating total then adds a
        /// negative term and ends below the mechanical supply.
        /// </summary>
        [Browsable(false)]
        public float V_duct_leak_H
        {
            get
            {
                return _v_duct_leak_H;
            }
            set
            {
                if (_v_duct_leak_H != value)
                {
                    _v_duct_leak_H = value;
                }
            }

        }

        [Browsable(false)]
        public float V_duct_leak_C
        {
            get
            {
                return _v_duct_leak_C;
            }
            set
            {
                if (_v_duct_leak_C != value)
                {
                    _v_duct_leak_C = value;
                }
            }

        }

        /// <summary>
        /// This is only computed and displayed. The hourly totals use the whole V_duct_leak_H, not
        /// this section's share.
        /// </summary>
        [Browsable(false)]
        public float V_duct_leak_i_H
        {
            get
            {
                return _v_duct_leak_i_H;
            }
            set
            {
                if (_v_duct_leak_i_H != value)
                {
                    _v_duct_leak_i_H = value;
                }
            }

        }

        [Browsable(false)]
        public float V_duct_leak_i_C
        {
            get
            {
                return _v_duct_leak_i_C;
            }
            set
            {
                if (_v_duct_leak_i_C != value)
                {
                    _v_duct_leak_i_C = value;
                }
            }

        }

        /// <summary>
        /// The leakage flow of the air handling unit, v_req_H × (C_AHUleak − 1). It is added
        /// unchanged to every hour of the heating total.
        /// </summary>
        [Browsable(false)]
        public float V_AHU_leak_H
        {
            get
            {
                return _v_AHU_leak_H;
            }
            set
            {
                if (_v_AHU_leak_H != value)
                {
                    _v_AHU_leak_H = value;
                }
            }

        }

        [Browsable(false)]
        public float V_AHU_leak_C
        {
            get
            {
                return _v_AHU_leak_C;
            }
            set
            {
                if (_v_AHU_leak_C != value)
                {
                    _v_AHU_leak_C = value;
                }
            }

        }

        /// <summary>
        /// The supply flow computed from N_mech_sup_H and the volume. It is the constant base of
        /// each hourly heating total.
        /// </summary>
        [Browsable(false)]
        public float V_mech_sup_H
        {
            get
            {
                return _v_mech_sup_H;
            }
            set
            {
                if (_v_mech_sup_H != value)
                {
                    _v_mech_sup_H = value;
                }
            }

        }

        [Browsable(false)]
        public float V_mech_sup_C
        {
            get
            {
                return _v_mech_sup_C;
            }
            set
            {
                if (_v_mech_sup_C != value)
                {
                    _v_mech_sup_C = value;
                }
            }

        }

        /// <summary>
        /// Returns the array itself, not a copy, so a caller that writes to it changes the stored
        /// hourly values. Index it as [month 0–11][hour 0–23].
        /// </summary>
        [Browsable(false)]
        public float[][] V_mech_sup_tot_H_Satni
        {
            get
            {
                return _v_mech_sup_tot_H_Satni;
            }
        }

        /// <summary>
        /// Same shape and sharing as the heating array, filled from the cooling recirculation
        /// flows.
        /// </summary>
        [Browsable(false)]
        public float[][] V_mech_sup_tot_C_Satni
        {
            get
            {
                return _v_mech_sup_tot_C_Satni;
            }
        }

        #endregion

        #region Prikaz u PropertyGridu

        #region Osnovni podaci

        /// <summary>
        /// These text properties are read-only views for the property grid, and each one formats
        /// its value to two decimals.
        /// </summary>
        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Koeficijent propuštanja u zonu, C <sub>indoorleak</sub> [-].")]
        [DisplayName("C indoorleak")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrC_indoorleak
        {
            get
            {
                return String.Format("{0:0.00}", C_indoorleak);
            }
        }

        /// <summary>
        /// DefaultValue holds a comma separator, so it equals the formatted text of zero only under
        /// a culture whose decimal separator is a comma. A property grid shows a value in bold when
        /// it differs from its default.
        /// </summary>
        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Koeficijent propuštanja izvan zone, C <sub>outdoorleak</sub> [-].")]
        [DisplayName("C outdoorleak")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrC_outdoorleak
        {
            get
            {
                return String.Format("{0:0.00}", C_outdoorleak);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Ukupni koeficijent propuštanja, C <sub>leak</sub> [-].")]
        [DisplayName("C leak")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrC_leak
        {
            get
            {
                return String.Format("{0:0.00}", C_leak);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim grijanja (za satnu metodu), n <sub>mech,sup,H</sub> [h<sup>-1</sup>].")]
        [DisplayName("n mech,sup,H")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrN_mech_sup_H
        {
            // The format rounds to two decimals and uses the current culture's separator, so a
            // rate of 0.5 shows as 0,50 or 0.50.
            get
            {
                return String.Format("{0:0.00}", N_mech_sup_H);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim hlađenja (za satnu metodu), n <sub>mech,sup,C</sub> [h<sup>-1</sup>].")]
        [DisplayName("n mech,sup,C")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrN_mech_sup_C
        {
            get
            {
                return String.Format("{0:0.00}", N_mech_sup_C);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Ukupni protok kojega propuštaju kanali za režim grijanja, V <sub>duct,leak,H</sub> [m<sup>3</sup>/h].")]
        [DisplayName("V duct,leak,H")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_duct_leak_H
        {
            get
            {
                return String.Format("{0:0.00}", V_duct_leak_H);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Ukupni protok kojega propuštaju kanali za režim hlađenja, V <sub>duct,leak,C</sub> [m<sup>3</sup>/h].")]
        [DisplayName("V duct,leak,C")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_duct_leak_C
        {
            get
            {
                return String.Format("{0:0.00}", V_duct_leak_C);
            }
        }

        /// <summary>
        /// The H and C entries share the same description text. Only their display names tell them
        /// apart.
        /// </summary>
        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Protok zraka koji propušta dionica kanala, površine Ai , smještene izvan kondicioniranog prostora [m3/h].")]
        [DisplayName("V duct,leak,i,H")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_duct_leak_i_H
        {
            get
            {
                return String.Format("{0:0.00}", V_duct_leak_i_H);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Protok zraka koji propušta dionica kanala, površine Ai , smještene izvan kondicioniranog prostora [m3/h].")]
        [DisplayName("V duct,leak,i,C")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_duct_leak_i_C
        {
            get
            {
                return String.Format("{0:0.00}", V_duct_leak_i_C);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Protok zraka koji propušta jedinica za obradu zraka (AHU) kanali za režim grijanja, V <sub>AHU,leak,H</sub> [m<sup>3</sup>/h].")]
        [DisplayName("V AHU,leak,H")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_AHU_leak_H
        {
            get
            {
                return String.Format("{0:0.00}", V_AHU_leak_H);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Protok zraka koji propušta jedinica za obradu zraka (AHU) kanali za režim hlađenja, V <sub>AHU,leak,C</sub> [m<sup>3</sup>/h].")]
        [DisplayName("V AHU,leak,C")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_AHU_leak_C
        {
            get
            {
                return String.Format("{0:0.00}", V_AHU_leak_C);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Volumni protok zraka dovedenog mehaničkom ventilacijom za režim grijanja (za satnu metodu), V <sub>mech,sup,H</sub> [m<sup>3</sup>/h].")]
        [DisplayName("V mech,sup,H")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_mech_sup_H
        {
            get
            {
                return String.Format("{0:0.00}", V_mech_sup_H);
            }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Description("Volumni protok zraka dovedenog mehaničkom ventilacijom za režim hlađenja (za satnu metodu), V <sub>mech,sup,C</sub> [m<sup>3</sup>/h].")]
        [DisplayName("V mech,sup,C")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_mech_sup_C
        {
            get
            {
                return String.Format("{0:0.00}", V_mech_sup_C);
            }
        }

        #endregion

        #endregion

        #region Izracuni
        /// <summary>
        /// Each month needs its 24-hour row to exist before any hourly write. This is called from
        /// SetupFields, so it runs before the database load.
        /// </summary>
        private void InicijalizirajSatnePodatke()
        {
            for (int mj = 0; mj < 12; mj++)
            {
                V_mech_sup_tot_H_Satni[mj] = new float[24];
                V_mech_sup_tot_C_Satni[mj] = new float[24];
            }
        }

        /// <summary>
        /// This returns the leakage coefficient toward the zone. With the air handling unit inside
        /// the zone it is c_ductleak × c_AHUleak. With the unit outside, only the indoor share of
        /// duct area counts. For example, a_indoorduct = 30, a_duct = 40 and c_ductleak = 1.2 give
        /// 1 − 0.75 × (−0.2) = 1.15. If neither placement flag is set, the result stays 0.
        /// </summary>
        private float Izracunaj_C_indoorleak(SmjestajJediniceZaObraduZraka smjestajJediniceZaObraduZraka, float c_ductleak, float c_AHUleak, float a_indoorduct, float a_duct)
        {
            float vrijednost = 0.0f;

            // The inside-zone flag is checked first, so if both flags are set, the inside formula
            // is used.
            if (smjestajJediniceZaObraduZraka.ChkUnutarZoneBool)
            {
                // For example, c_ductleak = 1.2 and c_AHUleak = 1.1 give 1.32.
                vrijednost = c_ductleak * c_AHUleak;
            }
            else if (smjestajJediniceZaObraduZraka.ChkIzvanZoneBool)
            {
                // When a_duct is 0, the division gives Infinity or NaN. NumberIsValid is there to
                // turn such a result into 0.
                vrijednost = 1.0f - (a_indoorduct / a_duct) * (1.0f - c_ductleak);
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// This returns the coefficient for leakage outside the zone. It is 1 when the unit is
        /// inside the zone. When the unit is outside, the outdoor duct share is weighted by
        /// c_AHUleak. For example, c_ductleak = 1.2, a share of 0.75 and c_AHUleak = 1.1 give (1 +
        /// 0.2 × 0.25) × 1.1 = 1.155.
        /// </summary>
        private float Izracunaj_C_outdoorleak(SmjestajJediniceZaObraduZraka smjestajJediniceZaObraduZraka, float c_ductleak, float c_AHUleak, float a_indoorduct, float a_duct)
        {
            float vrijednost = 0.0f;

            // With the unit inside, the factor is 1, so C_leak ends up equal to C_indoorleak.
            if (smjestajJediniceZaObraduZraka.ChkUnutarZoneBool)
            {
                vrijednost = 1.0f;
            }
            else if (smjestajJediniceZaObraduZraka.ChkIzvanZoneBool)
            {
                // A zero a_duct makes the ratio Infinity or NaN, and whatever NumberIsValid
                // rejects becomes 0 below. That 0 also zeroes C_leak. When c_ductleak is exactly
                // 1, the first factor is 1 and the result is just c_AHUleak.
                vrijednost = (1.0f - (1.0f - c_ductleak) * (1.0f - (a_indoorduct / a_duct))) * c_AHUleak;
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The total coefficient is the product of the indoor and outdoor coefficients. If either
        /// one was forced to 0, C_leak is 0 as well.
        /// </summary>
        private float Izracunaj_C_leak(float c_indoorleak, float c_outdoorleak)
        {
            float vrijednost = 0.0f;

            // With the unit outside and the figures from the two functions above, this gives 1.15
            // × 1.155 = 1.32825.
            vrijednost = c_indoorleak * c_outdoorleak;

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The required air change rate is scaled by the indoor leakage coefficient. C_cont, C_rec
        /// and Epsilon_v are fixed at 1, so for now this is n_req_h × c_indoorleak. The result is 0
        /// when no mechanical ventilation is present.
        /// </summary>
        private float Izracunaj_n_mech_sup_H(float n_req_h, float c_indoorleak, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            // When ventilation is absent, the rate is 0 whatever n_req_h is. V_mech_sup_H and both
            // leakage flows are then 0 too, so each hourly total reduces to the recirculated flow.
            if (mehanickaVentilacijaPrisutna)
            {
                // For example, n_req_h = 0.5 and c_indoorleak = 1.15 give 0.575 h⁻¹.
                vrijednost = n_req_h * this.C_cont * c_indoorleak * this.C_rec / this.Epsilon_v;
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The same formula as the heating version, fed with n_req_c. Both modes use the same
        /// C_indoorleak.
        /// </summary>
        private float Izracunaj_n_mech_sup_C(float n_req_c, float c_indoorleak, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                vrijednost = n_req_c * this.C_cont * c_indoorleak * this.C_rec / this.Epsilon_v;
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// This converts the hourly rate to a daily mean using the running hours tv_mech. For
        /// example, 0.5 h⁻¹ for 12 h gives 0.25.
        /// </summary>
        private float Izracunaj_n_mech_dan_H(float n_mech_sup_H, float tv_mech, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                // A tv_mech of 24 leaves the rate unchanged, and a tv_mech of 0 gives 0.
                vrijednost = n_mech_sup_H * (tv_mech / 24.0f);
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The cooling version of the daily conversion, with the same tv_mech / 24 scaling.
        /// </summary>
        private float Izracunaj_n_mech_dan_C(float n_mech_sup_C, float tv_mech, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                vrijednost = n_mech_sup_C * (tv_mech / 24.0f);
            }


            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// Because of the (c − 1) form, a coefficient below 1 gives a negative leakage flow, and a
        /// coefficient of exactly 1 gives zero.
        /// </summary>
        private float Izracunaj_V_duct_leak_H(float v_req_H, float c_ductleak, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                // For example, v_req_H = 400 m3/h and c_ductleak = 0.95 give −20 m3/h.
                vrijednost = v_req_H * (c_ductleak - 1.0f);
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The cooling version, fed with the required cooling flow but the same duct coefficient.
        /// </summary>
        private float Izracunaj_V_duct_leak_C(float v_req_C, float c_ductleak, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                vrijednost = v_req_C * (c_ductleak - 1.0f);
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// This is the share of the duct leakage that belongs to the section of area a_i, found as
        /// the ratio a_i / a_duct. A zero a_duct ends in 0 through the validity check.
        /// </summary>
        private float Izracunaj_V_duct_leak_i(float v_duct_leak, float a_i, float a_duct, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                // For example, 60 m3/h of duct leakage with a_i = 10 and a_duct = 40 gives 15
                // m3/h. A negative duct leakage gives a negative section share.
                vrijednost = v_duct_leak * (a_i / a_duct);
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The same (c − 1) form as the duct leakage, applied to the unit coefficient. For example,
        /// 500 m3/h with c_AHUleak = 1.02 gives 10 m3/h.
        /// </summary>
        private float Izracunaj_V_AHU_leak_H(float v_req_H, float c_AHUleak, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                vrijednost = v_req_H * (c_AHUleak - 1.0f);
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The cooling version, fed with the required cooling flow.
        /// </summary>
        private float Izracunaj_V_AHU_leak_C(float v_req_C, float c_AHUleak, bool mehanickaVentilacijaPrisutna)
        {
            float vrijednost = 0.0f;

            if (mehanickaVentilacijaPrisutna)
            {
                vrijednost = v_req_C * (c_AHUleak - 1.0f);
            }

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The ventilated volume v multiplied by the daily air change rate gives the daily mean
        /// flow.
        /// </summary>
        private float Izracunaj_V_mech_dan_H(float n_mech_dan_H, float v)
        {
            float vrijednost = 0.0f;

            // There is no presence check here. A daily rate of 0 from an absent system already
            // gives 0.
            vrijednost = n_mech_dan_H * v;

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The cooling version of the daily flow, using the same volume.
        /// </summary>
        private float Izracunaj_V_mech_dan_C(float n_mech_dan_C, float v)
        {
            float vrijednost = 0.0f;

            vrijednost = n_mech_dan_C * v;

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The ventilated volume v multiplied by the air change rate gives the hourly supply flow
        /// in m3/h. For example, 0.5 h⁻¹ × 300 m3 gives 150 m3/h.
        /// </summary>
        private float Izracunaj_V_mech_sup_H(float n_mech_sup_H, float v)
        {
            float vrijednost = 0.0f;

            vrijednost = n_mech_sup_H * v;

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// This uses the same volume V as heating, so only the air change rate differs between the
        /// modes.
        /// </summary>
        private float Izracunaj_V_mech_sup_C(float n_mech_sup_C, float v)
        {
            float vrijednost = 0.0f;

            vrijednost = n_mech_sup_C * v;

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// Sums four flows for one hour: mechanical supply, recirculated flow, duct leakage and
        /// unit leakage. For example, 150 + 30 + 20 + 10 gives 210 m3/h, and negative leakage terms
        /// lower the total.
        /// </summary>
        private float Izracunaj_V_mech_sup_tot_H_Satni(float v_mech_sup_H, float v_mech_rec, float v_duct_leak_H, float v_AHU_leak_H)
        {
            float vrijednost = 0.0f;

            vrijednost = v_mech_sup_H + v_mech_rec + v_duct_leak_H + v_AHU_leak_H;

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The cooling version of the hourly sum, with the same four terms.
        /// </summary>
        private float Izracunaj_V_mech_sup_tot_C_Satni(float v_mech_sup_C, float v_mech_rec, float v_duct_leak_C, float v_AHU_leak_C)
        {
            float vrijednost = 0.0f;

            vrijednost = v_mech_sup_C + v_mech_rec + v_duct_leak_C + v_AHU_leak_C;

            if (!SharedGlobals.NumberIsValid(vrijednost))
            {
                vrijednost = 0.0f;
            }

            return vrijednost;
        }

        /// <summary>
        /// The order matters. C_leak reads both C_indoorleak and C_outdoorleak, the n_mech_sup
        /// values read C_indoorleak, the V_mech_sup values read n_mech_sup, and the hourly totals
        /// read V_mech_sup and both leakage flows. Moving a call earlier makes it use the values
        /// from the previous run.
        /// </summary>
        public void AzurirajProracun()
        {
            Azuriraj_C_indoorleak();
            Azuriraj_C_outdoorleak();
            Azuriraj_C_leak();
            Azuriraj_n_mech_sup_H();
            Azuriraj_n_mech_sup_C();
            Azuriraj_V_duct_leak_H();
            Azuriraj_V_duct_leak_C();
            Azuriraj_V_AHU_leak_H();
            Azuriraj_V_AHU_leak_C();
            Azuriraj_V_mech_sup_H();
            Azuriraj_V_mech_sup_C();
            // The hourly totals read recirculation arrays held on MehanickaVentilacija, so those
            // arrays must already be filled for all 12 × 24 slots before this runs.
            Azuriraj_V_mech_sup_tot_H_Satni();
            Azuriraj_V_mech_sup_tot_C_Satni();
        }

        private void Azuriraj_C_indoorleak()
        {
            // When there is no ventilation object or no unit placement, the coefficient is 0, and
            // that 0 carries through to C_leak and n_mech_sup.
            if (this.MehanickaVentilacija != null &&
                this.MehanickaVentilacija.SmjestajJediniceZaObraduZraka != null)
            {
                // The inputs are read straight from the parent on every call, and nothing is kept
                // between runs.
                SmjestajJediniceZaObraduZraka smjestaj = this.MehanickaVentilacija.SmjestajJediniceZaObraduZraka;
                float c_ductleak = this.MehanickaVentilacija.C_ductleak;
                float c_AHUleak = this.MehanickaVentilacija.C_AHUleak;
                float a_indoorduct = this.MehanickaVentilacija.A_indoorduct;
                float a_duct = this.MehanickaVentilacija.A_duct;

                C_indoorleak = Izracunaj_C_indoorleak(smjestaj, c_ductleak, c_AHUleak, a_indoorduct, a_duct);
            }
            else
            {
                C_indoorleak = 0.0f;
            }
        }

        private void Azuriraj_C_outdoorleak()
        {
            // This uses the same guard as C_indoorleak. When the placement is missing, both
            // coefficients are 0 together and C_leak becomes 0.
            if (this.MehanickaVentilacija != null &&
                this.MehanickaVentilacija.SmjestajJediniceZaObraduZraka != null)
            {
                SmjestajJediniceZaObraduZraka smjestaj = this.MehanickaVentilacija.SmjestajJediniceZaObraduZraka;
                float c_ductleak = this.MehanickaVentilacija.C_ductleak;
                float c_AHUleak = this.MehanickaVentilacija.C_AHUleak;
                float a_indoorduct = this.MehanickaVentilacija.A_indoorduct;
                float a_duct = this.MehanickaVentilacija.A_duct;

                C_outdoorleak = Izracunaj_C_outdoorleak(smjestaj, c_ductleak, c_AHUleak, a_indoorduct, a_duct);
            }
            else
            {
                C_outdoorleak = 0.0f;
            }
        }

        private void Azuriraj_C_leak()
        {
            // This reads the two properties that were just written, so it must follow both
            // coefficient updates.
            C_leak = Izracunaj_C_leak(C_indoorleak, C_outdoorleak);
        }

        /// <summary>
        /// Unlike the coefficient updates, this does not check for null, so MehanickaVentilacija
        /// and ProtokZraka must be set.
        /// </summary>
        private void Azuriraj_n_mech_sup_H()
        {
            // C_indoorleak must already hold this run's value, because it is read here as the
            // second factor.
            float vrijednost1 = this.MehanickaVentilacija.ProtokZraka.N_req_H;
            float vrijednost2 = C_indoorleak;

            // ChkPrisutnaBool decides whether the rate is computed at all. When it is false, the
            // result is 0.
            N_mech_sup_H = Izracunaj_n_mech_sup_H(vrijednost1, vrijednost2, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        private void Azuriraj_n_mech_sup_C()
        {
            // The cooling rate comes from N_req_C but shares the same C_indoorleak.
            float vrijednost1 = this.MehanickaVentilacija.ProtokZraka.N_req_C;
            float vrijednost2 = C_indoorleak;

            N_mech_sup_C = Izracunaj_n_mech_sup_C(vrijednost1, vrijednost2, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        private void Azuriraj_V_duct_leak_H()
        {
            // Heating and cooling duct leakage both use the same C_ductleak. Only the required
            // flow differs.
            float v = this.MehanickaVentilacija.ProtokZraka.V_req_H;
            float ductleak = this.MehanickaVentilacija.C_ductleak;

            V_duct_leak_H = Izracunaj_V_duct_leak_H(v, ductleak, this.MehanickaVentilacija.ChkPrisutnaBool);
            // This must run after V_duct_leak_H is assigned, because it is computed from it.
            V_duct_leak_i_H = Izracunaj_V_duct_leak_i(V_duct_leak_H, this.MehanickaVentilacija.A_i, this.MehanickaVentilacija.A_duct, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        private void Azuriraj_V_duct_leak_C()
        {
            float v = this.MehanickaVentilacija.ProtokZraka.V_req_C;
            float ductleak = this.MehanickaVentilacija.C_ductleak;

            V_duct_leak_C = Izracunaj_V_duct_leak_C(v, ductleak, this.MehanickaVentilacija.ChkPrisutnaBool);
            // This must run after V_duct_leak_C is assigned, because it is computed from it.
            V_duct_leak_i_C = Izracunaj_V_duct_leak_i(V_duct_leak_C, this.MehanickaVentilacija.A_i, this.MehanickaVentilacija.A_duct, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        private void Azuriraj_V_AHU_leak_H()
        {
            // The unit leakage does not depend on placement. Only C_AHUleak, V_req_H and the
            // presence flag enter it.
            float v = this.MehanickaVentilacija.ProtokZraka.V_req_H;
            float AHUleak = this.MehanickaVentilacija.C_AHUleak;

            V_AHU_leak_H = Izracunaj_V_AHU_leak_H(v, AHUleak, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        private void Azuriraj_V_AHU_leak_C()
        {
            float v = this.MehanickaVentilacija.ProtokZraka.V_req_C;
            float AHUleak = this.MehanickaVentilacija.C_AHUleak;

            V_AHU_leak_C = Izracunaj_V_AHU_leak_C(v, AHUleak, this.MehanickaVentilacija.ChkPrisutnaBool);
        }

        private void Azuriraj_V_mech_sup_H()
        {
            // V is the same volume for both modes. N_mech_sup_H must already come from this run.
            float v = this.MehanickaVentilacija.ProtokZraka.V;

            V_mech_sup_H = Izracunaj_V_mech_sup_H(N_mech_sup_H, v);
        }

        private void Azuriraj_V_mech_sup_C()
        {
            float v = this.MehanickaVentilacija.ProtokZraka.V;

            V_mech_sup_C = Izracunaj_V_mech_sup_C(N_mech_sup_C, v);
        }

        public void Azuriraj_V_mech_sup_tot_H_Satni()
        {
            // This is a scratch value that each slot overwrites before use.
            float V_mech_rec_Satni = 0.0f;

            // This loop covers all 12 × 24 slots. Every month of the recirculation array needs a
            // row with at least 24 entries, or the read inside throws.
            for (int mj = 0; mj < 12; mj++)
            {
                for (int s = 0; s < 24; s++)
                {
                    V_mech_rec_Satni = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mj][s];
                    // Every hour gets the same mechanical supply, duct leakage and unit leakage,
                    // and only the recirculated part changes from hour to hour. The duct and unit
                    // leakage terms are v_req × (C − 1), so a coefficient of 1.10 on 500 m3/h adds
                    // 50 m3/h to every hour.
                    V_mech_sup_tot_H_Satni[mj][s] = Izracunaj_V_mech_sup_tot_H_Satni(V_mech_sup_H, V_mech_rec_Satni, V_duct_leak_H, V_AHU_leak_H);
                }
            }
        }

        /// <summary>
        /// This recalculates a single month and hour slot. The mjesec index must be 0–11 and sat
        /// must be 0–23, otherwise the array access throws.
        /// </summary>
        public void Azuriraj_V_mech_sup_tot_H_Satni(int mjesec, int sat)
        {
            // This uses the V_mech_sup_H and leakage values currently stored. After an input
            // change, AzurirajProracun must run first, or the slot combines old constant terms
            // with a new recirculated value.
            float V_mech_rec_Satni = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_H_Satni[mjesec][sat];
            V_mech_sup_tot_H_Satni[mjesec][sat] = Izracunaj_V_mech_sup_tot_H_Satni(V_mech_sup_H, V_mech_rec_Satni, V_duct_leak_H, V_AHU_leak_H);
        }

        public void Azuriraj_V_mech_sup_tot_C_Satni()
        {
            // This is a scratch value that each slot overwrites before use.
            float V_mech_rec_Satni = 0.0f;

            for (int mj = 0; mj < 12; mj++)
            {
                for (int s = 0; s < 24; s++)
                {
                    // This reads the cooling recirculation array, which is separate from the
                    // heating one.
                    V_mech_rec_Satni = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mj][s];
                    V_mech_sup_tot_C_Satni[mj][s] = Izracunaj_V_mech_sup_tot_C_Satni(V_mech_sup_C, V_mech_rec_Satni, V_duct_leak_C, V_AHU_leak_C);
                }
            }
        }

        /// <summary>
        /// This recalculates a single month and hour slot. The mjesec index must be 0–11 and sat
        /// must be 0–23, otherwise the array access throws.
        /// </summary>
        public void Azuriraj_V_mech_sup_tot_C_Satni(int mjesec, int sat)
        {
            // This uses the V_mech_sup_C and leakage values currently stored, so they must already
            // be up to date for this slot to match a full recalculation.
            float V_mech_rec_Satni = this.MehanickaVentilacija.ProtokRecirkulacijskogZraka.V_mech_rec_C_Satni[mjesec][sat];
            V_mech_sup_tot_C_Satni[mjesec][sat] = Izracunaj_V_mech_sup_tot_C_Satni(V_mech_sup_C, V_mech_rec_Satni, V_duct_leak_C, V_AHU_leak_C);
        }

        #endregion

        #endregion
    }
}
