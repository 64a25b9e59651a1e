/*
 * Describes one option through two boolean flags, ChkKontinuiran and ChkReguliran, held with a
 * settable Id and Naziv and a Default marker. The flags and Default can only be supplied through
 * the constructor.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
	public class RadCirkulacijskePetlje_Record : Logika
	{
		private int _id;
		private string _naziv;
		private bool _chkKontinuiran;
		private bool _chkReguliran;
		private bool _default;

		public override string ObjectName { get { return "Rad cirkulacijske petlje"; } }

		public int Id { get => _id; set => _id = value; }
		public string Naziv { get => _naziv; set => _naziv = value; }
		public bool ChkKontinuiran => _chkKontinuiran;
		public bool ChkReguliran => _chkReguliran;
		public bool Default => _default;

		/// <summary>
		/// Both flags are copied unchecked, so passing true for both or false for both is accepted;
		/// omitting the last argument leaves Default false.
		/// </summary>
		public RadCirkulacijskePetlje_Record(int id, string naziv, bool chkKontinuiran, bool chkReguliran, bool _default = false)
		{
			this._id = id;
			this._naziv = naziv;
			this._chkKontinuiran = chkKontinuiran;
			this._chkReguliran = chkReguliran;
			this._default = _default;
		}
		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
