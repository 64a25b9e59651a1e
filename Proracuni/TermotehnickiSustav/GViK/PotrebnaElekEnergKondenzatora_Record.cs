/*
 * Holds one row of condenser electric-energy data: three integer codes for throttle option,
 * condenser circuit type and condenser kind, plus the energy value and a default flag. Every
 * property can be read and reassigned.
 */
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
	public class PotrebnaElekEnergKondenzatora_Record
	{
		private int _id;
        private int _opcijaPrigusivaca;
        private int _vrstaKrugaKondenzatora;
        private int _vrstaKondenzatora;
        /// <summary>
        /// The only numeric result in the row; the three integer codes are stored unvalidated.
        /// </summary>
        private double _q_cond_el;
        private bool _default;
		/// <summary>
		/// The default flag is false unless the caller passes it.
		/// </summary>
		public PotrebnaElekEnergKondenzatora_Record (int id, int opcijaPrigusivaca, int vrstaKrugaKondenzatora, int vrstaKondenzatora, double q_cond_el, bool __default=false)
		{
			 _id = id;
            _opcijaPrigusivaca = opcijaPrigusivaca;
            _vrstaKrugaKondenzatora = vrstaKrugaKondenzatora;
            _vrstaKondenzatora = vrstaKondenzatora;
            _q_cond_el = q_cond_el;
            _default = __default;
		}

		public  int Id { get { return _id; } set { _id = value; } }
        public int OpcijaPrigusivaca { get { return _opcijaPrigusivaca; } set { _opcijaPrigusivaca = value; } }
        public int VrstaKrugaKondenzatora { get { return _vrstaKrugaKondenzatora; } set { _vrstaKrugaKondenzatora = value; } }
        public int VrstaKondenzatora { get { return _vrstaKondenzatora; } set { _vrstaKondenzatora = value; } }
        public double Q_cond_el { get { return _q_cond_el; } set { _q_cond_el = value; } }
        public bool Default { get { return _default; } set { _default = value; } }
	}
}
