/*
 * Refreshes FotonaponskiSustav objects zone by zone. RefreshProracun() walks every Zona in
 * ZonaCollection.Instance. The zone overload gets that zone's systems from
 * FotonaponskiSustav_Collection.Instance.GetListBy. The private overload then updates each
 * system's calculation, checks its validity and refreshes its error list.
 */
using System.Collections.Generic;

using Proracuni.Zone;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class ProracunFotonaponskiSustavi : IProracun
    {
        public bool PotrebnoRacunatiProracun
        {
            get
            {
                // Always true, so a caller that checks this flag always runs the refresh.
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
            // A null zone is skipped rather than raising an exception.
            if (zona != null)
            {
                List<FotonaponskiSustav> fotonaponskiSustavi = FotonaponskiSustav_Collection.Instance.GetListBy(zona);

                foreach (FotonaponskiSustav fotonaponskiSustav in fotonaponskiSustavi)
                {
                    RefreshProracun(fotonaponskiSustav);
                }

            }
        }


        private void RefreshProracun(FotonaponskiSustav fotonaponskiSustav)
        {
            if (fotonaponskiSustav != null)
            {
                // The validity check runs after the update, and the error list properties are
                // refreshed after the check.
                fotonaponskiSustav.AzurirajProracun();
                fotonaponskiSustav.CheckObjectValidity();
                fotonaponskiSustav.ErrorList.RefreshListProperties();
            }
        }



    }
}
