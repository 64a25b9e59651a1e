/*
 * Recomputes per-zone results held in singleton collections: for each zone it finds the zone's
 * TransmisijskiGubitak, refreshes every linked NegrijaniGubitak and GubitakSusjedni, then
 * recomputes tg itself, and after each recomputation it rechecks validity and refreshes that
 * object's error list.
 */
using System.Windows.Forms;
using Proracuni.Zone;
using System.Collections.Generic;

namespace Proracuni.TransmisijskiGubici
{
    public class ProracunTransmisijskiGubici : IProracun
    {
        #region Refresh proracuna

        /// <summary>
        /// Covers every zone in ZonaCollection.Instance by handing each one to the per-zone
        /// overload.
        /// </summary>
        public void RefreshProracun()
        {
            foreach (Zona z in ZonaCollection.Instance)
                this.RefreshProracun(z);
        }

        public void RefreshProracun(Zona zona)
        {

            TransmisijskiGubitak tg = TransmisijskiGubitakCollection.Instance.GetObjectByZone(zona);

            List<NegrijaniGubitak> ng = NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(tg);

            foreach (NegrijaniGubitak g in ng)
            {
                g.RefreshProracun();
                g.CheckObjectValidity();
                g.ErrorList.RefreshListProperties();
                
            }

            List<GubitakSusjedni> gs = GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak(tg);

            foreach (GubitakSusjedni g in gs)
            {
                g.AzurirajProracun();
                g.CheckObjectValidity();
                g.ErrorList.RefreshListProperties();
            }
            // Runs only after both linked lists are refreshed, so tg is recomputed once their
            // values are current.
            tg.AzurirajProracunTransmisijskihGubitaka();

            tg.CheckObjectValidity();
            tg.ErrorList.RefreshListProperties();
        }

        #endregion

        #region IProracun

        /// <summary>
        /// Always true, so callers checking this flag never skip the calculation.
        /// </summary>
        public bool PotrebnoRacunatiProracun
        {
            get
            {
                return true;
            }
        }

        #endregion

    }
}
