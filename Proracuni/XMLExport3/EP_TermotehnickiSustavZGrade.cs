/*
 * Gathers the EP_TSZ_MS classes under one parent element. Each list property writes one child
 * element per item, named by its XmlElement, and every nested item then serializes its own lists
 * inside that child. A list left null or empty produces no child elements, so the caller fills
 * only the groups it has. Types such as godinaProizvodnjeIzvoraToplinskeEnergije and
 * EP_TSZ_MS_VrsteVentilacije follow their own mappings.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3 
{
    public class EP_TermotehnickiSustavZgrade
    {
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_TermotehnickiSustavZgradeid> EP_TermotehnickiSustavZgradeid { get; set; }

        /// <summary>
        /// Here the XmlElement names are the same as the class names, so each nested child element
        /// is written under its EP_TSZ_MS_ class name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EP_TSZ_MS_NaciniGrijanjaZgrade")]
        public List<EP_TSZ_MS_NaciniGrijanjaZgrade> EP_TSZ_MS_NaciniGrijanjaZgrade { get; set; }

        [System.Xml.Serialization.XmlElement("EP_TSZ_MS_NaciniPripremeTopleVode")]
        public List<EP_TSZ_MS_NaciniPripremeTopleVode> EP_TSZ_MS_NaciniPripremeTopleVode { get; set; }

        /// <summary>
        /// This list sits between the Nacini and Izvori lists, and its items are written according
        /// to the mapping of their own type.
        /// </summary>
        [System.Xml.Serialization.XmlElement("godinaProizvodnjeIzvoraToplinskeEnergije")]
        public List<godinaProizvodnjeIzvoraToplinskeEnergije> godinaProizvodnjeIzvoraToplinskeEnergije { get; set; }

        [System.Xml.Serialization.XmlElement("EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade> EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade { get; set; }

        [System.Xml.Serialization.XmlElement("EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode> EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode { get; set; }

        [System.Xml.Serialization.XmlElement("EP_TSZ_MS_NaciniHladjenjaZgrade")]
        public List<EP_TSZ_MS_NaciniHladjenjaZgrade> EP_TSZ_MS_NaciniHladjenjaZgrade { get; set; }

        /// <summary>
        /// The hladjenje sources list is a separate property from the heating sources list, so
        /// filling one never fills the other.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade> EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade { get; set; }

        /// <summary>
        /// EP_TSZ_MS_VrsteVentilacije items are nested in the same way, with their content defined
        /// by that type.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EP_TSZ_MS_VrsteVentilacije")]
        public List<EP_TSZ_MS_VrsteVentilacije> EP_TSZ_MS_VrsteVentilacije { get; set; }
    }

    /// <summary>
    /// As with the other id wrappers, only Value is serialized, as the text of each id element.
    /// </summary>
    public class EP_TermotehnickiSustavZgradeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
