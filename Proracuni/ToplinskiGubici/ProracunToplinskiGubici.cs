/*
 * Recalculates heat losses zone by zone. For each zone in the zone collection, it looks up that
 * zone's ventilation object and heat-loss object and updates them in that order. A separate flag
 * reports whether this calculation applies to the current project.
 */
namespace Proracuni.ToplinskiGubici
{
    public class ProracunToplinskiGubici:IProracun
    {
        

        public void RefreshProracun()
        {
            foreach (Zone.Zona zona in Zone.ZonaCollection.Instance)
            {
                RefreshProracun(zona);
            }
        }


        public void RefreshProracun(Zone.Zona zona)
        {
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);
            Proracuni.ToplinskiGubici.Ventilacija.Ventilacija v = Proracuni.ToplinskiGubici.Ventilacija.VentilacijaCollection.Instance.GetObjectByZone(zona);
            // Ventilation is updated before the heat-loss object for the same zone.
            v.AzurirajProracun();
            tg.AzurirajProracun();
            
        }


        public bool PotrebnoRacunatiProracun
        {
            get { 
                // True only when at least one building type is checked and the project type is not
                // a certificate. For example, residential checked with certificate unchecked gives
                // true, and residential checked with certificate checked gives false.
                if ((ProjectNew.logNewProject.Instance.VrstaObjekta.ChkStambene || ProjectNew.logNewProject.Instance.VrstaObjekta.ChkNestambene || ProjectNew.logNewProject.Instance.VrstaObjekta.ChkMjesovite ||ProjectNew.logNewProject.Instance.VrstaObjekta.ChkSlobodnostojece) && !ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat)
                    return true;
                else return false;
            }
        }
       

    }
}
