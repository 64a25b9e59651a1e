/*
 * Reads every row of the V3_HladenjePodsustaviProizvodnje view into PodsustavProizvodnjeGViK
 * objects, which live in one shared collection built the first time Instance is read. Each item's
 * ProracunChanged is passed on through a single static ProracunChanged event. Add(object) hooks an
 * item's event and Remove(object) unhooks it, so items loaded by the constructor and items changed
 * later are forwarded the same way. Dispose drops the shared instance, so the next Instance read
 * queries the view again.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviProizvodnjeGViK
{
    public class PodsustavProizvodnjeGViK_Collection : Collection
    {
        private static PodsustavProizvodnjeGViK_Collection instance;

        public static event EventHandler ProracunChanged;

        private PodsustavProizvodnjeGViK_Collection()
        {
            ChildObject = this;
            DbDataReader Data = ManageDB.GetDataReader("SELECT * FROM V3_HladenjePodsustaviProizvodnje");
            while (Data.Read())
            {
                // Each row goes through Add(object), which also subscribes to the new item's
                // ProracunChanged.
                PodsustavProizvodnjeGViK NewObject = new PodsustavProizvodnjeGViK(Data);
                this.Add(NewObject);
            }
            // The reader is closed only after every row has become an object.
            Data.Close();

            SubscribeEvents();
        }
        public static PodsustavProizvodnjeGViK_Collection Instance
        {
            get
            {
                // The first read runs the constructor and therefore the database query.
                if (instance == null)
                    instance = new PodsustavProizvodnjeGViK_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            UnsubscribeEvents();
            base.UnsubscribeChildObjects();
            List.Clear();
            // Clearing the shared reference makes the next Instance read build a fresh collection
            // from the database.
            Instance = null;
        }
        private void SubscribeEvents()
        {
        }
        private void UnsubscribeEvents()
        {
        }

        public override void Add()
        {
            //Ništa
        }

        public override void Add(object o)
        {
            base.Add(o);
            (o as PodsustavProizvodnjeGViK).ProracunChanged += PodsustavProizvodnjeGViK_Collection_ProracunChanged;
        }

        public override void Remove(object o)
        {
            base.Remove(o);
            (o as PodsustavProizvodnjeGViK).ProracunChanged -= PodsustavProizvodnjeGViK_Collection_ProracunChanged;
        }

        public PodsustavProizvodnjeGViK this[int index]
        {
            get { return List[index] as PodsustavProizvodnjeGViK; }
        }
        public PodsustavProizvodnjeGViK Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PodsustavProizvodnjeGViK;
        }
        public PodsustavProizvodnjeGViK Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PodsustavProizvodnjeGViK;
        }
        public PodsustavProizvodnjeGViK Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PodsustavProizvodnjeGViK;
        }

        public PodsustavProizvodnjeGViK Find(int Id)
        {
            // This is a linear scan. A plain int argument binds to this overload rather than to
            // Find(object).
            foreach (PodsustavProizvodnjeGViK podsustav in this)
                if (podsustav.Id == Id)
                    return podsustav;
            return null;
        }

        public PodsustavProizvodnjeGViK GetObjectBySustavHladenja(SustavGrijanja sustavGrijanja)
        {
            foreach (PodsustavProizvodnjeGViK ppGViK in Instance)
                if (ppGViK.SustavGrijanja == sustavGrijanja)
                    return ppGViK;
            return null;
        }

        public void Remove(SustavGrijanja sustavGrijanja)
        {
            // The loop walks from the end, so removing an item does not shift the indices still to
            // be visited. Every matching item is removed, not just the first.
            for (int i = Count - 1; i >= 0; i--)
                if (Instance[i].SustavGrijanja == sustavGrijanja)
                    Remove(Instance[i]);
        }

        private void PodsustavProizvodnjeGViK_Collection_ProracunChanged(object sender, EventArgs e)
        {
            this.OnProracunChanged(sender);
        }

        private void OnProracunChanged(object sender)
        {
            // The event fires with the changed item as sender and null EventArgs. It fires only
            // when there is a subscriber, GlobalEventsFlag is set and the application state is not
            // Loading.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProracunChanged(sender, null);
        }
    }
}
