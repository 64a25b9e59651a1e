/*
 * Loads rows of the ProstorijeOtvori table into ProstorijaOtvor objects, either every row or only
 * those of one room, and keeps them in a Basics.Collection. Each item passed to Add has its
 * IzracunatiGtotFChanged and ErrorsListChanged events forwarded to the collection's own events of
 * the same names, and Remove detaches them again. The forwarded events are held back while the
 * application state is Deserializing. Typed indexer and Find overloads cast the base results. The
 * ICustomTypeDescriptor members defer to TypeDescriptor, and a nested PropertyDescriptor exposes
 * one item by its index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;

using Basics;
using DataBase;

namespace Proracuni.ZastitaOdSuncevogZracenja
{
    public class ProstorijaOtvorCollection : Basics.Collection, ICustomTypeDescriptor
    {
        /// <summary>
        /// The room whose openings were loaded; it stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private Prostorija _prostorija;

        public ProstorijaOtvorCollection()
		{
            base.ChildObject = this;

            // No filter, so the openings of every room end up in this one collection.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ProstorijeOtvori ");

			while (dr.Read())
			{
                // Each row goes through the overridden Add so its events are wired to this
                // collection.
                ProstorijaOtvor o = new ProstorijaOtvor(dr);
				this.Add(o);
			}
			dr.Close();
        }

        public ProstorijaOtvorCollection(Prostorija prostorija)
		{
            base.ChildObject = this;
            _prostorija = prostorija;

            // Only openings whose IdProstorije equals the room's Id are read; for a room with Id 7
            // the condition is IdProstorije='7'.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM ProstorijeOtvori WHERE IdProstorije='" + prostorija.Id + "'");

			while (dr.Read())
			{
                ProstorijaOtvor o = new ProstorijaOtvor(dr);
				this.Add(o);
			}
			dr.Close();
        }

        public override void Dispose()
        {
            this.List.Clear();
        }

        public override void Add()
        {
        }

        public override void Add(object o)
        {
            // The item is stored first and only then subscribed to.
            base.Add(o);
            (o as ProstorijaOtvor).IzracunatiGtotFChanged += new EventHandler(ProstorijaOtvorCollection_IzracunatiGtotFChanged);
            (o as ProstorijaOtvor).ErrorsListChanged += new EventHandler(ProstorijaOtvorCollection_ErrorsListChanged);
        }

        /// <summary>
        /// New delegates over the same handler methods still remove the ones attached in Add,
        /// because delegates compare equal by target and method.
        /// </summary>
        public override void Remove(object o)
        {
            (o as ProstorijaOtvor).IzracunatiGtotFChanged -= new EventHandler(ProstorijaOtvorCollection_IzracunatiGtotFChanged);
            (o as ProstorijaOtvor).ErrorsListChanged -= new EventHandler(ProstorijaOtvorCollection_ErrorsListChanged);

            base.Remove(o);
        }

        public ProstorijaOtvor this[int index]
        {
            get
            {
                // The as cast yields null when the stored object is not a ProstorijaOtvor.
                return base[index] as ProstorijaOtvor;
            }
        }

        public ProstorijaOtvor Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ProstorijaOtvor;
        }

        public ProstorijaOtvor Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ProstorijaOtvor;
        }

        public ProstorijaOtvor Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ProstorijaOtvor;
        }

        /// <summary>
        /// Linear scan that returns the first item with a matching Id, or null. A call with an int
        /// argument binds here rather than to Find(object).
        /// </summary>
        public ProstorijaOtvor Find(int Id)
        {
            foreach (ProstorijaOtvor otvor in this)
            {
                if (otvor.Id == Id)
                    return otvor;
            }
            return null;
        }

        #region ICustomTypeDescriptor
        public string GetClassName()
        {
            // Passing true makes TypeDescriptor skip this class's own descriptor, so these members
            // return default reflected metadata instead of calling back into themselves.
            return TypeDescriptor.GetClassName(this, true);
        }
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // The collection itself is reported as the owner of every property descriptor.
            return this;
        }
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }
        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            for (int i = 0; i < this.List.Count; i++)
            {
            }
            return pds;
        }

        private void Sort()
        {

        }
        #endregion

        public void ClearR()
        {
            foreach (object o in this)
            {
                ProstorijaOtvor pro = (ProstorijaOtvor)o;
                
            }
        }
        /// <summary>
        /// Starts as true and stops at the first opening whose ErrorList has errors, so an empty
        /// collection counts as valid.
        /// </summary>
        public bool ProvjeriIspravnostOtvora()
        {
            bool ispravni = true;
            foreach (ProstorijaOtvor pro in this)
            {
                if (pro.ErrorList.HasErrors)
                {
                    ispravni = false;
                    break;
                }
            }
            return ispravni;
            
        }

        #region Event handlers
        /// <summary>
        /// The item that raised the event is dropped; outside listeners receive the collection as
        /// sender.
        /// </summary>
        private void ProstorijaOtvorCollection_IzracunatiGtotFChanged(object sender, EventArgs e)
        { OnIzracunatiGtotFChanged(); }
        private void ProstorijaOtvorCollection_ErrorsListChanged(object sender, EventArgs e)
        { OnErrorsListChanged(); }
        #endregion

        #region Event for published outside
        public event EventHandler IzracunatiGtotFChanged;
        /// <summary>
        /// Raised only when there are subscribers and the application is not deserializing, so
        /// loading saved data does not set off recalculation. The event arguments are null.
        /// </summary>
        private void OnIzracunatiGtotFChanged()
        {
            if (IzracunatiGtotFChanged != null)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                    IzracunatiGtotFChanged(this, null);
        }

        public event EventHandler ErrorsListChanged;
        private void OnErrorsListChanged()
        {
            if (ErrorsListChanged != null)
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                    ErrorsListChanged(this, null);
        }
        #endregion Event for published outside

        #region Property descriptors
        /// <summary>
        /// Represents a DataRelation property in a collection.
        /// </summary>
        public class ProstorijaOtvorCollectionPropertyDescriptor : PropertyDescriptor
        {
            private ProstorijaOtvorCollection collection = null;
            /// <summary>
            /// Position of the item in the collection, fixed when the descriptor is created.
            /// </summary>
            private int index = -1;

            /// <summary>
            /// The base name is "#" plus the zero-based index, e.g. "#0" for the first item.
            /// </summary>
            public ProstorijaOtvorCollectionPropertyDescriptor(ProstorijaOtvorCollection coll, int idx) : base("#" + idx.ToString(), null)
			{
				this.collection = coll;
				this.index = idx;
			}

            public override AttributeCollection Attributes
			{
				get
				{
					return new AttributeCollection(null);
				}
			}

            public override bool CanResetValue(object component)
			{
				return true;
			}

            public override Type ComponentType
			{
				get
				{					
					return this.collection.GetType();
				}
			}

            public override string DisplayName
			{
				get
				{
                    ProstorijaOtvor pro = collection[index];
					// The shown label is one-based: index 0 is displayed as "ProstorijaOtvor 1".
					return "ProstorijaOtvor " + (index+1).ToString();
				}
			}

            public override string Description
			{
				get
				{
					ProstorijaOtvor o = collection[index];
                    return "Pregled i promjena podataka o sloju!";
				}
			}

            public override object GetValue(object component)
			{
				// The component argument is ignored; the value is always read from the stored
				// collection at the stored index.
				return this.collection[index];
			}

            public override bool IsReadOnly
			{
				get
				{
					return false;
				}
			}

            public override string Name
			{
				get
				{
					return "#" + index.ToString();
				}
			}

            public override Type PropertyType
			{
				get
				{
					// The type reported is the runtime type of the item at the index, not a
					// declared type.
					return this.collection[index].GetType();
				}
			}

            public override void ResetValue(object component)
			{
				
			}

            public override bool ShouldSerializeValue(object component)
			{
				return true;
			}

            public override void SetValue(object component, object value)
			{
				
			}

		}
		#endregion // ProstorijaOtvorCollectionPropertyDescriptor
    }
}
