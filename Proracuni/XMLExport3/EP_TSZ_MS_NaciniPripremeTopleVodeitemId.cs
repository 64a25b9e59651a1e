/*
 * Holds one string that XmlSerializer writes as an element's text content.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class EP_TSZ_MS_NaciniPripremeTopleVodeitemId
    {
		[XmlText()]
		public string Value { get; set; }
    }
}
