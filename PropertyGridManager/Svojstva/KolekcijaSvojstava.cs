/*
 * Tree node that holds child nodes: a nested object, a collection item or a category group.
 * GridHelper fills ListaSvojstva and KategorijeSvojstva and sets IsCategory and CategoryName while
 * categorising. This class adds converter text for expandable values and opens a UI type editor on
 * request. It also re-raises Browsable_Changed from itself and its direct children as
 * Collection_Browsable_Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace PropertyGridManager.Svojstva
{
    public class KolekcijaSvojstava : AbstractSvojstvo
    {
        public KolekcijaSvojstava()
        {
        }

        public KolekcijaSvojstava(string naziv)
        {
            this.Naziv = naziv;
        }

        /// <summary>
        /// Subscribes only the children present now; children added later and grandchildren are not
        /// covered. Each call adds one more subscription, so the event is raised once per call
        /// until matched by UnSubscribeEvents.
        /// </summary>
        public void SubscribeEvents()
        {
            this.Atributi.Browsable_Changed += new EventHandler(Kolekcija_Browsable_Changed);
            subscribeToAllChildren();
        }

        public void UnSubscribeEvents()
        {
            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            this.Atributi.Browsable_Changed -= new EventHandler(Kolekcija_Browsable_Changed);
            unSubscribeFromAllChildren();
        }

        private List<AbstractSvojstvo> _listaSvojstva = null;

        /// <summary>
        /// Created on first read, so it is never null unless null is assigned. GridHelper replaces
        /// the list when grouping categories.
        /// </summary>
        public List<AbstractSvojstvo> ListaSvojstva
        {
            get
            {
                if (_listaSvojstva == null)
                    _listaSvojstva = new List<AbstractSvojstvo>();

                return _listaSvojstva;
            }
            set { _listaSvojstva = value; }
        }

        private string _vrijednostKolekcije = null;

        public string VrijednostKolekcije
        {
            get
            {
                return _vrijednostKolekcije;
            }
            set
            {
                _vrijednostKolekcije = value;
            }
        }

        /// <summary>
        /// ovdje se puni hashtable sa mogucim kategorijama i Kolekcija svojstava koja ih sadrzi
        /// </summary>
        private Dictionary<string, KolekcijaSvojstava> _kategorijeSvojstva = null;

        /// <summary>
        /// Stays null until GridHelper categorises this node. Afterwards it is empty unless two or
        /// more categories were found.
        /// </summary>
        public Dictionary<string, KolekcijaSvojstava> KategorijeSvojstva
        {
            get
            {
                return _kategorijeSvojstva;
            }
            set
            {
                _kategorijeSvojstva = value;
            }
        }

        private bool _isCategory = false;

        public bool IsCategory
        {
            get
            {
                return _isCategory;
            }
            set
            {
                _isCategory = value;
            }
        }

        private string _categoryName = null;

        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }

        private PropertyDescriptor _propertyDescriptor = null;

        public PropertyDescriptor PropertyDescriptor
        {
            get
            {
                return _propertyDescriptor;
            }
            set
            {
                _propertyDescriptor = value;
            }
        }


        private void subscribeToAllChildren()
        {
            for (int i = 0; i < ListaSvojstva.Count; i++)
            {
                PropertyGridManager.Svojstva.AbstractSvojstvo svojstvo = ListaSvojstva[i];
                svojstvo.Atributi.Browsable_Changed += new EventHandler(Kolekcija_Browsable_Changed);
            }
        }

        private void unSubscribeFromAllChildren()
        {
            for (int i = 0; i < ListaSvojstva.Count; i++)
            {
                PropertyGridManager.Svojstva.AbstractSvojstvo svojstvo = ListaSvojstva[i];
                svojstvo.Atributi.Browsable_Changed -= new EventHandler(Kolekcija_Browsable_Changed);
            }
        }

        /// <summary>
        /// Needs PropertyInfo to be set. For an attribute of exactly TypeConverterAttribute, it
        /// records the converter's type name. If Type.GetType resolves that name to an
        /// ExpandableObjectConverter, it stores the value's string form, using ParentObject as the
        /// context Instance. A failed conversion leaves VrijednostKolekcije unchanged.
        /// </summary>
        public void DodajAtributeKolekciji()
        {
            foreach (Attribute att in PropertyInfo.GetCustomAttributes(true))
            {
                if (att.GetType() == typeof(TypeConverterAttribute))
                {
                    TypeConverterAttribute converterAttribute = att as TypeConverterAttribute;
                    //ovdje nek ostane Atributi jer sada pripadaju parentu od kojeg je klasa i izveden abstract
                    this.Atributi.TypeConverterName = converterAttribute.ConverterTypeName;
                    TypeConverter converter = (TypeConverter)Activator.CreateInstance(Type.GetType(this.Atributi.TypeConverterName));
                    if (converter is System.ComponentModel.ExpandableObjectConverter)
                    {
                        TypeDescriptionContext context = new TypeDescriptionContext();
                        context.Instance = this.ParentObject;
                        try
                        {
                            this.VrijednostKolekcije = (string)converter.ConvertTo(context, null, this.Vrijednost, typeof(string));
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the editor named by UiTypeEditorName and passes it the current value,
        /// ParentObject as the context Instance, and no service provider. The value EditValue
        /// returns is not stored, so only changes made to the object itself remain.
        /// </summary>
        public void ButtonDodatno_Click(object sender, EventArgs e)
        {
            UITypeEditor editor = (UITypeEditor)Activator.CreateInstance(Type.GetType(UiTypeEditorName));

            TypeDescriptionContext context = new TypeDescriptionContext();
            context.Instance = this.ParentObject;

            editor.EditValue(context, null, Vrijednost);
        }

        #region events
        /// <summary>
        /// Forwards the original sender, so listeners can tell which node changed, with null event
        /// args.
        /// </summary>
        private void Kolekcija_Browsable_Changed(object sender, EventArgs e)
        {
            OnCollection_Browsable_Changed(sender, null);
        }

        public event EventHandler Collection_Browsable_Changed;

        protected void OnCollection_Browsable_Changed(object sender, EventArgs e)
        {
            if (Collection_Browsable_Changed != null)
                this.Collection_Browsable_Changed(sender, e);
        }
        #endregion
    }
}
