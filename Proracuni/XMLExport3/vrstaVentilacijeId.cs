/*
 * Wraps a string that XmlSerializer writes as the element's own text.
 */
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class vrstaVentilacijeId
    {
        [XmlText()]
        public string Value { get; set; }
    }
}
