/*
 * Holds one shared set of calculator objects, one for each calculation area in the using
 * directives. Callers reach them through the Instance property, which creates the manager on first
 * read. The constructor then creates every calculator at once, so a caller reading a property
 * twice gets the same object both times.
 */
using Proracuni.GradjevniDijelovi;
using Proracuni.ToplinskiMostovi;
using Proracuni.PrijenosToplinePrekoTla;
using Proracuni.Otvori;
using Proracuni.ZastitaOdSuncevogZracenja;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.TransmisijskiGubici;
using Proracuni.ToplinskiDobici;
using Proracuni.ToplinskiGubici;
using Proracuni.PotrebnaEnergija;
using Proracuni.RezultatProracuna;
using Proracuni.TermotehnickiSustav;
using Proracuni.Zone;
using Proracuni.SustaviRasvjete;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;

namespace Proracuni
{
    public class ProracunManager
    {
        /// <summary>
        /// Stays null until Instance is first read. Only the getter assigns it, so once set it is
        /// kept for the rest of the process.
        /// </summary>
        private static ProracunManager _instance;

        /// <summary>
        /// Each calculator property has a private setter that only the constructor uses, so the
        /// object a caller gets never changes while the singleton exists.
        /// </summary>
        public ProracunGradjevniDijelovi ProracunGradjevniDijelovi { get; private set; }
        public ProracunToplinskiMostovi ProracunToplinskiMostovi { get; private set; }
        public ProracunPrijenosToplinePrekoTla ProracunPrijenosToplinePrekoTla { get; private set; }
        public ProracunOtvori ProracunOtvori { get; private set; }
        public ProracunZastitaOdSuncevogZracenja ProracunZastitaOdSuncevogZracenja { get; private set; }
        public ProracunGraniceIzmedjuZona ProracunGraniceIzmedjuZona { get; private set; }
        public ProracunTransmisijskiGubici ProracunTransmisijskiGubici { get; private set; }
        public ProracunToplinskiDobici ProracunToplinskiDobici { get; private set; }
        public ProracunToplinskiGubici ProracunToplinskiGubici { get; private set; }
        public ProracunPotrebnaEnergija ProracunPotrebnaEnergija { get; private set; }
        public ProracunRezultatProracuna ProracunRezultatProracuna { get; private set; }
        public ProracunSustavGrijanja ProracunSustavGrijanja { get; private set; }
        public ProracunSustavPripremePTV ProracunSustavPripremePTV { get; private set; }
        public ProracunSustavaHladenja ProracunSustavaHladenja { get; private set; }
        public ProracunZone ProracunZone { get; private set; }
        public ProracunRasvjeta ProracunRasvjeta { get; private set; }
        public ProracunFotonaponskiSustavi ProracunFotonaponskiSustavi { get; private set; }

        /// <summary>
        /// The first read pays for constructing all seventeen calculators. Every later read returns
        /// the stored object.
        /// </summary>
        public static ProracunManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The field is assigned only after the constructor finishes. If any calculator
                    // constructor throws, _instance stays null and the next read of Instance runs
                    // the whole construction again.
                    _instance = new ProracunManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Being private, the constructor can only be reached through Instance. All properties are
        /// filled here in one pass, so none of them is null once the manager is handed out.
        /// </summary>
        private ProracunManager()
        {
            ProracunGradjevniDijelovi = new ProracunGradjevniDijelovi();
            ProracunToplinskiMostovi = new ProracunToplinskiMostovi();
            ProracunPrijenosToplinePrekoTla = new ProracunPrijenosToplinePrekoTla();
            ProracunOtvori = new ProracunOtvori();
            ProracunZastitaOdSuncevogZracenja = new ProracunZastitaOdSuncevogZracenja();
            ProracunGraniceIzmedjuZona = new ProracunGraniceIzmedjuZona();
            ProracunTransmisijskiGubici = new ProracunTransmisijskiGubici();
            ProracunToplinskiDobici = new ProracunToplinskiDobici();
            ProracunToplinskiGubici = new ProracunToplinskiGubici();
            ProracunPotrebnaEnergija = new ProracunPotrebnaEnergija();
            ProracunRezultatProracuna = new ProracunRezultatProracuna();
            ProracunSustavGrijanja = new ProracunSustavGrijanja();
            ProracunSustavPripremePTV = new ProracunSustavPripremePTV();
            ProracunSustavaHladenja = new ProracunSustavaHladenja();
            ProracunZone = new ProracunZone();
            ProracunRasvjeta = new ProracunRasvjeta();
            ProracunFotonaponskiSustavi = new ProracunFotonaponskiSustavi();
        }
    }
}
