/*
 * Holds one row of compressor EER data: a refrigerant name, condenser water temperature as text,
 * two temperatures, EER values for three compressor kinds, a cooling-mode integer and a default
 * flag. Most properties can be reassigned, but the turbo-compressor EER, cooling mode and default
 * flag have getters only, so they stay as the constructor set them.
 */
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
	class KompresorFaktorEER
	{
		private int _id;
        private string _radnaTvar;
        /// <summary>
        /// Kept as text, unlike the numeric cooling water temperature beside it, so it is only
        /// compared or shown and never used in arithmetic here.
        /// </summary>
        private string _temperaturaRashladneVodeNaKondenzatoru;
        private double _temperaturaRashladneVode;
        private double _srednjaTemperaturaIsparavanja;
        /// <summary>
        /// Each of the three EER fields is filled from a separate constructor argument, so argument
        /// order decides which compressor kind gets which factor.
        /// </summary>
        private double _stapniISpiralniKompresori;
        private double _vijcaniKompresori;
        private double _turbokompresori;
        private int _nacinHlađenja;
        /// <summary>
        /// False unless the optional constructor argument is passed; nothing here keeps it unique
        /// across rows.
        /// </summary>
        private bool _default;
		/// <summary>
		/// The fourth argument goes into the cooling water temperature field.
		/// </summary>
		public KompresorFaktorEER(int id, string radnaTvar, string temperaturaRashladneVodeNaKondenzatoru
			, double temperaturaRashladneVode, double srednjaTemperaturaIsparavanja, double stapniISpiralni
			, double vijcaniKompresori, double turbokompresori, int nacinHladjenja, bool __default=false)
		{
			_id = id;
            _radnaTvar = radnaTvar;
            _temperaturaRashladneVodeNaKondenzatoru = temperaturaRashladneVodeNaKondenzatoru;
            _temperaturaRashladneVode = temperaturaRashladneVode;
            _srednjaTemperaturaIsparavanja = srednjaTemperaturaIsparavanja;
            _stapniISpiralniKompresori = stapniISpiralni;
            _vijcaniKompresori = vijcaniKompresori;
            _turbokompresori = turbokompresori;
            _nacinHlađenja = nacinHladjenja;
            _default = __default;
		}

		public int Id { get { return _id; } set { _id = value; } }
        public string RadnaTvar { get { return _radnaTvar; } set { _radnaTvar = value; } }
        /// <summary>
        /// The property name differs in capitalisation from its field, so refer to it exactly as
        /// spelled.
        /// </summary>
        public string TemperaturaRashladneVodeNaKOndenzatoru { get { return _temperaturaRashladneVodeNaKondenzatoru; } set { _temperaturaRashladneVodeNaKondenzatoru = value; } }
        public double TemperaturaRashladneVode { get { return _temperaturaRashladneVode; } set { _temperaturaRashladneVode = value; } }
        public double SrednjaTemperaturaIsparavanja { get { return _srednjaTemperaturaIsparavanja; } set { _srednjaTemperaturaIsparavanja = value; } }
        public double StapniISpiralniKompresori_EER { get { return _stapniISpiralniKompresori; } set { _stapniISpiralniKompresori = value; } }
        public double VijcaniKompresori_EER { get { return _vijcaniKompresori; } set { _vijcaniKompresori = value; } }
        /// <summary>
        /// No setter, so the value is fixed once the constructor has run.
        /// </summary>
        public double TurboKompresori_EER { get { return _turbokompresori; } }
        public int NacinHladjenja { get { return _nacinHlađenja; } }
        public bool Default { get { return _default; } }
	}
}
