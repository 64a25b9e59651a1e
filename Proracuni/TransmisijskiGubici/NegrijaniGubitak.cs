/*
 * Models the heat loss from a heated zone through an unheated room and keeps its results in step
 * with the rest of the project. Each instance belongs to one TransmisijskiGubitak and that
 * parent's zone. It stores itself in the NegrijaniGubici table through ManageDB and holds two
 * lazily built boundary collections, one of building elements and one of openings. Changes to V,
 * to the air tightness, to the boundaries, or to the shared collections of elements, openings,
 * zones and ground losses lead to RefreshProracun. Some of these changes trigger it only when this
 * object's zone is the active zone. RefreshProracun recomputes Liu and Lue, then Hue, Hu and B, in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;
using Proracuni.Otvori;
using Proracuni.GradjevniDijelovi;
using Proracuni.PrijenosToplinePrekoTla;
using Proracuni.Zone;

namespace Proracuni.TransmisijskiGubici
{
    /// <summary>
    /// Every live instance is attached as a handler to shared singleton collections. Those
    /// delegates keep the object reachable from the singletons until UnsubscribeEvents runs, and
    /// Dispose calls it first.
    /// </summary>
    public class NegrijaniGubitak : Logika, IDatabaseObject, IUnsubscribe
    {
        #region << Public constants >>
        #region Category

        /// <summary>
        /// Category labels for the property grid. catOsnovniPodaci groups the inputs together with
        /// Id and Nue, and catProracun groups the computed values.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci ";
        public const string catProracun = "02. Rezultati proračuna ";
        #endregion

        #endregion

        #region << Constructors >>

        /// <summary>
        /// Creates a new record. The parent is stored in the field after SetupFields has cleared
        /// it, so IdTransmisijskiGubici already returns the parent's Id when the INSERT is built,
        /// and no separate UPDATE is sent. Id is read back with GetLastInsertedId before
        /// InitializeErrorList, so the error sources contain it. Only this constructor runs
        /// CheckObjectValidity and adds the object to NegrijaniGubitakCollection.
        /// </summary>
        public NegrijaniGubitak(TransmisijskiGubitak transmisijskiGubitak)
        {
            SetupFields();
            _transmisijskiGubitak = transmisijskiGubitak;
            string SQLInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQLInsert);
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
            NegrijaniGubitakCollection.Instance.Add(this);
        }
        /// <summary>
        /// Loads the row with the given Id. When no row matches, the object keeps the SetupFields
        /// defaults and Id stays 0. Unlike the first constructor, it does not add itself to
        /// NegrijaniGubitakCollection and does not run CheckObjectValidity.
        /// </summary>
        public NegrijaniGubitak(Int32 Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM NegrijaniGubici WHERE Id = '" + Id + "'");
            // Only one Read is done, so at most the first matching row fills the object.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }
        /// <summary>
        /// Expects a reader that the caller has already positioned on a row; this constructor never
        /// calls Read itself.
        /// </summary>
        public NegrijaniGubitak(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }
        /// <summary>
        /// Resets the defaults before any loading: no parent, the two fixed boundary labels shown
        /// in the grid, and the first AirTightnessTypeCollection entry as the air tightness.
        /// Backing fields are assigned directly, so no events fire and nothing is written to the
        /// database.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "NegrijaniGubici";
            _transmisijskiGubitak = null;
            _granicaHU = "Granice između grijanih i negrijanih prostora";
            _granicaUE = "Granice izmeđut negrijanih i vanjskih prostora";
            _airTightnessType= AirTightnessTypeCollection.Instance[0];
        }
        /// <summary>
        /// SetupFields runs again here, so an object filled from a reader starts from the same
        /// defaults. Logika.InitializeObject then fills it from the current row, and any exception
        /// it throws reaches the caller.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Detaches the handlers first. Then it empties both boundary collections in memory and
        /// deletes their rows by IdNegrijaniGubici before the object's own row is deleted, so no
        /// boundary row is left referring to a deleted record.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            GranicniGradjevniDijeloviCollection.Clear();
            ManageDB.ExecuteNonQuery("DELETE FROM GranicniGradjevniDijelovi WHERE IdNegrijaniGubici = '" + Id + "'");
            GranicniOtvoriCollection.Clear();
            ManageDB.ExecuteNonQuery("DELETE FROM GranicniOtvori WHERE IdNegrijaniGubici = '" + Id + "'");
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        #endregion

        #region << Event Subscriber >>

        /// <summary>
        /// Hooks the instance to its own NegrijaniGubitakChanged, which the V and AirTightnessType
        /// setters raise, and to the shared singletons for openings, building elements, zones and
        /// ground losses. Each handler can end in RefreshProracun, except ErrorsListChange, which
        /// rechecks validity. Every += here needs a matching -= in UnsubscribeEvents; otherwise the
        /// singletons keep the object alive and keep recalculating it after disposal.
        /// </summary>
        private void SubscribeEvents()
        {
            NegrijaniGubitakChanged += NegrijaniGubitak_ProracunChanged;
            OtvorCollection.Instance.TransmisijskiGubitakChange += OtvoriCollection_TransmisijskiGubitakChange;
            OtvorCollection.Instance.ObjectRemoved += OtvorCollection_ObjectRemoved;

            GradjevniDioCollection.Instance.PovrsinaChanged += GradjevniDijeloviCollection_PovrsinaChanged;
            GradjevniDioCollection.Instance.ProracunUChanged += GradjevniDijeloviCollection_ProracunUChanged;
            GradjevniDioCollection.Instance.ObjectRemoved += GradjevniDioCollection_ObjectRemoved;
            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged += ZonaCollection_KorekcijaToplinskihMostovaChanged;
            GubitakTloGenericCollection.Instance.LsChanged += PrijenosToplinePrekoTla_LsChanged;
            ErrorsListChange += NegrijaniGubitak_ErrorsListChange;
        }
        /// <summary>
        /// Detaches the same handlers that SubscribeEvents attached. Dispose calls this before any
        /// row is deleted.
        /// </summary>
        public void UnsubscribeEvents()
        {
            NegrijaniGubitakChanged -= NegrijaniGubitak_ProracunChanged;
            OtvorCollection.Instance.TransmisijskiGubitakChange -= OtvoriCollection_TransmisijskiGubitakChange;
            OtvorCollection.Instance.ObjectRemoved -= OtvorCollection_ObjectRemoved;

            GradjevniDioCollection.Instance.PovrsinaChanged -= GradjevniDijeloviCollection_PovrsinaChanged;
            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged -= ZonaCollection_KorekcijaToplinskihMostovaChanged;
            GradjevniDioCollection.Instance.ProracunUChanged -= GradjevniDijeloviCollection_ProracunUChanged;
            GradjevniDioCollection.Instance.ObjectRemoved -= GradjevniDioCollection_ObjectRemoved;
            GubitakTloGenericCollection.Instance.LsChanged -= PrijenosToplinePrekoTla_LsChanged;
            ErrorsListChange -= NegrijaniGubitak_ErrorsListChange;
        }


        #endregion << Event Subscriber >>
        #region << Events >>

        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Gubitak kroz negrijanu prostoriju";
            }
        }
        [Browsable(false)]
        public GradjevniDio CurrentGradjevniDio
        {
            get
            {
                return _currentGradjevniDio;
            }
            private set
            {
                if (_currentGradjevniDio != value)
                {
                    _currentGradjevniDio = value;
                }
            }
        }
        [Browsable(false)]
        public Otvor CurrentOtvor
        {
            get
            {
                return _currentOtvor;
            }
            private set
            {
                if (_currentOtvor != value)
                {
                    _currentOtvor = value;
                }
            }
        }
        /// <summary>
        /// Created on first access, bound to this object, with CollectionChanged hooked. Adding or
        /// removing a boundary element therefore recomputes the results and reruns the error check.
        /// Because of the lazy getter, Dispose, the validity checks and the sums all work before
        /// anything has been added.
        /// </summary>
        [Browsable(false)]
        public GranicniGradjevniDioCollection GranicniGradjevniDijeloviCollection
        {
            get
            {
                if (_granicniGradjevniDijeloviCollection == null)
                {
                    _granicniGradjevniDijeloviCollection = new GranicniGradjevniDioCollection(this);
                    _granicniGradjevniDijeloviCollection.CollectionChanged += GranicniGradjevniDijeloviCollection_CollectionChanged;
                }
                return _granicniGradjevniDijeloviCollection;
            }
            private set
            {
                _granicniGradjevniDijeloviCollection = value;
            }
        }
        /// <summary>
        /// Lazily created in the same way as the element collection; its CollectionChanged also
        /// recomputes the results and reruns the error check.
        /// </summary>
        [Browsable(false)]
        public GranicniOtvorCollection GranicniOtvoriCollection
        {
            get
            {
                if (_granicniOtvoriCollection == null)
                {
                    _granicniOtvoriCollection = new GranicniOtvorCollection(this);
                    _granicniOtvoriCollection.CollectionChanged += GranicniOtvoriCollection_CollectionChanged;
                }
                return _granicniOtvoriCollection;
            }
            private set
            {
                _granicniOtvoriCollection = value;
            }
        }

        /// <summary>
        /// A change to a ground loss can change the Hg values read by GetGradjevniDijeloviLue, so
        /// every such change recomputes, whatever the zone.
        /// </summary>
        private void PrijenosToplinePrekoTla_LsChanged(object sender, EventArgs e)
        {
            RefreshProracun();
        }
        /// <summary>
        /// Recomputes only when this object's zone is the active zone. U changes made while another
        /// zone is active do not refresh this object.
        /// </summary>
        private void GradjevniDijeloviCollection_ProracunUChanged(object sender, EventArgs e)
        {
            if (TransmisijskiGubitak.Zona == SharedGlobals.Instance.ActiveZona)
            {
                RefreshProracun();
            }
        }
        private void ZonaCollection_KorekcijaToplinskihMostovaChanged(object sender, EventArgs e)
        {
            RefreshProracun();
        }
        /// <summary>
        /// Same active-zone condition as for U changes, applied to area changes.
        /// </summary>
        private void GradjevniDijeloviCollection_PovrsinaChanged(object sender, EventArgs e)
        {
            if (TransmisijskiGubitak.Zona == SharedGlobals.Instance.ActiveZona)
            {
                RefreshProracun();
            }
        }
        /// <summary>
        /// Any change to the openings recomputes, with no zone check.
        /// </summary>
        private void OtvoriCollection_TransmisijskiGubitakChange(object sender, EventArgs e)
        {
            RefreshProracun();
        }
        /// <summary>
        /// Adding or removing a boundary changes both the sums and the NP-01/NP-02 checks, so both
        /// are refreshed.
        /// </summary>
        private void GranicniGradjevniDijeloviCollection_CollectionChanged(object sender, EventArgs e)
        {
            RefreshProracun();
            OnErrorsListChange();
        }
        private void GranicniOtvoriCollection_CollectionChanged(object sender, EventArgs e)
        {
            RefreshProracun();
            OnErrorsListChange();
        }
        private void NegrijaniGubitak_ProracunChanged(object sender, EventArgs e)
        {
            RefreshProracun();
        }
        /// <summary>
        /// Reached through OnErrorsListChange, for example from the V setter or from boundary
        /// changes. It re-evaluates the three NP errors and then notifies listeners of the error
        /// list.
        /// </summary>
        private void NegrijaniGubitak_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }
        /// <summary>
        /// When a removed building element belongs to this object's zone, every boundary entry
        /// pointing at it is removed. The loop runs from the end, so removing index i does not
        /// shift entries that are still to be visited. Example: with entries [A, B, A] and A
        /// removed, i=2 drops the last A, i=1 keeps B, and i=0 drops the first A. Elements of other
        /// zones still trigger a recompute.
        /// </summary>
        private void GradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
        {
            GradjevniDio g = ((CollectionEventArgs)e).o as GradjevniDio;
            if (g.Zona == TransmisijskiGubitak.Zona)
            {
                int count = GranicniGradjevniDijeloviCollection.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    if (GranicniGradjevniDijeloviCollection[i].GradjevniDio == g)
                    {
                        GranicniGradjevniDijeloviCollection.Remove(GranicniGradjevniDijeloviCollection[i]);
                    }
                }
            }
            RefreshProracun();
        }
        /// <summary>
        /// The same cleanup for openings. Entries whose Otvor is the removed opening are dropped
        /// from back to front, but only when that opening belongs to this object's zone.
        /// </summary>
        private void OtvorCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Otvor o = ((CollectionEventArgs)e).o as Otvor;
            if (o.Zona == TransmisijskiGubitak.Zona)
            {
                int count = GranicniOtvoriCollection.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    if (GranicniOtvoriCollection[i].Otvor== o)
                    {
                        GranicniOtvoriCollection.Remove(GranicniOtvoriCollection[i]);
                    }
                }
            }
            RefreshProracun();
        }
        #endregion

        #region << Public methods >>
        /// <summary>
        /// Recomputes in dependency order. Liu and Lue come first, then Hue from Lue and V, Hu from
        /// Liu, Lue and V, and B from Hu and Liu; moving Hu or B above Liu would use stale values.
        /// The OnPropertyValueChangedEnabled flag is off while the five values are assigned.
        /// Afterwards ProracunChanged and a single OnPropertyValueChanged are raised.
        /// </summary>
        public void RefreshProracun()
        {
            OnPropertyValueChangedEnabled = false;
            Liu = IzracunajLiu();
            Lue = IzracunajLue();
            Hue = IzracunajHue();
            Hu = IzracunajHu();
            B = IzracunajB();
            OnPropertyValueChangedEnabled = true;
            OnProracunChanged();
            OnPropertyValueChanged();
        }
        
        public void RefreshPropertyAttributes()
        {
        }

        /// <summary>
        /// Hu = Liu·(Lue + 0.33·V·Nue)/(Liu + Lue + 0.33·V·Nue), which is Liu and Hue combined in
        /// series. Example: Liu 10, Lue 5, V 100 and Nue 0.5 give 0.33·100·0.5 = 16.5, so Hu =
        /// 10·21.5/31.5 ≈ 6.83. Without an air tightness type, Hu is 0. A result that NumberIsValid
        /// rejects also becomes 0; when all three terms are 0 the expression is 0·(0/0), a NaN,
        /// which goes through this check.
        /// </summary>
        public float IzracunajHu()
        {
            float ret = 0;
            if (AirTightnessType != null)
            {
                ret = Liu * ((Lue + 0.33f * V * AirTightnessType.Nue) / (Liu + Lue + 0.33f * V * AirTightnessType.Nue));
            }
            else
            {
                ret = 0;
            }
            if (!SharedGlobals.NumberIsValid(ret))
            {
                ret = 0f;
            }
            return ret;
        }
        /// <summary>
        /// Hue is Lue plus 0.33·V·Nue; with the example values this is 5 + 16.5 = 21.5. Without an
        /// air tightness type it is plain Lue. No NumberIsValid check is applied here.
        /// </summary>
        private float IzracunajHue()
        {
            float ret = 0;
            if (AirTightnessType != null)
            {
                ret = Lue + 0.33f * V * AirTightnessType.Nue;
            }
            else
            {
                ret = Lue;
            }
            return ret;
        }
        /// <summary>
        /// Divides the Hu and Liu properties already set by RefreshProracun, so it must run after
        /// them. With the example values, 6.83/10 ≈ 0.68. When Liu is 0, the float division gives
        /// NaN or infinity, and that result goes through NumberIsValid.
        /// </summary>
        public float IzracunajB()
        {
            float ret = Hu / Liu;
            if (!SharedGlobals.NumberIsValid(ret))
            {
                ret = 0f;
            }
            return ret;
        }
        /// <summary>
        /// Sums Agd·U over boundary elements typed TIP_GRIJANI_NEGRIJANI. When the zone's
        /// KorekcijaToplinskihMostova.ChkProracun is off, its Koeficijent is first added to U.
        /// Example: Agd 12, U 0.30 and Koeficijent 0.05 give 12·0.35 = 4.2 instead of 3.6. The zone
        /// is read only once such an element exists, so a parent is needed from then on.
        /// </summary>
        public float GetGradjevniDijeloviLiu()
        {
            float sum = 0;
            foreach (GranicniGradjevniDio gd in GranicniGradjevniDijeloviCollection)
            {
                if (gd.Tip == GranicniGradjevniDio.TIP_GRIJANI_NEGRIJANI)
                {
                    if (TransmisijskiGubitak.Zona.KorekcijaToplinskihMostova.ChkProracun)
                    {
                        sum += gd.GradjevniDio.Agd * gd.GradjevniDio.LogProracunU.U;
                    }
                    else
                    {
                        sum += gd.GradjevniDio.Agd * (gd.GradjevniDio.LogProracunU.U + TransmisijskiGubitak.Zona.KorekcijaToplinskihMostova.Koeficijent);
                    }
                }
            }
            if (!SharedGlobals.NumberIsValid(sum))
            {
                sum = 0f;
            }
            return sum;
        }
        /// <summary>
        /// Each opening typed Tip.GrijaniNegrijani adds Uw·PlostinaW·ZbrojOtvora. Example: Uw 1.4,
        /// PlostinaW 2.0 and ZbrojOtvora 3 add 8.4.
        /// </summary>
        public float GetGubiciOtvoriLiu()
        {
            float sum = 0;
            foreach (GranicniOtvor go in GranicniOtvoriCollection)
            {
                if (go.Tip == (int)Tip.GrijaniNegrijani)
                {
                    sum += go.Otvor.Uw * go.Otvor.PlostinaW * go.Otvor.ZbrojOtvora;
                }
            }
            if (!SharedGlobals.NumberIsValid(sum))
            {
                sum = 0f;
            }
            return sum;
        }

        /// <summary>
        /// Liu is the sum of the element part and the opening part; each part has already passed
        /// its own NumberIsValid check.
        /// </summary>
        public float IzracunajLiu()
        {
            return GetGradjevniDijeloviLiu() +  GetGubiciOtvoriLiu();
        }
       
        /// <summary>
        /// Sums the boundary elements typed TIP_NEGRIJANI_VANJSKI. For element kinds with
        /// ChkTraziLs, the value is the Hg of the first GubitakTloGeneric whose Pod is that
        /// element. All other elements use Agd·U with the same thermal bridge rule as
        /// GetGradjevniDijeloviLiu.
        /// </summary>
        public float GetGradjevniDijeloviLue()
        {
            float sum = 0;
            float ls = 0f;
            foreach (GranicniGradjevniDio gd in GranicniGradjevniDijeloviCollection)
            {
                if (gd.Tip == GranicniGradjevniDio.TIP_NEGRIJANI_VANJSKI)
                {
                    if (gd.GradjevniDio.VrstaGradjevnogDijela.ChkTraziLs)
                    {
                        // Reset for each element, so an element with no matching ground entry adds
                        // 0 rather than the previous element's Hg.
                        ls = 0;
                        foreach (GubitakTloGeneric gt in GubitakTloGenericCollection.Instance)
                        {
                            if (gd.GradjevniDio == gt.Pod)
                            {
                                ls = gt.Hg;
                                break;
                            }
                        }
                        sum +=  ls ;
                    }
                    else if (TransmisijskiGubitak.Zona.KorekcijaToplinskihMostova.ChkProracun)
                    {
                        sum += gd.GradjevniDio.Agd * gd.GradjevniDio.LogProracunU.U;
                    }
                    else
                    {
                        sum += gd.GradjevniDio.Agd * (gd.GradjevniDio.LogProracunU.U+ TransmisijskiGubitak.Zona.KorekcijaToplinskihMostova.Koeficijent);
                    }
                }
            }
            if (!SharedGlobals.NumberIsValid(sum))
            {
                sum = 0f;
            }
            return sum;
        }
        /// <summary>
        /// Same as GetGubiciOtvoriLiu, but for openings typed Tip.NegrijaniVanjski.
        /// </summary>
        public float GetGubiciOtvoriLue()
        {
            float sum = 0;
            foreach (GranicniOtvor go in GranicniOtvoriCollection)
            {
                if (go.Tip == (int)Tip.NegrijaniVanjski)
                {
                    sum += go.Otvor.Uw * go.Otvor.PlostinaW * go.Otvor.ZbrojOtvora;
                }
            }
            if (!SharedGlobals.NumberIsValid(sum))
            {
                sum = 0f;
            }
            return sum;
        }
        /// <summary>
        /// Lue is the sum of the element part and the opening part, each already checked by
        /// NumberIsValid.
        /// </summary>
        public float IzracunajLue()
        {
            return GetGradjevniDijeloviLue() + GetGubiciOtvoriLue();
        }

        /// <summary>
        /// Registers the three NP errors after the base list. Their source text embeds Id, so for a
        /// new record this must run after the insert has set Id. The null-conditional makes the
        /// zone argument null when there is no parent.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
            ErrorList.AddError(errorCode: "NP-01",
                           errorText: "Građevni dijelovi koji odvajaju grijani prostor od negrijanog prostora nisu definirani!",
                           errorSource: "Gubitak preko negrijane prostorije #" + Id,
                           sourceObject: this,
                           errorType: CustomErrorType.Error, zona: TransmisijskiGubitak?.Zona.NazivZone);
            ErrorList.AddError(errorCode: "NP-02",
                            errorText: "Građevni dijelovi koji odvajaju negrijani prostor od vanjskog prostora nisu definirani!",
                            errorSource: "Gubitak preko negrijane prostorije #" + Id,
                            sourceObject: this,
                            errorType: CustomErrorType.Error, zona: TransmisijskiGubitak?.Zona.NazivZone);
            ErrorList.AddError(errorCode: "NP-03",
                            errorText: "Obujam zraka u negrijanom prostoru (V) nije definiran!",
                            errorSource: "Gubitak preko negrijane prostorije #" + Id,
                            sourceObject: this,
                            errorType: CustomErrorType.Error, zona: TransmisijskiGubitak?.Zona.NazivZone);
        }

        /// <summary>
        /// Each error is active exactly when its input is missing: no boundary elements counted
        /// under 0 (NP-01), none counted under 1 (NP-02), or V equal to 0 (NP-03). Reading the
        /// collection property creates the collection if needed.
        /// </summary>
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            ErrorList.GetError("NP-01").Active = GranicniGradjevniDijeloviCollection.GetGradjevniDijeloviCount(0) == 0 ? true : false;
            ErrorList.GetError("NP-02").Active = GranicniGradjevniDijeloviCollection.GetGradjevniDijeloviCount(1) == 0 ? true : false;
            ErrorList.GetError("NP-03").Active = V == 0 ? true : false;
        }
        #endregion

        #region << Event handers >>
        /// <summary>
        /// Raised by the V and AirTightnessType setters, and handled by this object itself to
        /// recompute. Neither event here fires while the application state is DbLoading, so values
        /// loaded from the database do not start recalculation through them.
        /// </summary>
        public event EventHandler NegrijaniGubitakChanged;
        private void OnNegrijaniGubitakChanged()
        {
            if (NegrijaniGubitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DbLoading)
            {
                NegrijaniGubitakChanged(this, null);
            }
        }

        /// <summary>
        /// Raised after each RefreshProracun for outside listeners, with null event args.
        /// </summary>
        public event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DbLoading)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion
        #region <<Property Managers>>

        #region << Commboboxes >>
        /// <summary>
        /// Lists NazivZone for all zones. Because GetStandardValuesExclusive returns true, the grid
        /// accepts only listed entries.
        /// </summary>
        internal class cmbZona : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] sarray = ZonaCollection.Instance.GetIndexedColumn("NazivZone");
                return new StandardValuesCollection(sarray);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Backs StrAirTightnessType with the TightnessType column of AirTightnessTypeCollection.
        /// The setter of that property parses the text before the first colon.
        /// </summary>
        internal class cmbOrijentacija : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] sarray = AirTightnessTypeCollection.Instance.GetIndexedColumn("TightnessType");
                return new StandardValuesCollection(sarray);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
       
        /// <summary>
        /// Offers building element names, limited through GetIdentifiedColumn to the edited
        /// object's GradjevniDijelovi and keyed by Id. context.Instance must be a NegrijaniGubitak
        /// that has a parent.
        /// </summary>
        internal class cmbGradjevniDijelovi : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] sarray = GradjevniDioCollection.Instance.GetIdentifiedColumn("Naziv", (context.Instance as NegrijaniGubitak).GradjevniDijelovi, "Id");

                return new StandardValuesCollection(sarray);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Offers opening names restricted to the edited object's Otvori, with the same requirement
        /// on context.Instance.
        /// </summary>
        internal class cmbOtvori : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] sarray = OtvorCollection.Instance.GetIdentifiedColumn("NazivOtvora", (context.Instance as NegrijaniGubitak).Otvori, "Id");

                return new StandardValuesCollection(sarray);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Fixed two-entry choice of Da and Ne.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] sarray = { "Da", "Ne" };
                return new StandardValuesCollection(sarray);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion

        #region Event UcGrijaniNegrijaniQI show event
        /// <summary>
        /// Modal editor behind Granice H-U. It raises SharedEvents.OnUcGrijaniNegrijaniQI_Show with
        /// the edited NegrijaniGubitak, then returns base.EditValue, which hands back the incoming
        /// value unchanged.
        /// </summary>
        public class ShowGraniceUHEditor : System.Drawing.Design.UITypeEditor
        {
            public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            }
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                SharedEvents.OnUcGrijaniNegrijaniQI_Show(context.Instance as NegrijaniGubitak);
                return base.EditValue(context, provider, value);
            }
        }
        /// <summary>
        /// Modal editor behind Granice U-E. It works like ShowGraniceUHEditor but raises
        /// OnUcNegrijaniVanjskiQI_Show.
        /// </summary>
        public class ShowGraniceUEEditor : System.Drawing.Design.UITypeEditor
        {
            public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            }
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                SharedEvents.OnUcNegrijaniVanjskiQI_Show(context.Instance as NegrijaniGubitak);
                return base.EditValue(context, provider, value);
            }
        }
        #endregion
        #region << Properties >>
        /// <summary>
        /// Backing fields for the inputs (V, air tightness, parent) and for the five results that
        /// RefreshProracun writes.
        /// </summary>
        private float _v;
        private Single _liu;
        private Single _lue;
        private Single _hue;
        private Single _hu;
        private Single _b;
        private TransmisijskiGubitak _transmisijskiGubitak;
        private AirTightnessType _airTightnessType;
        private GranicniGradjevniDioCollection _granicniGradjevniDijeloviCollection;
        private GranicniOtvorCollection _granicniOtvoriCollection;
        private GradjevniDio _currentGradjevniDio = null;
        private Otvor _currentOtvor = null;
        /// <summary>
        /// Fixed labels shown in the Granice H-U and U-E rows, set in SetupFields.
        /// </summary>
        private string _granicaHU;
        private string _granicaUE;

        [Browsable(false)]
        public Single B { get => _b; set { if (_b != value) { _b = value; OnPropertyValueChanged(); } } }
        /// <summary>
        /// A change to V notifies the grid and raises NegrijaniGubitakChanged, so this object
        /// recomputes. It also rechecks NP-03 through OnErrorsListChange and writes only the V
        /// column. Setting the same value does nothing, not even a database write.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float V { get { return _v; } set { if (_v != value) { _v = value; OnPropertyValueChanged(); OnNegrijaniGubitakChanged(); OnErrorsListChange(); ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(V))); } } }
        /// <summary>
        /// Unlike the other results, this setter raises no notification; the final
        /// OnPropertyValueChanged in RefreshProracun covers Hu.
        /// </summary>
        [Browsable(false)]
        public Single Hu { get => _hu; set { if (_hu != value) { _hu = value; } } }
        [Browsable(false)]
        public Single Hue { get => _hue; private set { if (_hue != value) { _hue = value; OnPropertyValueChanged(); } } }
        [Browsable(false)]
        public Single Liu { get => _liu; set { if (_liu != value) { _liu = value; OnPropertyValueChanged(); } } }
        [Browsable(false)]
        public Single Lue { get => _lue; set { if (_lue != value) { _lue = value; OnPropertyValueChanged(); } } }

        /// <summary>
        /// Database column for the air tightness, read as 0 when there is no type. Assigning an id
        /// goes through AirTightnessTypeCollection.Find and then the AirTightnessType setter, which
        /// writes the column back.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdAirTightnessType
        {
            get { return AirTightnessType != null ? AirTightnessType.Id : 0; }
            set
            {
                AirTightnessType = AirTightnessTypeCollection.Instance.Find(value);
            }
        }
        /// <summary>
        /// Changing the type changes Nue, and through it Hue, Hu and B. The setter raises
        /// NegrijaniGubitakChanged so the object recomputes, then updates IdAirTightnessType.
        /// </summary>
        [Browsable(false)]
        public AirTightnessType AirTightnessType
        {
            get { return _airTightnessType; }
            set
            {
                if (_airTightnessType != value)
                {
                    _airTightnessType = value;
                    OnPropertyValueChanged();
                    OnNegrijaniGubitakChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdAirTightnessType)));
                }
            }
        }

        /// <summary>
        /// Database column for the parent, read as 0 when there is no parent. Assigning an id
        /// resolves the parent through TransmisijskiGubitakCollection.Find.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdTransmisijskiGubici
        {
            get { return TransmisijskiGubitak != null ? TransmisijskiGubitak.Id : 0; }
            set
            {
                TransmisijskiGubitak = TransmisijskiGubitakCollection.Instance.Find(value);
            }
        }
        /// <summary>
        /// Changing the parent writes IdTransmisijskiGubici but does not recompute. The zone used
        /// by the handlers and sums follows the new parent from the next refresh.
        /// </summary>
        [Browsable(false)]
        public Proracuni.TransmisijskiGubici.TransmisijskiGubitak TransmisijskiGubitak
        {
            get { return _transmisijskiGubitak; }
            set
            {
                if (_transmisijskiGubitak != value)
                {
                    _transmisijskiGubitak = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, nameof(IdTransmisijskiGubici)));
                }
            }
        }
        /// <summary>
        /// The first constructor reads this value back after its INSERT. It appears in every NP
        /// error source and in the DELETE statements in Dispose.
        /// </summary>
        [Description("Identifikacijski broj.")]
        [AutoIncrement(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        public int Id { get => _id; private set { if (_id != value) { _id = value; OnPropertyValueChanged(); } } }

        /// <summary>
        /// Grid text for V, shown with two decimals. Parsing uses float.TryParse with the current
        /// culture, so "12,5" gives 12.5 under a decimal-comma culture. Text that fails to parse
        /// sets V to 0, which activates NP-03.
        /// </summary>
        [DisplayName("V ")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        [Description("Obujam zraka u negrijanom prostoru.")]
        [DefaultValue("0,00")]
        public string strV
        {
            get { return string.Format("{0:0.00}", V); }
            set
            {
                float f = 0;
                _ = float.TryParse(value, out f);
                V = f;
            }
        }


        /// <summary>
        /// Shows the type's TightnessType, or "Odaberite ... " when the type or its text is null.
        /// </summary>
        [Description("Zrakonepropusnost prostorije ")]
        [ReadOnly(false)]
        [TypeConverter(typeof(NegrijaniGubitak.cmbOrijentacija))]
        [DisplayName("Zrakonepropusnost")]
        [Category(catOsnovniPodaci)]
        public string StrAirTightnessType
        {
            get { string ret = AirTightnessType != null ? AirTightnessType.TightnessType != null ? AirTightnessType.TightnessType : "Odaberite ... " : "Odaberite ... "; return ret; }
            set
            {
                // The number before the first colon is 1-based, so "2: ..." gives idx 1. Text with
                // no colon makes IndexOf return -1, and Substring(0, -1) then throws
                // ArgumentOutOfRangeException.
                int idx = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                AirTightnessType = AirTightnessTypeCollection.Instance[idx];
            }
        }
        /// <summary>
        /// Read-only display of the selected type's Nue with two decimals, or 0.00 without a type.
        /// </summary>
        [DisplayName("Nue")]
        [Category(catOsnovniPodaci)]
        [Description("Broj izmjena zraka između negrijanog i vanjskog prostora.")]
        [ReadOnly(true)]
        public string StrNue
        {
            get
            {
                if (AirTightnessType != null)
                {
                    return string.Format("{0:0.00}", AirTightnessType.Nue);
                }
                else
                {
                    return string.Format("{0:0.00}", 0);
                }
                
            }
        }



        /// <summary>
        /// Building elements and openings of the parent's zone, used by cmbGradjevniDijelovi and
        /// cmbOtvori. Both need TransmisijskiGubitak to be set, because its Zona is read without a
        /// null check.
        /// </summary>
        [Browsable(false)]
        public List<GradjevniDio> GradjevniDijelovi
        {
            get
            {
                return GradjevniDioCollection.Instance.GetListByZone(TransmisijskiGubitak.Zona);
            }
        }
        [Browsable(false)]
        public List<Otvor> Otvori
        {
            get
            {
                return OtvorCollection.Instance.GetListByZona(TransmisijskiGubitak.Zona);
            }
        }
        /// <summary>
        /// Getter-only fixed label whose row opens ShowGraniceUHEditor.
        /// </summary>
        [Editor(typeof(ShowGraniceUHEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Definira građevne dijelove i otvore koji predstavljaju granicu između grijanih i negrijanih prostora.")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Granice H-U")]
        public string StrGranicaHU
        {
            get { return _granicaHU; }
        }

        /// <summary>
        /// Getter-only fixed label whose row opens ShowGraniceUEEditor.
        /// </summary>
        [ReadOnly(false)]
        [DefaultValue("")]
        [DisplayName("Granice U-E")]
        [Category(catOsnovniPodaci)]
        [Description("Definira građevne dijelove i otvore koji predstavljaju granicu između negrijanih i vanjskih prostora.")]
        [Editor(typeof(ShowGraniceUEEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public string StrGranicaUE
        {
            get{ return _granicaUE; }
        }


        /// <summary>
        /// Read-only result text. The strB and strLiu setters use float.Parse, so unparsable text
        /// throws, whereas the strLue and strHu setters fall back to 0.
        /// </summary>
        [ReadOnly(true)]
        [Category(catProracun)]
        [Description("")]
        [DefaultValue("0,00")]
        [DisplayName("B ")]
        public string strB
        {
            get { return string.Format("{0:0.00}", B); }
            set { B = float.Parse(value); }
        }

        [DisplayName("Hiu ")]
        [ReadOnly(true)]
        [Description("Koeficijent toplinskog gubitka iz grijanog prostora prema negrijanom prostoru u W/K.")]
        [DefaultValue("0,00")]
        [Category(catProracun)]
        public string strLiu
        {
            get { return string.Format("{0:0.00}", Liu); }
            set { Liu = float.Parse(value); }
        }


        [DisplayName("Lue ")]
        [Category(catProracun)]
        [ReadOnly(true)]
        [Description("Koeficijent toplinskog gubitka iz negrijanog prostora prema vanjskom okolišu i W/K.")]
        [DefaultValue("0,00")]
        public string strLue
        {
            get { return string.Format("{0:0.00}", Lue); }
            set
            {
                float f = 0;
                _ = float.TryParse(value, out f);
                Lue = f;
            }
        }

        /// <summary>
        /// Display only; Hue has no text setter.
        /// </summary>
        [DefaultValue("0,00")]
        [Category(catProracun)]
        [ReadOnly(true)]
        [DisplayName("Hue")]
        [Description("")]
        public string strHue
        {
            get { return string.Format("{0:0.00}", Hue); }
        }


        /// <summary>
        /// Text for Hu, which is formatted like the other results and falls back to 0 on unparsable
        /// input.
        /// </summary>
        [DisplayName("Hu")]
        [DefaultValue("0,00")]
        [Category(catProracun)]
        [ReadOnly(true)]
        [Description("Suma ovdje izračunatih gubitaka topline preko negrijanih prostora, prema normi HRN EN 13789.")]
        public string strHu
        {
            get { return string.Format("{0:0.00}", Hu); }
            set
            {
                float f = 0;
                _ = float.TryParse(value, out f);
                Hu = f;
            }
        }
        #endregion

        #endregion

        #region << Fields >>
        /// <summary>
        /// Backing field of Id. It stays 0 when the Id constructor finds no row.
        /// </summary>
        private Int32 _id;
        #endregion << Events >>

    }
}
