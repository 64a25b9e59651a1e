/*
 * Models one delivery subsystem that belongs to either a heating system or a cooling system. Each
 * edit through a property setter is written at once to the V3_PodsustavPredajeGViK row through
 * ManageDB. Lookup objects (efficiency, fan energy record, placement) are held as references but
 * persisted as Id columns and resolved again through their singleton collections. String wrapper
 * properties with nested StringConverter classes feed a property grid, and
 * HandlePropertiesVisibility decides which of them show. AzurirajProracun derives the twelve-entry
 * result arrays from the externally filled Q_C_gen_out_m, Q_C_em_out_m and Q_H_em_out_m, so those
 * must be set first.
 */
using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using System.ComponentModel;
using System.Windows.Forms;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using System.Data.Common;
using cmbBool = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.cmbBool;



namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje
{
    /// <summary>
    /// Each instance stands for one database row. Id is assigned only by the constructors or the
    /// row loader, since its setter is protected.
    /// </summary>
    public class PodsustavPredajeGViK : Logika, IUnsubscribe, IDatabaseObject
    {


        /// <summary>
        /// The numeric prefix makes the property grid, which sorts categories alphabetically, show
        /// the groups in this order. The text after the number is what the user sees as the group
        /// title.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catToplinskiGubici = "02. Toplinski gubici";
        private const string catPomocnaEnergija = "03. Pomoćna energija";
        private const string catToplinskaEnergija = "03. Toplinska energija";

        #region Declarations 

        /// <summary>
        /// Stays 0 until a row is inserted or loaded. It also stays 0 when the Id constructor finds
        /// no matching row.
        /// </summary>
        int _id;
        string _naziv;
        /// <summary>
        /// The owner-specific constructors set only one of these two. HandlePropertiesVisibility
        /// treats any instance with a non-null SustavGrijanja as a heating instance and every other
        /// instance as cooling.
        /// </summary>
        SustavHladenja _sustavHladenja; 
        SustavGrijanja _sustavGrijanja;
        private GViKUcinkovitost _GVIKUcinkovitost;
        /// <summary>
        /// Stored as 0/1 rather than bool because it maps to an integer column. The Chk and Str
        /// wrappers convert it for the grid, and any nonzero value reads as true.
        /// </summary>
        private int _korisnickiUnos_F_C_aux_fan;
        /// <summary>
        /// Holds the manually entered fan factor. F_C_aux_fan returns it only while the
        /// manual-entry flag is on, and otherwise ignores it.
        /// </summary>
        private double _f_C_aux_fan;
        private PotrebnaEnergijaVentilatoraRashladnih_Record _potrebnaEnergijaVentilatoraRashladnih_Record;
        private int _postojeVentilatori;
        private SmjestajDijelaSustava _smjestajDijelaSustava;
        

        #endregion


        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Podsustav predaje"; }
        }

        #region CommonProperties

        [
        Category(catOsnovniPodaci),
        PrimaryKey(true),
        DisplayName("#"),
        Description("Identifikacijski broj."),
        DataBase(true),
        AutoIncrement(true),
        ReadOnly(true)
        ]
        public int Id
        {
            get { return _id; }
            // Raises only the property-changed notification. It writes nothing to the database and
            // does not trigger a recalculation.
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
        public SustavGrijanja SustavGrijanja
        {
            get
            {
                return _sustavGrijanja;
            } 
            // Writes only the IdSustaviGrijanja column and refreshes visibility. Unlike the lookup
            // setters further down, it does not raise ProracunChanged.
            set 
            {
                if (_sustavGrijanja != value)
                {
                    _sustavGrijanja = value;
                    OnPropertyValueChanged();
                    HandlePropertiesVisibility();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSustaviGrijanja"));
                }
            }
        }

        [Browsable(false), DataBase(true)]
        public int IdSustaviGrijanja
        {
            get { return SustavGrijanja == null ? 0 : SustavGrijanja.Id; }
            // Goes through the SustavGrijanja setter, so a differing resolved object also triggers
            // the column update and the visibility refresh. An Id of 0 is what the getter reports
            // for no heating system.
            set { SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value); }
        }


        [
        Browsable(true), HidableAttribute(true),
        Category(catOsnovniPodaci),
        ReadOnly(true),
        DefaultValue(""),
        DisplayName("Sustav grijanja"),
        Description("Sustav grijanja kojem pripada predaja.")
        ]
        public string StrSustavGrijanja
        {
            get
            {
                // Returns an empty string when there is no heating system, whereas
                // StrSustavHladenja returns "-" in the same situation.
                return (SustavGrijanja == null ? "" : SustavGrijanja.Naziv);
            }
        }

        [Browsable(false)]
        public SustavHladenja SustavHladenja
        {
            get
            {
                return _sustavHladenja;
            }
            set
            {
                if (_sustavHladenja != value)
                {
                    _sustavHladenja = value;
                    OnPropertyValueChanged();
                    HandlePropertiesVisibility();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSustaviHladenja"));
                }
            }
        }

        [Browsable(false), DataBase(true)]
        public int IdSustaviHladenja
        {
            get { return SustavHladenja == null ? 0 : SustavHladenja.Id; }
            // Same pattern as IdSustaviGrijanja: the getter returns 0 for no system, and the
            // setter resolves through the singleton collection and routes into the object setter.
            set { SustavHladenja = SustavHladenjaCollection.Instance.Find(value); }
        }

        [
        Browsable(true), HidableAttribute(true),
        Category(catOsnovniPodaci),
        ReadOnly(true),
        DefaultValue(""),
        DisplayName("Sustav hlađenja"),
        Description("Sustav grijanja kojem pripada predaja.")
        ]
        public string StrSustavHladenja
        {
            get
            {
                return (SustavHladenja == null ? "-" : SustavHladenja.Naziv);
            }
        }

        [
        Browsable(true),
        Category(catOsnovniPodaci),
        DisplayName("Naziv"),
        Description("Naziv podsustava predaje GViK-a."),
        DefaultValue("Podsustav predaje"),
        DataBase(true),
        ReadOnly(false)
        ]
        public string Naziv
        {
            // Only an empty string is replaced by the default name. SetupFields starts _naziv as
            // "", so a new, unnamed instance shows the default name.
            get { return _naziv=="" ? "Podsustav predaje" : _naziv; }
            set 
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

                /// <summary>
                /// Filled from outside and read by the fan energy and load factor steps. The setter
                /// only swaps the array reference: it raises no event and does not recalculate.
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
        public double Fi_C_gen
        {
            get 
            {
                // Looked up from the production subsystem on every read, not cached.
                // Azuriraj_Beta_C_dis reads it once per loop pass, so twelve lookups per update.
                // It returns 0 when there is no cooling system or no matching production
                // subsystem.
                if (SustavHladenja != null)
                {
                    PodsustavProizvodnjeHladenja pph = PodsustavProizvodnjeHladenjaCollection.Instance.GetObjectBySustavHladjenja(SustavHladenja);
                    if (pph != null)
                        return pph.Fi_C_gen;
                }
                return 0;
            }
        }

        [
        Browsable(true),
        Category(catOsnovniPodaci),
        ReadOnly(true),
        DefaultValue("0,00"),
        ShortName("Φ <sub>C,gen</sub>"),
        DisplayName("Φ C,gen"),
        Description("Nazivna snaga rashladnog uređaja [kW]. Iz podsustava proizvodnje.")
        ]
        public string StrFi_C_gen
        {
            get
            {
                // Formats with the current culture, so a comma-decimal culture shows 3.5 as
                // "3,50". This matches the "0,00" default value.
                return string.Format("{0:0.00}", Fi_C_gen);
            }
        }   

        /// <summary>
        /// The initial value 1 means "Unutar zgrade". That is the default placement until the
        /// loader or the user changes it.
        /// </summary>
        int _mjestoInstalacijaUnutarZgrade = 1;
        [Browsable(false), DataBase(true)]
        public int MjestoInstalacijeUnutarZgrade
        {
            get { return _mjestoInstalacijaUnutarZgrade; }
            set 
            {
                if (_mjestoInstalacijaUnutarZgrade != value)
                {
                    _mjestoInstalacijaUnutarZgrade = value;
                    // A placement change raises ProracunChanged and refreshes visibility. It does
                    // not replace the current GVIKUcinkovitost, even though CmbGVIKUcinkovitosti
                    // filters its choices by this flag.
                    OnProracunChanged();
                    HandlePropertiesVisibility();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "MjestoInstalacijeUnutarZgrade"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkMjestoInstalacijeUnutarZgrade
        {
            get
            {
                return MjestoInstalacijeUnutarZgrade == 0 ? false : true;
            }
            set
            {
                int chk = value ? 1 : 0;
                if (MjestoInstalacijeUnutarZgrade != chk)
                {
                    MjestoInstalacijeUnutarZgrade = chk;
                }
            }
        }
       
        [
        Browsable(true), HidableAttribute(true),
        Category(catToplinskiGubici),
        ReadOnly(false),
        DefaultValue("Unutar zgrade"),
        DisplayName("Smještaj instalacija hlađenja"),
        Description("Definira smještaj instalacija"),
        TypeConverter(typeof (cmbMjestoInstalacijeGVIK)),
        DataBase(false)
        ]
        public string StrMjestoInstalacije
        {
            get
            {
                return ChkMjestoInstalacijeUnutarZgrade ? "Unutar zgrade" : "Izvan zgrade";
            }
            set
            {
                // Only the exact text "Unutar zgrade" counts as inside. Any other string,
                // including an empty one, stores 0 (outside).
                bool chk = value == "Unutar zgrade" ? true : false;
                ChkMjestoInstalacijeUnutarZgrade = chk;
            }
        }


        [Browsable(false)]
        public GViKUcinkovitost GVIKUcinkovitost
        {
            get { return _GVIKUcinkovitost; }
            set
            {
                if (_GVIKUcinkovitost != value)
                {
                    _GVIKUcinkovitost = value;
                    // Swapping the efficiency record changes Eta_C_em and Eta_C_em_sens. That is
                    // why it raises ProracunChanged, not just a property notification.
                    OnProracunChanged();
                    HandlePropertiesVisibility();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdGVIKUcinkovitosti"));
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int IdGVIKUcinkovitosti
        {
           get { return (GVIKUcinkovitost == null ? 0 : GVIKUcinkovitost.Id); }
            set { GVIKUcinkovitost = GViKUcinkovitost_Collection.Instance.Find(value); }
        }

        [
        Browsable(true), HidableAttribute(true),
        Category(catToplinskiGubici),
        ReadOnly(false),
        DefaultValue("Hladna voda 6/12°C"),
        DisplayName("Učinkovitosti izmjenjivača topline"),
        Description("Učinkovitosti izmjenjivača topline rashladnog kruga i podsustava razvoda"),
        TypeConverter(typeof(CmbGVIKUcinkovitosti))
        ]
        public string StrGVIKUcinkovitost
        {
            get
            {
                return (GVIKUcinkovitost == null ? "" : GVIKUcinkovitost.NazivRashladnogSustava);
            }
            set
            {
                // Combo entries start with the record Id followed by a colon, so "4:Hladna voda"
                // resolves Id 4. A string with no colon makes IndexOf return -1, and Substring
                // then throws ArgumentOutOfRangeException.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GVIKUcinkovitost = GViKUcinkovitost_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double Eta_C_em
        {
            // Falls back to 0 when no efficiency record is set. In the loss formula that makes the
            // term (1 - 0) count in full.
            get { return GVIKUcinkovitost == null ? 0 : GVIKUcinkovitost.Eta_C_em; }
        }        

        [
        Browsable(true), HidableAttribute(true),
        Category(catToplinskiGubici),
        ReadOnly(true),
        DefaultValue("0,00"),
        DisplayName("η C,em"),
        ShortName("η <sub>C,em</sub>"),
        Description("Učinkovitost izmjenjivača topline rashladnog kruga, η <sub>C,em</sub> [-].")
        ]
        public string StrEta_C_em
        {
            get
            {
                return string.Format("{0:0.00}", Eta_C_em);
            }
        }

        [Browsable(false)]
        public double Eta_C_em_sens
        {
            get { return GVIKUcinkovitost == null ? 0 : GVIKUcinkovitost.Eta_C_em_sens; }
        }

        [
        Browsable(true), HidableAttribute(true),
        Category(catToplinskiGubici),
        ReadOnly(true),
        DefaultValue("0,00"),
        DisplayName("η C,em,sens"),
        ShortName("η <sub>C,em,sens</sub>"),
        Description("Senzibilna učinkovitost izmjenjivača topline rashladnog kruga, η <sub>C,em</sub> [-].")
        ]
        public string StrEta_C_em_sens
        {
            get
            {
                return string.Format("{0:0.00}", Eta_C_em_sens);
            }
        }

        #endregion

        #region Pomoćna energija

        /// <summary>
        /// Switching fans on or off changes which fan fields are visible and whether
        /// W_C_em_aux_fan_m is computed at all, hence both the visibility refresh and the
        /// recalculation event.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int PostojeVentilatori
        {
            get
            {
                return _postojeVentilatori;
            }
            set 
            {
                if (_postojeVentilatori != value)
                {
                    _postojeVentilatori = value;
                    HandlePropertiesVisibility();
                    OnProracunChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "PostojeVentilatori"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkPostojeVentilatori
        {
            get
            {
                if (PostojeVentilatori == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int chk = value ? 1 : 0;
                if (PostojeVentilatori != chk)
                {
                    PostojeVentilatori = chk;
                }
            }
        }

        [
        Browsable(true), HidableAttribute(true),
        Category(catPomocnaEnergija),
        ReadOnly(false),
        DefaultValue("Ne"),
        DisplayName("Postoje ventilatori"),
        Description("Definira da li postoje ventilatori u podsustavu."),
        TypeConverter(typeof(cmbBool))
        ]
        public string StrPostojeVentilatori
        {
            get
            {
                return ChkPostojeVentilatori ? "Da" : "Ne";
            }
            set
            {
                // Only the exact text "Da" switches fans on. Every other value, including
                // unexpected converter text, turns them off.
                bool chk = value == "Da" ? true : false;
                ChkPostojeVentilatori = chk;
            }
        }


        [Browsable(false), DataBase(true)]
        public int KorisnickiUnos_F_C_aux_fan
        {
            get
            {
                return _korisnickiUnos_F_C_aux_fan;
            }
            set
            {
                if (_korisnickiUnos_F_C_aux_fan != value)
                {
                    _korisnickiUnos_F_C_aux_fan = value;
                    // The manual-entry flag changes both the read-only state of StrF_C_aux_fan and
                    // the visibility of the fan-type combo, so visibility must be refreshed after
                    // it is set.
                    HandlePropertiesVisibility();
                    OnProracunChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_F_C_aux_fan"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_F_C_aux_fan
        {
            get
            {
                if (KorisnickiUnos_F_C_aux_fan == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int chk = value ? 1 : 0;
                if (KorisnickiUnos_F_C_aux_fan != chk)
                {
                    KorisnickiUnos_F_C_aux_fan = chk;
                }
            }
        }

        [
        Browsable(true), HidableAttribute(true),
        Category(catPomocnaEnergija),
        ReadOnly(false),
        DefaultValue("Ne"),
        ShortName("Korisnički unos f<sub> C,aux,fan</sub>"),
        DisplayName("Korisnički unos f C,aux,fan"),
        Description("Definira da se li specifična potrebna energija za pogon ventilatora unosi ručno ili se odabire iz tablice."),
        TypeConverter(typeof(cmbBool))
        ]
        public string StrKorisnickiUnos_F_C_aux_fan
        {
            get
            {
                return ChkKorisnickiUnos_F_C_aux_fan ? "Da" : "Ne";
            }
            set
            {
                bool chk = value == "Da" ? true : false;
                // Same "Da"-only rule as StrPostojeVentilatori. Any other string selects the table
                // record as the source of F_C_aux_fan.
                ChkKorisnickiUnos_F_C_aux_fan = chk;
            }
        }

        [Browsable(false)]
        public PotrebnaEnergijaVentilatoraRashladnih_Record PotrebnaEnergijaVentilatoraRashladnih_Record
        {
            get
            {
                return _potrebnaEnergijaVentilatoraRashladnih_Record;
            }
            set
            {
                if (_potrebnaEnergijaVentilatoraRashladnih_Record != value)
                {
                    // Raises both events: ProracunChanged, because F_C_aux_fan may now read a
                    // different table value, and the property notification so the grid redraws.
                    _potrebnaEnergijaVentilatoraRashladnih_Record = value;
                    OnProracunChanged();
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdPotrebnaEnergijaVentilatoraRashladnih_Record"));
                }
            }
        }
        [Browsable (false),DataBase(true)]
        public int IdPotrebnaEnergijaVentilatoraRashladnih_Record
        {
            get { return PotrebnaEnergijaVentilatoraRashladnih_Record == null ? 0 : PotrebnaEnergijaVentilatoraRashladnih_Record.Id; }
            // Resolves through the collection and routes into the record setter, so a differing
            // record is also written back to its Id column.
            set { PotrebnaEnergijaVentilatoraRashladnih_Record = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.Find(value); }
        }

        [Browsable(false), DataBase(true)]
        public double F_C_aux_fan
        {
            get
            {
                // Source priority: the manual value when manual entry is on, otherwise the
                // selected table record's F_c_aux_fan, otherwise 0. For example, with manual entry
                // off and a record holding 0.04, the getter returns 0.04 even if _f_C_aux_fan
                // holds 0.1.
                if (ChkKorisnickiUnos_F_C_aux_fan == true)
                    return _f_C_aux_fan;
                if (PotrebnaEnergijaVentilatoraRashladnih_Record != null)
                    return PotrebnaEnergijaVentilatoraRashladnih_Record.F_c_aux_fan;
                return 0;
                
            }
            set 
            {
                // Stores the value whatever the mode is. In table mode the stored value stays
                // invisible to the getter until manual entry is switched on again.
                if (_f_C_aux_fan != value)
                {
                    _f_C_aux_fan = value;
                    OnProracunChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "F_C_aux_fan"));
                }
            }
        }

        [
        Browsable(true), HidableAttribute(true),
        Category(catPomocnaEnergija),
        ReadOnly(false),
        DefaultValue("Rashladni uređaji: unutarnja jedinica s direktnim isparavanjem; stropna jedinica"),
        DisplayName("Vrsta ventilatora"),
        Description("Definira standardizirane vrijednosti za proračun potrebne energije za pogon ventilatora rashladnih tijela."),
        TypeConverter(typeof(cmbPotrebnaEnergijaVentilatoraRashladnih))
        ]
        public string StrPotrebnaEnergijaVentilatoraRashladnih_Record
        {
            get
            {
                return (PotrebnaEnergijaVentilatoraRashladnih_Record == null ? "" : PotrebnaEnergijaVentilatoraRashladnih_Record.VrstaVentilatora);
            }
            set
            {
                // Uses the same "Id:text" parsing as StrGVIKUcinkovitost and throws the same way
                // when the text has no colon.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                PotrebnaEnergijaVentilatoraRashladnih_Record = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.Find(id);
            }
        }




        [Browsable(false)]
        public float[] T_uk_C
        {
            // Returns null without a cooling system. The month loops in Azuriraj_T_C_op and
            // Azuriraj_Beta_C_dis index this array, which is why AzurirajProracun runs them only
            // when SustavHladenja is set.
            get { return SustavHladenja == null ? null : SustavHladenja.T_uk_C; }
        }

        /// <summary>
        /// Operating times computed by Azuriraj_T_C_op. The getter hands out the internal array
        /// itself, so a caller can change its elements.
        /// </summary>
        double[] _t_C_op_m = new double[12];
        [Browsable(false)]
        public double[] T_C_op_m
        {
            get { return _t_C_op_m; }
        }


        /// <summary>
        /// Load factors computed by Azuriraj_Beta_C_dis, which must run before Azuriraj_T_C_op
        /// reads them.
        /// </summary>
        double[] _beta_C_dis_m = new double[12];
        [Browsable(false)]
        public double[] Beta_C_dis_m
        {
            get { return _beta_C_dis_m; }
        }


        [
        Browsable(true), HidableAttribute(true),
        Category(catPomocnaEnergija),
        ReadOnly(true),
        DefaultValue("0,00"),
        DisplayName("f C,aux,fan"),
        ShortName("f<sub> C,aux,fan</sub>"),
        Description("Specifična potrebna energija za pogon ventilatora temeljena na 1000 h rada [kWh/kWh].")
        ]
        public string StrF_C_aux_fan
        {
            get
            {
                return string.Format("{0:0.00}", F_C_aux_fan);
            }
            set
            {
                // double.TryParse here uses the current culture. Text that does not parse is
                // silently dropped and leaves the old value in place.
                double fC_aux = 0;
                if (double.TryParse(value, out fC_aux))
                    F_C_aux_fan = fC_aux;
            }
        }

        [Browsable(false)]
        public SmjestajDijelaSustava SmjestajDijelaSustava
        {
            get
            {
                return _smjestajDijelaSustava;
            }
            set
            {
                if (_smjestajDijelaSustava != value)
                {
                    _smjestajDijelaSustava = value;
                    OnProracunChanged();
                    HandlePropertiesVisibility();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSmjestajDijelaSustava"));
                }
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdSmjestajDijelaSustava
        {
            get { return SmjestajDijelaSustava == null ? 0 : SmjestajDijelaSustava.Id; }
            set { SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(value); }
        }


        [
        Browsable(true), HidableAttribute(true),
        Category(catPomocnaEnergija),
        ReadOnly(false),
        DefaultValue("Dio je u grijanom/hlađenom prostoru"),
        DisplayName("Smještaj predaje"),
        Description("Definira udijele iskoristivih gubitaka ukupnim za pojedini dio sustava u ovisnosti o smještaju.."),
        TypeConverter(typeof(cmbSmjestajDijelaSustava))
        ]
        public string StrSmjestajDijelaSustava
        {
            get
            {
                return SmjestajDijelaSustava == null ? "" : SmjestajDijelaSustava.Naziv;
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double K
        {
            // Returns 0 without a placement. StrK then shows "0,00".
            get { return SmjestajDijelaSustava != null ? SmjestajDijelaSustava.K_j : 0; }
        }

        [
        Browsable(true), HidableAttribute(true),
        Category(catPomocnaEnergija),
        ReadOnly(true),
        DefaultValue("0,00"),
        DisplayName("k j"),
        Description("Učinkovitost izmjenjivača topline rashladnog kruga, k <sub>j</sub> [-].")
        ]
        public string StrK
        {
            get
            {
                return string.Format("{0:0.00}", K);
            }
        }

        #endregion


        /// <summary>
        /// The arrays below hold the computed results, one element per index 0 to 11. Their getters
        /// return the internal arrays, so callers read and may write the same storage that
        /// AzurirajProracun fills.
        /// </summary>
        double[] _q_C_em_aux_rbl_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_aux_rbl_m
        {
            get { return _q_C_em_aux_rbl_m; }
        }

        double[] _q_H_em_out_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_em_out_m
        {
            get { return _q_H_em_out_m; }
            set
            {
                if (_q_H_em_out_m != value)
                {
                    _q_H_em_out_m = value;
                }
            }
        }

        double[] _q_C_em_out_m = new double[12];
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
        /// Each property below returns the field with its own name, not the field declared just
        /// above it. For example, Q_H_em_ls_m returns _q_H_em_ls_m, which is declared after it.
        /// </summary>
        double[] _q_H_em_in_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_em_ls_m
        {
            get { return _q_H_em_ls_m; }
        }

        double[] _q_C_em_in_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_ls_m
        {
            get { return _q_C_em_ls_m; }
        }

        double[] _q_H_em_ls_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_em_in_m
        {
            get { return _q_H_em_in_m; }
        }

        double[] _q_C_em_ls_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_in_m
        {
            get { return _q_C_em_in_m; }
        }
        double[] _w_C_em_aux_fan_m = new double[12];
        [Browsable(false)]
        public double[] W_C_em_aux_fan_m
        {
            get { return _w_C_em_aux_fan_m; }
        }

        double[] _q_C_em_aux_rvd_m = new double[12];
        [Browsable(false)]
        public double[] Q_C_em_aux_rvd_m
        {
            get { return _q_C_em_aux_rvd_m; }
        }

        #region Constructors

        /// <summary>
        /// Applies defaults only. It creates no database row, subscribes no events and builds no
        /// error list.
        /// </summary>
        public PodsustavPredajeGViK()
        {
            SetupFields();
        }

        /// <summary>
        /// SetupFields runs before the INSERT so the new row carries the default lookup Ids. The
        /// owner is assigned to the field rather than through the property. The property setter
        /// would issue an UPDATE and a visibility refresh before the row exists and before _id is
        /// known.
        /// </summary>
        public PodsustavPredajeGViK(SustavGrijanja sustavGrijanja)
        {
            SetupFields();
            _sustavGrijanja = sustavGrijanja;

            string sqlCommand = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlCommand);
             // Relies on GetLastInsertedId returning the row created by the INSERT just above.
             // Later CreateSQLUpdate calls then target that Id.
             _id = DataBase.ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Mirrors the heating constructor, but sets only the cooling owner, so
        /// HandlePropertiesVisibility treats the instance as cooling.
        /// </summary>
        public PodsustavPredajeGViK(SustavHladenja sustavHladenja)
        {
            SetupFields();
            _sustavHladenja = sustavHladenja;

            string sqlCommand = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlCommand);
            _id = DataBase.ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads the row with the given Id. If no row matches, the object keeps the SetupFields
        /// defaults and Id 0. Unlike the inserting constructors, it does not call
        /// CheckObjectValidity.
        /// </summary>
        public PodsustavPredajeGViK(int Id)
        {
            SetupFields();
            string sqlCommand = "SELECT * FROM " + CorrespondingTable + " WHERE " + "Id" + " = " + "'" + Id + "'";
            DbDataReader dr = ManageDB.GetDataReader(sqlCommand);
            if (dr.Read())
                FillObject(dr);

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// The caller must already have advanced the reader to a row, because FillObject reads the
        /// current row without calling Read.
        /// </summary>
        public PodsustavPredajeGViK(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);

            SubscribeEvents();
            InitializeErrorList();
        }

        #endregion

        protected void SetupFields()
        {
            // Sets the table name used by every CreateSQL call and the initial lookup records,
            // before any insert or fill. A subsequent fill overrides these from the row.
            CorrespondingTable = "V3_PodsustavPredajeGViK";
            _naziv = "";
            _potrebnaEnergijaVentilatoraRashladnih_Record = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.GetDefault(false);
            _GVIKUcinkovitost = GViKUcinkovitost_Collection.Instance.GetDefault();
            _smjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.GetDefault();
        }

        #region Database

        protected void FillObject(DbDataReader dr)
        {
            // The catch rethrows unchanged, so a failure while filling reaches the caller with its
            // original stack trace.
            try
            {
                InitializeObject(this,dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            // Deletes the row of the object passed in, which need not be this instance. Assigning
            // null afterwards only clears the local parameter; the caller's reference is
            // unaffected.
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        /// <summary>
        /// Empty hooks that derived classes can override. The constructors call SubscribeEvents
        /// after the row is set up.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
        }

        public virtual void UnsubscribeEvents()
        {
        }


        public void AzurirajProracun()
        {
            // The cooling steps run in dependency order. Losses need only Q_C_em_out_m. Beta_C_dis
            // must precede T_C_op, which fan energy reads. The two recoverable fan-heat steps need
            // fan energy. The input step needs losses and aux_rvd. Reordering them would make
            // later steps read stale values from the previous run.
            if (SustavHladenja != null)
            {
                Azuriraj_Q_C_em_ls();
                Azuriraj_Beta_C_dis();
                Azuriraj_T_C_op();
                Azuriraj_W_C_em_aux_fan();
                Azuriraj_Q_C_em_aux_rvd();
                Azuriraj_Q_C_em_aux_rbl();
                Azuriraj_Q_C_em_in();
            }

            // A heating-owned instance only copies output to input and sets losses to zero. An
            // instance with both owners would run both blocks.
            if (SustavGrijanja != null)
            {
                Azuriraj_Q_H_em_ls();
                Azuriraj_Q_H_em_in();
            }
        }

        #region Svi_VT_Sustavi_Q_C_em_in

        /// <summary>
        /// Sums output, losses and recoverable fan heat. For example, 1000 + 150 + 45 gives 1195. A
        /// result that SharedGlobals.NumberIsValid rejects is stored as 0.
        /// </summary>
        private double Izracunaj_Q_C_em_in(double q_C_em_out, double q_C_em_ls, double q_C_em_aux_rvd)
        {
            double result = 0;
            result = q_C_em_out + q_C_em_ls + q_C_em_aux_rvd;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        private void Azuriraj_Q_C_em_in()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_C_em_in_m[i] = Izracunaj_Q_C_em_in(Q_C_em_out_m[i], Q_C_em_ls_m[i], Q_C_em_aux_rvd_m[i]);
                // Also copies the heating output into the heating input on the cooling path, with
                // the same effect as Azuriraj_Q_H_em_in.
                Q_H_em_in_m[i] = Q_H_em_out_m[i];
            }
        }

        #endregion

        /// <summary>
        /// Heating input equals heating output element by element, consistent with
        /// Azuriraj_Q_H_em_ls setting the heating losses to zero.
        /// </summary>
        private void Azuriraj_Q_H_em_in()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_H_em_in_m[i] = Q_H_em_out_m[i];
            }
        }

        #region Svi_VT_Sustavi_Q_C_em_ls

        /// <summary>
        /// The loss is ((1 - eta_C_em) + (1 - eta_C_em_sens)) times the output. For example, eta
        /// 0.9 and sens 0.95 on an output of 1000 give (0.1 + 0.05) × 1000 = 150. With no
        /// efficiency record both etas are 0, and the loss becomes 2 × output.
        /// </summary>
        private double Izracunaj_Q_C_em_ls(double eta_C_em, double eta_C_em_sens, double q_C_em_out)
        {
            double result = 0;
            result = (1 - eta_C_em + (1 - eta_C_em_sens)) * q_C_em_out;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        private void Azuriraj_Q_C_em_ls()
        {
            for (int i = 0; i < 12; i++)
            {
                // Both etas come from the single selected efficiency record, so every index uses
                // the same factor and only Q_C_em_out_m varies.
                Q_C_em_ls_m[i] = Izracunaj_Q_C_em_ls(Eta_C_em, Eta_C_em_sens, Q_C_em_out_m[i]);
            }
        }

        #endregion

        private void Azuriraj_Q_H_em_ls()
        {
            for (int i = 0; i < 12; i++)
            {
                // Every entry is reset to 0 on each update, so earlier values never carry over.
                Q_H_em_ls_m[i] = 0;
            }
        }

        #region Svi_VT_Sustavi_W_C_em_aux_fan

        /// <summary>
        /// Fan energy is f times Q_C_gen_out times the operating time, divided by 1000. For
        /// example, 0.04 × 5000 × 300 / 1000 = 60. The division matches the StrF_C_aux_fan
        /// description of a factor based on 1000 h.
        /// </summary>
        protected double Izracunaj_W_C_em_aux_fan(double f_C_aux_fan, double t_C_op, double q_C_gen_out)
        {
            double result = 0;
            result = (f_C_aux_fan * q_C_gen_out * t_C_op) / 1000;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        protected void Azuriraj_W_C_em_aux_fan()
        {
            for (int i = 0; i < 12; i++)
            {
                // With fans absent each entry is forced to 0. The two recoverable-heat arrays
                // derived from it then also become 0.
                if (ChkPostojeVentilatori)
                {
                    W_C_em_aux_fan_m[i] = Izracunaj_W_C_em_aux_fan(F_C_aux_fan, T_C_op_m[i], Q_C_gen_out_m[i]);
                }
                else
                {
                    W_C_em_aux_fan_m[i] = 0;
                }
            }
        }

        #endregion

        #region Svi_VT_Sustavi_Q_C_em_aux_rvd

        protected double Izracunaj_Q_C_em_aux_rvd(double w_C_em_aux)
        {
            double result = 0;
            // Three quarters of the fan energy counts as recoverable heat. For example, 60 gives
            // 45, which Azuriraj_Q_C_em_in then adds to the input.
            result = 0.75 * w_C_em_aux;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        protected void Azuriraj_Q_C_em_aux_rvd()
	    {
            for (int i = 0; i < 12; i++)
            {
                Q_C_em_aux_rvd_m[i] = Izracunaj_Q_C_em_aux_rvd(W_C_em_aux_fan_m[i]);
            }
        }

        #endregion

    	private void Azuriraj_Q_C_em_aux_rbl()
    	{
            for (int i = 0; i < 12; i++)
            {
                // A quarter of the fan energy is scaled by the placement factor K_j. For example,
                // 0.25 × 0.5 × 60 = 7.5. It reads SmjestajDijelaSustava.K_j directly, not through
                // the null-checked K property, and skips the NumberIsValid guard used by the other
                // steps.
                Q_C_em_aux_rbl_m[i] = 0.25 * SmjestajDijelaSustava.K_j * W_C_em_aux_fan_m[i];
            }
    	}

        #region Svi_VT_Sustavi_T_C_op

        private double Izracunaj_T_C_op(double t_C_uk, double beta_C_dis)
        {
            double result = 0;
            // Operating time is the T_uk_C entry times the load factor. For example, 720 × 0.694 ≈
            // 500. The float from T_uk_C widens to double.
            result = t_C_uk * beta_C_dis;
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        private void Azuriraj_T_C_op()
        {
            for (int i = 0; i < 12; i++)
            {
                T_C_op_m[i] = Izracunaj_T_C_op(T_uk_C[i], Beta_C_dis_m[i]);
            }
        }

        #endregion

        #region Svi_VT_Sustavi_Beta_C_dis

        private double Izracunaj_Beta_C_dis(double q_C_gen_out, double fi_C_gen, double t_C_uk)
        {
            double result = 0;
            // The load factor is output divided by nominal power times time. For example, 5000 /
            // (10 × 720) ≈ 0.694. A zero Fi_C_gen or T_uk_C divides by zero, which in double
            // arithmetic yields infinity or NaN rather than an exception. The NumberIsValid check
            // decides whether that becomes 0.
            result = q_C_gen_out / (fi_C_gen * t_C_uk);
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;
            return result;
        }

        private void Azuriraj_Beta_C_dis()
        {
            for (int i = 0; i < 12; i++)
            {
                Beta_C_dis_m[i] = Izracunaj_Beta_C_dis(Q_C_gen_out_m[i], Fi_C_gen, T_uk_C[i]);
            }
        }

        #endregion

        public void HandlePropertiesVisibility()
        {
            // Both flags start false, and only one is set true depending on the owner. Each branch
            // therefore sets every listed property, either shown or hidden.
            bool prikaziGrijanje = false;
            bool prikaziHladenje = false;
            if (SustavGrijanja != null)
            {
                prikaziGrijanje = true;
                // In the heating branch prikaziHladenje stays false, so all cooling and fan fields
                // below are hidden and only the heating owner name shows.
                MakePropertyBrowsable(this, "StrSustavGrijanja", prikaziGrijanje);
                

                MakePropertyBrowsable(this, "StrSustavHladenja", prikaziHladenje);
                MakePropertyBrowsable(this, "StrMjestoInstalacije", prikaziHladenje);
                MakePropertyBrowsable(this, "StrGVIKUcinkovitost", prikaziHladenje);
                MakePropertyBrowsable(this, "StrEta_C_em", prikaziHladenje);
                MakePropertyBrowsable(this, "StrEta_C_em_sens", prikaziHladenje);
                MakePropertyBrowsable(this, "StrPostojeVentilatori", prikaziHladenje);
                // The fan-type combo shows only for cooling with fans present and manual entry
                // off, because the table record is the value source only in that mode.
                MakePropertyBrowsable(this, "StrPotrebnaEnergijaVentilatoraRashladnih_Record", prikaziHladenje && ChkPostojeVentilatori && !ChkKorisnickiUnos_F_C_aux_fan);
                // StrF_C_aux_fan is read-only whenever manual entry is off, since the getter then
                // shows the table value and typed input would be ignored.
                EditAttribute<bool>("StrF_C_aux_fan", "isReadOnly",prikaziHladenje && !ChkKorisnickiUnos_F_C_aux_fan);
                MakePropertyBrowsable(this, "StrKorisnickiUnos_F_C_aux_fan", prikaziHladenje && ChkPostojeVentilatori);
                MakePropertyBrowsable(this, "StrF_C_aux_fan", prikaziHladenje && ChkPostojeVentilatori);
                MakePropertyBrowsable(this, "StrSmjestajDijelaSustava", prikaziHladenje && ChkPostojeVentilatori);
                MakePropertyBrowsable(this, "StrK", prikaziHladenje && ChkPostojeVentilatori);
            }
            else
            {
                // Any instance without a heating owner takes this branch, including one with no
                // owner at all.
                prikaziHladenje = true;
                MakePropertyBrowsable(this, "StrSustavGrijanja", prikaziGrijanje);


                MakePropertyBrowsable(this, "StrSustavHladenja", prikaziHladenje);
                MakePropertyBrowsable(this, "StrMjestoInstalacije", prikaziHladenje);
                MakePropertyBrowsable(this, "StrGVIKUcinkovitost", prikaziHladenje);
                MakePropertyBrowsable(this, "StrEta_C_em", prikaziHladenje);
                MakePropertyBrowsable(this, "StrEta_C_em_sens", prikaziHladenje);
                MakePropertyBrowsable(this, "StrPostojeVentilatori", prikaziHladenje);
                MakePropertyBrowsable(this, "StrPotrebnaEnergijaVentilatoraRashladnih_Record", prikaziHladenje && ChkPostojeVentilatori && !ChkKorisnickiUnos_F_C_aux_fan);
                EditAttribute<bool>("StrF_C_aux_fan", "isReadOnly", prikaziHladenje && !ChkKorisnickiUnos_F_C_aux_fan);
                MakePropertyBrowsable(this, "StrKorisnickiUnos_F_C_aux_fan", prikaziHladenje && ChkPostojeVentilatori);
                MakePropertyBrowsable(this, "StrF_C_aux_fan", prikaziHladenje && ChkPostojeVentilatori);
                MakePropertyBrowsable(this, "StrSmjestajDijelaSustava", prikaziHladenje && ChkPostojeVentilatori);
                MakePropertyBrowsable(this, "StrK", prikaziHladenje && ChkPostojeVentilatori);
            }
            // Raised after the changes so listeners of property changes pick up the new visibility
            // state.
            OnPropertyValueChanged();
        }

        /// <summary>
        /// Raised by OnProracunChanged after changes that affect the calculation. Changes to the
        /// owner or the name raise only the property-changed notification.
        /// </summary>
        public event EventHandler ProracunChanged;

        
        protected void OnProracunChanged()
        {
            // Raised only when a handler is attached, global events are enabled, the application
            // is not in its FormClosing state and no iterative calculation is running. Changes
            // made under any of those conditions produce no event.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormClosing && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChanged(this, null);
            }
        }

        #region Combo Boxovi

        /// <summary>
        /// Offers only the efficiency records that match the current installation placement.
        /// GetStandardValuesExclusive returns true, so the grid allows only listed values and no
        /// free text. The entries must begin with the Id and a colon for StrGVIKUcinkovitost to
        /// parse them.
        /// </summary>
        internal class CmbGVIKUcinkovitosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Assumes the grid is editing a PodsustavPredajeGViK; any other instance makes the
                // cast yield null.
                bool chk = (context.Instance as PodsustavPredajeGViK).ChkMjestoInstalacijeUnutarZgrade;
                List<GViKUcinkovitost> list = GViKUcinkovitost_Collection.Instance.GetListByMjestoInstalacije(chk);
                string[] values = GViKUcinkovitost_Collection.Instance.GetIdentifiedColumn<GViKUcinkovitost>("NazivRashladnogSustava", list, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbMjestoInstalacijeGVIK : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // These two literals must match the exact text that StrMjestoInstalacije compares
                // against, or a choice would always map to outside.
                string[] values = new string[] { "Unutar zgrade", "Izvan zgrade" };
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbPotrebnaEnergijaVentilatoraRashladnih : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Offers only the fan records returned for GViK use. The Id-prefixed strings are
                // parsed back by StrPotrebnaEnergijaVentilatoraRashladnih_Record.
                List<PotrebnaEnergijaVentilatoraRashladnih_Record> list = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.GetListByGViK();
                string[] values = PotrebnaEnergijaVentilatoraRashladnih_Collection.Instance.GetIdentifiedColumn<PotrebnaEnergijaVentilatoraRashladnih_Record>("VrstaVentilatora", list, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbSmjestajDijelaSustava : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Lists every placement record unfiltered. Its Id-prefixed entries are parsed by
                // StrSmjestajDijelaSustava, like the other lookup combos.
                List<SmjestajDijelaSustava> list = SmjestajDijelaSustava_Collection.Instance.GetList<SmjestajDijelaSustava>();
                string[] values = SmjestajDijelaSustava_Collection.Instance.GetIdentifiedColumn<SmjestajDijelaSustava>("Naziv", list, "Id");
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion
    }
}
