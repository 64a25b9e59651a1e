/*
 * Presents twelve monthly values of type T and a separately stored total as read-only strings in a
 * property grid. MjesecneVrijednostiGeneric holds the value array and a decimal count that picks
 * one of four fixed format patterns. MjesecneVrijednostiConverter shows only the total, with two
 * decimals, as the collapsed text of an expandable grid entry. PropertySorter reorders an object's
 * properties by PropertyOrderAttribute: it pairs each property name with its order in a
 * PropertyOrderPair, sorts those pairs, then sorts the descriptor collection by the resulting
 * names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections;
using System.Globalization;
namespace Basics
{
    /// <summary>
    /// Wraps a caller-supplied array of monthly values. Each month property reads a fixed index, 0
    /// for Sijecanj up to 11 for Prosinac, so the array must be non-null and hold at least twelve
    /// elements before any month is read.
    /// </summary>
    public class MjesecneVrijednostiGeneric<T> : GridObject
    {

        /// <summary>
        /// Holds the constructor's array by reference, not as a copy, so later changes the caller
        /// makes to its elements show up in the month strings.
        /// </summary>
        private T[] _vrijednosti;
        /// <summary>
        /// Not derived from _vrijednosti; it stays default(T) until Ukupno is set from outside.
        /// </summary>
        private T _ukupno;
        /// <summary>
        /// Chooses the format pattern. The values 0, 1 and 2 give that many decimals, and any other
        /// value, negative or above 2, falls to three decimals.
        /// </summary>
        private int _brojDecimala;

        #region Properties
        /// <summary>
        /// Browsable(false) keeps the raw array out of the grid, so only the formatted month
        /// strings appear there.
        /// </summary>
        [Browsable(false)]
        public T[] Vrijednosti
        {
            get { return _vrijednosti; }
        }

        /// <summary>
        /// Hidden from the grid as a row of its own, but MjesecneVrijednostiConverter reads this
        /// value for the collapsed text.
        /// </summary>
        [Browsable(false)]
        public T Ukupno
        {
            get { return _ukupno; }
            set { _ukupno = value; }
        }

        /// <summary>
        /// ReadOnly(true) and the missing setter make each month display-only; values change only
        /// through the underlying array.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec siječanj.")]
        [ReadOnly(true)]
        [DisplayName("Siječanj")]
        public string Sijecanj
        {
            get
            {
                // Example: with _brojDecimala 2 and a double 3.14159 at index 0, the 0.00 pattern
                // yields 3.14 with the current culture's decimal separator. If T does not
                // implement IFormattable, the pattern is ignored and the value's ToString text is
                // shown.
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[0]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[0]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[0]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[0]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec veljaču.")]
        [ReadOnly(true)]
        [DisplayName("Veljača")]
        public string Veljaca
        {
            get
            {
                // Same decimal rule as Sijecanj, applied to index 1.
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[1]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[1]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[1]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[1]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec ožujak.")]
        [ReadOnly(true)]
        [DisplayName("Ožujak")]
        public string Ozujak
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[2]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[2]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[2]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[2]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec travanj.")]
        [ReadOnly(true)]
        [DisplayName("Travanj")]
        public string Travanj
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[3]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[3]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[3]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[3]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec svibanj.")]
        [ReadOnly(true)]
        [DisplayName("Svibanj")]
        public string Svibanj
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[4]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[4]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[4]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[4]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec lipanj.")]
        [ReadOnly(true)]
        [DisplayName("Lipanj")]
        public string Lipanj
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[5]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[5]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[5]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[5]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec srpanj.")]
        [ReadOnly(true)]
        [DisplayName("Srpanj")]
        public string Srpanj
        {
            get
            {
                // Same switch as the other months, reading index 6.
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[6]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[6]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[6]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[6]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec kolovoz.")]
        [ReadOnly(true)]
        [DisplayName("Kolovoz")]
        public string Kolovoz
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[7]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[7]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[7]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[7]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec rujan.")]
        [ReadOnly(true)]
        [DisplayName("Rujan")]
        public string Rujan
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[8]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[8]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[8]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[8]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec listopad.")]
        [ReadOnly(true)]
        [DisplayName("Listopad")]
        public string Listopad
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[9]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[9]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[9]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[9]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec studeni.")]
        [ReadOnly(true)]
        [DisplayName("Studeni")]
        public string Studeni
        {
            get
            {
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[10]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[10]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[10]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[10]);
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("0,000")]
        [Description("Vrijednost za mjesec prosinac.")]
        [ReadOnly(true)]
        [DisplayName("Prosinac")]
        public string Prosinac
        {
            get
            {
                // Index 11 is the highest index any month reads, which is why the array needs
                // twelve elements; a shorter array throws IndexOutOfRangeException only when the
                // grid reads this or another missing month.
                switch (_brojDecimala)
                {
                    case 0:
                        return String.Format("{0:0}", Vrijednosti[11]);
                    case 1:
                        return String.Format("{0:0.0}", Vrijednosti[11]);
                    case 2:
                        return String.Format("{0:0.00}", Vrijednosti[11]);
                    default:
                        return String.Format("{0:0.000}", Vrijednosti[11]);
                }
            }
        }
        #endregion Properties
        /// <summary>
        /// Stores the array without copying or checking it, so a null or short array only fails
        /// when a month property is read. brojDecimala defaults to 2 when omitted.
        /// </summary>
        public MjesecneVrijednostiGeneric(T[] vrijednosti, int brojDecimala = 2)
        {
            _vrijednosti = vrijednosti;
            _brojDecimala = brojDecimala;
        }
  
    }

    #region Converter klasa
    /// <summary>
    /// Klasa za konverziju MjesecneVrijednosti objekta u stringove za prikaz u gridu.
    /// </summary>
    public class MjesecneVrijednostiConverter<T> : ExpandableObjectConverter
    {
        /// <summary>
        /// Ignores destType and the culture argument and always returns the total with two
        /// decimals. String.Format without a provider uses the current culture, not the culture
        /// passed in.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // value must be a MjesecneVrijednostiGeneric with the same T. Otherwise the as cast
            // yields null and reading Ukupno throws NullReferenceException.
            return String.Format("{0:0.00}", (value as MjesecneVrijednostiGeneric<T>).Ukupno);
        }
    }
    #endregion Converter klasa

    #region Sortiranje svojstava
    public class PropertySorter : ExpandableObjectConverter
    {
        // Overrides the GetPropertiesSupported method
        // to use our GetProperties method instead of
        // the base object's method.
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid call GetProperties below, which lets the entry expand
            // into its sorted child properties.
            return true;
        }

        // Overrides the GetProperties method to
        // sort the property names.
        public override PropertyDescriptorCollection GetProperties(
            ITypeDescriptorContext context, object value,
            Attribute[] attributes)
        {

            // Sorts the properties of an object,
            // assuming you don't want to sort by the
            // PropertyDescriptor name.
            PropertyDescriptorCollection pdc
                = TypeDescriptor.GetProperties(value, attributes);

            // A property without PropertyOrderAttribute gets order 0, so it sorts among the
            // attributed ones. Example: A with order 2, B with none and C with order 1 come out B,
            // C, A, and a negative order lands before every unattributed property.
            ArrayList orderedProperties = new ArrayList();
            foreach (PropertyDescriptor pd in pdc)
            {
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];
                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }

            // Perform the actual order using the value PropertyOrderPair classes
            // implementation of IComparable to sort
            orderedProperties.Sort();

            //创建存放排过序名字的ArrayList列表
            ArrayList propertyNames = new ArrayList();

            // Only the names survive into the sort key list; the order numbers have already done
            // their work in the Sort call.
            foreach (PropertyOrderPair pop in orderedProperties)
                propertyNames.Add(pop.Name);

            // PropertyDescriptorCollection.Sort(string[]) puts the named properties first in the
            // given order and returns a new collection. Every descriptor's name is in the list, so
            // the whole collection follows the computed order.
            return pdc.Sort((string[])propertyNames.ToArray(typeof(string)));

        }


    }

    /// <summary>
    /// Restricted to properties. PropertySorter reads it, and a property without it counts as order
    /// 0.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;
        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }
        public int Order
        {
            get { return _order; }
        }
    }

    /// <summary>
    /// Sortable key pairing a property name with its order; PropertySorter builds one for each
    /// descriptor.
    /// </summary>
    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;
        public string Name
        {
            get { return _name; }
        }
        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }
        /// <summary>
        /// Orders ascending by _order and, on ties, by name using culture-sensitive string.Compare.
        /// Comparing with &gt; instead of subtracting keeps extreme orders such as int.MinValue
        /// from overflowing. obj must be a non-null PropertyOrderPair: another type throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            int otherOrder = ((PropertyOrderPair)obj)._order;
            // Example: (Rujan, 1) and (Lipanj, 1) tie on order, so the name comparison puts Lipanj
            // first. (X, 0) against (Y, 5) returns -1 because the other order is larger.
            if (otherOrder == _order)
            {
                string otherName = ((PropertyOrderPair)obj)._name;
                return string.Compare(_name, otherName);
            }
            else if (otherOrder > _order)
                return -1;
            else
                return 1;
        }
    }

    #endregion Sortiranje svojstava
}
