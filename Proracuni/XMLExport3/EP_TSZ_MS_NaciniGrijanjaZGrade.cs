/*
 * Defines one parent element with three lists of children. The id and itemId lists go through
 * text-only wrapper classes, and nacinGrijanjaZgradeId items go through their own type.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3
{

    public class EP_TSZ_MS_NaciniGrijanjaZgrade
    {
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_TSZ_MS_NaciniGrijanjaZgradeid> EP_TSZ_MS_NaciniGrijanjaZgradeid { get; set; }

        [System.Xml.Serialization.XmlElement("itemId")]
        public List<EP_TSZ_MS_NaciniGrijanjaZgradeitemId> EP_TSZ_MS_NaciniGrijanjaZgradeitemId { get; set; }

        /// <summary>
        /// This class has no vrijednostSlobodnogUnosa list, so such child elements are neither
        /// written nor read here.
        /// </summary>
        [System.Xml.Serialization.XmlElement("nacinGrijanjaZgradeId")]
        public List<nacinGrijanjaZgradeId> nacinGrijanjaZgradeId { get; set; }
    }

    public class EP_TSZ_MS_NaciniGrijanjaZgradeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_TSZ_MS_NaciniGrijanjaZgradeitemId
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
