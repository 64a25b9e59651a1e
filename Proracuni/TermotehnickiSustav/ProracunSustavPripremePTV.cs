/*
 * Recalculates SustavPripremePTV systems zone by zone. Each zone's thermotechnical systems are
 * looked up, and AzurirajProracun is called on every preparation system whose TermotehnickiSustav
 * is one of them.
 */
using Proracuni.Zone;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav
{
    public class ProracunSustavPripremePTV : IProracun
    {
        /// <summary>
        /// With no zone given, every zone in ZonaCollection is processed in its enumeration order,
        /// one RefreshProracun(zona) call each.
        /// </summary>
        public void RefreshProracun()
        {
            foreach (Zona zona in ZonaCollection.Instance)
                RefreshProracun(zona);
        }

        public void RefreshProracun(Zona zona)
        {
            List<TermotehnickiSustav> termotehnickiSustavi = TermotehnickiSustavCollection.Instance.GetObjectListByZone(zona);
            foreach (TermotehnickiSustav tts in termotehnickiSustavi)
            {
                List<SustavPripremePTV> sustaviPripremePTV = SustavPripremePTVCollection.Instance.GetList<SustavPripremePTV>().FindAll(priprema => priprema.TermotehnickiSustav == tts);
                if (sustaviPripremePTV != null)
                    foreach (SustavPripremePTV sustav in sustaviPripremePTV)
                        sustav.AzurirajProracun();
            }
        }

        public bool PotrebnoRacunatiProracun { get { return true; } }
    }
}
