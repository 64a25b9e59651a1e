/*
 * Models the cooling emission subsystem of one cooling system. It holds the user's inputs: an
 * efficiency class, fan, control and pump power, a room-height category and an auxiliary fan
 * energy factor. Each input change is written to its own column of the object's table row. The
 * class also computes twelve-slot arrays of emission losses, auxiliary fan energy and its split
 * into internal and boundary heat. Before AzurirajProracun runs, the caller must fill Q_C_em_out_m
 * and Q_C_gen_out_m and set the owning SustavHladenja, because each step reads arrays that the
 * earlier steps wrote. Input changes raise ProracunChange, whose handler re-raises the public
 * ProracunChanged so outside code can react.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Basics;
using DataBase;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.GViK;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    /// <summary>
    /// Cooling emission subsystem tied to one SustavHladenja and backed by one row of
    /// V3_HladenjePodsustaviPredaje. Each persisted property is marked with DataBaseAttribute, and
    /// its name doubles as the column name passed to ManageDB.CreateSQLUpdate.
    /// </summary>
    public class PodsustavPredajeHladenja : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// Hidden from every view; returns a fixed display label instead of anything read from the
        /// database.
        /// </summary>
        [StambeneNestambeneVisibleAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Podsustav predaje topline za hlađenje"; }
        }

        #region Attributes & Datafields

        /// <summary>
        /// Category labels for the property grid, which orders categories alphabetically, so the
        /// numeric prefixes fix the order in which the groups appear.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catUcinkovitost = "02. Određivanje učinkovitosti";
        public const string catPomocnaEnergija = "03. Pomoćna energija";
        public const string catRezultati = "04. Rezultati";

        /// <summary>
        /// Owning cooling system. It supplies the foreign key IdSustavHladenja and the T_uk_C array
        /// used by the calculation, and it selects the production subsystem that gives Fi_C_gen.
        /// </summary>
        private SustavHladenja _sustavHladenja;
        private int _id;

        private string _naziv;

        #region p_ctr
        /// <summary>
        /// Table record that P_ctr falls back to when the user-entry flag is 0.
        /// </summary>
        private P_ctr_Record _p_ctr_record;
        /// <summary>
        /// User-entry flag kept as an int (0 or 1) so it maps to a database column;
        /// ChkKorisnickiUnos_P_ctr exposes it as a bool.
        /// </summary>
        private int _korisnickiUnos_P_ctr;
        private double _p_ctr; //[W]
        private int _n_ctr;
        #endregion

        #region P fan_Record
        /// <summary>
        /// Table record that P_fan falls back to when _korisnickiUnos_P_fan is 0.
        /// </summary>
        private P_fan_Record _p_fan_record;
        protected int _korisnickiUnos_P_fan;
        protected double _p_fan; //[W]
        protected int _n_fan;
        #endregion

        protected int _n_pmp;
        protected int _korisnickiUnos_P_pmp;
        protected double _p_pmp;
        protected double _p_pmp_Izracun;

        /// <summary>
        /// Selected efficiency class; Eta_C_em and Eta_C_em_sens are read from it and become 0
        /// while it is null.
        /// </summary>
        private SobniUcinkovitost _sobniUcinkovitost;

        /// <summary>
        /// Room-height category; its Do_4m, Od_4m_do_10m and Vise_od_10m flags pick the branch in
        /// the height-dependent calculation overloads.
        /// </summary>
        protected VisinaProstora_Record _visinaProstora_Record;
        protected double _fi_em;

        /// <summary>
        /// User-entered auxiliary fan factor; F_C_aux_fan returns it only while
        /// _korisnickiUnos_F_C_aux_fan is nonzero.
        /// </summary>
        private double _f_C_aux_fan;
        private int _korisnickiUnos_F_C_aux_fan;
        /// <summary>
        /// Table record that supplies F_C_aux_fan while the user-entry flag for it is 0.
        /// </summary>
        private PotrebnaEnergijaVentilatoraRashladnih_Record _potrebnaEnergijaVentilatoraRashladnih_Record;
        /// <summary>
        /// Placement of this part of the system; its K_f value scales the boundary share of
        /// auxiliary fan energy in Azuriraj_Q_C_em_aux_rbl.
        /// </summary>
        private SmjestajDijelaSustava _smjestajDijelaSustava;              
        protected double _w_C_em_aux_fan;

        #region Proracun_Settings
        /// <summary>
        /// Primary key. It is set from the last inserted id in the new-object constructor or filled
        /// from the row when loading; the setter raises a property notification only when the value
        /// actually changes.
        /// </summary>
        [DataBaseAttribute(true)]
        [PrimaryKey(true), AutoIncrement(true)]
        [ReadOnly(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj.")]
        [Category(catOsnovniPodaci)]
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

        /// <summary>
        /// Foreign key column for the owning system. The getter returns 0 when no system is
        /// attached. The setter assigns the field directly, so loading this value neither writes
        /// back to the database nor raises any event, unlike the SustavHladenja setter.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdSustavHladenja
        {
            get
            {
                if (_sustavHladenja != null)
                    return _sustavHladenja.Id;

                return 0;
            }
            set
            {
                _sustavHladenja = SustavHladenjaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        public SustavHladenja SustavHladenja
        {
            get { return _sustavHladenja; }
            // Changing the owner raises a property notification and persists IdSustavHladenja; it
            // does not raise ProracunChange, so no recalculation event follows.
            set
            {
                if (_sustavHladenja != value)
                {
                    _sustavHladenja = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustavHladenja"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [DisplayName("Naziv")]
        [Browsable(true)]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [Description("Naziv podsustava predaje.")]
        public string Naziv
        {
            // An empty stored name is shown as a default label, so a new object (SetupFields sets
            // "") never displays blank; a null name is returned unchanged.
            get
            {
                if (_naziv == "")
                    return "Podsustav predaje hlađenja";
                return _naziv;
            }
            set
            {
                if (_naziv != value)
                {
                    // The order is: store the value, raise the recalculation event, notify the UI,
                    // then write the single Naziv column.
                    _naziv = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// The setter raises ProracunChange and persists IdVisineProstora only when a different
        /// record instance is assigned.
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
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVisineProstora"));
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdVisineProstora
        {
            get
            {
                if (VisinaProstora_Record != null)
                    return VisinaProstora_Record.Id;

                return 0;
            }
            set { VisinaProstora_Record = VisinaProstora_Collection.Instance.Find(value); }
        }

        /// <summary>
        /// Drop-down text for the room-height category; currently hidden from the grid by
        /// Browsable(false).
        /// </summary>
        [TypeConverter(typeof(cmbVisinaProstora))]
        [HidableAttribute(true)]
        [DisplayName("Visina prostora")]
        [DefaultValue("Visina prostorija h <= 4 [m]")]
        [Category(catOsnovniPodaci)]
        [Description("Kategorija visine prostora.")]
        [ReadOnly(false), Browsable(false)]
        public string StrVisinaProstora_Record
        {
            get
            {
                if (VisinaProstora_Record != null)
                    return VisinaProstora_Record.Naziv;
                return "";
            }
            set
            {
                // Drop-down entries are expected to start with the record id followed by a colon;
                // for "2: some name" this parses 2. Text without a colon makes IndexOf return -1,
                // and Substring then throws ArgumentOutOfRangeException.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                VisinaProstora_Record = VisinaProstora_Collection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Input array of emitted cooling energy per slot, supplied by the caller. Replacing it
        /// swaps the reference only: nothing is persisted, no event fires and nothing is
        /// recalculated until AzurirajProracun runs. Every loop reads indices 0 to 11, so an
        /// assigned array needs at least twelve entries.
        /// </summary>
        private double[] _q_C_em_out_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_out_m
        {
            get { return _q_C_em_out_m; }
            set
            {
                if (_q_C_em_out_m != value)
                {
                    _q_C_em_out_m = value;
                }
            }
        }

        /// <summary>
        /// Forwards the owning system's T_uk_C array, so reading it throws NullReferenceException
        /// while SustavHladenja is null; the Beta and T_C_op steps depend on it.
        /// </summary>
        [Browsable(false)]
        public float[] T_uk_C
        {
            get { return SustavHladenja.T_uk_C; }
        }
             
        /// <summary>
        /// Output of Azuriraj_Beta_C_dis; the array instance is fixed and overwritten in place on
        /// every recalculation.
        /// </summary>
        private double[] _beta_C_dis_m = new double[12];
        [Browsable(false)]
        public double[] Beta_C_dis_m
        {
            get { return _beta_C_dis_m; }
        }

        /// <summary>
        /// Nominal generator power taken from the production subsystem registered for the same
        /// cooling system. It is 0 when there is no owner or no matching production subsystem, and
        /// Izracunaj_Beta_C_dis then divides by zero.
        /// </summary>
        [Browsable(false)]
        public double Fi_C_gen
        {
            get
            {
                if (SustavHladenja != null)
                {
                    PodsustavProizvodnjeHladenja nazivnaSnagaKtc = PodsustavProizvodnjeHladenjaCollection.Instance.GetObjectBySustavHladjenja(SustavHladenja);

                    if (nazivnaSnagaKtc != null)
                        return nazivnaSnagaKtc.Fi_C_gen;
                }
                return 0;
            }
        }

        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        [ShortName("Φ <sub>C,gen</sub>")]
        [DisplayName("Φ C,gen")]
        [Description("Nazivna snaga rashladnog uređaja [kW]. Iz podsustava proizvodnje.")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string StrFi_C_gen
        {
            // For example, 12.345 formats as 12.35, using the current culture's decimal separator.
            get { return string.Format("{0:0.00}", Fi_C_gen); }
        }


        /// <summary>
        /// Input array of generated cooling energy per slot, supplied by the caller. It feeds
        /// Beta_C_dis and W_C_em_aux_fan. Like Q_C_em_out_m, assigning it neither persists nor
        /// recalculates anything.
        /// </summary>
        private double[] _q_C_gen_out_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_gen_out_m
        {
            get { return _q_C_gen_out_m; }
            set
            {
                if (_q_C_gen_out_m != value)
                {
                    _q_C_gen_out_m = value;
                }
            }
        }


        [Browsable(false)]
        public SobniUcinkovitost SobniUcinkovitost
        {
            get { return _sobniUcinkovitost; }
            // Assigning a different efficiency class raises ProracunChange and persists
            // IdSobniUcinkovitost; it does not recompute Q_C_em_ls_m until AzurirajProracun runs
            // again.
            set
            {
                if (_sobniUcinkovitost != value)
                {
                    _sobniUcinkovitost = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSobniUcinkovitost"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdSobniUcinkovitost
        {
            // 0 means no efficiency class is set. The setter resolves the id through the
            // collection and routes the result through SobniUcinkovitost.
            get
            {
                if (SobniUcinkovitost != null)
                    return SobniUcinkovitost.Id;
                return 0;
            }
            set { SobniUcinkovitost = SobniUcinkovitost_Collection.Instance.Find(value); }
        }

        [Browsable(true), ReadOnly(false)]
        [TypeConverter(typeof(cmbSobniUcinkovitost))]
        [DisplayName("Rashladni sustav")]
        [DefaultValue("Hladna voda 6/12°C")]
        [Description("Definira učinkovitosti rashladnih tijela i podsustava razvoda.")]
        [Category(catUcinkovitost)]
        public string StrSobniUcinkovitost
        {
            get
            {
                if (SobniUcinkovitost != null)
                    return SobniUcinkovitost.Naziv;
                return "";
            }
            set
            {
                // Uses the same "id:" prefix parsing as the other drop-downs, and fails the same
                // way on text without a colon.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SobniUcinkovitost = SobniUcinkovitost_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double Eta_C_em
        {
            // Emission efficiency from the selected class, or 0 when none is set. With 0 for both
            // efficiencies, Izracunaj_Q_C_em_ls yields (1 + 1) × Q_C_em_out, that is double the
            // emitted energy.
            get
            {
                if (SobniUcinkovitost != null)
                    return SobniUcinkovitost.Eta_C_em;

                return 0;
            }
        }

        [HidableAttribute(true), Browsable(true)]
        [ShortName("η <sub>C,em</sub>")]
        [DisplayName("η C,em")]
        [Category(catUcinkovitost)]
        [Description("Učinkovitost predaje topline rashladnim tijelima, η <sub>C,em</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string StrEta_C_em
        {
            get { return string.Format("{0:0.00}", Eta_C_em); }
        }

        [Browsable(false)]
        public double Eta_C_em_sens
        {
            // Sensible-heat efficiency from the selected class, or 0 when none is set;
            // Izracunaj_Q_C_em_ls adds its shortfall from 1 to that of Eta_C_em.
            get
            {
                if (SobniUcinkovitost != null)
                    return SobniUcinkovitost.Eta_C_em_sens;

                return 0;
            }
        }
        [HidableAttribute(true), Browsable(true)]
        [ShortName("η <sub>C,em,sens</sub>")]
        [DisplayName("η C,em,sens")]
        [Category(catUcinkovitost)]
        [Description("Senzibilna učinkovitost predaje topline rashladnim tijelima kojom se uzima u obzir neželjeno izdvajanje vlage iz zraka na izmjenjivačkim površinama, η <sub>C,em</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string StrEta_C_em_sens
        {
            get { return string.Format("{0:0.00}", Eta_C_em_sens); }
        }

        #region F_aux_fan
        /// <summary>
        /// Persisted user-entry flag for F_C_aux_fan. A change first refreshes which grid rows are
        /// editable, then raises ProracunChange, then writes the column.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int KorisnickiUnos_F_C_aux_fan
        {
            get { return _korisnickiUnos_F_C_aux_fan; }
            set
            {
                if (_korisnickiUnos_F_C_aux_fan != value)
                {
                    _korisnickiUnos_F_C_aux_fan = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_F_C_aux_fan"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_F_C_aux_fan
        {
            // Any nonzero stored value reads as true; only 0 reads as false.
            get
            {
                if (KorisnickiUnos_F_C_aux_fan == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                // Normalises the bool to 0 or 1 and assigns only on a real change, so setting the
                // same state writes nothing to the database.
                int x;
                if (value == false)
                    x = 0;
                else
                    x = 1;

                if (KorisnickiUnos_F_C_aux_fan != x)
                {
                    KorisnickiUnos_F_C_aux_fan = x;
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("Korisnički unos f C,aux,fan")]
        [ShortName("Korisnički unos f<sub> C,aux,fan</sub>")]
        [Browsable(true), ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]
        [DefaultValue("Ne")]
        [Category(catPomocnaEnergija)]
        [Description("Definira da se li specifična potrebna energija za pogon ventilatora unosi ručno ili se odabire iz tablice.")]
        public string StrKorisnickiUnos_F_C_aux_fan
        {
            // Maps the flag to the Da/Ne strings offered by cmbBool.
            get
            {
                if (ChkKorisnickiUnos_F_C_aux_fan)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                // Any text other than exactly "Da", including different casing, clears the flag.
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                ChkKorisnickiUnos_F_C_aux_fan = chk;
            }
        }
        [Browsable(false)]
        public PotrebnaEnergijaVentilatoraRashladnih_Record PotrebnaEnergijaVentilatoraRashladnih_Record
        {
            get { return _potrebnaEnergijaVentilatoraRashladnih_Record; }
            // Changing the fan-type record raises ProracunChange and persists its id column.
            set
            {
                if (_potrebnaEnergijaVentilatoraRashladnih_Record != value)
                {
                    _potrebnaEnergijaVentilatoraRashladnih_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPotrebnaEnergijaVentilatoraRashladnih_Record"));
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdPotrebnaEnergijaVentilatoraRashladnih_Record
        {
            // 0 means no fan-type record; the setter looks the id up in
            // PotrebnaEnergijaVentilatoraRashladnih_Collection.
            get
            {
                if (PotrebnaEnergijaVentilatoraRashladnih_Record != null)
                    return PotrebnaEnergijaVentilatoraRashladnih_Record.Id;

                return 0;
            }
            set { PotrebnaEnergijaVentilatoraRashladnih_Record = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.Find(value); }
        }
        [HidableAttribute(true)]
        [DisplayName("Vrsta ventilatora")]
        [Browsable(true)]
        [TypeConverter(typeof(cmbPotrebnaEnergijaVentilatoraRashladnih))]
        [ReadOnly(false)]
        [DefaultValue("Rashladni uređaji: unutarnja jedinica s direktnim isparavanjem; stropna jedinica")]
        [Category(catPomocnaEnergija)]
        [Description("Definira standardizirane vrijednosti za proračun potrebne energije za pogon ventilatora rashladnih tijela.")]
        public string StrPotrebnaEnergijaVentilatoraRashladnih_Record
        {
            get
            {
                if (PotrebnaEnergijaVentilatoraRashladnih_Record != null)
                    return PotrebnaEnergijaVentilatoraRashladnih_Record.VrstaVentilatora;
                return "";
            }
            set
            {
                // Parses the leading "id:" of the chosen drop-down entry, as the other record
                // selectors do.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PotrebnaEnergijaVentilatoraRashladnih_Record = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public double F_C_aux_fan
        {
            // With the user flag set, the stored _f_C_aux_fan is returned. Otherwise the selected
            // table record's factor is used, and 0 if no record is selected. The stored value
            // stays untouched while table mode is on, so switching back restores the user's
            // number.
            get
            {
                if (ChkKorisnickiUnos_F_C_aux_fan)
                {
                    return _f_C_aux_fan;
                }
                else
                {
                    if (PotrebnaEnergijaVentilatoraRashladnih_Record != null)
                        return PotrebnaEnergijaVentilatoraRashladnih_Record.F_c_aux_fan;                  
                }
                return 0;
            }
            set
            {
                // Writes the stored user value even in table mode, so it is persisted but has no
                // effect until the flag is set.
                if (_f_C_aux_fan != value)
                {
                    _f_C_aux_fan = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "F_C_aux_fan"));
                }
            }
        }

        [HidableAttribute(true)]
        [ShortName("f<sub> C,aux,fan</sub>")]
        [Category(catPomocnaEnergija)]
        [Browsable(true), ReadOnly(true)]
        [DisplayName("f C,aux,fan")]
        [DefaultValue("0,00")]
        [Description("Specifična potrebna energija za pogon ventilatora temeljena na 1000 h rada [kWh/kWh].")]
        public string StrF_C_aux_fan
        {
            // Marked read-only by attribute; HandlePropertiesVisibility toggles that at run time
            // according to the user-entry flag.
            get { return string.Format("{0:0.00}",F_C_aux_fan); }
            set
            {
                // Text that fails to parse is ignored and leaves the current value in place.
                double val = 0;
                if (double.TryParse(value, out val))
                    F_C_aux_fan = val;
            }
        }
        #endregion

        /// <summary>
        /// Output of Azuriraj_T_C_op, overwritten in place on each recalculation; it feeds the
        /// auxiliary fan energy step.
        /// </summary>
        private double[] _t_C_op_m = new double[12];
        [Browsable(false)]
        public double[] T_C_op_m
        {
            get { return _t_C_op_m; }
        }

        /// <summary>
        /// Assigning a different placement raises ProracunChange and persists
        /// IdSmjestajDijelaSustava. Azuriraj_Q_C_em_aux_rbl reads its K_f without a null check, so
        /// a placement must be set before recalculating.
        /// </summary>
        [Browsable(false)]
        public SmjestajDijelaSustava SmjestajDijelaSustava
        {
            get { return _smjestajDijelaSustava; }
            set
            {
                if (_smjestajDijelaSustava != value)
                {
                    _smjestajDijelaSustava = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajDijelaSustava"));
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdSmjestajDijelaSustava
        {
            // 0 means no placement; the setter resolves the id through
            // SmjestajDijelaSustava_Collection and routes it through the property.
            get
            {
                if (SmjestajDijelaSustava != null)
                    return SmjestajDijelaSustava.Id;
                return 0;
            }
            set
            {
                SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(value);
            }
        }

        [HidableAttribute(true)]
        [DisplayName("Smještaj predaje")]
        [Browsable(false), ReadOnly(false)]
        [TypeConverter(typeof(cmbSmjestajDijelaSustava))]
        [DefaultValue("Dio je u grijanom/hlađenom prostoru")]
        [Category(catPomocnaEnergija)]
        [Description("Definira udijele iskoristivih gubitaka ukupnim za pojedini dio sustava u ovisnosti o smještaju..")]
        public string StrSmjestajDijelaSustava
        {
            get
            {
                if (SmjestajDijelaSustava != null)
                    return SmjestajDijelaSustava.Naziv;
                return "";
            }
            set
            {
                // Parses the leading "id:" of the selected entry; text without a colon throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(id);
            }
        }
        #region P_ctr

        /// <summary>
        /// Persisted 0/1 flag choosing between the user-entered P_ctr and the table record's value.
        /// </summary>
        [DataBaseAttribute(true)]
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
            // Nonzero means user entry.
            get
            {
                if (KorisnickiUnos_P_ctr == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                // Normalised to 0 or 1; an unchanged state is not rewritten.
                int x;
                if (value == false)
                    x = 0;
                else
                    x = 1;

                if (KorisnickiUnos_P_ctr != x)
                {
                    KorisnickiUnos_P_ctr = x;
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("Korisnički unos P ctr")]
        [Browsable(false)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [DefaultValue("Ne")]
        [Category(catPomocnaEnergija)]
        [Description("Definira da se li električna snaga sustava regulacije P <sub>ctr</sub> unosi ručno, ili se odabire iz tablice.")]
        public string StrChkKorisnickiUnos_P_ctr
        {
            get
            {
                // Da/Ne text for the grid, matching the options from cmbBool.
                if (ChkKorisnickiUnos_P_ctr)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool chk;
                // Only the exact string "Da" turns user entry on.
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                ChkKorisnickiUnos_P_ctr = chk;
            }
        }
        [Browsable(false)]
        public P_ctr_Record P_ctr_Record
        {
            get { return _p_ctr_record; }
            // The column name written here is IdSustaviRegulacijePomocnomEnergijom, the database
            // name of this record's id, not a name derived from the property.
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

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdSustaviRegulacijePomocnomEnergijom
        {
            get
            {
                // 0 when no control-power record is set; the setter resolves through
                // P_ctr_Collection.
                if (P_ctr_Record != null)
                    return P_ctr_Record.Id;

                return 0;
            }
            set { P_ctr_Record = P_ctr_Collection.Instance.Find(value); }
        }

        [HidableAttribute(true)]
        [DisplayName("Vrsta sustava regulacije")]
        [Browsable(false)]
        [TypeConverter(typeof(cmbSnagaSustavaRegulacije))]
        [ReadOnly(false)]
        [DefaultValue("Električni sustav regulacije s elektromotornim pogonom")]
        [Category(catPomocnaEnergija)]
        [Description("Vrsta sustava s obzirom na električnu snagu sustava regulacije.")]
        public string StrP_ctr_Record
        {
            get
            {
                if (P_ctr_Record != null)
                    return P_ctr_Record.Opis;
                return "";
            }
            set
            {
                // Extracts the id before the colon of the chosen entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                P_ctr_Record = P_ctr_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public double P_ctr
        {
            // In table mode this reads P_ctr_Record.P_ctr directly, so it relies on SetupFields
            // having assigned the collection's default record.
            get
            {
                if (ChkKorisnickiUnos_P_ctr)
                    return _p_ctr;
                else
                    return P_ctr_Record.P_ctr;
            }
            set
            {
                // Negative values are rejected silently, and so is an unchanged value; neither
                // writes to the database.
                if (_p_ctr != value && value >= 0)
                {
                    _p_ctr = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_ctr"));
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("P ctr")]
        [Browsable(false)]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Category(catPomocnaEnergija)]
        [Description("Električna snaga sustava regulacije, P <sub>ctr</sub> [W].")]
        public string StrP_ctr
        {
            get { return string.Format("{0:0.00}",P_ctr); }
            set
            {
                // Unparseable text is ignored.
                double val = 0;
                if (double.TryParse(value, out val))
                    P_ctr = val;
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int N_ctr
        {
            get { return _n_ctr; }
            set
            {
                // Counts below zero and unchanged values are ignored; accepted values raise
                // ProracunChange and are persisted.
                if (_n_ctr != value && value >= 0)
                {
                    _n_ctr = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_ctr"));
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("N ctr")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue("0")]
        [Category(catPomocnaEnergija)]
        [Description("Broj pogonskih elemenata regulacije, N <sub>ctr</sub>.")]
        public string StrN_ctr
        {
            get { return string.Format("{0:0}", N_ctr); }
            set
            {
                // Parses an integer; failed parsing leaves N_ctr unchanged.
                int val = 0;
                if (int.TryParse(value, out val))
                    N_ctr = val;
            }
        }
        #endregion

        #region P_fan_Nominal
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int N_fan
        {
            get { return _n_fan; }
            set
            {
                // Any different value is accepted and persisted; no lower bound is applied here,
                // unlike N_ctr.
                if (_n_fan != value)
                {
                    _n_fan = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_fan"));
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("n fan")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue("0")]
        [Category(catPomocnaEnergija)]
        [Description("Broj ventilatora, n <sub>fan</sub>.")]
        public string StrN_fan
        {
            // Plain integer formatting, no decimals.
            get { return string.Format("{0}", N_fan); }
            set
            {
                int val = 0;
                if (int.TryParse(value, out val))
                    N_fan = val;
            }
        }

        /// <summary>
        /// Persisted 0/1 flag choosing between the user-entered P_fan and the table record's value.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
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
            // Nonzero means the user value is used.
            get
            {
                if (KorisnickiUnos_P_fan == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                // Normalised to 0 or 1; an unchanged state is not rewritten.
                int x;
                if (value == false)
                    x = 0;
                else
                    x = 1;

                if (KorisnickiUnos_P_fan != x)
                {
                    KorisnickiUnos_P_fan = x;
                }
            }
        }
        [HidableAttribute(true)]
        [DisplayName("Korisnički unos P fan")]
        [Browsable(false)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [DefaultValue("Ne")]
        [Category(catPomocnaEnergija)]
        [Description("Definira da li se nazivna snaga pojedinog ventilatora P <sub>fan</sub> unosi ručno ili se odabire iz tablice.")]
        public string StrChkKorisnickiUnos_P_fan
        {
            get
            {
                if (ChkKorisnickiUnos_P_fan)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                // Only "Da" enables user entry; anything else disables it.
                bool chk;
                if (value == "Da")
                    chk = true;
                else
                    chk = false;

                ChkKorisnickiUnos_P_fan = chk;
            }
        }

        [Browsable(false)]
        public P_fan_Record P_fan_Record
        {
            get { return _p_fan_record; }
            // Changing the fan-power record only notifies the UI and persists
            // IdNazivneSnageVentilatora; it does not raise ProracunChange.
            set
            {
                if (_p_fan_record != value)
                {
                    _p_fan_record = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNazivneSnageVentilatora"));
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdNazivneSnageVentilatora
        {
            // 0 when no fan-power record is set; the setter resolves through P_fan_Collection.
            get
            {
                if (P_fan_Record != null)
                    return P_fan_Record.Id;

                return 0;
            }
            set { P_fan_Record = P_fan_Collection.Instance.Find(value); }
        }

        [HidableAttribute(true)]
        [DisplayName("Snaga ventilatora")]
        [Browsable(false)]
        [TypeConverter(typeof(cmbNazivnaSnagaVentilatora))]
        [ReadOnly(false)]
        [DefaultValue("Ventilokonvektor")]
        [Category(catPomocnaEnergija)]
        [Description("Nazivne vrijednosti pomoćne energije ventilatora za dobavu zraka u prostorima visine h ≤ 4 m.")]
        public string StrP_fan_Record
        {
            get
            {
                if (P_fan_Record != null)
                    return P_fan_Record.Opis;
                return "";
            }
            set
            {
                // Takes the numeric id in front of the colon of the selected entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                P_fan_Record = P_fan_Collection.Instance.Find(id);
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public double P_fan
        {
            // In table mode this dereferences P_fan_Record, which SetupFields initialises to the
            // collection default.
            get
            {
                if (ChkKorisnickiUnos_P_fan)
                    return _p_fan;
                else
                    return P_fan_Record.P_fan;
            }
            set
            {
                // Rejects negative and unchanged values silently; accepted values trigger
                // ProracunChange and are persisted.
                if (_p_fan != value && value >= 0)
                {
                    _p_fan = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_fan"));
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("P fan")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        [Category(catPomocnaEnergija)]
        [Description("Nazivna snaga pojedinog ventilatora, P <sub>fan</sub> [W].")]
        public string StrP_fan
        {
            get { return string.Format("{0:0.00}",P_fan); }
            set
            {
                // Unparseable text is ignored.
                double val = 0;
                if (double.TryParse(value, out val))
                    P_fan = val;
            }
        }
        #endregion       

        #region P_pmp        
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int N_pmp
        {
            get { return _n_pmp; }
            set
            {
                // Any different count is accepted, raises ProracunChange and is persisted.
                if (_n_pmp != value)
                {
                    _n_pmp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "N_pmp"));
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("n pmp")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue("0")]
        [Category(catPomocnaEnergija)]
        [Description("Broj dodatnih pumpi koje se ne uzimaju u obzir u podsustavu razvoda, n <sub>pmp</sub>.")]
        public string StrN_pmp
        {
            get { return string.Format("{0}", N_pmp); }
            set
            {
                // Failed integer parsing leaves N_pmp unchanged.
                int val = 0;
                if (int.TryParse(value, out val))
                    N_pmp = val;
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public double P_pmp
        {
            get { return _p_pmp; }
            set
            {
                // Negative and unchanged values are ignored; others raise ProracunChange and are
                // written to the P_pmp column.
                if (_p_pmp != value && value>=0)
                {
                    _p_pmp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "P_pmp"));
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("P pmp")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        [Category(catPomocnaEnergija)]
        [Description("Nazivna snaga pojedine dodatne pumpe, P <sub>pmp</sub> [W].")]
        public string StrP_pmp
        {
            get { return string.Format("{0:0.00}",P_pmp); }
            set
            {
                // Unparseable text is ignored.
                double val = 0;
                if (double.TryParse(value, out val))
                    P_pmp = val;
            }
        }
        #endregion

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public double Fi_em
        {
            get { return _fi_em; }
            set
            {
                // Accepts only non-negative, changed values; each accepted value raises
                // ProracunChange and is persisted.
                if (_fi_em != value && value >= 0)
                {
                    _fi_em = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_em"));
                }
            }
        }

        [HidableAttribute(true)]
        [DisplayName("Φ em")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue("0,00")]
        [Category(catPomocnaEnergija)]
        [Description("Nazivna snaga instaliranih ogrjevnih tijela, Φ <sub>em</sub> [kW].")]
        public string StrFi_em
        {
            get { return string.Format("{0:0.00}",Fi_em); }
            set
            {
                // Unparseable text leaves Fi_em as it was.
                double val = 0;
                if (double.TryParse(value, out val))
                    Fi_em = val;
            }
        }

        private double[] _w_ctr_m = new double[12];
        [Browsable(false)]
        public double[] W_ctr_m
        {
            get { return _w_ctr_m; }
        }

        private double[] _w_others_m = new double[12];
        [Browsable(false)]
        public double[] W_others_m
        {
            get { return _w_others_m; }
        }

        /// <summary>
        /// Result of the final calculation step: Q_C_em_out + Q_C_em_aux_rvd + Q_C_em_ls for each
        /// slot.
        /// </summary>
        private double[] _q_C_em_in_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_in_m
        {
            get { return _q_C_em_in_m; }
        }

        /// <summary>
        /// Emission losses per slot from Azuriraj_Q_C_em_ls, later added into Q_C_em_in_m.
        /// </summary>
        private double[] _q_C_em_ls_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_ls_m
        {
            get { return _q_C_em_ls_m; }
        }

        private double[] _q_C_em_ls_rbl_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_ls_rbl_m
        {
            get { return _q_C_em_ls_rbl_m; }
        }

        /// <summary>
        /// Auxiliary fan energy per slot, written by Azuriraj_W_C_em_aux_fan and then split into
        /// the rvd and rbl shares.
        /// </summary>
        private double[] _w_C_em_aux_fan_m = new double[12];
        [Browsable(false)]
        public double[] W_C_em_aux_fan_m
        {
            get { return _w_C_em_aux_fan_m; }
        }

        /// <summary>
        /// Share of the auxiliary fan energy (0.75) counted as internal heat; it feeds Q_C_em_in_m.
        /// </summary>
        private double[] _q_C_em_aux_rvd_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_aux_rvd_m
        {
            get { return _q_C_em_aux_rvd_m; }
        }

        /// <summary>
        /// Boundary share of the auxiliary fan energy, 0.25 scaled by the placement's K_f.
        /// </summary>
        private double[] _q_C_em_aux_rbl_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_aux_rbl_m
        {
            get { return _q_C_em_aux_rbl_m; }
        }

        private double[] _t_rad_m = new double[12];

        #endregion

        #endregion Attributes & Datafields

        #region Constructor, Destructor, Initialisation

        /// <summary>
        /// Creates a new subsystem for the given system and inserts its row. SetupFields runs first
        /// and the owner is assigned before the insert statement is built from this object, so the
        /// new row already carries the defaults and IdSustavHladenja. The id generated by the
        /// database is then read back.
        /// </summary>
        public PodsustavPredajeHladenja(SustavHladenja sustavHladenja)
        {
            SetupFields();

            _sustavHladenja = sustavHladenja;
            string cmdText = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(cmdText);
            // Assigned to the field so no property notification is raised during construction.
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Loads an existing row by id. If no row matches, the object keeps the SetupFields
        /// defaults and Id stays 0; the reader is closed either way before events are wired.
        /// </summary>
        public PodsustavPredajeHladenja(int Id)
        {
            SetupFields();
            // Id is an int, so the concatenated text is always a plain number inside the quotes.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");

            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Builds the object from a reader the caller has already positioned on a row; this
        /// constructor neither advances nor closes the reader.
        /// </summary>
        public PodsustavPredajeHladenja(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Fills properties from the current reader row through InitializeObject; any exception is
        /// rethrown with its original stack trace.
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
        /// Unsubscribes the internal handler and deletes the database row of the given object.
        /// Setting the parameter to null affects only the local copy and leaves the caller's
        /// reference as it was.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Runs first in every constructor. It writes fields directly so that defaults neither
        /// raise events nor write to the database, and it selects each collection's default record
        /// so the table-mode getters have a record to read.
        /// </summary>
        protected virtual void SetupFields()
        {
            CorrespondingTable = "V3_HladenjePodsustaviPredaje";
            _naziv = "";

            _p_ctr_record = P_ctr_Collection.Instance.GetDefault();
            _korisnickiUnos_P_ctr = 0;
            _p_ctr = 0;
            _n_ctr = 0;

            _p_fan_record = P_fan_Collection.Instance.GetDefault();
            _korisnickiUnos_P_fan = 0;
            _p_fan = 0;

            _visinaProstora_Record = VisinaProstora_Collection.Instance.GetDefault();

            _sobniUcinkovitost = SobniUcinkovitost_Collection.Instance.GetDefault();
            #region f_C_aux

            _korisnickiUnos_F_C_aux_fan = 0;
            _potrebnaEnergijaVentilatoraRashladnih_Record = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.GetDefault(true);
            _f_C_aux_fan = 0;
            #endregion
            _smjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.GetDefault();
            _n_fan = 0;
            _n_pmp = 0;
        }

        /// <summary>
        /// Routes this object's own ProracunChange into its handler; the constructors call it after
        /// the fields are filled, so loading does not raise recalculation events.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            this.ProracunChange += GrijanjePodsustavPredaje_ProracunChange;
        }

        /// <summary>
        /// Counterpart of SubscribeEvents; Dispose calls it before deleting the row.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            this.ProracunChange -= GrijanjePodsustavPredaje_ProracunChange;
        }
        #endregion Constructor, Destructor, Initialisation

        #region Calculation

        #region Q_em_ls

        //----------------------------------------------------
        //5.3.2.4. Korigirani toplinski gubitci predajom - Q_C_em_ls [kWh]
        //5.3.2.4.1. Sustavi s predajom topline bez učinka na toplinsku izolaciju cijevi sustava razvoda - Q_C_em_ls 
        //----------------------------------------------------

        protected double Izracunaj_Q_C_em_ls(double eta_c_em, double eta_c_em_sens, double q_C_em_out)
        {
            double val = 0;
            val = (1 - eta_c_em + (1 - eta_c_em_sens)) * q_C_em_out;
            if (!SharedGlobals.NumberIsValid(val)) val = 0;
            return val;
        }

        protected void Azuriraj_Q_C_em_ls()
        {
            // Uses the same two efficiencies for every slot; only the emitted energy varies.
            for (int j = 0; j < 12; j++)
            {
                Q_C_em_ls_m[j] = Izracunaj_Q_C_em_ls(this.Eta_C_em, Eta_C_em_sens, Q_C_em_out_m[j]);
            }
        }
        #endregion

        #region Beta_C_dis

        //----------------------------------------------------
        //5.3.3.3. Faktor opterećenja sustava raspodjele Beta_C_dis[-]
        //----------------------------------------------------      
        private double Izracunaj_Beta_C_dis(double q_C_gen_out, double fi_C_gen, double t_C_uk)
        {
            double val = 0;
            val = q_C_gen_out / (fi_C_gen * t_C_uk);
            if (!SharedGlobals.NumberIsValid(val)) val = 0;
            return val;
        }

        private void Azuriraj_Beta_C_dis()
        {
            // Pairs each slot of Q_C_gen_out_m with the same slot of the owning system's T_uk_C,
            // which must therefore hold at least twelve entries.
            for (int j = 0; j < 12; j++)
            {
                Beta_C_dis_m[j] = Izracunaj_Beta_C_dis(Q_C_gen_out_m[j], Fi_C_gen, T_uk_C[j]);
            }
        }
        #endregion Beta

        #region T_C_op

        //----------------------------------------------------
        //5.3.2.2.3. Promjena srednje temperature površina hlađenih tijela T_C_op
        //----------------------------------------------------        
        private double Izracunaj_T_C_op(double t_C_uk, double beta_C_dis)
        {
            double val = 0;
            val = t_C_uk * beta_C_dis;
            if (!SharedGlobals.NumberIsValid(val)) val = 0;
            return val;
        }

        private void Azuriraj_T_C_op()
        {
            // Must run after Azuriraj_Beta_C_dis, because it reads Beta_C_dis_m.
            for (int j = 0; j < 12; j++)
            {
                T_C_op_m[j] = Izracunaj_T_C_op(T_uk_C[j], Beta_C_dis_m[j]);
            }
        }
        #endregion

        #region W_C_em_aux_fan

        //----------------------------------------------------
        //5.3.2.5. Pomoćna električna energija - W_C_em_aux
        //Ukupna električna energija potrebna za rad ventilatora, pumpi i ostalih pomoćnih potrošača - W_C_em_aux [kWh] 
        //----------------------------------------------------
        protected double Izracunaj_W_C_em_aux_fan(VisinaProstora_Record visinaProstora, double w_ctr, double w_others, double f_C_aux_fan, double t_C_op, double q_C_gen_out)
        {
            double val = 0;

            if (VisinaProstora_Record.Do_4m)
            {
                val = w_ctr + w_others;
            }
            else if (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m)
            {
                val = f_C_aux_fan * q_C_gen_out * t_C_op / 1000;
            }

            if (!SharedGlobals.NumberIsValid(val)) val = 0;

            return val;
        }

        /// <summary>
        /// Factor-only variant that AzurirajProracun uses. Example: 0.02 × 3000 × 300 / 1000 = 18.
        /// </summary>
        protected double Izracunaj_W_C_em_aux_fan(double f_C_aux_fan, double t_C_op, double q_C_gen_out)
        {
            double val = 0;

            val = f_C_aux_fan * q_C_gen_out * t_C_op / 1000;           
            if (!SharedGlobals.NumberIsValid(val)) val = 0;

            return val;
        }

        protected void Azuriraj_W_C_em_aux_fan()
        {
            // Needs T_C_op_m from the previous step. F_C_aux_fan is evaluated once per slot and
            // resolves the user or table value each time.
            for (int j = 0; j < 12; j++)
            {
                W_C_em_aux_fan_m[j] = Izracunaj_W_C_em_aux_fan(F_C_aux_fan, T_C_op_m[j], Q_C_gen_out_m[j]);
            }
        }
        #endregion

        #region Q_em_aux_rvd

        //----------------------------------------------------
        //5.3.2.6.1. Utjecaj na unutarnje toplinske uvjete - Q_C_em_aux_rvd[kWh]
        //----------------------------------------------------
        protected double Izracunaj_Q_C_em_aux_rvd(VisinaProstora_Record visinaProstora, double w_others, double w_C_em_aux)
        {
            double val = 0;

            if (visinaProstora.Do_4m)
            {
                val = 0.75 * w_others;
            }
            else if (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m)
            {
                val = 0.75 * w_C_em_aux;
            }

            if (!SharedGlobals.NumberIsValid(val)) val = 0;

            return val;
        }

        /// <summary>
        /// Counts three quarters of the auxiliary energy as internal heat; 18 gives 13.5.
        /// </summary>
        protected double Izracunaj_Q_C_em_aux_rvd(double w_C_em_aux)
        {
            double val = 0;
            val = 0.75 * w_C_em_aux;
            if (!SharedGlobals.NumberIsValid(val)) val = 0;

            return val;
        }

        protected void Azuriraj_Q_C_em_aux_rvd()
        {
            // Must follow Azuriraj_W_C_em_aux_fan and precede Azuriraj_Q_C_em_in, which reads this
            // array.
            for (int j = 0; j < 12; j++)
            {
                Q_C_em_aux_rvd_m[j] = Izracunaj_Q_C_em_aux_rvd(W_C_em_aux_fan_m[j]);
            }
        }
        #endregion

        #region Q_em_aux_rbl
        //----------------------------------------------------
        //5.3.2.6.2. Utjecaj na rubne uvjete (granične) - Q_C_em_aux_rbl[kWh]
        //----------------------------------------------------
        protected double Izracunaj_Q_C_em_aux_rbl(VisinaProstora_Record visinaProstora, double w_others, double w_ctr, double w_C_em_aux)
        {
            double val = 0;

            if (visinaProstora.Do_4m)
            {
                val = 0.25 * w_others + w_ctr;
            }
            else if (VisinaProstora_Record.Od_4m_do_10m || VisinaProstora_Record.Vise_od_10m)
            {
                val = 0.25 * w_C_em_aux;
            }

            if (!SharedGlobals.NumberIsValid(val)) val = 0;

            return val;
        }

        /// <summary>
        /// Boundary share scaled by the placement factor; k = 1 and 18 give 0.25 × 1 × 18 = 4.5.
        /// The product is computed as float before it is widened to double.
        /// </summary>
        protected double Izracunaj_Q_C_em_aux_rbl(float k, double w_C_em_aux)
        {
            double val = 0;
            val = 0.25f * k * w_C_em_aux;
            if (!SharedGlobals.NumberIsValid(val)) val = 0;

            return val;
        }
        
        protected void Azuriraj_Q_C_em_aux_rbl()
        {
            // Reads SmjestajDijelaSustava.K_f for every slot, so a placement must be assigned.
            for (int j = 0; j < 12; j++)
            {
                Q_C_em_aux_rbl_m[j] = Izracunaj_Q_C_em_aux_rbl(SmjestajDijelaSustava.K_f, W_C_em_aux_fan_m[j]);
            }
        }
        #endregion

        #region Q_em_in

        //----------------------------------------------------
        //5.3.2.7. Ukupni unutarnji dobitci izmjenom (razmjenom) topline na izmjenjivačkim površinama - Q_C_em_in
        //----------------------------------------------------
        protected double Izracunaj_Q_C_em_in(double q_C_em_out, double q_C_em_aux_rvd, double q_C_em_ls)
        {
            double val = 0;
            val = q_C_em_out + q_C_em_aux_rvd + q_C_em_ls;
            if (!SharedGlobals.NumberIsValid(val)) val = 0;

            return val;
        }

        protected void Azuriraj_Q_C_em_in()
        {
            // Runs last among the monthly steps because it needs both Q_C_em_aux_rvd_m and
            // Q_C_em_ls_m.
            for (int j = 0; j < 12; j++)
            {
                Q_C_em_in_m[j] = Izracunaj_Q_C_em_in(Q_C_em_out_m[j], Q_C_em_aux_rvd_m[j], Q_C_em_ls_m[j]);
            }
        }
        #endregion    
    
        /// <summary>
        /// Recomputes every output array in dependency order: losses, then load factor, then
        /// operating time, then fan energy, then its internal and boundary shares, then the total.
        /// Moving a step earlier would make it read the previous run's values. It ends with one UI
        /// notification, which is suppressed during iterative runs.
        /// </summary>
        public void AzurirajProracun()
        {
            Azuriraj_Q_C_em_ls();
            Azuriraj_Beta_C_dis();
            Azuriraj_T_C_op();
            Azuriraj_W_C_em_aux_fan();
            Azuriraj_Q_C_em_aux_rvd();
            Azuriraj_Q_C_em_aux_rbl();
            Azuriraj_Q_C_em_in();
            OnPropertyValueChanged();
        }
     
        #endregion Calculation

        #region Visibility Methods              

        /// <summary>
        /// Only in the SviListovi state and outside an iterative run. It shows the fan-type
        /// selector when the factor comes from the table, and it makes the factor, P_ctr and P_fan
        /// text fields editable only when their user-entry flag is set.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.SviListovi && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                MakePropertyBrowsable(this, "StrPotrebnaEnergijaVentilatoraRashladnih_Record", !ChkKorisnickiUnos_F_C_aux_fan);
                EditAttribute<bool>("StrF_C_aux_fan", "isReadOnly", !ChkKorisnickiUnos_F_C_aux_fan);
                EditAttribute<bool>("StrP_ctr", "isReadOnly", !ChkKorisnickiUnos_P_ctr);
                EditAttribute<bool>("StrP_fan", "isReadOnly", !ChkKorisnickiUnos_P_fan);
            }
        }
        #endregion Visibility Methods      

        #region Events

        /// <summary>
        /// Hides the inherited method so that property notifications are dropped while an iterative
        /// calculation runs; otherwise it forwards to Logika.
        /// </summary>
        protected new void OnPropertyValueChanged()
        {
            if (!TermotehnickiSustav.PokrenutIterativniProracun)
                Logika.OnPropertyValueChanged();
        }

        /// <summary>
        /// Internal reaction to an input change: it first tells outside listeners through
        /// ProracunChanged, then refreshes editability and notifies the UI.
        /// </summary>
        protected void GrijanjePodsustavPredaje_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
            HandlePropertiesVisibility();
            OnPropertyValueChanged();
        }

        #region FirstChange
        /// <summary>
        /// Raised by the input setters; only this object's own handler subscribes, through
        /// SubscribeEvents.
        /// </summary>
        protected event EventHandler ProracunChange;

        protected void OnProracunChange()
        {
            // Fires only when someone is subscribed, global events are enabled, the application is
            // not closing and no iterative calculation is running; otherwise the change is silent,
            // though it is still persisted.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing && !TermotehnickiSustav.PokrenutIterativniProracun)
                ProracunChange(this, null);
        }
        #endregion FirstChange

        #region SecondChange
        /// <summary>
        /// Public notice that an input changed and results need recomputing; it is raised from the
        /// internal handler under the same gating as ProracunChange.
        /// </summary>
        public event EventHandler ProracunChanged;

        protected void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing && !TermotehnickiSustav.PokrenutIterativniProracun)
                ProracunChanged(this, null);
        }
        #endregion SecondChange
        #endregion Events

        #region CMB

        /// <summary>
        /// Drop-down converter for control-power records. Every converter below follows the same
        /// pattern: exclusive standard values restrict the grid to the listed strings, and those
        /// strings are built with the record id so the property setters can parse it back.
        /// </summary>
        internal class cmbSnagaSustavaRegulacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return (true); }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Builds labels from the Opis column, keyed by Id, for every control-power record.
                string[] p_ctrStr = P_ctr_Collection.Instance.GetIdentifiedColumn<P_ctr_Record>("Opis", "Id");
                return new TypeConverter.StandardValuesCollection(p_ctrStr);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return (true); }
        }

        /// <summary>
        /// Drop-down converter listing fan nominal-power records by Opis.
        /// </summary>
        internal class cmbNazivnaSnagaVentilatora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return (true); }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] pfanStr = P_fan_Collection.Instance.GetIdentifiedColumn<P_fan_Record>("Opis", "Id");
                return new TypeConverter.StandardValuesCollection(pfanStr);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return (true); }
        }

        /// <summary>
        /// Drop-down converter listing only the fan-type records that GetListBySobni returns,
        /// labelled by VrstaVentilatora.
        /// </summary>
        internal class cmbPotrebnaEnergijaVentilatoraRashladnih : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return (true); }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<PotrebnaEnergijaVentilatoraRashladnih_Record> grijanjeResults = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.GetListBySobni();
                // The label strings for the filtered list are produced by
                // SustavGrijanja_Collection's generic helper, with Id as the key column.
                string[] grijanje = SustavGrijanja_Collection.Instance.GetIdentifiedColumn<PotrebnaEnergijaVentilatoraRashladnih_Record>("VrstaVentilatora", grijanjeResults, "Id");

                return new TypeConverter.StandardValuesCollection(grijanje);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return (true); }
        }

        /// <summary>
        /// Drop-down converter listing every placement record by Naziv, keyed by Id.
        /// </summary>
        internal class cmbSmjestajDijelaSustava : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return (true); }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<SmjestajDijelaSustava> SmjestajDijelaSustavaResults = SmjestajDijelaSustava_Collection.Instance.GetList<SmjestajDijelaSustava>();
                string[] smjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.GetIdentifiedColumn<SmjestajDijelaSustava>("Naziv", SmjestajDijelaSustavaResults, "Id");

                return new TypeConverter.StandardValuesCollection(smjestajDijelaSustava);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return (true); }
        }

        /// <summary>
        /// Drop-down converter listing room-height categories by Naziv, keyed by Id.
        /// </summary>
        internal class cmbVisinaProstora : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return (true); }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] visinaProstora = VisinaProstora_Collection.Instance.GetIdentifiedColumn<VisinaProstora_Record>("Naziv", "Id");

                return new TypeConverter.StandardValuesCollection(visinaProstora);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return (true); }
        }

        /// <summary>
        /// Fixed Da/Ne choice used by the user-entry flags; the Str setters treat only "Da" as
        /// true.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return (true); }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] options = new string[] { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(options);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return (true); }
        }

        #region SobniUcinkovitost        

        /// <summary>
        /// Drop-down converter listing efficiency classes by Naziv, keyed by Id, for
        /// StrSobniUcinkovitost.
        /// </summary>
        internal class cmbSobniUcinkovitost : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return (true); }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] Sobni = SobniUcinkovitost_Collection.Instance.GetIdentifiedColumn<SobniUcinkovitost>("Naziv", "Id");                
                return new TypeConverter.StandardValuesCollection(Sobni);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return (true); }
        }        
        #endregion SobniUcinkovitost
        #endregion CMB
    }
}
