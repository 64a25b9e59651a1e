/*
 * Holds one row of fan drive energy data: an SFP class as text, an integer SFP value, an integer
 * pressure difference and flags for exhaust, supply and default. Every property can be read and
 * reassigned.
 */
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
	public class PotrebnaEnergijaZaPogonVentilatora_Record
	{
		private int _id;
        private string _SFP4;
        private int _P_SFP;
        /// <summary>
        /// Stored as an int, so fractional pressure differences cannot be held.
        /// </summary>
        private int _delta_p_sup_p_exh;
        /// <summary>
        /// The exhaust and supply flags are set separately, so both may be true for one row.
        /// </summary>
        private bool _odsisni;
        private bool _tlacni;
        private bool _default;

		/// <summary>
		/// The default flag is false unless the caller passes it.
		/// </summary>
		public PotrebnaEnergijaZaPogonVentilatora_Record(int id, string SFP4, int P_SFP, int delta_p_sup_p_exh, bool odsisni, bool tlacni, bool __default=false)
		{
			_id = id;
            _SFP4 = SFP4;
            _P_SFP = P_SFP;
            _delta_p_sup_p_exh = delta_p_sup_p_exh;
            _odsisni = odsisni;
            _tlacni = tlacni;
            _default = __default;
		}

		public int Id { get { return _id; } set { _id = value; } }
        public string SFP4 { get { return _SFP4; } set { _SFP4 = value; } }
        public int P_SFP { get { return _P_SFP; } set { _P_SFP = value; } }
        public int Delta_p_sup_p_exh { get { return _delta_p_sup_p_exh; } set { _delta_p_sup_p_exh = value; } }
        public bool Odsisni { get { return _odsisni; } set { _odsisni = value; } }
        public bool Tlacni { get { return _tlacni; } set { _tlacni = value; } }
        public bool Default { get { return _default; } set { _default = value; } }
	}
}
