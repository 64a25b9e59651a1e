/*
 * A single string mapped to the element's text by XmlSerializer.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class nacinHladjenjaZgradeId
    {
		[XmlText()]
		public string Value { get; set; }
    }
}
