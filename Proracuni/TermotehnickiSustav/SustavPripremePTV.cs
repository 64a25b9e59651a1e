/*
 * Keeps one PTV preparation system as a row in the V3_SustaviPripremePTV table, and most setters
 * write their column back at once. It links to a TermotehnickiSustav and a KonfiguracijaSustava
 * and keeps 0/1 flags for the subsystems it contains. It listens to static ProracunChanged events
 * of the distribution, generation, storage and energy-demand collections and to its parent system,
 * and recalculates when the sender belongs to it. AzurirajProracun runs distribution, optional
 * storage and generation in that order and records the monthly results as one iteration. It then
 * raises its own ProracunChanged event. Constructors either insert a new row or load an existing
 * one, and Dispose unsubscribes and deletes the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Basics;
using System.Security.Permissions;
using DataBase;
using System.Data.Common;

using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Proracuni.PotrebnaEnergija;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;

namespace Proracuni.TermotehnickiSustav
{
    public class SustavPripremePTV : Logika, ISustavTS, IDatabaseObject, IUnsubscribe
    {

        /// <summary>
        /// Marker value -1, assigned to the two DGA limits below; the limits that this class checks
        /// are the kotlovi, dizalice topline and solarni sustavi counts.
        /// </summary>
        public const int OZNAKA_NEOGRANICENOG_BROJA = -1;
        /// <summary>
        /// Checked with a strict "&lt;" against the current count, so a limit of 2 allows adding
        /// while Kotlovi.Count is 0 or 1 and refuses at 2.
        /// </summary>
        public const int MAKSIMALNI_BROJ_KOTLOVA_SUSTAVA_PTV = 2;
        public const int MAKSIMALNI_BROJ_DIZALICA_TOPLINE_SUSTAVA_PTV = 1;
        public const int MAKSIMALNI_BROJ_SOLARNIH_SUSTAVA_PTV = 1;
        public const int MAKSIMALNI_BROJ_DGA_PLINSKIH_SPREMNIKA_SUSTAVA_PTV = OZNAKA_NEOGRANICENOG_BROJA;
        public const int MAKSIMALNI_BROJ_DGA_ELEKTRICNIH_SPREMNIKA_SUSTAVA_PTV = OZNAKA_NEOGRANICENOG_BROJA;
       

        /// <summary>
        /// Constant display name, hidden from every property view by the visibility attributes.
        /// </summary>
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Sustav pripreme PTV";
            }
        }


        /// <summary>
        /// Category label shared by all browsable properties so they appear in one property-grid
        /// group.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        // storing of Id of current instance.
        private int _id;

        /// <summary>
        /// Parent system; the constructors set it directly to avoid the database update that the
        /// property setter would send before the row exists.
        /// </summary>
        private TermotehnickiSustav _termotehnickiSustav;
        private KonfiguracijaSustava _konfiguracijaSustava;

        private string _naziv;

        /// <summary>
        /// Flags are ints because they map to database columns; any nonzero value reads as true
        /// through the Chk wrappers.
        /// </summary>
        private int _chkSadrziPodsustavProizvodnje;
        private int _chkSadrziPodsustavRazvodaPTV;
        private int _chkSadrziPodsustavSpremnikaPTV;

        /// <summary>
        /// Created lazily; AzurirajProracun clears it before adding, so after a successful
        /// recalculation it holds exactly one iteration.
        /// </summary>
        private List<IteracijaProracunaPTV> _iteracijeProracunaPTV;


        #region Properties
        [AutoIncrement(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [Description("Identifikacijski broj.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Browsable(true)]
       
        public int Id
        {
            get { return _id; }
            // Only raises the change notification and sends no database update, because Id is the
            // auto-increment primary key assigned by the database.
            private set { if (_id != value) { _id = value; OnPropertyValueChanged(); } }
        }

       
        [DisplayName("Termotehnički sustav")]
        [Description("Termotehnički sustav kojem pripada sustav grijanja.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrTermotehnickiSustav
        {
            get
            {
                if (TermotehnickiSustav != null)
                    return TermotehnickiSustav.Naziv;
                else
                    return "";
            }
            set
            {
                // Parses the number before the first ':' as a 1-based position in the collection,
                // so "3:Name" selects index 2; a value without ':' gives IndexOf -1 and Substring
                // throws ArgumentOutOfRangeException.
                int i = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                TermotehnickiSustav = TermotehnickiSustavCollection.Instance[i];
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdTermotehnickiSustavi
        {
            // Returns 0 when no parent system is attached, which is the value stored in the column
            // in that case.
            get { if (TermotehnickiSustav != null)
                return TermotehnickiSustav.Id; else return 0; }
            // Resolves the stored foreign key through the collection and goes through the full
            // setter, including its database update.
            set { TermotehnickiSustav = TermotehnickiSustavCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        public TermotehnickiSustav TermotehnickiSustav
        {
            get { return _termotehnickiSustav; }
            set
            {
                // On a real change it notifies listeners and immediately updates only the
                // IdTermotehnickiSustavi column of this row.
                if (_termotehnickiSustav != value)
                {
                    _termotehnickiSustav = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this,"IdTermotehnickiSustavi"));
                }
            }
        }



        

        [DefaultValue("")]
        [Description("Konfiguracija sustava grijanja.")]
        [DisplayName("Konfiguracija sustava")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrKonfiguracijaSustava
        {
            get
            {
                if (KonfiguracijaSustava != null)
                    return KonfiguracijaSustava.Naziv;
                else
                    return "";
            }
            set
            {
                // Same "number:text" parsing as StrTermotehnickiSustav, using a 1-based index into
                // the configuration collection.
                int i = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                KonfiguracijaSustava = KonfiguracijaSustavaCollection.Instance[i];
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdKonfiguracijeSustava
        {
            get
            {
                // A missing configuration is stored as 0, as in the constructor that takes no
                // configuration.
                if (KonfiguracijaSustava != null)
                    return KonfiguracijaSustava.Id; else return 0;
            }
            set { KonfiguracijaSustava = KonfiguracijaSustavaCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        public KonfiguracijaSustava KonfiguracijaSustava
        {
            get { return _konfiguracijaSustava; }
            set
            {
                // On a real change it writes only the IdKonfiguracijeSustava column.
                if (_konfiguracijaSustava != value)
                {
                    _konfiguracijaSustava = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKonfiguracijeSustava"));
                }
            }
        }



      
        [Browsable(true)]
        [Description("Naziv termotehničkog sustava.")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [DataBase(true)]
        [ReadOnly(false)]
        [DisplayName("Naziv")]
        public string Naziv
        {
            get
            {
                // An empty stored name shows a generated one, e.g. Id 5 gives "Sustav pripreme PTV
                // 5"; _naziv itself stays empty, so the database keeps an empty name.
                if (_naziv == "")
                {
                    return "Sustav pripreme PTV " + Id;
                }
                else
                {
                    return _naziv;
                }
            }
            set
            {
                // Writes only the Naziv column, and only when the value actually differs.
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

        [Browsable(false)]
        public double Dg
        {
            get
            {
                // Read live from the parent system's PTV demand on every access, so
                // TermotehnickiSustav and its PotrebnaEnergijaPTV must both be set.
                return TermotehnickiSustav.PotrebnaEnergijaPTV.Dg;
            }
        }
        [DefaultValue("0,00")]
        [Description("Broj dana unutar sezone grijanja, d<sub>grijanje</sub> [dan].")]
        [DisplayName("d g")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrDg
        {
            // Formats with two decimals using the current culture's separator, e.g. 182.5 becomes
            // "182,50" under a comma-decimal culture.
            get { return String.Format("{0:0.00}", Dg); }
        }

        #endregion

        [Browsable(false)]
        public double Dng
        {
            get
            {
                // Like Dg, read live from the parent's PTV demand and requires both objects to be
                // present.
                return TermotehnickiSustav.PotrebnaEnergijaPTV.Dng;
            }
        }
        [DisplayName("d ng")]
        [Description("Broj dana izvan sezone grijanja, d<sub>izv.grijanja</sub> [dan].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrDng
        {
            get { return String.Format("{0:0.00}", Dng); }
        }


        [Browsable(false)]
        public double Q_W
        {
            get
            {
                // Returns 0.0 when the parent has no PTV demand object; otherwise it returns the
                // parent's Q_W_udio value, and TermotehnickiSustav itself must not be null.
                if (TermotehnickiSustav.PotrebnaEnergijaPTV != null)
                    return TermotehnickiSustav.Q_W_udio;
                else
                    return 0.0;
            }
        }
        [ReadOnly(false)]
        [Description("Potrebna godišnja toplinska energija za pripremu PTV-u, Q <sub>W</sub> [kWh].")]
        [DisplayName("Q W")]
        [DefaultValue("0,00")]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrQ_dis_out
        {
            // Display string for Q_W, formatted with two decimals.
            get { return String.Format("{0:0.00}", Q_W); }
        }

        [Browsable(false)]
        public List<IteracijaProracunaPTV> IteracijeProracunaPTV
        {
            // Lazy creation means callers never see null, even on objects loaded from the
            // database.
            get { if (_iteracijeProracunaPTV == null) _iteracijeProracunaPTV = new List<IteracijaProracunaPTV>(); return _iteracijeProracunaPTV; }
        }

        /// <summary>
        /// SetupFields runs first so the table name and empty name exist before CreateSQLInsert
        /// reads the properties. The insert must precede GetLastInsertedId to get this row's Id.
        /// Subscribing comes last, once the parent system is set.
        /// </summary>
        public SustavPripremePTV(TermotehnickiSustav termotehnickiSustav, KonfiguracijaSustava konfiguracijaSustava)
        {
            SetupFields();

            _termotehnickiSustav = termotehnickiSustav;
            _konfiguracijaSustava = konfiguracijaSustava;

            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        /// <summary>
        /// Same sequence without a configuration, so IdKonfiguracijeSustava is inserted as 0.
        /// </summary>
        public SustavPripremePTV(TermotehnickiSustav termotehnickiSustav)
        {
            SetupFields();

            _termotehnickiSustav = termotehnickiSustav;

            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        /// <summary>
        /// Fixed flags identifying this object as a PTV system through ISustavTS; the setters
        /// ignore assigned values.
        /// </summary>
        [Browsable(false)]
        public bool ChkIsSustavPTV
        {
            get { return true; }
            set { }
        }

        [Browsable(false)]
        public bool ChkIsSustavGrijanja
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public bool ChkIsSustavGViK
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int SadrziPodsustavProizvodnje
        {
            get { return _chkSadrziPodsustavProizvodnje; }
            set
            {
                // Writes the column only on a real change, so repeated identical assignments cause
                // no database traffic.
                if (_chkSadrziPodsustavProizvodnje != value)
                {
                    _chkSadrziPodsustavProizvodnje = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SadrziPodsustavProizvodnje"));
                }
            }
        }
        [Browsable(false)]
        public bool ChkSadrziPodsustavProizvodnje
        {
            get { if (SadrziPodsustavProizvodnje == 0) return false; return true; }
            set
            {
                // Maps the bool to 0/1 and assigns only when different; a stored 2 reads as true,
                // and setting true then writes 1.
                int set = 0; if (!value) set = 0; else set = 1;
                if (SadrziPodsustavProizvodnje != set)
                {
                    SadrziPodsustavProizvodnje = set;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int SadrziPodsustavRazvodaPTV
        {
            get { return _chkSadrziPodsustavRazvodaPTV; }
            set
            {
                // Same write-on-change rule as the generation flag, for the distribution column.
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
            get { if (SadrziPodsustavRazvodaPTV == 0) return false; return true; }
            set
            {
                // Bool-to-0/1 mapping as for the generation flag.
                int set = 0; if (!value) set = 0; else set = 1;
                if (SadrziPodsustavRazvodaPTV != set)
                {
                    SadrziPodsustavRazvodaPTV = set;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int SadrziPodsustavSpremnikaPTV
        {
            get { return _chkSadrziPodsustavSpremnikaPTV; }
            set
            {
                // Write-on-change for the storage flag column.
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
            get { if (SadrziPodsustavSpremnikaPTV == 0) return false; return true; }
            set
            {
                // Bool-to-0/1 mapping as for the other flags.
                int set = 0; if (!value) set = 0; else set = 1;
                if (SadrziPodsustavSpremnikaPTV != set)
                {
                    SadrziPodsustavSpremnikaPTV = set;
                }
            }
        }

        /// <summary>
        /// Subsystem kinds this system never contains report false and ignore assignments, so the
        /// interface can be implemented uniformly.
        /// </summary>
        [Browsable(false)]
        public bool ChkSadrziPodsustavPredaje
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public bool ChkSadrziPodsustavRazvoda
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public bool ChkSadrziPodsustavSpremnika
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public bool ChkSadrziPodsustavVentilacije
        {
            get { return false; }
            set { }
        }


        /// <summary>
        /// Loads by primary key; if no row matches, the object keeps its defaults with Id 0. It
        /// subscribes only when the row resolved a parent system, because SubscribeEvents
        /// dereferences it.
        /// </summary>
        public SustavPripremePTV(int Id)
        {
            SetupFields();

            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (reader.Read())
            {
                FillObject(reader);
            }
            // The reader is closed here whether or not a row was found.
            reader.Close();

            if (this.TermotehnickiSustav != null)
                SubscribeEvents();
        }

        /// <summary>
        /// The caller must already have advanced the reader to a row. This constructor subscribes
        /// unconditionally, so the row must resolve a parent system or SubscribeEvents throws on
        /// the null parent.
        /// </summary>
        public SustavPripremePTV(DbDataReader dr)
        {
            SetupFields();

            FillObject(dr);

            SubscribeEvents();
        }

        private void FillObject(DbDataReader dr)
        {
            // Exceptions from InitializeObject are rethrown unchanged, keeping their original
            // stack trace.
            try
            {
                InitializeObject(this, dr);

              
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            // Unsubscribes before deleting, so no static event can trigger a recalculation after
            // the row is gone. The delete targets the passed object, and clearing the parameter
            // affects only the local copy.
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        private void SetupFields()
        {
            // Table used by every SQL statement that ManageDB builds for this object.
            this.CorrespondingTable = "V3_SustaviPripremePTV";
            this._naziv = "";
        }




        /// <summary>
        /// The collection events are static, so they keep this instance referenced until
        /// UnsubscribeEvents runs. Every instance receives every event and filters by sender in its
        /// handler.
        /// </summary>
        private void SubscribeEvents()
        {
            PodsustaviRazvodaPTV.PodsustavRazvodaPTVCollection.ProracunChanged +=new EventHandler(PodsustavRazvodaPTVCollection_ProracunChanged);
            PodsustaviProizvodnje.PodsustavProizvodnjeCollection.ProracunChanged += new EventHandler(PodsustavProizvodnjeCollection_ProracunChanged);

            this.TermotehnickiSustav.ProracunChanged += new EventHandler(TermotehnickiSustav_ProracunChanged);

            PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged += new EventHandler(AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged);

            PotrebnaEnergijaCollection.ProracunChanged += new EventHandler(PotrebnaEnergijaCollection_ProracunChanged);
            PotrebnaEnergijaPTV_Collection.ProracunChanged += new EventHandler(PotrebnaEnergijaPTV_Collection_ProracunChanged);
        }


        public void UnsubscribeEvents()
        {
            // Removal with new delegate instances works because delegates compare equal by target
            // and method. Only the parent is null-checked here.
            PodsustaviRazvodaPTV.PodsustavRazvodaPTVCollection.ProracunChanged -= new EventHandler(PodsustavRazvodaPTVCollection_ProracunChanged);
            PodsustaviProizvodnje.PodsustavProizvodnjeCollection.ProracunChanged -= new EventHandler(PodsustavProizvodnjeCollection_ProracunChanged);

            if (this.TermotehnickiSustav != null)
                this.TermotehnickiSustav.ProracunChanged -= new EventHandler(TermotehnickiSustav_ProracunChanged);

            PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged -= new EventHandler(AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged);

            PotrebnaEnergijaCollection.ProracunChanged -= new EventHandler(PotrebnaEnergijaCollection_ProracunChanged);
            PotrebnaEnergijaPTV_Collection.ProracunChanged -= new EventHandler(PotrebnaEnergijaPTV_Collection_ProracunChanged);
        }

        public void AzurirajProracun()
        {
            if (this.ChkIsSustavPTV)
            {
                // Takes the first distribution subsystem pointing at this instance; Find returns
                // null if none exists.
                PodsustaviRazvodaPTV.PodsustavRazvodaPTV razvodPTV = PodsustaviRazvodaPTV.PodsustavRazvodaPTVCollection.Instance.GetList<PodsustaviRazvodaPTV.PodsustavRazvodaPTV>().Find(
                    delegate(PodsustavRazvodaPTV razvod)
                    {
                        return razvod.SustavPripremePTV == this;
                    }
                );

                PodsustaviProizvodnje.PodsustavProizvodnje podsProizPTV = PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.GetList<PodsustaviProizvodnje.PodsustavProizvodnje>().Find(
                    delegate(PodsustavProizvodnje proizvodnja)
                    {
                        return proizvodnja.SustavPripremePTV == this;
                    }
                );

                // The result is cast to the PTV tank type; a match of another runtime type throws
                // InvalidCastException, while a null result casts without error.
                Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplinePTV spremniciPTV = (Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplinePTV)PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric>().Find(
                    delegate(Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric spremnik)
                    {
                        // Only storage entries with TipPodsustavaSpremnika 1 belong to this
                        // calculation.
                        return spremnik.SustavPripremePTV == this && spremnik.TipPodsustavaSpremnika == 1;
                    }
                );

                // Without both distribution and generation nothing is recalculated or raised, so
                // earlier iteration results stay as they were.
                if (razvodPTV != null && podsProizPTV != null)
                {
                    // Distribution runs first because its monthly input energy becomes the
                    // required output of generation below; storage is optional.
                    razvodPTV.AzurirajProracun();
                    if (spremniciPTV != null)
                        spremniciPTV.AzurirajProracun();

                    // Generation's required monthly output is set to the distribution input before
                    // generation recalculates.
                    podsProizPTV.Q_W_gen_out_m = razvodPTV.Q_W_dis_in_m;
                    podsProizPTV.AzurirajProracun();

                    double[] Q_WlsRbl = new double[12];
                    // The preallocated array is replaced by the one the static method returns.
                    Q_WlsRbl = Izracunaj_Q_W_ls_rbl_m(razvodPTV, podsProizPTV, spremniciPTV);

                    this.IteracijeProracunaPTV.Clear();
                    // A single iteration, numbered 1, replaces any earlier ones.
                    IteracijaProracunaPTV i = new IteracijaProracunaPTV(1);
                    // CopyTo writes into the iteration's existing arrays from index 0, so each
                    // must hold at least as many elements as the source. Q_W and Q_W_dis_out both
                    // receive the distribution's Q_W_m.
                    razvodPTV.Q_W_m.CopyTo(i.Q_W, 0);
                    razvodPTV.Q_W_m.CopyTo(i.Q_W_dis_out, 0);
                    razvodPTV.Q_W_dis_in_m.CopyTo(i.Q_W_dis_in, 0);
                    podsProizPTV.Q_W_gen_out_m.CopyTo(i.Q_W_gen_out, 0);
                    podsProizPTV.Q_W_gen_in_m.CopyTo(i.Q_W_gen_in, 0);
                    Q_WlsRbl.CopyTo(i.Q_W_ls_rbl, 0);
                    this.IteracijeProracunaPTV.Add(i);

                    // Listeners are notified only after the iteration is stored, so they read
                    // fresh values.
                    OnProracunChanged();
                }
            }
        }

        /// <summary>
        /// Sums, per month, the distribution, generation and storage values, skipping any null
        /// source. For one month, 10 + 5 + 2 gives 17, or 15 with no storage; all sources null
        /// gives twelve zeros.
        /// </summary>
        public static double[] Izracunaj_Q_W_ls_rbl_m(PodsustaviRazvodaPTV.PodsustavRazvodaPTV podsustavRazvodaPTV,
            PodsustavProizvodnje podsustavProizvodnjePTV,
            PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric podsustavSpremnikaPTV)
        {
            double[] Q_ls_rbl = new double[12];

            // The loop assumes each source array has at least 12 monthly entries.
            for (int i = 0; i < 12; i++)
            {
                if (podsustavRazvodaPTV != null)
                {
                    Q_ls_rbl[i] += podsustavRazvodaPTV.Q_W_dis_rbl_m[i];
                }

                if (podsustavProizvodnjePTV != null)
                {
                    Q_ls_rbl[i] += podsustavProizvodnjePTV.Q_W_gen_ls_rbl_m[i];
                }

                if (podsustavSpremnikaPTV != null)
                {
                    Q_ls_rbl[i] += podsustavSpremnikaPTV.Q_st_rbl_m[i];
                }
            }

            return Q_ls_rbl;
        }

        public bool ChkMogucnostDodavanjaNovogKotla()
        {
            bool result = true;
            // Without a generation subsystem no unit may be added. With the flag set, a matching
            // generation subsystem must exist, or reading its Kotlovi throws on null.
            if (this.ChkSadrziPodsustavProizvodnje)
            {
                
                Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje proizvodnja =
                    Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.GetList<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje>().Find(
                    delegate(Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje podsustav)
                    {
                        return podsustav.SustavPripremePTV == this;
                    }
                    );
                // With the limit 2, one existing entry gives true and two give false.
                if (proizvodnja.Kotlovi.Count < Proracuni.TermotehnickiSustav.SustavPripremePTV.MAKSIMALNI_BROJ_KOTLOVA_SUSTAVA_PTV)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        public bool ChkMogucnostDodavanjaNovogSolarnogSustava()
        {
            bool result = true;
            // Same rule as the previous method, counting SolarniSustavi against a limit of 1.
            if (this.ChkSadrziPodsustavProizvodnje)
            {
                Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje proizvodnja =
                    Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.GetList<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje>().Find(
                    delegate(Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje podsustav)
                    {
                        return podsustav.SustavPripremePTV == this;
                    }
                    );
                // Any existing solar system (count 1) already reaches the limit.
                if (proizvodnja.SolarniSustavi.Count < Proracuni.TermotehnickiSustav.SustavPripremePTV.MAKSIMALNI_BROJ_SOLARNIH_SUSTAVA_PTV)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        public bool ChkMogucnostDodavanjaNoveDizaliceTopline()
        {
            bool result = true;
            // Same rule, counting DizaliceTopline against a limit of 1.
            if (this.ChkSadrziPodsustavProizvodnje)
            {
                Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje proizvodnja =
                    Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.GetList<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje>().Find(
                    delegate(Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje podsustav)
                    {
                        return podsustav.SustavPripremePTV == this;
                    }
                    );
                if (proizvodnja.DizaliceTopline.Count < Proracuni.TermotehnickiSustav.SustavPripremePTV.MAKSIMALNI_BROJ_DIZALICA_TOPLINE_SUSTAVA_PTV)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        void TermotehnickiSustav_ProracunChanged(object sender, EventArgs e)
        {
            // Recalculates only for this instance's own parent; events from other systems are
            // ignored.
            if (sender != null && this.TermotehnickiSustav == sender as Proracuni.TermotehnickiSustav.TermotehnickiSustav)
            {
                AzurirajProracun();
            }
        }

        void PodsustavRazvodaPTVCollection_ProracunChanged(object sender, EventArgs e)
        {
            // The sender must be a PodsustavRazvodaPTV; any other non-null type makes the cast
            // yield null and the member access throw.
            if (sender != null && (sender as Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV.PodsustavRazvodaPTV).SustavPripremePTV == this)
            {
                AzurirajProracun();
            }
        }

        void PodsustavProizvodnjeCollection_ProracunChanged(object sender, EventArgs e)
        {
            // Same filtering for generation subsystems; the sender must be a PodsustavProizvodnje.
            if (sender != null && (sender as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje).SustavPripremePTV == this)
            {
                AzurirajProracun();
            }
        }

        void AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged(object sender, EventArgs e)
        {
            // Any storage entry owned by this system triggers recalculation; the type-1 filter
            // applies only inside AzurirajProracun.
            if (sender != null && (sender as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric).SustavPripremePTV == this)
            {
                AzurirajProracun();
            }
        }

        void PotrebnaEnergijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            // Demand changes are matched by the parent system's Zona, which requires a non-null
            // parent.
            if (sender != null && (sender as Proracuni.PotrebnaEnergija.PotrebnaEnergija).Zona == this.TermotehnickiSustav.Zona)
            {
                AzurirajProracun();
            }
        }

        void PotrebnaEnergijaPTV_Collection_ProracunChanged(object sender, EventArgs e)
        {
            // Same zone-based filtering for PTV demand objects.
            if (sender != null && (sender as Proracuni.PotrebnaEnergija.PTV.PotrebnaEnergijaPTV).Zona == this.TermotehnickiSustav.Zona)
            {
                AzurirajProracun();
            }
        }

        /// <summary>
        /// Raised after each completed recalculation.
        /// </summary>
        public event EventHandler ProracunChanged;

        private void OnProracunChanged()
        {
            // Suppressed while the application is closing; it passes this as sender and null event
            // args.
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.ApplicationClosing)
                ProracunChanged(this, null);
        }
        
    }
}
