/*
 * Base collection of model objects, worked on through reflection by property name: lookup,
 * sorting, reordering and text lists for pickers. Every instance registers itself in
 * SharedGlobals.Instance.CollectionList when built. Add and Remove go through the CollectionBase
 * List, then raise ObjectAdded or ObjectRemoved followed by CollectionChanged, unless a project is
 * loading or that event's flag is off. Removal through List also disposes the item in
 * OnRemoveComplete. Sort and Move reorder items and then call Logika.OnPropertyValueChanged. The
 * column helpers read items through ChildObject, which a subclass must set; TmpCollection sets it
 * to itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;

namespace Basics
{
    public abstract class Collection : System.Collections.CollectionBase, ICustomCollection
    {
        /// <summary>
        /// Per-instance switches for the three instance events; the static ZonaErrorListChanged has
        /// no switch.
        /// </summary>
        private bool _objectAddedEventEnable = true;
        private bool _objectRemovedEventEnable = true;
        private bool _collectionChangedEventEnable = true;

        /// <summary>
        /// This also runs for each temporary collection Sort creates; TmpCollection.Dispose takes
        /// that one out of the list again.
        /// </summary>
        public Collection()
        {
            SharedGlobals.Instance.CollectionList.Add(this);
        }
        /// <summary>
        /// The column helpers enumerate this object rather than this, so a subclass must set it to
        /// a CollectionBase before calling them.
        /// </summary>
        protected object ChildObject { get; set; }
        
        /// <summary>
        /// The as-cast gives null when ChildObject is not a CollectionBase.
        /// </summary>
        private System.Collections.CollectionBase ChildObjects
        {
            get { return ChildObject as System.Collections.CollectionBase; }
        }
        public bool ObjectAddedEventEnable
        {
            get
            {
                return _objectAddedEventEnable;
            }
            set
            {
                if (_objectAddedEventEnable != value)
                {
                    _objectAddedEventEnable = value;
                }
            }
        }
        public bool ObjectRemovedEventEnable
        {
            get
            {
                return _objectRemovedEventEnable;
            }
            set
            {
                if (_objectRemovedEventEnable != value)
                {
                    _objectRemovedEventEnable = value;
                }
            }
        }
        public bool CollectionChangedEventEnable
        {
            get
            {
                return _collectionChangedEventEnable;
            }
            set
            {
                if (_collectionChangedEventEnable != value)
                {
                    _collectionChangedEventEnable = value;
                }
            }
        }
        /// <summary>
        /// Only the three flagged instance events are silenced; ZonaErrorListChanged can still
        /// fire.
        /// </summary>
        public void IskljuciSveDogadjaje()
        {
            ObjectAddedEventEnable = false;
            ObjectRemovedEventEnable = false;
            CollectionChangedEventEnable = false;
        }
        public void UkljuciSveDogadjaje()
        {
            ObjectAddedEventEnable = true;
            ObjectRemovedEventEnable = true;
            CollectionChangedEventEnable = true;
        }
        public string TableName { get; protected set; }

        /// <summary>
        /// Compares by reference; when o is absent the loop runs to the end and returns Count, e.g.
        /// 3 for a three-item collection.
        /// </summary>
        public int GetIndexOf(Object o)
        {
            int i = 0;
            foreach (var item in this)
            {
                if (o == item)
                {
                    break;
                }
                i++;
            }
            return i;
        }

        /// <summary>
        /// The foreach casts each item to T, so an item of another type throws
        /// InvalidCastException.
        /// </summary>
        public List<T> GetList<T>()
        {
            List<T> lista = new List<T>();
            foreach (T item in this)
            {
                lista.Add(item);
            }
            return lista;
        }
        /// <summary>
        /// Items that do not implement IUnsubscribe are skipped.
        /// </summary>
        protected void UnsubscribeChildObjects()
        {
            foreach (var item in this)
            {
                if (item is IUnsubscribe)
                {
                    (item as IUnsubscribe).UnsubscribeEvents();
                }
            }
        }
        public abstract void Add();
        public abstract void Dispose();
        /// <summary>
        /// Events fire after the item is in the list, so handlers already see it; ObjectAdded comes
        /// before CollectionChanged.
        /// </summary>
        public virtual void Add(object o)
        {
            List.Add(o);
            OnObjectAdded(o);
            OnCollectionChanged();
        }
        /// <summary>
        /// A null argument changes nothing and raises no events; otherwise List.Remove triggers
        /// OnRemoveComplete, which disposes the item before ObjectRemoved fires.
        /// </summary>
        public virtual void Remove(object o)
        {
            if (o != null)
            {
                List.Remove(o);
                OnObjectRemoved(o);
                OnCollectionChanged();
            }
        }
        /// <summary>
        /// Every removed item must implement IDatabaseObject and is disposed here. Sort takes
        /// items out through InnerList, so this does not run for its internal removals.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            ((IDatabaseObject)value).Dispose(value);
            base.OnRemoveComplete(index, value);
        }
        /// <summary>
        /// Out-of-range indexes are clamped rather than rejected: with 3 items, 10 reads index 2
        /// and -4 reads index 0.
        /// </summary>
        public object this[int index]
        {
            get
            {
                if (index >= List.Count)
                {
                    index = List.Count - 1;
                }
                if (index < 0)
                {
                    index = 0;
                }
                return List[index];
            }
        }
        /// <summary>
        /// List.Contains matches by Equals.
        /// </summary>
        public bool Contains(object obj)
        {
            bool contains = false;
            if(List.Contains(obj))
            {
                contains = true;
            }
            return contains;
        }
        /// <summary>
        /// Selection sort: each pass finds the smallest value (largest when descending), moves that
        /// item to tmpList and removes it, until List is empty; then everything is added back in
        /// picked order. Example with values 3,1,2 ascending: the passes pick 1, then 2, then 3.
        /// Only int/long values (through Convert.ToInt32) and strings are compared, judged by the
        /// current candidate's value. With null or any other type the candidate is kept, so such
        /// items come out in their current order.
        /// </summary>
        public void Sort(string ColumnName, bool Asscending = true)
        {
            object item1 = null, item2 = null, item1Value = null, item2Value = null;
            PropertyInfo propInfo1 = null, propInfo2 = null;
            int j, imin;
            TmpCollection tmpList = new TmpCollection();

            try
            {
            while (List.Count > 0)
            {
                imin = 0;
                for (j = 1; j < List.Count; j++)
                {
                    item1 = List[imin];
                    item2 = List[j];
                    propInfo1 = item1.GetType().GetProperty(ColumnName);
                    propInfo2 = item2.GetType().GetProperty(ColumnName);
                    item1Value = propInfo1.GetValue(item1, null);
                    item2Value = propInfo2.GetValue(item2, null);
                    if (item1Value is int || item1Value is long)
                    {
                        if (Convert.ToInt32(item1Value) > Convert.ToInt32(item2Value) && Asscending != false || Convert.ToInt32(item1Value) < Convert.ToInt32(item2Value) && Asscending == false)
                        {
                            imin = j;
                        }
                    }
                    if (item1Value is string)
                    {
                        if (string.Compare(item1Value.ToString(), item2Value.ToString()) > 0 && Asscending != false || string.Compare(item1Value.ToString(), item2Value.ToString()) < 0 && Asscending == false)
                        {
                            imin = j;
                        }
                    }
                }
                // The item at imin is taken out by position, without the removal hooks.
                tmpList.Add(List[imin]);
                // Removing through InnerList skips OnRemoveComplete, so the item is not disposed
                // while it waits in tmpList.
                InnerList.RemoveAt(imin);
            }
            }
            finally
            {
                // Runs even if a property lookup throws; already picked items are then appended
                // after those still in List. Adding through List rather than Add raises no
                // ObjectAdded or CollectionChanged.
                foreach (var item in tmpList)
                {
                    List.Add(item);
                }
                // CollectionBase.Clear does not call OnRemoveComplete, so clearing tmpList leaves
                // the moved items undisposed; Dispose then unregisters the temporary collection.
                tmpList.Clear();
                tmpList.Dispose();
            }
            Logika.OnPropertyValueChanged();
        }
        /// <summary>
        /// Searches the item's public members for the first with a true Ordering flag; if none is
        /// found, orderingColumn stays null and the other overload returns without change.
        /// </summary>
        public void Move(object Item, MoveItemEnum Direction = MoveItemEnum.MoveLeft, bool AutoSort = true)
        {
            object item = Item;
            MemberInfo[] members = item.GetType().GetMembers();
            string orderingColumn = null;
            object[] attrib;
            foreach (MemberInfo memberInfo in members)
            {
                attrib = memberInfo.GetCustomAttributes(true);
                foreach (var atr in attrib)
                {
                    OrderingAttribute tmpAtribut = atr as OrderingAttribute;
                    if (tmpAtribut != null && tmpAtribut.Ordering)
                    {
                        orderingColumn = memberInfo.Name;
                        break;
                    }
                }
                if (orderingColumn != null)
                {
                    break;
                }
            }
            Move(Item, orderingColumn, Direction, AutoSort);
        }
        /// <summary>
        /// Ordering values are treated as a 1-based sequence and an item moves by swapping values
        /// with its neighbour. Example: in five items, an item with 3 moving left finds the one
        /// with 2; they become 2 and 3, then the collection is sorted.
        /// </summary>
        public void Move(object Item, string PropertyName, MoveItemEnum Direction = MoveItemEnum.MoveLeft, bool AutoSort = true)
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();
            object item = Item;
            string orderingColumnPropertyName = PropertyName;
            // Returns silently when there is no column name, no such property, or a value that is
            // neither int nor long.
            if (orderingColumnPropertyName == null) return;
            PropertyInfo orderingPropertyInfo = item.GetType().GetProperty(orderingColumnPropertyName);
            if (orderingPropertyInfo == null) return;
            object propertyValue = orderingPropertyInfo.GetValue(item, null);
            if (!(propertyValue is int) && !(propertyValue is long)) return;
            int orderingValue = Convert.ToInt32(propertyValue);
            // A left/up move needs a value above 1, since the first position has no left
            // neighbour.
            if (orderingValue > 1)
            {
                if (Direction == MoveItemEnum.MoveLeft || Direction == MoveItemEnum.MoveUp)
                {
                    foreach (object items in this)
                    {
                        propertyValue = orderingPropertyInfo.GetValue(items, null);
                        if (Convert.ToInt32(propertyValue) == orderingValue - 1)
                        {
                            orderingPropertyInfo.SetValue(item, orderingValue - 1, null);
                            orderingPropertyInfo.SetValue(items, orderingValue, null);
                            if (AutoSort)
                            {
                                this.Sort(orderingColumnPropertyName);
                            }
                            break;
                        }
                    }
                }
            }

            // A right/down move needs a value below Count; with 5 items, value 5 cannot move
            // right.
            if (orderingValue < this.Count)
            {
                if (Direction == MoveItemEnum.MoveRight || Direction == MoveItemEnum.MoveDown)
                {

                    foreach (object items in this)
                    {
                        propertyValue = orderingPropertyInfo.GetValue(items, null);
                        if (Convert.ToInt32(propertyValue) == orderingValue + 1)
                        {
                            orderingPropertyInfo.SetValue(item, orderingValue + 1, null);
                            orderingPropertyInfo.SetValue(items, orderingValue, null);
                            if (AutoSort)
                            {
                                this.Sort(orderingColumnPropertyName);
                            }
                            break;
                        }
                    }
                }
            }
            // With AutoSort the notification comes from Sort, so it is raised only when a
            // neighbour was found; without AutoSort it is raised even if nothing moved.
            if (!AutoSort)
            {
                Logika.OnPropertyValueChanged();
            }
            timer.Stop();
        }

        /// <summary>
        /// The array is sized to all child items, but entries are filled and numbered from 1 only
        /// for non-null values, so skipped items leave nulls at the end: "A", null, "B" gives ["1:
        /// A", "2: B", null].
        /// </summary>
        public string[] GetIndexedColumn(string ColumnName)
        {
            int i = 0;
            string[] collectionList = new string[ChildObjects.Count];
            PropertyInfo propInfo;
            object propValue;

            foreach (var item in ChildObjects)
            {
                propInfo = item.GetType().GetProperty(ColumnName);
                propValue = propInfo.GetValue(item, null);
                if(propValue != null)
                {
                    collectionList[i] = (i + 1).ToString() + ": " + propValue;
                    i++;
                }
            }
            return collectionList;
        }

        /// <summary>
        /// Entries read "Id: value" and are packed from the front; items with a null id leave
        /// trailing null slots.
        /// </summary>
        public string[] GetIdentifiedColumn<T>(string valueColumnName, List<T> list, string idColumnName = "Id")
        {
            int i = 0;
            string[] collectionList = new string[list.Count];
            object propId, propValue;

            foreach (var item in list)
            {
                propId = Logika.GetPropertyValue(item, idColumnName);
                propValue = Logika.GetPropertyValue(item, valueColumnName);
                if (propId != null)
                {
                    collectionList[i] = propId.ToString() + ": " + propValue.ToString();
                    i++;
                }
            }
            return collectionList;
        }

        /// <summary>
        /// Same as the list overload, but over ChildObjects.
        /// </summary>
        public string[] GetIdentifiedColumn<T>(string valueColumnName, string idColumnName = "Id")
        {
            int i = 0;
            string[] collectionList = new string[ChildObjects.Count];
            object propId, propValue;

            foreach (var item in ChildObjects)
            {
                propId = Logika.GetPropertyValue(item, idColumnName);
                propValue = Logika.GetPropertyValue(item, valueColumnName);
                if (propId != null)
                {
                    collectionList[i] = propId.ToString() + ": " + propValue.ToString();
                    i++;
                }
            }
            return collectionList;
        }

        /// <summary>
        /// The excluded property's value is cast to bool. Results are collected in a List, so
        /// unlike the array versions the result has no empty slots.
        /// </summary>
        public string[] GetIdentifiedColumnWithoutExcludedItems<T>(string valueColumnName, string idColumnName = "Id", string excludedColumnName = "Excluded")
        {
            List<string> list = new List<string>();
            object propId, propValue;
            bool propExcluded;

            foreach (var item in ChildObjects)
            {
                propId = Logika.GetPropertyValue(item, idColumnName);
                propValue = Logika.GetPropertyValue(item, valueColumnName);
                propExcluded = (bool)Logika.GetPropertyValue(item, excludedColumnName);
                if (propId != null && !propExcluded)
                {
                    list.Add(propId.ToString() + ": " + propValue.ToString());
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The first item whose true PrimaryKey member matches by string form is returned, so 5
        /// matches "5". An item with no such member never matches.
        /// </summary>
        public object Find(object PrimaryKeyValue)
        {
            foreach (var item in this)
            {
                object o = item;
                MemberInfo[] members = o.GetType().GetMembers();
                foreach (var memberInfo in members)
                {
                    object[] attrib = memberInfo.GetCustomAttributes(true);
                    foreach (var atr in attrib)
                    {
                        PrimaryKeyAttribute tmpAtribut = atr as PrimaryKeyAttribute;
                        if (tmpAtribut != null && tmpAtribut.PrimaryKey)
                        {
                            PropertyInfo prop = o.GetType().GetProperty(memberInfo.Name);
                            var value = prop.GetValue(o, null);
                            if (value.ToString() == PrimaryKeyValue.ToString())
                            {
                                return item;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Matches on the string form of the named property and returns the first hit, or null.
        /// </summary>
        public object Find(string ColumnName, object ColumnValue)
        {
            foreach (var item in this)
            {
                object o = item;
                PropertyInfo prop = o.GetType().GetProperty(ColumnName);
                object value = prop.GetValue(o, null);
                if (value.ToString() == ColumnValue.ToString())
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Names and values are paired by position and compared with object.Equals, so types must
        /// agree: int 5 does not equal long 5. An empty name array makes the first item match.
        /// </summary>
        public object Find(string[] ColumnNames, object[] ColumnValues)
        {
            foreach (var item in this)
            {
                object o = item;
                bool allMatch = true;
                int i = 0;
                foreach (var ColumnName in ColumnNames)
                {
                    PropertyInfo prop = o.GetType().GetProperty(ColumnName);
                    object value = prop.GetValue(o, null);
                    if (!object.Equals(value, ColumnValues[i++]))
                    {
                        allMatch = false;
                        break;
                    }
                }
                if (allMatch)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// The Id value is unboxed as int, so it must be an int; items whose Id is null are
        /// skipped.
        /// </summary>
        public virtual object Find(int Id)
        {
            foreach (var item in this)
            {
                PropertyInfo prop = item.GetType().GetProperty("Id");
                object value = prop.GetValue(item, null);
                if (value != null)
                {
                    if ((int)value == Id)
                    {
                        return item;
                    }
                }
            }
            return null;
        }



        //EventHandleri
        #region EventHandleri
        public event EventHandler ObjectAdded;
        /// <summary>
        /// Each of the three instance events is suppressed while a project is loading or while its
        /// own flag is off.
        /// </summary>
        private void OnObjectAdded(object o)
        {
            if (ObjectAdded != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading && ObjectAddedEventEnable)
            {
                CollectionEventArgs args = new CollectionEventArgs();
                args.o = o;
                ObjectAdded(this, args);  // Notify everybody
            }
        }
        public event EventHandler ObjectRemoved;
        private void OnObjectRemoved(object o)
        {
            if (ObjectRemoved != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading && ObjectRemovedEventEnable)
            {
                CollectionEventArgs args = new CollectionEventArgs();
                args.o = o;
                ObjectRemoved(this, args);  // Notify everybody
            }
        }
        public event EventHandler CollectionChanged;
        private void OnCollectionChanged()
        {
            if (CollectionChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading && CollectionChangedEventEnable)
            {
                CollectionChanged(this, null);  // Notify everybody
            }
        }
        /// <summary>
        /// Static, so one subscription hears every collection; sender tells which one raised it.
        /// </summary>
        public static event EventHandler ZonaErrorListChanged;
        protected void OnZonaErrorListChanged()
        {
            if (ZonaErrorListChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading)
            {
                ZonaErrorListChanged(this, null);  // Notify everybody
            }
        }
        #endregion
    }
    /// <summary>
    /// Holding area for Sort; pointing ChildObject at itself lets the column helpers read its own
    /// items.
    /// </summary>
    class TmpCollection : Collection
    {
        public TmpCollection()
        {
            ChildObject = this;
        }
        public override void Dispose()
        {
            SharedGlobals.Instance.CollectionList.Remove(this);
        }
        /// <summary>
        /// Adds a plain new object through the base Add, so the usual events follow.
        /// </summary>
        public override void Add()
        {
            object o = new object();
            base.Add(o);
        }
        public override void Add(object o)
        {
            base.Add(o);
        }
        /// <summary>
        /// Hides the base indexer but forwards to it, so out-of-range indexes are clamped the same
        /// way.
        /// </summary>
        public new object this[int index]
        {
            get
            {
                return base[index];
            }
        }
    }
}
