/*
 * Holds the cooling distribution subsystems as one shared, lazily built collection loaded from the
 * V3_HladenjePodsustaviRazvoda view, and relays each record's ProracunChanged through one static
 * event. Every record added, whether at load time or later, is subscribed to the record's event,
 * and Remove unsubscribes it, so only records currently in the list report changes. Dispose clears
 * the list and drops the shared instance, so the next Instance access runs the database query
 * again.
 */
using System;
using System.Collections.Generic;
using DataBase;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja
{
    public class PodsustavRazvodaHladenjaCollection : Collection
    {

        /// <summary>
        /// Backing field for Instance; null until first access and again after Dispose.
        /// </summary>
        private static PodsustavRazvodaHladenjaCollection instance;


        #region Constructors

        /// <summary>
        /// Reads every row of the view and adds it through the overridden Add, so each loaded
        /// record is already wired to the collection's change relay.
        /// </summary>
        private PodsustavRazvodaHladenjaCollection()
        {
            ChildObject = this;

            System.Data.Common.DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM V3_HladenjePodsustaviRazvoda");
            while (reader.Read())
            {
                PodsustavRazvodaHladenja record = new PodsustavRazvodaHladenja(reader);
                Add(record);
            }
            // The reader is closed only after all rows are read; an exception inside the loop
            // would leave it open.
            reader.Close();

        }

        #endregion


        #region Instance

        /// <summary>
        /// The first get runs the database load; later gets return the same object until Dispose
        /// resets it.
        /// </summary>
        public static PodsustavRazvodaHladenjaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PodsustavRazvodaHladenjaCollection();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        #endregion


        #region Destructor

        /// <summary>
        /// After this the old object is detached and empty, and the next Instance access builds a
        /// new one from the database.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            this.List.Clear();
            Instance = null;
        }
        #endregion




        #region Methods

        private void SubscribeEvents()
        {

        }

        private void UnsubscribeEvents()
        {

        }

        public override void Add()
        {
        }

        /// <summary>
        /// The argument must be a PodsustavRazvodaHladenja; the as-cast yields null for any other
        /// type and the subscription would then throw after base.Add has already stored it.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as PodsustavRazvodaHladenja).ProracunChanged += new EventHandler(PodsustavRazvodaHladenjaCollection_ProracunChanged);
        }



        /// <summary>
        /// Unsubscribing before the base removal stops a removed record from still raising the
        /// collection's event.
        /// </summary>
        public override void Remove(object o)
        {
            (o as PodsustavRazvodaHladenja).ProracunChanged -= new EventHandler(PodsustavRazvodaHladenjaCollection_ProracunChanged);
            base.Remove(o);
        }

        #endregion


        #region Custom Methods

        public new PodsustavRazvodaHladenja this[int index]
        {
            get
            {
                return base[index] as PodsustavRazvodaHladenja;
            }
        }

        public new PodsustavRazvodaHladenja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PodsustavRazvodaHladenja;
        }

        public new PodsustavRazvodaHladenja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PodsustavRazvodaHladenja;
        }

        public new PodsustavRazvodaHladenja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PodsustavRazvodaHladenja;
        }


        /// <summary>
        /// Linear scan by Id; returns the first match or null when no record has that Id.
        /// </summary>
        public PodsustavRazvodaHladenja Find(int Id)
        {
            foreach (PodsustavRazvodaHladenja record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }


        /// <summary>
        /// Compares by reference against each record's SustavHladenja and returns a new list, empty
        /// when nothing matches.
        /// </summary>
        public List<PodsustavRazvodaHladenja> GetListBy(SustavHladenja sustavHladenja)
        {
            List<PodsustavRazvodaHladenja> retList = new List<PodsustavRazvodaHladenja>();

            foreach (PodsustavRazvodaHladenja record in PodsustavRazvodaHladenjaCollection.Instance)
            {
                if (sustavHladenja == record.SustavHladenja)
                {
                    retList.Add(record);
                }
            }

            return retList;
        }

        public void Remove(SustavHladenja sustavHladenja)
        {
            // Walking from the last index down keeps the indexes not yet visited valid while
            // records are removed, e.g. with matches at 1 and 2, removing 2 first leaves 1 in
            // place.
            for (int recordIndex = this.Count - 1; recordIndex >= 0; recordIndex--)
            {
                if (PodsustavRazvodaHladenjaCollection.Instance[recordIndex].SustavHladenja == sustavHladenja)
                {
                    Remove(PodsustavRazvodaHladenjaCollection.Instance[recordIndex]);
                }
            }
        }

        #endregion


        #region Events

        void PodsustavRazvodaHladenjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }

        public static event EventHandler ProracunChanged;

        private void OnProracunChanged(object sender)
        {
            // The event is raised only when it has subscribers, global events are switched on and
            // the application is past its Initiating state, so changes during startup loading are
            // not broadcast; the record is passed as sender and the event args are null.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initiating)
            {
                ProracunChanged(sender, null);
            }
        }


        #endregion

    }
}
