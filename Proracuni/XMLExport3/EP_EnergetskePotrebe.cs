/*
 * Defines one XML element that holds its data almost entirely in attributes, written by
 * XmlSerializer. The attributes come as ukupna and specificna pairs, and some groups add a
 * dopustena value and an ispunjeno...DaNe flag. Every property is a string, so the caller formats
 * the numbers before assigning them, and nothing here converts, compares or validates.
 * XmlSerializer writes each non-null property under the name given in its XmlAttribute, and writes
 * Value as the element's text.
 */
namespace Proracuni.XMLExport3
{

    /// <summary>
    /// Relies on the implicit public parameterless constructor, which XmlSerializer needs to create
    /// instances. Declaring only constructors with parameters would stop serialization from
    /// working.
    /// </summary>
    public class EP_EnergetskePotrebe
    {
        /// <summary>
        /// The XmlAttribute argument fixes the attribute name, so renaming the property leaves the
        /// output unchanged. Editing the string changes the XML that readers receive.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("id")]
        public string id { get; set; }

        /// <summary>
        /// A property left null produces no attribute at all, while any non-null string is written
        /// as given. Figures that are not set therefore disappear from the element rather than
        /// appearing with a value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke")]
        public string ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke")]
        public string specificnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke { get; set; }

        /// <summary>
        /// The ZaRefKlimPodatke heating group has total, specific and dopustena values, followed by
        /// a flag. The class never compares them, so the code that fills the object must set the
        /// flag consistently with the values.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("dopustenaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke")]
        public string dopustenaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("ispunjenoGrijanjeDaNe")]
        public string ispunjenoGrijanjeDaNe { get; set; }

        /// <summary>
        /// The ZaStvarKlimPodatke heating group repeats only the total and specific values. It has
        /// no dopustena attribute and no flag of its own.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke")]
        public string ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke")]
        public string specificnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke { get; set; }

        /// <summary>
        /// The PotrosneTopleVode pair has no RefKlim or StvarKlim variant, so only one total and
        /// one specific value are written for it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode")]
        public string ukupnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode")]
        public string specificnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke")]
        public string ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke")]
        public string specificnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("dopustenaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke")]
        public string dopustenaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("ispunjenoHladjenjeDaNe")]
        public string ispunjenoHladjenjeDaNe { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke")]
        public string ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke")]
        public string specificnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke")]
        public string ukupnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke")]
        public string specificnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke { get; set; }

        /// <summary>
        /// From here on the names drop the Topl segment, as in
        /// ukupnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke. Attribute strings must stay
        /// exactly as written, so these spellings are not made to match the Topl ones above.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke")]
        public string ukupnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke")]
        public string specificnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke")]
        public string ukupnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke")]
        public string specificnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodEmisijaCO2ZaRefKlimPodatke")]
        public string ukupnaGodEmisijaCO2ZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodEmisijaCO2ZaRefKlimPodatke")]
        public string specificnaGodEmisijaCO2ZaRefKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodEmisijaCO2ZaStvarKlimPodatke")]
        public string ukupnaGodEmisijaCO2ZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodEmisijaCO2ZaStvarKlimPodatke")]
        public string specificnaGodEmisijaCO2ZaStvarKlimPodatke { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodIsporucenaEnergija")]
        public string ukupnaGodIsporucenaEnergija { get; set; }

        [System.Xml.Serialization.XmlAttribute("specificnaGodIsporucenaEnergija")]
        public string specificnaGodIsporucenaEnergija { get; set; }

        /// <summary>
        /// Each ispunjeno...DaNe flag is an independent string and is not derived from the
        /// isporucena values next to it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ispunjenoIsporucenaEnergijaDaNe")]
        public string ispunjenoIsporucenaEnergijaDaNe { get; set; }

        [System.Xml.Serialization.XmlAttribute("ukupnaGodPrimarnaEnergija")]
        public string ukupnaGodPrimarnaEnergija { get; set; }

        /// <summary>
        /// This attribute is spelled specificnaGodPrimEnergija, while its pair is
        /// ukupnaGodPrimarnaEnergija. The shorter form is the one that gets written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("specificnaGodPrimEnergija")]
        public string specificnaGodPrimEnergija { get; set; }

        [System.Xml.Serialization.XmlAttribute("ispunjenoPrimarnaEnergijaDaNe")]
        public string ispunjenoPrimarnaEnergijaDaNe { get; set; }
        
        /// <summary>
        /// XmlText writes Value as the element's character content alongside the attributes. If
        /// Value is null, the element carries attributes only.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
