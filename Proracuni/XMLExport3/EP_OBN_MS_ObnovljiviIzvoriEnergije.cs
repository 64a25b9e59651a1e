/*
 * Defines an element built from repeated child elements instead of attributes. Each list writes
 * one child per item, named by its XmlElement, and each small wrapper class writes its Value as
 * that child's text.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3 
{

    public class EP_OBN_MS_ObnovljiviIzvoriEnergije
    {
        /// <summary>
        /// XmlElement on a List writes the items as sibling elements with no wrapping element. A
        /// null or empty list writes nothing, and the lists are not linked to each other by index
        /// or length.
        /// </summary>
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_OBN_MS_ObnovljiviIzvoriEnergijeid> EP_OBN_MS_ObnovljiviIzvoriEnergijeid { get; set; }

        [System.Xml.Serialization.XmlElement("itemId")]
        public List<EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId> EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId { get; set; }

        [System.Xml.Serialization.XmlElement("obnovljiviIzvorEnrgijeId")]
        public List<obnovljiviIzvorEnrgijeId> obnovljiviIzvorEnrgijeId { get; set; }

        [System.Xml.Serialization.XmlElement("vrijednostSlobodnogUnosa")]
        public List<EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa> EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa { get; set; }
    }

    /// <summary>
    /// The id, itemId and vrijednostSlobodnogUnosa wrappers have the same structure, each holding
    /// only element text. Changing one of them does not affect the others.
    /// </summary>
    public class EP_OBN_MS_ObnovljiviIzvoriEnergijeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
