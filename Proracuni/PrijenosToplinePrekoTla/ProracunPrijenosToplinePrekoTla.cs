/*
 * Recalculates the ground heat-loss items of every zone. For each item, BCrta is refreshed before
 * AzurirajProracun, which in Podrum reads it; validity and error-list properties are updated
 * afterwards.
 */
using Proracuni.Zone;
using System.Collections.Generic;

namespace Proracuni.PrijenosToplinePrekoTla
{
	public class ProracunPrijenosToplinePrekoTla : IProracun
	{
		#region IProracun Members

		public void RefreshProracun()
		{
			foreach (Zona zona in ZonaCollection.Instance)
			{
				RefreshProracun(zona);
			}
		}

		public void RefreshProracun(Zona zona)
		{
			List<GubitakTloGeneric> prijenosToplinePrekoTlaList = GubitakTloGenericCollection.Instance.GetListByZone(zona);
			foreach (GubitakTloGeneric prijenosToplinePrekoTla in prijenosToplinePrekoTlaList)
			{
				RefreshProracun(prijenosToplinePrekoTla);
			}
		}

		/// <summary>
		/// Always reports that this calculation is needed.
		/// </summary>
		public bool PotrebnoRacunatiProracun
		{
			get { return true; }
		}

		public void RefreshProracun(GubitakTloGeneric gubitakTlo)
		{
			gubitakTlo.AzurirajBCrta();
			gubitakTlo.AzurirajProracun();
			gubitakTlo.CheckObjectValidity();
			gubitakTlo.ErrorList.RefreshListProperties();
		}

		#endregion IProracun Members
	}
}
