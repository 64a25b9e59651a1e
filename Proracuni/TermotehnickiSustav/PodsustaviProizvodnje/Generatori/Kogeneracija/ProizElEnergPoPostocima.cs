/*
 * Electricity production percentages for a cogeneration unit, passed to the base class with the
 * Elektricna kind, and with no limit on values.
 */
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    class ProizElEnergPoPostocima : PostotneVrijednosti
    {            
        public ProizElEnergPoPostocima(Kogeneracija kogeneracija, float[] vrijednosti) : base(kogeneracija, vrijednosti, (int)VrstaPostotnih.Elektricna)
        {
        }

        public ProizElEnergPoPostocima(DbDataReader dr) : base(dr)
        {
        }

        public ProizElEnergPoPostocima(int id) : base(id)
        {
        }
        /// <summary>
        /// Any new value passes, including negatives, and the old value is not consulted.
        /// </summary>
        protected override bool provjeriVrijednost(float staro, float novo)
        {
            return true;
        }
    }
}
