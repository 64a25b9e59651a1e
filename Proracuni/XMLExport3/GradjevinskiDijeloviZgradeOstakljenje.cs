/*
 * Maps one record to a single XML element whose fields are all string attributes, with optional
 * text content taken from Value.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class GradjevinskiDijeloviZgradeOstakljenje
    {
		/// <summary>
		/// Attribute values are written exactly as the strings hold them, so any number formatting
		/// has to happen before assignment.
		/// </summary>
		[XmlAttribute("id")]
		public string id { get; set; }
		[XmlAttribute("energetskiPregledId")]
		public string energetskiPregledId { get; set; }
		[XmlAttribute("plostina")]
		public string plostina { get; set; }
		[XmlAttribute("proceljeId")]
		public string proceljeId { get; set; }
		[XmlAttribute("izvedbaOstakljenja")]
		public string izvedbaOstakljenja { get; set; }
		[XmlAttribute("okvirOstakljenja")]
		public string okvirOstakljenja { get; set; }
		[XmlAttribute("zastitaOdSunca")]
		public string zastitaOdSunca { get; set; }
		[XmlAttribute("koeficjent")]
		public string koeficjent { get; set; }
		/// <summary>
		/// Written as the element's inner text, next to the attributes.
		/// </summary>
		[XmlText()]
		public string Value { get; set; }
    }
}
