/*
 * Runs the zone recalculations over every zone in the ZonaCollection singleton. Each batch method
 * walks the collection and hands each zone to its single-zone overload. The single-zone overloads
 * for the calculation and the validity check skip a null zone.
 */
namespace Proracuni.Zone
{
using Basics;

    public class ProracunZone : IProracun
    {
        public void RefreshProracun()
        {
            foreach (Zona item in ZonaCollection.Instance)
            {
                RefreshProracun(item);
            }
        }
        public void RefreshProracun(Zona zona)
        {
            if (zona != null)
            {
                // The zone's calculation is updated before the building mass step runs for it.
                zona.AzurirajProracun();
                zona.AzurirajMasivnostZgrade();
            }
        }

        public void RefreshOplosjeZona()
        {
            foreach (Zona item in ZonaCollection.Instance)
            {
                RefreshOplosjeZona(item);
            }
        }
        public void RefreshOplosjeZona(Zona zona)
        {
            zona.RefreshOplosjeZona();
        }

        public void CheckZoneValidity()
        {
            foreach (Zona item in ZonaCollection.Instance)
            {
                CheckZoneValidity(item);
            }
        }
        public void CheckZoneValidity(Zona zona)
        {
            if (zona != null)
            {
                zona.CheckObjectValidity();
            }
        }

        #region IProracun Members

        public bool PotrebnoRacunatiProracun
        {
            // Always true, so zone calculations are always reported as needed.
            get { return true; }
        }

        #endregion
    }

    
}
