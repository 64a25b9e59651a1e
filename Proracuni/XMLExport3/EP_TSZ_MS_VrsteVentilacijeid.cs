/*
 * A single string, serialized as the element's inner text, nothing else.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class EP_TSZ_MS_VrsteVentilacijeid
    {
		[XmlText()]
		public string Value { get; set; }
    }
}
