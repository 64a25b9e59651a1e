/*
 * Holds the Ucinak rows that belong to one heat pump characteristic. The rows are linked through
 * the IdKarakteristikeDT column, which takes the characteristic's Id.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class UcinakCollection : RetkovniPodatakCollection
    {
        public UcinakCollection(KarakteristikaDT karakteristikaDT, OpisTablicnogPodatka opis)
            : base(karakteristikaDT.Id, "IdKarakteristikeDT", "V3_UcinciDizaliceTopline", opis)
        {
        }

        /// <summary>
        /// Adds a row with zero output for theta_sk only if no row has that defining value yet.
        /// Calling it twice with 35 leaves a single row.
        /// </summary>
        public void DodajUrediviUcinakZaTemperaturu(double theta_sk)
        {
            RetkovniPodatak record = this.FindByDefinirajucaVrijednost(theta_sk);
            if (record == null)
            {
                record = new Ucinak(this.ForeignKeyValue, theta_sk, 0);
                Add(record);
            }
        }
    }
}
