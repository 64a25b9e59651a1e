/*
 * Maps a building or building part to XML: the identifier, building type, address, settlement and
 * cadastral fields become attributes of one element, and each item of the energy review list
 * becomes its own repeated child element.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using Proracuni.Zone;

namespace Proracuni.XMLExport3
{
	/// <summary>
	/// Without an XmlRoot attribute, the class name serves as the root name when this type is
	/// serialized directly.
	/// </summary>
	public class ZgradaDioZgrade
	{
		// zajednički atributi svih dijelova zgrade
		[XmlAttribute("id")]
		public string id { get; set; }
		[XmlAttribute("vrstaZgradeId")]
		public string vrstaZgradeId { get; set; }
		[XmlAttribute("adresa")]
		public string adresa { get; set; }
		[XmlAttribute("naseljeId")]
		public string naseljeId { get; set; }
		[XmlAttribute("katastarskaOpcina")]
		public string katastarskaOpcina { get; set; }
		[XmlAttribute("katastarskaCestica")]
		public string katastarskaCestica { get; set; }

		// elementi
		[XmlElement("EnergetskiPregled")]
		public List<EnergetskiPregled> EnergetskiPregled { get; set; }
	}
}
