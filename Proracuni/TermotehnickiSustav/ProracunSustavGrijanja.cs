/*
 * Recalculates heating systems zone by zone. For each zone it looks up the zone's thermotechnical
 * systems, then calls AzurirajProracun on every SustavGrijanja that references one of them, using
 * the shared singleton collections.
 */
using Proracuni.Zone;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav
{
    public class ProracunSustavGrijanja : IProracun
    {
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
                // The full heating list is filtered again for each thermotechnical system, and a
                // system with no heating attached simply yields an empty list.
                List<SustavGrijanja> sustaviGrijanja = SustavGrijanjaCollection.Instance.GetList<SustavGrijanja>().FindAll(grijanje => grijanje.TermotehnickiSustav == tts);
                if (sustaviGrijanja != null)
                    foreach (SustavGrijanja sustav in sustaviGrijanja)
                        sustav.AzurirajProracun();
            }
        }

        public bool PotrebnoRacunatiProracun { get { return true; } }
    }
}
