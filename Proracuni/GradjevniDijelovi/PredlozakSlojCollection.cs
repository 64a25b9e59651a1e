/*
 * Loads layer templates (PredlozakSloj) from the PredlozakSlojevi table, either every row or only
 * those of one template component, always ordered by RedniBroj. The ordering methods assume
 * RedniBroj runs 1..Count without gaps. GetNextRedniBroj gives the next number, RemoveRedniBroj
 * closes the gap behind a removed layer, and Move shifts neighbours and then calls Sort to put the
 * list in numbering order. Through ICustomTypeDescriptor a property grid sees each layer as its
 * own property, built by the nested descriptor. All other descriptor queries go to TypeDescriptor.
 * VisualChange is a lock-free event that is not raised while the application is in the
 * database-connection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
	public class PredlozakSlojCollection : Collection, ICustomTypeDescriptor 
	{
		#region Fields (2) 

    /// <summary>
    /// Set only by the constructor that takes a component; it stays null when the parameterless
    /// constructor is used.
    /// </summary>
    private PredlozakGradjevniDio _predlozakGradjevniDio;
    /// <summary>
    /// Backing delegate for VisualChange, swapped atomically by the accessors rather than under a
    /// lock.
    /// </summary>
    private EventHandler _visualChange;

		#endregion Fields 

		#region Constructors (2) 

        public PredlozakSlojCollection()
            : base()
        {
            ChildObject = this;

            // Loads every template layer, and the ORDER BY makes list position follow RedniBroj
            // from the start.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakSlojevi ORDER BY RedniBroj ASC");

            while ( dr.Read() )
            {
                PredlozakSloj sloj = new PredlozakSloj(dr);
                this.Add(sloj);
            }
            dr.Close();
            SubscribeEvents();
        }

        public PredlozakSlojCollection(PredlozakGradjevniDio gd)
            : base()
        {
            ChildObject = this;
            _predlozakGradjevniDio = gd;

            // Filters by the component's Id; single quotes in the id text are doubled so the value
            // stays inside the SQL string literal.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakSlojevi WHERE IdPredlozakGradjevniDijelovi='" + Convert.ToString(gd.Id).Replace("'", "''") + "' ORDER BY RedniBroj ASC");
            while ( dr.Read() )
            {
                PredlozakSloj sloj = new PredlozakSloj(dr);
                this.Add(sloj);
            }
            dr.Close();
            SubscribeEvents();
        }

		#endregion Constructors 

		#region Events and Invokers (3) 

        public event EventHandler VisualChange
        {
            add
            {
                // Reads the current delegate, combines it with the new handler, and stores the
                // result only if the field still holds what was read; if another thread changed it
                // in between, the loop retries with the newer value.
                EventHandler _internalVisualChange;
                EventHandler _assumedVisualChange = _visualChange;
                do
                {
                    _internalVisualChange = _assumedVisualChange;
                    EventHandler _newVisualChange = (EventHandler)Delegate.Combine(_internalVisualChange, value);
                    _assumedVisualChange = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _visualChange,
                                                                                                       _newVisualChange,
                                                                                                       _internalVisualChange);
                }
                while (_assumedVisualChange != _internalVisualChange);
            }
            remove
            {
                EventHandler _internalVisualChange;
                EventHandler _assumedVisualChange = _visualChange;
                do
                {
                    _internalVisualChange = _assumedVisualChange;
                    // Same retry loop as add; Delegate.Remove yields null once the last handler is
                    // gone, which OnVisualChange treats as no subscribers.
                    EventHandler _newVisualChange = (EventHandler)Delegate.Remove(_internalVisualChange, value);
                    _assumedVisualChange = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _visualChange,
                                                                                                       _newVisualChange,
                                                                                                       _internalVisualChange);
                }
                while (_assumedVisualChange != _internalVisualChange);
            }
			}

        private void OnVisualChange()
        {

            // Raised only when someone is subscribed and the application is not in the
            // DatabaseConnection state; the event args are passed as null.
            if (_visualChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DatabaseConnection)
            {
                _visualChange(this, null);
            }

        }

		/// <summary>
		/// Forwards a layer's visual change as a change of the whole collection.
		/// </summary>
		private void Sloj_VisualChange(object sender, EventArgs e) { OnVisualChange(); }

		#endregion Events and Invokers 

		#region Methods (32) 

		// Public Methods (30) 

		public override void Add()
		{

		}

		public override void Add(object o)
		{
			base.Add(o);
		}

        /// <summary>
        /// Detaches own and child subscriptions before emptying the list, so the removed layers do
        /// not keep calling back into the collection.
        /// </summary>
        public override void Dispose()
        {
            this.UnsubscribeEvents();
            this.UnsubscribeChildObjects();
            this.List.Clear();
        }

		/// <summary>
		/// The base result is cast with as, so anything that is not a PredlozakSloj comes back as
		/// null.
		/// </summary>
		public PredlozakSloj Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as PredlozakSloj;
		}

		public PredlozakSloj Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as PredlozakSloj;
		}

        public PredlozakSloj Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as PredlozakSloj;
		}

		/// <summary>
		/// Linear scan that returns the first layer with a matching Id, or null when none matches.
		/// </summary>
		public PredlozakSloj Find(int Id)
		{
			foreach (PredlozakSloj sloj in this)
			{
				if (sloj.Id == Id)
				{
					return sloj;
				}
			}
			return null;
		}

		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }

		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }

		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }

		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }

		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true);}

		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }

		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }

		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }

		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }

		/// <summary>
		/// Returns the collection itself, so the descriptors receive it as their component.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

		/// <summary>
		/// The attribute filter is ignored, and every layer is listed regardless.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return GetProperties(); }

		/// <summary>
		/// Builds one descriptor per list position; e.g. three layers give properties "#0", "#1"
		/// and "#2", shown as "Sloj 1" to "Sloj 3".
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			// Create a collection object to hold property descriptors
			PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

			// Iterate the list of layers
			for (int i = 0; i < List.Count; i++)
			{

				// Create a property descriptor for the item and add to the property descriptor collection
				PredlozakSlojCollection.PredlozakSlojCollectionPropertyDescriptor pd = new PredlozakSlojCollection.PredlozakSlojCollectionPropertyDescriptor(this, i);
				pds.Add(pd);
			}

			// return the property descriptor collection
			return pds;
		}

        /// <summary>
        /// Highest RedniBroj plus one, not Count plus one; e.g. numbers 1, 2 and 5 give 6, and an
        /// empty collection gives 1.
        /// </summary>
        public int GetNextRedniBroj()
        {
            int currentHighest = 0;

            foreach (PredlozakSloj sloj in this)
            {
                if (sloj.RedniBroj > currentHighest)
                {
                    currentHighest = sloj.RedniBroj;
                }
            }
            return currentHighest + 1;
        }

		/// <summary>
		/// Only renumbers and does not remove the layer; every layer numbered after it moves down
		/// by one, so 1,2,3,4 with 2 taken out leaves 3 and 4 as 2 and 3.
		/// </summary>
		public void RemoveRedniBroj(PredlozakSloj sloj)
		{
			foreach (PredlozakSloj s in this)
			{
				if (s.RedniBroj > sloj.RedniBroj)
				{
					s.RedniBroj -= 1;
				}
			}
		}

        public void Move(PredlozakSloj sloj, int destRedniBroj)
        {
			int curRedniBroj = sloj.RedniBroj;
			// Target must lie in 1..Count and differ from the current number; otherwise nothing is
			// renumbered, but Sort still runs.
			if (destRedniBroj > 0 && destRedniBroj <= Count && destRedniBroj != curRedniBroj)
			{
				// Moving down the list: e.g. from 2 to 4, the layers numbered 3 and 4 become 2 and
				// 3, then the moved layer takes 4.
				if (destRedniBroj > curRedniBroj)
				{
					foreach (PredlozakSloj s in this)
					{
						if (s.RedniBroj > curRedniBroj && s.RedniBroj <= destRedniBroj)
						{
							s.RedniBroj -= 1;
						}
					}
				}
				else
				{
					// Moving up the list: e.g. from 4 to 2, the layers numbered 2 and 3 become 3
					// and 4, then the moved layer takes 2.
					foreach (PredlozakSloj s in this)
					{
						if (s.RedniBroj < curRedniBroj && s.RedniBroj >= destRedniBroj)
						{
							s.RedniBroj += 1;
						}
					}
				}
				sloj.RedniBroj = destRedniBroj;
			}
			Sort();
        }
		
        public override void Remove(object o)
		{
			base.Remove(o);
		}

		// Private Methods (2) 

        private void Sort()
        {
            // Looks up each number 1..Count with Find on the RedniBroj column, so the new order
            // matches the numbering; it relies on every number in that range being held by exactly
            // one layer.
            List<PredlozakSloj> newList = new List<PredlozakSloj>();
            for ( int i = 0; i < Count; i++ )
            {
                int redniBroj = i+1;
                newList.Add(Find("RedniBroj", redniBroj));
            }
            // The list is cleared only after all lookups, because Find searches the current list
            // contents.
            List.Clear();
            foreach (PredlozakSloj sloj in newList )
            {
                List.Add(sloj);
            }
        }

        private void SubscribeEvents()
        {


        }

        private void UnsubscribeEvents()
        {


        }

		#endregion Methods 

		#region Properties (1) 

        /// <summary>
        /// Read-only typed indexer; the as cast yields null for an item that is not a
        /// PredlozakSloj.
        /// </summary>
        public PredlozakSloj this[int index]
        {
            get
            {
                return base[index] as PredlozakSloj;
            }
        }

		#endregion Properties 

        #region CLasses (1) 

        public class PredlozakSlojCollectionPropertyDescriptor : PropertyDescriptor 
        {
            #region Fields (2) 

            private PredlozakSlojCollection _predlozakSlojCollection;
            /// <summary>
            /// Fixed at construction; each call reads the collection at this position again, so it
            /// reflects whatever layer sits there now.
            /// </summary>
            private int _index = -1;

            #endregion Fields 

            #region Constructors (1) 

            /// <summary>
            /// The property name is the zero-based position prefixed with "#", matching Name below.
            /// </summary>
            public PredlozakSlojCollectionPropertyDescriptor(PredlozakSlojCollection coll, int idx) : base( "#" + idx.ToString(), null)
            {
                _predlozakSlojCollection = coll;
                _index = idx;
            }

            #endregion Constructors 

            #region Properties (10) 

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
                    return _predlozakSlojCollection.GetType();
                }
            }

            public override string DisplayName
            {
                get
                {
                    PredlozakSloj o = _predlozakSlojCollection[_index];
                    // Shown to the user 1-based, so position 0 appears as "Sloj 1".
                    return "Sloj " + (_index + 1).ToString();
                }
            }

            public override string Description
            {
                get
                {
                    PredlozakSloj o = _predlozakSlojCollection[_index];
                    return "Pregled i promjena podataka o sloju!";
                }
            }

            /// <summary>
            /// Ignores the component argument and returns the live layer object at the stored
            /// position.
            /// </summary>
            public override object GetValue(object component)
            {
                return _predlozakSlojCollection[_index];
            }

            public override bool IsReadOnly
            {
                get { return false; }
            }

            public override string Name
            {
                get { return "#" + _index.ToString(); }
            }

            public override Type PropertyType
            {
                get
                {
                    return _predlozakSlojCollection[_index].GetType();
                }
            }

            public override void ResetValue(object component)
            {
            }

            #endregion Properties 

            #region Methods (3) 

            public override bool ShouldSerializeValue(object component)
            {
                return true;
            }

            /// <summary>
            /// Assigning a whole layer has no effect, although IsReadOnly reports false.
            /// </summary>
            public override void SetValue(object component, object value)
            {
            }

            #endregion Methods 
        }

        #endregion CLasses 
	}
}
