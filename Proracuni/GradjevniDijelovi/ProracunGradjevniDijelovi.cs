/*
 * Recomputes derived values and validity for building components, going from all zones to each
 * zone's components and then to each component's layers. If the project's certificate flag is set,
 * only the component-level calculation runs, followed by an explicit error-list notification.
 * Otherwise each layer is refreshed first, including its heterogeneous sub-layers and sloped
 * insulation, and then the component's own calculation runs.
 */
using System.Collections.Generic;

using Proracuni.Zone;

namespace Proracuni.GradjevniDijelovi
{
    public class ProracunGradjevniDijelovi : IProracun
    {
        public bool PotrebnoRacunatiProracun
        {
            get
            {
                // Layer calculation is needed only when VrstaProjekta.ChkCertifikat is false.
                return !ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            }
        }

        public void RefreshProracun()
        {

            foreach (Proracuni.Zone.Zona zona in ZonaCollection.Instance)
            {
                RefreshProracun(zona);
            }
        }

        public void RefreshProracun(Zona zona)
        {
            List<GradjevniDio> gdList = GradjevniDioCollection.Instance.GetListByZone(zona);
            foreach (GradjevniDio gd in gdList)
            {
                RefreshProracun(gd);
            }
        }

        public void RefreshProracun(GradjevniDio gradjevniDio)
        {
            if (PotrebnoRacunatiProracun)
            {
                // All layers and their parts are brought up to date before AzurirajProracune runs,
                // so that call comes after every layer update.
                foreach (Sloj sloj in gradjevniDio.Slojevi)
                {
                    // A layer whose material sets both HeteroBool and KosiBool goes through both
                    // branches before its own update.
                    if (sloj.Materijal.HeteroBool)
                    {
                        foreach (Proracuni.GradjevniDijelovi.HeterogeniSloj heterSloj in sloj.HeterogeniSlojevi)
                        {
                            heterSloj.AzurirajPlosnuMasu();
                            heterSloj.CheckObjectValidity();
                            heterSloj.ErrorList.RefreshListProperties();
                        }
                    }
                    if (sloj.Materijal.KosiBool)
                    {
                        foreach (KosaIzolacija koseIzol in sloj.KoseIzolacije)
                        {
                            koseIzol.CheckObjectValidity();
                            koseIzol.ErrorList.RefreshListProperties();
                        }
                    }
                    sloj.AzurirajOtporSloja();
                    sloj.AzurirajPlosnuMasu();
                    sloj.CheckObjectValidity();
                    sloj.ErrorList.RefreshListProperties();
                }
                gradjevniDio.AzurirajProracune();
            }
            else
            {
                gradjevniDio.AzurirajProracune();
                // This branch skips layer checks, so the error-list change is raised directly
                // after the calculation.
                gradjevniDio.OnErrorsListChange();
            }
        }
    }
}
