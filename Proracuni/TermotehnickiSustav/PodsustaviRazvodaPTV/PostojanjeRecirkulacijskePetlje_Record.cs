/*
 * Represents one choice described by two boolean flags, ChkSaPetljom and ChkBezPetlje. Both are
 * captured at construction and exposed read-only, next to a settable Id and Naziv and a read-only
 * Default flag.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
	public class PostojanjeRecirkulacijskePetlje_Record : Logika
	{
		private int _id;
		private string _naziv;
		private bool _chkSaPetljom;
		private bool _chkBezPetlje;
		private bool _default;

		public override string ObjectName { get { return "Postojanje recirkulacijske petlje"; } }

		public int Id { get => _id; set => _id = value; }
		public string Naziv { get => _naziv; set => _naziv = value; }
		public bool ChkSaPetljom => _chkSaPetljom;
		public bool ChkBezPetlje => _chkBezPetlje;
		public bool Default => _default;


		/// <summary>
		/// No check ties the two flags together, so any combination of true and false is stored as
		/// given and callers decide how to read it.
		/// </summary>
		public PostojanjeRecirkulacijskePetlje_Record(int id, string naziv, bool chkSaPetljom, bool chkBezPetlje, bool _default = false)
		{
			this._id = id;
			this._naziv = naziv;
			this._chkSaPetljom = chkSaPetljom;
			this._chkBezPetlje = chkBezPetlje;
			this._default = _default;
		}
		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
