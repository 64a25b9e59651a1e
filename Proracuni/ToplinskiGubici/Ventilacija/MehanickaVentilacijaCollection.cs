/*
 * Keeps one process-wide list of MehanickaVentilacija objects that mirrors VentilacijaCollection.
 * The first read of Instance loads every row of the V2_MehanickeVentilacije table; if the table is
 * empty, it builds one item from each Ventilacija under the Migration application state. After
 * loading, it listens to VentilacijaCollection's ObjectAdded and ObjectRemoved events, so adding
 * or removing a Ventilacija adds or removes the matching item here. Each stored item's
 * ErrorsListChanged is re-raised as the collection's own ErrorsListChanged. Dispose detaches
 * everything and resets the singleton, so the next read reloads from the database.
 */
using System;
using System.Collections.Generic;
using Basics;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class MehanickaVentilacijaCollection : Collection
    {
        /// <summary>
        /// Backing field for the lazily created singleton; it is null until the first Instance read
        /// and null again after Dispose.
        /// </summary>
        private static MehanickaVentilacijaCollection instance;

        private MehanickaVentilacijaCollection()
            : base()
        {
            this.ChildObject = this;
            TableName = "V2_MehanickeVentilacije";

            DataBase.ManageDB.ConsistencyCheck(typeof(MehanickaVentilacija), true, false);

            System.Data.Common.DbDataReader reader;
            // Reads every column of every row. Each row becomes one item through the reader
            // constructor and is stored via the overridden Add, so its ErrorsListChanged is hooked
            // as it loads.
            reader = DataBase.ManageDB.GetDataReader(string.Format("SELECT * FROM {0}", this.TableName));

            while (reader.Read())
            {
                MehanickaVentilacija mehanickaVentilacija = new MehanickaVentilacija(reader);
                this.Add(mehanickaVentilacija);
            }

            reader.Close();

            // Subscribes only after the rows are loaded. This reads
            // VentilacijaCollection.Instance, which creates that collection first if it does not
            // exist yet.
            SubscribeEvents();
        }

        public static MehanickaVentilacijaCollection Instance
        {
            get
            {
                // The first read runs the constructor, which does the database load; later reads
                // return the stored object.
                if (instance == null)
                {
                    instance = new MehanickaVentilacijaCollection();

                    // An empty table means nothing was saved, so one item is derived from each
                    // existing Ventilacija; for example, three Ventilacija objects yield three
                    // items. ApplicationState stays at Migration only for this loop and is
                    // restored with SetPreviousApplicationState.
                    if (instance.Count == 0)
                    {
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Migration;
                        SharedGlobals.Instance.SpecialLoadingFlag = false;
                        foreach (Ventilacija item in VentilacijaCollection.Instance)
                        {
                            instance.Add(new MehanickaVentilacija(item));
                        }
                        SharedGlobals.Instance.SpecialLoadingFlag = false;
                        SharedGlobals.Instance.SetPreviousApplicationState();
                    }
                }

                return instance;
            }

            private set { instance = value; }
        }

        /// <summary>
        /// Order matters. Events are detached while this object is still current, the list is
        /// emptied through List.Clear (which does not pass through the overridden Remove), and the
        /// singleton is reset last so the next Instance read reloads from the table.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            this.UnsubscribeChildObjects();
            this.List.Clear();
            Instance = null;
        }

        private void SubscribeEvents()
        {
            VentilacijaCollection.Instance.ObjectAdded += new EventHandler(VentilacijaCollection_ObjectAdded);
            VentilacijaCollection.Instance.ObjectRemoved += new EventHandler(VentilacijaCollection_ObjectRemoved);
        }

        private void UnsubscribeEvents()
        {
            // Removing a newly created delegate works because delegates compare equal when target
            // and method match, so this drops the handlers added in SubscribeEvents.
            VentilacijaCollection.Instance.ObjectAdded -= new EventHandler(VentilacijaCollection_ObjectAdded);
            VentilacijaCollection.Instance.ObjectRemoved -= new EventHandler(VentilacijaCollection_ObjectRemoved);
        }

        public override void Add()
        {
        }

        /// <summary>
        /// o must be a MehanickaVentilacija: the as cast gives null for any other type, and the
        /// event hookup then throws after base.Add has already stored it.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as MehanickaVentilacija).ErrorsListChanged += new EventHandler(MehanickaVentilacijaCollection_ErrorsListChanged);
        }

        /// <summary>
        /// The handler is detached before base.Remove. With an argument of another type the cast
        /// gives null, and this throws before anything is removed.
        /// </summary>
        public override void Remove(object o)
        {
            (o as MehanickaVentilacija).ErrorsListChanged -= new EventHandler(MehanickaVentilacijaCollection_ErrorsListChanged);
            base.Remove(o);
        }

        /// <summary>
        /// Hides the base indexer to return the typed item; as gives null if the stored object is
        /// of another type.
        /// </summary>
        public new MehanickaVentilacija this[int index]
        {
            get { return base[index] as MehanickaVentilacija; }
        }

        /// <summary>
        /// These Find overloads delegate to the base lookups and cast with as, so a result of
        /// another type comes back as null, the same as no match.
        /// </summary>
        public new MehanickaVentilacija Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as MehanickaVentilacija;
        }

        public new MehanickaVentilacija Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as MehanickaVentilacija;
        }

        public new MehanickaVentilacija Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as MehanickaVentilacija;
        }

        /// <summary>
        /// Linear scan by Id that returns the first match, or null when no item has that Id.
        /// </summary>
        public MehanickaVentilacija Find(int Id)
        {
            foreach (MehanickaVentilacija mehanickaVentilacija in this)
            {
                if (mehanickaVentilacija.Id == Id)
                    return mehanickaVentilacija;
            }

            return null;
        }

        /// <summary>
        /// Scans the singleton Instance rather than this, comparing Ventilacija with ==. Returns
        /// true at the first match, and false for an empty list or no match.
        /// </summary>
        public bool ProvjeriPostojanjeMehaničkeVentilacije(Ventilacija ventilacija)
        {
            bool mehanickaVentilacijaPostoji = false;
            foreach (MehanickaVentilacija item in Instance)
            {
                if (item.Ventilacija == ventilacija)
                {
                    mehanickaVentilacijaPostoji = true;
                    return mehanickaVentilacijaPostoji;
                }
            }

            return mehanickaVentilacijaPostoji;
        }

        /// <summary>
        /// Same scan as above, but it returns the first matching item or null.
        /// VentilacijaCollection_ObjectRemoved relies on the null result to skip removal.
        /// </summary>
        public MehanickaVentilacija GetMehanickaVentilacija(Ventilacija ventilacija)
        {
            MehanickaVentilacija mehanickaVentilacija = null;

            foreach (MehanickaVentilacija item in MehanickaVentilacijaCollection.Instance)
            {
                if (item.Ventilacija == ventilacija)
                {
                    mehanickaVentilacija = item;
                    break;
                }
            }

            return mehanickaVentilacija;
        }

        /// <summary>
        /// Backing delegate for ProracunChanged; the accessors below update it with
        /// compare-and-swap.
        /// </summary>
        private event EventHandler _ProracunChanged;

        private void MehanickaVentilacijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        /// <summary>
        /// Keeps the one-to-one pairing: each Ventilacija added to VentilacijaCollection gets a new
        /// MehanickaVentilacija here. e must be CollectionEventArgs carrying that Ventilacija.
        /// </summary>
        private void VentilacijaCollection_ObjectAdded(object sender, EventArgs e)
        {
            this.Add(new MehanickaVentilacija((e as CollectionEventArgs).o as Ventilacija));
        }

        /// <summary>
        /// Removes only the first item paired with the removed Ventilacija, and does nothing if
        /// none is paired.
        /// </summary>
        private void VentilacijaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            MehanickaVentilacija mehanickaVentilacija = MehanickaVentilacijaCollection.Instance.GetMehanickaVentilacija((e as CollectionEventArgs).o as Ventilacija);

            if (mehanickaVentilacija != null)
                this.Remove(mehanickaVentilacija);
        }

        public event EventHandler ProracunChanged
        {
            add
            {
                EventHandler handler = _ProracunChanged;
                EventHandler assumed;

                // Lock-free add: combine onto the value last seen, and write it only if the field
                // still holds that value. CompareExchange returns what the field held. If another
                // thread changed it in between (say from A to A+B), handler differs from assumed
                // and the loop retries with the new value, so no subscription is lost.
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _ProracunChanged, (EventHandler)Delegate.Combine(assumed, value), assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                EventHandler handler = _ProracunChanged;
                EventHandler assumed;

                do
                {
                    assumed = handler;
                    // Same retry loop using Delegate.Remove; removing a handler that is not
                    // subscribed leaves the invocation list unchanged.
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _ProracunChanged, (EventHandler)Delegate.Remove(assumed, value), assumed);
                }
                while (handler != assumed);
            }
        }

        private void OnProracunChanged()
        {            
            // Raised with null EventArgs only when there is a subscriber, GlobalEventsFlag is set
            // and the state is not Loading, so changes made while loading send no notification.
            if (_ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                _ProracunChanged(this, null);
        }

        private event EventHandler _ErrorsListChanged;

        /// <summary>
        /// Every item's ErrorsListChanged arrives here through the handler attached in Add.
        /// </summary>
        private void MehanickaVentilacijaCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorsListChanged();
        }

        public event EventHandler ErrorsListChanged
        {
            // Same compare-and-swap add and remove as ProracunChanged.
            add
            {
                EventHandler handler = _ErrorsListChanged;
                EventHandler assumed;

                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _ErrorsListChanged, (EventHandler)Delegate.Combine(assumed, value), assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                EventHandler handler = _ErrorsListChanged;
                EventHandler assumed;

                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _ErrorsListChanged, (EventHandler)Delegate.Remove(assumed, value), assumed);
                }
                while (handler != assumed);
            }
        }

        private void OnErrorsListChanged()
        {
            // Unlike OnProracunChanged, GlobalEventsFlag is not checked; only the Loading state
            // suppresses it. The collection, not the item, is passed as sender.
            if (_ErrorsListChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                _ErrorsListChanged(this, null);
        }
    }
}
