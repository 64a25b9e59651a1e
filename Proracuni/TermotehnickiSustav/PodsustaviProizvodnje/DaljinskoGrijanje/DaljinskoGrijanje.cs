/*
 * Models a district-heating production unit within a heating system calculation, keeping its
 * inputs in a database row and deriving monthly heat splits and a primary energy factor. Most
 * input setters store the field, raise ProracunChange when global events are on and the
 * application is not parsing, and write their column through ManageDB. The handler then re-raises
 * ProracunChanged, refreshes which grid rows show and signals a property change. AzurirajProracun
 * recalculates the owned ToplinskaPodstanica, splits the parent PodsustavProizvodnje's monthly
 * generator output by the two X fractions, and sets F_p_dh from measured totals or design
 * parameters.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    /// <summary>
    /// Daljinsko grijanje.
    /// </summary>
    public class DaljinskoGrijanje : Logika, IDatabaseObject
    {
        /// <summary>
        /// Category names for the property grid; the numeric prefixes make the grid's alphabetical
        /// category sort follow this order.
        /// </summary>
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catToplinskaPodstanica = "02. Toplinska podstanica";
        private const string catPrimarnaEnergija = "03. Faktor primarne energije";

        #region Fields

        /// <summary>
        /// Row key assigned by the database; the inserting constructor reads it back with
        /// GetLastInsertedId.
        /// </summary>
        protected int _id;
        protected string _naziv;
        /// <summary>
        /// Owned substation; SubscribeEvents dereferences it, so it must be set before that call in
        /// every constructor that subscribes.
        /// </summary>
        private ToplinskaPodstanica _toplinskaPodstanica;
        /// <summary>
        /// Parent production subsystem whose monthly Q_H_gnr_out_m and Q_W_gnr_out_m arrays feed
        /// the split calculations; AzurirajProracun dereferences it without a null check.
        /// </summary>
        private PodsustavProizvodnje _podsustavProizvodnje;
        /// <summary>
        /// Stored 0/1 flag: non-zero selects the measured-results formula for F_p_dh, zero the
        /// design-data formula.
        /// </summary>
        private int _korisnickiUnosPostojeRezultatiMjerenja;

        /// <summary>
        /// Fractions of the heating (H) and hot-water (W) distribution input taken from district
        /// heating; SetupFields starts both at 1, and the setters reject values above 1.
        /// </summary>
        private double _x_H_dis_in_dh;
        private double _x_W_dis_in_dh;
        /// <summary>
        /// Monthly results indexed 0 to 11, filled in place by AzurirajProracun and exposed by
        /// reference through read-only properties.
        /// </summary>
        private double[] _q_H_dh_out_m = new double[12];
        private double[] _q_W_dh_out_m = new double[12];
        private double[] _q_H_bu_m = new double[12];
        private double[] _q_W_bu_m = new double[12];

        /// <summary>
        /// Measured totals, read only by IzracunajPremaRezultatimaMjerenja.
        /// </summary>
        private float _E_F_sum;
        private float _E_el_chp;
        private float _Q_del_sum;
        /// <summary>
        /// Efficiencies and ratios read only by the design-data formula, where the efficiencies
        /// appear as divisors.
        /// </summary>
        private float _eta_T_gen;
        private float _eta_chp;
        private float _eta_hn;
        private float _sigma;
        private float _beta;

        /// <summary>
        /// Stored 0/1 flag that makes F_p_dh's getter return the manually entered factor instead of
        /// the calculated one.
        /// </summary>
        private int _korisnickiUnos_F_p_dh;
        private float _korisnicki_f_p_dh;
        private float _f_p_chp;
        private float _f_p_el;
        private float _f_p_T_gen;
        /// <summary>
        /// Last calculated factor; AzurirajProracun overwrites it even in manual mode, where the
        /// getter ignores it.
        /// </summary>
        private float _f_p_dh;
        #endregion

        #region Constructors

        /// <summary>
        /// Runs only the base constructor: SetupFields is skipped, so the X fractions stay 0
        /// instead of 1, CorrespondingTable is not assigned here and no events are subscribed.
        /// </summary>
        public DaljinskoGrijanje()
            : base()
        {
        }

        /// <summary>
        /// Loads from a reader row. SetupFields supplies defaults that FillObject can overwrite.
        /// Events are subscribed only after loading, so while filling, ProracunChange has no
        /// subscriber and OnProracunChange raises nothing.
        /// </summary>
        public DaljinskoGrijanje(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        public DaljinskoGrijanje(PodsustavProizvodnje podsustavProizvodnje)
        {
            // Assigned to the field rather than the property because the property setter issues an
            // UPDATE, and the row does not exist until the insert below.
            _podsustavProizvodnje = podsustavProizvodnje;

            SetupFields();
            // Inserts a row built from the current field values, then reads back the generated key
            // so the UPDATEs issued afterwards target this row.
            String insertQuery = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(insertQuery);
            _id = ManageDB.GetLastInsertedId();
            // Differs from the SetupFields default, so the setter stores and writes it; with key 7
            // the name becomes "Daljinsko grijanje 7".
            Naziv = "Daljinsko grijanje " + _id;
            // Creates the substation for the same subsystem before SubscribeEvents attaches to its
            // ProracunChanged event; the setter also writes its key to IdToplinskaPodstanica.
            ToplinskaPodstanica = new ToplinskaPodstanica(PodsustavProizvodnje);

            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        public DaljinskoGrijanje(int id)
        {
            SetupFields();

            // Loads by primary key from CorrespondingTable, which SetupFields has just set; the id
            // is concatenated into the query text.
            DbDataReader drObject = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + id + "'");
            // When no row matches, the fields keep their SetupFields defaults and _id stays 0.
            if (drObject.Read())
                FillObject(drObject);
            drObject.Close();


            SubscribeEvents();
            InitializeErrorList();
        }

        #endregion //Constructors

        #region Functions

        /// <summary>
        /// Disposes the owned substation before deleting the database row of objectToDispose.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            #region Dispose this class
            ToplinskaPodstanica.Dispose(ToplinskaPodstanica);

            String deleteQuery = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(deleteQuery);
            objectToDispose = null;
            #endregion
        }

        private void SetupFields()
        {
            // Table name read by the id constructor's SELECT, so it has to be set before that
            // query runs.
            CorrespondingTable = "V3_DaljinskaGrijanja";

            _naziv = "Daljinsko grijanje";

            // The default split sends all output to district heating: a monthly output of 500
            // gives 500 in the dh_out array and 0 in the bu array.
            _x_H_dis_in_dh = 1;
            _x_W_dis_in_dh = 1;
        }

        protected void FillObject(DbDataReader dr)
        {
            try
            {
                // Exceptions from InitializeObject are rethrown with a bare throw, which keeps
                // their original stack trace.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SubscribeEvents()
        {
            // This object's own input changes and the substation's ProracunChanged both go to one
            // handler, so either kind of change re-raises this object's ProracunChanged.
            this.ProracunChange += new EventHandler(DaljinskoGrijanje_ProracunChange);
            this.ToplinskaPodstanica.ProracunChanged += new EventHandler(DaljinskoGrijanje_ProracunChange);
        }

        private void UnsubscribeEvents()
        {
            // Removing a newly created delegate works because delegates compare equal when their
            // target and method match.
            this.ProracunChange -= new EventHandler(DaljinskoGrijanje_ProracunChange);
            this.ToplinskaPodstanica.ProracunChanged -= new EventHandler(DaljinskoGrijanje_ProracunChange);
        }

        #endregion //Functions

        #region Properties

        /// <summary>
        /// Fixed display name, independent of the editable Naziv.
        /// </summary>
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Daljinsko Grijanje"; }
        }

        /// <summary>
        /// Database-generated key; its setter writes no UPDATE, unlike the input properties.
        /// </summary>
        [PrimaryKeyAttribute(true)]
        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj toplinske podstanice")]
        [DefaultValue("")]
        [PropertyOrderAttribute(100)]
        [DataBaseAttribute(true)]
        [DisplayName("#")]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        [DataBaseAttribute(true)]
        [Category(catOsnovniPodaci)]
        [PropertyOrderAttribute(101)]
        public string Naziv
        {
            get
            {
                // A null name is replaced by an empty string and stored, so callers never receive
                // null.
                if (_naziv == null)
                    _naziv = "";
                return _naziv;
            }
            set
            {
                // Unchanged names are skipped. A name change raises only OnPropertyValueChanged,
                // not ProracunChange, because none of the calculations here read the name.
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Shown as an expandable row whose converter prints empty text, so the grid lists the
        /// substation's own properties beneath it.
        /// </summary>
        [Category(catToplinskaPodstanica)]
        [Description("Proračun toplinske podstanice unutar sustava daljinskog grijanja.")]
        [DisplayName("Toplinska podstanica")]
        [TypeConverter(typeof(ToplinskaPodstanicaConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public ToplinskaPodstanica ToplinskaPodstanica
        {
            get
            {
                return _toplinskaPodstanica;
            }

            set
            {
                if (_toplinskaPodstanica != value)
                {
                    _toplinskaPodstanica = value;
                    // Only the key column IdToplinskaPodstanica is written; the link to the object
                    // is stored as that key.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdToplinskaPodstanica"));
                }
            }
        }

        [Browsable(false)]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get { return _podsustavProizvodnje; }
            // There is no equality check here, so every assignment writes IdPodsustaviProizvodnje.
            set
            {
                _podsustavProizvodnje = value;
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviProizvodnje"));
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdPodsustaviProizvodnje
        {
            get
            {
                // Zero stands for no linked subsystem.
                if (this.PodsustavProizvodnje != null)
                    return this.PodsustavProizvodnje.Id;
                else
                    return 0;
            }
            set
            {
                // Resolves the key through the shared collection and assigns through the property,
                // which writes the column again.
                this.PodsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.Find(value);
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public double X_H_dis_in_dh
        {
            get
            {
                return _x_H_dis_in_dh;
            }
            set
            {
                // Equal values and values above 1 are ignored without error; no lower bound is
                // checked here.
                if (_x_H_dis_in_dh != value && value <= 1)
                {
                    _x_H_dis_in_dh = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "X_H_dis_in_dh"));
                }
            }
        }

        [ReadOnly(false)]
        [DefaultValue("1.00")]
        [DisplayName("X H,dis,in,dh")]
        [Category(catOsnovniPodaci)]
        [Description("Udio daljinske toplinske energije u ukupnoj toplinskoj energiji predanoj podsustavu razvoda toplinske energije za grijanje prostora [-].")]
        [Browsable(true)]
        [PropertyOrderAttribute(603)]
        public string strX_H_dis_in_dh
        {
            get
            {
                // Formats with two decimals in the current culture, so 0.756 shows as 0.76 with
                // that culture's decimal separator.
                return string.Format("{0:0.00}", X_H_dis_in_dh);
            }
            set
            {
                float newValue;
                // float.TryParse uses the current culture; on failure newValue is 0, so text that
                // does not parse sets the fraction to 0.
                float.TryParse(value, out newValue);
                X_H_dis_in_dh = newValue;
            }
        }


        [Browsable(false)]
        [DataBaseAttribute(true)]
        public double X_W_dis_in_dh
        {
            get
            {
                return _x_W_dis_in_dh;
            }
            set
            {
                // Same rule as X_H_dis_in_dh: only a changed value not above 1 is stored, and the
                // event is raised before the column is written.
                if (_x_W_dis_in_dh != value && value <= 1)
                {
                    _x_W_dis_in_dh = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "X_W_dis_in_dh"));
                }
            }
        }

        [DisplayName("X W,dis,in,dh")]
        [Description("Udio daljinske toplinske energije u ukupnoj toplinskoj energiji predanoj podsustavu razvoda toplinske energije za pripremu PTV-a [-].")]
        [DefaultValue("1.00")]
        [Category(catOsnovniPodaci)]
        [PropertyOrderAttribute(603)]
        [Browsable(true)]
        [ReadOnly(false)]
        public string strX_W_dis_in_dh
        {
            get
            {
                return string.Format("{0:0.00}", X_W_dis_in_dh);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                X_W_dis_in_dh = newValue;
            }
        }

        [Browsable(false)]
        public double[] Q_H_dh_out_m
        {
            // Returns the live array, so a caller that writes into it changes this object's
            // results until the next AzurirajProracun.
            get{ return _q_H_dh_out_m; }
        }

        [Browsable(false)]
        public double[] Q_W_dh_out_m
        {
            get { return _q_W_dh_out_m; }
        }

        [Browsable(false)]
        public double[] Q_H_bu_m
        {
            get { return _q_H_bu_m; }
        }

        [Browsable(false)]
        public double[] Q_W_bu_m
        {
            get { return _q_W_bu_m; }
        }

        /// <summary>
        /// A Da/Ne switch between computing F_p_dh and typing it in directly, mapped onto the 0/1
        /// KorisnickiUnos_F_p_dh column.
        /// </summary>
        [Description("Omogućava odabir između izračuna i ručnog unosa faktora primarne energije daljinskog grijanja")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbPostojeRezultatiMjerenja))]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrderAttribute(199)]
        [Category(catPrimarnaEnergija)]
        [DisplayName("Korisnički unos F p dh")]
        public string strChkKorisnickiUnosF_p_dh
        {
            get
            {
                if (ChkKorisnickiUnosF_p_dh)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool newValue;
                // Only the exact string "Da" counts as yes; any other text, including null,
                // selects no.
                if (value == "Da")
                    newValue = true;
                else
                    newValue = false;
                ChkKorisnickiUnosF_p_dh = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int KorisnickiUnos_F_p_dh
        {
            get
            {
                return _korisnickiUnos_F_p_dh;
            }
            set
            {
                // Row visibility is updated before the event is raised and the column is written.
                if (_korisnickiUnos_F_p_dh != value)
                {
                    _korisnickiUnos_F_p_dh = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_F_p_dh"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnosF_p_dh
        {
            get
            {
                // Any non-zero stored value reads as true; the setter below only ever writes 0 or
                // 1.
                if (KorisnickiUnos_F_p_dh == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int newValue;
                if (value == false)
                    newValue = 0;
                else
                    newValue = 1;
                // Skipping an equal value avoids a redundant visibility pass, event and UPDATE.
                if (KorisnickiUnos_F_p_dh != newValue)
                    KorisnickiUnos_F_p_dh = newValue;
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int KorisnickiUnosPostojeRezultatiMjerenja
        {
            get
            {
                return _korisnickiUnosPostojeRezultatiMjerenja;
            }
            set
            {
                if (_korisnickiUnosPostojeRezultatiMjerenja != value)
                {
                    // Switching between measured and design inputs changes which rows
                    // HandlePropertiesVisibility shows.
                    _korisnickiUnosPostojeRezultatiMjerenja = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiUnosPostojeRezultatiMjerenja"));
                }
            }
        }

        [Browsable(false)]
        public bool CheckPostojeRezultatiMjerenja
        {
            get
            {
                if (KorisnickiUnosPostojeRezultatiMjerenja == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int newValue;
                if (value == false)
                    newValue = 0;
                else
                    newValue = 1;
                if (KorisnickiUnosPostojeRezultatiMjerenja != newValue)
                    KorisnickiUnosPostojeRezultatiMjerenja = newValue;
            }
        }

        /// <summary>
        /// Hidden while manual F_p_dh entry is on, because F_p_dh's getter then returns the manual
        /// value whichever formula is selected.
        /// </summary>
        [Browsable(true)]
        [Category(catPrimarnaEnergija)]
        [DisplayName("Postoje rezultati pogonskih mjerenja")]
        [DefaultValue("Ne")]
        [Description("Za postojeće sustave daljinskog grijanja podaci potrebni za proračun faktora primarne energije temelje se na rezultatima pogonskih mjerenja. Kod novih sustava daljinskog grijanja proračun faktora primarne energije temelji se na projektnim podacima.")]
        [TypeConverter(typeof(cmbPostojeRezultatiMjerenja))]
        [ReadOnly(false)]
        [Hidable(true)]
        [PropertyOrderAttribute(200)]
        public string strCheckPostojeRezultatiMjerenja
        {
            get
            {
                if (CheckPostojeRezultatiMjerenja)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool newValue;
                if (value == "Da")
                    newValue = true;
                else
                    newValue = false;
                CheckPostojeRezultatiMjerenja = newValue;
            }
        }
               
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float E_F_sum
        {
            get
            {
                return _E_F_sum;
            }
            set
            {
                // No equality check: every assignment, even of the same value, raises
                // ProracunChange and writes the column. E_el_chp and Q_del_sum behave the same
                // way.
                _E_F_sum = value;
                OnProracunChange();
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "E_F_sum"));
            }
        }

        [ReadOnly(false)]
        [DisplayName("E F,sum")]
        [DefaultValue("0,00")]
        [Description("Suma energija goriva potrebnih za proizvodnju toplinske i električne energije u razmatranom vremenskom razdoblju [kWh].")]
        [Hidable(true)]
        [Browsable(true)]
        [PropertyOrderAttribute(201)]
        [Category(catPrimarnaEnergija)]
        public string strE_F_sum
        {
            get
            {
                return string.Format("{0:0.00}", E_F_sum);
            }
            set
            {

                float newValue;
                float.TryParse(value, out newValue);
                E_F_sum = newValue;
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float E_el_chp
        {
            get
            {
                return _E_el_chp;
            }
            set
            {
                _E_el_chp = value;
                OnProracunChange();
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "E_el_chp"));
            }
        }

        [Description("Kogeneracijska električna energija, prema dodatku II Direktive 2004/08/EC i razmatranom vremenskom razdoblju [kWh].")]
        [DisplayName("E el,chp")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrderAttribute(202)]
        [Category(catPrimarnaEnergija)]
        public string strE_el_chp
        {
            get
            {
                return string.Format("{0:0.00}", E_el_chp);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                E_el_chp = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Q_del_sum
        {
            get
            {
                return _Q_del_sum;
            }
            set
            {
                _Q_del_sum = value;
                OnProracunChange();
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Q_del_sum"));
            }
        }

        [ReadOnly(false)]
        [DisplayName("Q del,sum")]
        [DefaultValue("0,00")]
        [Description("Suma toplinske potrošnje zgrade izmjerena na primarnoj strani topliske podstanice u razmatranom vremenskom razdoblju [kWh].")]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrderAttribute(203)]
        [Category(catPrimarnaEnergija)]
        public string strQ_del_sum
        {
            get
            {
                return string.Format("{0:0.00}", Q_del_sum);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                Q_del_sum = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Eta_T_gen
        {
            get
            {
                return _eta_T_gen;
            }
            set
            {
                // This efficiency is a divisor in the design formula; a value of 0 gives a float
                // division by zero, and the result then goes through the NumberIsValid check.
                if (_eta_T_gen != value)
                {
                    _eta_T_gen = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Eta_T_gen"));
                }
            }
        }

        [Category(catPrimarnaEnergija)]
        [DisplayName("η T,gen")]
        [DefaultValue("0,00")]
        [Description("Toplinska iskoristivost toplane [0-1].")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrderAttribute(204)]
        public string strEta_T_gen
        {
            get
            {
                return string.Format("{0:0.00}", Eta_T_gen);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                Eta_T_gen = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Eta_chp
        {
            get
            {
                return _eta_chp;
            }
            set
            {
                if (_eta_chp != value)
                {
                    _eta_chp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Eta_chp"));
                }
            }
        }

        [Category(catPrimarnaEnergija)]
        [DisplayName("η chp")]
        [DefaultValue("0,00")]
        [Description("Ukupna iskoristivost kogeneracijskog postrojenja [0-1].")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrderAttribute(205)]
        public string strEta_chp
        {
            get
            {
                return string.Format("{0:0.00}", Eta_chp);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                Eta_chp = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Sigma
        {
            get
            {
                return _sigma;
            }
            set
            {
                if (_sigma != value)
                {
                    _sigma = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Sigma"));
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("σ")]
        [DefaultValue("0,00")]
        [Description("Omjer proizvedene električne energije i toplinske energije kogeneracijskog postrojenja [-].")]
        [Hidable(true)]
        [Browsable(true)]
        [PropertyOrderAttribute(206)]
        [Category(catPrimarnaEnergija)]
        public string strSigma
        {
            get
            {
                return string.Format("{0:0.00}", Sigma);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                Sigma = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Beta
        {
            get
            {
                return _beta;
            }
            set
            {
                if (_beta != value)
                {
                    _beta = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Beta"));
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("β")]
        [DefaultValue("0,00")]
        [Description("Omjer proizvedene toplinske energije u konegeraciji i ukupno proizvedene toplinske energije u sustavu daljinskog grijanja [-].")]
        [Hidable(true)]
        [Browsable(true)]
        [PropertyOrderAttribute(207)]
        [Category(catPrimarnaEnergija)]
        public string strBeta
        {
            get
            {
                return string.Format("{0:0.00}", Beta);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                Beta = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Eta_hn
        {
            get
            {
                return _eta_hn;
            }
            set
            {
                if (_eta_hn != value)
                {
                    _eta_hn = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Eta_hn"));
                }
            }
        }

        [Browsable(true)]
        [DisplayName("η hn")]
        [DefaultValue("0,00")]
        [Description("Faktor iskoristivosti toplinske mreže, uobičajno se kreće u rasponu 0,70 - 0,95 [0-1].")]
        [ReadOnly(false)]
        [Hidable(true)]
        [PropertyOrderAttribute(208)]
        [Category(catPrimarnaEnergija)]
        public string strEta_hn
        {
            get
            {
                return string.Format("{0:0.00}", Eta_hn);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                Eta_hn = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float F_p_chp
        {
            get
            {
                return _f_p_chp;
            }
            set
            {
                if (_f_p_chp != value)
                {
                    _f_p_chp = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "F_p_chp"));
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("F p,chp")]
        [DefaultValue("0,00")]
        [Description("Faktor primarne energije kogeneracije [-].")]
        [Hidable(true)]
        [Browsable(true)]
        [PropertyOrderAttribute(209)]
        [Category(catPrimarnaEnergija)]
        public string strF_p_chp
        {
            get
            {
                return string.Format("{0:0.00}", F_p_chp);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                F_p_chp = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float F_p_T_gen
        {
            get
            {
                return _f_p_T_gen;
            }
            set
            {
                if (_f_p_T_gen != value)
                {
                    _f_p_T_gen = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "F_p_T_gen"));
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("F p,T,gen")]
        [DefaultValue("0,00")]
        [Description("Faktor primarne energije toplane [-].")]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrderAttribute(210)]
        [Category(catPrimarnaEnergija)]
        public string strF_p_T_gen
        {
            get
            {
                return string.Format("{0:0.00}", F_p_T_gen);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                F_p_T_gen = newValue;
            }
        }

        [Browsable(false)]
        public float F_p_el
        {
            get
            {
                return _f_p_el;
            }
            set
            {
                // Unlike the other factors, this setter writes no column and the property carries
                // no DataBaseAttribute.
                _f_p_el = value;
                OnProracunChange();
            }
        }

        [Browsable(true)]
        [DefaultValue("0,00")]
        [Description("Faktor primarne energije za električnu energiju [-].")]
        [ReadOnly(false)]
        [DisplayName("F p,el")]
        [Hidable(true)]
        [PropertyOrderAttribute(211)]
        [Category(catPrimarnaEnergija)]
        public string strF_p_el
        {
            get
            {
                return string.Format("{0:0.00}", F_p_el);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                F_p_el = newValue;
            }
        }

        [Browsable(false)]
        public float F_p_dh
        {
            get
            {
                // In manual mode the getter returns Korisnicki_F_p_dh and ignores the calculated
                // value, which AzurirajProracun keeps writing either way.
                if (!ChkKorisnickiUnosF_p_dh)
                    return _f_p_dh;
                else
                    return Korisnicki_F_p_dh;
            }
            set
            {
               // Stores only the calculated value, with no event and no database write, so
               // AzurirajProracun can assign it without raising ProracunChange again.
               _f_p_dh = value;
            }
        }

        /// <summary>
        /// Read-only unless manual entry is on; HandlePropertiesVisibility switches the read-only
        /// flag.
        /// </summary>
        [DisplayName("F p,dh")]
        [DefaultValue("0,00")]
        [Description("Faktor primarne energije sustava daljinskog grijanja [-].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Hidable(true)]
        [PropertyOrderAttribute(212)]
        [Category(catPrimarnaEnergija)]
        public string strF_p_dh
        {
            get
            {
                return string.Format("{0:0.00}", F_p_dh);
            }
            set
            {
                float newValue;
                float.TryParse(value, out newValue);
                // Typed text goes to the manual value, not the calculated one; an entry that does
                // not parse stores 0.
                Korisnicki_F_p_dh = newValue;
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float Korisnicki_F_p_dh
        {
            get
            {
                return _korisnicki_f_p_dh;
            }
            set
            {
                if (_korisnicki_f_p_dh != value)
                {
                    _korisnicki_f_p_dh = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Korisnicki_F_p_dh"));
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdToplinskaPodstanica
        {
            get
            {
                // Zero stands for no linked substation.
                if (this.ToplinskaPodstanica != null)
                    return this.ToplinskaPodstanica.Id;
                else
                    return 0;
            }
            set
            {
                // Looks the substation up by key and assigns it through the property, which writes
                // this same column back.
                this.ToplinskaPodstanica = ToplinskaPodstanicaCollection.Instance.Find(value);
            }
        }

        #endregion  //Properties
        
        #region Visibility

        /// <summary>
        /// Gives three mutually exclusive layouts. Manual entry hides every factor input and the
        /// measured/design switch. Otherwise the switch is shown: measured mode shows the three
        /// energy totals, and design mode shows the eight efficiency and factor rows. The F_p_dh
        /// row is editable only in manual mode.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            MakePropertyBrowsable(this, "strCheckPostojeRezultatiMjerenja", !ChkKorisnickiUnosF_p_dh);

            MakePropertyBrowsable(this, "strE_F_sum", CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strE_el_chp", CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strQ_del_sum", CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);

            MakePropertyBrowsable(this, "strEta_T_gen", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strEta_chp", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strSigma", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strBeta", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strEta_hn", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strF_p_chp", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strF_p_T_gen", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);
            MakePropertyBrowsable(this, "strF_p_el", !CheckPostojeRezultatiMjerenja && !ChkKorisnickiUnosF_p_dh);

            EditAttribute("strF_p_dh", "isReadOnly", !ChkKorisnickiUnosF_p_dh);
        }

        #endregion //Visibility

        #region Izracuni

        public void AzurirajProracun()
        {
            // The substation is recalculated before this object's own monthly arrays.
            ToplinskaPodstanica.AzurirajProracun();

            // The four monthly splits depend only on the parent's generator output and the X
            // fractions, so their order among themselves does not matter.
            Azuriraj_Q_H_dh_out();
            Azuriraj_Q_W_dh_out();
            Azuriraj_Q_H_bu();
            Azuriraj_Q_W_bu();

            // The formula runs even in manual mode; its result is stored, but F_p_dh's getter then
            // returns the manual value.
            if (CheckPostojeRezultatiMjerenja)
                IzracunajPremaRezultatimaMjerenja();
            else
                IzracunajPremaProjektnimPodacima();

            // Recalculation signals only a property change; F_p_dh's setter raises no
            // ProracunChange, so this does not loop back into the handler.
            OnPropertyValueChanged();
        }

        private void Azuriraj_Q_H_dh_out()
        {
            // Twelve monthly entries, indexes 0 to 11; the parent's Q_H_gnr_out_m array must have
            // at least that many.
            for (int i = 0; i < 12; i++)
            {
                Q_H_dh_out_m[i] = Izracunaj_Q_dh_out(PodsustavProizvodnje.Q_H_gnr_out_m[i], X_H_dis_in_dh);
            }
        }

        private void Azuriraj_Q_H_bu()
        {
            for (int i = 0; i < 12; i++)
            {
                // Uses the same heating output and fraction as the dh_out loop, so for each month
                // the two arrays together hold the whole output.
                Q_H_bu_m[i] = Izracunaj_Q_bu(PodsustavProizvodnje.Q_H_gnr_out_m[i], X_H_dis_in_dh);
            }
        }

        private void Azuriraj_Q_W_dh_out()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_W_dh_out_m[i] = Izracunaj_Q_dh_out(PodsustavProizvodnje.Q_W_gnr_out_m[i], X_W_dis_in_dh);
            }
        }

        private void Azuriraj_Q_W_bu()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_W_bu_m[i] = Izracunaj_Q_bu(PodsustavProizvodnje.Q_W_gnr_out_m[i], X_W_dis_in_dh);
            }
        }


        /// <summary>
        /// District-heating share of the generator output: with 1000 and x = 0.8 it returns 800. A
        /// result that fails SharedGlobals.NumberIsValid becomes 0.
        /// </summary>
        private double Izracunaj_Q_dh_out(double q_gen_out, double x_dis_in)
        {
            double q_dh_out = q_gen_out * x_dis_in;
            if (!SharedGlobals.NumberIsValid(q_dh_out))
                q_dh_out = 0;
            return q_dh_out;
        }

        /// <summary>
        /// Remaining share for the same month: with 1000 and x = 0.8 it returns 200, so the two
        /// results add up to the generator output.
        /// </summary>
        private double Izracunaj_Q_bu(double q_gen_out, double x_dis_in)
        {
            double q_bu = q_gen_out * (1 - x_dis_in);
            if (!SharedGlobals.NumberIsValid(q_bu))
                q_bu = 0;
            return q_bu;
        }

        private void IzracunajPremaRezultatimaMjerenja()
        {
            // Measured case: with E_F_sum 1200, E_el_chp 300 and Q_del_sum 600 the factor is 900 /
            // 600 = 1.5. A zero Q_del_sum gives an infinite or NaN float quotient, which then goes
            // to the validity check.
            F_p_dh = (E_F_sum - E_el_chp) / Q_del_sum;
            if (!SharedGlobals.NumberIsValid(F_p_dh))
                F_p_dh = 0;
        }

        private void IzracunajPremaProjektnimPodacima()
        {
            // Design case, evaluated left to right in float. With Sigma 0.5, Beta 0.6, Eta_hn 0.9,
            // Eta_chp 0.8, F_p_chp 1.1, Eta_T_gen 0.9, F_p_T_gen 1.2 and F_p_el 2.5, the terms are
            // 1.375 + 0.593 - 0.833, about 1.13. With every input at its default 0, the first
            // division is 0 / 0.
            F_p_dh = (1 + Sigma) * Beta / (Eta_hn * Eta_chp) * F_p_chp + (1 - Beta) / (Eta_hn * Eta_T_gen) * F_p_T_gen - Sigma * Beta / (Eta_hn) * F_p_el;
            if (!SharedGlobals.NumberIsValid(F_p_dh))
                F_p_dh = 0;
        }

        #endregion //Izracuni

        #region Event handling

        /// <summary>
        /// Occurs when a calculation input is changed.
        /// </summary>
        private event EventHandler ProracunChange;

        /// <summary>
        /// Raises the <see cref="E:ProracunChange"/> event.
        /// </summary>
        protected void OnProracunChange()
        {
            // Event will be null if there are no subscribers
            if (this.ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Parsing)
                this.ProracunChange(this, null);
        }

        /// <summary>
        /// Occurs when the calculation is changed.
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Raises the <see cref="E:ProracunChanged"/> event.
        /// </summary>
        public void OnProracunChanged()
        {
            // Event will be null if there are no subscribers 
            if (this.ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Parsing)
                this.ProracunChanged(this, null);
        }


        /// <summary>
        /// Receives this object's input changes and the substation's ProracunChanged. It forwards
        /// the change outward first, then refreshes row visibility and the grid. It does not call
        /// AzurirajProracun itself.
        /// </summary>
        private void DaljinskoGrijanje_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();

            HandlePropertiesVisibility();
            OnPropertyValueChanged();
        }

        #endregion //Event handling

        #region STRING CLASSES

        /// <summary>
        /// Da/Ne drop-down used by both yes/no string properties of this class.
        /// </summary>
        internal class cmbPostojeRezultatiMjerenja : StringConverter
        {
            //true will limit to list. false will show the list, but allow free-form entry
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            //true means show a combobox
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // These two strings match the literals that the string setters compare with, where
                // only "Da" means yes.
                String[] values = new String[2];

                values[0] = "Da";
                values[1] = "Ne";

                return new StandardValuesCollection(values);
            }
        }

        #endregion

        #region Class decorations

        /// <summary>
        /// Lets the substation row expand in the grid while showing no summary text.
        /// </summary>
        internal class ToplinskaPodstanicaConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context,
               System.Globalization.CultureInfo culture,
               object value,
               Type destType)
            {
                // Returns an empty string for every value and destination type, so the collapsed
                // row stays blank.
                return "";
            }
        }

        #endregion
    }


}
