/*
 * Defines one XML element whose text fields, years, areas, ids and temperatures are all string
 * attributes. XmlSerializer writes each non-null property under the name in its XmlAttribute and
 * writes Value as element text. Nothing here parses or validates, so numbers come out formatted
 * exactly as the caller built them.
 */
namespace Proracuni.XMLExport3
{

    public class EP_PodaciOZgradiDijeluZgrade
    {
        [System.Xml.Serialization.XmlAttribute("id")]
        public string id { get; set; }

        /// <summary>
        /// These fields take free text. XmlSerializer escapes characters such as ampersands and
        /// quotes inside attribute values, so callers do not escape them by hand.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("vlasniciZgrade")]
        public string vlasniciZgrade { get; set; }

        [System.Xml.Serialization.XmlAttribute("naruciteljCertifikata")]
        public string naruciteljCertifikata { get; set; }

        [System.Xml.Serialization.XmlAttribute("adresaNaruciteljaCertifikata")]
        public string adresaNaruciteljaCertifikata { get; set; }

        [System.Xml.Serialization.XmlAttribute("mjestoNaruciteljaCertifikata")]
        public string mjestoNaruciteljaCertifikata { get; set; }

        [System.Xml.Serialization.XmlAttribute("izvodjacRadova")]
        public string izvodjacRadova { get; set; }

        [System.Xml.Serialization.XmlAttribute("projektantGlavnogProjekta")]
        public string projektantGlavnogProjekta { get; set; }

        /// <summary>
        /// Years are strings, so an unknown godinaRekonstrukcije can be left null to drop the
        /// attribute rather than writing a placeholder number.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("godinaIzgradnje")]
        public string godinaIzgradnje { get; set; }

        [System.Xml.Serialization.XmlAttribute("godinaRekonstrukcije")]
        public string godinaRekonstrukcije { get; set; }

        /// <summary>
        /// Properties ending in Id hold identifiers as text, and the class does not check them
        /// against any set of allowed values.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("novaPostojecaRekonstrukcijaId")]
        public string novaPostojecaRekonstrukcijaId { get; set; }

        [System.Xml.Serialization.XmlAttribute("slozenostSustavaId")]
        public string slozenostSustavaId { get; set; }

        /// <summary>
        /// The attribute strings use the spelling plostina. Any change to these strings changes the
        /// attribute name that is written, not just the code.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("plostinaKorisnePovrsine")]
        public string plostinaKorisnePovrsine { get; set; }

        [System.Xml.Serialization.XmlAttribute("plostinaGradjevinskeBrutoPovrsine")]
        public string plostinaGradjevinskeBrutoPovrsine { get; set; }

        /// <summary>
        /// No relation is enforced between faktorOblika and the two areas above; each one is an
        /// independent string.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("faktorOblika")]
        public string faktorOblika { get; set; }

        [System.Xml.Serialization.XmlAttribute("unutarnjaProjektnaTemp")]
        public string unutarnjaProjektnaTemp { get; set; }

        [System.Xml.Serialization.XmlAttribute("sredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca")]
        public string sredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca { get; set; }

        [System.Xml.Serialization.XmlAttribute("mjerodavnaMeteoroloskaPostaja")]
        public string mjerodavnaMeteoroloskaPostaja { get; set; }
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
