using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using cmbBool = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.cmbBool;
using Basics;
using DataBase;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja;
using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.Zone;

namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda
{
    /// <summary>
    /// Monthly model of an air-duct distribution subsystem that belongs to exactly one heating or
    /// one cooling system. Every monthly array holds 12 entries, index 0 to 11. Each persisted
    /// setter writes its own column to the database straight away through ManageDB.
    /// </summary>
    public class PodsustavRazvodaZraka : Logika, IDatabaseObject
    {
        #region Constants

        /// <summary>
        /// Water density in kg/m³ and specific heat in kJ/(kg·K) feed Izracunaj_V_des, which turns
        /// the cooling generator power into a design water flow; with 100 kW and a 6 K spread they
        /// give about 14.33 m³/h.
        /// </summary>
        private const float _ro_voda = 1000;
        private const float _c_p_voda = 4.187f;

        /// <summary>
        /// The numeric prefixes on the category names keep the groups in order in the property
        /// grid, which sorts categories by name. Both fan groups carry the 05 prefix with a
        /// sub-number, so they sort after the energy-factor group.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catToplinskiGubici = "02. Toplinski gubici";
        public const string catIskoristiviGubici = "03. Iskoristivi toplinski gubici";
        protected const string catProjektniPadTlaka = "04. Projektni pad tlaka i pom. energ. za pogon pumpe";
        protected const string catFaktorEnergetskogUtroska = "05. Faktor energetskog utroška";
        public const string catVentilatoriTlacni = "05.1. Ventilatori u kanalskom razvodu - tlačni";
        public const string catVentilatori = "05.2. Ventilatori u kanalskom razvodu - odsisni";

        #endregion

        #region Properties

        #region Common

        // Inherited from IDatabaseObject
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public override string ObjectName
        {
            // Returns the same fixed label for heating and cooling instances; the attributes above
            // keep it out of the grid in every view, so it is seen only by code that reads it, not
            // by users editing in the grid.
            get { return "Podsustav razvoda"; }
        }

        // Inherited from IDatabaseObject
        private int _id;
        /// <summary>
        /// Primary key filled by the database. The creating constructors write _id directly from
        /// GetLastInsertedId, and the loading ones leave it to the row loader; the protected setter
        /// raises a value-changed notice but, unlike the other persisted setters, issues no UPDATE.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("#")]
        [Description("Identifikacijski broj.")]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        #endregion

        #region 01. Osnovni podaci

        private string _naziv;
        [Category(catOsnovniPodaci)]
        [DisplayName("Naziv")]
        [Description("Naziv podsustava razvoda.")]
        [DefaultValue("Podsustava razvoda")]
        [Browsable(true)]
        [DataBase(true)]
        [ReadOnly(false)]
        public string Naziv
        {
            get
            {
                // An empty name means no custom name was given. The default name is then built
                // from the type of the owning system.
                if (_naziv == "")
                {
                    string retVal = "Podsustav razvoda zraka";
                    if (SustavHladenja != null)
                    {
                        retVal += " hlađenja";
                    }
                    else
                    {
                        retVal += " grijanja";
                    }
                    return retVal;
                }
                else
                {
                    return _naziv;
                }
            }
            // The comparison is against the raw field, not the getter's generated text, so typing
            // the generated name while the field is empty stores it as a custom name and pins it;
            // a later owner change no longer alters the label. A name change only notifies and
            // persists; it does not raise ProracunChange, so no recalculation runs.
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Naziv)));
                }
            }
        }

        private SustavGrijanja _sustavGrijanja;
        [Browsable(false)]
        public SustavGrijanja SustavGrijanja
        {
            get { return _sustavGrijanja; }
            // Owner changes refresh which grid rows are shown, since most rows depend on which
            // owner is set, and they write only the Id column. They do not call OnProracunChange,
            // so the monthly results keep the old owner's values until some calculation input
            // changes or AzurirajProracun is called.
            set
            {
                if (!ReferenceEquals(_sustavGrijanja, value))
                {
                    _sustavGrijanja = value;
                    HandlePropertiesVisibility();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdSustaviGrijanja)));
                }
            }
        }

        /// <summary>
        /// Database view of the heating owner, 0 when none is set. Assigning it resolves the object
        /// through SustavGrijanjaCollection.Find and routes through the SustavGrijanja setter,
        /// which writes the Id column back; if Find yields null the owner is cleared and 0 is
        /// stored.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdSustaviGrijanja
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Id;
                }
                return 0;
            }
            set
            {
                SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Read-only label for the heating owner, empty text when there is none.
        /// HandlePropertiesVisibility shows it only while SustavGrijanja is set, so a cooling
        /// subsystem hides it.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Sustav grijanja")]
        [Description("Sustav grijanja kojem pripada razvod PTV.")]
        [ReadOnly(true)]
        [DefaultValue("")]
        [Hidable(true)]
        [Browsable(true)]
        public string StrSustavGrijanja
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Naziv;
                }
                return "";
            }
        }

        /// <summary>
        /// Cooling counterpart of SustavGrijanja. Besides choosing which owner side most getters
        /// read, a non-null value is what enables the pump chain in AzurirajProracun and the
        /// production lookup in Dohvati_Fi_C_gen.
        /// </summary>
        private SustavHladenja _sustavHladenja;
        [Browsable(false)]
        public SustavHladenja SustavHladenja
        {
            get { return _sustavHladenja; }
            set
            {
                if (!ReferenceEquals(_sustavHladenja, value))
                {
                    _sustavHladenja = value;
                    HandlePropertiesVisibility();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdSustaviHladenja)));
                }
            }
        }

        /// <summary>
        /// Same pattern as IdSustaviGrijanja, resolved through SustavHladenjaCollection; 0 means no
        /// cooling owner.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdSustaviHladenja
        {
            get
            {
                if (SustavHladenja != null)
                {
                    return SustavHladenja.Id;
                }
                return 0;
            }
            set
            {
                SustavHladenja = SustavHladenjaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Shown only for a cooling owner; empty text when SustavHladenja is null.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Sustav hlađenja")]
        [Description("Sustav grijanja kojem pripada razvod PTV.")]
        [ReadOnly(true)]
        [DefaultValue("")]
        [Hidable(true)]
        [Browsable(true)]
        public string StrSustavHladenja
        {
            get
            {
                if (SustavHladenja != null)
                {
                    return SustavHladenja.Naziv;
                }
                return "";
            }
        }

        /// <summary>
        /// Searches the emission subsystems on every read and returns the first whose
        /// SustavHladenja is the same reference as this one's. For a heating owner both sides
        /// compare null, so the first emission subsystem with no cooling owner is matched.
        /// Azuriraj_Q_dis_f_ls reads it once per month, so each recalculation makes twelve
        /// searches.
        /// </summary>
        [Browsable(false)]
        public PodsustavPredajeGViK PodsustavPredajeGVIK
        {
            get
            {
                return PodsustavPredajeGViKCollection.Instance.GetList<PodsustavPredajeGViK>().Find(
                       predaja => predaja.SustavHladenja == SustavHladenja);
            }
        }

        /// <summary>
        /// Reached through TermotehnickiSustav, so it carries the same requirement that one owner
        /// is set; most Azuriraj steps read supply and exhaust flows, leakage flows and hourly
        /// profiles through this property.
        /// </summary>
        [Browsable(false)]
        public Ventilacija Ventilacija
        {
            get
            {
                return TermotehnickiSustav.Ventilacija;
            }
        }

        [Browsable(false)]
        public TermotehnickiSustav TermotehnickiSustav
        {
            get
            {
                // This assumes one of the two systems is set. If both are null, it throws.
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.TermotehnickiSustav;
                }
                return SustavHladenja.TermotehnickiSustav;
            }
        }

        /// <summary>
        /// Zone of the ventilation object. Azuriraja_T_fan_uk takes the use days from here, while
        /// the hour window in Azuriraj_Theta_mech_sup and Azuriraj_V_mech_sup_tot comes from
        /// TermotehnickiSustav.Zona.
        /// </summary>
        [Browsable(false)]
        public Zona Zona
        {
            get { return Ventilacija.Zona; }
        }

        /// <summary>
        /// Demand calculation of the thermo-technical system; only its SatniProracun month factors
        /// L_H_m and L_C_m are read, in Azuriraja_T_fan_uk.
        /// </summary>
        [Browsable(false)]
        public PotrebnaEnergija.PotrebnaEnergija PotrebnaEnergija
        {
            get
            {
                return TermotehnickiSustav.PotrebnaEnergija;
            }
        }

        /// <summary>
        /// Monthly operating hours of the heating owner. For a cooling owner a new zero array comes
        /// back on each read, so every division by these hours (beta, specific loads) fails the
        /// validity check and becomes 0, and every product with them is 0; heating-side results of
        /// a cooling subsystem therefore end up mostly zero.
        /// </summary>
        [Browsable(false)]
        public float[] T_uk_H_GVIK
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.T_uk_H;
                }
                return new float[12];
            }
        }

        /// <summary>
        /// Cooling counterpart; a heating owner gets zeros, which zero the cooling beta, the
        /// specific cooling load and the leakage and transmission terms in the same way.
        /// </summary>
        [Browsable(false)]
        public float[] T_uk_C_GVIK
        {
            get
            {
                if (SustavHladenja != null)
                {
                    return SustavHladenja.T_uk_C;
                }
                return new float[12];
            }
        }

        /// <summary>
        /// The array getters hand out the live arrays that the Azuriraj steps overwrite in place,
        /// so a caller holding a reference sees new values after each recalculation without reading
        /// the property again.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_dis_duct_ls
        {
            get { return _q_H_dis_duct_ls; }
        }

        /// <summary>
        /// Annual heating duct loss, written by Azuriraj_Q_dis_duct_ls after the monthly array is
        /// filled and shown by StrQ_H_dis_duct_ls. The setter notifies listeners only on change and
        /// stores nothing in the database.
        /// </summary>
        private double _q_H_dis_duct_ls_Ukupno;
        [Browsable(false)]
        public double Q_H_dis_duct_ls_Ukupno
        {
            get { return _q_H_dis_duct_ls_Ukupno; }
            set
            {
                if (_q_H_dis_duct_ls_Ukupno != value)
                {
                    _q_H_dis_duct_ls_Ukupno = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public double[] Q_C_dis_duct_ls
        {
            get { return _q_C_dis_duct_ls; }
        }

        /// <summary>
        /// Cooling counterpart, with the same source and the same non-persisted behaviour.
        /// </summary>
        private double _q_C_dis_duct_ls_Ukupno;
        [Browsable(false)]
        public double Q_C_dis_duct_ls_Ukupno
        {
            get { return _q_C_dis_duct_ls_Ukupno; }
            set
            {
                if (_q_C_dis_duct_ls_Ukupno != value)
                {
                    _q_C_dis_duct_ls_Ukupno = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Leakage, transmission and total distribution loss arrays for both modes; Q_*_dis_ls is
        /// the sum of the generator-side loss and the duct loss, clamped at zero only for heating.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_dis_leak_ls
        {
            get { return _q_H_dis_leak_ls; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_leak_ls
        {
            get { return _q_C_dis_leak_ls; }
        }

        [Browsable(false)]
        public double[] Q_H_dis_tr_ls
        {
            get { return _q_H_dis_tr_ls; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_tr_ls
        {
            get { return _q_C_dis_tr_ls; }
        }

        [Browsable(false)]
        public double[] Q_H_dis_ls
        {
            get { return _q_H_dis_ls; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_ls
        {
            get { return _q_C_dis_ls; }
        }

        #endregion

        #region 02. Toplinski gubici

        /// <summary>
        /// Starts at 1, inside the building. SetupFields does not touch it, so a newly created
        /// subsystem is inserted with this value.
        /// </summary>
        private int _mjestoInstalacijaUnutarZgrade = 1;

        /// <summary>
        /// Monthly working arrays, twelve entries each, created once per instance and rewritten in
        /// place by the Azuriraj steps. None of their properties carries the DataBase attribute, so
        /// results are rebuilt by recalculation rather than loaded.
        /// </summary>
        private float[] _theta_mech_sup_H = new float[12];
        private float[] _theta_mech_sup_C = new float[12];
        private float[] _v_mech_sup_tot_H = new float[12];
        private float[] _v_mech_sup_tot_C = new float[12];

        private double[] _q_heater_spec = new double[12];       // [Wh/m3shrK]
        private double[] _q_cool_spec = new double[12];         // [Wh/m3shrK]

        private float[] _beta_H_dis = new float[12];
        private float[] _beta_C_dis = new float[12];

        private double[] _q_H_dis_duct_ls = new double[12];
        private double[] _q_H_dis_leak_ls = new double[12];
        private double[] _q_H_dis_tr_ls = new double[12];
        private double[] _q_H_dis_ls = new double[12];
        private double[] _q_H_dis_rbl = new double[12];
        private double[] _q_H_dis_f_ls = new double[12];
        private double[] _q_H_gen_out = new double[12];
        private double[] _t_H_gen_nom = new double[12];
        private double[] _w_C_dis_aux_m = new double[12];
        private double[] _q_C_dis_aux_rbl_m = new double[12];
        private double[] _q_C_dis_aux_rvd_m = new double[12];

        private double[] _q_C_dis_duct_ls = new double[12];
        private double[] _q_C_dis_leak_ls = new double[12];
        private double[] _q_C_dis_tr_ls = new double[12];
        private double[] _q_C_dis_ls = new double[12];
        private double[] _q_C_dis_rbl = new double[12];
        private double[] _q_C_dis_f_ls = new double[12];
        private double[] _q_C_gen_out = new double[12];

        /// <summary>
        /// Monthly fan run hours, filled by Azuriraja_T_fan_uk from the ventilation's daily hours,
        /// the zone's weekly use days and the month factor.
        /// </summary>
        private float[] _t_fan_uk_H = new float[12];
        private float[] _t_fan_uk_C = new float[12];

        private double[] _e_C_dis_m = new double[12];
        private double[] _w_Ve_aux_fan_H = new double[12];
        private double[] _w_Ve_aux_fan_C = new double[12];
        private double[] _q_Ve_aux_fan_rvd_H = new double[12];
        private double[] _q_Ve_aux_fan_rvd_C = new double[12];
        /// <summary>
        /// Monthly supply fan power in W per mode, zero in every month while the supply calculation
        /// is switched off.
        /// </summary>
        private float[] _p_sup_tlacni_H = new float[12];
        private float[] _p_sup_tlacni_C = new float[12];

        /// <summary>
        /// Input and output energy of the distribution per month. No step in this class writes the
        /// output arrays, so Azuriraj_Q_H_dis_in and Azuriraj_Q_C_dis_in use whatever their
        /// elements hold when called.
        /// </summary>
        private double[] _q_H_dis_out = new double[12];
        private double[] _q_H_dis_in = new double[12];
        private double[] _q_C_dis_out = new double[12];
        private double[] _q_C_dis_in = new double[12];

        /// <summary>
        /// Grid face of the installation location, marked DataBase(false) because the value is
        /// persisted through MjestoInstalacijeUnutarZgrade. It is shown only for a cooling owner,
        /// and its choice filters the heat-exchanger efficiency list.
        /// </summary>
        [Category(catToplinskiGubici)]
        [DisplayName("Smještaj instalacija hlađenja")]
        [Description("Definira smještaj instalacija")]
        [DefaultValue("Unutar zgrade")]
        [Hidable(true)]
        [Browsable(true)]
        [DataBase(false)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbMjestoInstalacijeGVIK))]
        public string StrMjestoInstalacije
        {
            get
            {
                if (ChkMjestoInstalacijeUnutarZgrade == true)
                    return "Unutar zgrade";
                else
                    return "Izvan zgrade";
            }
            set
            {
                bool mjesto;
                // Only the exact inside label maps to true; any other text, including null, counts
                // as outside the building.
                if (value == "Unutar zgrade")
                    mjesto = true;
                else
                    mjesto = false;

                this.ChkMjestoInstalacijeUnutarZgrade = mjesto;
            }
        }

        /// <summary>
        /// Stored 0/1 column behind the location choice. The setter persists and notifies but
        /// raises no ProracunChange, and it leaves the already chosen GVIKUcinkovitost in place
        /// even when that record belongs to the other location's list.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int MjestoInstalacijeUnutarZgrade
        {
            get { return _mjestoInstalacijaUnutarZgrade; }
            set
            {
                if (_mjestoInstalacijaUnutarZgrade != value)
                {
                    _mjestoInstalacijaUnutarZgrade = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(MjestoInstalacijeUnutarZgrade)));
                }
            }
        }

        [Browsable(false)]
        public bool ChkMjestoInstalacijeUnutarZgrade
        {
            get
            {
                // Any value other than zero counts as inside the building.
                return (this.MjestoInstalacijeUnutarZgrade == 0) ? false : true;
            }
            // Maps the flag back to 1 or 0 and only assigns when it differs, so choosing the same
            // location again issues no UPDATE.
            set
            {
                int mjesto;
                if (value == false)
                    mjesto = 0;
                else
                    mjesto = 1;
                if (this.MjestoInstalacijeUnutarZgrade != mjesto)
                    this.MjestoInstalacijeUnutarZgrade = mjesto;
            }
        }


        /// <summary>
        /// Insulation record whose K factor scales the heating generator-side loss in
        /// Azuriraj_Q_dis_f_ls; SetupFields puts the default record here without touching the
        /// database.
        /// </summary>
        private IzoliranostRazvoda_Record _izoliranostRazvoda;
        /// <summary>
        /// Id form of the insulation choice, 0 when none; assigning it resolves the record through
        /// the collection and, through the IzoliranostRazvoda setter, recalculates and writes the
        /// column.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdIzoliranostiRazvoda
        {
            get
            {
                if (IzoliranostRazvoda != null)
                {
                    return IzoliranostRazvoda.Id;
                }

                return 0;
            }
            set
            {
                IzoliranostRazvoda = IzoliranostRazvoda_Collection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public IzoliranostRazvoda_Record IzoliranostRazvoda
        {
            get { return _izoliranostRazvoda; }
            // The setter recalculates before it persists: OnProracunChange runs AzurirajProracun
            // synchronously when the global guards allow it, and then the Id column is written.
            // The other setters that call OnProracunChange follow this same order.
            set
            {
                if (!ReferenceEquals(_izoliranostRazvoda, value))
                {
                    _izoliranostRazvoda = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdIzoliranostiRazvoda)));
                }
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("Izoliranost razvoda")]
        [Description("Definira je li razvod izoliran ili ne.")]
        [DefaultValue("Razvod izoliran")]
        [PropertyOrder(207)]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbIzoliranostRazvoda))]
        public string StrIzoliranostRazvoda
        {
            get
            {
                if (IzoliranostRazvoda != null)
                {
                    return IzoliranostRazvoda.Naziv;
                }
                return "";
            }
            set
            {
                // Combo entries have the form "Id: text", and the number before the first colon
                // picks the record. A value with no colon throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.IzoliranostRazvoda = IzoliranostRazvoda_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Distribution length in m, used twice. For heating it multiplies K and the full-load
        /// hours in Izracunaj_Q_H_dis_f_ls, and for cooling it adds 0.325 kPa per metre to the
        /// design pressure drop. Example: 40 m adds 13 kPa to Delta_p_des.
        /// </summary>
        private double _l_p;
        [DataBase(true)]
        [Browsable(false)]
        public double L_p
        {
            get { return _l_p; }
            set
            {
                if (_l_p != value)
                {
                    _l_p = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(L_p)));
                }
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("L p")]
        [Description("Duljina razvoda ogrijevnog medija od generatora toplinskog učina do izmjenjivača L <sub>p</sub> [m].")]
        [DefaultValue("0,00")]
        [PropertyOrder(206)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrL_p
        {
            get { return string.Format("{0:0.00}", L_p); }
            // Text that does not parse in the current culture is dropped without feedback, leaving
            // L_p unchanged; a parsed value goes through L_p and so triggers recalculation.
            set
            {
                double res = 0;
                if (double.TryParse(value, out res))
                {
                    this.L_p = res;
                }
            }
        }

        /// <summary>
        /// Hydraulic balance record; its F_Abgl factor multiplies the monthly cooling pump energy
        /// in Azuriraj_W_C_dis_aux, so a factor of 1.1 raises that energy by 10 %.
        /// </summary>
        private F_Abgl_Record _f_Abgl;
        [Browsable(false)]
        public F_Abgl_Record F_Abgl_Record
        {
            get { return _f_Abgl; }
            set
            {
                if (!ReferenceEquals(_f_Abgl, value))
                {
                    _f_Abgl = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdFaktoriHidraulickeRavnoteze)));
                }
            }
        }

        /// <summary>
        /// Id form of the balance record; assignment goes through the F_Abgl_Record setter, so it
        /// also recalculates and writes the column.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdFaktoriHidraulickeRavnoteze
        {
            get
            {
                if (F_Abgl_Record != null)
                {
                    return F_Abgl_Record.Id;
                }

                return 0;
            }
            set
            {
                F_Abgl_Record = F_Abgl_Collection.Instance.Find(value);
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("Faktor hidrauličke ravnoteže")]
        [Description("Definira korekcijski faktor hidrauličke ravnoteže.")]
        [DefaultValue("Uravnoteženi sustavi")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbKorekcijskiFaktorHidraulickeRavnoteze))]
        public string StrF_Abgl_Record
        {
            get
            {
                if (F_Abgl_Record != null)
                {
                    return F_Abgl_Record.Naziv;
                }
                return "";
            }
            set
            {
                // Parsed the same way as the insulation combo: the integer before the first colon
                // picks the record, which then replaces the current one through the F_Abgl_Record
                // setter.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.F_Abgl_Record = F_Abgl_Collection.Instance.Find(id);
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("fAbgl")]
        [Description("Korekcijski faktor hidrauličke ravnoteže.")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        [ShortName("f<sub>Abgl</sub>")]
        public string StrF_Abgl
        {
            // Read-only display: two decimals from the record, or the fixed text with a decimal
            // comma when no record is chosen, matching the DefaultValue string.
            get
            {
                if (this.F_Abgl_Record != null)
                {
                    return string.Format("{0:0.00}", F_Abgl_Record.F_Abgl);
                }
                else
                {
                    return "0,00";
                }
            }
        }

        [Browsable(false)]
        public double[] Q_H_dis_f_ls
        {
            get { return _q_H_dis_f_ls; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_f_ls
        {
            get { return _q_C_dis_f_ls; }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("Q H,dis,f,ls")]
        [Description("Toplinski gubici podsustava razvoda ogrjevnog medija od generatora topl. učinka do ogrjevnih tijela [kWh]")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrQ_H_dis_f_ls
        {
            // Recomputes the annual figure from the monthly array on every read through
            // IzracunajGodisnjuVrijednost, so it follows the last recalculation without a cached
            // total, unlike the duct-loss rows.
            get { return string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(Q_H_dis_f_ls, true)); }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("Q C,dis,f,ls")]
        [Description("Toplinski gubici podsustava razvoda ogrjevnog medija od generatora topl. učinka do ogrjevnih tijela [kWh]")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrQ_C_dis_f_ls
        {
            get { return string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(Q_C_dis_f_ls, true)); }
        }

        #endregion

        #region 03. Iskoristivi toplinski gubici

        /// <summary>
        /// Owner-dependent input: the heating owner's monthly heater energy when it exists,
        /// otherwise the cooling owner's. Q_steam_m and Q_cool_m below follow the same choice, so
        /// one owner must be set before Azuriraj_Q_heater_spec or Azuriraj_Q_cool_spec runs.
        /// </summary>
        [Browsable(false)]
        public double[] Q_heater_m
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Q_heater_m;
                }
                return SustavHladenja.Q_heater_m;
            }
        }

        [Browsable(false)]
        public double[] Q_steam_m
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Q_steam_m;
                }
                return SustavHladenja.Q_steam_m;
            }
        }

        /// <summary>
        /// Heater plus steam energy per unit of supply air and operating hour, filled by
        /// Azuriraj_Q_heater_spec and read by both leakage formulas.
        /// </summary>
        [Browsable(false)]
        public double[] Q_heater_spec
        {
            get { return _q_heater_spec; }
        }

        [Browsable(false)]
        public double[] Q_cool_m
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Q_cool_m;
                }
                return SustavHladenja.Q_cool_m;
            }
        }

        [Browsable(false)]
        public double[] Q_cool_spec
        {
            get { return _q_cool_spec; }
        }

        [Browsable(false)]
        public float[] Beta_H_dis
        {
            get { return _beta_H_dis; }
        }

        [Browsable(false)]
        public float[] Beta_C_dis
        {
            get { return _beta_C_dis; }
        }

        [Browsable(false)]
        public float[] V_mech_sup_tot_H
        {
            get { return _v_mech_sup_tot_H; }
        }

        [Browsable(false)]
        public float[] V_mech_sup_tot_C
        {
            get { return _v_mech_sup_tot_C; }
        }

        [Browsable(false)]
        public float[] Theta_mech_sup_H
        {
            get { return _theta_mech_sup_H; }
        }

        [Browsable(false)]
        public float[] Theta_mech_sup_C
        {
            get { return _theta_mech_sup_C; }
        }

        /// <summary>
        /// User-entered nominal heating generator power in kW. It is the divisor of both Beta_H_dis
        /// and t_H_gen_nom, so a zero value makes both zero through the validity checks. Example:
        /// 4000 kWh at 20 kW gives 200 full-load hours.
        /// </summary>
        private float _fi_H_gen;
        [DataBase(true)]
        [Browsable(false)]
        public float Fi_H_gen
        {
            get { return _fi_H_gen; }
            set
            {
                // Raises ProracunChange first and OnPropertyValueChanged second, then persists;
                // the grid refresh therefore sees the recalculated values.
                if (_fi_H_gen != value)
                {
                    _fi_H_gen = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Fi_H_gen)));
                }
            }
        }

        /// <summary>
        /// Heat-exchanger efficiency record used only on the cooling side: Eta_C_dis sets the
        /// generator-side loss share and Delta_theta_W_gen the water temperature spread for V_des.
        /// </summary>
        private GViKUcinkovitost _GVIKUcinkovitost;
        [Browsable(false)]
        public GViKUcinkovitost GVIKUcinkovitost
        {
            get { return _GVIKUcinkovitost; }
            set
            {
                if (!ReferenceEquals(_GVIKUcinkovitost, value))
                {
                    _GVIKUcinkovitost = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdGVIKUcinkovitosti)));
                }
            }
        }

        /// <summary>
        /// Id form of the efficiency record; assigning it goes through the GVIKUcinkovitost setter,
        /// so it recalculates, notifies and writes the column back.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdGVIKUcinkovitosti
        {
            get
            {
                if (GVIKUcinkovitost != null)
                {
                    return GVIKUcinkovitost.Id;
                }

                return 0;
            }
            set
            {
                GVIKUcinkovitost = GViKUcinkovitost_Collection.Instance.Find(value);
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("Učinkovitosti izmjenjivača topline")]
        [Description("Učinkovitosti izmjenjivača topline rashladnog kruga i podsustava razvoda")]
        [DefaultValue("Hladna voda 6/12°C")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(CmbGVIKUcinkovitosti))]
        public string StrGVIKUcinkovitost
        {
            // Shows and parses NazivRashladnogSustava rather than Naziv, matching the column that
            // CmbGVIKUcinkovitosti lists.
            get
            {
                if (GVIKUcinkovitost != null)
                {
                    return GVIKUcinkovitost.NazivRashladnogSustava;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.GVIKUcinkovitost = GViKUcinkovitost_Collection.Instance.Find(id);
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("Φ H,gen")]
        [Description("Nazivna snaga generatora toplinskog učina, podatak iz energetskog pregleda ili projekta Φ<sub>H,gen</sub> [kW].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrFi_H_gen
        {
            get { return string.Format("{0:0.000}", Fi_H_gen); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.Fi_H_gen = res;
                }
            }
        }


        /// <summary>
        /// Cooling generator power in kW, not stored. AzurirajProracun refreshes it from the
        /// production subsystem on each run, and the setter neither notifies nor persists, so
        /// StrFi_C_gen shows the value from the last recalculation.
        /// </summary>
        private float _fi_C_gen;
        [Browsable(false)]
        public float Fi_C_gen
        {
            get { return _fi_C_gen; }
            set
            {
                if (_fi_C_gen != value)
                {
                    _fi_C_gen = value;
                }
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("Φ C,gen")]
        [Description("Nazivna snaga generatora rashladnog učina, podatak iz energetskog pregleda ili projekta Φ<sub>C,gen</sub> [kW].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrFi_C_gen
        {
            get { return string.Format("{0:0.000}", Fi_C_gen); }
        }

        /// <summary>
        /// Total duct surface in m²; both transmission formulas multiply it, by 16 for heating and
        /// 9 for cooling, before the hours and beta.
        /// </summary>
        private float _a_duct;
        [DataBase(true)]
        [Browsable(false)]
        public float A_duct
        {
            get { return _a_duct; }
            set
            {
                if (_a_duct != value)
                {
                    _a_duct = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(A_duct)));
                }
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("A duct")]
        [Description("Ukupno oplošje kanalnog razvoda A<sub>duct</sub> [m2].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrA_duct
        {
            get { return string.Format("{0:0.000}", A_duct); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.A_duct = res;
                }
            }
        }

        /// <summary>
        /// Temperature of the room the ducts pass through. Transmission losses count only when it
        /// is at least 10 K apart from the supply temperature in the relevant direction, and it
        /// sets the temperature difference of the recoverable leakage term.
        /// </summary>
        private float _theta_int;
        [DataBase(true)]
        [Browsable(false)]
        public float Theta_int
        {
            get { return _theta_int; }
            set
            {
                if (_theta_int != value)
                {
                    _theta_int = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Theta_int)));
                }
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("θ int")]
        [Description("Temperatura prostorije kroz koju prolaze kanali θ <sub>int</sub> [°C].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrTheta_int
        {
            get { return string.Format("{0:0.000}", Theta_int); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.Theta_int = res;
                }
            }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("Q H,dis,duct,ls")]
        [Description("Ukupni toplinski gubici kanala u podsustavu razvoda zraka, Q <sub>H,dis,duct,ls</sub> [kWh].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrQ_H_dis_duct_ls
        {
            // Reads the total cached by Azuriraj_Q_dis_duct_ls rather than summing the array
            // again.
            get { return string.Format("{0:0.00}", Q_H_dis_duct_ls_Ukupno); }
        }

        [Category(catToplinskiGubici)]
        [DisplayName("Q C,dis,duct,ls")]
        [Description("Ukupni toplinski gubici kanala u podsustavu razvoda zraka, Q <sub>C,dis,duct,ls</sub> [kWh].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrQ_C_dis_duct_ls
        {
            get { return string.Format("{0:0.00}", Q_C_dis_duct_ls_Ukupno); }
        }

        /// <summary>
        /// Placement record providing the shares K_i, K_j and K_k for the recoverable losses and
        /// K_f for the recoverable pump energy. Changing it recalculates, so the rbl arrays follow
        /// the new shares at once.
        /// </summary>
        private SmjestajDijelaSustava _smjestajDijelaSustava;
        [Browsable(false)]
        public SmjestajDijelaSustava SmjestajDijelaSustava
        {
            get { return _smjestajDijelaSustava; }
            set
            {
                if (!ReferenceEquals(_smjestajDijelaSustava, value))
                {
                    _smjestajDijelaSustava = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdSmjestajiDijelaSustava)));
                }
            }
        }

        /// <summary>
        /// Id form of the placement record; assignment runs the SmjestajDijelaSustava setter with
        /// its recalculation, notice and column write.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdSmjestajiDijelaSustava
        {
            get
            {
                if (SmjestajDijelaSustava != null)
                {
                    return SmjestajDijelaSustava.Id;
                }
                return 0;
            }
            set
            {
                SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(value);
            }
        }

        [Category(catIskoristiviGubici)]
        [DisplayName("Smještaj sustava")]
        [Description("Smještaj dijela sustava o kojemu ovisi udio iskoristivih gubitaka u ukupnim.")]
        [DefaultValue("Dio je u grijanom/hlađenom prostoru")]
        [TypeConverter(typeof(CmbSmjestajDijelaSustava))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrSmjestajDijelaSustava
        {
            get
            {
                if (SmjestajDijelaSustava != null)
                {
                    return SmjestajDijelaSustava.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(id);
            }
        }

        [Category(catIskoristiviGubici)]
        [DisplayName("k i")]
        [Description("Udio iskoristivih gubitaka u ukupnim gubicima za pojedini dio sustava u ovisnosti o smještaju, k <sub>i</sub> [-].")]
        [DefaultValue("1,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrK_i
        {
            // Reads the placement record directly; SetupFields fills it from GetDefault before the
            // grid first asks for this row.
            get { return string.Format("{0:0.00}", SmjestajDijelaSustava.K_i); }
        }

        [Category(catIskoristiviGubici)]
        [DisplayName("k j")]
        [Description("Udio iskoristivih gubitaka (osjetna toplina) u ukupnim gubicima za pojedini dio sustava u ovisnosti o smještaju, k <sub>j</sub> [-].")]
        [DefaultValue("1,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrK_j
        {
            get { return string.Format("{0:0.00}", SmjestajDijelaSustava.K_j); }
        }

        [Category(catIskoristiviGubici)]
        [DisplayName("k k")]
        [Description("Udio iskoristivih gubitaka (osjetna toplina) u ukupnim gubicima za pojedini dio sustava u ovisnosti o smještaju, k <sub>k</sub> [-].")]
        [DefaultValue("1,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrK_k
        {
            get { return string.Format("{0:0.00}", SmjestajDijelaSustava.K_k); }
        }

        /// <summary>
        /// Hidden from the grid, yet K_f is the share that Azuriraj_Q_C_dis_aux_rbl applies to the
        /// pump's recoverable quarter.
        /// </summary>
        [Category(catIskoristiviGubici)]
        [DisplayName("k f")]
        [Description("Udio iskoristivih gubitaka u ukupnim gubicima za pojedini dio sustava u ovisnosti o smještaju, k <sub>f</sub> [-].")]
        [DefaultValue("1,00")]
        [Browsable(false)]
        [ReadOnly(true)]
        public string StrK_f
        {
            get { return string.Format("{0:0.00}", SmjestajDijelaSustava.K_f); }
        }

        [Category(catIskoristiviGubici)]
        [DisplayName("k g")]
        [Description("Udio iskoristivih gubitaka (osjetna toplina) u ukupnim gubicima za pojedini dio sustava u ovisnosti o smještaju, k <sub>g</sub> [-].")]
        [DefaultValue("1,00")]
        [Browsable(false)]
        [ReadOnly(true)]
        public string StrK_g
        {
            get { return string.Format("{0:0.00}", SmjestajDijelaSustava.K_g); }
        }

        [Browsable(false)]
        public double[] Q_H_dis_rbl
        {
            get { return _q_H_dis_rbl; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_rbl
        {
            get { return _q_C_dis_rbl; }
        }

        #endregion

        #region 04. Projektni pad tlaka i pom. energ. za pogon pumpe

        /// <summary>
        /// 0/1 flag for user entry of the generator pressure drop. Its setter also refreshes
        /// visibility because the flag swaps which of the record combo and the numeric value is
        /// editable.
        /// </summary>
        private int _korisnickiUnos_delta_pC_gen;
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_Delta_pC_gen
        {
            get { return _korisnickiUnos_delta_pC_gen; }
            set
            {
                if (_korisnickiUnos_delta_pC_gen != value)
                {
                    _korisnickiUnos_delta_pC_gen = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(KorisnickiUnos_Delta_pC_gen)));
                }
            }
        }

        /// <summary>
        /// Any nonzero stored value counts as user entry; the setter normalises to 0 or 1 and skips
        /// the write when nothing changes.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnos_Delta_pC_gen
        {
            get
            {
                if (KorisnickiUnos_Delta_pC_gen == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                if (KorisnickiUnos_Delta_pC_gen != val)
                    KorisnickiUnos_Delta_pC_gen = val;
            }
        }

        /// <summary>
        /// Yes/No face of the flag; any text other than the exact yes label turns user entry off.
        /// </summary>
        [Category(catProjektniPadTlaka)]
        [DisplayName("Korisnički unos ΔpC,gen")]
        [Description("Definira da li se ΔpC,gen unosi od strane korisnika.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Hidable(true)]
        [TypeConverter(typeof(cmbBool))]
        public string StrKorisnickiUnos_Delta_pC_gen
        {
            get
            {
                if (ChkKorisnickiUnos_Delta_pC_gen == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;
                this.ChkKorisnickiUnos_Delta_pC_gen = val;
            }
        }

        private double _delta_pC_gen;
        [DataBase(true)]
        [Browsable(false)]
        public double Delta_pC_gen
        {
            // With user input on, the stored value is used. Otherwise the value comes from the
            // chosen record, or 0 when there is none.
            get
            {
                if (ChkKorisnickiUnos_Delta_pC_gen == true)
                    return _delta_pC_gen;
                else
                {
                    if (Delta_pC_gen_Record != null)
                        return Delta_pC_gen_Record.Delta_pC_gen;
                    else
                        return 0;
                }
            }
            // Writes the private field even while user entry is off; the getter ignores it then,
            // so a previously typed value survives switching to a record and back. The change
            // check compares with the field, not with the getter's current result.
            set
            {
                if (_delta_pC_gen != value)
                {
                    _delta_pC_gen = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Delta_pC_gen)));
                }
            }
        }

        /// <summary>
        /// Record offering a standard generator pressure drop; it is consulted only while user
        /// entry is off.
        /// </summary>
        private Delta_pC_gen_Record _delta_pC_gen_Record;
        [Browsable(false)]
        public Delta_pC_gen_Record Delta_pC_gen_Record
        {
            get { return _delta_pC_gen_Record; }
            set
            {
                if (!ReferenceEquals(_delta_pC_gen_Record, value))
                {
                    _delta_pC_gen_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdDelta_pC_gen)));
                }
            }
        }

        /// <summary>
        /// Id form of the generator pressure-drop record, resolved through Delta_pC_gen_Collection
        /// on assignment.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdDelta_pC_gen
        {
            get
            {
                if (Delta_pC_gen_Record != null)
                {
                    return Delta_pC_gen_Record.Id;
                }

                return 0;
            }
            set
            {
                Delta_pC_gen_Record = Delta_pC_gen_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// HandlePropertiesVisibility locks this combo for a cooling owner while user entry is on,
        /// since the record is then ignored.
        /// </summary>
        [Category(catProjektniPadTlaka)]
        [DisplayName("Pad tlaka generatora rashladnog učina")]
        [Description("Definira pad tlaka generatora rashladnog učina.")]
        [DefaultValue("Pločasti isparivač")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbDelta_pC_gen))]
        public string StrDelta_pC_gen_Record
        {
            get
            {
                if (Delta_pC_gen_Record != null)
                {
                    return Delta_pC_gen_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.Delta_pC_gen_Record = Delta_pC_gen_Collection.Instance.Find(id);
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("ΔpC,gen")]
        [Description("Pad tlaka generatora rashladnog učina [kPa].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        [ShortName("Δp<sub>C,gen</sub>")]
        public string StrDelta_pC_gen
        {
            // Marked ReadOnly(true) by attribute, but HandlePropertiesVisibility clears the
            // read-only flag for a cooling owner with user entry on, which is when this setter can
            // take effect.
            get { return string.Format("{0:0.00}", Delta_pC_gen); }
            set
            {
                double res = 0;
                if (double.TryParse(value, out res))
                {
                    this.Delta_pC_gen = res;
                }
            }
        }

        /// <summary>
        /// Same 0/1 user-entry pattern for the valve pressure drop, with the same visibility
        /// refresh and recalculation on change.
        /// </summary>
        private int _korisnickiUnos_delta_pRV;
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_Delta_pRV
        {
            get { return _korisnickiUnos_delta_pRV; }
            set
            {
                if (_korisnickiUnos_delta_pRV != value)
                {
                    _korisnickiUnos_delta_pRV = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(KorisnickiUnos_Delta_pRV)));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Delta_pRV
        {
            get
            {
                if (KorisnickiUnos_Delta_pRV == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                if (KorisnickiUnos_Delta_pRV != val)
                    KorisnickiUnos_Delta_pRV = val;
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("Korisnički unos Δp RV")]
        [Description("Definira da li se Δp RV unosi od strane korisnika.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Hidable(true)]
        [TypeConverter(typeof(cmbBool))]
        public string StrKorisnickiUnos_Delta_pRV
        {
            get
            {
                if (ChkKorisnickiUnos_Delta_pRV == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;
                this.ChkKorisnickiUnos_Delta_pRV = val;
            }
        }

        private double _delta_pRV;
        [DataBase(true)]
        [Browsable(false)]
        public double Delta_pRV
        {
            // Follows the Delta_pC_gen rule: the stored field with user entry on, else the record
            // value, else 0.
            get
            {
                if (ChkKorisnickiUnos_Delta_pRV == true)
                    return _delta_pRV;
                else
                {
                    if (Delta_pRV_Record != null)
                        return Delta_pRV_Record.Delta_pRV;
                    else
                        return 0;
                }
            }
            set
            {
                if (_delta_pRV != value)
                {
                    _delta_pRV = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Delta_pRV)));
                }
            }
        }

        /// <summary>
        /// Standard valve pressure-drop record, used only while user entry is off.
        /// </summary>
        private Delta_pRV_Record _delta_pRV_Record;
        [Browsable(false)]
        public Delta_pRV_Record Delta_pRV_Record
        {
            get { return _delta_pRV_Record; }
            set
            {
                if (!ReferenceEquals(_delta_pRV_Record, value))
                {
                    _delta_pRV_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdDelta_pRV)));
                }
            }
        }

        /// <summary>
        /// Id form of the valve record, resolved through Delta_pRV_Collection.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdDelta_pRV
        {
            get
            {
                if (Delta_pRV_Record != null)
                {
                    return Delta_pRV_Record.Id;
                }

                return 0;
            }
            set
            {
                Delta_pRV_Record = Delta_pRV_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Locked while user entry is on, the mirror image of StrDelta_pRV.
        /// </summary>
        [Category(catProjektniPadTlaka)]
        [DisplayName("Pad tlaka na armaturi")]
        [Description("Definira pad tlaka na armaturi.")]
        [DefaultValue("Nepovratni ventil")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbDelta_pRV))]
        public string StrDelta_pRV_Record
        {
            get
            {
                if (Delta_pRV_Record != null)
                {
                    return Delta_pRV_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.Delta_pRV_Record = Delta_pRV_Collection.Instance.Find(id);
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("Δp RV")]
        [Description("Pad tlaka na armaturi [kPa].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        [ShortName("Δp<sub>RV</sub>")]
        public string StrDelta_pRV
        {
            // Same read-only override as StrDelta_pC_gen: editable only for a cooling owner with
            // user entry on.
            get { return string.Format("{0:0.00}", Delta_pRV); }
            set
            {
                double res = 0;
                if (double.TryParse(value, out res))
                {
                    this.Delta_pRV = res;
                }
            }
        }

        /// <summary>
        /// Design pressure drop in kPa, derived by Azuriraj_Delta_P_des for a cooling owner and not
        /// persisted; otherwise it keeps its last value, 0 after SetupFields.
        /// </summary>
        private double _delta_p_des;
        [Browsable(false)]
        public double Delta_p_des
        {
            get { return _delta_p_des; }
            set
            {
                if (_delta_p_des != value)
                {
                    _delta_p_des = value;
                }
            }
        }

        private F_Adap_Record _f_Adap;
        [Browsable(false)]
        public F_Adap_Record F_Adap_Record
        {
            get
            {
                // The first read stores the default record without a database update, so the saved
                // Id may differ until something is assigned.
                if (_f_Adap == null)
                {
                    _f_Adap = F_Adap_Collection.Instance.GetDefault();
                }
                return _f_Adap;
            }
            set
            {
                if (!ReferenceEquals(_f_Adap, value))
                {
                    _f_Adap = value;
                    // Visibility is refreshed because ChkPoznat_P_el_pmp depends on this record,
                    // and that decides whether P_el_pmp or B is shown.
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdFaktorAdap)));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdFaktorAdap
        {
            // Reading the Id goes through the lazy getter, so an unassigned record is reported as
            // the default record's Id.
            get
            {
                if (F_Adap_Record != null)
                {
                    return F_Adap_Record.Id;
                }

                return 0;
            }
            set
            {
                F_Adap_Record = F_Adap_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Choosing an entry here is what switches F_e between the known-pump ratio and the
        /// estimate.
        /// </summary>
        [Category(catProjektniPadTlaka)]
        [DisplayName("f Adap")]
        [Description("Definira faktor Adap")]
        [DefaultValue("Podaci o pumpi su poznati, radi u projektnoj točci")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbFAdap))]
        [ShortName("f<sub>Adap</sub>")]
        public string StrF_Adap_Record
        {
            get
            {
                if (F_Adap_Record != null)
                {
                    return F_Adap_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.F_Adap_Record = F_Adap_Collection.Instance.Find(id);
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("f Adap")]
        [Description("Faktor f <sub>Adap</sub> [-].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrF_Adap
        {
            // Get-only, so the grid can only display the factor; the choice is made through
            // StrF_Adap_Record.
            get
            {
                if (F_Adap_Record != null)
                {
                    return string.Format("{0:0.00}", F_Adap_Record.F_Adap);
                }
                return "0,00";
            }
        }

        [Browsable(false)]
        public bool ChkPoznat_P_el_pmp
        {
            get
            {
                // This depends on the F_Adap record with Id 1 meaning that the pump data are
                // known. The getter lazily loads the default record, so it is not expected to be
                // null.
                return F_Adap_Record.Id == 1;
            }
        }

        /// <summary>
        /// Nominal electric pump power in W, used only when the F_Adap record with Id 1 is chosen:
        /// then f_e is P_el_pmp over P_hydr_des. Example: 300 W over 200 W gives 1.5.
        /// </summary>
        private double _p_el_pmp;
        [DataBase(true)]
        [Browsable(false)]
        public double P_el_pmp
        {
            get { return _p_el_pmp; }
            set
            {
                if (_p_el_pmp != value)
                {
                    _p_el_pmp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(P_el_pmp)));
                }
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("P el,pmp")]
        [Description("Nazivna električna snaga pumpe (pri broju okretaja na kojem radi), P <sub>el,pmp</sub> [W].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrP_el_pmp
        {
            get { return string.Format("{0:0.00}", P_el_pmp); }
            set
            {
                double res = 0;
                if (double.TryParse(value, out res))
                {
                    this.P_el_pmp = res;
                }
            }
        }

        /// <summary>
        /// Design hydraulic power in W from Delta_p_des and V_des; cooling only, not persisted, and
        /// read by both F_e and the monthly pump energy.
        /// </summary>
        private double _p_hydr_des;
        [Browsable(false)]
        public double P_hydr_des
        {
            get { return _p_hydr_des; }
            set
            {
                if (_p_hydr_des != value)
                {
                    _p_hydr_des = value;
                }
            }
        }

        /// <summary>
        /// Get-only display of the derived hydraulic power.
        /// </summary>
        [Category(catProjektniPadTlaka)]
        [DisplayName("P hydr,des")]
        [Description("Projektna hidraulička snaga, P <sub>hydr,des</sub> [W].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrP_hydr_des
        {
            get { return string.Format("{0:0.00}", P_hydr_des); }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("Δp des")]
        [Description("Projektni pad tlaka (aproksimacija) - vrijedi za primarne i sekundarne krugove, Δp <sub>des</sub> [kPa].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrDelta_p_des
        {
            get { return string.Format("{0:0.00}", Delta_p_des); }
        }

        /// <summary>
        /// Design water flow in m³/h, derived from Fi_C_gen and the efficiency record's temperature
        /// spread; not persisted.
        /// </summary>
        private double _v_des;
        [Browsable(false)]
        public double V_des
        {
            get { return _v_des; }
            set
            {
                if (_v_des != value)
                {
                    _v_des = value;
                }
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("V des")]
        [Description("Projektni volumni protok [m3/h].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrV_des
        {
            get { return string.Format("{0:0.00}", V_des); }
        }

        /// <summary>
        /// Multiplier applied to the estimated f_e only when pump power is unknown; SetupFields
        /// resets it to 1. Example: with P_hydr_des 200 W and fAdap 1, b 1.2 turns 2.25 into 2.7.
        /// </summary>
        private double _b = 1;
        [DataBase(true)]
        [Browsable(false)]
        public double B
        {
            get { return _b; }
            set
            {
                if (_b != value)
                {
                    _b = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(B)));
                }
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("b")]
        [Description("Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti [-]. b = 1 za nove zgrade; b = 1.2 za postojeće zgrade.")]
        [DefaultValue("1,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbVrstaZgrade))]
        public string StrB
        {
            get { return string.Format("{0:0.00}", B); }
            set
            {
                double res = 0;
                if (double.TryParse(value, out res))
                {
                    this.B = res;
                }
            }
        }

        /// <summary>
        /// Efficiency factor derived by AzurirajF_e; not persisted and shown through the get-only
        /// StrF_e.
        /// </summary>
        private double _f_e = 0;
        [Browsable(false)]
        public double F_e
        {
            get { return _f_e; }
            set
            {
                if (_f_e != value)
                {
                    _f_e = value;
                }
            }
        }

        [Category(catProjektniPadTlaka)]
        [DisplayName("f e")]
        [Description("Faktor učinkovitosti, f <sub>e</sub> [-].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrF_e
        {
            get { return string.Format("{0:0.00}", F_e); }
        }

        /// <summary>
        /// Cooling tower pressure drop in kPa, stored as float and added unchanged to Delta_p_des;
        /// whether it is editable depends on OmoguciUnosDelta_pKT.
        /// </summary>
        private float _delta_pKT;
        [DataBase(true)]
        [Browsable(false)]
        public float Delta_pKT
        {
            get { return _delta_pKT; }
            set
            {
                if (_delta_pKT != value)
                {
                    _delta_pKT = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Delta_pKT)));
                }
            }
        }

        /// <summary>
        /// Parsed as float; HandlePropertiesVisibility locks the row when the cooling water
        /// distribution already carries a positive value.
        /// </summary>
        [Category(catProjektniPadTlaka)]
        [DisplayName("Δ pKT")]
        [Description("Pad tlaka za rashladni toranj [kPa]. Standardna vrijednost je 35 [kPa]. Može se unijeti SAMO ZA JEDAN SUSTAV (GVIK ili sobni).")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrDelta_pKT
        {
            get { return string.Format("{0:0.00}", Delta_pKT); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.Delta_pKT = res;
                }
            }
        }

        /// <summary>
        /// Pump control record; its C_p1 and C_p2 constants shape the monthly factor E_C_dis_m.
        /// </summary>
        private VrstaRegulacijePumpe_Record _vrstaRegulacijePumpe_Record;
        [Browsable(false)]
        public VrstaRegulacijePumpe_Record VrstaRegulacijePumpe_Record
        {
            get { return _vrstaRegulacijePumpe_Record; }
            set
            {
                if (!ReferenceEquals(_vrstaRegulacijePumpe_Record, value))
                {
                    _vrstaRegulacijePumpe_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdVrsteRegulacijePumpe)));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdVrsteRegulacijePumpe
        {
            get
            {
                if (VrstaRegulacijePumpe_Record != null)
                {
                    return VrstaRegulacijePumpe_Record.Id;
                }

                return 0;
            }
            set
            {
                VrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.Find(value);
            }
        }

        [Category(catFaktorEnergetskogUtroska)]
        [DisplayName("Vrsta regulacije pumpe")]
        [Description("Definira konstante za izračun faktora energetskog utroška s obzirom na regulaciju pumpe.")]
        [DefaultValue("Pumpa nije regulirana - konstantna brzina vrtnje")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbVrstaRegulacijePumpe))]
        public string StrVrstaRegulacijePumpe_Record
        {
            get
            {
                if (VrstaRegulacijePumpe_Record != null)
                {
                    return VrstaRegulacijePumpe_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.VrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.Find(id);
            }
        }

        [Category(catFaktorEnergetskogUtroska)]
        [DisplayName("C P1")]
        [Description("Konstanta za izračun faktora energetskog utroška, C <sub>P1</sub> [-].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrC_P1
        {
            // Read straight from the control record, which SetupFields fills from GetDefault.
            get { return string.Format("{0:0.00}", VrstaRegulacijePumpe_Record.C_p1); }
        }

        [Category(catFaktorEnergetskogUtroska)]
        [DisplayName("C P2")]
        [Description("Konstanta za izračun faktora energetskog utroška, C <sub>P2</sub> [-].")]
        [DefaultValue("0,00")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrC_P2
        {
            get { return string.Format("{0:0.00}", VrstaRegulacijePumpe_Record.C_p2); }
        }

        /// <summary>
        /// Monthly expenditure factor, written only in the cooling chain; for a heating owner it
        /// keeps earlier values.
        /// </summary>
        [Browsable(false)]
        public double[] E_C_dis_m
        {
            get { return _e_C_dis_m; }
        }

        #endregion

        #region 05. Faktor energetskog utroška

        #region Ventilatori u kanalskom razvodu - tlačni

        /// <summary>
        /// 0 by default, so supply fan power and its share of fan energy stay zero until the user
        /// enables the calculation.
        /// </summary>
        private int _omogucenProracunTlacni;
        [DataBase(true)]
        [Browsable(false)]
        public int OmogucenProracunTlacni
        {
            get { return _omogucenProracunTlacni; }
            set
            {
                if (_omogucenProracunTlacni != value)
                {
                    _omogucenProracunTlacni = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(OmogucenProracunTlacni)));
                }
            }
        }

        [Browsable(false)]
        public bool ChkOmogucenProracunTlacni
        {
            get
            {
                if (OmogucenProracunTlacni == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (OmogucenProracunTlacni != val)
                    OmogucenProracunTlacni = val;
            }
        }

        [Category(catVentilatoriTlacni)]
        [DisplayName("Omogućen proračun")]
        [Description("Definira da li omogućen proračun za tlačne ventilatore.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        public string StrOmogucenProracunTlacni
        {
            get
            {
                if (ChkOmogucenProracunTlacni == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;
                this.ChkOmogucenProracunTlacni = val;
            }
        }

        /// <summary>
        /// Method selector for supply fan power, set to 1 (specific fan power) by SetupFields; any
        /// other value selects the pressure-drop formula.
        /// </summary>
        private int _nacinIzracunaPsupTlacni;

        [Category(catVentilatoriTlacni)]
        [DisplayName("Način izračuna Psup")]
        [Description("Način izračuna snage potrebne za pogon ventilatora.")]
        [DefaultValue("Proračun temeljem specifične snage P SFP")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(CmbNacinIzracunaPsup))]
        public string StrNacinIzracunaPsupTlacni
        {
            // Shows the SFP text for 1 and the pressure-drop text for anything else, matching the
            // branch Azuriraj_P_sup takes.
            get
            {
                if (NacinIzracunaPsupTlacni == 1)
                    return "Proračun temeljem specifične snage P SFP";
                else
                    return "Proračun temeljem ukupnog pada tlaka Δp sup";
            }
            set
            {
                // The entries in the list are "1:" and "2:", so 1 means the SFP method and
                // anything else means the pressure-drop method.
                NacinIzracunaPsupTlacni = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int NacinIzracunaPsupTlacni
        {
            get { return _nacinIzracunaPsupTlacni; }
            set
            {
                if (_nacinIzracunaPsupTlacni != value)
                {
                    _nacinIzracunaPsupTlacni = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(NacinIzracunaPsupTlacni)));
                }
            }
        }

        /// <summary>
        /// One flag governs both supply inputs: with it on, P_SFP_Tlacni and Delta_P_sup return the
        /// typed fields, and with it off both come from StandardiziraneVrijednostiTlacni.
        /// </summary>
        private int _korisnickiUnos_DeltaP_sup;
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_DeltaP_Sup
        {
            get { return _korisnickiUnos_DeltaP_sup; }
            set
            {
                if (_korisnickiUnos_DeltaP_sup != value)
                {
                    _korisnickiUnos_DeltaP_sup = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(KorisnickiUnos_DeltaP_Sup)));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_DeltaP_Sup
        {
            get
            {
                if (KorisnickiUnos_DeltaP_Sup == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                if (KorisnickiUnos_DeltaP_Sup != val)
                    KorisnickiUnos_DeltaP_Sup = val;
            }
        }

        [Category(catVentilatoriTlacni)]
        [DisplayName("Korisnički unos")]
        [Description("Definira da li je omogućen korisnički unos Delta P,sup i PSFP vrijednosti.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        public string StrKorisnickiUnos_DeltaP_Sup
        {
            get
            {
                if (ChkKorisnickiUnos_DeltaP_Sup == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;

                ChkKorisnickiUnos_DeltaP_Sup = val;
            }
        }

        /// <summary>
        /// Standard supply-fan record, initialised with GetDefault(false); its list in the grid is
        /// limited to records flagged Tlacni.
        /// </summary>
        private PotrebnaEnergijaZaPogonVentilatora_Record _standardiziraneVrijednostiTlacni;

        [Browsable(false)]
        public PotrebnaEnergijaZaPogonVentilatora_Record StandardiziraneVrijednostiTlacni
        {
            get { return _standardiziraneVrijednostiTlacni; }
            set
            {
                if (!ReferenceEquals(_standardiziraneVrijednostiTlacni, value))
                {
                    _standardiziraneVrijednostiTlacni = value;

                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdStandardiziraneVrijednostiTlacni)));
                }
            }
        }

        /// <summary>
        /// Id form of the supply-fan record; assignment recalculates and writes the column through
        /// the record setter.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdStandardiziraneVrijednostiTlacni
        {
            get
            {
                if (StandardiziraneVrijednostiTlacni != null)
                {
                    return StandardiziraneVrijednostiTlacni.Id;
                }

                return 0;
            }
            set
            {
                StandardiziraneVrijednostiTlacni = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance.Find(value);
            }
        }

        [Category(catVentilatoriTlacni)]
        [DisplayName("Standardizirane vrijednosti")]
        [Description("Standardizirane vrijednosti za proračun potrebne energije za pogon ventilatora.")]
        [DefaultValue("Odsisni ventilator")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(CmbStandardiziraneVrijednostiTlacni))]
        public string StrStandardiziraneVrijednostiTlacni
        {
            get
            {
                if (StandardiziraneVrijednostiTlacni != null)
                {
                    // Both the shown text and the list entries use the SFP4 column.
                    return StandardiziraneVrijednostiTlacni.SFP4;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.StandardiziraneVrijednostiTlacni = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance.Find(id);
            }
        }

        private float _PSFP_Tlacni;
        [DataBase(true)]
        [Browsable(false)]
        public float P_SFP_Tlacni
        {
            // When user input is off, the value comes from the standard record. A null record
            // throws here.
            get
            {
                if (ChkKorisnickiUnos_DeltaP_Sup == true)
                    return _PSFP_Tlacni;
                else
                    return StandardiziraneVrijednostiTlacni.P_SFP;
            }
            // Stores into the private field whatever the user-entry state; the value takes effect
            // only while ChkKorisnickiUnos_DeltaP_Sup is on.
            set
            {
                if (_PSFP_Tlacni != value)
                {
                    _PSFP_Tlacni = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(P_SFP_Tlacni)));
                }
            }
        }

        [Category(catVentilatoriTlacni)]
        [DisplayName("P SFP")]
        [Description("Specifična snaga ventilatora, P<sub> SFP</sub> [W/(m<sup>3</sup>/s)].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrP_SFP_Tlacni
        {
            // Unparseable text is ignored; a parsed value recalculates even if user entry is off
            // and the getter does not use it yet.
            get { return string.Format("{0:0.000}", P_SFP_Tlacni); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.P_SFP_Tlacni = res;
                }
            }
        }

        private float _delta_P_sup;
        [DataBase(true)]
        [Browsable(false)]
        public float Delta_P_sup
        {
            // With user entry off, the standard record's Delta_p_sup_p_exh is used; the exhaust
            // side reads the same column from its own record.
            get
            {
                if (ChkKorisnickiUnos_DeltaP_Sup == true)
                    return _delta_P_sup;
                else
                    return StandardiziraneVrijednostiTlacni.Delta_p_sup_p_exh;
            }
            set
            {
                if (_delta_P_sup != value)
                {
                    _delta_P_sup = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Delta_P_sup)));
                }
            }
        }

        [Category(catVentilatoriTlacni)]
        [DisplayName("Δp sup")]
        [Description("Ukupan pad tlaka sustava za dobavu zraka (ventilator+kanali), Δp<sub> sup</sub>  [Pa].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrDelta_P_sup
        {
            // Three-decimal display of whichever value the getter chooses, typed or from the
            // record.
            get { return string.Format("{0:0.000}", Delta_P_sup); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.Delta_P_sup = res;
                }
            }
        }

        /// <summary>
        /// Shows the fixed Eta_sup with two decimals, independent of any input.
        /// </summary>
        [Category(catVentilatoriTlacni)]
        [DisplayName("η sup")]
        [Description("Ukupna efikasnost ventilatora, motora i prijenosa, η <sup>sup</sup> [-].")]
        [DefaultValue("0,01")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrEta_sup_Tlacni
        {
            get { return string.Format("{0:0.00}", Eta_sup); }
        }

        [Browsable(false)]
        public float[] P_sup_tlacni_H
        {
            get { return _p_sup_tlacni_H; }
        }

        [Browsable(false)]
        public float[] P_sup_tlacni_C
        {
            get { return _p_sup_tlacni_C; }
        }

        #endregion

        #region Ventilatori u kanalskom razvodu - odsisni

        /// <summary>
        /// Exhaust counterpart of OmogucenProracunTlacni; while it is 0, P_exh_odsisni_H and
        /// P_exh_odsisni_C are zero and fan energy counts only supply fans.
        /// </summary>
        private int _omogucenProracunOdsisni;
        [DataBase(true)]
        [Browsable(false)]
        public int OmogucenProracunOdsisni
        {
            get { return _omogucenProracunOdsisni; }
            set
            {
                if (_omogucenProracunOdsisni != value)
                {
                    _omogucenProracunOdsisni = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(OmogucenProracunOdsisni)));
                }
            }
        }

        [Browsable(false)]
        public bool ChkOmogucenProracunOdsisni
        {
            get
            {
                if (OmogucenProracunOdsisni == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (OmogucenProracunOdsisni != val)
                    OmogucenProracunOdsisni = val;
            }
        }

        [Category(catVentilatori)]
        [DisplayName("Omogućen proračun")]
        [Description("Definira da li omogućen proračun za odsisne ventilatore.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        public string StrOmogucenProracunOdsisni
        {
            get
            {
                if (ChkOmogucenProracunOdsisni == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;
                this.ChkOmogucenProracunOdsisni = val;
            }
        }

        /// <summary>
        /// Exhaust method selector, also set to 1 by SetupFields and parsed from the same 1:/2:
        /// entries.
        /// </summary>
        private int _nacinIzracunaPsup;

        [Category(catVentilatori)]
        [DisplayName("Način izračuna Psup")]
        [Description("Način izračuna snage potrebne za pogon ventilatora.")]
        [DefaultValue("Proračun temeljem specifične snage P SFP")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(CmbNacinIzracunaPsup))]
        public string StrNacinIzracunaPsup
        {
            get
            {
                if (NacinIzracunaPsup == 1)
                    return "Proračun temeljem specifične snage P SFP";
                else
                    return "Proračun temeljem ukupnog pada tlaka Δp sup";
            }
            set
            {
                NacinIzracunaPsup = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int NacinIzracunaPsup
        {
            get { return _nacinIzracunaPsup; }
            set
            {
                if (_nacinIzracunaPsup != value)
                {
                    _nacinIzracunaPsup = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(NacinIzracunaPsup)));
                }
            }
        }

        /// <summary>
        /// User-entry flag governing both P_SFP_Odsisni and Delta_P_exh.
        /// </summary>
        private int _korisnickiUnos_DeltaP_exh;
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_DeltaP_exh
        {
            get { return _korisnickiUnos_DeltaP_exh; }
            set
            {
                if (_korisnickiUnos_DeltaP_exh != value)
                {
                    _korisnickiUnos_DeltaP_exh = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(KorisnickiUnos_DeltaP_exh)));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_DeltaP_exh
        {
            get
            {
                if (KorisnickiUnos_DeltaP_exh == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                if (KorisnickiUnos_DeltaP_exh != val)
                    KorisnickiUnos_DeltaP_exh = val;
            }
        }

        [Category(catVentilatori)]
        [DisplayName("Korisnički unos")]
        [Description("Definira da li je omogućen korisnički unos Delta P,exh i PSFP vrijednosti.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        public string StrKorisnickiUnos_DeltaP_exh
        {
            get
            {
                if (ChkKorisnickiUnos_DeltaP_exh == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;

                ChkKorisnickiUnos_DeltaP_exh = val;
            }
        }
        /// <summary>
        /// Standard exhaust-fan record, initialised with GetDefault(true) and chosen from records
        /// flagged Odsisni.
        /// </summary>
        private PotrebnaEnergijaZaPogonVentilatora_Record _standardiziraneVrijednosti;

        [Browsable(false)]
        public PotrebnaEnergijaZaPogonVentilatora_Record StandardiziraneVrijednosti
        {
            get { return _standardiziraneVrijednosti; }
            set
            {
                if (!ReferenceEquals(_standardiziraneVrijednosti, value))
                {
                    _standardiziraneVrijednosti = value;

                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdStandardiziraneVrijednosti)));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdStandardiziraneVrijednosti
        {
            get
            {
                if (StandardiziraneVrijednosti != null)
                {
                    return StandardiziraneVrijednosti.Id;
                }

                return 0;
            }
            set
            {
                StandardiziraneVrijednosti = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Declared ReadOnly(true), but HandlePropertiesVisibility sets its read-only state at
        /// runtime: locked when the exhaust calculation is off or user entry is on.
        /// </summary>
        [Category(catVentilatori)]
        [DisplayName("Standardizirane vrijednosti")]
        [Description("Standardizirane vrijednosti za proračun potrebne energije za pogon ventilatora.")]
        [DefaultValue("Odsisni ventilator")]
        [Browsable(true)]
        [ReadOnly(true)]
        [TypeConverter(typeof(CmbStandardiziraneVrijednostiOdsisni))]
        public string StrStandardiziraneVrijednosti
        {
            get
            {
                if (StandardiziraneVrijednosti != null)
                {
                    return StandardiziraneVrijednosti.SFP4;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.StandardiziraneVrijednosti = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance.Find(id);
            }
        }

        private float _PSFP_Odsisni;
        [DataBase(true)]
        [Browsable(false)]
        public float P_SFP_Odsisni
        {
            // Same rule as P_SFP_Tlacni, keyed to the exhaust user-entry flag and record.
            get
            {
                if (ChkKorisnickiUnos_DeltaP_exh == true)
                    return _PSFP_Odsisni;
                else
                    return StandardiziraneVrijednosti.P_SFP;
            }
            set
            {
                if (_PSFP_Odsisni != value)
                {
                    _PSFP_Odsisni = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(P_SFP_Odsisni)));
                }
            }
        }

        [Category(catVentilatori)]
        [DisplayName("P SFP")]
        [Description("Specifična snaga ventilatora, P<sub> SFP</sub> [W/(m<sup>3</sup>/s)].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrP_SFP_Odsisni
        {
            // Unparseable text is ignored; a parsed value goes through P_SFP_Odsisni and
            // recalculates.
            get { return string.Format("{0:0.000}", P_SFP_Odsisni); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.P_SFP_Odsisni = res;
                }
            }
        }

        private float _delta_P_exh;
        [DataBase(true)]
        [Browsable(false)]
        public float Delta_P_exh
        {
            // Exhaust pressure drop in Pa: the typed field with user entry on, else the record's
            // Delta_p_sup_p_exh.
            get
            {
                if (ChkKorisnickiUnos_DeltaP_exh == true)
                    return _delta_P_exh;
                else
                    return StandardiziraneVrijednosti.Delta_p_sup_p_exh;
            }
            set
            {
                if (_delta_P_exh != value)
                {
                    _delta_P_exh = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(Delta_P_exh)));
                }
            }
        }

        [Category(catVentilatori)]
        [DisplayName("Δp exh")]
        [Description("Ukupan pad tlaka sustava za odsis zraka (ventilator+kanali), Δp<sub> exh</sub>  [Pa].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrDelta_P_exh
        {
            // Parsed as float and routed through Delta_P_exh, so the change persists and
            // recalculates.
            get { return string.Format("{0:0.000}", Delta_P_exh); }
            set
            {
                float res = 0;
                if (float.TryParse(value, out res))
                {
                    this.Delta_P_exh = res;
                }
            }
        }

        /// <summary>
        /// The fan efficiency is fixed at 0.70, and the exhaust efficiency reuses it.
        /// </summary>
        [Browsable(false)]
        public float Eta_sup
        {
            get
            {
                return 0.70f;
            }
        }

        [Browsable(false)]
        public float Eta_exh
        {
            get
            {
                return Eta_sup;
            }
        }

        [Category(catVentilatori)]
        [DisplayName("η exh")]
        [Description("Ukupna efikasnost ventilatora, motora i prijenosa, η <sup>exh</sup> [-].")]
        [DefaultValue("0,01")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrEta_exh
        {
            get { return string.Format("{0:0.00}", Eta_exh); }
        }



        /// <summary>
        /// Exhaust fan power in W as one value per mode; Azuriraj_W_Ve_aux_fan adds this same value
        /// to each month's supply power. Not persisted.
        /// </summary>
        private float _p_exh_odsisni_H;
        [Browsable(false)]
        public float P_exh_odsisni_H
        {
            get { return _p_exh_odsisni_H; }
            set
            {
                if (_p_exh_odsisni_H != value)
                {
                    _p_exh_odsisni_H = value;
                }
            }
        }

        [Category(catVentilatori)]
        [DisplayName("P exh,H")]
        [Description("Snaga potrebna za pogon ventilatora (kod grijanja) P<sub>exh,H</sub> [W].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrP_exh_odsisni_H
        {
            // Displays the value from the last recalculation; visible only for a heating owner,
            // while the C variant is visible only for cooling.
            get { return string.Format("{0:0.000}", P_exh_odsisni_H); }
        }

        private float _p_exh_odsisni_C;
        [Browsable(false)]
        public float P_exh_odsisni_C
        {
            get { return _p_exh_odsisni_C; }
            set
            {
                if (_p_exh_odsisni_C != value)
                {
                    _p_exh_odsisni_C = value;
                }
            }
        }

        [Category(catVentilatori)]
        [DisplayName("P exh,C")]
        [Description("Snaga potrebna za pogon ventilatora (kod hlađenja) P<sub>exh,C</sub> [W].")]
        [DefaultValue("0,000")]
        [Hidable(true)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrP_exh_odsisni_C
        {
            get { return string.Format("{0:0.000}", P_exh_odsisni_C); }
        }

        /// <summary>
        /// Monthly fan hours, the multiplier for fan power in Azuriraj_W_Ve_aux_fan.
        /// </summary>
        [Browsable(false)]
        public float[] T_fan_uk_H
        {
            get { return _t_fan_uk_H; }
        }

        [Browsable(false)]
        public float[] T_fan_uk_C
        {
            get { return _t_fan_uk_C; }
        }

        /// <summary>
        /// Monthly fan energy in kWh; the heating array is clamped at zero, the cooling one is not.
        /// </summary>
        [Browsable(false)]
        public double[] W_Ve_aux_fan_H
        {
            get { return _w_Ve_aux_fan_H; }
        }

        [Browsable(false)]
        public double[] W_Ve_aux_fan_C
        {
            get { return _w_Ve_aux_fan_C; }
        }

        /// <summary>
        /// Outputs and inputs of the distribution per month; the input arrays are filled only by
        /// the two public Azuriraj_Q_*_dis_in methods.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_dis_out
        {
            get { return _q_H_dis_out; }
        }

        [Browsable(false)]
        public double[] Q_H_dis_in
        {
            get { return _q_H_dis_in; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_out
        {
            get { return _q_C_dis_out; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_in
        {
            get { return _q_C_dis_in; }
        }

        /// <summary>
        /// Recovered fan energy, equal month by month to W_Ve_aux_fan; the annual totals below come
        /// from IzracunajGodisnjuVrijednost.
        /// </summary>
        [Browsable(false)]
        public double[] Q_Ve_aux_fan_rvd_H
        {
            get { return _q_Ve_aux_fan_rvd_H; }
        }

        [Browsable(false)]
        public double[] Q_Ve_aux_fan_rvd_C
        {
            get { return _q_Ve_aux_fan_rvd_C; }
        }

        /// <summary>
        /// Annual recovered fan energy, set after each run; the setter only stores and neither
        /// notifies nor persists.
        /// </summary>
        private double _q_Ve_aux_fan_rvd_H_ukupno;
        [Browsable(false)]
        public double Q_Ve_aux_fan_rvd_H_ukupno
        {
            get { return _q_Ve_aux_fan_rvd_H_ukupno; }
            set
            {
                if (_q_Ve_aux_fan_rvd_H_ukupno != value)
                {
                    _q_Ve_aux_fan_rvd_H_ukupno = value;
                }
            }
        }

        private double _q_Ve_aux_fan_rvd_C_ukupno;
        [Browsable(false)]
        public double Q_Ve_aux_fan_rvd_C_ukupno
        {
            get { return _q_Ve_aux_fan_rvd_C_ukupno; }
            set
            {
                if (_q_Ve_aux_fan_rvd_C_ukupno != value)
                {
                    _q_Ve_aux_fan_rvd_C_ukupno = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Whole-array assignment is discarded by the empty setter, but the getter returns the live
        /// field, so element writes by a caller do reach the array that Azuriraj_Beta_dis and
        /// Azuriraj_t_H_gen_nom read.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_gen_out
        {
            get { return _q_H_gen_out; }
            set { }
        }

        [Browsable(false)]
        public double[] Q_C_gen_out
        {
            get { return _q_C_gen_out; }
            set { }
        }

        /// <summary>
        /// Monthly full-load hours of the heating generator, read by Azuriraj_Q_dis_f_ls.
        /// </summary>
        [Browsable(false)]
        public double[] t_H_gen_nom
        {
            get { return _t_H_gen_nom; }
        }

        /// <summary>
        /// Monthly cooling pump energy in kWh from the cooling chain; Azuriraj_Q_C_dis_aux_rbl and
        /// Azuriraj_Q_C_dis_aux_rvd split it into recoverable and recovered parts, and Q_C_dis_in
        /// adds the recovered part.
        /// </summary>
        [Browsable(false)]
        public double[] W_C_dis_aux_m
        {
            get { return _w_C_dis_aux_m; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_aux_rbl_m
        {
            get { return _q_C_dis_aux_rbl_m; }
        }

        [Browsable(false)]
        public double[] Q_C_dis_aux_rvd_m
        {
            get { return _q_C_dis_aux_rvd_m; }
        }

        #endregion
        #endregion

        #region Constructor

        public PodsustavRazvodaZraka(SustavGrijanja sustavGrijanja)
        {
            // SetupFields comes first so the table name and default records are in place before
            // CreateSQLInsert reads this object.
            SetupFields();

            // Owners are set on the fields, not the properties, so no visibility refresh or UPDATE
            // is attempted before the row exists.
            _sustavGrijanja = sustavGrijanja;
            _sustavHladenja = null;

            // The new row is inserted before the Id is read back. Events are subscribed after
            // that, so setup does not trigger a recalculation.
            string strInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strInsert);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();

            // Only the two creating constructors call CheckObjectValidity; the loading
            // constructors stop after InitializeErrorList.
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Cooling mirror of the heating constructor: the same insert, Id read-back and event
        /// order, with _sustavHladenja set and _sustavGrijanja cleared.
        /// </summary>
        public PodsustavRazvodaZraka(SustavHladenja sustavHladjenja)
        {
            SetupFields();

            _sustavGrijanja = null;
            _sustavHladenja = sustavHladjenja;

            string strInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strInsert);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }

        public PodsustavRazvodaZraka(System.Int32 Id)
        {
            // Loads one row by Id from the table set in SetupFields. No insert is made, so an Id
            // with no matching row yields an object whose Id stays 0 and which has no row in the
            // database.
            SetupFields();

            // If no row matches, the fields keep the values set in SetupFields.
            DbDataReader dr =
                ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");

            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();

            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Fills from the row the reader is positioned on; this constructor itself calls neither
        /// Read nor Close, so the caller does both.
        /// </summary>
        public PodsustavRazvodaZraka(DbDataReader dr)
        {
            SetupFields();

            FillObject(dr);
            SubscribeEvents();

            InitializeErrorList();
        }

        private void FillObject(DbDataReader dr)
        {
            // The catch rethrows with throw;, so exceptions from InitializeObject reach the caller
            // with their original stack trace.
            try
            {
                InitializeObject(this, dr);

            }
            catch (Exception)
            {

                throw;
            }

        }

        #endregion

        #region Destructor

        public void Dispose(object objectToDispose)
        {
            // Events are removed before the row is deleted, so a later change does not recalculate
            // a deleted object.
            UnsubscribeEvents();

            // The DELETE is built from objectToDispose, while the events removed are this
            // instance's; assigning null clears only the local parameter, not the caller's
            // reference.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        #region Setup and Subscribe functionality

        protected virtual void SetupFields()
        {
            // CorrespondingTable must be set before any SQL is built; the Id constructor puts it
            // into its SELECT and the ManageDB builders receive this object.
            CorrespondingTable = "V3_PodsustaviRazvodaZraka";

            _naziv = "";

            // Defaults are written to the fields directly, which avoids the setters' database
            // updates and recalculation before the row exists.
            _smjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.GetDefault();
            _GVIKUcinkovitost = GViKUcinkovitost_Collection.Instance.GetDefault();
            // The argument true picks the default exhaust record, and false picks the default
            // supply one.
            _standardiziraneVrijednosti = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance.GetDefault(true);
            _standardiziraneVrijednostiTlacni = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance.GetDefault(
                false);
            // Both fan method selectors start at 1, the specific-fan-power formula, matching the
            // combos' DefaultValue text.
            _nacinIzracunaPsup = 1;
            _nacinIzracunaPsupTlacni = 1;
            _delta_pC_gen_Record = Delta_pC_gen_Collection.Instance.GetDefault();
            _delta_pRV_Record = Delta_pRV_Collection.Instance.GetDefault();
            _vrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.GetDefault();
            _f_Abgl = F_Abgl_Collection.Instance.GetDefault();

            // Derived pump values are zeroed and b is restored to 1, so a heating subsystem, which
            // does not run the cooling chain, starts with zeros there.
            _v_des = 0;
            _delta_p_des = 0;
            _p_hydr_des = 0;
            _p_el_pmp = 0;
            _f_e = 0;
            _b = 1;
            _izoliranostRazvoda = IzoliranostRazvoda_Collection.Instance.GetDefault();
        }

        /// <summary>
        /// Only this instance's own handler is attached to ProracunChange here; outside listeners
        /// use the public ProracunChanged event instead.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            ProracunChange += PodsustavRazvodaZraka_ProracunChange;
        }

        /// <summary>
        /// Public counterpart that Dispose calls first; after it runs, setters still persist but
        /// this class's handler no longer recalculates.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            ProracunChange -= PodsustavRazvodaZraka_ProracunChange;
        }

        #endregion

        #region Algorithm

        /// <summary>
        /// The order matters because each step reads arrays written by earlier ones. Beta comes
        /// before the specific loads, and the specific loads come before leakage. Leakage and
        /// transmission come before duct loss, and the losses come before the recoverable part. Fan
        /// hours come before fan energy. The pump chain runs only for a cooling system.
        /// </summary>
        public void AzurirajProracun()
        {
            // Fi_C_gen has to be refreshed first because V_des and Beta_C_dis depend on it.
            Fi_C_gen = Dohvati_Fi_C_gen();
            // Monthly supply temperatures and flows are averaged over the operating-hour window
            // first, because the fan powers, transmission losses and recoverable losses read them.
            Azuriraj_Theta_mech_sup();
            Azuriraj_V_mech_sup_tot();
            // Supply power reads V_mech_sup_tot from the previous step; exhaust power reads annual
            // exhaust flows from the ventilation directly.
            Azuriraj_P_sup();
            Azuriraj_P_exh();
            // This call is placed after P_sup and P_exh, but Azuriraj_W_Ve_aux_fan, which reads
            // these hours, runs after it.
            Azuriraja_T_fan_uk();
            Azuriraj_W_Ve_aux_fan();
            // Beta reads Q_H_gen_out and Q_C_gen_out. Those arrays are only ever read in this
            // class, and their setters discard any assignment.
            Azuriraj_Beta_dis();
            Azuriraj_Q_heater_spec();
            Azuriraj_Q_cool_spec();
            Azuriraj_Q_dis_leak_ls();
            Azuriraj_Q_dis_tr_ls();
            Azuriraj_Q_dis_duct_ls();
            // t_H_gen_nom has to precede Azuriraj_Q_dis_f_ls, which multiplies it by K and L_p;
            // the generator-side loss in turn feeds both Q_dis_ls and the recoverable losses.
            Azuriraj_t_H_gen_nom();
            Azuriraj_Q_dis_f_ls();
            Azuriraj_Q_dis_ls();
            Azuriraj_Q_H_dis_rbl();
            // Recovered fan energy copies W_Ve_aux_fan computed above, and it has to be current
            // before any Azuriraj_Q_*_dis_in call made afterwards.
            Azuriraj_Q_Ve_aux_fan_rvd();

            // Pump quantities are computed only for cooling. For heating they keep their last
            // values, which start at zero.
            if (SustavHladenja != null)
            {
                // Cooling pump chain, worked through with 100 kW and a 6 K spread: V_des ≈ 14.33
                // m³/h; with L_p 40 m and drops 30, 10 and 35 kPa, Delta_p_des = 88 kPa;
                // P_hydr_des ≈ 0.2778 × 88 × 14.33 ≈ 350.3 W; with unknown pump power, fAdap 1 and
                // b 1, f_e = 1.25 + √(200/350.3) ≈ 2.01. Each step reads the value set by the one
                // before.
                AzurirajV_des();
                Azuriraj_Delta_P_des();
                AzurirajPhydrDes();
                AzurirajF_e();
                // The monthly factor and energy then use Beta_C_dis from earlier in this method,
                // and the last two steps split W_C_dis_aux_m into recoverable and recovered parts.
                Azuriraj_E_C_dis();
                Azuriraj_W_C_dis_aux();
                Azuriraj_Q_C_dis_aux_rbl();
                Azuriraj_Q_C_dis_aux_rvd();
            }

        }


        /// <summary>
        /// Run this after AzurirajProracun, since it combines this class's distribution loss and
        /// recovered fan energy with the last linked air handling unit's losses and recovered
        /// auxiliary energies. Q_H_dis_out is not written anywhere in this class, so the result
        /// uses whatever its elements hold at call time.
        /// </summary>
        public void Azuriraj_Q_H_dis_in()
        {
            // FindLast uses the last air handling unit linked to this subsystem. If none is
            // linked, klim is null and the loop throws.
            Klimakomora klim = KlimakomoraCollection.Instance.GetList<Klimakomora>().FindLast(
                k => k.PodsustavRazvodaZraka == this);

            for (int m = 0; m < 12; m++)
            {
                // Example: output 1000 + loss 120 + unit loss 30 − fan 50 − heat recovery 10 −
                // rotor 0 − Q_H_mh_aux_rvd 5 gives 1085 kWh for the month.
                Q_H_dis_in[m] = Q_H_dis_out[m] + Q_H_dis_ls[m] + klim.Q_H_AHU_ls[m] - Q_Ve_aux_fan_rvd_H[m] -
                                klim.Q_Ve_aux_hru_rvd_H[m] - klim.Q_Ve_aux_rot_rvd_H[m] - klim.Q_H_mh_aux_rvd[m];
                // Negative monthly input from recovered auxiliary energy is clamped at zero. The
                // cooling version below is not clamped.
                Q_H_dis_in[m] = Math.Max(0, Q_H_dis_in[m]);
            }
        }

        public void Azuriraj_Q_C_dis_in()
        {
            Klimakomora klim = KlimakomoraCollection.Instance.GetList<Klimakomora>().FindLast(
                k => k.PodsustavRazvodaZraka == this);

            for (int m = 0; m < 12; m++)
            {
                // Here every term is added, including this subsystem's recovered pump energy
                // Q_C_dis_aux_rvd_m, which holds zeros for a heating owner. Example: 2000 + 150 +
                // 40 + 60 + 10 + 0 + 5 + 20 = 2285 kWh.
                Q_C_dis_in[m] = Q_C_dis_out[m] + Q_C_dis_ls[m] + klim.Q_C_AHU_ls[m] + Q_Ve_aux_fan_rvd_C[m] +
                                klim.Q_Ve_aux_hru_rvd_C[m] + klim.Q_Ve_aux_rot_rvd_C[m] + klim.Q_C_mh_aux_rvd[m] +
                                Q_C_dis_aux_rvd_m[m];
            }
        }

        private float Dohvati_Fi_C_gen()
        {
            float retVal = 0;

            // Looks up the cooling production subsystem by the cooling owner; AzurirajProracun
            // stores the result in Fi_C_gen before anything else reads it.
            PodsustavProizvodnjeHladenja rashlSustav = PodsustavProizvodnjeHladenjaCollection.Instance
                .GetObjectBySustavHladjenja(SustavHladenja);

            if (rashlSustav != null)
            {
                // This takes the first generator found, checking absorption first, then electric,
                // then gas types. If there is no production subsystem or no generator, the result
                // is 0.
                if (rashlSustav.ApsorpcijskiGeneratori.Count > 0)
                {
                    retVal = (float)rashlSustav.ApsorpcijskiGeneratori[0].Fi_C_gen;
                }
                else if (rashlSustav.ElektricniGeneratori.Count > 0)
                {
                    retVal = (float)rashlSustav.ElektricniGeneratori[0].Fi_C_gen;
                }
                else if (rashlSustav.PlinskiGeneratori.Count > 0)
                {
                    retVal = (float)rashlSustav.PlinskiGeneratori[0].Fi_C_gen;
                }
            }
            return retVal;
        }

        private void Azuriraj_Q_heater_spec()
        {
            // One flow value is used for all twelve months, not a monthly array. Example: heater
            // 3000 + steam 0 over 2000 × 400 h × beta 0.5 gives 0.0075.
            double v_mech_sup = TermotehnickiSustav.Ventilacija.MehanickaVentilacija.DovedeniZrak.V_mech_sup_H;

            for (int i = 0; i < 12; i++)
            {
                Q_heater_spec[i] = Izracunaj_Q_heater_spec(Q_heater_m[i], Q_steam_m[i], v_mech_sup,
                                                             T_uk_H_GVIK[i], Beta_H_dis[i]);
            }
        }

        private void Azuriraj_Q_cool_spec()
        {
            // Same for cooling without a steam term. Example: 5000 over 3000 × 500 h × beta 0.4
            // gives about 0.00833.
            double v_mech_sup_C = TermotehnickiSustav.Ventilacija.MehanickaVentilacija.DovedeniZrak.V_mech_sup_C;

            for (int i = 0; i < 12; i++)
            {
                Q_cool_spec[i] = Izracunaj_Q_cool_spec(Q_cool_m[i], v_mech_sup_C, T_uk_C_GVIK[i], Beta_C_dis[i]);
            }
        }

        private void Azuriraj_Theta_mech_sup()
        {
            // Inicijalizacija varijabli
            var th_mech_sup_H_satni = Ventilacija.MehanickaVentilacija.ShemaProracun.Theta_mech_sup_H_Satni;
            var th_mech_sup_C_satni = Ventilacija.MehanickaVentilacija.ShemaProracun.Theta_mech_sup_C_Satni;

            // The operating-hour window comes from TermotehnickiSustav.Zona and is read once for
            // all months.
            int idxSat1 = TermotehnickiSustav.Zona.DohvatiPocetniSatRadaSustava();
            int idxSat2 = TermotehnickiSustav.Zona.DohvatiZavrsniSatRadaSustava();

            for (int i = 0; i < 12; i++)
            {
                // Each month's hourly profile is averaged over that window. The temperature calls
                // pass true as the last flag and the flow calls in Azuriraj_V_mech_sup_tot pass
                // false; how the flag changes the average is defined in SharedGlobals.
                this.Theta_mech_sup_H[i] = SharedGlobals.IzracunajProsjecnuVrijednost(th_mech_sup_H_satni[i],
                                                                                        idxSat1, idxSat2, true);
                this.Theta_mech_sup_C[i] =
                    SharedGlobals.IzracunajProsjecnuVrijednost(th_mech_sup_C_satni[i], idxSat1, idxSat2, true);
            }
        }

        private void Azuriraj_V_mech_sup_tot()
        {
            // Inicijalizacija varijabli
            var v_mech_sup_tot_H_satni = Ventilacija.MehanickaVentilacija.DovedeniZrak.V_mech_sup_tot_H_Satni;
            var v_mech_sup_tot_C_satni = Ventilacija.MehanickaVentilacija.DovedeniZrak.V_mech_sup_tot_C_Satni;

            int idxSat1 = TermotehnickiSustav.Zona.DohvatiPocetniSatRadaSustava();
            int idxSat2 = TermotehnickiSustav.Zona.DohvatiZavrsniSatRadaSustava();

            for (int i = 0; i < 12; i++)
            {
                this.V_mech_sup_tot_H[i] = SharedGlobals.IzracunajProsjecnuVrijednost(v_mech_sup_tot_H_satni[i],
                                                                                        idxSat1, idxSat2, false);
                this.V_mech_sup_tot_C[i] = SharedGlobals.IzracunajProsjecnuVrijednost(v_mech_sup_tot_C_satni[i],
                                                                                        idxSat1, idxSat2, false);
            }
        }

        private void Azuriraj_Beta_dis()
        {
            for (int i = 0; i < 12; i++)
            {
                // Heating uses the stored Fi_H_gen, cooling the Fi_C_gen refreshed at the start of
                // AzurirajProracun; both use the owner's hours, so the side without an owner gets
                // zero beta.
                Beta_H_dis[i] = Izracunaj_Beta_dis(Q_H_gen_out[i], Fi_H_gen, T_uk_H_GVIK[i]);
                Beta_C_dis[i] = Izracunaj_Beta_dis(Q_C_gen_out[i], Fi_C_gen, T_uk_C_GVIK[i]);
            }
        }

        private void Azuriraj_Q_dis_leak_ls()
        {
            // Leakage flows are single values per mode, read once and used for every month.
            float v_duct_leak = Ventilacija.MehanickaVentilacija.DovedeniZrak.V_duct_leak_i_H;
            float v_duct_leak_C = Ventilacija.MehanickaVentilacija.DovedeniZrak.V_duct_leak_i_C;

            for (int i = 0; i < 12; i++)
            {
                // Example: Q_heater_spec 0.0075 × leak 100 × 400 h × beta 0.5 gives 150, clamped
                // at zero in the helper.
                Q_H_dis_leak_ls[i] = Izracunaj_Q_H_dis_leak_ls(Q_heater_spec[i], v_duct_leak, T_uk_H_GVIK[i],
                                                                Beta_H_dis[i]);
                // Cooling leakage adds the heating-specific load to the cooling one, and the
                // heating array is already computed for the same month.
                Q_C_dis_leak_ls[i] = Izracunaj_Q_C_dis_leak_ls(Q_heater_spec[i], Q_cool_spec[i], v_duct_leak_C,
                                                                T_uk_C_GVIK[i], Beta_C_dis[i]);
            }
        }

        private void Azuriraj_Q_dis_tr_ls()
        {
            for (int i = 0; i < 12; i++)
            {
                // Both modes share A_duct and Theta_int; each month's supply temperature decides
                // whether its transmission term counts at all.
                Q_H_dis_tr_ls[i] = Izracunaj_Q_H_dis_tr_ls(A_duct, T_uk_H_GVIK[i], Beta_H_dis[i],
                                                             Theta_mech_sup_H[i], Theta_int);
                Q_C_dis_tr_ls[i] = Izracunaj_Q_C_dis_tr_ls(A_duct, T_uk_C_GVIK[i], Beta_C_dis[i],
                                                             Theta_mech_sup_C[i], Theta_int);
            }
        }

        private void Azuriraj_Q_dis_duct_ls()
        {
            for (int i = 0; i < 12; i++)
            {
                // Heating duct loss is clamped at zero, while cooling duct loss keeps its sign.
                Q_H_dis_duct_ls[i] = Math.Max(0, Izracunaj_Q_dis_duct_ls(Q_H_dis_leak_ls[i], Q_H_dis_tr_ls[i]));
                Q_C_dis_duct_ls[i] = Izracunaj_Q_dis_duct_ls(Q_C_dis_leak_ls[i], Q_C_dis_tr_ls[i]);
            }

            // Annual totals are refreshed right after the monthly arrays, so the
            // StrQ_*_dis_duct_ls rows match this run.
            Q_H_dis_duct_ls_Ukupno = SharedGlobals.IzracunajGodisnjuVrijednost(Q_H_dis_duct_ls, true);
            Q_C_dis_duct_ls_Ukupno = SharedGlobals.IzracunajGodisnjuVrijednost(Q_C_dis_duct_ls, true);
        }

        private void Azuriraj_t_H_gen_nom()
        {
            for (int i = 0; i < 12; i++)
            {
                // Full-load hours per month from Q_H_gen_out and Fi_H_gen, clamped at zero inside
                // the helper.
                t_H_gen_nom[i] = Izracunaj_t_H_gen_nom(Q_H_gen_out[i], Fi_H_gen);
            }
        }

        private void Azuriraj_Q_dis_f_ls()
        {
            for (int i = 0; i < 12; i++)
            {
                // The two modes use different formulas: heating multiplies length, insulation
                // factor and full-load hours, while cooling takes the uncovered share of the
                // emission output through the heat-exchanger efficiency.
                Q_H_dis_f_ls[i] = Izracunaj_Q_H_dis_f_ls(IzoliranostRazvoda.K, L_p, t_H_gen_nom[i]);
                // PodsustavPredajeGVIK is found by matching SustavHladenja. For a heating
                // subsystem this compares with null, and a null result would throw here.
                Q_C_dis_f_ls[i] = Izracunaj_Q_C_dis_f_ls(GVIKUcinkovitost.Eta_C_dis, PodsustavPredajeGVIK.Q_C_em_out_m[i]);
            }
        }

        private void Azuriraj_Q_dis_ls()
        {
            for (int i = 0; i < 12; i++)
            {
                // Example: generator-side 1.6 + duct 310 gives 311.6 for heating; a negative
                // cooling sum is kept as it is.
                Q_H_dis_ls[i] = Math.Max(0, Q_H_dis_f_ls[i] + Q_H_dis_duct_ls[i]);
                Q_C_dis_ls[i] = Q_C_dis_f_ls[i] + Q_C_dis_duct_ls[i];
            }
        }

        private void Azuriraj_Q_H_dis_rbl()
        {
            float v_duct_leak = Ventilacija.MehanickaVentilacija.DovedeniZrak.V_duct_leak_i_H;
            float v_duct_leak_C = Ventilacija.MehanickaVentilacija.DovedeniZrak.V_duct_leak_i_C;

            for (int i = 0; i < 12; i++)
            {
                // The recoverable part weights the generator-side and transmission losses and
                // recomputes the leakage share from the temperature difference, rather than
                // reusing Q_*_dis_leak_ls.
                Q_H_dis_rbl[i] = Izracunaj_Q_H_dis_rbl(SmjestajDijelaSustava.K_i, Q_H_dis_f_ls[i],
                                                         SmjestajDijelaSustava.K_j, Q_H_dis_tr_ls[i],
                                                         SmjestajDijelaSustava.K_k, v_duct_leak,
                                                         Theta_mech_sup_H[i], Theta_int, T_uk_H_GVIK[i], Beta_H_dis[i]);
                Q_C_dis_rbl[i] = Izracunaj_Q_C_dis_rbl(SmjestajDijelaSustava.K_i, Q_C_dis_f_ls[i],
                                                         SmjestajDijelaSustava.K_j, Q_C_dis_tr_ls[i],
                                                         SmjestajDijelaSustava.K_k, v_duct_leak_C,
                                                         Theta_mech_sup_C[i], Theta_int, T_uk_C_GVIK[i],
                                                         Beta_C_dis[i]);
            }
        }

        private void Azuriraj_P_sup()
        {
            // The enable flag is checked once, but P_SFP_Tlacni and Delta_P_sup are read through
            // their getters in each iteration, so the user-entry switch applies to every month.
            if (ChkOmogucenProracunTlacni == true)
            {
                if (NacinIzracunaPsupTlacni == 1)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        P_sup_tlacni_H[i] = Izracunaj_P_sup(V_mech_sup_tot_H[i], P_SFP_Tlacni);
                        P_sup_tlacni_C[i] = Izracunaj_P_sup(V_mech_sup_tot_C[i], P_SFP_Tlacni);
                    }
                }
                else
                {
                    for (int i = 0; i < 12; i++)
                    {
                        P_sup_tlacni_H[i] = Izracunaj_P_sup(V_mech_sup_tot_H[i], Delta_P_sup, Eta_sup);
                        P_sup_tlacni_C[i] = Izracunaj_P_sup(V_mech_sup_tot_C[i], Delta_P_sup, Eta_sup);
                    }
                }
            }
            else
            {
                for (int i = 0; i < 12; i++)
                {
                    // Disabled means zero power in every month, which the fan energy then
                    // inherits.
                    P_sup_tlacni_H[i] = 0;
                    P_sup_tlacni_C[i] = 0;
                }
            }
        }

        private void Azuriraj_P_exh()
        {
            // A disabled exhaust calculation leaves both powers at zero, so W_Ve_aux_fan counts
            // only the supply fans.
            if (ChkOmogucenProracunOdsisni == true)
            {
                if (NacinIzracunaPsup == 1)
                {
                    // Exhaust power is a single value for the year rather than per month, taken
                    // from the total exhaust flows of the ventilation.
                    P_exh_odsisni_H = Izracunaj_P_exh(Ventilacija.MehanickaVentilacija.OdvedeniZrak.V_mech_exh_tot_H,
                                                        P_SFP_Odsisni);
                    P_exh_odsisni_C = Izracunaj_P_exh(Ventilacija.MehanickaVentilacija.OdvedeniZrak.V_mech_exh_tot_C,
                                                        P_SFP_Odsisni);
                }
                else
                {
                    P_exh_odsisni_H = Izracunaj_P_exh(Ventilacija.MehanickaVentilacija.OdvedeniZrak.V_mech_exh_tot_H,
                                                        Delta_P_exh, Eta_exh);
                    P_exh_odsisni_C = Izracunaj_P_exh(Ventilacija.MehanickaVentilacija.OdvedeniZrak.V_mech_exh_tot_C,
                                                        Delta_P_exh, Eta_exh);
                }
            }
            else
            {
                P_exh_odsisni_H = 0;
                P_exh_odsisni_C = 0;
            }
        }

        private void Azuriraj_W_Ve_aux_fan()
        {
            for (int i = 0; i < 12; i++)
            {
                // Example: supply 714 W + exhaust 0 over 265.7 h gives about 189.7 kWh. Heating is
                // clamped at zero, while cooling keeps the helper's value.
                W_Ve_aux_fan_H[i] = Math.Max(0, Izracunaj_W_Ve_aux_fan(P_sup_tlacni_H[i], P_exh_odsisni_H,
                                                                       T_fan_uk_H[i]));
                W_Ve_aux_fan_C[i] = Izracunaj_W_Ve_aux_fan(P_sup_tlacni_C[i], P_exh_odsisni_C,
                                                                       T_fan_uk_C[i]);
            }
        }

        private void Azuriraj_Q_Ve_aux_fan_rvd()
        {
            for (int i = 0; i < 12; i++)
            {
                // All fan energy counts as recovered, one to one.
                Q_Ve_aux_fan_rvd_H[i] = W_Ve_aux_fan_H[i];
                Q_Ve_aux_fan_rvd_C[i] = W_Ve_aux_fan_C[i];
            }
            Q_Ve_aux_fan_rvd_H_ukupno = SharedGlobals.IzracunajGodisnjuVrijednost(Q_Ve_aux_fan_rvd_H, true);
            Q_Ve_aux_fan_rvd_C_ukupno = SharedGlobals.IzracunajGodisnjuVrijednost(Q_Ve_aux_fan_rvd_C, true);
        }

        private void Azuriraja_T_fan_uk()
        {
            // Inicijalizacija varijabli
            float duration = Zona.ZonaD_use_tj;

            for (int i = 0; i < 12; i++)
            {
                // Daily hours come from the ventilation per mode and month, the weekly use days
                // from the zone, and the month factor from the hourly demand calculation.
                T_fan_uk_H[i] = Izracunaj_T_fan_uk(Ventilacija.Tv_mech_H[i], duration,
                                                     PotrebnaEnergija.SatniProracun.L_H_m[i]);
                T_fan_uk_C[i] = Izracunaj_T_fan_uk(Ventilacija.Tv_mech_C[i], duration,
                                                     PotrebnaEnergija.SatniProracun.L_C_m[i]);
            }
        }

        private void Azuriraj_Delta_P_des()
        {
            // Reads Delta_pC_gen and Delta_pRV through their getters, so user entry or record
            // values apply as of this run; Delta_pKT is added as stored.
            Delta_p_des = IzracunajDelta_P_des(L_p, Delta_pC_gen, Delta_pRV, Delta_pKT);
        }

        private void AzurirajV_des()
        {
            // Uses this run's Fi_C_gen, so a cooling system with no generator gives V_des 0 and,
            // further down the chain, P_hydr_des 0.
            V_des = Izracunaj_V_des(Fi_C_gen, _ro_voda, _c_p_voda, GVIKUcinkovitost.Delta_theta_W_gen);
        }

        private void AzurirajPhydrDes()
        {
            P_hydr_des = Izracunaj_P_hydr_des(Delta_p_des, V_des);
        }

        private void AzurirajF_e()
        {
            // F_Adap_Record loads its default lazily when unset, so both the branch choice and
            // fAdap come from the same record.
            F_e = Izracunaj_F_e(ChkPoznat_P_el_pmp, P_el_pmp, P_hydr_des, F_Adap_Record.F_Adap, B);
        }

        private void Azuriraj_E_C_dis()
        {
            for (int i = 0; i < 12; i++)
            {
                // Example with illustrative constants C_p1 0.25 and C_p2 0.75: f_e 2.01 × (0.25 +
                // 0.75 / 0.5) ≈ 3.51. A beta of zero gives 0.
                E_C_dis_m[i] = Izracunaj_E_C_dis(F_e, VrstaRegulacijePumpe_Record.C_p1, VrstaRegulacijePumpe_Record.C_p2, Beta_C_dis[i]);
            }
        }

        private void Azuriraj_W_C_dis_aux()
        {
            for (int i = 0; i < 12; i++)
            {
                // Example: 350.3 W / 1000 × 400 h × beta 0.5 × f_Abgl 1 × 3.51 ≈ 245.9 kWh.
                W_C_dis_aux_m[i] = Izracunaj_W_C_dis_aux(P_hydr_des, T_uk_C_GVIK[i], Beta_C_dis[i], F_Abgl_Record.F_Abgl, E_C_dis_m[i]);
            }
        }

        private void Azuriraj_Q_C_dis_aux_rbl()
        {
            for (int i = 0; i < 12; i++)
            {
                // 25 % of the pump auxiliary energy is counted as heat that can be recovered,
                // weighted by K_f. The remaining 75 % is taken as recovered directly below. The
                // two shares add up to all of W_C_dis_aux.
                this.Q_C_dis_aux_rbl_m[i] = this.W_C_dis_aux_m[i] * 0.25 * SmjestajDijelaSustava.K_f;
            }
        }

        private void Azuriraj_Q_C_dis_aux_rvd()
        {
            for (int i = 0; i < 12; i++)
            {
                // Continuing the example, 245.9 × 0.75 ≈ 184.4 kWh is recovered, and with K_f 1
                // the other 61.5 kWh counts as recoverable.
                this.Q_C_dis_aux_rvd_m[i] = this.W_C_dis_aux_m[i] * 0.75;
            }
        }

        #endregion

        #region Methods and functions

        private float Izracunaj_W_Ve_aux_fan(float p_sup, float p_exh, float t_fan_uk)
        {
            float retVal = 0;

            // The sum of fan powers in W times the hours is divided by 1000 to give kWh. _ro_voda
            // is used here only because its value is 1000; changing the water density constant
            // would silently change fan energy. Example: (300 + 200) W × 400 h / 1000 = 200 kWh.
            retVal = (p_sup + p_exh) * t_fan_uk / _ro_voda;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;
            return retVal;
        }

        private float Izracunaj_T_fan_uk(float t_v_mech, float d_use_tj, float l_m)
        {
            // Operating hours scale the weekly use days to a month. Example: 12 h/day × 5 days/7 ×
            // 31 days ≈ 265.7 h.
            float retVal = t_v_mech * d_use_tj / 7 * l_m;
            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;
            return retVal;
        }

        /// <summary>
        /// Sums the first 24 entries of one day's hourly data and scales by l_m, so the array needs
        /// at least 24 elements. Example: 24 hours of 2.0 with l_m 31 gives 1488.
        /// </summary>
        private double IzracunajMjesecneVrijednosti(float[] satniPodaci, float l_m)
        {
            double retVal = 0;
            for (int i = 0; i < 24; i++)
            {
                retVal += satniPodaci[i];
            }
            retVal *= l_m;
            if (!SharedGlobals.NumberIsValid(retVal))
                retVal = 0;
            return retVal;
        }

        /// <summary>
        /// Plain mean of the first 24 hourly entries. Example: 12 hours at 20 and 12 at 22 give 21.
        /// </summary>
        private float IzracunajProsjecnuMjesecnuVrijednost(float[] satniPodaci)
        {
            float retVal = 0;
            for (int i = 0; i < 24; i++)
            {
                retVal += satniPodaci[i];
            }
            retVal /= 24;
            if (!SharedGlobals.NumberIsValid(retVal))
                retVal = 0;
            return retVal;
        }

        private double Izracunaj_Q_heater_spec(double q_heater, double q_steam, double v_mech_sup, float t_uk,
                                               double beta_H_dis)
        {
            double retVal = 0;

            // This gives heater plus steam energy per m³ of supply air per hour of operation. A
            // zero flow, zero hours or zero beta produces an invalid result, which becomes 0.
            retVal = (q_heater + q_steam) / (v_mech_sup * t_uk * beta_H_dis);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_Q_cool_spec(double q_cool, double v_mech_sup_C, float t_uk_C, double beta_C_dis)
        {
            // Cooling counterpart without steam; a zero in flow, hours or beta yields 0 through
            // the validity check.
            double retVal = 0;

            retVal = q_cool / (v_mech_sup_C * t_uk_C * beta_C_dis);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_Q_dis_duct_ls(double q_dis_leak_ls, double q_dis_tr_ls)
        {
            // Plain sum of the leakage and transmission parts. Example: 150 + 160 = 310; the
            // heating caller clamps the result, the cooling caller does not.
            double retVal = 0;

            retVal = q_dis_leak_ls + q_dis_tr_ls;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_t_H_gen_nom(double q_H_dis_out_m, float fi_H_gen)
        {
            double retVal = 0;

            // This is the equivalent number of full-load hours. Example: 4000 kWh / 20 kW = 200 h.
            retVal = q_H_dis_out_m / fi_H_gen;
            // Max runs before the validity check; a zero Fi_H_gen gives infinity or NaN, which Max
            // passes on and the check then turns into 0.
            retVal = Math.Max(0, retVal);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_Q_H_dis_f_ls(double faktor_gubitka, double l_p, double t_h_gen_nom)
        {
            double retVal = 0;

            // The factor K from the insulation record, times the length, times the full-load
            // hours, is divided by 1000. Example: K 0.2, 40 m, 200 h gives 1.6.
            retVal = faktor_gubitka * l_p * t_h_gen_nom / 1000;
            retVal = Math.Max(0, retVal);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;
            return retVal;
        }

        private double Izracunaj_Q_C_dis_f_ls(double eta_C_dis, double q_C_em_out)
        {
            double retVal = 0;

            // The cooling distribution loss is the share of the emitted output not covered by the
            // efficiency. Example: eta 0.95 and 1000 kWh give 50 kWh.
            retVal = (1 - eta_C_dis) * q_C_em_out;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;
            return retVal;
        }


        private double Izracunaj_Q_H_dis_leak_ls(double q_heater, double v_duct_leak, double t_uk, double beta_H_dis)
        {
            // Heater-specific load times leakage flow, hours and beta, clamped at zero. Example:
            // 0.0075 × 100 × 400 × 0.5 = 150.
            double retVal = 0;

            retVal = q_heater * v_duct_leak * t_uk * beta_H_dis;
            retVal = Math.Max(0, retVal);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_Q_C_dis_leak_ls(double q_heater, double q_cool, double v_duct_leak, double t_uk,
                                                 double beta_C_dis)
        {
            // Both specific loads are added before multiplying. Example: (0.0075 + 0.00833) × 80 ×
            // 500 × 0.4 ≈ 253.3. There is no clamp, unlike the heating version.
            double retVal = 0;

            retVal = (q_heater + q_cool) * v_duct_leak * t_uk * beta_C_dis;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private float Izracunaj_Beta_dis(float q_gen_out, float fi_gen_out, float t_uk, float kv)
        {
            float retVal = 0;

            // This overload is not called by Azuriraj_Beta_dis, which passes a double as its first
            // argument.
            retVal = (q_gen_out * kv) / (fi_gen_out * t_uk);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private float Izracunaj_Beta_dis(double q_gen_out, float fi_gen_out, float t_uk)
        {
            double retVal = 0;

            // Beta is the load ratio, meaning generator output over nominal power times hours.
            // Example: 2000 kWh / (10 kW × 400 h) = 0.5. A zero nominal power gives 0.
            retVal = (q_gen_out) / (fi_gen_out * t_uk);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return (float)retVal;
        }

        private double Izracunaj_Q_H_dis_tr_ls(double a_duct_ukupni, double t_uk, double beta_H_dis, float theta_mech_sup_H, float theta_int)
        {
            double retVal = 0;

            // The 16 is a fixed specific loss per m² of duct, divided by 1000. Example: A_duct 50,
            // t_uk 400 h, beta 0.5 gives 16·50·400·0.5/1000 = 160. The result becomes 0 when
            // supply air is less than 10 K warmer than the room.
            retVal = 16 * a_duct_ukupni * t_uk * beta_H_dis / 1000;
            // Example: supply 35 °C and room 20 °C pass with a 15 K gap; supply 28 °C leaves only
            // 8 K and the loss is dropped.
            if (theta_mech_sup_H - theta_int < 10)
            {
                retVal = 0;
            }

            retVal = Math.Max(0, retVal);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_Q_C_dis_tr_ls(double a_duct_ukupni, double t_uk, double beta_C_dis, float theta_mech_sup_C, float theta_int)
        {
            double retVal = 0;

            // This is the cooling counterpart with 9 in place of 16. It applies only when the room
            // is at least 10 K warmer than the supply air. Unlike the heating version it is not
            // clamped at zero.
            retVal = 9 * a_duct_ukupni * t_uk * beta_C_dis / 1000;
            // Example: with room 26 °C and supply 14 °C the 12 K gap passes, so 9 × 50 × 500 × 0.4
            // / 1000 = 90 is kept; at supply 18 °C it becomes 0.
            if (theta_int - theta_mech_sup_C < 10)
            {
                retVal = 0;
            }

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_Q_H_dis_rbl(float k_i, double q_H_dis_f_ls, float k_j, double q_H_dis_tr_ls,
                                             float k_k, double v_duct_leak, float theta_mech_sup, float theta_int, float t_uk, float beta_H_dis)
        {
            double retVal = 0;

            // The leakage part uses 0.34 times airflow times the temperature difference times the
            // hours, divided by 1000. Example: k_k 1, leak 100, dT 15 K, 400 h, beta 0.5 gives
            // 0.34·100·15·400·0.5/1000 = 102. The heating result is clamped at zero, while the
            // cooling one below is not.
            retVal = k_i * q_H_dis_f_ls + k_j * q_H_dis_tr_ls +
                     k_k * 0.34f * v_duct_leak * (theta_mech_sup - theta_int) * t_uk * beta_H_dis / 1000;

            retVal = Math.Max(0, retVal);
            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_Q_C_dis_rbl(float k_i, double q_C_dis_f_ls, float k_j, double q_C_dis_tr_ls,
                                             float k_k, double v_duct_leak, float theta_mech_sup, float theta_int, float t_uk,
                                             float beta_C_dis)
        {
            double retVal = 0;

            // Example: K_i 1 × 50 + K_j 1 × 90 + 1 × 0.34 × 80 × (26 − 14) × 500 × 0.4 / 1000 = 50
            // + 90 + 65.28 = 205.28. Supply air warmer than the room makes the leakage term
            // negative, and no clamp follows.
            retVal = k_i * q_C_dis_f_ls + k_j * q_C_dis_tr_ls +
                     k_k * 0.34f * v_duct_leak * (theta_int - theta_mech_sup) * t_uk * beta_C_dis / 1000;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private float Izracunaj_P_sup(float v_mech_sup_tot, float delta_p_sup, float eta_sup)
        {
            float retVal = 0;

            // Flow in m³/h times pressure in Pa, divided by 3600 and efficiency, gives W. Example:
            // 3600 m³/h × 500 Pa / (3600 × 0.7) ≈ 714 W.
            retVal = v_mech_sup_tot * delta_p_sup / (3600 * eta_sup);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private float Izracunaj_P_sup(float v_mech_sup_tot, float p_SFP)
        {
            float retVal = 0;

            // SFP is in W per m³/s and the flow in m³/h, hence the division by 3600. Example:
            // 3600 m³/h × 1250 W/(m³/s) / 3600 = 1250 W.
            retVal = v_mech_sup_tot * p_SFP / 3600;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private float Izracunaj_P_exh(float v_mech_exh_tot, float p_SFP)
        {
            float retVal = 0;

            // Example: 1800 m³/h × 1000 W/(m³/s) / 3600 = 500 W.
            retVal = v_mech_exh_tot * p_SFP / 3600;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private float Izracunaj_P_exh(float v_mech_exh_tot, float delta_p_exh, float eta_exh)
        {
            float retVal = 0;

            // Example: 1800 m³/h × 300 Pa / (3600 × 0.7) ≈ 214.3 W.
            retVal = v_mech_exh_tot * delta_p_exh / (3600 * eta_exh);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double IzracunajDelta_P_des(double l_p, double delta_pC_gen, double delta_pRV, float delta_pKT)
        {
            double retVal = 0;

            // 0.325 kPa per metre of length L_p is added to the fixed component drops. Example:
            // L_p 40 m, 30 + 10 + 35 kPa gives 13 + 75 = 88 kPa.
            retVal = 0.325 * l_p + delta_pC_gen + delta_pRV + delta_pKT;
            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        protected double Izracunaj_V_des(double fi_C_gen, double ro, double c_p, double delta_theta_W_gen)
        {
            double retVal = 0;

            // The design water flow comes out in m³/h, since kW / (kg/m³ · kJ/kgK · K) gives m³/s
            // and this is multiplied by 3600. Example: 100 kW, dT 6 K gives
            // 3600·100/(1000·4.187·6) ≈ 14.33 m³/h.
            retVal = 3600 * fi_C_gen / (ro * c_p * delta_theta_W_gen);

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        protected double Izracunaj_P_hydr_des(double delta_p_des, double v_des)
        {
            double retVal = 0;

            // 0.2778 is about 1000/3600, which converts kPa·m³/h into W. Example: 50 kPa × 14.33
            // m³/h × 0.2778 ≈ 199 W.
            retVal = 0.2778 * delta_p_des * v_des;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        protected double Izracunaj_F_e(bool poznat_p_el_pump, double p_el_pmp, double p_hydr_des, double fAdap, double b)
        {
            double retVal = 0;

            // When the pump power is known, f_e is a plain ratio. Otherwise it is estimated from
            // P_hydr_des. A zero P_hydr_des gives infinity, which the validity check below turns
            // into 0. Example: P_hydr_des 200 W, fAdap 1, b 1 gives (1.25 + 1)·1·1 = 2.25.
            if (poznat_p_el_pump)
                retVal = p_el_pmp / p_hydr_des;
            else
                retVal = (1.25 + Math.Pow(200 / p_hydr_des, 0.5)) * fAdap * b;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        protected double Izracunaj_E_C_dis(double f_e, double c_p1, double c_p2, double beta_C_dis)
        {
            double retVal = 0;

            // Dividing by beta_C_dis makes e grow as part-load falls. If beta is 0 the result is
            // invalid and becomes 0.
            retVal = f_e * (c_p1 + (c_p2 / beta_C_dis));

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }

        private double Izracunaj_W_C_dis_aux(double p_hydr_des, double t_C_uk, double beta_C_dis, double f_Abgl,
                                             double e_C_dis)
        {
            double retVal = 0;

            // P_hydr_des is in W, so dividing by 1000 gives kWh once multiplied by the hours.
            retVal = p_hydr_des / 1000 * t_C_uk * beta_C_dis * f_Abgl * e_C_dis;

            if (!SharedGlobals.NumberIsValid(retVal)) retVal = 0;

            return retVal;
        }


        #endregion

        #region Visibility

        public void HandlePropertiesVisibility()
        {
            // Visibility is left alone while a file is opening or during the iterative
            // calculation, which avoids property-grid churn.
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Opening &&
                Proracuni.TermotehnickiSustav.TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                // Rows follow the owner: heating shows generator power, insulation and heating
                // losses, and cooling shows location, efficiency, pump and pressure-drop rows.
                // Hidden rows keep their values.
                MakePropertyBrowsable(this, nameof(this.StrSustavGrijanja), SustavGrijanja != null);
                MakePropertyBrowsable(this, nameof(this.StrSustavHladenja), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrFi_H_gen), SustavGrijanja != null);
                MakePropertyBrowsable(this, nameof(this.StrFi_C_gen), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrIzoliranostRazvoda), SustavGrijanja != null);
                MakePropertyBrowsable(this, nameof(StrQ_H_dis_f_ls), SustavGrijanja != null);

                MakePropertyBrowsable(this, nameof(this.StrQ_H_dis_duct_ls), SustavGrijanja != null);

                MakePropertyBrowsable(this, nameof(StrQ_C_dis_f_ls), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrMjestoInstalacije), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrGVIKUcinkovitost), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrQ_C_dis_duct_ls), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrP_exh_odsisni_H), SustavGrijanja != null);
                MakePropertyBrowsable(this, nameof(this.StrP_exh_odsisni_C), SustavHladenja != null);

                // P_el_pmp and b swap with the F_Adap choice, so only the input that F_e actually
                // uses is visible.
                MakePropertyBrowsable(this, nameof(this.StrP_el_pmp), (SustavHladenja != null && ChkPoznat_P_el_pmp));
                MakePropertyBrowsable(this, nameof(this.StrB), (SustavHladenja != null && !ChkPoznat_P_el_pmp));

                MakePropertyBrowsable(this, nameof(this.StrKorisnickiUnos_Delta_pC_gen),
                                      SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrDelta_pC_gen), SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrDelta_pC_gen_Record), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrKorisnickiUnos_Delta_pRV),
                                      SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrDelta_pRV), SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrDelta_pRV_Record), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrDelta_pKT), SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrF_Adap), SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrF_Adap_Record), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrP_hydr_des), SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrDelta_p_des), SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrV_des), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrF_e), SustavHladenja != null);

                MakePropertyBrowsable(this, nameof(this.StrVrstaRegulacijePumpe_Record),
                                      SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrC_P1), SustavHladenja != null);
                MakePropertyBrowsable(this, nameof(this.StrC_P2), SustavHladenja != null);

                // Uređivanje read-only svojstava
                EditAttribute(nameof(this.StrDelta_pC_gen), "isReadOnly",
                              SustavHladenja != null && ChkKorisnickiUnos_Delta_pC_gen == false);

                // Paired with the line above: for a cooling owner exactly one of the numeric value
                // and the record combo is editable; for a heating owner both flags come out false,
                // but the rows are hidden.
                EditAttribute(nameof(this.StrDelta_pC_gen_Record), "isReadOnly",
                              SustavHladenja != null && ChkKorisnickiUnos_Delta_pC_gen == true);

                EditAttribute(nameof(this.StrDelta_pRV), "isReadOnly",
                              SustavHladenja != null && ChkKorisnickiUnos_Delta_pRV == false);

                EditAttribute(nameof(this.StrDelta_pRV_Record), "isReadOnly",
                              SustavHladenja != null && ChkKorisnickiUnos_Delta_pRV == true);

                // Delta_pKT can be edited here only while the water distribution of the same
                // cooling system has no positive value of its own, so it is counted once.
                EditAttribute(nameof(this.StrDelta_pKT), "isReadOnly", OmoguciUnosDelta_pKT() == false);

                // Method and user-entry rows lock when their fan calculation is off.
                EditAttribute(nameof(this.StrNacinIzracunaPsup), "isReadOnly",
                              ChkOmogucenProracunOdsisni == false);
                EditAttribute(nameof(this.StrNacinIzracunaPsupTlacni), "isReadOnly",
                              ChkOmogucenProracunTlacni == false);
                EditAttribute(nameof(this.StrKorisnickiUnos_DeltaP_Sup), "isReadOnly",
                              ChkOmogucenProracunTlacni == false);
                EditAttribute(nameof(this.StrKorisnickiUnos_DeltaP_exh), "isReadOnly",
                              ChkOmogucenProracunOdsisni == false);
                // The standard record is read-only when the calculation is off or when the user
                // supplies the values. The direct inputs follow the opposite rule.
                EditAttribute(nameof(this.StrStandardiziraneVrijednostiTlacni), "isReadOnly",
                              (ChkOmogucenProracunTlacni == false) ||
                              (ChkKorisnickiUnos_DeltaP_Sup == true));
                EditAttribute(nameof(this.StrStandardiziraneVrijednosti), "isReadOnly",
                              (ChkOmogucenProracunOdsisni == false) || (ChkKorisnickiUnos_DeltaP_exh == true));

                // Direct inputs open only when the calculation is on and user entry is chosen, the
                // reverse of the standard-record rows.
                EditAttribute(nameof(this.StrP_SFP_Tlacni), "isReadOnly",
                              (ChkOmogucenProracunTlacni == false) || (ChkKorisnickiUnos_DeltaP_Sup == false));
                EditAttribute(nameof(this.StrDelta_P_sup), "isReadOnly",
                              (ChkOmogucenProracunTlacni == false) || (ChkKorisnickiUnos_DeltaP_Sup == false));
                EditAttribute(nameof(this.StrP_SFP_Odsisni), "isReadOnly",
                              (ChkOmogucenProracunOdsisni == false) || (ChkKorisnickiUnos_DeltaP_exh == false));
                EditAttribute(nameof(this.StrDelta_P_exh), "isReadOnly",
                              (ChkOmogucenProracunOdsisni == false) || (ChkKorisnickiUnos_DeltaP_exh == false));

                // Izazivanje PropertyValueChanged za Logika razred
                OnPropertyValueChanged();
            }
        }

        /// <summary>
        /// Unos Delta_pKT je onemogućen ako je Delta_pKT već unesen u podsustavu razvoda hlađenja
        /// istog sustava hlađenja.
        /// </summary>
        private bool OmoguciUnosDelta_pKT()
        {
            bool retVal = true;

            if(SustavHladenja != null)
            {
                // Takes the first cooling water distribution with the same cooling owner; a
                // heating owner, or no match, allows input.
                var hladjenje = PodsustavRazvodaHladenjaCollection.Instance.GetList<PodsustavRazvodaHladenja>().Find(r => r.SustavHladenja == SustavHladenja);

                if (hladjenje != null && hladjenje.Delta_pKT > 0)
                {
                    retVal = false;
                }
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// This recalculates and then notifies listeners. It is reached only through
        /// OnProracunChange, so it inherits the same guards.
        /// </summary>
        private void PodsustavRazvodaZraka_ProracunChange(object sender, EventArgs e)
        {
            // Runs synchronously inside the setter that raised ProracunChange, before that setter
            // writes its column; listeners to ProracunChanged therefore see fresh results.
            AzurirajProracun();
            OnProracunChanged();
            OnPropertyValueChanged();
        }

        #region Events

        /// <summary>
        /// Within this class, the setters raise it only through OnProracunChange, and
        /// SubscribeEvents attaches this instance's handler.
        /// </summary>
        protected event EventHandler ProracunChange;

        protected void OnProracunChange()
        {
            // No recalculation happens while global events are off, while opening, or during the
            // iterative run.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Opening &&
                !Proracuni.TermotehnickiSustav.TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChange(this, null);
            }
        }

        /// <summary>
        /// Public notice raised after each recalculation run by the handler, under the same three
        /// guards as OnProracunChange.
        /// </summary>
        public event EventHandler ProracunChanged;

        protected void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Opening &&
                !Proracuni.TermotehnickiSustav.TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion

        #region Sub-classes
        /// <summary>
        /// Lists every placement record for StrSmjestajDijelaSustava; exclusive values make the row
        /// a drop-down without free text, and the setter reads the number before the first colon.
        /// </summary>
        internal class CmbSmjestajDijelaSustava : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var lista = SmjestajDijelaSustava_Collection.Instance.GetIdentifiedColumn<SmjestajDijelaSustava>("Naziv", "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Lists heat-exchanger efficiency records by NazivRashladnogSustava, filtered by the
        /// installation location of the instance being edited.
        /// </summary>
        internal class CmbGVIKUcinkovitosti : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                // The choices offered depend on where the installation is located, whether inside
                // or outside the building.
                PodsustavRazvodaZraka podsustavRazvodaZraka = context.Instance as PodsustavRazvodaZraka;

                // The list is rebuilt each time the drop-down opens, so it follows the current
                // location choice; context.Instance is expected to be this class.
                bool unutarZgrade = podsustavRazvodaZraka.ChkMjestoInstalacijeUnutarZgrade;

                List<GViKUcinkovitost> izabraniZapisi = GViKUcinkovitost_Collection.Instance.GetListByMjestoInstalacije(unutarZgrade);

                var lista = GViKUcinkovitost_Collection.Instance.GetIdentifiedColumn<GViKUcinkovitost>("NazivRashladnogSustava", izabraniZapisi, "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

        }
        /// <summary>
        /// A fixed pair of labels, exactly the strings StrMjestoInstalacije compares with, without
        /// an Id prefix.
        /// </summary>
        internal class cmbMjestoInstalacijeGVIK : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                string[] lista = { "Unutar zgrade", "Izvan zgrade" };

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// All insulation records, parsed by the number before the first colon in
        /// StrIzoliranostRazvoda.
        /// </summary>
        internal class cmbIzoliranostRazvoda : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var lista = IzoliranostRazvoda_Collection.Instance.GetIdentifiedColumn<IzoliranostRazvoda_Record>("Naziv", "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Shared by both fan method rows; the 1: and 2: prefixes are what the two setters convert
        /// to the stored selector.
        /// </summary>
        internal class CmbNacinIzracunaPsup : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                string[] lista = { "1: Proračun temeljem specifične snage P SFP",
                    "2: Proračun temeljem ukupnog pada tlaka Δp sup" };
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Only records with Odsisni set, shown by their SFP4 text.
        /// </summary>
        internal class CmbStandardiziraneVrijednostiOdsisni : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var izabraniZapisi = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance
                    .GetList<PotrebnaEnergijaZaPogonVentilatora_Record>().FindAll(p => p.Odsisni == true);

                string[] lista = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance
                    .GetIdentifiedColumn<PotrebnaEnergijaZaPogonVentilatora_Record>("SFP4", izabraniZapisi, "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Only records with Tlacni set, for the supply fan row.
        /// </summary>
        internal class CmbStandardiziraneVrijednostiTlacni : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var izabraniZapisi = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance
                    .GetList<PotrebnaEnergijaZaPogonVentilatora_Record>().FindAll(p => p.Tlacni == true);

                string[] lista = PotrebnaEnergijaZaPogonVentilatora_Collection.Instance
                    .GetIdentifiedColumn<PotrebnaEnergijaZaPogonVentilatora_Record>("SFP4", izabraniZapisi, "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Generator pressure-drop records, listed by Naziv and Id.
        /// </summary>
        internal class cmbDelta_pC_gen : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var lista = Delta_pC_gen_Collection.Instance.GetIdentifiedColumn<Delta_pC_gen_Record>(
                    "Naziv", "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Valve pressure-drop records, listed by Naziv and Id.
        /// </summary>
        internal class cmbDelta_pRV : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var lista = Delta_pRV_Collection.Instance.GetIdentifiedColumn<Delta_pRV_Record>(
                    "Naziv", "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Pump control records that supply C_p1 and C_p2.
        /// </summary>
        internal class cmbVrstaRegulacijePumpe : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var lista = VrstaRegulacijePumpe_Collection.Instance.GetIdentifiedColumn<VrstaRegulacijePumpe_Record>(
                    "Naziv", "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Hydraulic balance records for StrF_Abgl_Record.
        /// </summary>
        internal class cmbKorekcijskiFaktorHidraulickeRavnoteze : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var lista = F_Abgl_Collection.Instance.GetIdentifiedColumn<F_Abgl_Record>(
                    "Naziv", "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// F_Adap records; choosing the one with Id 1 switches F_e to the known-pump-power ratio.
        /// </summary>
        internal class cmbFAdap : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var lista = F_Adap_Collection.Instance.GetIdentifiedColumn<F_Adap_Record>(
                    "Naziv", "Id");

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Offers plain numeric text rather than Id-prefixed entries, so StrB parses the chosen
        /// string as the value of B.
        /// </summary>
        internal class cmbVrstaZgrade : StringConverter
        {
            /// <summary>
            /// Indicates if the combo box allows custom values or only those contained in the collection
            /// </summary>
            public override bool GetStandardValuesExclusive(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// This function will populate the combo box
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                // These are the two allowed b values, 1.00 and 1.20. Because the strings use a
                // decimal comma, double.TryParse in StrB depends on the current culture.
                string[] lista = { "1,00", "1,20" };

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(lista);
            }
            /// <summary>
            /// Indicates that the list should be filled
            /// </summary>
            public override bool GetStandardValuesSupported(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
    }
}
