/*
 * Keeps one heat-loss object per zone in a single shared collection, loaded from the
 * ToplinskiGubici table the first time Instance is read. Zone additions and removals in
 * ZonaCollection create or drop the matching item, so the two collections stay in step. Each added
 * item's change and error events are rerouted into static collection events, which are held back
 * while the application state is Loading. Zones ask for their status by raising
 * SharedEvents.ToplinskiGubiciRequested, and the answer is written to SharedGlobals instead of
 * being returned.
 */
using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using Proracuni.Zone;

namespace Proracuni.ToplinskiGubici
{
    public class ToplinskiGubitakCollection : Collection
    {

        /// <summary>
        /// Backing field for the singleton; Dispose clears it, so the next read of Instance builds
        /// the collection again from the database.
        /// </summary>
        private static ToplinskiGubitakCollection instance;

        private ToplinskiGubitakCollection()
        {
            ChildObject = this;
            TableName = "ToplinskiGubici";
            // The type is checked against the database before any row is read, so the reader below
            // sees the expected schema.
            ManageDB.ConsistencyCheck(typeof(ToplinskiGubitak), true, false);
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + TableName);
            while (dr.Read())
            {
                // Each row becomes one item, and Add also attaches the item's event handlers.
                ToplinskiGubitak o = new ToplinskiGubitak(dr);
                Add(o);
            }
            dr.Close();

            // Zone events are wired only after loading, so rows read from the table do not pass
            // through ZonaCollection_ObjectAdded.
            SubscribeEvents();
        }

        public static ToplinskiGubitakCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ToplinskiGubitakCollection();
                    // With an empty table, one default item is made for the first zone, so
                    // ZonaCollection must already hold at least one zone.
                    if (instance.Count == 0)
                    {
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.DefaultData;
                        SharedGlobals.Instance.SpecialLoadingFlag = false;   //privremeno za tehnicke razloge, kako se ne bi odmah spasio na disk novi default objekt
                        instance.Add(new ToplinskiGubitak(ZonaCollection.Instance[0]));
                        SharedGlobals.Instance.SpecialLoadingFlag = true;
                        // The state is set to Loading here whatever it was before the default item
                        // was added.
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

        public override void Dispose()
        {
            // Handlers come off before the list is cleared, because UnsubscribeEvents walks the
            // current items.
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
            SharedEvents.ToplinskiGubiciRequested += new EventHandler(Events_ToplinskiGubiciRequested);
        }

        private void UnsubscribeEvents()
        {
            ZonaCollection.Instance.ObjectAdded -= new EventHandler(ZonaCollection_ObjectAdded);
            ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
            SharedEvents.ToplinskiGubiciRequested -= new EventHandler(Events_ToplinskiGubiciRequested);

            foreach (ToplinskiGubitak toplinskiGubitak in instance)
            {
                toplinskiGubitak.UkljucivanjeGrijanjaChanged -= new EventHandler(ToplinskiGubitak_UkljucivanjeGrijanjaChanged);
                toplinskiGubitak.ProracunChanged -= new EventHandler(ToplinskiGubitakCollection_ProracunChanged);                
            }
        }

        #endregion


        /// <summary>
        /// The parameterless overload adds nothing; items come in through Add(object).
        /// </summary>
        public override void Add()
        {
        }

        public override void Add(object o)
        {
            // The item is stored first, and then its events are routed into this collection's
            // handlers.
            base.Add(o);
            (o as ToplinskiGubitak).UkljucivanjeGrijanjaChanged += new EventHandler(ToplinskiGubitak_UkljucivanjeGrijanjaChanged);
            (o as ToplinskiGubitak).ProracunChanged += new EventHandler(ToplinskiGubitakCollection_ProracunChanged);
            (o as ToplinskiGubitak).ErrorsListChanged += new EventHandler(ToplinskiGubitakCollection_ErrorsListChanged);
        }

        public override void Remove(object o)
        {
            (o as ToplinskiGubitak).UkljucivanjeGrijanjaChanged -= new EventHandler(ToplinskiGubitak_UkljucivanjeGrijanjaChanged);
            (o as ToplinskiGubitak).ProracunChanged -= new EventHandler(ToplinskiGubitakCollection_ProracunChanged);
            (o as ToplinskiGubitak).ErrorsListChanged -= new EventHandler(ToplinskiGubitakCollection_ErrorsListChanged);
            // Handlers are detached before the base removal, so the removed item no longer
            // triggers collection events.
            base.Remove(o);
        }

        public new ToplinskiGubitak this[int index] { get { return base[index] as ToplinskiGubitak; } }

        public new ToplinskiGubitak Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ToplinskiGubitak;
        }

        public new ToplinskiGubitak Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ToplinskiGubitak;
        }

        public new ToplinskiGubitak Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ToplinskiGubitak;
        }

        /// <summary>
        /// Linear scan that returns the first item with a matching Id, or null when none matches.
        /// </summary>
        public ToplinskiGubitak Find(int Id)
        {
            foreach (ToplinskiGubitak o in this)
            {
                if (o.Id == Id)
                {
                    return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the singleton (Instance) rather than this, comparing zones with ==, and returns
        /// null when the zone has no item.
        /// </summary>
        public ToplinskiGubitak GetObjectByZone(Zona zona)
        {
            foreach (ToplinskiGubitak o in Instance)
            {
                if (o.Zona == zona)
                {
                    return o;
                }
            }
            return null;
        }

        public bool ToplinskiGubiciDefinirani(Zona zona)
        {   //za provjeru da li je definiran na nivou zone U SVAKOM SLUCAJU ( BEZ OBZIRA NA UKLJUCIVANJE)
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            // An existing item whose SumaHt() is 0 still counts as not defined. For example, a
            // zone with an item but no elements gives false.
            if (tg != null && tg.SumaHt() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool ToplinskiGubiciValidni(Zona zona)
        {
            // A zone without an item counts as valid; only an existing item with errors makes this
            // false.
            bool valid = true;
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            if (tg != null && tg.ErrorList.HasErrors)
            {
                valid = false;
            }

            return valid;
        }

        //event handling
        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            ToplinskiGubitak o = new ToplinskiGubitak((e as CollectionEventArgs).o as Zona);
            Add(o);
        }

        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // A removed zone that has no item is ignored.
            ToplinskiGubitak o = GetObjectByZone((e as CollectionEventArgs).o as Zona);
            if (o != null)
            {
                Remove(o);
            }
        }

        private void ToplinskiGubitak_UkljucivanjeGrijanjaChanged(object sender, EventArgs e)
        {
            OnUkljucivanjeGrijanjaChanged();
        }

        private void ToplinskiGubitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private void Events_ToplinskiGubiciRequested(object sender, EventArgs e)
        {
            // The result goes into SharedGlobals.Instance.ProracunDataToplinskiGubici, so whoever
            // raised the request reads that field afterwards. The sender must be the Zona being
            // asked about.
            ProracunZoneData pzd = new ProracunZoneData();
            Zona z = sender as Zona;
            pzd.Definiran = ToplinskiGubiciDefinirani(z);
            pzd.Validan = ToplinskiGubiciValidni(z);
            pzd.Zona = z;
            SharedGlobals.Instance.ProracunDataToplinskiGubici = pzd;
        }

        private void ToplinskiGubitakCollection_ErrorsListChanged(object sender, EventArgs e)        
        {
            // An item's error change is reported both at zone level and to the global error list.
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        public static event EventHandler UkljucivanjeGrijanjaChanged;
        private void OnUkljucivanjeGrijanjaChanged()
        {
            // Static event raised with this as sender and null args, and only outside the Loading
            // state.
            if (UkljucivanjeGrijanjaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                UkljucivanjeGrijanjaChanged(this, null);
            }
        }

        public static event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            // Same guard as above: no notification while data is loading.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                ProracunChanged(this, null);
            }
        }
    }
}
