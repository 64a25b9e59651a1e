/*
 * Holds one option carrying a numeric coefficient K_L_SL, with a settable Id and Naziv and a
 * read-only Default flag. The coefficient is readable only and can be set only through the
 * constructor.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
	public class VrstaDecentraliziranogRazvoda_Record : Logika
	{
		private int _id;
		private string _naziv;
		private double _k_L_SL;
		private bool _default;

		public override string ObjectName => "Vrsta decentraliziranog razvoda.";
		public int Id { get => _id; set => _id = value; }
		public string Naziv { get => _naziv; set => _naziv = value; }
		public double K_L_SL => _k_L_SL;
		public bool Default => _default;

		/// <summary>
		/// When the last argument is left out, Default is false, so each instance is non-default
		/// unless stated.
		/// </summary>
		public VrstaDecentraliziranogRazvoda_Record(int id, string naziv, double k_L_SL, bool _default = false)
		{
			this._id = id;
			this._naziv = naziv;
			this._k_L_SL = k_L_SL;
			this._default = _default;
		}

		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
