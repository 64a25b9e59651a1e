/*
 * Keeps one lazily created collection of photovoltaic systems loaded from the
 * V3_FotonaponskiSustavi view, and passes their calculation changes on. The constructor reads
 * every row, hooks each system's ProracunChanged to a handler that raises the collection's own
 * ProracunChanged, and then subscribes to zone removals. AddFotonaponski and RemoveFotonaponski
 * keep that hook in step with membership, and removing a zone also removes its systems. Dispose
 * empties the list, unsubscribes and drops the instance, so the next Instance access reads the
 * database again.
 */
using Basics;
using DataBase;
using Proracuni.Zone;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi  
{
    public class FotonaponskiSustav_Collection : Collection
    {
        private static FotonaponskiSustav_Collection _instance;
        private FotonaponskiSustav_Collection()
        {
            ChildObject = this;

            // Every row becomes one system. Systems read here are hooked to
            // Fotonaponski_ProracunChanged, as AddFotonaponski does.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_FotonaponskiSustavi");
            while (dr.Read())
            {
                FotonaponskiSustav temp = null;

                temp = new FotonaponskiSustav(dr);
                temp.ProracunChanged += new EventHandler(Fotonaponski_ProracunChanged);
                Add(temp);
            }
            dr.Close();

            // Subscribing goes through ZonaCollection.Instance, so zone removals reach this
            // collection from its first use on.
            SubscribeEvents();
        }

        public static FotonaponskiSustav_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FotonaponskiSustav_Collection();
                }
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        public override void Dispose()
        {
            List.Clear();

            UnsubscribeEvents();

            // Clearing the field makes the next Instance call run the constructor again, which
            // reloads the rows and subscribes anew.
            Instance = null;
        }

        private void SubscribeEvents()
        {
            ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);
        }

        private void UnsubscribeEvents()
        {
            ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
        }

        public override void Add()
        {

        }

        public FotonaponskiSustav this[int index]
        {
            get
            {
                return base[index] as FotonaponskiSustav;
            }
        }

        /// <summary>
        /// Linear search that returns the first system with the given Id, or null when none
        /// matches; with duplicate Ids the earliest added wins.
        /// </summary>
        public FotonaponskiSustav Find(int Id)
        {
            foreach (FotonaponskiSustav clan in this)
            {
                if (clan.Id == Id)
                {
                    return clan;
                }
            }
            return null;
        }

        public FotonaponskiSustav Find(string Naziv)
        {
            foreach (FotonaponskiSustav clan in this)
            {
                if (clan.Naziv == Naziv)
                {
                    return clan;
                }
            }
            return null;
        }

        /// <summary>
        /// Hooks ProracunChanged before adding, the same way loaded rows are wired, so changes to
        /// the new system reach OnProracunChanged.
        /// </summary>
        public FotonaponskiSustav AddFotonaponski(Zona zona)
        {
            FotonaponskiSustav temp = new FotonaponskiSustav(zona);
            temp.ProracunChanged += new EventHandler(Fotonaponski_ProracunChanged);
            Add(temp);
            return temp;
        }

        public void RemoveFotonaponski(FotonaponskiSustav fotonaponski)
        {
            fotonaponski.ProracunChanged -= new EventHandler(Fotonaponski_ProracunChanged);
            Remove(fotonaponski);
        }

        /// <summary>
        /// Scans the singleton and returns a new list of the systems whose Zona equals the given
        /// zone by ==; the list is empty, never null, when none match.
        /// </summary>
        public List<FotonaponskiSustav> GetListBy(Zona zona)
        {
            List<FotonaponskiSustav> temp = new List<FotonaponskiSustav>();
            foreach (FotonaponskiSustav fSustav in Instance)
            {
                if (zona == fSustav.Zona)
                {
                    temp.Add(fSustav);
                }
            }
            return temp;
        }

        private void Fotonaponski_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private void FotonaponskiSustav_Changed(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        public event EventHandler ProracunChanged;
        /// <summary>
        /// Raises ProracunChanged with this collection as sender and null event args, and only when
        /// a handler is attached, GlobalEventsFlag is set and the application is not deserializing.
        /// </summary>
        public void OnProracunChanged()
        {
            if ((ProracunChanged != null) &&
                SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserialize)
            {
                ProracunChanged(this, null);
            }
        }

        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Zona z = (e as CollectionEventArgs).o as Zona;

            // Walking from the end lets RemoveFotonaponski shrink the list without skipping items:
            // with three systems where indexes 0 and 2 belong to the zone, i=2 is removed, i=1 is
            // kept, then i=0 is removed.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Zona == z)
                {
                    RemoveFotonaponski(this[i]);
                }
            }
        }
    }
}
