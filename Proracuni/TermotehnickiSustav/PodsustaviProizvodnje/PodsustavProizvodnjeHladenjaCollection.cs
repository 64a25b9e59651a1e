/*
 * Loads every row of the V3_HladenjePodsustaviProizvodnje view into PodsustavProizvodnjeHladenja
 * objects kept in one shared collection, which is built on the first read of Instance. Each item
 * is added through Add(object), which also subscribes the collection to the item's
 * ProracunChanged. A change is forwarded to the static ProracunChanged event only when global
 * events are enabled and the application is not in DATABASE_LOAD. After Dispose the shared
 * reference is null, so the next Instance read loads the rows again.
 */
using System;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    public class PodsustavProizvodnjeHladenjaCollection : Collection
    {
        /// <summary>
        /// Created on demand by the Instance getter; Dispose resets it so a later access reloads
        /// the data.
        /// </summary>
        private static PodsustavProizvodnjeHladenjaCollection instance;
        /// <summary>
        /// Being static, this event keeps its subscribers through Dispose; raised with the changed
        /// item as sender and null EventArgs.
        /// </summary>
        public static event EventHandler ProracunChanged;

        // Constructor for collection of all objects in database
        private PodsustavProizvodnjeHladenjaCollection()
        {
            this.ChildObject = this;
            // reading data from database
            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM V3_HladenjePodsustaviProizvodnje");
            // Every row yields one item, and because it goes through the overridden Add, its
            // change event is wired before the reader closes.
            while (reader.Read())
            {
                PodsustavProizvodnjeHladenja childObject = new PodsustavProizvodnjeHladenja(reader);

                this.Add(childObject);

            }
            reader.Close();
            this.SubscribeEvents();
        }

        // makes only one instance of class (Singleton)
        public static PodsustavProizvodnjeHladenjaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The query runs here, and only when no instance exists yet.
                    instance = new PodsustavProizvodnjeHladenjaCollection();
                }
                return instance;
            }
            private set { instance = value; }
        }

        // disposing (of collections and events)
        public override void Dispose()
        {
            // After child events are detached and the list is cleared, Instance is set to null, so
            // stale items are not reused.
            this.UnsubscribeEvents();
            this.UnsubscribeChildObjects();
            this.List.Clear();

            // disposing of Singleton instance
            PodsustavProizvodnjeHladenjaCollection.Instance = null;
        }

        private void SubscribeEvents()
        {
            // stay empty
        }

        private void UnsubscribeEvents()
        {
            // stay empty
        }

        // vise ne mogu raditi instancu
        public override void Add()
        {
            // do nothing
        }
        /// <summary>
        /// The argument has to be a PodsustavProizvodnjeHladenja; any other type turns into null
        /// through the as-cast, and the event subscription then throws although base.Add already
        /// ran.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as PodsustavProizvodnjeHladenja).ProracunChanged += new EventHandler(PodsustavProizvodnjeHladenjaCollection_ProracunChanged);
        }
        /// <summary>
        /// The newly built delegate matches the one added in Add by target and method, so the
        /// handler really is detached.
        /// </summary>
        public override void Remove(object o)
        {
            base.Remove(o);
            (o as PodsustavProizvodnjeHladenja).ProracunChanged -= new EventHandler(PodsustavProizvodnjeHladenjaCollection_ProracunChanged);
        }

        public PodsustavProizvodnjeHladenja this[int index]
        {
            get
            {
                return base[index] as PodsustavProizvodnjeHladenja;
            }
        }
        public PodsustavProizvodnjeHladenja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PodsustavProizvodnjeHladenja;
        }
        public PodsustavProizvodnjeHladenja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PodsustavProizvodnjeHladenja;
        }
        public PodsustavProizvodnjeHladenja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PodsustavProizvodnjeHladenja;
        }
        /// <summary>
        /// This is a linear search that returns the first item with this Id, or null when there is
        /// none.
        /// </summary>
        public PodsustavProizvodnjeHladenja Find(int Id)
        {
            foreach (PodsustavProizvodnjeHladenja item in this)
            {
                if (item.Id == Id) return item;
            }
            return null;
        }

        /// <summary>
        /// Compares each item's SustavHladenja to the argument with == and returns the first hit,
        /// or null; it iterates the singleton rather than this.
        /// </summary>
        public PodsustavProizvodnjeHladenja GetObjectBySustavHladjenja(SustavHladenja sustavHladenja)
        {
            foreach (PodsustavProizvodnjeHladenja item in PodsustavProizvodnjeHladenjaCollection.Instance)
            {
                if (item.SustavHladenja == sustavHladenja) return item;
            }
            return null;
        }

        public void Remove(SustavHladenja sustavHladenja)
        {
            // Walking from the last index down keeps positions below i stable while items are
            // removed, so several items with the same SustavHladenja are all removed in one pass.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (PodsustavProizvodnjeHladenjaCollection.Instance[i].SustavHladenja == sustavHladenja)
                {
                    this.Remove(PodsustavProizvodnjeHladenjaCollection.Instance[i]);
                }
            }
        }

        #region Events
        void PodsustavProizvodnjeHladenjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            this.OnProracunChanged(sender);
        }
        #endregion Events

        #region EventRelay
        private void OnProracunChanged(object sender)
        {
            // The event fires only if it has subscribers, global events are on and no database
            // load is in progress; in any other case the notification is discarded.
            if (PodsustavProizvodnjeHladenjaCollection.ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DATABASE_LOAD)
                PodsustavProizvodnjeHladenjaCollection.ProracunChanged(sender, null);
        }
        #endregion EventRelay
    }
}
