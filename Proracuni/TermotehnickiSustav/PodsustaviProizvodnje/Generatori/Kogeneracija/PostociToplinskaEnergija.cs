/*
 * Thermal energy percentages for a cogeneration unit, passed to the base class with the
 * ToplinskaEnergija kind, and accepting only positive values.
 */
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    internal class PostociToplinskaEnergija : PostotneVrijednosti
    {
        public PostociToplinskaEnergija(Kogeneracija kogeneracija, float[] vrijednosti) : base(kogeneracija, vrijednosti, (int)VrstaPostotnih.ToplinskaEnergija)
        {
        }

        public PostociToplinskaEnergija(DbDataReader dr) : base(dr)
        {
        }

        public PostociToplinskaEnergija(int id) : base(id)
        {
        }
        /// <summary>
        /// The bound is strict, so 0 is rejected here even though 0 passes the efficiency and load
        /// checks; the old value is ignored.
        /// </summary>
        protected override bool provjeriVrijednost(float staro, float novo)
        {
            if (novo > 0)
            {
                return true;
            }
            return false;
        }
    }
}
