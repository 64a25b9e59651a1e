/*
 * Loads objects derived from DirektnoGrijaniSpremnikGeneric from the V3_PodsustaviProizvodnjePTV
 * view. Each row becomes an electric or gas subclass, chosen by its TipPodsustavaProizvodnje code.
 * Every item added through Add(object) has its ProracunChanged event wired to the collection,
 * which then raises DGASpremnik_Collection_Changed. The collection is also its own
 * ICustomTypeDescriptor. It exposes each item that belongs to the owning PodsustavProizvodnje as a
 * "#index" property through the companion descriptor class, so a property grid can list the items.
 * DGASCollectionConverter gives a blank text for whatever it is attached to while keeping it
 * expandable.
 */
using System;
using System.Data.Common;
using System.ComponentModel;

using Basics;
using Proracuni.TermotehnickiSustav;
using DataBase;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik
{
	/// <summary>
	/// DGASpremnik (Direktno Grijani Spremnik)
	/// DGASpremnik == DGA == DGS 
	/// </summary>
	public class DirektnoGrijaniSpremnikGeneric_Collection : Collection, System.ComponentModel.ICustomTypeDescriptor
	{
		#region Private Members

		/// <summary>
		/// Set only by the constructor that takes a PodsustavProizvodnje; GetProperties filters
		/// items by its Id.
		/// </summary>
		private PodsustavProizvodnje _podsustavProizvodnje;

		#endregion

		#region Public Properties

		/// <summary>
		/// Dobava/postava objekta podsustava proizvodnje (antropocentricki pristup)
		/// </summary>
		private PodsustavProizvodnje PodsustavProizvodnje
		{
			get
			{
				return _podsustavProizvodnje;
			}
			set
			{
				// Reassigning the same reference is skipped; otherwise the value is stored with no
				// further side effects.
				if ( _podsustavProizvodnje != value )
				{
					_podsustavProizvodnje = value; 
				}
			}
		}
	    
		#endregion

		#region Constructor DGSCollection

		/// <summary>
		///  Kreiranje kolekcije svih popunjenih objekata. Funkcija poziva podfunkcije konstruktore pojedinih objekata.
		/// </summary>
		public DirektnoGrijaniSpremnikGeneric_Collection( ) : base( )
		{
			base.ChildObject  = this;
			// Reads every row of the view with no filter, and PodsustavProizvodnje stays unset in
			// this constructor.
			DbDataReader odabraniObjekt = ManageDB.GetDataReader("SELECT * FROM V3_PodsustaviProizvodnjePTV");

			while( odabraniObjekt.Read()==true )
			{
				
				DirektnoGrijaniSpremnikGeneric DGS = null;

				// The code is compared as text, so the column's ToString must be exactly "0"
				// (electric subclass) or "1" (gas subclass).
				if (odabraniObjekt["TipPodsustavaProizvodnje"].ToString() == "0")
				{
					DGS = new DirektnoGrijaniElektricniAkumulacijskiSpremnik(odabraniObjekt);
				}
				else if(odabraniObjekt["TipPodsustavaProizvodnje"].ToString() == "1")
				{
					DGS = new DirektnoGrijaniPlinskiAkumulacijskiSpremnik(odabraniObjekt);
				}

				// Goes through the Add(object) override, so the new item's ProracunChanged is
				// wired before it is stored.
				Add( DGS );
			}
			// The reader is closed only after all rows are read, and event subscription happens
			// after loading.
			odabraniObjekt.Close();

			SubscribeEvents( );
		}
		/// <summary>
		///  Kreiranje kolekcije svih popunjenih objekata. Funkcija poziva podfunkcije konstruktore pojedinih objekata.
		/// </summary>
		public DirektnoGrijaniSpremnikGeneric_Collection(PodsustavProizvodnje podsustavProizvodnje) : base( )
		{

			base.ChildObject  = this;

			// Calling SetupFields from Constructor
			SetupFields( );

			// Stored before the query so that GetProperties can later compare item ownership
			// against this subsystem's Id.
			PodsustavProizvodnje = podsustavProizvodnje;

            // Only rows whose IdPodsustaviProizvodnje equals this subsystem's Id are loaded.
            DbDataReader odabraniObjekt = ManageDB.GetDataReader("SELECT * FROM V3_PodsustaviProizvodnjePTV WHERE IdPodsustaviProizvodnje = " + podsustavProizvodnje.Id);

			while( odabraniObjekt.Read()==true )
			{
				
				DirektnoGrijaniSpremnikGeneric DGS = null;

				if (odabraniObjekt["TipPodsustavaProizvodnje"].ToString() == "0")
				{
					DGS = new DirektnoGrijaniElektricniAkumulacijskiSpremnik(odabraniObjekt);
				}
				else if(odabraniObjekt["TipPodsustavaProizvodnje"].ToString() == "1")
				{
					DGS = new DirektnoGrijaniPlinskiAkumulacijskiSpremnik(odabraniObjekt);
				}
					Add( DGS );
			}
			odabraniObjekt.Close();
			SubscribeEvents( );
		}

		private void SetupFields( )
		{
		}

		/// <summary>
		/// Teardown runs in this order: the collection's own event hooks, then the base child
		/// objects, then the list contents.
		/// </summary>
		public override void Dispose( )
		{
			UnsubscribeEvents( );
			
			base.UnsubscribeChildObjects( );

			base.List.Clear( );
		}

		private void SubscribeEvents( )
		{
		}

		private void UnsubscribeEvents( )
		{
		}

		#endregion

		#region Overriden Methods
			
		
		#region Overriden Collection
		/// <summary>
		/// The parameterless overload adds nothing.
		/// </summary>
		public override void Add()
		{

		}
		/// <summary>
		/// The handler is attached before the base stores the object, so an item raising
		/// ProracunChanged reaches the collection as soon as it is in the list.
		/// </summary>
		public override void Add(object o)
		{
			(o as DirektnoGrijaniSpremnikGeneric).ProracunChanged += new EventHandler(DGASpremnik_ProracunChanged);
			base.Add (o);
		}

		/// <summary>
		/// A new EventHandler with the same target and method compares equal to the one added, so
		/// -= detaches the earlier subscription.
		/// </summary>
		public override void Remove(object o)
		{
			(o as DirektnoGrijaniSpremnikGeneric).ProracunChanged -= new EventHandler(DGASpremnik_ProracunChanged);
			base.Remove (o);
		}
		#endregion Overriden Collection
	

		#endregion
		#region Properties

		/// <summary>
		/// Indexer
		/// </summary>
		public new DirektnoGrijaniSpremnikGeneric this[int index]
		{
			get
			{
				// The as cast yields null instead of throwing when the stored item is not a
				// DirektnoGrijaniSpremnikGeneric.
				return base[index] as DirektnoGrijaniSpremnikGeneric;
			}
		}

		/// <summary>
		/// These typed wrappers return null both when the base finds nothing and when the found
		/// object is of another type.
		/// </summary>
		public new DirektnoGrijaniSpremnikGeneric Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as DirektnoGrijaniSpremnikGeneric;
		}

		public new DirektnoGrijaniSpremnikGeneric Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as DirektnoGrijaniSpremnikGeneric;
		}

		public new DirektnoGrijaniSpremnikGeneric Find(string[] ColumnNames, object[] ColumnValues)
		{			
			return base.Find(ColumnNames, ColumnValues) as DirektnoGrijaniSpremnikGeneric;
		}


		/// <summary>
		/// Nalazenje zadanog objekta u kolekciji iz liste sifri objekata
		/// </summary>
		public DirektnoGrijaniSpremnikGeneric Find(int Id)
		{
			// Linear scan that returns the first item with a matching Id, or null. A call like
			// Find(5) binds to this overload rather than Find(object), because int is an exact
			// match.
			foreach(DirektnoGrijaniSpremnikGeneric dgs in this)
			{
				if ( dgs.Id == Id )
					return dgs;
			}

			return null;
		}
		#endregion

		#region Functionality Methods

		/// <summary>
		/// Azuriranje spremnika sa toplom vodom
		/// </summary>
		public void AzurirajDGASpremnike()
		{
			// Items are updated in list order. Any ProracunChanged an item raises during its
			// update reaches DGASpremnik_Collection_Changed through DGASpremnik_ProracunChanged.
			foreach(DirektnoGrijaniSpremnikGeneric dgs in this)
			{
				dgs.AzurirajProracun();

			}
		}
		
		/// <summary>
		/// Kreiranje instance DGS-a sa vrijednostima iz podsustavaProizvodnje
		/// </summary>
		/// <param name="podsustavProizvodnje">Referenca na vrijednost iz koje se kreira instanca</param>
		/// <param name="konfiguracijaSustava">Referenca na vrijednost iz koje se kreira instanca</param>
		public DirektnoGrijaniPlinskiAkumulacijskiSpremnik CreateDGPS(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
		{
			// The new instance is returned without being added, so its events are wired only once
			// the caller passes it to Add.
			DirektnoGrijaniPlinskiAkumulacijskiSpremnik DGPS = new DirektnoGrijaniPlinskiAkumulacijskiSpremnik(podsustavProizvodnje);
			
			return DGPS;
		}

		/// <summary>
		/// Kreiranje instance DGS-a sa vrijednostima iz podsustavaProizvodnje
		/// </summary>
		/// <param name="podsustavProizvodnje">Referenca na vrijednost iz koje se kreira instanca</param>
		/// <param name="konfiguracijaSustava">Referenca na vrijednost iz koje se kreira instanca</param>
		public DirektnoGrijaniElektricniAkumulacijskiSpremnik CreateDGES(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
		{
			// As with CreateDGPS, the object is built from podsustavProizvodnje alone and is not
			// put into the collection.
			DirektnoGrijaniElektricniAkumulacijskiSpremnik DGES = new DirektnoGrijaniElektricniAkumulacijskiSpremnik(podsustavProizvodnje);

			return DGES;
		}

		#endregion

		#region ICustomTypeDescriptor
		public string GetClassName()
		{
			// Passing true makes TypeDescriptor use the default reflection-based lookup instead of
			// calling back into this descriptor, which would recurse.
			return TypeDescriptor.GetClassName( this, true );
		}

		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes( this, true );
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName( this, true );
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter( this, true );
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent( this, true );
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty( this, true );
		}

		public object GetEditor( Type editorBaseType )
		{
			return TypeDescriptor.GetEditor( this, editorBaseType, true );
		}

		public System.ComponentModel.EventDescriptorCollection GetEvents( System.Attribute[] attributes )
		{
			return TypeDescriptor.GetEvents( this, attributes, true );
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents( this, true );
		}

		public object GetPropertyOwner( PropertyDescriptor pd )
		{
			// Returning the collection makes it the component handed to each item descriptor's
			// GetValue.
			return this;
		}

		public PropertyDescriptorCollection GetProperties( System.Attribute[] attributes )
		{
			// The attribute filter is ignored; the same item list is returned either way.
			return GetProperties();
		}

		public PropertyDescriptorCollection GetProperties()
		{
			// Rebuilt on every call. Example: items at indices 0, 1, 2 with
			// IdPodsustaviProizvodnje 5, 7, 5 and a subsystem Id of 5 give properties "#0" and
			// "#2". Each keeps its list index so the descriptor reads collection[i].
			PropertyDescriptorCollection properties = new PropertyDescriptorCollection( null );

			for( int i = 0 ; i < List.Count; i++ )
			{
				if(((DirektnoGrijaniSpremnikGeneric)List[i]).IdPodsustaviProizvodnje == this.PodsustavProizvodnje.Id)
				{ 
					DirektnoGrijaniSpremnikGeneric_CollectionPropertyDescriptor pd = new DirektnoGrijaniSpremnikGeneric_CollectionPropertyDescriptor( this ,i );
					properties.Add( pd );
				}
			}
			return properties;
		}
		#endregion ICustomTypeDescriptor

		#region Events

		public event EventHandler DGASpremnik_Collection_Changed;

		public void OnDGASpremnik_Collection_Changed()
		{
			// Raised only when a handler is attached, GlobalEventsFlag is true, and the
			// application is past StartUp; the event args are null.
			if(this.DGASpremnik_Collection_Changed != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.StartUp)
				this.DGASpremnik_Collection_Changed(this, null);
		}

		/// <summary>
		/// Forwards every item's ProracunChanged to the collection-level event, subject to the same
		/// global checks.
		/// </summary>
		private void DGASpremnik_ProracunChanged(object sender, EventArgs e)
		{
			OnDGASpremnik_Collection_Changed();
		}

		#endregion

	}

	/// <summary>
	/// Stands for one list position rather than one object. Its getters read collection[index] on
	/// each access, so a later change to the list changes which item it shows.
	/// </summary>
	public class DirektnoGrijaniSpremnikGeneric_CollectionPropertyDescriptor : System.ComponentModel.PropertyDescriptor
	{
		DirektnoGrijaniSpremnikGeneric_Collection collection = null;
		int index = -1;

		/// <summary>
		/// The property name is "#" plus the index, for example index 3 gives "#3".
		/// </summary>
		public DirektnoGrijaniSpremnikGeneric_CollectionPropertyDescriptor( DirektnoGrijaniSpremnikGeneric_Collection coll , int idx ) : base( "#" + idx.ToString(), null )
		{
			collection = coll;
			index = idx;
		}

		public override System.ComponentModel.AttributeCollection Attributes
		{
			get
			{
				return new AttributeCollection(null);
			}
		}

		public override bool CanResetValue( object component )
		{
			return true;
		}

		public override Type ComponentType
		{
			get
			{
				return collection.GetType();
			}
		}

		public override string DisplayName
		{
			get
			{
				// The grid shows the item's own ObjectName as its label instead of the "#index"
				// name.
				return collection[index].ObjectName;
			}
		}
		public override string Description
		{
			get
			{
				return "Pregled i promjena podataka o direktno grijanim akumulacijskim spremnicima.";
			}
		}

		public override object GetValue( object component )
		{
			// The component argument is not used; the value always comes from the stored
			// collection and index.
			return collection[index];
		}

		public override bool IsReadOnly
		{
			get {return false;}
		}

		public override string Name
		{
			get {return "#" + index.ToString();}
		}

		public override Type PropertyType
		{
			get
			{
				// Reports the item's runtime type, so an electric or gas subclass is shown with
				// its own properties.
				return collection[index].GetType();
			}
		}

		public override void ResetValue( object component )
		{
		}

		public override bool ShouldSerializeValue( object component )
		{
			return true;
		}

		/// <summary>
		/// SetValue and ResetValue leave the item unchanged.
		/// </summary>
		public override void SetValue( object component , object value )
		{
		}
	}

	internal class DGASCollectionConverter : ExpandableObjectConverter
	{
		public override object ConvertTo( ITypeDescriptorContext context , System.Globalization.CultureInfo culture , object value , Type destType )
		{
			// Any destination type yields an empty string, so the entry's text is blank while
			// ExpandableObjectConverter still lets it expand.
			return string.Empty;
		}
	}
}
