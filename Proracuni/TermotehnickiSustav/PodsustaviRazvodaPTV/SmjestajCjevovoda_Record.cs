/*
 * Keeps one option defined by two boolean flags, ChkZajednickiZid and ChkOstaliSlucajevi, together
 * with a reassignable Id and Naziv and a read-only Default flag. Everything except Id and Naziv is
 * fixed at construction.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
	public class SmjestajCjevovoda_Record : Logika
	{
		private int _id;
		private string _naziv;
		private bool _chkZajednickiZid;
		private bool _chkOstaliSlucajevi;
		private bool _default;

		public override string ObjectName { get { return "Smještaj cjevovoda PTV-a"; } }

		public int Id { get => _id; set => _id = value; }
		public string Naziv { get => _naziv; set => _naziv = value; }
		public bool ChkZajednickiZid => _chkZajednickiZid;
		public bool ChkOstaliSlucajevi => _chkOstaliSlucajevi;
		public bool Default => _default;

		/// <summary>
		/// The two flags are stored independently with no consistency check, and a caller that
		/// omits the final argument gets Default as false.
		/// </summary>
		public SmjestajCjevovoda_Record(int id, string naziv, bool chkZajednickiZid, bool chkOstaliSlucajevi, bool _default = false)
		{
			this._id = id;
			this._naziv = naziv;
			this._chkZajednickiZid = chkZajednickiZid;
			this._chkOstaliSlucajevi = chkOstaliSlucajevi;
			this._default = _default;
		}
		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
