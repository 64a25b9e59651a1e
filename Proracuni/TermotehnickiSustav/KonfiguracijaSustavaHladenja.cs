/*
 * Holds only counts, as plain settable integers, of the subsystems and unit types that make up a
 * cooling system configuration. It has no logic or validation, so every count starts at zero and
 * negative values are accepted as they are.
 */
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;

namespace Proracuni.TermotehnickiSustav
{
    public class KonfiguracijaSustavaHladenja 
    {
        public int BrojPodsustavaProizvodnjeHladenja { get; set; }
        public int BrojPodsustavaRazvodaHladenja { get; set; }
        public int BrojPodsustavaSpremnikaHladenja { get; set; }
        public int BrojPodsustavaPredajeHladenja { get; set; }
        public int BrojPodsustavaGViKa { get; set; }
        public int BrojElektricnihRashladnihUredaja { get; set; }
        public int BrojPlinskihRashladnihUredaja { get; set; }
        public int BrojApsorpcijskihRashladnihUredaja { get; set; }
        public int BrojKogeneracija { get; set; }
        public int BrojKotlova  { get; set; }
        public int BrojDizalicaTopline { get; set; }
        public int BrojSolarnihSustava { get; set; }
    }
}
