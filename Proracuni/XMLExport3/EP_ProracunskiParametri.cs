/*
 * Holds parameters for one zone as string attributes of a single XML element, with Value as its
 * text. XmlSerializer leaves out any attribute whose property is null.
 */
namespace Proracuni.XMLExport3 
{

    public class EP_ProracunskiParametri
    {
        [System.Xml.Serialization.XmlAttribute("id")]
        public string id { get; set; }

        [System.Xml.Serialization.XmlAttribute("nazivZone")]
        public string nazivZone { get; set; }

        /// <summary>
        /// energetskiPregledId sits beside this element's own id. Nothing in the class links it to
        /// another object, so the caller supplies the matching value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("energetskiPregledId")]
        public string energetskiPregledId { get; set; }

        [System.Xml.Serialization.XmlAttribute("unutarnjaProracunskaTempUSezoniGrijanja")]
        public string unutarnjaProracunskaTempUSezoniGrijanja { get; set; }

        [System.Xml.Serialization.XmlAttribute("unutarnjaProracunskaTempUSezoniHladjenja")]
        public string unutarnjaProracunskaTempUSezoniHladjenja { get; set; }

        /// <summary>
        /// Hour and day counts are strings, so values such as 24 or 7 are written exactly as
        /// supplied. There is no range check against the length of a day or a week.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("brojSatiKoristenjaZone")]
        public string brojSatiKoristenjaZone { get; set; }

        [System.Xml.Serialization.XmlAttribute("brojSatiRadaSustavaGrijanja")]
        public string brojSatiRadaSustavaGrijanja { get; set; }

        [System.Xml.Serialization.XmlAttribute("brojDanaRadaSustavaGHUTjednu")]
        public string brojDanaRadaSustavaGHUTjednu { get; set; }

        [System.Xml.Serialization.XmlAttribute("brojSatiRadaSustavaMehanickeVentilacije")]
        public string brojSatiRadaSustavaMehanickeVentilacije { get; set; }
        
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

}
