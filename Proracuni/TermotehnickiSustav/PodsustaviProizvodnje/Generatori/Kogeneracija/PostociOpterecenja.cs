/*
 * Load percentages for a cogeneration unit, passed to the base class with the Opterecenje kind,
 * and checked against the unit's shared NeiskoristeniDani budget.
 */
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    public class PostociOpterecenja : PostotneVrijednosti
    {
        public PostociOpterecenja(Kogeneracija kogeneracija, float[] vrijednosti) : base(kogeneracija, vrijednosti, (int)VrstaPostotnih.Opterecenje)
        {
        }

        public PostociOpterecenja(DbDataReader dr) : base(dr)
        {
        }

        public PostociOpterecenja(int id) : base(id)
        {
        }

        /// <summary>
        /// The budget on the unit gives back whatever a lower value frees and pays for any
        /// increase, so an accepted edit also updates NeiskoristeniDani.
        /// </summary>
        protected override bool provjeriVrijednost(float staro, float novo)
        {
            if (novo >= 0)
            {
                float razlika = novo - staro;
                // Example: changing 20 to 5 gives a difference of -15 and adds 15 to the budget;
                // with a budget of 10, changing 5 to 30 asks for 25 and is rejected, leaving the
                // budget unchanged.
                if (razlika < 0)
                {
                    _kogeneracija.NeiskoristeniDani -= razlika;
                    return true;
                }
                else if (razlika <= _kogeneracija.NeiskoristeniDani)
                {
                    _kogeneracija.NeiskoristeniDani -= razlika;
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
