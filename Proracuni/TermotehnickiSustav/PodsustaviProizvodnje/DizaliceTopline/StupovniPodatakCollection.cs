/*
 * Abstract base for a list of StupovniPodatak columns tied to one object whose changes the list
 * follows. Subclasses supply SubscribeEvents and UnsubscribeEvents for that object and set
 * TekstualniPodaci, which labels the columns. Through ICustomTypeDescriptor a property grid sees
 * none of the list's own properties. It sees only one read-only entry per column, labelled from
 * TekstualniPodaci and the column's DefinirajucaVrijednost. The other descriptor members defer to
 * the default TypeDescriptor behaviour. Columns are found by DefinirajucaVrijednost or through the
 * base Find methods, and AzurirajSveStupce refreshes them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class StupovniPodatakCollection : Basics.Collection, ICustomTypeDescriptor
    {
        #region Attributes

        private OpisTablicnogPodatka _opis;
        private object _promjenjiviObject;

        #endregion

        #region Constructors

        public StupovniPodatakCollection(object promjenjiviObjekt)
        {
            // Registers this instance as the base collection's child object; the stored object is
            // what subclasses subscribe to.
            base.ChildObject = this;
            _promjenjiviObject = promjenjiviObjekt;
        }

        #endregion

        #region Methods

        protected abstract void SubscribeEvents();

        protected abstract void UnsubscribeEvents();

        public override void Dispose()
        {
            UnsubscribeEvents();
            base.UnsubscribeChildObjects();
            base.List.Clear();
        }

        #endregion //Methods

        #region Properties

        /// <summary>
        /// Read by every property descriptor for its labels, so it must be set before the list is
        /// shown in a grid.
        /// </summary>
        [Browsable(false)]
        protected OpisTablicnogPodatka TekstualniPodaci
        {
            get { return _opis; }
            set { _opis = value; }
        }

        /// <summary>
        /// Kept untyped; subclasses cast it to the type whose events they handle.
        /// </summary>
        [Browsable(false)]
        protected object PromjenjiviObject
        {
            get { return _promjenjiviObject; }
        }

        #endregion

        #region ICustomTypeDescriptor

        /// <summary>
        /// The true argument makes TypeDescriptor skip this custom descriptor, which avoids
        /// recursing back into these methods.
        /// </summary>
        public string GetClassName()
        {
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

        /// <summary>
        /// Values come from the descriptors themselves, so this list is reported as the owner.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// The attribute filter is ignored; the same per-column set is returned.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        /// <summary>
        /// Builds fresh descriptors on each call, one per column by position, e.g. three columns
        /// give entries named "0", "1" and "2".
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            for (int i = 0; i < base.List.Count; i++)
            {
                StupovniPodatakCollectionPropertyDescriptor pd = new StupovniPodatakCollectionPropertyDescriptor(this, i);
                pds.Add(pd);
            }
            return pds;
        }

        #endregion

        #region Collection methods

        /// <summary>
        /// The parameterless Add does nothing; columns are added only through Add(object).
        /// </summary>
        public override void Add()
        {
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        /// <summary>
        /// The as-cast yields null for an element that is not a StupovniPodatak.
        /// </summary>
        public StupovniPodatak this[int index]
        {
            get { return base[index] as StupovniPodatak; }
        }

        /// <summary>
        /// Scans the whole list with exact double equality: it returns null when nothing matches,
        /// and the last match when several columns share the value.
        /// </summary>
        public StupovniPodatak FindByDefinirajucaVrijednost(double definirajucaVrijednost)
        {
            StupovniPodatak answer = null;
            foreach (StupovniPodatak stupac in this)
            {
                if (stupac.DefinirajucaVrijednost == definirajucaVrijednost)
                {
                    answer = stupac;
                }
            }
            return answer;
        }

        public StupovniPodatak Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as StupovniPodatak;
        }

        public StupovniPodatak Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as StupovniPodatak;
        }

        public StupovniPodatak Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as StupovniPodatak;
        }

        /// <summary>
        /// Each column keeps its rows and only recomputes them, unless it has none yet.
        /// </summary>
        public void AzurirajSveStupce()
        {
            foreach (StupovniPodatak stupac in this)
            {
                stupac.AzurirajVrijednosti();
            }
        }

        #endregion

        #region Classes

        /// <summary>
        /// Grid descriptor for one column. It captures the column at construction, so it keeps
        /// returning that object even if the list changes later. GetProperties therefore builds new
        /// descriptors on each call.
        /// </summary>
        internal class StupovniPodatakCollectionPropertyDescriptor : PropertyDescriptor
        {
            private StupovniPodatakCollection _coll;
            private StupovniPodatak stupovniPodatak;
            private int _index;
            private StringBuilder sb;

            public StupovniPodatakCollectionPropertyDescriptor(StupovniPodatakCollection collection, int index)
                : base(index.ToString(), null)
            {
                _coll = collection;
                _index = index;
                stupovniPodatak = collection[index];
                sb = new StringBuilder();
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
                get { return null; }
            }

            /// <summary>
            /// Builds "prefix value sufix", e.g. "θsc =", 35 and "°C" give "θsc = 35 °C". The
            /// number is formatted in the current culture, and the builder is shared with
            /// Description, so it is cleared first.
            /// </summary>
            public override string DisplayName
            {
                get
                {
                    sb.Length = 0;
                    sb.Append(_coll.TekstualniPodaci.Prefix);
                    sb.Append(" ");
                    sb.Append(stupovniPodatak.DefinirajucaVrijednost);
                    sb.Append(" ");
                    sb.Append(_coll.TekstualniPodaci.Sufix);
                    return sb.ToString();
                }
            }

            public override string Description
            {
                get
                {
                    sb.Length = 0;
                    sb.Append(_coll.TekstualniPodaci.Description);
                    return sb.ToString();
                }
            }

            /// <summary>
            /// Read-only, and SetValue and ResetValue do nothing, so the grid cannot replace a
            /// column.
            /// </summary>
            public override bool IsReadOnly
            {
                get { return true; }
            }

            public override string Name
            {
                get { return ""; }
            }

            /// <summary>
            /// The column's runtime type lets the grid pick up its StupovniPodatakConverter and
            /// show it expandable.
            /// </summary>
            public override Type PropertyType
            {
                get { return stupovniPodatak.GetType(); }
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

            /// <summary>
            /// Returns the captured column whatever component is passed.
            /// </summary>
            public override object GetValue(object component)
            {
                return stupovniPodatak;
            }
        }

        #endregion
    }
}
