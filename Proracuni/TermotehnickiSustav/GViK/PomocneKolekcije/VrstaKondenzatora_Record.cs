/*
 * Holds one condenser type row, made of an integer id, a name and a default flag, each of which
 * can be changed through its property.
 */
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
	/// <summary>
	/// A selectable condenser type; its Id is what
	/// PotrebnaElekEnergKondenzatora_Record.VrstaKondenzatora refers to.
	/// </summary>
	public class VrstaKondenzatora_Record
	{
		private int _id;
        private string _vrstaKondenzatora;
        private bool _default;
		/// <summary>
		/// A row is non-default unless true is passed, and no check keeps the flag unique among
		/// rows.
		/// </summary>
		public VrstaKondenzatora_Record (int id, string vrstaKondenzatora, bool __default=false)
		{
			_id = id;
            _vrstaKondenzatora = vrstaKondenzatora;
            _default = __default;
		}

		public int Id { get { return _id; } set { _id = value; } }
        public string VrstaKondenzatora { get { return _vrstaKondenzatora; } set { _vrstaKondenzatora = value; } }
        public bool Default { get { return _default; } set { _default = value; } }
	}
}
