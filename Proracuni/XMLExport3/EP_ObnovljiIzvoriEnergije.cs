/*
 * Groups repeated child elements under one parent element. It holds id text wrappers, nested
 * EP_OBN_MS_ObnovljiviIzvoriEnergije elements and two further lists, each item written as its own
 * child element.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3
{

    public class EP_ObnovljiIzvoriEnergije
    {
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_ObnovljiIzvoriEnergijeid> EP_ObnovljiIzvoriEnergijeid { get; set; }

        /// <summary>
        /// Each item here is serialized as EP_OBN_MS_ObnovljiviIzvoriEnergije, so that item's own
        /// id, itemId and vrijednostSlobodnogUnosa lists appear inside each child element, not
        /// directly in this parent.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EP_OBN_MS_ObnovljiviIzvoriEnergije")]
        public List<EP_OBN_MS_ObnovljiviIzvoriEnergije> EP_OBN_MS_ObnovljiviIzvoriEnergije { get; set; }

        [System.Xml.Serialization.XmlElement("udioObnovljivihIzvoraEnergijeRadTehnickihSustava")]
        public List<udioObnovljivihIzvoraEnergijeRadTehnickihSustava> udioObnovljivihIzvoraEnergijeRadTehnickihSustava { get; set; }

        [System.Xml.Serialization.XmlElement("udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda")]
        public List<udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda> udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda { get; set; }
    }

    public class EP_ObnovljiIzvoriEnergijeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
