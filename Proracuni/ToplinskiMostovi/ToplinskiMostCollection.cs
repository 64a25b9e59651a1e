/*
 * Holds a single, lazily created collection of ToplinskiMost records loaded from the
 * ToplinskiMostovi table, and keeps the SumaToplinskiMost total for the active zone up to date.
 * The constructor runs a consistency check and reads every row into a ToplinskiMost. Each row is
 * added through Add(object) so its handlers are attached, and only then are zone and shared events
 * subscribed. Item changes and zone KorekcijaToplinskihMostova changes recompute the total through
 * RefreshProracun. Removing a zone removes its items, and a ToplinskiMostoviRequested event is
 * answered with a ProracunZoneData. Dispose detaches handlers, clears the list and resets the
 * singleton, so the next Instance access reloads from the database.
 */
using System;
using System.Collections.Generic;

namespace Proracuni.ToplinskiMostovi
{
    public class ToplinskiMostCollection : Basics.Collection
    {
        #region Private properties
        /// <summary>
        /// Backing field for Instance, null until the first access and again after Dispose.
        /// </summary>
        private static ToplinskiMostCollection instance;
        /// <summary>
        /// Last computed total for the active zone; it starts at 0 and the shown code writes it
        /// only through the SumaToplinskiMostovi setter.
        /// </summary>
        private float _sumaToplinskiMostovi;
        #endregion
        #region Constructor
        /// <summary>
        /// Private, so objects of this class come only from Instance.
        /// </summary>
        private ToplinskiMostCollection()
            : base()
        {
            ChildObject = this;
            TableName = "ToplinskiMostovi";

            // Runs before the SELECT so the table is checked against the ToplinskiMost type before
            // any row is read.
            DataBase.ManageDB.ConsistencyCheck(typeof(ToplinskiMost), false, false);

            System.Data.Common.DbDataReader rdr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + TableName);
            while (rdr.Read())
            {
                // Each row becomes a ToplinskiMost built from the reader's current record, and
                // adding it through Add(object) attaches its property and error handlers.
                ToplinskiMost toplinskiMost = new ToplinskiMost(rdr);
                this.Add(toplinskiMost);
            }
            rdr.Close();

            // Handlers are attached after loading, so this class's CollectionChanged handler is
            // not yet attached while the rows are added.
            SubscribeEvents();

        }
        #endregion
        #region Public properties
        public static ToplinskiMostCollection Instance
        {
            get
            {
                // The first access runs the constructor and therefore the database load.
                if (instance == null)
                {
                    instance = new ToplinskiMostCollection();
                }
                return instance;
            }
            // Private setter that Dispose uses to reset the singleton.
            private set { instance = value; }
        }
        #endregion
        #region Events
        private void SubscribeEvents()
        {
            CollectionChanged += new EventHandler(ToplinskiMostCollection_CollectionChanged);

            // A zone correction change triggers a recompute, and a zone removal removes that
            // zone's items.
            Zone.ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged += new EventHandler(ToplinskiMostCollection_KorekcijaToplinskihMostovaChanged);
            Zone.ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);

            // Lets a zone ask for its ProracunZoneData through the shared event.
            Basics.SharedEvents.ToplinskiMostoviRequested += new EventHandler(Events_ToplinskiMostoviRequested);

            CollectionChanged += new EventHandler(ToplinskiMostCollection_CollectionChanged);
        }
        private void UnsubscribeEvents()
        {
            CollectionChanged -= new EventHandler(ToplinskiMostCollection_CollectionChanged);

            Zone.ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged -= new EventHandler(ToplinskiMostCollection_KorekcijaToplinskihMostovaChanged);
            Zone.ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);

            Basics.SharedEvents.ToplinskiMostoviRequested -= new EventHandler(Events_ToplinskiMostoviRequested);

            CollectionChanged -= new EventHandler(ToplinskiMostCollection_CollectionChanged);

            // Runs while instance still refers to this collection, because Dispose resets it only
            // afterwards.
            foreach (ToplinskiMost toplinskiMost in instance)
            {
                toplinskiMost.ToplinskiMostPropertiesChanged -= new EventHandler(ToplinskiMost_ToplinskiMostPropertiesChanged);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Handlers are detached while the items are still in the list, then the list is cleared
        /// and the singleton is reset.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            Instance = null;
        }
        #endregion
        #region Proracun
        public float SumaToplinskiMostovi
        {
            get
            {
                return _sumaToplinskiMostovi;
            }
            set
            {
                // Only a real change stores the value and raises ProracunChanged, so refreshes
                // that give the same total stay silent.
                if (_sumaToplinskiMostovi != value)
                {
                    _sumaToplinskiMostovi = value;
                    OnProracunChanged();
                }
            }
        }
        #endregion
        #region Proracun events
        public event EventHandler ProracunChanged;
        void OnProracunChanged()
        {
            // The event is not raised while the application state is Provjera, though the new
            // value has already been stored.
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Provjera)
            {
                ProracunChanged(this, null);
            }
        }
        #endregion
        #region Collection manipulation
        /// <summary>
        /// Creates a default ToplinskiMost and adds it through Add(object).
        /// </summary>
        public override void Add()
        {
            ToplinskiMost tm = new ToplinskiMost();
            Add(tm);
            tm.ToplinskiMostPropertiesChanged += new EventHandler(ToplinskiMost_ToplinskiMostPropertiesChanged);
        }
        /// <summary>
        /// After base.Add, item property changes are hooked to RefreshProracun and item error
        /// changes to the error notifications. If o is not a ToplinskiMost, the as cast yields null
        /// and the call throws after base.Add has run.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as ToplinskiMost).ToplinskiMostPropertiesChanged += new EventHandler(ToplinskiMost_ToplinskiMostPropertiesChanged);
            (o as ToplinskiMost).ErrorsListChanged += new EventHandler(ToplinskiMostCollection_ErrorsListChanged);
        }
        /// <summary>
        /// Handlers are detached before removal, then the item's Dispose is called, so the caller
        /// must not use the item afterwards.
        /// </summary>
        public void Remove(ToplinskiMost o)
        {
            o.ToplinskiMostPropertiesChanged -= new EventHandler(ToplinskiMost_ToplinskiMostPropertiesChanged);
            o.ErrorsListChanged -= new EventHandler(ToplinskiMostCollection_ErrorsListChanged);
            base.Remove(o);
            o.Dispose(o);
        }
        #endregion
        #region Indexer
        /// <summary>
        /// Hides the base indexer to return a typed item; an entry that is not a ToplinskiMost
        /// yields null.
        /// </summary>
        public new ToplinskiMost this[Int32 index]
        {
            get
            {
                return base[index] as ToplinskiMost;
            }
        }
        #endregion
        #region Find
        /// <summary>
        /// Typed wrappers over the base Find overloads, each returning null when the base result is
        /// not a ToplinskiMost.
        /// </summary>
        public new ToplinskiMost Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ToplinskiMost;
        }
        public new ToplinskiMost Find(String ColumnName, Object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ToplinskiMost;
        }
        public new ToplinskiMost Find(String[] ColumnNames, Object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ToplinskiMost;
        }
        /// <summary>
        /// Linear scan that returns the first item with a matching Id, or null. An int argument
        /// selects this overload over Find(object).
        /// </summary>
        public ToplinskiMost Find(int Id)
        {
            foreach (ToplinskiMost tm in this)
            {
                if (tm.Id == Id)
                {
                    return tm;
                }
            }
            return null;
        }
        #endregion
        #region Proracun
        /// <summary>
        /// Returns 0 when there is no active zone or its ChkProracun is off. Otherwise it sums
        /// SumaToplinskiMost for items whose Zona is the active zone: for example, items of 1.5 and
        /// 2.0 give 3.5, and items of other zones are ignored.
        /// </summary>
        public float GetSumaToplinskiMostovi()
        {
            float sum = 0;

            if (Basics.SharedGlobals.Instance.ActiveZona != null)
            {
                if ((Basics.SharedGlobals.Instance.ActiveZona as Zone.Zona).KorekcijaToplinskihMostova.ChkProracun)
                {
                    foreach (ToplinskiMost toplinskiMost in Instance)
                    {
                        if (toplinskiMost.Zona == (Basics.SharedGlobals.Instance.ActiveZona as Zone.Zona))
                        {
                            sum += toplinskiMost.SumaToplinskiMost;
                        }
                    }
                }
                else
                {
                    sum = 0;
                }
            }
     
            return sum;
        }
        /// <summary>
        /// Same rule as the parameterless version but for the given zone; a null zone gives 0.
        /// </summary>
        public float GetSumaToplinskiMostovi(Zone.Zona zona)
        {
            float sum = 0;

            if (zona != null)
            {
                if (zona.KorekcijaToplinskihMostova.ChkProracun)
                {
                    foreach (ToplinskiMost toplinskiMost in Instance)
                    {
                        if (toplinskiMost.Zona == zona)
                        {
                            sum += toplinskiMost.SumaToplinskiMost;
                        }
                    }
                }
                else
                {
                    sum = 0;
                }
            }
            return sum;
        }
        /// <summary>
        /// Matches by Id rather than with ==, so z and every item's Zona must be non-null.
        /// </summary>
        public List<ToplinskiMost> GetListByZone(Zone.Zona z)
        {
            List<ToplinskiMost> tmList = new List<ToplinskiMost>();
            foreach (ToplinskiMost tm in Instance)
            {
                if (z.Id == tm.Zona.Id)
                {
                    tmList.Add(tm);
                }
            }
            return tmList;
        }
        /// <summary>
        /// Always recomputes for the active zone, not for the zone of the item that changed.
        /// </summary>
        public void RefreshProracun()
        {
            SumaToplinskiMostovi = GetSumaToplinskiMostovi();
        }
        public void RemoveToplinskiMostovi(Zone.Zona zona)
        {
            // Walks backwards so that removing index i does not shift the indexes still to be
            // visited. For example, with 3 items where index 1 is removed, the loop continues at
            // 0.
            int count = Instance.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                if (Instance[i].Zona == zona)
                {
                    Remove(Instance[i]);
                }
            }
        }
        #endregion
        #region Validation
        /// <summary>
        /// True when the zone's ChkProracun is off, or when it is on and the zone has at least one
        /// item.
        /// </summary>
        public bool ToplinskiMostoviDefinirani(Zone.Zona zona)
        {
            return ((!zona.KorekcijaToplinskihMostova.ChkProracun) || (GetListByZone(zona).Count > 0));
        }
        /// <summary>
        /// Stops at the first item whose ErrorList has errors; a zone with no items counts as
        /// valid.
        /// </summary>
        public bool ToplinskiMostoviValidni(Zone.Zona zona)
        {
            bool valid = true;
            List<ToplinskiMost> toplinski = GetListByZone(zona);
            foreach (ToplinskiMost tm in toplinski)
            {
                if (tm.ErrorList.HasErrors)
                {
                    valid = false;
                    break;
                }
            }
            return valid;
        }
        #endregion
        #region Event handlers
        void ToplinskiMostCollection_KorekcijaToplinskihMostovaChanged(object sender, EventArgs e)
        {
            RefreshProracun();
        }
        void ToplinskiMost_ToplinskiMostPropertiesChanged(object sender, EventArgs e)
        {
            RefreshProracun();
        }
        /// <summary>
        /// Adding or removing items can change error state, so both the zone-level and the global
        /// error notifications are raised.
        /// </summary>
        void ToplinskiMostCollection_CollectionChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            Basics.SharedEvents.OnGlobalErrorListChanged();
        }
        void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // Expects CollectionEventArgs whose o is the removed Zona; that zone's items are then
            // removed and disposed.
            RemoveToplinskiMostovi((e as Basics.CollectionEventArgs).o as Zone.Zona);
        }
        void Events_ToplinskiMostoviRequested(object sender, EventArgs e)
        {
            // The requesting zone arrives as sender, and the answer is returned by storing it in
            // SharedGlobals rather than through the event args.
            Zone.Zona z = sender as Zone.Zona;
            Basics.ProracunZoneData pzd = new Basics.ProracunZoneData();
            pzd.Definiran = ToplinskiMostoviDefinirani(z);
            pzd.Validan = ToplinskiMostoviValidni(z);
            pzd.Zona = z;
            Basics.SharedGlobals.Instance.ProracunDataToplinskihMostova = pzd;
        }
        /// <summary>
        /// Error changes on an item are forwarded the same way as collection changes.
        /// </summary>
        void ToplinskiMostCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            Basics.SharedEvents.OnGlobalErrorListChanged();
        }
        #endregion
    }
}
