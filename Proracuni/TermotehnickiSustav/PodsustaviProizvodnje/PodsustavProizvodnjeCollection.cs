/*
 * Loads every row of the V3_GrijanjePodsustaviProizvodnje view into PodsustavProizvodnje objects,
 * holds them in one shared, lazily created collection, and relays their change notifications. The
 * first read of Instance runs the private constructor, which reads the rows and adds each one
 * through Add(object), where the collection subscribes to that item's ProracunChanged. An item
 * event passes through OnProracunChanged to the static ProracunChanged event, but only while the
 * global events flag is set and the application is not in DATABASE_LOAD. Dispose detaches the
 * items, empties the list and clears the shared reference, so the next Instance read queries the
 * database again.
 */
using System.Collections.Generic;
using System;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    public class PodsustavProizvodnjeCollection : Collection
    {
        /// <summary>
        /// Stays null until the Instance getter first builds the collection, and goes back to null
        /// in Dispose.
        /// </summary>
        private static PodsustavProizvodnjeCollection instance;
        /// <summary>
        /// Static, so handlers stay attached across Dispose and hear from whichever instance is
        /// built next; the sender is the changed item and the EventArgs are null.
        /// </summary>
        public static event EventHandler ProracunChanged;

        // Constructor for collection of all objects in database
        private PodsustavProizvodnjeCollection()
        {
            this.ChildObject = this;
            // reading data from database
            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM V3_GrijanjePodsustaviProizvodnje");
            // Each row becomes one item through its reader constructor and goes in through the
            // overridden Add, so every loaded item is subscribed from the start.
            while (reader.Read())
            {
                PodsustavProizvodnje childObject = new PodsustavProizvodnje(reader);

                this.Add(childObject);

            }
            reader.Close();
            this.SubscribeEvents();
        }

        // makes only one instance of class (Singleton)
        public static PodsustavProizvodnjeCollection Instance
        {
            get
            {
                // The database is read only on the first access after start-up or after a Dispose;
                // later reads return the same object.
                if (instance == null)
                {
                    instance = new PodsustavProizvodnjeCollection();
                }
                return instance;
            }
            private set { instance = value; }
        }

        // disposing (of collections and events)
        public override void Dispose()
        {
            // The shared reference is cleared only after the list is emptied, so the next Instance
            // read rebuilds the collection from the database.
            this.UnsubscribeEvents();
            this.UnsubscribeChildObjects();
            this.List.Clear();

            // disposing of Singleton instance
            PodsustavProizvodnjeCollection.Instance = null;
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
        /// <summary>
        /// The items as a list; a copy, so callers can change it without touching the collection.
        /// </summary>
        public List<PodsustavProizvodnje> GetList()
        {
            return GetList<PodsustavProizvodnje>();
        }

        /// <summary>
        /// This no-op override means the parameterless Add adds nothing, so items enter through
        /// Add(object).
        /// </summary>
        public override void Add()
        {
            // do nothing
        }
        /// <summary>
        /// o must be a PodsustavProizvodnje: for any other type the as-cast gives null, and the
        /// subscription line throws after base.Add has already stored o.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as PodsustavProizvodnje).ProracunChanged += new EventHandler(PodsustavProizvodnjeCollection_ProracunChanged);
        }
        /// <summary>
        /// A fresh delegate can unsubscribe because delegates with the same target and method
        /// compare equal, so the removed item's events stop being relayed.
        /// </summary>
        public override void Remove(object o)
        {
            base.Remove(o);
            (o as PodsustavProizvodnje).ProracunChanged -= new EventHandler(PodsustavProizvodnjeCollection_ProracunChanged);
        }

        public PodsustavProizvodnje this[int index]
        {
            get
            {
                return base[index] as PodsustavProizvodnje;
            }
        }
        public PodsustavProizvodnje Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PodsustavProizvodnje;
        }
        public PodsustavProizvodnje Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PodsustavProizvodnje;
        }
        public PodsustavProizvodnje Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PodsustavProizvodnje;
        }
        /// <summary>
        /// Scans the items in order and returns the first with a matching Id, or null if none
        /// matches; it does not use the base lookups the other Find overloads call.
        /// </summary>
        public PodsustavProizvodnje Find(int Id)
        {
            foreach (PodsustavProizvodnje item in this)
            {
                if (item.Id == Id) return item;
            }
            return null;
        }

        /// <summary>
        /// Compares with == and returns the first match, or null if none; it walks the shared
        /// Instance, not this.
        /// </summary>
        public PodsustavProizvodnje GetObjectBySustavGrijanja(SustavGrijanja sustavGrijanja)
        {
            foreach (PodsustavProizvodnje item in PodsustavProizvodnjeCollection.Instance)
            {
                if (item.SustavGrijanja == sustavGrijanja) return item;
            }
            return null;
        }

        public void Remove(SustavGrijanja sustavGrijanja)
        {
            // Counts down so that removing index i does not shift the items still to be checked,
            // and every match is removed; for example, with matches at 1 and 2 of three items, i=2
            // removes the last, then i=1 removes the next.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (PodsustavProizvodnjeCollection.Instance[i].SustavGrijanja == sustavGrijanja)
                {
                    this.Remove(PodsustavProizvodnjeCollection.Instance[i]);
                }
            }
        }

        public void Remove(SustavPripremePTV sustavPripremePTV)
        {
            // Uses the same backward walk as the method above, but matches on SustavPripremePTV.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (PodsustavProizvodnjeCollection.Instance[i].SustavPripremePTV == sustavPripremePTV)
                {
                    this.Remove(PodsustavProizvodnjeCollection.Instance[i]);
                }
            }
        }

        #region Events
        void PodsustavProizvodnjeCollection_ProracunChanged(object sender, EventArgs e)
        {
            this.OnProracunChanged(sender);
        }
        #endregion Events

        #region EventRelay
        private void OnProracunChanged(object sender)
        {
            // All three conditions must hold: a subscriber exists, SharedGlobals allows global
            // events, and the application is not loading from the database; otherwise the change
            // is dropped, not kept for later.
            if (PodsustavProizvodnjeCollection.ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DATABASE_LOAD)
                PodsustavProizvodnjeCollection.ProracunChanged(sender, null);
        }
        #endregion EventRelay
    }
}
