/*
 * Groups three lists of text-only items. XmlSerializer writes each list entry as its own repeated
 * element, with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class EP_TSZ_MS_VrsteVentilacije
    {
		/// <summary>
		/// Entries become sibling id elements, in list order.
		/// </summary>
		[XmlElement("id")]
		public List<EP_TSZ_MS_VrsteVentilacijeid> EP_TSZ_MS_VrsteVentilacijeid { get; set; }
		[XmlElement("itemId")]
		public List<EP_TSZ_MS_VrsteVentilacijeitemId> EP_TSZ_MS_VrsteVentilacijeitemId { get; set; }
		[XmlElement("vrstaVentilacijeId")]
		public List<vrstaVentilacijeId> vrstaVentilacijeId { get; set; }
    }
}
