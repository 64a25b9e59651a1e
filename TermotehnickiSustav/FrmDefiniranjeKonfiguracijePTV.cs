using Basics;
using Proracuni.TermotehnickiSustav;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Dialog that defines the hot water system of the active thermotechnical system from one of
    /// the hot water configurations. A configuration that asks for the number of boilers or of
    /// directly heated tanks is built only once that number is entered.
    /// </summary>
    public class FrmDefiniranjeKonfiguracijePTV : FrmDefiniranjeKonfiguracijeGrijanje
    {
        public FrmDefiniranjeKonfiguracijePTV(uiPTV ui)
            : base(ui, "Definiranje konfiguracije sustava pripreme PTV")
        {
            PopuniKonfiguracije(KonfiguracijaSustavaCollection.Instance.GetKonfiguracijaSustavaPTV());
        }

        public override bool DefinirajSustav(out string greska)
        {
            greska = null;
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            KonfiguracijaSustava odabrana = SelectedKonfiguracijaSustava;
            if (termotehnickiSustav == null || odabrana == null)
                return false;
            if (!odabrana.IspravnoDefinirana())
            {
                greska = "Za odabranu konfiguraciju potrebno je unijeti broj kotlova, odnosno broj direktno grijanih spremnika.";
                return false;
            }
            SustavPripremePTVCollection.Instance.AddSustavPripremePTV(odabrana.UnosKotlova == 1 ? KopirajKonfiguraciju(odabrana) : odabrana, termotehnickiSustav);
            odabrana.UkloniUnos();
            return true;
        }
    }
}
