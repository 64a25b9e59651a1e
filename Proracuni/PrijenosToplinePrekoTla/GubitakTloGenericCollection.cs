/*
 * Keeps one shared, lazily built collection of ground heat loss elements, loaded from the
 * GubiciTlo table, where the Tip column picks PodNaTlu, UzdignutiPod or Podrum. Each element's
 * change events are hooked when it is added and unhooked when it is removed, and are re-raised as
 * collection events, which are suppressed while serialization is in progress. When a zone is
 * removed from ZonaCollection, its elements are removed too. On ToplinaPrekoTlaRequested, whether
 * the zone has any elements and whether they are error-free is written to SharedGlobals. Dispose
 * unhooks everything and clears the instance, so the next access to Instance reloads from the
 * database.
 */
using System;
using System.Collections.Generic;
using Proracuni.Zone;
using Basics;
using DataBase;
using System.Windows.Forms;

namespace Proracuni.PrijenosToplinePrekoTla
{
    public class GubitakTloGenericCollection : Basics.Collection
    {

        static GubitakTloGenericCollection instance;

        /// <summary>
        /// Private, so the only way to get an instance is the Instance property. Every row is read
        /// and added before SubscribeEvents runs, so loading raises nothing through the
        /// collection-level handlers.
        /// </summary>
        private GubitakTloGenericCollection()
        {
            ChildObject = this;

            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM GubiciTlo");
            while (dr.Read())
            {
                GubitakTloGeneric obj = null;

                // Tip is compared as text: "0" gives PodNaTlu, "1" gives UzdignutiPod, "2" gives
                // Podrum.
                if (dr["Tip"].ToString() == "0")
                    obj = new PodNaTlu(dr);
                else if (dr["Tip"].ToString() == "1")
                    obj = new UzdignutiPod(dr);
                else if (dr["Tip"].ToString() == "2")
                    obj = new Podrum(dr);

                // Goes through the override below, so every loaded element gets its event handlers
                // hooked.
                Add(obj);
            }
            dr.Close();

            SubscribeEvents();
        }

        #region Properties

        /// <summary>
        /// Built on first read. Dispose sets it back to null through the private setter, so a later
        /// read builds a fresh collection from the database.
        /// </summary>
        public static GubitakTloGenericCollection Instance
        {
            get 
            {
                if (instance == null)
                    instance = new GubitakTloGenericCollection();
                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        /// <summary>
        /// Order matters: UnsubscribeEvents walks the elements through the static field, so the
        /// list must still be filled and the instance still set when it runs. Only then are the
        /// list and the instance cleared.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();

            List.Clear();

            Instance = null;
        }

        #region Subscribe, Unsubscribe events

            private void SubscribeEvents()
            {
                Zone.ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);
                Basics.SharedEvents.ToplinaPrekoTlaRequested += new EventHandler(Events_ToplinaPrekoTlaRequested);

                this.CollectionChanged += new EventHandler(GubitakTloGenericCollection_CollectionChanged);
            }

            private void UnsubscribeEvents()
            {
                Zone.ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
                Basics.SharedEvents.ToplinaPrekoTlaRequested -= new EventHandler(Events_ToplinaPrekoTlaRequested);

                this.CollectionChanged -= new EventHandler(GubitakTloGenericCollection_CollectionChanged);

                foreach (GubitakTloGeneric gubitakTlo in instance)
                {
                    gubitakTlo.ProracunGubitkaChange -= new EventHandler(GubitakTloGenericCollection_ProracunGubitkaChange);
                    gubitakTlo.HgChanged -= new EventHandler(GubitakTloGenericCollection_LsChanged);
                }
            }

        #endregion

        #region Add, Remove, this

            public override void Add()
            {
                // The parameterless add always creates a floor on ground element, type 0; its
                // constructor adds it to this collection.
                new PodNaTlu();
            }

            /// <summary>
            /// Hooks the element's three events before storing it. Remove unhooks the same three,
            /// so an element taken out of the collection no longer triggers collection events.
            /// </summary>
            public override void Add(object o)
            {
                (o as GubitakTloGeneric).ProracunGubitkaChange += new EventHandler(GubitakTloGenericCollection_ProracunGubitkaChange);
                (o as GubitakTloGeneric).HgChanged += new EventHandler(GubitakTloGenericCollection_LsChanged);
                (o as GubitakTloGeneric).ErrorsListChanged += new EventHandler(GubitakTloGenericCollection_ErrorsListChanged);

                base.Add(o);
            }

            public override void Remove(object o)
            {
                (o as GubitakTloGeneric).ProracunGubitkaChange -= new EventHandler(GubitakTloGenericCollection_ProracunGubitkaChange);
                (o as GubitakTloGeneric).HgChanged -= new EventHandler(GubitakTloGenericCollection_LsChanged);
                (o as GubitakTloGeneric).ErrorsListChanged -= new EventHandler(GubitakTloGenericCollection_ErrorsListChanged);

                base.Remove(o);
            }

            /// <summary>
            /// Casts with as, so an entry that is not a GubitakTloGeneric comes back as null rather
            /// than throwing.
            /// </summary>
            public GubitakTloGeneric this[int index]
            {
                get
                {
                    return base[index] as GubitakTloGeneric;
                }
            }

        #endregion

        #region Find

            public GubitakTloGeneric Find(Object PrimaryKeyValue)
            {
                return base.Find(PrimaryKeyValue) as GubitakTloGeneric;
            }

            public GubitakTloGeneric Find(string ColumnName, Object ColumnValue)
            {
                return base.Find(ColumnName, ColumnValue) as GubitakTloGeneric;
            }

            public GubitakTloGeneric Find(string[] ColumnNames, Object[] ColumnValues)
            {
                return base.Find(ColumnNames, ColumnValues) as GubitakTloGeneric;
            }

            /// <summary>
            /// An int argument binds to this overload rather than Find(Object). It scans linearly,
            /// returns the first element whose Id matches, and returns null if there is none.
            /// </summary>
            public GubitakTloGeneric Find(int Id)
            {
                foreach (GubitakTloGeneric o in this)
                {
                    if (o.Id == Id)
                        return o;
                }
                return null;
            }

        #endregion

        /// <summary>
        /// Compares each element's Zona with == and keeps the collection's order. Returns an empty
        /// list, never null, when nothing matches.
        /// </summary>
        public List<GubitakTloGeneric> GetListByZone(Zona z)
        {
            List<GubitakTloGeneric> list = new List<GubitakTloGeneric>();

            foreach (GubitakTloGeneric o in Instance)
            {
                if (z == o.Zona)
                    list.Add(o);
            }
            return list;
        }

        /// <summary>
        /// Walks backwards so that a removal does not shift elements not yet visited. With a zone
        /// owning items 1 and 2 out of 0..2, j=2 removes one, j=1 removes the other, and j=0 is
        /// kept.
        /// </summary>
        private void RemoveGubiciTlo(Zone.Zona zona)
        {
            int i = Instance.Count;
            for (int j = i - 1; j >= 0; j--)
            {
                if (Instance[j].Zona == zona)
                    Remove(Instance[j]);
            }
        }

        /// <summary>
        /// Funkcija provjerava da li je definiran barem jedan gubitak preko tla za zonu.
        /// Ako je definiran vraća true, inače false.
        /// </summary>
        /// <param name="zona"></param>
        /// <returns></returns>
        public bool GubiciPrekoTlaDefinirani(Zone.Zona zona)
        {
            return (GetListByZone(zona).Count > 0);
        }

        /// <summary>
        /// A zone with no elements counts as valid, since the loop never runs. Otherwise the check
        /// stops at the first element whose ErrorList has errors.
        /// </summary>
        public bool GubiciPrekoTlaValidni(Zone.Zona zona)
        {
            bool validna = true;
            List<GubitakTloGeneric> list = GetListByZone(zona);

            foreach (GubitakTloGeneric o in list)
            {
                if (o.ErrorList.HasErrors)
                {
                    validna = false;
                    break;
                }
            }
            return validna;
        }

        #region Get Lists of Podovi

            /// <summary>
            /// Filters by the numeric Tip against TipoviGubitkaTlo and casts with as.
            /// GetListUzdignutiPodovi and GetListPodrumi below follow the same pattern for their
            /// own types.
            /// </summary>
            public List<PodNaTlu> GetListPodoviNaTlu(Zona zona)
            {
                List<PodNaTlu> list = new List<PodNaTlu>();

                foreach (GubitakTloGeneric o in Instance)
                {
                    if (o.Zona == zona && o.Tip == (int)TipoviGubitkaTlo.PodNaTlu)
                    {
                        list.Add(o as PodNaTlu);
                    }
                }
                return list;
            }

            public List<UzdignutiPod> GetListUzdignutiPodovi(Zona zona)
            {
                List<UzdignutiPod> list = new List<UzdignutiPod>();

                foreach (GubitakTloGeneric o in Instance)
                {
                    if (o.Zona == zona && o.Tip == (int)TipoviGubitkaTlo.UzdignutiPod)
                    {
                        list.Add(o as UzdignutiPod);
                    }
                }
                return list;
            }

            public List<Podrum> GetListPodrumi(Zona zona)
            {
                List<Podrum> list = new List<Podrum>();

                foreach (GubitakTloGeneric o in Instance)
                {
                    if (o.Zona == zona && o.Tip == (int)TipoviGubitkaTlo.Podrum)
                    {
                        list.Add(o as Podrum);
                    }
                }
                return list;
            }

        #endregion


        private void GubitakTloGenericCollection_LsChanged(object sender, EventArgs e)
        {
            OnLsChanged();
        }

        private void GubitakTloGenericCollection_ProracunGubitkaChange(object sender, EventArgs e)
        {
            OnProracunGubitakaChanged();
        }

        /// <summary>
        /// The removed object comes from CollectionEventArgs.o and is treated as a Zona; its ground
        /// loss elements are then removed.
        /// </summary>
        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            RemoveGubiciTlo((e as CollectionEventArgs).o as Zone.Zona);
        }

        /// <summary>
        /// The requesting zone arrives as sender. The answer is not returned but stored in
        /// SharedGlobals.Instance.ProracunDataToplinaPrekoTla, where the requester reads it after
        /// the event has been raised.
        /// </summary>
        private void Events_ToplinaPrekoTlaRequested(object sender, EventArgs e)
        {
            Zone.Zona zona = sender as Zone.Zona;

            Basics.ProracunZoneData zd = new ProracunZoneData();
            zd.Definiran = GubiciPrekoTlaDefinirani(zona);
            zd.Validan = GubiciPrekoTlaValidni(zona);
            zd.Zona = zona;

            SharedGlobals.Instance.ProracunDataToplinaPrekoTla = zd;
        }

        /// <summary>
        /// Any element's error list change is passed on as both a zone-level and a global error
        /// list change.
        /// </summary>
        private void GubitakTloGenericCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        /// <summary>
        /// Adding or removing elements changes which errors a zone has, so the same two
        /// notifications are raised as for an element's own error change.
        /// </summary>
        private void GubitakTloGenericCollection_CollectionChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        #region Events

        public event EventHandler ProracunGubitakaChanged;

        /// <summary>
        /// Raised with null EventArgs, and skipped entirely while ApplicationState is
        /// SerializationInProgress, so changes made during serialization do not start
        /// recalculation.
        /// </summary>
        private void OnProracunGubitakaChanged()
        {
            if (ProracunGubitakaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SerializationInProgress)
                ProracunGubitakaChanged(this, null);
        }

        public event EventHandler LsChanged;
        /// <summary>
        /// Forwards an element's HgChanged under the name LsChanged, with the same serialization
        /// guard and null EventArgs.
        /// </summary>
        private void OnLsChanged()
        {
            if (LsChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.SerializationInProgress)
                LsChanged(this, null);
        }
        #endregion
    }
}
