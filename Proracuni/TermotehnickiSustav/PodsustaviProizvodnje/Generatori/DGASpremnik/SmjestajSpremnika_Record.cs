/*
 * Holds one placement option for a tank: an Id, a Naziv, a Koeficijent, three flags
 * (ChkSpremnikUGrijanojProstoriji, ChkSpremnikUNegrijanaProstoriji, ChkSpremnikIzvanZgrade) and a
 * Default marker. The values come from the constructor or later setters, and nothing checks them
 * or how the flags relate to each other. ObjectName is a fixed string, so every instance reports
 * the same name.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik
{
	public class SmjestajSpremnika_Record : Logika
	{
		#region Properties
		public override string ObjectName
		{
			get
			{
				return "Smještaj spremnika PTV-a";
			}
		}

		private int _id;
		public int Id 
		{
			get 
			{
				return _id;
			}
			set 
			{
				_id = value; 
			}
		}
	
		private string _naziv;
		public string Naziv 
		{
			get 
			{
				return _naziv;
			}
			set 
			{
				_naziv =  value;
			}
		}
			
		private double _koeficijent;
		public double Koeficijent 
		{
			get 
			{
				return _koeficijent;
			}
			set 
			{
				_koeficijent = value;
			}
		}
		
		private bool _chkSpremnikUGrijanojProstoriji;
		public bool ChkSpremnikUGrijanojProstoriji
		{
			get 
			{
				return _chkSpremnikUGrijanojProstoriji;
			}
			set 
			{
				_chkSpremnikUGrijanojProstoriji = value;
			}
		}		
		
		private bool _chkSpremnikUNegrijanaProstoriji;
		public bool ChkSpremnikUNegrijanaProstoriji
		{
			get 
			{
				return _chkSpremnikUNegrijanaProstoriji;
			}
			set 
			{
				_chkSpremnikUNegrijanaProstoriji = value;
			}
		}		
		
		private bool _chkSpremnikIzvanZgrade;
		public bool ChkSpremnikIzvanZgrade
		{
			get 
			{
				return _chkSpremnikIzvanZgrade;
			}
			set 
			{
				_chkSpremnikIzvanZgrade = value;
			}
		}		
		
		private bool _default;
		public bool Default 
		{
			get 
			{
				return _default;
			}
			set 
			{
				_default = value;
			}
		}

		#endregion


		/// <summary>
		/// Stvaranje instance SmjestajSpremnika_Record objekta
		/// </summary>
		public SmjestajSpremnika_Record( int id, string naziv, double koeficijent,bool chkSpremnikUGrijanojProstoriji, bool chkSpremnikUNegrijanojProstoriji, bool chkSpremnikIzvanZgrade,bool _default = false)
		{
			// The assignment order differs from the parameter order but has no effect, since each
			// field is independent.
			_id = id;
			_naziv = naziv;
			_chkSpremnikIzvanZgrade = chkSpremnikIzvanZgrade;
			_chkSpremnikUGrijanojProstoriji = chkSpremnikUGrijanojProstoriji;
			_chkSpremnikUNegrijanaProstoriji = chkSpremnikUNegrijanojProstoriji;
			_koeficijent = koeficijent;
			// The this prefix is needed because the optional parameter has the same name as the
			// field; Default is false when omitted.
			this._default = _default; 
		}

		public void Dispose( object objectToDispose )
		{
			// Assigning the parameter changes only this method's copy of the reference; the
			// caller's variable and the object itself are unaffected.
			objectToDispose = null;
		}
	}
}
