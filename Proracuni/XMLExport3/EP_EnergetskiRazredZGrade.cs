/*
 * Defines one XML element whose string attributes hold ids and spec... values, each written by
 * XmlSerializer under its XmlAttribute name when it is not null. Value becomes the element's text
 * content.
 */
namespace Proracuni.XMLExport3
{

    public class EP_EnergetskiRazredZgrade
    {
        [System.Xml.Serialization.XmlAttribute("id")]
        public string id { get; set; }

        [System.Xml.Serialization.XmlAttribute("klimatskoPodrucjeId")]
        public string klimatskoPodrucjeId { get; set; }

        [System.Xml.Serialization.XmlAttribute("energetskiRazredId")]
        public string energetskiRazredId { get; set; }

        [System.Xml.Serialization.XmlAttribute("specGodPotrebnaToplinskaEnergijaZaGrijanje")]
        public string specGodPotrebnaToplinskaEnergijaZaGrijanje { get; set; }

        [System.Xml.Serialization.XmlAttribute("specGodIsporucenaEnergija")]
        public string specGodIsporucenaEnergija { get; set; }

        /// <summary>
        /// This id is a separate attribute from energetskiRazredId and carries the suffix
        /// _SpecGodisPotrebaGrijanje. The class does not derive either id from the other or from
        /// the spec values.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("energetskiRazredId_SpecGodisPotrebaGrijanje")]
        public string energetskiRazredId_SpecGodisPotrebaGrijanje { get; set; }

        [System.Xml.Serialization.XmlAttribute("specGodPrimarnaEnergija")]
        public string specGodPrimarnaEnergija { get; set; }

        [System.Xml.Serialization.XmlAttribute("specGodEmisijaCO2")]
        public string specGodEmisijaCO2 { get; set; }
        
        /// <summary>
        /// A null Value leaves the element with no text content, showing attributes only.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
