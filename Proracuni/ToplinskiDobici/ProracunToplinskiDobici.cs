/*
 * Recomputes heat gains per zone. For each zone in ZonaCollection it finds the matching
 * ToplinskiDobitak, refreshes its LogProracunStaklenici calculation and then the zone's own
 * result. Both entry points do nothing unless the project's building type has at least one of four
 * flags set.
 */
using DataBase;
using Proracuni.Zone;

namespace Proracuni.ToplinskiDobici
{
    public class ProracunToplinskiDobici : IProracun
    {
        #region Public Methods

        /// <summary>
        /// Checks the flag once before looping, and the per-zone overload checks it again for each
        /// zone.
        /// </summary>
        public void RefreshProracun()
        {
            if (PotrebnoRacunatiProracun)
            {
                foreach (var o in ZonaCollection.Instance)
                {
                    RefreshProracun((Zona)o);
                }
            }
        }

        /// <summary>
        /// The zone object is looked up before the flag check.
        /// LogProracunStaklenici.AzurirajProracun runs before zoneObj.AzurirajProracun, so the zone
        /// update comes after the refreshed greenhouse values.
        /// </summary>
        public void RefreshProracun(Zona zona)
        {
            
            ToplinskiDobitak zoneObj = ToplinskiDobitakCollection.Instance.GetObjectByZone(zona);
            

            if (PotrebnoRacunatiProracun)
            {
                zoneObj.LogProracunStaklenici.AzurirajProracun();
                zoneObj.AzurirajProracun();
            }
        }
        
        #endregion // Public Methods

        #region Public properties

        /// <summary>
        /// True when any of ChkStambene, ChkNestambene, ChkMjesovite or ChkSlobodnostojece is set
        /// on logNewProject's VrstaObjekta. It is evaluated again on every read, so changing the
        /// building type takes effect on the next refresh.
        /// </summary>
        public bool PotrebnoRacunatiProracun
        {
            get
            {
                if (ProjectNew.logNewProject.Instance.VrstaObjekta.ChkStambene || ProjectNew.logNewProject.Instance.VrstaObjekta.ChkNestambene ||
                    ProjectNew.logNewProject.Instance.VrstaObjekta.ChkMjesovite || ProjectNew.logNewProject.Instance.VrstaObjekta.ChkSlobodnostojece)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion // Public Properties
    }
}
