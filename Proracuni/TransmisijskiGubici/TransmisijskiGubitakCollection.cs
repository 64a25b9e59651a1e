/*
 * Keeps one transmission-loss record per zone, loaded from the TransmisijskiGubici table, and
 * holds it as a lazily created singleton. The constructor reads every stored row, wires each
 * record's events through Add, and hooks the zone collection and the shared request event. The
 * Instance getter then creates records for zones still lacking one. From then on, zone additions
 * and removals add or drop records. A change or error in any record is passed on as the
 * collection's static ProracunChanged and as the error-list events. Dispose unhooks everything and
 * resets the singleton, so the next access reloads from the table.
 */
using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using Proracuni.Zone;

namespace Proracuni.TransmisijskiGubici
{
    /// <summary>
    /// Singleton collection holding one TransmisijskiGubitak per zone, kept in step with
    /// ZonaCollection through its ObjectAdded and ObjectRemoved events.
    /// </summary>
    public class TransmisijskiGubitakCollection : Collection
    {
        /// <summary>
        /// Null before the first access and again after Dispose; either way, the next Instance read
        /// builds a fresh collection from the database.
        /// </summary>
        private static TransmisijskiGubitakCollection instance;

        private TransmisijskiGubitakCollection()
        {
            ChildObject = this;
            TableName = "TransmisijskiGubici";
            // Every row is loaded, whatever its zone; going through Add rather than base.Add is
            // what hooks each loaded record's events.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + TableName);
            while (dr.Read())
            {
                Add(new TransmisijskiGubitak(dr));
            }
            dr.Close();

            // The zone events are hooked before the Instance getter fills in missing records, so
            // any zone added afterwards is covered by ZonaCollection_ObjectAdded.
            SubscribeEvents();
        }

        public static TransmisijskiGubitakCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TransmisijskiGubitakCollection();
                    // Every zone has its record; a zone without one (a new project) gets it here,
                    // in the DefaultData state so that its row is written even while loading.
                    SharedGlobals.AppState stanje = SharedGlobals.Instance.ApplicationState;
                    // The previous state is saved in stanje just above and restored once the
                    // missing records are added.
                    SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.DefaultData;
                    foreach (Zona z in ZonaCollection.Instance)
                    {
                        // Skipping zones that already have a record keeps it at one record per
                        // zone for zones loaded from the table.
                        if (instance.GetObjectByZone(z) == null)
                            instance.Add(new TransmisijskiGubitak(z));
                    }
                    SharedGlobals.Instance.ApplicationState = stanje;
                }
                return instance;
            }
            private set { instance = value; }
        }

        /// <summary>
        /// Unhooking comes before clearing, and both come before Instance is reset, because
        /// UnsubscribeEvents walks the static instance field to detach each record's handlers.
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
            ZonaCollection.Instance.ObjectAdded += ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;
            SharedEvents.TransmisijskiGubiciRequested += Events_TransmisijskiGubiciRequested;
        }

        private void UnsubscribeEvents()
        {
            ZonaCollection.Instance.ObjectAdded -= ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
            SharedEvents.TransmisijskiGubiciRequested -= Events_TransmisijskiGubiciRequested;
            // Iterates the static field, which is this object while it is the singleton.
            foreach (TransmisijskiGubitak tg in instance)
            {
                tg.ProracunChanged -= TransmisijskiGubitak_ProracunChanged;
                tg.ErrorsListChanged -= TransmisijskiGubitak_ErrorsListChanged;
            }
        }

        /// <summary>
        /// Records are only created for a given zone.
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// Hooking both events on every added record lets a change in any single record surface as
        /// the collection's ProracunChanged and error notifications.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as TransmisijskiGubitak).ProracunChanged += TransmisijskiGubitak_ProracunChanged;
            (o as TransmisijskiGubitak).ErrorsListChanged += TransmisijskiGubitak_ErrorsListChanged;
        }

        /// <summary>
        /// Handlers are detached before base.Remove so a removed record no longer reaches this
        /// collection.
        /// </summary>
        public override void Remove(object o)
        {
            (o as TransmisijskiGubitak).ProracunChanged -= TransmisijskiGubitak_ProracunChanged;
            (o as TransmisijskiGubitak).ErrorsListChanged -= TransmisijskiGubitak_ErrorsListChanged;
            base.Remove(o);
        }

        /// <summary>
        /// Typed view of the base indexer; an item that is not a TransmisijskiGubitak reads as
        /// null.
        /// </summary>
        public new TransmisijskiGubitak this[int index] { get { return base[index] as TransmisijskiGubitak; } }

        /// <summary>
        /// Linear scan; returns the first record with a matching Id, or null when none matches.
        /// </summary>
        public TransmisijskiGubitak Find(int Id)
        {
            foreach (TransmisijskiGubitak o in this)
            {
                if (o.Id == Id)
                    return o;
            }
            return null;
        }

        /// <summary>
        /// The record of the zone (same object reference), or null when it has none.
        /// </summary>
        public TransmisijskiGubitak GetObjectByZone(Zona zona)
        {
            foreach (TransmisijskiGubitak o in this)
            {
                if (o.Zona == zona)
                    return o;
            }
            return null;
        }

        /// <summary>
        /// A record with Htr_avg of 0 counts as not defined, the same as a zone with no record at
        /// all.
        /// </summary>
        public bool TransmisijskiGubiciDefinirani(Zona zona)
        {
            TransmisijskiGubitak tg = GetObjectByZone(zona);
            return tg != null && tg.Htr_avg > 0;
        }

        /// <summary>
        /// A zone with no record counts as valid, so such a zone answers Definiran false but
        /// Validan true.
        /// </summary>
        public bool TransmisijskiGubiciValidni(Zona zona)
        {
            TransmisijskiGubitak tg = GetObjectByZone(zona);
            return tg == null || !tg.ErrorList.HasErrors;
        }

        #region Event handlers

        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // The zone arrives in CollectionEventArgs.o; the null check that follows stops a
            // second record for a zone that already has one.
            Zona z = (e as CollectionEventArgs).o as Zona;
            if (GetObjectByZone(z) == null)
                Add(new TransmisijskiGubitak(z));
        }

        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            TransmisijskiGubitak o = GetObjectByZone((e as CollectionEventArgs).o as Zona);
            // Removing from the collection also deletes the stored record.
            if (o != null)
                Remove(o);
        }

        /// <summary>
        /// The zone asked about is the sender, and the answer is not returned but written to
        /// SharedGlobals.ProracunDataTransmisijskiGubici, where the caller reads it after raising
        /// the event.
        /// </summary>
        private void Events_TransmisijskiGubiciRequested(object sender, EventArgs e)
        {
            ProracunZoneData pzd = new ProracunZoneData();
            Zona z = sender as Zona;
            pzd.Definiran = TransmisijskiGubiciDefinirani(z);
            pzd.Validan = TransmisijskiGubiciValidni(z);
            pzd.Zona = z;
            SharedGlobals.Instance.ProracunDataTransmisijskiGubici = pzd;
        }

        private void TransmisijskiGubitak_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        /// <summary>
        /// One record's error change is reported at both levels: the zone's error list and the
        /// application-wide list.
        /// </summary>
        private void TransmisijskiGubitak_ErrorsListChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        #endregion

        /// <summary>
        /// Static, so subscribers stay attached across Dispose and keep receiving events from the
        /// next instance.
        /// </summary>
        public static event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            // Suppressed while the application is Loading, so reading a project does not fire it
            // once per record; the event args passed are null.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProracunChanged(this, null);
        }
    }
}
