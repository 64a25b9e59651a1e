/*
 * Keeps one calculation result per zone as a single shared list. On first access, Instance loads
 * every row of RezultatiProracuna and subscribes to ZonaCollection's add and remove events. It
 * then creates a result for any existing zone that has none, so that after construction every zone
 * has a result. From then on the event handlers add a result for each new zone and drop the result
 * of each removed zone. Dispose unsubscribes, empties the list and clears the instance, so the
 * next access reloads everything from the database.
 */
using System;
using Basics;
using DataBase;
using Proracuni.Zone;

namespace Proracuni.RezultatProracuna
{
    /// <summary>
    /// One calculation result per zone, loaded from RezultatiProracuna and kept in step with
    /// ZonaCollection through its add and remove events.
    /// </summary>
    public class RezultatProracunaCollection : Collection
    {
        private static RezultatProracunaCollection _instance;

        private RezultatProracunaCollection()
        {
            ChildObject = this;
            TableName = "RezultatiProracuna";
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + TableName);
            while (dr.Read())
            {
                Add(new RezultatProracuna(dr));
            }
            dr.Close();
            // Subscribing here also creates ZonaCollection.Instance if it does not exist yet.
            ZonaCollection.Instance.ObjectAdded += ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;
        }

        public static RezultatProracunaCollection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RezultatProracunaCollection();
                    foreach (Zona zona in ZonaCollection.Instance)
                    {
                        // GetObjectByZone compares zones by reference, so only a result that holds
                        // this exact Zona object counts as existing.
                        if (_instance.GetObjectByZone(zona) == null)
                        {
                            _instance.Add(new RezultatProracuna(zona));
                        }
                    }
                }
                return _instance;
            }
            private set { _instance = value; }
        }

        public override void Dispose()
        {
            ZonaCollection.Instance.ObjectAdded -= ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
            List.Clear();
            // The private setter clears the singleton, and the next read of Instance rebuilds the
            // list from the table.
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add does nothing. Results are only created for a given zone, in
        /// Instance and ZonaCollection_ObjectAdded.
        /// </summary>
        public override void Add()
        {
        }

        public RezultatProracuna this[int index]
        {
            get { return base[index] as RezultatProracuna; }
        }

        /// <summary>
        /// This is a linear scan. It returns the first result with this Id, or null.
        /// </summary>
        public RezultatProracuna Find(int Id)
        {
            foreach (RezultatProracuna rez in this)
            {
                if (rez.Id == Id)
                    return rez;
            }
            return null;
        }

        public RezultatProracuna GetObjectByZone(Zona zona)
        {
            foreach (RezultatProracuna rez in this)
            {
                if (rez.Zona == zona)
                    return rez;
            }
            return null;
        }

        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // This assumes the event arguments are CollectionEventArgs whose o is the new Zona.
            Add(new RezultatProracuna((e as CollectionEventArgs).o as Zona));
        }

        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            RezultatProracuna rez = GetObjectByZone((e as CollectionEventArgs).o as Zona);
            // If the removed zone had no result, the list is left unchanged.
            if (rez != null)
            {
                Remove(rez);
            }
        }
    }
}
