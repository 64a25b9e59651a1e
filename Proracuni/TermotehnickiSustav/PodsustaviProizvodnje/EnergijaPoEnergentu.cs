namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    public class EnergijaPoEnergentu
    {
        /// <summary>
        /// For which energent
        /// </summary>
        public int IdEnergenta { get; set; }
        /// <summary>
        /// Energia
        /// </summary>
        public double[] Energija { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public EnergijaPoEnergentu(int idEnergenta)
        {
            IdEnergenta = idEnergenta;
            // Always twelve entries, so index 0 to 11 is safe; values start at zero until filled.
            Energija = new double[12];
        }


    }
}
