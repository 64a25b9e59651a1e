/*
 * Holds one hydraulic-balance correction factor F_HB, with flags for balanced and unbalanced
 * networks. Only Id and Naziv can be changed after construction; the flags, the factor and Default
 * come from the constructor alone.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_HB_Record: Logika
	{
		#region Atributes & Properties

		int _id;
		string _naziv;
		bool _balansiraneMreze;
		bool _nebalansiraneMreze;
		double _f_HB;
		bool _default;

        public override string ObjectName
		{
            get { return "Korekcijski faktor hidrauličke ravnoteže mreže"; }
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
		public bool BalansiraneMreze
		{
			get{ return _balansiraneMreze; }
		}
		public bool NebalansiraneMreze
		{
			get{ return _nebalansiraneMreze; }
		}
		public double F_HB
		{
			get{ return _f_HB; }
		}
		public bool Default
		{
			get{ return _default; }
		}

		#endregion

		#region Constructors
        /// <summary>
        /// The fourth argument sets NebalansiraneMreze.
        /// </summary>
        public F_HB_Record(int id, string naziv, bool balansiraneMreze, bool nebalansiraneMreze, double f_HB, bool _default = false)
        {
			// Each argument is copied to its field unchanged. The two network flags are stored
			// independently, so nothing here stops both, or neither, from being true.
			_id = id;
			_naziv = naziv;
			_balansiraneMreze = balansiraneMreze;
			_nebalansiraneMreze = nebalansiraneMreze;
			_f_HB = f_HB;
			this._default = _default;
		}
		#endregion


		public void Dispose(object objectToDispose)
		{
		          objectToDispose = null;
		}



    }
}
