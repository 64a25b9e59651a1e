/*
 * Efficiency percentages for a cogeneration unit, passed to the base class with the Iskoristivost
 * kind, and restricted to the range 0 to 100.
 */
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    public class PostociIskoristivosti : PostotneVrijednosti

    {
        public PostociIskoristivosti(Kogeneracija kogeneracija, float[] vrijednosti) : base(kogeneracija, vrijednosti, (int)VrstaPostotnih.Iskoristivost)
        {
        }

        public PostociIskoristivosti(DbDataReader dr) : base(dr)
        {
        }

        public PostociIskoristivosti(int id) : base(id)
        {
        }

        /// <summary>
        /// The old value is ignored and both ends of the range are accepted, so 0 and 100 pass
        /// while 100.5 or -1 are rejected.
        /// </summary>
        protected override bool provjeriVrijednost(float staro, float novo)
        {
            if (novo >= 0 && novo <= 100)
            {
                return true;
            }
            return false;
        }
    }
}
