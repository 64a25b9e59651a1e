using System;
using System.Linq;
using System.Collections.Generic;
using DataBase;
using Basics;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{


    /// <summary>
    /// Each instance corresponds to one table row. The Id, the record Ids, the manual-input
    /// switches and the numeric inputs marked DataBase(true) are the values written back column by
    /// column. The eta values, P_pmp_Izracun and the monthly arrays exist only in memory and are
    /// rebuilt by AzurirajProracun.
    /// </summary>
    public class PodsustavPredaje : Logika, IUnsubscribe, IDatabaseObject
    {

        #region Constants

        /// <summary>
        /// Category names for the grid. When the group names are sorted as text, the numeric
        /// prefixes put them in the order of the calculation: basic data, then efficiency, then
        /// auxiliary energy, then results.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catOsnovneKarakteristike = "02.1. Osnovne karakteristike";
        public const string catUcinkovitost = "02.2. Određivanje učinkovitosti";
        public const string catPomocnaEnergija = "03. Pomoćna energija";

        /// <summary>
        /// Used only by the monthly result strings. All of them are declared Browsable(false), and
        /// HandlePropertiesVisibility does not switch any of them on.
        /// </summary>
        public const string catRezultati = "04. Rezultati";

        #endregion

        #region Fields

        /// <summary>
        /// Primary key. A new object takes it from GetLastInsertedId right after its INSERT, and a
        /// loaded object takes it from the row being read.
        /// </summary>
        protected int _id;
        /// <summary>
        /// The parent heating-system object, which is distinct from the table record held in
        /// _sustavGrijanjaRecord. F_im and L_H_m reach the zone schedule and the hourly results
        /// through it, and both fall back to zero values when it is null.
        /// </summary>
        protected SustavGrijanja _sustavGrijanja;
        protected string _naziv;
        /// <summary>
        /// This and the other *_Record fields hold rows from lookup tables. SetupFields fills each
        /// one with its collection's default before anything is loaded, so even a brand-new object
        /// has a complete set of choices for the getters to read.
        /// </summary>
        protected F_hydr_Record _f_hydr_record;
        protected F_rad_Record _f_rad_record;
        protected P_ctr_Record _p_ctr_record;
        /// <summary>
        /// Manual-input switches are stored as ints, 0 for table values and 1 for typed values. The
        /// Chk properties expose them as bools, and the StrChk properties expose them as Da/Ne for
        /// the grid.
        /// </summary>
        protected int _korisnickiUnos_P_ctr;
        /// <summary>
        /// Typed control power in W. It is read only while manual P_ctr input is on, and the table
        /// record supplies the value otherwise.
        /// </summary>
        protected double _p_ctr;
        /// <summary>
        /// Number of control drive elements. It is multiplied into W_ctr only when the table power
        /// is used, because a typed P_ctr is taken as the total.
        /// </summary>
        protected int _n_ctr;
        protected P_fan_Record _p_fan_record;
        protected int _korisnickiUnos_P_H_aux;
        protected P_H_aux_Record _p_H_aux_record;
        /// <summary>
        /// Typed direct-heater power in W. It is used only while manual P_H_aux input is on.
        /// </summary>
        protected double _p_H_aux;
        protected int _p_H_aux_BrojJedinica;
        /// <summary>
        /// A single Q_h_b value shared by the direct-heater and indirect-heater power calculations.
        /// Both grid rows that edit a Q_h_b write this field.
        /// </summary>
        protected double _p_H_aux_Q_h_b;
        protected int _korisnickiUnos_P_em_aux;
        protected P_em_aux_Record _p_em_aux_record;
        protected double _p_em_aux;
        protected int _korisnickiUnos_P_fan;
        protected double _p_fan;
        protected int _n_fan;
        protected int _n_pmp;
        protected int _korisnickiUnos_P_pmp;
        protected double _p_pmp;
        /// <summary>
        /// Pump power computed from QLH by Azuriraj_P_pmp. It has no column of its own, and P_pmp
        /// returns it when manual pump input is off.
        /// </summary>
        protected double _p_pmp_Izracun;
        protected VrstaSustavaGrijanja_Record _vrstaSustavaGrijanja_Record;
        protected VisinaProstora_Record _visinaProstora_Record;
        protected VrstaOgrjevnihTijela_Record _vrstaOgrjevnihTijela_Record;
        protected NadTemperatura_Record _nadTemperatura_Record;
        protected SmjestajOgrjevnogTijela_Record _smjestajOgrjevnogTijela_Record;
        protected NalijeznaPovrsina_Record _nalijeznePovrsine_Record;
        protected SustavGrijanja_Record _sustavGrijanjaRecord;
        /// <summary>
        /// Concrete room height in whole metres. It picks an Eta_str column for the bands above 4 m
        /// and stays 0 until AzurirajH adjusts it.
        /// </summary>
        protected int _h;
        /// <summary>
        /// _eta_str, _eta_emb and _eta_em are results of AzurirajProracun. They are kept only in
        /// memory and shown read-only in the grid.
        /// </summary>
        protected double _eta_str;
        protected double _eta_emb;
        protected double _eta_em;
        protected RegulacijaTemperature_Record _regulacijaTemperature_Record;
        protected VrstaZracnogGrijanja_Record _vrstaZracnogGrijanja_Record;
        protected UcinkovitostZracnogGrijanja_Record _ucinkovitostZracnogGrijanja_Record;
        protected VrstaGrijanjaUcinkovitost_Record _vrstaGrijanjaUcinkovitost_Record;
        /// <summary>
        /// Nominal air-heater output in kW, the single input of the pump power formula.
        /// </summary>
        protected double _qlh;
        /// <summary>
        /// Nominal output of the installed emitters in kW. It is the divisor that turns monthly
        /// delivered energy into operating hours.
        /// </summary>
        protected double _fi_em;

        /// <summary>
        /// Monthly arrays indexed 0 to 11. Q_H_em_out_m is an input. The others are written element
        /// by element by the calculation rather than replaced, so a caller holding one of these
        /// arrays sees the new values after each AzurirajProracun.
        /// </summary>
        protected double[] _q_H_em_out_m = new double[12];
        protected double[] _w_ctr_m = new double[12];
        protected double[] _t_rad_m = new double[12];
        protected double[] _w_others_m = new double[12];
        protected double[] _q_H_em_in_m = new double[12];
        protected double[] _q_H_em_ls_m = new double[12];
        /// <summary>
        /// No step of AzurirajProracun writes this array, so it keeps its twelve zeros unless a new
        /// array is assigned through its setter.
        /// </summary>
        protected double[] _q_H_em_ls_rbl_m = new double[12];
        protected double[] _w_H_em_aux_m = new double[12];
        protected double[] _q_H_em_aux_rvd_m = new double[12];
        protected double[] _q_H_em_aux_rbl_m = new double[12];

        #endregion

        #region Properties

        #region General

        /// <summary>
        /// Hidden in every grid mode. It supplies the display name for this kind of object.
        /// </summary>
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get
            {
                // Fixed text returned for every instance, independent of Naziv.
                return "Podsustav predaje topline za grijanje";
            }
        }

        /// <summary>
        /// Očitava/postavlja identifikacijski broj.
        /// </summary>
        [Description("Identifikacijski broj.")]
        [DisplayName("#")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            // The setter is protected, so outside code cannot reassign the key. Unlike the other
            // persisted setters, it only raises a value-changed notification and issues no UPDATE.
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdSustaviGrijanja
        {
            get
            {
                // Reports 0 when no parent is attached, so the column reads 0 for a subsystem
                // without a parent.
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.Id;
                }
                return 0;
            }
            set
            {
                // Assigning through the property also writes the column back, including during
                // loading through the Id setters.
                SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        public SustavGrijanja SustavGrijanja
        {
            get { return _sustavGrijanja; }
            set
            {
                // The guard skips a value equal to the current one. Re-selecting the same parent
                // therefore raises no notification and writes nothing.
                if (_sustavGrijanja != value)
                {
                    _sustavGrijanja = value;
                    OnPropertyValueChanged();
                    // Each setter writes its own column immediately after the change, so the
                    // database row always mirrors the object without a separate save step.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustaviGrijanja"));
                }
            }
        }

        [DefaultValue("")]
        [DisplayName("Naziv")]
        [Description("Naziv podsustava predaje.")]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        [Browsable(true)]
        public string Naziv
        {
            get
            {
                // An empty stored name shows a default label. The field itself stays empty, so the
                // database still holds "".
                if (_naziv == "") { return "Podsustav predaje grijanja"; }
                return _naziv;
            }
            set
            {
                // The comparison is against the stored field, not the displayed label. Typing the
                // default label text therefore stores it as a real name instead of leaving the
                // field empty.
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Room-height band, the selection most of this class depends on: the calculation formulas,
        /// the filtered drop-downs and the visible rows. Its setter raises ProracunChange rather
        /// than only a value-changed notification, so the handler refreshes the grid layout after a
        /// band change.
        /// </summary>
        [Browsable(false)]
        public VisinaProstora_Record VisinaProstora_Record
        {
            get { return _visinaProstora_Record; }
            set
            {
                if (_visinaProstora_Record != value)
                {
                    _visinaProstora_Record = value;
                    OnProracunChange();
                    // The column name passed here is that of the Id property below, which turns
                    // the record into the integer that is stored.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVisineProstora"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdVisineProstora
        {
            // Maps the record to its Id for storage. 0 stands for no record selected.
            get
            {
                if (VisinaProstora_Record != null)
                {
                    return VisinaProstora_Record.Id;
                }
                return 0;
            }
            set
            {
                // Find resolves the stored Id against the lookup collection. The result replaces
                // the current record only if it differs, and only then is a change raised and the
                // column written.
                VisinaProstora_Record = VisinaProstora_Collection.Instance.Find(value);
            }
        }


        /// <summary>
        /// Grid drop-down for the room-height band. Returning true from GetStandardValuesExclusive
        /// limits the editor to the listed entries, so the Str setter below receives one of the
        /// prepared Id-prefixed strings.
        /// </summary>
        internal class cmbVisinaProstora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Entries are built from the Naziv column together with Id. The Str setter reads
                // the number before the first colon, so each entry has to begin with the Id.
                string[] values = VisinaProstora_Collection.Instance.GetIdentifiedColumn<VisinaProstora_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        [DefaultValue("Visina prostorija h <= 4 [m]")]
        [DisplayName("Visina prostora")]
        [Description("Kategorija visine prostora.")]
        [TypeConverter(typeof(cmbVisinaProstora))]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrVisinaProstora_Record
        {
            // Shows only the record's name. The drop-down entries carry the Id prefix that the
            // setter needs, so the displayed text and the list text differ.
            get
            {
                if (VisinaProstora_Record != null)
                {
                    return VisinaProstora_Record.Naziv;
                }
                return "";
            }
            set
            {
                // Drop-down entries have the form "Id:text". The Id before the first colon selects
                // the record. A value without a colon makes IndexOf return −1, and Substring then
                // throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VisinaProstora_Record = VisinaProstora_Collection.Instance.Find(id);
            }
        }


        /// <summary>
        /// Delivered energy per month in kWh, the input that the whole monthly chain starts from.
        /// It is not computed in this class. Replacing the array raises a notification, but writing
        /// single elements does not.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_em_out_m
        {
            get { return _q_H_em_out_m; }
            set
            {
                if (_q_H_em_out_m != value)
                {
                    _q_H_em_out_m = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        [DisplayName("Q H,em,out,m")]
        [Description("Mjesečna energija na izlazu iz podsustava razvoda [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        public string StrQ_H_em_out_m
        {
            get
            {
                return String.Format("{0:0.00}", Q_H_em_out_m);
            }
        }

        /// <summary>
        /// Persisted value. Azuriraj_T_rad_m divides every month of Q_H_em_out_m by this same
        /// number, so it scales the operating hours of the whole year at once.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Fi_em
        {
            get { return _fi_em; }
            set
            {
                // Negative nominal output and unchanged values are ignored. A zero output is
                // allowed, and it makes the operating hours 0.
                if (_fi_em != value && value >= 0)
                {
                    _fi_em = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_em"));
                }
            }
        }


        [DefaultValue("0,00")]
        [Description("Nazivna snaga instaliranih ogrjevnih tijela, Φ <sub>em</sub> [kW].")]
        [DisplayName("Φ em")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrFi_em
        {
            get
            {
                return String.Format("{0:0.00}", Fi_em);
            }
            set
            {
                double temp = 0;
                // double.TryParse uses the current culture, so the decimal separator follows the
                // system settings. Text that does not parse is dropped without changing Fi_em.
                if (double.TryParse(value, out temp))
                {
                    Fi_em = temp;
                }
            }
        }


        #endregion

        #region Određivanje efektivne učinkovitosti



        /// <summary>
        /// Hydraulic-balance record. Its F_hydr value multiplies the loss numerator in every month
        /// of Azuriraj_Q_H_em_ls_m.
        /// </summary>
        [Browsable(false)]
        public F_hydr_Record F_hydr_Record
        {
            get { return _f_hydr_record; }
            set
            {
                if (_f_hydr_record != value)
                {
                    _f_hydr_record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFaktoriHidraulickeRavnoteze"));

                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdFaktoriHidraulickeRavnoteze
        {
            get
            {
                if (F_hydr_Record != null)
                {
                    return F_hydr_Record.Id;
                }
                return 0;
            }
            set
            {
                // Loading a row supplies the stored Id here. Find maps it back to a record, which
                // then passes through the record setter with its guard and database write.
                F_hydr_Record = F_hydr_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Unfiltered list of all hydraulic-balance options. Unlike the heating-system and control
        /// lists, it does not depend on the height band.
        /// </summary>
        internal class cmbFaktoriHidraulickeRavnoteze : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = F_hydr_Collection.Instance.GetIdentifiedColumn<F_hydr_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }



        [ReadOnly(false)]
        [Description("Opcije za određivanje faktora hidrauličke ravnoteže")]
        [DefaultValue("Ne-uravnoteženi sustavi")]
        [Category(catOsnovneKarakteristike)]
        [TypeConverter(typeof(cmbFaktoriHidraulickeRavnoteze))]
        [DisplayName("Faktor hidrauličke ravnoteže")]
        [Browsable(true)]
        public string StrF_hydr_Record
        {
            get
            {
                if (F_hydr_Record != null)
                {
                    return F_hydr_Record.Naziv;
                }
                return "";
            }
            set
            {
                // Same Id-prefix parsing as the other record drop-downs. Convert.ToInt32 throws a
                // FormatException if the text before the colon is not a number.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                F_hydr_Record = F_hydr_Collection.Instance.Find(id);
            }
        }

        [DisplayName("f hydr")]
        [Description("Faktor hidrauličke ravnoteže, f <sub>hydr</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category(catOsnovneKarakteristike)]
        [Browsable(true)]
        public string StrF_hydr
        {
            get
            {
                // Display only. It shows 0.00 when no record is selected instead of failing.
                if (F_hydr_Record != null)
                {
                    return String.Format("{0:0.00}", F_hydr_Record.F_hydr);
                }
                return String.Format("{0:0.00}", 0);
            }
        }

        /// <summary>
        /// Virtual, so a derived subsystem can supply its own intermittency factor. The same value
        /// is used for all twelve months of the loss calculation.
        /// </summary>
        [Browsable(false)]
        public virtual double F_im
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    // This reads the intermittency factor from the parent zone's operating
                    // schedule. It is 0 when no parent system is set.
                    return SustavGrijanja.TermotehnickiSustav.Zona.VrijemeRada.F_im;

                }
                return 0;
            }
        }

        [DisplayName("f im")]
        [DefaultValue("0,00")]
        [Description("Faktor intermitentnog rada, f <sub>im</sub> [-].")]
        [ReadOnly(true)]
        [Category(catOsnovneKarakteristike)]
        [Browsable(true)]
        public string StrF_im
        {
            get
            {
                return String.Format("{0:0.00}", F_im);
            }
        }



        /// <summary>
        /// Radiation-influence record. Its F_rad value is the third factor in the loss numerator.
        /// Its drop-down and its display use the Opis column instead of Naziv.
        /// </summary>
        [Browsable(false)]
        public F_rad_Record F_rad_Record
        {
            get { return _f_rad_record; }
            set
            {
                if (_f_rad_record != value)
                {
                    _f_rad_record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFaktoriUtjecajaZracenja"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdFaktoriUtjecajaZracenja
        {
            get
            {
                if (F_rad_Record != null)
                {
                    return F_rad_Record.Id;
                }
                return 0;
            }
            set
            {
                F_rad_Record = F_rad_Collection.Instance.Find(value);
            }
        }

        internal class cmbFaktoriUtjecajaZracenja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Lists the Opis column, which matches what StrF_rad_Record displays.
                string[] values = F_rad_Collection.Instance.GetIdentifiedColumn<F_rad_Record>("Opis", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [Browsable(true)]
        [DisplayName("Faktor utjecaja zračenja")]
        [Description("Opcije za određivanje faktora utjecaja zračenja")]
        [DefaultValue("Prostorije su visine preko 4 m s ugrađenim panelnim sustavima grijanja, podnim grijanjem ili direktnim grijalicama sa zračenjem")]
        [Category(catOsnovneKarakteristike)]
        [TypeConverter(typeof(cmbFaktoriUtjecajaZracenja))]
        [ReadOnly(false)]
        public string StrF_rad_Record
        {
            get
            {
                if (F_rad_Record != null)
                {
                    return F_rad_Record.Opis;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                F_rad_Record = F_rad_Collection.Instance.Find(id);
            }
        }

        [Description("Faktor utjecaja zračenja, f <sub>rad</sub> [-].")]
        [DisplayName("f rad")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category(catOsnovneKarakteristike)]
        [Browsable(true)]
        public string StrF_rad
        {
            get
            {
                if (F_rad_Record != null)
                {
                    return String.Format("{0:0.00}", F_rad_Record.F_rad);
                }
                return String.Format("{0:0.00}", 0);
            }
        }



        /// <summary>
        /// Chooses between air heating and emitter heating. Azuriraj_Eta_em branches on the
        /// ZracnoGrijanje and GrijanjeOgrjevnimTijelima flags, and HandlePropertiesVisibility shows
        /// only the rows for the chosen kind.
        /// </summary>
        [Browsable(false)]
        public VrstaGrijanjaUcinkovitost_Record VrstaGrijanjaUcinkovitost_Record
        {
            get { return _vrstaGrijanjaUcinkovitost_Record; }
            set
            {
                if (_vrstaGrijanjaUcinkovitost_Record != value)
                {
                    _vrstaGrijanjaUcinkovitost_Record = value;
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteGrijanjaUcinkovitost"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdVrsteGrijanjaUcinkovitost
        {
            get
            {
                if (VrstaGrijanjaUcinkovitost_Record != null)
                {
                    return VrstaGrijanjaUcinkovitost_Record.Id;
                }
                return 0;
            }
            set
            {
                // A stored air-heating choice for a room above 4 m is loaded as it is.
                // AzurirajVrstaGrijanjaUcinkovitost replaces it in memory on the next
                // recalculation.
                VrstaGrijanjaUcinkovitost_Record = VrstaGrijanjaUcinkovitost_Collection.Instance.Find(value);
            }
        }


        internal class cmbVrstaGrijanjaUcinkovitost : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = VrstaGrijanjaUcinkovitost_Collection.Instance.GetIdentifiedColumn<VrstaGrijanjaUcinkovitost_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [DisplayName("Vrsta grijanja")]
        [TypeConverter(typeof(cmbVrstaGrijanjaUcinkovitost))]
        [Description("Vrsta grijanja potrebna za određivanje ukupne učinkovitosti sustava.")]
        [DefaultValue("Zračno grijanje")]
        [Category(catUcinkovitost)]
        [Browsable(true)]
        [ReadOnly(false)]
        [Hidable(true)]
        public string StrVrstaGrijanjaUcinkovitost_Record
        {
            get
            {
                if (VrstaGrijanjaUcinkovitost_Record != null)
                {
                    return VrstaGrijanjaUcinkovitost_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaGrijanjaUcinkovitost_Record = VrstaGrijanjaUcinkovitost_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Freestanding or built-in emitters. The Slobodnostojeca and Ugradbena flags decide how
        /// Eta_str, Eta_emb and the temperature-control list are found for rooms up to 4 m.
        /// </summary>
        [Browsable(false)]
        public VrstaOgrjevnihTijela_Record VrstaOgrjevnihTijela_Record
        {
            get { return _vrstaOgrjevnihTijela_Record; }
            set
            {
                if (_vrstaOgrjevnihTijela_Record != value)
                {
                    _vrstaOgrjevnihTijela_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteOgrjevnihTijela"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdVrsteOgrjevnihTijela
        {
            get
            {
                if (VrstaOgrjevnihTijela_Record != null)
                {
                    return VrstaOgrjevnihTijela_Record.Id;
                }
                return 0;
            }
            set
            {
                VrstaOgrjevnihTijela_Record = VrstaOgrjevnihTijela_Collection.Instance.Find(value);
            }
        }


        internal class cmbVrstaOgrjevnihTijela : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = VrstaOgrjevnihTijela_Collection.Instance.GetIdentifiedColumn<VrstaOgrjevnihTijela_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [DisplayName("Vrsta ogrjevnih tijela")]
        [TypeConverter(typeof(cmbVrstaOgrjevnihTijela))]
        [Description("Učinkovitost s obzirom na vrstu ogrjevnih tijela.")]
        [DefaultValue("Učinkovitost za slobodno stojeća ogrjevna tijela (radijatore)")]
        [Category(catUcinkovitost)]
        [Browsable(true)]
        [ReadOnly(false)]
        [Hidable(true)]
        public string StrVrstaOgrjevnihTijela_Record
        {
            get
            {
                if (VrstaOgrjevnihTijela_Record != null)
                {
                    return VrstaOgrjevnihTijela_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaOgrjevnihTijela_Record = VrstaOgrjevnihTijela_Collection.Instance.Find(id);
            }

        }


        /// <summary>
        /// Over-temperature record. It supplies Eta_str1, which is averaged into Eta_str for
        /// freestanding emitters up to 4 m.
        /// </summary>
        [Browsable(false)]
        public NadTemperatura_Record NadTemperatura_Record
        {
            get { return _nadTemperatura_Record; }
            set
            {
                if (_nadTemperatura_Record != value)
                {
                    _nadTemperatura_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNadTemperature"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdNadTemperature
        {
            get
            {
                if (NadTemperatura_Record != null)
                {
                    return NadTemperatura_Record.Id;
                }
                return 0;
            }
            set
            {
                NadTemperatura_Record = NadTemperatura_Collection.Instance.Find(value);
            }
        }


        internal class cmbNadTemperatura : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = NadTemperatura_Collection.Instance.GetIdentifiedColumn<NadTemperatura_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [DefaultValue("60 K (npr. 90/70)")]
        [DisplayName("Nad-temperatura")]
        [Description("Opcije za definiranje nad temperature.")]
        [Category(catUcinkovitost)]
        [TypeConverter(typeof(cmbNadTemperatura))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrNadTemperatura_Record
        {
            get
            {
                if (NadTemperatura_Record != null)
                {
                    return NadTemperatura_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                NadTemperatura_Record = NadTemperatura_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double Eta_str1
        {
            // Display value only. Izracunaj_Eta_str reads Eta_str1 from the record it is passed,
            // not from this property.
            get
            {
                return NadTemperatura_Record.Eta_str1;
            }
        }

        [DefaultValue("0,000")]
        [DisplayName("η str1")]
        [Description("Utjecaj nadtemperature medija ogrjevnog tijela na učinkovitost predaje uslijed vertikalne raspodjele temperatura, η <sub>str1</sub> [-].")]
        [Category(catUcinkovitost)]
        [Hidable(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrEta_str1
        {
            get
            {
                return String.Format("{0:0.000}", Eta_str1);
            }
        }


        /// <summary>
        /// Emitter placement record. For freestanding emitters up to 4 m it supplies both Eta_str2
        /// and the Eta_emb that Izracunaj_Eta_emb uses as it is.
        /// </summary>
        [Browsable(false)]
        public SmjestajOgrjevnogTijela_Record SmjestajOgrjevnogTijela_Record
        {
            get { return _smjestajOgrjevnogTijela_Record; }
            set
            {
                if (_smjestajOgrjevnogTijela_Record != value)
                {
                    _smjestajOgrjevnogTijela_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajiOgrjevnogTijela"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdSmjestajiOgrjevnogTijela
        {
            get
            {
                if (SmjestajOgrjevnogTijela_Record != null)
                {
                    return SmjestajOgrjevnogTijela_Record.Id;
                }
                return 0;
            }
            set
            {
                SmjestajOgrjevnogTijela_Record = SmjestajOgrjevnogTijela_Collection.Instance.Find(value);
            }
        }


        internal class cmbSmjestajOgrjevnogTijela : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = SmjestajOgrjevnogTijela_Collection.Instance.GetIdentifiedColumn<SmjestajOgrjevnogTijela_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [Category(catUcinkovitost)]
        [DisplayName("Smještaj ogrjevnog tijela")]
        [Description("Opcije za definiranje smještaja ogrjevnog tijela.")]
        [DefaultValue("Ogrjevno tijelo smješteno uz unutrašnji zid")]
        [Browsable(true)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbSmjestajOgrjevnogTijela))]
        [Hidable(true)]
        public string StrSmjestajOgrjevnogTijela_Record
        {
            get
            {
                if (SmjestajOgrjevnogTijela_Record != null)
                {
                    return SmjestajOgrjevnogTijela_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajOgrjevnogTijela_Record = SmjestajOgrjevnogTijela_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Heating-system table record, not the parent SustavGrijanja object. It carries its own
        /// band flags and an Eta_str or Eta_emb column for each band and height.
        /// AzurirajSustavGrijanja swaps it when its band flags no longer match
        /// VisinaProstora_Record.
        /// </summary>
        [Browsable(false)]
        public SustavGrijanja_Record SustavGrijanja_Record
        {
            get { return _sustavGrijanjaRecord; }
            set
            {
                if (_sustavGrijanjaRecord != value)
                {
                    _sustavGrijanjaRecord = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustavGrijanjaRecord"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdSustavGrijanjaRecord
        {
            get
            {
                if (SustavGrijanja_Record != null)
                {
                    return SustavGrijanja_Record.Id;
                }
                return 0;
            }
            set
            {
                // Find takes the stored Id as it is, without any band check. A loaded record from
                // another band is therefore kept until AzurirajSustavGrijanja runs at the next
                // recalculation.
                SustavGrijanja_Record = SustavGrijanja_Collection.Instance.Find(value);
            }
        }


        internal class cmbSustaviGrijanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // context.Instance is the object being edited, so the list depends on that
                // object's current height band at the moment the drop-down opens.
                VisinaProstora_Record visinaProstora = ((PodsustavPredaje)context.Instance).VisinaProstora_Record;
                List<SustavGrijanja_Record> correspondingRecords = null;

                // The heating systems offered are filtered by the room-height band. If no band
                // flag is set, the list stays null and the lookup receives null.
                if (visinaProstora.Do_4m)
                {
                    correspondingRecords = SustavGrijanja_Collection.Instance.GetListDo4m();
                }
                else if (visinaProstora.Od_4m_do_10m)
                {
                    correspondingRecords = SustavGrijanja_Collection.Instance.GetListOd_4m_do_10m();
                }
                else if (visinaProstora.Vise_od_10m)
                {
                    correspondingRecords = SustavGrijanja_Collection.Instance.GetListVise_od_10m();
                }

                // The filtered record list is passed in, so only systems matching the band appear.
                // Each name still carries its Id for the setter to parse.
                string[] values = SustavGrijanja_Collection.Instance.GetIdentifiedColumn<SustavGrijanja_Record>("Naziv", correspondingRecords, "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }



        [Description("Sustav grijanja")]
        [DisplayName("Sustav grijanja")]
        [Hidable(true)]
        [DefaultValue("Podno grijanje - mokri sustav")]
        [Category(catUcinkovitost)]
        [TypeConverter(typeof(cmbSustaviGrijanja))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrSustavGrijanja_Record
        {
            get
            {
                if (SustavGrijanja_Record != null)
                {
                    return SustavGrijanja_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SustavGrijanja_Record = SustavGrijanja_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double Eta_emb1
        {
            get
            {
                // This throws if no heating-system record is set. The same holds for the other
                // getters that read a record directly.
                return SustavGrijanja_Record.Eta_emb1;
            }
        }

        [DefaultValue("0,000")]
        [DisplayName("η emb1")]
        [Description("Utjecaj predaje uslijed specifičniih gubitaka kroz vanjske površine za prostore visine do 4m, η <sub>eta1</sub> [-].")]
        [Category(catUcinkovitost)]
        [Hidable(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrEta_emb1
        {
            get
            {
                return String.Format("{0:0.000}", Eta_emb1);
            }
        }


        /// <summary>
        /// Display value from the placement record. The calculation reads the same column from the
        /// record passed to Izracunaj_Eta_str.
        /// </summary>
        [Browsable(false)]
        public double Eta_str2
        {
            get
            {
                return SmjestajOgrjevnogTijela_Record.Eta_str2;
            }
        }

        [DefaultValue("0,000")]
        [DisplayName("η str2")]
        [Description("Utjecaj specifičnih toplinskih gubitaka kroz vanjske površine na učinkovitost predaje uslijed vertikalne raspodjele temperatura, η <sub>str2</sub> [-].")]
        [Category(catUcinkovitost)]
        [Hidable(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrEta_str2
        {
            get
            {
                return String.Format("{0:0.000}", Eta_str2);
            }
        }


        /// <summary>
        /// Persisted room height. AzurirajH writes it through this setter, so a correction made
        /// during a recalculation also updates the column and raises ProracunChange.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int H
        {
            get { return _h; }
            set
            {
                if (_h != value)
                {
                    _h = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "H"));
                }
            }
        }

        internal class cmbVisinaProstorije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = new string[] { };

                // The heights offered are the fixed table heights for each band. For rooms up to 4
                // m the list is empty, because H is not used there.
                if ((((PodsustavPredaje)context.Instance).VisinaProstora_Record.Od_4m_do_10m))
                {
                    // The 4 to 10 m band offers 4, 6, 8 and 10. Each has its own Eta_str column in
                    // Get_Eta_str.
                    values = new string[] { "4", "6", "8", "10" };
                }
                else if ((((PodsustavPredaje)context.Instance).VisinaProstora_Record.Vise_od_10m))
                {
                    // Above 10 m, the offered heights 12, 15 and 20 likewise match the three
                    // columns read in Get_Eta_str.
                    values = new string[] { "12", "15", "20" };
                }
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }

        [TypeConverter(typeof(cmbVisinaProstorije))]
        [DisplayName("h")]
        [Description("Konkretna visina prostorije, h [m].")]
        [DefaultValue("0")]
        [ReadOnly(false)]
        [Category(catUcinkovitost)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrH
        {
            get
            {
                // Shown as a plain integer, matching the format of the list entries.
                return String.Format("{0}", H);
            }
            set
            {
                int temp = 0;
                // int.TryParse rejects text that is not a whole number, and H then stays
                // unchanged.
                if (int.TryParse(value, out temp))
                {
                    H = temp;
                }
            }
        }


        /// <summary>
        /// Has no DataBase attribute and raises no event. It holds the value that the last
        /// AzurirajProracun computed and starts at 0 for a new object.
        /// </summary>
        [Browsable(false)]
        public double Eta_str
        {
            get { return _eta_str; }
            set
            {
                if (_eta_str != value)
                {
                    _eta_str = value;
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("η str")]
        [Description("Učinkovitost predaje uslijed vertikalne raspodjele temperatura, η <sub>str</sub> [-].")]
        [DefaultValue("0,000")]
        [Browsable(true)]
        [Category(catUcinkovitost)]
        [Hidable(true)]
        public string StrEta_str
        {
            get
            {
                // Shows the cached value from the last AzurirajProracun. A changed selection
                // therefore appears here only after a recalculation.
                return String.Format("{0:0.000}", Eta_str);
            }
        }


        /// <summary>
        /// Contact-surface record. It supplies Eta_emb2, which Izracunaj_Eta_emb averages with the
        /// heating-system record's Eta_emb1 for built-in emitters up to 4 m.
        /// </summary>
        [Browsable(false)]
        public NalijeznaPovrsina_Record NalijeznaPovrsina_Record
        {
            get { return _nalijeznePovrsine_Record; }
            set
            {
                if (_nalijeznePovrsine_Record != value)
                {
                    _nalijeznePovrsine_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNalijeznePovrsine"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdNalijeznePovrsine
        {
            get
            {
                if (NalijeznaPovrsina_Record != null)
                {
                    return NalijeznaPovrsina_Record.Id;
                }
                return 0;
            }
            set
            {
                NalijeznaPovrsina_Record = NalijeznaPovrsinaCollection.Instance.Find(value);
            }
        }

        internal class cmbNalijeznePovrsine : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = NalijeznaPovrsinaCollection.Instance.GetIdentifiedColumn<NalijeznaPovrsina_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [Browsable(true)]
        [Hidable(true)]
        [DisplayName("Naliježne površine")]
        [Description("Specifični toplinski gubici kroz naliježne površine.")]
        [DefaultValue("Površinsko grijanje bez minimalne izolacije prema HRN EN 1264")]
        [Category(catUcinkovitost)]
        [TypeConverter(typeof(cmbNalijeznePovrsine))]
        [ReadOnly(false)]
        public string StrNalijeznaPovrsina_Record
        {
            get
            {
                if (NalijeznaPovrsina_Record != null)
                {
                    return NalijeznaPovrsina_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                NalijeznaPovrsina_Record = NalijeznaPovrsinaCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double Eta_emb2
        {
            get
            {
                // Display value. Izracunaj_Eta_emb reads the same field from the instance's
                // record.
                return NalijeznaPovrsina_Record.Eta_emb2;
            }
        }

        [DefaultValue("0,000")]
        [DisplayName("η emb2")]
        [Description("Utjecaj predaje uslijed specifičnih toplinskih gubitaka kroz vanjske površine za ugrađena ogrijevna tijela, η <sub>emb2</sub> [-].")]
        [Category(catUcinkovitost)]
        [Hidable(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrEta_emb2
        {
            get
            {
                // Unlike the other efficiency fields, this one is formatted with two decimals.
                return String.Format("{0:0.00}", Eta_emb2);
            }
        }


        /// <summary>
        /// Cached result of Izracunaj_Eta_emb. It is set without an event and without a database
        /// write.
        /// </summary>
        [Browsable(false)]
        public double Eta_emb
        {
            get { return _eta_emb; }
            set
            {
                if (_eta_emb != value)
                {
                    _eta_emb = value;
                }
            }
        }

        [ReadOnly(false)]
        [Category(catUcinkovitost)]
        [DefaultValue("0,000")]
        [Description("Učinkovitost predaje uslijed specifičnih gubitaka kroz vanjske povšine (ugrađeni sustavi), η <sub>emb</sub> [-].")]
        [DisplayName("η emb")]
        [Browsable(true)]
        [Hidable(true)]
        public string StrEta_emb
        {
            get
            {
                return String.Format("{0:0.000}", Eta_emb);
            }
        }



        /// <summary>
        /// Temperature-control record. Its Eta_ctr joins Eta_str and Eta_emb in Izracunaj_Eta_em.
        /// AzurirajRegulacijaTemperature keeps its band flags in line with the height band and the
        /// emitter kind.
        /// </summary>
        [Browsable(false)]
        public RegulacijaTemperature_Record RegulacijaTemperature_Record
        {
            get { return _regulacijaTemperature_Record; }
            set
            {
                if (_regulacijaTemperature_Record != value)
                {
                    _regulacijaTemperature_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdRegulacijeTemperature"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdRegulacijeTemperature
        {
            get
            {
                if (RegulacijaTemperature_Record != null)
                {
                    return RegulacijaTemperature_Record.Id;
                }
                return 0;
            }
            set
            {
                // A loaded control record is likewise accepted without a band check until
                // AzurirajRegulacijaTemperature runs.
                RegulacijaTemperature_Record = RegulacijaTemperature_Collection.Instance.Find(value);
            }
        }

        internal class cmbRegulacijaTemperature : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Both the height band and the emitter kind of the edited object are read. If the
                // band is up to 4 m but neither emitter flag is set, no branch matches and the
                // list stays null.
                VisinaProstora_Record visinaProstora = ((PodsustavPredaje)context.Instance).VisinaProstora_Record;
                VrstaOgrjevnihTijela_Record vrstaOgrjevnihTijela = ((PodsustavPredaje)context.Instance).VrstaOgrjevnihTijela_Record;
                List<RegulacijaTemperature_Record> correspondingRecords = null;

                // Up to 4 m, the list also depends on whether the emitters are freestanding or
                // built in. Above 4 m only the height band matters.
                if (visinaProstora.Do_4m && vrstaOgrjevnihTijela.Slobodnostojeca)
                {
                    correspondingRecords = RegulacijaTemperature_Collection.Instance.GetListDo_4m_slobodnostojeca();
                }
                else if (visinaProstora.Do_4m && vrstaOgrjevnihTijela.Ugradbena)
                {
                    correspondingRecords = RegulacijaTemperature_Collection.Instance.GetListDo_4m_ugradbena();
                }
                else if (visinaProstora.Od_4m_do_10m)
                {
                    correspondingRecords = RegulacijaTemperature_Collection.Instance.GetListOd_4m_do_10m();
                }
                else if (visinaProstora.Vise_od_10m)
                {
                    correspondingRecords = RegulacijaTemperature_Collection.Instance.GetListVise_od_10m();
                }

                string[] values = RegulacijaTemperature_Collection.Instance.GetIdentifiedColumn<RegulacijaTemperature_Record>("Naziv", correspondingRecords, "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [Description("Opcije za definiranje regulacije temperature prostora.")]
        [Browsable(true)]
        [DisplayName("Regulacija temperature")]
        [Hidable(true)]
        [DefaultValue("Neregulirana, s centralnom regulacijom temperature polaza")]
        [Category(catUcinkovitost)]
        [TypeConverter(typeof(cmbRegulacijaTemperature))]
        [ReadOnly(false)]
        public string StrRegulacijaTemperature_Record
        {
            get
            {
                if (RegulacijaTemperature_Record != null)
                {
                    return RegulacijaTemperature_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                RegulacijaTemperature_Record = RegulacijaTemperature_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double Eta_ctr
        {
            get
            {
                // The record member supplies the control efficiency.
                return RegulacijaTemperature_Record.Eta_ctr;
            }
        }


        [Hidable(true)]
        [DefaultValue("0,000")]
        [Browsable(true)]
        [Description("Učinkovitost predaje uslijed djelovanja regulacije temperature prostorije, η <sub>ctr</sub> [-].")]
        [DisplayName("η ctr")]
        [ReadOnly(false)]
        [Category(catUcinkovitost)]
        public string StrEta_ctr
        {
            get
            {
                return String.Format("{0:0.000}", Eta_ctr);
            }
        }




        /// <summary>
        /// Air-heating kind. Its GrijanjeUbacivanogZraka and GrijanjeOptocnogZraka flags filter the
        /// control-parameter list and drive AzurirajUcinkovitostZracnogGrijanja.
        /// </summary>
        [Browsable(false)]
        public VrstaZracnogGrijanja_Record VrstaZracnogGrijanja_Record
        {
            get { return _vrstaZracnogGrijanja_Record; }
            set
            {
                if (_vrstaZracnogGrijanja_Record != value)
                {
                    _vrstaZracnogGrijanja_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteZracnogGrijanja"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdVrsteZracnogGrijanja
        {
            get
            {
                if (VrstaZracnogGrijanja_Record != null)
                {
                    return VrstaZracnogGrijanja_Record.Id;
                }
                return 0;
            }
            set
            {
                VrstaZracnogGrijanja_Record = VrstaZracnogGrijanja_Collection.Instance.Find(value);
            }
        }


        internal class cmbVrsteZracnogGrijanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = VrstaZracnogGrijanja_Collection.Instance.GetIdentifiedColumn<VrstaZracnogGrijanja_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [Category(catUcinkovitost)]
        [TypeConverter(typeof(cmbVrsteZracnogGrijanja))]
        [DisplayName("Vrsta zračnog grijanja")]
        [Description("Opis sustava s obzirom na korištenu vrstu zračnog grijanja.")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [DefaultValue("Dodatno grijanje ubacivanog zraka (dodatni grijač)")]
        public string StrVrstaZracnogGrijanja_Record
        {
            get
            {
                if (VrstaZracnogGrijanja_Record != null)
                {
                    return VrstaZracnogGrijanja_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaZracnogGrijanja_Record = VrstaZracnogGrijanja_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Air-heating control parameter. For air heating, its Eta_em becomes the subsystem's total
        /// efficiency as it is.
        /// </summary>
        [Browsable(false)]
        public UcinkovitostZracnogGrijanja_Record UcinkovitostZracnogGrijanja_Record
        {
            get { return _ucinkovitostZracnogGrijanja_Record; }
            set
            {
                if (_ucinkovitostZracnogGrijanja_Record != value)
                {
                    _ucinkovitostZracnogGrijanja_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdUcinkovitostiZracnogGrijanja"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdUcinkovitostiZracnogGrijanja
        {
            get
            {
                if (UcinkovitostZracnogGrijanja_Record != null)
                {
                    return UcinkovitostZracnogGrijanja_Record.Id;
                }
                return 0;
            }
            set
            {
                // Loaded as stored. AzurirajUcinkovitostZracnogGrijanja later realigns it with the
                // selected air-heating kind.
                UcinkovitostZracnogGrijanja_Record = UcinkovitostZracnogGrijanja_Collection.Instance.Find(value);
            }
        }



        internal class cmbUcinkovitostZracnogGrijanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<UcinkovitostZracnogGrijanja_Record> correspondingRecords = null;

                // The control parameters offered depend on whether supply air or recirculated air
                // is heated.
                if (((PodsustavPredaje)context.Instance).VrstaZracnogGrijanja_Record.GrijanjeUbacivanogZraka)
                {
                    correspondingRecords = UcinkovitostZracnogGrijanja_Collection.Instance.GetListGrijanjeUbacivanogZraka();
                }
                else if (((PodsustavPredaje)context.Instance).VrstaZracnogGrijanja_Record.GrijanjeOptocnogZraka)
                {
                    correspondingRecords = UcinkovitostZracnogGrijanja_Collection.Instance.GetListGrijanjeOptocnogZraka();
                }

                string[] values = UcinkovitostZracnogGrijanja_Collection.Instance.GetIdentifiedColumn<UcinkovitostZracnogGrijanja_Record>("Naziv", correspondingRecords, "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [Description("Parametar regulacije sustava.")]
        [DefaultValue("Temperatura prostorije - Niska kvaliteta regulacije")]
        [Category(catUcinkovitost)]
        [Hidable(true)]
        [DisplayName("Parametar regulacije sustava")]
        [TypeConverter(typeof(cmbUcinkovitostZracnogGrijanja))]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrUcinkovitostZracnogGrijanja_Record
        {
            get
            {
                if (UcinkovitostZracnogGrijanja_Record != null)
                {
                    return UcinkovitostZracnogGrijanja_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                UcinkovitostZracnogGrijanja_Record = UcinkovitostZracnogGrijanja_Collection.Instance.Find(id);
            }
        }


        /// <summary>
        /// Total efficiency. Azuriraj_Eta_em is the only writer, and the loss step reads it.
        /// </summary>
        [Browsable(false)]
        public double Eta_em
        {
            get { return _eta_em; }
            set
            {
                if (_eta_em != value)
                {
                    _eta_em = value;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category(catUcinkovitost)]
        [DisplayName("η em")]
        [Hidable(true)]
        [Description("Ukupna učinkovitost, η <sub>em</sub> [-].")]
        [DefaultValue("0,000")]
        public string StrEta_em
        {
            get
            {
                // Like the other eta rows, this shows the result of the last recalculation, not a
                // live value.
                return String.Format("{0:0.000}", Eta_em);
            }
        }

        /// <summary>
        /// Direct or indirect heating for rooms above 4 m. Izracunaj_W_H_em_aux picks P_H_aux or
        /// P_em_aux by the DirektnoGrijanje and IndirektnoGrijanje flags, and the grid shows the
        /// matching power rows.
        /// </summary>
        [Browsable(false)]
        public VrstaSustavaGrijanja_Record VrstaSustavaGrijanja_Record
        {
            get { return _vrstaSustavaGrijanja_Record; }
            set
            {
                if (_vrstaSustavaGrijanja_Record != value)
                {
                    _vrstaSustavaGrijanja_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteSustavaGrijanja"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdVrsteSustavaGrijanja
        {
            get
            {
                if (VrstaSustavaGrijanja_Record != null)
                {
                    return VrstaSustavaGrijanja_Record.Id;
                }
                return 0;
            }
            set
            {
                // Loaded by Id like the other records. This choice has no band-consistency step in
                // the recalculation.
                VrstaSustavaGrijanja_Record = VrstaSustavaGrijanja_Collection.Instance.Find(value);
            }
        }

        internal class cmbVrstaSustavaGrijanja : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = VrstaSustavaGrijanja_Collection.Instance.GetIdentifiedColumn<VrstaSustavaGrijanja_Record>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }



        [Description("Vrsta sustava grijanja.")]
        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbVrstaSustavaGrijanja))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [DisplayName("Vrsta sustava grijanja")]
        [DefaultValue("Sustavi s direktnim grijanjem")]
        public string StrVrstaSustavaGrijanja_Record
        {
            get
            {
                if (VrstaSustavaGrijanja_Record != null)
                {
                    return VrstaSustavaGrijanja_Record.Naziv;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VrstaSustavaGrijanja_Record = VrstaSustavaGrijanja_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Raw 0/1 switch as stored. The setter raises ProracunChange, so after a change the
        /// handler shows or hides the table and count rows.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_P_ctr
        {
            get { return _korisnickiUnos_P_ctr; }
            set
            {
                if (_korisnickiUnos_P_ctr != value)
                {
                    _korisnickiUnos_P_ctr = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_ctr"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_P_ctr
        {
            // Bool view of the stored switch, used by the getters and by the calculation.
            get
            {
                if (KorisnickiUnos_P_ctr == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                int temp;
                // The stored flag is 0 for table input and 1 for manual input. Any nonzero value
                // read from the database counts as manual input.
                if (value == false) { temp = 0; }
                else { temp = 1; }

                // Writing only on a change avoids a redundant UPDATE and event when the grid sets
                // the same choice again.
                if (KorisnickiUnos_P_ctr != temp)
                {
                    KorisnickiUnos_P_ctr = temp;
                }
            }
        }

        /// <summary>
        /// Two-entry list shared by all manual-input switches. The StrChk setters compare against
        /// the exact text "Da".
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = new string[] { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [DisplayName("Korisnički unos P ctr")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(catPomocnaEnergija)]
        [Hidable(true)]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        [Description("Definira da se li električna snaga sustava regulacije P <sub>ctr</sub> unosi ručno, ili se odabire iz tablice.")]
        public string StrChkKorisnickiUnos_P_ctr
        {
            get
            {
                if (ChkKorisnickiUnos_P_ctr)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool temp;
                // Only the exact string "Da" selects manual input. Anything else selects the
                // table.
                if (value == "Da")
                {
                    temp = true;
                }
                else
                {
                    temp = false;
                }
                ChkKorisnickiUnos_P_ctr = temp;
            }
        }

        /// <summary>
        /// Control-power record. It is the source of P_ctr while manual input is off, and it is
        /// listed and shown by its Opis column.
        /// </summary>
        [Browsable(false)]
        public P_ctr_Record P_ctr_Record
        {
            get { return _p_ctr_record; }
            set
            {
                if (_p_ctr_record != value)
                {
                    _p_ctr_record = value;
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustaviRegulacijePomocnomEnergijom"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdSustaviRegulacijePomocnomEnergijom
        {
            get
            {
                if (P_ctr_Record != null)
                {
                    return P_ctr_Record.Id;
                }
                return 0;
            }
            set
            {
                P_ctr_Record = P_ctr_Collection.Instance.Find(value);
            }
        }

        internal class cmbSnagaSustavaRegulacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = P_ctr_Collection.Instance.GetIdentifiedColumn<P_ctr_Record>("Opis", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [Hidable(true)]
        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbSnagaSustavaRegulacije))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Vrsta sustava regulacije")]
        [Description("Vrsta sustava s obzirom na električnu snagu sustava regulacije.")]
        [DefaultValue("Električni sustav regulacije s elektromotornim pogonom")]
        public string StrP_ctr_Record
        {
            get
            {
                if (P_ctr_Record != null)
                {
                    return P_ctr_Record.Opis;
                }
                return "";
            }

            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                P_ctr_Record = P_ctr_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double P_ctr
        {
            // In table mode the record's P_ctr is a per-element value, and Azuriraj_W_ctr_m
            // multiplies it by N_ctr. In manual mode the typed value is used as the total.
            get
            {
                // The table record is used unless the manual flag is set. A stored _p_ctr survives
                // switching back to the table and reappears when manual input is turned on again.
                if (ChkKorisnickiUnos_P_ctr)
                {
                    return _p_ctr;
                }
                else
                {
                    return P_ctr_Record.P_ctr;
                }
            }
            set
            {
                // Negative values and unchanged values are ignored, so no event or database update
                // is issued for them.
                if (_p_ctr != value && value >= 0)
                {
                    _p_ctr = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_ctr"));
                }
            }
        }

        /// <summary>
        /// Declared ReadOnly(true), but HandlePropertiesVisibility sets its isReadOnly attribute to
        /// follow the manual switch.
        /// </summary>
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        [Category(catPomocnaEnergija)]
        [Description("Električna snaga sustava regulacije, P <sub>ctr</sub> [W].")]
        [DisplayName("P ctr")]
        public string StrP_ctr
        {
            get
            {
                // In table mode this shows the record's value, not the stored _p_ctr.
                return String.Format("{0:0.00}", P_ctr);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    P_ctr = temp;
                }
            }
        }

        /// <summary>
        /// Negative counts are ignored. The count is used only in table mode, where
        /// Azuriraj_W_ctr_m multiplies the per-element record power by it.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int N_ctr
        {
            get { return _n_ctr; }
            set
            {
                if (_n_ctr != value && value >= 0)
                {
                    _n_ctr = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_ctr"));
                }
            }
        }

        [Description("Broj pogonskih elemenata regulacije, N <sub>ctr</sub>.")]
        [DefaultValue("0")]
        [Browsable(true)]
        [Hidable(true)]
        [ReadOnly(false)]
        [Category(catPomocnaEnergija)]
        [DisplayName("N ctr")]
        public string StrN_ctr
        {
            get
            {
                return String.Format("{0:0}", N_ctr);
            }
            set
            {
                int temp = 0;
                if (int.TryParse(value, out temp))
                {
                    N_ctr = temp;
                }
            }
        }

        /// <summary>
        /// Fan count for rooms up to 4 m. Unlike N_ctr, the setter accepts negative values. If the
        /// month total comes out negative, Izracunaj_W_others clamps it to zero.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int N_fan
        {
            get { return _n_fan; }
            set
            {
                if (_n_fan != value)
                {
                    _n_fan = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_fan"));
                }
            }
        }

        [DefaultValue("0")]
        [Category(catPomocnaEnergija)]
        [Browsable(true)]
        [Hidable(true)]
        [Description("Broj ventilatora, n <sub>fan</sub>.")]
        [DisplayName("n fan")]
        [ReadOnly(false)]
        public string StrN_fan
        {
            get
            {
                return String.Format("{0}", N_fan);
            }
            set
            {
                int temp = 0;
                if (int.TryParse(value, out temp))
                {
                    N_fan = temp;
                }
            }
        }

        /// <summary>
        /// Stored 0/1 switch for typed fan power.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_P_fan
        {
            get { return _korisnickiUnos_P_fan; }
            set
            {
                if (_korisnickiUnos_P_fan != value)
                {
                    _korisnickiUnos_P_fan = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_fan"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_P_fan
        {
            get
            {
                if (KorisnickiUnos_P_fan == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                int temp;
                if (value == false) { temp = 0; }
                else { temp = 1; }

                if (KorisnickiUnos_P_fan != temp)
                {
                    KorisnickiUnos_P_fan = temp;
                }
            }
        }

        /// <summary>
        /// Declared Browsable(false). HandlePropertiesVisibility reveals it for rooms up to 4 m
        /// once at least one fan is counted.
        /// </summary>
        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [DisplayName("Korisnički unos P fan")]
        [Description("Definira da li se nazivna snaga pojedinog ventilatora P <sub>fan</sub> unosi ručno ili se odabire iz tablice.")]
        [DefaultValue("Ne")]
        [Browsable(false)]
        [Hidable(true)]
        public string StrChkKorisnickiUnos_P_fan
        {
            get
            {
                if (ChkKorisnickiUnos_P_fan)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool temp;
                if (value == "Da")
                {
                    temp = true;
                }
                else
                {
                    temp = false;
                }
                ChkKorisnickiUnos_P_fan = temp;
            }
        }


        /// <summary>
        /// Fan power record, used while manual fan input is off. The grid lists it by its Opis
        /// text.
        /// </summary>
        [Browsable(false)]
        public P_fan_Record P_fan_Record
        {
            get { return _p_fan_record; }
            set
            {
                if (_p_fan_record != value)
                {
                    _p_fan_record = value;
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNazivneSnageVentilatora"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdNazivneSnageVentilatora
        {
            get
            {
                if (P_fan_Record != null)
                {
                    return P_fan_Record.Id;
                }
                return 0;
            }
            set
            {
                P_fan_Record = P_fan_Collection.Instance.Find(value);
            }
        }

        internal class cmbNazivnaSnagaVentilatora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = P_fan_Collection.Instance.GetIdentifiedColumn<P_fan_Record>("Opis", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [Description("Nazivne vrijednosti pomoćne energije ventilatora za dobavu zraka u prostorima visine h ≤ 4 m.")]
        [DisplayName("Snaga ventilatora")]
        [DefaultValue("Ventilokonvektor")]
        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbNazivnaSnagaVentilatora))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrP_fan_Record
        {
            get
            {
                if (P_fan_Record != null)
                {
                    return P_fan_Record.Opis;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                P_fan_Record = P_fan_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double P_fan
        {
            // Per-fan power in W, either the typed value in manual mode or the record's value
            // otherwise. Izracunaj_W_others multiplies it by N_fan.
            get
            {
                if (ChkKorisnickiUnos_P_fan)
                {
                    return _p_fan;
                }
                else
                {
                    return P_fan_Record.P_fan;
                }
            }
            set
            {
                if (_p_fan != value && value >= 0)
                {
                    _p_fan = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_fan"));
                }
            }
        }

        [DefaultValue("0,00")]
        [DisplayName("P fan")]
        [Description("Nazivna snaga pojedinog ventilatora, P <sub>fan</sub> [W].")]
        [Category(catPomocnaEnergija)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrP_fan
        {
            get
            {
                // In table mode this shows the record's power, and HandlePropertiesVisibility then
                // makes the row read-only.
                return String.Format("{0:0.00}", P_fan);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    P_fan = temp;
                }
            }
        }

        /// <summary>
        /// Count of additional pumps, multiplied by P_pmp in W_others. Like N_fan, it accepts
        /// negative values.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int N_pmp
        {
            get { return _n_pmp; }
            set
            {
                if (_n_pmp != value)
                {
                    _n_pmp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_pmp"));
                }
            }
        }

        [Category(catPomocnaEnergija)]
        [ReadOnly(false)]
        [DisplayName("n pmp")]
        [Hidable(true)]
        [DefaultValue("0")]
        [Description("Broj dodatnih pumpi koje se ne uzimaju u obzir u podsustavu razvoda, n <sub>pmp</sub>.")]
        [Browsable(true)]
        public string StrN_pmp
        {
            get
            {
                return String.Format("{0}", N_pmp);
            }
            set
            {
                int temp = 0;
                if (int.TryParse(value, out temp))
                {
                    N_pmp = temp;
                }
            }
        }

        /// <summary>
        /// Stored 0/1 switch that chooses typed pump power over the QLH-based formula.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_P_pmp
        {
            get { return _korisnickiUnos_P_pmp; }
            set
            {
                if (_korisnickiUnos_P_pmp != value)
                {
                    _korisnickiUnos_P_pmp = value;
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
                if (KorisnickiUnos_P_pmp == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                int temp;
                if (value == false) { temp = 0; }
                else { temp = 1; }

                if (KorisnickiUnos_P_pmp != temp)
                {
                    KorisnickiUnos_P_pmp = temp;
                }
            }
        }

        /// <summary>
        /// Hidden by default and shown only for rooms up to 4 m with pumps counted. Unlike the
        /// other switches, "Ne" here means the power is computed from QLH, not taken from a table.
        /// </summary>
        [Category(catPomocnaEnergija)]
        [DisplayName("Korisnički unos P pmp")]
        [Description("Definira da li se nazivna snaga pojedine dodatne pumpe P <sub>pmp</sub> [W] unosi ručno, ili se računa iz nazivne električne snage zagrijača zraka.")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(false)]
        [Hidable(true)]
        public string StrChkKorisnickiUnos_P_pmp
        {
            get
            {
                if (ChkKorisnickiUnos_P_pmp)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool temp;
                if (value == "Da")
                {
                    temp = true;
                }
                else
                {
                    temp = false;
                }

                ChkKorisnickiUnos_P_pmp = temp;
            }
        }


        /// <summary>
        /// Has no event and no column. The value lives only in memory and is overwritten at each
        /// AzurirajProracun.
        /// </summary>
        [Browsable(false)]
        public double P_pmp_Izracun
        {
            get { return _p_pmp_Izracun; }
            set
            {
                if (_p_pmp_Izracun != value)
                {
                    _p_pmp_Izracun = value;
                }
            }
        }

        /// <summary>
        /// Air-heater output in kW, persisted. Izracunaj_P_pmp turns it into the per-pump power
        /// when pump input is computed.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double QLH
        {
            get { return _qlh; }
            set
            {
                if (_qlh != value && value >= 0)
                {
                    _qlh = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "QLH"));
                }
            }
        }

        [Hidable(true)]
        [DisplayName("Q LH")]
        [Description("Nazivna snaga zagrijača zraka, Q <sub>LH</sub> [kW].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catPomocnaEnergija)]
        [Browsable(true)]
        public string StrQLH
        {
            get
            {
                return String.Format("{0:0.00}", QLH);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    QLH = temp;
                }
            }
        }


        [DataBase(true)]
        [Browsable(false)]
        public double P_pmp
        {
            // The manual value and the computed value are kept in separate fields. Switching the
            // manual flag back and forth therefore restores each one without loss.
            get
            {
                if (ChkKorisnickiUnos_P_pmp)
                {
                    return _p_pmp;
                }
                else
                {
                    // _p_pmp_Izracun is not stored in the database. It is valid only after
                    // Azuriraj_P_pmp has run in AzurirajProracun.
                    return _p_pmp_Izracun;
                }
            }
            set
            {
                if (_p_pmp != value && value >= 0)
                {
                    _p_pmp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_pmp"));
                }
            }
        }

        [ReadOnly(true)]
        [Description("Nazivna snaga pojedine dodatne pumpe, P <sub>pmp</sub> [W].")]
        [DefaultValue("0,00")]
        [DisplayName("P pmp")]
        [Category(catPomocnaEnergija)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrP_pmp
        {
            get
            {
                // Unless pump input is manual, this shows the formula result from the last
                // recalculation. A new QLH appears here only after AzurirajProracun has run.
                return String.Format("{0:0.00}", P_pmp);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    P_pmp = temp;
                }
            }
        }

        /// <summary>
        /// Monthly values from the parent's hourly calculation. Azuriraj_W_ctr_m passes each one as
        /// the d argument of Izracunaj_W_ctr.
        /// </summary>
        [Browsable(false)]
        public float[] L_H_m
        {
            get
            {
                if (SustavGrijanja != null)
                {
                    return SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
                }
                else
                {
                    // Without a parent system, zero months are used, so all control energy is 0.
                    return new float[12];
                }
            }
        }

        /// <summary>
        /// Monthly operating hours. Azuriraj_T_rad_m fills them, and the W_others and W_H_em_aux
        /// steps read them.
        /// </summary>
        [Browsable(false)]
        public double[] T_rad_m
        {
            get { return _t_rad_m; }
            set
            {
                if (_t_rad_m != value)
                {
                    _t_rad_m = value;
                }
            }
        }

        [Category(catPomocnaEnergija)]
        [DisplayName("t rad,m")]
        [Description("Vrijeme rada u promatranom mjesecu, t <sub>rad</sub> [h].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        public string StrT_rad_m
        {
            get
            {
                return String.Format("{0:0.00}", T_rad_m);
            }
        }

        /// <summary>
        /// Stored 0/1 switch for typed direct-heater power.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_P_H_aux
        {
            get { return _korisnickiUnos_P_H_aux; }
            set
            {
                if (_korisnickiUnos_P_H_aux != value)
                {
                    _korisnickiUnos_P_H_aux = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_H_aux"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_P_H_aux
        {
            get
            {
                if (KorisnickiUnos_P_H_aux == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                int temp;
                if (value == false) { temp = 0; }
                else { temp = 1; }

                if (KorisnickiUnos_P_H_aux != temp)
                {
                    KorisnickiUnos_P_H_aux = temp;
                }
            }
        }

        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbBool))]
        [Description("Definira da li se nazivna električna snaga uređaja s direktnim grijanjem P <sub>H,aux</sub> unosi ručno ili se odabire iz tablice.")]
        [DefaultValue("Ne")]
        [ReadOnly(false)]
        [Hidable(true)]
        [DisplayName("Korisnički unos P H,aux")]
        [Browsable(true)]
        public string StrChkKorisnickiUnos_P_H_aux
        {
            get
            {
                if (ChkKorisnickiUnos_P_H_aux)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool temp;
                if (value == "Da")
                {
                    temp = true;
                }
                else
                {
                    temp = false;
                }
                ChkKorisnickiUnos_P_H_aux = temp;
            }
        }


        /// <summary>
        /// Direct-heater record. Its P_H_aux is either a per-unit or a per-Q_h_b value. Its
        /// ChkPoJedinici and ChkQ_h_b flags decide which multiplier P_H_Aux uses and which input
        /// row the grid shows.
        /// </summary>
        [Browsable(false)]
        public P_H_aux_Record P_H_aux_Record
        {
            get { return _p_H_aux_record; }
            set
            {
                if (_p_H_aux_record != value)
                {
                    _p_H_aux_record = value;
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNazivneSnageDirektnimGrijanjem"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdNazivneSnageDirektnimGrijanjem
        {
            get
            {
                if (P_H_aux_Record != null)
                {
                    return P_H_aux_Record.Id;
                }
                return 0;
            }
            set
            {
                P_H_aux_Record = P_H_aux_Collection.Instance.Find(value);
            }
        }

        internal class cmbNazivnaSnagaDirektnimGrijanjem : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = P_H_aux_Collection.Instance.GetIdentifiedColumn<P_H_aux_Record>("Opis", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [Hidable(true)]
        [Browsable(true)]
        [DisplayName("Snaga uređaja s direktnim grijanjem")]
        [Description("Nazivna električna snaga uređaja s direktnim grijanjem (npr. infracrvene grijalice).")]
        [DefaultValue("Stropne IC grijalice")]
        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbNazivnaSnagaDirektnimGrijanjem))]
        [ReadOnly(false)]
        public string StrP_H_aux_Record
        {
            get
            {
                if (P_H_aux_Record != null)
                {
                    return P_H_aux_Record.Opis;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                P_H_aux_Record = P_H_aux_Collection.Instance.Find(id);
            }
        }



        /// <summary>
        /// Number of direct-heater units, the multiplier when the record is per unit. Negative
        /// values are ignored.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int P_H_aux_BrojJedinica
        {
            get { return _p_H_aux_BrojJedinica; }
            set
            {
                if (_p_H_aux_BrojJedinica != value && value >= 0)
                {
                    _p_H_aux_BrojJedinica = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_H_aux_BrojJedinica"));
                }
            }
        }

        [Hidable(true)]
        [DisplayName("Broj jedinica")]
        [Description("Broj jedinica uređaja s direktnim grijanjem.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catPomocnaEnergija)]
        [Browsable(true)]
        public string StrP_H_aux_BrojJedinica
        {
            get
            {
                // The unit count is an integer but is shown with two decimals. Text like "2,00"
                // fails int.TryParse and is then ignored.
                return String.Format("{0:0.00}", P_H_aux_BrojJedinica);
            }
            set
            {
                int temp = 0;
                if (int.TryParse(value, out temp))
                {
                    P_H_aux_BrojJedinica = temp;
                }
            }
        }

        /// <summary>
        /// Persisted Q_h_b, the multiplier for per-Q_h_b direct heaters and for the computed
        /// indirect-heater power. Negative values are ignored.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double P_H_aux_Q_h_b
        {
            get { return _p_H_aux_Q_h_b; }
            set
            {
                if (_p_H_aux_Q_h_b != value && value >= 0)
                {
                    _p_H_aux_Q_h_b = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_H_aux_Q_h_b"));
                }
            }
        }

        [Hidable(true)]
        [DisplayName("Q h,b")]
        [Description("Opis")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catPomocnaEnergija)]
        [Browsable(true)]
        public string StrP_H_aux_Q_h_b
        {
            get
            {
                return String.Format("{0:0.00}", P_H_aux_Q_h_b);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    P_H_aux_Q_h_b = temp;
                }
            }
        }


        [Browsable(false)]
        [DataBase(true)]
        public double P_H_Aux
        {
            // For example, in table mode with a per-unit record, a table P_H_aux of 500 W and 4
            // units give 2000 W. ChkPoJedinici is tested first, so a record with both flags set
            // uses the unit count.
            get
            {
                if (ChkKorisnickiUnos_P_H_aux)
                {
                    return _p_H_aux;
                }
                else
                {
                    // Table values come either per unit or per Q_h_b. The record's flags choose
                    // the multiplier. If neither flag is set, the power is 0.
                    if (P_H_aux_Record.ChkPoJedinici)
                    {
                        return Izracunaj_Ukupno_P_H_aux(P_H_aux_Record.P_H_aux, P_H_aux_BrojJedinica);
                    }
                    if (P_H_aux_Record.ChkQ_h_b)
                    {
                        return Izracunaj_Ukupno_P_H_aux(P_H_aux_Record.P_H_aux, P_H_aux_Q_h_b);
                    }
                }
                return 0;
            }
            set
            {
                if (_p_H_aux != value && value >= 0)
                {
                    _p_H_aux = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_H_Aux"));
                }
            }
        }

        [DefaultValue("0,00")]
        [DisplayName("P H,aux")]
        [Description("Nazivna električna snaga uređaja s direktnim grijanjem (npr. infracrvene grijalice), P <sub>H,aux</sub> [W].")]
        [Category(catPomocnaEnergija)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string StrP_H_Aux
        {
            get
            {
                // In table mode the shown value is the product computed by the getter, not the
                // stored _p_H_aux.
                return String.Format("{0:0.00}", P_H_Aux);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    P_H_Aux = temp;
                }
            }
        }

        /// <summary>
        /// Stored 0/1 switch for typed indirect-heater power.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnos_P_em_aux
        {
            get { return _korisnickiUnos_P_em_aux; }
            set
            {
                if (_korisnickiUnos_P_em_aux != value)
                {
                    _korisnickiUnos_P_em_aux = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_P_em_aux"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_P_em_aux
        {
            get
            {
                if (KorisnickiUnos_P_em_aux == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                int temp;
                if (value == false) { temp = 0; }
                else { temp = 1; }

                if (KorisnickiUnos_P_em_aux != temp)
                {
                    KorisnickiUnos_P_em_aux = temp;
                }
            }
        }

        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbBool))]
        [Description("Definira da li se nazivna električna snaga uređaja s indirektnim grijanjem unosi ručno ili se odabire iz tablice.")]
        [DefaultValue("Ne")]
        [ReadOnly(false)]
        [Hidable(true)]
        [DisplayName("Korisnički unos P em,aux")]
        [Browsable(true)]
        public string StrChkKorisnickiUnos_P_em_aux
        {
            get
            {
                if (ChkKorisnickiUnos_P_em_aux)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool temp;
                if (value == "Da")
                {
                    temp = true;
                }
                else
                {
                    temp = false;
                }
                ChkKorisnickiUnos_P_em_aux = temp;
            }
        }


        /// <summary>
        /// Indirect-heater record. Its P_em_aux is multiplied by the shared Q_h_b when manual input
        /// is off.
        /// </summary>
        [Browsable(false)]
        public P_em_aux_Record P_em_aux_Record
        {
            get { return _p_em_aux_record; }
            set
            {
                if (_p_em_aux_record != value)
                {
                    _p_em_aux_record = value;
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNazivneSnageIndirektnimGrijanjem"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdNazivneSnageIndirektnimGrijanjem
        {
            get
            {
                if (P_em_aux_Record != null)
                {
                    return P_em_aux_Record.Id;
                }
                return 0;
            }
            set
            {
                P_em_aux_Record = P_em_aux_Collection.Instance.Find(value);
            }
        }

        internal class cmbNazivnaSnagaIndirektnimGrijanjem : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] values = P_em_aux_Collection.Instance.GetIdentifiedColumn<P_em_aux_Record>("Opis", "Id");
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [Browsable(true)]
        [Hidable(true)]
        [DisplayName("Snaga uređaja s indirektnim grijanjem")]
        [Description("Nazivna električna snaga uređaja s indirektnim grijanjem.")]
        [DefaultValue("Zagrijač zraka u tretiranom prostoru (h<=8 m)")]
        [Category(catPomocnaEnergija)]
        [TypeConverter(typeof(cmbNazivnaSnagaIndirektnimGrijanjem))]
        [ReadOnly(false)]
        public string StrP_em_aux_Record
        {
            get
            {
                if (P_em_aux_Record != null)
                {
                    return P_em_aux_Record.Opis;
                }
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                P_em_aux_Record = P_em_aux_Collection.Instance.Find(id);
            }
        }

        [Category(catPomocnaEnergija)]
        [Hidable(true)]
        [DisplayName("Q h,b")]
        [Description("Opis")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrP_em_aux_Q_h_b
        {
            get
            {
                // This shares the P_H_aux_Q_h_b value and database column with the direct-heater
                // Q_h_b field, so editing either one changes both.
                return String.Format("{0:0.00}", P_H_aux_Q_h_b);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    P_H_aux_Q_h_b = temp;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double P_em_aux
        {
            get
            {
                if (ChkKorisnickiUnos_P_em_aux)
                {
                    return _p_em_aux;
                }
                else
                {
                    // The computed indirect power multiplies the table value by P_H_aux_Q_h_b, the
                    // same stored Q_h_b that the direct-heater fields use.
                    return Izracunaj_Ukupno_P_em_aux(P_em_aux_Record.P_em_aux, P_H_aux_Q_h_b);
                }
            }
            set
            {
                if (_p_em_aux != value && value >= 0)
                {
                    _p_em_aux = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_em_aux"));
                }
            }
        }

        [ReadOnly(false)]
        [Category(catPomocnaEnergija)]
        [Description("Nazivna električna snaga uređaja s indirektnim grijanjem, P <sub>em,aux</sub> [W].")]
        [DisplayName("P em,aux")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [Hidable(true)]
        public string StrP_em_aux
        {
            get
            {
                // As with P_H_Aux, table mode shows the computed product rather than the typed
                // field.
                return String.Format("{0:0.00}", P_em_aux);
            }
            set
            {
                double temp = 0;
                if (double.TryParse(value, out temp))
                {
                    P_em_aux = temp;
                }
            }
        }

        /// <summary>
        /// Monthly control auxiliary energy in kWh, filled in place by Azuriraj_W_ctr_m.
        /// </summary>
        [Browsable(false)]
        public double[] W_ctr_m
        {
            get { return _w_ctr_m; }
            set
            {
                if (_w_ctr_m != value)
                {
                    _w_ctr_m = value;
                }
            }
        }

        [ReadOnly(true)]
        [Category(catRezultati)]
        [Browsable(false)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [DisplayName("W ctr,m")]
        [Description("Pomoćna mjesečna energija sustava regulacije u promatranom periodu, W <sub>ctr</sub> [kWh].")]
        [DefaultValue("0,00")]
        public string StrW_ctr_m
        {
            get
            {
                return String.Format("{0:0.00}", W_ctr_m);
            }
        }

        /// <summary>
        /// Monthly fan and pump energy in kWh. It is computed for every band, but only the up-to-4
        /// m branches use it.
        /// </summary>
        [Browsable(false)]
        public double[] W_others_m
        {
            get { return _w_others_m; }
            set
            {
                if (_w_others_m != value)
                {
                    _w_others_m = value;
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [DisplayName("W others,m")]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [Category(catRezultati)]
        [Description("Pomoćna mjesečna energija za ventilatore i dodatne pumpe u promatranom periodu, W <sub>others</sub> [kWh].")]
        [DefaultValue("0,00")]
        public string StrW_others_m
        {
            get
            {
                return String.Format("{0:0.00}", W_others_m);
            }
        }

        /// <summary>
        /// Monthly required input energy in kWh, the final output of the chain.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_em_in_m
        {
            get { return _q_H_em_in_m; }
            set
            {
                if (_q_H_em_in_m != value)
                {
                    _q_H_em_in_m = value;
                }
            }
        }

        [Description("Mjesečna ulazna energija u podsustav predaje, Q<sub> H,em,in</sub> [kWh].")]
        [ReadOnly(true)]
        [Browsable(false)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [Category(catRezultati)]
        [DisplayName("Q H,em,in,m")]
        [DefaultValue("0,00")]
        public string StrQ_H_em_in_m
        {
            get
            {
                return String.Format("{0:0.00}", Q_H_em_in_m);
            }
        }

        /// <summary>
        /// Monthly emission losses in kWh, filled by Azuriraj_Q_H_em_ls_m.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_em_ls_m
        {
            get { return _q_H_em_ls_m; }
            set
            {
                if (_q_H_em_ls_m != value)
                {
                    _q_H_em_ls_m = value;
                }
            }
        }

        [Browsable(false)]
        [Description("Ukupni mjesečni toplinski gubici podsustava, Q <sub>H,em,ls</sub> [kWh].")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Category(catRezultati)]
        [DisplayName("Q H,em,ls,m")]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        public string StrQ_H_em_ls_m
        {
            get
            {
                return String.Format("{0:0.00}", Q_H_em_ls_m);
            }
        }

        [Browsable(false)]
        public double[] Q_H_em_ls_rbl_m
        {
            get { return _q_H_em_ls_rbl_m; }
            set
            {
                if (_q_H_em_ls_rbl_m != value)
                {
                    _q_H_em_ls_rbl_m = value;
                    // Only this result array raises a change notification when replaced. The other
                    // result arrays are filled in place element by element.
                    OnPropertyValueChanged();
                }
            }
        }

        [ReadOnly(true)]
        [DisplayName("Q H,em,ls,rbl,m")]
        [Browsable(false)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [Description("Mjesečni iskoristivi toplinski gubici podsustava, Q <sub>H,em,ls,rbl</sub> [kWh]. U podsustavu predaje su uvijek jednaki nuli.")]
        public string StrQ_H_em_ls_rbl_m
        {
            get
            {
                return String.Format("{0:0.00}", Q_H_em_ls_rbl_m);
            }
        }

        /// <summary>
        /// Monthly auxiliary electricity in kWh. For rooms above 4 m it is the only auxiliary term
        /// that the rvd and rbl steps read.
        /// </summary>
        [Browsable(false)]
        public double[] W_H_em_aux_m
        {
            get { return _w_H_em_aux_m; }
            set
            {
                if (_w_H_em_aux_m != value)
                {
                    _w_H_em_aux_m = value;
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [DisplayName("W H,em,aux,m")]
        [Description("Mjesečna potrebna pomoćna energija, W <sub>H,em,aux</sub> [kWh]. Napomena: Ovdje je to uvijek električna energija.")]
        public string StrW_H_em_aux_m
        {
            get
            {
                return String.Format("{0:0.00}", W_H_em_aux_m);
            }
        }

        /// <summary>
        /// Three quarters of the auxiliary energy. It is treated as returned heat and subtracted in
        /// Q_H_em_in.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_em_aux_rvd_m
        {
            get { return _q_H_em_aux_rvd_m; }
            set
            {
                if (_q_H_em_aux_rvd_m != value)
                {
                    _q_H_em_aux_rvd_m = value;
                }
            }
        }

        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [DisplayName("Q H,em,aux,rvd,m")]
        [Browsable(false)]
        [Description("Mjesečna vraćena pomoćna energija u podsustav, Q <sub>H,em,aux,rvd</sub> [kWh].")]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        public string StrQ_H_em_aux_rvd_m
        {
            get
            {
                return String.Format("{0:0.00}", Q_H_em_aux_rvd_m);
            }
        }

        /// <summary>
        /// The recoverable share of the auxiliary energy. No later step in this class reads it.
        /// </summary>
        [Browsable(false)]
        public double[] Q_H_em_aux_rbl_m
        {
            get { return _q_H_em_aux_rbl_m; }
            set
            {
                if (_q_H_em_aux_rbl_m != value)
                {
                    _q_H_em_aux_rbl_m = value;
                }
            }
        }

        [Description("Mjesečna iskoristiva pomoćna energija, Q <sub>H,em,aux,rbl</sub> [kWh].")]
        [Browsable(false)]
        [TypeConverter(typeof(MjesecneVrijednostiConverter<double>))]
        [Category(catRezultati)]
        [DisplayName("Q H,em,aux,rbl,m")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string StrQ_H_em_aux_rbl_m
        {
            get
            {
                return String.Format("{0:0.00}", Q_H_em_aux_rbl_m);
            }
        }


        #endregion

        #endregion

        #region Instance Methods

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public PodsustavPredaje(SustavGrijanja sustavGrijanja)
        {
            // SetupFields assigns the fields directly to default records, so no change events or
            // database writes happen before the row exists.
            SetupFields();
            // The parent is also set on the field, so no change event or UPDATE runs for it before
            // the INSERT.
            _sustavGrijanja = sustavGrijanja;

            // A new object is inserted immediately, and its Id is taken from the last inserted
            // row. The insert must come before any setter runs, because the setters issue UPDATEs
            // by Id.
            string strQuery = ManageDB.CreateSQLInsert(this);
            // The INSERT is built from the object as it now stands, with its defaults plus the
            // parent.
            ManageDB.ExecuteNonQuery(strQuery);

            // The new key is read from the last insert, so it belongs to this row only if no other
            // insert runs between these two calls.
            _id = ManageDB.GetLastInsertedId();
            // Events are attached only after the row exists. This is the only constructor that
            // also runs CheckObjectValidity.
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Konstruktor definiran pri učitavanju konstruktora za tablicu.
        /// </summary>
        public PodsustavPredaje()
        {
            // This constructor only sets defaults. It neither inserts a row nor subscribes to
            // events.
            SetupFields();
        }

        /// <summary>
        /// Konstruktor definiran za čitanje vrijednosti dohvaćenih direktno iz SQLite tablice.
        /// </summary>
        /// <param name="Id">Identifikacijski broj zapisa.</param>
        public PodsustavPredaje(int Id)
        {
            SetupFields();
            // If no row has this Id, the object keeps the defaults from SetupFields.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            // Id is the primary key, so at most one row matches and a single Read suffices.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();

            // As in the reader constructor, subscribing after the fill keeps ProracunChange null
            // while the values are being set.
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Konstruktor definiran za čitanje vrijednosti dohvaćenih direktno iz SQLite tablice.
        /// </summary>
        /// <param name="dr">The SQLite data reader.</param>
        public PodsustavPredaje(DbDataReader dr)
        {
            SetupFields();
            // Fields are filled from the reader through the property setters. Change events are
            // not subscribed yet, so loading does not trigger a recalculation.
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Copies the current reader row into this object through the shared InitializeObject
        /// routine. The catch only rethrows, so any failure reaches the constructor's caller.
        /// </summary>
        protected void FillObject(DbDataReader dr)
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

        /// <summary>
        /// Metoda koja služi za brisanje objekta.
        /// </summary>
        /// <param name="objectToDispose">Objekt koji želimo izbrisati.</param>
        public void Dispose(object objectToDispose)
        {
            // Events are detached before the row is deleted, so a deleted object no longer reacts
            // to changes. Setting the parameter to null has no effect on the caller's reference.
            UnsubscribeEvents();
            // The DELETE is built from the argument, not from this object, so the row removed is
            // that of whatever object is passed in.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Virtual, so a derived class can point to another table or change defaults. It writes
        /// fields only and calls no setters. Every constructor calls it first.
        /// </summary>
        protected virtual void SetupFields()
        {
            // The table name used by the SELECT in the Id constructor.
            CorrespondingTable = "V3_GrijanjePodsustaviPredaje";

            // An empty name makes the Naziv getter show the default label.
            _naziv = "";

            // Each lookup collection supplies its default row here.
            _f_hydr_record = F_hydr_Collection.Instance.GetDefault();
            _f_rad_record = F_rad_Collection.Instance.GetDefault();

            _p_ctr_record = P_ctr_Collection.Instance.GetDefault();
            _korisnickiUnos_P_ctr = 0;
            _p_ctr = 0;
            _n_ctr = 0;

            _p_fan_record = P_fan_Collection.Instance.GetDefault();

            _p_H_aux_record = P_H_aux_Collection.Instance.GetDefault();
            _korisnickiUnos_P_H_aux = 0;
            _p_H_aux = 0;
            _p_H_aux_BrojJedinica = 0;
            _p_H_aux_Q_h_b = 0;

            _p_em_aux_record = P_em_aux_Collection.Instance.GetDefault();
            _korisnickiUnos_P_em_aux = 0;
            _p_em_aux = 0;

            _korisnickiUnos_P_fan = 0;
            _p_fan = 0;

            _visinaProstora_Record = VisinaProstora_Collection.Instance.GetDefault();
            _vrstaOgrjevnihTijela_Record = VrstaOgrjevnihTijela_Collection.Instance.GetDefault();
            _nadTemperatura_Record = NadTemperatura_Collection.Instance.GetDefault();
            _smjestajOgrjevnogTijela_Record = SmjestajOgrjevnogTijela_Collection.Instance.GetDefault();
            _nalijeznePovrsine_Record = NalijeznaPovrsinaCollection.Instance.GetDefault();
            // The defaults are consistent with each other: a heating system and temperature
            // control for rooms up to 4 m with freestanding emitters, and air-heating control for
            // supply air.
            _sustavGrijanjaRecord = SustavGrijanja_Collection.Instance.GetDefault(true, false, false);
            // H starts at 0. For the bands above 4 m, AzurirajH raises it to a valid table height
            // on the first recalculation: 4 for the 4 to 10 m band, 12 above 10 m.
            _h = 0;
            _regulacijaTemperature_Record = RegulacijaTemperature_Collection.Instance.GetDefault(true, false, false, false);
            _vrstaZracnogGrijanja_Record = VrstaZracnogGrijanja_Collection.Instance.GetDefault();
            _ucinkovitostZracnogGrijanja_Record = UcinkovitostZracnogGrijanja_Collection.Instance.GetDefault(true, false);
            _vrstaSustavaGrijanja_Record = VrstaSustavaGrijanja_Collection.Instance.GetDefault();
            _vrstaGrijanjaUcinkovitost_Record = VrstaGrijanjaUcinkovitost_Collection.Instance.GetDefault();

            _n_fan = 0;
            _n_pmp = 0;
            _korisnickiUnos_P_pmp = 0;

            // Both pump values start at 0. P_pmp_Izracun is refilled from QLH at the next
            // recalculation.
            _p_pmp_Izracun = 0;
            _p_pmp = 0;
        }

        /// <summary>
        /// Virtual hook called by every constructor except the parameterless one. It connects
        /// ProracunChange to the handler below.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            ProracunChange += new EventHandler(GrijanjePodsustavPredaje_ProracunChange);
        }

        /// <summary>
        /// Implementacija unsubscribe metode defnirane u <see cref="IUnsubscribe"/> interface-u.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            // Removes the same handler, so this object stops reacting to its own changes. Dispose
            // calls it before deleting the row.
            ProracunChange -= GrijanjePodsustavPredaje_ProracunChange;
        }

        /// <summary>
        /// Emission loss in kWh for one month's delivered energy.
        /// </summary>
        protected double Izracunaj_Q_H_em_ls(double f_hydr, double f_im, double f_rad, double eta_em, double q_H_em_out)
        {
            double value = 0;

            // The loss is the share of delivered energy above the ideal. For example, with f_hydr
            // 1.0, f_im 0.97, f_rad 1.0, eta_em 0.93 and 1000 kWh delivered, the result is (1.043
            // − 1) × 1000 ≈ 43 kWh.
            value = (f_hydr * f_im * f_rad / eta_em - 1) * q_H_em_out;
            // A combined factor below 1 would give a negative loss, so the result is clamped to
            // zero.
            value = Math.Max(0, value);

            // If eta_em is 0, for example because no efficiency branch ran, the division yields
            // infinity or NaN. The NumberIsValid check turns that into a loss of 0 instead of
            // passing it on.
            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }


        /// <summary>
        /// Fills Q_H_em_ls_m in place. F_hydr, F_im, F_rad and Eta_em are the same for every month,
        /// so only Q_H_em_out_m varies, and a month with 0 kWh delivered gets 0 loss.
        /// </summary>
        protected void Azuriraj_Q_H_em_ls_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_H_em_ls_m[i] = Izracunaj_Q_H_em_ls(F_hydr_Record.F_hydr, F_im, F_rad_Record.F_rad, Eta_em, Q_H_em_out_m[i]);
            }
        }

        /// <summary>
        /// Used only for emitter heating. Air heating takes Eta_em from its record instead.
        /// </summary>
        protected double Izracunaj_Eta_em(double eta_str, double eta_ctr, double eta_emb)
        {
            double value = 0;
            // Eta_em is the reciprocal of 4 minus the sum of the three partial efficiencies. For
            // example, 0.93, 0.95 and 0.97 sum to 2.85, so Eta_em is 1 / 1.15 ≈ 0.870. A sum of
            // exactly 4 divides by zero, and the validity check then maps the result to 0.
            value = 1 / (4 - (eta_str + eta_ctr + eta_emb));

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Overload for a per-Q_h_b record: table power times Q_h_b. For example, 100 × 12.5 gives
        /// 1250.
        /// </summary>
        protected double Izracunaj_Ukupno_P_H_aux(double p_H_aux, double q_H_b)
        {
            double value = 0;

            value = p_H_aux * q_H_b;

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Overload for a per-unit record, selected because the unit count is an int. For example,
        /// 500 × 4 units gives 2000.
        /// </summary>
        protected double Izracunaj_Ukupno_P_H_aux(double p_H_aux, int brojJedinica)
        {
            double value = 0;

            value = p_H_aux * brojJedinica;

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }


        /// <summary>
        /// Indirect-heater total: the table value times the shared Q_h_b. A Q_h_b of 0 gives 0.
        /// </summary>
        protected double Izracunaj_Ukupno_P_em_aux(double p_em_aux, double q_H_b)
        {
            double value = 0;

            value = p_em_aux * q_H_b;

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        protected double Izracunaj_W_ctr(double p_ctr, double d, int n_p_ctr = 1)
        {
            double value = 0;

            // Control power in W is multiplied by the element count and by d × 24 hours, then
            // divided by 1000 to give kWh. For example, 1 W × 10 elements × 31 × 24 / 1000 = 7.44
            // kWh. Here d is a month value of L_H_m treated as a number of days.
            value = p_ctr * n_p_ctr * d * 24 / 1000;
            value = Math.Max(0, value);

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }


        /// <summary>
        /// Fills W_ctr_m in place. The float values of L_H_m widen to double when they are passed.
        /// </summary>
        protected void Azuriraj_W_ctr_m()
        {
            for (int i = 0; i < 12; i++)
            {

                // With manual input the entered P_ctr is already the total, so the count defaults
                // to 1. With the table value the per-element power is multiplied by N_ctr.
                if (ChkKorisnickiUnos_P_ctr)
                {
                    W_ctr_m[i] = Izracunaj_W_ctr(P_ctr, L_H_m[i]);
                }
                else
                {
                    W_ctr_m[i] = Izracunaj_W_ctr(P_ctr, L_H_m[i], N_ctr);
                }
            }
        }

        protected double Izracunaj_T_rad(double q_H_em_out, double fi_em)
        {
            double value = 0;

            // Operating hours are the delivered energy divided by the nominal emitter output. For
            // example, 1000 kWh / 20 kW = 50 h. An Fi_em of 0 gives a non-finite value, which the
            // check turns into 0 hours, so all t_rad-based auxiliary energy becomes 0.
            value = q_H_em_out / fi_em;

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Fills T_rad_m in place with one division per month, always by the same Fi_em.
        /// </summary>
        protected void Azuriraj_T_rad_m()
        {
            for (int i = 0; i < 12; i++)
            {
                T_rad_m[i] = Izracunaj_T_rad(Q_H_em_out_m[i], Fi_em);
            }
        }

        protected double Izracunaj_W_others(double p_fan, int n_fan, double p_pmp, int n_pmp, double t_rad)
        {
            double value = 0;

            // Fan and pump power in W are multiplied by their counts and by the hours, then
            // divided by 1000 to give kWh. For example, (30 × 2 + 50 × 1) × 50 / 1000 = 5.5 kWh.
            value = ((p_fan * n_fan + p_pmp * n_pmp) * t_rad) / 1000;
            value = Math.Max(0, value);

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }


        /// <summary>
        /// Reads P_fan and P_pmp through their getters each month, so the manual switches take
        /// effect here.
        /// </summary>
        protected void Azuriraj_W_others_m()
        {
            for (int i = 0; i < 12; i++)
            {

                W_others_m[i] = Izracunaj_W_others(P_fan, N_fan, P_pmp, N_pmp, T_rad_m[i]);
            }
        }

        protected double Izracunaj_P_pmp(double qlh)
        {
            double value = 0;

            // The pump power grows only weakly with heater output. For example, QLH = 10 kW gives
            // 50 × 10^0.08 ≈ 60.1 W. A QLH of 0 gives 0, because 0 raised to a positive power is
            // 0.
            value = 50 * Math.Pow(qlh, 0.08f);

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Runs whatever the pump switch says, so the computed value is ready if the switch is
        /// later turned off. Its setter raises no event.
        /// </summary>
        protected void Azuriraj_P_pmp()
        {
            P_pmp_Izracun = Izracunaj_P_pmp(QLH);
        }


        protected double Izracunaj_W_H_em_aux(VisinaProstora_Record visinaProstora, VrstaSustavaGrijanja_Record vrstaSustavaGrijanja, double w_ctr, double w_others, double p_H_aux, double t_rad, double p_em_aux)
        {
            double value = 0;

            // The branch is chosen from the instance's VisinaProstora_Record, not from the
            // visinaProstora parameter. The two coincide only because every caller passes that
            // same record.
            if (VisinaProstora_Record.Do_4m)
            {
                // For rooms up to 4 m, auxiliary energy is control energy plus fan and pump
                // energy. Above 4 m, only the direct or indirect heater power multiplied by the
                // operating hours counts. If neither heater kind is set, the value stays 0.
                value = w_ctr + w_others;
            }
            else if (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m)
            {
                if (vrstaSustavaGrijanja.DirektnoGrijanje)
                {
                    // For example, 2000 W for 50 h gives 100 kWh.
                    value = (p_H_aux * t_rad) / 1000;
                }
                else if (vrstaSustavaGrijanja.IndirektnoGrijanje)
                {
                    value = (p_em_aux * t_rad) / 1000;
                }
            }
            value = Math.Max(0, value);

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }


            return value;
        }


        /// <summary>
        /// P_H_Aux and P_em_aux are re-read in every iteration but do not vary by month. Only
        /// W_ctr_m, W_others_m and T_rad_m differ between months.
        /// </summary>
        protected void Azuriraj_W_H_em_aux_m()
        {
            for (int i = 0; i < 12; i++)
            {
                W_H_em_aux_m[i] = Izracunaj_W_H_em_aux(
                    VisinaProstora_Record,
                    VrstaSustavaGrijanja_Record,
                    W_ctr_m[i],
                    W_others_m[i],
                    P_H_Aux,
                    T_rad_m[i],
                    P_em_aux);

            }
        }

        /// <summary>
        /// Returned auxiliary heat for one month. Continuing the earlier example, a W_others of 5.5
        /// kWh gives 0.75 × 5.5 = 4.125 kWh for rooms up to 4 m.
        /// </summary>
        protected double Izracunaj_Q_H_em_aux_rvd(VisinaProstora_Record visinaProstora, double w_others, double w_H_em_aux)
        {
            double value = 0;

            if (visinaProstora.Do_4m)
            {
                // Three quarters of the fan and pump energy is returned to the subsystem as heat.
                // The remaining quarter, plus all of the control energy, is counted as recoverable
                // in the rbl calculation below. For rooms over 4 m the same 0.75/0.25 split is
                // applied to W_H_em_aux.
                value = 0.75 * w_others;
            }
            else if (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m)
            {
                // The test above reads the instance record, while the first test reads the
                // parameter. Both refer to the same record because Azuriraj_Q_H_em_aux_rvd_m
                // passes VisinaProstora_Record.
                value = 0.75 * w_H_em_aux;
            }

            value = Math.Max(0, value);

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Runs after Azuriraj_W_H_em_aux_m, whose output it reads for the bands above 4 m.
        /// </summary>
        protected void Azuriraj_Q_H_em_aux_rvd_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_H_em_aux_rvd_m[i] = Izracunaj_Q_H_em_aux_rvd(VisinaProstora_Record, W_others_m[i], W_H_em_aux_m[i]);
            }
        }

        /// <summary>
        /// Recoverable auxiliary energy for one month. With W_others at 5.5 kWh and W_ctr at 7.44
        /// kWh, rooms up to 4 m get 0.25 × 5.5 + 7.44 = 8.815 kWh. Above 4 m, 100 kWh of W_H_em_aux
        /// gives 25 kWh.
        /// </summary>
        protected double Izracunaj_Q_H_em_aux_rbl(VisinaProstora_Record visinaProstora, double w_others, double w_ctr, double w_H_em_aux)
        {
            double value = 0;

            if (visinaProstora.Do_4m)
            {
                value = 0.25 * w_others + w_ctr;
            }
            else if (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m)
            {
                value = 0.25 * w_H_em_aux;
            }

            value = Math.Max(0, value);

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Fills Q_H_em_aux_rbl_m in place. Q_H_em_in does not use it, because that step subtracts
        /// only the returned part.
        /// </summary>
        protected void Azuriraj_Q_H_em_aux_rbl_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_H_em_aux_rbl_m[i] = Izracunaj_Q_H_em_aux_rbl(VisinaProstora_Record, W_others_m[i], W_ctr_m[i], W_H_em_aux_m[i]);
            }
        }

        protected double Izracunaj_Q_H_em_in(double q_H_em_out, double q_H_em_aux_rvd, double q_H_em_ls)
        {
            double value = 0;

            // Input energy is the delivered energy plus the loss, minus the auxiliary energy
            // returned as heat. For example, 1000 − 4 + 43 = 1039 kWh. The result is clamped at
            // zero so that a large returned share cannot produce a negative input.
            value = q_H_em_out - q_H_em_aux_rvd + q_H_em_ls;
            value = Math.Max(0, value);

            if (!(SharedGlobals.NumberIsValid(value)))
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Final step. It combines the delivered energy, the returned auxiliary heat and the loss,
        /// month by month.
        /// </summary>
        protected void Azuriraj_Q_H_em_in_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_H_em_in_m[i] = Izracunaj_Q_H_em_in(Q_H_em_out_m[i], Q_H_em_aux_rvd_m[i], Q_H_em_ls_m[i]);
            }
        }

        /// <summary>
        /// A replaced record goes through the setter, which writes the column and raises
        /// ProracunChange. For example, with the 4 to 10 m band and a record flagged only for rooms
        /// up to 4 m, the 4 to 10 m default is taken.
        /// </summary>
        protected void AzurirajSustavGrijanja()
        {
            // Each band keeps a record that already belongs to it. A default row is substituted
            // only on a mismatch, which keeps a valid user choice across recalculations.
            if (VisinaProstora_Record.Do_4m && SustavGrijanja_Record.Do_4m == false)
            {
                SustavGrijanja_Record = SustavGrijanja_Collection.Instance.GetDefault(true, false, false);
            }
            else if (VisinaProstora_Record.Od_4m_do_10m && SustavGrijanja_Record.Od_4m_do_10m == false)
            {
                SustavGrijanja_Record = SustavGrijanja_Collection.Instance.GetDefault(false, true, false);
            }
            else if (VisinaProstora_Record.Vise_od_10m && SustavGrijanja_Record.Vise_od_10m == false)
            {
                SustavGrijanja_Record = SustavGrijanja_Collection.Instance.GetDefault(false, false, true);
            }
        }

        /// <summary>
        /// For example, switching from above 10 m to the 4 to 10 m band with H at 15 resets H to 4.
        /// Switching the other way with H at 8 raises it to 12. For rooms up to 4 m, H is left
        /// alone.
        /// </summary>
        protected void AzurirajH()
        {
            // For the 4 m to 10 m band, any H outside 4–10 is reset to 4. The return skips the
            // check for the band above 10 m.
            if (VisinaProstora_Record.Od_4m_do_10m)
            {
                // This only checks the range, so values inside it such as 5 or 7 are kept.
                // Get_Eta_str has no matching case for them and returns 0 for Eta_str.
                if (H < 4 || H > 10)
                {
                    H = 4;
                    return;
                }
            }
            // For the band above 10 m, H is raised to 12 whenever it is still at or below 10. That
            // includes the 0 set in SetupFields.
            if (VisinaProstora_Record.Vise_od_10m && H <= 10)
            {
                H = 12;
            }
        }

        /// <summary>
        /// For example, rooms up to 4 m with built-in emitters and a control record flagged only
        /// for freestanding emitters get the built-in default. If the band is up to 4 m and neither
        /// emitter flag is set, nothing changes.
        /// </summary>
        protected void AzurirajRegulacijaTemperature()
        {
            // The freestanding and built-in distinction only exists below 4 m. Above 4 m the
            // default is picked by height band alone.
            if (VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Slobodnostojeca && RegulacijaTemperature_Record.Do_4m_slobodnostojeca == false)
            {
                RegulacijaTemperature_Record = RegulacijaTemperature_Collection.Instance.GetDefault(true, false, false, false);
            }
            else if (VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Ugradbena && RegulacijaTemperature_Record.Do_4m_ugradbena == false)
            {
                RegulacijaTemperature_Record = RegulacijaTemperature_Collection.Instance.GetDefault(false, true, false, false);
            }
            else if (VisinaProstora_Record.Od_4m_do_10m && RegulacijaTemperature_Record.Od_4m_do_10m == false)
            {
                RegulacijaTemperature_Record = RegulacijaTemperature_Collection.Instance.GetDefault(false, false, true, false);
            }
            else if (VisinaProstora_Record.Vise_od_10m && RegulacijaTemperature_Record.Vise_od_10m == false)
            {
                RegulacijaTemperature_Record = RegulacijaTemperature_Collection.Instance.GetDefault(false, false, false, true);
            }
        }


        /// <summary>
        /// For example, a 4 to 10 m record with h = 6 returns its Eta_str_6m, while h = 5 returns
        /// 0. Up to 4 m the height is ignored and Eta_str_do_4m is used.
        /// </summary>
        protected double Get_Eta_str(VisinaProstora_Record visinaProstora, SustavGrijanja_Record sustavGrijanja, int h)
        {
            double value = 0;
            // The record's own height flags must match the selected band as well. Otherwise 0 is
            // returned instead of reading a column from the wrong band.
            if (visinaProstora.Do_4m && sustavGrijanja.Do_4m)
            {
                value = sustavGrijanja.Eta_str_do_4m;
            }
            else if (visinaProstora.Od_4m_do_10m && sustavGrijanja.Od_4m_do_10m)
            {
                // Only the heights offered by cmbVisinaProstorije have a table column. Any other h
                // leaves the value at 0.
                switch (h)
                {
                    case 4:
                        value = sustavGrijanja.Eta_str_4m;
                        break;
                    case 6:
                        value = sustavGrijanja.Eta_str_6m;
                        break;
                    case 8:
                        value = sustavGrijanja.Eta_str_8m;
                        break;
                    case 10:
                        value = sustavGrijanja.Eta_str_10m;
                        break;
                }
            }
            else if (visinaProstora.Vise_od_10m && sustavGrijanja.Vise_od_10m)
            {
                switch (h)
                {
                    case 12:
                        value = sustavGrijanja.Eta_str_12m;
                        break;
                    case 15:
                        value = sustavGrijanja.Eta_str_15m;
                        break;
                    case 20:
                        value = sustavGrijanja.Eta_str_20m;
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Inside this method the parameter H hides the property of the same name. AzurirajProracun
        /// passes the property's value.
        /// </summary>
        protected double Izracunaj_Eta_str(VisinaProstora_Record visinaProstora, VrstaOgrjevnihTijela_Record vrstaOgrjevnihTijela,
            NadTemperatura_Record nadTemperatura, SmjestajOgrjevnogTijela_Record smjestajOgrjevnogTijela, SustavGrijanja_Record sustavGrijanje, int H)
        {
            double value = 0;

            if (visinaProstora.Do_4m)
            {
                if (vrstaOgrjevnihTijela.Slobodnostojeca)
                {
                    double str1 = nadTemperatura.Eta_str1;
                    double str2 = smjestajOgrjevnogTijela.Eta_str2;
                    // Freestanding emitters up to 4 m use the average of the over-temperature and
                    // placement factors. For example, (0.88 + 0.83) / 2 = 0.855.
                    value = (str1 + str2) / 2;
                }
                else if (vrstaOgrjevnihTijela.Ugradbena)
                {
                    value = Get_Eta_str(visinaProstora, sustavGrijanje, H);
                }
            }
            else if (visinaProstora.Od_4m_do_10m)
            {
                value = Get_Eta_str(visinaProstora, sustavGrijanje, H);
            }
            else if (visinaProstora.Vise_od_10m)
            {
                value = Get_Eta_str(visinaProstora, sustavGrijanje, H);
            }
            // The result is 0 when no band or emitter flag matches, and that lowers Eta_em
            // sharply. For example, with Eta_ctr at 0.95 and Eta_emb at 0.97, Eta_em becomes 1 /
            // 2.08 ≈ 0.481.
            return value;
        }


        /// <summary>
        /// For example, built-in emitters up to 4 m with Eta_emb1 0.95 and Eta_emb2 0.99 average to
        /// 0.97. Above 4 m, the heating-system record gives the band's column directly.
        /// </summary>
        protected double Izracunaj_Eta_emb(VisinaProstora_Record visinaProstora, VrstaOgrjevnihTijela_Record vrstaOgrjevnihTijela,
            NadTemperatura_Record nadTemperatura, SmjestajOgrjevnogTijela_Record smjestajOgrjevnogTijela, SustavGrijanja_Record sustavGrijanje, int H)
        {
            double value = 0;

            if (visinaProstora.Do_4m)
            {
                if (vrstaOgrjevnihTijela.Slobodnostojeca)
                {
                    value = smjestajOgrjevnogTijela.Eta_emb;
                }
                else if (vrstaOgrjevnihTijela.Ugradbena)
                {
                    double eta1 = sustavGrijanje.Eta_emb1;
                    // This reads the instance's NalijeznaPovrsina_Record, not a parameter, so it
                    // always uses the surface record currently selected on this object.
                    double eta2 = NalijeznaPovrsina_Record.Eta_emb2;
                    value = (eta1 + eta2) / 2;
                }
            }
            else if (visinaProstora.Od_4m_do_10m)
            {
                value = sustavGrijanje.Eta_emb_od_4m_do_10m;
            }
            else if (visinaProstora.Vise_od_10m)
            {
                value = sustavGrijanje.Eta_emb_vise_od_10m;
            }
            return value;
        }


        /// <summary>
        /// Applies only to the bands above 4 m, where the grid hides the heating-kind choice.
        /// </summary>
        protected void AzurirajVrstaGrijanjaUcinkovitost()
        {
            if ((VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m))
            {
                if (VrstaGrijanjaUcinkovitost_Record.ZracnoGrijanje)
                {
                    // The field is assigned directly, bypassing the setter. No change event is
                    // raised and the database row is not updated, so a reload restores the stored
                    // air-heating choice until the next recalculation. If no record has
                    // GrijanjeOgrjevnimTijelima set, Find returns null.
                    _vrstaGrijanjaUcinkovitost_Record = VrstaGrijanjaUcinkovitost_Collection.Instance.GetList<VrstaGrijanjaUcinkovitost_Record>().Find(vrsta => vrsta.GrijanjeOgrjevnimTijelima == true);
                }
            }
        }

        /// <summary>
        /// Runs on every recalculation, whether or not air heating is selected, so a switch to air
        /// heating later finds a matching record.
        /// </summary>
        protected void AzurirajUcinkovitostZracnogGrijanja()
        {
            // This keeps the control-parameter record consistent with the selected air-heating
            // kind, so the drop-down filter in cmbUcinkovitostZracnogGrijanja and the stored value
            // agree.
            if (VrstaZracnogGrijanja_Record.GrijanjeUbacivanogZraka && UcinkovitostZracnogGrijanja_Record.GrijanjeUbacivanogZraka == false)
            {
                UcinkovitostZracnogGrijanja_Record = UcinkovitostZracnogGrijanja_Collection.Instance.GetDefault(true, false);
            }
            else if (VrstaZracnogGrijanja_Record.GrijanjeOptocnogZraka && UcinkovitostZracnogGrijanja_Record.GrijanjeOptocnogZraka == false)
            {
                UcinkovitostZracnogGrijanja_Record = UcinkovitostZracnogGrijanja_Collection.Instance.GetDefault(false, true);
            }
        }


        protected void Azuriraj_Eta_em()
        {
            // Air heating takes its total efficiency straight from the air-heating record. Emitter
            // heating combines the three partial efficiencies. If neither flag is set, Eta_em
            // keeps its previous value.
            if (VrstaGrijanjaUcinkovitost_Record.ZracnoGrijanje)
            {
                // For example, an air-heating record with Eta_em 0.93 sets Eta_em to 0.93, with no
                // further combination.
                Eta_em = UcinkovitostZracnogGrijanja_Record.Eta_em;
                return;
            }

            if (VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima)
            {
                Eta_em = Izracunaj_Eta_em(Eta_str, Eta_ctr, Eta_emb);
                return;
            }
        }





        /// <summary>
        /// Izračunava i postavlja nova svojstva objekata.
        /// </summary>
        public void AzurirajProracun()
        {
            // Order matters here. H, the heating-system record and the temperature-control record
            // are first forced into line with the current room-height category, because the
            // efficiency lookups that follow read them and would otherwise use a row from another
            // height band.
            AzurirajH();
            AzurirajSustavGrijanja();
            AzurirajRegulacijaTemperature();
            // Eta_str and Eta_emb are assigned straight to their fields without raising
            // ProracunChange. Recalculating therefore never retriggers itself through the change
            // event.
            Eta_str = Izracunaj_Eta_str(VisinaProstora_Record, VrstaOgrjevnihTijela_Record, NadTemperatura_Record, SmjestajOgrjevnogTijela_Record, SustavGrijanja_Record, H);
            Eta_emb = Izracunaj_Eta_emb(VisinaProstora_Record, VrstaOgrjevnihTijela_Record, NadTemperatura_Record, SmjestajOgrjevnogTijela_Record, SustavGrijanja_Record, H);

            // This may swap the heating kind from air heating to emitter heating for rooms over 4
            // m. It must run before Azuriraj_Eta_em, which branches on that kind.
            AzurirajVrstaGrijanjaUcinkovitost();
            AzurirajUcinkovitostZracnogGrijanja();
            Azuriraj_Eta_em();

            // The loss step reads Eta_em, so it has to follow Azuriraj_Eta_em. The steps after it
            // form a chain: P_pmp, then W_ctr, then t_rad, then W_others, then W_H_em_aux, then
            // the returned and recoverable auxiliary energy, and finally Q_H_em_in. Each step
            // reads the arrays filled by the steps before it.
            Azuriraj_Q_H_em_ls_m();
            // P_pmp_Izracun must be refreshed before W_others is computed. When manual pump input
            // is off, P_pmp returns this computed value.
            Azuriraj_P_pmp();
            Azuriraj_W_ctr_m();
            Azuriraj_T_rad_m();
            Azuriraj_W_others_m();
            Azuriraj_W_H_em_aux_m();
            Azuriraj_Q_H_em_aux_rvd_m();
            Azuriraj_Q_H_em_aux_rbl_m();
            Azuriraj_Q_H_em_in_m();

            // Listeners are notified once, after all twelve months of every array have been
            // recomputed.
            OnPropertyValueChanged();
        }

        /// <summary>
        /// Definira koja će svojstva objekta biti vidljiva.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            // Visibility is not changed while a document is loading or while the iterative
            // calculation runs. This avoids repeated grid refreshes in the middle of a
            // calculation.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Normal && TermotehnickiSustav.PokrenutIterativniProracun == false)
            {

                // Control-power rows appear only for rooms up to 4 m, where W_ctr enters
                // W_H_em_aux. In manual mode the record and count rows disappear, because
                // Azuriraj_W_ctr_m then ignores N_ctr and the getter ignores the record.
                MakePropertyBrowsable(this, nameof(StrChkKorisnickiUnos_P_ctr), VisinaProstora_Record.Do_4m);
                MakePropertyBrowsable(this, nameof(StrP_ctr_Record), VisinaProstora_Record.Do_4m && ChkKorisnickiUnos_P_ctr == false);
                MakePropertyBrowsable(this, nameof(StrP_ctr), VisinaProstora_Record.Do_4m);
                MakePropertyBrowsable(this, nameof(StrN_ctr), VisinaProstora_Record.Do_4m && ChkKorisnickiUnos_P_ctr == false);


                // Fan power rows follow the same pattern but also need at least one fan. The count
                // row stays visible so that a first fan can be entered.
                MakePropertyBrowsable(this, nameof(StrChkKorisnickiUnos_P_fan), VisinaProstora_Record.Do_4m && N_fan >0);
                MakePropertyBrowsable(this, nameof(StrP_fan_Record), VisinaProstora_Record.Do_4m && ChkKorisnickiUnos_P_fan == false && N_fan > 0);
                MakePropertyBrowsable(this, nameof(StrP_fan), VisinaProstora_Record.Do_4m && N_fan > 0);
                MakePropertyBrowsable(this, nameof(StrN_fan), VisinaProstora_Record.Do_4m);


                // The pump switch appears once a pump is counted.
                MakePropertyBrowsable(this, nameof(StrChkKorisnickiUnos_P_pmp), VisinaProstora_Record.Do_4m && N_pmp > 0);
                // Pump fields are shown only for rooms up to 4 m with at least one pump. QLH is
                // needed only when P_pmp is computed from it rather than entered.
                MakePropertyBrowsable(this, nameof(StrP_pmp), VisinaProstora_Record.Do_4m && N_pmp > 0);
                MakePropertyBrowsable(this, nameof(StrQLH), VisinaProstora_Record.Do_4m && ChkKorisnickiUnos_P_pmp == false && N_pmp > 0);
                MakePropertyBrowsable(this, nameof(StrN_pmp), VisinaProstora_Record.Do_4m);

                // Emitter output is needed in every band for the operating hours, so its row is
                // always shown.
                MakePropertyBrowsable(this, nameof(StrFi_em), true);

                // Direct-heater rows appear only above 4 m with direct heating, the case in which
                // Izracunaj_W_H_em_aux uses P_H_Aux.
                MakePropertyBrowsable(this, nameof(StrChkKorisnickiUnos_P_H_aux), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.DirektnoGrijanje);
                MakePropertyBrowsable(this, nameof(StrP_H_aux_Record), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.DirektnoGrijanje && ChkKorisnickiUnos_P_H_aux == false);
                MakePropertyBrowsable(this, nameof(StrP_H_Aux), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.DirektnoGrijanje);
                // Of the unit count and Q_h_b, only the one that the chosen direct-heater record
                // multiplies by is shown. This matches the branch in the P_H_Aux getter.
                MakePropertyBrowsable(this, nameof(StrP_H_aux_BrojJedinica), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.DirektnoGrijanje == true && P_H_aux_Record.ChkPoJedinici == true && ChkKorisnickiUnos_P_H_aux == false);
                MakePropertyBrowsable(this, nameof(StrP_H_aux_Q_h_b), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.DirektnoGrijanje == true && P_H_aux_Record.ChkQ_h_b == true && ChkKorisnickiUnos_P_H_aux == false);


                // Indirect-heater rows mirror the direct ones. Their Q_h_b row shows the same
                // shared value under the indirect heading.
                MakePropertyBrowsable(this, nameof(StrChkKorisnickiUnos_P_em_aux), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.IndirektnoGrijanje);
                MakePropertyBrowsable(this, nameof(StrP_em_aux_Record), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.IndirektnoGrijanje && ChkKorisnickiUnos_P_em_aux == false);
                MakePropertyBrowsable(this, nameof(StrP_em_aux), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.IndirektnoGrijanje);
                MakePropertyBrowsable(this, nameof(StrP_em_aux_Q_h_b), (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m) && VrstaSustavaGrijanja_Record.IndirektnoGrijanje == true && P_em_aux_Record.ChkQ_h_b == true && ChkKorisnickiUnos_P_em_aux == false);



                // The height-band row is shown in every state, since it decides the visibility of
                // most other rows.
                MakePropertyBrowsable(this, nameof(StrVisinaProstora_Record), true);


                // Emitter detail rows require emitter heating. Emitter kind, over-temperature and
                // placement apply only up to 4 m, split by freestanding or built-in emitters.
                MakePropertyBrowsable(this, nameof(StrVrstaOgrjevnihTijela_Record), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m);
                MakePropertyBrowsable(this, nameof(StrNadTemperatura_Record), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Slobodnostojeca);
                MakePropertyBrowsable(this, nameof(StrSmjestajOgrjevnogTijela_Record), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Slobodnostojeca);
                MakePropertyBrowsable(this, nameof(StrNalijeznaPovrsina_Record), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Ugradbena);
                // The heating-system row is needed wherever Get_Eta_str or the system's Eta_emb
                // columns are read: built-in emitters up to 4 m, and every band above 4 m.
                MakePropertyBrowsable(this, nameof(StrSustavGrijanja_Record), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima == true && (VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Ugradbena == true || VisinaProstora_Record.Od_4m_do_10m == true || VisinaProstora_Record.Vise_od_10m == true));
                // H matters only above 4 m, where it selects the Eta_str column.
                MakePropertyBrowsable(this, nameof(StrH), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m));
                MakePropertyBrowsable(this, nameof(StrEta_str1), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Slobodnostojeca);
                MakePropertyBrowsable(this, nameof(StrEta_str2), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Slobodnostojeca);
                
                MakePropertyBrowsable(this, nameof(StrEta_emb1), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Ugradbena);
                MakePropertyBrowsable(this, nameof(StrEta_emb2), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima && VisinaProstora_Record.Do_4m && VrstaOgrjevnihTijela_Record.Ugradbena);

                // The partial efficiencies and the control choice are shown for emitter heating,
                // where Izracunaj_Eta_em combines them.
                MakePropertyBrowsable(this, nameof(StrEta_emb), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima);

                MakePropertyBrowsable(this, nameof(StrEta_str), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima);

                MakePropertyBrowsable(this, nameof(StrEta_ctr), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima);
                MakePropertyBrowsable(this, nameof(StrRegulacijaTemperature_Record), VrstaGrijanjaUcinkovitost_Record.GrijanjeOgrjevnimTijelima);

                // Air-heating rows appear only when that kind is selected.
                MakePropertyBrowsable(this, nameof(StrVrstaZracnogGrijanja_Record), VrstaGrijanjaUcinkovitost_Record.ZracnoGrijanje);
                MakePropertyBrowsable(this, nameof(StrUcinkovitostZracnogGrijanja_Record), VrstaGrijanjaUcinkovitost_Record.ZracnoGrijanje);

                // Total efficiency is shown in every state.
                MakePropertyBrowsable(this, nameof(StrEta_em), true);

                // The direct or indirect choice matters only above 4 m.
                MakePropertyBrowsable(this, nameof(StrVrstaSustavaGrijanja_Record), VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m);
                // The air-heating or emitter-heating choice is offered only up to 4 m. Above that,
                // AzurirajVrstaGrijanjaUcinkovitost forces emitter heating.
                MakePropertyBrowsable(this, nameof(StrVrstaGrijanjaUcinkovitost_Record), VisinaProstora_Record.Do_4m);



                // The power fields are read-only unless manual input is chosen. Otherwise the grid
                // would show a table or computed value that typing could not change, since the
                // getter would ignore the entered value.
                EditAttribute<bool>(nameof(StrP_ctr), "isReadOnly", ChkKorisnickiUnos_P_ctr == false);
                EditAttribute<bool>(nameof(StrP_fan), "isReadOnly", ChkKorisnickiUnos_P_fan == false);
                EditAttribute<bool>(nameof(StrP_pmp), "isReadOnly", ChkKorisnickiUnos_P_pmp == false);
                EditAttribute<bool>(nameof(StrP_H_Aux), "isReadOnly", ChkKorisnickiUnos_P_H_aux == false);
                EditAttribute<bool>(nameof(StrP_em_aux), "isReadOnly", ChkKorisnickiUnos_P_em_aux == false);

                // A single notification after all rows are updated, so listeners see the whole new
                // layout at once.
                OnPropertyValueChanged();
            }
        }

        protected void OnPropertyValueChanged()
        {
            // UI notifications are suppressed during the iterative calculation, when values change
            // many times per pass.
            if (TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                Logika.OnPropertyValueChanged();
            }
        }

        /// <summary>
        /// Runs for every ProracunChange raised by a setter while events are enabled. It does not
        /// itself call AzurirajProracun.
        /// </summary>
        protected void GrijanjePodsustavPredaje_ProracunChange(object sender, EventArgs e)
        {
            // The outward ProracunChanged is raised first, then the grid layout is refreshed for
            // the new selections.
            OnProracunChanged();
            HandlePropertiesVisibility();
            OnPropertyValueChanged();
        }





        /// <summary>
        /// Event koji se okida kod svake promijene objekta koja utječe na proračun.
        /// </summary>
        protected event EventHandler ProracunChange;
        protected void OnProracunChange()
        {
            // The event is raised only when global events are on, no document is being opened and
            // the iterative calculation is not running. This stops the bulk property writes during
            // a load from triggering a recalculation per field.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.OpenDocument && TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                // Handlers receive null instead of an EventArgs instance.
                ProracunChange(this, null);
            }
        }


        /// <summary>
        /// Event koji se okida kod svake promijene objekta koja utječe na proračun, odgođeno.
        /// </summary>
        public event EventHandler ProracunChanged;
        /// <summary>
        /// ProracunChanged is the public outward event. It is raised after ProracunChange has been
        /// handled internally, under the same conditions.
        /// </summary>
        protected void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.OpenDocument && TermotehnickiSustav.PokrenutIterativniProracun == false)
            {
                ProracunChanged(this, null);
            }
        }
        #endregion
    }
}
