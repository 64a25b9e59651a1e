/*
 * Holds one equivalent valve length (DuljinaVentila) with flags for the cases it applies to:
 * uninsulated or insulated pipes, and Do100 or ViseOd100. Only Id and Naziv can be changed after
 * construction; every other value is fixed by the constructor.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class DuljinaVentila_Record: Logika
	{
		#region Atributes & Properties

		int _id;
		string _naziv;
		bool _neizolirani;
		bool _izolirani;
		bool _do100;
		bool _viseOd100;
		double _duljinaVentila;
		bool _default;

		public override string ObjectName 
		{
			get { return "Ekvivalentne duljine ventila"; }
		}

		public int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		public string Naziv
		{
			get{ return _naziv; }
			set{ _naziv = value; }
		}
		public bool Neizolirani
		{
			get{ return _neizolirani; }
		}
		public bool Izolirani
		{
			get{ return _izolirani; }
		}
		public bool Do100
		{
			get{ return _do100; }
		}
		public bool ViseOd100
		{
			get{ return _viseOd100; }
		}
		public double DuljinaVentila
		{
			get{ return _duljinaVentila; }
		}
		public bool Default
		{
			get{ return _default; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// The length comes third, before the four flags, which differ from the field order.
		/// Swapped bool arguments still compile, so check the order: (1, "x", 2.5, true, false,
		/// true, false) gives an uninsulated, Do100 record.
		/// </summary>
		public DuljinaVentila_Record(int id, string naziv, double duljinaVentila, bool neizolirani, bool izolirani, bool do100, bool viseOd100, bool _default = false){
			_id = id;
			_naziv = naziv;
			_duljinaVentila = duljinaVentila;
			_neizolirani = neizolirani;
			_izolirani = izolirani;
			_do100 = do100;
			_viseOd100 = viseOd100;
			this._default = _default;
		}

		#endregion


		public void Dispose(object objectToDispose)
		{
		          objectToDispose = null;
		}



    }
}
