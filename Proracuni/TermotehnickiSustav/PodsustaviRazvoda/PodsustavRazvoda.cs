/*
 * Models one heating distribution subsystem. It holds user inputs, writes most of them to a
 * database row, and computes twelve monthly values for pipe losses, pump auxiliary energy and the
 * energy entering the distribution. Constructors first fill defaults in SetupFields, then insert
 * or load the row and subscribe the internal ProracunChange event. Input setters send an UPDATE
 * and call OnProracunChange, whose handler raises ProracunChanged and the shared notification.
 * AzurirajProracun runs the calculation steps in a fixed order, and the caller must set
 * Q_H_dis_out_m first. Nested string converters fill the grid drop-downs, and the Str setters
 * parse the chosen entries back to record ids.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    /// <summary>
    /// Klasa koja sadrzi podatke o podsustavu razvoda
    /// </summary>
    public class PodsustavRazvoda : Logika, IUnsubscribe, IDatabaseObject, IPodsustavRazvoda
    {
        #region Constants

        #region Kategorije

        /// <summary>
        /// Category names used by the grid attributes below. Properties that share a constant
        /// appear in one group. When groups are sorted by their text, the number prefixes decide
        /// the order, and the leading space on this first name puts it ahead of the others.
        /// </summary>
        protected const string catOsnovniPodaci = " 01. Osnovni podaci o podsustavu razvoda";
        private const string catGabaritiZone = "02. Gabariti zone";
        private const string catKarakteristikeCjevovoda = "03. Karakteristike cjevovoda";
        /// <summary>
        /// Neither of these two categories has a number prefix. Every property filed under them
        /// starts with Browsable(false). Some of them are also marked Hidable, and
        /// HandlePropertiesVisibility can reveal those.
        /// </summary>
        private const string catKarakteristikeCjevovodaHidden = "Karakteristike cjevovoda";
        private const string catKoeficijentiToplinskihGubitaka = "Duljinski koeficijenti prolaska topline";
        private const string catProsjecnaTemperaturaOgrjevnogMedija = "04. Prosječna temperatura ogrjevnog medija";
        protected const string catGubiciCjevovoda = "05. Gubici cjevovoda";
        protected const string catIskoristiviGubici = "06. Iskoristivi gubici cjevovoda";
        private const string catPomocnaEnergija = "07. Pomoćna energija";
        /// <summary>
        /// Sub-categories of the auxiliary energy step. They follow the order in which
        /// AzurirajProracun derives the hydraulic values: circuit length, flow, pressure drop,
        /// efficiency factor, then expenditure factor.
        /// </summary>
        private const string catLmax = "07.1. Najveća duljina kruga grijanja";
        private const string catProjektniVolumniProtok = "07.2. Projektni volumni protok";
        private const string catProjektniPadTlaka = "07.3. Projektni pad tlaka";
        private const string catFaktorUcinkovitosti = "07.4. Faktor učinkovitosti";
        protected const string catFaktorEnergetskogUtroska = "07.5. Faktor energetskog utroška";
        protected const string catRezultati = "08. Rezultati";

        #endregion

        #endregion

        #region Atributi

        /// <summary>
        /// Monthly output energy, 12 entries, indexed 0–11 by month. It is supplied from outside
        /// before the calculation runs.
        /// </summary>
        private double[] _q_H_dis_out_m = new double[12];

        #region Proracun u vremenu

        /// <summary>
        /// Primary key of the row. The inserting constructor takes it from GetLastInsertedId right
        /// after the INSERT. The id constructor leaves it at 0 when no row matches.
        /// </summary>
        protected int _id;   
        /// <summary>
        /// Owning heating system. L_H_m, Theta_i and Azuriraj_T_uk_m reach zone and
        /// hourly-calculation data through it. Only Azuriraj_T_uk_m does so without a null check,
        /// which is why AzurirajProracun needs an owner.
        /// </summary>
        protected SustavGrijanja _sustavGrijanja;
        /// <summary>
        /// Linked emission subsystem. Its Fi_em is the nominal power used in the load ratio and the
        /// design flow. With no link, Fi_em reads 0.
        /// </summary>
        protected PodsustavPredaje _podsustavPredaje;
        /// <summary>
        /// Stored name. The Naziv getter puts a default label in place of an empty value but never
        /// writes that label back to this field.
        /// </summary>
        protected string _naziv;
        /// <summary>
        /// All monthly arrays hold 12 entries. The calculation loops assume exactly that length.
        /// </summary>
        protected double[] _t_uk_m = new double[12];
        /// <summary>
        /// Monthly load ratio of the distribution. Azuriraj_Beta_dis_m writes it, and the θm,
        /// expenditure-factor and auxiliary-energy steps read it later in the same run.
        /// </summary>
        protected double[] _beta_dis_m = new double[12];

        #endregion

        #region Gabariti zone

        /// <summary>
        /// Input-mode records. In HandlePropertiesVisibility their Aproksimacija flag decides
        /// whether the approximated length inputs and the coefficient inputs are shown.
        /// </summary>
        protected NacinZadavanjaDuljineCjevovoda_Record _nacinZadavanjaDuljineCjevovoda;
        protected NacinZadavanjaDuljinskihKoeficijenata_Record _nacinZadavanjaDuljinskihKoeficijenata;
        /// <summary>
        /// Pipe sections owned by this subsystem. The inserting constructor creates the collection,
        /// or the DioniceCjevovoda getter creates it lazily. Dispose empties it and drops the
        /// reference.
        /// </summary>
        protected DionicaCjevovodaCollection _dioniceCjevovoda;

        /// <summary>
        /// Single- or two-pipe choice. Its flags pick branches in the length formulas, F_NET and
        /// L_c. They also set whether the radiator-count inputs are visible and which section kinds
        /// cmbVrstaDionice offers.
        /// </summary>
        protected BrojCijevi_Record _brojCijevi_Record;

        /// <summary>
        /// Valve kinds for the inner and outer runs. The length per valve of a kind, times the
        /// matching count, gives the valve allowance that is added into the inner or outer L_V.
        /// </summary>
        protected DuljinaVentila_Record _duljinaVentila_RecordUnutarnji;
        protected DuljinaVentila_Record _duljinaVentila_RecordVanjski;
        /// <summary>
        /// Valve counts. SetupFields sets both to 1, and they are stored as float, so fractional
        /// counts are accepted.
        /// </summary>
        private float _brojUnutarnjihVentila;
        private float _brojVanjskihVentila;


        /// <summary>
        /// Zone length, width, storey height and storey count. These four are the only geometry
        /// inputs of the approximated length formulas, L_c and L_max.
        /// </summary>
        protected double _l_l;
        protected double _l_w;
        protected double _h_lev;
        protected int _n_lev;

        #endregion

        #region Karakteristike cjevovoda

        /// <summary>
        /// Approximated pipe lengths for the groups L_V, L_S and L_A, each split into outer and
        /// inner runs. AzurirajProracun recomputes all six on every run. Their properties have no
        /// DataBase attribute and never write to the database.
        /// </summary>
        protected double _ukupno_L_V_vanjski;
        protected double _ukupno_L_V_unutarnji;
        protected double _ukupno_L_S_vanjski;
        protected double _ukupno_L_S_unutarnji;
        protected double _ukupno_L_A_vanjski;
        protected double _ukupno_L_A_unutarnji;

        /// <summary>
        /// Section kind chosen for each length group. Each one is persisted through its own id
        /// column.
        /// </summary>
        protected VrstaDionice_Record _vrstaDionice_L_V;
        protected VrstaDionice_Record _vrstaDionice_L_S;
        protected VrstaDionice_Record _vrstaDionice_L_A;

        #endregion

        #region Duljinski koeficijenti prolaska topline

        /// <summary>
        /// Insulation flag kept as an int for the database. ChkCijeviIzolirane reads any non-zero
        /// value as true.
        /// </summary>
        protected int _cijeviIzolirane;

        /// <summary>
        /// Building coefficient record. SetupFields picks its default according to the insulation
        /// flag, and the drop-down lists only the entries that match the current flag.
        /// </summary>
        protected KoeficijentVrstaZgrade _koeficijentVrstaZgrade;

        #endregion

        #region Prosječna temperatura ogrjevnog medija

        /// <summary>
        /// Regulation mode. PremaUnutrasnjojTemperaturi selects the load-ratio formula for θm.
        /// Otherwise the formula using θd and f_c applies to every month.
        /// </summary>
        protected NacinRegulacije_Record _nacinRegulacije_Record;

        /// <summary>
        /// Design supply and return temperatures entered by the user. Both feed Δθ_des and the
        /// spread Δθ_dis,des.
        /// </summary>
        protected double _theta_s_des;
        protected double _theta_r_des;
        /// <summary>
        /// Derived on each run from the two temperatures above and the room temperature. It is not
        /// persisted.
        /// </summary>
        protected double _delta_theta_des;

        /// <summary>
        /// Emitter type. Its exponent N enters θm as the power 1/N in the indoor-regulated formula.
        /// </summary>
        protected TipOgrjevnogTijela_Record _tipOgrjevnogTijela;
        protected double _beta_dis;

        protected double _theta_m;

        /// <summary>
        /// Distribution type. It supplies θd for the outdoor-regulated θm.
        /// </summary>
        protected TipRazvoda_Record _tipRazvoda_Record;
        /// <summary>
        /// Boiler regulation. f_c can differ from 0 only when PromjenjivaTemperatura is set.
        /// </summary>
        protected VrstaRegulacijeKotla_Record _vrsaRegulacijeKotla;

        protected double _f_c;
        /// <summary>
        /// Outdoor design temperature, persisted. It is the lower reference in the f_c ratio.
        /// </summary>
        protected double _theta_e_design;

        /// <summary>
        /// Monthly f_c and θm. Each run writes them element by element into these same arrays.
        /// </summary>
        protected double[] _f_c_m = new double[12];
        protected double[] _theta_m_m = new double[12];

        #endregion

        #region Gubici cjevovoda

        protected double _q_H_dis_ls_L_V;
        protected double _q_H_dis_ls_L_S;
        protected double _q_H_dis_ls_L_A;
        protected double _q_H_dis_ls;
        protected double _q_H_dis_duct_ls;
        protected double _q_H_AHU_ls;
        protected double _q_H_dis_rbl;

        /// <summary>
        /// Monthly loss totals. AzurirajUkupni_Q_H_dis_ls_m and AzurirajUkupni_Q_H_dis_rbl_m
        /// replace these array references instead of refilling the arrays.
        /// </summary>
        protected double[] _q_H_dis_ls_L_V_m = new double[12];
        protected double[] _q_H_dis_ls_L_S_m = new double[12];
        protected double[] _q_H_dis_ls_L_A_m = new double[12];
        protected double[] _q_H_dis_ls_m = new double[12];
        protected double[] _q_H_dis_duct_ls_m = new double[12];
        protected double[] _q_H_AHU_ls_m = new double[12];
        protected double[] _q_H_dis_rbl_m = new double[12];

        #endregion



        #region Iskoristivi gubici

        protected double _f_NET;

        /// <summary>
        /// Number of emitters in one branch. It sets K_by and, for a single-pipe system, F_NET.
        /// </summary>
        protected int _brojOgrjevnihTijela;
        /// <summary>
        /// Hydraulic balance and generator factor records. Their F_HB and F_G_PM values multiply
        /// into every month's auxiliary energy.
        /// </summary>
        protected F_HB_Record _f_HB_Record;
        protected F_G_PM_Record _f_G_PM_Record;

        #endregion

        #region Najveća duljina kruga grijanja

        /// <summary>
        /// L_c is added into the longest-circuit estimate L_max, so L_c has to be computed first.
        /// </summary>
        protected double _l_max;
        protected double _l_c;

        #endregion

        #region Projektni volumni protok

        /// <summary>
        /// Generator type. The first of its three flags that is true decides how Δp_g is found.
        /// </summary>
        protected TipGeneratoraTopline_Record _tipGeneratoraTopline_Record;

        #endregion

        #region Projektni pad tlaka

        /// <summary>
        /// Pressure-drop chain. Δp_g and Δp_FH add into Δp_des, and Δp_des together with V_des
        /// gives P_hydr_des. Of these, only Δp_FH is entered by the user and persisted.
        /// </summary>
        protected double _delta_p_g;

        /// <summary>
        /// Design temperature spread, and the design volume flow derived from that spread and
        /// Fi_em.
        /// </summary>
        protected double _delta_theta_dis_des;
        protected double _v_des;

        protected double _delta_p_FH;
        protected double _delta_p_des;
        protected double _p_hydr_des;

        #endregion

        #region Faktor učinkovitosti

        /// <summary>
        /// Pump data. The 0/1 flag chooses whether F_e comes from the known electric power P_el_pmp
        /// or from the estimate scaled by b.
        /// </summary>
        protected int _poznat_p_el_pmp;
        protected double _p_el_pmp;
        protected double _f_e;
        protected double _b;

        #endregion

        #region Faktor energetskog utroška

        /// <summary>
        /// Pump regulation supplies C_p1 and C_p2 for the expenditure factor. Pump placement
        /// supplies k for the share of auxiliary energy recovered to the room.
        /// </summary>
        protected VrstaRegulacijePumpe_Record _vrstaRegulacijePumpe_Record;
        protected SmjestajCirkulacijskeCrpke_Record _smjestajCirkulacijskeCrpke_Record;

        protected double _e_dis;

        /// <summary>
        /// Monthly expenditure factor, filled in place by Azuriraj_E_dis_m.
        /// </summary>
        protected double[] _e_dis_m = new double[12];

        #endregion

        #region Rezultati podsustava razvoda

        /// <summary>
        /// Monthly results: auxiliary pump energy, the part of it recovered into the medium, the
        /// part recovered to the room, and the energy that must enter the distribution.
        /// </summary>
        protected double[] _w_H_dis_aux_m = new double[12];

        protected double[] _q_H_dis_aux_rvd_m = new double[12];
        protected double[] _q_H_dis_aux_rbl_m = new double[12];
        protected double[] _q_H_dis_in_m = new double[12];

        protected double _w_H_dis_aux;
        protected double _q_H_dis_aux_rvd;
        protected double _q_H_dis_aux_rbl;
        protected double _q_H_dis_in;

        #endregion

        #endregion

        #region Properties

        #region Mjesečne vrijednosti

        [Browsable(false)]
        public double[] Q_H_dis_out_m
        {
            // The caller's own array is stored, not a copy. Any later change the caller makes to
            // its contents is seen by the next AzurirajProracun. No event fires and nothing goes
            // to the database.
            set { _q_H_dis_out_m = value; }
            get { return _q_H_dis_out_m; }
        }

        #endregion

        #region Klase

        /// <summary>
        /// Fixed display name of the object type, independent of Naziv.
        /// </summary>
        [Browsable(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Podsustav razvoda topline za grijanje"; }
        }

        #endregion

        #region Params

        #region Proracun u vremenu

        #region Id

        /// <summary>
        /// Setting Id only changes the field. Unlike the other persisted properties, it sends no
        /// UPDATE and raises no event.
        /// </summary>
        [DisplayName("#"), Description("Identifikacijski broj podsustava razvoda topline za grijanje."), DefaultValue(""), Category(catOsnovniPodaci), ReadOnly(true), DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        public virtual int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        #endregion

        #region Sustav grijanja

        [Browsable(false), DataBase(true)]
        public int IdSustaviGrijanja
        {
            // Setting the id resolves the record and then goes through the object setter, which
            // writes the change to the database. An unknown id stores null, and the getter then
            // reports 0.
            set { SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value); }
            get { return SustavGrijanja != null ? SustavGrijanja.Id : 0; }
        }

        [Browsable(false)]
        public SustavGrijanja SustavGrijanja
        {
            set
            {
                // The inequality guard skips the UPDATE and the event when the same instance is
                // set again.
                if (_sustavGrijanja != value)
                {
                    _sustavGrijanja = value;
                    // Only the shared notification is raised here, not OnProracunChange.
                    // Re-linking the system therefore does not raise this object's ProracunChange.
                    OnPropertyValueChanged();
                    // The UPDATE is built after the field changes. It names the IdSustaviGrijanja
                    // column, whose getter now gives the new link's id, or 0 for null.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustaviGrijanja"));
                }
            }
            get { return _sustavGrijanja; }
        }

        #endregion

        #region Podsustav predaje

        [Browsable(false), DataBase(true)]
        public virtual int IdPodsustaviPredaje
        {
            // Looks the id up in the emission subsystem collection. The object setter then
            // compares it, sends the notification and writes the UPDATE.
            set { PodsustavPredaje = PodsustavPredajeCollection.Instance.Find(value); }
            get { return PodsustavPredaje != null ? PodsustavPredaje.Id : 0; }
        }

        [Browsable(false)]
        public virtual PodsustavPredaje PodsustavPredaje
        {
            set
            {
                if (_podsustavPredaje != value)
                {
                    _podsustavPredaje = value;
                    // As with SustavGrijanja, only the shared notification is raised. Fi_em reads
                    // through this link, so the next AzurirajProracun uses the new emitter power.
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviPredaje"));
                }
            }
            get { return _podsustavPredaje; }
        }
        /// <summary>
        /// Displays the linked emission subsystem's name, or an empty string when none is linked.
        /// The property has no setter, so the grid cannot change the link through it.
        /// </summary>
        [DisplayName("Podsustav predaje"), Description("Podsustav predaje na koji je razvod povezan."), DefaultValue("0,00"), ReadOnly(false), Category(catOsnovniPodaci), Browsable(true)]
        public virtual string StrPodsustavPredaje
        {
            get { return (PodsustavPredaje != null) ? PodsustavPredaje.Naziv : ""; }
        }

        #endregion

        #region Naziv

        [DisplayName("Naziv"), Description("Naziv podsustava razvoda."), Browsable(true), DefaultValue(""), Category(catOsnovniPodaci), DataBase(true)]
        public virtual string Naziv
        {
            set
            {
                // The guard compares against the raw field. So while the name is empty, assigning
                // the default label text stores that text as a real name, and the UPDATE runs.
                if (_naziv != value)
                {
                    _naziv = value;
                    // A name change goes through OnProracunChange, so listeners are told in the
                    // same way as for any calculation input.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
            // An empty name shows a default label. The stored value stays empty.
            get { return _naziv == "" ? "Podsustav razvoda grijanja" : _naziv; }
        }
        #endregion

        #endregion

        #region Osnovni podaci

        #region PodsustavPredaje

        [Browsable(false)]
        public virtual double Fi_em
        {
            // Read fresh from the emission subsystem on every access. Beta_dis divides by it and
            // V_des uses it as the numerator. A value of 0 therefore zeroes both after the
            // validity checks.
            get { return PodsustavPredaje != null ? PodsustavPredaje.Fi_em : 0; }
        }

        [DisplayName("Φ em"), Description("Nazivna snaga instaliranih ogrjevnih tijela ili rashladnog učinka, Φ <sub>em</sub> [kW]."), DefaultValue("0,00"), ReadOnly(false), Category(catOsnovniPodaci), Browsable(true)]
        public string StrFi_em
        {
            // Every Str… getter formats with "{0:0.00}" in the current culture, so the decimal
            // separator follows the user's settings.
            get { return String.Format("{0:0.00}", Fi_em); }
        }

        #endregion

        #region BrojCijevi

        [Browsable(false)]
        public float[] L_H_m
        {
            // Monthly table values from the owner's hourly calculation, passed to Izracunaj_T_uk_m
            // as l_m. With no owner this returns 12 zeros, which makes every T_uk_m month 0 and
            // every Beta_dis_m month 0.
            get { return SustavGrijanja != null ? SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m : new float[12]; }
        }

        [Browsable(false)]
        public double[] T_uk_m
        {
            // The array may be replaced, but Azuriraj_T_uk_m writes into whatever array is held. A
            // replacement therefore needs at least 12 entries.
            set { _t_uk_m = value; }
            get { return _t_uk_m; }
        }

        [Browsable(false)]
        public double[] Beta_dis_m
        {
            set
            {
                // The guard compares array references, not contents. Apart from storing the
                // reference it has no effect, because no event or database write follows.
                if (_beta_dis_m != value)
                {
                    _beta_dis_m = value;
                }
            }
            get { return _beta_dis_m; }
        }

        [Browsable(false), DataBase(true)]
        public int IdBrojeviCijevi
        {
            set { BrojCijevi_Record = BrojCijevi_Collection.Instance.Find(value); }
            get { return BrojCijevi_Record != null ? BrojCijevi_Record.Id : 0; }
        }

        [Browsable(false)]
        public BrojCijevi_Record BrojCijevi_Record
        {
            set
            {
                if (_brojCijevi_Record != value)
                {
                    _brojCijevi_Record = value;
                    // Visibility is refreshed first, so the radiator-count and K_by fields match
                    // the new pipe system before listeners react to the change.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdBrojeviCijevi"));
                }
            }
            get { return _brojCijevi_Record; }
        }

        [DisplayName("Broj cijevi cjevovoda"), Description("Definira vrstu sustava grijanja prema broju cijevi cjevovoda."), DefaultValue("Jednocijevni sustav grijanja"), ReadOnly(false), Category(catOsnovniPodaci), Browsable(true)]
        [TypeConverter(typeof(cmbBrojCijevi))]
        public string StrBrojCijevi_Record
        {
            set
            {
                // The chosen text must start with "id:". The part before the first colon is parsed
                // as the id. Text without a colon makes IndexOf return −1, and Substring then
                // throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                BrojCijevi_Record = BrojCijevi_Collection.Instance.Find(id);
            }
            get { return BrojCijevi_Record != null ? BrojCijevi_Record.Naziv : ""; }
        }

        #endregion

        #region Ventili

        [Browsable(false), DataBase(true)]
        public int IdDuljineVentilaUnutarnji
        {
            // The record getter substitutes the default kind, so this id reads as the default's id
            // even when no valve kind was set. If Find yields null here, that substitution happens
            // on the next read, and it is not written to the database.
            set { DuljinaVentila_RecordUnutarnji = DuljinaVentila_Collection.Instance.Find(value); }
            get { return DuljinaVentila_RecordUnutarnji != null ? DuljinaVentila_RecordUnutarnji.Id : 0; }
        }

        /// <summary>
        /// Hidden at first. HandlePropertiesVisibility shows it, together with the other valve
        /// inputs, when the length mode is an approximation.
        /// </summary>
        [DisplayName("Vrsta unutarnjih ventila"), Description("Definira ekvivalentnu duljinu cjevovoda unutar zidova[m]"), DefaultValue("Neizolirani ventili promjera <= 100 mm (uključujući prirubnice)"), ReadOnly(false), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        [TypeConverter(typeof(cmbDuljinaVentila))]
        public string StrDuljinaVentila_RecordUnutarnji
        {
            get { return DuljinaVentila_RecordUnutarnji != null ? DuljinaVentila_RecordUnutarnji.Naziv : ""; }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                DuljinaVentila_RecordUnutarnji = DuljinaVentila_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public DuljinaVentila_Record DuljinaVentila_RecordUnutarnji
        {
            get
            {
                // Lazily falls back to the default valve record, so DuljinaVentilaUnutarnji never
                // reads a null record.
                if (_duljinaVentila_RecordUnutarnji == null)
                {
                    _duljinaVentila_RecordUnutarnji = DuljinaVentila_Collection.Instance.GetDefault();
                }
                return _duljinaVentila_RecordUnutarnji;
            }
            set
            {
                if (_duljinaVentila_RecordUnutarnji != value)
                {
                    _duljinaVentila_RecordUnutarnji = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdDuljineVentilaUnutarnji"));
                }
            }
        }

        [Browsable(false), DataBase(true)]
        public float BrojUnutarnjihVentila
        {
            set
            {
                if (_brojUnutarnjihVentila != value)
                {
                    _brojUnutarnjihVentila = value;
                    // Raises both the recalculation event and the shared notification before the
                    // UPDATE, because StrDuljinaVentilaUnutarnji shown in the grid depends on this
                    // count.
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojUnutarnjihVentila"));
                }
            }
            get { return _brojUnutarnjihVentila; }
        }
        [DisplayName("Broj unutarnjih ventila"), Description("Unos broja unutarnjih ventila"), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string strBrojUnutarnjihVentila
        {
            // The getter writes two decimals in the current culture, and the setter's TryParse
            // reads that same text back in the same culture. A displayed value can therefore be
            // entered again as it stands.
            get { return String.Format("{0:0.00}", BrojUnutarnjihVentila); }
            set
            {
                float val;
                // Unparsable text is ignored silently and the previous value stays. Parsing uses
                // the current culture, so the decimal separator depends on it.
                if (Single.TryParse(value, out val))
                {
                    BrojUnutarnjihVentila = val;
                }
            }
        }

        [Browsable(false)]
        public double DuljinaVentilaUnutarnji
        {
            get
            {
                // Equivalent length is the length per valve times the count. Example: 1.5 m × 2 =
                // 3 m. The count is a float, so fractional counts are accepted.
                return DuljinaVentila_RecordUnutarnji.DuljinaVentila * BrojUnutarnjihVentila;
            }
        }

        [DisplayName("Duljina unutarnjih ventila"), Description("Duljina ventila [m]."), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrDuljinaVentilaUnutarnji
        {
            get { return String.Format("{0:0.00}", DuljinaVentilaUnutarnji); }
        }

        [Browsable(false), DataBase(true)]
        public int IdDuljineVentilaVanjski
        {
            // Outer valve kind, looked up by id in the same way as the inner one.
            set { DuljinaVentila_RecordVanjski = DuljinaVentila_Collection.Instance.Find(value); }
            get { return DuljinaVentila_RecordVanjski != null ? DuljinaVentila_RecordVanjski.Id : 0; }
        }

        [DisplayName("Vrsta vanjskih ventila"), Description("Definira ekvivalentnu duljinu cjevovoda[m]"), DefaultValue("Neizolirani ventili promjera <= 100 mm (uključujući prirubnice)"), ReadOnly(false), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        [TypeConverter(typeof(cmbDuljinaVentila))]
        public string StrDuljinaVentila_RecordVanjski
        {
            get { return DuljinaVentila_RecordVanjski != null ? DuljinaVentila_RecordVanjski.Naziv : ""; }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                DuljinaVentila_RecordVanjski = DuljinaVentila_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public DuljinaVentila_Record DuljinaVentila_RecordVanjski
        {
            get
            {
                if (_duljinaVentila_RecordVanjski == null)
                {
                    // Same lazy default as for the inner valves.
                    _duljinaVentila_RecordVanjski = DuljinaVentila_Collection.Instance.GetDefault();
                }
                return _duljinaVentila_RecordVanjski;
            }
            set
            {
                if (_duljinaVentila_RecordVanjski != value)
                {
                    _duljinaVentila_RecordVanjski = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdDuljineVentilaVanjski"));
                }
            }
        }


        [Browsable(false), DataBase(true)]
        public float BrojVanjskihVentila
        {
            set
            {
                if (_brojVanjskihVentila != value)
                {
                    // Same pattern as the inner count: recalculation event, shared notification,
                    // then the UPDATE.
                    _brojVanjskihVentila = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojVanjskihVentila"));
                }
            }
            get { return _brojVanjskihVentila; }
        }
        [DisplayName("Broj vanjskih ventila"), Description("Unos broja vanjskih ventila"), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string strBrojVanjskihVentila
        {
            get { return String.Format("{0:0.00}", BrojVanjskihVentila); }
            set
            {
                float val;
                if (Single.TryParse(value, out val))
                {
                    BrojVanjskihVentila = val;
                }
            }
        }

        [Browsable(false)]
        public double DuljinaVentilaVanjski
        {
            get
            {
                // Outer valve allowance. Izracunaj_Ukupno_L_V_vanjski adds it only for a two-pipe
                // system, so for single-pipe the outer count has no effect on any length.
                return DuljinaVentila_RecordVanjski.DuljinaVentila * BrojVanjskihVentila;
            }
        }

        [DisplayName("Duljina vanjskih ventila"), Description("Duljina ventila [m]."), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrDuljinaVentilaVanjski
        {
            get { return String.Format("{0:0.00}", DuljinaVentilaVanjski); }
        }

        #endregion

        #region StvarnaDuljina

        /// <summary>
        /// Largest developed zone length. Every approximated length scales with it, and so do L_c
        /// for single-pipe and L_max.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double L_L
        {
            get { return _l_l; }
            set
            {
                if (_l_l != value)
                {
                    _l_l = value;
                    // Each geometry setter raises the recalculation event and the shared
                    // notification before writing its own column.
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_L"));
                }
            }
        }

        [DisplayName("L L"), Description("Najveća razvijena duljina zgrade ili zone, L <sub>L</sub> [m]."), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(true)]
        public string StrL_L
        {
            get { return String.Format("{0:0.00}", L_L); }
            set
            {
                double val;
                // Text that cannot be parsed leaves L_L unchanged, as in every Str… setter that
                // uses TryParse.
                if (Double.TryParse(value, out val))
                {
                    L_L = val;
                }
            }
        }

        /// <summary>
        /// Largest developed width. It enters the outer L_V squared, so doubling it quadruples that
        /// term. With L_L = 20, L_W = 10 gives 0.01625·20·100 = 32.5 m, and L_W = 20 gives 130 m.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double L_W
        {
            get { return _l_w; }
            set
            {
                if (_l_w != value)
                {
                    _l_w = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_W"));
                }
            }
        }

        [DisplayName("L W"), Description("Najveća razvijena širina zgrade ili zone, L <sub>W</sub> [m]."), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(true)]
        public string StrL_W
        {
            get { return String.Format("{0:0.00}", L_W); }
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    L_W = val;
                }
            }
        }

        /// <summary>
        /// Storey height. Only the two L_S formulas and L_max use it.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double H_Lev
        {
            get { return _h_lev; }
            set
            {
                if (_h_lev != value)
                {
                    _h_lev = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "H_Lev"));
                }
            }
        }

        [DisplayName("H lev"), Description("Visina katova, H <sub>lev</sub> [m]."), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(true)]
        public string StrH_Lev
        {
            get { return String.Format("{0:0.00}", H_Lev); }
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    H_Lev = val;
                }
            }
        }

        /// <summary>
        /// Storey count, a whole number. With 0 storeys every L_S and L_A length becomes 0, while
        /// L_V does not depend on it.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int N_Lev
        {
            get { return _n_lev; }
            set
            {
                if (_n_lev != value)
                {
                    _n_lev = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_Lev"));
                }
            }
        }

        [DisplayName("N lev"), Description("Broj katova, N <sub>lev</sub> [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catGabaritiZone), Browsable(true)]
        public string StrN_Lev
        {
            get { return String.Format("{0:0.00}", N_Lev); }
            set
            {
                int val;
                // Only whole numbers are accepted. Text such as "2,00", which the getter itself
                // produces, fails to parse and is ignored.
                if (Int32.TryParse(value, out val))
                {
                    N_Lev = val;
                }
            }
        }

        #endregion

        #region DuljinaCjevovoda

        /// <summary>
        /// Written only by AzurirajProracun. The setter just stores the value, with no event and no
        /// database write, so every run rebuilds the value from the inputs.
        /// </summary>
        [Browsable(false)]
        public double Ukupno_L_V_vanjski
        {
            set
            {
                if (_ukupno_L_V_vanjski != value)
                {
                    _ukupno_L_V_vanjski = value;
                }
            }
            get { return _ukupno_L_V_vanjski; }
        }

        /// <summary>
        /// Shown read-only, and only once HandlePropertiesVisibility reveals it in approximation
        /// mode.
        /// </summary>
        [DisplayName("L V vanjski"), Description("Aproksimirana duljina cjevovoda u vanjskim zidovima (od generatora do vertikala), L <sub>V</sub> vanjski [m]."), DefaultValue("0,00"), ReadOnly(true), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrUkupno_L_V_vanjski
        {
            get { return String.Format("{0:0.00}", Ukupno_L_V_vanjski); }
        }

        [Browsable(false)]
        public double Ukupno_L_V_unutarnji
        {
            set
            {
                if (_ukupno_L_V_unutarnji != value)
                {
                    _ukupno_L_V_unutarnji = value;
                }
            }
            get { return _ukupno_L_V_unutarnji; }
        }

        [DisplayName("L V unutarnji"), Description("Aproksimirana duljina cjevovoda u unutarnjim zidovima (od generatora do vertikala), L <sub>V</sub> unutarnji [m]."), DefaultValue("0,00"), ReadOnly(true), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrUkupno_L_V_unutarnji
        {
            get { return String.Format("{0:0.00}", Ukupno_L_V_unutarnji); }
        }

        [Browsable(false)]
        public double Ukupno_L_S_vanjski
        {
            set
            {
                if (_ukupno_L_S_vanjski != value)
                {
                    _ukupno_L_S_vanjski = value;
                }
            }
            get { return _ukupno_L_S_vanjski; }
        }

        [DisplayName("L S vanjski"), Description("Aproksimirana duljina cjevovoda u vanjskim zidovima (vertikale), L <sub>S</sub> vanjski [m]."), DefaultValue("0,00"), ReadOnly(true), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrUkupno_L_S_vanjski
        {
            get { return String.Format("{0:0.00}", Ukupno_L_S_vanjski); }
        }

        [Browsable(false)]
        public double Ukupno_L_S_unutarnji
        {
            set
            {
                if (_ukupno_L_S_unutarnji != value)
                {
                    _ukupno_L_S_unutarnji = value;
                }
            }
            get { return _ukupno_L_S_unutarnji; }
        }

        [DisplayName("L S unutarnji"), Description("Duljina cjevovoda u unutarnjim zidovima (vertikale), L <sub>S</sub> unutarnji [m]."), DefaultValue("0,00"), ReadOnly(true), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrUkupno_L_S_unutarnji
        {
            get { return String.Format("{0:0.00}", Ukupno_L_S_unutarnji); }
        }

        [Browsable(false)]
        public double Ukupno_L_A_vanjski
        {
            set
            {
                if (_ukupno_L_A_vanjski != value)
                {
                    _ukupno_L_A_vanjski = value;
                }
            }
            get { return _ukupno_L_A_vanjski; }
        }

        [DisplayName("L A vanjski"), Description("Duljina cjevovoda u vanjskim zidovima (spojni cijevovodi), L <sub>A</sub> vanjski [m]."), DefaultValue("0,00"), ReadOnly(true), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrUkupno_L_A_vanjski
        {
            get { return String.Format("{0:0.00}", Ukupno_L_A_vanjski); }
        }

        /// <summary>
        /// All six Ukupno_ values follow this store-only pattern. The pipe system decides which of
        /// them stay 0.
        /// </summary>
        [Browsable(false)]
        public double Ukupno_L_A_unutarnji
        {
            set
            {
                if (_ukupno_L_A_unutarnji != value)
                {
                    _ukupno_L_A_unutarnji = value;
                }
            }
            get { return _ukupno_L_A_unutarnji; }
        }

        [DisplayName("L A unutarnji"), Description("Duljina cjevovoda u unutarnjim zidovima (spojni cijevovodi), L <sub>A</sub> unutarnji [m]."), DefaultValue("0,00"), ReadOnly(true), Category(catGabaritiZone), Browsable(false), Hidable(true)]
        public string StrUkupno_L_A_unutarnji
        {
            get { return String.Format("{0:0.00}", Ukupno_L_A_unutarnji); }
        }

        #endregion

        #endregion

        #region Karakteristike cjevovoda

        #region DioniceCjevovoda

        [Browsable(false)]
        public DionicaCjevovodaCollection DioniceCjevovoda
        {
            // Only this class and derived classes may replace the collection. Dispose sets the
            // field to null instead, and the getter then rebuilds it on the next access.
            protected set
            {
                _dioniceCjevovoda = value;
            }
            get
            {
                if (_dioniceCjevovoda == null)
                {
                    // Created on first access, so objects loaded without the inserting constructor
                    // still get a collection bound to this owner.
                    _dioniceCjevovoda = new DionicaCjevovodaCollection(this);
                }
                return _dioniceCjevovoda;
            }
        }

        #endregion

        #region NacinZadavanjaDuljineCjevovoda_Record

        [DataBase(true), Browsable(false)]
        public int IdNaciniZadavanjaDuljineCjevovoda
        {
            set
            {
                // Looks up the stored mode id and routes it through the object setter, which
                // refreshes visibility, raises the change and writes the UPDATE.
                NacinZadavanjaDuljineCjevovoda_Record = NacinZadavanjaDuljineCjevovoda_Collection.Instance.Find(value);
            }
            get
            {
                return NacinZadavanjaDuljineCjevovoda_Record != null ? NacinZadavanjaDuljineCjevovoda_Record.Id : 0;
            }
        }

        [Browsable(false)]
        public NacinZadavanjaDuljineCjevovoda_Record NacinZadavanjaDuljineCjevovoda_Record
        {
            set
            {
                if (_nacinZadavanjaDuljineCjevovoda != value)
                {
                    _nacinZadavanjaDuljineCjevovoda = value;
                    // Visibility is refreshed before the recalculation event, because the mode
                    // decides which length inputs the grid shows.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniZadavanjaDuljineCjevovoda"));
                }
            }
            get
            {
                return NacinZadavanjaDuljineCjevovoda_Collection.Instance.Find(1);
            }
        }

        [DisplayName("Zadavanje duljine cjevovoda"), Description("Definira način zadavanja duljine cjevovoda."), DefaultValue("Zadavanje stvarnih duljina cjevovoda"), ReadOnly(false), Category(catKarakteristikeCjevovoda), Browsable(false)]
        [TypeConverter(typeof(cmbNacinZadavanjaDuljineCjevovoda))]
        public string StrNacinZadavanjaDuljineCjevovoda_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                NacinZadavanjaDuljineCjevovoda_Record = NacinZadavanjaDuljineCjevovoda_Collection.Instance.Find(id);
            }
            get
            {
                return NacinZadavanjaDuljineCjevovoda_Record != null ? NacinZadavanjaDuljineCjevovoda_Record.Naziv : "";
            }
        }

        [DisplayName("Unos karakteristika cjevovoda"), Description("Unos vrijednosti duljina i topl. koef. gubitka dionica cjevovoda."), DefaultValue("0,00"), Browsable(true), ReadOnly(false), Category(catKarakteristikeCjevovoda), Tag("Unos karakteristika cjevovoda")]
        public string StrUnosStvarnihVrijednosti
        {
            // Fixed prompt text. The property has no setter and holds no data of its own.
            get { return "Unesite vrijednosti..."; }
        }

        #endregion
        #region VrstaDionice_L_V

        [DataBase(true), Browsable(false)]
        public int IdVrsteDionica_L_V
        {
            set
            {
                VrstaDionice_L_V = VrstaDionice_Collection.Instance.Find(value);
            }
            get
            {
                return VrstaDionice_L_V != null ? VrstaDionice_L_V.Id : 0;
            }
        }

        [Browsable(false)]
        public VrstaDionice_Record VrstaDionice_L_V
        {
            set
            {
                if (_vrstaDionice_L_V != value)
                {
                    _vrstaDionice_L_V = value;
                    // A section-kind change raises the recalculation event and writes its column.
                    // Unlike the mode setters, it does not refresh visibility.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteDionica_L_V"));
                }
            }
            get
            {
                return _vrstaDionice_L_V;
            }
        }

        [DisplayName("Vrsta dionice L V"), Description("Definira kuda prolazi dionica cjevovoda LV. Potrebno za izračunavanje udijela duljina cjevovoda."), DefaultValue("Dionica prolazi kroz unutrašnji zid ili izvan zida"), ReadOnly(false), Category(catKarakteristikeCjevovodaHidden), Browsable(false), Hidable(true), Tag("Vrsta dionice L V")]
        [TypeConverter(typeof(cmbVrstaDionice))]
        public string StrVrstaDionice_L_V
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaDionice_L_V = VrstaDionice_Collection.Instance.Find(id);
            }
            get
            {
                return VrstaDionice_L_V != null ? VrstaDionice_L_V.Naziv : "";
            }
        }
        #endregion
        #region VrstaDionice_L_S

        [DataBase(true), Browsable(false)]
        public int IdVrsteDionica_L_S
        {
            set
            {
                VrstaDionice_L_S = VrstaDionice_Collection.Instance.Find(value);
            }
            get
            {
                return VrstaDionice_L_S != null ? VrstaDionice_L_S.Id : 0;
            }
        }

        [Browsable(false)]
        public VrstaDionice_Record VrstaDionice_L_S
        {
            set
            {
                if (_vrstaDionice_L_S != value)
                {
                    _vrstaDionice_L_S = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteDionica_L_S"));
                }
            }
            get
            {
                return _vrstaDionice_L_S;
            }
        }
        [DisplayName("Vrsta dionice L S"), Description("Definira kuda prolazi dionica cjevovoda LS. Potrebno za izračunavanje udijela duljina cjevovoda."), DefaultValue("Dionica prolazi kroz unutrašnji zid ili izvan zida"), ReadOnly(false), Category(catKarakteristikeCjevovodaHidden), Browsable(false), Hidable(true), Tag("Vrsta dionice L S")]
        [TypeConverter(typeof(cmbVrstaDionice))]
        public string StrVrstaDionice_L_S
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaDionice_L_S = VrstaDionice_Collection.Instance.Find(id);
            }
            get
            {
                return VrstaDionice_L_S != null ? VrstaDionice_L_S.Naziv : "";
            }
        }

        #endregion
        #region VrstaDionice_L_A

        [DataBase(true), Browsable(false)]
        public int IdVrsteDionica_L_A
        {
            set
            {
                VrstaDionice_L_A = VrstaDionice_Collection.Instance.Find(value);
            }
            get
            {
                return VrstaDionice_L_A != null ? VrstaDionice_L_A.Id : 0;
            }
        }

        [Browsable(false)]
        public VrstaDionice_Record VrstaDionice_L_A
        {
            set
            {
                if (_vrstaDionice_L_A != value)
                {
                    _vrstaDionice_L_A = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteDionica_L_A"));
                }
            }
            get
            {
                return _vrstaDionice_L_A;
            }
        }
        [DisplayName("Vrsta dionice L A"), Description("Definira kuda prolazi dionica cjevovoda LA. Potrebno za izračunavanje udijela duljina cjevovoda."), DefaultValue("Dionica prolazi kroz unutrašnji zid ili izvan zida"), ReadOnly(false), Category(catKarakteristikeCjevovodaHidden), Browsable(false), Hidable(true), Tag("Vrsta dionice L A")]
        [TypeConverter(typeof(cmbVrstaDionice))]
        public string StrVrstaDionice_L_A
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaDionice_L_A = VrstaDionice_Collection.Instance.Find(id);
            }
            get
            {
                return VrstaDionice_L_A != null ? VrstaDionice_L_A.Naziv : "";
            }
        }

        #endregion

        [DisplayName("Unos udijela"), Description("Unos vrijednosti udijela dionica cjevovoda."), DefaultValue("0,00"), ReadOnly(false), Category(catKarakteristikeCjevovodaHidden), Browsable(false), Hidable(true), Tag("Unos udijela")]
        public string StrUnosUdijela
        {
            // A fixed prompt like StrUnosStvarnihVrijednosti, with no setter.
            get { return "Unesite vrijednosti..."; }
        }

        #endregion

        #region Duljinski koeficijenti prolaska topline

        #region Zadavanje duljinskih koeficijenata

        [Browsable(false)]
        public NacinZadavanjaDuljinskihKoeficijenata_Record NacinZadavanjaDuljinskihKoeficijenata_Record
        {
            set
            {
                if (_nacinZadavanjaDuljinskihKoeficijenata != value)
                {
                    _nacinZadavanjaDuljinskihKoeficijenata = value;
                    // As with the length mode, visibility is refreshed before the change event.
                    // Here it controls the insulation and building-coefficient inputs.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniZadavanjaDuljinskihKoeficijenata"));
                }
            }
            get
            {
                return NacinZadavanjaDuljinskihKoeficijenata_Collection.Instance.Find(1);
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdNaciniZadavanjaDuljinskihKoeficijenata
        {
            set
            {
                NacinZadavanjaDuljinskihKoeficijenata_Record = NacinZadavanjaDuljinskihKoeficijenata_Collection.Instance.Find(value);
            }
            get
            {
                return NacinZadavanjaDuljinskihKoeficijenata_Record != null ? NacinZadavanjaDuljinskihKoeficijenata_Record.Id : 0;
            }
        }

        [DisplayName("Zadavanje duljinskih koeficijenata"), Description("Definira način zadavanja duljinskih koeficijenata prolaska topline."), DefaultValue("Zadavanje stvarnih duljinski koeficijenata prolaska topline"), ReadOnly(false), Category(catKoeficijentiToplinskihGubitaka), Browsable(false), Tag("Zadavanje duljinskih koeficijenata")]
        [TypeConverter(typeof(cmbNacinZadavanjaDuljinskihKoeficijenata))]
        public string StrNacinZadavanjaDuljinskihKoeficijenata_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                NacinZadavanjaDuljinskihKoeficijenata_Record = NacinZadavanjaDuljinskihKoeficijenata_Collection.Instance.Find(id);
            }
            get
            {
                return NacinZadavanjaDuljinskihKoeficijenata_Record != null ? NacinZadavanjaDuljinskihKoeficijenata_Record.Naziv : "";
            }
        }

        #endregion

        #region CijeviIzolirane

        [DataBase(true), Browsable(false)]
        public int CijeviIzolirane
        {
            set
            {
                if (_cijeviIzolirane != value)
                {
                    _cijeviIzolirane = value;
                    // Changing insulation raises the recalculation event but keeps the current
                    // KoeficijentVrstaZgrade. Only the list offered by cmbKoeficijentVrstaZgrade
                    // follows the new flag, so the selected record may belong to the other group
                    // until it is chosen again.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CijeviIzolirane"));
                }
            }
            get { return _cijeviIzolirane; }
        }

        [Browsable(false)]
        public bool ChkCijeviIzolirane
        {
            set
            {
                // Stored as an int, 0 or 1. Only a change of state is written.
                int cijeviIzoliraneInt = 0;
                if (value == false)
                {
                    cijeviIzoliraneInt = 0;
                }
                else
                {
                    cijeviIzoliraneInt = 1;
                }

                if (CijeviIzolirane != cijeviIzoliraneInt)
                {
                    CijeviIzolirane = cijeviIzoliraneInt;
                }
            }
            // Any non-zero stored value reads as true. For example, a stored 2 shows as "Da".
            get { return (CijeviIzolirane == 0) ? false : true; }
        }

        [DisplayName("Cijevi izolirane"), Description("Definira da li su za dionice koje prolaze kroz unutarnji zid ili unutar prostora cijevi izolirane."), DefaultValue("Ne"), TypeConverter(typeof(cmbBool)), ReadOnly(false), Browsable(false), Hidable(true), Tag("Cijevi izolirane"), Category(catKoeficijentiToplinskihGubitaka)]
        public string StrChkCijeviIzolirane
        {
            set
            {
                bool chk;
                // Only the exact text "Da" means true. Anything else is stored as false.
                if (value == "Da")
                {
                    chk = true;
                }
                else
                {
                    chk = false;
                }

                ChkCijeviIzolirane = chk;
            }
            // The getter returns exactly "Da" or "Ne", the two entries cmbBool offers. The shown
            // value therefore goes back through the setter unchanged.
            get { return ChkCijeviIzolirane ? "Da" : "Ne"; }
        }

        #endregion

        #region KoeficijentVrstaZgrade

        [Browsable(false)]
        public KoeficijentVrstaZgrade KoeficijentVrstaZgrade
        {
            set
            {
                if (_koeficijentVrstaZgrade != value)
                {
                    _koeficijentVrstaZgrade = value;
                    OnProracunChange();
                    // Persisted through the IdKoeficijentiVrstaZgrade column. The record is looked
                    // up in KoeficijentVrstaZgradeCollection rather than in a _Collection class
                    // like the other records.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKoeficijentiVrstaZgrade"));
                }
            }
            get { return _koeficijentVrstaZgrade; }
        }

        [DataBase(true), Browsable(false)]
        public int IdKoeficijentiVrstaZgrade
        {
            set { KoeficijentVrstaZgrade = KoeficijentVrstaZgradeCollection.Instance.Find(value); }
            get { return KoeficijentVrstaZgrade != null ? KoeficijentVrstaZgrade.Id : 0; }
        }

        [DisplayName("Vrijeme gradnje"), Description("Definira koeficijente prolaska topline dionica cjevovoda prema vremenu gradnje zgrade ili površini etaže."), DefaultValue("Zgrada ima površinu etaže A ≤ 200 m2"), ReadOnly(false), Category(catKoeficijentiToplinskihGubitaka), Browsable(false), Hidable(true), Tag("Vrijeme gradnje")]
        [TypeConverter(typeof(cmbKoeficijentVrstaZgrade))]
        public string StrKoeficijentVrstaZgrade
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                KoeficijentVrstaZgrade = KoeficijentVrstaZgradeCollection.Instance.Find(id);
            }
            get { return KoeficijentVrstaZgrade != null ? KoeficijentVrstaZgrade.Naziv : ""; }
        }

        #endregion

        #region Unos koeficijenata

        [DisplayName("Unos koeficijenata"), Description("Unos vrijednosti duljinskih koeficijenata prolaska topline Ѱ."), DefaultValue("0,00"), ReadOnly(false), Category(catKoeficijentiToplinskihGubitaka), Browsable(false), Tag("Unos koeficijenata")]
        public string StrUnosKoeficijenata
        {
            get { return "Unesite vrijednosti..."; }
        }

        #endregion

        #endregion

        #region SrednjaTemprOgrjevnogMedija

        [Browsable(false)]
        public NacinRegulacije_Record NacinRegulacije_Record
        {
            set
            {
                if (_nacinRegulacije_Record != value)
                {
                    _nacinRegulacije_Record = value;
                    // Visibility is refreshed first. The regulation mode decides whether the
                    // indoor-temperature inputs (Δθ_des, emitter type, n) or the outdoor ones
                    // (distribution type, θd, boiler regulation, θe,design) are shown.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNaciniRegulacije"));

                }
            }
            get { return _nacinRegulacije_Record; }
        }

        [DataBase(true), Browsable(false)]
        public int IdNaciniRegulacije
        {
            set { NacinRegulacije_Record = NacinRegulacije_Collection.Instance.Find(value); }
            get { return NacinRegulacije_Record != null ? NacinRegulacije_Record.Id : 0; }
        }

        [DisplayName("Način regulacije"), Description("Definira način regulacije sustava razvoda."), DefaultValue("Regulacija prema unutrašnjoj temperaturi uz pomoć termostatskih ventila, sa sobnim termostatom"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), TypeConverter(typeof(cmNacinRegulacije))]
        public string StrNacinRegulacije_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                NacinRegulacije_Record = NacinRegulacije_Collection.Instance.Find(id);
            }
            get
            {
                return NacinRegulacije_Record != null ? NacinRegulacije_Record.Naziv : "";
            }
        }

        [Browsable(false), DataBase(true)]
        public double Theta_s_des
        {
            set
            {
                // θs,des feeds both Δθ_des, together with θr,des and θi, and the spread
                // Δθ_dis,des. A change therefore moves θm, V_des and everything derived from
                // V_des.
                if (_theta_s_des != value)
                {
                    _theta_s_des = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_s_des"));
                }
            }
            get { return _theta_s_des; }
        }

        [DisplayName("θs,des"), Description("Projektna temperatura polaza ogrjevnog medija u sustav, θ <sub>s,des</sub> [°C]."), DefaultValue("0,00"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), Hidable(true)]
        public string StrTheta_s_des
        {
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    Theta_s_des = val;
                }
            }

            get { return String.Format("{0:0.00}", Theta_s_des); }
        }

        [Browsable(false), DataBase(true)]
        public double Theta_r_des
        {
            set
            {
                if (_theta_r_des != value)
                {
                    _theta_r_des = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_r_des"));
                }
            }
            get { return _theta_r_des; }
        }

        [DisplayName("θr,des"), Description("Projektna temperatura povrata ogrjevnog medija u sustav, θ <sub>r,des</sub> [°C]."), DefaultValue("0,00"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), Hidable(true)]
        public string StrTheta_r_des
        {
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    Theta_r_des = val;
                }
            }

            get { return String.Format("{0:0.00}", Theta_r_des); }
        }

        [Browsable(false)]
        public virtual double Theta_i
        {
            // Room temperature of the owner's zone, read on every access, and 0 with no owner.
            // Δθ_des, f_c and both θm formulas use it.
            get { return SustavGrijanja != null ? SustavGrijanja.TermotehnickiSustav.Zona.Ti : 0; }
        }

        [DisplayName("θi"), Description("Temperatura prostorije, θ <sub>i</sub> [°C]."), DefaultValue("0,00"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true)]
        public string StrTheta_i
        {
            get { return String.Format("{0:0.00}", Theta_i); }
        }

        [Browsable(false)]
        public double Delta_Theta_des
        {
            set
            {
                // Calculated value. The setter stores it without an event or an UPDATE, and the
                // grid shows it through StrDelta_Theta_des, which has no setter.
                if (_delta_theta_des != value)
                {
                    _delta_theta_des = value;
                }
            }
            get { return _delta_theta_des; }
        }

        [DisplayName("Δθ des"), Description("Razlika projektne srednje temperature sustava predaje i temperature prostorije, Δθ <sub>des</sub> [°C]."), DefaultValue("0,00"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), Hidable(true)]
        public string StrDelta_Theta_des
        {
            get { return String.Format("{0:0.00}", Delta_Theta_des); }
        }

        #region TipOgrjevnogTijela_Record

        [Browsable(false)]
        public TipOgrjevnogTijela_Record TipOgrjevnogTijela_Record
        {
            set
            {
                if (_tipOgrjevnogTijela != value)
                {
                    _tipOgrjevnogTijela = value;
                    // Changing the emitter type changes N, which only the indoor-regulated θm
                    // uses.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviOgrjevnogTijela"));
                }
            }
            get { return _tipOgrjevnogTijela; }
        }

        [DataBase(true), Browsable(false)]
        public int IdTipoviOgrjevnogTijela
        {
            set { TipOgrjevnogTijela_Record = TipOgrjevnogTijela_Collection.Instance.Find(value); }
            get { return TipOgrjevnogTijela_Record != null ? TipOgrjevnogTijela_Record.Id : 0; }
        }

        [DisplayName("Tip ogrjevnog tijela"), Description("Definira standardne vrijednosti eksponenta toplinskog učinka ogrjevnih tijela."), DefaultValue("Radijator"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), TypeConverter(typeof(cmbTipOgrjevnogTijela)), Hidable(true)]
        public string StrTipOgrjevnogTijela_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TipOgrjevnogTijela_Record = TipOgrjevnogTijela_Collection.Instance.Find(id);
            }
            get
            {
                return TipOgrjevnogTijela_Record != null ? TipOgrjevnogTijela_Record.Naziv : "";
            }
        }

        [DisplayName("n"), Description("Eksponent toplinskog učinka ogrjevnog tijela [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), Hidable(true)]
        public string StrN
        {
            // The record is read without a null check. A null TipOgrjevnogTijela_Record makes this
            // getter throw.
            get { return String.Format("{0:0.00}", TipOgrjevnogTijela_Record.N); }
        }

        #endregion

        #region TipRazvoda_Record

        [Browsable(false)]
        public TipRazvoda_Record TipRazvoda_Record
        {
            set
            {
                if (_tipRazvoda_Record != value)
                {
                    _tipRazvoda_Record = value;
                    // θd from this record is used only when the regulation mode is not the indoor
                    // one.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviRazvoda"));
                }
            }
            get { return _tipRazvoda_Record; }
        }

        [DataBase(true), Browsable(false)]
        public int IdTipoviRazvoda
        {
            set { TipRazvoda_Record = TipRazvoda_Collection.Instance.Find(value); }
            get { return TipRazvoda_Record != null ? TipRazvoda_Record.Id : 0; }
        }

        [DisplayName("Tip razvoda"), Description("Definira tip razvoda."), DefaultValue("Niskotemperaturni razvod"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), TypeConverter(typeof(cmbTipRazvoda)), Hidable(true)]
        public string StrTipRazvoda_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TipRazvoda_Record = TipRazvoda_Collection.Instance.Find(id);
            }
            get
            {
                return TipRazvoda_Record != null ? TipRazvoda_Record.Naziv : "";
            }
        }
        #endregion
        [DisplayName("θ d"), Description("Projektna temperatura sustava razvoda, θ <sub>d</sub> [°C]."), DefaultValue("0,00"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), Hidable(true)]
        public string StrTheta_d
        {
            // Reads TipRazvoda_Record without a null check.
            get { return String.Format("{0:0.00}", TipRazvoda_Record.Theta_d); }
        }

        #region VrstaRegulacijeKotla_Record

        [Browsable(false)]
        public VrstaRegulacijeKotla_Record VrstaRegulacijeKotla_Record
        {
            set
            {
                if (_vrsaRegulacijeKotla != value)
                {
                    _vrsaRegulacijeKotla = value;
                    // Visibility is refreshed because StrTheta_e_design is shown only for a
                    // variable-temperature boiler under outdoor regulation.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteRegulacijeKotla"));
                }
            }
            get { return _vrsaRegulacijeKotla; }
        }

        [DataBase(true), Browsable(false)]
        public int IdVrsteRegulacijeKotla
        {
            set { VrstaRegulacijeKotla_Record = VrstaRegulacijeKotla_Collection.Instance.Find(value); }
            get { return VrstaRegulacijeKotla_Record != null ? VrstaRegulacijeKotla_Record.Id : 0; }
        }

        [DisplayName("Vrsta regulacije kotla"), Description("Definira vrstu regulacije kotla."), DefaultValue("Regulacija s konstantnom temperaturom ogrjevnog medija"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), TypeConverter(typeof(cmbVrstaRegulacijeKotla)), Hidable(true)]
        public string StrVrstaRegulacijeKotla_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaRegulacijeKotla_Record = VrstaRegulacijeKotla_Collection.Instance.Find(id);
            }
            get
            {
                return VrstaRegulacijeKotla_Record != null ? VrstaRegulacijeKotla_Record.Naziv : "";
            }
        }

        #endregion

        #region Theta_e_design

        [DataBase(true), Browsable(false)]
        public double Theta_e_design
        {
            set
            {
                if (_theta_e_design != value)
                {
                    _theta_e_design = value;
                    // Persisted design outdoor temperature. If it equals θi, the f_c denominator
                    // θi − θe,design is 0, and that month's f_c falls back to 0 through the
                    // validity check.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_e_design"));
                }
            }
            get { return _theta_e_design; }
        }

        [DisplayName("θ e,design"), Description(" Vanjska projektna temperatura sustava razvoda, θ <sub>e,design</sub> [°C]."), DefaultValue("0,00"), ReadOnly(false), Category(catProsjecnaTemperaturaOgrjevnogMedija), Browsable(true), Hidable(true)]
        public string StrTheta_e_design
        {
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    Theta_e_design = val;
                }
            }
            get { return String.Format("{0:0.00}", Theta_e_design); }
        }
        #endregion
        #region F_c_m

        [Browsable(false)]
        public double[] F_c_m
        {
            set
            {
                // Filled in place by Azuriraj_F_c_m. An array assigned here must hold at least 12
                // entries.
                if (_f_c_m != value)
                {
                    _f_c_m = value;
                }
            }
            get { return _f_c_m; }
        }

        #endregion

        #region Theta_m_m

        [Browsable(false)]
        public double[] Theta_m_m
        {
            set
            {
                if (_theta_m_m != value)
                {
                    // Filled in place by Azuriraj_Theta_m_m on every run.
                    _theta_m_m = value;
                }
            }
            get { return _theta_m_m; }
        }

        #endregion

        #endregion

        #region Gubici cjevovoda

        #region Q_H_dis_ls_L_V_m

        [Browsable(false)]
        public double[] Q_H_dis_ls_L_V_m
        {
            set
            {
                if (_q_H_dis_ls_L_V_m != value)
                {
                    // Holds, per month, the sum of the three loss parts of the sections positioned
                    // as L_v.
                    _q_H_dis_ls_L_V_m = value;
                }
            }
            get { return _q_H_dis_ls_L_V_m; }
        }

        #endregion

        #region Q_H_dis_ls_L_S_m

        [Browsable(false)]
        public double[] Q_H_dis_ls_L_S_m
        {
            set
            {
                if (_q_H_dis_ls_L_S_m != value)
                {
                    // Per-month sum for sections positioned as L_s but not L_v.
                    _q_H_dis_ls_L_S_m = value;
                }
            }
            get { return _q_H_dis_ls_L_S_m; }
        }

        #endregion

        #region Q_H_dis_ls_L_A_m

        [Browsable(false)]
        public double[] Q_H_dis_ls_L_A_m
        {
            set
            {
                if (_q_H_dis_ls_L_A_m != value)
                {
                    // Per-month sum for sections positioned only as L_a.
                    _q_H_dis_ls_L_A_m = value;
                }
            }
            get { return _q_H_dis_ls_L_A_m; }
        }

        #endregion

        #region Q_H_dis_ls_m

        [Browsable(false)]
        public double[] Q_H_dis_ls_m
        {
            set
            {
                if (_q_H_dis_ls_m != value)
                {
                    // Monthly total of the three groups. Azuriraj_Q_H_dis_in_m adds it to the
                    // output energy.
                    _q_H_dis_ls_m = value;
                }
            }
            get { return _q_H_dis_ls_m; }
        }

        #endregion


        #region Q_H_dis_rbl_m

        [Browsable(false)]
        public double[] Q_H_dis_rbl_m
        {
            set
            {
                if (_q_H_dis_rbl_m != value)
                {
                    // Monthly recoverable losses summed over all sections, regardless of their
                    // position.
                    _q_H_dis_rbl_m = value;
                }
            }
            get { return _q_H_dis_rbl_m; }
        }

        #endregion

        #endregion

        #region Iskoristivi gubici cjevovoda

        #region SmjestajCirkulacijskeCrpke_Record

        [Browsable(false)]
        public SmjestajCirkulacijskeCrpke_Record SmjestajCirkulacijskeCrpke_Record
        {
            set
            {
                if (_smjestajCirkulacijskeCrpke_Record != value)
                {
                    _smjestajCirkulacijskeCrpke_Record = value;
                    // Only Azuriraj_Q_H_dis_aux_rbl_m reads this record, so a change affects only
                    // the auxiliary energy recovered to the room.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajiCirkulacijskeCrpke"));
                }
            }
            get { return _smjestajCirkulacijskeCrpke_Record; }
        }

        [DataBase(true), Browsable(false)]
        public int IdSmjestajiCirkulacijskeCrpke
        {
            set { SmjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.Find(value); }
            get { return SmjestajCirkulacijskeCrpke_Record != null ? SmjestajCirkulacijskeCrpke_Record.Id : 0; }
        }

        [DisplayName("Smještaj cirkulacijske crpke"), Description("Definira udio iskoristivih gubitaka u ukupnim s obzirom na smještaj cirkulacijske crpke."), DefaultValue("Pumpa smještena u grijanoj zoni zgrade (k = 1 [-])"), ReadOnly(false), Category(catPomocnaEnergija), Browsable(true), TypeConverter(typeof(cmbSmjestajCirkulacijskeCrpke))]
        public string StrSmjestajCirkulacijskeCrpke_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.Find(id);
            }
            get
            {
                return SmjestajCirkulacijskeCrpke_Record != null ? SmjestajCirkulacijskeCrpke_Record.Naziv : "";
            }
        }

        #endregion

        #region IdFaktoriHidraulickeRavnoteze

        [Browsable(false), DataBase(true)]
        public virtual int IdFaktoriHidraulickeRavnoteze
        {
            // Looks up the hydraulic-balance factor record by id and routes it through
            // F_HB_Record, which writes this column.
            set { F_HB_Record = F_HB_Collection.Instance.Find(value); }
            get { return F_HB_Record != null ? F_HB_Record.Id : 0; }
        }

        #endregion

        [Browsable(false), DataBase(true)]
        public int BrojOgrjevnihTijela
        {
            set
            {
                if (_brojOgrjevnihTijela != value)
                {
                    _brojOgrjevnihTijela = value;
                    // Changing the count raises the recalculation event. K_by and F_NET are
                    // derived from it again on the next run.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojOgrjevnihTijela"));
                }
            }
            get { return _brojOgrjevnihTijela; }
        }

        [DisplayName("Broj ogrjevnih tijela"), Description("Ukupan broj ogrjevnih tijela u grani [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catLmax), Browsable(true), Hidable(true)]
        public string StrBrojOgrjevnihTijela
        {
            set
            {
                int val;
                // Only whole numbers are accepted. The "0.00" display format cannot be parsed
                // back.
                if (Int32.TryParse(value, out val))
                {
                    BrojOgrjevnihTijela = val;
                }
            }
            get { return String.Format("{0:0.00}", BrojOgrjevnihTijela); }
        }

        [Browsable(false)]
        public double K_by
        {
            // With no bodies the ratio is 0, which avoids dividing by zero. Example: 4 bodies give
            // 0.25.
            get { return BrojOgrjevnihTijela > 0 ? 1.0 / BrojOgrjevnihTijela : 0; }
        }

        [DisplayName("k by"), Description("Omjer protoka kroz ogrjevno tijelo i ukupnog protoka u grani, k <sub>by</sub> [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catLmax), Browsable(true), Hidable(true)]
        public string StrK_by
        {
            get { return String.Format("{0:0.00}", K_by); }
        }

        [Browsable(false)]
        public double F_NET
        {
            set
            {
                // Written only by AzurirajProracun. The grid shows it read-only through StrF_NET,
                // which has no setter.
                if (_f_NET != value)
                {
                    _f_NET = value;
                }
            }
            get { return _f_NET; }
        }

        [DisplayName("f NET"), Description("Korekcijski faktor hidrauličke mreže, f <sub>NET</sub> [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catLmax), Browsable(true)]
        public string StrF_NET
        {
            get { return String.Format("{0:0.00}", F_NET); }
        }

        #region F_HB_Record


        [Browsable(false)]
        public F_HB_Record F_HB_Record
        {
            set
            {
                if (_f_HB_Record != value)
                {
                    _f_HB_Record = value;
                    // Raises the recalculation event. Its F_HB multiplies each month's auxiliary
                    // energy directly, so doubling it doubles W_H_dis_aux_m.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFaktoriHidraulickeRavnoteze"));
                }
            }
            get { return _f_HB_Record; }
        }

        [DisplayName("Faktor hidrauličke ravnoteže"), Description("Definira korekcijski faktor hidrauličke ravnoteže mreže."), DefaultValue("Balansirane mreže"), ReadOnly(false), Category(catLmax), Browsable(true), TypeConverter(typeof(cmbFaktorHidraulickeRavnoteze))]
        public string StrF_HB_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                F_HB_Record = F_HB_Collection.Instance.Find(id);
            }
            get
            {
                return F_HB_Record != null ? F_HB_Record.Naziv : "";
            }
        }

        [DisplayName("f HB"), Description("Korekcijski faktor hidrauličke ravnoteže mreže, f <sub>HB</sub> [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catLmax), Browsable(true)]
        public string StrF_HB
        {
            // Reads F_HB_Record without a null check.
            get { return String.Format("{0:0.00}", F_HB_Record.F_HB); }
        }

        #endregion

        #region F_G_PM_Record

        [Browsable(false)]
        public F_G_PM_Record F_G_PM_Record
        {
            set
            {
                if (_f_G_PM_Record != value)
                {
                    _f_G_PM_Record = value;
                    // Stored under the IdFaktoriGeneratoraTopline column. F_G_PM multiplies the
                    // monthly auxiliary energy in the same way as F_HB.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFaktoriGeneratoraTopline"));
                }
            }
            get { return _f_G_PM_Record; }
        }

        [Browsable(false), DataBase(true)]
        public int IdFaktoriGeneratoraTopline
        {
            set { F_G_PM_Record = F_G_PM_Collection.Instance.Find(value); }
            get { return F_G_PM_Record != null ? F_G_PM_Record.Id : 0; }
        }

        [DisplayName("Faktor generatora topline"), Description("Definira korekcijski faktor za generatore topline s integriranom pumpom."), DefaultValue("Standardni generator, regulacija prema vanjskoj temperaturi"), ReadOnly(false), Category(catLmax), Browsable(true), TypeConverter(typeof(cmbFaktorGeneratoraTopline))]
        public string StrF_G_PM_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                F_G_PM_Record = F_G_PM_Collection.Instance.Find(id);
            }
            get
            {
                return F_G_PM_Record != null ? F_G_PM_Record.Naziv : "";
            }
        }

        [DisplayName("f G,PM"), Description("Korekcijski faktor za generatore topline s integriranom pumpom, f <sub>G,PM</sub> [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catLmax), Browsable(true)]
        public string StrF_G_PM
        {
            // Reads F_G_PM_Record without a null check.
            get { return String.Format("{0:0.00}", F_G_PM_Record.F_G_PM); }
        }
        #endregion
        #region L_c

        [Browsable(false)]
        public double L_c
        {
            set
            {
                // Computed on each run before L_max. For single-pipe with L_L = 20 and L_W = 10 it
                // is 30 m, and with 2 storeys of 3 m, L_max becomes 2·(20 + 5 + 6 + 30) = 122 m.
                if (_l_c != value)
                {
                    _l_c = value;
                }
            }
            get { return _l_c; }
        }

        [DisplayName("L c"), Description("L <sub>c</sub> [m]."), DefaultValue("0,00"), ReadOnly(false), Category(catLmax), Browsable(true)]
        public string StrL_c
        {
            get { return String.Format("{0:0.00}", L_c); }
        }

        #endregion

        #region L_max

        [Browsable(false)]
        public double L_max
        {
            set
            {
                // Longest-circuit estimate. Every extra 10 m of L_max adds 1.3 to Δp_des.
                if (_l_max != value)
                {
                    _l_max = value;
                }
            }
            get { return _l_max; }
        }

        [DisplayName("L max"), Description("Najveća duljina kruga grijanja u promatranoj zoni (aproksimacija), L <sub>max</sub> [m]."), DefaultValue("0,00"), ReadOnly(false), Category(catLmax), Browsable(true)]
        public string StrL_max
        {
            get { return String.Format("{0:0.00}", L_max); }
        }

        #endregion

        #endregion

        #region Projektni volumni protok

        #region Delta_theta_dis_des

        [Browsable(false)]
        public double Delta_theta_dis_des
        {
            set
            {
                // Spread θs,des − θr,des, used as the divisor of V_des. A spread of 0 turns V_des
                // into 0 after the validity check.
                if (_delta_theta_dis_des != value)
                {
                    _delta_theta_dis_des = value;
                }
            }
            get { return _delta_theta_dis_des; }
        }

        [DisplayName("Δθ dis,des"), Description("Projektna razlika temperatura [°C]."), DefaultValue("0,00"), ReadOnly(false), Category(catProjektniVolumniProtok), Browsable(true)]
        public string StrDelta_theta_dis_des
        {
            get { return String.Format("{0:0.00}", Delta_theta_dis_des); }
        }

        #endregion

        #region V_des

        [Browsable(false)]
        public double V_des
        {
            set
            {
                // Design flow. It enters Δp_g squared for the middle generator type, and it enters
                // P_hydr_des linearly.
                if (_v_des != value)
                {
                    _v_des = value;
                }
            }
            get { return _v_des; }
        }

        [DisplayName("V des"), Description("Projektni volumni protok [m3/h]."), DefaultValue("0,00"), ReadOnly(false), Category(catProjektniVolumniProtok), Browsable(true)]
        public string StrV_des
        {
            get { return String.Format("{0:0.00}", V_des); }
        }

        #endregion

        #region TipoviGeneratoraTopline_Record

        [Browsable(false)]
        public TipGeneratoraTopline_Record TipGeneratoraTopline_Record
        {
            set
            {
                if (_tipGeneratoraTopline_Record != value)
                {
                    _tipGeneratoraTopline_Record = value;
                    // Changing the generator type raises the recalculation event. Δp_g is derived
                    // again from it on the next run.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviGeneratoraTopline"));
                }
            }
            get { return _tipGeneratoraTopline_Record; }
        }

        [DataBase(true), Browsable(false)]
        public int IdTipoviGeneratoraTopline
        {
            set { TipGeneratoraTopline_Record = TipGeneratoraTopline_Collection.Instance.Find(value); }
            get { return TipGeneratoraTopline_Record != null ? TipGeneratoraTopline_Record.Id : 0; }
        }

        [DisplayName("Tip generatora topline"), Description("Tip generatora topline potrebnog za određivanje pada tlaka generatora topline."), DefaultValue("Generator sa sadržajem vode > 0.3 [lit./kW]"), ReadOnly(false), Category(catProjektniPadTlaka), Browsable(true), TypeConverter(typeof(cmbTipGeneratoraTopline))]
        public string StrTipGeneratoraTopline_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TipGeneratoraTopline_Record = TipGeneratoraTopline_Collection.Instance.Find(id);
            }
            get
            {
                return TipGeneratoraTopline_Record != null ? TipGeneratoraTopline_Record.Naziv : "";
            }
        }
        #endregion

        #region Delta_p_g

        [Browsable(false)]
        public double Delta_p_g
        {
            set
            {
                // Calculated by AzurirajProracun from the generator type and V_des. It is not
                // persisted.
                if (_delta_p_g != value)
                {
                    _delta_p_g = value;
                }
            }
            get { return _delta_p_g; }
        }

        [DisplayName("Δpg"), Description("Pad tlaka generatora topline, Δp <sub>g</sub> [kPa]."), DefaultValue("25,00"), ReadOnly(false), Category(catProjektniPadTlaka), Browsable(true)]
        public string StrDelta_p_g
        {
            get { return String.Format("{0:0.00}", Delta_p_g); }
        }

        #endregion

        #region Delta_p_FH

        [DataBase(true), Browsable(false)]
        public double Delta_p_FH
        {
            set
            {
                if (_delta_p_FH != value)
                {
                    _delta_p_FH = value;
                    // Entered floor-heating pressure drop, added into Δp_des for every system.
                    // SetupFields starts it at 25, so a new object includes 25 kPa unless the user
                    // enters 0.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Delta_p_FH"));
                }
            }
            get { return _delta_p_FH; }
        }

        [DisplayName("Δp FH"), Description("Dodatni pad tlaka za sustave podnog grijanja, Δp <sub>FH</sub> [kPa]."), DefaultValue("25,00"), ReadOnly(false), Category(catProjektniPadTlaka), Browsable(true)]
        public string StrDelta_p_FH
        {
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    Delta_p_FH = val;
                }
            }
            get { return String.Format("{0:0.00}", Delta_p_FH); }
        }

        #endregion

        #region Delta_p_des

        [Browsable(false)]
        public double Delta_p_des
        {
            set
            {
                // Calculated design pressure drop. The setter only stores it.
                if (_delta_p_des != value)
                {
                    _delta_p_des = value;
                }
            }
            get { return _delta_p_des; }
        }

        [DisplayName("Δp des"), Description("Projektni pad tlaka (aproksimacija) - vrijedi za primarne i sekundarne krugove, Δp <sub>des</sub> [kPa]."), DefaultValue("0,00"), ReadOnly(false), Category(catProjektniPadTlaka), Browsable(true)]
        public string StrDelta_p_des
        {
            get { return String.Format("{0:0.00}", Delta_p_des); }
        }

        #endregion
        #endregion

        #region Faktor učinkovitosti

        #region Poznat_P_el_pmp

        [DataBase(true), Browsable(false)]
        public int Poznat_P_el_pmp
        {
            set
            {
                if (_poznat_p_el_pmp != value)
                {
                    _poznat_p_el_pmp = value;
                    // Visibility is refreshed before the change event, so the pump-power and b
                    // inputs swap in the grid as the flag changes.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Poznat_P_el_pmp"));
                }
            }
            get { return _poznat_p_el_pmp; }
        }

        [Browsable(false)]
        public bool ChkPoznat_P_el_pmp
        {
            set
            {
                // Stored as an int, 0 or 1. Setting it changes which of P_el_pmp and b is shown
                // and used by F_e.
                int poznatInt = 0;
                if (value == false)
                {
                    poznatInt = 0;
                }
                else
                {
                    poznatInt = 1;
                }

                if (Poznat_P_el_pmp != poznatInt)
                {
                    Poznat_P_el_pmp = poznatInt;
                }
            }
            // Any non-zero stored value counts as a known pump power.
            get { return (Poznat_P_el_pmp == 0) ? false : true; }
        }

        [DisplayName("Poznat P el,pmp"), Description("Definira da li je poznata nazivna električna snaga pumpe, P <sub>el,pmp</sub>."), DefaultValue("Ne"), ReadOnly(false), Category(catFaktorUcinkovitosti), Browsable(true), TypeConverter(typeof(cmbBool))]
        public string StrChkPoznat_P_el_pmp
        {
            set
            {
                bool chk;
                if (value == "Da")
                {
                    chk = true;
                }
                else
                {
                    chk = false;
                }

                // Only "Da" sets the flag. Any other text clears it, just as for the insulation
                // flag.
                ChkPoznat_P_el_pmp = chk;
            }
            get { return ChkPoznat_P_el_pmp ? "Da" : "Ne"; }
        }

        #endregion
        #region P_el_pmp

        [DataBase(true), Browsable(false)]
        public double P_el_pmp
        {
            set
            {
                if (_p_el_pmp != value)
                {
                    _p_el_pmp = value;
                    // Used only while the power-known flag is set. Otherwise the value stays
                    // stored, but F_e ignores it.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_el_pmp"));
                }
            }
            get { return _p_el_pmp; }
        }
        [DisplayName("P el,pmp"), Description("Nazivna električna snaga pumpe (pri broju okretaja na kojem radi), P <sub>el,pmp</sub> [W]."), DefaultValue("0,00"), ReadOnly(false), Category(catFaktorUcinkovitosti), Browsable(true), Hidable(true)]
        public string StrP_el_pmp
        {
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    P_el_pmp = val;
                }
            }
            get { return String.Format("{0:0.00}", P_el_pmp); }
        }

        #endregion

        #region P_hydr_des

        [Browsable(false)]
        public double P_hydr_des
        {
            set
            {
                // Calculated hydraulic power. Both branches of F_e divide by it.
                if (_p_hydr_des != value)
                {
                    _p_hydr_des = value;
                }
            }
            get { return _p_hydr_des; }
        }

        [DisplayName("P hydr,des"), Description("Projektna hidraulička snaga, P <sub>hydr,des</sub> [W]."), DefaultValue("0,00"), ReadOnly(false), Category(catFaktorUcinkovitosti), Browsable(true)]
        public string StrP_hydr_des
        {
            get { return String.Format("{0:0.00}", P_hydr_des); }
        }

        #endregion

        #region B

        [DataBase(true), Browsable(false)]
        public double B
        {
            set
            {
                if (_b != value)
                {
                    // Read only while the power-known flag is clear. SetupFields starts it at 1.
                    _b = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "B"));
                }
            }
            get { return _b; }
        }

        [DisplayName("b"), Description("Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti [-]. b = 1 za nove zgrade; b = 2 za postojeće zgrade."), DefaultValue("1,00"), ReadOnly(false), Category(catFaktorUcinkovitosti), Browsable(true), TypeConverter(typeof(cmbVrstaZgrade)), Hidable(true)]
        public string StrB
        {
            set
            {
                double val;
                if (Double.TryParse(value, out val))
                {
                    // Any number is accepted, although the drop-down offers only 1 and 2.
                    B = val;
                }
            }
            get { return String.Format("{0:0.00}", B); }
        }

        #endregion

        #region F_e

        [Browsable(false)]
        public double F_e
        {
            set
            {
                // Calculated efficiency factor. The setter only stores it.
                if (_f_e != value)
                {
                    _f_e = value;
                }
            }
            get { return _f_e; }
        }

        [DisplayName("f e"), Description("Faktor učinkovitosti, f <sub>e</sub> [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catFaktorUcinkovitosti), Browsable(true)]
        public string StrF_e
        {
            get { return String.Format("{0:0.00}", F_e); }
        }

        #endregion
        #endregion

        #region Faktor energetskog utroška

        #region VrstaRegulacijePumpe_Record

        [Browsable(false)]
        public VrstaRegulacijePumpe_Record VrstaRegulacijePumpe_Record
        {
            set
            {
                if (_vrstaRegulacijePumpe_Record != value)
                {
                    _vrstaRegulacijePumpe_Record = value;
                    // Raises the recalculation event. C_p1 and C_p2 from this record enter every
                    // month's expenditure factor.
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteRegulacijePumpe"));
                }
            }
            get { return _vrstaRegulacijePumpe_Record; }
        }

        [DataBase(true), Browsable(false)]
        public int IdVrsteRegulacijePumpe
        {
            set { VrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.Find(value); }
            get { return VrstaRegulacijePumpe_Record != null ? VrstaRegulacijePumpe_Record.Id : 0; }
        }

        [DisplayName("Vrsta regulacije pumpe"), Description("Definira konstante za izračun faktora energetskog utroška s obzirom na regulaciju pumpe."), DefaultValue("Pumpa nije regulirana - konstantna brzina vrtnje"), ReadOnly(false), Category(catFaktorEnergetskogUtroska), Browsable(true), TypeConverter(typeof(cmbVrstaRegulacijePumpe))]
        public string StrVrstaRegulacijePumpe_Record
        {
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.Find(id);
            }
            get
            {
                return VrstaRegulacijePumpe_Record != null ? VrstaRegulacijePumpe_Record.Naziv : "";
            }
        }

        [DisplayName("C P1"), Description("Konstanta za izračun faktora energetskog utroška, C <sub>P1</sub> [-]."), DefaultValue("0,00"), ReadOnly(true), Category(catFaktorEnergetskogUtroska), Browsable(true)]
        public string StrC_P1
        {
            // Reads VrstaRegulacijePumpe_Record without a null check.
            get { return String.Format("{0:0.00}", VrstaRegulacijePumpe_Record.C_p1); }
        }

        [DisplayName("C P2"), Description("Konstanta za izračun faktora energetskog utroška, C <sub>P2</sub> [-]."), DefaultValue("0,00"), ReadOnly(false), Category(catFaktorEnergetskogUtroska), Browsable(true)]
        public string StrC_P2
        {
            // Reads the record without a null check, as StrC_P1 does.
            get { return String.Format("{0:0.00}", VrstaRegulacijePumpe_Record.C_p2); }
        }

        #endregion
        #region E_dis_m

        [Browsable(false)]
        public double[] E_dis_m
        {
            set
            {
                // Filled in place on every run by Azuriraj_E_dis_m.
                if (_e_dis_m != value)
                {
                    _e_dis_m = value;
                }
            }
            get { return _e_dis_m; }
        }

        #endregion
        #endregion

        #region Rezultati

        #region Q_H_dis_duct_ls_m

        [Browsable(false)]
        public double[] Q_H_dis_duct_ls_m
        {
            set
            {
                if (_q_H_dis_duct_ls_m != value)
                {
                    _q_H_dis_duct_ls_m = value;
                }
            }
            get { return _q_H_dis_duct_ls_m; }
        }

        #endregion

        #region Q_H_AHU_ls_m

        [Browsable(false)]
        public double[] Q_H_AHU_ls_m
        {
            set
            {
                if (_q_H_AHU_ls_m != value)
                {
                    _q_H_AHU_ls_m = value;
                }
            }
            get { return _q_H_AHU_ls_m; }
        }

        #endregion

        #region W_H_dis_aux_m

        [Browsable(false)]
        public double[] W_H_dis_aux_m
        {
            set
            {
                // Filled in place on every run. Both recovered parts, and through them
                // Q_H_dis_in_m, are derived from it.
                if (_w_H_dis_aux_m != value)
                {
                    _w_H_dis_aux_m = value;
                }
            }
            get { return _w_H_dis_aux_m; }
        }

        #endregion

        #region Q_H_dis_aux_rvd_m

        [Browsable(false)]
        public double[] Q_H_dis_aux_rvd_m
        {
            set
            {
                // Auxiliary energy recovered into the medium, per month. Q_H_dis_in_m subtracts
                // it.
                if (_q_H_dis_aux_rvd_m != value)
                {
                    _q_H_dis_aux_rvd_m = value;
                }
            }
            get { return _q_H_dis_aux_rvd_m; }
        }

        #endregion

        #region Q_H_dis_aux_rbl_m

        [Browsable(false)]
        public double[] Q_H_dis_aux_rbl_m
        {
            set
            {
                // Auxiliary energy recovered to the room, per month. This class does not feed it
                // back into Q_H_dis_in_m.
                if (_q_H_dis_aux_rbl_m != value)
                {
                    _q_H_dis_aux_rbl_m = value;
                }
            }
            get { return _q_H_dis_aux_rbl_m; }
        }

        #endregion

        #region Q_H_dis_in_m

        [Browsable(false)]
        public double[] Q_H_dis_in_m
        {
            set
            {
                // Final monthly input energy, clamped so it is never below 0.
                if (_q_H_dis_in_m != value)
                {
                    _q_H_dis_in_m = value;
                }
            }
            get { return _q_H_dis_in_m; }
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region ctor

        public PodsustavRazvoda()
        {
            // Only fills defaults. It creates no database row, subscribes no ProracunChange
            // handler and builds no error list, unlike the other constructors.
            SetupFields();
        }

        /// <summary>
        /// Creates a new persisted object. The insert runs first so that GetLastInsertedId supplies
        /// _id before the section collection, which is built with this owner, is created.
        /// </summary>
        public PodsustavRazvoda(SustavGrijanja sustavGrijanja, PodsustavPredaje podsustavPredaje)
        {
            SetupFields();

            // The fields are assigned directly, not through the properties, so that no UPDATE or
            // change event fires before the row exists.
            _sustavGrijanja = sustavGrijanja;
            _podsustavPredaje = podsustavPredaje;

            // The INSERT is built from the defaults plus the two links assigned just above.
            string queryStr = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(queryStr);
            _id = ManageDB.GetLastInsertedId();

            _dioniceCjevovoda = new DionicaCjevovodaCollection(this);

            // Subscribing only after the INSERT means no step above ran this object's handler.
            SubscribeEvents();

            InitializeErrorList();

            // Only this constructor calls CheckObjectValidity. The loading constructors stop after
            // InitializeErrorList.
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads by id. If no row matches, the object keeps the defaults from SetupFields and is
        /// not inserted.
        /// </summary>
        public PodsustavRazvoda(int Id)
        {
            SetupFields();

            // The id is embedded as a quoted literal in the query text.
            DbDataReader drSustavi = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            // Only the first matching row is read. With no match, FillObject is skipped and _id
            // stays 0.
            if (drSustavi.Read())
            {
                FillObject(drSustavi);
            }
            drSustavi.Close();

            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// The reader must already be positioned on a row. This constructor does not call Read.
        /// </summary>
        public PodsustavRazvoda(DbDataReader dr)
        {
            SetupFields();
            // The caller keeps ownership of the reader. This constructor neither advances it nor
            // closes it.
            FillObject(dr);

            SubscribeEvents();

            InitializeErrorList();
        }

        #endregion

        #region Inicijalizacija

        /// <summary>
        /// Fills every field with defaults by writing the fields directly. This avoids the property
        /// setters, which would write to the database and raise events. Called first by every
        /// constructor.
        /// </summary>
        protected void SetupFields()
        {
            // Set before anything else, because the id constructor builds its SELECT from this
            // table name right after this call.
            CorrespondingTable = "V3_GrijanjePodsustaviRazvoda";

            // Proracun u vremenu
            _naziv = "";

            // GabaritiZone
            _nacinZadavanjaDuljineCjevovoda = NacinZadavanjaDuljineCjevovoda_Collection.Instance.GetDefault();
            // The default records come from each lookup collection's GetDefault, so the starting
            // choices depend on that collection's data.
            _nacinZadavanjaDuljinskihKoeficijenata = NacinZadavanjaDuljinskihKoeficijenata_Collection.Instance.GetDefault();

            _brojCijevi_Record = BrojCijevi_Collection.Instance.GetDefault();

            _duljinaVentila_RecordUnutarnji = DuljinaVentila_Collection.Instance.GetDefault();
            _duljinaVentila_RecordVanjski = DuljinaVentila_Collection.Instance.GetDefault();
            // One valve of the default kind on each side, so the L_V of a new object already
            // includes one valve length. The outer one counts only for two-pipe.
            _brojUnutarnjihVentila = 1;
            _brojVanjskihVentila = 1;

            _nacinRegulacije_Record = NacinRegulacije_Collection.Instance.GetDefault();
            _tipOgrjevnogTijela = TipOgrjevnogTijela_Collection.Instance.GetDefault();
            _tipRazvoda_Record = TipRazvoda_Collection.Instance.GetDefault();
            _vrsaRegulacijeKotla = VrstaRegulacijeKotla_Collection.Instance.GetDefault();

            // Geometry starts at 0, so the inner L_V of a fresh object is the fixed 6 m plus one
            // default valve length.
            _l_l = 0;
            _l_w = 0;
            _n_lev = 0;
            _h_lev = 0;
            _ukupno_L_V_vanjski = 0;
            _ukupno_L_V_unutarnji = 0;
            _ukupno_L_S_vanjski = 0;
            _ukupno_L_S_unutarnji = 0;
            _ukupno_L_A_vanjski = 0;
            _ukupno_L_A_unutarnji = 0;

            // All three length groups start with the same default section kind.
            _vrstaDionice_L_V = VrstaDionice_Collection.Instance.GetDefault();
            _vrstaDionice_L_S = VrstaDionice_Collection.Instance.GetDefault();
            _vrstaDionice_L_A = VrstaDionice_Collection.Instance.GetDefault();

            // Temperature
            _theta_s_des = 0;
            _theta_r_des = 0;
            _delta_theta_des = 0;
            _beta_dis = 0;
            _theta_m = 0;

            _f_c = 0;
            _theta_e_design = 0;

            // Gubici
            _q_H_dis_ls_L_V = 0;
            _q_H_dis_ls_L_S = 0;
            _q_H_dis_ls_L_A = 0;
            _q_H_dis_ls = 0;
            _q_H_dis_duct_ls = 0;
            _q_H_AHU_ls = 0;
            _q_H_dis_rbl = 0;

            // These hydraulic results stay 0 until the first AzurirajProracun.
            _f_NET = 0;
            _brojOgrjevnihTijela = 0;
            _l_max = 0;
            _l_c = 0;

            // Duljinski koef. prolaska topline
            _cijeviIzolirane = 0;
            // _cijeviIzolirane must be set above this line. The default building coefficient is
            // chosen by ChkCijeviIzolirane, which reads it.
            _koeficijentVrstaZgrade = KoeficijentVrstaZgradeCollection.Instance.GetDefault(ChkCijeviIzolirane);

            // Hidraulicki faktori
            _f_HB_Record = F_HB_Collection.Instance.GetDefault();
            _f_G_PM_Record = F_G_PM_Collection.Instance.GetDefault();
            _tipGeneratoraTopline_Record = TipGeneratoraTopline_Collection.Instance.GetDefault();

            // Defaults Δp_FH to 25 and b to 1, matching the DefaultValue attributes of their grid
            // entries.
            _delta_p_FH = 25;
            _vrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.GetDefault();
            _smjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.GetDefault();
            _delta_p_g = 0;
            _delta_theta_dis_des = 0;
            _v_des = 0;
            _delta_p_des = 0;
            _p_hydr_des = 0;
            // Pump power starts as unknown, so the first F_e uses the estimate scaled by b = 1.
            _poznat_p_el_pmp = 0;
            _p_el_pmp = 0;
            _f_e = 0;
            _b = 1;
            _e_dis = 0;

            // Rezultati:
            _w_H_dis_aux = 0;
            _q_H_dis_aux_rvd = 0;
            _q_H_dis_aux_rbl = 0;
            _q_H_dis_in = 0;
        }

        protected void FillObject(DbDataReader dr)
        {
            try
            {
                // Fills this object from the reader's current row. Any exception is rethrown with
                // its original stack trace.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Empties the sections in reverse, so index removal never skips an item. Events are off
        /// while removing, so no recalculation runs per section. The row of the object passed in is
        /// then deleted. The collection is released afterwards and recreated on the next access.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Calling the getter first ensures a collection exists, so the loop below can use the
            // field directly.
            DioniceCjevovoda.IskljuciSveDogadjaje();

            for (int i = _dioniceCjevovoda.Count - 1; i >= 0; i--)
            {
                _dioniceCjevovoda.Remove(_dioniceCjevovoda[i]);
            }

            // Events are switched back on before the collection reference is dropped.
            _dioniceCjevovoda.UkljuciSveDogadjaje();
            _dioniceCjevovoda = null;

            // The DELETE targets the object passed in, while the sections cleared above belong to
            // this instance.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        protected virtual void SubscribeEvents()
        {
            // Derived classes may override this. Each call attaches the handler again, so calling
            // it twice makes every ProracunChange run the handler twice.
            ProracunChange += GrijanjePodsustavRazvoda_ProracunChange;
        }

        public virtual void UnsubscribeEvents()
        {
            // Detaches the handler that SubscribeEvents added. Dispose does not call this.
            ProracunChange -= GrijanjePodsustavRazvoda_ProracunChange;
        }

        #endregion

        #region Events

        /// <summary>
        /// Private, so only this class can attach to it. SubscribeEvents wires it to
        /// GrijanjePodsustavRazvoda_ProracunChange.
        /// </summary>
        private event EventHandler ProracunChange;

        /// <summary>
        /// Poziva se kad klasa koja implementira ovaj event zeli obavjestiti svoje roditelje da se moraju izvrsiti ponovni proracuni.
        /// </summary>
        public virtual void OnProracunChange()
        {
            // Fires only when global events are enabled, no object is being loaded from the
            // database, and no iterative calculation is running. This keeps loading and iteration
            // from triggering recalculation.
            if (ProracunChange != null &&
                SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ObjectLoadingFromDB &&
                TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                ProracunChange(this, null);
            }
        }

        /// <summary>
        /// Public event for outside listeners. It is raised from the internal handler after each
        /// OnProracunChange that passes the guards.
        /// </summary>
        public event EventHandler ProracunChanged;

        private void OnProracunChanged()
        {
            // Uses the same guards as OnProracunChange, so the outward ProracunChanged event stays
            // silent during loading and iteration.
            if (ProracunChanged != null &&
                SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ObjectLoadingFromDB &&
                TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion

        #region UI related

        /// <summary>
        /// Upravlja vidljivošću pojedinih atributa modula.
        /// </summary>
        public virtual void HandlePropertiesVisibility()
        {
            // Visibility is toggled only while the object is being edited, never while loading or
            // iterating. Each flag comes from the currently selected record.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.ObjectChanged && TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                // Property names are passed as strings, so renaming any Str… property also
                // requires changing the matching text here. The third argument says whether the
                // property should be shown.
                MakePropertyBrowsable(this, "StrDuljinaVentila_RecordUnutarnji", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrDuljinaVentila_RecordVanjski", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "strBrojUnutarnjihVentila", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "strBrojVanjskihVentila", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrDuljinaVentilaUnutarnji", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrDuljinaVentilaVanjski", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrUkupno_L_V_vanjski", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrUkupno_L_V_unutarnji", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrUkupno_L_S_vanjski", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrUkupno_L_S_unutarnji", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrUkupno_L_A_vanjski", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrUkupno_L_A_unutarnji", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);

                // The section kinds and the share input follow the length-mode approximation flag,
                // like the lengths above.
                MakePropertyBrowsable(this, "StrVrstaDionice_L_V", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrVrstaDionice_L_S", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);
                MakePropertyBrowsable(this, "StrVrstaDionice_L_A", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);

                MakePropertyBrowsable(this, "StrUnosUdijela", NacinZadavanjaDuljineCjevovoda_Record.Aproksimacija);

                // Upravljanje vidljivosti atributima Duljinski koeficijent
                MakePropertyBrowsable(this, "StrChkCijeviIzolirane", NacinZadavanjaDuljinskihKoeficijenata_Record.Aproksimacija);
                // The building coefficient and insulation inputs appear only when the coefficient
                // mode is an approximation.
                MakePropertyBrowsable(this, "StrKoeficijentVrstaZgrade", NacinZadavanjaDuljinskihKoeficijenata_Record.Aproksimacija);

                // Upravljanje vidljivosti atributima NacinRegulacije
                MakePropertyBrowsable(this, "StrDelta_Theta_des", NacinRegulacije_Record.PremaUnutrasnjojTemperaturi);
                MakePropertyBrowsable(this, "StrTipOgrjevnogTijela_Record", NacinRegulacije_Record.PremaUnutrasnjojTemperaturi);
                MakePropertyBrowsable(this, "StrN", NacinRegulacije_Record.PremaUnutrasnjojTemperaturi);
                MakePropertyBrowsable(this, "StrTipRazvoda_Record", NacinRegulacije_Record.PremaVanjskojTemperaturi);
                MakePropertyBrowsable(this, "StrTheta_d", NacinRegulacije_Record.PremaVanjskojTemperaturi);
                MakePropertyBrowsable(this, "StrVrstaRegulacijeKotla_Record", NacinRegulacije_Record.PremaVanjskojTemperaturi);
                // θe,design is shown only when both conditions hold, which is the case in which
                // f_c can change θm.
                MakePropertyBrowsable(this, "StrTheta_e_design", NacinRegulacije_Record.PremaVanjskojTemperaturi && VrstaRegulacijeKotla_Record.PromjenjivaTemperatura);
                MakePropertyBrowsable(this, "StrF_c", NacinRegulacije_Record.PremaVanjskojTemperaturi);

                // Upravljanje vidljivosti atributima Hidraulicki parametri
                MakePropertyBrowsable(this, "StrBrojOgrjevnihTijela", BrojCijevi_Record.JednocijevniSustav);
                MakePropertyBrowsable(this, "StrK_by", BrojCijevi_Record.JednocijevniSustav);
                // The known pump power and the building factor b exclude each other. Only one of
                // the two is shown.
                MakePropertyBrowsable(this, "StrP_el_pmp", ChkPoznat_P_el_pmp);
                MakePropertyBrowsable(this, "StrB", !(ChkPoznat_P_el_pmp));
            }
        }

        #endregion

        #region Proracun

        /// <summary>
        /// Runs the whole monthly calculation in a fixed order, since each step reads values the
        /// earlier steps just stored. Q_H_dis_out_m must be filled before this runs, because
        /// Beta_dis_m and Q_H_dis_in_m both read it. SustavGrijanja must not be null:
        /// Azuriraj_T_uk_m goes through it without a check.
        /// </summary>
        public virtual void AzurirajProracun()
        {
            // The six lengths read only stored inputs and the valve allowances, so their order
            // among themselves does not matter. BrojCijevi_Record is dereferenced inside, so it
            // must not be null.
            Ukupno_L_V_vanjski = Izracunaj_Ukupno_L_V_vanjski(L_L, L_W, DuljinaVentilaVanjski, BrojCijevi_Record);
            Ukupno_L_V_unutarnji = Izracunaj_Ukupno_L_V_unutarnji(L_L, L_W, DuljinaVentilaUnutarnji);
            Ukupno_L_S_vanjski = Izracunaj_Ukupno_L_S_vanjski(L_L, L_W, H_Lev, N_Lev, BrojCijevi_Record);
            Ukupno_L_S_unutarnji = Izracunaj_Ukupno_L_S_unutarnji(L_L, L_W, H_Lev, N_Lev, BrojCijevi_Record);
            Ukupno_L_A_vanjski = Izracunaj_Ukupno_L_A_vanjski(L_L, L_W, N_Lev, BrojCijevi_Record);
            Ukupno_L_A_unutarnji = Izracunaj_Ukupno_L_A_unutarnji(L_L, L_W, N_Lev, BrojCijevi_Record);

            // T_uk_m is computed before Beta_dis_m because Beta_dis_m divides by it. Beta_dis_m in
            // turn must exist before Theta_m_m, E_dis_m and W_H_dis_aux_m read it.
            Azuriraj_T_uk_m();
            Azuriraj_Beta_dis_m();

            // Delta_Theta_des and F_c_m are computed before Azuriraj_Theta_m_m, which reads one or
            // the other depending on the selected NacinRegulacije_Record.
            Delta_Theta_des = Izracunaj_Delta_Theta_Des(Theta_s_des, Theta_r_des, Theta_i);
            Azuriraj_F_c_m();
            Azuriraj_Theta_m_m();

            // Each pipe section updates its own losses first, and only then are they summed.
            // Swapping these two calls would add up the previous run's section values.
            Azuriraj_Q_H_dis_ls_m();
            AzurirajUkupni_Q_H_dis_ls_m();

            Azuriraj_Q_H_dis_rbl_m();
            AzurirajUkupni_Q_H_dis_rbl_m();

            // F_NET depends on K_by, and so on BrojOgrjevnihTijela. L_c has to be known before
            // L_max, which adds it in.
            F_NET = Izracunaj_F_NET(BrojCijevi_Record, K_by);
            L_c = Izracunaj_L_c(BrojCijevi_Record, L_L, L_W);
            L_max = Izracunaj_L_max(L_L, L_W, N_Lev, H_Lev, L_c);

            // This is the chain flow → generator pressure drop → design pressure drop → hydraulic
            // power → F_e. Every step uses the one before it, so the order cannot change.
            Delta_theta_dis_des = Izracunaj_Delta_theta_dis_des(Theta_s_des, Theta_r_des);
            V_des = Izracunaj_V_des(Fi_em, Delta_theta_dis_des);

            Delta_p_g = Izracunaj_Delta_p_g(TipGeneratoraTopline_Record, V_des);
            Delta_p_des = Izracunaj_Delta_p_des(L_max, Delta_p_FH, Delta_p_g);
            P_hydr_des = Izracunaj_P_hydr_des(Delta_p_des, V_des);

            // F_e takes the flag, the power, the hydraulic power and b together. The flag decides
            // which two of them are actually used.
            F_e = Izracunaj_F_e(ChkPoznat_P_el_pmp, P_el_pmp, P_hydr_des, B);

            // E_dis_m must come before W_H_dis_aux_m, and W_H_dis_aux_m before both recovered
            // parts. Q_H_dis_in_m comes last because it subtracts Q_H_dis_aux_rvd_m.
            Azuriraj_E_dis_m();
            Azuriraj_W_H_dis_aux_m();
            Azuriraj_Q_H_dis_aux_rvd_m();
            Azuriraj_Q_H_dis_aux_rbl_m();
            Azuriraj_Q_H_dis_in_m();

            // Notifies listeners once, after every result is in place.
            OnPropertyValueChanged();
        }

        #region 04. Prosječna temperatura ogrjevnog medija

        #region 01. Duljine cijevovoda

        /// <summary>
        /// brojCijevi is dereferenced before any arithmetic, so a null record throws here.
        /// </summary>
        protected double Izracunaj_Ukupno_L_V_vanjski(double l_l, double l_w, double duljinaVentila, BrojCijevi_Record brojCijevi)
        {
            double val;

            if (brojCijevi.DvocijevniSustav)
            {
                // Two-pipe only. Example: L_L = 20, L_W = 10, valve length 3 gives 40 +
                // 0.01625·20·100 + 3 = 75.5 m. A single-pipe system has no outer run here, so the
                // value is 0.
                val = 2 * l_l + 0.01625 * l_l * Math.Pow(l_w, 2) + duljinaVentila;
            }
            else
            {
                val = 0;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// There is no pipe-system parameter, so both systems get the same inner L_V.
        /// </summary>
        protected double Izracunaj_Ukupno_L_V_unutarnji(double l_l, double l_w, double duljinaVentila)
        {
            double val;

            // Applies to both pipe systems. Example: L_L = 20, L_W = 10, valve length 3 gives 40 +
            // 6.5 + 6 + 3 = 55.5 m. Even with all inputs at 0 the result is 6.
            val = 2 * l_l + 0.0325 * l_l * l_w + 6 + duljinaVentila;

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// Outer and inner L_S share the two-pipe formula, so a two-pipe system gets equal vertical
        /// lengths on both sides.
        /// </summary>
        protected double Izracunaj_Ukupno_L_S_vanjski(double l_l, double l_w, double h_lev, double n_lev, BrojCijevi_Record brojCijevi)
        {
            double val;

            if (brojCijevi.DvocijevniSustav)
            {
                // Example: 0.025·20·10·3·2 = 30 m for a 3 m storey height over 2 storeys.
                // Single-pipe gives 0.
                val = 0.025 * l_l * l_w * h_lev * n_lev;
            }
            else
            {
                val = 0;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// For the same positive inputs, this is the only length whose single-pipe form exceeds its
        /// two-pipe form, because of the added storey ring.
        /// </summary>
        protected double Izracunaj_Ukupno_L_S_unutarnji(double l_l, double l_w, double h_lev, double n_lev, BrojCijevi_Record brojCijevi)
        {
            double val;

            if (brojCijevi.DvocijevniSustav)
            {
                val = 0.025 * l_l * l_w * h_lev * n_lev;
            }
            else
            {
                // Single-pipe adds the storey ring 2(L_L+L_W)·N_lev. Example: 30 + 2·30·2 = 150 m.
                val = 0.025 * l_l * l_w * h_lev * n_lev + 2 * (l_l + l_w) * n_lev;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// Together with the outer L_V and L_S formulas, this makes every outer length 0 for a
        /// single-pipe system.
        /// </summary>
        protected double Izracunaj_Ukupno_L_A_vanjski(double l_l, double l_w, double n_lev, BrojCijevi_Record brojCijevi)
        {
            double val;

            if (brojCijevi.DvocijevniSustav)
            {
                // Example: 0.55·20·10·2 = 220 m for a two-pipe system. Single-pipe gives 0 on the
                // outer side.
                val = 0.55 * l_l * l_w * n_lev;
            }
            else
            {
                val = 0;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        protected double Izracunaj_Ukupno_L_A_unutarnji(double l_l, double l_w, double n_lev, BrojCijevi_Record brojCijevi)
        {
            double val;

            if (brojCijevi.DvocijevniSustav)
            {
                val = 0.55 * l_l * l_w * n_lev;
            }
            else
            {
                // Single-pipe uses the smaller factor. Example: 0.1·20·10·2 = 40 m.
                val = 0.1 * l_l * l_w * n_lev;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        #endregion

        #region 02. Thete_s, Theta_r, Delta_theta_d

        /// <summary>
        /// θi comes from the owner's zone. With no owner it is 0, which leaves the plain mean: (70
        /// + 50)/2 = 60.
        /// </summary>
        protected double Izracunaj_Delta_Theta_Des(double theta_s_des, double theta_r_des, double theta_i)
        {
            double val;

            // Mean of supply and return minus room temperature. Example: (70+50)/2 − 20 = 40 °C.
            val = (theta_s_des + theta_r_des) / 2 - theta_i;

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        #endregion

        #region 03. Beta_dis

        /// <summary>
        /// The arithmetic stays in float. The result is widened to double only when it is stored in
        /// T_uk_m.
        /// </summary>
        private float Izracunaj_T_uk_m(float t_d, float d_use_tj, float l_m)
        {
            float val;

            // The days per week are scaled by /7 and then by the month value. Example: t_d = 24,
            // d_use_tj = 5, l_m = 31 gives 24·5/7·31 ≈ 531.43.
            val = t_d * d_use_tj / 7 * l_m;

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// Reads the monthly hour table and the weekly use days from the owning system. Both L_H_m
        /// and t_d_H are indexed 0–11, so they must hold at least 12 entries.
        /// </summary>
        private void Azuriraj_T_uk_m()
        {
            // The day table and the weekly use days come from different owner objects. Both are
            // read once before the loop.
            float[] t_d_H = SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float d_use_tj = SustavGrijanja.TermotehnickiSustav.Zona.ZonaD_use_tj;
            for (int i = 0; i < 12; i++)
            {
                // L_H_m is read again on every iteration through its getter, each time walking
                // SustavGrijanja to the hourly calculation.
                T_uk_m[i] = Izracunaj_T_uk_m(t_d_H[i], d_use_tj, L_H_m[i]);
            }
        }

        protected double Izracunaj_Beta_dis(double q_H_dis_out, double fi_em, double t_uk)
        {
            double val;

            // Load ratio of the distribution. Example: q_out = 5000, Φ_em = 10, t_uk = 531.43
            // gives β ≈ 0.94. A zero Φ_em or t_uk gives a non-finite value, which falls back to 0
            // when NumberIsValid rejects it.
            val = q_H_dis_out / (fi_em * t_uk);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        private void Azuriraj_Beta_dis_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // Q_H_dis_out_m and T_uk_m are read at the same month index. Fi_em is fetched from
                // the emission subsystem once per month.
                Beta_dis_m[i] = Izracunaj_Beta_dis(Q_H_dis_out_m[i], Fi_em, T_uk_m[i]);
            }
        }

        #endregion

        #region 04. Theta_m

        /// <summary>
        /// vrstaRegulacijeKotla is dereferenced first, so a null boiler regulation throws. A θe
        /// above θi gives f_c above 1. For θe = 25, θe,design = −10 and θi = 20, f_c is 35/30 ≈
        /// 1.17, and with θd = 60 the outdoor θm drops to about 13.3, below θi.
        /// </summary>
        protected double Izracunaj_F_c(VrstaRegulacijeKotla_Record vrstaRegulacijeKotla, double theta_e, double theta_e_design, double theta_i)
        {
            double val;

            if (vrstaRegulacijeKotla.PromjenjivaTemperatura)
            {
                // Only a boiler with variable temperature scales with the outdoor temperature.
                // Example: θe = 5, θe,design = −10, θi = 20 gives f_c = 15/30 = 0.5. Otherwise f_c
                // stays 0, so θm equals θd.
                val = (theta_e - theta_e_design) / (theta_i - theta_e_design);
            }
            else
            {
                val = 0;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        protected virtual void Azuriraj_F_c_m()
        {
            // Monthly outdoor temperatures come from the globally active city. It is cast with
            // "as", so a non-Grad active city gives null and throws at the first index.
            Grad grad = SharedGlobals.Instance.ActiveGrad as Grad;
            double theta_e;

            for (int i = 0; i < 12; i++)
            {
                theta_e = grad.MjesecnaVanjskaTemperatura[i];
                F_c_m[i] = Izracunaj_F_c(VrstaRegulacijeKotla_Record, theta_e, Theta_e_design, Theta_i);
            }
        }

        /// <summary>
        /// n is used as 1/n. With n = 1, θm is linear in β: Δθ = 40, β = 0.5 and θi = 20 give 40.
        /// </summary>
        protected double Izracunaj_Theta_m(double delta_theta_des, double beta_dis, double n, double theta_i)
        {
            double val;

            // Indoor-regulated variant: θm = Δθdes·β^(1/n) + θi. Example: Δθdes = 40, β = 0.94, n
            // = 1.3, θi = 20 gives ≈ 58.14. When β = 0 the result reduces to θi.
            val = delta_theta_des * Math.Pow(beta_dis, (1 / n)) + theta_i;

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// f_c = 1 gives exactly θi. For example, θd = 60 and θi = 20 return 20.
        /// </summary>
        protected double Izracunaj_Theta_m(double theta_d, double f_c, double theta_i)
        {
            double val;

            // Outdoor-regulated variant, interpolating between θd and θi. Example: θd = 60, f_c =
            // 0.5, θi = 20 gives 40. With f_c = 0 it returns θd unchanged.
            val = theta_d + f_c * (theta_i - theta_d);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        protected void Azuriraj_Theta_m_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // The regulation mode is checked per month, but it is the same for all 12 months.
                // Only one of the two θm formulas applies to the whole year.
                if (NacinRegulacije_Record.PremaUnutrasnjojTemperaturi)
                {
                    // The indoor branch reads TipOgrjevnogTijela_Record without a null check, and
                    // the outdoor branch reads TipRazvoda_Record the same way.
                    Theta_m_m[i] = Izracunaj_Theta_m(Delta_Theta_des, Beta_dis_m[i], TipOgrjevnogTijela_Record.N, Theta_i);
                }
                else
                {
                    Theta_m_m[i] = Izracunaj_Theta_m(TipRazvoda_Record.Theta_d, F_c_m[i], Theta_i);
                }
            }
        }

        #endregion

        #endregion

        #region 05. Gubici cjevovoda

        protected void Azuriraj_Q_H_dis_ls_m()
        {
            // Each section updates its own monthly arrays. This object only sums them in the next
            // step.
            foreach (DionicaCjevovoda dionicaCjevovoda in DioniceCjevovoda)
            {
                dionicaCjevovoda.Azuriraj_Q_H_dis_ls_m();
            }
        }

        /// <summary>
        /// Sums the three loss components of every section into its position group. A section
        /// counts only in the first of L_v, L_s, L_a that is true. A section with none of them set
        /// is left out of the total.
        /// </summary>
        protected void AzurirajUkupni_Q_H_dis_ls_m()
        {
            // Fresh arrays start at zero on each call, so the += below never builds on an earlier
            // run.
            double[] L_V = new double[12];
            double[] L_S = new double[12];
            double[] L_A = new double[12];
            double[] Ukupno = new double[12];

            for (int i = 0; i < 12; i++)
            {
                // The sections are gone through once per month, so the collection is iterated
                // twelve times.
                foreach (DionicaCjevovoda dionica in DioniceCjevovoda)
                {
                    if (dionica.PozicijaCjevovoda.L_v)
                    {
                        L_V[i] += dionica.Q_H_dis_ls_1_m[i] + dionica.Q_H_dis_ls_2_m[i] + dionica.Q_H_dis_ls_3_m[i];
                    }
                    else if (dionica.PozicijaCjevovoda.L_s)
                    {
                        L_S[i] += dionica.Q_H_dis_ls_1_m[i] + dionica.Q_H_dis_ls_2_m[i] + dionica.Q_H_dis_ls_3_m[i];
                    }
                    else if (dionica.PozicijaCjevovoda.L_a)
                    {
                        L_A[i] += dionica.Q_H_dis_ls_1_m[i] + dionica.Q_H_dis_ls_2_m[i] + dionica.Q_H_dis_ls_3_m[i];
                    }
                }

                // The month total is taken after all sections. A section that is in no group adds
                // nothing here either.
                Ukupno[i] = L_V[i] + L_S[i] + L_A[i];
            }

            // Whole new arrays are assigned, not the old ones refilled. Anyone holding the
            // previous array reference keeps the old values.
            Q_H_dis_ls_L_V_m = L_V;
            Q_H_dis_ls_L_S_m = L_S;
            Q_H_dis_ls_L_A_m = L_A;
            Q_H_dis_ls_m = Ukupno;
        }

        #endregion

        #region 06. Iskoristivi gubici

        protected void Azuriraj_Q_H_dis_rbl_m()
        {
            // The sections refresh their recoverable parts before AzurirajUkupni_Q_H_dis_rbl_m
            // reads them.
            foreach (DionicaCjevovoda dionicaCjevovoda in DioniceCjevovoda)
            {
                dionicaCjevovoda.Azuriraj_Q_H_dis_rbl_m();
            }
        }

        /// <summary>
        /// Recoverable losses are summed over all sections without grouping by position.
        /// </summary>
        protected void AzurirajUkupni_Q_H_dis_rbl_m()
        {
            // Fresh array, so the totals start at 0 on each call.
            double[] Q_H_ovd_rbl = new double[12];

            for (int i = 0; i < 12; i++)
            {
                foreach (DionicaCjevovoda dionicaCjevovoda in DioniceCjevovoda)
                {
                    Q_H_ovd_rbl[i] += dionicaCjevovoda.Q_H_dis_rbl_1_m[i] + dionicaCjevovoda.Q_H_dis_rbl_2_m[i] + dionicaCjevovoda.Q_H_dis_rbl_3_m[i];
                }
            }

            // A new array replaces the old one, as with the loss totals.
            Q_H_dis_rbl_m = Q_H_ovd_rbl;
        }

        /// <summary>
        /// Two-pipe gives 1 whatever K_by is, so the radiator count has no effect on a two-pipe
        /// system.
        /// </summary>
        protected double Izracunaj_F_NET(BrojCijevi_Record brojCijevi, double k_by)
        {
            double val = 0;

            if (brojCijevi.JednocijevniSustav)
            {
                // Single-pipe correction grows with the share of flow through one body. Example: 5
                // bodies give K_by = 0.2 and f_NET = 2.42. If the record is neither single- nor
                // two-pipe, the result stays 0.
                val = 8.6 * k_by + 0.7;
            }
            else if (brojCijevi.DvocijevniSustav)
            {
                val = 1;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        #endregion

        #region 07. Najveća duljina kruga grijanja

        /// <summary>
        /// L_c depends only on the pipe system. The two-pipe case ignores L_L and L_W here.
        /// </summary>
        protected double Izracunaj_L_c(BrojCijevi_Record brojCijevi, double l_l, double l_w)
        {
            double val = 0;

            if (brojCijevi.JednocijevniSustav)
            {
                // For a single-pipe system L_c is the sum of length and width. A two-pipe system
                // uses a fixed 10 m. A record of neither kind gives 0.
                val = l_l + l_w;
            }
            else if (brojCijevi.DvocijevniSustav)
            {
                val = 10;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// L_W enters halved, L_L enters whole, and the storeys add their total height n·h.
        /// </summary>
        protected double Izracunaj_L_max(double l_l, double l_w, double n_lev, double h_lev, double l_c)
        {
            double val;

            // Example: L_L = 20, L_W = 10, 2 storeys of 3 m, L_c = 10 gives 2·(20+5+6+10) = 82 m.
            val = 2 * (l_l + (l_w / 2) + n_lev * h_lev + l_c);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        #endregion

        #region 08. Projektni pad tlaka

        protected double Izracunaj_Delta_theta_dis_des(double theta_s_des, double theta_r_des)
        {
            double val;

            // Example: 70 − 50 = 20 °C. When supply equals return this is 0, and V_des then
            // becomes non-finite and falls back to 0.
            val = theta_s_des - theta_r_des;

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// Another example: Φ_em = 20 with Δθ = 10 gives 20/11.5 ≈ 1.739.
        /// </summary>
        protected double Izracunaj_V_des(double fi_em_out, double delta_theta_dis_des)
        {
            double val;

            // Example: Φ_em = 10 with Δθ = 20 gives 10/(1.15·20) ≈ 0.435.
            val = fi_em_out / (1.15 * delta_theta_dis_des);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// tipGeneratora is dereferenced without a check. The flags are tested in order, so the
        /// first one that is true decides.
        /// </summary>
        protected double Izracunaj_Delta_p_g(TipGeneratoraTopline_Record tipGeneratora, double v_des)
        {
            double val = 0;

            // Only the middle generator type depends on flow. Example: V = 0.435 gives 20·0.189 ≈
            // 3.78. A record matching none of the three types gives 0.
            if (tipGeneratora.VeciOd_0_3)
            {
                val = 1;
            }
            else if (tipGeneratora.ManjiOd_0_3_manjiOd_35)
            {
                // At V = 1 this gives 20. At V = 2 it gives 80, the same as the fixed value of the
                // third type.
                val = 20 * Math.Pow(v_des, 2);
            }
            else if (tipGeneratora.ManjiOd_0_3_veciOd_35)
            {
                val = 80;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// The constant 2 is always added, so with L_max, Δp_FH and Δp_g all at 0 the result is 2.
        /// </summary>
        protected double Izracunaj_Delta_p_des(double l_max, double delta_p_FH, double delta_p_G)
        {
            double val;

            // Example: L_max = 82, Δp_FH = 25, Δp_g = 1 gives 10.66 + 2 + 25 + 1 = 38.66.
            val = 0.13 * l_max + 2 + delta_p_FH + delta_p_G;

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        #endregion

        #region 09. Faktor učinkovitosti

        /// <summary>
        /// Another example: Δp = 27 and V = 1 give about 7.50.
        /// </summary>
        protected double Izracunaj_P_hydr_des(double delta_p_des, double v_des)
        {
            double val;

            // Example: 0.2778·38.66·0.435 ≈ 4.67.
            val = 0.2778 * delta_p_des * v_des;

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        protected double Izracunaj_F_e(bool poznat_p_el_pump, double p_el_pmp, double p_hydr_des, double b)
        {
            // Both branches divide by P_hydr_des. In the estimate, a value of 0 makes 200/0
            // infinite, and the result falls back to 0 just as in the known-power case.
            double val = 0;

            if (poznat_p_el_pump)
            {
                // With a known pump power the factor is a plain ratio. Example: 40/4.67 ≈ 8.57. A
                // P_hydr_des of 0 gives a non-finite value, which becomes 0.
                val = p_el_pmp / p_hydr_des;
            }
            else
            {
                // Estimated form. Example: P_hydr = 4.67, b = 1 gives (1.25 + √42.83)·1.5 ≈ 11.69.
                // With b = 2 the result doubles.
                val = (1.25 + Math.Pow(200 / p_hydr_des, 0.5)) * 1.5 * b;
            }

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        #endregion

        #region 07.5 Faktor energetskog utroška

        /// <summary>
        /// beta_dis divides C_P2, so months with a small load raise e_dis sharply. With β = 0.1 and
        /// the same other inputs, the result is 11.69·(0.25 + 7.5) ≈ 90.6.
        /// </summary>
        protected double Izracunaj_E_dis(double f_e, double c_p1, double c_p2, double beta_dis)
        {
            double val;

            // Example: f_e = 11.69, C_P1 = 0.25, C_P2 = 0.75, β = 0.94 gives ≈ 12.25. A β of 0 in
            // a month with no load is non-finite and falls back to 0.
            val = f_e * (c_p1 + c_p2 / beta_dis);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        private void Azuriraj_E_dis_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // VrstaRegulacijePumpe_Record is read twice per month without a null check.
                E_dis_m[i] = Izracunaj_E_dis(F_e, VrstaRegulacijePumpe_Record.C_p1, VrstaRegulacijePumpe_Record.C_p2, Beta_dis_m[i]);
            }
        }

        #endregion

        #region Rezultati

        /// <summary>
        /// Example with P_hydr = 4.67, β = 0.94, t_uk = 531.43, f_NET = f_HB = f_G_PM = 1 and e_dis
        /// = 12.25: 0.00467·0.94·531.43·12.25 ≈ 28.58.
        /// </summary>
        protected double Izracunaj_W_H_dis_aux(double p_hydr_des, double beta_dis, double t_uk, double f_NET, double f_HB, double f_G_PM, double e_dis)
        {
            double val;

            // P_hydr_des is scaled by /1000. Any factor being 0 (β, t_uk, f_NET) zeroes the month.
            // Negative products are clamped to 0.
            val = (p_hydr_des / 1000) * beta_dis * t_uk * f_NET * f_HB * f_G_PM * e_dis;
            val = Math.Max(0, val);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        private void Azuriraj_W_H_dis_aux_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // F_HB_Record and F_G_PM_Record are read without a null check. Setting them
                // through an Id that Find cannot match leaves them null, and this line then
                // throws.
                W_H_dis_aux_m[i] = Izracunaj_W_H_dis_aux(P_hydr_des, Beta_dis_m[i], T_uk_m[i], F_NET, F_HB_Record.F_HB, F_G_PM_Record.F_G_PM, E_dis_m[i]);
            }
        }

        protected double Izracunaj_Q_H_dis_aux_rvd(double w_H_dis_aux)
        {
            double val;

            // Three quarters of the auxiliary energy is counted as recovered into the medium.
            // Example: W = 100 gives 75.
            val = 0.75 * w_H_dis_aux;
            val = Math.Max(0, val);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        private void Azuriraj_Q_H_dis_aux_rvd_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // Reads the month's auxiliary energy that Azuriraj_W_H_dis_aux_m wrote earlier in
                // the same run.
                Q_H_dis_aux_rvd_m[i] = Izracunaj_Q_H_dis_aux_rvd(W_H_dis_aux_m[i]);
            }
        }

        protected double Izracunaj_Q_H_dis_aux_rbl(double k, double w_H_dis_aux)
        {
            double val;

            // The rest, 25 %, is weighted by the pump placement k. Example: k = 1 and W = 100
            // gives 25. k = 0 recovers nothing to the room.
            val = k * 0.25 * w_H_dis_aux;
            val = Math.Max(0, val);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        private void Azuriraj_Q_H_dis_aux_rbl_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // The placement record is dereferenced without a null check.
                Q_H_dis_aux_rbl_m[i] = Izracunaj_Q_H_dis_aux_rbl(SmjestajCirkulacijskeCrpke_Record.K, W_H_dis_aux_m[i]);
            }
        }

        protected double Izracunaj_Q_H_dis_in(double q_H_dis_out, double q_H_dis_aux_rvd, double q_H_dis_ls)
        {
            double val;

            // Input energy is output minus recovered auxiliary plus losses, never below 0.
            // Example: 5000 − 75 + 300 = 5225.
            val = q_H_dis_out - q_H_dis_aux_rvd + q_H_dis_ls;
            val = Math.Max(0, val);

            if (SharedGlobals.NumberIsValid(val) == false)
            {
                val = 0;
            }

            return val;
        }

        private void Azuriraj_Q_H_dis_in_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // All three inputs come from this run: the output set by the caller, the recovered
                // part just computed, and the loss total replaced earlier.
                Q_H_dis_in_m[i] = Izracunaj_Q_H_dis_in(Q_H_dis_out_m[i], Q_H_dis_aux_rvd_m[i], Q_H_dis_ls_m[i]);
            }
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Poziva se nakon što je neki member ove klase napravio neku promjenu nad vrijednostima.
        /// </summary>
        protected void OnPropertyValueChanged()
        {
            // Global change notification is suppressed during an iterative calculation, which
            // would otherwise trigger it on every pass.
            if (TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                // Logika.OnPropertyValueChanged is called through the class name, so it is static
                // and not tied to this instance.
                Logika.OnPropertyValueChanged();
            }
        }

        /// <summary>
        /// The internal change event is forwarded outward to ProracunChanged and to the global
        /// notification.
        /// </summary>
        protected void GrijanjePodsustavRazvoda_ProracunChange(object sender, EventArgs e)
        {
            // ProracunChanged goes out first, then the shared notification. Both do nothing while
            // an iterative calculation runs.
            OnProracunChanged();
            OnPropertyValueChanged();
        }

        /// <summary>
        /// A change in a section is routed into this object's own change event, so the parent sees
        /// it as a change here.
        /// </summary>
        protected void DioniceCjevovoda_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        #endregion

        #region Internal collections (cmb)

        #region cmbNacinZadavanjaDuljineCjevovoda

        /// <summary>
        /// Every converter below turns the property into an exclusive drop-down. The setters expect
        /// each entry to start with the record id before a colon.
        /// </summary>
        internal class cmbNacinZadavanjaDuljineCjevovoda : StringConverter
        {
            /// <summary>
            /// An exclusive list makes the grid accept only entries from the list, so every value
            /// stays in the id-prefixed form that the setters parse.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Built from the collection on each call, pairing the Naziv column with Id.
                string[] res = NacinZadavanjaDuljineCjevovoda_Collection.Instance.GetIdentifiedColumn<NacinZadavanjaDuljineCjevovoda_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbBrojCijevi

        internal class cmbBrojCijevi : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Same id-prefixed list, here for the pipe-system records that
                // StrBrojCijevi_Record parses.
                string[] res = BrojCijevi_Collection.Instance.GetIdentifiedColumn<BrojCijevi_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbDuljinaVentila

        internal class cmbDuljinaVentila : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // One list serves both valve properties, inner and outer.
                string[] res = DuljinaVentila_Collection.Instance.GetIdentifiedColumn<DuljinaVentila_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbNacinZadavanjaDuljinskihKoeficijenata

        internal class cmbNacinZadavanjaDuljinskihKoeficijenata : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Entries for the coefficient-mode setter, built in the same way.
                string[] res = NacinZadavanjaDuljinskihKoeficijenata_Collection.Instance.GetIdentifiedColumn<NacinZadavanjaDuljinskihKoeficijenata_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbKoeficijentVrstaZgrade

        internal class cmbKoeficijentVrstaZgrade : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Offers only the building coefficients that match the current insulation choice.
                PodsustavRazvoda parent = context.Instance as PodsustavRazvoda;
                // context.Instance must be a PodsustavRazvoda. Otherwise parent is null and this
                // line throws.
                List<KoeficijentVrstaZgrade> lstObjects = KoeficijentVrstaZgradeCollection.Instance.GetObjectsBy(parent.ChkCijeviIzolirane);
                string[] res = KoeficijentVrstaZgradeCollection.Instance.GetIdentifiedColumn<KoeficijentVrstaZgrade>("Naziv", lstObjects, "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmNacinRegulacije

        internal class cmNacinRegulacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Regulation-mode entries. The chosen record then drives visibility and the θm
                // formula.
                string[] res = NacinRegulacije_Collection.Instance.GetIdentifiedColumn<NacinRegulacije_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbTipOgrjevnogTijela

        internal class cmbTipOgrjevnogTijela : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Emitter-type entries. The record's N appears next to them in StrN.
                string[] res = TipOgrjevnogTijela_Collection.Instance.GetIdentifiedColumn<TipOgrjevnogTijela_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbTipRazvoda

        internal class cmbTipRazvoda : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Distribution-type entries, each giving the θd shown in StrTheta_d.
                string[] res = TipRazvoda_Collection.Instance.GetIdentifiedColumn<TipRazvoda_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbVrstaRegulacijeKotla

        internal class cmbVrstaRegulacijeKotla : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Boiler-regulation entries. Only records with PromjenjivaTemperatura make f_c
                // non-zero.
                string[] res = VrstaRegulacijeKotla_Collection.Instance.GetIdentifiedColumn<VrstaRegulacijeKotla_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbFaktorHidraulickeRavnoteze

        internal class cmbFaktorHidraulickeRavnoteze : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Hydraulic-balance factor entries for StrF_HB_Record.
                string[] res = F_HB_Collection.Instance.GetIdentifiedColumn<F_HB_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbFaktorGeneratoraTopline

        internal class cmbFaktorGeneratoraTopline : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Generator factor entries for StrF_G_PM_Record.
                string[] res = F_G_PM_Collection.Instance.GetIdentifiedColumn<F_G_PM_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbTipGeneratoraTopline

        internal class cmbTipGeneratoraTopline : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Generator-type entries. Their flags decide the Δp_g formula.
                string[] res = TipGeneratoraTopline_Collection.Instance.GetIdentifiedColumn<TipGeneratoraTopline_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbVrstaRegulacijePumpe

        internal class cmbVrstaRegulacijePumpe : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Pump-regulation entries supplying C_p1 and C_p2.
                string[] res = VrstaRegulacijePumpe_Collection.Instance.GetIdentifiedColumn<VrstaRegulacijePumpe_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbSmjestajCirkulacijskeCrpke

        internal class cmbSmjestajCirkulacijskeCrpke : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Pump-placement entries supplying k.
                string[] res = SmjestajCirkulacijskeCrpke_Collection.Instance.GetIdentifiedColumn<SmjestajCirkulacijskeCrpke_Record>("Naziv", "Id");
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbVrstaZgrade

        /// <summary>
        /// These texts carry no id prefix. StrB parses them as numbers with TryParse instead of
        /// cutting at a colon.
        /// </summary>
        internal class cmbVrstaZgrade : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The allowed values of b: 1 for new buildings, 2 for existing ones.
                string[] res = { "1", "2" };
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbVrstaDionice

        internal class cmbVrstaDionice : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                PodsustavRazvoda parent = context.Instance as PodsustavRazvoda;
                // bcr is dereferenced in the next step, so a null pipe-system record on the parent
                // throws here.
                BrojCijevi_Record bcr = parent.BrojCijevi_Record;

                string[] res;
                // A single-pipe system is offered only the interior section types. A two-pipe
                // system gets all of them.
                if (bcr.JednocijevniSustav)
                {
                    List<VrstaDionice_Record> lstObjects = VrstaDionice_Collection.Instance.GetUnutarnji();
                    res = VrstaDionice_Collection.Instance.GetIdentifiedColumn<VrstaDionice_Record>("Naziv", lstObjects, "Id");
                }
                else
                {
                    res = VrstaDionice_Collection.Instance.GetIdentifiedColumn<VrstaDionice_Record>("Naziv", "Id");
                }
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbBool

        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // These are the only texts the Str…Chk setters compare against. "Da" maps to true.
                string[] res = { "Da", "Ne" };
                return new StandardValuesCollection(res);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #endregion
    }
}
