/*
 * Holds the COP rows of one heat-pump characteristic; the base constructor loads them from V3_COP
 * where IdKarakteristikeDT equals karakteristikaDT.Id.
 */
using System.Windows.Forms;

using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class COPCollection : RetkovniPodatakCollection
    {        
        public COPCollection(KarakteristikaDT karakteristikaDT, OpisTablicnogPodatka opis)
            : base( karakteristikaDT.Id, "IdKarakteristikeDT", "V3_COP", opis)
        {
        }

        /// <summary>
        /// Adds a zero-valued COP at theta_sk only when no row has exactly that value, so repeated
        /// calls never duplicate a temperature, and it works whatever IsReadOnly is set to.
        /// </summary>
        public void DodajUrediviCOPZaTemperaturu(double theta_sk)
        {
            RetkovniPodatak pod = FindByDefinirajucaVrijednost(theta_sk);
            if (pod == null)
            {
                pod = new COP(ForeignKeyValue, theta_sk, 0);
                this.Add(pod);
            }
        }
    }
}
