/*
 * Refreshes the energy-demand calculations for zones, but only when at least one of the four
 * building-type options in the new-project settings is set; for each zone, the annual record, its
 * hourly calculation and the hot-water record are updated in that order.
 */
using System.Windows.Forms;
using Basics;
using Proracuni.Zone;

namespace Proracuni.PotrebnaEnergija
{
  public class ProracunPotrebnaEnergija : IProracun
  {

    #region Interface methods

    public void RefreshProracun()
    {
      if (PotrebnoRacunatiProracun)
      {
        // Prolazak kroz all zone
        foreach (Zona zona in ZonaCollection.Instance)
        {
          RefreshProracun(zona);
        }
      }
    }

    public void RefreshProracun(Zona zona)
    {
      PotrebnaEnergija PEnergijaGodisnji = PotrebnaEnergijaCollection.Instance.GetObjectByZone(zona);
      PTV.PotrebnaEnergijaPTV PotrebaZaToplomVodom = PTV.PotrebnaEnergijaPTV_Collection.Instance.GetObjectByZone(zona);

      // Expects both collections to hold a record for the zone; the flag check is repeated here so
      // that single-zone calls are gated too.
      if (PotrebnoRacunatiProracun && PEnergijaGodisnji.ProracunOmogucen)
      {
        #region // Hourly calculation

        #region GodisnjiProracun
        PEnergijaGodisnji.AzurirajProracun();
        PEnergijaGodisnji.CheckObjectValidity();
        PEnergijaGodisnji.ErrorList.RefreshListProperties();
        // Runs after the annual update and validity check of the same record.
        PEnergijaGodisnji.SatniProracun.AzurirajProracun();
        #endregion

        #region Potrebe za toplom vodom
        PotrebaZaToplomVodom.AzurirajProracun();
        PotrebaZaToplomVodom.CheckObjectValidity();
        PotrebaZaToplomVodom.ErrorList.RefreshListProperties();
        #endregion

        #endregion
      }
    }


    public bool PotrebnoRacunatiProracun
    {
      get
      {
        // True when any of the four building-type flags is set.
        if (ProjectNew.logNewProject.Instance.VrstaObjekta.ChkStambene ||
            ProjectNew.logNewProject.Instance.VrstaObjekta.ChkNestambene ||
            ProjectNew.logNewProject.Instance.VrstaObjekta.ChkMjesovite ||
            ProjectNew.logNewProject.Instance.VrstaObjekta.ChkSlobodnostojece)
          return true;

        return false;
      }
    }

    #endregion
  }
}
