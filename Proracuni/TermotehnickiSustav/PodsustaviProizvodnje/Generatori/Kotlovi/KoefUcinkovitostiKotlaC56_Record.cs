/*
 * Holds one row of boiler efficiency coefficients C5 and C6, stored next to integer boiler type,
 * boiler and production year values and a default flag. The constructor sets every value, and each
 * property can still change it later.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
	/// <summary>
	/// Extends Logika and overrides its ObjectName with a fixed label.
	/// </summary>
	public class KoefUcinkovitostiKotlaC56_Record : Logika
	{
		private int _id;
		/// <summary>
		/// Both coefficients are stored exactly as given, with no range check, so zero or negative
		/// values pass through unchanged.
		/// </summary>
		private double _koeficijentC5;
		private double _koeficijentC6;
		/// <summary>
		/// These three integers are not validated, so any value is accepted, including zero.
		/// </summary>
		private int _vrsteKotlova;
		private int _kotao;
		private int _godinaProizvodnje;
		private bool _default;

		#region Oznake
		public override string ObjectName => "Koeficijenti za proračun učinkovitosti kotla";
		#endregion

		#region Konstruktori
		/// <summary>
		/// Copies each argument into its field; the default flag is false unless passed explicitly.
		/// </summary>
		public KoefUcinkovitostiKotlaC56_Record(int id, double koeficijentC5, double koeficijentC6, int vrsteKotlova, int kotao, int godinaProizvodnje, bool _default = false)
		{
			this._id = id;
			this._vrsteKotlova = vrsteKotlova;
			this._koeficijentC5 = koeficijentC5;
			this._koeficijentC6 = koeficijentC6;
			this._kotao = kotao;
			this._godinaProizvodnje = godinaProizvodnje;
			this._default = _default;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Identifikator rekorda u tablici.
		/// </summary>
		public int Id
		{
			get => _id;
			set => _id = value;
		}

		/// <summary>
		/// Koeficijent povezan s izračunom učinkovitosti kotla.
		/// </summary>
		public double KoeficijentC5
		{
			get { return _koeficijentC5; }
			set { _koeficijentC5 = value; }
		}

		/// <summary>
		/// Koeficijent povezan s izračunom učinkovitosti kotla.
		/// </summary>
		public double KoeficijentC6
		{
			get { return _koeficijentC6; }
			set { _koeficijentC6 = value; }
		}

		/// <summary>
		/// Vrste kotlova
		/// </summary>
		public int VrsteKotlova
		{
			get => _vrsteKotlova;
			set => _vrsteKotlova = value;
		}

		/// <summary>
		/// Kotao...
		/// </summary>
		public int Kotao
		{
			get => _kotao;
			set => _kotao = value;
		}

		/// <summary>
		/// Godina proizvodnje...
		/// </summary>
		public int GodinaProizvodnje
		{
			get => _godinaProizvodnje;
			set => _godinaProizvodnje = value;
		}

		public bool Default
		{
			get => _default;
			set => _default = value;
		}
		#endregion
		public void Dispose(object objectToDispose)
		{
			objectToDispose = null;
		}
	}
}
