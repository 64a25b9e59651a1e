/*
 * Represents one option marked by two boolean flags, ChkCentralizirani and ChkDecentralizirani,
 * alongside a settable Id and Naziv and a read-only Default flag. Only Id and Naziv can change
 * after the constructor runs.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
	public class VrstaSustavaPTV_Record : Logika
	{
		private int _id;
		private string _naziv;
		private bool _chkCentralizirani;
		private bool _chkDecentralizirani;
		private bool _default;

		public override string ObjectName { get { return "Vrsta sustava PTV"; } }

		public int Id { get => _id; set => _id = value; }
		public string Naziv { get => _naziv; set => _naziv = value; }
		public bool ChkCentralizirani => _chkCentralizirani;
		public bool ChkDecentralizirani => _chkDecentralizirani;
		public bool Default => _default;

		/// <summary>
		/// The flags are stored exactly as passed, so nothing prevents both or neither from being
		/// true, and Default stays false unless the optional argument is supplied.
		/// </summary>
		public VrstaSustavaPTV_Record(int id, string naziv, bool chkCentralizirani, bool chkDecentralizirani, bool _default = false)
		{
			this._id = id;
			this._naziv = naziv;
			this._chkCentralizirani = chkCentralizirani;
			this._chkDecentralizirani = chkDecentralizirani;
			this._default = _default;
		}

		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
