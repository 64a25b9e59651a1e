/*
 * Works out a zone's heating and cooling energy need. It simulates a typical day of each month
 * hour by hour, then scales the daily results up to monthly and yearly totals and season lengths.
 * AzurirajProracun is the single entry point: it derives fixed coupling terms and the hourly heat
 * flows to the air, surface and mass nodes, then runs the iterative 24-hour simulation kept in the
 * 12 by 24 ProracunskiSat grid. From those hours it builds daily sums, gain/loss ratios, season
 * fractions and utilisation factors. Zone, gain, loss, ventilation and climate data come from
 * per-zone collection singletons. Each step reads arrays that earlier steps filled, so the order
 * in AzurirajProracun must be kept.
 */
using Basics;
using Proracuni.ProjectNew;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Proracuni.PotrebnaEnergija
{
    /// <summary>
    /// The System.ComponentModel attributes control what a property grid shows: raw numeric arrays
    /// are hidden with Browsable(false), and the read-only string twins show the values formatted
    /// to two decimals in the current culture.
    /// </summary>
    public class JednostavnaSatnaMetoda : GridObject
    {
        #region Polja
        /// <summary>
        /// Backing fields for the three properties below whose setters notify only on a real
        /// change.
        /// </summary>
        private float _d_UnutarSezone;
        private float _d_IzvanSezone;
        private float _h_Ve_adj;
        /// <summary>
        /// Outer arrays are created here with 12 empty rows, one per month index 0–11.
        /// InicijalizirajListu gives each row 24 entries, one per hour index 0–23.
        /// </summary>
        private ProracunskiSat[][] _proracunskiSati = new ProracunskiSat[12][];
        /// <summary>
        /// Per-hour heat flows to the mass and surface nodes. They are filled for all 288 hours
        /// before the hourly loop reads them.
        /// </summary>
        private float[][] _fi_m = new float[12][];
        private float[][] _fi_st = new float[12][];
        /// <summary>
        /// Per-hour conductances. The hourly loop rewrites them because they depend on that hour's
        /// ventilation coefficient.
        /// </summary>
        private float[][] _h_tr_1 = new float[12][];
        private float[][] _h_tr_2 = new float[12][];
        private float[][] _h_tr_3 = new float[12][];
        #endregion Polja

        #region Konstruktor
        /// <summary>
        /// Allocates every array at once, so all array properties are non-null even before the
        /// first AzurirajProracun.
        /// </summary>
        public JednostavnaSatnaMetoda(PotrebnaEnergija potrebnaEnergija)
        {
            PotrebnaEnergija = potrebnaEnergija;

            // Must run in the constructor: the hourly loop and every Azuriraj step index these
            // arrays without checking for null rows.
            InicijalizirajListu();
        }
        #endregion Konstruktor

        #region Svojstva
        [Browsable(false)]
        public PotrebnaEnergija PotrebnaEnergija { get; set; }

        [Browsable(false)]
        public ProracunskiSat[][] ProracunskiSati => _proracunskiSati;

        [Browsable(false)]
        public ToplinskiDobici.ToplinskiDobitak ToplinskiDobitak
        {
            get
            {
                // Looked up again on every access, so it always reflects the collection's current
                // object for this zone.
                return ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);
            }
        }

        [Browsable(false)]
        public ToplinskiGubici.ToplinskiGubitak ToplinskiGubitak
        {
            get
            {
                return ToplinskiGubici.ToplinskiGubitakCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);
            }
        }

        /// <summary>
        /// Starting mass temperature in °C for hour 0 of the first pass of every month. Later
        /// passes replace it with the previous pass's last-hour value.
        /// </summary>
        [Browsable(false)]
        public int Theta_m_ac_t_1_PRETPOSTAVLJENI => 15;

        [ReadOnly(true)]
        [DisplayName("Θ m,ac,t-1")]
        [Description("Inicijalna pretpostavljena vrijednost za unutarnju proračunsku temperaturu zone prethodnog perioda [°C].")]
        [DefaultValue("15,00")]
        public string StrTheta_m_ac_t_1_PRETPOSTAVLJENI => String.Format("{0:0.00}", Theta_m_ac_t_1_PRETPOSTAVLJENI);

        /// <summary>
        /// Starting air temperature for the first pass. It decides whether the first hour of each
        /// month uses the heating or the cooling scheme.
        /// </summary>
        [Browsable(false)]
        public int Theta_air_ac_t_1_PRETPOSTAVLJENI => 15;

        /// <summary>
        /// Weighted 70/30 toward the cooling set point and recomputed from the zone on every read.
        /// </summary>
        [Browsable(false)]
        private float Theta_granicni => Izracunaj_Theta_granicni(PotrebnaEnergija.Zona.Ti, PotrebnaEnergija.Zona.Ti_C);

        [DisplayName("Θ granični")]
        [Description("Granična vrijednost unutarnje proračunske temperature koja određuje da li se radi o režimu grijanja ili hlađenja [°C].")]
        [DefaultValue("21,00")]
        [ReadOnly(true)]
        public string StrTheta_granicni => String.Format("{0:0.00}", Theta_granicni);

        /// <summary>
        /// Floor area taken from the zone; it sets A_tot and therefore H_tr_is.
        /// </summary>
        [Browsable(false)]
        public float A_f => PotrebnaEnergija.Zona.Af;

        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [DisplayName("Af")]
        [Description("Površina kondicionirane (grijane i hlađene) zone računate s vanjskim dimenzijama [m<sup>2</sup>].")]
        public string StrA_f => String.Format("{0:0.00}", A_f);

        /// <summary>
        /// Cap on passes per month. The loop test "count &lt;= cap" runs after the increment, so a
        /// month that never settles runs 101 passes.
        /// </summary>
        [Browsable(false)]
        public int MaxBrojIteracija => 100;

        /// <summary>
        /// Set by Azuriraj_Fi_ia; remains 0 until the first update.
        /// </summary>
        [Browsable(false)]
        public float Fi_ia { get; private set; }

        [DisplayName("Φ ia")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Description("Φ <sup>ia</sup> [W].")]
        public string StrFi_ia => String.Format("{0:0.00}", Fi_ia);

        [Browsable(false)]
        public float[][] Fi_m => _fi_m;

        [Browsable(false)]
        public float[][] Fi_st => _fi_st;

        /// <summary>
        /// A_tot = A_at * A_f, set at the start of AzurirajProracun before anything divides by it.
        /// </summary>
        [Browsable(false)]
        public float A_tot { get; private set; }

        [Description("Površina svih ploština koje okružuju proračunsku zonu, A <sub>tot</sub> [m<sup>2</sup>].")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [DisplayName("A tot")]
        public string StrA_tot => String.Format("{0:0.00}", A_tot);

        /// <summary>
        /// Fixed coefficient per m², multiplied by A_tot to give H_tr_is.
        /// </summary>
        [Browsable(false)]
        public float H_is => 3.45f;

        [DefaultValue("0,00")]
        [Description("Koeficijent izmjene topline između čvorova air i s, h <sub>is</sub> [W/m<sup>2</sup>K].")]
        [ReadOnly(true)]
        [DisplayName("h is")]
        public string StrH_is => String.Format("{0:0.00}", H_is);

        /// <summary>
        /// Fixed ratio. With A_f = 100 m², A_tot = 450 m² and H_tr_is = 3.45 * 450 = 1552.5 W/K.
        /// </summary>
        [Browsable(false)]
        public float A_at => 4.5f;

        [ReadOnly(true)]
        [Description("Omjer površina svih ploština koje okružuju proračunsku zonu i površine poda, A <sub>at</sub> [-].")]
        [DefaultValue("0,00")]
        [DisplayName("A at")]
        public string StrA_at => String.Format("{0:0.00}", A_at);

        /// <summary>
        /// Set once per update from H_is and A_tot, and used unchanged for every hour in the series
        /// term of H_tr_1.
        /// </summary>
        [Browsable(false)]
        public float H_tr_is { get; private set; }

        [DefaultValue("0,00")]
        [Description("H <sub>tr,is</sub> [W/K].")]
        [ReadOnly(true)]
        [DisplayName("H tr,is")]
        public string StrH_tr_is => String.Format("{0:0.00}", H_tr_is);

        /// <summary>
        /// Filled hour by hour inside the iterative loop; after a run they hold the values of the
        /// last calculation of each hour.
        /// </summary>
        [Browsable(false)]
        public float[][] H_tr_1 => _h_tr_1;

        [Browsable(false)]
        public float[][] H_tr_2 => _h_tr_2;

        [Browsable(false)]
        public float[][] H_tr_3 => _h_tr_3;

        /// <summary>
        /// Monthly averages of the hourly temperatures of the typical day, filled by
        /// AzurirajOstale_Day_Vrijednosti.
        /// </summary>
        [Browsable(false)]
        public float[] Theta_m_t_day { get; private set; }

        [Browsable(false)]
        public float[] Theta_m_ac_t_1_day { get; private set; }

        [Browsable(false)]
        public float[] Theta_m_day { get; private set; }

        [Browsable(false)]
        public float[] Theta_s_day { get; private set; }

        [Browsable(false)]
        public float[] Theta_air_day { get; private set; }

        [Browsable(false)]
        public float[] Theta_air_ac_day { get; private set; }

        [Browsable(false)]
        public float[] Theta_m_ac_t_day { get; private set; }

        /// <summary>
        /// Sum over the 24 hours of the hourly heating/cooling power, not an average.
        /// </summary>
        [Browsable(false)]
        public float[] Fi_HC_nd_day { get; private set; }

        /// <summary>
        /// Daily sums of the hourly heating and cooling needs for each month's typical day.
        /// </summary>
        [Browsable(false)]
        public float[] Q_H_nd_day { get; private set; }

        [Browsable(false)]
        public float[] Q_C_nd_day { get; private set; }

        [Browsable(false)]
        public float[] Q_HC_nd_day { get; private set; }

        /// <summary>
        /// Daily sums scaled by use days per week and by season days; the combined array is a plain
        /// sum of heating and cooling.
        /// </summary>
        [Browsable(false)]
        public float[] Q_HC_nd_m { get; private set; }

        [Browsable(false)]
        public float[] Q_H_nd_m { get; private set; }

        [Browsable(false)]
        public float[] Q_C_nd_m { get; private set; }

        /// <summary>
        /// Yearly totals of the monthly arrays, accumulated in double.
        /// </summary>
        [Browsable(false)]
        public double Q_HC_nd_a { get; private set; }

        [Browsable(false)]
        public double Q_H_nd_a { get; private set; }

        [Browsable(false)]
        public double Q_C_nd_a { get; private set; }

        /// <summary>
        /// One value for all months, because the internal gain rate does not vary by month here.
        /// </summary>
        [Browsable(false)]
        public float Q_int_day { get; private set; }

        [Browsable(false)]
        public float[] Q_sol_day { get; private set; }

        [Browsable(false)]
        public float[] Q_Ve_H_day { get; private set; }

        [Browsable(false)]
        public float[] Q_Ve_C_day { get; private set; }

        /// <summary>
        /// Monthly ventilation and transmission energies: the daily value times the month's day
        /// count, without the season-length scaling used for Q_H_nd_m.
        /// </summary>
        [Browsable(false)]
        public double[] Q_Ve_H_m { get; private set; }

        [Browsable(false)]
        public double[] Q_Ve_C_m { get; private set; }

        [Browsable(false)]
        public float[] Q_Tr_day_H { get; private set; }

        [Browsable(false)]
        public float[] Q_Tr_day_C { get; private set; }

        [Browsable(false)]
        public double[] Q_Tr_H_m { get; private set; }

        [Browsable(false)]
        public double[] Q_Tr_C_m { get; private set; }

        /// <summary>
        /// Gain-to-loss ratios per month. The cooling side is also held as reciprocals, which feed
        /// the neighbour averages and season fractions.
        /// </summary>
        [Browsable(false)]
        public float[] Gama_H_day { get; private set; }

        [Browsable(false)]
        public float[] Gama_C_day { get; private set; }

        [Browsable(false)]
        public float[] Gama_C_day_recipr { get; private set; }

        [Browsable(false)]
        public float[] Gama_H_lim { get; private set; }

        [Browsable(false)]
        public float[] Gama_C_lim_recipr { get; private set; }

        [Browsable(false)]
        public float[] Gama_H_1 { get; private set; }

        [Browsable(false)]
        public float[] Gama_C_1_recipr { get; private set; }

        [Browsable(false)]
        public float[] Gama_H_2 { get; private set; }

        [Browsable(false)]
        public float[] Gama_C_2_recipr { get; private set; }

        /// <summary>
        /// Fraction of each month that belongs to the heating or cooling season, from 0 to 1.
        /// </summary>
        [Browsable(false)]
        public float[] F_H_m { get; private set; }

        [Browsable(false)]
        public float[] F_C_m { get; private set; }

        /// <summary>
        /// Season lengths in whole days: the fraction times the month's days, rounded.
        /// </summary>
        [Browsable(false)]
        public float[] L_H_m { get; private set; }

        [Browsable(false)]
        public float[] L_C_m { get; private set; }

        [Browsable(false)]
        public float[] L_HC_m { get; private set; }

        /// <summary>
        /// Monthly utilisation factors from the daily ratios; the averages below weight them by
        /// season days.
        /// </summary>
        [Browsable(false)]
        public float[] Eta_H_gn_day { get; private set; }

        [Browsable(false)]
        public float[] Eta_C_ls_day { get; private set; }

        [Browsable(false)]
        public float Eta_H_gn_avg { get; private set; }

        [Browsable(false)]
        public float Eta_C_ls_avg { get; private set; }

        [DisplayName("η H,gn,avg")]
        [ReadOnly(true)]
        [Description("Prosječni godišnji faktor iskorištenja toplinskih dobitaka η <sub>H,gn,avg</avg> [-].")]
        [DefaultValue("0,00")]
        public string StrEta_H_gn_avg => String.Format("{0:0.00}", Eta_H_gn_avg);

        [DisplayName("η C,ls,avg")]
        [Description("Prosječni godišnji faktor iskorištenja toplinskih gubitaka kod hlađenja η <sub>C,ls,avg</avg> [-].")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        public string StrEta_C_ls_avg => String.Format("{0:0.00}", Eta_C_ls_avg);

        /// <summary>
        /// Heater and steam energies are split by the hourly scheme: plain arrays collect
        /// heating-scheme hours, "_C" arrays collect cooling-scheme hours.
        /// </summary>
        [Browsable(false)]
        public float[] Q_heater_day { get; private set; }

        [Browsable(false)]
        public float[] Q_heater_day_C { get; private set; }

        [Browsable(false)]
        public float[] Q_heater_m { get; private set; }

        [Browsable(false)]
        public float[] Q_heater_m_C { get; private set; }

        [Browsable(false)]
        public float[] Q_steam_day { get; private set; }

        [Browsable(false)]
        public float[] Q_steam_day_C { get; private set; }

        [Browsable(false)]
        public float[] Q_steam_m { get; private set; }

        [Browsable(false)]
        public float[] Q_steam_m_C { get; private set; }

        /// <summary>
        /// Cooler energy is collected over all hours regardless of scheme.
        /// </summary>
        [Browsable(false)]
        public float[] Q_cool_day { get; private set; }

        [Browsable(false)]
        public float[] Q_cool_m { get; private set; }

        /// <summary>
        /// Number of hours in the typical day with non-zero heating or cooling need.
        /// </summary>
        [Browsable(false)]
        public float[] T_d_H { get; private set; }

        [Browsable(false)]
        public float[] T_d_C { get; private set; }

        [Browsable(false)]
        public float D_UnutarSezone
        {
            get { return _d_UnutarSezone; }
            set
            {
                if (_d_UnutarSezone != value)
                {
                    _d_UnutarSezone = value;
                    // Logika.OnPropertyValueChanged runs only when the stored value actually
                    // differs, so writing the same number again raises nothing.
                    Logika.OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public float D_IzvanSezone
        {
            get { return _d_IzvanSezone; }
            set
            {
                if (_d_IzvanSezone != value)
                {
                    _d_IzvanSezone = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public float H_Ve_adj
        {
            get { return _h_Ve_adj; }
            set
            {
                if (_h_Ve_adj != value)
                {
                    _h_Ve_adj = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }
        #endregion Svojstva

        #region Dodatne Metode
        /// <summary>
        /// Full recalculation. Each group below reads arrays filled by the groups above it, so
        /// reordering breaks results silently rather than with an error.
        /// </summary>
        public void AzurirajProracun()
        {
            // Fetched first so its totals can be refreshed after the hourly loop has fed the
            // mechanical ventilation its hourly demands.
            ToplinskiGubici.Ventilacija.Ventilacija ventilacija = ToplinskiGubici.Ventilacija.VentilacijaCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);

            // A_tot must exist before H_tr_is and before Fi_m and Fi_st, which divide by it.
            A_tot = Izracunaj_A_tot(A_at, A_f);
            H_tr_is = Izracunaj_H_tr_is(H_is, A_tot);

            // Node heat flows for all 288 hours are ready before the iterative loop reads them.
            Azuriraj_Fi_ia();
            Azuriraj_Fi_m();
            Azuriraj_Fi_st();

            AzurirajIterativniProracun();

            // Runs after the loop, once every hour has passed its needs to the ventilation object.
            ventilacija.AzurirajProracunUkupno();

            // These daily sums, averages and hour counts read the results the loop left in
            // ProracunskiSati.
            Azuriraj_Q_HC_nd_day();
            AzurirajOstale_Day_Vrijednosti();
            Azuriraj_T_d();

            // Internal, solar, ventilation and transmission daily energies must all exist before
            // Azuriraj_Gama_day divides gains by losses.
            Azuriraj_Q_int_day();
            Azuriraj_Q_sol_day();
            Azuriraj_Q_Ve_day();
            Azuriraj_Q_Tr_day();

            Azuriraj_Gama_day();

            // The cooling reciprocals must be filled before Gama_1 and Gama_2 average them with
            // neighbouring months.
            Azuriraj_Gama_C_korigirani_recipr();
            Azuriraj_Gama_H_lim();
            Azuriraj_Gama_1();
            Azuriraj_Gama_2();
            // Season fractions need Gama_1, Gama_2 and the limits; season days need the fractions.
            Azuriraj_F_HC_m();
            Azuriraj_L_HC_m();

            // Season days and H_Ve_adj both depend on the fractions just computed.
            Azuriraj_D_grijanje();
            H_Ve_adj = Izracunaj_H_Ve_adj();

            // Heater and cooler monthly values are scaled by L_H_m and L_C_m, so they come after
            // the season days.
            Azuriraj_Q_heater_cool_day();
            Azuriraj_Q_heater_cool_m();

            // Monthly needs use L_H_m and L_C_m, and the yearly sums use the monthly arrays.
            Azuriraj_Q_HC_nd_m();
            Azuriraj_Q_HC_nd_a();

            // The averages weight the daily factors by season days, so the daily factors come
            // first.
            Azuriraj_Eta_H_gn_day();
            Azuriraj_Eta_C_ls_day();
            Azuriraj_Eta_H_gn_avg();
            Azuriraj_Eta_C_ls_avg();

            // Listeners are told only after every array is final, and the "hourly calculation
            // updated" flag is set last.
            PotrebnaEnergija.OnProracunChanged();

            PotrebnaEnergija.SatniProracunAzuriran = true;
        }

        /// <summary>
        /// Simulates the typical day of each month until its end-of-day mass temperature repeats,
        /// then caps the mechanical ventilation's hourly heater and cooler energies by the hourly
        /// needs.
        /// </summary>
        private void AzurirajIterativniProracun()
        {
            // Resets every hour object before a fresh run.
            OcistiVrijednosti();

            ToplinskiGubici.ToplinskiGubitak toplinskiGubitak = ToplinskiGubici.ToplinskiGubitakCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);
            TransmisijskiGubici.TransmisijskiGubitak transmisijskiGubitak = toplinskiGubitak.TransmisijskiGubitak;
            ToplinskiGubici.Ventilacija.Ventilacija ventilacija = toplinskiGubitak.Ventilacija;

            // Hourly outdoor temperatures come from the city selected for the project.
            KlimatskiPodaci.Grad grad = ProjectNew.logNewProject.Instance.Grad;
            // Hours outside this inclusive range get zero available power (see
            // IzracunajRaspolozivi_P_max).
            int pocetniSatRadaSustava = PotrebnaEnergija.Zona.DohvatiPocetniSatRadaSustava();
            int zavrsniSatRadaSustava = PotrebnaEnergija.Zona.DohvatiZavrsniSatRadaSustava();

            float Cm = PotrebnaEnergija.Zona.Cm;

            float theta_int_set_H = PotrebnaEnergija.Zona.Ti;
            float theta_int_set_C = PotrebnaEnergija.Zona.Ti_C;

            float p_max_H;
            float p_max_C;
            float h_Ve;
            float theta_e;
            int brojIteracija = 0;
            float theta_air_ac_t_1;
            float theta_m_ac_t_1;
            // t_0 holds the mass temperature at the end of the previous pass and t_2 that of the
            // current pass. Comparing them decides whether the month has settled.
            float theta_m_ac_t_0 = 0f;
            float theta_m_ac_t_2 = 0f;
            float Fi_HC_nd_t_1;

            // Each month is a repeated typical day. Nothing carries over from the previous month
            // because pass 1 always starts from the fixed assumed values.
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                brojIteracija = 0;
                // Repeats the 24 hours until the last-hour mass temperature matches the previous
                // pass to two decimals, or the pass cap is passed. Example: pass 1 ends at 17.834
                // and pass 2 at 17.831; both round to 17.83, so the month stops after pass 2.
                do
                {
                    brojIteracija++;
                    for (int sat = 0; sat < 24; sat++)
                    {
                        // Hour 0 has no earlier hour in the same pass. It starts from assumed
                        // values on pass 1 and from hour 23 of the previous pass afterwards, which
                        // makes the simulated day periodic.
                        if (sat == 0)
                        {
                            if (brojIteracija == 1)
                            {
                                theta_m_ac_t_1 = Theta_m_ac_t_1_PRETPOSTAVLJENI;
                                theta_m_ac_t_0 = Theta_m_ac_t_1_PRETPOSTAVLJENI;
                                theta_air_ac_t_1 = Theta_air_ac_t_1_PRETPOSTAVLJENI;
                                Fi_HC_nd_t_1 = 0f;
                            }
                            else
                            {
                                // On later passes t_1 and t_0 both come from hour 23 of the
                                // previous pass (t_2 was just read from it). t_0 therefore keeps
                                // that end value for the convergence test.
                                theta_m_ac_t_1 = theta_m_ac_t_2;
                                theta_m_ac_t_0 = ProracunskiSati[mjesec][23].Theta_m_ac_t;
                                theta_air_ac_t_1 = ProracunskiSati[mjesec][23].Theta_air_ac;
                                Fi_HC_nd_t_1 = ProracunskiSati[mjesec][23].Fi_HC_nd;
                            }
                        }
                        else
                        {
                            // Every other hour chains from the hour computed just before it in
                            // this same pass.
                            theta_m_ac_t_1 = ProracunskiSati[mjesec][sat - 1].Theta_m_ac_t;
                            theta_air_ac_t_1 = ProracunskiSati[mjesec][sat - 1].Theta_air_ac;
                            Fi_HC_nd_t_1 = ProracunskiSati[mjesec][sat - 1].Fi_HC_nd;
                        }

                        // Both calls pass the same ceiling, so heating and cooling get identical
                        // power within operating hours and zero outside.
                        p_max_H = IzracunajRaspolozivi_P_max(sat, pocetniSatRadaSustava, zavrsniSatRadaSustava, 1000000f);
                        p_max_C = IzracunajRaspolozivi_P_max(sat, pocetniSatRadaSustava, zavrsniSatRadaSustava, 1000000f);
                        bool forsirajShemuHladjenja = ForsirajShemuHladjenja(KlimatskiPodaci.MjesecCollection.Instance[mjesec]);
                        // The scheme chosen here selects the ventilation coefficient set below and
                        // is passed into the hour calculation.
                        bool SchemeTypeH = KoristiShemuGrijanja(theta_int_set_H, theta_int_set_C, Fi_HC_nd_t_1, theta_air_ac_t_1, forsirajShemuHladjenja);

                        if (SchemeTypeH)
                        {
                            // Heating-scheme coefficient for this hour: infiltration plus window
                            // airing.
                            h_Ve = ventilacija.Infiltracija.H_Ve_inf_H_Satni[mjesec][sat] + ventilacija.Prozracivanje.H_Ve_win_H_Satni[mjesec][sat];
                        }
                        else
                        {
                            h_Ve = ventilacija.Infiltracija.H_Ve_inf_C_Satni[mjesec][sat] + ventilacija.Prozracivanje.H_Ve_win_C_Satni[mjesec][sat];
                        }

                        // The three conductances depend on this hour's h_Ve, so they are rebuilt
                        // every hour of every pass.
                        H_tr_1[mjesec][sat] = Izracunaj_H_tr_1(h_Ve, H_tr_is);
                        H_tr_2[mjesec][sat] = Izracunaj_H_tr_2(H_tr_1[mjesec][sat], transmisijskiGubitak.H_tr_w);
                        H_tr_3[mjesec][sat] = Izracunaj_H_tr_3(H_tr_2[mjesec][sat], transmisijskiGubitak.H_tr_ms);

                        theta_e = grad.TemperatureSatni[mjesec].Temperature[sat];
                        // First calculation of the hour. The forced-stop argument is false and
                        // only infiltration and window airing are in h_Ve.
                        ProracunskiSati[mjesec][sat].AzurirajProracun(Fi_m[mjesec][sat], transmisijskiGubitak.H_tr_em, grad.TemperatureSatni[mjesec].Temperature[sat], H_tr_1[mjesec][sat], H_tr_2[mjesec][sat], H_tr_3[mjesec][sat], Fi_st[mjesec][sat], transmisijskiGubitak.H_tr_w, Fi_ia, h_Ve, theta_e, Cm, transmisijskiGubitak.H_tr_ms, H_tr_is, theta_int_set_H, theta_int_set_C, A_f, p_max_H, p_max_C, theta_m_ac_t_1, pocetniSatRadaSustava, zavrsniSatRadaSustava, SchemeTypeH, false, forsirajShemuHladjenja);

                        // With mechanical ventilation, the first result's needs drive the
                        // ventilation model. The hour is then recalculated with the mechanical
                        // coefficient added, and the second result replaces the first.
                        if (ventilacija.MehanickaVentilacija.ChkPrisutnaBool) //mehanička ventilacija
                        {
                            // Called before that object's AzurirajProracun for this hour; its
                            // result becomes the forced-stop argument of the second hour
                            // calculation.
                            bool forsirajPrestanakHtCt = ventilacija.MehanickaVentilacija.Ogranici_Fi_HC_nd(mjesec, sat, SchemeTypeH);
                            
                            ventilacija.MehanickaVentilacija.AzurirajProracun(mjesec, sat, ProracunskiSati[mjesec][sat].Q_H_nd, ProracunskiSati[mjesec][sat].Q_C_nd, SchemeTypeH);

                            if (SchemeTypeH)
                            {
                                h_Ve = ventilacija.Infiltracija.H_Ve_inf_H_Satni[mjesec][sat] + ventilacija.Prozracivanje.H_Ve_win_H_Satni[mjesec][sat] + ventilacija.H_H_Ve_mech_Satni[mjesec][sat];
                            }
                            else
                            {
                                h_Ve = ventilacija.Infiltracija.H_Ve_inf_C_Satni[mjesec][sat] + ventilacija.Prozracivanje.H_Ve_win_C_Satni[mjesec][sat] + ventilacija.H_C_Ve_mech_Satni[mjesec][sat];
                            }

                            H_tr_1[mjesec][sat] = Izracunaj_H_tr_1(h_Ve, H_tr_is);
                            H_tr_2[mjesec][sat] = Izracunaj_H_tr_2(H_tr_1[mjesec][sat], transmisijskiGubitak.H_tr_w);
                            H_tr_3[mjesec][sat] = Izracunaj_H_tr_3(H_tr_2[mjesec][sat], transmisijskiGubitak.H_tr_ms);

                            theta_e = grad.TemperatureSatni[mjesec].Temperature[sat];
                            ProracunskiSati[mjesec][sat].AzurirajProracun(Fi_m[mjesec][sat], transmisijskiGubitak.H_tr_em, grad.TemperatureSatni[mjesec].Temperature[sat], H_tr_1[mjesec][sat], H_tr_2[mjesec][sat], H_tr_3[mjesec][sat], Fi_st[mjesec][sat], transmisijskiGubitak.H_tr_w, Fi_ia, h_Ve, theta_e, Cm, transmisijskiGubitak.H_tr_ms, H_tr_is, theta_int_set_H, theta_int_set_C, A_f, p_max_H, p_max_C, theta_m_ac_t_1, pocetniSatRadaSustava, zavrsniSatRadaSustava, SchemeTypeH, forsirajPrestanakHtCt, forsirajShemuHladjenja);
                        }
                    }

                    // Read only after all 24 hours, so the while test compares this pass's end
                    // value with t_0.
                    theta_m_ac_t_2 = ProracunskiSati[mjesec][23].Theta_m_ac_t;
                }
                while (!PribliznoJednake(theta_m_ac_t_0, theta_m_ac_t_2, 2) && brojIteracija <= MaxBrojIteracija);
            }

            //korekcija potrebne toplinske energije za grijanje u grijaćoj sezoni grijanja sustava za grijanje (potrebno za određivanje udjela u sustava u grijanju)
            Korigiraj_Q_heater(toplinskiGubitak.Ventilacija.MehanickaVentilacija);

            //korekcija potrebne toplinske energije za hlađenje u grijaćoj sezoni hlađenja sustava za hlađenje (potrebno za određivanje udjela u sustava u hlađenju)
            Korigiraj_Q_cool(toplinskiGubitak.Ventilacija.MehanickaVentilacija);
        }

        /// <summary>
        /// True for months whose Id is 6, 7, 8 or 9. For those months KoristiShemuGrijanja picks
        /// the cooling scheme in every hour, whatever the temperatures.
        /// </summary>
        private bool ForsirajShemuHladjenja(KlimatskiPodaci.Mjesec mjesec)
        {
            if (mjesec.Id == 6 || mjesec.Id == 7 || mjesec.Id == 8 || mjesec.Id == 9)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks all 288 hours and lowers any heater value above the hour's heating need to that
        /// need; for example 3.2 against a need of 2.5 becomes 2.5. Lower values stay as they are,
        /// and the ventilation object's arrays change in place.
        /// </summary>
        private void Korigiraj_Q_heater(ToplinskiGubici.Ventilacija.MehanickaVentilacija mehanickaVentilacija)
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    if (mehanickaVentilacija.ShemaProracun.Q_heater_Satni[mjesec][sat] > ProracunskiSati[mjesec][sat].Q_H_nd)
                    {
                        mehanickaVentilacija.ShemaProracun.Q_heater_Satni[mjesec][sat] = ProracunskiSati[mjesec][sat].Q_H_nd;
                    }
                }
            }
        }

        /// <summary>
        /// The same cap for cooler values against each hour's cooling need, also in place.
        /// </summary>
        private void Korigiraj_Q_cool(ToplinskiGubici.Ventilacija.MehanickaVentilacija mehanickaVentilacija)
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                for (int sat = 0; sat < 24; sat++)
                {
                    if (mehanickaVentilacija.ShemaProracun.Q_cool_Satni[mjesec][sat] > ProracunskiSati[mjesec][sat].Q_C_nd)
                    {
                        mehanickaVentilacija.ShemaProracun.Q_cool_Satni[mjesec][sat] = ProracunskiSati[mjesec][sat].Q_C_nd;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the scheme from the set points and the previous hour. Forced months are always
        /// cooling. When the heating set point is above the cooling one, no branch matches and the
        /// result stays false, meaning cooling.
        /// </summary>
        private bool KoristiShemuGrijanja(float theta_int_set_H, float theta_int_set_C, float fi_HC_nd_t_1, float theta_air_ac_t_1, bool forsirajShemuHladjenja)
        {
            bool SchemeTypeH = false;

            if (forsirajShemuHladjenja)
            {
                SchemeTypeH = false;
            }
            else if (theta_int_set_H < theta_int_set_C)
            {
                // Example: with a threshold of 24.2 °C, a previous-hour air temperature of 23.9 °C
                // selects heating and 24.3 °C selects cooling.
                SchemeTypeH = theta_air_ac_t_1 <= Theta_granicni;
            }
            else if (theta_int_set_H == theta_int_set_C)
            {
                // With equal set points, the sign of the previous hour's need decides: positive
                // means heating, negative means cooling, and exactly zero falls back to the
                // temperature threshold.
                if (fi_HC_nd_t_1 == 0f)
                {
                    SchemeTypeH = theta_air_ac_t_1 <= Theta_granicni;
                }
                else if (fi_HC_nd_t_1 > 0f)
                {
                    SchemeTypeH = true;
                }
                else
                {
                    SchemeTypeH = false;
                }
            }

            return SchemeTypeH;
        }

        /// <summary>
        /// Example: Ti = 20 °C and Ti_C = 26 °C give 0.7 * 26 + 0.3 * 20 = 24.2 °C.
        /// </summary>
        private float Izracunaj_Theta_granicni(float theta_int_set_H, float theta_int_set_C)
        {
            float theta_granicni = 0f;

            theta_granicni = 0.7f * theta_int_set_C + 0.3f * theta_int_set_H;
            return theta_granicni;
        }

        /// <summary>
        /// Start and end hours are inclusive. With 6 and 18, hour 18 gets the ceiling and hour 19
        /// gets 0.
        /// </summary>
        private float IzracunajRaspolozivi_P_max(int sat, int pocetniSatRadaSustava, int zavrsniSatRadaSustava, float p_max_originalni)
        {
            float p_max;

            if (sat < pocetniSatRadaSustava || sat > zavrsniSatRadaSustava)
            {
                p_max = 0f;
            }
            else
            {
                p_max = p_max_originalni;
            }

            if (!SharedGlobals.NumberIsValid(p_max))
            {
                p_max = 0f;
            }

            return p_max;
        }

        /// <summary>
        /// Creates one ProracunskiSat per month and hour, with its indices, and all 12-element
        /// monthly arrays. These arrays are reused by every update, never reallocated.
        /// </summary>
        private void InicijalizirajListu()
        {
            for (int i = 0; i < 12; i++)
            {
                ProracunskiSati[i] = new ProracunskiSat[24];
                for (int j = 0; j < 24; j++)
                {
                    ProracunskiSati[i][j] = new ProracunskiSat(i, j);
                }

                Fi_m[i] = new float[24];
                Fi_st[i] = new float[24];
                H_tr_1[i] = new float[24];
                H_tr_2[i] = new float[24];
                H_tr_3[i] = new float[24];
            }

            Theta_m_t_day = new float[12]; Theta_m_ac_t_1_day = new float[12]; Theta_m_day = new float[12]; Theta_s_day = new float[12];
            Theta_air_day = new float[12]; Theta_air_ac_day = new float[12]; Theta_m_ac_t_day = new float[12]; Fi_HC_nd_day = new float[12];
            Q_H_nd_day = new float[12]; Q_C_nd_day = new float[12]; Q_HC_nd_day = new float[12]; Q_HC_nd_m = new float[12]; Q_H_nd_m = new float[12]; Q_C_nd_m = new float[12];
            Q_heater_day = new float[12]; Q_heater_day_C = new float[12]; Q_heater_m = new float[12]; Q_heater_m_C = new float[12];
            Q_cool_day = new float[12]; Q_cool_m = new float[12];
            Q_steam_day = new float[12]; Q_steam_day_C = new float[12]; Q_steam_m = new float[12]; Q_steam_m_C = new float[12];
            Q_sol_day = new float[12]; Q_Ve_H_day = new float[12]; Q_Ve_C_day = new float[12]; Q_Ve_H_m = new double[12]; Q_Ve_C_m = new double[12];
            Q_Tr_day_H = new float[12]; Q_Tr_day_C = new float[12]; Q_Tr_H_m = new double[12]; Q_Tr_C_m = new double[12];
            Gama_H_day = new float[12]; Gama_C_day = new float[12];
            Gama_H_lim = new float[12]; Gama_C_lim_recipr = new float[12]; Gama_C_day_recipr = new float[12];
            Gama_H_1 = new float[12]; Gama_C_1_recipr = new float[12];
            Gama_H_2 = new float[12]; Gama_C_2_recipr = new float[12];
            F_H_m = new float[12]; F_C_m = new float[12];
            L_H_m = new float[12]; L_C_m = new float[12]; L_HC_m = new float[12];
            Eta_H_gn_day = new float[12]; Eta_C_ls_day = new float[12];
            T_d_H = new float[12]; T_d_C = new float[12];
        }

        /// <summary>
        /// Calls each hour object's reset so the new run does not begin with the previous run's
        /// hourly values.
        /// </summary>
        private void OcistiVrijednosti()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    ProracunskiSati[i][j].OcistiVrijednosti();
                }
            }
        }

        /// <summary>
        /// Compares the two values after rounding both to the given number of decimals; at 2
        /// decimals, 17.834 and 17.831 count as equal.
        /// </summary>
        private bool PribliznoJednake(float vrijednost1, float vrijednost2, int brojDecimala)
        {
            return Math.Round(vrijednost1, brojDecimala) == Math.Round(vrijednost2, brojDecimala);
        }

        #region Fi_ia
        /// <summary>
        /// Half of the internal gains goes to the air node; for example, 800 W gives 400 W.
        /// </summary>
        private float Izracunaj_Fi_ia(double fi_int)
        {
            float Fi_ia = 0f;

            Fi_ia = 0.5f * (float)fi_int;

            if (!SharedGlobals.NumberIsValid(Fi_ia))
            {
                Fi_ia = 0f;
            }

            return Fi_ia;
        }

        private void Azuriraj_Fi_ia()
        {
            Fi_ia = Izracunaj_Fi_ia(ToplinskiDobitak.Fi_int);
        }
        #endregion Fi_ia

        #region Fi_m
        /// <summary>
        /// The other half of internal gains plus solar gains is split by the mass area's share of
        /// A_tot, then the month's Fi_m_g is subtracted. Example: A_m = 250, A_tot = 450, Fi_int =
        /// 800 and Fi_sol = 1000 give 250/450 * 1400 ≈ 777.8 W minus Fi_m_g.
        /// </summary>
        private float Izracunaj_Fi_m(float a_m, float a_tot, float fi_int, float fi_sol, float fi_m_g)
        {
            float Fi_m = 0f;

            Fi_m = a_m / a_tot * (0.5f * fi_int + fi_sol) - fi_m_g;

            if (!SharedGlobals.NumberIsValid(Fi_m))
            {
                Fi_m = 0f;
            }

            return Fi_m;
        }

        private void Azuriraj_Fi_m()
        {
            TransmisijskiGubici.TransmisijskiGubitak transmisijskiGubitak = TransmisijskiGubici.TransmisijskiGubitakCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);
            ToplinskiDobici.ToplinskiDobitak toplinskiDobitak = ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);

            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // Fi_m_g is indexed by month only, so the same amount is subtracted from every
                    // hour of that month.
                    Fi_m[i][j] = Izracunaj_Fi_m(transmisijskiGubitak.A_m, A_tot, (float)toplinskiDobitak.Fi_int, (float)toplinskiDobitak.Fi_sol_Satni[i][j], transmisijskiGubitak.Fi_m_g[i]);
                }
            }
        }
        #endregion Fi_m

        #region Fi_st
        private float Izracunaj_Fi_st(float a_m, float a_tot, float h_tr_w, float fi_int, float fi_sol)
        {
            float Fi_st = 0f;

            // The surface node receives what remains after the mass share A_m/A_tot and the window
            // share H_tr_w/(h_ms*A_tot). It gets the same gain total as the mass node.
            Fi_st = (1f - a_m / a_tot - h_tr_w / (TransmisijskiGubici.TransmisijskiGubitak.h_ms * a_tot)) * (0.5f * fi_int + fi_sol);

            if (!SharedGlobals.NumberIsValid(Fi_st))
            {
                Fi_st = 0f;
            }

            return Fi_st;
        }

        private void Azuriraj_Fi_st()
        {
            TransmisijskiGubici.TransmisijskiGubitak transmisijskiGubitak = TransmisijskiGubici.TransmisijskiGubitakCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);
            ToplinskiDobici.ToplinskiDobitak toplinskiDobitak = ToplinskiDobici.ToplinskiDobitakCollection.Instance.GetObjectByZone(PotrebnaEnergija.Zona);

            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    Fi_st[i][j] = Izracunaj_Fi_st(transmisijskiGubitak.A_m, A_tot, transmisijskiGubitak.H_tr_w, (float)toplinskiDobitak.Fi_int, (float)toplinskiDobitak.Fi_sol_Satni[i][j]);
                }
            }
        }
        #endregion Fi_st

        #region A_tot
        private float Izracunaj_A_tot(float a_at, float a_f)
        {
            float A_tot = 0f;

            // Every result method in this class sends its value through
            // SharedGlobals.NumberIsValid and returns 0 when that check rejects it.
            A_tot = a_at * a_f;

            if (!SharedGlobals.NumberIsValid(A_tot))
            {
                A_tot = 0f;
            }

            return A_tot;
        }
        #endregion A_tot

        #region H_tr_is
        private float Izracunaj_H_tr_is(float h_is, float a_tot)
        {
            float H_tr_is = 0f;

            H_tr_is = h_is * a_tot;

            if (!SharedGlobals.NumberIsValid(H_tr_is))
            {
                H_tr_is = 0f;
            }

            return H_tr_is;
        }
        #endregion H_tr_is

        #region H_tr_1
        private float Izracunaj_H_tr_1(float h_ve, float h_tr_is)
        {
            float H_tr_1 = 0f;

            // Series combination of ventilation and air–surface coupling. Example: h_ve = 50 and
            // h_tr_is = 1552.5 give about 48.4 W/K. With h_ve = 0, float division gives 1/0 =
            // +infinity and the result is 0.
            H_tr_1 = 1f / (1f / h_ve + 1f / h_tr_is);

            if (!SharedGlobals.NumberIsValid(H_tr_1))
            {
                H_tr_1 = 0f;
            }

            return H_tr_1;
        }
        #endregion H_tr_1

        #region H_tr_2
        private float Izracunaj_H_tr_2(float h_tr_1, float h_tr_w)
        {
            float H_tr_2 = 0f;

            // Window transmission is added in parallel to the series term above.
            H_tr_2 = h_tr_1 + h_tr_w;

            if (!SharedGlobals.NumberIsValid(H_tr_2))
            {
                H_tr_2 = 0f;
            }

            return H_tr_2;
        }
        #endregion H_tr_2

        #region H_tr_3
        private float Izracunaj_H_tr_3(float h_tr_2, float h_tr_ms)
        {
            float H_tr_3 = 0f;

            // Series combination of H_tr_2 with H_tr_ms, built the same way as H_tr_1.
            H_tr_3 = 1f / (1f / h_tr_2 + 1f / h_tr_ms);

            if (!SharedGlobals.NumberIsValid(H_tr_3))
            {
                H_tr_3 = 0f;
            }

            return H_tr_3;
        }
        #endregion H_tr_3

        #region Q_HC_nd_day
        private void Azuriraj_Q_HC_nd_day()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_HC_nd_day[i] = 0f;
                Q_H_nd_day[i] = 0f;
                Q_C_nd_day[i] = 0f;
                for (int j = 0; j < 24; j++)
                {
                    Q_H_nd_day[i] += ProracunskiSati[i][j].Q_H_nd;
                    Q_C_nd_day[i] += ProracunskiSati[i][j].Q_C_nd;
                }

                // The cooling sum enters the combined value as an absolute value, so a negative
                // cooling total still adds to it.
                Q_HC_nd_day[i] = Q_H_nd_day[i] + Math.Abs(Q_C_nd_day[i]);
            }
        }
        #endregion Q_HC_nd_day

        #region Ostale_Day_Vrijednosti
        /// <summary>
        /// The temperatures are averaged with the SharedGlobals helper, while Fi_HC_nd_day is a
        /// plain sum over the 24 hours.
        /// </summary>
        private void AzurirajOstale_Day_Vrijednosti()
        {
            for (int i = 0; i < 12; i++)
            {
                float[] Theta_m_t_hourly = new float[24];
                float[] Theta_m_ac_t_1_hourly = new float[24];
                float[] Theta_s_hourly = new float[24];
                float[] Theta_air_hourly = new float[24];
                float[] Theta_air_ac_hourly = new float[24];
                float[] Theta_m_ac_t_hourly = new float[24];
                float[] Theta_m_hourly = new float[24];
                Fi_HC_nd_day[i] = 0f;

                for (int j = 0; j < 24; j++)
                {
                    Theta_m_t_hourly[j] = ProracunskiSati[i][j].Theta_m_t;
                    Theta_m_ac_t_1_hourly[j] = ProracunskiSati[i][j].Theta_m_ac_t_1;
                    Theta_s_hourly[j] = ProracunskiSati[i][j].Theta_s;
                    Theta_air_hourly[j] = ProracunskiSati[i][j].Theta_air;
                    Theta_air_ac_hourly[j] = ProracunskiSati[i][j].Theta_air_ac;
                    Theta_m_ac_t_hourly[j] = ProracunskiSati[i][j].Theta_m_ac_t;
                    Theta_m_hourly[j] = ProracunskiSati[i][j].Theta_m;

                    Fi_HC_nd_day[i] += ProracunskiSati[i][j].Fi_HC_nd;
                }

                Theta_m_t_day[i] = SharedGlobals.IzracunajProsjecnuVrijednost(Theta_m_t_hourly, true);
                Theta_m_ac_t_1_day[i] = SharedGlobals.IzracunajProsjecnuVrijednost(Theta_m_ac_t_1_hourly, true);
                Theta_s_day[i] = SharedGlobals.IzracunajProsjecnuVrijednost(Theta_s_hourly, true);
                Theta_air_day[i] = SharedGlobals.IzracunajProsjecnuVrijednost(Theta_air_hourly, true);
                Theta_air_ac_day[i] = SharedGlobals.IzracunajProsjecnuVrijednost(Theta_air_ac_hourly, true);
                Theta_m_ac_t_day[i] = SharedGlobals.IzracunajProsjecnuVrijednost(Theta_m_ac_t_hourly, true);
                Theta_m_day[i] = SharedGlobals.IzracunajProsjecnuVrijednost(Theta_m_hourly, true);
            }
        }
        #endregion Ostale_Day_Vrijednosti

        #region Q_HC_nd_m
        private float Izracunaj_Q_HC_nd_m(float q_HC_nd_day, float d_use_tj, float l_HC_m, int d)
        {
            float Q_HC_nd_m = 0f;

            // The day count d cancels out, leaving q * (d_use/7) * L. Example: a daily need of 40
            // with 5 use days per week and 20 season days gives 40 * 5/7 * 20 ≈ 571.4. With d = 0,
            // d/d is NaN and goes through the validity check.
            Q_HC_nd_m = q_HC_nd_day * d * (d_use_tj / 7f) * (l_HC_m / d);

            if (!SharedGlobals.NumberIsValid(Q_HC_nd_m))
            {
                Q_HC_nd_m = 0f;
            }

            return Q_HC_nd_m;
        }

        private void Azuriraj_Q_HC_nd_m()
        {
            float d_use_tj = PotrebnaEnergija.Zona.ZonaD_use_tj;
            KlimatskiPodaci.Mjesec klimatskiPodaci;
            for (int i = 0; i < 12; i++)
            {
                klimatskiPodaci = KlimatskiPodaci.MjesecCollection.Instance[i];
                // Heating uses the heating season days and cooling the cooling season days; the
                // combined value is their plain sum.
                Q_H_nd_m[i] = Izracunaj_Q_HC_nd_m(Q_H_nd_day[i], d_use_tj, L_H_m[i], klimatskiPodaci.BrojDana);
                Q_C_nd_m[i] = Izracunaj_Q_HC_nd_m(Q_C_nd_day[i], d_use_tj, L_C_m[i], klimatskiPodaci.BrojDana);
                Q_HC_nd_m[i] = Q_H_nd_m[i] + Q_C_nd_m[i];
            }
        }
        #endregion Q_HC_nd_m

        #region Q_heater_cool_day
        private void Azuriraj_Q_heater_cool_day()
        {
            // Reads the hourly arrays that Korigiraj_Q_heater and Korigiraj_Q_cool already capped,
            // and the hourly scheme flags kept by the same object.
            float[][] Q_heater_Satni = ToplinskiGubitak.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_heater_Satni;
            float[][] Q_steam_Satni = ToplinskiGubitak.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_steam_Satni;
            float[][] Q_cool_Satni = ToplinskiGubitak.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_cool_Satni;
            bool[][] ShemaGrijanja = ToplinskiGubitak.Ventilacija.MehanickaVentilacija.ShemaProracun.KoristiShemuGrijanja;

            for (int i = 0; i < 12; i++)
            {
                Q_heater_day[i] = 0f;
                Q_heater_day_C[i] = 0f;
                Q_cool_day[i] = 0f;
                Q_steam_day[i] = 0f;
                Q_steam_day_C[i] = 0f;

                for (int j = 0; j < 24; j++)
                {
                    if (ShemaGrijanja[i][j])
                    {
                        Q_heater_day[i] += Q_heater_Satni[i][j];
                        Q_steam_day[i] += Q_steam_Satni[i][j];
                    }
                    else
                    {
                        Q_heater_day_C[i] += Q_heater_Satni[i][j];
                        Q_steam_day_C[i] += Q_steam_Satni[i][j];
                    }

                    Q_cool_day[i] += Q_cool_Satni[i][j];
                }
            }
        }
        #endregion Q_heater_cool_day

        #region Q_heater_cool_m
        /// <summary>
        /// Heating-scheme parts are scaled by heating season days, while cooling-scheme parts and
        /// the cooler energy are scaled by cooling season days.
        /// </summary>
        private void Azuriraj_Q_heater_cool_m()
        {
            float d_use_tj = PotrebnaEnergija.Zona.ZonaD_use_tj;
            KlimatskiPodaci.Mjesec klimatskiPodaci;
            for (int i = 0; i < 12; i++)
            {
                klimatskiPodaci = KlimatskiPodaci.MjesecCollection.Instance[i];
                Q_heater_m[i] = Izracunaj_Q_heater_cool_m(Q_heater_day[i], d_use_tj, L_H_m[i], klimatskiPodaci.BrojDana);
                Q_heater_m_C[i] = Izracunaj_Q_heater_cool_m(Q_heater_day_C[i], d_use_tj, L_C_m[i], klimatskiPodaci.BrojDana);

                Q_steam_m[i] = Izracunaj_Q_heater_cool_m(Q_steam_day[i], d_use_tj, L_H_m[i], klimatskiPodaci.BrojDana);
                Q_steam_m_C[i] = Izracunaj_Q_heater_cool_m(Q_steam_day_C[i], d_use_tj, L_C_m[i], klimatskiPodaci.BrojDana);

                Q_cool_m[i] = Izracunaj_Q_heater_cool_m(Q_cool_day[i], d_use_tj, L_C_m[i], klimatskiPodaci.BrojDana);
            }
        }

        private float Izracunaj_Q_heater_cool_m(float q_heater_cool_day, float d_use_tj, float l_HC_m, int d)
        {
            float Q_heater_cool_m = 0f;

            // Same formula as the monthly need: the day count cancels, giving the daily value
            // times use days per week over 7 times season days.
            Q_heater_cool_m = q_heater_cool_day * d * (d_use_tj / 7f) * (l_HC_m / d);

            if (!SharedGlobals.NumberIsValid(Q_heater_cool_m))
            {
                Q_heater_cool_m = 0f;
            }

            return Q_heater_cool_m;
        }
        #endregion Q_heater_cool_m

        #region Q_HC_nd_a
        /// <summary>
        /// Sums the twelve monthly floats in double, so rounding is lower than in a float total.
        /// </summary>
        private double Izracunaj_Q_HC_nd_a(float[] q_HC_nd_m)
        {
            double Q_HC_nd_a = 0d;

            double vrijednostKojaSeSumira;
            foreach (float vrijednost in q_HC_nd_m)
            {
                vrijednostKojaSeSumira = vrijednost;
                Q_HC_nd_a += vrijednostKojaSeSumira;
            }

            if (!SharedGlobals.NumberIsValid(Q_HC_nd_a))
            {
                Q_HC_nd_a = 0d;
            }

            return Q_HC_nd_a;
        }

        private void Azuriraj_Q_HC_nd_a()
        {
            Q_H_nd_a = Izracunaj_Q_HC_nd_a(Q_H_nd_m);
            Q_C_nd_a = Izracunaj_Q_HC_nd_a(Q_C_nd_m);
            Q_HC_nd_a = Q_H_nd_a + Q_C_nd_a;
        }
        #endregion Q_HC_nd_a

        #region T_d
        /// <summary>
        /// Counts hours, not energy. A typical day with 10 hours of non-zero heating need gives
        /// T_d_H = 10 for that month.
        /// </summary>
        private void Azuriraj_T_d()
        {
            for (int i = 0; i < 12; i++)
            {
                T_d_H[i] = 0f;
                T_d_C[i] = 0f;

                for (int j = 0; j < 24; j++)
                {
                    if (ProracunskiSati[i][j].Q_H_nd != 0f)
                    {
                        T_d_H[i] = T_d_H[i] + 1f;
                    }

                    if (ProracunskiSati[i][j].Q_C_nd != 0f)
                    {
                        T_d_C[i] = T_d_C[i] + 1f;
                    }
                }
            }
        }
        #endregion T_d

        #region Q_int_day
        private float Izracunaj_Q_int_day(float fi_int)
        {
            float Q_int_day = 0f;

            // Converts a constant rate in W over 24 hours to kWh per day; 500 W gives 12 kWh.
            Q_int_day = fi_int * 24f / 1000f;

            if (!SharedGlobals.NumberIsValid(Q_int_day))
            {
                Q_int_day = 0f;
            }

            return Q_int_day;
        }

        private void Azuriraj_Q_int_day()
        {
            Q_int_day = Izracunaj_Q_int_day((float)ToplinskiDobitak.Fi_int);
        }
        #endregion Q_int_day

        #region Q_sol_day
        private double Izracunaj_Q_sol_day(double[] fi_sol)
        {
            double Q_sol_day = 0d;

            // Sums the 24 hourly values in W and divides by 1000 to give kWh for the day.
            for (int sat = 0; sat < 24; sat++)
            {
                Q_sol_day = Q_sol_day + fi_sol[sat];
            }

            Q_sol_day = Q_sol_day / 1000d;

            if (!SharedGlobals.NumberIsValid(Q_sol_day))
            {
                Q_sol_day = 0d;
            }

            return Q_sol_day;
        }

        private void Azuriraj_Q_sol_day()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_sol_day[i] = (float)Izracunaj_Q_sol_day(ToplinskiDobitak.Fi_sol_Satni[i]);
            }
        }
        #endregion Q_sol_day

        #region Q_Ve_day
        private float Izracunaj_Q_Ve_day_i(float[] h_Ve_inf_i, float[] h_Ve_win_i, float v_mech_sup, float theta_int_set, ProracunskiSat[] proracunskiSati)
        {
            float Q_Ve_day_i = 0f;

            for (int j = 0; j < 24; j++)
            {
                // For each hour, multiplies the combined ventilation coefficient by the set point
                // minus the hour's Theta_sup, then converts the day's sum to kWh with 0.001.
                Q_Ve_day_i += (h_Ve_inf_i[j] + h_Ve_win_i[j] + 0.34f * v_mech_sup) * (theta_int_set - proracunskiSati[j].Theta_sup);
            }

            Q_Ve_day_i = 0.001f * Q_Ve_day_i;

            if (!SharedGlobals.NumberIsValid(Q_Ve_day_i))
            {
                Q_Ve_day_i = 0f;
            }

            return Q_Ve_day_i;
        }

        /// <summary>
        /// Izrada dnevnog prikaza toplinske energije koja se unosi u prostor zbog potreba sustava ventilacije i infiltracije zraka u zonu grijanja i hlađenja
        /// </summary>
        private void Azuriraj_Q_Ve_day()
        {
            float[][] h_Ve_inf_H = ToplinskiGubitak.Ventilacija.Infiltracija.H_Ve_inf_H_Satni;
            float[][] h_Ve_inf_C = ToplinskiGubitak.Ventilacija.Infiltracija.H_Ve_inf_C_Satni;
            float[][] h_Ve_win_H = ToplinskiGubitak.Ventilacija.Prozracivanje.H_Ve_win_H_Satni;
            float[][] h_Ve_win_C = ToplinskiGubitak.Ventilacija.Prozracivanje.H_Ve_win_C_Satni;

            // The mechanical supply volumes are single values applied to every hour of every
            // month.
            float v_mech_sup_H = ToplinskiGubitak.Ventilacija.MehanickaVentilacija.DovedeniZrak.V_mech_sup_H;
            float v_mech_sup_C = ToplinskiGubitak.Ventilacija.MehanickaVentilacija.DovedeniZrak.V_mech_sup_C;

            float theta_int_set_H = PotrebnaEnergija.Zona.Ti;
            float theta_int_set_C = PotrebnaEnergija.Zona.Ti_C;

            for (int i = 0; i < 12; i++)
            {
                KlimatskiPodaci.Mjesec klimatskiPodaci = KlimatskiPodaci.MjesecCollection.Instance[i];
                Q_Ve_H_day[i] = Izracunaj_Q_Ve_day_i(h_Ve_inf_H[i], h_Ve_win_H[i], v_mech_sup_H, theta_int_set_H, ProracunskiSati[i]);
                Q_Ve_C_day[i] = Izracunaj_Q_Ve_day_i(h_Ve_inf_C[i], h_Ve_win_C[i], v_mech_sup_C, theta_int_set_C, ProracunskiSati[i]);

                // Monthly values multiply the daily value by the full month length.
                Q_Ve_H_m[i] = Q_Ve_H_day[i] * klimatskiPodaci.BrojDana;
                Q_Ve_C_m[i] = Q_Ve_C_day[i] * klimatskiPodaci.BrojDana;
            }
        }
        #endregion Q_Ve_day

        #region Q_Tr_day
        private float Izracunaj_Q_Tr_day_i(float h_tr_w_i, float h_tr_op_i, float theta_int_set, ProracunskiSat[] proracunskiSati, float q_m)
        {
            float Q_Tr_day_i = 0f;

            for (int j = 0; j < 24; j++)
            {
                // Window and opaque conductances share the hour's temperature difference. The
                // 0.024 * q_m term adds Fi_m_g as a constant over 24 hours in kWh, so 100 W adds
                // 2.4 kWh.
                Q_Tr_day_i += (h_tr_w_i + h_tr_op_i) * (theta_int_set - proracunskiSati[j].Theta_sup);
            }

            Q_Tr_day_i = 0.001f * Q_Tr_day_i + 0.024f * q_m;

            if (!SharedGlobals.NumberIsValid(Q_Tr_day_i))
            {
                Q_Tr_day_i = 0f;
            }

            return Q_Tr_day_i;
        }

        /// <summary>
        /// Izrada dnevnog prikaza toplinske energije koja se iznosi iz prostora zbog transmisije kroz vanjske ili graničnoj plohama zone (prozori, zidovi i sl.) u zonu grijanja i hlađenja
        /// </summary>
        private void Azuriraj_Q_Tr_day()
        {
            TransmisijskiGubici.TransmisijskiGubitak transmisijskiGubitak = ToplinskiGubitak.TransmisijskiGubitak;

            float theta_int_set_H = PotrebnaEnergija.Zona.Ti;
            float theta_int_set_C = PotrebnaEnergija.Zona.Ti_C;

            for (int i = 0; i < 12; i++)
            {
                KlimatskiPodaci.Mjesec klimatskiPodaci = KlimatskiPodaci.MjesecCollection.Instance[i];
                // Heating and cooling differ only in the set point used; both use the same
                // conductances and Fi_m_g.
                Q_Tr_day_H[i] = Izracunaj_Q_Tr_day_i(transmisijskiGubitak.H_tr_w, transmisijskiGubitak.H_tr_op, theta_int_set_H, ProracunskiSati[i], transmisijskiGubitak.Fi_m_g[i]);
                Q_Tr_day_C[i] = Izracunaj_Q_Tr_day_i(transmisijskiGubitak.H_tr_w, transmisijskiGubitak.H_tr_op, theta_int_set_C, ProracunskiSati[i], transmisijskiGubitak.Fi_m_g[i]);

                Q_Tr_H_m[i] = Q_Tr_day_H[i] * klimatskiPodaci.BrojDana;
                Q_Tr_C_m[i] = Q_Tr_day_C[i] * klimatskiPodaci.BrojDana;
            }
        }
        #endregion Q_Tr_day

        #region Gama_day
        private float Izracunaj_Gama_day(float q_int_day, float q_sol_day, float q_tr_day, float q_Ve_day, bool H)
        {
            float Gama_day = 0f;

            // Gains over losses. Example: gains 30 and losses 60 give 0.5. Gains 30 and losses -10
            // give -3, which becomes 1000 for heating and stays -3 for cooling.
            Gama_day = (q_int_day + q_sol_day) / (q_tr_day + q_Ve_day);

            if (H && Gama_day < 0f)
            {
                Gama_day = 1000f;
            }

            if (!SharedGlobals.NumberIsValid(Gama_day))
            {
                Gama_day = 0f;
            }

            return Gama_day;
        }

        private void Azuriraj_Gama_day()
        {
            for (int i = 0; i < 12; i++)
            {
                Gama_H_day[i] = Izracunaj_Gama_day(Q_int_day, Q_sol_day[i], Q_Tr_day_H[i], Q_Ve_H_day[i], true);
                Gama_C_day[i] = Izracunaj_Gama_day(Q_int_day, Q_sol_day[i], Q_Tr_day_C[i], Q_Ve_C_day[i], false);
            }
        }
        #endregion Gama_day

        #region Gama_lim
        private float Izracunaj_Gama_lim(float a)
        {
            float Gama_lim = 0f;

            // Example: a = 2 gives 1.5. With a = 0 the division goes through the validity check.
            Gama_lim = (a + 1f) / a;

            if (!SharedGlobals.NumberIsValid(Gama_lim))
            {
                Gama_lim = 0f;
            }

            return Gama_lim;
        }

        private void Azuriraj_Gama_H_lim()
        {
            for (int i = 0; i < 12; i++)
            {
                // The limit is the same for all twelve months, but it is stored per month to match
                // the other arrays. Both limits use the same formula.
                Gama_H_lim[i] = Izracunaj_Gama_lim(PotrebnaEnergija.A_H);
                Gama_C_lim_recipr[i] = Izracunaj_Gama_lim(PotrebnaEnergija.A_C);
            }
        }
        #endregion Gama_lim

        #region Gama_1
        private float Izracunaj_Gama_1(float gama_m, float gama_m_prev, float gama_m_next)
        {
            float Gama_1 = 0f;

            // Smaller of the averages with the previous and with the next month. Example: gama
            // 1.2, previous 0.8 and next 1.6 give min(1.0, 1.4) = 1.0.
            Gama_1 = Math.Min((gama_m + gama_m_prev) / 2f, (gama_m + gama_m_next) / 2f);

            if (!SharedGlobals.NumberIsValid(Gama_1))
            {
                Gama_1 = 0f;
            }

            return Gama_1;
        }

        private float Izracunaj_Gama_C_1_recipr(float gama_recipr, float gama_recipr_prev, float gama_recipr_next)
        {
            float Gama_1_recipr = 0f;

            Gama_1_recipr = Math.Min((gama_recipr + gama_recipr_prev) / 2f, (gama_recipr + gama_recipr_next) / 2f);

            if (!SharedGlobals.NumberIsValid(Gama_1_recipr))
            {
                Gama_1_recipr = 0f;
            }

            return Gama_1_recipr;
        }

        private void Azuriraj_Gama_1()
        {
            int prev, next;
            for (int mjesec = 0; mjesec < Gama_H_1.Length; mjesec++)
            {
                // Neighbour indices come from the month collection; they decide which months are
                // averaged at the ends of the year.
                prev = KlimatskiPodaci.MjesecCollection.Instance.GetPreviousIndex(mjesec);
                next = KlimatskiPodaci.MjesecCollection.Instance.GetNextIndex(mjesec);

                Gama_H_1[mjesec] = Izracunaj_Gama_1(Gama_H_day[mjesec], Gama_H_day[prev], Gama_H_day[next]);
                Gama_C_1_recipr[mjesec] = Izracunaj_Gama_C_1_recipr(Gama_C_day_recipr[mjesec], Gama_C_day_recipr[prev], Gama_C_day_recipr[next]);
            }
        }
        #endregion Gama_1

        #region Gama_2
        private float Izracunaj_Gama_2(float gama_m, float gama_m_prev, float gama_m_next)
        {
            float Gama_2 = 0f;

            // Larger of the same two averages; with the example above, 1.4.
            Gama_2 = Math.Max((gama_m + gama_m_prev) / 2f, (gama_m + gama_m_next) / 2f);

            if (!SharedGlobals.NumberIsValid(Gama_2))
            {
                Gama_2 = 0f;
            }

            return Gama_2;
        }

        private float Izracunaj_Gama_C_2_recipr(float gama_recipr, float gama_recipr_prev, float gama_recipr_next)
        {
            float Gama_2_recipr = 0f;

            Gama_2_recipr = Math.Max((gama_recipr + gama_recipr_prev) / 2f, (gama_recipr + gama_recipr_next) / 2f);

            if (!SharedGlobals.NumberIsValid(Gama_2_recipr))
            {
                Gama_2_recipr = 0f;
            }

            return Gama_2_recipr;
        }

        private void Azuriraj_Gama_2()
        {
            int prev, next;
            for (int mjesec = 0; mjesec < Gama_H_2.Length; mjesec++)
            {
                prev = KlimatskiPodaci.MjesecCollection.Instance.GetPreviousIndex(mjesec);
                next = KlimatskiPodaci.MjesecCollection.Instance.GetNextIndex(mjesec);

                Gama_H_2[mjesec] = Izracunaj_Gama_2(Gama_H_day[mjesec], Gama_H_day[prev], Gama_H_day[next]);
                Gama_C_2_recipr[mjesec] = Izracunaj_Gama_C_2_recipr(Gama_C_day_recipr[mjesec], Gama_C_day_recipr[prev], Gama_C_day_recipr[next]);
            }
        }
        #endregion Gama_2

        #region F_HC_m
        private float Izracunaj_F_H_m(float gama_1, float gama_2, float gama_lim, float gama_korigirani)
        {
            float F_H_m = 0f;

            // If even the larger average is below the limit, the whole month is heating; if even
            // the smaller one is above, none of it is. Otherwise the month's own ratio picks the
            // half to interpolate in.
            if (gama_2 < gama_lim)
            {
                F_H_m = 1f;
            }
            else if (gama_1 > gama_lim)
            {
                F_H_m = 0f;
            }
            else if (gama_korigirani > gama_lim)
            {
                // Example: gama_1 = 1.0, month ratio 2.0 and limit 1.5 give 0.5 * 0.5 / 1.0 =
                // 0.25.
                F_H_m = 0.5f * ((gama_lim - gama_1) / (gama_korigirani - gama_1));
            }
            else if (gama_korigirani <= gama_lim)
            {
                // Example: month ratio 1.2, gama_2 = 1.6 and limit 1.5 give 0.5 + 0.5 * 0.3 / 0.4
                // = 0.875.
                F_H_m = 0.5f + 0.5f * ((gama_lim - gama_korigirani) / (gama_2 - gama_korigirani));
            }

            if (!SharedGlobals.NumberIsValid(F_H_m))
            {
                F_H_m = 0f;
            }

            return F_H_m;
        }

        private float Izracunaj_F_C_m(float gama_C_1_recipr, float gama_C_2_recipr, float gama_C_lim_recipr, float gama_korigirani_recipr)
        {
            float F_C_m = 0f;

            // Same branch structure as the heating fraction, applied to the reciprocal ratios and
            // limit.
            if (gama_C_2_recipr < gama_C_lim_recipr)
            {
                F_C_m = 1f;
            }
            else if (gama_C_1_recipr > gama_C_lim_recipr)
            {
                F_C_m = 0f;
            }
            else if (gama_korigirani_recipr > gama_C_lim_recipr)
            {
                F_C_m = 0.5f * ((gama_C_lim_recipr - gama_C_1_recipr) / (gama_korigirani_recipr - gama_C_1_recipr));
            }
            else if (gama_korigirani_recipr <= gama_C_lim_recipr)
            {
                F_C_m = 0.5f + 0.5f * ((gama_C_lim_recipr - gama_korigirani_recipr) / (gama_C_2_recipr - gama_korigirani_recipr));
            }

            if (!SharedGlobals.NumberIsValid(F_C_m))
            {
                F_C_m = 0f;
            }

            return F_C_m;
        }

        private void Azuriraj_F_HC_m()
        {
            for (int i = 0; i < 12; i++)
            {
                KlimatskiPodaci.Mjesec klimatskiPodaci = KlimatskiPodaci.MjesecCollection.Instance[i];
                F_H_m[i] = Izracunaj_F_H_m(Gama_H_1[i], Gama_H_2[i], Gama_H_lim[i], Gama_H_day[i]);
                F_C_m[i] = Izracunaj_F_C_m(Gama_C_1_recipr[i], Gama_C_2_recipr[i], Gama_C_lim_recipr[i], Gama_C_day_recipr[i]);
            }
        }
        #endregion F_HC_m

        #region Gama_H_korigirani
        private float Izracunaj_Gama_H_korigirani(float gama)
        {
            float Gama_H_korigirani = 0f;

            // A negative ratio becomes 1000; any other value is returned unchanged.
            if (gama < 0f)
            {
                Gama_H_korigirani = 1000f;
            }
            else
            {
                Gama_H_korigirani = gama;
            }

            return Gama_H_korigirani;
        }
        #endregion Gama_H_korigirani

        #region Gama_C_korigirani
        private float Izracunaj_Gama_C_recipr(float gama)
        {
            float Gama_C_recipr = 0f;

            // Example: 2 gives 0.5. A ratio of 0 gives infinity and goes through the validity
            // check.
            Gama_C_recipr = 1f / gama;

            if (!SharedGlobals.NumberIsValid(Gama_C_recipr))
            {
                Gama_C_recipr = 0f;
            }

            return Gama_C_recipr;
        }

        private void Azuriraj_Gama_C_korigirani_recipr()
        {
            for (int i = 0; i < 12; i++)
            {
                KlimatskiPodaci.Mjesec klimatskiPodaci = KlimatskiPodaci.MjesecCollection.Instance[i];
                Gama_C_day_recipr[i] = Izracunaj_Gama_C_recipr(Gama_C_day[i]);
            }
        }
        #endregion Gama_C_korigirani

        #region L_HC_m
        private float Izracunaj_L_m(float f_m, int d)
        {
            float L_m = 0f;

            L_m = f_m * d;
            // Rounded through decimal to whole days. Decimal Math.Round with 0 digits sends halves
            // to the even neighbour: 0.875 * 31 = 27.125 becomes 27, and 14.5 becomes 14.
            L_m = (float)Math.Round((decimal)L_m, 0);

            if (!SharedGlobals.NumberIsValid(L_m))
            {
                L_m = 0f;
            }

            return L_m;
        }

        private float Izracunaj_L_HC_m(float l_H_m, float l_C_m, int brojDanaMjeseca)
        {
            float L_HC_m = 0f;

            // Capped at the month length; for example 20 heating days plus 15 cooling days in a
            // 31-day month give 31.
            L_HC_m = Math.Min(l_H_m + l_C_m, brojDanaMjeseca);

            if (!SharedGlobals.NumberIsValid(L_HC_m))
            {
                L_HC_m = 0f;
            }

            return L_HC_m;
        }

        //Za pojedini mjesec odnosno razdoblje, trajanje sezone grijanja i sezone hlađenja L u danima je dano formulom
        private void Azuriraj_L_HC_m()
        {
            int brojDanaMjeseca = 0;
            for (int i = 0; i < L_H_m.Length; i++)
            {
                brojDanaMjeseca = KlimatskiPodaci.MjesecCollection.Instance[i].BrojDana;

                L_H_m[i] = Izracunaj_L_m(F_H_m[i], brojDanaMjeseca);
                L_C_m[i] = Izracunaj_L_m(F_C_m[i], brojDanaMjeseca);
                L_HC_m[i] = Izracunaj_L_HC_m(L_H_m[i], L_C_m[i], brojDanaMjeseca);
            }
        }
        #endregion L_HC_m

        #region D_grijanje
        private float Izracunaj_D_grijanje(float[] l_H_m)
        {
            float D_grijanje = 0f;

            // Sum of monthly heating season days.
            for (int i = 0; i < l_H_m.Length; i++)
            {
                D_grijanje += l_H_m[i];
            }

            if (!SharedGlobals.NumberIsValid(D_grijanje))
            {
                D_grijanje = 0f;
            }

            return D_grijanje;
        }

        private void Azuriraj_D_grijanje()
        {
            D_UnutarSezone = Izracunaj_D_grijanje(L_H_m);
            // Days outside the heating season are counted against a fixed 365, whatever the month
            // lengths sum to.
            D_IzvanSezone = 365f - D_UnutarSezone;
        }
        #endregion D_grijanje

        #region D_hladjenje
        private float Izracunaj_D_hladjenje(float[] l_C_m)
        {
            float D_hladjenje = 0f;

            // Sum of monthly cooling season days, built the same way as the heating one.
            for (int i = 0; i < l_C_m.Length; i++)
            {
                D_hladjenje += l_C_m[i];
            }

            if (!SharedGlobals.NumberIsValid(D_hladjenje))
            {
                D_hladjenje = 0f;
            }

            return D_hladjenje;
        }
        #endregion D_hladjenje

        #region H_Ve_adj
        private float Izracunaj_H_Ve_adj()
        {
            float H_Ve_adj = 0f;

            // Averages the positive heating ventilation coefficients over months with a non-zero
            // heating fraction. Months with a non-positive coefficient still count in the divisor.
            // Example: three heating months with 40, 0 and 50 give 90 / 3 = 30.
            int brojacMjeseci = 0;
            float H_Ve_H_sum = 0f;
            for (int i = 0; i < 12; i++)
            {
                if (F_H_m[i] > 0f)
                {
                    brojacMjeseci++;
                    if (ToplinskiGubitak.Ventilacija.H_Ve_H[i] > 0f)
                    {
                        H_Ve_H_sum += ToplinskiGubitak.Ventilacija.H_Ve_H[i];
                    }
                }
            }

            // With no heating month this is 0/0, which goes through the validity check.
            H_Ve_adj = H_Ve_H_sum / brojacMjeseci;

            if (!SharedGlobals.NumberIsValid(H_Ve_adj))
            {
                H_Ve_adj = 0f;
            }

            return H_Ve_adj;
        }
        #endregion H_Ve_adj

        #region eta
        #region H_gn_day
        private float Izracunaj_Eta_H_gn_day(float gama_H, float a_H)
        {
            float Eta_H_gn_day = 0f;

            //formula mora biti u ovom poretku, obratiti pažnju na zagrade
            if (gama_H > 0f)
            {
                if (gama_H != 1f)
                {
                    // Example: ratio 0.5 and a_H = 2 give (1 - 0.25) / (1 - 0.125) ≈ 0.857.
                    Eta_H_gn_day = (1f - (float)Math.Pow(gama_H, a_H)) / (1f - (float)Math.Pow(gama_H, a_H + 1f));
                }
                else
                {
                    // A ratio of exactly 1 would make both powers 1 and divide 0 by 0, so the
                    // limit a/(a+1) is used; a_H = 2 gives 2/3.
                    Eta_H_gn_day = a_H / (a_H + 1f);
                }
            }
            else
            {
                // Reached only for a ratio of 0 or below. Negative heating ratios were already
                // turned into 1000, so in practice this is 0, whose infinity goes through the
                // validity check.
                Eta_H_gn_day = 1f / gama_H;
            }

            if (!SharedGlobals.NumberIsValid(Eta_H_gn_day))
            {
                Eta_H_gn_day = 0f;
            }

            return Eta_H_gn_day;
        }
        #endregion H_gn_day

        #region H_gn_avg
        private float Izracunaj_Eta_H_gn_avg(float[] eta_H_gn, float[] l_H)
        {
            // Weighted by season days. Example: 0.9 over 31 days and 0.6 over 10 days give (27.9 +
            // 6) / 41 ≈ 0.827.
            float Eta_H_gn_avg = 0f;
            float sumL_H_m = 0f;

            for (int i = 0; i < 12; i++)
            {
                Eta_H_gn_avg += eta_H_gn[i] * l_H[i];
                sumL_H_m += l_H[i];
            }

            Eta_H_gn_avg = Eta_H_gn_avg / sumL_H_m;
            return Eta_H_gn_avg;
        }
        #endregion H_gn_avg

        #region C_ls_avg
        private float Izracunaj_Eta_C_ls_avg(float[] eta_C_ls, float[] l_C)
        {
            // Same day-weighted average for the cooling loss factors, using cooling season days.
            float Eta_C_ls_avg = 0f;
            float sumL_C_m = 0f;

            for (int i = 0; i < 12; i++)
            {
                Eta_C_ls_avg += eta_C_ls[i] * l_C[i];
                sumL_C_m += l_C[i];
            }

            Eta_C_ls_avg = Eta_C_ls_avg / sumL_C_m;
            return Eta_C_ls_avg;
        }
        #endregion C_ls_avg

        private void Azuriraj_Eta_H_gn_day()
        {
            for (int i = 0; i < 12; i++)
            {
                // Uses the daily ratio as stored, where a negative heating ratio has already been
                // turned into 1000.
                Eta_H_gn_day[i] = Izracunaj_Eta_H_gn_day(Gama_H_day[i], PotrebnaEnergija.A_H);
            }
        }

        private void Azuriraj_Eta_H_gn_avg()
        {
            Eta_H_gn_avg = Izracunaj_Eta_H_gn_avg(Eta_H_gn_day, L_H_m);
        }

        private void Azuriraj_Eta_C_ls_avg()
        {
            Eta_C_ls_avg = Izracunaj_Eta_C_ls_avg(Eta_C_ls_day, L_C_m);
        }

        #region C_ls_day
        private float Izracunaj_Eta_C_ls_day(float gama_C, float a_C)
        {
            float Eta_C_ls_day = 0f;

            //formula mora biti u ovom poretku, obratiti pažnju na zagrade
            if (gama_C > 0f)
            {
                if (gama_C != 1f)
                {
                    // Same shape as the heating factor, with negative exponents. Example: ratio 2
                    // and a_C = 2 give (1 - 0.25) / (1 - 0.125) ≈ 0.857.
                    Eta_C_ls_day = (1f - (float)Math.Pow(gama_C, -1f * a_C)) / (1f - (float)Math.Pow(gama_C, -1f * (a_C + 1f)));
                }
                else
                {
                    Eta_C_ls_day = a_C / (a_C + 1f);
                }
            }
            else
            {
                // A cooling ratio of 0 or below gives a factor of 1.
                Eta_C_ls_day = 1f;
            }

            if (!SharedGlobals.NumberIsValid(Eta_C_ls_day))
            {
                Eta_C_ls_day = 0f;
            }

            return Eta_C_ls_day;
        }

        private void Azuriraj_Eta_C_ls_day()
        {
            for (int i = 0; i < 12; i++)
            {
                Eta_C_ls_day[i] = Izracunaj_Eta_C_ls_day(Gama_C_day[i], PotrebnaEnergija.A_C);
            }
        }
        #endregion C_ls_day
        #endregion eta
        #endregion Dodatne Metode
    }
}
