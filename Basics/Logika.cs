/*
 * Serves as an abstract base for domain objects and bundles the reflection helpers they share.
 * Loading from a data reader and copying between objects both act only on members marked with a
 * DataBaseAttribute whose DataBase flag is set. The property-grid helpers work by changing
 * attribute instances in place, such as Browsable, ReadOnly, DisplayName or the descriptor's
 * description, and pick visibility from VisibleAttribute subclasses chosen per project or object
 * kind. Static change events are shared by all instances and raised only when the SharedGlobals
 * application state allows it; the error-list events belong to each instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;

namespace Basics
{
    public abstract class Logika
    {
        #region Static

        /// <summary>
        /// Holds the last "object.member" text that InitializeObject was about to load, so after an
        /// exception it names the member being read; it is shared by every instance.
        /// </summary>
        public static string LogMessage = "";
        /// <summary>
        /// Wraps one to three values in an array in the order given, for use as a single or
        /// composite key.
        /// </summary>
        public static object[] PrimaryKey(object Value)
        {
            return new object[] { Value };
        }
        public static object[] PrimaryKey(object Value1, object Value2)
        {
            return new object[] { Value1, Value2 };
        }
        public static object[] PrimaryKey(object Value1, object Value2, object Value3)
        {
            return new object[] { Value1, Value2, Value3 };
        }

        #endregion

        public string CategoryAttributes = "";
        public string CorrespondingTable = "";

        /// <summary>
        /// Each subclass supplies its own name; all the visibility attributes set to false keep it
        /// out of the property grid in every project and object mode.
        /// </summary>
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public abstract string ObjectName
        {
            get;
        }

        #region ErrorsListChange

        /// <summary>
        /// Starts true; while it is false, OnErrorsListChange raises nothing.
        /// </summary>
        private bool _errorsListChangeFlag = true;
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]

        public bool ErrorsListChangeFlag
        {
            get
            {
                return _errorsListChangeFlag;
            }
            set
            {
                _errorsListChangeFlag = value;
            }
        }

        /// <summary>
        /// Created with the object and exposed read-only, so callers change its contents but never
        /// replace the list itself.
        /// </summary>
        private CustomErrorList _errorList = new CustomErrorList();
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public CustomErrorList ErrorList
        {
            get
            {
                return this._errorList;
            }
        }
        #endregion

        #region OnPropertyValueChangedEnabled

        /// <summary>
        /// Static, so switching it off stops PropertyValueChanged for every Logika object at once,
        /// not just one instance.
        /// </summary>
        private static bool _onPropertyValueChangedEnabled = true;
        /// <summary>
        /// Defines the flag if the OnPropertyValueChanged event will be generated, when the event occurs
        /// </summary>
        [Browsable(false)]

        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]

        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]

        public static bool OnPropertyValueChangedEnabled
        {
            get
            {
                return _onPropertyValueChangedEnabled;
            }
            set
            {
                _onPropertyValueChangedEnabled = value;
            }
        }
        #endregion

        /// <summary>
        /// Definition of all the conditions, that must be satisfied. If a condition is not satisfied, an appropriate message is shown
        /// </summary>
        public virtual void CheckObjectValidity()
        {
        }

        /// <summary>
        /// Empty by default; subclasses override it to fill their own error list.
        /// </summary>
        protected virtual void InitializeErrorList()
        {
        }

        #region Data Base

        #region Static functions

        /// <summary>
        /// Puts the values from the DataReader in the object
        /// </summary>
        /// <param name="databaseObject"></param>
        /// <param name="data"></param>
        public static void InitializeObject(object databaseObject, DbDataReader data)
        {
            // GetMembers returns only public members, so non-public ones are never loaded.
            MemberInfo[] members = databaseObject.GetType().GetMembers();
            
            
            foreach (MemberInfo memberInfo in members)
            {
                // Inherited attributes are included, so a DataBase mark on a base-class member
                // also counts.
                object[] attributes =
                    memberInfo.GetCustomAttributes(true);
                foreach (object attrb in attributes)
                {
                    var attribute = attrb as DataBaseAttribute;
                    // Only the first DataBaseAttribute with DataBase set is used for each member,
                    // because every path inside this branch ends with break.
                    if (attribute != null && attribute.DataBase)
                    {
                        Logika.LogMessage = databaseObject.ToString() + "." + memberInfo.Name;
                        // The column is looked up by the member's own name, so the reader must
                        // return a column with exactly that name or GetOrdinal throws.
                        var p = databaseObject.GetType().GetProperty(memberInfo.Name);
                        object value = data.GetValue(data.GetOrdinal(memberInfo.Name));
                        // A database NULL leaves the property with whatever value it already had.
                        if (value.GetType() == typeof(System.DBNull))
                        {
                            break;
                        }
                        // Nullable targets convert to their underlying type and enums are built from
                        // the stored value; Convert.ChangeType throws for values that are not
                        // IConvertible.
                        var targetType = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        value = targetType.IsEnum ? Enum.ToObject(targetType, value) : Convert.ChangeType(value, targetType);
                        p.SetValue(databaseObject, value, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the value of the property
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static object GetPropertyValue(object obj, string propertyName)
        {
            // Uses the runtime type, so properties declared on a subclass are found; a name that
            // does not exist gives null rather than an exception.
            PropertyInfo pi = obj.GetType().GetProperty(propertyName);
            if (pi != null)
            {
                return pi.GetValue(obj, null);
            }
            return null;
        }

        /// <summary>
        /// Sets the value of the property
        /// </summary>
        /// <param name="obj">The object containing the property</param>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="value">The value to be assigned</param>
        public static void SetPropertyValue(object obj, string propertyName, object value)
        {
            // An unknown property name is ignored silently, which is what lets PopulateObject copy
            // into a destination that lacks some of the source's properties.
            PropertyInfo pi = obj.GetType().GetProperty(propertyName);
            if (pi != null)
            {
                pi.SetValue(obj, value, null);
            }
        }

        /// <summary>
        /// Copies the source properties to the destination object in case destination object has the same property
        /// </summary>
        /// <param name="sourceObj">Object whose property values we want to copy</param>
        /// <param name="destinationObj">Object to which we want to copy</param>
        public static void PopulateObject(object sourceObj, object destinationObj, string[] skipProperties = null, bool ignoreTypeDifference = false)
        {
            Type sourceType = sourceObj.GetType();
            Type destinationType = destinationObj.GetType();

            // With differing runtime types nothing is copied unless ignoreTypeDifference is true;
            // then each value is matched by property name only.
            if (ignoreTypeDifference || sourceType == destinationType)
            {
                MemberInfo[] members = sourceObj.GetType().GetMembers();
                foreach (MemberInfo member in members)
                {
                    object[]
                        attributes = member.GetCustomAttributes(true);
                    foreach (object attrb in attributes)
                    {
                        var attribute = attrb as DataBaseAttribute;
                        if (attribute != null && attribute.DataBase)
                        {
                            // Names in skipProperties are compared exactly, case included; a match
                            // skips that member and moves on to the next.
                            if (skipProperties != null && Array.Exists(skipProperties, c => c == member.Name))
                            {
                                break;
                            }
                            // Reads from the source and writes to the destination by the same
                            // name; a missing destination property is simply skipped by
                            // SetPropertyValue.
                            object value =
                              GetPropertyValue(sourceObj, member.Name);
                            SetPropertyValue(destinationObj, member.Name, value);
                            break;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region String

        /// <summary>
        /// Replaces every space-separated word starting with "@" by the string value of the
        /// property it names on o; text without "@" is returned unchanged.
        /// </summary>
        public static string MakeString(string s, object o)
        {
            if (s.Contains("@"))
            {
                // Splits on single spaces only, so a token such as "(@Title)" is not recognised,
                // because it does not start with "@".
                string[] array = s.Split(' ');
                string newValue = "";
                for (int i = 0; i < array.Length; i++)
                {
                    if (array[i].StartsWith("@"))
                    {
                        // One trailing ".", "!" or "?" is cut off before the lookup and is not
                        // written back. For example, "Room @Title." with Title "Hall" looks up
                        // "Title" and produces "Room Hall ", without the full stop.
                        if (array[i].EndsWith(".") || array[i].EndsWith("!") || array[i].EndsWith("?"))
                        {
                            // A property that is missing or not a string yields null, which the
                            // concatenation below turns into an empty word.
                            array[i] = Logika.GetPropertyValue(o, array[i].Substring(1, array[i].Length - 2)) as string;
                        }
                        else
                        {
                            array[i] = Logika.GetPropertyValue(o, array[i].Substring(1)) as string;
                        }
                    }
                    // Every word gets a space after it, so the rebuilt text always ends with one
                    // trailing space.
                    newValue += array[i] + " ";
                }
                return newValue;
            }
            return s;
        }

        #endregion

        #region Controls

        //Return all controls on a form
        public static IEnumerable<Control> GetControls(Control form)
        {
            // Depth-first: each child's descendants are yielded before the child, and the form
            // itself is never yielded. A form holding a panel with a button yields the button,
            // then the panel.
            foreach (Control childControl in form.Controls)
            {
                foreach (Control grandChild in GetControls(childControl))
                {
                    yield return grandChild;
                }
                yield return childControl;
            }
        }

        #endregion

        #region Property Grid

        /// <summary>
        /// Changes the BrowsableAttribute instance the descriptor holds rather than replacing it,
        /// so the grid reads the new value on its next refresh. A property that declares none is
        /// left as it is.
        /// </summary>
        public static void MakePropertyBrowsable(object selectedObject, string propertyName, bool browsableFlag)
        {
            PropertyDescriptorCollection propertyDescriptors = null;
            AttributeCollection Attributes = null;
            Type attributesType = null;
            BrowsableAttribute attribute = null;
            FieldInfo info = null;

            // Descriptors for the instance are used, so the name must match the property name as
            // TypeDescriptor reports it.
            propertyDescriptors = TypeDescriptor.GetProperties(selectedObject);
            if (propertyDescriptors[propertyName] != null)
            {
                Attributes = propertyDescriptors[propertyName].Attributes;
                attribute = (BrowsableAttribute)Attributes[typeof(BrowsableAttribute)];
                attributesType = attribute.GetType();
                //We make browsable atribute matter.
                info = attributesType.GetField("browsable", BindingFlags.NonPublic | BindingFlags.Instance)
                    ?? attributesType.GetField("<Browsable>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                // The default instance is shared by every property that declares none, so changing
                // it would show or hide all of them.
                if (attribute != BrowsableAttribute.Default)
                    info.SetValue(attribute, browsableFlag);
            }
        }

        /// <summary>
        /// The description will be overwritten, so it doesnt matter what you wrote in the description tag
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="property"></param>
        /// <param name="value"></param>
        public static void SetDescription(object instance, string property, string value)
        {
            // The descriptor comes from the type, not the instance, and its private description
            // field in MemberDescriptor is overwritten directly.
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(instance.GetType())[property];
            FieldInfo fieldInfo = typeof(MemberDescriptor).GetField("description", BindingFlags.NonPublic | BindingFlags.Instance);
            fieldInfo.SetValue(descriptor, value);
        }
        /// <summary>
        /// Expects the property to carry attributeType: the first match is taken without a length
        /// check and is read as a VisibleAttribute.
        /// </summary>
        public static bool GetVisibleAttributeValue(object selectedObject, string propertyName, Type attributeType)
        {
            Type t = selectedObject.GetType();
            PropertyInfo propertyInfo = t.GetProperty(propertyName);
            object attribute = propertyInfo.GetCustomAttributes(attributeType, false)[0];
            return (attribute as VisibleAttribute).Visible;
        }
        /// <summary>
        /// Unlike the class-level overload, a property without the attribute counts as not visible.
        /// </summary>
        private static bool GetVisibleAttributeValue(object selectedObject, PropertyInfo propertyInfo, Type attributeType)
        {
            /// Ako je atribut postavljen na null, onda je zadana 'false' vrijednost da se ne prikazuje u property view-u
            object[] attributes = propertyInfo.GetCustomAttributes(attributeType, false);
            if (attributes.Length > 0)
            {
                object attribute = attributes[0];

                return (attribute as VisibleAttribute).Visible;

            }
            return false;

        }
        /// <summary>
        /// Reads the attribute from the object's class, inherited ones included. A null
        /// attributeType or an absent attribute leaves the default of true.
        /// </summary>
        public static bool GetVisibleAttributeValue(object selectedObject, Type attributeType)
        {
            bool visible = true;
            if (attributeType != null)
            {
                object[] attributes = selectedObject.GetType().GetCustomAttributes(attributeType, true);

                if (attributes.Length > 0)
                {
                    object attribute = attributes[0];
                    visible = (attribute as VisibleAttribute).Visible;

                }
            }
            return visible;

        }
        /// <summary>
        /// Returns only attributes declared directly on the property, because inherit is false, and
        /// takes the first one; null means none.
        /// </summary>
        private static object GetVisibleAttribute(object selectedObject, PropertyInfo propertyInfo, Type attributeType)
        {

            object[] an = propertyInfo.GetCustomAttributes(attributeType, false);
            if (an.Length > 0)
            {
                return an[0];

            }
            return null;

        }
        /// <summary>
        /// Properties without the given attribute keep their current Browsable state, since only
        /// those that carry it are updated.
        /// </summary>
        public static void ChangePropertiesVisibility(object selectedObject, Type attributeType)
        {
            Type t = selectedObject.GetType();
            
            PropertyInfo[] propertyInfo = t.GetProperties();

            foreach (PropertyInfo pi in propertyInfo)
            {
                VisibleAttribute an = (VisibleAttribute)GetVisibleAttribute(selectedObject, pi, attributeType);
                if (an != null)
                {
                    MakePropertyBrowsable(selectedObject, pi.Name, an.Visible);
                }
            }
        }

        /// <summary>
        /// A missing attribute counts as visible, and the object-kind attribute can only hide,
        /// never show. Project true with object false gives false; project false with no object
        /// attribute gives false; both absent gives true.
        /// </summary>
        public static void ChangePropertiesVisibility(object selectedObject, Type attributeTypeVrstaProjekta, Type attributeTypeVrstaObjekta)
        {
            Type t = selectedObject.GetType();

            PropertyInfo[] propertyInfo = t.GetProperties();

            foreach (PropertyInfo pi in propertyInfo)
            {
                bool visible = true,
                    visible2 = true;
                VisibleAttribute an1 = (VisibleAttribute)GetVisibleAttribute(selectedObject, pi, attributeTypeVrstaProjekta);
                VisibleAttribute an2 = (VisibleAttribute)GetVisibleAttribute(selectedObject, pi, attributeTypeVrstaObjekta);
                if (an1 != null)
                {
                    visible = an1.Visible;
                }
                if (an2 != null)
                {
                    visible2 = an2.Visible;
                }
                // Unlike the single-type overload, every public property is passed on, including
                // those that carry neither attribute.
                MakePropertyBrowsable(selectedObject, pi.Name, visible2 == false ? false : visible);
            }
        }
        /// <summary>
        /// Edit atribute of some property. 
        /// This is how you can, for example, make the certain property readonly or visible, at runtime, depending on the state.
        /// </summary>
        /// <param name="attributeName"> Property name</param>
        /// <param name="attributeField"> Field name of property attribute</param>
        /// <param name="value"> The new value of the changed attribute</param>
        public void EditAttribute<T>(string attributeName, string attributeField, T value)
        {
            // Always edits the property's ReadOnlyAttribute, whatever attributeField names, so T
            // must match that attribute's field type.
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.GetType())[attributeName];
            ReadOnlyAttribute attribute = (ReadOnlyAttribute)descriptor.Attributes[typeof(ReadOnlyAttribute)];
            // Mono keeps the value in the auto-property's backing field (isReadOnly: <IsReadOnly>k__BackingField).
            FieldInfo fieldInfo = attribute.GetType().GetField(attributeField, BindingFlags.NonPublic | BindingFlags.Instance)
                ?? attribute.GetType().GetField("<" + char.ToUpper(attributeField[0]) + attributeField.Substring(1) + ">k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
            // attributeField must be non-empty, because the fallback name reads its first
            // character.
            fieldInfo.SetValue(attribute, value);
        }

        public void EditDisplayName(string propertyName, string newDisplayName)
        {
            // As with SetDescription, the descriptor is taken from the type rather than this
            // instance.
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.GetType())[propertyName];
            DisplayNameAttribute attribute = (DisplayNameAttribute)descriptor.Attributes[typeof(DisplayNameAttribute)];
            var dr = TypeDescriptor.GetProperties(attribute.GetType());
            // Writes through the attribute's non-public DisplayNameValue property, so the property
            // must declare a DisplayNameAttribute for the cast above to give an instance.
            PropertyInfo fieldInfo = attribute.GetType().GetProperty("DisplayNameValue", BindingFlags.NonPublic | BindingFlags.Instance);
            fieldInfo.SetValue(attribute, newDisplayName, null);
        }

        /// <summary>
        /// Returns the first public property, in GetProperties order, that carries attributeType
        /// including inherited marks, or null if none does.
        /// </summary>
        public static PropertyInfo GetPropertyInfo(Type type, Type attributeType)
        {
            PropertyInfo myPropertyInfo = null;
            PropertyInfo[] pInfo = type.GetProperties();
            foreach (PropertyInfo p in pInfo)
            {
                if (GetAttribute(p, attributeType) != null)
                {
                    myPropertyInfo = p;
                    break;
                }
            }
            return myPropertyInfo;
        }

        public static PropertyInfo GetPropertyInfo(object obj, Type attributeType)
        {
            return GetPropertyInfo(obj.GetType(), attributeType);
        }

        /// <summary>
        /// Finds inherited attributes too and returns only the first match, or null when the
        /// property has none.
        /// </summary>
        public static System.Attribute GetAttribute(PropertyInfo property, Type attributeType)
        {
            System.Attribute attribute = null;
            object[] objs = property.GetCustomAttributes(attributeType, true);
            if (objs.Length > 0)
            {
                attribute = objs[0] as System.Attribute;
            }
            return attribute;
        }

        #endregion property grid

        /// <summary>
        /// Static, so handlers see changes from any object and stay subscribed until they are
        /// removed.
        /// </summary>
        public static event SharedDelegates.ZoneCollectionChangedHandler ZoneCollectionChanged;

        /// <summary>
        /// Događaj koji se generira kad  se neki property promijeni
        /// </summary>
        public static event SharedDelegates.PropertyValueChangedHandler PropertyValueChanged;

        #region OnPropertyValueChanged
        /// <summary>
        /// Ovaj događaj se pojavljuje kad se neka vrijednost promijeni, ali samo ako nije generiran kroz specijalno učitavanje
        /// </summary>
        public static void OnPropertyValueChanged()
        {
            // Fires only when all five conditions hold: global events are on, the app is neither
            // loading nor importing a project, someone is subscribed, SpecialLoadingFlag is true,
            // and OnPropertyValueChangedEnabled is set.
            if (SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ApplicationImportingProjects &&
                PropertyValueChanged != null &&
                SharedGlobals.Instance.SpecialLoadingFlag && OnPropertyValueChangedEnabled)
            {
                PropertyValueChanged();
            }
        }
        #endregion

        #region OnZoneCollectionChanged
        public static void OnZoneCollectionChanged()
        {
            // Only project loading suppresses this event; importing projects and the other flags
            // do not.
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading && ZoneCollectionChanged != null)
            {
                ZoneCollectionChanged();
            }
        }
        #endregion

        public event EventHandler ErrorsListChanged;
        /// <summary>
        /// Raises only when the error list reports that its error state changed, so calls made
        /// while nothing changed notify no one.
        /// </summary>
        protected void OnErrorsListChanged()
        {
            // The sender is this object and the event args are null, so handlers must not read
            // their argument.
            if (this.ErrorList.ErrorsStateChanged && this.ErrorsListChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading)
            {
                this.ErrorsListChanged(this, null);
            }
        }

        /// <summary>
        /// A separate, protected event from ErrorsListChanged, open only to subclasses, and gated
        /// by ErrorsListChangeFlag instead of the list's state.
        /// </summary>
        protected event EventHandler ErrorsListChange;
        public void OnErrorsListChange()
        {
            // Suppressed during project loading or when ErrorsListChangeFlag has been set to
            // false, and always passes null event args.
            if (ErrorsListChange != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading 
                && _errorsListChangeFlag)
            {
                ErrorsListChange(this, null);
            }
        }
    }
}
