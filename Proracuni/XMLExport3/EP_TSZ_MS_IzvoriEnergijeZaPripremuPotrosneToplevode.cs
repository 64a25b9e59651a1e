/*
 * Follows the same four-list pattern as EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade. Under one parent
 * element, the id, itemId, izvorEnergijeZaPripremuPotrosneTopleVodeId and vrijednostSlobodnogUnosa
 * lists each write one child element per item.
 */
using System.Collections.Generic;

namespace Proracuni.XMLExport3 
{

    /// <summary>
    /// When this type is used inside EP_TermotehnickiSustavZgrade, the element name comes from that
    /// parent's XmlElement attribute, not from this class name.
    /// </summary>
    public class EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode
    {
        [System.Xml.Serialization.XmlElement("id")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid> EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid { get; set; }

        [System.Xml.Serialization.XmlElement("itemId")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId> EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId { get; set; }

        /// <summary>
        /// This list's element name, property name and item type all share the name
        /// izvorEnergijeZaPripremuPotrosneTopleVodeId. The XmlElement string alone decides what is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("izvorEnergijeZaPripremuPotrosneTopleVodeId")]
        public List<izvorEnergijeZaPripremuPotrosneTopleVodeId> izvorEnergijeZaPripremuPotrosneTopleVodeId { get; set; }

        [System.Xml.Serialization.XmlElement("vrijednostSlobodnogUnosa")]
        public List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa> EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa { get; set; }
    }

    public class EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// A null Value writes an empty vrijednostSlobodnogUnosa element, which differs from leaving
    /// the item out of the list entirely.
    /// </summary>
    public class EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa
    {
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
