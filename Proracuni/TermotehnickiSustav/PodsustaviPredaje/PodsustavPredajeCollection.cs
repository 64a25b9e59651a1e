/*
 * Holds a single shared, lazily created list of PodsustavPredaje objects, each built from one row
 * of the V3_GrijanjePodsustaviPredaje database view on first access to Instance. Adding an item
 * subscribes to its ProracunChanged event and removing it unsubscribes, so a change in any listed
 * item is passed on through the static ProracunChanged event. That event is raised only when
 * global events are enabled, the application is not deserializing and no iterative calculation is
 * running. Dispose empties the list and drops the shared instance, so the next Instance access
 * reloads from the database.
 */
using System;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class PodsustavPredajeCollection: Basics.Collection
    {
        private static PodsustavPredajeCollection instance;

        private PodsustavPredajeCollection()
        {
            this.ChildObject = this;
            // Each row is passed to the PodsustavPredaje constructor, and the overridden Add hooks
            // its change event.
            System.Data.Common.DbDataReader r = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_GrijanjePodsustaviPredaje");
            while (r.Read())
            {
                PodsustavPredaje o = new PodsustavPredaje(r);
                this.Add(o);
            }
            r.Close();
            this.SubscribeEvents();
        }

        /// <summary>
        /// The first access runs the constructor and its database query; later accesses return the
        /// same object until Dispose resets it.
        /// </summary>
        public static PodsustavPredajeCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PodsustavPredajeCollection();
                }
                return instance;
            }
            private set { instance = value; }

        }

        public override void Dispose()
        {
            this.UnsubscribeEvents();
            this.UnsubscribeChildObjects();
            this.List.Clear();
            // Clearing the field lets the next Instance access build a fresh collection.
            instance = null;
        }

        private void SubscribeEvents()
        {
        }

        private void UnsubscribeEvents()
        {
        }
        #region Methods

        public override void Add()
        {
        }

        public  override void Add(object o)
        {
            base.Add(o);
            (o as PodsustavPredaje).ProracunChanged += new EventHandler(PodsustavPredajeCollection_ProracunChanged);
        }

        public override void Remove(object o)
        {
            (o as PodsustavPredaje).ProracunChanged -= new EventHandler(PodsustavPredajeCollection_ProracunChanged);
            base.Remove(o);
        }

        #endregion

        #region Properties

        public PodsustavPredaje this[int index] { get { return base[index] as PodsustavPredaje; } }
        public PodsustavPredaje Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as PodsustavPredaje; }
        public PodsustavPredaje Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as PodsustavPredaje; }
        public PodsustavPredaje Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as PodsustavPredaje; }

        /// <summary>
        /// Scans linearly and returns the first item whose Id matches, or null when none does.
        /// </summary>
        public PodsustavPredaje Find(int Id)
        {
            foreach (PodsustavPredaje ppPredaje in this)
            {
                if (ppPredaje.Id == Id) return ppPredaje;
            }
            return null;
        }

        /// <summary>
        /// Compares by reference, so only items holding that exact SustavGrijanja object are
        /// returned.
        /// </summary>
        public List<PodsustavPredaje> GetListBy (SustavGrijanja podsustavGrijanja)
        {
            List<PodsustavPredaje> list = new List<PodsustavPredaje>();
            foreach (PodsustavPredaje ppPredaje in PodsustavPredajeCollection.Instance)
            {
                if (podsustavGrijanja == ppPredaje.SustavGrijanja) list.Add(ppPredaje);
            }
            return list;
        }

        public void Remove(SustavGrijanja sustavGrijanja)
        {
            // Walks backwards so removals do not shift items not yet checked; with 3 items, index
            // 2 is removed before 1 and 0 are tested.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (sustavGrijanja == PodsustavPredajeCollection.Instance[i].SustavGrijanja)
                {
                    this.Remove(PodsustavPredajeCollection.Instance[i]);
                }
            }
        }
        #endregion

        #region Events

        public static event EventHandler ProracunChanged;

        /// <summary>
        /// The item that changed is passed on as the sender, with null event arguments.
        /// </summary>
        private void OnProracunChanged(object podsustavPredaje)
        {
            if (ProracunChanged != null)
                if (Basics.SharedGlobals.Instance.GlobalEventsFlag &&
                    Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.WhileDeserialize &&
                    !TermotehnickiSustav.PokrenutIterativniProracun)
                {
                    ProracunChanged(podsustavPredaje, null);
                }
        }


        void PodsustavPredajeCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }



        #endregion
    }
}
