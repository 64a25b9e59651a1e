/*
 * Wraps one string that becomes the text of its XML element.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class EP_TSZ_MS_VrsteVentilacijeitemId
    {
		[XmlText()]
		public string Value { get; set; }
    }
}
