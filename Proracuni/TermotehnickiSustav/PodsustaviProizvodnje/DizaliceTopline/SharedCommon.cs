namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// Codes shared by the heat pump tables: the kind of heat pump (source-sink, numbered as in
    /// VrstaDizalicaToplineCollection) and the standard rating point its COP table belongs to.
    /// </summary>
    public static class SharedCommon
    {
        public enum DTType
        {
            zrak_voda = 0,
            voda_voda = 2,
            voda_zrak = 3
        }

        public enum StandardnaRadnaTocka
        {
            A2W35_DIN_8902 = 0,
            W10W35_DIN_8902 = 1,
            W15WA20_TON_2_DIN_EN = 2
        }
    }
}
