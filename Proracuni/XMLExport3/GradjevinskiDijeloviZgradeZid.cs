/*
 * Maps one record to an XML element: five string attributes plus optional text content.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class GradjevinskiDijeloviZgradeZid
    {
		[XmlAttribute("id")]
		public string id { get; set; }
		[XmlAttribute("energetskiPregledId")]
		public string energetskiPregledId { get; set; }
		[XmlAttribute("konstrukcijskiDioZgradeId")]
		public string konstrukcijskiDioZgradeId { get; set; }
		[XmlAttribute("koeficijentProlaskaTopline")]
		public string koeficijentProlaskaTopline { get; set; }
		[XmlAttribute("dopKoeficijentProlaskaTopline")]
		public string dopKoeficijentProlaskaTopline { get; set; }
		/// <summary>
		/// Being a string, ispunjeno is written in whatever textual form the caller assigns.
		/// </summary>
		[XmlAttribute("ispunjeno")]
		public string ispunjeno { get; set; }
		/// <summary>
		/// Supplies the element's inner text; null writes none.
		/// </summary>
		[XmlText()]
		public string Value { get; set; }
    }
}
