/*
 * Mirrors EP_TSZ_MS_NaciniGrijanjaZgrade: id and itemId lists of text wrappers plus a
 * nacinHladjenjaZgradeId list, each item written as one child element of the parent.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3
{

    /// <summary>
    /// When reading XML, XmlSerializer skips any child element whose name matches none of these
    /// three XmlElement names. That content is lost on a round trip.
    /// </summary>
    public class EP_TSZ_MS_NaciniHladjenjaZgrade
    {
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_TSZ_MS_NaciniHladjenjaZgradeid> EP_TSZ_MS_NaciniHladjenjaZgradeid { get; set; }

        [System.Xml.Serialization.XmlElement("itemId")]
        public List<EP_TSZ_MS_NaciniHladjenjaZgradeitemId> EP_TSZ_MS_NaciniHladjenjaZgradeitemId { get; set; }

        [System.Xml.Serialization.XmlElement("nacinHladjenjaZgradeId")]
        public List<nacinHladjenjaZgradeId> nacinHladjenjaZgradeId { get; set; }
    }

    public class EP_TSZ_MS_NaciniHladjenjaZgradeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_TSZ_MS_NaciniHladjenjaZgradeitemId
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
