/*
 * Keeps one Ventilacija per zone in a lazily built singleton list. The first access loads every
 * V2_Ventilacije row after a consistency check and, when the table is empty, creates one
 * Ventilacija for each existing zone. The list then follows ZonaCollection's add and remove events
 * and forwards each item's ProracunChanged as one static ProracunChanged event. Dispose detaches
 * everything and clears the singleton, so the next access reloads from the database.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using Proracuni.Zone;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class VentilacijaCollection: Collection
    {
        #region Constructor and Infrastructure Methods

        private static VentilacijaCollection instance;

        /// <summary>
        /// Every row read becomes an item through Add, which also wires its ProracunChanged; the
        /// reader is closed before the zone events are subscribed.
        /// </summary>
        private VentilacijaCollection()
        {
            ChildObject = this;
            TableName = "V2_Ventilacije";

            ManageDB.ConsistencyCheck(typeof(Ventilacija), true, false);
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + TableName);
            while (dr.Read())
            {
                Ventilacija temp = new Ventilacija(dr);
                Add(temp);
            }
            dr.Close();
            SubscribeEvents();
        }

        public static VentilacijaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VentilacijaCollection();
                    // Rows are created only when the table is empty, and each new Ventilacija
                    // inserts its own row in its constructor.
                    if (instance.Count == 0)
                    {
                        // The state is switched to Default while the rows are created and restored
                        // afterwards. The collection code shown sets it back to the state it had
                        // before.
                        SharedGlobals.AppState previousState = SharedGlobals.Instance.ApplicationState;
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Default;
                        SharedGlobals.Instance.SpecialLoadingFlag = false;
                        foreach (Zona zona in ZonaCollection.Instance)
                        {
                            instance.Add(new Ventilacija(zona));
                        }
                        SharedGlobals.Instance.SpecialLoadingFlag = true;
                        SharedGlobals.Instance.ApplicationState = previousState;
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
        /// UnsubscribeEvents runs before Instance is cleared because it iterates Instance; in the
        /// reverse order the getter would build a fresh collection.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            Instance = null;
        }

        private void SubscribeEvents()
        {
            ZonaCollection.Instance.ObjectAdded += new EventHandler(ZonaCollection_ObjectAdded);
            ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);
        }

        private void UnsubscribeEvents()
        {
            ZonaCollection.Instance.ObjectAdded -= new EventHandler(ZonaCollection_ObjectAdded);
            ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
            foreach (Ventilacija ventilacija in Instance)
            {
                ventilacija.ProracunChanged -= new EventHandler(VentilacijaCollection_ProracunChanged);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adding without an argument creates nothing; items come only from zones.
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// Every item, loaded or new, gets its ProracunChanged forwarded to the static event here.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as Ventilacija).ProracunChanged +=new EventHandler(VentilacijaCollection_ProracunChanged);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        #endregion

        #region Indexors 

        public Ventilacija this[int index]
        {
            get
            {
                return (base[index] as Ventilacija);
            }
        }

        public Ventilacija Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as Ventilacija);
        }

        public Ventilacija Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as Ventilacija);
        }

        public Ventilacija Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as Ventilacija);
        }

        /// <summary>
        /// Linear scan by key; returns null when no item has that Id.
        /// </summary>
        public Ventilacija Find(int Id)
        {
            foreach (Ventilacija ventilacija in this)
            {
                if (ventilacija.Id == Id)
                {
                    return ventilacija;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares zone references and returns the first match, or null.
        /// </summary>
        public Ventilacija GetObjectByZone(Zona zona)
        {
            foreach (Ventilacija ventilacija in Instance)
            {
                if (ventilacija.Zona == zona) return ventilacija;
            }
            return null;
        }

        #endregion

        #region Events

        #region ZonaCollection

        /// <summary>
        /// Each new zone gets a Ventilacija, which inserts its database row in its constructor.
        /// </summary>
        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            Ventilacija ventilacija = new Ventilacija((e as CollectionEventArgs).o as Zona);
            this.Add(ventilacija);
        }

        /// <summary>
        /// Nothing happens if the removed zone had no Ventilacija.
        /// </summary>
        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Ventilacija ventilacija = this.GetObjectByZone((e as CollectionEventArgs).o as Zona);
            if (ventilacija != null) this.Remove(ventilacija);
        }

        #endregion

        #region VentilacijaCollection

        void VentilacijaCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        #endregion

        #endregion

        #region Event ProracunChanged
        public static event EventHandler ProracunChanged;

        /// <summary>
        /// Raised with a null sender and null arguments, and not during database initialization.
        /// </summary>
        private static void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DatabaseInitialization)
                ProracunChanged(null, null);
        }
        #endregion
    }
}
