/*
 * Pairs a display name with a checkbox string, and supplies HTML character references for an empty
 * and a crossed box.
 */
using System.Drawing.Imaging;

namespace Proracuni.NSCertifikat 
{	
	public class CertifikatCheckbox 
	{
		public const string CheckedNo = "&#9744;";
		public const string CheckedYes = "&#9746;";

		private CertifikatCheckbox() {}

		/// <summary>
		/// The constructor stores any string as Kucica, not just the two constants.
		/// </summary>
		public CertifikatCheckbox(string praviNaziv, string kucica)
		{
			PraviNaziv = praviNaziv;
			Kucica = kucica;
		}

		public string PraviNaziv { get; set; }
		public string Kucica { get; set; }
	}
}
