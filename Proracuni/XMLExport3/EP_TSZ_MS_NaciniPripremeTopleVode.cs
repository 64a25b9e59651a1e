/*
 * Has the same three-list shape as the other Nacini classes and is used inside
 * EP_TermotehnickiSustavZgrade. The id and itemId wrappers write their Value as element text.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3 
{
    public class EP_TSZ_MS_NaciniPripremeTopleVode
    {
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_TSZ_MS_NaciniPripremeTopleVodeid> EP_TSZ_MS_NaciniPripremeTopleVodeid { get; set; }

        [System.Xml.Serialization.XmlElement("itemId")]
        public List<EP_TSZ_MS_NaciniPripremeTopleVodeitemId> EP_TSZ_MS_NaciniPripremeTopleVodeitemId { get; set; }

        /// <summary>
        /// The element name is the same as the property and item type name,
        /// nacinPripremeTopleVodeId, so only the XmlElement string fixes the name that is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("nacinPripremeTopleVodeId")]
        public List<nacinPripremeTopleVodeId> nacinPripremeTopleVodeId { get; set; }
    }

    public class EP_TSZ_MS_NaciniPripremeTopleVodeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_TSZ_MS_NaciniPripremeTopleVodeitemId
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }
}
