/*
 * Holds the heat transfer coefficients PsiV, PsiS and PsiA for one building type, plus whether
 * they apply to insulated pipes. Only Id and Naziv can be changed after construction; all other
 * values are fixed by the constructor.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class KoeficijentVrstaZgrade: Logika
	{
		#region Atributes & Properties

		int _id;
		string _naziv;
		double _psiV;
		double _psiS;
		double _psiA;
		bool _cijeviIzolirane;
		bool _default;

        public override string ObjectName
		{
            get { return "Koeficijenti prolaska topline"; }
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
		public double PsiV
		{
			get{ return _psiV; }
		}
		public double PsiS
		{
			get{ return _psiS; }
		}
		public double PsiA
		{
			get{ return _psiA; }
		}
		public bool CijeviIzolirane
		{
			get{ return _cijeviIzolirane; }
		}
		public bool Default
		{
			get{ return _default; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// The three coefficients are passed as three doubles in a row (psiV, psiS, psiA), so
		/// swapped values compile without error. cijeviIzolirane follows them, and Default stays
		/// false unless given.
		/// </summary>
		public KoeficijentVrstaZgrade(int id, string naziv, double psiV, double psiS, double psiA, bool cijeviIzolirane, bool _default = false){
			_id = id;
			_naziv = naziv;
			_psiV = psiV;
			_psiS = psiS;
			_psiA = psiA;
			_cijeviIzolirane = cijeviIzolirane;
			this._default = _default;
		}

		#endregion


		public void Dispose(object objectToDispose)
		{
		          objectToDispose = null;
		}


		
    }
}
