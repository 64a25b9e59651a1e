/*
 * Recomputes solar-protection results for every room: each zone's rooms are fetched, their
 * openings revalidated, then each room's glazing and opening areas, glazing share,
 * IzracunatiGtotF, DopusteniGtotF and pass flag are stored.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Proracuni.Zone;

namespace Proracuni.ZastitaOdSuncevogZracenja
{
	public class ProracunZastitaOdSuncevogZracenja : IProracun
	{
		public void RefreshProracun()
		{
			foreach (Zona zona in ZonaCollection.Instance)
			{
				RefreshProracun(zona);
			}
		}

		public void RefreshProracun(Zona zona)
		{
			List<Prostorija> prostorijaList = ProstorijaCollection.Instance.GetListByZone(zona);

			foreach (Prostorija prostorija in prostorijaList)
			{
				// osvježi error poruke
				foreach (ProstorijaOtvor prostorijaOtvor in prostorija.ProstorijaOtvoriCol)
				{
					// Openings are revalidated first, so their error lists are current before the
					// room values are recomputed.
					prostorijaOtvor.CheckObjectValidity();
					prostorijaOtvor.ErrorList.RefreshListProperties();
				}

				prostorija.PovrsinaOstakljenja = prostorija.GetPovrsinaOstakljenja();
				prostorija.PovrsinaOtvora = prostorija.GetPovrsinaOtvora();
				prostorija.PovrsinaOtvoraIKonstrukcije = prostorija.GetPovrsinaOtvoraIGradjevniDio();
				prostorija.UdioOstakljenja = prostorija.GetUdioOstakljenja();
				prostorija.IzracunatiGtotF = prostorija.GetIzracunatiGtotF();
				prostorija.DopusteniGtotF = prostorija.GetDopusteniGtotF();
				prostorija.Zadovoljava = prostorija.GetZadovoljava();

				// Room validity is checked only after all computed values are stored, so its
				// errors reflect the new results.
				prostorija.CheckObjectValidity();
				prostorija.ErrorList.RefreshListProperties();
			}
		}

		public bool PotrebnoRacunatiProracun
		{
			get
			{
				// Constant true: this calculation is always reported as needed.
				return true;
			}
		}
	}
}
