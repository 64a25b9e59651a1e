/*
 * Loads every row of the V3_GrijanjePodsustaviRazvoda view into PodsustavRazvoda objects held in
 * one shared collection, which is built on first use. The collection passes each item's
 * ProracunChanged on through a static event of the same name. Add(object) attaches a handler to
 * the item, and Remove(object) detaches it before removing the item. Items can be looked up by
 * index, by Id, through the base searches, or as all items tied to a given SustavGrijanja. Dispose
 * clears the list and nulls the instance, so the next read of Instance queries the database again.
 */
using System;
using System.Collections.Generic;
#region GenericEnity - Development System
using System.Data.Common;
using Basics;
using DataBase;
#endregion

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class PodsustavRazvodaCollection : Collection
    {
        #region Fields

        private static PodsustavRazvodaCollection instance;

        #endregion Fields


        #region Constructors

        private PodsustavRazvodaCollection()
        {
            ChildObject = this;

            // Each row becomes one PodsustavRazvoda built from the reader's current row. The
            // reader is closed once Read returns false.
            DbDataReader dataReader = ManageDB.GetDataReader(@"SELECT * FROM V3_GrijanjePodsustaviRazvoda");
            while (dataReader.Read())
            {
                PodsustavRazvoda podsustavRazvoda = new PodsustavRazvoda(dataReader);
                // This goes through the overridden Add(object), so every loaded item is subscribed
                // to ProracunChanged as it is added.
                Add(podsustavRazvoda);
            }
            dataReader.Close();
        }

        #endregion Constructors


        #region Properties

        public static PodsustavRazvodaCollection Instance
        {
            get
            {
                if (instance == null) instance = new PodsustavRazvodaCollection();
                return instance;
            }
            private set { instance = value; }
        }

        #endregion Properties


        #region Methods

        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            this.List.Clear();
            Instance = null;
        }

        private void SubscribeEvents()
        {
        }

        private void UnsubscribeEvents()
        {
        }

        public override void Add() { }
        public override void Add(object o)
        {
            base.Add(o);
            (o as PodsustavRazvoda).ProracunChanged += new EventHandler(GrijanjePodsustavRazvodaCollection_ProracunChanged);
        }
        /// <summary>
        /// The handler is detached with a new delegate. This works because delegates compare equal
        /// when they have the same target and method.
        /// </summary>
        public override void Remove(object o)
        {
            (o as PodsustavRazvoda).ProracunChanged -= new EventHandler(GrijanjePodsustavRazvodaCollection_ProracunChanged);
            base.Remove(o);
        }

        public new PodsustavRazvoda this[int index] { get { return base[index] as PodsustavRazvoda; } }
        public new PodsustavRazvoda Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as PodsustavRazvoda; }
        public new PodsustavRazvoda Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as PodsustavRazvoda; }
        public new PodsustavRazvoda Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as PodsustavRazvoda; }
        /// <summary>
        /// An int argument binds to this overload. It scans the items in order and returns the
        /// first with a matching Id, or null.
        /// </summary>
        public PodsustavRazvoda Find(int Id)
        {
            foreach (PodsustavRazvoda item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }

        /// <summary>
        /// Builds a new list of the items whose SustavGrijanja equals the argument under ==, in
        /// collection order. The list is empty when nothing matches.
        /// </summary>
        public List<PodsustavRazvoda> GetListBy(SustavGrijanja podsustavGrijanja)
        {
            List<PodsustavRazvoda> lista = new List<PodsustavRazvoda>();
            foreach (PodsustavRazvoda item in Instance)
                if (podsustavGrijanja == item.SustavGrijanja)
                    lista.Add(item);
            return lista;
        }

        /// <summary>
        /// The loop walks from the last index down, so removing item i does not shift the indices
        /// still to be visited. Each removal goes through Remove(object), which detaches the item's
        /// handler.
        /// </summary>
        public void Remove(SustavGrijanja sustavGrijanja)
        {
            for (int i = this.Count - 1; i >= 0; i--)
                if (Instance[i].SustavGrijanja == sustavGrijanja)
                    Remove(Instance[i]);
        }

        #endregion Methods


        #region Events

        private void GrijanjePodsustavRazvodaCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }

        public static event EventHandler ProracunChanged;
        /// <summary>
        /// The event is raised only when it has a subscriber, GlobalEventsFlag is set and no batch
        /// run is in progress. The item that changed is passed on as the sender, with null event
        /// args.
        /// </summary>
        private void OnProracunChanged(object sender)
        {
            if ((ProracunChanged != null) && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.BatchRunningInProgress) ProracunChanged(sender, null);
        }

        #endregion Events

    }
}
