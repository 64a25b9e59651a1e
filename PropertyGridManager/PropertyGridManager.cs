/*
 * Builds a tree of property nodes that describes an object for display in a property grid, and
 * keeps that tree current. Assigning KIPropertyGridObject empties the root KolekcijaSvojstava and
 * calls AnalizirajObjekt. AnalizirajObjekt reads the object by reflection or through its type
 * descriptors, turns each value into a typed node, recurses into nested objects and collections,
 * and then groups each level's nodes by category. RefreshValues later re-reads leaf values through
 * each node's stored PropertyInfo and ParentObject without rebuilding the tree, and
 * getObjectParents searches the built tree for the path to a value. The razine counter and
 * parentsKonacna are instance state shared by these recursive calls, and TypeDescriptionContext
 * carries the Instance that converters and editors receive.
 */
using Basics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;

namespace PropertyGridManager
{
    public class GridHelper
    {
        /// <summary>
        /// Current recursion depth of AnalizirajObjekt. It goes up on entry and down on exit, so it
        /// is 1 inside the top-level call. Only the plain-object branch compares it with
        /// MAX_RAZINA_DUBINE before descending.
        /// </summary>
        private int razine;

        /// <summary>
        /// Root of the node tree, created on first read of KolekcijaSvojstava. Each new
        /// KIPropertyGridObject clears its list instead of replacing the node, so the same root
        /// instance is kept.
        /// </summary>
        private PropertyGridManager.Svojstva.KolekcijaSvojstava _kolekcijaSvojstva = null;

        private object _kIPropertyGridObject = null;

        /// <summary>
        /// Public properties of the shown object's runtime type, cached when the object is
        /// assigned.
        /// </summary>
        private PropertyInfo[] _kIGridObjectPropertyInfo;

        /// <summary>
        /// Definira do koliko objekata unutar objekata se može recursivno ići da se program ne napuni podacima u nedogled ako postoji recursivna referenca objekta
        /// </summary>
        private const int MAX_RAZINA_DUBINE = 7;

        /// <summary>
        /// Result slot for getObjectParents, written by findParentsRecursive each time a match is
        /// found, so the caller gets the last match in traversal order.
        /// </summary>
        private List<Svojstva.KolekcijaSvojstava> parentsKonacna;

        /// <summary>
        /// The tree stays empty until KIPropertyGridObject is assigned.
        /// </summary>
        public GridHelper()
        {
        }

        /// <summary>
        /// Goes through the property setter, so the whole object is analysed during construction.
        /// </summary>
        public GridHelper(object KIPropertyGridObject)
        {
            this.KIPropertyGridObject = KIPropertyGridObject;
        }

        /// <summary>
        /// Never returns null, because the root node is created lazily.
        /// </summary>
        public Svojstva.KolekcijaSvojstava KolekcijaSvojstava
        {
            get
            {
                if (_kolekcijaSvojstva == null)
                    _kolekcijaSvojstva = new PropertyGridManager.Svojstva.KolekcijaSvojstava();

                return _kolekcijaSvojstva;
            }
        }

        public object KIPropertyGridObject
        {
            get
            {
                return _kIPropertyGridObject;
            }
            // Rebuilds the tree from scratch: the root list is emptied and the root's value is set
            // before analysis starts. Assigning null leaves an empty root and keeps the
            // KIGridObjectPropertyInfo cached for the previous object.
            set
            {
                _kIPropertyGridObject = value;
                KolekcijaSvojstava.ListaSvojstva.Clear();
                KolekcijaSvojstava.Vrijednost = value;
                if (_kIPropertyGridObject != null)
                {
                    KIGridObjectPropertyInfo = _kIPropertyGridObject.GetType().GetProperties();
                    // No countdown argument is passed, so the top level starts at -1, meaning no
                    // loop limit is active.
                    AnalizirajObjekt(_kIPropertyGridObject, KolekcijaSvojstava);
                }
            }
        }

        public PropertyInfo[] KIGridObjectPropertyInfo
        {
            get
            {
                return _kIGridObjectPropertyInfo;
            }
            set
            {
                _kIGridObjectPropertyInfo = value;
            }
        }

        /// <summary>
        /// Fills collectionOfProperties with one entry per shown member and recurses into nested
        /// objects. infinityLoopCountdown is a countdown of levels still allowed below a
        /// self-referencing pair: -1 means no limit is active, 0 stops recursion, and a positive
        /// value shrinks by one per level.
        /// </summary>
        private void AnalizirajObjekt(object objectToAnalyze, Svojstva.KolekcijaSvojstava collectionOfProperties, int infinityLoopCountdown = -1)
        {
            // Raised even when the input is null, so the decrement at the end stays balanced.
            razine++;

            // ovo je dobiti tip inicijalnog objekta koji je prisplijen metodi
            if (objectToAnalyze != null)
            {
                Type objectTypeToAnalyze = objectToAnalyze.GetType();

                // This test comes before the Basics.Collection and ICustomTypeDescriptor tests, so
                // a GridSpecificCollection is always filled through its descriptors even where it
                // would also match a later test.
                if (objectToAnalyze is GridSpecificCollection)
                {
                    collectionOfProperties = popuniKolekcijuSPropertyDescriptorCollection(collectionOfProperties, objectToAnalyze);
                }
                else if (objectToAnalyze is Basics.Collection)
                {
                    PropertyDescriptorCollection pc = null;

                    // Looks up a public parameterless GetProperties on the collection's runtime
                    // type. When there is none, the items get no name or descriptor here.
                    MethodInfo mi = objectTypeToAnalyze.GetMethod("GetProperties", new Type[] { });
                    if (mi != null)
                    {
                        object[] parameterValues = null;

                        pc = (PropertyDescriptorCollection)mi.Invoke(objectToAnalyze, parameterValues);
                    }

                    // Each non-null item becomes its own KolekcijaSvojstava node and is analysed
                    // recursively with no countdown. Null items are skipped but still use up their
                    // index, so descriptor i always pairs with item i.
                    for (int i = 0; i < ((Basics.Collection)objectToAnalyze).Count; i++)
                    {
                        object newObject = ((Basics.Collection)objectToAnalyze)[i];

                        if (newObject != null)
                        {
                            Svojstva.AbstractSvojstvo newProperty = new Svojstva.KolekcijaSvojstava();
                            if (pc != null && pc.Count > 0)
                            {
                                // When there are fewer descriptors than items, the surplus items
                                // reuse the last descriptor. With 3 descriptors and item 5, index
                                // 2 is used. No descriptors at all count as no GetProperties.
                                int iCopy = i;
                                while (pc.Count - 1 < iCopy)
                                {
                                    iCopy--;
                                }

                                newProperty.Naziv = pc[iCopy].DisplayName;
                                ((Svojstva.KolekcijaSvojstava)newProperty).PropertyDescriptor = pc[iCopy];
                            }

                            // Stores the container's type on the item node, not the item's own
                            // type.
                            newProperty.TipObjekta = objectToAnalyze.GetType();
                            newProperty.Vrijednost = newObject;
                            collectionOfProperties.ListaSvojstva.Add(newProperty);

                            // This recursion is not limited by MAX_RAZINA_DUBINE, but razine still
                            // rises and so counts toward the depth check in deeper plain-object
                            // levels.
                            AnalizirajObjekt(newObject, (Svojstva.KolekcijaSvojstava)newProperty);
                        }
                    }
                }
                else if (objectToAnalyze is ICustomTypeDescriptor)
                {
                    // Descriptors come from the object itself, and propertyInfo comes from plain
                    // reflection on its type. The two are used separately below.
                    PropertyDescriptorCollection propertyDescriptorCollection = ((ICustomTypeDescriptor)objectToAnalyze).GetProperties();
                    PropertyInfo[] propertyInfo = objectTypeToAnalyze.GetProperties();

                    // if property descriptor is collection
                    if (objectToAnalyze is ICollection && propertyDescriptorCollection != null)
                    {
                        // A self-describing ICollection goes to the dictionary filler, which
                        // produces entries only for Dictionary<int, double>.
                        collectionOfProperties = popuniKolekcijuSPropertyDescriptorCollectionDictionary(collectionOfProperties, objectToAnalyze);
                    }
                    else
                    {
                        // Only public properties whose value is an IList add nodes; the other
                        // properties of a self-describing object are not listed. For each list
                        // element z, the descriptor at the same index z names the node, and z
                        // restarts at 0 for every list property.
                        for (int i = 0; i < propertyInfo.Length; i++)
                        {
                            object propertyValue = propertyInfo[i].GetValue(objectToAnalyze, null);
                            if (propertyValue is IList)
                            {
                                for (int z = 0; z < ((IList)propertyValue).Count; z++)
                                {
                                    object newObject = ((IList)propertyValue)[z];

                                    if (newObject != null)
                                    {
                                        Svojstva.AbstractSvojstvo newProperty = new Svojstva.KolekcijaSvojstava();
                                        newProperty.TipObjekta = objectToAnalyze.GetType();
                                        newProperty.Naziv = propertyDescriptorCollection[z].DisplayName;
                                        newProperty.Vrijednost = newObject;
                                        collectionOfProperties.ListaSvojstva.Add(newProperty);

                                        AnalizirajObjekt(newObject, (Svojstva.KolekcijaSvojstava)newProperty);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // dobiti informacije o svim properties objekta koji je poslan ovoj funkciji
                    foreach (PropertyInfo propertyInfo in objectTypeToAnalyze.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                    {
                        // A property named Instance is never listed or followed.
                        if (propertyInfo.Name != "Instance")
                        {
                            // Returns null when the property's value is null, so a null-valued
                            // property gets no node.
                            Svojstva.AbstractSvojstvo newProperty = pretvoriObjektUAbstractSvojstvo(propertyInfo, objectToAnalyze);
                            if (newProperty != null)
                            {
                                newProperty.PropertyInfo = propertyInfo;
                                newProperty.Naziv = propertyInfo.Name;

                                // The node is kept only when DodajAtributeSvojstvu returns true
                                // for this object; otherwise it is dropped.
                                if (newProperty.DodajAtributeSvojstvu(objectToAnalyze))
                                {
                                    // counter is the countdown passed to the recursive call. It
                                    // stays -1 (no limit) unless a back-reference is found or a
                                    // countdown is already running.
                                    int counter = -1;

                                    // Each property starts from the caller's countdown, so
                                    // siblings do not use up each other's levels.
                                    int countdown = infinityLoopCountdown;
                                    // Reads the value again, with the same lookup flags that
                                    // pretvoriObjektUAbstractSvojstvo used.
                                    newProperty.Vrijednost = Basics.ReflectionHelper.GetProperty(
                                                        objectToAnalyze,
                                                        propertyInfo.Name,
                                                        BindingFlags.Public
                                                        | BindingFlags.NonPublic
                                                        | BindingFlags.Instance
                                                        | BindingFlags.Static,
                                                        null);

                                    // Worked trace: if a child holds a property of its parent's
                                    // exact type, counter becomes 2. The child level runs with 2,
                                    // drops it to 1 and passes 1 on. The next level drops it to 0,
                                    // still lists its properties, but expands none of them. Only
                                    // Logika and GridObject values are tested for a
                                    // back-reference, and only when no countdown is running.
                                    if (countdown > 0)
                                    {
                                        countdown--;
                                    }
                                    else if (newProperty.Vrijednost is Logika || newProperty.Vrijednost is GridObject)
                                    {
                                        if (sprijeciBeskonacnost(objectToAnalyze, newProperty.Vrijednost))
                                            counter = 2;
                                    }

                                    // Here TipObjekta is the declared property type, while the
                                    // Basics.Collection branch stores the container's type.
                                    newProperty.TipObjekta = propertyInfo.PropertyType;
                                    // refreshValues later reads the property from ParentObject and
                                    // passes ParentObject to the read-only and browsable checks.
                                    newProperty.ParentObject = objectToAnalyze;
                                    collectionOfProperties.ListaSvojstva.Add(newProperty);

                                    // Zero means the loop limit is used up: the node stays in the
                                    // list but is neither expanded nor given collection
                                    // attributes.
                                    if (countdown != 0)
                                    {
                                        if (countdown > 0)
                                            counter = countdown;

                                        // Only collection nodes are expanded.
                                        // DodajAtributeKolekciji runs before recursion and relies
                                        // on the PropertyInfo set above.
                                        if ((newProperty as Svojstva.KolekcijaSvojstava) != null)
                                        {
                                            ((Svojstva.KolekcijaSvojstava)newProperty).DodajAtributeKolekciji();

                                            // The top-level call runs at razine 1, and nested
                                            // plain objects are expanded only while the current
                                            // level is below 7. So level 7 is the deepest
                                            // analysed, and its collection nodes are listed but
                                            // not opened.
                                            if (razine < MAX_RAZINA_DUBINE)
                                            {
                                                // A property that returns its own owner, compared by
                                                // reference, is listed but not followed.
                                                if (newProperty.Vrijednost != objectToAnalyze)
                                                {
                                                    AnalizirajObjekt(newProperty.Vrijednost, (Svojstva.KolekcijaSvojstava)newProperty, counter);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs at the end of every branch, so each level is grouped once its own children
                // are complete; deeper levels were already grouped by their own calls.
                categorizeProperties(collectionOfProperties);
            }

            razine--;
        }

        /// <summary>
        /// A level is split only when its properties name at least two different categories. With
        /// exactly one category, the dictionary is replaced by an empty one and the list stays
        /// flat; with none, nothing changes.
        /// </summary>
        private void categorizeProperties(Svojstva.KolekcijaSvojstava propertyCollection)
        {
            pretraziKategorije(propertyCollection);
            if (propertyCollection.KategorijeSvojstva.Count == 1)
            {
                propertyCollection.KategorijeSvojstva = new Dictionary<string, Svojstva.KolekcijaSvojstava>();
                return;
            }

            if (propertyCollection.KategorijeSvojstva.Count > 1)
            {
                transferProperties(propertyCollection);
            }
        }

        /// <summary>
        /// Always replaces the dictionary, creating one empty KolekcijaSvojstava per distinct
        /// non-null CategoryAttribute, keyed and named by that category. The properties themselves
        /// are not moved here.
        /// </summary>
        private void pretraziKategorije(Svojstva.KolekcijaSvojstava propertyCollection)
        {
            propertyCollection.KategorijeSvojstva = new Dictionary<string, Svojstva.KolekcijaSvojstava>();

            for (int i = 0; i < propertyCollection.ListaSvojstva.Count; i++)
            {
                Svojstva.AbstractSvojstvo property = propertyCollection.ListaSvojstva[i];

                string category = property.Atributi.CategoryAttribute;
                if (category != null)
                    if (propertyCollection.KategorijeSvojstva.ContainsKey(category) == false)
                    {
                        Svojstva.KolekcijaSvojstava kolekcijaProperty = new PropertyGridManager.Svojstva.KolekcijaSvojstava(category);
                        kolekcijaProperty.CategoryName = category;
                        propertyCollection.KategorijeSvojstva.Add(category, kolekcijaProperty);
                    }
            }
        }

        /// <summary>
        /// Returns the category nodes sorted by Naziv, which for these nodes is the category name
        /// passed to their constructor.
        /// </summary>
        private List<Svojstva.KolekcijaSvojstava> dodajKategorijeUKolekciju(Svojstva.KolekcijaSvojstava propertyCollection)
        {
            List<Svojstva.KolekcijaSvojstava> values = new List<Svojstva.KolekcijaSvojstava>();

            foreach (Svojstva.KolekcijaSvojstava property in propertyCollection.KategorijeSvojstva.Values)
            {
                values.Add(property);
            }

            values.Sort(delegate (Svojstva.KolekcijaSvojstava x, Svojstva.KolekcijaSvojstava y) { return x.Naziv.CompareTo(y.Naziv); });

            return values;
        }

        /// <summary>
        /// Rebuilds the level's list as the category nodes sorted by CategoryName, followed by the
        /// uncategorised properties in their original order. Example: A in category Z, B with no
        /// category and C in category M give M, Z, B, with A inside Z and C inside M.
        /// </summary>
        private void transferProperties(Svojstva.KolekcijaSvojstava propertyCollection)
        {
            // a sada transferiraj atributes iz starog niza u novi
            // jer sada strictno puni samo kategorije u KategorijeSvojstva
            List<Svojstva.AbstractSvojstvo> noCategoryProperties = new List<Svojstva.AbstractSvojstvo>();
            List<Svojstva.AbstractSvojstvo> newPropertyList = new List<Svojstva.AbstractSvojstvo>();

            for (int i = 0; i < propertyCollection.ListaSvojstva.Count; i++)
            {
                Svojstva.AbstractSvojstvo property = propertyCollection.ListaSvojstva[i];
                string category = property.Atributi.CategoryAttribute;
                if (category != null)
                {
                    // The key exists because pretraziKategorije ran on this same list just before.
                    Svojstva.KolekcijaSvojstava kategorijaKolekcija = propertyCollection.KategorijeSvojstva[category];
                    kategorijaKolekcija.ListaSvojstva.Add(property);
                    property.IsInCategory = true;
                    // noCategoryProperties also receives each category node the first time it
                    // appears. A true result means first appearance, so each category enters
                    // newPropertyList exactly once.
                    if (addCategoryToList(noCategoryProperties, kategorijaKolekcija))
                    {
                        newPropertyList.Add(kategorijaKolekcija);
                        kategorijaKolekcija.IsCategory = true;
                    }
                }
                else
                    noCategoryProperties.Add(property);
            }

            // At this point newPropertyList holds only category nodes, so every element can be
            // cast to read CategoryName.
            newPropertyList.Sort(delegate (Svojstva.AbstractSvojstvo x, Svojstva.AbstractSvojstvo y) { return ((x as Svojstva.KolekcijaSvojstava).CategoryName.CompareTo((y as Svojstva.KolekcijaSvojstava).CategoryName)); });

            // Category nodes already placed are skipped through their IsCategory flag. Nested
            // object nodes have that flag false and stay among the uncategorised entries. Null
            // entries are dropped.
            for (int i = 0; i < noCategoryProperties.Count; i++)
            {
                Svojstva.AbstractSvojstvo svojstvoToAdd = noCategoryProperties[i];
                if (svojstvoToAdd != null && !(svojstvoToAdd is Svojstva.KolekcijaSvojstava))
                    newPropertyList.Add(svojstvoToAdd);
                else if ((svojstvoToAdd is Svojstva.KolekcijaSvojstava) && ((svojstvoToAdd as Svojstva.KolekcijaSvojstava).IsCategory == false))
                    newPropertyList.Add(svojstvoToAdd);
            }

            // The old list instance is emptied before the new one replaces it, so any outside
            // reference to the old list sees no items.
            propertyCollection.ListaSvojstva.Clear();
            propertyCollection.ListaSvojstva = newPropertyList;

            prepareCategoriesForUse(propertyCollection);
        }

        /// <summary>
        /// Category nodes are recognised by their null Vrijednost. Each one takes the value, type,
        /// PropertyInfo and ParentObject of the level it groups and is flagged IsCategory. Nested
        /// object nodes already carry a value and are left unchanged.
        /// </summary>
        private void prepareCategoriesForUse(Svojstva.KolekcijaSvojstava propertyCollection)
        {
            for (int i = 0; i < propertyCollection.ListaSvojstva.Count; i++)
                if (propertyCollection.ListaSvojstva[i] is Svojstva.KolekcijaSvojstava)
                {
                    Svojstva.KolekcijaSvojstava collectionOfProperties = propertyCollection.ListaSvojstva[i] as Svojstva.KolekcijaSvojstava;
                    if (collectionOfProperties.Vrijednost == null)
                    {
                        collectionOfProperties.Vrijednost = propertyCollection.Vrijednost;
                        collectionOfProperties.TipObjekta = propertyCollection.TipObjekta;
                        collectionOfProperties.PropertyInfo = propertyCollection.PropertyInfo;
                        collectionOfProperties.ParentObject = propertyCollection.ParentObject;
                        collectionOfProperties.IsCategory = true;
                    }
                }
        }

        /// <summary>
        /// Adds the category node unless a KolekcijaSvojstava with the same CategoryName is already
        /// in the list, and returns whether it was added. Only KolekcijaSvojstava entries are
        /// compared; plain properties in the list are ignored.
        /// </summary>
        private bool addCategoryToList(List<Svojstva.AbstractSvojstvo> newPropertyList, Svojstva.KolekcijaSvojstava kategorijaKolekcija)
        {
            if (newPropertyList.Count == 0)
            {
                newPropertyList.Add(kategorijaKolekcija);
                return true;
            }
            else
            {
                bool doesCategoryAlreadyExist = false;
                for (int i = newPropertyList.Count - 1; i >= 0; i--)
                {
                    Svojstva.AbstractSvojstvo property = newPropertyList[i];
                    if (property is Svojstva.KolekcijaSvojstava)
                    {
                        Svojstva.KolekcijaSvojstava collProperty = property as Svojstva.KolekcijaSvojstava;
                        if (collProperty.CategoryName == kategorijaKolekcija.CategoryName)
                            doesCategoryAlreadyExist = true;
                    }
                }

                if (doesCategoryAlreadyExist == false)
                {
                    // then we dont have that category so a new one is to be added to list
                    newPropertyList.Add(kategorijaKolekcija);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the node type from the property's current value. Null gives null. Collection,
        /// Logika, GridObject and self-describing values give a KolekcijaSvojstava that already
        /// carries the value. Other values map by TypeCode to a typed node, enums take the code of
        /// their underlying integer type, and any other code gives DefaultSvojstvo.
        /// </summary>
        private PropertyGridManager.Svojstva.AbstractSvojstvo pretvoriObjektUAbstractSvojstvo(PropertyInfo propertyInfo, object objectToAnalyze)
        {
            object objectToConvert = Basics.ReflectionHelper.GetProperty(
                                                    objectToAnalyze,
                                                    propertyInfo.Name,
                                                    BindingFlags.Public
                                                    | BindingFlags.NonPublic
                                                    | BindingFlags.Instance
                                                    | BindingFlags.Static,
                                                    null);

            if (objectToConvert != null)
            {
                if (objectToConvert is Basics.Collection || objectToConvert is Logika || objectToConvert is GridObject || objectToConvert is ICustomTypeDescriptor)
                {
                    return new Svojstva.KolekcijaSvojstava(propertyInfo.Name) { Vrijednost = objectToConvert };
                }

                switch (Type.GetTypeCode(objectToConvert.GetType()))
                {
                    case TypeCode.Int16:
                        {
                            return new Svojstva.ShortSvojstvo();
                        }
                    case TypeCode.Int32:
                        {
                            return new Svojstva.IntSvojstvo();
                        }
                    case TypeCode.Int64:
                        {
                            return new Svojstva.LongSvojstvo();
                        }
                    case TypeCode.UInt16:
                        {
                            return new Svojstva.UnsignedShortSvojstvo();
                        }
                    case TypeCode.UInt32:
                        {
                            return new Svojstva.UnsignedIntSvojstvo();
                        }
                    case TypeCode.UInt64:
                        {
                            return new Svojstva.UnsignedLongSvojstvo();
                        }
                    case TypeCode.Char:
                        {
                            return new Svojstva.CharSvojstvo();
                        }
                    case TypeCode.String:
                        {
                            return new Svojstva.StringSvojstvo();
                        }
                    case TypeCode.Boolean:
                        {
                            return new Svojstva.BoolSvojstvo();
                        }
                    case TypeCode.Single:
                        {
                            return new Svojstva.FloatSvojstvo();
                        }
                    case TypeCode.Double:
                        {
                            return new Svojstva.DoubleSvojstvo();
                        }
                    case TypeCode.Decimal:
                        {
                            return new Svojstva.DecimalSvojstvo();
                        }
                    case TypeCode.DateTime:
                        {
                            return new Svojstva.DateTimeSvojstvo();
                        }
                    case TypeCode.Byte:
                        {
                            return new Svojstva.ByteSvojstvo();
                        }
                    case TypeCode.SByte:
                        {
                            return new Svojstva.SignedByteSvojstvo();
                        }
                    default:
                        {
                            return new Svojstva.DefaultSvojstvo();
                        }
                }
            }

            return null;
        }

        /// <summary>
        /// za sada pita samo da li dijete ima u sebi roditelja, a u boljoj verziji bi trebalo provjeravati i prisutnost preduka u ICollection pitanju, ali sada to jos nije implementirano, tako da pazi
        /// kako to radis
        /// </summary>
        private bool sprijeciBeskonacnost(object roditelj, object dijete)
        {
            // Returns true when any public property of the child holds a value whose exact runtime
            // type equals the parent's runtime type; derived types do not match. Example: a parent
            // of type P and a child with a property holding a P give true. Every getter on the
            // child is invoked, and for non-null values twice.
            foreach (PropertyInfo propertyInfo in dijete.GetType().GetProperties())
            {
                if (propertyInfo.GetValue(dijete, null) != null && propertyInfo.GetValue(dijete, null).GetType() == roditelj.GetType())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Updates values in the tree built at the last assignment of KIPropertyGridObject. It adds
        /// and removes no nodes, so structural changes need a new assignment.
        /// </summary>
        public void RefreshValues()
        {
            refreshValues(KolekcijaSvojstava, KIPropertyGridObject);
        }

        /// <summary>
        /// prikazaniObjekt is the value of the node that owns kolekcija, and collection nodes check
        /// their display name against it. Leaves are re-read through PropertyInfo from their
        /// ParentObject; a null reading keeps the old value. Leaves without PropertyInfo, such as
        /// dictionary entries, keep their stored text.
        /// </summary>
        private void refreshValues(Svojstva.KolekcijaSvojstava kolekcija, object prikazaniObjekt)
        {
            for (int z = 0; z < kolekcija.ListaSvojstva.Count; z++)
            {
                Svojstva.AbstractSvojstvo svojstvo = kolekcija.ListaSvojstva[z];
                if (svojstvo is Svojstva.KolekcijaSvojstava)
                {
                    // Children are refreshed before the node's own display-name and visibility
                    // checks.
                    refreshValues((Svojstva.KolekcijaSvojstava)svojstvo, svojstvo.Vrijednost);

                    svojstvo.ProvjeriDisplayName(prikazaniObjekt);

                    if (svojstvo.PropertyInfo != null)
                        svojstvo.ProvjeriReadOnlyBrowsable(svojstvo.ParentObject);
                }
                else
                {
                    if (svojstvo.PropertyInfo != null)
                    {
                        object currentValue = svojstvo.PropertyInfo.GetValue(svojstvo.ParentObject, null);
                        if (currentValue != null)
                        {
                            svojstvo.Vrijednost = currentValue;
                        }

                        svojstvo.ProvjeriReadOnlyBrowsable(svojstvo.ParentObject);
                    }
                }
            }
        }

        #region probna grupa
        /// <summary>
        /// Returns the collection nodes from the top level down to and including the node whose
        /// value is selectedObject by reference, or null when nothing matches. The root itself is
        /// never part of the path, so selecting the root's own object also gives null.
        /// </summary>
        public List<Svojstva.KolekcijaSvojstava> getObjectParents(object selectedObject)
        {
            List<Svojstva.KolekcijaSvojstava> parents = new List<Svojstva.KolekcijaSvojstava>();

            parentsKonacna = new List<Svojstva.KolekcijaSvojstava>();

            findParentsRecursive(selectedObject, KolekcijaSvojstava, parents);

            if (parentsKonacna.Count > 0)
                return parentsKonacna;
            else
                return null;
        }

        /// <summary>
        /// Depth-first walk that keeps the current path in parents, adding a child before
        /// descending and removing it afterwards. The match test sits inside the loop over
        /// children, so a node with no children is never reported. Callers ignore the return value
        /// and keep searching, so later matches overwrite parentsKonacna. Example: root, A, B with
        /// B's value selected and B having children gives A, B.
        /// </summary>
        private List<Svojstva.KolekcijaSvojstava> findParentsRecursive(object selectedObject, Svojstva.KolekcijaSvojstava kolekcija, List<Svojstva.KolekcijaSvojstava> parents)
        {
            foreach (Svojstva.AbstractSvojstvo svojstvo in kolekcija.ListaSvojstva)
            {
                if (kolekcija.Vrijednost == selectedObject)
                {
                    parentsKonacna = new List<Svojstva.KolekcijaSvojstava>(parents);
                    parents.Add(kolekcija);
                    return parents;
                }
                else
                {
                    if (svojstvo is Svojstva.KolekcijaSvojstava)
                    {
                        parents.Add((Svojstva.KolekcijaSvojstava)svojstvo);
                        findParentsRecursive(selectedObject, (Svojstva.KolekcijaSvojstava)svojstvo, parents);
                        parents.Remove((Svojstva.KolekcijaSvojstava)svojstvo);
                        continue;
                    }
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Turns each descriptor z into a string node bound to the GridValue property of item z, so
        /// RefreshValues can re-read it later. The descriptor count drives the loop. Each indexed
        /// item is cast to Basics.Logika and must expose GridValue.
        /// </summary>
        private PropertyGridManager.Svojstva.KolekcijaSvojstava popuniKolekcijuSPropertyDescriptorCollection(Svojstva.KolekcijaSvojstava kolekcijaSvojstava, object objectToAnalyze)
        {
            PropertyDescriptorCollection propertyDescriptorCollection = ((ICustomTypeDescriptor)objectToAnalyze).GetProperties();

            GridSpecificCollection gridCollection = (GridSpecificCollection)objectToAnalyze;

            for (int z = 0; z < propertyDescriptorCollection.Count; z++)
            {
                ((Basics.Logika)gridCollection[z]).EditAttribute("GridValue", "isReadOnly", propertyDescriptorCollection[z].IsReadOnly);

                Svojstva.AbstractSvojstvo svojstvo = new Svojstva.StringSvojstvo();
                svojstvo.Naziv = "GridValue";
                svojstvo.Atributi.DispayName = propertyDescriptorCollection[z].DisplayName;
                svojstvo.PropertyInfo = gridCollection[z].GetType().GetProperty("GridValue");
                svojstvo.PropertyDescriptor = propertyDescriptorCollection[z];
                svojstvo.ParentObject = gridCollection[z];

                svojstvo.Vrijednost = svojstvo.PropertyInfo.GetValue(svojstvo.ParentObject, null);
                svojstvo.Atributi.ReadOnly = propertyDescriptorCollection[z].IsReadOnly;
                svojstvo.Atributi.Browsable = propertyDescriptorCollection[z].IsBrowsable;
                svojstvo.Atributi.DescriptionAttribute = propertyDescriptorCollection[z].Description;
                kolekcijaSvojstava.ListaSvojstva.Add(svojstvo);
            }

            return kolekcijaSvojstava;
        }

        /// <summary>
        /// Produces entries only when the object is a Dictionary&lt;int, double&gt;, which in this
        /// branch means a derived type that also implements ICustomTypeDescriptor. For any other
        /// collection the node stays empty. Values are copied in the dictionary's enumeration order
        /// and paired with descriptors by index.
        /// </summary>
        private PropertyGridManager.Svojstva.KolekcijaSvojstava popuniKolekcijuSPropertyDescriptorCollectionDictionary(Svojstva.KolekcijaSvojstava kolekcijaSvojstava, object objectToAnalyze)
        {
            PropertyDescriptorCollection propertyDescriptorCollection = ((ICustomTypeDescriptor)objectToAnalyze).GetProperties();

            if (objectToAnalyze is Dictionary<int, double>)
            {
                kolekcijaSvojstava.UiTypeEditorName = "";
                Dictionary<int, double> dictionary = (Dictionary<int, double>)objectToAnalyze;
                double[] valuesCopied = new double[dictionary.Values.Count];
                dictionary.Values.CopyTo(valuesCopied, 0);

                for (int z = 0; z < propertyDescriptorCollection.Count; z++)
                {
                    Svojstva.AbstractSvojstvo svojstvo = new Svojstva.StringSvojstvo();
                    svojstvo.Naziv = "DictionaryNoName";
                    svojstvo.Atributi.DispayName = propertyDescriptorCollection[z].DisplayName;
                    // Two decimals as text, using the current culture's separator; for example
                    // 3.14159 becomes 3.14. These entries have no PropertyInfo, so RefreshValues
                    // leaves them unchanged.
                    svojstvo.Vrijednost = String.Format("{0:0.00}", valuesCopied[z]);
                    svojstvo.Atributi.ReadOnly = true;
                    svojstvo.Atributi.Browsable = propertyDescriptorCollection[z].IsBrowsable;
                    svojstvo.Atributi.DescriptionAttribute = propertyDescriptorCollection[z].Description;
                    kolekcijaSvojstava.ListaSvojstva.Add(svojstvo);
                }
            }

            return kolekcijaSvojstava;
        }
    }

    /// <summary>
    /// Minimal ITypeDescriptorContext that only carries Instance. Container, PropertyDescriptor and
    /// every service request return null, and OnComponentChanging always allows the change.
    /// </summary>
    internal class TypeDescriptionContext : ITypeDescriptorContext, System.IServiceProvider
    {
        private object _instance;

        public TypeDescriptionContext()
        {
        }

        #region ITypeDescriptorContext Members

        public IContainer Container
        {
            get { return null; }
        }

        public object Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        public void OnComponentChanged()
        {
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return null; }
        }

        #endregion

        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            return null;
        }

        #endregion

    }
}
