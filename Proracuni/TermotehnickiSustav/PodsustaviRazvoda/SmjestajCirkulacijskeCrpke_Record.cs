/*
 * Holds one selectable option, with an Id and Naziv that can be reassigned after construction,
 * plus a coefficient K and a Default flag that are set only through the constructor and exposed
 * read-only. ObjectName overrides the Logika member with a fixed caption string.
 */
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
	public class SmjestajCirkulacijskeCrpke_Record : Logika
	{
		private int _id;
		private string _naziv;
		private double _k;
		private bool _default;

		public override string ObjectName { get { return "Smještaj cirkulacijske crpke"; } }

		public int Id { get => _id; set => _id = value; }
		public string Naziv { get => _naziv; set => _naziv = value; }
		public double K => _k;
		public bool Default => _default;

		/// <summary>
		/// The optional last parameter leaves Default false unless a caller passes true explicitly.
		/// </summary>
		public SmjestajCirkulacijskeCrpke_Record(int id, string naziv, double k, bool _default = false)
		{
			this._id = id;
			this._naziv = naziv;
			this._k = k;
			this._default = _default;
		}

		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
