/*
 * Models one transmission loss through an adjoining building for a TransmisijskiGubitak, stored as
 * a row of GubiciSusjedni. It derives B = (Ti − Ta)/(Ti − Te), Hia = A·(U + the zone's
 * thermal-bridge coefficient) and Ha = B·Hia. A and U come from the chosen GradjevniDio, Ti from
 * the owner's zone and Te from the active Grad; Ta is the only value entered directly. The owner,
 * GradjevniDio and Ta setters each write their own column back with an SQL update as soon as the
 * value changes. Changes here or in the GradjevniDio, ToplinskiMost and Zona collections raise
 * ProracunChange, whose own handler reruns AzurirajProracun, while ErrorsListChange re-evaluates
 * the GS-01 and GS-02 warnings.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;

using Basics;
using Proracuni.GradjevniDijelovi;
using DataBase;
using Proracuni.PrijenosToplinePrekoTla;
using Proracuni.Zone;
using Proracuni.ToplinskiMostovi;

namespace Proracuni.TransmisijskiGubici
{
    public class GubitakSusjedni : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Category
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        #endregion

        #region Attributes
        
        #region DataBaseFields
        private int _id;
        private TransmisijskiGubitak _transmisijskiGubitak;
        private GradjevniDio _gradjevniDio;
        /// <summary>
        /// Ta is entered by the user and persisted. B, Hia and Ha hold derived results that are
        /// recalculated and are not written back by their setters.
        /// </summary>
        private float _ta;
        private float _b;
        private float _hia;
        private float _ha;
        #endregion

        #endregion
        
        #region Constructors

        /// <summary>
        /// Constructors used to create new item
        /// </summary>
        /// <param name="transmisijskiGubitak"></param>
        public GubitakSusjedni(TransmisijskiGubitak transmisijskiGubitak)
        {
            SetupFields();
            // The owner goes into the field rather than the property, because the property setter
            // issues an UPDATE for this row, and the row is only inserted on the next lines.
            _transmisijskiGubitak = transmisijskiGubitak;
            string SQLString = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQLString);
            // The new row's key is read right after the insert, so that later single-column
            // updates and the error labels use it.
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();
            // InitializeErrorList reads TransmisijskiGubitak.Zona.NazivZone, so the owner and its
            // Zona must be set before this call.
            InitializeErrorList();
            CheckObjectValidity();

            // Only this constructor registers the object in GubitakSusjedniCollection.Instance and
            // runs CheckObjectValidity; the two loading constructors do neither.
            GubitakSusjedniCollection.Instance.Add(this);
        }

        /// <summary>
        /// Constructors used to create new item from database
        /// </summary>
        /// <param name="Id">Id of GubiciSusjedni</param>
        public GubitakSusjedni(int Id)
        {
            SetupFields();
            
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GubiciSusjedni WHERE Id = '" + Id + "'");

            // When no row has that Id, the object keeps the SetupFields defaults.
            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Constructors used to create new item from database
        /// </summary>
        /// <param name="dr"></param>
        public GubitakSusjedni(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Sets the value of object from database.
        /// </summary>
        /// <param name="dr"></param>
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

        #endregion

        #region Methods

        public void Dispose(object objectToDispose)
        {
            // Detaches this instance's handlers before the row of objectToDispose is deleted, so
            // the shared collections stop calling into it.
            UnsubscribeEvents();
            string SQLChange = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(SQLChange);

            objectToDispose = null;
        }

        protected virtual void SetupFields()
        {
            // Defaults shared by every constructor. B, Hia and Ha stay 0 until AzurirajProracun
            // runs.
            CorrespondingTable = "GubiciSusjedni";
            _transmisijskiGubitak = null;
            _gradjevniDio = null;
            _ta = 0f;
            _b = 0f;
            _hia = 0f;
            _ha = 0f;
        }

        private void SubscribeEvents()
        {
            // Recalculation is driven through this object's own ProracunChange event. The handlers
            // for outside changes raise it rather than recalculating directly.
            ProracunChange += new EventHandler(GubitakSusjedni_ProracunChange);

            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged += new EventHandler(ZonaCollection_KorekcijaToplinskihMostovaChanged);
            GradjevniDioCollection.Instance.CollectionChanged +=new EventHandler(GradjevniDioCollection_CollectionChanged);
            GradjevniDioCollection.Instance.ProracunUChanged += new EventHandler(GradjevniDioCollection_ProracunUChanged);
            GradjevniDioCollection.Instance.PovrsinaChanged += new EventHandler(GradjevniDioCollection_PovrsinaChanged);
            ToplinskiMostCollection.Instance.ProracunChanged += new EventHandler(ToplinskiMostCollection_ProracunChanged);
            // ErrorsListChange is routed back to CheckObjectValidity, so GS-01 and GS-02 follow Ta
            // and GradjevniDio.
            ErrorsListChange += new EventHandler(GubitakSusjedni_ErrorsListChange);
        }

        public void UnsubscribeEvents()
        {
            // Removing freshly created delegates works because delegate equality compares target
            // and method. These removals must match SubscribeEvents one for one, or the singleton
            // collections keep a reference to this object.
            ProracunChange -= new EventHandler(GubitakSusjedni_ProracunChange);

            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged -= new EventHandler(ZonaCollection_KorekcijaToplinskihMostovaChanged);
            GradjevniDioCollection.Instance.CollectionChanged -= new EventHandler(GradjevniDioCollection_CollectionChanged);
            GradjevniDioCollection.Instance.ProracunUChanged -= new EventHandler(GradjevniDioCollection_ProracunUChanged);
            GradjevniDioCollection.Instance.PovrsinaChanged -= new EventHandler(GradjevniDioCollection_PovrsinaChanged);
            ToplinskiMostCollection.Instance.ProracunChanged -= new EventHandler(ToplinskiMostCollection_ProracunChanged);
            ErrorsListChange -= new EventHandler(GubitakSusjedni_ErrorsListChange);
        }

        #endregion

        #region Properties

        #region DataBaseProperties

        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Gubitak kroz susjednu zgradu";
            }
        }

        [Description("Identifikacijski broj gubitka preko susjednih zgrada.")]
		[Category("01. Osnovni podaci")]
        [DataBase(true)]
        [PrimaryKey(true)]
		[AutoIncrement(true)]
        [ReadOnly(true)]
		[DisplayName("#")]
        public int Id 
        { 
            get 
            { 
                return _id; 
            }
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdTransmisijskiGubici
        {
            get
            {
                // 0 stands for no linked TransmisijskiGubitak.
                if (TransmisijskiGubitak != null)
                    return TransmisijskiGubitak.Id;
                else
                    return 0;
            }
            set
            {
                // An id is resolved through TransmisijskiGubitakCollection and assigned through
                // the TransmisijskiGubitak setter, which persists the change.
                TransmisijskiGubitak = TransmisijskiGubitakCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public TransmisijskiGubitak TransmisijskiGubitak
        {
            get
            {
                return _transmisijskiGubitak;
            }
            set
            {
                if (_transmisijskiGubitak != value)
                {
                    _transmisijskiGubitak = value;
                    OnPropertyValueChanged();
                    // Unlike GradjevniDio and Ta, a new owner triggers no recalculation and no
                    // error check.
                    string SQLString = ManageDB.CreateSQLUpdate(this, "IdTransmisijskiGubici");
                    ManageDB.ExecuteNonQuery(SQLString);
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdGradjevniDijelovi
        {
            get
            {
                if (GradjevniDio != null)
                    return GradjevniDio.Id;
                else
                    return 0;
            }
            set
            {
                GradjevniDio = GradjevniDioCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public GradjevniDio GradjevniDio
        {
            get
            {
                return _gradjevniDio;
            }
            set
            {
                if (_gradjevniDio != value)
                {
                    _gradjevniDio = value;
                    // Order: ProracunChange recalculates B, Hia and Ha with the new part's A and
                    // U, then ErrorsListChange updates GS-02, and only then is IdGradjevniDijelovi
                    // written.
                    OnProracunChange();
                    OnPropertyValueChanged();
                    OnErrorsListChange();
                    string SQLString = ManageDB.CreateSQLUpdate(this, "IdGradjevniDijelovi");
                    ManageDB.ExecuteNonQuery(SQLString);
                }
            }
        }

        [ReadOnly(false)]
        [DisplayName("Građevni dio")]
        [DefaultValue("")]
        [TypeConverter(typeof(cmbGradjevniDijelovi))]
        [Description("Građevni dio u spoju sa susjednom zgradom.")]
		[Category("01. Osnovni podaci")]
        public string strGradjevniDio
        {
            get
            {
                // Shows only Naziv, while the drop-down offers entries in the form "Id : Naziv".
                if (GradjevniDio != null)
                    return GradjevniDio.Naziv;
                else
                    return "";
            }
            set
            {
                // Reads the id before the first colon of a drop-down entry. For example, "12 : X"
                // gives Substring(0, 3) = "12 ", which Convert.ToInt32 accepts as 12. Text without
                // a colon makes IndexOf return -1, and Substring then throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GradjevniDio = GradjevniDioCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public float A
        {
            get
            {
                if (GradjevniDio != null)
                {
                    // Agd of the selected GradjevniDio, or 0 when none is selected, which makes
                    // Hia and Ha 0.
                    return GradjevniDio.Agd;
                }
                else
                    return 0f;
            }
        }

		[Category("01. Osnovni podaci")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
		[DisplayName("A")]
        [Description("Površina građevnog dijela [m<sup>2</sup>].")]
		public string strA
        {
            get
            {
                return string.Format("{0:0.00}", A);
            }
        }

        [Browsable(false)]
        public float U
        {
            get
            {
                if (GradjevniDio != null)
                {
                    // The part's LogProracunU result, taken before the thermal-bridge correction
                    // that IzracunHia adds.
                    return GradjevniDio.LogProracunU.U;
                }
                else
                {
                    return 0f;
                }
            }
        }

        [DisplayName("U")]
        [Description("Koeficijent prolaska topline [W/m<sup>2</sup>K].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        public string strU
        {
            get
            {
                return string.Format("{0:0.00}", U);
            }
        }
                
        [Browsable(false)]
        [DataBase(true)]
        public float Ta
        {
            get
            {
                return _ta;
            }
            set
            {
                if (_ta != value)
                {
                    // Ta is the one stored input of the calculation. A change recalculates,
                    // refreshes GS-01 and then persists the Ta column.
                    _ta = value;
                    OnProracunChange();
                    OnPropertyValueChanged();
                    OnErrorsListChange();
                    string SQLString = ManageDB.CreateSQLUpdate(this, "Ta");
                    ManageDB.ExecuteNonQuery(SQLString);
                }
            }
        }

        [Description("Temperatura susjedne zgrade [°C].")]
        [DisplayName("Θa")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
		[Category("01. Osnovni podaci")]
        public string strTa
        {
            get
            {
                return string.Format("{0:0.00}", Ta);
            }
            set
            {
                float val = 0f;
                // Unparseable text leaves val at 0, so Ta becomes 0 and GS-01 turns active.
                float.TryParse(value, out val);

                Ta = val;
            }
        }

        [Browsable(false)]
        public float Ti
        {
            get
            {
                // 0 when there is no owner or the owner has no zone.
                if (TransmisijskiGubitak != null && TransmisijskiGubitak.Zona != null)
                    return TransmisijskiGubitak.Zona.Ti;
                else
                    return 0f;
            }
        }

        [DisplayName("Θi")]
        [Description("Temperatura unutar zone [°C].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        public string strTi
        {
            get
            {
                return string.Format("{0:0.00}", Ti);
            }
        }

        [Browsable(false)]
        public float Te
        {
            get
            {
                // GodTemp of the active Grad, or 0 when ActiveGrad is not a Grad, including when
                // it is null.
                if (SharedGlobals.Instance.ActiveGrad is Proracuni.KlimatskiPodaci.Grad)
                    return (SharedGlobals.Instance.ActiveGrad as Proracuni.KlimatskiPodaci.Grad).GodTemp;
                else
                    return 0f;
            }
        }

        [DisplayName("Θe")]
        [Description("Prosječna vanjska temperatura [°C].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        public string strTe
        {
            get
            {
                return string.Format("{0:0.00}", Te);
            }
        }


        [Browsable(false)]
        public float B
        {
            get
            {
                return _b;
            }
            set
            {
                // Derived value. The setter only notifies; it neither persists nor raises
                // ProracunChange, so AzurirajProracun assigning it cannot retrigger itself. Hia
                // and Ha follow the same pattern.
                if (_b != value)
                {
                    _b = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Description("Faktor korekcije za koeficijent prolaska topline.")]
        [Category("01. Osnovni podaci")]
        [DisplayName("B")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strB
        {
            get
            {
                return string.Format("{0:0.00}", B);
            }
        }

        [Browsable(false)]
        public float Hia
        {
            get
            {
                return _hia;
            }
            set
            {
                if (_hia != value)
                {
                    _hia = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Description("Vrijednost Hia.")]
        [DisplayName("Hia")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        public string strHia
        {
            get
            {
                return string.Format("{0:0.00}", Hia);
            }
        }

        [Browsable(false)]
        public float Ha
        {
            get
            {
                return _ha;
            }
            set
            {
                if (_ha != value)
                {
                    _ha = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DefaultValue("0,00")]
        [Category("01. Osnovni podaci")]
        [DisplayName("Ha")]
        [Description("Transmisijski gubitak kroz susjednu zgradu [W/K].")]
        [ReadOnly(false)]
        public string strHa
        {
            get
            {
                return string.Format("{0:0.00}", Ha);
            }
        }

        #endregion

        #endregion

        #region Logic Methods

        private float IzracunB()
        {
            float retVal = 0;

            float Ti = this.Ti;
            float Te = this.Te;
            float Ta = this.Ta;
            
            // Example: Ti = 20, Ta = 10, Te = 0 gives (20 − 10)/(20 − 0) = 0.5. When Ti equals Te
            // the float division yields infinity or NaN, and any value NumberIsValid rejects
            // becomes 0.
            retVal = (Ti - Ta) / (Ti - Te);

            if (!SharedGlobals.NumberIsValid(retVal))
                retVal = 0;

            return retVal;
        }

        private float IzracunHia()
        {
            float retVal = 0;

            float A = this.A;
            float U = 0f;
            
            // Without an owner zone, U stays 0 and Hia is 0. Otherwise the zone's
            // KorekcijaToplinskihMostova.Koeficijent is added to the part's U.
            if (TransmisijskiGubitak != null && TransmisijskiGubitak.Zona != null)          // samo da bi šta umanjio exception
                U = this.U + TransmisijskiGubitak.Zona.KorekcijaToplinskihMostova.Koeficijent;

            // Example: A = 12, U = 0.5 and a coefficient of 0.05 give 12 × 0.55 = 6.6.
            retVal = A * U;

            if (!SharedGlobals.NumberIsValid(retVal))
                retVal = 0;

            return retVal;
        }

        private float IzracunHa(float b, float hia)
        {
            float retVal = 0f;

            // Example: B = 0.5 and Hia = 6.6 give Ha = 3.3.
            retVal = b * hia;

            if (!SharedGlobals.NumberIsValid(retVal))
                retVal = 0f;

            return retVal;
        }

        private void AzurirajB()
        {
            B = IzracunB();
        }

        private void AzurirajHia()
        {
            Hia = IzracunHia();
        }

        private void AzurirajHa()
        {
            Ha = IzracunHa(B, Hia);
        }

        private List<GradjevniDio> DohvatiGradjevneDijelove()
        {
            List<GradjevniDio> retValList = new List<GradjevniDio>();
            // Dereferences TransmisijskiGubitak, so the owner must be set.
            List<GradjevniDio> sviGradjevniDijelovi = GradjevniDioCollection.Instance.GetListSusjedniByZone(TransmisijskiGubitak.Zona);
            List<GradjevniDio> iskoristeniGradjevniDijelovi = DohvatiIskoristeneGradjevneDijelove();

            // Offers the zone's parts that no other entry of the same TransmisijskiGubitak uses,
            // while keeping this entry's own part. Example: with parts P1, P2 and P3, this entry
            // on P2 and another entry on P1, the result is P2 and P3.
            foreach (GradjevniDio GD in sviGradjevniDijelovi)
                if (!iskoristeniGradjevniDijelovi.Contains(GD) || GD == GradjevniDio)
                    retValList.Add(GD);
            
            return retValList;
        }

        private List<GradjevniDio> DohvatiIskoristeneGradjevneDijelove()
        {
            List<GradjevniDio> retValList = new List<GradjevniDio>();
            // When this entry is in the collection, its own part also lands in this list. That is
            // why DohvatiGradjevneDijelove re-admits GradjevniDio.
            List<GubitakSusjedni> GSlist = GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak(this.TransmisijskiGubitak);

            foreach (GubitakSusjedni GS in GSlist)
                if (GS.GradjevniDio != null)
                    retValList.Add(GS.GradjevniDio);

            return retValList;

        }

        private GubitakTloGeneric GetGubitakTloByPod(GradjevniDio pod)
        {
            GubitakTloGeneric retVal = null;
            List<GubitakTloGeneric> gubici = GubitakTloGenericCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);

            // Returns the first GubitakTloGeneric of the active zone whose Pod is the given part,
            // or null when there is none.
            foreach(GubitakTloGeneric g in gubici)
                if (g.Pod == pod)
                {
                    retVal = g;
                    break;
                }

            return retVal;
        }

        public void AzurirajProracun()
        {
            // B and Hia must be updated before Ha, because AzurirajHa reads the B and Hia
            // properties.
            AzurirajB();
            AzurirajHia();
            AzurirajHa();
        }

        private bool ProvjeriPostojanjeGrađevnogDijela()
        {
            bool postoji = false;
            // Checks against the active zone. Its caller in this class runs it only when this
            // entry's zone is the active one.
            List<GradjevniDio> lista = GradjevniDioCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
            
            if (GradjevniDio != null && lista.Contains(GradjevniDio))
                postoji = true;

            return postoji;
        }

        #endregion

        #region Base Overrides

        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();

            // Both warnings are registered once, labelled with Id and the zone name;
            // CheckObjectValidity only toggles their Active flag.
            ErrorList.AddError("GS-01", "Temperatura susjedne zgrade (Θa) nije definirana!", 
                "Gubitak kroz susjednu zgradu #" + Id,
                this,
                CustomErrorType.Warning,
                TransmisijskiGubitak.Zona.NazivZone);

            ErrorList.AddError("GS-02", "Građevni dio u spoju sa susjednom zgradom nije definiran!",
                "Gubitak kroz susjednu zgradu #" + Id,
                this,
                CustomErrorType.Warning,
                TransmisijskiGubitak.Zona.NazivZone);
        }

        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();

            // GS-01 is active whenever Ta is exactly 0, so an entered 0 °C counts as undefined.
            // GS-02 is active whenever no part is selected.
            ErrorList.GetError("GS-01").Active = Ta == 0f ? true : false;
            ErrorList.GetError("GS-02").Active = GradjevniDio == null ? true : false;
        }

        #endregion

        #region Event Handlers

        private void GubitakSusjedni_BChange(object sender, EventArgs e)
        {
            AzurirajProracun();
        }

        private void GubitakSusjedni_HiaChange(object sender, EventArgs e)
        {
            AzurirajHia();
        }

        private void GubitakSusjedni_HaChange(object sender, EventArgs e)
        {
            AzurirajHa();
        }

        private void GubitakSusjedni_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
        }

        private void LogNewProject_ActiveGradChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void GradjevniDioCollection_CollectionChanged(object sender, EventArgs e)
        {
            // Only entries of the active zone react. If their part is gone from that zone's list,
            // the GradjevniDio setter clears it, which recalculates, updates GS-02 and writes the
            // cleared link.
            if (TransmisijskiGubitak.Zona == SharedGlobals.Instance.ActiveZona)
            {
                OnProracunChange();

                if (!ProvjeriPostojanjeGrađevnogDijela())
                    GradjevniDio = null;
            }
        }

        private void GradjevniDioCollection_ProracunUChanged(object sender, EventArgs e)
        {
            // A change in any part's U recalculates only entries of the active zone, and the area
            // handler below does the same.
            if (TransmisijskiGubitak.Zona == SharedGlobals.Instance.ActiveZona)
                OnProracunChange();
        }

        private void GradjevniDioCollection_PovrsinaChanged(object sender, EventArgs e)
        {
            if (TransmisijskiGubitak.Zona == SharedGlobals.Instance.ActiveZona)
                OnProracunChange();
        }

        private void ZonaCollection_KorekcijaToplinskihMostovaChanged(object sender, EventArgs e)
        {
            // The thermal-bridge correction feeds Hia, so every entry recalculates regardless of
            // zone.
            OnProracunChange();
        }

        private void ToplinskiMostCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }

        private void GubitakSusjedni_ErrorsListChange(object sender, EventArgs e)
        {
            // Re-evaluates the warnings before passing the change on through OnErrorsListChanged.
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        #endregion

        #region Events

        public event EventHandler ProracunChange;

        private void OnProracunChange()
        {
            // Suppressed while ApplicationState is Initialize, so neither recalculation nor
            // outside listeners run then. The null check covers the case of no subscribers.
            if (ProracunChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initialize)
                ProracunChange(this, null);
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// Property-grid converter behind strGradjevniDio. Each entry is built as "Id : Naziv", the
        /// form the strGradjevniDio setter parses.
        /// </summary>
        internal class cmbGradjevniDijelovi : StringConverter
        {
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Exclusive, so only listed values can be chosen, which keeps the text in the form
                // the setter can parse.
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Assumes the grid edits a single GubitakSusjedni. The list depends on that
                // entry's zone and on its sibling entries.
                List<GradjevniDio> lista = (context.Instance as GubitakSusjedni).DohvatiGradjevneDijelove();
                string[] nazivi = new string[lista.Count];

                int i = 0;
                foreach (GradjevniDio gd in lista)
                {
                    nazivi[i] = gd.Id + " : " + gd.Naziv;
                    i++;
                }

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(nazivi);

            }

            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion
    }
}
