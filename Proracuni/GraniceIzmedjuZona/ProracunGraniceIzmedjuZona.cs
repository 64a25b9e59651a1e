/*
 * Rechecks every boundary between zones and each of its interface surfaces, refreshing their error
 * lists, when recalculation is requested through IProracun.
 */
using Proracuni.Zone;

namespace Proracuni.GraniceIzmedjuZona
{
    /// <summary>
    /// class <c>ProracunGraniceIzmedjuZona</c> is used to call recalculation through IProracun interface
    /// </summary>
    public class ProracunGraniceIzmedjuZona : IProracun
    {
        public void RefreshProracun()
        {
            foreach (GranicaIzmedjuZona g in GranicaIzmedjuZonaCollection.Instance)
            {
                foreach (GranicaGeneric gg in g.GraniceSucelja)
                {
                    gg.CheckObjectValidity();
                    // Refresh runs after CheckObjectValidity, which sets which errors are active.
                    gg.ErrorList.RefreshListProperties();
                }
                g.CheckObjectValidity();
                g.ErrorList.RefreshListProperties();
            }
        }

        /// <summary>
        /// The per-zone variant does nothing; only the parameterless RefreshProracun rechecks
        /// boundaries.
        /// </summary>
        void IProracun.RefreshProracun(Zona zona)
        {
           
        }

        public bool PotrebnoRacunatiProracun
        {
            get
            {
                return true;
            }
        }
    }
}
