using Proracuni;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
	/// <summary>
	/// Interface za podsustav razvoda. Ovisno o tome je li rashladni ili grijaći odrediti će se dali je sustav radni na ljetnom ili zimskom režimu.
	/// </summary>
    public interface IPodsustavRazvoda
    {
        /// <summary>
        /// Id objekta, jedinstveni pod svih sustava i izračunava se (npr. data id +1000) i npr. za grijanje kombinirani ili ne bude recimo 2001. Taj id se koristi za bazu.
        /// </summary>
        int Id { get; }
        /// <summary>
        /// Naziv podsustava, default npr. "Rashlada1"
        /// </summary>
        string Naziv { get; }
    }
}
