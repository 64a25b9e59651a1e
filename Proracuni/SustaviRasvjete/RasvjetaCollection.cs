/*
 * Loads every row of the V3_Rasvjete view into a singleton collection of Rasvjeta objects, created
 * on first access of Instance. Every Rasvjeta passing through Add has its ProracunChanged
 * forwarded to one static ProracunChanged event, which stays silent while the application state is
 * eLoading. The collection listens to the zone collection and removes each Rasvjeta whose Zona is
 * removed there. Dispose detaches the handlers, empties the list and clears the singleton, so the
 * next Instance access reads the database again.
 */
using System;
using System.Collections.Generic;

using DataBase;
using Basics;

namespace Proracuni.SustaviRasvjete
{
    public class RasvjetaCollection : Collection
    {
        private static RasvjetaCollection instance;
        private static EventHandler proracunChanged;

        private RasvjetaCollection()
        {
            ChildObject = this;
            // Rows go through the overridden Add, so each loaded Rasvjeta is subscribed for change
            // forwarding like a newly created one.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_Rasvjete");
            while (dr.Read())
            {
                Rasvjeta o = new Rasvjeta(dr);
                Add(o);
            }
            dr.Close();

            // Subscribes only after loading, and reading ZonaCollection.Instance here may itself
            // create that singleton.
            SubscribeEvents();
        }

        public static RasvjetaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RasvjetaCollection();
                }
                return RasvjetaCollection.instance;
            }
            private set
            {
                RasvjetaCollection.instance = value;
            }
        }

        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            // Uses the private setter so the next Instance read builds a fresh collection.
            Instance = null;
        }

        private void SubscribeEvents()
        {
            Proracuni.Zone.ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);
        }
        private void UnsubscribeEvents()
        {
            Proracuni.Zone.ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
        }

        /// <summary>
        /// The parameterless Add does nothing; new items come in through AddRasvjeta instead.
        /// </summary>
        public override void Add()
        {
        }
        public override void Add(object o)
        {
            base.Add(o);
            (o as Rasvjeta).ProracunChanged += new EventHandler(RasvjetaCollection_ProracunChanged);
        }
        public override void Remove(object o)
        {
            (o as Rasvjeta).ProracunChanged -= new EventHandler(RasvjetaCollection_ProracunChanged);
            base.Remove(o);
        }

        public Rasvjeta this[int index]
        {
            get { return base[index] as Rasvjeta; }
        }
        public Rasvjeta Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Rasvjeta;
        }
        public Rasvjeta Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Rasvjeta;
        }
        public Rasvjeta Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Rasvjeta;
        }

        /// <summary>
        /// Linear scan that returns the first Rasvjeta with a matching Id, or null if none match.
        /// </summary>
        public Rasvjeta Find(int Id)
        {
            foreach (Rasvjeta rasvjeta in this)
            {
                if (rasvjeta.Id == Id)
                {
                    return rasvjeta;
                }
            }
            return null;
        }

        public Rasvjeta AddRasvjeta(Proracuni.Zone.Zona zona)
        {
            Rasvjeta rasvjeta = new Rasvjeta(zona);
            Add(rasvjeta);
            return rasvjeta;
        }
        public void RemoveRasvjeta(Rasvjeta rasvjeta)
        {
            // Disposes the item's LENI before the Rasvjeta leaves the list.
            rasvjeta.LENI.Dispose(rasvjeta.LENI);
            Remove(rasvjeta);
        }

        public List<Rasvjeta> GetListBy(Proracuni.Zone.Zona zona)
        {
            List<Rasvjeta> list = new List<Rasvjeta>();
            // Iterates the singleton and compares zones with ==, gathering every Rasvjeta of the
            // given Zona in list order.
            foreach (Rasvjeta rasvjeta in RasvjetaCollection.Instance)
            {
                if (zona == rasvjeta.Zona)
                {
                    list.Add(rasvjeta);
                }
            }
            return list;
        }

        void RasvjetaCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Proracuni.Zone.Zona zona = ((e as CollectionEventArgs).o as Proracuni.Zone.Zona);
            //remove all Rasvjeta with that Zona
            for (int i = (this.Count - 1); i >= 0; i--)
            {
                if (this[i].Zona == zona)
                {
                    RemoveRasvjeta(this[i]);
                }
            }
        }

        #region Event ProracunChanged

        public static event EventHandler ProracunChanged
        {
            // Lock-free subscription: the combined delegate is stored only if the field still
            // holds the value read, otherwise the loop retries with the newer value.
            add
            {
                EventHandler current = proracunChanged;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref proracunChanged, combined, previous);
                }
                while (current != (object)previous);
            }
            remove
            {
                EventHandler current = proracunChanged;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref proracunChanged, reduced, previous);
                }
                while (current != (object)previous);
            }
        }

        private static void OnProracunChanged()
        {
            if (proracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.eLoading)
            {
                // Raised with a null sender and null arguments, so handlers cannot tell which
                // Rasvjeta changed.
                proracunChanged(null, null);
            }
        }

        #endregion
    }
}
