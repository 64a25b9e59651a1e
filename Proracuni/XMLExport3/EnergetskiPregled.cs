/*
 * Defines the shape of an energy review record for XmlSerializer. Scalar fields become XML
 * attributes, and each list becomes a run of repeated child elements. All attribute values are
 * strings, so any number formatting has to happen before they are assigned. Nothing here creates
 * the lists.
 */
namespace Proracuni.XMLExport3
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class EnergetskiPregled
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and this one leaves every
        /// property null.
        /// </summary>
        public EnergetskiPregled()
        {
        }

        /// <summary>
        /// When serialized, a null string attribute is left out rather than written as empty.
        /// </summary>
        [XmlAttribute("id")]
        public string id { get; set; }

        [XmlAttribute("zgradaDioZgradeId")]
        public string zgradaDioZgradeId { get; set; }

        [XmlAttribute("koeficijentTransmisijskogToplinskogGubitka")]
        public string koeficijentTransmisijskogToplinskogGubitka { get; set; }

        [XmlAttribute("izmjereniProtokZrakaZrakaBezUredjajaZaVentilacijuId")]
        public string izmjereniProtokZrakaZrakaBezUredjajaZaVentilacijuId { get; set; }

        [XmlAttribute("izmjereniProtokZrakaSUredjajemZaPrisilnuVentilacijuId")]
        public string izmjereniProtokZrakaSUredjajemZaPrisilnuVentilacijuId { get; set; }

        /// <summary>
        /// XmlElement on a List writes each item directly as its own element with no wrapping
        /// container, and a null or empty list writes none.
        /// </summary>
        [XmlElement("EP_PodaciOZgradiDijeluZgrade")]
        public List<EP_PodaciOZgradiDijeluZgrade> EP_PodaciOZgradiDijeluZgrade { get; set; }

        [XmlElement("EP_EnergetskiRazredZgrade")]
        public List<EP_EnergetskiRazredZgrade> EP_EnergetskiRazredZgrade { get; set; }

        [XmlElement("GradjevinskiDijeloviZgradeZid")]
        public List<GradjevinskiDijeloviZgradeZid> GradjevinskiDijeloviZgradeZid { get; set; }

        [XmlElement("GradjevinskiDijeloviZgradeOstakljenje")]
        public List<GradjevinskiDijeloviZgradeOstakljenje> GradjevinskiDijeloviZgradeOstakljenje { get; set; }

        [XmlElement("EP_ProracunskiParametri")]
        public List<EP_ProracunskiParametri> EP_ProracunskiParametri { get; set; }

        [XmlElement("EP_TermotehnickiSustavZgrade")]
        public List<EP_TermotehnickiSustavZgrade> EP_TermotehnickiSustavZgrade { get; set; }

        [XmlElement("EP_EnergetskePotrebe")]
        public List<EP_EnergetskePotrebe> EP_EnergetskePotrebe { get; set; }
        
        [XmlElement("EP_ObnovljiIzvoriEnergije")]
        public List<EP_ObnovljiIzvoriEnergije> EP_ObnovljiIzvoriEnergije { get; set; }
    }
}
