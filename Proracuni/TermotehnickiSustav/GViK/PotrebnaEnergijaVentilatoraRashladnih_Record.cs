/*
 * Holds one row of fan data for cooling units: fan type text, nominal power, an auxiliary fan
 * factor and three flags. Every property can be read and reassigned.
 */
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
	public class PotrebnaEnergijaVentilatoraRashladnih_Record
	{
		private int _id;
        private string _vrstaVentilatora;
        private double _nazivnaSnaga;
        private double _f_c_aux_fan;
        /// <summary>
        /// The two usage flags are independent, so a row can apply to both uses, to either, or to
        /// neither.
        /// </summary>
        private bool _sobni;
        private bool _GViK;
        private bool _default;
		/// <summary>
		/// The default flag is false unless the caller passes it.
		/// </summary>
		public PotrebnaEnergijaVentilatoraRashladnih_Record(int id, string vrstaVentilatora, double nazivnaSnaga, double f_c_aux_fan, bool sobni, bool gvik, bool __default=false)
		{
			_id = id;
            _vrstaVentilatora = vrstaVentilatora;
            _nazivnaSnaga = nazivnaSnaga;
            _f_c_aux_fan = f_c_aux_fan;
            _sobni = sobni;
            _GViK = gvik;
            _default = __default;
		}

		public int Id { get { return _id; } set { _id = value; } }
        public string VrstaVentilatora { get { return _vrstaVentilatora; } set { _vrstaVentilatora = value; } }
        public double NazivnaSnaga { get { return _nazivnaSnaga; } set { _nazivnaSnaga = value; } }
        public double F_c_aux_fan { get { return _f_c_aux_fan; } set { _f_c_aux_fan = value; } }
        public bool Sobni { get { return _sobni; } set { _sobni = value; } }
        public bool GViK { get { return _GViK; } set { _GViK = value; } }
        public bool Default { get { return _default; } set { _default = value; } }
	}
}
