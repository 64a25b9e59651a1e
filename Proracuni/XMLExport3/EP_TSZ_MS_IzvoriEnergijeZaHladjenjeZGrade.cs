/*
 * Has the same shape as EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade: four lists serialized as
 * repeated child elements under one parent. Three of the lists go through wrapper classes whose
 * Value becomes the child's text.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3 
{

    public class EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade
    {
        /// <summary>
        /// With two items in this list and one in itemId, the output has two id elements and one
        /// itemId element. XmlSerializer neither pairs nor pads them, so any matching by position
        /// is up to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid> EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid { get; set; }

        [System.Xml.Serialization.XmlElement("itemId")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId> EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId { get; set; }

        [System.Xml.Serialization.XmlElement("izvorEnergijeZaHladjenjeZgradeId")]
        public List<izvorEnergijeZaHladjenjeZgradeId> izvorEnergijeZaHladjenjeZgradeId { get; set; }

        /// <summary>
        /// vrijednostSlobodnogUnosa shares its element name with the sibling classes. There is no
        /// clash, because each one appears inside a different parent element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("vrijednostSlobodnogUnosa")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa> EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa { get; set; }
    }

    public class EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
