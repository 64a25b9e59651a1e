/*
 * Keeps one Infiltracija for each Ventilacija, in a singleton list that is created lazily and
 * loaded from the V2_Infiltracije table. On first access the constructor reads every stored row.
 * It then subscribes to the ObjectAdded and ObjectRemoved events of VentilacijaCollection, so
 * adding a Ventilacija adds a matching Infiltracija and removing one drops it. If the table yields
 * no rows, the Instance getter builds one Infiltracija from every existing Ventilacija while the
 * application state is LoadingTables. Every item that enters through Add(object) is subscribed to
 * its own ProracunChanged event, and each such change is passed on through the static
 * ProracunChanged event.
 */
using System;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Naziv klase:  InfiltracijaCollection
    /// Poddrteno za: Infiltracija
    /// </summary>
    public class InfiltracijaCollection : Collection
    {
        #region Pattern

        /// <summary>
        /// The singleton. It is null until the first Instance access and again after Dispose, so
        /// the next access rebuilds it from the table.
        /// </summary>
        private static InfiltracijaCollection instance;

        #endregion Pattern

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        private InfiltracijaCollection()
        {
            ChildObject = this;
            // TableName must be set before the SELECT below, because that query is built from it.
            TableName = "V2_Infiltracije";

            ManageDB.ConsistencyCheck(typeof(Infiltracija), true, false);

            // Every stored row becomes one Infiltracija. Add(object) is used so that each loaded
            // item also gets its ProracunChanged subscription.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + TableName);

            while (dr.Read())
            {
                Infiltracija infiltracija = new Infiltracija(dr);
                Add(infiltracija);
            }

            dr.Close();

            // From here on the list follows VentilacijaCollection through its add and remove
            // events. Dispose must undo this through UnsubscribeEvents.
            SubscribeEvents();
        }

        #endregion Constructor


        /// <summary>
        /// Singleton pattern.
        /// </summary>
        public static InfiltracijaCollection Instance
        {
            get
            {
                // Only the first call, or the first call after Dispose, builds the list. Later
                // calls return the same object.
                if (instance == null)
                {
                    instance = new InfiltracijaCollection();

                    // Seeding case: an empty table with three Ventilacija objects gives three
                    // Infiltracija, each built from its Ventilacija by the loop below.
                    if (instance.Count == 0)
                    {
                        // LoadingTables covers the seeding loop, and SetPreviousApplicationState
                        // below restores the earlier state. The two calls must stay paired around
                        // the loop.
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.LoadingTables;

                        SharedGlobals.Instance.SpecialLoadingFlag = false;

                        foreach (Ventilacija ventilacija in VentilacijaCollection.Instance)
                        {
                            instance.Add(new Infiltracija(ventilacija));
                        }

                        SharedGlobals.Instance.SpecialLoadingFlag = false;

                        SharedGlobals.Instance.SetPreviousApplicationState();
                    }
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        #region InterfaceImplementation

        /// <summary>
        /// Dispose instance.
        /// </summary>
        public override void Dispose()
        {
            // Handlers are detached before the list is cleared, so a Ventilacija event cannot add
            // to a collection that is being torn down. Setting Instance to null makes the next
            // access reload from the table.
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            Instance = null;
        }

        #endregion InterfaceImplementation

        #region EventHandling

        /// <summary>
        /// Subscribe events.
        /// </summary>
        private void SubscribeEvents()
        {
            VentilacijaCollection.Instance.ObjectAdded += new EventHandler(VentilacijaCollection_ObjectAdded);
            VentilacijaCollection.Instance.ObjectRemoved += new EventHandler(VentilacijaCollection_ObjectRemoved);
        }

        /// <summary>
        /// Unsubscribe events.
        /// </summary>
        private void UnsubscribeEvents()
        {
            VentilacijaCollection.Instance.ObjectAdded -= new EventHandler(VentilacijaCollection_ObjectAdded);
            VentilacijaCollection.Instance.ObjectRemoved -= new EventHandler(VentilacijaCollection_ObjectRemoved);
        }
        #endregion EventHandling


        /// <summary>
        /// Add new row to table
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// Add object to collection
        /// </summary>
        /// <param name="o"></param>
        public override void Add(object o)
        {
            // The item is added first and then subscribed. The argument must be an Infiltracija;
            // otherwise the as-cast gives null and the subscription throws NullReferenceException
            // after base.Add has already run.
            base.Add(o);
            (o as Infiltracija).ProracunChanged += new EventHandler(InfiltracijaCollection_ProracunChanged);
        }

        /// <summary>
        /// Remove objeft from collection
        /// </summary>
        /// <param name="o"></param>
        public override void Remove(object o)
        {
            (o as Infiltracija).ProracunChanged -= new EventHandler(InfiltracijaCollection_ProracunChanged);

            // The handler is detached before base.Remove, so a removed item no longer reaches
            // OnProracunChanged.
            base.Remove(o);
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public new Infiltracija this[int index]
        {
            get
            {
                // Returns null when the slot holds something other than an Infiltracija.
                return (List[index] as Infiltracija);
            }
        }


        /// <summary>
        /// Find
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public new Infiltracija Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as Infiltracija);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnValue"></param>
        /// <returns></returns>
        public new Infiltracija Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as Infiltracija);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public new Infiltracija Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as Infiltracija);
        }

        /// <summary>
        /// Find
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public Infiltracija Find(int Id)
        {
            // Linear scan in list order. With duplicate Ids the first match wins; with no match
            // the result is null.
            foreach (Infiltracija infiltracija in this)
            {
                if (infiltracija.Id == Id)
                {
                    return infiltracija;
                }
            }

            return null;
        }

        /// <summary>
        /// Provjera postojanja Infiltracije za uneseniu ventilaciju
        /// </summary>
        /// <param name="ventilacija"></param>
        /// <returns></returns>
        public bool ProvjeriPostojanjeInfiltracije(Ventilacija ventilacija)
        {
            bool rtn = false;

            // Walks the singleton rather than this object, and compares with == against each
            // item's Ventilacija. It returns true at the first match.
            foreach (Infiltracija infiltracija in Instance)
            {
                if (infiltracija.Ventilacija == ventilacija)
                {
                    rtn = true;
                    return rtn;
                }
            }

            return rtn;
        }

        /// <summary>
        /// Dohvat Infiltracija objekta za uneseniu ventilaciju
        /// </summary>
        /// <param name="ventilacija"></param>
        /// <returns></returns>
        public Infiltracija GetInfiltracija(Ventilacija ventilacija)
        {
            Infiltracija objekt = null;

            // Same scan as ProvjeriPostojanjeInfiltracije, but returns the first matching
            // Infiltracija, or null when no item refers to this Ventilacija.
            foreach (Infiltracija infiltracija in Instance)
            {
                if (infiltracija.Ventilacija == ventilacija)
                {
                    objekt = infiltracija;
                    break;
                }
            }

            return objekt;
        }

        private void InfiltracijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            // Changes from any single Infiltracija are raised again as the collection's static
            // ProracunChanged event.
            OnProracunChanged();
        }

        /// <summary>
        /// Add object on VentilacijaCollection_ObjectAdde event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VentilacijaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // Wraps the Ventilacija carried in CollectionEventArgs.o in a new Infiltracija and
            // adds it through Add(object), which subscribes it.
            Add(new Infiltracija((e as CollectionEventArgs).o as Ventilacija));
        }

        /// <summary>
        /// Remove object on VentilacijaCollection_ObjectRemoved event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VentilacijaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // Looks the item up through the singleton. A Ventilacija that has no Infiltracija is
            // ignored.
            Infiltracija infiltracija = Instance.GetInfiltracija((e as CollectionEventArgs).o as Ventilacija);

            if (infiltracija != null)
            {
                Remove(infiltracija);
            }
        }

        #region Event

        /// <summary>
        /// Definition of ProracunChanged event.
        /// </summary>
        public static event EventHandler ProracunChanged;

        /// <summary>
        /// Method to call subscribed events.
        /// </summary>
        private void OnProracunChanged()
        {
            // Only the LoadingProject state blocks the event; every other state, LoadingTables
            // included, lets it through. The sender is this collection and the event args are
            // null.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LoadingProject)
            {
                ProracunChanged(this, null);
            }
        }
        #endregion Event
    }
}
