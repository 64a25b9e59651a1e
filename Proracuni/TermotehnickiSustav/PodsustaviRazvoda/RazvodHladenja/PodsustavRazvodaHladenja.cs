/*
 * Models one cooling distribution subsystem that mirrors a row of V3_HladenjePodsustaviRazvoda.
 * Every changed persisted property is written back at once with a single-column UPDATE, and paired
 * Str properties feed a property grid. AzurirajProracun runs the monthly chain in dependency
 * order. First it computes the load ratio beta from generator output and rated power, and pipe
 * losses from the linked emission subsystem's output. Then it computes circuit length, design
 * flow, design pressure drop, hydraulic power and the efficiency factor f_e. It ends with
 * auxiliary pump energy, its recoverable and recovered parts, and the total input Q_C_dis_in.
 * Several inputs come either from a chosen catalogue record or, when the matching KorisnickiUnos
 * flag is set, from a stored user value. HandlePropertiesVisibility makes only the active source
 * editable, and setters announce changes through ProracunChange, which the object's own handler
 * forwards as ProracunChanged.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja
{
    using DataBase;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing.Design;
    using Proracuni.TermotehnickiSustav.GViK;
    using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
    using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
    using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
    using Basics;

    /// <summary>
    /// Predstavlja podsustav razvoda hladenja.
    /// </summary>
    public class PodsustavRazvodaHladenja : Logika, IUnsubscribe, IDatabaseObject
    {
        #region Fields

        /// <summary>
        /// Primary key of the row; the creating constructor fills it from GetLastInsertedId after
        /// inserting, the loading constructors through FillObject.
        /// </summary>
        private int _id;
        /// <summary>
        /// Raw stored name; the Naziv getter substitutes a default caption while this is empty.
        /// </summary>
        private string _naziv;

        /// <summary>
        /// Owning cooling system: source of the monthly T_uk_C times, the key for the Fi_C_gen
        /// lookup and for the Delta_pKT lock in OmoguciUnosDelta_pKT.
        /// </summary>
        private SustavHladenja _sustavHladenja;

        /// <summary>
        /// Linked emission subsystem; Q_C_em_out_m, Fi_em and SobniUcinkovitost (and through it
        /// Eta_C_dis and the default ΔΘ) are all read through it.
        /// </summary>
        private PodsustavPredajeHladenja _podsustavPredajeHladenja;
        /// <summary>
        /// Linked air-handling unit, persisted as IdKlimakomore; it takes no part in
        /// AzurirajProracun.
        /// </summary>
        private Klimakomora _klimakomora;

        private SobniUcinkovitost _sobniUcinkovitost;

        /// <summary>
        /// Selected f_Adap record: its F_Adap value multiplies f_e in the fallback branch, and its
        /// Id decides ChkPoznat_P_el_pmp.
        /// </summary>
        private F_Adap_Record _f_Adap;
        /// <summary>
        /// Selected hydraulic balance record; its F_Abgl factor multiplies the auxiliary energy of
        /// every month.
        /// </summary>
        private F_Abgl_Record _f_Abgl;

        /// <summary>
        /// Source flags stored as 0/1 integers; nonzero means the matching pressure drop is taken
        /// from the user field instead of the catalogue record.
        /// </summary>
        private int _korisnickiUnos_delta_pC_gen;
        private int _korisnickiUnos_delta_pC_em;
        private int _korisnickiUnos_delta_pRV;

        /// <summary>
        /// User-entered pressure drops; they are kept while their flag is off and read by the
        /// getters only while it is on.
        /// </summary>
        private double _delta_pC_gen;
        private double _delta_pC_em;
        private double _delta_pRV;

        /// <summary>
        /// Catalogue records that supply the pressure drops while the user flags are off.
        /// </summary>
        private Delta_pC_gen_Record _delta_pC_gen_Record;
        private Delta_pC_em_Record _delta_pC_em_Record;
        private Delta_pRV_Record _delta_pRV_Record;


        /// <summary>
        /// Zone geometry for Izracunaj_L_C_dis_max: length, width, storey height and storey count;
        /// all start at 0 in SetupFields.
        /// </summary>
        protected double _l_l;
        protected double _l_w;
        protected double _h_lev;
        protected int _n_lev;

        /// <summary>
        /// Flag choosing between the user length _L_C_dis_max and the computed _L_C_dis_max_izracun
        /// in the L_C_dis_max getter.
        /// </summary>
        private int _korisnickiUnos_L_C_dis_max;

        /// <summary>
        /// _L_C_dis_max is the persisted user value; _L_C_dis_max_izracun is rewritten by each
        /// AzurirajProracun and never saved.
        /// </summary>
        private double _L_C_dis_max;
        private double _L_C_dis_max_izracun;

        /// <summary>
        /// Flag and stored user value for the generator temperature difference, which sets the
        /// denominator of the design flow.
        /// </summary>
        private int _korisnickiUnos_Delta_Theta_W_gen;
        private double _delta_Theta_W_gen;
        /// <summary>
        /// Design volume flow, a calculation result that is not persisted.
        /// </summary>
        private double _v_des;

        /// <summary>
        /// Design pressure drop and hydraulic power, results written by AzurirajProracun and not
        /// persisted.
        /// </summary>
        private double _delta_p_des;
        private double _p_hydr_des;

        /// <summary>
        /// User-entered pump electric power, used for f_e only when ChkPoznat_P_el_pmp is true.
        /// </summary>
        private double _p_el_pmp;

        /// <summary>
        /// Efficiency factor from Izracunaj_F_e; 0 until the first calculation.
        /// </summary>
        private double _f_e;

        /// <summary>
        /// Building-age correction; it starts at 1, the neutral value for the product in the
        /// fallback branch of Izracunaj_F_e.
        /// </summary>
        private double _b;

        /// <summary>
        /// Cooling tower pressure drop, added as stored into Delta_p_des with no record or flag
        /// alternative.
        /// </summary>
        private float _delta_pKT;

        /// <summary>
        /// Pump control record that supplies C_p1 and C_p2 to Izracunaj_E_C_dis.
        /// </summary>
        private VrstaRegulacijePumpe_Record _vrstaRegulacijePumpe_Record;
        /// <summary>
        /// Pump location record; its K scales the recoverable quarter of the auxiliary energy.
        /// </summary>
        protected SmjestajCirkulacijskeCrpke_Record _smjestajCirkulacijskeCrpke_Record;
        /// <summary>
        /// System-part location record; its K_f is the share of pipe losses that
        /// Azuriraj_Q_C_dis_rbl counts as recoverable.
        /// </summary>
        private SmjestajDijelaSustava _smjestajDijelaSustava;


        /// <summary>
        /// Monthly load ratio, index 0 to 11; every Azuriraj_ loop overwrites all twelve slots in
        /// place, so the array object behind a getter stays the same across calculations.
        /// </summary>
        private double[] _beta_C_dis_m = new double[12];

        private double[] _e_C_dis_m = new double[12];
        private double[] _q_C_dis_duct_ls_m = new double[12];
        private double[] _q_C_AHU_ls_m = new double[12];
        /// <summary>
        /// Delivered output per month, an input set from outside; Azuriraj_Q_C_dis_in adds losses
        /// and recovered auxiliary energy to it.
        /// </summary>
        private double[] _q_C_dis_out_m = new double[12];
        /// <summary>
        /// Monthly pipe losses from Azuriraj_Q_C_dis_ls.
        /// </summary>
        private double[] _q_C_dis_ls_m = new double[12];
        /// <summary>
        /// Monthly recoverable share of the pipe losses.
        /// </summary>
        private double[] _q_C_dis_rbl_m = new double[12];

        /// <summary>
        /// Monthly auxiliary energy followed by its two parts: 75 % recovered into the input and k
        /// × 25 % recoverable.
        /// </summary>
        private double[] _w_C_dis_aux_m = new double[12];
        private double[] _q_C_dis_aux_rvd_m = new double[12];
        private double[] _q_C_dis_aux_rbl_m = new double[12];

        /// <summary>
        /// Monthly total input, the last result of the chain.
        /// </summary>
        private double[] _q_C_dis_in_m = new double[12];

        /// <summary>
        /// Generator output per month, an input set from outside and read by Azuriraj_Beta_C_dis.
        /// </summary>
        private double[] _q_C_gen_out_m = new double[12];


        private const bool koristi_se_voda = true;

        /// <summary>
        /// Water properties; Ro and C_p return these, so the design flow is computed with ρ·c_p =
        /// 1000 × 4.187.
        /// </summary>
        private const float _ro_voda = 1000f;   //[kg/m3]
        private const float _c_p_voda = 4.187f; //[kJ/kgK]

        private const float _ro_zrak = 1.2f;    //[kg/m3]
        private const float _c_p_zrak = 1.01f;  //[kJ/kgK]

        /// <summary>
        /// Category captions used by the attributes to group properties in the grid; the numeric
        /// prefixes order the groups by calculation step.
        /// </summary>
        protected const string catOsnovniPodaci = " 01. Osnovni podaci o podsustavu razvoda";
        private const string catGabaritiZone = "02. Gabariti zone";
        private const string catUcikovitostiPodsustavaRazvoda = "03. Učinkovitosti podsustava razvoda";
        private const string catGubiciCjevovoda = "04. Gubici cjevovoda";
        private const string catIskoristiviGubici = "05. Iskoristivi gubici cjevovoda";
        private const string catPomocnaEnergija = "06. Pomoćna energija";
        private const string catLCmax = "07.1. Najveća duljina kruga hlađenja";
        private const string catProjektniVolumniProtok = "07.2. Projektni volumni protok";
        protected const string catProjektniPadTlaka = "07.3. Projektni pad tlaka";
        protected const string catFaktorUcinkovitosti = "07.4. Faktor učinkovitosti";
        protected const string catFaktorEnergetskogUtroska = "07.5. Faktor energetskog utroška";
        //07. Rezultati
        private const string catRezultati = "07. Rezultati";

        #endregion

        #region Constructors

        /// <summary>
        /// Instancira novi objekt. Objekt nije u bazi i njegov Id je 0.
        /// </summary>
        /// <param name="sustavHladenja">Sustav hladenja.</param>
        public PodsustavRazvodaHladenja(SustavHladenja sustavHladenja)
        {
            // SetupFields must run first: it sets CorrespondingTable, which CreateSQLInsert needs,
            // and puts the defaults in place before the object is handed to the insert.
            this.SetupFields();

            // Assigned to the field, not the property, because the property setter would raise a
            // change and issue an UPDATE for a row that has no Id yet.
            this._sustavHladenja = sustavHladenja;

            // Kreira prazan zapis u bazi
            string sqlStatement = ManageDB.CreateSQLInsert(this);
            // Creates the row immediately, so a subsystem built with this constructor exists in
            // the database even if nothing is ever set.
            ManageDB.ExecuteNonQuery(sqlStatement);

            // The Id is read as the last inserted id, so this read must directly follow the
            // insert.
            this._id = ManageDB.GetLastInsertedId();

            // Events are subscribed only once the row exists; this constructor, unlike the other
            // two, also runs CheckObjectValidity.
            this.SubscribeEvents();
            this.InitializeErrorList();
            this.CheckObjectValidity();
        }


        /// <summary>
        /// Dohvaca objekt iz baze podataka.
        /// </summary>
        /// <param name="Id"></param>
        public PodsustavRazvodaHladenja(int Id)
        {
            // Loads the row with the given Id; if no row matches, the object keeps the SetupFields
            // defaults and _id stays 0.
            this.SetupFields();

            // The using block disposes the reader after at most one row is read.
            using (System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable +
                                           " WHERE Id = '" + Id + "'"))
            {
                if (dr.Read())
                {
                    this.FillObject(dr);
                }
            }

            // Subscribing after FillObject means any OnProracunChange raised while the object is
            // filled finds no handler and raises nothing.
            this.SubscribeEvents();
            this.InitializeErrorList();
        }

        /// <summary>
        /// Dohvaca objekt iz baze podataka.
        /// </summary>
        /// <param name="dr">Red u tabeli baze podataka.</param>
        public PodsustavRazvodaHladenja(System.Data.Common.DbDataReader dr)
        {
            // Expects a reader already positioned on a row by the caller; it does not call Read
            // itself.
            this.SetupFields();
            this.FillObject(dr);
            this.SubscribeEvents();
            this.InitializeErrorList();
        }

        #endregion

        /// <summary>
        /// Routes the object's own ProracunChange into PodsustavRazvodaHladenje_ProracunChange;
        /// without this, setters notify no outside listener.
        /// </summary>
        protected void SubscribeEvents()
        {
            this.ProracunChange             += new EventHandler(PodsustavRazvodaHladenje_ProracunChange);
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates for the same method and target
        /// compare equal; after this, setters still save but no longer forward changes.
        /// </summary>
        public void UnsubscribeEvents()
        {
            this.ProracunChange             -= new EventHandler(PodsustavRazvodaHladenje_ProracunChange);
        }

        /// <summary>
        /// Gives every field its starting value; record fields take each catalogue's GetDefault
        /// entry, so the Id properties report those defaults before any row is loaded.
        /// </summary>
        private void SetupFields()
        {
            this.CorrespondingTable = "V3_HladenjePodsustaviRazvoda";
            this._naziv = "";

            this._l_l = 0;
            this._l_w = 0;
            this._n_lev = 0;
            this._h_lev = 0;

            // Default control and pump location records; both are dereferenced without null checks
            // in the calculation, so they must resolve to a record.
            this._vrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.GetDefault();
            this._smjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.GetDefault();

            this._v_des = 0;
            this._delta_p_des = 0;
            this._p_hydr_des = 0;
            this._p_el_pmp = 0;
            this._f_e = 0;
            this._b = 1;

            this._smjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.GetDefault();
            this._sobniUcinkovitost = SobniUcinkovitost_Collection.Instance.GetDefault();

            this._f_Abgl = F_Abgl_Collection.Instance.GetDefault();
            this._f_Adap = F_Adap_Collection.Instance.GetDefault();

            this._delta_pC_gen_Record = Delta_pC_gen_Collection.Instance.GetDefault();
            this._delta_pC_em_Record = Delta_pC_em_Collection.Instance.GetDefault();
            this._delta_pRV_Record = Delta_pRV_Collection.Instance.GetDefault();
        }

        /// <summary>
        /// Hands the reader to InitializeObject from the base class, which fills this object from
        /// the current row; exceptions propagate unchanged.
        /// </summary>
        protected void FillObject(System.Data.Common.DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Deletes the row of whatever object is passed, using the DELETE built by CreateSQLDelete;
        /// it does not unsubscribe events.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            // Fixed display name, hidden from the grid in every project mode.
            get
            {
                return "Podsustav razvoda hlađenja";
            }
        }

        /// <summary>
        /// Identifikacijski broj podsustava razvoda topline za hlađenje.
        /// </summary>
        [ReadOnly(true), DisplayName("#"), Description("Identifikacijski broj podsustava razvoda topline za hlađenje."),
        DefaultValue(""), Category(catOsnovniPodaci), DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        public int Id
        {
            // PrimaryKey and AutoIncrement mark this as the key column the database assigns.
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DataBase(true), Browsable(false)]
        public int IdSustaviHladenja
        {
            // Persisted form of SustavHladenja: reads 0 when none is set.
            get
            {
                if (this.SustavHladenja != null)
                {
                    return this.SustavHladenja.Id;
                }
                else
                {
                    return 0;
                }
            }
            // Resolves the id through SustavHladenjaCollection and goes through the SustavHladenja
            // setter, which saves only if the instance differs.
            set
            {
                this.SustavHladenja = SustavHladenjaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public SustavHladenja SustavHladenja
        {
            get
            {
                return this._sustavHladenja;
            }
            // Raises only OnPropertyValueChanged, not OnProracunChange, then writes
            // IdSustaviHladenja; assigning the same instance does nothing.
            set
            {
                if (this._sustavHladenja != value)
                {
                    this._sustavHladenja = value;
                    OnPropertyValueChanged();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdSustaviHladenja");

                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Naziv podsustava razvoda hlađenja.
        /// </summary>
        [Browsable(true), DisplayName("Naziv"), Description("Naziv podsustava razvoda."),
        DefaultValue(""), Category(catOsnovniPodaci), DataBase(true)]
        public string Naziv
        {
            get
            {
                // An empty stored name reads back as the default caption, so setting "" and
                // reading Naziv gives the caption, not the empty string.
                if (this._naziv == "")
                {
                    return "Podsustav razvoda hlađenja";
                }
                else
                {
                    return this._naziv;
                }
            }
            // Compares with the raw field, not the getter, so assigning the default caption stores
            // it explicitly; renames also raise OnProracunChange.
            set
            {
                if (this._naziv != value)
                {
                    this._naziv = value;
                    OnProracunChange();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "Naziv");

                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Predstavlja identifikacijski broj podsustava predaje.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public virtual int IdPodsustaviPredajeHladenja
        {
            // Virtual like the object property, so a derived class can redirect the link; reads 0
            // when unlinked.
            get
            {
                if (this.PodsustavPredajeHladenja != null)
                {
                    return this.PodsustavPredajeHladenja.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through PodsustavPredajeHladenjaCollection.Find and stores the
                // result through the object property.
                this.PodsustavPredajeHladenja = PodsustavPredajeHladenjaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Povezani podsustav predaje
        /// </summary>
        [Browsable(false)]
        public virtual PodsustavPredajeHladenja PodsustavPredajeHladenja
        {
            get
            {
                return this._podsustavPredajeHladenja;
            }
            // A new link changes Q_C_em_out_m, Eta_C_dis and the default ΔΘ, but only
            // OnPropertyValueChanged is raised; results change on the next AzurirajProracun.
            set
            {
                if (this._podsustavPredajeHladenja != value)
                {
                    this._podsustavPredajeHladenja = value;
                    OnPropertyValueChanged();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdPodsustaviPredajeHladenja");

                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Podsustav predaje hladenja na koji je razvod povezan.
        /// </summary>
        [Browsable(true), DisplayName("Podsustav predaje hlađenja"), Description("Podsustav predaje hlađenja na koji je razvod povezan."),
        DefaultValue("0,00"), Category(catOsnovniPodaci), ReadOnly(false)]
        public string StrPodsustavPredaje
        {
            // No setter: the grid shows the linked subsystem's name, or empty text when none, and
            // the link itself is changed through the Id or object property.
            get
            {
                if (this.PodsustavPredajeHladenja != null)
                {
                    return this.PodsustavPredajeHladenja.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Predstavlja identifikacijski broj povezane klimakomore
        /// </summary>
        [DataBase(true), Browsable(false)]
        public virtual int IdKlimakomore
        {
            // Reads 0 when no unit is linked.
            get
            {
                if (this.Klimakomora != null)
                {
                    return this.Klimakomora.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Unlike the other Id setters, this constructs a Klimakomora from the id instead
                // of looking one up in a collection.
                this.Klimakomora = new Klimakomora(value);
            }
        }

        /// <summary>
        /// Povezana klimakomora
        /// </summary>
        [Browsable(false)]
        public Klimakomora Klimakomora
        {
            get
            {
                return this._klimakomora;
            }
            // Raises only OnPropertyValueChanged, then writes IdKlimakomore.
            set
            {
                if (this._klimakomora != value)
                {
                    this._klimakomora = value;
                    OnPropertyValueChanged();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdKlimakomore");

                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Predstavlja naziv klimakomore.
        /// </summary>
        [DisplayName("Klimakomora"), Description("Klimakomora na koju je povezan razvod."),
        DefaultValue("0,00"), Category(catOsnovniPodaci), ReadOnly(false), Browsable(true)]
        public virtual string StrKlimakomora
        {
            get
            {
                return "Klimakomora";
            }
        }


        [Browsable(false)]
        public double[] Q_C_dis_out_m
        {
            get
            {
                return this._q_C_dis_out_m;
            }
            // Stores the caller's array reference without copying, so later writes to that array
            // are seen by Azuriraj_Q_C_dis_in; no event is raised and nothing is persisted.
            set
            {
                if (this._q_C_dis_out_m != value)
                {
                    this._q_C_dis_out_m = value;
                }
            }
        }

        [Browsable(false)]
        public double Fi_em
        {
            // Pass-through of the emission subsystem's Fi_em, 0 when unlinked.
            get
            {
                double fi_em = 0;

                if (this.PodsustavPredajeHladenja != null)
                {
                    fi_em = this.PodsustavPredajeHladenja.Fi_em;
                }

                return fi_em;
            }
        }

        [Browsable(false)]
        public float[] T_uk_C
        {
            // Monthly times from the owning system, indexed 0 to 11 by the beta and auxiliary
            // loops; they need a set SustavHladenja and at least twelve entries.
            get
            {
                return this.SustavHladenja.T_uk_C;
            }
        }

        [Browsable(false)]
        public double[] Beta_C_dis_m
        {
            get
            {
                return this._beta_C_dis_m;
            }
        }

        [Browsable(false)]
        public double Fi_C_gen
        {
            // Looks up the production subsystem of the same cooling system on every read; 0 when
            // either is missing, after which Izracunaj_Beta_C_dis divides by zero and its validity
            // check decides the result.
            get
            {
                if (this.SustavHladenja != null)
                {
                    Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeHladenja ppHl = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeHladenjaCollection.Instance.GetObjectBySustavHladjenja(this.SustavHladenja);
                    if (ppHl != null)
                    {
                        return ppHl.Fi_C_gen;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Predstavlja vrijednost nazivne snage rashladnog uredaja.
        /// </summary>
        [DefaultValue("0,00"), DisplayName("Φ C,gen"), ShortName("Φ <sub>C,gen</sub>"), Description("Nazivna snaga rashladnog uređaja [kW]. Iz podsustava proizvodnje."), Category(catOsnovniPodaci), ReadOnly(true), Browsable(true)]
        public string StrFi_C_gen
        {
            get
            {
                // Two decimals; the decimal separator follows the current culture.
                return String.Format("{0:0.00}", this.Fi_C_gen);
            }
        }

        [Browsable(false)]
        public double[] Q_C_gen_out_m
        {
            get
            {
                return this._q_C_gen_out_m;
            }
            // Input to Azuriraj_Beta_C_dis; assign it before AzurirajProracun so beta reflects
            // this month's generator output. The reference is stored, not copied.
            set
            {
                if (this._q_C_gen_out_m != value)
                {
                    this._q_C_gen_out_m = value;
                }
            }
        }


        /// <summary>
        /// Predstavlja vrijednost duljine zone.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double L_L
        {
            get
            {
                return this._l_l;
            }
            // Geometry setters raise OnProracunChange and OnPropertyValueChanged, then write their
            // own column; the new length reaches L_C_dis_max_Izracun only on the next
            // AzurirajProracun.
            set
            {
                if (this._l_l != value)
                {
                    this._l_l = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "L_L");
                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [DisplayName("L"), Browsable(true), Description("Najveća razvijena duljina zgrade ili zone, L [m]."),
        DefaultValue("0,00"), Category(catGabaritiZone), ReadOnly(false)]
        public string StrL_L
        {
            get
            {
                return String.Format("{0:0.00}", this.L_L);
            }
            set
            {
                // Text that does not parse is ignored and the old value kept; Double.TryParse uses
                // the current culture, so "12,5" is accepted where the comma is that culture's
                // decimal separator.
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.L_L = vrijednost;
                }
            }
        }


        /// <summary>
        /// Predstavlja vrijednost sirine zone.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double L_W
        {
            get
            {
                return this._l_w;
            }
            // Width enters the circuit length halved: B = 20 m adds 2 × 20 / 2 = 20 m to
            // L_C_dis_max.
            set
            {
                if (this._l_w != value)
                {
                    this._l_w = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "L_W");
                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(true), DisplayName("B"), Description("Najveća razvijena širina zgrade ili zone, B [m]."),
        DefaultValue("0,00"), Category(catGabaritiZone), ReadOnly(false)]
        public string StrL_W
        {
            get
            {
                return String.Format("{0:0.00}", this.L_W);
            }
            set
            {
                // Same parse-or-ignore rule as StrL_L; an assignment that parses to the current
                // value changes nothing.
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.L_W = vrijednost;
                }
            }
        }


        /// <summary>
        /// Predstavlja vrijednost visine katova zone.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double H_Lev
        {
            get
            {
                return this._h_lev;
            }
            // Storey height is multiplied by N_Lev in the length formula: 3 storeys of 3 m add 2 ×
            // 9 = 18 m.
            set
            {
                if (this._h_lev != value)
                {
                    this._h_lev = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "H_Lev");
                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(true), DisplayName("h lev"), ShortName("h <sub>lev</sub>"), Description("Visina katova, h <sub>lev</sub> [m]."),
        DefaultValue("0,00"), Category(catGabaritiZone), ReadOnly(false)]
        public string StrH_Lev
        {
            get
            {
                return String.Format("{0:0.00}", this.H_Lev);
            }
            set
            {
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.H_Lev = vrijednost;
                }
            }
        }


        /// <summary>
        /// Predstavlja broj katova zone.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int N_Lev
        {
            get
            {
                return this._n_lev;
            }
            // An integer count; 0 storeys drop the vertical term from the length.
            set
            {
                if (this._n_lev != value)
                {
                    this._n_lev = value;
                    OnProracunChange();
                    OnPropertyValueChanged();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "N_Lev");
                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(true), DisplayName("N lev"), ShortName("N <sub>lev</sub>"), Description("Broj katova, N <sub>lev</sub> [-]."),
        DefaultValue("0,00"), Category(catGabaritiZone), ReadOnly(false)]
        public string StrN_Lev
        {
            get
            {
                return String.Format("{0:0.00}", this.N_Lev);
            }
            set
            {
                // Only whole numbers parse: "2,5" fails Int32.TryParse and leaves N_Lev unchanged.
                int vrijednost = 0;
                if (Int32.TryParse(value, out vrijednost))
                {
                    this.N_Lev = vrijednost;
                }
            }
        }

        /// <summary>
        /// Predstavlja faktor za proracun ucinkovitosti sobnog sistema.
        /// </summary>
        [Browsable(false)]
        public SobniUcinkovitost SobniUcinkovitost
        {
            get
            {
                // Taken from the linked emission subsystem; null without one, which makes
                // Eta_C_dis and the default Delta_theta_W_gen 0.
                if (this.PodsustavPredajeHladenja != null)
                {
                    return this.PodsustavPredajeHladenja.SobniUcinkovitost;
                }
                else
                {
                    return null;
                }
            }
        }

        [DefaultValue("Hladna voda 6/12°C"), Browsable(true), Description("Učinkovitost rashladnih tijela i podsustava razvoda."), DisplayName("Rashladni sustav"), Category(catUcikovitostiPodsustavaRazvoda), ReadOnly(false)]
        public string StrSobniUcinkovitost
        {
            // Display only, with no setter; the efficiency record is chosen on the emission
            // subsystem.
            get
            {
                if (this.SobniUcinkovitost != null)
                {
                    return this.SobniUcinkovitost.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        [Browsable(false)]
        public double Eta_C_dis
        {
            get
            {
                // 0 without an efficiency record, so Izracunaj_Q_C_dis_ls then counts the whole
                // emission output as loss, (1 − 0) × Q.
                if (this.SobniUcinkovitost != null)
                {
                    return this.SobniUcinkovitost.Eta_C_dis;
                }
                else
                {
                    return 0;
                }
            }
        }

        [ShortName("η <sub>C,dis</sub>"), DisplayName("η C,dis"), ReadOnly(true), Description("Učinkovitost razvoda."),
        DefaultValue("0,00"), Category(catUcikovitostiPodsustavaRazvoda), Browsable(true)]
        public string StrEta_C_dis
        {
            get
            {
                return String.Format("{0:0.00}", this.Eta_C_dis);
            }
        }


        /// <summary>
        /// Predstavlja energiju za hladenje koju preuzima podsustav predaje hladenja.
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_em_out_m
        {
            get
            {
                // Reads through to the emission subsystem; when unlinked, each read allocates a
                // new twelve-element zero array.
                if (this.PodsustavPredajeHladenja != null)
                {
                    return this.PodsustavPredajeHladenja.Q_C_em_out_m;
                }
                else
                {
                    return new double[12];
                }
            }
        }

        /// <summary>
        /// Predstavlja ukupne gubitke u podsustavu razvoda hladenja.
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_dis_ls_m
        {
            get
            {
                return this._q_C_dis_ls_m;
            }
        }

        [Browsable(false)]
        public SmjestajDijelaSustava SmjestajDijelaSustava
        {
            get
            {
                return this._smjestajDijelaSustava;
            }
            // Persisted as IdSmjestajDijelaSustava; raises OnProracunChange but not
            // OnPropertyValueChanged.
            set
            {
                if (this._smjestajDijelaSustava != value)
                {
                    this._smjestajDijelaSustava = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdSmjestajDijelaSustava");
                    ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Predstavlja identifikacijski broj smjestajaDijelaSustava.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdSmjestajDijelaSustava
        {
            get
            {
                if (this.SmjestajDijelaSustava != null)
                {
                    return this.SmjestajDijelaSustava.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through SmjestajDijelaSustava_Collection.Find;
                // Azuriraj_Q_C_dis_rbl later dereferences the result for K_f.
                this.SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(value);
            }
        }

        [Hidable(true), Category(catPomocnaEnergija), DisplayName("Smještaj razvoda"), Browsable(true), DefaultValue("Dio je u grijanom/hlađenom prostoru"),
        Description("Definira udijele iskoristivih gubitaka ukupnim za pojedini dio sustava u ovisnosti o smještaju.."), TypeConverter(typeof(cmbSmjestajDijelaSustava)), ReadOnly(false)]
        public string StrSmjestajDijelaSustava
        {
            get
            {
                if (this.SmjestajDijelaSustava != null)
                {
                    return this.SmjestajDijelaSustava.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Expects the entry format of cmbSmjestajDijelaSustava, with the integer Id before
                // the first colon; text without a colon makes IndexOf return -1 and Substring
                // throw, and a non-numeric prefix makes Convert.ToInt32 throw.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.SmjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.Find(id);
            }
        }


        /// <summary>
        /// Predstavlja vrijednost ukupnih iskoristivih unutarnjih dobitaka razvoda.
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_dis_rbl_m
        {
            get
            {
                return this._q_C_dis_rbl_m;
            }
        }

        [Browsable(false)]
        public SmjestajCirkulacijskeCrpke_Record SmjestajCirkulacijskeCrpke_Record
        {
            get
            {
                return this._smjestajCirkulacijskeCrpke_Record;
            }
            // Raises OnProracunChange, then writes IdSmjestajiCirkulacijskeCrpke; the record's K
            // is read in Azuriraj_Q_C_dis_aux_rbl.
            set
            {
                if (this._smjestajCirkulacijskeCrpke_Record != value)
                {
                    this._smjestajCirkulacijskeCrpke_Record = value;
                    OnProracunChange();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdSmjestajiCirkulacijskeCrpke");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Predstavlja identifikacijski broj smjestajiCirkulacijskeCrpke.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdSmjestajiCirkulacijskeCrpke
        {
            get
            {
                if (this.SmjestajCirkulacijskeCrpke_Record != null)
                {
                    return this.SmjestajCirkulacijskeCrpke_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through SmjestajCirkulacijskeCrpke_Collection.Find and stores
                // the result through the record property.
                this.SmjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.Find(value);
            }
        }

        [Browsable(true)]
        [Category(catPomocnaEnergija)]
        [DisplayName("Smještaj cirkulacijske crpke")]
        [Description("Definira udio iskoristivih gubitaka u ukupnim s obzirom na smještaj cirkulacijske crpke.")]
        [DefaultValue("Pumpa smještena u grijanoj zoni zgrade (k = 1 [-])")]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbSmjestajCirkulacijskeCrpke))]

        public string StrSmjestajCirkulacijskeCrpke_Record
        {
            get
            {
                if (this.SmjestajCirkulacijskeCrpke_Record != null)
                {
                    return this.SmjestajCirkulacijskeCrpke_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Same Id-before-colon parsing as the other record selectors; the list entries
                // come from cmbSmjestajCirkulacijskeCrpke.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.SmjestajCirkulacijskeCrpke_Record = SmjestajCirkulacijskeCrpke_Collection.Instance.Find(id);
            }
        }




        /// <summary>
        /// Definira da li se L <sub>C,dis,max</sub> unosi od strane korisnika.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int KorisnickiUnos_L_C_dis_max
        {
            get
            {
                return this._korisnickiUnos_L_C_dis_max;
            }
            set
            {
                // HandlePropertiesVisibility runs first and switches StrL_C_dis_max between
                // editable and read-only; the change is then announced and saved.
                if (this._korisnickiUnos_L_C_dis_max != value)
                {
                    this._korisnickiUnos_L_C_dis_max = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "KorisnickiUnos_L_C_dis_max");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_L_C_dis_max
        {
            get
            {
                // Any nonzero stored value counts as user input, though the Chk setter writes only
                // 0 or 1.
                if (this.KorisnickiUnos_L_C_dis_max == 0)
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
                // Maps true to 1 and false to 0, and assigns only on an actual change, so
                // repeating the same state neither refreshes visibility nor writes to the
                // database.
                int VALUE_TO_SET = 0;
                if (value == false)
                {
                    VALUE_TO_SET = 0;
                }
                else
                {
                    VALUE_TO_SET = 1;
                }

                if (this.KorisnickiUnos_L_C_dis_max != VALUE_TO_SET)
                {
                    this.KorisnickiUnos_L_C_dis_max = VALUE_TO_SET;
                }
            }
        }


        /// <summary>
        /// Definira da li se L <sub>C,dis,max</sub> unosi od strane korisnika.
        /// </summary>
        [Category(catLCmax), TypeConverter(typeof(cmbBool)), DisplayName("Korisnički unos L C,dis,max"), Browsable(true), DefaultValue("Ne"),
        Description("Definira da li se L C,dis,max unosi od strane korisnika."), ReadOnly(false)]
        public string StrKorisnickiUnos_L_C_dis_max
        {
            get
            {
                // Uses the "Da"/"Ne" pair offered by cmbBool; the setter treats anything other
                // than exactly "Da" as "Ne".
                if (this.ChkKorisnickiUnos_L_C_dis_max == true)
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
                bool VALUE_TO_SET = false;
                if (value == "Da")
                {
                    VALUE_TO_SET = true;
                }
                else
                {
                    VALUE_TO_SET = false;
                }
                this.ChkKorisnickiUnos_L_C_dis_max = VALUE_TO_SET;
            }
        }

        
        /// <summary>
        /// Predstavlja vrijednost najduzeg kruga u grijanoj zoni.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double L_C_dis_max
        {
            get
            {
                // With user input on, returns the stored value; otherwise the result of the last
                // AzurirajProracun, which is 0 before the first run.
                if (this.ChkKorisnickiUnos_L_C_dis_max == true)
                {
                    return _L_C_dis_max;
                }
                else
                {
                    return this.L_C_dis_max_Izracun;
                }
            }
            set
            {
                // Compares with and writes the stored user value even while the flag is off, so an
                // earlier entry is kept and used again once the flag is set.
                if (this._L_C_dis_max != value)
                {
                    this._L_C_dis_max = value;
                    OnProracunChange();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "L_C_dis_max");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Predstavlja izracunatu vrijednost najduzeg kruga u grijanoj zoni.
        /// </summary>
        [Browsable(false)]
        public double L_C_dis_max_Izracun
        {
            get
            {
                return this._L_C_dis_max_izracun;
            }
            set
            {
                // Not persisted and raises no event; AzurirajProracun writes it before Delta_p_des
                // is computed.
                if (this._L_C_dis_max_izracun != value)
                {
                    this._L_C_dis_max_izracun = value;
                }
            }
        }


        /// <summary>
        /// Predstavlja vrijednost najveće duljine kruga grijanja.
        /// </summary>
        [Category(catLCmax), DefaultValue("0,00"), Description("Najveća duljina kruga grijanja u promatranoj zoni (aproksimacija), L <sub>C,dis,max</sub> [m]."),
        ShortName("L <sub>C,dis,max</sub>"), DisplayName("L C,dis,max"), ReadOnly(false), Browsable(true)]
        public string StrL_C_dis_max
        {
            get
            {
                // Shows whichever length the getter picks, so with the flag off it displays the
                // computed value.
                return String.Format("{0:0.00}", this.L_C_dis_max);
            }
            set
            {
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.L_C_dis_max = vrijednost;
                }
            }
        }


        [Browsable(false)]
        public F_Abgl_Record F_Abgl_Record
        {
            get
            {
                return this._f_Abgl;
            }
            set
            {
                // Raises OnProracunChange and writes IdFaktoriHidraulickeRavnoteze; the F_Abgl
                // factor is used in every month of Azuriraj_W_C_dis_aux.
                if (this._f_Abgl != value)
                {
                    this._f_Abgl = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdFaktoriHidraulickeRavnoteze");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }


        /// <summary>
        /// Predstavlja identifikacijski broj faktora hidraulicke ravnoteze.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdFaktoriHidraulickeRavnoteze
        {
            get
            {
                if (this.F_Abgl_Record != null)
                {
                    return this.F_Abgl_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through F_Abgl_Collection.Find; Azuriraj_W_C_dis_aux
                // dereferences the result without a check.
                this.F_Abgl_Record = F_Abgl_Collection.Instance.Find(value);
            }
        }

        [DisplayName("Faktor hidrauličke ravnoteže"), ReadOnly(false), Browsable(true), Description("Definira korekcijski faktor hidrauličke ravnoteže."),
        DefaultValue("Uravnoteženi sustavi"), Category(catLCmax), TypeConverter(typeof(cmbKorekcijskiFaktorHidraulickeRavnoteze))]
        public string StrF_Abgl_Record
        {
            get
            {
                if (this.F_Abgl_Record != null)
                {
                    return this.F_Abgl_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Parses the Id before the first colon of the chosen
                // cmbKorekcijskiFaktorHidraulickeRavnoteze entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.F_Abgl_Record = F_Abgl_Collection.Instance.Find(id);
            }
        }

        [ShortName("f<sub>Abgl</sub>"), DisplayName("fAbgl"), ReadOnly(true), Description("Korekcijski faktor hidrauličke ravnoteže."),
        DefaultValue("0,00"), Category(catLCmax), Browsable(true)]
        public string StrF_Abgl
        {
            get
            {
                // Shows the selected record's factor; read-only, since the factor follows from the
                // record choice.
                if (this.F_Abgl_Record != null)
                {
                    return String.Format("{0:0.00}", this.F_Abgl_Record.F_Abgl);
                }
                else
                {
                    return "0,00";
                }
            }
        }

        /// <summary>
        /// Predstavlja vrijednost gustoce rashladnog medija.
        /// </summary>
        [Browsable(false)]
        public float Ro
        {
            get
            {
                // Constant water density in kg/m³; with C_p it fixes the denominator of
                // Izracunaj_V_des at about 4187 × ΔΘ.
                return _ro_voda;
            }
        }


        [DefaultValue("0,00"), Description("Gustoća rashladnog medija [kg/m3]."), ReadOnly(true), DisplayName("ρ"), Category(catProjektniVolumniProtok), Browsable(true)]
        public string StrRo
        {
            get
            {
                return String.Format("{0:0.00}", this.Ro);
            }
        }


        /// <summary>
        /// Predstavlja vrijednost toplinskog kapaciteta rashladnog medija.
        /// </summary>
        [Browsable(false)]
        public float C_p
        {
            get
            {
                // Returns the float constant 4.187, which widens to about 4.1869998 as a double,
                // so the flow denominator is about 4186.9998 × ΔΘ rather than exactly 4187 × ΔΘ.
                return _c_p_voda;
            }
            set
            {
                if (this._v_des != value)
                {
                    this._v_des = value;
                }
            }
        }

        [Description("Specifični toplinski kapacitet rashladnog medija [kJ/kgK]."), DisplayName("c p"), DefaultValue("0,00"), ShortName("c<sub>p</sub>"), ReadOnly(true), Browsable(true), Category(catProjektniVolumniProtok)]
        public string StrC_p
        {
            get
            {
                return String.Format("{0:0.00}", this.C_p);
            }
        }


        /// <summary>
        /// Definira da li se ΔΘ W,gen unosi od strane korisnika.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int KorisnickiUnos_Delta_Theta_W_gen
        {
            get
            {
                return this._korisnickiUnos_Delta_Theta_W_gen;
            }
            set
            {
                // Switches StrDelta_theta_W_gen between editable and read-only before the change
                // is announced and saved.
                if (this._korisnickiUnos_Delta_Theta_W_gen != value)
                {
                    this._korisnickiUnos_Delta_Theta_W_gen = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();

                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "KorisnickiUnos_Delta_Theta_W_gen");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Delta_Theta_W_gen
        {
            get
            {
                // Nonzero means the stored user temperature difference is used.
                if (this.KorisnickiUnos_Delta_Theta_W_gen == 0)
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
                // Writes only on a change of state, so the visibility refresh and the UPDATE are
                // skipped for a repeated choice.
                int VALUE_TO_SET = 0;
                if (value == false)
                {
                    VALUE_TO_SET = 0;
                }
                else
                {
                    VALUE_TO_SET = 1;
                }

                if (this.KorisnickiUnos_Delta_Theta_W_gen != VALUE_TO_SET)
                {
                    this.KorisnickiUnos_Delta_Theta_W_gen = VALUE_TO_SET;
                }
            }
        }


        /// <summary>
        /// Definira da li se ΔΘ W,gen unosi od strane korisnika.
        /// </summary>
        [ReadOnly(false), Description("Definira da li se ΔΘ W,gen unosi od strane korisnika."), Category(catProjektniVolumniProtok), TypeConverter(typeof(cmbBool)),
        DefaultValue("Ne"), Browsable(true), DisplayName("Korisnički unos ΔΘ W,gen")]
        public string StrKorisnickiUnos_Delta_Theta_W_gen
        {
            get
            {
                // Exact "Da" enables user input; any other text disables it.
                if (this.ChkKorisnickiUnos_Delta_Theta_W_gen == true)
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
                bool VALUE_TO_SET = false;
                if (value == "Da")
                {
                    VALUE_TO_SET = true;
                }
                else
                {
                    VALUE_TO_SET = false;
                }
                this.ChkKorisnickiUnos_Delta_Theta_W_gen = VALUE_TO_SET;
            }
        }

        /// <summary>
        /// Predstavlja vrijednost razlike temperatura rashladnog medija od ulaza do izlaza iz generatora.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double Delta_theta_W_gen
        {
            get
            {
                // With the flag off, the value comes from the efficiency record of the emission
                // subsystem, or 0 without one; 0 makes Izracunaj_V_des divide by zero and its
                // validity check decides the flow.
                if (this.ChkKorisnickiUnos_Delta_Theta_W_gen == true)
                {
                    return _delta_Theta_W_gen;
                }
                else
                {
                    if (this.SobniUcinkovitost != null)
                    {
                        return this.SobniUcinkovitost.Delta_theta_W_gen;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                // Writes the stored user value even while the flag is off; the getter ignores it
                // until the flag is set.
                if (this._delta_Theta_W_gen != value)
                {
                    this._delta_Theta_W_gen = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "Delta_theta_W_gen");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [ReadOnly(true), ShortName("Δ Θ<sub> W,gen</sub>"), DefaultValue("0,00"), Category(catProjektniVolumniProtok), DisplayName("Δ Θ W,gen"), Description("Razlika temperatura rashladnog medija od ulaza do izlaza iz generatora [°C]."),
        Browsable(true)]
        public string StrDelta_theta_W_gen
        {
            get
            {
                return String.Format("{0:0.00}", this.Delta_theta_W_gen);
            }
            set
            {
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    // Typed values reach the stored field through Delta_theta_W_gen; the grid
                    // allows typing only while the flag is on.
                    this.Delta_theta_W_gen = vrijednost;
                }
            }
        }

        /// <summary>
        /// Predstavlja vrijednost projektnog volumnog protoka u sustavu.
        /// </summary>
        [Browsable(false)]
        public double V_des
        {
            get
            {
                return _v_des;
            }
            set
            {
                // Not persisted and raises no event; AzurirajProracun overwrites it every run.
                if (this._v_des != value)
                {
                    this._v_des = value;
                }
            }
        }

        [Description("Projektni volumni protok [m3/h]."), DefaultValue("0,00"), DisplayName("V des"), ReadOnly(true), Browsable(true), Category(catProjektniVolumniProtok)]
        public string StrV_des
        {
            get
            {
                return String.Format("{0:0.00}", this.V_des);
            }
        }

        /// <summary>
        /// Definira da li se ΔpC,gen unosi od strane korisnika.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int KorisnickiUnos_Delta_pC_gen
        {
            get
            {
                return this._korisnickiUnos_delta_pC_gen;
            }
            set
            {
                // Changing this flag swaps which of StrDelta_pC_gen and StrDelta_pC_gen_Record is
                // editable.
                if (this._korisnickiUnos_delta_pC_gen != value)
                {
                    this._korisnickiUnos_delta_pC_gen = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "KorisnickiUnos_Delta_pC_gen");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Delta_pC_gen
        {
            get
            {
                // Nonzero selects the user pressure drop over the record value.
                if (this.KorisnickiUnos_Delta_pC_gen == 0)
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
                // Only 0 or 1 is ever written through this path.
                int VALUE_TO_SET = 0;
                if (value == false)
                {
                    VALUE_TO_SET = 0;
                }
                else
                {
                    VALUE_TO_SET = 1;
                }

                if (this.KorisnickiUnos_Delta_pC_gen != VALUE_TO_SET)
                {
                    this.KorisnickiUnos_Delta_pC_gen = VALUE_TO_SET;
                }
            }
        }

        /// <summary>
        /// Definira da li se ΔpC,gen unosi od strane korisnika.
        /// </summary>
        [Category(catProjektniPadTlaka), DefaultValue("Ne"), DisplayName("Korisnički unos ΔpC,gen"), Description("Definira da li se ΔpC,gen unosi od strane korisnika."), ReadOnly(false), Browsable(true), TypeConverter(typeof(cmbBool))]
        public string StrKorisnickiUnos_Delta_pC_gen
        {
            get
            {
                // Exact "Da" turns user input on.
                if (this.ChkKorisnickiUnos_Delta_pC_gen == true)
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
                bool VALUE_TO_SET = false;
                if (value == "Da")
                {
                    VALUE_TO_SET = true;
                }
                else
                {
                    VALUE_TO_SET = false;
                }
                this.ChkKorisnickiUnos_Delta_pC_gen = VALUE_TO_SET;
            }
        }


        /// <summary>
        /// Predstavlja vrijednost pada tlaka u generatoru rashladnog ucina.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double Delta_pC_gen
        {
            get
            {
                // With the flag off, reads Delta_pC_gen_Record.Delta_pC_gen, or 0 when there is no
                // record.
                if (this.ChkKorisnickiUnos_Delta_pC_gen == true)
                {
                    return _delta_pC_gen;
                }
                else
                {
                    if (this.Delta_pC_gen_Record != null)
                    {
                        return this.Delta_pC_gen_Record.Delta_pC_gen;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                // Stores the user value regardless of the flag, so it survives switching back to
                // the record.
                if (this._delta_pC_gen != value)
                {
                    this._delta_pC_gen = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "Delta_pC_gen");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }


        [Browsable(false)]
        public Delta_pC_gen_Record Delta_pC_gen_Record
        {
            get
            {
                return this._delta_pC_gen_Record;
            }
            set
            {
                // Selecting another record changes the result only while the user flag is off, but
                // the change is raised and saved either way.
                if (this._delta_pC_gen_Record != value)
                {
                    this._delta_pC_gen_Record = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdDelta_pC_gen");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }


        /// <summary>
        /// Predstavlja identifikacijski broj pada tlaka generatora rashladnog ucina.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdDelta_pC_gen
        {
            get
            {
                if (this.Delta_pC_gen_Record != null)
                {
                    return this.Delta_pC_gen_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through Delta_pC_gen_Collection.Find and stores the result
                // through the record property.
                this.Delta_pC_gen_Record = Delta_pC_gen_Collection.Instance.Find(value);
            }
        }

        [DisplayName("Pad tlaka generatora rashladnog učina"), DefaultValue("Pločasti isparivač"), Category(catProjektniPadTlaka), TypeConverter(typeof(cmbDelta_pC_gen)), ReadOnly(false), Browsable(true), Description("Definira pad tlaka generatora rashladnog učina.")]
        public string StrDelta_pC_gen_Record
        {
            get
            {
                if (this.Delta_pC_gen_Record != null)
                {
                    return this.Delta_pC_gen_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Parses the Id before the first colon of the chosen cmbDelta_pC_gen entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.Delta_pC_gen_Record = Delta_pC_gen_Collection.Instance.Find(id);
            }
        }

        [Browsable(true), ShortName("Δp<sub>C,gen</sub>"), DefaultValue("0,00"), Description("Pad tlaka generatora rashladnog učina [kPa]."), ReadOnly(true), DisplayName("ΔpC,gen"), Category(catProjektniPadTlaka)]
        public string StrDelta_pC_gen
        {
            get
            {
                return String.Format("{0:0.00}", this.Delta_pC_gen);
            }
            set
            {
                // The setter does not check the flag; HandlePropertiesVisibility is what keeps
                // this field read-only while the record is in use.
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.Delta_pC_gen = vrijednost;
                }
            }
        }


        /// <summary>
        /// Definira da li se ΔpC,em unosi od strane korisnika.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int KorisnickiUnos_Delta_pC_em
        {
            get
            {
                return this._korisnickiUnos_delta_pC_em;
            }
            set
            {
                if (this._korisnickiUnos_delta_pC_em != value)
                {
                    // Swaps the read-only state of StrDelta_pC_em and StrDelta_pC_em_Record.
                    this._korisnickiUnos_delta_pC_em = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "KorisnickiUnos_Delta_pC_em");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Delta_pC_em
        {
            get
            {
                // Nonzero selects the user drop for the emission side.
                if (this.KorisnickiUnos_Delta_pC_em == 0)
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
                // The Chk setter normalises to 0 or 1 before comparing.
                int VALUE_TO_SET = 0;
                if (value == false)
                {
                    VALUE_TO_SET = 0;
                }
                else
                {
                    VALUE_TO_SET = 1;
                }

                if (this.KorisnickiUnos_Delta_pC_em != VALUE_TO_SET)
                {
                    this.KorisnickiUnos_Delta_pC_em = VALUE_TO_SET;
                }
            }
        }



        /// <summary>
        /// Definira da li se ΔpC,em unosi od strane korisnika.
        /// </summary>
        [Browsable(true), ReadOnly(false), Description("Definira da li se ΔpC,em unosi od strane korisnika."), Category(catProjektniPadTlaka), DefaultValue("Ne"), DisplayName("Korisnički unos ΔpC,em"), TypeConverter(typeof(cmbBool))]
        public string StrKorisnickiUnos_Delta_pC_em
        {
            get
            {
                // "Da" or "Ne" only, matching cmbBool.
                if (this.ChkKorisnickiUnos_Delta_pC_em == true)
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
                bool VALUE_TO_SET = false;
                if (value == "Da")
                {
                    VALUE_TO_SET = true;
                }
                else
                {
                    VALUE_TO_SET = false;
                }
                this.ChkKorisnickiUnos_Delta_pC_em = VALUE_TO_SET;
            }
        }


        /// <summary>
        /// Predstavlja vrijednost pada tlaka u sustavu predaje.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double Delta_pC_em
        {
            get
            {
                // Same user-or-record choice as Delta_pC_gen, with 0 when the record is missing.
                if (this.ChkKorisnickiUnos_Delta_pC_em == true)
                {
                    return _delta_pC_em;
                }
                else
                {
                    if (this.Delta_pC_em_Record != null)
                    {
                        return this.Delta_pC_em_Record.Delta_pC_em;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                // Stores the user value regardless of the flag.
                if (this._delta_pC_em != value)
                {
                    this._delta_pC_em = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "Delta_pC_em");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }


        [Browsable(false)]
        public Delta_pC_em_Record Delta_pC_em_Record
        {
            get
            {
                return this._delta_pC_em_Record;
            }
            set
            {
                // Raises and saves even when the flag makes the record irrelevant to the result.
                if (this._delta_pC_em_Record != value)
                {
                    this._delta_pC_em_Record = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdDelta_pC_em");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Predstavlja identifikacijski broj pada tlaka u sustavu predaje.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdDelta_pC_em
        {
            get
            {
                if (this.Delta_pC_em_Record != null)
                {
                    return this.Delta_pC_em_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through Delta_pC_em_Collection.Find.
                this.Delta_pC_em_Record = Delta_pC_em_Collection.Instance.Find(value);
            }
        }


        [DisplayName("Pad tlaka u sustavu predaje"), DefaultValue("Centralni hladnjak zraka"), Category(catProjektniPadTlaka), TypeConverter(typeof(cmbDelta_pC_em)), ReadOnly(false), Browsable(true), Description("Definira pad tlaka u sustavu predaje.")]
        public string StrDelta_pC_em_Record
        {
            get
            {
                if (this.Delta_pC_em_Record != null)
                {
                    return this.Delta_pC_em_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Parses the Id before the first colon of the chosen cmbDelta_pC_em entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.Delta_pC_em_Record = Delta_pC_em_Collection.Instance.Find(id);
            }
        }

        [Category(catProjektniPadTlaka), ShortName("Δp<sub>C,em</sub>"), DefaultValue("0,00"), Description("Pad tlaka u sustavu predaje [kPa]."), ReadOnly(true), Browsable(true), DisplayName("ΔpC,em")]
        public string StrDelta_pC_em
        {
            get
            {
                return String.Format("{0:0.00}", this.Delta_pC_em);
            }
            set
            {
                // Takes effect only while the emission-side user flag is on.
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.Delta_pC_em = vrijednost;
                }
            }
        }


        /// <summary>
        /// Definira da li se Δp RV unosi od strane korisnika.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int KorisnickiUnos_Delta_pRV
        {
            get
            {
                return this._korisnickiUnos_delta_pRV;
            }
            set
            {
                // Swaps the read-only state of StrDelta_pRV and StrDelta_pRV_Record.
                if (this._korisnickiUnos_delta_pRV != value)
                {
                    this._korisnickiUnos_delta_pRV = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "KorisnickiUnos_Delta_pRV");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Delta_pRV
        {
            get
            {
                // Nonzero selects the user valve drop.
                if (this.KorisnickiUnos_Delta_pRV == 0)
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
                // Writes only a real change of state.
                int VALUE_TO_SET = 0;
                if (value == false)
                {
                    VALUE_TO_SET = 0;
                }
                else
                {
                    VALUE_TO_SET = 1;
                }

                if (this.KorisnickiUnos_Delta_pRV != VALUE_TO_SET)
                {
                    this.KorisnickiUnos_Delta_pRV = VALUE_TO_SET;
                }
            }
        }


        /// <summary>
        /// Definira da li se Δp RV unosi od strane korisnika.
        /// </summary>
        [Browsable(true), DefaultValue("Ne"), Description("Definira da li se Δp RV unosi od strane korisnika."), Category(catProjektniPadTlaka), TypeConverter(typeof(cmbBool)), ReadOnly(false), DisplayName("Korisnički unos Δp RV")]
        public string StrKorisnickiUnos_Delta_pRV
        {
            get
            {
                // "Da" means the value typed in StrDelta_pRV is used.
                if (this.ChkKorisnickiUnos_Delta_pRV == true)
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
                bool VALUE_TO_SET = false;
                if (value == "Da")
                {
                    VALUE_TO_SET = true;
                }
                else
                {
                    VALUE_TO_SET = false;
                }
                this.ChkKorisnickiUnos_Delta_pRV = VALUE_TO_SET;
            }
        }


        /// <summary>
        /// Predstavlja vrijednost pada tlaka preko regulacijskog ventila.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double Delta_pRV
        {
            get
            {
                // Same user-or-record choice as the other drops; the record branch reads
                // Delta_pRV_Record.Delta_pRV.
                if (this.ChkKorisnickiUnos_Delta_pRV == true)
                {
                    return _delta_pRV;
                }
                else
                {
                    if (this.Delta_pRV_Record != null)
                    {
                        return this.Delta_pRV_Record.Delta_pRV;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                // Stores the user value regardless of the flag.
                if (this._delta_pRV != value)
                {
                    this._delta_pRV = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "Delta_pRV");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Browsable(false)]
        public Delta_pRV_Record Delta_pRV_Record
        {
            get
            {
                return this._delta_pRV_Record;
            }
            set
            {
                // Raises OnProracunChange and writes IdDelta_pRV.
                if (this._delta_pRV_Record != value)
                {
                    this._delta_pRV_Record = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdDelta_pRV");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }


        /// <summary>
        /// Predstavlja identifikacijski broj pada tlaka na armaturi.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdDelta_pRV
        {
            get
            {
                if (this.Delta_pRV_Record != null)
                {
                    return this.Delta_pRV_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through Delta_pRV_Collection.Find.
                this.Delta_pRV_Record = Delta_pRV_Collection.Instance.Find(value);
            }
        }


        [Description("Definira pad tlaka na armaturi."), DisplayName("Pad tlaka na armaturi"), Category(catProjektniPadTlaka), TypeConverter(typeof(cmbDelta_pRV)), ReadOnly(false), Browsable(true), DefaultValue("Nepovratni ventil")]
        public string StrDelta_pRV_Record
        {
            get
            {
                if (this.Delta_pRV_Record != null)
                {
                    return this.Delta_pRV_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Parses the Id before the first colon of the chosen cmbDelta_pRV entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.Delta_pRV_Record = Delta_pRV_Collection.Instance.Find(id);
            }
        }

        [ReadOnly(true), ShortName("Δp<sub>RV</sub>"), DefaultValue("0,00"), Category(catProjektniPadTlaka), DisplayName("Δp RV"), Description("Pad tlaka na armaturi [kPa]."), Browsable(true)]
        public string StrDelta_pRV
        {
            get
            {
                return String.Format("{0:0.00}", this.Delta_pRV);
            }
            set
            {
                // Takes effect only while the valve user flag is on.
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.Delta_pRV = vrijednost;
                }
            }
        }


        /// <summary>
        /// Predstavlja vrijednost projektnog pada tlaka.
        /// </summary>
        [Browsable(false)]
        public double Delta_p_des
        {
            get
            {
                return _delta_p_des;
            }
            set
            {
                // Not persisted and raises no event; AzurirajProracun overwrites it every run.
                if (this._delta_p_des != value)
                {
                    this._delta_p_des = value;
                }
            }
        }

        [Description("Projektni pad tlaka (aproksimacija) - vrijedi za primarne i sekundarne krugove, Δp <sub>des</sub> [kPa]."), DefaultValue("0,00"), ReadOnly(false), DisplayName("Δp des"), Browsable(true), Category(catProjektniPadTlaka)]
        public string StrDelta_p_des
        {
            get
            {
                // Display of the last computed design pressure drop; it has no setter.
                return String.Format("{0:0.00}", this.Delta_p_des);
            }
        }

        /// <summary>
        /// Predstavlja vrijednost pada tlaka rashladnog tornja.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float Delta_pKT
        {
            get
            {
                return _delta_pKT;
            }
            set
            {
                // Has no catalogue record or flag: it is added to Delta_p_des as stored, and the
                // default is 0.
                if (this._delta_pKT != value)
                {
                    this._delta_pKT = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "Delta_pKT");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Category(catProjektniPadTlaka), DefaultValue("0,00"), ReadOnly(false), Description("Pad tlaka za rashladni toranj [kPa]. Standardna vrijednost je 35 [kPa]. Može se unijeti SAMO ZA JEDAN SUSTAV (GVIK ili sobni)."), Browsable(true), Hidable(true), DisplayName("Δ pKT")]
        public string StrDelta_pKT
        {
            get
            {
                return String.Format("{0:0.00}", this.Delta_pKT);
            }
            set
            {
                // Parsed as float with the current culture; HandlePropertiesVisibility locks the
                // field when an air distribution subsystem of the same system already carries a
                // tower drop.
                float vrijednost = 0;
                if (float.TryParse(value, out vrijednost))
                {
                    this.Delta_pKT = vrijednost;
                }
            }
        }


        [Browsable(false)]
        public F_Adap_Record F_Adap_Record
        {
            get
            {
                // Restores the catalogue default when the field is null, so ChkPoznat_P_el_pmp and
                // AzurirajProracun can dereference the record.
                if (_f_Adap == null)
                {
                    _f_Adap  = F_Adap_Collection.Instance.GetDefault();
                }

                return _f_Adap;
            }
            set
            {
                // Calls HandlePropertiesVisibility because ChkPoznat_P_el_pmp depends on this
                // record, which switches StrP_el_pmp and StrB, before the change is raised and
                // saved.
                if (this._f_Adap != value)
                {
                    this._f_Adap = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdFaktorAdap");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }


        /// <summary>
        /// Predstavlja identifikacijski broj faktora Adap.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdFaktorAdap
        {
            get
            {
                if (this.F_Adap_Record != null)
                {
                    return this.F_Adap_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through F_Adap_Collection.Find; a null result is replaced by the
                // default on the next read.
                this.F_Adap_Record = F_Adap_Collection.Instance.Find(value);
            }
        }


        [Category(catFaktorUcinkovitosti), ShortName("f<sub>Adap</sub>"), DefaultValue("Podaci o pumpi su poznati, radi u projektnoj točci"), DisplayName("f Adap"), TypeConverter(typeof(cmbFAdap)), ReadOnly(false), Browsable(true), Description("Definira faktor Adap")]
        public string StrF_Adap_Record
        {
            get
            {
                if (this.F_Adap_Record != null)
                {
                    return this.F_Adap_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Parses the Id before the first colon of the chosen cmbFAdap entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.F_Adap_Record = F_Adap_Collection.Instance.Find(id);
            }
        }

        [Description("Faktor f <sub>Adap</sub> [-]."), DefaultValue("0,00"), DisplayName("f Adap"), Category(catFaktorUcinkovitosti), Browsable(true), ReadOnly(false)]
        public string StrF_Adap
        {
            get
            {
                // Shows the factor of the selected record.
                if (this.F_Adap_Record != null)
                {
                    return String.Format("{0:0.00}", this.F_Adap_Record.F_Adap);
                }
                else
                {
                    return "0,00";
                }
            }
        }

        [Browsable(false)]
        public bool ChkPoznat_P_el_pmp
        {
            get
            {
                // True only when the selected f_Adap record has Id 1; that makes Izracunaj_F_e
                // divide the entered pump power by the hydraulic power instead of using the
                // fallback formula.
                return this.F_Adap_Record.Id == 1;
            }
        }


        /// <summary>
        /// Predstavlja vrijednost nominalne elektricne snage cirkulacijske crpke.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public double P_el_pmp
        {
            get
            {
                return _p_el_pmp;
            }
            set
            {
                // Used only in the known-pump branch of Izracunaj_F_e; the grid shows it only
                // then.
                if (this._p_el_pmp != value)
                {
                    this._p_el_pmp = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "P_el_pmp");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [DisplayName("P el,pmp"), Description("Nazivna električna snaga pumpe (pri broju okretaja na kojem radi), P <sub>el,pmp</sub> [W]."), ReadOnly(false), Category(catFaktorUcinkovitosti), Browsable(true), DefaultValue("0,00"), Hidable(true)]
        public string StrP_el_pmp
        {
            get
            {
                return String.Format("{0:0.00}", this.P_el_pmp);
            }
            set
            {
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.P_el_pmp = vrijednost;
                }
            }
        }


        /// <summary>
        /// Predstavlja vrijednost projektne hidraulicke snage.
        /// </summary>
        [Browsable(false)]
        public double P_hydr_des
        {
            get
            {
                return _p_hydr_des;
            }
            set
            {
                // Not persisted and raises no event; AzurirajProracun overwrites it every run.
                if (this._p_hydr_des != value)
                {
                    this._p_hydr_des = value;
                }
            }
        }

        [Browsable(true), Description("Projektna hidraulička snaga, P <sub>hydr,des</sub> [W]."), ReadOnly(false), DefaultValue("0,00"), DisplayName("P hydr,des"), Category(catFaktorUcinkovitosti)]
        public string StrP_hydr_des
        {
            get
            {
                return String.Format("{0:0.00}", this.P_hydr_des);
            }
        }


        /// <summary>
        /// Predstavlja vrijednost koeficijenta korekcije u ovisnosti o vrsti zgrade prema starosti.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public double B
        {
            get
            {
                return this._b;
            }
            set
            {
                // Used only in the fallback branch of Izracunaj_F_e; the grid shows StrB only when
                // ChkPoznat_P_el_pmp is false.
                if (this._b != value)
                {
                    this._b = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "B");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        [Description("Koeficijent korekcije u ovisnosti o vrsti zgrade prema starosti [-]. b = 1 za nove zgrade; b = 1.2 za postojeće zgrade."), DefaultValue("1,00"), ReadOnly(false), Category(catFaktorUcinkovitosti), TypeConverter(typeof(cmbVrstaZgrade)), Browsable(true), DisplayName("b"), Hidable(true)]
        public string StrB
        {
            get
            {
                return String.Format("{0:0.00}", this.B);
            }
            set
            {
                // Receives "1,00" or "1,20" from cmbVrstaZgrade and parses it with the current
                // culture.
                double vrijednost = 0;
                if (Double.TryParse(value, out vrijednost))
                {
                    this.B = vrijednost;
                }
            }
        }

        /// <summary>
        /// Predstavlja vrijednost faktora ucinkovitosti, f <sub>e</sub>.
        /// </summary>
        [Browsable(false)]
        public double F_e
        {
            get
            {
                return _f_e;
            }
            set
            {
                // Not persisted; the same f_e is used for all twelve months in Azuriraj_E_C_dis.
                if (this._f_e != value)
                {
                    this._f_e = value;
                }
            }
        }

        [Browsable(true), Category(catFaktorUcinkovitosti), DisplayName("f e"), Description("Faktor učinkovitosti, f <sub>e</sub> [-]."), DefaultValue("0,00"), ReadOnly(false)]
        public string StrF_e
        {
            get
            {
                return String.Format("{0:0.00}", this.F_e);
            }
        }



        [Browsable(false)]
        public VrstaRegulacijePumpe_Record VrstaRegulacijePumpe_Record
        {
            get
            {
                return this._vrstaRegulacijePumpe_Record;
            }
            set
            {
                // Raises OnProracunChange and writes IdVrsteRegulacijePumpe; C_p1 and C_p2 are
                // read from this record on every month of Azuriraj_E_C_dis.
                if (this._vrstaRegulacijePumpe_Record != value)
                {
                    this._vrstaRegulacijePumpe_Record = value;
                    OnProracunChange();
                    
                    string sqlStatement = ManageDB.CreateSQLUpdate(this,
                        "IdVrsteRegulacijePumpe");
                   ManageDB.ExecuteNonQuery(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Predstavlja identifikacijski broj VrstaeRegulacijePumpe.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdVrsteRegulacijePumpe
        {
            get
            {
                if (this.VrstaRegulacijePumpe_Record != null)
                {
                    return this.VrstaRegulacijePumpe_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through VrstaRegulacijePumpe_Collection.Find.
                this.VrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.Find(value);
            }
        }

        [TypeConverter(typeof(cmbVrstaRegulacijePumpe))]
        [Category(catFaktorEnergetskogUtroska)]
        [Browsable(true)]
        [DefaultValue("Pumpa nije regulirana - konstantna brzina vrtnje")]
        [Description("Definira konstante za izračun faktora energetskog utroška s obzirom na regulaciju pumpe.")]
        [DisplayName("Vrsta regulacije pumpe")]
        [ReadOnly(false)]
        public string StrVrstaRegulacijePumpe_Record
        {
            get
            {
                if (this.VrstaRegulacijePumpe_Record != null)
                {
                    return this.VrstaRegulacijePumpe_Record.Naziv;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Parses the Id before the first colon of the chosen cmbVrstaRegulacijePumpe
                // entry.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.VrstaRegulacijePumpe_Record = VrstaRegulacijePumpe_Collection.Instance.Find(id);
            }
        }

        [Category(catFaktorEnergetskogUtroska)]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [DisplayName("C P1")]
        [Description("Konstanta za izračun faktora energetskog utroška, C <sub>P1</sub> [-].")]
        public string StrC_P1
        {
            get
            {
                // C_p1 of the selected control record, the constant term in Izracunaj_E_C_dis.
                return String.Format("{0:0.00}", this.VrstaRegulacijePumpe_Record.C_p1);
            }
        }

        [Browsable(true)]
        [Category(catFaktorEnergetskogUtroska)]
        [Description("Konstanta za izračun faktora energetskog utroška, C <sub>P2</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [DisplayName("C P2")]
        public string StrC_P2
        {
            get
            {
                // C_p2 of the selected control record, divided by the monthly beta in
                // Izracunaj_E_C_dis.
                return String.Format("{0:0.00}", this.VrstaRegulacijePumpe_Record.C_p2);
            }
        }



        [Browsable(false)]
        public double[] E_C_dis_m
        {
            get
            {
                return this._e_C_dis_m;
            }
        }


        [Browsable(false)]
        public double[] W_C_dis_aux_m
        {
            get
            {
                return this._w_C_dis_aux_m;
            }
        }

        [Browsable(false)]
        public double[] Q_C_dis_aux_rvd_m
        {
            get
            {
                return this._q_C_dis_aux_rvd_m;
            }
        }

        [Browsable(false)]
        public double[] Q_C_dis_aux_rbl_m
        {
            get
            {
                return this._q_C_dis_aux_rbl_m;
            }
        }

        [Browsable(false)]
        public double[] Q_C_dis_in_m
        {
            get
            {
                return this._q_C_dis_in_m;
            }
        }

        /// <summary>
        /// Recomputes every derived value in dependency order; Q_C_gen_out_m and Q_C_dis_out_m must
        /// be set beforehand. Nothing is persisted, and only OnPropertyValueChanged is raised at
        /// the end, not OnProracunChange, so a run does not start another change cycle.
        /// </summary>
        public void AzurirajProracun()
        {
            // Beta must come first: Azuriraj_E_C_dis and Azuriraj_W_C_dis_aux read Beta_C_dis_m.
            this.Azuriraj_Beta_C_dis();
            // Q_C_em_out_m is 0 in every month when no PodsustavPredajeHladenja is linked.
            this.Azuriraj_Q_C_dis_ls();
            // Needs Q_C_dis_ls_m from the step before and dereferences SmjestajDijelaSustava for
            // K_f.
            this.Azuriraj_Q_C_dis_rbl();

            // Stored before Delta_p_des reads L_C_dis_max, which returns this value unless user
            // input is on. Example: L = 40, B = 20 and 3 storeys of 3 m give 2 × (40 + 10 + 9 +
            // 10) = 138 m.
            this.L_C_dis_max_Izracun = this.Izracunaj_L_C_dis_max(this.L_L, this.L_W, this.N_Lev, this.H_Lev);
            // Example: Φ = 50, ΔΘ = 6 gives 3600 × 50 / (1000 × 4.187 × 6) = 180000 / 25122 ≈
            // 7.165.
            this.V_des = Izracunaj_V_des(this.Fi_C_gen, this.Ro, this.C_p, this.Delta_theta_W_gen);
            // Example with 138 m and drops of 20 (generator), 15 (valve), 10 (emission) and 0
            // (tower): 0.325 × 138 = 44.85, total 89.85.
            this.Delta_p_des = this.Izracunaj_Delta_p_des(this.L_C_dis_max, this.Delta_pC_gen, this.Delta_pRV, this.Delta_pC_em, this.Delta_pKT);
            // Needs the two results above: 0.2778 × 89.85 × 7.165 ≈ 178.84.
            this.P_hydr_des = Izracunaj_P_hydr_des(this.Delta_p_des, this.V_des);
            // Example, known pump at 400 W: 400 / 178.84 ≈ 2.24; otherwise (1.25 + √(200 /
            // 178.84)) × f_Adap × b ≈ 2.3075 × 1 × 1.2 ≈ 2.77.
            this.F_e = Izracunaj_F_e(this.ChkPoznat_P_el_pmp, this.P_el_pmp, this.P_hydr_des, this.F_Adap_Record.F_Adap, this.B);

            // Monthly steps follow in order: E needs F_e and beta, W needs E, the two auxiliary
            // parts need W, and Q_C_dis_in needs the recovered part and the losses.
            this.Azuriraj_E_C_dis();
            this.Azuriraj_W_C_dis_aux();
            this.Azuriraj_Q_C_dis_aux_rvd();
            this.Azuriraj_Q_C_dis_aux_rbl();
            this.Azuriraj_Q_C_dis_in();

            // One notification after all values are updated, so listeners never see a half-updated
            // chain.
            OnPropertyValueChanged();
        }


        /// <summary>
        /// The longest circuit contributes 0.325 per metre, and the four component drops are added
        /// unchanged.
        /// </summary>
        private double Izracunaj_Delta_p_des(double l_C_dis_max, double delta_pC_gen, double delta_pRV, double delta_pC_em, float delta_pKT)
        {
            double delta_p_des = 0;
            delta_p_des = 0.325 * l_C_dis_max + delta_pC_gen + delta_pRV + delta_pC_em + delta_pKT;

            // Each Izracunaj_ method ends with this check: a result that
            // SharedGlobals.NumberIsValid rejects becomes 0, so later steps receive 0 instead.
            if (!Basics.SharedGlobals.NumberIsValid(delta_p_des))
            {
                delta_p_des = 0;
            }

            return delta_p_des;
        }


        /// <summary>
        /// Here b is the zone width, not the building-age factor B; the fixed + 10 adds 20 m to
        /// every circuit.
        /// </summary>
        private double Izracunaj_L_C_dis_max(double l, double b, int n_Lev, double h_Lev)
        {
            double l_C_dis_max = 0;
            l_C_dis_max = 2 * (l + b / 2 + n_Lev * h_Lev + 10);

            if (!Basics.SharedGlobals.NumberIsValid(l_C_dis_max))
            {
                l_C_dis_max = 0;
            }

            return l_C_dis_max;
        }

        /// <summary>
        /// The factor 0.2778 ≈ 1/3.6 turns kPa × m³/h into W, since 1 kPa at 1 m³/h moves 1000 J
        /// per 3600 s.
        /// </summary>
        protected double Izracunaj_P_hydr_des(double delta_p_des, double v_des)
        {
            double p_hydr_des = 0;
            p_hydr_des = 0.2778 * delta_p_des * v_des;

            if (!Basics.SharedGlobals.NumberIsValid(p_hydr_des))
            {
                p_hydr_des = 0;
            }

            return p_hydr_des;
        }


        /// <summary>
        /// Example: f_e = 2.24, C_p1 = 0.25, C_p2 = 0.75, beta = 0.5 gives 2.24 × (0.25 + 1.5) =
        /// 3.92; a month with beta 0 divides C_p2 by zero and is left to the validity check.
        /// </summary>
        protected double Izracunaj_E_C_dis(double f_e, double c_p1, double c_p2, double beta_C_dis)
        {
            double e_C_dis = 0;
            e_C_dis = f_e * (c_p1 + c_p2 / beta_C_dis);

            if (!Basics.SharedGlobals.NumberIsValid(e_C_dis))
            {
                e_C_dis = 0;
            }

            return e_C_dis;
        }

        /// <summary>
        /// F_e and both constants are the same for every month, so only beta varies the monthly
        /// result.
        /// </summary>
        private void Azuriraj_E_C_dis()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                this.E_C_dis_m[i] = Izracunaj_E_C_dis(this.F_e,
                                                        VrstaRegulacijePumpe_Record.C_p1,
                                                        VrstaRegulacijePumpe_Record.C_p2,
                                                        Beta_C_dis_m[i]);
            }
        }



        /// <summary>
        /// Example: 178.84 / 1000 × 720 × 0.5 × 1 × 3.92 ≈ 252.4, with hydraulic power turned from
        /// W into kW first.
        /// </summary>
        private double Izracunaj_W_C_dis_aux(double p_hydr_des, double t_C_uk, double beta_C_dis, double f_Abgl, double e_C_dis)
        {
            double w_C_dis_aux = 0;
            w_C_dis_aux = p_hydr_des / 1000 * t_C_uk * beta_C_dis * f_Abgl * e_C_dis;

            if (!Basics.SharedGlobals.NumberIsValid(w_C_dis_aux))
            {
                w_C_dis_aux = 0;
            }

            return w_C_dis_aux;
        }

        /// <summary>
        /// T_uk_C is a float array widened per month; hydraulic power and F_Abgl are the same for
        /// every month.
        /// </summary>
        private void Azuriraj_W_C_dis_aux()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                W_C_dis_aux_m[i] = Izracunaj_W_C_dis_aux(this.P_hydr_des, 
                                                            this.T_uk_C[i], 
                                                            this.Beta_C_dis_m[i], 
                                                            F_Abgl_Record.F_Abgl, 
                                                            E_C_dis_m[i]);
            }
        }


        /// <summary>
        /// Three quarters of the auxiliary energy are counted into the distribution input: 0.75 ×
        /// 252.4 ≈ 189.3.
        /// </summary>
        protected double Izracunaj_Q_C_dis_aux_rvd(double w_C_dis_aux)
        {
            double q_C_dis_aux_rvd = 0;
            q_C_dis_aux_rvd = 0.75 * w_C_dis_aux;

            if (!Basics.SharedGlobals.NumberIsValid(q_C_dis_aux_rvd))
            {
                q_C_dis_aux_rvd = 0;
            }

            return q_C_dis_aux_rvd;
        }

        /// <summary>
        /// Reads W_C_dis_aux_m, so Azuriraj_W_C_dis_aux must have run first.
        /// </summary>
        private void Azuriraj_Q_C_dis_aux_rvd()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                Q_C_dis_aux_rvd_m[i] = Izracunaj_Q_C_dis_aux_rvd(W_C_dis_aux_m[i]);
            }
        }

        /// <summary>
        /// The remaining quarter, scaled by the pump location factor k; with k = 1 and 252.4 this
        /// is 63.1, and with k = 0 nothing is recoverable.
        /// </summary>
        protected double Izracunaj_Q_C_dis_aux_rbl(double k, double w_C_dis_aux)
        {
            double q_C_dis_aux_rbl = 0;
            q_C_dis_aux_rbl = k * 0.25 * w_C_dis_aux;

            if (!Basics.SharedGlobals.NumberIsValid(q_C_dis_aux_rbl))
            {
                q_C_dis_aux_rbl = 0;
            }

            return q_C_dis_aux_rbl;
        }

        /// <summary>
        /// Reads K of the pump location record every month; the record is dereferenced without a
        /// null check.
        /// </summary>
        private void Azuriraj_Q_C_dis_aux_rbl()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                Q_C_dis_aux_rbl_m[i] = Izracunaj_Q_C_dis_aux_rbl(SmjestajCirkulacijskeCrpke_Record.K, W_C_dis_aux_m[i]);
            }
        }

        /// <summary>
        /// Sum of delivered output, recovered auxiliary energy and pipe losses, for example 1900 +
        /// 189.3 + 100 = 2189.3; the recoverable part from Izracunaj_Q_C_dis_aux_rbl is not added.
        /// </summary>
        protected double Izracunaj_Q_C_dis_in(double q_C_dis_out, double q_C_dis_aux_rvd, double q_C_dis_ls)
        {
            double q_C_dis_in = 0;
            q_C_dis_in = q_C_dis_out + q_C_dis_aux_rvd + q_C_dis_ls;

            if (!Basics.SharedGlobals.NumberIsValid(q_C_dis_in))
            {
                q_C_dis_in = 0;
            }

            return q_C_dis_in;
        }

        /// <summary>
        /// Reads whatever array was last assigned to Q_C_dis_out_m; the default is twelve zeros.
        /// </summary>
        private void Azuriraj_Q_C_dis_in()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                Q_C_dis_in_m[i] = Izracunaj_Q_C_dis_in(Q_C_dis_out_m[i], Q_C_dis_aux_rvd_m[i], Q_C_dis_ls_m[i]);
            }
        }


        /// <summary>
        /// Example: output 18000 with Φ = 50 and t = 720 gives 18000 / 36000 = 0.5; Φ or t of 0
        /// divides by zero.
        /// </summary>
        private double Izracunaj_Beta_C_dis(double q_C_gen_out, double fi_C_gen, double t_C_uk)
        {
            double beta_C_dis = 0;
            beta_C_dis = q_C_gen_out / (fi_C_gen * t_C_uk);

            if (!Basics.SharedGlobals.NumberIsValid(beta_C_dis))
            {
                beta_C_dis = 0;
            }

            return beta_C_dis;
        }


        /// <summary>
        /// Fi_C_gen is re-evaluated on each iteration, repeating the production subsystem lookup
        /// twelve times.
        /// </summary>
        private void Azuriraj_Beta_C_dis()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                Beta_C_dis_m[i] = Izracunaj_Beta_C_dis(Q_C_gen_out_m[i], this.Fi_C_gen, this.T_uk_C[i]);
            }
        }


        /// <summary>
        /// The branch follows ChkPoznat_P_el_pmp; fAdap and b apply only in the fallback formula.
        /// </summary>
        protected double Izracunaj_F_e(bool poznat_p_el_pump, double p_el_pmp, double p_hydr_des, double fAdap, double b)
        {
            double f_e = 0;

            if (poznat_p_el_pump == true)
            {
                // Zero hydraulic power makes this a division by zero, which the validity check
                // below handles.
                f_e = p_el_pmp / p_hydr_des;
            }
            else
            {
                // 200 / p_hydr_des compares design power with 200 W: at 200 W the bracket is 1.25
                // + 1 = 2.25, and smaller designs get larger factors.
                f_e = (1.25 + Math.Pow(200 / p_hydr_des, 0.5)) * fAdap * b;
            }

            if (!Basics.SharedGlobals.NumberIsValid(f_e))
            {
                f_e = 0;
            }

            return f_e;
        }


        /// <summary>
        /// The 3600 turns the per-second ratio into an hourly flow; zero ρ, c_p or ΔΘ makes it a
        /// division by zero.
        /// </summary>
        protected double Izracunaj_V_des(double fi_C_gen, double ro, double c_p, double delta_theta_W_gen)
        {
            double v_des = 0;
            v_des = 3600 * fi_C_gen / (ro * c_p * delta_theta_W_gen);

            if (!Basics.SharedGlobals.NumberIsValid(v_des))
            {
                v_des = 0;
            }

            return v_des;
        }



        /// <summary>
        /// Eta_C_dis and Q_C_em_out_m are read through their properties each month, so an unlinked
        /// emission subsystem yields zero losses.
        /// </summary>
        private void Azuriraj_Q_C_dis_ls()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                Q_C_dis_ls_m[i] = Izracunaj_Q_C_dis_ls(Eta_C_dis, Q_C_em_out_m[i]);
            }
        }

        /// <summary>
        /// Example: η = 0.95 and an emission output of 2000 give (1 − 0.95) × 2000 = 100.
        /// </summary>
        private double Izracunaj_Q_C_dis_ls(double eta_C_dis, double q_C_em_out)
        {
            double _Q_C_dis_ls = 0;

            _Q_C_dis_ls = (1 - eta_C_dis) * q_C_em_out;

            if (!SharedGlobals.NumberIsValid(_Q_C_dis_ls))
            {
                _Q_C_dis_ls = 0;
            }

            return _Q_C_dis_ls;
        }

        /// <summary>
        /// k arrives as a float and widens; with K_f = 0.5, losses of 100 give 50.
        /// </summary>
        private double Izracunaj_Q_C_dis_rbl(double q_C_dis_ls, float k)
        {
            double q_C_dis_rbl = 0;
            q_C_dis_rbl = q_C_dis_ls * k;

            if (!Basics.SharedGlobals.NumberIsValid(q_C_dis_rbl))
            {
                q_C_dis_rbl = 0;
            }

            return q_C_dis_rbl;
        }

        /// <summary>
        /// Protected so derived classes can rerun it, and it must follow Azuriraj_Q_C_dis_ls.
        /// </summary>
        protected void Azuriraj_Q_C_dis_rbl()
        {
            for (int i = 0; i <= 12 - 1; i++)
            {
                Q_C_dis_rbl_m[i] = Izracunaj_Q_C_dis_rbl(Q_C_dis_ls_m[i], this.SmjestajDijelaSustava.K_f);
            }
        }

        #region Properties visibility

        /// <summary>
        /// Applies the current flags to the grid: shows or hides fields that only one branch uses
        /// and marks each value or record field read-only when it is not the active source; it is
        /// called from the flag and f_Adap setters.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            // StrP_el_pmp and StrB exclude each other, matching the branch Izracunaj_F_e takes.
            Logika.MakePropertyBrowsable(this, "StrP_el_pmp", this.ChkPoznat_P_el_pmp);
            Logika.MakePropertyBrowsable(this, "StrB", !this.ChkPoznat_P_el_pmp);

            // ΔΘ has no record selector here; its fallback comes from the emission subsystem.
            EditAttribute("StrDelta_theta_W_gen", "isReadOnly", !this.ChkKorisnickiUnos_Delta_Theta_W_gen);
            EditAttribute("StrDelta_pC_gen", "isReadOnly", !this.ChkKorisnickiUnos_Delta_pC_gen);
            // Value field and record selector get opposite read-only states, so only the source
            // the getter will use is editable.
            EditAttribute("StrDelta_pC_gen_Record", "isReadOnly", this.ChkKorisnickiUnos_Delta_pC_gen);

            EditAttribute("StrDelta_pC_em", "isReadOnly", !this.ChkKorisnickiUnos_Delta_pC_em);
            EditAttribute("StrDelta_pC_em_Record", "isReadOnly", this.ChkKorisnickiUnos_Delta_pC_em);

            EditAttribute("StrDelta_pRV", "isReadOnly", !this.ChkKorisnickiUnos_Delta_pRV);
            EditAttribute("StrDelta_pRV_Record", "isReadOnly", this.ChkKorisnickiUnos_Delta_pRV);

            // The computed length stays read-only unless the user flag is set.
            EditAttribute("StrL_C_dis_max", "isReadOnly", !this.ChkKorisnickiUnos_L_C_dis_max);
            // The tower drop becomes read-only when another subsystem of the same system already
            // uses it.
            EditAttribute("StrDelta_pKT", "isReadOnly", !OmoguciUnosDelta_pKT());

            // Notifies listeners so the grid reads the changed attributes.
            OnPropertyValueChanged();
        }

        private bool OmoguciUnosDelta_pKT()
        {
            // Entry is allowed by default, including when no cooling system is set.
            bool omoguciUnos = true;

            if (this.SustavHladenja != null)
            {
                // Find returns the first air distribution subsystem whose SustavHladenja is this
                // one, and only that one is checked.
                PodsustavRazvodaZraka pRz = PodsustavRazvodaZrakaCollection.Instance.GetList<PodsustavRazvodaZraka>().Find(r => r.SustavHladenja == this.SustavHladenja);
                if (pRz != null && pRz.Delta_pKT > 0)
                {
                    omoguciUnos = false;
                }
            }

            return omoguciUnos;
        }

        #endregion

        #region Events

        /// <summary>
        /// This event handler handles the event of PodsustavHladenje change of the object inside this class.
        /// </summary>
        /// <param name="sender">Object that raise event.</param>
        /// <param name="e">Event argument.</param>
        protected void PodsustavRazvodaHladenje_ProracunChange(object sender, EventArgs e)
        {
            // Turns the internal ProracunChange into the public ProracunChanged and refreshes
            // property values; both pass through the same gating in their raisers.
            OnProracunChanged();
            OnPropertyValueChanged();
        }

        /// <summary>
        /// Defines the event handler for event raised on calculation change. 
        /// This event is raised  when one of the values inside podsustav hladenje is changed.
        /// </summary>
        protected event EventHandler ProracunChange;

        /// <summary>
        /// Raises event of change of the calculation model.
        /// </summary>
        public void OnProracunChange()
        {
            // Raises only when there are handlers, global events are enabled, the application is
            // not in the EnergetskiCertifikat state and no iterative calculation is running;
            // otherwise the change is silently not announced, though setters still save.
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.EnergetskiCertifikat && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChange(this, null);
            }
        }

        /// <summary>
        /// Defines the event handler for event raised when the calculation is changed. 
        /// This event is raised  when one of the values inside podsustav hladenje is changed.
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Raises event of changed calculation.
        /// </summary>
        protected void OnProracunChanged()
        {
            // Uses the same conditions as OnProracunChange, so a change is forwarded exactly when
            // it was raised.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.EnergetskiCertifikat && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion

        #region Combo Box definitions

        /// <summary>
        /// Provides conversion context for components Podsustav razvoda hlađenja i dhw.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Exclusive lists make the grid offer only the listed entries, so the flag setters
                // receive no free text from it.
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Podsustav razvoda hlađenja i dhw.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Exactly the two strings the Str flag setters distinguish; "Da" turns user input
                // on.
                string[] resenja = new string[] { "Da","Ne" };
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for components Podsustav razvoda hlađenja i dhw.
        /// </summary>
        internal class cmbVrstaZgrade : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Restricts b to the listed pair.
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Podsustav razvoda hlađenja i dhw.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Comma decimals parsed by StrB's setter: 1,00 and 1,20 as factors for b.
                string[] resenja = new string[] { "1,00", "1,20" };
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for components Podsustav razvoda hlađenja i dhw.
        /// </summary>
        internal class cmbVrstaRegulacijePumpe : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Podsustav razvoda hlađenja i dhw.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Each entry combines Naziv with Id; the StrVrstaRegulacijePumpe_Record setter
                // reads the integer before the first colon, so the entries must start with it.
                string[] resenja = VrstaRegulacijePumpe_Collection.Instance.GetIdentifiedColumn<VrstaRegulacijePumpe_Record>("Naziv", "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for component Smjestaj dijela sustava.
        /// </summary>
        internal class cmbSmjestajDijelaSustava : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Smjestaj dijela sustava.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                List<SmjestajDijelaSustava> smjestajDijelaSustava = SmjestajDijelaSustava_Collection.Instance.GetList<SmjestajDijelaSustava>();
                // Loads the full location list first and builds the Naziv/Id entries from it for
                // StrSmjestajDijelaSustava.
                string[] smjestaji = SmjestajDijelaSustava_Collection.Instance.GetIdentifiedColumn<SmjestajDijelaSustava>("Naziv", smjestajDijelaSustava, "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(smjestaji);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for component Korekcijski faktor hidraulicke ravnoteze.
        /// </summary>
        internal class cmbKorekcijskiFaktorHidraulickeRavnoteze : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Korekcijski faktor hidraulicke ravnoteze.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Entries for StrF_Abgl_Record, parsed by its setter as the Id before the first
                // colon.
                string[] resenja = F_Abgl_Collection.Instance.GetIdentifiedColumn<F_Abgl_Record>("Naziv", "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for component fAdap.
        /// </summary>
        internal class cmbFAdap : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component fAdap.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Entries for StrF_Adap_Record; choosing the entry whose Id is 1 switches f_e to
                // the known-pump branch.
                string[] resenja = F_Adap_Collection.Instance.GetIdentifiedColumn<F_Adap_Record>("Naziv", "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for component Delta pC,gen.
        /// </summary>
        internal class cmbDelta_pC_gen : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Delta pC,gen.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Entries for StrDelta_pC_gen_Record; the chosen record matters only while the
                // generator-drop user flag is off.
                string[] resenja = Delta_pC_gen_Collection.Instance.GetIdentifiedColumn<Delta_pC_gen_Record>("Naziv", "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for component Delta pC,em.
        /// </summary>
        internal class cmbDelta_pC_em : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Delta pC,em.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Entries for StrDelta_pC_em_Record; used only while the emission-drop user flag
                // is off.
                string[] resenja = Delta_pC_em_Collection.Instance.GetIdentifiedColumn<Delta_pC_em_Record>("Naziv", "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for component Delta pRV.
        /// </summary>
        internal class cmbDelta_pRV : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Delta pRV.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Entries for StrDelta_pRV_Record; used only while the valve-drop user flag is
                // off.
                string[] resenja = Delta_pRV_Collection.Instance.GetIdentifiedColumn<Delta_pRV_Record>("Naziv", "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Provides conversion context for components Smjestaj cirkulacijske crpke.
        /// </summary>
        internal class cmbSmjestajCirkulacijskeCrpke : StringConverter
        {
            /// <summary>
            /// If true makes it impossible for user to edit the value of the component.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since the list of values is complete and user is not allowed to edit them.</returns>
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns list of standard values for the component Smjestaj cirkulacijske crpke.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Returns list of values that component can have.</returns>
            public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Entries for StrSmjestajCirkulacijskeCrpke_Record; the chosen record's K scales
                // the recoverable quarter of the auxiliary energy.
                string[] resenja = SmjestajCirkulacijskeCrpke_Collection.Instance.GetIdentifiedColumn<SmjestajCirkulacijskeCrpke_Record>("Naziv", "Id");
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(resenja);
            }

            /// <summary>
            /// Returns if the component has the standard list of values.
            /// </summary>
            /// <param name="context">Context for converter.</param>
            /// <returns>Return true since component has standard list of values.</returns>
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion
    }
}
