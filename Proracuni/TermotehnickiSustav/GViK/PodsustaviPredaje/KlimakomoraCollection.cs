/*
 * Keeps one lazily built, in-memory collection of Klimakomora items read from the V3_Klimakomore
 * view, and forwards each item's ProracunChanged event through one static event. Add and Remove
 * attach and detach the per-item handler, so items must enter and leave through them for the
 * forwarding to stay consistent. Lookups work by key, column values or Id, or by the heating or
 * cooling subsystem an item points to. Dispose empties the list and resets the singleton, so the
 * next Instance access loads again from the database.
 */
using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje
{
    public class KlimakomoraCollection : Collection
    {
        /// <summary>
        /// Backing field for Instance; it is null until the first access and again after Dispose.
        /// </summary>
        private static KlimakomoraCollection instance;

        private KlimakomoraCollection()
        {
            ChildObject = this;
            // Each row of the view becomes one item through Add, so every loaded item is
            // subscribed from the start.
            DbDataReader rdr = ManageDB.GetDataReader("SELECT * FROM V3_Klimakomore");
            while (rdr.Read())
            {
                Klimakomora o = new Klimakomora(rdr);
                Add(o);
            }

            rdr.Close();
        }

        public static KlimakomoraCollection Instance
        {
            get
            {
                // After Dispose sets this to null, the next read runs the constructor and queries
                // the database again.
                if (instance == null)
                    instance = new KlimakomoraCollection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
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
        }

        public override void Add(object o)
        {
            // After the base add, the item's ProracunChanged is hooked to the handler that raises
            // the collection's static event.
            base.Add(o);
            (o as Klimakomora).ProracunChanged += new EventHandler(Klimakomora_ProracunChanged);
        }

        public override void Remove(object o)
        {
            (o as Klimakomora).ProracunChanged -= new EventHandler(Klimakomora_ProracunChanged);
            base.Remove(o);
        }

        public new Klimakomora this[int index]
        {
            get { return base[index] as Klimakomora; }
        }

        public new Klimakomora Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Klimakomora;
        }

        public new Klimakomora Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Klimakomora;
        }

        public new Klimakomora Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Klimakomora;
        }

        /// <summary>
        /// Linear scan comparing Id; returns the first match, or null when no item has that Id.
        /// </summary>
        public Klimakomora Find(int Id)
        {
            foreach (Klimakomora klim in this)
                if (klim.Id == Id)
                    return klim;

            return null;
        }

        /// <summary>
        /// Returns an empty list for a null subsystem; otherwise items whose SustavGrijanja is ==
        /// to the argument.
        /// </summary>
        public List<Klimakomora> GetListBy(SustavGrijanja podsustavGrijanja)
        {
            List<Klimakomora> retValue = new List<Klimakomora>();
            if (podsustavGrijanja != null)
            {
                foreach (Klimakomora o in Instance)
                {
                    if (podsustavGrijanja == o.SustavGrijanja)
                    {
                        retValue.Add(o);
                    }
                }
            }
            return retValue;
        }

        public void Remove(SustavGrijanja sustavGrijanja)
        {
            if (sustavGrijanja != null)
            {
                // Walks from the end so a removal does not shift items not yet checked: with three
                // items, removing index 2 leaves indexes 0 and 1 unchanged.
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    if (Instance[i].SustavGrijanja == sustavGrijanja)
                        Remove(Instance[i]);
                }
            }
        }

        public List<Klimakomora> GetListBy(SustavHladenja sustavHladjenja)
        {
            List<Klimakomora> retValue = new List<Klimakomora>();
            if (sustavHladjenja != null)
            {
                foreach (Klimakomora o in Instance)
                {
                    if (sustavHladjenja == o.SustavHladenja)
                    {
                        retValue.Add(o);
                    }
                }
            }
            return retValue;
        }

        public void Remove(SustavHladenja sustavHladjenja)
        {
            if (sustavHladjenja != null)
            {
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    if (Instance[i].SustavHladenja == sustavHladjenja)
                        Remove(Instance[i]);
                }
            }
        }

        private void Klimakomora_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }

        /// <summary>
        /// Static, so subscribers are shared by every instance and stay registered after Dispose,
        /// which does not clear them.
        /// </summary>
        private static EventHandler ProracunChangedEvent;

        public static event System.EventHandler ProracunChanged
        {
            add { ProracunChangedEvent += value; }
            remove { ProracunChangedEvent -= value; }
        }

        public void OnProracunChanged(Object klimakomora)
        {
            // Raised only with subscribers, global events enabled and the app not in state
            // OtvorenProjektUcitavanje; the sender is the changed item and the event args are
            // null.
            if (ProracunChangedEvent != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.OtvorenProjektUcitavanje)
                ProracunChangedEvent(klimakomora, null);
        }
    }
}
