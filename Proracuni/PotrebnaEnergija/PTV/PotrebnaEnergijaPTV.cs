/*
 * Computes the heat energy needed to prepare domestic hot water for one zone and stores its inputs
 * as a row of the V3_PotrebneEnergijePTV table. It splits the annual result into in-season and
 * out-of-season parts and fills a 12-month array. Residential zones use a per-area specific energy
 * from TipZgrade_Record unless the user enters V_W_f_day. In that case, and for non-residential
 * zones, the result comes from volume, unit count and temperature difference. Most input setters
 * write their column through ManageDB and call OnProracunChange, which recomputes through
 * AzurirajProracun and then raises ProracunChanged. Constructors always run SetupFields first,
 * then insert or load a row, and only then subscribe to events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;
using Proracuni.Zone;
using System.Data.Common;
using System.Data;
using Proracuni.ToplinskiGubici;

namespace Proracuni.PotrebnaEnergija.PTV
{

    /// <summary>
    /// Each string passed to ManageDB.CreateSQLUpdate in this class names one of its properties
    /// marked DataBase(true), such as "IdZone" or "F".
    /// </summary>
    public class PotrebnaEnergijaPTV : Logika, IDatabaseObject, IUnsubscribe
    {

        /// <summary>
        /// Input and context rows of the property grid are grouped under this category.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        /// <summary>
        /// The computed Q_W rows are grouped under this category.
        /// </summary>
        public const string catRezultati = "02. Energija  za pripremu PTV";

        /// <summary>
        /// The display name is hidden in every view, since all visibility attributes are false.
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        public override string ObjectName { get { return "Potrebna energija za PTV"; } }

        // Declarations
        #region Declarations 

        // Database

        #region / DB /
        private int _id;

        /// <summary>
        /// Primarni kljuc.
        /// </summary>
        [DisplayName("#")]
        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj.")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true, "V3_PotrebneEnergijePTV")]
        [AutoIncrement(true)]
        [Browsable(true)]
        [GlavniProjektVisible(true), EnergetskiCertifikatVisible(true)]
        public int Id
        {
            get { return _id; }
            // The zone constructor assigns _id directly after the insert, so that path raises no
            // change notification.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        #endregion

        /// <summary>
        /// This is set from the active zone in SetupFields, and the zone constructor overwrites it;
        /// nearly every derived value dereferences it without a null check.
        /// </summary>
        private Zona _zona;
        private TipZgrade_Record _tipZgrade_Record;

        // q_W = V_W,f,day * A_F * Specific_Heat_Capacity_Of_Water * (Ogrijevni)Temperatura_Spremnika - Temperatura_Svježevode) * (D'g + D'ng)

        // definiranje temperature vode u spremniku 
        private double _theta_W_del;
        
        // definiranje svježe vode
        private double _theta_W_0;

        // Proracun dodavanja energije za zagrijavanje potrošne vode
        private ZagrijavanjeVodeTip _zagrijavanjeVodeTip;
        /// <summary>
        /// The subtype is only consulted for the volume when the selected ZagrijavanjeVodeTip has
        /// ChkImaPodvrstu set.
        /// </summary>
        private ZagrijavanjeVodeVrsta _zagrijavanjeVodeVrsta;

        /// <summary>
        /// Kept as 0/1 so it can be stored in the database; ChkKorisniciUnosVWfday exposes it as a
        /// bool.
        /// </summary>
        private int _korisnickiUnosVWfday; // da li korisnik zeli da sam unese potrošnju PTV-a
        /// <summary>
        /// V_W_f_day returns this only while the user-entry flag is nonzero; otherwise the table
        /// volume is returned.
        /// </summary>
        private double _V_W_f_day_korisnicki;

        /// <summary>
        /// F returns this only when the tip has ChkPotrebeUkljucene set; otherwise it reports 1.
        /// </summary>
        private double _f;

        /// <summary>
        /// These three results are rewritten by Azuriraj_Q_W; their properties carry no DataBase
        /// attribute, so they exist only in memory.
        /// </summary>
        private double _q_W_g;
        private double _q_W_ng;
        private double _q_W;

        /// <summary>
        /// Index 0..11 follows the order of MjesecCollection.Instance, and Azuriraj_Q_W fills it in
        /// place.
        /// </summary>
        private double[] _q_W_m = new double[12];

        #endregion

        // Properties
        #region Properties

        [Description("Zona.")]
        [DisplayName("Zona")]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        [DefaultValue("")]
        [ReadOnly(true)]
        public string strZona
        {
            get
            {
                if (Zona != null)
                    return Zona.NazivZone;
                return "";
            }
            set
            {
                // The text before ':' is treated as a 1-based index, so "3: ..." selects
                // ZonaCollection.Instance[2]; text without ':' makes Substring throw.
                int index = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                Zona = ZonaCollection.Instance[index];
            }
        }

        [DataBase(true)]
        [GlavniProjektVisible(false)]
        [ForeignKey("Zone", typeof(Zona))]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        public int IdZone
        {
            get
            {
                if (Zona != null)
                    return Zona.Id;
                return 0;
            }
            set
            {
                // Going through the Zona setter means a changed zone is written back to the IdZone
                // column at once.
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public Zona Zona
        {
            get { return _zona; }
            set
            {
                // A zone change is persisted and announced but does not call OnProracunChange, so
                // results are not recomputed here.
                if (_zona != value)
                {
                    _zona = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        [Browsable(false)]
        public PotrebnaEnergija PotrebnaEnergija
        {
            // Looked up by zone on every access; Dg and Dng read their day counts from its
            // SatniProracun.
            get { return PotrebnaEnergijaCollection.Instance.GetObjectByZone(Zona); }
        }

        [DefaultValue("")]
        [DisplayName("Vrsta zgrade")]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Vrsta zgrade (zone).")]
        public string VrstaZone
        {
            // Throws if Zona is null, unlike strZona which guards against that.
            get { return Zona.VrstaZone.VrstaZone; }
        }

        [Browsable(false)]
        public double Ak
        {
            get { return Zona.PlostinaKorisnePovrsine; }
        }

        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [DefaultValue("0,00")]
        [DisplayName("Ak")]
        [Hidable(true)]
        [ReadOnly(true)]
        [Description("Korisna površina zgrade, A <sub>k</sub> [m<sup>2</sup>].")]
        public string strAk
        {
            get { return string.Format("{0:0.00}", Ak); }
        }

        [Browsable(false)]
        public ToplinskiGubitak ToplinskiGubitak
        {
            get { return ToplinskiGubitakCollection.Instance.GetObjectByZone(Zona); }
        }

        [Browsable(false)]
        public double Dg
        {
            // Days in the heating season come from the sibling PotrebnaEnergija hourly calculation
            // for the same zone.
            get { return this.PotrebnaEnergija.SatniProracun.D_UnutarSezone; }
        }

        [ReadOnly(true)]
        [DefaultValue("0,00")]
        [Description("Broj dana u sezoni grijanja, d <sub>g</sub> [dan].")]
        [Browsable(true)]
        [DisplayName("d g")]
        [Category(catOsnovniPodaci)]
        public string strDg
        {
            get { return string.Format("{0:0.00}", Dg); }
        }

        [Browsable(false)]
        public double Dng
        {
            get { return this.PotrebnaEnergija.SatniProracun.D_IzvanSezone; }
        }

        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [DisplayName("d ng")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Broj dana izvan sezone grijanja, d <sub>ng</sub> [dan].")]
        public string strDng
        {
            get { return string.Format("{0:0.00}", Dng); }
        }

        [Browsable(false)]
        public double Dg_crtano
        {
            get
            {
                // Non-residential zones count only days of use; for example Dg = 200 with
                // ZonaD_use_tj = 5 gives 200 * 5 / 7 ≈ 142.86, while other zones return Dg
                // unchanged.
                if (Zona.VrstaZone.ChkNestambena)
                    return Dg * (Zona.ZonaD_use_tj / 7f);
                return Dg;
            }
        }

        [Description("Broj dana korištenja sustava u sezoni grijanja, d <sub>g</sub> [dan].")]
        [DefaultValue("0,00")]
        [DisplayName("d' g")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        public string strDg_crtano
        {
            get { return string.Format("{0:0.00}", Dg_crtano); }
        }

        [Browsable(false)]
        public double Dng_crtano
        {
            get
            {
                // Same weekly-use scaling as Dg_crtano, applied to the out-of-season day count.
                if (Zona.VrstaZone.ChkNestambena)
                    return Dng * (Zona.ZonaD_use_tj / 7f);
                return Dng;
            }
        }

        [Browsable(true)]
        [DefaultValue("0,00")]
        [Description("Broj dana korištenja sustava izvan sezone grijanja, d <sub>ng</sub> [dan].")]
        [DisplayName("d' ng")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        public string strDng_crtano
        {
            get { return string.Format("{0:0.00}", Dng_crtano); }
        }

        [Browsable(false)]
        public double Q_W_g
        {
            get { return _q_W_g; }
            set
            {
                // Result setters store silently; AzurirajProracun raises a single
                // OnPropertyValueChanged after all results are set.
                if (_q_W_g != value)
                    _q_W_g = value;
            }
        }

        [DefaultValue("0,00")]
        [Category(catRezultati)]
        [DisplayName("Q W,g")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Potrebna toplinska energija za pripremu PTV u sezoni grijanja, Q <sub>W,g</sub> [kWh].")]
        public string strQ_W_g
        {
            get { return string.Format("{0:0.00}", Q_W_g); }
        }

        [Browsable(false)]
        public double Q_W_ng
        {
            get { return _q_W_ng; }
            set
            {
                if (_q_W_ng != value)
                    _q_W_ng = value;
            }
        }

        [Browsable(true)]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [DisplayName("Q W,ng")]
        [ReadOnly(true)]
        [Description("Potrebna toplinska energija za pripremu PTV izvan sezone grijanja [kWh]., Q <sub>W,ng</sub> [kWh].")]
        public string strQ_W_ng
        {
            get { return string.Format("{0:0.00}", Q_W_ng); }
        }

        [Browsable(false)]
        public double Q_W
        {
            get { return _q_W; }
            set
            {
                if (_q_W != value)
                    _q_W = value;
            }
        }

        [DefaultValue("0,00")]
        [Category(catRezultati)]
        [DisplayName("Q W")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Godišnja potrebna toplinska energija za pripremu PTV, Q <sub>W</sub> [kWh].")]
        public string strQ_W
        {
            get { return string.Format("{0:0.00}", Q_W); }
        }

        [Browsable(false)]
        public double[] Q_W_m
        {
            // The getter hands out the live array, which Azuriraj_Q_W overwrites element by
            // element, so holders see later updates; the setter replaces the reference that gets
            // filled.
            get { return _q_W_m; }
            set
            {
                if (_q_W_m != value)
                    _q_W_m = value;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdTipoviZgrade
        {
            get
            {
                if (this.TipZgrade_Record != null)
                    return this.TipZgrade_Record.Id;
                return 0;
            }
            set
            {
                // Routed through the TipZgrade_Record setter, so a changed id also recomputes and
                // persists.
                this.TipZgrade_Record = TipZgrade_Collection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public TipZgrade_Record TipZgrade_Record
        {
            get { return _tipZgrade_Record; }
            set
            {
                if (_tipZgrade_Record != value)
                {
                    // The order is notify, then recompute, then write the IdTipoviZgrade column.
                    _tipZgrade_Record = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviZgrade"));
                }
            }
        }

        [DisplayName("Tip zgrade.")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbTipZgrade))]
        [ReadOnly(false)]
        [DefaultValue("Stambena zgrada s 3 i manje stambene jedinice")]
        [Hidable(true)]
        [Browsable(true)]
        [Description("Tip zgrade potreban za definiranje specifične toplinske energije za pripremu PTV-a.")]
        public string StrTipZgrade_Record
        {
            get
            {
                if (this.TipZgrade_Record != null)
                    return this.TipZgrade_Record.Naziv;
                return "";
            }
            set
            {
                // Here the prefix before ':' is a record Id passed to Find, not a list index as in
                // strZona.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.TipZgrade_Record = TipZgrade_Collection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public double Q_W_A_a
        {
            // Throws when TipZgrade_Record is null, although IdTipoviZgrade and
            // StrTipZgrade_Record check for that.
            get { return this.TipZgrade_Record.Q_W_A_a; }
        }

        [Description("Specifična toplinska energija potrebna za pripremu PTV, Q <sub>W,A,a</sub> [kWh/m<sup>2</sup>a].")]
        [DefaultValue("0,00")]
        [DisplayName("Q W,A,a")]
        [Browsable(true)]
        [Hidable(true)]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        public string strQ_W_A_a
        {
            get { return string.Format("{0:0.00}", Q_W_A_a); }
        }

        [DataBase(true)]
        [Browsable(false)]
        public double Theta_W_del
        {
            get { return _theta_W_del; }
            set
            {
                if (_theta_W_del != value)
                {
                    _theta_W_del = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_W_del"));
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("60,00")]
        [Description("Temperatura potrošne tople vode [°C].")]
        [DisplayName("Θ W,del")]
        [Hidable(true)]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        public string strTheta_W_del
        {
            get { return string.Format("{0:0.00}", Theta_W_del); }
            set
            {
                double result = 0;
                // Text that fails to parse is ignored, and the previous temperature stays.
                if (double.TryParse(value, out result))
                    Theta_W_del = result;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public double Theta_W_0
        {
            get { return _theta_W_0; }
            set
            {
                if (_theta_W_0 != value)
                {
                    _theta_W_0 = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_W_0"));
                }
            }
        }

        [Description("Temperatura svježe vode [°C].")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [DisplayName("Θ W,0")]
        [DefaultValue("13,50")]
        public string strTheta_W_0
        {
            get { return string.Format("{0:0.00}", Theta_W_0); }
            set
            {
                double result = 0;
                // Unparsable text leaves Theta_W_0 unchanged.
                if (double.TryParse(value, out result))
                    Theta_W_0 = result;
            }
        }

        [DisplayName("Θ W,del - Θ W,0")]
        [Description("Razlika temperature vode u spremniku i svježe vode [°C].")]
        [DefaultValue("46,50")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [Browsable(false)]
        public string strTheta_W_del_W_0
        {
            // With the defaults 60 and 13.5 this shows 46.50, matching its DefaultValue.
            get { return string.Format("{0:0.00}", Theta_W_del - Theta_W_0); }
        }

        [Browsable(false)]
        public ZagrijavanjeVodeTip ZagrijavanjeVodeTip
        {
            get { return _zagrijavanjeVodeTip; }
            set
            {
                // A null value is ignored, so the current type stays when a lookup finds nothing.
                if (value != null && _zagrijavanjeVodeTip != value)
                {
                    _zagrijavanjeVodeTip = value;
                    // Resetting the subtype to the new type's default raises OnProracunChange
                    // through the subtype setter when the subtype changes, so it is raised here
                    // only when it did not, avoiding a second recalculation.
                    if (!Azuriraj_ZagrijavanjeVodeVrsta())
                        OnProracunChange();
                    // Visibility is refreshed after the subtype reset because it depends on
                    // ChkImaPodvrstu of the new type.
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZagrijavanjeVodeTipovi"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdZagrijavanjeVodeTipovi
        {
            get
            {
                if (this.ZagrijavanjeVodeTip != null)
                    return this.ZagrijavanjeVodeTip.Id;
                return 0;
            }
            set
            {
                // If Find yields null, the ZagrijavanjeVodeTip setter keeps the current type.
                this.ZagrijavanjeVodeTip = ZagrijavanjeVodeTipCollection.Instance.Find(value);
            }
        }

        [Description("Tip zgrade za zagrijavanje vode.")]
        [DisplayName("Tip zgrade")]
        [DefaultValue("Potrošnja tople vode se ne uzima u obzir")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbZagrijavanjeVodeTipovi))]
        [Browsable(true)]
        [Hidable(true)]
        public string strZagrijavanjeVodeTip
        {
            // Unlike strZagrijavanjeVodeVrsta, this getter does not check for null.
            get { return this.ZagrijavanjeVodeTip.Tip; }
            set
            {
                // The prefix is a 1-based position in the collection, so "1: ..." selects
                // Instance[0].
                int index = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                this.ZagrijavanjeVodeTip = ZagrijavanjeVodeTipCollection.Instance[index];
            }
        }

        [Browsable(false)]
        public ZagrijavanjeVodeVrsta ZagrijavanjeVodeVrsta
        {
            get { return _zagrijavanjeVodeVrsta; }
            set
            {
                if (_zagrijavanjeVodeVrsta != value)
                {
                    _zagrijavanjeVodeVrsta = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZagrijavanjeVodeVrste"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdZagrijavanjeVodeVrste
        {
            get
            {
                if (this.ZagrijavanjeVodeVrsta != null)
                    return this.ZagrijavanjeVodeVrsta.Id;
                return 0;
            }
            set
            {
                this.ZagrijavanjeVodeVrsta = ZagrijavanjeVodeVrstaCollection.Instance.Find(value);
            }
        }

        [DisplayName("Vrsta")]
        [Description("Vrsta zgrade za zagrijavanje vode.")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbZagrijavanjeVodeVrste))]
        [Browsable(true)]
        [Hidable(true)]
        public string strZagrijavanjeVodeVrsta
        {
            get
            {
                if (this.ZagrijavanjeVodeVrsta != null)
                    return this.ZagrijavanjeVodeVrsta.Vrsta;
                return "";
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // The prefix is a subtype Id, matching the "Id" column passed to
                // GetIdentifiedColumn in cmbZagrijavanjeVodeVrste.
                this.ZagrijavanjeVodeVrsta = ZagrijavanjeVodeVrstaCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnosVWfday
        {
            get { return _korisnickiUnosVWfday; }
            set
            {
                if (_korisnickiUnosVWfday != value)
                {
                    _korisnickiUnosVWfday = value;
                    // Visibility is updated first because the read-only state of strV_W_f_day
                    // follows this flag.
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnosVWfday"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisniciUnosVWfday
        {
            get { return KorisnickiUnosVWfday != 0; }
            set
            {
                // Maps true to 1 and false to 0 and writes only on a real change, so the
                // persisting setter is not touched needlessly.
                int newValue = value ? 1 : 0;
                if (KorisnickiUnosVWfday != newValue)
                    KorisnickiUnosVWfday = newValue;
            }
        }

        [DisplayName("Korisnički unos V W,f,day")]
        [Description("Definira da li korisnik sam unosi podatke V W,f,day.")]
        [DefaultValue("Ne")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrKorisnickiUnosVWfday
        {
            get { return ChkKorisniciUnosVWfday ? "Da" : "Ne"; }
            // Any text other than exactly "Da" turns user entry off.
            set { ChkKorisniciUnosVWfday = value == "Da"; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double V_W_f_day
        {
            get
            {
                // Without user entry, the volume comes from the subtype when the tip has subtypes,
                // else from the tip itself.
                if (!ChkKorisniciUnosVWfday)
                {
                    if (this.ZagrijavanjeVodeTip.ChkImaPodvrstu)
                        return this.ZagrijavanjeVodeVrsta.Volumen;
                    return this.ZagrijavanjeVodeTip.Volumen;
                }
                return _V_W_f_day_korisnicki;
            }
            set
            {
                // The setter always stores the user value, even while the flag is off, though the
                // getter then keeps returning the table volume.
                if (_V_W_f_day_korisnicki != value)
                {
                    _V_W_f_day_korisnicki = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V_W_f_day"));
                }
            }
        }

        [Category(catOsnovniPodaci)]
        [Description("Dnevna potrošnja PTV-a po jedinici pri temperaturi Θ W,del., V <sub>W,f,day</sub> [lit./jedinici/dan].")]
        [DefaultValue("0,00")]
        [DisplayName("V W,f,day")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        public string strV_W_f_day
        {
            get { return string.Format("{0:0.00}", V_W_f_day); }
            set
            {
                double result = 0;
                if (double.TryParse(value, out result))
                    V_W_f_day = result;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public double F
        {
            get
            {
                // Returning 1 makes the formula use V_W_f_day as the whole daily volume when the
                // tip's needs are not per unit.
                if (!this.ZagrijavanjeVodeTip.ChkPotrebeUkljucene)
                    return 1;
                return _f;
            }
            set
            {
                if (_f != value)
                {
                    _f = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "F"));
                }
            }
        }

        [DefaultValue("0,00")]
        [Description("Broj jedinica.")]
        [DisplayName("f")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        public string strF
        {
            get { return string.Format("{0:0.00}", F); }
            set
            {
                double result = 0;
                if (double.TryParse(value, out result))
                    F = result;
            }
        }

        #endregion

        /// <summary>
        /// SetupFields sets the defaults first; the given zone then replaces the active zone before
        /// the insert, so the new row carries it, and its Id is read back right away.
        /// </summary>
        public PotrebnaEnergijaPTV(Zone.Zona zona)
        {
            SetupFields();
            _zona = zona;

            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        public PotrebnaEnergijaPTV(int Id)
        {
            SetupFields();
            // If no row matches, the object keeps the defaults from SetupFields, and the reader is
            // closed either way.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// The caller must already have positioned the reader on the row to load.
        /// </summary>
        public PotrebnaEnergijaPTV(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);

            SubscribeEvents();
        }

        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Any exception from InitializeObject propagates unchanged to the constructor's
                // caller.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            // Unsubscribing first stops the static collection event from keeping this instance
            // reachable and calling into it after the row is deleted.
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            // This only clears the local parameter; the caller's reference is not affected.
            objectToDispose = null;
        }

        private void SetupFields()
        {
            // CorrespondingTable must be set before any query, since the Id constructor and the
            // ManageDB helpers use it.
            CorrespondingTable = "V3_PotrebneEnergijePTV";

            // Fields are assigned directly, so defaults raise no events and write nothing to the
            // database.
            _zona = SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona;

            _tipZgrade_Record = TipZgrade_Collection.Instance.GetDefault();
            
            _q_W_g = 0;
            _q_W_ng = 0;
            _q_W = 0;

            _theta_W_del = 60;
            _theta_W_0 = 13.5;

            _zagrijavanjeVodeTip = ZagrijavanjeVodeTipCollection.Instance.GetDefault();
            // Must follow the tip assignment, because the default subtype is chosen per tip.
            _zagrijavanjeVodeVrsta = ZagrijavanjeVodeVrstaCollection.Instance.GetDefault(_zagrijavanjeVodeTip);

            _korisnickiUnosVWfday = 0;
            _V_W_f_day_korisnicki = 0;
        }

        // Methods -> Events
        #region Methods -> Events

        private void SubscribeEvents()
        {
            // Own input changes lead to a recalculation, and changes in PotrebnaEnergijaCollection
            // lead back into OnProracunChange.
            ProracunChange += new EventHandler(PotrebnaEnergijaPTV_ProracunChange);
            PotrebnaEnergijaCollection.ProracunChanged += new EventHandler(PotrebnaEnergijaCollection_ProracunChanged);
        }

        public void UnsubscribeEvents()
        {
            // Removing with fresh delegates works because delegates with the same target and
            // method compare equal.
            ProracunChange -= new EventHandler(PotrebnaEnergijaPTV_ProracunChange);
            PotrebnaEnergijaCollection.ProracunChanged -= new EventHandler(PotrebnaEnergijaCollection_ProracunChanged);
        }

        #endregion

        // Methods -> Misc
        #region Methods -> Misc

        public void HandlePropertiesVisibility()
        {
            // Residential zones show floor area, building type and specific energy;
            // non-residential zones show temperatures, tip and F instead.
            MakePropertyBrowsable(this, "strAk", Zona.VrstaZone.ChkStambena);
            MakePropertyBrowsable(this, "StrTipZgrade_Record", Zona.VrstaZone.ChkStambena);
            MakePropertyBrowsable(this, "strQ_W_A_a", Zona.VrstaZone.ChkStambena);

            MakePropertyBrowsable(this, "strTheta_W_del", Zona.VrstaZone.ChkNestambena);
            MakePropertyBrowsable(this, "strTheta_W_0", Zona.VrstaZone.ChkNestambena);

            MakePropertyBrowsable(this, "strZagrijavanjeVodeTip", Zona.VrstaZone.ChkNestambena);

            // The subtype is shown for non-residential zones whose tip has subtypes, and it is
            // editable in exactly those cases.
            MakePropertyBrowsable(this, "strZagrijavanjeVodeVrsta", 
                Zona.VrstaZone.ChkNestambena && this.ZagrijavanjeVodeTip.ChkImaPodvrstu);

            EditAttribute("strZagrijavanjeVodeVrsta", "isReadOnly",
                !Zona.VrstaZone.ChkNestambena || !this.ZagrijavanjeVodeTip.ChkImaPodvrstu);

            MakePropertyBrowsable(this, "strV_W_f_day", Zona.VrstaZone.ChkNestambena || Zona.VrstaZone.ChkStambena);

            MakePropertyBrowsable(this, "strF", Zona.VrstaZone.ChkNestambena);

            // The volume is editable only in user-entry mode; otherwise it is the table value.
            EditAttribute("strV_W_f_day", "isReadOnly", 
                    !ChkKorisniciUnosVWfday);

            EditAttribute("strF", "isReadOnly",
                !this.ZagrijavanjeVodeTip.ChkPotrebeUkljucene);

            // The tip's own F text, with a trailing period, becomes the grid description of strF.
            SetDescription(this, "strF", this.ZagrijavanjeVodeTip.F.ToString()+".");

            OnPropertyValueChanged();
        }

        // STAMBENE
        private double Izracunaj_Q_W(double q_W_A_a, double ak, double d)
        {
            double value = 0;
            
            // The yearly specific energy is spread per day and multiplied by area and days; for
            // example 12.5 kWh/m²a, 100 m² and 200 days give 12.5 / 365 * 100 * 200 ≈ 684.93 kWh.
            value = q_W_A_a / 365 * ak * d;

            // Any result rejected by SharedGlobals.NumberIsValid is replaced by 0.
            if (!SharedGlobals.NumberIsValid(value))
                value = 0;

            return value;
        }

        // Formula : Č6 / Č7
        // nestambene i stambene s vise od 3 stambene jedinice
        private double Izracunaj_Q_W(double v_W_f_day, double f, double theta_W_del, double theta_W_0, double d)
        {
            double value = 0;

            // 4.182 is the specific heat of water in kJ/(kg·K), with litres taken as kg; dividing
            // by 3600 turns kJ into kWh. For example 40 l, f = 10, Δθ = 46.5 and 200 days give
            // about 4321.4 kWh.
            value = 4.182 * v_W_f_day * f * (theta_W_del - theta_W_0) * d / 3600;
            
            if (!SharedGlobals.NumberIsValid(value))
                value = 0;

            return value;
        }

        private double Izracunaj_Q_W_m(double v_W_f_day, double f, double theta_W_del, double theta_W_0, float d_use_tj, double d)
        {
            double value = 0;

            // The month's days are scaled by days of use per week; for example 40 l, f = 10, Δθ =
            // 46.5, 5 days per week and 31 days give about 478.44 kWh.
            value = 4.182 * v_W_f_day * f * (theta_W_del - theta_W_0) * (d_use_tj / 7f) * d / 3600;
            
            if (!SharedGlobals.NumberIsValid(value))
                value = 0;

            return value;            
        }

        public void AzurirajProracun()
        {            
            // All results are recomputed before the single change notification, so the grid never
            // shows a half-updated set.
            Azuriraj_Q_W();

            OnPropertyValueChanged();
        }

        
        private void Azuriraj_Q_W()
        {

            // Read once, because every monthly call needs it.
            float d_use_tj = Zona.ZonaD_use_tj;

            // Residential is checked first; a zone flagged as neither leaves all results at their
            // previous values.
            if (Zona.VrstaZone.ChkStambena)
            {
                if (!ChkKorisniciUnosVWfday)
                {
                    Q_W_g = Izracunaj_Q_W(TipZgrade_Record.Q_W_A_a, Ak, Dg);
                    Q_W_ng = Izracunaj_Q_W(TipZgrade_Record.Q_W_A_a, Ak, Dng);
                    Q_W = Q_W_g + Q_W_ng;

                    // Monthly values are computed from each month's own day count rather than by
                    // dividing Q_W.
                    for (int i = 0; i < 12; i++)
                    {
                        Mjesec m = MjesecCollection.Instance[i];
                        _q_W_m[i] = Izracunaj_Q_W(TipZgrade_Record.Q_W_A_a, Ak, m.BrojDana);
                    }
                }
                else
                {
                    // Residential with user entry switches to the volume formula, using Dg_crtano
                    // and Dng_crtano as the day counts.
                    Q_W_g = Izracunaj_Q_W(V_W_f_day, F, Theta_W_del, Theta_W_0, Dg_crtano);
                    Q_W_ng = Izracunaj_Q_W(V_W_f_day, F, Theta_W_del, Theta_W_0, Dng_crtano);
                    Q_W = Q_W_g + Q_W_ng;

                    for (int i = 0; i < 12; i++)
                    {
                        Mjesec m = MjesecCollection.Instance[i];
                        _q_W_m[i] = Izracunaj_Q_W_m(V_W_f_day, F, Theta_W_del, Theta_W_0, d_use_tj, m.BrojDana);
                    }
                }
            }
            else if (Zona.VrstaZone.ChkNestambena)
            {

                // Non-residential zones always use the volume formula, with day counts reduced by
                // weekly use.
                Q_W_g = Izracunaj_Q_W(V_W_f_day, F, Theta_W_del, Theta_W_0, Dg_crtano);
                Q_W_ng = Izracunaj_Q_W(V_W_f_day, F, Theta_W_del, Theta_W_0, Dng_crtano);
                Q_W = Q_W_g + Q_W_ng;

                for (int i = 0; i < 12; i++)
                {
                    Mjesec m = MjesecCollection.Instance[i];
                    _q_W_m[i] = Izracunaj_Q_W_m(V_W_f_day, F, Theta_W_del, Theta_W_0, d_use_tj, m.BrojDana);
                }
            }
        }

        private bool Azuriraj_ZagrijavanjeVodeVrsta()
        {
            bool value = false;
            // The default subtype depends on the current tip, so this runs after the tip field has
            // been replaced.
            ZagrijavanjeVodeVrsta zadanaVrsta = ZagrijavanjeVodeVrstaCollection.Instance.GetDefault(ZagrijavanjeVodeTip);
            if(ZagrijavanjeVodeVrsta != zadanaVrsta)
                value = true;

            // Assigned unconditionally; the setter acts only on a real change, and the returned
            // flag tells the caller whether that happened.
            ZagrijavanjeVodeVrsta = zadanaVrsta;

            return value;
        }


        /// <summary>
        /// Dohvaca tablicu potrebne energije za PTV.
        /// </summary>
        /// <returns></returns>
        public DataTable GetEnergijaPTV()
        {
            DataTable dt = new DataTable();
            DataColumn[] dc = GetEnergijaPTVColumns();

            dt.Columns.AddRange(dc);

            // When the PTV system calculation is not needed, the table is returned with its
            // columns and no rows.
            if (ProracunManager.Instance.ProracunSustavPripremePTV.PotrebnoRacunatiProracun)
            {
                for (int i = 0; i < 12; i++)
                {
                    Mjesec m = MjesecCollection.Instance[i];
                    // Each month takes its share of the yearly totals by day count, for example
                    // Q_W = 3650 with 31 days gives 310; _q_W_m is not used here.
                    double q_w = Q_W / 365 * m.BrojDana;

                    double q_w_g = Q_W_g / 365 * m.BrojDana;
                    double q_w_ng = Q_W_ng / 365 * m.BrojDana;

                    DataRow row = dt.NewRow();
                    row[0] = m.Naziv;
                    row[1] = q_w;
                    row[2] = q_w_g;
                    row[3] = q_w_ng;
                    dt.Rows.Add(row);
                }
            }

            return dt;
        }

        /// <summary>
        /// Dohvaca columns za dt datatable za Godisnju tablicu.
        /// </summary>
        /// <returns></returns>
        private DataColumn[] GetEnergijaPTVColumns()
        {
            // DataColumn built from a name only defaults to the string type, so the numbers are
            // stored in text form.
            return new DataColumn[]
                {  
                    new DataColumn("Mjesec"),
                    new DataColumn("Qw"),
                    new DataColumn("Qw,g"),
                    new DataColumn("Qw,ng")
                };
        }

        #endregion

        // Subscribed event handlers
        #region Subscribed event handlers
        private void PotrebnaEnergijaPTV_ProracunChange(object sender, EventArgs e)
        {
            // Recomputes before raising ProracunChanged, so listeners read fresh values.
            AzurirajProracun();
            OnProracunChanged();
        }

        private void PotrebnaEnergijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            // Collection-wide changes recompute this record only when its zone is the currently
            // active zone.
            if (SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona == Zona)
                OnProracunChange();
        }


        #endregion

        // Events
        #region Events

        /// <summary>
        /// Event koji okida promjenu izracuna
        /// </summary>
        private event EventHandler ProracunChange;
        public void OnProracunChange()
        {
            // No subscribers, disabled global events or the serialization state suppress
            // recalculation, so setters running during load or save do not recompute.
            if ((ProracunChange != null) && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SerializationDeserialization)
                ProracunChange(this, null);
        }

        // REZULTATI
        private event EventHandler _proracunChanged;
        /// <summary>
        /// Explicit accessors wrap the private _proracunChanged delegate, which OnProracunChanged
        /// invokes.
        /// </summary>
        public event EventHandler ProracunChanged
        {
            add
            {
                _proracunChanged += value;
            }
            remove
            {
                _proracunChanged -= value;
            }
        }

        /// <summary>
        /// Okida Potrebna_energija_PTV promjenu.
        /// </summary>
        private void OnProracunChanged()
        {
            // Carries the same three guards as OnProracunChange.
            if ((_proracunChanged != null) && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SerializationDeserialization)
                _proracunChanged(this, null);
        }

        #endregion

        /// <summary>
        /// The list is exclusive, so only listed names can be chosen; StrTipZgrade_Record parses
        /// the Id before ':'.
        /// </summary>
        internal class cmbTipZgrade : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Names paired with their Id feed the StrTipZgrade_Record setter, which looks the
                // record up by that Id.
                string[] Values = TipZgrade_Collection.Instance.GetIdentifiedColumn<TipZgrade_Record>("Naziv", "Id");

                return new TypeConverter.StandardValuesCollection(Values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbZagrijavanjeVodeTipovi : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Indexed values feed strZagrijavanjeVodeTip, whose setter treats the prefix as a
                // 1-based position.
                string[] Values = ZagrijavanjeVodeTipCollection.Instance.GetIndexedColumn("Tip");

                return new TypeConverter.StandardValuesCollection(Values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbZagrijavanjeVodeVrste : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Only subtypes of the edited object's current tip are offered, so the list
                // changes with the selected tip.
                List<ZagrijavanjeVodeVrsta> zvv = ZagrijavanjeVodeVrstaCollection.Instance.GetListByTip((context.Instance as PotrebnaEnergijaPTV).ZagrijavanjeVodeTip);

                string[] Values = ZagrijavanjeVodeVrstaCollection.Instance.GetIdentifiedColumn<ZagrijavanjeVodeVrsta>("Vrsta", zvv, "Id"); 

                return new TypeConverter.StandardValuesCollection(Values);

            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // These are the only two texts that StrKorisnickiUnosVWfday distinguishes.
                string[] values = new string[] { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

    }
}
