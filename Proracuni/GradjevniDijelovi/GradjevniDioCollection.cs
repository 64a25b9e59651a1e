/*
 * Keeps a single, lazily built collection of building parts (GradjevniDio) loaded from the
 * GradjevniDijelovi table, and links those parts to the rest of the program. Every part added
 * through Add(object) has its change events wired to private handlers. Those handlers re-raise the
 * changes as collection-level events, which are held back while the application state is
 * LoadingProject. Remove and Dispose detach the handlers again. Zone queries filter the shared
 * instance by zone and by flags on each part's VrstaGradjevnogDijela to build lists, area sums, an
 * average and largest-area picks. Requests raised through SharedEvents are answered by writing
 * results into SharedGlobals, and removing a zone from ZonaCollection removes its parts here.
 */
using System;
using System.Collections.Generic;
using Proracuni.Zone;
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Singleton: the constructor is private and the only way to reach an object is the Instance
    /// property, so the queries below all work on that one list.
    /// </summary>
    public class GradjevniDioCollection : Basics.Collection
    {
        /// <summary>
        /// Backing field for Instance; null before the first access and again after Dispose. IsNull
        /// reads it directly so callers can test for a live collection without starting a database
        /// load.
        /// </summary>
        private static GradjevniDioCollection instance = null;

        #region Construction
        /// <summary>
        /// Builds the collection from every row of GradjevniDijelovi. Each row becomes a part and
        /// goes through Add(object), so each one is wired to the handlers and raises
        /// SharedEvents.OnGradjevniDioCollectionChanged(true) during the load.
        /// </summary>
        private GradjevniDioCollection()
        {
            ChildObject = this;
            // A part read here is not yet in the collection: its setters raise no recalculation,
            // which would load its layers, and they would look for it in a collection not yet made.
            SharedGlobals.Instance.GlobalEventsFlag = false;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradjevniDijelovi");
            while (dr.Read())
            {
                GradjevniDio gd = new GradjevniDio(dr);
                Add(gd);
            }
            dr.Close();
            SharedGlobals.Instance.GlobalEventsFlag = true;
            
            // Subscribed only after the rows are read, so any CollectionChanged raised while
            // loading does not reach GradjevniDioCollection_CollectionChanged and its error-list
            // notifications.
            SubscribeEvents();
        }

        /// <summary>
        /// Creates the collection on the first read, which queries the database. Later reads return
        /// the same object until Dispose clears the field. The setter is private and is used only
        /// by Dispose.
        /// </summary>
        public static GradjevniDioCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GradjevniDioCollection();
                }

                return instance;
            }
            private set { instance = value; }
        }

        /// <summary>
        /// Tears down the singleton: the next Instance read builds a fresh collection from the
        /// database. The static events keep their subscribers because they belong to the type, not
        /// to this object.
        /// </summary>
        public override void Dispose()
        {
            // Runs before the list is cleared because UnsubscribeEvents loops over the parts
            // currently held; after Clear that loop would visit nothing and the part handlers
            // would stay attached.
            UnsubscribeEvents();

            UnsubscribeChildObjects();

            this.List.Clear();
            // Goes through the private setter; clearing the field is what makes the next Instance
            // access rebuild the collection.
            Instance = null;
        }
        #endregion

        /// <summary>
        /// Re-raised whenever any part's TransmisijskiSelectedChanged fires. Subscribers see this
        /// collection as the sender, not the part, and the event args are null.
        /// </summary>
        public event EventHandler TransmisijskiSelectedChanged;
        /// <summary>
        /// Same guard as every raiser in this class: nothing fires without subscribers or while a
        /// project is loading, so changes made during LoadingProject produce no notification at
        /// all.
        /// </summary>
        private void OnTransmisijskiSelectedChanged()
        {
            if (TransmisijskiSelectedChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                TransmisijskiSelectedChanged(this, null);
            }
        }

        #region Events

        // proračun U
        public event EventHandler ProracunUChanged;

        /// <summary>
        /// Fed from each part's LogProracunU.UChanged, so subscribers learn that some U value
        /// changed but not which part changed it.
        /// </summary>
        private void OnProracunUChanged()
        {
            if (ProracunUChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                ProracunUChanged(this, null);
            }
        }

        // Površina
        public event EventHandler PovrsinaChanged;

        private void OnPovrsinaChanged()
        {
            if (PovrsinaChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                PovrsinaChanged(this, null);
            }
        }

        public event EventHandler VrstaGradjevnogDijelaChanged;

        /// <summary>
        /// Unlike most raisers here, this one passes the part's event args on after an as-cast; if
        /// a part raised the event with some other args type, subscribers receive null.
        /// </summary>
        private void OnVrstaGradjevnogDijelaChanged(VrstaGradjevnogDijelaChangedEventArgs e)
        {
            if (VrstaGradjevnogDijelaChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                VrstaGradjevnogDijelaChanged(this, e);
            }
        }
        public event EventHandler ZonaChanged;

        /// <summary>
        /// Passes the part's args through as GeneralObjectChangedEventArgs; args of a different
        /// type arrive as null.
        /// </summary>
        private void OnZonaChanged(GeneralObjectChangedEventArgs e)
        {
            if (ZonaChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                ZonaChanged(this, e);
            }
        }

        /// <summary>
        /// Static, unlike most events here: handlers attach to the type, so they survive Dispose,
        /// and a rebuilt instance raises the event to the same subscribers. The sender is still the
        /// current instance.
        /// </summary>
        public static event EventHandler PlostinaGradjevnoDijelaProceljaChanged;

        private void OnPlostinaGradjevnogDijelaProceljaChanged()
        {
            if (PlostinaGradjevnoDijelaProceljaChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                PlostinaGradjevnoDijelaProceljaChanged(this, null);
            }
        }

        // Oplošje
        public event EventHandler ChkOplosjeChanged;

        private void OnChkOplosjeChanged()
        {
            if (ChkOplosjeChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                ChkOplosjeChanged(this, null);
            }
        }

        // Difuzija
        public static event EventHandler DifuzijaLightweightChanged;

        /// <summary>
        /// Backs the static DifuzijaLightweightChanged and is fed by each part's
        /// LogProracunDifuzije.LightweightChanged; being static, the event keeps its subscribers
        /// across Dispose.
        /// </summary>
        private void OnDifuzijaLightweightChanged()
        {
            if (DifuzijaLightweightChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                DifuzijaLightweightChanged(this, null);
            }
        }

        /// <summary>
        /// Static like DifuzijaLightweightChanged and fed from every part's
        /// LogProracunDifuzije.NacinPovrsinskeVlaznostiChanged.
        /// </summary>
        public static event EventHandler DifuzijaNacinPovrsinskeVlaznostiChanged;

        private void OnDifuzijaNacinPovrsinskeVlaznostiChanged()
        {
            if (DifuzijaNacinPovrsinskeVlaznostiChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                DifuzijaNacinPovrsinskeVlaznostiChanged(this, null);
            }
        }

        /// <summary>
        /// Raised when any part's error list changes; GradjevniDioCollection_ErrorsListChanged
        /// fires it before the zone-level and global notifications.
        /// </summary>
        public event EventHandler ErrorListChanged;

        private void OnErrorListChanged()
        {
            if (ErrorListChanged != null &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                ErrorListChanged(this, null);
            }
        }

        #endregion

        #region Event Handling
        /// <summary>
        /// Connects the collection to outside sources: a zone removal cascades into this
        /// collection, and the two SharedEvents requests are answered by the handlers below. Called
        /// once, at the end of the constructor.
        /// </summary>
        private void SubscribeEvents()
        {
            ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;
            SharedEvents.GradjevniDijeloviDataRequested += new EventHandler(Events_GradjevniDijeloviDataRequested);
            SharedEvents.GradjevniDijeloviObjectDataRequested += new EventHandler(Events_GradjevniDijeloviObjectDataRequested);

            this.CollectionChanged += GradjevniDioCollection_CollectionChanged;
        }

        private void UnsubscribeEvents()
        {
            ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
            // Removing with a newly created delegate works because delegates compare equal when
            // target and method match, so this detaches the handler added in SubscribeEvents.
            SharedEvents.GradjevniDijeloviDataRequested -= new EventHandler(Events_GradjevniDijeloviDataRequested);
            SharedEvents.GradjevniDijeloviObjectDataRequested -= new EventHandler(Events_GradjevniDijeloviObjectDataRequested);

            this.CollectionChanged -= GradjevniDioCollection_CollectionChanged;

            // Detaches these handlers from each part still held; Dispose clears the list only
            // after this returns.
            foreach (GradjevniDio gd in this)
            {
                gd.TransmisijskiSelectedChanged -= GradjevniDioCollection_TransmisijskiSelectedChanged;
                gd.LogProracunU.UChanged -= GradjevniDio_UChanged;
                gd.PovrsinaChanged -= GradjevniDioCollection_PovrsinaChanged;
                gd.VrstaGradjevnogDijelaChanged -= GradjevniDioCollection_VrstaGradjevnogDijelaChanged;
                gd.ZonaChanged -= GradjevniDioCollection_ZonaChanged;
                gd.PlostinaGradjevnoDijelaProceljaChanged -= GradjevniDioCollection_PlostinaGradjevnoDijelaProceljaChanged;
            }
        }

        /// <summary>
        /// Creates a blank part and sends it through Add(object), so it is wired the same way as a
        /// part loaded from the database.
        /// </summary>
        public override void Add()
        {
            Add(new GradjevniDio());
        }

        /// <summary>
        /// Precondition: o must be a GradjevniDio whose LogProracunU and LogProracunDifuzije are
        /// set, because each subscription dereferences them. The part goes into the base list
        /// first, then its ten events are attached to this collection's handlers.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as GradjevniDio).TransmisijskiSelectedChanged += GradjevniDioCollection_TransmisijskiSelectedChanged;
            (o as GradjevniDio).LogProracunU.UChanged += GradjevniDio_UChanged;
            (o as GradjevniDio).PovrsinaChanged += GradjevniDioCollection_PovrsinaChanged;
            (o as GradjevniDio).VrstaGradjevnogDijelaChanged += GradjevniDioCollection_VrstaGradjevnogDijelaChanged;
            (o as GradjevniDio).ZonaChanged += GradjevniDioCollection_ZonaChanged;
            (o as GradjevniDio).PlostinaGradjevnoDijelaProceljaChanged += GradjevniDioCollection_PlostinaGradjevnoDijelaProceljaChanged;
            //% OPLOŠJE
            (o as GradjevniDio).ChkOplosjeChanged += GradjevniDioCollection_ChkOplosjeChanged;
            (o as GradjevniDio).LogProracunDifuzije.LightweightChanged += LogProracunDifuzije_LightweightChanged;
            (o as GradjevniDio).LogProracunDifuzije.NacinPovrsinskeVlaznostiChanged += LogProracunDifuzije_NacinPovrsinskeVlaznostiChanged;
            //% defErrorList
            (o as GradjevniDio).ErrorsListChanged += new EventHandler(GradjevniDioCollection_ErrorsListChanged);
            // Raised once per part added with true, so the constructor's load raises it once for
            // every row read.
            SharedEvents.OnGradjevniDioCollectionChanged(true);
        }

        /// <summary>
        /// Mirror of Add(object): detaches the same ten handlers before removing the part, so a
        /// removed part that still raises events no longer reaches collection subscribers. Same
        /// precondition on o as Add.
        /// </summary>
        public override void Remove(object o)
        {
            (o as GradjevniDio).TransmisijskiSelectedChanged -= GradjevniDioCollection_TransmisijskiSelectedChanged;
            (o as GradjevniDio).LogProracunU.UChanged -= GradjevniDio_UChanged;
            (o as GradjevniDio).PovrsinaChanged -= GradjevniDioCollection_PovrsinaChanged;
            (o as GradjevniDio).VrstaGradjevnogDijelaChanged -= GradjevniDioCollection_VrstaGradjevnogDijelaChanged;
            (o as GradjevniDio).ZonaChanged -= GradjevniDioCollection_ZonaChanged;
            (o as GradjevniDio).PlostinaGradjevnoDijelaProceljaChanged -= GradjevniDioCollection_PlostinaGradjevnoDijelaProceljaChanged;
            //% OPLOŠJE
            (o as GradjevniDio).ChkOplosjeChanged -= GradjevniDioCollection_ChkOplosjeChanged;
            (o as GradjevniDio).LogProracunDifuzije.LightweightChanged -= LogProracunDifuzije_LightweightChanged;
            (o as GradjevniDio).LogProracunDifuzije.NacinPovrsinskeVlaznostiChanged -= LogProracunDifuzije_NacinPovrsinskeVlaznostiChanged;
            //% defErrorList
            (o as GradjevniDio).ErrorsListChanged -= new EventHandler(GradjevniDioCollection_ErrorsListChanged);

            base.Remove(o);
            // Reports the removal with false after the part is already out of the list, so
            // listeners that read the collection see the new contents.
            SharedEvents.OnGradjevniDioCollectionChanged(false);
        }
        #endregion

        #region Indexers
        /// <summary>
        /// Typed view of the base indexer; an element that is not a GradjevniDio comes back as null
        /// instead of throwing.
        /// </summary>
        public GradjevniDio this[int index]
        {
            get
            {
                return base[index] as GradjevniDio;
            }
        }

        /// <summary>
        /// Wraps the base lookups and casts the result; a hit that is not a GradjevniDio becomes
        /// null.
        /// </summary>
        public GradjevniDio Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GradjevniDio;
        }

        public GradjevniDio Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradjevniDio;
        }

        public GradjevniDio Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradjevniDio;
        }

        /// <summary>
        /// Linear scan that returns the first part with this Id, or null. An int argument binds to
        /// this overload, so Find(5) never reaches base.Find(object); pass the key as object to use
        /// the base lookup.
        /// </summary>
        public GradjevniDio Find(int Id)
        {
            foreach (GradjevniDio gd in this)
            {
                if (gd.Id == Id)
                {
                    return gd;
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Reads the field without going through Instance, so it never triggers construction or a
        /// database read.
        /// </summary>
        public static bool IsNull()
        {
            return instance == null;
        }

        /// <summary>
        /// Matches on the zone's Id rather than on the object, so a different Zona instance with
        /// the same Id still matches. Both z and every part's Zona must be non-null, since both are
        /// dereferenced.
        /// </summary>
        public List<GradjevniDio> GetListByZone(Zona z)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();
            foreach (GradjevniDio gd in Instance)
            {
                if (z.Id == gd.Zona.Id)
                {
                    list.Add(gd);
                }
            }
            return list;
        }

        /// <summary>
        /// Unlike GetListByZone, this filter and the zone filters after it compare Zona with ==, so
        /// they match by identity unless Zona defines its own equality. A part with a null Zona
        /// simply fails the test. This one keeps parts whose type has ZidoviBool set.
        /// </summary>
        public List<GradjevniDio> GetListZidoviByZone(Zona zona)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();

            foreach (GradjevniDio gd in Instance)
            {
                if (zona == gd.Zona && gd.VrstaGradjevnogDijela.ZidoviBool)
                {
                    list.Add(gd);
                }
            }

            return list;
        }
        /// <summary>
        /// Builds display labels of the form number, colon, name for the zone's external walls. The
        /// counter advances for every part in the collection, not only for matches, so it is the
        /// part's 1-based position overall. With A (other zone), B and C (external walls in zona),
        /// the result is "2: B" and "3: C".
        /// </summary>
        public string[] GetListVanjskiZidoviByZone(Zona zona, bool vanjskiZid)
        {
            List<string> vanjskiZidovi = new List<string>();
            string[] list;
            int i = 0;
            foreach (GradjevniDio gd in Instance)
            {
                i++;
                if (zona == gd.Zona && gd.VrstaGradjevnogDijela.ChkVanjskiZid)
                {
                    vanjskiZidovi.Add(i.ToString()+": "+gd.Naziv);
                }
            }

            list = vanjskiZidovi.ToArray();
            return list;
        }
        /// <summary>
        /// Same filter as the label version above, but returns the parts themselves.
        /// </summary>
        public List<GradjevniDio> GetListVanjskiZidoviByZone(Zona zona)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();
            foreach (GradjevniDio gd in Instance)
            {
                if (zona == gd.Zona && gd.VrstaGradjevnogDijela.ChkVanjskiZid)
                {
                    list.Add(gd);
                }
            }
            return list;
        }

        /// <summary>
        /// Keeps the zone's parts whose type has PodoviBool set, matched with the == rule described
        /// at GetListZidoviByZone.
        /// </summary>
        public List<GradjevniDio> GetListPodoviByZone(Zona zona)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();

            foreach (GradjevniDio gd in Instance)
            {
                if (zona == gd.Zona && gd.VrstaGradjevnogDijela.PodoviBool)
                {
                    list.Add(gd);
                }
            }

            return list;
        }

        /// <summary>
        /// Keeps the zone's parts whose type has Stropovi1Bool set.
        /// </summary>
        public List<GradjevniDio> GetListStropovi1ByZone(Zona zona)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();

            foreach (GradjevniDio gd in Instance)
            {
                if (zona == gd.Zona && gd.VrstaGradjevnogDijela.Stropovi1Bool)
                {
                    list.Add(gd);
                }
            }

            return list;
        }

        /// <summary>
        /// Keeps the zone's parts whose type has ChkSusjedni set.
        /// </summary>
        public List<GradjevniDio> GetListSusjedniByZone(Zona zona)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();

            foreach (GradjevniDio gd in Instance)
            {
                if (zona == gd.Zona && gd.VrstaGradjevnogDijela.ChkSusjedni)
                {
                    list.Add(gd);
                }
            }

            return list;
        }

        /// <summary>
        /// Same zone test as the filters above, applied to ChkSuceljeZone.
        /// </summary>
        public List<GradjevniDio> GetListSuceljeZoneByZone(Zona zona)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();

            foreach (GradjevniDio gd in Instance)
            {
                // Keeps every element whose type has a zone interface (SuceljeZone not 0).
                if (zona == gd.Zona && gd.VrstaGradjevnogDijela.ChkSuceljeZone)
                {
                    list.Add(gd);
                }
            }

            return list;
        }

        /// <summary>
        /// Removes every part whose Zona == zona. Walking backward keeps the unvisited indices
        /// valid: with three parts where indices 0 and 2 match, index 2 goes first and index 0
        /// never shifts. Each removal goes through Remove, so handlers are detached and one
        /// notification fires per part.
        /// </summary>
        public void RemoveGradjevniDijelovi(Zona zona)
        {
            int d = Instance.Count;
            for (int i = d - 1; i >= 0; i--)
            {
                if (Instance[i].Zona == zona)
                {
                    Remove(Instance[i]);
                }
            }
        }

        /// <summary>
        /// With zona left null the zone test is skipped and matches come from all zones; otherwise
        /// both the type and the zone must match, each compared with ==.
        /// </summary>
        public List<GradjevniDio> GetListByVrstaGradjevnogDijela(VrstaGradjevnogDijela vrstaGradjevnogDijela, Zona zona = null)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();
            if (zona == null)
            {
                foreach (GradjevniDio linGd in instance)
                {
                    if (linGd.VrstaGradjevnogDijela == vrstaGradjevnogDijela)
                    {
                        list.Add(linGd);
                    }
                }
            }
            else
            {
                foreach (GradjevniDio linGd in instance)
                {
                    if (linGd.Zona == zona && linGd.VrstaGradjevnogDijela == vrstaGradjevnogDijela)
                    {
                        list.Add(linGd);
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// Plain mean of Ti over the zone's parts, not weighted by area: Ti values 20, 18 and 22
        /// give 60 / 3 = 20. A zone with no parts returns 0 instead of dividing by zero.
        /// </summary>
        public float IzracunajProsjecnuTemperaturu(Zona zona)
        {
            float prosjecnaTemperatura = 0;
            List<GradjevniDio> listaGD = GetListByZone(zona);
            if (listaGD.Count > 0)
            {
                foreach (GradjevniDio gd in listaGD)
                {
                    prosjecnaTemperatura += gd.Ti;
                }
                prosjecnaTemperatura /= listaGD.Count;
            }
            return prosjecnaTemperatura;
        }

        /// <summary>
        /// Sums Agd over the zone's parts whose type is a facade wall or a facade roof; the ||
        /// counts a part with both flags only once. A wall of 12.5 and a roof of 30 give 42.5; no
        /// matches give 0. IzracunajPovrsinuProcelja computes the same sum.
        /// </summary>
        public float OdrediPlostinuProcelja(Zona zona)
        {
            float površinaProcelja = 0;
            List<GradjevniDio> listaProcelja = GetListByZone(zona);

            foreach (GradjevniDio gd in listaProcelja)
            {
                if (gd.VrstaGradjevnogDijela.ChkZidProcelja || gd.VrstaGradjevnogDijela.ChkKrovProcelja)
                {
                    površinaProcelja += gd.Agd;
                }
            }

            return površinaProcelja;
        }

        /// <summary>
        /// Same linear search as Find(int): returns the first part with the Id, or null.
        /// </summary>
        public GradjevniDio GetGradjevniDioByID(int Id)
        {
            foreach (GradjevniDio gd in this)
            {
                if (gd.Id == Id)
                {
                    return gd;
                }
            }
            return null;
        }

        /// <summary>
        /// Total Agd of the parts that GetOplosjeListChecked returns for the zone; 0 when none are
        /// checked.
        /// </summary>
        public float OdrediOplosjeZone(Zona zona)
        {
            float oplosjeZone = 0;
            List<GradjevniDio> listaOplosjaProstora = GetOplosjeListChecked(zona);

            foreach (GradjevniDio gd in listaOplosjaProstora)
            {
                oplosjeZone += gd.Agd;
            }

            return oplosjeZone;
        }

        /// <summary>
        /// first level check - return list of GradjevniDio 
        /// which are checked to be added in Zone.OplosjeChecked sum
        /// </summary>
        /// <param name="zona">on which item check made</param>
        /// <returns></returns>
        public List<GradjevniDio> GetOplosjeListChecked(Zona zona)
        {
            List<GradjevniDio> list = new List<GradjevniDio>();
            // Tests the part's own ChkOplosjeBool rather than a flag on its type, so parts of the
            // same kind can be included or left out one by one.
            foreach (GradjevniDio gd in instance)
            {
                if (gd.Zona == zona && gd.ChkOplosjeBool)
                {
                    list.Add(gd);
                }
            }
            return list;
        }

        /// <summary>
        /// True as soon as the zone has at least one part, whatever that part's error state.
        /// </summary>
        public bool GradjevniDijeloviDefinirani(Zona zona)
        {
            return GetListByZone(zona).Count > 0;
        }

        /// <summary>
        /// True when no part of the zone has errors, stopping at the first part that does. An empty
        /// zone also returns true; the data request handler pairs this with
        /// GradjevniDijeloviDefinirani to tell the two cases apart.
        /// </summary>
        public bool GradjevniDijeloviValidni(Zona zona)
        {
            bool validni = true;
            List<GradjevniDio> listGradjevnihDijelova = GetListByZone(zona);
            foreach (GradjevniDio gd in listGradjevnihDijelova)
            {
                if (gd.ErrorList.HasErrors)
                {
                    validni = false;
                    break;
                }
            }
            return validni;
        }

        /// <summary>
        /// Gives the same result as OdrediPlostinuProcelja; this is the version the object data
        /// request calls.
        /// </summary>
        public float IzracunajPovrsinuProcelja(Zona zona)
        {
            float povrsinaProcelja = 0;

            List<GradjevniDio> listaGradjevnihDijelova = GetListByZone(zona);
            foreach (GradjevniDio gd in listaGradjevnihDijelova)
            {
                if (gd.VrstaGradjevnogDijela.ChkZidProcelja || gd.VrstaGradjevnogDijela.ChkKrovProcelja)
                {
                    povrsinaProcelja += gd.Agd;
                }
            }

            return povrsinaProcelja;
        }

        /// <summary>
        /// This method and the five after it keep the zone's parts whose type has the matching
        /// ChkCertifikat flag set. A part whose type sets several of these flags appears in each
        /// matching list.
        /// </summary>
        public List<GradjevniDio> GetListZidoviCertifikat(Zona zona)
        {
            List<GradjevniDio> certifikatGradjevniDio = new List<GradjevniDio>();
            List<GradjevniDio> listGradjevnihDijelova = GetListByZone(zona);

            foreach (GradjevniDio gd in listGradjevnihDijelova)
            {
                if (gd.VrstaGradjevnogDijela.ChkCertifikatZid)
                {
                    certifikatGradjevniDio.Add(gd);
                }
            }
            return certifikatGradjevniDio;
        }

        public List<GradjevniDio> GetListKrovoviCertifikat(Zona zona)
        {
            List<GradjevniDio> certifikatGradjevniDio = new List<GradjevniDio>();
            List<GradjevniDio> listGradjevnihDijelova = GetListByZone(zona);

            foreach (GradjevniDio gd in listGradjevnihDijelova)
            {
                if (gd.VrstaGradjevnogDijela.ChkCertifikatKrov)
                {
                    certifikatGradjevniDio.Add(gd);
                }
            }
            return certifikatGradjevniDio;
        }

        public List<GradjevniDio> GetListPodoviCertifikat(Zona zona)
        {
            List<GradjevniDio> certifikatGradjevniDio = new List<GradjevniDio>();
            List<GradjevniDio> listGradjevnihDijelova = GetListByZone(zona);

            foreach (GradjevniDio gd in listGradjevnihDijelova)
            {
                if (gd.VrstaGradjevnogDijela.ChkCertifikatPod)
                {
                    certifikatGradjevniDio.Add(gd);
                }
            }
            return certifikatGradjevniDio;
        }
        public List<GradjevniDio> GetListStropoviCertifikat(Zona zona)
        {
            List<GradjevniDio> certifikatGradjevniDio = new List<GradjevniDio>();
            List<GradjevniDio> listGradjevnihDijelova = GetListByZone(zona);

            foreach (GradjevniDio gd in listGradjevnihDijelova)
            {
                if (gd.VrstaGradjevnogDijela.ChkCertifikatStrop)
                {
                    certifikatGradjevniDio.Add(gd);
                }
            }
            return certifikatGradjevniDio;
        }

        public List<GradjevniDio> GetListIzmedjuCertifikat(Zona zona)
        {
            List<GradjevniDio> certifikatGradjevniDio = new List<GradjevniDio>();
            List<GradjevniDio> listGradjevnihDijelova = GetListByZone(zona);

            foreach (GradjevniDio gd in listGradjevnihDijelova)
            {
                if (gd.VrstaGradjevnogDijela.ChkCertifikatIzmedju)
                {
                    certifikatGradjevniDio.Add(gd);
                }
            }
            return certifikatGradjevniDio;
        }

        public List<GradjevniDio> GetListNegrijaniCertifikat(Zona zona)
        {
            List<GradjevniDio> certifikatGradjevniDio = new List<GradjevniDio>();
            List<GradjevniDio> listGradjevnihDijelova = GetListByZone(zona);

            foreach (GradjevniDio gd in listGradjevnihDijelova)
            {
                if (gd.VrstaGradjevnogDijela.ChkCertifikatNegrijani)
                {
                    certifikatGradjevniDio.Add(gd);
                }
            }
            return certifikatGradjevniDio;
        }

        /// <summary>
        /// Largest Agd among the zone's certificate walls, or null when there are none. The strict
        /// &gt; keeps the earliest part on a tie: areas 10, 15, 15 return the first 15. The loop
        /// also compares the first element with itself, which changes nothing.
        /// </summary>
        public GradjevniDio GetZidMaxPovrsine(Zona zona)
        {
            List<GradjevniDio> zidoviCertifikat = GetListZidoviCertifikat(zona);
            GradjevniDio max = null;

            if (zidoviCertifikat.Count > 0)
            {
                max = zidoviCertifikat[0];
                foreach (GradjevniDio gd in zidoviCertifikat)
                {
                    if (gd.Agd > max.Agd)
                    {
                        max = gd;
                    }
                }
            }


            return max;
        }

        /// <summary>
        /// Same selection as GetZidMaxPovrsine, over certificate roofs.
        /// </summary>
        public GradjevniDio GetKrovMaxPovrsine(Zona zona)
        {
            List<GradjevniDio> krovoviCertifikat = GetListKrovoviCertifikat(zona);
            GradjevniDio max = null;

            if (krovoviCertifikat.Count > 0)
            {
                max = krovoviCertifikat[0];
                foreach (GradjevniDio gd in krovoviCertifikat)
                {
                    if (gd.Agd > max.Agd)
                    {
                        max = gd;
                    }
                }
            }


            return max;
        }

        /// <summary>
        /// Same selection over certificate floors; null when the list is empty.
        /// </summary>
        public GradjevniDio GetPodMaxPovrsine(Zona zona)
        {
            List<GradjevniDio> podCertifikat = GetListPodoviCertifikat(zona);
            GradjevniDio max = null;

            if (podCertifikat.Count > 0)
            {
                max = podCertifikat[0];
                foreach (GradjevniDio gd in podCertifikat)
                {
                    if (gd.Agd > max.Agd)
                    {
                        max = gd;
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// Same selection over certificate ceilings.
        /// </summary>
        public GradjevniDio GetStropMaxPovrsine(Zona zona)
        {
            List<GradjevniDio> stropoviCertifikat = GetListStropoviCertifikat(zona);
            GradjevniDio max = null;

            if (stropoviCertifikat.Count > 0)
            {
                max = stropoviCertifikat[0];
                foreach (GradjevniDio gd in stropoviCertifikat)
                {
                    if (gd.Agd > max.Agd)
                    {
                        max = gd;
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// Same selection over parts flagged ChkCertifikatNegrijani.
        /// </summary>
        public GradjevniDio GetNegrijaniMaxPovrsine(Zona zona)
        {
            List<GradjevniDio> negrijaniCertifikat = GetListNegrijaniCertifikat(zona);
            GradjevniDio max = null;

            if (negrijaniCertifikat.Count > 0)
            {
                max = negrijaniCertifikat[0];
                foreach (GradjevniDio gd in negrijaniCertifikat)
                {
                    if (gd.Agd > max.Agd)
                    {
                        max = gd;
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// Same selection over parts flagged ChkCertifikatIzmedju.
        /// </summary>
        public GradjevniDio GetIzmedjuMaxPovrsine(Zona zona)
        {
            List<GradjevniDio> izmedjuCertifikat = GetListIzmedjuCertifikat(zona);
            GradjevniDio max = null;

            if (izmedjuCertifikat.Count > 0)
            {
                max = izmedjuCertifikat[0];
                foreach (GradjevniDio gd in izmedjuCertifikat)
                {
                    if (gd.Agd > max.Agd)
                    {
                        max = gd;
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// Each forwarding handler drops the part that raised the event; the raiser it calls sends
        /// the collection as sender instead.
        /// </summary>
        private void GradjevniDioCollection_TransmisijskiSelectedChanged(object sender, EventArgs e)
        {
            OnTransmisijskiSelectedChanged();
        }

        private void GradjevniDio_UChanged(object sender, EventArgs e)
        {
            OnProracunUChanged();
        }

        private void GradjevniDioCollection_PovrsinaChanged(object sender, EventArgs e)
        {
            OnPovrsinaChanged();
        }

        private void GradjevniDioCollection_VrstaGradjevnogDijelaChanged(object sender, EventArgs e)
        {
            OnVrstaGradjevnogDijelaChanged(e as VrstaGradjevnogDijelaChangedEventArgs);
        }

        private void GradjevniDioCollection_ZonaChanged(object sender, EventArgs e)
        {
            OnZonaChanged(e as GeneralObjectChangedEventArgs);
        }

        /// <summary>
        /// Cascade from zone deletion: e must be CollectionEventArgs whose o is the removed Zona.
        /// If o is not a Zona, the argument is null and only parts whose Zona is null are removed.
        /// </summary>
        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            RemoveGradjevniDijelovi((e as CollectionEventArgs).o as Zona);
        }

        private void GradjevniDioCollection_PlostinaGradjevnoDijelaProceljaChanged(object sender, EventArgs e)
        {
            OnPlostinaGradjevnogDijelaProceljaChanged();
        }

        private void GradjevniDioCollection_ChkOplosjeChanged(object sender, EventArgs e)
        {
            OnChkOplosjeChanged();
        }

        private void LogProracunDifuzije_LightweightChanged(object sender, EventArgs e)
        {
            OnDifuzijaLightweightChanged();
        }

        private void LogProracunDifuzije_NacinPovrsinskeVlaznostiChanged(object sender, EventArgs e)
        {
            OnDifuzijaNacinPovrsinskeVlaznostiChanged();
        }

        /// <summary>
        /// Fires in a fixed order: the collection's own ErrorListChanged first, then the zone-level
        /// notification, then the global one.
        /// </summary>
        private void GradjevniDioCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorListChanged();
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        /// <summary>
        /// Request and response through shared state: the requesting Zona is the sender, and the
        /// answer is left in SharedGlobals.ProracunDataGradjevniDijelovi for the caller to read
        /// once the event returns. The sender must be a Zona, since GetListByZone dereferences its
        /// Id.
        /// </summary>
        private void Events_GradjevniDijeloviDataRequested(object sender, EventArgs e)
        {
            Zona z = sender as Zona;
            ProracunZoneData pzd = new ProracunZoneData();
            pzd.Definiran = GradjevniDijeloviDefinirani(z);
            pzd.Validan = GradjevniDijeloviValidni(z);
            pzd.Zona = z;
            SharedGlobals.Instance.ProracunDataGradjevniDijelovi = pzd;
        }

        /// <summary>
        /// Answers only when the sender is a Zona; any other sender leaves
        /// GradjevniDijeloviObjectData holding whatever value it had before.
        /// </summary>
        private void Events_GradjevniDijeloviObjectDataRequested(object sender, EventArgs e)
        {
            if (sender is Zona)
            {
                float povrsinaProcelja = IzracunajPovrsinuProcelja(sender as Zona);
                SharedGlobals.Instance.GradjevniDijeloviObjectData = povrsinaProcelja;
            }
        }

        /// <summary>
        /// Adding or removing parts changes what GradjevniDijeloviValidni reports for a zone, so
        /// every membership change re-raises the zone and global error-list notifications.
        /// </summary>
        private void GradjevniDioCollection_CollectionChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

    }
}
