/*
 * Models one heating system row in the V3_SustaviGrijanja table and runs its monthly energy
 * balance. Every persisted property writes its own column through ManageDB as soon as its value
 * changes. The object subscribes to the ProracunChanged events of the subsystem collections and of
 * its owning TermotehnickiSustav, and any change that belongs to it triggers a full recalculation.
 * AzurirajProracun first turns the hourly ventilation heater, cooler and humidifier data into
 * monthly values. It then iterates: room (Sobni) and ventilation (GViK) emission demand flows
 * through emission, distribution, storage and generation subsystems, and the losses that can be
 * recovered are fed back into the next pass. Each pass is recorded as an IteracijaProracuna, and
 * the loop stops once January's Q_HW_gen_in settles within 0.01 or after 100 passes.
 */
using Basics;
using Proracuni.KlimatskiPodaci;
using DataBase;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav
{    
    /// <summary>
    /// Acts as an ISustavTS that is purely a heating system. The heating flag is fixed true and the
    /// GViK and ventilation flags are fixed false, so the heating branch of the iterative
    /// calculation always runs.
    /// </summary>
    public class SustavGrijanja : Logika, ISustavTS, IDatabaseObject
    {
        #region Konstante
        /// <summary>
        /// Marker value -1, used in the limits below to mean that the count has no upper bound.
        /// </summary>
        public const Int32 OZNAKA_NEOGRANICENOG_BROJA = -1;
        /// <summary>
        /// ChkMogucnostDodavanjaNovogKotla compares the boiler count of this system's generation
        /// subsystem against the heating limit. Adding is refused once the count reaches 2.
        /// </summary>
        public const Int32 MAKSIMALNI_BROJ_KOTLOVA_SUSTAVA_GRIJANJA = 2;
        public const Int32 MAKSIMALNI_BROJ_KOTLOVA_SUSTAVA_PTV = 2;

        /// <summary>
        /// ChkMogucnostDodavanjaNoveDizaliceTopline refuses a second heat pump, because the check
        /// is count &gt;= 1.
        /// </summary>
        public const Int32 MAKSIMALNI_BROJ_DIZALICA_TOPLINE_SUSTAVA_GRIJANJA = 1;
        public const Int32 MAKSIMALNI_BROJ_DIZALICA_TOPLINE_SUSTAVA_PTV = 1;

        /// <summary>
        /// ChkMogucnostDodavanjaNovogSolarnogSustava applies the same &gt;= comparison, so only one
        /// solar system fits.
        /// </summary>
        public const Int32 MAKSIMALNI_BROJ_SOLARNIH_SUSTAVA_GRIJANJA = 1;
        public const Int32 MAKSIMALNI_BROJ_SOLARNIH_SUSTAVA_PTV = 1;

        /// <summary>
        /// A limit of 0 allows no gas or electric tanks of this kind in a heating system. The PTV
        /// counterparts take the unlimited marker instead.
        /// </summary>
        public const Int32 MAKSIMALNI_BROJ_DGA_PLINSKIH_SPREMNIKA_SUSTAVA_GRIJANJA = 0;
        public const Int32 MAKSIMALNI_BROJ_DGA_PLINSKIH_SPREMNIKA_SUSTAVA_PTV = OZNAKA_NEOGRANICENOG_BROJA;
        public const Int32 MAKSIMALNI_BROJ_DGA_ELEKTRICNIH_SPREMNIKA_SUSTAVA_GRIJANJA = 0;
        public const Int32 MAKSIMALNI_BROJ_DGA_ELEKTRICNIH_SPREMNIKA_SUSTAVA_PTV = OZNAKA_NEOGRANICENOG_BROJA;
        #endregion

        #region Kategorije
        /// <summary>
        /// Category name that groups the browsable properties in the property grid. The numeric
        /// prefix fixes where the group falls in the sorted order.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        #endregion

        #region Polja
        /// <summary>
        /// Public backing field of ProracunAzuran. Writing it directly skips the property's change
        /// comparison.
        /// </summary>
        public bool _proracunAzuran;

        /// <summary>
        /// Row key. It comes from GetLastInsertedId after an insert, or from FillObject when
        /// loading, and stays 0 until then.
        /// </summary>
        private Int32 _id;
        /// <summary>
        /// Owning system. Almost every computed value is read through it, so it must be set before
        /// SubscribeEvents runs or any calculation starts.
        /// </summary>
        private TermotehnickiSustav _termotehnickiSustav;
        /// <summary>
        /// Filled only by the constructor that receives a configuration. Nothing else in this class
        /// reads or writes it.
        /// </summary>
        private KonfiguracijaSustava _konfiguracijaSustava;
        /// <summary>
        /// History of the passes of the iterative calculation. It is created on first access
        /// through IteracijeProracuna.
        /// </summary>
        private List<IteracijaProracuna> _iteracijeProracuna;

        //Postavke sustava grijanja
        private String _naziv;
        /// <summary>
        /// Presence flags are stored as 0/1 integers because they are database columns. The boolean
        /// Chk properties below convert them, and any nonzero stored value reads as true.
        /// </summary>
        private Int32 _chkSadrziPodsustavPredaje;
        private Int32 _chkSadrziPodsustavRazvoda;
        private Int32 _chkSadrziPodsustavSpremnika;
        private Int32 _chkSadrziPodsustavProizvodnje;
        private Int32 _chkSadrziPodsustavRazvodaPTV;
        private Int32 _chkSadrziPodsustavSpremnikaPTV;
        /// <summary>
        /// Annual totals, each the sum of the twelve monthly values written by
        /// Azuriraj_Q_heater_cool_steam.
        /// </summary>
        private double _q_heater;
        private double _q_cool;
        private double _q_steam;
        /// <summary>
        /// Month-indexed arrays, with January at index 0. The _day arrays hold the 24-hour sum for
        /// a representative day, and the _m arrays hold that day scaled to the month.
        /// </summary>
        private Double[] _q_heater_m = new Double[12];
        private Double[] _q_heater_day = new Double[12];
        private Double[] _q_cool_m = new Double[12];
        private Double[] _q_cool_day = new Double[12];
        private Double[] _q_steam_day = new Double[12];
        private Double[] _q_steam_m = new Double[12];

        /// <summary>
        /// Monthly values filled element by element by Azuriraj_T_uk from the ventilation Tv_mech_H
        /// data.
        /// </summary>
        private float[] _t_uk_H = new float[12];
        #endregion

        #region Properties

        /// <summary>
        /// Hidden from every browser view. It only supplies the fixed display label of this object
        /// type.
        /// </summary>
        [Browsable(false)]
        [GlavniProjektVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                // Constant label, independent of the user-editable Naziv.
                return "Sustav grijanja";
            }
        }

        /// <summary>
        /// Set to true at the end of AzurirajMjesecniIterativniProracun. The setter raises no
        /// change notification and writes nothing to the database.
        /// </summary>
        [Browsable(false)]
        public bool ProracunAzuran
        {
            get { return _proracunAzuran; }
            set
            {
                if (_proracunAzuran != value)
                {
                    _proracunAzuran = value;
                }
            }
        }

        #region Opće

        /// <summary>
        /// Marked as the auto-increment primary key for ManageDB. The private setter means only
        /// this class assigns it, and a real change raises OnPropertyValueChanged.
        /// </summary>
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        [AutoIncrement(true)]
        [Browsable(true), GlavniProjektVisible(true), EnergetskiCertifikatVisible(true)]
        public Int32 Id
        {
            get { return _id; }
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Read-only text shown in the browser component. Writing it selects the owning system by
        /// its list position.
        /// </summary>
        [DefaultValue("")]
        [Description("Termotehnički sustav kojem pripada sustav grijanja.")]
        [DisplayName("Termotehnički sustav")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        //
        // Koristi se samo za prikaz sustava u browser komponenti.
        //
        public string StrTermotehnickiSustav
        {
            get
            {
                // Returns an empty string rather than throwing when no owning system is attached.
                if (TermotehnickiSustav != null)
                    return TermotehnickiSustav.Naziv;
                else
                    return "";
            }
            set
            {
                // The text must start with a one-based number followed by a colon; for example "3:
                // Naziv" gives index 2. Text without a colon, or with a non-numeric prefix, makes
                // Substring or Convert.ToInt32 throw.
                int index = (System.Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1);
                // Goes through the TermotehnickiSustav setter, so the new link is also written to
                // the database.
                TermotehnickiSustav = Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance[index];
            }
        }

        /// <summary>
        /// Persisted foreign-key column. It reads 0 when no system is attached.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public Int32 IdTermotehnickiSustavi
        {
            get
            {
                if (TermotehnickiSustav != null)
                    return TermotehnickiSustav.Id;
                else
                    return 0;
            }
            set
            {
                // Also routed through the TermotehnickiSustav setter, so a lookup by id both
                // replaces the reference and updates the column.
                TermotehnickiSustav = Proracuni.TermotehnickiSustav.TermotehnickiSustavCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public TermotehnickiSustav TermotehnickiSustav
        {
            get { return _termotehnickiSustav; }
            set
            {
                // The reference comparison keeps repeated assignments of the same system from
                // issuing redundant update statements.
                if (_termotehnickiSustav != value)
                {
                    _termotehnickiSustav = value;
                    OnPropertyValueChanged();
                    // Writes only the IdTermotehnickiSustavi column, whose value is derived from
                    // the system just assigned.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTermotehnickiSustavi"));
                }
            }
        }

        /// <summary>
        /// Always true. AzurirajMjesecniIterativniProracun tests it before running the heating
        /// loop, and the setter discards any value.
        /// </summary>
        [Browsable(false)]
        public bool ChkIsSustavGrijanja { get { return true; } set { } }

        /// <summary>
        /// Always false for this class, and assignments are ignored.
        /// </summary>
        [Browsable(false)]
        public bool ChkIsSustavGViK { get { return false; } set { } }

        /// <summary>
        /// Each real change issues a single-column update at once, so the database mirrors the flag
        /// without any separate save step.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public Int32 SadrziPodsustavPredaje
        {
            get { return _chkSadrziPodsustavPredaje; }
            set
            {
                if (_chkSadrziPodsustavPredaje != value)
                {
                    _chkSadrziPodsustavPredaje = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SadrziPodsustavPredaje"));
                }
            }
        }
        /// <summary>
        /// Boolean view of SadrziPodsustavPredaje for checkbox binding.
        /// </summary>
        [Browsable(false)]
        public bool ChkSadrziPodsustavPredaje
        {
            // Only a stored 0 reads as false. A value such as 2 loaded from the database still
            // reads as true.
            get { if (SadrziPodsustavPredaje == 0) return false; else return true; }
            set
            {
                // Maps false to 0 and true to 1. Both this check and the integer setter compare,
                // so setting the same state twice never sends an update.
                Int32 chkValue;
                if (value == false)
                    chkValue = 0;
                else
                    chkValue = 1;

                if (SadrziPodsustavPredaje != chkValue)
                    SadrziPodsustavPredaje = chkValue;
            }
        }

        /// <summary>
        /// Same 0/1 persistence pattern, written to the SadrziPodsustavRazvoda column.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public Int32 SadrziPodsustavRazvoda
        {
            get { return _chkSadrziPodsustavRazvoda; }
            set
            {
                if (_chkSadrziPodsustavRazvoda != value)
                {
                    _chkSadrziPodsustavRazvoda = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SadrziPodsustavRazvoda"));
                }
            }
        }

        /// <summary>
        /// Boolean view over SadrziPodsustavRazvoda. Any nonzero stored value counts as present.
        /// </summary>
        [Browsable(false)]
        public bool ChkSadrziPodsustavRazvoda
        {
            get { if (SadrziPodsustavRazvoda == 0) return false; else return true; }
            set
            {
                Int32 chkValue;
                if (value == false)
                    chkValue = 0;
                else
                    chkValue = 1;

                if (SadrziPodsustavRazvoda != chkValue)
                    SadrziPodsustavRazvoda = chkValue;
            }
        }

        /// <summary>
        /// Persisted flag for the hot-water distribution subsystem, following the same
        /// write-on-change rule.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public Int32 SadrziPodsustavRazvodaPTV
        {
            get { return _chkSadrziPodsustavRazvodaPTV; }
            set
            {
                if (_chkSadrziPodsustavRazvodaPTV != value)
                {
                    _chkSadrziPodsustavRazvodaPTV = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SadrziPodsustavRazvodaPTV"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkSadrziPodsustavRazvodaPTV
        {
            get { if (SadrziPodsustavRazvodaPTV == 0) return false; else return true; }
            set
            {
                Int32 chkValue;
                if (value == false)
                    chkValue = 0;
                else
                    chkValue = 1;

                if (SadrziPodsustavRazvodaPTV != chkValue)
                    SadrziPodsustavRazvodaPTV = chkValue;
            }
        }

        /// <summary>
        /// Persisted flag for the heating storage subsystem, following the same write-on-change
        /// rule.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public Int32 SadrziPodsustavSpremnika
        {
            get { return _chkSadrziPodsustavSpremnika; }
            set
            {
                if (_chkSadrziPodsustavSpremnika != value)
                {
                    _chkSadrziPodsustavSpremnika = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SadrziPodsustavSpremnika"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkSadrziPodsustavSpremnika
        {
            get { if (SadrziPodsustavSpremnika == 0) return false; else return true; }
            set
            {
                Int32 chkValue;
                if (value == false)
                    chkValue = 0;
                else
                    chkValue = 1;

                if (SadrziPodsustavSpremnika != chkValue)
                    SadrziPodsustavSpremnika = chkValue;
            }
        }

        /// <summary>
        /// Persisted flag for the hot-water storage subsystem, following the same write-on-change
        /// rule.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public Int32 SadrziPodsustavSpremnikaPTV
        {
            get { return _chkSadrziPodsustavSpremnikaPTV; }
            set
            {
                if (_chkSadrziPodsustavSpremnikaPTV != value)
                {
                    _chkSadrziPodsustavSpremnikaPTV = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SadrziPodsustavSpremnikaPTV"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkSadrziPodsustavSpremnikaPTV
        {
            get { if (SadrziPodsustavSpremnikaPTV == 0) return false; else return true; }
            set
            {
                Int32 chkValue;
                if (value == false)
                    chkValue = 0;
                else
                    chkValue = 1;

                if (SadrziPodsustavSpremnikaPTV != chkValue)
                    SadrziPodsustavSpremnikaPTV = chkValue;
            }
        }

        /// <summary>
        /// Persisted flag for the generation subsystem. The three ChkMogucnostDodavanja methods
        /// test it before looking up that subsystem.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public Int32 SadrziPodsustavProizvodnje
        {
            get { return _chkSadrziPodsustavProizvodnje; }
            set
            {
                if (_chkSadrziPodsustavProizvodnje != value)
                {
                    _chkSadrziPodsustavProizvodnje = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SadrziPodsustavProizvodnje"));
                }
            }
        }

        /// <summary>
        /// When this reads false, every ChkMogucnostDodavanja method returns false without
        /// searching the generation collection.
        /// </summary>
        [Browsable(false)]
        public bool ChkSadrziPodsustavProizvodnje
        {
            get { if (SadrziPodsustavProizvodnje == 0) return false; else return true; }
            set
            {
                Int32 chkValue;
                if (value == false)
                    chkValue = 0;
                else
                    chkValue = 1;

                if (SadrziPodsustavProizvodnje != chkValue)
                    SadrziPodsustavProizvodnje = chkValue;
            }
        }

        /// <summary>
        /// Fixed false, and assignments are discarded.
        /// </summary>
        [Browsable(false)]
        public bool ChkSadrziPodsustavVentilacije { get { return false; } set { } }

        /// <summary>
        /// K_v is the share of heat delivered through heated air. Any value below 1 leaves part of
        /// the load for the room system; for example, 0.4 gives true and 1.0 gives false.
        /// TermotehnickiSustav must be non-null.
        /// </summary>
        [Browsable(false)]
        public bool PostojiSobniSustav
        {
            get
            {
                if (TermotehnickiSustav.K_v < 1f)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True when the owning system's mechanical ventilation is marked present. This enables the
        /// GViK branch of the iteration.
        /// </summary>
        [Browsable(false)]
        public bool PostojiGVIKSustav
        {
            get { return TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ChkPrisutnaBool; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that writes an element changes this
        /// object's monthly values directly.
        /// </summary>
        [Browsable(false)]
        public Double[] Q_heater_m
        {
            get { return _q_heater_m; }
        }

        [Browsable(false)]
        public Double[] Q_heater_day
        {
            get { return _q_heater_day; }
        }

        [Browsable(false)]
        public Double[] Q_cool_m
        {
            get { return _q_cool_m; }
        }

        [Browsable(false)]
        public Double[] Q_cool_day
        {
            get { return _q_cool_day; }
        }

        [Browsable(false)]
        public Double[] Q_steam_m
        {
            get { return _q_steam_m; }
        }

        [Browsable(false)]
        public Double[] Q_steam_day
        {
            get { return _q_steam_day; }
        }

        /// <summary>
        /// Annual cooling total set by Azuriraj_Q_heater_cool_steam. Only a real change raises
        /// OnPropertyValueChanged.
        /// </summary>
        [Browsable(false)]
        public double Q_cool
        {
            get { return _q_cool; }
            set
            {
                if (_q_cool != value)
                {
                    _q_cool = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// User-editable name, persisted as its own column.
        /// </summary>
        [DefaultValue("Sustav grijanja")]
        [DisplayName("Naziv")]
        [Description("Naziv termotehničkog sustava.")]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        [ReadOnly(false), Browsable(true)]
        public string Naziv
        {
            get
            {
                // An empty stored name shows the default text. A stored null is not equal to "",
                // so it is returned as null.
                if (_naziv == "")
                    return "Sustav grijanja";
                else
                    return _naziv;
            }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    // The change notification fires before the column update is issued.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Number of heating-season days, read live from the owning system's hourly calculation.
        /// </summary>
        [Browsable(false)]
        public double Dg { get { return TermotehnickiSustav.PotrebnaEnergija.SatniProracun.D_UnutarSezone; } }
        [Browsable(true), Description("Broj dana unutar sezone grijanja, d<sub>grijanje</sub> [dan].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [DisplayName("d g")]
        public String StrDg
        {
            // Formatted with two decimals in the current culture. The DefaultValue "0,00" matches
            // a culture that uses a decimal comma.
            get { return String.Format("{0:0.00}", Dg); }
        }

        /// <summary>
        /// Number of days outside the heating season, from the same hourly calculation.
        /// </summary>
        [Browsable(false)]
        public double Dng { get { return TermotehnickiSustav.PotrebnaEnergija.SatniProracun.D_IzvanSezone; } }
        [DefaultValue("0,00")]
        [Description("Broj dana izvan sezone grijanja, d<sub>izv.grijanja</sub> [dan].")]
        [DisplayName("d ng")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public String StrDng
        {
            get { return String.Format("{0:0.00}", Dng); }
        }

        [DisplayName("t d")]
        [Description("Dnevni broj sati rada sustava t<sub>d</sub>.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public String StrT_d
        {
            // Read live from the zone of the owning system, so it reflects the current zone
            // settings.
            get { return String.Format("{0:0.00}", TermotehnickiSustav.Zona.ZonaT_d); }
        }

        [DisplayName("d use,tj"), Browsable(true), Description("Broj dana rada sustava u tjednu d<sub>use,tj</sub>.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        public String StrD_use_tj
        {
            get { return String.Format("{0:0.00}", TermotehnickiSustav.Zona.ZonaD_use_tj); }
        }

        /// <summary>
        /// This system's share of the zone's heating need, taken from
        /// TermotehnickiSustav.Q_H_nd_udio.
        /// </summary>
        [Browsable(false)]
        public double Q_H_nd
        {
            get { return TermotehnickiSustav.Q_H_nd_udio; }
        }
        [Browsable(true), DisplayName("Q H,nd"), Description("Ukupna potrebna toplinska energija za grijanje zone pri kontinuiranom/nekontinuiranom radu u periodu grijanja, Q <sub>H,nd</sub> [kWh/a].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        public String StrQ_H_nd
        {
            get { return String.Format("{0:0.00}", Q_H_nd); }
        }

        /// <summary>
        /// Annual ventilation heater energy. The iterative calculation uses the monthly Q_heater_m
        /// values rather than this total.
        /// </summary>
        [Browsable(false)]
        public double Q_heater
        {
            get { return _q_heater; }
            set
            {
                if (_q_heater != value)
                {
                    _q_heater = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Annual humidifier steam energy, summed from Q_steam_m.
        /// </summary>
        [Browsable(false)]
        public double Q_steam
        {
            get { return _q_steam; }
            set
            {
                if (_q_steam != value)
                {
                    _q_steam = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Display string for the annual heater total, with two decimals.
        /// </summary>
        [Browsable(true), DisplayName("Q heater"), Description("Ukupna potrebna toplinska energija u sustavu mehaničke ventilacije, Q <sub>heater</sub> [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        public String StrQ_heater
        {
            get { return String.Format("{0:0.00}", Q_heater); }
        }

        [DisplayName("Q steam"), ReadOnly(false), Description("Ukupna toplinska energija na ovlaživaču, Q <sub>steam</sub> [kWh].")]
        [Browsable(true), DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        public String StrQ_steam
        {
            get { return String.Format("{0:0.00}", Q_steam); }
        }

        /// <summary>
        /// After a completed calculation the list is ordered newest first, because it is reversed
        /// once the loop ends.
        /// </summary>
        [Browsable(false)]
        public List<IteracijaProracuna> IteracijeProracuna
        {
            get
            {
                if (_iteracijeProracuna == null)
                    _iteracijeProracuna = new List<IteracijaProracuna>();

                return _iteracijeProracuna;
            }
        }

        /// <summary>
        /// The private setter replaces the array only when the reference differs. Azuriraj_T_uk
        /// fills the existing array in place.
        /// </summary>
        [Browsable(false)]
        public float[] T_uk_H { get => _t_uk_H; private set { if (_t_uk_H != value) _t_uk_H = value; } }

        #endregion
        #endregion

        #region Events

        /// <summary>
        /// Raised once at the end of each iterative calculation, so that dependants can react to
        /// the new results.
        /// </summary>
        public event EventHandler ProracunChanged;

        private void OnProracunChanged()
        {
            // Nothing is raised when there are no subscribers, or while the application is loading
            // from a file.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingFromFile)
            {
                // Passes null as the event arguments. Handlers must not rely on e.
                ProracunChanged(this, null);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new heating system and immediately inserts its row.
        /// </summary>
        public SustavGrijanja(TermotehnickiSustav termotehnickiSustav)
        {
            // SetupFields runs first, so the table name and the default empty Naziv are in place
            // when the object is handed to CreateSQLInsert.
            SetupFields();
            // Assigned to the field rather than the property, so that no update statement runs
            // against a row that has not been inserted yet.
            _termotehnickiSustav = termotehnickiSustav;
            // convert to SQL statement
            string SQLString = ManageDB.CreateSQLInsert(this);
            // The new row's id is then read back with GetLastInsertedId. This assumes no other
            // insert happens on the same connection in between.
            ManageDB.ExecuteNonQuery(SQLString);
            // now get back the new ID of the last inserted object to update the ObjectId
            _id = ManageDB.GetLastInsertedId();

            // Subscribing comes last because the handlers and SubscribeEvents itself use
            // TermotehnickiSustav, which must already be set.
            SubscribeEvents();
        }

        /// <summary>
        /// A call that passes only the system binds to the constructor above, so this one is
        /// reached only when a configuration argument is given.
        /// </summary>
        public SustavGrijanja(TermotehnickiSustav termotehnickiSustav, KonfiguracijaSustava konfiguracijaSustava = null)
        {
            SetupFields();
            _termotehnickiSustav = termotehnickiSustav;
            _konfiguracijaSustava = konfiguracijaSustava;
            // convert to SQL statement
            string SQLString = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQLString);
            // now get back the new ID of the last inserted object to update the ObjectId
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        /// <summary>
        /// Loads an existing row by id. If no row matches, the fields keep the defaults from
        /// SetupFields.
        /// </summary>
        public SustavGrijanja(Int32 Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            // Only the first row returned is read into the object.
            if (dr.Read())
                FillObject(dr);
            dr.Close();
            SubscribeEvents();
        }

        /// <summary>
        /// The caller must have positioned the reader on a row already, because FillObject reads
        /// the current row without calling Read.
        /// </summary>
        public SustavGrijanja(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Hands the current row to the base class InitializeObject and rethrows any failure
        /// unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Unsubscribes first, so that the static collection events stop calling this object. Then
        /// the row of objectToDispose is deleted. Setting the parameter to null only clears the
        /// local copy.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// The table name set here is used directly by the id constructor's SELECT.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "V3_SustaviGrijanja";
            // assign default values
            _naziv = "";
        }

        /// <summary>
        /// Hooks the static ProracunChanged events of the subsystem and energy-need collections,
        /// plus the instance event of the owning system. Each handler filters for objects that
        /// belong to this system before it recalculates.
        /// </summary>
        private void SubscribeEvents()
        {
            PodsustavPredajeCollection.ProracunChanged += PodsustavPredajeCollection_ProracunChanged;
            PodsustavRazvodaCollection.ProracunChanged += PodsustavRazvodaCollection_ProracunChanged;
            PodsustavRazvodaPTVCollection.ProracunChanged += PodsustavRazvodaPTVCollection_ProracunChanged;
            PodsustavProizvodnjeCollection.ProracunChanged += PodsustavProizvodnjeCollection_ProracunChanged;
            // This is an instance event, so TermotehnickiSustav must be non-null here, and the
            // same instance must still be attached when UnsubscribeEvents removes the handler.
            TermotehnickiSustav.ProracunChanged += TermotehnickiSustav_ProracunChanged;
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged += AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;
            KlimakomoraCollection.ProracunChanged += KlimakomoraCollection_ProracunChanged;
            PodsustavRazvodaZrakaCollection.ProracunChanged += PodsustavRazvodaZrakaCollection_ProracunChanged;
            PotrebnaEnergija.PotrebnaEnergijaCollection.ProracunChanged += PotrebnaEnergijaCollection_ProracunChanged;
            PotrebnaEnergijaPTV_Collection.ProracunChanged += PotrebnaEnergijaPTV_Collection_ProracunChanged;
            SustavPripremePTVCollection.ProracunChanged += SustavPripremePTVCollection_ProracunChanged;
        }

        /// <summary>
        /// Must mirror SubscribeEvents exactly. The static events hold a reference to this object,
        /// so it stays reachable and keeps recalculating until every handler has been removed.
        /// </summary>
        public void UnsubscribeEvents()
        {
            PodsustavPredajeCollection.ProracunChanged -= PodsustavPredajeCollection_ProracunChanged;
            PodsustavRazvodaCollection.ProracunChanged -= PodsustavRazvodaCollection_ProracunChanged;
            PodsustavRazvodaPTVCollection.ProracunChanged -= PodsustavRazvodaPTVCollection_ProracunChanged;
            PodsustavProizvodnjeCollection.ProracunChanged -= PodsustavProizvodnjeCollection_ProracunChanged;
            TermotehnickiSustav.ProracunChanged -= TermotehnickiSustav_ProracunChanged;
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged -= AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;
            KlimakomoraCollection.ProracunChanged -= KlimakomoraCollection_ProracunChanged;
            PodsustavRazvodaZrakaCollection.ProracunChanged -= PodsustavRazvodaZrakaCollection_ProracunChanged;
            PotrebnaEnergija.PotrebnaEnergijaCollection.ProracunChanged -= PotrebnaEnergijaCollection_ProracunChanged;
            PotrebnaEnergijaPTV_Collection.ProracunChanged -= PotrebnaEnergijaPTV_Collection_ProracunChanged;
            SustavPripremePTVCollection.ProracunChanged -= SustavPripremePTVCollection_ProracunChanged;
        }

        /// <summary>
        /// The order matters. The monthly heater and steam values seed the first iteration, so they
        /// must be fresh before the iterative calculation starts.
        /// </summary>
        public void AzurirajProracun()
        {
            // Recomputes Q_heater_m, Q_steam_m and Q_cool_m from the ventilation scheme's hourly
            // data.
            Azuriraj_Q_heater_cool_steam();
            // Fills T_uk_H before the iteration runs.
            Azuriraj_T_uk();
            AzurirajMjesecniIterativniProracun();
        }

        /// <summary>
        /// Mjesečni iterativni proračun.
        /// Sustav kreće u iterativan proračun koji se izvodi sve dok se razlika vrijednosti Q_HW_gen_in između dvije uzastopne iteracije
        /// ne smanji na 0,01 kWh.
        /// </summary>
        private void AzurirajMjesecniIterativniProracun()
        {
            // Raised for the whole run and cleared just before ProracunChanged fires at the end.
            TermotehnickiSustav.PokrenutIterativniProracun = true;

            //pozvati proizvodnju sa novim ulaznim veličinama
            //Proizvodna Sprema -> Razvdni Sustav Predaje -> Predajni Sustav -> Razvodni Sustav Ptv -> Proizvodnja Ptv - Spremnik Ptv

            #region Podsustavi
            PodsustavPredaje predaja = PodsustavPredajeCollection.Instance.GetList<PodsustavPredaje>().Find(predaja1 => predaja1.SustavGrijanja == this);
            // Each Find returns the first subsystem linked to this heating system, or null. A null
            // subsystem means every step that needs it is skipped.
            PodsustavPredajeGViK predaja_GVIK = PodsustavPredajeGViKCollection.Instance.GetList<PodsustavPredajeGViK>().Find(_predaja => _predaja.SustavGrijanja == this);
            PodsustavRazvodaZraka razvodZraka = PodsustavRazvodaZrakaCollection.Instance.GetList<PodsustavRazvodaZraka>().Find(_razvodZraka => _razvodZraka.SustavGrijanja == this);
            Klimakomora klimakomora = KlimakomoraCollection.Instance.GetList<Klimakomora>().Find(_klimakomora => _klimakomora.SustavGrijanja == this);
            PodsustavRazvoda razvod = PodsustavRazvodaCollection.Instance.GetList<PodsustavRazvoda>().Find(_razvod => _razvod.SustavGrijanja == this);
            PodsustavRazvodaPTV razvodPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(_razvodPTV => _razvodPTV.SustavGrijanja == this);
            PodsustavProizvodnje proizvodnja = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(_proizvodnja => _proizvodnja.SustavGrijanja == this);
            // Storage type 0 is the heating tank and is cast to the heating class. If an element
            // of another class matches, the cast throws InvalidCastException.
            AkumulacijskiSpremnikToplineGrijanje spremnikGrijanja = (AkumulacijskiSpremnikToplineGrijanje)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>()
                                                                                                                             .Find(spremnik => spremnik.SustavGrijanja == this && spremnik.TipPodsustavaSpremnika == 0);
            // Storage type 1 is this system's own hot-water tank.
            AkumulacijskiSpremnikToplinePTV spremnikPTV = (AkumulacijskiSpremnikToplinePTV)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>()
                                                                                                                           .Find(spremnik => spremnik.SustavGrijanja == this && spremnik.TipPodsustavaSpremnika == 1);
            // The hot-water preparation system is matched by the owning TermotehnickiSustav, not
            // by this heating system.
            SustavPripremePTV sustavPripremePTV = SustavPripremePTVCollection.Instance.GetList<SustavPripremePTV>().Find(priprema => priprema.TermotehnickiSustav == TermotehnickiSustav);
            // If sustavPripremePTV is null, these lookups match subsystems that have no
            // preparation system. Their results are used only when a preparation system was found.
            PodsustavRazvodaPTV razvodPTVPriprema = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(_razvodPTV => _razvodPTV.SustavPripremePTV == sustavPripremePTV);
            PodsustavProizvodnje proizvodnjaPriprema = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(_proizvodnja => _proizvodnja.SustavPripremePTV == sustavPripremePTV);
            AkumulacijskiSpremnikToplinePTV spremnikPriprema = (AkumulacijskiSpremnikToplinePTV)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>()
                                                                                                                           .Find(spremnik => spremnik.SustavPripremePTV == sustavPripremePTV && 
                                                                                                                                                             spremnik.TipPodsustavaSpremnika == 1);
            #endregion

            double eta_H_gn_avg = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Eta_H_gn_avg;
            
            #region Iterativni proracun
            // Always true for this class, so the loop below always runs.
            if (ChkIsSustavGrijanja)
            {
                // This system's monthly share of the zone's heating need. It is the starting point
                // for room-system demand.
                float[] Q_H_nd_m = TermotehnickiSustav.Q_H_nd_m_udio;

                // All of these arrays are declared outside the loop on purpose. The values left by
                // one pass, especially the reductions, are what the next pass subtracts.
                double[] Q_H_ls_Sobni_m = new double[12];
                double[] Q_H_ls_GVIK_m = new double[12];
                double[] Q_H_aux_rvd_Sobni_m = new double[12];
                double[] Q_H_aux_rvd_GVIK_m = new double[12];
                double[] Q_H_ls_rbl_Sobni_m = new double[12];
                double[] Q_H_ls_rbl_GVIK_m = new double[12];
                double[] Q_H_ls_rbl_Sobni_Ukupni_m = new double[12];
                double[] Q_H_ls_rbl_GVIK_Ukupni_m = new double[12];
                double[] Q_W_ls_rbl_m = new double[12];
                double[] Q_H_aux_ls_rbl_Sobni_m = new double[12];
                double[] Q_H_aux_ls_rbl_GVIK_m = new double[12];

                // Reduced-loss results of the current pass. They are copied into the reduction
                // arrays so the following pass can subtract them.
                double[] Q_H_ls_rvd_Sobni_m = new double[12];  //temporary        
                double[] Q_H_ls_rvd_GVIK_m = new double[12];   //temporary
                double[] Q_W_aux_ls_rbl_m = new double[12];    //temporary
                double[] Q_W_ls_rvd_m = new double[12];        //temporary
                double[] Q_W_ls_rvd_Sobni_m = new double[12];  //temporary          
                double[] Q_W_ls_rvd_GVIK_m = new double[12];   //temporary

                // Emission outputs that are handed to the emission subsystems at the start of each
                // pass.
                double[] Q_H_em_out_Sobni = new double[12];
                double[] Q_H_em_out_GVIK = new double[12];
                double[] W_HW_aux_m = new double[12];

                // These stay zero during the first pass. After that, each pass replaces them with
                // the reduced recoverable losses it computed.
                double[] Q_H_dis_umanjenje_Sobni = new double[12];  //temporary
                double[] Q_H_dis_umanjenje_GVIK = new double[12];  //temporary
                double[] Q_H_gen_in_GVIK = new double[12];

                // Clearing the history makes ZaustaviIteracije count from zero. Because it stops
                // only when more than one pass exists, at least two passes always run.
                IteracijeProracuna.Clear();
                int iterationIndex = 0;
                // Ends when January's Q_HW_gen_in changes by no more than 0.01 between the last
                // two passes, or when 100 passes have been recorded.
                while (!ZaustaviIteracije(IteracijeProracuna))
                {
                    // One-based pass number. It is stored in each IteracijaProracuna, and the
                    // value 1 selects the seeding branch.
                    iterationIndex++;

                    //1
                    if (iterationIndex == 1)
                    {
                        /* Prva iteracija:
                         * Pobudimo čitav iterativni sustav vrijednostima Q_heater i Q_steam, pošto sustav u ovom trenutku popunjen 
                         * nulama neće dati zadovoljavajuće vrijednosti.
                         */

                        if (PostojiGVIKSustav)
                        {
                            //svi delta su jednaki nuli za prvu iteraciju na subsustav GViK
                            for (int index = 0; index < 12; ++index)
                            {
                                //Ovdje uvjet zapravo i nije potreban
                                if (Q_H_nd_m[index] > 0)
                                    Q_H_em_out_GVIK[index] = Q_heater_m[index] + Q_steam_m[index];
                                else
                                    Q_H_em_out_GVIK[index] = 0;

                                // In the first pass the air-side generation input simply equals
                                // the emission output, because no generation result exists yet to
                                // copy from.
                                Q_H_gen_in_GVIK[index] = Q_H_em_out_GVIK[index];
                            }
                        }

                        if (PostojiSobniSustav)
                        {
                            // First pass: room demand is the need minus the heater's part. For
                            // example, Q_H_nd_m 1000 and Q_heater_m 300 give 700 for that month.
                            for (int index = 0; index < 12; ++index)
                            {
                                //Ovdje uvjet zapravo i nije potreban
                                if (Q_H_nd_m[index] > 0)
                                    Q_H_em_out_Sobni[index] = Q_H_nd_m[index] - Q_heater_m[index];
                                else
                                    Q_H_em_out_Sobni[index] = 0;
                            }
                        }
                    }
                    else
                    {
                        /* Druga i svaka sljedeća iteracija */
                        if (PostojiGVIKSustav)
                        {
                            // From the second pass on, the ventilation demand drops by the reduced
                            // losses and the air-side share of hot-water losses from the previous
                            // pass.
                            for (int index = 0; index < 12; ++index)
                            {
                                //Ovdje uvjet zapravo i nije potreban
                                if (Q_H_nd_m[index] > 0)
                                {
                                    // For example, a heater value of 300, steam 50, reduction 40
                                    // and hot-water share 10 give 300 for that month.
                                    Q_H_em_out_GVIK[index] = Q_heater_m[index] + Q_steam_m[index] - Q_H_dis_umanjenje_GVIK[index] - Q_W_ls_rvd_GVIK_m[index];
                                    // Clamped at zero, so that large recovered losses can never
                                    // produce a negative demand.
                                    Q_H_em_out_GVIK[index] = Math.Max(0, Q_H_em_out_GVIK[index]);
                                }
                                else
                                    Q_H_em_out_GVIK[index] = 0;

                                // Count-1 is the previous pass here. The current pass is added
                                // only at the end of the loop, and the list is reversed only after
                                // the loop ends.
                                Q_H_gen_in_GVIK[index] = IteracijeProracuna[IteracijeProracuna.Count - 1].Q_H_gen_out_GVIK[index];
                            }
                        }

                        if (PostojiSobniSustav)
                        {
                            for (int index = 0; index < 12; ++index)
                            {
                                //Ovdje uvjet zapravo i nije potreban
                                if (Q_H_nd_m[index] > 0)
                                {
                                    // For example, need 1000, heater 300, reduction 40 and
                                    // room-side hot-water loss 10 give 650, which is then clamped
                                    // at zero.
                                    Q_H_em_out_Sobni[index] = Q_H_nd_m[index] - Q_heater_m[index] - Q_H_dis_umanjenje_Sobni[index] - Q_W_ls_rvd_Sobni_m[index];
                                    Q_H_em_out_Sobni[index] = Math.Max(0, Q_H_em_out_Sobni[index]);
                                }
                                else
                                    Q_H_em_out_Sobni[index] = 0;
                            }
                        }
                    }

                    //2 Solve emission system input Q_H_em_in_Sobni
                    if (PostojiSobniSustav && predaja != null)
                    {
                        for (int i = 0; i < 12; ++i)
                        {
                            // Writes into the emission subsystem's own array, which its
                            // AzurirajProracun then reads.
                            predaja.Q_H_em_out_m[i] = Q_H_em_out_Sobni[i];
                        }
                        // After this update, predaja.Q_H_em_in_m holds the input the emitters
                        // need. That value becomes the output of the distribution stage.
                        predaja.AzurirajProracun();
                    }

                    //6 Solve ventilation heating system input
                    if (PostojiGVIKSustav && predaja_GVIK != null && razvodZraka != null && klimakomora != null)
                    {
                        // Runs only when the ventilation emission, air distribution and
                        // air-handling unit all exist, even though only the emission subsystem is
                        // updated here.
                        for (int i = 0; i < 12; ++i)
                        {
                            predaja_GVIK.Q_H_em_out_m[i] = Q_H_em_out_GVIK[i];                           
                        }
                        predaja_GVIK.AzurirajProracun();
                    }

                    //10 Solve heat distribution system input for sobni sustav
                    double[] Q_H_em_in_Sobni = new double[12];
                    if (PostojiSobniSustav && predaja != null)
                    {
                        for (int i = 0; i < 12; ++i)
                        {
                            Q_H_em_in_Sobni[i] = predaja.Q_H_em_in_m[i];
                        }
                    }

                    if (razvod != null)
                    {
                        for (int i = 0; i < 12; ++i)
                        {
                            // The distribution output is set equal to what the emitters must
                            // receive.
                            razvod.Q_H_dis_out_m[i] = Q_H_em_in_Sobni[i];                            
                        }
                        // After this update, razvod.Q_H_dis_in_m is the heat the generator must
                        // supply to the room branch.
                        razvod.AzurirajProracun();
                    }                 

                    // The hot-water distribution is updated without new inputs from this loop. Its
                    // Q_W_dis_in_m is read later as the hot-water generation output.
                    if (razvodPTV != null)
                        razvodPTV.AzurirajProracun();

                    //10 Solve heat distribution system input for ventilation system
                    if (PostojiGVIKSustav && klimakomora != null && razvodZraka != null)
                    {
                        // The air branch needs both the air distribution and the air-handling
                        // unit. Without a ventilation emission subsystem, its output demand is
                        // zero.
                        for (int i = 0; i < 12; ++i)
                        {
                            razvodZraka.Q_H_dis_out[i] = predaja_GVIK != null ? predaja_GVIK.Q_H_em_in_m[i] : 0;
                            // This passes the generation-side input from the seeding step, or the
                            // previous pass's Q_H_gen_out_GVIK.
                            razvodZraka.Q_H_gen_out[i] = Q_H_gen_in_GVIK[i];
                        }
                        // Air distribution is updated first, then the air-handling unit.
                        // Q_H_dis_in is recomputed only after both, which is how the code orders
                        // it.
                        razvodZraka.AzurirajProracun();
                        klimakomora.AzurirajProracun();

                        razvodZraka.Azuriraj_Q_H_dis_in();
                    }


                    //13 Solve generation input for sustav grijanja
                    for (int i = 0; i < 12; ++i)
                    {
                        // The generation outputs are taken from the distribution inputs. Water
                        // distribution feeds the room branch and air distribution feeds the
                        // ventilation branch.
                        if (razvod != null && proizvodnja != null)
                            proizvodnja.Q_H_gen_out_Sobni[i] = razvod.Q_H_dis_in_m[i];

                        if (razvodZraka != null && proizvodnja != null)
                            proizvodnja.Q_H_gen_out_GVIK[i] = razvodZraka.Q_H_dis_in[i];
                    }

                    // Storage is updated before generation, so that generation works with current
                    // tank results.
                    if (spremnikGrijanja != null)
                        spremnikGrijanja.AzurirajProracun();

                    if (spremnikPTV != null)
                        spremnikPTV.AzurirajProracun();

                    // Hot-water generation output equals the energy entering the hot-water
                    // distribution.
                    if (razvodPTV != null && proizvodnja != null)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            proizvodnja.Q_W_gen_out_m[i] = razvodPTV.Q_W_dis_in_m[i];
                        }
                    }

                    // Runs only after all of its outputs for this pass have been set.
                    if (proizvodnja != null)
                        proizvodnja.AzurirajProracun();

                    // The generation losses are split by K_v: the room branch takes 1-K_v and the
                    // air branch takes K_v.
                    Q_H_ls_Sobni_m = Izracunaj_Q_H_ls_m(predaja, razvod, razvodPTV, proizvodnja, TermotehnickiSustav.K_v);
                    Q_H_ls_GVIK_m = Izracunaj_Q_H_ls_m_GVIK(razvodZraka, klimakomora, proizvodnja, TermotehnickiSustav.K_v);

                    Q_H_aux_rvd_Sobni_m = Izracunaj_Q_H_aux_rvd_m(predaja, razvod, razvodPTV, proizvodnja, TermotehnickiSustav.K_v);
                    Q_H_aux_rvd_GVIK_m = Izracunaj_Q_H_aux_rvd_m_GVIK(razvodZraka, klimakomora, proizvodnja, TermotehnickiSustav.K_v);

                    // The recoverable parts of the losses feed the gain-to-loss ratio below.
                    Q_H_ls_rbl_Sobni_m = Izracunaj_Q_H_ls_rbl_m(predaja, razvod, proizvodnja, spremnikGrijanja, TermotehnickiSustav.K_v);
                    Q_H_ls_rbl_GVIK_m = Izracunaj_Q_H_ls_rbl_m_GVIK(razvodZraka, klimakomora, proizvodnja, TermotehnickiSustav.K_v);

                    // Recoverable hot-water losses come from the preparation system's subsystems
                    // when one exists. Otherwise they come from this system's own hot-water
                    // subsystems.
                    if(sustavPripremePTV != null)
                    {
                        Q_W_ls_rbl_m = Izracunaj_Q_W_ls_rbl_m(razvodPTVPriprema, proizvodnjaPriprema, spremnikPriprema);
                        Q_W_aux_ls_rbl_m = Izracunaj_Q_W_aux_ls_rbl_m(razvodPTVPriprema, proizvodnjaPriprema);
                    }
                    else
                    {
                        Q_W_ls_rbl_m = Izracunaj_Q_W_ls_rbl_m(razvodPTV, proizvodnja, spremnikPTV);
                        Q_W_aux_ls_rbl_m = Izracunaj_Q_W_aux_ls_rbl_m(razvodPTV, proizvodnja);
                    }


                    Q_H_aux_ls_rbl_Sobni_m = Izracunaj_Q_H_aux_ls_rbl_m(predaja, razvod, proizvodnja, TermotehnickiSustav.K_v);
                    Q_H_aux_ls_rbl_GVIK_m = Izracunaj_Q_H_aux_ls_rbl_m_GVIK(klimakomora, proizvodnja, TermotehnickiSustav.K_v);

                    // Combines heat and auxiliary recoverable losses for each month.
                    for (int i = 0; i < 12; ++i)
                    {
                        //E - izlazi iz podsustava
                        Q_H_ls_rbl_Sobni_Ukupni_m[i] = Q_H_ls_rbl_Sobni_m[i] + Q_H_aux_ls_rbl_Sobni_m[i];
                        Q_H_ls_rbl_GVIK_Ukupni_m[i] = Q_H_ls_rbl_GVIK_m[i] + Q_H_aux_ls_rbl_GVIK_m[i];
                        // Adding in place does not build up over passes, because Q_W_ls_rbl_m is
                        // replaced by a new array from Izracunaj_Q_W_ls_rbl_m in every pass.
                        Q_W_ls_rbl_m[i] = Q_W_ls_rbl_m[i] + Q_W_aux_ls_rbl_m[i];
                    }

                    // Total auxiliary electricity per month, recorded for this pass only.
                    W_HW_aux_m = Izracunaj_W_H_aux(predaja, razvodZraka, razvod, razvodPTV, klimakomora, proizvodnja);

                    // Monthly heat transfer and monthly gains are computed for the zone, and both
                    // share the same d_use_tj/7 and L_H_m scaling.
                    double[] Q_H_ht_m = Izracunaj_Q_H_ht();
                    double[] Q_H_gn_m = Izracunaj_Q_H_gn();
                    float A_H = TermotehnickiSustav.PotrebnaEnergija.A_H;
                    float[] Gama_H_m = new float[12];
                    double[] Eta_rvd_m = new double[12];
                    for (int i = 0; i < 12; ++i)
                    {
                        // The ratio counts every recoverable loss (room, air and hot water) as an
                        // extra gain on top of the solar and internal gains.
                        Gama_H_m[i] = (float)Izracunaj_Gama_H(Q_H_gn_m[i], Q_H_ht_m[i], Q_H_ls_rbl_Sobni_Ukupni_m[i] + Q_H_ls_rbl_GVIK_Ukupni_m[i] + Q_W_ls_rbl_m[i]);
                        // The utilisation factor depends on the ratio and on the parameter A_H of
                        // the energy-need calculation.
                        Eta_rvd_m[i] = Izracunaj_Eta_rvd(Gama_H_m[i], A_H);
                    }

                    for (int i = 0; i < 12; ++i)
                    {
                        // Only the utilised part of the recoverable losses reduces the next pass's
                        // emission demand.
                        Q_H_ls_rvd_Sobni_m[i] = Eta_rvd_m[i] * Q_H_ls_rbl_Sobni_Ukupni_m[i];
                        Q_H_ls_rvd_GVIK_m[i] = Eta_rvd_m[i] * Q_H_ls_rbl_GVIK_Ukupni_m[i];
                    }

                    for (int i = 0; i < 12; ++i)
                    {
                        // The hot-water reduced loss is split by K_v. For example, 100 with K_v
                        // 0.3 gives 70 for the room branch and 30 for the air branch.
                        Q_W_ls_rvd_m[i] = Eta_rvd_m[i] * Q_W_ls_rbl_m[i];
                        Q_W_ls_rvd_Sobni_m[i] = Q_W_ls_rvd_m[i] * (1 - TermotehnickiSustav.K_v);
                        Q_W_ls_rvd_GVIK_m[i] = Q_W_ls_rvd_m[i] * TermotehnickiSustav.K_v;
                    }

                    if(PostojiSobniSustav)
                    {
                        for (int index = 0; index < 12;++index)
                        {
                            // Stored for the next pass, which subtracts it from the room emission
                            // demand.
                            Q_H_dis_umanjenje_Sobni[index] = Q_H_ls_rvd_Sobni_m[index];
                        }
                    }

                    if(PostojiGVIKSustav)
                    {
                        for (int index = 0; index < 12; ++index)
                        {
                            // Stored for the next pass, which subtracts it from the ventilation
                            // emission demand.
                            Q_H_dis_umanjenje_GVIK[index] = Q_H_ls_rvd_GVIK_m[index];
                        }
                    }
                    

                    // Snapshot of this pass. CopyTo copies the values, so later passes do not
                    // change records already stored, and each target array must hold at least 12
                    // elements.
                    var _iteracijaProracuna = new IteracijaProracuna(iterationIndex);

                    // When a subsystem is missing, its fields in the record stay as
                    // IteracijaProracuna created them.
                    if (predaja != null)
                        predaja.Q_H_em_out_m.CopyTo(_iteracijaProracuna.Q_H_em_out_Sobni, 0);

                    if (predaja != null)
                        predaja.Q_H_em_in_m.CopyTo(_iteracijaProracuna.Q_H_em_in_Sobni, 0);

                    if (predaja_GVIK != null)
                        predaja_GVIK.Q_H_em_out_m.CopyTo(_iteracijaProracuna.Q_H_em_out_GVIK, 0);

                    if (predaja_GVIK != null)
                        predaja_GVIK.Q_H_em_in_m.CopyTo(_iteracijaProracuna.Q_H_em_in_GVIK, 0);

                    if (razvod != null)
                        razvod.Q_H_dis_out_m.CopyTo(_iteracijaProracuna.Q_H_dis_out_Sobni,0);

                    if (razvod != null)
                        razvod.Q_H_dis_in_m.CopyTo(_iteracijaProracuna.Q_H_dis_in_Sobni, 0);

                    if(PostojiGVIKSustav && razvodZraka != null)
                        razvodZraka.Q_H_dis_out.CopyTo(_iteracijaProracuna.Q_H_dis_out_GVIK, 0);

                    if (PostojiGVIKSustav && razvodZraka != null)
                        razvodZraka.Q_H_dis_in.CopyTo(_iteracijaProracuna.Q_H_dis_in_GVIK, 0);

                    if (razvodPTV != null)
                        razvodPTV.Q_W_m.CopyTo(_iteracijaProracuna.Q_W_dis_out, 0);

                    if (razvodPTV != null)
                        razvodPTV.Q_W_dis_in_m.CopyTo(_iteracijaProracuna.Q_W_dis_in, 0);

                    if (proizvodnja != null)
                        proizvodnja.Q_H_gen_out_Sobni.CopyTo(_iteracijaProracuna.Q_H_gen_out_Sobni, 0);

                    if (proizvodnja != null)
                        proizvodnja.Q_H_gen_out_GVIK.CopyTo(_iteracijaProracuna.Q_H_gen_out_GVIK, 0);

                    if (proizvodnja != null)
                        proizvodnja.Q_W_gen_out_m.CopyTo(_iteracijaProracuna.Q_W_gen_out, 0);

                    if (proizvodnja != null)
                        proizvodnja.Q_HW_gen_out_m.CopyTo(_iteracijaProracuna.Q_HW_gen_out, 0);

                    // Q_HW_gen_in is the series that ZaustaviIteracije compares between the last
                    // two records.
                    if (proizvodnja != null)
                        proizvodnja.Q_HW_gen_in_m.CopyTo(_iteracijaProracuna.Q_HW_gen_in, 0);

                    // Loss totals computed in this method are always recorded, whether or not the
                    // subsystems exist.
                    Q_H_ls_Sobni_m.CopyTo(_iteracijaProracuna.Q_H_ls_Sobni, 0);
                    Q_H_ls_GVIK_m.CopyTo(_iteracijaProracuna.Q_H_ls_GVIK, 0);
                    Q_H_aux_rvd_Sobni_m.CopyTo(_iteracijaProracuna.Q_H_aux_rvd_Sobni, 0);
                    Q_H_aux_rvd_GVIK_m.CopyTo(_iteracijaProracuna.Q_H_aux_rvd_GVIK, 0);
                    Q_H_ls_rbl_Sobni_m.CopyTo(_iteracijaProracuna.Q_H_ls_rbl_Sobni, 0);
                    Q_H_aux_ls_rbl_Sobni_m.CopyTo(_iteracijaProracuna.Q_H_aux_ls_rbl_Sobni, 0);
                    Q_H_ls_rbl_Sobni_Ukupni_m.CopyTo(_iteracijaProracuna.Q_H_ls_rbl_Sobni_Ukupni, 0);
                    Q_H_ls_rbl_GVIK_m.CopyTo(_iteracijaProracuna.Q_H_ls_rbl_GVIK, 0);
                    Q_H_aux_ls_rbl_GVIK_m.CopyTo(_iteracijaProracuna.Q_H_aux_ls_rbl_GVIK, 0);
                    Q_H_ls_rbl_GVIK_Ukupni_m.CopyTo(_iteracijaProracuna.Q_H_ls_rbl_GVIK_Ukupni, 0);
                    Q_W_ls_rbl_m.CopyTo(_iteracijaProracuna.Q_W_ls_rbl, 0);
                    W_HW_aux_m.CopyTo(_iteracijaProracuna.W_HW_aux, 0);
                    Eta_rvd_m.CopyTo(_iteracijaProracuna.Eta_rvd, 0);
                    Q_H_ls_rvd_Sobni_m.CopyTo(_iteracijaProracuna.Q_H_ls_rvd_Sobni, 0);
                    Q_H_ls_rvd_GVIK_m.CopyTo(_iteracijaProracuna.Q_H_ls_rvd_GVIK, 0);
                    Q_W_ls_rvd_Sobni_m.CopyTo(_iteracijaProracuna.Q_W_ls_rvd_Sobni, 0);
                    Q_W_ls_rvd_GVIK_m.CopyTo(_iteracijaProracuna.Q_W_ls_rvd_GVIK, 0);
                    // Once this record is added, the stop condition sees one more pass.
                    IteracijeProracuna.Add(_iteracijaProracuna);
                }
                // After the reversal, IteracijeProracuna[0] is the final converged pass and the
                // last element is the seeding pass.
                IteracijeProracuna.Reverse();
            }
            #endregion

            // The flag is cleared before the event fires, so handlers see the calculation as
            // finished.
            TermotehnickiSustav.PokrenutIterativniProracun = false;
            OnProracunChanged();
            // The result is marked current only after listeners have been notified.
            ProracunAzuran = true;
        }

        //Q_H_em_out_GVIK
        //Nije u upotrebi
        private double[] Izracunaj_Q_H_em_out_GViK(double[] q_heater_m, double[] q_steam_m, double q_H_ls_rvd_GVIK, float k_v, double q_W_ls_rvd)
        {
            // Monthly variant that spreads the annual loss evenly. For example, q_H_ls_rvd_GVIK
            // 120 takes 10 from every month, and the result is clamped at zero.
            double[] q_H_em_out_GVIK = new double[12];

            for (int index = 0; index < 12; ++index)
            {
                // The hot-water loss is weighted by the owning system's K_v, the share of heat
                // delivered through air.
                q_H_em_out_GVIK[index] = q_heater_m[index] + q_steam_m[index] - q_H_ls_rvd_GVIK / 12 - TermotehnickiSustav.K_v * q_W_ls_rvd / 12;

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(q_H_em_out_GVIK[index]))
                    q_H_em_out_GVIK[index] = 0;

                q_H_em_out_GVIK[index] = System.Math.Max(0, q_H_em_out_GVIK[index]);
            }

            return q_H_em_out_GVIK;
        }

        /// <summary>
        /// Room-side counterpart. It subtracts the heater part, a twelfth of the annual reduced
        /// loss and the 1-K_v share of the hot-water loss, then clamps at zero.
        /// </summary>
        private double[] Izracunaj_Q_H_em_out_sobni(float[] q_H_nd, double[] q_heater_m, double q_H_ls_rvd_sobni, float k_v, double q_W_ls_rvd)
        {
            double[] q_H_em_out_sobni = new double[12];

            for (int index = 0; index < 12; ++index)
            {
                q_H_em_out_sobni[index] = q_H_nd[index] - q_heater_m[index] - q_H_ls_rvd_sobni / 12 - (1 - TermotehnickiSustav.K_v) * q_W_ls_rvd / 12;

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(q_H_em_out_sobni[index]))
                    q_H_em_out_sobni[index] = 0;

                q_H_em_out_sobni[index] = System.Math.Max(0, q_H_em_out_sobni[index]);
            }

            return q_H_em_out_sobni;
        }

        /// <summary>
        /// Sums the recoverable hot-water losses of distribution, generation and storage per month.
        /// Each part is scaled to the heating hours and days, and a missing subsystem contributes
        /// nothing.
        /// </summary>
        private double[] Izracunaj_Q_W_ls_rbl_m(PodsustavRazvodaPTV podsustavRazvodaPTV, PodsustavProizvodnje podsustavProizvodnjePTV, AkumulacijskiSpremnikToplineGeneric podsustavSpremnikaPTV)
        {
            double[] Q_W_ls_rbl_m = new double[12];
            float[] T_d_H = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_H_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float mjesecDani;
            double QWDistRblTotal = 0;
            double QWDistRblNCTemp = 0;
            double QWDistRblColTemp = 0;
            double QGenLsRblTemp = 0;
            double QStRblTemp = 0;
            float T_H_C_sum = 0;
            double ActualTwNC = 0;

            for(int i = 0; i < 12; ++i)
            {
                // The number of days comes from MjesecCollection by the same zero-based month
                // index.
                mjesecDani = MjesecCollection.Instance[i].BrojDana;
                T_H_C_sum = T_d_H[i] + T_d_C[i];
                // For example, with T_d_H 12, T_d_C 4, T_w 0, L_H_m 15 and 30 days, the
                // non-circulating part 48 becomes 48*0.5*0.5 = 12.
                if(podsustavRazvodaPTV != null) 
                {
                    //Logika za formule ispod tablice B.15(stranica 41), treba se izvesti Tw(ACtive)
                    ActualTwNC = podsustavRazvodaPTV.T_w > 0 ? podsustavRazvodaPTV.T_w : T_H_C_sum;

                    // T_d_H/24 is the heated share of the day, and L_H_m divided by the days is
                    // the monthly scaling ratio.
                    QWDistRblNCTemp = podsustavRazvodaPTV.Q_W_dis_rbl_nc_m[i] * (T_d_H[i] / 24) * (L_H_m[i] / mjesecDani);
                    // The circulation share is clamped to 0..1. In the example, T_w 0 falls back
                    // to 16 hours, so 40*0.75*0.5 = 15.
                    QWDistRblColTemp = podsustavRazvodaPTV.Q_W_dis_rbl_col_m[i] * SharedGlobals.SetNumberInInterval(T_d_H[i] / (float)ActualTwNC, 0f, 1f) * (L_H_m[i] / mjesecDani);

                    QWDistRblTotal = QWDistRblNCTemp + QWDistRblColTemp;

                    Q_W_ls_rbl_m[i] += QWDistRblTotal;
                }

                if (podsustavProizvodnjePTV != null)
                {
                    // Generation losses are weighted by the heating share of heating plus cooling
                    // hours. In the example, 20*(12/16)*0.5 = 7.5.
                    QGenLsRblTemp = podsustavProizvodnjePTV.Q_W_gen_ls_rbl_m[i] * (T_d_H[i] / T_H_C_sum) * (L_H_m[i] / mjesecDani);
                    Q_W_ls_rbl_m[i] += QGenLsRblTemp;
                }

                if(podsustavSpremnikaPTV != null)
                {
                    // Storage losses use the same T_d_H/24 day share as the non-circulating
                    // distribution.
                    QStRblTemp = podsustavSpremnikaPTV.Q_st_rbl_m[i] * (T_d_H[i] / 24) * (L_H_m[i] / mjesecDani);
                    Q_W_ls_rbl_m[i] += QStRblTemp;
                }

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(Q_W_ls_rbl_m[i]))
                    Q_W_ls_rbl_m[i] = 0;
            }

            return Q_W_ls_rbl_m;
        }

        /// <summary>
        /// Auxiliary-energy counterpart of the method above. It uses the same clamped circulation
        /// share for distribution and the heating-hour share for generation.
        /// </summary>
        private double[] Izracunaj_Q_W_aux_ls_rbl_m(PodsustavRazvodaPTV podsustavRazvodaPTV, PodsustavProizvodnje podsustavProizvodnjePTV)
        {
            double[] Q_W_aux_ls_rbl_m = new double[12];
            float[] T_d_H = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_H_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float mjesec_dani;
            double Q_W_dis_aux_rbl_Temp = 0;
            double Q_W_gen_aux_rbl_Temp = 0;
            float T_H_C_sum = 0;
            double ActualTwNC = 0;
            float Sigma = 0;

            for (int i = 0; i < 12; ++i)
            {
                mjesec_dani = MjesecCollection.Instance[i].BrojDana;
                T_H_C_sum = T_d_H[i] + T_d_C[i];

                if (podsustavRazvodaPTV != null)
                {
                    ActualTwNC = podsustavRazvodaPTV.T_w > 0 ? podsustavRazvodaPTV.T_w : T_H_C_sum;
                    // T_d_H divided by the active circulation hours, clamped to 0..1. For example,
                    // 12/8 becomes 1.
                    Sigma = SharedGlobals.SetNumberInInterval(T_d_H[i] / (float)ActualTwNC, 0f, 1f);
                    Q_W_dis_aux_rbl_Temp = podsustavRazvodaPTV.Q_W_dis_aux_rbl_m[i] * Sigma * (L_H_m[i] / mjesec_dani);

                    Q_W_aux_ls_rbl_m[i] += Q_W_dis_aux_rbl_Temp;
                }

                if (podsustavProizvodnjePTV != null)
                {
                    // If T_d_H plus T_d_C is zero, this division does not give a usable number,
                    // and the month is then reset by the NumberIsValid check.
                    Q_W_gen_aux_rbl_Temp = podsustavProizvodnjePTV.Q_W_gen_aux_rbl_m[i] * (T_d_H[i] / T_H_C_sum) * (L_H_m[i] / mjesec_dani);
                    Q_W_aux_ls_rbl_m[i] += Q_W_gen_aux_rbl_Temp;
                }

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(Q_W_aux_ls_rbl_m[i]))
                    Q_W_aux_ls_rbl_m[i] = 0;
            }

            return Q_W_aux_ls_rbl_m;
        }

        /// <summary>
        /// Monthly heat transfer: the daily transmission and ventilation loss is scaled by the used
        /// days per week and by L_H_m.
        /// </summary>
        private double[] Izracunaj_Q_H_ht() 
        {

            double[] Q_H_ht_m = new double[12];
            double _Q_Tr_day = 0;
            double _Q_Ve_day = 0;
            double _l_h_m = 0;
            double d_use_tj = TermotehnickiSustav.Zona.ZonaD_use_tj;


            for(int index = 0; index < 12; ++index)
            {
                _Q_Tr_day = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_Tr_day_H[index];
                _Q_Ve_day = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_Ve_H_day[index];
                _l_h_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m[index];

                // For example, 10+5 kWh per day with d_use_tj 5 and L_H_m 28 gives 15*5/7*28 =
                // 300.
                Q_H_ht_m[index] = (_Q_Tr_day + _Q_Ve_day) * d_use_tj / 7 * _l_h_m;
            }

            return Q_H_ht_m;
        }

        /// <summary>
        /// Monthly gains from internal and solar daily values, with the same scaling as
        /// Izracunaj_Q_H_ht.
        /// </summary>
        private double[] Izracunaj_Q_H_gn()
        {
            double[] Q_H_gn = new double[12];
            double _Q_int_day = 0;
            double _Q_sol_day = 0;
            double _l_h_m = 0;
            double d_use_tj = TermotehnickiSustav.Zona.ZonaD_use_tj;


            for (int i = 0; i < 12; ++i)
            {
                // The internal gain is one daily value for every month, while the solar gain is
                // read per month.
                _Q_int_day = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_int_day;
                _Q_sol_day = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_sol_day[i];
                _l_h_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m[i];

                Q_H_gn[i] = (_Q_int_day + _Q_sol_day) * d_use_tj / 7 * _l_h_m;
            }

            return Q_H_gn;
        }

        /// <summary>
        /// Reduces the hourly ventilation scheme data to daily and monthly values and totals them.
        /// Heater and steam use the heating ratio L_H_m, and cooling uses L_C_m.
        /// </summary>
        private void Azuriraj_Q_heater_cool_steam()
        {
            // Jagged arrays indexed first by month and then by hour. Each inner array must hold at
            // least 24 values.
            float[][] q_heater = TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_heater_Satni;
            float[][] q_cool = TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_cool_Satni;
            float[][] q_steam = TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_steam_Satni;
            float[] l_h_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float[] l_c_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m;
            float d_use_tj = TermotehnickiSustav.PotrebnaEnergija.Zona.ZonaD_use_tj;

            MjesecCollection mjeseciCollection = MjesecCollection.Instance;
            Mjesec mjesec;
            double heater_m_total = 0;
            double cool_m_total = 0;
            double steam_m_total = 0;

            for (int i = 0; i < 12; i++)
            {
                mjesec = mjeseciCollection[i];
                Q_heater_day[i] = Izracunaj_Q_heater_day(q_heater[i]);
                // The monthly values are written into the arrays behind the Q_*_m properties, so
                // the seeding step of the iteration reads them directly.
                Q_heater_m[i] = Izracunaj_Q_heater_m(Q_heater_day[i], d_use_tj, l_h_m[i], mjesec.BrojDana);

                Q_cool_day[i] = Izracunaj_Q_cool_day(q_cool[i]);
                Q_cool_m[i] = Izracunaj_Q_cool_m(Q_cool_day[i], d_use_tj, l_c_m[i], mjesec.BrojDana);

                Q_steam_day[i] = Izracunaj_Q_steam_day(q_steam[i]);
                Q_steam_m[i] = Izracunaj_Q_steam_m(Q_steam_day[i], d_use_tj, l_h_m[i], mjesec.BrojDana);

                heater_m_total += Q_heater_m[i];
                cool_m_total += Q_cool_m[i];
                steam_m_total += Q_steam_m[i];
            }

            // Assigning the totals through the properties raises a change notification for each
            // one that differs.
            Q_heater = heater_m_total;
            Q_cool = cool_m_total;
            Q_steam = steam_m_total;
        }

        /// <summary>
        /// Adds the 24 hourly values in float. A sum rejected by NumberIsValid is returned as 0.
        /// </summary>
        private double Izracunaj_Q_heater_day(float[] q_heater_satni)
        {
            float q_heater_dan = 0;
            for (int i = 0; i < 24; ++i)
            {
                q_heater_dan += q_heater_satni[i];
            }

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(q_heater_dan))
                q_heater_dan = 0;

            return q_heater_dan;
        }

        private double Izracunaj_Q_cool_day(float[] q_cool_satni)
        {
            float q_cool_dan = 0;
            for (int i = 0; i < 24; ++i)
            {
                q_cool_dan += q_cool_satni[i];
            }

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(q_cool_dan))
                q_cool_dan = 0;

            return q_cool_dan;
        }

        private double Izracunaj_Q_steam_day(float[] q_steam_satni)
        {
            float q_steam_dan = 0;
            for (int i = 0; i < 24; ++i)
            {
                q_steam_dan += q_steam_satni[i];
            }

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(q_steam_dan))
                q_steam_dan = 0;

            return q_steam_dan;
        }

        private double Izracunaj_Q_heater_m(double q_heater_day, float d_use_tj, float l_H_m, int d)
        {
            double q_heater_m = 0;
            // For example, a daily 12 kWh with d_use_tj 5 and l_H_m 28 gives 12*(5/7)*28 = 240.
            q_heater_m = q_heater_day * (d_use_tj / 7) * l_H_m;

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(q_heater_m))
                q_heater_m = 0;

            return q_heater_m;
        }

        private double Izracunaj_Q_cool_m(double q_cool_day, float d_use_tj, float l_C_m, int d)
        {
            double q_cool_m = 0;
            // Same scaling as the heater, but with the cooling ratio l_C_m.
            q_cool_m = q_cool_day * (d_use_tj / 7) * l_C_m;

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(q_cool_m))
                q_cool_m = 0;

            return q_cool_m;
        }

        private double Izracunaj_Q_steam_m(double q_steam_day, float d_use_tj, float l_H_m, int d)
        {
            double q_steam_m = 0;
            // Scales the daily steam by the used-day share and by l_H_m, entered as l_H_m/d
            // multiplied back by d.
            q_steam_m = q_steam_day * (d_use_tj / 7) * (l_H_m / d) * d;

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(q_steam_m))
                q_steam_m = 0;

            return q_steam_m;
        }

        /// <summary>
        /// Sums the 24 hourly values and multiplies the sum by l_m, with no weekly-use factor.
        /// </summary>
        private double IzracunajMjesecneVrijednosti(float[] satniPodaci, float l_m)
        {
            double result = 0;
            for (int i = 0; i < 24; ++i)
            {
                result += satniPodaci[i];
            }
            result *= l_m;

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        /// <summary>
        /// Returns false when there is no generation subsystem, or when its boiler count has
        /// reached the heating limit of 2.
        /// </summary>
        public bool ChkMogucnostDodavanjaNovogKotla()
        {
            bool result = true;

            if (ChkSadrziPodsustavProizvodnje)
            {
                // Assumes a generation subsystem linked to this system exists whenever the flag is
                // set, because Kotlovi is read from the result.
                var podsustav = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(_podsustav => _podsustav.SustavGrijanja == this);
                if (ChkIsSustavGrijanja && podsustav.Kotlovi.Count >= MAKSIMALNI_BROJ_KOTLOVA_SUSTAVA_GRIJANJA)
                    result = false;
            }
            else
                result = false;

            return result;
        }

        public bool ChkMogucnostDodavanjaNovogSolarnogSustava()
        {
            bool result = true;

            if (ChkSadrziPodsustavProizvodnje)
            {
                // The same lookup as for boilers, but the solar system count is compared with the
                // limit of 1.
                var podsustav = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(_podsustav => _podsustav.SustavGrijanja == this);
                if (ChkIsSustavGrijanja && podsustav.SolarniSustavi.Count >= MAKSIMALNI_BROJ_SOLARNIH_SUSTAVA_GRIJANJA)
                    result = false;
            }
            else
                result = false;

            return result;
        }

        public bool ChkMogucnostDodavanjaNoveDizaliceTopline()
        {
            bool result = true;

            if (ChkSadrziPodsustavProizvodnje)
            {
                // The heat pump count is compared with the limit of 1, so an existing heat pump
                // blocks another.
                var podsustav = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(_podsustav => _podsustav.SustavGrijanja == this);
                if (ChkIsSustavGrijanja && podsustav.DizaliceTopline.Count >= MAKSIMALNI_BROJ_DIZALICA_TOPLINE_SUSTAVA_GRIJANJA)
                    result = false;
            }
            else
                result = false;

            return result;
        }

        /// <summary>
        /// Adds up the auxiliary electricity of every subsystem present. Missing subsystems keep
        /// their zero-filled twelve-month arrays.
        /// </summary>
        private double[] Izracunaj_W_H_aux(PodsustavPredaje predaja, PodsustavRazvodaZraka razvodZraka, PodsustavRazvoda razvod, PodsustavRazvodaPTV razvodPTV, Klimakomora klimakomora, PodsustavProizvodnje proizvodnja)
        {
            double[] result = new double[12];
            double[] w_h_dis_aux_m = new double[12];
            double[] w_w_dis_aux_m = new double[12];
            double[] w_ve_aux_fan_H = new double[12];
            double[] w_h_em_aux_m = new double[12];
            double[] w_h_ve_aux_mh = new double[12];
            double[] w_ve_aux_hru_H = new double[12];
            double[] w_ve_aux_rot_H = new double[12];
            double[] w_hw_gen_aux_m = new double[12];

            if(razvod != null)
            {
                // Takes the subsystem's own array reference. It is only read in the sum below.
                w_h_dis_aux_m = razvod.W_H_dis_aux_m;
            }

            if(razvodPTV != null)
            {
                w_w_dis_aux_m = razvodPTV.W_W_dis_aux_m;
            }

            if(razvodZraka != null)
            {
                w_ve_aux_fan_H = razvodZraka.W_Ve_aux_fan_H;
            }

            if(predaja != null)
            {
                w_h_em_aux_m = predaja.W_H_em_aux_m;
            }

            if (klimakomora != null)
            {
                w_h_ve_aux_mh = klimakomora.W_H_Ve_aux_mh;
                w_ve_aux_hru_H = klimakomora.W_Ve_aux_hru_H;
                w_ve_aux_rot_H = klimakomora.W_Ve_aux_rot_H;
            }

            if(proizvodnja != null)
            {
                w_hw_gen_aux_m = proizvodnja.W_HW_gen_aux_m;
            }

            for(int i = 0; i < 12; ++i)
            {
                // The sum covers eight terms: water and hot-water distribution, fan, emission, the
                // air-handling unit's three aux terms, and generation.
                result[i] = w_h_dis_aux_m[i] + w_w_dis_aux_m[i] + w_ve_aux_fan_H[i] + w_h_em_aux_m[i] + w_h_ve_aux_mh[i]
                    + w_ve_aux_hru_H[i] + w_ve_aux_rot_H[i] + w_hw_gen_aux_m[i];
            }            

            return result;
        }

        /// <summary>
        /// Static stop test for the iteration loop. With fewer than two records it returns false,
        /// so the loop always continues.
        /// </summary>
        private static bool ZaustaviIteracije(List<IteracijaProracuna> iteracije, int maxBrojIteracija = 100 )
        {
            bool result = false;

            int brojIteracija = iteracije.Count;
            double razlika_Q_H_gen_in = 0;

            if (brojIteracija > 1)
            {
                // Hard cap: once maxBrojIteracija records exist (100 by default), the loop ends
                // whatever the difference is.
                if (brojIteracija >= maxBrojIteracija)
                {
                    result = true;
                }
                else
                {
                    /* Iteracije se zaustavljaju za slučaj kada je razlika Q_HW_gen_in prvog mjeseca manja od 0.01 */
                    result = true;
                    // Only January's Q_HW_gen_in is compared. For example, 520.400 then 520.395
                    // gives 0.005 and stops; a difference of exactly 0.01 also stops.
                    razlika_Q_H_gen_in = IzracunajRazlikuQ_H_gen_in(iteracije, 0);
                    if (razlika_Q_H_gen_in > 0.01)
                        result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Variant that compares annual totals of Q_HW_gen_in between the last two records. It
        /// requires at least two records.
        /// </summary>
        private static double IzracunajRazlikuQ_H_gen_in(List<IteracijaProracuna> iteracije)
        {
            double result = 0;
            double godisnjaVrijednost_QHgenin = 0;
            double godisnjaVrijednost_QHgenin_PrethodnaIteracija = 0;
            int brojIteracija = iteracije.Count;

            // Both series are reduced by SharedGlobals.IzracunajGodisnjuVrijednost with the same
            // flag, so the difference compares like with like.
            godisnjaVrijednost_QHgenin = SharedGlobals.IzracunajGodisnjuVrijednost(iteracije[brojIteracija - 1].Q_HW_gen_in, true);
            godisnjaVrijednost_QHgenin_PrethodnaIteracija = SharedGlobals.IzracunajGodisnjuVrijednost(iteracije[brojIteracija - 2].Q_HW_gen_in, true);

            result = Math.Abs(godisnjaVrijednost_QHgenin - godisnjaVrijednost_QHgenin_PrethodnaIteracija);

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        private static double IzracunajRazlikuQ_H_gen_in(List<IteracijaProracuna> iteracije, int mjesecIndex)
        {
            double result = 0;
            double mjesecnaVrijednost_QHgenin = 0;
            double mjesecnaVrijednost_QHgenin_PrethodnaIteracija = 0;
            int brojIteracija = iteracije.Count;

            // During the loop, the last element is the newest pass, because the list is reversed
            // only after the loop has finished.
            mjesecnaVrijednost_QHgenin = iteracije[brojIteracija - 1].Q_HW_gen_in[mjesecIndex];
            mjesecnaVrijednost_QHgenin_PrethodnaIteracija = iteracije[brojIteracija - 2].Q_HW_gen_in[mjesecIndex];

            // The absolute value makes a rise and a fall count the same. A difference rejected by
            // NumberIsValid becomes 0, which the stop test treats as converged.
            result = Math.Abs(mjesecnaVrijednost_QHgenin - mjesecnaVrijednost_QHgenin_PrethodnaIteracija);

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        /// <summary>
        /// Called by every change handler. Since foundValidPump is fixed true, each matching change
        /// runs the full AzurirajProracun.
        /// </summary>
        private void ReagirajNaPromjenu()
        {
            bool foundValidPump = true;

            if (foundValidPump)
            {
                AzurirajProracun();
            }
            else
            {
                ProracunAzuran = false;
            }
        }
        #endregion

        #region Utility methods
        /// <summary>
        /// Vrši izračun ukupne potrebne toplinske energije koju emisijski sustav opskrbljuje grijanom mediju za prostor, Q H,ls,m[kWh].
        /// </summary>
        /// <param name="podsustavPredaje"></param>
        /// <param name="podsustavRazvoda"></param>
        /// <param name="podsustavRazvodaPTV"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns> Polje sa vrijednostima [Q H,ls,m], potrebne toplinske energije koju emisijski sustav opskrbljuje grijanom mediju za prostor [kWh] </returns>
        private double[] Izracunaj_Q_H_ls_m(PodsustavPredaje podsustavPredaje, PodsustavRazvoda podsustavRazvoda, PodsustavRazvodaPTV podsustavRazvodaPTV, PodsustavProizvodnje podsustavProizvodnje, float kv)
        {
            // Total room-side losses per month: emission, water distribution, hot-water
            // distribution, and the 1-K_v share of generation losses.
            double[] Q_H_ls_m = new double[12];

            for (int i = 0; i < 12; ++i)
            {
                if (podsustavPredaje != null)
                {
                    Q_H_ls_m[i] += podsustavPredaje.Q_H_em_ls_m[i];
                }

                if (podsustavRazvoda != null)
                {
                    Q_H_ls_m[i] += podsustavRazvoda.Q_H_dis_ls_m[i];
                }

                if (podsustavRazvodaPTV != null)
                {
                    Q_H_ls_m[i] += podsustavRazvodaPTV.Q_W_dis_ls_m[i];
                }

                if (podsustavProizvodnje != null)
                {
                    // For example, a generation loss of 200 with kv 0.25 puts 150 on the room
                    // side. The air-side method takes the other 50.
                    Q_H_ls_m[i] += podsustavProizvodnje.Q_HW_gen_ls_m[i] * (1 - kv);
                }
            }

            return Q_H_ls_m;
        }

        /// <summary>
        /// Vrši izračun ukupne potrebne toplinske energije koju emisijski sustav opskrbljuje grijanom mediju za prostor, Q H,ls,m[kWh].
        /// </summary>
        /// <param name="podsustavRazvodaZraka"></param>
        /// <param name="klimakomora"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns> Polje sa vrijednostima [Q H,ls,m], potrebne toplinske energije koju emisijski sustav opskrbljuje grijanom mediju za prostor [kWh] </returns>
        private double[] Izracunaj_Q_H_ls_m_GVIK(PodsustavRazvodaZraka podsustavRazvodaZraka, Klimakomora klimakomora, PodsustavProizvodnje podsustavProizvodnje, float kv)
        {
            // Air-side losses: air distribution, the air-handling unit, and the kv share of
            // generation losses.
            double[] Q_H_ls_m = new double[12];

            for (int i = 0; i < 12; ++i)
            {
                if (podsustavRazvodaZraka != null)
                {
                    Q_H_ls_m[i] += podsustavRazvodaZraka.Q_H_dis_ls[i];
                }
                if (klimakomora != null)
                {
                    Q_H_ls_m[i] += klimakomora.Q_H_AHU_ls[i];
                }
                if (podsustavProizvodnje != null)
                {
                    Q_H_ls_m[i] += podsustavProizvodnje.Q_HW_gen_ls_m[i] * kv;
                }
            }

            return Q_H_ls_m;
        }

        /// <summary>
        /// Vrši izračun ukupne energije opase zbog nepotpunog korištenja energije ovog sustava pri grijanju, Q H,aux,rvd,m [kWh] .
        /// </summary>
        /// <param name="podsustavPredaje"></param>
        /// <param name="podsustavRazvoda"></param>
        /// <param name="podsustavRazvodaPTV"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns>Polje sa vrijednostima [Q H,aux,rvd,m], ukupne energije opase zbog nepotpunog korištenja energije ovog sustava pri grijanju [kWh] </returns>
        private double[] Izracunaj_Q_H_aux_rvd_m(PodsustavPredaje podsustavPredaje, PodsustavRazvoda podsustavRazvoda, PodsustavRazvodaPTV podsustavRazvodaPTV, PodsustavProizvodnje podsustavProizvodnje, float kv)
        {
            // Room-side recoverable auxiliary energy. Generation is weighted by 1-kv, like the
            // losses.
            double[] Q_H_aux_rvd_m = new double[12];

            for (int i = 0; i < 12; ++i)
            {
                if (podsustavPredaje != null)
                {
                    Q_H_aux_rvd_m[i] += podsustavPredaje.Q_H_em_aux_rvd_m[i];
                }

                if (podsustavRazvoda != null)
                {
                    Q_H_aux_rvd_m[i] += podsustavRazvoda.Q_H_dis_aux_rvd_m[i];
                }

                if (podsustavRazvodaPTV != null)
                {
                    Q_H_aux_rvd_m[i] += podsustavRazvodaPTV.Q_W_dis_aux_rvd_m[i];
                }

                if (podsustavProizvodnje != null)
                {
                    Q_H_aux_rvd_m[i] += podsustavProizvodnje.Q_HW_gen_aux_rvd_m[i] * (1 - kv);
                }
            }

            return Q_H_aux_rvd_m;
        }

        /// <summary>
        /// Vrši izračun ukupne energije opase zbog nepotpunog korištenja energije ovog sustava pri grijanju, Q H,aux,rvd,m [kWh] .
        /// </summary>
        /// <param name="podsustavRazvodaZraka"></param>
        /// <param name="klimakomora"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns>Polje sa vrijednostima [Q H,aux,rvd,m], ukupne energije opase zbog nepotpunog korištenja energije ovog sustava pri grijanju [kWh] </returns>
        private double[] Izracunaj_Q_H_aux_rvd_m_GVIK(PodsustavRazvodaZraka podsustavRazvodaZraka, Klimakomora klimakomora, PodsustavProizvodnje podsustavProizvodnje, float kv)
        {
            // Air-side recoverable auxiliary energy: fan, heat recovery, humidifier and rotor
            // terms, plus the kv share of generation.
            double[] Q_H_aux_rvd_m = new double[12];

            for (int i = 0; i < 12; ++i)
            {
                if (podsustavRazvodaZraka != null)
                {
                    Q_H_aux_rvd_m[i] += podsustavRazvodaZraka.Q_Ve_aux_fan_rvd_H[i];
                }

                if (klimakomora != null)
                {
                    Q_H_aux_rvd_m[i] += klimakomora.Q_Ve_aux_hru_rvd_H[i];
                }

                if (klimakomora != null)
                {
                    Q_H_aux_rvd_m[i] += klimakomora.Q_H_mh_aux_rvd[i];
                }

                if (klimakomora != null)
                {
                    Q_H_aux_rvd_m[i] += klimakomora.Q_Ve_aux_rot_rvd_H[i];
                }

                if (podsustavProizvodnje != null)
                {
                    Q_H_aux_rvd_m[i] += podsustavProizvodnje.Q_HW_gen_aux_rvd_m[i] * kv;
                }
            }

            return Q_H_aux_rvd_m;
        }

        /// <summary>
        /// Vrši izračun potrebne energije grijanom mediju kako bi se zadovoljio zahtjev za vršnim opterećenjem prostora, Q H,ls,rbl,m [kWh].
        /// </summary>
        /// <param name="podsustavPredaje"></param>
        /// <param name="podsustavRazvoda"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="podsustavSpremnika"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns>Polje sa vrijednostima [Q H,ls,rbl,m], potrebne energije grijanom mediju kako bi se zadovoljio zahtjev za vršnim opterećenjem prostora [kWh] </returns>
        private double[] Izracunaj_Q_H_ls_rbl_m(PodsustavPredaje podsustavPredaje, PodsustavRazvoda podsustavRazvoda, PodsustavProizvodnje podsustavProizvodnje, AkumulacijskiSpremnikToplineGeneric podsustavSpremnika, float kv)
        {
            // Room-side recoverable losses. The generation part is weighted by 1-kv, the
            // heating-hour share and the monthly day ratio, while the heating storage is added
            // unscaled.
            double[] Q_H_ls_rbl_m = new double[12];
            float[] T_d_H = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_H_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float mjesecDani;
            double tempHelperHeatCoolAdd = 0, QGenLsRblTemp = 0;

            for (int i = 0; i < 12; ++i)
            {
                mjesecDani = MjesecCollection.Instance[i].BrojDana;
                tempHelperHeatCoolAdd = T_d_H[i] + T_d_C[i];

                if (podsustavPredaje != null)
                {
                    Q_H_ls_rbl_m[i] += podsustavPredaje.Q_H_em_ls_rbl_m[i];
                }

                if (podsustavRazvoda != null)
                {
                    Q_H_ls_rbl_m[i] += podsustavRazvoda.Q_H_dis_rbl_m[i];
                }

                //Uključiti zasebno i referncirati se na metode sa rashladnim podatcima, sada su u formulama tu i tamo.
                if (podsustavProizvodnje != null)
                {
                    // For example, 80 with kv 0.25, T_d_H 12, T_d_C 4, L_H_m 15 and 30 days gives
                    // 80*0.75*0.75*0.5 = 22.5.
                    QGenLsRblTemp = podsustavProizvodnje.Q_H_gen_ls_rbl_m[i] * (1 - kv) * (T_d_H[i] / tempHelperHeatCoolAdd) * (L_H_m[i] / mjesecDani);
                    Q_H_ls_rbl_m[i] += QGenLsRblTemp;
                }

                if (podsustavSpremnika != null)
                {
                    // The heating tank's recoverable loss is added as is, without the hour or day
                    // factors used for the hot-water tank.
                    Q_H_ls_rbl_m[i] += podsustavSpremnika.Q_st_rbl_m[i];
                }

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(Q_H_ls_rbl_m[i]))
                    Q_H_ls_rbl_m[i] = 0;
            }

            return Q_H_ls_rbl_m;
        }

        /// <summary>
        /// Vrši izračun potrebne energije grijanom mediju kako bi se zadovoljio zahtjev za vršnim opterećenjem prostora, Q H,ls,rbl,m [kWh].
        /// </summary>
        /// <param name="podsustavRazvodaZraka"></param>
        /// <param name="klimakomora"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns>Polje sa vrijednostima [Q H,ls,rbl,m], potrebne energije grijanom mediju kako bi se zadovoljio zahtjev za vršnim opterećenjem prostora [kWh] </returns>
        private double[] Izracunaj_Q_H_ls_rbl_m_GVIK(PodsustavRazvodaZraka podsustavRazvodaZraka, Klimakomora klimakomora, PodsustavProizvodnje podsustavProizvodnje, float kv)
        {
            // Air-side recoverable losses: air distribution, the air-handling unit, and the kv
            // share of generation.
            double[] Q_H_ls_rbl_m = new double[12];
            float[] T_d_H = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_H_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float mjesecDani;
            double tempHelperHeatCoolAdd = 0, QGenLsRblTemp = 0;

            for (int i = 0; i < 12; ++i)
            {
                mjesecDani = MjesecCollection.Instance[i].BrojDana;
                tempHelperHeatCoolAdd = T_d_H[i] + T_d_C[i];

                if (podsustavRazvodaZraka != null)
                {
                    Q_H_ls_rbl_m[i] += podsustavRazvodaZraka.Q_H_dis_rbl[i];
                }

                if (klimakomora != null)
                {
                    Q_H_ls_rbl_m[i] += klimakomora.Q_H_AHU_rbl[i];
                }

                //Uključiti zasebno i referncirati se na metode sa rashladnim podatcima, sada su u formulama tu i tamo.
                if (podsustavProizvodnje != null)
                {
                    // Same scaling as on the room side, with kv in place of 1-kv. In the example
                    // above, this side gets 80*0.25*0.75*0.5 = 7.5.
                    QGenLsRblTemp = podsustavProizvodnje.Q_H_gen_ls_rbl_m[i] * kv * (T_d_H[i] / tempHelperHeatCoolAdd) * (L_H_m[i] / mjesecDani);
                    Q_H_ls_rbl_m[i] += QGenLsRblTemp;
                }

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(Q_H_ls_rbl_m[i]))
                    Q_H_ls_rbl_m[i] = 0;
            }

            return Q_H_ls_rbl_m;
        }

        /// <summary>
        /// Vrši izračun ukupne potrebne toplinske energije za svladavanje gubitaka razvodnog sustava,Q H,aux,rbl,m [kWh].
        /// </summary>
        /// <param name="podsustavPredaje"></param>
        /// <param name="podsustavRazvoda"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns>Polje sa vrijednostima [Q H,aux,rbl,m], ukupne potrebne toplinske energije za svladavanje gubitaka razvodnog sustava [kWh] </returns>
        private double[] Izracunaj_Q_H_aux_ls_rbl_m(PodsustavPredaje podsustavPredaje, PodsustavRazvoda podsustavRazvoda, PodsustavProizvodnje podsustavProizvodnje, float kv)
        {
            // Room-side recoverable auxiliary losses from emission, distribution and the 1-kv
            // share of generation, scaled as in Izracunaj_Q_H_ls_rbl_m.
            double[] Q_H_aux_ls_rbl_m = new double[12];
            float[] T_d_H = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_H_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float mjesec_dani;
            double tempHelperHeatCoolSum = 0, q_h_gen_aux_rbl_m_temp = 0;

            for (int i = 0; i < 12; ++i)
            {
                mjesec_dani = MjesecCollection.Instance[i].BrojDana;
                tempHelperHeatCoolSum = T_d_H[i] + T_d_C[i];

                if (podsustavPredaje != null)
                {
                    Q_H_aux_ls_rbl_m[i] += podsustavPredaje.Q_H_em_aux_rbl_m[i];
                }

                if (podsustavRazvoda != null)
                {
                    Q_H_aux_ls_rbl_m[i] += podsustavRazvoda.Q_H_dis_aux_rbl_m[i];
                }

                if (podsustavProizvodnje != null)
                {
                    // Generation auxiliary energy is weighted by 1-kv, the heating-hour share and
                    // the monthly day ratio.
                    q_h_gen_aux_rbl_m_temp = podsustavProizvodnje.Q_H_gen_aux_rbl_m[i] * (1 - kv) * (T_d_H[i] / tempHelperHeatCoolSum) * (L_H_m[i] / mjesec_dani);
                    Q_H_aux_ls_rbl_m[i] += q_h_gen_aux_rbl_m_temp;
                }

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(Q_H_aux_ls_rbl_m[i]))
                    Q_H_aux_ls_rbl_m[i] = 0;
            }

            return Q_H_aux_ls_rbl_m;
        }

        /// <summary>
        /// Vrši izračun ukupne potrebne toplinske energije za svladavanje gubitaka razvodnog sustava,Q H,aux,rbl,m [kWh].
        /// </summary>
        /// <param name="klimakomora"></param>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="kv">Udio grijanog zraka u sustavu grijanja [-]</param>
        /// <returns>Polje sa vrijednostima [Q H,aux,rbl,m], ukupne potrebne toplinske energije za svladavanje gubitaka razvodnog sustava [kWh] </returns>
        private double[] Izracunaj_Q_H_aux_ls_rbl_m_GVIK(Klimakomora klimakomora, PodsustavProizvodnje podsustavProizvodnje, float kv)
        {
            // Air-side recoverable auxiliary losses from the air-handling unit's rotor, heat
            // recovery and humidifier terms, plus the kv share of generation.
            double[] Q_H_aux_ls_rbl_m = new double[12];
            float[] T_d_H = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_H_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float mjesec_dani;
            double tempHelperHeatCoolSum = 0, q_h_gen_aux_rbl_m_temp = 0;

            for (int i = 0; i < 12; ++i)
            {
                mjesec_dani = MjesecCollection.Instance[i].BrojDana;
                tempHelperHeatCoolSum = T_d_H[i] + T_d_C[i];

                if (klimakomora != null)
                {
                    // The three air-handling unit terms are added separately, each guarded by the
                    // same null check.
                    Q_H_aux_ls_rbl_m[i] += klimakomora.Q_Ve_aux_rot_rbl_H[i];
                }

                if (klimakomora != null)
                {
                    Q_H_aux_ls_rbl_m[i] += klimakomora.Q_Ve_aux_hru_rbl_H[i];
                }

                if (klimakomora != null)
                {
                    Q_H_aux_ls_rbl_m[i] += klimakomora.Q_H_mh_aux_rbl[i];
                }

                if (podsustavProizvodnje != null)
                {
                    q_h_gen_aux_rbl_m_temp = podsustavProizvodnje.Q_H_gen_aux_rbl_m[i] * kv * (T_d_H[i] / tempHelperHeatCoolSum) * (L_H_m[i] / mjesec_dani);
                    Q_H_aux_ls_rbl_m[i] += q_h_gen_aux_rbl_m_temp;
                }

                //Provjera validnosti varijabli od izračuna
                if (!SharedGlobals.NumberIsValid(Q_H_aux_ls_rbl_m[i]))
                    Q_H_aux_ls_rbl_m[i] = 0;
            }

            return Q_H_aux_ls_rbl_m;
        }

        /// <summary>
        /// Metoda za izračunavanje faktora korisnosti gubitaka. 
        /// </summary>
        /// <param name="gama_H"> </param>
        /// <param name="a_H"> </param>
        /// <returns></returns>
        private float Izracunaj_Eta_rvd(float gama_H, float a_H)
        {
            // A ratio of exactly 0 leaves the result at 0, and a non-numeric result is also
            // replaced by 0.
            float result = 0;
            // For example, a ratio of 1 with a_H 1 gives 0.5. A ratio of 0.5 with a_H 1 gives
            // 0.5/0.75, about 0.667, and with a_H 2 it gives 0.75/0.875, about 0.857.
            if (gama_H == 1)
                result = a_H / (a_H + 1);
            else if (gama_H > 0 && gama_H != 1)
                result = (1 - (float)Math.Pow(gama_H, a_H)) / (1 - (float)Math.Pow(gama_H, a_H + 1));
            else if (gama_H < 0)
                result = 1 / gama_H;

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        /// <summary>
        /// Vrši izračun omjera unutarnjih i vanjskih dobitaka za period promatranja.
        /// </summary>
        /// <param name="q_H_gn"></param>
        /// <param name="q_H_ht"></param>
        /// <param name="q_ls_rbl"></param>
        /// <returns> Gama H, omjer unutarnjih i vanjskih dobitaka za period promatranja [-] </returns>
        private double Izracunaj_Gama_H(double q_H_gn, double q_H_ht, double q_ls_rbl)
        {

            double gama_H = 0;
            // For example, gains 300 plus recoverable losses 100 over a heat transfer of 800 give
            // 0.5.
            gama_H = (q_H_gn + q_ls_rbl) / q_H_ht;
            // A negative ratio is replaced by 1000, so the negative branch of Izracunaj_Eta_rvd is
            // not reached from this method.
            if (gama_H < 0)
                gama_H = 1000;

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(gama_H))
                gama_H = 0;

            return gama_H;
        }

        /// <summary>
        /// Temperatura nastala zbog unutarnjih dobitaka i temperatura rashlađivanja dobivene pretpostavkom da se unutarnja temperatura iz perioda rada ne modificira u periodu održavanja do određene vrijenosti dopuštene odstupanjem.
        /// </summary>
        /// <param name="t_v_mech"></param>
        /// <param name="d_use_tj"></param>
        /// <param name="l_m"></param>
        /// <returns></returns>
        private float Izracunaj_T_uk(float t_v_mech, float d_use_tj, float l_m)
        {
            // For example, t_v_mech 20 with d_use_tj 5 and l_m 28 gives 20*5/7*28 = 400.
            float result = t_v_mech * d_use_tj / 7 * l_m;

            //Provjera validnosti varijabli od izračuna
            if (!SharedGlobals.NumberIsValid(result))
                result = 0;

            return result;
        }

        private void Azuriraj_T_uk()
        {
            float d_use_tj = TermotehnickiSustav.Zona.ZonaD_use_tj;
            float[] l_h_m = TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;

            for (int i = 0; i < 12; i++)
            {
                // Writes into the existing T_uk_H array month by month, using the ventilation
                // Tv_mech_H values and the zone's used days per week.
                T_uk_H[i] = Izracunaj_T_uk(TermotehnickiSustav.Ventilacija.Tv_mech_H[i], d_use_tj, l_h_m[i]);
            }
        }
        #endregion

        #region CollectionHandlers
        /// <summary>
        /// Reacts only when the event comes from the system this object belongs to.
        /// </summary>
        private void TermotehnickiSustav_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                TermotehnickiSustav sustav = sender as TermotehnickiSustav;
                if (TermotehnickiSustav == sustav)
                {
                    ReagirajNaPromjenu();
                }
            }
        }

        private void PodsustavPredajeCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                PodsustavPredaje aSender = sender as PodsustavPredaje;
                // The sender is cast with as, so it must be an emission subsystem. Only subsystems
                // linked to this heating system trigger a recalculation.
                if (aSender.SustavGrijanja == this)
                {
                    ReagirajNaPromjenu();
                }
            }
        }

        private void PotrebnaEnergijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Logika aSender = sender as Logika;

                // Energy-need objects are matched by zone rather than by system, so every heating
                // system in that zone recalculates.
                if (sender is Proracuni.PotrebnaEnergija.PotrebnaEnergija)
                {
                    Proracuni.PotrebnaEnergija.PotrebnaEnergija potrebnaEnergija = aSender as Proracuni.PotrebnaEnergija.PotrebnaEnergija;
                    if (potrebnaEnergija.Zona == TermotehnickiSustav.Zona)
                    {
                        ReagirajNaPromjenu();
                    }
                }
            }
        }

        private void PotrebnaEnergijaPTV_Collection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Logika aSender = sender as Logika;
                if (sender is Proracuni.PotrebnaEnergija.PTV.PotrebnaEnergijaPTV)
                {
                    Proracuni.PotrebnaEnergija.PTV.PotrebnaEnergijaPTV potrebnaEnergijaPTV = aSender as Proracuni.PotrebnaEnergija.PTV.PotrebnaEnergijaPTV;
                    // Hot-water need is matched by zone in the same way.
                    if (potrebnaEnergijaPTV.Zona == TermotehnickiSustav.Zona)
                    {
                        ReagirajNaPromjenu();
                    }
                }
            }
        }

        private void SustavPripremePTVCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // Preparation systems are matched through the shared TermotehnickiSustav, as in
                // the lookup used by the iterative calculation.
                if ((sender as SustavPripremePTV).TermotehnickiSustav == TermotehnickiSustav)
                    ReagirajNaPromjenu();
            }
        }

        private void PodsustavRazvodaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                PodsustavRazvoda aSender = sender as PodsustavRazvoda;
                // Only a distribution subsystem linked to this heating system triggers a
                // recalculation.
                if (aSender.SustavGrijanja == this)
                {
                    ReagirajNaPromjenu();
                }
            }
        }

        private void PodsustavRazvodaPTVCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                PodsustavRazvodaPTV aSender = sender as PodsustavRazvodaPTV;
                if (aSender.SustavGrijanja == this)
                {
                    ReagirajNaPromjenu();
                }
            }
        }

        private void PodsustavProizvodnjeCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                PodsustavProizvodnje aSender = sender as PodsustavProizvodnje;
                // Only a generation subsystem linked to this heating system triggers a
                // recalculation.
                if (aSender.SustavGrijanja == this)
                {
                    ReagirajNaPromjenu();
                }
            }
        }

        private void AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // Both heating and hot-water tanks arrive through this generic collection event
                // and are matched by SustavGrijanja.
                if ((sender as AkumulacijskiSpremnikToplineGeneric).SustavGrijanja == this)
                {
                    ReagirajNaPromjenu();
                }
            }
        }

        private void KlimakomoraCollection_ProracunChanged(Object sender, EventArgs e)
        {
            if (sender != null)
            {
                // An air-handling unit with no heating system attached is ignored before the
                // identity comparison.
                if ((sender as Klimakomora).SustavGrijanja != null)
                    if ((sender as Klimakomora).SustavGrijanja == this)
                        ReagirajNaPromjenu();
            }
        }

        private void PodsustavRazvodaZrakaCollection_ProracunChanged(Object sender, EventArgs e)
        {
            if (sender != null)
            {
                // Air distribution subsystems are filtered in the same two steps, null first and
                // then identity.
                if ((sender as PodsustavRazvodaZraka).SustavGrijanja != null)
                    if ((sender as PodsustavRazvodaZraka).SustavGrijanja == this)
                        ReagirajNaPromjenu();
            }
        }

        #endregion
    }
}
