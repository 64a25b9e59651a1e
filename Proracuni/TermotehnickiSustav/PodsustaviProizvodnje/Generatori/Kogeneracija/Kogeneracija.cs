/*
 * Stores one combined heat and power unit as a row of V3_Kogeneracije and computes its annual
 * energy balance. The reader constructor loads an existing row. The other constructor inserts a
 * new row with the default plant type and fuel, names it after its new id, and creates an all-zero
 * load profile. Input setters check their range and then save just their own column through
 * Spremi, which also raises ProracunChanged. AzurirajProracun reads the subsystem's monthly demand
 * and the load profile each time and overwrites every result field. The str properties format
 * those results for display.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.RezultatProracuna;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    /// <summary>
    /// A combined heat and power unit of a generation subsystem (V3_Kogeneracije). Its load profile
    /// (PostociOpterecenja: days of the year at 0 %, 10 %, ... 100 % load, drawn from the budget
    /// NeiskoristeniDani) gives its equivalent full-load hours; over the year it covers as much of
    /// the subsystem's heat as its thermal power allows in those hours, and the rest (Q_H_bu,
    /// Q_W_bu) is left to the backup generators. Fuel, electricity and losses follow from the
    /// annual thermal and electrical efficiencies of its plant type.
    /// </summary>
    public class Kogeneracija : Logika, IDatabaseObject
    {
        /// <summary>
        /// The number prefixes decide the category order, because the property grid sorts
        /// categories alphabetically.
        /// </summary>
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catRezultati = "02. Rezultati proračuna";

        private int _id;
        private string _naziv = "";
        private PodsustavProizvodnje _podsustavProizvodnje;
        private int _idTipPostrojenja;
        private int _idPrimarnaEnergijaEnergent;
        /// <summary>
        /// A new unit starts with 10 kW of thermal power.
        /// </summary>
        private double _fi_chp = 10;
        private double _eta_T_chp_an;
        private double _eta_el_chp_an;
        /// <summary>
        /// At the start, all 365 days are still unassigned.
        /// </summary>
        private double _neiskoristeniDani = 365;
        private double _p_chp_aux;

        private double _q_H_gnr_out, _q_W_gnr_out, _q_chp_gen_out, _q_H_bu, _q_W_bu;
        private double _e_chp_gen_in, _e_el_chp_out, _q_chp_gen_ls, _q_chp_gen_ls_rbl, _w_chp_gen_aux;

        #region Constructors

        public Kogeneracija(DbDataReader dr)
        {
            // CorrespondingTable has to be set before any database read or insert uses it.
            SetupFields();
            InitializeObject(this, dr);
            InitializeErrorList();
        }

        /// <summary>
        /// This constructor creates a new unit in the database. If no default plant type or fuel
        /// exists, the ids and efficiencies stay 0.
        /// </summary>
        public Kogeneracija(PodsustavProizvodnje podsustavProizvodnje)
        {
            SetupFields();
            _podsustavProizvodnje = podsustavProizvodnje;
            TipPostrojenja tip = TipPostrojenja_Collection.Instance.GetDefault();
            if (tip != null)
            {
                _idTipPostrojenja = tip.Id;
                // The fields are set directly, because the row does not exist yet. The insert
                // below writes these values.
                _eta_T_chp_an = tip.ToplinskaIskoristivost.Vrijednost;
                _eta_el_chp_an = tip.ElektricnaIskoristivost.Vrijednost;
            }
            PrimarnaEnergijaEnergent energent = PrimarnaEnergijaEnergentCollection.Instance.GetDefaultEnergentForKogeneracija();
            if (energent != null)
                _idPrimarnaEnergijaEnergent = energent.Id;
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            // Naziv is set after the id is known, so its setter also updates the row. For example,
            // id 7 becomes "Kogeneracija 7".
            _id = ManageDB.GetLastInsertedId();
            Naziv = "Kogeneracija " + _id;
            // The profile starts as eleven zeros, one for each load level from 0 % to 100 %.
            PostotneVrijednosti_Collection.Instance.Add(new PostociOpterecenja(this, new float[11]));
            InitializeErrorList();
            CheckObjectValidity();
        }

        private void SetupFields()
        {
            CorrespondingTable = "V3_Kogeneracije";
        }

        /// <summary>
        /// This deletes the row of the object passed in, which is not necessarily this one.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
        }

        /// <summary>
        /// Spremi does nothing until the object has a database id. After that it saves one column
        /// and signals that the results are out of date.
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

        public override string ObjectName { get { return "Kogeneracija"; } }

        [DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        [DisplayName("#"), Category(catOsnovniPodaci), ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataBase(true)]
        [DisplayName("Naziv"), Category(catOsnovniPodaci)]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    // A rename is saved but does not raise ProracunChanged, since the name does
                    // not enter the calculation.
                    if (_id > 0)
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        [Browsable(false)]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get { return _podsustavProizvodnje; }
        }

        [DataBase(true), Browsable(false)]
        public int IdPodsustaviProizvodnje
        {
            // This returns 0 when there is no subsystem.
            get { return _podsustavProizvodnje != null ? _podsustavProizvodnje.Id : 0; }
            set { _podsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.Find(value); }
        }

        [DataBase(true), Browsable(false)]
        public int IdTipPostrojenja
        {
            get { return _idTipPostrojenja; }
            set { if (_idTipPostrojenja != value) { _idTipPostrojenja = value; Spremi("IdTipPostrojenja"); } }
        }

        /// <summary>
        /// Choosing a plant type resets both annual efficiencies to the type's typical values.
        /// </summary>
        [DisplayName("Tip postrojenja"), Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbTipPostrojenja))]
        public string StrTipPostrojenja
        {
            get
            {
                TipPostrojenja tip = TipPostrojenja_Collection.Instance.Find(_idTipPostrojenja);
                return tip != null ? tip.Naziv : "";
            }
            set
            {
                // An unknown name is ignored.
                TipPostrojenja tip = TipPostrojenja_Collection.Instance.Find(value);
                if (tip != null)
                {
                    IdTipPostrojenja = tip.Id;
                    // The efficiency setters keep their range checks, so a type value outside a
                    // range leaves the earlier efficiency in place.
                    Eta_T_chp_an = tip.ToplinskaIskoristivost.Vrijednost;
                    Eta_el_chp_an = tip.ElektricnaIskoristivost.Vrijednost;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdPrimarnaEnergijaEnergent
        {
            get { return _idPrimarnaEnergijaEnergent; }
            set { if (_idPrimarnaEnergijaEnergent != value) { _idPrimarnaEnergijaEnergent = value; Spremi("IdPrimarnaEnergijaEnergent"); } }
        }

        [Browsable(false)]
        public int IdEnergenta
        {
            // This returns the same id as IdPrimarnaEnergijaEnergent, but read-only.
            get { return _idPrimarnaEnergijaEnergent; }
        }

        [Browsable(false)]
        public PrimarnaEnergijaEnergent Energent
        {
            get { return PrimarnaEnergijaEnergentCollection.Instance.Find(_idPrimarnaEnergijaEnergent); }
        }

        [DataBase(true)]
        [DisplayName("Φ_chp [kW]"), Description("Nazivna toplinska snaga kogeneracijskog postrojenja [kW]."), Category(catOsnovniPodaci)]
        public double Fi_chp
        {
            get { return _fi_chp; }
            // A negative power, or the same value again, is ignored.
            set { if (_fi_chp != value && value >= 0) { _fi_chp = value; Spremi("Fi_chp"); } }
        }

        [DataBase(true)]
        [DisplayName("η_T,chp,an [%]"), Description("Godišnja toplinska iskoristivost [%]."), Category(catOsnovniPodaci)]
        public double Eta_T_chp_an
        {
            get { return _eta_T_chp_an; }
            // Thermal efficiency must lie in (0, 100], because it is a divisor in
            // AzurirajProracun. Electrical efficiency is checked against [0, 100).
            set { if (_eta_T_chp_an != value && value > 0 && value <= 100) { _eta_T_chp_an = value; Spremi("Eta_T_chp_an"); } }
        }

        [DataBase(true)]
        [DisplayName("η_el,chp,an [%]"), Description("Godišnja električna iskoristivost [%]."), Category(catOsnovniPodaci)]
        public double Eta_el_chp_an
        {
            get { return _eta_el_chp_an; }
            set { if (_eta_el_chp_an != value && value >= 0 && value < 100) { _eta_el_chp_an = value; Spremi("Eta_el_chp_an"); } }
        }

        /// <summary>
        /// Days of the year not yet given a load level in the load profile.
        /// </summary>
        [DataBase(true)]
        [DisplayName("Neraspoređeni dani"), Description("Broj dana u godini kojima još nije zadano opterećenje postrojenja."), Category(catOsnovniPodaci), ReadOnly(true)]
        public double NeiskoristeniDani
        {
            get { return _neiskoristeniDani; }
            // Values outside 0 to 365 are ignored.
            set { if (_neiskoristeniDani != value && value >= 0 && value <= 365) { _neiskoristeniDani = value; Spremi("NeiskoristeniDani"); } }
        }

        /// <summary>
        /// The load profile: days of the year at 0 %, 10 %, ... 100 % load.
        /// </summary>
        [DisplayName("Opterećenje (dani)"), Description("Broj dana u godini pri opterećenju 0 %, 10 %, ... 100 %."), Category(catOsnovniPodaci)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PostotneVrijednosti Opterecenje
        {
            get
            {
                // The profile is looked up by this unit's id and by the load-profile kind. It is
                // null if there is none.
                PostotneVrijednosti opterecenje = PostotneVrijednosti_Collection.Instance.Find(_id, (int)PostotneVrijednosti.VrstaPostotnih.Opterecenje);
                // A profile read from the database learns here whose day budget it draws on.
                if (opterecenje != null)
                    opterecenje._kogeneracija = this;
                return opterecenje;
            }
        }

        [DataBase(true)]
        [DisplayName("P_chp,aux [kW]"), Description("Snaga pomoćnih uređaja postrojenja u pogonu [kW]."), Category(catOsnovniPodaci)]
        public double P_chp_aux
        {
            get { return _p_chp_aux; }
            set { if (_p_chp_aux != value && value >= 0) { _p_chp_aux = value; Spremi("P_chp_aux"); } }
        }

        #endregion

        #region Results

        [Browsable(false)] public double Q_H_gnr_out { get { return _q_H_gnr_out; } }
        [Browsable(false)] public double Q_W_gnr_out { get { return _q_W_gnr_out; } }
        [Browsable(false)] public double Q_chp_gen_out { get { return _q_chp_gen_out; } }
        [Browsable(false)] public double Q_H_bu { get { return _q_H_bu; } }
        [Browsable(false)] public double Q_W_bu { get { return _q_W_bu; } }
        [Browsable(false)] public double E_chp_gen_in { get { return _e_chp_gen_in; } }
        [Browsable(false)] public double E_el_chp_out { get { return _e_el_chp_out; } }
        [Browsable(false)] public double Q_chp_gen_ls { get { return _q_chp_gen_ls; } }
        [Browsable(false)] public double Q_chp_gen_ls_rbl { get { return _q_chp_gen_ls_rbl; } }
        [Browsable(false)] public double W_chp_gen_aux { get { return _w_chp_gen_aux; } }

        /// <summary>
        /// These format values with two decimals for display. They are only as recent as the last
        /// AzurirajProracun.
        /// </summary>
        [Browsable(false)] public string strEta_T_chp_an { get { return string.Format("{0:0.00}", _eta_T_chp_an); } }
        [Browsable(false)] public string strEta_el_chp_an { get { return string.Format("{0:0.00}", _eta_el_chp_an); } }
        [Browsable(false)] public string strQ_chp_gen_ls { get { return string.Format("{0:0.00}", _q_chp_gen_ls); } }
        [Browsable(false)] public string strQ_chp_gen_ls_rbl { get { return string.Format("{0:0.00}", _q_chp_gen_ls_rbl); } }
        [Browsable(false)] public string strQ_chp_gen_out { get { return string.Format("{0:0.00}", _q_chp_gen_out); } }
        [Browsable(false)] public string strQ_H_W_gen_out { get { return string.Format("{0:0.00}", _q_H_gnr_out + _q_W_gnr_out); } }
        [Browsable(false)] public string strW_chp_gen_aux { get { return string.Format("{0:0.00}", _w_chp_gen_aux); } }
        [Browsable(false)] public string strQ_H_bu { get { return string.Format("{0:0.00}", _q_H_bu); } }
        [Browsable(false)] public string strQ_W_bu { get { return string.Format("{0:0.00}", _q_W_bu); } }
        [Browsable(false)] public string strE_el_chp_out { get { return string.Format("{0:0.00}", _e_el_chp_out); } }

        [Browsable(false)]
        public string strE_prim
        {
            get
            {
                PrimarnaEnergijaEnergent energent = Energent;
                // Primary energy is the fuel input times the fuel's factor. With no fuel it shows
                // 0.00.
                return string.Format("{0:0.00}", energent != null ? _e_chp_gen_in * energent.Faktor : 0.0);
            }
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Annual balance from the heat the subsystem must deliver (its monthly Q_H and Q_W).
        /// </summary>
        public void AzurirajProracun()
        {
            // The annual heating and hot-water demand come from the subsystem's monthly arrays.
            // Both are 0 when there is no subsystem.
            _q_H_gnr_out = _podsustavProizvodnje != null ? SharedGlobals.IzracunajGodisnjuVrijednost(_podsustavProizvodnje.Q_H_gnr_out_m, true) : 0;
            _q_W_gnr_out = _podsustavProizvodnje != null ? SharedGlobals.IzracunajGodisnjuVrijednost(_podsustavProizvodnje.Q_W_gnr_out_m, true) : 0;
            double potreba = _q_H_gnr_out + _q_W_gnr_out;

            // Equivalent full-load hours of the load profile: index i holds the days at i*10 % load.
            double t_chp = 0;
            PostotneVrijednosti opterecenje = Opterecenje;
            if (opterecenje != null)
                for (int i = 0; i < 11; i++)
                    t_chp += opterecenje.Vrijednosti[i] * 24.0 * i / 10.0;
            // The output is the thermal power times the full-load hours, capped at the demand. For
            // example, 10 kW × 1200 h = 12000, against a demand of 20000.
            _q_chp_gen_out = Math.Min(_fi_chp * t_chp, potreba);

            // Continuing the example, 12000 / 20000 = 0.6. Heating and hot water each leave 40 %
            // to backup, and with no demand the share is 0, so all of it goes to backup.
            double udioPokrivenosti = potreba > 0 ? _q_chp_gen_out / potreba : 0;
            _q_H_bu = _q_H_gnr_out * (1 - udioPokrivenosti);
            _q_W_bu = _q_W_gnr_out * (1 - udioPokrivenosti);

            // For example, 12000 at 60 % needs 20000 of fuel. At 30 % electrical efficiency that
            // fuel gives 6000 of electricity, which leaves 2000 of losses. Negative losses are
            // clamped to 0.
            _e_chp_gen_in = _eta_T_chp_an > 0 ? _q_chp_gen_out / (_eta_T_chp_an / 100.0) : 0;
            _e_el_chp_out = _e_chp_gen_in * _eta_el_chp_an / 100.0;
            _q_chp_gen_ls = Math.Max(0, _e_chp_gen_in - _q_chp_gen_out - _e_el_chp_out);
            // Recoverable losses are always 0.
            _q_chp_gen_ls_rbl = 0;
            // The operating hours are the output divided by the power. For example, 12000 / 10 =
            // 1200 h, so 0.5 kW of auxiliary power uses 600.
            double t_rada = _fi_chp > 0 ? _q_chp_gen_out / _fi_chp : 0;
            _w_chp_gen_aux = _p_chp_aux * t_rada;
        }

        public void HandlePropertiesVisibility()
        {
            // The plant type choice is shown only when at least one type exists.
            MakePropertyBrowsable(this, "StrTipPostrojenja", TipPostrojenja_Collection.Instance.Count > 0);
        }

        #endregion

        #region Events

        public event EventHandler ProracunChanged;

        public void OnProracunChanged()
        {
            // The event fires only when it has subscribers, global events are enabled and no bulk
            // operation is running.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.BulkOperationActive)
                ProracunChanged(this, null);
        }

        #endregion

        /// <summary>
        /// This turns the plant type property into a fixed drop-down of type names. The
        /// StrTipPostrojenja setter maps the chosen name back to a type.
        /// </summary>
        internal class cmbTipPostrojenja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = new System.Collections.Generic.List<string>();
                foreach (TipPostrojenja t in TipPostrojenja_Collection.Instance)
                    list.Add(t.Naziv);
                return new StandardValuesCollection(list.ToArray());
            }
        }
    }
}
