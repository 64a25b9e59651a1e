/*
 * Keeps one lazily built collection of PregradniZidGradjevniDio rows read from the
 * PregradniZidGradjevniDijelovi table, and answers queries that filter them by Zona, Orijentacija,
 * GradjevniDio and the ChkApsorpcijskaPovrsina flag. Each added item gets four handlers attached,
 * and the collection re-raises those item changes as its own events, which stay silent while the
 * application state is Loading. It also answers the shared StakleniciRequested event by publishing
 * a ProracunZoneData for the requesting zone, and deletes a zone's items when that zone is removed
 * from ZonaCollection. Dispose detaches the handlers and clears the singleton, so the next
 * Instance access reloads from the database.
 */
namespace Proracuni.ToplinskiDobici.ProracunStaklenika
{
	using System;
	using System.Collections.Generic;
    using Proracuni.Zone;
	using DataBase.Shared;
	
	public class PregradniZidGradjevniDioCollection : Basics.Collection
	{
		/// <summary>
		/// Backing field for Instance; set to null by Dispose so that a later access builds a fresh
		/// collection.
		/// </summary>
		private static PregradniZidGradjevniDioCollection instance;

		private PregradniZidGradjevniDioCollection()
		{
			ChildObject = this;
			
			TableName = "PregradniZidGradjevniDijelovi";
			
			DataBase.ManageDB.ConsistencyCheck(typeof(PregradniZidGradjevniDio), false, false);
			
			// Every row becomes an item through Add(object), so items loaded here get the same
			// per-item handlers as items added later.
			System.Data.Common.DbDataReader dataReader = DataBase.ManageDB.GetDataReader("SELECT * FROM " + TableName);
			
			while(dataReader.Read())
			{
				PregradniZidGradjevniDio pregradniZid = new PregradniZidGradjevniDio(dataReader);
				Add(pregradniZid);
			}
			
			dataReader.Close();
			
			// Collection-level handlers are attached only after all rows have been added.
			SubscribeEvents();
		}
		
		public static PregradniZidGradjevniDioCollection Instance
		{
			get
			{
				// The first access runs the constructor, and with it the full database read.
				if(instance == null) instance = new PregradniZidGradjevniDioCollection();
				return instance;
			}
			private set { instance = value; }
		}
		
		public override void Dispose()
		{
			// This must run before Instance is set to null, because UnsubscribeEvents loops over
			// the static instance field.
			this.UnsubscribeEvents();
			
			UnsubscribeChildObjects();
			
			List.Clear();
			
			Instance = null;
		}
		
		#region events subscription
		private void SubscribeEvents()
		{			
			Basics.SharedEvents.StakleniciRequested += Events_StakleniciRequested;
			CollectionChanged += PregradniZidGradjevniDioCollection_CollectionChanged;
			Zone.ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;
		}
		
		private void UnsubscribeEvents()
		{
			Basics.SharedEvents.StakleniciRequested -= Events_StakleniciRequested;
			CollectionChanged -= PregradniZidGradjevniDioCollection_CollectionChanged;
			Zone.ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
			
			foreach(PregradniZidGradjevniDio p in instance)
			{
				p.StaklenikProracunChanged -= PregradniZidGradjevniDioCollection_StaklenikProracunChanged;
			}
		}
		#endregion
		
		#region Collection overrides
		/// <summary>
		/// The new object is not stored, and this method does not call Add(object) itself.
		/// </summary>
		public override void Add()
		{
			new PregradniZidGradjevniDio();
		}
		
		/// <summary>
		/// o must be a PregradniZidGradjevniDio, since each subscription line dereferences the
		/// as-cast result.
		/// </summary>
		public override void Add(object o)
		{
			base.Add(o);
			
			(o as PregradniZidGradjevniDio).PregradniZidOtvoriChanged += PregradniZidGradjevniDioCollection_PregradniZidOtvoriChanged;
			(o as PregradniZidGradjevniDio).ProracunChanged += PregradniZidGradjevniDioCollection_ProracunChanged;
			(o as PregradniZidGradjevniDio).ErrorsListChanged += PregradniZidGradjevniDioCollection_ErrorsListChanged;
			(o as PregradniZidGradjevniDio).StaklenikProracunChanged += PregradniZidGradjevniDioCollection_StaklenikProracunChanged;
		}

		/// <summary>
		/// Handlers are detached before the base removal, so the removed item no longer forwards
		/// its changes through this collection.
		/// </summary>
		public override void Remove(object o)
		{
			(o as PregradniZidGradjevniDio).PregradniZidOtvoriChanged -= PregradniZidGradjevniDioCollection_PregradniZidOtvoriChanged;
			(o as PregradniZidGradjevniDio).ProracunChanged -= PregradniZidGradjevniDioCollection_ProracunChanged;
			(o as PregradniZidGradjevniDio).ErrorsListChanged -= PregradniZidGradjevniDioCollection_ErrorsListChanged;
			(o as PregradniZidGradjevniDio).StaklenikProracunChanged -= PregradniZidGradjevniDioCollection_StaklenikProracunChanged;

			base.Remove(o);
		}
		
		public new PregradniZidGradjevniDio this[int index]
		{
			// Yields null if the stored element is not a PregradniZidGradjevniDio.
			get { return base[index] as PregradniZidGradjevniDio; }
		}
		
		/// <summary>
		/// Finds PregradniZidGradjevniDio by its primary key(if present). Returns null if no PregradniZidGradjevniDio is found.
		/// </summary>
		public new PregradniZidGradjevniDio Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as PregradniZidGradjevniDio;
		}
		
		public new PregradniZidGradjevniDio Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as PregradniZidGradjevniDio;
		}
		
		public new PregradniZidGradjevniDio Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as PregradniZidGradjevniDio;
		}
		
		/// <summary>
		/// Linear scan that returns the first item with a matching Id, or null when none matches.
		/// </summary>
		public PregradniZidGradjevniDio Find(int Id)
		{
			foreach(PregradniZidGradjevniDio pz in this)
				if(pz.Id == Id)
					return pz;
			
			return null;
		}
		#endregion
		
		#region public methods
		/// <summary>
		/// Vraca listu pregradnih zidova za zadanu zonu
		/// </summary>
		public List<PregradniZidGradjevniDio> GetListByZona(Zona zona)
		{
			List<PregradniZidGradjevniDio> list = new List<PregradniZidGradjevniDio>();
			
			foreach(PregradniZidGradjevniDio t in this)
				if(t.Zona == zona)
					list.Add(t);
			
			return list;
		}
		
		/// <summary>
		/// apsorpcijska selects which value of ChkApsorpcijskaPovrsina is kept, so one zone splits
		/// into two disjoint lists.
		/// </summary>
		public List<PregradniZidGradjevniDio> GetListForStaklenici(Zona zona, bool apsorpcijska)
		{
			List<PregradniZidGradjevniDio> list = new List<PregradniZidGradjevniDio>();
			
			foreach(PregradniZidGradjevniDio t in this)
				if(t.Zona == zona && t.ChkApsorpcijskaPovrsina == apsorpcijska)
					list.Add(t);
			
			return list;
		}
		
		/// <summary>
		/// Same as GetListForStaklenici(zona, false); it iterates Instance, which is this object
		/// while the singleton is in use.
		/// </summary>
		public List<PregradniZidGradjevniDio> GetPregradniZidovi(Zone.Zona zona)
		{
			List<PregradniZidGradjevniDio> list = new List<PregradniZidGradjevniDio>();
			
			foreach(PregradniZidGradjevniDio pzgd in Instance)
				if(pzgd.Zona == zona && !pzgd.ChkApsorpcijskaPovrsina)
					list.Add(pzgd);
			
			return list;
		}
		
		public List<PregradniZidGradjevniDio> GetPregradniZidovi(Zone.Zona zona, Orijentacija orijentacija)
		{
			List<PregradniZidGradjevniDio> list = new List<PregradniZidGradjevniDio>();
			
			// Narrows the zone's non-absorption walls to one orientation.
			List<PregradniZidGradjevniDio> sourceList = GetPregradniZidovi(zona);
			
			foreach(PregradniZidGradjevniDio pzgd in sourceList)
				if(pzgd.Orijentacija == orijentacija)
					list.Add(pzgd);
			
			return list;
		}
		
		public List<GradjevniDijelovi.GradjevniDio> GetAddedGradjevniDio()
		{
			 // One entry per non-absorption item, so a GradjevniDio used with two orientations
			 // appears twice.
			 List<GradjevniDijelovi.GradjevniDio> list = new List<GradjevniDijelovi.GradjevniDio>();
			
			 foreach(PregradniZidGradjevniDio t in this)
			 {
				 if(!t.ChkApsorpcijskaPovrsina)
					 list.Add(t.GradjevniDio);
			 }
			
			 return list;
		}
		
		public List<Orijentacija> GetOrijentacije()
		{
			// One entry per non-absorption item, so two walls facing the same orientation give
			// that orientation twice.
			List<Orijentacija> list = new List<Orijentacija>();
			
			foreach(PregradniZidGradjevniDio t in this)
			{
				if(!t.ChkApsorpcijskaPovrsina)
					list.Add(t.Orijentacija);
			}
			
			return list;
		}
		
		public List<Orijentacija> GetOrijentacije(Proracuni.GradjevniDijelovi.GradjevniDio gd)
		{
		   List<Orijentacija> list = new List<Orijentacija>();
			
			foreach(PregradniZidGradjevniDio t in this)
				if(!t.ChkApsorpcijskaPovrsina && t.GradjevniDio == gd)
					list.Add(t.Orijentacija);
			
			return list;
		}
		
		/// <summary>
		/// Vraca listu gradjevnih dijelova koji su dostupni za dodavanje pregradnom zidu
		/// </summary>
		public List<Proracuni.GradjevniDijelovi.GradjevniDio> GetAvailableGradjevniDijelovi(PregradniZidGradjevniDio pregradniZid)
		{
			List<GradjevniDijelovi.GradjevniDio> list = new List<GradjevniDijelovi.GradjevniDio>();
			
			//uzeti sve gradjevne dijelove iz odabrane zone
			List<GradjevniDijelovi.GradjevniDio> sourceList = GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone(pregradniZid.Zona);
			
			// Absorption surfaces check ChkStaklenikApsorpcijskaPovrsina; partition walls check
			// ChkStaklenikPregradniZid instead.
			if(pregradniZid.ChkApsorpcijskaPovrsina)
			{
				foreach(GradjevniDijelovi.GradjevniDio gd in sourceList)
					if(gd.VrstaGradjevnogDijela.ChkStaklenikApsorpcijskaPovrsina)
						if(!CheckIfGradjevniDioAdded(gd, pregradniZid.Orijentacija) || gd == pregradniZid.GradjevniDio)
							list.Add(gd);
			}
			else
			{
				foreach(GradjevniDijelovi.GradjevniDio gd in sourceList)
					if(gd.VrstaGradjevnogDijela.ChkStaklenikPregradniZid)
						if(!CheckIfGradjevniDioAdded(gd, pregradniZid.Orijentacija) || gd == pregradniZid.GradjevniDio)
							list.Add(gd);
			}
			
			return list;
		}
		
		/// <summary>
		/// Provjerava da li odabrani gradjevni dio i orijentacija vec postoje u kolekciji
		/// </summary>
		bool CheckIfGradjevniDioAdded(GradjevniDijelovi.GradjevniDio gradjevniDio, Orijentacija orijentacija)
		{
			bool result = false;
			
			if(gradjevniDio != null)
			{
				foreach(PregradniZidGradjevniDio pzgd in Instance)
					if(pzgd.Zona == gradjevniDio.Zona && pzgd.GradjevniDio == gradjevniDio && pzgd.Orijentacija == orijentacija)
					{
						result = true;
						// The first match settles the answer.
						break;
					}
			}
			
			return result;
		}
		
		/// <summary>
		/// Every orientation not yet paired with this wall's GradjevniDio is listed, plus the
		/// wall's current one; with no GradjevniDio set, all orientations are listed.
		/// </summary>
		public List<Orijentacija> GetAvailableOrijentacije(PregradniZidGradjevniDio pregradniZid)
		{
			List<Orijentacija> list = new List<Orijentacija>();
			
			foreach(Orijentacija o in DataBase.Shared.OrijentacijaCollection.Instance)
				if(!CheckIfGradjevniDioAdded(pregradniZid.GradjevniDio, o) || pregradniZid.Orijentacija == o)
					list.Add(o);
			
			return list;
		}
		
		/// <summary>
		/// Vraca true ako su svi pregradni zidovi iz zadane zone validni
		/// </summary>
		public bool PregradniZidoviValidni(Zone.Zona zona)
		{
			bool result = true;
			
			
			List<PregradniZidGradjevniDio> list = GetListByZona(zona);
			
			foreach(PregradniZidGradjevniDio pz in list)
				if(pz.ErrorList.HasErrors)
				{
					result = false;
					break;
				}
			
			return result;
		}
		
		/// <summary>
		/// Obrise pregradne zidove iz zadane zone
		/// </summary>
		public void RemovePregradniZidovi(Zone.Zona zona)
		{
			int count = Instance.Count;
			
			// Walking backwards keeps the unvisited indexes valid as items are removed; with count
			// 3, index 2 is checked and possibly removed before indexes 1 and 0.
			for(int i = count - 1; i >= 0; i--)
			{
				if(Instance[i].Zona == zona) Remove(Instance[i]);
			}
		}
		#endregion
		#region events
        public event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            // Raised with null event args, and skipped while the application state is Loading.
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Loading) ProracunChanged(this, null);
        }
        public event EventHandler StaklenikProracunChanged;
        protected void OnStaklenikProracunChanged()
        {
            if(StaklenikProracunChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Loading) StaklenikProracunChanged(this, null);
        }
        public event EventHandler PregradniZidOtvoriChanged;
        private void OnPregradniZidOtvoriChanged()
        {
            if(PregradniZidOtvoriChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Loading) PregradniZidOtvoriChanged(this, null);
        }
		
        void PregradniZidGradjevniDioCollection_StaklenikProracunChanged(object sender, EventArgs e)
		{
			OnStaklenikProracunChanged();
		}
		
        void PregradniZidGradjevniDioCollection_PregradniZidOtvoriChanged(object sender, EventArgs e)
        {
            OnPregradniZidOtvoriChanged();
        }
        void PregradniZidGradjevniDioCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }
        /// <summary>
        /// An error change on any item is reported both as a zone error change and as a global
        /// error change.
        /// </summary>
        void PregradniZidGradjevniDioCollection_ErrorsListChanged(object sender, EventArgs e)
		{
            base.OnZonaErrorListChanged();
			Basics.SharedEvents.OnGlobalErrorListChanged();
		}
        void Events_StakleniciRequested(object sender, EventArgs e)
        {
            // The sender is expected to be the Zona; any other sender gives null, and then
            // GetListByZona(null) picks items whose Zona is null.
            Zone.Zona zona = sender as Zone.Zona;

            Basics.ProracunZoneData newData = new Basics.ProracunZoneData();
            // Definiran is always true here, while Validan reflects whether any of the zone's
            // items has errors.
            newData.Definiran = true;
            newData.Validan = PregradniZidoviValidni(zona);
            newData.Zona = zona;

            // The result is handed over through the shared globals rather than returned to the
            // sender.
            Basics.SharedGlobals.Instance.ProracunDataStaklenici = newData;
        }
		
        void PregradniZidGradjevniDioCollection_CollectionChanged(object sender, EventArgs e)
		{
            base.OnZonaErrorListChanged();
			Basics.SharedEvents.OnGlobalErrorListChanged();
		}
		
		
		void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
        	// e must be a CollectionEventArgs whose o holds the removed Zona; all of that zone's
        	// items are then removed.
        	RemovePregradniZidovi((e as Basics.CollectionEventArgs).o as Zone.Zona);
        }
		
		#endregion
	}
}
