/*
 * Holds three independent doubles: DonjaGranica, GornjaGranica and Vrijednost. Nothing checks that
 * Vrijednost lies between the other two or that DonjaGranica does not exceed GornjaGranica.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
	public class Iskoristivost
	{
		#region Private Members

		private double _donjaGranica;
		private double _gornjaGranica;
		private double _vrijednost;

		#endregion

		#region Properties

		public double DonjaGranica
		{
			get
			{
				return _donjaGranica;
			}
			set
			{
				_donjaGranica = value;
			}
		}

		public double GornjaGranica
		{
			get
			{
				return _gornjaGranica;
			}
			set
			{
				_gornjaGranica = value;
			}
		}

		public double Vrijednost
		{
			get
			{
				return _vrijednost;
			}
			set
			{
				_vrijednost = value;
			}
		}
		#endregion

		#region Constructor Iskoristivost

		public Iskoristivost(double donjaGranica, double gornjaGranica, double vrijednost)
		{
			// The values are assigned through the setters, which store them unchanged; for
			// example, (0.8, 0.95, 0.9) is kept exactly as given.
			DonjaGranica = donjaGranica;
			GornjaGranica = gornjaGranica;
			Vrijednost = vrijednost;
		}
		#endregion
	
	}
}
