/*
 * Holds one row of cooling-factor data: two temperatures kept as text, one cooling-water
 * temperature as a double, the factor itself and a default flag. The constructor copies each
 * argument into its field, and every property can be read and reassigned afterwards.
 */
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
	class ToplinskiFaktorHladjenja
	{
		private int _id;
        /// <summary>
        /// These two temperatures are strings, so they can only be compared as text, while the
        /// cooling-water temperature below is numeric.
        /// </summary>
        private string _temperaturaOgrjevnogMedija;
        private string _temperaturaVodeZaHladjenje;
        private double _temperaturaRashladneVode;
        private double _faktorHladjenja;
        private bool _default;
		/// <summary>
		/// The default flag is false unless the caller passes it.
		/// </summary>
		public ToplinskiFaktorHladjenja(int id, string temperaturaOgrjevnogMedija, string temperaturaVodeZaHladjenje, double temperaturaRashladneVode, double faktorHladjenja, bool __default=false)
		{
			_id = id;
            _temperaturaOgrjevnogMedija = temperaturaOgrjevnogMedija;
            _temperaturaVodeZaHladjenje = temperaturaVodeZaHladjenje;
            _temperaturaRashladneVode = temperaturaRashladneVode;
            _faktorHladjenja = faktorHladjenja;
            _default = __default;
		}

		public int Id { get { return _id; } set { _id = value; } }
        public string TemperaturaOgrjevnogMedija { get { return _temperaturaOgrjevnogMedija; } set { _temperaturaOgrjevnogMedija = value; } }
        public string TemperaturaVodeZaHladjenje { get { return _temperaturaVodeZaHladjenje; } set { _temperaturaVodeZaHladjenje = value; } }
        public double TemperaturaRashladneVode { get { return _temperaturaRashladneVode; } set { _temperaturaRashladneVode = value; } }
        public double FaktorHladjenja { get { return _faktorHladjenja; } set { _faktorHladjenja = value; } }
        public bool Default { get { return _default; } set { _default = value; } }
	}
}
