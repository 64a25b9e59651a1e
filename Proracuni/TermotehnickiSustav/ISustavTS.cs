using System;
using Proracuni;

namespace Proracuni.TermotehnickiSustav
{
    /// <summary>
    /// Common members of a subsystem within a thermotechnical system.
    /// </summary>
    internal interface ISustavTS
    {
        #region [ Properties ]
        /// <summary>
        /// Jedinstveni Id koji se koristi za spremanje u bazu. POšto unutar jednog TS-a nekako blokovi imaju više instanci različitih podsustava potrebno je u bazi razlikovati npr. grijanje UGS ili HVAC UGS, itd.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Referenca na TS kojem podsustav pripada, nekada je he potrebna u doljnim podsustavima.
        /// </summary>
        TermotehnickiSustav TermotehnickiSustav { get; }

        /// <summary>
        /// String koji predstavlja naziv, taj naziv može biti dodijeljen po defaultu (kod vrste sustava) ili se može user editirati. Ključna stavka za više sustava istog tipa u TS-u da su unikatni. Spremati u bazu, a default se dodjeljuje kod HV-a (AC).
        /// </summary>
        string Naziv { get; set; }
        #endregion //Properties
    }
}
