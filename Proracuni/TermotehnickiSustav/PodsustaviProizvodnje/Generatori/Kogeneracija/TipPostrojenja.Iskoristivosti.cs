using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    /// <summary>
    /// A cogeneration plant type with its allowed fuel, electrical and thermal efficiency ranges.
    /// </summary>
    public partial class TipPostrojenja
    {



        /// <summary>
        ///     Podaci o dozvoljenim iskoristivostima za određeni tip primarnog stroja
        /// </summary>
        public Iskoristivost EnergijaGorivaU_kWh { get; set; } = new Iskoristivost(0, 0, 0);

        /// <summary>
        ///     Raspon iskoristivosti električne energije
        /// </summary>
        public Iskoristivost ElektricnaEnergija { get; set; } = new Iskoristivost(0, 0, 0);

        /// <summary>
        ///     Raspon iskoristivosti topinske energije
        /// </summary>
        public Iskoristivost TermickaEnergija { get; set; } = new Iskoristivost(0, 0, 0);


    }
}
