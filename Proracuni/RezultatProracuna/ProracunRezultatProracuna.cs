/*
 * Starts the recalculation of each zone's result object, but only when the project's building type
 * requires a calculation at all.
 */
using System.Data.Common;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni.ProjectNew;
using Proracuni.Zone;

namespace Proracuni.RezultatProracuna
{
    public class ProracunRezultatProracuna : IProracun
    {
        #region Methods
        
        public void RefreshProracun()
        {
            if (this.PotrebnoRacunatiProracun)
            {
                foreach (Zona zona in ZonaCollection.Instance)
                {
                    RefreshProracun(zona);
                }
            }
        }

        /// <summary>
        /// Finds the result for the zone and recalculates it only when the project gate is on and
        /// that result has calculation enabled.
        /// </summary>
        public void RefreshProracun(Zona zona)
        {
            RezultatProracuna rez = RezultatProracunaCollection.Instance.GetObjectByZone(zona); ;
            if (this.PotrebnoRacunatiProracun && rez.ProracunOmogucen)
            {
                rez.AzurirajProracun();
            }
        }
        #endregion Methods

        /// <summary>
        /// True when any one of the four building type checkboxes is set.
        /// </summary>
        public bool PotrebnoRacunatiProracun
        {
            get
            {
                if (logNewProject.Instance.VrstaObjekta.ChkStambene || logNewProject.Instance.VrstaObjekta.ChkNestambene || logNewProject.Instance.VrstaObjekta.ChkMjesovite || logNewProject.Instance.VrstaObjekta.ChkSlobodnostojece)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
