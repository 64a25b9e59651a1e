using System.ComponentModel;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// The twelve monthly total gains of a ToplinskiDobitak (see MjesecniDobici) with the yearly
    /// total.
    /// </summary>
    public class UkupniDobici : MjesecniDobici
    {
        public UkupniDobici(ToplinskiDobitak toplinskiDobitak) : base(toplinskiDobitak)
        {
        }

        [DisplayName("Godišnji dobici")]
        [Description("Ukupni godišnji dobici topline [kWh].")]
        [Browsable(true)]
        public string StrGodisnjiDobitak
        {
            get
            {
                if (ToplinskiDobitak != null)
                    return ToplinskiDobitak.StrGodisnjiDobitak;
                else return "";
            }
        }
    }
}
