/*
 * Keeps one zone's energy-need figures, backed by a row in the PotrebneEnergije table: the time
 * constants Tau_H and Tau_C, the factors A_H and A_C derived from them, and the lighting energy
 * E_L summed from the zone's lighting entries. Every instance subscribes to change events from
 * heat-loss and heat-gain collections, zones and zone collections. Only the instance whose zone is
 * the active zone turns such an event into a recalculation. The recalculation runs
 * AzurirajProracun, which must compute tau before a, then clears SatniProracunAzuriran and raises
 * ProracunChanged for listeners. Nested StringConverter classes supply the property-grid
 * drop-downs and summary texts for the display properties.
 */
using Basics;
using DataBase;
using Proracuni.ToplinskiDobici;
using Proracuni.Zone;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;
using Proracuni.ToplinskiGubici;
using Proracuni.TransmisijskiGubici;
using Proracuni.SustaviRasvjete;

namespace Proracuni.PotrebnaEnergija
{
    /// <summary>
    /// Implements IUnsubscribe so that owners can detach the event handlers before the object is
    /// dropped or deleted.
    /// </summary>
    public class PotrebnaEnergija : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// The numeric prefixes make the property grid's alphabetical category sort show basics
        /// first, then the hourly method, then lighting.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catEnergijaZaRasvjetu = "03. Energija za rasvjetu";
        public const string catSatnaMetoda = "02. Jednostavna satna metoda";

        #region Polja

        private int _id;
        private Zona _zona;
        /// <summary>
        /// Constant of the a-factor formula, exposed read-only through A_0; with _tau_0 it gives a
        /// = 1 + tau / 15.
        /// </summary>
        private float _a_0 = 1;
        /// <summary>
        /// Reference time constant in hours, divisor in Izracunaj_a.
        /// </summary>
        private float _tau_0 = 15;

        /// <summary>
        /// Cached sum of the zone's lighting energies, refreshed by Azuriraj_E_L.
        /// </summary>
        private double _e_L;

        /// <summary>
        /// Created lazily by the SatniProracun getter, so it stays null until first read.
        /// </summary>
        private JednostavnaSatnaMetoda _satniProracun;

        private float _tau_H;
        private float _tau_C;
        private float _a_H;
        private float _a_C;

        /// <summary>
        /// Cleared in SetupFields and after every recalculation; nothing in this class sets it to
        /// true.
        /// </summary>
        private bool _satniProracunAzuriran;

        #endregion Polja

        #region Konstruktori

        /// <summary>
        /// Creates a new record for the zone. The zone is assigned before the INSERT is built so
        /// that the IdZone column is filled. The auto-increment id is then read back, and only
        /// after that are the events wired.
        /// </summary>
        public PotrebnaEnergija(Zona zona)
        {
            SetupFields();
            _zona = zona;

            string s = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(s);
            // Assigned to the field, not the Id property, so no PropertyValueChanged is raised
            // during construction.
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();
            // Unlike the two loading constructors, this one validates at once, so a fresh object
            // starts with a current error list.
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads by primary key. If no row matches, the object keeps only the SetupFields defaults
        /// and has no zone.
        /// </summary>
        public PotrebnaEnergija(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PotrebneEnergije WHERE Id = '" + Id + "'");

            if (dr.Read())
            {
                FillObject(dr);
            }

            // The reader is closed here because it is opened by this constructor; the constructor
            // that takes a reader leaves closing to its caller.
            dr.Close();

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Fills from a reader the caller has already positioned on a row, for bulk loading of many
        /// records.
        /// </summary>
        public PotrebnaEnergija(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        #endregion Konstruktori

        #region Metode

        #region Database

        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Logika.InitializeObject maps the reader's columns onto this object; any failure
                // is rethrown unchanged to the constructor's caller.
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region IDatabaseObject

        /// <summary>
        /// Detaches all handlers first, so the deleted object no longer reacts to events, then
        /// deletes its row.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion IDatabaseObject
        #endregion Database

        #region Private metode

        /// <summary>
        /// Shared first step of all constructors: it names the table that ManageDB uses to build
        /// the INSERT, UPDATE and DELETE statements for this object.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "PotrebneEnergije";

            _satniProracunAzuriran = false;
        }

        /// <summary>
        /// Every external event below funnels into OnProracunChange. ErrorsListChange triggers
        /// revalidation. These registrations keep the object referenced by the event sources until
        /// UnsubscribeEvents runs.
        /// </summary>
        private void SubscribeEvents()
        {
            ProracunChange += PotrebnaEnergija_ProracunChange;
            ToplinskiGubitakCollection.ProracunChanged += ToplinskiGubitakCollection_ProracunChanged;
            ToplinskiDobitakCollection.ProracunChanged += ToplinskiDobitakCollection_ProracunChanged;
            Zona.VrstaZoneChanged += Zona_VrstaZoneChanged;
            Zona.CmChanged += Zona_CmChanged;
            ZonaCollection.ObujamGrijanogProstoraChanged += ZonaCollection_ObujamGrijanogProstoraChanged;
            ZonaCollection.PlostinaKorisnePovrsinaChanged += ZonaCollection_PlostinaKorisnePovrsinaChanged;
            Zona.VrijemeRadaChanged += Zona_VrijemeRadaChanged;

            ErrorsListChange += PotrebnaEnergija_ErrorsListChange;
        }

        /// <summary>
        /// Removes the same nine handlers that SubscribeEvents adds, so calling it once per
        /// subscription leaves nothing attached.
        /// </summary>
        public void UnsubscribeEvents()
        {
            ToplinskiGubitakCollection.ProracunChanged -= ToplinskiGubitakCollection_ProracunChanged;
            ToplinskiDobitakCollection.ProracunChanged -= ToplinskiDobitakCollection_ProracunChanged;
            Zona.VrstaZoneChanged -= Zona_VrstaZoneChanged;
            Zona.CmChanged -= Zona_CmChanged;
            ZonaCollection.ObujamGrijanogProstoraChanged -= ZonaCollection_ObujamGrijanogProstoraChanged;
            ZonaCollection.PlostinaKorisnePovrsinaChanged -= ZonaCollection_PlostinaKorisnePovrsinaChanged;
            Zona.VrijemeRadaChanged -= Zona_VrijemeRadaChanged;

            ProracunChange -= PotrebnaEnergija_ProracunChange;
            ErrorsListChange -= PotrebnaEnergija_ErrorsListChange;
        }

        #region Handleri

        #region Satna metoda

        #region Mjesečna metoda

        private event EventHandler _tehnickiPropisChanged;

        public event EventHandler TehnickiPropisChanged
        {
            add { _tehnickiPropisChanged += value; }
            remove { _tehnickiPropisChanged -= value; }
        }

        #endregion Mjesečna metoda

        /// <summary>
        /// Private trigger: raising it runs PotrebnaEnergija_ProracunChange, which recalculates.
        /// ProracunChanged is the public notice that follows.
        /// </summary>
        private event EventHandler _proracunChange;

        private event EventHandler ProracunChange
        {
            add { _proracunChange += value; }
            remove { _proracunChange -= value; }
        }

        /// <summary>
        /// Raised to nobody while the application state is Loading, so no recalculation runs while
        /// data is being read in.
        /// </summary>
        private void OnProracunChange()
        {
            if (_proracunChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                _proracunChange(this, null);
            }
        }

        private event EventHandler _proracunChanged;

        public event EventHandler ProracunChanged
        {
            add { _proracunChanged += value; }
            remove { _proracunChanged -= value; }
        }

        /// <summary>
        /// Public so that other code can announce a changed result. It is also suppressed while
        /// loading.
        /// </summary>
        public void OnProracunChanged()
        {
            if (_proracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                _proracunChanged(this, null);
            }
        }

        #endregion Satna metoda

        /// <summary>
        /// The order matters: values are recomputed first, the hourly-method flag is marked stale,
        /// and only then are listeners told. This way they read fresh tau, a and E_L.
        /// </summary>
        private void PotrebnaEnergija_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
            SatniProracunAzuriran = false;
            OnProracunChanged();
        }

        /// <summary>
        /// Every instance gets this notice whatever zone changed. The comparison restricts
        /// recalculation to the object of the active zone. The same guard repeats in the six
        /// handlers below.
        /// </summary>
        private void ToplinskiGubitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) //da se napravi proracun samo za aktivnu zonu, neovisno koja se mijenja!!!
            {
                OnProracunChange();
            }
        }

        private void ToplinskiDobitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) //da se napravi proracun samo za aktivnu zonu, neovisno koja se mijenja!!!
            {
                OnProracunChange();
            }
        }

        private void Zona_VrstaZoneChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) //da se napravi proracun samo za aktivnu zonu, neovisno koja se mijenja!!!
            {
                OnProracunChange();
            }
        }

        private void Zona_CmChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) //da se napravi proracun samo za aktivnu zonu, neovisno koja se mijenja!!!
            {
                OnProracunChange();
            }
        }

        private void ZonaCollection_ObujamGrijanogProstoraChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) //da se napravi proracun samo za aktivnu zonu, neovisno koja se mijenja!!!
            {
                OnProracunChange();
            }
        }

        private void ZonaCollection_PlostinaKorisnePovrsinaChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) //da se napravi proracun samo za aktivnu zonu, neovisno koja se mijenja!!!
            {
                OnProracunChange();
            }
        }

        private void Zona_VrijemeRadaChanged(object sender, EventArgs e)
        {
            if (Zona == SharedGlobals.Instance.ActiveZona as Zona) //da se napravi proracun samo za aktivnu zonu, neovisno koja se mijenja!!!
            {
                OnProracunChange();
            }
        }

        /// <summary>
        /// Reached through OnErrorsListChange in AzurirajProracun. It revalidates and then passes
        /// the change on as ErrorsListChanged.
        /// </summary>
        private void PotrebnaEnergija_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        #endregion Handleri

        #region Satna metoda

        /// <summary>
        /// Time constant in hours: C_m in J/K divided by 3600 gives Wh/K, which is then divided by
        /// the sum of transmission and ventilation coefficients in W/K. Example: c_m = 36,000,000
        /// and h_Tr + h_Ve = 1000 give 10000 / 1000 = 10.
        /// </summary>
        private float Izracunaj_Tau(float c_m, float h_Tr, float h_Ve)
        {
            float tau = 0;

            tau = (c_m / 3600) / (h_Tr + h_Ve);

            // A result that SharedGlobals.NumberIsValid rejects is replaced by 0, so later steps
            // receive 0 instead of it.
            if (!SharedGlobals.NumberIsValid(tau))
            {
                tau = 0;
            }

            return tau;
        }

        /// <summary>
        /// Heating and cooling share the zone's C_m and the average transmission coefficient
        /// Htr_avg. They differ only in the ventilation coefficient, H_Ve_H_os for heating and
        /// H_Ve_C_os for cooling.
        /// </summary>
        private void Azuriraj_Tau()
        {
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(Zona);

            Tau_H = Izracunaj_Tau(Zona.Cm, tg.TransmisijskiGubitak.Htr_avg, tg.Ventilacija.H_Ve_H_os);
            Tau_C = Izracunaj_Tau(Zona.Cm, tg.TransmisijskiGubitak.Htr_avg, tg.Ventilacija.H_Ve_C_os);
        }

        /// <summary>
        /// Example with the defaults a_0 = 1 and tau_0 = 15: tau = 10 gives a = 1 + 10 / 15 ≈
        /// 1.667. tau = 0, including the fallback value, gives a = a_0.
        /// </summary>
        private float Izracunaj_a(float a_0, float tau, float tau_0)
        {
            float a = 0;

            a = a_0 + (tau / tau_0);

            if (!SharedGlobals.NumberIsValid(a))
            {
                a = 0;
            }

            return a;
        }

        /// <summary>
        /// Reads Tau_H and Tau_C, so it must run after Azuriraj_Tau or it would use the values of
        /// the previous recalculation.
        /// </summary>
        private void Azuriraj_a()
        {
            A_H = Izracunaj_a(A_0, Tau_H, Tau_0);
            A_C = Izracunaj_a(A_0, Tau_C, Tau_0);
        }

        #endregion Satna metoda

        /// <summary>
        /// Full recalculation in dependency order: tau, then a, which depends on tau, then lighting
        /// energy, which is independent. It then revalidates and refreshes the error list's
        /// displayed properties.
        /// </summary>
        public void AzurirajProracun()
        {
            Azuriraj_Tau();
            Azuriraj_a();
            Azuriraj_E_L();

            OnErrorsListChange();
            ErrorList.RefreshListProperties();
        }

        private void Azuriraj_E_L()
        {
            E_L = Izracunaj_E_L();
        }

        /// <summary>
        /// Adds E_L over all lighting entries assigned to this zone. With no entries the result is
        /// 0.0.
        /// </summary>
        private double Izracunaj_E_L()
        {
            double E_L = 0.0;
            List<Rasvjeta> rasvjete = RasvjetaCollection.Instance.GetListBy(Zona);

            foreach (Rasvjeta rasvjeta in rasvjete)
            {
                E_L += rasvjeta.E_L;
            }

            return E_L;
        }

        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
        }

        /// <summary>
        /// After the base validation, each error is tagged with the zone name, so lists that
        /// combine several zones show where each error comes from.
        /// </summary>
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();

            foreach (CustomError customError in ErrorList.Lista)
            {
                customError.ErrorSource = Zona.NazivZone;
            }
        }

        /// <summary>
        /// Property-grid drop-down listing the names of all zones. The exclusive flag allows only
        /// listed values.
        /// </summary>
        internal class cmbZona : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;//to make it so you can only select from the list
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = ZonaCollection.Instance.GetIndexedColumn("NazivZone");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Offers the two values "Da" and "Ne" for the string-typed yes/no properties.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;//to make it so you can only select from the list
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = new string[2] { "Da", "Ne" };

                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed choice between the ISO 13790 algorithm and the technical-regulation method.
        /// </summary>
        internal class cmbVrstaProracuna : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;//to make it so you can only select from the list
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] names = new string[2] { "Algoritam HRN EN ISO 13790", "Tehnički propis" };

                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// The list depends on the edited object: the zone's type decides, through ChkStambena,
        /// whether residential or non-residential operating times are offered. The grid's
        /// context.Instance must therefore be a PotrebnaEnergija with a zone.
        /// </summary>
        internal class cmbVrijemeRada : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;//to make it so you can only select from the list
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                bool stambena = ((context.Instance as Proracuni.PotrebnaEnergija.PotrebnaEnergija).Zona.VrstaZone.ChkStambena);

                List<VrijemeRada> vrijemeRadaLista = VrijemeRadaCollection.Instance.GetListByVrstaZone(stambena);

                // Takes the VrstaProstora text of each entry, identified by its Id column, as the
                // displayed names.
                string[] names = VrijemeRadaCollection.Instance.GetIdentifiedColumn<VrijemeRada>("VrstaProstora", vrijemeRadaLista, "Id");
                return new StandardValuesCollection(names);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Shows the hourly method's Q_H_nd_a with two decimals as the collapsed row text. Reading
        /// SatniProracun creates the calculation object if it does not exist yet.
        /// </summary>
        internal class EnergijaZaGrijanjeConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                return String.Format("{0:0.00}", (context.Instance as PotrebnaEnergija).SatniProracun.Q_H_nd_a);
            }
        }

        /// <summary>
        /// An empty summary text leaves the collapsed "Satna metoda" row blank while it can still
        /// be expanded into its sub-properties.
        /// </summary>
        internal class SatnaMetodaConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                return "";
            }
        }

        #endregion Private metode
        #endregion Metode

        #region Propertys

        #region Proračun

        #region Satni
        #endregion Satni

        #endregion Proračun

        #region Za databazu

        /// <summary>
        /// Set only by the constructor and by database loading, hence the private setter and the
        /// read-only attribute.
        /// </summary>
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [DisplayName("#")]
        [Description("Identifikacijski broj potrebne energije.")]
        [PrimaryKey(true, "PotrebneEnergije")]
        [AutoIncrement(true)]
        [DataBase(true)]
        public int Id
        {
            get
            {
                return _id;
            }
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
        /// Changing the zone writes the new IdZone to this object's row at once. Assigning the same
        /// zone writes nothing.
        /// </summary>
        [Browsable(false)]
        public Zona Zona
        {
            get
            {
                return _zona;
            }
            set
            {
                if (_zona != value)
                {
                    _zona = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        /// <summary>
        /// Database view of Zona. The getter gives 0 when no zone is set. The setter resolves the
        /// id through ZonaCollection and goes through the Zona setter, including its UPDATE.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [ForeignKey("Zone", typeof(Zona))]
        public int IdZone
        {
            get
            {
                if (Zona != null)
                {
                    return Zona.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Written by Azuriraj_E_L. Unlike Id and Zona, a change raises no PropertyValueChanged.
        /// </summary>
        [Browsable(false)]
        public double E_L
        {
            get
            {
                return _e_L;
            }
            set
            {
                if (_e_L != value)
                {
                    _e_L = value;
                }
            }
        }

        #endregion Za databazu

        #region Za prikaz

        /// <summary>
        /// Read-only display of the zone name. The cmbZona converter supplies the drop-down, and
        /// the empty string covers the case of no zone.
        /// </summary>
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        [DisplayName("Zona")]
        [DefaultValue("")]
        [Description("Zona kojoj pripada potrebna energija.")]
        [TypeConverter(typeof(cmbZona))]
        public string strZona
        {
            get
            {
                if (Zona != null)
                {
                    return Zona.NazivZone;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Looked up from the collection on each access, not cached.
        /// </summary>
        [Browsable(false)]
        private TransmisijskiGubitak TransmisijskiGubitak
        {
            get
            {
                return TransmisijskiGubitakCollection.Instance.GetObjectByZone(Zona);
            }
        }

        [Browsable(false)]
        public ToplinskiGubitak ToplinskiGubitak
        {
            get
            {
                return ToplinskiGubitakCollection.Instance.GetObjectByZone(Zona);
            }
        }

        /// <summary>
        /// True only when a zone is set, the zone type does not have ChkDo50m set, and the
        /// ProracunManager reports that this calculation is required.
        /// </summary>
        [Browsable(false)]
        public bool ProracunOmogucen
        {
            get
            {
                return (Zona != null && (!Zona.VrstaZone.ChkDo50m && ProracunManager.Instance.ProracunPotrebnaEnergija.PotrebnoRacunatiProracun));
            }
        }

        /// <summary>
        /// The value is stored on the zone, so edits here change the zone's Af and whatever the
        /// zone raises for it.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Af")]
        [DefaultValue("0,00")]
        [Description("Površina kondicionirane (grijane i hlađene) zone računate s vanjskim dimenzijama, A <sub>f</sub> [m<sup>2</sup>].")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrAf
        {
            get
            {
                return Zona.StrAf;
            }
            set
            {
                Zona.StrAf = value;
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("Ve")]
        [DefaultValue("0,00")]
        [Description("Obujam grijanog prostora V<sub>e</sub> [m<sup>3</sup>].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrVe
        {
            get
            {
                return Zona.strObujamGrijanogProstora;
            }
        }

        /// <summary>
        /// Shows the zone's setting through the Da/Ne converter but stays read-only here; it is
        /// changed on the zone itself.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Proračun plošne mase")]
        [DefaultValue("Ne")]
        [Description("Definira da li se automatski određuje klasa zgrade računajući prosječnu masivnost. Ako je \"Ne\" korisnik odabire klasu zgrade.")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(true)]
        public string StrAutoMasivnost
        {
            get
            {
                return Zona.StrAutoMasivnost;
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("m'")]
        [DefaultValue("0,00")]
        [Description("Plošna masa zgrade, m' [kg/m<sup>2</sup>].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrM_crt
        {
            get
            {
                return String.Format("{0:0.00}", Zona.StrM_crt);
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("Masivnost konstrukcije")]
        [DefaultValue("Lagani montažni objekti")]
        [Description("Masivnost konstrukcije.")]
        [ReadOnly(true)]
        public string StrTipPregradnihZidova
        {
            get
            {
                if (Zona.TipPregradnihZidova != null)
                {
                    return Zona.TipPregradnihZidova.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("Cm")]
        [DefaultValue("0,00")]
        [Description("Efektivni toplinski kapacitet, C <sub>m</sub> [J/K].")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrCm
        {
            get
            {
                return String.Format("{0:0.00}", Zona.StrCm);
            }
        }

        [Category(catEnergijaZaRasvjetu)]
        [DisplayName("Ukupna E L")]
        [ShortName("Ukupna E<sub> L</sub>")]
        [DefaultValue("0,00")]
        [Description("Ukupna potrebna energija za rasvjetu [kWh/a].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrUkupnaE_L
        {
            get
            {
                return String.Format("{0:0.00}", E_L);
            }
        }

        /// <summary>
        /// Expandable entry for the hourly method. The getter creates it on first access and hands
        /// it this object as its owner, so it can read tau, a and the zone from here.
        /// </summary>
        [Category(catSatnaMetoda)]
        [DisplayName("Satna metoda")]
        [TypeConverter(typeof(SatnaMetodaConverter))]
        [Description("Jednostavna satna metoda za proračun potrebne energije za grijanje/hlađenje.")]
        [ReadOnly(true)]
        [Browsable(true)]
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        public JednostavnaSatnaMetoda SatniProracun
        {
            get
            {
                if (_satniProracun == null)
                {
                    _satniProracun = new JednostavnaSatnaMetoda(this);
                }

                return _satniProracun;
            }
        }

        /// <summary>
        /// Fixed at 1 and 15 by the field initializers; no setters exist, so these constants change
        /// only in the fields.
        /// </summary>
        [Browsable(false)]
        public float A_0
        {
            get
            {
                return _a_0;
            }
        }

        [Browsable(false)]
        public float Tau_0
        {
            get
            {
                return _tau_0;
            }
        }

        /// <summary>
        /// Stored only by Azuriraj_Tau. The inequality check means that rewriting an equal value
        /// does nothing.
        /// </summary>
        [Browsable(false)]
        public float Tau_H
        {
            get
            {
                return _tau_H;
            }
            set
            {
                if (_tau_H != value)
                {
                    _tau_H = value;
                }
            }
        }

        [Browsable(false)]
        public float Tau_C
        {
            get
            {
                return _tau_C;
            }
            set
            {
                if (_tau_C != value)
                {
                    _tau_C = value;
                }
            }
        }

        /// <summary>
        /// Results of Izracunaj_a for heating and cooling, stored in the same way as the tau
        /// values.
        /// </summary>
        [Browsable(false)]
        public float A_H
        {
            get
            {
                return _a_H;
            }
            set
            {
                if (_a_H != value)
                {
                    _a_H = value;
                }
            }
        }

        [Browsable(false)]
        public float A_C
        {
            get
            {
                return _a_C;
            }
            set
            {
                if (_a_C != value)
                {
                    _a_C = value;
                }
            }
        }

        /// <summary>
        /// Fixed display name of the object type, hidden in every project view listed by the
        /// attributes.
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Potrebna energija"; }
        }

        /// <summary>
        /// Becomes false on every recalculation of this object, so a true value means nothing has
        /// changed since it was last set.
        /// </summary>
        [Browsable(false)]
        public bool SatniProracunAzuriran
        {
            get
            {
                return _satniProracunAzuriran;
            }
            set
            {
                _satniProracunAzuriran = value;
            }
        }

        /// <summary>
        /// Raises PropertyValueChanged without changing a value, so views can re-evaluate which
        /// properties are read-only.
        /// </summary>
        public void HandleReadOnlyProperties()
        {
            OnPropertyValueChanged();
        }

        #endregion Za prikaz
        #endregion Propertys
    }
}
