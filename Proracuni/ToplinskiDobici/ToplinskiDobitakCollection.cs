/*
 * Keeps one heat-gain record per zone in a single shared collection. The private constructor reads
 * every row of the ToplinskiDobici table, wraps each row in a ToplinskiDobitak and adds it, and
 * only then subscribes to zone additions and removals, so that records come and go with the zones.
 * Add and Remove attach and detach each record's ProracunChanged and ErrorsListChanged handlers.
 * Those handlers forward changes as the collection's static ProracunChanged event and as zone and
 * global error-list notifications. Other code asks about a zone by raising
 * SharedEvents.ToplinskiDobiciRequested and then reading the answer from SharedGlobals.
 */
using System;
using Basics;
using DataBase;
using Proracuni.Zone;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// Singleton collection holding one ToplinskiDobitak per zone, loaded from the ToplinskiDobici
    /// table and kept in step with ZonaCollection through its ObjectAdded and ObjectRemoved events.
    /// </summary>
    public class ToplinskiDobitakCollection : Collection
    {
        /// <summary>
        /// Created lazily by the Instance getter and set back to null by Dispose, so the next
        /// Instance read reloads from the database.
        /// </summary>
        private static ToplinskiDobitakCollection instance;

        private ToplinskiDobitakCollection()
        {
            ChildObject = this;
            TableName = "ToplinskiDobici";
            ManageDB.ConsistencyCheck(typeof(ToplinskiDobitak), true, false);
            // Each row becomes a record through Add, so it gets the collection's change and error
            // handlers straight away.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + TableName);
            while (dr.Read())
            {
                ToplinskiDobitak o = new ToplinskiDobitak(dr);
                Add(o);
            }
            dr.Close();

            // Subscribing comes last, after every row has been loaded and the reader closed.
            SubscribeEvents();
        }

        public static ToplinskiDobitakCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ToplinskiDobitakCollection();
                    // When the table held no rows, one record is made for the first zone. The
                    // application state is DefaultData and SpecialLoadingFlag is false only around
                    // that Add; afterwards they are set to true and Loading.
                    if (instance.Count == 0)
                    {
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.DefaultData;
                        SharedGlobals.Instance.SpecialLoadingFlag = false;
                        instance.Add(new ToplinskiDobitak(ZonaCollection.Instance[0]));
                        SharedGlobals.Instance.SpecialLoadingFlag = true;
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Loading;
                    }
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Order matters here. UnsubscribeEvents walks the current items to detach their handlers,
        /// so it has to run before List.Clear empties them. Clearing Instance lets a fresh
        /// collection be built on the next read.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            Instance = null;
        }

        #region Events

        private void SubscribeEvents()
        {
            ZonaCollection.Instance.ObjectAdded += new EventHandler(ZonaCollection_ObjectAdded);
            ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);
            SharedEvents.ToplinskiDobiciRequested += new EventHandler(Events_ToplinskiDobiciRequested);
        }

        private void UnsubscribeEvents()
        {
            // A new EventHandler for the same target and method compares equal to the one that was
            // added, so -= removes the earlier subscription.
            ZonaCollection.Instance.ObjectAdded -= new EventHandler(ZonaCollection_ObjectAdded);
            ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
            SharedEvents.ToplinskiDobiciRequested -= new EventHandler(Events_ToplinskiDobiciRequested);

            foreach (ToplinskiDobitak toplinskiDobitak in instance)
            {
                toplinskiDobitak.ProracunChanged -= new EventHandler(ToplinskiDobitakCollection_ProracunChanged);
                toplinskiDobitak.ErrorsListChanged -= new EventHandler(ToplinskiDobitakCollection_ErrorsListChanged);
            }
        }

        #endregion

        /// <summary>
        /// The parameterless Add does nothing; records are only created for a given zone.
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// Every record passes through here, whether it was loaded or created for a new zone. That
        /// is what guarantees its change and error events reach this collection.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as ToplinskiDobitak).ProracunChanged += new EventHandler(ToplinskiDobitakCollection_ProracunChanged);
            (o as ToplinskiDobitak).ErrorsListChanged += new EventHandler(ToplinskiDobitakCollection_ErrorsListChanged);
        }

        /// <summary>
        /// Handlers are detached before the base removal, so a record that leaves the collection no
        /// longer raises this collection's events.
        /// </summary>
        public override void Remove(object o)
        {
            (o as ToplinskiDobitak).ProracunChanged -= new EventHandler(ToplinskiDobitakCollection_ProracunChanged);
            (o as ToplinskiDobitak).ErrorsListChanged -= new EventHandler(ToplinskiDobitakCollection_ErrorsListChanged);
            base.Remove(o);
        }

        public new ToplinskiDobitak this[int index] { get { return base[index] as ToplinskiDobitak; } }

        /// <summary>
        /// Linear scan that returns the first record with a matching Id, or null when none matches.
        /// </summary>
        public ToplinskiDobitak Find(int Id)
        {
            foreach (ToplinskiDobitak o in this)
            {
                if (o.Id == Id)
                {
                    return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the record of the same zone object, or null when the zone has none.
        /// </summary>
        public ToplinskiDobitak GetObjectByZone(Zona zona)
        {
            foreach (ToplinskiDobitak o in Instance)
            {
                if (o.Zona == zona)
                {
                    return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Defined when the zone has a record whose yearly gains have been calculated.
        /// </summary>
        public bool ToplinskiDobiciDefinirani(Zona zona)
        {
            ToplinskiDobitak td = GetObjectByZone(zona);
            // Example: a zone with no record gives false, a record with Q_H_gn_Godisnji = 0 gives
            // false, and one with 1520.4 gives true.
            return td != null && td.Q_H_gn_Godisnji > 0;
        }

        /// <summary>
        /// A zone without any record counts as valid; only a record with errors makes it invalid.
        /// </summary>
        public bool ToplinskiDobiciValidni(Zona zona)
        {
            ToplinskiDobitak td = GetObjectByZone(zona);
            return !(td != null && td.ErrorList.HasErrors);
        }

        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // The zone comes from the event's CollectionEventArgs. Add then wires the new record's
            // events like any loaded one.
            ToplinskiDobitak o = new ToplinskiDobitak((e as CollectionEventArgs).o as Zona);
            Add(o);
        }

        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            ToplinskiDobitak o = GetObjectByZone((e as CollectionEventArgs).o as Zona);
            // A removed zone that has no record here is simply ignored.
            if (o != null)
            {
                Remove(o);
            }
        }

        private void ToplinskiDobitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }

        private void ToplinskiDobitakCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            // A record's error change is passed on both to the zone error list and to the global
            // one.
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        /// <summary>
        /// The sender is the zone; the answer is left in SharedGlobals for the requester to read.
        /// </summary>
        private void Events_ToplinskiDobiciRequested(object sender, EventArgs e)
        {
            Zona z = sender as Zona;
            ProracunZoneData pzd = new ProracunZoneData();
            // Both flags are worked out fresh for every request, from the record as it is at that
            // moment.
            pzd.Definiran = ToplinskiDobiciDefinirani(z);
            pzd.Validan = ToplinskiDobiciValidni(z);
            pzd.Zona = z;
            SharedGlobals.Instance.ProracunDataToplinskiDobici = pzd;
        }

        public static event EventHandler ProracunChanged;
        private static void OnProracunChanged(object sender)
        {
            // Suppressed while the application is Loading. The sender is the record that changed,
            // and the event args are null.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChanged(sender, null);
            }
        }
    }
}
