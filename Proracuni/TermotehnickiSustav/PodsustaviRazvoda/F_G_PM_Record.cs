/*
 * Holds one correction factor F_G_PM for heat generators with an integrated pump. Only Id and
 * Naziv can be changed after construction, and Default is false unless the constructor is given
 * true.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class F_G_PM_Record: Logika
	{
		#region Atributes & Properties

		int _id;
		string _naziv;
		double _f_G_PM;
        bool _default;

        public override string ObjectName
		{
            get { return "Korekcijski faktor za generatore topline s integriranom pumpom."; }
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
		public double F_G_PM
		{
            get { return _f_G_PM; }
		}

        public bool Default
        {
			get{ return _default; }
		}
		#endregion

		#region Constructors
        /// <summary>
        /// The factor is the third argument. Omitting the last argument leaves the record marked as
        /// not default.
        /// </summary>
        public F_G_PM_Record(int id, string naziv, double f_G_PM, bool _default = false)
        {
			_id = id;
			_naziv = naziv;
            _f_G_PM = f_G_PM;
			this._default = _default;
		}
		#endregion


		public void Dispose(object objectToDispose)
		{
		          objectToDispose = null;
		}



    }
}
