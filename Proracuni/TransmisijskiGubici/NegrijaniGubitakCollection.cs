/*
 * Keeps a lazily created singleton list of every NegrijaniGubitak row read from the
 * NegrijaniGubici table, and keeps it in step with TransmisijskiGubitakCollection by dropping the
 * entries of any TransmisijskiGubitak removed there. Each item added through Add(object) is wired
 * so its ProracunChanged and ErrorsListChanged events are passed on through the static
 * ProracunChanged and NegrijaniGubiciErrorListChanged events. Neither static event is raised while
 * the application state is CTORLoading. Query methods filter items by TransmisijskiGubitak or
 * search their boundary element and opening collections. Dispose detaches handlers, empties the
 * list and resets the singleton, so the next Instance read reloads from the database.
 */
using System;
using System.Collections.Generic;
using Basics;
using System.Data.Common;
using DataBase;
using Proracuni.GradjevniDijelovi;

namespace Proracuni.TransmisijskiGubici
{
	public class NegrijaniGubitakCollection : Collection
	{
		/// <summary>
		/// Null until the first Instance read, and null again after Dispose.
		/// </summary>
		private static NegrijaniGubitakCollection instance;
		/// <summary>
		/// Backing delegates of the static events; every instance raises through the same
		/// delegates.
		/// </summary>
		private static EventHandler proracunChangedHandler;
		private static EventHandler negrijaniGubiciErrorListChangedHandler;

		#region Constructor

		/// <summary>
		/// Each row goes through the overridden Add, so item handlers are attached during loading.
		/// The collection's own handlers are subscribed only after every row is in. SubscribeEvents
		/// reads TransmisijskiGubitakCollection.Instance, which may create that singleton as well.
		/// </summary>
		private NegrijaniGubitakCollection()
			: base()
		{
			this.ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM NegrijaniGubici");
            while (dr.Read())
            {
                NegrijaniGubitak ng = new NegrijaniGubitak(dr);
                this.Add(ng);
            }
            // The reader is closed before any handler is subscribed.
            dr.Close();
            SubscribeEvents();
		}

		#endregion

		#region Properties

		public static NegrijaniGubitakCollection Instance
		{
			get
			{
				// The first read builds the collection from the database; after Dispose sets this
				// to null, the next read builds a fresh one.
				if (NegrijaniGubitakCollection.instance == null)
                    NegrijaniGubitakCollection.instance = new NegrijaniGubitakCollection();
                return NegrijaniGubitakCollection.instance;
			}
            private set
            {
                NegrijaniGubitakCollection.instance = value;
            }
		}
		#endregion

		#region Public members

		/// <summary>
		/// Order matters: UnsubscribeEvents walks the items through the static instance, so it must
		/// run before the list is cleared and before Instance is set to null.
		/// </summary>
		public override void Dispose()
		{
			this.UnsubscribeEvents();
            this.UnsubscribeChildObjects();
			this.List.Clear();
			Instance = null;
		}

		#endregion

		#region Private methods

		private void SubscribeEvents()
		{
            this.CollectionChanged += new EventHandler(this.NegrijaniGubitakCollection_CollectionChanged);
            this.ObjectRemoved += new EventHandler(NegrijaniGubitakCollection_ObjectRemoved);
            TransmisijskiGubitakCollection.Instance.ObjectRemoved += new EventHandler(TransmisijskiGubitakCollection_ObjectRemoved);
		}

		/// <summary>
		/// Removing a new EventHandler works because delegates for the same method and target
		/// compare equal.
		/// </summary>
		private void UnsubscribeEvents()
		{
            this.CollectionChanged -= new EventHandler(this.NegrijaniGubitakCollection_CollectionChanged);
            this.ObjectRemoved -= new EventHandler(NegrijaniGubitakCollection_ObjectRemoved);
            TransmisijskiGubitakCollection.Instance.ObjectRemoved -= new EventHandler(TransmisijskiGubitakCollection_ObjectRemoved);
            if (NegrijaniGubitakCollection.instance != null)
            {
                foreach (NegrijaniGubitak ng in NegrijaniGubitakCollection.instance)
                {
                    ng.ProracunChanged -= new EventHandler(NegrijaniGubitak_ProracunChanged);
                }
            }
		}
		#endregion

		#region Overriden methods

        /// <summary>
        /// Does nothing; items enter only through Add(object).
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// o must be a NegrijaniGubitak: it is stored by base.Add, then its two events are routed
        /// to this collection's handlers.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as NegrijaniGubitak).ProracunChanged += new EventHandler(NegrijaniGubitak_ProracunChanged);
            (o as NegrijaniGubitak).ErrorsListChanged += new EventHandler(NegrijaniGubitakCollection_ErrorsListChanged);
        }

		/// <summary>
		/// Mirrors Add(object): stores the removal, then detaches the same two item handlers.
		/// </summary>
		public override void Remove(object o)
		{
			base.Remove(o);
            (o as NegrijaniGubitak).ProracunChanged -= new EventHandler(NegrijaniGubitak_ProracunChanged);
            (o as NegrijaniGubitak).ErrorsListChanged -= new EventHandler(NegrijaniGubitakCollection_ErrorsListChanged);
		}
		#endregion

		#region Items

		public new NegrijaniGubitak this[int index]
		{
			get
			{
				return base[index] as NegrijaniGubitak;
			}
		}
		#endregion

		#region Find

		public new NegrijaniGubitak Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as NegrijaniGubitak;
		}

		public new NegrijaniGubitak Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as NegrijaniGubitak;
		}

		public new NegrijaniGubitak Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as NegrijaniGubitak;
		}

		/// <summary>
		/// Linear scan that returns the first item with a matching Id, or null when none matches.
		/// </summary>
		public NegrijaniGubitak Find(int Id)
		{
			foreach (NegrijaniGubitak ng in this)
			{
				if (ng.Id == Id)
					return ng;
			}
			return null;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Reads the singleton rather than this and compares with ==. Returns an empty list when
		/// nothing matches.
		/// </summary>
		public List<NegrijaniGubitak> GetListByTransmisijskiGubitak(TransmisijskiGubitak transmisijskiGubitak)
		{
			List<NegrijaniGubitak> list = new List<NegrijaniGubitak>();
			foreach (NegrijaniGubitak ng in NegrijaniGubitakCollection.Instance)
			{
                if (ng.TransmisijskiGubitak == transmisijskiGubitak)
					list.Add(ng);
			}
			return list;
		}

        /// <summary>
        /// True when at least one NegrijaniGubitak of the given TransmisijskiGubitak reports
        /// gradjevniDio through its GranicniGradjevniDijeloviCollection.CheckGradjevniDio.
        /// </summary>
        public bool CheckGradjevniDio(TransmisijskiGubitak transmisijskiGubitak, GradjevniDio gradjevniDio)
        {
            bool found = false;
            List<NegrijaniGubitak> list = this.GetListByTransmisijskiGubitak(transmisijskiGubitak);
            NegrijaniGubitak ng = list.Find(negrijaniGubitak => negrijaniGubitak.GranicniGradjevniDijeloviCollection.CheckGradjevniDio(gradjevniDio));
            if (ng != null)
                found = true;
            return found;
        }

		/// <summary>
		/// First gathers the GradjevniDio of every boundary element of the matching items, then
		/// keeps only those whose VrstaGradjevnogDijela.ChkTraziLs is set. Duplicates are kept: if
		/// two items reference the same GradjevniDio, it appears twice.
		/// </summary>
		public List<GradjevniDio> GetGradjevniDijelovi(TransmisijskiGubitak transmisijskiGubitak)
		{
			List<GradjevniDio> gradjevniDijeloviTmp = new List<GradjevniDio>();
			List<GradjevniDio> gradjevniDijelovi = new List<GradjevniDio>();
			foreach (NegrijaniGubitak ng in NegrijaniGubitakCollection.Instance)
			{
                if (ng.TransmisijskiGubitak == transmisijskiGubitak)
				{
                    foreach (GranicniGradjevniDio ggd in ng.GranicniGradjevniDijeloviCollection)
					{
						gradjevniDijeloviTmp.Add(ggd.GradjevniDio);
					}
				}
			}
			foreach (GradjevniDio gd in gradjevniDijeloviTmp)
			{
                if (gd.VrstaGradjevnogDijela.ChkTraziLs)
                    gradjevniDijelovi.Add(gd);
			}
			return gradjevniDijelovi;
		}

		public void RefreshProracun()
		{
			foreach (NegrijaniGubitak ng in Instance)
			{
				ng.RefreshProracun();
			}
		}

		/// <summary>
		/// Walks backwards so a removal does not shift indexes still to be visited. With a count of
		/// 3, removing index 2 leaves indexes 1 and 0 unchanged.
		/// </summary>
		public void RemoveNegrijaniGubici(TransmisijskiGubitak transmisijskiGubitak)
		{
            int count = Instance.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                if (Instance[i].TransmisijskiGubitak == transmisijskiGubitak)
                    Remove(Instance[i]);
            }
		}
        
		/// <summary>
		/// Stops at the first item whose ErrorList.HasErrors is true. An empty list gives false.
		/// </summary>
		public bool CheckErrorsExist(TransmisijskiGubitak transmisijskiGubitak)
		{
			bool hasErrors = false;
			List<NegrijaniGubitak> list = GetListByTransmisijskiGubitak(transmisijskiGubitak);
			foreach (NegrijaniGubitak negrijaniGubitak in list)
			{
				if (negrijaniGubitak.ErrorList.HasErrors)
				{
					hasErrors = true;
					break;
				}
			}
			return hasErrors;
		}

		/// <summary>
		/// A null argument returns false without scanning. Otherwise true if any item's
		/// GranicniGradjevniDijeloviCollection says so.
		/// </summary>
		public bool IsNegrijaniVanjski(GradjevniDio gradjevniDio)
		{
			bool isVanjski = false;
			if (gradjevniDio != null)
			{
                NegrijaniGubitak ng = GetList<NegrijaniGubitak>().Find(gubitak => gubitak.GranicniGradjevniDijeloviCollection.IsNegrijaniVanjski(gradjevniDio));
				if (ng != null)
					isVanjski = true;
			}
			return isVanjski;
		}
        /// <summary>
        /// Same test for an opening, checked against each item's GranicniOtvoriCollection.
        /// </summary>
        public bool IsNegrijaniVanjski(Otvori.Otvor otvor)
        {
            bool isVanjski = false;
            if (otvor != null)
            {
                NegrijaniGubitak ng = GetList<NegrijaniGubitak>().Find(gubitak => gubitak.GranicniOtvoriCollection.IsNegrijaniVanjski(otvor));
                if (ng != null)
                    isVanjski = true;
            }
            return isVanjski;
        }
        #endregion

		#region NegrijaniGubitak Events

		private void NegrijaniGubitak_ProracunChanged(object sender, EventArgs e)
		{
			this.OnProracunChanged();
		}
		#endregion

		#region TrnsmisijskiGubitakCollection Events
		/// <summary>
		/// e must be a CollectionEventArgs whose o is the removed TransmisijskiGubitak; its
		/// NegrijaniGubitak entries are then removed here.
		/// </summary>
		private void TransmisijskiGubitakCollection_ObjectRemoved(object sender, EventArgs e)
		{
			TransmisijskiGubitak transmisijskiGubitak = (e as CollectionEventArgs).o as TransmisijskiGubitak;
			this.RemoveNegrijaniGubici(transmisijskiGubitak);
		}
		#endregion

        #region NegrijaniGubitakCollection Events

        /// <summary>
        /// A change to the collection and a change to an item's error list both raise the zone
        /// error notification of the base class and this collection's own error event.
        /// </summary>
        private void NegrijaniGubitakCollection_CollectionChanged(object sender, EventArgs e)
        {
            base.OnZonaErrorListChanged();
            this.OnNegrijaniGubiciErrorListChanged();
        }
        /// <summary>
        /// A removal changes the calculation, so listeners are told to recalculate.
        /// </summary>
        private void NegrijaniGubitakCollection_ObjectRemoved(object sender, EventArgs e)
        {
            OnProracunChanged();
        }
        private void NegrijaniGubitakCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            base.OnZonaErrorListChanged();
            this.OnNegrijaniGubiciErrorListChanged();
        }
		#endregion

		#region NegrijaniGubitakCollection Event declarations

		/// <summary>
		/// Lock-free subscribe: the combined delegate is stored only if the field still holds the
		/// value read. If another thread swapped it in between, CompareExchange returns that newer
		/// value, and the loop combines again from it.
		/// </summary>
		public static event EventHandler ProracunChanged
		{
			add
			{
				EventHandler handler = NegrijaniGubitakCollection.proracunChangedHandler;
				EventHandler comparand;
				do
				{
					comparand = handler;
					EventHandler noviHandler = (EventHandler)System.Delegate.Combine(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NegrijaniGubitakCollection.proracunChangedHandler, noviHandler, comparand);
				}
				while (handler != comparand);
			}
			// Same retry loop, using Delegate.Remove instead of Combine.
			remove
			{
				EventHandler handler = NegrijaniGubitakCollection.proracunChangedHandler;
				EventHandler comparand;
				do
				{
					comparand = handler;
					EventHandler noviHandler = (EventHandler)System.Delegate.Remove(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NegrijaniGubitakCollection.proracunChangedHandler, noviHandler, comparand);
				}
				while (handler != comparand);
			}
		}
        /// <summary>
        /// Raised with null EventArgs, and skipped entirely while the application state is
        /// CTORLoading.
        /// </summary>
        public void OnProracunChanged()
		{
            if (NegrijaniGubitakCollection.proracunChangedHandler != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CTORLoading)
                NegrijaniGubitakCollection.proracunChangedHandler(this, null);
		}

		/// <summary>
		/// Same lock-free pattern as ProracunChanged, over the error-list delegate.
		/// </summary>
		public static event EventHandler NegrijaniGubiciErrorListChanged
		{
			add
			{
				EventHandler handler = NegrijaniGubitakCollection.negrijaniGubiciErrorListChangedHandler;
				EventHandler comparand;
				do
				{
					comparand = handler;
					EventHandler noviHandler = (EventHandler)System.Delegate.Combine(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NegrijaniGubitakCollection.negrijaniGubiciErrorListChangedHandler, noviHandler, comparand);
				}
				while (handler != comparand);
			}
			remove
			{
				EventHandler handler = NegrijaniGubitakCollection.negrijaniGubiciErrorListChangedHandler;
				EventHandler comparand;
				do
				{
					comparand = handler;
					EventHandler noviHandler = (EventHandler)System.Delegate.Remove(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NegrijaniGubitakCollection.negrijaniGubiciErrorListChangedHandler, noviHandler, comparand);
				}
				while (handler != comparand);
			}
		}
		/// <summary>
		/// Same guard as OnProracunChanged: nothing is raised with no subscribers or during
		/// CTORLoading.
		/// </summary>
		private void OnNegrijaniGubiciErrorListChanged() 
		{
            if (NegrijaniGubitakCollection.negrijaniGubiciErrorListChangedHandler != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CTORLoading)
                NegrijaniGubitakCollection.negrijaniGubiciErrorListChangedHandler(this, null);
		}
		#endregion
	}
}
