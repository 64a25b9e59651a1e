using System.Collections.Generic;
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;
using Proracuni.Zone;

namespace Proracuni.Otvori
{
    /// <summary>
    /// Metode za nadgradnju rezultata proračuna otvora.
    /// </summary>
    public class ProracunOtvori : IProracun
    {
        /// <summary>
        /// Da/Ne values of the openings' flags (Proracun, ChkProzor, ChkUnos).
        /// </summary>
        public enum DaNe
        {
            Ne = 0,
            Da = 1
        }

        /// <summary>
        /// Always true, so this calculation is never skipped.
        /// </summary>
        public bool PotrebnoRacunatiProracun
        {
            get { return true; }
        }

        /// <summary>
        /// Javna metoda koja obnavlja proračun za otvore u svim zonama.
        /// </summary>
        public void RefreshProracun()
        {
            // Every opening is recalculated before any diffusion update, so the diffusion pass
            // below reads the refreshed opening results.
            foreach (Otvor otv in OtvorCollection.Instance)
            {
                otv.RefreshProracun();
                // Validity is checked only after the recalculation, so the error list reflects the
                // new values rather than the previous ones.
                otv.CheckObjectValidity();
                otv.ErrorList.RefreshListProperties();
            }

            // Diffusion is updated for every building element, not only for those holding an
            // opening.
            foreach (GradjevniDio gd in GradjevniDioCollection.Instance)
                OtvorProracunDifuzije.Instance.AzurirajDifuzijuOtvora(gd);
        }

        /// <summary>
        /// Javna metoda koja obnavlja proračun za otvore u navedenoj zoni.
        /// </summary>
        public void RefreshProracun(Zona zona)
        {
            // Only openings of the given zone are refreshed; openings in other zones keep their
            // previous results.
            List<Otvor> otvList = OtvorCollection.Instance.GetListByZona(zona);

            foreach (Otvor otv in otvList)
            {
                otv.RefreshProracun();
                otv.CheckObjectValidity();
                otv.ErrorList.RefreshListProperties();
            }

            // Building elements are taken by zone as well, so their diffusion is updated against
            // the openings just refreshed.
            List<GradjevniDio> gdList = GradjevniDioCollection.Instance.GetListByZone(zona);

            foreach (GradjevniDio gd in gdList)
                OtvorProracunDifuzije.Instance.AzurirajDifuzijuOtvora(gd);
        }
    }
}
