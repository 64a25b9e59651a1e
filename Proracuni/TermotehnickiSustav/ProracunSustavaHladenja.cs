/*
 * Recalculates cooling systems zone by zone. It walks each zone's thermotechnical systems and
 * calls AzurirajProracun on every SustavHladenja attached to them, mirroring the heating and PTV
 * calculations.
 */
using Proracuni.Zone;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav
{
    public class ProracunSustavaHladenja : IProracun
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
                List<SustavHladenja> sustaviHladenja = SustavHladenjaCollection.Instance.GetList<SustavHladenja>().FindAll(sustav => sustav.TermotehnickiSustav == tts);
                if (sustaviHladenja != null)
                    foreach (SustavHladenja sustav in sustaviHladenja)
                        sustav.AzurirajProracun();
            }
        }

        /// <summary>
        /// Constant true, so this calculation always reports that it needs to run.
        /// </summary>
        public bool PotrebnoRacunatiProracun { get { return true; } }
    }
}
