/*
 * Holds one damper option row, made of an integer id, a display text and a default flag. All three
 * are set by the constructor and can be changed afterwards.
 */
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    /// <summary>
    /// A selectable damper option for condensers; its Id is what
    /// PotrebnaElekEnergKondenzatora_Record.OpcijaPrigusivaca refers to.
    /// </summary>
    public class OpcijePrigusivacaKondenzatora_Record
	{
        private int _id;
        private string _opcijePrigusivaca;
        private bool _default;
		public OpcijePrigusivacaKondenzatora_Record (int id, string opcijePrigusivaca, bool __default=false)
		{
            _id = id;
            _opcijePrigusivaca = opcijePrigusivaca;
            _default = __default;
		}

        /// <summary>
        /// Condenser energy records keep this Id as a plain int, so changing it here does not
        /// update any record that already holds the old number.
        /// </summary>
        public int Id { get { return _id; } set { _id = value; } }
        public string OpcijePrigusivaca { get { return _opcijePrigusivaca; } set { _opcijePrigusivaca = value; } }
        public bool Default { get { return _default; } set { _default = value; } }
	}
}
