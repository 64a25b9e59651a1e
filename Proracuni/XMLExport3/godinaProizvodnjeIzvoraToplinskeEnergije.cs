/*
 * One string value, written by XmlSerializer as the element's text.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Proracuni.XMLExport3
{
    public class godinaProizvodnjeIzvoraToplinskeEnergije
    {
		[XmlText()]
		public string Value { get; set; }
    }
}
