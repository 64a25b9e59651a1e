/*
 * Refreshes the validity checks of thermal bridges for every zone, for one zone or for a single
 * bridge. Each overload narrows to the next: all zones in ZonaCollection, then the bridges that
 * ToplinskiMostCollection lists for a zone, then for each bridge a validity check followed by a
 * refresh of its error list. A null zone or bridge is skipped without error.
 */
using System.Collections.Generic;
using Proracuni.Zone;
using Basics;

namespace Proracuni.ToplinskiMostovi
{
    public class ProracunToplinskiMostovi : IProracun
    {
        #region Methods

        public void RefreshProracun()
        {
            foreach (Zona zona in ZonaCollection.Instance)
            {
                RefreshProracun(zona);
            }
        }

        public void RefreshProracun(Zona zona)
        {
            if (zona == null)
            {
                return;
            }

            List<ToplinskiMost> MostoviList = ToplinskiMostCollection.Instance.GetListByZone(zona);

            foreach (ToplinskiMost tm in MostoviList)
            {
                RefreshProracun(tm);
            }
        }

        public void RefreshProracun(ToplinskiMost toplinskiMost)
        {
            if (toplinskiMost == null)
            {
                return;
            }

            toplinskiMost.CheckObjectValidity(); 
            toplinskiMost.ErrorList.RefreshListProperties();
        }

        #endregion Methods

        #region Accessors

        public bool PotrebnoRacunatiProracun
        {
            get
            {
                return true;
            }
        }

        #endregion Accessors
    }
}
