/*
 * Keeps a database row that links a zone to a primary energy carrier and works out the yearly CO2
 * emission as delivered energy multiplied by the carrier's CO2 factor. The zone and carrier are
 * held as objects but saved through IdZona and IdEnergenti. The setters of those two properties
 * look the Id up in the zone or carrier collection and write the column straight away. Changes to
 * the delivered energy, zone or carrier raise a private ProracunChange event, and the object
 * handles that event itself by running AzurirajProracun, except while the application is loading.
 * AzurirajProracun asks ProracunRezultatProracuna.PotrebnoRacunatiProracun whether to recompute
 * the emission or to set both energy and emission to zero.
 */
using Basics;
using Proracuni;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using DataBase;

namespace Proracuni.RezultatProracuna
{
    public class ProracunEnergenata : Logika, IDatabaseObject
    {
        #region Public Constants
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catProracunEnergenata = "02. Proračun potrošnje i cijene energenata";
        public const string catProracunCO2 = "03. Proračun godišnje emisije CO2";
        #endregion Public Constants

        private int _id;
        private PrimarnaEnergijaEnergent _energent;
        private double _godPotrosnja;
        private float _ogrijevnaVrijednost;
        private float _cijenaGoriva;
        private double _godEmisijaCO2;
        private double _ukupnaCijena;
        private int _korisnickiUnos;
        private Proracuni.Zone.Zona _zona;
        private double _isporucenaEnergija;
        /// <summary>
        /// Saved as an integer, where 0 means false and any other value means true; see
        /// ChkDoNotDelete.
        /// </summary>
        private int _doNotDelete;

        /// <summary>
        /// Private event whose only handler is this object's own, so raising it simply starts a
        /// recalculation.
        /// </summary>
        private event EventHandler ProracunChange;

        /// <summary>
        /// Creates a new row. The defaults and the active zone are set before the insert is built,
        /// and the generated Id is read back afterwards.
        /// </summary>
        public ProracunEnergenata()
        {
            SetupFields();
            _zona = SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona;

            string strKreirajProracunEnergenata = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strKreirajProracunEnergenata);

            _id = ManageDB.GetLastInsertedId();
            HandlePropertiesVisibility();
            SubscribeEvents();
        }

        /// <summary>
        /// FillObject runs SetupFields and then InitializeObject. Events are subscribed only after
        /// filling, so any ProracunChange raised during the fill finds no handler and causes no
        /// recalculation.
        /// </summary>
        public ProracunEnergenata(DbDataReader dr)
        {
            FillObject(dr);
            HandlePropertiesVisibility();
            SubscribeEvents();
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();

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
        /// Unsubscribes from the internal event and then deletes the row of the passed object with
        /// a generated delete statement.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnSubscribeEvents();

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        private void SubscribeEvents()
        {
            // The object subscribes to its own event, which links property changes to
            // AzurirajProracun.
            this.ProracunChange += ProracunEnergenata_ProracunChange;
        }

        private void UnSubscribeEvents()
        {
            this.ProracunChange -= ProracunEnergenata_ProracunChange;
        }

        #region Properties
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Proračun potrošnje energenta";
            }
        }

        [Browsable(false)]
        [PrimaryKey(true, "ProracuniEnergenata")]
        [AutoIncrement(true)]
        [DataBaseAttribute(true)]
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
                }
            }
        }

        [DisplayName("Konačna isporučena toplina")]
        [Browsable(true)]
        [Description("Konačna (finalna) isporučena toplina za grijanje [kWh].")]
        [Category(catOsnovniPodaci)]
        [PropertyOrder(110)]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        public string StrIsporucenaEnergijaEnergenta
        {
            get
            {
                return string.Format("{0:0.00}", IsporucenaEnergijaEnergenta);
            }
        }

        /// <summary>
        /// Not saved to the database. A change raises ProracunChange; for example, setting 1000
        /// with a CO2 factor of 0.2 recomputes the emission to 200 when a calculation is needed.
        /// </summary>
        [Browsable(false)]
        public double IsporucenaEnergijaEnergenta
        {
            get
            {
                return _isporucenaEnergija;
            }
            set
            {
                if (IsporucenaEnergijaEnergenta != value)
                {
                    _isporucenaEnergija = value;
                    OnProracunChange();
                }
            }
        }

        /// <summary>
        /// If no zone is set, the getter falls back to the zone that is active at the time of the
        /// first read.
        /// </summary>
        [Browsable(false)]
        public Proracuni.Zone.Zona Zona
        {
            get
            {
                if (_zona == null)
                {
                    _zona = SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona;
                }
                return _zona;
            }
            set
            {
                if (_zona != value)
                {
                    _zona = value;
                }
            }
        }

        /// <summary>
        /// The getter returns Zona.Id. The setter stores whatever ZonaCollection.Find returns,
        /// raises a change and writes the column on every assignment, since it never compares the
        /// old and new values.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdZona
        {
            get
            {
                return Zona.Id;
            }
            set
            {
                Zona = Proracuni.Zone.ZonaCollection.Instance.Find(value);
                OnProracunChange();
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZona"));
            }
        }

        [DisplayName("Naziv")]
        [Description("Naziv energenta")]
        [Browsable(true)]
        [Category(catProracunEnergenata)]
        [ReadOnly(true)]
        [PropertyOrder(210)]
        public string StrEnergent
        {
            get
            {
                return this.Energent.Naziv;
            }
        }

        /// <summary>
        /// Raises ProracunChange only when a different object reference is assigned.
        /// </summary>
        [Browsable(false)]
        public PrimarnaEnergijaEnergent Energent
        {
            get
            {
                return _energent;
            }
            set
            {
                if (_energent != value)
                {
                    _energent = value;
                    OnProracunChange();
                }
            }
        }

        /// <summary>
        /// If Find returns null for the Id, the current carrier is kept and nothing is written.
        /// Otherwise assigning Energent may raise a change, a second change is raised explicitly,
        /// and then the column is updated.
        /// </summary>
        [Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdEnergenti
        {
            get
            {
                return this.Energent.Id;
            }
            set
            {
                if (PrimarnaEnergijaEnergentCollection.Instance.Find(value) != null)
                {
                    this.Energent = PrimarnaEnergijaEnergentCollection.Instance.Find(value);
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdEnergenti"));
                }
            }
        }

        /// <summary>
        /// Shows the CO2 factor per unit of fuel to three decimals.
        /// </summary>
        [Browsable(true)]
        [Description("Emisija CO2 po jedinici goriva.")]
        [Category(catProracunCO2)]
        [DisplayName("Emisija C02")]
        [ReadOnly(true)]
        public string StrEmisijaCO2
        {
            get
            {
                return string.Format("{0:0.000}", EmisijaCO2);
            }
        }

        /// <summary>
        /// The CO2 factor of the current carrier, or 0 when no carrier is set.
        /// </summary>
        [Browsable(false)]
        public float EmisijaCO2
        {
            get
            {
                if (this.Energent != null)
                {
                    return this.Energent.FaktorCO2;
                }
                return 0f;
            }
        }

        [DisplayName("Godišnja emisija CO2.")]
        [Description("Godišnja emisija CO<sub>2</sub> [kg].")]
        [Category(catProracunCO2)]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrGodisnjaEmisijaCO2
        {
            get
            {
                return string.Format("{0:0.00}", GodisnjaEmisijaCO2);
            }
        }

        /// <summary>
        /// Not saved to the database; changing it raises no event and writes nothing.
        /// </summary>
        [Browsable(false)]
        public double GodisnjaEmisijaCO2
        {
            get
            {
                return _godEmisijaCO2;
            }
            set
            {
                if (_godEmisijaCO2 != value)
                {
                    _godEmisijaCO2 = value;
                }
            }
        }

        /// <summary>
        /// Saved to the database, with the column written only when the integer value changes.
        /// </summary>
        [DataBaseAttribute(true)]
        [Browsable(false)]
        public int DoNotDelete
        {
            get
            {
                return _doNotDelete;
            }
            set
            {
                if (_doNotDelete != value)
                {
                    _doNotDelete = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "DoNotDelete"));
                }
            }
        }

        /// <summary>
        /// A boolean view of DoNotDelete. Any nonzero value reads as true, while writing stores 1
        /// or 0 and goes through only when the stored value differs; for example, a stored 2 set to
        /// true becomes 1.
        /// </summary>
        [Browsable(false)]
        public bool ChkDoNotDelete
        {
            get
            {
                if (DoNotDelete == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                int iVrijednost;
                if (!value)
                {
                    iVrijednost = 0;
                }
                else
                {
                    iVrijednost = 1;
                }
                if (DoNotDelete != iVrijednost)
                {
                    DoNotDelete = iVrijednost;
                }
            }
        }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Recomputes the emission only when the project type requires it. Otherwise it clears the
        /// delivered energy and the emission, and clearing the energy raises the change event
        /// again.
        /// </summary>
        public void AzurirajProracun()
        {
            if (ProracunManager.Instance.ProracunRezultatProracuna.PotrebnoRacunatiProracun)
            {
                this.GodisnjaEmisijaCO2 = OdrediGodisnjuEmisijuCO2();
            }
            else
            {
                this.IsporucenaEnergijaEnergenta = 0;
                this.GodisnjaEmisijaCO2 = 0;
            }
        }

        /// <summary>
        /// New rows start with DoNotDelete set to 1, and the carrier defaults to the cogeneration
        /// default from the carrier collection. The zone is not set here.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "ProracuniEnergenata";

            _godPotrosnja = 0;
            _godEmisijaCO2 = 0;
            _ukupnaCijena = 0;
            _isporucenaEnergija = 0;
            _energent = PrimarnaEnergijaEnergentCollection.Instance.GetDefaultEnergentForKogeneracija();
            _ogrijevnaVrijednost = 0;
            _cijenaGoriva = 0;
            _doNotDelete = 1;
        }

        /// <summary>
        /// V - primarna energija
        /// f - emisija CO2 faktor
        /// </summary>
        /// <returns></returns>
        public double OdrediGodisnjuEmisijuCO2()
        {
            // For example, 1000 × 0.2 gives 200. If SharedGlobals.NumberIsValid rejects the
            // product, the method returns 0 instead.
            double fEmisijaCO2 = this.IsporucenaEnergijaEnergenta * EmisijaCO2;
            if (!SharedGlobals.NumberIsValid(fEmisijaCO2))
                fEmisijaCO2 = 0;
            return fEmisijaCO2;
        }   

        public void HandlePropertiesVisibility()
        {
            
        }

        #endregion

        #region Events
        /// <summary>
        /// The event is not raised while the application state is Loading, so loading data never
        /// starts a recalculation.
        /// </summary>
        private void OnProracunChange()
        {
            if (ProracunChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChange(this, null);
            }
        }

        private void ProracunEnergenata_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
        }
        #endregion Events

        /// <summary>
        /// A string converter whose dropdown offers only "Da" and "Ne". Because the standard values
        /// are exclusive, typed text outside that list is not offered as a choice.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(new string[] { "Da", "Ne" });
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
    }
}
