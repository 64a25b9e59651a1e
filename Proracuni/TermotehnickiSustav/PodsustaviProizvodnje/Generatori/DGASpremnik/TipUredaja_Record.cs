/*
 * Holds one device-type option: an Id, a Naziv, an UcinkovitostGeneratora value, the flags
 * ChkStandardniUredaj and ChkKondenzacijskiUredaj, and a Default marker. Values are stored exactly
 * as given, with no checks between the flags. ObjectName is the same constant text for every
 * instance.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik
{
	public class TipUredaja_Record : Logika
	{
		#region Properties
		
		public override string ObjectName
		{
			get
			{
				return "Učinkovitost generatora PTV-a";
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
			
		private double _ucinkovitostGeneratora;
		public double UcinkovitostGeneratora 
		{
			get 
			{
				return _ucinkovitostGeneratora;
			}
			set 
			{
				_ucinkovitostGeneratora = value;
			}
		}
		
		private bool _chkStandardniUredaj;
		public bool ChkStandardniUredaj 
		{
			get 
			{
				return _chkStandardniUredaj;
			}
			set 
			{
				_chkStandardniUredaj = value;
			}
		}		
		
		private bool _chkKondenzacijskiUredaj;
		public bool ChkKondenzacijskiUredaj 
		{
			get 
			{
				return _chkKondenzacijskiUredaj;
			}
			set 
			{
				_chkKondenzacijskiUredaj = value;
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
		/// Stvaranje instance TipUredaja_Record objekta
		/// </summary>
		public TipUredaja_Record( int id, string naziv, double ucinkovitostGeneratora, bool chkStandardniUredaj, bool chkKondenzacijskiUredaj, bool _default = false)
		{
			_id = id;
			_naziv = naziv;
			_chkStandardniUredaj = chkStandardniUredaj;
			_chkKondenzacijskiUredaj = chkKondenzacijskiUredaj;
			_ucinkovitostGeneratora = ucinkovitostGeneratora;
			// The this prefix separates the field from the same-named optional parameter, which
			// defaults to false.
			this._default = _default; 
		}

		public void Dispose( object objectToDispose )
		{
			// Only the local parameter is cleared; the caller's reference and the object remain as
			// they were.
			objectToDispose = null;
		}
	}
}
