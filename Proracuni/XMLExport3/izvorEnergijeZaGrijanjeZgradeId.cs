/*
 * Carries a single string serialized as its element's text content.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class izvorEnergijeZaGrijanjeZgradeId
    {
		[XmlText()]
		public string Value { get; set; }
    }
}
