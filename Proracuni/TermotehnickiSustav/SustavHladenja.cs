/*
 * Models one cooling system that belongs to a technical system, keeps it as a database row through
 * ManageDB, and recomputes its monthly cooling energy balance whenever something it depends on
 * reports a change. Each ProracunChanged handler checks that the sender belongs to this system and
 * then calls AzurirajProracun. That method first derives the ventilation heater, cooler and steam
 * energies and the operating hours from hourly data, then runs a fixed-point loop. Every pass
 * splits the monthly demand between a Sobni side and a GVIK side, pushes it through emission,
 * distribution, air handling, production and storage, and feeds the recovered losses into the next
 * pass. Passes are kept as IteracijaProracunaHladenja records until the annual production input
 * settles or 100 records exist. Dispose detaches every handler before it deletes the row.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;
using Proracuni.PotrebnaEnergija;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;


namespace Proracuni.TermotehnickiSustav
{
    /// <summary>
    /// Built on Logika and the ISustavTS, IDatabaseObject and IUnsubscribe contracts. Of the
    /// DataBase-attributed properties, the Naziv and TermotehnickiSustav setters write their own
    /// column back as soon as the value changes, so there is no separate save step. Instances react
    /// to events until UnsubscribeEvents runs.
    /// </summary>
    public class SustavHladenja : Logika, ISustavTS, IDatabaseObject, IUnsubscribe
    {
        #region fields

        // Kategorije
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        // Oznaka ažuriranosti proračuna
        public bool _proracunAzuran;

        // Određena polja
        private int _id;
        /// <summary>
        /// Owning technical system. AzurirajProracun, PostojiSobniSustav, PostojiGVIKSustav and the
        /// calculation helpers read it without a null check, so it must be set before any of them
        /// is used.
        /// </summary>
        private TermotehnickiSustav _termotehnickiSustav;
        /// <summary>
        /// Stored name. The empty string set by SetupFields makes the Naziv getter return a
        /// generated name instead.
        /// </summary>
        private string _naziv;

        #endregion

        #region Constructor, destructor and utility methods
        /// <summary>
        /// Creates a new cooling system and inserts its row at once. The owner is assigned to the
        /// field rather than the property, so the property setter's IdTermotehnickiSustavi update
        /// cannot run before the row and its Id exist.
        /// </summary>
        public SustavHladenja(TermotehnickiSustav termotehnickiSustav)
        {
            // Sets CorrespondingTable and the empty name before any SQL is built from this object.
            SetupFields();

            _termotehnickiSustav = termotehnickiSustav;

            string sqlText = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlText);
            // The generated key goes straight into _id, bypassing the Id setter and its
            // OnPropertyValueChanged notification.
            _id = ManageDB.GetLastInsertedId();
            // The insert stored the default name with Id 0; store it with the new Id.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));

            // Handlers are attached only after the row and Id exist, so any recalculation they
            // start runs on a fully created object.
            SubscribeEvents();
        }

        /// <summary>
        /// Loads an existing system by Id. If no row matches, Read returns false and the object
        /// keeps the SetupFields defaults with Id 0, but it still subscribes to events.
        /// </summary>
        public SustavHladenja(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            // Only the first matching row is consumed. FillObject maps its columns onto this
            // object, and the reader is closed immediately afterwards.
            if (dr.Read()) FillObject(dr);
            dr.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// Builds the object from a reader that the caller has already positioned on a row. The
        /// caller keeps ownership of the reader and must close it.
        /// </summary>
        public SustavHladenja(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);

            SubscribeEvents();
        }

        /// <summary>
        /// Column mapping is delegated to the base-class InitializeObject. The catch rethrows with
        /// the original stack, so any mapping failure surfaces in the constructor's caller.
        /// </summary>
        private void FillObject(DbDataReader dr)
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
        /// Handlers are detached first, so the removed system stops recalculating. Then the
        /// database row of objectToDispose is deleted.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Resets per-instance defaults. Every constructor calls it before loading data or writing
        /// SQL.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "V3_SustaviHladenja";

            _naziv = "";
        }

        /// <summary>
        /// Hooks this instance to the ProracunChanged event of every source its calculation reads:
        /// the cooling emission, production and distribution subsystems, the owning technical
        /// system, air-handling units, air distribution, storage tanks, building and PTV demand,
        /// and the heating and PTV systems. All twelve handlers below filter by sender, so changes
        /// in unrelated systems are ignored.
        /// </summary>
        private void SubscribeEvents()
        {
            PodsustavRazvodaHladenjaCollection.ProracunChanged += PodsustavRazvodaHladenjaCollection_ProracunChanged;
            PodsustavProizvodnjeHladenjaCollection.ProracunChanged += PodsustavProizvodnjeCollection_ProracunChanged;
            PodsustavPredajeHladenjaCollection.ProracunChanged += PodsustavPredajeHladenjaCollection_ProracunChanged;
            PodsustavPredajeGViKCollection.ProracunChanged += PodsustavPredajeGViKCollection_ProracunChanged;
            
            TermotehnickiSustav.ProracunChanged += TermotehnickiSustav_ProracunChanged;
            KlimakomoraCollection.ProracunChanged += KlimakomoraCollection_ProracunChanged;
            PodsustavRazvodaZrakaCollection.ProracunChanged += PodsustavRazvodaZrakaCollection_ProracunChanged;

            // Spremnici:
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged += AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;

            // Za slučaj promjene potrebne energije
            PotrebnaEnergijaCollection.ProracunChanged += PotrebnaEnergijaCollection_ProracunChanged;
            PotrebnaEnergijaPTV_Collection.ProracunChanged += PotrebnaEnergijaPTV_Collection_ProracunChanged;

            // Za slučaj promjene sustava grijanja/pripreme PTV
            SustavGrijanjaCollection.ProracunChanged += SustavGrijanjaCollection_ProracunChanged;
            SustavPripremePTVCollection.ProracunChanged += SustavPripremePTVCollection_ProracunChanged;
        }

        /// <summary>
        /// Must mirror SubscribeEvents one for one. A handler that stays attached keeps running
        /// AzurirajProracun for an instance that Dispose has already removed from the database.
        /// </summary>
        public void UnsubscribeEvents()
        {
            PodsustavRazvodaHladenjaCollection.ProracunChanged -= PodsustavRazvodaHladenjaCollection_ProracunChanged;
            PodsustavProizvodnjeHladenjaCollection.ProracunChanged -= PodsustavProizvodnjeCollection_ProracunChanged;
            PodsustavPredajeHladenjaCollection.ProracunChanged -= PodsustavPredajeHladenjaCollection_ProracunChanged;
            PodsustavPredajeGViKCollection.ProracunChanged -= PodsustavPredajeGViKCollection_ProracunChanged;
            
            TermotehnickiSustav.ProracunChanged -= TermotehnickiSustav_ProracunChanged;
            KlimakomoraCollection.ProracunChanged -= KlimakomoraCollection_ProracunChanged;
            PodsustavRazvodaZrakaCollection.ProracunChanged -= PodsustavRazvodaZrakaCollection_ProracunChanged;
            
            // Spremnici:
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged -= AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged;

            // Za slučaj promjene potrebne energije
            PotrebnaEnergijaCollection.ProracunChanged -= PotrebnaEnergijaCollection_ProracunChanged;
            PotrebnaEnergijaPTV_Collection.ProracunChanged -= PotrebnaEnergijaPTV_Collection_ProracunChanged;

            // Za slučaj promjene sustava grijanja/pripreme PTV
            SustavGrijanjaCollection.ProracunChanged -= SustavGrijanjaCollection_ProracunChanged;
            SustavPripremePTVCollection.ProracunChanged -= SustavPripremePTVCollection_ProracunChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Fixed display label, hidden from the property grid and from each listed visibility mode.
        /// </summary>
        [Browsable(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), SlobodnostojeceVisible(false), StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get { return "Sustav hlađenja"; }
        }

        /// <summary>
        /// Oznaka ažuriranosti proračuna.
        /// </summary>
        [Browsable(false)]
        public bool ProracunAzuran
        {
            get { return _proracunAzuran; }
            // Only stores the flag. Unlike Id, TermotehnickiSustav and Naziv, it raises no change
            // notification and writes nothing to the database.
            set
            {
                if (_proracunAzuran != value)
                {
                    _proracunAzuran = value;
                }
            }
        }

        /// <summary>
        /// Identifikacijski broj.
        /// </summary>
        [DataBase(true)]
        [Description("Identifikacijski broj.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DisplayName("#")]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [Browsable(true), EnergetskiCertifikatVisible(true), GlavniProjektVisible(true)]
        public int Id
        {
            get { return _id; }
            // Private, so the Id cannot be set from outside this class. The creating constructor
            // writes the generated key to _id directly.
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
        /// Termotehnički sustav kojem pripada sustav hlađenja.
        /// </summary>
        [DisplayName("Termotehnički sustav")]
        [Description("Termotehnički sustav kojem pripada sustav hlađenja.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrTermotehnickiSustav
        {
            get
            {
                string returnValue = "";
                if (TermotehnickiSustav != null) returnValue = TermotehnickiSustav.Naziv;
                return returnValue;
            }
            // Expects text that starts with a 1-based ordinal followed by a colon. For example,
            // "3: Name" parses "3" and selects TermotehnickiSustavCollection.Instance[2]. Text
            // without a colon makes IndexOf return -1, and Substring then throws; a non-numeric
            // prefix makes Convert.ToInt32 throw. The assignment goes through the
            // TermotehnickiSustav property, so a change is saved at once.
            set
            {
                int inRedniBroj = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                TermotehnickiSustav = TermotehnickiSustavCollection.Instance[inRedniBroj];
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdTermotehnickiSustavi
        {
            // Yields 0 when no technical system is attached. This is the value behind the
            // IdTermotehnickiSustavi column that the TermotehnickiSustav setter updates.
            get 
            {
                int returnValue = 0;
                if (TermotehnickiSustav != null) returnValue = TermotehnickiSustav.Id;
                return returnValue;
            }
            // Resolves the id through TermotehnickiSustavCollection.Instance.Find and assigns the
            // result via the TermotehnickiSustav property, whose setter writes the column back
            // when the reference differs.
            set 
            { 
                TermotehnickiSustav = TermotehnickiSustavCollection.Instance.Find(value); 
            }
        }

        [Browsable(false)]
        public TermotehnickiSustav TermotehnickiSustav
        {
            get { return _termotehnickiSustav; }
            // On a real change it raises the property notification and immediately updates this
            // row's IdTermotehnickiSustavi column. Assigning the same reference does nothing.
            set
            {
                if (_termotehnickiSustav != value)
                {
                    _termotehnickiSustav = value;
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTermotehnickiSustavi"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkIsSustavHladenja
        {
            // Constant true with an empty setter. The iterative block in
            // AzurirajMjesecniIterativniProracun is guarded by it and therefore always runs.
            get { return true; }
            set { }
        }

        public bool PostojiSobniSustav
        {
            // K_v_C acts as the GVIK side's share: production losses go kv to GVIK and 1 - kv to
            // Sobni, and the recovered heating and PTV losses are split the same way. Any share
            // below 1 leaves work for the Sobni side. For example, K_v_C 0.6 gives true and 1.0
            // gives false.
            get { return TermotehnickiSustav.K_v_C < 1f; }
        }

        public bool PostojiGVIKSustav
        {
            // The GVIK side exists exactly when mechanical ventilation is marked present,
            // independently of K_v_C. Both sides can therefore be active at once.
            get { return TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ChkPrisutnaBool; }
        }

        /// <summary>
        /// Monthly ventilation cooler energy, filled by Azuriraj_Q_heater_cool_steam and used as
        /// the GVIK emission demand. The getter returns the live 12-element array, so callers see
        /// later recalculations and could write into it.
        /// </summary>
        [Browsable(false)]
        public double[] Q_cool_m
        {
            get { return _q_cool_m; }
        }

        /// <summary>
        /// Per-month sum of the 24 hourly cooler values. Q_cool_m is derived from it.
        /// </summary>
        [Browsable(false)]
        public double[] Q_cool_day
        {
            get { return _q_cool_day; }
        }

        /// <summary>
        /// Monthly heater energy. Unlike the cooler, it is scaled with the heating period L_H_m
        /// rather than L_C_m.
        /// </summary>
        [Browsable(false)]
        public double[] Q_heater_m
        {
            get { return _q_heater_m; }
        }

        [Browsable(false)]
        public double[] Q_heater_day
        {
            get { return _q_heater_day; }
        }

        /// <summary>
        /// Steam energy is scaled with L_H_m, like the heater.
        /// </summary>
        [Browsable(false)]
        public double[] Q_steam_m
        {
            get { return _q_steam_m; }
        }

        [Browsable(false)]
        public double[] Q_steam_day
        {
            get { return _q_steam_day; }
        }

        /// <summary>
        /// Naziv termotehničkog sustava.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [Description("Naziv termotehničkog sustava.")]
        [DefaultValue("")]
        [DisplayName("Naziv")]
        [DataBase(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        public string Naziv
        {
            get
            {
                // An empty name is shown as "Sustav hlađenja" plus the Id; a new system stores it so.
                if (_naziv == "")
                {
                    return ("Sustav hlađenja " + this.Id.ToString());
                }
                else
                {
                    return _naziv;
                }
            }
            // On a real change the value is stored, a notification is raised and the Naziv column
            // is updated at once. Assigning "" makes the getter show the generated name again.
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
        /// Potrebna godišnja energija za hlađenje, Q <sub>C,nd</sub> [kWh].
        /// </summary>
        [Browsable(false)]
        public double Q_C_nd_udio
        {
            // Passes through the owner's annual cooling need and yields 0.0 when there is no
            // owner.
            get
            {
                double returnValue = 0.0;
                if (TermotehnickiSustav != null) returnValue = TermotehnickiSustav.Q_C_nd_udio;
                return returnValue;
            }
        }

        [DisplayName("Q C,nd")]
        [Description("Potrebna godišnja energija za hlađenje, Q <sub>C,nd</sub> [kWh].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        public string StrQ_C_nd_udio
        {
            // Formatted with two decimals in the current culture. For example, 1234.5 becomes
            // "1234.50" or "1234,50", depending on the decimal separator.
            get { return String.Format("{0:0.00}", Q_C_nd_udio); }
        }

        [Browsable(false)]
        public List<IteracijaProracunaHladenja> IteracijeProracunaHladenja
        {
            // Created on first access and then reused. During a calculation it grows oldest-first,
            // because the stopping test compares the last two entries. After the loop it is
            // reversed, so index 0 holds the final pass.
            get
            {
                if (_iteracijeProracunaHladenja == null)
                {
                    _iteracijeProracunaHladenja = new List<IteracijaProracunaHladenja>();
                }
                return _iteracijeProracunaHladenja;
            }
        }

        [Browsable(false)]
        public float[] T_uk_C
        {
            get { return _t_uk_C; }
            // Only replaces the reference. Azuriraj_T_uk instead writes into the existing array
            // element by element.
            private set 
            {
                if (_t_uk_C != value)
                {
                    _t_uk_C = value;
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Each array has twelve slots, one per month in MjesecCollection order, as every loop over
        /// i &lt; 12 assumes.
        /// </summary>
        double[] _q_cool_m = new double[12];
        double[] _q_cool_day = new double[12];

        double[] _q_steam_m = new double[12];
        double[] _q_steam_day = new double[12];

        double[] _q_heater_m = new double[12];
        double[] _q_heater_day = new double[12];

        /// <summary>
        /// Monthly operating hours exposed as T_uk_C and filled by Azuriraj_T_uk.
        /// </summary>
        float[] _t_uk_C = new float[12];

        /// <summary>
        /// Backing list for IteracijeProracunaHladenja; it stays null until first access.
        /// </summary>
        List<IteracijaProracunaHladenja> _iteracijeProracunaHladenja;

        #endregion

        #region Events

        /// <summary>
        /// Raised once at the end of each monthly iterative calculation, after all subsystems have
        /// been updated.
        /// </summary>
        public event EventHandler ProracunChanged;
        /// <summary>
        /// Stays silent when nobody is subscribed or while SharedGlobals reports the Loading state.
        /// The event carries null EventArgs.
        /// </summary>
        private void OnProracunChanged()
        {
            if (ProracunChanged != null)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                {
                    ProracunChanged(this, null);
                }
        }

        #endregion

        #region Proračun

        /// <summary>
        /// Order matters here: the iterative pass reads Q_cool_m, so Azuriraj_Q_heater_cool_steam
        /// must refresh it first. T_uk_C is also refreshed before the loop starts.
        /// </summary>
        public void AzurirajProracun()
        {
            Azuriraj_Q_heater_cool_steam();
            Azuriraj_T_uk();

            AzurirajMjesecniIterativniProracun();
        }

        /// <summary>
        /// Finds the subsystems linked to this system; each lookup takes the first match in its
        /// collection, and any may be null. It then iterates: set emission demand per side,
        /// recalculate the subsystem chain, sum losses and auxiliary energy, derive a monthly
        /// utilisation factor, and turn recoverable losses into recovered losses. Those recovered
        /// losses, together with a share of the heating and PTV systems' losses, correct the next
        /// pass's demand. It finishes by raising ProracunChanged and marking the result current.
        /// </summary>
        private void AzurirajMjesecniIterativniProracun()
        {

            #region Prepare data
            PodsustavPredajeHladenja podsustavPredajeHladenja = PodsustavPredajeHladenjaCollection.Instance.GetList<PodsustavPredajeHladenja>().Find(predaja => predaja.SustavHladenja == this);
            PodsustavPredajeGViK podsustavPredajeGViK = PodsustavPredajeGViKCollection.Instance.GetList<PodsustavPredajeGViK>().Find(predaja => predaja.SustavHladenja == this);
            PodsustavRazvodaZraka podsustavRazvodaZraka = PodsustavRazvodaZrakaCollection.Instance.GetList<PodsustavRazvodaZraka>().Find(razvodZraka => razvodZraka.SustavHladenja == this);
            Klimakomora podsustavKlimakomore = KlimakomoraCollection.Instance.GetList<Klimakomora>().Find(_klimakomora => _klimakomora.SustavHladenja == this);
            PodsustavRazvodaHladenja podsustavRazvodaHladenja = PodsustavRazvodaHladenjaCollection.Instance.GetList<PodsustavRazvodaHladenja>().Find(razvod => razvod.SustavHladenja == this);
            PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja = PodsustavProizvodnjeHladenjaCollection.Instance.GetList<PodsustavProizvodnjeHladenja>().Find(proizvodnja => proizvodnja.SustavHladenja == this);
            // Only tanks with TipPodsustavaSpremnika 2 and this cooling system count here; the PTV
            // lookups further down use type 1. A null Find result stays null after the cast.
            AkumulacijskiSpremnikToplineHladenja podsustavSpremnikaHladenja = (AkumulacijskiSpremnikToplineHladenja)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().Find(spremnik => spremnik.SustavHladenja == this && spremnik.TipPodsustavaSpremnika == 2);

            // Heating and PTV systems are matched through the shared technical system, not through
            // any link to this cooling system.
            SustavGrijanja sustavGrijanja = SustavGrijanjaCollection.Instance.GetList<SustavGrijanja>().Find(s => s.TermotehnickiSustav == this.TermotehnickiSustav);
            SustavPripremePTV sustavPripremePTV = SustavPripremePTVCollection.Instance.GetList<SustavPripremePTV>().Find(s => s.TermotehnickiSustav == this.TermotehnickiSustav);

            // Potrebna rashladna energija zgrade, Q_C_nd, mjesečno [kWh]
            float[] Q_C_nd_m_udio = this.TermotehnickiSustav.Q_C_nd_m_udio;

            // Izlazi:

            // Toplinski gubici
            double[] Q_C_ls_Sobni = new double[12];
            double[] Q_C_ls_GVIK = new double[12];

            // Pomoćna energija
            double[] Q_C_aux_rvd_Sobni = new double[12];
            double[] Q_C_aux_rvd_GVIK = new double[12];

            // Iskoristivi toplinski gubici
            double[] Q_C_ls_rbl_Sobni = new double[12];
            double[] Q_C_ls_rbl_GVIK = new double[12];

            // Iskoristivi gubici pomoćne energije
            double[] Q_C_aux_ls_rbl_Sobni = new double[12];
            double[] Q_C_aux_ls_rbl_GVIK = new double[12];

            // Iskoristivi gubici umanjeni za gubitke pomoćne energije
            double[] Q_C_ls_rbl_neto_Sobni = new double[12];
            double[] Q_C_ls_rbl_neto_GVIK = new double[12];

            // Iskorišteni gubici
            double[] Q_C_ls_rvd_Sobni = new double[12];
            double[] Q_C_ls_rvd_GVIK = new double[12];

            // Iskorišteni gubici iz prethodne iteracije
            double[] Q_C_ls_rvd_Sobni_prethodni = new double[12];
            // These stay zero through the first pass. Afterwards they carry the previous pass's
            // recovered losses, but only for a side that exists.
            double[] Q_C_ls_rvd_GVIK_prethodni = new double[12];

            // Iskoristivi gubici sustava grijanja i pripreme PTV, Q_W_ls_rbl, mjesečno [kWh]
            double[] Q_W_ls_rbl = new double[12];

            // Iskorišteni gubici sustava grijanja i pripreme PTV
            double[] Q_W_ls_rvd = new double[12];
            // Split of the recovered heating and PTV losses between the two sides. They are
            // computed at the end of a pass and read by the next pass's demand, so they are still
            // zero in the first pass, which does not use them.
            double[] Q_W_ls_rvd_Sobni = new double[12];
            double[] Q_W_ls_rvd_GVIK = new double[12];

            // Pomoćna električna energija
            double[] W_Ve_aux = new double[12];
            #endregion

            // The technical system's flag stays raised for the whole loop and is lowered after it.
            TermotehnickiSustav.PokrenutIterativniProracun = true;
            #region IterativeCalculation
            if (this.ChkIsSustavHladenja)
            {
                // Each run starts from an empty history, so convergence is judged only on passes
                // from this run.
                IteracijeProracunaHladenja.Clear();

                int brojIteracija = 0;

                // ZaustaviIteracije returns false while there are fewer than two records, so at
                // least two passes always run. Since one record is added per pass, at most 100
                // passes run.
                while (!ZaustaviIteracije(IteracijeProracunaHladenja))
                {
                    brojIteracija++;
                    #region PripremiPodatkeZaHladjenje

                    // Fresh arrays for each pass, so a side that does not exist keeps zeros.
                    double[] Q_C_em_out_Sobni = new double[12];
                    double[] Q_C_em_out_GVIK = new double[12];

                    double[] Q_C_gen_out_Sobni = new double[12];
                    double[] Q_C_gen_out_GVIK = new double[12];

                    // Prva iteracija
                    if (brojIteracija == 1)
                    {
                        // First pass on the GVIK side: it takes the ventilation cooler energy
                        // Q_cool_m in every month with cooling demand. Production output is
                        // assumed equal to emission output, because no production result exists
                        // yet.
                        if (this.PostojiGVIKSustav)
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                if (Q_C_nd_m_udio[i] > 0)
                                {
                                    Q_C_em_out_GVIK[i] = this.Q_cool_m[i];
                                }
                                else
                                {
                                    Q_C_em_out_GVIK[i] = 0.0;
                                }

                                Q_C_gen_out_GVIK[i] = Q_C_em_out_GVIK[i];
                            }
                        }
                        // The Sobni side takes the rest of the demand. For example, demand 1200
                        // and Q_cool_m 500 give 700 kWh. This pass has no Math.Max clamp, unlike
                        // the later ones.
                        if (this.PostojiSobniSustav)
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                if (Q_C_nd_m_udio[i] > 0)
                                {
                                    Q_C_em_out_Sobni[i] = Q_C_nd_m_udio[i] - this.Q_cool_m[i];
                                }
                                else
                                {
                                    Q_C_em_out_Sobni[i] = 0.0;
                                }
                                               
                                Q_C_gen_out_Sobni[i] = Q_C_em_out_Sobni[i];
                            }
                        }
                    }
                    else
                    {
                        // Later passes on the GVIK side: Q_cool_m 500, recovered GVIK losses of 40
                        // from the previous pass and a GVIK share of 20 give 480 kWh, clamped at
                        // 0. Months without demand stay 0.
                        if (this.PostojiGVIKSustav)
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                if (Q_C_nd_m_udio[i] > 0)
                                {
                                    // Uzimaju se u obzir iskorišteni gubici iz prethodne iteracije
                                    Q_C_em_out_GVIK[i] = Q_cool_m[i] - Q_C_ls_rvd_GVIK_prethodni[i] + Q_W_ls_rvd_GVIK[i];
                                    Q_C_em_out_GVIK[i] = Math.Max(0.0, Q_C_em_out_GVIK[i]);
                                }
                                else
                                {
                                    Q_C_em_out_GVIK[i] = 0.0;
                                }
                                // The last record is the previous pass, because the list is only
                                // reversed after the loop. Its Q_C_gen_out values are what
                                // production computed there.
                                Q_C_gen_out_GVIK[i] = IteracijeProracunaHladenja[IteracijeProracunaHladenja.Count - 1].Q_C_gen_out_GVIK[i];
                            }
                        }

                        // Later passes on the Sobni side: for example, 1200 - 500 - 30 + 10 = 680
                        // kWh, clamped at 0. Production output again comes from the previous
                        // record.
                        if (this.PostojiSobniSustav)
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                if (Q_C_nd_m_udio[i] > 0)
                                {
                                    // Uzimaju se u obzir iskorišteni gubici iz prethodne iteracije
                                    Q_C_em_out_Sobni[i] = Q_C_nd_m_udio[i] - Q_cool_m[i] - Q_C_ls_rvd_Sobni_prethodni[i] + Q_W_ls_rvd_Sobni[i];
                                    Q_C_em_out_Sobni[i] = Math.Max(0.0, Q_C_em_out_Sobni[i]);
                                }
                                else
                                {
                                    Q_C_em_out_Sobni[i] = 0.0;
                                }
                                Q_C_gen_out_Sobni[i] = IteracijeProracunaHladenja[IteracijeProracunaHladenja.Count - 1].Q_C_gen_out_Sobni[i];
                            }
                        }                        
                    }
                    #endregion

                    #region PokreniProracun

                    // Sobni emission is recalculated only when that side exists and an emission
                    // subsystem is linked.
                    if (PostojiSobniSustav && podsustavPredajeHladenja != null)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            podsustavPredajeHladenja.Q_C_em_out_m[i] = Q_C_em_out_Sobni[i];
                            podsustavPredajeHladenja.Q_C_gen_out_m[i] = Q_C_gen_out_Sobni[i];
                        }
                        podsustavPredajeHladenja.AzurirajProracun();
                    }

                    // GVIK emission needs all three air-side subsystems. If any one is missing,
                    // the air chain further down is skipped too, and their arrays keep whatever
                    // they held before.
                    if (PostojiGVIKSustav && podsustavPredajeGViK != null && podsustavRazvodaZraka != null && podsustavKlimakomore != null)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            podsustavPredajeGViK.Q_C_em_out_m[i] = Q_C_em_out_GVIK[i];
                            podsustavPredajeGViK.Q_C_gen_out_m[i] = Q_C_gen_out_GVIK[i];
                        }
                        podsustavPredajeGViK.AzurirajProracun();
                    }

                    // Sobni emission input, which stays zero unless that side was recalculated. It
                    // becomes the distribution output.
                    double[] Q_C_em_in_m = new double[12];
                    if (PostojiSobniSustav && podsustavPredajeHladenja != null)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            Q_C_em_in_m[i] = podsustavPredajeHladenja.Q_C_em_in_m[i];
                        }
                    }

                    // Water distribution runs whenever it is linked, even without a Sobni side; in
                    // that case it receives zero output and the zero Sobni production output.
                    if (podsustavRazvodaHladenja != null)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            podsustavRazvodaHladenja.Q_C_dis_out_m[i] = Q_C_em_in_m[i];
                            podsustavRazvodaHladenja.Q_C_gen_out_m[i] = Q_C_gen_out_Sobni[i];
                        }
                        podsustavRazvodaHladenja.AzurirajProracun();
                    }

                    if (PostojiGVIKSustav && podsustavKlimakomore != null && podsustavRazvodaZraka != null && podsustavPredajeGViK != null)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            podsustavRazvodaZraka.Q_C_gen_out[i] = Q_C_gen_out_GVIK[i];
                            // Reads podsustavPredajeGViK, which the guard above requires to be
                            // linked together with the rest of the air side.
                            podsustavRazvodaZraka.Q_C_dis_out[i] = podsustavPredajeGViK.Q_C_em_in_m[i];
                        }
                        podsustavRazvodaZraka.AzurirajProracun();
                        podsustavKlimakomore.AzurirajProracun();

                        // Called after both the air distribution and the air-handling unit have
                        // been recalculated. Production reads Q_C_dis_in immediately afterwards.
                        podsustavRazvodaZraka.Azuriraj_Q_C_dis_in();
                    }

                    // Production's two demands are the distribution inputs of each side:
                    // Q_C_dis_in from air distribution for GVIK, and Q_C_dis_in_m from water
                    // distribution for Sobni. Air distribution's array is read whenever that
                    // object exists, even in a pass where the air chain was skipped. A missing
                    // distribution leaves the matching production array untouched.
                    if (podsustavProizvodnjeHladenja != null)
                    {

                        for (int i = 0; i < 12; i++)
                        {
                            if (podsustavRazvodaZraka != null)
                            {
                                podsustavProizvodnjeHladenja.Q_C_gen_out_GVIK[i] = podsustavRazvodaZraka.Q_C_dis_in[i];
                            }

                            if (podsustavRazvodaHladenja != null)
                            {
                                podsustavProizvodnjeHladenja.Q_C_gen_out_Sobni[i] = podsustavRazvodaHladenja.Q_C_dis_in_m[i];
                            }
                        }
                        podsustavProizvodnjeHladenja.AzurirajProracun();
                    }

                    // Storage is recalculated last and receives no inputs from this method.
                    if (podsustavSpremnikaHladenja != null)
                    {
                        podsustavSpremnikaHladenja.AzurirajProracun();
                    }
                    #endregion

                    #region IzlaziIzHladjenja

                    // Loss totals per side. Production losses are divided by K_v_C: for example,
                    // 100 kWh with K_v_C 0.3 gives 70 to Sobni and 30 to GVIK.
                    Q_C_ls_Sobni = Izracunaj_Q_C_ls_m(podsustavPredajeHladenja, podsustavRazvodaHladenja, podsustavProizvodnjeHladenja, this.TermotehnickiSustav.K_v_C);
                    Q_C_ls_GVIK = Izracunaj_Q_C_ls_m_GVIK(podsustavPredajeGViK, podsustavRazvodaZraka, podsustavKlimakomore, podsustavProizvodnjeHladenja, this.TermotehnickiSustav.K_v_C);


                    // Recovered auxiliary energy per side. The GVIK sum also includes fan and
                    // air-handling unit terms.
                    Q_C_aux_rvd_Sobni = Izracunaj_Q_C_aux_rvd_m(podsustavPredajeHladenja, podsustavRazvodaHladenja, podsustavProizvodnjeHladenja);
                    Q_C_aux_rvd_GVIK = Izracunaj_Q_C_aux_rvd_m_GVIK(podsustavPredajeGViK, podsustavRazvodaZraka, podsustavKlimakomore);


                    // Recoverable losses per side. The cooling tank term enters only on the Sobni
                    // side.
                    Q_C_ls_rbl_Sobni = Izracunaj_Q_C_ls_rbl_m(podsustavPredajeHladenja, podsustavRazvodaHladenja, podsustavProizvodnjeHladenja, podsustavSpremnikaHladenja, this.TermotehnickiSustav.K_v_C);
                    Q_C_ls_rbl_GVIK = Izracunaj_Q_C_ls_rbl_m_GVIK(podsustavRazvodaZraka, podsustavKlimakomore, podsustavProizvodnjeHladenja, this.TermotehnickiSustav.K_v_C);


                    Q_C_aux_ls_rbl_Sobni = Izracunaj_Q_C_aux_ls_rbl_m(podsustavPredajeHladenja, podsustavRazvodaHladenja, podsustavProizvodnjeHladenja, this.TermotehnickiSustav.K_v_C);
                    Q_C_aux_ls_rbl_GVIK = Izracunaj_Q_C_aux_ls_rbl_m_GVIK(podsustavPredajeGViK, podsustavKlimakomore, podsustavRazvodaZraka, podsustavProizvodnjeHladenja, this.TermotehnickiSustav.K_v_C);


                    // Recoverable losses of the heating and PTV systems, weighted to the cooling
                    // part of the time. Their auxiliary counterpart follows.
                    Q_W_ls_rbl = Izracunaj_Q_W_ls_rbl_m(sustavPripremePTV, sustavGrijanja);
                    double[] Q_W_aux_ls_rbl = Izracunaj_Q_W_aux_ls_rbl_m(sustavPripremePTV, sustavGrijanja);

                    // The heating and PTV losses and their auxiliary part form one combined term.
                    // The record stores this sum under Q_W_ls_rbl.
                    double[] Q_nd_rbl_Zajedno = new double[12];
                    for (int i = 0; i < 12; i++)
                    {
                        Q_nd_rbl_Zajedno[i] = Q_W_ls_rbl[i] + Q_W_aux_ls_rbl[i];
                    }

                    // Net recoverable losses per side are recoverable losses minus their auxiliary
                    // recoverable part, e.g. 150 - 30 = 120 kWh.
                    for (int i = 0; i < 12; i++)
                    { 
                        Q_C_ls_rbl_neto_Sobni[i] = Q_C_ls_rbl_Sobni[i] - Q_C_aux_ls_rbl_Sobni[i];
                        Q_C_ls_rbl_neto_GVIK[i] = Q_C_ls_rbl_GVIK[i] - Q_C_aux_ls_rbl_GVIK[i];
                    }

                    // Monthly transfer and gains, both scaled by use days per week and L_C_m.
                    double[] Q_C_ht = Izracunaj_Q_C_ht();
                    double[] Q_C_gn = Izracunaj_Q_C_gn();

                    // a_C from the building demand is the exponent in the utilisation formula.
                    float a_C = this.TermotehnickiSustav.PotrebnaEnergija.A_C;

                    float[] gama_C = new float[12];
                    double[] eta_rvd_c = new double[12];
                    for (int i = 0; i < 12; i++)
                    {
                        // The ratio uses the combined net losses of both sides, so a single
                        // utilisation factor per month applies to both.
                        gama_C[i] = (float)Izracunaj_Gama_C(Q_C_gn[i], Q_C_ht[i], Q_C_ls_rbl_neto_Sobni[i] + Q_C_ls_rbl_neto_GVIK[i], Q_nd_rbl_Zajedno[i]);
                        eta_rvd_c[i] = Izracunaj_Eta_rvd(gama_C[i], a_C);
                    }

                    for (int i = 0; i < 12; i++)
                    {
                        // Recovered losses are the utilisation factor times the net losses, e.g.
                        // 0.6 times 120 = 72 kWh.
                        Q_C_ls_rvd_Sobni[i] = eta_rvd_c[i] * Q_C_ls_rbl_neto_Sobni[i];
                        Q_C_ls_rvd_GVIK[i] = eta_rvd_c[i] * Q_C_ls_rbl_neto_GVIK[i];                        
                    }

                    #endregion

                    #region AzuriranjeVarijablaIteracijaZaHladenje
                    for (int i = 0; i < 12; i++)
                    {
                        // A fixed 80 % of the combined heating and PTV term counts as recovered,
                        // then it is split by K_v_C. For example, 50 kWh with K_v_C 0.25 gives 40
                        // recovered: 30 to Sobni and 10 to GVIK.
                        Q_W_ls_rvd[i] = 0.8 * Q_nd_rbl_Zajedno[i];
                        Q_W_ls_rvd_Sobni[i] = Q_W_ls_rvd[i] * (1f - this.TermotehnickiSustav.K_v_C);
                        Q_W_ls_rvd_GVIK[i] = Q_W_ls_rvd[i] * this.TermotehnickiSustav.K_v_C;
                    }
                    // Carried into the next pass only for sides that exist; otherwise the previous
                    // values stay zero.
                    if (PostojiSobniSustav)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            Q_C_ls_rvd_Sobni_prethodni[i] = Q_C_ls_rvd_Sobni[i];
                        }
                    }
                    if (PostojiGVIKSustav)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            Q_C_ls_rvd_GVIK_prethodni[i] = Q_C_ls_rvd_GVIK[i];
                        }
                    }

                    // Total auxiliary electricity of all linked subsystems for this pass.
                    W_Ve_aux = Izracunaj_W_Ve_aux(podsustavPredajeGViK, podsustavPredajeHladenja, podsustavRazvodaZraka, podsustavRazvodaHladenja, podsustavKlimakomore, podsustavProizvodnjeHladenja);
                    #endregion

                    // Record numbered by pass. Values are copied element by element into its
                    // arrays with CopyTo rather than assigned by reference.
                    IteracijaProracunaHladenja iteracijaProracuna = new IteracijaProracunaHladenja(brojIteracija);

                    #region Copiranje iz instanci u iteraciju
                    // Subsystem arrays are copied only when the subsystem is linked. The air
                    // distribution arrays additionally require the GVIK side.
                    if (podsustavPredajeHladenja != null)
                    {
                        podsustavPredajeHladenja.Q_C_em_out_m.CopyTo(iteracijaProracuna.Q_C_em_out_Sobni, 0);
                    }
                    if (podsustavPredajeHladenja != null)
                    {
                        podsustavPredajeHladenja.Q_C_em_in_m.CopyTo(iteracijaProracuna.Q_C_em_in_Sobni, 0);
                    }
                    if (podsustavPredajeGViK != null)
                    {
                        podsustavPredajeGViK.Q_C_em_out_m.CopyTo(iteracijaProracuna.Q_C_em_out_GVIK, 0);
                    }
                    if (podsustavPredajeGViK != null)
                    {
                        podsustavPredajeGViK.Q_C_em_in_m.CopyTo(iteracijaProracuna.Q_C_em_in_GVIK, 0);
                    }
                    if (podsustavRazvodaHladenja != null)
                    {
                        podsustavRazvodaHladenja.Q_C_dis_out_m.CopyTo(iteracijaProracuna.Q_C_dis_out_Sobni, 0);
                    }
                    if (podsustavRazvodaHladenja != null)
                    {
                        podsustavRazvodaHladenja.Q_C_dis_in_m.CopyTo(iteracijaProracuna.Q_C_dis_in_Sobni, 0);
                    }
                    if (PostojiGVIKSustav && podsustavRazvodaZraka != null)
                    {
                        podsustavRazvodaZraka.Q_C_dis_out.CopyTo(iteracijaProracuna.Q_C_dis_out_GVIK, 0);
                    }
                    if (PostojiGVIKSustav && podsustavRazvodaZraka != null)
                    {
                        podsustavRazvodaZraka.Q_C_dis_in.CopyTo(iteracijaProracuna.Q_C_dis_in_GVIK, 0);
                    }
                    if (podsustavProizvodnjeHladenja != null)
                    {
                        podsustavProizvodnjeHladenja.Q_C_gen_out_Sobni.CopyTo(iteracijaProracuna.Q_C_gen_out_Sobni, 0);
                    }
                    if (podsustavProizvodnjeHladenja != null)
                    {
                        podsustavProizvodnjeHladenja.Q_C_gen_out_GVIK.CopyTo(iteracijaProracuna.Q_C_gen_out_GVIK, 0);
                    }
                    // Q_C_gen_in is the quantity the stopping test compares between the last two
                    // records.
                    if (podsustavProizvodnjeHladenja != null)
                    {
                        podsustavProizvodnjeHladenja.Q_C_gen_in_m.CopyTo(iteracijaProracuna.Q_C_gen_in, 0);
                    }
                    Q_C_ls_Sobni.CopyTo(iteracijaProracuna.Q_C_ls_Sobni, 0);
                    Q_C_ls_GVIK.CopyTo(iteracijaProracuna.Q_C_ls_GVIK, 0);
                    Q_C_aux_rvd_Sobni.CopyTo(iteracijaProracuna.Q_C_aux_rvd_Sobni, 0);
                    Q_C_aux_rvd_GVIK.CopyTo(iteracijaProracuna.Q_C_aux_rvd_GVIK, 0);
                    // The record's Q_C_ls_rbl fields receive the net values, not the raw
                    // recoverable losses.
                    Q_C_ls_rbl_neto_Sobni.CopyTo(iteracijaProracuna.Q_C_ls_rbl_Sobni, 0);
                    Q_C_ls_rbl_neto_GVIK.CopyTo(iteracijaProracuna.Q_C_ls_rbl_GVIK, 0);
                    Q_nd_rbl_Zajedno.CopyTo(iteracijaProracuna.Q_W_ls_rbl, 0);
                    W_Ve_aux.CopyTo(iteracijaProracuna.W_Ve_aux, 0);
                    eta_rvd_c.CopyTo(iteracijaProracuna.Eta_rvd, 0);
                    Q_C_ls_rvd_Sobni.CopyTo(iteracijaProracuna.Q_C_ls_rvd_Sobni, 0);
                    Q_C_ls_rvd_GVIK.CopyTo(iteracijaProracuna.Q_C_ls_rvd_GVIK, 0);
                    Q_W_ls_rvd_Sobni.CopyTo(iteracijaProracuna.Q_W_ls_rvd_Sobni, 0);
                    Q_W_ls_rvd_GVIK.CopyTo(iteracijaProracuna.Q_W_ls_rvd_GVIK, 0);



                    #endregion

                    IteracijeProracunaHladenja.Add(iteracijaProracuna);
                }
                // After this, index 0 is the final pass. The next run clears the list before
                // appending again.
                IteracijeProracunaHladenja.Reverse();
            }
            #endregion

            // The flag is lowered, ProracunChanged goes out, and only then is ProracunAzuran set.
            TermotehnickiSustav.PokrenutIterativniProracun = false;
            OnProracunChanged();
            ProracunAzuran = true;
        }

        /// <summary>
        /// Monthly transfer is daily transmission plus ventilation transfer, times use days per
        /// week over 7, times L_C_m. For example, (10 + 5) * 5 / 7 * 20 = 214.29 kWh.
        /// </summary>
        private double[] Izracunaj_Q_C_ht()
        {
            double[] returnValue = new double[12];

            double fQ_Tr_day = 0.0;
            double fQ_Ve_day = 0.0;
            double fL_C_m = 0.0;
            double D_use_tj = this.TermotehnickiSustav.Zona.ZonaD_use_tj;
            for (int i = 0; i < 12; i++)
            {
                fQ_Tr_day = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_Tr_day_C[i];
                fQ_Ve_day = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_Ve_C_day[i];
                fL_C_m = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m[i];
                returnValue[i] = (fQ_Tr_day + fQ_Ve_day) * D_use_tj / 7.0 * fL_C_m;
            }

            return returnValue;
        }

        /// <summary>
        /// Monthly gains are internal plus solar daily gains, scaled like the transfer. Q_int_day
        /// is a single value used for every month. For example, (8 + 12) * 5 / 7 * 20 = 285.71 kWh.
        /// </summary>
        private double[] Izracunaj_Q_C_gn()
        {
            double[] returnValue = new double[12];

            double fQ_int = 0.0;
            double Q_sol_day = 0.0;
            double fL_C_m = 0.0;
            double D_use_tj = this.TermotehnickiSustav.Zona.ZonaD_use_tj;
            for (int i = 0; i < 12; i++)
            {
                fQ_int = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_int_day;
                Q_sol_day = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.Q_sol_day[i];
                fL_C_m = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m[i];
                returnValue[i] = (fQ_int + Q_sol_day) * D_use_tj / 7.0 * fL_C_m;
            }

            return returnValue;
        }
        /// <summary>
        /// Sums nine auxiliary electricity terms per month. An absent subsystem contributes the
        /// zeros of its preallocated array. Arrays taken from subsystems are only read, because the
        /// sum goes into a new array.
        /// </summary>
        private double[] Izracunaj_W_Ve_aux(PodsustavPredajeGViK predajaGVIK, 
                                            PodsustavPredajeHladenja predaja, 
                                            PodsustavRazvodaZraka razvodZraka, 
                                            PodsustavRazvodaHladenja razvod, 
                                            Klimakomora klimakomora, 
                                            PodsustavProizvodnjeHladenja proizvodnja)
        {
            double[] returnValue = new double[12];

            double[] W_C_dis_aux_GVIK = new double[12];
            double[] W_C_dis_aux_Sobni = new double[12];
            double[] W_Ve_aux_fan_GVIK = new double[12];
            double[] W_Ve_aux_fan_Sobni = new double[12];
            double[] W_C_em_aux_fan_Sobni = new double[12];
            double[] W_C_em_aux_fan_GVIK = new double[12];
            double[] W_C_aux_cond = new double[12];
            double[] W_C_Ve_aux_mh = new double[12];
            double[] W_Ve_aux_hru = new double[12];
            double[] W_Ve_aux_rot = new double[12];

            if (razvod != null)
            {
                W_C_dis_aux_Sobni = razvod.W_C_dis_aux_m;
            }
            if (razvodZraka != null)
            {
                W_Ve_aux_fan_GVIK = razvodZraka.W_Ve_aux_fan_C;
                W_C_dis_aux_GVIK = razvodZraka.W_C_dis_aux_m;
            }

            if (klimakomora != null)
            {
                W_C_Ve_aux_mh = klimakomora.W_C_Ve_aux_mh;
                W_Ve_aux_hru = klimakomora.W_Ve_aux_hru_C;
                W_Ve_aux_rot = klimakomora.W_Ve_aux_rot_C;
            }      

            if (predaja != null)
            {
                W_C_em_aux_fan_Sobni = predaja.W_C_em_aux_fan_m;
            }

            if (predajaGVIK != null)
            {
                W_C_em_aux_fan_GVIK = predajaGVIK.W_C_em_aux_fan_m;
            }

            if (proizvodnja != null)
            {
                for (int i = 0; i < 12; i++)
                {
                    // Condenser auxiliary energy summed over every gas, absorption and electric
                    // generator of the production subsystem.
                    foreach (PodsustaviProizvodnje.RashladniUredaji.PlinskiGeneratorHladenja g in proizvodnja.PlinskiGeneratori)
                    {
                        W_C_aux_cond[i] += g.W_C_aux_cond_m[i];
                    }
                    foreach (PodsustaviProizvodnje.RashladniUredaji.ApsorpcijskiGeneratorHladenja g in proizvodnja.ApsorpcijskiGeneratori)
                    {
                        W_C_aux_cond[i] += g.W_C_aux_cond_m[i];
                    }
                    foreach (PodsustaviProizvodnje.RashladniUredaji.ElektricniGeneratorHladenja g in proizvodnja.ElektricniGeneratori)
                    {
                        W_C_aux_cond[i] += g.W_C_aux_cond_m[i];
                    }
                }
            }
            
            for (int i = 0; i < 12; i++)
            {
                returnValue[i] = W_C_em_aux_fan_GVIK[i] + W_C_dis_aux_Sobni[i] + W_C_dis_aux_GVIK[i] + W_Ve_aux_fan_GVIK[i] + W_C_em_aux_fan_Sobni[i] + W_C_aux_cond[i] + W_C_Ve_aux_mh[i] + W_Ve_aux_hru[i] + W_Ve_aux_rot[i] ;
            }

            return returnValue;
        }
        /// <summary>
        /// Finds PTV distribution, production and tank through the PTV system when one exists,
        /// otherwise through the heating system, so a PTV system takes precedence. Each source's
        /// monthly recoverable loss is weighted toward cooling time and multiplied by L_C_m over
        /// the month's day count. Sources that are not found add nothing.
        /// </summary>
        private double[] Izracunaj_Q_W_ls_rbl_m(SustavPripremePTV sustavPripremePTV, SustavGrijanja sustavGrijanja)
        {
            double[] returnValue = new double[12];
            PodsustavRazvodaPTV podsustavRazvodaPTV = null;
            PodsustavProizvodnje podsustavProizvodnje = null;
            AkumulacijskiSpremnikToplineGeneric podsustavSpremnikaToplineZaPTV = null;

            if (sustavPripremePTV != null)
            {
                podsustavRazvodaPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvodPTV => razvodPTV.SustavPripremePTV == sustavPripremePTV);
                podsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(proizvodnja => proizvodnja.SustavPripremePTV == sustavPripremePTV);
                // Only tanks of type 1 count here. A null Find result stays null after the cast.
                podsustavSpremnikaToplineZaPTV = (AkumulacijskiSpremnikToplinePTV)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().Find(spremnik => spremnik.SustavPripremePTV == sustavPripremePTV && spremnik.TipPodsustavaSpremnika == 1);
            }
            else if (sustavGrijanja != null)
            {
                podsustavRazvodaPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvodPTV => razvodPTV.SustavGrijanja == sustavGrijanja);
                podsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(proizvodnja => proizvodnja.SustavGrijanja == sustavGrijanja);
                podsustavSpremnikaToplineZaPTV = (AkumulacijskiSpremnikToplinePTV)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().Find(spremnik => spremnik.SustavGrijanja == sustavGrijanja && spremnik.TipPodsustavaSpremnika == 1);
            }

            float[] T_d_H = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_C_m = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m;

            double Q_W_dis_rbl_m_kor = 0.0;
            double Q_W_dis_rbl_nc_m_kor = 0.0;
            double Q_W_dis_rbl_col_m_kor = 0.0;
            double Q_W_gen_ls_rbl_m_kor = 0.0;
            double Q_W_st_rbl_m_kor = 0.0;
            float D_C_m;
            for (int i = 0; i < 12; i++)
            {
                // The month's day count comes from MjesecCollection, with index i as the month.
                D_C_m = MjesecCollection.Instance[i].BrojDana;

                if (podsustavRazvodaPTV != null)
                {
                    float T_H_C_sum_m_f = T_d_H[i] + T_d_C[i];
                    // T_w falls back to T_d_H + T_d_C when it is not positive. The ratio T_d_C /
                    // T_w is then limited to [0, 1]; for example, 8 and 16 give 0.5.
                    double T_w_temp = podsustavRazvodaPTV.T_w > 0 ? podsustavRazvodaPTV.T_w : T_H_C_sum_m_f;
                    float chi_C_m_f = SharedGlobals.SetNumberInInterval(T_d_C[i] / (float)T_w_temp, 0, 1);
                    // Example: 100 kWh with T_d_C 6, L_C_m 15 and 30 days gives 100 * 0.25 * 0.5 =
                    // 12.5 kWh. The Q_W_dis_rbl_col_m part uses the limited ratio instead of T_d_C
                    // / 24.
                    Q_W_dis_rbl_nc_m_kor = podsustavRazvodaPTV.Q_W_dis_rbl_nc_m[i] * (T_d_C[i] / 24f) * (L_C_m[i] / D_C_m);
                    Q_W_dis_rbl_col_m_kor = podsustavRazvodaPTV.Q_W_dis_rbl_col_m[i] * chi_C_m_f * (L_C_m[i] / D_C_m);

                    Q_W_dis_rbl_m_kor = Q_W_dis_rbl_nc_m_kor + Q_W_dis_rbl_col_m_kor;
                    returnValue[i] += Q_W_dis_rbl_m_kor;
                }

                

                if (podsustavProizvodnje != null)
                {
                    float T_H_C_sum_m = (T_d_H[i] + T_d_C[i]);
                    // Production losses are weighted by T_d_C's share of T_d_H + T_d_C, or by 0
                    // when both are zero. For example, 6 and 18 give 0.25.
                    Q_W_gen_ls_rbl_m_kor = podsustavProizvodnje.Q_W_gen_ls_rbl_m_zaHladjenje[i] * (T_H_C_sum_m > 0 ? T_d_C[i] / T_H_C_sum_m : 0f) * (L_C_m[i] / D_C_m);
                    returnValue[i] += Q_W_gen_ls_rbl_m_kor;
                }
                if (podsustavSpremnikaToplineZaPTV != null)
                {
                    // Tank losses use the same T_d_C / 24 weighting as the Q_W_dis_rbl_nc_m part.
                    Q_W_st_rbl_m_kor = podsustavSpremnikaToplineZaPTV.Q_st_rbl_m[i] * (T_d_C[i] / 24f) * (L_C_m[i] / D_C_m);
                    returnValue[i] += Q_W_st_rbl_m_kor;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Uses the same system selection and weighting as Izracunaj_Q_W_ls_rbl_m, applied to the
        /// auxiliary recoverable energy of PTV distribution and production. No tank term enters
        /// this sum.
        /// </summary>
        private double[] Izracunaj_Q_W_aux_ls_rbl_m(SustavPripremePTV sustavPripremePTV, SustavGrijanja sustavGrijanja)
        {
            double[] returnValue = new double[12];
            PodsustavRazvodaPTV podsustavRazvodaPTV = null;
            PodsustavProizvodnje podsustavProizvodnje = null;
            if (sustavPripremePTV != null)
            {
                podsustavRazvodaPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvodPTV => razvodPTV.SustavPripremePTV == sustavPripremePTV);
                podsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(proizvodnja => proizvodnja.SustavPripremePTV == sustavPripremePTV);
                AkumulacijskiSpremnikToplineGeneric podsustavSpremnikaToplineZaPTV = (AkumulacijskiSpremnikToplinePTV)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().Find(spremnik => spremnik.SustavPripremePTV == sustavPripremePTV && spremnik.TipPodsustavaSpremnika == 1);
            }
            else if (sustavGrijanja != null)
            {
                podsustavRazvodaPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvodPTV => razvodPTV.SustavGrijanja == sustavGrijanja);
                podsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(proizvodnja => proizvodnja.SustavGrijanja == sustavGrijanja);
                AkumulacijskiSpremnikToplineGeneric podsustavSpremnikaToplineZaPTV = (AkumulacijskiSpremnikToplinePTV)AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().Find(spremnik => spremnik.SustavGrijanja == sustavGrijanja && spremnik.TipPodsustavaSpremnika == 1);
            }

            float[] T_d_H = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_H;
            float[] T_d_C = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.T_d_C;
            float[] L_C_m = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m;

            double Q_W_dis_aux_rbl_m_kor = 0.0;
            double Q_W_gen_aux_rbl_m_kor = 0.0;

            float D_C_m;
            for (int i = 0; i < 12; i++)
            {
                D_C_m = MjesecCollection.Instance[i].BrojDana;

                if (podsustavRazvodaPTV != null)
                {
                    float T_H_C_sum_m_f = T_d_H[i] + T_d_C[i];
                    double T_w_temp = podsustavRazvodaPTV.T_w > 0 ? podsustavRazvodaPTV.T_w : T_H_C_sum_m_f;
                    float chi_C_m_f = SharedGlobals.SetNumberInInterval(T_d_C[i] / (float)T_w_temp, 0, 1);
                    // Distribution's auxiliary part uses only the limited T_d_C / T_w ratio,
                    // without the T_d_C / 24 factor.
                    Q_W_dis_aux_rbl_m_kor = podsustavRazvodaPTV.Q_W_dis_aux_rbl_m[i] * chi_C_m_f * (L_C_m[i] / D_C_m);
                    returnValue[i] += Q_W_dis_aux_rbl_m_kor;
                }

                if (podsustavProizvodnje != null)
                {
                    Q_W_gen_aux_rbl_m_kor = podsustavProizvodnje.Q_W_gen_aux_rbl_m[i] * (T_d_H[i] + T_d_C[i] > 0 ? T_d_C[i] / (T_d_H[i] + T_d_C[i]) : 0f) * (L_C_m[i] / D_C_m);
                    returnValue[i] += Q_W_gen_aux_rbl_m_kor;
                }
            }
            return returnValue;
        }
        #region Ventilacija
        /// <summary>
        /// Za svaki mjesec iz satnih vrijednosti sheme mehaničke ventilacije računa dnevne i mjesečne
        /// energije grijača, hladnjaka i ovlaživača.
        /// </summary>
        private void Azuriraj_Q_heater_cool_steam()
        {
            // Hourly profiles are indexed [month][hour], and each month's row must hold at least
            // 24 values.
            float[][] q_heater_satni = this.TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_heater_Satni;
            float[][] q_cool_satni = this.TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_cool_Satni;
            float[][] q_steam_satni = this.TermotehnickiSustav.Ventilacija.MehanickaVentilacija.ShemaProracun.Q_steam_Satni;
            float[] L_H_m = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            float[] L_C_m = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m;

            float D_use_tj = this.TermotehnickiSustav.PotrebnaEnergija.Zona.ZonaD_use_tj;
            Mjesec mjesec;
            for (int i = 0; i < 12; i++)
            {
                mjesec = MjesecCollection.Instance[i];

                // The heater and steam use the heating period L_H_m, while the cooler uses L_C_m.
                Q_heater_day[i] = Izracunaj_Q_heater_day(q_heater_satni[i]);
                Q_heater_m[i] = Izracunaj_Q_heater_m(Q_heater_day[i], D_use_tj, L_H_m[i], mjesec.BrojDana);

                Q_cool_day[i] = Izracunaj_Q_cool_day(q_cool_satni[i]);
                Q_cool_m[i] = Izracunaj_Q_cool_m(Q_cool_day[i], D_use_tj, L_C_m[i], mjesec.BrojDana);

                Q_steam_day[i] = Izracunaj_Q_steam_day(q_steam_satni[i]);
                Q_steam_m[i] = Izracunaj_Q_steam_m(Q_steam_day[i], D_use_tj, L_H_m[i], mjesec.BrojDana);
            }
        }

        /// <summary>
        /// Sums the 24 hourly values in float. A result that NumberIsValid rejects becomes 0.
        /// </summary>
        private double Izracunaj_Q_heater_day(float[] q_heater_satni)
        {
            float fReturnValue = 0.0f;

            for (int i = 0; i < 24; i++)
            {
                fReturnValue += q_heater_satni[i];
            }

            if (!SharedGlobals.NumberIsValid(fReturnValue)) fReturnValue = 0;
            return fReturnValue;
        }

        /// <summary>
        /// Same summation and validity rule as the heater, applied to cooler values.
        /// </summary>
        private double Izracunaj_Q_cool_day(float[] q_cool_satni)
        {
            float fReturnValue = 0.0f;

            for (int i = 0; i < 24; i++)
            {
                fReturnValue += q_cool_satni[i];
            }

            if (!SharedGlobals.NumberIsValid(fReturnValue)) fReturnValue = 0;
            return fReturnValue;
        }

        /// <summary>
        /// Same summation and validity rule, applied to steam values.
        /// </summary>
        private double Izracunaj_Q_steam_day(float[] q_steam_satni)
        {
            float fReturnValue = 0.0f;

            for (int i = 0; i < 24; i++)
            {
                fReturnValue += q_steam_satni[i];
            }

            if (!SharedGlobals.NumberIsValid(fReturnValue)) fReturnValue = 0;
            return fReturnValue;
        }

        /// <summary>
        /// Izračun mjesečne energije grijača ventilacije [kWh].
        /// </summary>
        private double Izracunaj_Q_heater_m(double q_heater_day, float d_use_tj, float l_H_m, int d)
        {
            double returnValue = 0.0f;

            // (l_H_m / d) * d cancels apart from rounding, so the result is day energy * d_use_tj
            // / 7 * l_H_m. For example, 24 * 5 / 7 * 20 = 342.86 kWh.
            returnValue = q_heater_day * (d_use_tj / 7f) * (l_H_m / d) * d;

            if (!SharedGlobals.NumberIsValid(returnValue)) returnValue = 0;
            return returnValue;
        }

        /// <summary>
        /// Same formula as the heater, with L_C_m as the period.
        /// </summary>
        private double Izracunaj_Q_cool_m(double q_cool_day, float d_use_tj, float l_C_m, int d)
        {
            double returnValue = 0.0f;

            returnValue = q_cool_day * (d_use_tj / 7f) * (l_C_m / d) * d;

            if (!SharedGlobals.NumberIsValid(returnValue)) returnValue = 0;
            return returnValue;
        }

        /// <summary>
        /// Same formula as the heater, including the L_H_m period.
        /// </summary>
        private double Izracunaj_Q_steam_m(double q_steam_day, float d_use_tj, float l_H_m, int d)
        {
            double returnValue = 0.0f;

            returnValue = q_steam_day * (d_use_tj / 7f) * (l_H_m / d) * d;

            if (!SharedGlobals.NumberIsValid(returnValue)) returnValue = 0;
            return returnValue;
        }

        /// <summary>
        /// Daily sum of 24 hourly values times l_m, without the use-days factor that the other
        /// monthly methods apply.
        /// </summary>
        private double IzracunajMjesecneVrijednosti(float[] satniPodaci, float l_m)
        {
            double returnValue = 0.0;

            for (int i = 0; i < 24; i++)
            {
                returnValue += satniPodaci[i];
            }
            returnValue *= l_m;

            if (!SharedGlobals.NumberIsValid(returnValue)) returnValue = 0;
            return returnValue;
        }


        #endregion

        /// <summary>
        /// Nothing is compared with fewer than two records, so it returns false. From two records
        /// on it stops at maxBrojIteracija, 100 by default, or when the annual production input of
        /// the last two records differs by less than 0.01, e.g. 10000.000 versus 10000.005.
        /// </summary>
        private static bool ZaustaviIteracije(List<IteracijaProracunaHladenja> iteracije, int maxBrojIteracija = 100)
        {
            bool returnValue = false;

            int brojRedaka = iteracije.Count;
            double razlikaQ = 0.0;

            if (brojRedaka > 1)
            {
                if (brojRedaka >= maxBrojIteracija)
                {
                    returnValue = true;
                }
                else
                {
                    razlikaQ = IzracunajRazlikuQ_C_gen_in(iteracije);

                    if (razlikaQ < 0.01)
                    {
                        returnValue = true;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Funkcija izračunava razliku potrebne energije od prethodne iteracije. Koristi se za kriterij kada zaustaviti iteraciju.
        /// </summary>
        private static double IzracunajRazlikuQ_C_gen_in(List<IteracijaProracunaHladenja> iteracije)
        {
            double razlikaQ = 0.0;
            double pomocnaS1 = 0.0;
            double pomocnaS2 = 0.0;

            int brojRedaka = iteracije.Count;

            // Annual totals of the newest and the previous record, taken through
            // SharedGlobals.IzracunajGodisnjuVrijednost. This needs at least two records, which
            // ZaustaviIteracije guarantees before calling.
            pomocnaS1 = SharedGlobals.IzracunajGodisnjuVrijednost(iteracije[brojRedaka - 1].Q_C_gen_in, true);
            pomocnaS2 = SharedGlobals.IzracunajGodisnjuVrijednost(iteracije[brojRedaka - 2].Q_C_gen_in, true);
            razlikaQ = Math.Abs(pomocnaS1 - pomocnaS2);

            // A rejected difference becomes 0, which passes the < 0.01 test and ends the loop.
            if (!SharedGlobals.NumberIsValid(razlikaQ)) razlikaQ = 0;
            return razlikaQ;
        }

        #region NOVO
        /// <summary>
        /// Sobni losses are emission plus distribution plus the (1 - kv) share of production
        /// losses. A null subsystem adds nothing.
        /// </summary>
        private double[] Izracunaj_Q_C_ls_m(PodsustavPredajeHladenja predaja,
                                           PodsustavRazvodaHladenja razvod,
                                           PodsustavProizvodnjeHladenja proizvodnja,
                                           float kv)
        {


            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (predaja != null)
                {
                    returnValue[i] += predaja.Q_C_em_ls_m[i];
                }

                if (razvod != null)
                {
                    returnValue[i] += razvod.Q_C_dis_ls_m[i];
                }

                if (proizvodnja != null)
                {
                    returnValue[i] += proizvodnja.Q_C_gen_ls_m[i] * (1.0f-kv);
                }
            }

            return returnValue;

        }

        /// <summary>
        /// GVIK losses also include air-handling unit losses and take the kv share of production
        /// losses.
        /// </summary>
        private double[] Izracunaj_Q_C_ls_m_GVIK(PodsustavPredajeGViK predajaGVIK,
                                                PodsustavRazvodaZraka razvodZraka,
                                                Klimakomora klimakomora,
                                                PodsustavProizvodnjeHladenja proizvodnja,
                                                float kv)
        {
            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (predajaGVIK != null)
                {
                    returnValue[i] += predajaGVIK.Q_C_em_ls_m[i];
                }

                if (razvodZraka != null)
                {
                    returnValue[i] += razvodZraka.Q_C_dis_ls[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] += klimakomora.Q_C_AHU_ls[i];
                }

                if (proizvodnja != null)
                {
                    returnValue[i] += proizvodnja.Q_C_gen_ls_m[i] * (kv);
                }
            }

            return returnValue;

        }

        /// <summary>
        /// Sobni recoverable losses include the full cooling tank term, which has no GVIK
        /// counterpart.
        /// </summary>
        private double[] Izracunaj_Q_C_ls_rbl_m(PodsustavPredajeHladenja podsustavPredajeHladenja,
                                               PodsustavRazvodaHladenja podsustavRazvodaHladenja,
                                               PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja,
                                               AkumulacijskiSpremnikToplineHladenja podsustavSpremnikaHladenja,
                                               float kv)
        {
            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (podsustavPredajeHladenja != null)
                {
                    returnValue[i] += podsustavPredajeHladenja.Q_C_em_ls_rbl_m[i];
                }

                if (podsustavRazvodaHladenja != null)
                {
                    returnValue[i] += podsustavRazvodaHladenja.Q_C_dis_rbl_m[i];
                }

                if (podsustavProizvodnjeHladenja != null)
                {
                    returnValue[i] += podsustavProizvodnjeHladenja.Q_C_gen_rbl_m[i] * (1.0f-kv);
                }

                if (podsustavSpremnikaHladenja != null)
                {
                    returnValue[i] += podsustavSpremnikaHladenja.Q_st_rbl_m[i];
                }
            }

            return returnValue;

        }

        /// <summary>
        /// GVIK recoverable losses have no emission term. They come only from air distribution, the
        /// air-handling unit and the kv share of production.
        /// </summary>
        private double[] Izracunaj_Q_C_ls_rbl_m_GVIK(PodsustavRazvodaZraka podsustavRazvodaZraka,
                                               Klimakomora klimakomora,
                                               PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja,
                                               float kv)
        {
            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (podsustavRazvodaZraka != null)
                {
                    returnValue[i] += podsustavRazvodaZraka.Q_C_dis_rbl[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] += klimakomora.Q_C_AHU_rbl[i];
                }

                if (podsustavProizvodnjeHladenja != null)
                {
                    returnValue[i] += podsustavProizvodnjeHladenja.Q_C_gen_rbl_m[i] * (kv);
                }
            }

            return returnValue;

        }

        /// <summary>
        /// Sobni auxiliary recoverable energy comes from emission and distribution only; production
        /// adds no term.
        /// </summary>
        private double[] Izracunaj_Q_C_aux_ls_rbl_m(PodsustavPredajeHladenja podsustavPredajeHladenja,
                                               PodsustavRazvodaHladenja podsustavRazvodaHladenja,
                                               PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja,
                                               float kv)
        {
            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (podsustavPredajeHladenja != null)
                {
                    returnValue[i] += podsustavPredajeHladenja.Q_C_em_aux_rbl_m[i];
                }

                if (podsustavRazvodaHladenja != null)
                {
                    returnValue[i] += podsustavRazvodaHladenja.Q_C_dis_aux_rbl_m[i];
                }
            }

            return returnValue;

        }

        /// <summary>
        /// GVIK auxiliary recoverable energy is emission plus three air-handling unit terms plus
        /// air distribution.
        /// </summary>
        private double[] Izracunaj_Q_C_aux_ls_rbl_m_GVIK(PodsustavPredajeGViK predajaGVIK,
                                                   Klimakomora klimakomora,
                                                   PodsustavRazvodaZraka razvodZraka,
                                                   PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja,
                                                   float kv)
        {
            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (predajaGVIK != null)
                {
                    returnValue[i] += predajaGVIK.Q_C_em_aux_rbl_m[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] +=  klimakomora.Q_Ve_aux_rot_rbl_C[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] += klimakomora.Q_Ve_aux_hru_rbl_C[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] += klimakomora.Q_C_mh_aux_rbl[i];
                }

                if (razvodZraka != null)
                {
                    returnValue[i] += razvodZraka.Q_C_dis_aux_rbl_m[i];
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Sobni recovered auxiliary energy comes from emission and distribution.
        /// </summary>
        private double[] Izracunaj_Q_C_aux_rvd_m(PodsustavPredajeHladenja podsustavPredaje, 
                                                PodsustavRazvodaHladenja podsustavRazvoda, 
                                                PodsustavProizvodnjeHladenja podsustavProizvodnje)
        { 
            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (podsustavPredaje != null)
                {
                    returnValue[i] += podsustavPredaje.Q_C_em_aux_rvd_m[i];
                }

                if (podsustavRazvoda != null )
                {
                    returnValue[i] += podsustavRazvoda.Q_C_dis_aux_rvd_m[i];
                }
            }

            return returnValue;
        }

        /// <summary>
        /// GVIK recovered auxiliary energy sums six terms from emission, air distribution and the
        /// air-handling unit.
        /// </summary>
        private double[] Izracunaj_Q_C_aux_rvd_m_GVIK(PodsustavPredajeGViK predajaGVIK,
                                                PodsustavRazvodaZraka razvodZraka,
                                                Klimakomora klimakomora)
        {
            double[] returnValue = new double[12];

            for (int i = 0; i < 12; i++)
            {
                if (predajaGVIK != null)
                {
                    returnValue[i] += predajaGVIK.Q_C_em_aux_rvd_m[i];
                }

                if (razvodZraka != null)
                {
                    returnValue[i] += razvodZraka.Q_Ve_aux_fan_rvd_C[i];
                }

                if (razvodZraka != null)
                {
                    returnValue[i] += razvodZraka.Q_C_dis_aux_rvd_m[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] += klimakomora.Q_Ve_aux_hru_rvd_C[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] += klimakomora.Q_C_mh_aux_rvd[i];
                }

                if (klimakomora != null)
                {
                    returnValue[i] += klimakomora.Q_Ve_aux_rot_rvd_C[i];
                }
            }

            return returnValue;
        }

        /// <summary>
        /// A gamma of 1 gives a_C / (a_C + 1), e.g. 0.5 for a_C 1. Other positive values use (1 -
        /// gamma^-a) / (1 - gamma^-(a+1)); for example, gamma 2 and a_C 1 give 0.5 / 0.75 = 0.667.
        /// Negative gamma gives 1, and exactly 0 leaves 0. The caller never passes a negative
        /// gamma, because Izracunaj_Gama_C maps negatives to 1000.
        /// </summary>
        private float Izracunaj_Eta_rvd(float gama_C, float a_C)
        {
            float returnValue = 0f;

            if (gama_C == 1f)
            {
                returnValue = a_C / (a_C + 1.0f);
            }
            else if (gama_C > 0 && gama_C != 1f)
            {
                returnValue = (1.0f - (float)Math.Pow(gama_C, (-a_C))) / (1.0f - (float)Math.Pow(gama_C, (-(a_C + 1.0f))));
            }
            else if (gama_C < 0)
            {
                returnValue = 1f;
            }

            if (!SharedGlobals.NumberIsValid(returnValue)) returnValue = 0;
            return returnValue;
        }

        /// <summary>
        /// Computed as (gains - net losses + heating and PTV term) / transfer; for example, (1000 -
        /// 200 + 100) / 450 = 2.0. A negative ratio becomes 1000, which puts the utilisation factor
        /// near 1 (0.999 for a_C 1). A result that NumberIsValid rejects becomes 0, which gives a
        /// factor of 0.
        /// </summary>
        private double Izracunaj_Gama_C(double q_C_gn, double q_C_ht, double q_ls_rbl, double q_aux_ls_rbl)
        {
            double returnValue = 0.0;

            returnValue = (q_C_gn - q_ls_rbl + q_aux_ls_rbl) / q_C_ht;
            if (returnValue < 0) returnValue = 1000.0;

            if (!SharedGlobals.NumberIsValid(returnValue)) returnValue = 0.0;
            return returnValue;
        }

        #endregion

        /// <summary>
        /// Operating hours are t_v_mech * d_use_tj / 7 * l_m; for example, 10 * 5 / 7 * 20 =
        /// 142.86.
        /// </summary>
        private float Izracunaj_T_uk(float t_v_mech, float d_use_tj, float l_m)
        {
            float returnValue = (t_v_mech * d_use_tj / 7.0f) * l_m;

            if (!SharedGlobals.NumberIsValid(returnValue)) returnValue = 0;
            return returnValue;
        }

        /// <summary>
        /// Writes into the existing T_uk_C array element by element, so an array reference handed
        /// out earlier shows the new values.
        /// </summary>
        private void Azuriraj_T_uk()
        {
            float D_use_tj = this.TermotehnickiSustav.Zona.ZonaD_use_tj;
            float[] L_C_m = this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m;
            for (int i = 0; i < 12; i++)
            {
                T_uk_C[i] = Izracunaj_T_uk(this.TermotehnickiSustav.Ventilacija.Tv_mech_C[i], D_use_tj, L_C_m[i]);
            }
        }
        #endregion

        #region Event Responses for Changed Proracuni (Dependencies)

        /// <summary>
        /// Recalculates when the owning technical system itself reports a change.
        /// </summary>
        private void TermotehnickiSustav_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && sender as TermotehnickiSustav == this.TermotehnickiSustav)
            {
                AzurirajProracun();
            }
        }

        /// <summary>
        /// Each subsystem handler recalculates only when the sender's SustavHladenja is this
        /// instance.
        /// </summary>
        private void PodsustavPredajeHladenjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as PodsustavPredajeHladenja).SustavHladenja == this)
            {
                AzurirajProracun();
            }
        }

        private void PodsustavPredajeGViKCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as PodsustavPredajeGViK).SustavHladenja == this)
            {
                AzurirajProracun();
            }
        }

        private void PodsustavRazvodaHladenjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as PodsustavRazvodaHladenja).SustavHladenja == this)
            {
                AzurirajProracun();
            }
        }

        private void PodsustavProizvodnjeCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as PodsustavProizvodnjeHladenja).SustavHladenja == this)
            {
                AzurirajProracun();
            }
        }

        /// <summary>
        /// Air distribution and air-handling unit events also check for a non-null SustavHladenja
        /// before comparing it.
        /// </summary>
        private void PodsustavRazvodaZrakaCollection_ProracunChanged(object sender, EventArgs e)
        {
            PodsustavRazvodaZraka prz = (sender as PodsustavRazvodaZraka);
            if (sender != null && prz.SustavHladenja != null && prz.SustavHladenja == this)
            {
                AzurirajProracun();
            }
        }

        private void AkumulacijskiSpremnikToplineGeneric_Collection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as AkumulacijskiSpremnikToplineGeneric).SustavHladenja == this)
            {
                AzurirajProracun();
            }
        }

        private void KlimakomoraCollection_ProracunChanged(object sender, EventArgs e)
        {
            Klimakomora klimakomora = (sender as Klimakomora);
            if (sender != null && klimakomora.SustavHladenja != null && klimakomora.SustavHladenja == this)
            {
                AzurirajProracun();
            }
        }

        /// <summary>
        /// Demand events match on zone rather than technical system, so every cooling system whose
        /// technical system is in that zone recalculates.
        /// </summary>
        private void PotrebnaEnergijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as Proracuni.PotrebnaEnergija.PotrebnaEnergija).Zona == this.TermotehnickiSustav.Zona)
            {
                AzurirajProracun();
            }
        }

        private void PotrebnaEnergijaPTV_Collection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as Proracuni.PotrebnaEnergija.PTV.PotrebnaEnergijaPTV).Zona == this.TermotehnickiSustav.Zona)
            {
                AzurirajProracun();
            }
        }

        /// <summary>
        /// Heating and PTV system events match on the shared technical system, the same link the
        /// calculation uses to find them.
        /// </summary>
        private void SustavGrijanjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as SustavGrijanja).TermotehnickiSustav == this.TermotehnickiSustav)
            {
                AzurirajProracun();
            }
        }

        private void SustavPripremePTVCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender as SustavPripremePTV).TermotehnickiSustav == this.TermotehnickiSustav)
            {
                AzurirajProracun();
            }
        }

        #endregion
    }
}
