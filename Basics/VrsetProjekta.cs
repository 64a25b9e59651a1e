/*
 * Project kinds numbered 1 to 3, so the default value 0 matches no member.
 */
namespace Basics
{
    public enum VrsetProjekta
    {
        GlavniProjekt = 1,
        IdejniProjekt = 2,
        EnergetskiCertifikat = 3,
    }
}
