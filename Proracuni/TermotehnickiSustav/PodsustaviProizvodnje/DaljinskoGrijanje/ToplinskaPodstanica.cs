/*
 * Holds the inputs of a ToplinskaPodstanica (type, insulation class, placement, distribution type
 * and nominal power Φ), keeps them in step with its row in V3_ToplinskePodstanice, and derives its
 * annual and monthly heat losses from them. The setters of the inputs that feed the calculation
 * raise the private ProracunChange event. Its handler reruns AzurirajProracun and then announces
 * ProracunChanged, so results follow each edit once the constructors have subscribed at their end.
 * The calculation looks up B, then chains H = B·Φ^(1/3), a weighted mean station temperature and
 * an ambient temperature into one annual loss. It spreads that loss over twelve months with
 * regional weighting factors and counts it as recoverable only when the station sits in heated
 * space. The string properties with combo converters are what the property grid shows and edits,
 * and the IGenerator members hand the monthly arrays to callers.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataBase;
using Basics;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    /// <summary>
    /// Each str property is the display form of a typed property: it formats a double with two
    /// decimals or shows a record's Naziv. Its setter routes back through the typed setter, so the
    /// recalculation and the database write happen in one place.
    /// </summary>
    public class ToplinskaPodstanica : Logika, IDatabaseObject, IGenerator
    {
        #region Fields
        //categories
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catKoeficijenti = "02. Koeficijenti";
        private const string catRezultati = "03. Rezultati";

        /// <summary>
        /// Owning subsystem; Azuriraj_Q_dh_gen_ls_m reads its region and its SustavGrijanja, so the
        /// monthly split needs it set.
        /// </summary>
        private PodsustavProizvodnje _podsustavProizvodnje;

        protected int _id;
        protected string _naziv;
        protected TipToplinskePodstanice _tipToplinskePodstanice;
        protected KlasaIzolacijeToplinskePodstanice _klasaIzolacijeToplinskePodstanice;
        private SmjestajPodstanice_Record _smjestajPodstanice_Record;
        protected double _Fi_dh_gen;
        protected double _Theta_dh_gen_out;
        /// <summary>
        /// Written only by the StanicaUnutarGrijanogProstora setter; that property's getter derives
        /// its value from the placement record instead.
        /// </summary>
        protected int _stanicaUnutarGrijanogProstora;
        private double _H_dh_gen;
        /// <summary>
        /// Coefficient object for the current type and insulation class pair, looked up again by
        /// Azuriraj_B_dh_gen before each calculation and each display of strB_dh_gen.
        /// </summary>
        private Koef_B_dh_gen _B_dh_gen;
        private double _Theta_dh_gen;
        private TipRazvodaPodstanice_Record _tipRazvoda;
        /// <summary>
        /// Kept apart from _tipRazvoda; setting IdTipRazvoda to 0 changes this id but not the
        /// record, so the two can differ.
        /// </summary>
        private int _idTipRazvoda;
        /// <summary>
        /// Annual loss before monthly weighting, recomputed at the start of Azuriraj_Q_dh_gen_ls_m.
        /// </summary>
        protected double _Q_dh_gen_ls;
        protected double _W_dh_gen_aux;
        protected double _Q_dh_gen_ls_rbl;
        /// <summary>
        /// Indices 0 to 11, one per month, filled in place by the Azuriraj methods, so the
        /// IGenerator properties that return these arrays see new values without being reassigned.
        /// </summary>
        protected double[] _Q_dh_gen_ls_m = new double[12];
        protected double[] _Q_dh_gen_ls_rbl_m = new double[12];
        #endregion

        #region Constructors, Destructor and Dispose

        /// <summary>
        /// Leaves every field at its language default: no table name, no records, no B and no event
        /// subscription.
        /// </summary>
        public ToplinskaPodstanica()
        {
        }

        /// <summary>
        /// Setup from database
        /// </summary>
        /// <param name="dr">DataBase reader</param>
        public ToplinskaPodstanica(DbDataReader dr)
        {
            // Defaults come first and the reader's values second; subscribing only afterwards
            // means that any setter run during filling finds ProracunChange empty and triggers no
            // recalculation.
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// New setup in database
        /// </summary>
        /// <param name="podsustavProizvodnje">Podsustav proizvodnje</param>
        public ToplinskaPodstanica(PodsustavProizvodnje podsustavProizvodnje)
        {
            // The owner goes straight into the field before the insert, which bypasses the
            // PodsustavProizvodnje setter and its update statement.
            _podsustavProizvodnje = podsustavProizvodnje;
            SetupFields();
            var sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);
            // The new row's id is read back from the database and kept as this object's key.
            _id = DataBase.ManageDB.GetLastInsertedId();
            // The name embeds the id, so it can only be set after the insert; the Naziv setter
            // writes it to the row.
            Naziv = "Toplinska podstanica " + this._id;
            SubscribeEvents();
            InitializeErrorList();
            // Of the three constructors that set fields up, only this one calls
            // CheckObjectValidity.
            CheckObjectValidity();
        }

        public ToplinskaPodstanica(int id)
        {
            SetupFields();
            // Looks the row up by id; if no row matches, the object keeps the SetupFields defaults
            // and Id stays 0.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " +
                CorrespondingTable + " WHERE Id = '" + id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            // The reader is closed before events are subscribed.
            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Deletes the row for the object passed in, which need not be this instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Remove from database
            ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));

            // Get rid of this object
            objectToDispose = null;
        }

        /// <summary>
        /// CorrespondingTable is set first because the IdSmjestajiPodstanice assignment below goes
        /// through the SmjestajPodstanice_Record setter, which writes an update for this object.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "V3_ToplinskePodstanice";
            // Picks the placement record with id 2 by default; the record setter also calls
            // OnProracunChange, which fires nothing here because no handler is subscribed yet.
            IdSmjestajiPodstanice = 2;
            _klasaIzolacijeToplinskePodstanice = KlasaIzolacijeToplinskePodstaniceCollection.Instance.GetDefault();
            _tipToplinskePodstanice = TipToplinskePodstanice_Collection.Instance.GetDefault();
            _tipRazvoda = TipRazvodaPodstanice_Collection.Instance.GetDefault();
            // Copied from the default record so that the id and the record start in step.
            _idTipRazvoda = _tipRazvoda.Id;
            _stanicaUnutarGrijanogProstora = 0;
            // Name without an id; the new-record constructor replaces it once the id exists.
            _naziv = "Toplinska podstanica";

            // B depends on the type and insulation class set just above, so this lookup must come
            // after them.
            _B_dh_gen = Koef_B_dh_gen_Collection.Instance.Find(_tipToplinskePodstanice, _klasaIzolacijeToplinskePodstanice);
        }

        /// <summary>
        /// Copies the reader's columns into this object through InitializeObject; any exception
        /// reaches the caller unchanged.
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
        /// Ties ProracunChange to the recalculation handler; every constructor except the
        /// parameterless one calls this last.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProracunChange += new EventHandler(ToplinskaStanica_ProracunChange);
        }

        private void UnsubscribeEvents()
        {
            this.ProracunChange -= new EventHandler(ToplinskaStanica_ProracunChange);
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Toplinska podstanica"; }
        }

        /// <summary>
        /// Primary key assigned by the database; the new-record constructor sets it from
        /// GetLastInsertedId, and the setter writes no update.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [PropertyOrder(100)]
        [DisplayName("#")]
        [Description("Identifikacijski broj toplinske podstanice")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Only a changed name raises OnPropertyValueChanged and writes the Naziv column; a rename
        /// does not trigger recalculation. A null name reads as an empty string, which the getter
        /// also stores.
        /// </summary>
        [DataBase(true)]
        [PropertyOrder(101)]
        [Category(catOsnovniPodaci)]
        public string Naziv
        {
            get
            {
                if (_naziv == null)
                {
                    _naziv = "";
                }
                return _naziv;
            }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        /// <summary>
        /// Unlike the input setters there is no equality check: every assignment writes
        /// IdPodsustaviProizvodnje, even when the owner is the same or null.
        /// </summary>
        [Browsable(false)]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get
            {
                return _podsustavProizvodnje;
            }
            set
            {
                _podsustavProizvodnje = value;
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviProizvodnje"));
            }
        }

        /// <summary>
        /// Reads 0 without an owner. The setter resolves the id through
        /// PodsustavProizvodnjeCollection and assigns through PodsustavProizvodnje, so it also
        /// writes the update.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdPodsustaviProizvodnje
        {
            get
            {
                if (this.PodsustavProizvodnje != null)
                {
                    return PodsustavProizvodnje.Id;
                }
                else
                {
                    return 0;
                }
            }
            set { this.PodsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.Find(value); }
        }


        /// <summary>
        /// A changed type raises OnProracunChange before the update is written, so the
        /// recalculation already sees the new type and refreshes B, which depends on it.
        /// </summary>
        [Browsable(false)]
        public TipToplinskePodstanice TipToplinskePodstanice
        {
            get
            {
                return _tipToplinskePodstanice;
            }
            set
            {
                if (_tipToplinskePodstanice != value)
                {
                    _tipToplinskePodstanice = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipToplinskePodstanice"));
                }
            }
        }

        /// <summary>
        /// The setter reads the id from the text before the first colon, e.g. a choice beginning
        /// with "3:" resolves to the type with id 3; text without a colon makes Substring throw.
        /// </summary>
        [DisplayName("Tip podstanice")]
        [PropertyOrder(201)]
        [DefaultValue("Toplovodna, niska temperatura")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbTipToplinskihPodstanica))]
        [ReadOnly(false)]
        [Description("Tip toplinske podstanice.")]
        public string strTipToplinskeStranice
        {
            get
            {
                //zaštita proračuna od null reference  
                if (this.TipToplinskePodstanice != null)
                {
                    return TipToplinskePodstanice.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                TipToplinskePodstanice = TipToplinskePodstanice_Collection.Instance.Find(id);

            }
        }

        /// <summary>
        /// Reads 0 when no type is set. The setter goes through the typed setter, so an id that
        /// changes the type also recalculates and writes.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdTipToplinskePodstanice
        {
            get
            {
                if (TipToplinskePodstanice != null)
                {
                    return TipToplinskePodstanice.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                TipToplinskePodstanice = TipToplinskePodstanice_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Same pattern as the type: a change recalculates first, then writes
        /// IdKlasaIzolacijeToplinskePodstanice. B is found from this class together with the type.
        /// </summary>
        [Browsable(false)]
        public KlasaIzolacijeToplinskePodstanice KlasaIzolacijeToplinskePodstanice
        {
            get
            {
                return _klasaIzolacijeToplinskePodstanice;
            }
            set
            {
                if (_klasaIzolacijeToplinskePodstanice != value)
                {
                    _klasaIzolacijeToplinskePodstanice = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKlasaIzolacijeToplinskePodstanice"));
                }
            }
        }


        /// <summary>
        /// Parses the id from the chosen text the same way strTipToplinskeStranice does.
        /// </summary>
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbKlasaIzolacijeToplinskePodstanice))]
        [DefaultValue("Primarni krug:5, sekundarni krug:4")]
        [Description("Klasa izolacije toplinske podstanice.")]
        [PropertyOrder(202)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Klasa izolacije")]
        public string strKlasaIzolacijeToplinskePodstanice
        {
            get
            {
                if (this.KlasaIzolacijeToplinskePodstanice != null)
                {
                    return KlasaIzolacijeToplinskePodstanice.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                KlasaIzolacijeToplinskePodstanice = KlasaIzolacijeToplinskePodstaniceCollection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Reads 0 when no class is set; the setter resolves through the collection and the typed
        /// setter.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdKlasaIzolacijeToplinskePodstanice
        {
            get
            {
                if (this.KlasaIzolacijeToplinskePodstanice != null)
                {
                    return this.KlasaIzolacijeToplinskePodstanice.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.KlasaIzolacijeToplinskePodstanice = KlasaIzolacijeToplinskePodstaniceCollection.Instance.Find(value);
            }
        }



        /// <summary>
        /// No equality check: each assignment recalculates and writes Fi_dh_gen, even with the same
        /// value. Φ enters the results through its cube root in H_dh_gen.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public double Fi_dh_gen
        {
            get
            {
                return _Fi_dh_gen;
            }
            set
            {
                _Fi_dh_gen = value;
                OnProracunChange();
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fi_dh_gen"));
            }
        }

        /// <summary>
        /// Parsing uses float.TryParse with the current culture; text that does not parse leaves
        /// val at 0, so Φ and then H_dh_gen become 0. Going through float also rounds the typed
        /// value to single precision before it is stored as a double.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Φ dh,gen")]
        [DefaultValue("0,00")]
        [Description("Nazivna snaga toplinske podstanice [kW].")]
        [ReadOnly(false)]
        [Browsable(true)]
        [PropertyOrder(203)]
        public string strFi_dh_gen
        {
            get
            {
                return string.Format("{0:0.00}", Fi_dh_gen);

            }
            set
            {
                float val;
                float.TryParse(value, out val);
                Fi_dh_gen = val;
            }
        }

        /// <summary>
        /// Needs TipRazvoda to be set; this is the same Theta_d that AzurirajProracun passes into
        /// Izracunaj_Theta_dh_gen.
        /// </summary>
        [Browsable(false)]
        public double Theta_dh_gen_out
        {
            get
            {
                // The secondary circuit temperature is read from the distribution type and has no
                // stored value of its own; _Theta_dh_gen_out is not used.
                return this.TipRazvoda.Theta_d;
            }
        }

        [DisplayName("Θ dh,gen,out")]
        [Description("Prosječna temperatura medija u sekundarnom krugu [°C].")]
        [ReadOnly(true)]
        [Category(catKoeficijenti)]
        [Browsable(true)]
        public string strTheta_dh_gen_out
        {
            get
            {
                return string.Format("{0:0.00}", Theta_dh_gen_out);
            }
        }

        /// <summary>
        /// Reads 0 when no placement is set; the setter goes through the record setter, so a
        /// changed placement recalculates and writes the column.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdSmjestajiPodstanice
        {
            get
            {
                if (this.SmjestajPodstanice_Record != null)
                {
                    return SmjestajPodstanice_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                SmjestajPodstanice_Record = SmjestajPodstanice_Collection.Instance.Find(value);
            }
        }

        /// <summary>
        /// The placement drives Theta_amb through its two flags and, through
        /// ChkPodstanicaUGrijanojProstoriji, decides whether losses count as recoverable.
        /// </summary>
        [Browsable(false)]
        public SmjestajPodstanice_Record SmjestajPodstanice_Record
        {
            get
            {
                return _smjestajPodstanice_Record;
            }
            set
            {
                if (_smjestajPodstanice_Record != value)
                {
                    _smjestajPodstanice_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajiPodstanice"));
                }
            }
        }
        /// <summary>
        /// After the record setter, which already recalculates on a change, this setter calls
        /// OnProracunChange again even when nothing changed, so choosing the current entry still
        /// recalculates.
        /// </summary>
        [DisplayName("Smještaj podstanice")]
        [Browsable(true)]
        [Description("Definira smještaj toplinske podstanice.")]
        [DefaultValue("U negrijanom prostoru")]
        [Category(catOsnovniPodaci)]
        [TypeConverter(typeof(cmbSmjestajPodstanice))]
        [ReadOnly(false)]
        public string StrSmjestajPodstanice_Record
        {
            get
            {
                if (this.SmjestajPodstanice_Record != null)
                {
                    return SmjestajPodstanice_Record.Naziv;
                }
                else
                {
                    return "";
                }

            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajPodstanice_Record = SmjestajPodstanice_Collection.Instance.Find(id);
                OnProracunChange();
            }
        }

        /// <summary>
        /// Computed on every read from the current placement and the active location's mean annual
        /// temperature; nothing is cached.
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]
        public double Theta_amb
        {
            get
            {
                return Izracunaj_Theta_amb(SmjestajPodstanice_Record, this.Theta_e_avg);
            }
        }

        [ReadOnly(true)]
        [DisplayName("Θ amb")]
        [DefaultValue("11,00")]
        [Description("Prosječna temperatura okoline na lokaciji toplinske podstanice [°C].")]
        [Browsable(true)]
        [Category(catOsnovniPodaci)]
        [PropertyOrder(204)]
        public string strTheta_amb
        {
            get
            {
                return string.Format("{0:0.00}", Theta_amb);
            }
        }

        /// <summary>
        /// The getter maps ChkPodstanicaUGrijanojProstoriji of the placement record to 1 or 0 and
        /// needs a placement to be set. The setter compares against the field, not against the
        /// getter.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int StanicaUnutarGrijanogProstora
        {
            get
            {
                if (!this.SmjestajPodstanice_Record.ChkPodstanicaUGrijanojProstoriji)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            set
            {
                if (_stanicaUnutarGrijanogProstora != value)
                {
                    _stanicaUnutarGrijanogProstora = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "StanicaUnutarGrijanogProstora"));
                }
            }
        }

        /// <summary>
        /// Maps the integer to a bool and back; the setter assigns only when the value read through
        /// the getter differs.
        /// </summary>
        [Browsable(false)]
        public bool CheckStanicaUnutarGrijanogProstora
        {
            get
            {
                if (StanicaUnutarGrijanogProstora == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                int val;
                if (value == false)
                {
                    val = 0;
                }
                else
                {
                    val = 1;
                }
                if (StanicaUnutarGrijanogProstora != val)
                {
                    StanicaUnutarGrijanogProstora = val;
                }
            }
        }

        /// <summary>
        /// Any text other than "Da" counts as false.
        /// </summary>
        [DisplayName("Unutar grijanog prostora")]
        [Category(catOsnovniPodaci)]
        [DefaultValue("Ne")]
        [PropertyOrder(205)]
        [Description("Smještaj toplotne stanice je unutar grijanog prostora.")]
        [TypeConverter(typeof(cmbSmjestajToplinskeStanice))]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strCheckStanicaUnutarGrijanogProstora
        {
            get
            {
                if (CheckStanicaUnutarGrijanogProstora)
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
                bool val;
                if (value == "Da")
                {
                    val = true;
                }
                else
                {
                    val = false;
                }
                CheckStanicaUnutarGrijanogProstora = val;
            }
        }

        /// <summary>
        /// Its Theta_d is the secondary-circuit temperature used both for display and in Θ dh,gen;
        /// a change recalculates, then writes IdTipRazvoda.
        /// </summary>
        [Browsable(false)]
        public TipRazvodaPodstanice_Record TipRazvoda
        {
            get
            {
                return _tipRazvoda;
            }
            set
            {
                if (_tipRazvoda != value)
                {
                    _tipRazvoda = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipRazvoda"));
                }
            }
        }

        /// <summary>
        /// Parses the chosen text the same way as the other combo properties.
        /// </summary>
        [TypeConverter(typeof(cmbTipRazvoda))]
        [DisplayName("Tip razvoda")]
        [DefaultValue("Niskotemperaturni razvod")]
        [Description("Tip razvoda podsustava proizvodnje.")]
        [PropertyOrder(206)]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        public string strTipRazvoda
        {
            get
            {
                //zaštita proračuna od null reference  
                if (TipRazvoda != null)
                {
                    return TipRazvoda.Naziv;
                }
                else
                {
                    return "";
                }

            }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // The id setter sets the record too, after the id, so the update written by the
                // record setter carries the new id.
                this.IdTipRazvoda = id;
            }
        }

        /// <summary>
        /// The id is stored even when it is 0, but 0 leaves TipRazvoda as it was. Any other id
        /// replaces the record through the TipRazvoda setter, with its recalculation and update.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdTipRazvoda
        {
            get
            {
                return _idTipRazvoda;
            }
            set
            {
                _idTipRazvoda = value;
                if (value != 0)
                {
                    this.TipRazvoda = TipRazvodaPodstanice_Collection.Instance.Find(value);
                }
            }
        }

        /// <summary>
        /// Result field set only by AzurirajProracun; unlike the inputs, it raises no event and its
        /// setter writes nothing to the database.
        /// </summary>
        [Browsable(false)]
        public double H_dh_gen
        {
            get
            {
                return _H_dh_gen;
            }
            set
            {
                _H_dh_gen = value;
            }
        }

        [Category(catKoeficijenti)]
        [DisplayName("H dh gen")]
        [Description("Koeficijent izmjene topline toplinske podstanice [kWh/Ka]")]
        [Browsable(true)]
        [PropertyOrder(300)]
        [ReadOnly(true)]
        public string strH_dh_gen
        {
            get
            {
                return string.Format("{0:0.00}", H_dh_gen);
            }
        }

        /// <summary>
        /// Its Vrijednost is the B in H = B·Φ^(1/3).
        /// </summary>
        [Browsable(false)]
        public Koef_B_dh_gen B_dh_gen
        {
            get
            {
                return _B_dh_gen;
            }
            set
            {
                _B_dh_gen = value;
            }
        }

        [DisplayName("B dh gen")]
        [Category(catKoeficijenti)]
        [Description("Koeficijent koji ovisi o tipu i izolaciji toplinske podstanice [-].")]
        [PropertyOrder(301)]
        [Browsable(true)]
        [ReadOnly(true)]
        public string strB_dh_gen
        {
            get
            {
                // The lookup runs here so that the shown value matches the current type and
                // insulation class. A type and class pair without an
                // entry gives a null B, which throws here.
                Azuriraj_B_dh_gen();
                return string.Format("{0:0.00}", B_dh_gen.Vrijednost);
            }
        }

        /// <summary>
        /// Result of Izracunaj_Theta_dh_gen, a mix of the primary and secondary temperatures
        /// weighted by D.
        /// </summary>
        [Browsable(false)]
        public double Theta_dh_gen
        {
            get
            {
                return _Theta_dh_gen;
            }
            set
            {
                _Theta_dh_gen = value;
            }
        }

        [ReadOnly(true)]
        [DisplayName("Θ dh gen")]
        [Description("Prosječna temperatura toplinske podstanice [°C]")]
        [Browsable(true)]
        [PropertyOrder(302)]
        [Category(catKoeficijenti)]
        public string strTheta_dh_gen
        {
            get
            {
                return string.Format("{0:0.00}", Theta_dh_gen);
            }
        }

        /// <summary>
        /// Read from the station type on every access, so it needs a type to be set; it weights the
        /// primary temperature in Θ dh,gen.
        /// </summary>
        [Browsable(false)]
        public double D_dh_gen
        {
            get
            {
                return this.TipToplinskePodstanice.D_dh_gen;
            }
        }

        [Description("Koeficijent koji ovisi o tipu i načinu regulacije toplinske podstanice [-].")]
        [PropertyOrder(303)]
        [Category(catKoeficijenti)]
        [DisplayName("D dh gen")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string strD_dh_gen
        {
            get
            {
                return string.Format("{0:0.00}", D_dh_gen);
            }
        }

        /// <summary>
        /// Also read from the type on every access, so it shares that need.
        /// </summary>
        [Browsable(false)]
        public double Theta_dh_gen_in
        {
            get
            {
                return this.TipToplinskePodstanice.Theta_dh_gen_in;
            }
        }


        [Description("Prosječna temperatura medija u primarnom krugu [°C].")]
        [DisplayName("Θ dh gen in")]
        [Category(catKoeficijenti)]
        [Browsable(true)]
        [PropertyOrder(304)]
        [ReadOnly(true)]
        public string strTheta_dh_gen_in
        {
            get
            {
                return string.Format("{0:0.00}", Theta_dh_gen_in);
            }
        }

        /// <summary>
        /// Set by Azuriraj_Q_dh_gen_ls_m and shown through strQ_dh_gen_ls.
        /// </summary>
        [Browsable(false)]
        public double Q_dh_gen_ls
        {
            get { return _Q_dh_gen_ls; }
            set { _Q_dh_gen_ls = value; }
        }

        [DisplayName("Q dh gen ls")]
        [Category(catRezultati)]
        [Description("Godišnji toplinski gubitak toplinske podstanice [kWh].")]
        [Browsable(true)]
        [ReadOnly(true)]
        [PropertyOrder(401)]
        public string strQ_dh_gen_ls
        {
            get
            {
                return string.Format("{0:0.00}", Q_dh_gen_ls);
            }
        }

        #region Nova svojstva od prosinca 2013.
        /// <summary>
        /// The setter swaps the whole array; Azuriraj_Q_dh_gen_ls_m writes indices 0 to 11 in
        /// place, so a replacement needs at least twelve elements, and Q_gnr_ls_m returns whichever
        /// array is current.
        /// </summary>
        [Browsable(false)]
        public double[] Q_dh_gen_ls_m
        {
            get { return _Q_dh_gen_ls_m; }
            set { _Q_dh_gen_ls_m = value; }
        }
        #endregion

        /// <summary>
        /// Set to 0 on every recalculation by Azuriraj_W_dh_gen_aux.
        /// </summary>
        [Browsable(false)]
        public double W_dh_gen_aux
        {
            get { return _W_dh_gen_aux; }
            set { _W_dh_gen_aux = value; }
        }

        [ReadOnly(true)]
        [Category(catRezultati)]
        [Description("Pomoćna energija toplinske podstanice [kWh]. Sukladno jednadžbi 2.13. Algoritma, vrijednost se zanemaruje i jednaka je 0.")]
        [Browsable(true)]
        [DisplayName("W dh gen oux")]
        [PropertyOrder(402)]
        public string strW_dh_gen_aux
        {
            get
            {
                return string.Format("{0:0.00}", W_dh_gen_aux);
            }
        }

        #region Nova dodana svojstva od prosinca 2013.

        /// <summary>
        /// Filled from Q_dh_gen_ls_m and handed out as Q_gnr_ls_env_rbl_m.
        /// </summary>
        [Browsable(false)]
        public double[] Q_dh_gen_ls_rbl_m
        {
            get { return _Q_dh_gen_ls_rbl_m; }
            set { _Q_dh_gen_ls_rbl_m = value; }
        }
        #endregion

        /// <summary>
        /// Mean annual outdoor temperature of the active location; the as-cast gives null if that
        /// location is not a Grad, and the read then throws.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public double Theta_e_avg
        {
            get
            {
                return (SharedGlobals.Instance.ActiveGrad as Grad).GodTemp;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Order matters: H and Θ dh,gen feed the annual loss, the monthly losses come from it, and
        /// the recoverable share is copied from the monthly losses. B is looked up again first.
        /// </summary>
        public void AzurirajProracun()
        {
            // Refreshing B first makes a changed type or insulation class count before H is
            // computed; a null B makes the next line throw.
            Azuriraj_B_dh_gen();
            // For a Vrijednost of 0.4 and Φ = 27 kW, the cube root is 3, so H = 0.4·3 = 1.2.
            H_dh_gen = Izracunaj_H_dh_gen(B_dh_gen.Vrijednost, Fi_dh_gen);
            // For D = 0.5, Θ dh,gen,in = 90 and Theta_d = 50, Θ dh,gen = 0.5·90 + 0.5·50 = 70.
            Theta_dh_gen = Izracunaj_Theta_dh_gen(D_dh_gen, Theta_dh_gen_in, TipRazvoda.Theta_d);
            Azuriraj_Q_dh_gen_ls_m();
            // Must follow the monthly losses, since it copies from them.
            Azuriraj_Q_dh_gen_ls_rbl_m();
            Azuriraj_W_dh_gen_aux();
            OnPropertyValueChanged();
        }

        #region Algoritam


        /// <summary>
        /// The loss is H times the gap between station and ambient temperature; with H = 1.2, Θ
        /// dh,gen = 70 and Θ amb = 15 it gives 1.2·55 = 66. A result that NumberIsValid rejects
        /// becomes 0.
        /// </summary>
        private double Izracunaj_Q_dh_gen_ls(double h_dh_gen, double theta_dh_gen, double theta_amb)
        {
            double Q_dh_gen_ls;
            Q_dh_gen_ls = h_dh_gen * (theta_dh_gen - theta_amb);
            if (!SharedGlobals.NumberIsValid(Q_dh_gen_ls))
            {
                Q_dh_gen_ls = 0;
            }
            return Q_dh_gen_ls;
        }

        /// <summary>
        /// Returns Φ^(1/3), or 0 when NumberIsValid rejects the result; for example, Φ = 8 gives 2.
        /// </summary>
        private double IzracunajKorijen_Fi_dh_gen()
        {
            double a;
            a = Math.Pow(Fi_dh_gen, 1.0 / 3);
            if (!SharedGlobals.NumberIsValid(a))
            {
                a = 0;
            }
            return a;
        }

        #region novi algoritam
        /// <summary>
        /// The outside-building flag is checked first, so it wins when both flags are set. In
        /// unheated space the ambient is the midpoint between the outdoor mean and 20 °C: with 10
        /// °C outdoors, 10 + (20 − 10)/2 = 15.
        /// </summary>
        private double Izracunaj_Theta_amb(SmjestajPodstanice_Record smjestajPodstanice, double theta_e_avg)
        {
            double theta_amb;
            if (smjestajPodstanice.ChkPodstanicaIzvanZgrade)
            {
                theta_amb = theta_e_avg;
            }
            else if (smjestajPodstanice.ChkPodstanicaUGrijanojProstoriji)
            {
                theta_amb = 20;
            }
            else
            {
                theta_amb = theta_e_avg + ((20 - theta_e_avg) / 2);
            }
            if (!SharedGlobals.NumberIsValid(theta_amb))
            {
                theta_amb = 0;
            }
            return theta_amb;
        }

        /// <summary>
        /// Math.Pow of a negative Φ with exponent 1/3 returns NaN, and any result that
        /// NumberIsValid rejects is replaced by 0.
        /// </summary>
        private double Izracunaj_H_dh_gen(double b_dh_gen_vrijdnost, double fi_dh_gen)
        {
            double h_dh_gen;
            h_dh_gen = b_dh_gen_vrijdnost * Math.Pow(fi_dh_gen, (1.0 / 3));
            if (!SharedGlobals.NumberIsValid(h_dh_gen))
            {
                h_dh_gen = 0;
            }
            return h_dh_gen;
        }

        /// <summary>
        /// D = 1 gives the primary temperature alone and D = 0 the secondary one; values in between
        /// mix them linearly.
        /// </summary>
        private double Izracunaj_Theta_dh_gen(double d_dh_gen, double theta_dh_gen_in, double theta_d)
        {
            double theta_dh_gen;
            theta_dh_gen = d_dh_gen * theta_dh_gen_in + (1 - d_dh_gen) * theta_d;
            if (!SharedGlobals.NumberIsValid(theta_dh_gen))
            {
                theta_dh_gen = 0;
            }
            return theta_dh_gen;
        }

        /// <summary>
        /// Takes whatever Koef_B_dh_gen_Collection finds for the current type and class, including
        /// null when nothing matches.
        /// </summary>
        private void Azuriraj_B_dh_gen()
        {
            B_dh_gen = Koef_B_dh_gen_Collection.Instance.Find(TipToplinskePodstanice, KlasaIzolacijeToplinskePodstanice);
        }

        private void Azuriraj_Q_dh_gen_ls_m()
        {

            // The annual loss is recomputed here, so Q_dh_gen_ls always matches the monthly values
            // written below.
            Q_dh_gen_ls = Izracunaj_Q_dh_gen_ls(H_dh_gen, Theta_dh_gen, Theta_amb);
            // Needs an owning subsystem; the region it reports selects the weighting factors.
            int IdRegija = this.PodsustavProizvodnje.GetRegijaForTezinskiFaktor();
            // True only when the subsystem has a SustavGrijanja whose ChkSadrziPodsustavRazvodaPTV
            // is false; then the F_H factors apply. Otherwise, including when there is no
            // SustavGrijanja, the F_W factors apply.
            bool grijanjeIRazvodPTV = this.PodsustavProizvodnje.SustavGrijanja != null && !this.PodsustavProizvodnje.SustavGrijanja.ChkSadrziPodsustavRazvodaPTV;
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                // The month index 0 to 11 is passed as it is, together with the region id.
                TezinskiFaktori_Record tf = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, IdRegija);

                double fH = tf.F_H;
                double fW = tf.F_W;

                // Example: an annual loss of 66 with a factor of 0.1 for a month gives 6.6 for it.
                // The months add up to the annual loss only if the twelve chosen factors add up to
                // 1.
                Q_dh_gen_ls_m[mjesec] = Q_dh_gen_ls * (grijanjeIRazvodPTV == true ? fH : fW);

            }


        }

        /// <summary>
        /// Inside heated space each monthly loss counts in full as recoverable; otherwise every
        /// month is 0. The placement is read once per month through
        /// CheckStanicaUnutarGrijanogProstora.
        /// </summary>
        private void Azuriraj_Q_dh_gen_ls_rbl_m()
        {
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                if (CheckStanicaUnutarGrijanogProstora)
                {
                    Q_dh_gen_ls_rbl_m[mjesec] = Q_dh_gen_ls_m[mjesec];
                }
                else
                {
                    Q_dh_gen_ls_rbl_m[mjesec] = 0;
                }

            }
        }

        /// <summary>
        /// Sets 0 every time, so strW_dh_gen_aux shows 0.00.
        /// </summary>
        private void Azuriraj_W_dh_gen_aux()
        {
            W_dh_gen_aux = 0;
        }
        #endregion
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Declared without an access modifier, so it is private; only SubscribeEvents attaches a
        /// handler.
        /// </summary>
        event EventHandler ProracunChange;

        /// <summary>
        /// Nothing fires when no handler is attached, when GlobalEventsFlag is off or when no
        /// project is loaded, so setter calls in those states change and write values without
        /// recalculating.
        /// </summary>
        protected void OnProracunChange()
        {
            // Raise OnProracunChange event ONLY if suscribed
            if (this.ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoProjectLoaded)
            {
                this.ProracunChange(this, null);
            }
        }

        public event EventHandler ProracunChanged;
        /// <summary>
        /// Same three conditions as OnProracunChange; tells outside subscribers that the results
        /// have been recalculated.
        /// </summary>
        public void OnProracunChanged()
        {
            // Raise OnProracunChanged event ONLY if suscribed
            if (this.ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.NoProjectLoaded)
            {
                this.ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// Recalculates first so ProracunChanged listeners read fresh results, then refreshes
        /// through OnPropertyValueChanged, which AzurirajProracun has already called once.
        /// </summary>
        private void ToplinskaStanica_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
            OnProracunChanged();
            OnPropertyValueChanged();
        }


        #endregion



        #region AbstractGeneratorClass


        /// <summary>
        /// Of these IGenerator members, Q_gnr_ls_m and Q_gnr_ls_env_rbl_m return this station's own
        /// monthly arrays; the others return the twelve-element arrays held in the fields below.
        /// </summary>
        [Browsable(false)]
        public double[] Q_p_ls_m
        {
            get { return _q_p_ls_m; }
        }

        [Browsable(false)]
        public double[] Q_W_p_ls_m
        {
            get { return _q_W_p_ls_m; }
        }

        [Browsable(false)]
        public double[] Q_gnr_ls_m
        {
            // Returns the array itself, not a copy, so a caller sees later in-place updates and
            // writes straight into this object's data.
            get { return this.Q_dh_gen_ls_m; }
        }

        [Browsable(false)]
        public double[] W_gnr_aux_m
        {
            get { return _w_gnr_aux_m; }
        }



        [Browsable(false)]
        public double[] W_W_p_aux_m
        {
            get { return _w_W_p_aux_m; }
        }

        [Browsable(false)]
        public double[] W_st_aux_pu_m
        {
            get { return _w_st_aux_pu_m; }
        }

        [Browsable(false)]
        public double[] Q_W_st_aux_pu_rvd_m
        {
            get { return _q_W_st_aux_pu_rvd_m; }
        }

        [Browsable(false)]
        public double[] Q_st_aux_pu_rvd_m
        {
            get { return _q_st_aux_pu_rvd_m; }
        }

        [Browsable(false)]
        public double[] Q_gnr_aux_rvd_m
        {
            get { return _q_gnr_aux_rvd_m; }
        }

        [Browsable(false)]
        public double[] Q_W_st_aux_rbl_m
        {
            get { return _q_W_st_aux_rbl_m; }
        }

        [Browsable(false)]
        public double[] Q_st_aux_pu_rbl_m
        {
            get { return _q_st_aux_pu_rbl_m; }
        }

        [Browsable(false)]
        public double[] Q_gnr_aux_rbl_m
        {
            get { return _q_gnr_aux_rbl_m; }
        }

        [Browsable(false)]
        public double[] Q_gnr_ls_env_rbl_m
        {
            get { return this.Q_dh_gen_ls_rbl_m; }
        }

        [Browsable(false)]
        public double[] Q_W_p_ls_rbl_m
        {
            get { return _q_W_p_ls_rbl_m; }
        }

        [Browsable(false)]
        public double[] Q_p_ls_rbl_m
        {
            get { return _q_p_ls_rbl_m; }
        }


        /// <summary>
        /// Each array has twelve elements, one per month, matching the station's own monthly
        /// arrays.
        /// </summary>
        private double[] _q_p_ls_m = new double[12];
        private double[] _q_W_p_ls_m = new double[12];
        private double[] _q_gnr_ls_m = new double[12];
        private double[] _w_gnr_aux_m = new double[12];
        private double[] _w_W_p_aux_m = new double[12];
        private double[] _w_st_aux_pu_m = new double[12];
        private double[] _q_W_st_aux_pu_rvd_m = new double[12];
        private double[] _q_st_aux_pu_rvd_m = new double[12];
        private double[] _q_gnr_aux_rvd_m = new double[12];
        private double[] _q_W_st_aux_rbl_m = new double[12];
        private double[] _q_st_aux_pu_rbl_m = new double[12];
        private double[] _q_gnr_aux_rbl_m = new double[12];
        private double[] _q_gnr_ls_env_rbl_m = new double[12];
        private double[] _q_W_p_ls_rbl_m = new double[12];
        private double[] _q_p_ls_rbl_m = new double[12];

        /// <summary>
        /// Constant 1 for every instance, whatever the settings.
        /// </summary>
        [Browsable(false)]
        public int IdVrstaEnergenta
        {
            get { return 1; }
        }


        #endregion

        #region Clase za punjenje comboBoxeva

        /// <summary>
        /// Lists the distribution types for the combo; the chosen entry goes to strTipRazvoda,
        /// whose setter reads the id before the first colon.
        /// </summary>
        internal class cmbTipRazvoda : StringConverter
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                ITypeDescriptorContext context)
            {
                List<TipRazvodaPodstanice_Record> refList = TipRazvodaPodstanice_Collection.Instance.GetList<TipRazvodaPodstanice_Record>();
                string[] nameList = TipRazvodaPodstanice_Collection.Instance.GetIdentifiedColumn<TipRazvodaPodstanice_Record>("Naziv", refList, "Id");
                return new StandardValuesCollection(nameList);
            }
            public override bool GetStandardValuesExclusive(
                ITypeDescriptorContext context)
            {
                /*return true to show a list to select from and
                 **false to make it just a dropdown list*/
                return true;
            }

            public override bool GetStandardValuesSupported(
                     ITypeDescriptorContext context)
            {
                /*true means show a combobox*/
                return true;
            }

        }


        /// <summary>
        /// Lists the station types for strTipToplinskeStranice, built from the collection's full
        /// list with Naziv and Id.
        /// </summary>
        internal class cmbTipToplinskihPodstanica : StringConverter
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                ITypeDescriptorContext context)
            {
                List<TipToplinskePodstanice> refList = TipToplinskePodstanice_Collection.Instance.GetList<TipToplinskePodstanice>();
                string[] nameList = TipToplinskePodstanice_Collection.Instance.GetIdentifiedColumn<TipToplinskePodstanice>("Naziv", refList, "Id");
                return new StandardValuesCollection(nameList);
            }
            public override bool GetStandardValuesExclusive(
                ITypeDescriptorContext context)
            {
                /*return true to show a list to select from and
                 **false to make it just a dropdown list*/
                return true;
            }

            public override bool GetStandardValuesSupported(
                     ITypeDescriptorContext context)
            {
                /*true means show a combobox*/
                return true;
            }
        }

        /// <summary>
        /// Uses the GetIdentifiedColumn overload without a preloaded list, unlike the other
        /// collection-backed converters here.
        /// </summary>
        internal class cmbSmjestajPodstanice : StringConverter
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                ITypeDescriptorContext context)
            {
                string[] nameList = SmjestajPodstanice_Collection.Instance.GetIdentifiedColumn<SmjestajPodstanice_Record>("Naziv", "Id");
                return new StandardValuesCollection(nameList);
            }
            public override bool GetStandardValuesExclusive(
                ITypeDescriptorContext context)
            {
                /*return true to show a list to select from and
                 **false to make it just a dropdown list*/
                return true;
            }

            public override bool GetStandardValuesSupported(
                     ITypeDescriptorContext context)
            {
                /*true means show a combobox*/
                return true;
            }
        }

        /// <summary>
        /// Lists the insulation classes for strKlasaIzolacijeToplinskePodstanice in the same way.
        /// </summary>
        internal class cmbKlasaIzolacijeToplinskePodstanice : StringConverter
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                ITypeDescriptorContext context)
            {
                List<KlasaIzolacijeToplinskePodstanice> refList = KlasaIzolacijeToplinskePodstaniceCollection.Instance.GetList<KlasaIzolacijeToplinskePodstanice>();
                string[] nameList = KlasaIzolacijeToplinskePodstaniceCollection.Instance.GetIdentifiedColumn<KlasaIzolacijeToplinskePodstanice>("Naziv", refList, "Id");
                return new StandardValuesCollection(nameList);
            }
            public override bool GetStandardValuesExclusive(
                ITypeDescriptorContext context)
            {
                /*return true to show a list to select from and
                 **false to make it just a dropdown list*/
                return true;
            }

            public override bool GetStandardValuesSupported(
                     ITypeDescriptorContext context)
            {
                /*true means show a combobox*/
                return true;
            }
        }

        /// <summary>
        /// Fixed two-value list matching what strCheckStanicaUnutarGrijanogProstora reads and
        /// writes; that property is marked ReadOnly, so the grid shows the value without offering
        /// edits.
        /// </summary>
        internal class cmbSmjestajToplinskeStanice : StringConverter
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                ITypeDescriptorContext context)
            {
                string[] nameList = new string[2] { "Da", "Ne" };
                return new StandardValuesCollection(nameList);
            }
            public override bool GetStandardValuesExclusive(
                ITypeDescriptorContext context)
            {
                /*return true to show a list to select from and
                 **false to make it just a dropdown list*/
                return true;
            }

            public override bool GetStandardValuesSupported(
                     ITypeDescriptorContext context)
            {
                /*true means show a combobox*/
                return true;
            }
        }
        #endregion

    }
}
