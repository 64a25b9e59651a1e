/*
 * Loads the hot-water distribution subsystems from V3_PodsustaviRazvodaPTV into a lazily created
 * singleton and relays their changes through one static ProracunChanged event. Adding an item
 * subscribes the collection to that item's ProracunChanged, and removing it unsubscribes. Each
 * stored item therefore feeds OnProracunChanged, which forwards to static subscribers only when
 * global events are on and the application is not loading. Items can be found by Id or by heating
 * system, or removed in bulk by heating or hot-water preparation system. Dispose drops the
 * singleton, and the next Instance read queries the database again.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    public class PodsustavRazvodaPTVCollection : Basics.Collection
    {
        static PodsustavRazvodaPTVCollection instance;
        private PodsustavRazvodaPTVCollection()
        {
            ChildObject = this;

            // Each row becomes a PodsustavRazvodaPTV built from the reader's current row. Adding
            // it through the overridden Add is what wires its change event.
            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM V3_PodsustaviRazvodaPTV");

            while (reader.Read())
            {
                PodsustavRazvodaPTV newObject = new PodsustavRazvodaPTV(reader);
                Add(newObject);
            }
            // The reader is closed only after the last row has been read.
            reader.Close();
        }
        public static PodsustavRazvodaPTVCollection Instance
        {
            get
            {
                if (instance == null) instance = new PodsustavRazvodaPTVCollection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();

            List.Clear();
            // After this, the next Instance read runs the SELECT again and rebuilds every item.
            Instance = null;
        }

        private void SubscribeEvents()
        {
        }
        private void UnsubscribeEvents()
        {
        }

        /// <summary>

        /// The items as a list; a copy, so callers can change it without touching the collection.

        /// </summary>

        public List<PodsustavRazvodaPTV> GetList()

        {

            return GetList<PodsustavRazvodaPTV>();

        }


        public override void Add() { }
        /// <summary>
        /// The base Add runs first, then the subscription. The argument must be a
        /// PodsustavRazvodaPTV, because the result of the as cast is dereferenced.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as PodsustavRazvodaPTV).ProracunChanged += new EventHandler(PodsustavRazvodaPTV_Collection_ProracunChanged);
        }

        /// <summary>
        /// A new EventHandler over the same method and target compares equal to the one added in
        /// Add, so the -= on the next line does detach it.
        /// </summary>
        public override void Remove(object o)
        {
            (o as PodsustavRazvodaPTV).ProracunChanged -= new EventHandler(PodsustavRazvodaPTV_Collection_ProracunChanged);
            base.Remove(o);
        }
        
        
        
        new public PodsustavRazvodaPTV this[int index]
        {
            get
            {
                return base[index] as PodsustavRazvodaPTV;
            }
        }
        new public PodsustavRazvodaPTV Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as PodsustavRazvodaPTV);
        }
        new public PodsustavRazvodaPTV Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as PodsustavRazvodaPTV);
        }
        new public PodsustavRazvodaPTV Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as PodsustavRazvodaPTV);
        }
        /// <summary>
        /// A linear scan returning the first item with this Id, or null.
        /// </summary>
        public PodsustavRazvodaPTV Find(int Id)
        {
            foreach (PodsustavRazvodaPTV l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        

        /// <summary>
        /// Searches the singleton, not necessarily this object, and returns the first item whose
        /// SustavGrijanja is == to the argument, or null when none is.
        /// </summary>
        public PodsustavRazvodaPTV GetObjectByZone(SustavGrijanja sustavGrijanja)
        {
            foreach (PodsustavRazvodaPTV l in Instance)
            {
                if (l.SustavGrijanja == sustavGrijanja) return l;
            }

            return null;
        }

        public void Remove(SustavGrijanja sustavGrijanja)
        {
            int count = Instance.Count;
            // Walking from the end keeps the indices of not-yet-visited items stable as matches
            // are removed. That way every matching item goes, not just the first. For example,
            // with matches at 1 and 3, removing 3 first leaves index 1 unchanged. Each removal
            // goes through Remove, which also drops the item's event subscription.
            for (int i = count - 1; i >= 0; i--)
            {
                if (Instance[i].SustavGrijanja == sustavGrijanja)
                    Remove(Instance[i]);
            }
        }

        public void Remove(SustavPripremePTV sustavPripremePTV)
        {
            int count = Instance.Count;
            // The same backwards walk as the heating-system overload, here matching on
            // SustavPripremePTV.
            for (int i = count - 1; i >= 0; i--)
            {
                if (Instance[i].SustavPripremePTV == sustavPripremePTV)
                    Remove(Instance[i]);
            }
        }

        static EventHandler proracunChanged;
        /// <summary>
        /// The add and remove accessors retry a compare-and-swap until proracunChanged did not change between
        /// read and write, so concurrent subscriptions are not lost. The event is static and
        /// outlives Dispose.
        /// </summary>
        public static event EventHandler ProracunChanged
        {
            add
            {
                EventHandler handler = proracunChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref proracunChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                EventHandler handler = proracunChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref proracunChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Raises the static event with the changed item as sender and null EventArgs, so handlers
        /// must not read e. Nothing is raised when there are no subscribers, when GlobalEventsFlag
        /// is false, or while ApplicationState is Loading. Those notifications are dropped, not
        /// queued.
        /// </summary>
        void OnProracunChanged(object sender)
        {
            if (proracunChanged != null)
            {
                if (SharedGlobals.Instance.GlobalEventsFlag)
                {
                    if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                    {
                        proracunChanged(sender, null);
                    }
                }
            }
        }

        /// <summary>
        /// The handler attached to every item in Add; it passes the item on as sender.
        /// </summary>
        void PodsustavRazvodaPTV_Collection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }
    }
}
