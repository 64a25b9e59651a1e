/*
 * Recomputes the lighting systems of every zone, or of a single zone. For each Rasvjeta of the
 * zone, it first updates the calculation, then checks validity and then refreshes the error list,
 * so the checks see the new results.
 */
using System.Collections.Generic;

using Proracuni.Zone;


namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// Recalculation of the lighting systems of every zone.
    /// </summary>
    public class ProracunRasvjeta : IProracun
    {
        /// <summary>
        /// This always returns true, so nothing that checks this flag ever skips the lighting
        /// calculation.
        /// </summary>
        public bool PotrebnoRacunatiProracun
        {
            get
            {
                return true;
            }
        }


        public void RefreshProracun()
        {
            foreach (Zona zona in ZonaCollection.Instance)
            {
                RefreshProracun(zona);
            }
        }

        public void RefreshProracun(Zona zona)
        {
            // A null zone is ignored, so no lighting is recomputed.
            if (zona != null)
            {
                List<Rasvjeta> rasvjete = RasvjetaCollection.Instance.GetListBy(zona);

                foreach (Rasvjeta rasvjeta in rasvjete)
                {
                    RefreshProracun(rasvjeta);
                }
            }
        }

        private void RefreshProracun(Rasvjeta rasvjeta)
        {
            if (rasvjeta != null)
            {
                rasvjeta.AzurirajProracun();
                rasvjeta.CheckObjectValidity();
                rasvjeta.ErrorList.RefreshListProperties();
            }
        }
    }
}
