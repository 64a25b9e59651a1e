/*
 * Loads every row of the GubiciSusjedni table into a single lazily created collection of
 * GubitakSusjedni objects the first time Instance is read. Each added item has its change and
 * error events hooked, and the collection re-raises them as the static ProracunChanged and
 * GubiciSusjedniErrorListChanged events and through OnZonaErrorListChanged. It also listens for
 * removals from TransmisijskiGubitakCollection and drops every item linked to the removed
 * transmission loss, so the two collections stay in step. Dispose detaches handlers, clears the
 * list and resets the singleton, so the next Instance read queries the database again.
 */
#region Usings

using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DataBase;
using Basics;
using System.Collections.Generic;

#endregion

namespace Proracuni.TransmisijskiGubici
{
	public class GubitakSusjedniCollection : Collection
	{
        private static GubitakSusjedniCollection instance;

        private GubitakSusjedniCollection()
        {
            ChildObject = this;

            // The reader is read to the end and closed before SubscribeEvents runs. Items loaded
            // here get their per-item handlers through Add, but the collection-level
            // CollectionChanged and ObjectRemoved handlers are not yet attached during the load.
            System.Data.Common.DbDataReader rdr = ManageDB.GetDataReader("SELECT * FROM GubiciSusjedni");
            while (rdr.Read())
            {
                GubitakSusjedni gubitakSusjedni = new GubitakSusjedni(rdr);
                Add(gubitakSusjedni);
            }
            rdr.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// The first read runs the constructor and its query. Later reads return the same object
        /// until Dispose sets it back to null.
        /// </summary>
        public static GubitakSusjedniCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GubitakSusjedniCollection();
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            this.List.Clear();
            // Clearing the singleton means the next Instance access builds a fresh collection from
            // the database.
            Instance = null;
        }

        private void SubscribeEvents()
        {
            CollectionChanged += GubitakSusjedniCollection_CollectionChanged;
            ObjectRemoved += GubitakSusjedniCollection_ObjectRemoved;
            TransmisijskiGubitakCollection.Instance.ObjectRemoved += TransmisijskiGubitakCollection_ObjectRemoved;
        }

        private void UnsubscribeEvents()
        {
            CollectionChanged -= GubitakSusjedniCollection_CollectionChanged;
            ObjectRemoved -= GubitakSusjedniCollection_ObjectRemoved;
            TransmisijskiGubitakCollection.Instance.ObjectRemoved -= TransmisijskiGubitakCollection_ObjectRemoved;

            foreach (GubitakSusjedni gubitak in instance)
            {
                gubitak.ProracunChange -= GubitakSusjedniCollection_ProracunChange;
            }
        }

        public override void Add()
		{

		}

        public override void Add(object o)
        {
            GubitakSusjedni gubitakSusjedni = o as GubitakSusjedni;

            // The item joins the base list first, and its ProracunChange and ErrorsListChanged
            // handlers are attached afterwards.
            base.Add(o);
            gubitakSusjedni.ProracunChange += GubitakSusjedniCollection_ProracunChange;
            gubitakSusjedni.ErrorsListChanged += GubitakSusjedniCollection_ErrorsListChanged;
        }

        public override void Remove(object o)
        {
            (o as GubitakSusjedni).ProracunChange -= GubitakSusjedniCollection_ProracunChange;
            (o as GubitakSusjedni).ErrorsListChanged -= GubitakSusjedniCollection_ErrorsListChanged;

            // Handlers are detached before the base removal. The base ObjectRemoved event, handled
            // below, then raises ProracunChanged for the removal itself.
            base.Remove(o);
        }

		public GubitakSusjedni this[int index]  
		{
			get
			{
                return base[index] as GubitakSusjedni;
			}
		}

        public GubitakSusjedni Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GubitakSusjedni;
        }

        public GubitakSusjedni Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GubitakSusjedni;
        }

        public GubitakSusjedni Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GubitakSusjedni;
        }

        /// <summary>
        /// Linear scan on the Id property that returns the first match, or null when no item has
        /// that Id.
        /// </summary>
        public GubitakSusjedni Find(int Id)
        {
            foreach (GubitakSusjedni gubitakSusjedni in this)
            {
                if (gubitakSusjedni.Id == Id)
                {
                    return gubitakSusjedni;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches items with == on their TransmisijskiGubitak and returns an empty list when none
        /// match.
        /// </summary>
        public List<GubitakSusjedni> GetListByTransmisijskiGubitak(TransmisijskiGubitak transmisijskiGubitak)
        {
            List<GubitakSusjedni> gubici = new List<GubitakSusjedni>();

            foreach (GubitakSusjedni gubitak in Instance)
            {
                if (gubitak.TransmisijskiGubitak == transmisijskiGubitak)
                {
                    gubici.Add(gubitak);
                }
            }

            return gubici;
        }

        public void AzurirajProracun()
        {
            foreach (GubitakSusjedni gubitak in Instance)
            {
                gubitak.AzurirajProracun();
            }
        }

        public void RemoveGubiciSusjedni(TransmisijskiGubitak transmisijskiGubitak)
        {
            int n = Instance.Count;
            // Walks backwards so that removing index i does not shift the items still to be
            // checked. For example, with four items and matches at 1 and 2: i=3 is kept, i=2 is
            // removed, i=1 is removed, and i=0 is kept.
            for (int i = n - 1; i >= 0; i--)
            {
                if (Instance[i].TransmisijskiGubitak == transmisijskiGubitak)
                {
                    Remove(Instance[i]);
                }
            }
        }

        /// <summary>
        /// Returns true at the first linked item whose ErrorList.HasErrors is set. Returns false
        /// when no items are linked.
        /// </summary>
        public bool CheckErrorsExist(TransmisijskiGubitak transmisijskiGubitak)
        {
            bool errorsExist = false;

            List<GubitakSusjedni> gubici = GetListByTransmisijskiGubitak(transmisijskiGubitak);

            foreach (GubitakSusjedni gubitak in gubici)
            {
                if (gubitak.ErrorList.HasErrors)
                {
                    errorsExist = true;
                    break;
                }
            }

            return errorsExist;
        }

        private void GubitakSusjedniCollection_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private void GubitakSusjedniCollection_ObjectRemoved(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private void TransmisijskiGubitakCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // Expects e to be a CollectionEventArgs whose o is the TransmisijskiGubitak that was
            // removed.
            RemoveGubiciSusjedni((e as CollectionEventArgs).o as TransmisijskiGubitak);
        }

        private void GubitakSusjedniCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            OnGubiciSusjedniErrorListChanged();
        }

        private void GubitakSusjedniCollection_CollectionChanged(object sender, EventArgs e)
        {
            OnZonaErrorListChanged();
            OnGubiciSusjedniErrorListChanged();
        }

        #region Proracun event

        /// <summary>
        /// Being static, this event's subscribers are kept across Dispose and re-creation of the
        /// instance.
        /// </summary>
        public static event EventHandler ProracunChanged = null;

        private void OnProracunChanged()
        {
            // Nothing is raised while the application state is Begin. Subscribers receive null as
            // the event args.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Begin)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion

        #region GubiciSusjedni error list event

        public static event EventHandler GubiciSusjedniErrorListChanged = null;

        private void OnGubiciSusjedniErrorListChanged()
        {
            // Uses the same Begin-state guard and null args as OnProracunChanged.
            if (GubiciSusjedniErrorListChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Begin)
            {
                GubiciSusjedniErrorListChanged(this, null);
            }
        }

        #endregion
    }
}
