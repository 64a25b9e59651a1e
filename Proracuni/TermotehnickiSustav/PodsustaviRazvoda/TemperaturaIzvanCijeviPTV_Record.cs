/*
 * Stores one option row that pairs two boolean conditions, SezonaGrijanja and GrijaniProstor, with
 * a temperature value Theta_amb, alongside an Id, an editable Naziv and a Default flag. Only Id
 * and Naziv have setters, so the other values stay fixed once the constructor has copied them in.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
	public class TemperaturaIzvanCijeviPTV_Record : Logika
	{
		private int _id;
		private string _naziv;
		private bool _sezonaGrijanja;
		private bool _grijaniProstor;
		private double _theta_amb;
		private bool _default;

		public override string ObjectName { get { return "Prosječne temperature zraka izvan cijevi"; } }

		public int Id { get => _id; set => _id = value; }
		public string Naziv { get => _naziv; set => _naziv = value; }
		public double Theta_amb => _theta_amb;
		public bool SezonaGrijanja => _sezonaGrijanja;
		public bool GrijaniProstor => _grijaniProstor;
		public bool Default => _default;

		/// <summary>
		/// Parameter order differs from field declaration order, so the two booleans come before
		/// theta_amb and positional callers must pass them first; _default falls back to false when
		/// omitted.
		/// </summary>
		public TemperaturaIzvanCijeviPTV_Record(int id, string naziv, bool sezonaGrijanja, bool grijaniProstor, double theta_amb, bool _default = false)
		{
			this._id = id;
			this._naziv = naziv;
			this._sezonaGrijanja = sezonaGrijanja;
			this._grijaniProstor = grijaniProstor;
			this._theta_amb = theta_amb;
			this._default = _default;
		}

		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
