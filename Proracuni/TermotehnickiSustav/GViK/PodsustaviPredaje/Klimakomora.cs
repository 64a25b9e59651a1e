/*
 * Keeps one row of the V3_Klimakomore table as an air handling unit that is linked either to a
 * heating system or to a cooling system, and to an air distribution subsystem. Constructors either
 * load an existing row or insert a new one. Input setters write each changed column straight back
 * through Spremi, which also raises ProracunChanged. AzurirajProracun looks up the casing U value
 * and the rotor drive power from shared collections, reads the monthly outputs of the linked
 * distribution subsystem, and fills the twelve-month result arrays. Those results are only as
 * current as the subsystem's own arrays at the moment it runs.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;

namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje
{
    /// <summary>
    /// The air handling unit of an air distribution subsystem (V3_Klimakomore), for heating or for
    /// cooling. Monthly it works out the casing transmission and leakage losses of the unit and the
    /// auxiliary energy of its heat recovery, rotor drive and humidifier, over the hours the air
    /// distribution runs.
    /// </summary>
    public class Klimakomora : Logika, IDatabaseObject
    {
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        /// <summary>
        /// Days per month from January at index 0 to December at index 11; February always counts
        /// 28 days, so a year totals 8760 hours.
        /// </summary>
        private static readonly int[] DaniUMjesecu = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        private int _id;
        private string _naziv = "";
        private SustavGrijanja _sustavGrijanja;
        private SustavHladenja _sustavHladenja;
        private PodsustavRazvodaZraka _podsustavRazvodaZraka;
        /// <summary>
        /// Input defaults that a new unit starts with until the user edits them: housing class 1,
        /// 20 m² of casing, 10 °C around the unit, 2 % leakage, and supply at 20 °C for heating and
        /// 16 °C for cooling.
        /// </summary>
        private int _idKlasaKucista = 1;
        private double _a_kucista = 20;
        private double _theta_okoline = 10;
        private int _uGrijanomProstoru;
        private double _udioPropustanja = 2;
        private double _theta_sup_H = 20;
        private double _theta_sup_C = 16;
        private int _povratTopline;
        private double _p_hru;
        private int _rotor;
        private int _idSnagaZaPogonRotora = 1;
        private int _ovlazivac;
        private double _p_mh;

        /// <summary>
        /// Each result array holds one value per month, with index m matching DaniUMjesecu.
        /// AzurirajProracun overwrites the arrays in place and never reallocates them.
        /// </summary>
        private double[] _t_uk_H = new double[12], _t_uk_C = new double[12], _t_H_op = new double[12], _t_C_op = new double[12];
        private double[] _beta_H = new double[12], _beta_C = new double[12];
        private double[] _theta_mech_sup_H = new double[12], _theta_mech_sup_C = new double[12];
        private double[] _q_heater_spec = new double[12], _q_cool_spec = new double[12];
        private double[] _q_H_tr = new double[12], _q_C_tr = new double[12], _q_H_leak = new double[12], _q_C_leak = new double[12];
        private double[] _q_H_ls = new double[12], _q_C_ls = new double[12], _q_H_rbl = new double[12], _q_C_rbl = new double[12];
        private double[] _t_hru_H = new double[12], _t_hru_C = new double[12], _t_rot_H = new double[12], _t_rot_C = new double[12];
        private double[] _w_hru_H = new double[12], _w_hru_C = new double[12], _w_rot_H = new double[12], _w_rot_C = new double[12];
        private double[] _w_mh_H = new double[12], _w_mh_C = new double[12];
        private double[] _q_hru_rvd_H = new double[12], _q_hru_rvd_C = new double[12], _q_hru_rbl_H = new double[12], _q_hru_rbl_C = new double[12];
        private double[] _q_rot_rvd_H = new double[12], _q_rot_rvd_C = new double[12], _q_rot_rbl_H = new double[12], _q_rot_rbl_C = new double[12];
        private double[] _q_mh_rvd_H = new double[12], _q_mh_rvd_C = new double[12], _q_mh_rbl_H = new double[12], _q_mh_rbl_C = new double[12];

        #region Constructors

        /// <summary>
        /// Fills the fields from the reader's current row. Closing the reader is left to the
        /// caller.
        /// </summary>
        public Klimakomora(DbDataReader dr)
        {
            SetupFields();
            InitializeObject(this, dr);
            InitializeErrorList();
        }

        /// <summary>
        /// Loads the unit with this Id; with no such row it keeps its defaults.
        /// </summary>
        public Klimakomora(int Id)
        {
            SetupFields();
            // The reader is closed whether or not a row was found, and the error list is set up in
            // both cases.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
                InitializeObject(this, dr);
            dr.Close();
            InitializeErrorList();
        }

        /// <summary>
        /// Creates a heating unit and inserts its row at once; the cooling link stays null, so all
        /// cooling results of this unit come out zero.
        /// </summary>
        public Klimakomora(SustavGrijanja sustavGrijanja, PodsustavRazvodaZraka podsustavRazvodaZraka)
        {
            SetupFields();
            _sustavGrijanja = sustavGrijanja;
            _podsustavRazvodaZraka = podsustavRazvodaZraka;
            Umetni();
        }

        /// <summary>
        /// Creates a cooling unit; the heating link stays null, so all heating results come out
        /// zero.
        /// </summary>
        public Klimakomora(SustavHladenja sustavHladenja, PodsustavRazvodaZraka podsustavRazvodaZraka)
        {
            SetupFields();
            _sustavHladenja = sustavHladenja;
            _podsustavRazvodaZraka = podsustavRazvodaZraka;
            Umetni();
        }

        /// <summary>
        /// The row is inserted first so that _id holds the generated key before Naziv is set.
        /// Because _id is then above zero, the Naziv setter writes the default name, such as
        /// "Klimakomora 7", to the new row.
        /// </summary>
        private void Umetni()
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();
            Naziv = "Klimakomora " + _id;
            InitializeErrorList();
            CheckObjectValidity();
        }

        private void SetupFields()
        {
            CorrespondingTable = "V3_Klimakomore";
        }

        /// <summary>
        /// Deletes the row of whatever object is passed in, not necessarily this one.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
        }

        /// <summary>
        /// While _id is 0 (no row yet) a setter only changes the field in memory: nothing is
        /// written and no ProracunChanged is raised.
        /// </summary>
        private void Spremi(string property)
        {
            if (_id > 0)
            {
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, property));
                OnProracunChanged();
            }
        }

        #endregion

        #region Input

        public override string ObjectName { get { return "Klimakomora"; } }

        [DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        [DisplayName("#"), Category(catOsnovniPodaci), ReadOnly(true)]
        public int Id { get { return _id; } set { _id = value; } }

        [DataBase(true), DisplayName("Naziv"), Category(catOsnovniPodaci)]
        public string Naziv
        {
            get { return _naziv; }
            // Unlike the other setters, a name change writes its column directly and raises no
            // ProracunChanged, since the name does not enter the calculation.
            set { if (_naziv != value) { _naziv = value; if (_id > 0) ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv")); } }
        }

        [Browsable(false)]
        public SustavGrijanja SustavGrijanja { get { return _sustavGrijanja; } }

        [Browsable(false)]
        public SustavHladenja SustavHladenja { get { return _sustavHladenja; } }

        [Browsable(false)]
        public PodsustavRazvodaZraka PodsustavRazvodaZraka { get { return _podsustavRazvodaZraka; } }

        [DataBase(true), Browsable(false)]
        public int IdSustaviGrijanja
        {
            get { return _sustavGrijanja != null ? _sustavGrijanja.Id : 0; }
            // Any value of 0 or less clears the link. Otherwise the system is looked up in the
            // shared collection, and an unknown id also leaves the link null.
            set { _sustavGrijanja = value > 0 ? SustavGrijanjaCollection.Instance.Find(value) : null; }
        }

        [DataBase(true), Browsable(false)]
        public int IdSustaviHladenja
        {
            get { return _sustavHladenja != null ? _sustavHladenja.Id : 0; }
            set { _sustavHladenja = value > 0 ? SustavHladenjaCollection.Instance.Find(value) : null; }
        }

        [DataBase(true), Browsable(false)]
        public int IdPodsustaviRazvodaZraka
        {
            get { return _podsustavRazvodaZraka != null ? _podsustavRazvodaZraka.Id : 0; }
            // Unlike the two links above, there is no check for zero here; the lookup result,
            // whatever it is, is stored as it stands.
            set { _podsustavRazvodaZraka = PodsustavRazvodaZrakaCollection.Instance.Find(value); }
        }

        [DataBase(true), Browsable(false)]
        public int IdKlasaKucista
        {
            get { return _idKlasaKucista; }
            // Only a changed id is written; the display name shown in StrKlasaKucista follows from
            // this id.
            set { if (_idKlasaKucista != value) { _idKlasaKucista = value; Spremi("IdKlasaKucista"); } }
        }

        [DisplayName("Klasa kućišta"), Description("Klasa toplinske propusnosti kućišta klimakomore (HRN EN 1886)."), Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbKlasaKucista))]
        public string StrKlasaKucista
        {
            get { KlasaKucista k = KlasaKucista_Collection.Instance.Find(_idKlasaKucista); return k != null ? k.Naziv : ""; }
            // A name not found in the collection is silently ignored and the current class stays.
            set { KlasaKucista k = KlasaKucista_Collection.Instance.Find(value); if (k != null) { IdKlasaKucista = k.Id; OnPropertyValueChanged(); } }
        }

        [DataBase(true), DisplayName("A_AHU [m²]"), Description("Površina kućišta klimakomore [m²]."), Category(catOsnovniPodaci)]
        public double A_kucista
        {
            get { return _a_kucista; }
            // Negative areas are rejected silently, and so is the value that is already set.
            set { if (_a_kucista != value && value >= 0) { _a_kucista = value; Spremi("A_kucista"); } }
        }

        [DataBase(true), DisplayName("θ_amb [°C]"), Description("Temperatura okoline klimakomore [°C]."), Category(catOsnovniPodaci)]
        public double Theta_okoline
        {
            get { return _theta_okoline; }
            set { if (_theta_okoline != value) { _theta_okoline = value; Spremi("Theta_okoline"); } }
        }

        [DataBase(true), Browsable(false)]
        public int UGrijanomProstoru
        {
            get { return _uGrijanomProstoru; }
            set { if (_uGrijanomProstoru != value) { _uGrijanomProstoru = value; Spremi("UGrijanomProstoru"); } }
        }

        [DataBase(true), DisplayName("Propuštanje [%]"), Description("Udio energije grijača/hladnjaka izgubljen propuštanjem kućišta [%]."), Category(catOsnovniPodaci)]
        public double UdioPropustanja
        {
            get { return _udioPropustanja; }
            // Only a percentage from 0 to 100 inclusive is accepted; other values leave the field
            // unchanged.
            set { if (_udioPropustanja != value && value >= 0 && value <= 100) { _udioPropustanja = value; Spremi("UdioPropustanja"); } }
        }

        [DataBase(true), DisplayName("θ_sup,H [°C]"), Description("Temperatura dobave zraka pri grijanju [°C]."), Category(catOsnovniPodaci)]
        public double Theta_sup_H
        {
            get { return _theta_sup_H; }
            set { if (_theta_sup_H != value) { _theta_sup_H = value; Spremi("Theta_sup_H"); } }
        }

        [DataBase(true), DisplayName("θ_sup,C [°C]"), Description("Temperatura dobave zraka pri hlađenju [°C]."), Category(catOsnovniPodaci)]
        public double Theta_sup_C
        {
            get { return _theta_sup_C; }
            set { if (_theta_sup_C != value) { _theta_sup_C = value; Spremi("Theta_sup_C"); } }
        }

        [DataBase(true), Browsable(false)]
        public int PovratTopline
        {
            get { return _povratTopline; }
            set { if (_povratTopline != value) { _povratTopline = value; Spremi("PovratTopline"); } }
        }

        [DataBase(true), DisplayName("P_hru [W]"), Description("Električna snaga pumpe/regulacije povrata topline [W]."), Category(catOsnovniPodaci)]
        public double P_hru
        {
            get { return _p_hru; }
            set { if (_p_hru != value && value >= 0) { _p_hru = value; Spremi("P_hru"); } }
        }

        [DataBase(true), Browsable(false)]
        public int Rotor
        {
            get { return _rotor; }
            set { if (_rotor != value) { _rotor = value; Spremi("Rotor"); } }
        }

        [DataBase(true), Browsable(false)]
        public int IdSnagaZaPogonRotora
        {
            get { return _idSnagaZaPogonRotora; }
            set { if (_idSnagaZaPogonRotora != value) { _idSnagaZaPogonRotora = value; Spremi("IdSnagaZaPogonRotora"); } }
        }

        [DataBase(true), Browsable(false)]
        public int Ovlazivac
        {
            get { return _ovlazivac; }
            set { if (_ovlazivac != value) { _ovlazivac = value; Spremi("Ovlazivac"); } }
        }

        [DataBase(true), DisplayName("P_mh [W]"), Description("Električna snaga ovlaživača [W]."), Category(catOsnovniPodaci)]
        public double P_mh
        {
            get { return _p_mh; }
            set { if (_p_mh != value && value >= 0) { _p_mh = value; Spremi("P_mh"); } }
        }

        #endregion

        #region Results

        /// <summary>
        /// The getters hand out the live arrays, so a caller that keeps a reference sees the values
        /// change after the next AzurirajProracun.
        /// </summary>
        [Browsable(false)] public double[] T_uk_H_GVIK { get { return _t_uk_H; } }
        [Browsable(false)] public double[] T_uk_C_GVIK { get { return _t_uk_C; } }
        [Browsable(false)] public double[] T_H_op { get { return _t_H_op; } }
        [Browsable(false)] public double[] T_C_op { get { return _t_C_op; } }
        [Browsable(false)] public double[] Beta_H_dis { get { return _beta_H; } }
        [Browsable(false)] public double[] Beta_C_dis { get { return _beta_C; } }
        [Browsable(false)] public double[] Theta_mech_sup_H { get { return _theta_mech_sup_H; } }
        [Browsable(false)] public double[] Theta_mech_sup_C { get { return _theta_mech_sup_C; } }
        [Browsable(false)] public double[] Q_heater_spec { get { return _q_heater_spec; } }
        [Browsable(false)] public double[] Q_cool_spec { get { return _q_cool_spec; } }
        [Browsable(false)] public double[] Q_H_AHU_tr_ls { get { return _q_H_tr; } }
        [Browsable(false)] public double[] Q_C_AHU_tr_ls { get { return _q_C_tr; } }
        [Browsable(false)] public double[] Q_H_AHU_leak_ls { get { return _q_H_leak; } }
        [Browsable(false)] public double[] Q_C_AHU_leak_ls { get { return _q_C_leak; } }
        [Browsable(false)] public double[] Q_H_AHU_ls { get { return _q_H_ls; } }
        [Browsable(false)] public double[] Q_C_AHU_ls { get { return _q_C_ls; } }
        [Browsable(false)] public double[] Q_H_AHU_rbl { get { return _q_H_rbl; } }
        [Browsable(false)] public double[] Q_C_AHU_rbl { get { return _q_C_rbl; } }
        [Browsable(false)] public double[] T_hru_op_H { get { return _t_hru_H; } }
        [Browsable(false)] public double[] T_hru_op_C { get { return _t_hru_C; } }
        [Browsable(false)] public double[] T_rot_op_H { get { return _t_rot_H; } }
        [Browsable(false)] public double[] T_rot_op_C { get { return _t_rot_C; } }
        [Browsable(false)] public double[] W_Ve_aux_hru_H { get { return _w_hru_H; } }
        [Browsable(false)] public double[] W_Ve_aux_hru_C { get { return _w_hru_C; } }
        [Browsable(false)] public double[] W_Ve_aux_rot_H { get { return _w_rot_H; } }
        [Browsable(false)] public double[] W_Ve_aux_rot_C { get { return _w_rot_C; } }
        [Browsable(false)] public double[] W_H_Ve_aux_mh { get { return _w_mh_H; } }
        [Browsable(false)] public double[] W_C_Ve_aux_mh { get { return _w_mh_C; } }
        [Browsable(false)] public double[] Q_Ve_aux_hru_rvd_H { get { return _q_hru_rvd_H; } }
        [Browsable(false)] public double[] Q_Ve_aux_hru_rvd_C { get { return _q_hru_rvd_C; } }
        [Browsable(false)] public double[] Q_Ve_aux_hru_rbl_H { get { return _q_hru_rbl_H; } }
        [Browsable(false)] public double[] Q_Ve_aux_hru_rbl_C { get { return _q_hru_rbl_C; } }
        [Browsable(false)] public double[] Q_Ve_aux_rot_rvd_H { get { return _q_rot_rvd_H; } }
        [Browsable(false)] public double[] Q_Ve_aux_rot_rvd_C { get { return _q_rot_rvd_C; } }
        [Browsable(false)] public double[] Q_Ve_aux_rot_rbl_H { get { return _q_rot_rbl_H; } }
        [Browsable(false)] public double[] Q_Ve_aux_rot_rbl_C { get { return _q_rot_rbl_C; } }
        [Browsable(false)] public double[] Q_H_mh_aux_rvd { get { return _q_mh_rvd_H; } }
        [Browsable(false)] public double[] Q_C_mh_aux_rvd { get { return _q_mh_rvd_C; } }
        [Browsable(false)] public double[] Q_H_mh_aux_rbl { get { return _q_mh_rbl_H; } }
        [Browsable(false)] public double[] Q_C_mh_aux_rbl { get { return _q_mh_rbl_C; } }

        #endregion

        #region Calculation

        /// <summary>
        /// Monthly losses and auxiliary energy; the unit runs in the months its air distribution
        /// delivers heat (heating) or cold (cooling).
        /// </summary>
        public void AzurirajProracun()
        {
            // An unknown housing class gives U = 0, which makes both casing transmission losses
            // zero for every month.
            KlasaKucista klasa = KlasaKucista_Collection.Instance.Find(_idKlasaKucista);
            double u = klasa != null ? klasa.U : 0;
            // An unknown rotor power record gives zero rotor drive energy even when Rotor is 1.
            SnagaZaPogonRotora_Record rot = SnagaZaPogonRotora_Collection.Instance.Find(_idSnagaZaPogonRotora);
            double p_rot = rot != null ? rot.P_el_av_rot : 0;
            // b is 0 only when UGrijanomProstoru is 1; any other value, the default 0 included,
            // gives 1. It is used below as (1 - b) to decide whether the casing transmission loss
            // is recoverable.
            double b = _uGrijanomProstoru == 1 ? 0 : 1;
            PodsustavRazvodaZraka r = _podsustavRazvodaZraka;

            for (int m = 0; m < 12; m++)
            {
                double sati = DaniUMjesecu[m] * 24.0;
                // The heating output is read only when the unit is linked to a heating system, and
                // the cooling output only when it is linked to a cooling system. The other mode
                // therefore stays zero all year.
                double q_H_out = r != null && _sustavGrijanja != null ? r.Q_H_dis_out[m] : 0;
                double q_C_out = r != null && _sustavHladenja != null ? r.Q_C_dis_out[m] : 0;

                _t_uk_H[m] = sati;
                _t_uk_C[m] = sati;
                // The operating time is all or nothing: the whole month when the subsystem
                // delivered anything, otherwise zero. As a result beta below is always exactly 0
                // or 1, and since sati is never zero the division cannot fail.
                _t_H_op[m] = q_H_out > 0 ? sati : 0;
                _t_C_op[m] = q_C_out > 0 ? sati : 0;
                _beta_H[m] = _t_H_op[m] / sati;
                _beta_C[m] = _t_C_op[m] / sati;
                // The supply temperature is reported only for months in operation and is 0
                // otherwise; the loss formulas below still use the configured supply temperatures
                // directly.
                _theta_mech_sup_H[m] = _t_H_op[m] > 0 ? _theta_sup_H : 0;
                _theta_mech_sup_C[m] = _t_C_op[m] > 0 ? _theta_sup_C : 0;
                _q_heater_spec[m] = r != null ? r.Q_heater_spec[m] : 0;
                _q_cool_spec[m] = r != null ? r.Q_cool_spec[m] : 0;

                // The loss is U × area × temperature difference × hours, with W·h divided by 1000
                // to give kWh. January with defaults and U = 1: 1 × 20 × (20 − 10) × 744 / 1000 =
                // 148.8. A surrounding temperature above the supply temperature would go negative
                // and is clamped to 0.
                _q_H_tr[m] = Math.Max(0, u * _a_kucista * (_theta_sup_H - _theta_okoline) * _t_H_op[m] / 1000.0);
                // For cooling the difference is reversed. With the defaults, (10 − 16) × ... is
                // negative, so the cooling transmission loss is clamped to 0 unless the
                // surroundings are warmer than the cooling supply temperature.
                _q_C_tr[m] = Math.Max(0, u * _a_kucista * (_theta_okoline - _theta_sup_C) * _t_C_op[m] / 1000.0);
                // Leakage is a percentage of the monthly heater energy reported by the
                // distribution subsystem; with the default 2 % and 1000 kWh that gives 20. It is
                // zero in months without operation or without a subsystem.
                _q_H_leak[m] = _t_H_op[m] > 0 && r != null ? _udioPropustanja / 100.0 * r.Q_heater_m[m] : 0;
                _q_C_leak[m] = _t_C_op[m] > 0 && r != null ? _udioPropustanja / 100.0 * r.Q_cool_m[m] : 0;
                _q_H_ls[m] = _q_H_tr[m] + _q_H_leak[m];
                _q_C_ls[m] = _q_C_tr[m] + _q_C_leak[m];
                // Only the transmission part is recoverable, and only when b is 0 (unit in a
                // heated space): then rbl equals tr, otherwise (1 − b) = 0 gives 0. Leakage is
                // never recoverable.
                _q_H_rbl[m] = (1 - b) * _q_H_tr[m];
                _q_C_rbl[m] = (1 - b) * _q_C_tr[m];

                // Heat recovery and the rotor run exactly during the unit's operating hours of the
                // matching mode, or not at all.
                _t_hru_H[m] = _povratTopline == 1 ? _t_H_op[m] : 0;
                _t_hru_C[m] = _povratTopline == 1 ? _t_C_op[m] : 0;
                _t_rot_H[m] = _rotor == 1 ? _t_H_op[m] : 0;
                _t_rot_C[m] = _rotor == 1 ? _t_C_op[m] : 0;
                // Power in W times hours divided by 1000 gives kWh. For example, P_hru = 50 W over
                // a 720-hour month gives 36.
                _w_hru_H[m] = _p_hru * _t_hru_H[m] / 1000.0;
                _w_hru_C[m] = _p_hru * _t_hru_C[m] / 1000.0;
                _w_rot_H[m] = p_rot * _t_rot_H[m] / 1000.0;
                _w_rot_C[m] = p_rot * _t_rot_C[m] / 1000.0;
                // The humidifier uses the same operating hours as the unit, so it also counts in
                // cooling months when Ovlazivac is 1.
                _w_mh_H[m] = _ovlazivac == 1 ? _p_mh * _t_H_op[m] / 1000.0 : 0;
                _w_mh_C[m] = _ovlazivac == 1 ? _p_mh * _t_C_op[m] / 1000.0 : 0;

                // The drive energy ends up as heat in the air stream; what the casing gives off
                // reaches the space only when the unit stands in a heated space.
                _q_hru_rvd_H[m] = _w_hru_H[m];
                _q_hru_rvd_C[m] = _w_hru_C[m];
                _q_rot_rvd_H[m] = _w_rot_H[m];
                _q_rot_rvd_C[m] = _w_rot_C[m];
                _q_mh_rvd_H[m] = _w_mh_H[m];
                _q_mh_rvd_C[m] = _w_mh_C[m];
                // Unlike the casing loss, the auxiliary energies are never marked recoverable, not
                // even when the unit stands in a heated space; the whole amount is booked as
                // recovered into the air stream.
                _q_hru_rbl_H[m] = 0;
                _q_hru_rbl_C[m] = 0;
                _q_rot_rbl_H[m] = 0;
                _q_rot_rbl_C[m] = 0;
                _q_mh_rbl_H[m] = 0;
                _q_mh_rbl_C[m] = 0;
            }
        }

        /// <summary>
        /// Hides the power inputs whose switch is off, and the supply temperature of a mode the
        /// unit is not linked to. It has to be called again after those switches or links change.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            MakePropertyBrowsable(this, "P_hru", _povratTopline == 1);
            MakePropertyBrowsable(this, "P_mh", _ovlazivac == 1);
            MakePropertyBrowsable(this, "Theta_sup_H", _sustavGrijanja != null);
            MakePropertyBrowsable(this, "Theta_sup_C", _sustavHladenja != null);
        }

        #endregion

        #region Events

        public event EventHandler ProracunChanged;

        /// <summary>
        /// The event fires only when someone is subscribed, the global events flag is set and the
        /// application is not in its Loading state. A change made while loading therefore triggers
        /// no recalculation.
        /// </summary>
        public void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProracunChanged(this, null);
        }

        #endregion

        /// <summary>
        /// Offers the names of all housing classes in the shared collection as a drop-down list.
        /// Because the list is exclusive, the property grid accepts only those names, which are
        /// then resolved back to an id in the StrKlasaKucista setter.
        /// </summary>
        internal class cmbKlasaKucista : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = new System.Collections.Generic.List<string>();
                foreach (KlasaKucista k in KlasaKucista_Collection.Instance)
                    list.Add(k.Naziv);
                return new StandardValuesCollection(list.ToArray());
            }
        }
    }
}
