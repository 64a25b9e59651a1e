/*
 * Models a cooling production subsystem stored in V3_HladenjePodsustaviProizvodnje and linked to a
 * SustavHladenja. It owns three generator collections, ApsorpcijskiGeneratori,
 * ElektricniGeneratori and PlinskiGeneratori, each created on first access. Monthly demand arrives
 * as twelve-element arrays, Q_C_gen_out_Sobni and Q_C_gen_out_GVIK; AzurirajProracun adds them
 * into Q_C_gen_out_m and then recalculates every generator. Naziv and SustavHladenja write their
 * column back to the database when changed. Changes here and in any generator collection are
 * routed into ProracunChanged, gated by global flags and by the iterative-calculation state of the
 * owning TermotehnickiSustav. Constructors either insert a new row or fill the object from an
 * existing one.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;
using Basics;
using DataBase;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    public class PodsustavProizvodnjeHladenja : Logika, IUnsubscribe, IDatabaseObject
    {
        #region Konstantne vrijednosti

        /// <summary>
        /// Value Fi_C_gen returns when none of the three collections holds a generator.
        /// </summary>
        private const double OZNAKA_NEISPRAVNOG_PODATKA = 0.0;

        /// <summary>
        /// Kategorija osnovi podatci
        /// </summary>
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        /// <summary>
        /// Kategorija generatori
        /// </summary>
        private const string catGeneratori = "02. Generatori";
        /// <summary>
        /// Kategorija izlazne energije iz podsustava proizvodnje
        /// </summary>
        private const string catIzlazEnrgPodsPro = "03. Izlazne energije iz podsustava proizvodnje";
        /// <summary>
        /// Kategorija proračun toplinskih gubitaka
        /// </summary>
        private const string catToplGub = "04. Proračun toplinskih gubitaka";
        /// <summary>
        /// Kategorija ulazne energije u podsustav proizvodnje
        /// </summary>
        private const string catUlazEnrgPodsPro = "06. Ulazne energije u podsustav proizvodnje";
        

        #endregion

        #region Privatne varijable

        /// <summary>
        /// Primary key; comes from GetLastInsertedId for new objects and from the database row
        /// otherwise.
        /// </summary>
        private int _id;
        /// <summary>
        /// Owner; TermotehnickiSustav and every event gate that reads it need this to be set.
        /// </summary>
        private SustavHladenja _sustavHladenja;
        private string _naziv;
        /// <summary>
        /// Twelve monthly values, indices 0 to 11; Azuriraj_Q_C_gen_out overwrites its elements in
        /// place instead of replacing the array.
        /// </summary>
        private double[] _q_C_gen_out_m = new double[12];
        private double[] _q_C_gen_out_GVIK = new double[12];
        private double[] _q_C_gen_out_Sobni = new double[12];
        /// <summary>
        /// Stays null until ApsorpcijskiGeneratori is first read.
        /// </summary>
        private Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.ApsorpcijskiGeneratorHladenja_Collection _apsorpcijskiGeneratori;
        private Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.ElektricniGeneratorHladenja_Collection _elektricniGeneratori;
        private Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PlinskiGeneratorHladenja_Collection _plinskiGeneratori;
        private double _Q_C_gen_out_UnutarSezone;
        private double[] _q_C_gen_ls_m = new double[12];
        private double[] _q_C_gen_rbl = new double[12];

        #endregion

        #region IDatabaseObject override

        /// <summary>
        /// dohvat naziva objekta
        /// </summary>
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [Browsable(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Podsustav proizvodnje"; }
        }

        #endregion

        #region Osnovni podaci

        #region Id

        /// <summary>
        /// Dohvat id-a
        /// </summary>
        [DisplayName("#")]
        [Category(PodsustavProizvodnjeHladenja.catOsnovniPodaci)]
        [Description("Identifikacijski broj podsustava proizvodnje")]
        [Browsable(true)]
        [ReadOnly(true)]
        [DataBaseAttribute(true)]
        [AutoIncrementAttribute(true)]
        [DefaultValueAttribute("")]
        [PrimaryKeyAttribute(true)]
        [PropertyOrderAttribute(100)]
        public int Id
        {
            get { return _id; }
            set
            {
                // Unlike Naziv, setting Id writes nothing to the database and raises no event.
                _id = value;
            }
        }

        #endregion

        #region Naziv

        /// <summary>
        /// Dohvat/Postavljanje naziva zahvata
        /// </summary>
        [DisplayName("Naziv")]
        [Category(PodsustavProizvodnjeHladenja.catOsnovniPodaci)]
        [Description("Naziv podsustava proizvodnje")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DataBaseAttribute(true)]
        [DefaultValueAttribute("")]
        [PropertyOrderAttribute(101)]
        public string Naziv
        {
            get
            {
                // SetupFields starts every instance with an empty name, so the default label shows
                // until a name is set; a null name is returned as null.
                if (_naziv == "")
                    return "Podsustav proizvodnje hlađenja";
                else
                    return _naziv;
            }
            set
            {
                // Only a real change acts, so assigning the same name neither raises events nor
                // writes.
                if (_naziv != value)
                {
                    _naziv = value;
                    // This raises the private ProracunChange, whose handler in turn raises the
                    // public ProracunChanged.
                    OnProracunChange();
                    OnPropertyValueChanged();
                    // The field is assigned first, so the update built from this object carries
                    // the new name.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }
        #endregion

        #region Id sustava hladenja

        /// <summary>
        /// Vraća Id SustavHladenja objekta kojem pripada podsustav
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdSustaviHladenja
        {
            get
            {
                // 0 stands for no linked system.
                if (SustavHladenja != null)
                    return SustavHladenja.Id;
                else
                    return 0;
            }
            set
            {
                // The Id is looked up in the shared SustavHladenjaCollection, and the
                // SustavHladenja setter then writes IdSustaviHladenja back.
                SustavHladenja = SustavHladenjaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Dohvat/Postavljanje sustava hladenja s kojim je povezan
        /// </summary>
        [Browsable(false)]
        public SustavHladenja SustavHladenja
        {
            get
            {
                return _sustavHladenja;
            }
            set
            {
                // The comparison is by reference, so assigning the same instance does nothing.
                if (_sustavHladenja != value)
                {
                    _sustavHladenja = value;
                    OnPropertyValueChanged();
                    // The column written is IdSustaviHladenja, whose getter reads the Id of the
                    // system just assigned.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSustaviHladenja"));
                }
            }
        }

        #endregion

        #region Termotehnicki sustav objekta

        /// <summary>
        /// Dohvaca termotehnicki sustav kojem pripada objekt preko povezanog sustava hladenja.
        /// </summary>
        [Browsable(false)]
        public TermotehnickiSustav TermotehnickiSustav
        {
            get
            {
                // Throws when SustavHladenja is null; it is also reached from
                // OnPropertyValueChanged, OnProracunChange and OnProracunChanged.
                return SustavHladenja.TermotehnickiSustav;
            }
        }
        #endregion

        #endregion
        [Browsable(false)]
        public double Fi_C_gen
        {
            get
            {
                // The first ApsorpcijskiGeneratori item wins, then the first ElektricniGeneratori
                // item, then the first PlinskiGeneratori item, else 0.0. Only the first item of a
                // collection counts: two electric generators with 30 and 50 give 30. Each
                // collection reached is created by its getter.
                if (ApsorpcijskiGeneratori.Count > 0)
                    return ApsorpcijskiGeneratori[0].Fi_C_gen;
                else if (ElektricniGeneratori.Count > 0)
                    return ElektricniGeneratori[0].Fi_C_gen;
                else if (PlinskiGeneratori.Count > 0)
                    return PlinskiGeneratori[0].Fi_C_gen;
                else
                    return OZNAKA_NEISPRAVNOG_PODATKA;
            }
        }
        /// <summary>
        /// Kolekcija Apsorpcijskih generatora
        /// </summary>
        [Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.ApsorpcijskiGeneratorHladenja_Collection ApsorpcijskiGeneratori
        {
            get
            {
                // The collection is built with this subsystem as its owner, and its events are
                // hooked up once, at creation; PlinskiGeneratori and ElektricniGeneratori follow
                // the same pattern.
                if (_apsorpcijskiGeneratori == null)
                {
                    _apsorpcijskiGeneratori = new Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.ApsorpcijskiGeneratorHladenja_Collection(this);
                    _apsorpcijskiGeneratori.ObjectAdded += new EventHandler(ApsorpcijskiGeneratori_ObjectAdded);
                    _apsorpcijskiGeneratori.ObjectRemoved += new EventHandler(ApsorpcijskiGeneratori_ObjectRemoved);

                    // Changes inside any generator surface as this subsystem's ProracunChanged.
                    _apsorpcijskiGeneratori.ProracunChanged += new EventHandler(ApsorpcijskiGeneratori_ProracunChanged);
                }
                return _apsorpcijskiGeneratori;
            }
            // Assigning here bypasses the event wiring the getter does for a collection it
            // creates.
            private set
            {
                _apsorpcijskiGeneratori = value;
            }
        }

        /// <summary>
        /// Kolekcija Plinskih generatora
        /// </summary>
        [Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PlinskiGeneratorHladenja_Collection PlinskiGeneratori
        {
            get
            {
                if (_plinskiGeneratori == null)
                {
                    // Same lazy creation and event wiring as ApsorpcijskiGeneratori.
                    _plinskiGeneratori = new Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PlinskiGeneratorHladenja_Collection(this);
                    _plinskiGeneratori.ObjectAdded += new EventHandler(PlinskiGeneratori_ObjectAdded);
                    _plinskiGeneratori.ObjectRemoved += new EventHandler(PlinskiGeneratori_ObjectRemoved);

                    _plinskiGeneratori.ProracunChanged += new EventHandler(PlinskiGeneratori_ProracunChanged);
                }
                return _plinskiGeneratori;
            }
            private set
            {
                _plinskiGeneratori = value;
            }
        }

        /// <summary>
        /// Kolekcija Elektricnih generatora
        /// </summary>
        [Browsable(false)]
        [IdejniProjektVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.ElektricniGeneratorHladenja_Collection ElektricniGeneratori
        {
            get
            {
                if (_elektricniGeneratori == null)
                {
                    // Same lazy creation and event wiring as ApsorpcijskiGeneratori.
                    _elektricniGeneratori = new Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.ElektricniGeneratorHladenja_Collection(this);
                    _elektricniGeneratori.ObjectAdded += new EventHandler(ElektricniGeneratori_ObjectAdded);
                    _elektricniGeneratori.ObjectRemoved += new EventHandler(ElektricniGeneratori_ObjectRemoved);

                    _elektricniGeneratori.ProracunChanged += new EventHandler(ElektricniGeneratori_ProracunChanged);
                }
                return _elektricniGeneratori;
            }
            private set
            {
                _elektricniGeneratori = value;
            }
        }

        /// <summary>
        /// kWh
        /// potrebna rashladna energija generatora hlađenja izračunata u gvik_za_hlađenje
        /// latentna energija se množi s 0.001 jer je u GVIK-hlađenju latentna energija izračunata u Wh (*0.001 -> kWh)
        /// 
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_gen_out_GVIK
        {
            get { return _q_C_gen_out_GVIK; }
            set
            {
                // The setter swaps the array reference; Azuriraj_Q_C_gen_out reads indices 0 to
                // 11, so a replacement needs at least twelve elements.
                if (_q_C_gen_out_GVIK != value)
                {
                    _q_C_gen_out_GVIK = value;
                }
            }
        }

        /// <summary>
        /// kWh
        /// potrebna rashladna energija generatora hlađenja izračunata u računskim prostorima
        /// 
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_gen_out_Sobni
        {
            get { return _q_C_gen_out_Sobni; }
            set
            {
                if (_q_C_gen_out_Sobni != value)
                {
                    // Same rule as Q_C_gen_out_GVIK: at least twelve elements.
                    _q_C_gen_out_Sobni = value;
                }
            }
        }

        /// <summary>
        /// kWh
        /// ukupna mjesečna potrebna rashladna energija sustava hlađenja
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_gen_out_m
        {
            get { return _q_C_gen_out_m; }
            set
            {
                // Replacing this array also changes what Q_C_gen_in_m returns, because that getter
                // returns this property.
                if (_q_C_gen_out_m != value)
                {
                    _q_C_gen_out_m = value;
                }
            }
        }

        /// <summary>
        /// kWh
        /// provedeni gubitci u izmjenjivačima rashladne energije
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_gen_ls_m
        {
            get { return _q_C_gen_ls_m; }
        }

        /// <summary>
        /// kWh
        /// ukupna oslobođena rashladna energija
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_gen_rbl_m
        {
            get { return _q_C_gen_rbl; }
        }

        /// <summary>
        /// kWh
        /// ukupna rashladna energija
        /// </summary>
        [Browsable(false)]
        public double[] Q_C_gen_in_m
        {
            // Returns the same array instance as Q_C_gen_out_m, not a copy, so a write through
            // either is seen by both.
            get { return Q_C_gen_out_m; }
        }

        #region FormEditor

        public class FormEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                // None means the property grid shows no drop-down or dialog button for a property
                // using this editor.
                return UITypeEditorEditStyle.None;
            }

            [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand)]
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Editing is left entirely to the base UITypeEditor.
                return base.EditValue(context, provider, value);
            }
        }

        internal class cmbBool : StringConverter
        {
            #region StringConverter override

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Exclusive: the grid accepts only one of the listed values, not free text.
                return true;
            }

            public override StandardValuesCollection
            GetStandardValues(ITypeDescriptorContext context)
            {
                // The two fixed choices offered in the drop-down.
                string[] values = { "Da", "Ne" };
                return new StandardValuesCollection(values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Turns on the drop-down list for properties using this converter.
                return true;
            }

            #endregion
        }
        #endregion
        /// <summary>
        /// Konstruktor za novi proracun
        /// </summary>
        /// <param name="sustavHladenja">SustavHladenja kojem pripada generator</param>
        public PodsustavProizvodnjeHladenja(SustavHladenja sustavHladenja)
        {
            // SetupFields runs first, so CorrespondingTable and the empty name are in place before
            // the insert is built.
            this.SetupFields();
            // Assigned to the field, not the property, which skips the setter's update statement
            // and events, since the row does not exist yet.
            this._sustavHladenja = sustavHladenja;

            string SQLInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQLInsert);

            // Read straight after the insert so it refers to this row; Id is marked AutoIncrement,
            // so the insert does not supply it.
            this._id = ManageDB.GetLastInsertedId();

            // Subscribed only after the insert, so no change event fires while the row is being
            // created.
            this.SubscribeEvents();

            InitializeErrorList();
            // Only this constructor runs CheckObjectValidity; the loading constructors only
            // initialise the error list.
            this.CheckObjectValidity();
        }

        /// <summary>
        /// Konstruktor za postojeći proracun
        /// </summary>
        /// <param name="Id">Id podsustava proizvodnje za dohvat</param>
        public PodsustavProizvodnjeHladenja(int Id)
        {
            this.SetupFields();

            // If no row matches, the object keeps its SetupFields defaults: Id 0 and an empty
            // name.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
                this.FillObject(dr);
            dr.Close();

            this.SubscribeEvents();

            InitializeErrorList();
        }

        public PodsustavProizvodnjeHladenja(DbDataReader dr)
        {

            this.SetupFields();
            // The caller owns the reader and must have it on a row; it is not closed here.
            FillObject(dr);

            this.SubscribeEvents();

            InitializeErrorList();
        }

        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Fills the properties from the current row; any exception goes to the caller
                // unchanged.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region IUnsubscribe Members

        public void Dispose(object objectToDispose)
        {
            // The generator collections are handled before this subsystem's row is deleted;
            // touching them creates any collection not yet accessed.
            ElektricniGeneratori.Remove();
            PlinskiGeneratori.Remove();
            ApsorpcijskiGeneratori.Remove();

            // Deletes the row of the object passed in, which need not be this instance.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }
        #endregion

        #region Ostale procedure

        /// <summary>
        /// Postavlja osnovnih podataka o objektu
        /// </summary>
        protected virtual void SetupFields()
        {
            // The Id constructor queries this table; it is virtual so derived types can point
            // elsewhere.
            this.CorrespondingTable = "V3_HladenjePodsustaviProizvodnje";
            // The empty name makes the Naziv getter return its default label.
            _naziv = "";
        }


        /// <summary>
        /// Procedura koja omogućava rad event handlera
        /// Vidi se i: SetupFields() u extended classama
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            // The internal ProracunChange is routed to PodsustavProizvodnje_ProracunChange, which
            // raises the public ProracunChanged.
            ProracunChange += new EventHandler(PodsustavProizvodnje_ProracunChange);
        }

        /// <summary>
        /// Privremeno isključuje mogućnost pokretanja event handlera. Ne preporučuje se korištenje.
        /// Vidi se i: SetupEvents() u extended classama.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            // Removing an equal new delegate detaches the handler added in SubscribeEvents; after
            // that, Naziv changes no longer reach ProracunChanged.
            ProracunChange -= new EventHandler(PodsustavProizvodnje_ProracunChange);
        }
        /// <summary>
        /// Azuriranje proracuna podsutava proizvodnje
        /// </summary>
        public void AzurirajProracun()
        {
            // The monthly total is refreshed before any generator is recalculated, so it is
            // current when they run. ElektricniGeneratori, then ApsorpcijskiGeneratori, then
            // PlinskiGeneratori follow.
            Azuriraj_Q_C_gen_out();
            AzurirajProracunElektricnihGeneratora();
            AzurirajProracunApsorpcijskihGeneratora();
            AzurirajProracunPlinskihGeneratora();
        }
        private void Azuriraj_Q_C_gen_out()
        {
            for (int i = 0; i < 12; i++)
            {
                // Element-wise sum into the existing array. For example, Q_C_gen_out_Sobni[0] =
                // 120 and Q_C_gen_out_GVIK[0] = 30 give Q_C_gen_out_m[0] = 150 kWh.
                Q_C_gen_out_m[i] = Q_C_gen_out_Sobni[i] + Q_C_gen_out_GVIK[i];
            }
        }
        private void AzurirajProracunPlinskihGeneratora()
        {
            // An empty collection does nothing; reading the property creates it if needed.
            foreach (PlinskiGeneratorHladenja generator in PlinskiGeneratori)
            {
                generator.AzurirajProracun();
            }
        }

        private void AzurirajProracunApsorpcijskihGeneratora()
        {
            foreach (ApsorpcijskiGeneratorHladenja generator in ApsorpcijskiGeneratori)
            {
                generator.AzurirajProracun();
            }
        }

        private void AzurirajProracunElektricnihGeneratora()
        {
            foreach (ElektricniGeneratorHladenja generator in ElektricniGeneratori)
            {
                generator.AzurirajProracun();
            }
        }

        /// <summary>
        /// Uključuje/Isključuje vidljivost varijabli ovisno o konfiguraciji
        /// Vidi se i: HandleProperties() u extended classama.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
        }
        #endregion
 
        #region Property changes

        private void OnPropertyValueChanged()
        {
            // Suppressed while the owning system runs its iterative calculation, so intermediate
            // changes do not notify.
            if (!TermotehnickiSustav.PokrenutIterativniProracun)
            {
                Logika.OnPropertyValueChanged();
            }
        }


        /// <summary>
        /// Private, so only this class raises and handles it; outside listeners use
        /// ProracunChanged.
        /// </summary>
        private event EventHandler ProracunChange;

        /// <summary>
        /// Pokreće se nakon value promijene u proračunu (konfiguraciji proračuna).
        /// </summary>
        protected void OnProracunChange()
        {
            //razlog za uklanjanje EventsActive() je taj što se ovdje trebaju inicirati i ostali evnt handlejri 
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ShowDatabase && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                // Fires only if there is a subscriber, global events are on, the state is not
                // ShowDatabase, and no iterative calculation is running.
                ProracunChange(this, null);
            }
        }


        /// <summary>
        /// Pokreće se nakon utjecaja na proračun. 
        /// </summary>
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Pokreće se nakon utjecaja na proračun.
        /// </summary>
        public void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ShowDatabase&& !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                // EventArgs is null, so listeners must not read e.
                ProracunChanged(this, null);
            }
        }
        #endregion

        #region Change handlers

        /// <summary>
        /// Trigeriranje ProracunChanged eventa čim se 
        /// </summary>
        /// <param name="sender">Objekt koji je pokrenuo događaj</param>
        /// <param name="e">Argumenti događaja</param>
        private void PodsustavProizvodnje_ProracunChange(object sender, EventArgs e)
        {
            // Bridges the private ProracunChange to the public ProracunChanged, which checks the
            // same gates again.
            OnProracunChanged();
        }

        #region ApsorpcijskiGenerator

        private void ApsorpcijskiGeneratori_ProracunChanged(object sender, EventArgs e)
        {
            // Forwards generator-level changes with the same gating as changes to this subsystem.
            OnProracunChanged();
        }

        private void ApsorpcijskiGeneratori_ObjectRemoved(object sender, EventArgs e)
        {
            OnProracunChanged();
            // HandlePropertiesVisibility has an empty body in this class, so adding or removing a
            // generator here only raises ProracunChanged.
            this.HandlePropertiesVisibility();
        }

        private void ApsorpcijskiGeneratori_ObjectAdded(object sender, EventArgs e)
        {
            OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        #endregion

        #region PlinskiGenerator

        private void PlinskiGeneratori_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private void PlinskiGeneratori_ObjectRemoved(object sender, EventArgs e)
        {
            OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void PlinskiGeneratori_ObjectAdded(object sender, EventArgs e)
        {
            OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        #endregion

        #region ElektricniGenerator

        private void ElektricniGeneratori_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private void ElektricniGeneratori_ObjectRemoved(object sender, EventArgs e)
        {
            OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void ElektricniGeneratori_ObjectAdded(object sender, EventArgs e)
        {
            OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        #endregion

        #endregion
    }
}
