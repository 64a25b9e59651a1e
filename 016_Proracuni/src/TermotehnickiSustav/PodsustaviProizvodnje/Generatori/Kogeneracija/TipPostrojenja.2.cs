using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    /// <summary>
    /// A cogeneration plant type with its allowed fuel, electrical and thermal efficiency ranges.
    /// Id and Naziv can be set only by this class or a subclass.
    /// </summary>
    public class TipPostrojenja
    {

        /// <summary>
        ///     Postojanje u bazi...
        /// </summary>
        public int? Id { get; protected set; }

        /// <summary>
        ///     Naziv primarnog stroja
        /// </summary>
        public string Naziv { get; protected set; } = "x";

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

        /// <summary>
        ///     Defaultno je li?
        /// </summary>
        public bool Default { get; set; }

        #region Constructors
        /// <summary>
        /// Leaves Id null, Naziv as "x" and all three ranges at (0, 0, 0). A null Id never equals
        /// the int passed to the collection's Find(int).
        /// </summary>
        public TipPostrojenja() { }

        /// <summary>
        /// defaultValue marks the type that the collection's GetDefault returns.
        /// </summary>
        public TipPostrojenja(int id, string naziv, Iskoristivost energijaGorivaU_kWh, Iskoristivost elektricnaEnergija, Iskoristivost termickaEnergija, bool defaultValue)
        {
            Id = id;
            Naziv = naziv;
            EnergijaGorivaU_kWh = energijaGorivaU_kWh;
            ElektricnaEnergija = elektricnaEnergija;
            TermickaEnergija = termickaEnergija;
            Default = defaultValue;
        }
        #endregion
    }
}
