/*
 * Keeps one lazily built, in-memory collection of Prostorija objects read from the "Prostorije"
 * table and answers per-zone queries for the solar radiation protection calculation. The
 * constructor checks the table, turns every row into a Prostorija, then subscribes to zone
 * removal, the shared calculation request and its own change event. Dispose undoes those
 * subscriptions and clears the static instance, so the next Instance access reloads from the
 * database. A zone's room list holds either all of its rooms or, in critical mode, one room per
 * orientation, the one with the largest glazing share. Error changes on any room, or on the
 * collection, are passed on as zone and global error notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Proracuni;
using DataBase;
using Basics;


namespace Proracuni.ZastitaOdSuncevogZracenja
{
    public class ProstorijaCollection : Collection
    {
        // singelton
        private static ProstorijaCollection instance = null;
        public event EventHandler KriticnaProstorijaChanged;

        // private constructor
        private ProstorijaCollection()
        {
            this.ChildObject = this;
            // TableName must be set before the query below, which builds its SELECT from it.
            this.TableName = "Prostorije";

            // Check DB table consistency
            ManageDB.ConsistencyCheck(typeof(Prostorija), false, false);

            // Read object from database
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.TableName);
            // Each row goes through this.Add, so every loaded room is also hooked to
            // ErrorsListChanged. The reader is closed once all rows are read.
            while (dr.Read())
            {
                Prostorija prostorija = new Prostorija(dr);
                this.Add(prostorija);
            }
            dr.Close();

            // Subscribing only after the load means the handlers start with a filled collection.
            this.SubscribeEvents();
        }

        // public instance - singelton
        public static ProstorijaCollection Instance
        {
            get
            {
                // The first access builds the collection and queries the database. Later accesses
                // return the same object until Dispose sets it back to null.
                if (instance == null)
                {
                    instance = new ProstorijaCollection();
                }

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        // Event subscription methods
        private void SubscribeEvents()
        {

            Proracuni.Zone.ZonaCollection.Instance.ObjectRemoved += new EventHandler(this.ZonaCollection_ObjectRemoved);
            SharedEvents.ZastitaOdSuncevaZracenjaRequested += new EventHandler(Events_ZastitaOdSuncevaZracenjaRequested);
            this.CollectionChanged += new EventHandler(this.ProstorijaCollection_CollectionChanged);
        }

        private void UnsubscribeEvents()
        {
           
            // Removing with new delegates works because delegate equality compares target and
            // method, so this detaches the handlers that SubscribeEvents added.
            Proracuni.Zone.ZonaCollection.Instance.ObjectRemoved -= new EventHandler(this.ZonaCollection_ObjectRemoved);
            SharedEvents.ZastitaOdSuncevaZracenjaRequested -= new EventHandler(Events_ZastitaOdSuncevaZracenjaRequested);
            this.CollectionChanged -= new EventHandler(this.ProstorijaCollection_CollectionChanged);
        }

        public override void Dispose()
        {
            this.UnsubscribeEvents();
            base.UnsubscribeChildObjects();
            base.List.Clear();
            // Cleared last, after the handlers are detached and the list is emptied, so the next
            // Instance access builds a fresh collection instead of reusing this disposed one.
            ProstorijaCollection.Instance = null;
        }

        private bool _kriticnaProstorija = false;
        public bool KriticnaProstorija
        {
            get { return _kriticnaProstorija; }
            set 
            { 
                // The event is raised only on a real change, so setting the same value twice
                // raises it once at most.
                if(_kriticnaProstorija != value)
                {
                    _kriticnaProstorija = value;
                    OnKriticnaProstorijaChanged();
                }
            }
        }

        // Object specific methods
        public override void Add()
        {
            this.Add(new Prostorija());
        }

        public override void Add(object o)
        {
            // Every added room has its error changes routed here. Remove detaches that handler
            // first, so a removed room no longer triggers error notifications.
            base.Add(o);
            (o as Prostorija).ErrorsListChanged += new System.EventHandler(this.ProstorijaCollection_ErrorsListChanged);
        }

        public override void Remove(object o)
        {
            (o as Prostorija).ErrorsListChanged -= new System.EventHandler(this.ProstorijaCollection_ErrorsListChanged);
            base.Remove(o);
        }

        public new Prostorija this[int index]
        {
            get
            {
                return base[index] as Prostorija;
            }
        }

        public new Prostorija Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Prostorija;
        }
        public new Prostorija Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Prostorija;
        }
        public new Prostorija Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Prostorija;
        }

        /// <summary>
        /// Linear scan by Id that returns null when no room matches. It does not use the base
        /// lookup by primary key.
        /// </summary>
        public Prostorija Find(int Id)
        {
            foreach (Prostorija p in this)
                if (p.Id == Id) return p;
            return null;
        }

        public List<Prostorija> GetListByZone(Proracuni.Zone.Zona z)
        {
            List<Prostorija> pl = new List<Prostorija>();

            // The mode is whatever KriticnaProstorija last held, normally set by the two-argument
            // overload below.
            if (KriticnaProstorija)
            {
                float Max = 0;
                Prostorija kriticnaProst = null;

                foreach (DataBase.Shared.Orijentacija Or in DataBase.Shared.OrijentacijaCollection.Instance)
                {
                    foreach (Prostorija p in Instance)
                    {
                        // Because the test is >=, a later room with an equal share replaces an
                        // earlier one. For example, shares 0.3, 0.5 and 0.5 under one orientation
                        // pick the third room.
                        if (z.Id == p.Zona.Id && Or.Id == p.Orijentacija.Id && p.UdioOstakljenja >= Max)
                        {
                            Max = p.UdioOstakljenja;
                            kriticnaProst = p;
                        }
                    }
                    if (kriticnaProst != null)
                    {
                        pl.Add(kriticnaProst);
                        kriticnaProst = null;
                    }

                    // Max is reset for each orientation, so every orientation is judged on its
                    // own. An orientation with no room in the zone adds nothing.
                    Max = 0;
                }
            }
            else
            {

                foreach (Prostorija p in Instance)
                {
                    if (z.Id == p.Zona.Id) pl.Add(p);
                }

            }
            return pl;


        }
        public List<Prostorija> GetListByZone(Proracuni.Zone.Zona z, bool kriticni)
        {
            //nova metoda koja daje listu prostorija vezanih za zonu, za zaštitu od sunčevog zračenja sa
            //kriticnih = false - 1 kriticna + ostale prostorije
            //kriticni= true  - listi se dodaje jedna kriticna prostorija kod svake orijentacije i samo ona se racuna



            this.KriticnaProstorija = kriticni;
            List<Prostorija> pl = new List<Prostorija>();

            if (kriticni)
            {
                //prostorija sa najvecim udjelom ostakljenja
                float Max = 0;
                Prostorija kriticnaProst = null;

                foreach (DataBase.Shared.Orijentacija Or in DataBase.Shared.OrijentacijaCollection.Instance)
                {
                    foreach (Prostorija p in Instance)
                    {
                        if (z.Id == p.Zona.Id && Or.Id == p.Orijentacija.Id && p.UdioOstakljenja >= Max)
                        {
                            Max = p.UdioOstakljenja;
                            kriticnaProst = p;
                        }
                    }
                    if (kriticnaProst != null)
                    {
                        pl.Add(kriticnaProst);
                        kriticnaProst = null;
                    }

                    Max = 0;
                }
            }
            else
            {

                foreach (Prostorija p in Instance)
                {
                    if (z.Id == p.Zona.Id) pl.Add(p);
                }

            }
            return pl;
        }

        private void RemoveProstorije(Proracuni.Zone.Zona zona)
        {
            int pcount = Instance.Count;
            // Walks from the end so that removing an item does not shift indices still to be
            // visited. The zones are compared by reference.
            for(int i = pcount - 1; i >=0; i--)
            {
                if (Instance[i].Zona == zona) Remove(Instance[i]);
            }
        }


        public bool ProstorijeDefinirane(Proracuni.Zone.Zona zona)
        {
            // The answer depends on the current mode, because it counts the list that
            // GetListByZone(zona) returns.
            return (this.GetListByZone(zona).Count > 0);
        }

        public bool ProstorijeValidne(Proracuni.Zone.Zona zona)
        {
            // An empty list counts as valid, so this result means little without
            // ProstorijeDefinirane. The loop stops at the first room that has errors.
            bool ok = true;
            List<Prostorija> prl = this.GetListByZone(zona);
            foreach (Prostorija p in prl)
            {
                if (p.ErrorList.HasErrors)
                {
                    ok = false;
                    break;
                }
            }
            return ok;
        }

        // Event handlers

        private void ZonaCollection_ObjectRemoved(object sender, System.EventArgs e)
        {
            // The removed zone arrives in CollectionEventArgs.o, and all rooms belonging to it are
            // dropped from this collection.
            RemoveProstorije((e as CollectionEventArgs).o as Proracuni.Zone.Zona);
        }

        private void Events_ZastitaOdSuncevaZracenjaRequested(object sender, EventArgs e)
        {
            // The zone is taken from the sender. The result is handed back by storing a
            // ProracunZoneData on SharedGlobals rather than through a return value.
            Proracuni.Zone.Zona z = sender as Proracuni.Zone.Zona;
            ProracunZoneData pzd = new ProracunZoneData();
            pzd.Definiran = this.ProstorijeDefinirane(z);
            pzd.Validan = this.ProstorijeValidne(z);
            pzd.Zona = z;
            SharedGlobals.Instance.ProracunDataZastitaOdSuncevaZracenja  = pzd;
        }

        private void ProstorijaCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            // A change in one room's errors and a change in the collection itself lead to the same
            // two notifications.
            this.OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        private void ProstorijaCollection_CollectionChanged(object sender, EventArgs e)
        {
            this.OnZonaErrorListChanged();
            SharedEvents.OnGlobalErrorListChanged();
        }

        private void OnKriticnaProstorijaChanged()
        {
            // raise event is subscribed to
            if (this.KriticnaProstorijaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading )
            {
                this.KriticnaProstorijaChanged(this, null);
            }

        }


    }


}
