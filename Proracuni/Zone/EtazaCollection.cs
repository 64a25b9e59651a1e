using System;
using System.Collections.Generic;

using Basics;
using DataBase;

namespace Proracuni.Zone
{
    /// <summary>
    /// Kolekcija etaža.
    /// </summary>
    public class EtazaCollection : Collection
    {
        private static EtazaCollection instance;

        private EtazaCollection()
        {
            base.ChildObject = this;
            base.TableName = "Etaze";

            // The Etaze table is checked against the Etaza type before its rows are read.
            ManageDB.ConsistencyCheck(typeof(Etaza), true, false);

            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + base.TableName);

            while (dr.Read())
            {
                Etaza sB = new Etaza(dr);
                this.Add(sB);
            }
            dr.Close();

            SubscribeEvents();
        }

        /// <summary>
		/// Kreira se instanca kolekcije, ako već nije kreirana, i dohvaćaju se njene vrijednosti.
		/// </summary>
        public static EtazaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EtazaCollection();
                    // An empty table gets one storey per existing zone. The state is switched to
                    // Running so the inserts and events go through, then set back to
                    // the state held before.
                    if (instance.Count == 0)
                    {
                        SharedGlobals.AppState prethodnoStanje = SharedGlobals.Instance.ApplicationState;
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Running;
                        SharedGlobals.Instance.SpecialLoadingFlag = false;
                        foreach (Zona z in ZonaCollection.Instance)
                        {
                            // Goes through Instance, which is already assigned at this point, so
                            // the constructor does not run again.
                            Instance.Add(new Etaza(z));
                        }
                        SharedGlobals.Instance.SpecialLoadingFlag = true;
                        SharedGlobals.Instance.ApplicationState = prethodnoStanje;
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
        /// Otpušta ovu kolekciju.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            this.UnsubscribeChildObjects();
            this.List.Clear();
            // Resets the singleton so the next Instance access reloads from the database.
            Instance = null;
        }

        #region IUnsubscribe
        private void SubscribeEvents()
        {
            ZonaCollection.Instance.ObjectAdded += new EventHandler(ZonaCollection_ObjectAdded);
            ZonaCollection.Instance.ObjectRemoved += new EventHandler(ZonaCollection_ObjectRemoved);

        }

        private void UnsubscribeEvents()
        {
            // Removing new delegate instances detaches the earlier ones because delegates compare
            // equal by target and method.
            ZonaCollection.Instance.ObjectAdded -= new EventHandler(ZonaCollection_ObjectAdded);
            ZonaCollection.Instance.ObjectRemoved -= new EventHandler(ZonaCollection_ObjectRemoved);
        }
        #endregion IUnsubscribe

        /// <summary>
        /// Dodaje se etaža u kolekciju.
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// Dodaje se etaža u kolekciju.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as Etaza).ProracunChanged += new EventHandler(EtazaCollection_ProracunChanged);
        }

        /// <summary>
        /// Briše se etaža iz kolekcije.
        /// </summary>
        public override void Remove(object o)
        {
            (o as Etaza).ProracunChanged -= new EventHandler(EtazaCollection_ProracunChanged);
            base.Remove(o);
        }

        /// <summary>
        /// Index etaže u kolekciji.
        /// </summary>
        public Etaza this[int index]
        {
            get
            {
                return base[index] as Etaza;
            }
        }

        /// <summary>
        /// Pronalazi etažu u kolekciji na temelju primarnog ključa (Id - u bazi podataka).
        /// </summary>
        public Etaza Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Etaza;
        }

        /// <summary>
        /// Pronalazi etažu u kolekciji na temelju proslijeđenog imena kolone i vrijednosti u toj koloni.
        /// </summary>
        public Etaza Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Etaza;
        }

        /// <summary>
        /// Pronalazi etažu u kolekciji na temelju proslijeđenih imena kolona i poklapajućih vrijednosti u tim kolonama.
        /// </summary>
        public Etaza Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Etaza;
        }

        public Etaza Find(int Id)
        {
            foreach (Etaza sm in this)
            {
                if (sm.Id == Id)
                    return sm;
            }
            return null;
        }

        /// <summary>
        /// Reads the static field directly, so it returns an empty list when the singleton was
        /// never created.
        /// </summary>
        public List<Etaza> GetListByZone(Zona zona)
        {
            List<Etaza> zone = new List<Etaza>();
            foreach (Etaza e in instance)
            {
                if (e.Zona == zona)
                    zone.Add(e);
            }
            return zone;
        }

        public void RemoveEtaze(Zona zona)
        {
            int i = Instance.Count;
            // Iterates backwards so removing an item does not shift the indices still to be
            // visited.
            for (int j = i - 1; j >= 0; j--)
            {
                    if (Instance[j].Zona == zona)
                        Remove(Instance[j]);
            }
        }

        public void DodajEtazu(Zona zona)
        {
            Etaza e = new Etaza(zona);
            Add(e);
        }

        #region Event handlers
        /// <summary>
        /// Each new zone gets one default storey, inserted into the database right away.
        /// </summary>
        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            Etaza et = new Etaza((e as CollectionEventArgs).o as Zona);
            Add(et);
        }
        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            RemoveEtaze((e as CollectionEventArgs).o as Zona);
        }
        private void EtazaCollection_ProracunChanged(object sender, EventArgs e)
        { OnProracunChanged(sender); }
        #endregion

        #region Events
        /// <summary>
        /// Static, so subscribers stay attached across Dispose and reload of the singleton.
        /// </summary>
        public static event EventHandler ProracunChanged;
        private void OnProracunChanged(object sender)
        {
            if (ProracunChanged != null)
                if (SharedGlobals.Instance.GlobalEventsFlag)
                    if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                        ProracunChanged(sender, null);
        }
        #endregion Event
    }
}
