using System;
using System.ComponentModel;//
using System.Data.Common;
using System.Collections.Generic;
using DataBase;//

using Proracuni;
using Basics;

namespace Proracuni.Zone
{
	/// <summary>
	/// Singleton collection of project zones. It re-raises changes of its zones as calculation
	/// events and exposes each zone as a property for list views through ICustomTypeDescriptor.
	/// </summary>
	public class ZonaCollection : Collection, ICustomTypeDescriptor
	{
		private static ZonaCollection instance = null;
		
		#region constructor
		private ZonaCollection()
		{
			ChildObject = this;
			SubscribeEvents();
		}
		#endregion //constructor
		
		#region [ Properties ]

        public static ZonaCollection Instance
        {
			get
			{
				// The instance is only built while no project is being destroyed; during
				// destruction this getter returns null instead of reloading zones from the
				// database.
				if (instance == null && !SharedGlobals.Instance.DestroyingProjectFlag)
				{
					// Assigned to the field before loading, so code reached from Add that reads
					// Instance gets this half-filled instance and does not start a second load.
					instance = new ZonaCollection();

					// prvo loadaj podatke iz baze
					DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM Zone");
					// Every row of the Zone table becomes one Zona, and Add also hooks its change
					// events.
					while (reader.Read())
					{
						Zona Zona = new Zona(reader);
						instance.Add(Zona);
					} // while (reader.Read())
					// Closes the reader only on the normal path; an exception thrown while reading
					// leaves it open.
					reader.Close();
					
					// kreiraj osnovne jednostavne komponente i komplekse ako je to potrebno!
					if (instance.Count == 0)
					{
						#region kreiraj elemente ako vec ne postoje
						// UI events are switched off and the state is set to Idling while the
						// default zone is created, then set back. The state becomes Loading
						// afterwards, whatever it was before.
						SharedGlobals.Instance.UIEventsFlag = false;
						SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Idling;
						// A project always has at least one zone, so an empty table gets one new
						// default zone.
						Zona zona = new Zona();
						instance.Add(zona);
						SharedGlobals.Instance.UIEventsFlag = true;
						SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Loading;
						#endregion //kreiraj elemente ako vec ne postoje
					}
				}
				return instance;
			}
			// The setter is private and raises Logika.OnPropertyValueChanged on each assignment.
			private set
			{
				instance = value;
				Logika.OnPropertyValueChanged();
			}
		}

        #endregion //Properties


        #region [ Methods ] - Public ...

        /// <summary>
        /// Handlers are detached before clearing, because UnsubscribeEvents walks the current items
        /// and finds nothing once the list is empty. Clearing the field lets the next Instance
        /// access load again.
        /// </summary>
        public override void Dispose()
		{
			UnsubscribeEvents();
			UnsubscribeChildObjects();
			instance.Clear();
			instance = null;
		}
		
		private void SubscribeEvents()
		{
		}

		/// <summary>
		/// Must list the same events that Add(Object) subscribes, or removed zones keep calling
		/// back into this collection.
		/// </summary>
		private void UnsubscribeEvents()
		{
			foreach (Zona zona in this)
			{
				zona.KorekcijaToplinskihMostovaChanged -= ZonaCollection_KorekcijaToplinskihMostovaChanged;
				zona.ToplinskiDobitakChanged -= ZonaCollection_ToplinskiDobitakChanged;
				zona.TemperatureTiTeChanged -= ZonaCollection_TemperatureTiTeChanged;
				zona.Fi_iChanged -= ZonaCollection_Fi_iChanged;
				zona.VrstaZoneChanged -= ZonaCollection_VrstaZoneChanged;
				zona.PlostinaKorisnePovrsinaChanged -= ZonaCollection_PlostinaKorisnePovrsinaChanged;
				zona.ObujamGrijanogProstoraChanged -= ZonaCollection_ObujamGrijanogProstoraChanged;
                zona.ObujamGrijanogZrakaChanged -= ZonaCollection_ObujamGrijanogZrakaChanged;
                zona.ErrorsListChanged -= ZonaCollection_ErrorsListChanged;
			} // foreach
		}

		/// <summary>
		/// Creates a new default zone and also raises Logika.OnZoneCollectionChanged, which
		/// Add(Object) alone does not.
		/// </summary>
		public override void Add()
        {
            // --- 1 ---
            Zona Zona = new Zona();
            // --- 2 ---
            Add(Zona);
            Logika.OnZoneCollectionChanged();
        }

        /// <summary>
        /// The object is assumed to be a Zona. Any other type fails with a NullReferenceException
        /// after base.Add has already stored it.
        /// </summary>
        public override void Add(Object o)
        {
            // -- 1 -- dodaj komponentu
            base.Add(o);

            // -- 2 -- dodaj i event handlere
			(o as Zona).KorekcijaToplinskihMostovaChanged += new EventHandler(ZonaCollection_KorekcijaToplinskihMostovaChanged);
			(o as Zona).ToplinskiDobitakChanged += new EventHandler(ZonaCollection_ToplinskiDobitakChanged);
			(o as Zona).TemperatureTiTeChanged += new EventHandler(ZonaCollection_TemperatureTiTeChanged);
			(o as Zona).Fi_iChanged += new EventHandler(ZonaCollection_Fi_iChanged);
			(o as Zona).VrstaZoneChanged += new EventHandler(ZonaCollection_VrstaZoneChanged);
			(o as Zona).PlostinaKorisnePovrsinaChanged += new EventHandler(ZonaCollection_PlostinaKorisnePovrsinaChanged);
			(o as Zona).ObujamGrijanogProstoraChanged += new EventHandler(ZonaCollection_ObujamGrijanogProstoraChanged);
            (o as Zona).ObujamGrijanogZrakaChanged += new EventHandler(ZonaCollection_ObujamGrijanogZrakaChanged);
            (o as Zona).ErrorsListChanged += new EventHandler(ZonaCollection_ErrorsListChanged);

            // -- 3 -- ne treba, ovdje se ne radi o listi komponenti i ne treba provjera listu za komponente
            OnSCollectionChanged();
        }

        /// <summary>
        /// Handlers are detached before base.Remove, so the zone stops raising events into the
        /// collection once it is gone.
        /// </summary>
        public override void Remove(Object o)
        {
			(o as Zona).KorekcijaToplinskihMostovaChanged -= ZonaCollection_KorekcijaToplinskihMostovaChanged;
			(o as Zona).ToplinskiDobitakChanged -= ZonaCollection_ToplinskiDobitakChanged;
			(o as Zona).TemperatureTiTeChanged -= ZonaCollection_TemperatureTiTeChanged;
			(o as Zona).Fi_iChanged -= ZonaCollection_Fi_iChanged;
			(o as Zona).VrstaZoneChanged -= ZonaCollection_VrstaZoneChanged;
			(o as Zona).PlostinaKorisnePovrsinaChanged -= ZonaCollection_PlostinaKorisnePovrsinaChanged;
			(o as Zona).ObujamGrijanogProstoraChanged -= ZonaCollection_ObujamGrijanogProstoraChanged;
            (o as Zona).ObujamGrijanogZrakaChanged -= ZonaCollection_ObujamGrijanogZrakaChanged;
			(o as Zona).ErrorsListChanged -= ZonaCollection_ErrorsListChanged;
			
            base.Remove(o);
            OnSCollectionChanged();
			Logika.OnZoneCollectionChanged();
        }

        /// <summary>
        /// Typed indexer; it returns null if the item at that position is not a Zona.
        /// </summary>
        public Zona this[int index]
        {
            get
            {
                return base[index] as Zona;
            }
        }

        /// <summary>
        /// Provjerava i vraća true ako su sve zone bez grešaka. 
        /// </summary>
        public bool ZoneValidne()
        {
            // With no zones at all the result is true.
            bool allZoneValid = true; // ukoliko nema niti jedne zone vratiti će da je validna

            // provjeri jesu li sve zone validne
            foreach (Zona zona in ZonaCollection.Instance)
            {
                // Stops at the first zone with errors; later zones are not checked.
                if (zona.ErrorList.HasErrors == true)
                {
                    allZoneValid = false;
                    break;
                }
            }
            return allZoneValid;
        }
        #endregion //Methods - Public ...


        #region [ Methods ] - Public Find ...
        public Zona Find(Object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Zona;
        }

        public Zona Find(string ColumnName, Object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Zona;
        }

        public Zona Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Zona;
        }
		
		
		/// <summary>
		/// Linear search by Id that hides the base Find(int). It returns null when no zone matches,
		/// and the first match when Ids repeat.
		/// </summary>
		public new Zona Find(int Id)
		{
			foreach (Zona Zona in this)
			{
				if (Zona.Id == Id)
					return Zona;
			}
			return null;
		}
		#endregion //Methods - Public Find ...


        #region [ TypeDescriptor - dopuna ListView-u ]
        public String GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public String GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public Object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		/// <summary>
		/// Returns the collection itself, so property views treat the collection as the owner of
		/// every per-zone property.
		/// </summary>
		public Object GetPropertyOwner(PropertyDescriptor pd) { return this; }
        /// <summary>
        /// Attribute filters are ignored; the same per-zone list is always returned.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return GetProperties(); }

        /// <summary>
        /// One descriptor per zone, named by position. With 3 zones this gives "#0", "#1" and "#2",
        /// so names shift when a zone is removed.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection coll = new PropertyDescriptorCollection(null);
            for (int i = 0; i < List.Count; i++)
            {
                ZonaCollectionPropertyDescriptor pd = new ZonaCollectionPropertyDescriptor(this, i);
                coll.Add(pd);
            }
            return coll;
        }
        #endregion // [ TypeDescriptor - dopuna ListView-u ]


        #region [ ZonaCollection event handleri ]
        /// <summary>
        /// Each handler below forwards the zone's event as a collection-level event; the sender
        /// zone is not passed on.
        /// </summary>
        private void ZonaCollection_KorekcijaToplinskihMostovaChanged(object sender, EventArgs e)
        {
            OnKorekcijaToplinskihMostovaChanged();
        }

		private void ZonaCollection_ToplinskiDobitakChanged(object sender, EventArgs e)
		{
			OnToplinskiDobitakChanged();
		}

		private void ZonaCollection_ToplinskiGubitakMinimalnimProvjetravanjemChanged(object sender, EventArgs e)
		{
			OnToplinskiGubitakMinimalnimProvjetravanjemChanged();
		}

		private void ZonaCollection_TemperatureTiTeChanged(object sender, EventArgs e)
		{
			OnTemperatureTiTeChanged();
		}

		private void ZonaCollection_Fi_iChanged(object sender, EventArgs e)
		{
			OnFi_iChanged();
		}

		private void ZonaCollection_VrstaZoneChanged(object sender, EventArgs e)
		{
			OnVrstaZoneChanged();
		}

		private void ZonaCollection_PlostinaKorisnePovrsinaChanged(object sender, EventArgs e)
		{
			OnPlostinaKorisnePovrsineChanged();
		}
		
		private void ZonaCollection_ObujamGrijanogProstoraChanged(object sender, EventArgs e)
		{
			OnObujamGrijanogProstoraChanged();
		}

        private void ZonaCollection_ObujamGrijanogZrakaChanged(object sender, EventArgs e)
        {
            OnObujamGrijanogZrakaChanged();
        }

        private void ZonaCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            base.OnZonaErrorListChanged();
        }
		#endregion //[ ZonaCollection event handleri ]

        #region proracun EVENTovi [ KorekcijaToplinskihMostovaChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public event System.EventHandler KorekcijaToplinskihMostovaChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnKorekcijaToplinskihMostovaChanged()
        {
            // The event is suppressed while ApplicationState is Loading, so bulk loading does not
            // trigger a recalculation for every zone.
            if (KorekcijaToplinskihMostovaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                KorekcijaToplinskihMostovaChanged(this, null);
        }
        #endregion //proracun EVENTovi [ KorekcijaToplinskihMostovaChanged ]


        #region proracun EVENTovi [ ToplinskiDobitakChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun toplinskih dobitaka.
        /// </summary>
        public event System.EventHandler ToplinskiDobitakChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnToplinskiDobitakChanged()
        {
            if (ToplinskiDobitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ToplinskiDobitakChanged(this, null);
        }
        #endregion //proracun EVENTovi [ ToplinskiDobitakChanged ]


		#region proracun EVENTovi [ ToplinskiGubitakMinimalnimProvjetravanjemChanged ]
	    /// <summary>
	    /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun toplinskih gubitaka zbog minimalnog provjetravanja.
	    /// </summary>
	    public event System.EventHandler ToplinskiGubitakMinimalnimProvjetravanjemChanged;
	
	    /// <summary>
	    /// PRIVATE event za okidanje proračun eventova. 
	    /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
	    /// </summary>
	    private void OnToplinskiGubitakMinimalnimProvjetravanjemChanged()
	    {
            if (ToplinskiGubitakMinimalnimProvjetravanjemChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ToplinskiGubitakMinimalnimProvjetravanjemChanged(this, null);
        }
        #endregion //proracun EVENTovi [ ToplinskiGubitakMinimalnimProvjetravanjemChanged ]


        #region proracun EVENTovi [ TemperatureTiTeChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public static event System.EventHandler TemperatureTiTeChanged;
	
	    /// <summary>
	    /// PRIVATE event za okidanje proračun eventova. 
	    /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
	    /// </summary>
	    private void OnTemperatureTiTeChanged()
	    {
            if (TemperatureTiTeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                TemperatureTiTeChanged(this, null);
        }
        #endregion //proracun EVENTovi [ TemperatureTiTeChanged ]

        #region proracun EVENTovi [ Fi_iChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public static event System.EventHandler Fi_iChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnFi_iChanged()
        {
            if (Fi_iChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                Fi_iChanged(this, null);
        }
        #endregion //proracun EVENTovi [ Fi_iChanged ]

        #region proracun EVENTovi [ VrstaZoneChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public static event System.EventHandler VrstaZoneChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnVrstaZoneChanged()
        {
            if (VrstaZoneChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                VrstaZoneChanged(this, null);
        }
        #endregion //proracun EVENTovi [ VrstaZoneChanged ]

        #region proracun EVENTovi [ PlostinaKorisnePovrsinaChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public static event System.EventHandler PlostinaKorisnePovrsinaChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnPlostinaKorisnePovrsineChanged()
        {
            if (PlostinaKorisnePovrsinaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                PlostinaKorisnePovrsinaChanged(this, null);
        }
        #endregion //proracun EVENTovi [ PlostinaKorisnePovrsinaChanged ]

        #region proracun EVENTovi [ ObujamGrijanogProstoraChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public static event System.EventHandler ObujamGrijanogProstoraChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnObujamGrijanogProstoraChanged()
        {
            if (ObujamGrijanogProstoraChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ObujamGrijanogProstoraChanged(this, null);
        }
        #endregion //proracun EVENTovi [ ObujamGrijanogProstoraChanged ]

        #region proracun EVENTovi [ ObujamGrijanogZrakaChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public static event System.EventHandler ObujamGrijanogZrakaChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnObujamGrijanogZrakaChanged()
        {
            if (ObujamGrijanogZrakaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ObujamGrijanogZrakaChanged(this, null);
        }
        #endregion //proracun EVENTovi [ ObujamGrijanogZrakaChanged ]

        #region proracun EVENTovi [ OplosjeGrijanogProstoraChanged ]
        /// <summary>
        /// Proračun EVENT, prijavljuje kad se promijene parametri utjecajni na proračun korekcije toplinskih mostova.
        /// </summary>
        public static event System.EventHandler OplosjeGrijanogProstoraChanged;

        /// <summary>
        /// PRIVATE event za okidanje proračun eventova. 
        /// Svaki użimlje referencu na zonu na kojoj se zahtjeva promjena
        /// </summary>
        private void OnOplosjeGrijanogProstoraChanged()
        {
            if (OplosjeGrijanogProstoraChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                OplosjeGrijanogProstoraChanged(this, null);
        }
        #endregion //proracun EVENTovi [ OplosjeGrijanogProstoraChanged ]


        #region [ Kolekcija IZMJENA - Events ]
        /// <summary>
        /// Static; raised on Add(Object) and Remove, and suppressed while ApplicationState is
        /// Loading.
        /// </summary>
        public static event System.EventHandler SCollectionChanged;

        private void OnSCollectionChanged()
		{
            if (SCollectionChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                SCollectionChanged(this, null);
        }
        #endregion //[ Kolekcija IZMJENA - Events ]

    }
	
	
	/// <summary>
	///  PropertyDescriptor za ZoneCollection, pretvara se u ICustonTypeDescriptor u ZoneCollection te podržava PropertyChanged i ListChanged eventove.
	///  Koristi se u listview (PropertyGrid je sam to napravio).
	///  - naime, zoneCollection mora biti ICustomTypeDescriptor da bi se mogla čitati funkcija GetProperties iz skripte.
	/// </summary> 
	
	public class ZonaCollectionPropertyDescriptor : System.ComponentModel.PropertyDescriptor 
	{ 
		ZonaCollection collection = null; 
		int index = -1; 
		
		/// <summary>
		/// The descriptor is tied to a position, not to a zone, so after items are removed it may
		/// point to a different zone or past the end.
		/// </summary>
		public ZonaCollectionPropertyDescriptor(ZonaCollection coll, int idx) : 
			base("#" + idx.ToString(), null) 
		{ 
			this.collection = coll; 
			this.index = idx; 
		} 
		
		public override AttributeCollection Attributes 
		{ 
			get { return new AttributeCollection(null); } 
		} 
		
		public override bool CanResetValue(object component) 
		{ 
			return true; 
		} 
		
		public override Type ComponentType 
		{ 
			get { return this.collection.GetType(); } 
		} 
		
		public override string DisplayName 
		{ 
			get 
			{ 
                // Zones without a name get "Zona n" using the 1-based position. For index 0 this
                // is "Zona 1". The getter writes that name into the zone.
                Zona zona = this.collection[index];
                if (zona.NazivZone != null && zona.NazivZone != String.Empty)
                    return zona.NazivZone;
                else
                {
                    // This assignment changes the zone's data just by displaying it.
                    zona.NazivZone = "Zona " + (index + 1).ToString();
                    return zona.NazivZone;
                }
			} 
		} 
		
		public override string Description 
		{ 
			get 
			{ 
				Zona zona = this.collection[index]; 
				return "Pregled i promjena podataka o zoni '" + zona.NazivZone + "'"; 
			} 
		} 
		
		/// <summary>
		/// The component argument is ignored; the zone is always read from the stored collection
		/// and index.
		/// </summary>
		public override object GetValue(object component) 
		{ 
			return this.collection[index]; 
		}
		
		public override bool IsReadOnly 
		{ 
			get { return false; }
		} 
		
		public override string Name 
		{ 
			get { return "#" + index.ToString(); } 
		} 
		
		public override Type PropertyType 
		{ 
			get { return this.collection[index].GetType(); } 
		} 
		
		public override void ResetValue(object component) 
		{ 
		} 
		
		public override bool ShouldSerializeValue(object component) 
		{ 
			return true; 
		} 
		
		/// <summary>
		/// Intentionally does nothing; a zone is edited through its own properties, not replaced.
		/// </summary>
		public override void SetValue(object component, object value) 
		{ 
		} 
	}
}
