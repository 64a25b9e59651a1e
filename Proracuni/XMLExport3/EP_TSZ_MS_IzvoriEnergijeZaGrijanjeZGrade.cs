/*
 * Defines one parent element made of four lists of child elements. Each list item becomes a
 * sibling child named by its XmlElement, and the three wrapper classes write their Value as that
 * child's text.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3 
{

    public class EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade
    {
        /// <summary>
        /// The element names id, itemId and vrijednostSlobodnogUnosa also appear in the other
        /// EP_TSZ_MS classes, but each class uses its own wrapper types. Changing one wrapper
        /// therefore leaves the other classes untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid> EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid { get; set; }

        [System.Xml.Serialization.XmlElement("itemId")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId> EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId { get; set; }

        /// <summary>
        /// Items in this list are serialized according to the mapping of
        /// izvorEnergijeZaGrijanjeZgradeId itself, not through the wrapper classes below.
        /// </summary>
        [System.Xml.Serialization.XmlElement("izvorEnergijeZaGrijanjeZgradeId")]
        public List<izvorEnergijeZaGrijanjeZgradeId> izvorEnergijeZaGrijanjeZgradeId { get; set; }

        [System.Xml.Serialization.XmlElement("vrijednostSlobodnogUnosa")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa> EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa { get; set; }
    }

    public class EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid
    {
       
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// A null Value still writes the vrijednostSlobodnogUnosa element, empty. That differs from
    /// leaving the item out of the list.
    /// </summary>
    public class EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
